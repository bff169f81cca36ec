/*
 * Lists the postflop spot a player faces: a check-raise, a bet and raise, or a bet and call.
 */
namespace SelvoLio.DH2
{
    public enum EnumPostFlopSituation
    {
        None,
        FacingCheckRaise,
        FacingBetRaise,
        FacingBetCall
    }
}
