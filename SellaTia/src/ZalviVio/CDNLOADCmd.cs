using System;

namespace ZalviVio
{
    /// <summary>
    /// The parameters of the version-4 EPA command DNLOAD, in payload order.
    /// </summary>
    public class CDNLOAD : CEPAParameters
    {
        public CDNLOAD() : base(0,
            P(nameof(DNLOAD_BXNL), 1, 4),
            P(nameof(DNLOAD_BXN), 2, 0),
            P(nameof(DNLOAD_FT), 3, 2),
            P(nameof(DNLOAD_PVL), 4, 4),
            P(nameof(DNLOAD_PV), 5, 0),
            P(nameof(DNLOAD_MSGL), 6, 4),
            P(nameof(DNLOAD_MSG), 7, 0))
        {
        }

        public CDNLOAD(CDNLOAD other) : this()
        {
            SetValues(other);
        }

        public decimal DNLOAD_BXNL { get; set; }

        public string DNLOAD_BXN { get; set; }

        public decimal DNLOAD_FT { get; set; }

        public decimal DNLOAD_PVL { get; set; }

        public string DNLOAD_PV { get; set; }

        public decimal DNLOAD_MSGL { get; set; }

        public string DNLOAD_MSG { get; set; }
    }

    /// <summary>
    /// The version-4 EPA command DNLOAD (15).
    /// </summary>
    public class CDNLOADCmd : CEPACommand<CDNLOAD>
    {
        public CDNLOADCmd() : base(Constants.EPayloadType.DNLOADCmd)
        {
        }

        public CDNLOADCmd(CDNLOADCmd other) : this()
        {
            DNLOAD = new CDNLOAD(other.DNLOAD);
        }

        public CDNLOAD DNLOAD
        {
            get { return Data; }
            set { Data = value; }
        }
    }
}
