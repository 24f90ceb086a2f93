using System;

namespace ZenteZo
{
    /// <summary>
    /// The payload of the NAME_UPDATE command; nothing here reads or writes its values.
    /// </summary>
    public class CNAME_UPDATE : CParameterBlock
    {
        public CNAME_UPDATE() : base(0)
        {
        }

        public CNAME_UPDATE(CNAME_UPDATE other) : this()
        {
            SetValues(other);
        }
    }

    /// <summary>
    /// The NAME_UPDATE command (command type 46).
    /// </summary>
    public class CNAME_UPDATECmd : CEPACommand
    {
        public CNAME_UPDATECmd() : base(Constants.EPayloadType.NAME_UPDATECmd, new CNAME_UPDATE())
        {
        }

        public CNAME_UPDATECmd(CNAME_UPDATECmd other) : this()
        {
            SetValues(other);
        }

        public CNAME_UPDATE NAME_UPDATE
        {
            get { return (CNAME_UPDATE)Block; }
            set { Block = value; }
        }
    }
}
