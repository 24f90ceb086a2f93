using System;

namespace EvveTor
{
    /// <summary>
    /// The parameters of the version 7 UPLOAD command, in payload order.
    /// </summary>
    public class CUPLOAD : CEPABlock
    {
        public CUPLOAD()
            : base(1,
                new CEPAParameter("UPLOAD_FT", 1, 10, typeof(decimal)),
                new CEPAParameter("UPLOAD_BXNL", 2, 10, typeof(decimal)),
                new CEPAParameter("UPLOAD_BXN", 3, 129, typeof(string)),
                new CEPAParameter("UPLOAD_PVL", 4, 10, typeof(decimal)),
                new CEPAParameter("UPLOAD_PV", 5, 129, typeof(string)),
                new CEPAParameter("UPLOAD_MSGL", 6, 10, typeof(decimal)),
                new CEPAParameter("UPLOAD_MSG", 7, 129, typeof(string)))
        {
        }

        public CUPLOAD(CUPLOAD other)
            : this()
        {
            SetValues(other);
        }

        public decimal UPLOAD_FT
        {
            get { return GetValue<decimal>(0); }
            set { SetValue(0, value); }
        }

        public decimal UPLOAD_BXNL
        {
            get { return GetValue<decimal>(1); }
            set { SetValue(1, value); }
        }

        public string UPLOAD_BXN
        {
            get { return GetValue<string>(2); }
            set { SetValue(2, value); }
        }

        public decimal UPLOAD_PVL
        {
            get { return GetValue<decimal>(3); }
            set { SetValue(3, value); }
        }

        public string UPLOAD_PV
        {
            get { return GetValue<string>(4); }
            set { SetValue(4, value); }
        }

        public decimal UPLOAD_MSGL
        {
            get { return GetValue<decimal>(5); }
            set { SetValue(5, value); }
        }

        public string UPLOAD_MSG
        {
            get { return GetValue<string>(6); }
            set { SetValue(6, value); }
        }

    }

    /// <summary>
    /// The version 7 UPLOAD command: its parameter block and the EPA payload built from it.
    /// </summary>
    public class CUPLOADCmd
    {
        private CUPLOAD _UPLOAD = new CUPLOAD();

        public CUPLOADCmd()
        {
            SetDefaultValues();
        }

        public CUPLOADCmd(CUPLOADCmd other)
            : this()
        {
            SetValues(other);
        }

        public CUPLOAD UPLOAD
        {
            get { return _UPLOAD; }
            set { _UPLOAD = value; }
        }

        public virtual void SetDefaultValues()
        {
            _UPLOAD.SetDefaultValues();
            _UPLOAD.ID = 1;
        }

        public void SetValues(CUPLOADCmd other)
        {
            _UPLOAD = new CUPLOAD(other.UPLOAD);
        }

        public override bool Equals(object other)
        {
            return other is CUPLOADCmd && _UPLOAD.Equals(((CUPLOADCmd)other).UPLOAD);
        }

        public override int GetHashCode()
        {
            return _UPLOAD.GetHashCode();
        }

        public virtual bool IsValid()
        {
            return true;
        }

        public virtual void GetEPACommandTypeString(ref string commandType)
        {
            commandType = ((int)Constants.EPayloadType.UPLOADCmd).ToString();
        }

        public virtual void GetEPACommandPayloadLength(ref string payloadLength)
        {
            _UPLOAD.GetEPAPayloadLength(ref payloadLength);
        }

        /// <summary>
        /// Any text the caller passed in is dropped; the command adds no prefix of its own.
        /// </summary>
        public virtual void GetEPACommandPayload(ref string payload)
        {
            payload = string.Empty;
            _UPLOAD.GetEPACommandPayload(ref payload);
        }

        public virtual void SetEPACommandPayload(string payload)
        {
            _UPLOAD.SetEPACommandPayload(payload);
        }
    }
}
