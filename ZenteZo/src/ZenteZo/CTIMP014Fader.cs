using System;

namespace ZenteZo
{
    /// <summary>
    /// Block LEVEL of the TIMP014Fader endpoint (block 1), its values numbered as the text mappings give them.
    /// </summary>
    public class CTIMP014FaderLEVEL : CParameterBlock
    {
        public CTIMP014FaderLEVEL() : base(1)
        {
            Parameter("TIMP014FaderLEVEL_LEVEL_GAIN", 1, 8, 0m);
            Parameter("TIMP014FaderLEVEL_LEVEL_MUTE", 2, 8, (byte)0);
            Parameter("TIMP014FaderLEVEL_LEVEL_MAX_GAIN", 6, 8, 0m);
            Parameter("TIMP014FaderLEVEL_LEVEL_MIN_GAIN", 7, 8, 0m);
        }

        public CTIMP014FaderLEVEL(CTIMP014FaderLEVEL other) : this()
        {
            SetValues(other);
        }

        public decimal TIMP014FaderLEVEL_LEVEL_GAIN
        {
            get { return Get<decimal>("TIMP014FaderLEVEL_LEVEL_GAIN"); }
            set { Set("TIMP014FaderLEVEL_LEVEL_GAIN", value); }
        }

        public byte TIMP014FaderLEVEL_LEVEL_MUTE
        {
            get { return Get<byte>("TIMP014FaderLEVEL_LEVEL_MUTE"); }
            set { Set("TIMP014FaderLEVEL_LEVEL_MUTE", value); }
        }

        public decimal TIMP014FaderLEVEL_LEVEL_MAX_GAIN
        {
            get { return Get<decimal>("TIMP014FaderLEVEL_LEVEL_MAX_GAIN"); }
            set { Set("TIMP014FaderLEVEL_LEVEL_MAX_GAIN", value); }
        }

        public decimal TIMP014FaderLEVEL_LEVEL_MIN_GAIN
        {
            get { return Get<decimal>("TIMP014FaderLEVEL_LEVEL_MIN_GAIN"); }
            set { Set("TIMP014FaderLEVEL_LEVEL_MIN_GAIN", value); }
        }
    }

    /// <summary>
    /// The TIMP014Fader endpoint (endpoint type 10) and its blocks.
    /// </summary>
    public class CTIMP014Fader : CEndPoint
    {
        public CTIMP014Fader() : base(10)
        {
            TIMP014FaderLEVEL = Block(new CTIMP014FaderLEVEL());
        }

        public CTIMP014Fader(CTIMP014Fader other) : this()
        {
            SetValues(other);
        }

        public CTIMP014FaderLEVEL TIMP014FaderLEVEL { get; private set; }
    }
}
