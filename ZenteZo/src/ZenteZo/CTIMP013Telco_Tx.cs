using System;

namespace ZenteZo
{
    /// <summary>
    /// Block LEVEL of the TIMP013Telco_Tx endpoint (block 1), its values numbered as the text mappings give them.
    /// </summary>
    public class CTIMP013Telco_TxLEVEL : CParameterBlock
    {
        public CTIMP013Telco_TxLEVEL() : base(1)
        {
            Parameter("TIMP013Telco_TxLEVEL_LEVEL_GAIN", 1, 8, 0m);
            Parameter("TIMP013Telco_TxLEVEL_LEVEL_MUTE", 2, 8, (byte)0);
            Parameter("TIMP013Telco_TxLEVEL_LEVEL_MAX_GAIN", 5, 8, 0m);
            Parameter("TIMP013Telco_TxLEVEL_LEVEL_MIN_GAIN", 6, 8, 0m);
        }

        public CTIMP013Telco_TxLEVEL(CTIMP013Telco_TxLEVEL other) : this()
        {
            SetValues(other);
        }

        public decimal TIMP013Telco_TxLEVEL_LEVEL_GAIN
        {
            get { return Get<decimal>("TIMP013Telco_TxLEVEL_LEVEL_GAIN"); }
            set { Set("TIMP013Telco_TxLEVEL_LEVEL_GAIN", value); }
        }

        public byte TIMP013Telco_TxLEVEL_LEVEL_MUTE
        {
            get { return Get<byte>("TIMP013Telco_TxLEVEL_LEVEL_MUTE"); }
            set { Set("TIMP013Telco_TxLEVEL_LEVEL_MUTE", value); }
        }

        public decimal TIMP013Telco_TxLEVEL_LEVEL_MAX_GAIN
        {
            get { return Get<decimal>("TIMP013Telco_TxLEVEL_LEVEL_MAX_GAIN"); }
            set { Set("TIMP013Telco_TxLEVEL_LEVEL_MAX_GAIN", value); }
        }

        public decimal TIMP013Telco_TxLEVEL_LEVEL_MIN_GAIN
        {
            get { return Get<decimal>("TIMP013Telco_TxLEVEL_LEVEL_MIN_GAIN"); }
            set { Set("TIMP013Telco_TxLEVEL_LEVEL_MIN_GAIN", value); }
        }
    }

    /// <summary>
    /// The TIMP013Telco_Tx endpoint (endpoint type 4) and its blocks.
    /// </summary>
    public class CTIMP013Telco_Tx : CEndPoint
    {
        public CTIMP013Telco_Tx() : base(4)
        {
            TIMP013Telco_TxLEVEL = Block(new CTIMP013Telco_TxLEVEL());
        }

        public CTIMP013Telco_Tx(CTIMP013Telco_Tx other) : this()
        {
            SetValues(other);
        }

        public CTIMP013Telco_TxLEVEL TIMP013Telco_TxLEVEL { get; private set; }
    }
}
