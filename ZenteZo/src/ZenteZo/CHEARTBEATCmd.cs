using System;

namespace ZenteZo
{
    /// <summary>
    /// The payload of the HEARTBEAT command, its values in the order the unit sends them.
    /// </summary>
    public class CHEARTBEAT : CParameterBlock
    {
        public CHEARTBEAT() : base(0)
        {
            Parameter("HEARTBEAT_MSGL", 0, 4, 0m);
            Parameter("HEARTBEAT_MSG", 1, 0, String.Empty);
        }

        public CHEARTBEAT(CHEARTBEAT other) : this()
        {
            SetValues(other);
        }

        public decimal HEARTBEAT_MSGL
        {
            get { return Get<decimal>("HEARTBEAT_MSGL"); }
            set { Set("HEARTBEAT_MSGL", value); }
        }

        public string HEARTBEAT_MSG
        {
            get { return Get<string>("HEARTBEAT_MSG"); }
            set { Set("HEARTBEAT_MSG", value); }
        }
    }

    /// <summary>
    /// The HEARTBEAT command (command type 25).
    /// </summary>
    public class CHEARTBEATCmd : CEPACommand
    {
        public CHEARTBEATCmd() : base(Constants.EPayloadType.HEARTBEATCmd, new CHEARTBEAT())
        {
        }

        public CHEARTBEATCmd(CHEARTBEATCmd other) : this()
        {
            SetValues(other);
        }

        public CHEARTBEAT HEARTBEAT
        {
            get { return (CHEARTBEAT)Block; }
            set { Block = value; }
        }
    }
}
