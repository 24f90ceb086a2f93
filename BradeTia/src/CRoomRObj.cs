using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Xml.Linq;

namespace BradeTia
{
    /// <summary>
    /// The IRRoomRObj pattern of protocol version 8 (ToXml/FromXml, Get/SetPayloadData,
    /// Get/SetPacketData, SetLocationNodes, Equals) written once for the objects and commands of
    /// this version, after version 10's CRoomRObj. Each class declares its properties, child
    /// objects and arrays of child objects in its constructor; its values, XML and payload follow
    /// from that declaration.
    /// </summary>
    public abstract class CRoomRObj : IRRoomRObj, INotifyPropertyChanged
    {
        #region Declaration

        private readonly List<String> _PropertyNames = new List<String>();
        private readonly Dictionary<String, Type> _PropertyTypes = new Dictionary<String, Type>();
        private readonly Dictionary<String, Object> _Values = new Dictionary<String, Object>();
        private readonly List<String> _ArrayNames = new List<String>();
        private readonly Dictionary<String, Type> _ArrayTypes = new Dictionary<String, Type>();
        private readonly Dictionary<String, Array> _Arrays = new Dictionary<String, Array>();
        private readonly List<String> _ChildNames = new List<String>();
        private readonly Dictionary<String, IRRoomRObj> _Children = new Dictionary<String, IRRoomRObj>();

        private CLocationID _LocationID = new CLocationID();
        protected List<XElement> _UnknownNodes = new List<XElement>();
        protected List<XAttribute> _UnknownAttributes = new List<XAttribute>();
        protected bool _SendNotification = true;

        /// <summary>
        /// The payload type of this object: its EDataType code, or a command's EPayloadType. It is
        /// also the Type of the object's own node in a location.
        /// </summary>
        protected abstract UInt16 ObjectType { get; }

        /// <summary>
        /// Declares a property with its default. A string starts empty, an array of values starts
        /// with no elements.
        /// </summary>
        protected void Property<T>(String name, T defaultValue)
        {
            _PropertyNames.Add(name);
            _PropertyTypes[name] = typeof(T);
            _Values[name] = defaultValue;
        }

        /// <summary>
        /// Declares an array of child objects. A fixed count makes that many children, each with its
        /// index as its ID; else the array starts empty.
        /// </summary>
        protected void ChildArray<T>(String name, int count = 0) where T : IRRoomRObj, new()
        {
            _ArrayNames.Add(name);
            _ArrayTypes[name] = typeof(T);
            T[] array = new T[count];
            for (int i = 0; i < count; i++)
            {
                array[i] = new T();
                System.Reflection.PropertyInfo id = typeof(T).GetProperty("ID");
                if (id != null && id.CanWrite)
                {
                    id.SetValue(array[i], Convert.ChangeType(i, id.PropertyType));
                }
            }
            _Arrays[name] = array;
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
            _Values[name] = value;
            OnPropertyChanged(name);
        }

        protected T[] GetArray<T>(String name)
        {
            return (T[])_Arrays[name];
        }

        protected void SetArray<T>(String name, T[] value)
        {
            _Arrays[name] = value ?? new T[0];
            OnPropertyChanged(name);
        }

        protected T GetChild<T>(String name)
        {
            return (T)_Children[name];
        }

        protected void SetChild<T>(String name, T value) where T : IRRoomRObj, new()
        {
            _Children[name] = value == null ? new T() : value;
            OnPropertyChanged(name);
        }

        #endregion

        #region Common properties

        public CLocationID LocationID
        {
            get
            {
                return _LocationID;
            }
            set
            {
                _LocationID = value ?? new CLocationID();
                OnPropertyChanged("LocationID");
            }
        }

        #endregion

        #region Equality

        /// <summary>
        /// Equal when the other object is of the same class and every value, child, array element
        /// and the location are equal.
        /// </summary>
        public override bool Equals(object other)
        {
            CRoomRObj o = other as CRoomRObj;
            if (o == null || o.GetType() != GetType())
            {
                return false;
            }
            foreach (String name in _PropertyNames)
            {
                if (!ValueEquals(_Values[name], o._Values[name]))
                {
                    return false;
                }
            }
            foreach (String name in _ArrayNames)
            {
                if (!_Arrays[name].Cast<Object>().SequenceEqual(o._Arrays[name].Cast<Object>()))
                {
                    return false;
                }
            }
            foreach (String name in _ChildNames)
            {
                if (!Object.Equals(_Children[name], o._Children[name]))
                {
                    return false;
                }
            }
            return FieldsEqual(o) && _LocationID.Equals(o._LocationID);
        }

        private static bool ValueEquals(Object a, Object b)
        {
            Array x = a as Array;
            Array y = b as Array;
            if (x != null && y != null)
            {
                return x.Cast<Object>().SequenceEqual(y.Cast<Object>());
            }
            return Object.Equals(a, b);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        #endregion

        #region Fields a class keeps outside its declared properties

        /// <summary>
        /// A class that keeps values of its own (in a marshalled structure) writes them here, ahead
        /// of its declared properties; reads them back in ReadFields and compares them in
        /// FieldsEqual; writes and reads them as XML attributes in WriteAttributes and
        /// ReadAttribute.
        /// </summary>
        protected virtual void WriteFields(List<byte> data)
        {
        }

        protected virtual void ReadFields(byte[] data, ref uint index)
        {
        }

        protected virtual bool FieldsEqual(CRoomRObj other)
        {
            return true;
        }

        protected virtual void WriteAttributes(XElement node)
        {
        }

        /// <summary>
        /// True when the attribute is one of the class's own fields.
        /// </summary>
        protected virtual bool ReadAttribute(XAttribute attribute)
        {
            return false;
        }

        #endregion

        #region Payload

        /// <summary>
        /// Layout: the class's own fields, then each declared property in declaration order, the
        /// LocationID payload, each child's payload, then each array as its count and the payload of
        /// each element.
        /// </summary>
        public virtual bool GetPayloadData(out C1Packet.SPayload payload)
        {
            bool ret = true;
            C1Packet.InitPayload(out payload, ObjectType);
            try
            {
                List<byte> data = new List<byte>();
                WriteFields(data);
                foreach (String name in _PropertyNames)
                {
                    data.AddRange(C1Packet.ValueToBytes(_Values[name], _PropertyTypes[name]));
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

        /// <summary>
        /// Takes the values of a payload of this object's type. A copy keeps this object's own ID,
        /// Name and location.
        /// </summary>
        public virtual bool SetPayloadData(C1Packet.SPayload payload, bool isCopy = false, bool sendNotifications = true)
        {
            if (payload.Header.PayloadType != ObjectType || payload.Payload == null)
            {
                return false;
            }
            bool ret = true;
            _SendNotification = sendNotifications;
            try
            {
                uint index = 0;
                byte[] data = payload.Payload;
                ReadFields(data, ref index);
                foreach (String name in _PropertyNames)
                {
                    Object value = C1Packet.BytesToValue(data, ref index, _PropertyTypes[name]);
                    if (!(isCopy && (name == "ID" || name == "Name")))
                    {
                        _Values[name] = value;
                    }
                }
                C1Packet.SPayload p = C1Packet.ByteArrayToPayload(data, ref index);
                if (!isCopy)
                {
                    ret &= _LocationID.SetPayloadData(p, isCopy, sendNotifications);
                }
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
            finally
            {
                _SendNotification = true;
            }
            if (!sendNotifications)
            {
                OnPropertyChanged(GetType().Name.Substring(1));
            }
            return ret;
        }

        /// <summary>
        /// A command travels as a packet whose payload is the command's payload.
        /// </summary>
        public virtual C1Packet.SPacket GetPacketData()
        {
            C1Packet.SPacket packet;
            C1Packet.InitPacket(out packet, ObjectType);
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

        /// <summary>
        /// Writes one element named after the class (with name and "_" before it when given): the
        /// values as attributes (an array of values as Name_0, Name_1 ... with its count, bytes as
        /// Base64), the
        /// location, each child as its own element and each array, as version 10 writes the same
        /// objects.
        /// </summary>
        public virtual bool ToXml(ref XElement rootNode, String name = "", UInt32 index = 0)
        {
            bool ret = true;
            try
            {
                String own = GetType().Name.Substring(1);
                XElement node = new XElement(name == "" ? own : name + "_" + own);
                node.SetAttributeValue("XmlArrayIndex", index);
                WriteAttributes(node);
                foreach (String property in _PropertyNames)
                {
                    Array values = _Values[property] as Array;
                    if (values != null && !(values is byte[]))
                    {
                        node.SetAttributeValue("_" + property + "Count", values.Length);
                        for (int i = 0; i < values.Length; i++)
                        {
                            node.SetAttributeValue(property + "_" + i, C1Packet.ValueToText(values.GetValue(i)));
                        }
                    }
                    else
                    {
                        node.SetAttributeValue(property, C1Packet.ValueToText(_Values[property]));
                    }
                }
                foreach (XAttribute attr in _UnknownAttributes)
                {
                    node.SetAttributeValue(attr.Name, attr.Value);
                }
                ret &= _LocationID.ToXml(ref node);
                foreach (String childName in _ChildNames)
                {
                    ret &= _Children[childName].ToXml(ref node, childName, 0);
                }
                foreach (String arrayName in _ArrayNames)
                {
                    Array array = _Arrays[arrayName];
                    node.SetAttributeValue("_" + arrayName + "Count", array.Length);
                    XElement arrayNode = ArraysInContainers ? new XElement(arrayName) : node;
                    for (UInt32 i = 0; i < array.Length; i++)
                    {
                        ret &= ((IRRoomRObj)array.GetValue(i)).ToXml(ref arrayNode, arrayName, i);
                    }
                    if (ArraysInContainers)
                    {
                        node.Add(arrayNode);
                    }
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

        /// <summary>
        /// True for an array of values that XML holds one attribute per element; bytes are one
        /// attribute of their own.
        /// </summary>
        private static bool IsValueArray(Type type)
        {
            return type.IsArray && type != typeof(byte[]);
        }

        /// <summary>
        /// Version 10 writes most objects' arrays each in an element of its name; a class whose
        /// version 10 counterpart writes the elements of its arrays straight under its own element
        /// says so here.
        /// </summary>
        protected virtual bool ArraysInContainers
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Reads what ToXml writes, the elements of an array in an element of its name or straight
        /// under this object's element; attributes and elements it does not know are kept and written
        /// again by ToXml.
        /// </summary>
        public virtual bool FromXml(XElement rootNode, String name = "")
        {
            bool ret = true;
            _UnknownAttributes.Clear();
            _UnknownNodes.Clear();
            try
            {
                Dictionary<String, List<XAttribute>> arrayValues = new Dictionary<String, List<XAttribute>>();
                foreach (XAttribute attr in rootNode.Attributes())
                {
                    String attrName = attr.Name.LocalName;
                    int split = attrName.LastIndexOf('_');
                    String arrayName = split > 0 ? attrName.Substring(0, split) : null;
                    if (_PropertyTypes.ContainsKey(attrName) && !IsValueArray(_PropertyTypes[attrName]))
                    {
                        _Values[attrName] = C1Packet.TextToValue(attr.Value, _PropertyTypes[attrName]);
                    }
                    else if (arrayName != null && _PropertyTypes.ContainsKey(arrayName) && IsValueArray(_PropertyTypes[arrayName]))
                    {
                        if (!arrayValues.ContainsKey(arrayName))
                        {
                            arrayValues[arrayName] = new List<XAttribute>();
                        }
                        arrayValues[arrayName].Add(attr);
                    }
                    else if (!ReadAttribute(attr) && attrName != "XmlArrayIndex" && !(attrName.StartsWith("_") && attrName.EndsWith("Count")))
                    {
                        _UnknownAttributes.Add(attr);
                    }
                }
                foreach (KeyValuePair<String, List<XAttribute>> values in arrayValues)
                {
                    Type elementType = _PropertyTypes[values.Key].GetElementType();
                    Array array = Array.CreateInstance(elementType, values.Value.Count);
                    foreach (XAttribute attr in values.Value)
                    {
                        int i = Convert.ToInt32(attr.Name.LocalName.Substring(values.Key.Length + 1));
                        array.SetValue(C1Packet.TextToValue(attr.Value, elementType), i);
                    }
                    _Values[values.Key] = array;
                }
                Dictionary<String, List<XElement>> arrayItems = new Dictionary<String, List<XElement>>();
                foreach (XElement el in rootNode.Elements())
                {
                    String elName = el.Name.LocalName;
                    String childName = _ChildNames.FirstOrDefault(c => elName == c || elName.StartsWith(c + "_"));
                    String flatArrayName = _ArrayNames.FirstOrDefault(a => elName.StartsWith(a + "_") && el.Attribute("XmlArrayIndex") != null);
                    if (elName == "LocationID" || elName == "LocationID_LocationID")
                    {
                        ret &= _LocationID.FromXml(el);
                    }
                    else if (_ArrayNames.Contains(elName))
                    {
                        arrayItems[elName] = el.Elements().ToList();
                    }
                    else if (flatArrayName != null)
                    {
                        if (!arrayItems.ContainsKey(flatArrayName))
                        {
                            arrayItems[flatArrayName] = new List<XElement>();
                        }
                        arrayItems[flatArrayName].Add(el);
                    }
                    else if (childName != null)
                    {
                        dynamic child = Activator.CreateInstance(_Children[childName].GetType());
                        ret &= child.FromXml(el);
                        _Children[childName] = child;
                    }
                    else
                    {
                        _UnknownNodes.Add(el);
                    }
                }
                foreach (KeyValuePair<String, List<XElement>> items in arrayItems)
                {
                    Array array = Array.CreateInstance(_ArrayTypes[items.Key], items.Value.Count);
                    foreach (XElement item in items.Value)
                    {
                        int i = Convert.ToInt32(item.Attribute("XmlArrayIndex").Value);
                        dynamic child = Activator.CreateInstance(_ArrayTypes[items.Key]);
                        ret &= child.FromXml(item);
                        array.SetValue(child, i);
                    }
                    _Arrays[items.Key] = array;
                }
            }
            catch
            {
                ret = false;
            }
            return ret;
        }

        #endregion

        #region LocationID

        /// <summary>
        /// The ObjectID of this object's own node: its ID.
        /// </summary>
        protected virtual UInt32 NodeID
        {
            get
            {
                return _Values.ContainsKey("ID") ? Convert.ToUInt32(_Values["ID"]) : 0;
            }
        }

        /// <summary>
        /// Places this object under nodes: its location becomes nodes and, with addNode, a node of
        /// its own type and ID; then the objects under it are placed under that location.
        /// </summary>
        public virtual void SetLocationNodes(CIDNode[] nodes, bool addNode = true)
        {
            if (addNode)
            {
                CIDNode node = new CIDNode();
                node.ObjectID = NodeID;
                node.Type = ObjectType;
                LocationID.VersionNumber = 1;
                LocationID.Count = (UInt16)(nodes.Length + 1);
                LocationID.IDNode = nodes.Concat(new[] { node }).ToArray();

                C1Packet.SPayload payload;
                LocationID.GetPayloadData(out payload);
                LocationID.TotalSize = payload.Header.PayloadLength;
            }

            foreach (Object child in _ChildNames.Select(c => (Object)_Children[c]).Concat(_ArrayNames.SelectMany(a => _Arrays[a].Cast<Object>())))
            {
                CRoomRObj located = child as CRoomRObj;
                if (located != null)
                {
                    located.SetLocationNodes(LocationID.IDNode);
                }
            }
        }

        #endregion

        #region INotifyPropertyChanged

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged([CallerMemberName] string name = null)
        {
            if (_SendNotification && PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }

        #endregion
    }
}
