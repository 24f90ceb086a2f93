using System;

namespace EvveTor
{
    /// <summary>
    /// The parameters of the version 7 FACTORYDEFAULT command, in payload order.
    /// </summary>
    public class CFACTORYDEFAULT : CEPABlock
    {
        public CFACTORYDEFAULT()
            : base(1,
                new CEPAParameter("FACTORYDEFAULT_BXNL", 1, 10, typeof(decimal)),
                new CEPAParameter("FACTORYDEFAULT_BXN", 2, 129, typeof(string)),
                new CEPAParameter("FACTORYDEFAULT_MSGL", 3, 10, typeof(decimal)),
                new CEPAParameter("FACTORYDEFAULT_MSG", 4, 129, typeof(string)))
        {
        }

        public CFACTORYDEFAULT(CFACTORYDEFAULT other)
            : this()
        {
            SetValues(other);
        }

        public decimal FACTORYDEFAULT_BXNL
        {
            get { return GetValue<decimal>(0); }
            set { SetValue(0, value); }
        }

        public string FACTORYDEFAULT_BXN
        {
            get { return GetValue<string>(1); }
            set { SetValue(1, value); }
        }

        public decimal FACTORYDEFAULT_MSGL
        {
            get { return GetValue<decimal>(2); }
            set { SetValue(2, value); }
        }

        public string FACTORYDEFAULT_MSG
        {
            get { return GetValue<string>(3); }
            set { SetValue(3, value); }
        }

    }

    /// <summary>
    /// The version 7 FACTORYDEFAULT command: its parameter block and the EPA payload built from it.
    /// </summary>
    public class CFACTORYDEFAULTCmd
    {
        private CFACTORYDEFAULT _FACTORYDEFAULT = new CFACTORYDEFAULT();

        public CFACTORYDEFAULTCmd()
        {
            SetDefaultValues();
        }

        public CFACTORYDEFAULTCmd(CFACTORYDEFAULTCmd other)
            : this()
        {
            SetValues(other);
        }

        public CFACTORYDEFAULT FACTORYDEFAULT
        {
            get { return _FACTORYDEFAULT; }
            set { _FACTORYDEFAULT = value; }
        }

        public virtual void SetDefaultValues()
        {
            _FACTORYDEFAULT.SetDefaultValues();
            _FACTORYDEFAULT.ID = 1;
        }

        public void SetValues(CFACTORYDEFAULTCmd other)
        {
            _FACTORYDEFAULT = new CFACTORYDEFAULT(other.FACTORYDEFAULT);
        }

        public override bool Equals(object other)
        {
            return other is CFACTORYDEFAULTCmd && _FACTORYDEFAULT.Equals(((CFACTORYDEFAULTCmd)other).FACTORYDEFAULT);
        }

        public override int GetHashCode()
        {
            return _FACTORYDEFAULT.GetHashCode();
        }

        public virtual bool IsValid()
        {
            return true;
        }

        public virtual void GetEPACommandTypeString(ref string commandType)
        {
            commandType = ((int)Constants.EPayloadType.FACTORYDEFAULTCmd).ToString();
        }

        public virtual void GetEPACommandPayloadLength(ref string payloadLength)
        {
            _FACTORYDEFAULT.GetEPAPayloadLength(ref payloadLength);
        }

        /// <summary>
        /// Any text the caller passed in is dropped; the command adds no prefix of its own.
        /// </summary>
        public virtual void GetEPACommandPayload(ref string payload)
        {
            payload = string.Empty;
            _FACTORYDEFAULT.GetEPACommandPayload(ref payload);
        }

        public virtual void SetEPACommandPayload(string payload)
        {
            _FACTORYDEFAULT.SetEPACommandPayload(payload);
        }
    }
}
