using System;

namespace ZenteZo
{
    /// <summary>
    /// The payload of the CLRMATRIX command, its values in the order the unit sends them.
    /// </summary>
    public class CCLRMATRIX : CParameterBlock
    {
        public CCLRMATRIX() : base(0)
        {
            Parameter("CLRMATRIX_MSGL", 0, 4, 0m);
            Parameter("CLRMATRIX_MSG", 1, 0, String.Empty);
        }

        public CCLRMATRIX(CCLRMATRIX other) : this()
        {
            SetValues(other);
        }

        public decimal CLRMATRIX_MSGL
        {
            get { return Get<decimal>("CLRMATRIX_MSGL"); }
            set { Set("CLRMATRIX_MSGL", value); }
        }

        public string CLRMATRIX_MSG
        {
            get { return Get<string>("CLRMATRIX_MSG"); }
            set { Set("CLRMATRIX_MSG", value); }
        }
    }

    /// <summary>
    /// The CLRMATRIX command (command type 8).
    /// </summary>
    public class CCLRMATRIXCmd : CEPACommand
    {
        public CCLRMATRIXCmd() : base(Constants.EPayloadType.CLRMATRIXCmd, new CCLRMATRIX())
        {
        }

        public CCLRMATRIXCmd(CCLRMATRIXCmd other) : this()
        {
            SetValues(other);
        }

        public CCLRMATRIX CLRMATRIX
        {
            get { return (CCLRMATRIX)Block; }
            set { Block = value; }
        }
    }
}
