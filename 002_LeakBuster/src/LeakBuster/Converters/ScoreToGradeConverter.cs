using LeakBuster.Models;
using System;
using System.Globalization;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Data;
namespace LeakBuster.Converters
{
	/// <summary>
	/// Maps a score to a letter grade and returns an empty string for non-double input.
	/// </summary>
	public class ScoreToGradeConverter : IValueConverter
	{
		public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			if (!(value is double))
			{
				return string.Empty;
			}
			double num = (double)value;
			// Each band has closed bounds one decimal apart, so values between bands, such as
			// 9.75, match no band and fall through to F.
			if (num >= 9.8 && num <= 10.0)
			{
				return "A+";
			}
			if (num >= 9.3 && num <= 9.7)
			{
				return "A";
			}
			if (num >= 9.0 && num <= 9.2)
			{
				return "A-";
			}
			if (num >= 8.6 && num <= 8.9)
			{
				return "B+";
			}
			if (num >= 8.0 && num <= 8.5)
			{
				return "B";
			}
			if (num >= 7.6 && num <= 7.9)
			{
				return "B-";
			}
			if (num >= 7.2 && num <= 7.5)
			{
				return "C+";
			}
			if (num >= 6.6 && num <= 7.1)
			{
				return "C";
			}
			if (num >= 6.3 && num <= 6.5)
			{
				return "C-";
			}
			if (num >= 6.0 && num <= 6.2)
			{
				return "D+";
			}
			if (num >= 5.5 && num <= 5.9)
			{
				return "D";
			}
			if (num >= 5.1 && num <= 5.4)
			{
				return "D-";
			}
			// Anything below 5.1 or above 10 is also graded F.
			return "F";
		}

		public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
		{
			return DependencyProperty.UnsetValue;
		}
	}
}
