using System;

namespace ZalviVio
{
    /// <summary>
    /// Version-4 EPA block TIMP013Telco_Rx, endpoint type 3.
    /// </summary>
    public class CTIMP013Telco_Rx : CEPABlock
    {
        public CTIMP013Telco_Rx() : base(3)
        {
        }

        public CTIMP013Telco_RxLEVEL TIMP013Telco_RxLEVEL { get; set; } = new CTIMP013Telco_RxLEVEL();

        public CTIMP013Telco_RxSETTINGS TIMP013Telco_RxSETTINGS { get; set; } = new CTIMP013Telco_RxSETTINGS();

        public CTIMP013Telco_RxNC TIMP013Telco_RxNC { get; set; } = new CTIMP013Telco_RxNC();

        public CTIMP013Telco_RxEC TIMP013Telco_RxEC { get; set; } = new CTIMP013Telco_RxEC();

        public CTIMP013Telco_RxCE TIMP013Telco_RxCE { get; set; } = new CTIMP013Telco_RxCE();

        public CTIMP013Telco_RxALC TIMP013Telco_RxALC { get; set; } = new CTIMP013Telco_RxALC();
    }

    /// <summary>
    /// Sub-block LEVEL (1) of TIMP013Telco_Rx.
    /// </summary>
    public class CTIMP013Telco_RxLEVEL : CEPAParameters
    {
        public CTIMP013Telco_RxLEVEL() : base(1,
            P(nameof(LEVEL_GAIN), 1, 7),
            P(nameof(TIMP013Telco_RxLEVEL_LEVEL_MUTE), 2, 7),
            P(nameof(LEVEL_BOOST_LEVEL), 4, 4),
            P(nameof(LEVEL_DTMF_LEVEL), 5, 6),
            P(nameof(LEVEL_AUDIBLE_CONNECT_LEVEL), 6, 6),
            P(nameof(TIMP013Telco_RxLEVEL_LEVEL_MAX_GAIN), 9, 6),
            P(nameof(TIMP013Telco_RxLEVEL_LEVEL_MIN_GAIN), 10, 6),
            P(nameof(LEVEL_LABEL), 11, 129))
        {
        }

        public decimal LEVEL_GAIN { get; set; }

        public byte TIMP013Telco_RxLEVEL_LEVEL_MUTE { get; set; }

        public byte LEVEL_BOOST_LEVEL { get; set; }

        public decimal LEVEL_DTMF_LEVEL { get; set; }

        public decimal LEVEL_AUDIBLE_CONNECT_LEVEL { get; set; }

        public decimal TIMP013Telco_RxLEVEL_LEVEL_MAX_GAIN { get; set; }

        public decimal TIMP013Telco_RxLEVEL_LEVEL_MIN_GAIN { get; set; }

        public string LEVEL_LABEL { get; set; }
    }

    /// <summary>
    /// Sub-block SETTINGS (2) of TIMP013Telco_Rx.
    /// </summary>
    public class CTIMP013Telco_RxSETTINGS : CEPAParameters
    {
        public CTIMP013Telco_RxSETTINGS() : base(2,
            P(nameof(SETTINGS_AUTO_ANSWER_RINGS), 1, 5),
            P(nameof(SETTINGS_AUTO_DISCONNECT_MODE), 2, 5),
            P(nameof(SETTINGS_RING_TYPE), 3, 5),
            P(nameof(SETTINGS_ADAPT), 4, 5),
            P(nameof(SETTINGS_HOOK_FLASH_DURATION), 5, 8),
            P(nameof(SETTINGS_RING_ENABLE), 6, 3),
            P(nameof(SETTINGS_RING_LEVEL), 7, 7),
            P(nameof(SETTINGS_HOOK_ENABLE), 8, 3),
            P(nameof(SETTINGS_HOOK_LEVEL), 9, 7),
            P(nameof(SETTINGS_RING_ON_TIME), 10, 5),
            P(nameof(SETTINGS_RING_OFF_TIME), 11, 5),
            P(nameof(SETTINGS_COUNTRY_CODE), 12, 3),
            P(nameof(SETTINGS_RING_CAD_CUST), 13, 5),
            P(nameof(SETTINGS_LOCAL_NUMBER), 14, 45))
        {
        }

        public byte SETTINGS_AUTO_ANSWER_RINGS { get; set; }

        public byte SETTINGS_AUTO_DISCONNECT_MODE { get; set; }

        public byte SETTINGS_RING_TYPE { get; set; }

        public byte SETTINGS_ADAPT { get; set; }

        public decimal SETTINGS_HOOK_FLASH_DURATION { get; set; }

        public byte SETTINGS_RING_ENABLE { get; set; }

        public decimal SETTINGS_RING_LEVEL { get; set; }

        public byte SETTINGS_HOOK_ENABLE { get; set; }

        public decimal SETTINGS_HOOK_LEVEL { get; set; }

        public ushort SETTINGS_RING_ON_TIME { get; set; }

        public ushort SETTINGS_RING_OFF_TIME { get; set; }

        public byte SETTINGS_COUNTRY_CODE { get; set; }

        public byte SETTINGS_RING_CAD_CUST { get; set; }

        public string SETTINGS_LOCAL_NUMBER { get; set; }
    }

    /// <summary>
    /// Sub-block NC (5) of TIMP013Telco_Rx.
    /// </summary>
    public class CTIMP013Telco_RxNC : CEPAParameters
    {
        public CTIMP013Telco_RxNC() : base(5,
            P(nameof(TIMP013Telco_RxNC_NC_ENABLE), 1, 3),
            P(nameof(TIMP013Telco_RxNC_NC_DEPTH), 2, 6))
        {
        }

        public byte TIMP013Telco_RxNC_NC_ENABLE { get; set; }

        public byte TIMP013Telco_RxNC_NC_DEPTH { get; set; }
    }

    /// <summary>
    /// Sub-block EC (6) of TIMP013Telco_Rx.
    /// </summary>
    public class CTIMP013Telco_RxEC : CEPAParameters
    {
        public CTIMP013Telco_RxEC() : base(6)
        {
        }
    }

    /// <summary>
    /// Sub-block CE (7) of TIMP013Telco_Rx.
    /// </summary>
    public class CTIMP013Telco_RxCE : CEPAParameters
    {
        public CTIMP013Telco_RxCE() : base(7,
            P(nameof(CE_ENABLE), 1, 3))
        {
        }

        public byte CE_ENABLE { get; set; }
    }

    /// <summary>
    /// Sub-block ALC (8) of TIMP013Telco_Rx.
    /// </summary>
    public class CTIMP013Telco_RxALC : CEPAParameters
    {
        public CTIMP013Telco_RxALC() : base(8,
            P(nameof(ALC_ENABLE), 1, 3))
        {
        }

        public byte ALC_ENABLE { get; set; }
    }
}
