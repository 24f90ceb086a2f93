using System;

namespace ZalviVio
{
    /// <summary>
    /// The parameters of the version-4 EPA command SYSTEMCHECKSTATS, in payload order.
    /// </summary>
    public class CSYSTEMCHECKSTATS : CEPAParameters
    {
        public CSYSTEMCHECKSTATS() : base(0,
            P(nameof(SYSTEMCHECKSTATS_EPT), 1, 2),
            P(nameof(SYSTEMCHECKSTATS_EPN), 2, 4),
            P(nameof(SYSTEMCHECKSTATS_SVL), 3, 4),
            P(nameof(SYSTEMCHECKSTATS_SV), 4, 0),
            P(nameof(SYSTEMCHECKSTATS_MSGL), 5, 4),
            P(nameof(SYSTEMCHECKSTATS_MSG), 6, 0))
        {
        }

        public CSYSTEMCHECKSTATS(CSYSTEMCHECKSTATS other) : this()
        {
            SetValues(other);
        }

        public decimal SYSTEMCHECKSTATS_EPT { get; set; }

        public decimal SYSTEMCHECKSTATS_EPN { get; set; }

        public decimal SYSTEMCHECKSTATS_SVL { get; set; }

        public string SYSTEMCHECKSTATS_SV { get; set; }

        public decimal SYSTEMCHECKSTATS_MSGL { get; set; }

        public string SYSTEMCHECKSTATS_MSG { get; set; }
    }

    /// <summary>
    /// The version-4 EPA command SYSTEMCHECKSTATS (41).
    /// </summary>
    public class CSYSTEMCHECKSTATSCmd : CEPACommand<CSYSTEMCHECKSTATS>
    {
        public CSYSTEMCHECKSTATSCmd() : base(Constants.EPayloadType.SYSTEMCHECKSTATSCmd)
        {
        }

        public CSYSTEMCHECKSTATSCmd(CSYSTEMCHECKSTATSCmd other) : this()
        {
            SYSTEMCHECKSTATS = new CSYSTEMCHECKSTATS(other.SYSTEMCHECKSTATS);
        }

        public CSYSTEMCHECKSTATS SYSTEMCHECKSTATS
        {
            get { return Data; }
            set { Data = value; }
        }
    }
}
