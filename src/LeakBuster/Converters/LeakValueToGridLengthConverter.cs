using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using LeakStatistics;

namespace LeakBuster.Converters
{
    /// <summary>
    /// Class of value converters used to get the representation of a leak value in terms of grid length.
    /// </summary>
    public class LeakValueToGridLengthConverter : IValueConverter
    {
        /// <summary>
        /// Converts the leak value to its representation in terms of grid length.
        /// </summary>
        /// <param name="value">Value to convert. Expected to be a leak.</param>
        /// <param name="targetType">Target type for the conversion. Not used.</param>
        /// <param name="parameter">Parameter for the conversion. Expected to be an integer, with 0 representing
        /// the graph area below the leak value and any other number the graph area above it.
        /// </param>
        /// <param name="culture">Culture for the conversion. Not used.</param>
        /// <returns>The result of the conversion in terms of grid length.</returns>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Non-leaks, leaks without statistics and non-integer parameters give the default
            // GridLength.
            if (!(value is LeakViewModel leak) || (!leak.IsStatLeak) || (parameter == null)
                || (!int.TryParse(parameter.ToString(), out int p)))
            {
                return default(GridLength);
            }

            var sor = leak.BuildAxisRange();

            double range = sor.GetPaddedRange();

            if (range == 0)
            {
                range = 1;
            }

            // Parameter 0 sizes the area below the leak value, any other value the area above it.
            // Both add 0.05 so that a zero share still has some width.
            double valueToConvert = p == 0 ? ((leak.Value - sor.Minimum) / range + 0.05)
                                                        : ((sor.Maximum - leak.Value) / range + 0.05);

            // An exact 0.05 means the value sits on the axis edge, so a fixed 31-pixel width
            // replaces a near-zero star width.
            if (valueToConvert == 0.05)
            {
                return new GridLength(31, GridUnitType.Pixel);
            }

            return new GridLength(valueToConvert, GridUnitType.Star);
        }

        /// <summary>
        /// Converts back the value for the given source and parameter. Not used.
        /// </summary>
        /// <param name="value">Not used.</param>
        /// <param name="targetType">Not used.</param>
        /// <param name="parameter">Not used.</param>
        /// <param name="culture">Not used.</param>
        /// <returns>Not used.</returns>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return DependencyProperty.UnsetValue;
        }
    }
}
