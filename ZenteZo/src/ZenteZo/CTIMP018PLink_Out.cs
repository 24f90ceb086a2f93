using System;

namespace ZenteZo
{
    /// <summary>
    /// The TIMP018PLink_Out endpoint (endpoint type 19) and its blocks.
    /// </summary>
    public class CTIMP018PLink_Out : CEndPoint
    {
        public CTIMP018PLink_Out() : base(19)
        {
        }

        public CTIMP018PLink_Out(CTIMP018PLink_Out other) : this()
        {
            SetValues(other);
        }
    }
}
