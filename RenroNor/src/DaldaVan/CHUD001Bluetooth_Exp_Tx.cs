using System;

namespace DaldaVan
{
    /// <summary>
    /// The Bluetooth expander transmit channel endpoint (type 43) with its blocks, in block-number order.
    /// </summary>
    public class CHUD001Bluetooth_Exp_Tx : CEPAEndPoint
    {
        protected override UInt16 EndPointType { get { return 43; } }

        public CHUD001Bluetooth_Exp_Tx()
        {
            Block(new CHUD001Bluetooth_Exp_TxOUTPUT_CHANNEL());
            Block(new CHUD001Bluetooth_Exp_TxEXP());
            Block(new CHUD001Bluetooth_Exp_TxLEVEL());
        }

        public CHUD001Bluetooth_Exp_TxOUTPUT_CHANNEL HUD001Bluetooth_Exp_TxOUTPUT_CHANNEL
        {
            get { return GetBlock<CHUD001Bluetooth_Exp_TxOUTPUT_CHANNEL>(); }
            set { SetBlock(value); }
        }

        public CHUD001Bluetooth_Exp_TxEXP HUD001Bluetooth_Exp_TxEXP
        {
            get { return GetBlock<CHUD001Bluetooth_Exp_TxEXP>(); }
            set { SetBlock(value); }
        }

        public CHUD001Bluetooth_Exp_TxLEVEL HUD001Bluetooth_Exp_TxLEVEL
        {
            get { return GetBlock<CHUD001Bluetooth_Exp_TxLEVEL>(); }
            set { SetBlock(value); }
        }
    }

    /// <summary>
    /// The OUTPUT_CHANNEL block (3) of CHUD001Bluetooth_Exp_Tx.
    /// </summary>
    public class CHUD001Bluetooth_Exp_TxOUTPUT_CHANNEL : CEPABlock
    {
        protected override UInt16 BlockNumber { get { return 3; } }

        public CHUD001Bluetooth_Exp_TxOUTPUT_CHANNEL()
        {
            Parameter<decimal>("HUD001Bluetooth_Exp_TxOUTPUT_CHANNEL_OUTPUT_CHANNEL_NUMBER", 1, 0, 0m);
        }

        public decimal HUD001Bluetooth_Exp_TxOUTPUT_CHANNEL_OUTPUT_CHANNEL_NUMBER
        {
            get { return Get<decimal>("HUD001Bluetooth_Exp_TxOUTPUT_CHANNEL_OUTPUT_CHANNEL_NUMBER"); }
            set { Set("HUD001Bluetooth_Exp_TxOUTPUT_CHANNEL_OUTPUT_CHANNEL_NUMBER", value); }
        }
    }

    /// <summary>
    /// The EXP block (4) of CHUD001Bluetooth_Exp_Tx.
    /// </summary>
    public class CHUD001Bluetooth_Exp_TxEXP : CEPABlock
    {
        protected override UInt16 BlockNumber { get { return 4; } }

        public CHUD001Bluetooth_Exp_TxEXP()
        {
            Parameter<string>("HUD001Bluetooth_Exp_TxEXP_EXP_SN", 1, 0, "");
        }

        public string HUD001Bluetooth_Exp_TxEXP_EXP_SN
        {
            get { return Get<string>("HUD001Bluetooth_Exp_TxEXP_EXP_SN"); }
            set { Set("HUD001Bluetooth_Exp_TxEXP_EXP_SN", value); }
        }
    }

    /// <summary>
    /// The LEVEL block (30) of CHUD001Bluetooth_Exp_Tx.
    /// </summary>
    public class CHUD001Bluetooth_Exp_TxLEVEL : CEPABlock
    {
        protected override UInt16 BlockNumber { get { return 30; } }

        public CHUD001Bluetooth_Exp_TxLEVEL()
        {
            Parameter<decimal>("HUD001Bluetooth_Exp_TxLEVEL_LEVEL_GAIN", 1, 0, 0m);
            Parameter<decimal>("HUD001Bluetooth_Exp_TxLEVEL_LEVEL_MUTE", 2, 0, 0m);
            Parameter<decimal>("HUD001Bluetooth_Exp_TxLEVEL_LEVEL_MAX_GAIN", 5, 0, 0m);
            Parameter<decimal>("HUD001Bluetooth_Exp_TxLEVEL_LEVEL_MIN_GAIN", 6, 0, 0m);
            Parameter<string>("HUD001Bluetooth_Exp_TxLEVEL_LEVEL_LABEL", 7, 0, "");
        }

        public decimal HUD001Bluetooth_Exp_TxLEVEL_LEVEL_GAIN
        {
            get { return Get<decimal>("HUD001Bluetooth_Exp_TxLEVEL_LEVEL_GAIN"); }
            set { Set("HUD001Bluetooth_Exp_TxLEVEL_LEVEL_GAIN", value); }
        }

        public decimal HUD001Bluetooth_Exp_TxLEVEL_LEVEL_MUTE
        {
            get { return Get<decimal>("HUD001Bluetooth_Exp_TxLEVEL_LEVEL_MUTE"); }
            set { Set("HUD001Bluetooth_Exp_TxLEVEL_LEVEL_MUTE", value); }
        }

        public decimal HUD001Bluetooth_Exp_TxLEVEL_LEVEL_MAX_GAIN
        {
            get { return Get<decimal>("HUD001Bluetooth_Exp_TxLEVEL_LEVEL_MAX_GAIN"); }
            set { Set("HUD001Bluetooth_Exp_TxLEVEL_LEVEL_MAX_GAIN", value); }
        }

        public decimal HUD001Bluetooth_Exp_TxLEVEL_LEVEL_MIN_GAIN
        {
            get { return Get<decimal>("HUD001Bluetooth_Exp_TxLEVEL_LEVEL_MIN_GAIN"); }
            set { Set("HUD001Bluetooth_Exp_TxLEVEL_LEVEL_MIN_GAIN", value); }
        }

        public string HUD001Bluetooth_Exp_TxLEVEL_LEVEL_LABEL
        {
            get { return Get<string>("HUD001Bluetooth_Exp_TxLEVEL_LEVEL_LABEL"); }
            set { Set("HUD001Bluetooth_Exp_TxLEVEL_LEVEL_LABEL", value); }
        }
    }
}
