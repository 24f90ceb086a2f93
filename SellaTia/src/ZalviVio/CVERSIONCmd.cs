using System;

namespace ZalviVio
{
    /// <summary>
    /// The parameters of the version-4 EPA command VERSION, in payload order.
    /// </summary>
    public class CVERSION : CEPAParameters
    {
        public CVERSION() : base(0,
            P(nameof(VERSION_BXNL), 1, 4),
            P(nameof(VERSION_BXN), 2, 0),
            P(nameof(VERSION_DT), 3, 2),
            P(nameof(VERSION_DTN), 4, 2),
            P(nameof(VERSION_PVL), 5, 4),
            P(nameof(VERSION_PV), 6, 0),
            P(nameof(VERSION_MSGL), 7, 4),
            P(nameof(VERSION_MSG), 8, 0))
        {
        }

        public CVERSION(CVERSION other) : this()
        {
            SetValues(other);
        }

        public decimal VERSION_BXNL { get; set; }

        public string VERSION_BXN { get; set; }

        public decimal VERSION_DT { get; set; }

        public decimal VERSION_DTN { get; set; }

        public decimal VERSION_PVL { get; set; }

        public string VERSION_PV { get; set; }

        public decimal VERSION_MSGL { get; set; }

        public string VERSION_MSG { get; set; }
    }

    /// <summary>
    /// The version-4 EPA command VERSION (17).
    /// </summary>
    public class CVERSIONCmd : CEPACommand<CVERSION>
    {
        public CVERSIONCmd() : base(Constants.EPayloadType.VERSIONCmd)
        {
        }

        public CVERSIONCmd(CVERSIONCmd other) : this()
        {
            VERSION = new CVERSION(other.VERSION);
        }

        public CVERSION VERSION
        {
            get { return Data; }
            set { Data = value; }
        }
    }
}
