using System;

namespace ZenteZo
{
    /// <summary>
    /// The TIMP018AEC_Reference endpoint (endpoint type 17) and its blocks.
    /// </summary>
    public class CTIMP018AEC_Reference : CEndPoint
    {
        public CTIMP018AEC_Reference() : base(17)
        {
        }

        public CTIMP018AEC_Reference(CTIMP018AEC_Reference other) : this()
        {
            SetValues(other);
        }
    }
}
