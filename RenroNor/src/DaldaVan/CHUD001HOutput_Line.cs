using System;

namespace DaldaVan
{
    /// <summary>
    /// The huddle output endpoint (type 40) with its blocks, in block-number order.
    /// </summary>
    public class CHUD001HOutput_Line : CEPAEndPoint
    {
        protected override UInt16 EndPointType { get { return 40; } }

        public CHUD001HOutput_Line()
        {
            Block(new CHUD001HOutput_LineLEVEL());
            Block(new CHUD001HOutput_LineGRAPHICEQ());
            Block(new CHUD001HOutput_LineLIMITER());
            Block(new CHUD001HOutput_LineEBUSS());
        }

        public CHUD001HOutput_LineLEVEL HUD001HOutput_LineLEVEL
        {
            get { return GetBlock<CHUD001HOutput_LineLEVEL>(); }
            set { SetBlock(value); }
        }

        public CHUD001HOutput_LineGRAPHICEQ HUD001HOutput_LineGRAPHICEQ
        {
            get { return GetBlock<CHUD001HOutput_LineGRAPHICEQ>(); }
            set { SetBlock(value); }
        }

        public CHUD001HOutput_LineLIMITER HUD001HOutput_LineLIMITER
        {
            get { return GetBlock<CHUD001HOutput_LineLIMITER>(); }
            set { SetBlock(value); }
        }

        public CHUD001HOutput_LineEBUSS HUD001HOutput_LineEBUSS
        {
            get { return GetBlock<CHUD001HOutput_LineEBUSS>(); }
            set { SetBlock(value); }
        }
    }

    /// <summary>
    /// The LEVEL block (1) of CHUD001HOutput_Line.
    /// </summary>
    public class CHUD001HOutput_LineLEVEL : CEPABlock
    {
        protected override UInt16 BlockNumber { get { return 1; } }

        public CHUD001HOutput_LineLEVEL()
        {
            Parameter<decimal>("HUD001HOutput_LineLEVEL_LEVEL_GAIN", 1, 0, 0m);
            Parameter<decimal>("HUD001HOutput_LineLEVEL_LEVEL_MUTE", 2, 0, 0m);
            Parameter<decimal>("HUD001HOutput_LineLEVEL_LEVEL_POLARITY", 3, 0, 0m);
            Parameter<string>("HUD001HOutput_LineLEVEL_LEVEL_LABEL", 4, 0, "");
            Parameter<decimal>("HUD001HOutput_LineLEVEL_LEVEL_MAX_GAIN", 7, 0, 0m);
            Parameter<decimal>("HUD001HOutput_LineLEVEL_LEVEL_MIN_GAIN", 8, 0, 0m);
        }

        public decimal HUD001HOutput_LineLEVEL_LEVEL_GAIN
        {
            get { return Get<decimal>("HUD001HOutput_LineLEVEL_LEVEL_GAIN"); }
            set { Set("HUD001HOutput_LineLEVEL_LEVEL_GAIN", value); }
        }

        public decimal HUD001HOutput_LineLEVEL_LEVEL_MUTE
        {
            get { return Get<decimal>("HUD001HOutput_LineLEVEL_LEVEL_MUTE"); }
            set { Set("HUD001HOutput_LineLEVEL_LEVEL_MUTE", value); }
        }

        public decimal HUD001HOutput_LineLEVEL_LEVEL_POLARITY
        {
            get { return Get<decimal>("HUD001HOutput_LineLEVEL_LEVEL_POLARITY"); }
            set { Set("HUD001HOutput_LineLEVEL_LEVEL_POLARITY", value); }
        }

        public string HUD001HOutput_LineLEVEL_LEVEL_LABEL
        {
            get { return Get<string>("HUD001HOutput_LineLEVEL_LEVEL_LABEL"); }
            set { Set("HUD001HOutput_LineLEVEL_LEVEL_LABEL", value); }
        }

        public decimal HUD001HOutput_LineLEVEL_LEVEL_MAX_GAIN
        {
            get { return Get<decimal>("HUD001HOutput_LineLEVEL_LEVEL_MAX_GAIN"); }
            set { Set("HUD001HOutput_LineLEVEL_LEVEL_MAX_GAIN", value); }
        }

        public decimal HUD001HOutput_LineLEVEL_LEVEL_MIN_GAIN
        {
            get { return Get<decimal>("HUD001HOutput_LineLEVEL_LEVEL_MIN_GAIN"); }
            set { Set("HUD001HOutput_LineLEVEL_LEVEL_MIN_GAIN", value); }
        }
    }

    /// <summary>
    /// The GRAPHICEQ block (6) of CHUD001HOutput_Line.
    /// </summary>
    public class CHUD001HOutput_LineGRAPHICEQ : CEPABlock
    {
        protected override UInt16 BlockNumber { get { return 6; } }

        public CHUD001HOutput_LineGRAPHICEQ()
        {
            Parameter<decimal>("HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_ENABLE", 1, 0, 0m);
            Parameter<decimal>("HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_1", 2, 0, 0m);
            Parameter<decimal>("HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_2", 3, 0, 0m);
            Parameter<decimal>("HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_3", 4, 0, 0m);
            Parameter<decimal>("HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_4", 5, 0, 0m);
            Parameter<decimal>("HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_5", 6, 0, 0m);
            Parameter<decimal>("HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_6", 7, 0, 0m);
            Parameter<decimal>("HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_7", 8, 0, 0m);
            Parameter<decimal>("HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_8", 9, 0, 0m);
            Parameter<decimal>("HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_9", 10, 0, 0m);
            Parameter<decimal>("HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_10", 11, 0, 0m);
        }

        public decimal HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_ENABLE
        {
            get { return Get<decimal>("HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_ENABLE"); }
            set { Set("HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_ENABLE", value); }
        }

        public decimal HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_1
        {
            get { return Get<decimal>("HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_1"); }
            set { Set("HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_1", value); }
        }

        public decimal HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_2
        {
            get { return Get<decimal>("HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_2"); }
            set { Set("HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_2", value); }
        }

        public decimal HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_3
        {
            get { return Get<decimal>("HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_3"); }
            set { Set("HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_3", value); }
        }

        public decimal HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_4
        {
            get { return Get<decimal>("HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_4"); }
            set { Set("HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_4", value); }
        }

        public decimal HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_5
        {
            get { return Get<decimal>("HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_5"); }
            set { Set("HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_5", value); }
        }

        public decimal HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_6
        {
            get { return Get<decimal>("HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_6"); }
            set { Set("HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_6", value); }
        }

        public decimal HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_7
        {
            get { return Get<decimal>("HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_7"); }
            set { Set("HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_7", value); }
        }

        public decimal HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_8
        {
            get { return Get<decimal>("HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_8"); }
            set { Set("HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_8", value); }
        }

        public decimal HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_9
        {
            get { return Get<decimal>("HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_9"); }
            set { Set("HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_9", value); }
        }

        public decimal HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_10
        {
            get { return Get<decimal>("HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_10"); }
            set { Set("HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_10", value); }
        }
    }

    /// <summary>
    /// The LIMITER block (7) of CHUD001HOutput_Line.
    /// </summary>
    public class CHUD001HOutput_LineLIMITER : CEPABlock
    {
        protected override UInt16 BlockNumber { get { return 7; } }

        public CHUD001HOutput_LineLIMITER()
        {
            Parameter<decimal>("HUD001HOutput_LineLIMITER_LIMITER_ENABLE", 1, 0, 0m);
            Parameter<decimal>("HUD001HOutput_LineLIMITER_LIMITER_THRESHOLD", 2, 0, 0m);
        }

        public decimal HUD001HOutput_LineLIMITER_LIMITER_ENABLE
        {
            get { return Get<decimal>("HUD001HOutput_LineLIMITER_LIMITER_ENABLE"); }
            set { Set("HUD001HOutput_LineLIMITER_LIMITER_ENABLE", value); }
        }

        public decimal HUD001HOutput_LineLIMITER_LIMITER_THRESHOLD
        {
            get { return Get<decimal>("HUD001HOutput_LineLIMITER_LIMITER_THRESHOLD"); }
            set { Set("HUD001HOutput_LineLIMITER_LIMITER_THRESHOLD", value); }
        }
    }

    /// <summary>
    /// The EBUSS block (10) of CHUD001HOutput_Line.
    /// </summary>
    public class CHUD001HOutput_LineEBUSS : CEPABlock
    {
        protected override UInt16 BlockNumber { get { return 10; } }

        public CHUD001HOutput_LineEBUSS()
        {
            Parameter<ushort>("HUD001HOutput_LineEBUSS_EBUSS_REF_CHAN", 2, 0, 0);
        }

        public ushort HUD001HOutput_LineEBUSS_EBUSS_REF_CHAN
        {
            get { return Get<ushort>("HUD001HOutput_LineEBUSS_EBUSS_REF_CHAN"); }
            set { Set("HUD001HOutput_LineEBUSS_EBUSS_REF_CHAN", value); }
        }
    }
}
