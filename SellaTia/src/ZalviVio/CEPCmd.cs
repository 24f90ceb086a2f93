using System;

namespace ZalviVio
{
    /// <summary>
    /// The parameters of the version-4 EPA command EP, in payload order.
    /// </summary>
    public class CEP : CEPAParameters
    {
        public CEP() : base(0,
            P(nameof(EP_EPT), 1, 2),
            P(nameof(EP_EPN), 2, 4),
            P(nameof(EP_GNL), 3, 4),
            P(nameof(EP_GN), 4, 0),
            P(nameof(EP_BN), 5, 4),
            P(nameof(EP_PN), 6, 2),
            P(nameof(EP_PVL), 7, 4),
            P(nameof(EP_PV), 8, 0),
            P(nameof(EP_MSGL), 9, 4),
            P(nameof(EP_MSG), 10, 0))
        {
        }

        public CEP(CEP other) : this()
        {
            SetValues(other);
        }

        public decimal EP_EPT { get; set; }

        public decimal EP_EPN { get; set; }

        public decimal EP_GNL { get; set; }

        public string EP_GN { get; set; }

        public decimal EP_BN { get; set; }

        public decimal EP_PN { get; set; }

        public decimal EP_PVL { get; set; }

        public string EP_PV { get; set; }

        public decimal EP_MSGL { get; set; }

        public string EP_MSG { get; set; }
    }

    /// <summary>
    /// The version-4 EPA command EP (1).
    /// </summary>
    public class CEPCmd : CEPACommand<CEP>
    {
        public CEPCmd() : base(Constants.EPayloadType.EPCmd)
        {
        }

        public CEPCmd(CEPCmd other) : this()
        {
            EP = new CEP(other.EP);
        }

        public CEP EP
        {
            get { return Data; }
            set { Data = value; }
        }
    }
}
