using System;

namespace EvveTor
{
    /// <summary>
    /// The parameters of the version 7 VERSION command, in payload order.
    /// </summary>
    public class CVERSION : CEPABlock
    {
        public CVERSION()
            : base(1,
                new CEPAParameter("VERSION_DT", 1, 10, typeof(decimal)),
                new CEPAParameter("VERSION_DTN", 2, 10, typeof(decimal)),
                new CEPAParameter("VERSION_BXNL", 3, 10, typeof(decimal)),
                new CEPAParameter("VERSION_BXN", 4, 129, typeof(string)),
                new CEPAParameter("VERSION_PVL", 5, 10, typeof(decimal)),
                new CEPAParameter("VERSION_PV", 6, 129, typeof(string)),
                new CEPAParameter("VERSION_MSGL", 7, 10, typeof(decimal)),
                new CEPAParameter("VERSION_MSG", 8, 129, typeof(string)))
        {
        }

        public CVERSION(CVERSION other)
            : this()
        {
            SetValues(other);
        }

        public decimal VERSION_DT
        {
            get { return GetValue<decimal>(0); }
            set { SetValue(0, value); }
        }

        public decimal VERSION_DTN
        {
            get { return GetValue<decimal>(1); }
            set { SetValue(1, value); }
        }

        public decimal VERSION_BXNL
        {
            get { return GetValue<decimal>(2); }
            set { SetValue(2, value); }
        }

        public string VERSION_BXN
        {
            get { return GetValue<string>(3); }
            set { SetValue(3, value); }
        }

        public decimal VERSION_PVL
        {
            get { return GetValue<decimal>(4); }
            set { SetValue(4, value); }
        }

        public string VERSION_PV
        {
            get { return GetValue<string>(5); }
            set { SetValue(5, value); }
        }

        public decimal VERSION_MSGL
        {
            get { return GetValue<decimal>(6); }
            set { SetValue(6, value); }
        }

        public string VERSION_MSG
        {
            get { return GetValue<string>(7); }
            set { SetValue(7, value); }
        }

    }

    /// <summary>
    /// The version 7 VERSION command: its parameter block and the EPA payload built from it.
    /// </summary>
    public class CVERSIONCmd
    {
        private CVERSION _VERSION = new CVERSION();

        public CVERSIONCmd()
        {
            SetDefaultValues();
        }

        public CVERSIONCmd(CVERSIONCmd other)
            : this()
        {
            SetValues(other);
        }

        public CVERSION VERSION
        {
            get { return _VERSION; }
            set { _VERSION = value; }
        }

        public virtual void SetDefaultValues()
        {
            _VERSION.SetDefaultValues();
            _VERSION.ID = 1;
        }

        public void SetValues(CVERSIONCmd other)
        {
            _VERSION = new CVERSION(other.VERSION);
        }

        public override bool Equals(object other)
        {
            return other is CVERSIONCmd && _VERSION.Equals(((CVERSIONCmd)other).VERSION);
        }

        public override int GetHashCode()
        {
            return _VERSION.GetHashCode();
        }

        public virtual bool IsValid()
        {
            return true;
        }

        public virtual void GetEPACommandTypeString(ref string commandType)
        {
            commandType = ((int)Constants.EPayloadType.VERSIONCmd).ToString();
        }

        public virtual void GetEPACommandPayloadLength(ref string payloadLength)
        {
            _VERSION.GetEPAPayloadLength(ref payloadLength);
        }

        /// <summary>
        /// Any text the caller passed in is dropped; the command adds no prefix of its own.
        /// </summary>
        public virtual void GetEPACommandPayload(ref string payload)
        {
            payload = string.Empty;
            _VERSION.GetEPACommandPayload(ref payload);
        }

        public virtual void SetEPACommandPayload(string payload)
        {
            _VERSION.SetEPACommandPayload(payload);
        }
    }
}
