using System;

namespace ZenteZo
{
    /// <summary>
    /// The payload of the BOX command, its values in the order the unit sends them.
    /// </summary>
    public class CBOX : CParameterBlock
    {
        public CBOX() : base(0)
        {
            Parameter("BOX_BXNL", 0, 4, 0m);
            Parameter("BOX_BXN", 1, 0, String.Empty);
            Parameter("BOX_BN", 2, 4, 0m);
            Parameter("BOX_PN", 3, 2, 0m);
            Parameter("BOX_PVL", 4, 4, 0m);
            Parameter("BOX_PV", 5, 0, String.Empty);
            Parameter("BOX_MSGL", 6, 4, 0m);
            Parameter("BOX_MSG", 7, 0, String.Empty);
        }

        public CBOX(CBOX other) : this()
        {
            SetValues(other);
        }

        public decimal BOX_BXNL
        {
            get { return Get<decimal>("BOX_BXNL"); }
            set { Set("BOX_BXNL", value); }
        }

        public string BOX_BXN
        {
            get { return Get<string>("BOX_BXN"); }
            set { Set("BOX_BXN", value); }
        }

        public decimal BOX_BN
        {
            get { return Get<decimal>("BOX_BN"); }
            set { Set("BOX_BN", value); }
        }

        public decimal BOX_PN
        {
            get { return Get<decimal>("BOX_PN"); }
            set { Set("BOX_PN", value); }
        }

        public decimal BOX_PVL
        {
            get { return Get<decimal>("BOX_PVL"); }
            set { Set("BOX_PVL", value); }
        }

        public string BOX_PV
        {
            get { return Get<string>("BOX_PV"); }
            set { Set("BOX_PV", value); }
        }

        public decimal BOX_MSGL
        {
            get { return Get<decimal>("BOX_MSGL"); }
            set { Set("BOX_MSGL", value); }
        }

        public string BOX_MSG
        {
            get { return Get<string>("BOX_MSG"); }
            set { Set("BOX_MSG", value); }
        }
    }

    /// <summary>
    /// The BOX command (command type 12).
    /// </summary>
    public class CBOXCmd : CEPACommand
    {
        public CBOXCmd() : base(Constants.EPayloadType.BOXCmd, new CBOX())
        {
        }

        public CBOXCmd(CBOXCmd other) : this()
        {
            SetValues(other);
        }

        public CBOX BOX
        {
            get { return (CBOX)Block; }
            set { Block = value; }
        }
    }
}
