using System;

namespace ZalviVio
{
    /// <summary>
    /// The parameters of the version-4 EPA command RESET, in payload order.
    /// </summary>
    public class CRESET : CEPAParameters
    {
        public CRESET() : base(0,
            P(nameof(RESET_BXNL), 1, 4),
            P(nameof(RESET_BXN), 2, 0),
            P(nameof(RESET_MSGL), 3, 4),
            P(nameof(RESET_MSG), 4, 0))
        {
        }

        public CRESET(CRESET other) : this()
        {
            SetValues(other);
        }

        public decimal RESET_BXNL { get; set; }

        public string RESET_BXN { get; set; }

        public decimal RESET_MSGL { get; set; }

        public string RESET_MSG { get; set; }
    }

    /// <summary>
    /// The version-4 EPA command RESET (19).
    /// </summary>
    public class CRESETCmd : CEPACommand<CRESET>
    {
        public CRESETCmd() : base(Constants.EPayloadType.RESETCmd)
        {
        }

        public CRESETCmd(CRESETCmd other) : this()
        {
            RESET = new CRESET(other.RESET);
        }

        public CRESET RESET
        {
            get { return Data; }
            set { Data = value; }
        }
    }
}
