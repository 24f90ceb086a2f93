using System;

namespace EvveTor
{
    /// <summary>
    /// The parameters of the version 7 DISC command, in payload order.
    /// </summary>
    public class CDISC : CEPABlock
    {
        public CDISC()
            : base(1,
                new CEPAParameter("DISC_LEV", 1, 10, typeof(decimal)),
                new CEPAParameter("DISC_PA", 2, 10, typeof(decimal)),
                new CEPAParameter("DISC_STL", 3, 10, typeof(decimal)),
                new CEPAParameter("DISC_ST", 4, 129, typeof(string)),
                new CEPAParameter("DISC_PVL", 5, 10, typeof(decimal)),
                new CEPAParameter("DISC_PV", 6, 129, typeof(string)),
                new CEPAParameter("DISC_MSGL", 7, 10, typeof(decimal)),
                new CEPAParameter("DISC_MSG", 8, 129, typeof(string)))
        {
        }

        public CDISC(CDISC other)
            : this()
        {
            SetValues(other);
        }

        public decimal DISC_LEV
        {
            get { return GetValue<decimal>(0); }
            set { SetValue(0, value); }
        }

        public decimal DISC_PA
        {
            get { return GetValue<decimal>(1); }
            set { SetValue(1, value); }
        }

        public decimal DISC_STL
        {
            get { return GetValue<decimal>(2); }
            set { SetValue(2, value); }
        }

        public string DISC_ST
        {
            get { return GetValue<string>(3); }
            set { SetValue(3, value); }
        }

        public decimal DISC_PVL
        {
            get { return GetValue<decimal>(4); }
            set { SetValue(4, value); }
        }

        public string DISC_PV
        {
            get { return GetValue<string>(5); }
            set { SetValue(5, value); }
        }

        public decimal DISC_MSGL
        {
            get { return GetValue<decimal>(6); }
            set { SetValue(6, value); }
        }

        public string DISC_MSG
        {
            get { return GetValue<string>(7); }
            set { SetValue(7, value); }
        }

    }

    /// <summary>
    /// The version 7 DISC command: its parameter block and the EPA payload built from it.
    /// </summary>
    public class CDISCCmd
    {
        private CDISC _DISC = new CDISC();

        public CDISCCmd()
        {
            SetDefaultValues();
        }

        public CDISCCmd(CDISCCmd other)
            : this()
        {
            SetValues(other);
        }

        public CDISC DISC
        {
            get { return _DISC; }
            set { _DISC = value; }
        }

        public virtual void SetDefaultValues()
        {
            _DISC.SetDefaultValues();
            _DISC.ID = 1;
        }

        public void SetValues(CDISCCmd other)
        {
            _DISC = new CDISC(other.DISC);
        }

        public override bool Equals(object other)
        {
            return other is CDISCCmd && _DISC.Equals(((CDISCCmd)other).DISC);
        }

        public override int GetHashCode()
        {
            return _DISC.GetHashCode();
        }

        public virtual bool IsValid()
        {
            return true;
        }

        public virtual void GetEPACommandTypeString(ref string commandType)
        {
            commandType = ((int)Constants.EPayloadType.DISCCmd).ToString();
        }

        public virtual void GetEPACommandPayloadLength(ref string payloadLength)
        {
            _DISC.GetEPAPayloadLength(ref payloadLength);
        }

        /// <summary>
        /// Any text the caller passed in is dropped; the command adds no prefix of its own.
        /// </summary>
        public virtual void GetEPACommandPayload(ref string payload)
        {
            payload = string.Empty;
            _DISC.GetEPACommandPayload(ref payload);
        }

        public virtual void SetEPACommandPayload(string payload)
        {
            _DISC.SetEPACommandPayload(payload);
        }
    }
}
