using System;

namespace ZenteZo
{
    /// <summary>
    /// The payload of the GGMU command; nothing here reads or writes its values.
    /// </summary>
    public class CGGMU : CParameterBlock
    {
        public CGGMU() : base(0)
        {
        }

        public CGGMU(CGGMU other) : this()
        {
            SetValues(other);
        }
    }

    /// <summary>
    /// The GGMU command (command type 44).
    /// </summary>
    public class CGGMUCmd : CEPACommand
    {
        public CGGMUCmd() : base(Constants.EPayloadType.GGMUCmd, new CGGMU())
        {
        }

        public CGGMUCmd(CGGMUCmd other) : this()
        {
            SetValues(other);
        }

        public CGGMU GGMU
        {
            get { return (CGGMU)Block; }
            set { Block = value; }
        }
    }
}
