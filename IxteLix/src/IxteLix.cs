using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace IxteLix
{
    #region interfaces

    #region interface ICrossoverFilterCmd
    /// <summary>
    /// Crossover Filter : (0x001f0003)
    /// Command to crossover filter properties
    /// </summary>
    public interface ICrossoverFilterCmd : ISetFilterCmd
    {
        /// <summary>
        /// Crossover filter frequency [Hz]
        /// Currently support frequencies from 20 Hz to 20 kHz
        /// </summary>
        decimal Frequency
        {
            // CCrossoverFilterCmd clamps this to 20..20000 and accepts only 0.01 Hz steps.
            get;
            set;
        }

        /// <summary>
        /// Filter type - 0x0000 for lowpass and 0xffff for highpass
        /// </summary>
        UInt16 Type
        {
            get;
            set;
        }

        /// <summary>
        /// Filter success status – True – only frequency was changed, False - All other switch settings were changed except Frequency
        /// </summary>
        bool SuccessStatus
        {
            get;
            set;
        }

        /// <summary>
        /// Filter ID
        /// </summary>
        UInt32 ID
        {
            get;
            set;
        }

        /// <summary>
        /// Filter enable – 0x00 – filter is disabled (bypassed), 0x01 – enable filter, 0x02 – leave filter enable status as is
        /// </summary>
        byte Enable
        {
            get;
            set;
        }

        /// <summary>
        /// Command verbal also to checksum
        /// </summary>
        string Message
        {
            get;
            set;
        }

        /// <summary>
        /// Name of group to which filter belongs
        /// </summary>
        string GroupName
        {
            get;
            set;
        }

        /// <summary>
        /// Group ID
        /// </summary>
        UInt32 GroupID
        {
            get;
            set;
        }

        /// <summary>
        /// Group Type
        /// </summary>
        UInt16 GroupType
        {
            get;
            set;
        }

        /// <summary>
        /// Filter slope
        /// </summary>
        decimal Slope
        {
            get;
            set;
        }

        /// <summary>
        /// In CCrossoverFilterCmd the setter forces this into 2..3.
        /// </summary>
        UInt16 FilterSubType
        {
            get;
            set;
        }

        /// <summary>
        /// Read-only here, though CCrossoverFilterCmd also exposes a setter.
        /// </summary>
        CLocationID LocationID
        {
            get;
        }
    }
    #endregion

    #endregion interfaces

    #region classes

    #region class CCrossoverFilterCmd

    // Crossover Filter Cmd (0x001f0003)
    // Command to set filter properties
    public class CCrossoverFilterCmd : ICrossoverFilterCmd, INotifyPropertyChanged
    {
        /// <summary>
        /// CrossoverFilterCmd structure.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Auto)]
        struct SCrossoverFilterCmd
        {
            /// <summary>
            /// Crossover filter frequency [Hz]
            /// Currently support frequencies from 20 Hz to 20 kHz
            /// </summary>
            public decimal Frequency;
            /// <summary>
            /// Filter type - 0x0000 for lowpass and 0xffff for highpass
            /// </summary>
            public UInt16 Type;
            /// <summary>
            /// Filter success status – True – only frequency was changed, False - All other switch settings were changed except Frequency
            /// </summary>
            public bool SuccessStatus;
            /// <summary>
            /// Filter ID
            /// </summary>
            public UInt32 ID;
            /// <summary>
            /// Filter enable – 0x00 – filter is disabled (bypassed), 0x01 – enable filter, 0x02 – leave filter enable status as is
            /// </summary>
            public byte Enable;
            /// <summary>
            /// Command verbal also to checksum
            /// </summary>
            public string Message;
            /// <summary>
            /// Name of group to which filter belongs
            /// </summary>
            public string GroupName;
            /// <summary>
            /// Group ID
            /// </summary>
            public UInt32 GroupID;
            /// <summary>
            /// Group Type
            /// </summary>
            public UInt16 GroupType;
            /// <summary>
            /// Filter slope
            /// </summary>
            public decimal Slope;
            /// <summary>
            /// Filter sub-type
            /// 2 - Crossover filter
            /// 3 - Linkwitz-Riley filter
            /// </summary>
            public UInt16 FilterSubType;
        };

        /// <summary>
        /// The packet bytes are written field by field in GetPacketData, not by marshalling this
        /// struct. Its field order and Pack setting do not define the wire layout.
        /// </summary>
        private SCrossoverFilterCmd _CrossoverFilterCmd;
        private CLocationID _LocationID = new CLocationID();
        private bool _SendNotification = true;

        /// <summary>
        /// Constructor
        /// </summary>
        public CCrossoverFilterCmd()
        {
            // The struct's string fields start as null. Setting them here keeps them non-null even
            // if an override of the virtual SetDefaultValues does not assign them.
            _CrossoverFilterCmd.Message = string.Empty;
            _CrossoverFilterCmd.GroupName = string.Empty;
            // This is a virtual call from the constructor. An override in a derived class runs
            // before that class's own constructor body.
            SetDefaultValues();
        }

        /// <summary>
        /// Copy constructor
        /// </summary>
        public CCrossoverFilterCmd(CCrossoverFilterCmd crossoverfiltercmd)
            : this()
        {
            // this() runs first and fills in the defaults, then the source's values overwrite them
            // through the setters. No handler can be attached yet, so none of these notifications
            // reach anyone.
            SetValues(crossoverfiltercmd);
        }

        /// <summary>
        /// Destructor
        /// </summary>
        ~CCrossoverFilterCmd()
        {
        }

        #region public members

        /// <summary>
        /// Crossover filter frequency [Hz]
        /// Currently support frequencies from 20 Hz to 20 kHz
        /// </summary>
        public decimal Frequency
        {
            get
            {
                return (_CrossoverFilterCmd.Frequency);
            }
            set
            {
                decimal tempValue = value;
                if (tempValue > 20000)
                {
                    tempValue = 20000;
                }
                if (tempValue < 20)
                {
                    tempValue = 20;
                }
                // After clamping to 20..20000, IsValidFrequency also requires a 0.01 Hz step. For
                // example, 1000.005 gives 1000005 % 10 = 5, so it is dropped silently. The old
                // value stays and no PropertyChanged is raised.
                if (IsValidFrequency(tempValue))
                {
                    _CrossoverFilterCmd.Frequency = tempValue;
                    OnPropertyChanged("Frequency");
                }
            }
        }

        /// <summary>
        /// Filter type - 0x0000 for lowpass and 0xffff for highpass
        /// </summary>
        public UInt16 Type
        {
            get
            {
                return (_CrossoverFilterCmd.Type);
            }
            set
            {
                ushort tempValue = value;
                if (tempValue > 65535)
                {
                    tempValue = 65535;
                }
                if (tempValue < 0)
                {
                    tempValue = 0;
                }
                // IsValidType accepts every UInt16 value, so any Type value is stored.
                if (IsValidType(tempValue))
                {
                    _CrossoverFilterCmd.Type = tempValue;
                    OnPropertyChanged("Type");
                }
            }
        }

        /// <summary>
        /// Filter success status – True – only frequency was changed, False - All other switch settings were changed except Frequency
        /// </summary>
        public bool SuccessStatus
        {
            get
            {
                return (_CrossoverFilterCmd.SuccessStatus);
            }
            set
            {
                bool tempValue = value;
                if (IsValidSuccessStatus(tempValue))
                {
                    _CrossoverFilterCmd.SuccessStatus = tempValue;
                    OnPropertyChanged("SuccessStatus");
                }
            }
        }

        /// <summary>
        /// Filter ID
        /// </summary>
        public UInt32 ID
        {
            get
            {
                return (_CrossoverFilterCmd.ID);
            }
            set
            {
                UInt32 tempValue = value;
                // Values above 4294967000 are cut down to it, so the top 295 UInt32 values are
                // never stored as an ID.
                if (tempValue > 4294967000)
                {
                    tempValue = 4294967000;
                }
                if (tempValue < 0)
                {
                    tempValue = 0;
                }
                if (IsValidID(tempValue))
                {
                    _CrossoverFilterCmd.ID = tempValue;
                    OnPropertyChanged("ID");
                }
            }
        }

        /// <summary>
        /// Filter enable – 0x00 – filter is disabled (bypassed), 0x01 – enable filter, 0x02 – leave filter enable status as is
        /// </summary>
        public byte Enable
        {
            get
            {
                return (_CrossoverFilterCmd.Enable);
            }
            set
            {
                byte tempValue = value;
                // Any value above 2 becomes 2, so an out-of-range enable byte is stored as "leave
                // filter enable status as is".
                if (tempValue > 2)
                {
                    tempValue = 2;
                }
                if (tempValue < 0)
                {
                    tempValue = 0;
                }
                if (IsValidEnable(tempValue))
                {
                    _CrossoverFilterCmd.Enable = tempValue;
                    OnPropertyChanged("Enable");
                }
            }
        }

        /// <summary>
        /// Command verbal also to checksum
        /// </summary>
        public string Message
        {
            get
            {
                return (_CrossoverFilterCmd.Message);
            }
            set
            {
                string tempValue = value;
                // A null or over-long string is ignored, and the previous Message remains.
                if (IsValidMessage(tempValue))
                {
                    _CrossoverFilterCmd.Message = tempValue;
                    OnPropertyChanged("Message");
                }
            }
        }

        /// <summary>
        /// Name of group to which filter belongs
        /// </summary>
        public string GroupName
        {
            get
            {
                return (_CrossoverFilterCmd.GroupName);
            }
            set
            {
                string tempValue = value;
                if (IsValidGroupName(tempValue))
                {
                    _CrossoverFilterCmd.GroupName = tempValue;
                    OnPropertyChanged("GroupName");
                }
            }
        }

        /// <summary>
        /// Group ID
        /// </summary>
        public UInt32 GroupID
        {
            get
            {
                return (_CrossoverFilterCmd.GroupID);
            }
            set
            {
                UInt32 tempValue = value;
                // GroupID uses the same ceiling as ID: anything above 4294967000 becomes
                // 4294967000.
                if (tempValue > 4294967000)
                {
                    tempValue = 4294967000;
                }
                if (tempValue < 0)
                {
                    tempValue = 0;
                }
                if (IsValidGroupID(tempValue))
                {
                    _CrossoverFilterCmd.GroupID = tempValue;
                    OnPropertyChanged("GroupID");
                }
            }
        }

        /// <summary>
        /// Group Type
        /// </summary>
        public UInt16 GroupType
        {
            get
            {
                return (_CrossoverFilterCmd.GroupType);
            }
            set
            {
                ushort tempValue = value;
                if (tempValue > 65535)
                {
                    tempValue = 65535;
                }
                if (tempValue < 0)
                {
                    tempValue = 0;
                }
                if (IsValidGroupType(tempValue))
                {
                    _CrossoverFilterCmd.GroupType = tempValue;
                    OnPropertyChanged("GroupType");
                }
            }
        }

        /// <summary>
        /// Filter slope
        /// </summary>
        public decimal Slope
        {
            get
            {
                return (_CrossoverFilterCmd.Slope);
            }
            set
            {
                decimal tempValue = value;
                if (tempValue > 24)
                {
                    tempValue = 24;
                }
                if (tempValue < 12)
                {
                    tempValue = 12;
                }
                // Slope follows the same pattern as Frequency: clamped to 12..24, then dropped
                // silently unless it sits on a 0.01 step. For example, 18.005 is ignored.
                if (IsValidSlope(tempValue))
                {
                    _CrossoverFilterCmd.Slope = tempValue;
                    OnPropertyChanged("Slope");
                }
            }
        }

        /// <summary>
        /// Filter sub-type
        /// 2 - Crossover filter
        /// 3 - Linkwitz-Riley filter
        /// </summary>
        public UInt16 FilterSubType
        {
            get
            {
                return (_CrossoverFilterCmd.FilterSubType);
            }
            set
            {
                UInt16 tempValue = value;
                // The value is forced into 2..3. For example, 0 becomes 2 and 7 becomes 3.
                if (tempValue > 3)
                {
                    tempValue = 3;
                }
                if (tempValue < 2)
                {
                    tempValue = 2;
                }
                if (IsValidFilterSubType(tempValue))
                {
                    _CrossoverFilterCmd.FilterSubType = tempValue;
                    OnPropertyChanged("FilterSubType");
                }
            }
        }

        /// <summary>
        /// LocationID
        /// </summary>
        public CLocationID LocationID
        {
            get
            {
                return (_LocationID);

            }
            // This setter has no null check and raises no notification. Equals, GetPacketData and
            // SetDefaultValues all call through this reference.
            set
            {
                _LocationID = value;
            }
        }

        #endregion public members

        #region public methods

        /// <summary>
        /// Set default values
        /// </summary>
        public virtual void SetDefaultValues()
        {
            // Every default goes through its setter and raises PropertyChanged. Each value lies
            // within the setter's range, so none is clamped: Slope 12 is the minimum and
            // FilterSubType 2 is the lowest subtype.
            Frequency = 1000;
            Type = 0;;
            SuccessStatus = false;
            ID = 0;
            Enable = 0;
            Message = "";
            GroupName = "";
            GroupID = 0;
            GroupType = 0;
            Slope = 12;
            FilterSubType = 2;
            // LocationID is reset in place rather than replaced, so existing references to it see
            // the reset.
            LocationID.SetDefaultValues();
        }

        /// <summary>
        /// Set values
        /// </summary>
        public void SetValues(CCrossoverFilterCmd crossoverfiltercmd)
        {
            // A null argument throws on this first access, before any field has changed. Each
            // setter clamps its value again and raises PropertyChanged one property at a time.
            Frequency = crossoverfiltercmd.Frequency;
            Type = crossoverfiltercmd.Type;
            SuccessStatus = crossoverfiltercmd.SuccessStatus;
            ID = crossoverfiltercmd.ID;
            Enable = crossoverfiltercmd.Enable;
            Message = crossoverfiltercmd.Message;
            GroupName = crossoverfiltercmd.GroupName;
            GroupID = crossoverfiltercmd.GroupID;
            GroupType = crossoverfiltercmd.GroupType;
            Slope = crossoverfiltercmd.Slope;
            FilterSubType = crossoverfiltercmd.FilterSubType;
            // A new CLocationID is built from the source, so the two commands do not share one
            // location object. Unlike the other fields, this assignment raises no PropertyChanged.
            LocationID = new CLocationID(crossoverfiltercmd.LocationID);
        }

        /// <summary>
        /// Equals function
        /// </summary>
        public override bool Equals(Object other)
        {
            // Fields are compared through the backing struct, and the strings are compared by
            // value. LocationID is compared with its own Equals.
            return
                other is CCrossoverFilterCmd &&
                _CrossoverFilterCmd.Frequency == ((CCrossoverFilterCmd)other)._CrossoverFilterCmd.Frequency &&
                _CrossoverFilterCmd.Type == ((CCrossoverFilterCmd)other)._CrossoverFilterCmd.Type &&
                _CrossoverFilterCmd.SuccessStatus == ((CCrossoverFilterCmd)other)._CrossoverFilterCmd.SuccessStatus &&
                _CrossoverFilterCmd.ID == ((CCrossoverFilterCmd)other)._CrossoverFilterCmd.ID &&
                _CrossoverFilterCmd.Enable == ((CCrossoverFilterCmd)other)._CrossoverFilterCmd.Enable &&
                _CrossoverFilterCmd.Message == ((CCrossoverFilterCmd)other)._CrossoverFilterCmd.Message &&
                _CrossoverFilterCmd.GroupName == ((CCrossoverFilterCmd)other)._CrossoverFilterCmd.GroupName &&
                _CrossoverFilterCmd.GroupID == ((CCrossoverFilterCmd)other)._CrossoverFilterCmd.GroupID &&
                _CrossoverFilterCmd.GroupType == ((CCrossoverFilterCmd)other)._CrossoverFilterCmd.GroupType &&
                _CrossoverFilterCmd.Slope == ((CCrossoverFilterCmd)other)._CrossoverFilterCmd.Slope &&
                _CrossoverFilterCmd.FilterSubType == ((CCrossoverFilterCmd)other)._CrossoverFilterCmd.FilterSubType &&
                _LocationID.Equals(((CCrossoverFilterCmd)other)._LocationID);
        }

        /// <summary>
        /// HashCode
        /// </summary>
        public override int GetHashCode()
        {
            return (_CrossoverFilterCmd.ID.GetHashCode());
        }

        /// <summary>
        /// Check if the structure is valid
        /// </summary>
        public virtual bool IsValid()
        {
            return (IsValidFrequency(_CrossoverFilterCmd.Frequency) &&
                    IsValidType(_CrossoverFilterCmd.Type) &&
                    IsValidSuccessStatus(_CrossoverFilterCmd.SuccessStatus) &&
                    IsValidID(_CrossoverFilterCmd.ID) &&
                    IsValidEnable(_CrossoverFilterCmd.Enable) &&
                    IsValidMessage(_CrossoverFilterCmd.Message) &&
                    IsValidGroupName(_CrossoverFilterCmd.GroupName) &&
                    IsValidGroupID(_CrossoverFilterCmd.GroupID) &&
                    IsValidGroupType(_CrossoverFilterCmd.GroupType) &&
                    IsValidSlope(_CrossoverFilterCmd.Slope) &&
                    IsValidFilterSubType(_CrossoverFilterCmd.FilterSubType));
        }

        /// <summary>
        /// The function get crossoverfiltercmd structure object and convert it to structure packet.
        /// </summary>
        public virtual C1Packet.SPacket GetPacketData()
        {
            C1Packet.SPacket packet;
            // 31 is the payload type that SetPacketData checks before it parses anything.
            C1Packet.InitPacket(out packet, 31, 3);

            // Filter's verbal
            C1Packet.SPayload messagePayload = C1Packet.CreateStringPayload(_CrossoverFilterCmd.Message, 0);
            C1Packet.SPayload groupnamePayload = C1Packet.CreateStringPayload(_CrossoverFilterCmd.GroupName, 0);
            C1Packet.SPayload locationidPayload;
            _LocationID.GetPayloadData(out locationidPayload);
            UInt32 idx = 0;
            // Calculate packet payload size and allocate
            UInt32 size = sizeof(decimal) + sizeof(UInt16) + sizeof(byte) + sizeof(UInt32) + sizeof(byte) + messagePayload.Header.PayloadLength + groupnamePayload.Header.PayloadLength + sizeof(UInt32) + sizeof(UInt16) + sizeof(decimal) + sizeof(UInt16) + locationidPayload.Header.PayloadLength;
            packet.Payload.Payload = new byte[size];
            // Convert values from structure to binary stream
            BitConverter.GetBytes((float)_CrossoverFilterCmd.Frequency).CopyTo(packet.Payload.Payload, idx);
            // Every decimal field takes a sizeof(decimal) slot, 16 bytes, though the float written
            // into it fills only the first 4. SetPacketData steps by the same 16, so the writer
            // and the reader must change together. Fixed offsets: Frequency 0, Type 16,
            // SuccessStatus 18, ID 19, Enable 23, Message payload from 24.
            idx += sizeof(decimal);
            BitConverter.GetBytes(_CrossoverFilterCmd.Type).CopyTo(packet.Payload.Payload, idx);
            idx += sizeof(UInt16);
            BitConverter.GetBytes(_CrossoverFilterCmd.SuccessStatus).CopyTo(packet.Payload.Payload, idx);
            idx += sizeof(bool);
            BitConverter.GetBytes(_CrossoverFilterCmd.ID).CopyTo(packet.Payload.Payload, idx);
            idx += sizeof(UInt32);
            packet.Payload.Payload[idx++] = _CrossoverFilterCmd.Enable;
            C1Packet.PayloadToByteArray(messagePayload).CopyTo(packet.Payload.Payload, idx);
            idx += messagePayload.Header.PayloadLength;
            C1Packet.PayloadToByteArray(groupnamePayload).CopyTo(packet.Payload.Payload, idx);
            idx += groupnamePayload.Header.PayloadLength;
            BitConverter.GetBytes(_CrossoverFilterCmd.GroupID).CopyTo(packet.Payload.Payload, idx);
            idx += sizeof(UInt32);
            BitConverter.GetBytes(_CrossoverFilterCmd.GroupType).CopyTo(packet.Payload.Payload, idx);
            idx += sizeof(UInt16);
            BitConverter.GetBytes((float)_CrossoverFilterCmd.Slope).CopyTo(packet.Payload.Payload, idx);
            idx += sizeof(decimal);
            BitConverter.GetBytes(_CrossoverFilterCmd.FilterSubType).CopyTo(packet.Payload.Payload, idx);
            idx += sizeof(UInt16);
            C1Packet.PayloadToByteArray(locationidPayload).CopyTo(packet.Payload.Payload, idx);
            idx += locationidPayload.Header.PayloadLength;
            // Update packet length in packet header
            C1Packet.CalculatePacketLength(ref packet);
            return packet;
        }

        /// <summary>
        /// The function get crossoverfiltercmd structure packet and convert it to crossoverfiltercmd structure object.
        /// </summary>
        public virtual bool SetPacketData(C1Packet.SPacket packet)
        {
            bool success = true;

            // Check that packet type is correct
            if (packet.Payload.Header.PayloadType == 31)
            {
                // Fields are assigned one by one. If the payload is too short, the fields read
                // before the exception keep their new values, and the method returns false.
                try
                {
                    UInt32 idx = 0;
                    // Each value read here goes through its property setter, so it is clamped and
                    // checked like any other input. A value the check rejects leaves the previous
                    // value in place and raises no exception.
                    Frequency = (decimal)BitConverter.ToSingle(packet.Payload.Payload, (int)idx);
                    idx += sizeof(decimal);
                    Type = BitConverter.ToUInt16(packet.Payload.Payload, (int)idx);
                    idx += sizeof(UInt16);
                    SuccessStatus = BitConverter.ToBoolean(packet.Payload.Payload, (int)idx);
                    idx += sizeof(bool);
                    ID = BitConverter.ToUInt32(packet.Payload.Payload, (int)idx);
                    idx += sizeof(UInt32);
                    Enable = packet.Payload.Payload[idx++];
                    C1Packet.SPayload messagePayload = C1Packet.ByteArrayToPayload(packet.Payload.Payload, ref idx);
                    // Strings in the packet are decoded as UTF-8.
                    Message = System.Text.Encoding.UTF8.GetString(messagePayload.Payload);
                    C1Packet.SPayload groupnamePayload = C1Packet.ByteArrayToPayload(packet.Payload.Payload, ref idx);
                    GroupName = System.Text.Encoding.UTF8.GetString(groupnamePayload.Payload);
                    GroupID = BitConverter.ToUInt32(packet.Payload.Payload, (int)idx);
                    idx += sizeof(UInt32);
                    GroupType = BitConverter.ToUInt16(packet.Payload.Payload, (int)idx);
                    idx += sizeof(UInt16);
                    Slope = (decimal)BitConverter.ToSingle(packet.Payload.Payload, (int)idx);
                    idx += sizeof(decimal);
                    FilterSubType = BitConverter.ToUInt16(packet.Payload.Payload, (int)idx);
                    idx += sizeof(UInt16);
                    C1Packet.SPayload locationidPayload = C1Packet.ByteArrayToPayload(packet.Payload.Payload, ref idx);
                    // The location is parsed from the next nested payload, so it must stay the
                    // last field read.
                    LocationID.SetPayloadData(locationidPayload, false, true);
                }
                catch
                {
                    success = false;
                }
            }
            else
            {
                success = false;
            }
            return (success);
        }

        #endregion public methods

        #region private (internal) methods

        /// <summary>
        /// Check if Crossover filter frequency [Hz] is valid
        /// Currently support frequencies from 20 Hz to 20 kHz
        /// </summary>
        protected bool IsValidFrequency(decimal frequency)
        {
            bool success = true;
            // Scaling by 1000 turns the limits into whole numbers: 20 Hz becomes 20000 and 20 kHz
            // becomes 20000000. The % 10 test then keeps two decimal places. Convert.ToInt64
            // rounds the decimal to the nearest integer, halves to even, before testing.
            if (Convert.ToInt64(frequency * 1000) < Convert.ToInt64(20000) || Convert.ToInt64(frequency * 1000) > Convert.ToInt64(20000000))
            {
                success = false;
            }
            else if (Convert.ToInt64(frequency * 1000) % Convert.ToInt64(10) != 0 && frequency != 20000)
            {
                success = false;
            }
            return (success);
        }

        /// <summary>
        /// Check if Filter type - 0x0000 for lowpass and 0xffff for highpass is valid
        /// </summary>
        protected bool IsValidType(UInt16 type)
        {
            bool success = true;
            if (type < 0 || type > 65535)
            {
                success = false;
            }
            else if ((type - 0) % 1 != 0 && type != 65535)
            {
                success = false;
            }
            return (success);
        }

        /// <summary>
        /// Check if Filter success status – True – only frequency was changed, False - All other switch settings were changed except Frequency is valid
        /// </summary>
        protected bool IsValidSuccessStatus(bool successstatus)
        {
            bool success = true;
            // Check on bool value is not implemented currently
            return (success);
        }

        /// <summary>
        /// Check if Filter ID is valid
        /// </summary>
        protected bool IsValidID(UInt32 id)
        {
            bool success = true;
            if (id < 0 || id > 4294967000)
            {
                success = false;
            }
            else if (id % 1 != 0 && id != 4294967000)
            {
                success = false;
            }
            return (success);
        }

        /// <summary>
        /// Check if Filter enable – 0x00 – filter is disabled (bypassed), 0x01 – enable filter, 0x02 – leave filter enable status as is is valid
        /// </summary>
        protected bool IsValidEnable(byte enable)
        {
            bool success = true;
            if (enable < 0 || enable > 2)
            {
                success = false;
            }
            else if ((enable - 0) % 1 != 0 && enable != 2)
            {
                success = false;
            }
            return (success);
        }

        /// <summary>
        /// Check if Command verbal also to checksum is valid
        /// </summary>
        protected bool IsValidMessage(string message)
        {
            bool success = true;
            // Length counts UTF-16 characters, not encoded bytes. 256 non-ASCII characters can
            // take more than 256 bytes once written as a UTF-8 payload.
            if (message == null || message.Length < 0 || message.Length > 256)
            {
                success = false;
            }
            return (success);
        }

        /// <summary>
        /// Check if Name of group to which filter belongs is valid
        /// </summary>
        protected bool IsValidGroupName(string groupname)
        {
            bool success = true;
            // Same rule as Message: null is refused, and more than 256 characters are refused.
            if (groupname == null || groupname.Length < 0 || groupname.Length > 256)
            {
                success = false;
            }
            return (success);
        }

        /// <summary>
        /// Check if Group ID is valid
        /// </summary>
        protected bool IsValidGroupID(UInt32 groupid)
        {
            bool success = true;
            if (groupid < 0 || groupid > 4294967000)
            {
                success = false;
            }
            else if (groupid % 1 != 0 && groupid != 4294967000)
            {
                success = false;
            }
            return (success);
        }

        /// <summary>
        /// Check if Group Type is valid
        /// </summary>
        protected bool IsValidGroupType(UInt16 grouptype)
        {
            bool success = true;
            if (grouptype < 0 || grouptype > 65535)
            {
                success = false;
            }
            else if ((grouptype - 0) % 1 != 0 && grouptype != 65535)
            {
                success = false;
            }
            return (success);
        }

        /// <summary>
        /// Check if Filter slope is valid
        /// </summary>
        protected bool IsValidSlope(decimal slope)
        {
            bool success = true;
            // Same scaling as IsValidFrequency: 12..24 becomes 12000..24000, and only multiples of
            // 10 pass, which means 0.01 steps.
            if (Convert.ToInt64(slope * 1000) < Convert.ToInt64(12000) || Convert.ToInt64(slope * 1000) > Convert.ToInt64(24000))
            {
                success = false;
            }
            else if (Convert.ToInt64(slope * 1000) % Convert.ToInt64(10) != 0 && slope != 24)
            {
                success = false;
            }
            return (success);
        }

        /// <summary>
        /// Check if Filter sub-type is valid
        /// </summary>
        protected bool IsValidFilterSubType(UInt16 filtersubtype)
        {
            bool success = true;
            if (filtersubtype < 2 || filtersubtype > 3)
            {
                success = false;
            }
            else if ((filtersubtype - 2) % 1 != 0 && filtersubtype != 3)
            {
                success = false;
            }
            return (success);
        }

        /// <summary>
        /// Compare function for LocationID
        /// </summary>
        public bool LocationIDEquals(CLocationID other)
        {
            return (_LocationID.Equals(other));
        }

        #endregion private (internal) methods

        #region notication

        /// <summary>
        /// PropertyChanged event
        /// </summary>
        public virtual event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// On property changed - update GUI
        /// </summary>
        protected virtual void OnPropertyChanged(string name)
        {
            // A notification goes out only when the flag is true and at least one handler is
            // attached.
            if (PropertyChanged != null && _SendNotification == true)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }

        #endregion notication
    }
    #endregion class CCrossoverFilterCmd

    #endregion classes
}
