using System;

namespace ZalviVio
{
    /// <summary>
    /// The parameters of the version-4 EPA command LEVELTABLE, in payload order.
    /// </summary>
    public class CLEVELTABLE : CEPAParameters
    {
        public CLEVELTABLE() : base(0,
            P(nameof(LEVELTABLE_TOV), 1, 4),
            P(nameof(LEVELTABLE_TN), 2, 4),
            P(nameof(LEVELTABLE_NE), 3, 4),
            P(nameof(LEVELTABLE_PVL), 4, 4),
            P(nameof(LEVELTABLE_PV), 5, 0),
            P(nameof(LEVELTABLE_MSGL), 6, 4),
            P(nameof(LEVELTABLE_MSG), 7, 0))
        {
        }

        public CLEVELTABLE(CLEVELTABLE other) : this()
        {
            SetValues(other);
        }

        public decimal LEVELTABLE_TOV { get; set; }

        public decimal LEVELTABLE_TN { get; set; }

        public decimal LEVELTABLE_NE { get; set; }

        public decimal LEVELTABLE_PVL { get; set; }

        public string LEVELTABLE_PV { get; set; }

        public decimal LEVELTABLE_MSGL { get; set; }

        public string LEVELTABLE_MSG { get; set; }
    }

    /// <summary>
    /// The version-4 EPA command LEVELTABLE (34).
    /// </summary>
    public class CLEVELTABLECmd : CEPACommand<CLEVELTABLE>
    {
        public CLEVELTABLECmd() : base(Constants.EPayloadType.LEVELTABLECmd)
        {
        }

        public CLEVELTABLECmd(CLEVELTABLECmd other) : this()
        {
            LEVELTABLE = new CLEVELTABLE(other.LEVELTABLE);
        }

        public CLEVELTABLE LEVELTABLE
        {
            get { return Data; }
            set { Data = value; }
        }
    }
}
