using System;

namespace ZenteZo
{
    /// <summary>
    /// The payload of the EBUSSATU command, its values in the order the unit sends them.
    /// </summary>
    public class CEBUSSATU : CParameterBlock
    {
        public CEBUSSATU() : base(0)
        {
            Parameter("EBUSSATU_MSGL", 0, 4, 0m);
            Parameter("EBUSSATU_MSG", 1, 0, String.Empty);
        }

        public CEBUSSATU(CEBUSSATU other) : this()
        {
            SetValues(other);
        }

        public decimal EBUSSATU_MSGL
        {
            get { return Get<decimal>("EBUSSATU_MSGL"); }
            set { Set("EBUSSATU_MSGL", value); }
        }

        public string EBUSSATU_MSG
        {
            get { return Get<string>("EBUSSATU_MSG"); }
            set { Set("EBUSSATU_MSG", value); }
        }
    }

    /// <summary>
    /// The EBUSSATU command (command type 9).
    /// </summary>
    public class CEBUSSATUCmd : CEPACommand
    {
        public CEBUSSATUCmd() : base(Constants.EPayloadType.EBUSSATUCmd, new CEBUSSATU())
        {
        }

        public CEBUSSATUCmd(CEBUSSATUCmd other) : this()
        {
            SetValues(other);
        }

        public CEBUSSATU EBUSSATU
        {
            get { return (CEBUSSATU)Block; }
            set { Block = value; }
        }
    }
}
