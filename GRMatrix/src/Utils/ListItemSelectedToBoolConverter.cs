using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace GRMatrix.Utils
{
    /// <summary>
    /// Selected list index to bool converter.
    /// </summary>
    public class ListItemSelectedtoBoolConverter : IValueConverter
    {
        /// <summary>
        /// Convert a selected index to bool.
        /// </summary>
        /// <param name="value"> The selected index.</param>
        /// <param name="targetType"> Bool type.</param>
        /// <param name="parameter"> bindding parameter.</param>
        /// <param name="culture">Culture</param>
        /// <returns> Return false when nothing is selected.</returns>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Only bool targets are accepted. Any other target type throws rather than returning a
            // default.
            if (targetType != typeof (bool))
            {
                throw new InvalidOperationException("The target must be a bool");
            }

            // -1 is the "no selection" index used by the matrix view model. Any other value,
            // including other negatives, counts as selected. A non-int value makes the cast throw.
            return ((int)value == -1) ? false : true;
        }


        /// <summary>
        /// Not supported.
        /// </summary>
        /// <param name="value">bool value.</param>
        /// <param name="targetType">target type.</param>
        /// <param name="parameter">parameter.</param>
        /// <param name="culture">culture</param>
        /// <returns>Never returns.</returns>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
