using System;

namespace ZenteZo
{
    /// <summary>
    /// Block LEVEL of the TIMP018PLink_In endpoint (block 1), its values numbered as the text mappings give them.
    /// </summary>
    public class CTIMP018PLink_InLEVEL : CParameterBlock
    {
        public CTIMP018PLink_InLEVEL() : base(1)
        {
            Parameter("TIMP018PLink_InLEVEL_LEVEL_GAIN", 1, 8, 0m);
            Parameter("TIMP018PLink_InLEVEL_LEVEL_MUTE", 2, 8, (byte)0);
            Parameter("TIMP018PLink_InLEVEL_LEVEL_MAX_GAIN", 5, 8, 0m);
            Parameter("TIMP018PLink_InLEVEL_LEVEL_MIN_GAIN", 6, 8, 0m);
        }

        public CTIMP018PLink_InLEVEL(CTIMP018PLink_InLEVEL other) : this()
        {
            SetValues(other);
        }

        public decimal TIMP018PLink_InLEVEL_LEVEL_GAIN
        {
            get { return Get<decimal>("TIMP018PLink_InLEVEL_LEVEL_GAIN"); }
            set { Set("TIMP018PLink_InLEVEL_LEVEL_GAIN", value); }
        }

        public byte TIMP018PLink_InLEVEL_LEVEL_MUTE
        {
            get { return Get<byte>("TIMP018PLink_InLEVEL_LEVEL_MUTE"); }
            set { Set("TIMP018PLink_InLEVEL_LEVEL_MUTE", value); }
        }

        public decimal TIMP018PLink_InLEVEL_LEVEL_MAX_GAIN
        {
            get { return Get<decimal>("TIMP018PLink_InLEVEL_LEVEL_MAX_GAIN"); }
            set { Set("TIMP018PLink_InLEVEL_LEVEL_MAX_GAIN", value); }
        }

        public decimal TIMP018PLink_InLEVEL_LEVEL_MIN_GAIN
        {
            get { return Get<decimal>("TIMP018PLink_InLEVEL_LEVEL_MIN_GAIN"); }
            set { Set("TIMP018PLink_InLEVEL_LEVEL_MIN_GAIN", value); }
        }
    }

    /// <summary>
    /// The TIMP018PLink_In endpoint (endpoint type 18) and its blocks.
    /// </summary>
    public class CTIMP018PLink_In : CEndPoint
    {
        public CTIMP018PLink_In() : base(18)
        {
            TIMP018PLink_InLEVEL = Block(new CTIMP018PLink_InLEVEL());
        }

        public CTIMP018PLink_In(CTIMP018PLink_In other) : this()
        {
            SetValues(other);
        }

        public CTIMP018PLink_InLEVEL TIMP018PLink_InLEVEL { get; private set; }
    }
}
