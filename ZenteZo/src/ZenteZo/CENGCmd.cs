using System;

namespace ZenteZo
{
    /// <summary>
    /// The payload of the ENG command; nothing here reads or writes its values.
    /// </summary>
    public class CENG : CParameterBlock
    {
        public CENG() : base(0)
        {
        }

        public CENG(CENG other) : this()
        {
            SetValues(other);
        }
    }

    /// <summary>
    /// The ENG command (command type 65).
    /// </summary>
    public class CENGCmd : CEPACommand
    {
        public CENGCmd() : base(Constants.EPayloadType.ENGCmd, new CENG())
        {
        }

        public CENGCmd(CENGCmd other) : this()
        {
            SetValues(other);
        }

        public CENG ENG
        {
            get { return (CENG)Block; }
            set { Block = value; }
        }
    }
}
