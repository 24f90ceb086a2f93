using System;

namespace ZenteZo
{
    /// <summary>
    /// The payload of the METER command, its values in the order the unit sends them.
    /// </summary>
    public class CMETER : CParameterBlock
    {
        public CMETER() : base(0)
        {
            Parameter("METER_TOV", 0, 4, 0m);
            Parameter("METER_EPT", 1, 2, 0m);
            Parameter("METER_EPN", 2, 4, 0m);
            Parameter("METER_MT", 3, 2, 0m);
            Parameter("METER_PVL", 4, 4, 0m);
            Parameter("METER_PV", 5, 0, String.Empty);
            Parameter("METER_MSGL", 6, 4, 0m);
            Parameter("METER_MSG", 7, 0, String.Empty);
        }

        public CMETER(CMETER other) : this()
        {
            SetValues(other);
        }

        public decimal METER_TOV
        {
            get { return Get<decimal>("METER_TOV"); }
            set { Set("METER_TOV", value); }
        }

        public decimal METER_EPT
        {
            get { return Get<decimal>("METER_EPT"); }
            set { Set("METER_EPT", value); }
        }

        public decimal METER_EPN
        {
            get { return Get<decimal>("METER_EPN"); }
            set { Set("METER_EPN", value); }
        }

        public decimal METER_MT
        {
            get { return Get<decimal>("METER_MT"); }
            set { Set("METER_MT", value); }
        }

        public decimal METER_PVL
        {
            get { return Get<decimal>("METER_PVL"); }
            set { Set("METER_PVL", value); }
        }

        public string METER_PV
        {
            get { return Get<string>("METER_PV"); }
            set { Set("METER_PV", value); }
        }

        public decimal METER_MSGL
        {
            get { return Get<decimal>("METER_MSGL"); }
            set { Set("METER_MSGL", value); }
        }

        public string METER_MSG
        {
            get { return Get<string>("METER_MSG"); }
            set { Set("METER_MSG", value); }
        }
    }

    /// <summary>
    /// The METER command (command type 31).
    /// </summary>
    public class CMETERCmd : CEPACommand
    {
        public CMETERCmd() : base(Constants.EPayloadType.METERCmd, new CMETER())
        {
        }

        public CMETERCmd(CMETERCmd other) : this()
        {
            SetValues(other);
        }

        public CMETER METER
        {
            get { return (CMETER)Block; }
            set { Block = value; }
        }
    }
}
