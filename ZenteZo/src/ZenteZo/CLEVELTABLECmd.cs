using System;

namespace ZenteZo
{
    /// <summary>
    /// The payload of the LEVELTABLE command, its values in the order the unit sends them.
    /// </summary>
    public class CLEVELTABLE : CParameterBlock
    {
        public CLEVELTABLE() : base(0)
        {
            Parameter("LEVELTABLE_TOV", 0, 4, 0m);
            Parameter("LEVELTABLE_TN", 1, 4, 0m);
            Parameter("LEVELTABLE_NE", 2, 4, 0m);
            Parameter("LEVELTABLE_PVL", 3, 4, 0m);
            Parameter("LEVELTABLE_PV", 4, 0, String.Empty);
            Parameter("LEVELTABLE_MSGL", 5, 4, 0m);
            Parameter("LEVELTABLE_MSG", 6, 0, String.Empty);
        }

        public CLEVELTABLE(CLEVELTABLE other) : this()
        {
            SetValues(other);
        }

        public decimal LEVELTABLE_TOV
        {
            get { return Get<decimal>("LEVELTABLE_TOV"); }
            set { Set("LEVELTABLE_TOV", value); }
        }

        public decimal LEVELTABLE_TN
        {
            get { return Get<decimal>("LEVELTABLE_TN"); }
            set { Set("LEVELTABLE_TN", value); }
        }

        public decimal LEVELTABLE_NE
        {
            get { return Get<decimal>("LEVELTABLE_NE"); }
            set { Set("LEVELTABLE_NE", value); }
        }

        public decimal LEVELTABLE_PVL
        {
            get { return Get<decimal>("LEVELTABLE_PVL"); }
            set { Set("LEVELTABLE_PVL", value); }
        }

        public string LEVELTABLE_PV
        {
            get { return Get<string>("LEVELTABLE_PV"); }
            set { Set("LEVELTABLE_PV", value); }
        }

        public decimal LEVELTABLE_MSGL
        {
            get { return Get<decimal>("LEVELTABLE_MSGL"); }
            set { Set("LEVELTABLE_MSGL", value); }
        }

        public string LEVELTABLE_MSG
        {
            get { return Get<string>("LEVELTABLE_MSG"); }
            set { Set("LEVELTABLE_MSG", value); }
        }
    }

    /// <summary>
    /// The LEVELTABLE command (command type 34).
    /// </summary>
    public class CLEVELTABLECmd : CEPACommand
    {
        public CLEVELTABLECmd() : base(Constants.EPayloadType.LEVELTABLECmd, new CLEVELTABLE())
        {
        }

        public CLEVELTABLECmd(CLEVELTABLECmd other) : this()
        {
            SetValues(other);
        }

        public CLEVELTABLE LEVELTABLE
        {
            get { return (CLEVELTABLE)Block; }
            set { Block = value; }
        }
    }
}
