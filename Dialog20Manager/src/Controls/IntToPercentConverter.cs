using System;
using System.Globalization;
using System.Windows.Data;

namespace Dialog20Manager.Controls
{
    /// <summary>
    /// Turns a level into star-length text so two grid rows split the height. With parameter 100
    /// and value 60, one row gets "40*" and the other "60*".
    /// </summary>
    public class IntToPercentConverter : IValueConverter
    {
        /// <summary>
        /// Converts the specified value.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <param name="targetType">Type of the target.</param>
        /// <param name="parameter">The parameter.</param>
        /// <param name="culture">The culture.</param>
        /// <returns></returns>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            //try to parse the parameter
            int param = int.Parse((parameter ?? "-1").ToString());
            // Only a boxed double is read. Any other type, including a boxed int, counts as 0. The
            // parameter must parse as an int or int.Parse throws, and a negative one means no
            // parameter.
            double val = value as double? ?? 0;
            

            //if no parameter was given, just add * and return 
            //the value as a string
            if (param < 0) return val + "*";

            //otherwise take the value away from the parameter
            return (param - val) + "*";
        }

        /// <summary>
        /// Converts the back.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <param name="targetType">Type of the target.</param>
        /// <param name="parameter">The parameter.</param>
        /// <param name="culture">The culture.</param>
        /// <exception cref="NotImplementedException"></exception>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // One-way bindings only.
            throw new NotImplementedException();
        }
    }
}
