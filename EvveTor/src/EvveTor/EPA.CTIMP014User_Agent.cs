using System;

namespace EvveTor
{
    /// <summary>
    /// The version 7 endpoint TIMP014User_Agent (endpoint type 20): its ID, label and blocks.
    /// Its config lines read "20,&lt;ID&gt;,&lt;block&gt;,&lt;parameter&gt;,&lt;value&gt;".
    /// </summary>
    public class CTIMP014User_Agent
    {
        public const ushort EndPointType = 20;

        public uint ID { get; set; }

        public string RmrLabel { get; set; } = string.Empty;

        public CTIMP014User_AgentSETTINGS TIMP014User_AgentSETTINGS { get; set; } = new CTIMP014User_AgentSETTINGS();

        public virtual void GetEPAConfigString(ref string configString)
        {
            string configBeginning = string.Format("{0},{1},", EndPointType, ID);
            TIMP014User_AgentSETTINGS.GetEPAConfigString(configBeginning, ref configString);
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
    /// Block SETTINGS (number 6) of the version 7 endpoint TIMP014User_Agent.
    /// </summary>
    public class CTIMP014User_AgentSETTINGS : CEPABlock
    {
        public CTIMP014User_AgentSETTINGS()
            : base(6,
                new CEPAParameter("SETTINGS_UA_ENABLE", 1, 10, typeof(decimal)),
                new CEPAParameter("SETTINGS_USERNAME", 2, 129, typeof(string)),
                new CEPAParameter("SETTINGS_PASSWORD", 3, 129, typeof(string)),
                new CEPAParameter("SETTINGS_SEC_USERNAME", 4, 129, typeof(string)),
                new CEPAParameter("SETTINGS_SEC_PASSWORD", 5, 129, typeof(string)),
                new CEPAParameter("SETTINGS_DISPLAY_NAME", 6, 129, typeof(string)),
                new CEPAParameter("SETTINGS_ACTIVE_RINGTONE", 7, 10, typeof(decimal)),
                new CEPAParameter("SETTINGS_LABEL", 8, 129, typeof(string)),
                new CEPAParameter("SETTINGS_AUTO_ANSWER", 9, 10, typeof(decimal)))
        {
        }

        public CTIMP014User_AgentSETTINGS(CTIMP014User_AgentSETTINGS other)
            : this()
        {
            SetValues(other);
        }

        public decimal SETTINGS_UA_ENABLE
        {
            get { return GetValue<decimal>(0); }
            set { SetValue(0, value); }
        }

        public string SETTINGS_USERNAME
        {
            get { return GetValue<string>(1); }
            set { SetValue(1, value); }
        }

        public string SETTINGS_PASSWORD
        {
            get { return GetValue<string>(2); }
            set { SetValue(2, value); }
        }

        public string SETTINGS_SEC_USERNAME
        {
            get { return GetValue<string>(3); }
            set { SetValue(3, value); }
        }

        public string SETTINGS_SEC_PASSWORD
        {
            get { return GetValue<string>(4); }
            set { SetValue(4, value); }
        }

        public string SETTINGS_DISPLAY_NAME
        {
            get { return GetValue<string>(5); }
            set { SetValue(5, value); }
        }

        public decimal SETTINGS_ACTIVE_RINGTONE
        {
            get { return GetValue<decimal>(6); }
            set { SetValue(6, value); }
        }

        public string SETTINGS_LABEL
        {
            get { return GetValue<string>(7); }
            set { SetValue(7, value); }
        }

        public decimal SETTINGS_AUTO_ANSWER
        {
            get { return GetValue<decimal>(8); }
            set { SetValue(8, value); }
        }

    }
}
