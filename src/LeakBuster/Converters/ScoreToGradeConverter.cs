/*
 * Turns a double score into a letter grade from A+ down to F using fixed bands. Non-double input
 * gives an empty string, and converting back returns UnsetValue.
 */
using LeakBuster.Models;
using System;
using System.Globalization;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Data;
namespace LeakBuster.Converters
{
	public class ScoreToGradeConverter : IValueConverter
	{
		public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			// A boxed int or float is not a double, so it also yields an empty string.
			if (!(value is double))
			{
				return string.Empty;
			}
			// For example, 8.59 falls in the B band and 8.6 in B+, since each band's upper bound
			// is exclusive.
			double score = (double)value;
			// Each band runs from its lower bound up to the lower bound of the band above it,
			// so values such as 9.75 fall into the band below.
			if (score >= 9.8 && score <= 10.0)
			{
				return "A+";
			}
			if (score >= 9.3 && score < 9.8)
			{
				return "A";
			}
			if (score >= 9.0 && score < 9.3)
			{
				return "A-";
			}
			if (score >= 8.6 && score < 9.0)
			{
				return "B+";
			}
			if (score >= 8.0 && score < 8.6)
			{
				return "B";
			}
			if (score >= 7.6 && score < 8.0)
			{
				return "B-";
			}
			if (score >= 7.2 && score < 7.6)
			{
				return "C+";
			}
			if (score >= 6.6 && score < 7.2)
			{
				return "C";
			}
			if (score >= 6.3 && score < 6.6)
			{
				return "C-";
			}
			if (score >= 6.0 && score < 6.3)
			{
				return "D+";
			}
			if (score >= 5.5 && score < 6.0)
			{
				return "D";
			}
			if (score >= 5.1 && score < 5.5)
			{
				return "D-";
			}
			// Reached for anything below 5.1, anything above 10.0, and NaN, because every
			// comparison with NaN is false; 10.5 and 3.0 both give F.
			return "F";
		}

		public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
		{
			return DependencyProperty.UnsetValue;
		}
	}
}
