/*
 * Colours a decimal amount by size: red from 50 up, orange from 20 up to 50, green below 20. The
 * value is unboxed straight to decimal, so other types throw InvalidCastException and null throws
 * NullReferenceException.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using System.Windows.Media;
namespace LeakBuster.Converters
{
	public class PotColorConverter : IValueConverter
	{
		public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			decimal d = (decimal)value;
			if (d >= System.Convert.ToDecimal(50))
			{
				return new SolidColorBrush(System.Windows.Media.Color.FromRgb(byte.MaxValue, 0, 0));
			}
			// Reached only below 50, so 35 gives orange while 19.99 falls through to green.
			if (d >= System.Convert.ToDecimal(20))
			{
				return new SolidColorBrush(System.Windows.Media.Color.FromRgb(byte.MaxValue, 128, 0));
			}
			return new SolidColorBrush(System.Windows.Media.Color.FromRgb(0, 204, 0));
		}

		public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
		{
			throw new NotImplementedException();
		}
	}
}
