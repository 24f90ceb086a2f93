using System;

namespace ZenteZo
{
    /// <summary>
    /// The payload of the PLN command, its values in the order the unit sends them.
    /// </summary>
    public class CPLN : CParameterBlock
    {
        public CPLN() : base(0)
        {
            Parameter("PLN_BXNL", 0, 4, 0m);
            Parameter("PLN_BXN", 1, 0, String.Empty);
            Parameter("PLN_PVL", 2, 4, 0m);
            Parameter("PLN_PV", 3, 0, String.Empty);
            Parameter("PLN_MSGL", 4, 4, 0m);
            Parameter("PLN_MSG", 5, 0, String.Empty);
        }

        public CPLN(CPLN other) : this()
        {
            SetValues(other);
        }

        public decimal PLN_BXNL
        {
            get { return Get<decimal>("PLN_BXNL"); }
            set { Set("PLN_BXNL", value); }
        }

        public string PLN_BXN
        {
            get { return Get<string>("PLN_BXN"); }
            set { Set("PLN_BXN", value); }
        }

        public decimal PLN_PVL
        {
            get { return Get<decimal>("PLN_PVL"); }
            set { Set("PLN_PVL", value); }
        }

        public string PLN_PV
        {
            get { return Get<string>("PLN_PV"); }
            set { Set("PLN_PV", value); }
        }

        public decimal PLN_MSGL
        {
            get { return Get<decimal>("PLN_MSGL"); }
            set { Set("PLN_MSGL", value); }
        }

        public string PLN_MSG
        {
            get { return Get<string>("PLN_MSG"); }
            set { Set("PLN_MSG", value); }
        }
    }

    /// <summary>
    /// The PLN command (command type 53).
    /// </summary>
    public class CPLNCmd : CEPACommand
    {
        public CPLNCmd() : base(Constants.EPayloadType.PLNCmd, new CPLN())
        {
        }

        public CPLNCmd(CPLNCmd other) : this()
        {
            SetValues(other);
        }

        public CPLN PLN
        {
            get { return (CPLN)Block; }
            set { Block = value; }
        }
    }
}
