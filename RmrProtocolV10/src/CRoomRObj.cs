using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Xml.Linq;
using Common.Interfaces;

namespace RmrProtocol_V10
{
    /// <summary>
    /// The IRRoomRObj pattern of this library (SetDefaultValues, SetValues, Equals, IsValid,
    /// ToXml/FromXml, Get/SetPayloadData, Get/SetPacketData, SetLocationNodes, GetLocalObject,
    /// GetValue/SetValue) written once for the RoomR objects that the library names but whose own
    /// files it lacks. Each such class declares its properties, their property IDs and child objects
    /// in its constructor; the values, XML and payload layouts follow from that declaration.
    /// </summary>
    public abstract partial class CRoomRObj : IRRoomRObj, INotifyPropertyChanged
    {
        #region Declaration

        private sealed class SProperty
        {
            public String Name;
            public UInt32 PropertyID;
            public Type ValueType;
            public Object Default;
            public Object Max;
            public Object Min;
            public Object Increment;
        }

        private readonly List<SProperty> _Properties = new List<SProperty>();
        private readonly Dictionary<String, Object> _Values = new Dictionary<String, Object>();
        private readonly List<String> _ArrayNames = new List<String>();
        private readonly Dictionary<String, Array> _Arrays = new Dictionary<String, Array>();
        private readonly Dictionary<String, Type> _ArrayTypes = new Dictionary<String, Type>();
        private readonly List<String> _ChildNames = new List<String>();
        private readonly Dictionary<String, IRRoomRObj> _Children = new Dictionary<String, IRRoomRObj>();

        private CLocationID _LocationID = new CLocationID();
        protected List<XElement> _UnknownNodes = new List<XElement>();
        protected List<XAttribute> _UnknownAttributes = new List<XAttribute>();
        protected bool _SendNotification = true;

        /// <summary>
        /// The payload type of this object; it is also the Type of its own CIDNode in a location.
        /// </summary>
        protected abstract UInt16 ObjectType { get; }

        /// <summary>
        /// Runs before a class's own constructor declares its ID and Name, so that a part of the
        /// class in another file can declare its further properties and children.
        /// </summary>
        protected CRoomRObj()
        {
            // A channel keeps the ID of the model object it stands for in its payload and XML, as
            // property 0xE8, so that copies of a kernel still find their channels by it.
            if (this is IRChannel)
            {
                Property<UInt32>("ModelID", 0x000000E8, 0u);
            }
            DeclareProperties();
        }

        protected virtual void DeclareProperties()
        {
        }

        /// <summary>
        /// Declares a property with its ID, default and, for numbers, its range and the step its
        /// values keep to.
        /// </summary>
        protected void Property<T>(String name, UInt32 propertyID, T defaultValue, Object min = null, Object max = null, Object increment = null)
        {
            _Properties.Add(new SProperty { Name = name, PropertyID = propertyID, ValueType = typeof(T), Default = defaultValue, Min = min, Max = max, Increment = increment });
            _Values[name] = defaultValue;
        }

        /// <summary>
        /// Declares an array of child objects; it starts empty.
        /// </summary>
        protected void ChildArray<T>(String name) where T : IRRoomRObj, new()
        {
            _ArrayNames.Add(name);
            _ArrayTypes[name] = typeof(T);
            _Arrays[name] = new T[0];
        }

        /// <summary>
        /// Declares one child object.
        /// </summary>
        protected void Child<T>(String name) where T : IRRoomRObj, new()
        {
            _ChildNames.Add(name);
            _Children[name] = new T();
        }

        protected T Get<T>(String name)
        {
            return (T)_Values[name];
        }

        protected void Set<T>(String name, T value)
        {
            SProperty property = _Properties.First(p => p.Name == name);
            Object v = value;
            if (property.Max != null && Comparer<Object>.Default.Compare(v, Convert.ChangeType(property.Max, typeof(T))) > 0) { v = Convert.ChangeType(property.Max, typeof(T)); }
            if (property.Min != null && Comparer<Object>.Default.Compare(v, Convert.ChangeType(property.Min, typeof(T))) < 0) { v = Convert.ChangeType(property.Min, typeof(T)); }
            if (v is String && ((String)v).Length > 256) { return; }
            // A value off the property's step is refused, unless it is the maximum.
            if (property.Increment != null && Convert.ToDecimal(v) % Convert.ToDecimal(property.Increment) != 0 && (property.Max == null || !Object.Equals(v, Convert.ChangeType(property.Max, typeof(T))))) { return; }
            _Values[name] = v;
            OnPropertyChanged(name);
        }

        protected T[] GetArray<T>(String name)
        {
            return (T[])_Arrays[name];
        }

        protected void SetArray<T>(String name, T[] value)
        {
            _Arrays[name] = value;
            OnPropertyChanged(name);
        }

        protected T GetChild<T>(String name)
        {
            return (T)_Children[name];
        }

        protected void SetChild<T>(String name, T value) where T : IRRoomRObj
        {
            _Children[name] = value;
            OnPropertyChanged(name);
        }

        #endregion

        #region Common properties

        private ICommandConsumer _CommandConsumer;
        private EEditMode _EditMode;
        private bool _AllowSendingCommands = true;

        /// <summary>
        /// Where this object's commands go; the owning device props hand it down.
        /// </summary>
        public ICommandConsumer CommandConsumer
        {
            get { return _CommandConsumer; }
            set { _CommandConsumer = value; }
        }

        public EEditMode EditMode
        {
            get { return _EditMode; }
            set { _EditMode = value; }
        }

        public bool AllowSendingCommands
        {
            get { return _AllowSendingCommands; }
            set { _AllowSendingCommands = value; }
        }

        /// <summary>
        /// The ID of the model object a channel stands for, which IRChannel reports; a channel
        /// holds it as a property.
        /// </summary>
        public UInt32 ModelID
        {
            get { return _Values.ContainsKey("ModelID") ? (UInt32)_Values["ModelID"] : _ModelID; }
            set
            {
                if (_Values.ContainsKey("ModelID")) { Set("ModelID", value); } else { _ModelID = value; }
            }
        }

        private UInt32 _ModelID;

        /// <summary>
        /// The channel group an object's settings were last written for (PropertyChannels' group write tags
        /// the reference's blocks with it); a class that declares GroupID or GroupName as a
        /// property keeps it there, so it travels in the payload.
        /// </summary>
        public UInt32 GroupID
        {
            get { return _Values.ContainsKey("GroupID") ? (UInt32)_Values["GroupID"] : _GroupID; }
            set
            {
                if (_Values.ContainsKey("GroupID")) { Set("GroupID", value); } else { _GroupID = value; }
            }
        }

        private UInt32 _GroupID;

        public String GroupName
        {
            get { return _Values.ContainsKey("GroupName") ? (String)_Values["GroupName"] : _GroupName; }
            set
            {
                if (_Values.ContainsKey("GroupName")) { Set("GroupName", value); } else { _GroupName = value; }
            }
        }

        private String _GroupName = String.Empty;

        /// <summary>
        /// A channel's name is its Name property.
        /// </summary>
        public String ChannelName
        {
            get { return _Values.ContainsKey("Name") ? (String)_Values["Name"] : String.Empty; }
            set { Set("Name", value); }
        }

        public CLocationID LocationID
        {
            get { return _LocationID; }
            set { _LocationID = value; OnPropertyChanged("LocationID"); }
        }

        #endregion

        #region Base Protocol

        /// <summary>
        /// The object's payload as GetPayloadData makes it; SetPayloadData copies it onto another
        /// object of the same kind.
        /// </summary>
        public C1Packet.SPayload Payload
        {
            get
            {
                C1Packet.SPayload payload;
                GetPayloadData(out payload);
                return payload;
            }
        }

        public virtual void SetDefaultValues()
        {
            foreach (SProperty property in _Properties)
            {
                _Values[property.Name] = property.Default;
            }
            foreach (String name in _ArrayNames)
            {
                _Arrays[name] = Array.CreateInstance(_ArrayTypes[name], 0);
            }
            foreach (String name in _ChildNames)
            {
                _Children[name] = (IRRoomRObj)Activator.CreateInstance(_Children[name].GetType());
            }
        }

        /// <summary>
        /// Copies the values of another object of the same class, children copied through their
        /// payloads so that the copy shares no object with the original.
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
            foreach (SProperty property in _Properties)
            {
                Object v = _Values[property.Name];
                Object w = o._Values[property.Name];
                // A list of numbers is equal when its items are.
                if (!Object.Equals(v, w) && !(v is Array && w is Array && ((Array)v).Cast<Object>().SequenceEqual(((Array)w).Cast<Object>())))
                {
                    return false;
                }
            }
            foreach (String name in _ArrayNames)
            {
                Array a = _Arrays[name];
                Array b = o._Arrays[name];
                if (a.Length != b.Length)
                {
                    return false;
                }
                for (int i = 0; i < a.Length; i++)
                {
                    if (!Object.Equals(a.GetValue(i), b.GetValue(i)))
                    {
                        return false;
                    }
                }
            }
            foreach (String name in _ChildNames)
            {
                if (!Object.Equals(_Children[name], o._Children[name]))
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
        /// Valid when every number lies in its declared range, no string is longer than 256
        /// characters, and every child is valid.
        /// </summary>
        public virtual bool IsValid()
        {
            foreach (SProperty property in _Properties)
            {
                Object v = _Values[property.Name];
                if (v is String && ((String)v).Length > 256) { return false; }
                if (property.Max != null && Comparer<Object>.Default.Compare(v, Convert.ChangeType(property.Max, property.ValueType)) > 0) { return false; }
                if (property.Min != null && Comparer<Object>.Default.Compare(v, Convert.ChangeType(property.Min, property.ValueType)) < 0) { return false; }
            }
            foreach (String name in _ArrayNames)
            {
                foreach (Object child in _Arrays[name])
                {
                    CRoomRObj c = child as CRoomRObj;
                    if (c != null && !c.IsValid()) { return false; }
                }
            }
            return true;
        }

        public bool LocationIDEquals(CLocationID other)
        {
            return _LocationID.Equals(other);
        }

        public virtual void ClearExtraNodes()
        {
            _UnknownNodes.Clear();
            _UnknownAttributes.Clear();
            foreach (String name in _ArrayNames)
            {
                foreach (Object child in _Arrays[name])
                {
                    CRoomRObj c = child as CRoomRObj;
                    if (c != null) { c.ClearExtraNodes(); }
                }
            }
        }

        public virtual void SetSendNotification(bool send = true)
        {
            _SendNotification = send;
            foreach (String name in _ArrayNames)
            {
                foreach (Object child in _Arrays[name])
                {
                    CRoomRObj c = child as CRoomRObj;
                    if (c != null) { c.SetSendNotification(send); }
                }
            }
        }

        #endregion

        #region Payload

        private static Constants.EDataType DataTypeOf(Type type)
        {
            if (type == typeof(String)) { return Constants.EDataType.UTF8_String; }
            if (type.IsEnum) { type = Enum.GetUnderlyingType(type); }
            if (type == typeof(Int32)) { return Constants.EDataType.Int_32; }
            return C1Packet.CLRTypeToRoomRTypeID[type];
        }

        /// <summary>
        /// Layout: each property in declaration order (strings as a string payload, numbers as their
        /// bytes), the LocationID payload, each child, then each array as a count and its payloads.
        /// </summary>
        public virtual bool GetPayloadData(out C1Packet.SPayload payload)
        {
            bool ret = true;
            C1Packet.InitPayload(out payload, ObjectType, 9);
            try
            {
                List<byte> data = new List<byte>();
                foreach (SProperty property in _Properties)
                {
                    Object v = _Values[property.Name];
                    if (property.ValueType == typeof(String))
                    {
                        data.AddRange(C1Packet.PayloadToByteArray(C1Packet.CreateStringPayload((String)v ?? "", 0)));
                    }
                    else if (property.ValueType.IsArray)
                    {
                        // A list of numbers: its count, then each number's bytes.
                        Array items = (Array)v;
                        Type e = property.ValueType.GetElementType();
                        data.AddRange(BitConverter.GetBytes((UInt32)items.Length));
                        foreach (Object item in items)
                        {
                            data.AddRange(C1Packet.ObjectToBytes(DataTypeOf(e), item));
                        }
                    }
                    else
                    {
                        Type t = property.ValueType.IsEnum ? Enum.GetUnderlyingType(property.ValueType) : property.ValueType;
                        data.AddRange(C1Packet.ObjectToBytes(DataTypeOf(t), Convert.ChangeType(v, t)));
                    }
                }
                C1Packet.SPayload p;
                ret &= _LocationID.GetPayloadData(out p);
                data.AddRange(C1Packet.PayloadToByteArray(p));
                foreach (String name in _ChildNames)
                {
                    ret &= ((dynamic)_Children[name]).GetPayloadData(out p);
                    data.AddRange(C1Packet.PayloadToByteArray(p));
                }
                foreach (String name in _ArrayNames)
                {
                    Array array = _Arrays[name];
                    data.AddRange(BitConverter.GetBytes((UInt32)array.Length));
                    foreach (Object child in array)
                    {
                        ret &= ((dynamic)child).GetPayloadData(out p);
                        data.AddRange(C1Packet.PayloadToByteArray(p));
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
                foreach (SProperty property in _Properties)
                {
                    Object v;
                    if (property.ValueType == typeof(String))
                    {
                        v = System.Text.Encoding.UTF8.GetString(C1Packet.ByteArrayToPayload(data, ref index).Payload);
                    }
                    else if (property.ValueType.IsArray)
                    {
                        Type e = property.ValueType.GetElementType();
                        int size = e == typeof(decimal) ? 4 : e == typeof(bool) ? 1 : System.Runtime.InteropServices.Marshal.SizeOf(e);
                        UInt32 count = BitConverter.ToUInt32(data, (int)index);
                        index += 4;
                        Array items = Array.CreateInstance(e, count);
                        for (int i = 0; i < count; i++)
                        {
                            byte[] bytes = new byte[size];
                            Array.Copy(data, index, bytes, 0, size);
                            index += (uint)size;
                            items.SetValue(C1Packet.BytesToObject(DataTypeOf(e), bytes), i);
                        }
                        v = items;
                    }
                    else
                    {
                        Type t = property.ValueType.IsEnum ? Enum.GetUnderlyingType(property.ValueType) : property.ValueType;
                        int size = t == typeof(decimal) ? 4 : t == typeof(bool) ? 1 : System.Runtime.InteropServices.Marshal.SizeOf(t);
                        byte[] bytes = new byte[size];
                        Array.Copy(data, index, bytes, 0, size);
                        index += (uint)size;
                        v = C1Packet.BytesToObject(DataTypeOf(t), bytes);
                        if (property.ValueType.IsEnum) { v = Enum.ToObject(property.ValueType, v); }
                    }
                    if (!(isCopy && (property.Name == "ID" || property.Name == "Name" || property.Name == "ModelID")))
                    {
                        _Values[property.Name] = v;
                    }
                }
                C1Packet.SPayload p = C1Packet.ByteArrayToPayload(data, ref index);
                if (!isCopy) { _LocationID.SetPayloadData(p, isCopy, sendNotifications); }
                foreach (String name in _ChildNames)
                {
                    p = C1Packet.ByteArrayToPayload(data, ref index);
                    dynamic child = Activator.CreateInstance(_Children[name].GetType());
                    ret &= child.SetPayloadData(p, isCopy, sendNotifications);
                    _Children[name] = child;
                }
                foreach (String name in _ArrayNames)
                {
                    UInt32 count = BitConverter.ToUInt32(data, (int)index);
                    index += 4;
                    if (count > data.Length - index)
                    {
                        _SendNotification = true;
                        return false;
                    }
                    Array array = Array.CreateInstance(_ArrayTypes[name], count);
                    for (int i = 0; i < count; i++)
                    {
                        p = C1Packet.ByteArrayToPayload(data, ref index);
                        dynamic child = Activator.CreateInstance(_ArrayTypes[name]);
                        ret &= child.SetPayloadData(p, isCopy, sendNotifications);
                        array.SetValue(child, i);
                    }
                    _Arrays[name] = array;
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
            C1Packet.InitPacket(out packet, ObjectType, 9);
            GetPayloadData(out packet.Payload);
            C1Packet.CalculatePacketLength(ref packet);
            return packet;
        }

        public virtual bool SetPacketData(C1Packet.SPacket packet)
        {
            return SetPayloadData(packet.Payload);
        }

        #endregion

        #region Xml

        public virtual bool ToXml(ref XElement rootNode, String name = "", UInt32 index = 0)
        {
            bool ret = true;
            try
            {
                String own = GetType().Name.Substring(1);
                XElement node = new XElement(name == "" ? own : name + "_" + own);
                node.SetAttributeValue("XmlArrayIndex", index);
                foreach (SProperty property in _Properties)
                {
                    Object v = _Values[property.Name];
                    node.SetAttributeValue(property.Name, v is decimal ? ((decimal)v).ToString(System.Globalization.CultureInfo.InvariantCulture)
                        : v is Array ? String.Join(",", ((Array)v).Cast<Object>().Select(o => Convert.ToString(o, System.Globalization.CultureInfo.InvariantCulture)))
                        : Convert.ToString(v, System.Globalization.CultureInfo.InvariantCulture));
                }
                foreach (XAttribute attr in _UnknownAttributes)
                {
                    node.SetAttributeValue(attr.Name, attr.Value);
                }
                ret &= _LocationID.ToXml(ref node);
                foreach (String childName in _ChildNames)
                {
                    XElement childNode = new XElement(childName);
                    ret &= _Children[childName].ToXml(ref childNode, childName, 0);
                    node.Add(childNode);
                }
                foreach (String arrayName in _ArrayNames)
                {
                    Array array = _Arrays[arrayName];
                    node.SetAttributeValue("_" + arrayName + "Count", array.Length);
                    XElement arrayNode = new XElement(arrayName);
                    for (UInt32 i = 0; i < array.Length; i++)
                    {
                        ret &= ((IRRoomRObj)array.GetValue(i)).ToXml(ref arrayNode, arrayName, i);
                    }
                    node.Add(arrayNode);
                }
                foreach (XElement unknown in _UnknownNodes)
                {
                    node.Add(unknown);
                }
                rootNode.Add(node);
            }
            catch
            {
                ret = false;
            }
            return ret;
        }

        public virtual bool FromXml(XElement rootNode, String name = "", bool isCopy = false, bool sendNotifications = true)
        {
            bool ret = true;
            _UnknownAttributes.Clear();
            _UnknownNodes.Clear();
            if (!sendNotifications) { _SendNotification = false; }
            try
            {
                foreach (XAttribute attr in rootNode.Attributes())
                {
                    String attrName = attr.Name.LocalName;
                    SProperty property = _Properties.FirstOrDefault(p => p.Name == attrName);
                    if (property != null)
                    {
                        if (!(isCopy && (property.Name == "ID" || property.Name == "Name" || property.Name == "ModelID")))
                        {
                            _Values[property.Name] = property.ValueType.IsEnum
                                ? Enum.Parse(property.ValueType, attr.Value)
                                : property.ValueType.IsArray ? TextToArray(attr.Value, property.ValueType.GetElementType())
                                // a flag an older version wrote as a byte (0 or 1), as version 8's XML gives it on the way up
                                : property.ValueType == typeof(Boolean) && Byte.TryParse(attr.Value, out Byte flag) ? (object)(flag != 0)
                                : Convert.ChangeType(attr.Value, property.ValueType, System.Globalization.CultureInfo.InvariantCulture);
                        }
                    }
                    else if (attrName != "XmlArrayIndex" && !(attrName.StartsWith("_") && attrName.EndsWith("Count")))
                    {
                        _UnknownAttributes.Add(attr);
                    }
                }
                foreach (XElement el in rootNode.Elements())
                {
                    String elName = el.Name.LocalName;
                    if (elName == "LocationID")
                    {
                        if (!isCopy) { ret &= _LocationID.FromXml(el, "", isCopy, sendNotifications); }
                    }
                    else if (_ChildNames.Contains(elName))
                    {
                        XElement childNode = el.Elements().FirstOrDefault();
                        dynamic child = Activator.CreateInstance(_Children[elName].GetType());
                        if (childNode != null) { ret &= child.FromXml(childNode, "", isCopy, sendNotifications); }
                        _Children[elName] = child;
                    }
                    else if (_ArrayNames.Contains(elName))
                    {
                        List<XElement> items = el.Elements().ToList();
                        Array array = Array.CreateInstance(_ArrayTypes[elName], items.Count);
                        foreach (XElement item in items)
                        {
                            int i = Convert.ToInt32(item.Attribute("XmlArrayIndex").Value);
                            dynamic child = Activator.CreateInstance(_ArrayTypes[elName]);
                            ret &= child.FromXml(item, "", isCopy, sendNotifications);
                            array.SetValue(child, i);
                        }
                        _Arrays[elName] = array;
                    }
                    else if (_ChildNames.Any(c => elName.StartsWith(c + "_")))
                    {
                        // a child written straight under this element, not in one of its name, as
                        // version 8's XML gives it on the way up
                        String childName = _ChildNames.First(c => elName.StartsWith(c + "_"));
                        dynamic child = Activator.CreateInstance(_Children[childName].GetType());
                        ret &= child.FromXml(el, "", isCopy, sendNotifications);
                        _Children[childName] = child;
                    }
                    else
                    {
                        _UnknownNodes.Add(el);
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

        #endregion

        #region LocationID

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
            foreach (String name in _ArrayNames)
            {
                foreach (Object child in _Arrays[name])
                {
                    if (IsLocated(child)) { ((dynamic)child).SetLocationNodes(LocationID.IDNode); }
                }
            }
        }

        /// <summary>
        /// True for a child that has a place of its own (some, such as CFVData, have none).
        /// </summary>
        internal static bool IsLocated(object child)
        {
            return child != null && child.GetType().GetMethod("SetLocationNodes") != null;
        }

        /// <summary>
        /// True when this object's location is locationid or leads to it.
        /// </summary>
        private bool LeadsTo(CLocationID locationid)
        {
            CLocationID localid = LocationID;
            if (localid.IDNode.Length > locationid.IDNode.Length)
            {
                return false;
            }
            for (int i = 0; i < localid.IDNode.Length; i++)
            {
                if (!localid.IDNode[i].Equals(locationid.IDNode[i]))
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
            if (locationid.IDNode.Length == LocationID.IDNode.Length)
            {
                return this;
            }
            foreach (String name in _ArrayNames)
            {
                foreach (Object child in _Arrays[name])
                {
                    object ret = IsLocated(child) ? ((dynamic)child).GetLocalObject(locationid) : null;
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
            if (!LeadsTo(locationid))
            {
                return false;
            }
            if (locationid.IDNode.Length > LocationID.IDNode.Length)
            {
                foreach (String name in _ArrayNames)
                {
                    foreach (Object child in _Arrays[name])
                    {
                        if (IsLocated(child) && ((dynamic)child).SetLocalObject(locationid, obj)) { return true; }
                    }
                }
                return false;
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
            CRoomRObj obj = GetLocalObject(locationid) as CRoomRObj;
            if (obj == null) { return null; }
            SProperty property = obj._Properties.FirstOrDefault(p => p.PropertyID == propertyid);
            return property == null ? null : obj._Values[property.Name];
        }

        public virtual bool SetValue(CLocationID locationid, UInt32 propertyid, object value)
        {
            CRoomRObj obj = GetLocalObject(locationid) as CRoomRObj;
            if (obj == null) { return false; }
            SProperty property = obj._Properties.FirstOrDefault(p => p.PropertyID == propertyid);
            if (property == null) { return false; }
            obj._Values[property.Name] = property.ValueType.IsEnum ? Enum.ToObject(property.ValueType, value) : Convert.ChangeType(value, property.ValueType);
            obj.OnPropertyChanged(property.Name);
            return true;
        }

        /// <summary>
        /// The ID and payload data type of each property this object declares;
        /// Constants.InitPropertyTypeMapping reads them.
        /// </summary>
        internal IEnumerable<KeyValuePair<UInt32, Constants.EDataType>> PropertyTypes
        {
            get { return _Properties.Where(p => p.ValueType == typeof(String) || p.ValueType.IsEnum || C1Packet.CLRTypeToRoomRTypeID.ContainsKey(p.ValueType)).Select(p => new KeyValuePair<UInt32, Constants.EDataType>(p.PropertyID, DataTypeOf(p.ValueType))); }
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

        /// <summary>
        /// A list property's XML text: its numbers separated by commas.
        /// </summary>
        private static Array TextToArray(String text, Type elementType)
        {
            String[] parts = text.Length == 0 ? new String[0] : text.Split(',');
            Array items = Array.CreateInstance(elementType, parts.Length);
            for (int i = 0; i < parts.Length; i++)
            {
                items.SetValue(Convert.ChangeType(parts[i], elementType, System.Globalization.CultureInfo.InvariantCulture), i);
            }
            return items;
        }
    }
}
