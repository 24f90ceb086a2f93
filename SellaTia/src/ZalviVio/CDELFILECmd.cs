using System;

namespace ZalviVio
{
    /// <summary>
    /// The parameters of the version-4 EPA command DELFILE, in payload order.
    /// </summary>
    public class CDELFILE : CEPAParameters
    {
        public CDELFILE() : base(0,
            P(nameof(DELFILE_BXNL), 1, 4),
            P(nameof(DELFILE_BXN), 2, 0),
            P(nameof(DELFILE_FT), 3, 2),
            P(nameof(DELFILE_PVL), 4, 4),
            P(nameof(DELFILE_PV), 5, 0),
            P(nameof(DELFILE_MSGL), 6, 4),
            P(nameof(DELFILE_MSG), 7, 0))
        {
        }

        public CDELFILE(CDELFILE other) : this()
        {
            SetValues(other);
        }

        public decimal DELFILE_BXNL { get; set; }

        public string DELFILE_BXN { get; set; }

        public decimal DELFILE_FT { get; set; }

        public decimal DELFILE_PVL { get; set; }

        public string DELFILE_PV { get; set; }

        public decimal DELFILE_MSGL { get; set; }

        public string DELFILE_MSG { get; set; }
    }

    /// <summary>
    /// The version-4 EPA command DELFILE (18).
    /// </summary>
    public class CDELFILECmd : CEPACommand<CDELFILE>
    {
        public CDELFILECmd() : base(Constants.EPayloadType.DELFILECmd)
        {
        }

        public CDELFILECmd(CDELFILECmd other) : this()
        {
            DELFILE = new CDELFILE(other.DELFILE);
        }

        public CDELFILE DELFILE
        {
            get { return Data; }
            set { Data = value; }
        }
    }
}
