using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace RmrProtocol_V7
{
    /// <summary>
    /// The IRRoomRObj pattern of this version (SetDefaultValues, SetValues, Equals, IsValid,
    /// Get/SetPayloadData, Get/SetPacketData, SetLocationNodes, GetLocalObject, SetLocalObject,
    /// GetValue/SetValue) written once for the RoomR objects and commands of version 7 whose own
    /// files the tree lacks. Each such class declares in its constructor, in payload order, its
    /// properties with their property IDs, the arrays of values, the place of its LocationID and its
    /// child objects; the values and the payload layout follow from that declaration.
    /// </summary>
    public abstract class CRoomRObj : IRRoomRObj, INotifyPropertyChanged
    {
        #region Declaration

        private enum EKind
        {
            Property,
            Values,
            Location,
            Child,
            ChildArray
        }

        private sealed class SMember
        {
            public EKind Kind;
            public String Name;
            public UInt32 PropertyID;
            public Type ValueType;
            public Object Default;
        }

        private readonly List<SMember> _Members = new List<SMember>();
        private readonly Dictionary<String, Object> _Values = new Dictionary<String, Object>();

        private CLocationID _LocationID = new CLocationID();
        protected bool _SendNotification = true;

        /// <summary>
        /// The payload type of this object: its EDataType, or for a command its EPayloadType. It is
        /// also the Type of its own CIDNode in a location.
        /// </summary>
        protected abstract UInt16 ObjectType { get; }

        /// <summary>
        /// Declares a number, string, enum or bool with its property ID and default.
        /// </summary>
        protected void Property<T>(String name, UInt32 propertyID, T defaultValue)
        {
            _Members.Add(new SMember { Kind = EKind.Property, Name = name, PropertyID = propertyID, ValueType = typeof(T), Default = defaultValue });
            _Values[name] = defaultValue;
        }

        /// <summary>
        /// Declares an array of values (a byte array travels as one binary payload); it starts
        /// with count default values, strings empty, or empty.
        /// </summary>
        protected void Values<T>(String name, UInt32 propertyID, int count = 0)
        {
            _Members.Add(new SMember { Kind = EKind.Values, Name = name, PropertyID = propertyID, ValueType = typeof(T) });
            T[] values = new T[count];
            if (typeof(T) == typeof(String))
            {
                for (int i = 0; i < count; i++)
                {
                    values[i] = (T)(Object)String.Empty;
                }
            }
            _Values[name] = values;
        }

        /// <summary>
        /// Declares where the LocationID goes in the payload. An object that never declares it
        /// carries no location in its payload.
        /// </summary>
        protected void Location()
        {
            _Members.Add(new SMember { Kind = EKind.Location, Name = "LocationID" });
        }

        /// <summary>
        /// Declares one child object.
        /// </summary>
        protected void Child<T>(String name) where T : IRRoomRObj, new()
        {
            _Members.Add(new SMember { Kind = EKind.Child, Name = name, ValueType = typeof(T) });
            _Values[name] = new T();
        }

        /// <summary>
        /// Declares an array of child objects. It starts with count new children, numbered by their
        /// ID from 0, or empty.
        /// </summary>
        protected void ChildArray<T>(String name, int count = 0) where T : IRRoomRObj, new()
        {
            _Members.Add(new SMember { Kind = EKind.ChildArray, Name = name, ValueType = typeof(T) });
            T[] children = new T[count];
            System.Reflection.PropertyInfo id = typeof(T).GetProperty("ID");
            for (int i = 0; i < count; i++)
            {
                children[i] = new T();
                if (id != null && id.PropertyType == typeof(UInt32))
                {
                    id.SetValue(children[i], (UInt32)i, null);
                }
            }
            _Values[name] = children;
        }

        protected T Get<T>(String name)
        {
            return (T)_Values[name];
        }

        /// <summary>
        /// A string longer than 256 characters is refused and the old value kept.
        /// </summary>
        protected void Set<T>(String name, T value)
        {
            if (value is String && ((String)(Object)value).Length > 256)
            {
                return;
            }
            _Values[name] = value;
            OnPropertyChanged(name);
        }

        #endregion

        #region Properties

        public CLocationID LocationID
        {
            get { return _LocationID; }
            set { _LocationID = value; OnPropertyChanged("LocationID"); }
        }

        private IEnumerable<SMember> Located
        {
            get { return _Members.Where(m => m.Kind == EKind.Child || m.Kind == EKind.ChildArray); }
        }

        /// <summary>
        /// The child objects: the single ones and those of every array, in declaration order.
        /// </summary>
        private IEnumerable<Object> Children
        {
            get
            {
                foreach (SMember member in Located)
                {
                    if (member.Kind == EKind.Child)
                    {
                        yield return _Values[member.Name];
                    }
                    else
                    {
                        foreach (Object child in (Array)_Values[member.Name])
                        {
                            yield return child;
                        }
                    }
                }
            }
        }

        #endregion

        #region Base Protocol

        public virtual void SetDefaultValues()
        {
            foreach (SMember member in _Members)
            {
                switch (member.Kind)
                {
                    case EKind.Property: _Values[member.Name] = member.Default; break;
                    case EKind.Values:
                    case EKind.ChildArray: _Values[member.Name] = Array.CreateInstance(member.ValueType, 0); break;
                    case EKind.Child: _Values[member.Name] = Activator.CreateInstance(member.ValueType); break;
                }
            }
            LocationID.SetDefaultValues();
        }

        /// <summary>
        /// Copies the values of another object of the same class through its payload, so that the
        /// copy shares no object with the original.
        /// </summary>
        public void SetValues(CRoomRObj other)
        {
            C1Packet.SPayload payload;
            if (other.GetPayloadData(out payload))
            {
                SetPayloadData(payload, false, true);
            }
            LocationID = new CLocationID(other.LocationID);
        }

        public override bool Equals(object other)
        {
            CRoomRObj o = other as CRoomRObj;
            if (o == null || o.GetType() != GetType())
            {
                return false;
            }
            foreach (SMember member in _Members)
            {
                if (member.Kind == EKind.Location)
                {
                    continue;
                }
                Object a = _Values[member.Name];
                Object b = o._Values[member.Name];
                if (a is Array)
                {
                    if (!((Array)a).Cast<Object>().SequenceEqual(((Array)b).Cast<Object>()))
                    {
                        return false;
                    }
                }
                else if (!Object.Equals(a, b))
                {
                    return false;
                }
            }
            return LocationIDEquals(o.LocationID);
        }

        public override int GetHashCode()
        {
            return GetType().GetHashCode();
        }

        public override string ToString()
        {
            return GetType().Name;
        }

        /// <summary>
        /// Valid when no string is longer than 256 characters and every child is valid.
        /// </summary>
        public virtual bool IsValid()
        {
            foreach (SMember member in _Members.Where(m => m.Kind == EKind.Property && m.ValueType == typeof(String)))
            {
                if (((String)_Values[member.Name]).Length > 256)
                {
                    return false;
                }
            }
            return Children.OfType<CRoomRObj>().All(c => c.IsValid());
        }

        public bool LocationIDEquals(CLocationID other)
        {
            return _LocationID.Equals(other);
        }

        #endregion

        #region Payload

        private static Constants.EDataType DataTypeOf(Type type)
        {
            return C1Packet.CLRTypeToRoomRTypeID[type.IsEnum ? Enum.GetUnderlyingType(type) : type];
        }

        /// <summary>
        /// A number as its bytes, a decimal as a float in a slot of sizeof(decimal) as CDelay
        /// writes it, and a string as a string payload.
        /// </summary>
        private static void WriteValue(List<byte> data, Type type, Object value)
        {
            if (type == typeof(String))
            {
                data.AddRange(C1Packet.PayloadToByteArray(C1Packet.CreateStringPayload((String)value ?? "", 0)));
                return;
            }
            Type t = type.IsEnum ? Enum.GetUnderlyingType(type) : type;
            byte[] bytes = C1Packet.ObjectToBytes(DataTypeOf(t), Convert.ChangeType(value, t));
            data.AddRange(bytes);
            if (t == typeof(Decimal))
            {
                data.AddRange(new byte[sizeof(Decimal) - bytes.Length]);
            }
        }

        private static Object ReadValue(byte[] data, ref uint index, Type type)
        {
            if (type == typeof(String))
            {
                return System.Text.Encoding.UTF8.GetString(C1Packet.ByteArrayToPayload(data, ref index).Payload);
            }
            Type t = type.IsEnum ? Enum.GetUnderlyingType(type) : type;
            int size = t == typeof(Decimal) ? sizeof(Decimal) : t == typeof(Boolean) ? 1 : System.Runtime.InteropServices.Marshal.SizeOf(t);
            byte[] bytes = new byte[size];
            Array.Copy(data, index, bytes, 0, size);
            index += (uint)size;
            Object value = C1Packet.BytesToObject(DataTypeOf(t), bytes);
            return type.IsEnum ? Enum.ToObject(type, value) : value;
        }

        /// <summary>
        /// Layout: each declared member in declaration order. A property as its value, a byte array
        /// as a binary payload, any other array of values as a count and its values, the LocationID
        /// and each child as its payload, and an array of children as a count and their payloads.
        /// </summary>
        public virtual bool GetPayloadData(out C1Packet.SPayload payload)
        {
            bool ret = true;
            C1Packet.InitPayload(out payload, ObjectType, 7);
            try
            {
                List<byte> data = new List<byte>();
                C1Packet.SPayload p;
                foreach (SMember member in _Members)
                {
                    Object value = _Values.ContainsKey(member.Name) ? _Values[member.Name] : null;
                    switch (member.Kind)
                    {
                        case EKind.Property:
                            WriteValue(data, member.ValueType, value);
                            break;
                        case EKind.Values:
                            if (member.ValueType == typeof(Byte))
                            {
                                C1Packet.InitPayload(out p, (UInt16)Constants.EDataType.BinaryBlob, 1);
                                p.Payload = (byte[])value;
                                C1Packet.CalculatePayloadLength(ref p);
                                data.AddRange(C1Packet.PayloadToByteArray(p));
                                break;
                            }
                            data.AddRange(BitConverter.GetBytes((UInt32)((Array)value).Length));
                            foreach (Object v in (Array)value)
                            {
                                WriteValue(data, member.ValueType, v);
                            }
                            break;
                        case EKind.Location:
                            _LocationID.GetPayloadData(out p);
                            data.AddRange(C1Packet.PayloadToByteArray(p));
                            break;
                        case EKind.Child:
                            ((IRRoomRObj)value).GetPayloadData(out p);
                            data.AddRange(C1Packet.PayloadToByteArray(p));
                            break;
                        case EKind.ChildArray:
                            data.AddRange(BitConverter.GetBytes((UInt32)((Array)value).Length));
                            foreach (IRRoomRObj child in (Array)value)
                            {
                                child.GetPayloadData(out p);
                                data.AddRange(C1Packet.PayloadToByteArray(p));
                            }
                            break;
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
        /// Reads what GetPayloadData writes. A copy keeps its own ID, Name and LocationID.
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
                foreach (SMember member in _Members)
                {
                    switch (member.Kind)
                    {
                        case EKind.Property:
                            Object value = ReadValue(data, ref index, member.ValueType);
                            if (!(isCopy && (member.Name == "ID" || member.Name == "Name")))
                            {
                                _Values[member.Name] = value;
                            }
                            break;
                        case EKind.Values:
                            if (member.ValueType == typeof(Byte))
                            {
                                _Values[member.Name] = C1Packet.ByteArrayToPayload(data, ref index).Payload;
                                break;
                            }
                            UInt32 valueCount = BitConverter.ToUInt32(data, (int)index);
                            index += 4;
                            if (valueCount > data.Length - index)
                            {
                                if (!sendNotifications) { _SendNotification = true; }
                                return false;
                            }
                            Array values = Array.CreateInstance(member.ValueType, valueCount);
                            for (int i = 0; i < valueCount; i++)
                            {
                                values.SetValue(ReadValue(data, ref index, member.ValueType), i);
                            }
                            _Values[member.Name] = values;
                            break;
                        case EKind.Location:
                            C1Packet.SPayload location = C1Packet.ByteArrayToPayload(data, ref index);
                            if (!isCopy) { ret &= _LocationID.SetPayloadData(location, isCopy, sendNotifications); }
                            break;
                        case EKind.Child:
                            IRRoomRObj child = (IRRoomRObj)Activator.CreateInstance(member.ValueType);
                            ret &= child.SetPayloadData(C1Packet.ByteArrayToPayload(data, ref index), isCopy, sendNotifications);
                            _Values[member.Name] = child;
                            break;
                        case EKind.ChildArray:
                            UInt32 count = BitConverter.ToUInt32(data, (int)index);
                            index += 4;
                            if (count > data.Length - index)
                            {
                                if (!sendNotifications) { _SendNotification = true; }
                                return false;
                            }
                            Array array = Array.CreateInstance(member.ValueType, count);
                            for (int i = 0; i < count; i++)
                            {
                                IRRoomRObj item = (IRRoomRObj)Activator.CreateInstance(member.ValueType);
                                ret &= item.SetPayloadData(C1Packet.ByteArrayToPayload(data, ref index), isCopy, sendNotifications);
                                array.SetValue(item, i);
                            }
                            _Values[member.Name] = array;
                            break;
                    }
                }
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
            C1Packet.InitPacket(out packet, ObjectType, 7);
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
        /// With addNode, this object's node (its ID and ObjectType) is put after nodes; then every
        /// child is placed under this object's location.
        /// </summary>
        public virtual void SetLocationNodes(CIDNode[] nodes, bool addNode = true)
        {
            if (addNode)
            {
                CIDNode node = new CIDNode();
                node.ObjectID = _Values.ContainsKey("ID") ? Convert.ToUInt32(_Values["ID"]) : 0;
                node.Type = ObjectType;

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
            foreach (Object child in Children)
            {
                if (IsLocated(child)) { ((dynamic)child).SetLocationNodes(LocationID.IDNode); }
            }
        }

        /// <summary>
        /// True for a child that has a place of its own.
        /// </summary>
        private static bool IsLocated(object child)
        {
            return child != null && child.GetType().GetMethod("SetLocationNodes") != null;
        }

        /// <summary>
        /// True when this object's location is locationid or leads to it.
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
        /// This object when locationid names it, else the child that locationid names, else null.
        /// </summary>
        public virtual object GetLocalObject(CLocationID locationid)
        {
            if (!LeadsTo(locationid))
            {
                return null;
            }
            return locationid.Count == LocationID.Count ? this : GetLocalObjectFromChild(locationid);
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

        protected virtual object GetLocalObjectFromChild(CLocationID locationid)
        {
            foreach (Object child in Children)
            {
                object ret = IsLocated(child) ? ((dynamic)child).GetLocalObject(locationid) : null;
                if (ret != null) { return ret; }
            }
            return null;
        }

        protected virtual bool SetLocalObjectToChild(CLocationID locationid, object obj)
        {
            foreach (Object child in Children)
            {
                if (IsLocated(child) && ((dynamic)child).SetLocalObject(locationid, obj)) { return true; }
            }
            return false;
        }

        public virtual object GetValue(CLocationID locationid, UInt32 propertyid)
        {
            CRoomRObj obj = GetLocalObject(locationid) as CRoomRObj;
            if (obj == null) { return null; }
            SMember member = obj._Members.FirstOrDefault(m => (m.Kind == EKind.Property || m.Kind == EKind.Values) && m.PropertyID == propertyid);
            return member == null ? null : obj._Values[member.Name];
        }

        public virtual bool SetValue(CLocationID locationid, UInt32 propertyid, object value)
        {
            CRoomRObj obj = GetLocalObject(locationid) as CRoomRObj;
            if (obj == null) { return false; }
            SMember member = obj._Members.FirstOrDefault(m => m.Kind == EKind.Property && m.PropertyID == propertyid);
            if (member == null) { return false; }
            obj._Values[member.Name] = member.ValueType.IsEnum ? Enum.ToObject(member.ValueType, value) : Convert.ChangeType(value, member.ValueType);
            obj.OnPropertyChanged(member.Name);
            return true;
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
