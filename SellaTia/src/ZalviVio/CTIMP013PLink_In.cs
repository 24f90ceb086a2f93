using System;

namespace ZalviVio
{
    /// <summary>
    /// Version-4 EPA block TIMP013PLink_In, endpoint type 18.
    /// </summary>
    public class CTIMP013PLink_In : CEPABlock
    {
        public CTIMP013PLink_In() : base(18)
        {
        }
    }
}
