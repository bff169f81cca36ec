using System;

namespace LeakBuster.Common.Extensions
{
    /// <summary>
    /// Calendar helpers for the date filters.
    /// </summary>
    public static class DateTimeExtensions
    {
        public static DateTime FirstDayOfMonth(this DateTime date)
        {
            return new DateTime(date.Year, date.Month, 1, 0, 0, 0, date.Kind);
        }

        public static DateTime FirstDayOfYear(this DateTime date)
        {
            return new DateTime(date.Year, 1, 1, 0, 0, 0, date.Kind);
        }
    }
}
