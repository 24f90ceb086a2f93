using System;

namespace ZalviVio
{
    /// <summary>
    /// The parameters of the version-4 EPA command LOADSTAT, in payload order.
    /// </summary>
    public class CLOADSTAT : CEPAParameters
    {
        public CLOADSTAT() : base(0,
            P(nameof(LOADSTAT_BXNL), 1, 4),
            P(nameof(LOADSTAT_BXN), 2, 0),
            P(nameof(LOADSTAT_FT), 3, 2),
            P(nameof(LOADSTAT_PVL), 4, 4),
            P(nameof(LOADSTAT_PV), 5, 0),
            P(nameof(LOADSTAT_MSGL), 6, 4),
            P(nameof(LOADSTAT_MSG), 7, 0))
        {
        }

        public CLOADSTAT(CLOADSTAT other) : this()
        {
            SetValues(other);
        }

        public decimal LOADSTAT_BXNL { get; set; }

        public string LOADSTAT_BXN { get; set; }

        public decimal LOADSTAT_FT { get; set; }

        public decimal LOADSTAT_PVL { get; set; }

        public string LOADSTAT_PV { get; set; }

        public decimal LOADSTAT_MSGL { get; set; }

        public string LOADSTAT_MSG { get; set; }
    }

    /// <summary>
    /// The version-4 EPA command LOADSTAT (16).
    /// </summary>
    public class CLOADSTATCmd : CEPACommand<CLOADSTAT>
    {
        public CLOADSTATCmd() : base(Constants.EPayloadType.LOADSTATCmd)
        {
        }

        public CLOADSTATCmd(CLOADSTATCmd other) : this()
        {
            LOADSTAT = new CLOADSTAT(other.LOADSTAT);
        }

        public CLOADSTAT LOADSTAT
        {
            get { return Data; }
            set { Data = value; }
        }
    }
}
