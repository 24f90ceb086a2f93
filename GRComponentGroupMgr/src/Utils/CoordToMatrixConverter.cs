using System;
using System.Windows.Data;
using System.Globalization;

namespace GRComponentGroupMgr.Utils
{
    /// <summary>
    /// Converts a cell count into a pixel offset or size. Each cell takes up 27 wide plus 4 of
    /// spacing, and a 3 border is added once.
    /// </summary>
    [ValueConversion(typeof(int), typeof(double))]
    public sealed class CoordToMatrixConverter : IValueConverter
    {
        public bool ZeroIsFalse { get; set; }

        public CoordToMatrixConverter()
        {
            ZeroIsFalse = true;
        }
        /// <summary>
        /// Convert value to another value using a specified converter, parameter, end culture
        /// </summary>
        /// <param name="value"></param>
        /// <param name="targetType"></param>
        /// <param name="parameter"></param>
        /// <param name="culture"></param>
        /// <returns></returns>
        public object Convert(object value, Type targetType,object parameter, CultureInfo culture)
        {
            const int BORDER_WIDTH = 3;
            const int GROUP_WIDTH = 27;
            const int SPACE = 4;
            // Input that is not an int, including null, gives null and not a number.
            if (!(value is int))
            {
                return null;
            }
            // Example: 5 gives 5*27 + 5*4 + 3 = 158. Zero gives 3, the border alone.
            return (double)(((int)value * GROUP_WIDTH) + ((int)value * SPACE) + BORDER_WIDTH);
        }
        /// <summary>
        /// Convert back a value to another value
        /// </summary>
        /// <param name="value"></param>
        /// <param name="targetType"></param>
        /// <param name="parameter"></param>
        /// <param name="culture"></param>
        /// <returns></returns>
        public object ConvertBack(object value, Type targetType,object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
