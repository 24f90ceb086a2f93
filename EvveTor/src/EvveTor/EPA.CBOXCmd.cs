using System;

namespace EvveTor
{
    /// <summary>
    /// The parameters of the version 7 BOX command, in payload order.
    /// </summary>
    public class CBOX : CEPABlock
    {
        public CBOX()
            : base(1,
                new CEPAParameter("BOX_BN", 1, 10, typeof(decimal)),
                new CEPAParameter("BOX_PN", 2, 10, typeof(decimal)),
                new CEPAParameter("BOX_BXNL", 3, 10, typeof(decimal)),
                new CEPAParameter("BOX_BXN", 4, 129, typeof(string)),
                new CEPAParameter("BOX_PVL", 5, 10, typeof(decimal)),
                new CEPAParameter("BOX_PV", 6, 129, typeof(string)),
                new CEPAParameter("BOX_MSGL", 7, 10, typeof(decimal)),
                new CEPAParameter("BOX_MSG", 8, 129, typeof(string)))
        {
        }

        public CBOX(CBOX other)
            : this()
        {
            SetValues(other);
        }

        public decimal BOX_BN
        {
            get { return GetValue<decimal>(0); }
            set { SetValue(0, value); }
        }

        public decimal BOX_PN
        {
            get { return GetValue<decimal>(1); }
            set { SetValue(1, value); }
        }

        public decimal BOX_BXNL
        {
            get { return GetValue<decimal>(2); }
            set { SetValue(2, value); }
        }

        public string BOX_BXN
        {
            get { return GetValue<string>(3); }
            set { SetValue(3, value); }
        }

        public decimal BOX_PVL
        {
            get { return GetValue<decimal>(4); }
            set { SetValue(4, value); }
        }

        public string BOX_PV
        {
            get { return GetValue<string>(5); }
            set { SetValue(5, value); }
        }

        public decimal BOX_MSGL
        {
            get { return GetValue<decimal>(6); }
            set { SetValue(6, value); }
        }

        public string BOX_MSG
        {
            get { return GetValue<string>(7); }
            set { SetValue(7, value); }
        }

    }

    /// <summary>
    /// The version 7 BOX command: its parameter block and the EPA payload built from it.
    /// </summary>
    public class CBOXCmd
    {
        private CBOX _BOX = new CBOX();

        public CBOXCmd()
        {
            SetDefaultValues();
        }

        public CBOXCmd(CBOXCmd other)
            : this()
        {
            SetValues(other);
        }

        public CBOX BOX
        {
            get { return _BOX; }
            set { _BOX = value; }
        }

        public virtual void SetDefaultValues()
        {
            _BOX.SetDefaultValues();
            _BOX.ID = 1;
        }

        public void SetValues(CBOXCmd other)
        {
            _BOX = new CBOX(other.BOX);
        }

        public override bool Equals(object other)
        {
            return other is CBOXCmd && _BOX.Equals(((CBOXCmd)other).BOX);
        }

        public override int GetHashCode()
        {
            return _BOX.GetHashCode();
        }

        public virtual bool IsValid()
        {
            return true;
        }

        public virtual void GetEPACommandTypeString(ref string commandType)
        {
            commandType = ((int)Constants.EPayloadType.BOXCmd).ToString();
        }

        public virtual void GetEPACommandPayloadLength(ref string payloadLength)
        {
            _BOX.GetEPAPayloadLength(ref payloadLength);
        }

        /// <summary>
        /// Any text the caller passed in is dropped; the command adds no prefix of its own.
        /// </summary>
        public virtual void GetEPACommandPayload(ref string payload)
        {
            payload = string.Empty;
            _BOX.GetEPACommandPayload(ref payload);
        }

        public virtual void SetEPACommandPayload(string payload)
        {
            _BOX.SetEPACommandPayload(payload);
        }
    }
}
