using System;

namespace ZenteZo
{
    /// <summary>
    /// The payload of the DEFAULTCMD command, its values in the order the unit sends them.
    /// </summary>
    public class CDEFAULTCMD : CParameterBlock
    {
        public CDEFAULTCMD() : base(0)
        {
            Parameter("DEFAULTCMD_BXNL", 0, 4, 0m);
            Parameter("DEFAULTCMD_BXN", 1, 0, String.Empty);
            Parameter("DEFAULTCMD_MSGL", 2, 4, 0m);
            Parameter("DEFAULTCMD_MSG", 3, 0, String.Empty);
        }

        public CDEFAULTCMD(CDEFAULTCMD other) : this()
        {
            SetValues(other);
        }

        public decimal DEFAULTCMD_BXNL
        {
            get { return Get<decimal>("DEFAULTCMD_BXNL"); }
            set { Set("DEFAULTCMD_BXNL", value); }
        }

        public string DEFAULTCMD_BXN
        {
            get { return Get<string>("DEFAULTCMD_BXN"); }
            set { Set("DEFAULTCMD_BXN", value); }
        }

        public decimal DEFAULTCMD_MSGL
        {
            get { return Get<decimal>("DEFAULTCMD_MSGL"); }
            set { Set("DEFAULTCMD_MSGL", value); }
        }

        public string DEFAULTCMD_MSG
        {
            get { return Get<string>("DEFAULTCMD_MSG"); }
            set { Set("DEFAULTCMD_MSG", value); }
        }
    }

    /// <summary>
    /// The DEFAULTCMD command (command type 21).
    /// </summary>
    public class CDEFAULTCMDCmd : CEPACommand
    {
        public CDEFAULTCMDCmd() : base(Constants.EPayloadType.DEFAULTCMDCmd, new CDEFAULTCMD())
        {
        }

        public CDEFAULTCMDCmd(CDEFAULTCMDCmd other) : this()
        {
            SetValues(other);
        }

        public CDEFAULTCMD DEFAULTCMD
        {
            get { return (CDEFAULTCMD)Block; }
            set { Block = value; }
        }
    }
}
