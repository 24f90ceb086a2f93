using System;

namespace ZalviVio
{
    /// <summary>
    /// The parameters of the version-4 EPA command RFSCANLEVEL, in payload order.
    /// </summary>
    public class CRFSCANLEVEL : CEPAParameters
    {
        public CRFSCANLEVEL() : base(0,
            P(nameof(RFSCANLEVEL_TOV), 1, 4),
            P(nameof(RFSCANLEVEL_EPT), 2, 2),
            P(nameof(RFSCANLEVEL_EPN), 3, 4),
            P(nameof(RFSCANLEVEL_PVL), 4, 4),
            P(nameof(RFSCANLEVEL_PV), 5, 0),
            P(nameof(RFSCANLEVEL_MSGL), 6, 4),
            P(nameof(RFSCANLEVEL_MSG), 7, 0))
        {
        }

        public CRFSCANLEVEL(CRFSCANLEVEL other) : this()
        {
            SetValues(other);
        }

        public decimal RFSCANLEVEL_TOV { get; set; }

        public decimal RFSCANLEVEL_EPT { get; set; }

        public decimal RFSCANLEVEL_EPN { get; set; }

        public decimal RFSCANLEVEL_PVL { get; set; }

        public string RFSCANLEVEL_PV { get; set; }

        public decimal RFSCANLEVEL_MSGL { get; set; }

        public string RFSCANLEVEL_MSG { get; set; }
    }

    /// <summary>
    /// The version-4 EPA command RFSCANLEVEL (64).
    /// </summary>
    public class CRFSCANLEVELCmd : CEPACommand<CRFSCANLEVEL>
    {
        public CRFSCANLEVELCmd() : base(Constants.EPayloadType.RFSCANLEVELCmd)
        {
        }

        public CRFSCANLEVELCmd(CRFSCANLEVELCmd other) : this()
        {
            RFSCANLEVEL = new CRFSCANLEVEL(other.RFSCANLEVEL);
        }

        public CRFSCANLEVEL RFSCANLEVEL
        {
            get { return Data; }
            set { Data = value; }
        }
    }
}
