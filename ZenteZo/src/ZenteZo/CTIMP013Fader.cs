using System;

namespace ZenteZo
{
    /// <summary>
    /// Block LEVEL of the TIMP013Fader endpoint (block 1), its values numbered as the text mappings give them.
    /// </summary>
    public class CTIMP013FaderLEVEL : CParameterBlock
    {
        public CTIMP013FaderLEVEL() : base(1)
        {
            Parameter("TIMP013FaderLEVEL_LEVEL_GAIN", 1, 8, 0m);
            Parameter("TIMP013FaderLEVEL_LEVEL_MUTE", 2, 8, (byte)0);
            Parameter("TIMP013FaderLEVEL_LEVEL_MAX_GAIN", 6, 8, 0m);
            Parameter("TIMP013FaderLEVEL_LEVEL_MIN_GAIN", 7, 8, 0m);
        }

        public CTIMP013FaderLEVEL(CTIMP013FaderLEVEL other) : this()
        {
            SetValues(other);
        }

        public decimal TIMP013FaderLEVEL_LEVEL_GAIN
        {
            get { return Get<decimal>("TIMP013FaderLEVEL_LEVEL_GAIN"); }
            set { Set("TIMP013FaderLEVEL_LEVEL_GAIN", value); }
        }

        public byte TIMP013FaderLEVEL_LEVEL_MUTE
        {
            get { return Get<byte>("TIMP013FaderLEVEL_LEVEL_MUTE"); }
            set { Set("TIMP013FaderLEVEL_LEVEL_MUTE", value); }
        }

        public decimal TIMP013FaderLEVEL_LEVEL_MAX_GAIN
        {
            get { return Get<decimal>("TIMP013FaderLEVEL_LEVEL_MAX_GAIN"); }
            set { Set("TIMP013FaderLEVEL_LEVEL_MAX_GAIN", value); }
        }

        public decimal TIMP013FaderLEVEL_LEVEL_MIN_GAIN
        {
            get { return Get<decimal>("TIMP013FaderLEVEL_LEVEL_MIN_GAIN"); }
            set { Set("TIMP013FaderLEVEL_LEVEL_MIN_GAIN", value); }
        }
    }

    /// <summary>
    /// The TIMP013Fader endpoint (endpoint type 10) and its blocks.
    /// </summary>
    public class CTIMP013Fader : CEndPoint
    {
        public CTIMP013Fader() : base(10)
        {
            TIMP013FaderLEVEL = Block(new CTIMP013FaderLEVEL());
        }

        public CTIMP013Fader(CTIMP013Fader other) : this()
        {
            SetValues(other);
        }

        public CTIMP013FaderLEVEL TIMP013FaderLEVEL { get; private set; }
    }
}
