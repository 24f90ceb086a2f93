using System;

namespace ZenteZo
{
    /// <summary>
    /// The TIMP014PLink_Out endpoint (endpoint type 19) and its blocks.
    /// </summary>
    public class CTIMP014PLink_Out : CEndPoint
    {
        public CTIMP014PLink_Out() : base(19)
        {
        }

        public CTIMP014PLink_Out(CTIMP014PLink_Out other) : this()
        {
            SetValues(other);
        }
    }
}
