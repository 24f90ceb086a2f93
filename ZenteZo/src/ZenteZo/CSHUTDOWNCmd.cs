using System;

namespace ZenteZo
{
    /// <summary>
    /// The payload of the SHUTDOWN command, its values in the order the unit sends them.
    /// </summary>
    public class CSHUTDOWN : CParameterBlock
    {
        public CSHUTDOWN() : base(0)
        {
            Parameter("SHUTDOWN_BXNL", 0, 4, 0m);
            Parameter("SHUTDOWN_BXN", 1, 0, String.Empty);
            Parameter("SHUTDOWN_MSGL", 2, 4, 0m);
            Parameter("SHUTDOWN_MSG", 3, 0, String.Empty);
        }

        public CSHUTDOWN(CSHUTDOWN other) : this()
        {
            SetValues(other);
        }

        public decimal SHUTDOWN_BXNL
        {
            get { return Get<decimal>("SHUTDOWN_BXNL"); }
            set { Set("SHUTDOWN_BXNL", value); }
        }

        public string SHUTDOWN_BXN
        {
            get { return Get<string>("SHUTDOWN_BXN"); }
            set { Set("SHUTDOWN_BXN", value); }
        }

        public decimal SHUTDOWN_MSGL
        {
            get { return Get<decimal>("SHUTDOWN_MSGL"); }
            set { Set("SHUTDOWN_MSGL", value); }
        }

        public string SHUTDOWN_MSG
        {
            get { return Get<string>("SHUTDOWN_MSG"); }
            set { Set("SHUTDOWN_MSG", value); }
        }
    }

    /// <summary>
    /// The SHUTDOWN command (command type 22).
    /// </summary>
    public class CSHUTDOWNCmd : CEPACommand
    {
        public CSHUTDOWNCmd() : base(Constants.EPayloadType.SHUTDOWNCmd, new CSHUTDOWN())
        {
        }

        public CSHUTDOWNCmd(CSHUTDOWNCmd other) : this()
        {
            SetValues(other);
        }

        public CSHUTDOWN SHUTDOWN
        {
            get { return (CSHUTDOWN)Block; }
            set { Block = value; }
        }
    }
}
