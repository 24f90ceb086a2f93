using System;

namespace ZenteZo
{
    /// <summary>
    /// The payload of the RESET command, its values in the order the unit sends them.
    /// </summary>
    public class CRESET : CParameterBlock
    {
        public CRESET() : base(0)
        {
            Parameter("RESET_BXNL", 0, 4, 0m);
            Parameter("RESET_BXN", 1, 0, String.Empty);
            Parameter("RESET_MSGL", 2, 4, 0m);
            Parameter("RESET_MSG", 3, 0, String.Empty);
        }

        public CRESET(CRESET other) : this()
        {
            SetValues(other);
        }

        public decimal RESET_BXNL
        {
            get { return Get<decimal>("RESET_BXNL"); }
            set { Set("RESET_BXNL", value); }
        }

        public string RESET_BXN
        {
            get { return Get<string>("RESET_BXN"); }
            set { Set("RESET_BXN", value); }
        }

        public decimal RESET_MSGL
        {
            get { return Get<decimal>("RESET_MSGL"); }
            set { Set("RESET_MSGL", value); }
        }

        public string RESET_MSG
        {
            get { return Get<string>("RESET_MSG"); }
            set { Set("RESET_MSG", value); }
        }
    }

    /// <summary>
    /// The RESET command (command type 19).
    /// </summary>
    public class CRESETCmd : CEPACommand
    {
        public CRESETCmd() : base(Constants.EPayloadType.RESETCmd, new CRESET())
        {
        }

        public CRESETCmd(CRESETCmd other) : this()
        {
            SetValues(other);
        }

        public CRESET RESET
        {
            get { return (CRESET)Block; }
            set { Block = value; }
        }
    }
}
