using System;

namespace DaldaVan
{
    /// <summary>
    /// The Bluetooth expander receive channel endpoint (type 42) with its blocks, in block-number order.
    /// </summary>
    public class CHUD001Bluetooth_Exp_Rx : CEPAEndPoint
    {
        protected override UInt16 EndPointType { get { return 42; } }

        public CHUD001Bluetooth_Exp_Rx()
        {
            Block(new CHUD001Bluetooth_Exp_RxINPUT_CHANNEL());
            Block(new CHUD001Bluetooth_Exp_RxOUTPUT_CHANNEL());
            Block(new CHUD001Bluetooth_Exp_RxEXP());
            Block(new CHUD001Bluetooth_Exp_RxLEVEL());
        }

        public CHUD001Bluetooth_Exp_RxINPUT_CHANNEL HUD001Bluetooth_Exp_RxINPUT_CHANNEL
        {
            get { return GetBlock<CHUD001Bluetooth_Exp_RxINPUT_CHANNEL>(); }
            set { SetBlock(value); }
        }

        public CHUD001Bluetooth_Exp_RxOUTPUT_CHANNEL HUD001Bluetooth_Exp_RxOUTPUT_CHANNEL
        {
            get { return GetBlock<CHUD001Bluetooth_Exp_RxOUTPUT_CHANNEL>(); }
            set { SetBlock(value); }
        }

        public CHUD001Bluetooth_Exp_RxEXP HUD001Bluetooth_Exp_RxEXP
        {
            get { return GetBlock<CHUD001Bluetooth_Exp_RxEXP>(); }
            set { SetBlock(value); }
        }

        public CHUD001Bluetooth_Exp_RxLEVEL HUD001Bluetooth_Exp_RxLEVEL
        {
            get { return GetBlock<CHUD001Bluetooth_Exp_RxLEVEL>(); }
            set { SetBlock(value); }
        }
    }

    /// <summary>
    /// The INPUT_CHANNEL block (2) of CHUD001Bluetooth_Exp_Rx.
    /// </summary>
    public class CHUD001Bluetooth_Exp_RxINPUT_CHANNEL : CEPABlock
    {
        protected override UInt16 BlockNumber { get { return 2; } }

        public CHUD001Bluetooth_Exp_RxINPUT_CHANNEL()
        {
            Parameter<decimal>("HUD001Bluetooth_Exp_RxINPUT_CHANNEL_INPUT_CHANNEL_NUMBER", 1, 0, 0m);
        }

        public decimal HUD001Bluetooth_Exp_RxINPUT_CHANNEL_INPUT_CHANNEL_NUMBER
        {
            get { return Get<decimal>("HUD001Bluetooth_Exp_RxINPUT_CHANNEL_INPUT_CHANNEL_NUMBER"); }
            set { Set("HUD001Bluetooth_Exp_RxINPUT_CHANNEL_INPUT_CHANNEL_NUMBER", value); }
        }
    }

    /// <summary>
    /// The OUTPUT_CHANNEL block (3) of CHUD001Bluetooth_Exp_Rx.
    /// </summary>
    public class CHUD001Bluetooth_Exp_RxOUTPUT_CHANNEL : CEPABlock
    {
        protected override UInt16 BlockNumber { get { return 3; } }

        public CHUD001Bluetooth_Exp_RxOUTPUT_CHANNEL()
        {
            Parameter<decimal>("HUD001Bluetooth_Exp_RxOUTPUT_CHANNEL_OUTPUT_CHANNEL_NUMBER", 1, 0, 0m);
        }

        public decimal HUD001Bluetooth_Exp_RxOUTPUT_CHANNEL_OUTPUT_CHANNEL_NUMBER
        {
            get { return Get<decimal>("HUD001Bluetooth_Exp_RxOUTPUT_CHANNEL_OUTPUT_CHANNEL_NUMBER"); }
            set { Set("HUD001Bluetooth_Exp_RxOUTPUT_CHANNEL_OUTPUT_CHANNEL_NUMBER", value); }
        }
    }

    /// <summary>
    /// The EXP block (4) of CHUD001Bluetooth_Exp_Rx.
    /// </summary>
    public class CHUD001Bluetooth_Exp_RxEXP : CEPABlock
    {
        protected override UInt16 BlockNumber { get { return 4; } }

        public CHUD001Bluetooth_Exp_RxEXP()
        {
            Parameter<string>("HUD001Bluetooth_Exp_RxEXP_EXP_SN", 1, 0, "");
        }

        public string HUD001Bluetooth_Exp_RxEXP_EXP_SN
        {
            get { return Get<string>("HUD001Bluetooth_Exp_RxEXP_EXP_SN"); }
            set { Set("HUD001Bluetooth_Exp_RxEXP_EXP_SN", value); }
        }
    }

    /// <summary>
    /// The LEVEL block (29) of CHUD001Bluetooth_Exp_Rx.
    /// </summary>
    public class CHUD001Bluetooth_Exp_RxLEVEL : CEPABlock
    {
        protected override UInt16 BlockNumber { get { return 29; } }

        public CHUD001Bluetooth_Exp_RxLEVEL()
        {
            Parameter<decimal>("HUD001Bluetooth_Exp_RxLEVEL_LEVEL_GAIN", 1, 0, 0m);
            Parameter<decimal>("HUD001Bluetooth_Exp_RxLEVEL_LEVEL_MUTE", 2, 0, 0m);
            Parameter<decimal>("HUD001Bluetooth_Exp_RxLEVEL_LEVEL_MAX_GAIN", 5, 0, 0m);
            Parameter<decimal>("HUD001Bluetooth_Exp_RxLEVEL_LEVEL_MIN_GAIN", 6, 0, 0m);
            Parameter<string>("HUD001Bluetooth_Exp_RxLEVEL_LEVEL_LABEL", 7, 0, "");
        }

        public decimal HUD001Bluetooth_Exp_RxLEVEL_LEVEL_GAIN
        {
            get { return Get<decimal>("HUD001Bluetooth_Exp_RxLEVEL_LEVEL_GAIN"); }
            set { Set("HUD001Bluetooth_Exp_RxLEVEL_LEVEL_GAIN", value); }
        }

        public decimal HUD001Bluetooth_Exp_RxLEVEL_LEVEL_MUTE
        {
            get { return Get<decimal>("HUD001Bluetooth_Exp_RxLEVEL_LEVEL_MUTE"); }
            set { Set("HUD001Bluetooth_Exp_RxLEVEL_LEVEL_MUTE", value); }
        }

        public decimal HUD001Bluetooth_Exp_RxLEVEL_LEVEL_MAX_GAIN
        {
            get { return Get<decimal>("HUD001Bluetooth_Exp_RxLEVEL_LEVEL_MAX_GAIN"); }
            set { Set("HUD001Bluetooth_Exp_RxLEVEL_LEVEL_MAX_GAIN", value); }
        }

        public decimal HUD001Bluetooth_Exp_RxLEVEL_LEVEL_MIN_GAIN
        {
            get { return Get<decimal>("HUD001Bluetooth_Exp_RxLEVEL_LEVEL_MIN_GAIN"); }
            set { Set("HUD001Bluetooth_Exp_RxLEVEL_LEVEL_MIN_GAIN", value); }
        }

        public string HUD001Bluetooth_Exp_RxLEVEL_LEVEL_LABEL
        {
            get { return Get<string>("HUD001Bluetooth_Exp_RxLEVEL_LEVEL_LABEL"); }
            set { Set("HUD001Bluetooth_Exp_RxLEVEL_LEVEL_LABEL", value); }
        }
    }
}
