using System;

namespace ZalviVio
{
    /// <summary>
    /// The parameters of the version-4 EPA command METER, in payload order.
    /// </summary>
    public class CMETER : CEPAParameters
    {
        public CMETER() : base(0,
            P(nameof(METER_TOV), 1, 4),
            P(nameof(METER_EPT), 2, 2),
            P(nameof(METER_EPN), 3, 4),
            P(nameof(METER_MT), 4, 2),
            P(nameof(METER_PVL), 5, 4),
            P(nameof(METER_PV), 6, 0),
            P(nameof(METER_MSGL), 7, 4),
            P(nameof(METER_MSG), 8, 0))
        {
        }

        public CMETER(CMETER other) : this()
        {
            SetValues(other);
        }

        public decimal METER_TOV { get; set; }

        public decimal METER_EPT { get; set; }

        public decimal METER_EPN { get; set; }

        public decimal METER_MT { get; set; }

        public decimal METER_PVL { get; set; }

        public string METER_PV { get; set; }

        public decimal METER_MSGL { get; set; }

        public string METER_MSG { get; set; }
    }

    /// <summary>
    /// The version-4 EPA command METER (31).
    /// </summary>
    public class CMETERCmd : CEPACommand<CMETER>
    {
        public CMETERCmd() : base(Constants.EPayloadType.METERCmd)
        {
        }

        public CMETERCmd(CMETERCmd other) : this()
        {
            METER = new CMETER(other.METER);
        }

        public CMETER METER
        {
            get { return Data; }
            set { Data = value; }
        }
    }
}
