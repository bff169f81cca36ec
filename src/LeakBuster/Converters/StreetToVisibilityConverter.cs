/*
 * Shows an element only once the bound street has reached the street given as the converter
 * parameter, comparing the two in enum order. A null, missing or unparsable value or parameter
 * leaves it collapsed.
 */
using System;
using System.Windows;
using System.Globalization;
using System.Windows.Data;
using System.Windows.Controls;
using LeakBuster.Common.Wpf.Converters;
using HandHistories.Objects.Cards;
namespace LeakBuster.Converters
{
	[ValueConversion(typeof(Street), typeof(Visibility))]
	public class StreetToVisibilityConverter : MarkupExtensionConverterBase
	{
		public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			Visibility result = Visibility.Collapsed;
			if (value == null)
			{
				return result;
			}
			if (parameter == null)
			{
				return result;
			}
			Street street = default(Street);
			Street street2 = default(Street);
			// Both sides are parsed from their string form, so the parameter can be a plain XAML
			// string naming a member while the value can be the enum itself.
			if (!Enum.TryParse<Street>(value.ToString(), out street) || !Enum.TryParse<Street>(parameter.ToString(), out street2))
			{
				return result;
			}
			// Compares the underlying numeric values of Street, so visibility follows the order of
			// those values, not the member names.
			if (street >= street2)
			{
				return Visibility.Visible;
			}
			return Visibility.Collapsed;
		}

		public override object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
		{
			throw new NotImplementedException();
		}
	}
}
