/*
 * Converts a label list's double size into a padded double size, adding 2 to positive sizes and
 * turning zero or negative sizes into 0.
 */
using System;
using System.Windows.Data;

namespace GRMatrix.Utils
{
    public class LabelListSizeConverter : IValueConverter
    {

        public object Convert(object value, Type targetType, object parameter,
            System.Globalization.CultureInfo culture)
        {

            if (targetType != typeof(double))
            {
                throw new InvalidOperationException("The target must be an double");
            }

            double ret = 0;

            // The cast throws if value is not a boxed double. For example, 10 becomes 12 and -3
            // becomes 0.
            if ((double)value > 0)
            {
                ret = (double)value + 2;
            }

            return ret;
        }

        public object ConvertBack(object value, Type targetType, object parameter,
            System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }

    }
}
