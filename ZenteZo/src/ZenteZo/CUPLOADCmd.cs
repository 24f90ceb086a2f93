using System;

namespace ZenteZo
{
    /// <summary>
    /// The payload of the UPLOAD command, its values in the order the unit sends them.
    /// </summary>
    public class CUPLOAD : CParameterBlock
    {
        public CUPLOAD() : base(0)
        {
            Parameter("UPLOAD_BXNL", 0, 4, 0m);
            Parameter("UPLOAD_BXN", 1, 0, String.Empty);
            Parameter("UPLOAD_FT", 2, 2, 0m);
            Parameter("UPLOAD_PVL", 3, 4, 0m);
            Parameter("UPLOAD_PV", 4, 0, String.Empty);
            Parameter("UPLOAD_MSGL", 5, 4, 0m);
            Parameter("UPLOAD_MSG", 6, 0, String.Empty);
        }

        public CUPLOAD(CUPLOAD other) : this()
        {
            SetValues(other);
        }

        public decimal UPLOAD_BXNL
        {
            get { return Get<decimal>("UPLOAD_BXNL"); }
            set { Set("UPLOAD_BXNL", value); }
        }

        public string UPLOAD_BXN
        {
            get { return Get<string>("UPLOAD_BXN"); }
            set { Set("UPLOAD_BXN", value); }
        }

        public decimal UPLOAD_FT
        {
            get { return Get<decimal>("UPLOAD_FT"); }
            set { Set("UPLOAD_FT", value); }
        }

        public decimal UPLOAD_PVL
        {
            get { return Get<decimal>("UPLOAD_PVL"); }
            set { Set("UPLOAD_PVL", value); }
        }

        public string UPLOAD_PV
        {
            get { return Get<string>("UPLOAD_PV"); }
            set { Set("UPLOAD_PV", value); }
        }

        public decimal UPLOAD_MSGL
        {
            get { return Get<decimal>("UPLOAD_MSGL"); }
            set { Set("UPLOAD_MSGL", value); }
        }

        public string UPLOAD_MSG
        {
            get { return Get<string>("UPLOAD_MSG"); }
            set { Set("UPLOAD_MSG", value); }
        }
    }

    /// <summary>
    /// The UPLOAD command (command type 14).
    /// </summary>
    public class CUPLOADCmd : CEPACommand
    {
        public CUPLOADCmd() : base(Constants.EPayloadType.UPLOADCmd, new CUPLOAD())
        {
        }

        public CUPLOADCmd(CUPLOADCmd other) : this()
        {
            SetValues(other);
        }

        public CUPLOAD UPLOAD
        {
            get { return (CUPLOAD)Block; }
            set { Block = value; }
        }
    }
}
