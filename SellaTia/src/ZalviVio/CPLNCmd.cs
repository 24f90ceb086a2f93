using System;

namespace ZalviVio
{
    /// <summary>
    /// The parameters of the version-4 EPA command PLN, in payload order.
    /// </summary>
    public class CPLN : CEPAParameters
    {
        public CPLN() : base(0,
            P(nameof(PLN_BXNL), 1, 4),
            P(nameof(PLN_BXN), 2, 0),
            P(nameof(PLN_PVL), 3, 4),
            P(nameof(PLN_PV), 4, 0),
            P(nameof(PLN_MSGL), 5, 4),
            P(nameof(PLN_MSG), 6, 0))
        {
        }

        public CPLN(CPLN other) : this()
        {
            SetValues(other);
        }

        public decimal PLN_BXNL { get; set; }

        public string PLN_BXN { get; set; }

        public decimal PLN_PVL { get; set; }

        public string PLN_PV { get; set; }

        public decimal PLN_MSGL { get; set; }

        public string PLN_MSG { get; set; }
    }

    /// <summary>
    /// The version-4 EPA command PLN (53).
    /// </summary>
    public class CPLNCmd : CEPACommand<CPLN>
    {
        public CPLNCmd() : base(Constants.EPayloadType.PLNCmd)
        {
        }

        public CPLNCmd(CPLNCmd other) : this()
        {
            PLN = new CPLN(other.PLN);
        }

        public CPLN PLN
        {
            get { return Data; }
            set { Data = value; }
        }
    }
}
