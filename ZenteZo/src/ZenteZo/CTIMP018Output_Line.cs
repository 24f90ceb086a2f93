using System;

namespace ZenteZo
{
    /// <summary>
    /// Block FILTER_4 of the TIMP018Output_Line endpoint (block 5), its values numbered as the text mappings give them.
    /// </summary>
    public class CTIMP018Output_LineFILTER_4 : CParameterBlock
    {
        public CTIMP018Output_LineFILTER_4() : base(5)
        {
            Parameter("TIMP018Output_LineFILTER_4_FILTER_4_TYPE", 1, 8, (byte)0);
            Parameter("TIMP018Output_LineFILTER_4_FILTER_4_FCY", 2, 129, String.Empty);
            Parameter("TIMP018Output_LineFILTER_4_FILTER_4_GAIN", 3, 129, String.Empty);
            Parameter("TIMP018Output_LineFILTER_4_FILTER_4_SLOPE", 4, 129, String.Empty);
            Parameter("TIMP018Output_LineFILTER_4_FILTER_4_SFT", 5, 129, String.Empty);
            Parameter("TIMP018Output_LineFILTER_4_FILTER_4_BW", 6, 129, String.Empty);
            Parameter("TIMP018Output_LineFILTER_4_FILTER_4_ENABLE", 7, 8, (byte)0);
        }

        public CTIMP018Output_LineFILTER_4(CTIMP018Output_LineFILTER_4 other) : this()
        {
            SetValues(other);
        }

        public byte TIMP018Output_LineFILTER_4_FILTER_4_TYPE
        {
            get { return Get<byte>("TIMP018Output_LineFILTER_4_FILTER_4_TYPE"); }
            set { Set("TIMP018Output_LineFILTER_4_FILTER_4_TYPE", value); }
        }

        public string TIMP018Output_LineFILTER_4_FILTER_4_FCY
        {
            get { return Get<string>("TIMP018Output_LineFILTER_4_FILTER_4_FCY"); }
            set { Set("TIMP018Output_LineFILTER_4_FILTER_4_FCY", value); }
        }

        public string TIMP018Output_LineFILTER_4_FILTER_4_GAIN
        {
            get { return Get<string>("TIMP018Output_LineFILTER_4_FILTER_4_GAIN"); }
            set { Set("TIMP018Output_LineFILTER_4_FILTER_4_GAIN", value); }
        }

        public string TIMP018Output_LineFILTER_4_FILTER_4_SLOPE
        {
            get { return Get<string>("TIMP018Output_LineFILTER_4_FILTER_4_SLOPE"); }
            set { Set("TIMP018Output_LineFILTER_4_FILTER_4_SLOPE", value); }
        }

        public string TIMP018Output_LineFILTER_4_FILTER_4_SFT
        {
            get { return Get<string>("TIMP018Output_LineFILTER_4_FILTER_4_SFT"); }
            set { Set("TIMP018Output_LineFILTER_4_FILTER_4_SFT", value); }
        }

        public string TIMP018Output_LineFILTER_4_FILTER_4_BW
        {
            get { return Get<string>("TIMP018Output_LineFILTER_4_FILTER_4_BW"); }
            set { Set("TIMP018Output_LineFILTER_4_FILTER_4_BW", value); }
        }

        public byte TIMP018Output_LineFILTER_4_FILTER_4_ENABLE
        {
            get { return Get<byte>("TIMP018Output_LineFILTER_4_FILTER_4_ENABLE"); }
            set { Set("TIMP018Output_LineFILTER_4_FILTER_4_ENABLE", value); }
        }
    }

    /// <summary>
    /// Block LIMITER of the TIMP018Output_Line endpoint (block 7), its values numbered as the text mappings give them.
    /// </summary>
    public class CTIMP018Output_LineLIMITER : CParameterBlock
    {
        public CTIMP018Output_LineLIMITER() : base(7)
        {
            Parameter("TIMP018Output_LineLIMITER_LIMITER_ENABLE", 1, 8, (byte)0);
            Parameter("TIMP018Output_LineLIMITER_LIMITER_THRESHOLD", 2, 8, 0m);
        }

        public CTIMP018Output_LineLIMITER(CTIMP018Output_LineLIMITER other) : this()
        {
            SetValues(other);
        }

        public byte TIMP018Output_LineLIMITER_LIMITER_ENABLE
        {
            get { return Get<byte>("TIMP018Output_LineLIMITER_LIMITER_ENABLE"); }
            set { Set("TIMP018Output_LineLIMITER_LIMITER_ENABLE", value); }
        }

        public decimal TIMP018Output_LineLIMITER_LIMITER_THRESHOLD
        {
            get { return Get<decimal>("TIMP018Output_LineLIMITER_LIMITER_THRESHOLD"); }
            set { Set("TIMP018Output_LineLIMITER_LIMITER_THRESHOLD", value); }
        }
    }

    /// <summary>
    /// Block DELAY of the TIMP018Output_Line endpoint (block 8), its values numbered as the text mappings give them.
    /// </summary>
    public class CTIMP018Output_LineDELAY : CParameterBlock
    {
        public CTIMP018Output_LineDELAY() : base(8)
        {
            Parameter("TIMP018Output_LineDELAY_DELAY_ENABLE", 1, 8, (byte)0);
            Parameter("TIMP018Output_LineDELAY_DELAY_VALUE", 2, 8, 0m);
        }

        public CTIMP018Output_LineDELAY(CTIMP018Output_LineDELAY other) : this()
        {
            SetValues(other);
        }

        public byte TIMP018Output_LineDELAY_DELAY_ENABLE
        {
            get { return Get<byte>("TIMP018Output_LineDELAY_DELAY_ENABLE"); }
            set { Set("TIMP018Output_LineDELAY_DELAY_ENABLE", value); }
        }

        public decimal TIMP018Output_LineDELAY_DELAY_VALUE
        {
            get { return Get<decimal>("TIMP018Output_LineDELAY_DELAY_VALUE"); }
            set { Set("TIMP018Output_LineDELAY_DELAY_VALUE", value); }
        }
    }

    /// <summary>
    /// Block EBUSS of the TIMP018Output_Line endpoint (block 10), its values numbered as the text mappings give them.
    /// </summary>
    public class CTIMP018Output_LineEBUSS : CParameterBlock
    {
        public CTIMP018Output_LineEBUSS() : base(10)
        {
            Parameter("TIMP018Output_LineEBUSS_EBUSS_REF_CHAN", 2, 8, (ushort)0);
        }

        public CTIMP018Output_LineEBUSS(CTIMP018Output_LineEBUSS other) : this()
        {
            SetValues(other);
        }

        public ushort TIMP018Output_LineEBUSS_EBUSS_REF_CHAN
        {
            get { return Get<ushort>("TIMP018Output_LineEBUSS_EBUSS_REF_CHAN"); }
            set { Set("TIMP018Output_LineEBUSS_EBUSS_REF_CHAN", value); }
        }
    }

    /// <summary>
    /// The TIMP018Output_Line endpoint (endpoint type 7) and its blocks.
    /// </summary>
    public class CTIMP018Output_Line : CEndPoint
    {
        public CTIMP018Output_Line() : base(7)
        {
            TIMP018Output_LineLEVEL = Block(new CTIMP018Output_LineLEVEL());
            TIMP018Output_LineFILTER_1 = Block(new CTIMP018Output_LineFILTER_1());
            TIMP018Output_LineFILTER_2 = Block(new CTIMP018Output_LineFILTER_2());
            TIMP018Output_LineFILTER_3 = Block(new CTIMP018Output_LineFILTER_3());
            TIMP018Output_LineFILTER_4 = Block(new CTIMP018Output_LineFILTER_4());
            TIMP018Output_LineGRAPHICEQ = Block(new CTIMP018Output_LineGRAPHICEQ());
            TIMP018Output_LineLIMITER = Block(new CTIMP018Output_LineLIMITER());
            TIMP018Output_LineDELAY = Block(new CTIMP018Output_LineDELAY());
            TIMP018Output_LineCOMPRESSOR = Block(new CTIMP018Output_LineCOMPRESSOR());
            TIMP018Output_LineEBUSS = Block(new CTIMP018Output_LineEBUSS());
        }

        public CTIMP018Output_Line(CTIMP018Output_Line other) : this()
        {
            SetValues(other);
        }

        public CTIMP018Output_LineLEVEL TIMP018Output_LineLEVEL { get; private set; }

        public CTIMP018Output_LineFILTER_1 TIMP018Output_LineFILTER_1 { get; private set; }

        public CTIMP018Output_LineFILTER_2 TIMP018Output_LineFILTER_2 { get; private set; }

        public CTIMP018Output_LineFILTER_3 TIMP018Output_LineFILTER_3 { get; private set; }

        public CTIMP018Output_LineFILTER_4 TIMP018Output_LineFILTER_4 { get; private set; }

        public CTIMP018Output_LineGRAPHICEQ TIMP018Output_LineGRAPHICEQ { get; private set; }

        public CTIMP018Output_LineLIMITER TIMP018Output_LineLIMITER { get; private set; }

        public CTIMP018Output_LineDELAY TIMP018Output_LineDELAY { get; private set; }

        public CTIMP018Output_LineCOMPRESSOR TIMP018Output_LineCOMPRESSOR { get; private set; }

        public CTIMP018Output_LineEBUSS TIMP018Output_LineEBUSS { get; private set; }
    }
}
