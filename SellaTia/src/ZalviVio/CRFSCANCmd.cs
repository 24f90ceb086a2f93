using System;

namespace ZalviVio
{
    /// <summary>
    /// The parameters of the version-4 EPA command RFSCAN, in payload order.
    /// </summary>
    public class CRFSCAN : CEPAParameters
    {
        public CRFSCAN() : base(0,
            P(nameof(RFSCAN_TOV), 1, 4),
            P(nameof(RFSCAN_EPT), 2, 2),
            P(nameof(RFSCAN_EPN), 3, 4),
            P(nameof(RFSCAN_MSGL), 4, 4),
            P(nameof(RFSCAN_MSG), 5, 0))
        {
        }

        public CRFSCAN(CRFSCAN other) : this()
        {
            SetValues(other);
        }

        public decimal RFSCAN_TOV { get; set; }

        public decimal RFSCAN_EPT { get; set; }

        public decimal RFSCAN_EPN { get; set; }

        public decimal RFSCAN_MSGL { get; set; }

        public string RFSCAN_MSG { get; set; }
    }

    /// <summary>
    /// The version-4 EPA command RFSCAN (63).
    /// </summary>
    public class CRFSCANCmd : CEPACommand<CRFSCAN>
    {
        public CRFSCANCmd() : base(Constants.EPayloadType.RFSCANCmd)
        {
        }

        public CRFSCANCmd(CRFSCANCmd other) : this()
        {
            RFSCAN = new CRFSCAN(other.RFSCAN);
        }

        public CRFSCAN RFSCAN
        {
            get { return Data; }
            set { Data = value; }
        }
    }
}
