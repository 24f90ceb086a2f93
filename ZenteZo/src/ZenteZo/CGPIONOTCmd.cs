using System;

namespace ZenteZo
{
    /// <summary>
    /// The payload of the GPIONOT command; nothing here reads or writes its values.
    /// </summary>
    public class CGPIONOT : CParameterBlock
    {
        public CGPIONOT() : base(0)
        {
        }

        public CGPIONOT(CGPIONOT other) : this()
        {
            SetValues(other);
        }
    }

    /// <summary>
    /// The GPIONOT command (command type 60).
    /// </summary>
    public class CGPIONOTCmd : CEPACommand
    {
        public CGPIONOTCmd() : base(Constants.EPayloadType.GPIONOTCmd, new CGPIONOT())
        {
        }

        public CGPIONOTCmd(CGPIONOTCmd other) : this()
        {
            SetValues(other);
        }

        public CGPIONOT GPIONOT
        {
            get { return (CGPIONOT)Block; }
            set { Block = value; }
        }
    }
}
