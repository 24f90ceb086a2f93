using System;

namespace EvveTor
{
    /// <summary>
    /// The parameters of the version 7 LEVEL command, in payload order.
    /// </summary>
    public class CLEVEL : CEPABlock
    {
        public CLEVEL()
            : base(1,
                new CEPAParameter("LEVEL_EPT", 1, 10, typeof(decimal)),
                new CEPAParameter("LEVEL_EPN", 2, 10, typeof(decimal)),
                new CEPAParameter("LEVEL_MT", 3, 10, typeof(decimal)),
                new CEPAParameter("LEVEL_TOV", 4, 10, typeof(decimal)),
                new CEPAParameter("LEVEL_PVL", 5, 10, typeof(decimal)),
                new CEPAParameter("LEVEL_PV", 6, 129, typeof(string)),
                new CEPAParameter("LEVEL_MSGL", 7, 10, typeof(decimal)),
                new CEPAParameter("LEVEL_MSG", 8, 129, typeof(string)))
        {
        }

        public CLEVEL(CLEVEL other)
            : this()
        {
            SetValues(other);
        }

        public decimal LEVEL_EPT
        {
            get { return GetValue<decimal>(0); }
            set { SetValue(0, value); }
        }

        public decimal LEVEL_EPN
        {
            get { return GetValue<decimal>(1); }
            set { SetValue(1, value); }
        }

        public decimal LEVEL_MT
        {
            get { return GetValue<decimal>(2); }
            set { SetValue(2, value); }
        }

        public decimal LEVEL_TOV
        {
            get { return GetValue<decimal>(3); }
            set { SetValue(3, value); }
        }

        public decimal LEVEL_PVL
        {
            get { return GetValue<decimal>(4); }
            set { SetValue(4, value); }
        }

        public string LEVEL_PV
        {
            get { return GetValue<string>(5); }
            set { SetValue(5, value); }
        }

        public decimal LEVEL_MSGL
        {
            get { return GetValue<decimal>(6); }
            set { SetValue(6, value); }
        }

        public string LEVEL_MSG
        {
            get { return GetValue<string>(7); }
            set { SetValue(7, value); }
        }

    }

    /// <summary>
    /// The version 7 LEVEL command: its parameter block and the EPA payload built from it.
    /// </summary>
    public class CLEVELCmd
    {
        private CLEVEL _LEVEL = new CLEVEL();

        public CLEVELCmd()
        {
            SetDefaultValues();
        }

        public CLEVELCmd(CLEVELCmd other)
            : this()
        {
            SetValues(other);
        }

        public CLEVEL LEVEL
        {
            get { return _LEVEL; }
            set { _LEVEL = value; }
        }

        public virtual void SetDefaultValues()
        {
            _LEVEL.SetDefaultValues();
            _LEVEL.ID = 1;
        }

        public void SetValues(CLEVELCmd other)
        {
            _LEVEL = new CLEVEL(other.LEVEL);
        }

        public override bool Equals(object other)
        {
            return other is CLEVELCmd && _LEVEL.Equals(((CLEVELCmd)other).LEVEL);
        }

        public override int GetHashCode()
        {
            return _LEVEL.GetHashCode();
        }

        public virtual bool IsValid()
        {
            return true;
        }

        public virtual void GetEPACommandTypeString(ref string commandType)
        {
            commandType = ((int)Constants.EPayloadType.LEVELCmd).ToString();
        }

        public virtual void GetEPACommandPayloadLength(ref string payloadLength)
        {
            _LEVEL.GetEPAPayloadLength(ref payloadLength);
        }

        /// <summary>
        /// Any text the caller passed in is dropped; the command adds no prefix of its own.
        /// </summary>
        public virtual void GetEPACommandPayload(ref string payload)
        {
            payload = string.Empty;
            _LEVEL.GetEPACommandPayload(ref payload);
        }

        public virtual void SetEPACommandPayload(string payload)
        {
            _LEVEL.SetEPACommandPayload(payload);
        }
    }
}
