using System;

namespace EvveTor
{
    /// <summary>
    /// The parameters of the version 7 HEARTBEAT command, in payload order.
    /// </summary>
    public class CHEARTBEAT : CEPABlock
    {
        public CHEARTBEAT()
            : base(1,
                new CEPAParameter("HEARTBEAT_MSGL", 1, 10, typeof(decimal)),
                new CEPAParameter("HEARTBEAT_MSG", 2, 129, typeof(string)))
        {
        }

        public CHEARTBEAT(CHEARTBEAT other)
            : this()
        {
            SetValues(other);
        }

        public decimal HEARTBEAT_MSGL
        {
            get { return GetValue<decimal>(0); }
            set { SetValue(0, value); }
        }

        public string HEARTBEAT_MSG
        {
            get { return GetValue<string>(1); }
            set { SetValue(1, value); }
        }

    }

    /// <summary>
    /// The version 7 HEARTBEAT command: its parameter block and the EPA payload built from it.
    /// </summary>
    public class CHEARTBEATCmd
    {
        private CHEARTBEAT _HEARTBEAT = new CHEARTBEAT();

        public CHEARTBEATCmd()
        {
            SetDefaultValues();
        }

        public CHEARTBEATCmd(CHEARTBEATCmd other)
            : this()
        {
            SetValues(other);
        }

        public CHEARTBEAT HEARTBEAT
        {
            get { return _HEARTBEAT; }
            set { _HEARTBEAT = value; }
        }

        public virtual void SetDefaultValues()
        {
            _HEARTBEAT.SetDefaultValues();
            _HEARTBEAT.ID = 1;
        }

        public void SetValues(CHEARTBEATCmd other)
        {
            _HEARTBEAT = new CHEARTBEAT(other.HEARTBEAT);
        }

        public override bool Equals(object other)
        {
            return other is CHEARTBEATCmd && _HEARTBEAT.Equals(((CHEARTBEATCmd)other).HEARTBEAT);
        }

        public override int GetHashCode()
        {
            return _HEARTBEAT.GetHashCode();
        }

        public virtual bool IsValid()
        {
            return true;
        }

        public virtual void GetEPACommandTypeString(ref string commandType)
        {
            commandType = ((int)Constants.EPayloadType.HEARTBEATCmd).ToString();
        }

        public virtual void GetEPACommandPayloadLength(ref string payloadLength)
        {
            _HEARTBEAT.GetEPAPayloadLength(ref payloadLength);
        }

        /// <summary>
        /// Any text the caller passed in is dropped; the command adds no prefix of its own.
        /// </summary>
        public virtual void GetEPACommandPayload(ref string payload)
        {
            payload = string.Empty;
            _HEARTBEAT.GetEPACommandPayload(ref payload);
        }

        public virtual void SetEPACommandPayload(string payload)
        {
            _HEARTBEAT.SetEPACommandPayload(payload);
        }
    }
}
