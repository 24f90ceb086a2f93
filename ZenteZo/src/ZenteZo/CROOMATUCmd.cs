using System;

namespace ZenteZo
{
    /// <summary>
    /// The payload of the ROOMATU command; nothing here reads or writes its values.
    /// </summary>
    public class CROOMATU : CParameterBlock
    {
        public CROOMATU() : base(0)
        {
        }

        public CROOMATU(CROOMATU other) : this()
        {
            SetValues(other);
        }
    }

    /// <summary>
    /// The ROOMATU command (command type 45).
    /// </summary>
    public class CROOMATUCmd : CEPACommand
    {
        public CROOMATUCmd() : base(Constants.EPayloadType.ROOMATUCmd, new CROOMATU())
        {
        }

        public CROOMATUCmd(CROOMATUCmd other) : this()
        {
            SetValues(other);
        }

        public CROOMATU ROOMATU
        {
            get { return (CROOMATU)Block; }
            set { Block = value; }
        }
    }
}
