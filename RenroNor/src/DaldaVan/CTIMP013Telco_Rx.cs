using System;

namespace DaldaVan
{
    /// <summary>
    /// The telephone receive channel endpoint (type 3) with its blocks, in block-number order.
    /// </summary>
    public class CTIMP013Telco_Rx : CEPAEndPoint
    {
        protected override UInt16 EndPointType { get { return 3; } }

        public CTIMP013Telco_Rx()
        {
            Block(new CTIMP013Telco_RxLEVEL());
            Block(new CTIMP013Telco_RxSETTINGS());
            Block(new CTIMP013Telco_RxNC());
            Block(new CTIMP013Telco_RxEC());
            Block(new CTIMP013Telco_RxCE());
            Block(new CTIMP013Telco_RxALC());
        }

        public CTIMP013Telco_RxLEVEL TIMP013Telco_RxLEVEL
        {
            get { return GetBlock<CTIMP013Telco_RxLEVEL>(); }
            set { SetBlock(value); }
        }

        public CTIMP013Telco_RxSETTINGS TIMP013Telco_RxSETTINGS
        {
            get { return GetBlock<CTIMP013Telco_RxSETTINGS>(); }
            set { SetBlock(value); }
        }

        public CTIMP013Telco_RxNC TIMP013Telco_RxNC
        {
            get { return GetBlock<CTIMP013Telco_RxNC>(); }
            set { SetBlock(value); }
        }

        public CTIMP013Telco_RxEC TIMP013Telco_RxEC
        {
            get { return GetBlock<CTIMP013Telco_RxEC>(); }
            set { SetBlock(value); }
        }

        public CTIMP013Telco_RxCE TIMP013Telco_RxCE
        {
            get { return GetBlock<CTIMP013Telco_RxCE>(); }
            set { SetBlock(value); }
        }

        public CTIMP013Telco_RxALC TIMP013Telco_RxALC
        {
            get { return GetBlock<CTIMP013Telco_RxALC>(); }
            set { SetBlock(value); }
        }
    }

    /// <summary>
    /// The LEVEL block (1) of CTIMP013Telco_Rx.
    /// </summary>
    public class CTIMP013Telco_RxLEVEL : CEPABlock
    {
        protected override UInt16 BlockNumber { get { return 1; } }

        public CTIMP013Telco_RxLEVEL()
        {
            Parameter<decimal>("LEVEL_AUDIBLE_CONNECT_LEVEL", 1, 0, 0m);
            Parameter<decimal>("LEVEL_BOOST_LEVEL", 2, 0, 0m);
            Parameter<decimal>("LEVEL_DIAL_TONE_LEVEL", 3, 0, 0m);
            Parameter<decimal>("LEVEL_DTMF_LEVEL", 4, 0, 0m);
            Parameter<decimal>("TIMP013Telco_RxLEVEL_LEVEL_GAIN", 5, 0, 0m);
            Parameter<string>("TIMP013Telco_RxLEVEL_LEVEL_LABEL", 6, 0, "");
            Parameter<decimal>("TIMP013Telco_RxLEVEL_LEVEL_MAX_GAIN", 7, 0, 0m);
            Parameter<decimal>("TIMP013Telco_RxLEVEL_LEVEL_MIN_GAIN", 8, 0, 0m);
            Parameter<decimal>("TIMP013Telco_RxLEVEL_LEVEL_MUTE", 9, 0, 0m);
        }

        public decimal LEVEL_AUDIBLE_CONNECT_LEVEL
        {
            get { return Get<decimal>("LEVEL_AUDIBLE_CONNECT_LEVEL"); }
            set { Set("LEVEL_AUDIBLE_CONNECT_LEVEL", value); }
        }

        public decimal LEVEL_BOOST_LEVEL
        {
            get { return Get<decimal>("LEVEL_BOOST_LEVEL"); }
            set { Set("LEVEL_BOOST_LEVEL", value); }
        }

        public decimal LEVEL_DIAL_TONE_LEVEL
        {
            get { return Get<decimal>("LEVEL_DIAL_TONE_LEVEL"); }
            set { Set("LEVEL_DIAL_TONE_LEVEL", value); }
        }

        public decimal LEVEL_DTMF_LEVEL
        {
            get { return Get<decimal>("LEVEL_DTMF_LEVEL"); }
            set { Set("LEVEL_DTMF_LEVEL", value); }
        }

        public decimal TIMP013Telco_RxLEVEL_LEVEL_GAIN
        {
            get { return Get<decimal>("TIMP013Telco_RxLEVEL_LEVEL_GAIN"); }
            set { Set("TIMP013Telco_RxLEVEL_LEVEL_GAIN", value); }
        }

        public string TIMP013Telco_RxLEVEL_LEVEL_LABEL
        {
            get { return Get<string>("TIMP013Telco_RxLEVEL_LEVEL_LABEL"); }
            set { Set("TIMP013Telco_RxLEVEL_LEVEL_LABEL", value); }
        }

        public decimal TIMP013Telco_RxLEVEL_LEVEL_MAX_GAIN
        {
            get { return Get<decimal>("TIMP013Telco_RxLEVEL_LEVEL_MAX_GAIN"); }
            set { Set("TIMP013Telco_RxLEVEL_LEVEL_MAX_GAIN", value); }
        }

        public decimal TIMP013Telco_RxLEVEL_LEVEL_MIN_GAIN
        {
            get { return Get<decimal>("TIMP013Telco_RxLEVEL_LEVEL_MIN_GAIN"); }
            set { Set("TIMP013Telco_RxLEVEL_LEVEL_MIN_GAIN", value); }
        }

        public decimal TIMP013Telco_RxLEVEL_LEVEL_MUTE
        {
            get { return Get<decimal>("TIMP013Telco_RxLEVEL_LEVEL_MUTE"); }
            set { Set("TIMP013Telco_RxLEVEL_LEVEL_MUTE", value); }
        }
    }

    /// <summary>
    /// The SETTINGS block (2) of CTIMP013Telco_Rx.
    /// </summary>
    public class CTIMP013Telco_RxSETTINGS : CEPABlock
    {
        protected override UInt16 BlockNumber { get { return 2; } }

        public CTIMP013Telco_RxSETTINGS()
        {
            Parameter<decimal>("SETTINGS_ADAPT", 1, 0, 0m);
            Parameter<decimal>("SETTINGS_AUDIBLE_CONNECT_ENABLE", 2, 0, 0m);
            Parameter<decimal>("SETTINGS_AUTO_ANSWER_RINGS", 3, 0, 0m);
            Parameter<decimal>("SETTINGS_AUTO_DISCONNECT_MODE", 4, 0, 0m);
            Parameter<decimal>("SETTINGS_COUNTRY_CODE", 5, 0, 0m);
            Parameter<decimal>("SETTINGS_HOOK_FLASH_DURATION", 6, 0, 0m);
            Parameter<string>("SETTINGS_LOCAL_NUMBER", 7, 0, "");
            Parameter<decimal>("SETTINGS_RING_CAD_CUST", 8, 0, 0m);
            Parameter<decimal>("SETTINGS_RING_ENABLE", 9, 0, 0m);
            Parameter<decimal>("SETTINGS_RING_LEVEL", 10, 0, 0m);
            Parameter<decimal>("SETTINGS_RING_OFF_TIME", 11, 0, 0m);
            Parameter<decimal>("SETTINGS_RING_ON_TIME", 12, 0, 0m);
            Parameter<decimal>("SETTINGS_RING_TYPE", 13, 0, 0m);
        }

        public decimal SETTINGS_ADAPT
        {
            get { return Get<decimal>("SETTINGS_ADAPT"); }
            set { Set("SETTINGS_ADAPT", value); }
        }

        public decimal SETTINGS_AUDIBLE_CONNECT_ENABLE
        {
            get { return Get<decimal>("SETTINGS_AUDIBLE_CONNECT_ENABLE"); }
            set { Set("SETTINGS_AUDIBLE_CONNECT_ENABLE", value); }
        }

        public decimal SETTINGS_AUTO_ANSWER_RINGS
        {
            get { return Get<decimal>("SETTINGS_AUTO_ANSWER_RINGS"); }
            set { Set("SETTINGS_AUTO_ANSWER_RINGS", value); }
        }

        public decimal SETTINGS_AUTO_DISCONNECT_MODE
        {
            get { return Get<decimal>("SETTINGS_AUTO_DISCONNECT_MODE"); }
            set { Set("SETTINGS_AUTO_DISCONNECT_MODE", value); }
        }

        public decimal SETTINGS_COUNTRY_CODE
        {
            get { return Get<decimal>("SETTINGS_COUNTRY_CODE"); }
            set { Set("SETTINGS_COUNTRY_CODE", value); }
        }

        public decimal SETTINGS_HOOK_FLASH_DURATION
        {
            get { return Get<decimal>("SETTINGS_HOOK_FLASH_DURATION"); }
            set { Set("SETTINGS_HOOK_FLASH_DURATION", value); }
        }

        public string SETTINGS_LOCAL_NUMBER
        {
            get { return Get<string>("SETTINGS_LOCAL_NUMBER"); }
            set { Set("SETTINGS_LOCAL_NUMBER", value); }
        }

        public decimal SETTINGS_RING_CAD_CUST
        {
            get { return Get<decimal>("SETTINGS_RING_CAD_CUST"); }
            set { Set("SETTINGS_RING_CAD_CUST", value); }
        }

        public decimal SETTINGS_RING_ENABLE
        {
            get { return Get<decimal>("SETTINGS_RING_ENABLE"); }
            set { Set("SETTINGS_RING_ENABLE", value); }
        }

        public decimal SETTINGS_RING_LEVEL
        {
            get { return Get<decimal>("SETTINGS_RING_LEVEL"); }
            set { Set("SETTINGS_RING_LEVEL", value); }
        }

        public decimal SETTINGS_RING_OFF_TIME
        {
            get { return Get<decimal>("SETTINGS_RING_OFF_TIME"); }
            set { Set("SETTINGS_RING_OFF_TIME", value); }
        }

        public decimal SETTINGS_RING_ON_TIME
        {
            get { return Get<decimal>("SETTINGS_RING_ON_TIME"); }
            set { Set("SETTINGS_RING_ON_TIME", value); }
        }

        public decimal SETTINGS_RING_TYPE
        {
            get { return Get<decimal>("SETTINGS_RING_TYPE"); }
            set { Set("SETTINGS_RING_TYPE", value); }
        }
    }

    /// <summary>
    /// The NC block (5) of CTIMP013Telco_Rx.
    /// </summary>
    public class CTIMP013Telco_RxNC : CEPABlock
    {
        protected override UInt16 BlockNumber { get { return 5; } }

        public CTIMP013Telco_RxNC()
        {
            Parameter<decimal>("TIMP013Telco_RxNC_NC_DEPTH", 1, 0, 0m);
            Parameter<decimal>("TIMP013Telco_RxNC_NC_ENABLE", 2, 0, 0m);
        }

        public decimal TIMP013Telco_RxNC_NC_DEPTH
        {
            get { return Get<decimal>("TIMP013Telco_RxNC_NC_DEPTH"); }
            set { Set("TIMP013Telco_RxNC_NC_DEPTH", value); }
        }

        public decimal TIMP013Telco_RxNC_NC_ENABLE
        {
            get { return Get<decimal>("TIMP013Telco_RxNC_NC_ENABLE"); }
            set { Set("TIMP013Telco_RxNC_NC_ENABLE", value); }
        }
    }

    /// <summary>
    /// The EC block (6) of CTIMP013Telco_Rx.
    /// </summary>
    public class CTIMP013Telco_RxEC : CEPABlock
    {
        protected override UInt16 BlockNumber { get { return 6; } }

        public CTIMP013Telco_RxEC()
        {
            Parameter<decimal>("EC_ENABLE", 1, 0, 0m);
        }

        public decimal EC_ENABLE
        {
            get { return Get<decimal>("EC_ENABLE"); }
            set { Set("EC_ENABLE", value); }
        }
    }

    /// <summary>
    /// The CE block (7) of CTIMP013Telco_Rx.
    /// </summary>
    public class CTIMP013Telco_RxCE : CEPABlock
    {
        protected override UInt16 BlockNumber { get { return 7; } }

        public CTIMP013Telco_RxCE()
        {
            Parameter<decimal>("CE_ENABLE", 1, 0, 0m);
        }

        public decimal CE_ENABLE
        {
            get { return Get<decimal>("CE_ENABLE"); }
            set { Set("CE_ENABLE", value); }
        }
    }

    /// <summary>
    /// The ALC block (8) of CTIMP013Telco_Rx.
    /// </summary>
    public class CTIMP013Telco_RxALC : CEPABlock
    {
        protected override UInt16 BlockNumber { get { return 8; } }

        public CTIMP013Telco_RxALC()
        {
            Parameter<decimal>("ALC_ENABLE", 1, 0, 0m);
        }

        public decimal ALC_ENABLE
        {
            get { return Get<decimal>("ALC_ENABLE"); }
            set { Set("ALC_ENABLE", value); }
        }
    }
}
