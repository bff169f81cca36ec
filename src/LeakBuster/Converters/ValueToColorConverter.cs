/*
 * Colours a decimal by sign: green for positive, red for negative, and grey for zero or any
 * non-decimal value. Converting back returns null.
 */
using System;
using System.Windows.Data;
using System.Windows.Media;

namespace LeakBuster.Converters
{
    public class ValueToColorConverter : System.Windows.Data.IValueConverter
    {
        #region Methods

        public object Convert(Object value, Type targetType, Object parameter, System.Globalization.CultureInfo culture)
        {
            if (value is decimal)
            {
                // The value is parsed back from its string form rather than unboxed. For -3.5 this
                // first test fails and the next one picks red.
                if (decimal.Parse(value.ToString()) > decimal.Zero)
                {
                    return new SolidColorBrush(Color.FromRgb(32, 159, 86));

                }
                if (decimal.Parse(value.ToString()) < decimal.Zero)
                {
                    return new SolidColorBrush(Color.FromRgb(230, 60, 44));
                }
            }
            // Reached for zero, such as 0.00m, and for any input that is not a decimal, including
            // null or a double.
            return new SolidColorBrush(Color.FromRgb(125, 127, 132));
        }
        public object ConvertBack(Object value, Type targetType, Object parameter, System.Globalization.CultureInfo culture)
        {
            return null;
        }

        #endregion
    }
}
