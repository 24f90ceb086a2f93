using System;

namespace ZenteZo
{
    /// <summary>
    /// The TIMP017PLink_Out endpoint (endpoint type 19) and its blocks.
    /// </summary>
    public class CTIMP017PLink_Out : CEndPoint
    {
        public CTIMP017PLink_Out() : base(19)
        {
        }

        public CTIMP017PLink_Out(CTIMP017PLink_Out other) : this()
        {
            SetValues(other);
        }
    }
}
