using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using LeakBuster.Models;
using LeakStatistics;

namespace LeakBuster.Converters
{
    /// <summary>
    /// Class of value converters used to get the representation of a stat value range in terms of grid length.
    /// </summary>
    public class StatValueRangeToGridLengthConverter : IValueConverter
    {
        /// <summary>
        /// Converts the stat value range to its representation in terms of grid length.
        /// </summary>
        /// <param name="value">Value to convert. Expected to be a leak.</param>
        /// <param name="targetType">Target type for the conversion. Not used.</param>
        /// <param name="parameter">Parameter for the conversion. Expected to be an integer 'n' [0 .. 10], with n
        /// representing the stat value range of the leak, i.e. StatValueRange[n].
        /// </param>
        /// <param name="culture">Culture for the conversion. Not used.</param>
        /// <returns>The result of the conversion in terms of grid length.</returns>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Non-leaks, leaks without statistics and non-integer parameters give the default
            // GridLength before the lookup, which would throw outside 0..10.
            if (!(value is LeakViewModel leak) || (!leak.IsStatLeak) || (parameter == null)
                || (!int.TryParse(parameter.ToString(), out int p)))
            {
                return default(GridLength);
            }

            StatValueRange svr = GetStatValueRange(leak, p);
            var sor = leak.BuildAxisRange();

            double range = sor.GetPaddedRange();

            // A zero range would divide by zero, so 1 is used instead.
            if (range == 0)
            {
                range = 1;
            }

            double valueToConvert = 0;

            // The outer bands run to the axis ends: band 0 from Minimum to Low0.To and band 10
            // from High3.From to Maximum, each padded by 0.05. The inner bands use their own
            // width, e.g. 10..20 on a range of 100 gives 0.1*.
            if (p == 0)
            {
                valueToConvert = ((leak.LowSegment0.To - sor.Minimum) / range + 0.05);
            } else if (p == 10)
            {
                valueToConvert = ((sor.Maximum - leak.High3.From) / range + 0.05);
            } else
            {
                valueToConvert = (svr.To - svr.From) / range;
            }

            return new GridLength(valueToConvert, GridUnitType.Star);
        }

        /// <summary>
        /// Converts back the value for the given source and parameter.
        /// </summary>
        /// <param name="value">Expected to be a grid length.</param>
        /// <param name="targetType">Not used.</param>
        /// <param name="parameter">Not used.</param>
        /// <param name="culture">Not used.</param>
        /// <returns>The numeric value of the grid length.</returns>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return ((GridLength)value).Value;
        }

        /// <summary>
        /// Maps 0..10 in axis order: Low0-3, Ideal0-2, High0-3.
        /// </summary>
        private static StatValueRange GetStatValueRange(LeakViewModel leak, int p)
        {
            switch (p)
            {
                case 0:
                    return leak.LowSegment0;
                case 1:
                    return leak.LowSegment1;
                case 2:
                    return leak.LowSegment2;
                case 3:
                    return leak.LowSegment3;
                case 4:
                    return leak.Ideal0;
                case 5:
                    return leak.Ideal1;
                case 6:
                    return leak.Ideal2;
                case 7:
                    return leak.High0;
                case 8:
                    return leak.High1;
                case 9:
                    return leak.High2;
                case 10:
                    return leak.High3;
                default:
                    throw new ArgumentOutOfRangeException(nameof(p), @"p must be in range [0 .. 10]");
            }
        }
    }
}
