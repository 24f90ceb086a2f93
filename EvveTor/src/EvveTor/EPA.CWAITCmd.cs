using System;

namespace EvveTor
{
    /// <summary>
    /// The parameters of the version 7 WAIT command, in payload order.
    /// </summary>
    public class CWAIT : CEPABlock
    {
        public CWAIT()
            : base(1,
                new CEPAParameter("WAIT_DLY", 1, 10, typeof(decimal)),
                new CEPAParameter("WAIT_MSGL", 2, 10, typeof(decimal)),
                new CEPAParameter("WAIT_MSG", 3, 129, typeof(string)))
        {
        }

        public CWAIT(CWAIT other)
            : this()
        {
            SetValues(other);
        }

        public decimal WAIT_DLY
        {
            get { return GetValue<decimal>(0); }
            set { SetValue(0, value); }
        }

        public decimal WAIT_MSGL
        {
            get { return GetValue<decimal>(1); }
            set { SetValue(1, value); }
        }

        public string WAIT_MSG
        {
            get { return GetValue<string>(2); }
            set { SetValue(2, value); }
        }

    }

    /// <summary>
    /// The version 7 WAIT command: its parameter block and the EPA payload built from it.
    /// </summary>
    public class CWAITCmd
    {
        private CWAIT _WAIT = new CWAIT();

        public CWAITCmd()
        {
            SetDefaultValues();
        }

        public CWAITCmd(CWAITCmd other)
            : this()
        {
            SetValues(other);
        }

        public CWAIT WAIT
        {
            get { return _WAIT; }
            set { _WAIT = value; }
        }

        public virtual void SetDefaultValues()
        {
            _WAIT.SetDefaultValues();
            _WAIT.ID = 1;
        }

        public void SetValues(CWAITCmd other)
        {
            _WAIT = new CWAIT(other.WAIT);
        }

        public override bool Equals(object other)
        {
            return other is CWAITCmd && _WAIT.Equals(((CWAITCmd)other).WAIT);
        }

        public override int GetHashCode()
        {
            return _WAIT.GetHashCode();
        }

        public virtual bool IsValid()
        {
            return true;
        }

        public virtual void GetEPACommandTypeString(ref string commandType)
        {
            commandType = ((int)Constants.EPayloadType.WAITCmd).ToString();
        }

        public virtual void GetEPACommandPayloadLength(ref string payloadLength)
        {
            _WAIT.GetEPAPayloadLength(ref payloadLength);
        }

        /// <summary>
        /// Any text the caller passed in is dropped; the command adds no prefix of its own.
        /// </summary>
        public virtual void GetEPACommandPayload(ref string payload)
        {
            payload = string.Empty;
            _WAIT.GetEPACommandPayload(ref payload);
        }

        public virtual void SetEPACommandPayload(string payload)
        {
            _WAIT.SetEPACommandPayload(payload);
        }
    }
}
