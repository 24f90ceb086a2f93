using System;

namespace ZenteZo
{
    /// <summary>
    /// Block LEVEL of the TIMP014USB_Tx endpoint (block 1), its values numbered as the text mappings give them.
    /// </summary>
    public class CTIMP014USB_TxLEVEL : CParameterBlock
    {
        public CTIMP014USB_TxLEVEL() : base(1)
        {
            Parameter("TIMP014USB_TxLEVEL_LEVEL_GAIN", 1, 8, 0m);
            Parameter("TIMP014USB_TxLEVEL_LEVEL_MUTE", 2, 8, (byte)0);
            Parameter("TIMP014USB_TxLEVEL_LEVEL_MAX_GAIN", 5, 8, 0m);
            Parameter("TIMP014USB_TxLEVEL_LEVEL_MIN_GAIN", 6, 8, 0m);
        }

        public CTIMP014USB_TxLEVEL(CTIMP014USB_TxLEVEL other) : this()
        {
            SetValues(other);
        }

        public decimal TIMP014USB_TxLEVEL_LEVEL_GAIN
        {
            get { return Get<decimal>("TIMP014USB_TxLEVEL_LEVEL_GAIN"); }
            set { Set("TIMP014USB_TxLEVEL_LEVEL_GAIN", value); }
        }

        public byte TIMP014USB_TxLEVEL_LEVEL_MUTE
        {
            get { return Get<byte>("TIMP014USB_TxLEVEL_LEVEL_MUTE"); }
            set { Set("TIMP014USB_TxLEVEL_LEVEL_MUTE", value); }
        }

        public decimal TIMP014USB_TxLEVEL_LEVEL_MAX_GAIN
        {
            get { return Get<decimal>("TIMP014USB_TxLEVEL_LEVEL_MAX_GAIN"); }
            set { Set("TIMP014USB_TxLEVEL_LEVEL_MAX_GAIN", value); }
        }

        public decimal TIMP014USB_TxLEVEL_LEVEL_MIN_GAIN
        {
            get { return Get<decimal>("TIMP014USB_TxLEVEL_LEVEL_MIN_GAIN"); }
            set { Set("TIMP014USB_TxLEVEL_LEVEL_MIN_GAIN", value); }
        }
    }

    /// <summary>
    /// The TIMP014USB_Tx endpoint (endpoint type 15) and its blocks.
    /// </summary>
    public class CTIMP014USB_Tx : CEndPoint
    {
        public CTIMP014USB_Tx() : base(15)
        {
            TIMP014USB_TxLEVEL = Block(new CTIMP014USB_TxLEVEL());
        }

        public CTIMP014USB_Tx(CTIMP014USB_Tx other) : this()
        {
            SetValues(other);
        }

        public CTIMP014USB_TxLEVEL TIMP014USB_TxLEVEL { get; private set; }
    }
}
