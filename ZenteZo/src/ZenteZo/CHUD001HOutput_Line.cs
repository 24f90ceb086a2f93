using System;

namespace ZenteZo
{
    /// <summary>
    /// Block LEVEL of the HUD001HOutput_Line endpoint (block 1), its values numbered as the text mappings give them.
    /// </summary>
    public class CHUD001HOutput_LineLEVEL : CParameterBlock
    {
        public CHUD001HOutput_LineLEVEL() : base(1)
        {
            Parameter("HUD001HOutput_LineLEVEL_LEVEL_GAIN", 1, 8, 0m);
            Parameter("HUD001HOutput_LineLEVEL_LEVEL_MUTE", 2, 8, (byte)0);
            Parameter("HUD001HOutput_LineLEVEL_LEVEL_POLARITY", 3, 8, (byte)0);
            Parameter("HUD001HOutput_LineLEVEL_LEVEL_MICLINE", 4, 8, (byte)0);
            Parameter("HUD001HOutput_LineLEVEL_LEVEL_MAX_GAIN", 7, 8, 0m);
            Parameter("HUD001HOutput_LineLEVEL_LEVEL_MIN_GAIN", 8, 8, 0m);
            Parameter("HUD001HOutput_LineLEVEL_LEVEL_DIG_CPY", 9, 129, String.Empty);
        }

        public CHUD001HOutput_LineLEVEL(CHUD001HOutput_LineLEVEL other) : this()
        {
            SetValues(other);
        }

        public decimal HUD001HOutput_LineLEVEL_LEVEL_GAIN
        {
            get { return Get<decimal>("HUD001HOutput_LineLEVEL_LEVEL_GAIN"); }
            set { Set("HUD001HOutput_LineLEVEL_LEVEL_GAIN", value); }
        }

        public byte HUD001HOutput_LineLEVEL_LEVEL_MUTE
        {
            get { return Get<byte>("HUD001HOutput_LineLEVEL_LEVEL_MUTE"); }
            set { Set("HUD001HOutput_LineLEVEL_LEVEL_MUTE", value); }
        }

        public byte HUD001HOutput_LineLEVEL_LEVEL_POLARITY
        {
            get { return Get<byte>("HUD001HOutput_LineLEVEL_LEVEL_POLARITY"); }
            set { Set("HUD001HOutput_LineLEVEL_LEVEL_POLARITY", value); }
        }

        public byte HUD001HOutput_LineLEVEL_LEVEL_MICLINE
        {
            get { return Get<byte>("HUD001HOutput_LineLEVEL_LEVEL_MICLINE"); }
            set { Set("HUD001HOutput_LineLEVEL_LEVEL_MICLINE", value); }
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

        public string HUD001HOutput_LineLEVEL_LEVEL_DIG_CPY
        {
            get { return Get<string>("HUD001HOutput_LineLEVEL_LEVEL_DIG_CPY"); }
            set { Set("HUD001HOutput_LineLEVEL_LEVEL_DIG_CPY", value); }
        }
    }

    /// <summary>
    /// Block LIMITER of the HUD001HOutput_Line endpoint (block 7), its values numbered as the text mappings give them.
    /// </summary>
    public class CHUD001HOutput_LineLIMITER : CParameterBlock
    {
        public CHUD001HOutput_LineLIMITER() : base(7)
        {
            Parameter("HUD001HOutput_LineLIMITER_LIMITER_ENABLE", 1, 8, (byte)0);
            Parameter("HUD001HOutput_LineLIMITER_LIMITER_THRESHOLD", 2, 8, 0m);
        }

        public CHUD001HOutput_LineLIMITER(CHUD001HOutput_LineLIMITER other) : this()
        {
            SetValues(other);
        }

        public byte HUD001HOutput_LineLIMITER_LIMITER_ENABLE
        {
            get { return Get<byte>("HUD001HOutput_LineLIMITER_LIMITER_ENABLE"); }
            set { Set("HUD001HOutput_LineLIMITER_LIMITER_ENABLE", value); }
        }

        public decimal HUD001HOutput_LineLIMITER_LIMITER_THRESHOLD
        {
            get { return Get<decimal>("HUD001HOutput_LineLIMITER_LIMITER_THRESHOLD"); }
            set { Set("HUD001HOutput_LineLIMITER_LIMITER_THRESHOLD", value); }
        }
    }

    /// <summary>
    /// Block EBUSS of the HUD001HOutput_Line endpoint (block 10), its values numbered as the text mappings give them.
    /// </summary>
    public class CHUD001HOutput_LineEBUSS : CParameterBlock
    {
        public CHUD001HOutput_LineEBUSS() : base(10)
        {
            Parameter("HUD001HOutput_LineEBUSS_EBUSS_REF_CHAN", 2, 8, (ushort)0);
        }

        public CHUD001HOutput_LineEBUSS(CHUD001HOutput_LineEBUSS other) : this()
        {
            SetValues(other);
        }

        public ushort HUD001HOutput_LineEBUSS_EBUSS_REF_CHAN
        {
            get { return Get<ushort>("HUD001HOutput_LineEBUSS_EBUSS_REF_CHAN"); }
            set { Set("HUD001HOutput_LineEBUSS_EBUSS_REF_CHAN", value); }
        }
    }

    /// <summary>
    /// The HUD001HOutput_Line endpoint (endpoint type 40) and its blocks.
    /// </summary>
    public class CHUD001HOutput_Line : CEndPoint
    {
        public CHUD001HOutput_Line() : base(40)
        {
            HUD001HOutput_LineLEVEL = Block(new CHUD001HOutput_LineLEVEL());
            HUD001HOutput_LineGRAPHICEQ = Block(new CHUD001HOutput_LineGRAPHICEQ());
            HUD001HOutput_LineLIMITER = Block(new CHUD001HOutput_LineLIMITER());
            HUD001HOutput_LineEBUSS = Block(new CHUD001HOutput_LineEBUSS());
        }

        public CHUD001HOutput_Line(CHUD001HOutput_Line other) : this()
        {
            SetValues(other);
        }

        public CHUD001HOutput_LineLEVEL HUD001HOutput_LineLEVEL { get; private set; }

        public CHUD001HOutput_LineGRAPHICEQ HUD001HOutput_LineGRAPHICEQ { get; private set; }

        public CHUD001HOutput_LineLIMITER HUD001HOutput_LineLIMITER { get; private set; }

        public CHUD001HOutput_LineEBUSS HUD001HOutput_LineEBUSS { get; private set; }
    }
}
