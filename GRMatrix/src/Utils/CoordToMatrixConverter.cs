/*
 * Turns an integer row or column index into a pixel offset, where each step spans the cell height
 * plus 4 and the first cell starts at 3.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace GRMatrix.Utils
{
    [ValueConversion(typeof(int), typeof(int))]
    public sealed class CoordToMatrixConverter : IValueConverter
    {
        public double CellHeight { get; set; }

        public object Convert(object value, Type targetType, object parameter,
            CultureInfo culture)
        {
            if (!(value is int))
            {
                return null;
            } 

            // CellHeight is cut to an int before multiplying. For example, index 2 with CellHeight
            // 20.7 gives 2*20 + 2*4 + 3 = 51. Any value that is not a boxed int gives null.
            return ((int)value * (int)CellHeight) + ((int)value * 4) + 3; 
        }
   
        public object ConvertBack(object value, Type targetType , object parameter,
            CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
