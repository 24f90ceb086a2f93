using System;

namespace ZalviVio
{
    /// <summary>
    /// Version-4 EPA block TIMP013Dante_Tx, endpoint type 26.
    /// </summary>
    public class CTIMP013Dante_Tx : CEPABlock
    {
        public CTIMP013Dante_Tx() : base(26)
        {
        }

        public CTIMP013Dante_TxLEVEL TIMP013Dante_TxLEVEL { get; set; } = new CTIMP013Dante_TxLEVEL();
    }

    /// <summary>
    /// Sub-block LEVEL (1) of TIMP013Dante_Tx.
    /// </summary>
    public class CTIMP013Dante_TxLEVEL : CEPAParameters
    {
        public CTIMP013Dante_TxLEVEL() : base(1,
            P(nameof(TIMP013Dante_TxLEVEL_LEVEL_MUTE), 1, 3),
            P(nameof(TIMP013Dante_TxLEVEL_LEVEL_LABEL), 2, 129))
        {
        }

        public byte TIMP013Dante_TxLEVEL_LEVEL_MUTE { get; set; }

        public string TIMP013Dante_TxLEVEL_LEVEL_LABEL { get; set; }
    }
}
