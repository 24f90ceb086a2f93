using System;

namespace ZenteZo
{
    /// <summary>
    /// Block LEVEL of the TIMP017Telco_Tx endpoint (block 1), its values numbered as the text mappings give them.
    /// </summary>
    public class CTIMP017Telco_TxLEVEL : CParameterBlock
    {
        public CTIMP017Telco_TxLEVEL() : base(1)
        {
            Parameter("TIMP017Telco_TxLEVEL_LEVEL_GAIN", 1, 8, 0m);
            Parameter("TIMP017Telco_TxLEVEL_LEVEL_MUTE", 2, 8, (byte)0);
            Parameter("TIMP017Telco_TxLEVEL_LEVEL_MAX_GAIN", 5, 8, 0m);
            Parameter("TIMP017Telco_TxLEVEL_LEVEL_MIN_GAIN", 6, 8, 0m);
        }

        public CTIMP017Telco_TxLEVEL(CTIMP017Telco_TxLEVEL other) : this()
        {
            SetValues(other);
        }

        public decimal TIMP017Telco_TxLEVEL_LEVEL_GAIN
        {
            get { return Get<decimal>("TIMP017Telco_TxLEVEL_LEVEL_GAIN"); }
            set { Set("TIMP017Telco_TxLEVEL_LEVEL_GAIN", value); }
        }

        public byte TIMP017Telco_TxLEVEL_LEVEL_MUTE
        {
            get { return Get<byte>("TIMP017Telco_TxLEVEL_LEVEL_MUTE"); }
            set { Set("TIMP017Telco_TxLEVEL_LEVEL_MUTE", value); }
        }

        public decimal TIMP017Telco_TxLEVEL_LEVEL_MAX_GAIN
        {
            get { return Get<decimal>("TIMP017Telco_TxLEVEL_LEVEL_MAX_GAIN"); }
            set { Set("TIMP017Telco_TxLEVEL_LEVEL_MAX_GAIN", value); }
        }

        public decimal TIMP017Telco_TxLEVEL_LEVEL_MIN_GAIN
        {
            get { return Get<decimal>("TIMP017Telco_TxLEVEL_LEVEL_MIN_GAIN"); }
            set { Set("TIMP017Telco_TxLEVEL_LEVEL_MIN_GAIN", value); }
        }
    }

    /// <summary>
    /// The TIMP017Telco_Tx endpoint (endpoint type 4) and its blocks.
    /// </summary>
    public class CTIMP017Telco_Tx : CEndPoint
    {
        public CTIMP017Telco_Tx() : base(4)
        {
            TIMP017Telco_TxLEVEL = Block(new CTIMP017Telco_TxLEVEL());
        }

        public CTIMP017Telco_Tx(CTIMP017Telco_Tx other) : this()
        {
            SetValues(other);
        }

        public CTIMP017Telco_TxLEVEL TIMP017Telco_TxLEVEL { get; private set; }
    }
}
