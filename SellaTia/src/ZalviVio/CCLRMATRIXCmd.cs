using System;

namespace ZalviVio
{
    /// <summary>
    /// The parameters of the version-4 EPA command CLRMATRIX, in payload order.
    /// </summary>
    public class CCLRMATRIX : CEPAParameters
    {
        public CCLRMATRIX() : base(0,
            P(nameof(CLRMATRIX_MSGL), 1, 4),
            P(nameof(CLRMATRIX_MSG), 2, 0))
        {
        }

        public CCLRMATRIX(CCLRMATRIX other) : this()
        {
            SetValues(other);
        }

        public decimal CLRMATRIX_MSGL { get; set; }

        public string CLRMATRIX_MSG { get; set; }
    }

    /// <summary>
    /// The version-4 EPA command CLRMATRIX (8).
    /// </summary>
    public class CCLRMATRIXCmd : CEPACommand<CCLRMATRIX>
    {
        public CCLRMATRIXCmd() : base(Constants.EPayloadType.CLRMATRIXCmd)
        {
        }

        public CCLRMATRIXCmd(CCLRMATRIXCmd other) : this()
        {
            CLRMATRIX = new CCLRMATRIX(other.CLRMATRIX);
        }

        public CCLRMATRIX CLRMATRIX
        {
            get { return Data; }
            set { Data = value; }
        }
    }
}
