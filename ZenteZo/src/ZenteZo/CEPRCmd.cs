using System;

namespace ZenteZo
{
    /// <summary>
    /// The payload of the EPR command, its values in the order the unit sends them.
    /// </summary>
    public class CEPR : CParameterBlock
    {
        public CEPR() : base(0)
        {
            Parameter("EPR_EPT", 0, 2, 0m);
            Parameter("EPR_EPN", 1, 4, 0m);
            Parameter("EPR_GNL", 2, 4, 0m);
            Parameter("EPR_GN", 3, 0, String.Empty);
            Parameter("EPR_BN", 4, 4, 0m);
            Parameter("EPR_PN", 5, 2, 0m);
            Parameter("EPR_PVL", 6, 4, 0m);
            Parameter("EPR_PV", 7, 0, String.Empty);
            Parameter("EPR_MSGL", 8, 4, 0m);
            Parameter("EPR_MSG", 9, 0, String.Empty);
        }

        public CEPR(CEPR other) : this()
        {
            SetValues(other);
        }

        public decimal EPR_EPT
        {
            get { return Get<decimal>("EPR_EPT"); }
            set { Set("EPR_EPT", value); }
        }

        public decimal EPR_EPN
        {
            get { return Get<decimal>("EPR_EPN"); }
            set { Set("EPR_EPN", value); }
        }

        public decimal EPR_GNL
        {
            get { return Get<decimal>("EPR_GNL"); }
            set { Set("EPR_GNL", value); }
        }

        public string EPR_GN
        {
            get { return Get<string>("EPR_GN"); }
            set { Set("EPR_GN", value); }
        }

        public decimal EPR_BN
        {
            get { return Get<decimal>("EPR_BN"); }
            set { Set("EPR_BN", value); }
        }

        public decimal EPR_PN
        {
            get { return Get<decimal>("EPR_PN"); }
            set { Set("EPR_PN", value); }
        }

        public decimal EPR_PVL
        {
            get { return Get<decimal>("EPR_PVL"); }
            set { Set("EPR_PVL", value); }
        }

        public string EPR_PV
        {
            get { return Get<string>("EPR_PV"); }
            set { Set("EPR_PV", value); }
        }

        public decimal EPR_MSGL
        {
            get { return Get<decimal>("EPR_MSGL"); }
            set { Set("EPR_MSGL", value); }
        }

        public string EPR_MSG
        {
            get { return Get<string>("EPR_MSG"); }
            set { Set("EPR_MSG", value); }
        }
    }

    /// <summary>
    /// The EPR command (command type 2).
    /// </summary>
    public class CEPRCmd : CEPACommand
    {
        public CEPRCmd() : base(Constants.EPayloadType.EPRCmd, new CEPR())
        {
        }

        public CEPRCmd(CEPRCmd other) : this()
        {
            SetValues(other);
        }

        public CEPR EPR
        {
            get { return (CEPR)Block; }
            set { Block = value; }
        }
    }
}
