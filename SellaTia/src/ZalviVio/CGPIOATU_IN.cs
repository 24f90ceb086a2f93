using System;

namespace ZalviVio
{
    /// <summary>
    /// The parameters of the version-4 EPA command GPIOATU_IN, in payload order.
    /// </summary>
    public class CGPIOATU_IN : CEPAParameters
    {
        public CGPIOATU_IN() : base(0)
        {
        }

        public CGPIOATU_IN(CGPIOATU_IN other) : this()
        {
            SetValues(other);
        }
    }
}
