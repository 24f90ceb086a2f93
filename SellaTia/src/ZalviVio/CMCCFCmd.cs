using System;

namespace ZalviVio
{
    /// <summary>
    /// The parameters of the version-4 EPA command MCCF, in payload order.
    /// </summary>
    public class CMCCF : CEPAParameters
    {
        public CMCCF() : base(0,
            P(nameof(MCCF_PVL), 1, 4),
            P(nameof(MCCF_PV), 2, 0),
            P(nameof(MCCF_MSGL), 3, 4),
            P(nameof(MCCF_MSG), 4, 0))
        {
        }

        public CMCCF(CMCCF other) : this()
        {
            SetValues(other);
        }

        public decimal MCCF_PVL { get; set; }

        public string MCCF_PV { get; set; }

        public decimal MCCF_MSGL { get; set; }

        public string MCCF_MSG { get; set; }
    }

    /// <summary>
    /// The version-4 EPA command MCCF (10).
    /// </summary>
    public class CMCCFCmd : CEPACommand<CMCCF>
    {
        public CMCCFCmd() : base(Constants.EPayloadType.MCCFCmd)
        {
        }

        public CMCCFCmd(CMCCFCmd other) : this()
        {
            MCCF = new CMCCF(other.MCCF);
        }

        public CMCCF MCCF
        {
            get { return Data; }
            set { Data = value; }
        }
    }
}
