using System;

namespace DaldaVan
{
    /// <summary>
    /// The Bluetooth expander endpoint (type 44) with its blocks, in block-number order.
    /// </summary>
    public class CHUD001Bluetooth_Exp : CEPAEndPoint
    {
        protected override UInt16 EndPointType { get { return 44; } }

        public CHUD001Bluetooth_Exp()
        {
            Block(new CHUD001Bluetooth_ExpLEVEL());
            Block(new CHUD001Bluetooth_ExpUNIT());
            Block(new CHUD001Bluetooth_ExpEXP());
        }

        public CHUD001Bluetooth_ExpLEVEL HUD001Bluetooth_ExpLEVEL
        {
            get { return GetBlock<CHUD001Bluetooth_ExpLEVEL>(); }
            set { SetBlock(value); }
        }

        public CHUD001Bluetooth_ExpUNIT HUD001Bluetooth_ExpUNIT
        {
            get { return GetBlock<CHUD001Bluetooth_ExpUNIT>(); }
            set { SetBlock(value); }
        }

        public CHUD001Bluetooth_ExpEXP HUD001Bluetooth_ExpEXP
        {
            get { return GetBlock<CHUD001Bluetooth_ExpEXP>(); }
            set { SetBlock(value); }
        }
    }

    /// <summary>
    /// The LEVEL block (1) of CHUD001Bluetooth_Exp.
    /// </summary>
    public class CHUD001Bluetooth_ExpLEVEL : CEPABlock
    {
        protected override UInt16 BlockNumber { get { return 1; } }

        public CHUD001Bluetooth_ExpLEVEL()
        {
            Parameter<string>("HUD001Bluetooth_ExpLEVEL_LEVEL_LABEL", 2, 0, "");
        }

        public string HUD001Bluetooth_ExpLEVEL_LEVEL_LABEL
        {
            get { return Get<string>("HUD001Bluetooth_ExpLEVEL_LEVEL_LABEL"); }
            set { Set("HUD001Bluetooth_ExpLEVEL_LEVEL_LABEL", value); }
        }
    }

    /// <summary>
    /// The UNIT block (3) of CHUD001Bluetooth_Exp.
    /// </summary>
    public class CHUD001Bluetooth_ExpUNIT : CEPABlock
    {
        protected override UInt16 BlockNumber { get { return 3; } }

        public CHUD001Bluetooth_ExpUNIT()
        {
            Parameter<string>("HUD001Bluetooth_ExpUNIT_UNIT_SN", 2, 0, "");
        }

        public string HUD001Bluetooth_ExpUNIT_UNIT_SN
        {
            get { return Get<string>("HUD001Bluetooth_ExpUNIT_UNIT_SN"); }
            set { Set("HUD001Bluetooth_ExpUNIT_UNIT_SN", value); }
        }
    }

    /// <summary>
    /// The EXP block (6) of CHUD001Bluetooth_Exp.
    /// </summary>
    public class CHUD001Bluetooth_ExpEXP : CEPABlock
    {
        protected override UInt16 BlockNumber { get { return 6; } }

        public CHUD001Bluetooth_ExpEXP()
        {
            Parameter<string>("HUD001Bluetooth_ExpEXP_EXP_SN", 1, 0, "");
            Parameter<string>("HUD001Bluetooth_ExpEXP_EXP_BT_MAC_ADDRESS", 2, 0, "");
            Parameter<string>("HUD001Bluetooth_ExpEXP_EXP_BT_PAIR_NAME", 3, 0, "");
            Parameter<string>("HUD001Bluetooth_ExpEXP_EXP_DEVICE_PAIRED_NAME", 4, 0, "");
            Parameter<decimal>("HUD001Bluetooth_ExpEXP_EXP_DISABLE", 5, 0, 0m);
            Parameter<decimal>("HUD001Bluetooth_ExpEXP_EXP_NO_AUDIO_ENABLE", 6, 0, 0m);
            Parameter<decimal>("HUD001Bluetooth_ExpEXP_EXP_NO_AUDIO_TIMEOUT", 7, 0, 0m);
            Parameter<decimal>("HUD001Bluetooth_ExpEXP_EXP_OUT_OF_RANGE_ENABLE", 8, 0, 0m);
            Parameter<decimal>("HUD001Bluetooth_ExpEXP_EXP_OUT_OF_RANGE_TIMEOUT", 9, 0, 0m);
        }

        public string HUD001Bluetooth_ExpEXP_EXP_SN
        {
            get { return Get<string>("HUD001Bluetooth_ExpEXP_EXP_SN"); }
            set { Set("HUD001Bluetooth_ExpEXP_EXP_SN", value); }
        }

        public string HUD001Bluetooth_ExpEXP_EXP_BT_MAC_ADDRESS
        {
            get { return Get<string>("HUD001Bluetooth_ExpEXP_EXP_BT_MAC_ADDRESS"); }
            set { Set("HUD001Bluetooth_ExpEXP_EXP_BT_MAC_ADDRESS", value); }
        }

        public string HUD001Bluetooth_ExpEXP_EXP_BT_PAIR_NAME
        {
            get { return Get<string>("HUD001Bluetooth_ExpEXP_EXP_BT_PAIR_NAME"); }
            set { Set("HUD001Bluetooth_ExpEXP_EXP_BT_PAIR_NAME", value); }
        }

        public string HUD001Bluetooth_ExpEXP_EXP_DEVICE_PAIRED_NAME
        {
            get { return Get<string>("HUD001Bluetooth_ExpEXP_EXP_DEVICE_PAIRED_NAME"); }
            set { Set("HUD001Bluetooth_ExpEXP_EXP_DEVICE_PAIRED_NAME", value); }
        }

        public decimal HUD001Bluetooth_ExpEXP_EXP_DISABLE
        {
            get { return Get<decimal>("HUD001Bluetooth_ExpEXP_EXP_DISABLE"); }
            set { Set("HUD001Bluetooth_ExpEXP_EXP_DISABLE", value); }
        }

        public decimal HUD001Bluetooth_ExpEXP_EXP_NO_AUDIO_ENABLE
        {
            get { return Get<decimal>("HUD001Bluetooth_ExpEXP_EXP_NO_AUDIO_ENABLE"); }
            set { Set("HUD001Bluetooth_ExpEXP_EXP_NO_AUDIO_ENABLE", value); }
        }

        public decimal HUD001Bluetooth_ExpEXP_EXP_NO_AUDIO_TIMEOUT
        {
            get { return Get<decimal>("HUD001Bluetooth_ExpEXP_EXP_NO_AUDIO_TIMEOUT"); }
            set { Set("HUD001Bluetooth_ExpEXP_EXP_NO_AUDIO_TIMEOUT", value); }
        }

        public decimal HUD001Bluetooth_ExpEXP_EXP_OUT_OF_RANGE_ENABLE
        {
            get { return Get<decimal>("HUD001Bluetooth_ExpEXP_EXP_OUT_OF_RANGE_ENABLE"); }
            set { Set("HUD001Bluetooth_ExpEXP_EXP_OUT_OF_RANGE_ENABLE", value); }
        }

        public decimal HUD001Bluetooth_ExpEXP_EXP_OUT_OF_RANGE_TIMEOUT
        {
            get { return Get<decimal>("HUD001Bluetooth_ExpEXP_EXP_OUT_OF_RANGE_TIMEOUT"); }
            set { Set("HUD001Bluetooth_ExpEXP_EXP_OUT_OF_RANGE_TIMEOUT", value); }
        }
    }
}
