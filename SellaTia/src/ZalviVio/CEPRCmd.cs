using System;

namespace ZalviVio
{
    /// <summary>
    /// The parameters of the version-4 EPA command EPR, in payload order.
    /// </summary>
    public class CEPR : CEPAParameters
    {
        public CEPR() : base(0,
            P(nameof(EPR_EPT), 1, 2),
            P(nameof(EPR_EPN), 2, 4),
            P(nameof(EPR_GNL), 3, 4),
            P(nameof(EPR_GN), 4, 0),
            P(nameof(EPR_BN), 5, 4),
            P(nameof(EPR_PN), 6, 2),
            P(nameof(EPR_PVL), 7, 4),
            P(nameof(EPR_PV), 8, 0),
            P(nameof(EPR_MSGL), 9, 4),
            P(nameof(EPR_MSG), 10, 0))
        {
        }

        public CEPR(CEPR other) : this()
        {
            SetValues(other);
        }

        public decimal EPR_EPT { get; set; }

        public decimal EPR_EPN { get; set; }

        public decimal EPR_GNL { get; set; }

        public string EPR_GN { get; set; }

        public decimal EPR_BN { get; set; }

        public decimal EPR_PN { get; set; }

        public decimal EPR_PVL { get; set; }

        public string EPR_PV { get; set; }

        public decimal EPR_MSGL { get; set; }

        public string EPR_MSG { get; set; }
    }

    /// <summary>
    /// The version-4 EPA command EPR (2).
    /// </summary>
    public class CEPRCmd : CEPACommand<CEPR>
    {
        public CEPRCmd() : base(Constants.EPayloadType.EPRCmd)
        {
        }

        public CEPRCmd(CEPRCmd other) : this()
        {
            EPR = new CEPR(other.EPR);
        }

        public CEPR EPR
        {
            get { return Data; }
            set { Data = value; }
        }
    }
}
