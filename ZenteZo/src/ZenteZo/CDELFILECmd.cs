using System;

namespace ZenteZo
{
    /// <summary>
    /// The payload of the DELFILE command, its values in the order the unit sends them.
    /// </summary>
    public class CDELFILE : CParameterBlock
    {
        public CDELFILE() : base(0)
        {
            Parameter("DELFILE_BXNL", 0, 4, 0m);
            Parameter("DELFILE_BXN", 1, 0, String.Empty);
            Parameter("DELFILE_FT", 2, 2, 0m);
            Parameter("DELFILE_PVL", 3, 4, 0m);
            Parameter("DELFILE_PV", 4, 0, String.Empty);
            Parameter("DELFILE_MSGL", 5, 4, 0m);
            Parameter("DELFILE_MSG", 6, 0, String.Empty);
        }

        public CDELFILE(CDELFILE other) : this()
        {
            SetValues(other);
        }

        public decimal DELFILE_BXNL
        {
            get { return Get<decimal>("DELFILE_BXNL"); }
            set { Set("DELFILE_BXNL", value); }
        }

        public string DELFILE_BXN
        {
            get { return Get<string>("DELFILE_BXN"); }
            set { Set("DELFILE_BXN", value); }
        }

        public decimal DELFILE_FT
        {
            get { return Get<decimal>("DELFILE_FT"); }
            set { Set("DELFILE_FT", value); }
        }

        public decimal DELFILE_PVL
        {
            get { return Get<decimal>("DELFILE_PVL"); }
            set { Set("DELFILE_PVL", value); }
        }

        public string DELFILE_PV
        {
            get { return Get<string>("DELFILE_PV"); }
            set { Set("DELFILE_PV", value); }
        }

        public decimal DELFILE_MSGL
        {
            get { return Get<decimal>("DELFILE_MSGL"); }
            set { Set("DELFILE_MSGL", value); }
        }

        public string DELFILE_MSG
        {
            get { return Get<string>("DELFILE_MSG"); }
            set { Set("DELFILE_MSG", value); }
        }
    }

    /// <summary>
    /// The DELFILE command (command type 18).
    /// </summary>
    public class CDELFILECmd : CEPACommand
    {
        public CDELFILECmd() : base(Constants.EPayloadType.DELFILECmd, new CDELFILE())
        {
        }

        public CDELFILECmd(CDELFILECmd other) : this()
        {
            SetValues(other);
        }

        public CDELFILE DELFILE
        {
            get { return (CDELFILE)Block; }
            set { Block = value; }
        }
    }
}
