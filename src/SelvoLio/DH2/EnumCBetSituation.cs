/*
 * Classifies a player's continuation-bet spot: none, able to c-bet, facing one, or villain
 * checked.
 */
namespace SelvoLio.DH2
{
    public enum EnumCBetSituation
    {
        NoCBet,
        CBetPossible,
        FacingCBet,
        FacingDelayedCBet,
        VillainCheckedCBetInPosition,
        VillainCheckedCBetOutOfPosition
    }
}
