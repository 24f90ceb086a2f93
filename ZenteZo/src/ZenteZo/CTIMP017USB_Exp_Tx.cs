using System;

namespace ZenteZo
{
    /// <summary>
    /// Block LEVEL of the TIMP017USB_Exp_Tx endpoint (block 30), its values numbered as the text mappings give them.
    /// </summary>
    public class CTIMP017USB_Exp_TxLEVEL : CParameterBlock
    {
        public CTIMP017USB_Exp_TxLEVEL() : base(30)
        {
            Parameter("TIMP017USB_Exp_TxLEVEL_LEVEL_GAIN", 1, 8, 0m);
            Parameter("TIMP017USB_Exp_TxLEVEL_LEVEL_MUTE", 2, 8, (byte)0);
            Parameter("TIMP017USB_Exp_TxLEVEL_LEVEL_MAX_GAIN", 5, 8, 0m);
            Parameter("TIMP017USB_Exp_TxLEVEL_LEVEL_MIN_GAIN", 6, 8, 0m);
            Parameter("TIMP017USB_Exp_TxLEVEL_LEVEL_LABEL", 7, 129, String.Empty);
        }

        public CTIMP017USB_Exp_TxLEVEL(CTIMP017USB_Exp_TxLEVEL other) : this()
        {
            SetValues(other);
        }

        public decimal TIMP017USB_Exp_TxLEVEL_LEVEL_GAIN
        {
            get { return Get<decimal>("TIMP017USB_Exp_TxLEVEL_LEVEL_GAIN"); }
            set { Set("TIMP017USB_Exp_TxLEVEL_LEVEL_GAIN", value); }
        }

        public byte TIMP017USB_Exp_TxLEVEL_LEVEL_MUTE
        {
            get { return Get<byte>("TIMP017USB_Exp_TxLEVEL_LEVEL_MUTE"); }
            set { Set("TIMP017USB_Exp_TxLEVEL_LEVEL_MUTE", value); }
        }

        public decimal TIMP017USB_Exp_TxLEVEL_LEVEL_MAX_GAIN
        {
            get { return Get<decimal>("TIMP017USB_Exp_TxLEVEL_LEVEL_MAX_GAIN"); }
            set { Set("TIMP017USB_Exp_TxLEVEL_LEVEL_MAX_GAIN", value); }
        }

        public decimal TIMP017USB_Exp_TxLEVEL_LEVEL_MIN_GAIN
        {
            get { return Get<decimal>("TIMP017USB_Exp_TxLEVEL_LEVEL_MIN_GAIN"); }
            set { Set("TIMP017USB_Exp_TxLEVEL_LEVEL_MIN_GAIN", value); }
        }

        public string TIMP017USB_Exp_TxLEVEL_LEVEL_LABEL
        {
            get { return Get<string>("TIMP017USB_Exp_TxLEVEL_LEVEL_LABEL"); }
            set { Set("TIMP017USB_Exp_TxLEVEL_LEVEL_LABEL", value); }
        }
    }

    /// <summary>
    /// Block INPUT_CHANNEL of the TIMP017USB_Exp_Tx endpoint (block 2), its values numbered as the text mappings give them.
    /// </summary>
    public class CTIMP017USB_Exp_TxINPUT_CHANNEL : CParameterBlock
    {
        public CTIMP017USB_Exp_TxINPUT_CHANNEL() : base(2)
        {
            Parameter("TIMP017USB_Exp_TxINPUT_CHANNEL_INPUT_CHANNEL_NUMBER", 1, 8, (byte)0);
        }

        public CTIMP017USB_Exp_TxINPUT_CHANNEL(CTIMP017USB_Exp_TxINPUT_CHANNEL other) : this()
        {
            SetValues(other);
        }

        public byte TIMP017USB_Exp_TxINPUT_CHANNEL_INPUT_CHANNEL_NUMBER
        {
            get { return Get<byte>("TIMP017USB_Exp_TxINPUT_CHANNEL_INPUT_CHANNEL_NUMBER"); }
            set { Set("TIMP017USB_Exp_TxINPUT_CHANNEL_INPUT_CHANNEL_NUMBER", value); }
        }
    }

    /// <summary>
    /// Block OUTPUT_CHANNEL of the TIMP017USB_Exp_Tx endpoint (block 3), its values numbered as the text mappings give them.
    /// </summary>
    public class CTIMP017USB_Exp_TxOUTPUT_CHANNEL : CParameterBlock
    {
        public CTIMP017USB_Exp_TxOUTPUT_CHANNEL() : base(3)
        {
            Parameter("TIMP017USB_Exp_TxOUTPUT_CHANNEL_OUTPUT_CHANNEL_NUMBER", 1, 8, (byte)0);
        }

        public CTIMP017USB_Exp_TxOUTPUT_CHANNEL(CTIMP017USB_Exp_TxOUTPUT_CHANNEL other) : this()
        {
            SetValues(other);
        }

        public byte TIMP017USB_Exp_TxOUTPUT_CHANNEL_OUTPUT_CHANNEL_NUMBER
        {
            get { return Get<byte>("TIMP017USB_Exp_TxOUTPUT_CHANNEL_OUTPUT_CHANNEL_NUMBER"); }
            set { Set("TIMP017USB_Exp_TxOUTPUT_CHANNEL_OUTPUT_CHANNEL_NUMBER", value); }
        }
    }

    /// <summary>
    /// Block EXP of the TIMP017USB_Exp_Tx endpoint (block 4), its values numbered as the text mappings give them.
    /// </summary>
    public class CTIMP017USB_Exp_TxEXP : CParameterBlock
    {
        public CTIMP017USB_Exp_TxEXP() : base(4)
        {
            Parameter("TIMP017USB_Exp_TxEXP_EXP_SN", 1, 129, String.Empty);
        }

        public CTIMP017USB_Exp_TxEXP(CTIMP017USB_Exp_TxEXP other) : this()
        {
            SetValues(other);
        }

        public string TIMP017USB_Exp_TxEXP_EXP_SN
        {
            get { return Get<string>("TIMP017USB_Exp_TxEXP_EXP_SN"); }
            set { Set("TIMP017USB_Exp_TxEXP_EXP_SN", value); }
        }
    }

    /// <summary>
    /// The TIMP017USB_Exp_Tx endpoint (endpoint type 30) and its blocks.
    /// </summary>
    public class CTIMP017USB_Exp_Tx : CEndPoint
    {
        public CTIMP017USB_Exp_Tx() : base(30)
        {
            TIMP017USB_Exp_TxLEVEL = Block(new CTIMP017USB_Exp_TxLEVEL());
            TIMP017USB_Exp_TxINPUT_CHANNEL = Block(new CTIMP017USB_Exp_TxINPUT_CHANNEL());
            TIMP017USB_Exp_TxOUTPUT_CHANNEL = Block(new CTIMP017USB_Exp_TxOUTPUT_CHANNEL());
            TIMP017USB_Exp_TxEXP = Block(new CTIMP017USB_Exp_TxEXP());
        }

        public CTIMP017USB_Exp_Tx(CTIMP017USB_Exp_Tx other) : this()
        {
            SetValues(other);
        }

        public CTIMP017USB_Exp_TxLEVEL TIMP017USB_Exp_TxLEVEL { get; private set; }

        public CTIMP017USB_Exp_TxINPUT_CHANNEL TIMP017USB_Exp_TxINPUT_CHANNEL { get; private set; }

        public CTIMP017USB_Exp_TxOUTPUT_CHANNEL TIMP017USB_Exp_TxOUTPUT_CHANNEL { get; private set; }

        public CTIMP017USB_Exp_TxEXP TIMP017USB_Exp_TxEXP { get; private set; }
    }
}
