using System;

namespace ZenteZo
{
    /// <summary>
    /// Block LIMITER of the TIMP017Output_Line endpoint (block 7), its values numbered as the text mappings give them.
    /// </summary>
    public class CTIMP017Output_LineLIMITER : CParameterBlock
    {
        public CTIMP017Output_LineLIMITER() : base(7)
        {
            Parameter("TIMP017Output_LineLIMITER_LIMITER_ENABLE", 1, 8, (byte)0);
            Parameter("TIMP017Output_LineLIMITER_LIMITER_THRESHOLD", 2, 8, 0m);
        }

        public CTIMP017Output_LineLIMITER(CTIMP017Output_LineLIMITER other) : this()
        {
            SetValues(other);
        }

        public byte TIMP017Output_LineLIMITER_LIMITER_ENABLE
        {
            get { return Get<byte>("TIMP017Output_LineLIMITER_LIMITER_ENABLE"); }
            set { Set("TIMP017Output_LineLIMITER_LIMITER_ENABLE", value); }
        }

        public decimal TIMP017Output_LineLIMITER_LIMITER_THRESHOLD
        {
            get { return Get<decimal>("TIMP017Output_LineLIMITER_LIMITER_THRESHOLD"); }
            set { Set("TIMP017Output_LineLIMITER_LIMITER_THRESHOLD", value); }
        }
    }

    /// <summary>
    /// Block DELAY of the TIMP017Output_Line endpoint (block 8), its values numbered as the text mappings give them.
    /// </summary>
    public class CTIMP017Output_LineDELAY : CParameterBlock
    {
        public CTIMP017Output_LineDELAY() : base(8)
        {
            Parameter("TIMP017Output_LineDELAY_DELAY_ENABLE", 1, 8, (byte)0);
            Parameter("TIMP017Output_LineDELAY_DELAY_VALUE", 2, 8, 0m);
        }

        public CTIMP017Output_LineDELAY(CTIMP017Output_LineDELAY other) : this()
        {
            SetValues(other);
        }

        public byte TIMP017Output_LineDELAY_DELAY_ENABLE
        {
            get { return Get<byte>("TIMP017Output_LineDELAY_DELAY_ENABLE"); }
            set { Set("TIMP017Output_LineDELAY_DELAY_ENABLE", value); }
        }

        public decimal TIMP017Output_LineDELAY_DELAY_VALUE
        {
            get { return Get<decimal>("TIMP017Output_LineDELAY_DELAY_VALUE"); }
            set { Set("TIMP017Output_LineDELAY_DELAY_VALUE", value); }
        }
    }

    /// <summary>
    /// Block EBUSS of the TIMP017Output_Line endpoint (block 10), its values numbered as the text mappings give them.
    /// </summary>
    public class CTIMP017Output_LineEBUSS : CParameterBlock
    {
        public CTIMP017Output_LineEBUSS() : base(10)
        {
            Parameter("TIMP017Output_LineEBUSS_EBUSS_REF_CHAN", 2, 8, (ushort)0);
        }

        public CTIMP017Output_LineEBUSS(CTIMP017Output_LineEBUSS other) : this()
        {
            SetValues(other);
        }

        public ushort TIMP017Output_LineEBUSS_EBUSS_REF_CHAN
        {
            get { return Get<ushort>("TIMP017Output_LineEBUSS_EBUSS_REF_CHAN"); }
            set { Set("TIMP017Output_LineEBUSS_EBUSS_REF_CHAN", value); }
        }
    }

    /// <summary>
    /// The TIMP017Output_Line endpoint (endpoint type 7) and its blocks.
    /// </summary>
    public class CTIMP017Output_Line : CEndPoint
    {
        public CTIMP017Output_Line() : base(7)
        {
            TIMP017Output_LineLEVEL = Block(new CTIMP017Output_LineLEVEL());
            TIMP017Output_LineFILTER_1 = Block(new CTIMP017Output_LineFILTER_1());
            TIMP017Output_LineFILTER_2 = Block(new CTIMP017Output_LineFILTER_2());
            TIMP017Output_LineFILTER_3 = Block(new CTIMP017Output_LineFILTER_3());
            TIMP017Output_LineFILTER_4 = Block(new CTIMP017Output_LineFILTER_4());
            TIMP017Output_LineGRAPHICEQ = Block(new CTIMP017Output_LineGRAPHICEQ());
            TIMP017Output_LineLIMITER = Block(new CTIMP017Output_LineLIMITER());
            TIMP017Output_LineDELAY = Block(new CTIMP017Output_LineDELAY());
            TIMP017Output_LineCOMPRESSOR = Block(new CTIMP017Output_LineCOMPRESSOR());
            TIMP017Output_LineEBUSS = Block(new CTIMP017Output_LineEBUSS());
        }

        public CTIMP017Output_Line(CTIMP017Output_Line other) : this()
        {
            SetValues(other);
        }

        public CTIMP017Output_LineLEVEL TIMP017Output_LineLEVEL { get; private set; }

        public CTIMP017Output_LineFILTER_1 TIMP017Output_LineFILTER_1 { get; private set; }

        public CTIMP017Output_LineFILTER_2 TIMP017Output_LineFILTER_2 { get; private set; }

        public CTIMP017Output_LineFILTER_3 TIMP017Output_LineFILTER_3 { get; private set; }

        public CTIMP017Output_LineFILTER_4 TIMP017Output_LineFILTER_4 { get; private set; }

        public CTIMP017Output_LineGRAPHICEQ TIMP017Output_LineGRAPHICEQ { get; private set; }

        public CTIMP017Output_LineLIMITER TIMP017Output_LineLIMITER { get; private set; }

        public CTIMP017Output_LineDELAY TIMP017Output_LineDELAY { get; private set; }

        public CTIMP017Output_LineCOMPRESSOR TIMP017Output_LineCOMPRESSOR { get; private set; }

        public CTIMP017Output_LineEBUSS TIMP017Output_LineEBUSS { get; private set; }
    }
}
