/*
 * Holds one device resource record: a name, several numeric identifiers, an enabled flag, extra
 * opaque bytes and a location path. Each value is exposed as a validated property that raises
 * PropertyChanged. Values come in through the property setters, through SetValues copies, through
 * SetPayloadData parsing a type-67 byte payload, or through SetValue keyed by numeric property
 * IDs. GetPayloadData writes the same fields back out in the same order. SetLocationNodes builds
 * the path in LocationID, and GetLocalObject, SetLocalObject, GetValue and SetValue use it to
 * decide whether a request addresses this object or a child handled by an override. Every change
 * event passes through OnPropertyChanged, which SetPayloadData can mute through the shared
 * _SendNotification flag so that one event follows a bulk load.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Sockets;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Text;

namespace NorvaVex
{
    /// <summary>
    /// Derived types extend location addressing through GetLocalObjectFromChild and
    /// SetLocalObjectToChild. In this class those return null and false, so a plain instance only
    /// answers requests for its own exact location.
    /// </summary>
    public class CDeviceResource : IRRoomRObj, INotifyPropertyChanged
    {

        #region Members
		
        /// <summary>
        /// Plain storage for every value except the location. The wire format is written field by
        /// field in GetPayloadData and is not taken from this struct's memory layout.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack=1, CharSet=CharSet.Auto)]
        private struct SDeviceResource
        {
            // Name is the user defined name that will be given to an object.
			public string Name;
            // ID is a value that will uniquely identify an object.
			public UInt32 ID;
            // PropertyID will hold the enumeration for a property or overridden property.
			public UInt32 PropertyID;
            // FutureData will hold envelopes of a version newer than the current version of object that contains this data so there is no data loss
			public byte[] FutureData;
            // FutureDataLength is the length of the data that is contained within FutureData.
			public UInt32 FutureDataLength;
            // ID is a value that will uniquely identify an object.
			public UInt32 DevicePoolResourceID;
            // ID is a value that will uniquely identify an object.
			public UInt32 SubroomID;
            // Enumeration --DevResType
			public UInt16 DeviceResourceType;
            // Product ID of the host device
			public UInt32 DeviceProductID;
            // Index of the resource (ProcBlock, Gating Group or Fader) in the host device
			public UInt32 Index;
            // Is this device resource enabled or not
			public bool IsEnabled;
			/// <summary>
			/// Has no description text, since IDofDevice_Description returns an empty string. It is
			/// written as the last fixed-size field, two bytes, just before the location payload.
			/// </summary>
			public UInt16 IDofDevice;
        }

        /// <summary>
        /// Equals, IsValid and GetPayloadData read these fields directly, and SetValues writes
        /// FutureData here directly. Those paths skip the property setters' validation and events.
        /// </summary>
        private SDeviceResource _DeviceResource;
		/// <summary>
		/// Created up front so LocationID can be used straight after construction. SetValues later
		/// replaces it with a new instance built from the source's location, so two objects never
		/// hold the same one after a copy.
		/// </summary>
		private CLocationID _LocationID = new CLocationID();
		
        // Temporary value used for setting device one value at a time
        private bool _SendNotification = true;
		
        #endregion

        #region Construction / Destruction

        public CDeviceResource()
        {
            
			// Name and FutureData get non-null values here, before the virtual SetDefaultValues
			// runs. GetPayloadData and SetValues read FutureData.Length, and the Name setter never
			// accepts null. These assignments therefore leave both fields usable even when an
			// override assigns different defaults.
			_DeviceResource.Name = string.Empty;
			_DeviceResource.FutureDataLength = 0;
			_DeviceResource.FutureData = new byte[_DeviceResource.FutureDataLength];
			// No handler can be attached yet during construction, so the events these setters
			// raise reach nobody.
			SetDefaultValues();
        }

        /// <summary>
        /// The default constructor runs first, so every field holds its default before SetValues
        /// copies the source over it. A null source throws NullReferenceException inside SetValues.
        /// </summary>
        public CDeviceResource(CDeviceResource deviceresource) : this()
        {
            SetValues(deviceresource);
        }

        ~CDeviceResource() { }

        #endregion

        #region Properties

        public string Name
        {
            get { return _DeviceResource.Name; }
            // Every property below follows this setter pattern: validate, store, then raise
            // PropertyChanged with the property name. A rejected value is dropped silently, with
            // no exception and no event. An accepted value raises the event even when it equals
            // the stored one. For Name, a null value or one longer than 256 characters is
            // rejected, while an empty string is accepted.
            set { 
                string tempValue = value;
                if (IsValidName(tempValue))
                {
                    _DeviceResource.Name = tempValue;
                    OnPropertyChanged("Name");
                }
            }
        }

        /// <summary>
        /// Each property has a set of static metadata getters like these. The *_Max values mirror
        /// the limits that the setters and IsValid* methods enforce, for example 256 characters
        /// here. Each *_PropertyID value is the key that GetValue and SetValue switch on, which is
        /// 0 for Name.
        /// </summary>
        public static uint Name_Max { get { return 256; } }

        public static uint Name_Min { get { return 0; } }

        public static uint Name_Default { get { return 1; } }

        public static uint Name_Increment { get { return 1; } }

        public static byte Name_Precision { get { return 1;} }

        public static bool Name_ReadOnly { get { return false;} }

        public static uint Name_ArrayCount { get { return 0;} }

        public static string Name_Description { get { return "Name is the user defined name that will be given to an object.";} }

        public static uint Name_PropertyID { get { return 0;} }

        public UInt32 ID
        {
            get { return _DeviceResource.ID; }
            set { 
                UInt32 tempValue = value;
                if(tempValue > UInt32.MaxValue)
                    tempValue = UInt32.MaxValue;
                if(tempValue < 0)
                    tempValue = 0;
                // IsValidID accepts every UInt32. Any value assigned here is therefore stored and
                // raises the ID event.
                if (IsValidID(tempValue))
                {
                    _DeviceResource.ID = tempValue;
                    OnPropertyChanged("ID");
                }
            }
        }

        public static uint ID_Max { get { return UInt32.MaxValue; } }

        public static uint ID_Min { get { return 0; } }

        public static uint ID_Default { get { return 0; } }

        public static uint ID_Increment { get { return 1; } }

        public static byte ID_Precision { get { return 1;} }

        public static bool ID_ReadOnly { get { return false;} }

        public static uint ID_ArrayCount { get { return 0;} }

        public static string ID_Description { get { return "ID is a value that will uniquely identify an object.";} }

        public static uint ID_PropertyID { get { return 154;} }

        public UInt32 PropertyID
        {
            get { return _DeviceResource.PropertyID; }
            set { 
                UInt32 tempValue = value;
                if(tempValue > UInt32.MaxValue)
                    tempValue = UInt32.MaxValue;
                if(tempValue < 0)
                    tempValue = 0;
                if (IsValidPropertyID(tempValue))
                {
                    _DeviceResource.PropertyID = tempValue;
                    OnPropertyChanged("PropertyID");
                }
            }
        }

        public static uint PropertyID_Max { get { return UInt32.MaxValue; } }

        public static uint PropertyID_Min { get { return 0; } }

        public static uint PropertyID_Default { get { return 0; } }

        public static uint PropertyID_Increment { get { return 1; } }

        public static byte PropertyID_Precision { get { return 1;} }

        public static bool PropertyID_ReadOnly { get { return false;} }

        public static uint PropertyID_ArrayCount { get { return 0;} }

        public static string PropertyID_Description { get { return "PropertyID will hold the enumeration for a property or overridden property.";} }

        public static uint PropertyID_PropertyID { get { return 158;} }

        public byte[] FutureData
        {
            get { return _DeviceResource.FutureData; }
            set { 
                byte[] tempValue = value;
                // IsValidFutureData rejects an array longer than the currently stored
                // FutureDataLength, so raise FutureDataLength first when growing the data.
                // Example: with FutureDataLength 4, a 5-byte array is ignored; after
                // FutureDataLength is set to 5, the same array is accepted. A null array throws
                // NullReferenceException inside the validator.
                if (IsValidFutureData(tempValue))
                {
                    // Stores the caller's array itself, not a copy. Later changes the caller makes
                    // to that array show through FutureData without any event.
                    _DeviceResource.FutureData = tempValue;
                    OnPropertyChanged("FutureData");
                }
            }
        }

        /// <summary>
        /// The same cap that the FutureDataLength setter clamps to and that IsValidFutureData
        /// checks against.
        /// </summary>
        public static uint FutureData_Max { get { return 20971520; } }

        public static uint FutureData_Min { get { return 0; } }

        public static uint FutureData_Default { get { return 0; } }

        public static uint FutureData_Increment { get { return 1; } }

        public static byte FutureData_Precision { get { return 1;} }

        public static bool FutureData_ReadOnly { get { return false;} }

        public static uint FutureData_ArrayCount { get { return 0;} }

        public static string FutureData_Description { get { return "FutureData will hold envelopes of a version newer than the current version of object that contains this data so there is no data loss";} }

        public static uint FutureData_PropertyID { get { return 203;} }

        public UInt32 FutureDataLength
        {
            get { return _DeviceResource.FutureDataLength; }
            set { 
                UInt32 tempValue = value;
                // Over-large values are clamped rather than rejected: assigning 30000000 stores
                // 20971520, which the validator then accepts. Lowering the length does not trim
                // FutureData, so the stored array can end up longer than the stored length. In
                // that case IsValid returns false.
                if(tempValue > 20971520)
                    tempValue = 20971520;
                if(tempValue < 0)
                    tempValue = 0;
                if (IsValidFutureDataLength(tempValue))
                {
                    _DeviceResource.FutureDataLength = tempValue;
                    OnPropertyChanged("FutureDataLength");
                }
            }
        }

        public static uint FutureDataLength_Max { get { return 20971520; } }

        public static uint FutureDataLength_Min { get { return 0; } }

        public static uint FutureDataLength_Default { get { return 0; } }

        public static uint FutureDataLength_Increment { get { return 1; } }

        public static byte FutureDataLength_Precision { get { return 1;} }

        public static bool FutureDataLength_ReadOnly { get { return false;} }

        public static uint FutureDataLength_ArrayCount { get { return 0;} }

        public static string FutureDataLength_Description { get { return "FutureDataLength is the length of the data that is contained within FutureData.";} }

        public static uint FutureDataLength_PropertyID { get { return 204;} }

        public UInt32 DevicePoolResourceID
        {
            get { return _DeviceResource.DevicePoolResourceID; }
            set { 
                UInt32 tempValue = value;
                if(tempValue > UInt32.MaxValue)
                    tempValue = UInt32.MaxValue;
                if(tempValue < 0)
                    tempValue = 0;
                if (IsValidDevicePoolResourceID(tempValue))
                {
                    _DeviceResource.DevicePoolResourceID = tempValue;
                    OnPropertyChanged("DevicePoolResourceID");
                }
            }
        }

        public static uint DevicePoolResourceID_Max { get { return UInt32.MaxValue; } }

        public static uint DevicePoolResourceID_Min { get { return 0; } }

        public static uint DevicePoolResourceID_Default { get { return 0; } }

        public static uint DevicePoolResourceID_Increment { get { return 1; } }

        public static byte DevicePoolResourceID_Precision { get { return 1;} }

        public static bool DevicePoolResourceID_ReadOnly { get { return false;} }

        public static uint DevicePoolResourceID_ArrayCount { get { return 0;} }

        public static string DevicePoolResourceID_Description { get { return "ID is a value that will uniquely identify an object.";} }

        public static uint DevicePoolResourceID_PropertyID { get { return 65758;} }

        public UInt32 SubroomID
        {
            get { return _DeviceResource.SubroomID; }
            set { 
                UInt32 tempValue = value;
                if(tempValue > UInt32.MaxValue)
                    tempValue = UInt32.MaxValue;
                if(tempValue < 0)
                    tempValue = 0;
                if (IsValidSubroomID(tempValue))
                {
                    _DeviceResource.SubroomID = tempValue;
                    OnPropertyChanged("SubroomID");
                }
            }
        }

        public static uint SubroomID_Max { get { return UInt32.MaxValue; } }

        public static uint SubroomID_Min { get { return 0; } }

        public static uint SubroomID_Default { get { return 0; } }

        public static uint SubroomID_Increment { get { return 1; } }

        public static byte SubroomID_Precision { get { return 1;} }

        public static bool SubroomID_ReadOnly { get { return false;} }

        public static uint SubroomID_ArrayCount { get { return 0;} }

        public static string SubroomID_Description { get { return "ID is a value that will uniquely identify an object.";} }

        public static uint SubroomID_PropertyID { get { return 65759;} }

        public UInt16 DeviceResourceType
        {
            get { return _DeviceResource.DeviceResourceType; }
            set { 
                UInt16 tempValue = value;
                if(tempValue > 65535)
                    tempValue = 65535;
                if(tempValue < 0)
                    tempValue = 0;
                if (IsValidDeviceResourceType(tempValue))
                {
                    _DeviceResource.DeviceResourceType = tempValue;
                    OnPropertyChanged("DeviceResourceType");
                }
            }
        }

        public static ushort DeviceResourceType_Max { get { return 65535; } }

        public static ushort DeviceResourceType_Min { get { return 0; } }

        public static ushort DeviceResourceType_Default { get { return 0; } }

        public static ushort DeviceResourceType_Increment { get { return 1; } }

        public static byte DeviceResourceType_Precision { get { return 1;} }

        public static bool DeviceResourceType_ReadOnly { get { return false;} }

        public static uint DeviceResourceType_ArrayCount { get { return 0;} }

        public static string DeviceResourceType_Description { get { return "Enumeration --DevResType";} }

        public static uint DeviceResourceType_PropertyID { get { return 65760;} }

        public UInt32 DeviceProductID
        {
            get { return _DeviceResource.DeviceProductID; }
            set { 
                UInt32 tempValue = value;
                // DeviceProductID is a UInt32 but is capped at 65535 here. Assigning 70000 stores
                // 65535 and raises the event, so through this setter the validator never sees a
                // value above the cap.
                if(tempValue > 65535)
                    tempValue = 65535;
                if(tempValue < 0)
                    tempValue = 0;
                if (IsValidDeviceProductID(tempValue))
                {
                    _DeviceResource.DeviceProductID = tempValue;
                    OnPropertyChanged("DeviceProductID");
                }
            }
        }

        public static uint DeviceProductID_Max { get { return 65535; } }

        public static uint DeviceProductID_Min { get { return 0; } }

        public static uint DeviceProductID_Default { get { return 0; } }

        public static uint DeviceProductID_Increment { get { return 1; } }

        public static byte DeviceProductID_Precision { get { return 1;} }

        public static bool DeviceProductID_ReadOnly { get { return false;} }

        public static uint DeviceProductID_ArrayCount { get { return 0;} }

        public static string DeviceProductID_Description { get { return "Product ID of the host device";} }

        public static uint DeviceProductID_PropertyID { get { return 65934;} }

        public UInt32 Index
        {
            get { return _DeviceResource.Index; }
            set { 
                UInt32 tempValue = value;
                // Uses the same 65535 clamp as DeviceProductID, even though Index is stored and
                // serialized as four bytes.
                if(tempValue > 65535)
                    tempValue = 65535;
                if(tempValue < 0)
                    tempValue = 0;
                if (IsValidIndex(tempValue))
                {
                    _DeviceResource.Index = tempValue;
                    OnPropertyChanged("Index");
                }
            }
        }

        public static uint Index_Max { get { return 65535; } }

        public static uint Index_Min { get { return 0; } }

        public static uint Index_Default { get { return 0; } }

        public static uint Index_Increment { get { return 1; } }

        public static byte Index_Precision { get { return 1;} }

        public static bool Index_ReadOnly { get { return false;} }

        public static uint Index_ArrayCount { get { return 0;} }

        public static string Index_Description { get { return "Index of the resource (ProcBlock, Gating Group or Fader) in the host device";} }

        public static uint Index_PropertyID { get { return 65935;} }

        public bool IsEnabled
        {
            get { return _DeviceResource.IsEnabled; }
            set { 
                bool tempValue = value;
                // IsValidIsEnabled returns true for both values, so every assignment is stored and
                // announced.
                if (IsValidIsEnabled(tempValue))
                {
                    _DeviceResource.IsEnabled = tempValue;
                    OnPropertyChanged("IsEnabled");
                }
            }
        }

        public static bool IsEnabled_Max { get { return true; } }

        public static bool IsEnabled_Min { get { return false; } }

        public static bool IsEnabled_Default { get { return false; } }

        public static bool IsEnabled_Increment { get { return true; } }

        public static byte IsEnabled_Precision { get { return 1;} }

        public static bool IsEnabled_ReadOnly { get { return false;} }

        public static uint IsEnabled_ArrayCount { get { return 0;} }

        public static string IsEnabled_Description { get { return "Is this device resource enabled or not";} }

        public static uint IsEnabled_PropertyID { get { return 65948;} }

        public UInt16 IDofDevice
        {
            get { return _DeviceResource.IDofDevice; }
            set { 
                UInt16 tempValue = value;
                if(tempValue > 65535)
                    tempValue = 65535;
                if(tempValue < 0)
                    tempValue = 0;
                if (IsValidIDofDevice(tempValue))
                {
                    _DeviceResource.IDofDevice = tempValue;
                    OnPropertyChanged("IDofDevice");
                }
            }
        }

        public static ushort IDofDevice_Max { get { return 65535; } }

        public static ushort IDofDevice_Min { get { return 0; } }

        public static ushort IDofDevice_Default { get { return 0; } }

        public static ushort IDofDevice_Increment { get { return 1; } }

        public static byte IDofDevice_Precision { get { return 1;} }

        public static bool IDofDevice_ReadOnly { get { return false;} }

        public static uint IDofDevice_ArrayCount { get { return 0;} }

        public static string IDofDevice_Description { get { return "";} }

        public static uint IDofDevice_PropertyID { get { return 66047;} }

        public CLocationID LocationID
        {
            get { return _LocationID; }
            // Replaces the reference with no validation and no PropertyChanged event. SetValues
            // uses this to install its new location instance.
            set { _LocationID = value; }
        }

        #endregion

        #region Methods

        public virtual void SetDefaultValues()
        {
            // Set member variables to default
            this.Name = "";
            this.ID = 0;
            this.PropertyID = 0;
            // The empty array is assigned before FutureDataLength is zeroed. A zero-length array
            // passes IsValidFutureData whatever the stored length is, so this assignment is never
            // rejected.
            this.FutureData = new byte[0];
            this.FutureDataLength = 0;
            this.DevicePoolResourceID = 0;
            this.SubroomID = 0;
            this.DeviceResourceType = 0;
            this.DeviceProductID = 0;
            this.Index = 0;
            this.IsEnabled = false;
            this.IDofDevice = 0;
            
            // Resets the existing location object in place instead of creating a new one.
            this.LocationID.SetDefaultValues();
        }

        public void SetValues(CDeviceResource deviceresource)
        {
            // Set member variables to same as those in another
            // DeviceResource
                this.Name = deviceresource.Name;
                this.ID = deviceresource.ID;
                this.PropertyID = deviceresource.PropertyID;
                // FutureData is copied into a fresh array and written straight to the field,
                // skipping IsValidFutureData. That validator could otherwise reject the source's
                // array, because this object's FutureDataLength has not been copied yet. The fresh
                // array also keeps the two objects from sharing one buffer. No FutureData event is
                // raised for this step.
                this._DeviceResource.FutureData = new byte[deviceresource.FutureData.Length];
                deviceresource.FutureData.CopyTo(this.FutureData, 0);
                // Copied after the array, so FutureDataLength ends up equal to the source's value
                // even when the source's array length differs from it.
                this.FutureDataLength = deviceresource.FutureDataLength;
                this.DevicePoolResourceID = deviceresource.DevicePoolResourceID;
                this.SubroomID = deviceresource.SubroomID;
                this.DeviceResourceType = deviceresource.DeviceResourceType;
                this.DeviceProductID = deviceresource.DeviceProductID;
                this.Index = deviceresource.Index;
                this.IsEnabled = deviceresource.IsEnabled;
                this.IDofDevice = deviceresource.IDofDevice;
                // A new CLocationID built from the source's, so the two objects do not hold the
                // same location instance afterwards.
                this.LocationID = new CLocationID(deviceresource.LocationID);
        }

        public override bool Equals(object other)
        {
            // Two CDeviceResource objects are the same IF Name == and
            // ID == and PropertyID == and FutureDataLength == and
            // DevicePoolResourceID == and SubroomID == and
            // DeviceResourceType == and DeviceProductID == and Index ==
            // and IsEnabled == and IDofDevice == and
            // LocationID.Equals(other.LocationID).
            bool ret_val = false;
        
            // Anything that is not a CDeviceResource, including null, gives false. An instance of
            // a derived type still passes this test.
            if (other is CDeviceResource)
            {
                // FutureData contents are not compared, only FutureDataLength. Two objects with
                // equal lengths but different bytes therefore count as equal. Name uses string ==,
                // which is ordinal and case-sensitive, and the location comparison depends on
                // CLocationID.Equals.
                if ((this._DeviceResource.Name == ((CDeviceResource)other)._DeviceResource.Name) &&
                    (this._DeviceResource.ID == ((CDeviceResource)other)._DeviceResource.ID) &&
                    (this._DeviceResource.PropertyID == ((CDeviceResource)other)._DeviceResource.PropertyID) &&
                    (this._DeviceResource.FutureDataLength == ((CDeviceResource)other)._DeviceResource.FutureDataLength) &&
                    (this._DeviceResource.DevicePoolResourceID == ((CDeviceResource)other)._DeviceResource.DevicePoolResourceID) &&
                    (this._DeviceResource.SubroomID == ((CDeviceResource)other)._DeviceResource.SubroomID) &&
                    (this._DeviceResource.DeviceResourceType == ((CDeviceResource)other)._DeviceResource.DeviceResourceType) &&
                    (this._DeviceResource.DeviceProductID == ((CDeviceResource)other)._DeviceResource.DeviceProductID) &&
                    (this._DeviceResource.Index == ((CDeviceResource)other)._DeviceResource.Index) &&
                    (this._DeviceResource.IsEnabled == ((CDeviceResource)other)._DeviceResource.IsEnabled) &&
                    (this._DeviceResource.IDofDevice == ((CDeviceResource)other)._DeviceResource.IDofDevice) &&
                    (this._LocationID.Equals(((CDeviceResource)other)._LocationID)))
                {
                    ret_val = true;
                }
            }

            return ret_val;
        }

        public override int GetHashCode()
        {
            // Hashes only ID, which Equals also compares, so equal objects always share a hash.
            // Objects that differ only in other fields collide. Changing ID changes the hash, so
            // an object stored as a key in a hashed collection must not have its ID changed there.
            return this._DeviceResource.ID.GetHashCode();
        }
        
        public override string ToString()
        {
            string ret_val = Name;
            // With an empty Name, this falls back to the base type's ToString, so the result is
            // never an empty string from this branch.
            if (ret_val == String.Empty)
            {
                ret_val = base.ToString();
            }
            return ret_val;
        }
    
        /// <summary>
        /// Re-runs each validator over the stored fields. The FutureData check compares against the
        /// stored FutureDataLength, so an object whose array is longer than its recorded length,
        /// for instance after FutureDataLength was lowered, reports false.
        /// </summary>
        public virtual bool IsValid()
        {
            // Currently returns the logical AND of all validation functions
            return (IsValidName(this._DeviceResource.Name) &&
                    IsValidID(this._DeviceResource.ID) &&
                    IsValidPropertyID(this._DeviceResource.PropertyID) &&
                    IsValidFutureData(this._DeviceResource.FutureData) &&
                    IsValidFutureDataLength(this._DeviceResource.FutureDataLength) &&
                    IsValidDevicePoolResourceID(this._DeviceResource.DevicePoolResourceID) &&
                    IsValidSubroomID(this._DeviceResource.SubroomID) &&
                    IsValidDeviceResourceType(this._DeviceResource.DeviceResourceType) &&
                    IsValidDeviceProductID(this._DeviceResource.DeviceProductID) &&
                    IsValidIndex(this._DeviceResource.Index) &&
                    IsValidIsEnabled(this._DeviceResource.IsEnabled) &&
                    IsValidIDofDevice(this._DeviceResource.IDofDevice));
        }

        public virtual bool GetPayloadData(out C1Packet.SPayload payload)
        {
            bool ret_val = true;
            uint current_loc = 0;
            C1Packet.SPayload temp0;
            C1Packet.SPayload temp1;
            C1Packet.SPayload temp9;

            // Type 67 is the same value that SetPayloadData requires, so output from this method
            // can be parsed back by it.
            C1Packet.InitPayload(out payload, 67, 6);
            
            try
            {
                //IString has no sUint
                temp0 = C1Packet.CreateStringPayload(_DeviceResource.Name, 0);

                //IArray is the parent of CFutureData
                C1Packet.InitPayload(out temp1, 9, sizeof(byte));
                // The nested type-9 payload carries the FutureData array. Its Header.PayloadLength
                // is read in the size sum below only after CalculatePayloadLength has run on it.
                temp1.Payload = _DeviceResource.FutureData;
                C1Packet.CalculatePayloadLength(ref temp1);

                // The location is serialized as the third nested payload and is written last.
                LocationID.GetPayloadData(out temp9);
                // The total is the three nested payload lengths plus 33 bytes of fixed fields: 4
                // ID, 4 PropertyID, 4 FutureDataLength, 4 DevicePoolResourceID, 4 SubroomID, 2
                // DeviceResourceType, 4 DeviceProductID, 4 Index, 1 IsEnabled and 2 IDofDevice.
                // Example: nested lengths of 10, 8 and 20 give a 71-byte buffer. The cursor
                // advances by each Header.PayloadLength, so this relies on PayloadToByteArray
                // producing exactly that many bytes.
                UInt32 payloadsize = 
                    temp0.Header.PayloadLength + 
                    sizeof(UInt32) + sizeof(uint) + 
                    temp1.Header.PayloadLength + 
                    sizeof(UInt32) + sizeof(UInt32) + sizeof(UInt32) + sizeof(ushort) + sizeof(UInt32) + sizeof(UInt32) + sizeof(bool) + sizeof(ushort) + 
                    temp9.Header.PayloadLength;
                payload.Payload = new byte[payloadsize];

                C1Packet.PayloadToByteArray(temp0).CopyTo(payload.Payload, current_loc);
                current_loc += temp0.Header.PayloadLength;

                // BitConverter writes in the machine's byte order. SetPayloadData reads with
                // BitConverter too, so both sides must run with the same order.
                BitConverter.GetBytes(_DeviceResource.ID).CopyTo(payload.Payload, current_loc);
                current_loc += sizeof(UInt32);

                BitConverter.GetBytes(_DeviceResource.PropertyID).CopyTo(payload.Payload, current_loc);
                current_loc += sizeof(uint);

                // FutureData sits between PropertyID and FutureDataLength. SetPayloadData reads in
                // exactly this order, so any reordering here must be mirrored there.
                C1Packet.PayloadToByteArray(temp1).CopyTo(payload.Payload, current_loc);
                current_loc += temp1.Header.PayloadLength;

                BitConverter.GetBytes(_DeviceResource.FutureDataLength).CopyTo(payload.Payload, current_loc);
                current_loc += sizeof(uint);

                BitConverter.GetBytes(_DeviceResource.DevicePoolResourceID).CopyTo(payload.Payload, current_loc);
                current_loc += sizeof(UInt32);

                BitConverter.GetBytes(_DeviceResource.SubroomID).CopyTo(payload.Payload, current_loc);
                current_loc += sizeof(UInt32);

                BitConverter.GetBytes(_DeviceResource.DeviceResourceType).CopyTo(payload.Payload, current_loc);
                current_loc += sizeof(ushort);

                BitConverter.GetBytes(_DeviceResource.DeviceProductID).CopyTo(payload.Payload, current_loc);
                current_loc += sizeof(UInt32);

                BitConverter.GetBytes(_DeviceResource.Index).CopyTo(payload.Payload, current_loc);
                current_loc += sizeof(UInt32);

                // BitConverter.GetBytes(bool) yields one byte, 1 for true and 0 for false, which
                // matches sizeof(bool).
                BitConverter.GetBytes(_DeviceResource.IsEnabled).CopyTo(payload.Payload, current_loc);
                current_loc += sizeof(bool);

                BitConverter.GetBytes(_DeviceResource.IDofDevice).CopyTo(payload.Payload, current_loc);
                current_loc += sizeof(ushort);

                C1Packet.PayloadToByteArray(temp9).CopyTo(payload.Payload, current_loc);
                current_loc += temp9.Header.PayloadLength;;

                // Runs after the buffer is filled, so the outer header reflects the final Payload
                // array.
                C1Packet.CalculatePayloadLength(ref payload);
            }
            catch
            { 
                // Any exception, for example from a nested serializer or a copy that overruns the
                // buffer, is swallowed. The payload may then hold a partly filled buffer, and the
                // caller has only the false result to go on.
                ret_val = false; 
            }

            return ret_val; 
        }

        public virtual bool SetPayloadData(C1Packet.SPayload payload, bool isCopy = false, bool sendNotifications = true)
        {
            bool ret_val = true;

            // Only type 67, the type GetPayloadData writes, is parsed. Anything else returns false
            // without touching the object.
            if (payload.Header.PayloadType == 67)
            {
                try
                {
                    // This object can send multiple events that represent
                    // the same event.  Use _SendNotifications to disable
                    // these notifications for the time being.
                    if (!sendNotifications)
                    {
                        // While this flag is false, OnPropertyChanged raises nothing, so the many
                        // setter calls below produce no events. The flag is restored after parsing
                        // and in the catch block.
                        _SendNotification = false;
                    }
            
                    uint current_loc = 0;
                    C1Packet.SPayload temp0;
                    C1Packet.SPayload temp1;
                    C1Packet.SPayload temp9;

                    //IString has no sUint
                    temp0 = C1Packet.ByteArrayToPayload(payload.Payload, ref current_loc);

                    //Isn't a copy, update objects ID and name
                    if (!isCopy)
                        Name = System.Text.Encoding.UTF8.GetString(temp0.Payload);

                    // With isCopy set, the incoming Name and ID are skipped so the object keeps
                    // its own identity. The cursor still moves past both: ByteArrayToPayload
                    // consumes the name, and the increment below runs unconditionally for the ID.
                    // The decoded UTF-8 name goes through the Name setter, so a name over 256
                    // characters leaves the old one in place.
                    if (!isCopy)
                        ID = BitConverter.ToUInt32(payload.Payload, (int)current_loc);
                    // Advances even when the ID was skipped. If this moved inside the if, every
                    // later read would be shifted by four bytes whenever isCopy is true.
                    current_loc += sizeof(UInt32);

                    PropertyID = BitConverter.ToUInt32(payload.Payload, (int)current_loc);
                    current_loc += sizeof(uint);

                    //IArray is the parent of CFutureData
                    temp1 = C1Packet.ByteArrayToPayload(payload.Payload, ref current_loc);

                    // The length is set to the incoming array's length first, so
                    // IsValidFutureData, which compares against the stored length, accepts the new
                    // array. Example: with a stored length of 0 and a 12-byte array, the length
                    // becomes 12 and then the array passes. Assigning FutureData first would drop
                    // any array longer than the old length.
                    FutureDataLength = (uint)temp1.Payload.Length;
                    FutureData = temp1.Payload;

                    // Then overwritten with the length field read from the buffer, which can
                    // differ from the array's actual length. Values above 20971520 are clamped by
                    // the setter.
                    FutureDataLength = BitConverter.ToUInt32(payload.Payload, (int)current_loc);
                    current_loc += sizeof(uint);

                    DevicePoolResourceID = BitConverter.ToUInt32(payload.Payload, (int)current_loc);
                    current_loc += sizeof(UInt32);

                    SubroomID = BitConverter.ToUInt32(payload.Payload, (int)current_loc);
                    current_loc += sizeof(UInt32);

                    DeviceResourceType = BitConverter.ToUInt16(payload.Payload, (int)current_loc);
                    current_loc += sizeof(ushort);

                    DeviceProductID = BitConverter.ToUInt32(payload.Payload, (int)current_loc);
                    current_loc += sizeof(UInt32);

                    Index = BitConverter.ToUInt32(payload.Payload, (int)current_loc);
                    current_loc += sizeof(UInt32);

                    // ToBoolean treats any nonzero byte as true.
                    IsEnabled = BitConverter.ToBoolean(payload.Payload, (int)current_loc);
                    current_loc += sizeof(bool);

                    IDofDevice = BitConverter.ToUInt16(payload.Payload, (int)current_loc);
                    current_loc += sizeof(ushort);

                    temp9 = C1Packet.ByteArrayToPayload(payload.Payload, ref current_loc);

                    // The location payload is always consumed to keep the cursor in step, but it
                    // is only applied when isCopy is false. The same sendNotifications value is
                    // passed down to the location.
                    if (!isCopy)
                        LocationID.SetPayloadData(temp9, isCopy, sendNotifications);

                    // This object can send multiple events that represent
                    // the same event.  Use _SendNotifications to disable
                    // these notifications for the time being.
                    // Send notifications now that the object is valid.
                    if (!sendNotifications)
                    {
                        _SendNotification = true;
                        // A single DeviceResource event replaces the per-property events
                        // suppressed above. It is raised only on success and only when the caller
                        // asked for notifications to be muted.
                        OnPropertyChanged("DeviceResource");
                    }
                }
                catch
                { 
                    // Notifications are restored on any parse failure, such as a short buffer
                    // making BitConverter throw. Fields assigned before the failure keep their new
                    // values, so the object may be partly updated, and no DeviceResource event is
                    // raised.
                    _SendNotification = true;
                    ret_val = false; 
                }
            }
            else
            {
                ret_val = false;
            }

            return ret_val;
        }

        /// <summary>
        /// Builds this object's location as the given ancestor nodes followed by one node for this
        /// object. Example: two incoming nodes give a three-node path, with this object's node at
        /// index 2. That node captures the current ID, so changing ID later leaves the location
        /// stale until this is called again. With addNode false, nothing happens.
        /// </summary>
        public virtual void SetLocationNodes(CIDNode[] nodes, bool addNode = true)
        {
            if (addNode)
            {
                CIDNode node = new CIDNode();
                node.ObjectID = ID;
                node.Type = (ushort)68;
    
                // A new array is built, so the caller's array is left unchanged. A null nodes
                // argument throws here.
                CIDNode[] temp = new CIDNode[nodes.Length + 1];
                
                // Add explicit nodes for child objects
                for (int i = 0; i < nodes.Length; i++)
                    temp[i] = nodes[i];
    
                // Add node for this object
                temp[temp.Length - 1] = node;
    
                // Put into LocationID
                LocationID.VersionNumber = 1;
                // Count is a byte, so only paths of up to 255 nodes fit. The cast keeps the low
                // eight bits, turning 256 into 0.
                LocationID.Count = (byte)temp.Length;
                LocationID.IDNode = temp;

                C1Packet.SPayload tempPayload;
                LocationID.GetPayloadData(out tempPayload);
                // TotalSize comes from serializing the location after Count and IDNode are set, so
                // this step must stay last. Done earlier, it would measure the old path.
                LocationID.TotalSize = tempPayload.Header.PayloadLength;
            }
        }

        /// <summary>
        /// Treats this object's location as a prefix of the requested one. With our path [A,B], a
        /// request for [A,B] returns this, and [A,B,C] goes to GetLocalObjectFromChild, which
        /// returns null in this class. A request for [A] or [A,X] returns null. The loop compares
        /// the first Count entries using CIDNode.Equals.
        /// </summary>
        public virtual object GetLocalObject(CLocationID locationid)
        {
            object ret_val = null;
    
            // Get the LocationID
            CLocationID obj_locid = this.LocationID;
            
            // If the passed LocationID doesn't have more elements
            // than our LocationID, compare them
            if (obj_locid.Count <= locationid.Count)
            {
                // Assume equal unless evidence to the contrary
                bool isParent = true;
                // Compare against our LocationID to see if heritage
                for (ushort i = 0; i < obj_locid.Count; i++)
                {
                    if (!obj_locid.IDNode[i].Equals(locationid.IDNode[i]))
                    {
                        // LocationIDs differ, passed Node isn't ancestor
                        isParent = false;
                        break;
                    }
                }
    
                // If this object's own path has Count 0, the loop never runs and every request
                // counts as addressed to this object or one of its children.
                if (isParent)
                {
                    if (locationid.Count > obj_locid.Count)
                    {
                        ret_val = GetLocalObjectFromChild(locationid);
                    }
                    else
                    {
                        ret_val = this;
                    }
                }
            }
    
            return ret_val;
        }

        /// <summary>
        /// Uses the same prefix match as GetLocalObject. On an exact match, obj's values are copied
        /// in through SetValues, which also gives this object a copy of obj's location; a
        /// non-CDeviceResource obj leaves it unchanged and returns false. A longer request goes to
        /// SetLocalObjectToChild, which returns false in this class.
        /// </summary>
        public virtual bool SetLocalObject(CLocationID locationid, object obj)
        {
            bool ret_val = false;
    
            // Get the LocationID
            CLocationID obj_locid = this.LocationID;
            
            // If the passed LocationID doesn't have more elements
            // than our LocationID, compare them
            if (obj_locid.Count <= locationid.Count)
            {
                // Assume equal unless evidence to the contrary
                bool isParent = true;
                // Compare against our LocationID to see if heritage
                for (ushort i = 0; i < obj_locid.Count; i++)
                {
                    if (!obj_locid.IDNode[i].Equals(locationid.IDNode[i]))
                    {
                        // LocationIDs differ, passed Node isn't ancestor
                        isParent = false;
                        break;
                    }
                }
    
                if (isParent)
                {
                    if (locationid.Count > obj_locid.Count)
                    {
                        // The LocationID passed in was intended for a child
                        // object.
                        ret_val = SetLocalObjectToChild(locationid, obj);
                    }
                    else
                    {
                        // Make sure this is the correct object
                        if (obj is CDeviceResource)
                        {
                            // Now that we're sure, update the values
                            SetValues((CDeviceResource)obj);
                            ret_val = true;
                        }
                    }
                }
            }
    
            return ret_val;
        }

        public virtual object GetValue(CLocationID locationid, uint propertyid)
        {
            object ret_val = null;
            
            // GetLocalObject only decides whether the request is addressed here. The values
            // returned below are always read from this instance.
            object temp = GetLocalObject(locationid);
            
            if ((temp != null) && (temp is CDeviceResource))
            {
                // Keys match the *_PropertyID getters. An unknown key, like a location that does
                // not match, gives null. Value types come back boxed.
                switch (propertyid)
                {
                    case 0:
                        ret_val = Name;
                        break;
                    case 154:
                        ret_val = ID;
                        break;
                    case 158:
                        ret_val = PropertyID;
                        break;
                    case 203:
                        // Returns the stored array itself, so changes the caller makes to it alter
                        // this object without an event.
                        ret_val = FutureData;
                        break;
                    case 204:
                        ret_val = FutureDataLength;
                        break;
                    case 65758:
                        ret_val = DevicePoolResourceID;
                        break;
                    case 65759:
                        ret_val = SubroomID;
                        break;
                    case 65760:
                        ret_val = DeviceResourceType;
                        break;
                    case 65934:
                        ret_val = DeviceProductID;
                        break;
                    case 65935:
                        ret_val = Index;
                        break;
                    case 65948:
                        ret_val = IsEnabled;
                        break;
                    case 66047:
                        ret_val = IDofDevice;
                        break;
                    default:
                        break;
                }
            }

            return ret_val;
        }

        public virtual bool SetValue(CLocationID locationid, uint propertyid, object value)
        {
            bool ret_val = false;
            
            object temp = GetLocalObject(locationid);
            
            // Location matching works as in GetValue. Only a failed match returns false.
            if ((temp != null) && temp is CDeviceResource)
            {
                switch (propertyid)
                {
                    case 0:
                        // Convert.ToString turns a null value into an empty string, which the Name
                        // setter accepts.
                        Name = Convert.ToString(value);
                        break;
                    case 154:
                        // Convert throws on values it cannot turn into a UInt32, such as negative
                        // numbers or non-numeric strings. Nothing here catches that, so the
                        // exception reaches the caller.
                        ID = Convert.ToUInt32(value);
                        break;
                    case 158:
                        PropertyID = Convert.ToUInt32(value);
                        break;
                    case 203:
                        // A direct cast, so anything other than a byte[] throws
                        // InvalidCastException. The array then faces the FutureData setter's check
                        // against the stored FutureDataLength.
                        FutureData = (byte[])value;
                        break;
                    case 204:
                        FutureDataLength = Convert.ToUInt32(value);
                        break;
                    case 65758:
                        DevicePoolResourceID = Convert.ToUInt32(value);
                        break;
                    case 65759:
                        SubroomID = Convert.ToUInt32(value);
                        break;
                    case 65760:
                        DeviceResourceType = Convert.ToUInt16(value);
                        break;
                    case 65934:
                        DeviceProductID = Convert.ToUInt32(value);
                        break;
                    case 65935:
                        Index = Convert.ToUInt32(value);
                        break;
                    case 65948:
                        IsEnabled = Convert.ToBoolean(value);
                        break;
                    case 66047:
                        IDofDevice = Convert.ToUInt16(value);
                        break;
                    default:
                        break;
                }
                
                // True means the location matched, not that anything was stored. An unknown
                // property ID, or a value that a setter silently rejects, still returns true.
                ret_val = true;
            }

            return ret_val;
        }

        #endregion
        #region Validation

        protected bool IsValidName(string name)
        {
            bool ret_val = true;
        
            // Null fails. Otherwise only length matters: up to 256 characters passes, and the
            // empty string is accepted.
            if (name == null)
            {
                ret_val = false;
            }
            else if ((name.Length < 0) || (name.Length > 256))
            {
                ret_val = false;
            }
        
            return ret_val;
        }

        protected bool IsValidID(UInt32 id)
        {
            bool ret_val = true;

            if((id < 0) || (id > UInt32.MaxValue))
            {
                ret_val = false;
            }
            else if((id % 1) != 0 && (id != UInt32.MaxValue))
            {
                ret_val = false;
            }
            return ret_val;
        }

        protected bool IsValidPropertyID(UInt32 propertyid)
        {
            bool ret_val = true;

            if((propertyid < 0) || (propertyid > UInt32.MaxValue))
            {
                ret_val = false;
            }
            else if((propertyid % 1) != 0 && (propertyid != UInt32.MaxValue))
            {
                ret_val = false;
            }
            return ret_val;
        }

        /// <summary>
        /// The stored FutureDataLength acts as the cap for new arrays, so it must be raised before
        /// a longer array is assigned. The absolute cap equals FutureData_Max. A null argument
        /// throws rather than returning false.
        /// </summary>
        protected bool IsValidFutureData(byte[] futuredata)
        {
            bool ret_val = true;

            // IArray is the parent of CFutureData
            // Check that the number of elements is not more than the
            // stored length or the max
            if(futuredata.Length >  _DeviceResource.FutureDataLength || futuredata.Length > 20971520)
            {
                ret_val = false;
            }
            return ret_val;
        }

        protected bool IsValidFutureDataLength(UInt32 futuredatalength)
        {
            bool ret_val = true;

            // Values above 20971520 fail. The FutureDataLength setter clamps before calling this,
            // so assignments through that setter always pass.
            if((futuredatalength < 0) || (futuredatalength > 20971520))
            {
                ret_val = false;
            }
            else if((futuredatalength % 1) != 0 && (futuredatalength != 20971520))
            {
                ret_val = false;
            }
            return ret_val;
        }

        protected bool IsValidDevicePoolResourceID(UInt32 devicepoolresourceid)
        {
            bool ret_val = true;

            if((devicepoolresourceid < 0) || (devicepoolresourceid > UInt32.MaxValue))
            {
                ret_val = false;
            }
            else if((devicepoolresourceid % 1) != 0 && (devicepoolresourceid != UInt32.MaxValue))
            {
                ret_val = false;
            }
            return ret_val;
        }

        protected bool IsValidSubroomID(UInt32 subroomid)
        {
            bool ret_val = true;

            if((subroomid < 0) || (subroomid > UInt32.MaxValue))
            {
                ret_val = false;
            }
            else if((subroomid % 1) != 0 && (subroomid != UInt32.MaxValue))
            {
                ret_val = false;
            }
            return ret_val;
        }

        protected bool IsValidDeviceResourceType(UInt16 deviceresourcetype)
        {
            bool ret_val = true;

            if((deviceresourcetype < 0) || (deviceresourcetype > 65535))
            {
                ret_val = false;
            }
            else if((deviceresourcetype % 1) != 0 && (deviceresourcetype != 65535))
            {
                ret_val = false;
            }
            return ret_val;
        }

        protected bool IsValidDeviceProductID(UInt32 deviceproductid)
        {
            bool ret_val = true;

            // Limited to 65535 even though the value is a UInt32. The DeviceProductID setter
            // clamps to the same bound first.
            if((deviceproductid < 0) || (deviceproductid > 65535))
            {
                ret_val = false;
            }
            else if((deviceproductid % 1) != 0 && (deviceproductid != 65535))
            {
                ret_val = false;
            }
            return ret_val;
        }

        protected bool IsValidIndex(UInt32 index)
        {
            bool ret_val = true;

            // Same 65535 bound as DeviceProductID, matching the clamp in the Index setter.
            if((index < 0) || (index > 65535))
            {
                ret_val = false;
            }
            else if((index % 1) != 0 && (index != 65535))
            {
                ret_val = false;
            }
            return ret_val;
        }

        protected bool IsValidIsEnabled(bool isenabled)
        {
            bool ret_val = true;

            // Accepts both values, so IsValid never fails on IsEnabled.
            return ret_val;
        }

        protected bool IsValidIDofDevice(UInt16 idofdevice)
        {
            bool ret_val = true;

            if((idofdevice < 0) || (idofdevice > 65535))
            {
                ret_val = false;
            }
            else if((idofdevice % 1) != 0 && (idofdevice != 65535))
            {
                ret_val = false;
            }
            return ret_val;
        }
        #endregion


        
        
        ///<summary>
        ///Tests equality of LocationID
        ///<para>Just calls and returns equals function on LocationID</para>
        ///</summary>
        public bool LocationIDEquals(CLocationID other) { return _LocationID.Equals(other); }
        
        
        ///<summary>
        ///Allow child types of CDeviceResource to find a child object
        ///</summary>
        protected virtual object GetLocalObjectFromChild(CLocationID locationid) { return null; }
        
        
        ///<summary>
        ///Allow child types of CDeviceResource to find a child object
        ///</summary>
        protected virtual bool SetLocalObjectToChild(CLocationID locationid, object obj) { return false; }
        #region Events
        public virtual event PropertyChangedEventHandler PropertyChanged;
    
        /// <summary>
        /// Nothing is raised when no handler is attached, or while SetPayloadData has
        /// _SendNotification cleared.
        /// </summary>
        protected virtual void OnPropertyChanged(String name)
        {
            // If there is an event to handle it AND
            // we want to send notifications
            if (PropertyChanged != null && _SendNotification)
            {
                // Handlers run synchronously on the calling thread, before the setter that
                // triggered them returns.
                PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }
        #endregion
    }
}
