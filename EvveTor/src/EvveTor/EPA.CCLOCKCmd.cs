using System;

namespace EvveTor
{
    /// <summary>
    /// The parameters of the version 7 CLOCK command, in payload order.
    /// </summary>
    public class CCLOCK : CEPABlock
    {
        public CCLOCK()
            : base(1,
                new CEPAParameter("CLOCK_YRL", 1, 10, typeof(decimal)),
                new CEPAParameter("CLOCK_YR", 2, 129, typeof(string)),
                new CEPAParameter("CLOCK_MONL", 3, 10, typeof(decimal)),
                new CEPAParameter("CLOCK_MON", 4, 129, typeof(string)),
                new CEPAParameter("CLOCK_DAYL", 5, 10, typeof(decimal)),
                new CEPAParameter("CLOCK_DAY", 6, 129, typeof(string)),
                new CEPAParameter("CLOCK_HRL", 7, 10, typeof(decimal)),
                new CEPAParameter("CLOCK_HR", 8, 129, typeof(string)),
                new CEPAParameter("CLOCK_MNL", 9, 10, typeof(decimal)),
                new CEPAParameter("CLOCK_MN", 10, 129, typeof(string)),
                new CEPAParameter("CLOCK_SECL", 11, 10, typeof(decimal)),
                new CEPAParameter("CLOCK_SEC", 12, 129, typeof(string)),
                new CEPAParameter("CLOCK_MSGL", 13, 10, typeof(decimal)),
                new CEPAParameter("CLOCK_MSG", 14, 129, typeof(string)))
        {
        }

        public CCLOCK(CCLOCK other)
            : this()
        {
            SetValues(other);
        }

        public decimal CLOCK_YRL
        {
            get { return GetValue<decimal>(0); }
            set { SetValue(0, value); }
        }

        public string CLOCK_YR
        {
            get { return GetValue<string>(1); }
            set { SetValue(1, value); }
        }

        public decimal CLOCK_MONL
        {
            get { return GetValue<decimal>(2); }
            set { SetValue(2, value); }
        }

        public string CLOCK_MON
        {
            get { return GetValue<string>(3); }
            set { SetValue(3, value); }
        }

        public decimal CLOCK_DAYL
        {
            get { return GetValue<decimal>(4); }
            set { SetValue(4, value); }
        }

        public string CLOCK_DAY
        {
            get { return GetValue<string>(5); }
            set { SetValue(5, value); }
        }

        public decimal CLOCK_HRL
        {
            get { return GetValue<decimal>(6); }
            set { SetValue(6, value); }
        }

        public string CLOCK_HR
        {
            get { return GetValue<string>(7); }
            set { SetValue(7, value); }
        }

        public decimal CLOCK_MNL
        {
            get { return GetValue<decimal>(8); }
            set { SetValue(8, value); }
        }

        public string CLOCK_MN
        {
            get { return GetValue<string>(9); }
            set { SetValue(9, value); }
        }

        public decimal CLOCK_SECL
        {
            get { return GetValue<decimal>(10); }
            set { SetValue(10, value); }
        }

        public string CLOCK_SEC
        {
            get { return GetValue<string>(11); }
            set { SetValue(11, value); }
        }

        public decimal CLOCK_MSGL
        {
            get { return GetValue<decimal>(12); }
            set { SetValue(12, value); }
        }

        public string CLOCK_MSG
        {
            get { return GetValue<string>(13); }
            set { SetValue(13, value); }
        }

    }

    /// <summary>
    /// The version 7 CLOCK command: its parameter block and the EPA payload built from it.
    /// </summary>
    public class CCLOCKCmd
    {
        private CCLOCK _CLOCK = new CCLOCK();

        public CCLOCKCmd()
        {
            SetDefaultValues();
        }

        public CCLOCKCmd(CCLOCKCmd other)
            : this()
        {
            SetValues(other);
        }

        public CCLOCK CLOCK
        {
            get { return _CLOCK; }
            set { _CLOCK = value; }
        }

        public virtual void SetDefaultValues()
        {
            _CLOCK.SetDefaultValues();
            _CLOCK.ID = 1;
        }

        public void SetValues(CCLOCKCmd other)
        {
            _CLOCK = new CCLOCK(other.CLOCK);
        }

        public override bool Equals(object other)
        {
            return other is CCLOCKCmd && _CLOCK.Equals(((CCLOCKCmd)other).CLOCK);
        }

        public override int GetHashCode()
        {
            return _CLOCK.GetHashCode();
        }

        public virtual bool IsValid()
        {
            return true;
        }

        public virtual void GetEPACommandTypeString(ref string commandType)
        {
            commandType = ((int)Constants.EPayloadType.CLOCKCmd).ToString();
        }

        public virtual void GetEPACommandPayloadLength(ref string payloadLength)
        {
            _CLOCK.GetEPAPayloadLength(ref payloadLength);
        }

        /// <summary>
        /// Any text the caller passed in is dropped; the command adds no prefix of its own.
        /// </summary>
        public virtual void GetEPACommandPayload(ref string payload)
        {
            payload = string.Empty;
            _CLOCK.GetEPACommandPayload(ref payload);
        }

        public virtual void SetEPACommandPayload(string payload)
        {
            _CLOCK.SetEPACommandPayload(payload);
        }
    }
}
