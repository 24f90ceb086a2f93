using System;

namespace ZenteZo
{
    /// <summary>
    /// The payload of the FBE command, its values in the order the unit sends them.
    /// </summary>
    public class CFBE : CParameterBlock
    {
        public CFBE() : base(0)
        {
            Parameter("FBE_EPT", 0, 2, 0m);
            Parameter("FBE_EPN", 1, 4, 0m);
            Parameter("FBE_GNL", 2, 4, 0m);
            Parameter("FBE_GN", 3, 0, String.Empty);
            Parameter("FBE_FBEO", 4, 2, 0m);
            Parameter("FBE_PVL", 5, 4, 0m);
            Parameter("FBE_PV", 6, 0, String.Empty);
            Parameter("FBE_MSGL", 7, 4, 0m);
            Parameter("FBE_MSG", 8, 0, String.Empty);
        }

        public CFBE(CFBE other) : this()
        {
            SetValues(other);
        }

        public decimal FBE_EPT
        {
            get { return Get<decimal>("FBE_EPT"); }
            set { Set("FBE_EPT", value); }
        }

        public decimal FBE_EPN
        {
            get { return Get<decimal>("FBE_EPN"); }
            set { Set("FBE_EPN", value); }
        }

        public decimal FBE_GNL
        {
            get { return Get<decimal>("FBE_GNL"); }
            set { Set("FBE_GNL", value); }
        }

        public string FBE_GN
        {
            get { return Get<string>("FBE_GN"); }
            set { Set("FBE_GN", value); }
        }

        public decimal FBE_FBEO
        {
            get { return Get<decimal>("FBE_FBEO"); }
            set { Set("FBE_FBEO", value); }
        }

        public decimal FBE_PVL
        {
            get { return Get<decimal>("FBE_PVL"); }
            set { Set("FBE_PVL", value); }
        }

        public string FBE_PV
        {
            get { return Get<string>("FBE_PV"); }
            set { Set("FBE_PV", value); }
        }

        public decimal FBE_MSGL
        {
            get { return Get<decimal>("FBE_MSGL"); }
            set { Set("FBE_MSGL", value); }
        }

        public string FBE_MSG
        {
            get { return Get<string>("FBE_MSG"); }
            set { Set("FBE_MSG", value); }
        }
    }

    /// <summary>
    /// The FBE command (command type 56).
    /// </summary>
    public class CFBECmd : CEPACommand
    {
        public CFBECmd() : base(Constants.EPayloadType.FBECmd, new CFBE())
        {
        }

        public CFBECmd(CFBECmd other) : this()
        {
            SetValues(other);
        }

        public CFBE FBE
        {
            get { return (CFBE)Block; }
            set { Block = value; }
        }
    }
}
