using System;

namespace ZalviVio
{
    /// <summary>
    /// Version-4 EPA block TIMP014SFB_User_Agent, endpoint type 27.
    /// </summary>
    public class CTIMP014SFB_User_Agent : CEPABlock
    {
        public CTIMP014SFB_User_Agent() : base(27)
        {
        }

        public CTIMP014SFB_User_AgentSETTINGS TIMP014SFB_User_AgentSETTINGS { get; set; } = new CTIMP014SFB_User_AgentSETTINGS();
    }

    /// <summary>
    /// Sub-block SETTINGS (5) of TIMP014SFB_User_Agent.
    /// </summary>
    public class CTIMP014SFB_User_AgentSETTINGS : CEPAParameters
    {
        public CTIMP014SFB_User_AgentSETTINGS() : base(5,
            P(nameof(SETTINGS_EMAIL), 1, 256),
            P(nameof(TIMP014SFB_User_AgentSETTINGS_SETTINGS_PASSWORD), 2, 256),
            P(nameof(TIMP014SFB_User_AgentSETTINGS_SETTINGS_USERNAME), 3, 256),
            P(nameof(SETTINGS_DOMAIN), 4, 256),
            P(nameof(TIMP014SFB_User_AgentSETTINGS_SETTINGS_LABEL), 5, 129))
        {
        }

        public string SETTINGS_EMAIL { get; set; }

        public string TIMP014SFB_User_AgentSETTINGS_SETTINGS_PASSWORD { get; set; }

        public string TIMP014SFB_User_AgentSETTINGS_SETTINGS_USERNAME { get; set; }

        public string SETTINGS_DOMAIN { get; set; }

        public string TIMP014SFB_User_AgentSETTINGS_SETTINGS_LABEL { get; set; }
    }
}
