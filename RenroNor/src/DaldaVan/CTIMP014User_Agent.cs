using System;

namespace DaldaVan
{
    /// <summary>
    /// The SIP user agent endpoint (type 20) with its blocks, in block-number order.
    /// </summary>
    public class CTIMP014User_Agent : CEPAEndPoint
    {
        protected override UInt16 EndPointType { get { return 20; } }

        public CTIMP014User_Agent()
        {
            Block(new CTIMP014User_AgentSETTINGS());
        }

        public CTIMP014User_AgentSETTINGS TIMP014User_AgentSETTINGS
        {
            get { return GetBlock<CTIMP014User_AgentSETTINGS>(); }
            set { SetBlock(value); }
        }
    }

    /// <summary>
    /// The SETTINGS block (6) of CTIMP014User_Agent.
    /// </summary>
    public class CTIMP014User_AgentSETTINGS : CEPABlock
    {
        protected override UInt16 BlockNumber { get { return 6; } }

        public CTIMP014User_AgentSETTINGS()
        {
            Parameter<decimal>("SETTINGS_UA_ENABLE", 1, 0, 0m);
            Parameter<string>("SETTINGS_USERNAME", 2, 0, "");
            Parameter<string>("SETTINGS_PASSWORD", 3, 0, "");
            Parameter<string>("SETTINGS_SEC_USERNAME", 4, 0, "");
            Parameter<string>("SETTINGS_SEC_PASSWORD", 5, 0, "");
            Parameter<string>("SETTINGS_DISPLAY_NAME", 6, 0, "");
            Parameter<decimal>("SETTINGS_ACTIVE_RINGTONE", 7, 0, 0m);
            Parameter<string>("SETTINGS_LABEL", 8, 0, "");
            Parameter<decimal>("SETTINGS_AUTO_ANSWER", 9, 0, 0m);
        }

        public decimal SETTINGS_UA_ENABLE
        {
            get { return Get<decimal>("SETTINGS_UA_ENABLE"); }
            set { Set("SETTINGS_UA_ENABLE", value); }
        }

        public string SETTINGS_USERNAME
        {
            get { return Get<string>("SETTINGS_USERNAME"); }
            set { Set("SETTINGS_USERNAME", value); }
        }

        public string SETTINGS_PASSWORD
        {
            get { return Get<string>("SETTINGS_PASSWORD"); }
            set { Set("SETTINGS_PASSWORD", value); }
        }

        public string SETTINGS_SEC_USERNAME
        {
            get { return Get<string>("SETTINGS_SEC_USERNAME"); }
            set { Set("SETTINGS_SEC_USERNAME", value); }
        }

        public string SETTINGS_SEC_PASSWORD
        {
            get { return Get<string>("SETTINGS_SEC_PASSWORD"); }
            set { Set("SETTINGS_SEC_PASSWORD", value); }
        }

        public string SETTINGS_DISPLAY_NAME
        {
            get { return Get<string>("SETTINGS_DISPLAY_NAME"); }
            set { Set("SETTINGS_DISPLAY_NAME", value); }
        }

        public decimal SETTINGS_ACTIVE_RINGTONE
        {
            get { return Get<decimal>("SETTINGS_ACTIVE_RINGTONE"); }
            set { Set("SETTINGS_ACTIVE_RINGTONE", value); }
        }

        public string SETTINGS_LABEL
        {
            get { return Get<string>("SETTINGS_LABEL"); }
            set { Set("SETTINGS_LABEL", value); }
        }

        public decimal SETTINGS_AUTO_ANSWER
        {
            get { return Get<decimal>("SETTINGS_AUTO_ANSWER"); }
            set { Set("SETTINGS_AUTO_ANSWER", value); }
        }
    }
}
