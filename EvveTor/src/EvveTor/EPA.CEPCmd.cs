using System;

namespace EvveTor
{
    /// <summary>
    /// The parameters of the version 7 EP command, in payload order.
    /// </summary>
    public class CEP : CEPABlock
    {
        public CEP()
            : base(1,
                new CEPAParameter("EP_EPT", 1, 10, typeof(decimal)),
                new CEPAParameter("EP_EPN", 2, 10, typeof(decimal)),
                new CEPAParameter("EP_BN", 3, 10, typeof(decimal)),
                new CEPAParameter("EP_PN", 4, 10, typeof(decimal)),
                new CEPAParameter("EP_GNL", 5, 10, typeof(decimal)),
                new CEPAParameter("EP_GN", 6, 129, typeof(string)),
                new CEPAParameter("EP_PVL", 7, 10, typeof(decimal)),
                new CEPAParameter("EP_PV", 8, 129, typeof(string)),
                new CEPAParameter("EP_MSGL", 9, 10, typeof(decimal)),
                new CEPAParameter("EP_MSG", 10, 129, typeof(string)))
        {
        }

        public CEP(CEP other)
            : this()
        {
            SetValues(other);
        }

        public decimal EP_EPT
        {
            get { return GetValue<decimal>(0); }
            set { SetValue(0, value); }
        }

        public decimal EP_EPN
        {
            get { return GetValue<decimal>(1); }
            set { SetValue(1, value); }
        }

        public decimal EP_BN
        {
            get { return GetValue<decimal>(2); }
            set { SetValue(2, value); }
        }

        public decimal EP_PN
        {
            get { return GetValue<decimal>(3); }
            set { SetValue(3, value); }
        }

        public decimal EP_GNL
        {
            get { return GetValue<decimal>(4); }
            set { SetValue(4, value); }
        }

        public string EP_GN
        {
            get { return GetValue<string>(5); }
            set { SetValue(5, value); }
        }

        public decimal EP_PVL
        {
            get { return GetValue<decimal>(6); }
            set { SetValue(6, value); }
        }

        public string EP_PV
        {
            get { return GetValue<string>(7); }
            set { SetValue(7, value); }
        }

        public decimal EP_MSGL
        {
            get { return GetValue<decimal>(8); }
            set { SetValue(8, value); }
        }

        public string EP_MSG
        {
            get { return GetValue<string>(9); }
            set { SetValue(9, value); }
        }

    }

    /// <summary>
    /// The version 7 EP command: its parameter block and the EPA payload built from it.
    /// </summary>
    public class CEPCmd
    {
        private CEP _EP = new CEP();

        public CEPCmd()
        {
            SetDefaultValues();
        }

        public CEPCmd(CEPCmd other)
            : this()
        {
            SetValues(other);
        }

        public CEP EP
        {
            get { return _EP; }
            set { _EP = value; }
        }

        public virtual void SetDefaultValues()
        {
            _EP.SetDefaultValues();
            _EP.ID = 1;
        }

        public void SetValues(CEPCmd other)
        {
            _EP = new CEP(other.EP);
        }

        public override bool Equals(object other)
        {
            return other is CEPCmd && _EP.Equals(((CEPCmd)other).EP);
        }

        public override int GetHashCode()
        {
            return _EP.GetHashCode();
        }

        public virtual bool IsValid()
        {
            return true;
        }

        public virtual void GetEPACommandTypeString(ref string commandType)
        {
            commandType = ((int)Constants.EPayloadType.EPCmd).ToString();
        }

        public virtual void GetEPACommandPayloadLength(ref string payloadLength)
        {
            _EP.GetEPAPayloadLength(ref payloadLength);
        }

        /// <summary>
        /// Any text the caller passed in is dropped; the command adds no prefix of its own.
        /// </summary>
        public virtual void GetEPACommandPayload(ref string payload)
        {
            payload = string.Empty;
            _EP.GetEPACommandPayload(ref payload);
        }

        public virtual void SetEPACommandPayload(string payload)
        {
            _EP.SetEPACommandPayload(payload);
        }
    }
}
