using System;

namespace ZalviVio
{
    /// <summary>
    /// The parameters of the version-4 EPA command DISC, in payload order.
    /// </summary>
    public class CDISC : CEPAParameters
    {
        public CDISC() : base(0,
            P(nameof(DISC_PA), 1, 6),
            P(nameof(DISC_ST), 2, 32),
            P(nameof(DISC_LEV), 3, 2),
            P(nameof(DISC_PVL), 4, 4),
            P(nameof(DISC_PV), 5, 0),
            P(nameof(DISC_MSGL), 6, 4),
            P(nameof(DISC_MSG), 7, 0))
        {
        }

        public CDISC(CDISC other) : this()
        {
            SetValues(other);
        }

        public decimal DISC_PA { get; set; }

        public string DISC_ST { get; set; }

        public decimal DISC_LEV { get; set; }

        public decimal DISC_PVL { get; set; }

        public string DISC_PV { get; set; }

        public decimal DISC_MSGL { get; set; }

        public string DISC_MSG { get; set; }
    }

    /// <summary>
    /// The version-4 EPA command DISC (42).
    /// </summary>
    public class CDISCCmd : CEPACommand<CDISC>
    {
        public CDISCCmd() : base(Constants.EPayloadType.DISCCmd)
        {
        }

        public CDISCCmd(CDISCCmd other) : this()
        {
            DISC = new CDISC(other.DISC);
        }

        public CDISC DISC
        {
            get { return Data; }
            set { Data = value; }
        }
    }
}
