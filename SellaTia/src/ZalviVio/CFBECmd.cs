using System;

namespace ZalviVio
{
    /// <summary>
    /// The parameters of the version-4 EPA command FBE, in payload order.
    /// </summary>
    public class CFBE : CEPAParameters
    {
        public CFBE() : base(0,
            P(nameof(FBE_EPT), 1, 2),
            P(nameof(FBE_EPN), 2, 4),
            P(nameof(FBE_GNL), 3, 4),
            P(nameof(FBE_GN), 4, 0),
            P(nameof(FBE_FBEO), 5, 2),
            P(nameof(FBE_PVL), 6, 4),
            P(nameof(FBE_PV), 7, 0),
            P(nameof(FBE_MSGL), 8, 4),
            P(nameof(FBE_MSG), 9, 0))
        {
        }

        public CFBE(CFBE other) : this()
        {
            SetValues(other);
        }

        public decimal FBE_EPT { get; set; }

        public decimal FBE_EPN { get; set; }

        public decimal FBE_GNL { get; set; }

        public string FBE_GN { get; set; }

        public decimal FBE_FBEO { get; set; }

        public decimal FBE_PVL { get; set; }

        public string FBE_PV { get; set; }

        public decimal FBE_MSGL { get; set; }

        public string FBE_MSG { get; set; }
    }

    /// <summary>
    /// The version-4 EPA command FBE (56).
    /// </summary>
    public class CFBECmd : CEPACommand<CFBE>
    {
        public CFBECmd() : base(Constants.EPayloadType.FBECmd)
        {
        }

        public CFBECmd(CFBECmd other) : this()
        {
            FBE = new CFBE(other.FBE);
        }

        public CFBE FBE
        {
            get { return Data; }
            set { Data = value; }
        }
    }
}
