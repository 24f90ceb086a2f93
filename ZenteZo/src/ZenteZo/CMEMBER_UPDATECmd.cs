using System;

namespace ZenteZo
{
    /// <summary>
    /// The payload of the MEMBER_UPDATE command; nothing here reads or writes its values.
    /// </summary>
    public class CMEMBER_UPDATE : CParameterBlock
    {
        public CMEMBER_UPDATE() : base(0)
        {
        }

        public CMEMBER_UPDATE(CMEMBER_UPDATE other) : this()
        {
            SetValues(other);
        }
    }

    /// <summary>
    /// The MEMBER_UPDATE command (command type 48).
    /// </summary>
    public class CMEMBER_UPDATECmd : CEPACommand
    {
        public CMEMBER_UPDATECmd() : base(Constants.EPayloadType.MEMBER_UPDATECmd, new CMEMBER_UPDATE())
        {
        }

        public CMEMBER_UPDATECmd(CMEMBER_UPDATECmd other) : this()
        {
            SetValues(other);
        }

        public CMEMBER_UPDATE MEMBER_UPDATE
        {
            get { return (CMEMBER_UPDATE)Block; }
            set { Block = value; }
        }
    }
}
