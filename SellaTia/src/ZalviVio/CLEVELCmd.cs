using System;

namespace ZalviVio
{
    /// <summary>
    /// The parameters of the version-4 EPA command LEVEL, in payload order.
    /// </summary>
    public class CLEVEL : CEPAParameters
    {
        public CLEVEL() : base(0,
            P(nameof(LEVEL_TOV), 1, 4),
            P(nameof(LEVEL_EPT), 2, 2),
            P(nameof(LEVEL_EPN), 3, 4),
            P(nameof(LEVEL_MT), 4, 2),
            P(nameof(LEVEL_PVL), 5, 4),
            P(nameof(LEVEL_PV), 6, 0),
            P(nameof(LEVEL_MSGL), 7, 4),
            P(nameof(LEVEL_MSG), 8, 0))
        {
        }

        public CLEVEL(CLEVEL other) : this()
        {
            SetValues(other);
        }

        public decimal LEVEL_TOV { get; set; }

        public decimal LEVEL_EPT { get; set; }

        public decimal LEVEL_EPN { get; set; }

        public decimal LEVEL_MT { get; set; }

        public decimal LEVEL_PVL { get; set; }

        public string LEVEL_PV { get; set; }

        public decimal LEVEL_MSGL { get; set; }

        public string LEVEL_MSG { get; set; }
    }

    /// <summary>
    /// The version-4 EPA command LEVEL (32).
    /// </summary>
    public class CLEVELCmd : CEPACommand<CLEVEL>
    {
        public CLEVELCmd() : base(Constants.EPayloadType.LEVELCmd)
        {
        }

        public CLEVELCmd(CLEVELCmd other) : this()
        {
            LEVEL = new CLEVEL(other.LEVEL);
        }

        public CLEVEL LEVEL
        {
            get { return Data; }
            set { Data = value; }
        }
    }
}
