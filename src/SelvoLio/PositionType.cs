/*
 * Broad seat groups: NoPositionType is 0, then EarlyPosition 1 through BigBlind 6.
 */
namespace SelvoLio
{
    public enum PositionType
    {
        NoPositionType = 0,
        EarlyPosition,
        MiddlePosition,
        Cutoff,
        Button,
        SmallBlind,
        BigBlind
    }
}
