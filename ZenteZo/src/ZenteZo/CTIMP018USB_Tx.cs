using System;

namespace ZenteZo
{
    /// <summary>
    /// Block LEVEL of the TIMP018USB_Tx endpoint (block 1), its values numbered as the text mappings give them.
    /// </summary>
    public class CTIMP018USB_TxLEVEL : CParameterBlock
    {
        public CTIMP018USB_TxLEVEL() : base(1)
        {
            Parameter("TIMP018USB_TxLEVEL_LEVEL_GAIN", 1, 8, 0m);
            Parameter("TIMP018USB_TxLEVEL_LEVEL_MUTE", 2, 8, (byte)0);
            Parameter("TIMP018USB_TxLEVEL_LEVEL_MAX_GAIN", 5, 8, 0m);
            Parameter("TIMP018USB_TxLEVEL_LEVEL_MIN_GAIN", 6, 8, 0m);
        }

        public CTIMP018USB_TxLEVEL(CTIMP018USB_TxLEVEL other) : this()
        {
            SetValues(other);
        }

        public decimal TIMP018USB_TxLEVEL_LEVEL_GAIN
        {
            get { return Get<decimal>("TIMP018USB_TxLEVEL_LEVEL_GAIN"); }
            set { Set("TIMP018USB_TxLEVEL_LEVEL_GAIN", value); }
        }

        public byte TIMP018USB_TxLEVEL_LEVEL_MUTE
        {
            get { return Get<byte>("TIMP018USB_TxLEVEL_LEVEL_MUTE"); }
            set { Set("TIMP018USB_TxLEVEL_LEVEL_MUTE", value); }
        }

        public decimal TIMP018USB_TxLEVEL_LEVEL_MAX_GAIN
        {
            get { return Get<decimal>("TIMP018USB_TxLEVEL_LEVEL_MAX_GAIN"); }
            set { Set("TIMP018USB_TxLEVEL_LEVEL_MAX_GAIN", value); }
        }

        public decimal TIMP018USB_TxLEVEL_LEVEL_MIN_GAIN
        {
            get { return Get<decimal>("TIMP018USB_TxLEVEL_LEVEL_MIN_GAIN"); }
            set { Set("TIMP018USB_TxLEVEL_LEVEL_MIN_GAIN", value); }
        }
    }

    /// <summary>
    /// The TIMP018USB_Tx endpoint (endpoint type 15) and its blocks.
    /// </summary>
    public class CTIMP018USB_Tx : CEndPoint
    {
        public CTIMP018USB_Tx() : base(15)
        {
            TIMP018USB_TxLEVEL = Block(new CTIMP018USB_TxLEVEL());
        }

        public CTIMP018USB_Tx(CTIMP018USB_Tx other) : this()
        {
            SetValues(other);
        }

        public CTIMP018USB_TxLEVEL TIMP018USB_TxLEVEL { get; private set; }
    }
}
