using System;

namespace ZalviVio
{
    /// <summary>
    /// Version-4 EPA block TIMP013PLink_Out, endpoint type 19.
    /// </summary>
    public class CTIMP013PLink_Out : CEPABlock
    {
        public CTIMP013PLink_Out() : base(19)
        {
        }
    }
}
