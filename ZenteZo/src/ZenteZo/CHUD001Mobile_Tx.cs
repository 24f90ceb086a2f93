using System;

namespace ZenteZo
{
    /// <summary>
    /// Block LEVEL of the HUD001Mobile_Tx endpoint (block 1), its values numbered as the text mappings give them.
    /// </summary>
    public class CHUD001Mobile_TxLEVEL : CParameterBlock
    {
        public CHUD001Mobile_TxLEVEL() : base(1)
        {
            Parameter("HUD001Mobile_TxLEVEL_LEVEL_GAIN", 1, 8, 0m);
            Parameter("HUD001Mobile_TxLEVEL_LEVEL_MUTE", 2, 8, (byte)0);
            Parameter("HUD001Mobile_TxLEVEL_LEVEL_MAX_GAIN", 5, 8, 0m);
            Parameter("HUD001Mobile_TxLEVEL_LEVEL_MIN_GAIN", 6, 8, 0m);
        }

        public CHUD001Mobile_TxLEVEL(CHUD001Mobile_TxLEVEL other) : this()
        {
            SetValues(other);
        }

        public decimal HUD001Mobile_TxLEVEL_LEVEL_GAIN
        {
            get { return Get<decimal>("HUD001Mobile_TxLEVEL_LEVEL_GAIN"); }
            set { Set("HUD001Mobile_TxLEVEL_LEVEL_GAIN", value); }
        }

        public byte HUD001Mobile_TxLEVEL_LEVEL_MUTE
        {
            get { return Get<byte>("HUD001Mobile_TxLEVEL_LEVEL_MUTE"); }
            set { Set("HUD001Mobile_TxLEVEL_LEVEL_MUTE", value); }
        }

        public decimal HUD001Mobile_TxLEVEL_LEVEL_MAX_GAIN
        {
            get { return Get<decimal>("HUD001Mobile_TxLEVEL_LEVEL_MAX_GAIN"); }
            set { Set("HUD001Mobile_TxLEVEL_LEVEL_MAX_GAIN", value); }
        }

        public decimal HUD001Mobile_TxLEVEL_LEVEL_MIN_GAIN
        {
            get { return Get<decimal>("HUD001Mobile_TxLEVEL_LEVEL_MIN_GAIN"); }
            set { Set("HUD001Mobile_TxLEVEL_LEVEL_MIN_GAIN", value); }
        }
    }

    /// <summary>
    /// The HUD001Mobile_Tx endpoint (endpoint type 37) and its blocks.
    /// </summary>
    public class CHUD001Mobile_Tx : CEndPoint
    {
        public CHUD001Mobile_Tx() : base(37)
        {
            HUD001Mobile_TxLEVEL = Block(new CHUD001Mobile_TxLEVEL());
        }

        public CHUD001Mobile_Tx(CHUD001Mobile_Tx other) : this()
        {
            SetValues(other);
        }

        public CHUD001Mobile_TxLEVEL HUD001Mobile_TxLEVEL { get; private set; }
    }
}
