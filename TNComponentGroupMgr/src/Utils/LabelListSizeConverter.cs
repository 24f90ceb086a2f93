/*
 * Turns a bound list height into the height to display: it adds 2 units, and uses 422 when the
 * incoming height is 0.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace TNComponentGroupMgr.Utils
{
    internal class LabelListSizeConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (targetType != typeof(double))
                throw new InvalidOperationException("The target must be an double");

            // This is an unboxing cast, so the value must be a boxed double or the cast throws.
            var i = (double) value;

            // For example, 100 becomes 102, while 0 becomes the fixed 422.
            var height = (i == 0) ? 422 : i + 2;

            return height;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
