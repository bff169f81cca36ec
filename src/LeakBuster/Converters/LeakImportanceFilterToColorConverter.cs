/*
 * Picks one of seven settable brushes for either a view-model LeakImportanceFilter value or a
 * model LeakImportance value, so both enums share one palette set up in XAML. Any other input, and
 * any enum value not listed in a switch, gets AllBrush. The LeakImportance switch has no
 * RecentBigPots case. Converting back returns UnsetValue.
 */
using LeakBuster.ViewModels;
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using System.Windows.Media;
using LeakBuster.Models;
namespace LeakBuster.Converters
{
	public class LeakImportanceFilterToColorConverter : IValueConverter
	{
		/// <summary>
		/// Fallback brush for unmatched input; if a brush property is never set, the converter
		/// returns null for the cases that use it.
		/// </summary>
		public Brush AllBrush { get; set; }

		public Brush CriticalBrush { get; set; }

		public Brush VeryImportantBrush { get; set; }

		public Brush ImportantBrush { get; set; }

		public Brush SomewhatImportantBrush { get; set; }

		public Brush NeedsAttentionBrush { get; set; }

		public Brush RecentBigPotsBrush { get; set; }

		public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			if (value is LeakBuster.ViewModels.LeakImportanceFilter)
			{
				LeakBuster.ViewModels.LeakImportanceFilter leakImportanceFilter = (LeakBuster.ViewModels.LeakImportanceFilter)value;
				switch (leakImportanceFilter)
				{
				case LeakImportanceFilter.Critical:
					return this.CriticalBrush;
				case LeakImportanceFilter.Important:
					return this.ImportantBrush;
				case LeakImportanceFilter.NeedsAttention:
					return this.NeedsAttentionBrush;
				case LeakImportanceFilter.RecentBigPots:
					return this.RecentBigPotsBrush;
				case LeakImportanceFilter.SomewhatImportant:
					return this.SomewhatImportantBrush;
				case LeakImportanceFilter.VeryImportant:
					return this.VeryImportantBrush;
				default:
					return this.AllBrush;
				}
			}
			// Model importance values map to the brushes of the filter values with the same
			// meaning, so both sides are coloured alike; SomeWhatImportant uses
			// SomewhatImportantBrush.
			if (value is LeakImportance)
			{
				LeakImportance leakImportance = (LeakImportance)value;
				switch (leakImportance)
				{
				case LeakImportance.Critical:
					return this.CriticalBrush;
				case LeakImportance.Important:
					return this.ImportantBrush;
				case LeakImportance.NeedsAttention:
					return this.NeedsAttentionBrush;
				case LeakImportance.SomeWhatImportant:
					return this.SomewhatImportantBrush;
				case LeakImportance.VeryImportant:
					return this.VeryImportantBrush;
				default:
					return this.AllBrush;
				}
			}
			return this.AllBrush;
		}

		public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
		{
			// UnsetValue tells the binding engine that no value was produced, so a two-way binding
			// leaves its source unchanged.
			return DependencyProperty.UnsetValue;
		}
	}
}
