using System;

namespace ZenteZo
{
    /// <summary>
    /// Block NC of the TIMP014Microphone endpoint (block 3), its values numbered as the text mappings give them.
    /// </summary>
    public class CTIMP014MicrophoneNC : CParameterBlock
    {
        public CTIMP014MicrophoneNC() : base(3)
        {
            Parameter("TIMP014MicrophoneNC_NC_ENABLE", 1, 8, (byte)0);
            Parameter("TIMP014MicrophoneNC_NC_DEPTH", 2, 8, (byte)0);
        }

        public CTIMP014MicrophoneNC(CTIMP014MicrophoneNC other) : this()
        {
            SetValues(other);
        }

        public byte TIMP014MicrophoneNC_NC_ENABLE
        {
            get { return Get<byte>("TIMP014MicrophoneNC_NC_ENABLE"); }
            set { Set("TIMP014MicrophoneNC_NC_ENABLE", value); }
        }

        public byte TIMP014MicrophoneNC_NC_DEPTH
        {
            get { return Get<byte>("TIMP014MicrophoneNC_NC_DEPTH"); }
            set { Set("TIMP014MicrophoneNC_NC_DEPTH", value); }
        }
    }

    /// <summary>
    /// Block AGC of the TIMP014Microphone endpoint (block 4), its values numbered as the text mappings give them.
    /// </summary>
    public class CTIMP014MicrophoneAGC : CParameterBlock
    {
        public CTIMP014MicrophoneAGC() : base(4)
        {
            Parameter("TIMP014MicrophoneAGC_AGC_GAIN", 1, 129, String.Empty);
            Parameter("TIMP014MicrophoneAGC_AGC_TARGET_LEVEL", 2, 8, 0m);
            Parameter("TIMP014MicrophoneAGC_AGC_RESPONSE_TIME", 3, 8, 0m);
            Parameter("TIMP014MicrophoneAGC_AGC_THRESHOLD", 4, 8, 0m);
        }

        public CTIMP014MicrophoneAGC(CTIMP014MicrophoneAGC other) : this()
        {
            SetValues(other);
        }

        public string TIMP014MicrophoneAGC_AGC_GAIN
        {
            get { return Get<string>("TIMP014MicrophoneAGC_AGC_GAIN"); }
            set { Set("TIMP014MicrophoneAGC_AGC_GAIN", value); }
        }

        public decimal TIMP014MicrophoneAGC_AGC_TARGET_LEVEL
        {
            get { return Get<decimal>("TIMP014MicrophoneAGC_AGC_TARGET_LEVEL"); }
            set { Set("TIMP014MicrophoneAGC_AGC_TARGET_LEVEL", value); }
        }

        public decimal TIMP014MicrophoneAGC_AGC_RESPONSE_TIME
        {
            get { return Get<decimal>("TIMP014MicrophoneAGC_AGC_RESPONSE_TIME"); }
            set { Set("TIMP014MicrophoneAGC_AGC_RESPONSE_TIME", value); }
        }

        public decimal TIMP014MicrophoneAGC_AGC_THRESHOLD
        {
            get { return Get<decimal>("TIMP014MicrophoneAGC_AGC_THRESHOLD"); }
            set { Set("TIMP014MicrophoneAGC_AGC_THRESHOLD", value); }
        }
    }

    /// <summary>
    /// Block AGC_ALC of the TIMP014Microphone endpoint (block 5), its values numbered as the text mappings give them.
    /// </summary>
    public class CTIMP014MicrophoneAGC_ALC : CParameterBlock
    {
        public CTIMP014MicrophoneAGC_ALC() : base(5)
        {
            Parameter("TIMP014MicrophoneAGC_ALC_AGC_ALC_MODE", 1, 8, (byte)0);
        }

        public CTIMP014MicrophoneAGC_ALC(CTIMP014MicrophoneAGC_ALC other) : this()
        {
            SetValues(other);
        }

        public byte TIMP014MicrophoneAGC_ALC_AGC_ALC_MODE
        {
            get { return Get<byte>("TIMP014MicrophoneAGC_ALC_AGC_ALC_MODE"); }
            set { Set("TIMP014MicrophoneAGC_ALC_AGC_ALC_MODE", value); }
        }
    }

    /// <summary>
    /// Block EBUSS of the TIMP014Microphone endpoint (block 11), its values numbered as the text mappings give them.
    /// </summary>
    public class CTIMP014MicrophoneEBUSS : CParameterBlock
    {
        public CTIMP014MicrophoneEBUSS() : base(11)
        {
            Parameter("TIMP014MicrophoneEBUSS_EBUSS_CHAN", 1, 8, (ushort)0);
        }

        public CTIMP014MicrophoneEBUSS(CTIMP014MicrophoneEBUSS other) : this()
        {
            SetValues(other);
        }

        public ushort TIMP014MicrophoneEBUSS_EBUSS_CHAN
        {
            get { return Get<ushort>("TIMP014MicrophoneEBUSS_EBUSS_CHAN"); }
            set { Set("TIMP014MicrophoneEBUSS_EBUSS_CHAN", value); }
        }
    }

    /// <summary>
    /// The TIMP014Microphone endpoint (endpoint type 1) and its blocks.
    /// </summary>
    public class CTIMP014Microphone : CEndPoint
    {
        public CTIMP014Microphone() : base(1)
        {
            TIMP014MicrophoneLEVEL = Block(new CTIMP014MicrophoneLEVEL());
            TIMP014MicrophoneAEC = Block(new CTIMP014MicrophoneAEC());
            TIMP014MicrophoneNC = Block(new CTIMP014MicrophoneNC());
            TIMP014MicrophoneAGC = Block(new CTIMP014MicrophoneAGC());
            TIMP014MicrophoneAGC_ALC = Block(new CTIMP014MicrophoneAGC_ALC());
            TIMP014MicrophoneGATING = Block(new CTIMP014MicrophoneGATING());
            TIMP014MicrophoneFILTER_1 = Block(new CTIMP014MicrophoneFILTER_1());
            TIMP014MicrophoneFILTER_2 = Block(new CTIMP014MicrophoneFILTER_2());
            TIMP014MicrophoneFILTER_3 = Block(new CTIMP014MicrophoneFILTER_3());
            TIMP014MicrophoneFILTER_4 = Block(new CTIMP014MicrophoneFILTER_4());
            TIMP014MicrophoneEBUSS = Block(new CTIMP014MicrophoneEBUSS());
            TIMP014MicrophoneSIG_GEN = Block(new CTIMP014MicrophoneSIG_GEN());
        }

        public CTIMP014Microphone(CTIMP014Microphone other) : this()
        {
            SetValues(other);
        }

        public CTIMP014MicrophoneLEVEL TIMP014MicrophoneLEVEL { get; private set; }

        public CTIMP014MicrophoneAEC TIMP014MicrophoneAEC { get; private set; }

        public CTIMP014MicrophoneNC TIMP014MicrophoneNC { get; private set; }

        public CTIMP014MicrophoneAGC TIMP014MicrophoneAGC { get; private set; }

        public CTIMP014MicrophoneAGC_ALC TIMP014MicrophoneAGC_ALC { get; private set; }

        public CTIMP014MicrophoneGATING TIMP014MicrophoneGATING { get; private set; }

        public CTIMP014MicrophoneFILTER_1 TIMP014MicrophoneFILTER_1 { get; private set; }

        public CTIMP014MicrophoneFILTER_2 TIMP014MicrophoneFILTER_2 { get; private set; }

        public CTIMP014MicrophoneFILTER_3 TIMP014MicrophoneFILTER_3 { get; private set; }

        public CTIMP014MicrophoneFILTER_4 TIMP014MicrophoneFILTER_4 { get; private set; }

        public CTIMP014MicrophoneEBUSS TIMP014MicrophoneEBUSS { get; private set; }

        public CTIMP014MicrophoneSIG_GEN TIMP014MicrophoneSIG_GEN { get; private set; }
    }
}
