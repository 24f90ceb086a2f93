using System;

namespace ZenteZo
{
    /// <summary>
    /// The payload of the GPIOATU command, its values in the order the unit sends them.
    /// </summary>
    public class CGPIOATU : CParameterBlock
    {
        public CGPIOATU() : base(0)
        {
            Parameter("GPIOATU_MSGL", 0, 4, 0m);
            Parameter("GPIOATU_MSG", 1, 0, String.Empty);
        }

        public CGPIOATU(CGPIOATU other) : this()
        {
            SetValues(other);
        }

        public decimal GPIOATU_MSGL
        {
            get { return Get<decimal>("GPIOATU_MSGL"); }
            set { Set("GPIOATU_MSGL", value); }
        }

        public string GPIOATU_MSG
        {
            get { return Get<string>("GPIOATU_MSG"); }
            set { Set("GPIOATU_MSG", value); }
        }
    }

    /// <summary>
    /// The GPIOATU command (command type 27).
    /// </summary>
    public class CGPIOATUCmd : CEPACommand
    {
        public CGPIOATUCmd() : base(Constants.EPayloadType.GPIOATUCmd, new CGPIOATU())
        {
        }

        public CGPIOATUCmd(CGPIOATUCmd other) : this()
        {
            SetValues(other);
        }

        public CGPIOATU GPIOATU
        {
            get { return (CGPIOATU)Block; }
            set { Block = value; }
        }
    }
}
