using System;

namespace ZenteZo
{
    /// <summary>
    /// The payload of the FACTORYDEFAULT command, its values in the order the unit sends them.
    /// </summary>
    public class CFACTORYDEFAULT : CParameterBlock
    {
        public CFACTORYDEFAULT() : base(0)
        {
            Parameter("FACTORYDEFAULT_BXNL", 0, 4, 0m);
            Parameter("FACTORYDEFAULT_BXN", 1, 0, String.Empty);
            Parameter("FACTORYDEFAULT_MSGL", 2, 4, 0m);
            Parameter("FACTORYDEFAULT_MSG", 3, 0, String.Empty);
        }

        public CFACTORYDEFAULT(CFACTORYDEFAULT other) : this()
        {
            SetValues(other);
        }

        public decimal FACTORYDEFAULT_BXNL
        {
            get { return Get<decimal>("FACTORYDEFAULT_BXNL"); }
            set { Set("FACTORYDEFAULT_BXNL", value); }
        }

        public string FACTORYDEFAULT_BXN
        {
            get { return Get<string>("FACTORYDEFAULT_BXN"); }
            set { Set("FACTORYDEFAULT_BXN", value); }
        }

        public decimal FACTORYDEFAULT_MSGL
        {
            get { return Get<decimal>("FACTORYDEFAULT_MSGL"); }
            set { Set("FACTORYDEFAULT_MSGL", value); }
        }

        public string FACTORYDEFAULT_MSG
        {
            get { return Get<string>("FACTORYDEFAULT_MSG"); }
            set { Set("FACTORYDEFAULT_MSG", value); }
        }
    }

    /// <summary>
    /// The FACTORYDEFAULT command (command type 20).
    /// </summary>
    public class CFACTORYDEFAULTCmd : CEPACommand
    {
        public CFACTORYDEFAULTCmd() : base(Constants.EPayloadType.FACTORYDEFAULTCmd, new CFACTORYDEFAULT())
        {
        }

        public CFACTORYDEFAULTCmd(CFACTORYDEFAULTCmd other) : this()
        {
            SetValues(other);
        }

        public CFACTORYDEFAULT FACTORYDEFAULT
        {
            get { return (CFACTORYDEFAULT)Block; }
            set { Block = value; }
        }
    }
}
