namespace PropertyChannels.ViewModel
{
    /// <summary>
    /// One filter's coefficients: a row per power of z, a column per numerator or denominator of
    /// each biquad stage.
    /// </summary>
    public class FilterMatrix
    {
        private readonly double[,] _values;

        public FilterMatrix(int rows, int columns)
        {
            _values = new double[rows, columns];
        }

        public double this[int row, int column]
        {
            get { return _values[row, column]; }
            set { _values[row, column] = value; }
        }
    }
}
