/*
 * Bit flags for preflop raise levels a player cannot make; they combine, e.g.
 * No3BetPossible|No4BetPossible = 6.
 */
namespace SelvoLio.DH2
{
    using System;

    [Flags]
    public enum EnumPreflopRaiseSituation
    {
        None,
        NoRaisePossible = 1,
        No3BetPossible = 2,
        No4BetPossible = 4,
        No5BetPossible = 8,
        No6BetPossible = 16
    }
}
