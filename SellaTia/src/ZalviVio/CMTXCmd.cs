using System;

namespace ZalviVio
{
    /// <summary>
    /// The parameters of the version-4 EPA command MTX, in payload order.
    /// </summary>
    public class CMTX : CEPAParameters
    {
        public CMTX() : base(0,
            P(nameof(MTX_EPTI), 1, 2),
            P(nameof(MTX_EPNI), 2, 4),
            P(nameof(MTX_IGL), 3, 4),
            P(nameof(MTX_IG), 4, 0),
            P(nameof(MTX_EPTO), 5, 2),
            P(nameof(MTX_EPNO), 6, 4),
            P(nameof(MTX_OGL), 7, 4),
            P(nameof(MTX_OG), 8, 0),
            P(nameof(MTX_CPEL), 9, 4),
            P(nameof(MTX_CPE), 10, 0),
            P(nameof(MTX_CPATL), 11, 4),
            P(nameof(MTX_CPAT), 12, 0),
            P(nameof(MTX_CPAVL), 13, 4),
            P(nameof(MTX_CPAV), 14, 0),
            P(nameof(MTX_MSGL), 15, 4),
            P(nameof(MTX_MSG), 16, 0))
        {
        }

        public CMTX(CMTX other) : this()
        {
            SetValues(other);
        }

        public decimal MTX_EPTI { get; set; }

        public decimal MTX_EPNI { get; set; }

        public decimal MTX_IGL { get; set; }

        public string MTX_IG { get; set; }

        public decimal MTX_EPTO { get; set; }

        public decimal MTX_EPNO { get; set; }

        public decimal MTX_OGL { get; set; }

        public string MTX_OG { get; set; }

        public decimal MTX_CPEL { get; set; }

        public string MTX_CPE { get; set; }

        public decimal MTX_CPATL { get; set; }

        public string MTX_CPAT { get; set; }

        public decimal MTX_CPAVL { get; set; }

        public string MTX_CPAV { get; set; }

        public decimal MTX_MSGL { get; set; }

        public string MTX_MSG { get; set; }
    }

    /// <summary>
    /// The version-4 EPA command MTX (6).
    /// </summary>
    public class CMTXCmd : CEPACommand<CMTX>
    {
        public CMTXCmd() : base(Constants.EPayloadType.MTXCmd)
        {
        }

        public CMTXCmd(CMTXCmd other) : this()
        {
            MTX = new CMTX(other.MTX);
        }

        public CMTX MTX
        {
            get { return Data; }
            set { Data = value; }
        }
    }
}
