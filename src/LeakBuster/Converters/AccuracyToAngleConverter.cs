using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace LeakBuster.Converters
{
    /// <summary>
    /// Class of value converters used to get the angle of the accuracy indicator.
    /// </summary>
    public class AccuracyToAngleConverter : IValueConverter
    {
        /// <summary>
        /// Field of an array containing the angles of the accuracy indicator placements in degrees. 
        /// </summary>
        private static readonly int[] Angles = { -84, -70, -56, -42, -28, -14, 0, 14, 28, 42, 55, 69, 82 };

        /// <summary>
        /// Method that takes in an int of the accuracy score and returns the angle that the accuracy indicator arrow should be displayed at.
        /// </summary>
        /// <param name="value">Value to convert. Expected to be an int.</param>
        /// <param name="targetType">Target type for the conversion. Not used.</param>
        /// <param name="parameter">Parameter for the binding. Not used.</param>
        /// <param name="culture">Culture for the conversion. Not used.</param>
        /// <returns>The angle that the accuracy indicator is displayed at.</returns>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            int i;

            // Sanity check.
            switch (value)
            {
                case int d:
                    i = d;
                    break;
                default:
                    // Non-int values pass through unchanged instead of producing an angle.
                    return value;
            }

            // Get the index for the selected angle.
            int t = (i < 100 && i >= 0) ? Angles.Length * i / 100 : Angles.Length - 1;

            return Angles[t];
        }

        /// <summary>
        /// ConvertBack method. Not used.
        /// </summary>
        /// <param name="value">Not used.</param>
        /// <param name="targetType">Not used.</param>
        /// <param name="parameter">Not used.</param>
        /// <param name="culture">Not used.</param>
        /// <returns>DependencyProperty.UnsetValue.</returns>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return DependencyProperty.UnsetValue;
        }
    }
}
