using System;

namespace EvveTor
{
    /// <summary>
    /// The parameters of the version 7 SYSTEMCHECK command, in payload order.
    /// </summary>
    public class CSYSTEMCHECK : CEPABlock
    {
        public CSYSTEMCHECK()
            : base(1,
                new CEPAParameter("SYSTEMCHECK_EPT", 1, 10, typeof(decimal)),
                new CEPAParameter("SYSTEMCHECK_EPN", 2, 10, typeof(decimal)),
                new CEPAParameter("SYSTEMCHECK_MLL", 3, 10, typeof(decimal)),
                new CEPAParameter("SYSTEMCHECK_ML", 4, 129, typeof(string)),
                new CEPAParameter("SYSTEMCHECK_MSGL", 5, 10, typeof(decimal)),
                new CEPAParameter("SYSTEMCHECK_MSG", 6, 129, typeof(string)))
        {
        }

        public CSYSTEMCHECK(CSYSTEMCHECK other)
            : this()
        {
            SetValues(other);
        }

        public decimal SYSTEMCHECK_EPT
        {
            get { return GetValue<decimal>(0); }
            set { SetValue(0, value); }
        }

        public decimal SYSTEMCHECK_EPN
        {
            get { return GetValue<decimal>(1); }
            set { SetValue(1, value); }
        }

        public decimal SYSTEMCHECK_MLL
        {
            get { return GetValue<decimal>(2); }
            set { SetValue(2, value); }
        }

        public string SYSTEMCHECK_ML
        {
            get { return GetValue<string>(3); }
            set { SetValue(3, value); }
        }

        public decimal SYSTEMCHECK_MSGL
        {
            get { return GetValue<decimal>(4); }
            set { SetValue(4, value); }
        }

        public string SYSTEMCHECK_MSG
        {
            get { return GetValue<string>(5); }
            set { SetValue(5, value); }
        }

    }

    /// <summary>
    /// The version 7 SYSTEMCHECK command: its parameter block and the EPA payload built from it.
    /// </summary>
    public class CSYSTEMCHECKCmd
    {
        private CSYSTEMCHECK _SYSTEMCHECK = new CSYSTEMCHECK();

        public CSYSTEMCHECKCmd()
        {
            SetDefaultValues();
        }

        public CSYSTEMCHECKCmd(CSYSTEMCHECKCmd other)
            : this()
        {
            SetValues(other);
        }

        public CSYSTEMCHECK SYSTEMCHECK
        {
            get { return _SYSTEMCHECK; }
            set { _SYSTEMCHECK = value; }
        }

        public virtual void SetDefaultValues()
        {
            _SYSTEMCHECK.SetDefaultValues();
            _SYSTEMCHECK.ID = 1;
        }

        public void SetValues(CSYSTEMCHECKCmd other)
        {
            _SYSTEMCHECK = new CSYSTEMCHECK(other.SYSTEMCHECK);
        }

        public override bool Equals(object other)
        {
            return other is CSYSTEMCHECKCmd && _SYSTEMCHECK.Equals(((CSYSTEMCHECKCmd)other).SYSTEMCHECK);
        }

        public override int GetHashCode()
        {
            return _SYSTEMCHECK.GetHashCode();
        }

        public virtual bool IsValid()
        {
            return true;
        }

        public virtual void GetEPACommandTypeString(ref string commandType)
        {
            commandType = ((int)Constants.EPayloadType.SYSTEMCHECKCmd).ToString();
        }

        public virtual void GetEPACommandPayloadLength(ref string payloadLength)
        {
            _SYSTEMCHECK.GetEPAPayloadLength(ref payloadLength);
        }

        /// <summary>
        /// Any text the caller passed in is dropped; the command adds no prefix of its own.
        /// </summary>
        public virtual void GetEPACommandPayload(ref string payload)
        {
            payload = string.Empty;
            _SYSTEMCHECK.GetEPACommandPayload(ref payload);
        }

        public virtual void SetEPACommandPayload(string payload)
        {
            _SYSTEMCHECK.SetEPACommandPayload(payload);
        }
    }
}
