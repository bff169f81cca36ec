/*
 * Lists the postflop raise level a player faces, from none up to a four-bet.
 */
namespace SelvoLio.DH2
{
    public enum EnumPostFlopThreeBetSituation
    {
        None,
        FacingTwoBet,
        FacingThreeBet,
        FacingFourBet
    }
}
