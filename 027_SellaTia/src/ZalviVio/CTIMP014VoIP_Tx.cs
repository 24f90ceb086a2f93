using System;

namespace ZalviVio
{
    /// <summary>
    /// Version-4 EPA block TIMP014VoIP_Tx, endpoint type 6.
    /// </summary>
    public class CTIMP014VoIP_Tx : CEPABlock
    {
        public CTIMP014VoIP_Tx() : base(6)
        {
        }
    }
}
