using System;

namespace EvveTor
{
    /// <summary>
    /// The parameters of the version 7 ROOM command, in payload order.
    /// </summary>
    public class CROOM : CEPABlock
    {
        public CROOM()
            : base(1,
                new CEPAParameter("ROOM_RN", 1, 10, typeof(decimal)),
                new CEPAParameter("ROOM_OPT", 2, 10, typeof(decimal)),
                new CEPAParameter("ROOM_V1L", 3, 10, typeof(decimal)),
                new CEPAParameter("ROOM_V1", 4, 129, typeof(string)),
                new CEPAParameter("ROOM_V2L", 5, 10, typeof(decimal)),
                new CEPAParameter("ROOM_V2", 6, 129, typeof(string)),
                new CEPAParameter("ROOM_V3L", 7, 10, typeof(decimal)),
                new CEPAParameter("ROOM_V3", 8, 129, typeof(string)),
                new CEPAParameter("ROOM_V4L", 9, 10, typeof(decimal)),
                new CEPAParameter("ROOM_V4", 10, 129, typeof(string)),
                new CEPAParameter("ROOM_MSGL", 11, 10, typeof(decimal)),
                new CEPAParameter("ROOM_MSG", 12, 129, typeof(string)))
        {
        }

        public CROOM(CROOM other)
            : this()
        {
            SetValues(other);
        }

        public decimal ROOM_RN
        {
            get { return GetValue<decimal>(0); }
            set { SetValue(0, value); }
        }

        public decimal ROOM_OPT
        {
            get { return GetValue<decimal>(1); }
            set { SetValue(1, value); }
        }

        public decimal ROOM_V1L
        {
            get { return GetValue<decimal>(2); }
            set { SetValue(2, value); }
        }

        public string ROOM_V1
        {
            get { return GetValue<string>(3); }
            set { SetValue(3, value); }
        }

        public decimal ROOM_V2L
        {
            get { return GetValue<decimal>(4); }
            set { SetValue(4, value); }
        }

        public string ROOM_V2
        {
            get { return GetValue<string>(5); }
            set { SetValue(5, value); }
        }

        public decimal ROOM_V3L
        {
            get { return GetValue<decimal>(6); }
            set { SetValue(6, value); }
        }

        public string ROOM_V3
        {
            get { return GetValue<string>(7); }
            set { SetValue(7, value); }
        }

        public decimal ROOM_V4L
        {
            get { return GetValue<decimal>(8); }
            set { SetValue(8, value); }
        }

        public string ROOM_V4
        {
            get { return GetValue<string>(9); }
            set { SetValue(9, value); }
        }

        public decimal ROOM_MSGL
        {
            get { return GetValue<decimal>(10); }
            set { SetValue(10, value); }
        }

        public string ROOM_MSG
        {
            get { return GetValue<string>(11); }
            set { SetValue(11, value); }
        }

    }

    /// <summary>
    /// The version 7 ROOM command: its parameter block and the EPA payload built from it.
    /// </summary>
    public class CROOMCmd
    {
        private CROOM _ROOM = new CROOM();

        public CROOMCmd()
        {
            SetDefaultValues();
        }

        public CROOMCmd(CROOMCmd other)
            : this()
        {
            SetValues(other);
        }

        public CROOM ROOM
        {
            get { return _ROOM; }
            set { _ROOM = value; }
        }

        public virtual void SetDefaultValues()
        {
            _ROOM.SetDefaultValues();
            _ROOM.ID = 1;
        }

        public void SetValues(CROOMCmd other)
        {
            _ROOM = new CROOM(other.ROOM);
        }

        public override bool Equals(object other)
        {
            return other is CROOMCmd && _ROOM.Equals(((CROOMCmd)other).ROOM);
        }

        public override int GetHashCode()
        {
            return _ROOM.GetHashCode();
        }

        public virtual bool IsValid()
        {
            return true;
        }

        public virtual void GetEPACommandTypeString(ref string commandType)
        {
            commandType = ((int)Constants.EPayloadType.ROOMCmd).ToString();
        }

        public virtual void GetEPACommandPayloadLength(ref string payloadLength)
        {
            _ROOM.GetEPAPayloadLength(ref payloadLength);
        }

        /// <summary>
        /// Any text the caller passed in is dropped; the command adds no prefix of its own.
        /// </summary>
        public virtual void GetEPACommandPayload(ref string payload)
        {
            payload = string.Empty;
            _ROOM.GetEPACommandPayload(ref payload);
        }

        public virtual void SetEPACommandPayload(string payload)
        {
            _ROOM.SetEPACommandPayload(payload);
        }
    }
}
