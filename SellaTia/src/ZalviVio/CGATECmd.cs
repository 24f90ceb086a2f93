using System;

namespace ZalviVio
{
    /// <summary>
    /// The parameters of the version-4 EPA command GATE, in payload order.
    /// </summary>
    public class CGATE : CEPAParameters
    {
        public CGATE() : base(0,
            P(nameof(GATE_BXNL), 1, 4),
            P(nameof(GATE_BXN), 2, 0),
            P(nameof(GATE_TOV), 3, 4),
            P(nameof(GATE_RN), 4, 4),
            P(nameof(GATE_MSGL), 5, 4),
            P(nameof(GATE_MSG), 6, 0))
        {
        }

        public CGATE(CGATE other) : this()
        {
            SetValues(other);
        }

        public decimal GATE_BXNL { get; set; }

        public string GATE_BXN { get; set; }

        public decimal GATE_TOV { get; set; }

        public decimal GATE_RN { get; set; }

        public decimal GATE_MSGL { get; set; }

        public string GATE_MSG { get; set; }
    }

    /// <summary>
    /// The version-4 EPA command GATE (37).
    /// </summary>
    public class CGATECmd : CEPACommand<CGATE>
    {
        public CGATECmd() : base(Constants.EPayloadType.GATECmd)
        {
        }

        public CGATECmd(CGATECmd other) : this()
        {
            GATE = new CGATE(other.GATE);
        }

        public CGATE GATE
        {
            get { return Data; }
            set { Data = value; }
        }
    }
}
