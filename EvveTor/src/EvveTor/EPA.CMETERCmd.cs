using System;

namespace EvveTor
{
    /// <summary>
    /// The parameters of the version 7 METER command, in payload order.
    /// </summary>
    public class CMETER : CEPABlock
    {
        public CMETER()
            : base(1,
                new CEPAParameter("METER_EPT", 1, 10, typeof(decimal)),
                new CEPAParameter("METER_EPN", 2, 10, typeof(decimal)),
                new CEPAParameter("METER_MT", 3, 10, typeof(decimal)),
                new CEPAParameter("METER_TOV", 4, 10, typeof(decimal)),
                new CEPAParameter("METER_MSGL", 5, 10, typeof(decimal)),
                new CEPAParameter("METER_MSG", 6, 129, typeof(string)))
        {
        }

        public CMETER(CMETER other)
            : this()
        {
            SetValues(other);
        }

        public decimal METER_EPT
        {
            get { return GetValue<decimal>(0); }
            set { SetValue(0, value); }
        }

        public decimal METER_EPN
        {
            get { return GetValue<decimal>(1); }
            set { SetValue(1, value); }
        }

        public decimal METER_MT
        {
            get { return GetValue<decimal>(2); }
            set { SetValue(2, value); }
        }

        public decimal METER_TOV
        {
            get { return GetValue<decimal>(3); }
            set { SetValue(3, value); }
        }

        public decimal METER_MSGL
        {
            get { return GetValue<decimal>(4); }
            set { SetValue(4, value); }
        }

        public string METER_MSG
        {
            get { return GetValue<string>(5); }
            set { SetValue(5, value); }
        }

    }

    /// <summary>
    /// The version 7 METER command: its parameter block and the EPA payload built from it.
    /// </summary>
    public class CMETERCmd
    {
        private CMETER _METER = new CMETER();

        public CMETERCmd()
        {
            SetDefaultValues();
        }

        public CMETERCmd(CMETERCmd other)
            : this()
        {
            SetValues(other);
        }

        public CMETER METER
        {
            get { return _METER; }
            set { _METER = value; }
        }

        public virtual void SetDefaultValues()
        {
            _METER.SetDefaultValues();
            _METER.ID = 1;
        }

        public void SetValues(CMETERCmd other)
        {
            _METER = new CMETER(other.METER);
        }

        public override bool Equals(object other)
        {
            return other is CMETERCmd && _METER.Equals(((CMETERCmd)other).METER);
        }

        public override int GetHashCode()
        {
            return _METER.GetHashCode();
        }

        public virtual bool IsValid()
        {
            return true;
        }

        public virtual void GetEPACommandTypeString(ref string commandType)
        {
            commandType = ((int)Constants.EPayloadType.METERCmd).ToString();
        }

        public virtual void GetEPACommandPayloadLength(ref string payloadLength)
        {
            _METER.GetEPAPayloadLength(ref payloadLength);
        }

        /// <summary>
        /// Any text the caller passed in is dropped; the command adds no prefix of its own.
        /// </summary>
        public virtual void GetEPACommandPayload(ref string payload)
        {
            payload = string.Empty;
            _METER.GetEPACommandPayload(ref payload);
        }

        public virtual void SetEPACommandPayload(string payload)
        {
            _METER.SetEPACommandPayload(payload);
        }
    }
}
