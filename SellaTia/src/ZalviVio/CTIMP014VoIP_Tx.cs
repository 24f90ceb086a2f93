using System;

namespace ZalviVio
{
    /// <summary>
    /// Version-4 EPA block TIMP014VoIP_Tx, endpoint type 6.
    /// </summary>
    public class CTIMP014VoIP_Tx : CEPABlock
    {
        public CTIMP014VoIP_Tx() : base(6)
        {
        }

        public CTIMP014VoIP_TxLEVEL TIMP014VoIP_TxLEVEL { get; set; } = new CTIMP014VoIP_TxLEVEL();
    }

    /// <summary>
    /// Sub-block LEVEL (1) of TIMP014VoIP_Tx.
    /// </summary>
    public class CTIMP014VoIP_TxLEVEL : CEPAParameters
    {
        public CTIMP014VoIP_TxLEVEL() : base(1,
            P(nameof(TIMP014VoIP_TxLEVEL_LEVEL_GAIN), 1, 7),
            P(nameof(TIMP014VoIP_TxLEVEL_LEVEL_MUTE), 2, 3),
            P(nameof(TIMP014VoIP_TxLEVEL_LEVEL_MAX_GAIN), 7, 6),
            P(nameof(TIMP014VoIP_TxLEVEL_LEVEL_MIN_GAIN), 8, 6),
            P(nameof(TIMP014VoIP_TxLEVEL_LEVEL_LABEL), 11, 129))
        {
        }

        public decimal TIMP014VoIP_TxLEVEL_LEVEL_GAIN { get; set; }

        public byte TIMP014VoIP_TxLEVEL_LEVEL_MUTE { get; set; }

        public decimal TIMP014VoIP_TxLEVEL_LEVEL_MAX_GAIN { get; set; }

        public decimal TIMP014VoIP_TxLEVEL_LEVEL_MIN_GAIN { get; set; }

        public string TIMP014VoIP_TxLEVEL_LEVEL_LABEL { get; set; }
    }
}
