using System;

namespace ZenteZo
{
    /// <summary>
    /// The TIMP017PLinkReference endpoint (endpoint type 23) and its blocks.
    /// </summary>
    public class CTIMP017PLinkReference : CEndPoint
    {
        public CTIMP017PLinkReference() : base(23)
        {
        }

        public CTIMP017PLinkReference(CTIMP017PLinkReference other) : this()
        {
            SetValues(other);
        }
    }
}
