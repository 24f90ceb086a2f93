using System;

namespace DaldaVan
{
    /// <summary>
    /// The huddle speaker endpoint (type 41) with its blocks, in block-number order.
    /// </summary>
    public class CHUD001HSpeaker : CEPAEndPoint
    {
        protected override UInt16 EndPointType { get { return 41; } }

        public CHUD001HSpeaker()
        {
            Block(new CHUD001HSpeakerLEVEL());
            Block(new CHUD001HSpeakerGRAPHICEQ());
            Block(new CHUD001HSpeakerLIMITER());
            Block(new CHUD001HSpeakerEBUSS());
        }

        public CHUD001HSpeakerLEVEL HUD001HSpeakerLEVEL
        {
            get { return GetBlock<CHUD001HSpeakerLEVEL>(); }
            set { SetBlock(value); }
        }

        public CHUD001HSpeakerGRAPHICEQ HUD001HSpeakerGRAPHICEQ
        {
            get { return GetBlock<CHUD001HSpeakerGRAPHICEQ>(); }
            set { SetBlock(value); }
        }

        public CHUD001HSpeakerLIMITER HUD001HSpeakerLIMITER
        {
            get { return GetBlock<CHUD001HSpeakerLIMITER>(); }
            set { SetBlock(value); }
        }

        public CHUD001HSpeakerEBUSS HUD001HSpeakerEBUSS
        {
            get { return GetBlock<CHUD001HSpeakerEBUSS>(); }
            set { SetBlock(value); }
        }
    }

    /// <summary>
    /// The LEVEL block (1) of CHUD001HSpeaker.
    /// </summary>
    public class CHUD001HSpeakerLEVEL : CEPABlock
    {
        protected override UInt16 BlockNumber { get { return 1; } }

        public CHUD001HSpeakerLEVEL()
        {
            Parameter<decimal>("HUD001HSpeakerLEVEL_LEVEL_GAIN", 1, 0, 0m);
            Parameter<string>("HUD001HSpeakerLEVEL_LEVEL_LABEL", 2, 0, "");
            Parameter<decimal>("HUD001HSpeakerLEVEL_LEVEL_MAX_GAIN", 3, 0, 0m);
            Parameter<decimal>("HUD001HSpeakerLEVEL_LEVEL_MIN_GAIN", 4, 0, 0m);
            Parameter<decimal>("HUD001HSpeakerLEVEL_LEVEL_MUTE", 5, 0, 0m);
            Parameter<decimal>("HUD001HSpeakerLEVEL_LEVEL_POLARITY", 6, 0, 0m);
        }

        public decimal HUD001HSpeakerLEVEL_LEVEL_GAIN
        {
            get { return Get<decimal>("HUD001HSpeakerLEVEL_LEVEL_GAIN"); }
            set { Set("HUD001HSpeakerLEVEL_LEVEL_GAIN", value); }
        }

        public string HUD001HSpeakerLEVEL_LEVEL_LABEL
        {
            get { return Get<string>("HUD001HSpeakerLEVEL_LEVEL_LABEL"); }
            set { Set("HUD001HSpeakerLEVEL_LEVEL_LABEL", value); }
        }

        public decimal HUD001HSpeakerLEVEL_LEVEL_MAX_GAIN
        {
            get { return Get<decimal>("HUD001HSpeakerLEVEL_LEVEL_MAX_GAIN"); }
            set { Set("HUD001HSpeakerLEVEL_LEVEL_MAX_GAIN", value); }
        }

        public decimal HUD001HSpeakerLEVEL_LEVEL_MIN_GAIN
        {
            get { return Get<decimal>("HUD001HSpeakerLEVEL_LEVEL_MIN_GAIN"); }
            set { Set("HUD001HSpeakerLEVEL_LEVEL_MIN_GAIN", value); }
        }

        public decimal HUD001HSpeakerLEVEL_LEVEL_MUTE
        {
            get { return Get<decimal>("HUD001HSpeakerLEVEL_LEVEL_MUTE"); }
            set { Set("HUD001HSpeakerLEVEL_LEVEL_MUTE", value); }
        }

        public decimal HUD001HSpeakerLEVEL_LEVEL_POLARITY
        {
            get { return Get<decimal>("HUD001HSpeakerLEVEL_LEVEL_POLARITY"); }
            set { Set("HUD001HSpeakerLEVEL_LEVEL_POLARITY", value); }
        }
    }

    /// <summary>
    /// The GRAPHICEQ block (2) of CHUD001HSpeaker.
    /// </summary>
    public class CHUD001HSpeakerGRAPHICEQ : CEPABlock
    {
        protected override UInt16 BlockNumber { get { return 2; } }

        public CHUD001HSpeakerGRAPHICEQ()
        {
            Parameter<decimal>("HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_ENABLE", 1, 0, 0m);
            Parameter<decimal>("HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_1", 2, 0, 0m);
            Parameter<decimal>("HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_10", 3, 0, 0m);
            Parameter<decimal>("HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_2", 4, 0, 0m);
            Parameter<decimal>("HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_3", 5, 0, 0m);
            Parameter<decimal>("HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_4", 6, 0, 0m);
            Parameter<decimal>("HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_5", 7, 0, 0m);
            Parameter<decimal>("HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_6", 8, 0, 0m);
            Parameter<decimal>("HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_7", 9, 0, 0m);
            Parameter<decimal>("HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_8", 10, 0, 0m);
            Parameter<decimal>("HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_9", 11, 0, 0m);
        }

        public decimal HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_ENABLE
        {
            get { return Get<decimal>("HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_ENABLE"); }
            set { Set("HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_ENABLE", value); }
        }

        public decimal HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_1
        {
            get { return Get<decimal>("HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_1"); }
            set { Set("HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_1", value); }
        }

        public decimal HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_10
        {
            get { return Get<decimal>("HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_10"); }
            set { Set("HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_10", value); }
        }

        public decimal HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_2
        {
            get { return Get<decimal>("HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_2"); }
            set { Set("HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_2", value); }
        }

        public decimal HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_3
        {
            get { return Get<decimal>("HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_3"); }
            set { Set("HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_3", value); }
        }

        public decimal HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_4
        {
            get { return Get<decimal>("HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_4"); }
            set { Set("HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_4", value); }
        }

        public decimal HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_5
        {
            get { return Get<decimal>("HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_5"); }
            set { Set("HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_5", value); }
        }

        public decimal HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_6
        {
            get { return Get<decimal>("HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_6"); }
            set { Set("HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_6", value); }
        }

        public decimal HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_7
        {
            get { return Get<decimal>("HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_7"); }
            set { Set("HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_7", value); }
        }

        public decimal HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_8
        {
            get { return Get<decimal>("HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_8"); }
            set { Set("HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_8", value); }
        }

        public decimal HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_9
        {
            get { return Get<decimal>("HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_9"); }
            set { Set("HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_9", value); }
        }
    }

    /// <summary>
    /// The LIMITER block (3) of CHUD001HSpeaker.
    /// </summary>
    public class CHUD001HSpeakerLIMITER : CEPABlock
    {
        protected override UInt16 BlockNumber { get { return 3; } }

        public CHUD001HSpeakerLIMITER()
        {
            Parameter<decimal>("HUD001HSpeakerLIMITER_LIMITER_ENABLE", 1, 0, 0m);
            Parameter<decimal>("HUD001HSpeakerLIMITER_LIMITER_THRESHOLD", 2, 0, 0m);
        }

        public decimal HUD001HSpeakerLIMITER_LIMITER_ENABLE
        {
            get { return Get<decimal>("HUD001HSpeakerLIMITER_LIMITER_ENABLE"); }
            set { Set("HUD001HSpeakerLIMITER_LIMITER_ENABLE", value); }
        }

        public decimal HUD001HSpeakerLIMITER_LIMITER_THRESHOLD
        {
            get { return Get<decimal>("HUD001HSpeakerLIMITER_LIMITER_THRESHOLD"); }
            set { Set("HUD001HSpeakerLIMITER_LIMITER_THRESHOLD", value); }
        }
    }

    /// <summary>
    /// The EBUSS block (4) of CHUD001HSpeaker.
    /// </summary>
    public class CHUD001HSpeakerEBUSS : CEPABlock
    {
        protected override UInt16 BlockNumber { get { return 4; } }

        public CHUD001HSpeakerEBUSS()
        {
            Parameter<ushort>("HUD001HSpeakerEBUSS_EBUSS_REF_CHAN", 1, 0, 0);
        }

        public ushort HUD001HSpeakerEBUSS_EBUSS_REF_CHAN
        {
            get { return Get<ushort>("HUD001HSpeakerEBUSS_EBUSS_REF_CHAN"); }
            set { Set("HUD001HSpeakerEBUSS_EBUSS_REF_CHAN", value); }
        }
    }
}
