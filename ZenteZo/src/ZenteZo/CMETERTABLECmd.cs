using System;

namespace ZenteZo
{
    /// <summary>
    /// The payload of the METERTABLE command, its values in the order the unit sends them.
    /// </summary>
    public class CMETERTABLE : CParameterBlock
    {
        public CMETERTABLE() : base(0)
        {
            Parameter("METERTABLE_TOV", 0, 4, 0m);
            Parameter("METERTABLE_TN", 1, 4, 0m);
            Parameter("METERTABLE_NE", 2, 4, 0m);
            Parameter("METERTABLE_PVL", 3, 4, 0m);
            Parameter("METERTABLE_PV", 4, 0, String.Empty);
            Parameter("METERTABLE_MSGL", 5, 4, 0m);
            Parameter("METERTABLE_MSG", 6, 0, String.Empty);
        }

        public CMETERTABLE(CMETERTABLE other) : this()
        {
            SetValues(other);
        }

        public decimal METERTABLE_TOV
        {
            get { return Get<decimal>("METERTABLE_TOV"); }
            set { Set("METERTABLE_TOV", value); }
        }

        public decimal METERTABLE_TN
        {
            get { return Get<decimal>("METERTABLE_TN"); }
            set { Set("METERTABLE_TN", value); }
        }

        public decimal METERTABLE_NE
        {
            get { return Get<decimal>("METERTABLE_NE"); }
            set { Set("METERTABLE_NE", value); }
        }

        public decimal METERTABLE_PVL
        {
            get { return Get<decimal>("METERTABLE_PVL"); }
            set { Set("METERTABLE_PVL", value); }
        }

        public string METERTABLE_PV
        {
            get { return Get<string>("METERTABLE_PV"); }
            set { Set("METERTABLE_PV", value); }
        }

        public decimal METERTABLE_MSGL
        {
            get { return Get<decimal>("METERTABLE_MSGL"); }
            set { Set("METERTABLE_MSGL", value); }
        }

        public string METERTABLE_MSG
        {
            get { return Get<string>("METERTABLE_MSG"); }
            set { Set("METERTABLE_MSG", value); }
        }
    }

    /// <summary>
    /// The METERTABLE command (command type 33).
    /// </summary>
    public class CMETERTABLECmd : CEPACommand
    {
        public CMETERTABLECmd() : base(Constants.EPayloadType.METERTABLECmd, new CMETERTABLE())
        {
        }

        public CMETERTABLECmd(CMETERTABLECmd other) : this()
        {
            SetValues(other);
        }

        public CMETERTABLE METERTABLE
        {
            get { return (CMETERTABLE)Block; }
            set { Block = value; }
        }
    }
}
