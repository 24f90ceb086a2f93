using System;

namespace EvveTor
{
    /// <summary>
    /// The parameters of the version 7 MTX command, in payload order.
    /// </summary>
    public class CMTX : CEPABlock
    {
        public CMTX()
            : base(1,
                new CEPAParameter("MTX_EPTI", 1, 10, typeof(decimal)),
                new CEPAParameter("MTX_EPNI", 2, 10, typeof(decimal)),
                new CEPAParameter("MTX_EPTO", 3, 10, typeof(decimal)),
                new CEPAParameter("MTX_EPNO", 4, 10, typeof(decimal)),
                new CEPAParameter("MTX_CPATL", 5, 10, typeof(decimal)),
                new CEPAParameter("MTX_CPAT", 6, 129, typeof(string)),
                new CEPAParameter("MTX_CPAVL", 7, 10, typeof(decimal)),
                new CEPAParameter("MTX_CPAV", 8, 129, typeof(string)),
                new CEPAParameter("MTX_CPEL", 9, 10, typeof(decimal)),
                new CEPAParameter("MTX_CPE", 10, 129, typeof(string)),
                new CEPAParameter("MTX_IGL", 11, 10, typeof(decimal)),
                new CEPAParameter("MTX_IG", 12, 129, typeof(string)),
                new CEPAParameter("MTX_OGL", 13, 10, typeof(decimal)),
                new CEPAParameter("MTX_OG", 14, 129, typeof(string)),
                new CEPAParameter("MTX_MSGL", 15, 10, typeof(decimal)),
                new CEPAParameter("MTX_MSG", 16, 129, typeof(string)))
        {
        }

        public CMTX(CMTX other)
            : this()
        {
            SetValues(other);
        }

        public decimal MTX_EPTI
        {
            get { return GetValue<decimal>(0); }
            set { SetValue(0, value); }
        }

        public decimal MTX_EPNI
        {
            get { return GetValue<decimal>(1); }
            set { SetValue(1, value); }
        }

        public decimal MTX_EPTO
        {
            get { return GetValue<decimal>(2); }
            set { SetValue(2, value); }
        }

        public decimal MTX_EPNO
        {
            get { return GetValue<decimal>(3); }
            set { SetValue(3, value); }
        }

        public decimal MTX_CPATL
        {
            get { return GetValue<decimal>(4); }
            set { SetValue(4, value); }
        }

        public string MTX_CPAT
        {
            get { return GetValue<string>(5); }
            set { SetValue(5, value); }
        }

        public decimal MTX_CPAVL
        {
            get { return GetValue<decimal>(6); }
            set { SetValue(6, value); }
        }

        public string MTX_CPAV
        {
            get { return GetValue<string>(7); }
            set { SetValue(7, value); }
        }

        public decimal MTX_CPEL
        {
            get { return GetValue<decimal>(8); }
            set { SetValue(8, value); }
        }

        public string MTX_CPE
        {
            get { return GetValue<string>(9); }
            set { SetValue(9, value); }
        }

        public decimal MTX_IGL
        {
            get { return GetValue<decimal>(10); }
            set { SetValue(10, value); }
        }

        public string MTX_IG
        {
            get { return GetValue<string>(11); }
            set { SetValue(11, value); }
        }

        public decimal MTX_OGL
        {
            get { return GetValue<decimal>(12); }
            set { SetValue(12, value); }
        }

        public string MTX_OG
        {
            get { return GetValue<string>(13); }
            set { SetValue(13, value); }
        }

        public decimal MTX_MSGL
        {
            get { return GetValue<decimal>(14); }
            set { SetValue(14, value); }
        }

        public string MTX_MSG
        {
            get { return GetValue<string>(15); }
            set { SetValue(15, value); }
        }

    }

    /// <summary>
    /// The version 7 MTX command: its parameter block and the EPA payload built from it.
    /// </summary>
    public class CMTXCmd
    {
        private CMTX _MTX = new CMTX();

        public CMTXCmd()
        {
            SetDefaultValues();
        }

        public CMTXCmd(CMTXCmd other)
            : this()
        {
            SetValues(other);
        }

        public CMTX MTX
        {
            get { return _MTX; }
            set { _MTX = value; }
        }

        public virtual void SetDefaultValues()
        {
            _MTX.SetDefaultValues();
            _MTX.ID = 1;
        }

        public void SetValues(CMTXCmd other)
        {
            _MTX = new CMTX(other.MTX);
        }

        public override bool Equals(object other)
        {
            return other is CMTXCmd && _MTX.Equals(((CMTXCmd)other).MTX);
        }

        public override int GetHashCode()
        {
            return _MTX.GetHashCode();
        }

        public virtual bool IsValid()
        {
            return true;
        }

        public virtual void GetEPACommandTypeString(ref string commandType)
        {
            commandType = ((int)Constants.EPayloadType.MTXCmd).ToString();
        }

        public virtual void GetEPACommandPayloadLength(ref string payloadLength)
        {
            _MTX.GetEPAPayloadLength(ref payloadLength);
        }

        /// <summary>
        /// Any text the caller passed in is dropped; the command adds no prefix of its own.
        /// </summary>
        public virtual void GetEPACommandPayload(ref string payload)
        {
            payload = string.Empty;
            _MTX.GetEPACommandPayload(ref payload);
        }

        public virtual void SetEPACommandPayload(string payload)
        {
            _MTX.SetEPACommandPayload(payload);
        }
    }
}
