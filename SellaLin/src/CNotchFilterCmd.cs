/*
 * Holds one notch filter command (frequency, bandwidth, enable level, identifiers, two strings and
 * two location objects) and converts it to and from a C1Packet payload. Scalar and string values
 * live in a private struct and are reached through properties whose setters clamp, validate, store
 * and then raise PropertyChanged. A value that fails validation leaves the old one in place with
 * no error. The constructors, SetDefaultValues, SetValues and SetPacketData all write through
 * those setters, so every path gets the same checks. GetPacketData and SetPacketData must agree on
 * one field order and slot size, with nested payloads for the strings and locations.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using System.Runtime.InteropServices;

namespace SellaLin
{
    public class CNotchFilterCmd : IRCommand, INotifyPropertyChanged
    {
        /// <summary>
        /// Backing store for the struct-backed properties; as a struct field it starts with zero
        /// numbers and null strings until the constructor assigns them.
        /// </summary>
        private SNotchFilterCmd _NotchFilterCmd;
        /// <summary>
        /// The location objects sit outside the struct and are compared, copied and serialized
        /// separately from it.
        /// </summary>
        private CLocationID _LocationID = new CLocationID();
        private CRoomLocationID _RoomLocationID = new CRoomLocationID();

        public CNotchFilterCmd()
        {
            // Gives both strings a non-null value before any setter or validation runs.
            _NotchFilterCmd.Message = string.Empty;
            _NotchFilterCmd.GroupName = string.Empty;
            SetDefaultValues();
        }
        /// <summary>
        /// Runs the default constructor first so the location objects exist and defaults are set,
        /// then copies every value from the source through the setters.
        /// </summary>
        public CNotchFilterCmd(CNotchFilterCmd notchfiltercmd)
            : this()
        {
            SetValues(notchfiltercmd);
        }
        ~CNotchFilterCmd()
        {
        }

        /// <summary>
        /// The setter clamps to 20..20000 and then requires a 0.01 step. For example, 25000 becomes
        /// 20000 and is stored, while 1000.005 stays in range but fails the step check, so it is
        /// dropped and the previous value is kept.
        /// </summary>
        public decimal Frequency
        {
            get { return _NotchFilterCmd.Frequency; }

            set
            {
                decimal newValue = value;
                if (newValue > 20000.000m)
                {
                    newValue = 20000.000m;
                }

                if (newValue < 20.000m)
                {
                    newValue = 20.000m;
                }

                if (IsValidFrequency(newValue))
                {
                    _NotchFilterCmd.Frequency = newValue;
                    OnPropertyChanged("Frequency");
                }

            }
        }
        /// <summary>
        /// Clamped to 0.05..5. IsValidBandwidth rounds to thousandths only for its check, so 0.3304
        /// passes and is stored with its full precision.
        /// </summary>
        public decimal Bandwidth
        {
            get { return _NotchFilterCmd.Bandwidth; }

            set
            {
                decimal newValue = value;
                if (newValue > 5.000m)
                {
                    newValue = 5.000m;
                }

                if (newValue < 0.050m)
                {
                    newValue = 0.050m;
                }

                if (IsValidBandwidth(newValue))
                {
                    _NotchFilterCmd.Bandwidth = newValue;
                    OnPropertyChanged("Bandwidth");
                }

            }
        }
        public bool SuccessStatus
        {
            get { return _NotchFilterCmd.SuccessStatus; }

            set
            {
                bool newValue = value;
                if (IsValidSuccessStatus(newValue))
                {
                    _NotchFilterCmd.SuccessStatus = newValue;
                    OnPropertyChanged("SuccessStatus");
                }

            }
        }
        public uint ID
        {
            get { return _NotchFilterCmd.ID; }

            set
            {
                uint newValue = value;
                if (newValue > UInt32.MaxValue)
                {
                    newValue = UInt32.MaxValue;
                }

                if (newValue < 0)
                {
                    newValue = 0;
                }

                if (IsValidID(newValue))
                {
                    _NotchFilterCmd.ID = newValue;
                    OnPropertyChanged("ID");
                }

            }
        }
        /// <summary>
        /// Values above 2 are clamped, so 5 is stored as 2; 0, 1 and 2 pass IsValidEnable
        /// unchanged.
        /// </summary>
        public byte Enable
        {
            get { return _NotchFilterCmd.Enable; }

            set
            {
                byte newValue = value;
                if (newValue > 2)
                {
                    newValue = 2;
                }

                if (newValue < 0)
                {
                    newValue = 0;
                }

                if (IsValidEnable(newValue))
                {
                    _NotchFilterCmd.Enable = newValue;
                    OnPropertyChanged("Enable");
                }

            }
        }
        /// <summary>
        /// No clamping here: a null string or one longer than 256 characters fails IsValidMessage
        /// and is ignored, and the old text is kept.
        /// </summary>
        public string Message
        {
            get { return _NotchFilterCmd.Message; }

            set
            {
                string newValue = value;
                if (IsValidMessage(newValue))
                {
                    _NotchFilterCmd.Message = newValue;
                    OnPropertyChanged("Message");
                }

            }
        }
        /// <summary>
        /// Same rule as Message: null or more than 256 characters is ignored without notice.
        /// </summary>
        public string GroupName
        {
            get { return _NotchFilterCmd.GroupName; }

            set
            {
                string newValue = value;
                if (IsValidGroupName(newValue))
                {
                    _NotchFilterCmd.GroupName = newValue;
                    OnPropertyChanged("GroupName");
                }

            }
        }
        public uint GroupID
        {
            get { return _NotchFilterCmd.GroupID; }

            set
            {
                uint newValue = value;
                if (newValue > UInt32.MaxValue)
                {
                    newValue = UInt32.MaxValue;
                }

                if (newValue < 0)
                {
                    newValue = 0;
                }

                if (IsValidGroupID(newValue))
                {
                    _NotchFilterCmd.GroupID = newValue;
                    OnPropertyChanged("GroupID");
                }

            }
        }
        public ushort GroupType
        {
            get { return _NotchFilterCmd.GroupType; }

            set
            {
                ushort newValue = value;
                if (newValue > UInt16.MaxValue)
                {
                    newValue = UInt16.MaxValue;
                }

                if (newValue < 0)
                {
                    newValue = 0;
                }

                if (IsValidGroupType(newValue))
                {
                    _NotchFilterCmd.GroupType = newValue;
                    OnPropertyChanged("GroupType");
                }

            }
        }
        /// <summary>
        /// Replaces the reference directly, with no validation and no PropertyChanged event, unlike
        /// the struct-backed properties.
        /// </summary>
        public CLocationID LocationID
        {
            get
            { return _LocationID; }
            set
            { _LocationID = value; }
        }
        public CRoomLocationID RoomLocationID
        {
            get
            { return _RoomLocationID; }
            set
            { _RoomLocationID = value; }
        }

        /// <summary>
        /// Assigns defaults through the setters, so each accepted value raises PropertyChanged. The
        /// location objects are reset in place rather than replaced. Because this is virtual and
        /// called from the constructor, an override runs before any derived constructor body.
        /// </summary>
        virtual public void SetDefaultValues()
        {
            Frequency = 1000.000m;
            Bandwidth = 0.330m;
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
        /// Copies each value through the setters, so the source's values are checked again. The
        /// location objects are replaced with new instances built from the source's, rather than
        /// sharing the source's references.
        /// </summary>
        public void SetValues(CNotchFilterCmd notchfiltercmd)
        {
            Frequency = notchfiltercmd.Frequency;
            Bandwidth = notchfiltercmd.Bandwidth;
            SuccessStatus = notchfiltercmd.SuccessStatus;
            ID = notchfiltercmd.ID;
            Enable = notchfiltercmd.Enable;
            Message = notchfiltercmd.Message;
            GroupName = notchfiltercmd.GroupName;
            GroupID = notchfiltercmd.GroupID;
            GroupType = notchfiltercmd.GroupType;
            LocationID = new CLocationID(notchfiltercmd.LocationID);
            RoomLocationID = new CRoomLocationID(notchfiltercmd.RoomLocationID);
        }

        /// <summary>
        /// True only for another CNotchFilterCmd whose nine struct fields all match and whose two
        /// location objects report Equals true. Strings compare by value and decimals by numeric
        /// value.
        /// </summary>
        public override bool Equals(object other)
        {
            return other is CNotchFilterCmd && _NotchFilterCmd.Frequency == ((CNotchFilterCmd)other)._NotchFilterCmd.Frequency && _NotchFilterCmd.Bandwidth == ((CNotchFilterCmd)other)._NotchFilterCmd.Bandwidth && _NotchFilterCmd.SuccessStatus == ((CNotchFilterCmd)other)._NotchFilterCmd.SuccessStatus && _NotchFilterCmd.ID == ((CNotchFilterCmd)other)._NotchFilterCmd.ID && _NotchFilterCmd.Enable == ((CNotchFilterCmd)other)._NotchFilterCmd.Enable && _NotchFilterCmd.Message == ((CNotchFilterCmd)other)._NotchFilterCmd.Message && _NotchFilterCmd.GroupName == ((CNotchFilterCmd)other)._NotchFilterCmd.GroupName && _NotchFilterCmd.GroupID == ((CNotchFilterCmd)other)._NotchFilterCmd.GroupID && _NotchFilterCmd.GroupType == ((CNotchFilterCmd)other)._NotchFilterCmd.GroupType && _LocationID.Equals(((CNotchFilterCmd)other)._LocationID) && _RoomLocationID.Equals(((CNotchFilterCmd)other)._RoomLocationID);
        }
        /// <summary>
        /// Uses ID alone. This stays consistent with Equals because equal commands always have
        /// equal IDs; commands that differ only in other fields share a hash code.
        /// </summary>
        public override int GetHashCode()
        {
            return _NotchFilterCmd.ID.GetHashCode();
        }
        /// <summary>
        /// Checks the nine struct fields with the same rules the setters use; the location objects
        /// are not checked here.
        /// </summary>
        virtual public bool IsValid()
        {
            return IsValidFrequency(_NotchFilterCmd.Frequency) && IsValidBandwidth(_NotchFilterCmd.Bandwidth) && IsValidSuccessStatus(_NotchFilterCmd.SuccessStatus) && IsValidID(_NotchFilterCmd.ID) && IsValidEnable(_NotchFilterCmd.Enable) && IsValidMessage(_NotchFilterCmd.Message) && IsValidGroupName(_NotchFilterCmd.GroupName) && IsValidGroupID(_NotchFilterCmd.GroupID) && IsValidGroupType(_NotchFilterCmd.GroupType);
        }

        /// <summary>
        /// Builds a packet with payload type 32, the only type SetPacketData accepts. Bytes are
        /// written in this order: Frequency and Bandwidth, each as a 4-byte float at the start of a
        /// 16-byte slot; SuccessStatus, 1 byte; ID, 4; Enable, 1; the Message and GroupName
        /// payloads; GroupID, 4; GroupType, 2; then the two location payloads.
        /// </summary>
        virtual public C1Packet.SPacket GetPacketData()
        {
            C1Packet.SPacket packet;
            C1Packet.InitPacket(out packet, 32, 5);
            C1Packet.SPayload messagepayload = C1Packet.CreateStringPayload(_NotchFilterCmd.Message, 0);
            C1Packet.SPayload groupnamepayload = C1Packet.CreateStringPayload(_NotchFilterCmd.GroupName, 0);
            C1Packet.SPayload locationidpayload;
            _LocationID.GetPayloadData(out locationidpayload);
            C1Packet.SPayload roomlocationidpayload;
            _RoomLocationID.GetPayloadData(out roomlocationidpayload);
            UInt32 index = 0;
            // The fixed fields total 44 bytes (16+16+1+4+1+4+2). Each nested payload adds its
            // Header.PayloadLength, and the same lengths advance index below, so the buffer size
            // and the offsets must stay in step.
            UInt32 max_length = (UInt32)(16 + 16 + 1 + 4 + 1 + messagepayload.Header.PayloadLength + groupnamepayload.Header.PayloadLength + 4 + 2 + locationidpayload.Header.PayloadLength + roomlocationidpayload.Header.PayloadLength);
            packet.Payload.Payload = new byte[max_length];
            // The decimal is narrowed to Single, so only about seven significant digits travel.
            // The other 12 bytes of the slot stay zero from the freshly allocated array.
            // BitConverter writes in the machine's byte order.
            BitConverter.GetBytes((Single)_NotchFilterCmd.Frequency).CopyTo(packet.Payload.Payload, index);
            index += 16;
            BitConverter.GetBytes((Single)_NotchFilterCmd.Bandwidth).CopyTo(packet.Payload.Payload, index);
            index += 16;
            BitConverter.GetBytes(_NotchFilterCmd.SuccessStatus).CopyTo(packet.Payload.Payload, index);
            index += 1;
            BitConverter.GetBytes(_NotchFilterCmd.ID).CopyTo(packet.Payload.Payload, index);
            index += 4;
            // Enable is one raw byte at offset 37; the post-increment moves index to 38, where
            // Message starts.
            packet.Payload.Payload[index++] = _NotchFilterCmd.Enable;
            // Advancing by the header length assumes the serialized payload takes exactly
            // Header.PayloadLength bytes, matching the size computed above.
            C1Packet.PayloadToByteArray(messagepayload).CopyTo(packet.Payload.Payload, index);
            index += messagepayload.Header.PayloadLength;
            C1Packet.PayloadToByteArray(groupnamepayload).CopyTo(packet.Payload.Payload, index);
            index += groupnamepayload.Header.PayloadLength;
            BitConverter.GetBytes(_NotchFilterCmd.GroupID).CopyTo(packet.Payload.Payload, index);
            index += 4;
            BitConverter.GetBytes(_NotchFilterCmd.GroupType).CopyTo(packet.Payload.Payload, index);
            index += 2;
            C1Packet.PayloadToByteArray(locationidpayload).CopyTo(packet.Payload.Payload, index);
            index += locationidpayload.Header.PayloadLength;
            C1Packet.PayloadToByteArray(roomlocationidpayload).CopyTo(packet.Payload.Payload, index);
            index += roomlocationidpayload.Header.PayloadLength;
            C1Packet.CalculatePacketLength(ref packet);
            return packet;
        }
        /// <summary>
        /// Reads fields back in the order GetPacketData writes them. Returns false for any payload
        /// type other than 32, or if a read throws, for example when the payload is too short for
        /// the next field. Fields are assigned one at a time through the setters, so a failure
        /// partway leaves the earlier fields already updated. An out-of-range value is clamped, or
        /// dropped if it fails validation, while the method still returns true.
        /// </summary>
        virtual public bool SetPacketData(C1Packet.SPacket packet)
        {
            bool status = true;
            if (packet.Payload.Header.PayloadType == 32)
            {
                try
                {
                    UInt32 index = 0;
                    // Only the first 4 bytes of the 16-byte slot are read; the float is widened
                    // back to decimal and rechecked by the Frequency setter.
                    Frequency = (decimal)BitConverter.ToSingle(packet.Payload.Payload, (int)index);
                    index += 16;
                    Bandwidth = (decimal)BitConverter.ToSingle(packet.Payload.Payload, (int)index);
                    index += 16;
                    SuccessStatus = BitConverter.ToBoolean(packet.Payload.Payload, (int)index);
                    index += 1;
                    ID = BitConverter.ToUInt32(packet.Payload.Payload, (int)index);
                    index += 4;
                    Enable = packet.Payload.Payload[index++];
                    // ByteArrayToPayload takes index by reference and moves it past the nested
                    // payload, so no explicit advance follows.
                    C1Packet.SPayload messagepayload = C1Packet.ByteArrayToPayload(packet.Payload.Payload, ref index);
                    // Decoded as UTF-8; the Message setter then applies its null and 256-character
                    // rule to the decoded text.
                    Message = Encoding.UTF8.GetString(messagepayload.Payload);
                    C1Packet.SPayload groupnamepayload = C1Packet.ByteArrayToPayload(packet.Payload.Payload, ref index);
                    GroupName = Encoding.UTF8.GetString(groupnamepayload.Payload);
                    GroupID = BitConverter.ToUInt32(packet.Payload.Payload, (int)index);
                    index += 4;
                    GroupType = BitConverter.ToUInt16(packet.Payload.Payload, (int)index);
                    index += 2;
                    C1Packet.SPayload locationidpayload = C1Packet.ByteArrayToPayload(packet.Payload.Payload, ref index);
                    // Updates the existing location objects in place rather than replacing them.
                    LocationID.SetPayloadData(locationidpayload, false, true);
                    C1Packet.SPayload roomlocationidpayload = C1Packet.ByteArrayToPayload(packet.Payload.Payload, ref index);
                    RoomLocationID.SetPayloadData(roomlocationidpayload, false, true);
                }
                catch
                {
                    // Any exception from the reads is turned into a false result, not only range
                    // errors.
                    status = false;
                }
            }
            else
            {
                status = false;
            }
            return status;
        }

        /// <summary>
        /// Works in thousandths of a hertz as Int64. The valid range is 20000..20000000, that is 20
        /// to 20000, and the scaled value must be a multiple of 10, a 0.01 step. Convert.ToInt64
        /// rounds, so 1000.0104 becomes 1000010 and passes. The upper bound 20000 is exempt from
        /// the step test.
        /// </summary>
        protected bool IsValidFrequency(decimal frequency)
        {
            bool status = true;
            if (Convert.ToInt64(frequency * 1000) < Convert.ToInt64(20000.000m) || Convert.ToInt64(frequency * 1000) > Convert.ToInt64(20000000.000m))
            {
                status = false;
            }
            else if (Convert.ToInt64(frequency * 1000) % Convert.ToInt64(10.000m) != 0 && frequency != 20000.000m)
            {
                status = false;
            }
            return status;
        }
        /// <summary>
        /// Uses the same thousandths scale with a range of 50..5000, that is 0.05 to 5. After
        /// rounding the scaled value is whole, so any value in range passes the step test.
        /// </summary>
        protected bool IsValidBandwidth(decimal bandwidth)
        {
            bool status = true;
            if (Convert.ToInt64(bandwidth * 1000) < Convert.ToInt64(50.000m) || Convert.ToInt64(bandwidth * 1000) > Convert.ToInt64(5000.000m))
            {
                status = false;
            }
            else if (Convert.ToInt64(bandwidth * 1000) % Convert.ToInt64(1.000m) != 0 && bandwidth != 5.000m)
            {
                status = false;
            }
            return status;
        }
        /// <summary>
        /// Either boolean value is accepted.
        /// </summary>
        protected bool IsValidSuccessStatus(bool successstatus)
        {
            return true;
        }
        /// <summary>
        /// Checks the full UInt32 range, so every ID value the type can hold is accepted.
        /// </summary>
        protected bool IsValidID(UInt32 id)
        {
            bool status = true;
            if (id < 0 || id > UInt32.MaxValue)
            {
                status = false;
            }
            else if (id % 1 != 0 && id != UInt32.MaxValue)
            {
                status = false;
            }
            return status;
        }
        /// <summary>
        /// Accepts only 0, 1 and 2.
        /// </summary>
        protected bool IsValidEnable(byte enable)
        {
            bool status = true;
            if (enable < 0 || enable > 2)
            {
                status = false;
            }
            else if (enable % 1 != 0 && enable != 2)
            {
                status = false;
            }
            return status;
        }
        /// <summary>
        /// Rejects null and strings over 256 characters; the empty string is valid. Length counts
        /// UTF-16 chars, not the UTF-8 bytes written to the packet.
        /// </summary>
        protected bool IsValidMessage(string message)
        {
            bool status = true;
            if (message == null || message.Length < 0 || message.Length > 256)
            {
                status = false;
            }
            return status;
        }
        protected bool IsValidGroupName(string groupname)
        {
            bool status = true;
            if (groupname == null || groupname.Length < 0 || groupname.Length > 256)
            {
                status = false;
            }
            return status;
        }
        /// <summary>
        /// Like IsValidID, this accepts every UInt32 value.
        /// </summary>
        protected bool IsValidGroupID(UInt32 groupid)
        {
            bool status = true;
            if (groupid < 0 || groupid > UInt32.MaxValue)
            {
                status = false;
            }
            else if (groupid % 1 != 0 && groupid != UInt32.MaxValue)
            {
                status = false;
            }
            return status;
        }
        /// <summary>
        /// Checks the full UInt16 range, so every GroupType value is accepted.
        /// </summary>
        protected bool IsValidGroupType(UInt16 grouptype)
        {
            bool status = true;
            if (grouptype < 0 || grouptype > UInt16.MaxValue)
            {
                status = false;
            }
            else if (grouptype % 1 != 0 && grouptype != UInt16.MaxValue)
            {
                status = false;
            }
            return status;
        }
        /// <summary>
        /// Compares against the held location object through its own Equals, the same test the full
        /// Equals uses for this field.
        /// </summary>
        public bool LocationIDEquals(CLocationID other)
        {
            return _LocationID.Equals(other);
        }
        public bool RoomLocationIDEquals(CRoomLocationID other)
        {
            return _RoomLocationID.Equals(other);
        }



        /// <summary>
        /// Raw storage for the struct-backed properties, declared with sequential layout and
        /// one-byte packing. Its field order does not set the packet layout, because GetPacketData
        /// writes each field explicitly.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Auto)]
        private struct SNotchFilterCmd
        {
            public Decimal Frequency;
            public Decimal Bandwidth;
            public bool SuccessStatus;
            public UInt32 ID;
            public byte Enable;
            public String Message;
            public String GroupName;
            public UInt32 GroupID;
            public UInt16 GroupType;
        }
        /// <summary>
        /// Gate for OnPropertyChanged; notifications are sent only while it is true.
        /// </summary>
        private bool _SendNotification = true;

        public virtual event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises PropertyChanged only when a handler is attached and the gate is open. Each
        /// struct-backed setter calls it after storing an accepted value, even when the new value
        /// equals the old one.
        /// </summary>
        protected virtual void OnPropertyChanged(String name)
        {
            if (PropertyChanged != null && _SendNotification)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }



    }

}
