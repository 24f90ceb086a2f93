using System;

namespace ZenteZo
{
    /// <summary>
    /// Block LEVEL of the TIMP013Dante_Tx endpoint (block 1), its values numbered as the text mappings give them.
    /// </summary>
    public class CTIMP013Dante_TxLEVEL : CParameterBlock
    {
        public CTIMP013Dante_TxLEVEL() : base(1)
        {
            Parameter("TIMP013Dante_TxLEVEL_LEVEL_MUTE", 1, 8, (byte)0);
            Parameter("TIMP013Dante_TxLEVEL_LEVEL_LABEL", 2, 129, String.Empty);
        }

        public CTIMP013Dante_TxLEVEL(CTIMP013Dante_TxLEVEL other) : this()
        {
            SetValues(other);
        }

        public byte TIMP013Dante_TxLEVEL_LEVEL_MUTE
        {
            get { return Get<byte>("TIMP013Dante_TxLEVEL_LEVEL_MUTE"); }
            set { Set("TIMP013Dante_TxLEVEL_LEVEL_MUTE", value); }
        }

        public string TIMP013Dante_TxLEVEL_LEVEL_LABEL
        {
            get { return Get<string>("TIMP013Dante_TxLEVEL_LEVEL_LABEL"); }
            set { Set("TIMP013Dante_TxLEVEL_LEVEL_LABEL", value); }
        }
    }

    /// <summary>
    /// The TIMP013Dante_Tx endpoint (endpoint type 26) and its blocks.
    /// </summary>
    public class CTIMP013Dante_Tx : CEndPoint
    {
        public CTIMP013Dante_Tx() : base(26)
        {
            TIMP013Dante_TxLEVEL = Block(new CTIMP013Dante_TxLEVEL());
        }

        public CTIMP013Dante_Tx(CTIMP013Dante_Tx other) : this()
        {
            SetValues(other);
        }

        public CTIMP013Dante_TxLEVEL TIMP013Dante_TxLEVEL { get; private set; }
    }
}
