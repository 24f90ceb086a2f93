using System;
using System.Globalization;
using System.Windows.Data;

namespace Common.Converters
{
    /// <summary>
    /// A matrix cell's grid index and the matrix's cell size to its place on the canvas: past the
    /// cells and grid lines before it (each line 4 wide, centred a border's width in) to the inside
    /// of its own line, as the matrix views draw their grid.
    /// </summary>
    public class GridToCanvasConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            if (!(values[0] is int) || !(values[1] is double))
                return 0.0;
            return (int)values[0] * ((double)values[1] + 4) + 3;
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
