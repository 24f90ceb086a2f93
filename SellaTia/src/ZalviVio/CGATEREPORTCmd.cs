using System;

namespace ZalviVio
{
    /// <summary>
    /// The parameters of the version-4 EPA command GATEREPORT, in payload order.
    /// </summary>
    public class CGATEREPORT : CEPAParameters
    {
        public CGATEREPORT() : base(0,
            P(nameof(GATEREPORT_BXNL), 1, 4),
            P(nameof(GATEREPORT_BXN), 2, 0),
            P(nameof(GATEREPORT_TOV), 3, 4),
            P(nameof(GATEREPORT_RN), 4, 4),
            P(nameof(GATEREPORT_PVL), 5, 4),
            P(nameof(GATEREPORT_PV), 6, 0),
            P(nameof(GATEREPORT_MSGL), 7, 4),
            P(nameof(GATEREPORT_MSG), 8, 0))
        {
        }

        public CGATEREPORT(CGATEREPORT other) : this()
        {
            SetValues(other);
        }

        public decimal GATEREPORT_BXNL { get; set; }

        public string GATEREPORT_BXN { get; set; }

        public decimal GATEREPORT_TOV { get; set; }

        public decimal GATEREPORT_RN { get; set; }

        public decimal GATEREPORT_PVL { get; set; }

        public string GATEREPORT_PV { get; set; }

        public decimal GATEREPORT_MSGL { get; set; }

        public string GATEREPORT_MSG { get; set; }
    }

    /// <summary>
    /// The version-4 EPA command GATEREPORT (38).
    /// </summary>
    public class CGATEREPORTCmd : CEPACommand<CGATEREPORT>
    {
        public CGATEREPORTCmd() : base(Constants.EPayloadType.GATEREPORTCmd)
        {
        }

        public CGATEREPORTCmd(CGATEREPORTCmd other) : this()
        {
            GATEREPORT = new CGATEREPORT(other.GATEREPORT);
        }

        public CGATEREPORT GATEREPORT
        {
            get { return Data; }
            set { Data = value; }
        }
    }
}
