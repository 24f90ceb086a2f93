using System;

namespace DaldaVan
{
    /// <summary>
    /// The huddle microphone endpoint (type 38) with its blocks, in block-number order.
    /// </summary>
    public class CHUD001HMicrophone : CEPAEndPoint
    {
        protected override UInt16 EndPointType { get { return 38; } }

        public CHUD001HMicrophone()
        {
            Block(new CHUD001HMicrophoneLEVEL());
            Block(new CHUD001HMicrophoneAEC());
            Block(new CHUD001HMicrophoneNC());
            Block(new CHUD001HMicrophoneAGC());
            Block(new CHUD001HMicrophoneAGC_ALC());
            Block(new CHUD001HMicrophoneGATING());
            Block(new CHUD001HMicrophoneFILTER_1());
            Block(new CHUD001HMicrophoneFILTER_2());
            Block(new CHUD001HMicrophoneFILTER_3());
            Block(new CHUD001HMicrophoneFILTER_4());
            Block(new CHUD001HMicrophoneEBUSS());
            Block(new CHUD001HMicrophoneSIG_GEN());
        }

        public CHUD001HMicrophoneLEVEL HUD001HMicrophoneLEVEL
        {
            get { return GetBlock<CHUD001HMicrophoneLEVEL>(); }
            set { SetBlock(value); }
        }

        public CHUD001HMicrophoneAEC HUD001HMicrophoneAEC
        {
            get { return GetBlock<CHUD001HMicrophoneAEC>(); }
            set { SetBlock(value); }
        }

        public CHUD001HMicrophoneNC HUD001HMicrophoneNC
        {
            get { return GetBlock<CHUD001HMicrophoneNC>(); }
            set { SetBlock(value); }
        }

        public CHUD001HMicrophoneAGC HUD001HMicrophoneAGC
        {
            get { return GetBlock<CHUD001HMicrophoneAGC>(); }
            set { SetBlock(value); }
        }

        public CHUD001HMicrophoneAGC_ALC HUD001HMicrophoneAGC_ALC
        {
            get { return GetBlock<CHUD001HMicrophoneAGC_ALC>(); }
            set { SetBlock(value); }
        }

        public CHUD001HMicrophoneGATING HUD001HMicrophoneGATING
        {
            get { return GetBlock<CHUD001HMicrophoneGATING>(); }
            set { SetBlock(value); }
        }

        public CHUD001HMicrophoneFILTER_1 HUD001HMicrophoneFILTER_1
        {
            get { return GetBlock<CHUD001HMicrophoneFILTER_1>(); }
            set { SetBlock(value); }
        }

        public CHUD001HMicrophoneFILTER_2 HUD001HMicrophoneFILTER_2
        {
            get { return GetBlock<CHUD001HMicrophoneFILTER_2>(); }
            set { SetBlock(value); }
        }

        public CHUD001HMicrophoneFILTER_3 HUD001HMicrophoneFILTER_3
        {
            get { return GetBlock<CHUD001HMicrophoneFILTER_3>(); }
            set { SetBlock(value); }
        }

        public CHUD001HMicrophoneFILTER_4 HUD001HMicrophoneFILTER_4
        {
            get { return GetBlock<CHUD001HMicrophoneFILTER_4>(); }
            set { SetBlock(value); }
        }

        public CHUD001HMicrophoneEBUSS HUD001HMicrophoneEBUSS
        {
            get { return GetBlock<CHUD001HMicrophoneEBUSS>(); }
            set { SetBlock(value); }
        }

        public CHUD001HMicrophoneSIG_GEN HUD001HMicrophoneSIG_GEN
        {
            get { return GetBlock<CHUD001HMicrophoneSIG_GEN>(); }
            set { SetBlock(value); }
        }
    }

    /// <summary>
    /// The LEVEL block (1) of CHUD001HMicrophone.
    /// </summary>
    public class CHUD001HMicrophoneLEVEL : CEPABlock
    {
        protected override UInt16 BlockNumber { get { return 1; } }

        public CHUD001HMicrophoneLEVEL()
        {
            Parameter<decimal>("HUD001HMicrophoneLEVEL_LEVEL_GAIN_FINE", 1, 0, 0m);
            Parameter<decimal>("HUD001HMicrophoneLEVEL_LEVEL_MUTE", 2, 0, 0m);
            Parameter<decimal>("HUD001HMicrophoneLEVEL_LEVEL_PHAN_PWR", 3, 0, 0m);
            Parameter<byte>("HUD001HMicrophoneLEVEL_LEVEL_GAIN_COARSE", 4, 0, 0);
            Parameter<string>("HUD001HMicrophoneLEVEL_LEVEL_LABEL", 5, 0, "");
            Parameter<decimal>("HUD001HMicrophoneLEVEL_LEVEL_MAX_GAIN", 7, 0, 0m);
            Parameter<decimal>("HUD001HMicrophoneLEVEL_LEVEL_MIN_GAIN", 8, 0, 0m);
        }

        public decimal HUD001HMicrophoneLEVEL_LEVEL_GAIN_FINE
        {
            get { return Get<decimal>("HUD001HMicrophoneLEVEL_LEVEL_GAIN_FINE"); }
            set { Set("HUD001HMicrophoneLEVEL_LEVEL_GAIN_FINE", value); }
        }

        public decimal HUD001HMicrophoneLEVEL_LEVEL_MUTE
        {
            get { return Get<decimal>("HUD001HMicrophoneLEVEL_LEVEL_MUTE"); }
            set { Set("HUD001HMicrophoneLEVEL_LEVEL_MUTE", value); }
        }

        public decimal HUD001HMicrophoneLEVEL_LEVEL_PHAN_PWR
        {
            get { return Get<decimal>("HUD001HMicrophoneLEVEL_LEVEL_PHAN_PWR"); }
            set { Set("HUD001HMicrophoneLEVEL_LEVEL_PHAN_PWR", value); }
        }

        public byte HUD001HMicrophoneLEVEL_LEVEL_GAIN_COARSE
        {
            get { return Get<byte>("HUD001HMicrophoneLEVEL_LEVEL_GAIN_COARSE"); }
            set { Set("HUD001HMicrophoneLEVEL_LEVEL_GAIN_COARSE", value); }
        }

        public string HUD001HMicrophoneLEVEL_LEVEL_LABEL
        {
            get { return Get<string>("HUD001HMicrophoneLEVEL_LEVEL_LABEL"); }
            set { Set("HUD001HMicrophoneLEVEL_LEVEL_LABEL", value); }
        }

        public decimal HUD001HMicrophoneLEVEL_LEVEL_MAX_GAIN
        {
            get { return Get<decimal>("HUD001HMicrophoneLEVEL_LEVEL_MAX_GAIN"); }
            set { Set("HUD001HMicrophoneLEVEL_LEVEL_MAX_GAIN", value); }
        }

        public decimal HUD001HMicrophoneLEVEL_LEVEL_MIN_GAIN
        {
            get { return Get<decimal>("HUD001HMicrophoneLEVEL_LEVEL_MIN_GAIN"); }
            set { Set("HUD001HMicrophoneLEVEL_LEVEL_MIN_GAIN", value); }
        }
    }

    /// <summary>
    /// The AEC block (2) of CHUD001HMicrophone.
    /// </summary>
    public class CHUD001HMicrophoneAEC : CEPABlock
    {
        protected override UInt16 BlockNumber { get { return 2; } }

        public CHUD001HMicrophoneAEC()
        {
            Parameter<decimal>("HUD001HMicrophoneAEC_AEC_ENABLE", 1, 0, 0m);
            Parameter<decimal>("HUD001HMicrophoneAEC_AEC_NLP", 2, 0, 0m);
            Parameter<decimal>("HUD001HMicrophoneAEC_AEC_PTT", 3, 0, 0m);
            Parameter<decimal>("HUD001HMicrophoneAEC_AEC_PTT_THR", 4, 0, 0m);
            Parameter<decimal>("HUD001HMicrophoneAEC_AEC_REFGAIN", 5, 0, 0m);
        }

        public decimal HUD001HMicrophoneAEC_AEC_ENABLE
        {
            get { return Get<decimal>("HUD001HMicrophoneAEC_AEC_ENABLE"); }
            set { Set("HUD001HMicrophoneAEC_AEC_ENABLE", value); }
        }

        public decimal HUD001HMicrophoneAEC_AEC_NLP
        {
            get { return Get<decimal>("HUD001HMicrophoneAEC_AEC_NLP"); }
            set { Set("HUD001HMicrophoneAEC_AEC_NLP", value); }
        }

        public decimal HUD001HMicrophoneAEC_AEC_PTT
        {
            get { return Get<decimal>("HUD001HMicrophoneAEC_AEC_PTT"); }
            set { Set("HUD001HMicrophoneAEC_AEC_PTT", value); }
        }

        public decimal HUD001HMicrophoneAEC_AEC_PTT_THR
        {
            get { return Get<decimal>("HUD001HMicrophoneAEC_AEC_PTT_THR"); }
            set { Set("HUD001HMicrophoneAEC_AEC_PTT_THR", value); }
        }

        public decimal HUD001HMicrophoneAEC_AEC_REFGAIN
        {
            get { return Get<decimal>("HUD001HMicrophoneAEC_AEC_REFGAIN"); }
            set { Set("HUD001HMicrophoneAEC_AEC_REFGAIN", value); }
        }
    }

    /// <summary>
    /// The NC block (3) of CHUD001HMicrophone.
    /// </summary>
    public class CHUD001HMicrophoneNC : CEPABlock
    {
        protected override UInt16 BlockNumber { get { return 3; } }

        public CHUD001HMicrophoneNC()
        {
            Parameter<decimal>("HUD001HMicrophoneNC_NC_ENABLE", 1, 0, 0m);
            Parameter<decimal>("HUD001HMicrophoneNC_NC_DEPTH", 2, 0, 0m);
        }

        public decimal HUD001HMicrophoneNC_NC_ENABLE
        {
            get { return Get<decimal>("HUD001HMicrophoneNC_NC_ENABLE"); }
            set { Set("HUD001HMicrophoneNC_NC_ENABLE", value); }
        }

        public decimal HUD001HMicrophoneNC_NC_DEPTH
        {
            get { return Get<decimal>("HUD001HMicrophoneNC_NC_DEPTH"); }
            set { Set("HUD001HMicrophoneNC_NC_DEPTH", value); }
        }
    }

    /// <summary>
    /// The AGC block (4) of CHUD001HMicrophone.
    /// </summary>
    public class CHUD001HMicrophoneAGC : CEPABlock
    {
        protected override UInt16 BlockNumber { get { return 4; } }

        public CHUD001HMicrophoneAGC()
        {
            Parameter<decimal>("HUD001HMicrophoneAGC_AGC_GAIN", 1, 0, 0m);
            Parameter<decimal>("HUD001HMicrophoneAGC_AGC_TARGET_LEVEL", 2, 0, 0m);
            Parameter<decimal>("HUD001HMicrophoneAGC_AGC_RESPONSE_TIME", 3, 0, 0m);
            Parameter<decimal>("HUD001HMicrophoneAGC_AGC_THRESHOLD", 4, 0, 0m);
        }

        public decimal HUD001HMicrophoneAGC_AGC_GAIN
        {
            get { return Get<decimal>("HUD001HMicrophoneAGC_AGC_GAIN"); }
            set { Set("HUD001HMicrophoneAGC_AGC_GAIN", value); }
        }

        public decimal HUD001HMicrophoneAGC_AGC_TARGET_LEVEL
        {
            get { return Get<decimal>("HUD001HMicrophoneAGC_AGC_TARGET_LEVEL"); }
            set { Set("HUD001HMicrophoneAGC_AGC_TARGET_LEVEL", value); }
        }

        public decimal HUD001HMicrophoneAGC_AGC_RESPONSE_TIME
        {
            get { return Get<decimal>("HUD001HMicrophoneAGC_AGC_RESPONSE_TIME"); }
            set { Set("HUD001HMicrophoneAGC_AGC_RESPONSE_TIME", value); }
        }

        public decimal HUD001HMicrophoneAGC_AGC_THRESHOLD
        {
            get { return Get<decimal>("HUD001HMicrophoneAGC_AGC_THRESHOLD"); }
            set { Set("HUD001HMicrophoneAGC_AGC_THRESHOLD", value); }
        }
    }

    /// <summary>
    /// The AGC_ALC block (5) of CHUD001HMicrophone.
    /// </summary>
    public class CHUD001HMicrophoneAGC_ALC : CEPABlock
    {
        protected override UInt16 BlockNumber { get { return 5; } }

        public CHUD001HMicrophoneAGC_ALC()
        {
            Parameter<decimal>("HUD001HMicrophoneAGC_ALC_AGC_ALC_MODE", 1, 0, 0m);
        }

        public decimal HUD001HMicrophoneAGC_ALC_AGC_ALC_MODE
        {
            get { return Get<decimal>("HUD001HMicrophoneAGC_ALC_AGC_ALC_MODE"); }
            set { Set("HUD001HMicrophoneAGC_ALC_AGC_ALC_MODE", value); }
        }
    }

    /// <summary>
    /// The GATING block (6) of CHUD001HMicrophone.
    /// </summary>
    public class CHUD001HMicrophoneGATING : CEPABlock
    {
        protected override UInt16 BlockNumber { get { return 6; } }

        public CHUD001HMicrophoneGATING()
        {
            Parameter<decimal>("HUD001HMicrophoneGATING_GATING_GROUP", 1, 0, 0m);
            Parameter<decimal>("HUD001HMicrophoneGATING_GATING_NONE", 2, 0, 0m);
            Parameter<decimal>("HUD001HMicrophoneGATING_GATING_MODE", 3, 0, 0m);
            Parameter<decimal>("HUD001HMicrophoneGATING_GATING_CHAIRMAN", 4, 0, 0m);
            Parameter<decimal>("HUD001HMicrophoneGATING_GATING_PA_ADAPT", 5, 0, 0m);
            Parameter<decimal>("HUD001HMicrophoneGATING_GATING_ADAPT_AMB", 6, 0, 0m);
            Parameter<decimal>("HUD001HMicrophoneGATING_GATING_AMB_LEVEL", 7, 0, 0m);
            Parameter<decimal>("HUD001HMicrophoneGATING_GATING_OFF_ATTEN", 8, 0, 0m);
            Parameter<decimal>("HUD001HMicrophoneGATING_GATING_GATE_RATIO", 9, 0, 0m);
            Parameter<decimal>("HUD001HMicrophoneGATING_GATING_HOLD_TIME", 10, 0, 0m);
            Parameter<decimal>("HUD001HMicrophoneGATING_GATING_DECAY_RATE", 11, 0, 0m);
        }

        public decimal HUD001HMicrophoneGATING_GATING_GROUP
        {
            get { return Get<decimal>("HUD001HMicrophoneGATING_GATING_GROUP"); }
            set { Set("HUD001HMicrophoneGATING_GATING_GROUP", value); }
        }

        public decimal HUD001HMicrophoneGATING_GATING_NONE
        {
            get { return Get<decimal>("HUD001HMicrophoneGATING_GATING_NONE"); }
            set { Set("HUD001HMicrophoneGATING_GATING_NONE", value); }
        }

        public decimal HUD001HMicrophoneGATING_GATING_MODE
        {
            get { return Get<decimal>("HUD001HMicrophoneGATING_GATING_MODE"); }
            set { Set("HUD001HMicrophoneGATING_GATING_MODE", value); }
        }

        public decimal HUD001HMicrophoneGATING_GATING_CHAIRMAN
        {
            get { return Get<decimal>("HUD001HMicrophoneGATING_GATING_CHAIRMAN"); }
            set { Set("HUD001HMicrophoneGATING_GATING_CHAIRMAN", value); }
        }

        public decimal HUD001HMicrophoneGATING_GATING_PA_ADAPT
        {
            get { return Get<decimal>("HUD001HMicrophoneGATING_GATING_PA_ADAPT"); }
            set { Set("HUD001HMicrophoneGATING_GATING_PA_ADAPT", value); }
        }

        public decimal HUD001HMicrophoneGATING_GATING_ADAPT_AMB
        {
            get { return Get<decimal>("HUD001HMicrophoneGATING_GATING_ADAPT_AMB"); }
            set { Set("HUD001HMicrophoneGATING_GATING_ADAPT_AMB", value); }
        }

        public decimal HUD001HMicrophoneGATING_GATING_AMB_LEVEL
        {
            get { return Get<decimal>("HUD001HMicrophoneGATING_GATING_AMB_LEVEL"); }
            set { Set("HUD001HMicrophoneGATING_GATING_AMB_LEVEL", value); }
        }

        public decimal HUD001HMicrophoneGATING_GATING_OFF_ATTEN
        {
            get { return Get<decimal>("HUD001HMicrophoneGATING_GATING_OFF_ATTEN"); }
            set { Set("HUD001HMicrophoneGATING_GATING_OFF_ATTEN", value); }
        }

        public decimal HUD001HMicrophoneGATING_GATING_GATE_RATIO
        {
            get { return Get<decimal>("HUD001HMicrophoneGATING_GATING_GATE_RATIO"); }
            set { Set("HUD001HMicrophoneGATING_GATING_GATE_RATIO", value); }
        }

        public decimal HUD001HMicrophoneGATING_GATING_HOLD_TIME
        {
            get { return Get<decimal>("HUD001HMicrophoneGATING_GATING_HOLD_TIME"); }
            set { Set("HUD001HMicrophoneGATING_GATING_HOLD_TIME", value); }
        }

        public decimal HUD001HMicrophoneGATING_GATING_DECAY_RATE
        {
            get { return Get<decimal>("HUD001HMicrophoneGATING_GATING_DECAY_RATE"); }
            set { Set("HUD001HMicrophoneGATING_GATING_DECAY_RATE", value); }
        }
    }

    /// <summary>
    /// The FILTER_1 block (7) of CHUD001HMicrophone.
    /// </summary>
    public class CHUD001HMicrophoneFILTER_1 : CEPABlock
    {
        protected override UInt16 BlockNumber { get { return 7; } }

        public CHUD001HMicrophoneFILTER_1()
        {
            Parameter<decimal>("HUD001HMicrophoneFILTER_1_FILTER_1_TYPE", 1, 0, 0m);
            Parameter<string>("HUD001HMicrophoneFILTER_1_FILTER_1_FCY", 2, 0, "");
            Parameter<string>("HUD001HMicrophoneFILTER_1_FILTER_1_GAIN", 3, 0, "");
            Parameter<string>("HUD001HMicrophoneFILTER_1_FILTER_1_SLOPE", 4, 0, "");
            Parameter<string>("HUD001HMicrophoneFILTER_1_FILTER_1_SFT", 5, 0, "");
            Parameter<string>("HUD001HMicrophoneFILTER_1_FILTER_1_BW", 6, 0, "");
            Parameter<decimal>("HUD001HMicrophoneFILTER_1_FILTER_1_ENABLE", 7, 0, 0m);
        }

        public decimal HUD001HMicrophoneFILTER_1_FILTER_1_TYPE
        {
            get { return Get<decimal>("HUD001HMicrophoneFILTER_1_FILTER_1_TYPE"); }
            set { Set("HUD001HMicrophoneFILTER_1_FILTER_1_TYPE", value); }
        }

        public string HUD001HMicrophoneFILTER_1_FILTER_1_FCY
        {
            get { return Get<string>("HUD001HMicrophoneFILTER_1_FILTER_1_FCY"); }
            set { Set("HUD001HMicrophoneFILTER_1_FILTER_1_FCY", value); }
        }

        public string HUD001HMicrophoneFILTER_1_FILTER_1_GAIN
        {
            get { return Get<string>("HUD001HMicrophoneFILTER_1_FILTER_1_GAIN"); }
            set { Set("HUD001HMicrophoneFILTER_1_FILTER_1_GAIN", value); }
        }

        public string HUD001HMicrophoneFILTER_1_FILTER_1_SLOPE
        {
            get { return Get<string>("HUD001HMicrophoneFILTER_1_FILTER_1_SLOPE"); }
            set { Set("HUD001HMicrophoneFILTER_1_FILTER_1_SLOPE", value); }
        }

        public string HUD001HMicrophoneFILTER_1_FILTER_1_SFT
        {
            get { return Get<string>("HUD001HMicrophoneFILTER_1_FILTER_1_SFT"); }
            set { Set("HUD001HMicrophoneFILTER_1_FILTER_1_SFT", value); }
        }

        public string HUD001HMicrophoneFILTER_1_FILTER_1_BW
        {
            get { return Get<string>("HUD001HMicrophoneFILTER_1_FILTER_1_BW"); }
            set { Set("HUD001HMicrophoneFILTER_1_FILTER_1_BW", value); }
        }

        public decimal HUD001HMicrophoneFILTER_1_FILTER_1_ENABLE
        {
            get { return Get<decimal>("HUD001HMicrophoneFILTER_1_FILTER_1_ENABLE"); }
            set { Set("HUD001HMicrophoneFILTER_1_FILTER_1_ENABLE", value); }
        }
    }

    /// <summary>
    /// The FILTER_2 block (8) of CHUD001HMicrophone.
    /// </summary>
    public class CHUD001HMicrophoneFILTER_2 : CEPABlock
    {
        protected override UInt16 BlockNumber { get { return 8; } }

        public CHUD001HMicrophoneFILTER_2()
        {
            Parameter<decimal>("HUD001HMicrophoneFILTER_2_FILTER_2_TYPE", 1, 0, 0m);
            Parameter<string>("HUD001HMicrophoneFILTER_2_FILTER_2_FCY", 2, 0, "");
            Parameter<string>("HUD001HMicrophoneFILTER_2_FILTER_2_GAIN", 3, 0, "");
            Parameter<string>("HUD001HMicrophoneFILTER_2_FILTER_2_SLOPE", 4, 0, "");
            Parameter<string>("HUD001HMicrophoneFILTER_2_FILTER_2_SFT", 5, 0, "");
            Parameter<string>("HUD001HMicrophoneFILTER_2_FILTER_2_BW", 6, 0, "");
            Parameter<decimal>("HUD001HMicrophoneFILTER_2_FILTER_2_ENABLE", 7, 0, 0m);
        }

        public decimal HUD001HMicrophoneFILTER_2_FILTER_2_TYPE
        {
            get { return Get<decimal>("HUD001HMicrophoneFILTER_2_FILTER_2_TYPE"); }
            set { Set("HUD001HMicrophoneFILTER_2_FILTER_2_TYPE", value); }
        }

        public string HUD001HMicrophoneFILTER_2_FILTER_2_FCY
        {
            get { return Get<string>("HUD001HMicrophoneFILTER_2_FILTER_2_FCY"); }
            set { Set("HUD001HMicrophoneFILTER_2_FILTER_2_FCY", value); }
        }

        public string HUD001HMicrophoneFILTER_2_FILTER_2_GAIN
        {
            get { return Get<string>("HUD001HMicrophoneFILTER_2_FILTER_2_GAIN"); }
            set { Set("HUD001HMicrophoneFILTER_2_FILTER_2_GAIN", value); }
        }

        public string HUD001HMicrophoneFILTER_2_FILTER_2_SLOPE
        {
            get { return Get<string>("HUD001HMicrophoneFILTER_2_FILTER_2_SLOPE"); }
            set { Set("HUD001HMicrophoneFILTER_2_FILTER_2_SLOPE", value); }
        }

        public string HUD001HMicrophoneFILTER_2_FILTER_2_SFT
        {
            get { return Get<string>("HUD001HMicrophoneFILTER_2_FILTER_2_SFT"); }
            set { Set("HUD001HMicrophoneFILTER_2_FILTER_2_SFT", value); }
        }

        public string HUD001HMicrophoneFILTER_2_FILTER_2_BW
        {
            get { return Get<string>("HUD001HMicrophoneFILTER_2_FILTER_2_BW"); }
            set { Set("HUD001HMicrophoneFILTER_2_FILTER_2_BW", value); }
        }

        public decimal HUD001HMicrophoneFILTER_2_FILTER_2_ENABLE
        {
            get { return Get<decimal>("HUD001HMicrophoneFILTER_2_FILTER_2_ENABLE"); }
            set { Set("HUD001HMicrophoneFILTER_2_FILTER_2_ENABLE", value); }
        }
    }

    /// <summary>
    /// The FILTER_3 block (9) of CHUD001HMicrophone.
    /// </summary>
    public class CHUD001HMicrophoneFILTER_3 : CEPABlock
    {
        protected override UInt16 BlockNumber { get { return 9; } }

        public CHUD001HMicrophoneFILTER_3()
        {
            Parameter<decimal>("HUD001HMicrophoneFILTER_3_FILTER_3_TYPE", 1, 0, 0m);
            Parameter<string>("HUD001HMicrophoneFILTER_3_FILTER_3_FCY", 2, 0, "");
            Parameter<string>("HUD001HMicrophoneFILTER_3_FILTER_3_GAIN", 3, 0, "");
            Parameter<string>("HUD001HMicrophoneFILTER_3_FILTER_3_SLOPE", 4, 0, "");
            Parameter<string>("HUD001HMicrophoneFILTER_3_FILTER_3_SFT", 5, 0, "");
            Parameter<string>("HUD001HMicrophoneFILTER_3_FILTER_3_BW", 6, 0, "");
            Parameter<decimal>("HUD001HMicrophoneFILTER_3_FILTER_3_ENABLE", 7, 0, 0m);
        }

        public decimal HUD001HMicrophoneFILTER_3_FILTER_3_TYPE
        {
            get { return Get<decimal>("HUD001HMicrophoneFILTER_3_FILTER_3_TYPE"); }
            set { Set("HUD001HMicrophoneFILTER_3_FILTER_3_TYPE", value); }
        }

        public string HUD001HMicrophoneFILTER_3_FILTER_3_FCY
        {
            get { return Get<string>("HUD001HMicrophoneFILTER_3_FILTER_3_FCY"); }
            set { Set("HUD001HMicrophoneFILTER_3_FILTER_3_FCY", value); }
        }

        public string HUD001HMicrophoneFILTER_3_FILTER_3_GAIN
        {
            get { return Get<string>("HUD001HMicrophoneFILTER_3_FILTER_3_GAIN"); }
            set { Set("HUD001HMicrophoneFILTER_3_FILTER_3_GAIN", value); }
        }

        public string HUD001HMicrophoneFILTER_3_FILTER_3_SLOPE
        {
            get { return Get<string>("HUD001HMicrophoneFILTER_3_FILTER_3_SLOPE"); }
            set { Set("HUD001HMicrophoneFILTER_3_FILTER_3_SLOPE", value); }
        }

        public string HUD001HMicrophoneFILTER_3_FILTER_3_SFT
        {
            get { return Get<string>("HUD001HMicrophoneFILTER_3_FILTER_3_SFT"); }
            set { Set("HUD001HMicrophoneFILTER_3_FILTER_3_SFT", value); }
        }

        public string HUD001HMicrophoneFILTER_3_FILTER_3_BW
        {
            get { return Get<string>("HUD001HMicrophoneFILTER_3_FILTER_3_BW"); }
            set { Set("HUD001HMicrophoneFILTER_3_FILTER_3_BW", value); }
        }

        public decimal HUD001HMicrophoneFILTER_3_FILTER_3_ENABLE
        {
            get { return Get<decimal>("HUD001HMicrophoneFILTER_3_FILTER_3_ENABLE"); }
            set { Set("HUD001HMicrophoneFILTER_3_FILTER_3_ENABLE", value); }
        }
    }

    /// <summary>
    /// The FILTER_4 block (10) of CHUD001HMicrophone.
    /// </summary>
    public class CHUD001HMicrophoneFILTER_4 : CEPABlock
    {
        protected override UInt16 BlockNumber { get { return 10; } }

        public CHUD001HMicrophoneFILTER_4()
        {
            Parameter<decimal>("HUD001HMicrophoneFILTER_4_FILTER_4_TYPE", 1, 0, 0m);
            Parameter<string>("HUD001HMicrophoneFILTER_4_FILTER_4_FCY", 2, 0, "");
            Parameter<string>("HUD001HMicrophoneFILTER_4_FILTER_4_GAIN", 3, 0, "");
            Parameter<string>("HUD001HMicrophoneFILTER_4_FILTER_4_SLOPE", 4, 0, "");
            Parameter<string>("HUD001HMicrophoneFILTER_4_FILTER_4_SFT", 5, 0, "");
            Parameter<string>("HUD001HMicrophoneFILTER_4_FILTER_4_BW", 6, 0, "");
            Parameter<decimal>("HUD001HMicrophoneFILTER_4_FILTER_4_ENABLE", 7, 0, 0m);
        }

        public decimal HUD001HMicrophoneFILTER_4_FILTER_4_TYPE
        {
            get { return Get<decimal>("HUD001HMicrophoneFILTER_4_FILTER_4_TYPE"); }
            set { Set("HUD001HMicrophoneFILTER_4_FILTER_4_TYPE", value); }
        }

        public string HUD001HMicrophoneFILTER_4_FILTER_4_FCY
        {
            get { return Get<string>("HUD001HMicrophoneFILTER_4_FILTER_4_FCY"); }
            set { Set("HUD001HMicrophoneFILTER_4_FILTER_4_FCY", value); }
        }

        public string HUD001HMicrophoneFILTER_4_FILTER_4_GAIN
        {
            get { return Get<string>("HUD001HMicrophoneFILTER_4_FILTER_4_GAIN"); }
            set { Set("HUD001HMicrophoneFILTER_4_FILTER_4_GAIN", value); }
        }

        public string HUD001HMicrophoneFILTER_4_FILTER_4_SLOPE
        {
            get { return Get<string>("HUD001HMicrophoneFILTER_4_FILTER_4_SLOPE"); }
            set { Set("HUD001HMicrophoneFILTER_4_FILTER_4_SLOPE", value); }
        }

        public string HUD001HMicrophoneFILTER_4_FILTER_4_SFT
        {
            get { return Get<string>("HUD001HMicrophoneFILTER_4_FILTER_4_SFT"); }
            set { Set("HUD001HMicrophoneFILTER_4_FILTER_4_SFT", value); }
        }

        public string HUD001HMicrophoneFILTER_4_FILTER_4_BW
        {
            get { return Get<string>("HUD001HMicrophoneFILTER_4_FILTER_4_BW"); }
            set { Set("HUD001HMicrophoneFILTER_4_FILTER_4_BW", value); }
        }

        public decimal HUD001HMicrophoneFILTER_4_FILTER_4_ENABLE
        {
            get { return Get<decimal>("HUD001HMicrophoneFILTER_4_FILTER_4_ENABLE"); }
            set { Set("HUD001HMicrophoneFILTER_4_FILTER_4_ENABLE", value); }
        }
    }

    /// <summary>
    /// The EBUSS block (11) of CHUD001HMicrophone.
    /// </summary>
    public class CHUD001HMicrophoneEBUSS : CEPABlock
    {
        protected override UInt16 BlockNumber { get { return 11; } }

        public CHUD001HMicrophoneEBUSS()
        {
            Parameter<ushort>("HUD001HMicrophoneEBUSS_EBUSS_CHAN", 1, 0, 0);
        }

        public ushort HUD001HMicrophoneEBUSS_EBUSS_CHAN
        {
            get { return Get<ushort>("HUD001HMicrophoneEBUSS_EBUSS_CHAN"); }
            set { Set("HUD001HMicrophoneEBUSS_EBUSS_CHAN", value); }
        }
    }

    /// <summary>
    /// The SIG_GEN block (12) of CHUD001HMicrophone.
    /// </summary>
    public class CHUD001HMicrophoneSIG_GEN : CEPABlock
    {
        protected override UInt16 BlockNumber { get { return 12; } }

        public CHUD001HMicrophoneSIG_GEN()
        {
            Parameter<decimal>("HUD001HMicrophoneSIG_GEN_SIG_GEN_TYPE", 1, 0, 0m);
            Parameter<decimal>("HUD001HMicrophoneSIG_GEN_SIG_GEN_FCY", 2, 0, 0m);
            Parameter<decimal>("HUD001HMicrophoneSIG_GEN_SIG_GEN_ENABLE", 3, 0, 0m);
            Parameter<decimal>("HUD001HMicrophoneSIG_GEN_SIG_GEN_GAIN", 4, 0, 0m);
        }

        public decimal HUD001HMicrophoneSIG_GEN_SIG_GEN_TYPE
        {
            get { return Get<decimal>("HUD001HMicrophoneSIG_GEN_SIG_GEN_TYPE"); }
            set { Set("HUD001HMicrophoneSIG_GEN_SIG_GEN_TYPE", value); }
        }

        public decimal HUD001HMicrophoneSIG_GEN_SIG_GEN_FCY
        {
            get { return Get<decimal>("HUD001HMicrophoneSIG_GEN_SIG_GEN_FCY"); }
            set { Set("HUD001HMicrophoneSIG_GEN_SIG_GEN_FCY", value); }
        }

        public decimal HUD001HMicrophoneSIG_GEN_SIG_GEN_ENABLE
        {
            get { return Get<decimal>("HUD001HMicrophoneSIG_GEN_SIG_GEN_ENABLE"); }
            set { Set("HUD001HMicrophoneSIG_GEN_SIG_GEN_ENABLE", value); }
        }

        public decimal HUD001HMicrophoneSIG_GEN_SIG_GEN_GAIN
        {
            get { return Get<decimal>("HUD001HMicrophoneSIG_GEN_SIG_GEN_GAIN"); }
            set { Set("HUD001HMicrophoneSIG_GEN_SIG_GEN_GAIN", value); }
        }
    }
}
