using System;

namespace ZenteZo
{
    /// <summary>
    /// The payload of the TIMEDEVENTS command, its values in the order the unit sends them.
    /// </summary>
    public class CTIMEDEVENTS : CParameterBlock
    {
        public CTIMEDEVENTS() : base(0)
        {
            Parameter("TIMEDEVENTS_BXNL", 0, 4, 0m);
            Parameter("TIMEDEVENTS_BXN", 1, 0, String.Empty);
            Parameter("TIMEDEVENTS_MSGL", 2, 4, 0m);
            Parameter("TIMEDEVENTS_MSG", 3, 0, String.Empty);
        }

        public CTIMEDEVENTS(CTIMEDEVENTS other) : this()
        {
            SetValues(other);
        }

        public decimal TIMEDEVENTS_BXNL
        {
            get { return Get<decimal>("TIMEDEVENTS_BXNL"); }
            set { Set("TIMEDEVENTS_BXNL", value); }
        }

        public string TIMEDEVENTS_BXN
        {
            get { return Get<string>("TIMEDEVENTS_BXN"); }
            set { Set("TIMEDEVENTS_BXN", value); }
        }

        public decimal TIMEDEVENTS_MSGL
        {
            get { return Get<decimal>("TIMEDEVENTS_MSGL"); }
            set { Set("TIMEDEVENTS_MSGL", value); }
        }

        public string TIMEDEVENTS_MSG
        {
            get { return Get<string>("TIMEDEVENTS_MSG"); }
            set { Set("TIMEDEVENTS_MSG", value); }
        }
    }

    /// <summary>
    /// The TIMEDEVENTS command (command type 30).
    /// </summary>
    public class CTIMEDEVENTSCmd : CEPACommand
    {
        public CTIMEDEVENTSCmd() : base(Constants.EPayloadType.TIMEDEVENTSCmd, new CTIMEDEVENTS())
        {
        }

        public CTIMEDEVENTSCmd(CTIMEDEVENTSCmd other) : this()
        {
            SetValues(other);
        }

        public CTIMEDEVENTS TIMEDEVENTS
        {
            get { return (CTIMEDEVENTS)Block; }
            set { Block = value; }
        }
    }
}
