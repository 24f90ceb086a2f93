using System;

namespace EvveTor
{
    /// <summary>
    /// The parameters of the version 7 GGMIC command, in payload order.
    /// </summary>
    public class CGGMIC : CEPABlock
    {
        public CGGMIC()
            : base(1,
                new CEPAParameter("GGMIC_BN", 1, 10, typeof(decimal)),
                new CEPAParameter("GGMIC_PN", 2, 10, typeof(decimal)),
                new CEPAParameter("GGMIC_GGN", 3, 10, typeof(decimal)),
                new CEPAParameter("GGMIC_PVL", 4, 10, typeof(decimal)),
                new CEPAParameter("GGMIC_PV", 5, 129, typeof(string)),
                new CEPAParameter("GGMIC_MSGL", 6, 10, typeof(decimal)),
                new CEPAParameter("GGMIC_MSG", 7, 129, typeof(string)))
        {
        }

        public CGGMIC(CGGMIC other)
            : this()
        {
            SetValues(other);
        }

        public decimal GGMIC_BN
        {
            get { return GetValue<decimal>(0); }
            set { SetValue(0, value); }
        }

        public decimal GGMIC_PN
        {
            get { return GetValue<decimal>(1); }
            set { SetValue(1, value); }
        }

        public decimal GGMIC_GGN
        {
            get { return GetValue<decimal>(2); }
            set { SetValue(2, value); }
        }

        public decimal GGMIC_PVL
        {
            get { return GetValue<decimal>(3); }
            set { SetValue(3, value); }
        }

        public string GGMIC_PV
        {
            get { return GetValue<string>(4); }
            set { SetValue(4, value); }
        }

        public decimal GGMIC_MSGL
        {
            get { return GetValue<decimal>(5); }
            set { SetValue(5, value); }
        }

        public string GGMIC_MSG
        {
            get { return GetValue<string>(6); }
            set { SetValue(6, value); }
        }

    }

    /// <summary>
    /// The version 7 GGMIC command: its parameter block and the EPA payload built from it.
    /// </summary>
    public class CGGMICCmd
    {
        private CGGMIC _GGMIC = new CGGMIC();

        public CGGMICCmd()
        {
            SetDefaultValues();
        }

        public CGGMICCmd(CGGMICCmd other)
            : this()
        {
            SetValues(other);
        }

        public CGGMIC GGMIC
        {
            get { return _GGMIC; }
            set { _GGMIC = value; }
        }

        public virtual void SetDefaultValues()
        {
            _GGMIC.SetDefaultValues();
            _GGMIC.ID = 1;
        }

        public void SetValues(CGGMICCmd other)
        {
            _GGMIC = new CGGMIC(other.GGMIC);
        }

        public override bool Equals(object other)
        {
            return other is CGGMICCmd && _GGMIC.Equals(((CGGMICCmd)other).GGMIC);
        }

        public override int GetHashCode()
        {
            return _GGMIC.GetHashCode();
        }

        public virtual bool IsValid()
        {
            return true;
        }

        public virtual void GetEPACommandTypeString(ref string commandType)
        {
            commandType = ((int)Constants.EPayloadType.GGMICCmd).ToString();
        }

        public virtual void GetEPACommandPayloadLength(ref string payloadLength)
        {
            _GGMIC.GetEPAPayloadLength(ref payloadLength);
        }

        /// <summary>
        /// Any text the caller passed in is dropped; the command adds no prefix of its own.
        /// </summary>
        public virtual void GetEPACommandPayload(ref string payload)
        {
            payload = string.Empty;
            _GGMIC.GetEPACommandPayload(ref payload);
        }

        public virtual void SetEPACommandPayload(string payload)
        {
            _GGMIC.SetEPACommandPayload(payload);
        }
    }
}
