using System;

namespace EvveTor
{
    /// <summary>
    /// The parameters of the version 7 PLN command, in payload order.
    /// </summary>
    public class CPLN : CEPABlock
    {
        public CPLN()
            : base(1,
                new CEPAParameter("PLN_BXNL", 1, 10, typeof(decimal)),
                new CEPAParameter("PLN_BXN", 2, 129, typeof(string)),
                new CEPAParameter("PLN_PVL", 3, 10, typeof(decimal)),
                new CEPAParameter("PLN_PV", 4, 129, typeof(string)))
        {
        }

        public CPLN(CPLN other)
            : this()
        {
            SetValues(other);
        }

        public decimal PLN_BXNL
        {
            get { return GetValue<decimal>(0); }
            set { SetValue(0, value); }
        }

        public string PLN_BXN
        {
            get { return GetValue<string>(1); }
            set { SetValue(1, value); }
        }

        public decimal PLN_PVL
        {
            get { return GetValue<decimal>(2); }
            set { SetValue(2, value); }
        }

        public string PLN_PV
        {
            get { return GetValue<string>(3); }
            set { SetValue(3, value); }
        }

    }

    /// <summary>
    /// The version 7 PLN command: its parameter block and the EPA payload built from it.
    /// </summary>
    public class CPLNCmd
    {
        private CPLN _PLN = new CPLN();

        public CPLNCmd()
        {
            SetDefaultValues();
        }

        public CPLNCmd(CPLNCmd other)
            : this()
        {
            SetValues(other);
        }

        public CPLN PLN
        {
            get { return _PLN; }
            set { _PLN = value; }
        }

        public virtual void SetDefaultValues()
        {
            _PLN.SetDefaultValues();
            _PLN.ID = 1;
        }

        public void SetValues(CPLNCmd other)
        {
            _PLN = new CPLN(other.PLN);
        }

        public override bool Equals(object other)
        {
            return other is CPLNCmd && _PLN.Equals(((CPLNCmd)other).PLN);
        }

        public override int GetHashCode()
        {
            return _PLN.GetHashCode();
        }

        public virtual bool IsValid()
        {
            return true;
        }

        public virtual void GetEPACommandTypeString(ref string commandType)
        {
            commandType = ((int)Constants.EPayloadType.PLNCmd).ToString();
        }

        public virtual void GetEPACommandPayloadLength(ref string payloadLength)
        {
            _PLN.GetEPAPayloadLength(ref payloadLength);
        }

        /// <summary>
        /// Any text the caller passed in is dropped; the command adds no prefix of its own.
        /// </summary>
        public virtual void GetEPACommandPayload(ref string payload)
        {
            payload = string.Empty;
            _PLN.GetEPACommandPayload(ref payload);
        }

        public virtual void SetEPACommandPayload(string payload)
        {
            _PLN.SetEPACommandPayload(payload);
        }
    }
}
