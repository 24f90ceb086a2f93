using System;

namespace ZalviVio
{
    /// <summary>
    /// Version-4 EPA block TIMP013Telco_Tx, endpoint type 4.
    /// </summary>
    public class CTIMP013Telco_Tx : CEPABlock
    {
        public CTIMP013Telco_Tx() : base(4)
        {
        }

        public CTIMP013Telco_TxLEVEL TIMP013Telco_TxLEVEL { get; set; } = new CTIMP013Telco_TxLEVEL();
    }

    /// <summary>
    /// Sub-block LEVEL (1) of TIMP013Telco_Tx.
    /// </summary>
    public class CTIMP013Telco_TxLEVEL : CEPAParameters
    {
        public CTIMP013Telco_TxLEVEL() : base(1,
            P(nameof(TIMP013Telco_TxLEVEL_LEVEL_GAIN), 1, 7),
            P(nameof(TIMP013Telco_TxLEVEL_LEVEL_MUTE), 2, 3),
            P(nameof(TIMP013Telco_TxLEVEL_LEVEL_MAX_GAIN), 7, 6),
            P(nameof(TIMP013Telco_TxLEVEL_LEVEL_MIN_GAIN), 8, 6))
        {
        }

        public decimal TIMP013Telco_TxLEVEL_LEVEL_GAIN { get; set; }

        public byte TIMP013Telco_TxLEVEL_LEVEL_MUTE { get; set; }

        public decimal TIMP013Telco_TxLEVEL_LEVEL_MAX_GAIN { get; set; }

        public decimal TIMP013Telco_TxLEVEL_LEVEL_MIN_GAIN { get; set; }
    }
}
