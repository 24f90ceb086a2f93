using System;

namespace ZalviVio
{
    /// <summary>
    /// The parameters of the version-4 EPA command UPLOAD, in payload order.
    /// </summary>
    public class CUPLOAD : CEPAParameters
    {
        public CUPLOAD() : base(0,
            P(nameof(UPLOAD_BXNL), 1, 4),
            P(nameof(UPLOAD_BXN), 2, 0),
            P(nameof(UPLOAD_FT), 3, 2),
            P(nameof(UPLOAD_PVL), 4, 4),
            P(nameof(UPLOAD_PV), 5, 0),
            P(nameof(UPLOAD_MSGL), 6, 4),
            P(nameof(UPLOAD_MSG), 7, 0))
        {
        }

        public CUPLOAD(CUPLOAD other) : this()
        {
            SetValues(other);
        }

        public decimal UPLOAD_BXNL { get; set; }

        public string UPLOAD_BXN { get; set; }

        public decimal UPLOAD_FT { get; set; }

        public decimal UPLOAD_PVL { get; set; }

        public string UPLOAD_PV { get; set; }

        public decimal UPLOAD_MSGL { get; set; }

        public string UPLOAD_MSG { get; set; }
    }

    /// <summary>
    /// The version-4 EPA command UPLOAD (14).
    /// </summary>
    public class CUPLOADCmd : CEPACommand<CUPLOAD>
    {
        public CUPLOADCmd() : base(Constants.EPayloadType.UPLOADCmd)
        {
        }

        public CUPLOADCmd(CUPLOADCmd other) : this()
        {
            UPLOAD = new CUPLOAD(other.UPLOAD);
        }

        public CUPLOAD UPLOAD
        {
            get { return Data; }
            set { Data = value; }
        }
    }
}
