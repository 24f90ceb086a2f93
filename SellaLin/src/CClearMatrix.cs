/*
 * Holds one command's status flag, ID and message, plus a location and a room location object, and
 * converts them to and from a C1Packet. The scalar fields live in the private SClearMatrix struct
 * behind properties that validate each value and raise PropertyChanged only when it is stored.
 * GetPacketData and SetPacketData write and read the same field order, so any layout change must
 * be made in both. Equality covers every field, while the hash uses only ID.
 */
using System;
using System.Collections.Generic;
using System.Text;

using System.ComponentModel;
using System.Runtime.InteropServices;

namespace SellaLin
{
	public class CClearMatrix : IRCommand, INotifyPropertyChanged
	{
		[StructLayout(LayoutKind.Sequential, CharSet= CharSet.Auto, Pack=1)]
		private struct SClearMatrix
		{
			public bool SuccessStatus;																// 1 byte
			public UInt32 ID;																				// 4 bytes
			public string Message;																	// 256 bytes
		}
		/// <summary>
		/// The setters update this struct only after validation. IsValid, Equals and the packet
		/// methods read it directly.
		/// </summary>
		private SClearMatrix _ClearMatrix;
		/// <summary>
		/// Created by the field initializer, before the constructor's SetDefaultValues call resets
		/// it.
		/// </summary>
		private CLocationID _LocationID = new CLocationID();
        private CRoomLocationID _RoomLocationID = new CRoomLocationID();

        /// <summary>
        /// When false, setters still store values but raise no PropertyChanged.
        /// </summary>
        private bool _SendNotification = true;

		public CClearMatrix()
		{
			// Gives Message a non-null start, because the struct's string defaults to null.
			_ClearMatrix.Message = string.Empty;

            SetDefaultValues();
		}
		/// <summary>
		/// The defaults and location objects are set up by this() before SetValues overwrites them.
		/// A null argument throws inside SetValues.
		/// </summary>
		public CClearMatrix(CClearMatrix clearmatrix) : this()
		{
            SetValues(clearmatrix);
		}
		~CClearMatrix()
		{
		}

        /// <summary>
        /// A value that fails its check is discarded with no event, and the previous value remains.
        /// </summary>
        public bool SuccessStatus { get { return _ClearMatrix.SuccessStatus;} set { bool val = value; if (IsValidSuccessStatus(val)) { _ClearMatrix.SuccessStatus = val; OnPropertyChanged("SuccessStatus");} } }
        public UInt32 ID { get { return _ClearMatrix.ID; } set { UInt32 val = value; if (val > UInt32.MaxValue) val = UInt32.MaxValue; if (val < UInt32.MinValue) val = UInt32.MinValue; if (IsValidID(val)) { _ClearMatrix.ID = val; OnPropertyChanged("ID");} } }
        /// <summary>
        /// Null or more than 256 characters is rejected, while an empty string is accepted.
        /// </summary>
        public string Message { get { return _ClearMatrix.Message; } set { string val = value; if (IsValidMessage(val)) { _ClearMatrix.Message = val; OnPropertyChanged("Message");} } }
        /// <summary>
        /// These two setters store whatever they are given and raise no event.
        /// </summary>
        public CLocationID LocationID { get { return _LocationID; } set { _LocationID = value; } }
        public CRoomLocationID RoomLocationID { get { return _RoomLocationID; } set { _RoomLocationID = value; } }

		/// <summary>
		/// Assigns through the setters, so a subscriber sees three change events. The location
		/// objects are reset in place.
		/// </summary>
		public virtual void SetDefaultValues()
		{
            SuccessStatus = false;
            ID = 0;
            Message = "";
            LocationID.SetDefaultValues();
            RoomLocationID.SetDefaultValues();
		}
        /// <summary>
        /// The scalars pass through the validating setters. The location properties get new
        /// instances built from the source's rather than the source's own references.
        /// </summary>
        public void SetValues(CClearMatrix clearmatrix)
		{
            SuccessStatus = clearmatrix.SuccessStatus;
            ID = clearmatrix.ID;
            Message = clearmatrix.Message;
            LocationID = new CLocationID(clearmatrix.LocationID);
            RoomLocationID = new CRoomLocationID(clearmatrix.RoomLocationID);
		}
		/// <summary>
		/// Any argument that is not a CClearMatrix, null included, gives false. Strings compare by
		/// value, and the location objects use their own Equals.
		/// </summary>
		public override bool Equals(object other)
		{
			return (other is CClearMatrix && 
                    _ClearMatrix.SuccessStatus == ((CClearMatrix)other)._ClearMatrix.SuccessStatus && 
                    _ClearMatrix.ID == ((CClearMatrix)other)._ClearMatrix.ID && 
                    _ClearMatrix.Message == ((CClearMatrix)other)._ClearMatrix.Message && 
                    _LocationID.Equals(((CClearMatrix)other)._LocationID) && 
                    _RoomLocationID.Equals(((CClearMatrix)other)._RoomLocationID));
		}
        /// <summary>
        /// Only ID feeds the hash. That stays consistent with Equals because equal objects always
        /// have equal IDs.
        /// </summary>
        public override int GetHashCode()
        {
            return _ClearMatrix.ID.GetHashCode();
        }
        /// <summary>
        /// The location objects are left out of this check.
        /// </summary>
        public virtual bool IsValid()
		{
            return (IsValidSuccessStatus(_ClearMatrix.SuccessStatus) && 
                    IsValidID(_ClearMatrix.ID) && 
                    IsValidMessage(_ClearMatrix.Message));
		}
		/// <summary>
		/// Layout: status at offset 0 (1 byte), ID at 1 (4 bytes), then the Message, LocationID and
		/// RoomLocationID sub-payloads. For example, a 12-byte Message sub-payload puts LocationID
		/// at offset 17.
		/// </summary>
		public virtual C1Packet.SPacket GetPacketData()
        {
            C1Packet.SPacket packet;
            C1Packet.InitPacket(out packet, 0x17, 0x05);
            C1Packet.SPayload MessagePayload = C1Packet.CreateStringPayload(_ClearMatrix.Message, 0);
            C1Packet.SPayload tLocationID;
            _LocationID.GetPayloadData(out tLocationID);
            C1Packet.SPayload tRoomLocationID;
            _RoomLocationID.GetPayloadData(out tRoomLocationID);
            UInt32 Index = 0;
            // The buffer is five fixed bytes plus each sub-payload's reported PayloadLength,
            // matching the Index steps below.
            UInt32 l = (UInt32)(1 + 4 + MessagePayload.Header.PayloadLength + tLocationID.Header.PayloadLength + tRoomLocationID.Header.PayloadLength);
            packet.Payload.Payload = new byte[l];
            // BitConverter uses one byte for the bool and the machine's native byte order for ID.
            BitConverter.GetBytes(_ClearMatrix.SuccessStatus).CopyTo(packet.Payload.Payload, Index); Index += 1;
            BitConverter.GetBytes(_ClearMatrix.ID).CopyTo(packet.Payload.Payload, Index); Index += 4;
            C1Packet.PayloadToByteArray(MessagePayload).CopyTo(packet.Payload.Payload, Index); Index += MessagePayload.Header.PayloadLength;
            C1Packet.PayloadToByteArray(tLocationID).CopyTo(packet.Payload.Payload, Index); Index += tLocationID.Header.PayloadLength;
            C1Packet.PayloadToByteArray(tRoomLocationID).CopyTo(packet.Payload.Payload, Index); Index += tRoomLocationID.Header.PayloadLength;
            // Called after the payload buffer is complete.
            C1Packet.CalculatePacketLength(ref packet);
            return packet;
		}
		/// <summary>
		/// A payload type other than 0x17, the value GetPacketData passes to InitPacket, returns
		/// false with no field changed. The reads must follow GetPacketData's order.
		/// </summary>
		public virtual bool SetPacketData(C1Packet.SPacket packet)
		{
			bool bSuccess = true;
			if (packet.Payload.Header.PayloadType == 0x17)
			{
				try
                {
                    UInt32 Index = 0;
                    // Any nonzero byte reads as true.
                    SuccessStatus = BitConverter.ToBoolean(packet.Payload.Payload, (Int32)Index); Index += 1;
                    ID = BitConverter.ToUInt32(packet.Payload.Payload, (Int32)Index); Index += 4;
                    // The ref Index lets ByteArrayToPayload set where the next field starts.
                    C1Packet.SPayload RawPayload = C1Packet.ByteArrayToPayload(packet.Payload.Payload, ref Index);
                    // Text longer than 256 characters fails the Message setter and is dropped
                    // silently, while parsing continues.
                    Message = System.Text.Encoding.UTF8.GetString(RawPayload.Payload);
                    C1Packet.SPayload RawPayloadLocationID = C1Packet.ByteArrayToPayload(packet.Payload.Payload, ref Index);
                    LocationID.SetPayloadData(RawPayloadLocationID, false, true);
                    C1Packet.SPayload RawPayloadRoomLocationID = C1Packet.ByteArrayToPayload(packet.Payload.Payload, ref Index);
                    RoomLocationID.SetPayloadData(RawPayloadRoomLocationID, false, true);
				}
				catch
				{
					// On any exception the method returns false. Fields already assigned by then
					// keep their new values.
					bSuccess = false;
				}
			}
			else
				bSuccess = false;
			return bSuccess;
		}

		/// <summary>
		/// Accepts both bool values.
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
            if (message == null || message.Length < 0 || message.Length > 256) bValid = false;
            return bValid;
        }
        /// <summary>
        /// Delegates to CLocationID.Equals, and the room variant below delegates to
        /// CRoomLocationID.Equals.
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
        /// The event is raised only when a handler is attached and notifications are enabled.
        /// </summary>
        protected virtual void OnPropertyChanged(string name)
        {
            if (PropertyChanged != null && _SendNotification)
                PropertyChanged(this, new PropertyChangedEventArgs(name));
        }
	}
}
