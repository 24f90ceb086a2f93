using System;

namespace ZalviVio
{
    /// <summary>
    /// The parameters of the version-4 EPA command CLOCK, in payload order.
    /// </summary>
    public class CCLOCK : CEPAParameters
    {
        public CCLOCK() : base(0,
            P(nameof(CLOCK_MON), 1, 2),
            P(nameof(CLOCK_DAY), 2, 2),
            P(nameof(CLOCK_YR), 3, 4),
            P(nameof(CLOCK_HR), 4, 2),
            P(nameof(CLOCK_MN), 5, 2),
            P(nameof(CLOCK_SEC), 6, 2),
            P(nameof(CLOCK_MSGL), 7, 4),
            P(nameof(CLOCK_MSG), 8, 0))
        {
        }

        public CCLOCK(CCLOCK other) : this()
        {
            SetValues(other);
        }

        public decimal CLOCK_MON { get; set; }

        public decimal CLOCK_DAY { get; set; }

        public decimal CLOCK_YR { get; set; }

        public decimal CLOCK_HR { get; set; }

        public decimal CLOCK_MN { get; set; }

        public decimal CLOCK_SEC { get; set; }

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

        public CCLOCK CLOCK
        {
            get { return Data; }
            set { Data = value; }
        }
    }
}
