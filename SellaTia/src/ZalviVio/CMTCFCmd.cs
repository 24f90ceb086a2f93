using System;

namespace ZalviVio
{
    /// <summary>
    /// The parameters of the version-4 EPA command MTCF, in payload order.
    /// </summary>
    public class CMTCF : CEPAParameters
    {
        public CMTCF() : base(0,
            P(nameof(MTCF_PVL), 1, 4),
            P(nameof(MTCF_PV), 2, 0),
            P(nameof(MTCF_MSGL), 3, 4),
            P(nameof(MTCF_MSG), 4, 0))
        {
        }

        public CMTCF(CMTCF other) : this()
        {
            SetValues(other);
        }

        public decimal MTCF_PVL { get; set; }

        public string MTCF_PV { get; set; }

        public decimal MTCF_MSGL { get; set; }

        public string MTCF_MSG { get; set; }
    }

    /// <summary>
    /// The version-4 EPA command MTCF (7).
    /// </summary>
    public class CMTCFCmd : CEPACommand<CMTCF>
    {
        public CMTCFCmd() : base(Constants.EPayloadType.MTCFCmd)
        {
        }

        public CMTCFCmd(CMTCFCmd other) : this()
        {
            MTCF = new CMTCF(other.MTCF);
        }

        public CMTCF MTCF
        {
            get { return Data; }
            set { Data = value; }
        }
    }
}
