using System;

namespace ZenteZo
{
    /// <summary>
    /// The payload of the LEVELPRESENT command, its values in the order the unit sends them.
    /// </summary>
    public class CLEVELPRESENT : CParameterBlock
    {
        public CLEVELPRESENT() : base(0)
        {
            Parameter("LEVELPRESENT_BXNL", 0, 4, 0m);
            Parameter("LEVELPRESENT_BXN", 1, 0, String.Empty);
            Parameter("LEVELPRESENT_TOV", 2, 4, 0m);
            Parameter("LEVELPRESENT_RN", 3, 4, 0m);
            Parameter("LEVELPRESENT_PVL", 4, 4, 0m);
            Parameter("LEVELPRESENT_PV", 5, 0, String.Empty);
            Parameter("LEVELPRESENT_MSGL", 6, 4, 0m);
            Parameter("LEVELPRESENT_MSG", 7, 0, String.Empty);
        }

        public CLEVELPRESENT(CLEVELPRESENT other) : this()
        {
            SetValues(other);
        }

        public decimal LEVELPRESENT_BXNL
        {
            get { return Get<decimal>("LEVELPRESENT_BXNL"); }
            set { Set("LEVELPRESENT_BXNL", value); }
        }

        public string LEVELPRESENT_BXN
        {
            get { return Get<string>("LEVELPRESENT_BXN"); }
            set { Set("LEVELPRESENT_BXN", value); }
        }

        public decimal LEVELPRESENT_TOV
        {
            get { return Get<decimal>("LEVELPRESENT_TOV"); }
            set { Set("LEVELPRESENT_TOV", value); }
        }

        public decimal LEVELPRESENT_RN
        {
            get { return Get<decimal>("LEVELPRESENT_RN"); }
            set { Set("LEVELPRESENT_RN", value); }
        }

        public decimal LEVELPRESENT_PVL
        {
            get { return Get<decimal>("LEVELPRESENT_PVL"); }
            set { Set("LEVELPRESENT_PVL", value); }
        }

        public string LEVELPRESENT_PV
        {
            get { return Get<string>("LEVELPRESENT_PV"); }
            set { Set("LEVELPRESENT_PV", value); }
        }

        public decimal LEVELPRESENT_MSGL
        {
            get { return Get<decimal>("LEVELPRESENT_MSGL"); }
            set { Set("LEVELPRESENT_MSGL", value); }
        }

        public string LEVELPRESENT_MSG
        {
            get { return Get<string>("LEVELPRESENT_MSG"); }
            set { Set("LEVELPRESENT_MSG", value); }
        }
    }

    /// <summary>
    /// The LEVELPRESENT command (command type 36).
    /// </summary>
    public class CLEVELPRESENTCmd : CEPACommand
    {
        public CLEVELPRESENTCmd() : base(Constants.EPayloadType.LEVELPRESENTCmd, new CLEVELPRESENT())
        {
        }

        public CLEVELPRESENTCmd(CLEVELPRESENTCmd other) : this()
        {
            SetValues(other);
        }

        public CLEVELPRESENT LEVELPRESENT
        {
            get { return (CLEVELPRESENT)Block; }
            set { Block = value; }
        }
    }
}
