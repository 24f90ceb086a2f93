using System;

namespace ZalviVio
{
    /// <summary>
    /// The parameters of the version-4 EPA command STACK, in payload order.
    /// </summary>
    public class CSTACK : CEPAParameters
    {
        public CSTACK() : base(0,
            P(nameof(STACK_BN), 1, 4),
            P(nameof(STACK_PN), 2, 2),
            P(nameof(STACK_PVL), 3, 4),
            P(nameof(STACK_PV), 4, 0),
            P(nameof(STACK_MSGL), 5, 4),
            P(nameof(STACK_MSG), 6, 0))
        {
        }

        public CSTACK(CSTACK other) : this()
        {
            SetValues(other);
        }

        public decimal STACK_BN { get; set; }

        public decimal STACK_PN { get; set; }

        public decimal STACK_PVL { get; set; }

        public string STACK_PV { get; set; }

        public decimal STACK_MSGL { get; set; }

        public string STACK_MSG { get; set; }
    }

    /// <summary>
    /// The version-4 EPA command STACK (24).
    /// </summary>
    public class CSTACKCmd : CEPACommand<CSTACK>
    {
        public CSTACKCmd() : base(Constants.EPayloadType.STACKCmd)
        {
        }

        public CSTACKCmd(CSTACKCmd other) : this()
        {
            STACK = new CSTACK(other.STACK);
        }

        public CSTACK STACK
        {
            get { return Data; }
            set { Data = value; }
        }
    }
}
