using System;

namespace EvveTor
{
    /// <summary>
    /// The parameters of the version 7 GP command, in payload order.
    /// </summary>
    public class CGP : CEPABlock
    {
        public CGP()
            : base(1,
                new CEPAParameter("GP_BXNL", 1, 10, typeof(decimal)),
                new CEPAParameter("GP_BXN", 2, 129, typeof(string)),
                new CEPAParameter("GP_PVL", 3, 10, typeof(decimal)),
                new CEPAParameter("GP_PV", 4, 129, typeof(string)),
                new CEPAParameter("GP_MSGL", 5, 10, typeof(decimal)),
                new CEPAParameter("GP_MSG", 6, 129, typeof(string)))
        {
        }

        public CGP(CGP other)
            : this()
        {
            SetValues(other);
        }

        public decimal GP_BXNL
        {
            get { return GetValue<decimal>(0); }
            set { SetValue(0, value); }
        }

        public string GP_BXN
        {
            get { return GetValue<string>(1); }
            set { SetValue(1, value); }
        }

        public decimal GP_PVL
        {
            get { return GetValue<decimal>(2); }
            set { SetValue(2, value); }
        }

        public string GP_PV
        {
            get { return GetValue<string>(3); }
            set { SetValue(3, value); }
        }

        public decimal GP_MSGL
        {
            get { return GetValue<decimal>(4); }
            set { SetValue(4, value); }
        }

        public string GP_MSG
        {
            get { return GetValue<string>(5); }
            set { SetValue(5, value); }
        }

    }

    /// <summary>
    /// The version 7 GP command: its parameter block and the EPA payload built from it.
    /// </summary>
    public class CGPCmd
    {
        private CGP _GP = new CGP();

        public CGPCmd()
        {
            SetDefaultValues();
        }

        public CGPCmd(CGPCmd other)
            : this()
        {
            SetValues(other);
        }

        public CGP GP
        {
            get { return _GP; }
            set { _GP = value; }
        }

        public virtual void SetDefaultValues()
        {
            _GP.SetDefaultValues();
            _GP.ID = 1;
        }

        public void SetValues(CGPCmd other)
        {
            _GP = new CGP(other.GP);
        }

        public override bool Equals(object other)
        {
            return other is CGPCmd && _GP.Equals(((CGPCmd)other).GP);
        }

        public override int GetHashCode()
        {
            return _GP.GetHashCode();
        }

        public virtual bool IsValid()
        {
            return true;
        }

        public virtual void GetEPACommandTypeString(ref string commandType)
        {
            commandType = ((int)Constants.EPayloadType.GPCmd).ToString();
        }

        public virtual void GetEPACommandPayloadLength(ref string payloadLength)
        {
            _GP.GetEPAPayloadLength(ref payloadLength);
        }

        /// <summary>
        /// Any text the caller passed in is dropped; the command adds no prefix of its own.
        /// </summary>
        public virtual void GetEPACommandPayload(ref string payload)
        {
            payload = string.Empty;
            _GP.GetEPACommandPayload(ref payload);
        }

        public virtual void SetEPACommandPayload(string payload)
        {
            _GP.SetEPACommandPayload(payload);
        }
    }
}
