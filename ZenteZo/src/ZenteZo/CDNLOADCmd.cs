using System;

namespace ZenteZo
{
    /// <summary>
    /// The payload of the DNLOAD command, its values in the order the unit sends them.
    /// </summary>
    public class CDNLOAD : CParameterBlock
    {
        public CDNLOAD() : base(0)
        {
            Parameter("DNLOAD_BXNL", 0, 4, 0m);
            Parameter("DNLOAD_BXN", 1, 0, String.Empty);
            Parameter("DNLOAD_FT", 2, 2, 0m);
            Parameter("DNLOAD_PVL", 3, 4, 0m);
            Parameter("DNLOAD_PV", 4, 0, String.Empty);
            Parameter("DNLOAD_MSGL", 5, 4, 0m);
            Parameter("DNLOAD_MSG", 6, 0, String.Empty);
        }

        public CDNLOAD(CDNLOAD other) : this()
        {
            SetValues(other);
        }

        public decimal DNLOAD_BXNL
        {
            get { return Get<decimal>("DNLOAD_BXNL"); }
            set { Set("DNLOAD_BXNL", value); }
        }

        public string DNLOAD_BXN
        {
            get { return Get<string>("DNLOAD_BXN"); }
            set { Set("DNLOAD_BXN", value); }
        }

        public decimal DNLOAD_FT
        {
            get { return Get<decimal>("DNLOAD_FT"); }
            set { Set("DNLOAD_FT", value); }
        }

        public decimal DNLOAD_PVL
        {
            get { return Get<decimal>("DNLOAD_PVL"); }
            set { Set("DNLOAD_PVL", value); }
        }

        public string DNLOAD_PV
        {
            get { return Get<string>("DNLOAD_PV"); }
            set { Set("DNLOAD_PV", value); }
        }

        public decimal DNLOAD_MSGL
        {
            get { return Get<decimal>("DNLOAD_MSGL"); }
            set { Set("DNLOAD_MSGL", value); }
        }

        public string DNLOAD_MSG
        {
            get { return Get<string>("DNLOAD_MSG"); }
            set { Set("DNLOAD_MSG", value); }
        }
    }

    /// <summary>
    /// The DNLOAD command (command type 15).
    /// </summary>
    public class CDNLOADCmd : CEPACommand
    {
        public CDNLOADCmd() : base(Constants.EPayloadType.DNLOADCmd, new CDNLOAD())
        {
        }

        public CDNLOADCmd(CDNLOADCmd other) : this()
        {
            SetValues(other);
        }

        public CDNLOAD DNLOAD
        {
            get { return (CDNLOAD)Block; }
            set { Block = value; }
        }
    }
}
