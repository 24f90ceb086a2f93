using System;

namespace EvveTor
{
    /// <summary>
    /// The parameters of the version 7 EPCF command, in payload order.
    /// </summary>
    public class CEPCF : CEPABlock
    {
        public CEPCF()
            : base(1,
                new CEPAParameter("EPCF_PVL", 1, 10, typeof(decimal)),
                new CEPAParameter("EPCF_PV", 2, 129, typeof(string)),
                new CEPAParameter("EPCF_MSGL", 3, 10, typeof(decimal)),
                new CEPAParameter("EPCF_MSG", 4, 129, typeof(string)))
        {
        }

        public CEPCF(CEPCF other)
            : this()
        {
            SetValues(other);
        }

        public decimal EPCF_PVL
        {
            get { return GetValue<decimal>(0); }
            set { SetValue(0, value); }
        }

        public string EPCF_PV
        {
            get { return GetValue<string>(1); }
            set { SetValue(1, value); }
        }

        public decimal EPCF_MSGL
        {
            get { return GetValue<decimal>(2); }
            set { SetValue(2, value); }
        }

        public string EPCF_MSG
        {
            get { return GetValue<string>(3); }
            set { SetValue(3, value); }
        }

    }

    /// <summary>
    /// The version 7 EPCF command: its parameter block and the EPA payload built from it.
    /// </summary>
    public class CEPCFCmd
    {
        private CEPCF _EPCF = new CEPCF();

        public CEPCFCmd()
        {
            SetDefaultValues();
        }

        public CEPCFCmd(CEPCFCmd other)
            : this()
        {
            SetValues(other);
        }

        public CEPCF EPCF
        {
            get { return _EPCF; }
            set { _EPCF = value; }
        }

        public virtual void SetDefaultValues()
        {
            _EPCF.SetDefaultValues();
            _EPCF.ID = 1;
        }

        public void SetValues(CEPCFCmd other)
        {
            _EPCF = new CEPCF(other.EPCF);
        }

        public override bool Equals(object other)
        {
            return other is CEPCFCmd && _EPCF.Equals(((CEPCFCmd)other).EPCF);
        }

        public override int GetHashCode()
        {
            return _EPCF.GetHashCode();
        }

        public virtual bool IsValid()
        {
            return true;
        }

        public virtual void GetEPACommandTypeString(ref string commandType)
        {
            commandType = ((int)Constants.EPayloadType.EPCFCmd).ToString();
        }

        public virtual void GetEPACommandPayloadLength(ref string payloadLength)
        {
            _EPCF.GetEPAPayloadLength(ref payloadLength);
        }

        /// <summary>
        /// Any text the caller passed in is dropped; the command adds no prefix of its own.
        /// </summary>
        public virtual void GetEPACommandPayload(ref string payload)
        {
            payload = string.Empty;
            _EPCF.GetEPACommandPayload(ref payload);
        }

        public virtual void SetEPACommandPayload(string payload)
        {
            _EPCF.SetEPACommandPayload(payload);
        }
    }
}
