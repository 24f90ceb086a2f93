using System;

namespace ZenteZo
{
    /// <summary>
    /// Block LEVEL of the TIMP014PLink_In endpoint (block 1), its values numbered as the text mappings give them.
    /// </summary>
    public class CTIMP014PLink_InLEVEL : CParameterBlock
    {
        public CTIMP014PLink_InLEVEL() : base(1)
        {
            Parameter("TIMP014PLink_InLEVEL_LEVEL_GAIN", 1, 8, 0m);
            Parameter("TIMP014PLink_InLEVEL_LEVEL_MUTE", 2, 8, (byte)0);
            Parameter("TIMP014PLink_InLEVEL_LEVEL_MAX_GAIN", 5, 8, 0m);
            Parameter("TIMP014PLink_InLEVEL_LEVEL_MIN_GAIN", 6, 8, 0m);
        }

        public CTIMP014PLink_InLEVEL(CTIMP014PLink_InLEVEL other) : this()
        {
            SetValues(other);
        }

        public decimal TIMP014PLink_InLEVEL_LEVEL_GAIN
        {
            get { return Get<decimal>("TIMP014PLink_InLEVEL_LEVEL_GAIN"); }
            set { Set("TIMP014PLink_InLEVEL_LEVEL_GAIN", value); }
        }

        public byte TIMP014PLink_InLEVEL_LEVEL_MUTE
        {
            get { return Get<byte>("TIMP014PLink_InLEVEL_LEVEL_MUTE"); }
            set { Set("TIMP014PLink_InLEVEL_LEVEL_MUTE", value); }
        }

        public decimal TIMP014PLink_InLEVEL_LEVEL_MAX_GAIN
        {
            get { return Get<decimal>("TIMP014PLink_InLEVEL_LEVEL_MAX_GAIN"); }
            set { Set("TIMP014PLink_InLEVEL_LEVEL_MAX_GAIN", value); }
        }

        public decimal TIMP014PLink_InLEVEL_LEVEL_MIN_GAIN
        {
            get { return Get<decimal>("TIMP014PLink_InLEVEL_LEVEL_MIN_GAIN"); }
            set { Set("TIMP014PLink_InLEVEL_LEVEL_MIN_GAIN", value); }
        }
    }

    /// <summary>
    /// The TIMP014PLink_In endpoint (endpoint type 18) and its blocks.
    /// </summary>
    public class CTIMP014PLink_In : CEndPoint
    {
        public CTIMP014PLink_In() : base(18)
        {
            TIMP014PLink_InLEVEL = Block(new CTIMP014PLink_InLEVEL());
        }

        public CTIMP014PLink_In(CTIMP014PLink_In other) : this()
        {
            SetValues(other);
        }

        public CTIMP014PLink_InLEVEL TIMP014PLink_InLEVEL { get; private set; }
    }
}
