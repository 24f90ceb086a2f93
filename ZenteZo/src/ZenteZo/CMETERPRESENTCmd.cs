using System;

namespace ZenteZo
{
    /// <summary>
    /// The payload of the METERPRESENT command, its values in the order the unit sends them.
    /// </summary>
    public class CMETERPRESENT : CParameterBlock
    {
        public CMETERPRESENT() : base(0)
        {
            Parameter("METERPRESENT_BXNL", 0, 4, 0m);
            Parameter("METERPRESENT_BXN", 1, 0, String.Empty);
            Parameter("METERPRESENT_TOV", 2, 4, 0m);
            Parameter("METERPRESENT_RN", 3, 4, 0m);
            Parameter("METERPRESENT_MSGL", 4, 4, 0m);
            Parameter("METERPRESENT_MSG", 5, 0, String.Empty);
        }

        public CMETERPRESENT(CMETERPRESENT other) : this()
        {
            SetValues(other);
        }

        public decimal METERPRESENT_BXNL
        {
            get { return Get<decimal>("METERPRESENT_BXNL"); }
            set { Set("METERPRESENT_BXNL", value); }
        }

        public string METERPRESENT_BXN
        {
            get { return Get<string>("METERPRESENT_BXN"); }
            set { Set("METERPRESENT_BXN", value); }
        }

        public decimal METERPRESENT_TOV
        {
            get { return Get<decimal>("METERPRESENT_TOV"); }
            set { Set("METERPRESENT_TOV", value); }
        }

        public decimal METERPRESENT_RN
        {
            get { return Get<decimal>("METERPRESENT_RN"); }
            set { Set("METERPRESENT_RN", value); }
        }

        public decimal METERPRESENT_MSGL
        {
            get { return Get<decimal>("METERPRESENT_MSGL"); }
            set { Set("METERPRESENT_MSGL", value); }
        }

        public string METERPRESENT_MSG
        {
            get { return Get<string>("METERPRESENT_MSG"); }
            set { Set("METERPRESENT_MSG", value); }
        }
    }

    /// <summary>
    /// The METERPRESENT command (command type 35).
    /// </summary>
    public class CMETERPRESENTCmd : CEPACommand
    {
        public CMETERPRESENTCmd() : base(Constants.EPayloadType.METERPRESENTCmd, new CMETERPRESENT())
        {
        }

        public CMETERPRESENTCmd(CMETERPRESENTCmd other) : this()
        {
            SetValues(other);
        }

        public CMETERPRESENT METERPRESENT
        {
            get { return (CMETERPRESENT)Block; }
            set { Block = value; }
        }
    }
}
