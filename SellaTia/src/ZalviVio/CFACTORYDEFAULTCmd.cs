using System;

namespace ZalviVio
{
    /// <summary>
    /// The parameters of the version-4 EPA command FACTORYDEFAULT, in payload order.
    /// </summary>
    public class CFACTORYDEFAULT : CEPAParameters
    {
        public CFACTORYDEFAULT() : base(0,
            P(nameof(FACTORYDEFAULT_BXNL), 1, 4),
            P(nameof(FACTORYDEFAULT_BXN), 2, 0),
            P(nameof(FACTORYDEFAULT_MSGL), 3, 4),
            P(nameof(FACTORYDEFAULT_MSG), 4, 0))
        {
        }

        public CFACTORYDEFAULT(CFACTORYDEFAULT other) : this()
        {
            SetValues(other);
        }

        public decimal FACTORYDEFAULT_BXNL { get; set; }

        public string FACTORYDEFAULT_BXN { get; set; }

        public decimal FACTORYDEFAULT_MSGL { get; set; }

        public string FACTORYDEFAULT_MSG { get; set; }
    }

    /// <summary>
    /// The version-4 EPA command FACTORYDEFAULT (20).
    /// </summary>
    public class CFACTORYDEFAULTCmd : CEPACommand<CFACTORYDEFAULT>
    {
        public CFACTORYDEFAULTCmd() : base(Constants.EPayloadType.FACTORYDEFAULTCmd)
        {
        }

        public CFACTORYDEFAULTCmd(CFACTORYDEFAULTCmd other) : this()
        {
            FACTORYDEFAULT = new CFACTORYDEFAULT(other.FACTORYDEFAULT);
        }

        public CFACTORYDEFAULT FACTORYDEFAULT
        {
            get { return Data; }
            set { Data = value; }
        }
    }
}
