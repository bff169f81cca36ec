/*
 * Pairs a steal spot with the player's response; NoStealPossible is fixed at 0.
 */
namespace SelvoLio
{
    public enum StealSituationType
    {
        NoStealPossible = 0,
        StealPossibleAndMade,
        StealPossibleAndNotMade,
        FacingStealAndFolded,
        FacingStealAndCalled,
        FacingStealAndRaised
    }
}
