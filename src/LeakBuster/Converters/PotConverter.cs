/*
 * Shortens a decimal amount for display, with fewer decimals as it grows, then thousands as K and
 * millions as M.
 */
using System;
using System.Globalization;
using System.Windows.Data;
namespace LeakBuster.Converters
{
	public class PotConverter : IValueConverter
	{
		public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			decimal d = (decimal)value;
			if (d < new decimal(10))
			{
				return d.ToString("#0.00");
			}
			if (d < new decimal(100))
			{
				return d.ToString("#0.0");
			}
			if (d < new decimal(1000))
			{
				return d.ToString("#0");
			}
			if (d < new decimal(10000))
			{
				// Truncates to one decimal of thousands: 4567 becomes 45 hundreds, then 4.5, shown
				// as 4.5K.
				d = Math.Truncate(d / new decimal(100)) / new decimal(10);
				return string.Format("{0:0.#}K", d);
			}
			decimal num = Math.Round(d / new decimal(1000));
			if (num < new decimal(1000))
			{
				return string.Format("{0:0.#}K", num);
			}
			// 1234567 rounds to 1235 thousands, which truncates to 1.2M. 999600 rounds to 1000
			// thousands, so it also lands here and shows as 1M.
			num = Math.Truncate(num / new decimal(100)) / new decimal(10);
			return string.Format("{0:0.#}M", num);
		}

		public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
		{
			throw new NotImplementedException();
		}
	}
}
