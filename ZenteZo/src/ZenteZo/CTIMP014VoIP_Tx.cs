using System;

namespace ZenteZo
{
    /// <summary>
    /// Block LEVEL of the TIMP014VoIP_Tx endpoint (block 1), its values numbered as the text mappings give them.
    /// </summary>
    public class CTIMP014VoIP_TxLEVEL : CParameterBlock
    {
        public CTIMP014VoIP_TxLEVEL() : base(1)
        {
            Parameter("TIMP014VoIP_TxLEVEL_LEVEL_GAIN", 1, 8, 0m);
            Parameter("TIMP014VoIP_TxLEVEL_LEVEL_MUTE", 2, 8, (byte)0);
            Parameter("TIMP014VoIP_TxLEVEL_LEVEL_MAX_GAIN", 5, 8, 0m);
            Parameter("TIMP014VoIP_TxLEVEL_LEVEL_MIN_GAIN", 6, 8, 0m);
        }

        public CTIMP014VoIP_TxLEVEL(CTIMP014VoIP_TxLEVEL other) : this()
        {
            SetValues(other);
        }

        public decimal TIMP014VoIP_TxLEVEL_LEVEL_GAIN
        {
            get { return Get<decimal>("TIMP014VoIP_TxLEVEL_LEVEL_GAIN"); }
            set { Set("TIMP014VoIP_TxLEVEL_LEVEL_GAIN", value); }
        }

        public byte TIMP014VoIP_TxLEVEL_LEVEL_MUTE
        {
            get { return Get<byte>("TIMP014VoIP_TxLEVEL_LEVEL_MUTE"); }
            set { Set("TIMP014VoIP_TxLEVEL_LEVEL_MUTE", value); }
        }

        public decimal TIMP014VoIP_TxLEVEL_LEVEL_MAX_GAIN
        {
            get { return Get<decimal>("TIMP014VoIP_TxLEVEL_LEVEL_MAX_GAIN"); }
            set { Set("TIMP014VoIP_TxLEVEL_LEVEL_MAX_GAIN", value); }
        }

        public decimal TIMP014VoIP_TxLEVEL_LEVEL_MIN_GAIN
        {
            get { return Get<decimal>("TIMP014VoIP_TxLEVEL_LEVEL_MIN_GAIN"); }
            set { Set("TIMP014VoIP_TxLEVEL_LEVEL_MIN_GAIN", value); }
        }
    }

    /// <summary>
    /// The TIMP014VoIP_Tx endpoint (endpoint type 6) and its blocks.
    /// </summary>
    public class CTIMP014VoIP_Tx : CEndPoint
    {
        public CTIMP014VoIP_Tx() : base(6)
        {
            TIMP014VoIP_TxLEVEL = Block(new CTIMP014VoIP_TxLEVEL());
        }

        public CTIMP014VoIP_Tx(CTIMP014VoIP_Tx other) : this()
        {
            SetValues(other);
        }

        public CTIMP014VoIP_TxLEVEL TIMP014VoIP_TxLEVEL { get; private set; }
    }
}
