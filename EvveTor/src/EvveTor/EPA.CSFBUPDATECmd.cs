using System;

namespace EvveTor
{
    /// <summary>
    /// The parameters of the version 7 SFBUPDATE command, in payload order.
    /// </summary>
    public class CSFBUPDATE : CEPABlock
    {
        public CSFBUPDATE()
            : base(1,
                new CEPAParameter("SFBUPDATE_BXNL", 1, 10, typeof(decimal)),
                new CEPAParameter("SFBUPDATE_BXN", 2, 129, typeof(string)),
                new CEPAParameter("SFBUPDATE_MSGL", 3, 10, typeof(decimal)),
                new CEPAParameter("SFBUPDATE_MSG", 4, 129, typeof(string)))
        {
        }

        public CSFBUPDATE(CSFBUPDATE other)
            : this()
        {
            SetValues(other);
        }

        public decimal SFBUPDATE_BXNL
        {
            get { return GetValue<decimal>(0); }
            set { SetValue(0, value); }
        }

        public string SFBUPDATE_BXN
        {
            get { return GetValue<string>(1); }
            set { SetValue(1, value); }
        }

        public decimal SFBUPDATE_MSGL
        {
            get { return GetValue<decimal>(2); }
            set { SetValue(2, value); }
        }

        public string SFBUPDATE_MSG
        {
            get { return GetValue<string>(3); }
            set { SetValue(3, value); }
        }

    }

    /// <summary>
    /// The version 7 SFBUPDATE command: its parameter block and the EPA payload built from it.
    /// </summary>
    public class CSFBUPDATECmd
    {
        private CSFBUPDATE _SFBUPDATE = new CSFBUPDATE();

        public CSFBUPDATECmd()
        {
            SetDefaultValues();
        }

        public CSFBUPDATECmd(CSFBUPDATECmd other)
            : this()
        {
            SetValues(other);
        }

        public CSFBUPDATE SFBUPDATE
        {
            get { return _SFBUPDATE; }
            set { _SFBUPDATE = value; }
        }

        public virtual void SetDefaultValues()
        {
            _SFBUPDATE.SetDefaultValues();
            _SFBUPDATE.ID = 1;
        }

        public void SetValues(CSFBUPDATECmd other)
        {
            _SFBUPDATE = new CSFBUPDATE(other.SFBUPDATE);
        }

        public override bool Equals(object other)
        {
            return other is CSFBUPDATECmd && _SFBUPDATE.Equals(((CSFBUPDATECmd)other).SFBUPDATE);
        }

        public override int GetHashCode()
        {
            return _SFBUPDATE.GetHashCode();
        }

        public virtual bool IsValid()
        {
            return true;
        }

        public virtual void GetEPACommandTypeString(ref string commandType)
        {
            commandType = ((int)Constants.EPayloadType.SFBUPDATECmd).ToString();
        }

        public virtual void GetEPACommandPayloadLength(ref string payloadLength)
        {
            _SFBUPDATE.GetEPAPayloadLength(ref payloadLength);
        }

        /// <summary>
        /// Any text the caller passed in is dropped; the command adds no prefix of its own.
        /// </summary>
        public virtual void GetEPACommandPayload(ref string payload)
        {
            payload = string.Empty;
            _SFBUPDATE.GetEPACommandPayload(ref payload);
        }

        public virtual void SetEPACommandPayload(string payload)
        {
            _SFBUPDATE.SetEPACommandPayload(payload);
        }
    }
}
