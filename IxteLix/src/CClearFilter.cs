/*
 * Holds a success flag, a numeric ID, a message, a group name, a group ID and a group type, plus a
 * nested CLocationID, and converts them to and from a C1Packet of payload type 33. Each property
 * setter clamps or validates its value and raises PropertyChanged only when it stores it.
 * SetDefaultValues, SetValues and SetPacketData all assign through those setters, so they share
 * the same checks and notifications. GetPacketData writes the fields in a fixed order and
 * SetPacketData reads them back in that same order, so the two must change together.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace IxteLix
{
    public class CClearFilter : IClearFilter, INotifyPropertyChanged
    {
        #region Protected Var

        /// <summary>
        /// Backing storage for every property except LocationID; the packet methods read and write
        /// its fields one at a time rather than as a block of memory.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Auto)]
        private struct SClearFilter
        {
            public bool SuccessStatus;
            public uint ID;
            public string Message;
            public string GroupName;
            public uint GroupID;
            public ushort GroupType;
        }
        private SClearFilter _ClearFilter;
        /// <summary>
        /// Created here so SetDefaultValues can reset it in place; SetValues and the LocationID
        /// setter replace the instance instead.
        /// </summary>
        private CLocationID _LocationID = new CLocationID();
        
        #endregion Protected Var

        #region Public Var

        public virtual event PropertyChangedEventHandler PropertyChanged;
        
        #endregion Public Var

        #region Protected Var

        /// <summary>
        /// OnPropertyChanged raises events only while this is true.
        /// </summary>
        private bool _SendNotification = true;
        
        #endregion Protected Var

        /// <summary>
        /// The strings are set to empty directly on the struct before SetDefaultValues runs the
        /// public setters. Because SetDefaultValues is virtual, a derived override executes here
        /// before the derived constructor body.
        /// </summary>
        public CClearFilter()
        {
            _ClearFilter.Message = string.Empty;

            _ClearFilter.GroupName = string.Empty;
            SetDefaultValues();
            return;
        }

        /// <summary>
        /// Starts from the defaults of the parameterless constructor, then copies every field from
        /// clearfilter.
        /// </summary>
        public CClearFilter(CClearFilter clearfilter)
            : this()
        {
            SetValues(clearfilter);
            return;
        }

        ~CClearFilter()
        {
            return;
        }


        #region Property Accessors

        public bool SuccessStatus
        {
            get
            {
                return _ClearFilter.SuccessStatus;
            }
            set
            {
                // IsValidSuccessStatus accepts both values, so every assignment is stored and
                // raises PropertyChanged.
                if (IsValidSuccessStatus(value))
                {
                    _ClearFilter.SuccessStatus = value;
                    OnPropertyChanged("SuccessStatus");
                }

                return;
            }
        }

        public UInt32 ID
        {
            get
            {
                return _ClearFilter.ID;
            }
            set
            {
                // Values above 4294967000 are clamped to it before validation, so assigning
                // 4294967295 stores 4294967000 instead of being dropped.
                if (value > 4294967000)
                {
                    value = 4294967000;
                }
                else if (value < 0)
                {
                    value = 0;
                }

                // An accepted value raises PropertyChanged even when it equals the current ID.
                if (IsValidID(value))
                {
                    _ClearFilter.ID = value;
                    OnPropertyChanged("ID");
                }

                return;
            }
        }

        public string Message
        {
            get
            {
                return _ClearFilter.Message;
            }
            set
            {
                // A null message or one longer than 256 characters is ignored without error,
                // leaving the previous text and raising no event; the empty string is accepted.
                if (IsValidMessage(value))
                {
                    _ClearFilter.Message = value;
                    OnPropertyChanged("Message");
                }

                return;
            }
        }

        public string GroupName
        {
            get
            {
                return _ClearFilter.GroupName;
            }
            set
            {
                // Same rule as Message: null or more than 256 characters silently keeps the old
                // name.
                if (IsValidGroupName(value))
                {
                    _ClearFilter.GroupName = value;
                    OnPropertyChanged("GroupName");
                }

                return;
            }
        }

        public UInt32 GroupID
        {
            get
            {
                return _ClearFilter.GroupID;
            }
            set
            {
                // Clamped like ID, so anything above 4294967000 is stored as 4294967000.
                if (value > 4294967000)
                {
                    value = 4294967000;
                }
                else if (value < 0)
                {
                    value = 0;
                }

                if (IsValidGroupID(value))
                {
                    _ClearFilter.GroupID = value;
                    OnPropertyChanged("GroupID");
                }

                return;
            }
        }

        public UInt16 GroupType
        {
            get
            {
                return _ClearFilter.GroupType;
            }
            set
            {
                if (value > 65535)
                {
                    value = 65535;
                }
                else if (value < 0)
                {
                    value = 0;
                }

                // Every UInt16 passes IsValidGroupType, so each assignment is stored and notified.
                if (IsValidGroupType(value))
                {
                    _ClearFilter.GroupType = value;
                    OnPropertyChanged("GroupType");
                }

                return;
            }
        }

        public CLocationID LocationID
        {
            get
            {
                return _LocationID;
            }
            // Replaces the reference without validation and without a PropertyChanged event, so
            // the caller and this object then hold the same CLocationID.
            set
            {
                _LocationID = value;
            }
        }

        #endregion Property Accessors

        #region Public Methods

        /// <summary>
        /// Resets through the public setters, so subscribers receive one PropertyChanged per field;
        /// the location is reset in place on the existing instance.
        /// </summary>
        public virtual void SetDefaultValues()
        {
            SuccessStatus = false;
            ID = 0;
            Message = "";
            GroupName = "";
            GroupID = 0;
            GroupType = 0;
            LocationID.SetDefaultValues();
            return;
        }

        /// <summary>
        /// Each value passes through this object's setters, so the copy gets the same clamping and
        /// length checks. The location is wrapped in a new CLocationID, so the two objects don't
        /// hold the same instance.
        /// </summary>
        public void SetValues(CClearFilter clearfilter)
        {
            SuccessStatus = clearfilter.SuccessStatus;
            ID = clearfilter.ID;
            Message = clearfilter.Message;
            GroupName = clearfilter.GroupName;
            GroupID = clearfilter.GroupID;
            GroupType = clearfilter.GroupType;
            LocationID = new CLocationID(clearfilter.LocationID);
            return;
        }

        /// <summary>
        /// True only when other is a CClearFilter whose six struct fields match and whose location
        /// is equal by CLocationID.Equals; the strings compare by value with ==.
        /// </summary>
        public override bool Equals(Object other)
        {
            if (other is CClearFilter)
            {
                if (this._ClearFilter.SuccessStatus == ((CClearFilter)other)._ClearFilter.SuccessStatus &&
                    this._ClearFilter.ID == ((CClearFilter)other)._ClearFilter.ID &&
                    this._ClearFilter.Message == ((CClearFilter)other)._ClearFilter.Message &&
                    this._ClearFilter.GroupName == ((CClearFilter)other)._ClearFilter.GroupName &&
                    this._ClearFilter.GroupID == ((CClearFilter)other)._ClearFilter.GroupID &&
                    this._ClearFilter.GroupType == ((CClearFilter)other)._ClearFilter.GroupType &&
                    this._LocationID.Equals((object)((CClearFilter)other)._LocationID))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Uses only ID, which Equals also compares, so equal objects hash alike; objects that
        /// differ only in other fields share a hash.
        /// </summary>
        public override int GetHashCode()
        {
            return this._ClearFilter.ID.GetHashCode();
        }

        /// <summary>
        /// Checks the stored fields with the same validators the setters use; the location takes no
        /// part in this result.
        /// </summary>
        public virtual bool IsValid()
        {
            return (IsValidSuccessStatus(_ClearFilter.SuccessStatus) &&
                IsValidID(_ClearFilter.ID) &&
                IsValidMessage(_ClearFilter.Message) &&
                IsValidGroupName(_ClearFilter.GroupName) &&
                IsValidGroupID(_ClearFilter.GroupID) &&
                IsValidGroupType(_ClearFilter.GroupType));
        }

        /// <summary>
        /// Serializes into a packet of payload type 33, the only type SetPacketData accepts.
        /// </summary>
        public virtual C1Packet.SPacket GetPacketData()
        {
            C1Packet.SPacket Packet = new C1Packet.SPacket();
            C1Packet.SPayload MessagePayload;
            C1Packet.SPayload GroupNamePayload;
            C1Packet.SPayload LocationIDPayload;

            UInt32 Index = 0;

            C1Packet.InitPacket(out Packet, 33, 3);

            // Message and group name become nested string payloads, and the location supplies its
            // own; their header lengths size the buffer below.
            MessagePayload = C1Packet.CreateStringPayload(_ClearFilter.Message, 0);

            GroupNamePayload = C1Packet.CreateStringPayload(_ClearFilter.GroupName, 0);

            _LocationID.GetPayloadData(out LocationIDPayload);

            // Reserves 5 bytes for the flag and ID, both string payload lengths, 4 for GroupID, 2
            // for GroupType and the location payload length. The fixed fields total 11 bytes, so
            // nested lengths of 10, 8 and 6 give a 35-byte buffer.
            Packet.Payload.Payload = new byte[5 +
                MessagePayload.Header.PayloadLength +
                GroupNamePayload.Header.PayloadLength +
                4 +
                2 +
                LocationIDPayload.Header.PayloadLength];

            // BitConverter writes in the platform byte order. Index advances by each field's width
            // (1 for the bool, 4 for a UInt32, 2 for a UInt16) so the next field starts right
            // after it, and SetPacketData walks the same offsets.
            BitConverter.GetBytes(_ClearFilter.SuccessStatus).CopyTo(Packet.Payload.Payload, Index);
            Index = Index + 1;
            BitConverter.GetBytes(_ClearFilter.ID).CopyTo(Packet.Payload.Payload, Index);
            Index = Index + 4;
            // Advanced by the nested header's PayloadLength, the same amount the buffer size
            // reserves for it.
            C1Packet.PayloadToByteArray(MessagePayload).CopyTo(Packet.Payload.Payload, Index);
            Index = Index + MessagePayload.Header.PayloadLength;
            C1Packet.PayloadToByteArray(GroupNamePayload).CopyTo(Packet.Payload.Payload, Index);
            Index = Index + GroupNamePayload.Header.PayloadLength;
            BitConverter.GetBytes(_ClearFilter.GroupID).CopyTo(Packet.Payload.Payload, Index);
            Index = Index + 4;
            BitConverter.GetBytes(_ClearFilter.GroupType).CopyTo(Packet.Payload.Payload, Index);
            Index = Index + 2;
            C1Packet.PayloadToByteArray(LocationIDPayload).CopyTo(Packet.Payload.Payload, Index);
            Index = Index + LocationIDPayload.Header.PayloadLength;

            C1Packet.CalculatePacketLength(ref Packet);

            return Packet;
        }

        /// <summary>
        /// Any payload type other than 33 returns false without touching the object.
        /// </summary>
        public virtual bool SetPacketData(C1Packet.SPacket packet)
        {
            bool IsSetPacket = true;

            if (packet.Payload.Header.PayloadType == 33)
            {
                try
                {
                    UInt32 Index = 0;
                    C1Packet.SPayload MessagePayload;
                    C1Packet.SPayload GroupNamePayload;
                    C1Packet.SPayload LocationIDPayload;

                    // Reads in the order GetPacketData writes: flag, ID, message, group name,
                    // GroupID, GroupType, location. Values go through the setters, so a decoded
                    // string over 256 characters is ignored and the old one kept.
                    SuccessStatus = BitConverter.ToBoolean(packet.Payload.Payload, (int)Index);
                    Index = Index + 1;
                    ID = BitConverter.ToUInt32(packet.Payload.Payload, (int)Index);
                    Index = Index + 4;
                    // ByteArrayToPayload moves Index past the nested payload through ref, so the
                    // fixed-width reads that follow start at the right offset.
                    MessagePayload = C1Packet.ByteArrayToPayload(packet.Payload.Payload, ref Index);
                    Message = System.Text.Encoding.UTF8.GetString(MessagePayload.Payload);
                    GroupNamePayload = C1Packet.ByteArrayToPayload(packet.Payload.Payload, ref Index);
                    GroupName = System.Text.Encoding.UTF8.GetString(GroupNamePayload.Payload);
                    GroupID = BitConverter.ToUInt32(packet.Payload.Payload, (int)Index);
                    Index = Index + 4;
                    GroupType = BitConverter.ToUInt16(packet.Payload.Payload, (int)Index);
                    Index = Index + 2;
                    LocationIDPayload = C1Packet.ByteArrayToPayload(packet.Payload.Payload, ref Index);
                    LocationID.SetPayloadData(LocationIDPayload, false, true);
                }
                catch
                {
                    // Any exception, such as reading past the end of a short buffer, lands here;
                    // fields assigned before the failure keep their new values.
                    IsSetPacket = false;
                }
            }
            else
            {
                IsSetPacket = false;
            }

            return IsSetPacket;
        }

        #endregion Public Methods

        #region Protected Methods

        protected bool IsValidSuccessStatus(bool successstatus)
        {
            return true;
        }

        /// <summary>
        /// Accepts 0 through 4294967000 inclusive; 4294967001 returns false.
        /// </summary>
        protected bool IsValidID(UInt32 id)
        {
            bool IsValidID = true;

            if ((id < 0) || (id > 4294967000))
            {
                IsValidID = false;
            }
            else if (((id % 1) != 0) && (id != 4294967000))
            {
                IsValidID = false;
            }

            return IsValidID;
        }

        /// <summary>
        /// Allows 0 to 256 characters and rejects null; Length counts UTF-16 code units, not
        /// encoded bytes.
        /// </summary>
        protected bool IsValidMessage(string message)
        {
            bool IsValidMessage = true;

            if ((message == null) || ((message.Length < 0) || (message.Length > 256)))
            {
                IsValidMessage = false;
            }

            return IsValidMessage;
        }

        protected bool IsValidGroupName(string groupname)
        {
            bool IsValidGroupName = true;

            if ((groupname == null) || ((groupname.Length < 0) || (groupname.Length > 256)))
            {
                IsValidGroupName = false;
            }

            return IsValidGroupName;
        }

        /// <summary>
        /// Same range as IsValidID: 0 through 4294967000 inclusive.
        /// </summary>
        protected bool IsValidGroupID(UInt32 groupid)
        {
            bool IsValidGroupID = true;

            if ((groupid < 0) || (groupid > 4294967000))
            {
                IsValidGroupID = false;
            }
            else if (((groupid % 1) != 0) && (groupid != 4294967000))
            {
                IsValidGroupID = false;
            }

            return IsValidGroupID;
        }

        protected bool IsValidGroupType(UInt16 grouptype)
        {
            bool IsValidGroupType = true;

            if ((grouptype < 0) || (grouptype > 65535))
            {
                IsValidGroupType = false;
            }
            else if (((grouptype % 1) != 0) && (grouptype != 65535))
            {
                IsValidGroupType = false;
            }

            return IsValidGroupType;
        }

        /// <summary>
        /// Uses CLocationID.Equals(object), the same comparison Equals applies to the location.
        /// </summary>
        public bool LocationIDEquals(CLocationID other)
        {
            return this._LocationID.Equals((object)other);
        }

        /// <summary>
        /// Raises only when there is a subscriber and _SendNotification is set; handlers run
        /// synchronously on the calling thread.
        /// </summary>
        protected virtual void OnPropertyChanged(string name)
        {
            if ((PropertyChanged != null) && _SendNotification)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(name));
            }

            return;
        }

        #endregion Protected Methods
    }
}
