namespace IxteLix {
	using System;
	using System.Runtime.InteropServices;
	using System.ComponentModel;
	using System.Runtime.CompilerServices;

	//
	// Name: NoiseCancellation
	// Payload Type ID: 46
	// Class ID: 36
	//
	public class CNoiseCancellation : INoiseCancellation, INotifyPropertyChanged {
#region Structures
		/// <summary>
		/// Sequential with Pack=1, so ID follows the level byte with no padding. The field order
		/// matches the byte order GetPayloadData writes (level, ID, enable), though that method
		/// writes each field by hand rather than from this layout.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto, Pack = 1)]
		private struct SNoiseCancellation {
			public byte NoiseCancellationLevel;
			public UInt32 ID;
			public byte Enable;
		}
#endregion

#region Member Variables
		private SNoiseCancellation _NoiseCancellation;
		private CLocationID _LocationID = new CLocationID();
		/// <summary>
		/// Cleared only inside SetPayloadData when sendNotifications is false, so a payload update
		/// raises one "NoiseCancellation" notification instead of one per field.
		/// </summary>
		private bool _SendNotification = true;
#endregion

#region Constructors
		/// <summary>
		/// Constructs a new instance of CNoiseCancellation.
		/// </summary>
		public CNoiseCancellation() {
			// Defaults go through the property setters, so they are clamped and checked like any
			// other assignment. No handler can be attached yet, so nobody sees those events.
			SetDefaultValues();
		}

		/// <summary>
		/// Constructs a new instance of CNoiseCancellation by deep copying an incoming instance.
		/// </summary>
		/// <param name="noisecancellation">This is the incoming object to be deep copied.</param>
		public CNoiseCancellation(CNoiseCancellation noisecancellation)
			: this() {
			// this() has already applied the defaults, and SetValues then overwrites every field.
			// A null source throws NullReferenceException.
			SetValues(noisecancellation);
		}

		/// <summary>
		/// This is the destructor for the class CNoiseCancellation.
		/// </summary>
		~CNoiseCancellation() {
		}
#endregion

#region Properties
		/// <summary>
		/// Gets or Sets the zone's noise cancellation level.
		/// </summary>
		public byte NoiseCancellationLevel {
			get { return _NoiseCancellation.NoiseCancellationLevel; }
			set {
				// Out-of-range input is clamped, not rejected: 3 becomes 6 and 200 becomes 15.
				// After clamping the value always passes the check, so PropertyChanged fires on
				// every set, even when the level does not change.
				byte _value = value;
				if(_value > 15) _value = 15;
				if(_value < 6) _value = 6;
				if(IsValidNoiseCancellationLevel(_value)) {
					_NoiseCancellation.NoiseCancellationLevel = _value;
					OnPropertyChanged("NoiseCancellationLevel");
				}
			}
		}

		/// <summary>
		/// Gets or sets the unique ID for the object.
		/// </summary>
		public UInt32 ID {
			get { return _NoiseCancellation.ID; }
			set {
				UInt32 _value = value;
				// IDs above 4294967000 are clamped to it, so 4294967295 is stored as 4294967000.
				if(_value > 4294967000) _value = 4294967000;
				if(_value < 0) _value = 0;
				if(IsValidID(_value)) {
					_NoiseCancellation.ID = _value;
					OnPropertyChanged("ID");
				}
			}
		}

		/// <summary>
		/// Gets or Sets the zone's noise cancellation state, Off = 0, On = 1, Toggle = 2.
		/// </summary>
		public byte Enable {
			get { return _NoiseCancellation.Enable; }
			set {
				// Values above 2 are ignored and raise no notification. A value of 2 flips the
				// current state instead of being stored. The state starts at 0 and only 0 or 1 is
				// ever written, so it stays 0 or 1.
				if(IsValidEnable(value)) {
					if(value == 2) {
						if(_NoiseCancellation.Enable == 0) _NoiseCancellation.Enable++;
						else _NoiseCancellation.Enable--;
					} else {
						_NoiseCancellation.Enable = value;
					}
					OnPropertyChanged("Enable");
				}
			}
		}

		/// <summary>
		/// Gets or sets the hierarchical LocationID for the object.
		/// </summary>
		public CLocationID LocationID {
			get { return _LocationID; }
			// Stores the reference as given, with no copy.
			set { _LocationID = value; }
		}
#endregion

#region Constant Properties
		/// <summary>
		/// Gets the Maximum Value for NoiseCancellationLevel.
		/// </summary>
		public static byte NoiseCancellationLevel_Max { get { return 15; } }

		/// <summary>
		/// Gets the Minimum Value for NoiseCancellationLevel.
		/// </summary>
		public static byte NoiseCancellationLevel_Min { get { return 6; } }

		/// <summary>
		/// Gets the Default Value for NoiseCancellationLevel.
		/// </summary>
		public static byte NoiseCancellationLevel_Default { get { return 6; } }

		/// <summary>
		/// Gets the Increment Value for NoiseCancellationLevel.
		/// </summary>
		public static byte NoiseCancellationLevel_Increment { get { return 1; } }

		/// <summary>
		/// Gets the Precision Value for NoiseCancellationLevel.
		/// </summary>
		public static byte NoiseCancellationLevel_Precision { get { return 1; } }

		/// <summary>
		/// Gets boolean, NoiseCancellationLevel is ReadOnly.
		/// </summary>
		public static bool NoiseCancellationLevel_ReadOnly { get { return false; } }

		/// <summary>
		/// Gets the Count Value for NoiseCancellationLevel.
		/// </summary>
		public static uint NoiseCancellationLevel_ArrayCount { get { return 0; } }

		/// <summary>
		/// Gets the Description of NoiseCancellationLevel.
		/// </summary>
		public static string NoiseCancellationLevel_Description { get { return "NoiseCancellationLevel set the depth level of the noise cancellation."	; } }

		/// <summary>
		/// Gets the PropertyID of NoiseCancellationLevel.
		/// </summary>
		public static uint NoiseCancellationLevel_PropertyID { get { return 18; } }

		/// <summary>
		/// Gets the Maximum Value for ID.
		/// </summary>
		public static UInt32 ID_Max { get { return 4294967000; } }

		/// <summary>
		/// Gets the Minimum Value for ID.
		/// </summary>
		public static UInt32 ID_Min { get { return 0; } }

		/// <summary>
		/// Gets the Default Value for ID.
		/// </summary>
		public static UInt32 ID_Default { get { return 0; } }

		/// <summary>
		/// Gets the Increment Value for ID.
		/// </summary>
		public static UInt32 ID_Increment { get { return 1; } }

		/// <summary>
		/// Gets the Precision Value for ID.
		/// </summary>
		public static byte ID_Precision { get { return 1; } }

		/// <summary>
		/// Gets boolean, ID is ReadOnly.
		/// </summary>
		public static bool ID_ReadOnly { get { return false; } }

		/// <summary>
		/// Gets the Count Value for ID.
		/// </summary>
		public static uint ID_ArrayCount { get { return 0; } }

		/// <summary>
		/// Gets the Description of ID.
		/// </summary>
		public static string ID_Description { get { return "ID is a value that will uniquely identify an object.";	} }

		/// <summary>
		/// Gets the PropertyID of ID.
		/// </summary>
		public static uint ID_PropertyID { get { return 154; } }

		/// <summary>
		/// Gets the Maximum Value for Enable.
		/// </summary>
		public static byte Enable_Max { get { return 2; } }

		/// <summary>
		/// Gets the Minimum Value for Enable.
		/// </summary>
		public static byte Enable_Min { get { return 0; } }

		/// <summary>
		/// Gets the Default Value for Enable.
		/// </summary>
		public static byte Enable_Default { get { return 0; } }

		/// <summary>
		/// Gets the Increment Value for Enable.
		/// </summary>
		public static byte Enable_Increment { get { return 1; } }

		/// <summary>
		/// Gets the Precision Value for Enable.
		/// </summary>
		public static byte Enable_Precision { get { return 1; } }

		/// <summary>
		/// Gets boolean, Enable is ReadOnly.
		/// </summary>
		public static bool Enable_ReadOnly { get { return false; } }

		/// <summary>
		/// Gets the Count Value for Enable.
		/// </summary>
		public static uint Enable_ArrayCount { get { return 0; } }

		/// <summary>
		/// Gets the Description of Enable.
		/// </summary>
		public static string Enable_Description { get { return "NoiseCancellationEnable will enable noise cancellation.";	} }

		/// <summary>
		/// Gets the PropertyID of Enable.
		/// </summary>
		public static uint Enable_PropertyID { get { return 65685; } }
#endregion

#region Instance Methods
		/// <summary>
		/// Sets the object to its default values.
		/// </summary>
		public virtual void SetDefaultValues() {
			// Enable 0 is stored directly, not treated as a toggle.
			NoiseCancellationLevel = 6;
			ID = 0;
			Enable = 0;
			LocationID.SetDefaultValues();
		}

		/// <summary>
		/// Sets the value of this object to the value of the incoming object.
		/// </summary>
		/// <param name="noisecancellation">the incoming object to be copied.</param>
		public void SetValues(CNoiseCancellation noisecancellation) {
			// Copying Enable can never toggle, because the source's stored state is always 0 or 1.
			NoiseCancellationLevel = noisecancellation.NoiseCancellationLevel;
			ID = noisecancellation.ID;
			Enable = noisecancellation.Enable;
			// A new CLocationID is built from the source's, so the two objects never share one
			// location instance.
			LocationID = new CLocationID(noisecancellation.LocationID);
		}

		/// <summary>
		/// Determines if two objects are equal.
		/// </summary>
		/// <param name="other">specifies the object to compare to.</param>
		public override bool Equals(object other) {
			// Compares the stored fields and the location. A null or an object of another type
			// gives false.
			return (other is CNoiseCancellation
				&& _NoiseCancellation.NoiseCancellationLevel == ((CNoiseCancellation)other)._NoiseCancellation.NoiseCancellationLevel
				&& _NoiseCancellation.ID == ((CNoiseCancellation)other)._NoiseCancellation.ID
				&& _NoiseCancellation.Enable == ((CNoiseCancellation)other)._NoiseCancellation.Enable
				&& _LocationID.Equals(((CNoiseCancellation)other)._LocationID)
				);
		}

		/// <summary>
		/// Returns the hashcode for the object.
		/// </summary>
		public override int GetHashCode() {
			return _NoiseCancellation.ID.GetHashCode();
		}

		/// <summary>
		/// Determines if the properties of the object are valid.
		/// </summary>
		public virtual bool IsValid() {
			return (IsValidNoiseCancellationLevel(_NoiseCancellation.NoiseCancellationLevel)
				&& IsValidID(_NoiseCancellation.ID)
				&& IsValidEnable(_NoiseCancellation.Enable)
				);
		}

		/// <summary>
		/// Gets the payload data for the object which can then be transmitted.
		/// </summary>
		/// <param name="payload">The output payload data for this object.</param>
		public virtual bool GetPayloadData(out C1Packet.SPayload payload) {
			// Layout: byte 0 is the level, bytes 1-4 are the ID in BitConverter byte order, byte 5
			// is enable, then the serialized location. Any exception returns false and leaves the
			// payload partly built.
			bool retval = true;
			// 46 is this class's payload type, the same value SetPayloadData checks for.
			C1Packet.InitPayload(out payload,46,3);
			try {
				C1Packet.SPayload loc;
				_LocationID.GetPayloadData(out loc);
				uint outidx = 0;
				// Six fixed bytes plus the location's payload length, so a 10-byte location
				// payload gives a 16-byte array.
				uint length = 6+loc.Header.PayloadLength;
				payload.Payload = new byte[length];
				payload.Payload[outidx++] = _NoiseCancellation.NoiseCancellationLevel;
				BitConverter.GetBytes(_NoiseCancellation.ID).CopyTo(payload.Payload, outidx);
				outidx+=4;
				payload.Payload[outidx++] = _NoiseCancellation.Enable;
				C1Packet.PayloadToByteArray(loc).CopyTo(payload.Payload, outidx);
				outidx+= loc.Header.PayloadLength;
				// Runs only after Payload holds the finished array.
				C1Packet.CalculatePayloadLength(ref payload);
			} catch {
				retval = false;
			}
			return retval;
		}

		/// <summary>
		/// Sets the object's properties using the incoming payload.
		/// </summary>
		/// <param name="payload">The input payload.</param>
		/// <param name="isCopy">Determines if the incoming payload is a command or global copy.</param>
		/// <param name="sendNotifications">Determines if notifications should be sent.</param>
		public virtual bool SetPayloadData(C1Packet.SPayload payload, bool isCopy = false, bool sendNotifications = true) {
			bool retval = true;
			// A payload of any other type is rejected without touching any field.
			if(payload.Header.PayloadType == 46) {
				// If the array is too short for a read, the exception is caught and false is
				// returned. Fields assigned before that point keep their new values.
				try {
					// Turned off before the first assignment so the per-field setters stay silent.
					// It is turned back on below.
					if(!sendNotifications) _SendNotification = false;
					uint inidx = 0;
					// Read through the setters, so out-of-range bytes are clamped or ignored as
					// for local assignments, and an Enable byte of 2 toggles the current state.
					NoiseCancellationLevel = payload.Payload[inidx++];
					// For a copy, the ID and location are kept. The four ID bytes are still
					// skipped so the later offsets stay aligned.
					if(!isCopy) ID = BitConverter.ToUInt32(payload.Payload, (int)inidx);
					inidx+= sizeof(UInt32);
					Enable = payload.Payload[inidx++];
					C1Packet.SPayload loc = C1Packet.ByteArrayToPayload(payload.Payload, ref inidx);
					if(!isCopy) LocationID.SetPayloadData(loc, isCopy, sendNotifications);
					if(!sendNotifications) {
						_SendNotification = true;
						// A single notification named "NoiseCancellation" replaces the per-field
						// ones suppressed above.
						OnPropertyChanged("NoiseCancellation");
					}
				} catch {
					if(!sendNotifications) { _SendNotification = true; }
					retval = false;
				}
			} else {
				retval = false;
			}
			return retval;
		}

		/// <summary>
		/// Sets the location array nodes to be used in uniquely identifying the object.
		/// </summary>
		/// <param name="nodes">the location hierarchy nodes.</param>
		/// <param name="addNode">should an additional node be added to the end of the nodes to identify this object.</param>
		public virtual void SetLocationNodes(CIDNode[] nodes, bool addNode = true) {
			// With addNode false the method does nothing, and the given nodes are not stored.
			if(addNode) {
				CIDNode node = new CIDNode();
				// Captures the ID at call time, so set ID first. A later ID change does not update
				// this node.
				node.ObjectID = ID;
				// 36 is this class's class ID.
				node.Type = 36;
				// nodes must not be null. The caller's array is copied, never modified.
				CIDNode[] newnodes = new CIDNode[nodes.Length+1];
				for(int i=0;i<nodes.Length;i++) newnodes[i] = nodes[i];
				newnodes[newnodes.Length-1] = node;
				LocationID.VersionNumber = 1;
				// Count is a byte, and the default unchecked cast wraps, so 256 nodes would record
				// 0.
				LocationID.Count = (byte)newnodes.Length;
				LocationID.IDNode = newnodes;
				//Update the size
				C1Packet.SPayload payload;
				// Serialized only after Count and IDNode are set, so TotalSize reflects the new
				// node list.
				LocationID.GetPayloadData(out payload);
				LocationID.TotalSize = payload.Header.PayloadLength;
			}
		}

		/// <summary>
		/// Gets the object for the incoming locationid.
		/// </summary>
		/// <param name="locationid">the location hierarchy.</param>
		public virtual object GetLocalObject(CLocationID locationid) {
			object obj = null;
			CLocationID mylocid = LocationID;
			// The own path must be a prefix of the request. Take an own path of 3 nodes: a
			// matching 3-node request returns this, and a 4-node request with the same first three
			// goes to the child hook. A request shorter than the own path returns null. An own
			// Count of 0 matches any request.
			if(mylocid.Count <= locationid.Count) {
				bool locationOK = true;
				for(ushort i=0;i<mylocid.Count;i++) {
					if(!mylocid.IDNode[i].Equals(locationid.IDNode[i])) {
						locationOK = false;
						break;
					}
				}
				if(locationOK) {
					if(locationid.Count > mylocid.Count) {
						obj = GetLocalObjectFromChild(locationid);
					} else {
						obj = this;
					}
				}
			}
			return obj;
		}

		/// <summary>
		/// Sets the object to the incoming object as referenced by the locationid.
		/// </summary>
		/// <param name="locationid">the location hierarchy.</param>
		/// <param name="obj">The incoming object instance to utilize in the assignment.</param>
		public virtual bool SetLocalObject(CLocationID locationid, object obj) {
			bool retval = false;
			CLocationID mylocid = LocationID;
			// Same matching as GetLocalObject. On an exact match only a CNoiseCancellation is
			// accepted, and its values, including ID and location, replace this object's.
			if(mylocid.Count <= locationid.Count) {
				bool locationOK = true;
				for(ushort i=0;i<mylocid.Count;i++) {
					if(!mylocid.IDNode[i].Equals(locationid.IDNode[i])) {
						locationOK = false;
						break;
					}
				}
				if(locationOK) {
					if(locationid.Count > mylocid.Count) {
						retval = SetLocalObjectToChild(locationid, obj);
					} else {
						if(obj is CNoiseCancellation) {
							SetValues((CNoiseCancellation)obj);
							retval = true;
						}
					}
				}
			}
			return retval;
		}

		/// <summary>
		/// Gets the generic value of the referenced propertyid.
		/// </summary>
		/// <param name="locationid">the location hierarchy.</param>
		/// <param name="propertyid">identifies the property to get value from.</param>
		public virtual object GetValue(CLocationID locationid, uint propertyid) {
			object retval = null;
			object obj = GetLocalObject(locationid);
			// An unknown property ID returns null.
			if((obj != null) && (obj is CNoiseCancellation)) {
				switch(propertyid) {
					case 18:
						retval = NoiseCancellationLevel;
						break;
					case 154:
						retval = ID;
						break;
					case 65685:
						retval = Enable;
						break;
				}
			}
			return retval;
		}

		/// <summary>
		/// Sets the generic value of the referenced propertyid.
		/// </summary>
		/// <param name="locationid">the location hierarchy.</param>
		/// <param name="propertyid">identifies the property to set value to.</param>
		/// <param name="value">the generic value to be assigned.</param>
		public virtual bool SetValue(CLocationID locationid, uint propertyid, object value) {
			bool retval = false;
			object obj = GetLocalObject(locationid);
			// Returns true once the location resolves, even for an unknown property ID or a value
			// the setter ignores. Convert throws on values it cannot convert, such as 300 for a
			// byte, and nothing here catches it. A null value converts to 0, which sets the level
			// to 6 or Enable to off.
			if((obj != null) && (obj is CNoiseCancellation)) {
				switch(propertyid) {
					case 18:
						NoiseCancellationLevel = Convert.ToByte(value);
						break;
					case 154:
						ID = Convert.ToUInt32(value);
						break;
					case 65685:
						Enable = Convert.ToByte(value);
						break;
				}
				retval = true;
			}
			return retval;
		}

		/// <summary>
		/// True for 6 through 15. The setter clamps first, so from the setter this check always
		/// passes.
		/// </summary>
		protected bool IsValidNoiseCancellationLevel(byte noisecancellationlevel) {
			bool retval = true;
			if((noisecancellationlevel < 6) || (noisecancellationlevel > 15)) retval = false;
			else if(((noisecancellationlevel - 6) % 1 != 0) && (noisecancellationlevel != 15)) retval = false;
			return retval;
		}

		protected bool IsValidID(UInt32 id) {
			bool retval = true;
			if((id < 0) || (id > 4294967000)) retval = false;
			else if(((id - 0) % 1 != 0) && (id != 4294967000)) retval = false;
			return retval;
		}

		/// <summary>
		/// Accepts 0 through 2, where 2 is the toggle request.
		/// </summary>
		protected bool IsValidEnable(byte enable) {
			bool retval = true;
			if((enable < 0) || (enable > 2)) retval = false;
			else if(((enable - 0) % 1 != 0) && (enable != 2)) retval = false;
			return retval;
		}

		/// <summary>
		/// Determines if the object's LocationID is equal to that of the incoming locationid instance.
		/// </summary>
		/// <param name="other">The incoming locationid instance to compare to.</param>
		public bool LocationIDEquals(CLocationID other) {
			return _LocationID.Equals(other);
		}

		/// <summary>
		/// Gets the object from one of the IDNodes array field or child fields.
		/// </summary>
		/// <param name="locationid">specifies the location hierarchy.</param>
		protected virtual object GetLocalObjectFromChild(CLocationID locationid) {
			// Hook for derived classes. Here a location longer than the own path resolves to
			// nothing.
			return null;
		}

		/// <summary>
		/// Sets the object to the one of the IDNodes array field or child fields.
		/// </summary>
		/// <param name="locationid">specifies the location hierarchy.</param>
		/// <param name="obj">the incoming object to assign.</param>
		protected virtual bool SetLocalObjectToChild(CLocationID locationid, object obj) {
			// Hook for derived classes. Here assigning to a deeper location always fails.
			return false;
		}
#endregion

#region Events
		/// <summary>
		/// Points to a callback function when a property has changed.
		/// </summary>
		public virtual event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Invokes the PropertyChanged callback function when it is defined.
		/// </summary>
		protected virtual void OnPropertyChanged(string name) {
			// Stays silent when no handler is attached, or while SetPayloadData has notifications
			// switched off.
			if((PropertyChanged != null)&&(_SendNotification)) {
				PropertyChanged(this, new PropertyChangedEventArgs(name));
			}
		}
#endregion
	}
}
