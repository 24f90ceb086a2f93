using System;

namespace DaldaVan
{
    /// <summary>
    /// The USB expander transmit channel endpoint (type 30) with its blocks, in block-number order.
    /// </summary>
    public class CTIMP013USB_Exp_Tx : CEPAEndPoint
    {
        protected override UInt16 EndPointType { get { return 30; } }

        public CTIMP013USB_Exp_Tx()
        {
            Block(new CTIMP013USB_Exp_TxOUTPUT_CHANNEL());
            Block(new CTIMP013USB_Exp_TxEXP());
            Block(new CTIMP013USB_Exp_TxLEVEL());
        }

        public CTIMP013USB_Exp_TxOUTPUT_CHANNEL TIMP013USB_Exp_TxOUTPUT_CHANNEL
        {
            get { return GetBlock<CTIMP013USB_Exp_TxOUTPUT_CHANNEL>(); }
            set { SetBlock(value); }
        }

        public CTIMP013USB_Exp_TxEXP TIMP013USB_Exp_TxEXP
        {
            get { return GetBlock<CTIMP013USB_Exp_TxEXP>(); }
            set { SetBlock(value); }
        }

        public CTIMP013USB_Exp_TxLEVEL TIMP013USB_Exp_TxLEVEL
        {
            get { return GetBlock<CTIMP013USB_Exp_TxLEVEL>(); }
            set { SetBlock(value); }
        }
    }

    /// <summary>
    /// The OUTPUT_CHANNEL block (3) of CTIMP013USB_Exp_Tx.
    /// </summary>
    public class CTIMP013USB_Exp_TxOUTPUT_CHANNEL : CEPABlock
    {
        protected override UInt16 BlockNumber { get { return 3; } }

        public CTIMP013USB_Exp_TxOUTPUT_CHANNEL()
        {
            Parameter<decimal>("TIMP013USB_Exp_TxOUTPUT_CHANNEL_OUTPUT_CHANNEL_NUMBER", 1, 0, 0m);
        }

        public decimal TIMP013USB_Exp_TxOUTPUT_CHANNEL_OUTPUT_CHANNEL_NUMBER
        {
            get { return Get<decimal>("TIMP013USB_Exp_TxOUTPUT_CHANNEL_OUTPUT_CHANNEL_NUMBER"); }
            set { Set("TIMP013USB_Exp_TxOUTPUT_CHANNEL_OUTPUT_CHANNEL_NUMBER", value); }
        }
    }

    /// <summary>
    /// The EXP block (4) of CTIMP013USB_Exp_Tx.
    /// </summary>
    public class CTIMP013USB_Exp_TxEXP : CEPABlock
    {
        protected override UInt16 BlockNumber { get { return 4; } }

        public CTIMP013USB_Exp_TxEXP()
        {
            Parameter<string>("TIMP013USB_Exp_TxEXP_EXP_SN", 1, 0, "");
        }

        public string TIMP013USB_Exp_TxEXP_EXP_SN
        {
            get { return Get<string>("TIMP013USB_Exp_TxEXP_EXP_SN"); }
            set { Set("TIMP013USB_Exp_TxEXP_EXP_SN", value); }
        }
    }

    /// <summary>
    /// The LEVEL block (30) of CTIMP013USB_Exp_Tx.
    /// </summary>
    public class CTIMP013USB_Exp_TxLEVEL : CEPABlock
    {
        protected override UInt16 BlockNumber { get { return 30; } }

        public CTIMP013USB_Exp_TxLEVEL()
        {
            Parameter<decimal>("TIMP013USB_Exp_TxLEVEL_LEVEL_GAIN", 1, 0, 0m);
            Parameter<decimal>("TIMP013USB_Exp_TxLEVEL_LEVEL_MUTE", 2, 0, 0m);
            Parameter<decimal>("TIMP013USB_Exp_TxLEVEL_LEVEL_MAX_GAIN", 5, 0, 0m);
            Parameter<decimal>("TIMP013USB_Exp_TxLEVEL_LEVEL_MIN_GAIN", 6, 0, 0m);
            Parameter<string>("TIMP013USB_Exp_TxLEVEL_LEVEL_LABEL", 7, 0, "");
        }

        public decimal TIMP013USB_Exp_TxLEVEL_LEVEL_GAIN
        {
            get { return Get<decimal>("TIMP013USB_Exp_TxLEVEL_LEVEL_GAIN"); }
            set { Set("TIMP013USB_Exp_TxLEVEL_LEVEL_GAIN", value); }
        }

        public decimal TIMP013USB_Exp_TxLEVEL_LEVEL_MUTE
        {
            get { return Get<decimal>("TIMP013USB_Exp_TxLEVEL_LEVEL_MUTE"); }
            set { Set("TIMP013USB_Exp_TxLEVEL_LEVEL_MUTE", value); }
        }

        public decimal TIMP013USB_Exp_TxLEVEL_LEVEL_MAX_GAIN
        {
            get { return Get<decimal>("TIMP013USB_Exp_TxLEVEL_LEVEL_MAX_GAIN"); }
            set { Set("TIMP013USB_Exp_TxLEVEL_LEVEL_MAX_GAIN", value); }
        }

        public decimal TIMP013USB_Exp_TxLEVEL_LEVEL_MIN_GAIN
        {
            get { return Get<decimal>("TIMP013USB_Exp_TxLEVEL_LEVEL_MIN_GAIN"); }
            set { Set("TIMP013USB_Exp_TxLEVEL_LEVEL_MIN_GAIN", value); }
        }

        public string TIMP013USB_Exp_TxLEVEL_LEVEL_LABEL
        {
            get { return Get<string>("TIMP013USB_Exp_TxLEVEL_LEVEL_LABEL"); }
            set { Set("TIMP013USB_Exp_TxLEVEL_LEVEL_LABEL", value); }
        }
    }
}
