using System;

namespace ZenteZo
{
    /// <summary>
    /// The payload of the SWD command; nothing here reads or writes its values.
    /// </summary>
    public class CSWD : CParameterBlock
    {
        public CSWD() : base(0)
        {
        }

        public CSWD(CSWD other) : this()
        {
            SetValues(other);
        }
    }

    /// <summary>
    /// The SWD command (command type 49).
    /// </summary>
    public class CSWDCmd : CEPACommand
    {
        public CSWDCmd() : base(Constants.EPayloadType.SWDCmd, new CSWD())
        {
        }

        public CSWDCmd(CSWDCmd other) : this()
        {
            SetValues(other);
        }

        public CSWD SWD
        {
            get { return (CSWD)Block; }
            set { Block = value; }
        }
    }
}
