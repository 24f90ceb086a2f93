using System;

namespace ZenteZo
{
    /// <summary>
    /// The payload of the VOIPUPDATE command, its values in the order the unit sends them.
    /// </summary>
    public class CVOIPUPDATE : CParameterBlock
    {
        public CVOIPUPDATE() : base(0)
        {
            Parameter("VOIPUPDATE_BXNL", 0, 4, 0m);
            Parameter("VOIPUPDATE_BXN", 1, 0, String.Empty);
            Parameter("VOIPUPDATE_MSGL", 2, 4, 0m);
            Parameter("VOIPUPDATE_MSG", 3, 0, String.Empty);
        }

        public CVOIPUPDATE(CVOIPUPDATE other) : this()
        {
            SetValues(other);
        }

        public decimal VOIPUPDATE_BXNL
        {
            get { return Get<decimal>("VOIPUPDATE_BXNL"); }
            set { Set("VOIPUPDATE_BXNL", value); }
        }

        public string VOIPUPDATE_BXN
        {
            get { return Get<string>("VOIPUPDATE_BXN"); }
            set { Set("VOIPUPDATE_BXN", value); }
        }

        public decimal VOIPUPDATE_MSGL
        {
            get { return Get<decimal>("VOIPUPDATE_MSGL"); }
            set { Set("VOIPUPDATE_MSGL", value); }
        }

        public string VOIPUPDATE_MSG
        {
            get { return Get<string>("VOIPUPDATE_MSG"); }
            set { Set("VOIPUPDATE_MSG", value); }
        }
    }

    /// <summary>
    /// The VOIPUPDATE command (command type 39).
    /// </summary>
    public class CVOIPUPDATECmd : CEPACommand
    {
        public CVOIPUPDATECmd() : base(Constants.EPayloadType.VOIPUPDATECmd, new CVOIPUPDATE())
        {
        }

        public CVOIPUPDATECmd(CVOIPUPDATECmd other) : this()
        {
            SetValues(other);
        }

        public CVOIPUPDATE VOIPUPDATE
        {
            get { return (CVOIPUPDATE)Block; }
            set { Block = value; }
        }
    }
}
