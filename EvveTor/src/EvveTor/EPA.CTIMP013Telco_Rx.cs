using System;

namespace EvveTor
{
    /// <summary>
    /// The version 7 endpoint TIMP013Telco_Rx (endpoint type 3): its ID, label and blocks.
    /// Its config lines read "3,&lt;ID&gt;,&lt;block&gt;,&lt;parameter&gt;,&lt;value&gt;".
    /// </summary>
    public class CTIMP013Telco_Rx
    {
        public const ushort EndPointType = 3;

        public uint ID { get; set; }

        public string RmrLabel { get; set; } = string.Empty;

        public CTIMP013Telco_RxLEVEL TIMP013Telco_RxLEVEL { get; set; } = new CTIMP013Telco_RxLEVEL();
        public CTIMP013Telco_RxSETTINGS TIMP013Telco_RxSETTINGS { get; set; } = new CTIMP013Telco_RxSETTINGS();
        public CTIMP013Telco_RxNC TIMP013Telco_RxNC { get; set; } = new CTIMP013Telco_RxNC();
        public CTIMP013Telco_RxEC TIMP013Telco_RxEC { get; set; } = new CTIMP013Telco_RxEC();
        public CTIMP013Telco_RxCE TIMP013Telco_RxCE { get; set; } = new CTIMP013Telco_RxCE();
        public CTIMP013Telco_RxALC TIMP013Telco_RxALC { get; set; } = new CTIMP013Telco_RxALC();

        public virtual void GetEPAConfigString(ref string configString)
        {
            string configBeginning = string.Format("{0},{1},", EndPointType, ID);
            TIMP013Telco_RxLEVEL.GetEPAConfigString(configBeginning, ref configString);
            TIMP013Telco_RxSETTINGS.GetEPAConfigString(configBeginning, ref configString);
            TIMP013Telco_RxNC.GetEPAConfigString(configBeginning, ref configString);
            TIMP013Telco_RxEC.GetEPAConfigString(configBeginning, ref configString);
            TIMP013Telco_RxCE.GetEPAConfigString(configBeginning, ref configString);
            TIMP013Telco_RxALC.GetEPAConfigString(configBeginning, ref configString);
        }

        /// <summary>
        /// Overwrites configString with "&lt;endpoint type&gt;,&lt;ID&gt;".
        /// </summary>
        public virtual void GetEPAGroupConfigString(ref string configString)
        {
            configString = string.Format("{0},{1}", EndPointType, ID);
        }
    }

    /// <summary>
    /// Block LEVEL (number 1) of the version 7 endpoint TIMP013Telco_Rx.
    /// </summary>
    public class CTIMP013Telco_RxLEVEL : CEPABlock
    {
        public CTIMP013Telco_RxLEVEL()
            : base(1,
                new CEPAParameter("TIMP013Telco_RxLEVEL_LEVEL_GAIN", 1, 10, typeof(decimal)),
                new CEPAParameter("TIMP013Telco_RxLEVEL_LEVEL_MUTE", 2, 10, typeof(decimal)),
                new CEPAParameter("TIMP013Telco_RxLEVEL_LEVEL_MAX_GAIN", 7, 10, typeof(decimal)),
                new CEPAParameter("TIMP013Telco_RxLEVEL_LEVEL_MIN_GAIN", 8, 10, typeof(decimal)),
                new CEPAParameter("TIMP013Telco_RxLEVEL_LEVEL_LABEL", 11, 129, typeof(string)),
                new CEPAParameter("LEVEL_AUDIBLE_CONNECT_LEVEL", 14, 10, typeof(decimal)),
                new CEPAParameter("LEVEL_BOOST_LEVEL", 15, 10, typeof(decimal)),
                new CEPAParameter("LEVEL_DIAL_TONE_LEVEL", 16, 10, typeof(decimal)),
                new CEPAParameter("LEVEL_DTMF_LEVEL", 17, 10, typeof(decimal)))
        {
        }

        public CTIMP013Telco_RxLEVEL(CTIMP013Telco_RxLEVEL other)
            : this()
        {
            SetValues(other);
        }

        public decimal TIMP013Telco_RxLEVEL_LEVEL_GAIN
        {
            get { return GetValue<decimal>(0); }
            set { SetValue(0, value); }
        }

        public decimal TIMP013Telco_RxLEVEL_LEVEL_MUTE
        {
            get { return GetValue<decimal>(1); }
            set { SetValue(1, value); }
        }

        public decimal TIMP013Telco_RxLEVEL_LEVEL_MAX_GAIN
        {
            get { return GetValue<decimal>(2); }
            set { SetValue(2, value); }
        }

        public decimal TIMP013Telco_RxLEVEL_LEVEL_MIN_GAIN
        {
            get { return GetValue<decimal>(3); }
            set { SetValue(3, value); }
        }

        public string TIMP013Telco_RxLEVEL_LEVEL_LABEL
        {
            get { return GetValue<string>(4); }
            set { SetValue(4, value); }
        }

        public decimal LEVEL_AUDIBLE_CONNECT_LEVEL
        {
            get { return GetValue<decimal>(5); }
            set { SetValue(5, value); }
        }

        public decimal LEVEL_BOOST_LEVEL
        {
            get { return GetValue<decimal>(6); }
            set { SetValue(6, value); }
        }

        public decimal LEVEL_DIAL_TONE_LEVEL
        {
            get { return GetValue<decimal>(7); }
            set { SetValue(7, value); }
        }

        public decimal LEVEL_DTMF_LEVEL
        {
            get { return GetValue<decimal>(8); }
            set { SetValue(8, value); }
        }

    }

    /// <summary>
    /// Block SETTINGS (number 2) of the version 7 endpoint TIMP013Telco_Rx.
    /// </summary>
    public class CTIMP013Telco_RxSETTINGS : CEPABlock
    {
        public CTIMP013Telco_RxSETTINGS()
            : base(2,
                new CEPAParameter("SETTINGS_ADAPT", 1, 10, typeof(decimal)),
                new CEPAParameter("SETTINGS_AUDIBLE_CONNECT_ENABLE", 2, 10, typeof(decimal)),
                new CEPAParameter("SETTINGS_AUTO_ANSWER_RINGS", 3, 10, typeof(decimal)),
                new CEPAParameter("SETTINGS_AUTO_DISCONNECT_MODE", 4, 10, typeof(decimal)),
                new CEPAParameter("SETTINGS_COUNTRY_CODE", 5, 10, typeof(decimal)),
                new CEPAParameter("SETTINGS_HOOK_FLASH_DURATION", 6, 10, typeof(decimal)),
                new CEPAParameter("SETTINGS_LOCAL_NUMBER", 7, 129, typeof(string)),
                new CEPAParameter("SETTINGS_RING_CAD_CUST", 8, 10, typeof(decimal)),
                new CEPAParameter("SETTINGS_RING_ENABLE", 9, 10, typeof(decimal)),
                new CEPAParameter("SETTINGS_RING_LEVEL", 10, 10, typeof(decimal)),
                new CEPAParameter("SETTINGS_RING_OFF_TIME", 11, 10, typeof(decimal)),
                new CEPAParameter("SETTINGS_RING_ON_TIME", 12, 10, typeof(decimal)),
                new CEPAParameter("SETTINGS_RING_TYPE", 13, 10, typeof(decimal)))
        {
        }

        public CTIMP013Telco_RxSETTINGS(CTIMP013Telco_RxSETTINGS other)
            : this()
        {
            SetValues(other);
        }

        public decimal SETTINGS_ADAPT
        {
            get { return GetValue<decimal>(0); }
            set { SetValue(0, value); }
        }

        public decimal SETTINGS_AUDIBLE_CONNECT_ENABLE
        {
            get { return GetValue<decimal>(1); }
            set { SetValue(1, value); }
        }

        public decimal SETTINGS_AUTO_ANSWER_RINGS
        {
            get { return GetValue<decimal>(2); }
            set { SetValue(2, value); }
        }

        public decimal SETTINGS_AUTO_DISCONNECT_MODE
        {
            get { return GetValue<decimal>(3); }
            set { SetValue(3, value); }
        }

        public decimal SETTINGS_COUNTRY_CODE
        {
            get { return GetValue<decimal>(4); }
            set { SetValue(4, value); }
        }

        public decimal SETTINGS_HOOK_FLASH_DURATION
        {
            get { return GetValue<decimal>(5); }
            set { SetValue(5, value); }
        }

        public string SETTINGS_LOCAL_NUMBER
        {
            get { return GetValue<string>(6); }
            set { SetValue(6, value); }
        }

        public decimal SETTINGS_RING_CAD_CUST
        {
            get { return GetValue<decimal>(7); }
            set { SetValue(7, value); }
        }

        public decimal SETTINGS_RING_ENABLE
        {
            get { return GetValue<decimal>(8); }
            set { SetValue(8, value); }
        }

        public decimal SETTINGS_RING_LEVEL
        {
            get { return GetValue<decimal>(9); }
            set { SetValue(9, value); }
        }

        public decimal SETTINGS_RING_OFF_TIME
        {
            get { return GetValue<decimal>(10); }
            set { SetValue(10, value); }
        }

        public decimal SETTINGS_RING_ON_TIME
        {
            get { return GetValue<decimal>(11); }
            set { SetValue(11, value); }
        }

        public decimal SETTINGS_RING_TYPE
        {
            get { return GetValue<decimal>(12); }
            set { SetValue(12, value); }
        }

    }

    /// <summary>
    /// Block NC (number 5) of the version 7 endpoint TIMP013Telco_Rx.
    /// </summary>
    public class CTIMP013Telco_RxNC : CEPABlock
    {
        public CTIMP013Telco_RxNC()
            : base(5,
                new CEPAParameter("TIMP013Telco_RxNC_NC_ENABLE", 1, 10, typeof(decimal)),
                new CEPAParameter("TIMP013Telco_RxNC_NC_DEPTH", 2, 10, typeof(decimal)))
        {
        }

        public CTIMP013Telco_RxNC(CTIMP013Telco_RxNC other)
            : this()
        {
            SetValues(other);
        }

        public decimal TIMP013Telco_RxNC_NC_ENABLE
        {
            get { return GetValue<decimal>(0); }
            set { SetValue(0, value); }
        }

        public decimal TIMP013Telco_RxNC_NC_DEPTH
        {
            get { return GetValue<decimal>(1); }
            set { SetValue(1, value); }
        }

    }

    /// <summary>
    /// Block EC (number 6) of the version 7 endpoint TIMP013Telco_Rx.
    /// </summary>
    public class CTIMP013Telco_RxEC : CEPABlock
    {
        public CTIMP013Telco_RxEC()
            : base(6,
                new CEPAParameter("EC_ENABLE", 1, 10, typeof(decimal)))
        {
        }

        public CTIMP013Telco_RxEC(CTIMP013Telco_RxEC other)
            : this()
        {
            SetValues(other);
        }

        public decimal EC_ENABLE
        {
            get { return GetValue<decimal>(0); }
            set { SetValue(0, value); }
        }

    }

    /// <summary>
    /// Block CE (number 7) of the version 7 endpoint TIMP013Telco_Rx.
    /// </summary>
    public class CTIMP013Telco_RxCE : CEPABlock
    {
        public CTIMP013Telco_RxCE()
            : base(7,
                new CEPAParameter("CE_ENABLE", 1, 10, typeof(decimal)))
        {
        }

        public CTIMP013Telco_RxCE(CTIMP013Telco_RxCE other)
            : this()
        {
            SetValues(other);
        }

        public decimal CE_ENABLE
        {
            get { return GetValue<decimal>(0); }
            set { SetValue(0, value); }
        }

    }

    /// <summary>
    /// Block ALC (number 8) of the version 7 endpoint TIMP013Telco_Rx.
    /// </summary>
    public class CTIMP013Telco_RxALC : CEPABlock
    {
        public CTIMP013Telco_RxALC()
            : base(8,
                new CEPAParameter("ALC_ENABLE", 1, 10, typeof(decimal)))
        {
        }

        public CTIMP013Telco_RxALC(CTIMP013Telco_RxALC other)
            : this()
        {
            SetValues(other);
        }

        public decimal ALC_ENABLE
        {
            get { return GetValue<decimal>(0); }
            set { SetValue(0, value); }
        }

    }
}
