using System;

namespace ZenteZo
{
    /// <summary>
    /// Block LEVEL of the TIMP014USB_Exp_Rx endpoint (block 29), its values numbered as the text mappings give them.
    /// </summary>
    public class CTIMP014USB_Exp_RxLEVEL : CParameterBlock
    {
        public CTIMP014USB_Exp_RxLEVEL() : base(29)
        {
            Parameter("TIMP014USB_Exp_RxLEVEL_LEVEL_GAIN", 1, 8, 0m);
            Parameter("TIMP014USB_Exp_RxLEVEL_LEVEL_MUTE", 2, 8, (byte)0);
            Parameter("TIMP014USB_Exp_RxLEVEL_LEVEL_MAX_GAIN", 5, 8, 0m);
            Parameter("TIMP014USB_Exp_RxLEVEL_LEVEL_MIN_GAIN", 6, 8, 0m);
            Parameter("TIMP014USB_Exp_RxLEVEL_LEVEL_LABEL", 7, 129, String.Empty);
        }

        public CTIMP014USB_Exp_RxLEVEL(CTIMP014USB_Exp_RxLEVEL other) : this()
        {
            SetValues(other);
        }

        public decimal TIMP014USB_Exp_RxLEVEL_LEVEL_GAIN
        {
            get { return Get<decimal>("TIMP014USB_Exp_RxLEVEL_LEVEL_GAIN"); }
            set { Set("TIMP014USB_Exp_RxLEVEL_LEVEL_GAIN", value); }
        }

        public byte TIMP014USB_Exp_RxLEVEL_LEVEL_MUTE
        {
            get { return Get<byte>("TIMP014USB_Exp_RxLEVEL_LEVEL_MUTE"); }
            set { Set("TIMP014USB_Exp_RxLEVEL_LEVEL_MUTE", value); }
        }

        public decimal TIMP014USB_Exp_RxLEVEL_LEVEL_MAX_GAIN
        {
            get { return Get<decimal>("TIMP014USB_Exp_RxLEVEL_LEVEL_MAX_GAIN"); }
            set { Set("TIMP014USB_Exp_RxLEVEL_LEVEL_MAX_GAIN", value); }
        }

        public decimal TIMP014USB_Exp_RxLEVEL_LEVEL_MIN_GAIN
        {
            get { return Get<decimal>("TIMP014USB_Exp_RxLEVEL_LEVEL_MIN_GAIN"); }
            set { Set("TIMP014USB_Exp_RxLEVEL_LEVEL_MIN_GAIN", value); }
        }

        public string TIMP014USB_Exp_RxLEVEL_LEVEL_LABEL
        {
            get { return Get<string>("TIMP014USB_Exp_RxLEVEL_LEVEL_LABEL"); }
            set { Set("TIMP014USB_Exp_RxLEVEL_LEVEL_LABEL", value); }
        }
    }

    /// <summary>
    /// Block INPUT_CHANNEL of the TIMP014USB_Exp_Rx endpoint (block 2), its values numbered as the text mappings give them.
    /// </summary>
    public class CTIMP014USB_Exp_RxINPUT_CHANNEL : CParameterBlock
    {
        public CTIMP014USB_Exp_RxINPUT_CHANNEL() : base(2)
        {
            Parameter("TIMP014USB_Exp_RxINPUT_CHANNEL_INPUT_CHANNEL_NUMBER", 1, 8, (byte)0);
        }

        public CTIMP014USB_Exp_RxINPUT_CHANNEL(CTIMP014USB_Exp_RxINPUT_CHANNEL other) : this()
        {
            SetValues(other);
        }

        public byte TIMP014USB_Exp_RxINPUT_CHANNEL_INPUT_CHANNEL_NUMBER
        {
            get { return Get<byte>("TIMP014USB_Exp_RxINPUT_CHANNEL_INPUT_CHANNEL_NUMBER"); }
            set { Set("TIMP014USB_Exp_RxINPUT_CHANNEL_INPUT_CHANNEL_NUMBER", value); }
        }
    }

    /// <summary>
    /// Block OUTPUT_CHANNEL of the TIMP014USB_Exp_Rx endpoint (block 3), its values numbered as the text mappings give them.
    /// </summary>
    public class CTIMP014USB_Exp_RxOUTPUT_CHANNEL : CParameterBlock
    {
        public CTIMP014USB_Exp_RxOUTPUT_CHANNEL() : base(3)
        {
            Parameter("TIMP014USB_Exp_RxOUTPUT_CHANNEL_OUTPUT_CHANNEL_NUMBER", 1, 8, (byte)0);
        }

        public CTIMP014USB_Exp_RxOUTPUT_CHANNEL(CTIMP014USB_Exp_RxOUTPUT_CHANNEL other) : this()
        {
            SetValues(other);
        }

        public byte TIMP014USB_Exp_RxOUTPUT_CHANNEL_OUTPUT_CHANNEL_NUMBER
        {
            get { return Get<byte>("TIMP014USB_Exp_RxOUTPUT_CHANNEL_OUTPUT_CHANNEL_NUMBER"); }
            set { Set("TIMP014USB_Exp_RxOUTPUT_CHANNEL_OUTPUT_CHANNEL_NUMBER", value); }
        }
    }

    /// <summary>
    /// Block EXP of the TIMP014USB_Exp_Rx endpoint (block 4), its values numbered as the text mappings give them.
    /// </summary>
    public class CTIMP014USB_Exp_RxEXP : CParameterBlock
    {
        public CTIMP014USB_Exp_RxEXP() : base(4)
        {
            Parameter("TIMP014USB_Exp_RxEXP_EXP_SN", 1, 129, String.Empty);
        }

        public CTIMP014USB_Exp_RxEXP(CTIMP014USB_Exp_RxEXP other) : this()
        {
            SetValues(other);
        }

        public string TIMP014USB_Exp_RxEXP_EXP_SN
        {
            get { return Get<string>("TIMP014USB_Exp_RxEXP_EXP_SN"); }
            set { Set("TIMP014USB_Exp_RxEXP_EXP_SN", value); }
        }
    }

    /// <summary>
    /// The TIMP014USB_Exp_Rx endpoint (endpoint type 29) and its blocks.
    /// </summary>
    public class CTIMP014USB_Exp_Rx : CEndPoint
    {
        public CTIMP014USB_Exp_Rx() : base(29)
        {
            TIMP014USB_Exp_RxLEVEL = Block(new CTIMP014USB_Exp_RxLEVEL());
            TIMP014USB_Exp_RxINPUT_CHANNEL = Block(new CTIMP014USB_Exp_RxINPUT_CHANNEL());
            TIMP014USB_Exp_RxOUTPUT_CHANNEL = Block(new CTIMP014USB_Exp_RxOUTPUT_CHANNEL());
            TIMP014USB_Exp_RxEXP = Block(new CTIMP014USB_Exp_RxEXP());
        }

        public CTIMP014USB_Exp_Rx(CTIMP014USB_Exp_Rx other) : this()
        {
            SetValues(other);
        }

        public CTIMP014USB_Exp_RxLEVEL TIMP014USB_Exp_RxLEVEL { get; private set; }

        public CTIMP014USB_Exp_RxINPUT_CHANNEL TIMP014USB_Exp_RxINPUT_CHANNEL { get; private set; }

        public CTIMP014USB_Exp_RxOUTPUT_CHANNEL TIMP014USB_Exp_RxOUTPUT_CHANNEL { get; private set; }

        public CTIMP014USB_Exp_RxEXP TIMP014USB_Exp_RxEXP { get; private set; }
    }
}
