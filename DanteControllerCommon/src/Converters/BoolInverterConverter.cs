/*
 * Negates boolean values in both binding directions, so one converter serves two-way bindings. Any
 * non-bool value, including null, passes through unchanged.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace DanteController.Common.Converters
{
    public class BoolInverterConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is bool)
            {
                return !(bool)value;
            }
            return value;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is bool)
            {
                return !(bool)value;
            }
            return value;
        }
    }
}
