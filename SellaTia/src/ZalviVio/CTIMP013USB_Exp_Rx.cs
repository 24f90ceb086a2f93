using System;

namespace ZalviVio
{
    /// <summary>
    /// Version-4 EPA block TIMP013USB_Exp_Rx, endpoint type 29.
    /// </summary>
    public class CTIMP013USB_Exp_Rx : CEPABlock
    {
        public CTIMP013USB_Exp_Rx() : base(29)
        {
        }

        public CTIMP013USB_Exp_RxLEVEL TIMP013USB_Exp_RxLEVEL { get; set; } = new CTIMP013USB_Exp_RxLEVEL();

        public CTIMP013USB_Exp_RxINPUT_CHANNEL TIMP013USB_Exp_RxINPUT_CHANNEL { get; set; } = new CTIMP013USB_Exp_RxINPUT_CHANNEL();

        public CTIMP013USB_Exp_RxEXP TIMP013USB_Exp_RxEXP { get; set; } = new CTIMP013USB_Exp_RxEXP();
    }

    /// <summary>
    /// Sub-block LEVEL (1) of TIMP013USB_Exp_Rx.
    /// </summary>
    public class CTIMP013USB_Exp_RxLEVEL : CEPAParameters
    {
        public CTIMP013USB_Exp_RxLEVEL() : base(1,
            P(nameof(TIMP013USB_Exp_RxLEVEL_LEVEL_GAIN), 1, 7),
            P(nameof(TIMP013USB_Exp_RxLEVEL_LEVEL_MUTE), 2, 3),
            P(nameof(TIMP013USB_Exp_RxLEVEL_LEVEL_MAX_GAIN), 7, 6),
            P(nameof(TIMP013USB_Exp_RxLEVEL_LEVEL_MIN_GAIN), 8, 6),
            P(nameof(TIMP013USB_Exp_RxLEVEL_LEVEL_LABEL), 11, 129))
        {
        }

        public decimal TIMP013USB_Exp_RxLEVEL_LEVEL_GAIN { get; set; }

        public byte TIMP013USB_Exp_RxLEVEL_LEVEL_MUTE { get; set; }

        public decimal TIMP013USB_Exp_RxLEVEL_LEVEL_MAX_GAIN { get; set; }

        public decimal TIMP013USB_Exp_RxLEVEL_LEVEL_MIN_GAIN { get; set; }

        public string TIMP013USB_Exp_RxLEVEL_LEVEL_LABEL { get; set; }
    }

    /// <summary>
    /// Sub-block INPUT_CHANNEL (2) of TIMP013USB_Exp_Rx.
    /// </summary>
    public class CTIMP013USB_Exp_RxINPUT_CHANNEL : CEPAParameters
    {
        public CTIMP013USB_Exp_RxINPUT_CHANNEL() : base(2,
            P(nameof(TIMP013USB_Exp_RxINPUT_CHANNEL_INPUT_CHANNEL_NUMBER), 1, 6))
        {
        }

        public byte TIMP013USB_Exp_RxINPUT_CHANNEL_INPUT_CHANNEL_NUMBER { get; set; }
    }

    /// <summary>
    /// Sub-block EXP (4) of TIMP013USB_Exp_Rx.
    /// </summary>
    public class CTIMP013USB_Exp_RxEXP : CEPAParameters
    {
        public CTIMP013USB_Exp_RxEXP() : base(4,
            P(nameof(TIMP013USB_Exp_RxEXP_EXP_SN), 1, 32))
        {
        }

        public string TIMP013USB_Exp_RxEXP_EXP_SN { get; set; }
    }
}
