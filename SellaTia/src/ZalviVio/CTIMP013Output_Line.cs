using System;

namespace ZalviVio
{
    /// <summary>
    /// Version-4 EPA block TIMP013Output_Line, endpoint type 7.
    /// </summary>
    public class CTIMP013Output_Line : CEPABlock
    {
        public CTIMP013Output_Line() : base(7)
        {
        }

        public CTIMP013Output_LineLEVEL TIMP013Output_LineLEVEL { get; set; } = new CTIMP013Output_LineLEVEL();

        public CTIMP013Output_LineFILTER_1 TIMP013Output_LineFILTER_1 { get; set; } = new CTIMP013Output_LineFILTER_1();

        public CTIMP013Output_LineFILTER_2 TIMP013Output_LineFILTER_2 { get; set; } = new CTIMP013Output_LineFILTER_2();

        public CTIMP013Output_LineFILTER_3 TIMP013Output_LineFILTER_3 { get; set; } = new CTIMP013Output_LineFILTER_3();

        public CTIMP013Output_LineFILTER_4 TIMP013Output_LineFILTER_4 { get; set; } = new CTIMP013Output_LineFILTER_4();

        public CTIMP013Output_LineGRAPHICEQ TIMP013Output_LineGRAPHICEQ { get; set; } = new CTIMP013Output_LineGRAPHICEQ();

        public CTIMP013Output_LineLIMITER TIMP013Output_LineLIMITER { get; set; } = new CTIMP013Output_LineLIMITER();

        public CTIMP013Output_LineDELAY TIMP013Output_LineDELAY { get; set; } = new CTIMP013Output_LineDELAY();

        public CTIMP013Output_LineCOMPRESSOR TIMP013Output_LineCOMPRESSOR { get; set; } = new CTIMP013Output_LineCOMPRESSOR();

        public CTIMP013Output_LineEBUSS TIMP013Output_LineEBUSS { get; set; } = new CTIMP013Output_LineEBUSS();
    }

    /// <summary>
    /// Sub-block LEVEL (1) of TIMP013Output_Line.
    /// </summary>
    public class CTIMP013Output_LineLEVEL : CEPAParameters
    {
        public CTIMP013Output_LineLEVEL() : base(1,
            P(nameof(TIMP013Output_LineLEVEL_LEVEL_GAIN), 1, 7),
            P(nameof(TIMP013Output_LineLEVEL_LEVEL_MUTE), 2, 3),
            P(nameof(LEVEL_POLARITY), 3, 3),
            P(nameof(LEVEL_MICLINE), 4, 3),
            P(nameof(TIMP013Output_LineLEVEL_LEVEL_MAX_GAIN), 7, 6),
            P(nameof(TIMP013Output_LineLEVEL_LEVEL_MIN_GAIN), 8, 6),
            P(nameof(LEVEL_DIG_CPY), 9, 129))
        {
        }

        public decimal TIMP013Output_LineLEVEL_LEVEL_GAIN { get; set; }

        public byte TIMP013Output_LineLEVEL_LEVEL_MUTE { get; set; }

        public byte LEVEL_POLARITY { get; set; }

        public byte LEVEL_MICLINE { get; set; }

        public decimal TIMP013Output_LineLEVEL_LEVEL_MAX_GAIN { get; set; }

        public decimal TIMP013Output_LineLEVEL_LEVEL_MIN_GAIN { get; set; }

        public string LEVEL_DIG_CPY { get; set; }
    }

    /// <summary>
    /// Sub-block FILTER_1 (2) of TIMP013Output_Line.
    /// </summary>
    public class CTIMP013Output_LineFILTER_1 : CEPAParameters
    {
        public CTIMP013Output_LineFILTER_1() : base(2,
            P(nameof(TIMP013Output_LineFILTER_1_FILTER_1_BW), 1, 32),
            P(nameof(TIMP013Output_LineFILTER_1_FILTER_1_ENABLE), 2, 3),
            P(nameof(TIMP013Output_LineFILTER_1_FILTER_1_FCY), 3, 32),
            P(nameof(TIMP013Output_LineFILTER_1_FILTER_1_GAIN), 4, 32),
            P(nameof(TIMP013Output_LineFILTER_1_FILTER_1_SLOPE), 5, 32),
            P(nameof(TIMP013Output_LineFILTER_1_FILTER_1_TYPE), 6, 3))
        {
        }

        public string TIMP013Output_LineFILTER_1_FILTER_1_BW { get; set; }

        public byte TIMP013Output_LineFILTER_1_FILTER_1_ENABLE { get; set; }

        public string TIMP013Output_LineFILTER_1_FILTER_1_FCY { get; set; }

        public string TIMP013Output_LineFILTER_1_FILTER_1_GAIN { get; set; }

        public string TIMP013Output_LineFILTER_1_FILTER_1_SLOPE { get; set; }

        public byte TIMP013Output_LineFILTER_1_FILTER_1_TYPE { get; set; }
    }

    /// <summary>
    /// Sub-block FILTER_2 (3) of TIMP013Output_Line.
    /// </summary>
    public class CTIMP013Output_LineFILTER_2 : CEPAParameters
    {
        public CTIMP013Output_LineFILTER_2() : base(3,
            P(nameof(TIMP013Output_LineFILTER_2_FILTER_2_TYPE), 1, 3),
            P(nameof(TIMP013Output_LineFILTER_2_FILTER_2_FCY), 2, 10),
            P(nameof(TIMP013Output_LineFILTER_2_FILTER_2_GAIN), 3, 7),
            P(nameof(TIMP013Output_LineFILTER_2_FILTER_2_SLOPE), 4, 7),
            P(nameof(TIMP013Output_LineFILTER_2_FILTER_2_BW), 6, 7),
            P(nameof(TIMP013Output_LineFILTER_2_FILTER_2_ENABLE), 7, 6))
        {
        }

        public byte TIMP013Output_LineFILTER_2_FILTER_2_TYPE { get; set; }

        public string TIMP013Output_LineFILTER_2_FILTER_2_FCY { get; set; }

        public string TIMP013Output_LineFILTER_2_FILTER_2_GAIN { get; set; }

        public string TIMP013Output_LineFILTER_2_FILTER_2_SLOPE { get; set; }

        public string TIMP013Output_LineFILTER_2_FILTER_2_BW { get; set; }

        public byte TIMP013Output_LineFILTER_2_FILTER_2_ENABLE { get; set; }
    }

    /// <summary>
    /// Sub-block FILTER_3 (4) of TIMP013Output_Line.
    /// </summary>
    public class CTIMP013Output_LineFILTER_3 : CEPAParameters
    {
        public CTIMP013Output_LineFILTER_3() : base(4,
            P(nameof(TIMP013Output_LineFILTER_3_FILTER_3_TYPE), 1, 3),
            P(nameof(TIMP013Output_LineFILTER_3_FILTER_3_FCY), 2, 10),
            P(nameof(TIMP013Output_LineFILTER_3_FILTER_3_GAIN), 3, 7),
            P(nameof(TIMP013Output_LineFILTER_3_FILTER_3_SLOPE), 4, 7),
            P(nameof(TIMP013Output_LineFILTER_3_FILTER_3_BW), 6, 7),
            P(nameof(TIMP013Output_LineFILTER_3_FILTER_3_ENABLE), 7, 6))
        {
        }

        public byte TIMP013Output_LineFILTER_3_FILTER_3_TYPE { get; set; }

        public string TIMP013Output_LineFILTER_3_FILTER_3_FCY { get; set; }

        public string TIMP013Output_LineFILTER_3_FILTER_3_GAIN { get; set; }

        public string TIMP013Output_LineFILTER_3_FILTER_3_SLOPE { get; set; }

        public string TIMP013Output_LineFILTER_3_FILTER_3_BW { get; set; }

        public byte TIMP013Output_LineFILTER_3_FILTER_3_ENABLE { get; set; }
    }

    /// <summary>
    /// Sub-block FILTER_4 (5) of TIMP013Output_Line.
    /// </summary>
    public class CTIMP013Output_LineFILTER_4 : CEPAParameters
    {
        public CTIMP013Output_LineFILTER_4() : base(5,
            P(nameof(TIMP013Output_LineFILTER_4_FILTER_4_TYPE), 1, 3),
            P(nameof(TIMP013Output_LineFILTER_4_FILTER_4_FCY), 2, 10),
            P(nameof(TIMP013Output_LineFILTER_4_FILTER_4_GAIN), 3, 7),
            P(nameof(TIMP013Output_LineFILTER_4_FILTER_4_SLOPE), 4, 7),
            P(nameof(TIMP013Output_LineFILTER_4_FILTER_4_BW), 6, 7),
            P(nameof(TIMP013Output_LineFILTER_4_FILTER_4_ENABLE), 7, 6))
        {
        }

        public byte TIMP013Output_LineFILTER_4_FILTER_4_TYPE { get; set; }

        public string TIMP013Output_LineFILTER_4_FILTER_4_FCY { get; set; }

        public string TIMP013Output_LineFILTER_4_FILTER_4_GAIN { get; set; }

        public string TIMP013Output_LineFILTER_4_FILTER_4_SLOPE { get; set; }

        public string TIMP013Output_LineFILTER_4_FILTER_4_BW { get; set; }

        public byte TIMP013Output_LineFILTER_4_FILTER_4_ENABLE { get; set; }
    }

    /// <summary>
    /// Sub-block GRAPHICEQ (6) of TIMP013Output_Line.
    /// </summary>
    public class CTIMP013Output_LineGRAPHICEQ : CEPAParameters
    {
        public CTIMP013Output_LineGRAPHICEQ() : base(6,
            P(nameof(GRAPHICEQ_ENABLE), 1, 3),
            P(nameof(GRAPHICEQ_GAIN_1), 2, 6),
            P(nameof(GRAPHICEQ_GAIN_2), 3, 6),
            P(nameof(GRAPHICEQ_GAIN_3), 4, 6),
            P(nameof(GRAPHICEQ_GAIN_4), 5, 6),
            P(nameof(GRAPHICEQ_GAIN_5), 6, 6),
            P(nameof(GRAPHICEQ_GAIN_6), 7, 6),
            P(nameof(GRAPHICEQ_GAIN_7), 8, 6),
            P(nameof(GRAPHICEQ_GAIN_8), 9, 6),
            P(nameof(GRAPHICEQ_GAIN_9), 10, 6),
            P(nameof(GRAPHICEQ_GAIN_10), 11, 6))
        {
        }

        public byte GRAPHICEQ_ENABLE { get; set; }

        public decimal GRAPHICEQ_GAIN_1 { get; set; }

        public decimal GRAPHICEQ_GAIN_2 { get; set; }

        public decimal GRAPHICEQ_GAIN_3 { get; set; }

        public decimal GRAPHICEQ_GAIN_4 { get; set; }

        public decimal GRAPHICEQ_GAIN_5 { get; set; }

        public decimal GRAPHICEQ_GAIN_6 { get; set; }

        public decimal GRAPHICEQ_GAIN_7 { get; set; }

        public decimal GRAPHICEQ_GAIN_8 { get; set; }

        public decimal GRAPHICEQ_GAIN_9 { get; set; }

        public decimal GRAPHICEQ_GAIN_10 { get; set; }
    }

    /// <summary>
    /// Sub-block LIMITER (7) of TIMP013Output_Line.
    /// </summary>
    public class CTIMP013Output_LineLIMITER : CEPAParameters
    {
        public CTIMP013Output_LineLIMITER() : base(7,
            P(nameof(LIMITER_ENABLE), 1, 8),
            P(nameof(LIMITER_THRESHOLD), 2, 8))
        {
        }

        public decimal LIMITER_ENABLE { get; set; }

        public decimal LIMITER_THRESHOLD { get; set; }
    }

    /// <summary>
    /// Sub-block DELAY (8) of TIMP013Output_Line.
    /// </summary>
    public class CTIMP013Output_LineDELAY : CEPAParameters
    {
        public CTIMP013Output_LineDELAY() : base(8,
            P(nameof(DELAY_ENABLE), 1, 3),
            P(nameof(DELAY_VALUE), 2, 8))
        {
        }

        public byte DELAY_ENABLE { get; set; }

        public decimal DELAY_VALUE { get; set; }
    }

    /// <summary>
    /// Sub-block COMPRESSOR (9) of TIMP013Output_Line.
    /// </summary>
    public class CTIMP013Output_LineCOMPRESSOR : CEPAParameters
    {
        public CTIMP013Output_LineCOMPRESSOR() : base(9,
            P(nameof(COMPRESSOR_ENABLE), 1, 3),
            P(nameof(COMPRESSOR_GROUP), 2, 5),
            P(nameof(COMPRESSOR_POST_GAIN), 3, 6),
            P(nameof(COMPRESSOR_THRESHOLD), 4, 7),
            P(nameof(COMPRESSOR_ATTACK), 5, 7),
            P(nameof(COMPRESSOR_RATIO), 6, 6),
            P(nameof(COMPRESSOR_RELEASE), 7, 8),
            P(nameof(COMPRESSOR_DELAY_ENABLE), 8, 3),
            P(nameof(COMPRESSOR_DELAY), 9, 8))
        {
        }

        public byte COMPRESSOR_ENABLE { get; set; }

        public byte COMPRESSOR_GROUP { get; set; }

        public decimal COMPRESSOR_POST_GAIN { get; set; }

        public decimal COMPRESSOR_THRESHOLD { get; set; }

        public decimal COMPRESSOR_ATTACK { get; set; }

        public decimal COMPRESSOR_RATIO { get; set; }

        public ushort COMPRESSOR_RELEASE { get; set; }

        public byte COMPRESSOR_DELAY_ENABLE { get; set; }

        public decimal COMPRESSOR_DELAY { get; set; }
    }

    /// <summary>
    /// Sub-block EBUSS (10) of TIMP013Output_Line.
    /// </summary>
    public class CTIMP013Output_LineEBUSS : CEPAParameters
    {
        public CTIMP013Output_LineEBUSS() : base(10,
            P(nameof(EBUSS_REF_CHAN), 1, 5))
        {
        }

        public ushort EBUSS_REF_CHAN { get; set; }
    }
}
