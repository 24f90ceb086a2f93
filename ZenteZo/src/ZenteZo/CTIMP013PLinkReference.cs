using System;

namespace ZenteZo
{
    /// <summary>
    /// The TIMP013PLinkReference endpoint (endpoint type 23) and its blocks.
    /// </summary>
    public class CTIMP013PLinkReference : CEndPoint
    {
        public CTIMP013PLinkReference() : base(23)
        {
        }

        public CTIMP013PLinkReference(CTIMP013PLinkReference other) : this()
        {
            SetValues(other);
        }
    }
}
