using System;

namespace ZalviVio
{
    /// <summary>
    /// The parameters of the version-4 EPA command CLOCK, in payload order.
    /// </summary>
    public class CCLOCK : CEPAParameters
    {
        public CCLOCK() : base(0,
            P(nameof(CLOCK_MONL), 1, 4),
            P(nameof(CLOCK_MON), 2, 0),
            P(nameof(CLOCK_DAYL), 3, 4),
            P(nameof(CLOCK_DAY), 4, 0),
            P(nameof(CLOCK_YRL), 5, 4),
            P(nameof(CLOCK_YR), 6, 0),
            P(nameof(CLOCK_HRL), 7, 4),
            P(nameof(CLOCK_HR), 8, 0),
            P(nameof(CLOCK_MNL), 9, 4),
            P(nameof(CLOCK_MN), 10, 0),
            P(nameof(CLOCK_SECL), 11, 4),
            P(nameof(CLOCK_SEC), 12, 0),
            P(nameof(CLOCK_MSGL), 13, 4),
            P(nameof(CLOCK_MSG), 14, 0))
        {
        }

        public CCLOCK(CCLOCK other) : this()
        {
            SetValues(other);
        }

        public decimal CLOCK_MONL { get; set; }

        public string CLOCK_MON { get; set; }

        public decimal CLOCK_DAYL { get; set; }

        public string CLOCK_DAY { get; set; }

        public decimal CLOCK_YRL { get; set; }

        public string CLOCK_YR { get; set; }

        public decimal CLOCK_HRL { get; set; }

        public string CLOCK_HR { get; set; }

        public decimal CLOCK_MNL { get; set; }

        public string CLOCK_MN { get; set; }

        public decimal CLOCK_SECL { get; set; }

        public string CLOCK_SEC { get; set; }

        public decimal CLOCK_MSGL { get; set; }

        public string CLOCK_MSG { get; set; }
    }

    /// <summary>
    /// The version-4 EPA command CLOCK (61).
    /// </summary>
    public class CCLOCKCmd : CEPACommand<CCLOCK>
    {
        public CCLOCKCmd() : base(Constants.EPayloadType.CLOCKCmd)
        {
        }

        public CCLOCKCmd(CCLOCKCmd other) : this()
        {
            CLOCK = new CCLOCK(other.CLOCK);
        }

        public CCLOCK CLOCK
        {
            get { return Data; }
            set { Data = value; }
        }
    }
}
