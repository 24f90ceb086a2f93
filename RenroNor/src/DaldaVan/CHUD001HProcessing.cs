using System;

namespace DaldaVan
{
    /// <summary>
    /// The huddle processing block endpoint (type 39) with its blocks, in block-number order.
    /// </summary>
    public class CHUD001HProcessing : CEPAEndPoint
    {
        protected override UInt16 EndPointType { get { return 39; } }

        public CHUD001HProcessing()
        {
            Block(new CHUD001HProcessingLEVEL());
            Block(new CHUD001HProcessingDELAY());
            Block(new CHUD001HProcessingFILTER_1());
            Block(new CHUD001HProcessingFILTER_2());
            Block(new CHUD001HProcessingFILTER_3());
            Block(new CHUD001HProcessingFILTER_4());
            Block(new CHUD001HProcessingFILTER_5());
            Block(new CHUD001HProcessingFILTER_6());
            Block(new CHUD001HProcessingFILTER_7());
            Block(new CHUD001HProcessingFILTER_8());
            Block(new CHUD001HProcessingFILTER_9());
            Block(new CHUD001HProcessingFILTER_10());
            Block(new CHUD001HProcessingFILTER_11());
            Block(new CHUD001HProcessingFILTER_12());
            Block(new CHUD001HProcessingFILTER_13());
            Block(new CHUD001HProcessingFILTER_14());
            Block(new CHUD001HProcessingFILTER_15());
        }

        public CHUD001HProcessingLEVEL HUD001HProcessingLEVEL
        {
            get { return GetBlock<CHUD001HProcessingLEVEL>(); }
            set { SetBlock(value); }
        }

        public CHUD001HProcessingDELAY HUD001HProcessingDELAY
        {
            get { return GetBlock<CHUD001HProcessingDELAY>(); }
            set { SetBlock(value); }
        }

        public CHUD001HProcessingFILTER_1 HUD001HProcessingFILTER_1
        {
            get { return GetBlock<CHUD001HProcessingFILTER_1>(); }
            set { SetBlock(value); }
        }

        public CHUD001HProcessingFILTER_2 HUD001HProcessingFILTER_2
        {
            get { return GetBlock<CHUD001HProcessingFILTER_2>(); }
            set { SetBlock(value); }
        }

        public CHUD001HProcessingFILTER_3 HUD001HProcessingFILTER_3
        {
            get { return GetBlock<CHUD001HProcessingFILTER_3>(); }
            set { SetBlock(value); }
        }

        public CHUD001HProcessingFILTER_4 HUD001HProcessingFILTER_4
        {
            get { return GetBlock<CHUD001HProcessingFILTER_4>(); }
            set { SetBlock(value); }
        }

        public CHUD001HProcessingFILTER_5 HUD001HProcessingFILTER_5
        {
            get { return GetBlock<CHUD001HProcessingFILTER_5>(); }
            set { SetBlock(value); }
        }

        public CHUD001HProcessingFILTER_6 HUD001HProcessingFILTER_6
        {
            get { return GetBlock<CHUD001HProcessingFILTER_6>(); }
            set { SetBlock(value); }
        }

        public CHUD001HProcessingFILTER_7 HUD001HProcessingFILTER_7
        {
            get { return GetBlock<CHUD001HProcessingFILTER_7>(); }
            set { SetBlock(value); }
        }

        public CHUD001HProcessingFILTER_8 HUD001HProcessingFILTER_8
        {
            get { return GetBlock<CHUD001HProcessingFILTER_8>(); }
            set { SetBlock(value); }
        }

        public CHUD001HProcessingFILTER_9 HUD001HProcessingFILTER_9
        {
            get { return GetBlock<CHUD001HProcessingFILTER_9>(); }
            set { SetBlock(value); }
        }

        public CHUD001HProcessingFILTER_10 HUD001HProcessingFILTER_10
        {
            get { return GetBlock<CHUD001HProcessingFILTER_10>(); }
            set { SetBlock(value); }
        }

        public CHUD001HProcessingFILTER_11 HUD001HProcessingFILTER_11
        {
            get { return GetBlock<CHUD001HProcessingFILTER_11>(); }
            set { SetBlock(value); }
        }

        public CHUD001HProcessingFILTER_12 HUD001HProcessingFILTER_12
        {
            get { return GetBlock<CHUD001HProcessingFILTER_12>(); }
            set { SetBlock(value); }
        }

        public CHUD001HProcessingFILTER_13 HUD001HProcessingFILTER_13
        {
            get { return GetBlock<CHUD001HProcessingFILTER_13>(); }
            set { SetBlock(value); }
        }

        public CHUD001HProcessingFILTER_14 HUD001HProcessingFILTER_14
        {
            get { return GetBlock<CHUD001HProcessingFILTER_14>(); }
            set { SetBlock(value); }
        }

        public CHUD001HProcessingFILTER_15 HUD001HProcessingFILTER_15
        {
            get { return GetBlock<CHUD001HProcessingFILTER_15>(); }
            set { SetBlock(value); }
        }
    }

    /// <summary>
    /// The LEVEL block (1) of CHUD001HProcessing.
    /// </summary>
    public class CHUD001HProcessingLEVEL : CEPABlock
    {
        protected override UInt16 BlockNumber { get { return 1; } }

        public CHUD001HProcessingLEVEL()
        {
            Parameter<decimal>("HUD001HProcessingLEVEL_LEVEL_GAIN", 1, 0, 0m);
            Parameter<decimal>("HUD001HProcessingLEVEL_LEVEL_MUTE", 2, 0, 0m);
            Parameter<decimal>("HUD001HProcessingLEVEL_LEVEL_MAX_GAIN", 6, 0, 0m);
            Parameter<decimal>("HUD001HProcessingLEVEL_LEVEL_MIN_GAIN", 7, 0, 0m);
            Parameter<string>("HUD001HProcessingLEVEL_LEVEL_LABEL", 8, 0, "");
        }

        public decimal HUD001HProcessingLEVEL_LEVEL_GAIN
        {
            get { return Get<decimal>("HUD001HProcessingLEVEL_LEVEL_GAIN"); }
            set { Set("HUD001HProcessingLEVEL_LEVEL_GAIN", value); }
        }

        public decimal HUD001HProcessingLEVEL_LEVEL_MUTE
        {
            get { return Get<decimal>("HUD001HProcessingLEVEL_LEVEL_MUTE"); }
            set { Set("HUD001HProcessingLEVEL_LEVEL_MUTE", value); }
        }

        public decimal HUD001HProcessingLEVEL_LEVEL_MAX_GAIN
        {
            get { return Get<decimal>("HUD001HProcessingLEVEL_LEVEL_MAX_GAIN"); }
            set { Set("HUD001HProcessingLEVEL_LEVEL_MAX_GAIN", value); }
        }

        public decimal HUD001HProcessingLEVEL_LEVEL_MIN_GAIN
        {
            get { return Get<decimal>("HUD001HProcessingLEVEL_LEVEL_MIN_GAIN"); }
            set { Set("HUD001HProcessingLEVEL_LEVEL_MIN_GAIN", value); }
        }

        public string HUD001HProcessingLEVEL_LEVEL_LABEL
        {
            get { return Get<string>("HUD001HProcessingLEVEL_LEVEL_LABEL"); }
            set { Set("HUD001HProcessingLEVEL_LEVEL_LABEL", value); }
        }
    }

    /// <summary>
    /// The DELAY block (2) of CHUD001HProcessing.
    /// </summary>
    public class CHUD001HProcessingDELAY : CEPABlock
    {
        protected override UInt16 BlockNumber { get { return 2; } }

        public CHUD001HProcessingDELAY()
        {
            Parameter<decimal>("HUD001HProcessingDELAY_DELAY_ENABLE", 1, 0, 0m);
            Parameter<decimal>("HUD001HProcessingDELAY_DELAY_VALUE", 2, 0, 0m);
        }

        public decimal HUD001HProcessingDELAY_DELAY_ENABLE
        {
            get { return Get<decimal>("HUD001HProcessingDELAY_DELAY_ENABLE"); }
            set { Set("HUD001HProcessingDELAY_DELAY_ENABLE", value); }
        }

        public decimal HUD001HProcessingDELAY_DELAY_VALUE
        {
            get { return Get<decimal>("HUD001HProcessingDELAY_DELAY_VALUE"); }
            set { Set("HUD001HProcessingDELAY_DELAY_VALUE", value); }
        }
    }

    /// <summary>
    /// The FILTER_1 block (4) of CHUD001HProcessing.
    /// </summary>
    public class CHUD001HProcessingFILTER_1 : CEPABlock
    {
        protected override UInt16 BlockNumber { get { return 4; } }

        public CHUD001HProcessingFILTER_1()
        {
            Parameter<decimal>("HUD001HProcessingFILTER_1_FILTER_1_TYPE", 1, 0, 0m);
            Parameter<string>("HUD001HProcessingFILTER_1_FILTER_1_FCY", 2, 0, "");
            Parameter<string>("HUD001HProcessingFILTER_1_FILTER_1_GAIN", 3, 0, "");
            Parameter<string>("HUD001HProcessingFILTER_1_FILTER_1_SLOPE", 4, 0, "");
            Parameter<string>("HUD001HProcessingFILTER_1_FILTER_1_SFT", 5, 0, "");
            Parameter<string>("HUD001HProcessingFILTER_1_FILTER_1_BW", 6, 0, "");
            Parameter<decimal>("HUD001HProcessingFILTER_1_FILTER_1_ENABLE", 7, 0, 0m);
        }

        public decimal HUD001HProcessingFILTER_1_FILTER_1_TYPE
        {
            get { return Get<decimal>("HUD001HProcessingFILTER_1_FILTER_1_TYPE"); }
            set { Set("HUD001HProcessingFILTER_1_FILTER_1_TYPE", value); }
        }

        public string HUD001HProcessingFILTER_1_FILTER_1_FCY
        {
            get { return Get<string>("HUD001HProcessingFILTER_1_FILTER_1_FCY"); }
            set { Set("HUD001HProcessingFILTER_1_FILTER_1_FCY", value); }
        }

        public string HUD001HProcessingFILTER_1_FILTER_1_GAIN
        {
            get { return Get<string>("HUD001HProcessingFILTER_1_FILTER_1_GAIN"); }
            set { Set("HUD001HProcessingFILTER_1_FILTER_1_GAIN", value); }
        }

        public string HUD001HProcessingFILTER_1_FILTER_1_SLOPE
        {
            get { return Get<string>("HUD001HProcessingFILTER_1_FILTER_1_SLOPE"); }
            set { Set("HUD001HProcessingFILTER_1_FILTER_1_SLOPE", value); }
        }

        public string HUD001HProcessingFILTER_1_FILTER_1_SFT
        {
            get { return Get<string>("HUD001HProcessingFILTER_1_FILTER_1_SFT"); }
            set { Set("HUD001HProcessingFILTER_1_FILTER_1_SFT", value); }
        }

        public string HUD001HProcessingFILTER_1_FILTER_1_BW
        {
            get { return Get<string>("HUD001HProcessingFILTER_1_FILTER_1_BW"); }
            set { Set("HUD001HProcessingFILTER_1_FILTER_1_BW", value); }
        }

        public decimal HUD001HProcessingFILTER_1_FILTER_1_ENABLE
        {
            get { return Get<decimal>("HUD001HProcessingFILTER_1_FILTER_1_ENABLE"); }
            set { Set("HUD001HProcessingFILTER_1_FILTER_1_ENABLE", value); }
        }
    }

    /// <summary>
    /// The FILTER_2 block (5) of CHUD001HProcessing.
    /// </summary>
    public class CHUD001HProcessingFILTER_2 : CEPABlock
    {
        protected override UInt16 BlockNumber { get { return 5; } }

        public CHUD001HProcessingFILTER_2()
        {
            Parameter<decimal>("HUD001HProcessingFILTER_2_FILTER_2_TYPE", 1, 0, 0m);
            Parameter<string>("HUD001HProcessingFILTER_2_FILTER_2_FCY", 2, 0, "");
            Parameter<string>("HUD001HProcessingFILTER_2_FILTER_2_GAIN", 3, 0, "");
            Parameter<string>("HUD001HProcessingFILTER_2_FILTER_2_SLOPE", 4, 0, "");
            Parameter<string>("HUD001HProcessingFILTER_2_FILTER_2_SFT", 5, 0, "");
            Parameter<string>("HUD001HProcessingFILTER_2_FILTER_2_BW", 6, 0, "");
            Parameter<decimal>("HUD001HProcessingFILTER_2_FILTER_2_ENABLE", 7, 0, 0m);
        }

        public decimal HUD001HProcessingFILTER_2_FILTER_2_TYPE
        {
            get { return Get<decimal>("HUD001HProcessingFILTER_2_FILTER_2_TYPE"); }
            set { Set("HUD001HProcessingFILTER_2_FILTER_2_TYPE", value); }
        }

        public string HUD001HProcessingFILTER_2_FILTER_2_FCY
        {
            get { return Get<string>("HUD001HProcessingFILTER_2_FILTER_2_FCY"); }
            set { Set("HUD001HProcessingFILTER_2_FILTER_2_FCY", value); }
        }

        public string HUD001HProcessingFILTER_2_FILTER_2_GAIN
        {
            get { return Get<string>("HUD001HProcessingFILTER_2_FILTER_2_GAIN"); }
            set { Set("HUD001HProcessingFILTER_2_FILTER_2_GAIN", value); }
        }

        public string HUD001HProcessingFILTER_2_FILTER_2_SLOPE
        {
            get { return Get<string>("HUD001HProcessingFILTER_2_FILTER_2_SLOPE"); }
            set { Set("HUD001HProcessingFILTER_2_FILTER_2_SLOPE", value); }
        }

        public string HUD001HProcessingFILTER_2_FILTER_2_SFT
        {
            get { return Get<string>("HUD001HProcessingFILTER_2_FILTER_2_SFT"); }
            set { Set("HUD001HProcessingFILTER_2_FILTER_2_SFT", value); }
        }

        public string HUD001HProcessingFILTER_2_FILTER_2_BW
        {
            get { return Get<string>("HUD001HProcessingFILTER_2_FILTER_2_BW"); }
            set { Set("HUD001HProcessingFILTER_2_FILTER_2_BW", value); }
        }

        public decimal HUD001HProcessingFILTER_2_FILTER_2_ENABLE
        {
            get { return Get<decimal>("HUD001HProcessingFILTER_2_FILTER_2_ENABLE"); }
            set { Set("HUD001HProcessingFILTER_2_FILTER_2_ENABLE", value); }
        }
    }

    /// <summary>
    /// The FILTER_3 block (6) of CHUD001HProcessing.
    /// </summary>
    public class CHUD001HProcessingFILTER_3 : CEPABlock
    {
        protected override UInt16 BlockNumber { get { return 6; } }

        public CHUD001HProcessingFILTER_3()
        {
            Parameter<decimal>("HUD001HProcessingFILTER_3_FILTER_3_TYPE", 1, 0, 0m);
            Parameter<string>("HUD001HProcessingFILTER_3_FILTER_3_FCY", 2, 0, "");
            Parameter<string>("HUD001HProcessingFILTER_3_FILTER_3_GAIN", 3, 0, "");
            Parameter<string>("HUD001HProcessingFILTER_3_FILTER_3_SLOPE", 4, 0, "");
            Parameter<string>("HUD001HProcessingFILTER_3_FILTER_3_SFT", 5, 0, "");
            Parameter<string>("HUD001HProcessingFILTER_3_FILTER_3_BW", 6, 0, "");
            Parameter<decimal>("HUD001HProcessingFILTER_3_FILTER_3_ENABLE", 7, 0, 0m);
        }

        public decimal HUD001HProcessingFILTER_3_FILTER_3_TYPE
        {
            get { return Get<decimal>("HUD001HProcessingFILTER_3_FILTER_3_TYPE"); }
            set { Set("HUD001HProcessingFILTER_3_FILTER_3_TYPE", value); }
        }

        public string HUD001HProcessingFILTER_3_FILTER_3_FCY
        {
            get { return Get<string>("HUD001HProcessingFILTER_3_FILTER_3_FCY"); }
            set { Set("HUD001HProcessingFILTER_3_FILTER_3_FCY", value); }
        }

        public string HUD001HProcessingFILTER_3_FILTER_3_GAIN
        {
            get { return Get<string>("HUD001HProcessingFILTER_3_FILTER_3_GAIN"); }
            set { Set("HUD001HProcessingFILTER_3_FILTER_3_GAIN", value); }
        }

        public string HUD001HProcessingFILTER_3_FILTER_3_SLOPE
        {
            get { return Get<string>("HUD001HProcessingFILTER_3_FILTER_3_SLOPE"); }
            set { Set("HUD001HProcessingFILTER_3_FILTER_3_SLOPE", value); }
        }

        public string HUD001HProcessingFILTER_3_FILTER_3_SFT
        {
            get { return Get<string>("HUD001HProcessingFILTER_3_FILTER_3_SFT"); }
            set { Set("HUD001HProcessingFILTER_3_FILTER_3_SFT", value); }
        }

        public string HUD001HProcessingFILTER_3_FILTER_3_BW
        {
            get { return Get<string>("HUD001HProcessingFILTER_3_FILTER_3_BW"); }
            set { Set("HUD001HProcessingFILTER_3_FILTER_3_BW", value); }
        }

        public decimal HUD001HProcessingFILTER_3_FILTER_3_ENABLE
        {
            get { return Get<decimal>("HUD001HProcessingFILTER_3_FILTER_3_ENABLE"); }
            set { Set("HUD001HProcessingFILTER_3_FILTER_3_ENABLE", value); }
        }
    }

    /// <summary>
    /// The FILTER_4 block (7) of CHUD001HProcessing.
    /// </summary>
    public class CHUD001HProcessingFILTER_4 : CEPABlock
    {
        protected override UInt16 BlockNumber { get { return 7; } }

        public CHUD001HProcessingFILTER_4()
        {
            Parameter<decimal>("HUD001HProcessingFILTER_4_FILTER_4_TYPE", 1, 0, 0m);
            Parameter<string>("HUD001HProcessingFILTER_4_FILTER_4_FCY", 2, 0, "");
            Parameter<string>("HUD001HProcessingFILTER_4_FILTER_4_GAIN", 3, 0, "");
            Parameter<string>("HUD001HProcessingFILTER_4_FILTER_4_SLOPE", 4, 0, "");
            Parameter<string>("HUD001HProcessingFILTER_4_FILTER_4_SFT", 5, 0, "");
            Parameter<string>("HUD001HProcessingFILTER_4_FILTER_4_BW", 6, 0, "");
            Parameter<decimal>("HUD001HProcessingFILTER_4_FILTER_4_ENABLE", 7, 0, 0m);
        }

        public decimal HUD001HProcessingFILTER_4_FILTER_4_TYPE
        {
            get { return Get<decimal>("HUD001HProcessingFILTER_4_FILTER_4_TYPE"); }
            set { Set("HUD001HProcessingFILTER_4_FILTER_4_TYPE", value); }
        }

        public string HUD001HProcessingFILTER_4_FILTER_4_FCY
        {
            get { return Get<string>("HUD001HProcessingFILTER_4_FILTER_4_FCY"); }
            set { Set("HUD001HProcessingFILTER_4_FILTER_4_FCY", value); }
        }

        public string HUD001HProcessingFILTER_4_FILTER_4_GAIN
        {
            get { return Get<string>("HUD001HProcessingFILTER_4_FILTER_4_GAIN"); }
            set { Set("HUD001HProcessingFILTER_4_FILTER_4_GAIN", value); }
        }

        public string HUD001HProcessingFILTER_4_FILTER_4_SLOPE
        {
            get { return Get<string>("HUD001HProcessingFILTER_4_FILTER_4_SLOPE"); }
            set { Set("HUD001HProcessingFILTER_4_FILTER_4_SLOPE", value); }
        }

        public string HUD001HProcessingFILTER_4_FILTER_4_SFT
        {
            get { return Get<string>("HUD001HProcessingFILTER_4_FILTER_4_SFT"); }
            set { Set("HUD001HProcessingFILTER_4_FILTER_4_SFT", value); }
        }

        public string HUD001HProcessingFILTER_4_FILTER_4_BW
        {
            get { return Get<string>("HUD001HProcessingFILTER_4_FILTER_4_BW"); }
            set { Set("HUD001HProcessingFILTER_4_FILTER_4_BW", value); }
        }

        public decimal HUD001HProcessingFILTER_4_FILTER_4_ENABLE
        {
            get { return Get<decimal>("HUD001HProcessingFILTER_4_FILTER_4_ENABLE"); }
            set { Set("HUD001HProcessingFILTER_4_FILTER_4_ENABLE", value); }
        }
    }

    /// <summary>
    /// The FILTER_5 block (8) of CHUD001HProcessing.
    /// </summary>
    public class CHUD001HProcessingFILTER_5 : CEPABlock
    {
        protected override UInt16 BlockNumber { get { return 8; } }

        public CHUD001HProcessingFILTER_5()
        {
            Parameter<decimal>("HUD001HProcessingFILTER_5_FILTER_5_TYPE", 1, 0, 0m);
            Parameter<string>("HUD001HProcessingFILTER_5_FILTER_5_FCY", 2, 0, "");
            Parameter<string>("HUD001HProcessingFILTER_5_FILTER_5_GAIN", 3, 0, "");
            Parameter<string>("HUD001HProcessingFILTER_5_FILTER_5_SLOPE", 4, 0, "");
            Parameter<string>("HUD001HProcessingFILTER_5_FILTER_5_SFT", 5, 0, "");
            Parameter<string>("HUD001HProcessingFILTER_5_FILTER_5_BW", 6, 0, "");
            Parameter<decimal>("HUD001HProcessingFILTER_5_FILTER_5_ENABLE", 7, 0, 0m);
        }

        public decimal HUD001HProcessingFILTER_5_FILTER_5_TYPE
        {
            get { return Get<decimal>("HUD001HProcessingFILTER_5_FILTER_5_TYPE"); }
            set { Set("HUD001HProcessingFILTER_5_FILTER_5_TYPE", value); }
        }

        public string HUD001HProcessingFILTER_5_FILTER_5_FCY
        {
            get { return Get<string>("HUD001HProcessingFILTER_5_FILTER_5_FCY"); }
            set { Set("HUD001HProcessingFILTER_5_FILTER_5_FCY", value); }
        }

        public string HUD001HProcessingFILTER_5_FILTER_5_GAIN
        {
            get { return Get<string>("HUD001HProcessingFILTER_5_FILTER_5_GAIN"); }
            set { Set("HUD001HProcessingFILTER_5_FILTER_5_GAIN", value); }
        }

        public string HUD001HProcessingFILTER_5_FILTER_5_SLOPE
        {
            get { return Get<string>("HUD001HProcessingFILTER_5_FILTER_5_SLOPE"); }
            set { Set("HUD001HProcessingFILTER_5_FILTER_5_SLOPE", value); }
        }

        public string HUD001HProcessingFILTER_5_FILTER_5_SFT
        {
            get { return Get<string>("HUD001HProcessingFILTER_5_FILTER_5_SFT"); }
            set { Set("HUD001HProcessingFILTER_5_FILTER_5_SFT", value); }
        }

        public string HUD001HProcessingFILTER_5_FILTER_5_BW
        {
            get { return Get<string>("HUD001HProcessingFILTER_5_FILTER_5_BW"); }
            set { Set("HUD001HProcessingFILTER_5_FILTER_5_BW", value); }
        }

        public decimal HUD001HProcessingFILTER_5_FILTER_5_ENABLE
        {
            get { return Get<decimal>("HUD001HProcessingFILTER_5_FILTER_5_ENABLE"); }
            set { Set("HUD001HProcessingFILTER_5_FILTER_5_ENABLE", value); }
        }
    }

    /// <summary>
    /// The FILTER_6 block (9) of CHUD001HProcessing.
    /// </summary>
    public class CHUD001HProcessingFILTER_6 : CEPABlock
    {
        protected override UInt16 BlockNumber { get { return 9; } }

        public CHUD001HProcessingFILTER_6()
        {
            Parameter<decimal>("HUD001HProcessingFILTER_6_FILTER_6_TYPE", 1, 0, 0m);
            Parameter<string>("HUD001HProcessingFILTER_6_FILTER_6_FCY", 2, 0, "");
            Parameter<string>("HUD001HProcessingFILTER_6_FILTER_6_GAIN", 3, 0, "");
            Parameter<string>("HUD001HProcessingFILTER_6_FILTER_6_SLOPE", 4, 0, "");
            Parameter<string>("HUD001HProcessingFILTER_6_FILTER_6_SFT", 5, 0, "");
            Parameter<string>("HUD001HProcessingFILTER_6_FILTER_6_BW", 6, 0, "");
            Parameter<decimal>("HUD001HProcessingFILTER_6_FILTER_6_ENABLE", 7, 0, 0m);
        }

        public decimal HUD001HProcessingFILTER_6_FILTER_6_TYPE
        {
            get { return Get<decimal>("HUD001HProcessingFILTER_6_FILTER_6_TYPE"); }
            set { Set("HUD001HProcessingFILTER_6_FILTER_6_TYPE", value); }
        }

        public string HUD001HProcessingFILTER_6_FILTER_6_FCY
        {
            get { return Get<string>("HUD001HProcessingFILTER_6_FILTER_6_FCY"); }
            set { Set("HUD001HProcessingFILTER_6_FILTER_6_FCY", value); }
        }

        public string HUD001HProcessingFILTER_6_FILTER_6_GAIN
        {
            get { return Get<string>("HUD001HProcessingFILTER_6_FILTER_6_GAIN"); }
            set { Set("HUD001HProcessingFILTER_6_FILTER_6_GAIN", value); }
        }

        public string HUD001HProcessingFILTER_6_FILTER_6_SLOPE
        {
            get { return Get<string>("HUD001HProcessingFILTER_6_FILTER_6_SLOPE"); }
            set { Set("HUD001HProcessingFILTER_6_FILTER_6_SLOPE", value); }
        }

        public string HUD001HProcessingFILTER_6_FILTER_6_SFT
        {
            get { return Get<string>("HUD001HProcessingFILTER_6_FILTER_6_SFT"); }
            set { Set("HUD001HProcessingFILTER_6_FILTER_6_SFT", value); }
        }

        public string HUD001HProcessingFILTER_6_FILTER_6_BW
        {
            get { return Get<string>("HUD001HProcessingFILTER_6_FILTER_6_BW"); }
            set { Set("HUD001HProcessingFILTER_6_FILTER_6_BW", value); }
        }

        public decimal HUD001HProcessingFILTER_6_FILTER_6_ENABLE
        {
            get { return Get<decimal>("HUD001HProcessingFILTER_6_FILTER_6_ENABLE"); }
            set { Set("HUD001HProcessingFILTER_6_FILTER_6_ENABLE", value); }
        }
    }

    /// <summary>
    /// The FILTER_7 block (10) of CHUD001HProcessing.
    /// </summary>
    public class CHUD001HProcessingFILTER_7 : CEPABlock
    {
        protected override UInt16 BlockNumber { get { return 10; } }

        public CHUD001HProcessingFILTER_7()
        {
            Parameter<decimal>("HUD001HProcessingFILTER_7_FILTER_7_TYPE", 1, 0, 0m);
            Parameter<string>("HUD001HProcessingFILTER_7_FILTER_7_FCY", 2, 0, "");
            Parameter<string>("HUD001HProcessingFILTER_7_FILTER_7_GAIN", 3, 0, "");
            Parameter<string>("HUD001HProcessingFILTER_7_FILTER_7_SLOPE", 4, 0, "");
            Parameter<string>("HUD001HProcessingFILTER_7_FILTER_7_SFT", 5, 0, "");
            Parameter<string>("HUD001HProcessingFILTER_7_FILTER_7_BW", 6, 0, "");
            Parameter<decimal>("HUD001HProcessingFILTER_7_FILTER_7_ENABLE", 7, 0, 0m);
        }

        public decimal HUD001HProcessingFILTER_7_FILTER_7_TYPE
        {
            get { return Get<decimal>("HUD001HProcessingFILTER_7_FILTER_7_TYPE"); }
            set { Set("HUD001HProcessingFILTER_7_FILTER_7_TYPE", value); }
        }

        public string HUD001HProcessingFILTER_7_FILTER_7_FCY
        {
            get { return Get<string>("HUD001HProcessingFILTER_7_FILTER_7_FCY"); }
            set { Set("HUD001HProcessingFILTER_7_FILTER_7_FCY", value); }
        }

        public string HUD001HProcessingFILTER_7_FILTER_7_GAIN
        {
            get { return Get<string>("HUD001HProcessingFILTER_7_FILTER_7_GAIN"); }
            set { Set("HUD001HProcessingFILTER_7_FILTER_7_GAIN", value); }
        }

        public string HUD001HProcessingFILTER_7_FILTER_7_SLOPE
        {
            get { return Get<string>("HUD001HProcessingFILTER_7_FILTER_7_SLOPE"); }
            set { Set("HUD001HProcessingFILTER_7_FILTER_7_SLOPE", value); }
        }

        public string HUD001HProcessingFILTER_7_FILTER_7_SFT
        {
            get { return Get<string>("HUD001HProcessingFILTER_7_FILTER_7_SFT"); }
            set { Set("HUD001HProcessingFILTER_7_FILTER_7_SFT", value); }
        }

        public string HUD001HProcessingFILTER_7_FILTER_7_BW
        {
            get { return Get<string>("HUD001HProcessingFILTER_7_FILTER_7_BW"); }
            set { Set("HUD001HProcessingFILTER_7_FILTER_7_BW", value); }
        }

        public decimal HUD001HProcessingFILTER_7_FILTER_7_ENABLE
        {
            get { return Get<decimal>("HUD001HProcessingFILTER_7_FILTER_7_ENABLE"); }
            set { Set("HUD001HProcessingFILTER_7_FILTER_7_ENABLE", value); }
        }
    }

    /// <summary>
    /// The FILTER_8 block (11) of CHUD001HProcessing.
    /// </summary>
    public class CHUD001HProcessingFILTER_8 : CEPABlock
    {
        protected override UInt16 BlockNumber { get { return 11; } }

        public CHUD001HProcessingFILTER_8()
        {
            Parameter<decimal>("HUD001HProcessingFILTER_8_FILTER_8_TYPE", 1, 0, 0m);
            Parameter<string>("HUD001HProcessingFILTER_8_FILTER_8_FCY", 2, 0, "");
            Parameter<string>("HUD001HProcessingFILTER_8_FILTER_8_GAIN", 3, 0, "");
            Parameter<string>("HUD001HProcessingFILTER_8_FILTER_8_SLOPE", 4, 0, "");
            Parameter<string>("HUD001HProcessingFILTER_8_FILTER_8_SFT", 5, 0, "");
            Parameter<string>("HUD001HProcessingFILTER_8_FILTER_8_BW", 6, 0, "");
            Parameter<decimal>("HUD001HProcessingFILTER_8_FILTER_8_ENABLE", 7, 0, 0m);
        }

        public decimal HUD001HProcessingFILTER_8_FILTER_8_TYPE
        {
            get { return Get<decimal>("HUD001HProcessingFILTER_8_FILTER_8_TYPE"); }
            set { Set("HUD001HProcessingFILTER_8_FILTER_8_TYPE", value); }
        }

        public string HUD001HProcessingFILTER_8_FILTER_8_FCY
        {
            get { return Get<string>("HUD001HProcessingFILTER_8_FILTER_8_FCY"); }
            set { Set("HUD001HProcessingFILTER_8_FILTER_8_FCY", value); }
        }

        public string HUD001HProcessingFILTER_8_FILTER_8_GAIN
        {
            get { return Get<string>("HUD001HProcessingFILTER_8_FILTER_8_GAIN"); }
            set { Set("HUD001HProcessingFILTER_8_FILTER_8_GAIN", value); }
        }

        public string HUD001HProcessingFILTER_8_FILTER_8_SLOPE
        {
            get { return Get<string>("HUD001HProcessingFILTER_8_FILTER_8_SLOPE"); }
            set { Set("HUD001HProcessingFILTER_8_FILTER_8_SLOPE", value); }
        }

        public string HUD001HProcessingFILTER_8_FILTER_8_SFT
        {
            get { return Get<string>("HUD001HProcessingFILTER_8_FILTER_8_SFT"); }
            set { Set("HUD001HProcessingFILTER_8_FILTER_8_SFT", value); }
        }

        public string HUD001HProcessingFILTER_8_FILTER_8_BW
        {
            get { return Get<string>("HUD001HProcessingFILTER_8_FILTER_8_BW"); }
            set { Set("HUD001HProcessingFILTER_8_FILTER_8_BW", value); }
        }

        public decimal HUD001HProcessingFILTER_8_FILTER_8_ENABLE
        {
            get { return Get<decimal>("HUD001HProcessingFILTER_8_FILTER_8_ENABLE"); }
            set { Set("HUD001HProcessingFILTER_8_FILTER_8_ENABLE", value); }
        }
    }

    /// <summary>
    /// The FILTER_9 block (12) of CHUD001HProcessing.
    /// </summary>
    public class CHUD001HProcessingFILTER_9 : CEPABlock
    {
        protected override UInt16 BlockNumber { get { return 12; } }

        public CHUD001HProcessingFILTER_9()
        {
            Parameter<decimal>("HUD001HProcessingFILTER_9_FILTER_9_TYPE", 1, 0, 0m);
            Parameter<string>("HUD001HProcessingFILTER_9_FILTER_9_FCY", 2, 0, "");
            Parameter<string>("HUD001HProcessingFILTER_9_FILTER_9_GAIN", 3, 0, "");
            Parameter<string>("HUD001HProcessingFILTER_9_FILTER_9_SLOPE", 4, 0, "");
            Parameter<string>("HUD001HProcessingFILTER_9_FILTER_9_SFT", 5, 0, "");
            Parameter<string>("HUD001HProcessingFILTER_9_FILTER_9_BW", 6, 0, "");
            Parameter<decimal>("HUD001HProcessingFILTER_9_FILTER_9_ENABLE", 7, 0, 0m);
        }

        public decimal HUD001HProcessingFILTER_9_FILTER_9_TYPE
        {
            get { return Get<decimal>("HUD001HProcessingFILTER_9_FILTER_9_TYPE"); }
            set { Set("HUD001HProcessingFILTER_9_FILTER_9_TYPE", value); }
        }

        public string HUD001HProcessingFILTER_9_FILTER_9_FCY
        {
            get { return Get<string>("HUD001HProcessingFILTER_9_FILTER_9_FCY"); }
            set { Set("HUD001HProcessingFILTER_9_FILTER_9_FCY", value); }
        }

        public string HUD001HProcessingFILTER_9_FILTER_9_GAIN
        {
            get { return Get<string>("HUD001HProcessingFILTER_9_FILTER_9_GAIN"); }
            set { Set("HUD001HProcessingFILTER_9_FILTER_9_GAIN", value); }
        }

        public string HUD001HProcessingFILTER_9_FILTER_9_SLOPE
        {
            get { return Get<string>("HUD001HProcessingFILTER_9_FILTER_9_SLOPE"); }
            set { Set("HUD001HProcessingFILTER_9_FILTER_9_SLOPE", value); }
        }

        public string HUD001HProcessingFILTER_9_FILTER_9_SFT
        {
            get { return Get<string>("HUD001HProcessingFILTER_9_FILTER_9_SFT"); }
            set { Set("HUD001HProcessingFILTER_9_FILTER_9_SFT", value); }
        }

        public string HUD001HProcessingFILTER_9_FILTER_9_BW
        {
            get { return Get<string>("HUD001HProcessingFILTER_9_FILTER_9_BW"); }
            set { Set("HUD001HProcessingFILTER_9_FILTER_9_BW", value); }
        }

        public decimal HUD001HProcessingFILTER_9_FILTER_9_ENABLE
        {
            get { return Get<decimal>("HUD001HProcessingFILTER_9_FILTER_9_ENABLE"); }
            set { Set("HUD001HProcessingFILTER_9_FILTER_9_ENABLE", value); }
        }
    }

    /// <summary>
    /// The FILTER_10 block (13) of CHUD001HProcessing.
    /// </summary>
    public class CHUD001HProcessingFILTER_10 : CEPABlock
    {
        protected override UInt16 BlockNumber { get { return 13; } }

        public CHUD001HProcessingFILTER_10()
        {
            Parameter<decimal>("HUD001HProcessingFILTER_10_FILTER_10_TYPE", 1, 0, 0m);
            Parameter<string>("HUD001HProcessingFILTER_10_FILTER_10_FCY", 2, 0, "");
            Parameter<string>("HUD001HProcessingFILTER_10_FILTER_10_GAIN", 3, 0, "");
            Parameter<string>("HUD001HProcessingFILTER_10_FILTER_10_SLOPE", 4, 0, "");
            Parameter<string>("HUD001HProcessingFILTER_10_FILTER_10_SFT", 5, 0, "");
            Parameter<string>("HUD001HProcessingFILTER_10_FILTER_10_BW", 6, 0, "");
            Parameter<decimal>("HUD001HProcessingFILTER_10_FILTER_10_ENABLE", 7, 0, 0m);
        }

        public decimal HUD001HProcessingFILTER_10_FILTER_10_TYPE
        {
            get { return Get<decimal>("HUD001HProcessingFILTER_10_FILTER_10_TYPE"); }
            set { Set("HUD001HProcessingFILTER_10_FILTER_10_TYPE", value); }
        }

        public string HUD001HProcessingFILTER_10_FILTER_10_FCY
        {
            get { return Get<string>("HUD001HProcessingFILTER_10_FILTER_10_FCY"); }
            set { Set("HUD001HProcessingFILTER_10_FILTER_10_FCY", value); }
        }

        public string HUD001HProcessingFILTER_10_FILTER_10_GAIN
        {
            get { return Get<string>("HUD001HProcessingFILTER_10_FILTER_10_GAIN"); }
            set { Set("HUD001HProcessingFILTER_10_FILTER_10_GAIN", value); }
        }

        public string HUD001HProcessingFILTER_10_FILTER_10_SLOPE
        {
            get { return Get<string>("HUD001HProcessingFILTER_10_FILTER_10_SLOPE"); }
            set { Set("HUD001HProcessingFILTER_10_FILTER_10_SLOPE", value); }
        }

        public string HUD001HProcessingFILTER_10_FILTER_10_SFT
        {
            get { return Get<string>("HUD001HProcessingFILTER_10_FILTER_10_SFT"); }
            set { Set("HUD001HProcessingFILTER_10_FILTER_10_SFT", value); }
        }

        public string HUD001HProcessingFILTER_10_FILTER_10_BW
        {
            get { return Get<string>("HUD001HProcessingFILTER_10_FILTER_10_BW"); }
            set { Set("HUD001HProcessingFILTER_10_FILTER_10_BW", value); }
        }

        public decimal HUD001HProcessingFILTER_10_FILTER_10_ENABLE
        {
            get { return Get<decimal>("HUD001HProcessingFILTER_10_FILTER_10_ENABLE"); }
            set { Set("HUD001HProcessingFILTER_10_FILTER_10_ENABLE", value); }
        }
    }

    /// <summary>
    /// The FILTER_11 block (14) of CHUD001HProcessing.
    /// </summary>
    public class CHUD001HProcessingFILTER_11 : CEPABlock
    {
        protected override UInt16 BlockNumber { get { return 14; } }

        public CHUD001HProcessingFILTER_11()
        {
            Parameter<decimal>("HUD001HProcessingFILTER_11_FILTER_11_TYPE", 1, 0, 0m);
            Parameter<string>("HUD001HProcessingFILTER_11_FILTER_11_FCY", 2, 0, "");
            Parameter<string>("HUD001HProcessingFILTER_11_FILTER_11_GAIN", 3, 0, "");
            Parameter<string>("HUD001HProcessingFILTER_11_FILTER_11_SLOPE", 4, 0, "");
            Parameter<string>("HUD001HProcessingFILTER_11_FILTER_11_SFT", 5, 0, "");
            Parameter<string>("HUD001HProcessingFILTER_11_FILTER_11_BW", 6, 0, "");
            Parameter<decimal>("HUD001HProcessingFILTER_11_FILTER_11_ENABLE", 7, 0, 0m);
        }

        public decimal HUD001HProcessingFILTER_11_FILTER_11_TYPE
        {
            get { return Get<decimal>("HUD001HProcessingFILTER_11_FILTER_11_TYPE"); }
            set { Set("HUD001HProcessingFILTER_11_FILTER_11_TYPE", value); }
        }

        public string HUD001HProcessingFILTER_11_FILTER_11_FCY
        {
            get { return Get<string>("HUD001HProcessingFILTER_11_FILTER_11_FCY"); }
            set { Set("HUD001HProcessingFILTER_11_FILTER_11_FCY", value); }
        }

        public string HUD001HProcessingFILTER_11_FILTER_11_GAIN
        {
            get { return Get<string>("HUD001HProcessingFILTER_11_FILTER_11_GAIN"); }
            set { Set("HUD001HProcessingFILTER_11_FILTER_11_GAIN", value); }
        }

        public string HUD001HProcessingFILTER_11_FILTER_11_SLOPE
        {
            get { return Get<string>("HUD001HProcessingFILTER_11_FILTER_11_SLOPE"); }
            set { Set("HUD001HProcessingFILTER_11_FILTER_11_SLOPE", value); }
        }

        public string HUD001HProcessingFILTER_11_FILTER_11_SFT
        {
            get { return Get<string>("HUD001HProcessingFILTER_11_FILTER_11_SFT"); }
            set { Set("HUD001HProcessingFILTER_11_FILTER_11_SFT", value); }
        }

        public string HUD001HProcessingFILTER_11_FILTER_11_BW
        {
            get { return Get<string>("HUD001HProcessingFILTER_11_FILTER_11_BW"); }
            set { Set("HUD001HProcessingFILTER_11_FILTER_11_BW", value); }
        }

        public decimal HUD001HProcessingFILTER_11_FILTER_11_ENABLE
        {
            get { return Get<decimal>("HUD001HProcessingFILTER_11_FILTER_11_ENABLE"); }
            set { Set("HUD001HProcessingFILTER_11_FILTER_11_ENABLE", value); }
        }
    }

    /// <summary>
    /// The FILTER_12 block (15) of CHUD001HProcessing.
    /// </summary>
    public class CHUD001HProcessingFILTER_12 : CEPABlock
    {
        protected override UInt16 BlockNumber { get { return 15; } }

        public CHUD001HProcessingFILTER_12()
        {
            Parameter<decimal>("HUD001HProcessingFILTER_12_FILTER_12_TYPE", 1, 0, 0m);
            Parameter<string>("HUD001HProcessingFILTER_12_FILTER_12_FCY", 2, 0, "");
            Parameter<string>("HUD001HProcessingFILTER_12_FILTER_12_GAIN", 3, 0, "");
            Parameter<string>("HUD001HProcessingFILTER_12_FILTER_12_SLOPE", 4, 0, "");
            Parameter<string>("HUD001HProcessingFILTER_12_FILTER_12_SFT", 5, 0, "");
            Parameter<string>("HUD001HProcessingFILTER_12_FILTER_12_BW", 6, 0, "");
            Parameter<decimal>("HUD001HProcessingFILTER_12_FILTER_12_ENABLE", 7, 0, 0m);
        }

        public decimal HUD001HProcessingFILTER_12_FILTER_12_TYPE
        {
            get { return Get<decimal>("HUD001HProcessingFILTER_12_FILTER_12_TYPE"); }
            set { Set("HUD001HProcessingFILTER_12_FILTER_12_TYPE", value); }
        }

        public string HUD001HProcessingFILTER_12_FILTER_12_FCY
        {
            get { return Get<string>("HUD001HProcessingFILTER_12_FILTER_12_FCY"); }
            set { Set("HUD001HProcessingFILTER_12_FILTER_12_FCY", value); }
        }

        public string HUD001HProcessingFILTER_12_FILTER_12_GAIN
        {
            get { return Get<string>("HUD001HProcessingFILTER_12_FILTER_12_GAIN"); }
            set { Set("HUD001HProcessingFILTER_12_FILTER_12_GAIN", value); }
        }

        public string HUD001HProcessingFILTER_12_FILTER_12_SLOPE
        {
            get { return Get<string>("HUD001HProcessingFILTER_12_FILTER_12_SLOPE"); }
            set { Set("HUD001HProcessingFILTER_12_FILTER_12_SLOPE", value); }
        }

        public string HUD001HProcessingFILTER_12_FILTER_12_SFT
        {
            get { return Get<string>("HUD001HProcessingFILTER_12_FILTER_12_SFT"); }
            set { Set("HUD001HProcessingFILTER_12_FILTER_12_SFT", value); }
        }

        public string HUD001HProcessingFILTER_12_FILTER_12_BW
        {
            get { return Get<string>("HUD001HProcessingFILTER_12_FILTER_12_BW"); }
            set { Set("HUD001HProcessingFILTER_12_FILTER_12_BW", value); }
        }

        public decimal HUD001HProcessingFILTER_12_FILTER_12_ENABLE
        {
            get { return Get<decimal>("HUD001HProcessingFILTER_12_FILTER_12_ENABLE"); }
            set { Set("HUD001HProcessingFILTER_12_FILTER_12_ENABLE", value); }
        }
    }

    /// <summary>
    /// The FILTER_13 block (16) of CHUD001HProcessing.
    /// </summary>
    public class CHUD001HProcessingFILTER_13 : CEPABlock
    {
        protected override UInt16 BlockNumber { get { return 16; } }

        public CHUD001HProcessingFILTER_13()
        {
            Parameter<decimal>("HUD001HProcessingFILTER_13_FILTER_13_TYPE", 1, 0, 0m);
            Parameter<string>("HUD001HProcessingFILTER_13_FILTER_13_FCY", 2, 0, "");
            Parameter<string>("HUD001HProcessingFILTER_13_FILTER_13_GAIN", 3, 0, "");
            Parameter<string>("HUD001HProcessingFILTER_13_FILTER_13_SLOPE", 4, 0, "");
            Parameter<string>("HUD001HProcessingFILTER_13_FILTER_13_SFT", 5, 0, "");
            Parameter<string>("HUD001HProcessingFILTER_13_FILTER_13_BW", 6, 0, "");
            Parameter<decimal>("HUD001HProcessingFILTER_13_FILTER_13_ENABLE", 7, 0, 0m);
        }

        public decimal HUD001HProcessingFILTER_13_FILTER_13_TYPE
        {
            get { return Get<decimal>("HUD001HProcessingFILTER_13_FILTER_13_TYPE"); }
            set { Set("HUD001HProcessingFILTER_13_FILTER_13_TYPE", value); }
        }

        public string HUD001HProcessingFILTER_13_FILTER_13_FCY
        {
            get { return Get<string>("HUD001HProcessingFILTER_13_FILTER_13_FCY"); }
            set { Set("HUD001HProcessingFILTER_13_FILTER_13_FCY", value); }
        }

        public string HUD001HProcessingFILTER_13_FILTER_13_GAIN
        {
            get { return Get<string>("HUD001HProcessingFILTER_13_FILTER_13_GAIN"); }
            set { Set("HUD001HProcessingFILTER_13_FILTER_13_GAIN", value); }
        }

        public string HUD001HProcessingFILTER_13_FILTER_13_SLOPE
        {
            get { return Get<string>("HUD001HProcessingFILTER_13_FILTER_13_SLOPE"); }
            set { Set("HUD001HProcessingFILTER_13_FILTER_13_SLOPE", value); }
        }

        public string HUD001HProcessingFILTER_13_FILTER_13_SFT
        {
            get { return Get<string>("HUD001HProcessingFILTER_13_FILTER_13_SFT"); }
            set { Set("HUD001HProcessingFILTER_13_FILTER_13_SFT", value); }
        }

        public string HUD001HProcessingFILTER_13_FILTER_13_BW
        {
            get { return Get<string>("HUD001HProcessingFILTER_13_FILTER_13_BW"); }
            set { Set("HUD001HProcessingFILTER_13_FILTER_13_BW", value); }
        }

        public decimal HUD001HProcessingFILTER_13_FILTER_13_ENABLE
        {
            get { return Get<decimal>("HUD001HProcessingFILTER_13_FILTER_13_ENABLE"); }
            set { Set("HUD001HProcessingFILTER_13_FILTER_13_ENABLE", value); }
        }
    }

    /// <summary>
    /// The FILTER_14 block (17) of CHUD001HProcessing.
    /// </summary>
    public class CHUD001HProcessingFILTER_14 : CEPABlock
    {
        protected override UInt16 BlockNumber { get { return 17; } }

        public CHUD001HProcessingFILTER_14()
        {
            Parameter<decimal>("HUD001HProcessingFILTER_14_FILTER_14_TYPE", 1, 0, 0m);
            Parameter<string>("HUD001HProcessingFILTER_14_FILTER_14_FCY", 2, 0, "");
            Parameter<string>("HUD001HProcessingFILTER_14_FILTER_14_GAIN", 3, 0, "");
            Parameter<string>("HUD001HProcessingFILTER_14_FILTER_14_SLOPE", 4, 0, "");
            Parameter<string>("HUD001HProcessingFILTER_14_FILTER_14_SFT", 5, 0, "");
            Parameter<string>("HUD001HProcessingFILTER_14_FILTER_14_BW", 6, 0, "");
            Parameter<decimal>("HUD001HProcessingFILTER_14_FILTER_14_ENABLE", 7, 0, 0m);
        }

        public decimal HUD001HProcessingFILTER_14_FILTER_14_TYPE
        {
            get { return Get<decimal>("HUD001HProcessingFILTER_14_FILTER_14_TYPE"); }
            set { Set("HUD001HProcessingFILTER_14_FILTER_14_TYPE", value); }
        }

        public string HUD001HProcessingFILTER_14_FILTER_14_FCY
        {
            get { return Get<string>("HUD001HProcessingFILTER_14_FILTER_14_FCY"); }
            set { Set("HUD001HProcessingFILTER_14_FILTER_14_FCY", value); }
        }

        public string HUD001HProcessingFILTER_14_FILTER_14_GAIN
        {
            get { return Get<string>("HUD001HProcessingFILTER_14_FILTER_14_GAIN"); }
            set { Set("HUD001HProcessingFILTER_14_FILTER_14_GAIN", value); }
        }

        public string HUD001HProcessingFILTER_14_FILTER_14_SLOPE
        {
            get { return Get<string>("HUD001HProcessingFILTER_14_FILTER_14_SLOPE"); }
            set { Set("HUD001HProcessingFILTER_14_FILTER_14_SLOPE", value); }
        }

        public string HUD001HProcessingFILTER_14_FILTER_14_SFT
        {
            get { return Get<string>("HUD001HProcessingFILTER_14_FILTER_14_SFT"); }
            set { Set("HUD001HProcessingFILTER_14_FILTER_14_SFT", value); }
        }

        public string HUD001HProcessingFILTER_14_FILTER_14_BW
        {
            get { return Get<string>("HUD001HProcessingFILTER_14_FILTER_14_BW"); }
            set { Set("HUD001HProcessingFILTER_14_FILTER_14_BW", value); }
        }

        public decimal HUD001HProcessingFILTER_14_FILTER_14_ENABLE
        {
            get { return Get<decimal>("HUD001HProcessingFILTER_14_FILTER_14_ENABLE"); }
            set { Set("HUD001HProcessingFILTER_14_FILTER_14_ENABLE", value); }
        }
    }

    /// <summary>
    /// The FILTER_15 block (18) of CHUD001HProcessing.
    /// </summary>
    public class CHUD001HProcessingFILTER_15 : CEPABlock
    {
        protected override UInt16 BlockNumber { get { return 18; } }

        public CHUD001HProcessingFILTER_15()
        {
            Parameter<decimal>("HUD001HProcessingFILTER_15_FILTER_15_TYPE", 1, 0, 0m);
            Parameter<string>("HUD001HProcessingFILTER_15_FILTER_15_FCY", 2, 0, "");
            Parameter<string>("HUD001HProcessingFILTER_15_FILTER_15_GAIN", 3, 0, "");
            Parameter<string>("HUD001HProcessingFILTER_15_FILTER_15_SLOPE", 4, 0, "");
            Parameter<string>("HUD001HProcessingFILTER_15_FILTER_15_SFT", 5, 0, "");
            Parameter<string>("HUD001HProcessingFILTER_15_FILTER_15_BW", 6, 0, "");
            Parameter<decimal>("HUD001HProcessingFILTER_15_FILTER_15_ENABLE", 7, 0, 0m);
        }

        public decimal HUD001HProcessingFILTER_15_FILTER_15_TYPE
        {
            get { return Get<decimal>("HUD001HProcessingFILTER_15_FILTER_15_TYPE"); }
            set { Set("HUD001HProcessingFILTER_15_FILTER_15_TYPE", value); }
        }

        public string HUD001HProcessingFILTER_15_FILTER_15_FCY
        {
            get { return Get<string>("HUD001HProcessingFILTER_15_FILTER_15_FCY"); }
            set { Set("HUD001HProcessingFILTER_15_FILTER_15_FCY", value); }
        }

        public string HUD001HProcessingFILTER_15_FILTER_15_GAIN
        {
            get { return Get<string>("HUD001HProcessingFILTER_15_FILTER_15_GAIN"); }
            set { Set("HUD001HProcessingFILTER_15_FILTER_15_GAIN", value); }
        }

        public string HUD001HProcessingFILTER_15_FILTER_15_SLOPE
        {
            get { return Get<string>("HUD001HProcessingFILTER_15_FILTER_15_SLOPE"); }
            set { Set("HUD001HProcessingFILTER_15_FILTER_15_SLOPE", value); }
        }

        public string HUD001HProcessingFILTER_15_FILTER_15_SFT
        {
            get { return Get<string>("HUD001HProcessingFILTER_15_FILTER_15_SFT"); }
            set { Set("HUD001HProcessingFILTER_15_FILTER_15_SFT", value); }
        }

        public string HUD001HProcessingFILTER_15_FILTER_15_BW
        {
            get { return Get<string>("HUD001HProcessingFILTER_15_FILTER_15_BW"); }
            set { Set("HUD001HProcessingFILTER_15_FILTER_15_BW", value); }
        }

        public decimal HUD001HProcessingFILTER_15_FILTER_15_ENABLE
        {
            get { return Get<decimal>("HUD001HProcessingFILTER_15_FILTER_15_ENABLE"); }
            set { Set("HUD001HProcessingFILTER_15_FILTER_15_ENABLE", value); }
        }
    }
}
