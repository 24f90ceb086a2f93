using System;

namespace ZenteZo
{
    /// <summary>
    /// The payload of the RFSCANLEVEL command, its values in the order the unit sends them.
    /// </summary>
    public class CRFSCANLEVEL : CParameterBlock
    {
        public CRFSCANLEVEL() : base(0)
        {
            Parameter("RFSCANLEVEL_TOV", 0, 4, 0m);
            Parameter("RFSCANLEVEL_EPT", 1, 2, 0m);
            Parameter("RFSCANLEVEL_EPN", 2, 4, 0m);
            Parameter("RFSCANLEVEL_PVL", 3, 4, 0m);
            Parameter("RFSCANLEVEL_PV", 4, 0, String.Empty);
            Parameter("RFSCANLEVEL_MSGL", 5, 4, 0m);
            Parameter("RFSCANLEVEL_MSG", 6, 0, String.Empty);
        }

        public CRFSCANLEVEL(CRFSCANLEVEL other) : this()
        {
            SetValues(other);
        }

        public decimal RFSCANLEVEL_TOV
        {
            get { return Get<decimal>("RFSCANLEVEL_TOV"); }
            set { Set("RFSCANLEVEL_TOV", value); }
        }

        public decimal RFSCANLEVEL_EPT
        {
            get { return Get<decimal>("RFSCANLEVEL_EPT"); }
            set { Set("RFSCANLEVEL_EPT", value); }
        }

        public decimal RFSCANLEVEL_EPN
        {
            get { return Get<decimal>("RFSCANLEVEL_EPN"); }
            set { Set("RFSCANLEVEL_EPN", value); }
        }

        public decimal RFSCANLEVEL_PVL
        {
            get { return Get<decimal>("RFSCANLEVEL_PVL"); }
            set { Set("RFSCANLEVEL_PVL", value); }
        }

        public string RFSCANLEVEL_PV
        {
            get { return Get<string>("RFSCANLEVEL_PV"); }
            set { Set("RFSCANLEVEL_PV", value); }
        }

        public decimal RFSCANLEVEL_MSGL
        {
            get { return Get<decimal>("RFSCANLEVEL_MSGL"); }
            set { Set("RFSCANLEVEL_MSGL", value); }
        }

        public string RFSCANLEVEL_MSG
        {
            get { return Get<string>("RFSCANLEVEL_MSG"); }
            set { Set("RFSCANLEVEL_MSG", value); }
        }
    }

    /// <summary>
    /// The RFSCANLEVEL command (command type 64).
    /// </summary>
    public class CRFSCANLEVELCmd : CEPACommand
    {
        public CRFSCANLEVELCmd() : base(Constants.EPayloadType.RFSCANLEVELCmd, new CRFSCANLEVEL())
        {
        }

        public CRFSCANLEVELCmd(CRFSCANLEVELCmd other) : this()
        {
            SetValues(other);
        }

        public CRFSCANLEVEL RFSCANLEVEL
        {
            get { return (CRFSCANLEVEL)Block; }
            set { Block = value; }
        }
    }
}
