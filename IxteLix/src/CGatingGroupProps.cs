using System;
using System.ComponentModel;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;

namespace IxteLix
{
	/// <summary>
	/// Data object for one gating group. Plain values live in _GatingGroupProps, and the group also
	/// owns a location path and a list of member mic lists. It converts to and from payload type
	/// 51, and each setter raises PropertyChanged unless notifications are suspended.
	/// </summary>
	public class CGatingGroupProps : IGatingGroupProps, INotifyPropertyChanged
	{
		// <summary>
		// Default Constructor for CGatingGroupProps
		// </summary>
		public CGatingGroupProps()
		{
			// The mic list is made an empty, non-null array before SetDefaultValues runs, so
			// nothing that walks _MicIDs meets a null array.
			_MicIDsCount = 0;
			_MicIDs = new CIDList[_MicIDsCount];
			SetDefaultValues();
		}

		// <summary>
		// Copy Constructor for CGatingGroupProps
		// </summary>
		// <param name="gatinggroupprops">Source object to copy from</param>
		public CGatingGroupProps(CGatingGroupProps gatinggroupprops)
			: this()
		{
			// Defaults are applied first by this(), then every value is copied through the
			// setters. A null source throws here.
			SetValues(gatinggroupprops);
		}

		// <summary>
		// Destructor for CGatingGroupProps.
		// </summary>
		~CGatingGroupProps()
		{

		}

		// <summary>
		// LastMic selects last Mic on mode
		// <summary>
		public byte LastMic
		{
			get
			{
				return _GatingGroupProps.LastMic;
			}
			set
			{
				byte newLastMic = value;
				if (newLastMic > byte.MaxValue)
				{
					newLastMic = byte.MaxValue;
				}
				if (newLastMic < 0)
				{
					newLastMic = 0;
				}

				// A value the check rejects is dropped: the old value stays and no event is
				// raised. An accepted value raises PropertyChanged even when it equals the current
				// one.
				if (IsValidLastMic(newLastMic) == true)
				{
					_GatingGroupProps.LastMic = newLastMic;
					OnPropertyChanged("LastMic");
				}
			}
		}
		public static byte LastMic_Max
		{
			get
			{
				return byte.MaxValue;
			}
		}

		public static byte LastMic_Min
		{
			get
			{
				return 0;
			}
		}

		public static byte LastMic_Default
		{
			get
			{
				return 0;
			}
		}

		public static byte LastMic_Increment
		{
			get
			{
				return 1;
			}
		}

		public static byte LastMic_Precision
		{
			get
			{
				return 1;
			}
		}

		public static bool LastMic_ReadOnly
		{
			get
			{
				return false;
			}
		}

		public static UInt32 LastMic_ArrayCount
		{
			get
			{
				return 0;
			}
		}

		public static string LastMic_Description
		{
			get
			{
				return "LastMic selects last Mic on mode";
			}
		}

		/// <summary>
		/// The property ID must match the case labels in GetValue and SetValue. The same holds for
		/// each *_PropertyID below.
		/// </summary>
		public static UInt32 LastMic_PropertyID
		{
			get
			{
				return 124;
			}
		}

		// <summary>
		// MaxMics selects the maximum number of microphones
		// <summary>
		public byte MaxMics
		{
			get
			{
				return _GatingGroupProps.MaxMics;
			}
			set
			{
				byte newMaxMics = value;
				if (newMaxMics > byte.MaxValue)
				{
					newMaxMics = byte.MaxValue;
				}
				if (newMaxMics < 0)
				{
					newMaxMics = 0;
				}

				// Same rule as LastMic: rejected values are ignored without an event.
				if (IsValidMaxMics(newMaxMics) == true)
				{
					_GatingGroupProps.MaxMics = newMaxMics;
					OnPropertyChanged("MaxMics");
				}
			}
		}
		public static byte MaxMics_Max
		{
			get
			{
				return byte.MaxValue;
			}
		}

		public static byte MaxMics_Min
		{
			get
			{
				return 0;
			}
		}

		/// <summary>
		/// Must stay equal to the value SetDefaultValues assigns.
		/// </summary>
		public static byte MaxMics_Default
		{
			get
			{
				return 4;
			}
		}

		public static byte MaxMics_Increment
		{
			get
			{
				return 1;
			}
		}

		public static byte MaxMics_Precision
		{
			get
			{
				return 1;
			}
		}

		public static bool MaxMics_ReadOnly
		{
			get
			{
				return false;
			}
		}

		public static UInt32 MaxMics_ArrayCount
		{
			get
			{
				return 0;
			}
		}

		public static string MaxMics_Description
		{
			get
			{
				return "MaxMics selects the maximum number of microphones";
			}
		}

		public static UInt32 MaxMics_PropertyID
		{
			get
			{
				return 125;
			}
		}

		// <summary>
		// GatingGroupMode selects the setting of gating mode. 0 = Auto, 1 = Manual On, 2 = Manual Off
		// <summary>
		public byte GatingGroupMode
		{
			get
			{
				return _GatingGroupProps.GatingGroupMode;
			}
			set
			{
				byte newGatingGroupMode = value;
				if (newGatingGroupMode > byte.MaxValue)
				{
					newGatingGroupMode = byte.MaxValue;
				}
				if (newGatingGroupMode < 0)
				{
					newGatingGroupMode = 0;
				}

				if (IsValidGatingGroupMode(newGatingGroupMode) == true)
				{
					_GatingGroupProps.GatingGroupMode = newGatingGroupMode;
					OnPropertyChanged("GatingGroupMode");
				}
			}
		}
		public static byte GatingGroupMode_Max
		{
			get
			{
				return byte.MaxValue;
			}
		}

		public static byte GatingGroupMode_Min
		{
			get
			{
				return 0;
			}
		}

		public static byte GatingGroupMode_Default
		{
			get
			{
				return 0;
			}
		}

		public static byte GatingGroupMode_Increment
		{
			get
			{
				return 1;
			}
		}

		public static byte GatingGroupMode_Precision
		{
			get
			{
				return 1;
			}
		}

		public static bool GatingGroupMode_ReadOnly
		{
			get
			{
				return false;
			}
		}

		public static UInt32 GatingGroupMode_ArrayCount
		{
			get
			{
				return 0;
			}
		}

		public static string GatingGroupMode_Description
		{
			get
			{
				return "GatingGroupMode selects the setting of gating mode. 0 = Auto, 1 = Manual On, 2 = Manual Off";
			}
		}

		public static UInt32 GatingGroupMode_PropertyID
		{
			get
			{
				return 126;
			}
		}

		// <summary>
		// ID is a value that will uniquely identify an object.
		// <summary>
		public UInt32 ID
		{
			get
			{
				return _GatingGroupProps.ID;
			}
			set
			{
				UInt32 newID = value;
				// Values above the ceiling are clamped rather than rejected, so 4294967295 is
				// stored as 4294967000.
				if (newID > 4294967000)
				{
					newID = 4294967000;
				}
				if (newID < 0)
				{
					newID = 0;
				}

				if (IsValidID(newID) == true)
				{
					_GatingGroupProps.ID = newID;
					OnPropertyChanged("ID");
				}
			}
		}
		public static UInt32 ID_Max
		{
			get
			{
				return 4294967000;
			}
		}

		public static UInt32 ID_Min
		{
			get
			{
				return 0;
			}
		}

		public static UInt32 ID_Default
		{
			get
			{
				return 0;
			}
		}

		public static UInt32 ID_Increment
		{
			get
			{
				return 1;
			}
		}

		public static byte ID_Precision
		{
			get
			{
				return 1;
			}
		}

		public static bool ID_ReadOnly
		{
			get
			{
				return false;
			}
		}

		public static UInt32 ID_ArrayCount
		{
			get
			{
				return 0;
			}
		}

		public static string ID_Description
		{
			get
			{
				return "ID is a value that will uniquely identify an object.";
			}
		}

		public static UInt32 ID_PropertyID
		{
			get
			{
				return 154;
			}
		}

		// <summary>
		// FirstMicPriorityEnable will turn on or off the first mic priority. 0 = off, 1 = on, 2 = toggle (used in commands only).
		// <summary>
		public byte FirstMicPriorityEnable
		{
			get
			{
				return _GatingGroupProps.FirstMicPriorityEnable;
			}
			set
			{

				// 2 is a command, not a state. It flips the stored value, so 0 becomes 1 and 1
				// becomes 0. Because 2 itself is never stored, the stored value is only ever 0 or
				// 1.
				if (IsValidFirstMicPriorityEnable(value) == true)
				{
					if (value == 2)
					{
						if (_GatingGroupProps.FirstMicPriorityEnable == 0)
						{
							_GatingGroupProps.FirstMicPriorityEnable += 1;
						}
						else
						{
							_GatingGroupProps.FirstMicPriorityEnable -= 1;
						}
					}
					else
					{
						_GatingGroupProps.FirstMicPriorityEnable = value;
					}

					OnPropertyChanged("FirstMicPriorityEnable");
				}
			}
		}
		public static byte FirstMicPriorityEnable_Max
		{
			get
			{
				return 2;
			}
		}

		public static byte FirstMicPriorityEnable_Min
		{
			get
			{
				return 0;
			}
		}

		public static byte FirstMicPriorityEnable_Default
		{
			get
			{
				return 0;
			}
		}

		public static byte FirstMicPriorityEnable_Increment
		{
			get
			{
				return 1;
			}
		}

		public static byte FirstMicPriorityEnable_Precision
		{
			get
			{
				return 1;
			}
		}

		public static bool FirstMicPriorityEnable_ReadOnly
		{
			get
			{
				return false;
			}
		}

		public static UInt32 FirstMicPriorityEnable_ArrayCount
		{
			get
			{
				return 0;
			}
		}

		public static string FirstMicPriorityEnable_Description
		{
			get
			{
				return "FirstMicPriorityEnable will turn on or off the first mic priority. 0 = off, 1 = on, 2 = toggle (used in commands only).";
			}
		}

		public static UInt32 FirstMicPriorityEnable_PropertyID
		{
			get
			{
				return 65690;
			}
		}

		// <summary>
		// ID of the Gating Group this object represents
		// <summary>
		public UInt32 GatingGroupID
		{
			get
			{
				return _GatingGroupProps.GatingGroupID;
			}
			set
			{
				UInt32 newGatingGroupID = value;
				// Same clamping as ID: 4294967295 becomes 4294967000.
				if (newGatingGroupID > 4294967000)
				{
					newGatingGroupID = 4294967000;
				}
				if (newGatingGroupID < 0)
				{
					newGatingGroupID = 0;
				}

				if (IsValidGatingGroupID(newGatingGroupID) == true)
				{
					_GatingGroupProps.GatingGroupID = newGatingGroupID;
					OnPropertyChanged("GatingGroupID");
				}
			}
		}
		public static UInt32 GatingGroupID_Max
		{
			get
			{
				return 4294967000;
			}
		}

		public static UInt32 GatingGroupID_Min
		{
			get
			{
				return 0;
			}
		}

		public static UInt32 GatingGroupID_Default
		{
			get
			{
				return 0;
			}
		}

		public static UInt32 GatingGroupID_Increment
		{
			get
			{
				return 1;
			}
		}

		public static byte GatingGroupID_Precision
		{
			get
			{
				return 1;
			}
		}

		public static bool GatingGroupID_ReadOnly
		{
			get
			{
				return false;
			}
		}

		public static UInt32 GatingGroupID_ArrayCount
		{
			get
			{
				return 0;
			}
		}

		public static string GatingGroupID_Description
		{
			get
			{
				return "ID of the Gating Group this object represents";
			}
		}

		public static UInt32 GatingGroupID_PropertyID
		{
			get
			{
				return 65691;
			}
		}

		// <summary>
		// LocationID of this object
		// <summary>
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

		// <summary>
		// List of Microphone IDs. These IDs will be mapped to an intermediate version based on the Locations list.
		// <summary>
		public CIDList[] MicIDs
		{
			get
			{
				return _MicIDs;
			}
			set
			{
				// _MicIDsCount is what goes on the wire as the list length, so it must always
				// follow the array. A null value throws on Length. Any direct write to _MicIDs
				// must update the count too.
				_MicIDs = value;
				_MicIDsCount = (UInt32)value.Length;
			}
		}

		// <summary>
		// Helper function that declares default values for the object
		// <summary>
		public virtual void SetDefaultValues()
		{
			// Each default goes through its setter, so PropertyChanged fires once per property
			// when there are subscribers.
			LastMic = 0;
			MaxMics = 4;
			GatingGroupMode = 0;
			ID = 0;
			FirstMicPriorityEnable = 0;
			GatingGroupID = 0;
			// Relies on _LocationID being created by its field initializer, which runs before any
			// constructor body.
			LocationID.SetDefaultValues();
			_MicIDsCount = 0;
			// The count is zero, so the loop below creates no entries and the group starts with no
			// mics.
			MicIDs = new CIDList[_MicIDsCount];
			for (int i=0; i<_MicIDs.Length; ++i)
			{
				MicIDs[i] = new CIDList();
				MicIDs[i].ID = (UInt32)i;
			}
		}

		// <summary>
		// Helper function that sets all of the values.
		// <summary>
		public void SetValues(CGatingGroupProps gatinggroupprops)
		{
			LastMic = gatinggroupprops.LastMic;
			MaxMics = gatinggroupprops.MaxMics;
			GatingGroupMode = gatinggroupprops.GatingGroupMode;
			ID = gatinggroupprops.ID;
			// The source holds only 0 or 1, so this copy never triggers the toggle.
			FirstMicPriorityEnable = gatinggroupprops.FirstMicPriorityEnable;
			GatingGroupID = gatinggroupprops.GatingGroupID;
			// The location and each mic list are wrapped in new instances rather than shared with
			// the source.
			LocationID = new CLocationID(gatinggroupprops.LocationID);
			MicIDs = new CIDList[gatinggroupprops.MicIDs.Length];
			for (int i = 0; i < MicIDs.Length; ++i)
			{
				MicIDs[i] = new CIDList(gatinggroupprops.MicIDs[i]);
			}
		}

		// <summary>
		// Equals comparison operator
		// </summary>
		// <param name="other">Object to compare to</param>
		// <returns>true if the objects are the same, false otherwise</returns>
		public override bool Equals(object other)
		{
			// A null or different type fails the is-test, which returns false before any cast. Mic
			// lists are compared element by element in order.
			return true
				&& other is CGatingGroupProps
				&& _GatingGroupProps.LastMic == ((CGatingGroupProps)other)._GatingGroupProps.LastMic
				&& _GatingGroupProps.MaxMics == ((CGatingGroupProps)other)._GatingGroupProps.MaxMics
				&& _GatingGroupProps.GatingGroupMode == ((CGatingGroupProps)other)._GatingGroupProps.GatingGroupMode
				&& _GatingGroupProps.ID == ((CGatingGroupProps)other)._GatingGroupProps.ID
				&& _GatingGroupProps.FirstMicPriorityEnable == ((CGatingGroupProps)other)._GatingGroupProps.FirstMicPriorityEnable
				&& _GatingGroupProps.GatingGroupID == ((CGatingGroupProps)other)._GatingGroupProps.GatingGroupID
				&& LocationIDEquals(((CGatingGroupProps)other)._LocationID)
				&& MicIDsEquals(((CGatingGroupProps)other)._MicIDs);
		}

		// <summary>
		// Calculates a hash code for the object
		// </summary>
		// <returns>Hash code of this object</returns>
		public override int GetHashCode()
		{
			return _GatingGroupProps.ID.GetHashCode();
		}

		// <summary>
		// Checks to see if the object has legal values
		// <summary>
		// <returns>true if the object has legal values. false otherwise</returns>
		public virtual bool IsValid()
		{
			return true
				&& IsValidLastMic(_GatingGroupProps.LastMic)
				&& IsValidMaxMics(_GatingGroupProps.MaxMics)
				&& IsValidGatingGroupMode(_GatingGroupProps.GatingGroupMode)
				&& IsValidID(_GatingGroupProps.ID)
				&& IsValidFirstMicPriorityEnable(_GatingGroupProps.FirstMicPriorityEnable)
				&& IsValidGatingGroupID(_GatingGroupProps.GatingGroupID)
				;
		}

		// <summary>
		// Gets the payload information for this object.
		// <summary>
		// <param name="payload">Where to store the payload.</param>
		// <returns>true if able to get the packet data, false otherwise.</returns>
		public virtual bool GetPayloadData(out C1Packet.SPayload payload)
		{
			bool returnvalue = true;

			// 51 is the payload type that SetPayloadData checks for. Both must change together.
			C1Packet.InitPayload(out payload, 51, 3);
			try
			{
				C1Packet.SPayload locationpayload;
				_LocationID.GetPayloadData(out locationpayload);
				UInt32 listsize = 0;
				// Child payloads are built first so their lengths are known before the buffer is
				// sized.
				C1Packet.SPayload[] micidspayload = new C1Packet.SPayload[_MicIDs.Length];
				for (int i = 0; i < _MicIDs.Length; ++i)
				{
					_MicIDs[i].GetPayloadData(out micidspayload[i]);
					listsize += micidspayload[i].Header.PayloadLength;
				}
				
				UInt32 index = 0;
				// The fixed part is 3 one-byte fields, ID 4, FirstMicPriorityEnable 1,
				// GatingGroupID 4 and the mic count 4, which makes 16 bytes. For example, a
				// 10-byte location and two 6-byte mic entries give 16 + 10 + 12 = 38.
				UInt32 size = (UInt32)(0+sizeof(byte)+sizeof(byte)+sizeof(byte)+sizeof(UInt32)+sizeof(byte)+sizeof(UInt32)+locationpayload.Header.PayloadLength+sizeof(UInt32)+listsize);

				payload.Payload = new byte[size];
				// Fields are written in the order of SGatingGroupProps, and integers use
				// BitConverter, so they are in the machine's byte order. SetPayloadData reads back
				// in exactly this order.
				payload.Payload[index++] = _GatingGroupProps.LastMic;
				payload.Payload[index++] = _GatingGroupProps.MaxMics;
				payload.Payload[index++] = _GatingGroupProps.GatingGroupMode;
				BitConverter.GetBytes(_GatingGroupProps.ID).CopyTo(payload.Payload, index);
				index += sizeof(UInt32);
				payload.Payload[index++] = _GatingGroupProps.FirstMicPriorityEnable;
				BitConverter.GetBytes(_GatingGroupProps.GatingGroupID).CopyTo(payload.Payload, index);
				index += sizeof(UInt32);
				// Assumes the serialized location is exactly PayloadLength bytes. A longer array
				// makes CopyTo throw, and the catch turns that into false.
				C1Packet.PayloadToByteArray(locationpayload).CopyTo(payload.Payload, index);
				index += locationpayload.Header.PayloadLength;
				// The count is written before the entries so the reader knows how many
				// sub-payloads follow.
				BitConverter.GetBytes(_MicIDsCount).CopyTo(payload.Payload, index);
				index += sizeof(UInt32);
				for (int i = 0; i < micidspayload.Length; ++i)
				{
					C1Packet.PayloadToByteArray(micidspayload[i]).CopyTo(payload.Payload, index);
					index += micidspayload[i].Header.PayloadLength;
				}

				// Any exception above leaves the payload partly built and returns false.
				C1Packet.CalculatePayloadLength(ref payload);
			}
			catch
			{
				returnvalue = false;
			}

			return returnvalue;
		}

		// <summary>
		// Sets the payload information for this object.
		// <summary>
		// <param name="payload">Payload object to set data from</param>
		// <param name="isCopy">flag to indicate if we are calling this to do a local copy</param>
		// <param name="sendNotification">flag to send notification or not</param>
		// <returns>true if able to set the packet data, false otherwise.</returns>
		public virtual bool SetPayloadData(C1Packet.SPayload payload, bool isCopy = false, bool sendNotifications = true)
		{
			bool returnvalue = true;

			if (payload.Header.PayloadType == 51)
			{
				try
				{
					// Suppressing notifications lets a caller receive a single "GatingGroupProps"
					// event at the end instead of one per field.
					if (false == sendNotifications)
					{
						_SendNotification = false;
					}
					UInt32 index = 0;
					LastMic = payload.Payload[index++];
					MaxMics = payload.Payload[index++];
					GatingGroupMode = payload.Payload[index++];
					// For a local copy the incoming ID is not applied, but its 4 bytes are still
					// skipped so later fields stay aligned.
					if (false == isCopy)
					{
						ID = BitConverter.ToUInt32(payload.Payload, Convert.ToInt32(index));
					}
					index += sizeof(UInt32);
					FirstMicPriorityEnable = payload.Payload[index++];
					GatingGroupID = BitConverter.ToUInt32(payload.Payload, Convert.ToInt32(index));
					index += sizeof(UInt32);
					// The location sub-payload is always parsed so that the index moves past it,
					// even when it is not applied.
					C1Packet.SPayload locationpayload = C1Packet.ByteArrayToPayload(payload.Payload, ref index);
					if (false == isCopy)
					{
						LocationID.SetPayloadData(locationpayload, isCopy, sendNotifications);
					}
					UInt32 micidscount = BitConverter.ToUInt32(payload.Payload, Convert.ToInt32(index));
					index += sizeof(UInt32);
					// The count is checked against the bytes that remain, which caps how large an
					// array a malformed message can allocate.
					if (micidscount > (UInt32)payload.Payload.Length - index)
					{
						returnvalue = false;
					}
					else
					{
						_MicIDsCount = micidscount;
						// The old list is replaced before its entries are parsed. If an entry
						// fails, the array stays at full length with the remaining slots null.
						_MicIDs = new CIDList[_MicIDsCount];
						for (UInt32 i = 0; i < _MicIDsCount; ++i)
						{
							C1Packet.SPayload micidspayload = C1Packet.ByteArrayToPayload(payload.Payload, ref index);
							MicIDs[i] = new CIDList();
							// The first mic entry that fails to parse stops the loop and makes the
							// whole call return false.
							if (false == MicIDs[i].SetPayloadData(micidspayload, isCopy, sendNotifications))
							{
								returnvalue = false;
								break;
							}
						}
					}
					
					// Notifications are turned back on and one summary event is raised, even when
					// parsing failed partway.
					if (false == sendNotifications)
					{
						_SendNotification = true;
						OnPropertyChanged("GatingGroupProps");
					}
				}
				catch
				{
					if (false == sendNotifications) { _SendNotification = true; }
					returnvalue = false;
				}
			}
			else
			{
				returnvalue = false;
			}

			return returnvalue;
		}

		// <summary>
		// Helper function to set location nodes
		// <summary>
		// <param name="nodes">List of nodes to set.</param>
		// <param name="addNode">Flag to indicate if node should be added.</param>
		public virtual void SetLocationNodes(CIDNode[] nodes, Boolean addNode = true)
		{
			if (true == addNode)
			{
				// Appends this group as the last node of the parent path, identified by its own ID
				// with node type 41.
				CIDNode node = new CIDNode();
				node.ObjectID = ID;
				node.Type = 41;
				CIDNode[] newnodes = new CIDNode[nodes.Length+1];
				for (int i = 0; i < nodes.Length; ++i)
				{
					newnodes[i] = nodes[i];
				}
				newnodes[newnodes.Length-1] = node;

				LocationID.VersionNumber = 1;
				// The count is stored as a byte, so a path of more than 255 nodes wraps around.
				LocationID.Count = (byte)newnodes.Length;
				LocationID.IDNode = newnodes;
				C1Packet.SPayload locationpayload;
				// TotalSize is taken from a fresh serialization, so it reflects the new node list.
				LocationID.GetPayloadData(out locationpayload);
				LocationID.TotalSize = locationpayload.Header.PayloadLength;
			}

			// Children are always given this group's current path, including when addNode is
			// false, so they extend it with their own node.
			foreach (CIDList item in _MicIDs)
			{
				item.SetLocationNodes(LocationID.IDNode, true);
			}

		}

		// <summary>
		// Helper function to get a local object that has a location ID.
		// </summary>
		// <param name="locationid">Location ID of the object to find.</param>
		// <returns>Object found, or null.</returns>
		public virtual object GetLocalObject(CLocationID locationid)
		{
			object returnvalue = null;
			CLocationID locationid1 = LocationID;

			// This object's path must be a prefix of the requested path. An empty own path matches
			// any request.
			if (locationid1.Count <= locationid.Count)
			{
				Boolean isequal = true;
				for (UInt16 i = 0; i < locationid1.Count; ++i)
				{
					if (false == locationid1.IDNode[i].Equals(locationid.IDNode[i]))
					{
						isequal = false;
						break;
					}
				}

				if (isequal == true)
				{
					// A longer request points below this group, so the lookup goes down into the
					// mic lists. An equal length means this group itself.
					if (locationid.Count > locationid1.Count)
					{
						returnvalue = GetLocalObjectFromChild(locationid);
					}
					else
					{
						returnvalue = this;
					}
				}
			}
			
			return returnvalue;
		}

		// <summary>
		// Helper function to set a local object that has a location ID.
		// </summary>
		// <param name="locationid">Location ID of the object to set.</param>
		// <param name="obj">Object to copy.</param>
		// <returns>true if able to set the object, false otherwise</returns>
		public virtual Boolean SetLocalObject(CLocationID locationid, object obj)
		{
			Boolean returnvalue = false;

			CLocationID locationid1 = LocationID;

			if (locationid1.Count <= locationid.Count)
			{
				Boolean isequal = true;
				for (UInt16 i = 0; i < locationid1.Count; ++i)
				{
					// Nodes are compared with Equals, as in GetLocalObject.
					if (false == locationid1.IDNode[i].Equals(locationid.IDNode[i]))
					{
						isequal = false;
						break;
					}
				}

				if (isequal == true)
				{
					if (locationid.Count > locationid1.Count)
					{
						returnvalue = SetLocalObjectToChild(locationid, obj);
					}
					else if (obj is CGatingGroupProps)
					{
						// Copies values into this instance. The reference to obj is not kept.
						SetValues((CGatingGroupProps)(obj));
						returnvalue = true;
					}	
				}
			}
			
			return returnvalue;
		}

		// <summary>
		// Helper function to get the value of a property
		// </summary>
		// <param name="locationid">Location ID of the object to get the property from.</param>
		// <param name="propertyid">Property ID of the property to set.</param>
		// <returns>Value of the property, otherwise null.</returns>
		public virtual object GetValue(CLocationID locationid, UInt32 propertyid)
		{
			object returnvalue = null;
			object localobject = GetLocalObject(locationid);
			if (null != localobject)
			{
				if (localobject is CGatingGroupProps)
				{
					switch (propertyid)
					{
						case 124:
							returnvalue = LastMic;
							break;
						case 125:
							returnvalue = MaxMics;
							break;
						case 126:
							returnvalue = GatingGroupMode;
							break;
						case 154:
							returnvalue = ID;
							break;
						case 65690:
							returnvalue = FirstMicPriorityEnable;
							break;
						case 65691:
							returnvalue = GatingGroupID;
							break;
						// An unknown property ID leaves the result null.
						default:
							break;
					}
				}
				else if (localobject is CIDList)
				{
					// A request that resolves to a mic list is answered by that list.
					returnvalue = ((CIDList)localobject).GetValue(locationid, propertyid);
				}
				
			}

			
			
			return returnvalue;
		}

		// <summary>
		// Helper function to set the value of a property
		// </summary>
		// <param name="locationid">Location ID of the object to set the property from.</param>
		// <param name="propertyid">Property ID of the property to set.</param>
		// <param name="value">Value of the property to use.</param>
		// <returns>true if able to set the value of property, otherwise false.</returns>
		public virtual Boolean SetValue(CLocationID locationid, UInt32 propertyid, object value)
		{
			Boolean returnvalue = false;

			object localobject = GetLocalObject(locationid);
			if (null != localobject)
			{
				if (localobject is CGatingGroupProps)
				{
					switch (propertyid)
					{
						case 124:
							LastMic = Convert.ToByte(value);
							break;
						case 125:
							MaxMics = Convert.ToByte(value);
							break;
						case 126:
							GatingGroupMode = Convert.ToByte(value);
							break;
						case 154:
							ID = Convert.ToUInt32(value);
							break;
						case 65690:
							FirstMicPriorityEnable = Convert.ToByte(value);
							break;
						case 65691:
							GatingGroupID = Convert.ToUInt32(value);
							break;
						default:
							break;
					}
					returnvalue = true;
				}
				else if (localobject is CIDList)
				{
					returnvalue = ((CIDList)localobject).SetValue(locationid, propertyid, value);
				}
			}
			
			return returnvalue;
		}

		// <summary>
		// Checks to see if the LastMic is valid.
		// </summary>
		// <param name="lastmic">value to check.</param>
		// <returns>true if its okay, false otherwise.</returns>
		protected Boolean IsValidLastMic(byte lastmic)
		{
			Boolean returnvalue = true;

			if (lastmic < 0 || lastmic > byte.MaxValue)
			{
				returnvalue = false;
			}
			else if ((lastmic % 1) != 0 && lastmic != byte.MaxValue)
			{
				returnvalue = false;
			}

			return returnvalue;
		}

		// <summary>
		// Checks to see if the MaxMics is valid.
		// </summary>
		// <param name="maxmics">value to check.</param>
		// <returns>true if its okay, false otherwise.</returns>
		protected Boolean IsValidMaxMics(byte maxmics)
		{
			Boolean returnvalue = true;

			if (maxmics < 0 || maxmics > byte.MaxValue)
			{
				returnvalue = false;
			}
			else if ((maxmics % 1) != 0 && maxmics != byte.MaxValue)
			{
				returnvalue = false;
			}

			return returnvalue;
		}

		// <summary>
		// Checks to see if the GatingGroupMode is valid.
		// </summary>
		// <param name="gatinggroupmode">value to check.</param>
		// <returns>true if its okay, false otherwise.</returns>
		protected Boolean IsValidGatingGroupMode(byte gatinggroupmode)
		{
			Boolean returnvalue = true;

			if (gatinggroupmode < 0 || gatinggroupmode > byte.MaxValue)
			{
				returnvalue = false;
			}
			else if ((gatinggroupmode % 1) != 0 && gatinggroupmode != byte.MaxValue)
			{
				returnvalue = false;
			}

			return returnvalue;
		}

		// <summary>
		// Checks to see if the ID is valid.
		// </summary>
		// <param name="id">value to check.</param>
		// <returns>true if its okay, false otherwise.</returns>
		protected Boolean IsValidID(UInt32 id)
		{
			Boolean returnvalue = true;

			if (id < 0 || id > 4294967000)
			{
				returnvalue = false;
			}
			else if ((id % 1) != 0 && id != 4294967000)
			{
				returnvalue = false;
			}

			return returnvalue;
		}

		// <summary>
		// Checks to see if the FirstMicPriorityEnable is valid.
		// </summary>
		// <param name="firstmicpriorityenable">value to check.</param>
		// <returns>true if its okay, false otherwise.</returns>
		protected Boolean IsValidFirstMicPriorityEnable(byte firstmicpriorityenable)
		{
			Boolean returnvalue = true;

			if (firstmicpriorityenable < 0 || firstmicpriorityenable > 2)
			{
				returnvalue = false;
			}
			else if ((firstmicpriorityenable % 1) != 0 && firstmicpriorityenable != 2)
			{
				returnvalue = false;
			}

			return returnvalue;
		}

		// <summary>
		// Checks to see if the GatingGroupID is valid.
		// </summary>
		// <param name="gatinggroupid">value to check.</param>
		// <returns>true if its okay, false otherwise.</returns>
		protected Boolean IsValidGatingGroupID(UInt32 gatinggroupid)
		{
			Boolean returnvalue = true;

			if (gatinggroupid < 0 || gatinggroupid > 4294967000)
			{
				returnvalue = false;
			}
			else if ((gatinggroupid % 1) != 0 && gatinggroupid != 4294967000)
			{
				returnvalue = false;
			}

			return returnvalue;
		}

		// <summary>
		// Helper function to set the array size of MicIDs.
		// </summary>
		private void SetMicIDsArray()
		{
			// Sizes the array from _MicIDsCount and fills every slot with a fresh CIDList.
			_MicIDs = new CIDList[_MicIDsCount];
			for (int i=0; i<_MicIDsCount; ++i)
			{
				_MicIDs[i] = new CIDList();
			}
		}

		// <summary>
		// Helper function to check equality on LocationID
		// </summary>
		// <param name="locationid">another instance of LocationID to compare.</param>
		// <returns>true if this object is equal, false otherwise.</returns>
		public bool LocationIDEquals(CLocationID other)
		{
			return _LocationID.Equals(other);
		}

		// <summary>
		// Helper function to check equality on MicIDs
		// </summary>
		// <param name="micids">another instance of MicIDs to compare.</param>
		// <returns>true if this object is equal, false otherwise.</returns>
		public bool MicIDsEquals(CIDList[] other)
		{
			Boolean returnvalue = true;

			// A null argument throws on Length. Two empty lists are equal.
			if (other.Length != _MicIDs.Length)
			{
				return false;
			}

			for (int i = 0; i < other.Length; ++i)
			{
				returnvalue = _MicIDs[i].Equals(other[i]);
				if (returnvalue == false)
				{
					break;
				}
			}

			return returnvalue;
		}

		// <summary>
		// Helper function to get a local object from a child element in list.
		// </summary>
		// <param name="locationid">Location ID of the object to find.</param>
		// <returns>Object found, or null.</returns>
		protected virtual object GetLocalObjectFromChild(CLocationID locationid)
		{
			object returnvalue = null;

			if (null == returnvalue)
			{
				// The first mic list that resolves the path wins, so list order decides between
				// overlapping paths.
				for (int i = 0; i < _MicIDs.Length; ++i)
				{
					returnvalue = _MicIDs[i].GetLocalObject(locationid);
					if (null != returnvalue)
					{
						break;
					}
				}
			}

			return returnvalue;
		}

		// <summary>
		// Helper function to set a child local object from a child element in list.
		// </summary>
		// <param name="locationid">Location ID of the object to set.</param>
		// <param name="obj">Value to use.</param>
		// <returns>true if we were able to set the child local object. false otherwise.</returns>
		protected virtual Boolean SetLocalObjectToChild(CLocationID locationid, object obj)
		{
			Boolean returnvalue = false;

			if (false == returnvalue)
			{
				for (int i = 0; i < _MicIDs.Length; ++i)
				{
					returnvalue = _MicIDs[i].SetLocalObject(locationid, obj);
					if (true == returnvalue)
					{
						break;
					}
				}
			}

			return returnvalue;
		}

		/// <summary>
		/// Pack = 1 removes padding, so the fields sit back to back in 3 + 4 + 1 + 4 = 12 bytes, in
		/// the same order the payload writes them.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto, Pack = 1)]
		private struct SGatingGroupProps
		{
			public byte LastMic;
			public byte MaxMics;
			public byte GatingGroupMode;
			public UInt32 ID;
			public byte FirstMicPriorityEnable;
			public UInt32 GatingGroupID;
		}

		// <summary>
		// Raised when a property on this object has a new value.
		// </summary>
		public virtual event PropertyChangedEventHandler PropertyChanged;

		// <summary>
		// Raises this object's PropertyChanged event.
		// </summary>
		// <param name="name">Return by name.</param>
		protected virtual void OnPropertyChanged(string name)
		{
			// Nothing is raised when there are no subscribers or while SetPayloadData has
			// notifications suspended.
			if (null != PropertyChanged && true == _SendNotification)
			{
				PropertyChanged(this, new PropertyChangedEventArgs(name));
			}
		}

		// <summary>
		// _GatingGroupProps.
		// <summary>
		private SGatingGroupProps _GatingGroupProps;

		// <summary>
		// _LocationID.
		// <summary>
		private CLocationID _LocationID = new CLocationID();

		// <summary>
		// _MicIDs.
		// <summary>
		private CIDList[] _MicIDs;

		// <summary>
		// _MicIDsCount.
		// <summary>
		private UInt32 _MicIDsCount;

		// <summary>
		// _SendNotification.
		// <summary>
		private bool _SendNotification = true;
	}
}
