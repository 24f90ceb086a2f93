using System;

namespace ZalviVio
{
    /// <summary>
    /// The parameters of the version-4 EPA command BXCF, in payload order.
    /// </summary>
    public class CBXCF : CEPAParameters
    {
        public CBXCF() : base(0,
            P(nameof(BXCF_PVL), 1, 4),
            P(nameof(BXCF_PV), 2, 0),
            P(nameof(BXCF_MSGL), 3, 4),
            P(nameof(BXCF_MSG), 4, 0))
        {
        }

        public CBXCF(CBXCF other) : this()
        {
            SetValues(other);
        }

        public decimal BXCF_PVL { get; set; }

        public string BXCF_PV { get; set; }

        public decimal BXCF_MSGL { get; set; }

        public string BXCF_MSG { get; set; }
    }

    /// <summary>
    /// The version-4 EPA command BXCF (13).
    /// </summary>
    public class CBXCFCmd : CEPACommand<CBXCF>
    {
        public CBXCFCmd() : base(Constants.EPayloadType.BXCFCmd)
        {
        }

        public CBXCFCmd(CBXCFCmd other) : this()
        {
            BXCF = new CBXCF(other.BXCF);
        }

        public CBXCF BXCF
        {
            get { return Data; }
            set { Data = value; }
        }
    }
}
