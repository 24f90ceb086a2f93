using System;

namespace ZalviVio
{
    /// <summary>
    /// The parameters of the version-4 EPA command METERPRESENT, in payload order.
    /// </summary>
    public class CMETERPRESENT : CEPAParameters
    {
        public CMETERPRESENT() : base(0,
            P(nameof(METERPRESENT_BXNL), 1, 4),
            P(nameof(METERPRESENT_BXN), 2, 0),
            P(nameof(METERPRESENT_TOV), 3, 4),
            P(nameof(METERPRESENT_RN), 4, 4),
            P(nameof(METERPRESENT_MSGL), 5, 4),
            P(nameof(METERPRESENT_MSG), 6, 0))
        {
        }

        public CMETERPRESENT(CMETERPRESENT other) : this()
        {
            SetValues(other);
        }

        public decimal METERPRESENT_BXNL { get; set; }

        public string METERPRESENT_BXN { get; set; }

        public decimal METERPRESENT_TOV { get; set; }

        public decimal METERPRESENT_RN { get; set; }

        public decimal METERPRESENT_MSGL { get; set; }

        public string METERPRESENT_MSG { get; set; }
    }

    /// <summary>
    /// The version-4 EPA command METERPRESENT (35).
    /// </summary>
    public class CMETERPRESENTCmd : CEPACommand<CMETERPRESENT>
    {
        public CMETERPRESENTCmd() : base(Constants.EPayloadType.METERPRESENTCmd)
        {
        }

        public CMETERPRESENTCmd(CMETERPRESENTCmd other) : this()
        {
            METERPRESENT = new CMETERPRESENT(other.METERPRESENT);
        }

        public CMETERPRESENT METERPRESENT
        {
            get { return Data; }
            set { Data = value; }
        }
    }
}
