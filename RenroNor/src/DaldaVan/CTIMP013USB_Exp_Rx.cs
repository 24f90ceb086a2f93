using System;

namespace DaldaVan
{
    /// <summary>
    /// The USB expander receive channel endpoint (type 29) with its blocks, in block-number order.
    /// </summary>
    public class CTIMP013USB_Exp_Rx : CEPAEndPoint
    {
        protected override UInt16 EndPointType { get { return 29; } }

        public CTIMP013USB_Exp_Rx()
        {
            Block(new CTIMP013USB_Exp_RxINPUT_CHANNEL());
            Block(new CTIMP013USB_Exp_RxEXP());
            Block(new CTIMP013USB_Exp_RxLEVEL());
        }

        public CTIMP013USB_Exp_RxINPUT_CHANNEL TIMP013USB_Exp_RxINPUT_CHANNEL
        {
            get { return GetBlock<CTIMP013USB_Exp_RxINPUT_CHANNEL>(); }
            set { SetBlock(value); }
        }

        public CTIMP013USB_Exp_RxEXP TIMP013USB_Exp_RxEXP
        {
            get { return GetBlock<CTIMP013USB_Exp_RxEXP>(); }
            set { SetBlock(value); }
        }

        public CTIMP013USB_Exp_RxLEVEL TIMP013USB_Exp_RxLEVEL
        {
            get { return GetBlock<CTIMP013USB_Exp_RxLEVEL>(); }
            set { SetBlock(value); }
        }
    }

    /// <summary>
    /// The INPUT_CHANNEL block (2) of CTIMP013USB_Exp_Rx.
    /// </summary>
    public class CTIMP013USB_Exp_RxINPUT_CHANNEL : CEPABlock
    {
        protected override UInt16 BlockNumber { get { return 2; } }

        public CTIMP013USB_Exp_RxINPUT_CHANNEL()
        {
            Parameter<decimal>("TIMP013USB_Exp_RxINPUT_CHANNEL_INPUT_CHANNEL_NUMBER", 1, 0, 0m);
        }

        public decimal TIMP013USB_Exp_RxINPUT_CHANNEL_INPUT_CHANNEL_NUMBER
        {
            get { return Get<decimal>("TIMP013USB_Exp_RxINPUT_CHANNEL_INPUT_CHANNEL_NUMBER"); }
            set { Set("TIMP013USB_Exp_RxINPUT_CHANNEL_INPUT_CHANNEL_NUMBER", value); }
        }
    }

    /// <summary>
    /// The EXP block (4) of CTIMP013USB_Exp_Rx.
    /// </summary>
    public class CTIMP013USB_Exp_RxEXP : CEPABlock
    {
        protected override UInt16 BlockNumber { get { return 4; } }

        public CTIMP013USB_Exp_RxEXP()
        {
            Parameter<string>("TIMP013USB_Exp_RxEXP_EXP_SN", 1, 0, "");
        }

        public string TIMP013USB_Exp_RxEXP_EXP_SN
        {
            get { return Get<string>("TIMP013USB_Exp_RxEXP_EXP_SN"); }
            set { Set("TIMP013USB_Exp_RxEXP_EXP_SN", value); }
        }
    }

    /// <summary>
    /// The LEVEL block (29) of CTIMP013USB_Exp_Rx.
    /// </summary>
    public class CTIMP013USB_Exp_RxLEVEL : CEPABlock
    {
        protected override UInt16 BlockNumber { get { return 29; } }

        public CTIMP013USB_Exp_RxLEVEL()
        {
            Parameter<decimal>("TIMP013USB_Exp_RxLEVEL_LEVEL_GAIN", 1, 0, 0m);
            Parameter<decimal>("TIMP013USB_Exp_RxLEVEL_LEVEL_MUTE", 2, 0, 0m);
            Parameter<decimal>("TIMP013USB_Exp_RxLEVEL_LEVEL_MAX_GAIN", 5, 0, 0m);
            Parameter<decimal>("TIMP013USB_Exp_RxLEVEL_LEVEL_MIN_GAIN", 6, 0, 0m);
            Parameter<string>("TIMP013USB_Exp_RxLEVEL_LEVEL_LABEL", 7, 0, "");
        }

        public decimal TIMP013USB_Exp_RxLEVEL_LEVEL_GAIN
        {
            get { return Get<decimal>("TIMP013USB_Exp_RxLEVEL_LEVEL_GAIN"); }
            set { Set("TIMP013USB_Exp_RxLEVEL_LEVEL_GAIN", value); }
        }

        public decimal TIMP013USB_Exp_RxLEVEL_LEVEL_MUTE
        {
            get { return Get<decimal>("TIMP013USB_Exp_RxLEVEL_LEVEL_MUTE"); }
            set { Set("TIMP013USB_Exp_RxLEVEL_LEVEL_MUTE", value); }
        }

        public decimal TIMP013USB_Exp_RxLEVEL_LEVEL_MAX_GAIN
        {
            get { return Get<decimal>("TIMP013USB_Exp_RxLEVEL_LEVEL_MAX_GAIN"); }
            set { Set("TIMP013USB_Exp_RxLEVEL_LEVEL_MAX_GAIN", value); }
        }

        public decimal TIMP013USB_Exp_RxLEVEL_LEVEL_MIN_GAIN
        {
            get { return Get<decimal>("TIMP013USB_Exp_RxLEVEL_LEVEL_MIN_GAIN"); }
            set { Set("TIMP013USB_Exp_RxLEVEL_LEVEL_MIN_GAIN", value); }
        }

        public string TIMP013USB_Exp_RxLEVEL_LEVEL_LABEL
        {
            get { return Get<string>("TIMP013USB_Exp_RxLEVEL_LEVEL_LABEL"); }
            set { Set("TIMP013USB_Exp_RxLEVEL_LEVEL_LABEL", value); }
        }
    }
}
