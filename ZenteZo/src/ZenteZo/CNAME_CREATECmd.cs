using System;

namespace ZenteZo
{
    /// <summary>
    /// The payload of the NAME_CREATE command; nothing here reads or writes its values.
    /// </summary>
    public class CNAME_CREATE : CParameterBlock
    {
        public CNAME_CREATE() : base(0)
        {
        }

        public CNAME_CREATE(CNAME_CREATE other) : this()
        {
            SetValues(other);
        }
    }

    /// <summary>
    /// The NAME_CREATE command (command type 47).
    /// </summary>
    public class CNAME_CREATECmd : CEPACommand
    {
        public CNAME_CREATECmd() : base(Constants.EPayloadType.NAME_CREATECmd, new CNAME_CREATE())
        {
        }

        public CNAME_CREATECmd(CNAME_CREATECmd other) : this()
        {
            SetValues(other);
        }

        public CNAME_CREATE NAME_CREATE
        {
            get { return (CNAME_CREATE)Block; }
            set { Block = value; }
        }
    }
}
