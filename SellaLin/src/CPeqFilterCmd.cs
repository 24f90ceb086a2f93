/*
 * Holds one parametric-EQ filter command (frequency, gain, bandwidth, an enable byte, status,
 * message, group data and two location objects) and converts it to and from a C1Packet. Every
 * public setter clamps numeric input to its range, then stores it only if the matching IsValid
 * check passes, and raises PropertyChanged on each accepted write. GetPacketData writes the fields
 * into one byte payload in a fixed order. SetPacketData reads them back in that same order through
 * the setters, so both methods must be changed together. Equals compares every field, while
 * GetHashCode uses only ID.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace SellaLin
{
    public class CPeqFilterCmd : IRCommand, INotifyPropertyChanged
    {
        /// <summary>
        /// Backing storage for the scalar and string fields; the wire layout is built by hand in
        /// GetPacketData and SetPacketData, not taken from this struct's layout attributes.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto, Pack = 1)]
        struct SPeqFilterCmd
        {
            public decimal Frequency;
            public decimal FilterGain;
            public decimal Bandwidth;
            public bool SuccessStatus;
            public UInt32 ID;
            public byte Enable;
            public string Message;
            public string GroupName;
            public UInt32 GroupID;
            public UInt16 GroupType;
        }

        SPeqFilterCmd _PeqFilterCmd;
        /// <summary>
        /// Both location objects are created here so SetDefaultValues can call into them during
        /// construction; SetValues later replaces them with new instances.
        /// </summary>
        CLocationID _LocationID = new CLocationID();
        CRoomLocationID _RoomLocationID = new CRoomLocationID();

        public CPeqFilterCmd()
        {
            // Makes both strings non-null before SetDefaultValues runs, including when a derived
            // override does not assign them.
            _PeqFilterCmd.Message = string.Empty;
            _PeqFilterCmd.GroupName = string.Empty;

            SetDefaultValues();
        }

        /// <summary>
        /// Copy constructor: defaults are applied first by this(), then every field is overwritten
        /// from the source through the validating setters.
        /// </summary>
        public CPeqFilterCmd(CPeqFilterCmd peqfiltercmd)
            : this()
        {
            SetValues(peqfiltercmd);
        }

        ~CPeqFilterCmd()
        {

        }

        /// <summary>
        /// Clamped to 20–20000, then accepted only on a 0.01 step; for example 25000 is stored as
        /// 20000, 5 as 20, and 1000.005 is dropped, leaving the previous value.
        /// </summary>
        public decimal Frequency
        {
            set
            {
                decimal dValue = value;
                if (dValue > 20000.000m)
                    dValue = 20000.000m;
                if (dValue < 20.000m)
                    dValue = 20.000m;

                // A rejected value is dropped silently: the field keeps its old value and no
                // PropertyChanged event is raised.
                if (IsValidFrequency(dValue))
                {
                    _PeqFilterCmd.Frequency = dValue;
                    OnPropertyChanged("Frequency");
                }
            }
            get { return _PeqFilterCmd.Frequency; }
        }

        /// <summary>
        /// Clamped to −15…15, then accepted only on a 0.01 step; for example 3.333 gives 3333 % 10
        /// = 3 in IsValidFilterGain, so it is ignored.
        /// </summary>
        public decimal FilterGain
        {
            set
            {
                decimal dValue = value;
                if (dValue > 15.000m)
                    dValue = 15.000m;
                if (dValue < (-15.000m))
                    dValue = (-15.000m);

                if (IsValidFilterGain(dValue))
                {
                    _PeqFilterCmd.FilterGain = dValue;
                    OnPropertyChanged("FilterGain");
                }
            }
            get { return _PeqFilterCmd.FilterGain; }
        }

        /// <summary>
        /// Clamped to 0.050–5.000, so every value reaching IsValidBandwidth is within range and
        /// passes its 0.001-step test.
        /// </summary>
        public decimal Bandwidth
        {
            set
            {
                decimal dValue = value;
                if (dValue > 5.000m)
                    dValue = 5.000m;
                if (dValue < 0.050m)
                    dValue = 0.050m;

                if (IsValidBandwidth(dValue))
                {
                    _PeqFilterCmd.Bandwidth = dValue;
                    OnPropertyChanged("Bandwidth");
                }
            }
            get { return _PeqFilterCmd.Bandwidth; }
        }

        public bool SuccessStatus
        {
            set
            {
                bool bValue = value;

                if (IsValidSuccessStatus(bValue))
                {
                    _PeqFilterCmd.SuccessStatus = bValue;
                    OnPropertyChanged("SuccessStatus");
                }
            }
            get { return _PeqFilterCmd.SuccessStatus; }
        }

        /// <summary>
        /// Any uint is accepted; the clamping and IsValidID checks cover the whole type, so every
        /// write is stored and notified.
        /// </summary>
        public UInt32 ID
        {
            set
            {
                uint uiValue = value;
                if (uiValue > uint.MaxValue)
                    uiValue = (uint.MaxValue);
                if (uiValue < uint.MinValue)
                    uiValue = (uint.MinValue);

                if (IsValidID(uiValue))
                {
                    _PeqFilterCmd.ID = uiValue;
                    OnPropertyChanged("ID");
                }
            }
            get { return _PeqFilterCmd.ID; }
        }

        /// <summary>
        /// Values above 2 are clamped to 2 (for example 5 becomes 2), so only 0, 1 or 2 are ever
        /// stored.
        /// </summary>
        public byte Enable
        {
            set
            {
                byte bValue = value;
                if (bValue > 2)
                    bValue = 2;
                if (bValue < 0)
                    bValue = 0;

                if (IsValidEnable(bValue))
                {
                    _PeqFilterCmd.Enable = bValue;
                    OnPropertyChanged("Enable");
                }
            }
            get { return _PeqFilterCmd.Enable; }
        }

        /// <summary>
        /// Null or more than 256 characters is ignored, not truncated; a 300-character string
        /// leaves the old message in place.
        /// </summary>
        public string Message
        {
            set
            {
                string cValue = value;

                if (IsValidMessage(cValue))
                {
                    _PeqFilterCmd.Message = cValue;
                    OnPropertyChanged("Message");
                }
            }
            get { return _PeqFilterCmd.Message; }
        }

        public string GroupName
        {
            set
            {
                string cValue = value;

                if (IsValidGroupName(cValue))
                {
                    _PeqFilterCmd.GroupName = cValue;
                    OnPropertyChanged("GroupName");
                }
            }
            get { return _PeqFilterCmd.GroupName; }
        }

        public UInt32 GroupID
        {
            set
            {
                uint uiValue = value;
                if (uiValue > uint.MaxValue)
                    uiValue = (uint.MaxValue);
                if (uiValue < uint.MinValue)
                    uiValue = (uint.MinValue);

                if (IsValidGroupID(uiValue))
                {
                    _PeqFilterCmd.GroupID = uiValue;
                    OnPropertyChanged("GroupID");
                }
            }
            get { return _PeqFilterCmd.GroupID; }
        }

        /// <summary>
        /// GroupID and GroupType, like ID, accept every value of their type.
        /// </summary>
        public UInt16 GroupType
        {
            set
            {
                ushort uiValue = value;
                if (uiValue > ushort.MaxValue)
                    uiValue = ushort.MaxValue;
                if (uiValue < ushort.MinValue)
                    uiValue = ushort.MinValue;

                if (IsValidGroupType(uiValue))
                {
                    _PeqFilterCmd.GroupType = uiValue;
                    OnPropertyChanged("GroupType");
                }
            }
            get { return _PeqFilterCmd.GroupType; }
        }

        /// <summary>
        /// These setters replace the reference without validation or a PropertyChanged event.
        /// </summary>
        public CLocationID LocationID
        {
            set { _LocationID = value; }
            get { return _LocationID; }
        }

        public CRoomLocationID RoomLocationID
        {
            set { _RoomLocationID = value; }
            get { return _RoomLocationID; }
        }

        /// <summary>
        /// Assigns through the setters, so each default raises PropertyChanged; every default
        /// listed here passes its validator, so IsValid is true right after construction.
        /// </summary>
        public virtual void SetDefaultValues()
        {
            Frequency = 1000.000m;
            FilterGain = 0.000m;
            Bandwidth = 0.330m;
            SuccessStatus = false;
            ID = (uint.MinValue);
            Enable = (byte.MinValue);
            Message = "";
            GroupName = "";
            GroupID = (uint.MinValue);
            GroupType = (ushort.MinValue);

            // Resets the existing location objects in place rather than creating new ones.
            LocationID.SetDefaultValues();
            RoomLocationID.SetDefaultValues();
        }

        /// <summary>
        /// Copies field by field through the setters, so values that fail validation on this
        /// instance are skipped and the old value is kept.
        /// </summary>
        public void SetValues(CPeqFilterCmd peqfiltercmd)
        {
            Frequency = peqfiltercmd.Frequency;
            FilterGain = peqfiltercmd.FilterGain;
            Bandwidth = peqfiltercmd.Bandwidth;
            SuccessStatus = peqfiltercmd.SuccessStatus;
            ID = peqfiltercmd.ID;
            Enable = peqfiltercmd.Enable;
            Message = peqfiltercmd.Message;
            GroupName = peqfiltercmd.GroupName;
            GroupID = peqfiltercmd.GroupID;
            GroupType = peqfiltercmd.GroupType;

            // New instances are built from the source's location objects, so this command does not
            // share those references with the source.
            LocationID = new CLocationID(peqfiltercmd.LocationID);
            RoomLocationID = new CRoomLocationID(peqfiltercmd.RoomLocationID);
        }

        /// <summary>
        /// Compares the struct fields directly and the two location objects through their own
        /// Equals; a non-CPeqFilterCmd or null argument fails the type test and returns false.
        /// </summary>
        public override bool Equals(object other)
        {
            return (other is CPeqFilterCmd &&
                    this._PeqFilterCmd.Frequency == ((CPeqFilterCmd)other)._PeqFilterCmd.Frequency &&
                    this._PeqFilterCmd.FilterGain == ((CPeqFilterCmd)other)._PeqFilterCmd.FilterGain &&
                    this._PeqFilterCmd.Bandwidth == ((CPeqFilterCmd)other)._PeqFilterCmd.Bandwidth &&
                    this._PeqFilterCmd.SuccessStatus == ((CPeqFilterCmd)other)._PeqFilterCmd.SuccessStatus &&
                    this._PeqFilterCmd.ID == ((CPeqFilterCmd)other)._PeqFilterCmd.ID &&
                    this._PeqFilterCmd.Enable == ((CPeqFilterCmd)other)._PeqFilterCmd.Enable &&
                    this._PeqFilterCmd.Message == ((CPeqFilterCmd)other)._PeqFilterCmd.Message &&
                    this._PeqFilterCmd.GroupName == ((CPeqFilterCmd)other)._PeqFilterCmd.GroupName &&
                    this._PeqFilterCmd.GroupID == ((CPeqFilterCmd)other)._PeqFilterCmd.GroupID &&
                    this._PeqFilterCmd.GroupType == ((CPeqFilterCmd)other)._PeqFilterCmd.GroupType &&
                    this._LocationID.Equals(((CPeqFilterCmd)other)._LocationID) &&
                    this._RoomLocationID.Equals(((CPeqFilterCmd)other)._RoomLocationID));
        }

        /// <summary>
        /// Uses only ID, so equal commands, which must have the same ID, also get equal hash codes.
        /// </summary>
        public override int GetHashCode()
        {
            return this._PeqFilterCmd.ID.GetHashCode();
        }

        /// <summary>
        /// Re-runs every field validator over the stored values; the location objects are not
        /// checked here.
        /// </summary>
        public virtual bool IsValid()
        {
            return (IsValidFrequency(_PeqFilterCmd.Frequency) &&
                IsValidFilterGain(_PeqFilterCmd.FilterGain) &&
                IsValidBandwidth(_PeqFilterCmd.Bandwidth) &&
                IsValidSuccessStatus(_PeqFilterCmd.SuccessStatus) &&
                IsValidID(_PeqFilterCmd.ID) &&
                IsValidEnable(_PeqFilterCmd.Enable) &&
                IsValidMessage(_PeqFilterCmd.Message) &&
                IsValidGroupName(_PeqFilterCmd.GroupName) &&
                IsValidGroupID(_PeqFilterCmd.GroupID) &&
                IsValidGroupType(_PeqFilterCmd.GroupType));
        }

        /// <summary>
        /// Packs the fields into one byte array in the order frequency, gain, bandwidth, status,
        /// ID, enable, message, group name, group ID, group type, location, room location.
        /// </summary>
        public virtual C1Packet.SPacket GetPacketData()
        {
            C1Packet.SPacket packet;
            C1Packet.InitPacket(out packet, (byte)C1Packet.EPayloadType.EPayloadTypePeqFilterCmd, (byte)C1Packet.EPriorityType.EPriorityTypeNormal);

            C1Packet.SPayload payloadMessage;
            C1Packet.SPayload payloadGroupname;
            C1Packet.SPayload payloadlocationID;
            C1Packet.SPayload payloadRoomlocationID;

            // Strings are wrapped as their own sub-payloads, so their byte lengths come from the
            // payload headers, not from fixed sizes.
            payloadMessage = C1Packet.CreateStringPayload(_PeqFilterCmd.Message, 0);
            payloadGroupname = C1Packet.CreateStringPayload(_PeqFilterCmd.GroupName, 0);

            _LocationID.GetPayloadData(out payloadlocationID);
            _RoomLocationID.GetPayloadData(out payloadRoomlocationID);

            UInt32 uiDataPointer = 0;
            // Fixed part: 3 × 16 + 1 + 4 + 1 + 4 + 2 = 60 bytes; each serialized sub-payload is
            // assumed to span its Header.PayloadLength bytes, which both this sum and the pointer
            // advances count.
            UInt32 uiDataLength =

                sizeof(decimal) + //Frequency
                sizeof(decimal) + //FilterGain
                sizeof(decimal) + // Bandwidth
                1 + // SuccessStatus
                4 + //ID
                1 +  // Enable
                payloadMessage.Header.PayloadLength + //Message
                payloadGroupname.Header.PayloadLength + //payloadGroupname
                4 +  //GroupID
                2 +  //GroupType
                payloadlocationID.Header.PayloadLength +  //LocationID
                payloadRoomlocationID.Header.PayloadLength;  //RoomlocationID

            packet.Payload.Payload = new byte[uiDataLength];

            // Each decimal is narrowed to a 4-byte float in machine byte order, but the pointer
            // advances by sizeof(decimal), so each value sits in a 16-byte slot whose last 12
            // bytes stay zero; SetPacketData reads at the same 16-byte offsets.
            BitConverter.GetBytes((Single)_PeqFilterCmd.Frequency).CopyTo(packet.Payload.Payload, uiDataPointer);
            uiDataPointer += sizeof(decimal);

            BitConverter.GetBytes((Single)_PeqFilterCmd.FilterGain).CopyTo(packet.Payload.Payload, uiDataPointer);
            uiDataPointer += sizeof(decimal);

            BitConverter.GetBytes((Single)_PeqFilterCmd.Bandwidth).CopyTo(packet.Payload.Payload, uiDataPointer);
            uiDataPointer += sizeof(decimal);

            BitConverter.GetBytes(_PeqFilterCmd.SuccessStatus).CopyTo(packet.Payload.Payload, uiDataPointer);
            uiDataPointer += 1;

            BitConverter.GetBytes(_PeqFilterCmd.ID).CopyTo(packet.Payload.Payload, uiDataPointer);
            uiDataPointer += 4;

            // Enable is written as one raw byte, and the post-increment moves the pointer past it.
            packet.Payload.Payload[uiDataPointer++] = _PeqFilterCmd.Enable;

            C1Packet.PayloadToByteArray(payloadMessage).CopyTo(packet.Payload.Payload, uiDataPointer);
            uiDataPointer += payloadMessage.Header.PayloadLength;

            C1Packet.PayloadToByteArray(payloadGroupname).CopyTo(packet.Payload.Payload, uiDataPointer);
            uiDataPointer += payloadGroupname.Header.PayloadLength;

            BitConverter.GetBytes(_PeqFilterCmd.GroupID).CopyTo(packet.Payload.Payload, uiDataPointer);
            uiDataPointer += 4;

            BitConverter.GetBytes(_PeqFilterCmd.GroupType).CopyTo(packet.Payload.Payload, uiDataPointer);
            uiDataPointer += 2;

            C1Packet.PayloadToByteArray(payloadlocationID).CopyTo(packet.Payload.Payload, uiDataPointer);
            uiDataPointer += payloadlocationID.Header.PayloadLength;

            C1Packet.PayloadToByteArray(payloadRoomlocationID).CopyTo(packet.Payload.Payload, uiDataPointer);
            uiDataPointer += payloadRoomlocationID.Header.PayloadLength;

            // Called only after the payload array is filled, so the length it computes includes
            // the whole payload.
            C1Packet.CalculatePacketLength(ref packet);

            return packet;
        }

        /// <summary>
        /// Returns false if the payload type is not a PEQ filter command or if any read throws, for
        /// example when the buffer is too short for an offset.
        /// </summary>
        public virtual bool SetPacketData(C1Packet.SPacket packet)
        {
            bool bSetValuesOK = true;

            if (packet.Payload.Header.PayloadType == (byte)C1Packet.EPayloadType.EPayloadTypePeqFilterCmd)
            {
                try
                {
                    UInt32 uiDataPointer = 0;
                    // Reads use the same offsets as GetPacketData: each float is read from the
                    // start of its 16-byte slot.
                    Frequency = (decimal)BitConverter.ToSingle(packet.Payload.Payload, (int)uiDataPointer);
                    uiDataPointer += sizeof(decimal);
                    FilterGain = (decimal)BitConverter.ToSingle(packet.Payload.Payload, (int)uiDataPointer);
                    uiDataPointer += sizeof(decimal);
                    Bandwidth = (decimal)BitConverter.ToSingle(packet.Payload.Payload, (int)uiDataPointer);
                    uiDataPointer += sizeof(decimal);
                    // The status flag occupies a single byte on the wire, which sizeof(bool) also
                    // gives here.
                    SuccessStatus = BitConverter.ToBoolean(packet.Payload.Payload, (int)uiDataPointer);
                    uiDataPointer += (sizeof(bool));
                    ID = BitConverter.ToUInt32(packet.Payload.Payload, (int)uiDataPointer);
                    uiDataPointer += 4;
                    Enable = (byte)packet.Payload.Payload[uiDataPointer++];

                    C1Packet.SPayload MessagePayload;
                    // ByteArrayToPayload advances uiDataPointer by reference past the sub-payload
                    // it reads, so no manual advance follows.
                    MessagePayload = C1Packet.ByteArrayToPayload(packet.Payload.Payload, ref uiDataPointer);
                    // Decoded as UTF-8; a string longer than 256 characters is ignored by the
                    // setter while the method still reports success.
                    Message = System.Text.Encoding.UTF8.GetString(MessagePayload.Payload);
                    C1Packet.SPayload GroupNamePayload;
                    GroupNamePayload = C1Packet.ByteArrayToPayload(packet.Payload.Payload, ref uiDataPointer);
                    GroupName = System.Text.Encoding.UTF8.GetString(GroupNamePayload.Payload);
                    GroupID = BitConverter.ToUInt32(packet.Payload.Payload, (int)uiDataPointer);
                    uiDataPointer += 4;
                    GroupType = BitConverter.ToUInt16(packet.Payload.Payload, (int)uiDataPointer);
                    uiDataPointer += 2;

                    C1Packet.SPayload locationIDPayload;
                    locationIDPayload = C1Packet.ByteArrayToPayload(packet.Payload.Payload, ref uiDataPointer);
                    LocationID.SetPayloadData(locationIDPayload, false, true);
                    C1Packet.SPayload roomlocationIDPayload;
                    roomlocationIDPayload = C1Packet.ByteArrayToPayload(packet.Payload.Payload, ref uiDataPointer);
                    RoomLocationID.SetPayloadData(roomlocationIDPayload, false, true);
                }
                catch
                {
                    // Fields assigned before the failing read keep their new values, so a false
                    // result can leave the command partly updated.
                    bSetValuesOK = false;
                }
            }
            else
                bSetValuesOK = false;

            return bSetValuesOK;
        }

        /// <summary>
        /// Works in integer thousandths: 1000.01 becomes 1000010, and a value is on a 0.01 step
        /// when that number is divisible by 10.
        /// </summary>
        protected bool IsValidFrequency(decimal frequency)
        {
            bool bValid = true;

            // Convert.ToInt64 rounds a decimal to the nearest integer, so digits beyond the
            // thousandths are rounded before the range and step tests.
            if ((Convert.ToInt64(frequency * 1000) < Convert.ToInt64(20.000m * 1000)) ||
                 (Convert.ToInt64(frequency * 1000) > Convert.ToInt64(20000.000m * 1000)))
            {
                bValid = false;
            }
            else
            {
                if ((Convert.ToInt64(frequency * 1000) % Convert.ToInt64(0.010m * 1000)) != 0 && frequency != 20000.000m) //Increment
                {
                    bValid = false;
                }
            }

            return bValid;
        }

        /// <summary>
        /// Same thousandths test as frequency: −15…15 in 0.01 steps.
        /// </summary>
        protected bool IsValidFilterGain(decimal filtergain)
        {
            bool bValid = true;

            if ((Convert.ToInt64(filtergain * 1000) < Convert.ToInt64(-15.000m * 1000)) ||
                 (Convert.ToInt64(filtergain * 1000) > Convert.ToInt64(15.000m * 1000)))
            {
                bValid = false;
            }
            else
            {
                if ((Convert.ToInt64(filtergain * 1000) % Convert.ToInt64(0.010m * 1000)) != 0 && filtergain != 15.000m)
                {
                    bValid = false;
                }
            }

            return bValid;
        }

        /// <summary>
        /// The step is 0.001, so the modulus is 1 and every rounded value within 0.050–5.000
        /// passes.
        /// </summary>
        protected bool IsValidBandwidth(decimal bandwidth)
        {
            bool bValid = true;

            if ((Convert.ToInt64(bandwidth * 1000) < Convert.ToInt64(0.050m * 1000)) ||
                 (Convert.ToInt64(bandwidth * 1000) > Convert.ToInt64(5.000m * 1000)))
            {
                bValid = false;
            }
            else
            {
                if ((Convert.ToInt64(bandwidth * 1000) % Convert.ToInt64(0.001m * 1000)) != 0 && bandwidth != 5.000m)
                {
                    bValid = false;
                }
            }

            return bValid;
        }

        /// <summary>
        /// Accepts both values.
        /// </summary>
        protected bool IsValidSuccessStatus(bool successstatus)
        {
            bool bValid = true;

            return bValid;
        }

        /// <summary>
        /// Accepts every uint: the range is the whole type and any value % 1 is 0.
        /// </summary>
        protected bool IsValidID(UInt32 id)
        {
            bool bValid = true;

            if ((id < uint.MinValue) ||
                 (id > uint.MaxValue))
            {
                bValid = false;
            }
            else
            {
                if ((id % 1) != uint.MinValue && id != uint.MaxValue) //Increment
                {
                    bValid = false;
                }
            }

            return bValid;
        }

        /// <summary>
        /// Accepts 0 through 2; the % 1 step test passes for each of them.
        /// </summary>
        protected bool IsValidEnable(byte enable)
        {
            bool bValid = true;

            if ((enable < byte.MinValue) ||
                 (enable > 2))
            {
                bValid = false;
            }
            else
            {
                if ((enable % 1) != byte.MinValue && enable != 2) //Increment
                {
                    bValid = false;
                }
            }

            return bValid;
        }

        /// <summary>
        /// Accepts any non-null string of 0 to 256 characters, including the empty string.
        /// </summary>
        protected bool IsValidMessage(string message)
        {
            bool bValid = true;

            if ((message == null) ||
                 (message.Length < 0) ||
                 (message.Length > 256))
            {
                bValid = false;
            }

            return bValid;
        }

        /// <summary>
        /// Same rule as message: non-null and at most 256 characters.
        /// </summary>
        protected bool IsValidGroupName(string groupname)
        {
            bool bValid = true;

            if ((groupname == null) ||
                 (groupname.Length < 0) ||
                 (groupname.Length > 256))
            {
                bValid = false;
            }

            return bValid;
        }

        /// <summary>
        /// Accepts every uint, like IsValidID.
        /// </summary>
        protected bool IsValidGroupID(UInt32 groupid)
        {
            bool bValid = true;

            if ((groupid < uint.MinValue) ||
                 (groupid > uint.MaxValue))
            {
                bValid = false;
            }
            else
            {
                if ((groupid % 1) != uint.MinValue && groupid != uint.MaxValue) //Increment
                {
                    bValid = false;
                }
            }

            return bValid;
        }

        /// <summary>
        /// Accepts every ushort by the same reasoning.
        /// </summary>
        protected bool IsValidGroupType(UInt16 grouptype)
        {
            bool bValid = true;

            if ((grouptype < ushort.MinValue) ||
                 (grouptype > ushort.MaxValue))
            {
                bValid = false;
            }
            else
            {
                if ((grouptype % 1) != ushort.MinValue && grouptype != ushort.MaxValue) //Increment
                {
                    bValid = false;
                }
            }

            return bValid;
        }

        /// <summary>
        /// Delegates to the location object's Equals, so the result depends on how that type
        /// defines equality.
        /// </summary>
        public bool LocationIDEquals(CLocationID other)
        {
            return _LocationID.Equals(other);
        }

        public bool RoomLocationIDEquals(CRoomLocationID other)
        {
            return _RoomLocationID.Equals(other);
        }


        #region IRCommand Members

        public virtual event PropertyChangedEventHandler PropertyChanged;

        private bool _SendNotification = true;

        /// <summary>
        /// The event is raised only when there are subscribers and the notification flag is set; it
        /// fires on every accepted setter write, even when the value is unchanged.
        /// </summary>
        protected virtual void OnPropertyChanged(string name)
        {
            if (PropertyChanged != null && _SendNotification)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }
        #endregion
    }
}
