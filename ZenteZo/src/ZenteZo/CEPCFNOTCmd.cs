using System;

namespace ZenteZo
{
    /// <summary>
    /// The payload of the EPCFNOT command; nothing here reads or writes its values.
    /// </summary>
    public class CEPCFNOT : CParameterBlock
    {
        public CEPCFNOT() : base(0)
        {
        }

        public CEPCFNOT(CEPCFNOT other) : this()
        {
            SetValues(other);
        }
    }

    /// <summary>
    /// The EPCFNOT command (command type 57).
    /// </summary>
    public class CEPCFNOTCmd : CEPACommand
    {
        public CEPCFNOTCmd() : base(Constants.EPayloadType.EPCFNOTCmd, new CEPCFNOT())
        {
        }

        public CEPCFNOTCmd(CEPCFNOTCmd other) : this()
        {
            SetValues(other);
        }

        public CEPCFNOT EPCFNOT
        {
            get { return (CEPCFNOT)Block; }
            set { Block = value; }
        }
    }
}
