using System;

namespace ZenteZo
{
    /// <summary>
    /// The payload of the EPCF command, its values in the order the unit sends them.
    /// </summary>
    public class CEPCF : CParameterBlock
    {
        public CEPCF() : base(0)
        {
            Parameter("EPCF_PVL", 0, 4, 0m);
            Parameter("EPCF_PV", 1, 0, String.Empty);
            Parameter("EPCF_MSGL", 2, 4, 0m);
            Parameter("EPCF_MSG", 3, 0, String.Empty);
        }

        public CEPCF(CEPCF other) : this()
        {
            SetValues(other);
        }

        public decimal EPCF_PVL
        {
            get { return Get<decimal>("EPCF_PVL"); }
            set { Set("EPCF_PVL", value); }
        }

        public string EPCF_PV
        {
            get { return Get<string>("EPCF_PV"); }
            set { Set("EPCF_PV", value); }
        }

        public decimal EPCF_MSGL
        {
            get { return Get<decimal>("EPCF_MSGL"); }
            set { Set("EPCF_MSGL", value); }
        }

        public string EPCF_MSG
        {
            get { return Get<string>("EPCF_MSG"); }
            set { Set("EPCF_MSG", value); }
        }
    }

    /// <summary>
    /// The EPCF command (command type 3).
    /// </summary>
    public class CEPCFCmd : CEPACommand
    {
        public CEPCFCmd() : base(Constants.EPayloadType.EPCFCmd, new CEPCF())
        {
        }

        public CEPCFCmd(CEPCFCmd other) : this()
        {
            SetValues(other);
        }

        public CEPCF EPCF
        {
            get { return (CEPCF)Block; }
            set { Block = value; }
        }
    }
}
