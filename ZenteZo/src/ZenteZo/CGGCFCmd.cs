using System;

namespace ZenteZo
{
    /// <summary>
    /// The payload of the GGCF command; nothing here reads or writes its values.
    /// </summary>
    public class CGGCF : CParameterBlock
    {
        public CGGCF() : base(0)
        {
        }

        public CGGCF(CGGCF other) : this()
        {
            SetValues(other);
        }
    }

    /// <summary>
    /// The GGCF command (command type 52).
    /// </summary>
    public class CGGCFCmd : CEPACommand
    {
        public CGGCFCmd() : base(Constants.EPayloadType.GGCFCmd, new CGGCF())
        {
        }

        public CGGCFCmd(CGGCFCmd other) : this()
        {
            SetValues(other);
        }

        public CGGCF GGCF
        {
            get { return (CGGCF)Block; }
            set { Block = value; }
        }
    }
}
