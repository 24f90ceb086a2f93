using System;

namespace EvveTor
{
    /// <summary>
    /// The parameters of the version 7 STACK command, in payload order.
    /// </summary>
    public class CSTACK : CEPABlock
    {
        public CSTACK()
            : base(1,
                new CEPAParameter("STACK_BN", 1, 10, typeof(decimal)),
                new CEPAParameter("STACK_PN", 2, 10, typeof(decimal)),
                new CEPAParameter("STACK_PVL", 3, 10, typeof(decimal)),
                new CEPAParameter("STACK_PV", 4, 129, typeof(string)),
                new CEPAParameter("STACK_MSGL", 5, 10, typeof(decimal)),
                new CEPAParameter("STACK_MSG", 6, 129, typeof(string)))
        {
        }

        public CSTACK(CSTACK other)
            : this()
        {
            SetValues(other);
        }

        public decimal STACK_BN
        {
            get { return GetValue<decimal>(0); }
            set { SetValue(0, value); }
        }

        public decimal STACK_PN
        {
            get { return GetValue<decimal>(1); }
            set { SetValue(1, value); }
        }

        public decimal STACK_PVL
        {
            get { return GetValue<decimal>(2); }
            set { SetValue(2, value); }
        }

        public string STACK_PV
        {
            get { return GetValue<string>(3); }
            set { SetValue(3, value); }
        }

        public decimal STACK_MSGL
        {
            get { return GetValue<decimal>(4); }
            set { SetValue(4, value); }
        }

        public string STACK_MSG
        {
            get { return GetValue<string>(5); }
            set { SetValue(5, value); }
        }

    }

    /// <summary>
    /// The version 7 STACK command: its parameter block and the EPA payload built from it.
    /// </summary>
    public class CSTACKCmd
    {
        private CSTACK _STACK = new CSTACK();

        public CSTACKCmd()
        {
            SetDefaultValues();
        }

        public CSTACKCmd(CSTACKCmd other)
            : this()
        {
            SetValues(other);
        }

        public CSTACK STACK
        {
            get { return _STACK; }
            set { _STACK = value; }
        }

        public virtual void SetDefaultValues()
        {
            _STACK.SetDefaultValues();
            _STACK.ID = 1;
        }

        public void SetValues(CSTACKCmd other)
        {
            _STACK = new CSTACK(other.STACK);
        }

        public override bool Equals(object other)
        {
            return other is CSTACKCmd && _STACK.Equals(((CSTACKCmd)other).STACK);
        }

        public override int GetHashCode()
        {
            return _STACK.GetHashCode();
        }

        public virtual bool IsValid()
        {
            return true;
        }

        public virtual void GetEPACommandTypeString(ref string commandType)
        {
            commandType = ((int)Constants.EPayloadType.STACKCmd).ToString();
        }

        public virtual void GetEPACommandPayloadLength(ref string payloadLength)
        {
            _STACK.GetEPAPayloadLength(ref payloadLength);
        }

        /// <summary>
        /// Any text the caller passed in is dropped; the command adds no prefix of its own.
        /// </summary>
        public virtual void GetEPACommandPayload(ref string payload)
        {
            payload = string.Empty;
            _STACK.GetEPACommandPayload(ref payload);
        }

        public virtual void SetEPACommandPayload(string payload)
        {
            _STACK.SetEPACommandPayload(payload);
        }
    }
}
