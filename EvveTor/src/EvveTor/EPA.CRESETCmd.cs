using System;

namespace EvveTor
{
    /// <summary>
    /// The parameters of the version 7 RESET command, in payload order.
    /// </summary>
    public class CRESET : CEPABlock
    {
        public CRESET()
            : base(1,
                new CEPAParameter("RESET_BXNL", 1, 10, typeof(decimal)),
                new CEPAParameter("RESET_BXN", 2, 129, typeof(string)),
                new CEPAParameter("RESET_MSGL", 3, 10, typeof(decimal)),
                new CEPAParameter("RESET_MSG", 4, 129, typeof(string)))
        {
        }

        public CRESET(CRESET other)
            : this()
        {
            SetValues(other);
        }

        public decimal RESET_BXNL
        {
            get { return GetValue<decimal>(0); }
            set { SetValue(0, value); }
        }

        public string RESET_BXN
        {
            get { return GetValue<string>(1); }
            set { SetValue(1, value); }
        }

        public decimal RESET_MSGL
        {
            get { return GetValue<decimal>(2); }
            set { SetValue(2, value); }
        }

        public string RESET_MSG
        {
            get { return GetValue<string>(3); }
            set { SetValue(3, value); }
        }

    }

    /// <summary>
    /// The version 7 RESET command: its parameter block and the EPA payload built from it.
    /// </summary>
    public class CRESETCmd
    {
        private CRESET _RESET = new CRESET();

        public CRESETCmd()
        {
            SetDefaultValues();
        }

        public CRESETCmd(CRESETCmd other)
            : this()
        {
            SetValues(other);
        }

        public CRESET RESET
        {
            get { return _RESET; }
            set { _RESET = value; }
        }

        public virtual void SetDefaultValues()
        {
            _RESET.SetDefaultValues();
            _RESET.ID = 1;
        }

        public void SetValues(CRESETCmd other)
        {
            _RESET = new CRESET(other.RESET);
        }

        public override bool Equals(object other)
        {
            return other is CRESETCmd && _RESET.Equals(((CRESETCmd)other).RESET);
        }

        public override int GetHashCode()
        {
            return _RESET.GetHashCode();
        }

        public virtual bool IsValid()
        {
            return true;
        }

        public virtual void GetEPACommandTypeString(ref string commandType)
        {
            commandType = ((int)Constants.EPayloadType.RESETCmd).ToString();
        }

        public virtual void GetEPACommandPayloadLength(ref string payloadLength)
        {
            _RESET.GetEPAPayloadLength(ref payloadLength);
        }

        /// <summary>
        /// Any text the caller passed in is dropped; the command adds no prefix of its own.
        /// </summary>
        public virtual void GetEPACommandPayload(ref string payload)
        {
            payload = string.Empty;
            _RESET.GetEPACommandPayload(ref payload);
        }

        public virtual void SetEPACommandPayload(string payload)
        {
            _RESET.SetEPACommandPayload(payload);
        }
    }
}
