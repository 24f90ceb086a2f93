using System;

namespace ZenteZo
{
    /// <summary>
    /// The payload of the DISC command, its values in the order the unit sends them.
    /// </summary>
    public class CDISC : CParameterBlock
    {
        public CDISC() : base(0)
        {
            Parameter("DISC_PA", 0, 6, 0m);
            Parameter("DISC_ST", 1, 32, String.Empty);
            Parameter("DISC_LEV", 2, 2, 0m);
            Parameter("DISC_PVL", 3, 4, 0m);
            Parameter("DISC_PV", 4, 0, String.Empty);
            Parameter("DISC_MSGL", 5, 4, 0m);
            Parameter("DISC_MSG", 6, 0, String.Empty);
        }

        public CDISC(CDISC other) : this()
        {
            SetValues(other);
        }

        public decimal DISC_PA
        {
            get { return Get<decimal>("DISC_PA"); }
            set { Set("DISC_PA", value); }
        }

        public string DISC_ST
        {
            get { return Get<string>("DISC_ST"); }
            set { Set("DISC_ST", value); }
        }

        public decimal DISC_LEV
        {
            get { return Get<decimal>("DISC_LEV"); }
            set { Set("DISC_LEV", value); }
        }

        public decimal DISC_PVL
        {
            get { return Get<decimal>("DISC_PVL"); }
            set { Set("DISC_PVL", value); }
        }

        public string DISC_PV
        {
            get { return Get<string>("DISC_PV"); }
            set { Set("DISC_PV", value); }
        }

        public decimal DISC_MSGL
        {
            get { return Get<decimal>("DISC_MSGL"); }
            set { Set("DISC_MSGL", value); }
        }

        public string DISC_MSG
        {
            get { return Get<string>("DISC_MSG"); }
            set { Set("DISC_MSG", value); }
        }
    }

    /// <summary>
    /// The DISC command (command type 42).
    /// </summary>
    public class CDISCCmd : CEPACommand
    {
        public CDISCCmd() : base(Constants.EPayloadType.DISCCmd, new CDISC())
        {
        }

        public CDISCCmd(CDISCCmd other) : this()
        {
            SetValues(other);
        }

        public CDISC DISC
        {
            get { return (CDISC)Block; }
            set { Block = value; }
        }
    }
}
