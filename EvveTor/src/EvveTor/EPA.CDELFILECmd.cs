using System;

namespace EvveTor
{
    /// <summary>
    /// The parameters of the version 7 DELFILE command, in payload order.
    /// </summary>
    public class CDELFILE : CEPABlock
    {
        public CDELFILE()
            : base(1,
                new CEPAParameter("DELFILE_FT", 1, 10, typeof(decimal)),
                new CEPAParameter("DELFILE_BXNL", 2, 10, typeof(decimal)),
                new CEPAParameter("DELFILE_BXN", 3, 129, typeof(string)),
                new CEPAParameter("DELFILE_MSGL", 4, 10, typeof(decimal)),
                new CEPAParameter("DELFILE_MSG", 5, 129, typeof(string)))
        {
        }

        public CDELFILE(CDELFILE other)
            : this()
        {
            SetValues(other);
        }

        public decimal DELFILE_FT
        {
            get { return GetValue<decimal>(0); }
            set { SetValue(0, value); }
        }

        public decimal DELFILE_BXNL
        {
            get { return GetValue<decimal>(1); }
            set { SetValue(1, value); }
        }

        public string DELFILE_BXN
        {
            get { return GetValue<string>(2); }
            set { SetValue(2, value); }
        }

        public decimal DELFILE_MSGL
        {
            get { return GetValue<decimal>(3); }
            set { SetValue(3, value); }
        }

        public string DELFILE_MSG
        {
            get { return GetValue<string>(4); }
            set { SetValue(4, value); }
        }

    }

    /// <summary>
    /// The version 7 DELFILE command: its parameter block and the EPA payload built from it.
    /// </summary>
    public class CDELFILECmd
    {
        private CDELFILE _DELFILE = new CDELFILE();

        public CDELFILECmd()
        {
            SetDefaultValues();
        }

        public CDELFILECmd(CDELFILECmd other)
            : this()
        {
            SetValues(other);
        }

        public CDELFILE DELFILE
        {
            get { return _DELFILE; }
            set { _DELFILE = value; }
        }

        public virtual void SetDefaultValues()
        {
            _DELFILE.SetDefaultValues();
            _DELFILE.ID = 1;
        }

        public void SetValues(CDELFILECmd other)
        {
            _DELFILE = new CDELFILE(other.DELFILE);
        }

        public override bool Equals(object other)
        {
            return other is CDELFILECmd && _DELFILE.Equals(((CDELFILECmd)other).DELFILE);
        }

        public override int GetHashCode()
        {
            return _DELFILE.GetHashCode();
        }

        public virtual bool IsValid()
        {
            return true;
        }

        public virtual void GetEPACommandTypeString(ref string commandType)
        {
            commandType = ((int)Constants.EPayloadType.DELFILECmd).ToString();
        }

        public virtual void GetEPACommandPayloadLength(ref string payloadLength)
        {
            _DELFILE.GetEPAPayloadLength(ref payloadLength);
        }

        /// <summary>
        /// Any text the caller passed in is dropped; the command adds no prefix of its own.
        /// </summary>
        public virtual void GetEPACommandPayload(ref string payload)
        {
            payload = string.Empty;
            _DELFILE.GetEPACommandPayload(ref payload);
        }

        public virtual void SetEPACommandPayload(string payload)
        {
            _DELFILE.SetEPACommandPayload(payload);
        }
    }
}
