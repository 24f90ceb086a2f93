using System;

namespace ZenteZo
{
    /// <summary>
    /// The payload of the GATE command, its values in the order the unit sends them.
    /// </summary>
    public class CGATE : CParameterBlock
    {
        public CGATE() : base(0)
        {
            Parameter("GATE_BXNL", 0, 4, 0m);
            Parameter("GATE_BXN", 1, 0, String.Empty);
            Parameter("GATE_TOV", 2, 4, 0m);
            Parameter("GATE_RN", 3, 4, 0m);
            Parameter("GATE_MSGL", 4, 4, 0m);
            Parameter("GATE_MSG", 5, 0, String.Empty);
        }

        public CGATE(CGATE other) : this()
        {
            SetValues(other);
        }

        public decimal GATE_BXNL
        {
            get { return Get<decimal>("GATE_BXNL"); }
            set { Set("GATE_BXNL", value); }
        }

        public string GATE_BXN
        {
            get { return Get<string>("GATE_BXN"); }
            set { Set("GATE_BXN", value); }
        }

        public decimal GATE_TOV
        {
            get { return Get<decimal>("GATE_TOV"); }
            set { Set("GATE_TOV", value); }
        }

        public decimal GATE_RN
        {
            get { return Get<decimal>("GATE_RN"); }
            set { Set("GATE_RN", value); }
        }

        public decimal GATE_MSGL
        {
            get { return Get<decimal>("GATE_MSGL"); }
            set { Set("GATE_MSGL", value); }
        }

        public string GATE_MSG
        {
            get { return Get<string>("GATE_MSG"); }
            set { Set("GATE_MSG", value); }
        }
    }

    /// <summary>
    /// The GATE command (command type 37).
    /// </summary>
    public class CGATECmd : CEPACommand
    {
        public CGATECmd() : base(Constants.EPayloadType.GATECmd, new CGATE())
        {
        }

        public CGATECmd(CGATECmd other) : this()
        {
            SetValues(other);
        }

        public CGATE GATE
        {
            get { return (CGATE)Block; }
            set { Block = value; }
        }
    }
}
