using System;

namespace EvveTor
{
    /// <summary>
    /// The parameters of the version 7 DNLOAD command, in payload order.
    /// </summary>
    public class CDNLOAD : CEPABlock
    {
        public CDNLOAD()
            : base(1,
                new CEPAParameter("DNLOAD_FT", 1, 10, typeof(decimal)),
                new CEPAParameter("DNLOAD_BXNL", 2, 10, typeof(decimal)),
                new CEPAParameter("DNLOAD_BXN", 3, 129, typeof(string)),
                new CEPAParameter("DNLOAD_PVL", 4, 10, typeof(decimal)),
                new CEPAParameter("DNLOAD_PV", 5, 129, typeof(string)),
                new CEPAParameter("DNLOAD_MSGL", 6, 10, typeof(decimal)),
                new CEPAParameter("DNLOAD_MSG", 7, 129, typeof(string)))
        {
        }

        public CDNLOAD(CDNLOAD other)
            : this()
        {
            SetValues(other);
        }

        public decimal DNLOAD_FT
        {
            get { return GetValue<decimal>(0); }
            set { SetValue(0, value); }
        }

        public decimal DNLOAD_BXNL
        {
            get { return GetValue<decimal>(1); }
            set { SetValue(1, value); }
        }

        public string DNLOAD_BXN
        {
            get { return GetValue<string>(2); }
            set { SetValue(2, value); }
        }

        public decimal DNLOAD_PVL
        {
            get { return GetValue<decimal>(3); }
            set { SetValue(3, value); }
        }

        public string DNLOAD_PV
        {
            get { return GetValue<string>(4); }
            set { SetValue(4, value); }
        }

        public decimal DNLOAD_MSGL
        {
            get { return GetValue<decimal>(5); }
            set { SetValue(5, value); }
        }

        public string DNLOAD_MSG
        {
            get { return GetValue<string>(6); }
            set { SetValue(6, value); }
        }

    }

    /// <summary>
    /// The version 7 DNLOAD command: its parameter block and the EPA payload built from it.
    /// </summary>
    public class CDNLOADCmd
    {
        private CDNLOAD _DNLOAD = new CDNLOAD();

        public CDNLOADCmd()
        {
            SetDefaultValues();
        }

        public CDNLOADCmd(CDNLOADCmd other)
            : this()
        {
            SetValues(other);
        }

        public CDNLOAD DNLOAD
        {
            get { return _DNLOAD; }
            set { _DNLOAD = value; }
        }

        public virtual void SetDefaultValues()
        {
            _DNLOAD.SetDefaultValues();
            _DNLOAD.ID = 1;
        }

        public void SetValues(CDNLOADCmd other)
        {
            _DNLOAD = new CDNLOAD(other.DNLOAD);
        }

        public override bool Equals(object other)
        {
            return other is CDNLOADCmd && _DNLOAD.Equals(((CDNLOADCmd)other).DNLOAD);
        }

        public override int GetHashCode()
        {
            return _DNLOAD.GetHashCode();
        }

        public virtual bool IsValid()
        {
            return true;
        }

        public virtual void GetEPACommandTypeString(ref string commandType)
        {
            commandType = ((int)Constants.EPayloadType.DNLOADCmd).ToString();
        }

        public virtual void GetEPACommandPayloadLength(ref string payloadLength)
        {
            _DNLOAD.GetEPAPayloadLength(ref payloadLength);
        }

        /// <summary>
        /// Any text the caller passed in is dropped; the command adds no prefix of its own.
        /// </summary>
        public virtual void GetEPACommandPayload(ref string payload)
        {
            payload = string.Empty;
            _DNLOAD.GetEPACommandPayload(ref payload);
        }

        public virtual void SetEPACommandPayload(string payload)
        {
            _DNLOAD.SetEPACommandPayload(payload);
        }
    }
}
