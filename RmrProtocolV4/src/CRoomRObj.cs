using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace RmrProtocol_V4
{
    /// <summary>
    /// The RoomR object pattern of RmrProtocol_V10's CRoomRObj for the version 4 objects: each class
    /// declares its fields in its constructor, and their values, equality and
    /// payload follow from that declaration. Layout, as RmrProtocol_V10's: the values in declaration
    /// order (a string as a string payload, a number as its bytes, a decimal as a 4-byte float, an
    /// array of numbers as a count and the numbers), the LocationID payload, each child's payload,
    /// then each array of children as a count and their payloads. A class that places its
    /// LocationID itself (PlaceLocation) is laid out in its declaration order instead.
    /// </summary>
    public abstract class CRoomRObj
    {
        private enum EKind { Value, Child, ChildArray, Location }

        private sealed class SField
        {
            public String Name;
            public EKind Kind;
            public Type ValueType;
        }

        private readonly List<SField> _Fields = new List<SField>();
        private readonly Dictionary<String, Object> _Values = new Dictionary<String, Object>();
        private CLocationID _LocationID = new CLocationID();

        /// <summary>
        /// The payload type of this object; it is also the Type of its own CIDNode in a location.
        /// </summary>
        protected abstract UInt16 ObjectType { get; }

        protected void Property<T>(String name, T defaultValue)
        {
            _Fields.Add(new SField { Name = name, Kind = EKind.Value, ValueType = typeof(T) });
            _Values[name] = defaultValue;
        }

        protected void Child<T>(String name) where T : new()
        {
            _Fields.Add(new SField { Name = name, Kind = EKind.Child, ValueType = typeof(T) });
            _Values[name] = new T();
        }

        /// <summary>
        /// Declares an array of child objects. It starts with count new children, numbered by their
        /// ID from 0, or empty.
        /// </summary>
        protected void ChildArray<T>(String name, int count = 0) where T : new()
        {
            _Fields.Add(new SField { Name = name, Kind = EKind.ChildArray, ValueType = typeof(T) });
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

        /// <summary>
        /// Places the LocationID payload here, and the other fields in their declaration order.
        /// </summary>
        protected void PlaceLocation()
        {
            _Fields.Add(new SField { Name = "LocationID", Kind = EKind.Location });
        }

        private IEnumerable<SField> Layout()
        {
            if (_Fields.Any(f => f.Kind == EKind.Location))
            {
                return _Fields;
            }
            return _Fields.Where(f => f.Kind == EKind.Value)
                .Concat(new[] { new SField { Name = "LocationID", Kind = EKind.Location } })
                .Concat(_Fields.Where(f => f.Kind == EKind.Child))
                .Concat(_Fields.Where(f => f.Kind == EKind.ChildArray));
        }

        protected T Get<T>(String name)
        {
            return (T)_Values[name];
        }

        protected void Set<T>(String name, T value)
        {
            _Values[name] = value;
        }

        /// <summary>
        /// The ID of the model object a channel stands for; it is not part of the payload.
        /// </summary>
        public UInt32 ModelID { get; set; }

        /// <summary>
        /// A channel's name is its Name field.
        /// </summary>
        public String ChannelName
        {
            get { return _Values.ContainsKey("Name") ? (String)_Values["Name"] : String.Empty; }
            set { _Values["Name"] = value; }
        }

        public CLocationID LocationID
        {
            get { return _LocationID; }
            set { _LocationID = value; }
        }

        public override bool Equals(object other)
        {
            CRoomRObj o = other as CRoomRObj;
            if (o == null || o.GetType() != GetType() || !Object.Equals(_LocationID, o._LocationID))
            {
                return false;
            }
            foreach (SField field in _Fields.Where(f => f.Kind != EKind.Location))
            {
                Object a = _Values[field.Name];
                Object b = o._Values[field.Name];
                if (a is Array && b is Array
                    ? !((Array)a).Cast<Object>().SequenceEqual(((Array)b).Cast<Object>())
                    : !Object.Equals(a, b))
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

        #region Payload

        private static byte[] ValueToBytes(Object v)
        {
            switch (v)
            {
                case bool b: return BitConverter.GetBytes(b);
                case byte b: return new[] { b };
                case Int16 i: return BitConverter.GetBytes(i);
                case UInt16 i: return BitConverter.GetBytes(i);
                case Int32 i: return BitConverter.GetBytes(i);
                case UInt32 i: return BitConverter.GetBytes(i);
                case UInt64 i: return BitConverter.GetBytes(i);
                case decimal d: return BitConverter.GetBytes(decimal.ToSingle(d));
                case Array a: return BitConverter.GetBytes((UInt32)a.Length).Concat(a.Cast<Object>().SelectMany(ValueToBytes)).ToArray();
                default: return C1Packet.PayloadToByteArray(C1Packet.CreateStringPayload((String)v ?? "", 0));
            }
        }

        private static Object BytesToValue(Type t, byte[] data, ref uint index)
        {
            int i = (int)index;
            Object v;
            int size;
            if (t == typeof(String))
            {
                return Encoding.UTF8.GetString(C1Packet.ByteArrayToPayload(data, ref index).Payload);
            }
            else if (t.IsArray)
            {
                UInt32 count = BitConverter.ToUInt32(data, i);
                index += 4;
                if (count > data.Length - index)
                {
                    throw new ArgumentOutOfRangeException("data");
                }
                Array a = Array.CreateInstance(t.GetElementType(), count);
                for (int n = 0; n < count; n++)
                {
                    a.SetValue(BytesToValue(t.GetElementType(), data, ref index), n);
                }
                return a;
            }
            else if (t == typeof(bool)) { v = BitConverter.ToBoolean(data, i); size = 1; }
            else if (t == typeof(byte)) { v = data[i]; size = 1; }
            else if (t == typeof(Int16)) { v = BitConverter.ToInt16(data, i); size = 2; }
            else if (t == typeof(UInt16)) { v = BitConverter.ToUInt16(data, i); size = 2; }
            else if (t == typeof(Int32)) { v = BitConverter.ToInt32(data, i); size = 4; }
            else if (t == typeof(UInt32)) { v = BitConverter.ToUInt32(data, i); size = 4; }
            else if (t == typeof(UInt64)) { v = BitConverter.ToUInt64(data, i); size = 8; }
            else { v = Convert.ToDecimal(BitConverter.ToSingle(data, i)); size = 4; }
            index += (uint)size;
            return v;
        }

        private static byte[] ChildToBytes(Object child)
        {
            C1Packet.SPayload p;
            ((dynamic)child).GetPayloadData(out p);
            return C1Packet.PayloadToByteArray(p);
        }

        private static Object BytesToChild(Type t, byte[] data, ref uint index, bool isCopy, bool sendNotifications)
        {
            dynamic child = Activator.CreateInstance(t);
            if (!child.SetPayloadData(C1Packet.ByteArrayToPayload(data, ref index), isCopy, sendNotifications))
            {
                throw new FormatException(t.Name);
            }
            return child;
        }

        public virtual bool GetPayloadData(out C1Packet.SPayload payload)
        {
            bool ret = true;
            C1Packet.InitPayload(out payload, ObjectType, C1Packet.PacketVersion);
            try
            {
                List<byte> data = new List<byte>();
                foreach (SField field in Layout())
                {
                    switch (field.Kind)
                    {
                        case EKind.Value:
                            data.AddRange(ValueToBytes(_Values[field.Name]));
                            break;
                        case EKind.Location:
                            data.AddRange(ChildToBytes(_LocationID));
                            break;
                        case EKind.Child:
                            data.AddRange(ChildToBytes(_Values[field.Name]));
                            break;
                        case EKind.ChildArray:
                            Array array = (Array)_Values[field.Name];
                            data.AddRange(BitConverter.GetBytes((UInt32)array.Length));
                            foreach (Object child in array)
                            {
                                data.AddRange(ChildToBytes(child));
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
        /// Reads a payload of this object's type. A copy (isCopy) keeps its own ID, Name and
        /// LocationID.
        /// </summary>
        public virtual bool SetPayloadData(C1Packet.SPayload payload, bool isCopy = false, bool sendNotifications = true)
        {
            if (payload.Header.PayloadType != ObjectType)
            {
                return false;
            }
            bool ret = true;
            try
            {
                uint index = 0;
                byte[] data = payload.Payload;
                foreach (SField field in Layout())
                {
                    Object v = null;
                    switch (field.Kind)
                    {
                        case EKind.Value:
                            v = BytesToValue(field.ValueType, data, ref index);
                            break;
                        case EKind.Location:
                            v = BytesToChild(typeof(CLocationID), data, ref index, isCopy, sendNotifications);
                            break;
                        case EKind.Child:
                            v = BytesToChild(field.ValueType, data, ref index, isCopy, sendNotifications);
                            break;
                        case EKind.ChildArray:
                            UInt32 count = BitConverter.ToUInt32(data, (int)index);
                            index += 4;
                            if (count > data.Length - index)
                            {
                                return false;
                            }
                            Array array = Array.CreateInstance(field.ValueType, count);
                            for (int i = 0; i < count; i++)
                            {
                                array.SetValue(BytesToChild(field.ValueType, data, ref index, isCopy, sendNotifications), i);
                            }
                            v = array;
                            break;
                    }
                    if (isCopy && (field.Name == "ID" || field.Name == "Name" || field.Kind == EKind.Location))
                    {
                        continue;
                    }
                    if (field.Kind == EKind.Location)
                    {
                        _LocationID = (CLocationID)v;
                    }
                    else
                    {
                        _Values[field.Name] = v;
                    }
                }
            }
            catch
            {
                ret = false;
            }
            return ret;
        }

        public virtual C1Packet.SPacket GetPacketData()
        {
            C1Packet.SPacket packet;
            C1Packet.InitPacket(out packet, ObjectType, C1Packet.PacketVersion);
            GetPayloadData(out packet.Payload);
            C1Packet.CalculatePacketLength(ref packet);
            return packet;
        }

        public virtual bool SetPacketData(C1Packet.SPacket packet)
        {
            return SetPayloadData(packet.Payload);
        }

        #endregion

        /// <summary>
        /// Sets this object's LocationID to nodes followed by its own node (its ID and type), when
        /// addNode is set, and hands the path down to its children.
        /// </summary>
        public virtual void SetLocationNodes(CIDNode[] nodes, bool addNode = true)
        {
            if (addNode)
            {
                CIDNode node = new CIDNode();
                node.ObjectID = _Values.ContainsKey("ID") ? Convert.ToUInt32(_Values["ID"]) : 0;
                node.Type = ObjectType;
                CIDNode[] path = nodes.Concat(new[] { node }).ToArray();

                _LocationID.VersionNumber = 1;
                _LocationID.Count = (UInt16)path.Length;
                _LocationID.IDNode = path;
                C1Packet.SPayload payload;
                _LocationID.GetPayloadData(out payload);
                _LocationID.TotalSize = payload.Header.PayloadLength;
            }
            foreach (SField field in _Fields.Where(f => f.Kind == EKind.ChildArray))
            {
                foreach (Object child in (Array)_Values[field.Name])
                {
                    (child as CRoomRObj)?.SetLocationNodes(_LocationID.IDNode);
                }
            }
        }
    }
}
