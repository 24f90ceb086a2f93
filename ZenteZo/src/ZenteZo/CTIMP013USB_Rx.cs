using System;

namespace ZenteZo
{
    /// <summary>
    /// Block LEVEL of the TIMP013USB_Rx endpoint (block 1), its values numbered as the text mappings give them.
    /// </summary>
    public class CTIMP013USB_RxLEVEL : CParameterBlock
    {
        public CTIMP013USB_RxLEVEL() : base(1)
        {
            Parameter("TIMP013USB_RxLEVEL_LEVEL_GAIN", 1, 8, 0m);
            Parameter("TIMP013USB_RxLEVEL_LEVEL_MUTE", 2, 8, (byte)0);
            Parameter("TIMP013USB_RxLEVEL_LEVEL_MAX_GAIN", 5, 8, 0m);
            Parameter("TIMP013USB_RxLEVEL_LEVEL_MIN_GAIN", 6, 8, 0m);
        }

        public CTIMP013USB_RxLEVEL(CTIMP013USB_RxLEVEL other) : this()
        {
            SetValues(other);
        }

        public decimal TIMP013USB_RxLEVEL_LEVEL_GAIN
        {
            get { return Get<decimal>("TIMP013USB_RxLEVEL_LEVEL_GAIN"); }
            set { Set("TIMP013USB_RxLEVEL_LEVEL_GAIN", value); }
        }

        public byte TIMP013USB_RxLEVEL_LEVEL_MUTE
        {
            get { return Get<byte>("TIMP013USB_RxLEVEL_LEVEL_MUTE"); }
            set { Set("TIMP013USB_RxLEVEL_LEVEL_MUTE", value); }
        }

        public decimal TIMP013USB_RxLEVEL_LEVEL_MAX_GAIN
        {
            get { return Get<decimal>("TIMP013USB_RxLEVEL_LEVEL_MAX_GAIN"); }
            set { Set("TIMP013USB_RxLEVEL_LEVEL_MAX_GAIN", value); }
        }

        public decimal TIMP013USB_RxLEVEL_LEVEL_MIN_GAIN
        {
            get { return Get<decimal>("TIMP013USB_RxLEVEL_LEVEL_MIN_GAIN"); }
            set { Set("TIMP013USB_RxLEVEL_LEVEL_MIN_GAIN", value); }
        }
    }

    /// <summary>
    /// The TIMP013USB_Rx endpoint (endpoint type 14) and its blocks.
    /// </summary>
    public class CTIMP013USB_Rx : CEndPoint
    {
        public CTIMP013USB_Rx() : base(14)
        {
            TIMP013USB_RxLEVEL = Block(new CTIMP013USB_RxLEVEL());
        }

        public CTIMP013USB_Rx(CTIMP013USB_Rx other) : this()
        {
            SetValues(other);
        }

        public CTIMP013USB_RxLEVEL TIMP013USB_RxLEVEL { get; private set; }
    }
}
