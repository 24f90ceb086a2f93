/*
 * Represents a named group of components that can be serialized into a type-75 packet payload,
 * rebuilt from one, and addressed by a location path. The group's scalar properties are held in
 * one private struct, next to a location object and an array of member lists. Every public setter
 * clamps its value to the range in the static metadata properties, checks it with an IsValid
 * helper and then raises PropertyChanged. GetPayloadData and SetPayloadData write and read the
 * same field order. GetLocalObject, SetLocalObject, GetValue and SetValue resolve a location by
 * prefix match against this group's own path and otherwise pass the request to the first member
 * that accepts it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;

namespace IxteLix
{
    public class CComponentGroup :
        System.ComponentModel.INotifyPropertyChanged,
        IComponentGroup
    {
        #region struct

        /// <summary>
        /// Holds the scalar properties in one place, so Equals, IsValid and the payload code can
        /// read them without going through the property setters.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Auto)]
        private struct SComponentGroup
        {
            public string Name;
            public uint ID;
            public uint PropertyID;
            public bool IsSelected;
            public ushort LogicalComponentGrpType;
        }

        #endregion struct

        #region private fields

        /// <summary>
        /// Backing store for Name, ID, PropertyID, IsSelected and LogicalComponentGrpType; the
        /// public setters are the only paths shown that write it after validation.
        /// </summary>
        private SComponentGroup _ComponentGroup;
        /// <summary>
        /// This group's position as a path of ID nodes; SetLocationNodes builds it and the location
        /// lookups compare against it.
        /// </summary>
        private CLocationID _LocationID = new CLocationID();
        private CIDList[] _MemberIDs;
        /// <summary>
        /// Kept equal to _MemberIDs.Length by the MemberIDs setter and SetPayloadData, because
        /// GetPayloadData writes this field, not the array length, as the member count.
        /// </summary>
        private uint _MemberIDsCount;

        /// <summary>
        /// Cleared by SetPayloadData while sendNotifications is false, so that a bulk load raises
        /// one "ComponentGroup" event instead of one event per property.
        /// </summary>
        private bool _SendNotification = true;

        #endregion private fields

        #region constructors

        /// <summary>
        /// Gives the group a non-null name and an empty member array before SetDefaultValues runs
        /// its setters and replaces the array.
        /// </summary>
        public CComponentGroup()
        {
            _ComponentGroup.Name = string.Empty;
            _MemberIDsCount = 0;
            _MemberIDs = new CIDList[_MemberIDsCount];
            SetDefaultValues();
        }

        /// <summary>
        /// Starts from the defaults, then copies every property of the source through the
        /// validating setters.
        /// </summary>
        public CComponentGroup(CComponentGroup componentgroup)
            : this()
        {
            SetValues(componentgroup);
        }


        ~CComponentGroup()
        {
        }

        #endregion constructors

        #region properties

        /// <summary>
        /// An assignment is ignored, with no notification, when the value is null or longer than
        /// Name_Max (256) characters; it is not cut down.
        /// </summary>
        public string Name
        {
            get
            {
                return _ComponentGroup.Name;
            }
            set
            {
                string newValue = value;
                if (IsValidName(newValue))
                {
                    _ComponentGroup.Name = newValue;
                    OnPropertyChanged("Name");
                }
            }
        }

        public uint ID
        {
            get
            {
                return _ComponentGroup.ID;
            }
            // Out-of-range values are clamped, not rejected. For example, 4294967295 is stored as
            // ID_Max, 4294967000. Because ID_Increment is 1, IsValidID then accepts every clamped
            // value, so the assignment always succeeds and notifies.
            set
            {
                uint newValue = value;
                if (newValue > ID_Max)
                {
                    newValue = ID_Max;
                }
                if (newValue < ID_Min)
                {
                    newValue = ID_Min;
                }
                if (IsValidID(newValue))
                {
                    _ComponentGroup.ID = newValue;
                    OnPropertyChanged("ID");
                }
            }
        }

        public uint PropertyID
        {
            get
            {
                return _ComponentGroup.PropertyID;
            }
            // Clamped to PropertyID_Min..PropertyID_Max in the same way as ID, so any uint ends up
            // stored.
            set
            {
                uint newValue = value;
                if (newValue > PropertyID_Max)
                {
                    newValue = PropertyID_Max;
                }
                if (newValue < PropertyID_Min)
                {
                    newValue = PropertyID_Min;
                }
                if (IsValidPropertyID(newValue))
                {
                    _ComponentGroup.PropertyID = newValue;
                    OnPropertyChanged("PropertyID");
                }
            }
        }

        public bool IsSelected
        {
            get
            {
                return _ComponentGroup.IsSelected;
            }
            // IsValidIsSelected accepts both values, so every assignment is stored and raises a
            // notification.
            set
            {
                bool newValue = value;
                if (IsValidIsSelected(newValue))
                {
                    _ComponentGroup.IsSelected = newValue;
                    OnPropertyChanged("IsSelected");
                }
            }
        }

        public ushort LogicalComponentGrpType
        {
            get
            {
                return _ComponentGroup.LogicalComponentGrpType;
            }
            // The limits are 0 and 65535, the full ushort range, so the clamping never changes the
            // value.
            set
            {
                ushort newValue = value;
                if (newValue > LogicalComponentGrpType_Max)
                {
                    newValue = LogicalComponentGrpType_Max;
                }
                if (newValue < LogicalComponentGrpType_Min)
                {
                    newValue = LogicalComponentGrpType_Min;
                }
                if (IsValidLogicalComponentGrpType(newValue))
                {
                    _ComponentGroup.LogicalComponentGrpType = newValue;
                    OnPropertyChanged("LogicalComponentGrpType");
                }
            }
        }

        public CLocationID LocationID
        {
            get
            {
                return _LocationID;
            }
            // Replaces the reference without raising PropertyChanged; SetValues assigns a new
            // CLocationID here, so copied groups do not share the source's instance.
            set
            {
                _LocationID = value;
            }
        }

        public CIDList[] MemberIDs
        {
            get
            {
                return _MemberIDs;
            }
            // Also sets the count from the new array's length, which keeps the count invariant
            // that GetPayloadData depends on.
            set
            {
                _MemberIDs = value;
                _MemberIDsCount = (uint)value.Length;
            }
        }

        #endregion properties

        #region public static property fields

        /// <summary>
        /// Highest Name length, in characters, that IsValidName accepts.
        /// </summary>
        public static uint Name_Max
        {
            get
            {
                return 256;
            }
        }

        public static uint Name_Min
        {
            get
            {
                return 0;
            }
        }

        public static uint Name_Default
        {
            get
            {
                return 1;
            }
        }

        public static uint Name_Increment
        {
            get
            {
                return 1;
            }
        }

        public static byte Name_Precision
        {
            get
            {
                return 1;
            }
        }

        public static bool Name_ReadOnly
        {
            get
            {
                return false;
            }
        }

        public static uint Name_ArrayCount
        {
            get
            {
                return 0;
            }
        }

        public static string Name_Description
        {
            get
            {
                return "Name is the user defined name that will be given to an object.";
            }
        }

        public static uint Name_PropertyID
        {
            get
            {
                return 0;
            }
        }
        /// <summary>
        /// Upper clamp for ID and the largest value IsValidID accepts.
        /// </summary>
        public static uint ID_Max
        {
            get
            {
                return 4294967000;
            }
        }

        public static uint ID_Min
        {
            get
            {
                return 0;
            }
        }

        public static uint ID_Default
        {
            get
            {
                return 0;
            }
        }

        public static uint ID_Increment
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

        public static uint ID_ArrayCount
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

        /// <summary>
        /// The number 154 is the property key that GetValue and SetValue use to address ID; each
        /// *_PropertyID value here matches one case in those switches.
        /// </summary>
        public static uint ID_PropertyID
        {
            get
            {
                return 154;
            }
        }

        /// <summary>
        /// Upper clamp for PropertyID and the largest value IsValidPropertyID accepts.
        /// </summary>
        public static uint PropertyID_Max
        {
            get
            {
                return 4294967000;
            }
        }

        public static uint PropertyID_Min
        {
            get
            {
                return 0;
            }
        }

        public static uint PropertyID_Default
        {
            get
            {
                return 0;
            }
        }

        public static uint PropertyID_Increment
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

        public static bool PropertyID_ReadOnly
        {
            get
            {
                return false;
            }
        }

        public static uint PropertyID_ArrayCount
        {
            get
            {
                return 0;
            }
        }

        public static string PropertyID_Description
        {
            get
            {
                return "PropertyID will hold the enumeration for a property or overridden property.";
            }
        }

        public static uint PropertyID_PropertyID
        {
            get
            {
                return 158;
            }
        }

        public static bool IsSelected_Max
        {
            get
            {
                return true;
            }
        }

        public static bool IsSelected_Min
        {
            get
            {
                return false;
            }
        }

        public static bool IsSelected_Default
        {
            get
            {
                return false;
            }
        }

        public static bool IsSelected_Increment
        {
            get
            {
                return true;
            }
        }

        public static byte IsSelected_Precision
        {
            get
            {
                return 1;
            }
        }

        public static bool IsSelected_ReadOnly
        {
            get
            {
                return false;
            }
        }

        public static uint IsSelected_ArrayCount
        {
            get
            {
                return 0;
            }
        }

        public static string IsSelected_Description
        {
            get
            {
                return "IsSelected will tell if the object is selected";
            }
        }

        public static uint IsSelected_PropertyID
        {
            get
            {
                return 162;
            }
        }

        /// <summary>
        /// Equal to ushort.MaxValue, so it sets no real limit on LogicalComponentGrpType.
        /// </summary>
        public static ushort LogicalComponentGrpType_Max
        {
            get
            {
                return 65535;
            }
        }

        public static ushort LogicalComponentGrpType_Min
        {
            get
            {
                return 0;
            }
        }

        public static ushort LogicalComponentGrpType_Default
        {
            get
            {
                return 0;
            }
        }

        public static ushort LogicalComponentGrpType_Increment
        {
            get
            {
                return 1;
            }
        }

        public static byte LogicalComponentGrpType_Precision
        {
            get
            {
                return 1;
            }
        }

        public static bool LogicalComponentGrpType_ReadOnly
        {
            get
            {
                return false;
            }
        }

        public static uint LogicalComponentGrpType_ArrayCount
        {
            get
            {
                return 0;
            }
        }

        public static string LogicalComponentGrpType_Description
        {
            get
            {
                return "Enumeration";
            }
        }

        public static uint LogicalComponentGrpType_PropertyID
        {
            get
            {
                return 65752;
            }
        }

        #endregion public static property fields

        #region public methods

        /// <summary>
        /// Every value goes through its public setter, so subscribers get one notification per
        /// property. The member array is rebuilt with a count of zero, so the fill loop runs no
        /// iterations and the group ends with no members.
        /// </summary>
        public virtual void SetDefaultValues()
        {
            Name = "";
            ID = 0;
            PropertyID = 0;
            IsSelected = false;
            LogicalComponentGrpType = 0;
            LocationID.SetDefaultValues();
            _MemberIDsCount = 0;
            MemberIDs = new CIDList[_MemberIDsCount];
            for (int i = 0; i < _MemberIDs.Length; i++)
            {
                _MemberIDs[i] = new CIDList();
                _MemberIDs[i].ID = (uint)i;
            }
        }

        /// <summary>
        /// Scalars are copied through the setters, which clamp them and notify. The location and
        /// each member are rebuilt with their copy constructors, so the top-level objects are new
        /// instances and not shared with the source.
        /// </summary>
        public void SetValues(CComponentGroup componentgroup)
        {
            Name = componentgroup.Name;
            ID = componentgroup.ID;
            PropertyID = componentgroup.PropertyID;
            IsSelected = componentgroup.IsSelected;
            LogicalComponentGrpType = componentgroup.LogicalComponentGrpType;
            LocationID = new CLocationID(componentgroup.LocationID);
            // Sizing the array through the MemberIDs setter also updates the count before the loop
            // fills each slot.
            MemberIDs = new CIDList[componentgroup.MemberIDs.Length];
            for (int i = 0; i < MemberIDs.Length; i++)
            {
                MemberIDs[i] = new CIDList(componentgroup.MemberIDs[i]);
            }
        }

        /// <summary>
        /// A group with an empty name falls back to the default object text, so lists and debuggers
        /// still show something.
        /// </summary>
        public override string ToString()
        {
            string s = this.Name;
            if (s == string.Empty)
            {
                s = base.ToString();
            }
            return s;
        }

        /// <summary>
        /// Compares the backing struct fields directly, then the location, then the members in
        /// order. Two groups whose members are the same but in a different order are therefore not
        /// equal.
        /// </summary>
        public override bool Equals(object other)
        {
            bool result = false;
            if (other is CComponentGroup)
            {
                result = true
                    && _ComponentGroup.Name == ((CComponentGroup)other)._ComponentGroup.Name
                    && _ComponentGroup.ID == ((CComponentGroup)other)._ComponentGroup.ID
                    && _ComponentGroup.PropertyID == ((CComponentGroup)other)._ComponentGroup.PropertyID
                    && _ComponentGroup.IsSelected == ((CComponentGroup)other)._ComponentGroup.IsSelected
                    && _ComponentGroup.LogicalComponentGrpType == ((CComponentGroup)other)._ComponentGroup.LogicalComponentGrpType
                    && _LocationID.Equals(((CComponentGroup)other)._LocationID)
                    && MemberIDsEquals(((CComponentGroup)other)._MemberIDs)
                    ;
            }
            return result;
        }

        /// <summary>
        /// Hashes only ID. This is consistent with Equals, because equal groups must have equal
        /// IDs.
        /// </summary>
        public override int GetHashCode()
        {
            return _ComponentGroup.ID.GetHashCode();
        }

        /// <summary>
        /// Checks only the scalar fields; the location and the members are not validated here.
        /// </summary>
        public virtual bool IsValid()
        {
            bool isvalid = IsValidName(_ComponentGroup.Name);
            isvalid = isvalid && IsValidID(_ComponentGroup.ID);
            isvalid = isvalid && IsValidPropertyID(_ComponentGroup.PropertyID);
            isvalid = isvalid && IsValidIsSelected(_ComponentGroup.IsSelected);
            isvalid = isvalid && IsValidLogicalComponentGrpType(_ComponentGroup.LogicalComponentGrpType);
            return isvalid;
        }

        /// <summary>
        /// Layout: the Name sub-payload, ID (4 bytes), PropertyID (4), IsSelected (1),
        /// LogicalComponentGrpType (2), the LocationID sub-payload, the member count (4), then one
        /// sub-payload per member. For example, a name payload of 10 bytes, a location payload of
        /// 20 bytes and two members of 8 bytes each give 10+4+4+1+2+20+4+16 = 61 bytes. Any
        /// exception returns false, with payload already initialized as type 75.
        /// </summary>
        public virtual bool GetPayloadData(out C1Packet.SPayload payload)
        {
            bool status = true;
            C1Packet.InitPayload(out payload, 75, 3);
            try
            {
                C1Packet.SPayload Name = C1Packet.CreateStringPayload(_ComponentGroup.Name, 0);
                C1Packet.SPayload LocationID_payload;
                _LocationID.GetPayloadData(out LocationID_payload);
                // Each member is serialized first so that its length can be added in before the
                // single byte buffer is allocated.
                uint MemberIDs_payloadlength = 0;
                C1Packet.SPayload[] MemberIDs_payload = new C1Packet.SPayload[_MemberIDs.Length];
                for (int i = 0; i < _MemberIDs.Length; i++)
                {
                    _MemberIDs[i].GetPayloadData(out MemberIDs_payload[i]);
                    MemberIDs_payloadlength += MemberIDs_payload[i].Header.PayloadLength;
                }
                // Each Header.PayloadLength is used both to size the buffer and to advance the
                // write position, so the two must match the length of the bytes PayloadToByteArray
                // returns.
                uint nextindex = 0;
                uint payloadbytelength = Name.Header.PayloadLength + 4 + 4 + 1 + 2 +
                    LocationID_payload.Header.PayloadLength + 4 +
                    MemberIDs_payloadlength;
                payload.Payload = new byte[payloadbytelength];
                C1Packet.PayloadToByteArray(Name).CopyTo(payload.Payload, nextindex);
                nextindex += Name.Header.PayloadLength;
                // BitConverter writes in the machine's byte order, so the reader must use the same
                // order, as SetPayloadData does.
                BitConverter.GetBytes(_ComponentGroup.ID).CopyTo(payload.Payload, nextindex);
                nextindex += 4;
                BitConverter.GetBytes(_ComponentGroup.PropertyID).CopyTo(payload.Payload, nextindex);
                nextindex += 4;
                BitConverter.GetBytes(_ComponentGroup.IsSelected).CopyTo(payload.Payload, nextindex);
                nextindex += 1;
                BitConverter.GetBytes(_ComponentGroup.LogicalComponentGrpType).CopyTo(payload.Payload, nextindex);
                nextindex += 2;
                C1Packet.PayloadToByteArray(LocationID_payload).CopyTo(payload.Payload, nextindex);
                nextindex += LocationID_payload.Header.PayloadLength;
                BitConverter.GetBytes(_MemberIDsCount).CopyTo(payload.Payload, nextindex);
                nextindex += 4;
                for (int i = 0; i < MemberIDs_payload.Length; i++)
                {
                    C1Packet.PayloadToByteArray(MemberIDs_payload[i]).CopyTo(payload.Payload, nextindex);
                    nextindex += MemberIDs_payload[i].Header.PayloadLength;
                }
                // Updates the header length from the filled buffer after all fields are written.
                C1Packet.CalculatePayloadLength(ref payload);
            }
            catch
            {
                status = false;
            }
            return status;
        }

        /// <summary>
        /// Reads fields in the order GetPayloadData writes them. When isCopy is true, Name, ID and
        /// LocationID keep their current values, while the other scalars and the whole member array
        /// are replaced. A payload type other than 75 is rejected without changing anything.
        /// </summary>
        public virtual bool SetPayloadData(C1Packet.SPayload payload, bool isCopy = false, bool sendNotifications = true)
        {
            bool status = true;
            if (payload.Header.PayloadType == 75)
            {
                try
                {
                    if (!sendNotifications)
                    {
                        _SendNotification = false;
                    }
                    uint nextindex = 0;
                    // ByteArrayToPayload advances nextindex past the sub-payload it reads, so the
                    // Name bytes are skipped correctly even when isCopy leaves Name unchanged.
                    C1Packet.SPayload Name_payload = C1Packet.ByteArrayToPayload(payload.Payload, ref nextindex);
                    if (!isCopy)
                        Name = System.Text.Encoding.UTF8.GetString(Name_payload.Payload);
                    // Only the assignment depends on isCopy; the offset always moves past the 4 ID
                    // bytes so that the later fields stay aligned.
                    if (!isCopy)
                    ID = BitConverter.ToUInt32(payload.Payload, (int)nextindex);
                    nextindex += 4;
                    PropertyID = BitConverter.ToUInt32(payload.Payload, (int)nextindex);
                    nextindex += 4;
                    IsSelected = BitConverter.ToBoolean(payload.Payload, (int)nextindex);
                    nextindex += 1;
                    LogicalComponentGrpType = BitConverter.ToUInt16(payload.Payload, (int)nextindex);
                    nextindex += 2;
                    C1Packet.SPayload LocationID_payload = C1Packet.ByteArrayToPayload(payload.Payload, ref nextindex);
                    if (!isCopy)
                        LocationID.SetPayloadData(LocationID_payload, isCopy, sendNotifications);
                    // A count larger than the bytes left is refused before any array is allocated.
                    // For example, with a 100-byte buffer and nextindex at 96, a count of 10
                    // exceeds the 4 remaining bytes and status becomes false. The existing members
                    // are kept in that case.
                    uint memberIDsCount = BitConverter.ToUInt32(payload.Payload, (int)nextindex);
                    nextindex += 4;
                    if ((long)memberIDsCount > (long)payload.Payload.Length - (long)nextindex)
                    {
                        status = false;
                    }
                    else
                    {
                        _MemberIDsCount = memberIDsCount;
                        // The array is replaced before the members are parsed, so a member that
                        // fails partway leaves the group with the new array.
                        _MemberIDs = new CIDList[_MemberIDsCount];
                        for (int i = 0; i < _MemberIDsCount; i++)
                        {
                            C1Packet.SPayload MemberIDs_payload = C1Packet.ByteArrayToPayload(payload.Payload, ref nextindex);
                            MemberIDs[i] = new CIDList();
                            if (!MemberIDs[i].SetPayloadData(MemberIDs_payload, isCopy, sendNotifications))
                            {
                                status = false;
                                break;
                            }
                        }
                    }
                    // Restores notifications and announces the whole group once, whether the load
                    // succeeded or not.
                    if (!sendNotifications)
                    {
                        _SendNotification = true;
                        OnPropertyChanged("ComponentGroup");
                    }
                }
                catch
                {
                    // Notifications must be turned back on here too, or one failed load would mute
                    // this group for good; no summary event is raised on this path.
                    if (!sendNotifications) { _SendNotification = true; }
                    status = false;
                }
            }
            else
            {
                status = false;
            }
            return status;
        }

        /// <summary>
        /// With addNode, this group's path becomes the given path plus a node for its own ID with
        /// type 65. For example, two parent nodes give three nodes and Count 3. Count is stored as
        /// a byte. TotalSize is then taken from serializing the new location. In both modes, each
        /// member receives this group's node list and appends its own node.
        /// </summary>
        public virtual void SetLocationNodes(CIDNode[] nodes, bool addNode = true)
        {
            if (addNode)
            {
                CIDNode thisnode = new CIDNode();
                thisnode.ObjectID = ID;
                thisnode.Type = 65;
                CIDNode[] newnodes = new CIDNode[nodes.Length + 1];
                for (int i = 0; i < nodes.Length; i++)
                {
                    newnodes[i] = nodes[i];
                }
                newnodes[newnodes.Length - 1] = thisnode;
                LocationID.VersionNumber = 1;
                LocationID.Count = (byte)newnodes.Length;
                LocationID.IDNode = newnodes;
                C1Packet.SPayload LocationID_payload;
                LocationID.GetPayloadData(out LocationID_payload);
                LocationID.TotalSize = LocationID_payload.Header.PayloadLength;
            }
            for (int i = 0; i < _MemberIDs.Length; i++)
            {
                _MemberIDs[i].SetLocationNodes(LocationID.IDNode, true);
            }
        }

        /// <summary>
        /// Matches by prefix. If this group's path is [A,B], a query for [A,B] returns this group,
        /// a query for [A,B,C] is passed to the members, and a query for [A] or [X,B] returns null.
        /// </summary>
        public virtual object GetLocalObject(CLocationID locationid)
        {
            object localobject = null;
            CLocationID clocationid = LocationID;
            if (clocationid.Count <= locationid.Count)
            {
                bool match = true;
                for (ushort i = 0; i < clocationid.Count; i++)
                {
                    if (!clocationid.IDNode[i].Equals(locationid.IDNode[i]))
                    {
                        match = false;
                        break;
                    }
                }
                if (match)
                {
                    if (locationid.Count > clocationid.Count)
                    {
                        // The query goes deeper than this group, so the first member whose path
                        // matches answers it.
                        localobject = GetLocalObjectFromChild(locationid);
                    }
                    else
                    {
                        localobject = this;
                    }
                }
            }
            return localobject;
        }

        /// <summary>
        /// Uses the same prefix match as GetLocalObject. On an exact match, only a CComponentGroup
        /// is accepted, and it is copied into this instance through SetValues, so existing
        /// references stay valid.
        /// </summary>
        public virtual bool SetLocalObject(CLocationID locationid, object obj)
        {
            bool status = false;
            CLocationID clocationid = LocationID;
            if (clocationid.Count <= locationid.Count)
            {
                bool match = true;
                for (ushort i = 0; i < clocationid.Count; i++)
                {
                    if (!clocationid.IDNode[i].Equals(locationid.IDNode[i]))
                    {
                        match = false;
                        break;
                    }
                }
                if (match)
                {
                    if (locationid.Count > clocationid.Count)
                    {
                        status = SetLocalObjectToChild(locationid, obj);
                    }
                    else if (obj is CComponentGroup)
                    {
                        SetValues((CComponentGroup)obj);
                        status = true;
                    }
                }
            }
            return status;
        }

        /// <summary>
        /// Property ids are the *_PropertyID values; an unknown id, or a location that matches
        /// nothing, returns null. When the location resolves to a member list, that member looks up
        /// the value itself.
        /// </summary>
        public virtual object GetValue(CLocationID locationid, uint propertyid)
        {
            object value = null;
            object localobject = GetLocalObject(locationid);
            if (localobject != null)
            {
                if (localobject is CComponentGroup)
                {
                    switch (propertyid)
                    {
                        case 0:  // Name
                            value = Name;
                            break;
                        case 154:  // ID
                            value = ID;
                            break;
                        case 158:  // PropertyID
                            value = PropertyID;
                            break;
                        case 162:  // IsSelected
                            value = IsSelected;
                            break;
                        case 65752:  // LogicalComponentGrpType
                            value = LogicalComponentGrpType;
                            break;
                    }
                }
                else if (localobject is CIDList)
                {
                    value = ((CIDList)localobject).GetValue(locationid, propertyid);
                }
            }
            return value;
        }

        /// <summary>
        /// Values go through Convert, so a value that cannot be converted throws out of this
        /// method. Status is true whenever the location resolves to this group, even for an unknown
        /// property id, or when the setter clamps or ignores the value.
        /// </summary>
        public virtual bool SetValue(CLocationID locationid, uint propertyid, object value)
        {
            bool status = false;
            object localobject = GetLocalObject(locationid);
            if (localobject != null)
            {
                if (localobject is CComponentGroup)
                {
                    switch (propertyid)
                    {
                        case 0:  //Name
                            Name = Convert.ToString(value);
                            break;
                        case 154:  //ID
                            ID = Convert.ToUInt32(value);
                            break;
                        case 158:  //PropertyID
                            PropertyID = Convert.ToUInt32(value);
                            break;
                        case 162:  //IsSelected
                            IsSelected = Convert.ToBoolean(value);
                            break;
                        case 65752:  //LogicalComponentGrpType
                            LogicalComponentGrpType = Convert.ToUInt16(value);
                            break;
                    }
                    status = true;
                }
                else if (localobject is CIDList)
                {
                    status = ((CIDList)localobject).SetValue(locationid, propertyid, value);
                }
            }
            return status;
        }

        #endregion public methods

        #region protected methods

        /// <summary>
        /// Null is invalid. Because Name_Min is 0, only the upper bound of 256 characters can
        /// reject a non-null string.
        /// </summary>
        protected bool IsValidName(string name)
        {
            bool isvalid = true;
            if ((name == null) || (name.Length < Name_Min) || (name.Length > Name_Max))
            {
                isvalid = false;
            }
            return isvalid;
        }

        /// <summary>
        /// A value must lie within the ID range and be a multiple of ID_Increment, or else equal
        /// ID_Max. With an increment of 1, only the range test can fail.
        /// </summary>
        protected bool IsValidID(uint id)
        {
            bool isvalid = true;
            if ((id < ID_Min) || (id > ID_Max))
            {
                isvalid = false;
            }
            else if ((id % ID_Increment != 0) && (id != ID_Max))
            {
                isvalid = false;
            }
            return isvalid;
        }

        protected bool IsValidPropertyID(uint propertyid)
        {
            bool isvalid = true;
            if ((propertyid < PropertyID_Min) || (propertyid > PropertyID_Max))
            {
                isvalid = false;
            }
            else if ((propertyid % PropertyID_Increment != 0) && (propertyid != PropertyID_Max))
            {
                isvalid = false;
            }
            return isvalid;
        }

        /// <summary>
        /// Both boolean values are accepted, so this check never rejects anything.
        /// </summary>
        protected bool IsValidIsSelected(bool isselected)
        {
            bool isvalid = true;
            return isvalid;
        }

        /// <summary>
        /// Uses the same range and increment rule as IsValidID; across the full ushort range with
        /// an increment of 1, every value passes.
        /// </summary>
        protected bool IsValidLogicalComponentGrpType(ushort logicalcomponentgrptype)
        {
            bool isvalid = true;
            if ((logicalcomponentgrptype < LogicalComponentGrpType_Min) || (logicalcomponentgrptype > LogicalComponentGrpType_Max))
            {
                isvalid = false;
            }
            else if ((logicalcomponentgrptype % LogicalComponentGrpType_Increment != 0) && (logicalcomponentgrptype != LogicalComponentGrpType_Max))
            {
                isvalid = false;
            }
            return isvalid;
        }

        /// <summary>
        /// Builds a fresh, default-constructed member for each slot counted in _MemberIDsCount.
        /// </summary>
        private void SetMemberIDsArray()
        {
            _MemberIDs = new CIDList[_MemberIDsCount];
            for (int i = 0; i < _MemberIDsCount; i++)
            {
                _MemberIDs[i] = new CIDList();
            }
        }

        public bool LocationIDEquals(CLocationID other)
        {
            return _LocationID.Equals(other);
        }

        /// <summary>
        /// Lengths must match first; then elements are compared pairwise in order, stopping at the
        /// first difference. Two empty arrays compare equal.
        /// </summary>
        public bool MemberIDsEquals(CIDList[] other)
        {
            if (other.Length != _MemberIDs.Length)
            {
                return false;
            }
            bool equal = true;
            for (int i = 0; i < other.Length; i++)
            {
                equal = _MemberIDs[i].Equals(other[i]);
                if (!equal)
                {
                    break;
                }
            }
            return equal;
        }
        #endregion protected methods

        #region private methods

        /// <summary>
        /// Members are tried in array order, and the first non-null result is returned, so when two
        /// member paths overlap, the earlier member wins.
        /// </summary>
        protected virtual object GetLocalObjectFromChild(CLocationID locationid)
        {
            object localobject = null;
            if (localobject == null)
            {
                for (int i = 0; i < _MemberIDs.Length; i++)
                {
                    localobject = _MemberIDs[i].GetLocalObject(locationid);
                    if (localobject != null)
                    {
                        break;
                    }
                }
            }
            return localobject;
        }

        /// <summary>
        /// Stops at the first member that reports success; if none accepts the object, the result
        /// is false.
        /// </summary>
        protected virtual bool SetLocalObjectToChild(CLocationID locationid, object obj)
        {
            bool status = false;
            if (!status)
            {
                for (int i = 0; i < _MemberIDs.Length; i++)
                {
                    status = _MemberIDs[i].SetLocalObject(locationid, obj);
                    if (status)
                    {
                        break;
                    }
                }
            }
            return status;
        }

        #endregion private methods

        #region INotifyPropertyChanged

        public virtual event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises the event only when there are subscribers and notifications have not been paused
        /// by SetPayloadData.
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
