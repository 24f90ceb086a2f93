/*
 * Holds one feedback-control command record (scalar fields, a location and a variable-length array
 * of feedback notches) and converts it between three forms: a packet with payload type 43, an XML
 * element, and live properties that raise PropertyChanged. GetPacketData and SetPacketData must
 * agree byte for byte on a fixed field order, with the strings, the location and each notch
 * embedded as nested payloads that C1Packet builds and parses. ToXml and FromXml round-trip the
 * same fields as attributes plus child elements, and keep any unrecognised attributes and elements
 * so they are written back out. Inbound values pass through the property setters, so validation
 * and change notification work the same way whether the data comes from code, a packet, a copy or
 * XML.
 */
using System;
using System.Linq;
using System.Xml.Linq;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace RmrProtocol_V10
{
    public class CFeedbackControl: IRCommand, INotifyPropertyChanged
    {
        /// <summary>
        /// The scalar fields live together in this struct so Equals, IsValid, GetPacketData and
        /// ToXml can read them directly without going through the setters. Its declaration order
        /// does not decide the wire layout, which GetPacketData writes explicitly.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto, Pack = 1)]
        private struct SFeedbackControl
        {
            public bool SuccessStatus;
            public uint ID;
            public bool Query;
            public string Message;
            public byte FeedbackCommand;
            public string GroupName;
            public uint GroupID;
            public uint GroupType;
        };

        SFeedbackControl _FeedbackControl;
        CLocationID _LocationID = new CLocationID();
        /// <summary>
        /// The FeedbackNotch setter keeps this array and its count in step. The count is what gets
        /// serialized to packets and XML.
        /// </summary>
        CFeedbackNotch[] _FeedbackNotch;
        UInt32 _FeedbackNotchCount;

        /// <summary>
        /// Attributes and elements that FromXml did not recognise. ToXml writes them out again, so
        /// unknown content survives a read-write round trip. Both lists are cleared at the start of
        /// each FromXml.
        /// </summary>
        protected List<XElement> _UnknownNodes = new List<XElement>();
        protected List<XAttribute> _UnknownAttributes = new List<XAttribute>();
        /// <summary>
        /// FromXml clears this when the caller asks for no notifications, which makes
        /// OnPropertyChanged silent until FromXml sets it again on its exit paths.
        /// </summary>
        private bool _SendNotification = true;
        
        public CFeedbackControl()
        {
            // Strings start empty rather than null so the struct never holds a null before
            // SetDefaultValues runs its validated setters.
            _FeedbackControl.Message = String.Empty;
            _FeedbackControl.GroupName = String.Empty;
            _FeedbackNotchCount = 0;
            // A zero-length array rather than null, because the FeedbackNotch setter and
            // FeedbackNotchEquals both read Length.
            _FeedbackNotch = new CFeedbackNotch[_FeedbackNotchCount];
            // SetDefaultValues is virtual, so an override in a derived class runs here, before
            // that class's constructor body.
            SetDefaultValues();
        }
        public CFeedbackControl(CFeedbackControl feedbackcontrol) : this()
        {
            // SetValues rebuilds LocationID and every notch through their copy constructors, so
            // the new object shares none of those parts with the source.
            SetValues(feedbackcontrol);
        }
        public CFeedbackControl(C1Packet.SPacket packet) : this()
        {
            SetPacketData(packet);
        }
        public CFeedbackControl(byte[] data) : this()
        {
            uint index = 0;
            // Parses a packet starting at byte 0 of data. The index that ByteArrayToPacket
            // advances is not used further, and the boolean from SetPacketData is discarded, so
            // fields that parsing never reached keep their defaults.
            C1Packet.SPacket packet = C1Packet.ByteArrayToPacket(data, ref index);
            SetPacketData(packet);
        }
        ~CFeedbackControl() { }
        public Boolean SuccessStatus
        {
            get { return _FeedbackControl.SuccessStatus; }
            set
            {
                Boolean successstatus = value;
                // IsValidSuccessStatus accepts both values, so every assignment stores the value
                // and raises PropertyChanged, even when the value is unchanged.
                if (IsValidSuccessStatus(successstatus))
                {
                    _FeedbackControl.SuccessStatus = successstatus;
                    OnPropertyChanged("SuccessStatus");
                }
            }
        }
        public UInt32 ID
        {
            get { return _FeedbackControl.ID; }
            set
            {
                UInt32 id = value;
                if(id > UInt32.MaxValue)
                {
                    id = UInt32.MaxValue;
                }
                if(id < 0)
                {
                    id = 0;
                }
                // Every UInt32 passes IsValidID, so each assignment stores and notifies, even when
                // the value is unchanged.
                if(IsValidID(id))
                {
                    _FeedbackControl.ID = id;
                    OnPropertyChanged("ID");
                }
            }
        }
        public Boolean Query
        {
            get { return _FeedbackControl.Query; }
            set
            {
                Boolean query = value;
                if (IsValidQuery(query))
                {
                    _FeedbackControl.Query = query;
                    OnPropertyChanged("Query");
                }
            }
        }
        public String Message
        {
            get { return _FeedbackControl.Message; }
            set
            {
                String message = value;
                // A null string, or one longer than 256 characters, fails IsValidMessage and is
                // dropped silently: no exception, no notification, and the previous message stays.
                // For example, assigning a 300-character string leaves Message as it was.
                if (IsValidMessage(message))
                {
                    _FeedbackControl.Message = message;
                    OnPropertyChanged("Message");
                }
            }
        }
        public Byte FeedbackCommand
        {
            get { return _FeedbackControl.FeedbackCommand; }
            set
            {
                Byte feedbackcommand = value;
                if(feedbackcommand > 255)
                {
                    feedbackcommand = 255;
                }
                // Zero is raised to 1 before validation, so assigning 0 stores 1 and notifies.
                // Every other byte value is stored as given.
                if(feedbackcommand < 1)
                {
                    feedbackcommand = 1;
                }
                if (IsValidFeedbackCommand(feedbackcommand))
                {
                    _FeedbackControl.FeedbackCommand = feedbackcommand;
                    OnPropertyChanged("FeedbackCommand");
                }
            }
        }
        public String GroupName
        {
            get { return _FeedbackControl.GroupName; }
            set
            {
                String groupname = value;
                // Same rule as Message: a null name, or one of more than 256 characters, leaves
                // the old group name in place without notification.
                if (IsValidGroupName(groupname))
                {
                    _FeedbackControl.GroupName = groupname;
                    OnPropertyChanged("GroupName");
                }
            }
        }
        public UInt32 GroupID
        {
            get { return _FeedbackControl.GroupID; }
            set
            {
                UInt32 groupid = value;
                if(groupid > UInt32.MaxValue)
                {
                    groupid = UInt32.MaxValue;
                }
                if(groupid < 0)
                {
                    groupid = 0;
                }
                if(IsValidGroupID(groupid))
                {
                    _FeedbackControl.GroupID = groupid;
                    OnPropertyChanged("GroupID");
                }
            }
        }
        public UInt32 GroupType
        {
            get { return _FeedbackControl.GroupType; }
            set
            {
                UInt32 grouptype = value;
                if(grouptype > UInt32.MaxValue)
                {
                    grouptype = UInt32.MaxValue;
                }
                if(grouptype < 0)
                {
                    grouptype = 0;
                }
                if(IsValidGroupType(grouptype))
                {
                    _FeedbackControl.GroupType = grouptype;
                    OnPropertyChanged("GroupType");
                }
            }
        }
        public CLocationID LocationID
        {
            get { return _LocationID; }
            // Replaces the reference with no validation and no PropertyChanged. The caller's
            // object becomes shared, unlike in SetValues, which copies it.
            set { _LocationID = value; }
        }
        public CFeedbackNotch[] FeedbackNotch
        {
            get { return _FeedbackNotch; }
            set
            {
                // The value must be non-null because its Length becomes the serialized notch
                // count. The array is stored by reference, not copied, and no notification is
                // raised.
                _FeedbackNotch = value;
                _FeedbackNotchCount = (UInt32)_FeedbackNotch.Length;
            }
        }
        /// <summary>
        /// Resets every field through its setter, so each one raises PropertyChanged if anyone is
        /// subscribed. The notch array ends up empty because the count is set to zero first, so the
        /// loop body does not run.
        /// </summary>
        public virtual void SetDefaultValues()
        {
            SuccessStatus = false;
            ID = 0;
            Query = false;
            Message = "";
            FeedbackCommand = 1;
            GroupName = "";
            GroupID = 0;
            GroupType = 0;
            LocationID.SetDefaultValues();
            _FeedbackNotchCount = 0;
            FeedbackNotch = new CFeedbackNotch[_FeedbackNotchCount];
            for (int i = 0; i < _FeedbackNotch.Length; i++)
            {
                FeedbackNotch[i] = new CFeedbackNotch();
            }
        }
        /// <summary>
        /// Copies through the setters, so the target's validation applies and each property
        /// notifies. The source's unknown XML attributes and elements are not copied.
        /// </summary>
        public void SetValues(CFeedbackControl feedbackcontrol)
        {
            SuccessStatus = feedbackcontrol.SuccessStatus;
            ID = feedbackcontrol.ID;
            Query = feedbackcontrol.Query;
            Message = feedbackcontrol.Message;
            FeedbackCommand = feedbackcontrol.FeedbackCommand;
            GroupName = feedbackcontrol.GroupName;
            GroupID = feedbackcontrol.GroupID;
            GroupType = feedbackcontrol.GroupType;
            LocationID = new CLocationID(feedbackcontrol.LocationID);
            // The setter also updates the count, so after this line the count equals the source's
            // notch length.
            FeedbackNotch = new CFeedbackNotch[feedbackcontrol.FeedbackNotch.Length];
            for (int i = 0; i < FeedbackNotch.Length; i++)
            {
                FeedbackNotch[i] = new CFeedbackNotch(feedbackcontrol.FeedbackNotch[i]);
            }
        }
        public override Boolean Equals(object other)
        {
            // Compares the struct fields directly, bypassing the getters, then calls
            // LocationID.Equals and compares the notch arrays element by element in order. Unknown
            // XML content plays no part.
            return ((other is CFeedbackControl) &&
                this._FeedbackControl.SuccessStatus == ((CFeedbackControl)other)._FeedbackControl.SuccessStatus &&
                this._FeedbackControl.ID == ((CFeedbackControl)other)._FeedbackControl.ID &&
                this._FeedbackControl.Query == ((CFeedbackControl)other)._FeedbackControl.Query &&
                this._FeedbackControl.Message == ((CFeedbackControl)other)._FeedbackControl.Message &&
                this._FeedbackControl.FeedbackCommand == ((CFeedbackControl)other)._FeedbackControl.FeedbackCommand &&
                this._FeedbackControl.GroupName == ((CFeedbackControl)other)._FeedbackControl.GroupName &&
                this._FeedbackControl.GroupID == ((CFeedbackControl)other)._FeedbackControl.GroupID &&
                this._FeedbackControl.GroupType == ((CFeedbackControl)other)._FeedbackControl.GroupType &&
                this._LocationID.Equals(((CFeedbackControl)other)._LocationID) &&
                this.FeedbackNotchEquals(((CFeedbackControl)other)._FeedbackNotch)
                );
        }
        public override int GetHashCode()
        {
            // Only ID is hashed. Objects that are Equal always share an ID, so they always share a
            // hash, which is what hash-based collections need.
            return _FeedbackControl.ID.GetHashCode();
        }
        public virtual Boolean IsValid()
        {
            // Checks the scalar fields only; LocationID and the notches are not validated here.
            return (IsValidSuccessStatus(_FeedbackControl.SuccessStatus) &&
                IsValidID(_FeedbackControl.ID) &&
                IsValidQuery(_FeedbackControl.Query) &&
                IsValidMessage(_FeedbackControl.Message) &&
                IsValidFeedbackCommand(_FeedbackControl.FeedbackCommand) &&
                IsValidGroupName(_FeedbackControl.GroupName) &&
                IsValidGroupID(_FeedbackControl.GroupID) &&
                IsValidGroupType(_FeedbackControl.GroupType)
                );
        }

        public Constants.EPayloadType PayloadType
        {
            get { return Constants.EPayloadType.FeedbackControl; }
        }

        /// <summary>
        /// Payload layout, in order: SuccessStatus (1 byte), ID (4), Query (1), Message as a nested
        /// payload, FeedbackCommand (1), GroupName as a nested payload, GroupID (4), GroupType (4),
        /// the LocationID payload, the notch count (4), then each notch payload. BitConverter
        /// produces the multi-byte integers, so they follow the machine's byte order.
        /// </summary>
        public virtual C1Packet.SPacket GetPacketData()
        {
            C1Packet.SPacket packet;
            // 43 is the payload type that SetPacketData checks for.
            C1Packet.InitPacket(out packet, 43, 9);
            C1Packet.SPayload messagepayload = C1Packet.CreateStringPayload(_FeedbackControl.Message, 0);
            C1Packet.SPayload groupnamepayload = C1Packet.CreateStringPayload(_FeedbackControl.GroupName, 0);
            C1Packet.SPayload locationidpayload;
            _LocationID.GetPayloadData(out locationidpayload);
            // The total length of all notch payloads, which must be known before the buffer can be
            // sized.
            UInt32 feedbacknotchsum = 0;
            C1Packet.SPayload[] feedbacknotchpayload = new C1Packet.SPayload[_FeedbackNotch.Length];
            for (int i = 0; i < _FeedbackNotch.Length; i++)
            {
                _FeedbackNotch[i].GetPayloadData(out feedbacknotchpayload[i]);
                feedbacknotchsum += feedbacknotchpayload[i].Header.PayloadLength;
            }
            UInt32 index = 0;
            // The buffer size is the sum of the fixed fields and each nested payload's
            // PayloadLength. The index advances below depend on that length matching what
            // PayloadToByteArray writes. Example: a message of 10, a group name of 8, a location
            // of 20 and two notches of 12 each give 6 + 10 + 1 + 8 + 4 + 4 + 20 + 4 + 24 = 81
            // bytes.
            packet.Payload.Payload = new byte[6 + messagepayload.Header.PayloadLength + 1 + groupnamepayload.Header.PayloadLength + 4 + 4 + locationidpayload.Header.PayloadLength + 4 + feedbacknotchsum];
            // BitConverter writes a bool as a single byte, hence the one-byte advance.
            BitConverter.GetBytes(_FeedbackControl.SuccessStatus).CopyTo(packet.Payload.Payload,index);
            index += 1;
            BitConverter.GetBytes(_FeedbackControl.ID).CopyTo(packet.Payload.Payload,index);
            index += 4;
            BitConverter.GetBytes(_FeedbackControl.Query).CopyTo(packet.Payload.Payload,index);
            index += 1;
            C1Packet.PayloadToByteArray(messagepayload).CopyTo(packet.Payload.Payload,index);
            index += messagepayload.Header.PayloadLength;
            packet.Payload.Payload[index++] = _FeedbackControl.FeedbackCommand;
            C1Packet.PayloadToByteArray(groupnamepayload).CopyTo(packet.Payload.Payload,index);
            index += groupnamepayload.Header.PayloadLength;
            BitConverter.GetBytes(_FeedbackControl.GroupID).CopyTo(packet.Payload.Payload,index);
            index += 4;
            BitConverter.GetBytes(_FeedbackControl.GroupType).CopyTo(packet.Payload.Payload,index);
            index += 4;
            C1Packet.PayloadToByteArray(locationidpayload).CopyTo(packet.Payload.Payload,index);
            index += locationidpayload.Header.PayloadLength;
            // The count is written before the notch payloads so the reader knows how many to
            // parse.
            BitConverter.GetBytes(_FeedbackNotchCount).CopyTo(packet.Payload.Payload, index);
            index += 4;
            for (int i = 0; i < feedbacknotchpayload.Length; i++)
            {
                C1Packet.PayloadToByteArray(feedbacknotchpayload[i]).CopyTo(packet.Payload.Payload, index);
                index += feedbacknotchpayload[i].Header.PayloadLength;
            }
            // This runs last because the packet's overall length depends on the finished payload
            // array.
            C1Packet.CalculatePacketLength(ref packet);
            return packet;
        }

        /// <summary>
        /// Reads the fields in exactly the order GetPacketData writes them, advancing index past
        /// each one; ByteArrayToPayload advances it by ref for nested payloads. Values go through
        /// the setters, so an invalid one is ignored rather than failing the parse. Returns false
        /// on a wrong payload type, on any exception (such as reading past the end of a short
        /// buffer), on an oversized notch count, or on a notch that fails to load. Fields assigned
        /// before the failure keep their new values.
        /// </summary>
        public virtual Boolean SetPacketData(C1Packet.SPacket packet)
        {
            Boolean retvalue = true;
            if (packet.Payload.Header.PayloadType == 43)
            {
                try
                {
                    UInt32 index = 0;
                    SuccessStatus = BitConverter.ToBoolean(packet.Payload.Payload, (int)index);
                    index += 1;
                    ID = BitConverter.ToUInt32(packet.Payload.Payload, (int)index);
                    index += 4;
                    Query = BitConverter.ToBoolean(packet.Payload.Payload, (int)index);
                    index += 1;
                    C1Packet.SPayload payload = C1Packet.ByteArrayToPayload(packet.Payload.Payload, ref index);
                    // Strings are decoded as UTF-8 from the nested payload's bytes.
                    Message = System.Text.Encoding.UTF8.GetString(payload.Payload);
                    FeedbackCommand = packet.Payload.Payload[index++];
                    C1Packet.SPayload payload_1 = C1Packet.ByteArrayToPayload(packet.Payload.Payload, ref index);
                    GroupName = System.Text.Encoding.UTF8.GetString(payload_1.Payload);
                    GroupID = BitConverter.ToUInt32(packet.Payload.Payload, (int)index);
                    index += 4;
                    GroupType = BitConverter.ToUInt32(packet.Payload.Payload, (int)index);
                    index += 4;
                    C1Packet.SPayload payload_2 = C1Packet.ByteArrayToPayload(packet.Payload.Payload, ref index);
                    // The result of LocationID.SetPayloadData is not checked, so a location that
                    // fails to load does not change the return value.
                    LocationID.SetPayloadData(payload_2, false, true);
                    UInt32 feedbacknotchcount = BitConverter.ToUInt32(packet.Payload.Payload, (int)index);
                    index += 4;
                    // A count larger than the bytes remaining after the count field is rejected
                    // before anything is allocated, which keeps the array size within the buffer
                    // length. The existing notches stay untouched.
                    if (feedbacknotchcount > (UInt32)packet.Payload.Payload.Length - index)
                    {
                        retvalue = false;
                    }
                    else
                    {
                        _FeedbackNotchCount = feedbacknotchcount;
                        // Assigned straight to the field, bypassing the setter, because the count
                        // has already been set.
                        _FeedbackNotch = new CFeedbackNotch[_FeedbackNotchCount];
                        for (int i = 0; i < (int)_FeedbackNotchCount; i++)
                        {
                            C1Packet.SPayload payload_3 = C1Packet.ByteArrayToPayload(packet.Payload.Payload, ref index);
                            FeedbackNotch[i] = new CFeedbackNotch();
                            if (!FeedbackNotch[i].SetPayloadData(payload_3, false, true))
                            {
                                // Stopping here leaves the earlier notches loaded and the later
                                // slots null.
                                retvalue = false;
                                break;
                            }
                        }
                    }
                }
                catch
                {
                    retvalue = false;
                }
            }
            else
            {
                retvalue = false;
            }
            return retvalue;
        }

        /// <summary>
        /// Builds one element named "FeedbackControl", or name + "_FeedbackControl" (name "Parent"
        /// gives "Parent_FeedbackControl"). It holds the scalars and the notch count as attributes,
        /// with LocationID and a FeedbackNotch list as children, and is then appended to rootNode.
        /// The element is added only after every child succeeds, so a failure leaves rootNode
        /// unchanged. Exceptions give false.
        /// </summary>
        public virtual Boolean ToXml(ref XElement rootNode, string name = "", uint index = 0)
        {
            Boolean successful = true;
            try
            {
                XElement currentNode = new XElement((name == "" ? "FeedbackControl" : name + "_FeedbackControl"));
                // XmlArrayIndex lets a parent list put this element back in the right array slot
                // when reading.
                currentNode.SetAttributeValue("XmlArrayIndex", index);
                currentNode.SetAttributeValue("SuccessStatus", _FeedbackControl.SuccessStatus);
                currentNode.SetAttributeValue("ID", _FeedbackControl.ID);
                currentNode.SetAttributeValue("Query", _FeedbackControl.Query);
                currentNode.SetAttributeValue("Message", _FeedbackControl.Message);
                currentNode.SetAttributeValue("FeedbackCommand", _FeedbackControl.FeedbackCommand);
                currentNode.SetAttributeValue("GroupName", _FeedbackControl.GroupName);
                currentNode.SetAttributeValue("GroupID", _FeedbackControl.GroupID);
                currentNode.SetAttributeValue("GroupType", _FeedbackControl.GroupType);
                // Unknown attributes are written after the known ones. SetAttributeValue replaces
                // on a name clash, so an unknown attribute with a known name would overwrite that
                // value.
                foreach (XAttribute attribute in _UnknownAttributes)
                {
                    currentNode.SetAttributeValue(attribute.Name, attribute.Value);
                }
                successful = LocationID.ToXml(ref currentNode, "LocationID", 0);
                if (!successful)
                {
                    return successful;
                }
                // Written as an attribute so FromXml knows the array size before it reaches the
                // list element.
                currentNode.SetAttributeValue("_FeedbackNotchCount", _FeedbackNotchCount);
                // Each notch goes into this wrapper element, tagged with its position i as
                // XmlArrayIndex.
                XElement FeedbackNotchList = new XElement("FeedbackNotch");
                for (uint i = 0; i < _FeedbackNotchCount; i++)
                {
                    successful = FeedbackNotch[i].ToXml(ref FeedbackNotchList, "FeedbackNotch", i);
                    if (!successful)
                    {
                        return successful;
                    }
                }
                currentNode.Add(FeedbackNotchList);
                foreach (XElement unknown in _UnknownNodes)
                {
                    currentNode.Add(unknown);
                }
                rootNode.Add(currentNode);
            }
            catch
            {
                successful = false;
            }
            return successful;
        }

        /// <summary>
        /// Reads attributes first and child elements second. The order matters because the
        /// _FeedbackNotchCount attribute sizes the notch array before the FeedbackNotch list is
        /// processed. Values go through the setters, so invalid ones are silently ignored, while a
        /// value Convert cannot parse throws a FormatException, which is rethrown after
        /// notifications are turned back on. With sendNotifications false, the per-property events
        /// are suppressed and a single "FeedbackControl" event is raised at the end of a successful
        /// read.
        /// </summary>
        public virtual Boolean FromXml(XElement rootNode, string name = "", bool isCopy = false, bool sendNotifications = true)
        {
            Boolean successful = true;
            UInt32 currentIndex = 0;
            // Cleared so the lists reflect only this element and not earlier reads, which makes
            // ToXml write back exactly what was unknown here.
            _UnknownAttributes.Clear();
            _UnknownNodes.Clear();
            if (!sendNotifications)
            {
                _SendNotification = false;
            }
            try
            {
            foreach (XAttribute attribute in rootNode.Attributes())
            {
                string localName = attribute.Name.LocalName;
                switch (localName)
                {
                    case "SuccessStatus":
                        {
                            SuccessStatus = System.Convert.ToBoolean(attribute.Value);
                        }
                        break;
                    case "ID":
                        {
                            ID = System.Convert.ToUInt32(attribute.Value);
                        }
                        break;
                    case "Query":
                        {
                            Query = System.Convert.ToBoolean(attribute.Value);
                        }
                        break;
                    case "Message":
                        {
                            Message = System.Convert.ToString(attribute.Value);
                        }
                        break;
                    case "FeedbackCommand":
                        {
                            FeedbackCommand = System.Convert.ToByte(attribute.Value);
                        }
                        break;
                    case "GroupName":
                        {
                            GroupName = System.Convert.ToString(attribute.Value);
                        }
                        break;
                    case "GroupID":
                        {
                            GroupID = System.Convert.ToUInt32(attribute.Value);
                        }
                        break;
                    case "GroupType":
                        {
                            GroupType = System.Convert.ToUInt32(attribute.Value);
                        }
                        break;
                    case "_FeedbackNotchCount":
                        {
                            _FeedbackNotchCount = System.Convert.ToUInt32(attribute.Value);
                        }
                        break;
                    case "XmlArrayIndex":
                        {
                            currentIndex = System.Convert.ToUInt32(attribute.Value);
                        }
                        break;
                    default:
                        // Any attribute not handled above is kept for ToXml to write back.
                        _UnknownAttributes.Add(attribute);
                        break;
                }
            }
            foreach (var currentNode in rootNode.Elements())
            {
                XElement currentElement = (XElement)currentNode;

                // This first switch only sorts unrecognised elements into _UnknownNodes; the
                // second switch acts on the known ones.
                switch (currentElement.Name.LocalName)
                {
                    case "LocationID":
                    case "LocationID_LocationID":
                    case "FeedbackNotch":
                    case "FeedbackNotch_FeedbackNotch":
                        //Do Nothing
                        break;
                    default:
                        _UnknownNodes.Add(currentElement);
                        break;
                }
                switch (currentElement.Name.LocalName)
                {
                    case "LocationID":
                    case "LocationID_LocationID":
                        // LocationID is always read with notifications on and isCopy false, unlike
                        // the notches, which receive the caller's flags.
                        successful = this.LocationID.FromXml(currentElement, "", false, true);
                        if (!successful)
                        {
                            // Notifications are turned back on before the early return; the
                            // combined "FeedbackControl" event is not raised on this path.
                            _SendNotification = true;
                            return successful;
                        }
                        break;
                    case "FeedbackNotch":
                    case "FeedbackNotch_FeedbackNotch":
                        // The array is reallocated only when its length differs from the count
                        // read from the attributes. When the lengths match, the existing notches
                        // are updated in place. A fresh array holds nulls, so slots with no
                        // matching child stay null.
                        if (this.FeedbackNotch.Length != _FeedbackNotchCount)
                        {
                            this.FeedbackNotch = new CFeedbackNotch[_FeedbackNotchCount];
                        }
                        foreach (var childNode in currentElement.Elements())
                        {
                            XElement childElement = (XElement)childNode;
                            switch (childElement.Name.LocalName)
                            {
                                case "FeedbackNotch":
                                case "FeedbackNotch_FeedbackNotch":
                                    // The child's own XmlArrayIndex picks the slot, so children
                                    // may appear in any order: XmlArrayIndex="1" fills
                                    // FeedbackNotch[1]. A missing attribute or an index past the
                                    // array's end throws, and the exception is rethrown below.
                                    currentIndex = Convert.ToUInt32(childElement.Attributes("XmlArrayIndex").FirstOrDefault().Value);
                                    if (this.FeedbackNotch[currentIndex] == null)
                                    {
                                        this.FeedbackNotch[currentIndex] = new CFeedbackNotch();
                                    }
                                    successful = this.FeedbackNotch[currentIndex].FromXml(childElement, "", isCopy, sendNotifications);
                                    if (!successful)
                                    {
                                        _SendNotification = true;
                                        return successful;
                                    }
                                    break;
                                default:
                                    _UnknownNodes.Add(childElement);
                                    break;
                            }
                        }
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
                // Rethrows the original exception after setting the flag again, so a failed parse
                // never leaves notifications disabled.
                throw;
            }
            if (!sendNotifications)
            {
                _SendNotification = true;
                // One event stands in for all the per-property events suppressed during the read.
                this.OnPropertyChanged("FeedbackControl");
            }
            return successful;
        }


        protected bool IsValidSuccessStatus(Boolean successstatus)
        {
            bool valid = true;
            return valid;
        }
        protected bool IsValidID(UInt32 id)
        {
            bool valid = true;
            if (id < 0 ||
                id > UInt32.MaxValue)
            {
                valid = false;
            }
            else if ((((id - 0) % 1) != 0) &&
                id != UInt32.MaxValue)
            {
                valid = false;
            }
            return valid;
        }
        protected bool IsValidQuery(Boolean query)
        {
            bool valid = true;
            return valid;
        }
        /// <summary>
        /// Accepts non-null strings of 0 to 256 characters, counted as String.Length (UTF-16 code
        /// units), not bytes. An empty string is valid.
        /// </summary>
        protected bool IsValidMessage(String message)
        {
            bool valid = true;
            if (message == null ||
                message.Length < 0 ||
                message.Length > 256)
            {
                valid = false;
            }
            return valid;
        }
        /// <summary>
        /// Accepts 1 through 255; only 0 is rejected.
        /// </summary>
        protected bool IsValidFeedbackCommand(Byte feedbackcommand)
        {
            bool valid = true;
            if (feedbackcommand < 1 ||
                feedbackcommand > 255)
            {
                valid = false;
            }
            else if ((((feedbackcommand - 1) % 1) != 0) &&
                feedbackcommand != 255)
            {
                valid = false;
            }
            return valid;
        }
        protected bool IsValidGroupName(String groupname)
        {
            bool valid = true;
            if (groupname == null ||
                groupname.Length < 0 ||
                groupname.Length > 256)
            {
                valid = false;
            }
            return valid;
        }
        protected bool IsValidGroupID(UInt32 groupid)
        {
            bool valid = true;
            if (groupid < 0 ||
                groupid > UInt32.MaxValue)
            {
                valid = false;
            }
            else if ((((groupid - 0) % 1) != 0) &&
                groupid != UInt32.MaxValue)
            {
                valid = false;
            }
            return valid;
        }
        protected bool IsValidGroupType(UInt32 grouptype)
        {
            bool valid = true;
            if (grouptype < 0 ||
                grouptype > UInt32.MaxValue)
            {
                valid = false;
            }
            else if ((((grouptype - 0) % 1) != 0) &&
                grouptype != UInt32.MaxValue)
            {
                valid = false;
            }
            return valid;
        }
        /// <summary>
        /// Rebuilds the notch array with _FeedbackNotchCount entries, each a default
        /// CFeedbackNotch, and discards the previous array.
        /// </summary>
        void SetFeedbackNotchArray()
        {
            _FeedbackNotch = new CFeedbackNotch[_FeedbackNotchCount];
            for (int i = 0; i < _FeedbackNotchCount; i++)
            {
                _FeedbackNotch[i] = new CFeedbackNotch();
            }
        }
        public Boolean LocationIDEquals(CLocationID other)
        {
            return this._LocationID.Equals(other);
        }
        /// <summary>
        /// Arrays of different length are unequal, and two empty arrays are equal. Otherwise the
        /// elements are compared pairwise in order, and the first mismatch ends the loop.
        /// </summary>
        public Boolean FeedbackNotchEquals(CFeedbackNotch[] other)
        {
            bool valid = true;
            if (this._FeedbackNotch.Length != other.Length)
            {
                return false;
            }
            for (int i = 0; i < other.Length; i++)
            {
                valid = _FeedbackNotch[i].Equals(other[i]);
                if (valid == false)
                {
                    break;
                }
            }
            return valid;
        }

        public virtual event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises the event only when there is a subscriber and FromXml is not suppressing
        /// notifications. The event carries just the property name.
        /// </summary>
        protected virtual void OnPropertyChanged(string name)
        {
            if (PropertyChanged != null && _SendNotification)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }
    }
}
