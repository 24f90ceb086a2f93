using System;

namespace DaldaVan
{
    /// <summary>
    /// The ceiling beamforming microphone endpoint (type 45) with its blocks, in block-number order.
    /// </summary>
    public class CTIMP013CT_Beamforming_Mic : CEPAEndPoint
    {
        protected override UInt16 EndPointType { get { return 45; } }

        public CTIMP013CT_Beamforming_Mic()
        {
            Block(new CTIMP013CT_Beamforming_MicLEVEL());
            Block(new CTIMP013CT_Beamforming_MicNC());
            Block(new CTIMP013CT_Beamforming_MicALC());
            Block(new CTIMP013CT_Beamforming_MicNLP());
            Block(new CTIMP013CT_Beamforming_MicAEC());
            Block(new CTIMP013CT_Beamforming_MicREFGAIN());
            Block(new CTIMP013CT_Beamforming_MicBF());
            Block(new CTIMP013CT_Beamforming_MicINPUT_CHANNEL());
            Block(new CTIMP013CT_Beamforming_MicOUTPUT_CHANNEL());
            Block(new CTIMP013CT_Beamforming_MicFILTER_1());
            Block(new CTIMP013CT_Beamforming_MicFILTER_2());
            Block(new CTIMP013CT_Beamforming_MicFILTER_3());
            Block(new CTIMP013CT_Beamforming_MicFILTER_4());
            Block(new CTIMP013CT_Beamforming_MicGATING());
            Block(new CTIMP013CT_Beamforming_MicEBUSS());
            Block(new CTIMP013CT_Beamforming_MicUNIT());
            Block(new CTIMP013CT_Beamforming_MicVERSION());
            Block(new CTIMP013CT_Beamforming_MicLOCATE());
            Block(new CTIMP013CT_Beamforming_MicEXP());
            Block(new CTIMP013CT_Beamforming_MicLED_CONTROL());
        }

        public CTIMP013CT_Beamforming_MicLEVEL TIMP013CT_Beamforming_MicLEVEL
        {
            get { return GetBlock<CTIMP013CT_Beamforming_MicLEVEL>(); }
            set { SetBlock(value); }
        }

        public CTIMP013CT_Beamforming_MicNC TIMP013CT_Beamforming_MicNC
        {
            get { return GetBlock<CTIMP013CT_Beamforming_MicNC>(); }
            set { SetBlock(value); }
        }

        public CTIMP013CT_Beamforming_MicALC TIMP013CT_Beamforming_MicALC
        {
            get { return GetBlock<CTIMP013CT_Beamforming_MicALC>(); }
            set { SetBlock(value); }
        }

        public CTIMP013CT_Beamforming_MicNLP TIMP013CT_Beamforming_MicNLP
        {
            get { return GetBlock<CTIMP013CT_Beamforming_MicNLP>(); }
            set { SetBlock(value); }
        }

        public CTIMP013CT_Beamforming_MicAEC TIMP013CT_Beamforming_MicAEC
        {
            get { return GetBlock<CTIMP013CT_Beamforming_MicAEC>(); }
            set { SetBlock(value); }
        }

        public CTIMP013CT_Beamforming_MicREFGAIN TIMP013CT_Beamforming_MicREFGAIN
        {
            get { return GetBlock<CTIMP013CT_Beamforming_MicREFGAIN>(); }
            set { SetBlock(value); }
        }

        public CTIMP013CT_Beamforming_MicBF TIMP013CT_Beamforming_MicBF
        {
            get { return GetBlock<CTIMP013CT_Beamforming_MicBF>(); }
            set { SetBlock(value); }
        }

        public CTIMP013CT_Beamforming_MicINPUT_CHANNEL TIMP013CT_Beamforming_MicINPUT_CHANNEL
        {
            get { return GetBlock<CTIMP013CT_Beamforming_MicINPUT_CHANNEL>(); }
            set { SetBlock(value); }
        }

        public CTIMP013CT_Beamforming_MicOUTPUT_CHANNEL TIMP013CT_Beamforming_MicOUTPUT_CHANNEL
        {
            get { return GetBlock<CTIMP013CT_Beamforming_MicOUTPUT_CHANNEL>(); }
            set { SetBlock(value); }
        }

        public CTIMP013CT_Beamforming_MicFILTER_1 TIMP013CT_Beamforming_MicFILTER_1
        {
            get { return GetBlock<CTIMP013CT_Beamforming_MicFILTER_1>(); }
            set { SetBlock(value); }
        }

        public CTIMP013CT_Beamforming_MicFILTER_2 TIMP013CT_Beamforming_MicFILTER_2
        {
            get { return GetBlock<CTIMP013CT_Beamforming_MicFILTER_2>(); }
            set { SetBlock(value); }
        }

        public CTIMP013CT_Beamforming_MicFILTER_3 TIMP013CT_Beamforming_MicFILTER_3
        {
            get { return GetBlock<CTIMP013CT_Beamforming_MicFILTER_3>(); }
            set { SetBlock(value); }
        }

        public CTIMP013CT_Beamforming_MicFILTER_4 TIMP013CT_Beamforming_MicFILTER_4
        {
            get { return GetBlock<CTIMP013CT_Beamforming_MicFILTER_4>(); }
            set { SetBlock(value); }
        }

        public CTIMP013CT_Beamforming_MicGATING TIMP013CT_Beamforming_MicGATING
        {
            get { return GetBlock<CTIMP013CT_Beamforming_MicGATING>(); }
            set { SetBlock(value); }
        }

        public CTIMP013CT_Beamforming_MicEBUSS TIMP013CT_Beamforming_MicEBUSS
        {
            get { return GetBlock<CTIMP013CT_Beamforming_MicEBUSS>(); }
            set { SetBlock(value); }
        }

        public CTIMP013CT_Beamforming_MicUNIT TIMP013CT_Beamforming_MicUNIT
        {
            get { return GetBlock<CTIMP013CT_Beamforming_MicUNIT>(); }
            set { SetBlock(value); }
        }

        public CTIMP013CT_Beamforming_MicVERSION TIMP013CT_Beamforming_MicVERSION
        {
            get { return GetBlock<CTIMP013CT_Beamforming_MicVERSION>(); }
            set { SetBlock(value); }
        }

        public CTIMP013CT_Beamforming_MicLOCATE TIMP013CT_Beamforming_MicLOCATE
        {
            get { return GetBlock<CTIMP013CT_Beamforming_MicLOCATE>(); }
            set { SetBlock(value); }
        }

        public CTIMP013CT_Beamforming_MicEXP TIMP013CT_Beamforming_MicEXP
        {
            get { return GetBlock<CTIMP013CT_Beamforming_MicEXP>(); }
            set { SetBlock(value); }
        }

        public CTIMP013CT_Beamforming_MicLED_CONTROL TIMP013CT_Beamforming_MicLED_CONTROL
        {
            get { return GetBlock<CTIMP013CT_Beamforming_MicLED_CONTROL>(); }
            set { SetBlock(value); }
        }
    }

    /// <summary>
    /// The LEVEL block (1) of CTIMP013CT_Beamforming_Mic.
    /// </summary>
    public class CTIMP013CT_Beamforming_MicLEVEL : CEPABlock
    {
        protected override UInt16 BlockNumber { get { return 1; } }

        public CTIMP013CT_Beamforming_MicLEVEL()
        {
            Parameter<decimal>("TIMP013CT_Beamforming_MicLEVEL_LEVEL_GAIN", 1, 0, 0m);
            Parameter<decimal>("TIMP013CT_Beamforming_MicLEVEL_LEVEL_MUTE", 2, 0, 0m);
            Parameter<decimal>("TIMP013CT_Beamforming_MicLEVEL_LEVEL_MAX_GAIN", 5, 0, 0m);
            Parameter<decimal>("TIMP013CT_Beamforming_MicLEVEL_LEVEL_MIN_GAIN", 6, 0, 0m);
            Parameter<string>("TIMP013CT_Beamforming_MicLEVEL_LEVEL_LABEL", 7, 0, "");
        }

        public decimal TIMP013CT_Beamforming_MicLEVEL_LEVEL_GAIN
        {
            get { return Get<decimal>("TIMP013CT_Beamforming_MicLEVEL_LEVEL_GAIN"); }
            set { Set("TIMP013CT_Beamforming_MicLEVEL_LEVEL_GAIN", value); }
        }

        public decimal TIMP013CT_Beamforming_MicLEVEL_LEVEL_MUTE
        {
            get { return Get<decimal>("TIMP013CT_Beamforming_MicLEVEL_LEVEL_MUTE"); }
            set { Set("TIMP013CT_Beamforming_MicLEVEL_LEVEL_MUTE", value); }
        }

        public decimal TIMP013CT_Beamforming_MicLEVEL_LEVEL_MAX_GAIN
        {
            get { return Get<decimal>("TIMP013CT_Beamforming_MicLEVEL_LEVEL_MAX_GAIN"); }
            set { Set("TIMP013CT_Beamforming_MicLEVEL_LEVEL_MAX_GAIN", value); }
        }

        public decimal TIMP013CT_Beamforming_MicLEVEL_LEVEL_MIN_GAIN
        {
            get { return Get<decimal>("TIMP013CT_Beamforming_MicLEVEL_LEVEL_MIN_GAIN"); }
            set { Set("TIMP013CT_Beamforming_MicLEVEL_LEVEL_MIN_GAIN", value); }
        }

        public string TIMP013CT_Beamforming_MicLEVEL_LEVEL_LABEL
        {
            get { return Get<string>("TIMP013CT_Beamforming_MicLEVEL_LEVEL_LABEL"); }
            set { Set("TIMP013CT_Beamforming_MicLEVEL_LEVEL_LABEL", value); }
        }
    }

    /// <summary>
    /// The NC block (2) of CTIMP013CT_Beamforming_Mic.
    /// </summary>
    public class CTIMP013CT_Beamforming_MicNC : CEPABlock
    {
        protected override UInt16 BlockNumber { get { return 2; } }

        public CTIMP013CT_Beamforming_MicNC()
        {
            Parameter<decimal>("TIMP013CT_Beamforming_MicNC_NC_ENABLE", 1, 0, 0m);
            Parameter<decimal>("TIMP013CT_Beamforming_MicNC_NC_DEPTH", 2, 0, 0m);
        }

        public decimal TIMP013CT_Beamforming_MicNC_NC_ENABLE
        {
            get { return Get<decimal>("TIMP013CT_Beamforming_MicNC_NC_ENABLE"); }
            set { Set("TIMP013CT_Beamforming_MicNC_NC_ENABLE", value); }
        }

        public decimal TIMP013CT_Beamforming_MicNC_NC_DEPTH
        {
            get { return Get<decimal>("TIMP013CT_Beamforming_MicNC_NC_DEPTH"); }
            set { Set("TIMP013CT_Beamforming_MicNC_NC_DEPTH", value); }
        }
    }

    /// <summary>
    /// The ALC block (3) of CTIMP013CT_Beamforming_Mic.
    /// </summary>
    public class CTIMP013CT_Beamforming_MicALC : CEPABlock
    {
        protected override UInt16 BlockNumber { get { return 3; } }

        public CTIMP013CT_Beamforming_MicALC()
        {
            Parameter<decimal>("TIMP013CT_Beamforming_MicALC_ALC_ENABLE", 1, 0, 0m);
        }

        public decimal TIMP013CT_Beamforming_MicALC_ALC_ENABLE
        {
            get { return Get<decimal>("TIMP013CT_Beamforming_MicALC_ALC_ENABLE"); }
            set { Set("TIMP013CT_Beamforming_MicALC_ALC_ENABLE", value); }
        }
    }

    /// <summary>
    /// The NLP block (4) of CTIMP013CT_Beamforming_Mic.
    /// </summary>
    public class CTIMP013CT_Beamforming_MicNLP : CEPABlock
    {
        protected override UInt16 BlockNumber { get { return 4; } }

        public CTIMP013CT_Beamforming_MicNLP()
        {
            Parameter<decimal>("TIMP013CT_Beamforming_MicNLP_NLP_SETTING", 1, 0, 0m);
        }

        public decimal TIMP013CT_Beamforming_MicNLP_NLP_SETTING
        {
            get { return Get<decimal>("TIMP013CT_Beamforming_MicNLP_NLP_SETTING"); }
            set { Set("TIMP013CT_Beamforming_MicNLP_NLP_SETTING", value); }
        }
    }

    /// <summary>
    /// The AEC block (5) of CTIMP013CT_Beamforming_Mic.
    /// </summary>
    public class CTIMP013CT_Beamforming_MicAEC : CEPABlock
    {
        protected override UInt16 BlockNumber { get { return 5; } }

        public CTIMP013CT_Beamforming_MicAEC()
        {
            Parameter<decimal>("TIMP013CT_Beamforming_MicAEC_AEC_ENABLE", 1, 0, 0m);
        }

        public decimal TIMP013CT_Beamforming_MicAEC_AEC_ENABLE
        {
            get { return Get<decimal>("TIMP013CT_Beamforming_MicAEC_AEC_ENABLE"); }
            set { Set("TIMP013CT_Beamforming_MicAEC_AEC_ENABLE", value); }
        }
    }

    /// <summary>
    /// The REFGAIN block (6) of CTIMP013CT_Beamforming_Mic.
    /// </summary>
    public class CTIMP013CT_Beamforming_MicREFGAIN : CEPABlock
    {
        protected override UInt16 BlockNumber { get { return 6; } }

        public CTIMP013CT_Beamforming_MicREFGAIN()
        {
            Parameter<decimal>("TIMP013CT_Beamforming_MicREFGAIN_REFGAIN_GAIN", 1, 0, 0m);
        }

        public decimal TIMP013CT_Beamforming_MicREFGAIN_REFGAIN_GAIN
        {
            get { return Get<decimal>("TIMP013CT_Beamforming_MicREFGAIN_REFGAIN_GAIN"); }
            set { Set("TIMP013CT_Beamforming_MicREFGAIN_REFGAIN_GAIN", value); }
        }
    }

    /// <summary>
    /// The BF block (7) of CTIMP013CT_Beamforming_Mic.
    /// </summary>
    public class CTIMP013CT_Beamforming_MicBF : CEPABlock
    {
        protected override UInt16 BlockNumber { get { return 7; } }

        public CTIMP013CT_Beamforming_MicBF()
        {
            Parameter<decimal>("TIMP013CT_Beamforming_MicBF_BF_BF_MODE", 4, 0, 0m);
            Parameter<decimal>("TIMP013CT_Beamforming_MicBF_BF_ZONE_1", 5, 0, 0m);
            Parameter<decimal>("TIMP013CT_Beamforming_MicBF_BF_ZONE_2", 6, 0, 0m);
            Parameter<decimal>("TIMP013CT_Beamforming_MicBF_BF_ZONE_3", 7, 0, 0m);
            Parameter<decimal>("TIMP013CT_Beamforming_MicBF_BF_ZONE_4", 8, 0, 0m);
            Parameter<decimal>("TIMP013CT_Beamforming_MicBF_BF_ZONE_5", 9, 0, 0m);
            Parameter<decimal>("TIMP013CT_Beamforming_MicBF_BF_ZONE_6", 10, 0, 0m);
            Parameter<string>("TIMP013CT_Beamforming_MicBF_BF_MUTE_ON", 11, 0, "");
            Parameter<string>("TIMP013CT_Beamforming_MicBF_BF_MUTE_OFF", 12, 0, "");
            Parameter<string>("TIMP013CT_Beamforming_MicBF_BF_PCB_NUMBER", 14, 0, "");
        }

        public decimal TIMP013CT_Beamforming_MicBF_BF_BF_MODE
        {
            get { return Get<decimal>("TIMP013CT_Beamforming_MicBF_BF_BF_MODE"); }
            set { Set("TIMP013CT_Beamforming_MicBF_BF_BF_MODE", value); }
        }

        public decimal TIMP013CT_Beamforming_MicBF_BF_ZONE_1
        {
            get { return Get<decimal>("TIMP013CT_Beamforming_MicBF_BF_ZONE_1"); }
            set { Set("TIMP013CT_Beamforming_MicBF_BF_ZONE_1", value); }
        }

        public decimal TIMP013CT_Beamforming_MicBF_BF_ZONE_2
        {
            get { return Get<decimal>("TIMP013CT_Beamforming_MicBF_BF_ZONE_2"); }
            set { Set("TIMP013CT_Beamforming_MicBF_BF_ZONE_2", value); }
        }

        public decimal TIMP013CT_Beamforming_MicBF_BF_ZONE_3
        {
            get { return Get<decimal>("TIMP013CT_Beamforming_MicBF_BF_ZONE_3"); }
            set { Set("TIMP013CT_Beamforming_MicBF_BF_ZONE_3", value); }
        }

        public decimal TIMP013CT_Beamforming_MicBF_BF_ZONE_4
        {
            get { return Get<decimal>("TIMP013CT_Beamforming_MicBF_BF_ZONE_4"); }
            set { Set("TIMP013CT_Beamforming_MicBF_BF_ZONE_4", value); }
        }

        public decimal TIMP013CT_Beamforming_MicBF_BF_ZONE_5
        {
            get { return Get<decimal>("TIMP013CT_Beamforming_MicBF_BF_ZONE_5"); }
            set { Set("TIMP013CT_Beamforming_MicBF_BF_ZONE_5", value); }
        }

        public decimal TIMP013CT_Beamforming_MicBF_BF_ZONE_6
        {
            get { return Get<decimal>("TIMP013CT_Beamforming_MicBF_BF_ZONE_6"); }
            set { Set("TIMP013CT_Beamforming_MicBF_BF_ZONE_6", value); }
        }

        public string TIMP013CT_Beamforming_MicBF_BF_MUTE_ON
        {
            get { return Get<string>("TIMP013CT_Beamforming_MicBF_BF_MUTE_ON"); }
            set { Set("TIMP013CT_Beamforming_MicBF_BF_MUTE_ON", value); }
        }

        public string TIMP013CT_Beamforming_MicBF_BF_MUTE_OFF
        {
            get { return Get<string>("TIMP013CT_Beamforming_MicBF_BF_MUTE_OFF"); }
            set { Set("TIMP013CT_Beamforming_MicBF_BF_MUTE_OFF", value); }
        }

        public string TIMP013CT_Beamforming_MicBF_BF_PCB_NUMBER
        {
            get { return Get<string>("TIMP013CT_Beamforming_MicBF_BF_PCB_NUMBER"); }
            set { Set("TIMP013CT_Beamforming_MicBF_BF_PCB_NUMBER", value); }
        }
    }

    /// <summary>
    /// The INPUT_CHANNEL block (8) of CTIMP013CT_Beamforming_Mic.
    /// </summary>
    public class CTIMP013CT_Beamforming_MicINPUT_CHANNEL : CEPABlock
    {
        protected override UInt16 BlockNumber { get { return 8; } }

        public CTIMP013CT_Beamforming_MicINPUT_CHANNEL()
        {
            Parameter<decimal>("TIMP013CT_Beamforming_MicINPUT_CHANNEL_INPUT_CHANNEL_NUMBER", 1, 0, 0m);
        }

        public decimal TIMP013CT_Beamforming_MicINPUT_CHANNEL_INPUT_CHANNEL_NUMBER
        {
            get { return Get<decimal>("TIMP013CT_Beamforming_MicINPUT_CHANNEL_INPUT_CHANNEL_NUMBER"); }
            set { Set("TIMP013CT_Beamforming_MicINPUT_CHANNEL_INPUT_CHANNEL_NUMBER", value); }
        }
    }

    /// <summary>
    /// The OUTPUT_CHANNEL block (9) of CTIMP013CT_Beamforming_Mic.
    /// </summary>
    public class CTIMP013CT_Beamforming_MicOUTPUT_CHANNEL : CEPABlock
    {
        protected override UInt16 BlockNumber { get { return 9; } }

        public CTIMP013CT_Beamforming_MicOUTPUT_CHANNEL()
        {
            Parameter<decimal>("TIMP013CT_Beamforming_MicOUTPUT_CHANNEL_OUTPUT_CHANNEL_NUMBER", 1, 0, 0m);
        }

        public decimal TIMP013CT_Beamforming_MicOUTPUT_CHANNEL_OUTPUT_CHANNEL_NUMBER
        {
            get { return Get<decimal>("TIMP013CT_Beamforming_MicOUTPUT_CHANNEL_OUTPUT_CHANNEL_NUMBER"); }
            set { Set("TIMP013CT_Beamforming_MicOUTPUT_CHANNEL_OUTPUT_CHANNEL_NUMBER", value); }
        }
    }

    /// <summary>
    /// The FILTER_1 block (10) of CTIMP013CT_Beamforming_Mic.
    /// </summary>
    public class CTIMP013CT_Beamforming_MicFILTER_1 : CEPABlock
    {
        protected override UInt16 BlockNumber { get { return 10; } }

        public CTIMP013CT_Beamforming_MicFILTER_1()
        {
            Parameter<decimal>("TIMP013CT_Beamforming_MicFILTER_1_FILTER_1_TYPE", 1, 0, 0m);
            Parameter<string>("TIMP013CT_Beamforming_MicFILTER_1_FILTER_1_FCY", 2, 0, "");
            Parameter<string>("TIMP013CT_Beamforming_MicFILTER_1_FILTER_1_GAIN", 3, 0, "");
            Parameter<string>("TIMP013CT_Beamforming_MicFILTER_1_FILTER_1_SLOPE", 4, 0, "");
            Parameter<string>("TIMP013CT_Beamforming_MicFILTER_1_FILTER_1_SFT", 5, 0, "");
            Parameter<string>("TIMP013CT_Beamforming_MicFILTER_1_FILTER_1_BW", 6, 0, "");
            Parameter<decimal>("TIMP013CT_Beamforming_MicFILTER_1_FILTER_1_ENABLE", 7, 0, 0m);
        }

        public decimal TIMP013CT_Beamforming_MicFILTER_1_FILTER_1_TYPE
        {
            get { return Get<decimal>("TIMP013CT_Beamforming_MicFILTER_1_FILTER_1_TYPE"); }
            set { Set("TIMP013CT_Beamforming_MicFILTER_1_FILTER_1_TYPE", value); }
        }

        public string TIMP013CT_Beamforming_MicFILTER_1_FILTER_1_FCY
        {
            get { return Get<string>("TIMP013CT_Beamforming_MicFILTER_1_FILTER_1_FCY"); }
            set { Set("TIMP013CT_Beamforming_MicFILTER_1_FILTER_1_FCY", value); }
        }

        public string TIMP013CT_Beamforming_MicFILTER_1_FILTER_1_GAIN
        {
            get { return Get<string>("TIMP013CT_Beamforming_MicFILTER_1_FILTER_1_GAIN"); }
            set { Set("TIMP013CT_Beamforming_MicFILTER_1_FILTER_1_GAIN", value); }
        }

        public string TIMP013CT_Beamforming_MicFILTER_1_FILTER_1_SLOPE
        {
            get { return Get<string>("TIMP013CT_Beamforming_MicFILTER_1_FILTER_1_SLOPE"); }
            set { Set("TIMP013CT_Beamforming_MicFILTER_1_FILTER_1_SLOPE", value); }
        }

        public string TIMP013CT_Beamforming_MicFILTER_1_FILTER_1_SFT
        {
            get { return Get<string>("TIMP013CT_Beamforming_MicFILTER_1_FILTER_1_SFT"); }
            set { Set("TIMP013CT_Beamforming_MicFILTER_1_FILTER_1_SFT", value); }
        }

        public string TIMP013CT_Beamforming_MicFILTER_1_FILTER_1_BW
        {
            get { return Get<string>("TIMP013CT_Beamforming_MicFILTER_1_FILTER_1_BW"); }
            set { Set("TIMP013CT_Beamforming_MicFILTER_1_FILTER_1_BW", value); }
        }

        public decimal TIMP013CT_Beamforming_MicFILTER_1_FILTER_1_ENABLE
        {
            get { return Get<decimal>("TIMP013CT_Beamforming_MicFILTER_1_FILTER_1_ENABLE"); }
            set { Set("TIMP013CT_Beamforming_MicFILTER_1_FILTER_1_ENABLE", value); }
        }
    }

    /// <summary>
    /// The FILTER_2 block (11) of CTIMP013CT_Beamforming_Mic.
    /// </summary>
    public class CTIMP013CT_Beamforming_MicFILTER_2 : CEPABlock
    {
        protected override UInt16 BlockNumber { get { return 11; } }

        public CTIMP013CT_Beamforming_MicFILTER_2()
        {
            Parameter<decimal>("TIMP013CT_Beamforming_MicFILTER_2_FILTER_2_TYPE", 1, 0, 0m);
            Parameter<string>("TIMP013CT_Beamforming_MicFILTER_2_FILTER_2_FCY", 2, 0, "");
            Parameter<string>("TIMP013CT_Beamforming_MicFILTER_2_FILTER_2_GAIN", 3, 0, "");
            Parameter<string>("TIMP013CT_Beamforming_MicFILTER_2_FILTER_2_SLOPE", 4, 0, "");
            Parameter<string>("TIMP013CT_Beamforming_MicFILTER_2_FILTER_2_SFT", 5, 0, "");
            Parameter<string>("TIMP013CT_Beamforming_MicFILTER_2_FILTER_2_BW", 6, 0, "");
            Parameter<decimal>("TIMP013CT_Beamforming_MicFILTER_2_FILTER_2_ENABLE", 7, 0, 0m);
        }

        public decimal TIMP013CT_Beamforming_MicFILTER_2_FILTER_2_TYPE
        {
            get { return Get<decimal>("TIMP013CT_Beamforming_MicFILTER_2_FILTER_2_TYPE"); }
            set { Set("TIMP013CT_Beamforming_MicFILTER_2_FILTER_2_TYPE", value); }
        }

        public string TIMP013CT_Beamforming_MicFILTER_2_FILTER_2_FCY
        {
            get { return Get<string>("TIMP013CT_Beamforming_MicFILTER_2_FILTER_2_FCY"); }
            set { Set("TIMP013CT_Beamforming_MicFILTER_2_FILTER_2_FCY", value); }
        }

        public string TIMP013CT_Beamforming_MicFILTER_2_FILTER_2_GAIN
        {
            get { return Get<string>("TIMP013CT_Beamforming_MicFILTER_2_FILTER_2_GAIN"); }
            set { Set("TIMP013CT_Beamforming_MicFILTER_2_FILTER_2_GAIN", value); }
        }

        public string TIMP013CT_Beamforming_MicFILTER_2_FILTER_2_SLOPE
        {
            get { return Get<string>("TIMP013CT_Beamforming_MicFILTER_2_FILTER_2_SLOPE"); }
            set { Set("TIMP013CT_Beamforming_MicFILTER_2_FILTER_2_SLOPE", value); }
        }

        public string TIMP013CT_Beamforming_MicFILTER_2_FILTER_2_SFT
        {
            get { return Get<string>("TIMP013CT_Beamforming_MicFILTER_2_FILTER_2_SFT"); }
            set { Set("TIMP013CT_Beamforming_MicFILTER_2_FILTER_2_SFT", value); }
        }

        public string TIMP013CT_Beamforming_MicFILTER_2_FILTER_2_BW
        {
            get { return Get<string>("TIMP013CT_Beamforming_MicFILTER_2_FILTER_2_BW"); }
            set { Set("TIMP013CT_Beamforming_MicFILTER_2_FILTER_2_BW", value); }
        }

        public decimal TIMP013CT_Beamforming_MicFILTER_2_FILTER_2_ENABLE
        {
            get { return Get<decimal>("TIMP013CT_Beamforming_MicFILTER_2_FILTER_2_ENABLE"); }
            set { Set("TIMP013CT_Beamforming_MicFILTER_2_FILTER_2_ENABLE", value); }
        }
    }

    /// <summary>
    /// The FILTER_3 block (12) of CTIMP013CT_Beamforming_Mic.
    /// </summary>
    public class CTIMP013CT_Beamforming_MicFILTER_3 : CEPABlock
    {
        protected override UInt16 BlockNumber { get { return 12; } }

        public CTIMP013CT_Beamforming_MicFILTER_3()
        {
            Parameter<decimal>("TIMP013CT_Beamforming_MicFILTER_3_FILTER_3_TYPE", 1, 0, 0m);
            Parameter<string>("TIMP013CT_Beamforming_MicFILTER_3_FILTER_3_FCY", 2, 0, "");
            Parameter<string>("TIMP013CT_Beamforming_MicFILTER_3_FILTER_3_GAIN", 3, 0, "");
            Parameter<string>("TIMP013CT_Beamforming_MicFILTER_3_FILTER_3_SLOPE", 4, 0, "");
            Parameter<string>("TIMP013CT_Beamforming_MicFILTER_3_FILTER_3_SFT", 5, 0, "");
            Parameter<string>("TIMP013CT_Beamforming_MicFILTER_3_FILTER_3_BW", 6, 0, "");
            Parameter<decimal>("TIMP013CT_Beamforming_MicFILTER_3_FILTER_3_ENABLE", 7, 0, 0m);
        }

        public decimal TIMP013CT_Beamforming_MicFILTER_3_FILTER_3_TYPE
        {
            get { return Get<decimal>("TIMP013CT_Beamforming_MicFILTER_3_FILTER_3_TYPE"); }
            set { Set("TIMP013CT_Beamforming_MicFILTER_3_FILTER_3_TYPE", value); }
        }

        public string TIMP013CT_Beamforming_MicFILTER_3_FILTER_3_FCY
        {
            get { return Get<string>("TIMP013CT_Beamforming_MicFILTER_3_FILTER_3_FCY"); }
            set { Set("TIMP013CT_Beamforming_MicFILTER_3_FILTER_3_FCY", value); }
        }

        public string TIMP013CT_Beamforming_MicFILTER_3_FILTER_3_GAIN
        {
            get { return Get<string>("TIMP013CT_Beamforming_MicFILTER_3_FILTER_3_GAIN"); }
            set { Set("TIMP013CT_Beamforming_MicFILTER_3_FILTER_3_GAIN", value); }
        }

        public string TIMP013CT_Beamforming_MicFILTER_3_FILTER_3_SLOPE
        {
            get { return Get<string>("TIMP013CT_Beamforming_MicFILTER_3_FILTER_3_SLOPE"); }
            set { Set("TIMP013CT_Beamforming_MicFILTER_3_FILTER_3_SLOPE", value); }
        }

        public string TIMP013CT_Beamforming_MicFILTER_3_FILTER_3_SFT
        {
            get { return Get<string>("TIMP013CT_Beamforming_MicFILTER_3_FILTER_3_SFT"); }
            set { Set("TIMP013CT_Beamforming_MicFILTER_3_FILTER_3_SFT", value); }
        }

        public string TIMP013CT_Beamforming_MicFILTER_3_FILTER_3_BW
        {
            get { return Get<string>("TIMP013CT_Beamforming_MicFILTER_3_FILTER_3_BW"); }
            set { Set("TIMP013CT_Beamforming_MicFILTER_3_FILTER_3_BW", value); }
        }

        public decimal TIMP013CT_Beamforming_MicFILTER_3_FILTER_3_ENABLE
        {
            get { return Get<decimal>("TIMP013CT_Beamforming_MicFILTER_3_FILTER_3_ENABLE"); }
            set { Set("TIMP013CT_Beamforming_MicFILTER_3_FILTER_3_ENABLE", value); }
        }
    }

    /// <summary>
    /// The FILTER_4 block (13) of CTIMP013CT_Beamforming_Mic.
    /// </summary>
    public class CTIMP013CT_Beamforming_MicFILTER_4 : CEPABlock
    {
        protected override UInt16 BlockNumber { get { return 13; } }

        public CTIMP013CT_Beamforming_MicFILTER_4()
        {
            Parameter<decimal>("TIMP013CT_Beamforming_MicFILTER_4_FILTER_4_TYPE", 1, 0, 0m);
            Parameter<string>("TIMP013CT_Beamforming_MicFILTER_4_FILTER_4_FCY", 2, 0, "");
            Parameter<string>("TIMP013CT_Beamforming_MicFILTER_4_FILTER_4_GAIN", 3, 0, "");
            Parameter<string>("TIMP013CT_Beamforming_MicFILTER_4_FILTER_4_SLOPE", 4, 0, "");
            Parameter<string>("TIMP013CT_Beamforming_MicFILTER_4_FILTER_4_SFT", 5, 0, "");
            Parameter<string>("TIMP013CT_Beamforming_MicFILTER_4_FILTER_4_BW", 6, 0, "");
            Parameter<decimal>("TIMP013CT_Beamforming_MicFILTER_4_FILTER_4_ENABLE", 7, 0, 0m);
        }

        public decimal TIMP013CT_Beamforming_MicFILTER_4_FILTER_4_TYPE
        {
            get { return Get<decimal>("TIMP013CT_Beamforming_MicFILTER_4_FILTER_4_TYPE"); }
            set { Set("TIMP013CT_Beamforming_MicFILTER_4_FILTER_4_TYPE", value); }
        }

        public string TIMP013CT_Beamforming_MicFILTER_4_FILTER_4_FCY
        {
            get { return Get<string>("TIMP013CT_Beamforming_MicFILTER_4_FILTER_4_FCY"); }
            set { Set("TIMP013CT_Beamforming_MicFILTER_4_FILTER_4_FCY", value); }
        }

        public string TIMP013CT_Beamforming_MicFILTER_4_FILTER_4_GAIN
        {
            get { return Get<string>("TIMP013CT_Beamforming_MicFILTER_4_FILTER_4_GAIN"); }
            set { Set("TIMP013CT_Beamforming_MicFILTER_4_FILTER_4_GAIN", value); }
        }

        public string TIMP013CT_Beamforming_MicFILTER_4_FILTER_4_SLOPE
        {
            get { return Get<string>("TIMP013CT_Beamforming_MicFILTER_4_FILTER_4_SLOPE"); }
            set { Set("TIMP013CT_Beamforming_MicFILTER_4_FILTER_4_SLOPE", value); }
        }

        public string TIMP013CT_Beamforming_MicFILTER_4_FILTER_4_SFT
        {
            get { return Get<string>("TIMP013CT_Beamforming_MicFILTER_4_FILTER_4_SFT"); }
            set { Set("TIMP013CT_Beamforming_MicFILTER_4_FILTER_4_SFT", value); }
        }

        public string TIMP013CT_Beamforming_MicFILTER_4_FILTER_4_BW
        {
            get { return Get<string>("TIMP013CT_Beamforming_MicFILTER_4_FILTER_4_BW"); }
            set { Set("TIMP013CT_Beamforming_MicFILTER_4_FILTER_4_BW", value); }
        }

        public decimal TIMP013CT_Beamforming_MicFILTER_4_FILTER_4_ENABLE
        {
            get { return Get<decimal>("TIMP013CT_Beamforming_MicFILTER_4_FILTER_4_ENABLE"); }
            set { Set("TIMP013CT_Beamforming_MicFILTER_4_FILTER_4_ENABLE", value); }
        }
    }

    /// <summary>
    /// The GATING block (14) of CTIMP013CT_Beamforming_Mic.
    /// </summary>
    public class CTIMP013CT_Beamforming_MicGATING : CEPABlock
    {
        protected override UInt16 BlockNumber { get { return 14; } }

        public CTIMP013CT_Beamforming_MicGATING()
        {
            Parameter<decimal>("TIMP013CT_Beamforming_MicGATING_GATING_GROUP", 1, 0, 0m);
            Parameter<decimal>("TIMP013CT_Beamforming_MicGATING_GATING_NONE", 2, 0, 0m);
            Parameter<decimal>("TIMP013CT_Beamforming_MicGATING_GATING_MODE", 3, 0, 0m);
            Parameter<decimal>("TIMP013CT_Beamforming_MicGATING_GATING_CHAIRMAN", 4, 0, 0m);
            Parameter<decimal>("TIMP013CT_Beamforming_MicGATING_GATING_PA_ADAPT", 5, 0, 0m);
            Parameter<decimal>("TIMP013CT_Beamforming_MicGATING_GATING_ADAPT_AMB", 6, 0, 0m);
            Parameter<decimal>("TIMP013CT_Beamforming_MicGATING_GATING_AMB_LEVEL", 7, 0, 0m);
            Parameter<decimal>("TIMP013CT_Beamforming_MicGATING_GATING_OFF_ATTEN", 8, 0, 0m);
            Parameter<decimal>("TIMP013CT_Beamforming_MicGATING_GATING_GATE_RATIO", 9, 0, 0m);
            Parameter<decimal>("TIMP013CT_Beamforming_MicGATING_GATING_HOLD_TIME", 10, 0, 0m);
            Parameter<decimal>("TIMP013CT_Beamforming_MicGATING_GATING_DECAY_RATE", 11, 0, 0m);
        }

        public decimal TIMP013CT_Beamforming_MicGATING_GATING_GROUP
        {
            get { return Get<decimal>("TIMP013CT_Beamforming_MicGATING_GATING_GROUP"); }
            set { Set("TIMP013CT_Beamforming_MicGATING_GATING_GROUP", value); }
        }

        public decimal TIMP013CT_Beamforming_MicGATING_GATING_NONE
        {
            get { return Get<decimal>("TIMP013CT_Beamforming_MicGATING_GATING_NONE"); }
            set { Set("TIMP013CT_Beamforming_MicGATING_GATING_NONE", value); }
        }

        public decimal TIMP013CT_Beamforming_MicGATING_GATING_MODE
        {
            get { return Get<decimal>("TIMP013CT_Beamforming_MicGATING_GATING_MODE"); }
            set { Set("TIMP013CT_Beamforming_MicGATING_GATING_MODE", value); }
        }

        public decimal TIMP013CT_Beamforming_MicGATING_GATING_CHAIRMAN
        {
            get { return Get<decimal>("TIMP013CT_Beamforming_MicGATING_GATING_CHAIRMAN"); }
            set { Set("TIMP013CT_Beamforming_MicGATING_GATING_CHAIRMAN", value); }
        }

        public decimal TIMP013CT_Beamforming_MicGATING_GATING_PA_ADAPT
        {
            get { return Get<decimal>("TIMP013CT_Beamforming_MicGATING_GATING_PA_ADAPT"); }
            set { Set("TIMP013CT_Beamforming_MicGATING_GATING_PA_ADAPT", value); }
        }

        public decimal TIMP013CT_Beamforming_MicGATING_GATING_ADAPT_AMB
        {
            get { return Get<decimal>("TIMP013CT_Beamforming_MicGATING_GATING_ADAPT_AMB"); }
            set { Set("TIMP013CT_Beamforming_MicGATING_GATING_ADAPT_AMB", value); }
        }

        public decimal TIMP013CT_Beamforming_MicGATING_GATING_AMB_LEVEL
        {
            get { return Get<decimal>("TIMP013CT_Beamforming_MicGATING_GATING_AMB_LEVEL"); }
            set { Set("TIMP013CT_Beamforming_MicGATING_GATING_AMB_LEVEL", value); }
        }

        public decimal TIMP013CT_Beamforming_MicGATING_GATING_OFF_ATTEN
        {
            get { return Get<decimal>("TIMP013CT_Beamforming_MicGATING_GATING_OFF_ATTEN"); }
            set { Set("TIMP013CT_Beamforming_MicGATING_GATING_OFF_ATTEN", value); }
        }

        public decimal TIMP013CT_Beamforming_MicGATING_GATING_GATE_RATIO
        {
            get { return Get<decimal>("TIMP013CT_Beamforming_MicGATING_GATING_GATE_RATIO"); }
            set { Set("TIMP013CT_Beamforming_MicGATING_GATING_GATE_RATIO", value); }
        }

        public decimal TIMP013CT_Beamforming_MicGATING_GATING_HOLD_TIME
        {
            get { return Get<decimal>("TIMP013CT_Beamforming_MicGATING_GATING_HOLD_TIME"); }
            set { Set("TIMP013CT_Beamforming_MicGATING_GATING_HOLD_TIME", value); }
        }

        public decimal TIMP013CT_Beamforming_MicGATING_GATING_DECAY_RATE
        {
            get { return Get<decimal>("TIMP013CT_Beamforming_MicGATING_GATING_DECAY_RATE"); }
            set { Set("TIMP013CT_Beamforming_MicGATING_GATING_DECAY_RATE", value); }
        }
    }

    /// <summary>
    /// The EBUSS block (15) of CTIMP013CT_Beamforming_Mic.
    /// </summary>
    public class CTIMP013CT_Beamforming_MicEBUSS : CEPABlock
    {
        protected override UInt16 BlockNumber { get { return 15; } }

        public CTIMP013CT_Beamforming_MicEBUSS()
        {
            Parameter<ushort>("TIMP013CT_Beamforming_MicEBUSS_EBUSS_CHAN", 1, 0, 0);
        }

        public ushort TIMP013CT_Beamforming_MicEBUSS_EBUSS_CHAN
        {
            get { return Get<ushort>("TIMP013CT_Beamforming_MicEBUSS_EBUSS_CHAN"); }
            set { Set("TIMP013CT_Beamforming_MicEBUSS_EBUSS_CHAN", value); }
        }
    }

    /// <summary>
    /// The UNIT block (16) of CTIMP013CT_Beamforming_Mic.
    /// </summary>
    public class CTIMP013CT_Beamforming_MicUNIT : CEPABlock
    {
        protected override UInt16 BlockNumber { get { return 16; } }

        public CTIMP013CT_Beamforming_MicUNIT()
        {
            Parameter<string>("TIMP013CT_Beamforming_MicUNIT_UNIT_MODEL", 1, 0, "");
            Parameter<string>("TIMP013CT_Beamforming_MicUNIT_UNIT_SN", 2, 0, "");
            Parameter<string>("TIMP013CT_Beamforming_MicUNIT_UNIT_PCB_NUMBER", 3, 0, "");
            Parameter<decimal>("UNIT_SWITCH", 4, 0, 0m);
        }

        public string TIMP013CT_Beamforming_MicUNIT_UNIT_MODEL
        {
            get { return Get<string>("TIMP013CT_Beamforming_MicUNIT_UNIT_MODEL"); }
            set { Set("TIMP013CT_Beamforming_MicUNIT_UNIT_MODEL", value); }
        }

        public string TIMP013CT_Beamforming_MicUNIT_UNIT_SN
        {
            get { return Get<string>("TIMP013CT_Beamforming_MicUNIT_UNIT_SN"); }
            set { Set("TIMP013CT_Beamforming_MicUNIT_UNIT_SN", value); }
        }

        public string TIMP013CT_Beamforming_MicUNIT_UNIT_PCB_NUMBER
        {
            get { return Get<string>("TIMP013CT_Beamforming_MicUNIT_UNIT_PCB_NUMBER"); }
            set { Set("TIMP013CT_Beamforming_MicUNIT_UNIT_PCB_NUMBER", value); }
        }

        public decimal UNIT_SWITCH
        {
            get { return Get<decimal>("UNIT_SWITCH"); }
            set { Set("UNIT_SWITCH", value); }
        }
    }

    /// <summary>
    /// The VERSION block (17) of CTIMP013CT_Beamforming_Mic.
    /// </summary>
    public class CTIMP013CT_Beamforming_MicVERSION : CEPABlock
    {
        protected override UInt16 BlockNumber { get { return 17; } }

        public CTIMP013CT_Beamforming_MicVERSION()
        {
            Parameter<string>("TIMP013CT_Beamforming_MicVERSION_VERSION_MDO", 1, 0, "");
            Parameter<string>("TIMP013CT_Beamforming_MicVERSION_VERSION_APP", 2, 0, "");
            Parameter<string>("TIMP013CT_Beamforming_MicVERSION_VERSION_FPGA", 3, 0, "");
        }

        public string TIMP013CT_Beamforming_MicVERSION_VERSION_MDO
        {
            get { return Get<string>("TIMP013CT_Beamforming_MicVERSION_VERSION_MDO"); }
            set { Set("TIMP013CT_Beamforming_MicVERSION_VERSION_MDO", value); }
        }

        public string TIMP013CT_Beamforming_MicVERSION_VERSION_APP
        {
            get { return Get<string>("TIMP013CT_Beamforming_MicVERSION_VERSION_APP"); }
            set { Set("TIMP013CT_Beamforming_MicVERSION_VERSION_APP", value); }
        }

        public string TIMP013CT_Beamforming_MicVERSION_VERSION_FPGA
        {
            get { return Get<string>("TIMP013CT_Beamforming_MicVERSION_VERSION_FPGA"); }
            set { Set("TIMP013CT_Beamforming_MicVERSION_VERSION_FPGA", value); }
        }
    }

    /// <summary>
    /// The LOCATE block (18) of CTIMP013CT_Beamforming_Mic.
    /// </summary>
    public class CTIMP013CT_Beamforming_MicLOCATE : CEPABlock
    {
        protected override UInt16 BlockNumber { get { return 18; } }

        public CTIMP013CT_Beamforming_MicLOCATE()
        {
            Parameter<decimal>("TIMP013CT_Beamforming_MicLOCATE_LOCATE_MODE", 1, 0, 0m);
            Parameter<decimal>("TIMP013CT_Beamforming_MicLOCATE_LOCATE_TIMEOUT", 2, 0, 0m);
            Parameter<decimal>("TIMP013CT_Beamforming_MicLOCATE_LOCATE_ENABLE", 3, 0, 0m);
        }

        public decimal TIMP013CT_Beamforming_MicLOCATE_LOCATE_MODE
        {
            get { return Get<decimal>("TIMP013CT_Beamforming_MicLOCATE_LOCATE_MODE"); }
            set { Set("TIMP013CT_Beamforming_MicLOCATE_LOCATE_MODE", value); }
        }

        public decimal TIMP013CT_Beamforming_MicLOCATE_LOCATE_TIMEOUT
        {
            get { return Get<decimal>("TIMP013CT_Beamforming_MicLOCATE_LOCATE_TIMEOUT"); }
            set { Set("TIMP013CT_Beamforming_MicLOCATE_LOCATE_TIMEOUT", value); }
        }

        public decimal TIMP013CT_Beamforming_MicLOCATE_LOCATE_ENABLE
        {
            get { return Get<decimal>("TIMP013CT_Beamforming_MicLOCATE_LOCATE_ENABLE"); }
            set { Set("TIMP013CT_Beamforming_MicLOCATE_LOCATE_ENABLE", value); }
        }
    }

    /// <summary>
    /// The EXP block (19) of CTIMP013CT_Beamforming_Mic.
    /// </summary>
    public class CTIMP013CT_Beamforming_MicEXP : CEPABlock
    {
        protected override UInt16 BlockNumber { get { return 19; } }

        public CTIMP013CT_Beamforming_MicEXP()
        {
            Parameter<string>("TIMP013CT_Beamforming_MicEXP_EXP_SN", 1, 0, "");
            Parameter<decimal>("TIMP013CT_Beamforming_MicEXP_EXP_DISABLE", 2, 0, 0m);
        }

        public string TIMP013CT_Beamforming_MicEXP_EXP_SN
        {
            get { return Get<string>("TIMP013CT_Beamforming_MicEXP_EXP_SN"); }
            set { Set("TIMP013CT_Beamforming_MicEXP_EXP_SN", value); }
        }

        public decimal TIMP013CT_Beamforming_MicEXP_EXP_DISABLE
        {
            get { return Get<decimal>("TIMP013CT_Beamforming_MicEXP_EXP_DISABLE"); }
            set { Set("TIMP013CT_Beamforming_MicEXP_EXP_DISABLE", value); }
        }
    }

    /// <summary>
    /// The LED_CONTROL block (20) of CTIMP013CT_Beamforming_Mic.
    /// </summary>
    public class CTIMP013CT_Beamforming_MicLED_CONTROL : CEPABlock
    {
        protected override UInt16 BlockNumber { get { return 20; } }

        public CTIMP013CT_Beamforming_MicLED_CONTROL()
        {
            Parameter<decimal>("LED_CONTROL_MUTE_BLINK", 1, 0, 0m);
            Parameter<decimal>("LED_CONTROL_MUTE_BRIGHTNESS", 2, 0, 0m);
            Parameter<decimal>("LED_CONTROL_MUTE_COLOR", 3, 0, 0m);
            Parameter<decimal>("LED_CONTROL_UNMUTE_BLINK", 4, 0, 0m);
            Parameter<decimal>("LED_CONTROL_UNMUTE_BRIGHTNESS", 5, 0, 0m);
            Parameter<decimal>("LED_CONTROL_UNMUTE_COLOR", 6, 0, 0m);
        }

        public decimal LED_CONTROL_MUTE_BLINK
        {
            get { return Get<decimal>("LED_CONTROL_MUTE_BLINK"); }
            set { Set("LED_CONTROL_MUTE_BLINK", value); }
        }

        public decimal LED_CONTROL_MUTE_BRIGHTNESS
        {
            get { return Get<decimal>("LED_CONTROL_MUTE_BRIGHTNESS"); }
            set { Set("LED_CONTROL_MUTE_BRIGHTNESS", value); }
        }

        public decimal LED_CONTROL_MUTE_COLOR
        {
            get { return Get<decimal>("LED_CONTROL_MUTE_COLOR"); }
            set { Set("LED_CONTROL_MUTE_COLOR", value); }
        }

        public decimal LED_CONTROL_UNMUTE_BLINK
        {
            get { return Get<decimal>("LED_CONTROL_UNMUTE_BLINK"); }
            set { Set("LED_CONTROL_UNMUTE_BLINK", value); }
        }

        public decimal LED_CONTROL_UNMUTE_BRIGHTNESS
        {
            get { return Get<decimal>("LED_CONTROL_UNMUTE_BRIGHTNESS"); }
            set { Set("LED_CONTROL_UNMUTE_BRIGHTNESS", value); }
        }

        public decimal LED_CONTROL_UNMUTE_COLOR
        {
            get { return Get<decimal>("LED_CONTROL_UNMUTE_COLOR"); }
            set { Set("LED_CONTROL_UNMUTE_COLOR", value); }
        }
    }
}
