/*
 * Shows a decimal bandwidth as a Q factor text with two decimals, in the current thread's culture
 * rather than the binding culture. Non-decimal input gives null, and ConvertBack throws.
 */
using System;
using System.Windows;
using System.Windows.Data;
using System.Threading;

namespace PropertyChannels.Converters
{
    public class BandwidthToQConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (!(value is decimal))
                return null;
            
            var bw = (decimal)value;

            return BandwidthToQ((double)bw).ToString("F2", Thread.CurrentThread.CurrentCulture.NumberFormat);
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }

        private double BandwidthToQ(double bandwidth)
        {
            // Q = 1 / (2·sinh(ln2/2 · bandwidth)). For bandwidth 1: ln2/2 ≈ 0.3466, sinh ≈ 0.3536,
            // Q ≈ 1/0.7071 ≈ 1.414, shown as "1.41". At 0 the divisor is zero and the double
            // result is infinity.
            return 1 / (2 * Math.Sinh((Ln(2) / 2) * bandwidth));
        }

        private double Ln(double x)
        {
            // Logarithm to base e, which is the same value as Math.Log(x).
            return Math.Log(x, 2.718281828459045235);
        }
    }
}
