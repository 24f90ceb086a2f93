using System;

namespace EvveTor
{
    /// <summary>
    /// The parameters of the version 7 LEVELPRESENT command, in payload order.
    /// </summary>
    public class CLEVELPRESENT : CEPABlock
    {
        public CLEVELPRESENT()
            : base(1,
                new CEPAParameter("LEVELPRESENT_TOV", 1, 10, typeof(decimal)),
                new CEPAParameter("LEVELPRESENT_BXNL", 2, 10, typeof(decimal)),
                new CEPAParameter("LEVELPRESENT_BXN", 3, 129, typeof(string)),
                new CEPAParameter("LEVELPRESENT_PVL", 4, 10, typeof(decimal)),
                new CEPAParameter("LEVELPRESENT_PV", 5, 129, typeof(string)))
        {
        }

        public CLEVELPRESENT(CLEVELPRESENT other)
            : this()
        {
            SetValues(other);
        }

        public decimal LEVELPRESENT_TOV
        {
            get { return GetValue<decimal>(0); }
            set { SetValue(0, value); }
        }

        public decimal LEVELPRESENT_BXNL
        {
            get { return GetValue<decimal>(1); }
            set { SetValue(1, value); }
        }

        public string LEVELPRESENT_BXN
        {
            get { return GetValue<string>(2); }
            set { SetValue(2, value); }
        }

        public decimal LEVELPRESENT_PVL
        {
            get { return GetValue<decimal>(3); }
            set { SetValue(3, value); }
        }

        public string LEVELPRESENT_PV
        {
            get { return GetValue<string>(4); }
            set { SetValue(4, value); }
        }

    }

    /// <summary>
    /// The version 7 LEVELPRESENT command: its parameter block and the EPA payload built from it.
    /// </summary>
    public class CLEVELPRESENTCmd
    {
        private CLEVELPRESENT _LEVELPRESENT = new CLEVELPRESENT();

        public CLEVELPRESENTCmd()
        {
            SetDefaultValues();
        }

        public CLEVELPRESENTCmd(CLEVELPRESENTCmd other)
            : this()
        {
            SetValues(other);
        }

        public CLEVELPRESENT LEVELPRESENT
        {
            get { return _LEVELPRESENT; }
            set { _LEVELPRESENT = value; }
        }

        public virtual void SetDefaultValues()
        {
            _LEVELPRESENT.SetDefaultValues();
            _LEVELPRESENT.ID = 1;
        }

        public void SetValues(CLEVELPRESENTCmd other)
        {
            _LEVELPRESENT = new CLEVELPRESENT(other.LEVELPRESENT);
        }

        public override bool Equals(object other)
        {
            return other is CLEVELPRESENTCmd && _LEVELPRESENT.Equals(((CLEVELPRESENTCmd)other).LEVELPRESENT);
        }

        public override int GetHashCode()
        {
            return _LEVELPRESENT.GetHashCode();
        }

        public virtual bool IsValid()
        {
            return true;
        }

        public virtual void GetEPACommandTypeString(ref string commandType)
        {
            commandType = ((int)Constants.EPayloadType.LEVELPRESENTCmd).ToString();
        }

        public virtual void GetEPACommandPayloadLength(ref string payloadLength)
        {
            _LEVELPRESENT.GetEPAPayloadLength(ref payloadLength);
        }

        /// <summary>
        /// Any text the caller passed in is dropped; the command adds no prefix of its own.
        /// </summary>
        public virtual void GetEPACommandPayload(ref string payload)
        {
            payload = string.Empty;
            _LEVELPRESENT.GetEPACommandPayload(ref payload);
        }

        public virtual void SetEPACommandPayload(string payload)
        {
            _LEVELPRESENT.SetEPACommandPayload(payload);
        }
    }
}
