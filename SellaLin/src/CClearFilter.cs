/*
 * Holds one command's fields and converts them to and from a C1Packet: a status flag, an ID, a
 * message, a group name, a group ID, a group type, and a location and a room location object. The
 * scalar fields sit in the private SClearFilter struct and are reached through properties that
 * validate each value and raise PropertyChanged when it is stored. GetPacketData writes the fields
 * in a fixed order into one byte buffer, and SetPacketData reads them back in that same order, so
 * the two methods must be changed together. Equals compares every field, including both location
 * objects, while GetHashCode uses only ID.
 */
using System;
using System.Collections.Generic;
using System.Text;

using System.ComponentModel;
using System.Runtime.InteropServices;

namespace SellaLin
{
	public class CClearFilter : IRCommand, INotifyPropertyChanged
	{
		/// <summary>
		/// Backing store for the scalar properties. The setters write here only after their
		/// validity check passes, and IsValid, Equals and the packet methods read these fields
		/// directly.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, CharSet= CharSet.Auto, Pack=1)]
		private struct SClearFilter
		{
			public bool SuccessStatus;																// 1 byte
			public UInt32 ID;																				// 4 bytes
			public string Message;																	// 256 bytes
			public string GroupName;																// 256 bytes
			public UInt32 GroupID;																	// 4 bytes
            public UInt16 GroupType;																// 2 bytes
		}
		private SClearFilter _ClearFilter;
		/// <summary>
		/// Field initializers run before the constructor body, so both location objects already
		/// exist when the constructor's SetDefaultValues call resets them.
		/// </summary>
		private CLocationID _LocationID = new CLocationID();
        private CRoomLocationID _RoomLocationID = new CRoomLocationID();

        /// <summary>
        /// PropertyChanged is raised only while this is true and a handler is attached. Setters
        /// still store values when it is false.
        /// </summary>
        private bool _SendNotification = true;

		public CClearFilter()
		{
			// The struct starts with null strings. These assignments make Message and GroupName
			// non-null before SetDefaultValues runs.
			_ClearFilter.Message = string.Empty;
            _ClearFilter.GroupName = string.Empty;

            SetDefaultValues();
		}
		/// <summary>
		/// this() runs first, which sets the defaults and creates the location objects; SetValues
		/// then overwrites every field. A null source throws NullReferenceException inside
		/// SetValues.
		/// </summary>
		public CClearFilter(CClearFilter clearfilter) : this()
		{
            SetValues(clearfilter);
		}
		~CClearFilter()
		{
		}

        /// <summary>
        /// Each setter stores the value and raises PropertyChanged only if its IsValid check
        /// returns true. A rejected value is dropped silently, and the old value stays.
        /// </summary>
        public bool SuccessStatus { get { return _ClearFilter.SuccessStatus;} set { bool val = value; if (IsValidSuccessStatus(val)) { _ClearFilter.SuccessStatus = val; OnPropertyChanged("SuccessStatus");} } }
        public UInt32 ID { get { return _ClearFilter.ID; } set { UInt32 val = value; if (val > UInt32.MaxValue) val = UInt32.MaxValue; if (val < UInt32.MinValue) val = UInt32.MinValue; if (IsValidID(val)) { _ClearFilter.ID = val; OnPropertyChanged("ID");} } }
        /// <summary>
        /// IsValidMessage rejects null and strings longer than 256 characters, so a 300-character
        /// string leaves Message unchanged and raises no event. An empty string is accepted.
        /// </summary>
        public string Message { get { return _ClearFilter.Message; } set { string val = value; if (IsValidMessage(val)) { _ClearFilter.Message = val; OnPropertyChanged("Message");} } }
        public string GroupName { get { return _ClearFilter.GroupName; } set { string val = value; if (IsValidGroupName(val)) { _ClearFilter.GroupName = val; OnPropertyChanged("GroupName");} } }
        public UInt32 GroupID { get { return _ClearFilter.GroupID; } set { UInt32 val = value; if (val > UInt32.MaxValue) val = UInt32.MaxValue; if (val < UInt32.MinValue) val = UInt32.MinValue; if (IsValidGroupID(val)) { _ClearFilter.GroupID = val; OnPropertyChanged("GroupID");} } }
        public UInt16 GroupType { get { return _ClearFilter.GroupType; } set { UInt16 val = value; if (val > UInt16.MaxValue) val = UInt16.MaxValue; if (val < UInt16.MinValue) val = UInt16.MinValue; if (IsValidGroupType(val)) { _ClearFilter.GroupType = val; OnPropertyChanged("GroupType");} } }
        /// <summary>
        /// Unlike the scalar properties, neither location setter validates its value or raises
        /// PropertyChanged.
        /// </summary>
        public CLocationID LocationID { get { return _LocationID; } set { _LocationID = value; } }
        public CRoomLocationID RoomLocationID { get { return _RoomLocationID; } set { _RoomLocationID = value; } }

		/// <summary>
		/// Goes through the property setters, so a subscriber gets six PropertyChanged events. The
		/// location objects are reset in place, not replaced.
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
            RoomLocationID.SetDefaultValues();
		}
        /// <summary>
        /// Copies through the setters, so the values are validated and change events fire. The
        /// location properties get new instances built from the source's, so this object never
        /// holds the source's location references.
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
            RoomLocationID = new CRoomLocationID(clearfilter.RoomLocationID);
		}
		/// <summary>
		/// Compares the strings by value and delegates to each location object's Equals. A
		/// non-CClearFilter argument, including null, gives false.
		/// </summary>
		public override bool Equals(object other)
		{
			return (other is CClearFilter && 
                    _ClearFilter.SuccessStatus == ((CClearFilter)other)._ClearFilter.SuccessStatus && 
                    _ClearFilter.ID == ((CClearFilter)other)._ClearFilter.ID && 
                    _ClearFilter.Message == ((CClearFilter)other)._ClearFilter.Message && 
                    _ClearFilter.GroupName == ((CClearFilter)other)._ClearFilter.GroupName && 
                    _ClearFilter.GroupID == ((CClearFilter)other)._ClearFilter.GroupID && 
                    _ClearFilter.GroupType == ((CClearFilter)other)._ClearFilter.GroupType && 
                    _LocationID.Equals(((CClearFilter)other)._LocationID) && 
                    _RoomLocationID.Equals(((CClearFilter)other)._RoomLocationID));
		}
        /// <summary>
        /// Uses only ID. Objects that are equal always share an ID, so equal objects hash alike,
        /// but objects that differ only in other fields collide.
        /// </summary>
        public override int GetHashCode()
        {
            return _ClearFilter.ID.GetHashCode();
        }
        /// <summary>
        /// Covers only the six scalar fields. The location objects are not checked.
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
		/// Builds the payload in this order: status (1 byte), ID (4), the Message sub-payload, the
		/// GroupName sub-payload, GroupID (4), GroupType (2), then the two location sub-payloads.
		/// For example, with Message taking 10 bytes and GroupName 8, GroupID starts at offset 23,
		/// GroupType at 27 and LocationID at 29.
		/// </summary>
		public virtual C1Packet.SPacket GetPacketData()
        {
            C1Packet.SPacket packet;
            C1Packet.InitPacket(out packet, 0x21, 0x05);
            // The strings are wrapped as sub-payloads with their own headers, and each advances
            // the cursor by its header's PayloadLength. The fixed-width fields are written as raw
            // bytes.
            C1Packet.SPayload MessagePayload = C1Packet.CreateStringPayload(_ClearFilter.Message, 0);
            C1Packet.SPayload GroupNamePayload = C1Packet.CreateStringPayload(_ClearFilter.GroupName, 0);
            C1Packet.SPayload tLocationID;
            _LocationID.GetPayloadData(out tLocationID);
            C1Packet.SPayload tRoomLocationID;
            _RoomLocationID.GetPayloadData(out tRoomLocationID);
            UInt32 Index = 0;
            // The buffer size is the fixed widths (1 + 4 + 4 + 2 = 11 bytes) plus each
            // sub-payload's reported PayloadLength. It must agree with the Index steps below.
            UInt32 l = (UInt32)(1 + 4 + MessagePayload.Header.PayloadLength + GroupNamePayload.Header.PayloadLength + 4 + 2 + tLocationID.Header.PayloadLength + tRoomLocationID.Header.PayloadLength);
            packet.Payload.Payload = new byte[l];
            // BitConverter writes a bool as one byte and integers in the machine's native byte
            // order, so the reader must use the same order.
            BitConverter.GetBytes(_ClearFilter.SuccessStatus).CopyTo(packet.Payload.Payload, Index); Index += 1;
            BitConverter.GetBytes(_ClearFilter.ID).CopyTo(packet.Payload.Payload, Index); Index += 4;
            C1Packet.PayloadToByteArray(MessagePayload).CopyTo(packet.Payload.Payload, Index); Index += MessagePayload.Header.PayloadLength;
            C1Packet.PayloadToByteArray(GroupNamePayload).CopyTo(packet.Payload.Payload, Index); Index += GroupNamePayload.Header.PayloadLength;
            BitConverter.GetBytes(_ClearFilter.GroupID).CopyTo(packet.Payload.Payload, Index); Index += 4;
            BitConverter.GetBytes(_ClearFilter.GroupType).CopyTo(packet.Payload.Payload, Index); Index += 2;
            C1Packet.PayloadToByteArray(tLocationID).CopyTo(packet.Payload.Payload, Index); Index += tLocationID.Header.PayloadLength;
            C1Packet.PayloadToByteArray(tRoomLocationID).CopyTo(packet.Payload.Payload, Index); Index += tRoomLocationID.Header.PayloadLength;
            // Runs last, once the payload buffer is fully written.
            C1Packet.CalculatePacketLength(ref packet);
            return packet;
		}
		/// <summary>
		/// Packets whose payload type is not 0x21, the value GetPacketData passes to InitPacket,
		/// are rejected before any field changes. Otherwise the fields are read back in the exact
		/// order GetPacketData wrote them.
		/// </summary>
		public virtual bool SetPacketData(C1Packet.SPacket packet)
		{
			bool bSuccess = true;
			if (packet.Payload.Header.PayloadType == 0x21)
			{
				try
                {
                    UInt32 Index = 0;
                    // ToBoolean treats any nonzero byte as true.
                    SuccessStatus = BitConverter.ToBoolean(packet.Payload.Payload, (Int32)Index); Index += 1;
                    ID = BitConverter.ToUInt32(packet.Payload.Payload, (Int32)Index); Index += 4;
                    // Index is passed by ref, so ByteArrayToPayload decides where the next read
                    // begins.
                    C1Packet.SPayload RawPayload = C1Packet.ByteArrayToPayload(packet.Payload.Payload, ref Index);
                    // The decoded text goes through the Message setter. Text over 256 characters
                    // is dropped silently while parsing continues, and the method can still return
                    // true.
                    Message = System.Text.Encoding.UTF8.GetString(RawPayload.Payload);
                    C1Packet.SPayload RawPayloadGroupName = C1Packet.ByteArrayToPayload(packet.Payload.Payload, ref Index);
                    GroupName = System.Text.Encoding.UTF8.GetString(RawPayloadGroupName.Payload);
                    GroupID = BitConverter.ToUInt32(packet.Payload.Payload, (Int32)Index); Index += 4;
                    GroupType = BitConverter.ToUInt16(packet.Payload.Payload, (Int32)Index); Index += 2;
                    C1Packet.SPayload RawPayloadLocationID = C1Packet.ByteArrayToPayload(packet.Payload.Payload, ref Index);
                    LocationID.SetPayloadData(RawPayloadLocationID, false, true);
                    C1Packet.SPayload RawPayloadRoomLocationID = C1Packet.ByteArrayToPayload(packet.Payload.Payload, ref Index);
                    RoomLocationID.SetPayloadData(RawPayloadRoomLocationID, false, true);
				}
				catch
				{
					// Any exception, such as a read past the end of the buffer, yields false.
					// Fields assigned before the failing read keep their new values.
					bSuccess = false;
				}
			}
			else
				bSuccess = false;
			return bSuccess;
		}

		/// <summary>
		/// Every bool passes this check.
		/// </summary>
		protected bool IsValidSuccessStatus(bool successstatus)
		{
			bool bValid = true;
			return bValid;
		}
        protected bool IsValidID(UInt32 id)
        {
            bool bValid = true;
            if (id < UInt32.MinValue || id > UInt32.MaxValue) bValid = false;
            else if (id % 1 != 0 && id != UInt32.MaxValue) bValid = false;
            return bValid;
        }
        protected bool IsValidMessage(string message)
        {
            bool bValid = true;
            // Null or more than 256 characters fails, and the empty string passes. The same limit
            // applies to GroupName below.
            if (message == null || message.Length < 0 || message.Length > 256) bValid = false;
            return bValid;
        }
        protected bool IsValidGroupName(string groupname)
        {
            bool bValid = true;
            if (groupname == null || groupname.Length < 0 || groupname.Length > 256) bValid = false;
            return bValid;
        }
        protected bool IsValidGroupID(UInt32 groupid)
        {
            bool bValid = true;
            if (groupid < UInt32.MinValue || groupid > UInt32.MaxValue) bValid = false;
            else if (groupid % 1 != 0 && groupid != UInt32.MaxValue) bValid = false;
            return bValid;
        }
        protected bool IsValidGroupType(UInt16 grouptype)
        {
            bool bValid = true;
            if (grouptype < UInt16.MinValue || grouptype > UInt16.MaxValue) bValid = false;
            else if (grouptype % 1 != 0 && grouptype != UInt16.MaxValue) bValid = false;
            return bValid;
        }
        /// <summary>
        /// Delegates to CLocationID.Equals on the current instance. The room variant below does the
        /// same with CRoomLocationID.
        /// </summary>
        public bool LocationIDEquals(CLocationID other)
        {
            return (_LocationID.Equals(other));
        }
        public bool RoomLocationIDEquals(CRoomLocationID other)
        {
            return (_RoomLocationID.Equals(other));
        }
        public virtual event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// The null check skips raising the event when no handler is attached.
        /// </summary>
        protected virtual void OnPropertyChanged(string name)
        {
            if (PropertyChanged != null && _SendNotification)
                PropertyChanged(this, new PropertyChangedEventArgs(name));
        }
	}
}
