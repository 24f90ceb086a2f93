using System;

namespace ZenteZo
{
    /// <summary>
    /// The payload of the TIMEDEVENTSCHECK command; nothing here reads or writes its values.
    /// </summary>
    public class CTIMEDEVENTSCHECK : CParameterBlock
    {
        public CTIMEDEVENTSCHECK() : base(0)
        {
        }

        public CTIMEDEVENTSCHECK(CTIMEDEVENTSCHECK other) : this()
        {
            SetValues(other);
        }
    }

    /// <summary>
    /// The TIMEDEVENTSCHECK command (command type 55).
    /// </summary>
    public class CTIMEDEVENTSCHECKCmd : CEPACommand
    {
        public CTIMEDEVENTSCHECKCmd() : base(Constants.EPayloadType.TIMEDEVENTSCHECKCmd, new CTIMEDEVENTSCHECK())
        {
        }

        public CTIMEDEVENTSCHECKCmd(CTIMEDEVENTSCHECKCmd other) : this()
        {
            SetValues(other);
        }

        public CTIMEDEVENTSCHECK TIMEDEVENTSCHECK
        {
            get { return (CTIMEDEVENTSCHECK)Block; }
            set { Block = value; }
        }
    }
}
