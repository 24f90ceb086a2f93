using System;

namespace EvveTor
{
    /// <summary>
    /// The parameters of the version 7 METERPRESENT command, in payload order.
    /// </summary>
    public class CMETERPRESENT : CEPABlock
    {
        public CMETERPRESENT()
            : base(1,
                new CEPAParameter("METERPRESENT_RN", 1, 10, typeof(decimal)),
                new CEPAParameter("METERPRESENT_TOV", 2, 10, typeof(decimal)),
                new CEPAParameter("METERPRESENT_BXNL", 3, 10, typeof(decimal)),
                new CEPAParameter("METERPRESENT_BXN", 4, 129, typeof(string)),
                new CEPAParameter("METERPRESENT_MSGL", 5, 10, typeof(decimal)),
                new CEPAParameter("METERPRESENT_MSG", 6, 129, typeof(string)))
        {
        }

        public CMETERPRESENT(CMETERPRESENT other)
            : this()
        {
            SetValues(other);
        }

        public decimal METERPRESENT_RN
        {
            get { return GetValue<decimal>(0); }
            set { SetValue(0, value); }
        }

        public decimal METERPRESENT_TOV
        {
            get { return GetValue<decimal>(1); }
            set { SetValue(1, value); }
        }

        public decimal METERPRESENT_BXNL
        {
            get { return GetValue<decimal>(2); }
            set { SetValue(2, value); }
        }

        public string METERPRESENT_BXN
        {
            get { return GetValue<string>(3); }
            set { SetValue(3, value); }
        }

        public decimal METERPRESENT_MSGL
        {
            get { return GetValue<decimal>(4); }
            set { SetValue(4, value); }
        }

        public string METERPRESENT_MSG
        {
            get { return GetValue<string>(5); }
            set { SetValue(5, value); }
        }

    }

    /// <summary>
    /// The version 7 METERPRESENT command: its parameter block and the EPA payload built from it.
    /// </summary>
    public class CMETERPRESENTCmd
    {
        private CMETERPRESENT _METERPRESENT = new CMETERPRESENT();

        public CMETERPRESENTCmd()
        {
            SetDefaultValues();
        }

        public CMETERPRESENTCmd(CMETERPRESENTCmd other)
            : this()
        {
            SetValues(other);
        }

        public CMETERPRESENT METERPRESENT
        {
            get { return _METERPRESENT; }
            set { _METERPRESENT = value; }
        }

        public virtual void SetDefaultValues()
        {
            _METERPRESENT.SetDefaultValues();
            _METERPRESENT.ID = 1;
        }

        public void SetValues(CMETERPRESENTCmd other)
        {
            _METERPRESENT = new CMETERPRESENT(other.METERPRESENT);
        }

        public override bool Equals(object other)
        {
            return other is CMETERPRESENTCmd && _METERPRESENT.Equals(((CMETERPRESENTCmd)other).METERPRESENT);
        }

        public override int GetHashCode()
        {
            return _METERPRESENT.GetHashCode();
        }

        public virtual bool IsValid()
        {
            return true;
        }

        public virtual void GetEPACommandTypeString(ref string commandType)
        {
            commandType = ((int)Constants.EPayloadType.METERPRESENTCmd).ToString();
        }

        public virtual void GetEPACommandPayloadLength(ref string payloadLength)
        {
            _METERPRESENT.GetEPAPayloadLength(ref payloadLength);
        }

        /// <summary>
        /// Any text the caller passed in is dropped; the command adds no prefix of its own.
        /// </summary>
        public virtual void GetEPACommandPayload(ref string payload)
        {
            payload = string.Empty;
            _METERPRESENT.GetEPACommandPayload(ref payload);
        }

        public virtual void SetEPACommandPayload(string payload)
        {
            _METERPRESENT.SetEPACommandPayload(payload);
        }
    }
}
