/*
 * Holds one record (an index, an ID, an opaque byte block with a separate length, a device ID, a
 * room ID, a type code and a location path) and moves it in and out of a binary payload of type
 * 75. Each public setter clamps the value to the static bounds, validates it, stores it in a
 * private struct and raises PropertyChanged. SetPayloadData can silence those per-field events and
 * send one summary event instead. A CLocationID path built by SetLocationNodes lets
 * GetLocalObject, SetLocalObject, GetValue and SetValue address this object by path and numeric
 * property ID, or reach a child through overridable hooks. FutureDataLength must be set before
 * FutureData, because the array setter checks against the stored length.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace NorvaVex
{
    /// <summary>
    /// Values live in one private struct, and every public property reads and writes through it.
    /// The static *_Max, *_Min, *_Increment and *_PropertyID members below drive both the setters
    /// and the path-based accessors.
    /// </summary>
    public class CDevicePoolResource : IRRoomRObj, System.ComponentModel.INotifyPropertyChanged
    {
        #region Variables and Properties for DevicePoolResource
        /// <summary>
        /// Only a field holder. GetPayloadData writes each field by hand, so this layout attribute
        /// does not shape the wire format.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto, Pack = 1)]
        private struct SDevicePoolResource
        {
            public byte Index;
            public uint ID;
            public byte[] FutureData;
            /// <summary>
            /// Stored separately from FutureData.Length, and the two can differ. The array setter
            /// only requires the array to be no longer than this value.
            /// </summary>
            public uint FutureDataLength;
            public uint IDofDevice;
            public uint PhysRoomID;
            public ushort DevicePoolResourceType;
        }

        private SDevicePoolResource _DevicePoolResource;
        public byte Index {
            get { return _DevicePoolResource.Index; }
            // Clamping a byte to 0..255 changes nothing, and validation accepts every byte. So
            // each assignment is stored and notified, even when the value is unchanged.
            set {
                byte temp = value;
                if (temp > Index_Max) { temp = Index_Max; }
                if (temp < Index_Min) { temp = Index_Min; }
                if (IsValidIndex(temp) == true)
                {
                    _DevicePoolResource.Index = temp;
                    OnPropertyChanged("Index");
                }
            }
        }
        public uint ID {
            get { return _DevicePoolResource.ID; }
            // Same clamp, validate, store and notify pattern as Index. With bounds
            // 0..uint.MaxValue the clamps never alter the value.
            set {
                uint temp = value;
                if (temp > ID_Max) { temp = ID_Max; }
                if (temp < ID_Min) { temp = ID_Min; }
                if (IsValidID(temp) == true)
                {
                    _DevicePoolResource.ID = temp;
                    OnPropertyChanged("ID");
                }
            }
        }
        public byte[] FutureData {
            get { return _DevicePoolResource.FutureData; }
            // No clamping here. An array longer than the stored FutureDataLength, or longer than
            // 20971520 bytes, is silently ignored and the old array is kept. The reference is
            // stored as given. A null array throws NullReferenceException inside
            // IsValidFutureData.
            set {
                byte[] temp = value;
                if (IsValidFutureData(temp) == true)
                {
                    _DevicePoolResource.FutureData = temp;
                    OnPropertyChanged("FutureData");
                }
            }
        }
        public uint FutureDataLength {
            get { return _DevicePoolResource.FutureDataLength; }
            // Clamped with the FutureData_* bounds, which equal the FutureDataLength_* ones
            // (0..20971520). For example, 30000000 is stored as 20971520. Lowering this value does
            // not trim an array already stored.
            set {
                uint temp = value;
                if (temp > FutureData_Max) { temp = FutureData_Max; }
                if (temp < FutureData_Min) { temp = FutureData_Min; }
                if (IsValidFutureDataLength(temp) == true)
                {
                    _DevicePoolResource.FutureDataLength = temp;
                    OnPropertyChanged("FutureDataLength");
                }
            }
        }
        public uint IDofDevice {
            get { return _DevicePoolResource.IDofDevice; }
            set {
                uint temp = value;
                if (temp > IDofDevice_Max) { temp = IDofDevice_Max; }
                if (temp < IDofDevice_Min) { temp = IDofDevice_Min; }
                if (IsValidIDofDevice(temp) == true)
                {
                    _DevicePoolResource.IDofDevice = temp;
                    OnPropertyChanged("IDofDevice");
                }
            }
        }
        public uint PhysRoomID {
            get { return _DevicePoolResource.PhysRoomID; }
            set {
                uint temp = value;
                if (temp > PhysRoomID_Max) { temp = PhysRoomID_Max; }
                if (temp < PhysRoomID_Min) { temp = PhysRoomID_Min; }
                if (IsValidPhysRoomID(temp) == true)
                {
                    _DevicePoolResource.PhysRoomID = temp;
                    OnPropertyChanged("PhysRoomID");
                }
            }
        }
        public ushort DevicePoolResourceType {
            get { return _DevicePoolResource.DevicePoolResourceType; }
            // DevicePoolResourceType spans the full ushort range, so every value is stored.
            set {
                ushort temp = value;
                if (temp > DevicePoolResourceType_Max) { temp = DevicePoolResourceType_Max; }
                if (temp < DevicePoolResourceType_Min) { temp = DevicePoolResourceType_Min; }
                if (IsValidDevicePoolResourceType(temp) == true)
                {
                    _DevicePoolResource.DevicePoolResourceType = temp;
                    OnPropertyChanged("DevicePoolResourceType");
                }
            }
        }
        /// <summary>
        /// The setter swaps the reference without validation or PropertyChanged. _LocationID starts
        /// as a fresh instance, so it is non-null unless a caller assigns null.
        /// </summary>
        public CLocationID LocationID
        {
            get { return _LocationID; }
            set
            {
                this._LocationID = value;
            }
        }
        private CLocationID _LocationID = new CLocationID();

        #endregion
        /// <summary>
        /// While false, OnPropertyChanged drops events. SetPayloadData clears it to batch a load
        /// and sets it back on both its success and failure paths.
        /// </summary>
        private bool _SendNotification = true;

        #region DevicePoolResource constructor, destructor, SetDefaultValues, SetValues, non-primitive accessors

        /// <summary>
        /// Puts an empty array straight into the struct before SetDefaultValues, so FutureData is
        /// non-null from the start. SetValues, IsValid and GetPayloadData all read the stored
        /// array.
        /// </summary>
        public CDevicePoolResource()
        {
            this._DevicePoolResource.FutureDataLength = (uint) 0;
            this._DevicePoolResource.FutureData = new Byte[this._DevicePoolResource.FutureDataLength];
            this.SetDefaultValues();
        }
        /// <summary>
        /// Starts from defaults, then copies every field of the source through SetValues. A null
        /// source throws.
        /// </summary>
        public CDevicePoolResource(CDevicePoolResource devicepoolresource) : this()
        {
            this.SetValues(devicepoolresource);
        }
        ~CDevicePoolResource()
        {
        }
        /// <summary>
        /// The empty array passes IsValidFutureData because its length 0 never exceeds the stored
        /// FutureDataLength. The LocationID instance is reset in place, not replaced.
        /// </summary>
        public virtual void SetDefaultValues()
        {
            this.Index = CDevicePoolResource.Index_Default;
            this.ID = CDevicePoolResource.ID_Default;
            this.FutureData = new byte[0];
            this.FutureDataLength = CDevicePoolResource.FutureDataLength_Default;
            this.IDofDevice = CDevicePoolResource.IDofDevice_Default;
            this.PhysRoomID = CDevicePoolResource.PhysRoomID_Default;
            this.DevicePoolResourceType = CDevicePoolResource.DevicePoolResourceType_Default;
            this.LocationID.SetDefaultValues();
        }
        public void SetValues(CDevicePoolResource devicepoolresource)
        {
            this.Index = devicepoolresource.Index;
            this.ID = devicepoolresource.ID;
            // The array is reallocated directly in the struct and filled by CopyTo, so the two
            // objects do not share it and the check against FutureDataLength is skipped.
            // FutureDataLength is copied afterwards through its setter.
            this._DevicePoolResource.FutureData = new byte[devicepoolresource.FutureData.Length];
            devicepoolresource.FutureData.CopyTo(this.FutureData, 0);
            this.FutureDataLength = devicepoolresource.FutureDataLength;
            this.IDofDevice = devicepoolresource.IDofDevice;
            this.PhysRoomID = devicepoolresource.PhysRoomID;
            this.DevicePoolResourceType = devicepoolresource.DevicePoolResourceType;
            // Replaced by a CLocationID constructed from the source's path, not assigned by
            // reference.
            this.LocationID = new CLocationID(devicepoolresource.LocationID);
        }
        /// <summary>
        /// Compares FutureDataLength but not the FutureData bytes, so objects differing only in
        /// those bytes are equal. LocationID is compared through CLocationID.Equals.
        /// </summary>
        public override bool Equals(object other)
        {
            return other is CDevicePoolResource &&
                this._DevicePoolResource.Index == ((CDevicePoolResource)other)._DevicePoolResource.Index &&
                this._DevicePoolResource.ID == ((CDevicePoolResource)other)._DevicePoolResource.ID &&
                this._DevicePoolResource.FutureDataLength == ((CDevicePoolResource)other)._DevicePoolResource.FutureDataLength &&
                this._DevicePoolResource.IDofDevice == ((CDevicePoolResource)other)._DevicePoolResource.IDofDevice &&
                this._DevicePoolResource.PhysRoomID == ((CDevicePoolResource)other)._DevicePoolResource.PhysRoomID &&
                this._DevicePoolResource.DevicePoolResourceType == ((CDevicePoolResource)other)._DevicePoolResource.DevicePoolResourceType &&
                _LocationID.Equals(((CDevicePoolResource)other)._LocationID);
        }
        /// <summary>
        /// Uses ID alone, which stays consistent with Equals because equal objects always share an
        /// ID.
        /// </summary>
        public override int GetHashCode()
        {
            return _DevicePoolResource.ID.GetHashCode();
        }
        /// <summary>
        /// Re-runs every validator on the stored struct; LocationID is not checked. With the shown
        /// bounds, only IsValidFutureData can return false, when the stored array is longer than
        /// FutureDataLength or 20971520 bytes.
        /// </summary>
        public virtual bool IsValid()
        {
            return IsValidIndex(_DevicePoolResource.Index) &&
                IsValidID(_DevicePoolResource.ID) &&
                IsValidFutureData(_DevicePoolResource.FutureData) &&
                IsValidFutureDataLength(_DevicePoolResource.FutureDataLength) &&
                IsValidIDofDevice(_DevicePoolResource.IDofDevice) &&
                IsValidPhysRoomID(_DevicePoolResource.PhysRoomID) &&
                IsValidDevicePoolResourceType(_DevicePoolResource.DevicePoolResourceType);
        }
        /// <summary>
        /// Serializes to a type-75 payload in this order: Index (1 byte), ID (4), the FutureData
        /// bytes wrapped as their own type-9 payload, FutureDataLength (4), IDofDevice (4),
        /// PhysRoomID (4), DevicePoolResourceType (2), then LocationID's own payload. Multi-byte
        /// values use BitConverter's machine byte order. SetPayloadData reads the fields back in
        /// this same order.
        /// </summary>
        public virtual bool GetPayloadData(out C1Packet.SPayload payload)
        {
            bool bRetVal = true;
            // Initialized before the try, so the out parameter is set even when serialization
            // fails and false is returned.
            C1Packet.InitPayload(out payload, 75, 6);
            try
            {
                //serialize FutureData
                C1Packet.SPayload payload1;
                C1Packet.InitPayload(out payload1, 9, 1);
                payload1.Payload = _DevicePoolResource.FutureData;
                // The nested block's serialized size is taken from Header.PayloadLength after this
                // call.
                C1Packet.CalculatePayloadLength(ref payload1);


                //serialize LocationID
                C1Packet.SPayload payload2;
                _LocationID.GetPayloadData(out payload2);

                uint offset = 0;
                // The fixed part is 1 + 4 + 4 + 4 + 4 + 2 = 19 bytes, plus both nested lengths.
                // For example, nested lengths 10 and 20 give 49 bytes, with FutureDataLength at
                // offset 15, DevicePoolResourceType at 27 and LocationID at 29.
                uint totalbytes = sizeof(byte) + 4 + payload1.Header.PayloadLength + sizeof(uint) + sizeof(uint) + sizeof(uint) + sizeof(ushort) + payload2.Header.PayloadLength;
                payload.Payload = new byte[totalbytes];

                payload.Payload[offset++] = _DevicePoolResource.Index;
                BitConverter.GetBytes(_DevicePoolResource.ID).CopyTo(payload.Payload, offset);
                offset += sizeof(uint);
                // Offsets advance by Header.PayloadLength, so the bytes from PayloadToByteArray
                // are taken to be exactly that many.
                C1Packet.PayloadToByteArray(payload1).CopyTo(payload.Payload, offset);
                offset += payload1.Header.PayloadLength;
                BitConverter.GetBytes(_DevicePoolResource.FutureDataLength).CopyTo(payload.Payload, offset);
                offset += sizeof(uint);
                BitConverter.GetBytes(_DevicePoolResource.IDofDevice).CopyTo(payload.Payload, offset);
                offset += sizeof(uint);
                BitConverter.GetBytes(_DevicePoolResource.PhysRoomID).CopyTo(payload.Payload, offset);
                offset += sizeof(uint);
                BitConverter.GetBytes(_DevicePoolResource.DevicePoolResourceType).CopyTo(payload.Payload, offset);
                offset += sizeof(ushort);
                C1Packet.PayloadToByteArray(payload2).CopyTo(payload.Payload, offset);
                offset += payload2.Header.PayloadLength;

                // Sets the outer header length from the filled array.
                C1Packet.CalculatePayloadLength(ref payload);
            }
            catch
            {
                // Any exception is swallowed here. The caller only sees false and a partly written
                // payload.
                bRetVal = false;
            }

            return bRetVal;
        }
        /// <summary>
        /// Reads the GetPayloadData layout back into this object. isCopy keeps the current ID and
        /// LocationID while still stepping over their bytes. sendNotifications false silences
        /// per-field events and sends one "DevicePoolResource" event at the end. Returns false for
        /// any other payload type or on any exception; fields read before a failure keep their new
        /// values.
        /// </summary>
        public virtual bool SetPayloadData(C1Packet.SPayload payload, bool isCopy = false, bool sendNotifications = true)
        {
            bool bRetVal = true;
            if (payload.Header.PayloadType == 75)
            {
                try
                {
                    // Suppression starts before the first setter, so none of the assignments below
                    // raise events.
                    if (!sendNotifications)
                    {
                        _SendNotification = false;
                    }
                    uint offset = 0;

                    this.Index = payload.Payload[offset++];
                    if (!isCopy)
                    {
                        this.ID = BitConverter.ToUInt32(payload.Payload, (int)offset);
                    }
                    // The offset advances past ID's 4 bytes even when isCopy skips assigning it,
                    // so later fields stay aligned.
                    offset += 4;

                    // Reads the nested FutureData payload at offset and moves offset past it
                    // through the ref parameter.
                    C1Packet.SPayload payload1 = C1Packet.ByteArrayToPayload(payload.Payload, ref offset);

                    // FutureDataLength is first raised to the array's length so the FutureData
                    // setter accepts the array; a 12-byte block passes only once the stored length
                    // is at least 12. A block over 20971520 bytes is dropped, because the clamp
                    // leaves the length shorter than the array.
                    this.FutureDataLength = (uint) payload1.Payload.Length;
                    this.FutureData = payload1.Payload;

                    // The length written in the stream then overwrites the stored length. The
                    // array already accepted stays even if this value is smaller.
                    this.FutureDataLength = BitConverter.ToUInt32(payload.Payload, (int)offset);
                    offset += 4;
                    this.IDofDevice = BitConverter.ToUInt32(payload.Payload, (int)offset);
                    offset += 4;
                    this.PhysRoomID = BitConverter.ToUInt32(payload.Payload, (int)offset);
                    offset += 4;
                    this.DevicePoolResourceType = BitConverter.ToUInt16(payload.Payload, (int)offset);
                    offset += 2;

                    // Parsed in both modes to advance the offset. With isCopy the result is not
                    // applied and the existing path stays.
                    C1Packet.SPayload payload2 = C1Packet.ByteArrayToPayload(payload.Payload, ref offset);
                    if (!isCopy)
                    {
                        _LocationID.SetPayloadData(payload2, isCopy, sendNotifications);
                    }

                    // Only this branch turns events back on, so a caller passing false gets one
                    // summary event instead of one per field.
                    if (!sendNotifications)
                    {
                        _SendNotification = true;
                        OnPropertyChanged("DevicePoolResource");
                    }
                }
                catch
                {
                    // Re-enables events on failure so a caught exception does not leave the object
                    // silenced. No summary event is sent on this path.
                    _SendNotification = true;
                    bRetVal = false;
                }
            }
            else
            {
                bRetVal = false;
            }
            return bRetVal;
        }

        /// <summary>
        /// Sets this object's path to the given parent path plus one node carrying this ID and node
        /// type 0x4C, with version 1 and Count set to the new length. With addNode false nothing
        /// changes. The ID is captured now, so changing ID later does not update the path.
        /// </summary>
        public virtual void SetLocationNodes(CIDNode[] nodes, bool addNode = true)
        {
            if (addNode)
            {
                CIDNode node = new CIDNode();
                node.ObjectID = this.ID;
                node.Type = 0x4C;
                // A new array one longer than nodes is filled, so the caller's array is left
                // untouched. For example, a parent path of 2 nodes gives Count 3 with this
                // object's node last. A null nodes throws.
                CIDNode[] newnodes = new CIDNode[nodes.Length + 1];
                for (int i = 0; i < nodes.Length; i++)
                {
                    newnodes[i] = nodes[i];
                }
                newnodes[newnodes.Length - 1] = node;

                LocationID.VersionNumber = 0x01;
                LocationID.Count = (byte)newnodes.Length;
                LocationID.IDNode = newnodes;

                C1Packet.SPayload payload;
                // TotalSize comes from serializing the updated LocationID, so this must follow the
                // IDNode and Count assignments for the size to include the new node.
                LocationID.GetPayloadData(out payload);

                LocationID.TotalSize = payload.Header.PayloadLength;
            }
        }
        /// <summary>
        /// The first myLocation.Count nodes of the request must equal this object's path. An
        /// equal-length match returns this, a longer match goes to GetLocalObjectFromChild, and a
        /// shorter or mismatching request returns null. With own path [A,B]: [A,B] gives this,
        /// [A,B,C] goes to the child hook, and [A] or [A,X] gives null.
        /// </summary>
        public virtual object GetLocalObject(CLocationID locationid)
        {
            object retVal = null;
            CLocationID myLocation = LocationID;
            if (myLocation.Count <= locationid.Count)
            {
                bool equals = true;
                // Both IDNode arrays must hold at least Count entries, or indexing throws
                // IndexOutOfRangeException.
                for (UInt16 i = 0; i < myLocation.Count; i++)
                {
                    if (!myLocation.IDNode[i].Equals(locationid.IDNode[i]))
                    {
                        equals = false;
                        break;
                    }
                }
                if (equals)
                {
                    if (locationid.Count > myLocation.Count)
                    {
                        retVal = GetLocalObjectFromChild(locationid);
                    }
                    else
                    {
                        retVal = this;
                    }
                }
            }

            return retVal;

        }
        /// <summary>
        /// Uses the same prefix match as GetLocalObject. On an exact match, obj's values are copied
        /// into this instance with SetValues rather than replacing it. An obj of another type
        /// returns false, and longer paths go to SetLocalObjectToChild.
        /// </summary>
        public virtual bool SetLocalObject(CLocationID locationid, object obj)
        {
            bool retVal = false;
            CLocationID myLocation = LocationID;
            if (myLocation.Count <= locationid.Count)
            {
                bool equals = true;
                for (UInt16 i = 0; i < myLocation.Count; i++)
                {
                    if (!myLocation.IDNode[i].Equals(locationid.IDNode[i]))
                    {
                        equals = false;
                        break;
                    }
                }
                if (equals)
                {
                    if (locationid.Count > myLocation.Count)
                    {
                        retVal = SetLocalObjectToChild(locationid, obj);
                    }
                    else if (obj is CDevicePoolResource)
                    {
                        SetValues((CDevicePoolResource)obj);
                        retVal = true;
                    }
                }
            }
            return retVal;

        }

        /// <summary>
        /// Returns the field matching a numeric property ID (the *_PropertyID values below) as a
        /// boxed value, read from this instance. Returns null when the path does not resolve to a
        /// CDevicePoolResource or the ID is unknown.
        /// </summary>
        public virtual object GetValue(CLocationID locationid, UInt32 propertyid)
        {
            object retVal = null;
            object obj = GetLocalObject(locationid);
            if (obj != null && obj is CDevicePoolResource)
            {
                switch (propertyid)
                {
                    case 153: retVal = this.Index; break;
                    case 154: retVal = this.ID; break;
                    case 203: retVal = this.FutureData; break;
                    case 204: retVal = this.FutureDataLength; break;
                    case 65780: retVal = this.IDofDevice; break;
                    case 65781: retVal = this.PhysRoomID; break;
                    case 65782: retVal = this.DevicePoolResourceType; break;
                }
            }
            return retVal;

        }
        /// <summary>
        /// Converts value with Convert.ToByte, ToUInt32 or ToUInt16 and assigns it through the
        /// normal setters, so clamping, validation and events apply. Conversion failures throw
        /// rather than return false; for example, Convert.ToByte(300) throws OverflowException, and
        /// a non-array for 203 throws InvalidCastException.
        /// </summary>
        public virtual bool SetValue(CLocationID locationid, UInt32 propertyid, object value)
        {
            bool retVal = false;
            object obj = GetLocalObject(locationid);
            if (obj != null && obj is CDevicePoolResource)
            {
                switch (propertyid)
                {
                    case 153: this.Index = Convert.ToByte(value); break;
                    case 154: this.ID = Convert.ToUInt32(value); break;
                    case 203: this.FutureData = (byte[])value; break;
                    case 204: this.FutureDataLength = Convert.ToUInt32(value); break;
                    case 65780: this.IDofDevice = Convert.ToUInt32(value); break;
                    case 65781: this.PhysRoomID = Convert.ToUInt32(value); break;
                    case 65782: this.DevicePoolResourceType = Convert.ToUInt16(value); break;
                }
                // True once the path resolves, even for an unknown property ID or a value the
                // setter rejected.
                retVal = true;
            }
            return retVal;

        }



        #endregion

        #region DevicePoolResource get/set value/IsValidType methods

        /// <summary>
        /// Checks that the value lies in Min..Max and sits on an Increment step, with Max allowed
        /// off-step. Every Increment here is 1, so the step test never rejects and only the bounds
        /// matter. The numeric validators below repeat this pattern.
        /// </summary>
        protected bool IsValidIndex(byte index)
        {
            bool retVal = true;
            if (index < Index_Min || index > Index_Max)
            {
                retVal = false;
            }
            else if (index % Index_Increment != 0 && index != Index_Max) //we allow exceptions for the Max value because it is the maxiumum bound
            {
                retVal = false;
            }
            return retVal;
        }
        protected bool IsValidID(uint id)
        {
            bool retVal = true;
            if (id < ID_Min || id > ID_Max)
            {
                retVal = false;
            }
            else if (id % ID_Increment != 0 && id != ID_Max) //we allow exceptions for the Max value because it is the maxiumum bound
            {
                retVal = false;
            }
            return retVal;
        }
        /// <summary>
        /// Compares against the currently stored FutureDataLength, so the result depends on whether
        /// the length or the array was set first. A null array throws.
        /// </summary>
        protected bool IsValidFutureData(byte[] futuredata)
        {
            bool retVal = true;
            if (futuredata.Length > _DevicePoolResource.FutureDataLength || futuredata.Length > FutureData_Max)
            {
                retVal = false;
            }
            return retVal;
        }
        /// <summary>
        /// Checked against the FutureDataLength_* bounds, 0..20971520.
        /// </summary>
        protected bool IsValidFutureDataLength(uint futuredatalength)
        {
            bool retVal = true;
            if (futuredatalength < FutureDataLength_Min || futuredatalength > FutureDataLength_Max)
            {
                retVal = false;
            }
            else if (futuredatalength % FutureDataLength_Increment != 0 && futuredatalength != FutureDataLength_Max) //we allow exceptions for the Max value because it is the maxiumum bound
            {
                retVal = false;
            }
            return retVal;
        }
        protected bool IsValidIDofDevice(uint idofdevice)
        {
            bool retVal = true;
            if (idofdevice < IDofDevice_Min || idofdevice > IDofDevice_Max)
            {
                retVal = false;
            }
            else if (idofdevice % IDofDevice_Increment != 0 && idofdevice != IDofDevice_Max) //we allow exceptions for the Max value because it is the maxiumum bound
            {
                retVal = false;
            }
            return retVal;
        }
        protected bool IsValidPhysRoomID(uint physroomid)
        {
            bool retVal = true;
            if (physroomid < PhysRoomID_Min || physroomid > PhysRoomID_Max)
            {
                retVal = false;
            }
            else if (physroomid % PhysRoomID_Increment != 0 && physroomid != PhysRoomID_Max) //we allow exceptions for the Max value because it is the maxiumum bound
            {
                retVal = false;
            }
            return retVal;
        }
        protected bool IsValidDevicePoolResourceType(UInt16 devicepoolresourcetype)
        {
            bool retVal = true;
            if (devicepoolresourcetype < DevicePoolResourceType_Min || devicepoolresourcetype > DevicePoolResourceType_Max)
            {
                retVal = false;
            }
            else if (devicepoolresourcetype % DevicePoolResourceType_Increment != 0 && devicepoolresourcetype != DevicePoolResourceType_Max) //we allow exceptions for the Max value because it is the maxiumum bound
            {
                retVal = false;
            }
            return retVal;
        }
        /// <summary>
        /// Delegates to CLocationID.Equals, so path equality follows that class's rules.
        /// </summary>
        public bool LocationIDEquals(CLocationID other)
        {
            return _LocationID.Equals(other);
        }

        /// <summary>
        /// The base object has no children, so any path longer than its own resolves to null. Types
        /// with nested objects override this and SetLocalObjectToChild.
        /// </summary>
        protected virtual object GetLocalObjectFromChild(CLocationID locationid)
        {
            return null;
        }
        /// <summary>
        /// Returns false, so SetLocalObject fails for deeper paths unless this is overridden.
        /// </summary>
        protected virtual bool SetLocalObjectToChild(CLocationID locationid, object obj)
        {
            return false;
        }

        #endregion

        #region DevicePoolResource property info
        /// <summary>
        /// Static metadata per property. Bounds and default feed the setters and SetDefaultValues,
        /// the step feeds the validators, and the property ID is the number GetValue and SetValue
        /// switch on.
        /// </summary>
        public static byte Index_Max { get { return (byte)255; } }
        public static byte Index_Min { get { return (byte)0; } }
        public static byte Index_Default { get { return (byte)0; } }
        public static byte Index_Increment { get { return (byte)1; } }
        public static byte Index_Precision { get { return (byte)1; } }
        public static bool Index_ReadOnly { get { return false; } }
        public static uint Index_ArrayCount { get { return (uint)0; } }
        public static string Index_Description { get { return "Index is the value used to order a set of objects."; } }
        public static uint Index_PropertyID { get { return (uint)153; } }


        /// <summary>
        /// 4294967295 is uint.MaxValue, so the ID clamps in the setter never alter a value.
        /// </summary>
        public static uint ID_Max { get { return (uint)4294967295; } }
        public static uint ID_Min { get { return (uint)0; } }
        public static uint ID_Default { get { return (uint)0; } }
        public static uint ID_Increment { get { return (uint)1; } }
        public static byte ID_Precision { get { return (byte)1; } }
        public static bool ID_ReadOnly { get { return false; } }
        public static uint ID_ArrayCount { get { return (uint)0; } }
        public static string ID_Description { get { return "ID is a value that will uniquely identify an object."; } }
        public static uint ID_PropertyID { get { return (uint)154; } }


        /// <summary>
        /// 20971520 is 20 × 1024 × 1024. It caps both the FutureData array length and the
        /// FutureDataLength value.
        /// </summary>
        public static uint FutureData_Max { get { return (uint)20971520; } }
        public static uint FutureData_Min { get { return (uint)0; } }
        public static uint FutureData_Default { get { return (uint)0; } }
        public static uint FutureData_Increment { get { return (uint)1; } }
        public static byte FutureData_Precision { get { return (byte)1; } }
        public static bool FutureData_ReadOnly { get { return false; } }
        public static uint FutureData_ArrayCount { get { return (uint)0; } }
        public static string FutureData_Description { get { return "FutureData will hold envelopes of a version newer than the current version of object that contains this data so there is no data loss"; } }
        public static uint FutureData_PropertyID { get { return (uint)203; } }


        public static uint FutureDataLength_Max { get { return (uint)20971520; } }
        public static uint FutureDataLength_Min { get { return (uint)0; } }
        public static uint FutureDataLength_Default { get { return (uint)0; } }
        public static uint FutureDataLength_Increment { get { return (uint)1; } }
        public static byte FutureDataLength_Precision { get { return (byte)1; } }
        public static bool FutureDataLength_ReadOnly { get { return false; } }
        public static uint FutureDataLength_ArrayCount { get { return (uint)0; } }
        public static string FutureDataLength_Description { get { return "FutureDataLength is the length of the data that is contained within FutureData."; } }
        public static uint FutureDataLength_PropertyID { get { return (uint)204; } }


        public static uint IDofDevice_Max { get { return (uint)4294967295; } }
        public static uint IDofDevice_Min { get { return (uint)0; } }
        public static uint IDofDevice_Default { get { return (uint)0; } }
        public static uint IDofDevice_Increment { get { return (uint)1; } }
        public static byte IDofDevice_Precision { get { return (byte)1; } }
        public static bool IDofDevice_ReadOnly { get { return false; } }
        public static uint IDofDevice_ArrayCount { get { return (uint)0; } }
        public static string IDofDevice_Description { get { return "ID is a value that will uniquely identify an object."; } }
        /// <summary>
        /// IDofDevice, PhysRoomID and DevicePoolResourceType take property IDs 65780 to 65782,
        /// matching the cases in GetValue and SetValue.
        /// </summary>
        public static uint IDofDevice_PropertyID { get { return (uint)65780; } }


        public static uint PhysRoomID_Max { get { return (uint)4294967295; } }
        public static uint PhysRoomID_Min { get { return (uint)0; } }
        public static uint PhysRoomID_Default { get { return (uint)0; } }
        public static uint PhysRoomID_Increment { get { return (uint)1; } }
        public static byte PhysRoomID_Precision { get { return (byte)1; } }
        public static bool PhysRoomID_ReadOnly { get { return false; } }
        public static uint PhysRoomID_ArrayCount { get { return (uint)0; } }
        public static string PhysRoomID_Description { get { return "ID is a value that will uniquely identify an object."; } }
        public static uint PhysRoomID_PropertyID { get { return (uint)65781; } }


        public static ushort DevicePoolResourceType_Max { get { return (ushort)65535; } }
        public static ushort DevicePoolResourceType_Min { get { return (ushort)0; } }
        public static ushort DevicePoolResourceType_Default { get { return (ushort)0; } }
        public static ushort DevicePoolResourceType_Increment { get { return (ushort)1; } }
        public static byte DevicePoolResourceType_Precision { get { return (byte)1; } }
        public static bool DevicePoolResourceType_ReadOnly { get { return false; } }
        public static uint DevicePoolResourceType_ArrayCount { get { return (uint)0; } }
        public static string DevicePoolResourceType_Description { get { return "This represents an enumeration"; } }
        public static uint DevicePoolResourceType_PropertyID { get { return (uint)65782; } }
        #endregion

        #region Notification Methods
        /// <summary>
        /// Handlers receive a single property name per setter, or "DevicePoolResource" once after a
        /// silenced SetPayloadData.
        /// </summary>
        public virtual event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Drops the event when nobody is subscribed or while _SendNotification is false.
        /// </summary>
        protected virtual void OnPropertyChanged(string name)
        {
            if (PropertyChanged != null && _SendNotification)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }
        #endregion
    }
}
