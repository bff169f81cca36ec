using System;
using System.Globalization;
using System.Windows.Data;
using System.Windows.Markup;

namespace LeakBuster.Common.Wpf.Converters
{
    /// <summary>
    /// A value converter usable directly as a markup extension in XAML.
    /// </summary>
    public abstract class MarkupExtensionConverterBase : MarkupExtension, IValueConverter
    {
        public abstract object Convert(object value, Type targetType, object parameter, CultureInfo culture);

        public abstract object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture);

        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            return this;
        }
    }
}
