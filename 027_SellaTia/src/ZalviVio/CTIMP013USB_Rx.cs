using System;

namespace ZalviVio
{
    /// <summary>
    /// Version-4 EPA block TIMP013USB_Rx, endpoint type 14.
    /// </summary>
    public class CTIMP013USB_Rx : CEPABlock
    {
        public CTIMP013USB_Rx() : base(14)
        {
        }
    }
}
