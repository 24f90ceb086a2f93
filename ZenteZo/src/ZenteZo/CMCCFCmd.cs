using System;

namespace ZenteZo
{
    /// <summary>
    /// The payload of the MCCF command, its values in the order the unit sends them.
    /// </summary>
    public class CMCCF : CParameterBlock
    {
        public CMCCF() : base(0)
        {
            Parameter("MCCF_PVL", 0, 4, 0m);
            Parameter("MCCF_PV", 1, 0, String.Empty);
            Parameter("MCCF_MSGL", 2, 4, 0m);
            Parameter("MCCF_MSG", 3, 0, String.Empty);
        }

        public CMCCF(CMCCF other) : this()
        {
            SetValues(other);
        }

        public decimal MCCF_PVL
        {
            get { return Get<decimal>("MCCF_PVL"); }
            set { Set("MCCF_PVL", value); }
        }

        public string MCCF_PV
        {
            get { return Get<string>("MCCF_PV"); }
            set { Set("MCCF_PV", value); }
        }

        public decimal MCCF_MSGL
        {
            get { return Get<decimal>("MCCF_MSGL"); }
            set { Set("MCCF_MSGL", value); }
        }

        public string MCCF_MSG
        {
            get { return Get<string>("MCCF_MSG"); }
            set { Set("MCCF_MSG", value); }
        }
    }

    /// <summary>
    /// The MCCF command (command type 10).
    /// </summary>
    public class CMCCFCmd : CEPACommand
    {
        public CMCCFCmd() : base(Constants.EPayloadType.MCCFCmd, new CMCCF())
        {
        }

        public CMCCFCmd(CMCCFCmd other) : this()
        {
            SetValues(other);
        }

        public CMCCF MCCF
        {
            get { return (CMCCF)Block; }
            set { Block = value; }
        }
    }
}
