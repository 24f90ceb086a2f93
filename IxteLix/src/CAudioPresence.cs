/*
 * Holds an identifier and a presence level from 0 to 2, with a location path, and moves them
 * between property setters, a packed payload and location-addressed access. Setters clamp,
 * validate, store into the private struct and raise PropertyChanged unless _SendNotification is
 * cleared. GetPayloadData writes type 0x6E as a 4-byte ID, one presence byte and the nested
 * location payload, and SetPayloadData reads the same layout back. SetLocationNodes appends a node
 * of type 100 to the parent path. Path matching and the property-ID routing follow the same prefix
 * rules as the sibling classes.
 */
namespace IxteLix
{
	using System;
	using System.ComponentModel;
	using System.Runtime.InteropServices;

	public class CAudioPresence: IAudioPresence, INotifyPropertyChanged
	{
		private SAudioPresence	_AudioPresence;
		private CLocationID		_LocationID		= new CLocationID();
		/// <summary>
		/// Cleared only during a silent SetPayloadData and set back on both the success and the
		/// exception path.
		/// </summary>
		private bool			_SendNotification = true;

		/// <summary>
		/// Default Constructor
		/// </summary>
		public CAudioPresence()
		{
			SetDefaultValues();
		}

		/// <summary>
		/// Copy Constructor
		/// </summary>
		public CAudioPresence(CAudioPresence audiopresence) : this()
		{
			SetValues(audiopresence);
		}

		/// <summary>
		/// Destructor
		/// </summary>
		~CAudioPresence()
		{
		}

		public uint ID
		{
			get { return _AudioPresence.ID; }
			set
			{
				uint newvalue = value;

				// Over-range IDs are clamped to 4294967000, not rejected.
				if (newvalue > 4294967000)
					newvalue = 4294967000;

				if (newvalue < 0)
					newvalue = 0;

				if (IsValidID(newvalue))
				{
					_AudioPresence.ID = newvalue;
					OnPropertyChanged("ID");
				}
			}
		}

		public byte PresenceValue
		{
			get { return _AudioPresence.PresenceValue; }
			set
			{
				byte newvalue = value;

				// For example, 5 is stored as 2; there is no error for out-of-range input.
				if (newvalue > 2)
					newvalue = 2;

				if (newvalue < 0)
					newvalue = 0;

				if (IsValidPresenceValue(newvalue))
				{
					_AudioPresence.PresenceValue = newvalue;
					OnPropertyChanged("PresenceValue");
				}
			}
		}

		public CLocationID LocationID
		{
			get { return _LocationID; }
			set { _LocationID = value; }
		}

		public static uint ID_Max { get { return 4294967000; } }
		public static uint ID_Min { get { return 0; } }
		public static uint ID_Default { get { return 0; } }
		public static uint ID_Increment { get { return 1; } }
		public static byte ID_Precision { get { return 1; } }
		public static bool ID_ReadOnly { get { return false; } }
		public static uint ID_ArrayCount { get { return 0; } }
		public static string ID_Description { get { return "ID is a value that will uniquely identify an object."; } }
		public static uint ID_PropertyID { get { return 0x0000009A; } }
		public static byte PresenceValue_Max { get { return 2; } }
		public static byte PresenceValue_Min { get { return 0; } }
		public static byte PresenceValue_Default { get { return 0; } }
		public static byte PresenceValue_Increment { get { return 1; } }
		public static byte PresenceValue_Precision { get { return 1; } }
		public static bool PresenceValue_ReadOnly { get { return false; } }
		public static uint PresenceValue_ArrayCount { get { return 0; } }
		public static string PresenceValue_Description { get { return "PresenceValue will hold the value of presence. 0 = no audio present; 1 = audio present; 2 = audio is clipping."; } }
		public static uint PresenceValue_PropertyID { get { return 0x000000C1; } }

		public virtual void SetDefaultValues()
		{
			ID = 0;
			PresenceValue = 0;

			LocationID.SetDefaultValues();
		}

		/// <summary>
		/// Set the values of the object given another object of this type
		/// </summary>
		public void SetValues(CAudioPresence audiopresence)
		{
			ID = audiopresence.ID;
			PresenceValue = audiopresence.PresenceValue;

			// Copies the path through CLocationID's copy constructor rather than sharing the
			// source's instance.
			LocationID = new CLocationID(audiopresence.LocationID);
		}

		public override bool Equals(object other)
		{
			return other is CAudioPresence &&
				this._AudioPresence.ID == ((CAudioPresence)other)._AudioPresence.ID &&
				this._AudioPresence.PresenceValue == ((CAudioPresence)other)._AudioPresence.PresenceValue &&

				this._LocationID.Equals(((CAudioPresence)other)._LocationID);
		}

		/// <summary>
		/// Hash uses only ID, which Equal objects always share.
		/// </summary>
		public override int GetHashCode()
		{
			return this._AudioPresence.ID.GetHashCode();
		}

		public virtual bool IsValid()
		{
			return IsValidID(_AudioPresence.ID) &&
				IsValidPresenceValue(_AudioPresence.PresenceValue);
		}

		public virtual bool GetPayloadData(out C1Packet.SPayload payload)
		{
			bool		valid = true;
			C1Packet.InitPayload(out payload, 0x6E, 3);

			try
			{
				C1Packet.SPayload	locationidpayload;

				_LocationID.GetPayloadData(out locationidpayload);

				uint	index = 0;
				// 5 bytes is the 4-byte ID plus the 1-byte presence value; the location bytes
				// follow.
				uint	length = ((uint)(5 + locationidpayload.Header.PayloadLength));

				payload.Payload = new byte[length];

				System.BitConverter.GetBytes(_AudioPresence.ID).CopyTo(payload.Payload, index);
				index += 4;

				payload.Payload[index++] = (byte)_AudioPresence.PresenceValue;

				C1Packet.PayloadToByteArray(locationidpayload).CopyTo(payload.Payload, index);
				index += locationidpayload.Header.PayloadLength;

				C1Packet.CalculatePayloadLength(ref payload);
			}
			catch
			{
				valid = false;
			}

			return valid;
		}

		/// <summary>
		/// With isCopy true the ID and location are kept while presence is still read; with
		/// sendNotifications false a single "AudioPresence" event is raised at the end.
		/// </summary>
		public virtual bool SetPayloadData(C1Packet.SPayload payload, bool isCopy = false, bool sendNotifications = true)
		{
			bool		valid = true;

			if (payload.Header.PayloadType == 0x6E)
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
					// The offset moves past the ID even when it is skipped, so the presence byte
					// is read from offset 4.
					index += 4;

					PresenceValue = (byte)payload.Payload[index++];

					// Moves index past the nested location payload.
					C1Packet.SPayload	locationidpayload = C1Packet.ByteArrayToPayload(payload.Payload, ref index);
					if (!isCopy)
					{
						LocationID.SetPayloadData(locationidpayload, isCopy, sendNotifications);
					}

					if (!sendNotifications)
					{
						_SendNotification = true;
						OnPropertyChanged("AudioPresence");
					}
				}
				catch
				{
					// Turns notifications back on so that a parse failure does not leave events
					// disabled.
					if (!sendNotifications) { _SendNotification = true; }
					valid = false;
				}
			}
			else
				valid = false;

			return valid;
		}

		/// <summary>
		/// Appends a node of type 100 carrying this ID to the parent path; the path length is
		/// stored in one byte.
		/// </summary>
		public virtual void SetLocationNodes(CIDNode[] nodes, bool addNode = true)
		{
			if (addNode)
			{
				CIDNode	newnode = new CIDNode();
				newnode.ObjectID = ID;
				newnode.Type = 100;
				CIDNode[]	newnodes = new CIDNode[nodes.Length + 1];
				C1Packet.SPayload	locationidpayload;

				for (int i = 0; i < nodes.Length; i++)
				{
					newnodes[i] = nodes[i];
				}
				newnodes[newnodes.Length - 1] = newnode;

				LocationID.VersionNumber = 0x1;
				LocationID.Count = ((byte)(newnodes.Length));
				LocationID.IDNode = newnodes;
				LocationID.GetPayloadData(out locationidpayload);
				LocationID.TotalSize = ((uint)(locationidpayload.Header.PayloadLength));
			}
		}

		/// <summary>
		/// Returns this object when the paths are equal and defers to the child hook when the
		/// request is longer; otherwise it returns null.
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
		/// On an exact path match it copies values only from another CAudioPresence.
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
					else if (obj is CAudioPresence)
					{
						SetValues((CAudioPresence)obj);
						success = true;
					}
				}
			}

			return success;
		}

		public virtual object GetValue(CLocationID locationid, uint propertyid)
		{
			object	value = null;
			object	obj = GetLocalObject(locationid);

			if (obj != null && obj is CAudioPresence)
			{
				switch (propertyid)
				{
					case 0x0000009A:
						value = ID;
						break;
					case 0x000000C1:
						value = PresenceValue;
						break;
				}
			}

			return value;
		}

		/// <summary>
		/// Reports true for any resolved path; Convert.ToByte throws for values above 255 before
		/// clamping can apply.
		/// </summary>
		public virtual bool SetValue(CLocationID locationid, uint propertyid, object value)
		{
			bool	success = false;
			object	obj = GetLocalObject(locationid);

			if (obj != null && obj is CAudioPresence)
			{
				switch (propertyid)
				{
					case 0x0000009A:
						ID = System.Convert.ToUInt32(value);
						break;
					case 0x000000C1:
						PresenceValue = System.Convert.ToByte(value);
						break;
				}

				success = true;
			}

			return success;
		}

		protected bool IsValidID(uint id)
		{
			bool	result = true;

			if (id < 0 || id > 4294967000)
				result = false;
			else if (id % 1 != 0 && id != 4294967000)
				result = false;

			return result;
		}
		/// <summary>
		/// Accepts 0, 1 and 2, the levels listed in PresenceValue_Description.
		/// </summary>
		protected bool IsValidPresenceValue(byte presencevalue)
		{
			bool	result = true;

			if (presencevalue < 0 || presencevalue > 2)
				result = false;
			else if (presencevalue % 1 != 0 && presencevalue != 2)
				result = false;

			return result;
		}

		public bool LocationIDEquals(CLocationID other)
		{
			return _LocationID.Equals(other);
		}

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

		protected virtual void OnPropertyChanged(string name)
		{
			if (PropertyChanged != null && _SendNotification)
			{
				PropertyChanged(this, new PropertyChangedEventArgs(name));
			}
		}

		#endregion

		[StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Auto)]
		private struct SAudioPresence
		{
			public uint ID;
			/// <summary>
			/// One byte on the wire, matching the single byte that GetPayloadData writes.
			/// </summary>
			public byte PresenceValue;
		}
	}
}
