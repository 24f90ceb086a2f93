using System;

namespace ZenteZo
{
    /// <summary>
    /// The payload of the EPO command; nothing here reads or writes its values.
    /// </summary>
    public class CEPO : CParameterBlock
    {
        public CEPO() : base(0)
        {
        }

        public CEPO(CEPO other) : this()
        {
            SetValues(other);
        }
    }

    /// <summary>
    /// The EPO command (command type 54).
    /// </summary>
    public class CEPOCmd : CEPACommand
    {
        public CEPOCmd() : base(Constants.EPayloadType.EPOCmd, new CEPO())
        {
        }

        public CEPOCmd(CEPOCmd other) : this()
        {
            SetValues(other);
        }

        public CEPO EPO
        {
            get { return (CEPO)Block; }
            set { Block = value; }
        }
    }
}
