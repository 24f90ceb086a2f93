using System;

namespace ZalviVio
{
    /// <summary>
    /// The parameters of the version-4 EPA command METERTABLE, in payload order.
    /// </summary>
    public class CMETERTABLE : CEPAParameters
    {
        public CMETERTABLE() : base(0,
            P(nameof(METERTABLE_TOV), 1, 4),
            P(nameof(METERTABLE_TN), 2, 4),
            P(nameof(METERTABLE_NE), 3, 4),
            P(nameof(METERTABLE_PVL), 4, 4),
            P(nameof(METERTABLE_PV), 5, 0),
            P(nameof(METERTABLE_MSGL), 6, 4),
            P(nameof(METERTABLE_MSG), 7, 0))
        {
        }

        public CMETERTABLE(CMETERTABLE other) : this()
        {
            SetValues(other);
        }

        public decimal METERTABLE_TOV { get; set; }

        public decimal METERTABLE_TN { get; set; }

        public decimal METERTABLE_NE { get; set; }

        public decimal METERTABLE_PVL { get; set; }

        public string METERTABLE_PV { get; set; }

        public decimal METERTABLE_MSGL { get; set; }

        public string METERTABLE_MSG { get; set; }
    }

    /// <summary>
    /// The version-4 EPA command METERTABLE (33).
    /// </summary>
    public class CMETERTABLECmd : CEPACommand<CMETERTABLE>
    {
        public CMETERTABLECmd() : base(Constants.EPayloadType.METERTABLECmd)
        {
        }

        public CMETERTABLECmd(CMETERTABLECmd other) : this()
        {
            METERTABLE = new CMETERTABLE(other.METERTABLE);
        }

        public CMETERTABLE METERTABLE
        {
            get { return Data; }
            set { Data = value; }
        }
    }
}
