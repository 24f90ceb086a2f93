/*
 * Holds one shelving-filter command and moves it between three forms: typed properties, a binary
 * packet and an XML element. Each property setter clamps its input, runs the matching IsValid
 * check, and only then stores the value in the private struct and raises PropertyChanged.
 * Defaults, copies, packet decoding and XML loading all go through those setters, so they all
 * follow the same rules. GetPacketData and SetPacketData must walk the payload in the same field
 * order and with the same widths. FromXml can hold back the per-property events and raise one
 * summary event instead.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Text;
using System.Xml.Linq;


namespace RmrProtocol_V10
{
    public class CShelvingFilterCmd : ISingleOperandGroupCommand, System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// HDLModelWrappers: the type a horn (fixed-ear) filter command gives a channel's
        /// filter, numbered as RoomRWrappers' EFilterType (CDHorn).
        /// </summary>
        public enum EShelvingFilterType : byte
        {
            esskb_PEQFilterTypeFixedEar = 7,
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto, Pack=1)]
        private struct SShelvingFilterCmd
        {
            public decimal Frequency;
            public decimal FilterGain;
            public uint Type;
            public bool SuccessStatus;
            public uint ID;
            public byte Enable;
            public string Message;
            public string GroupName;
            public uint GroupID;
            public uint GroupType;
            
        }

        private SShelvingFilterCmd _ShelvingFilterCmd;
        private CLocationID _LocationID = new CLocationID();
        /// <summary>
        /// XML child elements that FromXml does not recognise are kept here so ToXml can write them
        /// back. They play no part in Equals, IsValid or the packet.
        /// </summary>
        protected List<XElement> _UnknownNodes = new List<XElement>();
        /// <summary>
        /// Attributes that FromXml does not recognise are kept here and replayed by ToXml. Like
        /// _UnknownNodes, they are not compared or sent in packets.
        /// </summary>
        protected List<XAttribute> _UnknownAttributes = new List<XAttribute>();
        /// <summary>
        /// OnPropertyChanged checks this flag; FromXml clears it for the length of a load when its
        /// caller asks for no notifications.
        /// </summary>
        private bool _SendNotification = true;
        

        public CShelvingFilterCmd()
        {
            // A default struct holds null strings. Setting both strings first keeps them non-null
            // even if a derived class overrides SetDefaultValues, which this constructor calls
            // virtually.
            _ShelvingFilterCmd.Message = String.Empty;
            _ShelvingFilterCmd.GroupName = String.Empty;
            
            SetDefaultValues();
            
        }

        public CShelvingFilterCmd(CShelvingFilterCmd shelvingfiltercmd)
            : this()
        {
            // The copy goes through the setters, so the copy is clamped and validated the same way
            // as any other input.
            SetValues(shelvingfiltercmd);
        }

        public CShelvingFilterCmd(C1Packet.SPacket packet)
            : this()
        {
            SetPacketData(packet);
        }

        public CShelvingFilterCmd(Byte[] data)
            : this()
        {
            UInt32 placeholder = 0;
            // The index returned through the ref argument is not needed here; only the decoded
            // packet is used.
            C1Packet.SPacket packet = C1Packet.ByteArrayToPacket(data, ref placeholder);
            SetPacketData(packet);
        }


        ~CShelvingFilterCmd()
        { 
        }
        
        public decimal Frequency
        {
            get { return _ShelvingFilterCmd.Frequency; }
            // Clamps the value to 20 to 20000, then keeps it only if it lies on the 0.01 grid. For
            // example, 25000 becomes 20000 and is stored, while 1000.005 is dropped and the old
            // value stays, with no event raised.
            set { 
                decimal val = value;
                if (val > 20000.000M) val = 20000.000M;
                if (val < 20.000M) val = 20.000M;
                if (IsValidFrequency(val)) { _ShelvingFilterCmd.Frequency = val; OnPropertyChanged("Frequency"); } }
        }
        public decimal FilterGain
        {
            get { return _ShelvingFilterCmd.FilterGain; }
            set { 
                decimal val = value;
                // Same clamp-then-grid pattern as Frequency, over -15 to +15: 20 becomes 15 and is
                // stored, while 3.005 is rejected silently.
                if (val > 15.000M) val = 15.000M;
                if (val < -15.000M) val = -15.000M;
                if (IsValidFilterGain(val)) { _ShelvingFilterCmd.FilterGain = val; OnPropertyChanged("FilterGain"); } }
        }
        public uint Type
        {
            get { return _ShelvingFilterCmd.Type; }
            set { 
                uint val = value;
                // Values above 655350 are cut down to 655350; everything from 0 up then passes
                // IsValidType.
                if (val > 655350.0) val = (uint)655350.0;
                if (val < 0) val = 0;
                if (IsValidType(val)) { _ShelvingFilterCmd.Type = val; OnPropertyChanged("Type"); } }
        }
        public bool SuccessStatus
        {
            get { return _ShelvingFilterCmd.SuccessStatus; }
            set { bool val = value; { if (IsValidSuccessStatus(val)) { _ShelvingFilterCmd.SuccessStatus = val; OnPropertyChanged("SuccessStatus"); } } }
        }
        public uint ID
        {
            get { return _ShelvingFilterCmd.ID; }
            set { 
                uint val = value;
                if (val > 4294967295.0) val = (uint)4294967295.0;
                if (val < 0) val = 0;
                if (IsValidID(val)) { _ShelvingFilterCmd.ID = val; OnPropertyChanged("ID"); } }
        }
        public byte Enable
        {
            get { return _ShelvingFilterCmd.Enable; }
            set { 
                byte val = value;
                // Anything above 2 is stored as 2, so Enable always ends up 0, 1 or 2.
                if (val > 2) val = 2;
                if (val < 0) val = 0;
                if (IsValidEnable(val)) { _ShelvingFilterCmd.Enable = val; OnPropertyChanged("Enable"); } }
        }
        public String Message
        {
            get { return _ShelvingFilterCmd.Message; }
            set { 
                String val = value;
                // IsValidMessage rejects null and strings over 256 characters; in those cases the
                // previous text is kept and no event fires.
                if (IsValidMessage(val)) { _ShelvingFilterCmd.Message = val; OnPropertyChanged("Message"); } }
        }
        public String GroupName
        {
            get { return _ShelvingFilterCmd.GroupName; }
            set { 
                String val = value;
                if (IsValidGroupName(val)) { _ShelvingFilterCmd.GroupName = val; OnPropertyChanged("GroupName"); } }
        }
        public uint GroupID
        {
            get { return _ShelvingFilterCmd.GroupID; }
            set { 
                uint val = value;
                if (val > 4294967295.0) val = (uint)4294967295.0;
                if (val < 0) val = 0;
                if (IsValidGroupID(val)) { _ShelvingFilterCmd.GroupID = val; OnPropertyChanged("GroupID"); } }
        }
        public uint GroupType
        {
            get { return _ShelvingFilterCmd.GroupType; }
            set { 
                uint val = value;
                if (val > 4294967295.0) val = (uint)4294967295.0;
                if (val < 0) val = 0;
                if (IsValidGroupType(val)) { _ShelvingFilterCmd.GroupType = val; OnPropertyChanged("GroupType"); } }
        }

        public CLocationID LocationID
        {
            get { return _LocationID; }
            // Stores the reference as given. Unlike the other properties it does no validation and
            // raises no PropertyChanged.
            set { _LocationID = value; }
        }

        #region functions
        public virtual void SetDefaultValues()
        {
            // Every default goes through its setter, so each one raises PropertyChanged if anyone
            // is subscribed. 1000 passes the frequency grid check.
            Frequency = 1000.000M;
            FilterGain = 0.000M;
            Type = (uint)0.0;
            SuccessStatus = false;
            ID = (uint)0.0;
            Enable = 0;
            Message = "";
            GroupName = "";
            GroupID = (uint)0.0;
            GroupType = (uint)0.0;
            
            LocationID.SetDefaultValues();
        }

        public void SetValues(CShelvingFilterCmd shelvingfiltercmd)
        {
            Frequency = shelvingfiltercmd.Frequency;
            FilterGain = shelvingfiltercmd.FilterGain;
            Type = shelvingfiltercmd.Type;
            SuccessStatus = shelvingfiltercmd.SuccessStatus;
            ID = shelvingfiltercmd.ID;
            Enable = shelvingfiltercmd.Enable;
            Message = shelvingfiltercmd.Message;
            GroupName = shelvingfiltercmd.GroupName;
            GroupID = shelvingfiltercmd.GroupID;
            GroupType = shelvingfiltercmd.GroupType;
            // A new CLocationID is built from the source's, so the two commands do not end up
            // holding the same LocationID object.
            LocationID = new CLocationID(shelvingfiltercmd.LocationID);
            
        }

        public override Boolean Equals(Object other)
        {
            // Compares every struct field and LocationID. The kept unknown XML attributes and
            // nodes are not compared.
            return other is CShelvingFilterCmd &&
                _ShelvingFilterCmd.Frequency == ((CShelvingFilterCmd)other)._ShelvingFilterCmd.Frequency &&
                _ShelvingFilterCmd.FilterGain == ((CShelvingFilterCmd)other)._ShelvingFilterCmd.FilterGain &&
                _ShelvingFilterCmd.Type == ((CShelvingFilterCmd)other)._ShelvingFilterCmd.Type &&
                _ShelvingFilterCmd.SuccessStatus == ((CShelvingFilterCmd)other)._ShelvingFilterCmd.SuccessStatus &&
                _ShelvingFilterCmd.ID == ((CShelvingFilterCmd)other)._ShelvingFilterCmd.ID &&
                (_ShelvingFilterCmd.Enable == ((CShelvingFilterCmd)other)._ShelvingFilterCmd.Enable) &&
                _ShelvingFilterCmd.Message == ((CShelvingFilterCmd)other)._ShelvingFilterCmd.Message &&
                _ShelvingFilterCmd.GroupName == ((CShelvingFilterCmd)other)._ShelvingFilterCmd.GroupName &&
                _ShelvingFilterCmd.GroupID == ((CShelvingFilterCmd)other)._ShelvingFilterCmd.GroupID &&
                _ShelvingFilterCmd.GroupType == ((CShelvingFilterCmd)other)._ShelvingFilterCmd.GroupType &&
                (_LocationID.Equals(((CShelvingFilterCmd)other)._LocationID)) &&
                true;
        }

        public override int GetHashCode()
        {
            // Only ID feeds the hash. This stays consistent with Equals, because two equal
            // commands always have equal IDs.
            return _ShelvingFilterCmd.ID.GetHashCode();
        }

        public virtual Boolean IsValid()
        {
            // Checks each struct field against its validator. LocationID is not checked here.
            return IsValidFrequency(_ShelvingFilterCmd.Frequency) &&
                 IsValidFilterGain(_ShelvingFilterCmd.FilterGain) &&
                 IsValidType(_ShelvingFilterCmd.Type) &&
                 IsValidSuccessStatus(_ShelvingFilterCmd.SuccessStatus) &&
                 IsValidID(_ShelvingFilterCmd.ID) &&
                 IsValidEnable(_ShelvingFilterCmd.Enable) &&
                 IsValidMessage(_ShelvingFilterCmd.Message) &&
                 IsValidGroupName(_ShelvingFilterCmd.GroupName) &&
                 IsValidGroupID(_ShelvingFilterCmd.GroupID) &&
                 IsValidGroupType(_ShelvingFilterCmd.GroupType);
        }

        public Constants.EPayloadType PayloadType
        {
            get { return Constants.EPayloadType.ShelvingFilterCmd; }
        }

        public virtual C1Packet.SPacket GetPacketData()
        {
            C1Packet.SPacket PacketMessage;
            C1Packet.InitPacket(out PacketMessage, (byte)Constants.EPayloadType.ShelvingFilterCmd, (byte)Constants.EDataType.COMMAND);

            C1Packet.SPayload MessageTmp = C1Packet.CreateStringPayload(_ShelvingFilterCmd.Message, 0);
            C1Packet.SPayload GroupNameTmp = C1Packet.CreateStringPayload(_ShelvingFilterCmd.GroupName, 0);
            
            C1Packet.SPayload LocationIDPayload;
            _LocationID.GetPayloadData(out LocationIDPayload);


            UInt32 dataIndex = 0;

            // The fixed-size fields add up to 50 bytes: 16+16+4+1+4+1+4+4. The three nested
            // payloads (Message, GroupName and LocationID) add their own header-reported lengths
            // on top of that.
            UInt32 payloadLength = (UInt32)(16 * 1 + //Frequency size
                                        16 * 1 + //FilterGain size
                                        4 * 1 + //Type size
                                        1 * 1 + //SuccessStatus size
                                        4 * 1 + //ID size
                                        1 * 1 + //Enable size
                                        MessageTmp.Header.PayloadLength + //Message size
                                        GroupNameTmp.Header.PayloadLength + //GroupName size
                                        4 * 1 + //GroupID size
                                        4 * 1 + //GroupType size
                                        LocationIDPayload.Header.PayloadLength //LocationID size
                                         );
            PacketMessage.Payload.Payload = new Byte[payloadLength];




            // Each decimal is sent as a 4-byte float in the machine's byte order inside a 16-byte
            // slot. The remaining 12 bytes stay zero because the array is freshly allocated.
            // SetPacketData reads back only the first 4 bytes.
            System.BitConverter.GetBytes((float)_ShelvingFilterCmd.Frequency).CopyTo(PacketMessage.Payload.Payload, dataIndex); dataIndex += 16;
            System.BitConverter.GetBytes((float)_ShelvingFilterCmd.FilterGain).CopyTo(PacketMessage.Payload.Payload, dataIndex); dataIndex += 16;
            System.BitConverter.GetBytes(_ShelvingFilterCmd.Type).CopyTo(PacketMessage.Payload.Payload, dataIndex); dataIndex += sizeof(UInt32);
            System.BitConverter.GetBytes(_ShelvingFilterCmd.SuccessStatus).CopyTo(PacketMessage.Payload.Payload, dataIndex); dataIndex += sizeof(Boolean);
            System.BitConverter.GetBytes(_ShelvingFilterCmd.ID).CopyTo(PacketMessage.Payload.Payload, dataIndex); dataIndex += sizeof(UInt32);
            // Enable takes exactly one raw byte, 0 to 2.
            PacketMessage.Payload.Payload[dataIndex++] = _ShelvingFilterCmd.Enable;
            // The two strings are embedded as complete sub-payloads, so the reader can find each
            // one's length through ByteArrayToPayload instead of relying on a fixed width.
            C1Packet.PayloadToByteArray(MessageTmp).CopyTo(PacketMessage.Payload.Payload, dataIndex); dataIndex += MessageTmp.Header.PayloadLength;
            C1Packet.PayloadToByteArray(GroupNameTmp).CopyTo(PacketMessage.Payload.Payload, dataIndex); dataIndex += GroupNameTmp.Header.PayloadLength;
            System.BitConverter.GetBytes(_ShelvingFilterCmd.GroupID).CopyTo(PacketMessage.Payload.Payload, dataIndex); dataIndex += sizeof(UInt32);
            System.BitConverter.GetBytes(_ShelvingFilterCmd.GroupType).CopyTo(PacketMessage.Payload.Payload, dataIndex); dataIndex += sizeof(UInt32);
            C1Packet.PayloadToByteArray(LocationIDPayload).CopyTo(PacketMessage.Payload.Payload, dataIndex); dataIndex += LocationIDPayload.Header.PayloadLength;
            
            // Called after the payload array is filled, so the packet header can be set from the
            // final payload size.
            C1Packet.CalculatePacketLength(ref PacketMessage);

            return PacketMessage;
        }


        public virtual Boolean SetPacketData(C1Packet.SPacket packet)
        {
            Boolean success = true;

            
            // Packets of any other payload type are refused outright and no field is touched.
            if (packet.Payload.Header.PayloadType == (byte)Constants.EPayloadType.ShelvingFilterCmd)
            {
                try
                {
                    UInt32 dataIndex = 0;
                    
                    // Reads in exactly the order and widths that GetPacketData writes. Values go
                    // through the setters, so an out-of-grid value is silently skipped and success
                    // still comes back true.
                    Frequency = (decimal)(System.BitConverter.ToSingle(packet.Payload.Payload, (int)(dataIndex))); dataIndex += 16;
                    FilterGain = (decimal)(System.BitConverter.ToSingle(packet.Payload.Payload, (int)(dataIndex))); dataIndex += 16;
                    Type = System.BitConverter.ToUInt32(packet.Payload.Payload, (int)(dataIndex)); dataIndex += sizeof(UInt32);
                    SuccessStatus = System.BitConverter.ToBoolean(packet.Payload.Payload, (int)(dataIndex)); dataIndex += sizeof(Boolean);
                    ID = System.BitConverter.ToUInt32(packet.Payload.Payload, (int)(dataIndex)); dataIndex += sizeof(UInt32);
                    Enable = packet.Payload.Payload[dataIndex++];

                    // ByteArrayToPayload advances dataIndex past the whole sub-payload, which puts
                    // the index on the next field. The string bytes are decoded as UTF-8.
                    C1Packet.SPayload MessageTmp = C1Packet.ByteArrayToPayload(packet.Payload.Payload, ref dataIndex);
                    Message = Encoding.UTF8.GetString(MessageTmp.Payload);
                    
                    C1Packet.SPayload GroupNameTmp = C1Packet.ByteArrayToPayload(packet.Payload.Payload, ref dataIndex);
                    GroupName = Encoding.UTF8.GetString(GroupNameTmp.Payload);
                    GroupID = System.BitConverter.ToUInt32(packet.Payload.Payload, (int)(dataIndex)); dataIndex += sizeof(UInt32);
                    GroupType = System.BitConverter.ToUInt32(packet.Payload.Payload, (int)(dataIndex)); dataIndex += sizeof(UInt32);
                    
                    C1Packet.SPayload LocationIDPayload;
                    LocationIDPayload = C1Packet.ByteArrayToPayload(packet.Payload.Payload, ref dataIndex);
                    LocationID.SetPayloadData(LocationIDPayload, false, true);
                    
                   
                }
                catch 
                {
                    // Any exception, such as one caused by a short buffer, makes the result false.
                    // Fields assigned before the failure keep their new values.
                    success = false;
                } 
                
                
            }
            else
            {
                success = false;
            }
            return success;  
           
        }

        public virtual Boolean ToXml(ref XElement rootNode, string name = "", uint index = 0) 
        {
            Boolean success = true;

            try
            {
                // With a name of "Left" the element is called "Left_ShelvingFilterCmd"; with an
                // empty name it is just "ShelvingFilterCmd".
                XElement node = new XElement(name == "" ? "ShelvingFilterCmd" : name + "_ShelvingFilterCmd");
                node.SetAttributeValue("XmlArrayIndex", index);
                
                node.SetAttributeValue("Frequency", _ShelvingFilterCmd.Frequency);
                node.SetAttributeValue("FilterGain", _ShelvingFilterCmd.FilterGain);
                node.SetAttributeValue("Type", _ShelvingFilterCmd.Type);
                node.SetAttributeValue("SuccessStatus", _ShelvingFilterCmd.SuccessStatus);
                node.SetAttributeValue("ID", _ShelvingFilterCmd.ID);
                node.SetAttributeValue("Enable", _ShelvingFilterCmd.Enable);
                node.SetAttributeValue("Message", _ShelvingFilterCmd.Message);
                node.SetAttributeValue("GroupName", _ShelvingFilterCmd.GroupName);
                node.SetAttributeValue("GroupID", _ShelvingFilterCmd.GroupID);
                node.SetAttributeValue("GroupType", _ShelvingFilterCmd.GroupType);

                // Unknown attributes captured by FromXml are written back by name and value, so
                // they survive a load-and-save round trip.
                foreach (var attribute in _UnknownAttributes)
                    node.SetAttributeValue(attribute.Name, attribute.Value);
                
                success = LocationID.ToXml(ref node, "LocationID");
                // On failure the method returns before rootNode.Add, so nothing is added to the
                // caller's tree.
                if(!success) return success;
                
                foreach (var subNode in _UnknownNodes)
                    node.Add(subNode);

                rootNode.Add(node);
            }
            catch
            {
                success = false;
            }

            return success;
        }

        public virtual Boolean FromXml(XElement rootNode, string name = "", bool isCopy = false, bool sendNotifications = true) 
        {
            Boolean success = true;

            // Clearing first means only the unknown items from this element are kept, not items
            // left over from an earlier load.
            _UnknownAttributes.Clear();
            _UnknownNodes.Clear();
            
            if(!sendNotifications)  _SendNotification = false;
            try
            {

            string localname;
            foreach (var attribute in rootNode.Attributes())
            {
                localname = attribute.Name.LocalName;
                switch (localname)
                {
                    case "Frequency":
                        // Decimals are parsed with en-US rules, which expect '.' as the decimal
                        // separator. The parsed value then goes through the clamping setter.
                        Frequency = Convert.ToDecimal(attribute.Value, new CultureInfo("en-US")); 
                        break;
                    case "FilterGain":
                        FilterGain = Convert.ToDecimal(attribute.Value, new CultureInfo("en-US")); 
                        break;
                    case "Type":
                        Type = Convert.ToUInt32(attribute.Value); 
                        break;
                    case "SuccessStatus":
                        SuccessStatus = Convert.ToBoolean(attribute.Value); 
                        break;
                    case "ID":
                        ID = Convert.ToUInt32(attribute.Value); 
                        break;
                    case "Enable":
                        Enable = Convert.ToByte(attribute.Value); 
                        break;
                    case "Message":
                        Message = Convert.ToString(attribute.Value); 
                        break;
                    case "GroupName":
                        GroupName = Convert.ToString(attribute.Value); 
                        break;
                    case "GroupID":
                        GroupID = Convert.ToUInt32(attribute.Value); 
                        break;
                    case "GroupType":
                        GroupType = Convert.ToUInt32(attribute.Value); 
                        break;
                    case "XmlArrayIndex":
                        // The index is parsed only to check its format; its value is not stored. A
                        // non-numeric index throws out of FromXml.
                        Convert.ToUInt32(attribute.Value);
                        break;
                    // Names that are not recognised are kept for ToXml. Attributes missing from
                    // the element leave their current values unchanged.
                    default:
                        _UnknownAttributes.Add(attribute);
                        break;
                }
                
            }

            foreach(XElement node in rootNode.Elements())
            {
                localname = node.Name.LocalName;
                // Either child name is loaded into the existing LocationID. If that load fails,
                // the method returns early and skips the summary event below.
                if (localname == "LocationID" || localname == "LocationID_LocationID")
                {
                    success = LocationID.FromXml(node, "", false, true);
                    if (!success) return success;
                }
				else
                    _UnknownNodes.Add(node);
            }
            }
            finally
            {
                // The finally block puts notifications back on even when a Convert call throws,
                // because this try has no catch and the exception reaches the caller.
                if(!sendNotifications) _SendNotification = true;
            }
            
            if(!sendNotifications)
            {
                _SendNotification = true;
                // Stands in for the suppressed per-property events: one notification with this
                // name tells listeners that the whole command was reloaded.
                OnPropertyChanged("ShelvingFilterCmd");
            }

            return success;
        }

        protected Boolean IsValidFrequency(decimal frequency)
        {
            Boolean valid = true;
            // Works in thousandths as Int64 so the grid test is an exact integer remainder: 20.01
            // gives 20010, and 20010 % 10 is 0, so it is valid. 20.005 gives 20005, leaving 5, so
            // it is invalid.
            if (Convert.ToInt64(frequency * 1000) < Convert.ToInt64(20.000M * 1000) || Convert.ToInt64(frequency * 1000) > Convert.ToInt64(20000.000M * 1000))
            {
                valid = false;
            }
            else if ( (Convert.ToInt64(frequency * 1000) % Convert.ToInt64(0.010M * 1000) != 0) && (frequency != 20000.000M) )
            {
                valid = false;
            }
            return valid;
        }

        protected Boolean IsValidFilterGain(decimal filtergain)
        {
            Boolean valid = true;
            // Same thousandths test over -15000 to 15000. For example, -7.25 gives -7250, and
            // -7250 % 10 is 0, so it is valid.
            if (Convert.ToInt64(filtergain * 1000) < Convert.ToInt64(-15.000M * 1000) || Convert.ToInt64(filtergain * 1000) > Convert.ToInt64(15.000M * 1000))
            {
                valid = false;
            }
            else if ( (Convert.ToInt64(filtergain * 1000) % Convert.ToInt64(0.010M * 1000) != 0) && (filtergain != 15.000M) )
            {
                valid = false;
            }
            return valid;
        }

        protected Boolean IsValidType(uint type)
        {
            Boolean valid = true;
            // A uint has no fractional part and cannot be negative, so in effect any whole value
            // from 0 to 655350 passes.
            if (type < 0 || type > 655350.0)
            {
                valid = false;
            }
            else if ( (type % 1 != 0) && (type != 655350.0) )
            {
                valid = false;
            }
            return valid;
        }

        protected Boolean IsValidSuccessStatus(Boolean successstatus)
        {

            return true;
           
        }

        protected Boolean IsValidID(uint id)
        {
            Boolean valid = true;
            // Every possible uint value falls inside this range, so any ID passes.
            if (id < 0 || id > 4294967295.0)
            {
                valid = false;
            }
            else if ( (id % 1 != 0) && (id != 4294967295.0) )
            {
                valid = false;
            }
            return valid;
        }

        protected Boolean IsValidEnable(byte enable)
        {
            Boolean valid = true;
            // Only 0, 1 and 2 pass.
            if (enable < 0 || enable > 2)
            {
                valid = false;
            }
            else if ( (enable % 1 != 0) && (enable != 2) )
            {
                valid = false;
            }
            return valid;
        }

        protected Boolean IsValidMessage(String message)
        {
            Boolean valid = true;
            // Null fails, and so does any string longer than 256 characters; the empty string is
            // accepted.
            if (message == null || message.Length < 0 || message.Length > 256)
            {
                valid = false;
            }
            return valid;
        }

        protected Boolean IsValidGroupName(String groupname)
        {
            Boolean valid = true;
            if (groupname == null || groupname.Length < 0 || groupname.Length > 256)
            {
                valid = false;
            }
            return valid;
        }

        protected Boolean IsValidGroupID(uint groupid)
        {
            Boolean valid = true;
            // As with IsValidID, every uint value passes.
            if (groupid < 0 || groupid > 4294967295.0)
            {
                valid = false;
            }
            else if ( (groupid % 1 != 0) && (groupid != 4294967295.0) )
            {
                valid = false;
            }
            return valid;
        }

        protected Boolean IsValidGroupType(uint grouptype)
        {
            Boolean valid = true;
            // Same as IsValidGroupID: every uint value passes.
            if (grouptype < 0 || grouptype > 4294967295.0)
            {
                valid = false;
            }
            else if ( (grouptype % 1 != 0) && (grouptype != 4294967295.0) )
            {
                valid = false;
            }
            return valid;
        }

        public Boolean LocationIDEquals(CLocationID other)
        {
            // Delegates to CLocationID.Equals on the stored instance.
            return _LocationID.Equals(other);
        }

        #endregion

        #region INotifyPropertyChanged Members

        public virtual event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string name)
        {
            // No event is raised when nobody is subscribed or while FromXml has notifications
            // turned off.
            if (PropertyChanged != null && _SendNotification == true)
            {
                PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(name));
            }
        }
        
        #endregion

    }
}
