using System;

namespace DaldaVan
{
    /// <summary>
    /// The line output endpoint (type 7) with its blocks, in block-number order.
    /// </summary>
    public class CTIMP013Output_Line : CEPAEndPoint
    {
        protected override UInt16 EndPointType { get { return 7; } }

        public CTIMP013Output_Line()
        {
            Block(new CTIMP013Output_LineLEVEL());
            Block(new CTIMP013Output_LineFILTER_1());
            Block(new CTIMP013Output_LineFILTER_2());
            Block(new CTIMP013Output_LineFILTER_3());
            Block(new CTIMP013Output_LineFILTER_4());
            Block(new CTIMP013Output_LineGRAPHICEQ());
            Block(new CTIMP013Output_LineLIMITER());
            Block(new CTIMP013Output_LineDELAY());
            Block(new CTIMP013Output_LineCOMPRESSOR());
            Block(new CTIMP013Output_LineEBUSS());
        }

        public CTIMP013Output_LineLEVEL TIMP013Output_LineLEVEL
        {
            get { return GetBlock<CTIMP013Output_LineLEVEL>(); }
            set { SetBlock(value); }
        }

        public CTIMP013Output_LineFILTER_1 TIMP013Output_LineFILTER_1
        {
            get { return GetBlock<CTIMP013Output_LineFILTER_1>(); }
            set { SetBlock(value); }
        }

        public CTIMP013Output_LineFILTER_2 TIMP013Output_LineFILTER_2
        {
            get { return GetBlock<CTIMP013Output_LineFILTER_2>(); }
            set { SetBlock(value); }
        }

        public CTIMP013Output_LineFILTER_3 TIMP013Output_LineFILTER_3
        {
            get { return GetBlock<CTIMP013Output_LineFILTER_3>(); }
            set { SetBlock(value); }
        }

        public CTIMP013Output_LineFILTER_4 TIMP013Output_LineFILTER_4
        {
            get { return GetBlock<CTIMP013Output_LineFILTER_4>(); }
            set { SetBlock(value); }
        }

        public CTIMP013Output_LineGRAPHICEQ TIMP013Output_LineGRAPHICEQ
        {
            get { return GetBlock<CTIMP013Output_LineGRAPHICEQ>(); }
            set { SetBlock(value); }
        }

        public CTIMP013Output_LineLIMITER TIMP013Output_LineLIMITER
        {
            get { return GetBlock<CTIMP013Output_LineLIMITER>(); }
            set { SetBlock(value); }
        }

        public CTIMP013Output_LineDELAY TIMP013Output_LineDELAY
        {
            get { return GetBlock<CTIMP013Output_LineDELAY>(); }
            set { SetBlock(value); }
        }

        public CTIMP013Output_LineCOMPRESSOR TIMP013Output_LineCOMPRESSOR
        {
            get { return GetBlock<CTIMP013Output_LineCOMPRESSOR>(); }
            set { SetBlock(value); }
        }

        public CTIMP013Output_LineEBUSS TIMP013Output_LineEBUSS
        {
            get { return GetBlock<CTIMP013Output_LineEBUSS>(); }
            set { SetBlock(value); }
        }
    }

    /// <summary>
    /// The LEVEL block (1) of CTIMP013Output_Line.
    /// </summary>
    public class CTIMP013Output_LineLEVEL : CEPABlock
    {
        protected override UInt16 BlockNumber { get { return 1; } }

        public CTIMP013Output_LineLEVEL()
        {
            Parameter<decimal>("TIMP013Output_LineLEVEL_LEVEL_GAIN", 1, 0, 0m);
            Parameter<decimal>("TIMP013Output_LineLEVEL_LEVEL_MUTE", 2, 0, 0m);
            Parameter<decimal>("LEVEL_POLARITY", 3, 0, 0m);
            Parameter<decimal>("LEVEL_MICLINE", 4, 0, 0m);
            Parameter<string>("TIMP013Output_LineLEVEL_LEVEL_LABEL", 5, 0, "");
            Parameter<decimal>("TIMP013Output_LineLEVEL_LEVEL_MAX_GAIN", 7, 0, 0m);
            Parameter<decimal>("TIMP013Output_LineLEVEL_LEVEL_MIN_GAIN", 8, 0, 0m);
            Parameter<string>("LEVEL_DIG_CPY", 9, 0, "");
        }

        public decimal TIMP013Output_LineLEVEL_LEVEL_GAIN
        {
            get { return Get<decimal>("TIMP013Output_LineLEVEL_LEVEL_GAIN"); }
            set { Set("TIMP013Output_LineLEVEL_LEVEL_GAIN", value); }
        }

        public decimal TIMP013Output_LineLEVEL_LEVEL_MUTE
        {
            get { return Get<decimal>("TIMP013Output_LineLEVEL_LEVEL_MUTE"); }
            set { Set("TIMP013Output_LineLEVEL_LEVEL_MUTE", value); }
        }

        public decimal LEVEL_POLARITY
        {
            get { return Get<decimal>("LEVEL_POLARITY"); }
            set { Set("LEVEL_POLARITY", value); }
        }

        public decimal LEVEL_MICLINE
        {
            get { return Get<decimal>("LEVEL_MICLINE"); }
            set { Set("LEVEL_MICLINE", value); }
        }

        public string TIMP013Output_LineLEVEL_LEVEL_LABEL
        {
            get { return Get<string>("TIMP013Output_LineLEVEL_LEVEL_LABEL"); }
            set { Set("TIMP013Output_LineLEVEL_LEVEL_LABEL", value); }
        }

        public decimal TIMP013Output_LineLEVEL_LEVEL_MAX_GAIN
        {
            get { return Get<decimal>("TIMP013Output_LineLEVEL_LEVEL_MAX_GAIN"); }
            set { Set("TIMP013Output_LineLEVEL_LEVEL_MAX_GAIN", value); }
        }

        public decimal TIMP013Output_LineLEVEL_LEVEL_MIN_GAIN
        {
            get { return Get<decimal>("TIMP013Output_LineLEVEL_LEVEL_MIN_GAIN"); }
            set { Set("TIMP013Output_LineLEVEL_LEVEL_MIN_GAIN", value); }
        }

        public string LEVEL_DIG_CPY
        {
            get { return Get<string>("LEVEL_DIG_CPY"); }
            set { Set("LEVEL_DIG_CPY", value); }
        }
    }

    /// <summary>
    /// The FILTER_1 block (2) of CTIMP013Output_Line.
    /// </summary>
    public class CTIMP013Output_LineFILTER_1 : CEPABlock
    {
        protected override UInt16 BlockNumber { get { return 2; } }

        public CTIMP013Output_LineFILTER_1()
        {
            Parameter<decimal>("TIMP013Output_LineFILTER_1_FILTER_1_TYPE", 1, 0, 0m);
            Parameter<string>("TIMP013Output_LineFILTER_1_FILTER_1_FCY", 2, 0, "");
            Parameter<string>("TIMP013Output_LineFILTER_1_FILTER_1_GAIN", 3, 0, "");
            Parameter<string>("TIMP013Output_LineFILTER_1_FILTER_1_SLOPE", 4, 0, "");
            Parameter<string>("TIMP013Output_LineFILTER_1_FILTER_1_SFT", 5, 0, "");
            Parameter<string>("TIMP013Output_LineFILTER_1_FILTER_1_BW", 6, 0, "");
            Parameter<decimal>("TIMP013Output_LineFILTER_1_FILTER_1_ENABLE", 7, 0, 0m);
        }

        public decimal TIMP013Output_LineFILTER_1_FILTER_1_TYPE
        {
            get { return Get<decimal>("TIMP013Output_LineFILTER_1_FILTER_1_TYPE"); }
            set { Set("TIMP013Output_LineFILTER_1_FILTER_1_TYPE", value); }
        }

        public string TIMP013Output_LineFILTER_1_FILTER_1_FCY
        {
            get { return Get<string>("TIMP013Output_LineFILTER_1_FILTER_1_FCY"); }
            set { Set("TIMP013Output_LineFILTER_1_FILTER_1_FCY", value); }
        }

        public string TIMP013Output_LineFILTER_1_FILTER_1_GAIN
        {
            get { return Get<string>("TIMP013Output_LineFILTER_1_FILTER_1_GAIN"); }
            set { Set("TIMP013Output_LineFILTER_1_FILTER_1_GAIN", value); }
        }

        public string TIMP013Output_LineFILTER_1_FILTER_1_SLOPE
        {
            get { return Get<string>("TIMP013Output_LineFILTER_1_FILTER_1_SLOPE"); }
            set { Set("TIMP013Output_LineFILTER_1_FILTER_1_SLOPE", value); }
        }

        public string TIMP013Output_LineFILTER_1_FILTER_1_SFT
        {
            get { return Get<string>("TIMP013Output_LineFILTER_1_FILTER_1_SFT"); }
            set { Set("TIMP013Output_LineFILTER_1_FILTER_1_SFT", value); }
        }

        public string TIMP013Output_LineFILTER_1_FILTER_1_BW
        {
            get { return Get<string>("TIMP013Output_LineFILTER_1_FILTER_1_BW"); }
            set { Set("TIMP013Output_LineFILTER_1_FILTER_1_BW", value); }
        }

        public decimal TIMP013Output_LineFILTER_1_FILTER_1_ENABLE
        {
            get { return Get<decimal>("TIMP013Output_LineFILTER_1_FILTER_1_ENABLE"); }
            set { Set("TIMP013Output_LineFILTER_1_FILTER_1_ENABLE", value); }
        }
    }

    /// <summary>
    /// The FILTER_2 block (3) of CTIMP013Output_Line.
    /// </summary>
    public class CTIMP013Output_LineFILTER_2 : CEPABlock
    {
        protected override UInt16 BlockNumber { get { return 3; } }

        public CTIMP013Output_LineFILTER_2()
        {
            Parameter<decimal>("TIMP013Output_LineFILTER_2_FILTER_2_TYPE", 1, 0, 0m);
            Parameter<string>("TIMP013Output_LineFILTER_2_FILTER_2_FCY", 2, 0, "");
            Parameter<string>("TIMP013Output_LineFILTER_2_FILTER_2_GAIN", 3, 0, "");
            Parameter<string>("TIMP013Output_LineFILTER_2_FILTER_2_SLOPE", 4, 0, "");
            Parameter<string>("TIMP013Output_LineFILTER_2_FILTER_2_SFT", 5, 0, "");
            Parameter<string>("TIMP013Output_LineFILTER_2_FILTER_2_BW", 6, 0, "");
            Parameter<decimal>("TIMP013Output_LineFILTER_2_FILTER_2_ENABLE", 7, 0, 0m);
        }

        public decimal TIMP013Output_LineFILTER_2_FILTER_2_TYPE
        {
            get { return Get<decimal>("TIMP013Output_LineFILTER_2_FILTER_2_TYPE"); }
            set { Set("TIMP013Output_LineFILTER_2_FILTER_2_TYPE", value); }
        }

        public string TIMP013Output_LineFILTER_2_FILTER_2_FCY
        {
            get { return Get<string>("TIMP013Output_LineFILTER_2_FILTER_2_FCY"); }
            set { Set("TIMP013Output_LineFILTER_2_FILTER_2_FCY", value); }
        }

        public string TIMP013Output_LineFILTER_2_FILTER_2_GAIN
        {
            get { return Get<string>("TIMP013Output_LineFILTER_2_FILTER_2_GAIN"); }
            set { Set("TIMP013Output_LineFILTER_2_FILTER_2_GAIN", value); }
        }

        public string TIMP013Output_LineFILTER_2_FILTER_2_SLOPE
        {
            get { return Get<string>("TIMP013Output_LineFILTER_2_FILTER_2_SLOPE"); }
            set { Set("TIMP013Output_LineFILTER_2_FILTER_2_SLOPE", value); }
        }

        public string TIMP013Output_LineFILTER_2_FILTER_2_SFT
        {
            get { return Get<string>("TIMP013Output_LineFILTER_2_FILTER_2_SFT"); }
            set { Set("TIMP013Output_LineFILTER_2_FILTER_2_SFT", value); }
        }

        public string TIMP013Output_LineFILTER_2_FILTER_2_BW
        {
            get { return Get<string>("TIMP013Output_LineFILTER_2_FILTER_2_BW"); }
            set { Set("TIMP013Output_LineFILTER_2_FILTER_2_BW", value); }
        }

        public decimal TIMP013Output_LineFILTER_2_FILTER_2_ENABLE
        {
            get { return Get<decimal>("TIMP013Output_LineFILTER_2_FILTER_2_ENABLE"); }
            set { Set("TIMP013Output_LineFILTER_2_FILTER_2_ENABLE", value); }
        }
    }

    /// <summary>
    /// The FILTER_3 block (4) of CTIMP013Output_Line.
    /// </summary>
    public class CTIMP013Output_LineFILTER_3 : CEPABlock
    {
        protected override UInt16 BlockNumber { get { return 4; } }

        public CTIMP013Output_LineFILTER_3()
        {
            Parameter<decimal>("TIMP013Output_LineFILTER_3_FILTER_3_TYPE", 1, 0, 0m);
            Parameter<string>("TIMP013Output_LineFILTER_3_FILTER_3_FCY", 2, 0, "");
            Parameter<string>("TIMP013Output_LineFILTER_3_FILTER_3_GAIN", 3, 0, "");
            Parameter<string>("TIMP013Output_LineFILTER_3_FILTER_3_SLOPE", 4, 0, "");
            Parameter<string>("TIMP013Output_LineFILTER_3_FILTER_3_SFT", 5, 0, "");
            Parameter<string>("TIMP013Output_LineFILTER_3_FILTER_3_BW", 6, 0, "");
            Parameter<decimal>("TIMP013Output_LineFILTER_3_FILTER_3_ENABLE", 7, 0, 0m);
        }

        public decimal TIMP013Output_LineFILTER_3_FILTER_3_TYPE
        {
            get { return Get<decimal>("TIMP013Output_LineFILTER_3_FILTER_3_TYPE"); }
            set { Set("TIMP013Output_LineFILTER_3_FILTER_3_TYPE", value); }
        }

        public string TIMP013Output_LineFILTER_3_FILTER_3_FCY
        {
            get { return Get<string>("TIMP013Output_LineFILTER_3_FILTER_3_FCY"); }
            set { Set("TIMP013Output_LineFILTER_3_FILTER_3_FCY", value); }
        }

        public string TIMP013Output_LineFILTER_3_FILTER_3_GAIN
        {
            get { return Get<string>("TIMP013Output_LineFILTER_3_FILTER_3_GAIN"); }
            set { Set("TIMP013Output_LineFILTER_3_FILTER_3_GAIN", value); }
        }

        public string TIMP013Output_LineFILTER_3_FILTER_3_SLOPE
        {
            get { return Get<string>("TIMP013Output_LineFILTER_3_FILTER_3_SLOPE"); }
            set { Set("TIMP013Output_LineFILTER_3_FILTER_3_SLOPE", value); }
        }

        public string TIMP013Output_LineFILTER_3_FILTER_3_SFT
        {
            get { return Get<string>("TIMP013Output_LineFILTER_3_FILTER_3_SFT"); }
            set { Set("TIMP013Output_LineFILTER_3_FILTER_3_SFT", value); }
        }

        public string TIMP013Output_LineFILTER_3_FILTER_3_BW
        {
            get { return Get<string>("TIMP013Output_LineFILTER_3_FILTER_3_BW"); }
            set { Set("TIMP013Output_LineFILTER_3_FILTER_3_BW", value); }
        }

        public decimal TIMP013Output_LineFILTER_3_FILTER_3_ENABLE
        {
            get { return Get<decimal>("TIMP013Output_LineFILTER_3_FILTER_3_ENABLE"); }
            set { Set("TIMP013Output_LineFILTER_3_FILTER_3_ENABLE", value); }
        }
    }

    /// <summary>
    /// The FILTER_4 block (5) of CTIMP013Output_Line.
    /// </summary>
    public class CTIMP013Output_LineFILTER_4 : CEPABlock
    {
        protected override UInt16 BlockNumber { get { return 5; } }

        public CTIMP013Output_LineFILTER_4()
        {
            Parameter<decimal>("TIMP013Output_LineFILTER_4_FILTER_4_TYPE", 1, 0, 0m);
            Parameter<string>("TIMP013Output_LineFILTER_4_FILTER_4_FCY", 2, 0, "");
            Parameter<string>("TIMP013Output_LineFILTER_4_FILTER_4_GAIN", 3, 0, "");
            Parameter<string>("TIMP013Output_LineFILTER_4_FILTER_4_SLOPE", 4, 0, "");
            Parameter<string>("TIMP013Output_LineFILTER_4_FILTER_4_SFT", 5, 0, "");
            Parameter<string>("TIMP013Output_LineFILTER_4_FILTER_4_BW", 6, 0, "");
            Parameter<decimal>("TIMP013Output_LineFILTER_4_FILTER_4_ENABLE", 7, 0, 0m);
        }

        public decimal TIMP013Output_LineFILTER_4_FILTER_4_TYPE
        {
            get { return Get<decimal>("TIMP013Output_LineFILTER_4_FILTER_4_TYPE"); }
            set { Set("TIMP013Output_LineFILTER_4_FILTER_4_TYPE", value); }
        }

        public string TIMP013Output_LineFILTER_4_FILTER_4_FCY
        {
            get { return Get<string>("TIMP013Output_LineFILTER_4_FILTER_4_FCY"); }
            set { Set("TIMP013Output_LineFILTER_4_FILTER_4_FCY", value); }
        }

        public string TIMP013Output_LineFILTER_4_FILTER_4_GAIN
        {
            get { return Get<string>("TIMP013Output_LineFILTER_4_FILTER_4_GAIN"); }
            set { Set("TIMP013Output_LineFILTER_4_FILTER_4_GAIN", value); }
        }

        public string TIMP013Output_LineFILTER_4_FILTER_4_SLOPE
        {
            get { return Get<string>("TIMP013Output_LineFILTER_4_FILTER_4_SLOPE"); }
            set { Set("TIMP013Output_LineFILTER_4_FILTER_4_SLOPE", value); }
        }

        public string TIMP013Output_LineFILTER_4_FILTER_4_SFT
        {
            get { return Get<string>("TIMP013Output_LineFILTER_4_FILTER_4_SFT"); }
            set { Set("TIMP013Output_LineFILTER_4_FILTER_4_SFT", value); }
        }

        public string TIMP013Output_LineFILTER_4_FILTER_4_BW
        {
            get { return Get<string>("TIMP013Output_LineFILTER_4_FILTER_4_BW"); }
            set { Set("TIMP013Output_LineFILTER_4_FILTER_4_BW", value); }
        }

        public decimal TIMP013Output_LineFILTER_4_FILTER_4_ENABLE
        {
            get { return Get<decimal>("TIMP013Output_LineFILTER_4_FILTER_4_ENABLE"); }
            set { Set("TIMP013Output_LineFILTER_4_FILTER_4_ENABLE", value); }
        }
    }

    /// <summary>
    /// The GRAPHICEQ block (6) of CTIMP013Output_Line.
    /// </summary>
    public class CTIMP013Output_LineGRAPHICEQ : CEPABlock
    {
        protected override UInt16 BlockNumber { get { return 6; } }

        public CTIMP013Output_LineGRAPHICEQ()
        {
            Parameter<decimal>("GRAPHICEQ_ENABLE", 1, 0, 0m);
            Parameter<decimal>("GRAPHICEQ_GAIN_1", 2, 0, 0m);
            Parameter<decimal>("GRAPHICEQ_GAIN_2", 3, 0, 0m);
            Parameter<decimal>("GRAPHICEQ_GAIN_3", 4, 0, 0m);
            Parameter<decimal>("GRAPHICEQ_GAIN_4", 5, 0, 0m);
            Parameter<decimal>("GRAPHICEQ_GAIN_5", 6, 0, 0m);
            Parameter<decimal>("GRAPHICEQ_GAIN_6", 7, 0, 0m);
            Parameter<decimal>("GRAPHICEQ_GAIN_7", 8, 0, 0m);
            Parameter<decimal>("GRAPHICEQ_GAIN_8", 9, 0, 0m);
            Parameter<decimal>("GRAPHICEQ_GAIN_9", 10, 0, 0m);
            Parameter<decimal>("GRAPHICEQ_GAIN_10", 11, 0, 0m);
        }

        public decimal GRAPHICEQ_ENABLE
        {
            get { return Get<decimal>("GRAPHICEQ_ENABLE"); }
            set { Set("GRAPHICEQ_ENABLE", value); }
        }

        public decimal GRAPHICEQ_GAIN_1
        {
            get { return Get<decimal>("GRAPHICEQ_GAIN_1"); }
            set { Set("GRAPHICEQ_GAIN_1", value); }
        }

        public decimal GRAPHICEQ_GAIN_2
        {
            get { return Get<decimal>("GRAPHICEQ_GAIN_2"); }
            set { Set("GRAPHICEQ_GAIN_2", value); }
        }

        public decimal GRAPHICEQ_GAIN_3
        {
            get { return Get<decimal>("GRAPHICEQ_GAIN_3"); }
            set { Set("GRAPHICEQ_GAIN_3", value); }
        }

        public decimal GRAPHICEQ_GAIN_4
        {
            get { return Get<decimal>("GRAPHICEQ_GAIN_4"); }
            set { Set("GRAPHICEQ_GAIN_4", value); }
        }

        public decimal GRAPHICEQ_GAIN_5
        {
            get { return Get<decimal>("GRAPHICEQ_GAIN_5"); }
            set { Set("GRAPHICEQ_GAIN_5", value); }
        }

        public decimal GRAPHICEQ_GAIN_6
        {
            get { return Get<decimal>("GRAPHICEQ_GAIN_6"); }
            set { Set("GRAPHICEQ_GAIN_6", value); }
        }

        public decimal GRAPHICEQ_GAIN_7
        {
            get { return Get<decimal>("GRAPHICEQ_GAIN_7"); }
            set { Set("GRAPHICEQ_GAIN_7", value); }
        }

        public decimal GRAPHICEQ_GAIN_8
        {
            get { return Get<decimal>("GRAPHICEQ_GAIN_8"); }
            set { Set("GRAPHICEQ_GAIN_8", value); }
        }

        public decimal GRAPHICEQ_GAIN_9
        {
            get { return Get<decimal>("GRAPHICEQ_GAIN_9"); }
            set { Set("GRAPHICEQ_GAIN_9", value); }
        }

        public decimal GRAPHICEQ_GAIN_10
        {
            get { return Get<decimal>("GRAPHICEQ_GAIN_10"); }
            set { Set("GRAPHICEQ_GAIN_10", value); }
        }
    }

    /// <summary>
    /// The LIMITER block (7) of CTIMP013Output_Line.
    /// </summary>
    public class CTIMP013Output_LineLIMITER : CEPABlock
    {
        protected override UInt16 BlockNumber { get { return 7; } }

        public CTIMP013Output_LineLIMITER()
        {
            Parameter<decimal>("LIMITER_ENABLE", 1, 0, 0m);
            Parameter<decimal>("LIMITER_THRESHOLD", 2, 0, 0m);
        }

        public decimal LIMITER_ENABLE
        {
            get { return Get<decimal>("LIMITER_ENABLE"); }
            set { Set("LIMITER_ENABLE", value); }
        }

        public decimal LIMITER_THRESHOLD
        {
            get { return Get<decimal>("LIMITER_THRESHOLD"); }
            set { Set("LIMITER_THRESHOLD", value); }
        }
    }

    /// <summary>
    /// The DELAY block (8) of CTIMP013Output_Line.
    /// </summary>
    public class CTIMP013Output_LineDELAY : CEPABlock
    {
        protected override UInt16 BlockNumber { get { return 8; } }

        public CTIMP013Output_LineDELAY()
        {
            Parameter<decimal>("TIMP013Output_LineDELAY_DELAY_ENABLE", 1, 0, 0m);
            Parameter<decimal>("TIMP013Output_LineDELAY_DELAY_VALUE", 2, 0, 0m);
        }

        public decimal TIMP013Output_LineDELAY_DELAY_ENABLE
        {
            get { return Get<decimal>("TIMP013Output_LineDELAY_DELAY_ENABLE"); }
            set { Set("TIMP013Output_LineDELAY_DELAY_ENABLE", value); }
        }

        public decimal TIMP013Output_LineDELAY_DELAY_VALUE
        {
            get { return Get<decimal>("TIMP013Output_LineDELAY_DELAY_VALUE"); }
            set { Set("TIMP013Output_LineDELAY_DELAY_VALUE", value); }
        }
    }

    /// <summary>
    /// The COMPRESSOR block (9) of CTIMP013Output_Line.
    /// </summary>
    public class CTIMP013Output_LineCOMPRESSOR : CEPABlock
    {
        protected override UInt16 BlockNumber { get { return 9; } }

        public CTIMP013Output_LineCOMPRESSOR()
        {
            Parameter<decimal>("COMPRESSOR_ENABLE", 1, 0, 0m);
            Parameter<decimal>("COMPRESSOR_GROUP", 2, 0, 0m);
            Parameter<decimal>("COMPRESSOR_POST_GAIN", 3, 0, 0m);
            Parameter<decimal>("COMPRESSOR_THRESHOLD", 4, 0, 0m);
            Parameter<decimal>("COMPRESSOR_ATTACK", 5, 0, 0m);
            Parameter<decimal>("COMPRESSOR_RATIO", 6, 0, 0m);
            Parameter<decimal>("COMPRESSOR_RELEASE", 7, 0, 0m);
            Parameter<decimal>("COMPRESSOR_DELAY_ENABLE", 8, 0, 0m);
            Parameter<decimal>("COMPRESSOR_DELAY", 9, 0, 0m);
        }

        public decimal COMPRESSOR_ENABLE
        {
            get { return Get<decimal>("COMPRESSOR_ENABLE"); }
            set { Set("COMPRESSOR_ENABLE", value); }
        }

        public decimal COMPRESSOR_GROUP
        {
            get { return Get<decimal>("COMPRESSOR_GROUP"); }
            set { Set("COMPRESSOR_GROUP", value); }
        }

        public decimal COMPRESSOR_POST_GAIN
        {
            get { return Get<decimal>("COMPRESSOR_POST_GAIN"); }
            set { Set("COMPRESSOR_POST_GAIN", value); }
        }

        public decimal COMPRESSOR_THRESHOLD
        {
            get { return Get<decimal>("COMPRESSOR_THRESHOLD"); }
            set { Set("COMPRESSOR_THRESHOLD", value); }
        }

        public decimal COMPRESSOR_ATTACK
        {
            get { return Get<decimal>("COMPRESSOR_ATTACK"); }
            set { Set("COMPRESSOR_ATTACK", value); }
        }

        public decimal COMPRESSOR_RATIO
        {
            get { return Get<decimal>("COMPRESSOR_RATIO"); }
            set { Set("COMPRESSOR_RATIO", value); }
        }

        public decimal COMPRESSOR_RELEASE
        {
            get { return Get<decimal>("COMPRESSOR_RELEASE"); }
            set { Set("COMPRESSOR_RELEASE", value); }
        }

        public decimal COMPRESSOR_DELAY_ENABLE
        {
            get { return Get<decimal>("COMPRESSOR_DELAY_ENABLE"); }
            set { Set("COMPRESSOR_DELAY_ENABLE", value); }
        }

        public decimal COMPRESSOR_DELAY
        {
            get { return Get<decimal>("COMPRESSOR_DELAY"); }
            set { Set("COMPRESSOR_DELAY", value); }
        }
    }

    /// <summary>
    /// The EBUSS block (10) of CTIMP013Output_Line.
    /// </summary>
    public class CTIMP013Output_LineEBUSS : CEPABlock
    {
        protected override UInt16 BlockNumber { get { return 10; } }

        public CTIMP013Output_LineEBUSS()
        {
            Parameter<ushort>("EBUSS_REF_CHAN", 2, 0, 0);
        }

        public ushort EBUSS_REF_CHAN
        {
            get { return Get<ushort>("EBUSS_REF_CHAN"); }
            set { Set("EBUSS_REF_CHAN", value); }
        }
    }
}
