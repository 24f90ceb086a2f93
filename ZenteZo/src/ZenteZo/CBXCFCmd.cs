using System;

namespace ZenteZo
{
    /// <summary>
    /// The payload of the BXCF command, its values in the order the unit sends them.
    /// </summary>
    public class CBXCF : CParameterBlock
    {
        public CBXCF() : base(0)
        {
            Parameter("BXCF_PVL", 0, 4, 0m);
            Parameter("BXCF_PV", 1, 0, String.Empty);
            Parameter("BXCF_MSGL", 2, 4, 0m);
            Parameter("BXCF_MSG", 3, 0, String.Empty);
        }

        public CBXCF(CBXCF other) : this()
        {
            SetValues(other);
        }

        public decimal BXCF_PVL
        {
            get { return Get<decimal>("BXCF_PVL"); }
            set { Set("BXCF_PVL", value); }
        }

        public string BXCF_PV
        {
            get { return Get<string>("BXCF_PV"); }
            set { Set("BXCF_PV", value); }
        }

        public decimal BXCF_MSGL
        {
            get { return Get<decimal>("BXCF_MSGL"); }
            set { Set("BXCF_MSGL", value); }
        }

        public string BXCF_MSG
        {
            get { return Get<string>("BXCF_MSG"); }
            set { Set("BXCF_MSG", value); }
        }
    }

    /// <summary>
    /// The BXCF command (command type 13).
    /// </summary>
    public class CBXCFCmd : CEPACommand
    {
        public CBXCFCmd() : base(Constants.EPayloadType.BXCFCmd, new CBXCF())
        {
        }

        public CBXCFCmd(CBXCFCmd other) : this()
        {
            SetValues(other);
        }

        public CBXCF BXCF
        {
            get { return (CBXCF)Block; }
            set { Block = value; }
        }
    }
}
