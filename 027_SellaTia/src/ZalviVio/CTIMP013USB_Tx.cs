using System;

namespace ZalviVio
{
    /// <summary>
    /// Version-4 EPA block TIMP013USB_Tx, endpoint type 15.
    /// </summary>
    public class CTIMP013USB_Tx : CEPABlock
    {
        public CTIMP013USB_Tx() : base(15)
        {
        }
    }
}
