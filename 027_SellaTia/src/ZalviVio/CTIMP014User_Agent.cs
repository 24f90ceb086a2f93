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
        public CTIMP014User_AgentSETTINGS() : base(6)
        {
        }
    }
}
