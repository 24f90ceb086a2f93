using System;

namespace DaldaVan
{
    /// <summary>
    /// The processing block endpoint (type 9) with its blocks, in block-number order.
    /// </summary>
    public class CTIMP013Processing : CEPAEndPoint
    {
        protected override UInt16 EndPointType { get { return 9; } }

        public CTIMP013Processing()
        {
            Block(new CTIMP013ProcessingFBE());
            Block(new CTIMP013ProcessingLEVEL());
            Block(new CTIMP013ProcessingDELAY());
            Block(new CTIMP013ProcessingCOMPRESSOR());
            Block(new CTIMP013ProcessingFILTER_1());
            Block(new CTIMP013ProcessingFILTER_2());
            Block(new CTIMP013ProcessingFILTER_3());
            Block(new CTIMP013ProcessingFILTER_4());
            Block(new CTIMP013ProcessingFILTER_5());
            Block(new CTIMP013ProcessingFILTER_6());
            Block(new CTIMP013ProcessingFILTER_7());
            Block(new CTIMP013ProcessingFILTER_8());
            Block(new CTIMP013ProcessingFILTER_9());
            Block(new CTIMP013ProcessingFILTER_10());
            Block(new CTIMP013ProcessingFILTER_11());
            Block(new CTIMP013ProcessingFILTER_12());
            Block(new CTIMP013ProcessingFILTER_13());
            Block(new CTIMP013ProcessingFILTER_14());
            Block(new CTIMP013ProcessingFILTER_15());
            Block(new CTIMP013ProcessingFBE_INIT());
            Block(new CTIMP013ProcessingFBE_NODE_1());
            Block(new CTIMP013ProcessingFBE_NODE_2());
            Block(new CTIMP013ProcessingFBE_NODE_3());
            Block(new CTIMP013ProcessingFBE_NODE_4());
            Block(new CTIMP013ProcessingFBE_NODE_5());
            Block(new CTIMP013ProcessingFBE_NODE_6());
            Block(new CTIMP013ProcessingFBE_NODE_7());
            Block(new CTIMP013ProcessingFBE_NODE_8());
            Block(new CTIMP013ProcessingFBE_NODE_9());
            Block(new CTIMP013ProcessingFBE_NODE_10());
            Block(new CTIMP013ProcessingFBE_NODE_11());
            Block(new CTIMP013ProcessingFBE_NODE_12());
            Block(new CTIMP013ProcessingFBE_NODE_13());
            Block(new CTIMP013ProcessingFBE_NODE_14());
            Block(new CTIMP013ProcessingFBE_NODE_15());
            Block(new CTIMP013ProcessingFBE_NODE_16());
        }

        public CTIMP013ProcessingFBE TIMP013ProcessingFBE
        {
            get { return GetBlock<CTIMP013ProcessingFBE>(); }
            set { SetBlock(value); }
        }

        public CTIMP013ProcessingLEVEL TIMP013ProcessingLEVEL
        {
            get { return GetBlock<CTIMP013ProcessingLEVEL>(); }
            set { SetBlock(value); }
        }

        public CTIMP013ProcessingDELAY TIMP013ProcessingDELAY
        {
            get { return GetBlock<CTIMP013ProcessingDELAY>(); }
            set { SetBlock(value); }
        }

        public CTIMP013ProcessingCOMPRESSOR TIMP013ProcessingCOMPRESSOR
        {
            get { return GetBlock<CTIMP013ProcessingCOMPRESSOR>(); }
            set { SetBlock(value); }
        }

        public CTIMP013ProcessingFILTER_1 TIMP013ProcessingFILTER_1
        {
            get { return GetBlock<CTIMP013ProcessingFILTER_1>(); }
            set { SetBlock(value); }
        }

        public CTIMP013ProcessingFILTER_2 TIMP013ProcessingFILTER_2
        {
            get { return GetBlock<CTIMP013ProcessingFILTER_2>(); }
            set { SetBlock(value); }
        }

        public CTIMP013ProcessingFILTER_3 TIMP013ProcessingFILTER_3
        {
            get { return GetBlock<CTIMP013ProcessingFILTER_3>(); }
            set { SetBlock(value); }
        }

        public CTIMP013ProcessingFILTER_4 TIMP013ProcessingFILTER_4
        {
            get { return GetBlock<CTIMP013ProcessingFILTER_4>(); }
            set { SetBlock(value); }
        }

        public CTIMP013ProcessingFILTER_5 TIMP013ProcessingFILTER_5
        {
            get { return GetBlock<CTIMP013ProcessingFILTER_5>(); }
            set { SetBlock(value); }
        }

        public CTIMP013ProcessingFILTER_6 TIMP013ProcessingFILTER_6
        {
            get { return GetBlock<CTIMP013ProcessingFILTER_6>(); }
            set { SetBlock(value); }
        }

        public CTIMP013ProcessingFILTER_7 TIMP013ProcessingFILTER_7
        {
            get { return GetBlock<CTIMP013ProcessingFILTER_7>(); }
            set { SetBlock(value); }
        }

        public CTIMP013ProcessingFILTER_8 TIMP013ProcessingFILTER_8
        {
            get { return GetBlock<CTIMP013ProcessingFILTER_8>(); }
            set { SetBlock(value); }
        }

        public CTIMP013ProcessingFILTER_9 TIMP013ProcessingFILTER_9
        {
            get { return GetBlock<CTIMP013ProcessingFILTER_9>(); }
            set { SetBlock(value); }
        }

        public CTIMP013ProcessingFILTER_10 TIMP013ProcessingFILTER_10
        {
            get { return GetBlock<CTIMP013ProcessingFILTER_10>(); }
            set { SetBlock(value); }
        }

        public CTIMP013ProcessingFILTER_11 TIMP013ProcessingFILTER_11
        {
            get { return GetBlock<CTIMP013ProcessingFILTER_11>(); }
            set { SetBlock(value); }
        }

        public CTIMP013ProcessingFILTER_12 TIMP013ProcessingFILTER_12
        {
            get { return GetBlock<CTIMP013ProcessingFILTER_12>(); }
            set { SetBlock(value); }
        }

        public CTIMP013ProcessingFILTER_13 TIMP013ProcessingFILTER_13
        {
            get { return GetBlock<CTIMP013ProcessingFILTER_13>(); }
            set { SetBlock(value); }
        }

        public CTIMP013ProcessingFILTER_14 TIMP013ProcessingFILTER_14
        {
            get { return GetBlock<CTIMP013ProcessingFILTER_14>(); }
            set { SetBlock(value); }
        }

        public CTIMP013ProcessingFILTER_15 TIMP013ProcessingFILTER_15
        {
            get { return GetBlock<CTIMP013ProcessingFILTER_15>(); }
            set { SetBlock(value); }
        }

        public CTIMP013ProcessingFBE_INIT TIMP013ProcessingFBE_INIT
        {
            get { return GetBlock<CTIMP013ProcessingFBE_INIT>(); }
            set { SetBlock(value); }
        }

        public CTIMP013ProcessingFBE_NODE_1 TIMP013ProcessingFBE_NODE_1
        {
            get { return GetBlock<CTIMP013ProcessingFBE_NODE_1>(); }
            set { SetBlock(value); }
        }

        public CTIMP013ProcessingFBE_NODE_2 TIMP013ProcessingFBE_NODE_2
        {
            get { return GetBlock<CTIMP013ProcessingFBE_NODE_2>(); }
            set { SetBlock(value); }
        }

        public CTIMP013ProcessingFBE_NODE_3 TIMP013ProcessingFBE_NODE_3
        {
            get { return GetBlock<CTIMP013ProcessingFBE_NODE_3>(); }
            set { SetBlock(value); }
        }

        public CTIMP013ProcessingFBE_NODE_4 TIMP013ProcessingFBE_NODE_4
        {
            get { return GetBlock<CTIMP013ProcessingFBE_NODE_4>(); }
            set { SetBlock(value); }
        }

        public CTIMP013ProcessingFBE_NODE_5 TIMP013ProcessingFBE_NODE_5
        {
            get { return GetBlock<CTIMP013ProcessingFBE_NODE_5>(); }
            set { SetBlock(value); }
        }

        public CTIMP013ProcessingFBE_NODE_6 TIMP013ProcessingFBE_NODE_6
        {
            get { return GetBlock<CTIMP013ProcessingFBE_NODE_6>(); }
            set { SetBlock(value); }
        }

        public CTIMP013ProcessingFBE_NODE_7 TIMP013ProcessingFBE_NODE_7
        {
            get { return GetBlock<CTIMP013ProcessingFBE_NODE_7>(); }
            set { SetBlock(value); }
        }

        public CTIMP013ProcessingFBE_NODE_8 TIMP013ProcessingFBE_NODE_8
        {
            get { return GetBlock<CTIMP013ProcessingFBE_NODE_8>(); }
            set { SetBlock(value); }
        }

        public CTIMP013ProcessingFBE_NODE_9 TIMP013ProcessingFBE_NODE_9
        {
            get { return GetBlock<CTIMP013ProcessingFBE_NODE_9>(); }
            set { SetBlock(value); }
        }

        public CTIMP013ProcessingFBE_NODE_10 TIMP013ProcessingFBE_NODE_10
        {
            get { return GetBlock<CTIMP013ProcessingFBE_NODE_10>(); }
            set { SetBlock(value); }
        }

        public CTIMP013ProcessingFBE_NODE_11 TIMP013ProcessingFBE_NODE_11
        {
            get { return GetBlock<CTIMP013ProcessingFBE_NODE_11>(); }
            set { SetBlock(value); }
        }

        public CTIMP013ProcessingFBE_NODE_12 TIMP013ProcessingFBE_NODE_12
        {
            get { return GetBlock<CTIMP013ProcessingFBE_NODE_12>(); }
            set { SetBlock(value); }
        }

        public CTIMP013ProcessingFBE_NODE_13 TIMP013ProcessingFBE_NODE_13
        {
            get { return GetBlock<CTIMP013ProcessingFBE_NODE_13>(); }
            set { SetBlock(value); }
        }

        public CTIMP013ProcessingFBE_NODE_14 TIMP013ProcessingFBE_NODE_14
        {
            get { return GetBlock<CTIMP013ProcessingFBE_NODE_14>(); }
            set { SetBlock(value); }
        }

        public CTIMP013ProcessingFBE_NODE_15 TIMP013ProcessingFBE_NODE_15
        {
            get { return GetBlock<CTIMP013ProcessingFBE_NODE_15>(); }
            set { SetBlock(value); }
        }

        public CTIMP013ProcessingFBE_NODE_16 TIMP013ProcessingFBE_NODE_16
        {
            get { return GetBlock<CTIMP013ProcessingFBE_NODE_16>(); }
            set { SetBlock(value); }
        }
    }

    /// <summary>
    /// The FBE block (0) of CTIMP013Processing.
    /// </summary>
    public class CTIMP013ProcessingFBE : CEPABlock
    {
        protected override UInt16 BlockNumber { get { return 0; } }

        public CTIMP013ProcessingFBE()
        {
            Parameter<decimal>("FBE_TARGET_GAIN_BF", 1, 0, 0m);
            Parameter<decimal>("FBE_MAX_REQ_FIXED_NODES", 2, 0, 0m);
            Parameter<decimal>("FBE_DEPTH_MODE", 3, 0, 0m);
            Parameter<decimal>("FBE_MODE", 4, 0, 0m);
            Parameter<decimal>("FBE_RING_ELIMINATION", 5, 0, 0m);
            Parameter<decimal>("FBE_Q", 6, 0, 0m);
            Parameter<decimal>("FBE_ENABLE", 7, 0, 0m);
        }

        public decimal FBE_TARGET_GAIN_BF
        {
            get { return Get<decimal>("FBE_TARGET_GAIN_BF"); }
            set { Set("FBE_TARGET_GAIN_BF", value); }
        }

        public decimal FBE_MAX_REQ_FIXED_NODES
        {
            get { return Get<decimal>("FBE_MAX_REQ_FIXED_NODES"); }
            set { Set("FBE_MAX_REQ_FIXED_NODES", value); }
        }

        public decimal FBE_DEPTH_MODE
        {
            get { return Get<decimal>("FBE_DEPTH_MODE"); }
            set { Set("FBE_DEPTH_MODE", value); }
        }

        public decimal FBE_MODE
        {
            get { return Get<decimal>("FBE_MODE"); }
            set { Set("FBE_MODE", value); }
        }

        public decimal FBE_RING_ELIMINATION
        {
            get { return Get<decimal>("FBE_RING_ELIMINATION"); }
            set { Set("FBE_RING_ELIMINATION", value); }
        }

        public decimal FBE_Q
        {
            get { return Get<decimal>("FBE_Q"); }
            set { Set("FBE_Q", value); }
        }

        public decimal FBE_ENABLE
        {
            get { return Get<decimal>("FBE_ENABLE"); }
            set { Set("FBE_ENABLE", value); }
        }
    }

    /// <summary>
    /// The LEVEL block (1) of CTIMP013Processing.
    /// </summary>
    public class CTIMP013ProcessingLEVEL : CEPABlock
    {
        protected override UInt16 BlockNumber { get { return 1; } }

        public CTIMP013ProcessingLEVEL()
        {
            Parameter<decimal>("TIMP013ProcessingLEVEL_LEVEL_GAIN", 1, 0, 0m);
            Parameter<decimal>("TIMP013ProcessingLEVEL_LEVEL_MUTE", 2, 0, 0m);
            Parameter<decimal>("TIMP013ProcessingLEVEL_LEVEL_MAX_GAIN", 6, 0, 0m);
            Parameter<decimal>("TIMP013ProcessingLEVEL_LEVEL_MIN_GAIN", 7, 0, 0m);
            Parameter<string>("TIMP013ProcessingLEVEL_LEVEL_LABEL", 8, 0, "");
        }

        public decimal TIMP013ProcessingLEVEL_LEVEL_GAIN
        {
            get { return Get<decimal>("TIMP013ProcessingLEVEL_LEVEL_GAIN"); }
            set { Set("TIMP013ProcessingLEVEL_LEVEL_GAIN", value); }
        }

        public decimal TIMP013ProcessingLEVEL_LEVEL_MUTE
        {
            get { return Get<decimal>("TIMP013ProcessingLEVEL_LEVEL_MUTE"); }
            set { Set("TIMP013ProcessingLEVEL_LEVEL_MUTE", value); }
        }

        public decimal TIMP013ProcessingLEVEL_LEVEL_MAX_GAIN
        {
            get { return Get<decimal>("TIMP013ProcessingLEVEL_LEVEL_MAX_GAIN"); }
            set { Set("TIMP013ProcessingLEVEL_LEVEL_MAX_GAIN", value); }
        }

        public decimal TIMP013ProcessingLEVEL_LEVEL_MIN_GAIN
        {
            get { return Get<decimal>("TIMP013ProcessingLEVEL_LEVEL_MIN_GAIN"); }
            set { Set("TIMP013ProcessingLEVEL_LEVEL_MIN_GAIN", value); }
        }

        public string TIMP013ProcessingLEVEL_LEVEL_LABEL
        {
            get { return Get<string>("TIMP013ProcessingLEVEL_LEVEL_LABEL"); }
            set { Set("TIMP013ProcessingLEVEL_LEVEL_LABEL", value); }
        }
    }

    /// <summary>
    /// The DELAY block (2) of CTIMP013Processing.
    /// </summary>
    public class CTIMP013ProcessingDELAY : CEPABlock
    {
        protected override UInt16 BlockNumber { get { return 2; } }

        public CTIMP013ProcessingDELAY()
        {
            Parameter<decimal>("TIMP013ProcessingDELAY_DELAY_ENABLE", 1, 0, 0m);
            Parameter<decimal>("TIMP013ProcessingDELAY_DELAY_VALUE", 2, 0, 0m);
        }

        public decimal TIMP013ProcessingDELAY_DELAY_ENABLE
        {
            get { return Get<decimal>("TIMP013ProcessingDELAY_DELAY_ENABLE"); }
            set { Set("TIMP013ProcessingDELAY_DELAY_ENABLE", value); }
        }

        public decimal TIMP013ProcessingDELAY_DELAY_VALUE
        {
            get { return Get<decimal>("TIMP013ProcessingDELAY_DELAY_VALUE"); }
            set { Set("TIMP013ProcessingDELAY_DELAY_VALUE", value); }
        }
    }

    /// <summary>
    /// The COMPRESSOR block (3) of CTIMP013Processing.
    /// </summary>
    public class CTIMP013ProcessingCOMPRESSOR : CEPABlock
    {
        protected override UInt16 BlockNumber { get { return 3; } }

        public CTIMP013ProcessingCOMPRESSOR()
        {
            Parameter<decimal>("TIMP013ProcessingCOMPRESSOR_COMPRESSOR_ENABLE", 1, 0, 0m);
            Parameter<decimal>("TIMP013ProcessingCOMPRESSOR_COMPRESSOR_GROUP", 2, 0, 0m);
            Parameter<decimal>("TIMP013ProcessingCOMPRESSOR_COMPRESSOR_POST_GAIN", 3, 0, 0m);
            Parameter<decimal>("TIMP013ProcessingCOMPRESSOR_COMPRESSOR_THRESHOLD", 4, 0, 0m);
            Parameter<decimal>("TIMP013ProcessingCOMPRESSOR_COMPRESSOR_ATTACK", 5, 0, 0m);
            Parameter<decimal>("TIMP013ProcessingCOMPRESSOR_COMPRESSOR_RATIO", 6, 0, 0m);
            Parameter<decimal>("TIMP013ProcessingCOMPRESSOR_COMPRESSOR_RELEASE", 7, 0, 0m);
            Parameter<decimal>("TIMP013ProcessingCOMPRESSOR_COMPRESSOR_DELAY_ENABLE", 8, 0, 0m);
            Parameter<decimal>("TIMP013ProcessingCOMPRESSOR_COMPRESSOR_DELAY", 9, 0, 0m);
        }

        public decimal TIMP013ProcessingCOMPRESSOR_COMPRESSOR_ENABLE
        {
            get { return Get<decimal>("TIMP013ProcessingCOMPRESSOR_COMPRESSOR_ENABLE"); }
            set { Set("TIMP013ProcessingCOMPRESSOR_COMPRESSOR_ENABLE", value); }
        }

        public decimal TIMP013ProcessingCOMPRESSOR_COMPRESSOR_GROUP
        {
            get { return Get<decimal>("TIMP013ProcessingCOMPRESSOR_COMPRESSOR_GROUP"); }
            set { Set("TIMP013ProcessingCOMPRESSOR_COMPRESSOR_GROUP", value); }
        }

        public decimal TIMP013ProcessingCOMPRESSOR_COMPRESSOR_POST_GAIN
        {
            get { return Get<decimal>("TIMP013ProcessingCOMPRESSOR_COMPRESSOR_POST_GAIN"); }
            set { Set("TIMP013ProcessingCOMPRESSOR_COMPRESSOR_POST_GAIN", value); }
        }

        public decimal TIMP013ProcessingCOMPRESSOR_COMPRESSOR_THRESHOLD
        {
            get { return Get<decimal>("TIMP013ProcessingCOMPRESSOR_COMPRESSOR_THRESHOLD"); }
            set { Set("TIMP013ProcessingCOMPRESSOR_COMPRESSOR_THRESHOLD", value); }
        }

        public decimal TIMP013ProcessingCOMPRESSOR_COMPRESSOR_ATTACK
        {
            get { return Get<decimal>("TIMP013ProcessingCOMPRESSOR_COMPRESSOR_ATTACK"); }
            set { Set("TIMP013ProcessingCOMPRESSOR_COMPRESSOR_ATTACK", value); }
        }

        public decimal TIMP013ProcessingCOMPRESSOR_COMPRESSOR_RATIO
        {
            get { return Get<decimal>("TIMP013ProcessingCOMPRESSOR_COMPRESSOR_RATIO"); }
            set { Set("TIMP013ProcessingCOMPRESSOR_COMPRESSOR_RATIO", value); }
        }

        public decimal TIMP013ProcessingCOMPRESSOR_COMPRESSOR_RELEASE
        {
            get { return Get<decimal>("TIMP013ProcessingCOMPRESSOR_COMPRESSOR_RELEASE"); }
            set { Set("TIMP013ProcessingCOMPRESSOR_COMPRESSOR_RELEASE", value); }
        }

        public decimal TIMP013ProcessingCOMPRESSOR_COMPRESSOR_DELAY_ENABLE
        {
            get { return Get<decimal>("TIMP013ProcessingCOMPRESSOR_COMPRESSOR_DELAY_ENABLE"); }
            set { Set("TIMP013ProcessingCOMPRESSOR_COMPRESSOR_DELAY_ENABLE", value); }
        }

        public decimal TIMP013ProcessingCOMPRESSOR_COMPRESSOR_DELAY
        {
            get { return Get<decimal>("TIMP013ProcessingCOMPRESSOR_COMPRESSOR_DELAY"); }
            set { Set("TIMP013ProcessingCOMPRESSOR_COMPRESSOR_DELAY", value); }
        }
    }

    /// <summary>
    /// The FILTER_1 block (4) of CTIMP013Processing.
    /// </summary>
    public class CTIMP013ProcessingFILTER_1 : CEPABlock
    {
        protected override UInt16 BlockNumber { get { return 4; } }

        public CTIMP013ProcessingFILTER_1()
        {
            Parameter<decimal>("TIMP013ProcessingFILTER_1_FILTER_1_TYPE", 1, 0, 0m);
            Parameter<string>("TIMP013ProcessingFILTER_1_FILTER_1_FCY", 2, 0, "");
            Parameter<string>("TIMP013ProcessingFILTER_1_FILTER_1_GAIN", 3, 0, "");
            Parameter<string>("TIMP013ProcessingFILTER_1_FILTER_1_SLOPE", 4, 0, "");
            Parameter<string>("TIMP013ProcessingFILTER_1_FILTER_1_SFT", 5, 0, "");
            Parameter<string>("TIMP013ProcessingFILTER_1_FILTER_1_BW", 6, 0, "");
            Parameter<decimal>("TIMP013ProcessingFILTER_1_FILTER_1_ENABLE", 7, 0, 0m);
        }

        public decimal TIMP013ProcessingFILTER_1_FILTER_1_TYPE
        {
            get { return Get<decimal>("TIMP013ProcessingFILTER_1_FILTER_1_TYPE"); }
            set { Set("TIMP013ProcessingFILTER_1_FILTER_1_TYPE", value); }
        }

        public string TIMP013ProcessingFILTER_1_FILTER_1_FCY
        {
            get { return Get<string>("TIMP013ProcessingFILTER_1_FILTER_1_FCY"); }
            set { Set("TIMP013ProcessingFILTER_1_FILTER_1_FCY", value); }
        }

        public string TIMP013ProcessingFILTER_1_FILTER_1_GAIN
        {
            get { return Get<string>("TIMP013ProcessingFILTER_1_FILTER_1_GAIN"); }
            set { Set("TIMP013ProcessingFILTER_1_FILTER_1_GAIN", value); }
        }

        public string TIMP013ProcessingFILTER_1_FILTER_1_SLOPE
        {
            get { return Get<string>("TIMP013ProcessingFILTER_1_FILTER_1_SLOPE"); }
            set { Set("TIMP013ProcessingFILTER_1_FILTER_1_SLOPE", value); }
        }

        public string TIMP013ProcessingFILTER_1_FILTER_1_SFT
        {
            get { return Get<string>("TIMP013ProcessingFILTER_1_FILTER_1_SFT"); }
            set { Set("TIMP013ProcessingFILTER_1_FILTER_1_SFT", value); }
        }

        public string TIMP013ProcessingFILTER_1_FILTER_1_BW
        {
            get { return Get<string>("TIMP013ProcessingFILTER_1_FILTER_1_BW"); }
            set { Set("TIMP013ProcessingFILTER_1_FILTER_1_BW", value); }
        }

        public decimal TIMP013ProcessingFILTER_1_FILTER_1_ENABLE
        {
            get { return Get<decimal>("TIMP013ProcessingFILTER_1_FILTER_1_ENABLE"); }
            set { Set("TIMP013ProcessingFILTER_1_FILTER_1_ENABLE", value); }
        }
    }

    /// <summary>
    /// The FILTER_2 block (5) of CTIMP013Processing.
    /// </summary>
    public class CTIMP013ProcessingFILTER_2 : CEPABlock
    {
        protected override UInt16 BlockNumber { get { return 5; } }

        public CTIMP013ProcessingFILTER_2()
        {
            Parameter<decimal>("TIMP013ProcessingFILTER_2_FILTER_2_TYPE", 1, 0, 0m);
            Parameter<string>("TIMP013ProcessingFILTER_2_FILTER_2_FCY", 2, 0, "");
            Parameter<string>("TIMP013ProcessingFILTER_2_FILTER_2_GAIN", 3, 0, "");
            Parameter<string>("TIMP013ProcessingFILTER_2_FILTER_2_SLOPE", 4, 0, "");
            Parameter<string>("TIMP013ProcessingFILTER_2_FILTER_2_SFT", 5, 0, "");
            Parameter<string>("TIMP013ProcessingFILTER_2_FILTER_2_BW", 6, 0, "");
            Parameter<decimal>("TIMP013ProcessingFILTER_2_FILTER_2_ENABLE", 7, 0, 0m);
        }

        public decimal TIMP013ProcessingFILTER_2_FILTER_2_TYPE
        {
            get { return Get<decimal>("TIMP013ProcessingFILTER_2_FILTER_2_TYPE"); }
            set { Set("TIMP013ProcessingFILTER_2_FILTER_2_TYPE", value); }
        }

        public string TIMP013ProcessingFILTER_2_FILTER_2_FCY
        {
            get { return Get<string>("TIMP013ProcessingFILTER_2_FILTER_2_FCY"); }
            set { Set("TIMP013ProcessingFILTER_2_FILTER_2_FCY", value); }
        }

        public string TIMP013ProcessingFILTER_2_FILTER_2_GAIN
        {
            get { return Get<string>("TIMP013ProcessingFILTER_2_FILTER_2_GAIN"); }
            set { Set("TIMP013ProcessingFILTER_2_FILTER_2_GAIN", value); }
        }

        public string TIMP013ProcessingFILTER_2_FILTER_2_SLOPE
        {
            get { return Get<string>("TIMP013ProcessingFILTER_2_FILTER_2_SLOPE"); }
            set { Set("TIMP013ProcessingFILTER_2_FILTER_2_SLOPE", value); }
        }

        public string TIMP013ProcessingFILTER_2_FILTER_2_SFT
        {
            get { return Get<string>("TIMP013ProcessingFILTER_2_FILTER_2_SFT"); }
            set { Set("TIMP013ProcessingFILTER_2_FILTER_2_SFT", value); }
        }

        public string TIMP013ProcessingFILTER_2_FILTER_2_BW
        {
            get { return Get<string>("TIMP013ProcessingFILTER_2_FILTER_2_BW"); }
            set { Set("TIMP013ProcessingFILTER_2_FILTER_2_BW", value); }
        }

        public decimal TIMP013ProcessingFILTER_2_FILTER_2_ENABLE
        {
            get { return Get<decimal>("TIMP013ProcessingFILTER_2_FILTER_2_ENABLE"); }
            set { Set("TIMP013ProcessingFILTER_2_FILTER_2_ENABLE", value); }
        }
    }

    /// <summary>
    /// The FILTER_3 block (6) of CTIMP013Processing.
    /// </summary>
    public class CTIMP013ProcessingFILTER_3 : CEPABlock
    {
        protected override UInt16 BlockNumber { get { return 6; } }

        public CTIMP013ProcessingFILTER_3()
        {
            Parameter<decimal>("TIMP013ProcessingFILTER_3_FILTER_3_TYPE", 1, 0, 0m);
            Parameter<string>("TIMP013ProcessingFILTER_3_FILTER_3_FCY", 2, 0, "");
            Parameter<string>("TIMP013ProcessingFILTER_3_FILTER_3_GAIN", 3, 0, "");
            Parameter<string>("TIMP013ProcessingFILTER_3_FILTER_3_SLOPE", 4, 0, "");
            Parameter<string>("TIMP013ProcessingFILTER_3_FILTER_3_SFT", 5, 0, "");
            Parameter<string>("TIMP013ProcessingFILTER_3_FILTER_3_BW", 6, 0, "");
            Parameter<decimal>("TIMP013ProcessingFILTER_3_FILTER_3_ENABLE", 7, 0, 0m);
        }

        public decimal TIMP013ProcessingFILTER_3_FILTER_3_TYPE
        {
            get { return Get<decimal>("TIMP013ProcessingFILTER_3_FILTER_3_TYPE"); }
            set { Set("TIMP013ProcessingFILTER_3_FILTER_3_TYPE", value); }
        }

        public string TIMP013ProcessingFILTER_3_FILTER_3_FCY
        {
            get { return Get<string>("TIMP013ProcessingFILTER_3_FILTER_3_FCY"); }
            set { Set("TIMP013ProcessingFILTER_3_FILTER_3_FCY", value); }
        }

        public string TIMP013ProcessingFILTER_3_FILTER_3_GAIN
        {
            get { return Get<string>("TIMP013ProcessingFILTER_3_FILTER_3_GAIN"); }
            set { Set("TIMP013ProcessingFILTER_3_FILTER_3_GAIN", value); }
        }

        public string TIMP013ProcessingFILTER_3_FILTER_3_SLOPE
        {
            get { return Get<string>("TIMP013ProcessingFILTER_3_FILTER_3_SLOPE"); }
            set { Set("TIMP013ProcessingFILTER_3_FILTER_3_SLOPE", value); }
        }

        public string TIMP013ProcessingFILTER_3_FILTER_3_SFT
        {
            get { return Get<string>("TIMP013ProcessingFILTER_3_FILTER_3_SFT"); }
            set { Set("TIMP013ProcessingFILTER_3_FILTER_3_SFT", value); }
        }

        public string TIMP013ProcessingFILTER_3_FILTER_3_BW
        {
            get { return Get<string>("TIMP013ProcessingFILTER_3_FILTER_3_BW"); }
            set { Set("TIMP013ProcessingFILTER_3_FILTER_3_BW", value); }
        }

        public decimal TIMP013ProcessingFILTER_3_FILTER_3_ENABLE
        {
            get { return Get<decimal>("TIMP013ProcessingFILTER_3_FILTER_3_ENABLE"); }
            set { Set("TIMP013ProcessingFILTER_3_FILTER_3_ENABLE", value); }
        }
    }

    /// <summary>
    /// The FILTER_4 block (7) of CTIMP013Processing.
    /// </summary>
    public class CTIMP013ProcessingFILTER_4 : CEPABlock
    {
        protected override UInt16 BlockNumber { get { return 7; } }

        public CTIMP013ProcessingFILTER_4()
        {
            Parameter<decimal>("TIMP013ProcessingFILTER_4_FILTER_4_TYPE", 1, 0, 0m);
            Parameter<string>("TIMP013ProcessingFILTER_4_FILTER_4_FCY", 2, 0, "");
            Parameter<string>("TIMP013ProcessingFILTER_4_FILTER_4_GAIN", 3, 0, "");
            Parameter<string>("TIMP013ProcessingFILTER_4_FILTER_4_SLOPE", 4, 0, "");
            Parameter<string>("TIMP013ProcessingFILTER_4_FILTER_4_SFT", 5, 0, "");
            Parameter<string>("TIMP013ProcessingFILTER_4_FILTER_4_BW", 6, 0, "");
            Parameter<decimal>("TIMP013ProcessingFILTER_4_FILTER_4_ENABLE", 7, 0, 0m);
        }

        public decimal TIMP013ProcessingFILTER_4_FILTER_4_TYPE
        {
            get { return Get<decimal>("TIMP013ProcessingFILTER_4_FILTER_4_TYPE"); }
            set { Set("TIMP013ProcessingFILTER_4_FILTER_4_TYPE", value); }
        }

        public string TIMP013ProcessingFILTER_4_FILTER_4_FCY
        {
            get { return Get<string>("TIMP013ProcessingFILTER_4_FILTER_4_FCY"); }
            set { Set("TIMP013ProcessingFILTER_4_FILTER_4_FCY", value); }
        }

        public string TIMP013ProcessingFILTER_4_FILTER_4_GAIN
        {
            get { return Get<string>("TIMP013ProcessingFILTER_4_FILTER_4_GAIN"); }
            set { Set("TIMP013ProcessingFILTER_4_FILTER_4_GAIN", value); }
        }

        public string TIMP013ProcessingFILTER_4_FILTER_4_SLOPE
        {
            get { return Get<string>("TIMP013ProcessingFILTER_4_FILTER_4_SLOPE"); }
            set { Set("TIMP013ProcessingFILTER_4_FILTER_4_SLOPE", value); }
        }

        public string TIMP013ProcessingFILTER_4_FILTER_4_SFT
        {
            get { return Get<string>("TIMP013ProcessingFILTER_4_FILTER_4_SFT"); }
            set { Set("TIMP013ProcessingFILTER_4_FILTER_4_SFT", value); }
        }

        public string TIMP013ProcessingFILTER_4_FILTER_4_BW
        {
            get { return Get<string>("TIMP013ProcessingFILTER_4_FILTER_4_BW"); }
            set { Set("TIMP013ProcessingFILTER_4_FILTER_4_BW", value); }
        }

        public decimal TIMP013ProcessingFILTER_4_FILTER_4_ENABLE
        {
            get { return Get<decimal>("TIMP013ProcessingFILTER_4_FILTER_4_ENABLE"); }
            set { Set("TIMP013ProcessingFILTER_4_FILTER_4_ENABLE", value); }
        }
    }

    /// <summary>
    /// The FILTER_5 block (8) of CTIMP013Processing.
    /// </summary>
    public class CTIMP013ProcessingFILTER_5 : CEPABlock
    {
        protected override UInt16 BlockNumber { get { return 8; } }

        public CTIMP013ProcessingFILTER_5()
        {
            Parameter<decimal>("FILTER_5_TYPE", 1, 0, 0m);
            Parameter<string>("FILTER_5_FCY", 2, 0, "");
            Parameter<string>("FILTER_5_GAIN", 3, 0, "");
            Parameter<string>("FILTER_5_SLOPE", 4, 0, "");
            Parameter<string>("FILTER_5_SFT", 5, 0, "");
            Parameter<string>("FILTER_5_BW", 6, 0, "");
            Parameter<decimal>("FILTER_5_ENABLE", 7, 0, 0m);
        }

        public decimal FILTER_5_TYPE
        {
            get { return Get<decimal>("FILTER_5_TYPE"); }
            set { Set("FILTER_5_TYPE", value); }
        }

        public string FILTER_5_FCY
        {
            get { return Get<string>("FILTER_5_FCY"); }
            set { Set("FILTER_5_FCY", value); }
        }

        public string FILTER_5_GAIN
        {
            get { return Get<string>("FILTER_5_GAIN"); }
            set { Set("FILTER_5_GAIN", value); }
        }

        public string FILTER_5_SLOPE
        {
            get { return Get<string>("FILTER_5_SLOPE"); }
            set { Set("FILTER_5_SLOPE", value); }
        }

        public string FILTER_5_SFT
        {
            get { return Get<string>("FILTER_5_SFT"); }
            set { Set("FILTER_5_SFT", value); }
        }

        public string FILTER_5_BW
        {
            get { return Get<string>("FILTER_5_BW"); }
            set { Set("FILTER_5_BW", value); }
        }

        public decimal FILTER_5_ENABLE
        {
            get { return Get<decimal>("FILTER_5_ENABLE"); }
            set { Set("FILTER_5_ENABLE", value); }
        }
    }

    /// <summary>
    /// The FILTER_6 block (9) of CTIMP013Processing.
    /// </summary>
    public class CTIMP013ProcessingFILTER_6 : CEPABlock
    {
        protected override UInt16 BlockNumber { get { return 9; } }

        public CTIMP013ProcessingFILTER_6()
        {
            Parameter<decimal>("FILTER_6_TYPE", 1, 0, 0m);
            Parameter<string>("FILTER_6_FCY", 2, 0, "");
            Parameter<string>("FILTER_6_GAIN", 3, 0, "");
            Parameter<string>("FILTER_6_SLOPE", 4, 0, "");
            Parameter<string>("FILTER_6_SFT", 5, 0, "");
            Parameter<string>("FILTER_6_BW", 6, 0, "");
            Parameter<decimal>("FILTER_6_ENABLE", 7, 0, 0m);
        }

        public decimal FILTER_6_TYPE
        {
            get { return Get<decimal>("FILTER_6_TYPE"); }
            set { Set("FILTER_6_TYPE", value); }
        }

        public string FILTER_6_FCY
        {
            get { return Get<string>("FILTER_6_FCY"); }
            set { Set("FILTER_6_FCY", value); }
        }

        public string FILTER_6_GAIN
        {
            get { return Get<string>("FILTER_6_GAIN"); }
            set { Set("FILTER_6_GAIN", value); }
        }

        public string FILTER_6_SLOPE
        {
            get { return Get<string>("FILTER_6_SLOPE"); }
            set { Set("FILTER_6_SLOPE", value); }
        }

        public string FILTER_6_SFT
        {
            get { return Get<string>("FILTER_6_SFT"); }
            set { Set("FILTER_6_SFT", value); }
        }

        public string FILTER_6_BW
        {
            get { return Get<string>("FILTER_6_BW"); }
            set { Set("FILTER_6_BW", value); }
        }

        public decimal FILTER_6_ENABLE
        {
            get { return Get<decimal>("FILTER_6_ENABLE"); }
            set { Set("FILTER_6_ENABLE", value); }
        }
    }

    /// <summary>
    /// The FILTER_7 block (10) of CTIMP013Processing.
    /// </summary>
    public class CTIMP013ProcessingFILTER_7 : CEPABlock
    {
        protected override UInt16 BlockNumber { get { return 10; } }

        public CTIMP013ProcessingFILTER_7()
        {
            Parameter<decimal>("FILTER_7_TYPE", 1, 0, 0m);
            Parameter<string>("FILTER_7_FCY", 2, 0, "");
            Parameter<string>("FILTER_7_GAIN", 3, 0, "");
            Parameter<string>("FILTER_7_SLOPE", 4, 0, "");
            Parameter<string>("FILTER_7_SFT", 5, 0, "");
            Parameter<string>("FILTER_7_BW", 6, 0, "");
            Parameter<decimal>("FILTER_7_ENABLE", 7, 0, 0m);
        }

        public decimal FILTER_7_TYPE
        {
            get { return Get<decimal>("FILTER_7_TYPE"); }
            set { Set("FILTER_7_TYPE", value); }
        }

        public string FILTER_7_FCY
        {
            get { return Get<string>("FILTER_7_FCY"); }
            set { Set("FILTER_7_FCY", value); }
        }

        public string FILTER_7_GAIN
        {
            get { return Get<string>("FILTER_7_GAIN"); }
            set { Set("FILTER_7_GAIN", value); }
        }

        public string FILTER_7_SLOPE
        {
            get { return Get<string>("FILTER_7_SLOPE"); }
            set { Set("FILTER_7_SLOPE", value); }
        }

        public string FILTER_7_SFT
        {
            get { return Get<string>("FILTER_7_SFT"); }
            set { Set("FILTER_7_SFT", value); }
        }

        public string FILTER_7_BW
        {
            get { return Get<string>("FILTER_7_BW"); }
            set { Set("FILTER_7_BW", value); }
        }

        public decimal FILTER_7_ENABLE
        {
            get { return Get<decimal>("FILTER_7_ENABLE"); }
            set { Set("FILTER_7_ENABLE", value); }
        }
    }

    /// <summary>
    /// The FILTER_8 block (11) of CTIMP013Processing.
    /// </summary>
    public class CTIMP013ProcessingFILTER_8 : CEPABlock
    {
        protected override UInt16 BlockNumber { get { return 11; } }

        public CTIMP013ProcessingFILTER_8()
        {
            Parameter<decimal>("FILTER_8_TYPE", 1, 0, 0m);
            Parameter<string>("FILTER_8_FCY", 2, 0, "");
            Parameter<string>("FILTER_8_GAIN", 3, 0, "");
            Parameter<string>("FILTER_8_SLOPE", 4, 0, "");
            Parameter<string>("FILTER_8_SFT", 5, 0, "");
            Parameter<string>("FILTER_8_BW", 6, 0, "");
            Parameter<decimal>("FILTER_8_ENABLE", 7, 0, 0m);
        }

        public decimal FILTER_8_TYPE
        {
            get { return Get<decimal>("FILTER_8_TYPE"); }
            set { Set("FILTER_8_TYPE", value); }
        }

        public string FILTER_8_FCY
        {
            get { return Get<string>("FILTER_8_FCY"); }
            set { Set("FILTER_8_FCY", value); }
        }

        public string FILTER_8_GAIN
        {
            get { return Get<string>("FILTER_8_GAIN"); }
            set { Set("FILTER_8_GAIN", value); }
        }

        public string FILTER_8_SLOPE
        {
            get { return Get<string>("FILTER_8_SLOPE"); }
            set { Set("FILTER_8_SLOPE", value); }
        }

        public string FILTER_8_SFT
        {
            get { return Get<string>("FILTER_8_SFT"); }
            set { Set("FILTER_8_SFT", value); }
        }

        public string FILTER_8_BW
        {
            get { return Get<string>("FILTER_8_BW"); }
            set { Set("FILTER_8_BW", value); }
        }

        public decimal FILTER_8_ENABLE
        {
            get { return Get<decimal>("FILTER_8_ENABLE"); }
            set { Set("FILTER_8_ENABLE", value); }
        }
    }

    /// <summary>
    /// The FILTER_9 block (12) of CTIMP013Processing.
    /// </summary>
    public class CTIMP013ProcessingFILTER_9 : CEPABlock
    {
        protected override UInt16 BlockNumber { get { return 12; } }

        public CTIMP013ProcessingFILTER_9()
        {
            Parameter<decimal>("FILTER_9_TYPE", 1, 0, 0m);
            Parameter<string>("FILTER_9_FCY", 2, 0, "");
            Parameter<string>("FILTER_9_GAIN", 3, 0, "");
            Parameter<string>("FILTER_9_SLOPE", 4, 0, "");
            Parameter<string>("FILTER_9_SFT", 5, 0, "");
            Parameter<string>("FILTER_9_BW", 6, 0, "");
            Parameter<decimal>("FILTER_9_ENABLE", 7, 0, 0m);
        }

        public decimal FILTER_9_TYPE
        {
            get { return Get<decimal>("FILTER_9_TYPE"); }
            set { Set("FILTER_9_TYPE", value); }
        }

        public string FILTER_9_FCY
        {
            get { return Get<string>("FILTER_9_FCY"); }
            set { Set("FILTER_9_FCY", value); }
        }

        public string FILTER_9_GAIN
        {
            get { return Get<string>("FILTER_9_GAIN"); }
            set { Set("FILTER_9_GAIN", value); }
        }

        public string FILTER_9_SLOPE
        {
            get { return Get<string>("FILTER_9_SLOPE"); }
            set { Set("FILTER_9_SLOPE", value); }
        }

        public string FILTER_9_SFT
        {
            get { return Get<string>("FILTER_9_SFT"); }
            set { Set("FILTER_9_SFT", value); }
        }

        public string FILTER_9_BW
        {
            get { return Get<string>("FILTER_9_BW"); }
            set { Set("FILTER_9_BW", value); }
        }

        public decimal FILTER_9_ENABLE
        {
            get { return Get<decimal>("FILTER_9_ENABLE"); }
            set { Set("FILTER_9_ENABLE", value); }
        }
    }

    /// <summary>
    /// The FILTER_10 block (13) of CTIMP013Processing.
    /// </summary>
    public class CTIMP013ProcessingFILTER_10 : CEPABlock
    {
        protected override UInt16 BlockNumber { get { return 13; } }

        public CTIMP013ProcessingFILTER_10()
        {
            Parameter<decimal>("FILTER_10_TYPE", 1, 0, 0m);
            Parameter<string>("FILTER_10_FCY", 2, 0, "");
            Parameter<string>("FILTER_10_GAIN", 3, 0, "");
            Parameter<string>("FILTER_10_SLOPE", 4, 0, "");
            Parameter<string>("FILTER_10_SFT", 5, 0, "");
            Parameter<string>("FILTER_10_BW", 6, 0, "");
            Parameter<decimal>("FILTER_10_ENABLE", 7, 0, 0m);
        }

        public decimal FILTER_10_TYPE
        {
            get { return Get<decimal>("FILTER_10_TYPE"); }
            set { Set("FILTER_10_TYPE", value); }
        }

        public string FILTER_10_FCY
        {
            get { return Get<string>("FILTER_10_FCY"); }
            set { Set("FILTER_10_FCY", value); }
        }

        public string FILTER_10_GAIN
        {
            get { return Get<string>("FILTER_10_GAIN"); }
            set { Set("FILTER_10_GAIN", value); }
        }

        public string FILTER_10_SLOPE
        {
            get { return Get<string>("FILTER_10_SLOPE"); }
            set { Set("FILTER_10_SLOPE", value); }
        }

        public string FILTER_10_SFT
        {
            get { return Get<string>("FILTER_10_SFT"); }
            set { Set("FILTER_10_SFT", value); }
        }

        public string FILTER_10_BW
        {
            get { return Get<string>("FILTER_10_BW"); }
            set { Set("FILTER_10_BW", value); }
        }

        public decimal FILTER_10_ENABLE
        {
            get { return Get<decimal>("FILTER_10_ENABLE"); }
            set { Set("FILTER_10_ENABLE", value); }
        }
    }

    /// <summary>
    /// The FILTER_11 block (14) of CTIMP013Processing.
    /// </summary>
    public class CTIMP013ProcessingFILTER_11 : CEPABlock
    {
        protected override UInt16 BlockNumber { get { return 14; } }

        public CTIMP013ProcessingFILTER_11()
        {
            Parameter<decimal>("FILTER_11_TYPE", 1, 0, 0m);
            Parameter<string>("FILTER_11_FCY", 2, 0, "");
            Parameter<string>("FILTER_11_GAIN", 3, 0, "");
            Parameter<string>("FILTER_11_SLOPE", 4, 0, "");
            Parameter<string>("FILTER_11_SFT", 5, 0, "");
            Parameter<string>("FILTER_11_BW", 6, 0, "");
            Parameter<decimal>("FILTER_11_ENABLE", 7, 0, 0m);
        }

        public decimal FILTER_11_TYPE
        {
            get { return Get<decimal>("FILTER_11_TYPE"); }
            set { Set("FILTER_11_TYPE", value); }
        }

        public string FILTER_11_FCY
        {
            get { return Get<string>("FILTER_11_FCY"); }
            set { Set("FILTER_11_FCY", value); }
        }

        public string FILTER_11_GAIN
        {
            get { return Get<string>("FILTER_11_GAIN"); }
            set { Set("FILTER_11_GAIN", value); }
        }

        public string FILTER_11_SLOPE
        {
            get { return Get<string>("FILTER_11_SLOPE"); }
            set { Set("FILTER_11_SLOPE", value); }
        }

        public string FILTER_11_SFT
        {
            get { return Get<string>("FILTER_11_SFT"); }
            set { Set("FILTER_11_SFT", value); }
        }

        public string FILTER_11_BW
        {
            get { return Get<string>("FILTER_11_BW"); }
            set { Set("FILTER_11_BW", value); }
        }

        public decimal FILTER_11_ENABLE
        {
            get { return Get<decimal>("FILTER_11_ENABLE"); }
            set { Set("FILTER_11_ENABLE", value); }
        }
    }

    /// <summary>
    /// The FILTER_12 block (15) of CTIMP013Processing.
    /// </summary>
    public class CTIMP013ProcessingFILTER_12 : CEPABlock
    {
        protected override UInt16 BlockNumber { get { return 15; } }

        public CTIMP013ProcessingFILTER_12()
        {
            Parameter<decimal>("FILTER_12_TYPE", 1, 0, 0m);
            Parameter<string>("FILTER_12_FCY", 2, 0, "");
            Parameter<string>("FILTER_12_GAIN", 3, 0, "");
            Parameter<string>("FILTER_12_SLOPE", 4, 0, "");
            Parameter<string>("FILTER_12_SFT", 5, 0, "");
            Parameter<string>("FILTER_12_BW", 6, 0, "");
            Parameter<decimal>("FILTER_12_ENABLE", 7, 0, 0m);
        }

        public decimal FILTER_12_TYPE
        {
            get { return Get<decimal>("FILTER_12_TYPE"); }
            set { Set("FILTER_12_TYPE", value); }
        }

        public string FILTER_12_FCY
        {
            get { return Get<string>("FILTER_12_FCY"); }
            set { Set("FILTER_12_FCY", value); }
        }

        public string FILTER_12_GAIN
        {
            get { return Get<string>("FILTER_12_GAIN"); }
            set { Set("FILTER_12_GAIN", value); }
        }

        public string FILTER_12_SLOPE
        {
            get { return Get<string>("FILTER_12_SLOPE"); }
            set { Set("FILTER_12_SLOPE", value); }
        }

        public string FILTER_12_SFT
        {
            get { return Get<string>("FILTER_12_SFT"); }
            set { Set("FILTER_12_SFT", value); }
        }

        public string FILTER_12_BW
        {
            get { return Get<string>("FILTER_12_BW"); }
            set { Set("FILTER_12_BW", value); }
        }

        public decimal FILTER_12_ENABLE
        {
            get { return Get<decimal>("FILTER_12_ENABLE"); }
            set { Set("FILTER_12_ENABLE", value); }
        }
    }

    /// <summary>
    /// The FILTER_13 block (16) of CTIMP013Processing.
    /// </summary>
    public class CTIMP013ProcessingFILTER_13 : CEPABlock
    {
        protected override UInt16 BlockNumber { get { return 16; } }

        public CTIMP013ProcessingFILTER_13()
        {
            Parameter<decimal>("FILTER_13_TYPE", 1, 0, 0m);
            Parameter<string>("FILTER_13_FCY", 2, 0, "");
            Parameter<string>("FILTER_13_GAIN", 3, 0, "");
            Parameter<string>("FILTER_13_SLOPE", 4, 0, "");
            Parameter<string>("FILTER_13_SFT", 5, 0, "");
            Parameter<string>("FILTER_13_BW", 6, 0, "");
            Parameter<decimal>("FILTER_13_ENABLE", 7, 0, 0m);
        }

        public decimal FILTER_13_TYPE
        {
            get { return Get<decimal>("FILTER_13_TYPE"); }
            set { Set("FILTER_13_TYPE", value); }
        }

        public string FILTER_13_FCY
        {
            get { return Get<string>("FILTER_13_FCY"); }
            set { Set("FILTER_13_FCY", value); }
        }

        public string FILTER_13_GAIN
        {
            get { return Get<string>("FILTER_13_GAIN"); }
            set { Set("FILTER_13_GAIN", value); }
        }

        public string FILTER_13_SLOPE
        {
            get { return Get<string>("FILTER_13_SLOPE"); }
            set { Set("FILTER_13_SLOPE", value); }
        }

        public string FILTER_13_SFT
        {
            get { return Get<string>("FILTER_13_SFT"); }
            set { Set("FILTER_13_SFT", value); }
        }

        public string FILTER_13_BW
        {
            get { return Get<string>("FILTER_13_BW"); }
            set { Set("FILTER_13_BW", value); }
        }

        public decimal FILTER_13_ENABLE
        {
            get { return Get<decimal>("FILTER_13_ENABLE"); }
            set { Set("FILTER_13_ENABLE", value); }
        }
    }

    /// <summary>
    /// The FILTER_14 block (17) of CTIMP013Processing.
    /// </summary>
    public class CTIMP013ProcessingFILTER_14 : CEPABlock
    {
        protected override UInt16 BlockNumber { get { return 17; } }

        public CTIMP013ProcessingFILTER_14()
        {
            Parameter<decimal>("FILTER_14_TYPE", 1, 0, 0m);
            Parameter<string>("FILTER_14_FCY", 2, 0, "");
            Parameter<string>("FILTER_14_GAIN", 3, 0, "");
            Parameter<string>("FILTER_14_SLOPE", 4, 0, "");
            Parameter<string>("FILTER_14_SFT", 5, 0, "");
            Parameter<string>("FILTER_14_BW", 6, 0, "");
            Parameter<decimal>("FILTER_14_ENABLE", 7, 0, 0m);
        }

        public decimal FILTER_14_TYPE
        {
            get { return Get<decimal>("FILTER_14_TYPE"); }
            set { Set("FILTER_14_TYPE", value); }
        }

        public string FILTER_14_FCY
        {
            get { return Get<string>("FILTER_14_FCY"); }
            set { Set("FILTER_14_FCY", value); }
        }

        public string FILTER_14_GAIN
        {
            get { return Get<string>("FILTER_14_GAIN"); }
            set { Set("FILTER_14_GAIN", value); }
        }

        public string FILTER_14_SLOPE
        {
            get { return Get<string>("FILTER_14_SLOPE"); }
            set { Set("FILTER_14_SLOPE", value); }
        }

        public string FILTER_14_SFT
        {
            get { return Get<string>("FILTER_14_SFT"); }
            set { Set("FILTER_14_SFT", value); }
        }

        public string FILTER_14_BW
        {
            get { return Get<string>("FILTER_14_BW"); }
            set { Set("FILTER_14_BW", value); }
        }

        public decimal FILTER_14_ENABLE
        {
            get { return Get<decimal>("FILTER_14_ENABLE"); }
            set { Set("FILTER_14_ENABLE", value); }
        }
    }

    /// <summary>
    /// The FILTER_15 block (18) of CTIMP013Processing.
    /// </summary>
    public class CTIMP013ProcessingFILTER_15 : CEPABlock
    {
        protected override UInt16 BlockNumber { get { return 18; } }

        public CTIMP013ProcessingFILTER_15()
        {
            Parameter<decimal>("FILTER_15_TYPE", 1, 0, 0m);
            Parameter<string>("FILTER_15_FCY", 2, 0, "");
            Parameter<string>("FILTER_15_GAIN", 3, 0, "");
            Parameter<string>("FILTER_15_SLOPE", 4, 0, "");
            Parameter<string>("FILTER_15_SFT", 5, 0, "");
            Parameter<string>("FILTER_15_BW", 6, 0, "");
            Parameter<decimal>("FILTER_15_ENABLE", 7, 0, 0m);
        }

        public decimal FILTER_15_TYPE
        {
            get { return Get<decimal>("FILTER_15_TYPE"); }
            set { Set("FILTER_15_TYPE", value); }
        }

        public string FILTER_15_FCY
        {
            get { return Get<string>("FILTER_15_FCY"); }
            set { Set("FILTER_15_FCY", value); }
        }

        public string FILTER_15_GAIN
        {
            get { return Get<string>("FILTER_15_GAIN"); }
            set { Set("FILTER_15_GAIN", value); }
        }

        public string FILTER_15_SLOPE
        {
            get { return Get<string>("FILTER_15_SLOPE"); }
            set { Set("FILTER_15_SLOPE", value); }
        }

        public string FILTER_15_SFT
        {
            get { return Get<string>("FILTER_15_SFT"); }
            set { Set("FILTER_15_SFT", value); }
        }

        public string FILTER_15_BW
        {
            get { return Get<string>("FILTER_15_BW"); }
            set { Set("FILTER_15_BW", value); }
        }

        public decimal FILTER_15_ENABLE
        {
            get { return Get<decimal>("FILTER_15_ENABLE"); }
            set { Set("FILTER_15_ENABLE", value); }
        }
    }

    /// <summary>
    /// The FBE_INIT block (20) of CTIMP013Processing.
    /// </summary>
    public class CTIMP013ProcessingFBE_INIT : CEPABlock
    {
        protected override UInt16 BlockNumber { get { return 20; } }

        public CTIMP013ProcessingFBE_INIT()
        {
            Parameter<decimal>("FBE_INIT_ACTUAL_FIXED_NODES", 1, 0, 0m);
        }

        public decimal FBE_INIT_ACTUAL_FIXED_NODES
        {
            get { return Get<decimal>("FBE_INIT_ACTUAL_FIXED_NODES"); }
            set { Set("FBE_INIT_ACTUAL_FIXED_NODES", value); }
        }
    }

    /// <summary>
    /// The FBE_NODE_1 block (21) of CTIMP013Processing.
    /// </summary>
    public class CTIMP013ProcessingFBE_NODE_1 : CEPABlock
    {
        protected override UInt16 BlockNumber { get { return 21; } }

        public CTIMP013ProcessingFBE_NODE_1()
        {
            Parameter<decimal>("FBE_NODE_1_FCY", 1, 0, 0m);
            Parameter<decimal>("FBE_NODE_1_Q", 2, 0, 0m);
            Parameter<decimal>("FBE_NODE_1_DEPTH", 3, 0, 0m);
        }

        public decimal FBE_NODE_1_FCY
        {
            get { return Get<decimal>("FBE_NODE_1_FCY"); }
            set { Set("FBE_NODE_1_FCY", value); }
        }

        public decimal FBE_NODE_1_Q
        {
            get { return Get<decimal>("FBE_NODE_1_Q"); }
            set { Set("FBE_NODE_1_Q", value); }
        }

        public decimal FBE_NODE_1_DEPTH
        {
            get { return Get<decimal>("FBE_NODE_1_DEPTH"); }
            set { Set("FBE_NODE_1_DEPTH", value); }
        }
    }

    /// <summary>
    /// The FBE_NODE_2 block (22) of CTIMP013Processing.
    /// </summary>
    public class CTIMP013ProcessingFBE_NODE_2 : CEPABlock
    {
        protected override UInt16 BlockNumber { get { return 22; } }

        public CTIMP013ProcessingFBE_NODE_2()
        {
            Parameter<decimal>("FBE_NODE_2_FCY", 1, 0, 0m);
            Parameter<decimal>("FBE_NODE_2_Q", 2, 0, 0m);
            Parameter<decimal>("FBE_NODE_2_DEPTH", 3, 0, 0m);
        }

        public decimal FBE_NODE_2_FCY
        {
            get { return Get<decimal>("FBE_NODE_2_FCY"); }
            set { Set("FBE_NODE_2_FCY", value); }
        }

        public decimal FBE_NODE_2_Q
        {
            get { return Get<decimal>("FBE_NODE_2_Q"); }
            set { Set("FBE_NODE_2_Q", value); }
        }

        public decimal FBE_NODE_2_DEPTH
        {
            get { return Get<decimal>("FBE_NODE_2_DEPTH"); }
            set { Set("FBE_NODE_2_DEPTH", value); }
        }
    }

    /// <summary>
    /// The FBE_NODE_3 block (23) of CTIMP013Processing.
    /// </summary>
    public class CTIMP013ProcessingFBE_NODE_3 : CEPABlock
    {
        protected override UInt16 BlockNumber { get { return 23; } }

        public CTIMP013ProcessingFBE_NODE_3()
        {
            Parameter<decimal>("FBE_NODE_3_FCY", 1, 0, 0m);
            Parameter<decimal>("FBE_NODE_3_Q", 2, 0, 0m);
            Parameter<decimal>("FBE_NODE_3_DEPTH", 3, 0, 0m);
        }

        public decimal FBE_NODE_3_FCY
        {
            get { return Get<decimal>("FBE_NODE_3_FCY"); }
            set { Set("FBE_NODE_3_FCY", value); }
        }

        public decimal FBE_NODE_3_Q
        {
            get { return Get<decimal>("FBE_NODE_3_Q"); }
            set { Set("FBE_NODE_3_Q", value); }
        }

        public decimal FBE_NODE_3_DEPTH
        {
            get { return Get<decimal>("FBE_NODE_3_DEPTH"); }
            set { Set("FBE_NODE_3_DEPTH", value); }
        }
    }

    /// <summary>
    /// The FBE_NODE_4 block (24) of CTIMP013Processing.
    /// </summary>
    public class CTIMP013ProcessingFBE_NODE_4 : CEPABlock
    {
        protected override UInt16 BlockNumber { get { return 24; } }

        public CTIMP013ProcessingFBE_NODE_4()
        {
            Parameter<decimal>("FBE_NODE_4_FCY", 1, 0, 0m);
            Parameter<decimal>("FBE_NODE_4_Q", 2, 0, 0m);
            Parameter<decimal>("FBE_NODE_4_DEPTH", 3, 0, 0m);
        }

        public decimal FBE_NODE_4_FCY
        {
            get { return Get<decimal>("FBE_NODE_4_FCY"); }
            set { Set("FBE_NODE_4_FCY", value); }
        }

        public decimal FBE_NODE_4_Q
        {
            get { return Get<decimal>("FBE_NODE_4_Q"); }
            set { Set("FBE_NODE_4_Q", value); }
        }

        public decimal FBE_NODE_4_DEPTH
        {
            get { return Get<decimal>("FBE_NODE_4_DEPTH"); }
            set { Set("FBE_NODE_4_DEPTH", value); }
        }
    }

    /// <summary>
    /// The FBE_NODE_5 block (25) of CTIMP013Processing.
    /// </summary>
    public class CTIMP013ProcessingFBE_NODE_5 : CEPABlock
    {
        protected override UInt16 BlockNumber { get { return 25; } }

        public CTIMP013ProcessingFBE_NODE_5()
        {
            Parameter<decimal>("FBE_NODE_5_FCY", 1, 0, 0m);
            Parameter<decimal>("FBE_NODE_5_Q", 2, 0, 0m);
            Parameter<decimal>("FBE_NODE_5_DEPTH", 3, 0, 0m);
        }

        public decimal FBE_NODE_5_FCY
        {
            get { return Get<decimal>("FBE_NODE_5_FCY"); }
            set { Set("FBE_NODE_5_FCY", value); }
        }

        public decimal FBE_NODE_5_Q
        {
            get { return Get<decimal>("FBE_NODE_5_Q"); }
            set { Set("FBE_NODE_5_Q", value); }
        }

        public decimal FBE_NODE_5_DEPTH
        {
            get { return Get<decimal>("FBE_NODE_5_DEPTH"); }
            set { Set("FBE_NODE_5_DEPTH", value); }
        }
    }

    /// <summary>
    /// The FBE_NODE_6 block (26) of CTIMP013Processing.
    /// </summary>
    public class CTIMP013ProcessingFBE_NODE_6 : CEPABlock
    {
        protected override UInt16 BlockNumber { get { return 26; } }

        public CTIMP013ProcessingFBE_NODE_6()
        {
            Parameter<decimal>("FBE_NODE_6_FCY", 1, 0, 0m);
            Parameter<decimal>("FBE_NODE_6_Q", 2, 0, 0m);
            Parameter<decimal>("FBE_NODE_6_DEPTH", 3, 0, 0m);
        }

        public decimal FBE_NODE_6_FCY
        {
            get { return Get<decimal>("FBE_NODE_6_FCY"); }
            set { Set("FBE_NODE_6_FCY", value); }
        }

        public decimal FBE_NODE_6_Q
        {
            get { return Get<decimal>("FBE_NODE_6_Q"); }
            set { Set("FBE_NODE_6_Q", value); }
        }

        public decimal FBE_NODE_6_DEPTH
        {
            get { return Get<decimal>("FBE_NODE_6_DEPTH"); }
            set { Set("FBE_NODE_6_DEPTH", value); }
        }
    }

    /// <summary>
    /// The FBE_NODE_7 block (27) of CTIMP013Processing.
    /// </summary>
    public class CTIMP013ProcessingFBE_NODE_7 : CEPABlock
    {
        protected override UInt16 BlockNumber { get { return 27; } }

        public CTIMP013ProcessingFBE_NODE_7()
        {
            Parameter<decimal>("FBE_NODE_7_FCY", 1, 0, 0m);
            Parameter<decimal>("FBE_NODE_7_Q", 2, 0, 0m);
            Parameter<decimal>("FBE_NODE_7_DEPTH", 3, 0, 0m);
        }

        public decimal FBE_NODE_7_FCY
        {
            get { return Get<decimal>("FBE_NODE_7_FCY"); }
            set { Set("FBE_NODE_7_FCY", value); }
        }

        public decimal FBE_NODE_7_Q
        {
            get { return Get<decimal>("FBE_NODE_7_Q"); }
            set { Set("FBE_NODE_7_Q", value); }
        }

        public decimal FBE_NODE_7_DEPTH
        {
            get { return Get<decimal>("FBE_NODE_7_DEPTH"); }
            set { Set("FBE_NODE_7_DEPTH", value); }
        }
    }

    /// <summary>
    /// The FBE_NODE_8 block (28) of CTIMP013Processing.
    /// </summary>
    public class CTIMP013ProcessingFBE_NODE_8 : CEPABlock
    {
        protected override UInt16 BlockNumber { get { return 28; } }

        public CTIMP013ProcessingFBE_NODE_8()
        {
            Parameter<decimal>("FBE_NODE_8_FCY", 1, 0, 0m);
            Parameter<decimal>("FBE_NODE_8_Q", 2, 0, 0m);
            Parameter<decimal>("FBE_NODE_8_DEPTH", 3, 0, 0m);
        }

        public decimal FBE_NODE_8_FCY
        {
            get { return Get<decimal>("FBE_NODE_8_FCY"); }
            set { Set("FBE_NODE_8_FCY", value); }
        }

        public decimal FBE_NODE_8_Q
        {
            get { return Get<decimal>("FBE_NODE_8_Q"); }
            set { Set("FBE_NODE_8_Q", value); }
        }

        public decimal FBE_NODE_8_DEPTH
        {
            get { return Get<decimal>("FBE_NODE_8_DEPTH"); }
            set { Set("FBE_NODE_8_DEPTH", value); }
        }
    }

    /// <summary>
    /// The FBE_NODE_9 block (29) of CTIMP013Processing.
    /// </summary>
    public class CTIMP013ProcessingFBE_NODE_9 : CEPABlock
    {
        protected override UInt16 BlockNumber { get { return 29; } }

        public CTIMP013ProcessingFBE_NODE_9()
        {
            Parameter<decimal>("FBE_NODE_9_FCY", 1, 0, 0m);
            Parameter<decimal>("FBE_NODE_9_Q", 2, 0, 0m);
            Parameter<decimal>("FBE_NODE_9_DEPTH", 3, 0, 0m);
        }

        public decimal FBE_NODE_9_FCY
        {
            get { return Get<decimal>("FBE_NODE_9_FCY"); }
            set { Set("FBE_NODE_9_FCY", value); }
        }

        public decimal FBE_NODE_9_Q
        {
            get { return Get<decimal>("FBE_NODE_9_Q"); }
            set { Set("FBE_NODE_9_Q", value); }
        }

        public decimal FBE_NODE_9_DEPTH
        {
            get { return Get<decimal>("FBE_NODE_9_DEPTH"); }
            set { Set("FBE_NODE_9_DEPTH", value); }
        }
    }

    /// <summary>
    /// The FBE_NODE_10 block (30) of CTIMP013Processing.
    /// </summary>
    public class CTIMP013ProcessingFBE_NODE_10 : CEPABlock
    {
        protected override UInt16 BlockNumber { get { return 30; } }

        public CTIMP013ProcessingFBE_NODE_10()
        {
            Parameter<decimal>("FBE_NODE_10_FCY", 1, 0, 0m);
            Parameter<decimal>("FBE_NODE_10_Q", 2, 0, 0m);
            Parameter<decimal>("FBE_NODE_10_DEPTH", 3, 0, 0m);
        }

        public decimal FBE_NODE_10_FCY
        {
            get { return Get<decimal>("FBE_NODE_10_FCY"); }
            set { Set("FBE_NODE_10_FCY", value); }
        }

        public decimal FBE_NODE_10_Q
        {
            get { return Get<decimal>("FBE_NODE_10_Q"); }
            set { Set("FBE_NODE_10_Q", value); }
        }

        public decimal FBE_NODE_10_DEPTH
        {
            get { return Get<decimal>("FBE_NODE_10_DEPTH"); }
            set { Set("FBE_NODE_10_DEPTH", value); }
        }
    }

    /// <summary>
    /// The FBE_NODE_11 block (31) of CTIMP013Processing.
    /// </summary>
    public class CTIMP013ProcessingFBE_NODE_11 : CEPABlock
    {
        protected override UInt16 BlockNumber { get { return 31; } }

        public CTIMP013ProcessingFBE_NODE_11()
        {
            Parameter<decimal>("FBE_NODE_11_FCY", 1, 0, 0m);
            Parameter<decimal>("FBE_NODE_11_Q", 2, 0, 0m);
            Parameter<decimal>("FBE_NODE_11_DEPTH", 3, 0, 0m);
        }

        public decimal FBE_NODE_11_FCY
        {
            get { return Get<decimal>("FBE_NODE_11_FCY"); }
            set { Set("FBE_NODE_11_FCY", value); }
        }

        public decimal FBE_NODE_11_Q
        {
            get { return Get<decimal>("FBE_NODE_11_Q"); }
            set { Set("FBE_NODE_11_Q", value); }
        }

        public decimal FBE_NODE_11_DEPTH
        {
            get { return Get<decimal>("FBE_NODE_11_DEPTH"); }
            set { Set("FBE_NODE_11_DEPTH", value); }
        }
    }

    /// <summary>
    /// The FBE_NODE_12 block (32) of CTIMP013Processing.
    /// </summary>
    public class CTIMP013ProcessingFBE_NODE_12 : CEPABlock
    {
        protected override UInt16 BlockNumber { get { return 32; } }

        public CTIMP013ProcessingFBE_NODE_12()
        {
            Parameter<decimal>("FBE_NODE_12_FCY", 1, 0, 0m);
            Parameter<decimal>("FBE_NODE_12_Q", 2, 0, 0m);
            Parameter<decimal>("FBE_NODE_12_DEPTH", 3, 0, 0m);
        }

        public decimal FBE_NODE_12_FCY
        {
            get { return Get<decimal>("FBE_NODE_12_FCY"); }
            set { Set("FBE_NODE_12_FCY", value); }
        }

        public decimal FBE_NODE_12_Q
        {
            get { return Get<decimal>("FBE_NODE_12_Q"); }
            set { Set("FBE_NODE_12_Q", value); }
        }

        public decimal FBE_NODE_12_DEPTH
        {
            get { return Get<decimal>("FBE_NODE_12_DEPTH"); }
            set { Set("FBE_NODE_12_DEPTH", value); }
        }
    }

    /// <summary>
    /// The FBE_NODE_13 block (33) of CTIMP013Processing.
    /// </summary>
    public class CTIMP013ProcessingFBE_NODE_13 : CEPABlock
    {
        protected override UInt16 BlockNumber { get { return 33; } }

        public CTIMP013ProcessingFBE_NODE_13()
        {
            Parameter<decimal>("FBE_NODE_13_FCY", 1, 0, 0m);
            Parameter<decimal>("FBE_NODE_13_Q", 2, 0, 0m);
            Parameter<decimal>("FBE_NODE_13_DEPTH", 3, 0, 0m);
        }

        public decimal FBE_NODE_13_FCY
        {
            get { return Get<decimal>("FBE_NODE_13_FCY"); }
            set { Set("FBE_NODE_13_FCY", value); }
        }

        public decimal FBE_NODE_13_Q
        {
            get { return Get<decimal>("FBE_NODE_13_Q"); }
            set { Set("FBE_NODE_13_Q", value); }
        }

        public decimal FBE_NODE_13_DEPTH
        {
            get { return Get<decimal>("FBE_NODE_13_DEPTH"); }
            set { Set("FBE_NODE_13_DEPTH", value); }
        }
    }

    /// <summary>
    /// The FBE_NODE_14 block (34) of CTIMP013Processing.
    /// </summary>
    public class CTIMP013ProcessingFBE_NODE_14 : CEPABlock
    {
        protected override UInt16 BlockNumber { get { return 34; } }

        public CTIMP013ProcessingFBE_NODE_14()
        {
            Parameter<decimal>("FBE_NODE_14_FCY", 1, 0, 0m);
            Parameter<decimal>("FBE_NODE_14_Q", 2, 0, 0m);
            Parameter<decimal>("FBE_NODE_14_DEPTH", 3, 0, 0m);
        }

        public decimal FBE_NODE_14_FCY
        {
            get { return Get<decimal>("FBE_NODE_14_FCY"); }
            set { Set("FBE_NODE_14_FCY", value); }
        }

        public decimal FBE_NODE_14_Q
        {
            get { return Get<decimal>("FBE_NODE_14_Q"); }
            set { Set("FBE_NODE_14_Q", value); }
        }

        public decimal FBE_NODE_14_DEPTH
        {
            get { return Get<decimal>("FBE_NODE_14_DEPTH"); }
            set { Set("FBE_NODE_14_DEPTH", value); }
        }
    }

    /// <summary>
    /// The FBE_NODE_15 block (35) of CTIMP013Processing.
    /// </summary>
    public class CTIMP013ProcessingFBE_NODE_15 : CEPABlock
    {
        protected override UInt16 BlockNumber { get { return 35; } }

        public CTIMP013ProcessingFBE_NODE_15()
        {
            Parameter<decimal>("FBE_NODE_15_FCY", 1, 0, 0m);
            Parameter<decimal>("FBE_NODE_15_Q", 2, 0, 0m);
            Parameter<decimal>("FBE_NODE_15_DEPTH", 3, 0, 0m);
        }

        public decimal FBE_NODE_15_FCY
        {
            get { return Get<decimal>("FBE_NODE_15_FCY"); }
            set { Set("FBE_NODE_15_FCY", value); }
        }

        public decimal FBE_NODE_15_Q
        {
            get { return Get<decimal>("FBE_NODE_15_Q"); }
            set { Set("FBE_NODE_15_Q", value); }
        }

        public decimal FBE_NODE_15_DEPTH
        {
            get { return Get<decimal>("FBE_NODE_15_DEPTH"); }
            set { Set("FBE_NODE_15_DEPTH", value); }
        }
    }

    /// <summary>
    /// The FBE_NODE_16 block (36) of CTIMP013Processing.
    /// </summary>
    public class CTIMP013ProcessingFBE_NODE_16 : CEPABlock
    {
        protected override UInt16 BlockNumber { get { return 36; } }

        public CTIMP013ProcessingFBE_NODE_16()
        {
            Parameter<decimal>("FBE_NODE_16_FCY", 1, 0, 0m);
            Parameter<decimal>("FBE_NODE_16_Q", 2, 0, 0m);
            Parameter<decimal>("FBE_NODE_16_DEPTH", 3, 0, 0m);
        }

        public decimal FBE_NODE_16_FCY
        {
            get { return Get<decimal>("FBE_NODE_16_FCY"); }
            set { Set("FBE_NODE_16_FCY", value); }
        }

        public decimal FBE_NODE_16_Q
        {
            get { return Get<decimal>("FBE_NODE_16_Q"); }
            set { Set("FBE_NODE_16_Q", value); }
        }

        public decimal FBE_NODE_16_DEPTH
        {
            get { return Get<decimal>("FBE_NODE_16_DEPTH"); }
            set { Set("FBE_NODE_16_DEPTH", value); }
        }
    }
}
