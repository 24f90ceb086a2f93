using System;

namespace ZenteZo
{
    /// <summary>
    /// The payload of the LEVEL command, its values in the order the unit sends them.
    /// </summary>
    public class CLEVEL : CParameterBlock
    {
        public CLEVEL() : base(0)
        {
            Parameter("LEVEL_TOV", 0, 4, 0m);
            Parameter("LEVEL_EPT", 1, 2, 0m);
            Parameter("LEVEL_EPN", 2, 4, 0m);
            Parameter("LEVEL_MT", 3, 2, 0m);
            Parameter("LEVEL_PVL", 4, 4, 0m);
            Parameter("LEVEL_PV", 5, 0, String.Empty);
            Parameter("LEVEL_MSGL", 6, 4, 0m);
            Parameter("LEVEL_MSG", 7, 0, String.Empty);
        }

        public CLEVEL(CLEVEL other) : this()
        {
            SetValues(other);
        }

        public decimal LEVEL_TOV
        {
            get { return Get<decimal>("LEVEL_TOV"); }
            set { Set("LEVEL_TOV", value); }
        }

        public decimal LEVEL_EPT
        {
            get { return Get<decimal>("LEVEL_EPT"); }
            set { Set("LEVEL_EPT", value); }
        }

        public decimal LEVEL_EPN
        {
            get { return Get<decimal>("LEVEL_EPN"); }
            set { Set("LEVEL_EPN", value); }
        }

        public decimal LEVEL_MT
        {
            get { return Get<decimal>("LEVEL_MT"); }
            set { Set("LEVEL_MT", value); }
        }

        public decimal LEVEL_PVL
        {
            get { return Get<decimal>("LEVEL_PVL"); }
            set { Set("LEVEL_PVL", value); }
        }

        public string LEVEL_PV
        {
            get { return Get<string>("LEVEL_PV"); }
            set { Set("LEVEL_PV", value); }
        }

        public decimal LEVEL_MSGL
        {
            get { return Get<decimal>("LEVEL_MSGL"); }
            set { Set("LEVEL_MSGL", value); }
        }

        public string LEVEL_MSG
        {
            get { return Get<string>("LEVEL_MSG"); }
            set { Set("LEVEL_MSG", value); }
        }
    }

    /// <summary>
    /// The LEVEL command (command type 32).
    /// </summary>
    public class CLEVELCmd : CEPACommand
    {
        public CLEVELCmd() : base(Constants.EPayloadType.LEVELCmd, new CLEVEL())
        {
        }

        public CLEVELCmd(CLEVELCmd other) : this()
        {
            SetValues(other);
        }

        public CLEVEL LEVEL
        {
            get { return (CLEVEL)Block; }
            set { Block = value; }
        }
    }
}
