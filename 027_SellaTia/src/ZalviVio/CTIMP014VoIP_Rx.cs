using System;

namespace ZalviVio
{
    /// <summary>
    /// Version-4 EPA block TIMP014VoIP_Rx, endpoint type 5.
    /// </summary>
    public class CTIMP014VoIP_Rx : CEPABlock
    {
        public CTIMP014VoIP_Rx() : base(5)
        {
        }
    }
}
