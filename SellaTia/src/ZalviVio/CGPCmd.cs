using System;

namespace ZalviVio
{
    /// <summary>
    /// The parameters of the version-4 EPA command GP, in payload order.
    /// </summary>
    public class CGP : CEPAParameters
    {
        public CGP() : base(0,
            P(nameof(GP_BXNL), 1, 4),
            P(nameof(GP_BXN), 2, 0),
            P(nameof(GP_PVL), 3, 4),
            P(nameof(GP_PV), 4, 0),
            P(nameof(GP_MSGL), 5, 4),
            P(nameof(GP_MSG), 6, 0))
        {
        }

        public CGP(CGP other) : this()
        {
            SetValues(other);
        }

        public decimal GP_BXNL { get; set; }

        public string GP_BXN { get; set; }

        public decimal GP_PVL { get; set; }

        public string GP_PV { get; set; }

        public decimal GP_MSGL { get; set; }

        public string GP_MSG { get; set; }
    }

    /// <summary>
    /// The version-4 EPA command GP (26).
    /// </summary>
    public class CGPCmd : CEPACommand<CGP>
    {
        public CGPCmd() : base(Constants.EPayloadType.GPCmd)
        {
        }

        public CGPCmd(CGPCmd other) : this()
        {
            GP = new CGP(other.GP);
        }

        public CGP GP
        {
            get { return Data; }
            set { Data = value; }
        }
    }
}
