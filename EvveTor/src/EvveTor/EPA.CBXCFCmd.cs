using System;

namespace EvveTor
{
    /// <summary>
    /// The parameters of the version 7 BXCF command, in payload order.
    /// </summary>
    public class CBXCF : CEPABlock
    {
        public CBXCF()
            : base(1,
                new CEPAParameter("BXCF_PVL", 1, 10, typeof(decimal)),
                new CEPAParameter("BXCF_PV", 2, 129, typeof(string)),
                new CEPAParameter("BXCF_MSGL", 3, 10, typeof(decimal)),
                new CEPAParameter("BXCF_MSG", 4, 129, typeof(string)))
        {
        }

        public CBXCF(CBXCF other)
            : this()
        {
            SetValues(other);
        }

        public decimal BXCF_PVL
        {
            get { return GetValue<decimal>(0); }
            set { SetValue(0, value); }
        }

        public string BXCF_PV
        {
            get { return GetValue<string>(1); }
            set { SetValue(1, value); }
        }

        public decimal BXCF_MSGL
        {
            get { return GetValue<decimal>(2); }
            set { SetValue(2, value); }
        }

        public string BXCF_MSG
        {
            get { return GetValue<string>(3); }
            set { SetValue(3, value); }
        }

    }

    /// <summary>
    /// The version 7 BXCF command: its parameter block and the EPA payload built from it.
    /// </summary>
    public class CBXCFCmd
    {
        private CBXCF _BXCF = new CBXCF();

        public CBXCFCmd()
        {
            SetDefaultValues();
        }

        public CBXCFCmd(CBXCFCmd other)
            : this()
        {
            SetValues(other);
        }

        public CBXCF BXCF
        {
            get { return _BXCF; }
            set { _BXCF = value; }
        }

        public virtual void SetDefaultValues()
        {
            _BXCF.SetDefaultValues();
            _BXCF.ID = 1;
        }

        public void SetValues(CBXCFCmd other)
        {
            _BXCF = new CBXCF(other.BXCF);
        }

        public override bool Equals(object other)
        {
            return other is CBXCFCmd && _BXCF.Equals(((CBXCFCmd)other).BXCF);
        }

        public override int GetHashCode()
        {
            return _BXCF.GetHashCode();
        }

        public virtual bool IsValid()
        {
            return true;
        }

        public virtual void GetEPACommandTypeString(ref string commandType)
        {
            commandType = ((int)Constants.EPayloadType.BXCFCmd).ToString();
        }

        public virtual void GetEPACommandPayloadLength(ref string payloadLength)
        {
            _BXCF.GetEPAPayloadLength(ref payloadLength);
        }

        /// <summary>
        /// Any text the caller passed in is dropped; the command adds no prefix of its own.
        /// </summary>
        public virtual void GetEPACommandPayload(ref string payload)
        {
            payload = string.Empty;
            _BXCF.GetEPACommandPayload(ref payload);
        }

        public virtual void SetEPACommandPayload(string payload)
        {
            _BXCF.SetEPACommandPayload(payload);
        }
    }
}
