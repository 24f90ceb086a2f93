using System;

namespace EvveTor
{
    /// <summary>
    /// The parameters of the version 7 FBE command, in payload order.
    /// </summary>
    public class CFBE : CEPABlock
    {
        public CFBE()
            : base(1,
                new CEPAParameter("FBE_EPT", 1, 10, typeof(decimal)),
                new CEPAParameter("FBE_EPN", 2, 10, typeof(decimal)),
                new CEPAParameter("FBE_FBEO", 3, 10, typeof(decimal)),
                new CEPAParameter("FBE_GNL", 4, 10, typeof(decimal)),
                new CEPAParameter("FBE_GN", 5, 129, typeof(string)),
                new CEPAParameter("FBE_PVL", 6, 10, typeof(decimal)),
                new CEPAParameter("FBE_PV", 7, 129, typeof(string)),
                new CEPAParameter("FBE_MSGL", 8, 10, typeof(decimal)),
                new CEPAParameter("FBE_MSG", 9, 129, typeof(string)))
        {
        }

        public CFBE(CFBE other)
            : this()
        {
            SetValues(other);
        }

        public decimal FBE_EPT
        {
            get { return GetValue<decimal>(0); }
            set { SetValue(0, value); }
        }

        public decimal FBE_EPN
        {
            get { return GetValue<decimal>(1); }
            set { SetValue(1, value); }
        }

        public decimal FBE_FBEO
        {
            get { return GetValue<decimal>(2); }
            set { SetValue(2, value); }
        }

        public decimal FBE_GNL
        {
            get { return GetValue<decimal>(3); }
            set { SetValue(3, value); }
        }

        public string FBE_GN
        {
            get { return GetValue<string>(4); }
            set { SetValue(4, value); }
        }

        public decimal FBE_PVL
        {
            get { return GetValue<decimal>(5); }
            set { SetValue(5, value); }
        }

        public string FBE_PV
        {
            get { return GetValue<string>(6); }
            set { SetValue(6, value); }
        }

        public decimal FBE_MSGL
        {
            get { return GetValue<decimal>(7); }
            set { SetValue(7, value); }
        }

        public string FBE_MSG
        {
            get { return GetValue<string>(8); }
            set { SetValue(8, value); }
        }

    }

    /// <summary>
    /// The version 7 FBE command: its parameter block and the EPA payload built from it.
    /// </summary>
    public class CFBECmd
    {
        private CFBE _FBE = new CFBE();

        public CFBECmd()
        {
            SetDefaultValues();
        }

        public CFBECmd(CFBECmd other)
            : this()
        {
            SetValues(other);
        }

        public CFBE FBE
        {
            get { return _FBE; }
            set { _FBE = value; }
        }

        public virtual void SetDefaultValues()
        {
            _FBE.SetDefaultValues();
            _FBE.ID = 1;
        }

        public void SetValues(CFBECmd other)
        {
            _FBE = new CFBE(other.FBE);
        }

        public override bool Equals(object other)
        {
            return other is CFBECmd && _FBE.Equals(((CFBECmd)other).FBE);
        }

        public override int GetHashCode()
        {
            return _FBE.GetHashCode();
        }

        public virtual bool IsValid()
        {
            return true;
        }

        public virtual void GetEPACommandTypeString(ref string commandType)
        {
            commandType = ((int)Constants.EPayloadType.FBECmd).ToString();
        }

        public virtual void GetEPACommandPayloadLength(ref string payloadLength)
        {
            _FBE.GetEPAPayloadLength(ref payloadLength);
        }

        /// <summary>
        /// Any text the caller passed in is dropped; the command adds no prefix of its own.
        /// </summary>
        public virtual void GetEPACommandPayload(ref string payload)
        {
            payload = string.Empty;
            _FBE.GetEPACommandPayload(ref payload);
        }

        public virtual void SetEPACommandPayload(string payload)
        {
            _FBE.SetEPACommandPayload(payload);
        }
    }
}
