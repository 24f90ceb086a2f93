using System;

namespace ZenteZo
{
    /// <summary>
    /// The payload of the GGMIC command, its values in the order the unit sends them.
    /// </summary>
    public class CGGMIC : CParameterBlock
    {
        public CGGMIC() : base(0)
        {
            Parameter("GGMIC_GGN", 0, 4, 0m);
            Parameter("GGMIC_BN", 1, 4, 0m);
            Parameter("GGMIC_PN", 2, 2, 0m);
            Parameter("GGMIC_PVL", 3, 4, 0m);
            Parameter("GGMIC_PV", 4, 0, String.Empty);
            Parameter("GGMIC_MSGL", 5, 4, 0m);
            Parameter("GGMIC_MSG", 6, 0, String.Empty);
        }

        public CGGMIC(CGGMIC other) : this()
        {
            SetValues(other);
        }

        public decimal GGMIC_GGN
        {
            get { return Get<decimal>("GGMIC_GGN"); }
            set { Set("GGMIC_GGN", value); }
        }

        public decimal GGMIC_BN
        {
            get { return Get<decimal>("GGMIC_BN"); }
            set { Set("GGMIC_BN", value); }
        }

        public decimal GGMIC_PN
        {
            get { return Get<decimal>("GGMIC_PN"); }
            set { Set("GGMIC_PN", value); }
        }

        public decimal GGMIC_PVL
        {
            get { return Get<decimal>("GGMIC_PVL"); }
            set { Set("GGMIC_PVL", value); }
        }

        public string GGMIC_PV
        {
            get { return Get<string>("GGMIC_PV"); }
            set { Set("GGMIC_PV", value); }
        }

        public decimal GGMIC_MSGL
        {
            get { return Get<decimal>("GGMIC_MSGL"); }
            set { Set("GGMIC_MSGL", value); }
        }

        public string GGMIC_MSG
        {
            get { return Get<string>("GGMIC_MSG"); }
            set { Set("GGMIC_MSG", value); }
        }
    }

    /// <summary>
    /// The GGMIC command (command type 51).
    /// </summary>
    public class CGGMICCmd : CEPACommand
    {
        public CGGMICCmd() : base(Constants.EPayloadType.GGMICCmd, new CGGMIC())
        {
        }

        public CGGMICCmd(CGGMICCmd other) : this()
        {
            SetValues(other);
        }

        public CGGMIC GGMIC
        {
            get { return (CGGMIC)Block; }
            set { Block = value; }
        }
    }
}
