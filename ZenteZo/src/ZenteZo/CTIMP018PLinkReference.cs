using System;

namespace ZenteZo
{
    /// <summary>
    /// The TIMP018PLinkReference endpoint (endpoint type 23) and its blocks.
    /// </summary>
    public class CTIMP018PLinkReference : CEndPoint
    {
        public CTIMP018PLinkReference() : base(23)
        {
        }

        public CTIMP018PLinkReference(CTIMP018PLinkReference other) : this()
        {
            SetValues(other);
        }
    }
}
