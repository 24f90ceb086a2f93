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

        public CTIMP013USB_Exp_TxOUTPUT_CHANNEL TIMP013USB_Exp_TxOUTPUT_CHANNEL { get; set; } = new CTIMP013USB_Exp_TxOUTPUT_CHANNEL();

        public CTIMP013USB_Exp_TxEXP TIMP013USB_Exp_TxEXP { get; set; } = new CTIMP013USB_Exp_TxEXP();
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
