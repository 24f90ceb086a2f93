using System;

namespace ZenteZo
{
    /// <summary>
    /// The TIMP013AEC_Reference endpoint (endpoint type 17) and its blocks.
    /// </summary>
    public class CTIMP013AEC_Reference : CEndPoint
    {
        public CTIMP013AEC_Reference() : base(17)
        {
        }

        public CTIMP013AEC_Reference(CTIMP013AEC_Reference other) : this()
        {
            SetValues(other);
        }
    }
}
