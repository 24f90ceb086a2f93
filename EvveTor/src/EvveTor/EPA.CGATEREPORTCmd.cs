using System;

namespace EvveTor
{
    /// <summary>
    /// The parameters of the version 7 GATEREPORT command, in payload order.
    /// </summary>
    public class CGATEREPORT : CEPABlock
    {
        public CGATEREPORT()
            : base(1,
                new CEPAParameter("GATEREPORT_TOV", 1, 10, typeof(decimal)),
                new CEPAParameter("GATEREPORT_BXNL", 2, 10, typeof(decimal)),
                new CEPAParameter("GATEREPORT_BXN", 3, 129, typeof(string)),
                new CEPAParameter("GATEREPORT_PVL", 4, 10, typeof(decimal)),
                new CEPAParameter("GATEREPORT_PV", 5, 129, typeof(string)))
        {
        }

        public CGATEREPORT(CGATEREPORT other)
            : this()
        {
            SetValues(other);
        }

        public decimal GATEREPORT_TOV
        {
            get { return GetValue<decimal>(0); }
            set { SetValue(0, value); }
        }

        public decimal GATEREPORT_BXNL
        {
            get { return GetValue<decimal>(1); }
            set { SetValue(1, value); }
        }

        public string GATEREPORT_BXN
        {
            get { return GetValue<string>(2); }
            set { SetValue(2, value); }
        }

        public decimal GATEREPORT_PVL
        {
            get { return GetValue<decimal>(3); }
            set { SetValue(3, value); }
        }

        public string GATEREPORT_PV
        {
            get { return GetValue<string>(4); }
            set { SetValue(4, value); }
        }

    }

    /// <summary>
    /// The version 7 GATEREPORT command: its parameter block and the EPA payload built from it.
    /// </summary>
    public class CGATEREPORTCmd
    {
        private CGATEREPORT _GATEREPORT = new CGATEREPORT();

        public CGATEREPORTCmd()
        {
            SetDefaultValues();
        }

        public CGATEREPORTCmd(CGATEREPORTCmd other)
            : this()
        {
            SetValues(other);
        }

        public CGATEREPORT GATEREPORT
        {
            get { return _GATEREPORT; }
            set { _GATEREPORT = value; }
        }

        public virtual void SetDefaultValues()
        {
            _GATEREPORT.SetDefaultValues();
            _GATEREPORT.ID = 1;
        }

        public void SetValues(CGATEREPORTCmd other)
        {
            _GATEREPORT = new CGATEREPORT(other.GATEREPORT);
        }

        public override bool Equals(object other)
        {
            return other is CGATEREPORTCmd && _GATEREPORT.Equals(((CGATEREPORTCmd)other).GATEREPORT);
        }

        public override int GetHashCode()
        {
            return _GATEREPORT.GetHashCode();
        }

        public virtual bool IsValid()
        {
            return true;
        }

        public virtual void GetEPACommandTypeString(ref string commandType)
        {
            commandType = ((int)Constants.EPayloadType.GATEREPORTCmd).ToString();
        }

        public virtual void GetEPACommandPayloadLength(ref string payloadLength)
        {
            _GATEREPORT.GetEPAPayloadLength(ref payloadLength);
        }

        /// <summary>
        /// Any text the caller passed in is dropped; the command adds no prefix of its own.
        /// </summary>
        public virtual void GetEPACommandPayload(ref string payload)
        {
            payload = string.Empty;
            _GATEREPORT.GetEPACommandPayload(ref payload);
        }

        public virtual void SetEPACommandPayload(string payload)
        {
            _GATEREPORT.SetEPACommandPayload(payload);
        }
    }
}
