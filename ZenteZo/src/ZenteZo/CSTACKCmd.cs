using System;

namespace ZenteZo
{
    /// <summary>
    /// The payload of the STACK command, its values in the order the unit sends them.
    /// </summary>
    public class CSTACK : CParameterBlock
    {
        public CSTACK() : base(0)
        {
            Parameter("STACK_BN", 0, 4, 0m);
            Parameter("STACK_PN", 1, 2, 0m);
            Parameter("STACK_PVL", 2, 4, 0m);
            Parameter("STACK_PV", 3, 0, String.Empty);
            Parameter("STACK_MSGL", 4, 4, 0m);
            Parameter("STACK_MSG", 5, 0, String.Empty);
        }

        public CSTACK(CSTACK other) : this()
        {
            SetValues(other);
        }

        public decimal STACK_BN
        {
            get { return Get<decimal>("STACK_BN"); }
            set { Set("STACK_BN", value); }
        }

        public decimal STACK_PN
        {
            get { return Get<decimal>("STACK_PN"); }
            set { Set("STACK_PN", value); }
        }

        public decimal STACK_PVL
        {
            get { return Get<decimal>("STACK_PVL"); }
            set { Set("STACK_PVL", value); }
        }

        public string STACK_PV
        {
            get { return Get<string>("STACK_PV"); }
            set { Set("STACK_PV", value); }
        }

        public decimal STACK_MSGL
        {
            get { return Get<decimal>("STACK_MSGL"); }
            set { Set("STACK_MSGL", value); }
        }

        public string STACK_MSG
        {
            get { return Get<string>("STACK_MSG"); }
            set { Set("STACK_MSG", value); }
        }
    }

    /// <summary>
    /// The STACK command (command type 24).
    /// </summary>
    public class CSTACKCmd : CEPACommand
    {
        public CSTACKCmd() : base(Constants.EPayloadType.STACKCmd, new CSTACK())
        {
        }

        public CSTACKCmd(CSTACKCmd other) : this()
        {
            SetValues(other);
        }

        public CSTACK STACK
        {
            get { return (CSTACK)Block; }
            set { Block = value; }
        }
    }
}
