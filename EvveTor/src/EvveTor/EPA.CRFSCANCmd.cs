using System;

namespace EvveTor
{
    /// <summary>
    /// The parameters of the version 7 RFSCAN command, in payload order.
    /// </summary>
    public class CRFSCAN : CEPABlock
    {
        public CRFSCAN()
            : base(1,
                new CEPAParameter("RFSCAN_EPT", 1, 10, typeof(decimal)),
                new CEPAParameter("RFSCAN_EPN", 2, 10, typeof(decimal)),
                new CEPAParameter("RFSCAN_TOV", 3, 10, typeof(decimal)),
                new CEPAParameter("RFSCAN_MSGL", 4, 10, typeof(decimal)),
                new CEPAParameter("RFSCAN_MSG", 5, 129, typeof(string)))
        {
        }

        public CRFSCAN(CRFSCAN other)
            : this()
        {
            SetValues(other);
        }

        public decimal RFSCAN_EPT
        {
            get { return GetValue<decimal>(0); }
            set { SetValue(0, value); }
        }

        public decimal RFSCAN_EPN
        {
            get { return GetValue<decimal>(1); }
            set { SetValue(1, value); }
        }

        public decimal RFSCAN_TOV
        {
            get { return GetValue<decimal>(2); }
            set { SetValue(2, value); }
        }

        public decimal RFSCAN_MSGL
        {
            get { return GetValue<decimal>(3); }
            set { SetValue(3, value); }
        }

        public string RFSCAN_MSG
        {
            get { return GetValue<string>(4); }
            set { SetValue(4, value); }
        }

    }

    /// <summary>
    /// The version 7 RFSCAN command: its parameter block and the EPA payload built from it.
    /// </summary>
    public class CRFSCANCmd
    {
        private CRFSCAN _RFSCAN = new CRFSCAN();

        public CRFSCANCmd()
        {
            SetDefaultValues();
        }

        public CRFSCANCmd(CRFSCANCmd other)
            : this()
        {
            SetValues(other);
        }

        public CRFSCAN RFSCAN
        {
            get { return _RFSCAN; }
            set { _RFSCAN = value; }
        }

        public virtual void SetDefaultValues()
        {
            _RFSCAN.SetDefaultValues();
            _RFSCAN.ID = 1;
        }

        public void SetValues(CRFSCANCmd other)
        {
            _RFSCAN = new CRFSCAN(other.RFSCAN);
        }

        public override bool Equals(object other)
        {
            return other is CRFSCANCmd && _RFSCAN.Equals(((CRFSCANCmd)other).RFSCAN);
        }

        public override int GetHashCode()
        {
            return _RFSCAN.GetHashCode();
        }

        public virtual bool IsValid()
        {
            return true;
        }

        public virtual void GetEPACommandTypeString(ref string commandType)
        {
            commandType = ((int)Constants.EPayloadType.RFSCANCmd).ToString();
        }

        public virtual void GetEPACommandPayloadLength(ref string payloadLength)
        {
            _RFSCAN.GetEPAPayloadLength(ref payloadLength);
        }

        /// <summary>
        /// Any text the caller passed in is dropped; the command adds no prefix of its own.
        /// </summary>
        public virtual void GetEPACommandPayload(ref string payload)
        {
            payload = string.Empty;
            _RFSCAN.GetEPACommandPayload(ref payload);
        }

        public virtual void SetEPACommandPayload(string payload)
        {
            _RFSCAN.SetEPACommandPayload(payload);
        }
    }
}
