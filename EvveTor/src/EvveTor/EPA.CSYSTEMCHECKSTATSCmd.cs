using System;

namespace EvveTor
{
    /// <summary>
    /// The parameters of the version 7 SYSTEMCHECKSTATS command, in payload order.
    /// </summary>
    public class CSYSTEMCHECKSTATS : CEPABlock
    {
        public CSYSTEMCHECKSTATS()
            : base(1,
                new CEPAParameter("SYSTEMCHECKSTATS_EPT", 1, 10, typeof(decimal)),
                new CEPAParameter("SYSTEMCHECKSTATS_EPN", 2, 10, typeof(decimal)),
                new CEPAParameter("SYSTEMCHECKSTATS_SVL", 3, 10, typeof(decimal)),
                new CEPAParameter("SYSTEMCHECKSTATS_SV", 4, 129, typeof(string)),
                new CEPAParameter("SYSTEMCHECKSTATS_MSGL", 5, 10, typeof(decimal)),
                new CEPAParameter("SYSTEMCHECKSTATS_MSG", 6, 129, typeof(string)))
        {
        }

        public CSYSTEMCHECKSTATS(CSYSTEMCHECKSTATS other)
            : this()
        {
            SetValues(other);
        }

        public decimal SYSTEMCHECKSTATS_EPT
        {
            get { return GetValue<decimal>(0); }
            set { SetValue(0, value); }
        }

        public decimal SYSTEMCHECKSTATS_EPN
        {
            get { return GetValue<decimal>(1); }
            set { SetValue(1, value); }
        }

        public decimal SYSTEMCHECKSTATS_SVL
        {
            get { return GetValue<decimal>(2); }
            set { SetValue(2, value); }
        }

        public string SYSTEMCHECKSTATS_SV
        {
            get { return GetValue<string>(3); }
            set { SetValue(3, value); }
        }

        public decimal SYSTEMCHECKSTATS_MSGL
        {
            get { return GetValue<decimal>(4); }
            set { SetValue(4, value); }
        }

        public string SYSTEMCHECKSTATS_MSG
        {
            get { return GetValue<string>(5); }
            set { SetValue(5, value); }
        }

    }

    /// <summary>
    /// The version 7 SYSTEMCHECKSTATS command: its parameter block and the EPA payload built from it.
    /// </summary>
    public class CSYSTEMCHECKSTATSCmd
    {
        private CSYSTEMCHECKSTATS _SYSTEMCHECKSTATS = new CSYSTEMCHECKSTATS();

        public CSYSTEMCHECKSTATSCmd()
        {
            SetDefaultValues();
        }

        public CSYSTEMCHECKSTATSCmd(CSYSTEMCHECKSTATSCmd other)
            : this()
        {
            SetValues(other);
        }

        public CSYSTEMCHECKSTATS SYSTEMCHECKSTATS
        {
            get { return _SYSTEMCHECKSTATS; }
            set { _SYSTEMCHECKSTATS = value; }
        }

        public virtual void SetDefaultValues()
        {
            _SYSTEMCHECKSTATS.SetDefaultValues();
            _SYSTEMCHECKSTATS.ID = 1;
        }

        public void SetValues(CSYSTEMCHECKSTATSCmd other)
        {
            _SYSTEMCHECKSTATS = new CSYSTEMCHECKSTATS(other.SYSTEMCHECKSTATS);
        }

        public override bool Equals(object other)
        {
            return other is CSYSTEMCHECKSTATSCmd && _SYSTEMCHECKSTATS.Equals(((CSYSTEMCHECKSTATSCmd)other).SYSTEMCHECKSTATS);
        }

        public override int GetHashCode()
        {
            return _SYSTEMCHECKSTATS.GetHashCode();
        }

        public virtual bool IsValid()
        {
            return true;
        }

        public virtual void GetEPACommandTypeString(ref string commandType)
        {
            commandType = ((int)Constants.EPayloadType.SYSTEMCHECKSTATSCmd).ToString();
        }

        public virtual void GetEPACommandPayloadLength(ref string payloadLength)
        {
            _SYSTEMCHECKSTATS.GetEPAPayloadLength(ref payloadLength);
        }

        /// <summary>
        /// Any text the caller passed in is dropped; the command adds no prefix of its own.
        /// </summary>
        public virtual void GetEPACommandPayload(ref string payload)
        {
            payload = string.Empty;
            _SYSTEMCHECKSTATS.GetEPACommandPayload(ref payload);
        }

        public virtual void SetEPACommandPayload(string payload)
        {
            _SYSTEMCHECKSTATS.SetEPACommandPayload(payload);
        }
    }
}
