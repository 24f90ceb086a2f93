using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;

namespace IxteLix
{
    /// <summary>
    /// The member pattern of this version's classes (SetDefaultValues, SetValues, Equals, IsValid,
    /// Get/SetPayloadData, Get/SetPacketData, SetLocationNodes, Get/SetLocalObject, GetValue/SetValue)
    /// written once for the version-3 objects whose own files are missing. Each such class declares
    /// its properties, their property IDs and its child objects in its constructor; the values and the
    /// payload layout follow from that declaration.
    /// </summary>
    public abstract class CRoomRObj : INotifyPropertyChanged
    {
        private readonly CDeclaredProperties _Declared = new CDeclaredProperties();
        private CLocationID _LocationID = new CLocationID();
        private bool _SendNotification = true;

        protected CRoomRObj()
        {
            _Declared.Changed = OnPropertyChanged;
        }

        /// <summary>
        /// The payload type: a data object's Constants.EDataType, a command's Constants.EPayloadType.
        /// </summary>
        protected abstract UInt16 ObjectType { get; }

        /// <summary>
        /// The type of this object's own node in a location: its payload type less 10.
        /// </summary>
        protected virtual UInt16 NodeType
        {
            get { return (UInt16)(ObjectType - 10); }
        }

        /// <summary>
        /// False for the objects and commands of this version that have no LocationID of their own;
        /// their payload then carries none.
        /// </summary>
        protected virtual bool Located
        {
            get { return true; }
        }

        #region Declaration

        protected void Property<T>(String name, UInt32 propertyID, T defaultValue, Object min = null, Object max = null)
        {
            _Declared.Property(name, propertyID, defaultValue, min, max);
        }

        protected void Child<T>(String name) where T : new()
        {
            _Declared.Child<T>(name);
        }

        protected void ChildArray<T>(String name) where T : new()
        {
            _Declared.ChildArray<T>(name);
        }

        protected T Get<T>(String name)
        {
            return _Declared.Get<T>(name);
        }

        protected void Set<T>(String name, T value)
        {
            _Declared.Set(name, value);
        }

        #endregion

        public CLocationID LocationID
        {
            get { return _LocationID; }
            set { _LocationID = value; OnPropertyChanged("LocationID"); }
        }

        #region Base Protocol

        public virtual void SetDefaultValues()
        {
            _Declared.SetDefaultValues();
            LocationID.SetDefaultValues();
        }

        /// <summary>
        /// Copies another object of the same class through its payload, so that the copy shares no
        /// child object with the original.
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
            return o != null && o.GetType() == GetType() && _Declared.Equals(o._Declared) && (!Located || LocationIDEquals(o.LocationID));
        }

        public override int GetHashCode()
        {
            return GetType().GetHashCode();
        }

        /// <summary>
        /// Valid when every number lies in its declared range and every child is valid.
        /// </summary>
        public virtual bool IsValid()
        {
            return _Declared.IsValid();
        }

        public bool LocationIDEquals(CLocationID other)
        {
            return _LocationID.Equals(other);
        }

        #endregion

        #region Payload

        /// <summary>
        /// Layout: each property in declaration order, the LocationID payload, then each child's
        /// payload and each array as a count and its payloads.
        /// </summary>
        public virtual bool GetPayloadData(out C1Packet.SPayload payload)
        {
            bool ret = true;
            C1Packet.InitPayload(out payload, ObjectType, 3);
            try
            {
                List<byte> data = new List<byte>();
                _Declared.WriteValues(data);
                if (Located)
                {
                    C1Packet.SPayload p;
                    _LocationID.GetPayloadData(out p);
                    data.AddRange(C1Packet.PayloadToByteArray(p));
                }
                _Declared.WriteChildren(data);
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
        /// isCopy leaves ID, Name and LocationID as they are. Any other payload type returns false
        /// without changes.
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
                _Declared.ReadValues(payload.Payload, ref index, isCopy);
                if (Located)
                {
                    C1Packet.SPayload p = C1Packet.ByteArrayToPayload(payload.Payload, ref index);
                    if (!isCopy) { ret = _LocationID.SetPayloadData(p, isCopy, sendNotifications); }
                }
                ret &= _Declared.ReadChildren(payload.Payload, ref index, isCopy, sendNotifications);
            }
            catch
            {
                ret = false;
            }
            if (!sendNotifications)
            {
                _SendNotification = true;
                OnPropertyChanged(GetType().Name.Substring(1));
            }
            return ret;
        }

        public virtual C1Packet.SPacket GetPacketData()
        {
            C1Packet.SPacket packet;
            C1Packet.InitPacket(out packet, ObjectType, 3);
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
        /// Sets this object's path to the parent's nodes plus one node of its own (ObjectID = ID),
        /// then hands that path to its children. An object with no place of its own hands on the
        /// parent's path.
        /// </summary>
        public virtual void SetLocationNodes(CIDNode[] nodes, bool addNode = true)
        {
            if (!Located)
            {
                _Declared.SetLocationNodes(nodes);
                return;
            }
            if (addNode)
            {
                CDeclaredProperties.AddNode(LocationID, nodes, _Declared.ID, NodeType);
            }
            _Declared.SetLocationNodes(LocationID.IDNode);
        }

        /// <summary>
        /// True when this object's path is locationid or leads to it.
        /// </summary>
        private bool LeadsTo(CLocationID locationid)
        {
            CLocationID localid = LocationID;
            if (localid.Count > locationid.Count)
            {
                return false;
            }
            for (ushort i = 0; i < localid.Count; i++)
            {
                if (!localid.IDNode[i].Equals(locationid.IDNode[i]))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// This object when locationid names it, the child that it names when it is longer, else
        /// null.
        /// </summary>
        public virtual object GetLocalObject(CLocationID locationid)
        {
            if (!LeadsTo(locationid))
            {
                return null;
            }
            return locationid.Count > LocationID.Count ? GetLocalObjectFromChild(locationid) : this;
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

        public virtual object GetValue(CLocationID locationid, UInt32 propertyid)
        {
            object obj = GetLocalObject(locationid);
            if (obj == this)
            {
                return _Declared.GetValue(propertyid);
            }
            return obj == null ? null : ((dynamic)obj).GetValue(locationid, propertyid);
        }

        public virtual bool SetValue(CLocationID locationid, UInt32 propertyid, object value)
        {
            object obj = GetLocalObject(locationid);
            if (obj == this)
            {
                return _Declared.SetValue(propertyid, value);
            }
            return obj != null && ((dynamic)obj).SetValue(locationid, propertyid, value);
        }

        protected virtual object GetLocalObjectFromChild(CLocationID locationid)
        {
            return _Declared.GetLocalObject(locationid);
        }

        protected virtual bool SetLocalObjectToChild(CLocationID locationid, object obj)
        {
            return _Declared.SetLocalObject(locationid, obj);
        }

        #endregion

        #region INotifyPropertyChanged

        public virtual event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string name)
        {
            if (_SendNotification && PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }

        #endregion
    }

    /// <summary>
    /// The same pattern for the version-3 channels whose own files are missing: a CChannel with the
    /// properties and child objects that the class declares in its constructor. Its payload is the
    /// CChannel payload followed by what is declared.
    /// </summary>
    public abstract class CDeclaredChannel : CChannel
    {
        private readonly CDeclaredProperties _Declared = new CDeclaredProperties();

        protected CDeclaredChannel()
        {
            _Declared.Changed = OnPropertyChanged;
        }

        /// <summary>
        /// The payload type, Constants.EDataType; the node type is that number less 10.
        /// </summary>
        protected abstract UInt16 DataType { get; }

        protected void Property<T>(String name, UInt32 propertyID, T defaultValue, Object min = null, Object max = null)
        {
            _Declared.Property(name, propertyID, defaultValue, min, max);
        }

        protected void Child<T>(String name) where T : new()
        {
            _Declared.Child<T>(name);
        }

        protected void ChildArray<T>(String name) where T : new()
        {
            _Declared.ChildArray<T>(name);
        }

        protected T Get<T>(String name)
        {
            return _Declared.Get<T>(name);
        }

        protected void Set<T>(String name, T value)
        {
            _Declared.Set(name, value);
        }

        public override void SetDefaultValues()
        {
            base.SetDefaultValues();
            _Declared.SetDefaultValues();
        }

        public void SetValues(CDeclaredChannel other)
        {
            base.SetValues(other);
            _Declared.SetValues(other._Declared);
        }

        public override bool Equals(object other)
        {
            return other != null && other.GetType() == GetType() && base.Equals(other) && _Declared.Equals(((CDeclaredChannel)other)._Declared);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public override bool IsValid()
        {
            return base.IsValid() && _Declared.IsValid();
        }

        public override bool GetPayloadData(out C1Packet.SPayload payload)
        {
            C1Packet.SPayload basePayload;
            bool ret = base.GetPayloadData(out basePayload);
            return _Declared.GetPayloadData(out payload, DataType, basePayload) && ret;
        }

        /// <summary>
        /// isCopy leaves ID, Name and LocationID as they are. Any other payload type returns false
        /// without changes.
        /// </summary>
        public override bool SetPayloadData(C1Packet.SPayload payload, bool isCopy = false, bool sendNotifications = true)
        {
            return _Declared.SetPayloadData(payload, DataType, p => base.SetPayloadData(p, isCopy, sendNotifications), isCopy, sendNotifications);
        }

        public override void SetLocationNodes(CIDNode[] nodes, bool addNode = true)
        {
            if (addNode)
            {
                CDeclaredProperties.AddNode(LocationID, nodes, ID, (UInt16)(DataType - 10));
            }
            base.SetLocationNodes(LocationID.IDNode, false);
            _Declared.SetLocationNodes(LocationID.IDNode);
        }

        protected override object GetLocalObjectFromChild(CLocationID locationid)
        {
            return base.GetLocalObjectFromChild(locationid) ?? _Declared.GetLocalObject(locationid);
        }

        protected override bool SetLocalObjectToChild(CLocationID locationid, object obj)
        {
            return base.SetLocalObjectToChild(locationid, obj) || _Declared.SetLocalObject(locationid, obj);
        }
    }

    /// <summary>
    /// The properties and child objects that a version-3 class declares, with their values and
    /// their part of the payload. CRoomRObj holds one; a class that extends one of this version's
    /// own classes (a CChannel, say) holds one for what it adds.
    /// </summary>
    internal sealed class CDeclaredProperties
    {
        private sealed class SProperty
        {
            public String Name;
            public UInt32 PropertyID;
            public Type ValueType;
            public Object Default;
            public Object Min;
            public Object Max;
        }

        private readonly List<SProperty> _Properties = new List<SProperty>();
        private readonly Dictionary<String, Object> _Values = new Dictionary<String, Object>();
        private readonly List<String> _ChildNames = new List<String>();
        private readonly Dictionary<String, Type> _ChildTypes = new Dictionary<String, Type>();
        private readonly Dictionary<String, Object> _Children = new Dictionary<String, Object>();

        /// <summary>
        /// Told the name of each property that changes; the declaring object raises its event.
        /// </summary>
        public Action<String> Changed;

        #region Declaration

        /// <summary>
        /// A property with its ID, default and, for numbers, its range. T may be a number, a bool,
        /// an enum, a String or an array of those.
        /// </summary>
        public void Property<T>(String name, UInt32 propertyID, T defaultValue, Object min = null, Object max = null)
        {
            _Properties.Add(new SProperty { Name = name, PropertyID = propertyID, ValueType = typeof(T), Default = defaultValue, Min = min, Max = max });
            _Values[name] = Copy(defaultValue);
        }

        /// <summary>
        /// One child object, created with the declaring object.
        /// </summary>
        public void Child<T>(String name) where T : new()
        {
            _ChildNames.Add(name);
            _ChildTypes[name] = typeof(T);
            _Children[name] = new T();
        }

        /// <summary>
        /// An array of child objects; it starts empty.
        /// </summary>
        public void ChildArray<T>(String name) where T : new()
        {
            _ChildNames.Add(name);
            _ChildTypes[name] = typeof(T[]);
            _Children[name] = new T[0];
        }

        public T Get<T>(String name)
        {
            return _Values.ContainsKey(name) ? (T)_Values[name] : (T)_Children[name];
        }

        /// <summary>
        /// A number outside its declared range is clamped to it.
        /// </summary>
        public void Set<T>(String name, T value)
        {
            if (_Children.ContainsKey(name))
            {
                _Children[name] = value;
            }
            else
            {
                SProperty property = _Properties.First(p => p.Name == name);
                _Values[name] = Clamp(property, value);
            }
            if (Changed != null) { Changed(name); }
        }

        /// <summary>
        /// The ID property's value, which is the ObjectID of this object's node.
        /// </summary>
        public UInt32 ID
        {
            get { return _Values.ContainsKey("ID") ? Convert.ToUInt32(_Values["ID"]) : 0; }
        }

        private static Object Clamp(SProperty property, Object v)
        {
            if (property.Max != null && Comparer<Object>.Default.Compare(v, Convert.ChangeType(property.Max, property.ValueType)) > 0) { v = Convert.ChangeType(property.Max, property.ValueType); }
            if (property.Min != null && Comparer<Object>.Default.Compare(v, Convert.ChangeType(property.Min, property.ValueType)) < 0) { v = Convert.ChangeType(property.Min, property.ValueType); }
            return v;
        }

        private static Object Copy(Object value)
        {
            Array array = value as Array;
            return array == null ? value : array.Clone();
        }

        #endregion

        public void SetDefaultValues()
        {
            foreach (SProperty property in _Properties)
            {
                _Values[property.Name] = Copy(property.Default);
            }
            foreach (String name in _ChildNames)
            {
                Type type = _ChildTypes[name];
                _Children[name] = type.IsArray ? Array.CreateInstance(type.GetElementType(), 0) : Activator.CreateInstance(type);
            }
        }

        public bool Equals(CDeclaredProperties other)
        {
            foreach (SProperty property in _Properties)
            {
                if (!ValueEquals(_Values[property.Name], other._Values[property.Name]))
                {
                    return false;
                }
            }
            foreach (String name in _ChildNames)
            {
                if (!ValueEquals(_Children[name], other._Children[name]))
                {
                    return false;
                }
            }
            return true;
        }

        private static bool ValueEquals(Object a, Object b)
        {
            Array x = a as Array;
            Array y = b as Array;
            if (x == null || y == null)
            {
                return Object.Equals(a, b);
            }
            if (x.Length != y.Length)
            {
                return false;
            }
            for (int i = 0; i < x.Length; i++)
            {
                if (!Object.Equals(x.GetValue(i), y.GetValue(i)))
                {
                    return false;
                }
            }
            return true;
        }

        public bool IsValid()
        {
            foreach (SProperty property in _Properties)
            {
                if (!Object.Equals(Clamp(property, _Values[property.Name]), _Values[property.Name]))
                {
                    return false;
                }
            }
            return Objects().All(child => ((dynamic)child).IsValid());
        }

        /// <summary>
        /// Every child object, those of the arrays included.
        /// </summary>
        private IEnumerable<Object> Objects()
        {
            foreach (String name in _ChildNames)
            {
                Array array = _Children[name] as Array;
                if (array == null)
                {
                    yield return _Children[name];
                }
                else
                {
                    foreach (Object child in array)
                    {
                        yield return child;
                    }
                }
            }
        }

        #region Payload

        /// <summary>
        /// Each property in declaration order: a string as a string payload, a decimal as a
        /// four-byte float in a 16-byte slot, a bool as one byte, an array as its count and its
        /// elements, another number as its bytes.
        /// </summary>
        public void WriteValues(List<byte> data)
        {
            foreach (SProperty property in _Properties)
            {
                Object v = _Values[property.Name];
                Array array = v as Array;
                if (array == null)
                {
                    WriteValue(data, property.ValueType, v);
                }
                else
                {
                    data.AddRange(BitConverter.GetBytes((UInt32)array.Length));
                    foreach (Object element in array)
                    {
                        WriteValue(data, property.ValueType.GetElementType(), element);
                    }
                }
            }
        }

        private static void WriteValue(List<byte> data, Type type, Object v)
        {
            if (type.IsEnum) { type = Enum.GetUnderlyingType(type); v = Convert.ChangeType(v, type); }
            if (type == typeof(String)) { data.AddRange(C1Packet.PayloadToByteArray(C1Packet.CreateStringPayload((String)v ?? "", 0))); }
            else if (type == typeof(decimal)) { data.AddRange(BitConverter.GetBytes((float)(decimal)v)); data.AddRange(new byte[12]); }
            else if (type == typeof(bool)) { data.Add((bool)v ? (byte)1 : (byte)0); }
            else if (type == typeof(byte)) { data.Add((byte)v); }
            else if (type == typeof(sbyte)) { data.Add((byte)(sbyte)v); }
            else if (type == typeof(Int16)) { data.AddRange(BitConverter.GetBytes((Int16)v)); }
            else if (type == typeof(UInt16)) { data.AddRange(BitConverter.GetBytes((UInt16)v)); }
            else if (type == typeof(Int32)) { data.AddRange(BitConverter.GetBytes((Int32)v)); }
            else if (type == typeof(UInt32)) { data.AddRange(BitConverter.GetBytes((UInt32)v)); }
            else if (type == typeof(Int64)) { data.AddRange(BitConverter.GetBytes((Int64)v)); }
            else { data.AddRange(BitConverter.GetBytes((UInt64)v)); }
        }

        private static Object ReadValue(byte[] data, ref uint index, Type type)
        {
            Type t = type.IsEnum ? Enum.GetUnderlyingType(type) : type;
            Object v;
            if (t == typeof(String)) { return Encoding.UTF8.GetString(C1Packet.ByteArrayToPayload(data, ref index).Payload); }
            else if (t == typeof(decimal)) { v = (decimal)BitConverter.ToSingle(data, (int)index); index += 16; }
            else if (t == typeof(bool)) { v = data[index] != 0; index += 1; }
            else if (t == typeof(byte)) { v = data[index]; index += 1; }
            else if (t == typeof(sbyte)) { v = (sbyte)data[index]; index += 1; }
            else if (t == typeof(Int16)) { v = BitConverter.ToInt16(data, (int)index); index += 2; }
            else if (t == typeof(UInt16)) { v = BitConverter.ToUInt16(data, (int)index); index += 2; }
            else if (t == typeof(Int32)) { v = BitConverter.ToInt32(data, (int)index); index += 4; }
            else if (t == typeof(UInt32)) { v = BitConverter.ToUInt32(data, (int)index); index += 4; }
            else if (t == typeof(Int64)) { v = BitConverter.ToInt64(data, (int)index); index += 8; }
            else { v = BitConverter.ToUInt64(data, (int)index); index += 8; }
            return type.IsEnum ? Enum.ToObject(type, v) : v;
        }

        /// <summary>
        /// Reads what WriteValues wrote. With isCopy the ID and Name are read past and kept.
        /// </summary>
        public void ReadValues(byte[] data, ref uint index, bool isCopy)
        {
            foreach (SProperty property in _Properties)
            {
                Object v;
                if (property.ValueType.IsArray)
                {
                    UInt32 count = BitConverter.ToUInt32(data, (int)index);
                    index += 4;
                    if (count > data.Length - index)
                    {
                        throw new ArgumentOutOfRangeException("data", "Array count does not match the available data.");
                    }
                    Array array = Array.CreateInstance(property.ValueType.GetElementType(), count);
                    for (int i = 0; i < count; i++)
                    {
                        array.SetValue(ReadValue(data, ref index, property.ValueType.GetElementType()), i);
                    }
                    v = array;
                }
                else
                {
                    v = ReadValue(data, ref index, property.ValueType);
                }
                if (!(isCopy && (property.Name == "ID" || property.Name == "Name")))
                {
                    _Values[property.Name] = v is Array ? v : Clamp(property, v);
                }
            }
        }

        /// <summary>
        /// Each child's payload, and each array as its count and its children's payloads.
        /// </summary>
        public void WriteChildren(List<byte> data)
        {
            foreach (String name in _ChildNames)
            {
                C1Packet.SPayload p;
                Array array = _Children[name] as Array;
                if (array == null)
                {
                    ((dynamic)_Children[name]).GetPayloadData(out p);
                    data.AddRange(C1Packet.PayloadToByteArray(p));
                }
                else
                {
                    data.AddRange(BitConverter.GetBytes((UInt32)array.Length));
                    foreach (Object child in array)
                    {
                        ((dynamic)child).GetPayloadData(out p);
                        data.AddRange(C1Packet.PayloadToByteArray(p));
                    }
                }
            }
        }

        public bool ReadChildren(byte[] data, ref uint index, bool isCopy, bool sendNotifications)
        {
            bool ret = true;
            foreach (String name in _ChildNames)
            {
                Type type = _ChildTypes[name];
                if (!type.IsArray)
                {
                    dynamic child = Activator.CreateInstance(type);
                    ret &= child.SetPayloadData(C1Packet.ByteArrayToPayload(data, ref index), isCopy, sendNotifications);
                    _Children[name] = child;
                    continue;
                }
                UInt32 count = BitConverter.ToUInt32(data, (int)index);
                index += 4;
                if (count > data.Length - index)
                {
                    return false;
                }
                Array array = Array.CreateInstance(type.GetElementType(), count);
                for (int i = 0; i < count; i++)
                {
                    dynamic child = Activator.CreateInstance(type.GetElementType());
                    ret &= child.SetPayloadData(C1Packet.ByteArrayToPayload(data, ref index), isCopy, sendNotifications);
                    array.SetValue(child, i);
                }
                _Children[name] = array;
            }
            return ret;
        }

        /// <summary>
        /// Takes the values and children of another declaration of the same class, through their
        /// bytes, so that no child object is shared.
        /// </summary>
        public void SetValues(CDeclaredProperties other)
        {
            List<byte> data = new List<byte>();
            other.WriteValues(data);
            other.WriteChildren(data);
            byte[] bytes = data.ToArray();
            uint index = 0;
            ReadValues(bytes, ref index, false);
            ReadChildren(bytes, ref index, false, true);
        }

        #endregion

        /// <summary>
        /// The payload of a class that extends one of this version's own classes: the base class's
        /// payload, then what this declaration holds.
        /// </summary>
        public bool GetPayloadData(out C1Packet.SPayload payload, UInt16 type, C1Packet.SPayload basePayload)
        {
            bool ret = true;
            C1Packet.InitPayload(out payload, type, 3);
            try
            {
                List<byte> data = new List<byte>(C1Packet.PayloadToByteArray(basePayload));
                WriteValues(data);
                WriteChildren(data);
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
        /// Reads what GetPayloadData wrote, handing the base class's payload to setBase. Any other
        /// payload type returns false without changes.
        /// </summary>
        public bool SetPayloadData(C1Packet.SPayload payload, UInt16 type, Func<C1Packet.SPayload, bool> setBase, bool isCopy, bool sendNotifications)
        {
            if (payload.Header.PayloadType != type)
            {
                return false;
            }
            bool ret;
            try
            {
                uint index = 0;
                ret = setBase(C1Packet.ByteArrayToPayload(payload.Payload, ref index));
                ReadValues(payload.Payload, ref index, isCopy);
                ret &= ReadChildren(payload.Payload, ref index, isCopy, sendNotifications);
            }
            catch
            {
                ret = false;
            }
            return ret;
        }

        #region LocationID

        /// <summary>
        /// Sets location to the parent's nodes plus one node (ObjectID id, Type type) of its own.
        /// </summary>
        public static void AddNode(CLocationID location, CIDNode[] nodes, UInt32 id, UInt16 type)
        {
            CIDNode node = new CIDNode();
            node.ObjectID = id;
            node.Type = type;

            CIDNode[] newnodes = new CIDNode[nodes.Length + 1];
            nodes.CopyTo(newnodes, 0);
            newnodes[newnodes.Length - 1] = node;

            location.VersionNumber = 1;
            location.Count = (Byte)newnodes.Length;
            location.IDNode = newnodes;

            C1Packet.SPayload payload;
            location.GetPayloadData(out payload);
            location.TotalSize = payload.Header.PayloadLength;
        }

        /// <summary>
        /// Hands the declaring object's path to each child that has a place of its own.
        /// </summary>
        public void SetLocationNodes(CIDNode[] nodes)
        {
            foreach (Object child in Objects())
            {
                if (child.GetType().GetMethod("SetLocationNodes") != null)
                {
                    ((dynamic)child).SetLocationNodes(nodes);
                }
            }
        }

        public object GetLocalObject(CLocationID locationid)
        {
            foreach (Object child in Objects())
            {
                object ret = child.GetType().GetMethod("GetLocalObject") != null ? ((dynamic)child).GetLocalObject(locationid) : null;
                if (ret != null) { return ret; }
            }
            return null;
        }

        public bool SetLocalObject(CLocationID locationid, object obj)
        {
            foreach (Object child in Objects())
            {
                if (child.GetType().GetMethod("SetLocalObject") != null && ((dynamic)child).SetLocalObject(locationid, obj)) { return true; }
            }
            return false;
        }

        public object GetValue(UInt32 propertyid)
        {
            SProperty property = _Properties.FirstOrDefault(p => p.PropertyID == propertyid);
            return property == null ? null : _Values[property.Name];
        }

        /// <summary>
        /// False when no property has that ID.
        /// </summary>
        public bool SetValue(UInt32 propertyid, object value)
        {
            SProperty property = _Properties.FirstOrDefault(p => p.PropertyID == propertyid);
            if (property == null)
            {
                return false;
            }
            _Values[property.Name] = property.ValueType.IsEnum ? Enum.ToObject(property.ValueType, value) : Clamp(property, Convert.ChangeType(value, property.ValueType));
            if (Changed != null) { Changed(property.Name); }
            return true;
        }

        #endregion
    }
}
