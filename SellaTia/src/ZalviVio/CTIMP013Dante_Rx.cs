using System;

namespace ZalviVio
{
    /// <summary>
    /// Version-4 EPA block TIMP013Dante_Rx, endpoint type 25.
    /// </summary>
    public class CTIMP013Dante_Rx : CEPABlock
    {
        public CTIMP013Dante_Rx() : base(25)
        {
        }

        public CTIMP013Dante_RxLEVEL TIMP013Dante_RxLEVEL { get; set; } = new CTIMP013Dante_RxLEVEL();
    }

    /// <summary>
    /// Sub-block LEVEL (1) of TIMP013Dante_Rx.
    /// </summary>
    public class CTIMP013Dante_RxLEVEL : CEPAParameters
    {
        public CTIMP013Dante_RxLEVEL() : base(1,
            P(nameof(TIMP013Dante_RxLEVEL_LEVEL_MUTE), 1, 3),
            P(nameof(TIMP013Dante_RxLEVEL_LEVEL_LABEL), 2, 129))
        {
        }

        public byte TIMP013Dante_RxLEVEL_LEVEL_MUTE { get; set; }

        public string TIMP013Dante_RxLEVEL_LEVEL_LABEL { get; set; }
    }
}
