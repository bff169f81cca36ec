/*
 * Formats a TimeSpan, or a Duration that holds one, as hours:minutes:seconds. Automatic or Forever
 * durations, null and other types give an empty string.
 */
using System;
using System.Windows;
using System.Windows.Data;

namespace LeakBuster.Converters
{
    class TimeSpanFormatter : IValueConverter
    {
        #region IValueConverter Members

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            TimeSpan? timespan;
            switch (value)
            {
                case TimeSpan timeSpan:
                    timespan = timeSpan;
                    break;
                case Duration duration when duration.HasTimeSpan:
                    timespan = duration.TimeSpan;
                    break;
                default:
                    return String.Empty;
            }

            // Hours come from TotalHours, so days fold into them: 1 day, 2 h, 5 min and 9 s shows
            // as 26:05:09. Past 99 hours the field widens, and fractions of a second are dropped.
            return String.Format("{0:00}:{1:00}:{2:00}", (int)timespan.Value.TotalHours, timespan.Value.Minutes, timespan.Value.Seconds);
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }

        #endregion
    }
}
