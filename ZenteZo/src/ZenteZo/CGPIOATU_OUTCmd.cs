using System;

namespace ZenteZo
{
    /// <summary>
    /// The payload of the GPIOATU_OUT command; nothing here reads or writes its values.
    /// </summary>
    public class CGPIOATU_OUT : CParameterBlock
    {
        public CGPIOATU_OUT() : base(0)
        {
        }

        public CGPIOATU_OUT(CGPIOATU_OUT other) : this()
        {
            SetValues(other);
        }
    }

    /// <summary>
    /// The GPIOATU_OUT command (command type 29).
    /// </summary>
    public class CGPIOATU_OUTCmd : CEPACommand
    {
        public CGPIOATU_OUTCmd() : base(Constants.EPayloadType.GPIOATU_OUTCmd, new CGPIOATU_OUT())
        {
        }

        public CGPIOATU_OUTCmd(CGPIOATU_OUTCmd other) : this()
        {
            SetValues(other);
        }

        public CGPIOATU_OUT GPIOATU_OUT
        {
            get { return (CGPIOATU_OUT)Block; }
            set { Block = value; }
        }
    }
}
