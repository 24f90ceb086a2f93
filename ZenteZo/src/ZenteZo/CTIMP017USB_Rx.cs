using System;

namespace ZenteZo
{
    /// <summary>
    /// Block LEVEL of the TIMP017USB_Rx endpoint (block 1), its values numbered as the text mappings give them.
    /// </summary>
    public class CTIMP017USB_RxLEVEL : CParameterBlock
    {
        public CTIMP017USB_RxLEVEL() : base(1)
        {
            Parameter("TIMP017USB_RxLEVEL_LEVEL_GAIN", 1, 8, 0m);
            Parameter("TIMP017USB_RxLEVEL_LEVEL_MUTE", 2, 8, (byte)0);
            Parameter("TIMP017USB_RxLEVEL_LEVEL_MAX_GAIN", 5, 8, 0m);
            Parameter("TIMP017USB_RxLEVEL_LEVEL_MIN_GAIN", 6, 8, 0m);
        }

        public CTIMP017USB_RxLEVEL(CTIMP017USB_RxLEVEL other) : this()
        {
            SetValues(other);
        }

        public decimal TIMP017USB_RxLEVEL_LEVEL_GAIN
        {
            get { return Get<decimal>("TIMP017USB_RxLEVEL_LEVEL_GAIN"); }
            set { Set("TIMP017USB_RxLEVEL_LEVEL_GAIN", value); }
        }

        public byte TIMP017USB_RxLEVEL_LEVEL_MUTE
        {
            get { return Get<byte>("TIMP017USB_RxLEVEL_LEVEL_MUTE"); }
            set { Set("TIMP017USB_RxLEVEL_LEVEL_MUTE", value); }
        }

        public decimal TIMP017USB_RxLEVEL_LEVEL_MAX_GAIN
        {
            get { return Get<decimal>("TIMP017USB_RxLEVEL_LEVEL_MAX_GAIN"); }
            set { Set("TIMP017USB_RxLEVEL_LEVEL_MAX_GAIN", value); }
        }

        public decimal TIMP017USB_RxLEVEL_LEVEL_MIN_GAIN
        {
            get { return Get<decimal>("TIMP017USB_RxLEVEL_LEVEL_MIN_GAIN"); }
            set { Set("TIMP017USB_RxLEVEL_LEVEL_MIN_GAIN", value); }
        }
    }

    /// <summary>
    /// The TIMP017USB_Rx endpoint (endpoint type 14) and its blocks.
    /// </summary>
    public class CTIMP017USB_Rx : CEndPoint
    {
        public CTIMP017USB_Rx() : base(14)
        {
            TIMP017USB_RxLEVEL = Block(new CTIMP017USB_RxLEVEL());
        }

        public CTIMP017USB_Rx(CTIMP017USB_Rx other) : this()
        {
            SetValues(other);
        }

        public CTIMP017USB_RxLEVEL TIMP017USB_RxLEVEL { get; private set; }
    }
}
