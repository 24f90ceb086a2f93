/*
 * Holds a commit-changes command made of a success flag, a text message, a change type limited to
 * 0 or 1, and a location identifier, and converts it to and from a binary packet and XML. Every
 * constructor first applies defaults and then optionally copies another instance or parses a
 * packet. Property setters validate a value, store it in a private struct and raise
 * PropertyChanged. FromXml can mute those per-property events through the shared _SendNotification
 * flag and then raise one combined event. GetPacketData and SetPacketData must agree on field
 * order: success byte, nested message payload, change type byte, nested location payload.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Text;
using System.Xml.Linq;
using static RmrProtocol_V10.C1Packet;
using static RmrProtocol_V10.Constants;

namespace RmrProtocol_V10
{
    public class CCommitChangesCmd : IRCommand, INotifyPropertyChanged
    {
        /// <summary>
        /// Backing storage for the three scalar properties; the packet code writes and reads these
        /// fields by hand rather than through this layout.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto, Pack = 1)]
        private struct SCommitChangesCmd
        {
            public bool SuccessStatus;
            public string Message;
            public byte CommitChangeType;
        }
        
        private SCommitChangesCmd _CommitChangesCmd;
        private CLocationID _LocationID = new CLocationID();
        /// <summary>
        /// XML child elements that FromXml does not recognise are kept here so ToXml can write them
        /// back out unchanged.
        /// </summary>
        protected List<XElement> _UnknownNodes = new List<XElement>();
        /// <summary>
        /// XML attributes that FromXml does not recognise are kept here and re-emitted by ToXml.
        /// </summary>
        protected List<XAttribute> _UnknownAttributes = new List<XAttribute>();
        /// <summary>
        /// When false, OnPropertyChanged raises nothing; FromXml clears it only for the length of
        /// one load.
        /// </summary>
        private bool _SendNotification = true;

        public CCommitChangesCmd()
        {
            // Makes the struct's string field non-null before any setter runs, since a default
            // struct leaves it null.
            _CommitChangesCmd.Message = string.Empty;
            this.SetDefaultValues();
        }

        public CCommitChangesCmd(CCommitChangesCmd commitchangescmd)
            : this()
        {
            // Runs after the defaults from this(), so every field ends up taken from the source
            // through the validating setters.
            this.SetValues(commitchangescmd);
        }

        public CCommitChangesCmd(SPacket packet) : this()
        {
            // The bool result is discarded. On a wrong payload type the defaults remain, and on a
            // parse error the fields read before the failure remain.
            SetPacketData(packet);
        }

        public CCommitChangesCmd(Byte[] data) : this()
        {
            // The cursor starts at 0, so the array must begin with a complete packet;
            // ByteArrayToPacket advances it past what it consumes.
            UInt32 Cursor = 0;
            SPacket packet = ByteArrayToPacket(data, ref Cursor);
            SetPacketData(packet);
        }

#pragma warning disable RECS0165
        ~CCommitChangesCmd()
#pragma warning restore RECS0165
        {
        }

        public bool SuccessStatus
        {
            get { return _CommitChangesCmd.SuccessStatus; }
            set
            {
                bool _SuccessStatus = value;

                // IsValidSuccessStatus accepts every value, so any bool is stored and announced.
                if (IsValidSuccessStatus(_SuccessStatus))
                {
                    _CommitChangesCmd.SuccessStatus = _SuccessStatus;
                    OnPropertyChanged("SuccessStatus");
                }
            }
        }

        public string Message
        {
            get { return _CommitChangesCmd.Message; }
            set
            {
                String _Message = value;

                // A null message or one longer than 256 characters is dropped silently: the old
                // value stays and no event fires.
                if (IsValidMessage(_Message))
                {
                    _CommitChangesCmd.Message = _Message;
                    OnPropertyChanged("Message");
                }
            }
        }

        public byte CommitChangeType
        {
            get { return _CommitChangesCmd.CommitChangeType; }
            set
            {
                Byte _CommitChangeType = value;

                // Values above 1 are clamped, so setting 5 stores 1 and the validity check that
                // follows then passes.
                if (_CommitChangeType > 1) _CommitChangeType = 1;
                if (_CommitChangeType < 0) _CommitChangeType = 0;

                if (IsValidCommitChangeType(_CommitChangeType))
                {
                    _CommitChangesCmd.CommitChangeType = _CommitChangeType;
                    OnPropertyChanged("CommitChangeType");
                }
            }
        }

        public CLocationID LocationID
        {
            get { return _LocationID; }
            set { _LocationID = value; }
        }

        // Set default values
        public virtual void SetDefaultValues()
        {
            
            // The defaults go through the setters, so they are validated and raise change events
            // like any other assignment.
            this.SuccessStatus = false;
            
            this.Message = @"";
            
            this.CommitChangeType = 0;
            
            this.LocationID.SetDefaultValues();
            
        }

        // Copy values from provided class instance
        public void SetValues(CCommitChangesCmd commitchangescmd)
        {
            
            this.SuccessStatus = commitchangescmd.SuccessStatus;
            
            this.Message = commitchangescmd.Message;
            
            this.CommitChangeType = commitchangescmd.CommitChangeType;
            
            // Builds a new CLocationID from the source's value instead of sharing the source's
            // object.
            this.LocationID = new CLocationID(commitchangescmd.LocationID);
            
        }

        // Override equals comparison
        public override bool Equals(object other)
        {
            // Compares the three struct fields and the location; unknown XML attributes and nodes
            // play no part in equality.
            return
            
            (other is CCommitChangesCmd) &&
            
            
            _CommitChangesCmd.SuccessStatus == ((CCommitChangesCmd)other)._CommitChangesCmd.SuccessStatus &&
            
            _CommitChangesCmd.Message == ((CCommitChangesCmd)other)._CommitChangesCmd.Message &&
            
            _CommitChangesCmd.CommitChangeType == ((CCommitChangesCmd)other)._CommitChangesCmd.CommitChangeType &&
            
            _LocationID.Equals(((CCommitChangesCmd)other)._LocationID)
            ;
        }

        // Override hash code
        public override int GetHashCode()
        {
            // Only the change type is hashed. That is enough for instances that Equals treats as
            // equal to share a hash, because Equals also compares the change type.
            return _CommitChangesCmd.CommitChangeType.GetHashCode();
        }

        // Is all container data valid
        public virtual bool IsValid()
        {
            // The location ID is not part of this check; only the three scalar fields are
            // validated.
            return
            
            (IsValidSuccessStatus(_CommitChangesCmd.SuccessStatus)) &&
            
            (IsValidMessage(_CommitChangesCmd.Message)) &&
            
            (IsValidCommitChangeType(_CommitChangesCmd.CommitChangeType)) ||
            
            false
            ;
        }

        // Payload Type
        public Constants.EPayloadType PayloadType
        {
            get { return Constants.EPayloadType.CommitChangesCmd; }
        }

        // Get contianer Packet for transmitting
        public virtual SPacket GetPacketData()
        {
            SPacket packet = new SPacket();

            // Payload type 49 must match the type that SetPacketData accepts, or a round trip
            // fails.
            InitPacket(out packet, 49, 9);

            SPayload Message_payload = CreateStringPayload(_CommitChangesCmd.Message, 0);
            SPayload LocationID_payload;
            _LocationID.GetPayloadData(out LocationID_payload);
            UInt32 Cursor = 0;
            // One byte for the bool, the message sub-payload, one byte for the change type, then
            // the location sub-payload. For example, sub-payload lengths of 10 and 20 give a
            // 32-byte buffer.
            UInt32 PayloadLength = 1 + Message_payload.Header.PayloadLength + 1 + LocationID_payload.Header.PayloadLength;
            packet.Payload.Payload = new Byte[PayloadLength];

            // BitConverter.GetBytes on a bool yields a single byte, 1 or 0, which is why the
            // cursor moves by one.
            BitConverter.GetBytes(_CommitChangesCmd.SuccessStatus).CopyTo(packet.Payload.Payload, Cursor);
            Cursor++;
            PayloadToByteArray(Message_payload).CopyTo(packet.Payload.Payload, Cursor);
            // The cursor moves by the header's PayloadLength, the same figure used to size the
            // buffer, so the offsets stay consistent.
            Cursor += Message_payload.Header.PayloadLength;
            packet.Payload.Payload[Cursor++] = _CommitChangesCmd.CommitChangeType;
            PayloadToByteArray(LocationID_payload).CopyTo(packet.Payload.Payload, Cursor);
            Cursor += LocationID_payload.Header.PayloadLength;

            // Runs only after the payload buffer is filled, so the computed length covers all of
            // it.
            CalculatePacketLength(ref packet);

            return packet;
        }

        // Set container data from pakcet
        public virtual bool SetPacketData(SPacket packet)
        {
            Boolean status = true;

            
            // Any other payload type is rejected with false, and no field is touched.
            if (packet.Payload.Header.PayloadType == 49)
            {
                try
                {
                    UInt32 Cursor = 0;
                    
                    // Fields are read in the order GetPacketData writes them. ToBoolean treats any
                    // nonzero byte as true.
                    SuccessStatus = BitConverter.ToBoolean(packet.Payload.Payload, (int)Cursor); Cursor++;
                    
                    SPayload Message_payload = ByteArrayToPayload(packet.Payload.Payload, ref Cursor);
                    // The message bytes are decoded as UTF-8, then pass through the setter, so
                    // text over 256 characters is ignored and the old message stays.
                    Message = Encoding.UTF8.GetString(Message_payload.Payload);
                    
                    CommitChangeType = packet.Payload.Payload[Cursor++];
                    
                    SPayload locationid_payload = ByteArrayToPayload(packet.Payload.Payload, ref Cursor);
                    LocationID.SetPayloadData(locationid_payload, false, true);
                    
                }
                catch
                {
                    status = false;
                }
            }
            else
            {
                status = false;
            }

            return status;
        }

        // Serialize container contents to Xml
        public virtual bool ToXml(ref XElement rootNode, String name = "", UInt32 index = 0)
        {
            bool status = true;

            try
            {
                // With no name the element is "CommitChangesCmd"; a name such as "Start" gives
                // "Start_CommitChangesCmd".
                XElement containerNode = new XElement((name == "" ? "CommitChangesCmd" : name + "_CommitChangesCmd"));

                containerNode.SetAttributeValue("XmlArrayIndex", index);

                containerNode.SetAttributeValue("SuccessStatus", _CommitChangesCmd.SuccessStatus);
                containerNode.SetAttributeValue("Message", _CommitChangesCmd.Message);
                containerNode.SetAttributeValue("CommitChangeType", _CommitChangesCmd.CommitChangeType);

                foreach (XAttribute attribute in _UnknownAttributes)
                {
                    // Unknown attributes are added after the known ones; SetAttributeValue
                    // overwrites any attribute that has the same name.
                    containerNode.SetAttributeValue(attribute.Name, attribute.Value);
                }
                
                // If the location fails to serialise, containerNode is never attached to rootNode.
                status = LocationID.ToXml(ref containerNode, "LocationID", (uint)0);
                if (status == false) return status;
                
                foreach (XElement node in _UnknownNodes)
                {
                    containerNode.Add(node);
                }
                
                rootNode.Add(containerNode);
            }
            catch
            {
                status = false;
            }
            

            return status;
        }

        // Deserialize container contensts from Xml
        public virtual bool FromXml(XElement rootNode, String name = "", bool isCopy = false, bool sendNotifications = true)
        {
            bool status = true;

            // Clearing first stops repeated loads into the same object from piling up stale
            // unknown parts.
            _UnknownAttributes.Clear();
            _UnknownNodes.Clear();

            if (sendNotifications == false)
            {
                _SendNotification = false;
            }
            
            try
            {
            foreach (XAttribute attribute in rootNode.Attributes())
            {
                String attributeName = attribute.Name.LocalName;

                switch (attributeName)
                {
                    case "SuccessStatus":
                                    // The try has no catch, so a bad value, such as a non-boolean
                                    // string, throws to the caller once the finally block restores
                                    // notifications.
                                    SuccessStatus = Convert.ToBoolean(attribute.Value);
                        break;
                    case "Message":
                                    Message = Convert.ToString(attribute.Value);
                        break;
                    case "CommitChangeType":
                                    // Convert.ToByte throws for text outside 0 to 255; values from
                                    // 2 to 255 are clamped to 1 by the setter.
                                    CommitChangeType = Convert.ToByte(attribute.Value);
                        break;
                    case "XmlArrayIndex":
                        // The index is parsed only to check its format: the result is discarded
                        // and non-numeric text throws.
                        Convert.ToUInt32(attribute.Value);
                        break;
                    default:
                        _UnknownAttributes.Add(attribute);
                        break;
                }
                
            }
            
            foreach (XElement node in rootNode.Elements())
            {
                String nodeName = node.Name.LocalName;

                switch (nodeName)
                {
                    case "LocationID":
                    // Both child names are accepted for the nested location, so XML in either form
                    // loads.
                    case "LocationID_LocationID":
                        status = LocationID.FromXml(node, "", false, true);
                        // An early return here skips the combined notification below, although the
                        // finally block still restores the flag.
                        if (status == false) return status;
                        break;
                        
                    default:
                        _UnknownNodes.Add(node);
                        break;
                }
            }
            
            }
            finally
            {
                // Restores notifications even when a conversion throws part way through the
                // attributes.
                if (sendNotifications == false) _SendNotification = true;
            }

            if (sendNotifications == false)
            {
                _SendNotification = true;
                // One event named after the whole command replaces the per-property events that
                // were muted during the load.
                OnPropertyChanged("CommitChangesCmd");
            }

            return status;
        }

        // Determine whether provided value is valid for a success status
        protected bool IsValidSuccessStatus(bool successstatus)
        {
            bool isValid = true;
            return isValid;
        }

        // Determine whether provided value is valid for a message
        protected bool IsValidMessage(string message)
        {
            bool isValid = true;

            // Accepted messages are non-null and from 0 to 256 characters long, inclusive.
            if (
                message == null ||
                message.Length < 0 ||
                message.Length > 256
                )
            {
                isValid = false;
            }


            return isValid;
        }

        // Determine whether provided value is valid for a commit change type
        protected bool IsValidCommitChangeType(byte commitchangetype)
        {
            bool isValid = true;

            // Only 0 and 1 pass this range test.
            if (
                commitchangetype < 0 ||
                commitchangetype > 1
                )
            {
                isValid = false;
            }
            else if (commitchangetype % 1 != 0 && commitchangetype != 1)
            {
                isValid = false;
            }

            return isValid;
        }

        // LocationID - Equals
        public bool LocationIDEquals(CLocationID other)
        {
            // Delegates to CLocationID.Equals, the same comparison Equals uses for the location.
            return _LocationID.Equals(other);
        }

        // Raise property changed event
        public virtual event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string name)
        {
            // Copying the delegate to a local keeps a subscriber that leaves between the check and
            // the call from causing a null invocation.
            PropertyChangedEventHandler handler = PropertyChanged;
            // Events are raised only when someone is subscribed and notifications are not muted by
            // FromXml.
            if (handler != null && _SendNotification)
            {
                handler(this, new PropertyChangedEventArgs(name));
            }
        }

        
    }
}
