using System;

namespace ZenteZo
{
    /// <summary>
    /// The payload of the VOIPTAC command; nothing here reads or writes its values.
    /// </summary>
    public class CVOIPTAC : CParameterBlock
    {
        public CVOIPTAC() : base(0)
        {
        }

        public CVOIPTAC(CVOIPTAC other) : this()
        {
            SetValues(other);
        }
    }

    /// <summary>
    /// The VOIPTAC command (command type 69).
    /// </summary>
    public class CVOIPTACCmd : CEPACommand
    {
        public CVOIPTACCmd() : base(Constants.EPayloadType.VOIPTACCmd, new CVOIPTAC())
        {
        }

        public CVOIPTACCmd(CVOIPTACCmd other) : this()
        {
            SetValues(other);
        }

        public CVOIPTAC VOIPTAC
        {
            get { return (CVOIPTAC)Block; }
            set { Block = value; }
        }
    }
}
