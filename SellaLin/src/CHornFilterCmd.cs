/*
 * Represents a horn-filter command: a frequency, an enable level, a status flag, an ID, a message,
 * group details and two location paths, exchanged as C1Packet payload type 30. Setters clamp
 * numeric input where a range applies, then validate, store into the packed SHornFilterCmd struct
 * and raise PropertyChanged. A value that fails validation is dropped silently. The two location
 * objects are held outside the struct, assigned without checks, and serialized as nested payloads
 * after the fixed fields. GetPacketData and SetPacketData walk the same field order, so a change
 * to one must be mirrored in the other.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;
using System.ComponentModel;
namespace SellaLin
{
    public class CHornFilterCmd : IRCommand, INotifyPropertyChanged
	{
        #region Properties
        public decimal Frequency
        {
            get
            {
                return _HornFilterCmd.Frequency;
            }
            // Clamps into 20 to 20000 first, so 25000 becomes 20000 and 5 becomes 20. A value
            // inside the range but off the 0.01 step, such as 1000.005, then fails
            // IsValidFrequency, and the old value stays.
            set
            {
                decimal tmp = value;
                if (tmp > 20000.0M) { tmp = 20000.0M; }
                if (tmp < 20.0M) { tmp = 20.0M; }
                if (IsValidFrequency(tmp))
                {
                    _HornFilterCmd.Frequency = tmp;
                    OnPropertyChanged("Frequency");
                }
            }
		}

        public bool SuccessStatus
        {
            get
            {
                return _HornFilterCmd.SuccessStatus;
            }
            set
            {
                bool tmp = value;
                if (IsValidSuccessStatus(tmp))
                {
                    _HornFilterCmd.SuccessStatus = tmp;
                    OnPropertyChanged("SuccessStatus");
                }
            }
		}

        public uint ID
        {
            get
            {
                return _HornFilterCmd.ID;
            }
            set
            {
                uint tmp = value;
                if (tmp > UInt32.MaxValue) { tmp = UInt32.MaxValue; }
                if (tmp < 0) { tmp = 0; }
                if (IsValidID(tmp))
                {
                    _HornFilterCmd.ID = tmp;
                    OnPropertyChanged("ID");
                }
            }
		}

        public byte Enable
        {
            get
            {
                return _HornFilterCmd.Enable;
            }
            // Values above 2 are clamped to 2, so every byte ends up in the accepted range 0 to 2.
            set
            {
                byte tmp = value;
                if (tmp > 2) { tmp = 2; }
                if (tmp < 0) { tmp = 0; }
                if (IsValidEnable(tmp))
                {
                    _HornFilterCmd.Enable = tmp;
                    OnPropertyChanged("Enable");
                }
            }
		}

        public string Message
        {
            get
            {
                return _HornFilterCmd.Message;
            }
            set
            {
                string tmp = value;
                if (IsValidMessage(tmp))
                {
                    _HornFilterCmd.Message = tmp;
                    OnPropertyChanged("Message");
                }
            }
        }

        /// <summary>
        /// Same rule as Message: non-null and at most 256 characters, with empty allowed; anything
        /// else is ignored without notification.
        /// </summary>
        public string GroupName
        {
            get
            {
                return _HornFilterCmd.GroupName;
            }
            set
            {
                string tmp = value;
                if (IsValidGroupName(tmp))
                {
                    _HornFilterCmd.GroupName = tmp;
                    OnPropertyChanged("GroupName");
                }
            }
        }

        public uint GroupID
        {
            get
            {
                return _HornFilterCmd.GroupID;
            }
            set
            {
                uint tmp = value;
                if (tmp > UInt32.MaxValue) { tmp = UInt32.MaxValue; }
                if (tmp < 0) { tmp = 0; }
                if (IsValidGroupID(tmp))
                {
                    _HornFilterCmd.GroupID = tmp;
                    OnPropertyChanged("GroupID");
                }
            }
		}

        public ushort GroupType
        {
            get
            {
                return _HornFilterCmd.GroupType;
            }
            set
            {
                ushort tmp = value;
                if (tmp > UInt16.MaxValue) { tmp = UInt16.MaxValue; }
                if (tmp < 0) { tmp = 0; }
                if (IsValidGroupType(tmp))
                {
                    _HornFilterCmd.GroupType = tmp;
                    OnPropertyChanged("GroupType");
                }
            }
		}

        /// <summary>
        /// Assigned as given, with no validation, copy or PropertyChanged, so the command shares
        /// that instance with the caller.
        /// </summary>
        public CLocationID LocationID
        {
            get
            {
                return _LocationID;
            }
            set
            {
                _LocationID = value;
            }
        }

        public CRoomLocationID RoomLocationID
        {
            get
            {
                return _RoomLocationID;
            }
            set
            {
                _RoomLocationID = value;
            }
        }


        #endregion
        #region Private Data
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Auto)]
        private struct SHornFilterCmd
        {
            public decimal Frequency;

            public bool SuccessStatus;

            public uint ID;

            public byte Enable;

            public string Message;

            public string GroupName;

            public uint GroupID;

            public ushort GroupType;
        }
        private SHornFilterCmd _HornFilterCmd;

        /// <summary>
        /// Each command starts with its own location objects. SetDefaultValues resets them in
        /// place, and SetValues replaces them with new instances.
        /// </summary>
        private CLocationID _LocationID = new CLocationID();

        private CRoomLocationID _RoomLocationID = new CRoomLocationID();
		#endregion
		#region Constructors
        /// <summary>
        /// Fills the two string fields directly so neither is null before SetDefaultValues runs the
        /// setters.
        /// </summary>
        public CHornFilterCmd()
        {
            _HornFilterCmd.Message = string.Empty;
            _HornFilterCmd.GroupName = string.Empty;
            SetDefaultValues();
        }
        public CHornFilterCmd(CHornFilterCmd hornfiltercmd) : this()
        {
            SetValues(hornfiltercmd);
        }
		#endregion
		#region Destructors
        ~CHornFilterCmd()
        {
        }
        #endregion
        #region Methods
        /// <summary>
        /// The default frequency of 1000 lies inside the range and on the 0.01 step, so it passes
        /// validation.
        /// </summary>
        public virtual void SetDefaultValues()
        {
            Frequency = 1000.0M;
            SuccessStatus = false;
            ID = 0;
            Enable = 0;
            Message = "";
            GroupName = "";
            GroupID = 0;
            GroupType = 0;
            LocationID.SetDefaultValues();
            RoomLocationID.SetDefaultValues();
        }
        /// <summary>
        /// Scalars go through the setters. Both location paths are rebuilt as new instances from
        /// the source's, so this command never holds the source's location objects themselves.
        /// </summary>
        public void SetValues(CHornFilterCmd hornfiltercmd)
        {
            Frequency = hornfiltercmd.Frequency;
            SuccessStatus = hornfiltercmd.SuccessStatus;
            ID = hornfiltercmd.ID;
            Enable = hornfiltercmd.Enable;
            Message = hornfiltercmd.Message;
            GroupName = hornfiltercmd.GroupName;
            GroupID = hornfiltercmd.GroupID;
            GroupType = hornfiltercmd.GroupType;
            LocationID = new CLocationID(hornfiltercmd.LocationID);
            RoomLocationID = new CRoomLocationID(hornfiltercmd.RoomLocationID);
        }
        /// <summary>
        /// Location paths are compared with their own Equals rather than by reference.
        /// </summary>
        public override bool Equals(Object other)
        {
            return
                other is CHornFilterCmd &&
                _HornFilterCmd.Frequency == ((CHornFilterCmd)other)._HornFilterCmd.Frequency &&
                _HornFilterCmd.SuccessStatus == ((CHornFilterCmd)other)._HornFilterCmd.SuccessStatus &&
                _HornFilterCmd.ID == ((CHornFilterCmd)other)._HornFilterCmd.ID &&
                _HornFilterCmd.Enable == ((CHornFilterCmd)other)._HornFilterCmd.Enable &&
                _HornFilterCmd.Message == ((CHornFilterCmd)other)._HornFilterCmd.Message &&
                _HornFilterCmd.GroupName == ((CHornFilterCmd)other)._HornFilterCmd.GroupName &&
                _HornFilterCmd.GroupID == ((CHornFilterCmd)other)._HornFilterCmd.GroupID &&
                _HornFilterCmd.GroupType == ((CHornFilterCmd)other)._HornFilterCmd.GroupType &&
                _LocationID.Equals(((CHornFilterCmd)other)._LocationID) &&
                _RoomLocationID.Equals(((CHornFilterCmd)other)._RoomLocationID);
        }
        public override int GetHashCode()
        {
            return _HornFilterCmd.ID.GetHashCode();
        }
        #endregion
        #region IRCommand methods
        public virtual bool IsValid()
        {
            return
                IsValidFrequency(_HornFilterCmd.Frequency) &&
                IsValidSuccessStatus(_HornFilterCmd.SuccessStatus) &&
                IsValidID(_HornFilterCmd.ID) &&
                IsValidEnable(_HornFilterCmd.Enable) &&
                IsValidMessage(_HornFilterCmd.Message) &&
                IsValidGroupName(_HornFilterCmd.GroupName) &&
                IsValidGroupID(_HornFilterCmd.GroupID) &&
                IsValidGroupType(_HornFilterCmd.GroupType);
        }

        /// <summary>
        /// The fixed fields take 28 bytes. A 16-byte frequency slot starts at offset 0, followed by
        /// SuccessStatus at 16, ID at 17 to 20 and Enable at 21. Next come the message and
        /// group-name payloads, then GroupID (4 bytes) and GroupType (2 bytes), and last the two
        /// location payloads. Each nested payload is sized by its header PayloadLength.
        /// </summary>
        public virtual C1Packet.SPacket GetPacketData()
        {
            C1Packet.SPacket packet;
            C1Packet.InitPacket(out packet, 30, 5);
 			C1Packet.SPayload messagepayload = C1Packet.CreateStringPayload(_HornFilterCmd.Message, 0);
 			C1Packet.SPayload groupnamepayload = C1Packet.CreateStringPayload(_HornFilterCmd.GroupName, 0);
 			C1Packet.SPayload locationpayload;
            _LocationID.GetPayloadData(out locationpayload);
 			C1Packet.SPayload roomlocationpayload;
            _RoomLocationID.GetPayloadData(out roomlocationpayload);
 			uint index = 0;
            uint packetsize = 16 + 1 + 4 + 1 + messagepayload.Header.PayloadLength + groupnamepayload.Header.PayloadLength + 4 + 2 + locationpayload.Header.PayloadLength + roomlocationpayload.Header.PayloadLength;
            packet.Payload.Payload = new byte[packetsize];
            // The decimal is converted to a single-precision float and written at the start of its
            // 16-byte slot. The rest of the slot keeps the zeros of the new array, and
            // SetPacketData skips the same 16 bytes.
            BitConverter.GetBytes(Convert.ToSingle(_HornFilterCmd.Frequency)).CopyTo(packet.Payload.Payload, index); 
            	index += 16;
            BitConverter.GetBytes(_HornFilterCmd.SuccessStatus).CopyTo(packet.Payload.Payload, index); 
            	index += 1;
            BitConverter.GetBytes(_HornFilterCmd.ID).CopyTo(packet.Payload.Payload, index); 
            	index += 4;
            // Enable is one raw byte, written without BitConverter.
            packet.Payload.Payload[index++] = _HornFilterCmd.Enable;
            C1Packet.PayloadToByteArray(messagepayload).CopyTo(packet.Payload.Payload, index); 
            	index += messagepayload.Header.PayloadLength;
            C1Packet.PayloadToByteArray(groupnamepayload).CopyTo(packet.Payload.Payload, index); 
            	index += groupnamepayload.Header.PayloadLength;
            BitConverter.GetBytes(_HornFilterCmd.GroupID).CopyTo(packet.Payload.Payload, index); 
            	index += 4;
            BitConverter.GetBytes(_HornFilterCmd.GroupType).CopyTo(packet.Payload.Payload, index); 
            	index += 2;
            C1Packet.PayloadToByteArray(locationpayload).CopyTo(packet.Payload.Payload, index); 
            	index += locationpayload.Header.PayloadLength;
            C1Packet.PayloadToByteArray(roomlocationpayload).CopyTo(packet.Payload.Payload, index); 
            	index += roomlocationpayload.Header.PayloadLength;
            C1Packet.CalculatePacketLength(ref packet);
            return packet;
        }

        /// <summary>
        /// Accepts only payload type 30. Any other type returns false, as does an exception while
        /// reading, such as one caused by a short buffer. Fields assigned before the exception keep
        /// their new values.
        /// </summary>
        public virtual bool SetPacketData(C1Packet.SPacket packet)
        {
            bool rtn = true;
            if (packet.Payload.Header.PayloadType == 30)
            {
            	try
            	{
                	uint index = 0;
                	// Read back through the float conversion and the Frequency setter, so the
                	// decoded value is clamped and validated like any other assignment.
                	Frequency = Convert.ToDecimal(BitConverter.ToSingle(packet.Payload.Payload, (int)index)); 
                		index += 16;
                	SuccessStatus = BitConverter.ToBoolean(packet.Payload.Payload, (int)index); 
                		index += 1;
                	ID = BitConverter.ToUInt32(packet.Payload.Payload, (int)index); 
                		index += 4;
                	Enable = packet.Payload.Payload[index++];
                	// ByteArrayToPayload takes index by reference so it can move it past each
                	// nested payload; the fixed-size reads that follow depend on that position.
                	C1Packet.SPayload messagepayload = C1Packet.ByteArrayToPayload(packet.Payload.Payload, ref index);
                	Message = Encoding.UTF8.GetString(messagepayload.Payload);
                	C1Packet.SPayload groupnamepayload = C1Packet.ByteArrayToPayload(packet.Payload.Payload, ref index);
                	GroupName = Encoding.UTF8.GetString(groupnamepayload.Payload);
                	GroupID = BitConverter.ToUInt32(packet.Payload.Payload, (int)index); 
                		index += 4;
                	GroupType = BitConverter.ToUInt16(packet.Payload.Payload, (int)index); 
                		index += 2;
                	C1Packet.SPayload locationpayload = C1Packet.ByteArrayToPayload(packet.Payload.Payload, ref index);
                	LocationID.SetPayloadData(locationpayload, false, true);
                	C1Packet.SPayload roomlocationpayload = C1Packet.ByteArrayToPayload(packet.Payload.Payload, ref index);
                	RoomLocationID.SetPayloadData(roomlocationpayload, false, true);
            	}
            	catch
            	{
                	rtn = false;
            	}
            }
            else
            {
                rtn = false;
            }
            return rtn;
        }
        #endregion
        #region Private Methods
        /// <summary>
        /// Works in thousandths as whole numbers. The value times 1000 must lie between 20000 and
        /// 20000000 (20 to 20000) and be a multiple of 10, giving a 0.01 step. For example, 1000.01
        /// gives 1000010 and is accepted, while 1000.005 gives 1000005, leaves remainder 5 and is
        /// rejected. Convert.ToInt64 rounds first, so 1000.0005 becomes 1000000 and passes.
        /// </summary>
        protected bool IsValidFrequency(decimal frequency)
        {
			bool rtn = true;
            if (Convert.ToInt64(frequency * 1000) < Convert.ToInt64(20000.000M) || Convert.ToInt64(frequency * 1000) > Convert.ToInt64(20000000.000M))
            {
                rtn = false;
            }
            else if (Convert.ToInt64(frequency * 1000) % Convert.ToInt64(10.000M) != 0 && frequency != 20000.000M)
            {
                rtn = false;
            }
            return rtn;
        }
        
        protected bool IsValidSuccessStatus(bool successstatus)
        {
			bool rtn = true;
            return rtn;
        }
        protected bool IsValidID(uint id)
        {
			bool rtn = true;
            if (id < 0 || id > UInt32.MaxValue)
            {
                rtn = false;
            }
            else if (id % 1 != 0 && id != UInt32.MaxValue)
            {
                rtn = false;
            }
            return rtn;
        }
        /// <summary>
        /// Accepts 0, 1 and 2.
        /// </summary>
        protected bool IsValidEnable(byte enable)
        {
			bool rtn = true;
            if (enable < 0 || enable > 2)
            {
                rtn = false;
            }
            else if (enable % 1 != 0 && enable != 2)
            {
                rtn = false;
            }
            return rtn;
        }
        protected bool IsValidMessage(string message)
        {
			bool rtn = true;
            if (message == null || message.Length < 0 || message.Length > 256)
            {
                rtn = false;
            }
            return rtn;
        }
        protected bool IsValidGroupName(string groupname)
        {
			bool rtn = true;
            if (groupname == null || groupname.Length < 0 || groupname.Length > 256)
            {
                rtn = false;
            }
            return rtn;
        }
        protected bool IsValidGroupID(uint groupid)
        {
			bool rtn = true;
            if (groupid < 0 || groupid > UInt32.MaxValue)
            {
                rtn = false;
            }
            else if (groupid % 1 != 0 && groupid != UInt32.MaxValue)
            {
                rtn = false;
            }
            return rtn;
        }
        protected bool IsValidGroupType(ushort grouptype)
        {
			bool rtn = true;
            if (grouptype < 0 || grouptype > UInt16.MaxValue)
            {
                rtn = false;
            }
            else if (grouptype % 1 != 0 && grouptype != UInt16.MaxValue)
            {
                rtn = false;
            }
            return rtn;
        }
        #endregion
        #region Public methods
        /// <summary>
        /// Lets callers compare a location path with the stored one using CLocationID.Equals.
        /// </summary>
        public bool LocationIDEquals(CLocationID other)
        {
            return _LocationID.Equals(other);
        }
        public bool RoomLocationIDEquals(CRoomLocationID other)
        {
            return _RoomLocationID.Equals(other);
        }
        #endregion
        #region INotifyPropertyChanged members
        public virtual event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Raises the event only when a handler is attached and _SendNotification is set.
        /// </summary>
        protected virtual void OnPropertyChanged(string name)
        {
            if (PropertyChanged != null && _SendNotification)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }
        #endregion
        private bool _SendNotification = true;

    }
}
