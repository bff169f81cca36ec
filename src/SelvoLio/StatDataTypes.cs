/*
 * Display kinds for a stat value, numbered from zero in declaration order: Text is 0, Percentage 5
 * and Winrate 14.
 */
using System;

namespace SelvoLio
{
    public enum StatDataTypes
    {
        Text,
        Currency,
        ColoredDecimal,
        Decimal,
        DecimalResult,
        Percentage,
        Count,
        Date,
        Site,
        Time,
        DateTime,
        TimeSpan,
        RightAlignedText,
        Chips,
        Winrate
    }
}
