/*
 * Lists the preflop action a player faces, from an unopened pot up to a five-bet.
 */
namespace SelvoLio.DH
{
    public enum EnumFacingPreflop
    {
        None,
        Unopened,
        Limper,
        MultipleLimpers,
        Raiser,
        RaiserAndCaller,
        MultipleCallers,
        ThreeBet,
        FourBet,
        FiveBet
    }
}
