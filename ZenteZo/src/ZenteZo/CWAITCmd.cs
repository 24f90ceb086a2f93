using System;

namespace ZenteZo
{
    /// <summary>
    /// The payload of the WAIT command, its values in the order the unit sends them.
    /// </summary>
    public class CWAIT : CParameterBlock
    {
        public CWAIT() : base(0)
        {
            Parameter("WAIT_DLY", 0, 8, 0m);
            Parameter("WAIT_MSGL", 1, 4, 0m);
            Parameter("WAIT_MSG", 2, 0, String.Empty);
        }

        public CWAIT(CWAIT other) : this()
        {
            SetValues(other);
        }

        public decimal WAIT_DLY
        {
            get { return Get<decimal>("WAIT_DLY"); }
            set { Set("WAIT_DLY", value); }
        }

        public decimal WAIT_MSGL
        {
            get { return Get<decimal>("WAIT_MSGL"); }
            set { Set("WAIT_MSGL", value); }
        }

        public string WAIT_MSG
        {
            get { return Get<string>("WAIT_MSG"); }
            set { Set("WAIT_MSG", value); }
        }
    }

    /// <summary>
    /// The WAIT command (command type 11).
    /// </summary>
    public class CWAITCmd : CEPACommand
    {
        public CWAITCmd() : base(Constants.EPayloadType.WAITCmd, new CWAIT())
        {
        }

        public CWAITCmd(CWAITCmd other) : this()
        {
            SetValues(other);
        }

        public CWAIT WAIT
        {
            get { return (CWAIT)Block; }
            set { Block = value; }
        }
    }
}
