using System;

namespace ZenteZo
{
    /// <summary>
    /// The payload of the GPIOATU_IN command, its values in the order the unit sends them.
    /// </summary>
    public class GpioAtuIn : CParameterBlock
    {
        public GpioAtuIn() : base(0)
        {
            Parameter("GPIOATU_IN_EPN", 0, 4, 0m);
            Parameter("GPIOATU_IN_TRANSITION", 1, 2, 0m);
            Parameter("GPIOATU_IN_CMDL", 2, 4, 0m);
            Parameter("GPIOATU_IN_CMD", 3, 0, String.Empty);
            Parameter("GPIOATU_IN_FNL", 4, 4, 0m);
            Parameter("GPIOATU_IN_FN", 5, 0, String.Empty);
            Parameter("GPIOATU_IN_MODE", 6, 2, 0m);
            Parameter("GPIOATU_IN_MSGL", 7, 4, 0m);
            Parameter("GPIOATU_IN_MSG", 8, 0, String.Empty);
        }

        public GpioAtuIn(GpioAtuIn other) : this()
        {
            SetValues(other);
        }

        public decimal GPIOATU_IN_EPN
        {
            get { return Get<decimal>("GPIOATU_IN_EPN"); }
            set { Set("GPIOATU_IN_EPN", value); }
        }

        public decimal GPIOATU_IN_TRANSITION
        {
            get { return Get<decimal>("GPIOATU_IN_TRANSITION"); }
            set { Set("GPIOATU_IN_TRANSITION", value); }
        }

        public decimal GPIOATU_IN_CMDL
        {
            get { return Get<decimal>("GPIOATU_IN_CMDL"); }
            set { Set("GPIOATU_IN_CMDL", value); }
        }

        public string GPIOATU_IN_CMD
        {
            get { return Get<string>("GPIOATU_IN_CMD"); }
            set { Set("GPIOATU_IN_CMD", value); }
        }

        public decimal GPIOATU_IN_FNL
        {
            get { return Get<decimal>("GPIOATU_IN_FNL"); }
            set { Set("GPIOATU_IN_FNL", value); }
        }

        public string GPIOATU_IN_FN
        {
            get { return Get<string>("GPIOATU_IN_FN"); }
            set { Set("GPIOATU_IN_FN", value); }
        }

        public decimal GPIOATU_IN_MODE
        {
            get { return Get<decimal>("GPIOATU_IN_MODE"); }
            set { Set("GPIOATU_IN_MODE", value); }
        }

        public decimal GPIOATU_IN_MSGL
        {
            get { return Get<decimal>("GPIOATU_IN_MSGL"); }
            set { Set("GPIOATU_IN_MSGL", value); }
        }

        public string GPIOATU_IN_MSG
        {
            get { return Get<string>("GPIOATU_IN_MSG"); }
            set { Set("GPIOATU_IN_MSG", value); }
        }
    }
}
