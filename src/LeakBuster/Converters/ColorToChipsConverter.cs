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
    /// Class of value converters used to get the displayed color of the chips.
    /// </summary>
    public class ColorToChipsConverter : IValueConverter
    {
        /// <summary>
        /// Takes in an int of the chip's color and returns the image brush of the chip.
        /// </summary>
        /// <param name="value">Int value representing the color.</param>
        /// <param name="targetType">Target type for the conversion. Not used.</param>
        /// <param name="parameter">Parameter for the binding. Expected to be the control the image is resolved against.</param>
        /// <param name="culture">Culture for the conversion. Not used.</param>
        /// <returns>The image brush representing the color of the chip.</returns>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // A null value gives DoNothing; any other value is used through its ToString text as
            // the chip image name.
            if (!(value?.ToString() is string str))
            {
                return Binding.DoNothing;
            }

            // The control supplies the base URI that the relative image path is resolved against,
            // so without it no image can be built.
            if (!(parameter is Control source))
            {
                return Binding.DoNothing;
            }

            // Loads Images\Chips\{value}.png one folder above the control's base URI; a missing
            // file fails at image load, not here.
            return new ImageBrush(new BitmapImage(new Uri(BaseUriHelper.GetBaseUri(source), $@"..\Images\Chips\{str}.png")));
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
