/*
 * Holds one connectors-in-use record with a location path and a room location, and converts it to
 * and from a nested binary payload of type 85. The record has an ID, a device ID, a connector
 * type, a 64-bit connector flag set, and an opaque future-data block with its length. Each scalar
 * property setter clamps the value to its static minimum and maximum and checks it with the
 * matching IsValid method. When the value is accepted, the setter raises PropertyChanged unless
 * SetPayloadData has suspended notifications. GetPayloadData and SetPayloadData walk the fields in
 * the same fixed order, with the future data, location and room location carried as nested
 * payloads. GetLocalObject and SetLocalObject match a requested location path against LocationID,
 * and GetValue and SetValue then read or write one property chosen by its numeric property ID.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Text;

namespace SellaLin
{
    /// <summary>
    /// State lives in three places: the _ConnectorsInUse struct holds the scalar values and the
    /// future data, and two separate location objects hold the paths; copying replaces the location
    /// objects rather than sharing them.
    /// </summary>
    public class CConnectorsInUse : IRRoomRObj, INotifyPropertyChanged
    {
        #region STRUCT
        /// <summary>
        /// Backing store for the scalar properties; the properties and the serializers read and
        /// write its fields in place through the _ConnectorsInUse field.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto, Pack = 1)]
        private struct SConnectorsInUse
        {
            public UInt32 ID;
            /// <summary>
            /// Must not be null once the object is constructed, because IsValidFutureData and
            /// SetValues read its Length.
            /// </summary>
            public byte[] FutureData;
            /// <summary>
            /// Acts as the upper limit on FutureData's length: the FutureData setter ignores any
            /// array longer than this value.
            /// </summary>
            public UInt32 FutureDataLength;
            public UInt32 DeviceID;
            public UInt16 DeviceConnectorType;
            /// <summary>
            /// Bounded by ConnectorBitFlags_Max rather than by the full 64-bit range, so large
            /// assignments are clamped.
            /// </summary>
            public UInt64 ConnectorBitFlags;
        }
        #endregion
        #region MEMBER VARIABLES
        private SConnectorsInUse _ConnectorsInUse;
        private CLocationID _LocationID = new CLocationID();
        private CRoomLocationID _RoomLocationID = new CRoomLocationID();
        /// <summary>
        /// When false, OnPropertyChanged raises nothing; SetPayloadData clears it during a bulk
        /// load and sets it back to true afterwards, on failure as well.
        /// </summary>
        private bool _SendNotification = true;
        #endregion
        #region CONSTRUCTOR

        public CConnectorsInUse()
        {
            // Starts FutureData as an empty array under a zero length limit, which keeps the rule
            // that the array is never longer than FutureDataLength.
            _ConnectorsInUse.FutureDataLength = 0;
            _ConnectorsInUse.FutureData = new byte[_ConnectorsInUse.FutureDataLength];
            SetDefaultValues();
        }
        /// <summary>
        /// Runs the default constructor first so every field has a default, then copies all values
        /// from the source; a null source throws when SetValues reads its ID.
        /// </summary>
        public CConnectorsInUse(CConnectorsInUse connectorsinuse)
            : this()
        {
            SetValues(connectorsinuse);
        }
        ~CConnectorsInUse()
        {

        }
        #endregion
        #region PROPERTIES
        /// <summary>
        /// ID_Min and ID_Max span the whole UInt32 range and the increment is 1, so the clamp and
        /// the validation never change or reject a value. Every assignment is stored and raises
        /// PropertyChanged, even when the value is unchanged.
        /// </summary>
        public UInt32 ID
        {
            get
            {
                return (_ConnectorsInUse.ID);
            }
            set
            {
                UInt32 newvalue = value;

                //This will force any value that is less than min to equal min
                if (newvalue < ID_Min)
                {
                    newvalue = ID_Min;
                }

                //This will force any value that is more than max to equal max
                if (newvalue > ID_Max)
                {
                    newvalue = ID_Max;
                }

                if (IsValidID(newvalue) == true)
                {
                    _ConnectorsInUse.ID = newvalue;
                    OnPropertyChanged("ID");
                }
            }
        }
        /// <summary>
        /// Accepts an array only if it is no longer than the current FutureDataLength and the
        /// 20971520-byte cap; a longer array is ignored without error, and a null one throws inside
        /// IsValidFutureData. The array is stored by reference. Set FutureDataLength first: with
        /// FutureDataLength at 0, assigning a 4-byte array leaves FutureData unchanged.
        /// </summary>
        public byte[] FutureData
        {
            get
            {
                return (_ConnectorsInUse.FutureData);
            }
            set
            {
                byte[] newvalue = value;
                if (IsValidFutureData(newvalue) == true)
                {
                    _ConnectorsInUse.FutureData = newvalue;
                    OnPropertyChanged("FutureData");
                }
            }
        } //This is the envelope that will hold future data
        /// <summary>
        /// Clamped into 0..20971520, so 30000000 is stored as 20971520. Lowering it does not trim
        /// an existing FutureData array, so the array can end up longer than this value, and
        /// IsValid then reports false.
        /// </summary>
        public UInt32 FutureDataLength
        {
            get
            {
                return (_ConnectorsInUse.FutureDataLength);
            }
            set
            {
                UInt32 newvalue = value;

                //This will force any value that is less than min to equal min
                if (newvalue < FutureDataLength_Min)
                {
                    newvalue = FutureDataLength_Min;
                }

                //This will force any value that is more than max to equal max
                if (newvalue > FutureDataLength_Max)
                {
                    newvalue = FutureDataLength_Max;
                }
                if (IsValidFutureDataLength(newvalue) == true)
                {
                    _ConnectorsInUse.FutureDataLength = newvalue;
                    OnPropertyChanged("FutureDataLength");
                }
            }
        }
        /// <summary>
        /// Covers the full UInt32 range, so like ID every value is stored.
        /// </summary>
        public UInt32 DeviceID
        {
            get
            {
                return (_ConnectorsInUse.DeviceID);
            }
            set
            {
                UInt32 newvalue = value;

                //This will force any value that is less than min to equal min
                if (newvalue < DeviceID_Min)
                {
                    newvalue = DeviceID_Min;
                }

                //This will force any value that is more than max to equal max
                if (newvalue > DeviceID_Max)
                {
                    newvalue = DeviceID_Max;
                }

                if (IsValidDeviceID(newvalue) == true)
                {
                    _ConnectorsInUse.DeviceID = newvalue;
                    OnPropertyChanged("DeviceID");
                }
            }
        }
        /// <summary>
        /// Covers the full UInt16 range, so every value is stored.
        /// </summary>
        public UInt16 DeviceConnectorType
        {
            get
            {
                return (_ConnectorsInUse.DeviceConnectorType);
            }
            set
            {
                UInt16 newvalue = value;

                //This will force any value that is less than min to equal min
                if (newvalue < DeviceConnectorType_Min)
                {
                    newvalue = DeviceConnectorType_Min;
                }

                //This will force any value that is more than max to equal max
                if (newvalue > DeviceConnectorType_Max)
                {
                    newvalue = DeviceConnectorType_Max;
                }

                if (IsValidDeviceConnectorType(newvalue) == true)
                {
                    _ConnectorsInUse.DeviceConnectorType = newvalue;
                    OnPropertyChanged("DeviceConnectorType");
                }
            }
        }
        /// <summary>
        /// Values above ConnectorBitFlags_Max are lowered to that maximum before validation, and
        /// the maximum itself passes; for example, assigning UInt64.MaxValue stores
        /// ConnectorBitFlags_Max.
        /// </summary>
        public UInt64 ConnectorBitFlags
        {
            get
            {
                return (_ConnectorsInUse.ConnectorBitFlags);
            }
            set
            {
                UInt64 newvalue = value;

                //This will force any value that is less than min to equal min
                if (newvalue < ConnectorBitFlags_Min)
                {
                    newvalue = ConnectorBitFlags_Min;
                }

                //This will force any value that is more than max to equal max
                if (newvalue > ConnectorBitFlags_Max)
                {
                    newvalue = ConnectorBitFlags_Max;
                }

                if (IsValidConnectorBitFlags(newvalue) == true)
                {
                    _ConnectorsInUse.ConnectorBitFlags = newvalue;
                    OnPropertyChanged("ConnectorBitFlags");
                }
            }
        }
        /// <summary>
        /// Stores the given object by reference and raises no PropertyChanged; a null value makes
        /// SetDefaultValues and GetLocalObject throw and makes GetPayloadData return false.
        /// </summary>
        public CLocationID LocationID
        {
            get
            {
                return (_LocationID);
            }
            set
            {
                _LocationID = value;
            }
        }
        /// <summary>
        /// Stores the given object by reference and raises no PropertyChanged, like LocationID.
        /// </summary>
        public CRoomLocationID RoomLocationID
        {
            get
            {
                return (_RoomLocationID);
            }
            set
            {
                _RoomLocationID = value;
            }
        }
        #endregion
        #region STATIC PROPERTIES
        /// <summary>
        /// Per-property metadata. Min and Max drive the setter clamps and the IsValid checks, the
        /// scalar _Default values feed SetDefaultValues, and Increment feeds the modulo step check.
        /// Each _PropertyID equals the case label used for that property in GetValue and SetValue.
        /// </summary>
        static public UInt32 ID_Max { get { return (UInt32.MaxValue); } }
        static public UInt32 ID_Min { get { return (UInt32.MinValue); } }
        static public UInt32 ID_Default { get { return (UInt32.MinValue); } }
        static public UInt32 ID_Increment { get { return (1); } }
        static public byte ID_Precision { get { return (1); } }
        static public bool ID_ReadOnly { get { return (false); } }
        static public UInt32 ID_ArrayCount { get { return (0); } }
        static public string ID_Description { get { return ("ID is a value that will uniquely identify an object."); } }
        static public UInt32 ID_PropertyID { get { return (154); } }
        /// <summary>
        /// A byte count that caps the FutureData array's length in IsValidFutureData, matching
        /// FutureDataLength_Max.
        /// </summary>
        static public UInt32 FutureData_Max { get { return (20971520); } }
        static public UInt32 FutureData_Min { get { return (0); } }
        static public UInt32 FutureData_Default { get { return (0); } }
        static public UInt32 FutureData_Increment { get { return (1); } }
        static public byte FutureData_Precision { get { return (1); } }
        static public bool FutureData_ReadOnly { get { return (false); } }
        static public UInt32 FutureData_ArrayCount { get { return (0); } }
        static public string FutureData_Description { get { return ("FutureData will hold envelopes of a version newer than the current version of object that contains this data so there is no data loss"); } }
        static public UInt32 FutureData_PropertyID { get { return (203); } }
        static public UInt32 FutureDataLength_Max { get { return (20971520); } }
        static public UInt32 FutureDataLength_Min { get { return (0); } }
        static public UInt32 FutureDataLength_Default { get { return (0); } }
        static public UInt32 FutureDataLength_Increment { get { return (1); } }
        static public byte FutureDataLength_Precision { get { return (1); } }
        static public bool FutureDataLength_ReadOnly { get { return (false); } }
        static public UInt32 FutureDataLength_ArrayCount { get { return (0); } }
        static public string FutureDataLength_Description { get { return ("FutureDataLength is the length of the data that is contained within FutureData."); } }
        static public UInt32 FutureDataLength_PropertyID { get { return (204); } }
        static public UInt32 DeviceID_Max { get { return (UInt32.MaxValue); } }
        static public UInt32 DeviceID_Min { get { return (UInt32.MinValue); } }
        static public UInt32 DeviceID_Default { get { return (UInt32.MinValue); } }
        static public UInt32 DeviceID_Increment { get { return (1); } }
        static public byte DeviceID_Precision { get { return (1); } }
        static public bool DeviceID_ReadOnly { get { return (false); } }
        static public UInt32 DeviceID_ArrayCount { get { return (0); } }
        static public string DeviceID_Description { get { return ("ID is a value that will uniquely identify an object."); } }
        static public UInt32 DeviceID_PropertyID { get { return (65777); } }
        static public UInt16 DeviceConnectorType_Max { get { return (UInt16.MaxValue); } }
        static public UInt16 DeviceConnectorType_Min { get { return (UInt16.MinValue); } }
        static public UInt16 DeviceConnectorType_Default { get { return (UInt16.MinValue); } }
        static public UInt16 DeviceConnectorType_Increment { get { return (1); } }
        static public byte DeviceConnectorType_Precision { get { return (1); } }
        static public bool DeviceConnectorType_ReadOnly { get { return (false); } }
        static public UInt32 DeviceConnectorType_ArrayCount { get { return (0); } }
        static public string DeviceConnectorType_Description { get { return ("This represents an enumeration"); } }
        static public UInt32 DeviceConnectorType_PropertyID { get { return (65778); } }
        /// <summary>
        /// Like FutureDataLength_Max, this lies below the full range of its type, so clamping can
        /// change an assigned value.
        /// </summary>
        static public UInt64 ConnectorBitFlags_Max { get { return (281475000000000); } }
        static public UInt64 ConnectorBitFlags_Min { get { return (UInt64.MinValue); } }
        static public UInt64 ConnectorBitFlags_Default { get { return (UInt64.MinValue); } }
        static public UInt64 ConnectorBitFlags_Increment { get { return (1); } }
        static public byte ConnectorBitFlags_Precision { get { return (1); } }
        static public bool ConnectorBitFlags_ReadOnly { get { return (false); } }
        static public UInt32 ConnectorBitFlags_ArrayCount { get { return (0); } }
        static public string ConnectorBitFlags_Description { get { return ("Bits correspond to indexed connector on a device"); } }
        static public UInt32 ConnectorBitFlags_PropertyID { get { return (65779); } }
        #endregion
        #region PUBLIC METHODS
        /// <summary>
        /// Resets through the property setters, so each reset raises PropertyChanged while
        /// notifications are enabled. FutureData is emptied before FutureDataLength drops to its
        /// default of 0, so the empty array always passes validation; the location objects are
        /// reset in place, not replaced.
        /// </summary>
        public virtual void SetDefaultValues()
        {
            ID = ID_Default;
            FutureData = new byte[0];
            FutureDataLength = FutureDataLength_Default;
            DeviceID = DeviceID_Default;
            DeviceConnectorType = DeviceConnectorType_Default;
            ConnectorBitFlags = ConnectorBitFlags_Default;
            LocationID.SetDefaultValues();
            RoomLocationID.SetDefaultValues();
        }
        /// <summary>
        /// Copies every value from the source object. The future data goes straight into the struct
        /// as a fresh array of the source's size, bypassing the FutureData setter, whose check
        /// against this object's current FutureDataLength could reject it; no FutureData change is
        /// announced. The location objects are copied through their copy constructors, so the two
        /// objects never share them.
        /// </summary>
        public void SetValues(CConnectorsInUse connectorsinuse)
        {
            ID = connectorsinuse.ID;
            _ConnectorsInUse.FutureData = new byte[connectorsinuse.FutureData.Length];
            connectorsinuse.FutureData.CopyTo(FutureData, 0);
            // Copied after the array, so while the copy is under way the array may be longer than
            // the old length limit without any check.
            FutureDataLength = connectorsinuse.FutureDataLength;
            DeviceID = connectorsinuse.DeviceID;
            DeviceConnectorType = connectorsinuse.DeviceConnectorType;
            ConnectorBitFlags = connectorsinuse.ConnectorBitFlags;
            LocationID = new CLocationID(connectorsinuse.LocationID);
            RoomLocationID = new CRoomLocationID(connectorsinuse.RoomLocationID);
        }
        /// <summary>
        /// Compares ID, FutureDataLength, DeviceID, DeviceConnectorType, ConnectorBitFlags and both
        /// location objects. The FutureData bytes are not compared, so two objects with the same
        /// length but different future data count as equal.
        /// </summary>
        public override bool Equals(object other)
        {
            return ((other is CConnectorsInUse) &&
                    (_ConnectorsInUse.ID == ((CConnectorsInUse)other)._ConnectorsInUse.ID) &&
                    (_ConnectorsInUse.FutureDataLength == ((CConnectorsInUse)other)._ConnectorsInUse.FutureDataLength) &&
                    (_ConnectorsInUse.DeviceID == ((CConnectorsInUse)other)._ConnectorsInUse.DeviceID) &&
                    (_ConnectorsInUse.DeviceConnectorType == ((CConnectorsInUse)other)._ConnectorsInUse.DeviceConnectorType) &&
                    (_ConnectorsInUse.ConnectorBitFlags == ((CConnectorsInUse)other)._ConnectorsInUse.ConnectorBitFlags) &&
                    (_LocationID.Equals(((CConnectorsInUse)other)._LocationID) == true) &&
                    (_RoomLocationID.Equals(((CConnectorsInUse)other)._RoomLocationID) == true));
        }
        /// <summary>
        /// Uses ID only, which agrees with Equals because equal objects always share an ID.
        /// </summary>
        public override int GetHashCode()
        {
            return (_ConnectorsInUse.ID.GetHashCode());
        }
        /// <summary>
        /// Checks the stored fields in declaration order and stops at the first failure; the
        /// location objects are not checked. The ID, DeviceID and DeviceConnectorType checks always
        /// pass because their ranges cover whole types. A FutureData array longer than
        /// FutureDataLength is a case that does fail.
        /// </summary>
        public virtual bool IsValid()
        {
            bool isvalid = false;

            isvalid = IsValidID(_ConnectorsInUse.ID);
            if (isvalid == true)
            {
                isvalid = IsValidFutureData(_ConnectorsInUse.FutureData);
            }
            if (isvalid == true)
            {
                isvalid = IsValidFutureDataLength(_ConnectorsInUse.FutureDataLength);
            }
            if (isvalid == true)
            {
                isvalid = IsValidDeviceID(_ConnectorsInUse.DeviceID);
            }
            if (isvalid == true)
            {
                isvalid = IsValidDeviceConnectorType(_ConnectorsInUse.DeviceConnectorType);
            }
            if (isvalid == true)
            {
                isvalid = IsValidConnectorBitFlags(_ConnectorsInUse.ConnectorBitFlags);
            }
            return (isvalid);
        }

        /// <summary>
        /// Serializes into a payload of type 85, the only type SetPayloadData accepts. The layout
        /// is ID (4 bytes), the future data in a type-9 envelope, FutureDataLength (4), DeviceID
        /// (4), DeviceConnectorType (2) and ConnectorBitFlags (8), followed by the LocationID and
        /// RoomLocationID payloads. Any exception gives false and leaves the payload only partly
        /// built.
        /// </summary>
        public virtual bool GetPayloadData(out C1Packet.SPayload payload)
        {
            bool result = true;

            C1Packet.InitPayload(out payload, 85, 5);
            try
            {
                C1Packet.SPayload futuredataenvelope;
                // Wraps the raw future data in its own envelope so the reader can step past it by
                // the envelope's own length.
                C1Packet.InitPayload(out futuredataenvelope, 9, 1);
                futuredataenvelope.Payload = _ConnectorsInUse.FutureData;
                C1Packet.CalculatePayloadLength(ref futuredataenvelope);
                C1Packet.SPayload locationidpayload;
                _LocationID.GetPayloadData(out locationidpayload);
                C1Packet.SPayload roomlocationidpayload;
                _RoomLocationID.GetPayloadData(out roomlocationidpayload);
                UInt32 payloadindex = 0;
                // The fixed fields take 4+4+4+2+8 = 22 bytes. With nested header lengths E, L and
                // R, the buffer holds 22 + E + L + R bytes. Any change to the written fields must
                // be made here, in the writes below and in SetPayloadData together.
                UInt32 payloadsize = (UInt32)(sizeof(UInt32) + futuredataenvelope.Header.PayloadLength + sizeof(UInt32) + sizeof(UInt32) + sizeof(UInt16) + sizeof(UInt64) + locationidpayload.Header.PayloadLength + roomlocationidpayload.Header.PayloadLength);
                payload.Payload = new byte[payloadsize];
                // BitConverter writes in the machine's byte order, so the reader and the writer
                // must share the same endianness.
                BitConverter.GetBytes(_ConnectorsInUse.ID).CopyTo(payload.Payload, payloadindex);
                payloadindex += (UInt32)sizeof(UInt32);
                C1Packet.PayloadToByteArray(futuredataenvelope).CopyTo(payload.Payload, payloadindex);
                // Advances by the same nested header length that was counted into payloadsize,
                // which keeps every later offset in step with the buffer size.
                payloadindex += futuredataenvelope.Header.PayloadLength;
                BitConverter.GetBytes(_ConnectorsInUse.FutureDataLength).CopyTo(payload.Payload, payloadindex);
                payloadindex += (UInt32)sizeof(UInt32);
                BitConverter.GetBytes(_ConnectorsInUse.DeviceID).CopyTo(payload.Payload, payloadindex);
                payloadindex += (UInt32)sizeof(UInt32);
                BitConverter.GetBytes(_ConnectorsInUse.DeviceConnectorType).CopyTo(payload.Payload, payloadindex);
                payloadindex += (UInt32)sizeof(UInt16);
                BitConverter.GetBytes(_ConnectorsInUse.ConnectorBitFlags).CopyTo(payload.Payload, payloadindex);
                payloadindex += (UInt32)sizeof(UInt64);
                C1Packet.PayloadToByteArray(locationidpayload).CopyTo(payload.Payload, payloadindex);
                payloadindex += locationidpayload.Header.PayloadLength;
                C1Packet.PayloadToByteArray(roomlocationidpayload).CopyTo(payload.Payload, payloadindex);
                payloadindex += roomlocationidpayload.Header.PayloadLength;
                // Fills in the outer header length once the buffer is complete, as was done for
                // the envelope before its length was used.
                C1Packet.CalculatePayloadLength(ref payload);

            }
            catch
            {
                result = false;
            }
            return (result);
        }
        /// <summary>
        /// Reads the layout written by GetPayloadData back through the property setters, so values
        /// are clamped and validated as they load. Any type other than 85 returns false with
        /// nothing changed. With isCopy true, this object's ID and LocationID are kept and their
        /// bytes skipped, while every other field, RoomLocationID included, comes from the payload.
        /// If an exception occurs, the fields already read stay assigned and false is returned.
        /// </summary>
        public virtual bool SetPayloadData(C1Packet.SPayload payload, bool isCopy = false, bool sendNotifications = true)
        {
            bool result = true;

            if (payload.Header.PayloadType == 85)
            {
                try
                {
                    // Suppresses the events for each property during the bulk load; a single
                    // ConnectorsInUse event is raised at the end instead.
                    if (sendNotifications == false)
                    {
                        _SendNotification = false;
                    }
                    UInt32 payloadindex = 0;
                    if (!isCopy) ID = BitConverter.ToUInt32(payload.Payload, (int)payloadindex);
                    payloadindex += (UInt32)sizeof(UInt32);
                    // ByteArrayToPayload moves payloadindex past the whole envelope through its
                    // ref argument.
                    C1Packet.SPayload futuredataenvelope = C1Packet.ByteArrayToPayload(payload.Payload, ref payloadindex);
                    // Raises the length limit to the envelope's size first, because the FutureData
                    // setter would ignore an array longer than the current limit.
                    FutureDataLength = (uint)futuredataenvelope.Payload.Length;
                    FutureData = futuredataenvelope.Payload;
                    // The serialized FutureDataLength then replaces the temporary limit set above,
                    // without changing the array already stored.
                    FutureDataLength = BitConverter.ToUInt32(payload.Payload, (int)payloadindex);
                    payloadindex += (UInt32)sizeof(UInt32);
                    DeviceID = BitConverter.ToUInt32(payload.Payload, (int)payloadindex);
                    payloadindex += (UInt32)sizeof(UInt32);
                    DeviceConnectorType = BitConverter.ToUInt16(payload.Payload, (int)payloadindex);
                    payloadindex += (UInt32)sizeof(UInt16);
                    ConnectorBitFlags = BitConverter.ToUInt64(payload.Payload, (int)payloadindex);
                    payloadindex += (UInt32)sizeof(UInt64);
                    // Parsed even when isCopy is true, so the index moves past the location bytes
                    // to the room location payload.
                    C1Packet.SPayload locationidpayload = C1Packet.ByteArrayToPayload(payload.Payload, ref payloadindex);
                    if (!isCopy) LocationID.SetPayloadData(locationidpayload, isCopy, sendNotifications);
                    C1Packet.SPayload roomlocationidpayload = C1Packet.ByteArrayToPayload(payload.Payload, ref payloadindex);
                    RoomLocationID.SetPayloadData(roomlocationidpayload, isCopy, sendNotifications);
                    // Restores the flag only when this call cleared it, and then announces the
                    // whole object once.
                    if (sendNotifications == false)
                    {
                        _SendNotification = true;
                        OnPropertyChanged("ConnectorsInUse");
                    }

                }
                catch
                {
                    // Restores notifications on failure too, so a bad payload cannot leave events
                    // switched off.
                    if (sendNotifications == false) { _SendNotification = true; }
                    result = false;
                }
            }
            else
            {
                result = false;
            }

            return (result);
        }

        /// <summary>
        /// Builds this object's location path as the given parent path plus one node for itself,
        /// carrying this ID and node type 75. It then stores the version, the node count and the
        /// serialized size of the new LocationID. With addNode false nothing changes. For example,
        /// a 2-node parent path gives a 3-node LocationID whose last node holds ID. The caller's
        /// array is copied rather than modified, and a null array throws.
        /// </summary>
        public virtual void SetLocationNodes(CIDNode[] nodes, bool addNode = true)
        {
            if (addNode == true)
            {
                CIDNode newnode = new CIDNode();
                newnode.ObjectID = ID;
                newnode.Type = 75;
                CIDNode[] newnodes = new CIDNode[nodes.Length + 1];
                for (int c = 0; c < nodes.Length; c++)
                {
                    newnodes[c] = nodes[c];
                }
                newnodes[newnodes.Length - 1] = newnode;
                LocationID.VersionNumber = 1;
                // Count is a byte, so the path must stay within 255 nodes.
                LocationID.Count = (byte)newnodes.Length;
                LocationID.IDNode = newnodes;
                C1Packet.SPayload payload;
                // TotalSize is measured from a serialization taken after the nodes are set, so it
                // matches the new path.
                LocationID.GetPayloadData(out payload);
                LocationID.TotalSize = payload.Header.PayloadLength;
            }
        }
        /// <summary>
        /// Returns this object when the requested path equals LocationID node for node, passes
        /// paths that extend it to GetLocalObjectFromChild, and returns null otherwise. For an own
        /// path [A,B], the request [A,B] gives this, [A,B,C] goes to the child lookup (null in this
        /// class), and [A] or [A,X] gives null.
        /// </summary>
        public virtual object GetLocalObject(CLocationID locationid)
        {
            object result = null;
            CLocationID mylocationid = LocationID;

            if (mylocationid.Count <= locationid.Count)
            {
                bool valid = true;
                // Compares only the first mylocationid.Count nodes, which tests that the own path
                // is a prefix of the request.
                for (UInt16 c = 0; c < mylocationid.Count; c++)
                {
                    if (mylocationid.IDNode[c].Equals(locationid.IDNode[c]) == false)
                    {
                        valid = false;
                        break;
                    }
                }
                if (valid == true)
                {
                    if (locationid.Count > mylocationid.Count)
                    {
                        result = GetLocalObjectFromChild(locationid);
                    }
                    else
                    {
                        result = this;
                    }
                }
            }
            return (result);
        }
        /// <summary>
        /// Uses the same prefix match as GetLocalObject. On an exact match it copies values from
        /// obj only if obj is a CConnectorsInUse, and otherwise returns false. Longer paths go to
        /// SetLocalObjectToChild, which returns false in this class.
        /// </summary>
        public virtual bool SetLocalObject(CLocationID locationid, object obj)
        {
            bool result = false;
            CLocationID mylocationid = LocationID;

            if (mylocationid.Count <= locationid.Count)
            {
                bool valid = true;
                for (UInt16 c = 0; c < mylocationid.Count; c++)
                {
                    if (mylocationid.IDNode[c].Equals(locationid.IDNode[c]) == false)
                    {
                        valid = false;
                        break;
                    }
                }
                if (valid == true)
                {
                    if (locationid.Count > mylocationid.Count)
                    {
                        result = SetLocalObjectToChild(locationid, obj);
                    }
                    else if (obj is CConnectorsInUse)
                    {
                        SetValues((CConnectorsInUse)obj);
                        result = true;
                    }
                }
            }
            return (result);
        }
        /// <summary>
        /// Locates the target with GetLocalObject, then returns the property whose PropertyID
        /// matches propertyid, read from this object and boxed. An unmatched path or an unknown
        /// property ID gives null, and FutureData is returned as the stored array itself.
        /// </summary>
        public virtual object GetValue(CLocationID locationid, UInt32 propertyid)
        {
            object result = null;
            object localobj = GetLocalObject(locationid);

            if ((localobj != null) && (localobj is CConnectorsInUse))
            {
                switch (propertyid)
                {
                    case 154:
                        {
                            result = ID;
                            break;
                        }
                    case 203:
                        {
                            result = FutureData;
                            break;
                        }
                    case 204:
                        {
                            result = FutureDataLength;
                            break;
                        }
                    case 65777:
                        {
                            result = DeviceID;
                            break;
                        }
                    case 65778:
                        {
                            result = DeviceConnectorType;
                            break;
                        }
                    case 65779:
                        {
                            result = ConnectorBitFlags;
                            break;
                        }
                }
            }
            return (result);
        }
        /// <summary>
        /// Writes through the property setters, so values are clamped and may be ignored by
        /// validation, yet the result is true whenever the path matches, even for an unknown
        /// property ID. Convert turns null into 0 and throws on values it cannot convert or that
        /// are out of range, and a non-byte[] value for 203 throws InvalidCastException. None of
        /// these exceptions are caught here.
        /// </summary>
        public virtual bool SetValue(CLocationID locationid, UInt32 propertyid, object value)
        {
            bool result = false;
            object localobj = GetLocalObject(locationid);

            if ((localobj != null) && (localobj is CConnectorsInUse))
            {
                switch (propertyid)
                {
                    case 154:
                        {
                            ID = Convert.ToUInt32(value);
                            break;
                        }
                    case 203:
                        {
                            FutureData = (byte[])value;
                            break;
                        }
                    case 204:
                        {
                            FutureDataLength = Convert.ToUInt32(value);
                            break;
                        }
                    case 65777:
                        {
                            DeviceID = Convert.ToUInt32(value);
                            break;
                        }
                    case 65778:
                        {
                            DeviceConnectorType = Convert.ToUInt16(value);
                            break;
                        }
                    case 65779:
                        {
                            ConnectorBitFlags = Convert.ToUInt64(value);
                            break;
                        }
                }
                result = true;
            }
            return (result);
        }
        #endregion
        #region PROTECTED METHODS
        /// <summary>
        /// Applies a range check and then a step check: a value must be a multiple of ID_Increment
        /// unless it equals ID_Max. With an increment of 1, every value in range passes.
        /// </summary>
        protected bool IsValidID(UInt32 id)
        {
            bool valid = true;

            if (id < ID_Min || id > ID_Max)
            {
                valid = false;
            }
            else if (((id % ID_Increment) != 0) && (id != ID_Max))
            {
                valid = false;
            }
            return (valid);
        }
        /// <summary>
        /// Rejects an array longer than the current FutureDataLength or than FutureData_Max, so the
        /// result depends on which of the two was set first; a null array throws
        /// NullReferenceException.
        /// </summary>
        protected bool IsValidFutureData(byte[] futuredata)
        {
            bool valid = true;

            if ((futuredata.Length > _ConnectorsInUse.FutureDataLength) || (futuredata.Length > FutureData_Max))
            {
                valid = false;
            }
            return (valid);
        }
        /// <summary>
        /// Same range and step rule over the FutureDataLength limits; for example, 20971521 fails
        /// the range check, though the setter clamps before calling this.
        /// </summary>
        protected bool IsValidFutureDataLength(UInt32 futuredatalength)
        {
            bool valid = true;

            if (futuredatalength < FutureDataLength_Min || futuredatalength > FutureDataLength_Max)
            {
                valid = false;
            }
            else if (((futuredatalength % FutureDataLength_Increment) != 0) && (futuredatalength != FutureDataLength_Max))
            {
                valid = false;
            }
            return (valid);
        }
        /// <summary>
        /// Same rule over the DeviceID limits, which span all of UInt32.
        /// </summary>
        protected bool IsValidDeviceID(UInt32 deviceid)
        {
            bool valid = true;

            if (deviceid < DeviceID_Min || deviceid > DeviceID_Max)
            {
                valid = false;
            }
            else if (((deviceid % DeviceID_Increment) != 0) && (deviceid != DeviceID_Max))
            {
                valid = false;
            }
            return (valid);
        }
        /// <summary>
        /// Same rule over the full UInt16 range.
        /// </summary>
        protected bool IsValidDeviceConnectorType(UInt16 deviceconnectortype)
        {
            bool valid = true;

            if (deviceconnectortype < DeviceConnectorType_Min || deviceconnectortype > DeviceConnectorType_Max)
            {
                valid = false;
            }
            else if (((deviceconnectortype % DeviceConnectorType_Increment) != 0) && (deviceconnectortype != DeviceConnectorType_Max))
            {
                valid = false;
            }
            return (valid);
        }
        /// <summary>
        /// Same rule; the range check is the part that can fail here, because ConnectorBitFlags_Max
        /// lies below UInt64.MaxValue.
        /// </summary>
        protected bool IsValidConnectorBitFlags(UInt64 connectorbitflags)
        {
            bool valid = true;

            if (connectorbitflags < ConnectorBitFlags_Min || connectorbitflags > ConnectorBitFlags_Max)
            {
                valid = false;
            }
            else if (((connectorbitflags % ConnectorBitFlags_Increment) != 0) && (connectorbitflags != ConnectorBitFlags_Max))
            {
                valid = false;
            }
            return (valid);
        }
        /// <summary>
        /// Delegates to CLocationID.Equals, so matching follows that class's rules.
        /// </summary>
        public bool LocationIDEquals(CLocationID other)
        {
            return (_LocationID.Equals(other));
        }
        /// <summary>
        /// Delegates to CRoomLocationID.Equals.
        /// </summary>
        public bool RoomLocationIDEquals(CRoomLocationID other)
        {
            return (_RoomLocationID.Equals(other));
        }
        /// <summary>
        /// Returns null here; a derived class can override it to resolve paths that go deeper than
        /// this object's LocationID.
        /// </summary>
        protected virtual object GetLocalObjectFromChild(CLocationID locationid)
        {
            object result = null;

            return (result);
        }
        /// <summary>
        /// Returns false here; a derived class can override it to store objects at paths deeper
        /// than this object's LocationID.
        /// </summary>
        protected virtual bool SetLocalObjectToChild(CLocationID locationid, object obj)
        {
            bool result = false;
            return (result);
        }
        #endregion
        #region PUBLIC Events
        public virtual event PropertyChangedEventHandler PropertyChanged;
        #endregion

        #region PROTECTED Events
        /// <summary>
        /// Raises the event only when a handler is attached and SetPayloadData has not suspended
        /// notifications.
        /// </summary>
        protected virtual void OnPropertyChanged(string name)
        {
            if ((PropertyChanged != null) && (_SendNotification == true))
            {
                PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }
        #endregion
    }
}
