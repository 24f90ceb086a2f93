/*
 * Holds one device resource record (a name, four 32-bit identifiers, a 16-bit type code and a
 * composite location) and moves it between objects, binary payloads and location-addressed
 * lookups. Each value lives in a private struct and is written through property setters that clamp
 * or check the value and then raise PropertyChanged. GetPayloadData and SetPayloadData pack and
 * unpack the fields in one fixed order: the name sub-payload, four uint32 values, one uint16, then
 * the location sub-payload. GetLocalObject and SetLocalObject match a requested location against
 * this object's own location by prefix, and GetValue and SetValue then pick a field by the numeric
 * codes published in the *_PropertyID constants. The _SendNotification flag is shared by every
 * setter, so SetPayloadData can mute per-field events and raise a single combined one instead.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Xml.Serialization;

namespace IxteLix
{
    /// <summary>
    /// Plain data object: the setters enforce value ranges, and the static constant properties
    /// publish the same limits and codes so callers can read them without an instance.
    /// </summary>
    public class CDeviceResource : IDeviceResource, INotifyPropertyChanged
    {
        #region Member Variables
        /// <summary>
        /// Equals, IsValid and GetPayloadData read this struct directly and bypass the property
        /// getters; every write goes through the setters.
        /// </summary>
        private SDeviceResource _DeviceResource;    //Structure containing all attributes
        /// <summary>
        /// Created at declaration so that the constructor's call to SetDefaultValues can reset it
        /// in place without meeting a null reference.
        /// </summary>
        private CLocationID _LocationID = new CLocationID(); // Composite parameter

        /// <summary>
        /// OnPropertyChanged raises an event only while this is true. SetPayloadData clears it
        /// while unpacking and restores it on both the success path and the failure path.
        /// </summary>
        private bool _SendNotification = true;
        #endregion

        #region Constructors
        /// <summary>
        /// The default struct leaves Name null, so it is set to empty first. SetDefaultValues is
        /// virtual, so an override in a subclass runs here before that subclass's constructor body.
        /// </summary>
        public CDeviceResource()
        {
            _DeviceResource.Name = string.Empty;

            // Set default values
            SetDefaultValues();
        }

        /// <summary>
        /// Resets to defaults first, then copies every field; the location becomes a new instance
        /// built from the source. A null argument throws when SetValues reads its first property.
        /// </summary>
        public CDeviceResource(CDeviceResource deviceresource)
            :this()
        {
            // Copy given object to this object
            SetValues(deviceresource);
        }
        #endregion

        #region Destructors
        ~CDeviceResource()
        {
            //Nothing to cleanup yet
        }
        #endregion

        #region Identifier Properties
        /// <summary>
        /// Name is the user defined name that will be given to an object.
        /// </summary>
        public string Name
        {
            get 
            {
                return _DeviceResource.Name;
            }
            set 
            {                 
                string name = value;
                // A null name or one longer than 256 characters is dropped silently, with no
                // exception and no event, and the previous name stays.
                if (IsValidName(name))
                {
                    _DeviceResource.Name = name;

                    // The event is raised on every accepted assignment, even when the new value
                    // equals the old one.
                    OnPropertyChanged("Name");
                }
            }
        }

        /// <summary>
        /// ID is a value that will uniquely identify an object.
        /// </summary>
        public uint ID
        {
            get 
            {
                return _DeviceResource.ID;
            }
            set 
            {
                uint id = value;
                // Values above ID_Max are clamped rather than rejected; for example 4294967295 is
                // stored as 4294967000.
                if (id > 4294967000)
                {
                    id = 4294967000;
                }
                if (id < uint.MinValue)
                {
                    id = uint.MinValue;
                }

                // IsValidID checks the same 0 to 4294967000 range that the clamp above enforces.
                if (IsValidID(id))
                {
                    _DeviceResource.ID = id;

                    OnPropertyChanged("ID");
                }
            }
        }

        /// <summary>
        /// PropertyID will hold the enumeration for a property or overridden property.
        /// </summary>
        public uint PropertyID
        {
            get 
            {
                return _DeviceResource.PropertyID;
            }
            set 
            {
                uint propertyid = value;
                // Same clamp as ID: anything above 4294967000 is stored as 4294967000.
                if (propertyid > 4294967000)
                {
                    propertyid = 4294967000;
                }
                if (propertyid < uint.MinValue)
                {
                    propertyid = uint.MinValue;
                }

                if (IsValidPropertyID(propertyid))
                {
                    _DeviceResource.PropertyID = propertyid;

                    OnPropertyChanged("PropertyID");
                }
            }
        }

        /// <summary>
        /// ID is a value that will uniquely identify an object.
        /// </summary>
        public uint DevicePoolResourceID
        {
            get 
            {
                return _DeviceResource.DevicePoolResourceID;
            }
            set 
            {
                uint devicepoolresourceid = value;
                // Same clamp as ID, capping at DevicePoolResourceID_Max.
                if (devicepoolresourceid > 4294967000)
                {
                    devicepoolresourceid = 4294967000;
                }
                if (devicepoolresourceid < uint.MinValue)
                {
                    devicepoolresourceid = uint.MinValue;
                }

                if (IsValidDevicePoolResourceID(devicepoolresourceid))
                {
                    _DeviceResource.DevicePoolResourceID = devicepoolresourceid;

                    OnPropertyChanged("DevicePoolResourceID");
                }
            }
        }

        /// <summary>
        /// ID is a value that will uniquely identify an object.
        /// </summary>
        public uint SubroomID
        {
            get 
            {
                return _DeviceResource.SubroomID;
            }
            set 
            {
                uint subroomid = value;
                // Same clamp as ID, capping at SubroomID_Max.
                if (subroomid > 4294967000)
                {
                    subroomid = 4294967000;
                }
                if (subroomid < uint.MinValue)
                {
                    subroomid = uint.MinValue;
                }

                if (IsValidSubroomID(subroomid))
                {
                    _DeviceResource.SubroomID = subroomid;

                    OnPropertyChanged("SubroomID");
                }
            }
        }

        /// <summary>
        /// Enumeration --DevResType
        /// </summary>
        public ushort DeviceResourceType
        {
            get 
            {
                return _DeviceResource.DeviceResourceType;
            }
            set 
            {
                ushort deviceresourcetype = value;
                if (deviceresourcetype > ushort.MaxValue)
                {
                    deviceresourcetype = ushort.MaxValue;
                }
                if (deviceresourcetype < ushort.MinValue)
                {
                    deviceresourcetype = ushort.MinValue;
                }

                // Every ushort passes IsValidDeviceResourceType, so any value from 0 to 65535 is
                // stored and raises the event.
                if (IsValidDeviceResourceType(deviceresourcetype))
                {
                    _DeviceResource.DeviceResourceType = deviceresourcetype;

                    OnPropertyChanged("DeviceResourceType");
                }
            }
        }

        #endregion

        #region Composite Members
        /// <summary>
        /// LocationID
        /// </summary>
        public CLocationID LocationID
        {
            get 
            {
                return _LocationID;
            }
            // Replaces the reference as given, with no validation, no null check and no
            // PropertyChanged event. Later calls such as Equals and GetPayloadData use this
            // instance.
            set 
            {
                _LocationID = value;
            }
        } 
        #endregion

        #region Constants

        /// <summary>
        /// Name is the user defined name that will be given to an object.
        /// </summary>
        public static uint Name_Max
        {
            // Matches the 256-character limit applied in IsValidName.
            get { return 256; }
        }

        public static uint Name_Min
        {
            get { return 0; }
        }

        public static uint Name_Default
        {
            get { return 1; }
        }

        public static uint Name_Increment
        {
            get { return 1; }
        }

        public static byte Name_Precision
        {
            get { return 1; }
        }

        public static bool Name_ReadOnly
        {
            get { return false; }
        }

        public static uint Name_ArrayCount
        {
            get { return 0; }
        }

        public static string Name_Description
        {
            get { return "Name is the user defined name that will be given to an object."; }
        }

        public static uint Name_PropertyID
        {
            // This code, like the other *_PropertyID values, is the case label that GetValue and
            // SetValue use to select the field.
            get { return (uint)0; }
        }

        /// <summary>
        /// ID is a value that will uniquely identify an object.
        /// </summary>
        public static uint ID_Max
        {
            // Matches the clamp in the ID setter and the upper bound in IsValidID.
            get { return 4294967000; }
        }

        public static uint ID_Min
        {
            get { return 0; }
        }

        public static uint ID_Default
        {
            get { return 0; }
        }

        public static uint ID_Increment
        {
            get { return 1; }
        }

        public static byte ID_Precision
        {
            get { return 1; }
        }

        public static bool ID_ReadOnly
        {
            get { return false; }
        }

        public static uint ID_ArrayCount
        {
            get { return 0; }
        }

        public static string ID_Description
        {
            get { return "ID is a value that will uniquely identify an object."; }
        }

        public static uint ID_PropertyID
        {
            // Same value as the ID case in GetValue and SetValue.
            get { return (uint)154; }
        }

        /// <summary>
        /// PropertyID will hold the enumeration for a property or overridden property.
        /// </summary>
        public static uint PropertyID_Max
        {
            get { return 4294967000; }
        }

        public static uint PropertyID_Min
        {
            get { return 0; }
        }

        public static uint PropertyID_Default
        {
            get { return 0; }
        }

        public static uint PropertyID_Increment
        {
            get { return 1; }
        }

        public static byte PropertyID_Precision
        {
            get { return 1; }
        }

        public static bool PropertyID_ReadOnly
        {
            get { return false; }
        }

        public static uint PropertyID_ArrayCount
        {
            get { return 0; }
        }

        public static string PropertyID_Description
        {
            get { return "PropertyID will hold the enumeration for a property or overridden property."; }
        }

        public static uint PropertyID_PropertyID
        {
            // Same value as the PropertyID case in GetValue and SetValue.
            get { return (uint)158; }
        }

        /// <summary>
        /// ID is a value that will uniquely identify an object.
        /// </summary>
        public static uint DevicePoolResourceID_Max
        {
            get { return 4294967000; }
        }

        public static uint DevicePoolResourceID_Min
        {
            get { return 0; }
        }

        public static uint DevicePoolResourceID_Default
        {
            get { return 0; }
        }

        public static uint DevicePoolResourceID_Increment
        {
            get { return 1; }
        }

        public static byte DevicePoolResourceID_Precision
        {
            get { return 1; }
        }

        public static bool DevicePoolResourceID_ReadOnly
        {
            get { return false; }
        }

        public static uint DevicePoolResourceID_ArrayCount
        {
            get { return 0; }
        }

        public static string DevicePoolResourceID_Description
        {
            get { return "ID is a value that will uniquely identify an object."; }
        }

        public static uint DevicePoolResourceID_PropertyID
        {
            // Same value as the DevicePoolResourceID case in GetValue and SetValue.
            get { return (uint)65758; }
        }

        /// <summary>
        /// ID is a value that will uniquely identify an object.
        /// </summary>
        public static uint SubroomID_Max
        {
            get { return 4294967000; }
        }

        public static uint SubroomID_Min
        {
            get { return 0; }
        }

        public static uint SubroomID_Default
        {
            get { return 0; }
        }

        public static uint SubroomID_Increment
        {
            get { return 1; }
        }

        public static byte SubroomID_Precision
        {
            get { return 1; }
        }

        public static bool SubroomID_ReadOnly
        {
            get { return false; }
        }

        public static uint SubroomID_ArrayCount
        {
            get { return 0; }
        }

        public static string SubroomID_Description
        {
            get { return "ID is a value that will uniquely identify an object."; }
        }

        public static uint SubroomID_PropertyID
        {
            // Same value as the SubroomID case in GetValue and SetValue.
            get { return (uint)65759; }
        }

        /// <summary>
        /// Enumeration --DevResType
        /// </summary>
        public static ushort DeviceResourceType_Max
        {
            // The full ushort range, matching the 2-byte slot this field takes in the payload.
            get { return ushort.MaxValue; }
        }

        public static ushort DeviceResourceType_Min
        {
            get { return ushort.MinValue; }
        }

        public static ushort DeviceResourceType_Default
        {
            get { return 0; }
        }

        public static ushort DeviceResourceType_Increment
        {
            get { return 1; }
        }

        public static byte DeviceResourceType_Precision
        {
            get { return 1; }
        }

        public static bool DeviceResourceType_ReadOnly
        {
            get { return false; }
        }

        public static uint DeviceResourceType_ArrayCount
        {
            get { return 0; }
        }

        public static string DeviceResourceType_Description
        {
            get { return "Enumeration --DevResType"; }
        }

        public static uint DeviceResourceType_PropertyID
        {
            // Same value as the DeviceResourceType case in GetValue and SetValue.
            get { return (uint)65760; }
        }

        #endregion

        #region Public Functions
        /// <summary>
        /// Sets the default values.
        /// </summary>
        public virtual void SetDefaultValues()
        {
            // Goes through the setters, so each assignment raises PropertyChanged if anyone has
            // subscribed and notifications are on.
            Name = "";
            ID = 0;
            PropertyID = 0;
            DevicePoolResourceID = 0;
            SubroomID = 0;
            DeviceResourceType = 0;
            // Resets the existing location object in place rather than replacing it, so anything
            // holding a reference to LocationID sees the reset.
            LocationID.SetDefaultValues();
        }

        /// <summary>
        /// Copies the param's values to this object.
        /// </summary>
        public void SetValues(CDeviceResource deviceresource)
        {
            // Copies through the setters, so each field is checked again and raises its own event.
            // A null source throws here before anything is changed.
            Name = deviceresource.Name;
            ID = deviceresource.ID;
            PropertyID = deviceresource.PropertyID;
            DevicePoolResourceID = deviceresource.DevicePoolResourceID;
            SubroomID = deviceresource.SubroomID;
            DeviceResourceType = deviceresource.DeviceResourceType;
            // Gives this object its own CLocationID built from the source's, so the two objects do
            // not share one location instance.
            LocationID = new CLocationID(deviceresource.LocationID);
        }    

        /// <summary>
        /// Checks if this object is equal to the param's values.
        /// </summary>
        public override bool Equals(object other) 
        {
            bool equal = false;

            // Compares the struct fields directly; string == is an ordinal comparison. The
            // location is compared through CLocationID.Equals. Any object that is not a
            // CDeviceResource, including null, gives false.
            if(other is CDeviceResource 
                && _DeviceResource.Name == ((CDeviceResource)other)._DeviceResource.Name
                && _DeviceResource.ID == ((CDeviceResource)other)._DeviceResource.ID
                && _DeviceResource.PropertyID == ((CDeviceResource)other)._DeviceResource.PropertyID
                && _DeviceResource.DevicePoolResourceID == ((CDeviceResource)other)._DeviceResource.DevicePoolResourceID
                && _DeviceResource.SubroomID == ((CDeviceResource)other)._DeviceResource.SubroomID
                && _DeviceResource.DeviceResourceType == ((CDeviceResource)other)._DeviceResource.DeviceResourceType
                && _LocationID.Equals(((CDeviceResource)other)._LocationID)
                )
            {
                equal = true;
            }

            return equal;
        }

        public override int GetHashCode()
        {
            // Hashes only the ID. Objects that Equals treats as equal always share an ID, so they
            // always hash alike; records that differ only in other fields collide but still
            // compare unequal.
            return _DeviceResource.ID.GetHashCode();
        }

        /// <summary>
        /// Returns the name of this object unless it is empty, then it returns the type name.
        /// </summary>
        public override string ToString() 
        {
            string returnValue = Name;
            // Name cannot be null through the setter, so only the empty case needs the fallback.
            // object.ToString then returns the type's full name.
            if(returnValue == string.Empty)
            {
                returnValue = base.ToString();
            }
            return returnValue;
        }
        #endregion

        #region Helper Functions

        /// <summary>
        /// Check that all members are valid.
        /// </summary>
        public virtual bool IsValid() 
        {
            // Checks only the struct fields; the composite LocationID is not part of this check.
            return IsValidName(_DeviceResource.Name)
                    && IsValidID(_DeviceResource.ID)
                    && IsValidPropertyID(_DeviceResource.PropertyID)
                    && IsValidDevicePoolResourceID(_DeviceResource.DevicePoolResourceID)
                    && IsValidSubroomID(_DeviceResource.SubroomID)
                    && IsValidDeviceResourceType(_DeviceResource.DeviceResourceType);
        }

        /// <summary>
        /// Pack data into payload.
        /// </summary>
        public virtual bool GetPayloadData(out C1Packet.SPayload payload) 
        {            
            // Any exception during packing is caught and reported as false. The header set up by
            // InitPayload is already in payload, but its byte array may be unset or partly filled.
            bool converted = true;

            // The header's type is what SetPayloadData checks before it will unpack.
            C1Packet.InitPayload(out payload, CLocationNotify.eCmdType.CMD_DEVICE_RESOURCE , 3);

            try 
            {
                // STRING Name
                C1Packet.SPayload Name_payload = C1Packet.CreateStringPayload(_DeviceResource.Name, (int)C1Packet.ePayloadType.CMD_GET_01);

                C1Packet.SPayload LocationID_payload;
                // The location is packed before the buffer is allocated, because its length is
                // needed to size the buffer.
                _LocationID.GetPayloadData(out LocationID_payload);

                uint finalLocation = 0;
                // Name entry plus 4 x 4 bytes for the uint32 fields plus 2 bytes for the ushort
                // plus the location entry. For example, a 10-byte name entry and a 20-byte
                // location entry give 10 + 18 + 20 = 48 bytes.
                uint finalSize = Name_payload.Header.PayloadLength 
                    + 4
                    + 4
                    + 4
                    + 4
                    + 2
                    + LocationID_payload.Header.PayloadLength 
                    ;

                payload.Payload = new byte[finalSize];

                // STRING Name
                C1Packet.PayloadToByteArray(Name_payload).CopyTo(payload.Payload, finalLocation);
                // Offsets advance by each sub-payload's header length, so the layout relies on the
                // serialized entry taking exactly that many bytes; a longer array makes CopyTo
                // throw, and that is caught.
                finalLocation += Name_payload.Header.PayloadLength;

                // UINT32 ID
                BitConverter.GetBytes(_DeviceResource.ID).CopyTo(payload.Payload, finalLocation);
                // BitConverter writes in the platform's byte order, which is little-endian on the
                // usual .NET platforms; SetPayloadData reads back with BitConverter as well.
                finalLocation += 4;

                // UINT32 PropertyID
                BitConverter.GetBytes(_DeviceResource.PropertyID).CopyTo(payload.Payload, finalLocation);
                finalLocation += 4;

                // UINT32 DevicePoolResourceID
                BitConverter.GetBytes(_DeviceResource.DevicePoolResourceID).CopyTo(payload.Payload, finalLocation);
                finalLocation += 4;

                // UINT32 SubroomID
                BitConverter.GetBytes(_DeviceResource.SubroomID).CopyTo(payload.Payload, finalLocation);
                finalLocation += 4;

                // UINT16 DeviceResourceType
                BitConverter.GetBytes(_DeviceResource.DeviceResourceType).CopyTo(payload.Payload, finalLocation);
                // DeviceResourceType is a ushort, so it takes 2 bytes, not 4.
                finalLocation += 2;

                // COMPOSITE LocationID
                C1Packet.PayloadToByteArray(LocationID_payload).CopyTo(payload.Payload, finalLocation);
                finalLocation += LocationID_payload.Header.PayloadLength;

                // Sets the outer header length from the finished buffer. It must run after all
                // copies so that the length covers every field.
                C1Packet.CalculatePayloadLength(ref payload);
            }
            catch 
            {
                converted = false;
            }

            return converted;
        }

        /// <summary>
        /// Unpack data from payload.
        /// </summary>
        public virtual bool SetPayloadData(C1Packet.SPayload payload, bool isCopy = false, bool sendNotifications = true) 
        {
            bool converted = true;
            // A payload of any other type is refused without touching a field, and the method
            // returns false.
            if (payload.Header.PayloadType == CLocationNotify.eCmdType.CMD_DEVICE_RESOURCE) 
            {
                try 
                {
                    // Muting here keeps each setter below from raising its own event; a single
                    // summary event follows at the end.
                    if(sendNotifications == false)
                    {
                        _SendNotification = false;
                    }

                    //Initialize to the beginning.
                    uint finalLocation = 0;

                    // STRING Name
                    C1Packet.SPayload Name_payload = C1Packet.ByteArrayToPayload(payload.Payload, ref finalLocation);
                    // With isCopy the name entry is still parsed, which moves finalLocation past
                    // it, but the decoded name is not applied, so this object keeps its own Name.
                    if (isCopy == false)
                    {
                        // Decoded as UTF-8. A name longer than 256 characters is ignored by the
                        // setter without an error, and unpacking carries on.
                        Name = System.Text.Encoding.UTF8.GetString(Name_payload.Payload);
                    }

                    // UINT32 ID
                    if (isCopy == false)
                    {
                        // ToUInt32 throws if fewer than 4 bytes remain. The catch below then
                        // returns false, and any fields already assigned keep their new values.
                        ID = BitConverter.ToUInt32(payload.Payload, (int)finalLocation);
                        finalLocation += 4;
                    }
                    else
                    {
                        // In copy mode the ID bytes are skipped so that every later field is still
                        // read at its correct offset.
                        finalLocation += 4;
                    }

                    // UINT32 PropertyID
                    PropertyID = BitConverter.ToUInt32(payload.Payload, (int)finalLocation);
                    // With a name entry of N bytes, the reads fall at N (ID), N+4 (PropertyID),
                    // N+8 (DevicePoolResourceID), N+12 (SubroomID), N+16 (type) and N+18
                    // (location).
                    finalLocation += 4;

                    // UINT32 DevicePoolResourceID
                    DevicePoolResourceID = BitConverter.ToUInt32(payload.Payload, (int)finalLocation);
                    finalLocation += 4;

                    // UINT32 SubroomID
                    SubroomID = BitConverter.ToUInt32(payload.Payload, (int)finalLocation);
                    finalLocation += 4;

                    // UINT16 DeviceResourceType
                    DeviceResourceType = BitConverter.ToUInt16(payload.Payload, (int)finalLocation);
                    // Advance by 2 for the ushort, matching the 2 bytes written in GetPayloadData.
                    finalLocation += 2;

                    // COMPOSITE LocationID
                    C1Packet.SPayload LocationID_payload = C1Packet.ByteArrayToPayload(payload.Payload, ref finalLocation);
                    if (isCopy == false)
                    {
                        // The same isCopy and sendNotifications flags are passed down, so the
                        // location is muted in the same way.
                        LocationID.SetPayloadData(LocationID_payload, isCopy, sendNotifications);
                    }
                    
                    if(sendNotifications == false)
                    {
                        // The flag is restored before the summary event; otherwise
                        // OnPropertyChanged would drop that event too.
                        _SendNotification = true;

                        //Send 1 notification to state that all values were changed.
                        OnPropertyChanged("DeviceResource");
                    }

                }
                catch 
                {
                    // On failure only the flag is restored. No summary event is raised, even
                    // though some fields may already have changed.
                    if (sendNotifications == false) { _SendNotification = true; }
                    converted = false;
                }
            }
            else 
            {
                converted = false;
            }

            return converted;
        }

        /// <summary>
        /// With addNode false nothing changes. A null nodes array throws when its Length is read.
        /// </summary>
        public virtual void SetLocationNodes(CIDNode[] nodes, bool addNode = true)
        {
            if (addNode)
            {
                CIDNode thisNode = new CIDNode();
                thisNode.ObjectID = ID;
                // The node that stands for this object carries its current ID, so ID should be set
                // before this call.
                thisNode.Type = 68;

                // Parent nodes keep their order and this object's node goes last; for example, two
                // parent nodes give a three-node path with Count 3.
                CIDNode[] nodeList = new CIDNode[nodes.Length + 1];
                for (int i = 0; i < nodes.Length; i++)
                {
                    nodeList[i] = nodes[i];
                }
                nodeList[nodeList.Length - 1] = thisNode;

                LocationID.VersionNumber = 1;
                // Count is a byte, so a path of 256 nodes would be stored as 0.
                LocationID.Count = (byte)nodeList.Length;
                LocationID.IDNode = nodeList;
                C1Packet.SPayload payload;
                LocationID.GetPayloadData(out payload);
                // TotalSize is taken from a fresh pack of the location. This must come after Count
                // and IDNode are set, so that the packed length includes the new node.
                LocationID.TotalSize = payload.Header.PayloadLength;
            }
        }

        /// <summary>
        /// Finds the local object matching the location ID.
        /// </summary>
        /// <param name="locationid">The location of the desired object.</param>
        /// <returns>The object found at the location.</returns>
        public virtual object GetLocalObject(CLocationID locationid)
        {
            object returnObj = null;

            CLocationID localLocationID = LocationID;

            // A request shorter than this object's own path can be neither this object nor
            // anything inside it, so null is returned.
            if(localLocationID.Count <= locationid.Count)
            {
                bool isMatch = true;

                // Validate that the param is a match or a child of this object.
                for (ushort i = 0; i < localLocationID.Count; i++)
                {
                    // Node-by-node comparison over this object's path only. For example, local
                    // [A,B] matches a request of [A,B] or [A,B,C], but not [A,X].
                    if (localLocationID.IDNode[i].Equals(locationid.IDNode[i]) == false)
                    {
                        isMatch = false;
                        break;
                    }
                }

                if (isMatch)
                {
                    // An exact-length match is this object; a longer path goes to
                    // GetLocalObjectFromChild, which returns null in this class.
                    if (locationid.Count > localLocationID.Count)
                    {
                        // Param points to something within this object.
                        returnObj = GetLocalObjectFromChild(locationid);
                    }
                    else
                    {
                        returnObj = this;
                    }
                }
            }

            return returnObj;
        }

        /// <summary>
        /// Finds the local object matching the location ID and sets the value or passes the 
        /// call down to the child.
        /// </summary>
        /// <param name="locationid">The location of the desired object.</param>
        /// <param name="obj">The value to place at location.</param>
        /// <returns>true if successful.</returns>
        public virtual bool SetLocalObject(CLocationID locationid, object obj)
        {
            bool retVal = false;

            CLocationID localLocationID = LocationID;

            // Same prefix test as GetLocalObject: a request shorter than this object's own path
            // fails at once.
            if (localLocationID.Count <= locationid.Count)
            {
                bool isMatch = true;

                // Validate that the param is a match or a child of this object.
                for (ushort i = 0; i < localLocationID.Count; i++)
                {
                    if (localLocationID.IDNode[i].Equals(locationid.IDNode[i]) == false)
                    {
                        isMatch = false;
                        break;
                    }
                }

                if (isMatch)
                {
                    // A longer path goes to SetLocalObjectToChild, which returns false in this
                    // class.
                    if (locationid.Count > localLocationID.Count)
                    {
                        // Param points to something within this object.
                        retVal = SetLocalObjectToChild(locationid, obj);
                    }
                    else if (obj is CDeviceResource)
                    {
                        // Param points to this object.
                        SetValues((CDeviceResource)obj);
                        // An exact match is applied only when obj is a CDeviceResource. Any other
                        // type leaves this object unchanged and returns false.
                        retVal = true;
                    }
                }
            }

            return retVal;
        }
        #endregion

        public virtual object GetValue(CLocationID locationid, uint propertyid)
        {
            object returnVal = null;

            // Only the location check depends on the request; the value returned is always one of
            // this object's own fields.
            object obj = GetLocalObject(locationid);

            if(obj != null && obj is CDeviceResource)
            {
                // An unknown property code leaves the result null. Numeric results come back boxed
                // as uint or ushort.
                switch(propertyid)
                {
                    case 0: // Name
                        returnVal = Name;
                        break;
                    case 154: // ID
                        returnVal = ID;
                        break;
                    case 158: // PropertyID
                        returnVal = PropertyID;
                        break;
                    case 65758: // DevicePoolResourceID
                        returnVal = DevicePoolResourceID;
                        break;
                    case 65759: // SubroomID
                        returnVal = SubroomID;
                        break;
                    case 65760: // DeviceResourceType
                        returnVal = DeviceResourceType;
                        break;
                }
            }

            return returnVal;
        }

        public virtual bool SetValue(CLocationID locationid, uint propertyid, object value)
        {
            bool success = false;

            object obj = GetLocalObject(locationid);

            if (obj != null && obj is CDeviceResource)
            {
                // Convert.ToString turns null into an empty name, while Convert errors such as a
                // negative number or a non-numeric string throw and are not caught here.
                switch (propertyid)
                {
                    case 0: // Name
                        Name = Convert.ToString(value);
                        break;
                    case 154: // ID
                        ID = Convert.ToUInt32(value);
                        break;
                    case 158: // PropertyID
                        PropertyID = Convert.ToUInt32(value);
                        break;
                    case 65758: // DevicePoolResourceID
                        DevicePoolResourceID = Convert.ToUInt32(value);
                        break;
                    case 65759: // SubroomID
                        SubroomID = Convert.ToUInt32(value);
                        break;
                    case 65760: // DeviceResourceType
                        DeviceResourceType = Convert.ToUInt16(value);
                        break;
                }

                // Reports success once the location matches, even if the code matched no case or
                // the setter silently rejected the value, for example a name over 256 characters.
                success = true;
            }

            return success;
        }

        #region Validation Check Functions
        /// <summary>
        /// Check if name is within range.
        /// </summary>
        protected bool IsValidName(string name)
        {
            // Null is rejected; the empty string is accepted. Only lengths above 256 characters
            // fail.
            bool isValid = true;
            //name is a string.
            //name cannot be null
            if (name == null)
            {
                isValid = false;
            }

            // Ensure value is not below the minimum size
            else if (name.Length < 0)
            {
                isValid = false;
            }

            // Ensure value is not above the maximum size
            else if (name.Length > 256)
            {
                isValid = false;
            }

            return isValid;
        }

        /// <summary>
        /// Check if id is within range.
        /// </summary>
        protected bool IsValidID(uint id)
        {
            // Accepts 0 to 4294967000. With an increment of 1 every integer meets the step rule,
            // so only the range decides.
            bool isValid = true;
            // Ensure value is not below the minimum value
            if (id < uint.MinValue)
            {
                isValid = false;
            }
            // Ensure value is not above the maximum value
            else if (id > 4294967000)
            {
                isValid = false;
            }
            // Check the increment rule
            else if((id % 1) != 0 && id != 4294967000)
            {
                isValid = false;
            }

            return isValid;
        }

        /// <summary>
        /// Check if propertyid is within range.
        /// </summary>
        protected bool IsValidPropertyID(uint propertyid)
        {
            // Same range and step rule as IsValidID.
            bool isValid = true;
            // Ensure value is not below the minimum value
            if (propertyid < uint.MinValue)
            {
                isValid = false;
            }
            // Ensure value is not above the maximum value
            else if (propertyid > 4294967000)
            {
                isValid = false;
            }
            // Check the increment rule
            else if((propertyid % 1) != 0 && propertyid != 4294967000)
            {
                isValid = false;
            }

            return isValid;
        }

        /// <summary>
        /// Check if devicepoolresourceid is within range.
        /// </summary>
        protected bool IsValidDevicePoolResourceID(uint devicepoolresourceid)
        {
            // Same range and step rule as IsValidID.
            bool isValid = true;
            // Ensure value is not below the minimum value
            if (devicepoolresourceid < uint.MinValue)
            {
                isValid = false;
            }
            // Ensure value is not above the maximum value
            else if (devicepoolresourceid > 4294967000)
            {
                isValid = false;
            }
            // Check the increment rule
            else if((devicepoolresourceid % 1) != 0 && devicepoolresourceid != 4294967000)
            {
                isValid = false;
            }

            return isValid;
        }

        /// <summary>
        /// Check if subroomid is within range.
        /// </summary>
        protected bool IsValidSubroomID(uint subroomid)
        {
            // Same range and step rule as IsValidID.
            bool isValid = true;
            // Ensure value is not below the minimum value
            if (subroomid < uint.MinValue)
            {
                isValid = false;
            }
            // Ensure value is not above the maximum value
            else if (subroomid > 4294967000)
            {
                isValid = false;
            }
            // Check the increment rule
            else if((subroomid % 1) != 0 && subroomid != 4294967000)
            {
                isValid = false;
            }

            return isValid;
        }

        /// <summary>
        /// Check if deviceresourcetype is within range.
        /// </summary>
        protected bool IsValidDeviceResourceType(ushort deviceresourcetype)
        {
            // Bounds equal the type's full range and the step is 1, so every ushort is accepted.
            bool isValid = true;
            // Ensure value is not below the minimum value
            if (deviceresourcetype < ushort.MinValue)
            {
                isValid = false;
            }
            // Ensure value is not above the maximum value
            else if (deviceresourcetype > ushort.MaxValue)
            {
                isValid = false;
            }
            // Check the increment rule
            else if((deviceresourcetype % 1) != 0 && deviceresourcetype != ushort.MaxValue)
            {
                isValid = false;
            }

            return isValid;
        }

        #endregion

        public bool LocationIDEquals(CLocationID other) 
        {
            // Delegates to CLocationID.Equals, the same comparison that Equals uses for the
            // location part.
            return _LocationID.Equals(other);
        }

        /// <summary>
        /// Virtual, so a subclass can resolve paths that reach past this object; this class
        /// resolves none.
        /// </summary>
        protected virtual object GetLocalObjectFromChild(CLocationID locationid)
        {
            object returnValue = null;

            return returnValue;
        }

        /// <summary>
        /// Virtual, so a subclass can write through paths that reach past this object; this class
        /// accepts none.
        /// </summary>
        protected virtual bool SetLocalObjectToChild(CLocationID locationid, object obj)
        {
            bool returnValue = false;

            return returnValue;
        }

        public virtual event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string name)
        {
            // An event needs both a subscriber and notifications turned on; while SetPayloadData
            // has muted them, events are dropped, not queued.
            if (PropertyChanged != null && _SendNotification)
            {
                PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(name));
            }
        }
        #region Private Structures
        /// <summary>
        /// This structure maintains the variables for this object.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto, Pack=1 )]
        private struct SDeviceResource
        {
            /// <summary>
            /// Starts null in a default struct, which is why the constructor sets it to empty.
            /// </summary>
            public string Name;
            public uint ID;
            public uint PropertyID;
            public uint DevicePoolResourceID;
            public uint SubroomID;
            /// <summary>
            /// A ushort, matching the 2-byte slot used by GetPayloadData and SetPayloadData.
            /// </summary>
            public ushort DeviceResourceType;
        }
        #endregion

    }
}
