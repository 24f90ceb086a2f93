using System;

namespace EvveTor
{
    /// <summary>
    /// The parameters of the version 7 GATE command, in payload order.
    /// </summary>
    public class CGATE : CEPABlock
    {
        public CGATE()
            : base(1,
                new CEPAParameter("GATE_RN", 1, 10, typeof(decimal)),
                new CEPAParameter("GATE_TOV", 2, 10, typeof(decimal)),
                new CEPAParameter("GATE_BXNL", 3, 10, typeof(decimal)),
                new CEPAParameter("GATE_BXN", 4, 129, typeof(string)),
                new CEPAParameter("GATE_MSGL", 5, 10, typeof(decimal)),
                new CEPAParameter("GATE_MSG", 6, 129, typeof(string)))
        {
        }

        public CGATE(CGATE other)
            : this()
        {
            SetValues(other);
        }

        public decimal GATE_RN
        {
            get { return GetValue<decimal>(0); }
            set { SetValue(0, value); }
        }

        public decimal GATE_TOV
        {
            get { return GetValue<decimal>(1); }
            set { SetValue(1, value); }
        }

        public decimal GATE_BXNL
        {
            get { return GetValue<decimal>(2); }
            set { SetValue(2, value); }
        }

        public string GATE_BXN
        {
            get { return GetValue<string>(3); }
            set { SetValue(3, value); }
        }

        public decimal GATE_MSGL
        {
            get { return GetValue<decimal>(4); }
            set { SetValue(4, value); }
        }

        public string GATE_MSG
        {
            get { return GetValue<string>(5); }
            set { SetValue(5, value); }
        }

    }

    /// <summary>
    /// The version 7 GATE command: its parameter block and the EPA payload built from it.
    /// </summary>
    public class CGATECmd
    {
        private CGATE _GATE = new CGATE();

        public CGATECmd()
        {
            SetDefaultValues();
        }

        public CGATECmd(CGATECmd other)
            : this()
        {
            SetValues(other);
        }

        public CGATE GATE
        {
            get { return _GATE; }
            set { _GATE = value; }
        }

        public virtual void SetDefaultValues()
        {
            _GATE.SetDefaultValues();
            _GATE.ID = 1;
        }

        public void SetValues(CGATECmd other)
        {
            _GATE = new CGATE(other.GATE);
        }

        public override bool Equals(object other)
        {
            return other is CGATECmd && _GATE.Equals(((CGATECmd)other).GATE);
        }

        public override int GetHashCode()
        {
            return _GATE.GetHashCode();
        }

        public virtual bool IsValid()
        {
            return true;
        }

        public virtual void GetEPACommandTypeString(ref string commandType)
        {
            commandType = ((int)Constants.EPayloadType.GATECmd).ToString();
        }

        public virtual void GetEPACommandPayloadLength(ref string payloadLength)
        {
            _GATE.GetEPAPayloadLength(ref payloadLength);
        }

        /// <summary>
        /// Any text the caller passed in is dropped; the command adds no prefix of its own.
        /// </summary>
        public virtual void GetEPACommandPayload(ref string payload)
        {
            payload = string.Empty;
            _GATE.GetEPACommandPayload(ref payload);
        }

        public virtual void SetEPACommandPayload(string payload)
        {
            _GATE.SetEPACommandPayload(payload);
        }
    }
}
