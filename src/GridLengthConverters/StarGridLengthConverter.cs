/*
 * Maps a bound double to a star-sized GridLength, giving a proportional row or column share, and
 * returns its numeric part when converting back.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace GridLengthConverters
{
    internal class StarGridLengthConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            switch (value)
            {
                case double v:
                    return new System.Windows.GridLength(v, System.Windows.GridUnitType.Star);
            }

            return default(System.Windows.GridLength);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Unboxing throws if the value is null or not a GridLength.
            return ((System.Windows.GridLength) value).Value;
        }
    }
}
