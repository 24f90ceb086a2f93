using System;

namespace ZalviVio
{
    /// <summary>
    /// The parameters of the version-4 EPA command LEVELPRESENT, in payload order.
    /// </summary>
    public class CLEVELPRESENT : CEPAParameters
    {
        public CLEVELPRESENT() : base(0,
            P(nameof(LEVELPRESENT_BXNL), 1, 4),
            P(nameof(LEVELPRESENT_BXN), 2, 0),
            P(nameof(LEVELPRESENT_TOV), 3, 4),
            P(nameof(LEVELPRESENT_RN), 4, 4),
            P(nameof(LEVELPRESENT_PVL), 5, 4),
            P(nameof(LEVELPRESENT_PV), 6, 0),
            P(nameof(LEVELPRESENT_MSGL), 7, 4),
            P(nameof(LEVELPRESENT_MSG), 8, 0))
        {
        }

        public CLEVELPRESENT(CLEVELPRESENT other) : this()
        {
            SetValues(other);
        }

        public decimal LEVELPRESENT_BXNL { get; set; }

        public string LEVELPRESENT_BXN { get; set; }

        public decimal LEVELPRESENT_TOV { get; set; }

        public decimal LEVELPRESENT_RN { get; set; }

        public decimal LEVELPRESENT_PVL { get; set; }

        public string LEVELPRESENT_PV { get; set; }

        public decimal LEVELPRESENT_MSGL { get; set; }

        public string LEVELPRESENT_MSG { get; set; }
    }

    /// <summary>
    /// The version-4 EPA command LEVELPRESENT (36).
    /// </summary>
    public class CLEVELPRESENTCmd : CEPACommand<CLEVELPRESENT>
    {
        public CLEVELPRESENTCmd() : base(Constants.EPayloadType.LEVELPRESENTCmd)
        {
        }

        public CLEVELPRESENTCmd(CLEVELPRESENTCmd other) : this()
        {
            LEVELPRESENT = new CLEVELPRESENT(other.LEVELPRESENT);
        }

        public CLEVELPRESENT LEVELPRESENT
        {
            get { return Data; }
            set { Data = value; }
        }
    }
}
