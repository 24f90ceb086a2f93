using System;

namespace ZalviVio
{
    /// <summary>
    /// The parameters of the version-4 EPA command SYSTEMCHECK, in payload order.
    /// </summary>
    public class CSYSTEMCHECK : CEPAParameters
    {
        public CSYSTEMCHECK() : base(0,
            P(nameof(SYSTEMCHECK_EPT), 1, 2),
            P(nameof(SYSTEMCHECK_EPN), 2, 4),
            P(nameof(SYSTEMCHECK_MLL), 3, 4),
            P(nameof(SYSTEMCHECK_ML), 4, 0),
            P(nameof(SYSTEMCHECK_MSGL), 5, 4),
            P(nameof(SYSTEMCHECK_MSG), 6, 0))
        {
        }

        public CSYSTEMCHECK(CSYSTEMCHECK other) : this()
        {
            SetValues(other);
        }

        public decimal SYSTEMCHECK_EPT { get; set; }

        public decimal SYSTEMCHECK_EPN { get; set; }

        public decimal SYSTEMCHECK_MLL { get; set; }

        public string SYSTEMCHECK_ML { get; set; }

        public decimal SYSTEMCHECK_MSGL { get; set; }

        public string SYSTEMCHECK_MSG { get; set; }
    }

    /// <summary>
    /// The version-4 EPA command SYSTEMCHECK (40).
    /// </summary>
    public class CSYSTEMCHECKCmd : CEPACommand<CSYSTEMCHECK>
    {
        public CSYSTEMCHECKCmd() : base(Constants.EPayloadType.SYSTEMCHECKCmd)
        {
        }

        public CSYSTEMCHECKCmd(CSYSTEMCHECKCmd other) : this()
        {
            SYSTEMCHECK = new CSYSTEMCHECK(other.SYSTEMCHECK);
        }

        public CSYSTEMCHECK SYSTEMCHECK
        {
            get { return Data; }
            set { Data = value; }
        }
    }
}
