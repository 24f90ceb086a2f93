namespace PropertyChannels.ViewModel
{
    /// <summary>
    /// A complex number with its real and imaginary parts, as the filter curves compute a
    /// filter's gain and phase at one frequency.
    /// </summary>
    public class Complex
    {
        public double re;
        public double im;

        public Complex(double re, double im)
        {
            this.re = re;
            this.im = im;
        }

        /// <summary>
        /// The magnitude.
        /// </summary>
        public double Abs()
        {
            return System.Math.Sqrt(re * re + im * im);
        }

        public static Complex operator +(Complex a, Complex b)
        {
            return new Complex(a.re + b.re, a.im + b.im);
        }

        public static Complex operator *(Complex a, Complex b)
        {
            return new Complex(a.re * b.re - a.im * b.im, a.re * b.im + a.im * b.re);
        }

        public static Complex operator /(Complex a, Complex b)
        {
            double d = b.re * b.re + b.im * b.im;
            return new Complex((a.re * b.re + a.im * b.im) / d, (a.im * b.re - a.re * b.im) / d);
        }
    }
}
