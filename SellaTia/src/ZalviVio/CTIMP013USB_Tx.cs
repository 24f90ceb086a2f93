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

        public CTIMP013USB_TxLEVEL TIMP013USB_TxLEVEL { get; set; } = new CTIMP013USB_TxLEVEL();
    }

    /// <summary>
    /// Sub-block LEVEL (1) of TIMP013USB_Tx.
    /// </summary>
    public class CTIMP013USB_TxLEVEL : CEPAParameters
    {
        public CTIMP013USB_TxLEVEL() : base(1,
            P(nameof(TIMP013USB_TxLEVEL_LEVEL_GAIN), 1, 7),
            P(nameof(TIMP013USB_TxLEVEL_LEVEL_MUTE), 2, 3),
            P(nameof(TIMP013USB_TxLEVEL_LEVEL_MAX_GAIN), 7, 6),
            P(nameof(TIMP013USB_TxLEVEL_LEVEL_MIN_GAIN), 8, 6),
            P(nameof(TIMP013USB_TxLEVEL_LEVEL_LABEL), 11, 129))
        {
        }

        public decimal TIMP013USB_TxLEVEL_LEVEL_GAIN { get; set; }

        public byte TIMP013USB_TxLEVEL_LEVEL_MUTE { get; set; }

        public decimal TIMP013USB_TxLEVEL_LEVEL_MAX_GAIN { get; set; }

        public decimal TIMP013USB_TxLEVEL_LEVEL_MIN_GAIN { get; set; }

        public string TIMP013USB_TxLEVEL_LEVEL_LABEL { get; set; }
    }
}
