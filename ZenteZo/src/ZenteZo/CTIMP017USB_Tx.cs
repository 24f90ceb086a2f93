using System;

namespace ZenteZo
{
    /// <summary>
    /// Block LEVEL of the TIMP017USB_Tx endpoint (block 1), its values numbered as the text mappings give them.
    /// </summary>
    public class CTIMP017USB_TxLEVEL : CParameterBlock
    {
        public CTIMP017USB_TxLEVEL() : base(1)
        {
            Parameter("TIMP017USB_TxLEVEL_LEVEL_GAIN", 1, 8, 0m);
            Parameter("TIMP017USB_TxLEVEL_LEVEL_MUTE", 2, 8, (byte)0);
            Parameter("TIMP017USB_TxLEVEL_LEVEL_MAX_GAIN", 5, 8, 0m);
            Parameter("TIMP017USB_TxLEVEL_LEVEL_MIN_GAIN", 6, 8, 0m);
        }

        public CTIMP017USB_TxLEVEL(CTIMP017USB_TxLEVEL other) : this()
        {
            SetValues(other);
        }

        public decimal TIMP017USB_TxLEVEL_LEVEL_GAIN
        {
            get { return Get<decimal>("TIMP017USB_TxLEVEL_LEVEL_GAIN"); }
            set { Set("TIMP017USB_TxLEVEL_LEVEL_GAIN", value); }
        }

        public byte TIMP017USB_TxLEVEL_LEVEL_MUTE
        {
            get { return Get<byte>("TIMP017USB_TxLEVEL_LEVEL_MUTE"); }
            set { Set("TIMP017USB_TxLEVEL_LEVEL_MUTE", value); }
        }

        public decimal TIMP017USB_TxLEVEL_LEVEL_MAX_GAIN
        {
            get { return Get<decimal>("TIMP017USB_TxLEVEL_LEVEL_MAX_GAIN"); }
            set { Set("TIMP017USB_TxLEVEL_LEVEL_MAX_GAIN", value); }
        }

        public decimal TIMP017USB_TxLEVEL_LEVEL_MIN_GAIN
        {
            get { return Get<decimal>("TIMP017USB_TxLEVEL_LEVEL_MIN_GAIN"); }
            set { Set("TIMP017USB_TxLEVEL_LEVEL_MIN_GAIN", value); }
        }
    }

    /// <summary>
    /// The TIMP017USB_Tx endpoint (endpoint type 15) and its blocks.
    /// </summary>
    public class CTIMP017USB_Tx : CEndPoint
    {
        public CTIMP017USB_Tx() : base(15)
        {
            TIMP017USB_TxLEVEL = Block(new CTIMP017USB_TxLEVEL());
        }

        public CTIMP017USB_Tx(CTIMP017USB_Tx other) : this()
        {
            SetValues(other);
        }

        public CTIMP017USB_TxLEVEL TIMP017USB_TxLEVEL { get; private set; }
    }
}
