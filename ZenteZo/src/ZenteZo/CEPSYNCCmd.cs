using System;

namespace ZenteZo
{
    /// <summary>
    /// The payload of the EPSYNC command; nothing here reads or writes its values.
    /// </summary>
    public class CEPSYNC : CParameterBlock
    {
        public CEPSYNC() : base(0)
        {
        }

        public CEPSYNC(CEPSYNC other) : this()
        {
            SetValues(other);
        }
    }

    /// <summary>
    /// The EPSYNC command (command type 67).
    /// </summary>
    public class CEPSYNCCmd : CEPACommand
    {
        public CEPSYNCCmd() : base(Constants.EPayloadType.EPSYNCCmd, new CEPSYNC())
        {
        }

        public CEPSYNCCmd(CEPSYNCCmd other) : this()
        {
            SetValues(other);
        }

        public CEPSYNC EPSYNC
        {
            get { return (CEPSYNC)Block; }
            set { Block = value; }
        }
    }
}
