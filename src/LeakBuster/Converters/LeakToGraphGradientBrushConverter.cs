using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using System.Windows.Media;
using LeakStatistics;

namespace LeakBuster.Converters
{
    /// <summary>
    /// The class of value converters used to get the graph gradient color of the leak being displayed in the
    /// statistics overview.
    /// </summary>
    public class LeakToGraphGradientBrushConverter : IValueConverter
    {
        /// <summary>
        /// The color to display within the ideal range of the leak.
        /// </summary>
        private Color _idealRangeColor;

        /// <summary>
        /// The color to display when the leak value is close to within the ideal range of the leak.
        /// </summary>
        private Color _closeToIdealRangeColor;

        /// <summary>
        /// The color to display when the leak value is far from the ideal range of the leak.
        /// </summary>
        private Color _farFromIdealRangeColor;

        /// <summary>
        /// Gets or sets the color to display within the ideal range of the leak.
        /// </summary>
        public Color IdealRangeColor { get => _idealRangeColor; set => _idealRangeColor = value; }

        /// <summary>
        /// Gets or sets the color to display when the leak value is close to within the ideal range of the leak.
        /// </summary>
        public Color CloseToIdealRangeColor { get => _closeToIdealRangeColor; set => _closeToIdealRangeColor = value; }

        /// <summary>
        /// Gets or sets the color to display when the leak value is far from the ideal range of the leak.
        /// </summary>
        public Color FarFromIdealRangeColor { get => _farFromIdealRangeColor; set => _farFromIdealRangeColor = value; }

        /// <summary>
        /// Converts the leak value to gradient color.
        /// </summary>
        /// <param name="value">Value to convert. Expected to be a leak.</param>
        /// <param name="targetType">Target type for the conversion. Not used.</param>
        /// <param name="parameter">Parameter for the conversion. Not used.</param>
        /// <param name="culture">Culture for the conversion. Not used.</param>
        /// <returns>The graph gradient result of the conversion.</returns>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Non-leaks, or leaks without statistics, get a transparent fill so no gradient is
            // drawn.
            if (!(value is LeakViewModel leak) || (!leak.IsStatLeak))
            {
                return new SolidColorBrush(Colors.Transparent);
            }

            var lgb = new LinearGradientBrush
            {
                StartPoint = new Point(0, 0),
                EndPoint = new Point(1, 0)
            };

            var sor = leak.BuildAxisRange();

            double range = sor.GetPaddedRange();

            // A zero range would divide by zero, so 1 is used instead.
            if (range == 0)
            {
                range = 1;
            }

            // Offsets are fractions of the padded axis width. The ideal midpoint is (Ideal0.From +
            // Ideal2.To)/2; center sits 0.45 left of its axis fraction, so center + 0.5 lands 0.05
            // to the right of it.
            double center = ((leak.Ideal0.From + leak.Ideal2.To) / 2 - sor.Minimum) / range - 0.45;
            // Half the width of the ideal band on each side, halved again by the 2 * range
            // divisor. With Ideal 20..40 on a range of 100 each side is 10/200 = 0.05.
            double leftIdeal = ((leak.Ideal0.From + leak.Ideal2.To) / 2 - leak.Ideal0.From) / (2 * range);
            double rightIdeal = (leak.Ideal2.To - (leak.Ideal0.From + leak.Ideal2.To) / 2) / (2 * range);

            // The stops are symmetric around center + 0.5: far, close, ideal, close, far, with the
            // ideal plateau widened by leftIdeal and rightIdeal. Offsets may fall outside 0..1,
            // where the brush clamps to the end colours.
            lgb.GradientStops.Add(
                new GradientStop { Color = FarFromIdealRangeColor, Offset = center - leftIdeal });
            lgb.GradientStops.Add(
                new GradientStop { Color = CloseToIdealRangeColor, Offset = center + 0.2 - leftIdeal });
            lgb.GradientStops.Add(new GradientStop { Color = CloseToIdealRangeColor, Offset = center + 0.3 - leftIdeal });
            lgb.GradientStops.Add(new GradientStop { Color = IdealRangeColor, Offset = center + 0.5 - leftIdeal });
            lgb.GradientStops.Add(new GradientStop { Color = IdealRangeColor, Offset = center + 0.5 });
            lgb.GradientStops.Add(new GradientStop { Color = IdealRangeColor, Offset = center + 0.5 + rightIdeal });
            lgb.GradientStops.Add(
                new GradientStop { Color = CloseToIdealRangeColor, Offset = center + 0.7 + rightIdeal });
            lgb.GradientStops.Add(
                new GradientStop { Color = CloseToIdealRangeColor, Offset = center + 0.8 + rightIdeal });
            lgb.GradientStops.Add(new GradientStop { Color = FarFromIdealRangeColor, Offset = center + 1 + rightIdeal });

            return lgb;
        }

        /// <summary>
        /// Converts back the value for the given source and parameter. Not used.
        /// </summary>
        /// <param name="value">Not used.</param>
        /// <param name="targetType">Not used.</param>
        /// <param name="parameter">Not used.</param>
        /// <param name="culture">Not used.</param>
        /// <returns>Not used.</returns>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return DependencyProperty.UnsetValue;
        }
    }
}
