using System;

namespace ZenteZo
{
    /// <summary>
    /// Block LEVEL of the TIMP013PLink_In endpoint (block 1), its values numbered as the text mappings give them.
    /// </summary>
    public class CTIMP013PLink_InLEVEL : CParameterBlock
    {
        public CTIMP013PLink_InLEVEL() : base(1)
        {
            Parameter("TIMP013PLink_InLEVEL_LEVEL_GAIN", 1, 8, 0m);
            Parameter("TIMP013PLink_InLEVEL_LEVEL_MUTE", 2, 8, (byte)0);
            Parameter("TIMP013PLink_InLEVEL_LEVEL_MAX_GAIN", 5, 8, 0m);
            Parameter("TIMP013PLink_InLEVEL_LEVEL_MIN_GAIN", 6, 8, 0m);
        }

        public CTIMP013PLink_InLEVEL(CTIMP013PLink_InLEVEL other) : this()
        {
            SetValues(other);
        }

        public decimal TIMP013PLink_InLEVEL_LEVEL_GAIN
        {
            get { return Get<decimal>("TIMP013PLink_InLEVEL_LEVEL_GAIN"); }
            set { Set("TIMP013PLink_InLEVEL_LEVEL_GAIN", value); }
        }

        public byte TIMP013PLink_InLEVEL_LEVEL_MUTE
        {
            get { return Get<byte>("TIMP013PLink_InLEVEL_LEVEL_MUTE"); }
            set { Set("TIMP013PLink_InLEVEL_LEVEL_MUTE", value); }
        }

        public decimal TIMP013PLink_InLEVEL_LEVEL_MAX_GAIN
        {
            get { return Get<decimal>("TIMP013PLink_InLEVEL_LEVEL_MAX_GAIN"); }
            set { Set("TIMP013PLink_InLEVEL_LEVEL_MAX_GAIN", value); }
        }

        public decimal TIMP013PLink_InLEVEL_LEVEL_MIN_GAIN
        {
            get { return Get<decimal>("TIMP013PLink_InLEVEL_LEVEL_MIN_GAIN"); }
            set { Set("TIMP013PLink_InLEVEL_LEVEL_MIN_GAIN", value); }
        }
    }

    /// <summary>
    /// The TIMP013PLink_In endpoint (endpoint type 18) and its blocks.
    /// </summary>
    public class CTIMP013PLink_In : CEndPoint
    {
        public CTIMP013PLink_In() : base(18)
        {
            TIMP013PLink_InLEVEL = Block(new CTIMP013PLink_InLEVEL());
        }

        public CTIMP013PLink_In(CTIMP013PLink_In other) : this()
        {
            SetValues(other);
        }

        public CTIMP013PLink_InLEVEL TIMP013PLink_InLEVEL { get; private set; }
    }
}
