/*
 * Represents a get-value protocol command. Its fields live in one private struct and are exposed
 * through properties that validate values and raise change notifications. The data moves three
 * ways: GetPacketData packs the fields into a binary payload in a fixed order, SetPacketData and
 * the byte-array constructor read that order back, and ToXml/FromXml map most fields to XML
 * attributes with a nested LocationID element. Setters drop any value their validator rejects
 * without raising an error. ValueArrayLength must therefore be set before ValueArray, because the
 * array check compares against the stored length. XML attributes and child elements the class does
 * not recognize are kept and written back out.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml.Linq;
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace RmrProtocol_V10
{
    public class CGetValue : IRCommand, INotifyPropertyChanged
    {
        /// <summary>
        /// Backing store for every field except LocationID. The properties read and write it, while
        /// Equals, GetHashCode, GetPacketData and ToXml read its fields directly without going
        /// through the setters.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Auto)]
        private struct SGetValue
        {
               public bool SuccessStatus;
               public uint ID;
               public uint PropertyID;
               public byte PropertyTypeID;
               /// <summary>
               /// Whenever it is set through the Message property, it is never null and holds at
               /// most 256 characters, because IsValidMessage rejects anything else.
               /// </summary>
               public string Message;
               public ushort PropertyIndex;
               /// <summary>
               /// Upper bound for ValueArray's length, capped at 20971520. The ValueArray setter
               /// refuses an array longer than this stored value.
               /// </summary>
               public uint ValueArrayLength;
               public byte[] ValueArray;
               /// <summary>
               /// Left out of Equals, GetHashCode, IsValid and the packet layout. Only ToXml writes
               /// it, as a child element.
               /// </summary>
               public XElement XValueArray;
               public uint GroupID;
               public uint GroupType;
        }
        private SGetValue _GetValue;
        /// <summary>
        /// Kept outside the struct. It is serialized as its own sub-payload and its own XML
        /// element, and it exists from construction so SetDefaultValues can reset it in place.
        /// </summary>
        private CLocationID _LocationID = new CLocationID();

        /// <summary>
        /// Filled by FromXml with child elements it does not recognize and re-added by ToXml, so an
        /// XML round trip keeps them.
        /// </summary>
        protected List<XElement> _UnknownNodes = new List<XElement>();
        /// <summary>
        /// Attributes FromXml does not recognize. ToXml writes them back after the known
        /// attributes.
        /// </summary>
        protected List<XAttribute> _UnknownAttributes = new List<XAttribute>();
        /// <summary>
        /// While false, OnPropertyChanged raises nothing. FromXml clears it for the duration of a
        /// load when the caller asks for no notifications.
        /// </summary>
        private bool _SendNotification = true;

        public CGetValue()
        {
               // These struct fields are assigned directly, bypassing validation and notification,
               // before SetDefaultValues runs every field through its setter.
               _GetValue.Message = String.Empty;
               _GetValue.ValueArrayLength = 0;
               _GetValue.ValueArray = new Byte[_GetValue.ValueArrayLength];
            SetDefaultValues();
        }

        /// <summary>
        /// Copy constructor. SetValues gives the new instance its own ValueArray and its own
        /// LocationID object rather than sharing the source's.
        /// </summary>
        public CGetValue(CGetValue getvalue) :
            this()
        {
            SetValues(getvalue);
        }

        /// <summary>
        /// The bool returned by SetPacketData is dropped. A packet of another payload type
        /// therefore yields an instance still holding default values.
        /// </summary>
        public CGetValue(C1Packet.SPacket packet) :
            this()
        {
            SetPacketData(packet);
        }

        /// <summary>
        /// Parses one packet from the start of data, then reads its payload. A failure is not
        /// reported: fields read before the failure keep their new values and the rest stay at
        /// their defaults.
        /// </summary>
        public CGetValue(Byte[] data) :
            this()
        {
            uint index = 0;
            C1Packet.SPacket packet = C1Packet.ByteArrayToPacket(data, ref index);
            SetPacketData(packet);
        }
        ~CGetValue()
        {
        }

        public bool SuccessStatus
        {
            get { return _GetValue.SuccessStatus; }
            set
            {
                

                    var suc = value;

                

                // A rejected value is dropped without an exception; the old value stays and no
                // PropertyChanged is raised. Every validated setter below follows the same
                // pattern.
                if (IsValidSuccessStatus(suc))
                {
                    _GetValue.SuccessStatus = suc;
                       OnPropertyChanged("SuccessStatus");
                }
            }
        }

        public uint ID
        {
            get { return _GetValue.ID; }
            set
            {
                

                    UInt32 cid= value;

                   if (cid > UInt32.MaxValue) 
                       cid = UInt32.MaxValue;
                   if (cid < 0) 
                       cid = 0;

                

                if (IsValidID(cid))
                {
                    _GetValue.ID = cid;
                       OnPropertyChanged("ID");
                }
            }
        }


        public uint PropertyID
        {
            get { return _GetValue.PropertyID; }
            set
            {
                

                    UInt32 pid= value;

                   if (pid > UInt32.MaxValue) 
                       pid = UInt32.MaxValue;
                   if (pid < 0) 
                       pid = 0;

                

                if (IsValidPropertyID(pid))
                {
                    _GetValue.PropertyID = pid;
                       OnPropertyChanged("PropertyID");
                }
            }
        }


        public byte PropertyTypeID
        {
            get { return _GetValue.PropertyTypeID; }
            set
            {
                

                    byte setit= value;

                    if (setit > 255) 
                       setit = 255;
                   if (setit < 0) 
                       setit = 0;

                

                if (IsValidPropertyTypeID(setit))
                {
                    _GetValue.PropertyTypeID = setit;
                       OnPropertyChanged("PropertyTypeID");
                }
            }
        }


        public string Message
        {
            get { return _GetValue.Message; }
            set
            {
                

                    var msg = value;

                

                if (IsValidMessage(msg))
                {
                    _GetValue.Message = msg;
                       OnPropertyChanged("Message");
                }
            }
        }


        public ushort PropertyIndex
        {
            get { return _GetValue.PropertyIndex; }
            set
            {
                

                    UInt16 p_Index= value;

                   if (p_Index > 65535) 
                       p_Index = 65535;
                   if (p_Index < 0) 
                       p_Index = 0;

                

                if (IsValidPropertyIndex(p_Index))
                {
                    _GetValue.PropertyIndex = p_Index;
                       OnPropertyChanged("PropertyIndex");
                }
            }
        }


        public uint ValueArrayLength
        {
            get { return _GetValue.ValueArrayLength; }
            set
            {
                

                    UInt32 v_ArrayLength= value;

                   // Lengths above 20971520 are clamped to 20971520 rather than rejected. Lowering
                   // the length does not trim an array that is already stored.
                   if (v_ArrayLength > 20971520) 
                       v_ArrayLength = 20971520;
                   if (v_ArrayLength < 0) 
                       v_ArrayLength = 0;

                

                if (IsValidValueArrayLength(v_ArrayLength))
                {
                    _GetValue.ValueArrayLength = v_ArrayLength;
                       OnPropertyChanged("ValueArrayLength");
                }
            }
        }


        public byte[] ValueArray
        {
            get { return _GetValue.ValueArray; }
            set
            {
                

                    var v_Array= value;

                

                // Arrays longer than the stored ValueArrayLength are refused. For example, with
                // ValueArrayLength 4, a 6-byte array is ignored while a 3-byte array is stored.
                if (IsValidValueArray(v_Array))
                {
                    _GetValue.ValueArray = v_Array;
                       OnPropertyChanged("ValueArray");
                }
            }
        }


        public XElement XValueArray
        {
            get { return _GetValue.XValueArray; }
            set
            {
               // Not validated: any element, including null, is stored. ToXml skips the child
               // element when this is null.
               _GetValue.XValueArray = value;
               OnPropertyChanged("XValueArray");
            }
        }


        public uint GroupID
        {
            get { return _GetValue.GroupID; }
            set
            {
                

                    UInt32 groupid= value;

                   if (groupid > UInt32.MaxValue) 
                       groupid = UInt32.MaxValue;
                   if (groupid < 0) 
                       groupid = 0;

                

                if (IsValidGroupID(groupid))
                {
                    _GetValue.GroupID = groupid;
                       OnPropertyChanged("GroupID");
                }
            }
        }


        public uint GroupType
        {
            get { return _GetValue.GroupType; }
            set
            {
                

                    UInt32 grouptype= value;

                   if (grouptype > UInt32.MaxValue) 
                       grouptype = UInt32.MaxValue;
                   if (grouptype < 0) 
                       grouptype = 0;

                

                if (IsValidGroupType(grouptype))
                {
                    _GetValue.GroupType = grouptype;
                       OnPropertyChanged("GroupType");
                }
            }
        }


        public CLocationID LocationID
        {
            get { return _LocationID; }
            set 
            {
                // Raises no PropertyChanged and stores the reference as given, so the caller and
                // this instance share the same CLocationID.
                _LocationID = value;
            }
        }


        /// <summary>
        /// Resets each field through its setter, so each raises PropertyChanged when notifications
        /// are on. ValueArrayLength goes to 0 before the empty array is assigned so the array check
        /// accepts it. XValueArray is not reset, and LocationID is reset in place rather than
        /// replaced.
        /// </summary>
        public virtual void SetDefaultValues()
        {
               SuccessStatus = false;
               ID = 0;
               PropertyID = 0;
               PropertyTypeID = 0;
               Message = "";
               PropertyIndex = 0;
               ValueArrayLength = 0;
               ValueArray = new byte[0];
               GroupID = 0;
               GroupType = 0;
               LocationID.SetDefaultValues();
        }

        /// <summary>
        /// Copies field by field through this instance's setters, so its own validation and
        /// notifications apply. The length is copied before the bytes. XValueArray and the unknown
        /// XML attributes and nodes are not copied.
        /// </summary>
        public void SetValues(CGetValue getvalue)
        {
               SuccessStatus = getvalue.SuccessStatus;
               ID = getvalue.ID;
               PropertyID = getvalue.PropertyID;
               PropertyTypeID = getvalue.PropertyTypeID;
               Message = getvalue.Message;
               PropertyIndex = getvalue.PropertyIndex;
               ValueArrayLength = getvalue.ValueArrayLength;
               // Assigns the struct field directly, skipping IsValidValueArray and raising no
               // ValueArray notification. The getter on the next line returns this new array, so
               // the bytes land in this instance's own buffer.
               _GetValue.ValueArray = new byte[getvalue.ValueArray.Length];
               getvalue.ValueArray.CopyTo(ValueArray, 0);
               GroupID = getvalue.GroupID;
               GroupType = getvalue.GroupType;
            // Builds a new CLocationID from the source's instead of sharing the source's
            // reference.
            LocationID = new CLocationID(getvalue.LocationID);
        }

        /// <summary>
        /// Two instances are equal when these fields, the bytes of ValueArray and LocationID match.
        /// XValueArray is not compared.
        /// </summary>
        public override bool Equals(object other)
        {
            // Null and any object that is not a CGetValue compare unequal. The is-check also
            // admits subclasses.
            if (!(other is CGetValue))
                return false;
            return
                this._GetValue.SuccessStatus == ((CGetValue)other)._GetValue.SuccessStatus &&
                this._GetValue.ID == ((CGetValue)other)._GetValue.ID &&
                this._GetValue.PropertyID == ((CGetValue)other)._GetValue.PropertyID &&
                this._GetValue.PropertyTypeID == ((CGetValue)other)._GetValue.PropertyTypeID &&
                this._GetValue.Message == ((CGetValue)other)._GetValue.Message &&
                this._GetValue.PropertyIndex == ((CGetValue)other)._GetValue.PropertyIndex &&
                this._GetValue.ValueArrayLength == ((CGetValue)other)._GetValue.ValueArrayLength &&
                System.Linq.Enumerable.SequenceEqual(this._GetValue.ValueArray, ((CGetValue)other)._GetValue.ValueArray) &&
                this._GetValue.GroupID == ((CGetValue)other)._GetValue.GroupID &&
                this._GetValue.GroupType == ((CGetValue)other)._GetValue.GroupType &&
                this._LocationID.Equals(((CGetValue)other)._LocationID);
        }

        /// <summary>
        /// Combines the same scalar fields Equals compares but leaves out ValueArray, XValueArray
        /// and LocationID, so instances Equals treats as equal still get equal hashes. Example:
        /// with SuccessStatus true, 17*31+1 = 528; with ID 5, 528*31+5 = 16373.
        /// </summary>
        public override int GetHashCode()
        {
            // Lets the multiplications wrap around on overflow instead of throwing in a checked
            // build.
            unchecked
            {
                int hash = 17;
                hash = hash * 31 + _GetValue.SuccessStatus.GetHashCode();
                hash = hash * 31 + _GetValue.ID.GetHashCode();
                hash = hash * 31 + _GetValue.PropertyID.GetHashCode();
                hash = hash * 31 + _GetValue.PropertyTypeID.GetHashCode();
                hash = hash * 31 + (_GetValue.Message == null ? 0 : _GetValue.Message.GetHashCode());
                hash = hash * 31 + _GetValue.PropertyIndex.GetHashCode();
                hash = hash * 31 + _GetValue.ValueArrayLength.GetHashCode();
                hash = hash * 31 + _GetValue.GroupID.GetHashCode();
                hash = hash * 31 + _GetValue.GroupType.GetHashCode();
                return hash;
            }
        }

        /// <summary>
        /// Runs each field's validator against the stored struct values. LocationID and XValueArray
        /// are not checked, and the ValueArray check still depends on the stored ValueArrayLength.
        /// </summary>
        public virtual bool IsValid()
        {
            return IsValidSuccessStatus(_GetValue.SuccessStatus) &&
                IsValidID(_GetValue.ID) &&
                IsValidPropertyID(_GetValue.PropertyID) &&
                IsValidPropertyTypeID(_GetValue.PropertyTypeID) &&
                IsValidMessage(_GetValue.Message) &&
                IsValidPropertyIndex(_GetValue.PropertyIndex) &&
                IsValidValueArrayLength(_GetValue.ValueArrayLength) &&
                IsValidValueArray(_GetValue.ValueArray) &&
                IsValidGroupID(_GetValue.GroupID) &&
                IsValidGroupType(_GetValue.GroupType);
        }
        /// <summary>
        /// The same type code GetPacketData stamps into the packet and SetPacketData requires
        /// before reading.
        /// </summary>
        public Constants.EPayloadType PayloadType
        {
            get { return Constants.EPayloadType.GetValue; }
        }
        /// <summary>
        /// Payload layout, in order: SuccessStatus (1 byte), ID (4), PropertyID (4), PropertyTypeID
        /// (1), Message sub-payload, PropertyIndex (2), ValueArrayLength (4), ValueArray
        /// sub-payload, GroupID (4), GroupType (4), LocationID sub-payload. Numbers are written
        /// with BitConverter, so they follow the host's byte order, and the reader must use the
        /// same order.
        /// </summary>
        public virtual C1Packet.SPacket GetPacketData()
        {
            C1Packet.SPacket packet;
            C1Packet.InitPacket(out packet, (Byte)Constants.EPayloadType.GetValue, 9);

            //Create Payload for Message from String
            C1Packet.SPayload v_Message= C1Packet.CreateStringPayload(this._GetValue.Message, 0);


             //Now Create Payload for ValueArray
             C1Packet.SPayload v_ValueArray;
             // ValueArray travels in its own sub-payload whose header carries its size. The reader
             // takes the array length from that header, not from the separate ValueArrayLength
             // field.
             C1Packet.InitPayload(out v_ValueArray, 9, 1);
            v_ValueArray.Payload = this._GetValue.ValueArray;
             C1Packet.CalculatePayloadLength(ref v_ValueArray);

             //Payload for locationid
            C1Packet.SPayload v_LocationID;
            this._LocationID.GetPayloadData(out v_LocationID);
            

             UInt32 index = 0;
             // The buffer size is the fixed-width fields (1+4+4+1+2+4+4+4 = 24 bytes) plus the
             // three sub-payload lengths. For example, sub-payload lengths 10, 6 and 20 give a
             // 60-byte buffer.
             UInt32 pLength = 1 + 
                              4 + 
                              4 + 
                              1 + 
                              v_Message.Header.PayloadLength + 
                              2 + 
                              4 + 
                              v_ValueArray.Header.PayloadLength + 
                              4 + 
                              4 + 
                              v_LocationID.Header.PayloadLength;
            
             packet.Payload.Payload = new Byte[pLength];

            // BitConverter.GetBytes on a bool yields a single byte, 1 or 0, which matches the
            // one-byte step that follows.
            BitConverter.GetBytes(this._GetValue.SuccessStatus).CopyTo(packet.Payload.Payload, index);
            index += 1;
             BitConverter.GetBytes(this._GetValue.ID).CopyTo(packet.Payload.Payload, index);
             index += 4;
             BitConverter.GetBytes(this._GetValue.PropertyID).CopyTo(packet.Payload.Payload, index);
             index += 4;

             packet.Payload.Payload[index] = this._GetValue.PropertyTypeID;
             index += 1;

             C1Packet.PayloadToByteArray(v_Message).CopyTo(packet.Payload.Payload, index);
             // The index advances by the header's PayloadLength, so that value must equal the byte
             // count PayloadToByteArray writes. Otherwise later fields would overlap or leave
             // gaps.
             index += v_Message.Header.PayloadLength;

             BitConverter.GetBytes(this._GetValue.PropertyIndex).CopyTo(packet.Payload.Payload, index);
             index += 2;
             BitConverter.GetBytes(this._GetValue.ValueArrayLength).CopyTo(packet.Payload.Payload, index);
             index += 4;
             C1Packet.PayloadToByteArray(v_ValueArray).CopyTo(packet.Payload.Payload, index);
             index += v_ValueArray.Header.PayloadLength;
             BitConverter.GetBytes(this._GetValue.GroupID).CopyTo(packet.Payload.Payload, index);
             index += 4;
             BitConverter.GetBytes(this._GetValue.GroupType).CopyTo(packet.Payload.Payload, index);
             index += 4;

            C1Packet.PayloadToByteArray(v_LocationID).CopyTo(packet.Payload.Payload, index);
            index += v_LocationID.Header.PayloadLength;

            //Finally when you are all done calculate the length of the packet

            C1Packet.CalculatePacketLength(ref packet);
            return packet;
        }
        /// <summary>
        /// Reads the fields back in the order GetPacketData writes them, going through the setters
        /// so validation and notifications apply. A different payload type returns false without
        /// touching any field. Any exception while reading, such as a payload too short for
        /// BitConverter, returns false, and fields read before it keep their new values.
        /// </summary>
        public virtual bool SetPacketData(C1Packet.SPacket packet)
        {
            var retValue = true;

            if (packet.Payload.Header.PayloadType == (byte)Constants.EPayloadType.GetValue)
            {
                try
                {

                    uint pIndex = 0;
                       // BitConverter.ToBoolean treats any nonzero byte as true.
                       SuccessStatus = BitConverter.ToBoolean(packet.Payload.Payload, (int)pIndex);
                       pIndex += 1;
                       ID = ((BitConverter.ToUInt32(packet.Payload.Payload, (int)pIndex)));
                       pIndex += 4;
                       PropertyID = ((BitConverter.ToUInt32(packet.Payload.Payload, (int)pIndex)));
                       pIndex += 4;
                       PropertyTypeID = packet.Payload.Payload[pIndex];
                       pIndex += 1;

                       // ByteArrayToPayload moves pIndex past the whole sub-payload itself, while
                       // the fixed-width reads advance pIndex by hand.
                       C1Packet.SPayload v_Message = C1Packet.ByteArrayToPayload(packet.Payload.Payload, ref pIndex);

                       // Decoded as UTF-8. A decoded string longer than 256 characters is rejected
                       // by the Message setter, and the old Message stays.
                       Message = Encoding.UTF8.GetString(v_Message.Payload);

                       PropertyIndex = BitConverter.ToUInt16(packet.Payload.Payload, (int)pIndex);
                       pIndex += 2;
                       // The wire value is read here, but the stored length is overwritten once
                       // the actual sub-payload size is known.
                       ValueArrayLength = BitConverter.ToUInt32(packet.Payload.Payload, (int)pIndex);
                       pIndex += 4;

                       C1Packet.SPayload v_ValueArray = C1Packet.ByteArrayToPayload(packet.Payload.Payload, ref pIndex);
                       // The stored length is set to the sub-payload's real size before ValueArray
                       // is assigned, so the array check passes. A header value of 10 with 8 bytes
                       // present ends as length 8. Above 20971520 the length clamps and the array
                       // is refused, keeping the old one.
                       ValueArrayLength = (UInt32)v_ValueArray.Payload.Length;
                       ValueArray = v_ValueArray.Payload;

                       GroupID = BitConverter.ToUInt32(packet.Payload.Payload, (int)pIndex);
                       pIndex += 4;
                       GroupType = BitConverter.ToUInt32(packet.Payload.Payload, (int)pIndex);
                       pIndex += 4;

                    C1Packet.SPayload v_LocationID; 
                    v_LocationID = C1Packet.ByteArrayToPayload(packet.Payload.Payload, ref pIndex);
                    // LocationID is updated in place by its own parser rather than replaced.
                    LocationID.SetPayloadData(v_LocationID, false, true);
                }
                catch
                {
                    retValue = false;
                }
            }
            else
            {
                retValue = false;
            }

            return retValue;
        }


        /// <summary>
        /// Appends one element to rootNode, named "GetValue" or name + "_GetValue", with scalar
        /// fields as attributes, ValueArray as Base64 and index as XmlArrayIndex. Returns false on
        /// any exception or when LocationID.ToXml fails; rootNode then gets nothing, because the
        /// element is only added at the end.
        /// </summary>
        public virtual bool ToXml(ref XElement rootNode, string name = "", uint index = 0)
        {
            var retValue = true;

            try
            {
                // For example, name "Item" gives the element name "Item_GetValue".
                var structRootNode = new XElement((name == "" ? "GetValue" : name + "_GetValue"));

                structRootNode.SetAttributeValue("XmlArrayIndex", index);
                structRootNode.SetAttributeValue("SuccessStatus", this._GetValue.SuccessStatus);
                 structRootNode.SetAttributeValue("ID", this._GetValue.ID);
                 structRootNode.SetAttributeValue("PropertyID", this._GetValue.PropertyID);
                 structRootNode.SetAttributeValue("PropertyTypeID", this._GetValue.PropertyTypeID);
                 structRootNode.SetAttributeValue("Message", this._GetValue.Message);
                 structRootNode.SetAttributeValue("PropertyIndex", this._GetValue.PropertyIndex);
                 structRootNode.SetAttributeValue("ValueArrayLength", this._GetValue.ValueArrayLength);
                 structRootNode.SetAttributeValue("ValueArray", Convert.ToBase64String(this._GetValue.ValueArray));
                if (this._GetValue.XValueArray != null)
                {
                      // XValueArray is wrapped in an "XValueArray" child element so the value
                      // element keeps its own name inside it.
                      var xnXValueArray = new XElement("XValueArray");xnXValueArray.Add(this._GetValue.XValueArray);
                      structRootNode.Add(xnXValueArray);
                }
                 structRootNode.SetAttributeValue("GroupID", this._GetValue.GroupID);
                 structRootNode.SetAttributeValue("GroupType", this._GetValue.GroupType);

                //Add any unknown attributes and nodes. 
                foreach (var at in this._UnknownAttributes)
                {
                    // Attributes kept from the last FromXml are written after the known ones.
                    structRootNode.SetAttributeValue(at.Name, at.Value);
                }
                // LocationID adds its own child into structRootNode here, before the unknown child
                // elements are appended.
                retValue = LocationID.ToXml(ref structRootNode, "LocationID");
                if (retValue == false)
                    return retValue;

                foreach (var el in this._UnknownNodes)
                {
                structRootNode.Add(el);
            }
            // Added only after every step has succeeded.
            rootNode.Add(structRootNode);
            }
           catch
           {
                retValue = false;
               return retValue;
            }

            return retValue;


        }
        /// <summary>
        /// Loads fields from rootNode's attributes and element children through the setters, so
        /// rejected values are dropped silently. The unknown lists are cleared first so they hold
        /// only what this element carries. With sendNotifications false, per-field events are held
        /// back and a single "GetValue" event is raised at the end.
        /// </summary>
        public virtual bool FromXml(XElement rootNode, string name = "", bool isCopy = false,
            bool sendNotifications = true)
        {
            var retValue = true;

            this._UnknownAttributes.Clear();
            this._UnknownNodes.Clear();

            // Each exit path below turns notifications back on when this cleared them.
            if (!sendNotifications)
                this._SendNotification = false;
            try
            {

            string currentNode;

            // A malformed number, boolean or Base64 attribute throws to the caller (the catch only
            // turns notifications back on). Fields set before that point keep their new values.
            foreach (var xa in rootNode.Attributes()) { currentNode = xa.Name.LocalName; 
            switch (currentNode)
            {
              case "SuccessStatus":
                     this.SuccessStatus = Convert.ToBoolean(xa.Value);
                break;
              case "ID":
                     this.ID = Convert.ToUInt32(xa.Value);
                break;
              case "PropertyID":
                     this.PropertyID = Convert.ToUInt32(xa.Value);
                break;
              case "PropertyTypeID":
                     this.PropertyTypeID = Convert.ToByte(xa.Value);
                break;
              case "Message":
                     this.Message = Convert.ToString(xa.Value);
                break;
              case "PropertyIndex":
                     this.PropertyIndex = Convert.ToUInt16(xa.Value);
                break;
              case "ValueArrayLength":
                     this.ValueArrayLength = Convert.ToUInt32(xa.Value);
                break;
              case "ValueArray":
                    // The length is set from the decoded size before the array so the array check
                    // accepts it. A ValueArrayLength attribute that comes later in attribute order
                    // replaces that length.
                    var xaValueArray = Convert.FromBase64String(xa.Value);
                    this.ValueArrayLength = (UInt32)xaValueArray.Length;
                     this.ValueArray = xaValueArray;
                break;
              case "GroupID":
                     this.GroupID = Convert.ToUInt32(xa.Value);
                break;
              case "GroupType":
                     this.GroupType = Convert.ToUInt32(xa.Value);
                break;

                // Recognized only so it is not kept as an unknown attribute. ToXml writes its own
                // XmlArrayIndex, and a kept copy would overwrite it. A malformed value still
                // throws.
                case "XmlArrayIndex":
                    var xmlArrayIndex = Convert.ToUInt32(xa.Value);
                    break;
                default:
                    {
                        this._UnknownAttributes.Add(xa);
                        break;
                    }
                
                    
            }
             }

            // Only element children are examined; text and comment nodes are skipped.
            foreach (var xa in rootNode.Nodes()) { 
                if (xa is XElement) { var xe = xa as XElement;  

            currentNode = xe.Name.LocalName;

            switch (currentNode)
            {
              case "LocationID":
              // Both spellings of the LocationID child are accepted.
              case "LocationID_LocationID":
                // LocationID always loads with notifications on. On failure this returns early
                // after restoring the flag, and attributes already applied keep their new values.
                retValue = LocationID.FromXml(xe, "", false, true);
                if (!retValue)
                {
                    if (!sendNotifications)
                        this._SendNotification = true;
                    return retValue;
                }
                break;
                // Any other element, including an "XValueArray" child, goes into _UnknownNodes
                // rather than into a property.
                default:
                    {
                        this._UnknownNodes.Add(xe);
                        break;
                    }
            } } }

            }
            catch
            {
                // Restores the flag before rethrowing so a failed load does not leave
                // notifications switched off.
                if (!sendNotifications)
                    this._SendNotification = true;
                throw;
            }
            if (!sendNotifications)
            {
                this._SendNotification = true;
                // One aggregate event named "GetValue", not a property name, replaces the
                // per-field events held back during the load.
                this.OnPropertyChanged("GetValue");
            }

            return retValue;
        }

        protected bool IsValidSuccessStatus(bool successstatus)
        {
            var retValue = true;
            return retValue;
        }

        protected bool IsValidID(uint id)
        {
            var retValue = true;
            if (id < 0 || id > UInt32.MaxValue)
                retValue = false;
            else if (id % 1 != 0 && id !=UInt32.MaxValue)
                retValue = false;
                    
            return retValue;
        }

        protected bool IsValidPropertyID(uint propertyid)
        {
            var retValue = true;
            if (propertyid < 0 || propertyid > UInt32.MaxValue)
                retValue = false;
            else if (propertyid % 1 != 0 && propertyid !=UInt32.MaxValue)
                retValue = false;
                    
            return retValue;
        }

        protected bool IsValidPropertyTypeID(byte propertytypeid)
        {
            var retValue = true;
            if (propertytypeid < 0 || propertytypeid > 255)
                retValue = false;
            else if (propertytypeid % 1 != 0 && propertytypeid !=255)
                retValue = false;
                    
            return retValue;
        }

        protected bool IsValidMessage(string message)
        {
            var retValue = true;
            // Rejects null and strings over 256 characters. The empty string is accepted.
            if (message == null || message.Length < 0 || message.Length > 256)
                retValue = false;
                    
            return retValue;
        }

        protected bool IsValidPropertyIndex(ushort propertyindex)
        {
            var retValue = true;
            if (propertyindex < 0 || propertyindex > 65535)
                retValue = false;
            else if (propertyindex % 1 != 0 && propertyindex !=65535)
                retValue = false;
                    
            return retValue;
        }

        protected bool IsValidValueArrayLength(uint valuearraylength)
        {
            var retValue = true;
            // Accepts lengths up to and including 20971520.
            if (valuearraylength < 0 || valuearraylength > 20971520)
                retValue = false;
            else if (valuearraylength % 1 != 0 && valuearraylength !=20971520)
                retValue = false;
                    
            return retValue;
        }

        protected bool IsValidValueArray(byte[] valuearray)
        {
            var retValue = true;
            // Compares against the stored length, not the incoming one, which is why callers set
            // ValueArrayLength first. Arrays at or under both limits pass, including an empty
            // array.
            if (valuearray.Length > this._GetValue.ValueArrayLength || valuearray.Length > 20971520)
                retValue = false;
                    
            return retValue;
        }

        protected bool IsValidGroupID(uint groupid)
        {
            var retValue = true;
            if (groupid < 0 || groupid > UInt32.MaxValue)
                retValue = false;
            else if (groupid % 1 != 0 && groupid !=UInt32.MaxValue)
                retValue = false;
                    
            return retValue;
        }

        protected bool IsValidGroupType(uint grouptype)
        {
            var retValue = true;
            if (grouptype < 0 || grouptype > UInt32.MaxValue)
                retValue = false;
            else if (grouptype % 1 != 0 && grouptype !=UInt32.MaxValue)
                retValue = false;
                    
            return retValue;
        }

        public bool LocationIDEquals(CLocationID other)
        {
            // Delegates to CLocationID.Equals with other passed as given.
            return _LocationID.Equals(other);
        }
        #region "ImplementsINotifyPropertyChanged"
        /// <summary>
        /// Raised through OnPropertyChanged with the changed property's name, or "GetValue" after a
        /// quiet FromXml.
        /// </summary>
        public virtual event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string name)
        {
            // Nothing is raised when there are no subscribers or while a quiet FromXml is running.
            if (PropertyChanged != null && this._SendNotification)
                PropertyChanged(this, new PropertyChangedEventArgs(name));
        }
        #endregion
        
    }
}
