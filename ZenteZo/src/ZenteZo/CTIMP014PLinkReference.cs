using System;

namespace ZenteZo
{
    /// <summary>
    /// The TIMP014PLinkReference endpoint (endpoint type 23) and its blocks.
    /// </summary>
    public class CTIMP014PLinkReference : CEndPoint
    {
        public CTIMP014PLinkReference() : base(23)
        {
        }

        public CTIMP014PLinkReference(CTIMP014PLinkReference other) : this()
        {
            SetValues(other);
        }
    }
}
