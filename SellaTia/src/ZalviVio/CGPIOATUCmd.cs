using System;

namespace ZalviVio
{
    /// <summary>
    /// The parameters of the version-4 EPA command GPIOATU, in payload order.
    /// </summary>
    public class CGPIOATU : CEPAParameters
    {
        public CGPIOATU() : base(0,
            P(nameof(GPIOATU_MSGL), 1, 4),
            P(nameof(GPIOATU_MSG), 2, 0))
        {
        }

        public CGPIOATU(CGPIOATU other) : this()
        {
            SetValues(other);
        }

        public decimal GPIOATU_MSGL { get; set; }

        public string GPIOATU_MSG { get; set; }
    }

    /// <summary>
    /// The version-4 EPA command GPIOATU (27).
    /// </summary>
    public class CGPIOATUCmd : CEPACommand<CGPIOATU>
    {
        public CGPIOATUCmd() : base(Constants.EPayloadType.GPIOATUCmd)
        {
        }

        public CGPIOATUCmd(CGPIOATUCmd other) : this()
        {
            GPIOATU = new CGPIOATU(other.GPIOATU);
        }

        public CGPIOATU GPIOATU
        {
            get { return Data; }
            set { Data = value; }
        }
    }
}
