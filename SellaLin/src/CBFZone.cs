#define CSHARP
#define ENABLE_NOTIFICATIONS
using System;
using System.ComponentModel;
using System.Text;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace SellaLin
{
	public class CBFZone:IRRoomRObj, INotifyPropertyChanged
	{
		#region Constants
		public static uint		ID_Max					{ get { return 4294967295; } }
		public static uint		ID_Min					{ get { return 0; } }
		public static uint		ID_Default				{ get { return 0; } }
		public static uint		ID_Increment			{ get { return 1; } }
		public static byte		ID_Precision			{ get { return 1; } }
		public static bool		ID_ReadOnly				{ get { return false; } }
		public static uint		ID_ArrayCount			{ get { return 0; } }
		public static string	ID_Description			{ get { return "ID is a value that will uniquely identify an object."; } }
		public static uint		ID_PropertyID			{ get { return 154; } }
		
		public static uint		FutureData_Max			{ get { return 20971520; } }
		public static uint		FutureData_Min			{ get { return 0; } }
		public static uint		FutureData_Default		{ get { return 0; } }
		public static uint		FutureData_Increment	{ get { return 1; } }
		public static byte		FutureData_Precision	{ get { return 1; } }
		public static bool		FutureData_ReadOnly		{ get { return false; } }
		public static uint		FutureData_ArrayCount	{ get { return 0; } }
		public static string	FutureData_Description	{ get { return "FutureData will hold envelopes of a version newer than the current version of object that contains this data so there is no data loss"; } }
		public static uint		FutureData_PropertyID	{ get { return 203; } }
		
		public static uint		FutureDataLength_Max		{ get { return 20971520; } }
		public static uint		FutureDataLength_Min		{ get { return 0; } }
		public static uint		FutureDataLength_Default	{ get { return 0; } }
		public static uint		FutureDataLength_Increment	{ get { return 1; } }
		public static byte		FutureDataLength_Precision	{ get { return 1; } }
		public static bool		FutureDataLength_ReadOnly	{ get { return false; } }
		public static uint		FutureDataLength_ArrayCount	{ get { return 0; } }
		public static string	FutureDataLength_Description	{ get { return "FutureDataLength is the length of the data that is contained within FutureData."; } }
		public static uint		FutureDataLength_PropertyID	{ get { return 204; } }
		
		public static byte		Enable_Max				{ get { return 2; } }
		public static byte		Enable_Min				{ get { return 0; } }
		public static byte		Enable_Default			{ get { return 1; } }
		public static byte		Enable_Increment		{ get { return 1; } }
		public static byte		Enable_Precision		{ get { return 1; } }
		public static bool		Enable_ReadOnly			{ get { return false; } }
		public static uint		Enable_ArrayCount		{ get { return 0; } }
		public static string	Enable_Description		{ get { return "Enable will turn on or off the object. 0 = off, 1 = on, 2 = toggle (used in commands only)."; } }
		public static uint		Enable_PropertyID		{ get { return 66118; } }
		#endregion
	
		#region Structures
		[StructLayout(LayoutKind.Sequential, Pack=1, CharSet=CharSet.Auto)]
		private struct SBFZone {
			public uint				ID;
			public byte[]			FutureData;
			public uint				FutureDataLength;
			public byte				Enable;
		};
		#endregion
	
		#region Member Variables
		private SBFZone				_BFZone;
		private	CLocationID			_LocationID = new CLocationID();
		private	CLocationID			_RoomLocationID = new CLocationID();
		private bool				_SendNotification = true;
		#endregion
		
		#region Constructors/Destructors
		public CBFZone() {
			_BFZone.FutureDataLength = 0;
			_BFZone.FutureData = new byte[_BFZone.FutureDataLength];
			SetDefaultValues();
		}
		
		public CBFZone(CBFZone bfzone) :
			this() {
			SetValues(bfzone);
		}
		
		~CBFZone() { }
		#endregion
		
		#region Properties
		public uint ID {
			get { return _BFZone.ID; }
			set {
				uint tempValue = value;
				if (tempValue > CBFZone.ID_Max) {
					tempValue = CBFZone.ID_Max;
				}
				if (tempValue < CBFZone.ID_Min) {
					tempValue = CBFZone.ID_Min;
				}
				if (IsValidID(tempValue)) {
					_BFZone.ID = tempValue;
					OnPropertyChanged("ID");
				}
			}
		}
		
		public byte[] FutureData {
			get { return _BFZone.FutureData; }
			set {
				byte[] tempValue = value;
				if (IsValidFutureData(tempValue)) {
					_BFZone.FutureData = tempValue;
					OnPropertyChanged("FutureData");
				}
			}
		}
		
		public uint FutureDataLength {
			get { return _BFZone.FutureDataLength; }
			set {
				uint tempValue = value;
				if (tempValue > CBFZone.FutureDataLength_Max) {
					tempValue = CBFZone.FutureDataLength_Max;
				}
				if (tempValue < CBFZone.FutureDataLength_Min) {
					tempValue = CBFZone.FutureDataLength_Min;
				}
				if (IsValidFutureDataLength(tempValue)) {
					_BFZone.FutureDataLength = tempValue;
					OnPropertyChanged("FutureDataLength");
				}
			}
		}
		
		public byte Enable {
			get { return _BFZone.Enable; }
			set {
				if (IsValidEnable(value)) {
					if (value == 2) {
						if (_BFZone.Enable == 0) {
							_BFZone.Enable++;
						}
						else {
							_BFZone.Enable--;
						}
					}
					else {
						_BFZone.Enable = value;
					}
					OnPropertyChanged("Enable");
				}
			}
		}
		
		public CLocationID LocationID {
			get { return _LocationID; }
			set { _LocationID = value; }
		}
		
		public CLocationID RoomLocationID {
			get { return _RoomLocationID; }
			set { _RoomLocationID = value; }
		}
		#endregion
		
		#region Methods
		public virtual void SetDefaultValues() {
			ID = CBFZone.ID_Default;
			FutureData = new byte[0];
			FutureDataLength = CBFZone.FutureDataLength_Default;
			Enable = CBFZone.Enable_Default;
			LocationID.SetDefaultValues();
			RoomLocationID.SetDefaultValues();
		}
		
		public void SetValues(CBFZone bfzone) {
			ID = bfzone.ID;
			_BFZone.FutureData = new byte[bfzone.FutureData.Length];
			bfzone.FutureData.CopyTo(FutureData, 0);
			FutureDataLength = bfzone.FutureDataLength;
			Enable = bfzone.Enable;
			LocationID = new CLocationID(bfzone.LocationID);
			RoomLocationID = new CLocationID(bfzone.RoomLocationID);
		}
		
		public override bool Equals(object other) {
			return (
						other is CBFZone &&
						_BFZone.ID == ((CBFZone)other)._BFZone.ID &&
						_BFZone.FutureDataLength == ((CBFZone)other)._BFZone.FutureDataLength &&
						_BFZone.Enable == ((CBFZone)other)._BFZone.Enable &&
						_LocationID.Equals(((CBFZone)other)._LocationID) &&
						_RoomLocationID.Equals(((CBFZone)other)._RoomLocationID)
					);
		}
		
		public override int GetHashCode() {
			// Uniqueness of hashcodes not required
			return _BFZone.ID.GetHashCode();
		}
		
		public virtual bool IsValid() {
			return (
						IsValidID(_BFZone.ID) &&
						IsValidFutureData(_BFZone.FutureData) &&
						IsValidFutureDataLength(_BFZone.FutureDataLength) &&
						IsValidEnable(_BFZone.Enable)
					);
		}
		
		public virtual bool GetPayloadData(out C1Packet.SPayload payload) {
			bool					retVal = true;
			
			C1Packet.InitPayload(out payload, 141, 5);
			
			try {
				// Build data for FutureData 
				C1Packet.SPayload	futureDataPayload;
				C1Packet.InitPayload(out futureDataPayload, 9, 1);
				futureDataPayload.Payload = _BFZone.FutureData;
				C1Packet.CalculatePayloadLength(ref futureDataPayload);
				
				// Build data for LocationID 
				C1Packet.SPayload			LocationID_Payload;
				_LocationID.GetPayloadData(out LocationID_Payload);
				// Build data for RoomLocationID 
				C1Packet.SPayload			RoomLocationID_Payload;
				_RoomLocationID.GetPayloadData(out RoomLocationID_Payload);
				
				// Copy data into payload
				uint		index = 0;
				uint		payloadLength = 4 + futureDataPayload.Header.PayloadLength + 4 + 1 + LocationID_Payload.Header.PayloadLength + RoomLocationID_Payload.Header.PayloadLength;
				payload.Payload = new byte[payloadLength];
				BitConverter.GetBytes(_BFZone.ID).CopyTo(payload.Payload, index);
				index += 4;
				C1Packet.PayloadToByteArray(futureDataPayload).CopyTo(payload.Payload, index);
				index += futureDataPayload.Header.PayloadLength;
				BitConverter.GetBytes(_BFZone.FutureDataLength).CopyTo(payload.Payload, index);
				index += 4;
				payload.Payload[index++] = _BFZone.Enable;
				C1Packet.PayloadToByteArray(LocationID_Payload).CopyTo(payload.Payload, index);
				index += LocationID_Payload.Header.PayloadLength;
				C1Packet.PayloadToByteArray(RoomLocationID_Payload).CopyTo(payload.Payload, index);
				index += RoomLocationID_Payload.Header.PayloadLength;
				C1Packet.CalculatePayloadLength(ref payload);
			}
			catch {
				retVal = false;
			}
			
			return retVal;
		}
		
		public virtual bool SetPayloadData(C1Packet.SPayload payload, bool isCopy=false, bool sendNotifications=true) {
			bool					retVal = true;
			
			if (payload.Header.PayloadType == 141) {
				try {
					if (!sendNotifications) {
						_SendNotification = false;
					}
					
					// Retrieve data for ID 
					uint		index = 0;
					if (!isCopy) {
						ID = BitConverter.ToUInt32(payload.Payload, (int)index);
					}
					index += 4;
					// Retreive data for FutureData 
					C1Packet.SPayload	futureDataPayload = C1Packet.ByteArrayToPayload(payload.Payload, ref index);
					FutureDataLength = (uint)futureDataPayload.Payload.Length;
					FutureData = futureDataPayload.Payload;
					// Retrieve data for FutureDataLength 
					FutureDataLength = BitConverter.ToUInt32(payload.Payload, (int)index);
					index += 4;
					// Retrieve data for Enable 
					Enable = payload.Payload[(int)index++];
					// Retreive data for LocationID 
					C1Packet.SPayload	LocationID_Payload = C1Packet.ByteArrayToPayload(payload.Payload, ref index);
					if (!isCopy) {
						LocationID.SetPayloadData(LocationID_Payload, isCopy, sendNotifications);
					}
					// Retreive data for RoomLocationID 
					C1Packet.SPayload	RoomLocationID_Payload = C1Packet.ByteArrayToPayload(payload.Payload, ref index);
					RoomLocationID.SetPayloadData(RoomLocationID_Payload, isCopy, sendNotifications);

					if (!sendNotifications) {
						_SendNotification = true;
						OnPropertyChanged("BFZone");
					}
				}
				catch {
					if (!sendNotifications) { _SendNotification = true; }
					retVal = false;
				}
			}
			else {
				retVal = false;
			}
			
			return retVal;
		}
		
		public virtual void SetLocationNodes(CIDNode[] nodes, bool addNode=true) {
			if (addNode) {
				CIDNode		idNode = new CIDNode();
				idNode.ObjectID = ID;
				idNode.Type = 131;
				
				CIDNode[]	tempNodes = new CIDNode[nodes.Length + 1];
				for (int i=0; i<nodes.Length; i++) {
					tempNodes[i] = nodes[i];
				}
				tempNodes[tempNodes.Length - 1] = idNode;
				
				LocationID.VersionNumber = 1;
				LocationID.Count = (byte)tempNodes.Length;
				LocationID.IDNode = tempNodes;
				
				C1Packet.SPayload idNodesPayload;
				LocationID.GetPayloadData(out idNodesPayload);
				LocationID.TotalSize = idNodesPayload.Header.PayloadLength;
			}
		}
		
		public virtual object GetLocalObject(CLocationID locationid) {
			object			retVal = null;
			
			// Grab local LocationID
			CLocationID			local_LocationID = LocationID;
			// Check if incoming LocationID is equal to or less than our LocationID
			if (local_LocationID.Count <= locationid.Count) {
				bool				found = true;
				// This object is at an equal or lower level so if the ID's are the same then we are parents or the same, if not leave
				for (ushort i=0; i<local_LocationID.Count; i++) {
					if (!local_LocationID.IDNode[i].Equals(locationid.IDNode[i])) {
						found = false;
						break;
					}
				}
				
				// If found, determine if its this object, child, or bad LocationID
				if (found) {
					if (locationid.Count > local_LocationID.Count) {
						// Child Location level, so see if we're the parent
						retVal = GetLocalObjectFromChild(locationid);
					}
					else {
						// This object is the requested object
						retVal = this;
					}
				}
			}
			
			return retVal;
		}
		
		public virtual bool SetLocalObject(CLocationID locationid, object obj) {
			bool			retVal = false;
			
			// Grab local LocationID
			CLocationID			local_LocationID = LocationID;
			// Check if incoming LocationID is equal to or less than our LocationID
			if (local_LocationID.Count <= locationid.Count) {
				bool				found = true;
				// This object is at an equal or lower level so if the ID's are the same then we are parents or the same, if not leave
				for (ushort i=0; i<local_LocationID.Count; i++) {
					if (!local_LocationID.IDNode[i].Equals(locationid.IDNode[i])) {
						found = false;
						break;
					}
				}
				
				// If found, determine if its this object, child, or bad LocationID
				if (found) {
					if (locationid.Count > local_LocationID.Count) {
						// Child Location level, so see if we're the parent
						retVal = SetLocalObjectToChild(locationid, obj);
					}
					else if (obj is CBFZone) {
						// This object is the requested object
						SetValues((CBFZone)obj);
						retVal = true;
					}
				}
			}
			
			return retVal;
		}
		
		public virtual object GetValue(CLocationID locationid, uint propertyid) {
			object			retVal = null;
			
			// Find object based on locationid
			object				obj = GetLocalObject(locationid);
			// First check if the returned value is valid
			if (obj != null) {
				// Determine if returned object is valid for this object
				if (obj is CBFZone) {
					// Determine which property is being requested
					switch(propertyid) {
						case 154 :
							retVal = ID;
							break;
						case 203 :
							retVal = FutureData;
							break;
						case 204 :
							retVal = FutureDataLength;
							break;
						case 66118 :
							retVal = Enable;
							break;
					}
				}
			}
			
			return retVal;
		}
		
		public virtual bool SetValue(CLocationID locationid, uint propertyid, object value) {
			bool			retVal = false;
			
			// Find object based on locationid
			object				obj = GetLocalObject(locationid);
			// First check if the returned value is valid
			if (obj != null) {
				// Determine if returned object is valid for this object
				if (obj is CBFZone) {
					// Determine which property is being requested
					switch(propertyid) {
						case 154 :
							ID = Convert.ToUInt32(value);
							break;
						case 203 :
							FutureData = (byte[])value;
							break;
						case 204 :
							FutureDataLength = Convert.ToUInt32(value);
							break;
						case 66118 :
							Enable = Convert.ToByte(value);
							break;
					}
					retVal = true;
				}
			}
			
			return retVal;
		}
		#endregion
		
		#region Validation Methods
		protected bool IsValidID(uint id) {
			bool			retVal = true;
			
			if (id < CBFZone.ID_Min || id > CBFZone.ID_Max) {
				retVal = false;
			}
			else if (((id % CBFZone.ID_Increment) != 0) && (id != CBFZone.ID_Max)) {
				retVal = false;
			}
			
			return retVal;
		}
		
		protected bool IsValidFutureData(byte[] futuredata) {
			bool			retVal = true;
			
			if (futuredata.Length > _BFZone.FutureDataLength || futuredata.Length > CBFZone.FutureData_Max) {
				retVal = false;
			}
			
			return retVal;
		}
		
		protected bool IsValidFutureDataLength(uint futuredatalength) {
			bool			retVal = true;
			
			if (futuredatalength < CBFZone.FutureDataLength_Min || futuredatalength > CBFZone.FutureDataLength_Max) {
				retVal = false;
			}
			else if (((futuredatalength % CBFZone.FutureDataLength_Increment) != 0) && (futuredatalength != CBFZone.FutureDataLength_Max)) {
				retVal = false;
			}
			
			return retVal;
		}
		
		protected bool IsValidEnable(byte enable) {
			bool			retVal = true;
			
			if (enable < CBFZone.Enable_Min || enable > CBFZone.Enable_Max) {
				retVal = false;
			}
			else if (((enable % CBFZone.Enable_Increment) != 0) && (enable != CBFZone.Enable_Max)) {
				retVal = false;
			}
			
			return retVal;
		}
		
		public bool LocationIDEquals(CLocationID other) {
			return _LocationID.Equals(other);
		}
		
		public bool RoomLocationIDEquals(CLocationID other) {
			return _RoomLocationID.Equals(other);
		}
		
		protected virtual object GetLocalObjectFromChild(CLocationID locationid) {
			return null;
		}
		
		protected virtual bool SetLocalObjectToChild(CLocationID locationid, object obj) {
			return false;
		}
		#endregion

#if ENABLE_NOTIFICATIONS
		#region INotifyPropertyChanged Interface
		public virtual event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void OnPropertyChanged(string name) {
			if (PropertyChanged != null && _SendNotification) {
				PropertyChanged(this, new PropertyChangedEventArgs(name));
			}
		}
		#endregion
#endif
	}
}
