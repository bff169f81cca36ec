/*
 * Maps a bool to one of two VisualBrush resources from the application's resources: the focused
 * one for true and the unfocused one for false. Non-bool input yields null.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using System.Windows.Media;
namespace LeakBuster.Converters
{
	public class ReplayerBrushPlayerConverter : IValueConverter
	{
		public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			if (!(value is bool))
			{
				return null;
			}
			if (!(bool)value)
			{
				// The as cast gives null instead of throwing when the resource is not a
				// VisualBrush.
				return Application.Current.Resources["brushReplayerUnfocused"] as VisualBrush;
			}
			return Application.Current.Resources["brushReplayerFocused"] as VisualBrush;
		}

		public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
		{
			throw new NotImplementedException();
		}
	}
}
