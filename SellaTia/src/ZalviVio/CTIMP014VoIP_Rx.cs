using System;

namespace ZalviVio
{
    /// <summary>
    /// Version-4 EPA block TIMP014VoIP_Rx, endpoint type 5.
    /// </summary>
    public class CTIMP014VoIP_Rx : CEPABlock
    {
        public CTIMP014VoIP_Rx() : base(5)
        {
        }

        public CTIMP014VoIP_RxLEVEL TIMP014VoIP_RxLEVEL { get; set; } = new CTIMP014VoIP_RxLEVEL();
    }

    /// <summary>
    /// Sub-block LEVEL (1) of TIMP014VoIP_Rx.
    /// </summary>
    public class CTIMP014VoIP_RxLEVEL : CEPAParameters
    {
        public CTIMP014VoIP_RxLEVEL() : base(1,
            P(nameof(TIMP014VoIP_RxLEVEL_LEVEL_GAIN), 1, 8),
            P(nameof(TIMP014VoIP_RxLEVEL_LEVEL_MUTE), 2, 3),
            P(nameof(TIMP014VoIP_RxLEVEL_LEVEL_MAX_GAIN), 3, 8),
            P(nameof(TIMP014VoIP_RxLEVEL_LEVEL_MIN_GAIN), 4, 8),
            P(nameof(TIMP014VoIP_RxLEVEL_LEVEL_LABEL), 11, 129))
        {
        }

        public decimal TIMP014VoIP_RxLEVEL_LEVEL_GAIN { get; set; }

        public byte TIMP014VoIP_RxLEVEL_LEVEL_MUTE { get; set; }

        public decimal TIMP014VoIP_RxLEVEL_LEVEL_MAX_GAIN { get; set; }

        public decimal TIMP014VoIP_RxLEVEL_LEVEL_MIN_GAIN { get; set; }

        public string TIMP014VoIP_RxLEVEL_LEVEL_LABEL { get; set; }
    }
}
