/*
 * Stat kinds: based on player hands or based on tournaments.
 */
namespace SelvoLio
{
    public enum StatTypes
    {
        PlayerHand,
        Tournament
    }
}
