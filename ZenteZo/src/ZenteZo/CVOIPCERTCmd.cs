using System;

namespace ZenteZo
{
    /// <summary>
    /// The payload of the VOIPCERT command; nothing here reads or writes its values.
    /// </summary>
    public class CVOIPCERT : CParameterBlock
    {
        public CVOIPCERT() : base(0)
        {
        }

        public CVOIPCERT(CVOIPCERT other) : this()
        {
            SetValues(other);
        }
    }

    /// <summary>
    /// The VOIPCERT command (command type 71).
    /// </summary>
    public class CVOIPCERTCmd : CEPACommand
    {
        public CVOIPCERTCmd() : base(Constants.EPayloadType.VOIPCERTCmd, new CVOIPCERT())
        {
        }

        public CVOIPCERTCmd(CVOIPCERTCmd other) : this()
        {
            SetValues(other);
        }

        public CVOIPCERT VOIPCERT
        {
            get { return (CVOIPCERT)Block; }
            set { Block = value; }
        }
    }
}
