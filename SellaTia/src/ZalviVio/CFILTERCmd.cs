using System;

namespace ZalviVio
{
    /// <summary>
    /// The parameters of the version-4 EPA command FILTER, in payload order.
    /// </summary>
    public class CFILTER : CEPAParameters
    {
        public CFILTER() : base(0,
            P(nameof(FILTER_EPT), 1, 4),
            P(nameof(FILTER_EPN), 2, 4),
            P(nameof(FILTER_GNL), 3, 4),
            P(nameof(FILTER_GN), 4, 0),
            P(nameof(FILTER_FN), 5, 2),
            P(nameof(FILTER_FEL), 6, 4),
            P(nameof(FILTER_FE), 7, 0),
            P(nameof(FILTER_FTL), 8, 4),
            P(nameof(FILTER_FT), 9, 0),
            P(nameof(FILTER_FCYL), 10, 4),
            P(nameof(FILTER_FCY), 11, 0),
            P(nameof(FILTER_GAINL), 12, 4),
            P(nameof(FILTER_GAIN), 13, 0),
            P(nameof(FILTER_SLOPEL), 14, 4),
            P(nameof(FILTER_SLOPE), 15, 0),
            P(nameof(FILTER_SFTL), 16, 4),
            P(nameof(FILTER_SFT), 17, 0),
            P(nameof(FILTER_BWL), 18, 4),
            P(nameof(FILTER_BW), 19, 0),
            P(nameof(FILTER_MSGL), 20, 4),
            P(nameof(FILTER_MSG), 21, 0))
        {
        }

        public CFILTER(CFILTER other) : this()
        {
            SetValues(other);
        }

        public decimal FILTER_EPT { get; set; }

        public decimal FILTER_EPN { get; set; }

        public decimal FILTER_GNL { get; set; }

        public string FILTER_GN { get; set; }

        public decimal FILTER_FN { get; set; }

        public decimal FILTER_FEL { get; set; }

        public string FILTER_FE { get; set; }

        public decimal FILTER_FTL { get; set; }

        public string FILTER_FT { get; set; }

        public decimal FILTER_FCYL { get; set; }

        public string FILTER_FCY { get; set; }

        public decimal FILTER_GAINL { get; set; }

        public string FILTER_GAIN { get; set; }

        public decimal FILTER_SLOPEL { get; set; }

        public string FILTER_SLOPE { get; set; }

        public decimal FILTER_SFTL { get; set; }

        public string FILTER_SFT { get; set; }

        public decimal FILTER_BWL { get; set; }

        public string FILTER_BW { get; set; }

        public decimal FILTER_MSGL { get; set; }

        public string FILTER_MSG { get; set; }
    }

    /// <summary>
    /// The version-4 EPA command FILTER (5).
    /// </summary>
    public class CFILTERCmd : CEPACommand<CFILTER>
    {
        public CFILTERCmd() : base(Constants.EPayloadType.FILTERCmd)
        {
        }

        public CFILTERCmd(CFILTERCmd other) : this()
        {
            FILTER = new CFILTER(other.FILTER);
        }

        public CFILTER FILTER
        {
            get { return Data; }
            set { Data = value; }
        }
    }
}
