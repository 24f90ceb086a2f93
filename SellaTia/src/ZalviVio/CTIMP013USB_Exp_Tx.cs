using System;

namespace ZalviVio
{
    /// <summary>
    /// Version-4 EPA block TIMP013USB_Exp_Tx, endpoint type 30.
    /// </summary>
    public class CTIMP013USB_Exp_Tx : CEPABlock
    {
        public CTIMP013USB_Exp_Tx() : base(30)
        {
        }

        public CTIMP013USB_Exp_TxLEVEL TIMP013USB_Exp_TxLEVEL { get; set; } = new CTIMP013USB_Exp_TxLEVEL();

        public CTIMP013USB_Exp_TxOUTPUT_CHANNEL TIMP013USB_Exp_TxOUTPUT_CHANNEL { get; set; } = new CTIMP013USB_Exp_TxOUTPUT_CHANNEL();

        public CTIMP013USB_Exp_TxEXP TIMP013USB_Exp_TxEXP { get; set; } = new CTIMP013USB_Exp_TxEXP();
    }

    /// <summary>
    /// Sub-block LEVEL (1) of TIMP013USB_Exp_Tx.
    /// </summary>
    public class CTIMP013USB_Exp_TxLEVEL : CEPAParameters
    {
        public CTIMP013USB_Exp_TxLEVEL() : base(1,
            P(nameof(TIMP013USB_Exp_TxLEVEL_LEVEL_GAIN), 1, 7),
            P(nameof(TIMP013USB_Exp_TxLEVEL_LEVEL_MUTE), 2, 3),
            P(nameof(TIMP013USB_Exp_TxLEVEL_LEVEL_MAX_GAIN), 7, 6),
            P(nameof(TIMP013USB_Exp_TxLEVEL_LEVEL_MIN_GAIN), 8, 6),
            P(nameof(TIMP013USB_Exp_TxLEVEL_LEVEL_LABEL), 11, 129))
        {
        }

        public decimal TIMP013USB_Exp_TxLEVEL_LEVEL_GAIN { get; set; }

        public byte TIMP013USB_Exp_TxLEVEL_LEVEL_MUTE { get; set; }

        public decimal TIMP013USB_Exp_TxLEVEL_LEVEL_MAX_GAIN { get; set; }

        public decimal TIMP013USB_Exp_TxLEVEL_LEVEL_MIN_GAIN { get; set; }

        public string TIMP013USB_Exp_TxLEVEL_LEVEL_LABEL { get; set; }
    }

    /// <summary>
    /// Sub-block OUTPUT_CHANNEL (3) of TIMP013USB_Exp_Tx.
    /// </summary>
    public class CTIMP013USB_Exp_TxOUTPUT_CHANNEL : CEPAParameters
    {
        public CTIMP013USB_Exp_TxOUTPUT_CHANNEL() : base(3,
            P(nameof(TIMP013USB_Exp_TxOUTPUT_CHANNEL_OUTPUT_CHANNEL_NUMBER), 1, 6))
        {
        }

        public byte TIMP013USB_Exp_TxOUTPUT_CHANNEL_OUTPUT_CHANNEL_NUMBER { get; set; }
    }

    /// <summary>
    /// Sub-block EXP (4) of TIMP013USB_Exp_Tx.
    /// </summary>
    public class CTIMP013USB_Exp_TxEXP : CEPAParameters
    {
        public CTIMP013USB_Exp_TxEXP() : base(4,
            P(nameof(TIMP013USB_Exp_TxEXP_EXP_SN), 1, 32))
        {
        }

        public string TIMP013USB_Exp_TxEXP_EXP_SN { get; set; }
    }
}
