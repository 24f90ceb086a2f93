using System;

namespace EvveTor
{
    /// <summary>
    /// The parameters of the version 7 VOIPUPDATE command, in payload order.
    /// </summary>
    public class CVOIPUPDATE : CEPABlock
    {
        public CVOIPUPDATE()
            : base(1,
                new CEPAParameter("VOIPUPDATE_BXNL", 1, 10, typeof(decimal)),
                new CEPAParameter("VOIPUPDATE_BXN", 2, 129, typeof(string)),
                new CEPAParameter("VOIPUPDATE_MSGL", 3, 10, typeof(decimal)),
                new CEPAParameter("VOIPUPDATE_MSG", 4, 129, typeof(string)))
        {
        }

        public CVOIPUPDATE(CVOIPUPDATE other)
            : this()
        {
            SetValues(other);
        }

        public decimal VOIPUPDATE_BXNL
        {
            get { return GetValue<decimal>(0); }
            set { SetValue(0, value); }
        }

        public string VOIPUPDATE_BXN
        {
            get { return GetValue<string>(1); }
            set { SetValue(1, value); }
        }

        public decimal VOIPUPDATE_MSGL
        {
            get { return GetValue<decimal>(2); }
            set { SetValue(2, value); }
        }

        public string VOIPUPDATE_MSG
        {
            get { return GetValue<string>(3); }
            set { SetValue(3, value); }
        }

    }

    /// <summary>
    /// The version 7 VOIPUPDATE command: its parameter block and the EPA payload built from it.
    /// </summary>
    public class CVOIPUPDATECmd
    {
        private CVOIPUPDATE _VOIPUPDATE = new CVOIPUPDATE();

        public CVOIPUPDATECmd()
        {
            SetDefaultValues();
        }

        public CVOIPUPDATECmd(CVOIPUPDATECmd other)
            : this()
        {
            SetValues(other);
        }

        public CVOIPUPDATE VOIPUPDATE
        {
            get { return _VOIPUPDATE; }
            set { _VOIPUPDATE = value; }
        }

        public virtual void SetDefaultValues()
        {
            _VOIPUPDATE.SetDefaultValues();
            _VOIPUPDATE.ID = 1;
        }

        public void SetValues(CVOIPUPDATECmd other)
        {
            _VOIPUPDATE = new CVOIPUPDATE(other.VOIPUPDATE);
        }

        public override bool Equals(object other)
        {
            return other is CVOIPUPDATECmd && _VOIPUPDATE.Equals(((CVOIPUPDATECmd)other).VOIPUPDATE);
        }

        public override int GetHashCode()
        {
            return _VOIPUPDATE.GetHashCode();
        }

        public virtual bool IsValid()
        {
            return true;
        }

        public virtual void GetEPACommandTypeString(ref string commandType)
        {
            commandType = ((int)Constants.EPayloadType.VOIPUPDATECmd).ToString();
        }

        public virtual void GetEPACommandPayloadLength(ref string payloadLength)
        {
            _VOIPUPDATE.GetEPAPayloadLength(ref payloadLength);
        }

        /// <summary>
        /// Any text the caller passed in is dropped; the command adds no prefix of its own.
        /// </summary>
        public virtual void GetEPACommandPayload(ref string payload)
        {
            payload = string.Empty;
            _VOIPUPDATE.GetEPACommandPayload(ref payload);
        }

        public virtual void SetEPACommandPayload(string payload)
        {
            _VOIPUPDATE.SetEPACommandPayload(payload);
        }
    }
}
