using System;

namespace DaldaVan
{
    /// <summary>
    /// The huddle ceiling beamforming speaker endpoint (type 51) with its blocks, in block-number order.
    /// </summary>
    public class CHUD001CTH_Beamforming_Speaker : CEPAEndPoint
    {
        protected override UInt16 EndPointType { get { return 51; } }

        public CHUD001CTH_Beamforming_Speaker()
        {
            Block(new CHUD001CTH_Beamforming_SpeakerEXP());
            Block(new CHUD001CTH_Beamforming_SpeakerEBUSS());
            Block(new CHUD001CTH_Beamforming_SpeakerLEVEL());
            Block(new CHUD001CTH_Beamforming_SpeakerINPUT_CHANNEL());
            Block(new CHUD001CTH_Beamforming_SpeakerOUTPUT_CHANNEL());
            Block(new CHUD001CTH_Beamforming_SpeakerFILTER_1());
            Block(new CHUD001CTH_Beamforming_SpeakerFILTER_2());
            Block(new CHUD001CTH_Beamforming_SpeakerFILTER_3());
            Block(new CHUD001CTH_Beamforming_SpeakerFILTER_4());
        }

        public CHUD001CTH_Beamforming_SpeakerEXP HUD001CTH_Beamforming_SpeakerEXP
        {
            get { return GetBlock<CHUD001CTH_Beamforming_SpeakerEXP>(); }
            set { SetBlock(value); }
        }

        public CHUD001CTH_Beamforming_SpeakerEBUSS HUD001CTH_Beamforming_SpeakerEBUSS
        {
            get { return GetBlock<CHUD001CTH_Beamforming_SpeakerEBUSS>(); }
            set { SetBlock(value); }
        }

        public CHUD001CTH_Beamforming_SpeakerLEVEL HUD001CTH_Beamforming_SpeakerLEVEL
        {
            get { return GetBlock<CHUD001CTH_Beamforming_SpeakerLEVEL>(); }
            set { SetBlock(value); }
        }

        public CHUD001CTH_Beamforming_SpeakerINPUT_CHANNEL HUD001CTH_Beamforming_SpeakerINPUT_CHANNEL
        {
            get { return GetBlock<CHUD001CTH_Beamforming_SpeakerINPUT_CHANNEL>(); }
            set { SetBlock(value); }
        }

        public CHUD001CTH_Beamforming_SpeakerOUTPUT_CHANNEL HUD001CTH_Beamforming_SpeakerOUTPUT_CHANNEL
        {
            get { return GetBlock<CHUD001CTH_Beamforming_SpeakerOUTPUT_CHANNEL>(); }
            set { SetBlock(value); }
        }

        public CHUD001CTH_Beamforming_SpeakerFILTER_1 HUD001CTH_Beamforming_SpeakerFILTER_1
        {
            get { return GetBlock<CHUD001CTH_Beamforming_SpeakerFILTER_1>(); }
            set { SetBlock(value); }
        }

        public CHUD001CTH_Beamforming_SpeakerFILTER_2 HUD001CTH_Beamforming_SpeakerFILTER_2
        {
            get { return GetBlock<CHUD001CTH_Beamforming_SpeakerFILTER_2>(); }
            set { SetBlock(value); }
        }

        public CHUD001CTH_Beamforming_SpeakerFILTER_3 HUD001CTH_Beamforming_SpeakerFILTER_3
        {
            get { return GetBlock<CHUD001CTH_Beamforming_SpeakerFILTER_3>(); }
            set { SetBlock(value); }
        }

        public CHUD001CTH_Beamforming_SpeakerFILTER_4 HUD001CTH_Beamforming_SpeakerFILTER_4
        {
            get { return GetBlock<CHUD001CTH_Beamforming_SpeakerFILTER_4>(); }
            set { SetBlock(value); }
        }
    }

    /// <summary>
    /// The EXP block (1) of CHUD001CTH_Beamforming_Speaker.
    /// </summary>
    public class CHUD001CTH_Beamforming_SpeakerEXP : CEPABlock
    {
        protected override UInt16 BlockNumber { get { return 1; } }

        public CHUD001CTH_Beamforming_SpeakerEXP()
        {
            Parameter<string>("HUD001CTH_Beamforming_SpeakerEXP_EXP_SN", 1, 0, "");
        }

        public string HUD001CTH_Beamforming_SpeakerEXP_EXP_SN
        {
            get { return Get<string>("HUD001CTH_Beamforming_SpeakerEXP_EXP_SN"); }
            set { Set("HUD001CTH_Beamforming_SpeakerEXP_EXP_SN", value); }
        }
    }

    /// <summary>
    /// The EBUSS block (2) of CHUD001CTH_Beamforming_Speaker.
    /// </summary>
    public class CHUD001CTH_Beamforming_SpeakerEBUSS : CEPABlock
    {
        protected override UInt16 BlockNumber { get { return 2; } }

        public CHUD001CTH_Beamforming_SpeakerEBUSS()
        {
            Parameter<ushort>("HUD001CTH_Beamforming_SpeakerEBUSS_EBUSS_REF_CHAN", 1, 0, 0);
        }

        public ushort HUD001CTH_Beamforming_SpeakerEBUSS_EBUSS_REF_CHAN
        {
            get { return Get<ushort>("HUD001CTH_Beamforming_SpeakerEBUSS_EBUSS_REF_CHAN"); }
            set { Set("HUD001CTH_Beamforming_SpeakerEBUSS_EBUSS_REF_CHAN", value); }
        }
    }

    /// <summary>
    /// The LEVEL block (3) of CHUD001CTH_Beamforming_Speaker.
    /// </summary>
    public class CHUD001CTH_Beamforming_SpeakerLEVEL : CEPABlock
    {
        protected override UInt16 BlockNumber { get { return 3; } }

        public CHUD001CTH_Beamforming_SpeakerLEVEL()
        {
            Parameter<decimal>("HUD001CTH_Beamforming_SpeakerLEVEL_LEVEL_GAIN", 1, 0, 0m);
            Parameter<string>("HUD001CTH_Beamforming_SpeakerLEVEL_LEVEL_LABEL", 2, 0, "");
            Parameter<decimal>("HUD001CTH_Beamforming_SpeakerLEVEL_LEVEL_MAX_GAIN", 3, 0, 0m);
            Parameter<decimal>("HUD001CTH_Beamforming_SpeakerLEVEL_LEVEL_MIN_GAIN", 4, 0, 0m);
            Parameter<decimal>("HUD001CTH_Beamforming_SpeakerLEVEL_LEVEL_MUTE", 5, 0, 0m);
            Parameter<decimal>("HUD001CTH_Beamforming_SpeakerLEVEL_LEVEL_POLARITY", 6, 0, 0m);
        }

        public decimal HUD001CTH_Beamforming_SpeakerLEVEL_LEVEL_GAIN
        {
            get { return Get<decimal>("HUD001CTH_Beamforming_SpeakerLEVEL_LEVEL_GAIN"); }
            set { Set("HUD001CTH_Beamforming_SpeakerLEVEL_LEVEL_GAIN", value); }
        }

        public string HUD001CTH_Beamforming_SpeakerLEVEL_LEVEL_LABEL
        {
            get { return Get<string>("HUD001CTH_Beamforming_SpeakerLEVEL_LEVEL_LABEL"); }
            set { Set("HUD001CTH_Beamforming_SpeakerLEVEL_LEVEL_LABEL", value); }
        }

        public decimal HUD001CTH_Beamforming_SpeakerLEVEL_LEVEL_MAX_GAIN
        {
            get { return Get<decimal>("HUD001CTH_Beamforming_SpeakerLEVEL_LEVEL_MAX_GAIN"); }
            set { Set("HUD001CTH_Beamforming_SpeakerLEVEL_LEVEL_MAX_GAIN", value); }
        }

        public decimal HUD001CTH_Beamforming_SpeakerLEVEL_LEVEL_MIN_GAIN
        {
            get { return Get<decimal>("HUD001CTH_Beamforming_SpeakerLEVEL_LEVEL_MIN_GAIN"); }
            set { Set("HUD001CTH_Beamforming_SpeakerLEVEL_LEVEL_MIN_GAIN", value); }
        }

        public decimal HUD001CTH_Beamforming_SpeakerLEVEL_LEVEL_MUTE
        {
            get { return Get<decimal>("HUD001CTH_Beamforming_SpeakerLEVEL_LEVEL_MUTE"); }
            set { Set("HUD001CTH_Beamforming_SpeakerLEVEL_LEVEL_MUTE", value); }
        }

        public decimal HUD001CTH_Beamforming_SpeakerLEVEL_LEVEL_POLARITY
        {
            get { return Get<decimal>("HUD001CTH_Beamforming_SpeakerLEVEL_LEVEL_POLARITY"); }
            set { Set("HUD001CTH_Beamforming_SpeakerLEVEL_LEVEL_POLARITY", value); }
        }
    }

    /// <summary>
    /// The INPUT_CHANNEL block (4) of CHUD001CTH_Beamforming_Speaker.
    /// </summary>
    public class CHUD001CTH_Beamforming_SpeakerINPUT_CHANNEL : CEPABlock
    {
        protected override UInt16 BlockNumber { get { return 4; } }

        public CHUD001CTH_Beamforming_SpeakerINPUT_CHANNEL()
        {
            Parameter<decimal>("HUD001CTH_Beamforming_SpeakerINPUT_CHANNEL_INPUT_CHANNEL_NUMBER", 1, 0, 0m);
        }

        public decimal HUD001CTH_Beamforming_SpeakerINPUT_CHANNEL_INPUT_CHANNEL_NUMBER
        {
            get { return Get<decimal>("HUD001CTH_Beamforming_SpeakerINPUT_CHANNEL_INPUT_CHANNEL_NUMBER"); }
            set { Set("HUD001CTH_Beamforming_SpeakerINPUT_CHANNEL_INPUT_CHANNEL_NUMBER", value); }
        }
    }

    /// <summary>
    /// The OUTPUT_CHANNEL block (5) of CHUD001CTH_Beamforming_Speaker.
    /// </summary>
    public class CHUD001CTH_Beamforming_SpeakerOUTPUT_CHANNEL : CEPABlock
    {
        protected override UInt16 BlockNumber { get { return 5; } }

        public CHUD001CTH_Beamforming_SpeakerOUTPUT_CHANNEL()
        {
            Parameter<decimal>("HUD001CTH_Beamforming_SpeakerOUTPUT_CHANNEL_OUTPUT_CHANNEL_NUMBER", 1, 0, 0m);
        }

        public decimal HUD001CTH_Beamforming_SpeakerOUTPUT_CHANNEL_OUTPUT_CHANNEL_NUMBER
        {
            get { return Get<decimal>("HUD001CTH_Beamforming_SpeakerOUTPUT_CHANNEL_OUTPUT_CHANNEL_NUMBER"); }
            set { Set("HUD001CTH_Beamforming_SpeakerOUTPUT_CHANNEL_OUTPUT_CHANNEL_NUMBER", value); }
        }
    }

    /// <summary>
    /// The FILTER_1 block (6) of CHUD001CTH_Beamforming_Speaker.
    /// </summary>
    public class CHUD001CTH_Beamforming_SpeakerFILTER_1 : CEPABlock
    {
        protected override UInt16 BlockNumber { get { return 6; } }

        public CHUD001CTH_Beamforming_SpeakerFILTER_1()
        {
            Parameter<string>("HUD001CTH_Beamforming_SpeakerFILTER_1_FILTER_1_BW", 1, 0, "");
            Parameter<decimal>("HUD001CTH_Beamforming_SpeakerFILTER_1_FILTER_1_ENABLE", 2, 0, 0m);
            Parameter<string>("HUD001CTH_Beamforming_SpeakerFILTER_1_FILTER_1_FCY", 3, 0, "");
            Parameter<string>("HUD001CTH_Beamforming_SpeakerFILTER_1_FILTER_1_GAIN", 4, 0, "");
            Parameter<string>("HUD001CTH_Beamforming_SpeakerFILTER_1_FILTER_1_SFT", 5, 0, "");
            Parameter<string>("HUD001CTH_Beamforming_SpeakerFILTER_1_FILTER_1_SLOPE", 6, 0, "");
            Parameter<decimal>("HUD001CTH_Beamforming_SpeakerFILTER_1_FILTER_1_TYPE", 7, 0, 0m);
        }

        public string HUD001CTH_Beamforming_SpeakerFILTER_1_FILTER_1_BW
        {
            get { return Get<string>("HUD001CTH_Beamforming_SpeakerFILTER_1_FILTER_1_BW"); }
            set { Set("HUD001CTH_Beamforming_SpeakerFILTER_1_FILTER_1_BW", value); }
        }

        public decimal HUD001CTH_Beamforming_SpeakerFILTER_1_FILTER_1_ENABLE
        {
            get { return Get<decimal>("HUD001CTH_Beamforming_SpeakerFILTER_1_FILTER_1_ENABLE"); }
            set { Set("HUD001CTH_Beamforming_SpeakerFILTER_1_FILTER_1_ENABLE", value); }
        }

        public string HUD001CTH_Beamforming_SpeakerFILTER_1_FILTER_1_FCY
        {
            get { return Get<string>("HUD001CTH_Beamforming_SpeakerFILTER_1_FILTER_1_FCY"); }
            set { Set("HUD001CTH_Beamforming_SpeakerFILTER_1_FILTER_1_FCY", value); }
        }

        public string HUD001CTH_Beamforming_SpeakerFILTER_1_FILTER_1_GAIN
        {
            get { return Get<string>("HUD001CTH_Beamforming_SpeakerFILTER_1_FILTER_1_GAIN"); }
            set { Set("HUD001CTH_Beamforming_SpeakerFILTER_1_FILTER_1_GAIN", value); }
        }

        public string HUD001CTH_Beamforming_SpeakerFILTER_1_FILTER_1_SFT
        {
            get { return Get<string>("HUD001CTH_Beamforming_SpeakerFILTER_1_FILTER_1_SFT"); }
            set { Set("HUD001CTH_Beamforming_SpeakerFILTER_1_FILTER_1_SFT", value); }
        }

        public string HUD001CTH_Beamforming_SpeakerFILTER_1_FILTER_1_SLOPE
        {
            get { return Get<string>("HUD001CTH_Beamforming_SpeakerFILTER_1_FILTER_1_SLOPE"); }
            set { Set("HUD001CTH_Beamforming_SpeakerFILTER_1_FILTER_1_SLOPE", value); }
        }

        public decimal HUD001CTH_Beamforming_SpeakerFILTER_1_FILTER_1_TYPE
        {
            get { return Get<decimal>("HUD001CTH_Beamforming_SpeakerFILTER_1_FILTER_1_TYPE"); }
            set { Set("HUD001CTH_Beamforming_SpeakerFILTER_1_FILTER_1_TYPE", value); }
        }
    }

    /// <summary>
    /// The FILTER_2 block (7) of CHUD001CTH_Beamforming_Speaker.
    /// </summary>
    public class CHUD001CTH_Beamforming_SpeakerFILTER_2 : CEPABlock
    {
        protected override UInt16 BlockNumber { get { return 7; } }

        public CHUD001CTH_Beamforming_SpeakerFILTER_2()
        {
            Parameter<string>("HUD001CTH_Beamforming_SpeakerFILTER_2_FILTER_2_BW", 1, 0, "");
            Parameter<decimal>("HUD001CTH_Beamforming_SpeakerFILTER_2_FILTER_2_ENABLE", 2, 0, 0m);
            Parameter<string>("HUD001CTH_Beamforming_SpeakerFILTER_2_FILTER_2_FCY", 3, 0, "");
            Parameter<string>("HUD001CTH_Beamforming_SpeakerFILTER_2_FILTER_2_GAIN", 4, 0, "");
            Parameter<string>("HUD001CTH_Beamforming_SpeakerFILTER_2_FILTER_2_SFT", 5, 0, "");
            Parameter<string>("HUD001CTH_Beamforming_SpeakerFILTER_2_FILTER_2_SLOPE", 6, 0, "");
            Parameter<decimal>("HUD001CTH_Beamforming_SpeakerFILTER_2_FILTER_2_TYPE", 7, 0, 0m);
        }

        public string HUD001CTH_Beamforming_SpeakerFILTER_2_FILTER_2_BW
        {
            get { return Get<string>("HUD001CTH_Beamforming_SpeakerFILTER_2_FILTER_2_BW"); }
            set { Set("HUD001CTH_Beamforming_SpeakerFILTER_2_FILTER_2_BW", value); }
        }

        public decimal HUD001CTH_Beamforming_SpeakerFILTER_2_FILTER_2_ENABLE
        {
            get { return Get<decimal>("HUD001CTH_Beamforming_SpeakerFILTER_2_FILTER_2_ENABLE"); }
            set { Set("HUD001CTH_Beamforming_SpeakerFILTER_2_FILTER_2_ENABLE", value); }
        }

        public string HUD001CTH_Beamforming_SpeakerFILTER_2_FILTER_2_FCY
        {
            get { return Get<string>("HUD001CTH_Beamforming_SpeakerFILTER_2_FILTER_2_FCY"); }
            set { Set("HUD001CTH_Beamforming_SpeakerFILTER_2_FILTER_2_FCY", value); }
        }

        public string HUD001CTH_Beamforming_SpeakerFILTER_2_FILTER_2_GAIN
        {
            get { return Get<string>("HUD001CTH_Beamforming_SpeakerFILTER_2_FILTER_2_GAIN"); }
            set { Set("HUD001CTH_Beamforming_SpeakerFILTER_2_FILTER_2_GAIN", value); }
        }

        public string HUD001CTH_Beamforming_SpeakerFILTER_2_FILTER_2_SFT
        {
            get { return Get<string>("HUD001CTH_Beamforming_SpeakerFILTER_2_FILTER_2_SFT"); }
            set { Set("HUD001CTH_Beamforming_SpeakerFILTER_2_FILTER_2_SFT", value); }
        }

        public string HUD001CTH_Beamforming_SpeakerFILTER_2_FILTER_2_SLOPE
        {
            get { return Get<string>("HUD001CTH_Beamforming_SpeakerFILTER_2_FILTER_2_SLOPE"); }
            set { Set("HUD001CTH_Beamforming_SpeakerFILTER_2_FILTER_2_SLOPE", value); }
        }

        public decimal HUD001CTH_Beamforming_SpeakerFILTER_2_FILTER_2_TYPE
        {
            get { return Get<decimal>("HUD001CTH_Beamforming_SpeakerFILTER_2_FILTER_2_TYPE"); }
            set { Set("HUD001CTH_Beamforming_SpeakerFILTER_2_FILTER_2_TYPE", value); }
        }
    }

    /// <summary>
    /// The FILTER_3 block (8) of CHUD001CTH_Beamforming_Speaker.
    /// </summary>
    public class CHUD001CTH_Beamforming_SpeakerFILTER_3 : CEPABlock
    {
        protected override UInt16 BlockNumber { get { return 8; } }

        public CHUD001CTH_Beamforming_SpeakerFILTER_3()
        {
            Parameter<string>("HUD001CTH_Beamforming_SpeakerFILTER_3_FILTER_3_BW", 1, 0, "");
            Parameter<decimal>("HUD001CTH_Beamforming_SpeakerFILTER_3_FILTER_3_ENABLE", 2, 0, 0m);
            Parameter<string>("HUD001CTH_Beamforming_SpeakerFILTER_3_FILTER_3_FCY", 3, 0, "");
            Parameter<string>("HUD001CTH_Beamforming_SpeakerFILTER_3_FILTER_3_GAIN", 4, 0, "");
            Parameter<string>("HUD001CTH_Beamforming_SpeakerFILTER_3_FILTER_3_SFT", 5, 0, "");
            Parameter<string>("HUD001CTH_Beamforming_SpeakerFILTER_3_FILTER_3_SLOPE", 6, 0, "");
            Parameter<decimal>("HUD001CTH_Beamforming_SpeakerFILTER_3_FILTER_3_TYPE", 7, 0, 0m);
        }

        public string HUD001CTH_Beamforming_SpeakerFILTER_3_FILTER_3_BW
        {
            get { return Get<string>("HUD001CTH_Beamforming_SpeakerFILTER_3_FILTER_3_BW"); }
            set { Set("HUD001CTH_Beamforming_SpeakerFILTER_3_FILTER_3_BW", value); }
        }

        public decimal HUD001CTH_Beamforming_SpeakerFILTER_3_FILTER_3_ENABLE
        {
            get { return Get<decimal>("HUD001CTH_Beamforming_SpeakerFILTER_3_FILTER_3_ENABLE"); }
            set { Set("HUD001CTH_Beamforming_SpeakerFILTER_3_FILTER_3_ENABLE", value); }
        }

        public string HUD001CTH_Beamforming_SpeakerFILTER_3_FILTER_3_FCY
        {
            get { return Get<string>("HUD001CTH_Beamforming_SpeakerFILTER_3_FILTER_3_FCY"); }
            set { Set("HUD001CTH_Beamforming_SpeakerFILTER_3_FILTER_3_FCY", value); }
        }

        public string HUD001CTH_Beamforming_SpeakerFILTER_3_FILTER_3_GAIN
        {
            get { return Get<string>("HUD001CTH_Beamforming_SpeakerFILTER_3_FILTER_3_GAIN"); }
            set { Set("HUD001CTH_Beamforming_SpeakerFILTER_3_FILTER_3_GAIN", value); }
        }

        public string HUD001CTH_Beamforming_SpeakerFILTER_3_FILTER_3_SFT
        {
            get { return Get<string>("HUD001CTH_Beamforming_SpeakerFILTER_3_FILTER_3_SFT"); }
            set { Set("HUD001CTH_Beamforming_SpeakerFILTER_3_FILTER_3_SFT", value); }
        }

        public string HUD001CTH_Beamforming_SpeakerFILTER_3_FILTER_3_SLOPE
        {
            get { return Get<string>("HUD001CTH_Beamforming_SpeakerFILTER_3_FILTER_3_SLOPE"); }
            set { Set("HUD001CTH_Beamforming_SpeakerFILTER_3_FILTER_3_SLOPE", value); }
        }

        public decimal HUD001CTH_Beamforming_SpeakerFILTER_3_FILTER_3_TYPE
        {
            get { return Get<decimal>("HUD001CTH_Beamforming_SpeakerFILTER_3_FILTER_3_TYPE"); }
            set { Set("HUD001CTH_Beamforming_SpeakerFILTER_3_FILTER_3_TYPE", value); }
        }
    }

    /// <summary>
    /// The FILTER_4 block (9) of CHUD001CTH_Beamforming_Speaker.
    /// </summary>
    public class CHUD001CTH_Beamforming_SpeakerFILTER_4 : CEPABlock
    {
        protected override UInt16 BlockNumber { get { return 9; } }

        public CHUD001CTH_Beamforming_SpeakerFILTER_4()
        {
            Parameter<string>("HUD001CTH_Beamforming_SpeakerFILTER_4_FILTER_4_BW", 1, 0, "");
            Parameter<decimal>("HUD001CTH_Beamforming_SpeakerFILTER_4_FILTER_4_ENABLE", 2, 0, 0m);
            Parameter<string>("HUD001CTH_Beamforming_SpeakerFILTER_4_FILTER_4_FCY", 3, 0, "");
            Parameter<string>("HUD001CTH_Beamforming_SpeakerFILTER_4_FILTER_4_GAIN", 4, 0, "");
            Parameter<string>("HUD001CTH_Beamforming_SpeakerFILTER_4_FILTER_4_SFT", 5, 0, "");
            Parameter<string>("HUD001CTH_Beamforming_SpeakerFILTER_4_FILTER_4_SLOPE", 6, 0, "");
            Parameter<decimal>("HUD001CTH_Beamforming_SpeakerFILTER_4_FILTER_4_TYPE", 7, 0, 0m);
        }

        public string HUD001CTH_Beamforming_SpeakerFILTER_4_FILTER_4_BW
        {
            get { return Get<string>("HUD001CTH_Beamforming_SpeakerFILTER_4_FILTER_4_BW"); }
            set { Set("HUD001CTH_Beamforming_SpeakerFILTER_4_FILTER_4_BW", value); }
        }

        public decimal HUD001CTH_Beamforming_SpeakerFILTER_4_FILTER_4_ENABLE
        {
            get { return Get<decimal>("HUD001CTH_Beamforming_SpeakerFILTER_4_FILTER_4_ENABLE"); }
            set { Set("HUD001CTH_Beamforming_SpeakerFILTER_4_FILTER_4_ENABLE", value); }
        }

        public string HUD001CTH_Beamforming_SpeakerFILTER_4_FILTER_4_FCY
        {
            get { return Get<string>("HUD001CTH_Beamforming_SpeakerFILTER_4_FILTER_4_FCY"); }
            set { Set("HUD001CTH_Beamforming_SpeakerFILTER_4_FILTER_4_FCY", value); }
        }

        public string HUD001CTH_Beamforming_SpeakerFILTER_4_FILTER_4_GAIN
        {
            get { return Get<string>("HUD001CTH_Beamforming_SpeakerFILTER_4_FILTER_4_GAIN"); }
            set { Set("HUD001CTH_Beamforming_SpeakerFILTER_4_FILTER_4_GAIN", value); }
        }

        public string HUD001CTH_Beamforming_SpeakerFILTER_4_FILTER_4_SFT
        {
            get { return Get<string>("HUD001CTH_Beamforming_SpeakerFILTER_4_FILTER_4_SFT"); }
            set { Set("HUD001CTH_Beamforming_SpeakerFILTER_4_FILTER_4_SFT", value); }
        }

        public string HUD001CTH_Beamforming_SpeakerFILTER_4_FILTER_4_SLOPE
        {
            get { return Get<string>("HUD001CTH_Beamforming_SpeakerFILTER_4_FILTER_4_SLOPE"); }
            set { Set("HUD001CTH_Beamforming_SpeakerFILTER_4_FILTER_4_SLOPE", value); }
        }

        public decimal HUD001CTH_Beamforming_SpeakerFILTER_4_FILTER_4_TYPE
        {
            get { return Get<decimal>("HUD001CTH_Beamforming_SpeakerFILTER_4_FILTER_4_TYPE"); }
            set { Set("HUD001CTH_Beamforming_SpeakerFILTER_4_FILTER_4_TYPE", value); }
        }
    }
}
