using System;

namespace ZenteZo
{
    /// <summary>
    /// The payload of the LOADSTAT command, its values in the order the unit sends them.
    /// </summary>
    public class CLOADSTAT : CParameterBlock
    {
        public CLOADSTAT() : base(0)
        {
            Parameter("LOADSTAT_BXNL", 0, 4, 0m);
            Parameter("LOADSTAT_BXN", 1, 0, String.Empty);
            Parameter("LOADSTAT_FT", 2, 2, 0m);
            Parameter("LOADSTAT_PVL", 3, 4, 0m);
            Parameter("LOADSTAT_PV", 4, 0, String.Empty);
            Parameter("LOADSTAT_MSGL", 5, 4, 0m);
            Parameter("LOADSTAT_MSG", 6, 0, String.Empty);
        }

        public CLOADSTAT(CLOADSTAT other) : this()
        {
            SetValues(other);
        }

        public decimal LOADSTAT_BXNL
        {
            get { return Get<decimal>("LOADSTAT_BXNL"); }
            set { Set("LOADSTAT_BXNL", value); }
        }

        public string LOADSTAT_BXN
        {
            get { return Get<string>("LOADSTAT_BXN"); }
            set { Set("LOADSTAT_BXN", value); }
        }

        public decimal LOADSTAT_FT
        {
            get { return Get<decimal>("LOADSTAT_FT"); }
            set { Set("LOADSTAT_FT", value); }
        }

        public decimal LOADSTAT_PVL
        {
            get { return Get<decimal>("LOADSTAT_PVL"); }
            set { Set("LOADSTAT_PVL", value); }
        }

        public string LOADSTAT_PV
        {
            get { return Get<string>("LOADSTAT_PV"); }
            set { Set("LOADSTAT_PV", value); }
        }

        public decimal LOADSTAT_MSGL
        {
            get { return Get<decimal>("LOADSTAT_MSGL"); }
            set { Set("LOADSTAT_MSGL", value); }
        }

        public string LOADSTAT_MSG
        {
            get { return Get<string>("LOADSTAT_MSG"); }
            set { Set("LOADSTAT_MSG", value); }
        }
    }

    /// <summary>
    /// The LOADSTAT command (command type 16).
    /// </summary>
    public class CLOADSTATCmd : CEPACommand
    {
        public CLOADSTATCmd() : base(Constants.EPayloadType.LOADSTATCmd, new CLOADSTAT())
        {
        }

        public CLOADSTATCmd(CLOADSTATCmd other) : this()
        {
            SetValues(other);
        }

        public CLOADSTAT LOADSTAT
        {
            get { return (CLOADSTAT)Block; }
            set { Block = value; }
        }
    }
}
