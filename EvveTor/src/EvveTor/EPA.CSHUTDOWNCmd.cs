using System;

namespace EvveTor
{
    /// <summary>
    /// The parameters of the version 7 SHUTDOWN command, in payload order.
    /// </summary>
    public class CSHUTDOWN : CEPABlock
    {
        public CSHUTDOWN()
            : base(1,
                new CEPAParameter("SHUTDOWN_BXNL", 1, 10, typeof(decimal)),
                new CEPAParameter("SHUTDOWN_BXN", 2, 129, typeof(string)),
                new CEPAParameter("SHUTDOWN_MSGL", 3, 10, typeof(decimal)),
                new CEPAParameter("SHUTDOWN_MSG", 4, 129, typeof(string)))
        {
        }

        public CSHUTDOWN(CSHUTDOWN other)
            : this()
        {
            SetValues(other);
        }

        public decimal SHUTDOWN_BXNL
        {
            get { return GetValue<decimal>(0); }
            set { SetValue(0, value); }
        }

        public string SHUTDOWN_BXN
        {
            get { return GetValue<string>(1); }
            set { SetValue(1, value); }
        }

        public decimal SHUTDOWN_MSGL
        {
            get { return GetValue<decimal>(2); }
            set { SetValue(2, value); }
        }

        public string SHUTDOWN_MSG
        {
            get { return GetValue<string>(3); }
            set { SetValue(3, value); }
        }

    }

    /// <summary>
    /// The version 7 SHUTDOWN command: its parameter block and the EPA payload built from it.
    /// </summary>
    public class CSHUTDOWNCmd
    {
        private CSHUTDOWN _SHUTDOWN = new CSHUTDOWN();

        public CSHUTDOWNCmd()
        {
            SetDefaultValues();
        }

        public CSHUTDOWNCmd(CSHUTDOWNCmd other)
            : this()
        {
            SetValues(other);
        }

        public CSHUTDOWN SHUTDOWN
        {
            get { return _SHUTDOWN; }
            set { _SHUTDOWN = value; }
        }

        public virtual void SetDefaultValues()
        {
            _SHUTDOWN.SetDefaultValues();
            _SHUTDOWN.ID = 1;
        }

        public void SetValues(CSHUTDOWNCmd other)
        {
            _SHUTDOWN = new CSHUTDOWN(other.SHUTDOWN);
        }

        public override bool Equals(object other)
        {
            return other is CSHUTDOWNCmd && _SHUTDOWN.Equals(((CSHUTDOWNCmd)other).SHUTDOWN);
        }

        public override int GetHashCode()
        {
            return _SHUTDOWN.GetHashCode();
        }

        public virtual bool IsValid()
        {
            return true;
        }

        public virtual void GetEPACommandTypeString(ref string commandType)
        {
            commandType = ((int)Constants.EPayloadType.SHUTDOWNCmd).ToString();
        }

        public virtual void GetEPACommandPayloadLength(ref string payloadLength)
        {
            _SHUTDOWN.GetEPAPayloadLength(ref payloadLength);
        }

        /// <summary>
        /// Any text the caller passed in is dropped; the command adds no prefix of its own.
        /// </summary>
        public virtual void GetEPACommandPayload(ref string payload)
        {
            payload = string.Empty;
            _SHUTDOWN.GetEPACommandPayload(ref payload);
        }

        public virtual void SetEPACommandPayload(string payload)
        {
            _SHUTDOWN.SetEPACommandPayload(payload);
        }
    }
}
