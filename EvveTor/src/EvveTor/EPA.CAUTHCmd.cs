using System;

namespace EvveTor
{
    /// <summary>
    /// The parameters of the version 7 AUTH command, in payload order.
    /// </summary>
    public class CAUTH : CEPABlock
    {
        public CAUTH()
            : base(1,
                new CEPAParameter("AUTH_PVL", 1, 10, typeof(decimal)),
                new CEPAParameter("AUTH_PV", 2, 129, typeof(string)),
                new CEPAParameter("AUTH_MSGL", 3, 10, typeof(decimal)),
                new CEPAParameter("AUTH_MSG", 4, 129, typeof(string)))
        {
        }

        public CAUTH(CAUTH other)
            : this()
        {
            SetValues(other);
        }

        public decimal AUTH_PVL
        {
            get { return GetValue<decimal>(0); }
            set { SetValue(0, value); }
        }

        public string AUTH_PV
        {
            get { return GetValue<string>(1); }
            set { SetValue(1, value); }
        }

        public decimal AUTH_MSGL
        {
            get { return GetValue<decimal>(2); }
            set { SetValue(2, value); }
        }

        public string AUTH_MSG
        {
            get { return GetValue<string>(3); }
            set { SetValue(3, value); }
        }

    }

    /// <summary>
    /// The version 7 AUTH command: its parameter block and the EPA payload built from it.
    /// </summary>
    public class CAUTHCmd
    {
        private CAUTH _AUTH = new CAUTH();

        public CAUTHCmd()
        {
            SetDefaultValues();
        }

        public CAUTHCmd(CAUTHCmd other)
            : this()
        {
            SetValues(other);
        }

        public CAUTH AUTH
        {
            get { return _AUTH; }
            set { _AUTH = value; }
        }

        public virtual void SetDefaultValues()
        {
            _AUTH.SetDefaultValues();
            _AUTH.ID = 1;
        }

        public void SetValues(CAUTHCmd other)
        {
            _AUTH = new CAUTH(other.AUTH);
        }

        public override bool Equals(object other)
        {
            return other is CAUTHCmd && _AUTH.Equals(((CAUTHCmd)other).AUTH);
        }

        public override int GetHashCode()
        {
            return _AUTH.GetHashCode();
        }

        public virtual bool IsValid()
        {
            return true;
        }

        public virtual void GetEPACommandTypeString(ref string commandType)
        {
            commandType = ((int)Constants.EPayloadType.AUTHCmd).ToString();
        }

        public virtual void GetEPACommandPayloadLength(ref string payloadLength)
        {
            _AUTH.GetEPAPayloadLength(ref payloadLength);
        }

        /// <summary>
        /// Any text the caller passed in is dropped; the command adds no prefix of its own.
        /// </summary>
        public virtual void GetEPACommandPayload(ref string payload)
        {
            payload = string.Empty;
            _AUTH.GetEPACommandPayload(ref payload);
        }

        public virtual void SetEPACommandPayload(string payload)
        {
            _AUTH.SetEPACommandPayload(payload);
        }
    }
}
