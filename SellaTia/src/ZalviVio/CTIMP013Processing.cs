using System;

namespace ZalviVio
{
    /// <summary>
    /// Version-4 EPA block TIMP013Processing, endpoint type 9.
    /// </summary>
    public class CTIMP013Processing : CEPABlock
    {
        public CTIMP013Processing() : base(9)
        {
        }

        public CTIMP013ProcessingLEVEL TIMP013ProcessingLEVEL { get; set; } = new CTIMP013ProcessingLEVEL();

        public CTIMP013ProcessingDELAY TIMP013ProcessingDELAY { get; set; } = new CTIMP013ProcessingDELAY();

        public CTIMP013ProcessingCOMPRESSOR TIMP013ProcessingCOMPRESSOR { get; set; } = new CTIMP013ProcessingCOMPRESSOR();

        public CTIMP013ProcessingFILTER_1 TIMP013ProcessingFILTER_1 { get; set; } = new CTIMP013ProcessingFILTER_1();

        public CTIMP013ProcessingFILTER_2 TIMP013ProcessingFILTER_2 { get; set; } = new CTIMP013ProcessingFILTER_2();

        public CTIMP013ProcessingFILTER_3 TIMP013ProcessingFILTER_3 { get; set; } = new CTIMP013ProcessingFILTER_3();

        public CTIMP013ProcessingFILTER_4 TIMP013ProcessingFILTER_4 { get; set; } = new CTIMP013ProcessingFILTER_4();

        public CTIMP013ProcessingFILTER_5 TIMP013ProcessingFILTER_5 { get; set; } = new CTIMP013ProcessingFILTER_5();

        public CTIMP013ProcessingFILTER_6 TIMP013ProcessingFILTER_6 { get; set; } = new CTIMP013ProcessingFILTER_6();

        public CTIMP013ProcessingFILTER_7 TIMP013ProcessingFILTER_7 { get; set; } = new CTIMP013ProcessingFILTER_7();

        public CTIMP013ProcessingFILTER_8 TIMP013ProcessingFILTER_8 { get; set; } = new CTIMP013ProcessingFILTER_8();

        public CTIMP013ProcessingFILTER_9 TIMP013ProcessingFILTER_9 { get; set; } = new CTIMP013ProcessingFILTER_9();

        public CTIMP013ProcessingFILTER_10 TIMP013ProcessingFILTER_10 { get; set; } = new CTIMP013ProcessingFILTER_10();

        public CTIMP013ProcessingFILTER_11 TIMP013ProcessingFILTER_11 { get; set; } = new CTIMP013ProcessingFILTER_11();

        public CTIMP013ProcessingFILTER_12 TIMP013ProcessingFILTER_12 { get; set; } = new CTIMP013ProcessingFILTER_12();

        public CTIMP013ProcessingFILTER_13 TIMP013ProcessingFILTER_13 { get; set; } = new CTIMP013ProcessingFILTER_13();

        public CTIMP013ProcessingFILTER_14 TIMP013ProcessingFILTER_14 { get; set; } = new CTIMP013ProcessingFILTER_14();

        public CTIMP013ProcessingFILTER_15 TIMP013ProcessingFILTER_15 { get; set; } = new CTIMP013ProcessingFILTER_15();

        public CTIMP013ProcessingFBE_INIT TIMP013ProcessingFBE_INIT { get; set; } = new CTIMP013ProcessingFBE_INIT();

        public CTIMP013ProcessingFBE_NODE_1 TIMP013ProcessingFBE_NODE_1 { get; set; } = new CTIMP013ProcessingFBE_NODE_1();

        public CTIMP013ProcessingFBE_NODE_2 TIMP013ProcessingFBE_NODE_2 { get; set; } = new CTIMP013ProcessingFBE_NODE_2();

        public CTIMP013ProcessingFBE_NODE_3 TIMP013ProcessingFBE_NODE_3 { get; set; } = new CTIMP013ProcessingFBE_NODE_3();

        public CTIMP013ProcessingFBE_NODE_4 TIMP013ProcessingFBE_NODE_4 { get; set; } = new CTIMP013ProcessingFBE_NODE_4();

        public CTIMP013ProcessingFBE_NODE_5 TIMP013ProcessingFBE_NODE_5 { get; set; } = new CTIMP013ProcessingFBE_NODE_5();

        public CTIMP013ProcessingFBE_NODE_6 TIMP013ProcessingFBE_NODE_6 { get; set; } = new CTIMP013ProcessingFBE_NODE_6();

        public CTIMP013ProcessingFBE_NODE_7 TIMP013ProcessingFBE_NODE_7 { get; set; } = new CTIMP013ProcessingFBE_NODE_7();

        public CTIMP013ProcessingFBE_NODE_8 TIMP013ProcessingFBE_NODE_8 { get; set; } = new CTIMP013ProcessingFBE_NODE_8();

        public CTIMP013ProcessingFBE_NODE_9 TIMP013ProcessingFBE_NODE_9 { get; set; } = new CTIMP013ProcessingFBE_NODE_9();

        public CTIMP013ProcessingFBE_NODE_10 TIMP013ProcessingFBE_NODE_10 { get; set; } = new CTIMP013ProcessingFBE_NODE_10();

        public CTIMP013ProcessingFBE_NODE_11 TIMP013ProcessingFBE_NODE_11 { get; set; } = new CTIMP013ProcessingFBE_NODE_11();

        public CTIMP013ProcessingFBE_NODE_12 TIMP013ProcessingFBE_NODE_12 { get; set; } = new CTIMP013ProcessingFBE_NODE_12();

        public CTIMP013ProcessingFBE_NODE_13 TIMP013ProcessingFBE_NODE_13 { get; set; } = new CTIMP013ProcessingFBE_NODE_13();

        public CTIMP013ProcessingFBE_NODE_14 TIMP013ProcessingFBE_NODE_14 { get; set; } = new CTIMP013ProcessingFBE_NODE_14();

        public CTIMP013ProcessingFBE_NODE_15 TIMP013ProcessingFBE_NODE_15 { get; set; } = new CTIMP013ProcessingFBE_NODE_15();

        public CTIMP013ProcessingFBE_NODE_16 TIMP013ProcessingFBE_NODE_16 { get; set; } = new CTIMP013ProcessingFBE_NODE_16();

        public CTIMP013ProcessingFBE TIMP013ProcessingFBE { get; set; } = new CTIMP013ProcessingFBE();
    }

    /// <summary>
    /// Sub-block LEVEL (1) of TIMP013Processing.
    /// </summary>
    public class CTIMP013ProcessingLEVEL : CEPAParameters
    {
        public CTIMP013ProcessingLEVEL() : base(1,
            P(nameof(TIMP013ProcessingLEVEL_LEVEL_GAIN), 1, 7),
            P(nameof(TIMP013ProcessingLEVEL_LEVEL_MUTE), 2, 3),
            P(nameof(TIMP013ProcessingLEVEL_LEVEL_MAX_GAIN), 6, 6),
            P(nameof(TIMP013ProcessingLEVEL_LEVEL_MIN_GAIN), 7, 6),
            P(nameof(TIMP013ProcessingLEVEL_LEVEL_LABEL), 8, 129))
        {
        }

        public decimal TIMP013ProcessingLEVEL_LEVEL_GAIN { get; set; }

        public byte TIMP013ProcessingLEVEL_LEVEL_MUTE { get; set; }

        public decimal TIMP013ProcessingLEVEL_LEVEL_MAX_GAIN { get; set; }

        public decimal TIMP013ProcessingLEVEL_LEVEL_MIN_GAIN { get; set; }

        public string TIMP013ProcessingLEVEL_LEVEL_LABEL { get; set; }
    }

    /// <summary>
    /// Sub-block DELAY (2) of TIMP013Processing.
    /// </summary>
    public class CTIMP013ProcessingDELAY : CEPAParameters
    {
        public CTIMP013ProcessingDELAY() : base(2,
            P(nameof(TIMP013ProcessingDELAY_DELAY_ENABLE), 1, 3),
            P(nameof(TIMP013ProcessingDELAY_DELAY_VALUE), 2, 8))
        {
        }

        public byte TIMP013ProcessingDELAY_DELAY_ENABLE { get; set; }

        public decimal TIMP013ProcessingDELAY_DELAY_VALUE { get; set; }
    }

    /// <summary>
    /// Sub-block COMPRESSOR (3) of TIMP013Processing.
    /// </summary>
    public class CTIMP013ProcessingCOMPRESSOR : CEPAParameters
    {
        public CTIMP013ProcessingCOMPRESSOR() : base(3,
            P(nameof(TIMP013ProcessingCOMPRESSOR_COMPRESSOR_ENABLE), 1, 3),
            P(nameof(TIMP013ProcessingCOMPRESSOR_COMPRESSOR_GROUP), 2, 5),
            P(nameof(TIMP013ProcessingCOMPRESSOR_COMPRESSOR_POST_GAIN), 3, 6),
            P(nameof(TIMP013ProcessingCOMPRESSOR_COMPRESSOR_THRESHOLD), 4, 7),
            P(nameof(TIMP013ProcessingCOMPRESSOR_COMPRESSOR_ATTACK), 5, 7),
            P(nameof(TIMP013ProcessingCOMPRESSOR_COMPRESSOR_RATIO), 6, 6),
            P(nameof(TIMP013ProcessingCOMPRESSOR_COMPRESSOR_RELEASE), 7, 8),
            P(nameof(TIMP013ProcessingCOMPRESSOR_COMPRESSOR_DELAY_ENABLE), 8, 3),
            P(nameof(TIMP013ProcessingCOMPRESSOR_COMPRESSOR_DELAY), 9, 8))
        {
        }

        public byte TIMP013ProcessingCOMPRESSOR_COMPRESSOR_ENABLE { get; set; }

        public byte TIMP013ProcessingCOMPRESSOR_COMPRESSOR_GROUP { get; set; }

        public decimal TIMP013ProcessingCOMPRESSOR_COMPRESSOR_POST_GAIN { get; set; }

        public decimal TIMP013ProcessingCOMPRESSOR_COMPRESSOR_THRESHOLD { get; set; }

        public decimal TIMP013ProcessingCOMPRESSOR_COMPRESSOR_ATTACK { get; set; }

        public byte TIMP013ProcessingCOMPRESSOR_COMPRESSOR_RATIO { get; set; }

        public ushort TIMP013ProcessingCOMPRESSOR_COMPRESSOR_RELEASE { get; set; }

        public byte TIMP013ProcessingCOMPRESSOR_COMPRESSOR_DELAY_ENABLE { get; set; }

        public decimal TIMP013ProcessingCOMPRESSOR_COMPRESSOR_DELAY { get; set; }
    }

    /// <summary>
    /// Sub-block FILTER_1 (4) of TIMP013Processing.
    /// </summary>
    public class CTIMP013ProcessingFILTER_1 : CEPAParameters
    {
        public CTIMP013ProcessingFILTER_1() : base(4,
            P(nameof(TIMP013ProcessingFILTER_1_FILTER_1_TYPE), 1, 3),
            P(nameof(TIMP013ProcessingFILTER_1_FILTER_1_FCY), 2, 10),
            P(nameof(TIMP013ProcessingFILTER_1_FILTER_1_GAIN), 3, 7),
            P(nameof(TIMP013ProcessingFILTER_1_FILTER_1_SLOPE), 4, 7),
            P(nameof(TIMP013ProcessingFILTER_1_FILTER_1_BW), 6, 7),
            P(nameof(TIMP013ProcessingFILTER_1_FILTER_1_ENABLE), 7, 6))
        {
        }

        public byte TIMP013ProcessingFILTER_1_FILTER_1_TYPE { get; set; }

        public string TIMP013ProcessingFILTER_1_FILTER_1_FCY { get; set; }

        public string TIMP013ProcessingFILTER_1_FILTER_1_GAIN { get; set; }

        public string TIMP013ProcessingFILTER_1_FILTER_1_SLOPE { get; set; }

        public string TIMP013ProcessingFILTER_1_FILTER_1_BW { get; set; }

        public byte TIMP013ProcessingFILTER_1_FILTER_1_ENABLE { get; set; }
    }

    /// <summary>
    /// Sub-block FILTER_2 (5) of TIMP013Processing.
    /// </summary>
    public class CTIMP013ProcessingFILTER_2 : CEPAParameters
    {
        public CTIMP013ProcessingFILTER_2() : base(5,
            P(nameof(TIMP013ProcessingFILTER_2_FILTER_2_TYPE), 1, 3),
            P(nameof(TIMP013ProcessingFILTER_2_FILTER_2_FCY), 2, 10),
            P(nameof(TIMP013ProcessingFILTER_2_FILTER_2_GAIN), 3, 7),
            P(nameof(TIMP013ProcessingFILTER_2_FILTER_2_SLOPE), 4, 7),
            P(nameof(TIMP013ProcessingFILTER_2_FILTER_2_BW), 6, 7),
            P(nameof(TIMP013ProcessingFILTER_2_FILTER_2_ENABLE), 7, 6))
        {
        }

        public byte TIMP013ProcessingFILTER_2_FILTER_2_TYPE { get; set; }

        public string TIMP013ProcessingFILTER_2_FILTER_2_FCY { get; set; }

        public string TIMP013ProcessingFILTER_2_FILTER_2_GAIN { get; set; }

        public string TIMP013ProcessingFILTER_2_FILTER_2_SLOPE { get; set; }

        public string TIMP013ProcessingFILTER_2_FILTER_2_BW { get; set; }

        public byte TIMP013ProcessingFILTER_2_FILTER_2_ENABLE { get; set; }
    }

    /// <summary>
    /// Sub-block FILTER_3 (6) of TIMP013Processing.
    /// </summary>
    public class CTIMP013ProcessingFILTER_3 : CEPAParameters
    {
        public CTIMP013ProcessingFILTER_3() : base(6,
            P(nameof(TIMP013ProcessingFILTER_3_FILTER_3_TYPE), 1, 3),
            P(nameof(TIMP013ProcessingFILTER_3_FILTER_3_FCY), 2, 10),
            P(nameof(TIMP013ProcessingFILTER_3_FILTER_3_GAIN), 3, 7),
            P(nameof(TIMP013ProcessingFILTER_3_FILTER_3_SLOPE), 4, 7),
            P(nameof(TIMP013ProcessingFILTER_3_FILTER_3_BW), 6, 7),
            P(nameof(TIMP013ProcessingFILTER_3_FILTER_3_ENABLE), 7, 6))
        {
        }

        public byte TIMP013ProcessingFILTER_3_FILTER_3_TYPE { get; set; }

        public string TIMP013ProcessingFILTER_3_FILTER_3_FCY { get; set; }

        public string TIMP013ProcessingFILTER_3_FILTER_3_GAIN { get; set; }

        public string TIMP013ProcessingFILTER_3_FILTER_3_SLOPE { get; set; }

        public string TIMP013ProcessingFILTER_3_FILTER_3_BW { get; set; }

        public byte TIMP013ProcessingFILTER_3_FILTER_3_ENABLE { get; set; }
    }

    /// <summary>
    /// Sub-block FILTER_4 (7) of TIMP013Processing.
    /// </summary>
    public class CTIMP013ProcessingFILTER_4 : CEPAParameters
    {
        public CTIMP013ProcessingFILTER_4() : base(7,
            P(nameof(TIMP013ProcessingFILTER_4_FILTER_4_TYPE), 1, 3),
            P(nameof(TIMP013ProcessingFILTER_4_FILTER_4_FCY), 2, 10),
            P(nameof(TIMP013ProcessingFILTER_4_FILTER_4_GAIN), 3, 7),
            P(nameof(TIMP013ProcessingFILTER_4_FILTER_4_SLOPE), 4, 7),
            P(nameof(TIMP013ProcessingFILTER_4_FILTER_4_BW), 6, 7),
            P(nameof(TIMP013ProcessingFILTER_4_FILTER_4_ENABLE), 7, 6))
        {
        }

        public byte TIMP013ProcessingFILTER_4_FILTER_4_TYPE { get; set; }

        public string TIMP013ProcessingFILTER_4_FILTER_4_FCY { get; set; }

        public string TIMP013ProcessingFILTER_4_FILTER_4_GAIN { get; set; }

        public string TIMP013ProcessingFILTER_4_FILTER_4_SLOPE { get; set; }

        public string TIMP013ProcessingFILTER_4_FILTER_4_BW { get; set; }

        public byte TIMP013ProcessingFILTER_4_FILTER_4_ENABLE { get; set; }
    }

    /// <summary>
    /// Sub-block FILTER_5 (8) of TIMP013Processing.
    /// </summary>
    public class CTIMP013ProcessingFILTER_5 : CEPAParameters
    {
        public CTIMP013ProcessingFILTER_5() : base(8,
            P(nameof(FILTER_5_TYPE), 1, 3),
            P(nameof(FILTER_5_FCY), 2, 32),
            P(nameof(FILTER_5_GAIN), 3, 32),
            P(nameof(FILTER_5_SLOPE), 4, 32),
            P(nameof(FILTER_5_BW), 6, 32),
            P(nameof(FILTER_5_ENABLE), 7, 3))
        {
        }

        public byte FILTER_5_TYPE { get; set; }

        public string FILTER_5_FCY { get; set; }

        public string FILTER_5_GAIN { get; set; }

        public string FILTER_5_SLOPE { get; set; }

        public string FILTER_5_BW { get; set; }

        public byte FILTER_5_ENABLE { get; set; }
    }

    /// <summary>
    /// Sub-block FILTER_6 (9) of TIMP013Processing.
    /// </summary>
    public class CTIMP013ProcessingFILTER_6 : CEPAParameters
    {
        public CTIMP013ProcessingFILTER_6() : base(9,
            P(nameof(FILTER_6_TYPE), 1, 3),
            P(nameof(FILTER_6_FCY), 2, 10),
            P(nameof(FILTER_6_GAIN), 3, 7),
            P(nameof(FILTER_6_SLOPE), 4, 7),
            P(nameof(FILTER_6_BW), 6, 7),
            P(nameof(FILTER_6_ENABLE), 7, 6))
        {
        }

        public byte FILTER_6_TYPE { get; set; }

        public string FILTER_6_FCY { get; set; }

        public string FILTER_6_GAIN { get; set; }

        public string FILTER_6_SLOPE { get; set; }

        public string FILTER_6_BW { get; set; }

        public byte FILTER_6_ENABLE { get; set; }
    }

    /// <summary>
    /// Sub-block FILTER_7 (10) of TIMP013Processing.
    /// </summary>
    public class CTIMP013ProcessingFILTER_7 : CEPAParameters
    {
        public CTIMP013ProcessingFILTER_7() : base(10,
            P(nameof(FILTER_7_TYPE), 1, 3),
            P(nameof(FILTER_7_FCY), 2, 32),
            P(nameof(FILTER_7_GAIN), 3, 7),
            P(nameof(FILTER_7_SLOPE), 4, 7),
            P(nameof(FILTER_7_BW), 6, 7),
            P(nameof(FILTER_7_ENABLE), 7, 6))
        {
        }

        public byte FILTER_7_TYPE { get; set; }

        public string FILTER_7_FCY { get; set; }

        public string FILTER_7_GAIN { get; set; }

        public string FILTER_7_SLOPE { get; set; }

        public string FILTER_7_BW { get; set; }

        public byte FILTER_7_ENABLE { get; set; }
    }

    /// <summary>
    /// Sub-block FILTER_8 (11) of TIMP013Processing.
    /// </summary>
    public class CTIMP013ProcessingFILTER_8 : CEPAParameters
    {
        public CTIMP013ProcessingFILTER_8() : base(11,
            P(nameof(FILTER_8_TYPE), 1, 3),
            P(nameof(FILTER_8_FCY), 2, 10),
            P(nameof(FILTER_8_GAIN), 3, 7),
            P(nameof(FILTER_8_SLOPE), 4, 7),
            P(nameof(FILTER_8_BW), 6, 7),
            P(nameof(FILTER_8_ENABLE), 7, 6))
        {
        }

        public byte FILTER_8_TYPE { get; set; }

        public string FILTER_8_FCY { get; set; }

        public string FILTER_8_GAIN { get; set; }

        public string FILTER_8_SLOPE { get; set; }

        public string FILTER_8_BW { get; set; }

        public byte FILTER_8_ENABLE { get; set; }
    }

    /// <summary>
    /// Sub-block FILTER_9 (12) of TIMP013Processing.
    /// </summary>
    public class CTIMP013ProcessingFILTER_9 : CEPAParameters
    {
        public CTIMP013ProcessingFILTER_9() : base(12,
            P(nameof(FILTER_9_TYPE), 1, 3),
            P(nameof(FILTER_9_FCY), 2, 10),
            P(nameof(FILTER_9_GAIN), 3, 7),
            P(nameof(FILTER_9_SLOPE), 4, 7),
            P(nameof(FILTER_9_BW), 6, 7),
            P(nameof(FILTER_9_ENABLE), 7, 6))
        {
        }

        public byte FILTER_9_TYPE { get; set; }

        public string FILTER_9_FCY { get; set; }

        public string FILTER_9_GAIN { get; set; }

        public string FILTER_9_SLOPE { get; set; }

        public string FILTER_9_BW { get; set; }

        public byte FILTER_9_ENABLE { get; set; }
    }

    /// <summary>
    /// Sub-block FILTER_10 (13) of TIMP013Processing.
    /// </summary>
    public class CTIMP013ProcessingFILTER_10 : CEPAParameters
    {
        public CTIMP013ProcessingFILTER_10() : base(13,
            P(nameof(FILTER_10_TYPE), 1, 3),
            P(nameof(FILTER_10_FCY), 2, 10),
            P(nameof(FILTER_10_GAIN), 3, 7),
            P(nameof(FILTER_10_SLOPE), 4, 7),
            P(nameof(FILTER_10_BW), 6, 7),
            P(nameof(FILTER_10_ENABLE), 7, 6))
        {
        }

        public byte FILTER_10_TYPE { get; set; }

        public string FILTER_10_FCY { get; set; }

        public string FILTER_10_GAIN { get; set; }

        public string FILTER_10_SLOPE { get; set; }

        public string FILTER_10_BW { get; set; }

        public byte FILTER_10_ENABLE { get; set; }
    }

    /// <summary>
    /// Sub-block FILTER_11 (14) of TIMP013Processing.
    /// </summary>
    public class CTIMP013ProcessingFILTER_11 : CEPAParameters
    {
        public CTIMP013ProcessingFILTER_11() : base(14,
            P(nameof(FILTER_11_TYPE), 1, 3),
            P(nameof(FILTER_11_FCY), 2, 10),
            P(nameof(FILTER_11_GAIN), 3, 7),
            P(nameof(FILTER_11_SLOPE), 4, 7),
            P(nameof(FILTER_11_BW), 6, 7),
            P(nameof(FILTER_11_ENABLE), 7, 6))
        {
        }

        public byte FILTER_11_TYPE { get; set; }

        public string FILTER_11_FCY { get; set; }

        public string FILTER_11_GAIN { get; set; }

        public string FILTER_11_SLOPE { get; set; }

        public string FILTER_11_BW { get; set; }

        public byte FILTER_11_ENABLE { get; set; }
    }

    /// <summary>
    /// Sub-block FILTER_12 (15) of TIMP013Processing.
    /// </summary>
    public class CTIMP013ProcessingFILTER_12 : CEPAParameters
    {
        public CTIMP013ProcessingFILTER_12() : base(15,
            P(nameof(FILTER_12_TYPE), 1, 3),
            P(nameof(FILTER_12_FCY), 2, 32),
            P(nameof(FILTER_12_GAIN), 3, 32),
            P(nameof(FILTER_12_SLOPE), 4, 32),
            P(nameof(FILTER_12_BW), 6, 32),
            P(nameof(FILTER_12_ENABLE), 7, 3))
        {
        }

        public byte FILTER_12_TYPE { get; set; }

        public string FILTER_12_FCY { get; set; }

        public string FILTER_12_GAIN { get; set; }

        public string FILTER_12_SLOPE { get; set; }

        public string FILTER_12_BW { get; set; }

        public byte FILTER_12_ENABLE { get; set; }
    }

    /// <summary>
    /// Sub-block FILTER_13 (16) of TIMP013Processing.
    /// </summary>
    public class CTIMP013ProcessingFILTER_13 : CEPAParameters
    {
        public CTIMP013ProcessingFILTER_13() : base(16,
            P(nameof(FILTER_13_TYPE), 1, 3),
            P(nameof(FILTER_13_FCY), 2, 10),
            P(nameof(FILTER_13_GAIN), 3, 7),
            P(nameof(FILTER_13_SLOPE), 4, 7),
            P(nameof(FILTER_13_BW), 6, 7),
            P(nameof(FILTER_13_ENABLE), 7, 6))
        {
        }

        public byte FILTER_13_TYPE { get; set; }

        public string FILTER_13_FCY { get; set; }

        public string FILTER_13_GAIN { get; set; }

        public string FILTER_13_SLOPE { get; set; }

        public string FILTER_13_BW { get; set; }

        public byte FILTER_13_ENABLE { get; set; }
    }

    /// <summary>
    /// Sub-block FILTER_14 (17) of TIMP013Processing.
    /// </summary>
    public class CTIMP013ProcessingFILTER_14 : CEPAParameters
    {
        public CTIMP013ProcessingFILTER_14() : base(17,
            P(nameof(FILTER_14_TYPE), 1, 3),
            P(nameof(FILTER_14_FCY), 2, 10),
            P(nameof(FILTER_14_GAIN), 3, 7),
            P(nameof(FILTER_14_SLOPE), 4, 7),
            P(nameof(FILTER_14_BW), 6, 7),
            P(nameof(FILTER_14_ENABLE), 7, 6))
        {
        }

        public byte FILTER_14_TYPE { get; set; }

        public string FILTER_14_FCY { get; set; }

        public string FILTER_14_GAIN { get; set; }

        public string FILTER_14_SLOPE { get; set; }

        public string FILTER_14_BW { get; set; }

        public byte FILTER_14_ENABLE { get; set; }
    }

    /// <summary>
    /// Sub-block FILTER_15 (18) of TIMP013Processing.
    /// </summary>
    public class CTIMP013ProcessingFILTER_15 : CEPAParameters
    {
        public CTIMP013ProcessingFILTER_15() : base(18,
            P(nameof(FILTER_15_TYPE), 1, 3),
            P(nameof(FILTER_15_FCY), 2, 32),
            P(nameof(FILTER_15_GAIN), 3, 32),
            P(nameof(FILTER_15_SLOPE), 4, 32),
            P(nameof(FILTER_15_BW), 6, 32),
            P(nameof(FILTER_15_ENABLE), 7, 3))
        {
        }

        public byte FILTER_15_TYPE { get; set; }

        public string FILTER_15_FCY { get; set; }

        public string FILTER_15_GAIN { get; set; }

        public string FILTER_15_SLOPE { get; set; }

        public string FILTER_15_BW { get; set; }

        public byte FILTER_15_ENABLE { get; set; }
    }

    /// <summary>
    /// Sub-block FBE_INIT (20) of TIMP013Processing.
    /// </summary>
    public class CTIMP013ProcessingFBE_INIT : CEPAParameters
    {
        public CTIMP013ProcessingFBE_INIT() : base(20,
            P(nameof(FBE_INIT_ACTUAL_FIXED_NODES), 1, 8))
        {
        }

        public decimal FBE_INIT_ACTUAL_FIXED_NODES { get; set; }
    }

    /// <summary>
    /// Sub-block FBE_NODE_1 (21) of TIMP013Processing.
    /// </summary>
    public class CTIMP013ProcessingFBE_NODE_1 : CEPAParameters
    {
        public CTIMP013ProcessingFBE_NODE_1() : base(21,
            P(nameof(FBE_NODE_1_FCY), 1, 8),
            P(nameof(FBE_NODE_1_Q), 2, 8),
            P(nameof(FBE_NODE_1_DEPTH), 3, 8))
        {
        }

        public decimal FBE_NODE_1_FCY { get; set; }

        public decimal FBE_NODE_1_Q { get; set; }

        public decimal FBE_NODE_1_DEPTH { get; set; }
    }

    /// <summary>
    /// Sub-block FBE_NODE_2 (22) of TIMP013Processing.
    /// </summary>
    public class CTIMP013ProcessingFBE_NODE_2 : CEPAParameters
    {
        public CTIMP013ProcessingFBE_NODE_2() : base(22,
            P(nameof(FBE_NODE_2_FCY), 1, 8),
            P(nameof(FBE_NODE_2_Q), 2, 8),
            P(nameof(FBE_NODE_2_DEPTH), 3, 8))
        {
        }

        public decimal FBE_NODE_2_FCY { get; set; }

        public decimal FBE_NODE_2_Q { get; set; }

        public decimal FBE_NODE_2_DEPTH { get; set; }
    }

    /// <summary>
    /// Sub-block FBE_NODE_3 (23) of TIMP013Processing.
    /// </summary>
    public class CTIMP013ProcessingFBE_NODE_3 : CEPAParameters
    {
        public CTIMP013ProcessingFBE_NODE_3() : base(23,
            P(nameof(FBE_NODE_3_FCY), 1, 8),
            P(nameof(FBE_NODE_3_Q), 2, 8),
            P(nameof(FBE_NODE_3_DEPTH), 3, 8))
        {
        }

        public decimal FBE_NODE_3_FCY { get; set; }

        public decimal FBE_NODE_3_Q { get; set; }

        public decimal FBE_NODE_3_DEPTH { get; set; }
    }

    /// <summary>
    /// Sub-block FBE_NODE_4 (24) of TIMP013Processing.
    /// </summary>
    public class CTIMP013ProcessingFBE_NODE_4 : CEPAParameters
    {
        public CTIMP013ProcessingFBE_NODE_4() : base(24,
            P(nameof(FBE_NODE_4_FCY), 1, 8),
            P(nameof(FBE_NODE_4_Q), 2, 8),
            P(nameof(FBE_NODE_4_DEPTH), 3, 8))
        {
        }

        public decimal FBE_NODE_4_FCY { get; set; }

        public decimal FBE_NODE_4_Q { get; set; }

        public decimal FBE_NODE_4_DEPTH { get; set; }
    }

    /// <summary>
    /// Sub-block FBE_NODE_5 (25) of TIMP013Processing.
    /// </summary>
    public class CTIMP013ProcessingFBE_NODE_5 : CEPAParameters
    {
        public CTIMP013ProcessingFBE_NODE_5() : base(25,
            P(nameof(FBE_NODE_5_FCY), 1, 8),
            P(nameof(FBE_NODE_5_Q), 2, 8),
            P(nameof(FBE_NODE_5_DEPTH), 3, 8))
        {
        }

        public decimal FBE_NODE_5_FCY { get; set; }

        public decimal FBE_NODE_5_Q { get; set; }

        public decimal FBE_NODE_5_DEPTH { get; set; }
    }

    /// <summary>
    /// Sub-block FBE_NODE_6 (26) of TIMP013Processing.
    /// </summary>
    public class CTIMP013ProcessingFBE_NODE_6 : CEPAParameters
    {
        public CTIMP013ProcessingFBE_NODE_6() : base(26,
            P(nameof(FBE_NODE_6_FCY), 1, 8),
            P(nameof(FBE_NODE_6_Q), 2, 8),
            P(nameof(FBE_NODE_6_DEPTH), 3, 8))
        {
        }

        public decimal FBE_NODE_6_FCY { get; set; }

        public decimal FBE_NODE_6_Q { get; set; }

        public decimal FBE_NODE_6_DEPTH { get; set; }
    }

    /// <summary>
    /// Sub-block FBE_NODE_7 (27) of TIMP013Processing.
    /// </summary>
    public class CTIMP013ProcessingFBE_NODE_7 : CEPAParameters
    {
        public CTIMP013ProcessingFBE_NODE_7() : base(27,
            P(nameof(FBE_NODE_7_FCY), 1, 8),
            P(nameof(FBE_NODE_7_Q), 2, 8),
            P(nameof(FBE_NODE_7_DEPTH), 3, 8))
        {
        }

        public decimal FBE_NODE_7_FCY { get; set; }

        public decimal FBE_NODE_7_Q { get; set; }

        public decimal FBE_NODE_7_DEPTH { get; set; }
    }

    /// <summary>
    /// Sub-block FBE_NODE_8 (28) of TIMP013Processing.
    /// </summary>
    public class CTIMP013ProcessingFBE_NODE_8 : CEPAParameters
    {
        public CTIMP013ProcessingFBE_NODE_8() : base(28,
            P(nameof(FBE_NODE_8_FCY), 1, 8),
            P(nameof(FBE_NODE_8_Q), 2, 8),
            P(nameof(FBE_NODE_8_DEPTH), 3, 8))
        {
        }

        public decimal FBE_NODE_8_FCY { get; set; }

        public decimal FBE_NODE_8_Q { get; set; }

        public decimal FBE_NODE_8_DEPTH { get; set; }
    }

    /// <summary>
    /// Sub-block FBE_NODE_9 (29) of TIMP013Processing.
    /// </summary>
    public class CTIMP013ProcessingFBE_NODE_9 : CEPAParameters
    {
        public CTIMP013ProcessingFBE_NODE_9() : base(29,
            P(nameof(FBE_NODE_9_FCY), 1, 8),
            P(nameof(FBE_NODE_9_Q), 2, 8),
            P(nameof(FBE_NODE_9_DEPTH), 3, 8))
        {
        }

        public decimal FBE_NODE_9_FCY { get; set; }

        public decimal FBE_NODE_9_Q { get; set; }

        public decimal FBE_NODE_9_DEPTH { get; set; }
    }

    /// <summary>
    /// Sub-block FBE_NODE_10 (30) of TIMP013Processing.
    /// </summary>
    public class CTIMP013ProcessingFBE_NODE_10 : CEPAParameters
    {
        public CTIMP013ProcessingFBE_NODE_10() : base(30,
            P(nameof(FBE_NODE_10_FCY), 1, 10),
            P(nameof(FBE_NODE_10_Q), 2, 3),
            P(nameof(FBE_NODE_10_DEPTH), 3, 4))
        {
        }

        public decimal FBE_NODE_10_FCY { get; set; }

        public byte FBE_NODE_10_Q { get; set; }

        public short FBE_NODE_10_DEPTH { get; set; }
    }

    /// <summary>
    /// Sub-block FBE_NODE_11 (31) of TIMP013Processing.
    /// </summary>
    public class CTIMP013ProcessingFBE_NODE_11 : CEPAParameters
    {
        public CTIMP013ProcessingFBE_NODE_11() : base(31,
            P(nameof(FBE_NODE_11_FCY), 1, 8),
            P(nameof(FBE_NODE_11_Q), 2, 8),
            P(nameof(FBE_NODE_11_DEPTH), 3, 8))
        {
        }

        public decimal FBE_NODE_11_FCY { get; set; }

        public decimal FBE_NODE_11_Q { get; set; }

        public decimal FBE_NODE_11_DEPTH { get; set; }
    }

    /// <summary>
    /// Sub-block FBE_NODE_12 (32) of TIMP013Processing.
    /// </summary>
    public class CTIMP013ProcessingFBE_NODE_12 : CEPAParameters
    {
        public CTIMP013ProcessingFBE_NODE_12() : base(32,
            P(nameof(FBE_NODE_12_FCY), 1, 8),
            P(nameof(FBE_NODE_12_Q), 2, 8),
            P(nameof(FBE_NODE_12_DEPTH), 3, 8))
        {
        }

        public decimal FBE_NODE_12_FCY { get; set; }

        public decimal FBE_NODE_12_Q { get; set; }

        public decimal FBE_NODE_12_DEPTH { get; set; }
    }

    /// <summary>
    /// Sub-block FBE_NODE_13 (33) of TIMP013Processing.
    /// </summary>
    public class CTIMP013ProcessingFBE_NODE_13 : CEPAParameters
    {
        public CTIMP013ProcessingFBE_NODE_13() : base(33,
            P(nameof(FBE_NODE_13_FCY), 1, 8),
            P(nameof(FBE_NODE_13_Q), 2, 8),
            P(nameof(FBE_NODE_13_DEPTH), 3, 8))
        {
        }

        public decimal FBE_NODE_13_FCY { get; set; }

        public decimal FBE_NODE_13_Q { get; set; }

        public decimal FBE_NODE_13_DEPTH { get; set; }
    }

    /// <summary>
    /// Sub-block FBE_NODE_14 (34) of TIMP013Processing.
    /// </summary>
    public class CTIMP013ProcessingFBE_NODE_14 : CEPAParameters
    {
        public CTIMP013ProcessingFBE_NODE_14() : base(34,
            P(nameof(FBE_NODE_14_FCY), 1, 8),
            P(nameof(FBE_NODE_14_Q), 2, 8),
            P(nameof(FBE_NODE_14_DEPTH), 3, 8))
        {
        }

        public decimal FBE_NODE_14_FCY { get; set; }

        public decimal FBE_NODE_14_Q { get; set; }

        public decimal FBE_NODE_14_DEPTH { get; set; }
    }

    /// <summary>
    /// Sub-block FBE_NODE_15 (35) of TIMP013Processing.
    /// </summary>
    public class CTIMP013ProcessingFBE_NODE_15 : CEPAParameters
    {
        public CTIMP013ProcessingFBE_NODE_15() : base(35,
            P(nameof(FBE_NODE_15_FCY), 1, 8),
            P(nameof(FBE_NODE_15_Q), 2, 8),
            P(nameof(FBE_NODE_15_DEPTH), 3, 8))
        {
        }

        public decimal FBE_NODE_15_FCY { get; set; }

        public decimal FBE_NODE_15_Q { get; set; }

        public decimal FBE_NODE_15_DEPTH { get; set; }
    }

    /// <summary>
    /// Sub-block FBE_NODE_16 (36) of TIMP013Processing.
    /// </summary>
    public class CTIMP013ProcessingFBE_NODE_16 : CEPAParameters
    {
        public CTIMP013ProcessingFBE_NODE_16() : base(36,
            P(nameof(FBE_NODE_16_FCY), 1, 8),
            P(nameof(FBE_NODE_16_Q), 2, 8),
            P(nameof(FBE_NODE_16_DEPTH), 3, 8))
        {
        }

        public decimal FBE_NODE_16_FCY { get; set; }

        public decimal FBE_NODE_16_Q { get; set; }

        public decimal FBE_NODE_16_DEPTH { get; set; }
    }

    /// <summary>
    /// Sub-block FBE (37) of TIMP013Processing.
    /// </summary>
    public class CTIMP013ProcessingFBE : CEPAParameters
    {
        public CTIMP013ProcessingFBE() : base(37,
            P(nameof(FBE_TARGET_GAIN_BF), 1, 3),
            P(nameof(FBE_MAX_REQ_FIXED_NODES), 2, 4),
            P(nameof(FBE_DEPTH_MODE), 3, 3),
            P(nameof(FBE_MODE), 4, 3),
            P(nameof(FBE_RING_ELIMINATION), 5, 3),
            P(nameof(FBE_Q), 6, 4),
            P(nameof(FBE_ENABLE), 7, 3))
        {
        }

        public byte FBE_TARGET_GAIN_BF { get; set; }

        public byte FBE_MAX_REQ_FIXED_NODES { get; set; }

        public byte FBE_DEPTH_MODE { get; set; }

        public byte FBE_MODE { get; set; }

        public byte FBE_RING_ELIMINATION { get; set; }

        public byte FBE_Q { get; set; }

        public byte FBE_ENABLE { get; set; }
    }
}
