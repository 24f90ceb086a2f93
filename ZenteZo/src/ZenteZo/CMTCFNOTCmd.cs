using System;

namespace ZenteZo
{
    /// <summary>
    /// The payload of the MTCFNOT command; nothing here reads or writes its values.
    /// </summary>
    public class CMTCFNOT : CParameterBlock
    {
        public CMTCFNOT() : base(0)
        {
        }

        public CMTCFNOT(CMTCFNOT other) : this()
        {
            SetValues(other);
        }
    }

    /// <summary>
    /// The MTCFNOT command (command type 58).
    /// </summary>
    public class CMTCFNOTCmd : CEPACommand
    {
        public CMTCFNOTCmd() : base(Constants.EPayloadType.MTCFNOTCmd, new CMTCFNOT())
        {
        }

        public CMTCFNOTCmd(CMTCFNOTCmd other) : this()
        {
            SetValues(other);
        }

        public CMTCFNOT MTCFNOT
        {
            get { return (CMTCFNOT)Block; }
            set { Block = value; }
        }
    }
}
