/*
 * Betting streets in play order, NoStreetType 0 through Showdown 5, so later streets compare
 * greater.
 */
namespace SelvoLio
{
    public enum StreetType
    {
        NoStreetType = 0,
        Preflop,
        Flop,
        Turn,
        River,
        Showdown
    }
}
