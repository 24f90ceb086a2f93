using System;

namespace DaldaVan
{
    /// <summary>
    /// The huddle ceiling beamforming microphone endpoint (type 50) with its blocks, in block-number order.
    /// </summary>
    public class CHUD001CTH_Beamforming_Mic : CEPAEndPoint
    {
        protected override UInt16 EndPointType { get { return 50; } }

        public CHUD001CTH_Beamforming_Mic()
        {
            Block(new CHUD001CTH_Beamforming_MicLEVEL());
            Block(new CHUD001CTH_Beamforming_MicNC());
            Block(new CHUD001CTH_Beamforming_MicALC());
            Block(new CHUD001CTH_Beamforming_MicNLP());
            Block(new CHUD001CTH_Beamforming_MicAEC());
            Block(new CHUD001CTH_Beamforming_MicREFGAIN());
            Block(new CHUD001CTH_Beamforming_MicBF());
            Block(new CHUD001CTH_Beamforming_MicINPUT_CHANNEL());
            Block(new CHUD001CTH_Beamforming_MicOUTPUT_CHANNEL());
            Block(new CHUD001CTH_Beamforming_MicFILTER_1());
            Block(new CHUD001CTH_Beamforming_MicFILTER_2());
            Block(new CHUD001CTH_Beamforming_MicFILTER_3());
            Block(new CHUD001CTH_Beamforming_MicFILTER_4());
            Block(new CHUD001CTH_Beamforming_MicGATING());
            Block(new CHUD001CTH_Beamforming_MicEBUSS());
            Block(new CHUD001CTH_Beamforming_MicUNIT());
            Block(new CHUD001CTH_Beamforming_MicVERSION());
            Block(new CHUD001CTH_Beamforming_MicLOCATE());
            Block(new CHUD001CTH_Beamforming_MicEXP());
            Block(new CHUD001CTH_Beamforming_MicLED_CONTROL());
        }

        public CHUD001CTH_Beamforming_MicLEVEL HUD001CTH_Beamforming_MicLEVEL
        {
            get { return GetBlock<CHUD001CTH_Beamforming_MicLEVEL>(); }
            set { SetBlock(value); }
        }

        public CHUD001CTH_Beamforming_MicNC HUD001CTH_Beamforming_MicNC
        {
            get { return GetBlock<CHUD001CTH_Beamforming_MicNC>(); }
            set { SetBlock(value); }
        }

        public CHUD001CTH_Beamforming_MicALC HUD001CTH_Beamforming_MicALC
        {
            get { return GetBlock<CHUD001CTH_Beamforming_MicALC>(); }
            set { SetBlock(value); }
        }

        public CHUD001CTH_Beamforming_MicNLP HUD001CTH_Beamforming_MicNLP
        {
            get { return GetBlock<CHUD001CTH_Beamforming_MicNLP>(); }
            set { SetBlock(value); }
        }

        public CHUD001CTH_Beamforming_MicAEC HUD001CTH_Beamforming_MicAEC
        {
            get { return GetBlock<CHUD001CTH_Beamforming_MicAEC>(); }
            set { SetBlock(value); }
        }

        public CHUD001CTH_Beamforming_MicREFGAIN HUD001CTH_Beamforming_MicREFGAIN
        {
            get { return GetBlock<CHUD001CTH_Beamforming_MicREFGAIN>(); }
            set { SetBlock(value); }
        }

        public CHUD001CTH_Beamforming_MicBF HUD001CTH_Beamforming_MicBF
        {
            get { return GetBlock<CHUD001CTH_Beamforming_MicBF>(); }
            set { SetBlock(value); }
        }

        public CHUD001CTH_Beamforming_MicINPUT_CHANNEL HUD001CTH_Beamforming_MicINPUT_CHANNEL
        {
            get { return GetBlock<CHUD001CTH_Beamforming_MicINPUT_CHANNEL>(); }
            set { SetBlock(value); }
        }

        public CHUD001CTH_Beamforming_MicOUTPUT_CHANNEL HUD001CTH_Beamforming_MicOUTPUT_CHANNEL
        {
            get { return GetBlock<CHUD001CTH_Beamforming_MicOUTPUT_CHANNEL>(); }
            set { SetBlock(value); }
        }

        public CHUD001CTH_Beamforming_MicFILTER_1 HUD001CTH_Beamforming_MicFILTER_1
        {
            get { return GetBlock<CHUD001CTH_Beamforming_MicFILTER_1>(); }
            set { SetBlock(value); }
        }

        public CHUD001CTH_Beamforming_MicFILTER_2 HUD001CTH_Beamforming_MicFILTER_2
        {
            get { return GetBlock<CHUD001CTH_Beamforming_MicFILTER_2>(); }
            set { SetBlock(value); }
        }

        public CHUD001CTH_Beamforming_MicFILTER_3 HUD001CTH_Beamforming_MicFILTER_3
        {
            get { return GetBlock<CHUD001CTH_Beamforming_MicFILTER_3>(); }
            set { SetBlock(value); }
        }

        public CHUD001CTH_Beamforming_MicFILTER_4 HUD001CTH_Beamforming_MicFILTER_4
        {
            get { return GetBlock<CHUD001CTH_Beamforming_MicFILTER_4>(); }
            set { SetBlock(value); }
        }

        public CHUD001CTH_Beamforming_MicGATING HUD001CTH_Beamforming_MicGATING
        {
            get { return GetBlock<CHUD001CTH_Beamforming_MicGATING>(); }
            set { SetBlock(value); }
        }

        public CHUD001CTH_Beamforming_MicEBUSS HUD001CTH_Beamforming_MicEBUSS
        {
            get { return GetBlock<CHUD001CTH_Beamforming_MicEBUSS>(); }
            set { SetBlock(value); }
        }

        public CHUD001CTH_Beamforming_MicUNIT HUD001CTH_Beamforming_MicUNIT
        {
            get { return GetBlock<CHUD001CTH_Beamforming_MicUNIT>(); }
            set { SetBlock(value); }
        }

        public CHUD001CTH_Beamforming_MicVERSION HUD001CTH_Beamforming_MicVERSION
        {
            get { return GetBlock<CHUD001CTH_Beamforming_MicVERSION>(); }
            set { SetBlock(value); }
        }

        public CHUD001CTH_Beamforming_MicLOCATE HUD001CTH_Beamforming_MicLOCATE
        {
            get { return GetBlock<CHUD001CTH_Beamforming_MicLOCATE>(); }
            set { SetBlock(value); }
        }

        public CHUD001CTH_Beamforming_MicEXP HUD001CTH_Beamforming_MicEXP
        {
            get { return GetBlock<CHUD001CTH_Beamforming_MicEXP>(); }
            set { SetBlock(value); }
        }

        public CHUD001CTH_Beamforming_MicLED_CONTROL HUD001CTH_Beamforming_MicLED_CONTROL
        {
            get { return GetBlock<CHUD001CTH_Beamforming_MicLED_CONTROL>(); }
            set { SetBlock(value); }
        }
    }

    /// <summary>
    /// The LEVEL block (1) of CHUD001CTH_Beamforming_Mic.
    /// </summary>
    public class CHUD001CTH_Beamforming_MicLEVEL : CEPABlock
    {
        protected override UInt16 BlockNumber { get { return 1; } }

        public CHUD001CTH_Beamforming_MicLEVEL()
        {
            Parameter<decimal>("HUD001CTH_Beamforming_MicLEVEL_LEVEL_GAIN", 1, 0, 0m);
            Parameter<decimal>("HUD001CTH_Beamforming_MicLEVEL_LEVEL_MUTE", 2, 0, 0m);
            Parameter<decimal>("HUD001CTH_Beamforming_MicLEVEL_LEVEL_MAX_GAIN", 5, 0, 0m);
            Parameter<decimal>("HUD001CTH_Beamforming_MicLEVEL_LEVEL_MIN_GAIN", 6, 0, 0m);
            Parameter<string>("HUD001CTH_Beamforming_MicLEVEL_LEVEL_LABEL", 7, 0, "");
        }

        public decimal HUD001CTH_Beamforming_MicLEVEL_LEVEL_GAIN
        {
            get { return Get<decimal>("HUD001CTH_Beamforming_MicLEVEL_LEVEL_GAIN"); }
            set { Set("HUD001CTH_Beamforming_MicLEVEL_LEVEL_GAIN", value); }
        }

        public decimal HUD001CTH_Beamforming_MicLEVEL_LEVEL_MUTE
        {
            get { return Get<decimal>("HUD001CTH_Beamforming_MicLEVEL_LEVEL_MUTE"); }
            set { Set("HUD001CTH_Beamforming_MicLEVEL_LEVEL_MUTE", value); }
        }

        public decimal HUD001CTH_Beamforming_MicLEVEL_LEVEL_MAX_GAIN
        {
            get { return Get<decimal>("HUD001CTH_Beamforming_MicLEVEL_LEVEL_MAX_GAIN"); }
            set { Set("HUD001CTH_Beamforming_MicLEVEL_LEVEL_MAX_GAIN", value); }
        }

        public decimal HUD001CTH_Beamforming_MicLEVEL_LEVEL_MIN_GAIN
        {
            get { return Get<decimal>("HUD001CTH_Beamforming_MicLEVEL_LEVEL_MIN_GAIN"); }
            set { Set("HUD001CTH_Beamforming_MicLEVEL_LEVEL_MIN_GAIN", value); }
        }

        public string HUD001CTH_Beamforming_MicLEVEL_LEVEL_LABEL
        {
            get { return Get<string>("HUD001CTH_Beamforming_MicLEVEL_LEVEL_LABEL"); }
            set { Set("HUD001CTH_Beamforming_MicLEVEL_LEVEL_LABEL", value); }
        }
    }

    /// <summary>
    /// The NC block (2) of CHUD001CTH_Beamforming_Mic.
    /// </summary>
    public class CHUD001CTH_Beamforming_MicNC : CEPABlock
    {
        protected override UInt16 BlockNumber { get { return 2; } }

        public CHUD001CTH_Beamforming_MicNC()
        {
            Parameter<decimal>("HUD001CTH_Beamforming_MicNC_NC_ENABLE", 1, 0, 0m);
            Parameter<decimal>("HUD001CTH_Beamforming_MicNC_NC_DEPTH", 2, 0, 0m);
        }

        public decimal HUD001CTH_Beamforming_MicNC_NC_ENABLE
        {
            get { return Get<decimal>("HUD001CTH_Beamforming_MicNC_NC_ENABLE"); }
            set { Set("HUD001CTH_Beamforming_MicNC_NC_ENABLE", value); }
        }

        public decimal HUD001CTH_Beamforming_MicNC_NC_DEPTH
        {
            get { return Get<decimal>("HUD001CTH_Beamforming_MicNC_NC_DEPTH"); }
            set { Set("HUD001CTH_Beamforming_MicNC_NC_DEPTH", value); }
        }
    }

    /// <summary>
    /// The ALC block (3) of CHUD001CTH_Beamforming_Mic.
    /// </summary>
    public class CHUD001CTH_Beamforming_MicALC : CEPABlock
    {
        protected override UInt16 BlockNumber { get { return 3; } }

        public CHUD001CTH_Beamforming_MicALC()
        {
            Parameter<decimal>("HUD001CTH_Beamforming_MicALC_ALC_ENABLE", 1, 0, 0m);
        }

        public decimal HUD001CTH_Beamforming_MicALC_ALC_ENABLE
        {
            get { return Get<decimal>("HUD001CTH_Beamforming_MicALC_ALC_ENABLE"); }
            set { Set("HUD001CTH_Beamforming_MicALC_ALC_ENABLE", value); }
        }
    }

    /// <summary>
    /// The NLP block (4) of CHUD001CTH_Beamforming_Mic.
    /// </summary>
    public class CHUD001CTH_Beamforming_MicNLP : CEPABlock
    {
        protected override UInt16 BlockNumber { get { return 4; } }

        public CHUD001CTH_Beamforming_MicNLP()
        {
            Parameter<decimal>("HUD001CTH_Beamforming_MicNLP_NLP_SETTING", 1, 0, 0m);
        }

        public decimal HUD001CTH_Beamforming_MicNLP_NLP_SETTING
        {
            get { return Get<decimal>("HUD001CTH_Beamforming_MicNLP_NLP_SETTING"); }
            set { Set("HUD001CTH_Beamforming_MicNLP_NLP_SETTING", value); }
        }
    }

    /// <summary>
    /// The AEC block (5) of CHUD001CTH_Beamforming_Mic.
    /// </summary>
    public class CHUD001CTH_Beamforming_MicAEC : CEPABlock
    {
        protected override UInt16 BlockNumber { get { return 5; } }

        public CHUD001CTH_Beamforming_MicAEC()
        {
            Parameter<decimal>("HUD001CTH_Beamforming_MicAEC_AEC_ENABLE", 1, 0, 0m);
        }

        public decimal HUD001CTH_Beamforming_MicAEC_AEC_ENABLE
        {
            get { return Get<decimal>("HUD001CTH_Beamforming_MicAEC_AEC_ENABLE"); }
            set { Set("HUD001CTH_Beamforming_MicAEC_AEC_ENABLE", value); }
        }
    }

    /// <summary>
    /// The REFGAIN block (6) of CHUD001CTH_Beamforming_Mic.
    /// </summary>
    public class CHUD001CTH_Beamforming_MicREFGAIN : CEPABlock
    {
        protected override UInt16 BlockNumber { get { return 6; } }

        public CHUD001CTH_Beamforming_MicREFGAIN()
        {
            Parameter<decimal>("HUD001CTH_Beamforming_MicREFGAIN_REFGAIN_GAIN", 1, 0, 0m);
        }

        public decimal HUD001CTH_Beamforming_MicREFGAIN_REFGAIN_GAIN
        {
            get { return Get<decimal>("HUD001CTH_Beamforming_MicREFGAIN_REFGAIN_GAIN"); }
            set { Set("HUD001CTH_Beamforming_MicREFGAIN_REFGAIN_GAIN", value); }
        }
    }

    /// <summary>
    /// The BF block (7) of CHUD001CTH_Beamforming_Mic.
    /// </summary>
    public class CHUD001CTH_Beamforming_MicBF : CEPABlock
    {
        protected override UInt16 BlockNumber { get { return 7; } }

        public CHUD001CTH_Beamforming_MicBF()
        {
            Parameter<decimal>("HUD001CTH_Beamforming_MicBF_BF_BF_MODE", 4, 0, 0m);
            Parameter<decimal>("HUD001CTH_Beamforming_MicBF_BF_ZONE_1", 5, 0, 0m);
            Parameter<decimal>("HUD001CTH_Beamforming_MicBF_BF_ZONE_2", 6, 0, 0m);
            Parameter<decimal>("HUD001CTH_Beamforming_MicBF_BF_ZONE_3", 7, 0, 0m);
            Parameter<decimal>("HUD001CTH_Beamforming_MicBF_BF_ZONE_4", 8, 0, 0m);
            Parameter<decimal>("HUD001CTH_Beamforming_MicBF_BF_ZONE_5", 9, 0, 0m);
            Parameter<decimal>("HUD001CTH_Beamforming_MicBF_BF_ZONE_6", 10, 0, 0m);
            Parameter<string>("HUD001CTH_Beamforming_MicBF_BF_MUTE_ON", 11, 0, "");
            Parameter<string>("HUD001CTH_Beamforming_MicBF_BF_MUTE_OFF", 12, 0, "");
            Parameter<string>("HUD001CTH_Beamforming_MicBF_BF_PCB_NUMBER", 14, 0, "");
        }

        public decimal HUD001CTH_Beamforming_MicBF_BF_BF_MODE
        {
            get { return Get<decimal>("HUD001CTH_Beamforming_MicBF_BF_BF_MODE"); }
            set { Set("HUD001CTH_Beamforming_MicBF_BF_BF_MODE", value); }
        }

        public decimal HUD001CTH_Beamforming_MicBF_BF_ZONE_1
        {
            get { return Get<decimal>("HUD001CTH_Beamforming_MicBF_BF_ZONE_1"); }
            set { Set("HUD001CTH_Beamforming_MicBF_BF_ZONE_1", value); }
        }

        public decimal HUD001CTH_Beamforming_MicBF_BF_ZONE_2
        {
            get { return Get<decimal>("HUD001CTH_Beamforming_MicBF_BF_ZONE_2"); }
            set { Set("HUD001CTH_Beamforming_MicBF_BF_ZONE_2", value); }
        }

        public decimal HUD001CTH_Beamforming_MicBF_BF_ZONE_3
        {
            get { return Get<decimal>("HUD001CTH_Beamforming_MicBF_BF_ZONE_3"); }
            set { Set("HUD001CTH_Beamforming_MicBF_BF_ZONE_3", value); }
        }

        public decimal HUD001CTH_Beamforming_MicBF_BF_ZONE_4
        {
            get { return Get<decimal>("HUD001CTH_Beamforming_MicBF_BF_ZONE_4"); }
            set { Set("HUD001CTH_Beamforming_MicBF_BF_ZONE_4", value); }
        }

        public decimal HUD001CTH_Beamforming_MicBF_BF_ZONE_5
        {
            get { return Get<decimal>("HUD001CTH_Beamforming_MicBF_BF_ZONE_5"); }
            set { Set("HUD001CTH_Beamforming_MicBF_BF_ZONE_5", value); }
        }

        public decimal HUD001CTH_Beamforming_MicBF_BF_ZONE_6
        {
            get { return Get<decimal>("HUD001CTH_Beamforming_MicBF_BF_ZONE_6"); }
            set { Set("HUD001CTH_Beamforming_MicBF_BF_ZONE_6", value); }
        }

        public string HUD001CTH_Beamforming_MicBF_BF_MUTE_ON
        {
            get { return Get<string>("HUD001CTH_Beamforming_MicBF_BF_MUTE_ON"); }
            set { Set("HUD001CTH_Beamforming_MicBF_BF_MUTE_ON", value); }
        }

        public string HUD001CTH_Beamforming_MicBF_BF_MUTE_OFF
        {
            get { return Get<string>("HUD001CTH_Beamforming_MicBF_BF_MUTE_OFF"); }
            set { Set("HUD001CTH_Beamforming_MicBF_BF_MUTE_OFF", value); }
        }

        public string HUD001CTH_Beamforming_MicBF_BF_PCB_NUMBER
        {
            get { return Get<string>("HUD001CTH_Beamforming_MicBF_BF_PCB_NUMBER"); }
            set { Set("HUD001CTH_Beamforming_MicBF_BF_PCB_NUMBER", value); }
        }
    }

    /// <summary>
    /// The INPUT_CHANNEL block (8) of CHUD001CTH_Beamforming_Mic.
    /// </summary>
    public class CHUD001CTH_Beamforming_MicINPUT_CHANNEL : CEPABlock
    {
        protected override UInt16 BlockNumber { get { return 8; } }

        public CHUD001CTH_Beamforming_MicINPUT_CHANNEL()
        {
            Parameter<decimal>("HUD001CTH_Beamforming_MicINPUT_CHANNEL_INPUT_CHANNEL_NUMBER", 1, 0, 0m);
        }

        public decimal HUD001CTH_Beamforming_MicINPUT_CHANNEL_INPUT_CHANNEL_NUMBER
        {
            get { return Get<decimal>("HUD001CTH_Beamforming_MicINPUT_CHANNEL_INPUT_CHANNEL_NUMBER"); }
            set { Set("HUD001CTH_Beamforming_MicINPUT_CHANNEL_INPUT_CHANNEL_NUMBER", value); }
        }
    }

    /// <summary>
    /// The OUTPUT_CHANNEL block (9) of CHUD001CTH_Beamforming_Mic.
    /// </summary>
    public class CHUD001CTH_Beamforming_MicOUTPUT_CHANNEL : CEPABlock
    {
        protected override UInt16 BlockNumber { get { return 9; } }

        public CHUD001CTH_Beamforming_MicOUTPUT_CHANNEL()
        {
            Parameter<decimal>("HUD001CTH_Beamforming_MicOUTPUT_CHANNEL_OUTPUT_CHANNEL_NUMBER", 1, 0, 0m);
        }

        public decimal HUD001CTH_Beamforming_MicOUTPUT_CHANNEL_OUTPUT_CHANNEL_NUMBER
        {
            get { return Get<decimal>("HUD001CTH_Beamforming_MicOUTPUT_CHANNEL_OUTPUT_CHANNEL_NUMBER"); }
            set { Set("HUD001CTH_Beamforming_MicOUTPUT_CHANNEL_OUTPUT_CHANNEL_NUMBER", value); }
        }
    }

    /// <summary>
    /// The FILTER_1 block (10) of CHUD001CTH_Beamforming_Mic.
    /// </summary>
    public class CHUD001CTH_Beamforming_MicFILTER_1 : CEPABlock
    {
        protected override UInt16 BlockNumber { get { return 10; } }

        public CHUD001CTH_Beamforming_MicFILTER_1()
        {
            Parameter<decimal>("HUD001CTH_Beamforming_MicFILTER_1_FILTER_1_TYPE", 1, 0, 0m);
            Parameter<string>("HUD001CTH_Beamforming_MicFILTER_1_FILTER_1_FCY", 2, 0, "");
            Parameter<string>("HUD001CTH_Beamforming_MicFILTER_1_FILTER_1_GAIN", 3, 0, "");
            Parameter<string>("HUD001CTH_Beamforming_MicFILTER_1_FILTER_1_SLOPE", 4, 0, "");
            Parameter<string>("HUD001CTH_Beamforming_MicFILTER_1_FILTER_1_SFT", 5, 0, "");
            Parameter<string>("HUD001CTH_Beamforming_MicFILTER_1_FILTER_1_BW", 6, 0, "");
            Parameter<decimal>("HUD001CTH_Beamforming_MicFILTER_1_FILTER_1_ENABLE", 7, 0, 0m);
        }

        public decimal HUD001CTH_Beamforming_MicFILTER_1_FILTER_1_TYPE
        {
            get { return Get<decimal>("HUD001CTH_Beamforming_MicFILTER_1_FILTER_1_TYPE"); }
            set { Set("HUD001CTH_Beamforming_MicFILTER_1_FILTER_1_TYPE", value); }
        }

        public string HUD001CTH_Beamforming_MicFILTER_1_FILTER_1_FCY
        {
            get { return Get<string>("HUD001CTH_Beamforming_MicFILTER_1_FILTER_1_FCY"); }
            set { Set("HUD001CTH_Beamforming_MicFILTER_1_FILTER_1_FCY", value); }
        }

        public string HUD001CTH_Beamforming_MicFILTER_1_FILTER_1_GAIN
        {
            get { return Get<string>("HUD001CTH_Beamforming_MicFILTER_1_FILTER_1_GAIN"); }
            set { Set("HUD001CTH_Beamforming_MicFILTER_1_FILTER_1_GAIN", value); }
        }

        public string HUD001CTH_Beamforming_MicFILTER_1_FILTER_1_SLOPE
        {
            get { return Get<string>("HUD001CTH_Beamforming_MicFILTER_1_FILTER_1_SLOPE"); }
            set { Set("HUD001CTH_Beamforming_MicFILTER_1_FILTER_1_SLOPE", value); }
        }

        public string HUD001CTH_Beamforming_MicFILTER_1_FILTER_1_SFT
        {
            get { return Get<string>("HUD001CTH_Beamforming_MicFILTER_1_FILTER_1_SFT"); }
            set { Set("HUD001CTH_Beamforming_MicFILTER_1_FILTER_1_SFT", value); }
        }

        public string HUD001CTH_Beamforming_MicFILTER_1_FILTER_1_BW
        {
            get { return Get<string>("HUD001CTH_Beamforming_MicFILTER_1_FILTER_1_BW"); }
            set { Set("HUD001CTH_Beamforming_MicFILTER_1_FILTER_1_BW", value); }
        }

        public decimal HUD001CTH_Beamforming_MicFILTER_1_FILTER_1_ENABLE
        {
            get { return Get<decimal>("HUD001CTH_Beamforming_MicFILTER_1_FILTER_1_ENABLE"); }
            set { Set("HUD001CTH_Beamforming_MicFILTER_1_FILTER_1_ENABLE", value); }
        }
    }

    /// <summary>
    /// The FILTER_2 block (11) of CHUD001CTH_Beamforming_Mic.
    /// </summary>
    public class CHUD001CTH_Beamforming_MicFILTER_2 : CEPABlock
    {
        protected override UInt16 BlockNumber { get { return 11; } }

        public CHUD001CTH_Beamforming_MicFILTER_2()
        {
            Parameter<decimal>("HUD001CTH_Beamforming_MicFILTER_2_FILTER_2_TYPE", 1, 0, 0m);
            Parameter<string>("HUD001CTH_Beamforming_MicFILTER_2_FILTER_2_FCY", 2, 0, "");
            Parameter<string>("HUD001CTH_Beamforming_MicFILTER_2_FILTER_2_GAIN", 3, 0, "");
            Parameter<string>("HUD001CTH_Beamforming_MicFILTER_2_FILTER_2_SLOPE", 4, 0, "");
            Parameter<string>("HUD001CTH_Beamforming_MicFILTER_2_FILTER_2_SFT", 5, 0, "");
            Parameter<string>("HUD001CTH_Beamforming_MicFILTER_2_FILTER_2_BW", 6, 0, "");
            Parameter<decimal>("HUD001CTH_Beamforming_MicFILTER_2_FILTER_2_ENABLE", 7, 0, 0m);
        }

        public decimal HUD001CTH_Beamforming_MicFILTER_2_FILTER_2_TYPE
        {
            get { return Get<decimal>("HUD001CTH_Beamforming_MicFILTER_2_FILTER_2_TYPE"); }
            set { Set("HUD001CTH_Beamforming_MicFILTER_2_FILTER_2_TYPE", value); }
        }

        public string HUD001CTH_Beamforming_MicFILTER_2_FILTER_2_FCY
        {
            get { return Get<string>("HUD001CTH_Beamforming_MicFILTER_2_FILTER_2_FCY"); }
            set { Set("HUD001CTH_Beamforming_MicFILTER_2_FILTER_2_FCY", value); }
        }

        public string HUD001CTH_Beamforming_MicFILTER_2_FILTER_2_GAIN
        {
            get { return Get<string>("HUD001CTH_Beamforming_MicFILTER_2_FILTER_2_GAIN"); }
            set { Set("HUD001CTH_Beamforming_MicFILTER_2_FILTER_2_GAIN", value); }
        }

        public string HUD001CTH_Beamforming_MicFILTER_2_FILTER_2_SLOPE
        {
            get { return Get<string>("HUD001CTH_Beamforming_MicFILTER_2_FILTER_2_SLOPE"); }
            set { Set("HUD001CTH_Beamforming_MicFILTER_2_FILTER_2_SLOPE", value); }
        }

        public string HUD001CTH_Beamforming_MicFILTER_2_FILTER_2_SFT
        {
            get { return Get<string>("HUD001CTH_Beamforming_MicFILTER_2_FILTER_2_SFT"); }
            set { Set("HUD001CTH_Beamforming_MicFILTER_2_FILTER_2_SFT", value); }
        }

        public string HUD001CTH_Beamforming_MicFILTER_2_FILTER_2_BW
        {
            get { return Get<string>("HUD001CTH_Beamforming_MicFILTER_2_FILTER_2_BW"); }
            set { Set("HUD001CTH_Beamforming_MicFILTER_2_FILTER_2_BW", value); }
        }

        public decimal HUD001CTH_Beamforming_MicFILTER_2_FILTER_2_ENABLE
        {
            get { return Get<decimal>("HUD001CTH_Beamforming_MicFILTER_2_FILTER_2_ENABLE"); }
            set { Set("HUD001CTH_Beamforming_MicFILTER_2_FILTER_2_ENABLE", value); }
        }
    }

    /// <summary>
    /// The FILTER_3 block (12) of CHUD001CTH_Beamforming_Mic.
    /// </summary>
    public class CHUD001CTH_Beamforming_MicFILTER_3 : CEPABlock
    {
        protected override UInt16 BlockNumber { get { return 12; } }

        public CHUD001CTH_Beamforming_MicFILTER_3()
        {
            Parameter<decimal>("HUD001CTH_Beamforming_MicFILTER_3_FILTER_3_TYPE", 1, 0, 0m);
            Parameter<string>("HUD001CTH_Beamforming_MicFILTER_3_FILTER_3_FCY", 2, 0, "");
            Parameter<string>("HUD001CTH_Beamforming_MicFILTER_3_FILTER_3_GAIN", 3, 0, "");
            Parameter<string>("HUD001CTH_Beamforming_MicFILTER_3_FILTER_3_SLOPE", 4, 0, "");
            Parameter<string>("HUD001CTH_Beamforming_MicFILTER_3_FILTER_3_SFT", 5, 0, "");
            Parameter<string>("HUD001CTH_Beamforming_MicFILTER_3_FILTER_3_BW", 6, 0, "");
            Parameter<decimal>("HUD001CTH_Beamforming_MicFILTER_3_FILTER_3_ENABLE", 7, 0, 0m);
        }

        public decimal HUD001CTH_Beamforming_MicFILTER_3_FILTER_3_TYPE
        {
            get { return Get<decimal>("HUD001CTH_Beamforming_MicFILTER_3_FILTER_3_TYPE"); }
            set { Set("HUD001CTH_Beamforming_MicFILTER_3_FILTER_3_TYPE", value); }
        }

        public string HUD001CTH_Beamforming_MicFILTER_3_FILTER_3_FCY
        {
            get { return Get<string>("HUD001CTH_Beamforming_MicFILTER_3_FILTER_3_FCY"); }
            set { Set("HUD001CTH_Beamforming_MicFILTER_3_FILTER_3_FCY", value); }
        }

        public string HUD001CTH_Beamforming_MicFILTER_3_FILTER_3_GAIN
        {
            get { return Get<string>("HUD001CTH_Beamforming_MicFILTER_3_FILTER_3_GAIN"); }
            set { Set("HUD001CTH_Beamforming_MicFILTER_3_FILTER_3_GAIN", value); }
        }

        public string HUD001CTH_Beamforming_MicFILTER_3_FILTER_3_SLOPE
        {
            get { return Get<string>("HUD001CTH_Beamforming_MicFILTER_3_FILTER_3_SLOPE"); }
            set { Set("HUD001CTH_Beamforming_MicFILTER_3_FILTER_3_SLOPE", value); }
        }

        public string HUD001CTH_Beamforming_MicFILTER_3_FILTER_3_SFT
        {
            get { return Get<string>("HUD001CTH_Beamforming_MicFILTER_3_FILTER_3_SFT"); }
            set { Set("HUD001CTH_Beamforming_MicFILTER_3_FILTER_3_SFT", value); }
        }

        public string HUD001CTH_Beamforming_MicFILTER_3_FILTER_3_BW
        {
            get { return Get<string>("HUD001CTH_Beamforming_MicFILTER_3_FILTER_3_BW"); }
            set { Set("HUD001CTH_Beamforming_MicFILTER_3_FILTER_3_BW", value); }
        }

        public decimal HUD001CTH_Beamforming_MicFILTER_3_FILTER_3_ENABLE
        {
            get { return Get<decimal>("HUD001CTH_Beamforming_MicFILTER_3_FILTER_3_ENABLE"); }
            set { Set("HUD001CTH_Beamforming_MicFILTER_3_FILTER_3_ENABLE", value); }
        }
    }

    /// <summary>
    /// The FILTER_4 block (13) of CHUD001CTH_Beamforming_Mic.
    /// </summary>
    public class CHUD001CTH_Beamforming_MicFILTER_4 : CEPABlock
    {
        protected override UInt16 BlockNumber { get { return 13; } }

        public CHUD001CTH_Beamforming_MicFILTER_4()
        {
            Parameter<decimal>("HUD001CTH_Beamforming_MicFILTER_4_FILTER_4_TYPE", 1, 0, 0m);
            Parameter<string>("HUD001CTH_Beamforming_MicFILTER_4_FILTER_4_FCY", 2, 0, "");
            Parameter<string>("HUD001CTH_Beamforming_MicFILTER_4_FILTER_4_GAIN", 3, 0, "");
            Parameter<string>("HUD001CTH_Beamforming_MicFILTER_4_FILTER_4_SLOPE", 4, 0, "");
            Parameter<string>("HUD001CTH_Beamforming_MicFILTER_4_FILTER_4_SFT", 5, 0, "");
            Parameter<string>("HUD001CTH_Beamforming_MicFILTER_4_FILTER_4_BW", 6, 0, "");
            Parameter<decimal>("HUD001CTH_Beamforming_MicFILTER_4_FILTER_4_ENABLE", 7, 0, 0m);
        }

        public decimal HUD001CTH_Beamforming_MicFILTER_4_FILTER_4_TYPE
        {
            get { return Get<decimal>("HUD001CTH_Beamforming_MicFILTER_4_FILTER_4_TYPE"); }
            set { Set("HUD001CTH_Beamforming_MicFILTER_4_FILTER_4_TYPE", value); }
        }

        public string HUD001CTH_Beamforming_MicFILTER_4_FILTER_4_FCY
        {
            get { return Get<string>("HUD001CTH_Beamforming_MicFILTER_4_FILTER_4_FCY"); }
            set { Set("HUD001CTH_Beamforming_MicFILTER_4_FILTER_4_FCY", value); }
        }

        public string HUD001CTH_Beamforming_MicFILTER_4_FILTER_4_GAIN
        {
            get { return Get<string>("HUD001CTH_Beamforming_MicFILTER_4_FILTER_4_GAIN"); }
            set { Set("HUD001CTH_Beamforming_MicFILTER_4_FILTER_4_GAIN", value); }
        }

        public string HUD001CTH_Beamforming_MicFILTER_4_FILTER_4_SLOPE
        {
            get { return Get<string>("HUD001CTH_Beamforming_MicFILTER_4_FILTER_4_SLOPE"); }
            set { Set("HUD001CTH_Beamforming_MicFILTER_4_FILTER_4_SLOPE", value); }
        }

        public string HUD001CTH_Beamforming_MicFILTER_4_FILTER_4_SFT
        {
            get { return Get<string>("HUD001CTH_Beamforming_MicFILTER_4_FILTER_4_SFT"); }
            set { Set("HUD001CTH_Beamforming_MicFILTER_4_FILTER_4_SFT", value); }
        }

        public string HUD001CTH_Beamforming_MicFILTER_4_FILTER_4_BW
        {
            get { return Get<string>("HUD001CTH_Beamforming_MicFILTER_4_FILTER_4_BW"); }
            set { Set("HUD001CTH_Beamforming_MicFILTER_4_FILTER_4_BW", value); }
        }

        public decimal HUD001CTH_Beamforming_MicFILTER_4_FILTER_4_ENABLE
        {
            get { return Get<decimal>("HUD001CTH_Beamforming_MicFILTER_4_FILTER_4_ENABLE"); }
            set { Set("HUD001CTH_Beamforming_MicFILTER_4_FILTER_4_ENABLE", value); }
        }
    }

    /// <summary>
    /// The GATING block (14) of CHUD001CTH_Beamforming_Mic.
    /// </summary>
    public class CHUD001CTH_Beamforming_MicGATING : CEPABlock
    {
        protected override UInt16 BlockNumber { get { return 14; } }

        public CHUD001CTH_Beamforming_MicGATING()
        {
            Parameter<decimal>("HUD001CTH_Beamforming_MicGATING_GATING_GROUP", 1, 0, 0m);
            Parameter<decimal>("HUD001CTH_Beamforming_MicGATING_GATING_NONE", 2, 0, 0m);
            Parameter<decimal>("HUD001CTH_Beamforming_MicGATING_GATING_MODE", 3, 0, 0m);
            Parameter<decimal>("HUD001CTH_Beamforming_MicGATING_GATING_CHAIRMAN", 4, 0, 0m);
            Parameter<decimal>("HUD001CTH_Beamforming_MicGATING_GATING_PA_ADAPT", 5, 0, 0m);
            Parameter<decimal>("HUD001CTH_Beamforming_MicGATING_GATING_ADAPT_AMB", 6, 0, 0m);
            Parameter<decimal>("HUD001CTH_Beamforming_MicGATING_GATING_AMB_LEVEL", 7, 0, 0m);
            Parameter<decimal>("HUD001CTH_Beamforming_MicGATING_GATING_OFF_ATTEN", 8, 0, 0m);
            Parameter<decimal>("HUD001CTH_Beamforming_MicGATING_GATING_GATE_RATIO", 9, 0, 0m);
            Parameter<decimal>("HUD001CTH_Beamforming_MicGATING_GATING_HOLD_TIME", 10, 0, 0m);
            Parameter<decimal>("HUD001CTH_Beamforming_MicGATING_GATING_DECAY_RATE", 11, 0, 0m);
        }

        public decimal HUD001CTH_Beamforming_MicGATING_GATING_GROUP
        {
            get { return Get<decimal>("HUD001CTH_Beamforming_MicGATING_GATING_GROUP"); }
            set { Set("HUD001CTH_Beamforming_MicGATING_GATING_GROUP", value); }
        }

        public decimal HUD001CTH_Beamforming_MicGATING_GATING_NONE
        {
            get { return Get<decimal>("HUD001CTH_Beamforming_MicGATING_GATING_NONE"); }
            set { Set("HUD001CTH_Beamforming_MicGATING_GATING_NONE", value); }
        }

        public decimal HUD001CTH_Beamforming_MicGATING_GATING_MODE
        {
            get { return Get<decimal>("HUD001CTH_Beamforming_MicGATING_GATING_MODE"); }
            set { Set("HUD001CTH_Beamforming_MicGATING_GATING_MODE", value); }
        }

        public decimal HUD001CTH_Beamforming_MicGATING_GATING_CHAIRMAN
        {
            get { return Get<decimal>("HUD001CTH_Beamforming_MicGATING_GATING_CHAIRMAN"); }
            set { Set("HUD001CTH_Beamforming_MicGATING_GATING_CHAIRMAN", value); }
        }

        public decimal HUD001CTH_Beamforming_MicGATING_GATING_PA_ADAPT
        {
            get { return Get<decimal>("HUD001CTH_Beamforming_MicGATING_GATING_PA_ADAPT"); }
            set { Set("HUD001CTH_Beamforming_MicGATING_GATING_PA_ADAPT", value); }
        }

        public decimal HUD001CTH_Beamforming_MicGATING_GATING_ADAPT_AMB
        {
            get { return Get<decimal>("HUD001CTH_Beamforming_MicGATING_GATING_ADAPT_AMB"); }
            set { Set("HUD001CTH_Beamforming_MicGATING_GATING_ADAPT_AMB", value); }
        }

        public decimal HUD001CTH_Beamforming_MicGATING_GATING_AMB_LEVEL
        {
            get { return Get<decimal>("HUD001CTH_Beamforming_MicGATING_GATING_AMB_LEVEL"); }
            set { Set("HUD001CTH_Beamforming_MicGATING_GATING_AMB_LEVEL", value); }
        }

        public decimal HUD001CTH_Beamforming_MicGATING_GATING_OFF_ATTEN
        {
            get { return Get<decimal>("HUD001CTH_Beamforming_MicGATING_GATING_OFF_ATTEN"); }
            set { Set("HUD001CTH_Beamforming_MicGATING_GATING_OFF_ATTEN", value); }
        }

        public decimal HUD001CTH_Beamforming_MicGATING_GATING_GATE_RATIO
        {
            get { return Get<decimal>("HUD001CTH_Beamforming_MicGATING_GATING_GATE_RATIO"); }
            set { Set("HUD001CTH_Beamforming_MicGATING_GATING_GATE_RATIO", value); }
        }

        public decimal HUD001CTH_Beamforming_MicGATING_GATING_HOLD_TIME
        {
            get { return Get<decimal>("HUD001CTH_Beamforming_MicGATING_GATING_HOLD_TIME"); }
            set { Set("HUD001CTH_Beamforming_MicGATING_GATING_HOLD_TIME", value); }
        }

        public decimal HUD001CTH_Beamforming_MicGATING_GATING_DECAY_RATE
        {
            get { return Get<decimal>("HUD001CTH_Beamforming_MicGATING_GATING_DECAY_RATE"); }
            set { Set("HUD001CTH_Beamforming_MicGATING_GATING_DECAY_RATE", value); }
        }
    }

    /// <summary>
    /// The EBUSS block (15) of CHUD001CTH_Beamforming_Mic.
    /// </summary>
    public class CHUD001CTH_Beamforming_MicEBUSS : CEPABlock
    {
        protected override UInt16 BlockNumber { get { return 15; } }

        public CHUD001CTH_Beamforming_MicEBUSS()
        {
            Parameter<ushort>("HUD001CTH_Beamforming_MicEBUSS_EBUSS_CHAN", 1, 0, 0);
        }

        public ushort HUD001CTH_Beamforming_MicEBUSS_EBUSS_CHAN
        {
            get { return Get<ushort>("HUD001CTH_Beamforming_MicEBUSS_EBUSS_CHAN"); }
            set { Set("HUD001CTH_Beamforming_MicEBUSS_EBUSS_CHAN", value); }
        }
    }

    /// <summary>
    /// The UNIT block (16) of CHUD001CTH_Beamforming_Mic.
    /// </summary>
    public class CHUD001CTH_Beamforming_MicUNIT : CEPABlock
    {
        protected override UInt16 BlockNumber { get { return 16; } }

        public CHUD001CTH_Beamforming_MicUNIT()
        {
            Parameter<string>("HUD001CTH_Beamforming_MicUNIT_UNIT_MODEL", 1, 0, "");
            Parameter<string>("HUD001CTH_Beamforming_MicUNIT_UNIT_SN", 2, 0, "");
            Parameter<string>("HUD001CTH_Beamforming_MicUNIT_UNIT_PCB_NUMBER", 3, 0, "");
            Parameter<decimal>("HUD001CTH_Beamforming_MicUNIT_UNIT_SWITCH", 4, 0, 0m);
        }

        public string HUD001CTH_Beamforming_MicUNIT_UNIT_MODEL
        {
            get { return Get<string>("HUD001CTH_Beamforming_MicUNIT_UNIT_MODEL"); }
            set { Set("HUD001CTH_Beamforming_MicUNIT_UNIT_MODEL", value); }
        }

        public string HUD001CTH_Beamforming_MicUNIT_UNIT_SN
        {
            get { return Get<string>("HUD001CTH_Beamforming_MicUNIT_UNIT_SN"); }
            set { Set("HUD001CTH_Beamforming_MicUNIT_UNIT_SN", value); }
        }

        public string HUD001CTH_Beamforming_MicUNIT_UNIT_PCB_NUMBER
        {
            get { return Get<string>("HUD001CTH_Beamforming_MicUNIT_UNIT_PCB_NUMBER"); }
            set { Set("HUD001CTH_Beamforming_MicUNIT_UNIT_PCB_NUMBER", value); }
        }

        public decimal HUD001CTH_Beamforming_MicUNIT_UNIT_SWITCH
        {
            get { return Get<decimal>("HUD001CTH_Beamforming_MicUNIT_UNIT_SWITCH"); }
            set { Set("HUD001CTH_Beamforming_MicUNIT_UNIT_SWITCH", value); }
        }
    }

    /// <summary>
    /// The VERSION block (17) of CHUD001CTH_Beamforming_Mic.
    /// </summary>
    public class CHUD001CTH_Beamforming_MicVERSION : CEPABlock
    {
        protected override UInt16 BlockNumber { get { return 17; } }

        public CHUD001CTH_Beamforming_MicVERSION()
        {
            Parameter<string>("HUD001CTH_Beamforming_MicVERSION_VERSION_MDO", 1, 0, "");
            Parameter<string>("HUD001CTH_Beamforming_MicVERSION_VERSION_APP", 2, 0, "");
            Parameter<string>("HUD001CTH_Beamforming_MicVERSION_VERSION_FPGA", 3, 0, "");
        }

        public string HUD001CTH_Beamforming_MicVERSION_VERSION_MDO
        {
            get { return Get<string>("HUD001CTH_Beamforming_MicVERSION_VERSION_MDO"); }
            set { Set("HUD001CTH_Beamforming_MicVERSION_VERSION_MDO", value); }
        }

        public string HUD001CTH_Beamforming_MicVERSION_VERSION_APP
        {
            get { return Get<string>("HUD001CTH_Beamforming_MicVERSION_VERSION_APP"); }
            set { Set("HUD001CTH_Beamforming_MicVERSION_VERSION_APP", value); }
        }

        public string HUD001CTH_Beamforming_MicVERSION_VERSION_FPGA
        {
            get { return Get<string>("HUD001CTH_Beamforming_MicVERSION_VERSION_FPGA"); }
            set { Set("HUD001CTH_Beamforming_MicVERSION_VERSION_FPGA", value); }
        }
    }

    /// <summary>
    /// The LOCATE block (18) of CHUD001CTH_Beamforming_Mic.
    /// </summary>
    public class CHUD001CTH_Beamforming_MicLOCATE : CEPABlock
    {
        protected override UInt16 BlockNumber { get { return 18; } }

        public CHUD001CTH_Beamforming_MicLOCATE()
        {
            Parameter<decimal>("HUD001CTH_Beamforming_MicLOCATE_LOCATE_MODE", 1, 0, 0m);
            Parameter<decimal>("HUD001CTH_Beamforming_MicLOCATE_LOCATE_TIMEOUT", 2, 0, 0m);
            Parameter<decimal>("HUD001CTH_Beamforming_MicLOCATE_LOCATE_ENABLE", 3, 0, 0m);
        }

        public decimal HUD001CTH_Beamforming_MicLOCATE_LOCATE_MODE
        {
            get { return Get<decimal>("HUD001CTH_Beamforming_MicLOCATE_LOCATE_MODE"); }
            set { Set("HUD001CTH_Beamforming_MicLOCATE_LOCATE_MODE", value); }
        }

        public decimal HUD001CTH_Beamforming_MicLOCATE_LOCATE_TIMEOUT
        {
            get { return Get<decimal>("HUD001CTH_Beamforming_MicLOCATE_LOCATE_TIMEOUT"); }
            set { Set("HUD001CTH_Beamforming_MicLOCATE_LOCATE_TIMEOUT", value); }
        }

        public decimal HUD001CTH_Beamforming_MicLOCATE_LOCATE_ENABLE
        {
            get { return Get<decimal>("HUD001CTH_Beamforming_MicLOCATE_LOCATE_ENABLE"); }
            set { Set("HUD001CTH_Beamforming_MicLOCATE_LOCATE_ENABLE", value); }
        }
    }

    /// <summary>
    /// The EXP block (19) of CHUD001CTH_Beamforming_Mic.
    /// </summary>
    public class CHUD001CTH_Beamforming_MicEXP : CEPABlock
    {
        protected override UInt16 BlockNumber { get { return 19; } }

        public CHUD001CTH_Beamforming_MicEXP()
        {
            Parameter<string>("HUD001CTH_Beamforming_MicEXP_EXP_SN", 1, 0, "");
            Parameter<decimal>("HUD001CTH_Beamforming_MicEXP_EXP_DISABLE", 2, 0, 0m);
        }

        public string HUD001CTH_Beamforming_MicEXP_EXP_SN
        {
            get { return Get<string>("HUD001CTH_Beamforming_MicEXP_EXP_SN"); }
            set { Set("HUD001CTH_Beamforming_MicEXP_EXP_SN", value); }
        }

        public decimal HUD001CTH_Beamforming_MicEXP_EXP_DISABLE
        {
            get { return Get<decimal>("HUD001CTH_Beamforming_MicEXP_EXP_DISABLE"); }
            set { Set("HUD001CTH_Beamforming_MicEXP_EXP_DISABLE", value); }
        }
    }

    /// <summary>
    /// The LED_CONTROL block (20) of CHUD001CTH_Beamforming_Mic.
    /// </summary>
    public class CHUD001CTH_Beamforming_MicLED_CONTROL : CEPABlock
    {
        protected override UInt16 BlockNumber { get { return 20; } }

        public CHUD001CTH_Beamforming_MicLED_CONTROL()
        {
            Parameter<decimal>("HUD001CTH_Beamforming_MicLED_CONTROL_LED_CONTROL_MUTE_BLINK", 1, 0, 0m);
            Parameter<decimal>("HUD001CTH_Beamforming_MicLED_CONTROL_LED_CONTROL_MUTE_BRIGHTNESS", 2, 0, 0m);
            Parameter<decimal>("HUD001CTH_Beamforming_MicLED_CONTROL_LED_CONTROL_MUTE_COLOR", 3, 0, 0m);
            Parameter<decimal>("HUD001CTH_Beamforming_MicLED_CONTROL_LED_CONTROL_UNMUTE_BLINK", 4, 0, 0m);
            Parameter<decimal>("HUD001CTH_Beamforming_MicLED_CONTROL_LED_CONTROL_UNMUTE_BRIGHTNESS", 5, 0, 0m);
            Parameter<decimal>("HUD001CTH_Beamforming_MicLED_CONTROL_LED_CONTROL_UNMUTE_COLOR", 6, 0, 0m);
        }

        public decimal HUD001CTH_Beamforming_MicLED_CONTROL_LED_CONTROL_MUTE_BLINK
        {
            get { return Get<decimal>("HUD001CTH_Beamforming_MicLED_CONTROL_LED_CONTROL_MUTE_BLINK"); }
            set { Set("HUD001CTH_Beamforming_MicLED_CONTROL_LED_CONTROL_MUTE_BLINK", value); }
        }

        public decimal HUD001CTH_Beamforming_MicLED_CONTROL_LED_CONTROL_MUTE_BRIGHTNESS
        {
            get { return Get<decimal>("HUD001CTH_Beamforming_MicLED_CONTROL_LED_CONTROL_MUTE_BRIGHTNESS"); }
            set { Set("HUD001CTH_Beamforming_MicLED_CONTROL_LED_CONTROL_MUTE_BRIGHTNESS", value); }
        }

        public decimal HUD001CTH_Beamforming_MicLED_CONTROL_LED_CONTROL_MUTE_COLOR
        {
            get { return Get<decimal>("HUD001CTH_Beamforming_MicLED_CONTROL_LED_CONTROL_MUTE_COLOR"); }
            set { Set("HUD001CTH_Beamforming_MicLED_CONTROL_LED_CONTROL_MUTE_COLOR", value); }
        }

        public decimal HUD001CTH_Beamforming_MicLED_CONTROL_LED_CONTROL_UNMUTE_BLINK
        {
            get { return Get<decimal>("HUD001CTH_Beamforming_MicLED_CONTROL_LED_CONTROL_UNMUTE_BLINK"); }
            set { Set("HUD001CTH_Beamforming_MicLED_CONTROL_LED_CONTROL_UNMUTE_BLINK", value); }
        }

        public decimal HUD001CTH_Beamforming_MicLED_CONTROL_LED_CONTROL_UNMUTE_BRIGHTNESS
        {
            get { return Get<decimal>("HUD001CTH_Beamforming_MicLED_CONTROL_LED_CONTROL_UNMUTE_BRIGHTNESS"); }
            set { Set("HUD001CTH_Beamforming_MicLED_CONTROL_LED_CONTROL_UNMUTE_BRIGHTNESS", value); }
        }

        public decimal HUD001CTH_Beamforming_MicLED_CONTROL_LED_CONTROL_UNMUTE_COLOR
        {
            get { return Get<decimal>("HUD001CTH_Beamforming_MicLED_CONTROL_LED_CONTROL_UNMUTE_COLOR"); }
            set { Set("HUD001CTH_Beamforming_MicLED_CONTROL_LED_CONTROL_UNMUTE_COLOR", value); }
        }
    }
}
