using System;

namespace EvveTor
{
    /// <summary>
    /// The parameters of the version 7 MTCF command, in payload order.
    /// </summary>
    public class CMTCF : CEPABlock
    {
        public CMTCF()
            : base(1,
                new CEPAParameter("MTCF_PVL", 1, 10, typeof(decimal)),
                new CEPAParameter("MTCF_PV", 2, 129, typeof(string)),
                new CEPAParameter("MTCF_MSGL", 3, 10, typeof(decimal)),
                new CEPAParameter("MTCF_MSG", 4, 129, typeof(string)))
        {
        }

        public CMTCF(CMTCF other)
            : this()
        {
            SetValues(other);
        }

        public decimal MTCF_PVL
        {
            get { return GetValue<decimal>(0); }
            set { SetValue(0, value); }
        }

        public string MTCF_PV
        {
            get { return GetValue<string>(1); }
            set { SetValue(1, value); }
        }

        public decimal MTCF_MSGL
        {
            get { return GetValue<decimal>(2); }
            set { SetValue(2, value); }
        }

        public string MTCF_MSG
        {
            get { return GetValue<string>(3); }
            set { SetValue(3, value); }
        }

    }

    /// <summary>
    /// The version 7 MTCF command: its parameter block and the EPA payload built from it.
    /// </summary>
    public class CMTCFCmd
    {
        private CMTCF _MTCF = new CMTCF();

        public CMTCFCmd()
        {
            SetDefaultValues();
        }

        public CMTCFCmd(CMTCFCmd other)
            : this()
        {
            SetValues(other);
        }

        public CMTCF MTCF
        {
            get { return _MTCF; }
            set { _MTCF = value; }
        }

        public virtual void SetDefaultValues()
        {
            _MTCF.SetDefaultValues();
            _MTCF.ID = 1;
        }

        public void SetValues(CMTCFCmd other)
        {
            _MTCF = new CMTCF(other.MTCF);
        }

        public override bool Equals(object other)
        {
            return other is CMTCFCmd && _MTCF.Equals(((CMTCFCmd)other).MTCF);
        }

        public override int GetHashCode()
        {
            return _MTCF.GetHashCode();
        }

        public virtual bool IsValid()
        {
            return true;
        }

        public virtual void GetEPACommandTypeString(ref string commandType)
        {
            commandType = ((int)Constants.EPayloadType.MTCFCmd).ToString();
        }

        public virtual void GetEPACommandPayloadLength(ref string payloadLength)
        {
            _MTCF.GetEPAPayloadLength(ref payloadLength);
        }

        /// <summary>
        /// Any text the caller passed in is dropped; the command adds no prefix of its own.
        /// </summary>
        public virtual void GetEPACommandPayload(ref string payload)
        {
            payload = string.Empty;
            _MTCF.GetEPACommandPayload(ref payload);
        }

        public virtual void SetEPACommandPayload(string payload)
        {
            _MTCF.SetEPACommandPayload(payload);
        }
    }
}
