using System;

namespace ZenteZo
{
    /// <summary>
    /// The payload of the MTCF command, its values in the order the unit sends them.
    /// </summary>
    public class CMTCF : CParameterBlock
    {
        public CMTCF() : base(0)
        {
            Parameter("MTCF_PVL", 0, 4, 0m);
            Parameter("MTCF_PV", 1, 0, String.Empty);
            Parameter("MTCF_MSGL", 2, 4, 0m);
            Parameter("MTCF_MSG", 3, 0, String.Empty);
        }

        public CMTCF(CMTCF other) : this()
        {
            SetValues(other);
        }

        public decimal MTCF_PVL
        {
            get { return Get<decimal>("MTCF_PVL"); }
            set { Set("MTCF_PVL", value); }
        }

        public string MTCF_PV
        {
            get { return Get<string>("MTCF_PV"); }
            set { Set("MTCF_PV", value); }
        }

        public decimal MTCF_MSGL
        {
            get { return Get<decimal>("MTCF_MSGL"); }
            set { Set("MTCF_MSGL", value); }
        }

        public string MTCF_MSG
        {
            get { return Get<string>("MTCF_MSG"); }
            set { Set("MTCF_MSG", value); }
        }
    }

    /// <summary>
    /// The MTCF command (command type 7).
    /// </summary>
    public class CMTCFCmd : CEPACommand
    {
        public CMTCFCmd() : base(Constants.EPayloadType.MTCFCmd, new CMTCF())
        {
        }

        public CMTCFCmd(CMTCFCmd other) : this()
        {
            SetValues(other);
        }

        public CMTCF MTCF
        {
            get { return (CMTCF)Block; }
            set { Block = value; }
        }
    }
}
