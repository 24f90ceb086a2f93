using System;

namespace EvveTor
{
    /// <summary>
    /// The parameters of the version 7 MCCF command, in payload order.
    /// </summary>
    public class CMCCF : CEPABlock
    {
        public CMCCF()
            : base(1,
                new CEPAParameter("MCCF_PVL", 1, 10, typeof(decimal)),
                new CEPAParameter("MCCF_PV", 2, 129, typeof(string)),
                new CEPAParameter("MCCF_MSGL", 3, 10, typeof(decimal)),
                new CEPAParameter("MCCF_MSG", 4, 129, typeof(string)))
        {
        }

        public CMCCF(CMCCF other)
            : this()
        {
            SetValues(other);
        }

        public decimal MCCF_PVL
        {
            get { return GetValue<decimal>(0); }
            set { SetValue(0, value); }
        }

        public string MCCF_PV
        {
            get { return GetValue<string>(1); }
            set { SetValue(1, value); }
        }

        public decimal MCCF_MSGL
        {
            get { return GetValue<decimal>(2); }
            set { SetValue(2, value); }
        }

        public string MCCF_MSG
        {
            get { return GetValue<string>(3); }
            set { SetValue(3, value); }
        }

    }

    /// <summary>
    /// The version 7 MCCF command: its parameter block and the EPA payload built from it.
    /// </summary>
    public class CMCCFCmd
    {
        private CMCCF _MCCF = new CMCCF();

        public CMCCFCmd()
        {
            SetDefaultValues();
        }

        public CMCCFCmd(CMCCFCmd other)
            : this()
        {
            SetValues(other);
        }

        public CMCCF MCCF
        {
            get { return _MCCF; }
            set { _MCCF = value; }
        }

        public virtual void SetDefaultValues()
        {
            _MCCF.SetDefaultValues();
            _MCCF.ID = 1;
        }

        public void SetValues(CMCCFCmd other)
        {
            _MCCF = new CMCCF(other.MCCF);
        }

        public override bool Equals(object other)
        {
            return other is CMCCFCmd && _MCCF.Equals(((CMCCFCmd)other).MCCF);
        }

        public override int GetHashCode()
        {
            return _MCCF.GetHashCode();
        }

        public virtual bool IsValid()
        {
            return true;
        }

        public virtual void GetEPACommandTypeString(ref string commandType)
        {
            commandType = ((int)Constants.EPayloadType.MCCFCmd).ToString();
        }

        public virtual void GetEPACommandPayloadLength(ref string payloadLength)
        {
            _MCCF.GetEPAPayloadLength(ref payloadLength);
        }

        /// <summary>
        /// Any text the caller passed in is dropped; the command adds no prefix of its own.
        /// </summary>
        public virtual void GetEPACommandPayload(ref string payload)
        {
            payload = string.Empty;
            _MCCF.GetEPACommandPayload(ref payload);
        }

        public virtual void SetEPACommandPayload(string payload)
        {
            _MCCF.SetEPACommandPayload(payload);
        }
    }
}
