using System;

namespace ZenteZo
{
    /// <summary>
    /// The payload of the SFBUPDATE command, its values in the order the unit sends them.
    /// </summary>
    public class CSFBUPDATE : CParameterBlock
    {
        public CSFBUPDATE() : base(0)
        {
            Parameter("SFBUPDATE_BXNL", 0, 4, 0m);
            Parameter("SFBUPDATE_BXN", 1, 0, String.Empty);
            Parameter("SFBUPDATE_MSGL", 2, 4, 0m);
            Parameter("SFBUPDATE_MSG", 3, 0, String.Empty);
        }

        public CSFBUPDATE(CSFBUPDATE other) : this()
        {
            SetValues(other);
        }

        public decimal SFBUPDATE_BXNL
        {
            get { return Get<decimal>("SFBUPDATE_BXNL"); }
            set { Set("SFBUPDATE_BXNL", value); }
        }

        public string SFBUPDATE_BXN
        {
            get { return Get<string>("SFBUPDATE_BXN"); }
            set { Set("SFBUPDATE_BXN", value); }
        }

        public decimal SFBUPDATE_MSGL
        {
            get { return Get<decimal>("SFBUPDATE_MSGL"); }
            set { Set("SFBUPDATE_MSGL", value); }
        }

        public string SFBUPDATE_MSG
        {
            get { return Get<string>("SFBUPDATE_MSG"); }
            set { Set("SFBUPDATE_MSG", value); }
        }
    }

    /// <summary>
    /// The SFBUPDATE command (command type 62).
    /// </summary>
    public class CSFBUPDATECmd : CEPACommand
    {
        public CSFBUPDATECmd() : base(Constants.EPayloadType.SFBUPDATECmd, new CSFBUPDATE())
        {
        }

        public CSFBUPDATECmd(CSFBUPDATECmd other) : this()
        {
            SetValues(other);
        }

        public CSFBUPDATE SFBUPDATE
        {
            get { return (CSFBUPDATE)Block; }
            set { Block = value; }
        }
    }
}
