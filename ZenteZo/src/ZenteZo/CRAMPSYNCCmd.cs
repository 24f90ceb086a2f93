using System;

namespace ZenteZo
{
    /// <summary>
    /// The payload of the RAMPSYNC command; nothing here reads or writes its values.
    /// </summary>
    public class CRAMPSYNC : CParameterBlock
    {
        public CRAMPSYNC() : base(0)
        {
        }

        public CRAMPSYNC(CRAMPSYNC other) : this()
        {
            SetValues(other);
        }
    }

    /// <summary>
    /// The RAMPSYNC command (command type 68).
    /// </summary>
    public class CRAMPSYNCCmd : CEPACommand
    {
        public CRAMPSYNCCmd() : base(Constants.EPayloadType.RAMPSYNCCmd, new CRAMPSYNC())
        {
        }

        public CRAMPSYNCCmd(CRAMPSYNCCmd other) : this()
        {
            SetValues(other);
        }

        public CRAMPSYNC RAMPSYNC
        {
            get { return (CRAMPSYNC)Block; }
            set { Block = value; }
        }
    }
}
