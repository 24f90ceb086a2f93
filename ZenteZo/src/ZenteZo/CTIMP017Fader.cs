using System;

namespace ZenteZo
{
    /// <summary>
    /// Block LEVEL of the TIMP017Fader endpoint (block 1), its values numbered as the text mappings give them.
    /// </summary>
    public class CTIMP017FaderLEVEL : CParameterBlock
    {
        public CTIMP017FaderLEVEL() : base(1)
        {
            Parameter("TIMP017FaderLEVEL_LEVEL_GAIN", 1, 8, 0m);
            Parameter("TIMP017FaderLEVEL_LEVEL_MUTE", 2, 8, (byte)0);
            Parameter("TIMP017FaderLEVEL_LEVEL_MAX_GAIN", 6, 8, 0m);
            Parameter("TIMP017FaderLEVEL_LEVEL_MIN_GAIN", 7, 8, 0m);
        }

        public CTIMP017FaderLEVEL(CTIMP017FaderLEVEL other) : this()
        {
            SetValues(other);
        }

        public decimal TIMP017FaderLEVEL_LEVEL_GAIN
        {
            get { return Get<decimal>("TIMP017FaderLEVEL_LEVEL_GAIN"); }
            set { Set("TIMP017FaderLEVEL_LEVEL_GAIN", value); }
        }

        public byte TIMP017FaderLEVEL_LEVEL_MUTE
        {
            get { return Get<byte>("TIMP017FaderLEVEL_LEVEL_MUTE"); }
            set { Set("TIMP017FaderLEVEL_LEVEL_MUTE", value); }
        }

        public decimal TIMP017FaderLEVEL_LEVEL_MAX_GAIN
        {
            get { return Get<decimal>("TIMP017FaderLEVEL_LEVEL_MAX_GAIN"); }
            set { Set("TIMP017FaderLEVEL_LEVEL_MAX_GAIN", value); }
        }

        public decimal TIMP017FaderLEVEL_LEVEL_MIN_GAIN
        {
            get { return Get<decimal>("TIMP017FaderLEVEL_LEVEL_MIN_GAIN"); }
            set { Set("TIMP017FaderLEVEL_LEVEL_MIN_GAIN", value); }
        }
    }

    /// <summary>
    /// The TIMP017Fader endpoint (endpoint type 10) and its blocks.
    /// </summary>
    public class CTIMP017Fader : CEndPoint
    {
        public CTIMP017Fader() : base(10)
        {
            TIMP017FaderLEVEL = Block(new CTIMP017FaderLEVEL());
        }

        public CTIMP017Fader(CTIMP017Fader other) : this()
        {
            SetValues(other);
        }

        public CTIMP017FaderLEVEL TIMP017FaderLEVEL { get; private set; }
    }
}
