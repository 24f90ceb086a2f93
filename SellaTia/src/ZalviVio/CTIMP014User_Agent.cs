using System;

namespace ZalviVio
{
    /// <summary>
    /// Version-4 EPA block TIMP014User_Agent, endpoint type 20.
    /// </summary>
    public class CTIMP014User_Agent : CEPABlock
    {
        public CTIMP014User_Agent() : base(20)
        {
        }

        public CTIMP014User_AgentSETTINGS TIMP014User_AgentSETTINGS { get; set; } = new CTIMP014User_AgentSETTINGS();
    }

    /// <summary>
    /// Sub-block SETTINGS (6) of TIMP014User_Agent.
    /// </summary>
    public class CTIMP014User_AgentSETTINGS : CEPAParameters
    {
        public CTIMP014User_AgentSETTINGS() : base(6,
            P(nameof(SETTINGS_UA_ENABLE), 1, 8),
            P(nameof(SETTINGS_PASSWORD), 2, 256),
            P(nameof(SETTINGS_USERNAME), 3, 256),
            P(nameof(SETTINGS_SEC_PASSWORD), 4, 32),
            P(nameof(SETTINGS_LABEL), 5, 129),
            P(nameof(SETTINGS_SEC_USERNAME), 6, 32),
            P(nameof(SETTINGS_DISPLAY_NAME), 7, 32),
            P(nameof(SETTINGS_ACTIVE_RINGTONE), 8, 8),
            P(nameof(SETTINGS_AUTO_ANSWER), 9, 8))
        {
        }

        public decimal SETTINGS_UA_ENABLE { get; set; }

        public string SETTINGS_PASSWORD { get; set; }

        public string SETTINGS_USERNAME { get; set; }

        public string SETTINGS_SEC_PASSWORD { get; set; }

        public string SETTINGS_LABEL { get; set; }

        public string SETTINGS_SEC_USERNAME { get; set; }

        public string SETTINGS_DISPLAY_NAME { get; set; }

        public decimal SETTINGS_ACTIVE_RINGTONE { get; set; }

        public decimal SETTINGS_AUTO_ANSWER { get; set; }
    }
}
