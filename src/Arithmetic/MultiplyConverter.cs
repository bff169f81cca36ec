/*
 * Multiplies every value of a multi-binding together as doubles, starting from 1, so an empty
 * value array yields 1; converting back is not supported.
 */
using System;
using System.Windows;
using System.Windows.Data;

namespace Arithmetic
{
    class MultiplyConverter : IMultiValueConverter
    {
        #region IMultiValueConverter Members

        public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            Double result = 1;
            foreach (object o in values)
            {
                result *= System.Convert.ToDouble(o);
            }
            return result;
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }

        #endregion
    }
}
