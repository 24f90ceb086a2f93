using System;

namespace EvveTor
{
    /// <summary>
    /// The parameters of the version 7 CLRMATRIX command, in payload order.
    /// </summary>
    public class CCLRMATRIX : CEPABlock
    {
        public CCLRMATRIX()
            : base(1,
                new CEPAParameter("CLRMATRIX_MSGL", 1, 10, typeof(decimal)),
                new CEPAParameter("CLRMATRIX_MSG", 2, 129, typeof(string)))
        {
        }

        public CCLRMATRIX(CCLRMATRIX other)
            : this()
        {
            SetValues(other);
        }

        public decimal CLRMATRIX_MSGL
        {
            get { return GetValue<decimal>(0); }
            set { SetValue(0, value); }
        }

        public string CLRMATRIX_MSG
        {
            get { return GetValue<string>(1); }
            set { SetValue(1, value); }
        }

    }

    /// <summary>
    /// The version 7 CLRMATRIX command: its parameter block and the EPA payload built from it.
    /// </summary>
    public class CCLRMATRIXCmd
    {
        private CCLRMATRIX _CLRMATRIX = new CCLRMATRIX();

        public CCLRMATRIXCmd()
        {
            SetDefaultValues();
        }

        public CCLRMATRIXCmd(CCLRMATRIXCmd other)
            : this()
        {
            SetValues(other);
        }

        public CCLRMATRIX CLRMATRIX
        {
            get { return _CLRMATRIX; }
            set { _CLRMATRIX = value; }
        }

        public virtual void SetDefaultValues()
        {
            _CLRMATRIX.SetDefaultValues();
            _CLRMATRIX.ID = 1;
        }

        public void SetValues(CCLRMATRIXCmd other)
        {
            _CLRMATRIX = new CCLRMATRIX(other.CLRMATRIX);
        }

        public override bool Equals(object other)
        {
            return other is CCLRMATRIXCmd && _CLRMATRIX.Equals(((CCLRMATRIXCmd)other).CLRMATRIX);
        }

        public override int GetHashCode()
        {
            return _CLRMATRIX.GetHashCode();
        }

        public virtual bool IsValid()
        {
            return true;
        }

        public virtual void GetEPACommandTypeString(ref string commandType)
        {
            commandType = ((int)Constants.EPayloadType.CLRMATRIXCmd).ToString();
        }

        public virtual void GetEPACommandPayloadLength(ref string payloadLength)
        {
            _CLRMATRIX.GetEPAPayloadLength(ref payloadLength);
        }

        /// <summary>
        /// Any text the caller passed in is dropped; the command adds no prefix of its own.
        /// </summary>
        public virtual void GetEPACommandPayload(ref string payload)
        {
            payload = string.Empty;
            _CLRMATRIX.GetEPACommandPayload(ref payload);
        }

        public virtual void SetEPACommandPayload(string payload)
        {
            _CLRMATRIX.SetEPACommandPayload(payload);
        }
    }
}
