/*
 * Converts an integer grid coordinate into a pixel offset, as a double, for one-way WPF bindings.
 * Each step along the axis spans a 27-unit cell plus a 4-unit border, and a 3-unit lead is added.
 */
using System;
using System.Windows.Data;

namespace TNComponentGroupMgr.Utils
{
    [ValueConversion(typeof(int), typeof(double))]
    public sealed class CoordToMatrixConverter : IValueConverter
    {
        public bool ZeroIsFalse { get; set; }

        public CoordToMatrixConverter()
        {
            ZeroIsFalse = true;
        }

        public object Convert(object value, Type targetType, object parameter,
            System.Globalization.CultureInfo culture)
        {
            // Any value that is not a boxed int gives null instead of an offset.
            if (!(value is int V)) return null;

            var cellSize = 27;
            var borderSize = 4;
            // For example, V = 2 gives 2*27 + 2*4 + 3 = 65.
            var R = V * cellSize + V * borderSize + (borderSize - 1);

            return (double) R;
        }

        public object ConvertBack(object value, Type targetType, object parameter,
            System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
