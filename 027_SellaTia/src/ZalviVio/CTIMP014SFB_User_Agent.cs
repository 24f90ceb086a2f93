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
        public CTIMP014SFB_User_AgentSETTINGS() : base(5)
        {
        }
    }
}
