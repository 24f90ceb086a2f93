/*
 * Holds four 32-bit identifiers plus a location path, and moves them between property setters, a
 * packed byte payload and location-addressed get/set calls. Each setter clamps its value to
 * 4294967000, validates it, stores it in the private struct and raises PropertyChanged unless
 * _SendNotification is cleared. GetPayloadData writes the four IDs and then the nested location
 * payload, and SetPayloadData reads them back in that same order. SetLocationNodes builds this
 * object's path by appending one node to its parent's path. GetLocalObject and SetLocalObject then
 * match incoming paths against that path as a prefix, and GetValue and SetValue route numeric
 * property IDs to the four properties.
 */
namespace IxteLix
{
	using System;
	using System.ComponentModel;
	using System.Runtime.InteropServices;

	public class CAECRef: IAECRef, INotifyPropertyChanged
	{
		/// <summary>
		/// Raw field storage behind the four public properties, read directly by Equals, IsValid
		/// and GetPayloadData without going through the getters.
		/// </summary>
		private SAECRef		_AECRef;
		/// <summary>
		/// Created at construction so the constructor's call to SetDefaultValues can reset it;
		/// SetValues later replaces it with a copy rather than sharing the source's instance.
		/// </summary>
		private CLocationID	_LocationID		= new CLocationID();
		/// <summary>
		/// Gates OnPropertyChanged; SetPayloadData clears it for a silent bulk load and sets it
		/// back afterwards, on both the success and the exception path.
		/// </summary>
		private bool		_SendNotification = true;

		/// <summary>
		/// Default Constructor
		/// </summary>
		public CAECRef()
		{
			// Runs through the property setters, so defaults are validated the same way as any
			// later assignment.
			SetDefaultValues();
		}

		/// <summary>
		/// Copy Constructor
		/// </summary>
		public CAECRef(CAECRef aecref) : this()
		{
			// The this() call applies defaults first, then every field is overwritten from the
			// source.
			SetValues(aecref);
		}

		/// <summary>
		/// Destructor
		/// </summary>
		~CAECRef()
		{
		}

		public uint ID
		{
			get { return _AECRef.ID; }
			set
			{
				uint newvalue = value;

				// Over-range input is clamped, not rejected: for example 4294967295 is stored as
				// 4294967000.
				if (newvalue > 4294967000)
					newvalue = 4294967000;

				if (newvalue < 0)
					newvalue = 0;

				// Only a value that passes validation is stored and announced; a rejected value
				// leaves the old one in place and throws nothing.
				if (IsValidID(newvalue))
				{
					_AECRef.ID = newvalue;
					OnPropertyChanged("ID");
				}
			}
		}

		public uint LogicalComponentID
		{
			get { return _AECRef.LogicalComponentID; }
			set
			{
				uint newvalue = value;

				if (newvalue > 4294967000)
					newvalue = 4294967000;

				if (newvalue < 0)
					newvalue = 0;

				if (IsValidLogicalComponentID(newvalue))
				{
					_AECRef.LogicalComponentID = newvalue;
					OnPropertyChanged("LogicalComponentID");
				}
			}
		}

		public uint FirstOutputID
		{
			get { return _AECRef.FirstOutputID; }
			set
			{
				uint newvalue = value;

				if (newvalue > 4294967000)
					newvalue = 4294967000;

				if (newvalue < 0)
					newvalue = 0;

				if (IsValidFirstOutputID(newvalue))
				{
					_AECRef.FirstOutputID = newvalue;
					OnPropertyChanged("FirstOutputID");
				}
			}
		}

		public uint SecondOutputID
		{
			get { return _AECRef.SecondOutputID; }
			set
			{
				uint newvalue = value;

				if (newvalue > 4294967000)
					newvalue = 4294967000;

				if (newvalue < 0)
					newvalue = 0;

				if (IsValidSecondOutputID(newvalue))
				{
					_AECRef.SecondOutputID = newvalue;
					OnPropertyChanged("SecondOutputID");
				}
			}
		}

		/// <summary>
		/// The setter stores the given reference as is and raises no event.
		/// </summary>
		public CLocationID LocationID
		{
			get { return _LocationID; }
			set { _LocationID = value; }
		}

		/// <summary>
		/// Static per-property metadata: range, default, step, description and a numeric property
		/// ID; the PropertyID values are the same constants GetValue and SetValue switch on.
		/// </summary>
		public static uint ID_Max { get { return 4294967000; } }
		public static uint ID_Min { get { return 0; } }
		public static uint ID_Default { get { return 0; } }
		public static uint ID_Increment { get { return 1; } }
		public static byte ID_Precision { get { return 1; } }
		public static bool ID_ReadOnly { get { return false; } }
		public static uint ID_ArrayCount { get { return 0; } }
		public static string ID_Description { get { return "ID is a value that will uniquely identify an object."; } }
		public static uint ID_PropertyID { get { return 0x0000009A; } }
		public static uint LogicalComponentID_Max { get { return 4294967000; } }
		public static uint LogicalComponentID_Min { get { return 0; } }
		public static uint LogicalComponentID_Default { get { return 0; } }
		public static uint LogicalComponentID_Increment { get { return 1; } }
		public static byte LogicalComponentID_Precision { get { return 1; } }
		public static bool LogicalComponentID_ReadOnly { get { return false; } }
		public static uint LogicalComponentID_ArrayCount { get { return 0; } }
		public static string LogicalComponentID_Description { get { return "ID of logical component this is tied to"; } }
		public static uint LogicalComponentID_PropertyID { get { return 0x0001010F; } }
		public static uint FirstOutputID_Max { get { return 4294967000; } }
		public static uint FirstOutputID_Min { get { return 0; } }
		public static uint FirstOutputID_Default { get { return 0; } }
		public static uint FirstOutputID_Increment { get { return 1; } }
		public static byte FirstOutputID_Precision { get { return 1; } }
		public static bool FirstOutputID_ReadOnly { get { return false; } }
		public static uint FirstOutputID_ArrayCount { get { return 0; } }
		public static string FirstOutputID_Description { get { return "ID of first output reference object"; } }
		public static uint FirstOutputID_PropertyID { get { return 0x00010110; } }
		public static uint SecondOutputID_Max { get { return 4294967000; } }
		public static uint SecondOutputID_Min { get { return 0; } }
		public static uint SecondOutputID_Default { get { return 0; } }
		public static uint SecondOutputID_Increment { get { return 1; } }
		public static byte SecondOutputID_Precision { get { return 1; } }
		public static bool SecondOutputID_ReadOnly { get { return false; } }
		public static uint SecondOutputID_ArrayCount { get { return 0; } }
		public static string SecondOutputID_Description { get { return "ID of second output reference object"; } }
		public static uint SecondOutputID_PropertyID { get { return 0x00010111; } }

		/// <summary>
		/// Virtual so derived types can reset their own state too; it is also called from the
		/// constructor.
		/// </summary>
		public virtual void SetDefaultValues()
		{
			ID = 0;
			LogicalComponentID = 0;
			FirstOutputID = 0;
			SecondOutputID = 0;

			LocationID.SetDefaultValues();
		}

		/// <summary>
		/// Set the values of the object given another object of this type
		/// </summary>
		public void SetValues(CAECRef aecref)
		{
			// Assigns through the setters, so values are clamped and validated again and change
			// events fire.
			ID = aecref.ID;
			LogicalComponentID = aecref.LogicalComponentID;
			FirstOutputID = aecref.FirstOutputID;
			SecondOutputID = aecref.SecondOutputID;

			// Deep-copies the path through CLocationID's copy constructor so the two objects do
			// not share one location instance.
			LocationID = new CLocationID(aecref.LocationID);
		}

		/// <summary>
		/// Equal only when the other object is a CAECRef whose four stored IDs and location path
		/// all match.
		/// </summary>
		public override bool Equals(object other)
		{
			return other is CAECRef &&
				this._AECRef.ID == ((CAECRef)other)._AECRef.ID &&
				this._AECRef.LogicalComponentID == ((CAECRef)other)._AECRef.LogicalComponentID &&
				this._AECRef.FirstOutputID == ((CAECRef)other)._AECRef.FirstOutputID &&
				this._AECRef.SecondOutputID == ((CAECRef)other)._AECRef.SecondOutputID &&

				this._LocationID.Equals(((CAECRef)other)._LocationID);
		}

		/// <summary>
		/// Uses only ID; objects that are Equal have the same ID, so this stays consistent with
		/// Equals.
		/// </summary>
		public override int GetHashCode()
		{
			return this._AECRef.ID.GetHashCode();
		}

		public virtual bool IsValid()
		{
			return IsValidID(_AECRef.ID) &&
				IsValidLogicalComponentID(_AECRef.LogicalComponentID) &&
				IsValidFirstOutputID(_AECRef.FirstOutputID) &&
				IsValidSecondOutputID(_AECRef.SecondOutputID);
		}

		/// <summary>
		/// Builds a payload of type 0x5D: 16 bytes for the four IDs in BitConverter's byte order,
		/// followed by the serialized location payload. Any exception makes it return false.
		/// </summary>
		public virtual bool GetPayloadData(out C1Packet.SPayload payload)
		{
			bool		valid = true;
			C1Packet.InitPayload(out payload, 0x5D, 3);

			try
			{
				C1Packet.SPayload	locationidpayload;

				_LocationID.GetPayloadData(out locationidpayload);

				uint	index = 0;
				// For example, a location payload of 20 bytes gives a 36-byte buffer.
				uint	length = ((uint)(16 + locationidpayload.Header.PayloadLength));

				payload.Payload = new byte[length];

				System.BitConverter.GetBytes(_AECRef.ID).CopyTo(payload.Payload, index);
				index += 4;

				System.BitConverter.GetBytes(_AECRef.LogicalComponentID).CopyTo(payload.Payload, index);
				index += 4;

				System.BitConverter.GetBytes(_AECRef.FirstOutputID).CopyTo(payload.Payload, index);
				index += 4;

				System.BitConverter.GetBytes(_AECRef.SecondOutputID).CopyTo(payload.Payload, index);
				index += 4;

				C1Packet.PayloadToByteArray(locationidpayload).CopyTo(payload.Payload, index);
				index += locationidpayload.Header.PayloadLength;

				// Called only after the whole body has been written into the buffer.
				C1Packet.CalculatePayloadLength(ref payload);
			}
			catch
			{
				valid = false;
			}

			return valid;
		}

		/// <summary>
		/// Reads what GetPayloadData writes, in the same order, and rejects any other payload type.
		/// With isCopy true the ID and the location are left unchanged, so a copy keeps this
		/// object's identity. With sendNotifications false, per-property events are suppressed and
		/// one "AECRef" event is raised at the end.
		/// </summary>
		public virtual bool SetPayloadData(C1Packet.SPayload payload, bool isCopy = false, bool sendNotifications = true)
		{
			bool		valid = true;

			if (payload.Header.PayloadType == 0x5D)
			{
				try
				{
					if (!sendNotifications)
					{
						_SendNotification = false;
					}
					uint	index = 0;

					if (!isCopy)
					{
						ID = System.BitConverter.ToUInt32(payload.Payload, ((int)index));
					}
					// The offset moves past the ID even when it is skipped, keeping the later
					// fields aligned.
					index += 4;

					LogicalComponentID = System.BitConverter.ToUInt32(payload.Payload, ((int)index));
					index += 4;

					FirstOutputID = System.BitConverter.ToUInt32(payload.Payload, ((int)index));
					index += 4;

					SecondOutputID = System.BitConverter.ToUInt32(payload.Payload, ((int)index));
					index += 4;

					// Parses the nested location payload and moves index past it.
					C1Packet.SPayload	locationidpayload = C1Packet.ByteArrayToPayload(payload.Payload, ref index);
					if (!isCopy)
					{
						LocationID.SetPayloadData(locationidpayload, isCopy, sendNotifications);
					}

					if (!sendNotifications)
					{
						_SendNotification = true;
						// One combined notification replaces the per-field events that were held
						// back.
						OnPropertyChanged("AECRef");
					}
				}
				catch
				{
					// Turns notifications back on so that a failed parse does not leave the object
					// silent.
					if (!sendNotifications) { _SendNotification = true; }
					valid = false;
				}
			}
			else
				valid = false;

			return valid;
		}

		/// <summary>
		/// Appends a node holding this object's ID and type 83 to the parent's nodes and makes the
		/// result this object's path. For example, a parent path of 2 nodes gives Count 3. Nothing
		/// happens when addNode is false.
		/// </summary>
		public virtual void SetLocationNodes(CIDNode[] nodes, bool addNode = true)
		{
			if (addNode)
			{
				CIDNode	newnode = new CIDNode();
				newnode.ObjectID = ID;
				newnode.Type = 83;
				CIDNode[]	newnodes = new CIDNode[nodes.Length + 1];
				C1Packet.SPayload	locationidpayload;

				for (int i = 0; i < nodes.Length; i++)
				{
					newnodes[i] = nodes[i];
				}
				newnodes[newnodes.Length - 1] = newnode;

				LocationID.VersionNumber = 0x1;
				// Count is stored as a byte, so the path length must fit in one byte.
				LocationID.Count = ((byte)(newnodes.Length));
				LocationID.IDNode = newnodes;
				// The path is serialized here only to measure its length for TotalSize.
				LocationID.GetPayloadData(out locationidpayload);
				LocationID.TotalSize = ((uint)(locationidpayload.Header.PayloadLength));
			}
		}

		/// <summary>
		/// This object's path must be a prefix of the requested one. An equal path returns this
		/// object, and a longer path goes to GetLocalObjectFromChild; a shorter or differing path
		/// returns null. Example: own [A,B] with request [A,B,C] goes to the child lookup.
		/// </summary>
		public virtual object GetLocalObject(CLocationID locationid)
		{
			object	obj = null;
			CLocationID	tlocationid = LocationID;

			if (tlocationid.Count <= locationid.Count)
			{
				bool	success = true;

				for (ushort i = 0; i < tlocationid.Count; i++)
				{
					if (!tlocationid.IDNode[i].Equals(locationid.IDNode[i]))
					{
						success = false;
						break;
					}
				}

				if (success)
				{
					if (locationid.Count > tlocationid.Count)
					{
						obj = GetLocalObjectFromChild(locationid);
					}
					else
					{
						obj = this;
					}
				}
			}

			return obj;
		}

		/// <summary>
		/// Uses the same prefix match as GetLocalObject. On an exact match it copies values in, but
		/// only when obj is a CAECRef; otherwise it returns false.
		/// </summary>
		public virtual bool SetLocalObject(CLocationID locationid, object obj)
		{
			bool	success = false;
			CLocationID	tlocationid = LocationID;

			if (tlocationid.Count <= locationid.Count)
			{
				bool	matches = true;

				for (ushort i = 0; i < tlocationid.Count; i++)
				{
					if (!tlocationid.IDNode[i].Equals(locationid.IDNode[i]))
					{
						matches = false;
						break;
					}
				}

				if (matches)
				{
					if (locationid.Count > tlocationid.Count)
					{
						success = SetLocalObjectToChild(locationid, obj);
					}
					else if (obj is CAECRef)
					{
						SetValues((CAECRef)obj);
						success = true;
					}
				}
			}

			return success;
		}

		/// <summary>
		/// Returns null when the path does not resolve or when propertyid matches none of the
		/// cases.
		/// </summary>
		public virtual object GetValue(CLocationID locationid, uint propertyid)
		{
			object	value = null;
			object	obj = GetLocalObject(locationid);

			if (obj != null && obj is CAECRef)
			{
				switch (propertyid)
				{
					case 0x0000009A:
						value = ID;
						break;
					case 0x0001010F:
						value = LogicalComponentID;
						break;
					case 0x00010110:
						value = FirstOutputID;
						break;
					case 0x00010111:
						value = SecondOutputID;
						break;
				}
			}

			return value;
		}

		/// <summary>
		/// Returns true whenever the path resolves, even when propertyid matches no case or the
		/// setter rejects the value; Convert.ToUInt32 can throw for values it cannot convert.
		/// </summary>
		public virtual bool SetValue(CLocationID locationid, uint propertyid, object value)
		{
			bool	success = false;
			object	obj = GetLocalObject(locationid);

			if (obj != null && obj is CAECRef)
			{
				switch (propertyid)
				{
					case 0x0000009A:
						ID = System.Convert.ToUInt32(value);
						break;
					case 0x0001010F:
						LogicalComponentID = System.Convert.ToUInt32(value);
						break;
					case 0x00010110:
						FirstOutputID = System.Convert.ToUInt32(value);
						break;
					case 0x00010111:
						SecondOutputID = System.Convert.ToUInt32(value);
						break;
				}

				success = true;
			}

			return success;
		}

		/// <summary>
		/// Shared by the setters and IsValid; accepts 0 through 4294967000 inclusive.
		/// </summary>
		protected bool IsValidID(uint id)
		{
			bool	result = true;

			if (id < 0 || id > 4294967000)
				result = false;
			else if (id % 1 != 0 && id != 4294967000)
				result = false;

			return result;
		}
		protected bool IsValidLogicalComponentID(uint logicalcomponentid)
		{
			bool	result = true;

			if (logicalcomponentid < 0 || logicalcomponentid > 4294967000)
				result = false;
			else if (logicalcomponentid % 1 != 0 && logicalcomponentid != 4294967000)
				result = false;

			return result;
		}
		protected bool IsValidFirstOutputID(uint firstoutputid)
		{
			bool	result = true;

			if (firstoutputid < 0 || firstoutputid > 4294967000)
				result = false;
			else if (firstoutputid % 1 != 0 && firstoutputid != 4294967000)
				result = false;

			return result;
		}
		protected bool IsValidSecondOutputID(uint secondoutputid)
		{
			bool	result = true;

			if (secondoutputid < 0 || secondoutputid > 4294967000)
				result = false;
			else if (secondoutputid % 1 != 0 && secondoutputid != 4294967000)
				result = false;

			return result;
		}

		public bool LocationIDEquals(CLocationID other)
		{
			return _LocationID.Equals(other);
		}

		/// <summary>
		/// Hooks for derived types that hold children; at this level no child exists, so the lookup
		/// returns null and the store returns false.
		/// </summary>
		protected virtual object GetLocalObjectFromChild(CLocationID locationid)
		{
			return null;
		}

		protected virtual bool SetLocalObjectToChild(CLocationID locationid, object obj)
		{
			return false;
		}

		#region INotifyPropertyChanged Members

		public virtual event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Raises the event only when there is a subscriber and notifications are enabled.
		/// </summary>
		protected virtual void OnPropertyChanged(string name)
		{
			if (PropertyChanged != null && _SendNotification)
			{
				PropertyChanged(this, new PropertyChangedEventArgs(name));
			}
		}

		#endregion

		/// <summary>
		/// Sequential layout with 1-byte packing, so the fields sit in declared order with no
		/// padding.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Auto)]
		private struct SAECRef
		{
			public uint ID;
			public uint LogicalComponentID;
			public uint FirstOutputID;
			public uint SecondOutputID;
		}
	}
}
