using System;

namespace ZenteZo
{
    /// <summary>
    /// The TIMP017AEC_Reference endpoint (endpoint type 17) and its blocks.
    /// </summary>
    public class CTIMP017AEC_Reference : CEndPoint
    {
        public CTIMP017AEC_Reference() : base(17)
        {
        }

        public CTIMP017AEC_Reference(CTIMP017AEC_Reference other) : this()
        {
            SetValues(other);
        }
    }
}
