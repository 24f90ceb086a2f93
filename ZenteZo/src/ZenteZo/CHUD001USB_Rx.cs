using System;

namespace ZenteZo
{
    /// <summary>
    /// Block LEVEL of the HUD001USB_Rx endpoint (block 1), its values numbered as the text mappings give them.
    /// </summary>
    public class CHUD001USB_RxLEVEL : CParameterBlock
    {
        public CHUD001USB_RxLEVEL() : base(1)
        {
            Parameter("HUD001USB_RxLEVEL_LEVEL_GAIN", 1, 8, 0m);
            Parameter("HUD001USB_RxLEVEL_LEVEL_MUTE", 2, 8, (byte)0);
            Parameter("HUD001USB_RxLEVEL_LEVEL_MAX_GAIN", 5, 8, 0m);
            Parameter("HUD001USB_RxLEVEL_LEVEL_MIN_GAIN", 6, 8, 0m);
        }

        public CHUD001USB_RxLEVEL(CHUD001USB_RxLEVEL other) : this()
        {
            SetValues(other);
        }

        public decimal HUD001USB_RxLEVEL_LEVEL_GAIN
        {
            get { return Get<decimal>("HUD001USB_RxLEVEL_LEVEL_GAIN"); }
            set { Set("HUD001USB_RxLEVEL_LEVEL_GAIN", value); }
        }

        public byte HUD001USB_RxLEVEL_LEVEL_MUTE
        {
            get { return Get<byte>("HUD001USB_RxLEVEL_LEVEL_MUTE"); }
            set { Set("HUD001USB_RxLEVEL_LEVEL_MUTE", value); }
        }

        public decimal HUD001USB_RxLEVEL_LEVEL_MAX_GAIN
        {
            get { return Get<decimal>("HUD001USB_RxLEVEL_LEVEL_MAX_GAIN"); }
            set { Set("HUD001USB_RxLEVEL_LEVEL_MAX_GAIN", value); }
        }

        public decimal HUD001USB_RxLEVEL_LEVEL_MIN_GAIN
        {
            get { return Get<decimal>("HUD001USB_RxLEVEL_LEVEL_MIN_GAIN"); }
            set { Set("HUD001USB_RxLEVEL_LEVEL_MIN_GAIN", value); }
        }
    }

    /// <summary>
    /// The HUD001USB_Rx endpoint (endpoint type 14) and its blocks.
    /// </summary>
    public class CHUD001USB_Rx : CEndPoint
    {
        public CHUD001USB_Rx() : base(14)
        {
            HUD001USB_RxLEVEL = Block(new CHUD001USB_RxLEVEL());
        }

        public CHUD001USB_Rx(CHUD001USB_Rx other) : this()
        {
            SetValues(other);
        }

        public CHUD001USB_RxLEVEL HUD001USB_RxLEVEL { get; private set; }
    }
}
