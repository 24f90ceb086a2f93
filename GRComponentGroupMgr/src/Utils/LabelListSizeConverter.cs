/*
 * Turns a bound height into a list height for a double target: zero becomes a fixed minimum of
 * 422, and any other value gets 2 added. Converting back is not supported.
 */
using System;
using System.Windows.Data;

namespace GRComponentGroupMgr.Utils
{
    class LabelListSizeConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            const double MIN_USED_VERT_LIST_HEIGHT = 422;
            const double EXTRA_CELL_SPACE = 2;
            double  returnVal;
            if (targetType != typeof(double))
            {
                throw new InvalidOperationException("The target must be an double");
            }
            // The value must be a boxed double or this cast throws; for example, 0 returns 422 and
            // 100 returns 102.
            if ((double)value == 0)
            {
                returnVal = MIN_USED_VERT_LIST_HEIGHT;
            }
            else
            {
                returnVal = (double)value + EXTRA_CELL_SPACE;
            }
            return returnVal;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
