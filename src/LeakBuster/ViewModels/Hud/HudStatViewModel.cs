using System;
using System.Globalization;
using SelvoLio;

namespace LeakBuster.ViewModels.Hud
{
    /// <summary>
    /// One stat of a player's HUD box: its name and its value as text.
    /// </summary>
    internal class HudStatViewModel
    {
        public HudStatViewModel()
        {
        }

        public HudStatViewModel(ILeakBusterStat stat)
        {
            Name = StatFormatting.StatNameFormatter.ParseStat(stat.ClassName).ToString();
            // As the hand export turns stats into numbers: a percentage x 100, no sample (the
            // trackers' decimal.MinValue) 0.
            object value = decimal.MinValue.Equals(stat.Value) ? decimal.Zero
                : stat.DataType == StatDataTypes.Percentage && stat.Value != null ? Convert.ToDecimal(stat.Value) * 100 : stat.Value;
            Value = value is IFormattable number ? number.ToString("0.#", CultureInfo.CurrentCulture) : Convert.ToString(value, CultureInfo.CurrentCulture);
        }

        public string Name { get; protected set; }

        public string Value { get; protected set; }
    }

    /// <summary>
    /// Ends a row of the HUD box.
    /// </summary>
    internal class HudLineBreakViewModel : HudStatViewModel
    {
    }
}

namespace LeakBuster.Views.Hud
{
    using System.Collections.Generic;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Media;
    using LeakBuster.ViewModels.Hud;

    /// <summary>
    /// A player's HUD box: the stats of its data context in rows, "name value" each.
    /// </summary>
    internal class HudPlainBox : UserControl
    {
        public HudPlainBox()
        {
            Background = new SolidColorBrush(Color.FromArgb(0xC0, 0, 0, 0));
            Padding = new Thickness(3);
            DataContextChanged += (sender, e) => Content = BuildRows(e.NewValue as IEnumerable<HudStatViewModel>);
        }

        private static UIElement BuildRows(IEnumerable<HudStatViewModel> stats)
        {
            var rows = new StackPanel();
            var row = new StackPanel { Orientation = Orientation.Horizontal };
            rows.Children.Add(row);
            foreach (HudStatViewModel stat in stats ?? new HudStatViewModel[0])
            {
                if (stat is HudLineBreakViewModel)
                {
                    row = new StackPanel { Orientation = Orientation.Horizontal };
                    rows.Children.Add(row);
                    continue;
                }
                row.Children.Add(new TextBlock { Text = stat.Name + " " + stat.Value, Foreground = Brushes.White, Margin = new Thickness(0, 0, 6, 0) });
            }
            return rows;
        }
    }
}
