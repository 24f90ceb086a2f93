using System;

namespace ZenteZo
{
    /// <summary>
    /// The payload of the MFG command; nothing here reads or writes its values.
    /// </summary>
    public class CMFG : CParameterBlock
    {
        public CMFG() : base(0)
        {
        }

        public CMFG(CMFG other) : this()
        {
            SetValues(other);
        }
    }

    /// <summary>
    /// The MFG command (command type 23).
    /// </summary>
    public class CMFGCmd : CEPACommand
    {
        public CMFGCmd() : base(Constants.EPayloadType.MFGCmd, new CMFG())
        {
        }

        public CMFGCmd(CMFGCmd other) : this()
        {
            SetValues(other);
        }

        public CMFG MFG
        {
            get { return (CMFG)Block; }
            set { Block = value; }
        }
    }
}
