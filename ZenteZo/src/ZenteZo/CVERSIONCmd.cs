using System;

namespace ZenteZo
{
    /// <summary>
    /// The payload of the VERSION command, its values in the order the unit sends them.
    /// </summary>
    public class CVERSION : CParameterBlock
    {
        public CVERSION() : base(0)
        {
            Parameter("VERSION_BXNL", 0, 4, 0m);
            Parameter("VERSION_BXN", 1, 0, String.Empty);
            Parameter("VERSION_DT", 2, 2, 0m);
            Parameter("VERSION_DTN", 3, 2, 0m);
            Parameter("VERSION_PVL", 4, 4, 0m);
            Parameter("VERSION_PV", 5, 0, String.Empty);
            Parameter("VERSION_MSGL", 6, 4, 0m);
            Parameter("VERSION_MSG", 7, 0, String.Empty);
        }

        public CVERSION(CVERSION other) : this()
        {
            SetValues(other);
        }

        public decimal VERSION_BXNL
        {
            get { return Get<decimal>("VERSION_BXNL"); }
            set { Set("VERSION_BXNL", value); }
        }

        public string VERSION_BXN
        {
            get { return Get<string>("VERSION_BXN"); }
            set { Set("VERSION_BXN", value); }
        }

        public decimal VERSION_DT
        {
            get { return Get<decimal>("VERSION_DT"); }
            set { Set("VERSION_DT", value); }
        }

        public decimal VERSION_DTN
        {
            get { return Get<decimal>("VERSION_DTN"); }
            set { Set("VERSION_DTN", value); }
        }

        public decimal VERSION_PVL
        {
            get { return Get<decimal>("VERSION_PVL"); }
            set { Set("VERSION_PVL", value); }
        }

        public string VERSION_PV
        {
            get { return Get<string>("VERSION_PV"); }
            set { Set("VERSION_PV", value); }
        }

        public decimal VERSION_MSGL
        {
            get { return Get<decimal>("VERSION_MSGL"); }
            set { Set("VERSION_MSGL", value); }
        }

        public string VERSION_MSG
        {
            get { return Get<string>("VERSION_MSG"); }
            set { Set("VERSION_MSG", value); }
        }
    }

    /// <summary>
    /// The VERSION command (command type 17).
    /// </summary>
    public class CVERSIONCmd : CEPACommand
    {
        public CVERSIONCmd() : base(Constants.EPayloadType.VERSIONCmd, new CVERSION())
        {
        }

        public CVERSIONCmd(CVERSIONCmd other) : this()
        {
            SetValues(other);
        }

        public CVERSION VERSION
        {
            get { return (CVERSION)Block; }
            set { Block = value; }
        }
    }
}
