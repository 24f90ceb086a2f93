using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;

namespace SellaLin
{
    /// <summary>
    /// The object pattern of this version (SetDefaultValues, SetValues, Equals, IsValid,
    /// Get/SetPayloadData, Get/SetPacketData, SetLocationNodes, GetLocalObject, GetValue/SetValue)
    /// written once for the objects and commands whose own files the version lacks. Each such class
    /// declares its fields in its constructor, in the order its payload carries them: values with
    /// their property IDs, single child objects and arrays of child objects.
    /// </summary>
    public abstract class CRoomRObj : IRRoomRObj, INotifyPropertyChanged
    {
        #region Declaration

        private enum EFieldKind
        {
            Value,
            Child,
            Array,
        }

        private sealed class SField
        {
            public String Name;
            public EFieldKind Kind;
            public Type ValueType;
            public UInt32 PropertyID;
            public Object Default;
            public int Count;
        }

        private readonly List<SField> _Fields = new List<SField>();
        private readonly Dictionary<String, Object> _Values = new Dictionary<String, Object>();
        private bool _SendNotification = true;

        /// <summary>
        /// The payload type: the Constants.EDataType code of an object, the Constants.EPayloadType
        /// code of a command.
        /// </summary>
        protected abstract UInt16 PayloadType { get; }

        /// <summary>
        /// The Type of this object's own CIDNode in a location: its Constants.EObjects code.
        /// </summary>
        protected virtual UInt32 NodeType
        {
            get { return PayloadType; }
        }

        /// <summary>
        /// Declares a value (a number, bool, string, byte blob, or an array of strings or numbers).
        /// </summary>
        protected void Property<T>(String name, UInt32 propertyID, T defaultValue)
        {
            _Fields.Add(new SField { Name = name, Kind = EFieldKind.Value, ValueType = typeof(T), PropertyID = propertyID, Default = defaultValue });
            _Values[name] = Fresh(defaultValue);
        }

        /// <summary>
        /// Declares one child object; it starts as a new object of its class.
        /// </summary>
        protected void Child<T>(String name) where T : IRRoomRObj, new()
        {
            _Fields.Add(new SField { Name = name, Kind = EFieldKind.Child, ValueType = typeof(T) });
            _Values[name] = new T();
        }

        /// <summary>
        /// Declares an array of child objects. It starts with count new children, numbered by their
        /// ID from 0, or empty.
        /// </summary>
        protected void ChildArray<T>(String name, int count = 0) where T : IRRoomRObj, new()
        {
            SField field = new SField { Name = name, Kind = EFieldKind.Array, ValueType = typeof(T), Count = count };
            _Fields.Add(field);
            _Values[name] = NewArray(field);
        }

        private static Array NewArray(SField field)
        {
            Array array = Array.CreateInstance(field.ValueType, field.Count);
            for (int i = 0; i < field.Count; i++)
            {
                Object child = Activator.CreateInstance(field.ValueType);
                System.Reflection.PropertyInfo id = field.ValueType.GetProperty("ID");
                if (id != null && id.PropertyType == typeof(UInt32))
                {
                    id.SetValue(child, (UInt32)i, null);
                }
                array.SetValue(child, i);
            }
            return array;
        }

        private static Object Fresh(Object value)
        {
            Array array = value as Array;
            return array == null ? value : array.Clone();
        }

        protected T Get<T>(String name)
        {
            return (T)_Values[name];
        }

        /// <summary>
        /// A string longer than 256 characters is refused and the old value stays.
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

        protected T GetChild<T>(String name)
        {
            return (T)_Values[name];
        }

        protected void SetChild<T>(String name, T value)
        {
            _Values[name] = value;
            OnPropertyChanged(name);
        }

        protected T[] GetArray<T>(String name)
        {
            return (T[])_Values[name];
        }

        protected void SetArray<T>(String name, T[] value)
        {
            _Values[name] = value;
            OnPropertyChanged(name);
        }

        #endregion

        #region Base Protocol

        public virtual void SetDefaultValues()
        {
            foreach (SField field in _Fields)
            {
                switch (field.Kind)
                {
                    case EFieldKind.Value:
                        _Values[field.Name] = Fresh(field.Default);
                        break;
                    case EFieldKind.Child:
                        _Values[field.Name] = Activator.CreateInstance(field.ValueType);
                        break;
                    case EFieldKind.Array:
                        _Values[field.Name] = NewArray(field);
                        break;
                }
            }
        }

        /// <summary>
        /// Copies the values of another object of the same class through its payload, so the copy
        /// shares no child with the original.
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
            foreach (SField field in _Fields)
            {
                Object a = _Values[field.Name];
                Object b = o._Values[field.Name];
                if (a is IList && b is IList)
                {
                    IList la = (IList)a;
                    IList lb = (IList)b;
                    if (la.Count != lb.Count)
                    {
                        return false;
                    }
                    for (int i = 0; i < la.Count; i++)
                    {
                        if (!Object.Equals(la[i], lb[i]))
                        {
                            return false;
                        }
                    }
                }
                else if (!Object.Equals(a, b))
                {
                    return false;
                }
            }
            return true;
        }

        public override int GetHashCode()
        {
            return GetType().GetHashCode();
        }

        /// <summary>
        /// Valid when no string is longer than 256 characters and every child is valid.
        /// </summary>
        public virtual bool IsValid()
        {
            foreach (SField field in _Fields)
            {
                Object v = _Values[field.Name];
                switch (field.Kind)
                {
                    case EFieldKind.Value:
                        if (v is String && ((String)v).Length > 256) { return false; }
                        break;
                    case EFieldKind.Child:
                        if (!((IRRoomRObj)v).IsValid()) { return false; }
                        break;
                    case EFieldKind.Array:
                        foreach (IRRoomRObj child in (IEnumerable)v)
                        {
                            if (!child.IsValid()) { return false; }
                        }
                        break;
                }
            }
            return true;
        }

        #endregion

        #region Payload

        private static readonly Dictionary<Type, int> _Sizes = new Dictionary<Type, int>()
        {
            { typeof(bool), 1 }, { typeof(byte), 1 }, { typeof(Int16), 2 }, { typeof(UInt16), 2 },
            { typeof(Int32), 4 }, { typeof(UInt32), 4 }, { typeof(Int64), 8 }, { typeof(UInt64), 8 },
            { typeof(decimal), 4 },
        };

        private static byte[] NumberToBytes(Object v)
        {
            if (v is bool) { return BitConverter.GetBytes((bool)v); }
            if (v is byte) { return new byte[] { (byte)v }; }
            if (v is Int16) { return BitConverter.GetBytes((Int16)v); }
            if (v is UInt16) { return BitConverter.GetBytes((UInt16)v); }
            if (v is Int32) { return BitConverter.GetBytes((Int32)v); }
            if (v is UInt32) { return BitConverter.GetBytes((UInt32)v); }
            if (v is Int64) { return BitConverter.GetBytes((Int64)v); }
            if (v is UInt64) { return BitConverter.GetBytes((UInt64)v); }
            // A decimal travels as a 4-byte float, as in the filter commands.
            return BitConverter.GetBytes(decimal.ToSingle((decimal)v));
        }

        private static Object BytesToNumber(Type t, byte[] data, ref uint index)
        {
            int i = (int)index;
            index += (uint)_Sizes[t];
            if (t == typeof(bool)) { return BitConverter.ToBoolean(data, i); }
            if (t == typeof(byte)) { return data[i]; }
            if (t == typeof(Int16)) { return BitConverter.ToInt16(data, i); }
            if (t == typeof(UInt16)) { return BitConverter.ToUInt16(data, i); }
            if (t == typeof(Int32)) { return BitConverter.ToInt32(data, i); }
            if (t == typeof(UInt32)) { return BitConverter.ToUInt32(data, i); }
            if (t == typeof(Int64)) { return BitConverter.ToInt64(data, i); }
            if (t == typeof(UInt64)) { return BitConverter.ToUInt64(data, i); }
            return Convert.ToDecimal(BitConverter.ToSingle(data, i));
        }

        private static void AddPayload(List<byte> data, C1Packet.SPayload payload)
        {
            data.AddRange(C1Packet.PayloadToByteArray(payload));
        }

        /// <summary>
        /// Writes one value: a string as a string payload, a byte blob as a BinaryBlob payload, an
        /// array as its count and its elements, a number as its bytes.
        /// </summary>
        private static void WriteValue(List<byte> data, Object v)
        {
            if (v is String)
            {
                AddPayload(data, C1Packet.CreateStringPayload((String)v, (UInt16)Constants.EDataType.UTF8_String));
            }
            else if (v is byte[])
            {
                C1Packet.SPayload blob;
                C1Packet.InitPayload(out blob, (UInt16)Constants.EDataType.BinaryBlob, 1);
                blob.Payload = (byte[])v;
                C1Packet.CalculatePayloadLength(ref blob);
                AddPayload(data, blob);
            }
            else if (v is Array)
            {
                Array array = (Array)v;
                data.AddRange(BitConverter.GetBytes((UInt32)array.Length));
                foreach (Object item in array)
                {
                    WriteValue(data, item);
                }
            }
            else
            {
                data.AddRange(NumberToBytes(v));
            }
        }

        private static Object ReadValue(Type t, byte[] data, ref uint index)
        {
            if (t == typeof(String))
            {
                return Encoding.UTF8.GetString(C1Packet.ByteArrayToPayload(data, ref index).Payload);
            }
            if (t == typeof(byte[]))
            {
                return C1Packet.ByteArrayToPayload(data, ref index).Payload;
            }
            if (t.IsArray)
            {
                UInt32 count = BitConverter.ToUInt32(data, (int)index);
                index += 4;
                if (count > data.Length - index)
                {
                    throw new ArgumentOutOfRangeException("data", "Array count does not match the available data.");
                }
                Array array = Array.CreateInstance(t.GetElementType(), count);
                for (int i = 0; i < count; i++)
                {
                    array.SetValue(ReadValue(t.GetElementType(), data, ref index), i);
                }
                return array;
            }
            return BytesToNumber(t, data, ref index);
        }

        /// <summary>
        /// Layout: each declared field in declaration order; a value as WriteValue writes it, a
        /// child as its payload, an array of children as its count and their payloads.
        /// </summary>
        public virtual bool GetPayloadData(out C1Packet.SPayload payload)
        {
            bool ret = true;
            C1Packet.InitPayload(out payload, PayloadType, C1Packet.PacketVersion);
            try
            {
                List<byte> data = new List<byte>();
                C1Packet.SPayload p;
                foreach (SField field in _Fields)
                {
                    Object v = _Values[field.Name];
                    switch (field.Kind)
                    {
                        case EFieldKind.Value:
                            WriteValue(data, v);
                            break;
                        case EFieldKind.Child:
                            ret &= ((IRRoomRObj)v).GetPayloadData(out p);
                            AddPayload(data, p);
                            break;
                        case EFieldKind.Array:
                            data.AddRange(BitConverter.GetBytes((UInt32)((Array)v).Length));
                            foreach (IRRoomRObj child in (IEnumerable)v)
                            {
                                ret &= child.GetPayloadData(out p);
                                AddPayload(data, p);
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
        /// Reads the fields in the order GetPayloadData writes them. With isCopy the ID and the
        /// LocationID are read past and kept. A payload of another type changes nothing.
        /// </summary>
        public virtual bool SetPayloadData(C1Packet.SPayload payload, bool isCopy = false, bool sendNotifications = true)
        {
            if (payload.Header.PayloadType != PayloadType)
            {
                return false;
            }
            bool ret = true;
            if (!sendNotifications) { _SendNotification = false; }
            try
            {
                uint index = 0;
                byte[] data = payload.Payload;
                foreach (SField field in _Fields)
                {
                    bool keep = isCopy && (field.Name == "ID" || field.Name == "LocationID");
                    switch (field.Kind)
                    {
                        case EFieldKind.Value:
                            Object v = ReadValue(field.ValueType, data, ref index);
                            if (!keep) { _Values[field.Name] = v; }
                            break;
                        case EFieldKind.Child:
                            IRRoomRObj child = (IRRoomRObj)Activator.CreateInstance(field.ValueType);
                            ret &= child.SetPayloadData(C1Packet.ByteArrayToPayload(data, ref index), isCopy, sendNotifications);
                            if (!keep) { _Values[field.Name] = child; }
                            break;
                        case EFieldKind.Array:
                            UInt32 count = BitConverter.ToUInt32(data, (int)index);
                            index += 4;
                            if (count > data.Length - index)
                            {
                                throw new ArgumentOutOfRangeException("payload", "Array count does not match the available data.");
                            }
                            Array array = Array.CreateInstance(field.ValueType, count);
                            for (int i = 0; i < count; i++)
                            {
                                IRRoomRObj item = (IRRoomRObj)Activator.CreateInstance(field.ValueType);
                                ret &= item.SetPayloadData(C1Packet.ByteArrayToPayload(data, ref index), isCopy, sendNotifications);
                                array.SetValue(item, i);
                            }
                            _Values[field.Name] = array;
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

        /// <summary>
        /// A command's packet: its payload under the packet header.
        /// </summary>
        public virtual C1Packet.SPacket GetPacketData()
        {
            C1Packet.SPacket packet;
            C1Packet.InitPacket(out packet, PayloadType, C1Packet.PacketVersion);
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
        /// Builds this object's location from its parent's nodes and its own node (its NodeType and
        /// ID), then hands the new nodes on to the children in its arrays.
        /// </summary>
        public virtual void SetLocationNodes(CIDNode[] nodes, bool addNode = true)
        {
            CLocationID location = _Values.ContainsKey("LocationID") ? _Values["LocationID"] as CLocationID : null;
            if (location == null)
            {
                return;
            }
            if (addNode)
            {
                CIDNode node = new CIDNode();
                node.ObjectID = _Values.ContainsKey("ID") ? Convert.ToUInt32(_Values["ID"]) : 0;
                node.Type = NodeType;

                CIDNode[] newnodes = new CIDNode[nodes.Length + 1];
                nodes.CopyTo(newnodes, 0);
                newnodes[newnodes.Length - 1] = node;

                location.VersionNumber = 1;
                location.Count = (UInt16)newnodes.Length;
                location.IDNode = newnodes;

                C1Packet.SPayload payload;
                location.GetPayloadData(out payload);
                location.TotalSize = payload.Header.PayloadLength;
            }
            foreach (SField field in _Fields.Where(f => f.Kind == EFieldKind.Array))
            {
                foreach (Object child in (IEnumerable)_Values[field.Name])
                {
                    CRoomRObj c = child as CRoomRObj;
                    if (c != null) { c.SetLocationNodes(location.IDNode); }
                }
            }
        }

        /// <summary>
        /// This object when locationid names it, else the child in its arrays that locationid
        /// names, else null.
        /// </summary>
        public virtual object GetLocalObject(CLocationID locationid)
        {
            CLocationID local = _Values.ContainsKey("LocationID") ? _Values["LocationID"] as CLocationID : null;
            if (local == null || local.Count > locationid.Count)
            {
                return null;
            }
            for (int i = 0; i < local.Count; i++)
            {
                if (!local.IDNode[i].Equals(locationid.IDNode[i]))
                {
                    return null;
                }
            }
            if (locationid.Count == local.Count)
            {
                return this;
            }
            foreach (SField field in _Fields.Where(f => f.Kind == EFieldKind.Array))
            {
                foreach (Object child in (IEnumerable)_Values[field.Name])
                {
                    CRoomRObj c = child as CRoomRObj;
                    object ret = c == null ? null : c.GetLocalObject(locationid);
                    if (ret != null) { return ret; }
                }
            }
            return null;
        }

        /// <summary>
        /// Takes obj's values into the object that locationid names, when obj is of its class.
        /// </summary>
        public virtual bool SetLocalObject(CLocationID locationid, object obj)
        {
            CRoomRObj target = GetLocalObject(locationid) as CRoomRObj;
            if (target == null || obj == null || obj.GetType() != target.GetType())
            {
                return false;
            }
            target.SetValues((CRoomRObj)obj);
            return true;
        }

        /// <summary>
        /// The value with propertyid of the object that locationid names, or null.
        /// </summary>
        public virtual object GetValue(CLocationID locationid, UInt32 propertyid)
        {
            CRoomRObj obj = GetLocalObject(locationid) as CRoomRObj;
            SField field = obj == null ? null : obj._Fields.FirstOrDefault(f => f.Kind == EFieldKind.Value && f.PropertyID == propertyid);
            return field == null ? null : obj._Values[field.Name];
        }

        /// <summary>
        /// Sets the value with propertyid of the object that locationid names; false when there is
        /// no such object or value.
        /// </summary>
        public virtual bool SetValue(CLocationID locationid, UInt32 propertyid, object value)
        {
            CRoomRObj obj = GetLocalObject(locationid) as CRoomRObj;
            SField field = obj == null ? null : obj._Fields.FirstOrDefault(f => f.Kind == EFieldKind.Value && f.PropertyID == propertyid);
            if (field == null)
            {
                return false;
            }
            obj._Values[field.Name] = field.ValueType.IsArray ? value : Convert.ChangeType(value, field.ValueType);
            obj.OnPropertyChanged(field.Name);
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
