using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace LeakBuster.Common.Wpf.Converters
{
    /// <summary>
    /// Shows an element for true; for false it takes the Visibility given as the parameter
    /// (Collapsed when none is given).
    /// </summary>
    public class BoolToVisibilityConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is bool && (bool)value)
            {
                return Visibility.Visible;
            }

            return parameter is Visibility ? parameter : Visibility.Collapsed;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value is Visibility && (Visibility)value == Visibility.Visible;
        }
    }
}
