using System;

namespace ZenteZo
{
    /// <summary>
    /// The TIMP014AEC_Reference endpoint (endpoint type 17) and its blocks.
    /// </summary>
    public class CTIMP014AEC_Reference : CEndPoint
    {
        public CTIMP014AEC_Reference() : base(17)
        {
        }

        public CTIMP014AEC_Reference(CTIMP014AEC_Reference other) : this()
        {
            SetValues(other);
        }
    }
}
