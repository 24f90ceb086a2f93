using System;

namespace EvveTor
{
    /// <summary>
    /// The parameters of the version 7 RFSCANLEVEL command, in payload order.
    /// </summary>
    public class CRFSCANLEVEL : CEPABlock
    {
        public CRFSCANLEVEL()
            : base(1,
                new CEPAParameter("RFSCANLEVEL_EPT", 1, 10, typeof(decimal)),
                new CEPAParameter("RFSCANLEVEL_EPN", 2, 10, typeof(decimal)),
                new CEPAParameter("RFSCANLEVEL_TOV", 3, 10, typeof(decimal)),
                new CEPAParameter("RFSCANLEVEL_PVL", 4, 10, typeof(decimal)),
                new CEPAParameter("RFSCANLEVEL_PV", 5, 129, typeof(string)),
                new CEPAParameter("RFSCANLEVEL_MSGL", 6, 10, typeof(decimal)),
                new CEPAParameter("RFSCANLEVEL_MSG", 7, 129, typeof(string)))
        {
        }

        public CRFSCANLEVEL(CRFSCANLEVEL other)
            : this()
        {
            SetValues(other);
        }

        public decimal RFSCANLEVEL_EPT
        {
            get { return GetValue<decimal>(0); }
            set { SetValue(0, value); }
        }

        public decimal RFSCANLEVEL_EPN
        {
            get { return GetValue<decimal>(1); }
            set { SetValue(1, value); }
        }

        public decimal RFSCANLEVEL_TOV
        {
            get { return GetValue<decimal>(2); }
            set { SetValue(2, value); }
        }

        public decimal RFSCANLEVEL_PVL
        {
            get { return GetValue<decimal>(3); }
            set { SetValue(3, value); }
        }

        public string RFSCANLEVEL_PV
        {
            get { return GetValue<string>(4); }
            set { SetValue(4, value); }
        }

        public decimal RFSCANLEVEL_MSGL
        {
            get { return GetValue<decimal>(5); }
            set { SetValue(5, value); }
        }

        public string RFSCANLEVEL_MSG
        {
            get { return GetValue<string>(6); }
            set { SetValue(6, value); }
        }

    }

    /// <summary>
    /// The version 7 RFSCANLEVEL command: its parameter block and the EPA payload built from it.
    /// </summary>
    public class CRFSCANLEVELCmd
    {
        private CRFSCANLEVEL _RFSCANLEVEL = new CRFSCANLEVEL();

        public CRFSCANLEVELCmd()
        {
            SetDefaultValues();
        }

        public CRFSCANLEVELCmd(CRFSCANLEVELCmd other)
            : this()
        {
            SetValues(other);
        }

        public CRFSCANLEVEL RFSCANLEVEL
        {
            get { return _RFSCANLEVEL; }
            set { _RFSCANLEVEL = value; }
        }

        public virtual void SetDefaultValues()
        {
            _RFSCANLEVEL.SetDefaultValues();
            _RFSCANLEVEL.ID = 1;
        }

        public void SetValues(CRFSCANLEVELCmd other)
        {
            _RFSCANLEVEL = new CRFSCANLEVEL(other.RFSCANLEVEL);
        }

        public override bool Equals(object other)
        {
            return other is CRFSCANLEVELCmd && _RFSCANLEVEL.Equals(((CRFSCANLEVELCmd)other).RFSCANLEVEL);
        }

        public override int GetHashCode()
        {
            return _RFSCANLEVEL.GetHashCode();
        }

        public virtual bool IsValid()
        {
            return true;
        }

        public virtual void GetEPACommandTypeString(ref string commandType)
        {
            commandType = ((int)Constants.EPayloadType.RFSCANLEVELCmd).ToString();
        }

        public virtual void GetEPACommandPayloadLength(ref string payloadLength)
        {
            _RFSCANLEVEL.GetEPAPayloadLength(ref payloadLength);
        }

        /// <summary>
        /// Any text the caller passed in is dropped; the command adds no prefix of its own.
        /// </summary>
        public virtual void GetEPACommandPayload(ref string payload)
        {
            payload = string.Empty;
            _RFSCANLEVEL.GetEPACommandPayload(ref payload);
        }

        public virtual void SetEPACommandPayload(string payload)
        {
            _RFSCANLEVEL.SetEPACommandPayload(payload);
        }
    }
}
