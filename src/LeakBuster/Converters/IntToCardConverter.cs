using System;
using System.Globalization;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Navigation;

namespace LeakBuster.Converters
{
    /// <summary>
    /// The class of value converters used to get the image of the card.
    /// </summary>
    public class IntToCardConverter : IValueConverter
    {
        /// <summary>
        /// Converts the int value to its corresponding card image.
        /// </summary>
        /// <param name="value">An integer value representing the card.</param>
        /// <param name="targetType">Target type for the conversion. Not used.</param>
        /// <param name="parameter">Parameter for the binding. Expected to be the control the image is resolved against.</param>
        /// <param name="culture">Culture for the conversion. Not used.</param>
        /// <returns>The image brush of the card.</returns>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (!(value is int i))
            {
                return Binding.DoNothing;
            }

            // 0..52 is the accepted card index range, 53 images; anything else, or a non-int
            // value, leaves the target unchanged.
            if ((i < 0) || (i > 52))
            {
                return Binding.DoNothing;
            }

            if (!(parameter is Control source))
            {
                return Binding.DoNothing;
            }

            // Loads Images\Cards\{index}.png one folder above the control's base URI.
            return new ImageBrush(new BitmapImage(new Uri(BaseUriHelper.GetBaseUri(source), $@"..\Images\Cards\{i}.png")));
        }

        /// <summary>
        /// Method not used.
        /// </summary>
        /// <param name="value">Not used.</param>
        /// <param name="targetType">Not used.</param>
        /// <param name="parameter">Not used.</param>
        /// <param name="culture">Not used.</param>
        /// <returns>Not used.</returns>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
