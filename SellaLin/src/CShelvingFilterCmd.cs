/*
 * Holds the settings of one shelving filter command, keeps them inside fixed ranges and steps, and
 * converts the command to and from a C1Packet payload. Each of the ten struct-backed property
 * setters clamps numeric input, runs the matching IsValid check, and only when it passes stores
 * the value in the private SShelvingFilterCmd and raises PropertyChanged. A rejected value leaves
 * the old one in place without any error. The two location objects sit outside the struct and are
 * copied, compared and serialized through their own methods. GetPacketData and SetPacketData share
 * one fixed field order and set of offsets, so a change to one needs the same change in the other.
 */
namespace SellaLin
{
    using System;
    using System.Runtime.InteropServices;
    using System.Text;
    using System.ComponentModel;

    public class CShelvingFilterCmd : IRCommand, INotifyPropertyChanged
    {
        /// <summary>
        /// All scalar and string settings live in this value-type field; Equals, IsValid and
        /// GetPacketData read it directly and skip the property setters.
        /// </summary>
        private CShelvingFilterCmd.SShelvingFilterCmd _ShelvingFilterCmd;
		private CLocationID _LocationID = new CLocationID();
		private CRoomLocationID _RoomLocationID = new CRoomLocationID();

        /// <summary>
        /// Gates OnPropertyChanged; it starts true and nothing in this class sets it to false.
        /// </summary>
        private bool _SendNotification = true;

        public CShelvingFilterCmd()
        {
			// String fields of a default struct are null, so they are set to empty first and the
			// getters never return null.
			_ShelvingFilterCmd.Message = string.Empty;
			_ShelvingFilterCmd.GroupName = string.Empty;

            // SetDefaultValues is virtual and is called here, so an override in a derived class
            // runs before that class's constructor body.
            SetDefaultValues();

        }
        public CShelvingFilterCmd(CShelvingFilterCmd shelvingfiltercmd)
            : this()
        {
            // this() first applies defaults, and then SetValues overwrites them through the
            // setters, so the copy is validated again. A null argument throws
            // NullReferenceException.
            SetValues(shelvingfiltercmd);
        }
        ~CShelvingFilterCmd()
        {

        }

        public decimal Frequency
        {
            get
            {
                return this._ShelvingFilterCmd.Frequency;
            }
            set
            {
                // Out-of-range input is clamped, not rejected. For example, 25000 becomes 20000
                // and 5 becomes 20, while 1000.005 stays in range but fails the 0.01 step check,
                // so the old value and no event remain.
                decimal val = Convert.ToDecimal(value);
                if (val > 20000.000M)
                {
                    val = 20000.000M;
                }
                if (val < 20.0M)
                {
                    val = 20.0M;
                }
                if (IsValidFrequency(val))
                {
                    _ShelvingFilterCmd.Frequency = val;
                    // The event fires on every accepted set, even when the new value equals the
                    // old one.
                    OnPropertyChanged("Frequency");
                }
            }
        }
        public decimal FilterGain
        {
            get
            {
                return this._ShelvingFilterCmd.FilterGain;
            }
            set
            {
                // -20 is clamped to -15, 3.25 is stored, and 3.255 fails the 0.01 step check and
                // is ignored.
                decimal val = Convert.ToDecimal(value);
                if (val > 15.0M)
                {
                    val = 15.0M;
                }
                if (val < -15.0M)
                {
                    val = -15.0M;
                }
                if (IsValidFilterGain(val))
                {
                    _ShelvingFilterCmd.FilterGain = val;
                    OnPropertyChanged("FilterGain");
                }
            }
        }
        public ushort Type
        {
            get
            {
                return this._ShelvingFilterCmd.Type;
            }
            set
            {
                // IsValidType accepts every ushort, so any value that reaches this point is stored
                // and raises PropertyChanged. ID, GroupID and GroupType behave the same way for
                // their types.
                ushort val = Convert.ToUInt16(value);
                if (val > 65535)
                {
                    val = 65535;
                }
                if (val < 0)
                {
                    val = 0;
                }
                if (IsValidType(val))
                {
                    _ShelvingFilterCmd.Type = val;
                    OnPropertyChanged("Type");
                }
            }
        }
        public bool SuccessStatus
        {
            get
            {
                return this._ShelvingFilterCmd.SuccessStatus;
            }
            set
            {
                // IsValidSuccessStatus always returns true, so both values are stored.
                bool val = Convert.ToBoolean(value);
                if (IsValidSuccessStatus(val))
                {
                    _ShelvingFilterCmd.SuccessStatus = val;
                    OnPropertyChanged("SuccessStatus");
                }
            }
        }
        public uint ID
        {
            get
            {
                return this._ShelvingFilterCmd.ID;
            }
            set
            {
                uint val = Convert.ToUInt32(value);
                if (val > UInt32.MaxValue)
                {
                    val = UInt32.MaxValue;
                }
                if (val < 0)
                {
                    val = 0;
                }
                if (IsValidID(val))
                {
                    _ShelvingFilterCmd.ID = val;
                    OnPropertyChanged("ID");
                }
            }
        }
        public byte Enable
        {
            get
            {
                return this._ShelvingFilterCmd.Enable;
            }
            set
            {
                // Values above 2 are clamped to 2, so a byte is never rejected here. For example,
                // 5 is stored as 2.
                byte val = Convert.ToByte(value);
                if (val > 2)
                {
                    val = 2;
                }
                if (val < 0)
                {
                    val = 0;
                }
                if (IsValidEnable(val))
                {
                    _ShelvingFilterCmd.Enable = val;
                    OnPropertyChanged("Enable");
                }
            }
        }
        public string Message
        {
            get
            {
                return this._ShelvingFilterCmd.Message;
            }
            set
            {
                // Convert.ToString returns a string argument unchanged, so null reaches
                // IsValidMessage and is rejected. A string longer than 256 characters is rejected
                // whole, not truncated.
                string val = Convert.ToString(value);
                if (IsValidMessage(val))
                {
                    _ShelvingFilterCmd.Message = val;
                    OnPropertyChanged("Message");
                }
            }
        }
        public string GroupName
        {
            get
            {
                return this._ShelvingFilterCmd.GroupName;
            }
            set
            {
                string val = Convert.ToString(value);
                if (IsValidGroupName(val))
                {
                    _ShelvingFilterCmd.GroupName = val;
                    OnPropertyChanged("GroupName");
                }
            }
        }
        public uint GroupID
        {
            get
            {
                return this._ShelvingFilterCmd.GroupID;
            }
            set
            {
                uint val = Convert.ToUInt32(value);
                if (val > UInt32.MaxValue)
                {
                    val = UInt32.MaxValue;
                }
                if (val < 0)
                {
                    val = 0;
                }
                if (IsValidGroupID(val))
                {
                    _ShelvingFilterCmd.GroupID = val;
                    OnPropertyChanged("GroupID");
                }
            }
        }
        public ushort GroupType
        {
            get
            {
                return this._ShelvingFilterCmd.GroupType;
            }
            set
            {
                ushort val = Convert.ToUInt16(value);
                if (val > 65535)
                {
                    val = 65535;
                }
                if (val < 0)
                {
                    val = 0;
                }
                if (IsValidGroupType(val))
                {
                    _ShelvingFilterCmd.GroupType = val;
                    OnPropertyChanged("GroupType");
                }
            }
        }
        /// <summary>
        /// The setter stores the reference as given, with no check and no PropertyChanged.
        /// SetValues uses it to install new instances.
        /// </summary>
        public CLocationID LocationID
        {
            get
            {
                return this._LocationID;
            }
            set
            {
                this._LocationID = value;
            }
        }
        public CRoomLocationID RoomLocationID
        {
            get
            {
                return this._RoomLocationID;
            }
            set
            {
                this._RoomLocationID = value;
            }
        }

        /// <summary>
        /// Defaults go through the setters, so each one raises PropertyChanged when there are
        /// subscribers. 1000.000 and 0.000 both pass the step checks.
        /// </summary>
        public virtual void SetDefaultValues()
        {
            Frequency = 1000.000M;
            FilterGain = 0.000M;
            Type = 0;
            SuccessStatus = false;
            ID = 0;
            Enable = 0;
            Message = "";
            GroupName = "";
            GroupID = 0;
            GroupType = 0;
            // The existing location objects are reset in place, not replaced.
            LocationID.SetDefaultValues();
            RoomLocationID.SetDefaultValues();
        }

        /// <summary>
        /// Every value passes through its setter again, so a source value that fails validation
        /// here leaves this object's current value.
        /// </summary>
        public void SetValues(CShelvingFilterCmd shelvingfiltercmd)
        {
            this.Frequency = shelvingfiltercmd.Frequency;
            this.FilterGain = shelvingfiltercmd.FilterGain;
            this.Type = shelvingfiltercmd.Type;
            this.SuccessStatus = shelvingfiltercmd.SuccessStatus;
            this.ID = shelvingfiltercmd.ID;
            this.Enable = shelvingfiltercmd.Enable;
            this.Message = shelvingfiltercmd.Message;
            this.GroupName = shelvingfiltercmd.GroupName;
            this.GroupID = shelvingfiltercmd.GroupID;
            this.GroupType = shelvingfiltercmd.GroupType;
            // New instances are built from the source's objects, so afterwards the two commands do
            // not hold the same location object references.
            this.LocationID = new CLocationID(shelvingfiltercmd.LocationID);
            this.RoomLocationID = new CRoomLocationID(shelvingfiltercmd.RoomLocationID);
        }

        /// <summary>
        /// Decimal == ignores trailing zeros, so 1000.0M and 1000.000M match, and strings compare
        /// by ordinal value. The location objects are compared through their own Equals.
        /// </summary>
        public override bool Equals(object other)
        {
            return
                (other is CShelvingFilterCmd) &&
                (this._ShelvingFilterCmd.Frequency == ((CShelvingFilterCmd)other)._ShelvingFilterCmd.Frequency) &&
                (this._ShelvingFilterCmd.FilterGain == ((CShelvingFilterCmd)other)._ShelvingFilterCmd.FilterGain) &&
                (this._ShelvingFilterCmd.Type == ((CShelvingFilterCmd)other)._ShelvingFilterCmd.Type) &&
                (this._ShelvingFilterCmd.SuccessStatus == ((CShelvingFilterCmd)other)._ShelvingFilterCmd.SuccessStatus) &&
                (this._ShelvingFilterCmd.ID == ((CShelvingFilterCmd)other)._ShelvingFilterCmd.ID) &&
                (this._ShelvingFilterCmd.Enable == ((CShelvingFilterCmd)other)._ShelvingFilterCmd.Enable) &&
                (this._ShelvingFilterCmd.Message == ((CShelvingFilterCmd)other)._ShelvingFilterCmd.Message) &&
                (this._ShelvingFilterCmd.GroupName == ((CShelvingFilterCmd)other)._ShelvingFilterCmd.GroupName) &&
                (this._ShelvingFilterCmd.GroupID == ((CShelvingFilterCmd)other)._ShelvingFilterCmd.GroupID) &&
                (this._ShelvingFilterCmd.GroupType == ((CShelvingFilterCmd)other)._ShelvingFilterCmd.GroupType) &&
                (this._LocationID.Equals(((CShelvingFilterCmd)other)._LocationID)) &&
                (this._RoomLocationID.Equals(((CShelvingFilterCmd)other)._RoomLocationID))
            ;
        }
        public override int GetHashCode()
        {
            // Objects equal under Equals share an ID and so share a hash. Commands that differ
            // only in other fields collide.
            return this._ShelvingFilterCmd.ID.GetHashCode();
        }

        /// <summary>
        /// Checks only the ten struct fields; the two location objects are not validated here.
        /// </summary>
        public virtual bool IsValid()
        {
            return
                IsValidFrequency(_ShelvingFilterCmd.Frequency) &&
                IsValidFilterGain(_ShelvingFilterCmd.FilterGain) &&
                IsValidType(_ShelvingFilterCmd.Type) &&
                IsValidSuccessStatus(_ShelvingFilterCmd.SuccessStatus) &&
                IsValidID(_ShelvingFilterCmd.ID) &&
                IsValidEnable(_ShelvingFilterCmd.Enable) &&
                IsValidMessage(_ShelvingFilterCmd.Message) &&
                IsValidGroupName(_ShelvingFilterCmd.GroupName) &&
                IsValidGroupID(_ShelvingFilterCmd.GroupID) &&
                IsValidGroupType(_ShelvingFilterCmd.GroupType)
            ;
        }

        /// <summary>
        /// Builds the wire form: fixed-size numeric slots, then two nested string payloads, then
        /// two more numbers, then the two location payloads, in exactly the order SetPacketData
        /// reads them.
        /// </summary>
        public virtual C1Packet.SPacket GetPacketData()
        {
            C1Packet.SPacket packet;
            // 28 is the payload type that SetPacketData requires before it parses anything.
            C1Packet.InitPacket(out packet, 28, 5);
			C1Packet.SPayload messagepayload = C1Packet.CreateStringPayload(_ShelvingFilterCmd.Message, 0); 
			C1Packet.SPayload groupnamepayload = C1Packet.CreateStringPayload(_ShelvingFilterCmd.GroupName, 0); 
			C1Packet.SPayload locationidpayload;
			_LocationID.GetPayloadData(out locationidpayload);
			C1Packet.SPayload roomlocationidpayload;
			_RoomLocationID.GetPayloadData(out roomlocationidpayload);
            uint ndx = 0;
			// The fixed parts add up to 16+16+2+1+4+1+4+2 = 46 bytes, and the four nested payload
			// lengths are added to that. The writes below advance ndx by the same amounts, so the
			// buffer is filled exactly.
			uint len = 16 + 16 + 2 + 1 + 4 + 1 +
				messagepayload.Header.PayloadLength + groupnamepayload.Header.PayloadLength +
				4 + 2 +
				locationidpayload.Header.PayloadLength + roomlocationidpayload.Header.PayloadLength;
            packet.Payload.Payload = new byte[len];

            // A float takes 4 bytes, but the slot is 16 wide. The remaining 12 bytes stay zero
            // because a new byte array is zero-filled. Bytes follow the host's byte order.
            BitConverter.GetBytes((float)_ShelvingFilterCmd.Frequency).CopyTo(packet.Payload.Payload, ndx);
            ndx += 16;

            BitConverter.GetBytes((float)_ShelvingFilterCmd.FilterGain).CopyTo(packet.Payload.Payload, ndx);
            ndx += 16;

            BitConverter.GetBytes(_ShelvingFilterCmd.Type).CopyTo(packet.Payload.Payload, ndx);
            ndx += sizeof(UInt16);

            // BitConverter writes a bool as one byte, 1 or 0.
            BitConverter.GetBytes(_ShelvingFilterCmd.SuccessStatus).CopyTo(packet.Payload.Payload, ndx);
            ndx += sizeof(bool);

            BitConverter.GetBytes(_ShelvingFilterCmd.ID).CopyTo(packet.Payload.Payload, ndx);
            ndx += sizeof(UInt32);

            // With these widths, Frequency sits at offset 0, FilterGain at 16, Type at 32,
            // SuccessStatus at 34, ID at 35 and Enable at 39, so the Message payload starts at
            // offset 40.
            packet.Payload.Payload[ndx++] = _ShelvingFilterCmd.Enable;
			// Each nested payload advances ndx by its Header.PayloadLength, the same figure
			// counted in len.
			C1Packet.PayloadToByteArray(messagepayload).CopyTo(packet.Payload.Payload, ndx);
			ndx += messagepayload.Header.PayloadLength;
			C1Packet.PayloadToByteArray(groupnamepayload).CopyTo(packet.Payload.Payload, ndx);
			ndx += groupnamepayload.Header.PayloadLength;

            BitConverter.GetBytes(_ShelvingFilterCmd.GroupID).CopyTo(packet.Payload.Payload, ndx);
            ndx += sizeof(UInt32);

            BitConverter.GetBytes(_ShelvingFilterCmd.GroupType).CopyTo(packet.Payload.Payload, ndx);
            ndx += sizeof(UInt16);

			C1Packet.PayloadToByteArray(locationidpayload).CopyTo(packet.Payload.Payload, ndx);
			ndx += locationidpayload.Header.PayloadLength;
			C1Packet.PayloadToByteArray(roomlocationidpayload).CopyTo(packet.Payload.Payload, ndx);
			ndx += roomlocationidpayload.Header.PayloadLength;

            // Called only after the payload is complete, so the length covers the final buffer.
            C1Packet.CalculatePacketLength(ref packet);

            return packet;
        }
        /// <summary>
        /// Returns false for a foreign payload type or on any exception, such as a buffer that is
        /// too short. Fields assigned before the failure keep their new values. A value that fails
        /// validation is silently skipped, and the method still returns true.
        /// </summary>
        public virtual bool SetPacketData(C1Packet.SPacket packet)
        {
            bool reply = true;
            if (packet.Payload.Header.PayloadType == 28)
            {
                try
                {
                    uint ndx = 0;
                    // Convert.ToDecimal(float) keeps at most seven significant digits, which drops
                    // float noise. For example, 1000.01 sent as a float comes back as 1000.01 and
                    // passes the step check.
                    Frequency = Convert.ToDecimal(BitConverter.ToSingle(packet.Payload.Payload, Convert.ToInt32(ndx)));
                    ndx += 16;
                    FilterGain = Convert.ToDecimal(BitConverter.ToSingle(packet.Payload.Payload, Convert.ToInt32(ndx)));
                    ndx += 16;
                    Type = BitConverter.ToUInt16(packet.Payload.Payload, Convert.ToInt32(ndx));
                    ndx += sizeof(UInt16);
                    // Any non-zero byte reads as true.
                    SuccessStatus = BitConverter.ToBoolean(packet.Payload.Payload, Convert.ToInt32(ndx));
                    ndx += sizeof(bool);
                    ID = BitConverter.ToUInt32(packet.Payload.Payload, Convert.ToInt32(ndx));
                    ndx += sizeof(UInt32);
                    Enable = packet.Payload.Payload[ndx++];
					// ByteArrayToPayload receives ndx by ref, so each later read starts wherever
					// that call leaves the index.
					C1Packet.SPayload messagepayload = C1Packet.ByteArrayToPayload(packet.Payload.Payload, ref ndx);
					// Bytes are decoded as UTF-8, and a result over 256 characters is dropped by
					// the setter, which keeps the old Message.
					Message = UTF8Encoding.UTF8.GetString(messagepayload.Payload);
					C1Packet.SPayload groupnamepayload = C1Packet.ByteArrayToPayload(packet.Payload.Payload, ref ndx);
					GroupName = UTF8Encoding.UTF8.GetString(groupnamepayload.Payload);
                    GroupID = BitConverter.ToUInt32(packet.Payload.Payload, Convert.ToInt32(ndx));
                    ndx += sizeof(UInt32);
                    GroupType = BitConverter.ToUInt16(packet.Payload.Payload, Convert.ToInt32(ndx));
                    ndx += sizeof(UInt16);
					C1Packet.SPayload locationidpayload = C1Packet.ByteArrayToPayload(packet.Payload.Payload, ref ndx);
					LocationID.SetPayloadData(locationidpayload, false, true);
					C1Packet.SPayload roomlocationidpayload = C1Packet.ByteArrayToPayload(packet.Payload.Payload, ref ndx);
					RoomLocationID.SetPayloadData(roomlocationidpayload, false, true);

                }
                catch
                {
                    reply = false;
                }

            }
            else
            {
                reply = false;

            }
            return reply;
        }



        /// <summary>
        /// Used only as an in-memory store. The wire layout is built byte by byte in GetPacketData,
        /// not taken from this struct's layout.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Auto)]
        private struct SShelvingFilterCmd
        {
            public decimal Frequency;
            public decimal FilterGain;
            public ushort Type;
            public bool SuccessStatus;
            public uint ID;
            public byte Enable;
            public string Message;
            public string GroupName;
            public uint GroupID;
            public ushort GroupType;
        }
        /// <summary>
        /// Works in thousandths through Convert.ToInt64, which rounds to the nearest whole number.
        /// The valid range is 20000 to 20000000 thousandths, which is 20 to 20000, in steps of 10
        /// thousandths. For example, 440.125 gives 440125 % 10 = 5 and fails, while 440.1204 rounds
        /// to 440120 and passes.
        /// </summary>
        protected bool IsValidFrequency(decimal frequency)
        {
            bool reply = true;
            if (Convert.ToInt64(frequency * 1000) < Convert.ToInt64(20000.000M) || Convert.ToInt64(frequency * 1000) > Convert.ToInt64(20000000.000M))
            {
                reply = false;
            }
            else
            {
                if ((Convert.ToInt64(frequency * 1000) % Convert.ToInt64(10.000M)) != 0 && frequency != 20000.000M)
                {
                    reply = false;
                }

            }
            return reply;
        }
        /// <summary>
        /// Same thousandths test over -15 to 15. C# % keeps the sign, so -3.255 gives -3255 % 10 =
        /// -5, which is non-zero and fails.
        /// </summary>
        protected bool IsValidFilterGain(decimal filterGain)
        {
            bool reply = true;
            if (Convert.ToInt64(filterGain * 1000) < Convert.ToInt64(-15000.000M) || Convert.ToInt64(filterGain * 1000) > Convert.ToInt64(15000.000M))
            {
                reply = false;
            }
            else
            {
                if ((Convert.ToInt64(filterGain * 1000) % Convert.ToInt64(10.000M)) != 0 && filterGain != 15.000M)
                {
                    reply = false;
                }

            }
            return reply;
        }
        /// <summary>
        /// The bounds match the full ushort range, and any integer % 1 is 0, so every value passes.
        /// The ID, GroupID and GroupType checks follow the same pattern for their types.
        /// </summary>
        protected bool IsValidType(ushort type)
        {
            bool reply = true;
            if (type < 0 || type > 65535)
            {
                reply = false;
            }
            else
            {
                if ((type % 1) != 0 && type != 65535)
                {
                    reply = false;
                }

            }
            return reply;
        }
        protected bool IsValidSuccessStatus(bool successStatus)
        {
            bool reply = true;
            return reply;
        }
        protected bool IsValidID(uint id)
        {
            bool reply = true;
            if (id < 0 || id > 4294967295)
            {
                reply = false;
            }
            else
            {
                if ((id % 1) != 0 && id != 4294967295)
                {
                    reply = false;
                }

            }
            return reply;
        }
        /// <summary>
        /// Accepts 0, 1 and 2.
        /// </summary>
        protected bool IsValidEnable(byte enable)
        {
            bool reply = true;
            if (enable < 0 || enable > 2)
            {
                reply = false;
            }
            else
            {
                if ((enable % 1) != 0 && enable != 2)
                {
                    reply = false;
                }

            }
            return reply;
        }
        /// <summary>
        /// An empty string passes. Length counts UTF-16 characters, so the UTF-8 byte count on the
        /// wire can be larger than 256.
        /// </summary>
        protected bool IsValidMessage(string message)
        {
            bool reply = true;
            if (message == null || message.Length < 0 || message.Length > 256)
            {
                reply = false;
            }
            return reply;
        }
        protected bool IsValidGroupName(string groupName)
        {
            bool reply = true;
            if (groupName == null || groupName.Length < 0 || groupName.Length > 256)
            {
                reply = false;
            }
            return reply;
        }
        protected bool IsValidGroupID(uint groupID)
        {
            bool reply = true;
            if (groupID < 0 || groupID > 4294967295)
            {
                reply = false;
            }
            else
            {
                if ((groupID % 1) != 0 && groupID != 4294967295)
                {
                    reply = false;
                }

            }
            return reply;
        }
        protected bool IsValidGroupType(ushort groupType)
        {
            bool reply = true;
            if (groupType < 0 || groupType > 65535)
            {
                reply = false;
            }
            else
            {
                if ((groupType % 1) != 0 && groupType != 65535)
                {
                    reply = false;
                }

            }
            return reply;
        }
        /// <summary>
        /// Delegates to CLocationID.Equals on the held instance.
        /// </summary>
        public bool LocationIDEquals(CLocationID other)
		{
			return _LocationID.Equals(other);
		}
		
		public bool RoomLocationIDEquals(CRoomLocationID other)
		{
			return _RoomLocationID.Equals(other);
		}


        public virtual event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises the event with the property's name, and only when there is at least one
        /// subscriber and _SendNotification is true.
        /// </summary>
        protected virtual void OnPropertyChanged(string name)
        {
            if(PropertyChanged != null && _SendNotification)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }
    }
}
