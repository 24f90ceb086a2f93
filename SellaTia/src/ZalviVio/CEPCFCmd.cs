using System;

namespace ZalviVio
{
    /// <summary>
    /// The parameters of the version-4 EPA command EPCF, in payload order.
    /// </summary>
    public class CEPCF : CEPAParameters
    {
        public CEPCF() : base(0,
            P(nameof(EPCF_PVL), 1, 4),
            P(nameof(EPCF_PV), 2, 0),
            P(nameof(EPCF_MSGL), 3, 4),
            P(nameof(EPCF_MSG), 4, 0))
        {
        }

        public CEPCF(CEPCF other) : this()
        {
            SetValues(other);
        }

        public decimal EPCF_PVL { get; set; }

        public string EPCF_PV { get; set; }

        public decimal EPCF_MSGL { get; set; }

        public string EPCF_MSG { get; set; }
    }

    /// <summary>
    /// The version-4 EPA command EPCF (3).
    /// </summary>
    public class CEPCFCmd : CEPACommand<CEPCF>
    {
        public CEPCFCmd() : base(Constants.EPayloadType.EPCFCmd)
        {
        }

        public CEPCFCmd(CEPCFCmd other) : this()
        {
            EPCF = new CEPCF(other.EPCF);
        }

        public CEPCF EPCF
        {
            get { return Data; }
            set { Data = value; }
        }
    }
}
