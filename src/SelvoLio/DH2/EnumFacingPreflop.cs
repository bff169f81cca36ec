/*
 * Lists the preflop action a player faces; values count up from zero, except WalkHand, which is
 * fixed at 15.
 */
namespace SelvoLio.DH2
{
    public enum EnumFacingPreflop
    {
        None,
        Unopened,
        Limper,
        MultipleLimpers,
        Raiser,
        RaiserAndCaller,
        RaiserAndMultipleCallers,
        ThreeBet,
        FourBet,
        FiveBet,
        WalkHand = 15
    }
}
