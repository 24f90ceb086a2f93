using System;

namespace ZenteZo
{
    /// <summary>
    /// Block AGC of the TIMP018SRMicrophone endpoint (block 4), its values numbered as the text mappings give them.
    /// </summary>
    public class CTIMP018SRMicrophoneAGC : CParameterBlock
    {
        public CTIMP018SRMicrophoneAGC() : base(4)
        {
            Parameter("TIMP018SRMicrophoneAGC_AGC_GAIN", 1, 8, 0m);
            Parameter("TIMP018SRMicrophoneAGC_AGC_TARGET_LEVEL", 2, 8, 0m);
            Parameter("TIMP018SRMicrophoneAGC_AGC_RESPONSE_TIME", 3, 8, 0m);
            Parameter("TIMP018SRMicrophoneAGC_AGC_THRESHOLD", 4, 8, 0m);
        }

        public CTIMP018SRMicrophoneAGC(CTIMP018SRMicrophoneAGC other) : this()
        {
            SetValues(other);
        }

        public decimal TIMP018SRMicrophoneAGC_AGC_GAIN
        {
            get { return Get<decimal>("TIMP018SRMicrophoneAGC_AGC_GAIN"); }
            set { Set("TIMP018SRMicrophoneAGC_AGC_GAIN", value); }
        }

        public decimal TIMP018SRMicrophoneAGC_AGC_TARGET_LEVEL
        {
            get { return Get<decimal>("TIMP018SRMicrophoneAGC_AGC_TARGET_LEVEL"); }
            set { Set("TIMP018SRMicrophoneAGC_AGC_TARGET_LEVEL", value); }
        }

        public decimal TIMP018SRMicrophoneAGC_AGC_RESPONSE_TIME
        {
            get { return Get<decimal>("TIMP018SRMicrophoneAGC_AGC_RESPONSE_TIME"); }
            set { Set("TIMP018SRMicrophoneAGC_AGC_RESPONSE_TIME", value); }
        }

        public decimal TIMP018SRMicrophoneAGC_AGC_THRESHOLD
        {
            get { return Get<decimal>("TIMP018SRMicrophoneAGC_AGC_THRESHOLD"); }
            set { Set("TIMP018SRMicrophoneAGC_AGC_THRESHOLD", value); }
        }
    }

    /// <summary>
    /// Block AGC_ALC of the TIMP018SRMicrophone endpoint (block 5), its values numbered as the text mappings give them.
    /// </summary>
    public class CTIMP018SRMicrophoneAGC_ALC : CParameterBlock
    {
        public CTIMP018SRMicrophoneAGC_ALC() : base(5)
        {
            Parameter("TIMP018SRMicrophoneAGC_ALC_AGC_ALC_MODE", 1, 8, (byte)0);
        }

        public CTIMP018SRMicrophoneAGC_ALC(CTIMP018SRMicrophoneAGC_ALC other) : this()
        {
            SetValues(other);
        }

        public byte TIMP018SRMicrophoneAGC_ALC_AGC_ALC_MODE
        {
            get { return Get<byte>("TIMP018SRMicrophoneAGC_ALC_AGC_ALC_MODE"); }
            set { Set("TIMP018SRMicrophoneAGC_ALC_AGC_ALC_MODE", value); }
        }
    }

    /// <summary>
    /// Block FILTER_1 of the TIMP018SRMicrophone endpoint (block 7), its values numbered as the text mappings give them.
    /// </summary>
    public class CTIMP018SRMicrophoneFILTER_1 : CParameterBlock
    {
        public CTIMP018SRMicrophoneFILTER_1() : base(7)
        {
            Parameter("TIMP018SRMicrophoneFILTER_1_FILTER_1_TYPE", 1, 8, (byte)0);
            Parameter("TIMP018SRMicrophoneFILTER_1_FILTER_1_FCY", 2, 129, String.Empty);
            Parameter("TIMP018SRMicrophoneFILTER_1_FILTER_1_GAIN", 3, 129, String.Empty);
            Parameter("TIMP018SRMicrophoneFILTER_1_FILTER_1_SLOPE", 4, 129, String.Empty);
            Parameter("TIMP018SRMicrophoneFILTER_1_FILTER_1_SFT", 5, 129, String.Empty);
            Parameter("TIMP018SRMicrophoneFILTER_1_FILTER_1_BW", 6, 129, String.Empty);
            Parameter("TIMP018SRMicrophoneFILTER_1_FILTER_1_ENABLE", 7, 8, (byte)0);
        }

        public CTIMP018SRMicrophoneFILTER_1(CTIMP018SRMicrophoneFILTER_1 other) : this()
        {
            SetValues(other);
        }

        public byte TIMP018SRMicrophoneFILTER_1_FILTER_1_TYPE
        {
            get { return Get<byte>("TIMP018SRMicrophoneFILTER_1_FILTER_1_TYPE"); }
            set { Set("TIMP018SRMicrophoneFILTER_1_FILTER_1_TYPE", value); }
        }

        public string TIMP018SRMicrophoneFILTER_1_FILTER_1_FCY
        {
            get { return Get<string>("TIMP018SRMicrophoneFILTER_1_FILTER_1_FCY"); }
            set { Set("TIMP018SRMicrophoneFILTER_1_FILTER_1_FCY", value); }
        }

        public string TIMP018SRMicrophoneFILTER_1_FILTER_1_GAIN
        {
            get { return Get<string>("TIMP018SRMicrophoneFILTER_1_FILTER_1_GAIN"); }
            set { Set("TIMP018SRMicrophoneFILTER_1_FILTER_1_GAIN", value); }
        }

        public string TIMP018SRMicrophoneFILTER_1_FILTER_1_SLOPE
        {
            get { return Get<string>("TIMP018SRMicrophoneFILTER_1_FILTER_1_SLOPE"); }
            set { Set("TIMP018SRMicrophoneFILTER_1_FILTER_1_SLOPE", value); }
        }

        public string TIMP018SRMicrophoneFILTER_1_FILTER_1_SFT
        {
            get { return Get<string>("TIMP018SRMicrophoneFILTER_1_FILTER_1_SFT"); }
            set { Set("TIMP018SRMicrophoneFILTER_1_FILTER_1_SFT", value); }
        }

        public string TIMP018SRMicrophoneFILTER_1_FILTER_1_BW
        {
            get { return Get<string>("TIMP018SRMicrophoneFILTER_1_FILTER_1_BW"); }
            set { Set("TIMP018SRMicrophoneFILTER_1_FILTER_1_BW", value); }
        }

        public byte TIMP018SRMicrophoneFILTER_1_FILTER_1_ENABLE
        {
            get { return Get<byte>("TIMP018SRMicrophoneFILTER_1_FILTER_1_ENABLE"); }
            set { Set("TIMP018SRMicrophoneFILTER_1_FILTER_1_ENABLE", value); }
        }
    }

    /// <summary>
    /// Block FILTER_3 of the TIMP018SRMicrophone endpoint (block 9), its values numbered as the text mappings give them.
    /// </summary>
    public class CTIMP018SRMicrophoneFILTER_3 : CParameterBlock
    {
        public CTIMP018SRMicrophoneFILTER_3() : base(9)
        {
            Parameter("TIMP018SRMicrophoneFILTER_3_FILTER_3_TYPE", 1, 8, (byte)0);
            Parameter("TIMP018SRMicrophoneFILTER_3_FILTER_3_FCY", 2, 129, String.Empty);
            Parameter("TIMP018SRMicrophoneFILTER_3_FILTER_3_GAIN", 3, 129, String.Empty);
            Parameter("TIMP018SRMicrophoneFILTER_3_FILTER_3_SLOPE", 4, 129, String.Empty);
            Parameter("TIMP018SRMicrophoneFILTER_3_FILTER_3_SFT", 5, 129, String.Empty);
            Parameter("TIMP018SRMicrophoneFILTER_3_FILTER_3_BW", 6, 129, String.Empty);
            Parameter("TIMP018SRMicrophoneFILTER_3_FILTER_3_ENABLE", 7, 8, (byte)0);
        }

        public CTIMP018SRMicrophoneFILTER_3(CTIMP018SRMicrophoneFILTER_3 other) : this()
        {
            SetValues(other);
        }

        public byte TIMP018SRMicrophoneFILTER_3_FILTER_3_TYPE
        {
            get { return Get<byte>("TIMP018SRMicrophoneFILTER_3_FILTER_3_TYPE"); }
            set { Set("TIMP018SRMicrophoneFILTER_3_FILTER_3_TYPE", value); }
        }

        public string TIMP018SRMicrophoneFILTER_3_FILTER_3_FCY
        {
            get { return Get<string>("TIMP018SRMicrophoneFILTER_3_FILTER_3_FCY"); }
            set { Set("TIMP018SRMicrophoneFILTER_3_FILTER_3_FCY", value); }
        }

        public string TIMP018SRMicrophoneFILTER_3_FILTER_3_GAIN
        {
            get { return Get<string>("TIMP018SRMicrophoneFILTER_3_FILTER_3_GAIN"); }
            set { Set("TIMP018SRMicrophoneFILTER_3_FILTER_3_GAIN", value); }
        }

        public string TIMP018SRMicrophoneFILTER_3_FILTER_3_SLOPE
        {
            get { return Get<string>("TIMP018SRMicrophoneFILTER_3_FILTER_3_SLOPE"); }
            set { Set("TIMP018SRMicrophoneFILTER_3_FILTER_3_SLOPE", value); }
        }

        public string TIMP018SRMicrophoneFILTER_3_FILTER_3_SFT
        {
            get { return Get<string>("TIMP018SRMicrophoneFILTER_3_FILTER_3_SFT"); }
            set { Set("TIMP018SRMicrophoneFILTER_3_FILTER_3_SFT", value); }
        }

        public string TIMP018SRMicrophoneFILTER_3_FILTER_3_BW
        {
            get { return Get<string>("TIMP018SRMicrophoneFILTER_3_FILTER_3_BW"); }
            set { Set("TIMP018SRMicrophoneFILTER_3_FILTER_3_BW", value); }
        }

        public byte TIMP018SRMicrophoneFILTER_3_FILTER_3_ENABLE
        {
            get { return Get<byte>("TIMP018SRMicrophoneFILTER_3_FILTER_3_ENABLE"); }
            set { Set("TIMP018SRMicrophoneFILTER_3_FILTER_3_ENABLE", value); }
        }
    }

    /// <summary>
    /// Block FILTER_4 of the TIMP018SRMicrophone endpoint (block 10), its values numbered as the text mappings give them.
    /// </summary>
    public class CTIMP018SRMicrophoneFILTER_4 : CParameterBlock
    {
        public CTIMP018SRMicrophoneFILTER_4() : base(10)
        {
            Parameter("TIMP018SRMicrophoneFILTER_4_FILTER_4_TYPE", 1, 8, (byte)0);
            Parameter("TIMP018SRMicrophoneFILTER_4_FILTER_4_FCY", 2, 129, String.Empty);
            Parameter("TIMP018SRMicrophoneFILTER_4_FILTER_4_GAIN", 3, 129, String.Empty);
            Parameter("TIMP018SRMicrophoneFILTER_4_FILTER_4_SLOPE", 4, 129, String.Empty);
            Parameter("TIMP018SRMicrophoneFILTER_4_FILTER_4_SFT", 5, 129, String.Empty);
            Parameter("TIMP018SRMicrophoneFILTER_4_FILTER_4_BW", 6, 129, String.Empty);
            Parameter("TIMP018SRMicrophoneFILTER_4_FILTER_4_ENABLE", 7, 8, (byte)0);
        }

        public CTIMP018SRMicrophoneFILTER_4(CTIMP018SRMicrophoneFILTER_4 other) : this()
        {
            SetValues(other);
        }

        public byte TIMP018SRMicrophoneFILTER_4_FILTER_4_TYPE
        {
            get { return Get<byte>("TIMP018SRMicrophoneFILTER_4_FILTER_4_TYPE"); }
            set { Set("TIMP018SRMicrophoneFILTER_4_FILTER_4_TYPE", value); }
        }

        public string TIMP018SRMicrophoneFILTER_4_FILTER_4_FCY
        {
            get { return Get<string>("TIMP018SRMicrophoneFILTER_4_FILTER_4_FCY"); }
            set { Set("TIMP018SRMicrophoneFILTER_4_FILTER_4_FCY", value); }
        }

        public string TIMP018SRMicrophoneFILTER_4_FILTER_4_GAIN
        {
            get { return Get<string>("TIMP018SRMicrophoneFILTER_4_FILTER_4_GAIN"); }
            set { Set("TIMP018SRMicrophoneFILTER_4_FILTER_4_GAIN", value); }
        }

        public string TIMP018SRMicrophoneFILTER_4_FILTER_4_SLOPE
        {
            get { return Get<string>("TIMP018SRMicrophoneFILTER_4_FILTER_4_SLOPE"); }
            set { Set("TIMP018SRMicrophoneFILTER_4_FILTER_4_SLOPE", value); }
        }

        public string TIMP018SRMicrophoneFILTER_4_FILTER_4_SFT
        {
            get { return Get<string>("TIMP018SRMicrophoneFILTER_4_FILTER_4_SFT"); }
            set { Set("TIMP018SRMicrophoneFILTER_4_FILTER_4_SFT", value); }
        }

        public string TIMP018SRMicrophoneFILTER_4_FILTER_4_BW
        {
            get { return Get<string>("TIMP018SRMicrophoneFILTER_4_FILTER_4_BW"); }
            set { Set("TIMP018SRMicrophoneFILTER_4_FILTER_4_BW", value); }
        }

        public byte TIMP018SRMicrophoneFILTER_4_FILTER_4_ENABLE
        {
            get { return Get<byte>("TIMP018SRMicrophoneFILTER_4_FILTER_4_ENABLE"); }
            set { Set("TIMP018SRMicrophoneFILTER_4_FILTER_4_ENABLE", value); }
        }
    }

    /// <summary>
    /// Block EBUSS of the TIMP018SRMicrophone endpoint (block 11), its values numbered as the text mappings give them.
    /// </summary>
    public class CTIMP018SRMicrophoneEBUSS : CParameterBlock
    {
        public CTIMP018SRMicrophoneEBUSS() : base(11)
        {
            Parameter("TIMP018SRMicrophoneEBUSS_EBUSS_CHAN", 1, 8, (ushort)0);
        }

        public CTIMP018SRMicrophoneEBUSS(CTIMP018SRMicrophoneEBUSS other) : this()
        {
            SetValues(other);
        }

        public ushort TIMP018SRMicrophoneEBUSS_EBUSS_CHAN
        {
            get { return Get<ushort>("TIMP018SRMicrophoneEBUSS_EBUSS_CHAN"); }
            set { Set("TIMP018SRMicrophoneEBUSS_EBUSS_CHAN", value); }
        }
    }

    /// <summary>
    /// Block SIG_GEN of the TIMP018SRMicrophone endpoint (block 12), its values numbered as the text mappings give them.
    /// </summary>
    public class CTIMP018SRMicrophoneSIG_GEN : CParameterBlock
    {
        public CTIMP018SRMicrophoneSIG_GEN() : base(12)
        {
            Parameter("TIMP018SRMicrophoneSIG_GEN_SIG_GEN_TYPE", 1, 8, (byte)0);
            Parameter("TIMP018SRMicrophoneSIG_GEN_SIG_GEN_FCY", 2, 8, (ushort)0);
            Parameter("TIMP018SRMicrophoneSIG_GEN_SIG_GEN_ENABLE", 3, 8, (byte)0);
            Parameter("TIMP018SRMicrophoneSIG_GEN_SIG_GEN_GAIN", 4, 8, (byte)0);
        }

        public CTIMP018SRMicrophoneSIG_GEN(CTIMP018SRMicrophoneSIG_GEN other) : this()
        {
            SetValues(other);
        }

        public byte TIMP018SRMicrophoneSIG_GEN_SIG_GEN_TYPE
        {
            get { return Get<byte>("TIMP018SRMicrophoneSIG_GEN_SIG_GEN_TYPE"); }
            set { Set("TIMP018SRMicrophoneSIG_GEN_SIG_GEN_TYPE", value); }
        }

        public ushort TIMP018SRMicrophoneSIG_GEN_SIG_GEN_FCY
        {
            get { return Get<ushort>("TIMP018SRMicrophoneSIG_GEN_SIG_GEN_FCY"); }
            set { Set("TIMP018SRMicrophoneSIG_GEN_SIG_GEN_FCY", value); }
        }

        public byte TIMP018SRMicrophoneSIG_GEN_SIG_GEN_ENABLE
        {
            get { return Get<byte>("TIMP018SRMicrophoneSIG_GEN_SIG_GEN_ENABLE"); }
            set { Set("TIMP018SRMicrophoneSIG_GEN_SIG_GEN_ENABLE", value); }
        }

        public byte TIMP018SRMicrophoneSIG_GEN_SIG_GEN_GAIN
        {
            get { return Get<byte>("TIMP018SRMicrophoneSIG_GEN_SIG_GEN_GAIN"); }
            set { Set("TIMP018SRMicrophoneSIG_GEN_SIG_GEN_GAIN", value); }
        }
    }

    /// <summary>
    /// The TIMP018SRMicrophone endpoint (endpoint type 24) and its blocks.
    /// </summary>
    public class CTIMP018SRMicrophone : CEndPoint
    {
        public CTIMP018SRMicrophone() : base(24)
        {
            TIMP018SRMicrophoneLEVEL = Block(new CTIMP018SRMicrophoneLEVEL());
            TIMP018SRMicrophoneAGC = Block(new CTIMP018SRMicrophoneAGC());
            TIMP018SRMicrophoneAGC_ALC = Block(new CTIMP018SRMicrophoneAGC_ALC());
            TIMP018SRMicrophoneGATING = Block(new CTIMP018SRMicrophoneGATING());
            TIMP018SRMicrophoneFILTER_1 = Block(new CTIMP018SRMicrophoneFILTER_1());
            TIMP018SRMicrophoneFILTER_2 = Block(new CTIMP018SRMicrophoneFILTER_2());
            TIMP018SRMicrophoneFILTER_3 = Block(new CTIMP018SRMicrophoneFILTER_3());
            TIMP018SRMicrophoneFILTER_4 = Block(new CTIMP018SRMicrophoneFILTER_4());
            TIMP018SRMicrophoneEBUSS = Block(new CTIMP018SRMicrophoneEBUSS());
            TIMP018SRMicrophoneSIG_GEN = Block(new CTIMP018SRMicrophoneSIG_GEN());
        }

        public CTIMP018SRMicrophone(CTIMP018SRMicrophone other) : this()
        {
            SetValues(other);
        }

        public CTIMP018SRMicrophoneLEVEL TIMP018SRMicrophoneLEVEL { get; private set; }

        public CTIMP018SRMicrophoneAGC TIMP018SRMicrophoneAGC { get; private set; }

        public CTIMP018SRMicrophoneAGC_ALC TIMP018SRMicrophoneAGC_ALC { get; private set; }

        public CTIMP018SRMicrophoneGATING TIMP018SRMicrophoneGATING { get; private set; }

        public CTIMP018SRMicrophoneFILTER_1 TIMP018SRMicrophoneFILTER_1 { get; private set; }

        public CTIMP018SRMicrophoneFILTER_2 TIMP018SRMicrophoneFILTER_2 { get; private set; }

        public CTIMP018SRMicrophoneFILTER_3 TIMP018SRMicrophoneFILTER_3 { get; private set; }

        public CTIMP018SRMicrophoneFILTER_4 TIMP018SRMicrophoneFILTER_4 { get; private set; }

        public CTIMP018SRMicrophoneEBUSS TIMP018SRMicrophoneEBUSS { get; private set; }

        public CTIMP018SRMicrophoneSIG_GEN TIMP018SRMicrophoneSIG_GEN { get; private set; }
    }
}
