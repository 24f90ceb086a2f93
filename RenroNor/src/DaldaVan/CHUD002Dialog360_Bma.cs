using System;

namespace DaldaVan
{
    /// <summary>
    /// The Dialog 360 beamforming microphone endpoint (type 53) with its blocks, in block-number order.
    /// </summary>
    public class CHUD002Dialog360_Bma : CEPAEndPoint
    {
        protected override UInt16 EndPointType { get { return 53; } }

        public CHUD002Dialog360_Bma()
        {
            Block(new CHUD002Dialog360_BmaLEVEL());
            Block(new CHUD002Dialog360_BmaBEAMS());
            Block(new CHUD002Dialog360_BmaLED_CONTROL());
            Block(new CHUD002Dialog360_BmaBF());
            Block(new CHUD002Dialog360_BmaINPUT_CHANNEL());
            Block(new CHUD002Dialog360_BmaOUTPUT_CHANNEL());
            Block(new CHUD002Dialog360_BmaFILTER_1());
            Block(new CHUD002Dialog360_BmaFILTER_2());
            Block(new CHUD002Dialog360_BmaFILTER_3());
            Block(new CHUD002Dialog360_BmaFILTER_4());
            Block(new CHUD002Dialog360_BmaEBUSS());
            Block(new CHUD002Dialog360_BmaUNIT());
            Block(new CHUD002Dialog360_BmaVERSION());
            Block(new CHUD002Dialog360_BmaLOCATE());
            Block(new CHUD002Dialog360_BmaEXP());
        }

        public CHUD002Dialog360_BmaLEVEL HUD002Dialog360_BmaLEVEL
        {
            get { return GetBlock<CHUD002Dialog360_BmaLEVEL>(); }
            set { SetBlock(value); }
        }

        public CHUD002Dialog360_BmaBEAMS HUD002Dialog360_BmaBEAMS
        {
            get { return GetBlock<CHUD002Dialog360_BmaBEAMS>(); }
            set { SetBlock(value); }
        }

        public CHUD002Dialog360_BmaLED_CONTROL HUD002Dialog360_BmaLED_CONTROL
        {
            get { return GetBlock<CHUD002Dialog360_BmaLED_CONTROL>(); }
            set { SetBlock(value); }
        }

        public CHUD002Dialog360_BmaBF HUD002Dialog360_BmaBF
        {
            get { return GetBlock<CHUD002Dialog360_BmaBF>(); }
            set { SetBlock(value); }
        }

        public CHUD002Dialog360_BmaINPUT_CHANNEL HUD002Dialog360_BmaINPUT_CHANNEL
        {
            get { return GetBlock<CHUD002Dialog360_BmaINPUT_CHANNEL>(); }
            set { SetBlock(value); }
        }

        public CHUD002Dialog360_BmaOUTPUT_CHANNEL HUD002Dialog360_BmaOUTPUT_CHANNEL
        {
            get { return GetBlock<CHUD002Dialog360_BmaOUTPUT_CHANNEL>(); }
            set { SetBlock(value); }
        }

        public CHUD002Dialog360_BmaFILTER_1 HUD002Dialog360_BmaFILTER_1
        {
            get { return GetBlock<CHUD002Dialog360_BmaFILTER_1>(); }
            set { SetBlock(value); }
        }

        public CHUD002Dialog360_BmaFILTER_2 HUD002Dialog360_BmaFILTER_2
        {
            get { return GetBlock<CHUD002Dialog360_BmaFILTER_2>(); }
            set { SetBlock(value); }
        }

        public CHUD002Dialog360_BmaFILTER_3 HUD002Dialog360_BmaFILTER_3
        {
            get { return GetBlock<CHUD002Dialog360_BmaFILTER_3>(); }
            set { SetBlock(value); }
        }

        public CHUD002Dialog360_BmaFILTER_4 HUD002Dialog360_BmaFILTER_4
        {
            get { return GetBlock<CHUD002Dialog360_BmaFILTER_4>(); }
            set { SetBlock(value); }
        }

        public CHUD002Dialog360_BmaEBUSS HUD002Dialog360_BmaEBUSS
        {
            get { return GetBlock<CHUD002Dialog360_BmaEBUSS>(); }
            set { SetBlock(value); }
        }

        public CHUD002Dialog360_BmaUNIT HUD002Dialog360_BmaUNIT
        {
            get { return GetBlock<CHUD002Dialog360_BmaUNIT>(); }
            set { SetBlock(value); }
        }

        public CHUD002Dialog360_BmaVERSION HUD002Dialog360_BmaVERSION
        {
            get { return GetBlock<CHUD002Dialog360_BmaVERSION>(); }
            set { SetBlock(value); }
        }

        public CHUD002Dialog360_BmaLOCATE HUD002Dialog360_BmaLOCATE
        {
            get { return GetBlock<CHUD002Dialog360_BmaLOCATE>(); }
            set { SetBlock(value); }
        }

        public CHUD002Dialog360_BmaEXP HUD002Dialog360_BmaEXP
        {
            get { return GetBlock<CHUD002Dialog360_BmaEXP>(); }
            set { SetBlock(value); }
        }
    }

    /// <summary>
    /// The LEVEL block (1) of CHUD002Dialog360_Bma.
    /// </summary>
    public class CHUD002Dialog360_BmaLEVEL : CEPABlock
    {
        protected override UInt16 BlockNumber { get { return 1; } }

        public CHUD002Dialog360_BmaLEVEL()
        {
            Parameter<decimal>("HUD002Dialog360_BmaLEVEL_LEVEL_GAIN", 1, 0, 0m);
            Parameter<decimal>("HUD002Dialog360_BmaLEVEL_LEVEL_MUTE", 2, 0, 0m);
            Parameter<decimal>("HUD002Dialog360_BmaLEVEL_LEVEL_MAX_GAIN", 5, 0, 0m);
            Parameter<decimal>("HUD002Dialog360_BmaLEVEL_LEVEL_MIN_GAIN", 6, 0, 0m);
            Parameter<string>("HUD002Dialog360_BmaLEVEL_LEVEL_LABEL", 7, 0, "");
        }

        public decimal HUD002Dialog360_BmaLEVEL_LEVEL_GAIN
        {
            get { return Get<decimal>("HUD002Dialog360_BmaLEVEL_LEVEL_GAIN"); }
            set { Set("HUD002Dialog360_BmaLEVEL_LEVEL_GAIN", value); }
        }

        public decimal HUD002Dialog360_BmaLEVEL_LEVEL_MUTE
        {
            get { return Get<decimal>("HUD002Dialog360_BmaLEVEL_LEVEL_MUTE"); }
            set { Set("HUD002Dialog360_BmaLEVEL_LEVEL_MUTE", value); }
        }

        public decimal HUD002Dialog360_BmaLEVEL_LEVEL_MAX_GAIN
        {
            get { return Get<decimal>("HUD002Dialog360_BmaLEVEL_LEVEL_MAX_GAIN"); }
            set { Set("HUD002Dialog360_BmaLEVEL_LEVEL_MAX_GAIN", value); }
        }

        public decimal HUD002Dialog360_BmaLEVEL_LEVEL_MIN_GAIN
        {
            get { return Get<decimal>("HUD002Dialog360_BmaLEVEL_LEVEL_MIN_GAIN"); }
            set { Set("HUD002Dialog360_BmaLEVEL_LEVEL_MIN_GAIN", value); }
        }

        public string HUD002Dialog360_BmaLEVEL_LEVEL_LABEL
        {
            get { return Get<string>("HUD002Dialog360_BmaLEVEL_LEVEL_LABEL"); }
            set { Set("HUD002Dialog360_BmaLEVEL_LEVEL_LABEL", value); }
        }
    }

    /// <summary>
    /// The BEAMS block (2) of CHUD002Dialog360_Bma.
    /// </summary>
    public class CHUD002Dialog360_BmaBEAMS : CEPABlock
    {
        protected override UInt16 BlockNumber { get { return 2; } }

        public CHUD002Dialog360_BmaBEAMS()
        {
            Parameter<decimal>("HUD002Dialog360_BmaBEAMS_BEAMS_HEIGHT", 1, 0, 0m);
            Parameter<decimal>("HUD002Dialog360_BmaBEAMS_BEAMS_HIGH_PASS", 2, 0, 0m);
            Parameter<decimal>("HUD002Dialog360_BmaBEAMS_BEAMS_HOLD_TIME", 3, 0, 0m);
            Parameter<decimal>("HUD002Dialog360_BmaBEAMS_BEAMS_HUM_FILTER", 4, 0, 0m);
            Parameter<decimal>("HUD002Dialog360_BmaBEAMS_BEAMS_LOW_PASS", 5, 0, 0m);
            Parameter<decimal>("HUD002Dialog360_BmaBEAMS_BEAMS_OFF_ATTEN", 6, 0, 0m);
            Parameter<decimal>("HUD002Dialog360_BmaBEAMS_BEAMS_PATTERN", 7, 0, 0m);
            Parameter<decimal>("HUD002Dialog360_BmaBEAMS_BEAMS_ROTATION", 8, 0, 0m);
            Parameter<decimal>("HUD002Dialog360_BmaBEAMS_BEAMS_SENSITIVITY", 9, 0, 0m);
            Parameter<decimal>("HUD002Dialog360_BmaBEAMS_BEAMS_SIZE", 10, 0, 0m);
        }

        public decimal HUD002Dialog360_BmaBEAMS_BEAMS_HEIGHT
        {
            get { return Get<decimal>("HUD002Dialog360_BmaBEAMS_BEAMS_HEIGHT"); }
            set { Set("HUD002Dialog360_BmaBEAMS_BEAMS_HEIGHT", value); }
        }

        public decimal HUD002Dialog360_BmaBEAMS_BEAMS_HIGH_PASS
        {
            get { return Get<decimal>("HUD002Dialog360_BmaBEAMS_BEAMS_HIGH_PASS"); }
            set { Set("HUD002Dialog360_BmaBEAMS_BEAMS_HIGH_PASS", value); }
        }

        public decimal HUD002Dialog360_BmaBEAMS_BEAMS_HOLD_TIME
        {
            get { return Get<decimal>("HUD002Dialog360_BmaBEAMS_BEAMS_HOLD_TIME"); }
            set { Set("HUD002Dialog360_BmaBEAMS_BEAMS_HOLD_TIME", value); }
        }

        public decimal HUD002Dialog360_BmaBEAMS_BEAMS_HUM_FILTER
        {
            get { return Get<decimal>("HUD002Dialog360_BmaBEAMS_BEAMS_HUM_FILTER"); }
            set { Set("HUD002Dialog360_BmaBEAMS_BEAMS_HUM_FILTER", value); }
        }

        public decimal HUD002Dialog360_BmaBEAMS_BEAMS_LOW_PASS
        {
            get { return Get<decimal>("HUD002Dialog360_BmaBEAMS_BEAMS_LOW_PASS"); }
            set { Set("HUD002Dialog360_BmaBEAMS_BEAMS_LOW_PASS", value); }
        }

        public decimal HUD002Dialog360_BmaBEAMS_BEAMS_OFF_ATTEN
        {
            get { return Get<decimal>("HUD002Dialog360_BmaBEAMS_BEAMS_OFF_ATTEN"); }
            set { Set("HUD002Dialog360_BmaBEAMS_BEAMS_OFF_ATTEN", value); }
        }

        public decimal HUD002Dialog360_BmaBEAMS_BEAMS_PATTERN
        {
            get { return Get<decimal>("HUD002Dialog360_BmaBEAMS_BEAMS_PATTERN"); }
            set { Set("HUD002Dialog360_BmaBEAMS_BEAMS_PATTERN", value); }
        }

        public decimal HUD002Dialog360_BmaBEAMS_BEAMS_ROTATION
        {
            get { return Get<decimal>("HUD002Dialog360_BmaBEAMS_BEAMS_ROTATION"); }
            set { Set("HUD002Dialog360_BmaBEAMS_BEAMS_ROTATION", value); }
        }

        public decimal HUD002Dialog360_BmaBEAMS_BEAMS_SENSITIVITY
        {
            get { return Get<decimal>("HUD002Dialog360_BmaBEAMS_BEAMS_SENSITIVITY"); }
            set { Set("HUD002Dialog360_BmaBEAMS_BEAMS_SENSITIVITY", value); }
        }

        public decimal HUD002Dialog360_BmaBEAMS_BEAMS_SIZE
        {
            get { return Get<decimal>("HUD002Dialog360_BmaBEAMS_BEAMS_SIZE"); }
            set { Set("HUD002Dialog360_BmaBEAMS_BEAMS_SIZE", value); }
        }
    }

    /// <summary>
    /// The LED_CONTROL block (3) of CHUD002Dialog360_Bma.
    /// </summary>
    public class CHUD002Dialog360_BmaLED_CONTROL : CEPABlock
    {
        protected override UInt16 BlockNumber { get { return 3; } }

        public CHUD002Dialog360_BmaLED_CONTROL()
        {
            Parameter<decimal>("HUD002Dialog360_BmaLED_CONTROL_LED_CONTROL_MUTE_BLINK", 1, 0, 0m);
            Parameter<decimal>("HUD002Dialog360_BmaLED_CONTROL_LED_CONTROL_MUTE_BRIGHTNESS", 2, 0, 0m);
            Parameter<decimal>("HUD002Dialog360_BmaLED_CONTROL_LED_CONTROL_MUTE_COLOR", 3, 0, 0m);
            Parameter<decimal>("HUD002Dialog360_BmaLED_CONTROL_LED_CONTROL_UNMUTE_BLINK", 4, 0, 0m);
            Parameter<decimal>("HUD002Dialog360_BmaLED_CONTROL_LED_CONTROL_UNMUTE_BRIGHTNESS", 5, 0, 0m);
            Parameter<decimal>("HUD002Dialog360_BmaLED_CONTROL_LED_CONTROL_UNMUTE_COLOR", 6, 0, 0m);
        }

        public decimal HUD002Dialog360_BmaLED_CONTROL_LED_CONTROL_MUTE_BLINK
        {
            get { return Get<decimal>("HUD002Dialog360_BmaLED_CONTROL_LED_CONTROL_MUTE_BLINK"); }
            set { Set("HUD002Dialog360_BmaLED_CONTROL_LED_CONTROL_MUTE_BLINK", value); }
        }

        public decimal HUD002Dialog360_BmaLED_CONTROL_LED_CONTROL_MUTE_BRIGHTNESS
        {
            get { return Get<decimal>("HUD002Dialog360_BmaLED_CONTROL_LED_CONTROL_MUTE_BRIGHTNESS"); }
            set { Set("HUD002Dialog360_BmaLED_CONTROL_LED_CONTROL_MUTE_BRIGHTNESS", value); }
        }

        public decimal HUD002Dialog360_BmaLED_CONTROL_LED_CONTROL_MUTE_COLOR
        {
            get { return Get<decimal>("HUD002Dialog360_BmaLED_CONTROL_LED_CONTROL_MUTE_COLOR"); }
            set { Set("HUD002Dialog360_BmaLED_CONTROL_LED_CONTROL_MUTE_COLOR", value); }
        }

        public decimal HUD002Dialog360_BmaLED_CONTROL_LED_CONTROL_UNMUTE_BLINK
        {
            get { return Get<decimal>("HUD002Dialog360_BmaLED_CONTROL_LED_CONTROL_UNMUTE_BLINK"); }
            set { Set("HUD002Dialog360_BmaLED_CONTROL_LED_CONTROL_UNMUTE_BLINK", value); }
        }

        public decimal HUD002Dialog360_BmaLED_CONTROL_LED_CONTROL_UNMUTE_BRIGHTNESS
        {
            get { return Get<decimal>("HUD002Dialog360_BmaLED_CONTROL_LED_CONTROL_UNMUTE_BRIGHTNESS"); }
            set { Set("HUD002Dialog360_BmaLED_CONTROL_LED_CONTROL_UNMUTE_BRIGHTNESS", value); }
        }

        public decimal HUD002Dialog360_BmaLED_CONTROL_LED_CONTROL_UNMUTE_COLOR
        {
            get { return Get<decimal>("HUD002Dialog360_BmaLED_CONTROL_LED_CONTROL_UNMUTE_COLOR"); }
            set { Set("HUD002Dialog360_BmaLED_CONTROL_LED_CONTROL_UNMUTE_COLOR", value); }
        }
    }

    /// <summary>
    /// The BF block (7) of CHUD002Dialog360_Bma.
    /// </summary>
    public class CHUD002Dialog360_BmaBF : CEPABlock
    {
        protected override UInt16 BlockNumber { get { return 7; } }

        public CHUD002Dialog360_BmaBF()
        {
            Parameter<decimal>("HUD002Dialog360_BmaBF_BF_ZONE_10", 1, 0, 0m);
            Parameter<decimal>("HUD002Dialog360_BmaBF_BF_ZONE_10_MUTE", 2, 0, 0m);
            Parameter<decimal>("HUD002Dialog360_BmaBF_BF_ZONE_11", 3, 0, 0m);
            Parameter<decimal>("HUD002Dialog360_BmaBF_BF_ZONE_11_MUTE", 4, 0, 0m);
            Parameter<decimal>("HUD002Dialog360_BmaBF_BF_ZONE_1", 5, 0, 0m);
            Parameter<decimal>("HUD002Dialog360_BmaBF_BF_ZONE_2", 6, 0, 0m);
            Parameter<decimal>("HUD002Dialog360_BmaBF_BF_ZONE_3", 7, 0, 0m);
            Parameter<decimal>("HUD002Dialog360_BmaBF_BF_ZONE_4", 8, 0, 0m);
            Parameter<decimal>("HUD002Dialog360_BmaBF_BF_ZONE_5", 9, 0, 0m);
            Parameter<decimal>("HUD002Dialog360_BmaBF_BF_ZONE_6", 10, 0, 0m);
            Parameter<string>("HUD002Dialog360_BmaBF_BF_MUTE_ON", 11, 0, "");
            Parameter<string>("HUD002Dialog360_BmaBF_BF_MUTE_OFF", 12, 0, "");
            Parameter<decimal>("HUD002Dialog360_BmaBF_BF_ZONE_12", 13, 0, 0m);
            Parameter<string>("HUD002Dialog360_BmaBF_BF_PCB_NUMBER", 14, 0, "");
            Parameter<decimal>("HUD002Dialog360_BmaBF_BF_ZONE_12_MUTE", 15, 0, 0m);
            Parameter<decimal>("HUD002Dialog360_BmaBF_BF_ZONE_1_MUTE", 16, 0, 0m);
            Parameter<decimal>("HUD002Dialog360_BmaBF_BF_ZONE_2_MUTE", 17, 0, 0m);
            Parameter<decimal>("HUD002Dialog360_BmaBF_BF_ZONE_3_MUTE", 18, 0, 0m);
            Parameter<decimal>("HUD002Dialog360_BmaBF_BF_ZONE_4_MUTE", 19, 0, 0m);
            Parameter<decimal>("HUD002Dialog360_BmaBF_BF_ZONE_5_MUTE", 20, 0, 0m);
            Parameter<decimal>("HUD002Dialog360_BmaBF_BF_ZONE_6_MUTE", 21, 0, 0m);
            Parameter<decimal>("HUD002Dialog360_BmaBF_BF_ZONE_7", 22, 0, 0m);
            Parameter<decimal>("HUD002Dialog360_BmaBF_BF_ZONE_7_MUTE", 23, 0, 0m);
            Parameter<decimal>("HUD002Dialog360_BmaBF_BF_ZONE_8", 24, 0, 0m);
            Parameter<decimal>("HUD002Dialog360_BmaBF_BF_ZONE_8_MUTE", 25, 0, 0m);
            Parameter<decimal>("HUD002Dialog360_BmaBF_BF_ZONE_9", 26, 0, 0m);
            Parameter<decimal>("HUD002Dialog360_BmaBF_BF_ZONE_9_MUTE", 27, 0, 0m);
        }

        public decimal HUD002Dialog360_BmaBF_BF_ZONE_10
        {
            get { return Get<decimal>("HUD002Dialog360_BmaBF_BF_ZONE_10"); }
            set { Set("HUD002Dialog360_BmaBF_BF_ZONE_10", value); }
        }

        public decimal HUD002Dialog360_BmaBF_BF_ZONE_10_MUTE
        {
            get { return Get<decimal>("HUD002Dialog360_BmaBF_BF_ZONE_10_MUTE"); }
            set { Set("HUD002Dialog360_BmaBF_BF_ZONE_10_MUTE", value); }
        }

        public decimal HUD002Dialog360_BmaBF_BF_ZONE_11
        {
            get { return Get<decimal>("HUD002Dialog360_BmaBF_BF_ZONE_11"); }
            set { Set("HUD002Dialog360_BmaBF_BF_ZONE_11", value); }
        }

        public decimal HUD002Dialog360_BmaBF_BF_ZONE_11_MUTE
        {
            get { return Get<decimal>("HUD002Dialog360_BmaBF_BF_ZONE_11_MUTE"); }
            set { Set("HUD002Dialog360_BmaBF_BF_ZONE_11_MUTE", value); }
        }

        public decimal HUD002Dialog360_BmaBF_BF_ZONE_1
        {
            get { return Get<decimal>("HUD002Dialog360_BmaBF_BF_ZONE_1"); }
            set { Set("HUD002Dialog360_BmaBF_BF_ZONE_1", value); }
        }

        public decimal HUD002Dialog360_BmaBF_BF_ZONE_2
        {
            get { return Get<decimal>("HUD002Dialog360_BmaBF_BF_ZONE_2"); }
            set { Set("HUD002Dialog360_BmaBF_BF_ZONE_2", value); }
        }

        public decimal HUD002Dialog360_BmaBF_BF_ZONE_3
        {
            get { return Get<decimal>("HUD002Dialog360_BmaBF_BF_ZONE_3"); }
            set { Set("HUD002Dialog360_BmaBF_BF_ZONE_3", value); }
        }

        public decimal HUD002Dialog360_BmaBF_BF_ZONE_4
        {
            get { return Get<decimal>("HUD002Dialog360_BmaBF_BF_ZONE_4"); }
            set { Set("HUD002Dialog360_BmaBF_BF_ZONE_4", value); }
        }

        public decimal HUD002Dialog360_BmaBF_BF_ZONE_5
        {
            get { return Get<decimal>("HUD002Dialog360_BmaBF_BF_ZONE_5"); }
            set { Set("HUD002Dialog360_BmaBF_BF_ZONE_5", value); }
        }

        public decimal HUD002Dialog360_BmaBF_BF_ZONE_6
        {
            get { return Get<decimal>("HUD002Dialog360_BmaBF_BF_ZONE_6"); }
            set { Set("HUD002Dialog360_BmaBF_BF_ZONE_6", value); }
        }

        public string HUD002Dialog360_BmaBF_BF_MUTE_ON
        {
            get { return Get<string>("HUD002Dialog360_BmaBF_BF_MUTE_ON"); }
            set { Set("HUD002Dialog360_BmaBF_BF_MUTE_ON", value); }
        }

        public string HUD002Dialog360_BmaBF_BF_MUTE_OFF
        {
            get { return Get<string>("HUD002Dialog360_BmaBF_BF_MUTE_OFF"); }
            set { Set("HUD002Dialog360_BmaBF_BF_MUTE_OFF", value); }
        }

        public decimal HUD002Dialog360_BmaBF_BF_ZONE_12
        {
            get { return Get<decimal>("HUD002Dialog360_BmaBF_BF_ZONE_12"); }
            set { Set("HUD002Dialog360_BmaBF_BF_ZONE_12", value); }
        }

        public string HUD002Dialog360_BmaBF_BF_PCB_NUMBER
        {
            get { return Get<string>("HUD002Dialog360_BmaBF_BF_PCB_NUMBER"); }
            set { Set("HUD002Dialog360_BmaBF_BF_PCB_NUMBER", value); }
        }

        public decimal HUD002Dialog360_BmaBF_BF_ZONE_12_MUTE
        {
            get { return Get<decimal>("HUD002Dialog360_BmaBF_BF_ZONE_12_MUTE"); }
            set { Set("HUD002Dialog360_BmaBF_BF_ZONE_12_MUTE", value); }
        }

        public decimal HUD002Dialog360_BmaBF_BF_ZONE_1_MUTE
        {
            get { return Get<decimal>("HUD002Dialog360_BmaBF_BF_ZONE_1_MUTE"); }
            set { Set("HUD002Dialog360_BmaBF_BF_ZONE_1_MUTE", value); }
        }

        public decimal HUD002Dialog360_BmaBF_BF_ZONE_2_MUTE
        {
            get { return Get<decimal>("HUD002Dialog360_BmaBF_BF_ZONE_2_MUTE"); }
            set { Set("HUD002Dialog360_BmaBF_BF_ZONE_2_MUTE", value); }
        }

        public decimal HUD002Dialog360_BmaBF_BF_ZONE_3_MUTE
        {
            get { return Get<decimal>("HUD002Dialog360_BmaBF_BF_ZONE_3_MUTE"); }
            set { Set("HUD002Dialog360_BmaBF_BF_ZONE_3_MUTE", value); }
        }

        public decimal HUD002Dialog360_BmaBF_BF_ZONE_4_MUTE
        {
            get { return Get<decimal>("HUD002Dialog360_BmaBF_BF_ZONE_4_MUTE"); }
            set { Set("HUD002Dialog360_BmaBF_BF_ZONE_4_MUTE", value); }
        }

        public decimal HUD002Dialog360_BmaBF_BF_ZONE_5_MUTE
        {
            get { return Get<decimal>("HUD002Dialog360_BmaBF_BF_ZONE_5_MUTE"); }
            set { Set("HUD002Dialog360_BmaBF_BF_ZONE_5_MUTE", value); }
        }

        public decimal HUD002Dialog360_BmaBF_BF_ZONE_6_MUTE
        {
            get { return Get<decimal>("HUD002Dialog360_BmaBF_BF_ZONE_6_MUTE"); }
            set { Set("HUD002Dialog360_BmaBF_BF_ZONE_6_MUTE", value); }
        }

        public decimal HUD002Dialog360_BmaBF_BF_ZONE_7
        {
            get { return Get<decimal>("HUD002Dialog360_BmaBF_BF_ZONE_7"); }
            set { Set("HUD002Dialog360_BmaBF_BF_ZONE_7", value); }
        }

        public decimal HUD002Dialog360_BmaBF_BF_ZONE_7_MUTE
        {
            get { return Get<decimal>("HUD002Dialog360_BmaBF_BF_ZONE_7_MUTE"); }
            set { Set("HUD002Dialog360_BmaBF_BF_ZONE_7_MUTE", value); }
        }

        public decimal HUD002Dialog360_BmaBF_BF_ZONE_8
        {
            get { return Get<decimal>("HUD002Dialog360_BmaBF_BF_ZONE_8"); }
            set { Set("HUD002Dialog360_BmaBF_BF_ZONE_8", value); }
        }

        public decimal HUD002Dialog360_BmaBF_BF_ZONE_8_MUTE
        {
            get { return Get<decimal>("HUD002Dialog360_BmaBF_BF_ZONE_8_MUTE"); }
            set { Set("HUD002Dialog360_BmaBF_BF_ZONE_8_MUTE", value); }
        }

        public decimal HUD002Dialog360_BmaBF_BF_ZONE_9
        {
            get { return Get<decimal>("HUD002Dialog360_BmaBF_BF_ZONE_9"); }
            set { Set("HUD002Dialog360_BmaBF_BF_ZONE_9", value); }
        }

        public decimal HUD002Dialog360_BmaBF_BF_ZONE_9_MUTE
        {
            get { return Get<decimal>("HUD002Dialog360_BmaBF_BF_ZONE_9_MUTE"); }
            set { Set("HUD002Dialog360_BmaBF_BF_ZONE_9_MUTE", value); }
        }
    }

    /// <summary>
    /// The INPUT_CHANNEL block (8) of CHUD002Dialog360_Bma.
    /// </summary>
    public class CHUD002Dialog360_BmaINPUT_CHANNEL : CEPABlock
    {
        protected override UInt16 BlockNumber { get { return 8; } }

        public CHUD002Dialog360_BmaINPUT_CHANNEL()
        {
            Parameter<decimal>("HUD002Dialog360_BmaINPUT_CHANNEL_INPUT_CHANNEL_NUMBER", 1, 0, 0m);
        }

        public decimal HUD002Dialog360_BmaINPUT_CHANNEL_INPUT_CHANNEL_NUMBER
        {
            get { return Get<decimal>("HUD002Dialog360_BmaINPUT_CHANNEL_INPUT_CHANNEL_NUMBER"); }
            set { Set("HUD002Dialog360_BmaINPUT_CHANNEL_INPUT_CHANNEL_NUMBER", value); }
        }
    }

    /// <summary>
    /// The OUTPUT_CHANNEL block (9) of CHUD002Dialog360_Bma.
    /// </summary>
    public class CHUD002Dialog360_BmaOUTPUT_CHANNEL : CEPABlock
    {
        protected override UInt16 BlockNumber { get { return 9; } }

        public CHUD002Dialog360_BmaOUTPUT_CHANNEL()
        {
            Parameter<decimal>("HUD002Dialog360_BmaOUTPUT_CHANNEL_OUTPUT_CHANNEL_NUMBER", 1, 0, 0m);
        }

        public decimal HUD002Dialog360_BmaOUTPUT_CHANNEL_OUTPUT_CHANNEL_NUMBER
        {
            get { return Get<decimal>("HUD002Dialog360_BmaOUTPUT_CHANNEL_OUTPUT_CHANNEL_NUMBER"); }
            set { Set("HUD002Dialog360_BmaOUTPUT_CHANNEL_OUTPUT_CHANNEL_NUMBER", value); }
        }
    }

    /// <summary>
    /// The FILTER_1 block (10) of CHUD002Dialog360_Bma.
    /// </summary>
    public class CHUD002Dialog360_BmaFILTER_1 : CEPABlock
    {
        protected override UInt16 BlockNumber { get { return 10; } }

        public CHUD002Dialog360_BmaFILTER_1()
        {
            Parameter<decimal>("HUD002Dialog360_BmaFILTER_1_FILTER_1_TYPE", 1, 0, 0m);
            Parameter<string>("HUD002Dialog360_BmaFILTER_1_FILTER_1_FCY", 2, 0, "");
            Parameter<string>("HUD002Dialog360_BmaFILTER_1_FILTER_1_GAIN", 3, 0, "");
            Parameter<string>("HUD002Dialog360_BmaFILTER_1_FILTER_1_SLOPE", 4, 0, "");
            Parameter<string>("HUD002Dialog360_BmaFILTER_1_FILTER_1_SFT", 5, 0, "");
            Parameter<string>("HUD002Dialog360_BmaFILTER_1_FILTER_1_BW", 6, 0, "");
            Parameter<decimal>("HUD002Dialog360_BmaFILTER_1_FILTER_1_ENABLE", 7, 0, 0m);
        }

        public decimal HUD002Dialog360_BmaFILTER_1_FILTER_1_TYPE
        {
            get { return Get<decimal>("HUD002Dialog360_BmaFILTER_1_FILTER_1_TYPE"); }
            set { Set("HUD002Dialog360_BmaFILTER_1_FILTER_1_TYPE", value); }
        }

        public string HUD002Dialog360_BmaFILTER_1_FILTER_1_FCY
        {
            get { return Get<string>("HUD002Dialog360_BmaFILTER_1_FILTER_1_FCY"); }
            set { Set("HUD002Dialog360_BmaFILTER_1_FILTER_1_FCY", value); }
        }

        public string HUD002Dialog360_BmaFILTER_1_FILTER_1_GAIN
        {
            get { return Get<string>("HUD002Dialog360_BmaFILTER_1_FILTER_1_GAIN"); }
            set { Set("HUD002Dialog360_BmaFILTER_1_FILTER_1_GAIN", value); }
        }

        public string HUD002Dialog360_BmaFILTER_1_FILTER_1_SLOPE
        {
            get { return Get<string>("HUD002Dialog360_BmaFILTER_1_FILTER_1_SLOPE"); }
            set { Set("HUD002Dialog360_BmaFILTER_1_FILTER_1_SLOPE", value); }
        }

        public string HUD002Dialog360_BmaFILTER_1_FILTER_1_SFT
        {
            get { return Get<string>("HUD002Dialog360_BmaFILTER_1_FILTER_1_SFT"); }
            set { Set("HUD002Dialog360_BmaFILTER_1_FILTER_1_SFT", value); }
        }

        public string HUD002Dialog360_BmaFILTER_1_FILTER_1_BW
        {
            get { return Get<string>("HUD002Dialog360_BmaFILTER_1_FILTER_1_BW"); }
            set { Set("HUD002Dialog360_BmaFILTER_1_FILTER_1_BW", value); }
        }

        public decimal HUD002Dialog360_BmaFILTER_1_FILTER_1_ENABLE
        {
            get { return Get<decimal>("HUD002Dialog360_BmaFILTER_1_FILTER_1_ENABLE"); }
            set { Set("HUD002Dialog360_BmaFILTER_1_FILTER_1_ENABLE", value); }
        }
    }

    /// <summary>
    /// The FILTER_2 block (11) of CHUD002Dialog360_Bma.
    /// </summary>
    public class CHUD002Dialog360_BmaFILTER_2 : CEPABlock
    {
        protected override UInt16 BlockNumber { get { return 11; } }

        public CHUD002Dialog360_BmaFILTER_2()
        {
            Parameter<decimal>("HUD002Dialog360_BmaFILTER_2_FILTER_2_TYPE", 1, 0, 0m);
            Parameter<string>("HUD002Dialog360_BmaFILTER_2_FILTER_2_FCY", 2, 0, "");
            Parameter<string>("HUD002Dialog360_BmaFILTER_2_FILTER_2_GAIN", 3, 0, "");
            Parameter<string>("HUD002Dialog360_BmaFILTER_2_FILTER_2_SLOPE", 4, 0, "");
            Parameter<string>("HUD002Dialog360_BmaFILTER_2_FILTER_2_SFT", 5, 0, "");
            Parameter<string>("HUD002Dialog360_BmaFILTER_2_FILTER_2_BW", 6, 0, "");
            Parameter<decimal>("HUD002Dialog360_BmaFILTER_2_FILTER_2_ENABLE", 7, 0, 0m);
        }

        public decimal HUD002Dialog360_BmaFILTER_2_FILTER_2_TYPE
        {
            get { return Get<decimal>("HUD002Dialog360_BmaFILTER_2_FILTER_2_TYPE"); }
            set { Set("HUD002Dialog360_BmaFILTER_2_FILTER_2_TYPE", value); }
        }

        public string HUD002Dialog360_BmaFILTER_2_FILTER_2_FCY
        {
            get { return Get<string>("HUD002Dialog360_BmaFILTER_2_FILTER_2_FCY"); }
            set { Set("HUD002Dialog360_BmaFILTER_2_FILTER_2_FCY", value); }
        }

        public string HUD002Dialog360_BmaFILTER_2_FILTER_2_GAIN
        {
            get { return Get<string>("HUD002Dialog360_BmaFILTER_2_FILTER_2_GAIN"); }
            set { Set("HUD002Dialog360_BmaFILTER_2_FILTER_2_GAIN", value); }
        }

        public string HUD002Dialog360_BmaFILTER_2_FILTER_2_SLOPE
        {
            get { return Get<string>("HUD002Dialog360_BmaFILTER_2_FILTER_2_SLOPE"); }
            set { Set("HUD002Dialog360_BmaFILTER_2_FILTER_2_SLOPE", value); }
        }

        public string HUD002Dialog360_BmaFILTER_2_FILTER_2_SFT
        {
            get { return Get<string>("HUD002Dialog360_BmaFILTER_2_FILTER_2_SFT"); }
            set { Set("HUD002Dialog360_BmaFILTER_2_FILTER_2_SFT", value); }
        }

        public string HUD002Dialog360_BmaFILTER_2_FILTER_2_BW
        {
            get { return Get<string>("HUD002Dialog360_BmaFILTER_2_FILTER_2_BW"); }
            set { Set("HUD002Dialog360_BmaFILTER_2_FILTER_2_BW", value); }
        }

        public decimal HUD002Dialog360_BmaFILTER_2_FILTER_2_ENABLE
        {
            get { return Get<decimal>("HUD002Dialog360_BmaFILTER_2_FILTER_2_ENABLE"); }
            set { Set("HUD002Dialog360_BmaFILTER_2_FILTER_2_ENABLE", value); }
        }
    }

    /// <summary>
    /// The FILTER_3 block (12) of CHUD002Dialog360_Bma.
    /// </summary>
    public class CHUD002Dialog360_BmaFILTER_3 : CEPABlock
    {
        protected override UInt16 BlockNumber { get { return 12; } }

        public CHUD002Dialog360_BmaFILTER_3()
        {
            Parameter<decimal>("HUD002Dialog360_BmaFILTER_3_FILTER_3_TYPE", 1, 0, 0m);
            Parameter<string>("HUD002Dialog360_BmaFILTER_3_FILTER_3_FCY", 2, 0, "");
            Parameter<string>("HUD002Dialog360_BmaFILTER_3_FILTER_3_GAIN", 3, 0, "");
            Parameter<string>("HUD002Dialog360_BmaFILTER_3_FILTER_3_SLOPE", 4, 0, "");
            Parameter<string>("HUD002Dialog360_BmaFILTER_3_FILTER_3_SFT", 5, 0, "");
            Parameter<string>("HUD002Dialog360_BmaFILTER_3_FILTER_3_BW", 6, 0, "");
            Parameter<decimal>("HUD002Dialog360_BmaFILTER_3_FILTER_3_ENABLE", 7, 0, 0m);
        }

        public decimal HUD002Dialog360_BmaFILTER_3_FILTER_3_TYPE
        {
            get { return Get<decimal>("HUD002Dialog360_BmaFILTER_3_FILTER_3_TYPE"); }
            set { Set("HUD002Dialog360_BmaFILTER_3_FILTER_3_TYPE", value); }
        }

        public string HUD002Dialog360_BmaFILTER_3_FILTER_3_FCY
        {
            get { return Get<string>("HUD002Dialog360_BmaFILTER_3_FILTER_3_FCY"); }
            set { Set("HUD002Dialog360_BmaFILTER_3_FILTER_3_FCY", value); }
        }

        public string HUD002Dialog360_BmaFILTER_3_FILTER_3_GAIN
        {
            get { return Get<string>("HUD002Dialog360_BmaFILTER_3_FILTER_3_GAIN"); }
            set { Set("HUD002Dialog360_BmaFILTER_3_FILTER_3_GAIN", value); }
        }

        public string HUD002Dialog360_BmaFILTER_3_FILTER_3_SLOPE
        {
            get { return Get<string>("HUD002Dialog360_BmaFILTER_3_FILTER_3_SLOPE"); }
            set { Set("HUD002Dialog360_BmaFILTER_3_FILTER_3_SLOPE", value); }
        }

        public string HUD002Dialog360_BmaFILTER_3_FILTER_3_SFT
        {
            get { return Get<string>("HUD002Dialog360_BmaFILTER_3_FILTER_3_SFT"); }
            set { Set("HUD002Dialog360_BmaFILTER_3_FILTER_3_SFT", value); }
        }

        public string HUD002Dialog360_BmaFILTER_3_FILTER_3_BW
        {
            get { return Get<string>("HUD002Dialog360_BmaFILTER_3_FILTER_3_BW"); }
            set { Set("HUD002Dialog360_BmaFILTER_3_FILTER_3_BW", value); }
        }

        public decimal HUD002Dialog360_BmaFILTER_3_FILTER_3_ENABLE
        {
            get { return Get<decimal>("HUD002Dialog360_BmaFILTER_3_FILTER_3_ENABLE"); }
            set { Set("HUD002Dialog360_BmaFILTER_3_FILTER_3_ENABLE", value); }
        }
    }

    /// <summary>
    /// The FILTER_4 block (13) of CHUD002Dialog360_Bma.
    /// </summary>
    public class CHUD002Dialog360_BmaFILTER_4 : CEPABlock
    {
        protected override UInt16 BlockNumber { get { return 13; } }

        public CHUD002Dialog360_BmaFILTER_4()
        {
            Parameter<decimal>("HUD002Dialog360_BmaFILTER_4_FILTER_4_TYPE", 1, 0, 0m);
            Parameter<string>("HUD002Dialog360_BmaFILTER_4_FILTER_4_FCY", 2, 0, "");
            Parameter<string>("HUD002Dialog360_BmaFILTER_4_FILTER_4_GAIN", 3, 0, "");
            Parameter<string>("HUD002Dialog360_BmaFILTER_4_FILTER_4_SLOPE", 4, 0, "");
            Parameter<string>("HUD002Dialog360_BmaFILTER_4_FILTER_4_SFT", 5, 0, "");
            Parameter<string>("HUD002Dialog360_BmaFILTER_4_FILTER_4_BW", 6, 0, "");
            Parameter<decimal>("HUD002Dialog360_BmaFILTER_4_FILTER_4_ENABLE", 7, 0, 0m);
        }

        public decimal HUD002Dialog360_BmaFILTER_4_FILTER_4_TYPE
        {
            get { return Get<decimal>("HUD002Dialog360_BmaFILTER_4_FILTER_4_TYPE"); }
            set { Set("HUD002Dialog360_BmaFILTER_4_FILTER_4_TYPE", value); }
        }

        public string HUD002Dialog360_BmaFILTER_4_FILTER_4_FCY
        {
            get { return Get<string>("HUD002Dialog360_BmaFILTER_4_FILTER_4_FCY"); }
            set { Set("HUD002Dialog360_BmaFILTER_4_FILTER_4_FCY", value); }
        }

        public string HUD002Dialog360_BmaFILTER_4_FILTER_4_GAIN
        {
            get { return Get<string>("HUD002Dialog360_BmaFILTER_4_FILTER_4_GAIN"); }
            set { Set("HUD002Dialog360_BmaFILTER_4_FILTER_4_GAIN", value); }
        }

        public string HUD002Dialog360_BmaFILTER_4_FILTER_4_SLOPE
        {
            get { return Get<string>("HUD002Dialog360_BmaFILTER_4_FILTER_4_SLOPE"); }
            set { Set("HUD002Dialog360_BmaFILTER_4_FILTER_4_SLOPE", value); }
        }

        public string HUD002Dialog360_BmaFILTER_4_FILTER_4_SFT
        {
            get { return Get<string>("HUD002Dialog360_BmaFILTER_4_FILTER_4_SFT"); }
            set { Set("HUD002Dialog360_BmaFILTER_4_FILTER_4_SFT", value); }
        }

        public string HUD002Dialog360_BmaFILTER_4_FILTER_4_BW
        {
            get { return Get<string>("HUD002Dialog360_BmaFILTER_4_FILTER_4_BW"); }
            set { Set("HUD002Dialog360_BmaFILTER_4_FILTER_4_BW", value); }
        }

        public decimal HUD002Dialog360_BmaFILTER_4_FILTER_4_ENABLE
        {
            get { return Get<decimal>("HUD002Dialog360_BmaFILTER_4_FILTER_4_ENABLE"); }
            set { Set("HUD002Dialog360_BmaFILTER_4_FILTER_4_ENABLE", value); }
        }
    }

    /// <summary>
    /// The EBUSS block (15) of CHUD002Dialog360_Bma.
    /// </summary>
    public class CHUD002Dialog360_BmaEBUSS : CEPABlock
    {
        protected override UInt16 BlockNumber { get { return 15; } }

        public CHUD002Dialog360_BmaEBUSS()
        {
            Parameter<decimal>("HUD002Dialog360_BmaEBUSS_EBUSS_CHAN", 1, 0, 0m);
        }

        public decimal HUD002Dialog360_BmaEBUSS_EBUSS_CHAN
        {
            get { return Get<decimal>("HUD002Dialog360_BmaEBUSS_EBUSS_CHAN"); }
            set { Set("HUD002Dialog360_BmaEBUSS_EBUSS_CHAN", value); }
        }
    }

    /// <summary>
    /// The UNIT block (16) of CHUD002Dialog360_Bma.
    /// </summary>
    public class CHUD002Dialog360_BmaUNIT : CEPABlock
    {
        protected override UInt16 BlockNumber { get { return 16; } }

        public CHUD002Dialog360_BmaUNIT()
        {
            Parameter<string>("HUD002Dialog360_BmaUNIT_UNIT_MODEL", 1, 0, "");
            Parameter<string>("HUD002Dialog360_BmaUNIT_UNIT_SN", 2, 0, "");
            Parameter<string>("HUD002Dialog360_BmaUNIT_UNIT_PCB_NUMBER", 3, 0, "");
            Parameter<decimal>("HUD002Dialog360_BmaUNIT_UNIT_SWITCH", 4, 0, 0m);
        }

        public string HUD002Dialog360_BmaUNIT_UNIT_MODEL
        {
            get { return Get<string>("HUD002Dialog360_BmaUNIT_UNIT_MODEL"); }
            set { Set("HUD002Dialog360_BmaUNIT_UNIT_MODEL", value); }
        }

        public string HUD002Dialog360_BmaUNIT_UNIT_SN
        {
            get { return Get<string>("HUD002Dialog360_BmaUNIT_UNIT_SN"); }
            set { Set("HUD002Dialog360_BmaUNIT_UNIT_SN", value); }
        }

        public string HUD002Dialog360_BmaUNIT_UNIT_PCB_NUMBER
        {
            get { return Get<string>("HUD002Dialog360_BmaUNIT_UNIT_PCB_NUMBER"); }
            set { Set("HUD002Dialog360_BmaUNIT_UNIT_PCB_NUMBER", value); }
        }

        public decimal HUD002Dialog360_BmaUNIT_UNIT_SWITCH
        {
            get { return Get<decimal>("HUD002Dialog360_BmaUNIT_UNIT_SWITCH"); }
            set { Set("HUD002Dialog360_BmaUNIT_UNIT_SWITCH", value); }
        }
    }

    /// <summary>
    /// The VERSION block (17) of CHUD002Dialog360_Bma.
    /// </summary>
    public class CHUD002Dialog360_BmaVERSION : CEPABlock
    {
        protected override UInt16 BlockNumber { get { return 17; } }

        public CHUD002Dialog360_BmaVERSION()
        {
            Parameter<string>("HUD002Dialog360_BmaVERSION_VERSION_MDO", 1, 0, "");
            Parameter<string>("HUD002Dialog360_BmaVERSION_VERSION_APP", 2, 0, "");
            Parameter<string>("HUD002Dialog360_BmaVERSION_VERSION_FPGA", 3, 0, "");
        }

        public string HUD002Dialog360_BmaVERSION_VERSION_MDO
        {
            get { return Get<string>("HUD002Dialog360_BmaVERSION_VERSION_MDO"); }
            set { Set("HUD002Dialog360_BmaVERSION_VERSION_MDO", value); }
        }

        public string HUD002Dialog360_BmaVERSION_VERSION_APP
        {
            get { return Get<string>("HUD002Dialog360_BmaVERSION_VERSION_APP"); }
            set { Set("HUD002Dialog360_BmaVERSION_VERSION_APP", value); }
        }

        public string HUD002Dialog360_BmaVERSION_VERSION_FPGA
        {
            get { return Get<string>("HUD002Dialog360_BmaVERSION_VERSION_FPGA"); }
            set { Set("HUD002Dialog360_BmaVERSION_VERSION_FPGA", value); }
        }
    }

    /// <summary>
    /// The LOCATE block (18) of CHUD002Dialog360_Bma.
    /// </summary>
    public class CHUD002Dialog360_BmaLOCATE : CEPABlock
    {
        protected override UInt16 BlockNumber { get { return 18; } }

        public CHUD002Dialog360_BmaLOCATE()
        {
            Parameter<decimal>("HUD002Dialog360_BmaLOCATE_LOCATE_MODE", 1, 0, 0m);
            Parameter<decimal>("HUD002Dialog360_BmaLOCATE_LOCATE_TIMEOUT", 2, 0, 0m);
            Parameter<decimal>("HUD002Dialog360_BmaLOCATE_LOCATE_ENABLE", 3, 0, 0m);
        }

        public decimal HUD002Dialog360_BmaLOCATE_LOCATE_MODE
        {
            get { return Get<decimal>("HUD002Dialog360_BmaLOCATE_LOCATE_MODE"); }
            set { Set("HUD002Dialog360_BmaLOCATE_LOCATE_MODE", value); }
        }

        public decimal HUD002Dialog360_BmaLOCATE_LOCATE_TIMEOUT
        {
            get { return Get<decimal>("HUD002Dialog360_BmaLOCATE_LOCATE_TIMEOUT"); }
            set { Set("HUD002Dialog360_BmaLOCATE_LOCATE_TIMEOUT", value); }
        }

        public decimal HUD002Dialog360_BmaLOCATE_LOCATE_ENABLE
        {
            get { return Get<decimal>("HUD002Dialog360_BmaLOCATE_LOCATE_ENABLE"); }
            set { Set("HUD002Dialog360_BmaLOCATE_LOCATE_ENABLE", value); }
        }
    }

    /// <summary>
    /// The EXP block (19) of CHUD002Dialog360_Bma.
    /// </summary>
    public class CHUD002Dialog360_BmaEXP : CEPABlock
    {
        protected override UInt16 BlockNumber { get { return 19; } }

        public CHUD002Dialog360_BmaEXP()
        {
            Parameter<string>("HUD002Dialog360_BmaEXP_EXP_SN", 1, 0, "");
            Parameter<decimal>("HUD002Dialog360_BmaEXP_EXP_DISABLE", 2, 0, 0m);
        }

        public string HUD002Dialog360_BmaEXP_EXP_SN
        {
            get { return Get<string>("HUD002Dialog360_BmaEXP_EXP_SN"); }
            set { Set("HUD002Dialog360_BmaEXP_EXP_SN", value); }
        }

        public decimal HUD002Dialog360_BmaEXP_EXP_DISABLE
        {
            get { return Get<decimal>("HUD002Dialog360_BmaEXP_EXP_DISABLE"); }
            set { Set("HUD002Dialog360_BmaEXP_EXP_DISABLE", value); }
        }
    }
}
