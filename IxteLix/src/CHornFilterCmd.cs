/*
 * Describes a horn filter command: a frequency, a success flag, an ID, an enable level, a message,
 * a group name, group ID and group type, and a location path. Its validated setters raise
 * PropertyChanged. It serializes all of this into a packet of payload type 30 and parses the same
 * layout back, nesting string and location payloads between the fixed-width fields. Every change
 * goes through the setters, including defaults, copies and parsed packets. Clamping and validation
 * therefore apply everywhere, and rejected values leave the previous ones in place. The location
 * path is a separate CLocationID object that this command holds; on copy it is replaced, not
 * shared.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Runtime.InteropServices;

namespace IxteLix
{
    public class CHornFilterCmd : IHornFilterCmd
    #region Interfaces
        , System.ComponentModel.INotifyPropertyChanged
    #endregion
    {
        #region Data Members
        /// <summary>
        /// Backing store for the properties. Equals, IsValid and GetPacketData read these fields
        /// directly.
        /// </summary>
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
        };
        private SHornFilterCmd _HornFilterCmd;
        /// <summary>
        /// Included in Equals, and written to the packet after the group fields. SetDefaultValues
        /// resets it in place, while SetValues replaces it with a new instance.
        /// </summary>
        private CLocationID _LocationID = new CLocationID();
        private bool _SendNotification = true;
        #endregion

        #region Constructor / Destructor
        public CHornFilterCmd()
		{
            // Both string fields are made non-null before SetDefaultValues runs through the
            // setters.
            _HornFilterCmd.Message = String.Empty;
            _HornFilterCmd.GroupName = String.Empty;
			SetDefaultValues();
		}

        /// <summary>
        /// Runs the default constructor first, then copies every field through its setter, so
        /// copied values are clamped and validated again.
        /// </summary>
        public CHornFilterCmd(CHornFilterCmd hornfiltercmd) : this()
        {
            SetValues(hornfiltercmd);
        }
        
        ~CHornFilterCmd()
		{

		}
        #endregion

        #region Methods

        public decimal Frequency
        {
            get
            {
                return _HornFilterCmd.Frequency;
            }

            set
            {
                // Clamps into the range 20 to 20000 before validating: 15 becomes 20 and 25000
                // becomes 20000. A value with more than two decimal places, such as 1000.005,
                // passes the clamp but fails IsValidFrequency. In that case the setter keeps the
                // previous frequency and raises no event.
                decimal val = value;

                if (val > 20000.00M)
                    val = 20000.00M;

                if (val < 20.00M)
                    val = 20.00M;

                if (IsValidFrequency(val))
                {
                    _HornFilterCmd.Frequency = val;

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
                if (IsValidSuccessStatus(value))
                {
                    _HornFilterCmd.SuccessStatus = value;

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
                // Values above 4294967000 are clamped to 4294967000, and IsValidID then accepts
                // them.
                uint val = value;

                if (val > 4294967000)
                    val = 4294967000;

                if (val < 0)
                    val = 0;

                if (IsValidID(val))
                {
                    _HornFilterCmd.ID = val;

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

            set
            {
                // Enable is clamped to at most 2, so 5 is stored as 2. Only 0, 1 and 2 can be
                // held.
                byte val = value;

                if (val > 2)
                    val = 2;

                if (val < 0)
                    val = 0;

                if (IsValidEnable(val))
                {
                    _HornFilterCmd.Enable = val;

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
                // A null message, or one longer than 256 characters, is ignored without an event.
                if (IsValidMessage(value))
                {
                    _HornFilterCmd.Message = value;

                    OnPropertyChanged("Message");
                }
            }
        }

        public string GroupName
        {
            get
            {
                return _HornFilterCmd.GroupName;
            }

            set
            {
                // Same rule as Message: null or more than 256 characters is ignored.
                if (IsValidGroupName(value))
                {
                    _HornFilterCmd.GroupName = value;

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
                // Clamped to 4294967000 like ID, and then accepted by IsValidGroupID.
                uint val = value;

                if (val > 4294967000)
                    val = 4294967000;

                if (val < 0)
                    val = 0;

                if (IsValidGroupID(val))
                {
                    _HornFilterCmd.GroupID = val;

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
                // A ushort cannot exceed 65535, so every value passes the clamp and
                // IsValidGroupType.
                ushort val = value;

                if (val > 65535)
                    val = 65535;

                if (val < 0)
                    val = 0;

                if (IsValidGroupType(val))
                {
                    _HornFilterCmd.GroupType = val;

                    OnPropertyChanged("GroupType");
                }
            }
        }

        /// <summary>
        /// The setter stores the reference given, so the caller and this command then share that
        /// object.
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

        /// <summary>
        /// Frequency defaults to 1000.00. LocationID is reset in place, not replaced.
        /// </summary>
        public virtual void SetDefaultValues()
        {
            Frequency = 1000.00M;

            SuccessStatus = false;

            ID = 0;

            Enable = 0;

            Message = "";

            GroupName = "";

            GroupID = 0;

            GroupType = 0;

            LocationID.SetDefaultValues();
        }

        /// <summary>
        /// Copies each field through its setter. It then builds a new CLocationID from the
        /// source's, so the two commands do not hold the same instance.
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
        }

        /// <summary>
        /// Compares every backing field, plus the location through CLocationID.Equals. GetHashCode
        /// uses only ID, which equal objects always share.
        /// </summary>
        public override bool Equals(Object other)
        {
            return other is CHornFilterCmd                     &&
                   
                   this._HornFilterCmd.Frequency == ((CHornFilterCmd)other)._HornFilterCmd.Frequency  &&

                   this._HornFilterCmd.SuccessStatus == ((CHornFilterCmd)other)._HornFilterCmd.SuccessStatus  &&

                   this._HornFilterCmd.ID == ((CHornFilterCmd)other)._HornFilterCmd.ID  &&

                   this._HornFilterCmd.Enable == ((CHornFilterCmd)other)._HornFilterCmd.Enable  &&

                   this._HornFilterCmd.Message == ((CHornFilterCmd)other)._HornFilterCmd.Message  &&

                   this._HornFilterCmd.GroupName == ((CHornFilterCmd)other)._HornFilterCmd.GroupName  &&

                   this._HornFilterCmd.GroupID == ((CHornFilterCmd)other)._HornFilterCmd.GroupID  &&

                   this._HornFilterCmd.GroupType == ((CHornFilterCmd)other)._HornFilterCmd.GroupType  &&

                   this._LocationID.Equals(((CHornFilterCmd)other)._LocationID);
        }

        public override int GetHashCode()
        {
            return this._HornFilterCmd.ID.GetHashCode();
        }

        public virtual bool IsValid()
        {
            return IsValidFrequency(_HornFilterCmd.Frequency) &&
                   
                   IsValidSuccessStatus(_HornFilterCmd.SuccessStatus) &&
                   
                   IsValidID(_HornFilterCmd.ID) &&
                   
                   IsValidEnable(_HornFilterCmd.Enable) &&
                   
                   IsValidMessage(_HornFilterCmd.Message) &&
                   
                   IsValidGroupName(_HornFilterCmd.GroupName) &&
                   
                   IsValidGroupID(_HornFilterCmd.GroupID) &&
                   
                   IsValidGroupType(_HornFilterCmd.GroupType);
        }

        /// <summary>
        /// Byte layout: offset 0 is a 16-byte slot whose first 4 bytes hold the frequency as a
        /// float. Offset 16 holds the success flag, 17 to 20 the ID, and 21 Enable. From 22 come
        /// the message payload, then the group name payload, GroupID (4 bytes), GroupType (2 bytes)
        /// and finally the location payload. Multi-byte numbers are in host byte order.
        /// </summary>
        public virtual C1Packet.SPacket GetPacketData()
        {
            C1Packet.SPacket commandbuffer;

            C1Packet.InitPacket(out commandbuffer, 30, commandpriority.CommandPriorityNormal);

            C1Packet.SPayload messagepayload = C1Packet.CreateStringPayload(_HornFilterCmd.Message, 0);

            C1Packet.SPayload groupnamepayload = C1Packet.CreateStringPayload(_HornFilterCmd.GroupName, 0);

            C1Packet.SPayload locationidpayload;

            // The location payload is built before sizing, so its length can be included in
            // datalength.
            _LocationID.GetPayloadData(out locationidpayload);

			uint index = 0;

			uint datalength = sizeof(decimal) + 
                              sizeof(bool) + 
                              sizeof(uint) + 
                              sizeof(byte) + 
                              messagepayload.Header.PayloadLength + 
                              groupnamepayload.Header.PayloadLength + 
                              sizeof(uint) + 
                              sizeof(ushort) + 
                              locationidpayload.Header.PayloadLength;

			commandbuffer.Payload.Payload = new byte[datalength];

			// The index then advances by sizeof(decimal), 16 bytes, not by the 4 bytes a float
			// occupies. SetPacketData uses the same stride, so both must change together.
			BitConverter.GetBytes((float)this._HornFilterCmd.Frequency).CopyTo(commandbuffer.Payload.Payload, index);
			
			index += sizeof(decimal);
			
			BitConverter.GetBytes(this._HornFilterCmd.SuccessStatus).CopyTo(commandbuffer.Payload.Payload, index);
			
			index += sizeof(bool);
			
			BitConverter.GetBytes(this._HornFilterCmd.ID).CopyTo(commandbuffer.Payload.Payload, index);
			
			index += sizeof(uint);
			
			// Enable is one raw byte, written and advanced in a single step.
			commandbuffer.Payload.Payload[index++] = this._HornFilterCmd.Enable;

			C1Packet.PayloadToByteArray(messagepayload).CopyTo(commandbuffer.Payload.Payload, index);
			
			index += messagepayload.Header.PayloadLength;

			C1Packet.PayloadToByteArray(groupnamepayload).CopyTo(commandbuffer.Payload.Payload, index);
			
			index += groupnamepayload.Header.PayloadLength;
			
			BitConverter.GetBytes(this._HornFilterCmd.GroupID).CopyTo(commandbuffer.Payload.Payload, index);
	
			index += sizeof(uint);
			
			BitConverter.GetBytes(this._HornFilterCmd.GroupType).CopyTo(commandbuffer.Payload.Payload, index);
	
			index += sizeof(ushort);

			C1Packet.PayloadToByteArray(locationidpayload).CopyTo(commandbuffer.Payload.Payload, index);
			
			index += locationidpayload.Header.PayloadLength;
			
			// Runs after the payload array is filled, so the packet length covers it.
			C1Packet.CalculatePacketLength(ref commandbuffer);

            return commandbuffer;
        }

        /// <summary>
        /// Accepts only payload type 30 and reads fields in the order GetPacketData writes them.
        /// Any exception, such as a buffer too short for a read, makes it return false, and fields
        /// already assigned keep their new values. Values still pass through the setters, so
        /// out-of-range numbers are clamped and invalid strings ignored, without affecting the
        /// result.
        /// </summary>
        public virtual bool SetPacketData(C1Packet.SPacket packet)
        {
            bool rv = true;

            if (packet.Payload.Header.PayloadType == 30)
            {
                try
                {
                    uint index = 0;

                    // Reads a float from the first 4 bytes of the 16-byte slot and converts it to
                    // decimal. The setter then clamps and validates it.
                    Frequency = (decimal)BitConverter.ToSingle(packet.Payload.Payload, (int )index);
 
                    index += sizeof(decimal);

                    SuccessStatus = BitConverter.ToBoolean(packet.Payload.Payload, (int )index);
 
                    index += sizeof(bool);

                    ID = BitConverter.ToUInt32(packet.Payload.Payload, (int )index);
 
                    index += sizeof(uint);

                    Enable = packet.Payload.Payload[index++];

                    // Nested payloads are read with index passed by reference. The reads after
                    // them start wherever that call leaves index.
                    C1Packet.SPayload messagepayload = C1Packet.ByteArrayToPayload(packet.Payload.Payload, ref index);

                    Message = System.Text.Encoding.UTF8.GetString(messagepayload.Payload);
 

                    C1Packet.SPayload groupnamepayload = C1Packet.ByteArrayToPayload(packet.Payload.Payload, ref index);

                    GroupName = System.Text.Encoding.UTF8.GetString(groupnamepayload.Payload);
 

                    GroupID = BitConverter.ToUInt32(packet.Payload.Payload, (int )index);
 
                    index += sizeof(uint);

                    GroupType = BitConverter.ToUInt16(packet.Payload.Payload, (int )index);
 
                    index += sizeof(ushort);

                    C1Packet.SPayload locationidpayload = C1Packet.ByteArrayToPayload(packet.Payload.Payload, ref index);

                    // The location payload goes to the existing CLocationID instance. It does not
                    // go through the LocationID setter.
                    LocationID.SetPayloadData(locationidpayload);           
                }
                catch
                {
                    rv = false;
                }
            }
            else
            {
                rv = false;
            }

            return rv;
        }

        /// <summary>
        /// Works in thousandths. The frequency times 1000 must lie between 20000 and 20000000 and
        /// be a multiple of 10, which means at most two decimal places. Example: 440.25 gives
        /// 440250 and is accepted; 440.255 gives 440255, remainder 5, and is rejected.
        /// Convert.ToInt64 rounds the scaled value, so digits past the thousandths do not affect
        /// this test.
        /// </summary>
        protected bool IsValidFrequency(decimal frequency)
        {
            bool rv = true;

            if (Convert.ToInt64(frequency * 1000) < Convert.ToInt64(20.0M * 1000) || Convert.ToInt64(frequency * 1000) > Convert.ToInt64(20000.0M * 1000))
            {
                rv = false;
            }
            else if ((Convert.ToInt64(frequency * 1000) % Convert.ToInt64(0.01M * 1000)) != 0 && frequency != 20000.0M)
            {
                rv = false;
            }

            return rv;
        }

        protected bool IsValidSuccessStatus(bool successstatus)
        {
            return true;
        }

        /// <summary>
        /// Accepts IDs from 0 to 4294967000 inclusive.
        /// </summary>
        protected bool IsValidID(uint id)
        {
            bool rv = true;

            if (id < 0 || id > 4294967000)
            {
                rv = false;
            }
            else if (id % 1 != 0 && id != 4294967000)
            {
                rv = false;
            }

            return rv;
        }

        /// <summary>
        /// Accepts 0, 1 and 2.
        /// </summary>
        protected bool IsValidEnable(byte enable)
        {
            bool rv = true;

            if (enable < 0 || enable > 2)
            {
                rv = false;
            }
            else if (enable % 1 != 0 && enable != 2)
            {
                rv = false;
            }

            return rv;
        }

        /// <summary>
        /// Fails for null or a length above 256 characters. An empty string passes.
        /// </summary>
        protected bool IsValidMessage(string message)
        {
            bool rv = true;

            if (message == null || message.Length < 0 || message.Length > 256)
            {
                rv = false;
            }

            return rv;
        }

        protected bool IsValidGroupName(string groupname)
        {
            bool rv = true;

            if (groupname == null || groupname.Length < 0 || groupname.Length > 256)
            {
                rv = false;
            }

            return rv;
        }

        /// <summary>
        /// Accepts group IDs from 0 to 4294967000 inclusive.
        /// </summary>
        protected bool IsValidGroupID(uint groupid)
        {
            bool rv = true;

            if (groupid < 0 || groupid > 4294967000)
            {
                rv = false;
            }
            else if (groupid % 1 != 0 && groupid != 4294967000)
            {
                rv = false;
            }

            return rv;
        }

        protected bool IsValidGroupType(ushort grouptype)
        {
            bool rv = true;

            if (grouptype < 0 || grouptype > 65535)
            {
                rv = false;
            }
            else if (grouptype % 1 != 0 && grouptype != 65535)
            {
                rv = false;
            }

            return rv;
        }


        /// <summary>
        /// Delegates to CLocationID.Equals on the location object this command holds.
        /// </summary>
        public bool LocationIDEquals(CLocationID other)
        {
            return _LocationID.Equals(other);
        }
        #region Interfaces
        public virtual event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises the event only when a handler is attached and notifications are enabled.
        /// </summary>
        protected virtual void OnPropertyChanged(string name)
        {
            if (PropertyChanged != null && _SendNotification == true)
            {
                PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(name));
            }
        }
        #endregion
        
        #endregion
    }
}
