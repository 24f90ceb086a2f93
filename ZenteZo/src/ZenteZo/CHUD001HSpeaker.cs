using System;

namespace ZenteZo
{
    /// <summary>
    /// Block LEVEL of the HUD001HSpeaker endpoint (block 1), its values numbered as the text mappings give them.
    /// </summary>
    public class CHUD001HSpeakerLEVEL : CParameterBlock
    {
        public CHUD001HSpeakerLEVEL() : base(1)
        {
            Parameter("HUD001HSpeakerLEVEL_LEVEL_GAIN", 1, 8, 0m);
            Parameter("HUD001HSpeakerLEVEL_LEVEL_MUTE", 2, 8, (byte)0);
            Parameter("HUD001HSpeakerLEVEL_LEVEL_POLARITY", 3, 8, (byte)0);
            Parameter("HUD001HSpeakerLEVEL_LEVEL_MAX_GAIN", 7, 8, 0m);
            Parameter("HUD001HSpeakerLEVEL_LEVEL_MIN_GAIN", 8, 8, 0m);
        }

        public CHUD001HSpeakerLEVEL(CHUD001HSpeakerLEVEL other) : this()
        {
            SetValues(other);
        }

        public decimal HUD001HSpeakerLEVEL_LEVEL_GAIN
        {
            get { return Get<decimal>("HUD001HSpeakerLEVEL_LEVEL_GAIN"); }
            set { Set("HUD001HSpeakerLEVEL_LEVEL_GAIN", value); }
        }

        public byte HUD001HSpeakerLEVEL_LEVEL_MUTE
        {
            get { return Get<byte>("HUD001HSpeakerLEVEL_LEVEL_MUTE"); }
            set { Set("HUD001HSpeakerLEVEL_LEVEL_MUTE", value); }
        }

        public byte HUD001HSpeakerLEVEL_LEVEL_POLARITY
        {
            get { return Get<byte>("HUD001HSpeakerLEVEL_LEVEL_POLARITY"); }
            set { Set("HUD001HSpeakerLEVEL_LEVEL_POLARITY", value); }
        }

        public decimal HUD001HSpeakerLEVEL_LEVEL_MAX_GAIN
        {
            get { return Get<decimal>("HUD001HSpeakerLEVEL_LEVEL_MAX_GAIN"); }
            set { Set("HUD001HSpeakerLEVEL_LEVEL_MAX_GAIN", value); }
        }

        public decimal HUD001HSpeakerLEVEL_LEVEL_MIN_GAIN
        {
            get { return Get<decimal>("HUD001HSpeakerLEVEL_LEVEL_MIN_GAIN"); }
            set { Set("HUD001HSpeakerLEVEL_LEVEL_MIN_GAIN", value); }
        }
    }

    /// <summary>
    /// Block LIMITER of the HUD001HSpeaker endpoint (block 7), its values numbered as the text mappings give them.
    /// </summary>
    public class CHUD001HSpeakerLIMITER : CParameterBlock
    {
        public CHUD001HSpeakerLIMITER() : base(7)
        {
            Parameter("HUD001HSpeakerLIMITER_LIMITER_ENABLE", 1, 8, (byte)0);
            Parameter("HUD001HSpeakerLIMITER_LIMITER_THRESHOLD", 2, 8, 0m);
        }

        public CHUD001HSpeakerLIMITER(CHUD001HSpeakerLIMITER other) : this()
        {
            SetValues(other);
        }

        public byte HUD001HSpeakerLIMITER_LIMITER_ENABLE
        {
            get { return Get<byte>("HUD001HSpeakerLIMITER_LIMITER_ENABLE"); }
            set { Set("HUD001HSpeakerLIMITER_LIMITER_ENABLE", value); }
        }

        public decimal HUD001HSpeakerLIMITER_LIMITER_THRESHOLD
        {
            get { return Get<decimal>("HUD001HSpeakerLIMITER_LIMITER_THRESHOLD"); }
            set { Set("HUD001HSpeakerLIMITER_LIMITER_THRESHOLD", value); }
        }
    }

    /// <summary>
    /// Block EBUSS of the HUD001HSpeaker endpoint (block 10), its values numbered as the text mappings give them.
    /// </summary>
    public class CHUD001HSpeakerEBUSS : CParameterBlock
    {
        public CHUD001HSpeakerEBUSS() : base(10)
        {
            Parameter("HUD001HSpeakerEBUSS_EBUSS_REF_CHAN", 2, 8, (ushort)0);
        }

        public CHUD001HSpeakerEBUSS(CHUD001HSpeakerEBUSS other) : this()
        {
            SetValues(other);
        }

        public ushort HUD001HSpeakerEBUSS_EBUSS_REF_CHAN
        {
            get { return Get<ushort>("HUD001HSpeakerEBUSS_EBUSS_REF_CHAN"); }
            set { Set("HUD001HSpeakerEBUSS_EBUSS_REF_CHAN", value); }
        }
    }

    /// <summary>
    /// The HUD001HSpeaker endpoint (endpoint type 41) and its blocks.
    /// </summary>
    public class CHUD001HSpeaker : CEndPoint
    {
        public CHUD001HSpeaker() : base(41)
        {
            HUD001HSpeakerLEVEL = Block(new CHUD001HSpeakerLEVEL());
            HUD001HSpeakerGRAPHICEQ = Block(new CHUD001HSpeakerGRAPHICEQ());
            HUD001HSpeakerLIMITER = Block(new CHUD001HSpeakerLIMITER());
            HUD001HSpeakerEBUSS = Block(new CHUD001HSpeakerEBUSS());
        }

        public CHUD001HSpeaker(CHUD001HSpeaker other) : this()
        {
            SetValues(other);
        }

        public CHUD001HSpeakerLEVEL HUD001HSpeakerLEVEL { get; private set; }

        public CHUD001HSpeakerGRAPHICEQ HUD001HSpeakerGRAPHICEQ { get; private set; }

        public CHUD001HSpeakerLIMITER HUD001HSpeakerLIMITER { get; private set; }

        public CHUD001HSpeakerEBUSS HUD001HSpeakerEBUSS { get; private set; }
    }
}
