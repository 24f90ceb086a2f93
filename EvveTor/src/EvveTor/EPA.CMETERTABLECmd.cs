using System;

namespace EvveTor
{
    /// <summary>
    /// The parameters of the version 7 METERTABLE command, in payload order.
    /// </summary>
    public class CMETERTABLE : CEPABlock
    {
        public CMETERTABLE()
            : base(1,
                new CEPAParameter("METERTABLE_TN", 1, 10, typeof(decimal)),
                new CEPAParameter("METERTABLE_NE", 2, 10, typeof(decimal)),
                new CEPAParameter("METERTABLE_TOV", 3, 10, typeof(decimal)),
                new CEPAParameter("METERTABLE_PVL", 4, 10, typeof(decimal)),
                new CEPAParameter("METERTABLE_PV", 5, 129, typeof(string)),
                new CEPAParameter("METERTABLE_MSGL", 6, 10, typeof(decimal)),
                new CEPAParameter("METERTABLE_MSG", 7, 129, typeof(string)))
        {
        }

        public CMETERTABLE(CMETERTABLE other)
            : this()
        {
            SetValues(other);
        }

        public decimal METERTABLE_TN
        {
            get { return GetValue<decimal>(0); }
            set { SetValue(0, value); }
        }

        public decimal METERTABLE_NE
        {
            get { return GetValue<decimal>(1); }
            set { SetValue(1, value); }
        }

        public decimal METERTABLE_TOV
        {
            get { return GetValue<decimal>(2); }
            set { SetValue(2, value); }
        }

        public decimal METERTABLE_PVL
        {
            get { return GetValue<decimal>(3); }
            set { SetValue(3, value); }
        }

        public string METERTABLE_PV
        {
            get { return GetValue<string>(4); }
            set { SetValue(4, value); }
        }

        public decimal METERTABLE_MSGL
        {
            get { return GetValue<decimal>(5); }
            set { SetValue(5, value); }
        }

        public string METERTABLE_MSG
        {
            get { return GetValue<string>(6); }
            set { SetValue(6, value); }
        }

    }

    /// <summary>
    /// The version 7 METERTABLE command: its parameter block and the EPA payload built from it.
    /// </summary>
    public class CMETERTABLECmd
    {
        private CMETERTABLE _METERTABLE = new CMETERTABLE();

        public CMETERTABLECmd()
        {
            SetDefaultValues();
        }

        public CMETERTABLECmd(CMETERTABLECmd other)
            : this()
        {
            SetValues(other);
        }

        public CMETERTABLE METERTABLE
        {
            get { return _METERTABLE; }
            set { _METERTABLE = value; }
        }

        public virtual void SetDefaultValues()
        {
            _METERTABLE.SetDefaultValues();
            _METERTABLE.ID = 1;
        }

        public void SetValues(CMETERTABLECmd other)
        {
            _METERTABLE = new CMETERTABLE(other.METERTABLE);
        }

        public override bool Equals(object other)
        {
            return other is CMETERTABLECmd && _METERTABLE.Equals(((CMETERTABLECmd)other).METERTABLE);
        }

        public override int GetHashCode()
        {
            return _METERTABLE.GetHashCode();
        }

        public virtual bool IsValid()
        {
            return true;
        }

        public virtual void GetEPACommandTypeString(ref string commandType)
        {
            commandType = ((int)Constants.EPayloadType.METERTABLECmd).ToString();
        }

        public virtual void GetEPACommandPayloadLength(ref string payloadLength)
        {
            _METERTABLE.GetEPAPayloadLength(ref payloadLength);
        }

        /// <summary>
        /// Any text the caller passed in is dropped; the command adds no prefix of its own.
        /// </summary>
        public virtual void GetEPACommandPayload(ref string payload)
        {
            payload = string.Empty;
            _METERTABLE.GetEPACommandPayload(ref payload);
        }

        public virtual void SetEPACommandPayload(string payload)
        {
            _METERTABLE.SetEPACommandPayload(payload);
        }
    }
}
