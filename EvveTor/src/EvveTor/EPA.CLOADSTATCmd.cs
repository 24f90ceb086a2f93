using System;

namespace EvveTor
{
    /// <summary>
    /// The parameters of the version 7 LOADSTAT command, in payload order.
    /// </summary>
    public class CLOADSTAT : CEPABlock
    {
        public CLOADSTAT()
            : base(1,
                new CEPAParameter("LOADSTAT_FT", 1, 10, typeof(decimal)),
                new CEPAParameter("LOADSTAT_BXNL", 2, 10, typeof(decimal)),
                new CEPAParameter("LOADSTAT_BXN", 3, 129, typeof(string)),
                new CEPAParameter("LOADSTAT_PVL", 4, 10, typeof(decimal)),
                new CEPAParameter("LOADSTAT_PV", 5, 129, typeof(string)),
                new CEPAParameter("LOADSTAT_MSGL", 6, 10, typeof(decimal)),
                new CEPAParameter("LOADSTAT_MSG", 7, 129, typeof(string)))
        {
        }

        public CLOADSTAT(CLOADSTAT other)
            : this()
        {
            SetValues(other);
        }

        public decimal LOADSTAT_FT
        {
            get { return GetValue<decimal>(0); }
            set { SetValue(0, value); }
        }

        public decimal LOADSTAT_BXNL
        {
            get { return GetValue<decimal>(1); }
            set { SetValue(1, value); }
        }

        public string LOADSTAT_BXN
        {
            get { return GetValue<string>(2); }
            set { SetValue(2, value); }
        }

        public decimal LOADSTAT_PVL
        {
            get { return GetValue<decimal>(3); }
            set { SetValue(3, value); }
        }

        public string LOADSTAT_PV
        {
            get { return GetValue<string>(4); }
            set { SetValue(4, value); }
        }

        public decimal LOADSTAT_MSGL
        {
            get { return GetValue<decimal>(5); }
            set { SetValue(5, value); }
        }

        public string LOADSTAT_MSG
        {
            get { return GetValue<string>(6); }
            set { SetValue(6, value); }
        }

    }

    /// <summary>
    /// The version 7 LOADSTAT command: its parameter block and the EPA payload built from it.
    /// </summary>
    public class CLOADSTATCmd
    {
        private CLOADSTAT _LOADSTAT = new CLOADSTAT();

        public CLOADSTATCmd()
        {
            SetDefaultValues();
        }

        public CLOADSTATCmd(CLOADSTATCmd other)
            : this()
        {
            SetValues(other);
        }

        public CLOADSTAT LOADSTAT
        {
            get { return _LOADSTAT; }
            set { _LOADSTAT = value; }
        }

        public virtual void SetDefaultValues()
        {
            _LOADSTAT.SetDefaultValues();
            _LOADSTAT.ID = 1;
        }

        public void SetValues(CLOADSTATCmd other)
        {
            _LOADSTAT = new CLOADSTAT(other.LOADSTAT);
        }

        public override bool Equals(object other)
        {
            return other is CLOADSTATCmd && _LOADSTAT.Equals(((CLOADSTATCmd)other).LOADSTAT);
        }

        public override int GetHashCode()
        {
            return _LOADSTAT.GetHashCode();
        }

        public virtual bool IsValid()
        {
            return true;
        }

        public virtual void GetEPACommandTypeString(ref string commandType)
        {
            commandType = ((int)Constants.EPayloadType.LOADSTATCmd).ToString();
        }

        public virtual void GetEPACommandPayloadLength(ref string payloadLength)
        {
            _LOADSTAT.GetEPAPayloadLength(ref payloadLength);
        }

        /// <summary>
        /// Any text the caller passed in is dropped; the command adds no prefix of its own.
        /// </summary>
        public virtual void GetEPACommandPayload(ref string payload)
        {
            payload = string.Empty;
            _LOADSTAT.GetEPACommandPayload(ref payload);
        }

        public virtual void SetEPACommandPayload(string payload)
        {
            _LOADSTAT.SetEPACommandPayload(payload);
        }
    }
}
