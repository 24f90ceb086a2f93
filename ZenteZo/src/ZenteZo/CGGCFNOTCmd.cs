using System;

namespace ZenteZo
{
    /// <summary>
    /// The payload of the GGCFNOT command; nothing here reads or writes its values.
    /// </summary>
    public class CGGCFNOT : CParameterBlock
    {
        public CGGCFNOT() : base(0)
        {
        }

        public CGGCFNOT(CGGCFNOT other) : this()
        {
            SetValues(other);
        }
    }

    /// <summary>
    /// The GGCFNOT command (command type 59).
    /// </summary>
    public class CGGCFNOTCmd : CEPACommand
    {
        public CGGCFNOTCmd() : base(Constants.EPayloadType.GGCFNOTCmd, new CGGCFNOT())
        {
        }

        public CGGCFNOTCmd(CGGCFNOTCmd other) : this()
        {
            SetValues(other);
        }

        public CGGCFNOT GGCFNOT
        {
            get { return (CGGCFNOT)Block; }
            set { Block = value; }
        }
    }
}
