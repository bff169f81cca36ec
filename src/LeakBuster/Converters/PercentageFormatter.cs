/*
 * Formats a fraction as a whole-number percentage label; when any converter parameter is set,
 * nonzero values get an Over or Under prefix based on their sign. Converting back is not
 * supported.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace LeakBuster.Converters
{
    internal class PercentageFormatter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            double val = 0.0D;
            switch (value)
            {
                case double d:
                    val = d;
                    break;
            }

            // Scales to percent and rounds half to even, so 0.125 gives 12 and -0.3 gives -30.
            val = System.Math.Round(val * 100, 0);
            if (parameter != null && System.Math.Abs(val) > double.Epsilon) {
                return string.Format($@"{(val > 0 ? "Over" : "Under")} {System.Math.Abs(val)}%").Trim();
            }

            return string.Format($@"{val}%").Trim();
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
