using System;

namespace ZenteZo
{
    /// <summary>
    /// Block FILTER_1 of the TIMP014Output_Line endpoint (block 2), its values numbered as the text mappings give them.
    /// </summary>
    public class CTIMP014Output_LineFILTER_1 : CParameterBlock
    {
        public CTIMP014Output_LineFILTER_1() : base(2)
        {
            Parameter("TIMP014Output_LineFILTER_1_FILTER_1_TYPE", 1, 8, (byte)0);
            Parameter("TIMP014Output_LineFILTER_1_FILTER_1_FCY", 2, 129, String.Empty);
            Parameter("TIMP014Output_LineFILTER_1_FILTER_1_GAIN", 3, 129, String.Empty);
            Parameter("TIMP014Output_LineFILTER_1_FILTER_1_SLOPE", 4, 129, String.Empty);
            Parameter("TIMP014Output_LineFILTER_1_FILTER_1_SFT", 5, 129, String.Empty);
            Parameter("TIMP014Output_LineFILTER_1_FILTER_1_BW", 6, 129, String.Empty);
            Parameter("TIMP014Output_LineFILTER_1_FILTER_1_ENABLE", 7, 8, (byte)0);
        }

        public CTIMP014Output_LineFILTER_1(CTIMP014Output_LineFILTER_1 other) : this()
        {
            SetValues(other);
        }

        public byte TIMP014Output_LineFILTER_1_FILTER_1_TYPE
        {
            get { return Get<byte>("TIMP014Output_LineFILTER_1_FILTER_1_TYPE"); }
            set { Set("TIMP014Output_LineFILTER_1_FILTER_1_TYPE", value); }
        }

        public string TIMP014Output_LineFILTER_1_FILTER_1_FCY
        {
            get { return Get<string>("TIMP014Output_LineFILTER_1_FILTER_1_FCY"); }
            set { Set("TIMP014Output_LineFILTER_1_FILTER_1_FCY", value); }
        }

        public string TIMP014Output_LineFILTER_1_FILTER_1_GAIN
        {
            get { return Get<string>("TIMP014Output_LineFILTER_1_FILTER_1_GAIN"); }
            set { Set("TIMP014Output_LineFILTER_1_FILTER_1_GAIN", value); }
        }

        public string TIMP014Output_LineFILTER_1_FILTER_1_SLOPE
        {
            get { return Get<string>("TIMP014Output_LineFILTER_1_FILTER_1_SLOPE"); }
            set { Set("TIMP014Output_LineFILTER_1_FILTER_1_SLOPE", value); }
        }

        public string TIMP014Output_LineFILTER_1_FILTER_1_SFT
        {
            get { return Get<string>("TIMP014Output_LineFILTER_1_FILTER_1_SFT"); }
            set { Set("TIMP014Output_LineFILTER_1_FILTER_1_SFT", value); }
        }

        public string TIMP014Output_LineFILTER_1_FILTER_1_BW
        {
            get { return Get<string>("TIMP014Output_LineFILTER_1_FILTER_1_BW"); }
            set { Set("TIMP014Output_LineFILTER_1_FILTER_1_BW", value); }
        }

        public byte TIMP014Output_LineFILTER_1_FILTER_1_ENABLE
        {
            get { return Get<byte>("TIMP014Output_LineFILTER_1_FILTER_1_ENABLE"); }
            set { Set("TIMP014Output_LineFILTER_1_FILTER_1_ENABLE", value); }
        }
    }

    /// <summary>
    /// Block LIMITER of the TIMP014Output_Line endpoint (block 7), its values numbered as the text mappings give them.
    /// </summary>
    public class CTIMP014Output_LineLIMITER : CParameterBlock
    {
        public CTIMP014Output_LineLIMITER() : base(7)
        {
            Parameter("TIMP014Output_LineLIMITER_LIMITER_ENABLE", 1, 8, (byte)0);
            Parameter("TIMP014Output_LineLIMITER_LIMITER_THRESHOLD", 2, 8, 0m);
        }

        public CTIMP014Output_LineLIMITER(CTIMP014Output_LineLIMITER other) : this()
        {
            SetValues(other);
        }

        public byte TIMP014Output_LineLIMITER_LIMITER_ENABLE
        {
            get { return Get<byte>("TIMP014Output_LineLIMITER_LIMITER_ENABLE"); }
            set { Set("TIMP014Output_LineLIMITER_LIMITER_ENABLE", value); }
        }

        public decimal TIMP014Output_LineLIMITER_LIMITER_THRESHOLD
        {
            get { return Get<decimal>("TIMP014Output_LineLIMITER_LIMITER_THRESHOLD"); }
            set { Set("TIMP014Output_LineLIMITER_LIMITER_THRESHOLD", value); }
        }
    }

    /// <summary>
    /// The TIMP014Output_Line endpoint (endpoint type 7) and its blocks.
    /// </summary>
    public class CTIMP014Output_Line : CEndPoint
    {
        public CTIMP014Output_Line() : base(7)
        {
            TIMP014Output_LineLEVEL = Block(new CTIMP014Output_LineLEVEL());
            TIMP014Output_LineFILTER_1 = Block(new CTIMP014Output_LineFILTER_1());
            TIMP014Output_LineFILTER_2 = Block(new CTIMP014Output_LineFILTER_2());
            TIMP014Output_LineFILTER_3 = Block(new CTIMP014Output_LineFILTER_3());
            TIMP014Output_LineFILTER_4 = Block(new CTIMP014Output_LineFILTER_4());
            TIMP014Output_LineGRAPHICEQ = Block(new CTIMP014Output_LineGRAPHICEQ());
            TIMP014Output_LineLIMITER = Block(new CTIMP014Output_LineLIMITER());
            TIMP014Output_LineDELAY = Block(new CTIMP014Output_LineDELAY());
            TIMP014Output_LineCOMPRESSOR = Block(new CTIMP014Output_LineCOMPRESSOR());
            TIMP014Output_LineEBUSS = Block(new CTIMP014Output_LineEBUSS());
        }

        public CTIMP014Output_Line(CTIMP014Output_Line other) : this()
        {
            SetValues(other);
        }

        public CTIMP014Output_LineLEVEL TIMP014Output_LineLEVEL { get; private set; }

        public CTIMP014Output_LineFILTER_1 TIMP014Output_LineFILTER_1 { get; private set; }

        public CTIMP014Output_LineFILTER_2 TIMP014Output_LineFILTER_2 { get; private set; }

        public CTIMP014Output_LineFILTER_3 TIMP014Output_LineFILTER_3 { get; private set; }

        public CTIMP014Output_LineFILTER_4 TIMP014Output_LineFILTER_4 { get; private set; }

        public CTIMP014Output_LineGRAPHICEQ TIMP014Output_LineGRAPHICEQ { get; private set; }

        public CTIMP014Output_LineLIMITER TIMP014Output_LineLIMITER { get; private set; }

        public CTIMP014Output_LineDELAY TIMP014Output_LineDELAY { get; private set; }

        public CTIMP014Output_LineCOMPRESSOR TIMP014Output_LineCOMPRESSOR { get; private set; }

        public CTIMP014Output_LineEBUSS TIMP014Output_LineEBUSS { get; private set; }
    }
}
