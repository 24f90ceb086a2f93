using System;

namespace EvveTor
{
    /// <summary>
    /// The parameters of the version 7 LEVELTABLE command, in payload order.
    /// </summary>
    public class CLEVELTABLE : CEPABlock
    {
        public CLEVELTABLE()
            : base(1,
                new CEPAParameter("LEVELTABLE_TN", 1, 10, typeof(decimal)),
                new CEPAParameter("LEVELTABLE_NE", 2, 10, typeof(decimal)),
                new CEPAParameter("LEVELTABLE_TOV", 3, 10, typeof(decimal)),
                new CEPAParameter("LEVELTABLE_PVL", 4, 10, typeof(decimal)),
                new CEPAParameter("LEVELTABLE_PV", 5, 129, typeof(string)),
                new CEPAParameter("LEVELTABLE_MSGL", 6, 10, typeof(decimal)),
                new CEPAParameter("LEVELTABLE_MSG", 7, 129, typeof(string)))
        {
        }

        public CLEVELTABLE(CLEVELTABLE other)
            : this()
        {
            SetValues(other);
        }

        public decimal LEVELTABLE_TN
        {
            get { return GetValue<decimal>(0); }
            set { SetValue(0, value); }
        }

        public decimal LEVELTABLE_NE
        {
            get { return GetValue<decimal>(1); }
            set { SetValue(1, value); }
        }

        public decimal LEVELTABLE_TOV
        {
            get { return GetValue<decimal>(2); }
            set { SetValue(2, value); }
        }

        public decimal LEVELTABLE_PVL
        {
            get { return GetValue<decimal>(3); }
            set { SetValue(3, value); }
        }

        public string LEVELTABLE_PV
        {
            get { return GetValue<string>(4); }
            set { SetValue(4, value); }
        }

        public decimal LEVELTABLE_MSGL
        {
            get { return GetValue<decimal>(5); }
            set { SetValue(5, value); }
        }

        public string LEVELTABLE_MSG
        {
            get { return GetValue<string>(6); }
            set { SetValue(6, value); }
        }

    }

    /// <summary>
    /// The version 7 LEVELTABLE command: its parameter block and the EPA payload built from it.
    /// </summary>
    public class CLEVELTABLECmd
    {
        private CLEVELTABLE _LEVELTABLE = new CLEVELTABLE();

        public CLEVELTABLECmd()
        {
            SetDefaultValues();
        }

        public CLEVELTABLECmd(CLEVELTABLECmd other)
            : this()
        {
            SetValues(other);
        }

        public CLEVELTABLE LEVELTABLE
        {
            get { return _LEVELTABLE; }
            set { _LEVELTABLE = value; }
        }

        public virtual void SetDefaultValues()
        {
            _LEVELTABLE.SetDefaultValues();
            _LEVELTABLE.ID = 1;
        }

        public void SetValues(CLEVELTABLECmd other)
        {
            _LEVELTABLE = new CLEVELTABLE(other.LEVELTABLE);
        }

        public override bool Equals(object other)
        {
            return other is CLEVELTABLECmd && _LEVELTABLE.Equals(((CLEVELTABLECmd)other).LEVELTABLE);
        }

        public override int GetHashCode()
        {
            return _LEVELTABLE.GetHashCode();
        }

        public virtual bool IsValid()
        {
            return true;
        }

        public virtual void GetEPACommandTypeString(ref string commandType)
        {
            commandType = ((int)Constants.EPayloadType.LEVELTABLECmd).ToString();
        }

        public virtual void GetEPACommandPayloadLength(ref string payloadLength)
        {
            _LEVELTABLE.GetEPAPayloadLength(ref payloadLength);
        }

        /// <summary>
        /// Any text the caller passed in is dropped; the command adds no prefix of its own.
        /// </summary>
        public virtual void GetEPACommandPayload(ref string payload)
        {
            payload = string.Empty;
            _LEVELTABLE.GetEPACommandPayload(ref payload);
        }

        public virtual void SetEPACommandPayload(string payload)
        {
            _LEVELTABLE.SetEPACommandPayload(payload);
        }
    }
}
