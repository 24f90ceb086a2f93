using System;

namespace DaldaVan
{
    /// <summary>
    /// The sound reinforcement microphone endpoint (type 24) with its blocks, in block-number order.
    /// </summary>
    public class CTIMP018SRMicrophone : CEPAEndPoint
    {
        protected override UInt16 EndPointType { get { return 24; } }

        public CTIMP018SRMicrophone()
        {
            Block(new CTIMP018SRMicrophoneEBUSS());
            Block(new CTIMP018SRMicrophoneGATING());
            Block(new CTIMP018SRMicrophoneLEVEL());
            Block(new CTIMP018SRMicrophoneAGC());
            Block(new CTIMP018SRMicrophoneAGC_ALC());
            Block(new CTIMP018SRMicrophoneFILTER_1());
            Block(new CTIMP018SRMicrophoneFILTER_2());
            Block(new CTIMP018SRMicrophoneFILTER_3());
            Block(new CTIMP018SRMicrophoneFILTER_4());
            Block(new CTIMP018SRMicrophoneSIG_GEN());
        }

        public CTIMP018SRMicrophoneEBUSS TIMP018SRMicrophoneEBUSS
        {
            get { return GetBlock<CTIMP018SRMicrophoneEBUSS>(); }
            set { SetBlock(value); }
        }

        public CTIMP018SRMicrophoneGATING TIMP018SRMicrophoneGATING
        {
            get { return GetBlock<CTIMP018SRMicrophoneGATING>(); }
            set { SetBlock(value); }
        }

        public CTIMP018SRMicrophoneLEVEL TIMP018SRMicrophoneLEVEL
        {
            get { return GetBlock<CTIMP018SRMicrophoneLEVEL>(); }
            set { SetBlock(value); }
        }

        public CTIMP018SRMicrophoneAGC TIMP018SRMicrophoneAGC
        {
            get { return GetBlock<CTIMP018SRMicrophoneAGC>(); }
            set { SetBlock(value); }
        }

        public CTIMP018SRMicrophoneAGC_ALC TIMP018SRMicrophoneAGC_ALC
        {
            get { return GetBlock<CTIMP018SRMicrophoneAGC_ALC>(); }
            set { SetBlock(value); }
        }

        public CTIMP018SRMicrophoneFILTER_1 TIMP018SRMicrophoneFILTER_1
        {
            get { return GetBlock<CTIMP018SRMicrophoneFILTER_1>(); }
            set { SetBlock(value); }
        }

        public CTIMP018SRMicrophoneFILTER_2 TIMP018SRMicrophoneFILTER_2
        {
            get { return GetBlock<CTIMP018SRMicrophoneFILTER_2>(); }
            set { SetBlock(value); }
        }

        public CTIMP018SRMicrophoneFILTER_3 TIMP018SRMicrophoneFILTER_3
        {
            get { return GetBlock<CTIMP018SRMicrophoneFILTER_3>(); }
            set { SetBlock(value); }
        }

        public CTIMP018SRMicrophoneFILTER_4 TIMP018SRMicrophoneFILTER_4
        {
            get { return GetBlock<CTIMP018SRMicrophoneFILTER_4>(); }
            set { SetBlock(value); }
        }

        public CTIMP018SRMicrophoneSIG_GEN TIMP018SRMicrophoneSIG_GEN
        {
            get { return GetBlock<CTIMP018SRMicrophoneSIG_GEN>(); }
            set { SetBlock(value); }
        }
    }

    /// <summary>
    /// The EBUSS block (1) of CTIMP018SRMicrophone.
    /// </summary>
    public class CTIMP018SRMicrophoneEBUSS : CEPABlock
    {
        protected override UInt16 BlockNumber { get { return 1; } }

        public CTIMP018SRMicrophoneEBUSS()
        {
            Parameter<ushort>("TIMP018SRMicrophoneEBUSS_EBUSS_CHAN", 1, 0, 0);
        }

        public ushort TIMP018SRMicrophoneEBUSS_EBUSS_CHAN
        {
            get { return Get<ushort>("TIMP018SRMicrophoneEBUSS_EBUSS_CHAN"); }
            set { Set("TIMP018SRMicrophoneEBUSS_EBUSS_CHAN", value); }
        }
    }

    /// <summary>
    /// The GATING block (2) of CTIMP018SRMicrophone.
    /// </summary>
    public class CTIMP018SRMicrophoneGATING : CEPABlock
    {
        protected override UInt16 BlockNumber { get { return 2; } }

        public CTIMP018SRMicrophoneGATING()
        {
            Parameter<decimal>("TIMP018SRMicrophoneGATING_GATING_ADAPT_AMB", 1, 0, 0m);
            Parameter<decimal>("TIMP018SRMicrophoneGATING_GATING_AMB_LEVEL", 2, 0, 0m);
            Parameter<decimal>("TIMP018SRMicrophoneGATING_GATING_CHAIRMAN", 3, 0, 0m);
            Parameter<decimal>("TIMP018SRMicrophoneGATING_GATING_DECAY_RATE", 4, 0, 0m);
            Parameter<decimal>("TIMP018SRMicrophoneGATING_GATING_GATE_RATIO", 5, 0, 0m);
            Parameter<decimal>("TIMP018SRMicrophoneGATING_GATING_GROUP", 6, 0, 0m);
            Parameter<decimal>("TIMP018SRMicrophoneGATING_GATING_HOLD_TIME", 7, 0, 0m);
            Parameter<decimal>("TIMP018SRMicrophoneGATING_GATING_MODE", 8, 0, 0m);
            Parameter<decimal>("TIMP018SRMicrophoneGATING_GATING_NONE", 9, 0, 0m);
            Parameter<decimal>("TIMP018SRMicrophoneGATING_GATING_OFF_ATTEN", 10, 0, 0m);
            Parameter<decimal>("TIMP018SRMicrophoneGATING_GATING_PA_ADAPT", 11, 0, 0m);
        }

        public decimal TIMP018SRMicrophoneGATING_GATING_ADAPT_AMB
        {
            get { return Get<decimal>("TIMP018SRMicrophoneGATING_GATING_ADAPT_AMB"); }
            set { Set("TIMP018SRMicrophoneGATING_GATING_ADAPT_AMB", value); }
        }

        public decimal TIMP018SRMicrophoneGATING_GATING_AMB_LEVEL
        {
            get { return Get<decimal>("TIMP018SRMicrophoneGATING_GATING_AMB_LEVEL"); }
            set { Set("TIMP018SRMicrophoneGATING_GATING_AMB_LEVEL", value); }
        }

        public decimal TIMP018SRMicrophoneGATING_GATING_CHAIRMAN
        {
            get { return Get<decimal>("TIMP018SRMicrophoneGATING_GATING_CHAIRMAN"); }
            set { Set("TIMP018SRMicrophoneGATING_GATING_CHAIRMAN", value); }
        }

        public decimal TIMP018SRMicrophoneGATING_GATING_DECAY_RATE
        {
            get { return Get<decimal>("TIMP018SRMicrophoneGATING_GATING_DECAY_RATE"); }
            set { Set("TIMP018SRMicrophoneGATING_GATING_DECAY_RATE", value); }
        }

        public decimal TIMP018SRMicrophoneGATING_GATING_GATE_RATIO
        {
            get { return Get<decimal>("TIMP018SRMicrophoneGATING_GATING_GATE_RATIO"); }
            set { Set("TIMP018SRMicrophoneGATING_GATING_GATE_RATIO", value); }
        }

        public decimal TIMP018SRMicrophoneGATING_GATING_GROUP
        {
            get { return Get<decimal>("TIMP018SRMicrophoneGATING_GATING_GROUP"); }
            set { Set("TIMP018SRMicrophoneGATING_GATING_GROUP", value); }
        }

        public decimal TIMP018SRMicrophoneGATING_GATING_HOLD_TIME
        {
            get { return Get<decimal>("TIMP018SRMicrophoneGATING_GATING_HOLD_TIME"); }
            set { Set("TIMP018SRMicrophoneGATING_GATING_HOLD_TIME", value); }
        }

        public decimal TIMP018SRMicrophoneGATING_GATING_MODE
        {
            get { return Get<decimal>("TIMP018SRMicrophoneGATING_GATING_MODE"); }
            set { Set("TIMP018SRMicrophoneGATING_GATING_MODE", value); }
        }

        public decimal TIMP018SRMicrophoneGATING_GATING_NONE
        {
            get { return Get<decimal>("TIMP018SRMicrophoneGATING_GATING_NONE"); }
            set { Set("TIMP018SRMicrophoneGATING_GATING_NONE", value); }
        }

        public decimal TIMP018SRMicrophoneGATING_GATING_OFF_ATTEN
        {
            get { return Get<decimal>("TIMP018SRMicrophoneGATING_GATING_OFF_ATTEN"); }
            set { Set("TIMP018SRMicrophoneGATING_GATING_OFF_ATTEN", value); }
        }

        public decimal TIMP018SRMicrophoneGATING_GATING_PA_ADAPT
        {
            get { return Get<decimal>("TIMP018SRMicrophoneGATING_GATING_PA_ADAPT"); }
            set { Set("TIMP018SRMicrophoneGATING_GATING_PA_ADAPT", value); }
        }
    }

    /// <summary>
    /// The LEVEL block (3) of CTIMP018SRMicrophone.
    /// </summary>
    public class CTIMP018SRMicrophoneLEVEL : CEPABlock
    {
        protected override UInt16 BlockNumber { get { return 3; } }

        public CTIMP018SRMicrophoneLEVEL()
        {
            Parameter<string>("TIMP018SRMicrophoneLEVEL_LEVEL_DIG_SRC", 1, 0, "");
            Parameter<byte>("TIMP018SRMicrophoneLEVEL_LEVEL_GAIN_COARSE", 2, 0, 0);
            Parameter<decimal>("TIMP018SRMicrophoneLEVEL_LEVEL_GAIN_FINE", 3, 0, 0m);
            Parameter<string>("TIMP018SRMicrophoneLEVEL_LEVEL_LABEL", 4, 0, "");
            Parameter<decimal>("TIMP018SRMicrophoneLEVEL_LEVEL_MAX_GAIN", 5, 0, 0m);
            Parameter<decimal>("TIMP018SRMicrophoneLEVEL_LEVEL_MIN_GAIN", 6, 0, 0m);
            Parameter<decimal>("TIMP018SRMicrophoneLEVEL_LEVEL_MUTE", 7, 0, 0m);
            Parameter<decimal>("TIMP018SRMicrophoneLEVEL_LEVEL_PHAN_PWR", 8, 0, 0m);
        }

        public string TIMP018SRMicrophoneLEVEL_LEVEL_DIG_SRC
        {
            get { return Get<string>("TIMP018SRMicrophoneLEVEL_LEVEL_DIG_SRC"); }
            set { Set("TIMP018SRMicrophoneLEVEL_LEVEL_DIG_SRC", value); }
        }

        public byte TIMP018SRMicrophoneLEVEL_LEVEL_GAIN_COARSE
        {
            get { return Get<byte>("TIMP018SRMicrophoneLEVEL_LEVEL_GAIN_COARSE"); }
            set { Set("TIMP018SRMicrophoneLEVEL_LEVEL_GAIN_COARSE", value); }
        }

        public decimal TIMP018SRMicrophoneLEVEL_LEVEL_GAIN_FINE
        {
            get { return Get<decimal>("TIMP018SRMicrophoneLEVEL_LEVEL_GAIN_FINE"); }
            set { Set("TIMP018SRMicrophoneLEVEL_LEVEL_GAIN_FINE", value); }
        }

        public string TIMP018SRMicrophoneLEVEL_LEVEL_LABEL
        {
            get { return Get<string>("TIMP018SRMicrophoneLEVEL_LEVEL_LABEL"); }
            set { Set("TIMP018SRMicrophoneLEVEL_LEVEL_LABEL", value); }
        }

        public decimal TIMP018SRMicrophoneLEVEL_LEVEL_MAX_GAIN
        {
            get { return Get<decimal>("TIMP018SRMicrophoneLEVEL_LEVEL_MAX_GAIN"); }
            set { Set("TIMP018SRMicrophoneLEVEL_LEVEL_MAX_GAIN", value); }
        }

        public decimal TIMP018SRMicrophoneLEVEL_LEVEL_MIN_GAIN
        {
            get { return Get<decimal>("TIMP018SRMicrophoneLEVEL_LEVEL_MIN_GAIN"); }
            set { Set("TIMP018SRMicrophoneLEVEL_LEVEL_MIN_GAIN", value); }
        }

        public decimal TIMP018SRMicrophoneLEVEL_LEVEL_MUTE
        {
            get { return Get<decimal>("TIMP018SRMicrophoneLEVEL_LEVEL_MUTE"); }
            set { Set("TIMP018SRMicrophoneLEVEL_LEVEL_MUTE", value); }
        }

        public decimal TIMP018SRMicrophoneLEVEL_LEVEL_PHAN_PWR
        {
            get { return Get<decimal>("TIMP018SRMicrophoneLEVEL_LEVEL_PHAN_PWR"); }
            set { Set("TIMP018SRMicrophoneLEVEL_LEVEL_PHAN_PWR", value); }
        }
    }

    /// <summary>
    /// The AGC block (4) of CTIMP018SRMicrophone.
    /// </summary>
    public class CTIMP018SRMicrophoneAGC : CEPABlock
    {
        protected override UInt16 BlockNumber { get { return 4; } }

        public CTIMP018SRMicrophoneAGC()
        {
            Parameter<decimal>("TIMP018SRMicrophoneAGC_AGC_GAIN", 1, 0, 0m);
            Parameter<decimal>("TIMP018SRMicrophoneAGC_AGC_RESPONSE_TIME", 2, 0, 0m);
            Parameter<decimal>("TIMP018SRMicrophoneAGC_AGC_TARGET_LEVEL", 3, 0, 0m);
            Parameter<decimal>("TIMP018SRMicrophoneAGC_AGC_THRESHOLD", 4, 0, 0m);
        }

        public decimal TIMP018SRMicrophoneAGC_AGC_GAIN
        {
            get { return Get<decimal>("TIMP018SRMicrophoneAGC_AGC_GAIN"); }
            set { Set("TIMP018SRMicrophoneAGC_AGC_GAIN", value); }
        }

        public decimal TIMP018SRMicrophoneAGC_AGC_RESPONSE_TIME
        {
            get { return Get<decimal>("TIMP018SRMicrophoneAGC_AGC_RESPONSE_TIME"); }
            set { Set("TIMP018SRMicrophoneAGC_AGC_RESPONSE_TIME", value); }
        }

        public decimal TIMP018SRMicrophoneAGC_AGC_TARGET_LEVEL
        {
            get { return Get<decimal>("TIMP018SRMicrophoneAGC_AGC_TARGET_LEVEL"); }
            set { Set("TIMP018SRMicrophoneAGC_AGC_TARGET_LEVEL", value); }
        }

        public decimal TIMP018SRMicrophoneAGC_AGC_THRESHOLD
        {
            get { return Get<decimal>("TIMP018SRMicrophoneAGC_AGC_THRESHOLD"); }
            set { Set("TIMP018SRMicrophoneAGC_AGC_THRESHOLD", value); }
        }
    }

    /// <summary>
    /// The AGC_ALC block (5) of CTIMP018SRMicrophone.
    /// </summary>
    public class CTIMP018SRMicrophoneAGC_ALC : CEPABlock
    {
        protected override UInt16 BlockNumber { get { return 5; } }

        public CTIMP018SRMicrophoneAGC_ALC()
        {
            Parameter<decimal>("TIMP018SRMicrophoneAGC_ALC_AGC_ALC_MODE", 1, 0, 0m);
        }

        public decimal TIMP018SRMicrophoneAGC_ALC_AGC_ALC_MODE
        {
            get { return Get<decimal>("TIMP018SRMicrophoneAGC_ALC_AGC_ALC_MODE"); }
            set { Set("TIMP018SRMicrophoneAGC_ALC_AGC_ALC_MODE", value); }
        }
    }

    /// <summary>
    /// The FILTER_1 block (6) of CTIMP018SRMicrophone.
    /// </summary>
    public class CTIMP018SRMicrophoneFILTER_1 : CEPABlock
    {
        protected override UInt16 BlockNumber { get { return 6; } }

        public CTIMP018SRMicrophoneFILTER_1()
        {
            Parameter<string>("TIMP018SRMicrophoneFILTER_1_FILTER_1_BW", 1, 0, "");
            Parameter<decimal>("TIMP018SRMicrophoneFILTER_1_FILTER_1_ENABLE", 2, 0, 0m);
            Parameter<string>("TIMP018SRMicrophoneFILTER_1_FILTER_1_FCY", 3, 0, "");
            Parameter<string>("TIMP018SRMicrophoneFILTER_1_FILTER_1_GAIN", 4, 0, "");
            Parameter<string>("TIMP018SRMicrophoneFILTER_1_FILTER_1_SFT", 5, 0, "");
            Parameter<string>("TIMP018SRMicrophoneFILTER_1_FILTER_1_SLOPE", 6, 0, "");
            Parameter<decimal>("TIMP018SRMicrophoneFILTER_1_FILTER_1_TYPE", 7, 0, 0m);
        }

        public string TIMP018SRMicrophoneFILTER_1_FILTER_1_BW
        {
            get { return Get<string>("TIMP018SRMicrophoneFILTER_1_FILTER_1_BW"); }
            set { Set("TIMP018SRMicrophoneFILTER_1_FILTER_1_BW", value); }
        }

        public decimal TIMP018SRMicrophoneFILTER_1_FILTER_1_ENABLE
        {
            get { return Get<decimal>("TIMP018SRMicrophoneFILTER_1_FILTER_1_ENABLE"); }
            set { Set("TIMP018SRMicrophoneFILTER_1_FILTER_1_ENABLE", value); }
        }

        public string TIMP018SRMicrophoneFILTER_1_FILTER_1_FCY
        {
            get { return Get<string>("TIMP018SRMicrophoneFILTER_1_FILTER_1_FCY"); }
            set { Set("TIMP018SRMicrophoneFILTER_1_FILTER_1_FCY", value); }
        }

        public string TIMP018SRMicrophoneFILTER_1_FILTER_1_GAIN
        {
            get { return Get<string>("TIMP018SRMicrophoneFILTER_1_FILTER_1_GAIN"); }
            set { Set("TIMP018SRMicrophoneFILTER_1_FILTER_1_GAIN", value); }
        }

        public string TIMP018SRMicrophoneFILTER_1_FILTER_1_SFT
        {
            get { return Get<string>("TIMP018SRMicrophoneFILTER_1_FILTER_1_SFT"); }
            set { Set("TIMP018SRMicrophoneFILTER_1_FILTER_1_SFT", value); }
        }

        public string TIMP018SRMicrophoneFILTER_1_FILTER_1_SLOPE
        {
            get { return Get<string>("TIMP018SRMicrophoneFILTER_1_FILTER_1_SLOPE"); }
            set { Set("TIMP018SRMicrophoneFILTER_1_FILTER_1_SLOPE", value); }
        }

        public decimal TIMP018SRMicrophoneFILTER_1_FILTER_1_TYPE
        {
            get { return Get<decimal>("TIMP018SRMicrophoneFILTER_1_FILTER_1_TYPE"); }
            set { Set("TIMP018SRMicrophoneFILTER_1_FILTER_1_TYPE", value); }
        }
    }

    /// <summary>
    /// The FILTER_2 block (7) of CTIMP018SRMicrophone.
    /// </summary>
    public class CTIMP018SRMicrophoneFILTER_2 : CEPABlock
    {
        protected override UInt16 BlockNumber { get { return 7; } }

        public CTIMP018SRMicrophoneFILTER_2()
        {
            Parameter<string>("TIMP018SRMicrophoneFILTER_2_FILTER_2_BW", 1, 0, "");
            Parameter<decimal>("TIMP018SRMicrophoneFILTER_2_FILTER_2_ENABLE", 2, 0, 0m);
            Parameter<string>("TIMP018SRMicrophoneFILTER_2_FILTER_2_FCY", 3, 0, "");
            Parameter<string>("TIMP018SRMicrophoneFILTER_2_FILTER_2_GAIN", 4, 0, "");
            Parameter<string>("TIMP018SRMicrophoneFILTER_2_FILTER_2_SFT", 5, 0, "");
            Parameter<string>("TIMP018SRMicrophoneFILTER_2_FILTER_2_SLOPE", 6, 0, "");
            Parameter<decimal>("TIMP018SRMicrophoneFILTER_2_FILTER_2_TYPE", 7, 0, 0m);
        }

        public string TIMP018SRMicrophoneFILTER_2_FILTER_2_BW
        {
            get { return Get<string>("TIMP018SRMicrophoneFILTER_2_FILTER_2_BW"); }
            set { Set("TIMP018SRMicrophoneFILTER_2_FILTER_2_BW", value); }
        }

        public decimal TIMP018SRMicrophoneFILTER_2_FILTER_2_ENABLE
        {
            get { return Get<decimal>("TIMP018SRMicrophoneFILTER_2_FILTER_2_ENABLE"); }
            set { Set("TIMP018SRMicrophoneFILTER_2_FILTER_2_ENABLE", value); }
        }

        public string TIMP018SRMicrophoneFILTER_2_FILTER_2_FCY
        {
            get { return Get<string>("TIMP018SRMicrophoneFILTER_2_FILTER_2_FCY"); }
            set { Set("TIMP018SRMicrophoneFILTER_2_FILTER_2_FCY", value); }
        }

        public string TIMP018SRMicrophoneFILTER_2_FILTER_2_GAIN
        {
            get { return Get<string>("TIMP018SRMicrophoneFILTER_2_FILTER_2_GAIN"); }
            set { Set("TIMP018SRMicrophoneFILTER_2_FILTER_2_GAIN", value); }
        }

        public string TIMP018SRMicrophoneFILTER_2_FILTER_2_SFT
        {
            get { return Get<string>("TIMP018SRMicrophoneFILTER_2_FILTER_2_SFT"); }
            set { Set("TIMP018SRMicrophoneFILTER_2_FILTER_2_SFT", value); }
        }

        public string TIMP018SRMicrophoneFILTER_2_FILTER_2_SLOPE
        {
            get { return Get<string>("TIMP018SRMicrophoneFILTER_2_FILTER_2_SLOPE"); }
            set { Set("TIMP018SRMicrophoneFILTER_2_FILTER_2_SLOPE", value); }
        }

        public decimal TIMP018SRMicrophoneFILTER_2_FILTER_2_TYPE
        {
            get { return Get<decimal>("TIMP018SRMicrophoneFILTER_2_FILTER_2_TYPE"); }
            set { Set("TIMP018SRMicrophoneFILTER_2_FILTER_2_TYPE", value); }
        }
    }

    /// <summary>
    /// The FILTER_3 block (8) of CTIMP018SRMicrophone.
    /// </summary>
    public class CTIMP018SRMicrophoneFILTER_3 : CEPABlock
    {
        protected override UInt16 BlockNumber { get { return 8; } }

        public CTIMP018SRMicrophoneFILTER_3()
        {
            Parameter<string>("TIMP018SRMicrophoneFILTER_3_FILTER_3_BW", 1, 0, "");
            Parameter<decimal>("TIMP018SRMicrophoneFILTER_3_FILTER_3_ENABLE", 2, 0, 0m);
            Parameter<string>("TIMP018SRMicrophoneFILTER_3_FILTER_3_FCY", 3, 0, "");
            Parameter<string>("TIMP018SRMicrophoneFILTER_3_FILTER_3_GAIN", 4, 0, "");
            Parameter<string>("TIMP018SRMicrophoneFILTER_3_FILTER_3_SFT", 5, 0, "");
            Parameter<string>("TIMP018SRMicrophoneFILTER_3_FILTER_3_SLOPE", 6, 0, "");
            Parameter<decimal>("TIMP018SRMicrophoneFILTER_3_FILTER_3_TYPE", 7, 0, 0m);
        }

        public string TIMP018SRMicrophoneFILTER_3_FILTER_3_BW
        {
            get { return Get<string>("TIMP018SRMicrophoneFILTER_3_FILTER_3_BW"); }
            set { Set("TIMP018SRMicrophoneFILTER_3_FILTER_3_BW", value); }
        }

        public decimal TIMP018SRMicrophoneFILTER_3_FILTER_3_ENABLE
        {
            get { return Get<decimal>("TIMP018SRMicrophoneFILTER_3_FILTER_3_ENABLE"); }
            set { Set("TIMP018SRMicrophoneFILTER_3_FILTER_3_ENABLE", value); }
        }

        public string TIMP018SRMicrophoneFILTER_3_FILTER_3_FCY
        {
            get { return Get<string>("TIMP018SRMicrophoneFILTER_3_FILTER_3_FCY"); }
            set { Set("TIMP018SRMicrophoneFILTER_3_FILTER_3_FCY", value); }
        }

        public string TIMP018SRMicrophoneFILTER_3_FILTER_3_GAIN
        {
            get { return Get<string>("TIMP018SRMicrophoneFILTER_3_FILTER_3_GAIN"); }
            set { Set("TIMP018SRMicrophoneFILTER_3_FILTER_3_GAIN", value); }
        }

        public string TIMP018SRMicrophoneFILTER_3_FILTER_3_SFT
        {
            get { return Get<string>("TIMP018SRMicrophoneFILTER_3_FILTER_3_SFT"); }
            set { Set("TIMP018SRMicrophoneFILTER_3_FILTER_3_SFT", value); }
        }

        public string TIMP018SRMicrophoneFILTER_3_FILTER_3_SLOPE
        {
            get { return Get<string>("TIMP018SRMicrophoneFILTER_3_FILTER_3_SLOPE"); }
            set { Set("TIMP018SRMicrophoneFILTER_3_FILTER_3_SLOPE", value); }
        }

        public decimal TIMP018SRMicrophoneFILTER_3_FILTER_3_TYPE
        {
            get { return Get<decimal>("TIMP018SRMicrophoneFILTER_3_FILTER_3_TYPE"); }
            set { Set("TIMP018SRMicrophoneFILTER_3_FILTER_3_TYPE", value); }
        }
    }

    /// <summary>
    /// The FILTER_4 block (9) of CTIMP018SRMicrophone.
    /// </summary>
    public class CTIMP018SRMicrophoneFILTER_4 : CEPABlock
    {
        protected override UInt16 BlockNumber { get { return 9; } }

        public CTIMP018SRMicrophoneFILTER_4()
        {
            Parameter<string>("TIMP018SRMicrophoneFILTER_4_FILTER_4_BW", 1, 0, "");
            Parameter<decimal>("TIMP018SRMicrophoneFILTER_4_FILTER_4_ENABLE", 2, 0, 0m);
            Parameter<string>("TIMP018SRMicrophoneFILTER_4_FILTER_4_FCY", 3, 0, "");
            Parameter<string>("TIMP018SRMicrophoneFILTER_4_FILTER_4_GAIN", 4, 0, "");
            Parameter<string>("TIMP018SRMicrophoneFILTER_4_FILTER_4_SFT", 5, 0, "");
            Parameter<string>("TIMP018SRMicrophoneFILTER_4_FILTER_4_SLOPE", 6, 0, "");
            Parameter<decimal>("TIMP018SRMicrophoneFILTER_4_FILTER_4_TYPE", 7, 0, 0m);
        }

        public string TIMP018SRMicrophoneFILTER_4_FILTER_4_BW
        {
            get { return Get<string>("TIMP018SRMicrophoneFILTER_4_FILTER_4_BW"); }
            set { Set("TIMP018SRMicrophoneFILTER_4_FILTER_4_BW", value); }
        }

        public decimal TIMP018SRMicrophoneFILTER_4_FILTER_4_ENABLE
        {
            get { return Get<decimal>("TIMP018SRMicrophoneFILTER_4_FILTER_4_ENABLE"); }
            set { Set("TIMP018SRMicrophoneFILTER_4_FILTER_4_ENABLE", value); }
        }

        public string TIMP018SRMicrophoneFILTER_4_FILTER_4_FCY
        {
            get { return Get<string>("TIMP018SRMicrophoneFILTER_4_FILTER_4_FCY"); }
            set { Set("TIMP018SRMicrophoneFILTER_4_FILTER_4_FCY", value); }
        }

        public string TIMP018SRMicrophoneFILTER_4_FILTER_4_GAIN
        {
            get { return Get<string>("TIMP018SRMicrophoneFILTER_4_FILTER_4_GAIN"); }
            set { Set("TIMP018SRMicrophoneFILTER_4_FILTER_4_GAIN", value); }
        }

        public string TIMP018SRMicrophoneFILTER_4_FILTER_4_SFT
        {
            get { return Get<string>("TIMP018SRMicrophoneFILTER_4_FILTER_4_SFT"); }
            set { Set("TIMP018SRMicrophoneFILTER_4_FILTER_4_SFT", value); }
        }

        public string TIMP018SRMicrophoneFILTER_4_FILTER_4_SLOPE
        {
            get { return Get<string>("TIMP018SRMicrophoneFILTER_4_FILTER_4_SLOPE"); }
            set { Set("TIMP018SRMicrophoneFILTER_4_FILTER_4_SLOPE", value); }
        }

        public decimal TIMP018SRMicrophoneFILTER_4_FILTER_4_TYPE
        {
            get { return Get<decimal>("TIMP018SRMicrophoneFILTER_4_FILTER_4_TYPE"); }
            set { Set("TIMP018SRMicrophoneFILTER_4_FILTER_4_TYPE", value); }
        }
    }

    /// <summary>
    /// The SIG_GEN block (10) of CTIMP018SRMicrophone.
    /// </summary>
    public class CTIMP018SRMicrophoneSIG_GEN : CEPABlock
    {
        protected override UInt16 BlockNumber { get { return 10; } }

        public CTIMP018SRMicrophoneSIG_GEN()
        {
            Parameter<decimal>("TIMP018SRMicrophoneSIG_GEN_SIG_GEN_ENABLE", 1, 0, 0m);
            Parameter<decimal>("TIMP018SRMicrophoneSIG_GEN_SIG_GEN_FCY", 2, 0, 0m);
            Parameter<decimal>("TIMP018SRMicrophoneSIG_GEN_SIG_GEN_GAIN", 3, 0, 0m);
            Parameter<decimal>("TIMP018SRMicrophoneSIG_GEN_SIG_GEN_TYPE", 4, 0, 0m);
        }

        public decimal TIMP018SRMicrophoneSIG_GEN_SIG_GEN_ENABLE
        {
            get { return Get<decimal>("TIMP018SRMicrophoneSIG_GEN_SIG_GEN_ENABLE"); }
            set { Set("TIMP018SRMicrophoneSIG_GEN_SIG_GEN_ENABLE", value); }
        }

        public decimal TIMP018SRMicrophoneSIG_GEN_SIG_GEN_FCY
        {
            get { return Get<decimal>("TIMP018SRMicrophoneSIG_GEN_SIG_GEN_FCY"); }
            set { Set("TIMP018SRMicrophoneSIG_GEN_SIG_GEN_FCY", value); }
        }

        public decimal TIMP018SRMicrophoneSIG_GEN_SIG_GEN_GAIN
        {
            get { return Get<decimal>("TIMP018SRMicrophoneSIG_GEN_SIG_GEN_GAIN"); }
            set { Set("TIMP018SRMicrophoneSIG_GEN_SIG_GEN_GAIN", value); }
        }

        public decimal TIMP018SRMicrophoneSIG_GEN_SIG_GEN_TYPE
        {
            get { return Get<decimal>("TIMP018SRMicrophoneSIG_GEN_SIG_GEN_TYPE"); }
            set { Set("TIMP018SRMicrophoneSIG_GEN_SIG_GEN_TYPE", value); }
        }
    }
}
