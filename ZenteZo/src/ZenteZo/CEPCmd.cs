using System;

namespace ZenteZo
{
    /// <summary>
    /// The payload of the EP command, its values in the order the unit sends them.
    /// </summary>
    public class CEP : CParameterBlock
    {
        public CEP() : base(0)
        {
            Parameter("EP_EPT", 0, 2, 0m);
            Parameter("EP_EPN", 1, 4, 0m);
            Parameter("EP_GNL", 2, 4, 0m);
            Parameter("EP_GN", 3, 0, String.Empty);
            Parameter("EP_BN", 4, 4, 0m);
            Parameter("EP_PN", 5, 2, 0m);
            Parameter("EP_PVL", 6, 4, 0m);
            Parameter("EP_PV", 7, 0, String.Empty);
            Parameter("EP_MSGL", 8, 4, 0m);
            Parameter("EP_MSG", 9, 0, String.Empty);
        }

        public CEP(CEP other) : this()
        {
            SetValues(other);
        }

        public decimal EP_EPT
        {
            get { return Get<decimal>("EP_EPT"); }
            set { Set("EP_EPT", value); }
        }

        public decimal EP_EPN
        {
            get { return Get<decimal>("EP_EPN"); }
            set { Set("EP_EPN", value); }
        }

        public decimal EP_GNL
        {
            get { return Get<decimal>("EP_GNL"); }
            set { Set("EP_GNL", value); }
        }

        public string EP_GN
        {
            get { return Get<string>("EP_GN"); }
            set { Set("EP_GN", value); }
        }

        public decimal EP_BN
        {
            get { return Get<decimal>("EP_BN"); }
            set { Set("EP_BN", value); }
        }

        public decimal EP_PN
        {
            get { return Get<decimal>("EP_PN"); }
            set { Set("EP_PN", value); }
        }

        public decimal EP_PVL
        {
            get { return Get<decimal>("EP_PVL"); }
            set { Set("EP_PVL", value); }
        }

        public string EP_PV
        {
            get { return Get<string>("EP_PV"); }
            set { Set("EP_PV", value); }
        }

        public decimal EP_MSGL
        {
            get { return Get<decimal>("EP_MSGL"); }
            set { Set("EP_MSGL", value); }
        }

        public string EP_MSG
        {
            get { return Get<string>("EP_MSG"); }
            set { Set("EP_MSG", value); }
        }
    }

    /// <summary>
    /// The EP command (command type 1).
    /// </summary>
    public class CEPCmd : CEPACommand
    {
        public CEPCmd() : base(Constants.EPayloadType.EPCmd, new CEP())
        {
        }

        public CEPCmd(CEPCmd other) : this()
        {
            SetValues(other);
        }

        public CEP EP
        {
            get { return (CEP)Block; }
            set { Block = value; }
        }
    }
}
