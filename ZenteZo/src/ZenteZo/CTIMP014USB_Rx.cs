using System;

namespace ZenteZo
{
    /// <summary>
    /// Block LEVEL of the TIMP014USB_Rx endpoint (block 1), its values numbered as the text mappings give them.
    /// </summary>
    public class CTIMP014USB_RxLEVEL : CParameterBlock
    {
        public CTIMP014USB_RxLEVEL() : base(1)
        {
            Parameter("TIMP014USB_RxLEVEL_LEVEL_GAIN", 1, 8, 0m);
            Parameter("TIMP014USB_RxLEVEL_LEVEL_MUTE", 2, 8, (byte)0);
            Parameter("TIMP014USB_RxLEVEL_LEVEL_MAX_GAIN", 5, 8, 0m);
            Parameter("TIMP014USB_RxLEVEL_LEVEL_MIN_GAIN", 6, 8, 0m);
        }

        public CTIMP014USB_RxLEVEL(CTIMP014USB_RxLEVEL other) : this()
        {
            SetValues(other);
        }

        public decimal TIMP014USB_RxLEVEL_LEVEL_GAIN
        {
            get { return Get<decimal>("TIMP014USB_RxLEVEL_LEVEL_GAIN"); }
            set { Set("TIMP014USB_RxLEVEL_LEVEL_GAIN", value); }
        }

        public byte TIMP014USB_RxLEVEL_LEVEL_MUTE
        {
            get { return Get<byte>("TIMP014USB_RxLEVEL_LEVEL_MUTE"); }
            set { Set("TIMP014USB_RxLEVEL_LEVEL_MUTE", value); }
        }

        public decimal TIMP014USB_RxLEVEL_LEVEL_MAX_GAIN
        {
            get { return Get<decimal>("TIMP014USB_RxLEVEL_LEVEL_MAX_GAIN"); }
            set { Set("TIMP014USB_RxLEVEL_LEVEL_MAX_GAIN", value); }
        }

        public decimal TIMP014USB_RxLEVEL_LEVEL_MIN_GAIN
        {
            get { return Get<decimal>("TIMP014USB_RxLEVEL_LEVEL_MIN_GAIN"); }
            set { Set("TIMP014USB_RxLEVEL_LEVEL_MIN_GAIN", value); }
        }
    }

    /// <summary>
    /// The TIMP014USB_Rx endpoint (endpoint type 14) and its blocks.
    /// </summary>
    public class CTIMP014USB_Rx : CEndPoint
    {
        public CTIMP014USB_Rx() : base(14)
        {
            TIMP014USB_RxLEVEL = Block(new CTIMP014USB_RxLEVEL());
        }

        public CTIMP014USB_Rx(CTIMP014USB_Rx other) : this()
        {
            SetValues(other);
        }

        public CTIMP014USB_RxLEVEL TIMP014USB_RxLEVEL { get; private set; }
    }
}
