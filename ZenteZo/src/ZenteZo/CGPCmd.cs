using System;

namespace ZenteZo
{
    /// <summary>
    /// The payload of the GP command, its values in the order the unit sends them.
    /// </summary>
    public class CGP : CParameterBlock
    {
        public CGP() : base(0)
        {
            Parameter("GP_BXNL", 0, 4, 0m);
            Parameter("GP_BXN", 1, 0, String.Empty);
            Parameter("GP_PVL", 2, 4, 0m);
            Parameter("GP_PV", 3, 0, String.Empty);
            Parameter("GP_MSGL", 4, 4, 0m);
            Parameter("GP_MSG", 5, 0, String.Empty);
        }

        public CGP(CGP other) : this()
        {
            SetValues(other);
        }

        public decimal GP_BXNL
        {
            get { return Get<decimal>("GP_BXNL"); }
            set { Set("GP_BXNL", value); }
        }

        public string GP_BXN
        {
            get { return Get<string>("GP_BXN"); }
            set { Set("GP_BXN", value); }
        }

        public decimal GP_PVL
        {
            get { return Get<decimal>("GP_PVL"); }
            set { Set("GP_PVL", value); }
        }

        public string GP_PV
        {
            get { return Get<string>("GP_PV"); }
            set { Set("GP_PV", value); }
        }

        public decimal GP_MSGL
        {
            get { return Get<decimal>("GP_MSGL"); }
            set { Set("GP_MSGL", value); }
        }

        public string GP_MSG
        {
            get { return Get<string>("GP_MSG"); }
            set { Set("GP_MSG", value); }
        }
    }

    /// <summary>
    /// The GP command (command type 26).
    /// </summary>
    public class CGPCmd : CEPACommand
    {
        public CGPCmd() : base(Constants.EPayloadType.GPCmd, new CGP())
        {
        }

        public CGPCmd(CGPCmd other) : this()
        {
            SetValues(other);
        }

        public CGP GP
        {
            get { return (CGP)Block; }
            set { Block = value; }
        }
    }
}
