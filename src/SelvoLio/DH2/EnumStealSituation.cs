/*
 * Whether a player could attempt a blind steal, or faced one.
 */
namespace SelvoLio.DH2
{
    public enum EnumStealSituation
    {
        NoStealPossible,
        StealPossible,
        FacingSteal
    }
}
