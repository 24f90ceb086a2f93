using System;

namespace ZenteZo
{
    /// <summary>
    /// The TIMP013PLink_Out endpoint (endpoint type 19) and its blocks.
    /// </summary>
    public class CTIMP013PLink_Out : CEndPoint
    {
        public CTIMP013PLink_Out() : base(19)
        {
        }

        public CTIMP013PLink_Out(CTIMP013PLink_Out other) : this()
        {
            SetValues(other);
        }
    }
}
