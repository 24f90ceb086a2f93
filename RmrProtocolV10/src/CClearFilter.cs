/*
 * Holds a ClearFilter command's fields (a success flag, an ID, a message, a group name, a group
 * ID, a group type and a nested CLocationID) and converts them to and from a binary packet and an
 * XML element. Every scalar property setter runs an IsValid* check and raises PropertyChanged only
 * when it stores the value. The constructors, SetDefaultValues, SetValues, SetPacketData and
 * FromXml all write through those setters, so they share the same validation and notification
 * path. GetPacketData and SetPacketData must agree on one fixed field order. FromXml keeps
 * unrecognised XML items for ToXml to write back, and the _SendNotification flag lets a bulk load
 * raise one summary event in place of one per property.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Text;
using System.Xml.Linq;

namespace RmrProtocol_V10
{
    public class CClearFilter : ISingleOperandGroupCommand, IRCommand, INotifyPropertyChanged
    {
        /// <summary>
        /// Backing store for the scalar fields: the properties read and write its members, and
        /// Equals compares them member by member. GetPacketData writes each member by hand with
        /// BitConverter, so the wire layout comes from that method rather than from this attribute.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto, Pack = 1)]
        private struct SClearFilter
        {
            public bool SuccessStatus;
            public UInt32 ID;
            public string Message;
            public string GroupName;
            public UInt32 GroupID;
            public UInt32 GroupType;
        }

        private SClearFilter _ClearFilter;

        /// <summary>
        /// Created by the field initializer, so it already exists when the constructor body calls
        /// SetDefaultValues, which calls LocationID.SetDefaultValues.
        /// </summary>
        private CLocationID _LocationID = new CLocationID();

        /// <summary>
        /// XML child elements that FromXml did not recognise. ToXml appends them again, so an
        /// unknown element survives a load and save; the list is cleared at the start of every
        /// FromXml.
        /// </summary>
        protected List<XElement> _UnknownNodes = new List<XElement>();

        /// <summary>
        /// XML attributes that FromXml did not recognise, kept so that ToXml can write them back
        /// onto the element; also cleared by each FromXml.
        /// </summary>
        protected List<XAttribute> _UnknownAttributes = new List<XAttribute>();

        /// <summary>
        /// When false, OnPropertyChanged raises nothing. FromXml clears it only for a load called
        /// with sendNotifications false, and sets it back on its normal, early-return and exception
        /// paths.
        /// </summary>
        private bool _SendNotification = true;

        #region Constructor
        public CClearFilter()
        {
            // The strings are set non-null before SetDefaultValues runs. Because SetDefaultValues
            // is virtual, an override in a derived class executes here, before that class's
            // constructor body.
            _ClearFilter.Message = string.Empty;

            _ClearFilter.GroupName = string.Empty;

            SetDefaultValues();
        }

        ~CClearFilter()
        {
        }

        /// <summary>
        /// Starts from defaults through this(), then copies every field from the source; a null
        /// source throws NullReferenceException inside SetValues.
        /// </summary>
        public CClearFilter(CClearFilter clearfilter) : this()
        {
            SetValues(clearfilter);
        }

        /// <summary>
        /// The bool from SetPacketData is not kept. A packet of another payload type leaves all
        /// defaults in place, and a truncated one leaves only the fields decoded before the
        /// failure.
        /// </summary>
        public CClearFilter(C1Packet.SPacket packet) : this()
        {
			SetPacketData(packet);
		}

        public CClearFilter(byte[] data) : this()
        {
            uint uiStart = 0;
            // uiStart is passed by ref so ByteArrayToPacket can move it; this constructor does not
            // read it again.
            C1Packet.SPacket packet = C1Packet.ByteArrayToPacket(data, ref uiStart);
			SetPacketData(packet);
        }
        #endregion

        #region Properties
        public Boolean SuccessStatus
        {
            get
            {
                return _ClearFilter.SuccessStatus;
            }
            set
            {
                Boolean successStatus = value;
                // IsValidSuccessStatus accepts both values, so every assignment is stored and
                // announced.
                if (IsValidSuccessStatus(successStatus))
                {
                    _ClearFilter.SuccessStatus = successStatus;
                    OnPropertyChanged("SuccessStatus");
                }
            }
        }

        /// <summary>
        /// ID is the only field GetHashCode uses.
        /// </summary>
        public UInt32 ID
        {
            get
            {
                return _ClearFilter.ID;
            }
            set
            {
                UInt32 id = value;
                if (id > UInt32.MaxValue) id = UInt32.MaxValue;
                if (id < 0) id = 0;
                if (IsValidID(id))
                {
                    _ClearFilter.ID = id;
                    OnPropertyChanged("ID");
                }
            }
        }

        public String Message
        {
            get
            {
                return _ClearFilter.Message;
            }
            set
            {
                String message = value;
                // IsValidMessage rejects null and strings over 256 characters, and such an
                // assignment is dropped silently. For example, assigning a 300-character string
                // keeps the old text and raises no PropertyChanged.
                if (IsValidMessage(message))
                {
                    _ClearFilter.Message = message;
                    OnPropertyChanged("Message");
                }
            }
        }

        public String GroupName
        {
            get
            {
                return _ClearFilter.GroupName;
            }
            set
            {
                String groupName = value;
                // Uses the same rule as Message: a null or over-long name leaves the previous
                // GroupName in place with no event.
                if (IsValidGroupName(groupName))
                {
                    _ClearFilter.GroupName = groupName;
                    OnPropertyChanged("GroupName");
                }
            }
        }

        public UInt32 GroupID
        {
            get
            {
                return _ClearFilter.GroupID;
            }
            set
            {
                UInt32 groupID = value;
                if (groupID > UInt32.MaxValue) groupID = UInt32.MaxValue;
                if (groupID < 0) groupID = 0;
                // Written into the packet as four bytes right after the GroupName payload.
                if (IsValidGroupID(groupID))
                {
                    _ClearFilter.GroupID = groupID;
                    OnPropertyChanged("GroupID");
                }
            }
        }

        public UInt32 GroupType
        {
            get
            {
                return _ClearFilter.GroupType;
            }
            set
            {
                UInt32 groupType = value;
                if (groupType > UInt32.MaxValue) groupType = UInt32.MaxValue;
                if (groupType < 0) groupType = 0;
                // Follows GroupID as the next four bytes of the packet payload.
                if (IsValidGroupType(groupType))
                {
                    _ClearFilter.GroupType = groupType;
                    OnPropertyChanged("GroupType");
                }
            }
        }

        /// <summary>
        /// The getter returns the live instance, so changing its members alters this command
        /// without any validation here. The setter stores the reference as given and raises no
        /// PropertyChanged.
        /// </summary>
        public CLocationID LocationID
        {
            get
            {
                return _LocationID;
            }
            set
            {
                _LocationID = value;
            }
        }
        #endregion

        #region Equals, Values, Validation
        /// <summary>
        /// Resets every scalar through its setter, so each one raises PropertyChanged while
        /// notifications are on. LocationID is reset in place rather than replaced.
        /// </summary>
        public virtual void SetDefaultValues()
        {
            SuccessStatus = false;
            ID = 0;
            Message = "";
            GroupName = "";
            GroupID = 0;
            GroupType = 0;

            LocationID.SetDefaultValues();
        }

        /// <summary>
        /// Copies through the setters, so the source's values pass the same checks and fire events.
        /// LocationID is replaced by a new CLocationID built from the source's, so the two commands
        /// do not share one LocationID object.
        /// </summary>
        public void SetValues(CClearFilter clearfilter)
        {
            SuccessStatus = clearfilter.SuccessStatus;
            ID = clearfilter.ID;
            Message = clearfilter.Message;
            GroupName = clearfilter.GroupName;
            GroupID = clearfilter.GroupID;
            GroupType = clearfilter.GroupType;

            LocationID = new CLocationID(clearfilter.LocationID);
        }

        /// <summary>
        /// Compares all six scalar fields plus LocationID.Equals, with strings compared by content
        /// through ==. A null argument or one that is not a CClearFilter fails the is test and
        /// yields false.
        /// </summary>
        public override bool Equals(object other)
        {
            return (other is CClearFilter
                 && (_ClearFilter.SuccessStatus == ((CClearFilter)other)._ClearFilter.SuccessStatus
                 && _ClearFilter.ID == ((CClearFilter)other)._ClearFilter.ID
                 && _ClearFilter.Message == ((CClearFilter)other)._ClearFilter.Message
                 && _ClearFilter.GroupName == ((CClearFilter)other)._ClearFilter.GroupName
                 && _ClearFilter.GroupID == ((CClearFilter)other)._ClearFilter.GroupID
                 && _ClearFilter.GroupType == ((CClearFilter)other)._ClearFilter.GroupType
                 && _LocationID.Equals(((CClearFilter)other)._LocationID)));
        }

        /// <summary>
        /// Hashes only ID. Objects that Equals treats as equal always share an ID and therefore a
        /// hash, while different filters with the same ID merely collide.
        /// </summary>
        public override int GetHashCode()
        {
            return _ClearFilter.ID.GetHashCode();
        }

        /// <summary>
        /// Checks the six scalar fields with the same predicates the setters use; LocationID is not
        /// part of this check.
        /// </summary>
        public virtual bool IsValid()
        {
            return (IsValidSuccessStatus(_ClearFilter.SuccessStatus)
            && IsValidID(_ClearFilter.ID)
            && IsValidMessage(_ClearFilter.Message)
            && IsValidGroupName(_ClearFilter.GroupName)
            && IsValidGroupID(_ClearFilter.GroupID)
            && IsValidGroupType(_ClearFilter.GroupType));
        }

        /// <summary>
        /// Type tag that GetPacketData stamps into the packet, and that SetPacketData requires
        /// before it decodes anything.
        /// </summary>
        public Constants.EPayloadType PayloadType { get { return Constants.EPayloadType.ClearFilter; } }
        #endregion

        #region CalcSize, SetData, GetData, ToXml, FromXml
        /// <summary>
        /// Builds the payload as one flat byte array in this order: SuccessStatus (1 byte), ID (4),
        /// the Message payload, the GroupName payload, GroupID (4), GroupType (4) and the
        /// LocationID payload. Numbers go through BitConverter in host byte order, and
        /// SetPacketData reads them back in the same order.
        /// </summary>
        public virtual C1Packet.SPacket GetPacketData()
        {
            C1Packet.SPacket packet;
            C1Packet.InitPacket(out packet, (uint)Constants.EPayloadType.ClearFilter, (uint)Constants.EPayloadProtocol.RoomR);

            // The strings and LocationID are built as nested payloads first, so their lengths are
            // known before the buffer is allocated.
            C1Packet.SPayload _Message = C1Packet.CreateStringPayload(_ClearFilter.Message);
            C1Packet.SPayload _GroupName = C1Packet.CreateStringPayload(_ClearFilter.GroupName);
            C1Packet.SPayload _LocationID;
            this._LocationID.GetPayloadData(out _LocationID);

            uint uiStart = 0;
            // With nested lengths of 10, 12 and 20 for Message, GroupName and LocationID, the size
            // is 5 + 10 + 12 + 8 + 20 = 55. The fields then start at offsets 0, 1, 5, 15, 27, 31
            // and 35.
            UInt32 uiSize = 5 //SuccessStatus, ID
                + _Message.Header.PayloadLength + _GroupName.Header.PayloadLength 
                + 4 + 4 //GroupID, GroupType
                + _LocationID.Header.PayloadLength;
            packet.Payload.Payload = new Byte[uiSize];

            // BitConverter.GetBytes(bool) yields a single byte, which matches the 1 added to
            // uiStart.
            BitConverter.GetBytes(_ClearFilter.SuccessStatus).CopyTo(packet.Payload.Payload, uiStart);
            uiStart += 1;
            BitConverter.GetBytes(_ClearFilter.ID).CopyTo(packet.Payload.Payload, uiStart);
            uiStart += 4;
            // Each nested payload takes Header.PayloadLength bytes in this layout, the same amount
            // counted into uiSize.
            C1Packet.PayloadToByteArray(_Message).CopyTo(packet.Payload.Payload, uiStart);
            uiStart += _Message.Header.PayloadLength;
            C1Packet.PayloadToByteArray(_GroupName).CopyTo(packet.Payload.Payload, uiStart);
            uiStart += _GroupName.Header.PayloadLength;
            BitConverter.GetBytes(_ClearFilter.GroupID).CopyTo(packet.Payload.Payload, uiStart);
            uiStart += 4;
            BitConverter.GetBytes(_ClearFilter.GroupType).CopyTo(packet.Payload.Payload, uiStart);
            uiStart += 4;
            C1Packet.PayloadToByteArray(_LocationID).CopyTo(packet.Payload.Payload, uiStart);
            uiStart += _LocationID.Header.PayloadLength;

            // Runs only after the payload array is complete, so it sees the final data.
            C1Packet.CalculatePacketLength(ref packet);
            return packet;
        }

        /// <summary>
        /// Decodes the fields in the order GetPacketData writes them, assigning each through its
        /// setter so validation and events apply. It returns false, and changes nothing, for a
        /// packet of another type. It also returns false when decoding throws, such as on a payload
        /// too short for BitConverter, and fields assigned before that point keep their new values.
        /// </summary>
        public virtual bool SetPacketData(C1Packet.SPacket packet)
        {
            bool bSuccess = true;
            if (packet.Payload.Header.PayloadType == (uint)Constants.EPayloadType.ClearFilter)
            {
                try
                {
                    uint uiStart = 0;
                    SuccessStatus = BitConverter.ToBoolean(packet.Payload.Payload, (Int32)uiStart);
                    uiStart += 1;
                    ID = BitConverter.ToUInt32(packet.Payload.Payload, (Int32)uiStart);
                    uiStart += 4;
                    // This method does not advance uiStart itself, so the next read relies on
                    // ByteArrayToPayload moving it past the nested message payload.
                    C1Packet.SPayload _Message = C1Packet.ByteArrayToPayload(packet.Payload.Payload, ref uiStart);
                    // The bytes are decoded as UTF-8. A decoded string over 256 characters is
                    // refused by the setter, so Message keeps its old value while the method still
                    // returns true.
                    Message = Encoding.UTF8.GetString(_Message.Payload);
                    C1Packet.SPayload _GroupName = C1Packet.ByteArrayToPayload(packet.Payload.Payload, ref uiStart);
                    GroupName = Encoding.UTF8.GetString(_GroupName.Payload);
                    GroupID = BitConverter.ToUInt32(packet.Payload.Payload, (Int32)uiStart);
                    uiStart += 4;
                    GroupType = BitConverter.ToUInt32(packet.Payload.Payload, (Int32)uiStart);
                    uiStart += 4;
                    C1Packet.SPayload _LocationID = C1Packet.ByteArrayToPayload(packet.Payload.Payload, ref uiStart);
                    // Only an exception thrown during this step turns into a false return.
                    this.LocationID.SetPayloadData(_LocationID);
                }
                catch
                {
                    bSuccess = false;
                }
            }
            else
            {
                bSuccess = false;
            }
            return bSuccess;
        }

        /// <summary>
        /// Appends one element to rootNode, named ClearFilter, or name plus "_ClearFilter" when a
        /// name is given (name "Main" gives Main_ClearFilter). It returns false on an exception or
        /// when LocationID.ToXml fails, and in both cases rootNode gets no element.
        /// </summary>
        public virtual bool ToXml(ref XElement rootNode, string name = "", uint index = 0)
        {
            bool bSuccess = true;
            try
            {
                XElement node = new XElement(name == "" ? "ClearFilter" : name + "_ClearFilter");
                // FromXml parses this attribute but keeps no value from it.
                node.SetAttributeValue("XmlArrayIndex", index);
                // LINQ to XML writes a bool as "true" or "false", which Convert.ToBoolean in
                // FromXml reads back.
                node.SetAttributeValue("SuccessStatus", _ClearFilter.SuccessStatus);
                node.SetAttributeValue("ID", _ClearFilter.ID);
                node.SetAttributeValue("Message", _ClearFilter.Message);
                node.SetAttributeValue("GroupName", _ClearFilter.GroupName);
                node.SetAttributeValue("GroupID", _ClearFilter.GroupID);
                node.SetAttributeValue("GroupType", _ClearFilter.GroupType);
                // Unknown attributes come after the known ones; SetAttributeValue replaces an
                // attribute of the same name instead of adding a duplicate.
                foreach (XAttribute attr in _UnknownAttributes)
                {
                    node.SetAttributeValue(attr.Name, attr.Value);
                }

                bSuccess = LocationID.ToXml(ref node, "LocationID");
                if (!bSuccess) return bSuccess;
                // Adding an element that already has a parent makes LINQ to XML attach a copy, so
                // the tree these came from stays as it was.
                foreach (XElement childNode2 in _UnknownNodes)
                {
                    node.Add(childNode2);
                }

                rootNode.Add(node);
            }
            catch
            {
                bSuccess = false;
            }

            return bSuccess;
        }

        /// <summary>
        /// Recognised attributes go through the property setters, a LocationID or
        /// LocationID_LocationID child goes to LocationID.FromXml, and everything else is stored
        /// for ToXml. The name of rootNode itself is not checked. With sendNotifications false, the
        /// per-property events are suppressed and a single ClearFilter event follows a successful
        /// load.
        /// </summary>
        public virtual bool FromXml(XElement rootNode, string name = "", bool isCopy = false, bool sendNotifications = true)
        {
            bool bSuccess = true;
            // Clearing first means ToXml replays only the unknown items from the latest load.
            _UnknownAttributes.Clear();
            _UnknownNodes.Clear();
            if (!sendNotifications)
                _SendNotification = false;
            try
            {

            foreach (XAttribute attr in rootNode.Attributes())
            {
                string strElementName = attr.Name.LocalName;
                switch (strElementName)
                {
                    case "SuccessStatus":
                        // Convert.ToBoolean accepts "true" or "false" in any letter case; any
                        // other text throws FormatException.
                        SuccessStatus = Convert.ToBoolean(attr.Value);
                        break;
                    case "ID":
                        // Text such as "-1" or "abc" makes Convert.ToUInt32 throw. The catch below
                        // rethrows it to the caller, and fields already parsed keep their new
                        // values.
                        ID = Convert.ToUInt32(attr.Value);
                        break;
                    case "Message":
                        Message = Convert.ToString(attr.Value);
                        break;
                    case "GroupName":
                        GroupName = Convert.ToString(attr.Value);
                        break;
                    case "GroupID":
                        GroupID = Convert.ToUInt32(attr.Value);
                        break;
                    case "GroupType":
                        GroupType = Convert.ToUInt32(attr.Value);
                        break;
                    case "XmlArrayIndex":
                        // Parsed and discarded: a non-numeric index still throws, but no value is
                        // kept.
                        Convert.ToUInt32(attr.Value);
                        break;
                    default:
                        _UnknownAttributes.Add(attr);
                        break;
                }
            }

            foreach (XElement node in rootNode.Elements())
            {
                string strElementName = node.Name.LocalName;
                switch (strElementName)
                {
                    case "LocationID":
                    case "LocationID_LocationID":
                        // On failure the method returns false at once. Notifications are turned
                        // back on, but no summary event is raised and later children are not read.
                        bSuccess = LocationID.FromXml(node, "", false, true);
                        if (bSuccess == false)
                        {
                            if (!sendNotifications)
                                _SendNotification = true;
                            return bSuccess;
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
                // Turns notifications back on before rethrowing, so the object does not stay
                // silent after a failed load.
                if (!sendNotifications)
                    _SendNotification = true;
                throw;
            }
            // A successful suppressed load ends with one ClearFilter event in place of the
            // individual property events.
            if (!sendNotifications)
            {
                _SendNotification = true;
                OnPropertyChanged("ClearFilter");
            }

            return bSuccess;
        }
        #endregion

        #region IsValid(params)
        /// <summary>
        /// Both boolean values pass, so SuccessStatus assignments are never refused.
        /// </summary>
        protected bool IsValidSuccessStatus(Boolean successstatus)
        {
            return true;
        }

        protected bool IsValidID(UInt32 id)
        {
            bool bValid = true;
            if (id < 0 || id > UInt32.MaxValue) { bValid = false; }
            else if (id % 1 != 0 && id != UInt32.MaxValue) { bValid = false; }
            return bValid;
        }

        /// <summary>
        /// Accepts any non-null string of up to 256 characters, the empty string included: 256
        /// characters pass and 257 fail.
        /// </summary>
        protected bool IsValidMessage(String message)
        {
            bool bValid = true;
            if (message == null || message.Length < 0 || message.Length > 256) { bValid = false; }
            return bValid;
        }

        /// <summary>
        /// GroupName has the same limit as Message: non-null and at most 256 characters.
        /// </summary>
        protected bool IsValidGroupName(String groupname)
        {
            bool bValid = true;
            if (groupname == null || groupname.Length < 0 || groupname.Length > 256) { bValid = false; }
            return bValid;
        }

        protected bool IsValidGroupID(UInt32 groupid)
        {
            bool bValid = true;
            if (groupid < 0 || groupid > UInt32.MaxValue) { bValid = false; }
            else if (groupid % 1 != 0 && groupid != UInt32.MaxValue) { bValid = false; }
            return bValid;
        }

        protected bool IsValidGroupType(UInt32 grouptype)
        {
            bool bValid = true;
            if (grouptype < 0 || grouptype > UInt32.MaxValue) { bValid = false; }
            else if (grouptype % 1 != 0 && grouptype != UInt32.MaxValue) { bValid = false; }
            return bValid;
        }

        /// <summary>
        /// Compares only the nested LocationID through CLocationID's own Equals and ignores the
        /// other fields.
        /// </summary>
        public bool LocationIDEquals(CLocationID other)
        {
            return this._LocationID.Equals(other);
        }
        #endregion

        #region PropertyChanged
        public virtual event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises the event only when there is a subscriber and FromXml has not suppressed
        /// notifications. The name is the property's name, or "ClearFilter" for the summary after a
        /// suppressed load.
        /// </summary>
        protected virtual void OnPropertyChanged(string name)
        {
            if (PropertyChanged != null && _SendNotification)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }
        #endregion
    }
}
