using System;

namespace ZenteZo
{
    /// <summary>
    /// Block LEVEL of the TIMP017PLink_In endpoint (block 1), its values numbered as the text mappings give them.
    /// </summary>
    public class CTIMP017PLink_InLEVEL : CParameterBlock
    {
        public CTIMP017PLink_InLEVEL() : base(1)
        {
            Parameter("TIMP017PLink_InLEVEL_LEVEL_GAIN", 1, 8, 0m);
            Parameter("TIMP017PLink_InLEVEL_LEVEL_MUTE", 2, 8, (byte)0);
            Parameter("TIMP017PLink_InLEVEL_LEVEL_MAX_GAIN", 5, 8, 0m);
            Parameter("TIMP017PLink_InLEVEL_LEVEL_MIN_GAIN", 6, 8, 0m);
        }

        public CTIMP017PLink_InLEVEL(CTIMP017PLink_InLEVEL other) : this()
        {
            SetValues(other);
        }

        public decimal TIMP017PLink_InLEVEL_LEVEL_GAIN
        {
            get { return Get<decimal>("TIMP017PLink_InLEVEL_LEVEL_GAIN"); }
            set { Set("TIMP017PLink_InLEVEL_LEVEL_GAIN", value); }
        }

        public byte TIMP017PLink_InLEVEL_LEVEL_MUTE
        {
            get { return Get<byte>("TIMP017PLink_InLEVEL_LEVEL_MUTE"); }
            set { Set("TIMP017PLink_InLEVEL_LEVEL_MUTE", value); }
        }

        public decimal TIMP017PLink_InLEVEL_LEVEL_MAX_GAIN
        {
            get { return Get<decimal>("TIMP017PLink_InLEVEL_LEVEL_MAX_GAIN"); }
            set { Set("TIMP017PLink_InLEVEL_LEVEL_MAX_GAIN", value); }
        }

        public decimal TIMP017PLink_InLEVEL_LEVEL_MIN_GAIN
        {
            get { return Get<decimal>("TIMP017PLink_InLEVEL_LEVEL_MIN_GAIN"); }
            set { Set("TIMP017PLink_InLEVEL_LEVEL_MIN_GAIN", value); }
        }
    }

    /// <summary>
    /// The TIMP017PLink_In endpoint (endpoint type 18) and its blocks.
    /// </summary>
    public class CTIMP017PLink_In : CEndPoint
    {
        public CTIMP017PLink_In() : base(18)
        {
            TIMP017PLink_InLEVEL = Block(new CTIMP017PLink_InLEVEL());
        }

        public CTIMP017PLink_In(CTIMP017PLink_In other) : this()
        {
            SetValues(other);
        }

        public CTIMP017PLink_InLEVEL TIMP017PLink_InLEVEL { get; private set; }
    }
}
