using System;

namespace EvveTor
{
    /// <summary>
    /// The parameters of the version 7 FILTER command, in payload order.
    /// </summary>
    public class CFILTER : CEPABlock
    {
        public CFILTER()
            : base(1,
                new CEPAParameter("FILTER_EPT", 1, 10, typeof(decimal)),
                new CEPAParameter("FILTER_EPN", 2, 10, typeof(decimal)),
                new CEPAParameter("FILTER_FTL", 3, 10, typeof(decimal)),
                new CEPAParameter("FILTER_FT", 4, 129, typeof(string)),
                new CEPAParameter("FILTER_SLOPEL", 5, 10, typeof(decimal)),
                new CEPAParameter("FILTER_SLOPE", 6, 129, typeof(string)),
                new CEPAParameter("FILTER_SFTL", 7, 10, typeof(decimal)),
                new CEPAParameter("FILTER_SFT", 8, 129, typeof(string)),
                new CEPAParameter("FILTER_BWL", 9, 10, typeof(decimal)),
                new CEPAParameter("FILTER_BW", 10, 129, typeof(string)),
                new CEPAParameter("FILTER_FCYL", 11, 10, typeof(decimal)),
                new CEPAParameter("FILTER_FCY", 12, 129, typeof(string)),
                new CEPAParameter("FILTER_FEL", 13, 10, typeof(decimal)),
                new CEPAParameter("FILTER_FE", 14, 129, typeof(string)),
                new CEPAParameter("FILTER_FN", 15, 10, typeof(decimal)),
                new CEPAParameter("FILTER_GAINL", 16, 10, typeof(decimal)),
                new CEPAParameter("FILTER_GAIN", 17, 129, typeof(string)),
                new CEPAParameter("FILTER_GNL", 18, 10, typeof(decimal)),
                new CEPAParameter("FILTER_GN", 19, 129, typeof(string)),
                new CEPAParameter("FILTER_MSGL", 20, 10, typeof(decimal)),
                new CEPAParameter("FILTER_MSG", 21, 129, typeof(string)))
        {
        }

        public CFILTER(CFILTER other)
            : this()
        {
            SetValues(other);
        }

        public decimal FILTER_EPT
        {
            get { return GetValue<decimal>(0); }
            set { SetValue(0, value); }
        }

        public decimal FILTER_EPN
        {
            get { return GetValue<decimal>(1); }
            set { SetValue(1, value); }
        }

        public decimal FILTER_FTL
        {
            get { return GetValue<decimal>(2); }
            set { SetValue(2, value); }
        }

        public string FILTER_FT
        {
            get { return GetValue<string>(3); }
            set { SetValue(3, value); }
        }

        public decimal FILTER_SLOPEL
        {
            get { return GetValue<decimal>(4); }
            set { SetValue(4, value); }
        }

        public string FILTER_SLOPE
        {
            get { return GetValue<string>(5); }
            set { SetValue(5, value); }
        }

        public decimal FILTER_SFTL
        {
            get { return GetValue<decimal>(6); }
            set { SetValue(6, value); }
        }

        public string FILTER_SFT
        {
            get { return GetValue<string>(7); }
            set { SetValue(7, value); }
        }

        public decimal FILTER_BWL
        {
            get { return GetValue<decimal>(8); }
            set { SetValue(8, value); }
        }

        public string FILTER_BW
        {
            get { return GetValue<string>(9); }
            set { SetValue(9, value); }
        }

        public decimal FILTER_FCYL
        {
            get { return GetValue<decimal>(10); }
            set { SetValue(10, value); }
        }

        public string FILTER_FCY
        {
            get { return GetValue<string>(11); }
            set { SetValue(11, value); }
        }

        public decimal FILTER_FEL
        {
            get { return GetValue<decimal>(12); }
            set { SetValue(12, value); }
        }

        public string FILTER_FE
        {
            get { return GetValue<string>(13); }
            set { SetValue(13, value); }
        }

        public decimal FILTER_FN
        {
            get { return GetValue<decimal>(14); }
            set { SetValue(14, value); }
        }

        public decimal FILTER_GAINL
        {
            get { return GetValue<decimal>(15); }
            set { SetValue(15, value); }
        }

        public string FILTER_GAIN
        {
            get { return GetValue<string>(16); }
            set { SetValue(16, value); }
        }

        public decimal FILTER_GNL
        {
            get { return GetValue<decimal>(17); }
            set { SetValue(17, value); }
        }

        public string FILTER_GN
        {
            get { return GetValue<string>(18); }
            set { SetValue(18, value); }
        }

        public decimal FILTER_MSGL
        {
            get { return GetValue<decimal>(19); }
            set { SetValue(19, value); }
        }

        public string FILTER_MSG
        {
            get { return GetValue<string>(20); }
            set { SetValue(20, value); }
        }

    }

    /// <summary>
    /// The version 7 FILTER command: its parameter block and the EPA payload built from it.
    /// </summary>
    public class CFILTERCmd
    {
        private CFILTER _FILTER = new CFILTER();

        public CFILTERCmd()
        {
            SetDefaultValues();
        }

        public CFILTERCmd(CFILTERCmd other)
            : this()
        {
            SetValues(other);
        }

        public CFILTER FILTER
        {
            get { return _FILTER; }
            set { _FILTER = value; }
        }

        public virtual void SetDefaultValues()
        {
            _FILTER.SetDefaultValues();
            _FILTER.ID = 1;
        }

        public void SetValues(CFILTERCmd other)
        {
            _FILTER = new CFILTER(other.FILTER);
        }

        public override bool Equals(object other)
        {
            return other is CFILTERCmd && _FILTER.Equals(((CFILTERCmd)other).FILTER);
        }

        public override int GetHashCode()
        {
            return _FILTER.GetHashCode();
        }

        public virtual bool IsValid()
        {
            return true;
        }

        public virtual void GetEPACommandTypeString(ref string commandType)
        {
            commandType = ((int)Constants.EPayloadType.FILTERCmd).ToString();
        }

        public virtual void GetEPACommandPayloadLength(ref string payloadLength)
        {
            _FILTER.GetEPAPayloadLength(ref payloadLength);
        }

        /// <summary>
        /// Any text the caller passed in is dropped; the command adds no prefix of its own.
        /// </summary>
        public virtual void GetEPACommandPayload(ref string payload)
        {
            payload = string.Empty;
            _FILTER.GetEPACommandPayload(ref payload);
        }

        public virtual void SetEPACommandPayload(string payload)
        {
            _FILTER.SetEPACommandPayload(payload);
        }
    }
}
