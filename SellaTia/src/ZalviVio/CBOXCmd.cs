using System;

namespace ZalviVio
{
    /// <summary>
    /// The parameters of the version-4 EPA command BOX, in payload order.
    /// </summary>
    public class CBOX : CEPAParameters
    {
        public CBOX() : base(0,
            P(nameof(BOX_BXNL), 1, 4),
            P(nameof(BOX_BXN), 2, 0),
            P(nameof(BOX_BN), 3, 4),
            P(nameof(BOX_PN), 4, 2),
            P(nameof(BOX_PVL), 5, 4),
            P(nameof(BOX_PV), 6, 0),
            P(nameof(BOX_MSGL), 7, 4),
            P(nameof(BOX_MSG), 8, 0))
        {
        }

        public CBOX(CBOX other) : this()
        {
            SetValues(other);
        }

        public decimal BOX_BXNL { get; set; }

        public string BOX_BXN { get; set; }

        public decimal BOX_BN { get; set; }

        public decimal BOX_PN { get; set; }

        public decimal BOX_PVL { get; set; }

        public string BOX_PV { get; set; }

        public decimal BOX_MSGL { get; set; }

        public string BOX_MSG { get; set; }
    }

    /// <summary>
    /// The version-4 EPA command BOX (12).
    /// </summary>
    public class CBOXCmd : CEPACommand<CBOX>
    {
        public CBOXCmd() : base(Constants.EPayloadType.BOXCmd)
        {
        }

        public CBOXCmd(CBOXCmd other) : this()
        {
            BOX = new CBOX(other.BOX);
        }

        public CBOX BOX
        {
            get { return Data; }
            set { Data = value; }
        }
    }
}
