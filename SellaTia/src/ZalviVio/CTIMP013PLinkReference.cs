using System;

namespace ZalviVio
{
    /// <summary>
    /// Version-4 EPA block TIMP013PLinkReference, endpoint type 23.
    /// </summary>
    public class CTIMP013PLinkReference : CEPABlock
    {
        public CTIMP013PLinkReference() : base(23)
        {
        }
    }
}
