using System;

namespace ZalviVio
{
    /// <summary>
    /// Version-4 EPA block TIMP013AEC_Reference, endpoint type 17.
    /// </summary>
    public class CTIMP013AEC_Reference : CEPABlock
    {
        public CTIMP013AEC_Reference() : base(17)
        {
        }
    }
}
