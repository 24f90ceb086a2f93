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

        public CTIMP013USB_RxLEVEL TIMP013USB_RxLEVEL { get; set; } = new CTIMP013USB_RxLEVEL();
    }

    /// <summary>
    /// Sub-block LEVEL (1) of TIMP013USB_Rx.
    /// </summary>
    public class CTIMP013USB_RxLEVEL : CEPAParameters
    {
        public CTIMP013USB_RxLEVEL() : base(1,
            P(nameof(TIMP013USB_RxLEVEL_LEVEL_GAIN), 1, 7),
            P(nameof(TIMP013USB_RxLEVEL_LEVEL_MUTE), 2, 3),
            P(nameof(TIMP013USB_RxLEVEL_LEVEL_MAX_GAIN), 7, 6),
            P(nameof(TIMP013USB_RxLEVEL_LEVEL_MIN_GAIN), 8, 6),
            P(nameof(TIMP013USB_RxLEVEL_LEVEL_LABEL), 11, 129))
        {
        }

        public decimal TIMP013USB_RxLEVEL_LEVEL_GAIN { get; set; }

        public byte TIMP013USB_RxLEVEL_LEVEL_MUTE { get; set; }

        public decimal TIMP013USB_RxLEVEL_LEVEL_MAX_GAIN { get; set; }

        public decimal TIMP013USB_RxLEVEL_LEVEL_MIN_GAIN { get; set; }

        public string TIMP013USB_RxLEVEL_LEVEL_LABEL { get; set; }
    }
}
