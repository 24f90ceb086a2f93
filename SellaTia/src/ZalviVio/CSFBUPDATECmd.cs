using System;

namespace ZalviVio
{
    /// <summary>
    /// The parameters of the version-4 EPA command SFBUPDATE, in payload order.
    /// </summary>
    public class CSFBUPDATE : CEPAParameters
    {
        public CSFBUPDATE() : base(0,
            P(nameof(SFBUPDATE_BXNL), 1, 4),
            P(nameof(SFBUPDATE_BXN), 2, 0),
            P(nameof(SFBUPDATE_MSGL), 3, 4),
            P(nameof(SFBUPDATE_MSG), 4, 0))
        {
        }

        public CSFBUPDATE(CSFBUPDATE other) : this()
        {
            SetValues(other);
        }

        public decimal SFBUPDATE_BXNL { get; set; }

        public string SFBUPDATE_BXN { get; set; }

        public decimal SFBUPDATE_MSGL { get; set; }

        public string SFBUPDATE_MSG { get; set; }
    }

    /// <summary>
    /// The version-4 EPA command SFBUPDATE (62).
    /// </summary>
    public class CSFBUPDATECmd : CEPACommand<CSFBUPDATE>
    {
        public CSFBUPDATECmd() : base(Constants.EPayloadType.SFBUPDATECmd)
        {
        }

        public CSFBUPDATECmd(CSFBUPDATECmd other) : this()
        {
            SFBUPDATE = new CSFBUPDATE(other.SFBUPDATE);
        }

        public CSFBUPDATE SFBUPDATE
        {
            get { return Data; }
            set { Data = value; }
        }
    }
}
