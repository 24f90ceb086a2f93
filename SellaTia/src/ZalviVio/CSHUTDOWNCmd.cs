using System;

namespace ZalviVio
{
    /// <summary>
    /// The parameters of the version-4 EPA command SHUTDOWN, in payload order.
    /// </summary>
    public class CSHUTDOWN : CEPAParameters
    {
        public CSHUTDOWN() : base(0,
            P(nameof(SHUTDOWN_BXNL), 1, 4),
            P(nameof(SHUTDOWN_BXN), 2, 0),
            P(nameof(SHUTDOWN_MSGL), 3, 4),
            P(nameof(SHUTDOWN_MSG), 4, 0))
        {
        }

        public CSHUTDOWN(CSHUTDOWN other) : this()
        {
            SetValues(other);
        }

        public decimal SHUTDOWN_BXNL { get; set; }

        public string SHUTDOWN_BXN { get; set; }

        public decimal SHUTDOWN_MSGL { get; set; }

        public string SHUTDOWN_MSG { get; set; }
    }

    /// <summary>
    /// The version-4 EPA command SHUTDOWN (22).
    /// </summary>
    public class CSHUTDOWNCmd : CEPACommand<CSHUTDOWN>
    {
        public CSHUTDOWNCmd() : base(Constants.EPayloadType.SHUTDOWNCmd)
        {
        }

        public CSHUTDOWNCmd(CSHUTDOWNCmd other) : this()
        {
            SHUTDOWN = new CSHUTDOWN(other.SHUTDOWN);
        }

        public CSHUTDOWN SHUTDOWN
        {
            get { return Data; }
            set { Data = value; }
        }
    }
}
