using System;

namespace ZalviVio
{
    /// <summary>
    /// The parameters of the version-4 EPA command VOIPUPDATE, in payload order.
    /// </summary>
    public class CVOIPUPDATE : CEPAParameters
    {
        public CVOIPUPDATE() : base(0,
            P(nameof(VOIPUPDATE_BXNL), 1, 4),
            P(nameof(VOIPUPDATE_BXN), 2, 0),
            P(nameof(VOIPUPDATE_MSGL), 3, 4),
            P(nameof(VOIPUPDATE_MSG), 4, 0))
        {
        }

        public CVOIPUPDATE(CVOIPUPDATE other) : this()
        {
            SetValues(other);
        }

        public decimal VOIPUPDATE_BXNL { get; set; }

        public string VOIPUPDATE_BXN { get; set; }

        public decimal VOIPUPDATE_MSGL { get; set; }

        public string VOIPUPDATE_MSG { get; set; }
    }

    /// <summary>
    /// The version-4 EPA command VOIPUPDATE (39).
    /// </summary>
    public class CVOIPUPDATECmd : CEPACommand<CVOIPUPDATE>
    {
        public CVOIPUPDATECmd() : base(Constants.EPayloadType.VOIPUPDATECmd)
        {
        }

        public CVOIPUPDATECmd(CVOIPUPDATECmd other) : this()
        {
            VOIPUPDATE = new CVOIPUPDATE(other.VOIPUPDATE);
        }

        public CVOIPUPDATE VOIPUPDATE
        {
            get { return Data; }
            set { Data = value; }
        }
    }
}
