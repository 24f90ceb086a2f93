using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;

namespace NorvaVex
{
    /// <summary>
    /// The IRRoomRObj pattern of version 6 (SetDefaultValues, SetValues, Equals, IsValid,
    /// Get/SetPayloadData, SetLocationNodes, GetLocalObject, GetValue/SetValue) written once for
    /// the RoomR objects that the version names but whose own files it lacks. Such a class only
    /// declares its properties; its values, defaults and payload follow from them: the plain values
    /// in the order they are declared (a string as a string payload, a byte array as a byte-array
    /// payload, a decimal as a 4-byte float, any other number as its bytes, any other array as a
    /// count and its values), then the LocationID, then each child object as its payload, then
    /// each array of objects as a count and their payloads.
    /// </summary>
    public abstract class CRoomRObj : IRRoomRObj, INotifyPropertyChanged
    {
        private static readonly Dictionary<Type, PropertyInfo[]> _Declared = new Dictionary<Type, PropertyInfo[]>();

        protected bool _SendNotification = true;

        protected CRoomRObj()
        {
            SetDefaultValues();
        }

        /// <summary>
        /// The payload type of this object (for a command, its packet's).
        /// </summary>
        protected abstract UInt16 ObjectType { get; }

        /// <summary>
        /// The type of this object's own node in a location.
        /// </summary>
        protected virtual UInt32 NodeType
        {
            get { return ObjectType; }
        }

        public CLocationID LocationID { get; set; }

        #region Declaration

        private enum EKind { Value, Child, Array }

        private static EKind KindOf(Type type)
        {
            if (type.IsArray && typeof(IRRoomRObj).IsAssignableFrom(type.GetElementType())) { return EKind.Array; }
            if (typeof(IRRoomRObj).IsAssignableFrom(type)) { return EKind.Child; }
            return EKind.Value;
        }

        /// <summary>
        /// The public read-write properties that the classes from this one down declare, the base
        /// classes' first, each class's in the order it declares them.
        /// </summary>
        private PropertyInfo[] Declared
        {
            get
            {
                Type type = GetType();
                lock (_Declared)
                {
                    PropertyInfo[] properties;
                    if (!_Declared.TryGetValue(type, out properties))
                    {
                        List<Type> chain = new List<Type>();
                        for (Type t = type; t != typeof(CRoomRObj); t = t.BaseType) { chain.Insert(0, t); }
                        properties = chain.SelectMany(t => t.GetProperties(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly)
                            .Where(p => p.CanRead && p.CanWrite && p.GetIndexParameters().Length == 0 && p.GetSetMethod() != null)
                            .OrderBy(p => p.MetadataToken)).ToArray();
                        _Declared[type] = properties;
                    }
                    return properties;
                }
            }
        }

        private IEnumerable<PropertyInfo> Of(EKind kind)
        {
            return Declared.Where(p => KindOf(p.PropertyType) == kind);
        }

        /// <summary>
        /// The children and the array elements that hold a place of their own.
        /// </summary>
        private IEnumerable<object> Parts
        {
            get
            {
                foreach (PropertyInfo p in Of(EKind.Child)) { yield return p.GetValue(this, null); }
                foreach (PropertyInfo p in Of(EKind.Array))
                {
                    foreach (object o in (Array)p.GetValue(this, null)) { yield return o; }
                }
            }
        }

        private static bool IsLocated(object part)
        {
            return part != null && part.GetType().GetMethod("SetLocationNodes") != null;
        }

        #endregion

        #region Base Protocol

        /// <summary>
        /// Numbers and flags to zero, strings to empty, each child to a new object, each array to
        /// an empty one, and the LocationID to an empty path.
        /// </summary>
        public virtual void SetDefaultValues()
        {
            foreach (PropertyInfo p in Declared)
            {
                Type t = p.PropertyType;
                object v;
                if (t == typeof(String)) { v = String.Empty; }
                else if (t.IsArray) { v = NewArray(t.GetElementType(), p.Name); }
                else { v = Activator.CreateInstance(t); }
                p.SetValue(this, v, null);
            }
            LocationID = new CLocationID();
        }

        /// <summary>
        /// A channel's filters, a beamforming microphone's zones, a device's IP masks, the VoIP
        /// settings' two phones and a VoIP phone's primary and secondary transports start as four,
        /// eight, eight, two and two entries, as in the other versions: new children numbered by
        /// their ID, or empty strings. Any other array starts empty.
        /// </summary>
        private static Array NewArray(Type elementType, String name)
        {
            int count = name == "Filter" ? 4 : name == "BFZone" || name == "IPMask" ? 8 : name == "VoipTransport" || name == "VoipPhone" ? 2 : 0;
            Array array = Array.CreateInstance(elementType, count);
            PropertyInfo id = elementType.GetProperty("ID");
            for (int i = 0; i < count; i++)
            {
                object child = elementType == typeof(String) ? String.Empty : Activator.CreateInstance(elementType);
                if (id != null && id.PropertyType == typeof(UInt32))
                {
                    id.SetValue(child, (UInt32)i, null);
                }
                array.SetValue(child, i);
            }
            return array;
        }

        /// <summary>
        /// Takes the values of another object of the same class through its payload, so that the
        /// two share no part.
        /// </summary>
        public void SetValues(CRoomRObj other)
        {
            C1Packet.SPayload payload;
            if (other.GetPayloadData(out payload))
            {
                SetPayloadData(payload, false, true);
            }
        }

        public override bool Equals(object other)
        {
            CRoomRObj o = other as CRoomRObj;
            if (o == null || o.GetType() != GetType())
            {
                return false;
            }
            foreach (PropertyInfo p in Declared)
            {
                object a = p.GetValue(this, null);
                object b = p.GetValue(o, null);
                if (a is Array)
                {
                    Array x = (Array)a, y = (Array)b;
                    if (x.Length != y.Length) { return false; }
                    for (int i = 0; i < x.Length; i++)
                    {
                        if (!Object.Equals(x.GetValue(i), y.GetValue(i))) { return false; }
                    }
                }
                else if (!Object.Equals(a, b))
                {
                    return false;
                }
            }
            return LocationID.Equals(o.LocationID);
        }

        public override int GetHashCode()
        {
            return GetType().GetHashCode();
        }

        /// <summary>
        /// Valid when no string is longer than 256 characters and every child and array element
        /// is valid by its own check.
        /// </summary>
        public virtual bool IsValid()
        {
            foreach (PropertyInfo p in Of(EKind.Value))
            {
                String s = p.GetValue(this, null) as String;
                if (s != null && s.Length > 256) { return false; }
            }
            foreach (object part in Parts)
            {
                if (part != null && part.GetType().GetMethod("IsValid") != null && !((dynamic)part).IsValid()) { return false; }
            }
            return true;
        }

        #endregion

        #region Payload

        private static void WriteValue(List<byte> data, Type t, object v)
        {
            if (t == typeof(String))
            {
                data.AddRange(C1Packet.PayloadToByteArray(C1Packet.CreateStringPayload((String)v ?? String.Empty)));
                return;
            }
            if (t == typeof(byte[]))
            {
                C1Packet.SPayload p;
                C1Packet.InitPayload(out p, (uint)Constants.EDataType.sdtBinaryBlob, 1);
                p.Payload = (byte[])v ?? new byte[0];
                C1Packet.CalculatePayloadLength(ref p);
                data.AddRange(C1Packet.PayloadToByteArray(p));
                return;
            }
            if (t.IsArray)
            {
                Array array = (Array)v;
                data.AddRange(BitConverter.GetBytes((UInt32)array.Length));
                foreach (object o in array) { WriteValue(data, t.GetElementType(), o); }
                return;
            }
            if (t.IsEnum) { t = Enum.GetUnderlyingType(t); v = Convert.ChangeType(v, t); }
            if (t == typeof(bool)) { data.Add((bool)v ? (byte)1 : (byte)0); }
            else if (t == typeof(byte)) { data.Add((byte)v); }
            else if (t == typeof(sbyte)) { data.Add((byte)(sbyte)v); }
            else if (t == typeof(Int16)) { data.AddRange(BitConverter.GetBytes((Int16)v)); }
            else if (t == typeof(UInt16)) { data.AddRange(BitConverter.GetBytes((UInt16)v)); }
            else if (t == typeof(Int32)) { data.AddRange(BitConverter.GetBytes((Int32)v)); }
            else if (t == typeof(UInt32)) { data.AddRange(BitConverter.GetBytes((UInt32)v)); }
            else if (t == typeof(Int64)) { data.AddRange(BitConverter.GetBytes((Int64)v)); }
            else if (t == typeof(UInt64)) { data.AddRange(BitConverter.GetBytes((UInt64)v)); }
            else if (t == typeof(decimal)) { data.AddRange(BitConverter.GetBytes((float)(decimal)v)); }
            else { throw new NotSupportedException(t.Name); }
        }

        private static object ReadValue(byte[] data, ref uint index, Type type)
        {
            if (type == typeof(String))
            {
                return System.Text.Encoding.UTF8.GetString(C1Packet.ByteArrayToPayload(data, ref index).Payload);
            }
            if (type == typeof(byte[]))
            {
                return C1Packet.ByteArrayToPayload(data, ref index).Payload;
            }
            if (type.IsArray)
            {
                UInt32 count = BitConverter.ToUInt32(data, (int)index);
                index += 4;
                if (count > data.Length - index) { throw new ArgumentOutOfRangeException("data"); }
                Array array = Array.CreateInstance(type.GetElementType(), count);
                for (int n = 0; n < count; n++) { array.SetValue(ReadValue(data, ref index, type.GetElementType()), n); }
                return array;
            }
            Type t = type.IsEnum ? Enum.GetUnderlyingType(type) : type;
            object v;
            int i = (int)index;
            if (t == typeof(bool)) { v = data[i] != 0; index += 1; }
            else if (t == typeof(byte)) { v = data[i]; index += 1; }
            else if (t == typeof(sbyte)) { v = (sbyte)data[i]; index += 1; }
            else if (t == typeof(Int16)) { v = BitConverter.ToInt16(data, i); index += 2; }
            else if (t == typeof(UInt16)) { v = BitConverter.ToUInt16(data, i); index += 2; }
            else if (t == typeof(Int32)) { v = BitConverter.ToInt32(data, i); index += 4; }
            else if (t == typeof(UInt32)) { v = BitConverter.ToUInt32(data, i); index += 4; }
            else if (t == typeof(Int64)) { v = BitConverter.ToInt64(data, i); index += 8; }
            else if (t == typeof(UInt64)) { v = BitConverter.ToUInt64(data, i); index += 8; }
            else if (t == typeof(decimal)) { v = (decimal)BitConverter.ToSingle(data, i); index += 4; }
            else { throw new NotSupportedException(t.Name); }
            return type.IsEnum ? Enum.ToObject(type, v) : v;
        }

        private static byte[] PartToBytes(object part)
        {
            C1Packet.SPayload p;
            ((IRRoomRObj)part).GetPayloadData(out p);
            return C1Packet.PayloadToByteArray(p);
        }

        private static object PartFromBytes(Type type, byte[] data, ref uint index, bool isCopy, bool sendNotifications, ref bool ret)
        {
            IRRoomRObj part = (IRRoomRObj)Activator.CreateInstance(type);
            ret &= part.SetPayloadData(C1Packet.ByteArrayToPayload(data, ref index), isCopy, sendNotifications);
            return part;
        }

        public virtual bool GetPayloadData(out C1Packet.SPayload payload)
        {
            bool ret = true;
            C1Packet.InitPayload(out payload, ObjectType, 6);
            try
            {
                List<byte> data = new List<byte>();
                foreach (PropertyInfo p in Of(EKind.Value))
                {
                    WriteValue(data, p.PropertyType, p.GetValue(this, null));
                }
                data.AddRange(PartToBytes(LocationID));
                foreach (PropertyInfo p in Of(EKind.Child))
                {
                    data.AddRange(PartToBytes(p.GetValue(this, null)));
                }
                foreach (PropertyInfo p in Of(EKind.Array))
                {
                    Array array = (Array)p.GetValue(this, null);
                    data.AddRange(BitConverter.GetBytes((UInt32)array.Length));
                    foreach (object part in array)
                    {
                        data.AddRange(PartToBytes(part));
                    }
                }
                payload.Payload = data.ToArray();
                C1Packet.CalculatePayloadLength(ref payload);
            }
            catch
            {
                ret = false;
            }
            return ret;
        }

        /// <summary>
        /// Reads what GetPayloadData writes. A copy keeps its own ID and LocationID.
        /// </summary>
        public virtual bool SetPayloadData(C1Packet.SPayload payload, bool isCopy = false, bool sendNotifications = true)
        {
            if (payload.Header.PayloadType != ObjectType)
            {
                return false;
            }
            bool ret = true;
            if (!sendNotifications) { _SendNotification = false; }
            try
            {
                uint index = 0;
                byte[] data = payload.Payload;
                foreach (PropertyInfo p in Of(EKind.Value))
                {
                    object v = ReadValue(data, ref index, p.PropertyType);
                    if (!(isCopy && p.Name == "ID")) { p.SetValue(this, v, null); }
                }
                CLocationID location = (CLocationID)PartFromBytes(typeof(CLocationID), data, ref index, isCopy, sendNotifications, ref ret);
                if (!isCopy) { LocationID = location; }
                foreach (PropertyInfo p in Of(EKind.Child))
                {
                    p.SetValue(this, PartFromBytes(p.PropertyType, data, ref index, isCopy, sendNotifications, ref ret), null);
                }
                foreach (PropertyInfo p in Of(EKind.Array))
                {
                    UInt32 count = BitConverter.ToUInt32(data, (int)index);
                    index += 4;
                    if (count > data.Length - index)
                    {
                        return false;
                    }
                    Type element = p.PropertyType.GetElementType();
                    Array array = Array.CreateInstance(element, count);
                    for (int i = 0; i < count; i++)
                    {
                        array.SetValue(PartFromBytes(element, data, ref index, isCopy, sendNotifications, ref ret), i);
                    }
                    p.SetValue(this, array, null);
                }
            }
            catch
            {
                ret = false;
            }
            finally
            {
                if (!sendNotifications)
                {
                    _SendNotification = true;
                    OnPropertyChanged(GetType().Name.Substring(1));
                }
            }
            return ret;
        }

        /// <summary>
        /// The object's payload in a packet of its own type.
        /// </summary>
        public virtual C1Packet.SPacket GetPacketData()
        {
            C1Packet.SPacket packet;
            C1Packet.InitPacket(out packet, ObjectType, 6);
            GetPayloadData(out packet.Payload);
            C1Packet.CalculatePacketLength(ref packet);
            return packet;
        }

        public virtual bool SetPacketData(C1Packet.SPacket packet)
        {
            return SetPayloadData(packet.Payload);
        }

        #endregion

        #region LocationID

        /// <summary>
        /// With addNode, this object's path becomes nodes and a node of its own (its NodeType and
        /// ID); then each part it holds takes this path and adds its own.
        /// </summary>
        public virtual void SetLocationNodes(CIDNode[] nodes, bool addNode = true)
        {
            if (addNode)
            {
                PropertyInfo id = GetType().GetProperty("ID");
                CIDNode node = new CIDNode();
                node.ObjectID = id == null ? 0 : Convert.ToUInt32(id.GetValue(this, null));
                node.Type = NodeType;

                CIDNode[] newnodes = new CIDNode[nodes.Length + 1];
                nodes.CopyTo(newnodes, 0);
                newnodes[newnodes.Length - 1] = node;

                LocationID.VersionNumber = 1;
                LocationID.Count = (UInt16)newnodes.Length;
                LocationID.IDNode = newnodes;

                C1Packet.SPayload payload;
                LocationID.GetPayloadData(out payload);
                LocationID.TotalSize = payload.Header.PayloadLength;
            }
            foreach (object part in Parts)
            {
                if (IsLocated(part)) { ((dynamic)part).SetLocationNodes(LocationID.IDNode, true); }
            }
        }

        /// <summary>
        /// True when this object's path is locationid or leads to it.
        /// </summary>
        private bool LeadsTo(CLocationID locationid)
        {
            if (LocationID.Count > locationid.Count)
            {
                return false;
            }
            for (ushort i = 0; i < LocationID.Count; i++)
            {
                if (!LocationID.IDNode[i].Equals(locationid.IDNode[i]))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// This object when locationid names it, else what the part on the way finds, else null.
        /// </summary>
        public virtual object GetLocalObject(CLocationID locationid)
        {
            if (!LeadsTo(locationid))
            {
                return null;
            }
            if (locationid.Count == LocationID.Count)
            {
                return this;
            }
            return GetLocalObjectFromChild(locationid);
        }

        protected virtual object GetLocalObjectFromChild(CLocationID locationid)
        {
            foreach (object part in Parts)
            {
                object ret = IsLocated(part) ? ((dynamic)part).GetLocalObject(locationid) : null;
                if (ret != null) { return ret; }
            }
            return null;
        }

        /// <summary>
        /// Takes obj's values into the object that locationid names, when obj is of its class.
        /// </summary>
        public virtual bool SetLocalObject(CLocationID locationid, object obj)
        {
            if (!LeadsTo(locationid))
            {
                return false;
            }
            if (locationid.Count > LocationID.Count)
            {
                return SetLocalObjectToChild(locationid, obj);
            }
            if (obj != null && obj.GetType() == GetType())
            {
                SetValues((CRoomRObj)obj);
                return true;
            }
            return false;
        }

        protected virtual bool SetLocalObjectToChild(CLocationID locationid, object obj)
        {
            foreach (object part in Parts)
            {
                if (IsLocated(part) && ((dynamic)part).SetLocalObject(locationid, obj)) { return true; }
            }
            return false;
        }

        /// <summary>
        /// A property value of the object that locationid names below this one; this version
        /// numbers the properties of its own files' classes only, so an object written here gives
        /// null.
        /// </summary>
        public virtual object GetValue(CLocationID locationid, UInt32 propertyid)
        {
            object obj = GetLocalObject(locationid);
            return obj == null || obj is CRoomRObj ? null : ((dynamic)obj).GetValue(locationid, propertyid);
        }

        public virtual bool SetValue(CLocationID locationid, UInt32 propertyid, object value)
        {
            object obj = GetLocalObject(locationid);
            return obj != null && !(obj is CRoomRObj) && ((dynamic)obj).SetValue(locationid, propertyid, value);
        }

        #endregion

        #region INotifyPropertyChanged

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string name)
        {
            if (_SendNotification && PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }

        #endregion
    }
}
