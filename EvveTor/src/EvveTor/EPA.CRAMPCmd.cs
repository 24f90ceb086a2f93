using System;

namespace EvveTor
{
    /// <summary>
    /// The parameters of the version 7 RAMP command, in payload order.
    /// </summary>
    public class CRAMP : CEPABlock
    {
        public CRAMP()
            : base(1,
                new CEPAParameter("RAMP_EPT", 1, 10, typeof(decimal)),
                new CEPAParameter("RAMP_EPN", 2, 10, typeof(decimal)),
                new CEPAParameter("RAMP_PVGL", 3, 10, typeof(decimal)),
                new CEPAParameter("RAMP_PVG", 4, 129, typeof(string)),
                new CEPAParameter("RAMP_PVR", 5, 10, typeof(decimal)),
                new CEPAParameter("RAMP_GNL", 6, 10, typeof(decimal)),
                new CEPAParameter("RAMP_GN", 7, 129, typeof(string)),
                new CEPAParameter("RAMP_MSGL", 8, 10, typeof(decimal)),
                new CEPAParameter("RAMP_MSG", 9, 129, typeof(string)))
        {
        }

        public CRAMP(CRAMP other)
            : this()
        {
            SetValues(other);
        }

        public decimal RAMP_EPT
        {
            get { return GetValue<decimal>(0); }
            set { SetValue(0, value); }
        }

        public decimal RAMP_EPN
        {
            get { return GetValue<decimal>(1); }
            set { SetValue(1, value); }
        }

        public decimal RAMP_PVGL
        {
            get { return GetValue<decimal>(2); }
            set { SetValue(2, value); }
        }

        public string RAMP_PVG
        {
            get { return GetValue<string>(3); }
            set { SetValue(3, value); }
        }

        public decimal RAMP_PVR
        {
            get { return GetValue<decimal>(4); }
            set { SetValue(4, value); }
        }

        public decimal RAMP_GNL
        {
            get { return GetValue<decimal>(5); }
            set { SetValue(5, value); }
        }

        public string RAMP_GN
        {
            get { return GetValue<string>(6); }
            set { SetValue(6, value); }
        }

        public decimal RAMP_MSGL
        {
            get { return GetValue<decimal>(7); }
            set { SetValue(7, value); }
        }

        public string RAMP_MSG
        {
            get { return GetValue<string>(8); }
            set { SetValue(8, value); }
        }

    }

    /// <summary>
    /// The version 7 RAMP command: its parameter block and the EPA payload built from it.
    /// </summary>
    public class CRAMPCmd
    {
        private CRAMP _RAMP = new CRAMP();

        public CRAMPCmd()
        {
            SetDefaultValues();
        }

        public CRAMPCmd(CRAMPCmd other)
            : this()
        {
            SetValues(other);
        }

        public CRAMP RAMP
        {
            get { return _RAMP; }
            set { _RAMP = value; }
        }

        public virtual void SetDefaultValues()
        {
            _RAMP.SetDefaultValues();
            _RAMP.ID = 1;
        }

        public void SetValues(CRAMPCmd other)
        {
            _RAMP = new CRAMP(other.RAMP);
        }

        public override bool Equals(object other)
        {
            return other is CRAMPCmd && _RAMP.Equals(((CRAMPCmd)other).RAMP);
        }

        public override int GetHashCode()
        {
            return _RAMP.GetHashCode();
        }

        public virtual bool IsValid()
        {
            return true;
        }

        public virtual void GetEPACommandTypeString(ref string commandType)
        {
            commandType = ((int)Constants.EPayloadType.RAMPCmd).ToString();
        }

        public virtual void GetEPACommandPayloadLength(ref string payloadLength)
        {
            _RAMP.GetEPAPayloadLength(ref payloadLength);
        }

        /// <summary>
        /// Any text the caller passed in is dropped; the command adds no prefix of its own.
        /// </summary>
        public virtual void GetEPACommandPayload(ref string payload)
        {
            payload = string.Empty;
            _RAMP.GetEPACommandPayload(ref payload);
        }

        public virtual void SetEPACommandPayload(string payload)
        {
            _RAMP.SetEPACommandPayload(payload);
        }
    }
}
