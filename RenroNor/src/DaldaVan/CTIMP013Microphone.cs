using System;

namespace DaldaVan
{
    /// <summary>
    /// The microphone input endpoint (type 1) with its blocks, in block-number order.
    /// </summary>
    public class CTIMP013Microphone : CEPAEndPoint
    {
        protected override UInt16 EndPointType { get { return 1; } }

        public CTIMP013Microphone()
        {
            Block(new CTIMP013MicrophoneLEVEL());
            Block(new CTIMP013MicrophoneAEC());
            Block(new CTIMP013MicrophoneNC());
            Block(new CTIMP013MicrophoneAGC());
            Block(new CTIMP013MicrophoneAGC_ALC());
            Block(new CTIMP013MicrophoneGATING());
            Block(new CTIMP013MicrophoneFILTER_1());
            Block(new CTIMP013MicrophoneFILTER_2());
            Block(new CTIMP013MicrophoneFILTER_3());
            Block(new CTIMP013MicrophoneFILTER_4());
            Block(new CTIMP013MicrophoneEBUSS());
            Block(new CTIMP013MicrophoneSIG_GEN());
            Block(new CTIMP013MicrophoneDELAY());
        }

        public CTIMP013MicrophoneLEVEL TIMP013MicrophoneLEVEL
        {
            get { return GetBlock<CTIMP013MicrophoneLEVEL>(); }
            set { SetBlock(value); }
        }

        public CTIMP013MicrophoneAEC TIMP013MicrophoneAEC
        {
            get { return GetBlock<CTIMP013MicrophoneAEC>(); }
            set { SetBlock(value); }
        }

        public CTIMP013MicrophoneNC TIMP013MicrophoneNC
        {
            get { return GetBlock<CTIMP013MicrophoneNC>(); }
            set { SetBlock(value); }
        }

        public CTIMP013MicrophoneAGC TIMP013MicrophoneAGC
        {
            get { return GetBlock<CTIMP013MicrophoneAGC>(); }
            set { SetBlock(value); }
        }

        public CTIMP013MicrophoneAGC_ALC TIMP013MicrophoneAGC_ALC
        {
            get { return GetBlock<CTIMP013MicrophoneAGC_ALC>(); }
            set { SetBlock(value); }
        }

        public CTIMP013MicrophoneGATING TIMP013MicrophoneGATING
        {
            get { return GetBlock<CTIMP013MicrophoneGATING>(); }
            set { SetBlock(value); }
        }

        public CTIMP013MicrophoneFILTER_1 TIMP013MicrophoneFILTER_1
        {
            get { return GetBlock<CTIMP013MicrophoneFILTER_1>(); }
            set { SetBlock(value); }
        }

        public CTIMP013MicrophoneFILTER_2 TIMP013MicrophoneFILTER_2
        {
            get { return GetBlock<CTIMP013MicrophoneFILTER_2>(); }
            set { SetBlock(value); }
        }

        public CTIMP013MicrophoneFILTER_3 TIMP013MicrophoneFILTER_3
        {
            get { return GetBlock<CTIMP013MicrophoneFILTER_3>(); }
            set { SetBlock(value); }
        }

        public CTIMP013MicrophoneFILTER_4 TIMP013MicrophoneFILTER_4
        {
            get { return GetBlock<CTIMP013MicrophoneFILTER_4>(); }
            set { SetBlock(value); }
        }

        public CTIMP013MicrophoneEBUSS TIMP013MicrophoneEBUSS
        {
            get { return GetBlock<CTIMP013MicrophoneEBUSS>(); }
            set { SetBlock(value); }
        }

        public CTIMP013MicrophoneSIG_GEN TIMP013MicrophoneSIG_GEN
        {
            get { return GetBlock<CTIMP013MicrophoneSIG_GEN>(); }
            set { SetBlock(value); }
        }

        public CTIMP013MicrophoneDELAY TIMP013MicrophoneDELAY
        {
            get { return GetBlock<CTIMP013MicrophoneDELAY>(); }
            set { SetBlock(value); }
        }
    }

    /// <summary>
    /// The LEVEL block (1) of CTIMP013Microphone.
    /// </summary>
    public class CTIMP013MicrophoneLEVEL : CEPABlock
    {
        protected override UInt16 BlockNumber { get { return 1; } }

        public CTIMP013MicrophoneLEVEL()
        {
            Parameter<decimal>("LEVEL_GAIN_FINE", 1, 0, 0m);
            Parameter<decimal>("LEVEL_MUTE", 2, 0, 0m);
            Parameter<decimal>("LEVEL_PHAN_PWR", 3, 0, 0m);
            Parameter<byte>("LEVEL_GAIN_COARSE", 4, 0, 0);
            Parameter<string>("LEVEL_LABEL", 5, 0, "");
            Parameter<decimal>("LEVEL_MAX_GAIN", 7, 0, 0m);
            Parameter<decimal>("LEVEL_MIN_GAIN", 8, 0, 0m);
            Parameter<string>("LEVEL_DIG_SRC", 9, 0, "");
        }

        public decimal LEVEL_GAIN_FINE
        {
            get { return Get<decimal>("LEVEL_GAIN_FINE"); }
            set { Set("LEVEL_GAIN_FINE", value); }
        }

        public decimal LEVEL_MUTE
        {
            get { return Get<decimal>("LEVEL_MUTE"); }
            set { Set("LEVEL_MUTE", value); }
        }

        public decimal LEVEL_PHAN_PWR
        {
            get { return Get<decimal>("LEVEL_PHAN_PWR"); }
            set { Set("LEVEL_PHAN_PWR", value); }
        }

        public byte LEVEL_GAIN_COARSE
        {
            get { return Get<byte>("LEVEL_GAIN_COARSE"); }
            set { Set("LEVEL_GAIN_COARSE", value); }
        }

        public string LEVEL_LABEL
        {
            get { return Get<string>("LEVEL_LABEL"); }
            set { Set("LEVEL_LABEL", value); }
        }

        public decimal LEVEL_MAX_GAIN
        {
            get { return Get<decimal>("LEVEL_MAX_GAIN"); }
            set { Set("LEVEL_MAX_GAIN", value); }
        }

        public decimal LEVEL_MIN_GAIN
        {
            get { return Get<decimal>("LEVEL_MIN_GAIN"); }
            set { Set("LEVEL_MIN_GAIN", value); }
        }

        public string LEVEL_DIG_SRC
        {
            get { return Get<string>("LEVEL_DIG_SRC"); }
            set { Set("LEVEL_DIG_SRC", value); }
        }
    }

    /// <summary>
    /// The AEC block (2) of CTIMP013Microphone.
    /// </summary>
    public class CTIMP013MicrophoneAEC : CEPABlock
    {
        protected override UInt16 BlockNumber { get { return 2; } }

        public CTIMP013MicrophoneAEC()
        {
            Parameter<decimal>("AEC_ENABLE", 1, 0, 0m);
            Parameter<decimal>("AEC_NLP", 2, 0, 0m);
            Parameter<decimal>("AEC_PTT", 3, 0, 0m);
            Parameter<decimal>("AEC_PTT_THR", 4, 0, 0m);
        }

        public decimal AEC_ENABLE
        {
            get { return Get<decimal>("AEC_ENABLE"); }
            set { Set("AEC_ENABLE", value); }
        }

        public decimal AEC_NLP
        {
            get { return Get<decimal>("AEC_NLP"); }
            set { Set("AEC_NLP", value); }
        }

        public decimal AEC_PTT
        {
            get { return Get<decimal>("AEC_PTT"); }
            set { Set("AEC_PTT", value); }
        }

        public decimal AEC_PTT_THR
        {
            get { return Get<decimal>("AEC_PTT_THR"); }
            set { Set("AEC_PTT_THR", value); }
        }
    }

    /// <summary>
    /// The NC block (3) of CTIMP013Microphone.
    /// </summary>
    public class CTIMP013MicrophoneNC : CEPABlock
    {
        protected override UInt16 BlockNumber { get { return 3; } }

        public CTIMP013MicrophoneNC()
        {
            Parameter<decimal>("NC_ENABLE", 1, 0, 0m);
            Parameter<decimal>("NC_DEPTH", 2, 0, 0m);
        }

        public decimal NC_ENABLE
        {
            get { return Get<decimal>("NC_ENABLE"); }
            set { Set("NC_ENABLE", value); }
        }

        public decimal NC_DEPTH
        {
            get { return Get<decimal>("NC_DEPTH"); }
            set { Set("NC_DEPTH", value); }
        }
    }

    /// <summary>
    /// The AGC block (4) of CTIMP013Microphone.
    /// </summary>
    public class CTIMP013MicrophoneAGC : CEPABlock
    {
        protected override UInt16 BlockNumber { get { return 4; } }

        public CTIMP013MicrophoneAGC()
        {
            Parameter<decimal>("AGC_GAIN", 1, 0, 0m);
            Parameter<decimal>("AGC_TARGET_LEVEL", 2, 0, 0m);
            Parameter<decimal>("AGC_RESPONSE_TIME", 3, 0, 0m);
            Parameter<decimal>("AGC_THRESHOLD", 4, 0, 0m);
        }

        public decimal AGC_GAIN
        {
            get { return Get<decimal>("AGC_GAIN"); }
            set { Set("AGC_GAIN", value); }
        }

        public decimal AGC_TARGET_LEVEL
        {
            get { return Get<decimal>("AGC_TARGET_LEVEL"); }
            set { Set("AGC_TARGET_LEVEL", value); }
        }

        public decimal AGC_RESPONSE_TIME
        {
            get { return Get<decimal>("AGC_RESPONSE_TIME"); }
            set { Set("AGC_RESPONSE_TIME", value); }
        }

        public decimal AGC_THRESHOLD
        {
            get { return Get<decimal>("AGC_THRESHOLD"); }
            set { Set("AGC_THRESHOLD", value); }
        }
    }

    /// <summary>
    /// The AGC_ALC block (5) of CTIMP013Microphone.
    /// </summary>
    public class CTIMP013MicrophoneAGC_ALC : CEPABlock
    {
        protected override UInt16 BlockNumber { get { return 5; } }

        public CTIMP013MicrophoneAGC_ALC()
        {
            Parameter<decimal>("AGC_ALC_MODE", 1, 0, 0m);
        }

        public decimal AGC_ALC_MODE
        {
            get { return Get<decimal>("AGC_ALC_MODE"); }
            set { Set("AGC_ALC_MODE", value); }
        }
    }

    /// <summary>
    /// The GATING block (6) of CTIMP013Microphone.
    /// </summary>
    public class CTIMP013MicrophoneGATING : CEPABlock
    {
        protected override UInt16 BlockNumber { get { return 6; } }

        public CTIMP013MicrophoneGATING()
        {
            Parameter<decimal>("GATING_GROUP", 1, 0, 0m);
            Parameter<decimal>("GATING_NONE", 2, 0, 0m);
            Parameter<decimal>("GATING_MODE", 3, 0, 0m);
            Parameter<decimal>("GATING_CHAIRMAN", 4, 0, 0m);
            Parameter<decimal>("GATING_PA_ADAPT", 5, 0, 0m);
            Parameter<decimal>("GATING_ADAPT_AMB", 6, 0, 0m);
            Parameter<decimal>("GATING_AMB_LEVEL", 7, 0, 0m);
            Parameter<decimal>("GATING_OFF_ATTEN", 8, 0, 0m);
            Parameter<decimal>("GATING_GATE_RATIO", 9, 0, 0m);
            Parameter<decimal>("GATING_HOLD_TIME", 10, 0, 0m);
            Parameter<decimal>("GATING_DECAY_RATE", 11, 0, 0m);
        }

        public decimal GATING_GROUP
        {
            get { return Get<decimal>("GATING_GROUP"); }
            set { Set("GATING_GROUP", value); }
        }

        public decimal GATING_NONE
        {
            get { return Get<decimal>("GATING_NONE"); }
            set { Set("GATING_NONE", value); }
        }

        public decimal GATING_MODE
        {
            get { return Get<decimal>("GATING_MODE"); }
            set { Set("GATING_MODE", value); }
        }

        public decimal GATING_CHAIRMAN
        {
            get { return Get<decimal>("GATING_CHAIRMAN"); }
            set { Set("GATING_CHAIRMAN", value); }
        }

        public decimal GATING_PA_ADAPT
        {
            get { return Get<decimal>("GATING_PA_ADAPT"); }
            set { Set("GATING_PA_ADAPT", value); }
        }

        public decimal GATING_ADAPT_AMB
        {
            get { return Get<decimal>("GATING_ADAPT_AMB"); }
            set { Set("GATING_ADAPT_AMB", value); }
        }

        public decimal GATING_AMB_LEVEL
        {
            get { return Get<decimal>("GATING_AMB_LEVEL"); }
            set { Set("GATING_AMB_LEVEL", value); }
        }

        public decimal GATING_OFF_ATTEN
        {
            get { return Get<decimal>("GATING_OFF_ATTEN"); }
            set { Set("GATING_OFF_ATTEN", value); }
        }

        public decimal GATING_GATE_RATIO
        {
            get { return Get<decimal>("GATING_GATE_RATIO"); }
            set { Set("GATING_GATE_RATIO", value); }
        }

        public decimal GATING_HOLD_TIME
        {
            get { return Get<decimal>("GATING_HOLD_TIME"); }
            set { Set("GATING_HOLD_TIME", value); }
        }

        public decimal GATING_DECAY_RATE
        {
            get { return Get<decimal>("GATING_DECAY_RATE"); }
            set { Set("GATING_DECAY_RATE", value); }
        }
    }

    /// <summary>
    /// The FILTER_1 block (7) of CTIMP013Microphone.
    /// </summary>
    public class CTIMP013MicrophoneFILTER_1 : CEPABlock
    {
        protected override UInt16 BlockNumber { get { return 7; } }

        public CTIMP013MicrophoneFILTER_1()
        {
            Parameter<decimal>("FILTER_1_TYPE", 1, 0, 0m);
            Parameter<string>("FILTER_1_FCY", 2, 0, "");
            Parameter<string>("FILTER_1_GAIN", 3, 0, "");
            Parameter<string>("FILTER_1_SLOPE", 4, 0, "");
            Parameter<string>("FILTER_1_SFT", 5, 0, "");
            Parameter<string>("FILTER_1_BW", 6, 0, "");
            Parameter<decimal>("FILTER_1_ENABLE", 7, 0, 0m);
        }

        public decimal FILTER_1_TYPE
        {
            get { return Get<decimal>("FILTER_1_TYPE"); }
            set { Set("FILTER_1_TYPE", value); }
        }

        public string FILTER_1_FCY
        {
            get { return Get<string>("FILTER_1_FCY"); }
            set { Set("FILTER_1_FCY", value); }
        }

        public string FILTER_1_GAIN
        {
            get { return Get<string>("FILTER_1_GAIN"); }
            set { Set("FILTER_1_GAIN", value); }
        }

        public string FILTER_1_SLOPE
        {
            get { return Get<string>("FILTER_1_SLOPE"); }
            set { Set("FILTER_1_SLOPE", value); }
        }

        public string FILTER_1_SFT
        {
            get { return Get<string>("FILTER_1_SFT"); }
            set { Set("FILTER_1_SFT", value); }
        }

        public string FILTER_1_BW
        {
            get { return Get<string>("FILTER_1_BW"); }
            set { Set("FILTER_1_BW", value); }
        }

        public decimal FILTER_1_ENABLE
        {
            get { return Get<decimal>("FILTER_1_ENABLE"); }
            set { Set("FILTER_1_ENABLE", value); }
        }
    }

    /// <summary>
    /// The FILTER_2 block (8) of CTIMP013Microphone.
    /// </summary>
    public class CTIMP013MicrophoneFILTER_2 : CEPABlock
    {
        protected override UInt16 BlockNumber { get { return 8; } }

        public CTIMP013MicrophoneFILTER_2()
        {
            Parameter<decimal>("FILTER_2_TYPE", 1, 0, 0m);
            Parameter<string>("FILTER_2_FCY", 2, 0, "");
            Parameter<string>("FILTER_2_GAIN", 3, 0, "");
            Parameter<string>("FILTER_2_SLOPE", 4, 0, "");
            Parameter<string>("FILTER_2_SFT", 5, 0, "");
            Parameter<string>("FILTER_2_BW", 6, 0, "");
            Parameter<decimal>("FILTER_2_ENABLE", 7, 0, 0m);
        }

        public decimal FILTER_2_TYPE
        {
            get { return Get<decimal>("FILTER_2_TYPE"); }
            set { Set("FILTER_2_TYPE", value); }
        }

        public string FILTER_2_FCY
        {
            get { return Get<string>("FILTER_2_FCY"); }
            set { Set("FILTER_2_FCY", value); }
        }

        public string FILTER_2_GAIN
        {
            get { return Get<string>("FILTER_2_GAIN"); }
            set { Set("FILTER_2_GAIN", value); }
        }

        public string FILTER_2_SLOPE
        {
            get { return Get<string>("FILTER_2_SLOPE"); }
            set { Set("FILTER_2_SLOPE", value); }
        }

        public string FILTER_2_SFT
        {
            get { return Get<string>("FILTER_2_SFT"); }
            set { Set("FILTER_2_SFT", value); }
        }

        public string FILTER_2_BW
        {
            get { return Get<string>("FILTER_2_BW"); }
            set { Set("FILTER_2_BW", value); }
        }

        public decimal FILTER_2_ENABLE
        {
            get { return Get<decimal>("FILTER_2_ENABLE"); }
            set { Set("FILTER_2_ENABLE", value); }
        }
    }

    /// <summary>
    /// The FILTER_3 block (9) of CTIMP013Microphone.
    /// </summary>
    public class CTIMP013MicrophoneFILTER_3 : CEPABlock
    {
        protected override UInt16 BlockNumber { get { return 9; } }

        public CTIMP013MicrophoneFILTER_3()
        {
            Parameter<decimal>("FILTER_3_TYPE", 1, 0, 0m);
            Parameter<string>("FILTER_3_FCY", 2, 0, "");
            Parameter<string>("FILTER_3_GAIN", 3, 0, "");
            Parameter<string>("FILTER_3_SLOPE", 4, 0, "");
            Parameter<string>("FILTER_3_SFT", 5, 0, "");
            Parameter<string>("FILTER_3_BW", 6, 0, "");
            Parameter<decimal>("FILTER_3_ENABLE", 7, 0, 0m);
        }

        public decimal FILTER_3_TYPE
        {
            get { return Get<decimal>("FILTER_3_TYPE"); }
            set { Set("FILTER_3_TYPE", value); }
        }

        public string FILTER_3_FCY
        {
            get { return Get<string>("FILTER_3_FCY"); }
            set { Set("FILTER_3_FCY", value); }
        }

        public string FILTER_3_GAIN
        {
            get { return Get<string>("FILTER_3_GAIN"); }
            set { Set("FILTER_3_GAIN", value); }
        }

        public string FILTER_3_SLOPE
        {
            get { return Get<string>("FILTER_3_SLOPE"); }
            set { Set("FILTER_3_SLOPE", value); }
        }

        public string FILTER_3_SFT
        {
            get { return Get<string>("FILTER_3_SFT"); }
            set { Set("FILTER_3_SFT", value); }
        }

        public string FILTER_3_BW
        {
            get { return Get<string>("FILTER_3_BW"); }
            set { Set("FILTER_3_BW", value); }
        }

        public decimal FILTER_3_ENABLE
        {
            get { return Get<decimal>("FILTER_3_ENABLE"); }
            set { Set("FILTER_3_ENABLE", value); }
        }
    }

    /// <summary>
    /// The FILTER_4 block (10) of CTIMP013Microphone.
    /// </summary>
    public class CTIMP013MicrophoneFILTER_4 : CEPABlock
    {
        protected override UInt16 BlockNumber { get { return 10; } }

        public CTIMP013MicrophoneFILTER_4()
        {
            Parameter<decimal>("FILTER_4_TYPE", 1, 0, 0m);
            Parameter<string>("FILTER_4_FCY", 2, 0, "");
            Parameter<string>("FILTER_4_GAIN", 3, 0, "");
            Parameter<string>("FILTER_4_SLOPE", 4, 0, "");
            Parameter<string>("FILTER_4_SFT", 5, 0, "");
            Parameter<string>("FILTER_4_BW", 6, 0, "");
            Parameter<decimal>("FILTER_4_ENABLE", 7, 0, 0m);
        }

        public decimal FILTER_4_TYPE
        {
            get { return Get<decimal>("FILTER_4_TYPE"); }
            set { Set("FILTER_4_TYPE", value); }
        }

        public string FILTER_4_FCY
        {
            get { return Get<string>("FILTER_4_FCY"); }
            set { Set("FILTER_4_FCY", value); }
        }

        public string FILTER_4_GAIN
        {
            get { return Get<string>("FILTER_4_GAIN"); }
            set { Set("FILTER_4_GAIN", value); }
        }

        public string FILTER_4_SLOPE
        {
            get { return Get<string>("FILTER_4_SLOPE"); }
            set { Set("FILTER_4_SLOPE", value); }
        }

        public string FILTER_4_SFT
        {
            get { return Get<string>("FILTER_4_SFT"); }
            set { Set("FILTER_4_SFT", value); }
        }

        public string FILTER_4_BW
        {
            get { return Get<string>("FILTER_4_BW"); }
            set { Set("FILTER_4_BW", value); }
        }

        public decimal FILTER_4_ENABLE
        {
            get { return Get<decimal>("FILTER_4_ENABLE"); }
            set { Set("FILTER_4_ENABLE", value); }
        }
    }

    /// <summary>
    /// The EBUSS block (11) of CTIMP013Microphone.
    /// </summary>
    public class CTIMP013MicrophoneEBUSS : CEPABlock
    {
        protected override UInt16 BlockNumber { get { return 11; } }

        public CTIMP013MicrophoneEBUSS()
        {
            Parameter<ushort>("EBUSS_CHAN", 1, 0, 0);
        }

        public ushort EBUSS_CHAN
        {
            get { return Get<ushort>("EBUSS_CHAN"); }
            set { Set("EBUSS_CHAN", value); }
        }
    }

    /// <summary>
    /// The SIG_GEN block (12) of CTIMP013Microphone.
    /// </summary>
    public class CTIMP013MicrophoneSIG_GEN : CEPABlock
    {
        protected override UInt16 BlockNumber { get { return 12; } }

        public CTIMP013MicrophoneSIG_GEN()
        {
            Parameter<decimal>("SIG_GEN_TYPE", 1, 0, 0m);
            Parameter<decimal>("SIG_GEN_FCY", 2, 0, 0m);
            Parameter<decimal>("SIG_GEN_ENABLE", 3, 0, 0m);
            Parameter<decimal>("SIG_GEN_GAIN", 4, 0, 0m);
        }

        public decimal SIG_GEN_TYPE
        {
            get { return Get<decimal>("SIG_GEN_TYPE"); }
            set { Set("SIG_GEN_TYPE", value); }
        }

        public decimal SIG_GEN_FCY
        {
            get { return Get<decimal>("SIG_GEN_FCY"); }
            set { Set("SIG_GEN_FCY", value); }
        }

        public decimal SIG_GEN_ENABLE
        {
            get { return Get<decimal>("SIG_GEN_ENABLE"); }
            set { Set("SIG_GEN_ENABLE", value); }
        }

        public decimal SIG_GEN_GAIN
        {
            get { return Get<decimal>("SIG_GEN_GAIN"); }
            set { Set("SIG_GEN_GAIN", value); }
        }
    }

    /// <summary>
    /// The DELAY block (13) of CTIMP013Microphone.
    /// </summary>
    public class CTIMP013MicrophoneDELAY : CEPABlock
    {
        protected override UInt16 BlockNumber { get { return 13; } }

        public CTIMP013MicrophoneDELAY()
        {
            Parameter<decimal>("DELAY_ENABLE", 1, 0, 0m);
            Parameter<decimal>("DELAY_VALUE", 2, 0, 0m);
        }

        public decimal DELAY_ENABLE
        {
            get { return Get<decimal>("DELAY_ENABLE"); }
            set { Set("DELAY_ENABLE", value); }
        }

        public decimal DELAY_VALUE
        {
            get { return Get<decimal>("DELAY_VALUE"); }
            set { Set("DELAY_VALUE", value); }
        }
    }
}
