namespace IxteLix {
	using System;
	using System.Runtime.InteropServices;
	using System.ComponentModel;
	using System.Runtime.CompilerServices;

	//
	// Name: NoiseGate
	// Payload Type ID: 33
	// Class ID: 23
	//
	public class CNoiseGate : INoiseGate, INotifyPropertyChanged {
#region Structures
		/// <summary>
		/// Sequential with Pack=1. The field order matches the order GetPayloadData writes.
		/// Threshold is held as decimal here but travels as a 4-byte single.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto, Pack = 1)]
		private struct SNoiseGate {
			public byte NoiseGateMode;
			public byte NoiseGateTimer;
			public byte NoiseGateFilter;
			public UInt32 ID;
			public byte Enable;
			public decimal Threshold;
		}
#endregion

#region Member Variables
		private SNoiseGate _NoiseGate;
		private CLocationID _LocationID = new CLocationID();
		/// <summary>
		/// Cleared only inside SetPayloadData when sendNotifications is false, so a payload update
		/// raises one "NoiseGate" notification instead of one per field.
		/// </summary>
		private bool _SendNotification = true;
#endregion

#region Constructors
		/// <summary>
		/// Constructs a new instance of CNoiseGate.
		/// </summary>
		public CNoiseGate() {
			// Defaults go through the property setters, so they are clamped and checked. No
			// handler can be attached yet.
			SetDefaultValues();
		}

		/// <summary>
		/// Constructs a new instance of CNoiseGate by deep copying an incoming instance.
		/// </summary>
		/// <param name="noisegate">This is the incoming object to be deep copied.</param>
		public CNoiseGate(CNoiseGate noisegate)
			: this() {
			// this() has already applied the defaults, and SetValues then overwrites every field.
			// A null source throws NullReferenceException.
			SetValues(noisegate);
		}

		/// <summary>
		/// This is the destructor for the class CNoiseGate.
		/// </summary>
		~CNoiseGate() {
		}
#endregion

#region Properties
		/// <summary>
		/// Gets or Sets the zone's noise gate threshold mode.  0 = auto, 1 = manual
		/// </summary>
		public byte NoiseGateMode {
			get { return _NoiseGate.NoiseGateMode; }
			set {
				// Anything above 1 is clamped to 1, so 5 selects manual mode. PropertyChanged
				// fires on every set, even when the mode does not change.
				byte _value = value;
				if(_value > 1) _value = 1;
				if(_value < 0) _value = 0;
				if(IsValidNoiseGateMode(_value)) {
					_NoiseGate.NoiseGateMode = _value;
					OnPropertyChanged("NoiseGateMode");
				}
			}
		}

		/// <summary>
		/// Gets or Sets the noise gate activation timer.
		/// </summary>
		public byte NoiseGateTimer {
			get { return _NoiseGate.NoiseGateTimer; }
			set {
				// Clamped to 1 through 16: 0 becomes 1 and 40 becomes 16. The result always passes
				// the check, so every set raises a notification.
				byte _value = value;
				if(_value > 16) _value = 16;
				if(_value < 1) _value = 1;
				if(IsValidNoiseGateTimer(_value)) {
					_NoiseGate.NoiseGateTimer = _value;
					OnPropertyChanged("NoiseGateTimer");
				}
			}
		}

		/// <summary>
		/// Gets or Sets the zone's noise gate filter.  0 = none, 1=high pass, 2=low pass, 3=high and low pass
		/// </summary>
		public byte NoiseGateFilter {
			get { return _NoiseGate.NoiseGateFilter; }
			set {
				// Values above 3 are clamped to 3, so 9 selects both filters.
				byte _value = value;
				if(_value > 3) _value = 3;
				if(_value < 0) _value = 0;
				if(IsValidNoiseGateFilter(_value)) {
					_NoiseGate.NoiseGateFilter = _value;
					OnPropertyChanged("NoiseGateFilter");
				}
			}
		}

		/// <summary>
		/// Gets or sets the unique ID for the object.
		/// </summary>
		public UInt32 ID {
			get { return _NoiseGate.ID; }
			set {
				UInt32 _value = value;
				// IDs above 4294967000 are clamped to it, so 4294967295 is stored as 4294967000.
				if(_value > 4294967000) _value = 4294967000;
				if(_value < 0) _value = 0;
				if(IsValidID(_value)) {
					_NoiseGate.ID = _value;
					OnPropertyChanged("ID");
				}
			}
		}

		/// <summary>
		/// Gets or sets the Noise Gate Enable.  0 = off, 1 = on, 2 = toggle (used in commands only).
		/// </summary>
		public byte Enable {
			get { return _NoiseGate.Enable; }
			set {
				// Values above 2 are ignored and raise no notification. A value of 2 flips the
				// current state instead of being stored, so the state stays 0 or 1.
				if(IsValidEnable(value)) {
					if(value == 2) {
						if(_NoiseGate.Enable == 0) _NoiseGate.Enable++;
						else _NoiseGate.Enable--;
					} else {
						_NoiseGate.Enable = value;
					}
					OnPropertyChanged("Enable");
				}
			}
		}

		/// <summary>
		/// Gets or Sets the Noise Gate Threshold.
		/// </summary>
		public decimal Threshold {
			get { return _NoiseGate.Threshold; }
			set {
				// Clamped to -100 through 0 first, then it must be a multiple of 0.5. So -150
				// becomes -100 and is stored. But -37.25 passes the clamp, fails the step check
				// and is ignored with no notification.
				decimal _value = value;
				if(_value > 0.00m) _value = 0.00m;
				if(_value < -100.00m) _value = -100.00m;
				if(IsValidThreshold(_value)) {
					_NoiseGate.Threshold = _value;
					OnPropertyChanged("Threshold");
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
		/// Gets the Maximum Value for NoiseGateMode.
		/// </summary>
		public static byte NoiseGateMode_Max { get { return 1; } }

		/// <summary>
		/// Gets the Minimum Value for NoiseGateMode.
		/// </summary>
		public static byte NoiseGateMode_Min { get { return 0; } }

		/// <summary>
		/// Gets the Default Value for NoiseGateMode.
		/// </summary>
		public static byte NoiseGateMode_Default { get { return 0; } }

		/// <summary>
		/// Gets the Increment Value for NoiseGateMode.
		/// </summary>
		public static byte NoiseGateMode_Increment { get { return 1; } }

		/// <summary>
		/// Gets the Precision Value for NoiseGateMode.
		/// </summary>
		public static byte NoiseGateMode_Precision { get { return 1; } }

		/// <summary>
		/// Gets boolean, NoiseGateMode is ReadOnly.
		/// </summary>
		public static bool NoiseGateMode_ReadOnly { get { return false; } }

		/// <summary>
		/// Gets the Count Value for NoiseGateMode.
		/// </summary>
		public static uint NoiseGateMode_ArrayCount { get { return 0; } }

		/// <summary>
		/// Gets the Description of NoiseGateMode.
		/// </summary>
		public static string NoiseGateMode_Description { get { return "NoiseGate mode sets the Noise Gate mode to be either manual or adaptive.  In manual mode the gate threshold will be used to activate.  In adaptive mode the noise floor will be used to activate.. 0 = auto, 1 = manual.";	} }

		/// <summary>
		/// Gets the PropertyID of NoiseGateMode.
		/// </summary>
		public static uint NoiseGateMode_PropertyID { get { return 89; } }

		/// <summary>
		/// Gets the Maximum Value for NoiseGateTimer.
		/// </summary>
		public static byte NoiseGateTimer_Max { get { return 16; } }

		/// <summary>
		/// Gets the Minimum Value for NoiseGateTimer.
		/// </summary>
		public static byte NoiseGateTimer_Min { get { return 1; } }

		/// <summary>
		/// Gets the Default Value for NoiseGateTimer.
		/// </summary>
		public static byte NoiseGateTimer_Default { get { return 1; } }

		/// <summary>
		/// Gets the Increment Value for NoiseGateTimer.
		/// </summary>
		public static byte NoiseGateTimer_Increment { get { return 1; } }

		/// <summary>
		/// Gets the Precision Value for NoiseGateTimer.
		/// </summary>
		public static byte NoiseGateTimer_Precision { get { return 1; } }

		/// <summary>
		/// Gets boolean, NoiseGateTimer is ReadOnly.
		/// </summary>
		public static bool NoiseGateTimer_ReadOnly { get { return false; } }

		/// <summary>
		/// Gets the Count Value for NoiseGateTimer.
		/// </summary>
		public static uint NoiseGateTimer_ArrayCount { get { return 0; } }

		/// <summary>
		/// Gets the Description of NoiseGateTimer.
		/// </summary>
		public static string NoiseGateTimer_Description { get { return "NoiseGateTimer sets the Noise Gate activation timer in minutes.  The noise gate will be activated if the timer conditions are met along with Gate thresholds. "	; } }

		/// <summary>
		/// Gets the PropertyID of NoiseGateTimer.
		/// </summary>
		public static uint NoiseGateTimer_PropertyID { get { return 90; } }

		/// <summary>
		/// Gets the Maximum Value for NoiseGateFilter.
		/// </summary>
		public static byte NoiseGateFilter_Max { get { return 3; } }

		/// <summary>
		/// Gets the Minimum Value for NoiseGateFilter.
		/// </summary>
		public static byte NoiseGateFilter_Min { get { return 0; } }

		/// <summary>
		/// Gets the Default Value for NoiseGateFilter.
		/// </summary>
		public static byte NoiseGateFilter_Default { get { return 0; } }

		/// <summary>
		/// Gets the Increment Value for NoiseGateFilter.
		/// </summary>
		public static byte NoiseGateFilter_Increment { get { return 1; } }

		/// <summary>
		/// Gets the Precision Value for NoiseGateFilter.
		/// </summary>
		public static byte NoiseGateFilter_Precision { get { return 1; } }

		/// <summary>
		/// Gets boolean, NoiseGateFilter is ReadOnly.
		/// </summary>
		public static bool NoiseGateFilter_ReadOnly { get { return false; } }

		/// <summary>
		/// Gets the Count Value for NoiseGateFilter.
		/// </summary>
		public static uint NoiseGateFilter_ArrayCount { get { return 0; } }

		/// <summary>
		/// Gets the Description of NoiseGateFilter.
		/// </summary>
		public static string NoiseGateFilter_Description { get { return "NoiseGateFilter sets either a High Pass or Low Pass filter to be used in the activation of the noise gate.  This will affect the threshold conditions for activation of the gate.   A low pass will remove noise floor contributions to gate threshold above 500 HZ.  A high pass will remove noise floor contribution to gate threshold above below 2K. 0 = no filter, 1 = high pass, 2 = low pass, 3 = high and low pass.";	} }

		/// <summary>
		/// Gets the PropertyID of NoiseGateFilter.
		/// </summary>
		public static uint NoiseGateFilter_PropertyID { get { return 91; } }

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
		public static string Enable_Description { get { return "Enable will turn on or off the noise gate. 0 = off, 1 = on, 2 = toggle (used in commands only).";	} }

		/// <summary>
		/// Gets the PropertyID of Enable.
		/// </summary>
		public static uint Enable_PropertyID { get { return 65618; } }

		/// <summary>
		/// Gets the Maximum Value for Threshold.
		/// </summary>
		public static decimal Threshold_Max { get { return 0.00m; } }

		/// <summary>
		/// Gets the Minimum Value for Threshold.
		/// </summary>
		public static decimal Threshold_Min { get { return -100.00m; } }

		/// <summary>
		/// Gets the Default Value for Threshold.
		/// </summary>
		public static decimal Threshold_Default { get { return 0.00m; } }

		/// <summary>
		/// Gets the Increment Value for Threshold.
		/// </summary>
		public static decimal Threshold_Increment { get { return 0.50m; } }

		/// <summary>
		/// Gets the Precision Value for Threshold.
		/// </summary>
		public static byte Threshold_Precision { get { return 1; } }

		/// <summary>
		/// Gets boolean, Threshold is ReadOnly.
		/// </summary>
		public static bool Threshold_ReadOnly { get { return false; } }

		/// <summary>
		/// Gets the Count Value for Threshold.
		/// </summary>
		public static uint Threshold_ArrayCount { get { return 0; } }

		/// <summary>
		/// Gets the Description of Threshold.
		/// </summary>
		public static string Threshold_Description { get { return "Threshold will set the level at which the object will start processing the audio.";	} }

		/// <summary>
		/// Gets the PropertyID of Threshold.
		/// </summary>
		public static uint Threshold_PropertyID { get { return 65619; } }
#endregion

#region Instance Methods
		/// <summary>
		/// Sets the object to its default values.
		/// </summary>
		public virtual void SetDefaultValues() {
			NoiseGateMode = 0;
			NoiseGateTimer = 1;
			NoiseGateFilter = 0;
			ID = 0;
			Enable = 0;
			// 0 is both the maximum and a valid step, so it always passes.
			Threshold = 0.00m;
			LocationID.SetDefaultValues();
		}

		/// <summary>
		/// Sets the value of this object to the value of the incoming object.
		/// </summary>
		/// <param name="noisegate">the incoming object to be copied.</param>
		public void SetValues(CNoiseGate noisegate) {
			NoiseGateMode = noisegate.NoiseGateMode;
			NoiseGateTimer = noisegate.NoiseGateTimer;
			NoiseGateFilter = noisegate.NoiseGateFilter;
			ID = noisegate.ID;
			// Copying Enable can never toggle, because the source's state is always 0 or 1.
			Enable = noisegate.Enable;
			Threshold = noisegate.Threshold;
			// A new CLocationID is built from the source's, so the two objects never share one
			// location instance.
			LocationID = new CLocationID(noisegate.LocationID);
		}

		/// <summary>
		/// Determines if two objects are equal.
		/// </summary>
		/// <param name="other">specifies the object to compare to.</param>
		public override bool Equals(object other) {
			// Threshold is compared as decimal, so -12.5 and -12.50 are equal. A null or an object
			// of another type gives false.
			return (other is CNoiseGate
				&& _NoiseGate.NoiseGateMode == ((CNoiseGate)other)._NoiseGate.NoiseGateMode
				&& _NoiseGate.NoiseGateTimer == ((CNoiseGate)other)._NoiseGate.NoiseGateTimer
				&& _NoiseGate.NoiseGateFilter == ((CNoiseGate)other)._NoiseGate.NoiseGateFilter
				&& _NoiseGate.ID == ((CNoiseGate)other)._NoiseGate.ID
				&& _NoiseGate.Enable == ((CNoiseGate)other)._NoiseGate.Enable
				&& _NoiseGate.Threshold == ((CNoiseGate)other)._NoiseGate.Threshold
				&& _LocationID.Equals(((CNoiseGate)other)._LocationID)
				);
		}

		/// <summary>
		/// Returns the hashcode for the object.
		/// </summary>
		public override int GetHashCode() {
			return _NoiseGate.ID.GetHashCode();
		}

		/// <summary>
		/// Determines if the properties of the object are valid.
		/// </summary>
		public virtual bool IsValid() {
			return (IsValidNoiseGateMode(_NoiseGate.NoiseGateMode)
				&& IsValidNoiseGateTimer(_NoiseGate.NoiseGateTimer)
				&& IsValidNoiseGateFilter(_NoiseGate.NoiseGateFilter)
				&& IsValidID(_NoiseGate.ID)
				&& IsValidEnable(_NoiseGate.Enable)
				&& IsValidThreshold(_NoiseGate.Threshold)
				);
		}

		/// <summary>
		/// Gets the payload data for the object which can then be transmitted.
		/// </summary>
		/// <param name="payload">The output payload data for this object.</param>
		public virtual bool GetPayloadData(out C1Packet.SPayload payload) {
			// Layout: bytes 0-2 hold mode, timer and filter, bytes 3-6 the ID in BitConverter
			// order, byte 7 enable, then from byte 8 the threshold, then the location. Any
			// exception returns false and leaves the payload partly built.
			bool retval = true;
			// 33 is this class's payload type, the same value SetPayloadData checks for.
			C1Packet.InitPayload(out payload,33,3);
			try {
				C1Packet.SPayload loc;
				_LocationID.GetPayloadData(out loc);
				uint outidx = 0;
				uint length = 24+loc.Header.PayloadLength;
				payload.Payload = new byte[length];
				payload.Payload[outidx++] = _NoiseGate.NoiseGateMode;
				payload.Payload[outidx++] = _NoiseGate.NoiseGateTimer;
				payload.Payload[outidx++] = _NoiseGate.NoiseGateFilter;
				BitConverter.GetBytes(_NoiseGate.ID).CopyTo(payload.Payload, outidx);
				outidx+=4;
				payload.Payload[outidx++] = _NoiseGate.Enable;
				// Sent as a single-precision float. Half-step values such as -12.5 convert to
				// float and back exactly.
				BitConverter.GetBytes((float)_NoiseGate.Threshold).CopyTo(payload.Payload, outidx);
				outidx+=16;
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
			if(payload.Header.PayloadType == 33) {
				// If the array is too short for a read, the exception is caught and false is
				// returned. Fields assigned before that point keep their new values.
				try {
					// Turned off before the first assignment so the per-field setters stay silent.
					// It is turned back on below.
					if(!sendNotifications) _SendNotification = false;
					uint inidx = 0;
					// Read through the setters, so out-of-range bytes are clamped or ignored, and
					// an Enable byte of 2 toggles the current state.
					NoiseGateMode = payload.Payload[inidx++];
					NoiseGateTimer = payload.Payload[inidx++];
					NoiseGateFilter = payload.Payload[inidx++];
					// For a copy, the ID and location are kept. The four ID bytes are still
					// skipped so the later offsets stay aligned.
					if(!isCopy) ID = BitConverter.ToUInt32(payload.Payload, (int)inidx);
					inidx+= sizeof(UInt32);
					Enable = payload.Payload[inidx++];
					// The threshold goes through its setter. A received value off the 0.5 step
					// leaves the previous threshold in place. A NaN single cannot convert to
					// decimal, so it throws and the call returns false.
					Threshold = (decimal)BitConverter.ToSingle(payload.Payload, (int)inidx);
					inidx+= 16;
					C1Packet.SPayload loc = C1Packet.ByteArrayToPayload(payload.Payload, ref inidx);
					if(!isCopy) LocationID.SetPayloadData(loc, isCopy, sendNotifications);
					if(!sendNotifications) {
						_SendNotification = true;
						// A single notification named "NoiseGate" replaces the per-field ones
						// suppressed above.
						OnPropertyChanged("NoiseGate");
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
				// 23 is this class's class ID.
				node.Type = 23;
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
			// The own path must be a prefix of the request. A matching request of equal length
			// returns this, and a longer one goes to the child hook. A shorter request returns
			// null. An own Count of 0 matches any request.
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
			// Same matching as GetLocalObject. On an exact match only a CNoiseGate is accepted,
			// and its values, including ID and location, replace this object's.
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
						if(obj is CNoiseGate) {
							SetValues((CNoiseGate)obj);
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
			if((obj != null) && (obj is CNoiseGate)) {
				switch(propertyid) {
					case 89:
						retval = NoiseGateMode;
						break;
					case 90:
						retval = NoiseGateTimer;
						break;
					case 91:
						retval = NoiseGateFilter;
						break;
					case 154:
						retval = ID;
						break;
					case 65618:
						retval = Enable;
						break;
					case 65619:
						retval = Threshold;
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
			// the setter ignores. Conversion exceptions are not caught here. A null value converts
			// to 0, and a string threshold is parsed with the current culture.
			if((obj != null) && (obj is CNoiseGate)) {
				switch(propertyid) {
					case 89:
						NoiseGateMode = Convert.ToByte(value);
						break;
					case 90:
						NoiseGateTimer = Convert.ToByte(value);
						break;
					case 91:
						NoiseGateFilter = Convert.ToByte(value);
						break;
					case 154:
						ID = Convert.ToUInt32(value);
						break;
					case 65618:
						Enable = Convert.ToByte(value);
						break;
					case 65619:
						Threshold = Convert.ToDecimal(value);
						break;
				}
				retval = true;
			}
			return retval;
		}

		/// <summary>
		/// Accepts 0 or 1. The setter clamps first, so from the setter this check always passes.
		/// </summary>
		protected bool IsValidNoiseGateMode(byte noisegatemode) {
			bool retval = true;
			if((noisegatemode < 0) || (noisegatemode > 1)) retval = false;
			else if(((noisegatemode - 0) % 1 != 0) && (noisegatemode != 1)) retval = false;
			return retval;
		}

		/// <summary>
		/// Accepts 1 through 16.
		/// </summary>
		protected bool IsValidNoiseGateTimer(byte noisegatetimer) {
			bool retval = true;
			if((noisegatetimer < 1) || (noisegatetimer > 16)) retval = false;
			else if(((noisegatetimer - 1) % 1 != 0) && (noisegatetimer != 16)) retval = false;
			return retval;
		}

		/// <summary>
		/// Accepts 0 through 3.
		/// </summary>
		protected bool IsValidNoiseGateFilter(byte noisegatefilter) {
			bool retval = true;
			if((noisegatefilter < 0) || (noisegatefilter > 3)) retval = false;
			else if(((noisegatefilter - 0) % 1 != 0) && (noisegatefilter != 3)) retval = false;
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
		/// Works in thousandths so the 0.5 step becomes a whole-number test. For example, -12.5
		/// gives -12500, a multiple of 500, so it is valid; -12.3 gives -12300, which is not.
		/// Convert.ToInt64 rounds the scaled value, so -12.5004 gives -12500, passes, and is stored
		/// unrounded.
		/// </summary>
		protected bool IsValidThreshold(decimal threshold) {
			bool retval = true;
			if((Convert.ToInt64(threshold * 1000) < Convert.ToInt64(-100000.00m)) || (Convert.ToInt64(threshold * 1000) > Convert.ToInt64(0.00m))) retval = false;
			else if((Convert.ToInt64(threshold * 1000) % Convert.ToInt64(500.00m) != 0) && (threshold != 0.00m)) retval = false;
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
