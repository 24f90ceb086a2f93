using System;

namespace EvveTor
{
    /// <summary>
    /// The parameters of the version 7 EPR command, in payload order.
    /// </summary>
    public class CEPR : CEPABlock
    {
        public CEPR()
            : base(1,
                new CEPAParameter("EPR_EPT", 1, 10, typeof(decimal)),
                new CEPAParameter("EPR_EPN", 2, 10, typeof(decimal)),
                new CEPAParameter("EPR_BN", 3, 10, typeof(decimal)),
                new CEPAParameter("EPR_PN", 4, 10, typeof(decimal)),
                new CEPAParameter("EPR_GNL", 5, 10, typeof(decimal)),
                new CEPAParameter("EPR_GN", 6, 129, typeof(string)),
                new CEPAParameter("EPR_PVL", 7, 10, typeof(decimal)),
                new CEPAParameter("EPR_PV", 8, 129, typeof(string)),
                new CEPAParameter("EPR_MSGL", 9, 10, typeof(decimal)),
                new CEPAParameter("EPR_MSG", 10, 129, typeof(string)))
        {
        }

        public CEPR(CEPR other)
            : this()
        {
            SetValues(other);
        }

        public decimal EPR_EPT
        {
            get { return GetValue<decimal>(0); }
            set { SetValue(0, value); }
        }

        public decimal EPR_EPN
        {
            get { return GetValue<decimal>(1); }
            set { SetValue(1, value); }
        }

        public decimal EPR_BN
        {
            get { return GetValue<decimal>(2); }
            set { SetValue(2, value); }
        }

        public decimal EPR_PN
        {
            get { return GetValue<decimal>(3); }
            set { SetValue(3, value); }
        }

        public decimal EPR_GNL
        {
            get { return GetValue<decimal>(4); }
            set { SetValue(4, value); }
        }

        public string EPR_GN
        {
            get { return GetValue<string>(5); }
            set { SetValue(5, value); }
        }

        public decimal EPR_PVL
        {
            get { return GetValue<decimal>(6); }
            set { SetValue(6, value); }
        }

        public string EPR_PV
        {
            get { return GetValue<string>(7); }
            set { SetValue(7, value); }
        }

        public decimal EPR_MSGL
        {
            get { return GetValue<decimal>(8); }
            set { SetValue(8, value); }
        }

        public string EPR_MSG
        {
            get { return GetValue<string>(9); }
            set { SetValue(9, value); }
        }

    }

    /// <summary>
    /// The version 7 EPR command: its parameter block and the EPA payload built from it.
    /// </summary>
    public class CEPRCmd
    {
        private CEPR _EPR = new CEPR();

        public CEPRCmd()
        {
            SetDefaultValues();
        }

        public CEPRCmd(CEPRCmd other)
            : this()
        {
            SetValues(other);
        }

        public CEPR EPR
        {
            get { return _EPR; }
            set { _EPR = value; }
        }

        public virtual void SetDefaultValues()
        {
            _EPR.SetDefaultValues();
            _EPR.ID = 1;
        }

        public void SetValues(CEPRCmd other)
        {
            _EPR = new CEPR(other.EPR);
        }

        public override bool Equals(object other)
        {
            return other is CEPRCmd && _EPR.Equals(((CEPRCmd)other).EPR);
        }

        public override int GetHashCode()
        {
            return _EPR.GetHashCode();
        }

        public virtual bool IsValid()
        {
            return true;
        }

        public virtual void GetEPACommandTypeString(ref string commandType)
        {
            commandType = ((int)Constants.EPayloadType.EPRCmd).ToString();
        }

        public virtual void GetEPACommandPayloadLength(ref string payloadLength)
        {
            _EPR.GetEPAPayloadLength(ref payloadLength);
        }

        /// <summary>
        /// Any text the caller passed in is dropped; the command adds no prefix of its own.
        /// </summary>
        public virtual void GetEPACommandPayload(ref string payload)
        {
            payload = string.Empty;
            _EPR.GetEPACommandPayload(ref payload);
        }

        public virtual void SetEPACommandPayload(string payload)
        {
            _EPR.SetEPACommandPayload(payload);
        }
    }
}
