using System;
using System.Globalization;
using System.Windows.Data;

namespace LeakBuster.Converters
{
    /// <summary>
    /// The class of value converters used to get the text representation of a pot value.
    /// </summary>
    public class DecimalToPotConverter : IValueConverter
    {
        /// <summary>
        /// Converts the pot value to its representation.
        /// </summary>
        /// <param name="value">Value to convert. Expected to be a decimal that represents the pot size.</param>
        /// <param name="targetType">Target type for the conversion. Not used.</param>
        /// <param name="parameter">Parameter for the conversion. Expected to be a format string for the value.</param>
        /// <param name="culture">Culture for the conversion. Not used.</param>
        /// <returns>The result of the conversion.</returns>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is decimal)
            {
                // This sentinel pot value, compared through its invariant-free ToString text, is
                // shown as an empty string.
                if (value.ToString() != "-250000000")
                {
                    // Formats only when a non-empty format string is given, e.g. "{0:N2}" turns
                    // 12.5 into "12.50"; otherwise the decimal is returned as is.
                    if ((parameter != null) && (!string.IsNullOrEmpty(parameter.ToString())))
                    {
                        return string.Format(parameter.ToString(), value);
                    }
                }
                else
                {
                    return string.Empty;
                }
            }

            // Non-decimal values, and decimals without a format, pass through unchanged.
            return value;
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
            return null;
        }
    }
}
