using System;

namespace ZenteZo
{
    /// <summary>
    /// Block LEVEL of the TIMP018USB_Rx endpoint (block 1), its values numbered as the text mappings give them.
    /// </summary>
    public class CTIMP018USB_RxLEVEL : CParameterBlock
    {
        public CTIMP018USB_RxLEVEL() : base(1)
        {
            Parameter("TIMP018USB_RxLEVEL_LEVEL_GAIN", 1, 8, 0m);
            Parameter("TIMP018USB_RxLEVEL_LEVEL_MUTE", 2, 8, (byte)0);
            Parameter("TIMP018USB_RxLEVEL_LEVEL_MAX_GAIN", 5, 8, 0m);
            Parameter("TIMP018USB_RxLEVEL_LEVEL_MIN_GAIN", 6, 8, 0m);
        }

        public CTIMP018USB_RxLEVEL(CTIMP018USB_RxLEVEL other) : this()
        {
            SetValues(other);
        }

        public decimal TIMP018USB_RxLEVEL_LEVEL_GAIN
        {
            get { return Get<decimal>("TIMP018USB_RxLEVEL_LEVEL_GAIN"); }
            set { Set("TIMP018USB_RxLEVEL_LEVEL_GAIN", value); }
        }

        public byte TIMP018USB_RxLEVEL_LEVEL_MUTE
        {
            get { return Get<byte>("TIMP018USB_RxLEVEL_LEVEL_MUTE"); }
            set { Set("TIMP018USB_RxLEVEL_LEVEL_MUTE", value); }
        }

        public decimal TIMP018USB_RxLEVEL_LEVEL_MAX_GAIN
        {
            get { return Get<decimal>("TIMP018USB_RxLEVEL_LEVEL_MAX_GAIN"); }
            set { Set("TIMP018USB_RxLEVEL_LEVEL_MAX_GAIN", value); }
        }

        public decimal TIMP018USB_RxLEVEL_LEVEL_MIN_GAIN
        {
            get { return Get<decimal>("TIMP018USB_RxLEVEL_LEVEL_MIN_GAIN"); }
            set { Set("TIMP018USB_RxLEVEL_LEVEL_MIN_GAIN", value); }
        }
    }

    /// <summary>
    /// The TIMP018USB_Rx endpoint (endpoint type 14) and its blocks.
    /// </summary>
    public class CTIMP018USB_Rx : CEndPoint
    {
        public CTIMP018USB_Rx() : base(14)
        {
            TIMP018USB_RxLEVEL = Block(new CTIMP018USB_RxLEVEL());
        }

        public CTIMP018USB_Rx(CTIMP018USB_Rx other) : this()
        {
            SetValues(other);
        }

        public CTIMP018USB_RxLEVEL TIMP018USB_RxLEVEL { get; private set; }
    }
}
