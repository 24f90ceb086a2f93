using System;

namespace ZenteZo
{
    /// <summary>
    /// Block LEVEL of the HUD001USB_Tx endpoint (block 1), its values numbered as the text mappings give them.
    /// </summary>
    public class CHUD001USB_TxLEVEL : CParameterBlock
    {
        public CHUD001USB_TxLEVEL() : base(1)
        {
            Parameter("HUD001USB_TxLEVEL_LEVEL_GAIN", 1, 8, 0m);
            Parameter("HUD001USB_TxLEVEL_LEVEL_MUTE", 2, 8, (byte)0);
            Parameter("HUD001USB_TxLEVEL_LEVEL_MAX_GAIN", 5, 8, 0m);
            Parameter("HUD001USB_TxLEVEL_LEVEL_MIN_GAIN", 6, 8, 0m);
        }

        public CHUD001USB_TxLEVEL(CHUD001USB_TxLEVEL other) : this()
        {
            SetValues(other);
        }

        public decimal HUD001USB_TxLEVEL_LEVEL_GAIN
        {
            get { return Get<decimal>("HUD001USB_TxLEVEL_LEVEL_GAIN"); }
            set { Set("HUD001USB_TxLEVEL_LEVEL_GAIN", value); }
        }

        public byte HUD001USB_TxLEVEL_LEVEL_MUTE
        {
            get { return Get<byte>("HUD001USB_TxLEVEL_LEVEL_MUTE"); }
            set { Set("HUD001USB_TxLEVEL_LEVEL_MUTE", value); }
        }

        public decimal HUD001USB_TxLEVEL_LEVEL_MAX_GAIN
        {
            get { return Get<decimal>("HUD001USB_TxLEVEL_LEVEL_MAX_GAIN"); }
            set { Set("HUD001USB_TxLEVEL_LEVEL_MAX_GAIN", value); }
        }

        public decimal HUD001USB_TxLEVEL_LEVEL_MIN_GAIN
        {
            get { return Get<decimal>("HUD001USB_TxLEVEL_LEVEL_MIN_GAIN"); }
            set { Set("HUD001USB_TxLEVEL_LEVEL_MIN_GAIN", value); }
        }
    }

    /// <summary>
    /// The HUD001USB_Tx endpoint (endpoint type 15) and its blocks.
    /// </summary>
    public class CHUD001USB_Tx : CEndPoint
    {
        public CHUD001USB_Tx() : base(15)
        {
            HUD001USB_TxLEVEL = Block(new CHUD001USB_TxLEVEL());
        }

        public CHUD001USB_Tx(CHUD001USB_Tx other) : this()
        {
            SetValues(other);
        }

        public CHUD001USB_TxLEVEL HUD001USB_TxLEVEL { get; private set; }
    }
}
