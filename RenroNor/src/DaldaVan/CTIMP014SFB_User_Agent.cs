using System;

namespace DaldaVan
{
    /// <summary>
    /// The Skype for Business user agent endpoint (type 27) with its blocks, in block-number order.
    /// </summary>
    public class CTIMP014SFB_User_Agent : CEPAEndPoint
    {
        protected override UInt16 EndPointType { get { return 27; } }

        public CTIMP014SFB_User_Agent()
        {
            Block(new CTIMP014SFB_User_AgentSETTINGS());
        }

        public CTIMP014SFB_User_AgentSETTINGS TIMP014SFB_User_AgentSETTINGS
        {
            get { return GetBlock<CTIMP014SFB_User_AgentSETTINGS>(); }
            set { SetBlock(value); }
        }
    }

    /// <summary>
    /// The SETTINGS block (6) of CTIMP014SFB_User_Agent.
    /// </summary>
    public class CTIMP014SFB_User_AgentSETTINGS : CEPABlock
    {
        protected override UInt16 BlockNumber { get { return 6; } }

        public CTIMP014SFB_User_AgentSETTINGS()
        {
            Parameter<string>("SETTINGS_DOMAIN", 1, 0, "");
            Parameter<string>("TIMP014SFB_User_AgentSETTINGS_SETTINGS_USERNAME", 2, 0, "");
            Parameter<string>("TIMP014SFB_User_AgentSETTINGS_SETTINGS_PASSWORD", 3, 0, "");
            Parameter<string>("SETTINGS_EMAIL", 4, 0, "");
            Parameter<string>("TIMP014SFB_User_AgentSETTINGS_SETTINGS_LABEL", 8, 0, "");
        }

        public string SETTINGS_DOMAIN
        {
            get { return Get<string>("SETTINGS_DOMAIN"); }
            set { Set("SETTINGS_DOMAIN", value); }
        }

        public string TIMP014SFB_User_AgentSETTINGS_SETTINGS_USERNAME
        {
            get { return Get<string>("TIMP014SFB_User_AgentSETTINGS_SETTINGS_USERNAME"); }
            set { Set("TIMP014SFB_User_AgentSETTINGS_SETTINGS_USERNAME", value); }
        }

        public string TIMP014SFB_User_AgentSETTINGS_SETTINGS_PASSWORD
        {
            get { return Get<string>("TIMP014SFB_User_AgentSETTINGS_SETTINGS_PASSWORD"); }
            set { Set("TIMP014SFB_User_AgentSETTINGS_SETTINGS_PASSWORD", value); }
        }

        public string SETTINGS_EMAIL
        {
            get { return Get<string>("SETTINGS_EMAIL"); }
            set { Set("SETTINGS_EMAIL", value); }
        }

        public string TIMP014SFB_User_AgentSETTINGS_SETTINGS_LABEL
        {
            get { return Get<string>("TIMP014SFB_User_AgentSETTINGS_SETTINGS_LABEL"); }
            set { Set("TIMP014SFB_User_AgentSETTINGS_SETTINGS_LABEL", value); }
        }
    }
}
