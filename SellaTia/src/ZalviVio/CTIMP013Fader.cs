using System;

namespace ZalviVio
{
    /// <summary>
    /// Version-4 EPA block TIMP013Fader, endpoint type 10.
    /// </summary>
    public class CTIMP013Fader : CEPABlock
    {
        public CTIMP013Fader() : base(10)
        {
        }

        public CTIMP013FaderLEVEL TIMP013FaderLEVEL { get; set; } = new CTIMP013FaderLEVEL();
    }

    /// <summary>
    /// Sub-block LEVEL (1) of TIMP013Fader.
    /// </summary>
    public class CTIMP013FaderLEVEL : CEPAParameters
    {
        public CTIMP013FaderLEVEL() : base(1,
            P(nameof(TIMP013FaderLEVEL_LEVEL_GAIN), 1, 7),
            P(nameof(TIMP013FaderLEVEL_LEVEL_MUTE), 2, 3),
            P(nameof(TIMP013FaderLEVEL_LEVEL_MAX_GAIN), 6, 6),
            P(nameof(TIMP013FaderLEVEL_LEVEL_MIN_GAIN), 7, 6))
        {
        }

        public decimal TIMP013FaderLEVEL_LEVEL_GAIN { get; set; }

        public byte TIMP013FaderLEVEL_LEVEL_MUTE { get; set; }

        public decimal TIMP013FaderLEVEL_LEVEL_MAX_GAIN { get; set; }

        public decimal TIMP013FaderLEVEL_LEVEL_MIN_GAIN { get; set; }
    }
}
