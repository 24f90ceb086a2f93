using System;

namespace ZenteZo
{
    /// <summary>
    /// Block AGC of the TIMP017Microphone endpoint (block 4), its values numbered as the text mappings give them.
    /// </summary>
    public class CTIMP017MicrophoneAGC : CParameterBlock
    {
        public CTIMP017MicrophoneAGC() : base(4)
        {
            Parameter("TIMP017MicrophoneAGC_AGC_GAIN", 1, 129, String.Empty);
            Parameter("TIMP017MicrophoneAGC_AGC_TARGET_LEVEL", 2, 8, 0m);
            Parameter("TIMP017MicrophoneAGC_AGC_RESPONSE_TIME", 3, 8, 0m);
            Parameter("TIMP017MicrophoneAGC_AGC_THRESHOLD", 4, 8, 0m);
        }

        public CTIMP017MicrophoneAGC(CTIMP017MicrophoneAGC other) : this()
        {
            SetValues(other);
        }

        public string TIMP017MicrophoneAGC_AGC_GAIN
        {
            get { return Get<string>("TIMP017MicrophoneAGC_AGC_GAIN"); }
            set { Set("TIMP017MicrophoneAGC_AGC_GAIN", value); }
        }

        public decimal TIMP017MicrophoneAGC_AGC_TARGET_LEVEL
        {
            get { return Get<decimal>("TIMP017MicrophoneAGC_AGC_TARGET_LEVEL"); }
            set { Set("TIMP017MicrophoneAGC_AGC_TARGET_LEVEL", value); }
        }

        public decimal TIMP017MicrophoneAGC_AGC_RESPONSE_TIME
        {
            get { return Get<decimal>("TIMP017MicrophoneAGC_AGC_RESPONSE_TIME"); }
            set { Set("TIMP017MicrophoneAGC_AGC_RESPONSE_TIME", value); }
        }

        public decimal TIMP017MicrophoneAGC_AGC_THRESHOLD
        {
            get { return Get<decimal>("TIMP017MicrophoneAGC_AGC_THRESHOLD"); }
            set { Set("TIMP017MicrophoneAGC_AGC_THRESHOLD", value); }
        }
    }

    /// <summary>
    /// Block AGC_ALC of the TIMP017Microphone endpoint (block 5), its values numbered as the text mappings give them.
    /// </summary>
    public class CTIMP017MicrophoneAGC_ALC : CParameterBlock
    {
        public CTIMP017MicrophoneAGC_ALC() : base(5)
        {
            Parameter("TIMP017MicrophoneAGC_ALC_AGC_ALC_MODE", 1, 8, (byte)0);
        }

        public CTIMP017MicrophoneAGC_ALC(CTIMP017MicrophoneAGC_ALC other) : this()
        {
            SetValues(other);
        }

        public byte TIMP017MicrophoneAGC_ALC_AGC_ALC_MODE
        {
            get { return Get<byte>("TIMP017MicrophoneAGC_ALC_AGC_ALC_MODE"); }
            set { Set("TIMP017MicrophoneAGC_ALC_AGC_ALC_MODE", value); }
        }
    }

    /// <summary>
    /// Block EBUSS of the TIMP017Microphone endpoint (block 11), its values numbered as the text mappings give them.
    /// </summary>
    public class CTIMP017MicrophoneEBUSS : CParameterBlock
    {
        public CTIMP017MicrophoneEBUSS() : base(11)
        {
            Parameter("TIMP017MicrophoneEBUSS_EBUSS_CHAN", 1, 8, (ushort)0);
        }

        public CTIMP017MicrophoneEBUSS(CTIMP017MicrophoneEBUSS other) : this()
        {
            SetValues(other);
        }

        public ushort TIMP017MicrophoneEBUSS_EBUSS_CHAN
        {
            get { return Get<ushort>("TIMP017MicrophoneEBUSS_EBUSS_CHAN"); }
            set { Set("TIMP017MicrophoneEBUSS_EBUSS_CHAN", value); }
        }
    }

    /// <summary>
    /// Block SIG_GEN of the TIMP017Microphone endpoint (block 12), its values numbered as the text mappings give them.
    /// </summary>
    public class CTIMP017MicrophoneSIG_GEN : CParameterBlock
    {
        public CTIMP017MicrophoneSIG_GEN() : base(12)
        {
            Parameter("TIMP017MicrophoneSIG_GEN_SIG_GEN_TYPE", 1, 8, (byte)0);
            Parameter("TIMP017MicrophoneSIG_GEN_SIG_GEN_FCY", 2, 129, String.Empty);
            Parameter("TIMP017MicrophoneSIG_GEN_SIG_GEN_ENABLE", 3, 8, (byte)0);
            Parameter("TIMP017MicrophoneSIG_GEN_SIG_GEN_GAIN", 4, 129, String.Empty);
        }

        public CTIMP017MicrophoneSIG_GEN(CTIMP017MicrophoneSIG_GEN other) : this()
        {
            SetValues(other);
        }

        public byte TIMP017MicrophoneSIG_GEN_SIG_GEN_TYPE
        {
            get { return Get<byte>("TIMP017MicrophoneSIG_GEN_SIG_GEN_TYPE"); }
            set { Set("TIMP017MicrophoneSIG_GEN_SIG_GEN_TYPE", value); }
        }

        public string TIMP017MicrophoneSIG_GEN_SIG_GEN_FCY
        {
            get { return Get<string>("TIMP017MicrophoneSIG_GEN_SIG_GEN_FCY"); }
            set { Set("TIMP017MicrophoneSIG_GEN_SIG_GEN_FCY", value); }
        }

        public byte TIMP017MicrophoneSIG_GEN_SIG_GEN_ENABLE
        {
            get { return Get<byte>("TIMP017MicrophoneSIG_GEN_SIG_GEN_ENABLE"); }
            set { Set("TIMP017MicrophoneSIG_GEN_SIG_GEN_ENABLE", value); }
        }

        public string TIMP017MicrophoneSIG_GEN_SIG_GEN_GAIN
        {
            get { return Get<string>("TIMP017MicrophoneSIG_GEN_SIG_GEN_GAIN"); }
            set { Set("TIMP017MicrophoneSIG_GEN_SIG_GEN_GAIN", value); }
        }
    }

    /// <summary>
    /// The TIMP017Microphone endpoint (endpoint type 1) and its blocks.
    /// </summary>
    public class CTIMP017Microphone : CEndPoint
    {
        public CTIMP017Microphone() : base(1)
        {
            TIMP017MicrophoneLEVEL = Block(new CTIMP017MicrophoneLEVEL());
            TIMP017MicrophoneAEC = Block(new CTIMP017MicrophoneAEC());
            TIMP017MicrophoneNC = Block(new CTIMP017MicrophoneNC());
            TIMP017MicrophoneAGC = Block(new CTIMP017MicrophoneAGC());
            TIMP017MicrophoneAGC_ALC = Block(new CTIMP017MicrophoneAGC_ALC());
            TIMP017MicrophoneGATING = Block(new CTIMP017MicrophoneGATING());
            TIMP017MicrophoneFILTER_1 = Block(new CTIMP017MicrophoneFILTER_1());
            TIMP017MicrophoneFILTER_2 = Block(new CTIMP017MicrophoneFILTER_2());
            TIMP017MicrophoneFILTER_3 = Block(new CTIMP017MicrophoneFILTER_3());
            TIMP017MicrophoneFILTER_4 = Block(new CTIMP017MicrophoneFILTER_4());
            TIMP017MicrophoneEBUSS = Block(new CTIMP017MicrophoneEBUSS());
            TIMP017MicrophoneSIG_GEN = Block(new CTIMP017MicrophoneSIG_GEN());
        }

        public CTIMP017Microphone(CTIMP017Microphone other) : this()
        {
            SetValues(other);
        }

        public CTIMP017MicrophoneLEVEL TIMP017MicrophoneLEVEL { get; private set; }

        public CTIMP017MicrophoneAEC TIMP017MicrophoneAEC { get; private set; }

        public CTIMP017MicrophoneNC TIMP017MicrophoneNC { get; private set; }

        public CTIMP017MicrophoneAGC TIMP017MicrophoneAGC { get; private set; }

        public CTIMP017MicrophoneAGC_ALC TIMP017MicrophoneAGC_ALC { get; private set; }

        public CTIMP017MicrophoneGATING TIMP017MicrophoneGATING { get; private set; }

        public CTIMP017MicrophoneFILTER_1 TIMP017MicrophoneFILTER_1 { get; private set; }

        public CTIMP017MicrophoneFILTER_2 TIMP017MicrophoneFILTER_2 { get; private set; }

        public CTIMP017MicrophoneFILTER_3 TIMP017MicrophoneFILTER_3 { get; private set; }

        public CTIMP017MicrophoneFILTER_4 TIMP017MicrophoneFILTER_4 { get; private set; }

        public CTIMP017MicrophoneEBUSS TIMP017MicrophoneEBUSS { get; private set; }

        public CTIMP017MicrophoneSIG_GEN TIMP017MicrophoneSIG_GEN { get; private set; }
    }
}
