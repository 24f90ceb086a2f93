using System;

namespace ZalviVio
{
    /// <summary>
    /// The parameters of the version-4 EPA command GGMIC, in payload order.
    /// </summary>
    public class CGGMIC : CEPAParameters
    {
        public CGGMIC() : base(0,
            P(nameof(GGMIC_GGN), 1, 4),
            P(nameof(GGMIC_BN), 2, 4),
            P(nameof(GGMIC_PN), 3, 2),
            P(nameof(GGMIC_PVL), 4, 4),
            P(nameof(GGMIC_PV), 5, 0),
            P(nameof(GGMIC_MSGL), 6, 4),
            P(nameof(GGMIC_MSG), 7, 0))
        {
        }

        public CGGMIC(CGGMIC other) : this()
        {
            SetValues(other);
        }

        public decimal GGMIC_GGN { get; set; }

        public decimal GGMIC_BN { get; set; }

        public decimal GGMIC_PN { get; set; }

        public decimal GGMIC_PVL { get; set; }

        public string GGMIC_PV { get; set; }

        public decimal GGMIC_MSGL { get; set; }

        public string GGMIC_MSG { get; set; }
    }

    /// <summary>
    /// The version-4 EPA command GGMIC (51).
    /// </summary>
    public class CGGMICCmd : CEPACommand<CGGMIC>
    {
        public CGGMICCmd() : base(Constants.EPayloadType.GGMICCmd)
        {
        }

        public CGGMICCmd(CGGMICCmd other) : this()
        {
            GGMIC = new CGGMIC(other.GGMIC);
        }

        public CGGMIC GGMIC
        {
            get { return Data; }
            set { Data = value; }
        }
    }
}
