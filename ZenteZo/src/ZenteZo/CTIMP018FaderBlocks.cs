using System;

namespace ZenteZo
{
    /// <summary>
    /// Block LEVEL of the TIMP018Fader endpoint (block 1), its values numbered as the text mappings give them.
    /// </summary>
    public class CTIMP018FaderLEVEL : CParameterBlock
    {
        public CTIMP018FaderLEVEL() : base(1)
        {
            Parameter("TIMP018FaderLEVEL_LEVEL_GAIN", 1, 8, 0m);
            Parameter("TIMP018FaderLEVEL_LEVEL_MUTE", 2, 8, (byte)0);
            Parameter("TIMP018FaderLEVEL_LEVEL_MAX_GAIN", 6, 8, 0m);
            Parameter("TIMP018FaderLEVEL_LEVEL_MIN_GAIN", 7, 8, 0m);
        }

        public CTIMP018FaderLEVEL(CTIMP018FaderLEVEL other) : this()
        {
            SetValues(other);
        }

        public decimal TIMP018FaderLEVEL_LEVEL_GAIN
        {
            get { return Get<decimal>("TIMP018FaderLEVEL_LEVEL_GAIN"); }
            set { Set("TIMP018FaderLEVEL_LEVEL_GAIN", value); }
        }

        public byte TIMP018FaderLEVEL_LEVEL_MUTE
        {
            get { return Get<byte>("TIMP018FaderLEVEL_LEVEL_MUTE"); }
            set { Set("TIMP018FaderLEVEL_LEVEL_MUTE", value); }
        }

        public decimal TIMP018FaderLEVEL_LEVEL_MAX_GAIN
        {
            get { return Get<decimal>("TIMP018FaderLEVEL_LEVEL_MAX_GAIN"); }
            set { Set("TIMP018FaderLEVEL_LEVEL_MAX_GAIN", value); }
        }

        public decimal TIMP018FaderLEVEL_LEVEL_MIN_GAIN
        {
            get { return Get<decimal>("TIMP018FaderLEVEL_LEVEL_MIN_GAIN"); }
            set { Set("TIMP018FaderLEVEL_LEVEL_MIN_GAIN", value); }
        }
    }
}
