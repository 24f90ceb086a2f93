using System;

namespace EvveTor
{
    /// <summary>
    /// The parameters of the version 7 GPIOATU_IN command, in payload order.
    /// </summary>
    public class CGPIOATU_IN : CEPABlock
    {
        public CGPIOATU_IN()
            : base(1,
                new CEPAParameter("GPIOATU_IN_MSGL", 1, 10, typeof(decimal)),
                new CEPAParameter("GPIOATU_IN_MSG", 2, 129, typeof(string)))
        {
        }

        public CGPIOATU_IN(CGPIOATU_IN other)
            : this()
        {
            SetValues(other);
        }

        public decimal GPIOATU_IN_MSGL
        {
            get { return GetValue<decimal>(0); }
            set { SetValue(0, value); }
        }

        public string GPIOATU_IN_MSG
        {
            get { return GetValue<string>(1); }
            set { SetValue(1, value); }
        }

    }
}
