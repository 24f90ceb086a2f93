using System;

namespace DaldaVan
{
    /// <summary>
    /// The speaker output endpoint (type 8) with its blocks, in block-number order.
    /// </summary>
    public class CTIMP017Speaker : CEPAEndPoint
    {
        protected override UInt16 EndPointType { get { return 8; } }

        public CTIMP017Speaker()
        {
            Block(new CTIMP017SpeakerLEVEL());
            Block(new CTIMP017SpeakerFILTER_1());
            Block(new CTIMP017SpeakerFILTER_2());
            Block(new CTIMP017SpeakerFILTER_3());
            Block(new CTIMP017SpeakerFILTER_4());
            Block(new CTIMP017SpeakerGRAPHICEQ());
            Block(new CTIMP017SpeakerLIMITER());
            Block(new CTIMP017SpeakerDELAY());
            Block(new CTIMP017SpeakerCOMPRESSOR());
            Block(new CTIMP017SpeakerEBUSS());
        }

        public CTIMP017SpeakerLEVEL TIMP017SpeakerLEVEL
        {
            get { return GetBlock<CTIMP017SpeakerLEVEL>(); }
            set { SetBlock(value); }
        }

        public CTIMP017SpeakerFILTER_1 TIMP017SpeakerFILTER_1
        {
            get { return GetBlock<CTIMP017SpeakerFILTER_1>(); }
            set { SetBlock(value); }
        }

        public CTIMP017SpeakerFILTER_2 TIMP017SpeakerFILTER_2
        {
            get { return GetBlock<CTIMP017SpeakerFILTER_2>(); }
            set { SetBlock(value); }
        }

        public CTIMP017SpeakerFILTER_3 TIMP017SpeakerFILTER_3
        {
            get { return GetBlock<CTIMP017SpeakerFILTER_3>(); }
            set { SetBlock(value); }
        }

        public CTIMP017SpeakerFILTER_4 TIMP017SpeakerFILTER_4
        {
            get { return GetBlock<CTIMP017SpeakerFILTER_4>(); }
            set { SetBlock(value); }
        }

        public CTIMP017SpeakerGRAPHICEQ TIMP017SpeakerGRAPHICEQ
        {
            get { return GetBlock<CTIMP017SpeakerGRAPHICEQ>(); }
            set { SetBlock(value); }
        }

        public CTIMP017SpeakerLIMITER TIMP017SpeakerLIMITER
        {
            get { return GetBlock<CTIMP017SpeakerLIMITER>(); }
            set { SetBlock(value); }
        }

        public CTIMP017SpeakerDELAY TIMP017SpeakerDELAY
        {
            get { return GetBlock<CTIMP017SpeakerDELAY>(); }
            set { SetBlock(value); }
        }

        public CTIMP017SpeakerCOMPRESSOR TIMP017SpeakerCOMPRESSOR
        {
            get { return GetBlock<CTIMP017SpeakerCOMPRESSOR>(); }
            set { SetBlock(value); }
        }

        public CTIMP017SpeakerEBUSS TIMP017SpeakerEBUSS
        {
            get { return GetBlock<CTIMP017SpeakerEBUSS>(); }
            set { SetBlock(value); }
        }
    }

    /// <summary>
    /// The LEVEL block (1) of CTIMP017Speaker.
    /// </summary>
    public class CTIMP017SpeakerLEVEL : CEPABlock
    {
        protected override UInt16 BlockNumber { get { return 1; } }

        public CTIMP017SpeakerLEVEL()
        {
            Parameter<decimal>("TIMP017SpeakerLEVEL_LEVEL_GAIN", 1, 0, 0m);
            Parameter<string>("TIMP017SpeakerLEVEL_LEVEL_LABEL", 2, 0, "");
            Parameter<decimal>("TIMP017SpeakerLEVEL_LEVEL_MAX_GAIN", 3, 0, 0m);
            Parameter<decimal>("TIMP017SpeakerLEVEL_LEVEL_MIN_GAIN", 4, 0, 0m);
            Parameter<decimal>("TIMP017SpeakerLEVEL_LEVEL_MUTE", 5, 0, 0m);
            Parameter<decimal>("TIMP017SpeakerLEVEL_LEVEL_POLARITY", 6, 0, 0m);
        }

        public decimal TIMP017SpeakerLEVEL_LEVEL_GAIN
        {
            get { return Get<decimal>("TIMP017SpeakerLEVEL_LEVEL_GAIN"); }
            set { Set("TIMP017SpeakerLEVEL_LEVEL_GAIN", value); }
        }

        public string TIMP017SpeakerLEVEL_LEVEL_LABEL
        {
            get { return Get<string>("TIMP017SpeakerLEVEL_LEVEL_LABEL"); }
            set { Set("TIMP017SpeakerLEVEL_LEVEL_LABEL", value); }
        }

        public decimal TIMP017SpeakerLEVEL_LEVEL_MAX_GAIN
        {
            get { return Get<decimal>("TIMP017SpeakerLEVEL_LEVEL_MAX_GAIN"); }
            set { Set("TIMP017SpeakerLEVEL_LEVEL_MAX_GAIN", value); }
        }

        public decimal TIMP017SpeakerLEVEL_LEVEL_MIN_GAIN
        {
            get { return Get<decimal>("TIMP017SpeakerLEVEL_LEVEL_MIN_GAIN"); }
            set { Set("TIMP017SpeakerLEVEL_LEVEL_MIN_GAIN", value); }
        }

        public decimal TIMP017SpeakerLEVEL_LEVEL_MUTE
        {
            get { return Get<decimal>("TIMP017SpeakerLEVEL_LEVEL_MUTE"); }
            set { Set("TIMP017SpeakerLEVEL_LEVEL_MUTE", value); }
        }

        public decimal TIMP017SpeakerLEVEL_LEVEL_POLARITY
        {
            get { return Get<decimal>("TIMP017SpeakerLEVEL_LEVEL_POLARITY"); }
            set { Set("TIMP017SpeakerLEVEL_LEVEL_POLARITY", value); }
        }
    }

    /// <summary>
    /// The FILTER_1 block (2) of CTIMP017Speaker.
    /// </summary>
    public class CTIMP017SpeakerFILTER_1 : CEPABlock
    {
        protected override UInt16 BlockNumber { get { return 2; } }

        public CTIMP017SpeakerFILTER_1()
        {
            Parameter<string>("TIMP017SpeakerFILTER_1_FILTER_1_BW", 1, 0, "");
            Parameter<decimal>("TIMP017SpeakerFILTER_1_FILTER_1_ENABLE", 2, 0, 0m);
            Parameter<string>("TIMP017SpeakerFILTER_1_FILTER_1_FCY", 3, 0, "");
            Parameter<string>("TIMP017SpeakerFILTER_1_FILTER_1_GAIN", 4, 0, "");
            Parameter<string>("TIMP017SpeakerFILTER_1_FILTER_1_SFT", 5, 0, "");
            Parameter<string>("TIMP017SpeakerFILTER_1_FILTER_1_SLOPE", 6, 0, "");
            Parameter<decimal>("TIMP017SpeakerFILTER_1_FILTER_1_TYPE", 7, 0, 0m);
        }

        public string TIMP017SpeakerFILTER_1_FILTER_1_BW
        {
            get { return Get<string>("TIMP017SpeakerFILTER_1_FILTER_1_BW"); }
            set { Set("TIMP017SpeakerFILTER_1_FILTER_1_BW", value); }
        }

        public decimal TIMP017SpeakerFILTER_1_FILTER_1_ENABLE
        {
            get { return Get<decimal>("TIMP017SpeakerFILTER_1_FILTER_1_ENABLE"); }
            set { Set("TIMP017SpeakerFILTER_1_FILTER_1_ENABLE", value); }
        }

        public string TIMP017SpeakerFILTER_1_FILTER_1_FCY
        {
            get { return Get<string>("TIMP017SpeakerFILTER_1_FILTER_1_FCY"); }
            set { Set("TIMP017SpeakerFILTER_1_FILTER_1_FCY", value); }
        }

        public string TIMP017SpeakerFILTER_1_FILTER_1_GAIN
        {
            get { return Get<string>("TIMP017SpeakerFILTER_1_FILTER_1_GAIN"); }
            set { Set("TIMP017SpeakerFILTER_1_FILTER_1_GAIN", value); }
        }

        public string TIMP017SpeakerFILTER_1_FILTER_1_SFT
        {
            get { return Get<string>("TIMP017SpeakerFILTER_1_FILTER_1_SFT"); }
            set { Set("TIMP017SpeakerFILTER_1_FILTER_1_SFT", value); }
        }

        public string TIMP017SpeakerFILTER_1_FILTER_1_SLOPE
        {
            get { return Get<string>("TIMP017SpeakerFILTER_1_FILTER_1_SLOPE"); }
            set { Set("TIMP017SpeakerFILTER_1_FILTER_1_SLOPE", value); }
        }

        public decimal TIMP017SpeakerFILTER_1_FILTER_1_TYPE
        {
            get { return Get<decimal>("TIMP017SpeakerFILTER_1_FILTER_1_TYPE"); }
            set { Set("TIMP017SpeakerFILTER_1_FILTER_1_TYPE", value); }
        }
    }

    /// <summary>
    /// The FILTER_2 block (3) of CTIMP017Speaker.
    /// </summary>
    public class CTIMP017SpeakerFILTER_2 : CEPABlock
    {
        protected override UInt16 BlockNumber { get { return 3; } }

        public CTIMP017SpeakerFILTER_2()
        {
            Parameter<string>("TIMP017SpeakerFILTER_2_FILTER_2_BW", 1, 0, "");
            Parameter<decimal>("TIMP017SpeakerFILTER_2_FILTER_2_ENABLE", 2, 0, 0m);
            Parameter<string>("TIMP017SpeakerFILTER_2_FILTER_2_FCY", 3, 0, "");
            Parameter<string>("TIMP017SpeakerFILTER_2_FILTER_2_GAIN", 4, 0, "");
            Parameter<string>("TIMP017SpeakerFILTER_2_FILTER_2_SFT", 5, 0, "");
            Parameter<string>("TIMP017SpeakerFILTER_2_FILTER_2_SLOPE", 6, 0, "");
            Parameter<decimal>("TIMP017SpeakerFILTER_2_FILTER_2_TYPE", 7, 0, 0m);
        }

        public string TIMP017SpeakerFILTER_2_FILTER_2_BW
        {
            get { return Get<string>("TIMP017SpeakerFILTER_2_FILTER_2_BW"); }
            set { Set("TIMP017SpeakerFILTER_2_FILTER_2_BW", value); }
        }

        public decimal TIMP017SpeakerFILTER_2_FILTER_2_ENABLE
        {
            get { return Get<decimal>("TIMP017SpeakerFILTER_2_FILTER_2_ENABLE"); }
            set { Set("TIMP017SpeakerFILTER_2_FILTER_2_ENABLE", value); }
        }

        public string TIMP017SpeakerFILTER_2_FILTER_2_FCY
        {
            get { return Get<string>("TIMP017SpeakerFILTER_2_FILTER_2_FCY"); }
            set { Set("TIMP017SpeakerFILTER_2_FILTER_2_FCY", value); }
        }

        public string TIMP017SpeakerFILTER_2_FILTER_2_GAIN
        {
            get { return Get<string>("TIMP017SpeakerFILTER_2_FILTER_2_GAIN"); }
            set { Set("TIMP017SpeakerFILTER_2_FILTER_2_GAIN", value); }
        }

        public string TIMP017SpeakerFILTER_2_FILTER_2_SFT
        {
            get { return Get<string>("TIMP017SpeakerFILTER_2_FILTER_2_SFT"); }
            set { Set("TIMP017SpeakerFILTER_2_FILTER_2_SFT", value); }
        }

        public string TIMP017SpeakerFILTER_2_FILTER_2_SLOPE
        {
            get { return Get<string>("TIMP017SpeakerFILTER_2_FILTER_2_SLOPE"); }
            set { Set("TIMP017SpeakerFILTER_2_FILTER_2_SLOPE", value); }
        }

        public decimal TIMP017SpeakerFILTER_2_FILTER_2_TYPE
        {
            get { return Get<decimal>("TIMP017SpeakerFILTER_2_FILTER_2_TYPE"); }
            set { Set("TIMP017SpeakerFILTER_2_FILTER_2_TYPE", value); }
        }
    }

    /// <summary>
    /// The FILTER_3 block (4) of CTIMP017Speaker.
    /// </summary>
    public class CTIMP017SpeakerFILTER_3 : CEPABlock
    {
        protected override UInt16 BlockNumber { get { return 4; } }

        public CTIMP017SpeakerFILTER_3()
        {
            Parameter<string>("TIMP017SpeakerFILTER_3_FILTER_3_BW", 1, 0, "");
            Parameter<decimal>("TIMP017SpeakerFILTER_3_FILTER_3_ENABLE", 2, 0, 0m);
            Parameter<string>("TIMP017SpeakerFILTER_3_FILTER_3_FCY", 3, 0, "");
            Parameter<string>("TIMP017SpeakerFILTER_3_FILTER_3_GAIN", 4, 0, "");
            Parameter<string>("TIMP017SpeakerFILTER_3_FILTER_3_SFT", 5, 0, "");
            Parameter<string>("TIMP017SpeakerFILTER_3_FILTER_3_SLOPE", 6, 0, "");
            Parameter<decimal>("TIMP017SpeakerFILTER_3_FILTER_3_TYPE", 7, 0, 0m);
        }

        public string TIMP017SpeakerFILTER_3_FILTER_3_BW
        {
            get { return Get<string>("TIMP017SpeakerFILTER_3_FILTER_3_BW"); }
            set { Set("TIMP017SpeakerFILTER_3_FILTER_3_BW", value); }
        }

        public decimal TIMP017SpeakerFILTER_3_FILTER_3_ENABLE
        {
            get { return Get<decimal>("TIMP017SpeakerFILTER_3_FILTER_3_ENABLE"); }
            set { Set("TIMP017SpeakerFILTER_3_FILTER_3_ENABLE", value); }
        }

        public string TIMP017SpeakerFILTER_3_FILTER_3_FCY
        {
            get { return Get<string>("TIMP017SpeakerFILTER_3_FILTER_3_FCY"); }
            set { Set("TIMP017SpeakerFILTER_3_FILTER_3_FCY", value); }
        }

        public string TIMP017SpeakerFILTER_3_FILTER_3_GAIN
        {
            get { return Get<string>("TIMP017SpeakerFILTER_3_FILTER_3_GAIN"); }
            set { Set("TIMP017SpeakerFILTER_3_FILTER_3_GAIN", value); }
        }

        public string TIMP017SpeakerFILTER_3_FILTER_3_SFT
        {
            get { return Get<string>("TIMP017SpeakerFILTER_3_FILTER_3_SFT"); }
            set { Set("TIMP017SpeakerFILTER_3_FILTER_3_SFT", value); }
        }

        public string TIMP017SpeakerFILTER_3_FILTER_3_SLOPE
        {
            get { return Get<string>("TIMP017SpeakerFILTER_3_FILTER_3_SLOPE"); }
            set { Set("TIMP017SpeakerFILTER_3_FILTER_3_SLOPE", value); }
        }

        public decimal TIMP017SpeakerFILTER_3_FILTER_3_TYPE
        {
            get { return Get<decimal>("TIMP017SpeakerFILTER_3_FILTER_3_TYPE"); }
            set { Set("TIMP017SpeakerFILTER_3_FILTER_3_TYPE", value); }
        }
    }

    /// <summary>
    /// The FILTER_4 block (5) of CTIMP017Speaker.
    /// </summary>
    public class CTIMP017SpeakerFILTER_4 : CEPABlock
    {
        protected override UInt16 BlockNumber { get { return 5; } }

        public CTIMP017SpeakerFILTER_4()
        {
            Parameter<string>("TIMP017SpeakerFILTER_4_FILTER_4_BW", 1, 0, "");
            Parameter<decimal>("TIMP017SpeakerFILTER_4_FILTER_4_ENABLE", 2, 0, 0m);
            Parameter<string>("TIMP017SpeakerFILTER_4_FILTER_4_FCY", 3, 0, "");
            Parameter<string>("TIMP017SpeakerFILTER_4_FILTER_4_GAIN", 4, 0, "");
            Parameter<string>("TIMP017SpeakerFILTER_4_FILTER_4_SFT", 5, 0, "");
            Parameter<string>("TIMP017SpeakerFILTER_4_FILTER_4_SLOPE", 6, 0, "");
            Parameter<decimal>("TIMP017SpeakerFILTER_4_FILTER_4_TYPE", 7, 0, 0m);
        }

        public string TIMP017SpeakerFILTER_4_FILTER_4_BW
        {
            get { return Get<string>("TIMP017SpeakerFILTER_4_FILTER_4_BW"); }
            set { Set("TIMP017SpeakerFILTER_4_FILTER_4_BW", value); }
        }

        public decimal TIMP017SpeakerFILTER_4_FILTER_4_ENABLE
        {
            get { return Get<decimal>("TIMP017SpeakerFILTER_4_FILTER_4_ENABLE"); }
            set { Set("TIMP017SpeakerFILTER_4_FILTER_4_ENABLE", value); }
        }

        public string TIMP017SpeakerFILTER_4_FILTER_4_FCY
        {
            get { return Get<string>("TIMP017SpeakerFILTER_4_FILTER_4_FCY"); }
            set { Set("TIMP017SpeakerFILTER_4_FILTER_4_FCY", value); }
        }

        public string TIMP017SpeakerFILTER_4_FILTER_4_GAIN
        {
            get { return Get<string>("TIMP017SpeakerFILTER_4_FILTER_4_GAIN"); }
            set { Set("TIMP017SpeakerFILTER_4_FILTER_4_GAIN", value); }
        }

        public string TIMP017SpeakerFILTER_4_FILTER_4_SFT
        {
            get { return Get<string>("TIMP017SpeakerFILTER_4_FILTER_4_SFT"); }
            set { Set("TIMP017SpeakerFILTER_4_FILTER_4_SFT", value); }
        }

        public string TIMP017SpeakerFILTER_4_FILTER_4_SLOPE
        {
            get { return Get<string>("TIMP017SpeakerFILTER_4_FILTER_4_SLOPE"); }
            set { Set("TIMP017SpeakerFILTER_4_FILTER_4_SLOPE", value); }
        }

        public decimal TIMP017SpeakerFILTER_4_FILTER_4_TYPE
        {
            get { return Get<decimal>("TIMP017SpeakerFILTER_4_FILTER_4_TYPE"); }
            set { Set("TIMP017SpeakerFILTER_4_FILTER_4_TYPE", value); }
        }
    }

    /// <summary>
    /// The GRAPHICEQ block (6) of CTIMP017Speaker.
    /// </summary>
    public class CTIMP017SpeakerGRAPHICEQ : CEPABlock
    {
        protected override UInt16 BlockNumber { get { return 6; } }

        public CTIMP017SpeakerGRAPHICEQ()
        {
            Parameter<decimal>("TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_ENABLE", 1, 0, 0m);
            Parameter<decimal>("TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_1", 2, 0, 0m);
            Parameter<decimal>("TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_10", 3, 0, 0m);
            Parameter<decimal>("TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_2", 4, 0, 0m);
            Parameter<decimal>("TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_3", 5, 0, 0m);
            Parameter<decimal>("TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_4", 6, 0, 0m);
            Parameter<decimal>("TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_5", 7, 0, 0m);
            Parameter<decimal>("TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_6", 8, 0, 0m);
            Parameter<decimal>("TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_7", 9, 0, 0m);
            Parameter<decimal>("TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_8", 10, 0, 0m);
            Parameter<decimal>("TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_9", 11, 0, 0m);
        }

        public decimal TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_ENABLE
        {
            get { return Get<decimal>("TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_ENABLE"); }
            set { Set("TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_ENABLE", value); }
        }

        public decimal TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_1
        {
            get { return Get<decimal>("TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_1"); }
            set { Set("TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_1", value); }
        }

        public decimal TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_10
        {
            get { return Get<decimal>("TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_10"); }
            set { Set("TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_10", value); }
        }

        public decimal TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_2
        {
            get { return Get<decimal>("TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_2"); }
            set { Set("TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_2", value); }
        }

        public decimal TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_3
        {
            get { return Get<decimal>("TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_3"); }
            set { Set("TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_3", value); }
        }

        public decimal TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_4
        {
            get { return Get<decimal>("TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_4"); }
            set { Set("TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_4", value); }
        }

        public decimal TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_5
        {
            get { return Get<decimal>("TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_5"); }
            set { Set("TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_5", value); }
        }

        public decimal TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_6
        {
            get { return Get<decimal>("TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_6"); }
            set { Set("TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_6", value); }
        }

        public decimal TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_7
        {
            get { return Get<decimal>("TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_7"); }
            set { Set("TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_7", value); }
        }

        public decimal TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_8
        {
            get { return Get<decimal>("TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_8"); }
            set { Set("TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_8", value); }
        }

        public decimal TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_9
        {
            get { return Get<decimal>("TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_9"); }
            set { Set("TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_9", value); }
        }
    }

    /// <summary>
    /// The LIMITER block (7) of CTIMP017Speaker.
    /// </summary>
    public class CTIMP017SpeakerLIMITER : CEPABlock
    {
        protected override UInt16 BlockNumber { get { return 7; } }

        public CTIMP017SpeakerLIMITER()
        {
            Parameter<decimal>("TIMP017SpeakerLIMITER_LIMITER_ENABLE", 1, 0, 0m);
            Parameter<decimal>("TIMP017SpeakerLIMITER_LIMITER_THRESHOLD", 2, 0, 0m);
        }

        public decimal TIMP017SpeakerLIMITER_LIMITER_ENABLE
        {
            get { return Get<decimal>("TIMP017SpeakerLIMITER_LIMITER_ENABLE"); }
            set { Set("TIMP017SpeakerLIMITER_LIMITER_ENABLE", value); }
        }

        public decimal TIMP017SpeakerLIMITER_LIMITER_THRESHOLD
        {
            get { return Get<decimal>("TIMP017SpeakerLIMITER_LIMITER_THRESHOLD"); }
            set { Set("TIMP017SpeakerLIMITER_LIMITER_THRESHOLD", value); }
        }
    }

    /// <summary>
    /// The DELAY block (8) of CTIMP017Speaker.
    /// </summary>
    public class CTIMP017SpeakerDELAY : CEPABlock
    {
        protected override UInt16 BlockNumber { get { return 8; } }

        public CTIMP017SpeakerDELAY()
        {
            Parameter<decimal>("TIMP017SpeakerDELAY_DELAY_ENABLE", 1, 0, 0m);
            Parameter<decimal>("TIMP017SpeakerDELAY_DELAY_VALUE", 2, 0, 0m);
        }

        public decimal TIMP017SpeakerDELAY_DELAY_ENABLE
        {
            get { return Get<decimal>("TIMP017SpeakerDELAY_DELAY_ENABLE"); }
            set { Set("TIMP017SpeakerDELAY_DELAY_ENABLE", value); }
        }

        public decimal TIMP017SpeakerDELAY_DELAY_VALUE
        {
            get { return Get<decimal>("TIMP017SpeakerDELAY_DELAY_VALUE"); }
            set { Set("TIMP017SpeakerDELAY_DELAY_VALUE", value); }
        }
    }

    /// <summary>
    /// The COMPRESSOR block (9) of CTIMP017Speaker.
    /// </summary>
    public class CTIMP017SpeakerCOMPRESSOR : CEPABlock
    {
        protected override UInt16 BlockNumber { get { return 9; } }

        public CTIMP017SpeakerCOMPRESSOR()
        {
            Parameter<decimal>("TIMP017SpeakerCOMPRESSOR_COMPRESSOR_ATTACK", 1, 0, 0m);
            Parameter<decimal>("TIMP017SpeakerCOMPRESSOR_COMPRESSOR_DELAY", 2, 0, 0m);
            Parameter<decimal>("TIMP017SpeakerCOMPRESSOR_COMPRESSOR_DELAY_ENABLE", 3, 0, 0m);
            Parameter<decimal>("TIMP017SpeakerCOMPRESSOR_COMPRESSOR_ENABLE", 4, 0, 0m);
            Parameter<decimal>("TIMP017SpeakerCOMPRESSOR_COMPRESSOR_GROUP", 5, 0, 0m);
            Parameter<decimal>("TIMP017SpeakerCOMPRESSOR_COMPRESSOR_POST_GAIN", 6, 0, 0m);
            Parameter<decimal>("TIMP017SpeakerCOMPRESSOR_COMPRESSOR_RATIO", 7, 0, 0m);
            Parameter<decimal>("TIMP017SpeakerCOMPRESSOR_COMPRESSOR_RELEASE", 8, 0, 0m);
            Parameter<decimal>("TIMP017SpeakerCOMPRESSOR_COMPRESSOR_THRESHOLD", 9, 0, 0m);
        }

        public decimal TIMP017SpeakerCOMPRESSOR_COMPRESSOR_ATTACK
        {
            get { return Get<decimal>("TIMP017SpeakerCOMPRESSOR_COMPRESSOR_ATTACK"); }
            set { Set("TIMP017SpeakerCOMPRESSOR_COMPRESSOR_ATTACK", value); }
        }

        public decimal TIMP017SpeakerCOMPRESSOR_COMPRESSOR_DELAY
        {
            get { return Get<decimal>("TIMP017SpeakerCOMPRESSOR_COMPRESSOR_DELAY"); }
            set { Set("TIMP017SpeakerCOMPRESSOR_COMPRESSOR_DELAY", value); }
        }

        public decimal TIMP017SpeakerCOMPRESSOR_COMPRESSOR_DELAY_ENABLE
        {
            get { return Get<decimal>("TIMP017SpeakerCOMPRESSOR_COMPRESSOR_DELAY_ENABLE"); }
            set { Set("TIMP017SpeakerCOMPRESSOR_COMPRESSOR_DELAY_ENABLE", value); }
        }

        public decimal TIMP017SpeakerCOMPRESSOR_COMPRESSOR_ENABLE
        {
            get { return Get<decimal>("TIMP017SpeakerCOMPRESSOR_COMPRESSOR_ENABLE"); }
            set { Set("TIMP017SpeakerCOMPRESSOR_COMPRESSOR_ENABLE", value); }
        }

        public decimal TIMP017SpeakerCOMPRESSOR_COMPRESSOR_GROUP
        {
            get { return Get<decimal>("TIMP017SpeakerCOMPRESSOR_COMPRESSOR_GROUP"); }
            set { Set("TIMP017SpeakerCOMPRESSOR_COMPRESSOR_GROUP", value); }
        }

        public decimal TIMP017SpeakerCOMPRESSOR_COMPRESSOR_POST_GAIN
        {
            get { return Get<decimal>("TIMP017SpeakerCOMPRESSOR_COMPRESSOR_POST_GAIN"); }
            set { Set("TIMP017SpeakerCOMPRESSOR_COMPRESSOR_POST_GAIN", value); }
        }

        public decimal TIMP017SpeakerCOMPRESSOR_COMPRESSOR_RATIO
        {
            get { return Get<decimal>("TIMP017SpeakerCOMPRESSOR_COMPRESSOR_RATIO"); }
            set { Set("TIMP017SpeakerCOMPRESSOR_COMPRESSOR_RATIO", value); }
        }

        public decimal TIMP017SpeakerCOMPRESSOR_COMPRESSOR_RELEASE
        {
            get { return Get<decimal>("TIMP017SpeakerCOMPRESSOR_COMPRESSOR_RELEASE"); }
            set { Set("TIMP017SpeakerCOMPRESSOR_COMPRESSOR_RELEASE", value); }
        }

        public decimal TIMP017SpeakerCOMPRESSOR_COMPRESSOR_THRESHOLD
        {
            get { return Get<decimal>("TIMP017SpeakerCOMPRESSOR_COMPRESSOR_THRESHOLD"); }
            set { Set("TIMP017SpeakerCOMPRESSOR_COMPRESSOR_THRESHOLD", value); }
        }
    }

    /// <summary>
    /// The EBUSS block (10) of CTIMP017Speaker.
    /// </summary>
    public class CTIMP017SpeakerEBUSS : CEPABlock
    {
        protected override UInt16 BlockNumber { get { return 10; } }

        public CTIMP017SpeakerEBUSS()
        {
            Parameter<ushort>("TIMP017SpeakerEBUSS_EBUSS_REF_CHAN", 1, 0, 0);
        }

        public ushort TIMP017SpeakerEBUSS_EBUSS_REF_CHAN
        {
            get { return Get<ushort>("TIMP017SpeakerEBUSS_EBUSS_REF_CHAN"); }
            set { Set("TIMP017SpeakerEBUSS_EBUSS_REF_CHAN", value); }
        }
    }
}
