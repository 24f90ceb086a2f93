/*
 * Holds one room channel's ID, property ID, owner flag, kernel channel ID and type, plus a
 * CLocationID path, and exposes them as properties that raise PropertyChanged. Each scalar setter
 * clamps to a published maximum, checks the matching IsValid method and only then stores and
 * notifies; SetDefaultValues, SetValues and SetPayloadData all write through those setters.
 * GetPayloadData and SetPayloadData convert the same 15-byte field layout, followed by a nested
 * LocationID payload, to and from a C1Packet payload of type 77. GetLocalObject, SetLocalObject,
 * GetValue and SetValue reach this object by matching a location path and a numeric property ID,
 * and hand longer paths to overridable child hooks.
 */
namespace IxteLix
{
    using System;
    using System.ComponentModel;
    using System.Runtime.InteropServices;

    //CRoomChannel Class
    public class CRoomChannel : IRoomChannel, INotifyPropertyChanged
    {
        // SRoomChannel Structure
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto, Pack = 1)]
        private struct SRoomChannel
        {
          /// <summary>
          /// Backing storage for the five scalar properties; Equals and IsValid read these fields
          /// directly, while the public setters write them only after clamping and validation.
          /// </summary>
          public uint ID;
          public uint PropertyID;
          /// <summary>
          /// Written as a single byte by GetPayloadData, which is why the wire layout of the five
          /// fields is 15 bytes.
          /// </summary>
          public bool IsChannelOwner;
          public uint KernelChannelID;
          public ushort RoomChannelType;
        };

        // Member variables
        private SRoomChannel _RoomChannel;
        /// <summary>
        /// Initialized here, before any constructor body runs, so SetDefaultValues can reset it in
        /// place without a null check.
        /// </summary>
        private CLocationID _LocationID = new CLocationID();
        /// <summary>
        /// Gate read by OnPropertyChanged; SetPayloadData clears it for a silent load and sets it
        /// back afterwards, on failure as well as on success.
        /// </summary>
        private bool _SendNotification = true;

        // ** Constructors Begin ** //
        public CRoomChannel()
        {
            // Because SetDefaultValues is virtual, an override in a derived class runs here before
            // the derived constructor's own body.
            SetDefaultValues();
        }
        public CRoomChannel(CRoomChannel roomchannel)
            : this()
        {
            // This() has already applied the defaults, so every field is then overwritten from
            // roomchannel, which must not be null because its ID is read first.
            SetValues(roomchannel);
        }
        // ** Constructors End ** //

        // ** Destructor Begin ** //
        ~CRoomChannel()
        {
        }
        // ** Destructor End ** //

        /// <summary>
        /// ID is a value that will uniquely identify an object.
        /// </summary>
        public UInt32 ID
        {
            get
            {
                return _RoomChannel.ID;
            }
            set
            {
                UInt32 val = value;
                // Values above 4294967000 are clamped rather than rejected, e.g. 4294967295 is
                // stored as 4294967000.
                if (val > 4294967000)
                {
                    val = 4294967000;
                }
                if (val < 0)
                {
                    val = 0;
                }
                // A value that fails IsValidID leaves the old ID in place and raises no event; an
                // accepted value raises "ID" even when it equals the current value.
                if (IsValidID(val))
                {
                    _RoomChannel.ID = val;
                    OnPropertyChanged("ID");
                }
            }
        }

        /// <summary>
        /// PropertyID will hold the enumeration for a property or overridden property.
        /// </summary>
        public UInt32 PropertyID
        {
            get
            {
                return _RoomChannel.PropertyID;
            }
            set
            {
                UInt32 val = value;
                if (val > 4294967000)
                {
                    val = 4294967000;
                }
                if (val < 0)
                {
                    val = 0;
                }
                // Same clamp, validate, store and notify order as ID.
                if (IsValidPropertyID(val))
                {
                    _RoomChannel.PropertyID = val;
                    OnPropertyChanged("PropertyID");
                }
            }
        }

        /// <summary>
        /// IsChannelOwner will tell if the containing object owns the given channel
        /// </summary>
        public bool IsChannelOwner
        {
            get
            {
                return _RoomChannel.IsChannelOwner;
            }
            set
            {
                bool val = value;
                // IsValidIsChannelOwner accepts both values, so every assignment stores and
                // notifies.
                if (IsValidIsChannelOwner(val))
                {
                    _RoomChannel.IsChannelOwner = val;
                    OnPropertyChanged("IsChannelOwner");
                }
            }
        }

        /// <summary>
        /// KernelChannelID is the ID of the associated physical channel
        /// </summary>
        public UInt32 KernelChannelID
        {
            get
            {
                return _RoomChannel.KernelChannelID;
            }
            set
            {
                UInt32 val = value;
                if (val > 4294967000)
                {
                    val = 4294967000;
                }
                if (val < 0)
                {
                    val = 0;
                }
                // Same clamp, validate, store and notify order as ID.
                if (IsValidKernelChannelID(val))
                {
                    _RoomChannel.KernelChannelID = val;
                    OnPropertyChanged("KernelChannelID");
                }
            }
        }

        /// <summary>
        /// Enumeration--Input or Output type
        /// </summary>
        public UInt16 RoomChannelType
        {
            get
            {
                return _RoomChannel.RoomChannelType;
            }
            set
            {
                UInt16 val = value;
                // 65535 is the top of the UInt16 range, so the incoming value reaches validation
                // as given.
                if (val > 65535)
                {
                    val = 65535;
                }
                if (val < 0)
                {
                    val = 0;
                }
                if (IsValidRoomChannelType(val))
                {
                    _RoomChannel.RoomChannelType = val;
                    OnPropertyChanged("RoomChannelType");
                }
            }
        }
        public CLocationID LocationID
        {
            get
            {
                return _LocationID;
            }
            set
            {
                // Stores the reference as given, so the caller and this object share one
                // CLocationID; unlike the scalar setters it neither validates nor raises
                // PropertyChanged.
                _LocationID = value;
            }
        }
        // ID
        public static UInt32 ID_Max
        {
            get
            {
                // The Max, Min and Default getters of each group restate the limit the matching
                // setter and IsValid method enforce and the value SetDefaultValues assigns, so
                // they must change together.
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
        /// <summary>
        /// ReadOnly is false for every property group here, matching their public setters.
        /// </summary>
        public static Boolean ID_ReadOnly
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
        public static String ID_Description
        {
            get
            {
                return "ID is a value that will uniquely identify an object.";
            }
        }
        /// <summary>
        /// The same number selects ID in GetValue and SetValue.
        /// </summary>
        public static UInt32 ID_PropertyID
        {
            get
            {
                return 154;
            }
        }
        // PropertyID
        public static UInt32 PropertyID_Max
        {
            get
            {
                return 4294967000;
            }
        }
        public static UInt32 PropertyID_Min
        {
            get
            {
                return 0;
            }
        }
        public static UInt32 PropertyID_Default
        {
            get
            {
                return 0;
            }
        }
        public static UInt32 PropertyID_Increment
        {
            get
            {
                return 1;
            }
        }
        public static byte PropertyID_Precision
        {
            get
            {
                return 1;
            }
        }
        public static Boolean PropertyID_ReadOnly
        {
            get
            {
                return false;
            }
        }
        public static UInt32 PropertyID_ArrayCount
        {
            get
            {
                return 0;
            }
        }
        public static String PropertyID_Description
        {
            get
            {
                return "PropertyID will hold the enumeration for a property or overridden property.";
            }
        }
        /// <summary>
        /// The same number selects PropertyID in GetValue and SetValue.
        /// </summary>
        public static UInt32 PropertyID_PropertyID
        {
            get
            {
                return 158;
            }
        }
        // IsChannelOwner
        public static Boolean IsChannelOwner_Max
        {
            get
            {
                return true;
            }
        }
        public static Boolean IsChannelOwner_Min
        {
            get
            {
                return false;
            }
        }
        public static Boolean IsChannelOwner_Default
        {
            get
            {
                return false;
            }
        }
        public static Boolean IsChannelOwner_Increment
        {
            get
            {
                return true;
            }
        }
        public static byte IsChannelOwner_Precision
        {
            get
            {
                return 1;
            }
        }
        public static Boolean IsChannelOwner_ReadOnly
        {
            get
            {
                return false;
            }
        }
        public static UInt32 IsChannelOwner_ArrayCount
        {
            get
            {
                return 0;
            }
        }
        public static String IsChannelOwner_Description
        {
            get
            {
                return "IsChannelOwner will tell if the containing object owns the given channel";
            }
        }
        /// <summary>
        /// The same number selects IsChannelOwner in GetValue and SetValue.
        /// </summary>
        public static UInt32 IsChannelOwner_PropertyID
        {
            get
            {
                return 163;
            }
        }
        // KernelChannelID
        public static UInt32 KernelChannelID_Max
        {
            get
            {
                return 4294967000;
            }
        }
        public static UInt32 KernelChannelID_Min
        {
            get
            {
                return 0;
            }
        }
        public static UInt32 KernelChannelID_Default
        {
            get
            {
                return 0;
            }
        }
        public static UInt32 KernelChannelID_Increment
        {
            get
            {
                return 1;
            }
        }
        public static byte KernelChannelID_Precision
        {
            get
            {
                return 1;
            }
        }
        public static Boolean KernelChannelID_ReadOnly
        {
            get
            {
                return false;
            }
        }
        public static UInt32 KernelChannelID_ArrayCount
        {
            get
            {
                return 0;
            }
        }
        public static String KernelChannelID_Description
        {
            get
            {
                return "KernelChannelID is the ID of the associated physical channel";
            }
        }
        /// <summary>
        /// The same number selects KernelChannelID in GetValue and SetValue.
        /// </summary>
        public static UInt32 KernelChannelID_PropertyID
        {
            get
            {
                return 65756;
            }
        }
        // RoomChannelType
        public static UInt16 RoomChannelType_Max
        {
            get
            {
                return 65535;
            }
        }
        public static UInt16 RoomChannelType_Min
        {
            get
            {
                return 0;
            }
        }
        public static UInt16 RoomChannelType_Default
        {
            get
            {
                return 0;
            }
        }
        public static UInt16 RoomChannelType_Increment
        {
            get
            {
                return 1;
            }
        }
        public static byte RoomChannelType_Precision
        {
            get
            {
                return 1;
            }
        }
        public static Boolean RoomChannelType_ReadOnly
        {
            get
            {
                return false;
            }
        }
        public static UInt32 RoomChannelType_ArrayCount
        {
            get
            {
                return 0;
            }
        }
        public static String RoomChannelType_Description
        {
            get
            {
                return "Enumeration--Input or Output type";
            }
        }
        /// <summary>
        /// The same number selects RoomChannelType in GetValue and SetValue.
        /// </summary>
        public static UInt32 RoomChannelType_PropertyID
        {
            get
            {
                return 65757;
            }
        }


        /// <summary>
        /// Sets the instance variables to default values.
        /// </summary>
        public virtual void SetDefaultValues()
        {
            // Each assignment goes through its setter, so the defaults are validated and a
            // PropertyChanged event fires for each when there are subscribers.
            ID = 0;
            PropertyID = 0;
            IsChannelOwner = false;
            KernelChannelID = 0;
            RoomChannelType = 0;
            // Resets the existing CLocationID in place, so an instance shared through the
            // LocationID setter is reset for its other holder too.
            LocationID.SetDefaultValues();
        }
        /// <summary>
        /// Sets the values of the passed instance onto the caller.
        /// </summary>
        /// <param name="roomchannel">Instance of CRoomChannel to copy
        /// the member instance variables from.</param>
        public void SetValues(CRoomChannel roomchannel)
        {
            // ID is copied as well; SetPayloadData with isCopy set is the path that keeps the
            // receiver's own ID and location.
            ID = roomchannel.ID;
            PropertyID = roomchannel.PropertyID;
            IsChannelOwner = roomchannel.IsChannelOwner;
            KernelChannelID = roomchannel.KernelChannelID;
            RoomChannelType = roomchannel.RoomChannelType;
            // A new CLocationID is built from the source's, so this object does not hold the
            // source's instance afterwards; this assignment raises no event.
            LocationID = new CLocationID(roomchannel.LocationID);
        }
        /// <summary>
        /// Determines if the caller object's member instance variables are the same
        /// as those in the passed object.
        /// </summary>
        /// <param name="other">An object to compare against.</param>
        /// <returns>true if the objects are equal.
        /// false if the objects are not equal.</returns>
        public override Boolean Equals(Object other)
        {
            // A null or non-CRoomChannel argument fails the is test and short-circuits to false;
            // otherwise the raw stored fields are compared, then the two locations through
            // CLocationID.Equals.
            return (
                    (other is CRoomChannel)&&
                    (_RoomChannel.ID == ((CRoomChannel)other)._RoomChannel.ID)&&
                    (_RoomChannel.PropertyID == ((CRoomChannel)other)._RoomChannel.PropertyID)&&
                    (_RoomChannel.IsChannelOwner == ((CRoomChannel)other)._RoomChannel.IsChannelOwner)&&
                    (_RoomChannel.KernelChannelID == ((CRoomChannel)other)._RoomChannel.KernelChannelID)&&
                    (_RoomChannel.RoomChannelType == ((CRoomChannel)other)._RoomChannel.RoomChannelType)&&
                    _LocationID.Equals(((CRoomChannel)other)._LocationID));
        }
        public override int GetHashCode() //Avoids compiler warning
        {
            // Only ID is hashed; objects that Equals treats as equal share an ID, so they also
            // share a hash code.
            return _RoomChannel.ID.GetHashCode();
        }

        /// <summary>
        /// Determines the validity of the member instance variables.
        /// </summary>
        /// <returns>true if all variables are valid. false if any variable is invalid.</returns>
        public virtual Boolean IsValid()
        {
            // Runs each validator on the stored fields and stops at the first false; LocationID is
            // not checked here.
            return IsValidID(_RoomChannel.ID)&&
            IsValidPropertyID(_RoomChannel.PropertyID)&&
            IsValidIsChannelOwner(_RoomChannel.IsChannelOwner)&&
            IsValidKernelChannelID(_RoomChannel.KernelChannelID)&&
            IsValidRoomChannelType(_RoomChannel.RoomChannelType);
        }

        /// <summary>
        /// Gets the payload information from the structure.
        /// </summary>
        /// <param name="payload">S-structure containing the payload information.</param>
        /// <returns>true for success. false for failure.</returns>
        public virtual bool GetPayloadData(out C1Packet.SPayload payload)
        {
            bool ret = true;
            // Type 77 is the tag SetPayloadData requires before it parses anything.
            C1Packet.InitPayload(out payload, 77, 3);

            try
            {
                C1Packet.SPayload LocationIDPayload;
                LocationID.GetPayloadData(out LocationIDPayload);

                UInt32 size = 0;
                // Layout: ID at 0, PropertyID at 4, IsChannelOwner at 8, KernelChannelID at 9,
                // RoomChannelType at 13, LocationID from 15; a nested PayloadLength of 20 gives a
                // 35-byte array.
                UInt32 total = (UInt32)(15 + LocationIDPayload.Header.PayloadLength);
                payload.Payload = new Byte[total];
                // BitConverter writes in the machine's byte order, and SetPayloadData reads with
                // the same class, so writer and reader must share that order.
                BitConverter.GetBytes(_RoomChannel.ID).CopyTo(payload.Payload, size);
                size += 4;
                BitConverter.GetBytes(_RoomChannel.PropertyID).CopyTo(payload.Payload, size);
                size += 4;
                BitConverter.GetBytes(_RoomChannel.IsChannelOwner).CopyTo(payload.Payload, size);
                size += 1;
                BitConverter.GetBytes(_RoomChannel.KernelChannelID).CopyTo(payload.Payload, size);
                size += 4;
                BitConverter.GetBytes(_RoomChannel.RoomChannelType).CopyTo(payload.Payload, size);
                size += 2;
                // The nested bytes must fit in the PayloadLength bytes reserved above, or CopyTo
                // throws and the method returns false.
                C1Packet.PayloadToByteArray(LocationIDPayload).CopyTo(payload.Payload, size);
                size += LocationIDPayload.Header.PayloadLength;
                // Runs last, once every field has been written into payload.Payload.
                C1Packet.CalculatePayloadLength(ref payload);

            }
            catch
            {
                // Any exception yields false; the out payload was already initialized at the top,
                // so it is assigned on every path.
                ret = false;
            }
            return ret;
        }

        /// <summary>
        /// Sets the member instance variables from the protocol information.
        /// </summary>
        /// <param name="payload">S-structure containing the payload information.</param>
        /// <param name="isCopy">To tell if the call is a copy operation to avoid copying member instance variables that should not be copied (e.g. ID).</param>
        /// <param name="sendNotifications">If notifications should be sent or not.</param>
        /// <returns>true for success. false for failure.</returns>
        public virtual bool SetPayloadData(C1Packet.SPayload payload, bool isCopy = false, bool sendNotifications = true)
        {
            bool ret = true;
            // Only type 77, the tag GetPayloadData writes, is parsed; any other type returns false
            // and leaves every field untouched.
            if (payload.Header.PayloadType == 77)
            {
                try
                {
                    if (!sendNotifications)
                    {
                        // Silences the per-property events raised by the setters below.
                        _SendNotification = false;
                    }
                    UInt32 offset = 0;
                    // A copy keeps the receiver's own ID, so it keeps its identity while taking
                    // the other values.
                    if (!isCopy)
                    {
                        ID = BitConverter.ToUInt32(payload.Payload, (int)offset);
                    }
                    // The offset still advances when ID is skipped, so the other fields are read
                    // at 4, 8, 9 and 13 exactly as GetPayloadData wrote them.
                    offset += 4;
                    // Each value passes through its setter, so clamping and validation apply; a
                    // rejected value keeps the old one while parsing continues.
                    PropertyID = BitConverter.ToUInt32(payload.Payload, (int)offset);
                    offset += 4;
                    IsChannelOwner = BitConverter.ToBoolean(payload.Payload, (int)offset);
                    offset += 1;
                    KernelChannelID = BitConverter.ToUInt32(payload.Payload, (int)offset);
                    offset += 4;
                    // A byte array shorter than 15 bytes, or a null one, makes BitConverter throw
                    // here or earlier, which the catch turns into false.
                    RoomChannelType = BitConverter.ToUInt16(payload.Payload, (int)offset);
                    offset += 2;

                    // The nested payload is parsed from offset 15 even when isCopy is set, so a
                    // malformed nested part fails the whole call either way.
                    C1Packet.SPayload LocationIDPayload = C1Packet.ByteArrayToPayload(payload.Payload, ref offset);
                    // A copy also keeps the receiver's own location path.
                    if (!isCopy)
                    {
                        LocationID.SetPayloadData(LocationIDPayload, isCopy, sendNotifications);
                    }
                    if (!sendNotifications)
                    {
                        _SendNotification = true;
                        // After a silent load, one "RoomChannel" event stands in for the
                        // individual property events.
                        OnPropertyChanged("RoomChannel");
                    }
                }
                catch
                {
                    // Notifications are turned back on so a failed load cannot leave the object
                    // silent; fields set before the exception keep their new values.
                    if (!sendNotifications) { _SendNotification = true; }
                    ret = false;
                }
            }
            else
            {
                ret = false;
            }
            return ret;
        }

        public virtual void SetLocationNodes(CIDNode[] nodes, bool addNode = true)
        {
            // With addNode false nothing changes; with it, the location becomes the given parent
            // path followed by a node for this object.
            if (addNode)
            {
                // The new last node carries the current ID, so ID must be set before this call for
                // the path to name this object.
                CIDNode node = new CIDNode();
                node.ObjectID = ID;
                node.Type = 67;
                // For example, two parent nodes give count 3, with the parents at indexes 0 and 1
                // and this object at 2; nodes must not be null.
                int count = nodes.Length + 1;
                CIDNode[] tmp = new CIDNode[count];
                for (int i = 0; i < nodes.Length; i++)
                {
                    tmp[i] = nodes[i];
                }
                tmp[count - 1] = node;

                LocationID.VersionNumber = 1;
                // Count is stored as a byte, so a path longer than 255 nodes wraps, e.g. 256
                // becomes 0.
                LocationID.Count = (byte)count;
                LocationID.IDNode = tmp;

                C1Packet.SPayload payload;
                LocationID.GetPayloadData(out payload);
                // TotalSize is taken from a serialization of the updated location, so it must come
                // after Count and IDNode are assigned.
                LocationID.TotalSize = payload.Header.PayloadLength;
            }
        }

        public virtual object GetLocalObject(CLocationID locationid)
        {
            Object tmp = null;
            CLocationID locID = LocationID;
            // This object's path must be a prefix of the requested one; a shorter request can
            // never match and returns null.
            if (locID.Count <= locationid.Count)
            {
                bool equal = true;
                // Assumes both IDNode arrays hold at least locID.Count entries.
                for (UInt16 i = 0; i < locID.Count; ++i)
                {
                    if (!(locID.IDNode[i].Equals(locationid.IDNode[i])))
                    {
                        equal = false;
                        break;
                    }
                }
                if (equal)
                {
                    // With an own path [A,B], a request [A,B] returns this, [A,B,C] goes to the
                    // child hook, and [A,X] returns null.
                    if (locationid.Count > locID.Count)
                    {
                        tmp = GetLocalObjectFromChild(locationid);
                    }
                    else
                    {
                        tmp = this;
                    }
                }
            }
            return tmp;
        }

        public virtual Boolean SetLocalObject(CLocationID locationid, Object obj)
        {
            Boolean retVal = false;
            CLocationID locID = LocationID;
            if (locID.Count <= locationid.Count)
            {
                bool equal = true;
                for (UInt16 i = 0; i < locID.Count; ++i)
                {
                    if (!(locID.IDNode[i].Equals(locationid.IDNode[i])))
                    {
                        equal = false;
                        break;
                    }
                }
                if (equal)
                {
                    if (locationid.Count > locID.Count)
                    {
                        // Longer paths are delegated to the child hook, which returns false in
                        // this class.
                        retVal = SetLocalObjectToChild(locationid, obj);
                    }
                    else if (obj is CRoomChannel)
                    {
                        // An exact match copies every field from obj through SetValues, including
                        // its ID and a fresh copy of its location.
                        SetValues((CRoomChannel)(obj));
                        retVal = true;
                    }
                }
            }
            return retVal;
        }

        public virtual Object GetValue(CLocationID locationid, UInt32 propertyid)
        {
            object retVal = null;
            // The location must resolve to a CRoomChannel before any property is read.
            object objparent = GetLocalObject(locationid);
            if ((objparent != null) && (objparent is CRoomChannel))
            {
                // Values come back boxed as UInt32, Boolean or UInt16; an unknown property ID or
                // an unresolved location yields null.
                switch (propertyid)
                {
                    case 154:
                        retVal = ID;
                        break;
                    case 158:
                        retVal = PropertyID;
                        break;
                    case 163:
                        retVal = IsChannelOwner;
                        break;
                    case 65756:
                        retVal = KernelChannelID;
                        break;
                    case 65757:
                        retVal = RoomChannelType;
                        break;
                }
            }
            return retVal;
        }

        public virtual Boolean SetValue(CLocationID locationid, UInt32 propertyid, object value)
        {
            bool retVal = false;
            object objparent = GetLocalObject(locationid);
            if ((objparent != null) && (objparent is CRoomChannel))
            {
                switch (propertyid)
                {
                    case 154:
                        // Convert throws for values that do not convert or do not fit, and nothing
                        // here catches it.
                        ID = Convert.ToUInt32(value);
                        break;
                    case 158:
                        PropertyID = Convert.ToUInt32(value);
                        break;
                    case 163:
                        IsChannelOwner = Convert.ToBoolean(value);
                        break;
                    case 65756:
                        KernelChannelID = Convert.ToUInt32(value);
                        break;
                    case 65757:
                        // For example, 70000 throws OverflowException because it exceeds the
                        // UInt16 range.
                        RoomChannelType = Convert.ToUInt16(value);
                        break;
                }
                // True only means the location resolved; it does not report whether a property ID
                // matched or whether the setter accepted the value.
                retVal = true;
            }
            return retVal;
        }

        protected Boolean IsValidID(UInt32 id)
        {
            bool ret = true;
            // Accepts 0 through 4294967000; the setters clamp before calling, so any value
            // arriving through a setter passes.
            if (id < 0 || id > 4294967000)
            {
                ret = false;	// Outside of range
            }
            else if ((id % 1) != 0 && id != 4294967000)
            {
                ret = false;  // does not adhere to increment.
            }
            return ret;
        }
        protected Boolean IsValidPropertyID(UInt32 propertyid)
        {
            bool ret = true;
            if (propertyid < 0 || propertyid > 4294967000)
            {
                ret = false;	// Outside of range
            }
            else if ((propertyid % 1) != 0 && propertyid != 4294967000)
            {
                ret = false;  // does not adhere to increment.
            }
            return ret;
        }
        protected Boolean IsValidIsChannelOwner(bool ischannelowner)
        {
            // Both Boolean values are accepted.
            bool ret = true;
            return ret;
        }
        protected Boolean IsValidKernelChannelID(UInt32 kernelchannelid)
        {
            bool ret = true;
            if (kernelchannelid < 0 || kernelchannelid > 4294967000)
            {
                ret = false;	// Outside of range
            }
            else if ((kernelchannelid % 1) != 0 && kernelchannelid != 4294967000)
            {
                ret = false;  // does not adhere to increment.
            }
            return ret;
        }
        protected Boolean IsValidRoomChannelType(UInt16 roomchanneltype)
        {
            bool ret = true;
            // The accepted range covers every UInt16 value.
            if (roomchanneltype < 0 || roomchanneltype > 65535)
            {
                ret = false;	// Outside of range
            }
            else if ((roomchanneltype % 1) != 0 && roomchanneltype != 65535)
            {
                ret = false;  // does not adhere to increment.
            }
            return ret;
        }
        public Boolean LocationIDEquals(CLocationID other)
        {
            // Compares against the stored instance through CLocationID.Equals, so a null argument
            // is handled by that method.
            return _LocationID.Equals(other);
        }

        protected virtual Object GetLocalObjectFromChild(CLocationID locationid)
        {
            // Hook for derived types that hold children; this class has none, so any path longer
            // than its own resolves to null.
            return null;
        }
        protected virtual Boolean SetLocalObjectToChild(CLocationID locationid, object obj)
        {
            // Hook for derived types that hold children; this class has none, so any path longer
            // than its own is refused.
            return false;
        }

        #region INotifyPropertyChanged Members
        public virtual event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string name)
        {
            // Events are raised only when there is a subscriber and _SendNotification has not been
            // cleared by a silent SetPayloadData call.
            if (PropertyChanged != null && _SendNotification)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }
        #endregion
    }

}
