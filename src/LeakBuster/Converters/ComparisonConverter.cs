using System;
using System.Globalization;
using System.Windows.Data;

namespace LeakBuster.Converters
{
    /// <summary>
    /// Class of value converters used to compare the values.
    /// </summary>
    public class ComparisonConverter : IValueConverter
    {
        /// <summary>
        /// Converts the value for the given source and parameter.
        /// </summary>
        /// <param name="value">Value to convert. Used as source of comparison.</param>
        /// <param name="targetType">Target type for the conversion. Not used.</param>
        /// <param name="parameter">Parameter passed in to the binding. Expected to be the value to compare with.</param>
        /// <param name="culture">Culture for the conversion. Not used.</param>
        /// <returns>The boolean value representing whether the value passed and the parameter are equal. (value == parameter)</returns>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Returns null when value is null, otherwise a boxed bool. Boxed equality is
            // type-sensitive, so an int value never equals a string parameter written in XAML.
            return (value?.Equals(parameter));
        }

        /// <summary>
        /// Converts back the value for the given source and parameter.
        /// </summary>
        /// <param name="value">Value used to determine if the conversion should go through. Expected to be a boolean.</param>
        /// <param name="targetType">Target type for the conversion. Not used.</param>
        /// <param name="parameter">Parameter for the conversion. Returned when the value is true.</param>
        /// <param name="culture">Culture for the conversion. Not used.</param>
        /// <returns>The result of the conversion.</returns>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Only a true value pushes the parameter back to the source; false or null leaves the
            // source unchanged, which suits radio-button groups.
            if ((value == null) || (!value.Equals(true)))
            {
                return Binding.DoNothing;
            }

            return parameter;
        }
    }
}
