/*
 * Holds an IP-address-changed message made of a success flag, a message string and two arrays of
 * CTimpDeviceProps, one for new entries and one for old ones, and converts it between object,
 * binary packet and XML forms. GetPacketData writes the fields into a payload of type 44 in a
 * fixed order, and SetPacketData reads them back in that same order, so the two must change
 * together. ToXml and FromXml save and load the same fields as attributes and child elements, and
 * they carry unrecognised attributes and elements through a load-then-save round trip. The
 * SuccessStatus and Message setters validate a value before storing it and then raise
 * PropertyChanged. FromXml can hold these events back until loading ends. Each array has its own
 * count field, which the array setters and the packet parser set to match the array length.
 */
using System;

using System.ComponentModel;
using System.Collections.Generic;
using System.Xml.Linq;
using System.Text;
using System.Linq;



using System.Runtime.InteropServices;

namespace RmrProtocol_V10
{
	///<summary>IP Address Changed</summary>
    public class CIPAddressChanged : IRCommand, INotifyPropertyChanged
	{
        //-------------------------------------------
        //
        // Field Members
        //
        //-------------------------------------------

        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Auto)]
        private struct SIPAddressChanged
        {
            /// <summary>
            /// Backing storage for the two scalar properties. The getters and setters read and
            /// write these fields in place through _IPAddressChanged.
            /// </summary>
            public Boolean SuccessStatus;
            public String Message;
        }
        /// <summary>
        /// Single instance of the struct that stores SuccessStatus and Message. Equals, IsValid,
        /// GetPacketData and ToXml read it directly, so those reads skip the property getters.
        /// </summary>
        private SIPAddressChanged _IPAddressChanged;

	    /// <summary>
	    /// The count fields below are written as a 4-byte value into the packet and as attributes
	    /// in the XML. ToXml loops on the count, not on the array length, so the two have to match.
	    /// </summary>
	    private CTimpDeviceProps[] _NewTimpDeviceProps;
        private UInt32 _NewTimpDevicePropsCount;
	    private CTimpDeviceProps[] _OldTimpDeviceProps;
        private UInt32 _OldTimpDevicePropsCount;

        /// <summary>
        /// Filled by FromXml with attributes and elements it does not recognise. ToXml writes them
        /// back, so unknown settings survive a load-then-save round trip.
        /// </summary>
        protected List<XElement> _UnknownNodes = new List<XElement>();
        protected List<XAttribute> _UnknownAttributes = new List<XAttribute>();

        /// <summary>
        /// Gate checked by OnPropertyChanged. FromXml sets it to false while loading when asked to
        /// suppress notifications, and sets it back to true afterwards.
        /// </summary>
        private Boolean _SendNotification = true;


        //-------------------------------------------
        //
        // Constructors
        //
        //-------------------------------------------

        ///<summary>
        ///Constructs a new IPAddressChanged object.
        ///</summary>
        public CIPAddressChanged()
        {
            // Written straight into the struct, skipping validation and notification, so that the
            // field is never null before SetDefaultValues runs.
            _IPAddressChanged.Message = String.Empty;
            _NewTimpDevicePropsCount = 0;
            // Starts both arrays empty, not null, so Equals, GetPacketData and the Length-based
            // loops can run on a fresh object.
            _NewTimpDeviceProps = new CTimpDeviceProps[_NewTimpDevicePropsCount];
            _OldTimpDevicePropsCount = 0;
            _OldTimpDeviceProps = new CTimpDeviceProps[_OldTimpDevicePropsCount];
            SetDefaultValues();
        }

        ///<summary>
        ///Constructs a IPAddressChanged object from the specified values.
        ///</summary>  
        public CIPAddressChanged(CIPAddressChanged ipaddresschanged) : this()
        {
            // this() runs first, so defaults are in place before SetValues replaces them with deep
            // copies from the source object.
            SetValues(ipaddresschanged);
        }

        ///<summary>
        ///Constructs a IPAddressChanged object from the specified packet.
        ///</summary>  
        public CIPAddressChanged(C1Packet.SPacket packet) : this()
        {
            // The Boolean result of SetPacketData is discarded. If the packet is rejected, the
            // object keeps whatever fields were set before parsing stopped, which means defaults
            // when the payload type is wrong.
            SetPacketData(packet);
        }

        ///<summary>
        ///Constructs a IPAddressChanged object from the specified packet.
        ///</summary>  
        public CIPAddressChanged(Byte[] data) : this()
        {
            // Parsing starts at byte 0 of data. ByteArrayToPacket advances tempPos, but the
            // position is not used afterwards.
            UInt32 tempPos = 0;
            var tempPacket = C1Packet.ByteArrayToPacket(data, ref tempPos);
            SetPacketData(tempPacket);
        }

        ///<summary>
        ///Destructor.
        ///</summary>
        ~CIPAddressChanged()
        {

        }

        //-------------------------------------------
        //
        // Properties & indexers
        //
        //-------------------------------------------

        ///<summary>
        ///Gets/sets the Success
        ///</summary>      
        public Boolean SuccessStatus
        {
            get { return _IPAddressChanged.SuccessStatus; }
            set
            {
                // IsValidSuccessStatus accepts every value, so each assignment is stored and
                // raises a notification.
                Boolean SuccessStatus = value;
                if (IsValidSuccessStatus(SuccessStatus))
                {
                    _IPAddressChanged.SuccessStatus = SuccessStatus;
                    OnPropertyChanged("SuccessStatus");
                }
            }
        }

        ///<summary>
        ///Gets/sets the Message
        ///</summary>      
        public String Message
        {
            get { return _IPAddressChanged.Message; }
            set
            {
                String Message = value;
                // An invalid value is dropped silently: the old message stays and no event is
                // raised. For example, a 300-character string is ignored.
                if (IsValidMessage(Message))
                {
                    _IPAddressChanged.Message = Message;
                    OnPropertyChanged("Message");
                }
            }
        }

        ///<summary>
        ///Gets/sets the NewTimpDeviceProps
        ///</summary>
        public CTimpDeviceProps[] NewTimpDeviceProps
        {
            get 
            { 
                return _NewTimpDeviceProps; 
            }
            set
            {
                // Stores the caller's array reference and resets the count from its length. A null
                // value throws at value.Length, before the count changes.
                _NewTimpDeviceProps = value;
                _NewTimpDevicePropsCount = (UInt32)value.Length;
            }
        }

        ///<summary>
        ///Gets/sets the OldTimpDeviceProps
        ///</summary>
        public CTimpDeviceProps[] OldTimpDeviceProps
        {
            get 
            { 
                return _OldTimpDeviceProps; 
            }
            set
            {
                // Same rule as NewTimpDeviceProps: the reference is shared with the caller, and
                // the count follows the length.
                _OldTimpDeviceProps = value;
                _OldTimpDevicePropsCount = (UInt32)value.Length;
            }
        }
        //-------------------------------------------
        //
        // Public Methods
        //
        //-------------------------------------------

        ///<summary>
        ///Set all class members to their default values.
        ///</summary>
        public virtual void SetDefaultValues()
        {
            // Goes through the property setters, so PropertyChanged fires for both fields if a
            // handler is attached.
            SuccessStatus = false;
            Message = "";

            // With the count at zero, each array is empty and the loops that follow create no
            // entries. A larger count would give entries IDs 0, 1, 2 and so on.
            _NewTimpDevicePropsCount = 0;
            NewTimpDeviceProps = new CTimpDeviceProps[_NewTimpDevicePropsCount];
            for (Int32 i = 0; i < _NewTimpDeviceProps.Length; i++)
            {
                NewTimpDeviceProps[i] = new CTimpDeviceProps();
                NewTimpDeviceProps[i].ID = (UInt32)i;
            }

            _OldTimpDevicePropsCount = 0;
            OldTimpDeviceProps = new CTimpDeviceProps[_OldTimpDevicePropsCount];
            for (Int32 i = 0; i < _OldTimpDeviceProps.Length; i++)
            {
                OldTimpDeviceProps[i] = new CTimpDeviceProps();
                OldTimpDeviceProps[i].ID = (UInt32)i;
            }
        }

        ///<summary>
        ///Set all class members to the specified values.
        ///</summary>  
        public void SetValues(CIPAddressChanged ipaddresschanged)
        {
            // Copies the scalar fields through the setters, so they are validated and
            // notifications are raised. A null source throws here.
            SuccessStatus = ipaddresschanged.SuccessStatus;
            Message = ipaddresschanged.Message;

            // Builds fresh arrays of copied entries using the CTimpDeviceProps copy constructor,
            // so later edits to the source's entries do not reach this object.
            NewTimpDeviceProps = new CTimpDeviceProps[ipaddresschanged.NewTimpDeviceProps.Length];
            for (Int32 i = 0; i < NewTimpDeviceProps.Length; i++)
            {
                NewTimpDeviceProps[i] = new CTimpDeviceProps(ipaddresschanged.NewTimpDeviceProps[i]);
            }

            OldTimpDeviceProps = new CTimpDeviceProps[ipaddresschanged.OldTimpDeviceProps.Length];
            for (Int32 i = 0; i < OldTimpDeviceProps.Length; i++)
            {
                OldTimpDeviceProps[i] = new CTimpDeviceProps(ipaddresschanged.OldTimpDeviceProps[i]);
            }
        }

        ///<summary>
        ///Compares the current object with another object of the same type.
        ///</summary>  
        public override bool Equals(object other)
        {
            // Two objects are equal when the flag, the message text (ordinal string comparison),
            // and both arrays match element by element in the same order.
            return (other is CIPAddressChanged && 
		            _IPAddressChanged.SuccessStatus == ((CIPAddressChanged)other)._IPAddressChanged.SuccessStatus &&
		            _IPAddressChanged.Message == ((CIPAddressChanged)other)._IPAddressChanged.Message &&
		            NewTimpDevicePropsEquals(((CIPAddressChanged)other)._NewTimpDeviceProps) &&
		            OldTimpDevicePropsEquals(((CIPAddressChanged)other)._OldTimpDeviceProps));
        }

        //Microsoft recommendation: override GetHashCode whenever Equals is overridden.
        public override Int32 GetHashCode()
        {
            // Equal objects share SuccessStatus, so they get equal hash codes. Because of this,
            // every instance hashes to one of only two values.
            return _IPAddressChanged.SuccessStatus.GetHashCode();
        }

        ///<summary>
        ///Determines if valid entries exist in the class members.
        ///</summary>       
        public virtual Boolean IsValid()
        {
            // Checks only the two scalar fields. The device arrays are not examined.
            return IsValidSuccessStatus(_IPAddressChanged.SuccessStatus) &&
                   IsValidMessage(_IPAddressChanged.Message);
        }

        ///<summary>
        ///Gets the packet type value.
        ///</summary>
        public Constants.EPayloadType PayloadType
        {
            get { return Constants.EPayloadType.IPAddressChanged; }
        }

        ///<summary>
        ///Builds a packet and returns it to the user.
        ///</summary>   
        public virtual C1Packet.SPacket GetPacketData()
        {
            C1Packet.SPacket packet;
            // Payload type 44 is the value SetPacketData requires before it parses, so the packet
            // written here passes that check.
            C1Packet.InitPacket(out packet, 44, 9);

            // Despite its name, this payload carries the Message text, which sits right after the
            // 1-byte status.
            C1Packet.SPayload SuccessStatusPayload = C1Packet.CreateStringPayload(_IPAddressChanged.Message, 0);

            // Converts every entry to its payload up front, so the total size is known before the
            // buffer is allocated.
            UInt32 TimpDevicePropsPayloadLength = 0;
            C1Packet.SPayload[] NewTimpDevicePropsPayloads = new C1Packet.SPayload[_NewTimpDeviceProps.Length];
            for (Int32 i = 0; i < _NewTimpDeviceProps.Length; i++)
            {
                _NewTimpDeviceProps[i].GetPayloadData(out NewTimpDevicePropsPayloads[i]);
                TimpDevicePropsPayloadLength += NewTimpDevicePropsPayloads[i].Header.PayloadLength;
            }

            C1Packet.SPayload[] OldTimpDevicePropsPayloads = new C1Packet.SPayload[_OldTimpDeviceProps.Length];
            for (Int32 i = 0; i < _OldTimpDeviceProps.Length; i++)
            {
                _OldTimpDeviceProps[i].GetPayloadData(out OldTimpDevicePropsPayloads[i]);
                TimpDevicePropsPayloadLength += OldTimpDevicePropsPayloads[i].Header.PayloadLength;
            }

            UInt32 tempPayloadLength = 0;
            // Buffer layout is: status (1 byte), message payload, new count (4 bytes), new
            // entries, old count (4 bytes), old entries. For example, with a 10-byte message
            // payload and one 20-byte entry in each array, the size is 1+10+4+4+40=59 bytes.
            UInt32 tempPayloadLen = (UInt32)sizeof(Boolean) + SuccessStatusPayload.Header.PayloadLength +
                                    sizeof(UInt32) + sizeof(UInt32) + TimpDevicePropsPayloadLength;
            packet.Payload.Payload = new Byte[tempPayloadLen];

            // BitConverter writes a Boolean as one byte, which is why the offset advances by 1.
            // Counts are written in the machine's byte order.
            BitConverter.GetBytes(_IPAddressChanged.SuccessStatus).CopyTo(packet.Payload.Payload, tempPayloadLength);
            tempPayloadLength += 1;

            // Offsets advance by Header.PayloadLength, so the buffer size and every later offset
            // assume PayloadToByteArray yields exactly that many bytes. In the 59-byte example,
            // the new count lands at offset 11 and the old count at 35.
            C1Packet.PayloadToByteArray(SuccessStatusPayload).CopyTo(packet.Payload.Payload, tempPayloadLength);
            tempPayloadLength += SuccessStatusPayload.Header.PayloadLength;

            BitConverter.GetBytes(_NewTimpDevicePropsCount).CopyTo(packet.Payload.Payload, tempPayloadLength);
            tempPayloadLength += sizeof(UInt32);

            for (Int32 i = 0; i < NewTimpDevicePropsPayloads.Length; i++)
            {
                C1Packet.PayloadToByteArray(NewTimpDevicePropsPayloads[i]).CopyTo(packet.Payload.Payload, tempPayloadLength);
                tempPayloadLength += NewTimpDevicePropsPayloads[i].Header.PayloadLength;
            }

            BitConverter.GetBytes(_OldTimpDevicePropsCount).CopyTo(packet.Payload.Payload, tempPayloadLength);
            tempPayloadLength += sizeof(UInt32);

            for (Int32 i = 0; i < OldTimpDevicePropsPayloads.Length; i++)
            {
                C1Packet.PayloadToByteArray(OldTimpDevicePropsPayloads[i]).CopyTo(packet.Payload.Payload, tempPayloadLength);
                tempPayloadLength += OldTimpDevicePropsPayloads[i].Header.PayloadLength;
            }

            // Run after the payload is filled in, so the packet's length reflects the final buffer
            // size.
            C1Packet.CalculatePacketLength(ref packet);

            return packet;
        }

        ///<summary>
        ///Reads the user packet and populates the class members with the retrieved values.
        ///</summary> 
        public virtual Boolean SetPacketData(C1Packet.SPacket packet)
        {
            Boolean retVal = true;
            // Any other payload type returns false without touching any field.
            if (packet.Payload.Header.PayloadType == 44)
            {
                try
                {
                    UInt32 tempPosition = 0;
                    // ToBoolean treats any nonzero byte as true.
                    SuccessStatus = (BitConverter.ToBoolean(packet.Payload.Payload, (Int32)tempPosition));
                    tempPosition += 1;

                    // ByteArrayToPayload moves tempPosition past the whole message payload. The
                    // text is then decoded as UTF-8 and passed through the Message setter, so text
                    // over 256 characters is ignored.
                    C1Packet.SPayload SuccessStatusPayload = C1Packet.ByteArrayToPayload(packet.Payload.Payload, ref tempPosition);
                    Message = Encoding.UTF8.GetString(SuccessStatusPayload.Payload);

                    // ToUInt32 throws when fewer than 4 bytes remain. After the 4-byte advance,
                    // tempPosition is therefore at most the buffer length, and the unsigned
                    // subtraction below cannot wrap.
                    UInt32 newCount = (BitConverter.ToUInt32(packet.Payload.Payload, (Int32)tempPosition));
                    tempPosition += sizeof(UInt32);
                    // Rejects a count larger than the bytes left before allocating an array of
                    // that size. The status and message already read stay set.
                    if (newCount > (UInt32)packet.Payload.Payload.Length - tempPosition)
                    {
                        return false;
                    }
                    _NewTimpDevicePropsCount = newCount;

                    // The count is stored before the array is built, so the two agree even if an
                    // entry fails.
                    _NewTimpDeviceProps = new CTimpDeviceProps[_NewTimpDevicePropsCount];
                    for (Int32 i = 0; i < (Int64)_NewTimpDevicePropsCount; i++)
                    {
                        C1Packet.SPayload TimpDevicePayload = C1Packet.ByteArrayToPayload(packet.Payload.Payload, ref tempPosition);
                        NewTimpDeviceProps[i] = new CTimpDeviceProps();
                        // When an entry fails, the final result is false and the later slots stay
                        // null. Reading still goes on to the old count from the current position.
                        if (NewTimpDeviceProps[i].SetPayloadData(TimpDevicePayload, false, true) == false)
                        {
                            retVal = false;
                            break;
                        }
                    }

                    // The old-entry section is read with the same count check and loop as the
                    // new-entry section.
                    UInt32 oldCount = (BitConverter.ToUInt32(packet.Payload.Payload, (Int32)tempPosition));
                    tempPosition += sizeof(UInt32);
                    if (oldCount > (UInt32)packet.Payload.Payload.Length - tempPosition)
                    {
                        return false;
                    }
                    _OldTimpDevicePropsCount = oldCount;

                    _OldTimpDeviceProps = new CTimpDeviceProps[_OldTimpDevicePropsCount];
                    for (Int32 i = 0; i < (Int64)_OldTimpDevicePropsCount; i++)
                    {
                        C1Packet.SPayload TimpDevicePayload = C1Packet.ByteArrayToPayload(packet.Payload.Payload, ref tempPosition);
                        OldTimpDeviceProps[i] = new CTimpDeviceProps();
                        if (OldTimpDeviceProps[i].SetPayloadData(TimpDevicePayload, false, true) == false)
                        {
                            retVal = false;
                            break;
                        }
                    }
                }
                catch
                {
                    retVal = false;
                }
            }
            else
            {
                retVal = false;
            }
            return retVal;
        }

        ///<summary>
        ///Populates the specified XML object with the current packet get method.  Used for settings save.
        ///</summary> 
        public virtual Boolean ToXml(ref XElement rootNode, String name="", UInt32 index = 0)
        {
            Boolean retVal = true;
            try
            {
                // Uses the element name IPAddressChanged, or name_IPAddressChanged when a prefix
                // is given. XmlArrayIndex records this object's position when it is stored as an
                // array item.
                XElement arrayNode = new XElement(name == "" ? "IPAddressChanged" : name + "_IPAddressChanged");
                arrayNode.SetAttributeValue("XmlArrayIndex", index);
                arrayNode.SetAttributeValue("SuccessStatus", _IPAddressChanged.SuccessStatus);
                arrayNode.SetAttributeValue("Message", _IPAddressChanged.Message);

                //re-add unknown attributes
                foreach (XAttribute attr in _UnknownAttributes)
                {
                    arrayNode.SetAttributeValue(attr.Name, attr.Value);
                }

                arrayNode.SetAttributeValue("_NewTimpDevicePropsCount", _NewTimpDevicePropsCount);
                XElement NewTimpDevicePropsNode = new XElement("NewTimpDeviceProps");
                // Each entry writes itself into the container as an element named
                // NewTimpDeviceProps with its index. FromXml reads the entries back by that index.
                for (UInt32 i = 0; i < _NewTimpDevicePropsCount; i++)
                {
                    retVal = NewTimpDeviceProps[i].ToXml(ref NewTimpDevicePropsNode, "NewTimpDeviceProps", i);
                    if (retVal == false)
                    {
                        // On an entry failure, the method returns before arrayNode is added, so
                        // rootNode is left unchanged.
                        return retVal;
                    }
                }
                arrayNode.Add(NewTimpDevicePropsNode);
                arrayNode.SetAttributeValue("_OldTimpDevicePropsCount", _OldTimpDevicePropsCount);
                XElement OldTimpDevicePropsNode = new XElement("OldTimpDeviceProps");
                for (UInt32 i = 0; i < _OldTimpDevicePropsCount; i++)
                {
                    retVal = OldTimpDeviceProps[i].ToXml(ref OldTimpDevicePropsNode, "OldTimpDeviceProps", i);
                    if (retVal == false)
                    {
                        return retVal;
                    }
                }
                arrayNode.Add(OldTimpDevicePropsNode);

                //re-add unknown nodes
                foreach (XElement node in _UnknownNodes)
                {
                    arrayNode.Add(node);
                }

                rootNode.Add(arrayNode);
            }
            catch
            {
                retVal = false;
            }
            return retVal;    
        }

        ///<summary>
        ///Reads the specified XML object and populates this packets class members.  Used for settings load.
        ///</summary> 
        public virtual Boolean FromXml(XElement rootNode, String name="", Boolean isCopy = false, Boolean sendNotifications = true)
        {
            Boolean retVal = true;
            UInt32 index = 0;
            // Clears the unknown attributes and elements, so they reflect only the element being
            // loaded now.
            _UnknownAttributes.Clear();
            _UnknownNodes.Clear();
            //supress notifications unless full setting copy
            if (sendNotifications == false)
            {
                _SendNotification = false;
            }
            try
            {
            // All attributes are read before any child element, so the count fields are set before
            // the arrays are resized below.
            foreach (XAttribute attrib in rootNode.Attributes())
            {
                switch (attrib.Name.LocalName)
                {
                    case "SuccessStatus":
                        // When notifications are enabled, each scalar attribute raises its own
                        // PropertyChanged through its setter as it is read.
                        SuccessStatus = Convert.ToBoolean(attrib.Value);
                        break;
                    case "Message":
                        Message = Convert.ToString(attrib.Value);
                        break;
                    case "_NewTimpDevicePropsCount":
                        _NewTimpDevicePropsCount = Convert.ToUInt32(attrib.Value);
                        break;
                    case "_OldTimpDevicePropsCount":
                        _OldTimpDevicePropsCount = Convert.ToUInt32(attrib.Value);
                        break;
                    case "XmlArrayIndex":
                        index = Convert.ToUInt32(attrib.Value);
                        break;
                    default:
                        // Attributes not listed above are kept for ToXml to write back.
                        _UnknownAttributes.Add(attrib);
                        break;
                }
            }
            foreach (XElement node in rootNode.Elements())
            {
                switch (node.Name.LocalName)
                {
                    // Both the container name and the prefixed item name are accepted at this
                    // level.
                    case "NewTimpDeviceProps":
                    case "NewTimpDeviceProps_TimpDeviceProps":
                        // Resizing creates a new array of null slots and drops the old entries.
                        // When the length already matches, existing entries are reused and updated
                        // in place. Arrays change only when a container element is present.
                        if (NewTimpDeviceProps.Length != _NewTimpDevicePropsCount)
                        {
                            NewTimpDeviceProps = new CTimpDeviceProps[_NewTimpDevicePropsCount];
                        }
                        foreach(XElement item in node.Elements())
                        {
                            switch(item.Name.LocalName)
                            {
                                case "NewTimpDeviceProps":
                                case "NewTimpDeviceProps_TimpDeviceProps":
                                    // A missing XmlArrayIndex or an index at or past the count
                                    // throws. That exception is rethrown by the catch below, not
                                    // turned into false.
                                    index = Convert.ToUInt32(item.Attributes("XmlArrayIndex").FirstOrDefault().Value);
                                    // Slots that no XML item fills stay null.
                                    if (NewTimpDeviceProps[index] == null)
                                    {
                                        NewTimpDeviceProps[index] = new CTimpDeviceProps();
                                    }
                                    retVal = NewTimpDeviceProps[index].FromXml(item, "", isCopy, sendNotifications);
                                    if (!retVal)
                                    {
                                        // Notifications are re-enabled on this early return, so
                                        // the object does not stay silenced.
                                        _SendNotification = true;
                                        return retVal;
                                    }
                                    break;
                                default:
                                    // Unrecognised items inside a container go into the same list
                                    // as top-level unknowns, so ToXml writes them back directly
                                    // under this element.
                                    _UnknownNodes.Add(item);
                                    break;
                            }
                        }
                        break;
                    case "OldTimpDeviceProps":
                    case "OldTimpDeviceProps_TimpDeviceProps":
                        // Same resize-and-fill rule as the new-entry branch, applied to the old
                        // entries.
                        if (OldTimpDeviceProps.Length != _OldTimpDevicePropsCount)
                        {
                            OldTimpDeviceProps = new CTimpDeviceProps[_OldTimpDevicePropsCount];
                        }
                        foreach(XElement item in node.Elements())
                        {
                            switch(item.Name.LocalName)
                            {
                                case "OldTimpDeviceProps":
                                case "OldTimpDeviceProps_TimpDeviceProps":
                                    index = Convert.ToUInt32(item.Attributes("XmlArrayIndex").FirstOrDefault().Value);
                                    if (OldTimpDeviceProps[index] == null)
                                    {
                                        OldTimpDeviceProps[index] = new CTimpDeviceProps();
                                    }
                                    retVal = OldTimpDeviceProps[index].FromXml(item, "", isCopy, sendNotifications);
                                    if (!retVal)
                                    {
                                        _SendNotification = true;
                                        return retVal;
                                    }
                                    break;
                                default:
                                    _UnknownNodes.Add(item);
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
                // Restores notifications before rethrowing, but only if this call disabled them.
                if (sendNotifications == false)
                {
                    _SendNotification = true;
                }
                throw;
            }
            //reenable notifications if required
            if (sendNotifications == false)
            {
                _SendNotification = true;
                // Replaces the per-property events that were held back with a single change event
                // named IPAddressChanged.
                OnPropertyChanged("IPAddressChanged");
            }
            return retVal;
        }


        //-------------------------------------------
        //
        // Property (Bound) Validation Methods
        //
        //-------------------------------------------

        ///<summary>
        ///Determines if the SuccessStatus is valid.
        ///</summary>   
        ///<param name="successstatus">A Boolean that contains the SuccessStatus.</param>   
        protected Boolean IsValidSuccessStatus(Boolean successstatus)
        {
            // Every Boolean is accepted.
            return true;
        }

        ///<summary>
        ///Determines if the Message is valid.
        ///</summary>   
        ///<param name="message">A String that contains the Message.</param>   
        protected Boolean IsValidMessage(String message)
        {
            Boolean retVal = true;
            // Null is rejected, and so is any text over 256 characters. Exactly 256 characters
            // passes; 257 fails.
            if (message == null || message.Length < 0 || message.Length > 256)
            {
                retVal = false;
            }
            return retVal;
        }
        
        ///<summary>
        ///Instantiates the NewTimpDeviceProps array.
        ///</summary>   
        private void SetNewTimpDevicePropsArray()
        {
            // Replaces the array with Count fresh default entries and drops the existing ones. The
            // count must be set before this call.
            _NewTimpDeviceProps = new CTimpDeviceProps[_NewTimpDevicePropsCount];
            for (Int32 i = 0; i < (Int64)_NewTimpDevicePropsCount; i++)
            {
                _NewTimpDeviceProps[i] = new CTimpDeviceProps();
            }
        }

        ///<summary>
        ///Instantiates the OldTimpDeviceProps array.
        ///</summary>   
        private void SetOldTimpDevicePropsArray()
        {
            // Same as SetNewTimpDevicePropsArray, for the old entries.
            _OldTimpDeviceProps = new CTimpDeviceProps[_OldTimpDevicePropsCount];
            for (Int32 i = 0; i < (Int64)_OldTimpDevicePropsCount; i++)
            {
                _OldTimpDeviceProps[i] = new CTimpDeviceProps();
            }
        }

        public Boolean NewTimpDevicePropsEquals(CTimpDeviceProps[] other)
        {
            Boolean retVal = true;
            // Arrays of different length are unequal. Two empty arrays are equal. A null entry in
            // this object's array throws at Equals.
            if (_NewTimpDeviceProps.Length != other.Length)
            {
                return false;
            }
            // Stops at the first entry that differs.
            for (Int32 i = 0; i < other.Length; i++)
            {
                retVal = _NewTimpDeviceProps[i].Equals(other[i]);
                if (retVal == false)
                {
                    break;
                }
            }
            return retVal;
        }

        public Boolean OldTimpDevicePropsEquals(CTimpDeviceProps[] other)
        {
            Boolean retVal = true;
            // Same comparison as NewTimpDevicePropsEquals, applied to the old entries.
            if (_OldTimpDeviceProps.Length != other.Length)
            {
                return false;
            }
            for (Int32 i = 0; i < other.Length; i++)
            {
                retVal = _OldTimpDeviceProps[i].Equals(other[i]);
                if (retVal == false)
                {
                    break;
                }
            }
            return retVal;
        }


        //-------------------------------------------
        //
        // INotifyPropertyChanged
        //
        //-------------------------------------------

        ///<summary>
        ///Property Changed Handler called when a property changed event occurs within the interface class.
        ///</summary>   
        public virtual event PropertyChangedEventHandler PropertyChanged;

        ///<summary>
        ///Called when a property changed event occurs.
        ///</summary>
        protected virtual void OnPropertyChanged(String name)
        {
            // An event is raised only when a handler is attached and notifications are not held
            // back by FromXml.
            if (PropertyChanged != null && _SendNotification)
                PropertyChanged(this, new PropertyChangedEventArgs(name));
        }
    }
}
