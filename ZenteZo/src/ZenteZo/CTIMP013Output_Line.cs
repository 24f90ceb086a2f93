using System;

namespace ZenteZo
{
    /// <summary>
    /// Block LEVEL of the TIMP013Output_Line endpoint (block 1), its values numbered as the text mappings give them.
    /// </summary>
    public class CTIMP013Output_LineLEVEL : CParameterBlock
    {
        public CTIMP013Output_LineLEVEL() : base(1)
        {
            Parameter("TIMP013Output_LineLEVEL_LEVEL_GAIN", 1, 8, 0m);
            Parameter("TIMP013Output_LineLEVEL_LEVEL_MUTE", 2, 8, (byte)0);
            Parameter("LEVEL_POLARITY", 3, 8, (byte)0);
            Parameter("LEVEL_MICLINE", 4, 8, (byte)0);
            Parameter("TIMP013Output_LineLEVEL_LEVEL_MAX_GAIN", 7, 8, 0m);
            Parameter("TIMP013Output_LineLEVEL_LEVEL_MIN_GAIN", 8, 8, 0m);
            Parameter("LEVEL_DIG_CPY", 9, 129, String.Empty);
        }

        public CTIMP013Output_LineLEVEL(CTIMP013Output_LineLEVEL other) : this()
        {
            SetValues(other);
        }

        public decimal TIMP013Output_LineLEVEL_LEVEL_GAIN
        {
            get { return Get<decimal>("TIMP013Output_LineLEVEL_LEVEL_GAIN"); }
            set { Set("TIMP013Output_LineLEVEL_LEVEL_GAIN", value); }
        }

        public byte TIMP013Output_LineLEVEL_LEVEL_MUTE
        {
            get { return Get<byte>("TIMP013Output_LineLEVEL_LEVEL_MUTE"); }
            set { Set("TIMP013Output_LineLEVEL_LEVEL_MUTE", value); }
        }

        public byte LEVEL_POLARITY
        {
            get { return Get<byte>("LEVEL_POLARITY"); }
            set { Set("LEVEL_POLARITY", value); }
        }

        public byte LEVEL_MICLINE
        {
            get { return Get<byte>("LEVEL_MICLINE"); }
            set { Set("LEVEL_MICLINE", value); }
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
    /// Block GRAPHICEQ of the TIMP013Output_Line endpoint (block 6), its values numbered as the text mappings give them.
    /// </summary>
    public class CTIMP013Output_LineGRAPHICEQ : CParameterBlock
    {
        public CTIMP013Output_LineGRAPHICEQ() : base(6)
        {
            Parameter("GRAPHICEQ_ENABLE", 1, 8, (byte)0);
            Parameter("GRAPHICEQ_GAIN_1", 2, 8, 0m);
            Parameter("GRAPHICEQ_GAIN_2", 3, 8, 0m);
            Parameter("GRAPHICEQ_GAIN_3", 4, 8, 0m);
            Parameter("GRAPHICEQ_GAIN_4", 5, 8, 0m);
            Parameter("GRAPHICEQ_GAIN_5", 6, 8, 0m);
            Parameter("GRAPHICEQ_GAIN_6", 7, 8, 0m);
            Parameter("GRAPHICEQ_GAIN_7", 8, 8, 0m);
            Parameter("GRAPHICEQ_GAIN_8", 9, 8, 0m);
            Parameter("GRAPHICEQ_GAIN_9", 10, 8, 0m);
            Parameter("GRAPHICEQ_GAIN_10", 11, 8, 0m);
        }

        public CTIMP013Output_LineGRAPHICEQ(CTIMP013Output_LineGRAPHICEQ other) : this()
        {
            SetValues(other);
        }

        public byte GRAPHICEQ_ENABLE
        {
            get { return Get<byte>("GRAPHICEQ_ENABLE"); }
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
    /// Block LIMITER of the TIMP013Output_Line endpoint (block 7), its values numbered as the text mappings give them.
    /// </summary>
    public class CTIMP013Output_LineLIMITER : CParameterBlock
    {
        public CTIMP013Output_LineLIMITER() : base(7)
        {
            Parameter("LIMITER_ENABLE", 1, 8, (byte)0);
            Parameter("LIMITER_THRESHOLD", 2, 8, 0m);
        }

        public CTIMP013Output_LineLIMITER(CTIMP013Output_LineLIMITER other) : this()
        {
            SetValues(other);
        }

        public byte LIMITER_ENABLE
        {
            get { return Get<byte>("LIMITER_ENABLE"); }
            set { Set("LIMITER_ENABLE", value); }
        }

        public decimal LIMITER_THRESHOLD
        {
            get { return Get<decimal>("LIMITER_THRESHOLD"); }
            set { Set("LIMITER_THRESHOLD", value); }
        }
    }

    /// <summary>
    /// Block DELAY of the TIMP013Output_Line endpoint (block 8), its values numbered as the text mappings give them.
    /// </summary>
    public class CTIMP013Output_LineDELAY : CParameterBlock
    {
        public CTIMP013Output_LineDELAY() : base(8)
        {
            Parameter("TIMP013Output_LineDELAY_DELAY_ENABLE", 1, 8, (byte)0);
            Parameter("TIMP013Output_LineDELAY_DELAY_VALUE", 2, 8, 0m);
        }

        public CTIMP013Output_LineDELAY(CTIMP013Output_LineDELAY other) : this()
        {
            SetValues(other);
        }

        public byte TIMP013Output_LineDELAY_DELAY_ENABLE
        {
            get { return Get<byte>("TIMP013Output_LineDELAY_DELAY_ENABLE"); }
            set { Set("TIMP013Output_LineDELAY_DELAY_ENABLE", value); }
        }

        public decimal TIMP013Output_LineDELAY_DELAY_VALUE
        {
            get { return Get<decimal>("TIMP013Output_LineDELAY_DELAY_VALUE"); }
            set { Set("TIMP013Output_LineDELAY_DELAY_VALUE", value); }
        }
    }

    /// <summary>
    /// Block COMPRESSOR of the TIMP013Output_Line endpoint (block 9), its values numbered as the text mappings give them.
    /// </summary>
    public class CTIMP013Output_LineCOMPRESSOR : CParameterBlock
    {
        public CTIMP013Output_LineCOMPRESSOR() : base(9)
        {
            Parameter("COMPRESSOR_ENABLE", 1, 8, (byte)0);
            Parameter("COMPRESSOR_GROUP", 2, 8, (byte)0);
            Parameter("COMPRESSOR_POST_GAIN", 3, 8, 0m);
            Parameter("COMPRESSOR_THRESHOLD", 4, 8, 0m);
            Parameter("COMPRESSOR_ATTACK", 5, 8, 0m);
            Parameter("COMPRESSOR_RATIO", 6, 8, 0m);
            Parameter("COMPRESSOR_RELEASE", 7, 8, 0m);
            Parameter("COMPRESSOR_DELAY_ENABLE", 8, 8, (byte)0);
            Parameter("COMPRESSOR_DELAY", 9, 8, 0m);
        }

        public CTIMP013Output_LineCOMPRESSOR(CTIMP013Output_LineCOMPRESSOR other) : this()
        {
            SetValues(other);
        }

        public byte COMPRESSOR_ENABLE
        {
            get { return Get<byte>("COMPRESSOR_ENABLE"); }
            set { Set("COMPRESSOR_ENABLE", value); }
        }

        public byte COMPRESSOR_GROUP
        {
            get { return Get<byte>("COMPRESSOR_GROUP"); }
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

        public byte COMPRESSOR_DELAY_ENABLE
        {
            get { return Get<byte>("COMPRESSOR_DELAY_ENABLE"); }
            set { Set("COMPRESSOR_DELAY_ENABLE", value); }
        }

        public decimal COMPRESSOR_DELAY
        {
            get { return Get<decimal>("COMPRESSOR_DELAY"); }
            set { Set("COMPRESSOR_DELAY", value); }
        }
    }

    /// <summary>
    /// Block EBUSS of the TIMP013Output_Line endpoint (block 10), its values numbered as the text mappings give them.
    /// </summary>
    public class CTIMP013Output_LineEBUSS : CParameterBlock
    {
        public CTIMP013Output_LineEBUSS() : base(10)
        {
            Parameter("EBUSS_REF_CHAN", 2, 8, (ushort)0);
        }

        public CTIMP013Output_LineEBUSS(CTIMP013Output_LineEBUSS other) : this()
        {
            SetValues(other);
        }

        public ushort EBUSS_REF_CHAN
        {
            get { return Get<ushort>("EBUSS_REF_CHAN"); }
            set { Set("EBUSS_REF_CHAN", value); }
        }
    }

    /// <summary>
    /// The TIMP013Output_Line endpoint (endpoint type 7) and its blocks.
    /// </summary>
    public class CTIMP013Output_Line : CEndPoint
    {
        public CTIMP013Output_Line() : base(7)
        {
            TIMP013Output_LineLEVEL = Block(new CTIMP013Output_LineLEVEL());
            TIMP013Output_LineFILTER_1 = Block(new CTIMP013Output_LineFILTER_1());
            TIMP013Output_LineFILTER_2 = Block(new CTIMP013Output_LineFILTER_2());
            TIMP013Output_LineFILTER_3 = Block(new CTIMP013Output_LineFILTER_3());
            TIMP013Output_LineFILTER_4 = Block(new CTIMP013Output_LineFILTER_4());
            TIMP013Output_LineGRAPHICEQ = Block(new CTIMP013Output_LineGRAPHICEQ());
            TIMP013Output_LineLIMITER = Block(new CTIMP013Output_LineLIMITER());
            TIMP013Output_LineDELAY = Block(new CTIMP013Output_LineDELAY());
            TIMP013Output_LineCOMPRESSOR = Block(new CTIMP013Output_LineCOMPRESSOR());
            TIMP013Output_LineEBUSS = Block(new CTIMP013Output_LineEBUSS());
        }

        public CTIMP013Output_Line(CTIMP013Output_Line other) : this()
        {
            SetValues(other);
        }

        public CTIMP013Output_LineLEVEL TIMP013Output_LineLEVEL { get; private set; }

        public CTIMP013Output_LineFILTER_1 TIMP013Output_LineFILTER_1 { get; private set; }

        public CTIMP013Output_LineFILTER_2 TIMP013Output_LineFILTER_2 { get; private set; }

        public CTIMP013Output_LineFILTER_3 TIMP013Output_LineFILTER_3 { get; private set; }

        public CTIMP013Output_LineFILTER_4 TIMP013Output_LineFILTER_4 { get; private set; }

        public CTIMP013Output_LineGRAPHICEQ TIMP013Output_LineGRAPHICEQ { get; private set; }

        public CTIMP013Output_LineLIMITER TIMP013Output_LineLIMITER { get; private set; }

        public CTIMP013Output_LineDELAY TIMP013Output_LineDELAY { get; private set; }

        public CTIMP013Output_LineCOMPRESSOR TIMP013Output_LineCOMPRESSOR { get; private set; }

        public CTIMP013Output_LineEBUSS TIMP013Output_LineEBUSS { get; private set; }
    }
}
