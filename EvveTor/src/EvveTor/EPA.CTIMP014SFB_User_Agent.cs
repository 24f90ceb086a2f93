using System;

namespace EvveTor
{
    /// <summary>
    /// The version 7 endpoint TIMP014SFB_User_Agent (endpoint type 27): its ID, label and blocks.
    /// Its config lines read "27,&lt;ID&gt;,&lt;block&gt;,&lt;parameter&gt;,&lt;value&gt;".
    /// </summary>
    public class CTIMP014SFB_User_Agent
    {
        public const ushort EndPointType = 27;

        public uint ID { get; set; }

        public string RmrLabel { get; set; } = string.Empty;

        public CTIMP014SFB_User_AgentSETTINGS TIMP014SFB_User_AgentSETTINGS { get; set; } = new CTIMP014SFB_User_AgentSETTINGS();

        public virtual void GetEPAConfigString(ref string configString)
        {
            string configBeginning = string.Format("{0},{1},", EndPointType, ID);
            TIMP014SFB_User_AgentSETTINGS.GetEPAConfigString(configBeginning, ref configString);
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
    /// Block SETTINGS (number 6) of the version 7 endpoint TIMP014SFB_User_Agent.
    /// </summary>
    public class CTIMP014SFB_User_AgentSETTINGS : CEPABlock
    {
        public CTIMP014SFB_User_AgentSETTINGS()
            : base(6,
                new CEPAParameter("TIMP014SFB_User_AgentSETTINGS_SETTINGS_USERNAME", 2, 129, typeof(string)),
                new CEPAParameter("TIMP014SFB_User_AgentSETTINGS_SETTINGS_PASSWORD", 3, 129, typeof(string)),
                new CEPAParameter("TIMP014SFB_User_AgentSETTINGS_SETTINGS_LABEL", 8, 129, typeof(string)),
                new CEPAParameter("SETTINGS_DOMAIN", 10, 129, typeof(string)),
                new CEPAParameter("SETTINGS_EMAIL", 11, 129, typeof(string)))
        {
        }

        public CTIMP014SFB_User_AgentSETTINGS(CTIMP014SFB_User_AgentSETTINGS other)
            : this()
        {
            SetValues(other);
        }

        public string TIMP014SFB_User_AgentSETTINGS_SETTINGS_USERNAME
        {
            get { return GetValue<string>(0); }
            set { SetValue(0, value); }
        }

        public string TIMP014SFB_User_AgentSETTINGS_SETTINGS_PASSWORD
        {
            get { return GetValue<string>(1); }
            set { SetValue(1, value); }
        }

        public string TIMP014SFB_User_AgentSETTINGS_SETTINGS_LABEL
        {
            get { return GetValue<string>(2); }
            set { SetValue(2, value); }
        }

        public string SETTINGS_DOMAIN
        {
            get { return GetValue<string>(3); }
            set { SetValue(3, value); }
        }

        public string SETTINGS_EMAIL
        {
            get { return GetValue<string>(4); }
            set { SetValue(4, value); }
        }

    }
}
