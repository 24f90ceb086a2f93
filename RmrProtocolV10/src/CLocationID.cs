/*
 * Holds a location identifier made of three header fields (total size, count, version) plus a
 * variable-length array of CIDNode children, and converts it to and from a binary payload and an
 * XML element. Each path that loads data (copy, payload, XML) goes through the clamping property
 * setters, so every stored header value stays within its static _Min/_Max range. Child nodes are
 * serialized by delegating to each CIDNode's own GetPayloadData/SetPayloadData or ToXml/FromXml,
 * nested inside this object's output. Payload and XML loads can mute per-property change events
 * through the shared _SendNotification flag and then raise one "LocationID" event at the end.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Xml.Linq;

namespace RmrProtocol_V10
{
    public partial class CLocationID : IRRoomRObj, INotifyPropertyChanged
    {
        /// <summary>
        /// Sequential with Pack = 1, so the three header fields sit back to back with no padding,
        /// in the same order GetPayloadData writes them.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Auto)]
        private struct SLocationID
        {
            public UInt32 TotalSize;
            public UInt16 Count;
            public Byte VersionNumber;
        }

        /// <summary>
        /// Backing storage for the three scalar properties; the getters read it directly and the
        /// setters write it only after clamping and validation.
        /// </summary>
        private SLocationID _LocationID;
        /// <summary>
        /// Child array; its length is kept equal to _IDNodeCount by the IDNode setter and by both
        /// load paths.
        /// </summary>
        private CIDNode[] _IDNode;
        /// <summary>
        /// Number of child nodes written to the payload and to XML; it is separate from Count,
        /// which is clamped to 0..10 and is not tied to the array.
        /// </summary>
        private UInt32 _IDNodeCount;

        /// <summary>
        /// Elements and attributes FromXml did not recognise, kept so ToXml can write them back
        /// out.
        /// </summary>
        protected List<XElement> _UnknownNodes = new List<XElement>();
        protected List<XAttribute> _UnknownAttributes = new List<XAttribute>();

        /// <summary>
        /// While false, OnPropertyChanged raises nothing; the payload and XML loaders clear it to
        /// batch changes and must restore it on every exit.
        /// </summary>
        private bool _SendNotification = true;

        /// <summary>
        /// Starts with an empty child array so that methods reading _IDNode.Length work before any
        /// data is loaded.
        /// </summary>
        public CLocationID()
        {
            _IDNodeCount = (UInt32)0;
            _IDNode = new CIDNode[_IDNodeCount];
            SetDefaultValues();
        }

        /// <summary>
        /// Deep copy: the header values go through the setters and each child is rebuilt with the
        /// CIDNode copy constructor.
        /// </summary>
        public CLocationID(CLocationID locationid)
            : this()
        {            
            SetValues(locationid);
        }

        public CLocationID(C1Packet.SPayload payload)
            : this()
        {            
            // Loads with notifications muted, so subscribers get a single "LocationID" event
            // instead of one per field.
            SetPayloadData(payload, false, true);
        }

        public CLocationID(Byte[] data)
            : this()
        {
            // The byte array is read as a framed payload starting at offset 0; ByteArrayToPayload
            // advances index past what it consumed.
            UInt32 index = 0;
            C1Packet.SPayload payload = C1Packet.ByteArrayToPayload(data, ref index);
            SetPayloadData(payload, false, true);			
        }

        ~CLocationID()
        {
			
        }

        public UInt32 TotalSize
        {
            get { return _LocationID.TotalSize; }
            // Clamps, then validates; because the range is the whole UInt32 range with step 1,
            // every value is stored and the event fires on every set, even when the value is
            // unchanged.
            set 
            {
                UInt32 t = value;
                if (t > TotalSize_Max) { t = TotalSize_Max; }
                if (t < TotalSize_Min) { t = TotalSize_Min; }
                if (IsValidTotalSize(t))
                {
                    _LocationID.TotalSize = t;
                    OnPropertyChanged("TotalSize");
                }
            }
        }

        public UInt16 Count
        {
            get { return _LocationID.Count; }
            // Out-of-range input is clamped rather than rejected: setting 12 stores Count_Max, 10,
            // and still raises "Count".
            set 
            {
                UInt16 t = value;
                if (t > Count_Max) { t = Count_Max; }
                if (t < Count_Min) { t = Count_Min; }
                if (IsValidCount(t))
                {
                    _LocationID.Count = t;
                    OnPropertyChanged("Count");
                }
            }
        }

        public Byte VersionNumber
        {
            get { return _LocationID.VersionNumber; }
            // The Byte range 0..255 covers every input, so the clamp never changes the value and
            // the event fires on every set.
            set 
            {
                Byte t = value;
                if (t > VersionNumber_Max) { t = VersionNumber_Max; }
                if (t < VersionNumber_Min) { t = VersionNumber_Min; }
                if (IsValidVersionNumber(t))
                {
                    _LocationID.VersionNumber = t;
                    OnPropertyChanged("VersionNumber");
                }
            }
        }

        public CIDNode[] IDNode
        {
            get { return _IDNode; }
            // Replaces the array reference without copying it and updates _IDNodeCount to match; a
            // null value throws here, and no change event is raised.
            set { _IDNode = value; _IDNodeCount = (UInt32)value.Length; }
        }

        /// <summary>
        /// Static metadata describing each property's range, default, step, precision and
        /// identifier; the setters and IsValid* methods read the _Min, _Max and _Increment values.
        /// </summary>
        public static UInt32 TotalSize_Max
        {
            get { return 4294967295; }
        }

        public static UInt32 TotalSize_Min
        {
            get { return 0; }
        }

        public static UInt32 TotalSize_Default
        {
            get { return 0; }
        }

        public static UInt32 TotalSize_Increment
        {
            get { return 1; }
        }

        public static Byte TotalSize_Precision
        {
            get { return 1; }
        }

        public static Boolean TotalSize_ReadOnly
        {
            get { return false; }
        }

        public static UInt32 TotalSize_ArrayCount
        {
            get { return 0; }
        }

        public static String TotalSize_Description
        {
            get { return "TotalSize will store the total size of an item."; }
        }

        public static UInt32 TotalSize_PropertyID
        {
            get { return 145; }
        }

        /// <summary>
        /// Caps the Count property only; it does not limit how many child nodes the array or
        /// payload may hold.
        /// </summary>
        public static UInt16 Count_Max
        {
            get { return 10; }
        }

        public static UInt16 Count_Min
        {
            get { return 0; }
        }

        public static UInt16 Count_Default
        {
            get { return 0; }
        }

        public static UInt16 Count_Increment
        {
            get { return 1; }
        }

        public static Byte Count_Precision
        {
            get { return 1; }
        }

        public static Boolean Count_ReadOnly
        {
            get { return false; }
        }

        public static UInt32 Count_ArrayCount
        {
            get { return 0; }
        }

        public static String Count_Description
        {
            get { return "Count is the number of objects in the Software ID Array"; }
        }

        public static UInt32 Count_PropertyID
        {
            get { return 65722; }
        }

        public static Byte VersionNumber_Max
        {
            get { return 255; }
        }

        public static Byte VersionNumber_Min
        {
            get { return 0; }
        }

        /// <summary>
        /// The only default that is not zero, so a freshly constructed object reports version 1.
        /// </summary>
        public static Byte VersionNumber_Default
        {
            get { return 1; }
        }

        public static Byte VersionNumber_Increment
        {
            get { return 1; }
        }

        public static Byte VersionNumber_Precision
        {
            get { return 1; }
        }

        public static Boolean VersionNumber_ReadOnly
        {
            get { return false; }
        }

        public static UInt32 VersionNumber_ArrayCount
        {
            get { return 0; }
        }

        public static String VersionNumber_Description
        {
            get { return "VersionNumber is the version of this object."; }
        }

        public static UInt32 VersionNumber_PropertyID
        {
            get { return 65723; }
        }

        /// <summary>
        /// Resets the header through the setters, so a change event fires for each of the three
        /// fields, and leaves an empty child array.
        /// </summary>
        public virtual void SetDefaultValues()
        {
            TotalSize = TotalSize_Default; 
            Count = Count_Default; 
            VersionNumber = VersionNumber_Default; 
            _IDNodeCount = (UInt32)0;
            IDNode = new CIDNode[_IDNodeCount];
            for (Int32 i = 0; i < _IDNode.Length; i++)
			{
                IDNode[i] = new CIDNode();
			}
        }

        public void SetValues(CLocationID locationid)
        {
            TotalSize = locationid.TotalSize;
            Count = locationid.Count;
            VersionNumber = locationid.VersionNumber;
            // Allocates a new array and copies each child, so later edits to the source's children
            // do not reach this object.
            IDNode = new CIDNode[locationid.IDNode.Length];
            for (Int32 i = 0; i < IDNode.Length; i++)
			{
                IDNode[i] = new CIDNode(locationid.IDNode[i]);
			}
        }

        /// <summary>
        /// Value equality over the three header fields and the child arrays in order; any object
        /// that is not a CLocationID compares unequal.
        /// </summary>
        public override bool Equals(object other)
        {
            if ((other is CLocationID) &&
                (_LocationID.TotalSize == ((CLocationID)other)._LocationID.TotalSize) &&
                (_LocationID.Count == ((CLocationID)other)._LocationID.Count) &&
                (_LocationID.VersionNumber == ((CLocationID)other)._LocationID.VersionNumber) &&
                IDNodeEquals(((CLocationID)other)._IDNode))
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        override public int GetHashCode()
        {
            return base.GetHashCode();
        }

        /// <summary>
        /// Checks only the three header fields; child nodes are not validated here.
        /// </summary>
        public virtual Boolean IsValid()
        {
            return IsValidTotalSize(_LocationID.TotalSize) &&
                IsValidCount(_LocationID.Count) &&
                IsValidVersionNumber(_LocationID.VersionNumber);
        }

        /// <summary>
        /// Builds a payload of type 1056 (the type SetPayloadData accepts): TotalSize (4 bytes),
        /// Count (2), VersionNumber (1), node count (4), then each child's serialized payload back
        /// to back.
        /// </summary>
        public virtual Boolean GetPayloadData(out C1Packet.SPayload payload)
        {
            Boolean ret = true;
            C1Packet.InitPayload(out payload, 1056, 9);
            try
            {
                UInt32 arrayPayLoadSize = 0;
                // Children are serialized first so their lengths are known before the buffer is
                // sized.
                C1Packet.SPayload[] tempPayLoad = new C1Packet.SPayload[_IDNode.Length];
                for (Int32 i = 0; i < _IDNode.Length; i++)
                {
                    _IDNode[i].GetPayloadData(out tempPayLoad[i]);
                    arrayPayLoadSize +=  tempPayLoad[i].Header.PayloadLength;
                }
                UInt32 index = 0;
                // The 11 bytes of fixed fields plus the children; for example two children with
                // PayloadLength 20 each give 11 + 40 = 51 bytes.
                UInt32 payloadLength = 4 + 2 + 1 + 4 + arrayPayLoadSize;
                payload.Payload = new Byte[payloadLength];

                // BitConverter uses the host byte order; SetPayloadData reads with BitConverter
                // too, so the two agree on hosts with the same endianness.
                BitConverter.GetBytes(_LocationID.TotalSize).CopyTo(payload.Payload, index);
                index += sizeof(UInt32);

                BitConverter.GetBytes(_LocationID.Count).CopyTo(payload.Payload, index);
                index += sizeof(UInt16);

                payload.Payload[index++] = _LocationID.VersionNumber;

                BitConverter.GetBytes(_IDNodeCount).CopyTo(payload.Payload, index);
                index += sizeof(UInt32);

                for (Int32 i = 0; i < tempPayLoad.Length; i++)
                {
                    C1Packet.PayloadToByteArray(tempPayLoad[i]).CopyTo(payload.Payload, index);
                    index += tempPayLoad[i].Header.PayloadLength;
                }
                // Called only after the buffer is completely filled.
                C1Packet.CalculatePayloadLength(ref payload);
            }
            catch
            {
                ret = false;
            }
            return ret;
        }

        /// <summary>
        /// Parses the layout written by GetPayloadData; any other payload type is rejected without
        /// touching this object.
        /// </summary>
        public virtual Boolean SetPayloadData(C1Packet.SPayload payload, Boolean isCopy = false, Boolean sendNotifications = true)
        {
            Boolean ret = true;
            if (payload.Header.PayloadType == 1056)
            {
                try
                {
                    if(!sendNotifications){ _SendNotification = false; }
                    UInt32 index = 0;
                    // A payload too short for these reads makes BitConverter throw, which the
                    // catch turns into false; fields already assigned keep their new values.
                    TotalSize = BitConverter.ToUInt32(payload.Payload, (Int32)index);
                    index += 4;
                    Count = BitConverter.ToUInt16(payload.Payload, (Int32)index);
                    index += 2;
                    VersionNumber = payload.Payload[index++];
                    UInt32 idNodeCount = BitConverter.ToUInt32(payload.Payload, (Int32)index);
                    index += 4;
                    // Every child payload takes at least one byte, so a count larger than the
                    // bytes left is rejected before allocating; e.g. a 15-byte payload has 4 bytes
                    // left after offset 11, so a count of 5 is refused.
                    if (idNodeCount > (UInt32)payload.Payload.Length - index)
                    {
                        ret = false;
                    }
                    else
                    {
                        _IDNodeCount = idNodeCount;
                        // The old children are dropped before parsing, so a failure part way
                        // leaves the later slots null.
                        _IDNode = new CIDNode[_IDNodeCount];
                        for (Int32 i = 0; i < _IDNodeCount; i++)
                        {
                            // ByteArrayToPayload advances index past each child, so the next
                            // iteration starts at the following one.
                            C1Packet.SPayload tempPayload = C1Packet.ByteArrayToPayload(payload.Payload, ref index);
                            IDNode[i] = new CIDNode();
                            if (!IDNode[i].SetPayloadData(tempPayload, isCopy, sendNotifications))
                            {
                                ret = false;
                                break;
                            }
                        }
                    }
                    // Restores notifications and raises one summary event, even when a child
                    // failed to load.
                    if(!sendNotifications)
                    {
                        _SendNotification = true;
                        OnPropertyChanged("LocationID");
                    }
                }
                catch
                {
                    ret = false;
                    // On an exception the flag is restored but no summary event is raised.
                    if(!sendNotifications) { _SendNotification = true; }
                }
            }
            else
            {
                ret = false;
            }
            return ret;
        }

        /// <summary>
        /// Appends one element to rootNode: "LocationID", or name + "_LocationID" when a prefix is
        /// given, with header values and _IDNodeCount as attributes and the children inside an
        /// "IDNode" wrapper element.
        /// </summary>
        public virtual Boolean ToXml(ref XElement rootNode, String name = "", UInt32 index = 0)
        {
            Boolean ret = true;
            try
            {
                XElement currentNode = new XElement(name == "" ? "LocationID" : name + "_LocationID");
                currentNode.SetAttributeValue("XmlArrayIndex", index);

                currentNode.SetAttributeValue("TotalSize", _LocationID.TotalSize);
                currentNode.SetAttributeValue("Count", _LocationID.Count);
                currentNode.SetAttributeValue("VersionNumber", _LocationID.VersionNumber);

                // Unknown attributes from the last FromXml are written back so they survive a read
                // and write round trip.
                foreach (XAttribute attr in _UnknownAttributes)
                {
                    currentNode.SetAttributeValue(attr.Name, attr.Value);
                }
                currentNode.SetAttributeValue("_IDNodeCount", _IDNodeCount);

                XElement nodeIDNode = new XElement("IDNode");
                // Iterates by _IDNodeCount; a child that fails returns false at once, before
                // currentNode is added to rootNode.
                for (UInt32 i = 0; i < _IDNodeCount; i++)
                {
                    ret = IDNode[i].ToXml(ref nodeIDNode, "IDNode", i);
                    if (!ret) { return ret; }
                }
                currentNode.Add(nodeIDNode);

                foreach (XElement node in _UnknownNodes)
                {
                    currentNode.Add(node);
                }

                rootNode.Add(currentNode);
            }
            catch
            {
                ret = false;
            }
            return ret;
        }

        /// <summary>
        /// Reads an element produced by ToXml; unlike the other loaders it rethrows exceptions
        /// after restoring the notification flag, and it returns false only when a child's FromXml
        /// fails.
        /// </summary>
        public virtual Boolean FromXml(XElement rootNode, String name = "", Boolean isCopy = false, Boolean sendNotifications = true)
        {
            Boolean ret = true;
            UInt32 index = 0;
            // Cleared first, so only the unknown content of the most recent read is kept.
            _UnknownAttributes.Clear();
            _UnknownNodes.Clear();

            if(!sendNotifications) { _SendNotification = false; }
            try
            {
            String nodeName;

            foreach (XAttribute attr in rootNode.Attributes())
            {
                nodeName = attr.Name.LocalName;
                switch (nodeName)
                {
                    case "TotalSize":
                        TotalSize = Convert.ToUInt32(attr.Value);
                        break;
                    case "Count":
                        Count = Convert.ToUInt16(attr.Value);
                        break;
                    case "VersionNumber":
                        VersionNumber = Convert.ToByte(attr.Value);
                        break;
                    case "_IDNodeCount":
                        // Read straight into the field without a setter; the child array is then
                        // sized from it when the wrapper element is reached.
                        _IDNodeCount = Convert.ToUInt32(attr.Value);
                        break;
                    case "XmlArrayIndex":
                        index = Convert.ToUInt32(attr.Value);
                        break;
                    default:
                        _UnknownAttributes.Add(attr);
                        break;
                } 
            }

            foreach (XElement node in rootNode.Elements())
            {
                nodeName = node.Name.LocalName;
                switch (nodeName)
                {
                    case "IDNode":
                    case "IDNode_IDNode":
                        // The array is reallocated only when its length differs from _IDNodeCount,
                        // so with the same length the existing children are reused and updated in
                        // place.
                        if (IDNode.Length != _IDNodeCount) { IDNode = new CIDNode[_IDNodeCount]; }
                        foreach (XElement childNode in node.Elements())
                        {
                            nodeName = childNode.Name.LocalName;
                            switch (nodeName)
                            {
                                case "IDNode":
                                case "IDNode_IDNode":
                                    // Each child's XmlArrayIndex picks its slot; a child without
                                    // that attribute, or with an index at or beyond _IDNodeCount,
                                    // throws and the exception is rethrown.
                                    index = Convert.ToUInt32(childNode.Attributes("XmlArrayIndex").FirstOrDefault().Value);
                                    if (IDNode[index] == null) { IDNode[index] = new CIDNode(); }
                                    ret = IDNode[index].FromXml(childNode, "", isCopy, sendNotifications);
                                    // Restores the flag on this early exit but raises no summary
                                    // event.
                                    if (!ret) { _SendNotification = true; return ret; }
                                    break;
                                default:
                                    _UnknownNodes.Add(childNode);
                                    break;
                            }
                        }
                        break;
                    default:
                        _UnknownNodes.Add(node);
                        break;
                }
            }
            }
            catch
            {
                if (!sendNotifications)
                {
                    _SendNotification = true;
                }
                throw;
            }
            if (!sendNotifications)
            {
                _SendNotification = true;
                OnPropertyChanged("LocationID");
            }
            return ret;
        }

        /// <summary>
        /// A value is valid when it lies in [Min, Max] and is a whole number of steps above Min,
        /// with Max always accepted; with Min 0 and step 1 any in-range value passes.
        /// </summary>
        protected Boolean IsValidTotalSize(UInt32 totalsize)
        {
            Boolean ret = true;
            if (totalsize < TotalSize_Min || totalsize > TotalSize_Max)
            {
                ret = false;
            }
            else if (((totalsize - TotalSize_Min) % TotalSize_Increment) != 0 && totalsize != TotalSize_Max)
            {
                ret = false;
            }
            return ret;
        }

        protected Boolean IsValidCount(UInt16 count)
        {
            Boolean ret = true;
            // Count is the only field whose range is narrower than its type: 7 gives (7 - 0) % 1 =
            // 0 and passes, while 11 exceeds Count_Max and fails.
            if (count < Count_Min || count > Count_Max)
            {
                ret = false;
            }
            else if (((count - Count_Min) % Count_Increment) != 0 && count != Count_Max)
            {
                ret = false;
            }
            return ret;
        }

        protected Boolean IsValidVersionNumber(Byte versionnumber)
        {
            Boolean ret = true;
            if (versionnumber < VersionNumber_Min || versionnumber > VersionNumber_Max)
            {
                ret = false;
            }
            else if (((versionnumber - VersionNumber_Min) % VersionNumber_Increment) != 0 && versionnumber != VersionNumber_Max)
            {
                ret = false;
            }
            return ret;
        }

        private void SetIDNodeArray()
        {
             _IDNode = new CIDNode[_IDNodeCount];
             for (UInt32 i = 0; i < _IDNodeCount; i++)
             {
                 _IDNode[i] = new CIDNode();
             }
        }

        /// <summary>
        /// Compares element by element in order, stopping at the first mismatch; arrays of
        /// different lengths are unequal, and two empty arrays are equal.
        /// </summary>
        public Boolean IDNodeEquals(CIDNode[] other)
        {
            Boolean ret = true;
            if (_IDNode.Length != other.Length)
            {
                return false;
            }
            for (int i = 0; i < other.Length; i++)
            {
                ret = _IDNode[i].Equals(other[i]);
                if (!ret)
                {
                    break;
                }
            }
            return ret;
        }

        #region INotifyPropertyChanged Impliments
        public virtual event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises only when there is at least one subscriber and notifications are not muted by a
        /// loader.
        /// </summary>
        protected virtual void OnPropertyChanged(String name)
        {
            if (PropertyChanged != null && _SendNotification)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }
        #endregion
    }
}
