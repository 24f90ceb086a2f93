using System;

namespace ZenteZo
{
    /// <summary>
    /// Block LEVEL of the TIMP017Speaker endpoint (block 1), its values numbered as the text mappings give them.
    /// </summary>
    public class CTIMP017SpeakerLEVEL : CParameterBlock
    {
        public CTIMP017SpeakerLEVEL() : base(1)
        {
            Parameter("TIMP017SpeakerLEVEL_LEVEL_GAIN", 1, 8, 0m);
            Parameter("TIMP017SpeakerLEVEL_LEVEL_MUTE", 2, 8, (byte)0);
            Parameter("TIMP017SpeakerLEVEL_LEVEL_POLARITY", 3, 8, (byte)0);
            Parameter("TIMP017SpeakerLEVEL_LEVEL_MAX_GAIN", 7, 8, 0m);
            Parameter("TIMP017SpeakerLEVEL_LEVEL_MIN_GAIN", 8, 8, 0m);
        }

        public CTIMP017SpeakerLEVEL(CTIMP017SpeakerLEVEL other) : this()
        {
            SetValues(other);
        }

        public decimal TIMP017SpeakerLEVEL_LEVEL_GAIN
        {
            get { return Get<decimal>("TIMP017SpeakerLEVEL_LEVEL_GAIN"); }
            set { Set("TIMP017SpeakerLEVEL_LEVEL_GAIN", value); }
        }

        public byte TIMP017SpeakerLEVEL_LEVEL_MUTE
        {
            get { return Get<byte>("TIMP017SpeakerLEVEL_LEVEL_MUTE"); }
            set { Set("TIMP017SpeakerLEVEL_LEVEL_MUTE", value); }
        }

        public byte TIMP017SpeakerLEVEL_LEVEL_POLARITY
        {
            get { return Get<byte>("TIMP017SpeakerLEVEL_LEVEL_POLARITY"); }
            set { Set("TIMP017SpeakerLEVEL_LEVEL_POLARITY", value); }
        }

        public decimal TIMP017SpeakerLEVEL_LEVEL_MAX_GAIN
        {
            get { return Get<decimal>("TIMP017SpeakerLEVEL_LEVEL_MAX_GAIN"); }
            set { Set("TIMP017SpeakerLEVEL_LEVEL_MAX_GAIN", value); }
        }

        public decimal TIMP017SpeakerLEVEL_LEVEL_MIN_GAIN
        {
            get { return Get<decimal>("TIMP017SpeakerLEVEL_LEVEL_MIN_GAIN"); }
            set { Set("TIMP017SpeakerLEVEL_LEVEL_MIN_GAIN", value); }
        }
    }

    /// <summary>
    /// Block LIMITER of the TIMP017Speaker endpoint (block 7), its values numbered as the text mappings give them.
    /// </summary>
    public class CTIMP017SpeakerLIMITER : CParameterBlock
    {
        public CTIMP017SpeakerLIMITER() : base(7)
        {
            Parameter("TIMP017SpeakerLIMITER_LIMITER_ENABLE", 1, 8, (byte)0);
            Parameter("TIMP017SpeakerLIMITER_LIMITER_THRESHOLD", 2, 8, 0m);
        }

        public CTIMP017SpeakerLIMITER(CTIMP017SpeakerLIMITER other) : this()
        {
            SetValues(other);
        }

        public byte TIMP017SpeakerLIMITER_LIMITER_ENABLE
        {
            get { return Get<byte>("TIMP017SpeakerLIMITER_LIMITER_ENABLE"); }
            set { Set("TIMP017SpeakerLIMITER_LIMITER_ENABLE", value); }
        }

        public decimal TIMP017SpeakerLIMITER_LIMITER_THRESHOLD
        {
            get { return Get<decimal>("TIMP017SpeakerLIMITER_LIMITER_THRESHOLD"); }
            set { Set("TIMP017SpeakerLIMITER_LIMITER_THRESHOLD", value); }
        }
    }

    /// <summary>
    /// Block DELAY of the TIMP017Speaker endpoint (block 8), its values numbered as the text mappings give them.
    /// </summary>
    public class CTIMP017SpeakerDELAY : CParameterBlock
    {
        public CTIMP017SpeakerDELAY() : base(8)
        {
            Parameter("TIMP017SpeakerDELAY_DELAY_ENABLE", 1, 8, (byte)0);
            Parameter("TIMP017SpeakerDELAY_DELAY_VALUE", 2, 8, 0m);
        }

        public CTIMP017SpeakerDELAY(CTIMP017SpeakerDELAY other) : this()
        {
            SetValues(other);
        }

        public byte TIMP017SpeakerDELAY_DELAY_ENABLE
        {
            get { return Get<byte>("TIMP017SpeakerDELAY_DELAY_ENABLE"); }
            set { Set("TIMP017SpeakerDELAY_DELAY_ENABLE", value); }
        }

        public decimal TIMP017SpeakerDELAY_DELAY_VALUE
        {
            get { return Get<decimal>("TIMP017SpeakerDELAY_DELAY_VALUE"); }
            set { Set("TIMP017SpeakerDELAY_DELAY_VALUE", value); }
        }
    }

    /// <summary>
    /// Block EBUSS of the TIMP017Speaker endpoint (block 10), its values numbered as the text mappings give them.
    /// </summary>
    public class CTIMP017SpeakerEBUSS : CParameterBlock
    {
        public CTIMP017SpeakerEBUSS() : base(10)
        {
            Parameter("TIMP017SpeakerEBUSS_EBUSS_REF_CHAN", 2, 8, (ushort)0);
        }

        public CTIMP017SpeakerEBUSS(CTIMP017SpeakerEBUSS other) : this()
        {
            SetValues(other);
        }

        public ushort TIMP017SpeakerEBUSS_EBUSS_REF_CHAN
        {
            get { return Get<ushort>("TIMP017SpeakerEBUSS_EBUSS_REF_CHAN"); }
            set { Set("TIMP017SpeakerEBUSS_EBUSS_REF_CHAN", value); }
        }
    }

    /// <summary>
    /// The TIMP017Speaker endpoint (endpoint type 8) and its blocks.
    /// </summary>
    public class CTIMP017Speaker : CEndPoint
    {
        public CTIMP017Speaker() : base(8)
        {
            TIMP017SpeakerLEVEL = Block(new CTIMP017SpeakerLEVEL());
            TIMP017SpeakerFILTER_1 = Block(new CTIMP017SpeakerFILTER_1());
            TIMP017SpeakerFILTER_2 = Block(new CTIMP017SpeakerFILTER_2());
            TIMP017SpeakerFILTER_3 = Block(new CTIMP017SpeakerFILTER_3());
            TIMP017SpeakerFILTER_4 = Block(new CTIMP017SpeakerFILTER_4());
            TIMP017SpeakerGRAPHICEQ = Block(new CTIMP017SpeakerGRAPHICEQ());
            TIMP017SpeakerLIMITER = Block(new CTIMP017SpeakerLIMITER());
            TIMP017SpeakerDELAY = Block(new CTIMP017SpeakerDELAY());
            TIMP017SpeakerCOMPRESSOR = Block(new CTIMP017SpeakerCOMPRESSOR());
            TIMP017SpeakerEBUSS = Block(new CTIMP017SpeakerEBUSS());
        }

        public CTIMP017Speaker(CTIMP017Speaker other) : this()
        {
            SetValues(other);
        }

        public CTIMP017SpeakerLEVEL TIMP017SpeakerLEVEL { get; private set; }

        public CTIMP017SpeakerFILTER_1 TIMP017SpeakerFILTER_1 { get; private set; }

        public CTIMP017SpeakerFILTER_2 TIMP017SpeakerFILTER_2 { get; private set; }

        public CTIMP017SpeakerFILTER_3 TIMP017SpeakerFILTER_3 { get; private set; }

        public CTIMP017SpeakerFILTER_4 TIMP017SpeakerFILTER_4 { get; private set; }

        public CTIMP017SpeakerGRAPHICEQ TIMP017SpeakerGRAPHICEQ { get; private set; }

        public CTIMP017SpeakerLIMITER TIMP017SpeakerLIMITER { get; private set; }

        public CTIMP017SpeakerDELAY TIMP017SpeakerDELAY { get; private set; }

        public CTIMP017SpeakerCOMPRESSOR TIMP017SpeakerCOMPRESSOR { get; private set; }

        public CTIMP017SpeakerEBUSS TIMP017SpeakerEBUSS { get; private set; }
    }
}
