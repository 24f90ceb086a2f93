using System;

namespace ZenteZo
{
    /// <summary>
    /// Block LEVEL of the TIMP013USB_Tx endpoint (block 1), its values numbered as the text mappings give them.
    /// </summary>
    public class CTIMP013USB_TxLEVEL : CParameterBlock
    {
        public CTIMP013USB_TxLEVEL() : base(1)
        {
            Parameter("TIMP013USB_TxLEVEL_LEVEL_GAIN", 1, 8, 0m);
            Parameter("TIMP013USB_TxLEVEL_LEVEL_MUTE", 2, 8, (byte)0);
            Parameter("TIMP013USB_TxLEVEL_LEVEL_MAX_GAIN", 5, 8, 0m);
            Parameter("TIMP013USB_TxLEVEL_LEVEL_MIN_GAIN", 6, 8, 0m);
        }

        public CTIMP013USB_TxLEVEL(CTIMP013USB_TxLEVEL other) : this()
        {
            SetValues(other);
        }

        public decimal TIMP013USB_TxLEVEL_LEVEL_GAIN
        {
            get { return Get<decimal>("TIMP013USB_TxLEVEL_LEVEL_GAIN"); }
            set { Set("TIMP013USB_TxLEVEL_LEVEL_GAIN", value); }
        }

        public byte TIMP013USB_TxLEVEL_LEVEL_MUTE
        {
            get { return Get<byte>("TIMP013USB_TxLEVEL_LEVEL_MUTE"); }
            set { Set("TIMP013USB_TxLEVEL_LEVEL_MUTE", value); }
        }

        public decimal TIMP013USB_TxLEVEL_LEVEL_MAX_GAIN
        {
            get { return Get<decimal>("TIMP013USB_TxLEVEL_LEVEL_MAX_GAIN"); }
            set { Set("TIMP013USB_TxLEVEL_LEVEL_MAX_GAIN", value); }
        }

        public decimal TIMP013USB_TxLEVEL_LEVEL_MIN_GAIN
        {
            get { return Get<decimal>("TIMP013USB_TxLEVEL_LEVEL_MIN_GAIN"); }
            set { Set("TIMP013USB_TxLEVEL_LEVEL_MIN_GAIN", value); }
        }
    }

    /// <summary>
    /// The TIMP013USB_Tx endpoint (endpoint type 15) and its blocks.
    /// </summary>
    public class CTIMP013USB_Tx : CEndPoint
    {
        public CTIMP013USB_Tx() : base(15)
        {
            TIMP013USB_TxLEVEL = Block(new CTIMP013USB_TxLEVEL());
        }

        public CTIMP013USB_Tx(CTIMP013USB_Tx other) : this()
        {
            SetValues(other);
        }

        public CTIMP013USB_TxLEVEL TIMP013USB_TxLEVEL { get; private set; }
    }
}
