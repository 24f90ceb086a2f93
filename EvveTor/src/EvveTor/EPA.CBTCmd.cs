using System;

namespace EvveTor
{
    /// <summary>
    /// The parameters of the version 7 BT command, in payload order.
    /// </summary>
    public class CBT : CEPABlock
    {
        public CBT()
            : base(1,
                new CEPAParameter("BT_EPT", 1, 10, typeof(decimal)),
                new CEPAParameter("BT_EPN", 2, 10, typeof(decimal)),
                new CEPAParameter("BT_V1L", 3, 10, typeof(decimal)),
                new CEPAParameter("BT_V1", 4, 129, typeof(string)),
                new CEPAParameter("BT_GNL", 5, 10, typeof(decimal)),
                new CEPAParameter("BT_GN", 6, 129, typeof(string)),
                new CEPAParameter("BT_PVL", 7, 10, typeof(decimal)),
                new CEPAParameter("BT_PV", 8, 129, typeof(string)))
        {
        }

        public CBT(CBT other)
            : this()
        {
            SetValues(other);
        }

        public decimal BT_EPT
        {
            get { return GetValue<decimal>(0); }
            set { SetValue(0, value); }
        }

        public decimal BT_EPN
        {
            get { return GetValue<decimal>(1); }
            set { SetValue(1, value); }
        }

        public decimal BT_V1L
        {
            get { return GetValue<decimal>(2); }
            set { SetValue(2, value); }
        }

        public string BT_V1
        {
            get { return GetValue<string>(3); }
            set { SetValue(3, value); }
        }

        public decimal BT_GNL
        {
            get { return GetValue<decimal>(4); }
            set { SetValue(4, value); }
        }

        public string BT_GN
        {
            get { return GetValue<string>(5); }
            set { SetValue(5, value); }
        }

        public decimal BT_PVL
        {
            get { return GetValue<decimal>(6); }
            set { SetValue(6, value); }
        }

        public string BT_PV
        {
            get { return GetValue<string>(7); }
            set { SetValue(7, value); }
        }

    }

    /// <summary>
    /// The version 7 BT command: its parameter block and the EPA payload built from it.
    /// </summary>
    public class CBTCmd
    {
        private CBT _BT = new CBT();

        public CBTCmd()
        {
            SetDefaultValues();
        }

        public CBTCmd(CBTCmd other)
            : this()
        {
            SetValues(other);
        }

        public CBT BT
        {
            get { return _BT; }
            set { _BT = value; }
        }

        public virtual void SetDefaultValues()
        {
            _BT.SetDefaultValues();
            _BT.ID = 1;
        }

        public void SetValues(CBTCmd other)
        {
            _BT = new CBT(other.BT);
        }

        public override bool Equals(object other)
        {
            return other is CBTCmd && _BT.Equals(((CBTCmd)other).BT);
        }

        public override int GetHashCode()
        {
            return _BT.GetHashCode();
        }

        public virtual bool IsValid()
        {
            return true;
        }

        public virtual void GetEPACommandTypeString(ref string commandType)
        {
            commandType = ((int)Constants.EPayloadType.BTCmd).ToString();
        }

        public virtual void GetEPACommandPayloadLength(ref string payloadLength)
        {
            _BT.GetEPAPayloadLength(ref payloadLength);
        }

        /// <summary>
        /// Any text the caller passed in is dropped; the command adds no prefix of its own.
        /// </summary>
        public virtual void GetEPACommandPayload(ref string payload)
        {
            payload = string.Empty;
            _BT.GetEPACommandPayload(ref payload);
        }

        public virtual void SetEPACommandPayload(string payload)
        {
            _BT.SetEPACommandPayload(payload);
        }
    }
}
