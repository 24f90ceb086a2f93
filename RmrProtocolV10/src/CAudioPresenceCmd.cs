/*
 * Represents an audio presence command with a success flag, an enable byte, a message string and
 * an array of CAudioPresence elements, and converts it between its in-memory form, a binary packet
 * and XML. The scalar fields live in a private struct and are set through property setters, which
 * validate (clamping Enable) before storing and raising PropertyChanged. The element array is held
 * separately along with its count. GetPacketData and SetPacketData write and read the same byte
 * layout: success byte, enable byte, message payload, four-byte count, then one payload per
 * element. ToXml and FromXml mirror each other and keep unrecognized attributes and elements so
 * they are written back, and FromXml can suppress per-property notifications and raise one
 * combined notification at the end.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Serialization;
using RmrProtocol_V10;

namespace RmrProtocol_V10
{
    /// <summary>
    /// PropertyChanged is raised through OnPropertyChanged by the SuccessStatus, Enable and Message
    /// setters; the AudioPresence setter raises no notification.
    /// </summary>
    public class CAudioPresenceCmd : IRCommand, INotifyPropertyChanged
    {
        #region Variables

        //********************************************************************
        // Private variables
        //********************************************************************
        private SAudioPresenceCmd _AudioPresenceCmd;
                
        /// <summary>
        /// Element array, kept apart from the struct; its length is meant to match
        /// _AudioPresenceCount.
        /// </summary>
        private CAudioPresence[] _AudioPresence;

        /// <summary>
        /// Count written to packets and XML; the AudioPresence setter and SetPacketData keep it in
        /// step with the array, while FromXml assigns it straight from the attribute.
        /// </summary>
        private UInt32 _AudioPresenceCount;

        //********************************************************************
        // Xml Unknown Elements/Attributes
        //********************************************************************
        protected List<XElement> _UnknownNodes = new List<XElement>();
        /// <summary>
        /// Attributes and child elements that FromXml does not recognize are stored in these lists
        /// and written back by ToXml, so unknown content survives a round trip.
        /// </summary>
        protected List<XAttribute> _UnknownAttributes = new List<XAttribute>();

        //********************************************************************
        // While false, property changes raise no notification
        //********************************************************************
        private bool _SendNotification = true;

        #endregion

        #region Constructor(s) / Destructor

        public CAudioPresenceCmd()
        {
            // A default struct holds a null string, so Message gets an empty value before
            // SetDefaultValues runs.
            _AudioPresenceCmd.Message = String.Empty;

            _AudioPresenceCount = 0;
            // A zero-length array rather than null, so Length reads in Equals, GetPacketData and
            // ToXml work on a fresh instance.
            _AudioPresence = new CAudioPresence[_AudioPresenceCount];

            SetDefaultValues();
        }

        //********************************************************************
        // Copy Constructor
        //********************************************************************
        public CAudioPresenceCmd(CAudioPresenceCmd audiopresencecmd)
            : this()
        {
            // Runs after this() has reset the defaults, so every field comes from the source
            // instance.
            SetValues(audiopresencecmd);
        }

        //********************************************************************
        // Constructor that will update with packet data
        //********************************************************************
        public CAudioPresenceCmd(C1Packet.SPacket packet)
            : this()
        {
            // The Boolean result of SetPacketData is discarded, so a rejected packet leaves
            // defaults or partly parsed values.
            SetPacketData(packet);
        }

        //********************************************************************
        // Constructor that will update with byte array data
        //********************************************************************
        public CAudioPresenceCmd(Byte[] data)
            : this()
        {
            UInt32 offset = 0;

            // Parsing starts at the beginning of the buffer; the offset reached afterwards is not
            // used, and the parse result below is ignored as in the packet constructor.
            C1Packet.SPacket packet = C1Packet.ByteArrayToPacket(data, ref offset);
            SetPacketData(packet);
        }

        //********************************************************************
        // Destructor
        //********************************************************************
        ~CAudioPresenceCmd()
        {
        }

        #endregion

        #region Properties

        //********************************************************************
        // Property for type bool
        //********************************************************************
        public Boolean SuccessStatus
        {
            get { return _AudioPresenceCmd.SuccessStatus; }
            set
            {
                Boolean tempSuccessStatus = value;

                // IsValidSuccessStatus returns true for every input, so each assignment is stored
                // and notified.
                if (IsValidSuccessStatus(tempSuccessStatus))
                {
                    _AudioPresenceCmd.SuccessStatus = tempSuccessStatus;
                    OnPropertyChanged("SuccessStatus");
                }
            }        
        }

        //********************************************************************
        // Property for type Byte
        //********************************************************************
        public Byte Enable
        {
            get { return _AudioPresenceCmd.Enable; }
            set
            {
                Byte tempEnable = value;                                

                // Out-of-range input is pulled to the nearest bound instead of being rejected:
                // above Last becomes Last, below No becomes No.
                if (tempEnable > (UInt32)Constants.EAudioPresenceCmdEnable.Last)
                {
                    tempEnable = (Byte)Constants.EAudioPresenceCmdEnable.Last;
                }

                if (tempEnable < (Byte)Constants.EAudioPresenceCmdEnable.No)
                {
                    tempEnable = (Byte)Constants.EAudioPresenceCmdEnable.No;
                }

                if (IsValidEnable(tempEnable))
                {
                    _AudioPresenceCmd.Enable = tempEnable;
                    OnPropertyChanged(@"Enable");
                }
            }        
        }

        //********************************************************************
        // Property for type string
        //********************************************************************
        public string Message
        {
            get { return _AudioPresenceCmd.Message; }
            set
            {
                string tempMessage = value;

                // A null message or one longer than MAX_MESSAGE_SIZE is silently ignored: the old
                // value stays and no notification is raised.
                if (IsValidMessage(tempMessage))
                {
                    _AudioPresenceCmd.Message = tempMessage;
                    OnPropertyChanged("Message");
                }
            }        
        }

        //********************************************************************
        // Property for type CAudioPresence[]
        //********************************************************************
        public CAudioPresence[] AudioPresence
        {
            get { return _AudioPresence; }
            set 
            { 
                // The value must not be null because its Length sets the count; the array
                // reference is stored, not copied, so later changes by the caller show through
                // this instance.
                _AudioPresence = value; 
                _AudioPresenceCount = (UInt32)value.Length;
            }
        }

        #endregion

        #region Internal data
        #region Methods

        public virtual void SetDefaultValues()
        {
            // Assigned through the properties, so subscribers attached at this point receive a
            // notification for each field.
            SuccessStatus = false;
            Enable = 0;
            Message = "";
        
            _AudioPresenceCount = 0;
            // Going through the property setter keeps the array and _AudioPresenceCount in
            // agreement.
            AudioPresence = new CAudioPresence[_AudioPresenceCount];

            for (int index = 0; index < _AudioPresence.Length; index++)
            {
                AudioPresence[index] = new CAudioPresence();
                AudioPresence[index].ID = (UInt32)index;
            }        
        }

        //********************************************************************
        // Copy the contents of another instance into this instance
        //********************************************************************
        public void SetValues(CAudioPresenceCmd audiopresencecmd)
        {
            // Values pass through the setters again, so they are re-validated and notifications
            // are raised; unknown XML attributes and nodes are not copied.
            SuccessStatus = audiopresencecmd.SuccessStatus;
            Enable = audiopresencecmd.Enable;
            Message = audiopresencecmd.Message;

            // Each element is rebuilt with the CAudioPresence copy constructor, so the two
            // instances hold separate element objects, and the setter updates the count.
            AudioPresence = new CAudioPresence[audiopresencecmd.AudioPresence.Length];
            for (int index = 0; index < AudioPresence.Length; index++)
            {
                AudioPresence[index] = new CAudioPresence(audiopresencecmd.AudioPresence[index]);
            }        
        }

        //********************************************************************
        // Override Equals to compare objects
        //********************************************************************
        public override Boolean Equals(Object other)
        {
            // Compares the three scalar fields (strings by value) and the arrays element by
            // element; _AudioPresenceCount and unknown XML content are not compared.
            return other is CAudioPresenceCmd &&
                _AudioPresenceCmd.SuccessStatus == ((CAudioPresenceCmd)other)._AudioPresenceCmd.SuccessStatus &&
                _AudioPresenceCmd.Enable == ((CAudioPresenceCmd)other)._AudioPresenceCmd.Enable &&
                _AudioPresenceCmd.Message == ((CAudioPresenceCmd)other)._AudioPresenceCmd.Message &&
                 AudioPresenceEquals(((CAudioPresenceCmd)other)._AudioPresence);                
        }

        public override int GetHashCode()
        {
            // Hashes only Enable; objects equal under Equals share Enable and therefore share a
            // hash, while many unequal objects collide.
            return _AudioPresenceCmd.Enable.GetHashCode();
        }

        //********************************************************************
        // Validate the data in the struct
        //********************************************************************
        public virtual Boolean IsValid()
        {
            // Only the scalar fields are checked; the element array and its count are not.
            return IsValidSuccessStatus(_AudioPresenceCmd.SuccessStatus) &&
                IsValidEnable(_AudioPresenceCmd.Enable) &&
                IsValidMessage(_AudioPresenceCmd.Message);
        }

        #endregion

        #region Conversion
        //********************************************************************
        // Return the Rmr Payload type that corresponds to this class
        //********************************************************************
        public Constants.EPayloadType PayloadType
        {
            get 
            {
                // Fixed for this class, independent of the instance's content.
                return (Constants.EPayloadType.AudioPresence);
            }
        }
        //********************************************************************
        // Convert the data into a packet
        //********************************************************************
        public virtual C1Packet.SPacket GetPacketData()
        {
            C1Packet.SPacket packet;
            // The header takes the AudioPresence payload type cast to C1Packet.EPayload and the
            // PROTOCOL_V9 constant.
            C1Packet.InitPacket(out packet,
                (C1Packet.EPayload)Constants.EPayloadType.AudioPresence,
                Constants.PROTOCOL_V9);

            UInt32 offset = 0;
            UInt32 payloadLength = 0;

            // Create message payload
            C1Packet.SPayload MessagePayload = C1Packet.CreateStringPayload(_AudioPresenceCmd.Message, 0);

            // get the payload for the audio presence attributes
            C1Packet.SPayload[] AudioPresencePayload = new C1Packet.SPayload[_AudioPresence.Length];
            // Each element builds its own payload first, so the summed lengths can size the buffer
            // before anything is copied.
            for (UInt32 index = 0; index < _AudioPresence.Length; index++)
            {
                _AudioPresence[index].GetPayloadData(out AudioPresencePayload[index]);
                payloadLength += AudioPresencePayload[index].Header.PayloadLength;
            }

            // Determine the length of the array
            offset = 0;
            // Example: a message payload length of 12 and two element payloads of 20 each give 2 +
            // 12 + 4 + 40 = 58 bytes; the 2 covers the one-byte bool and the Enable byte.
            UInt32 length = 2 +                                 // Bools & Bytes
                MessagePayload.Header.PayloadLength +       // message string
                4 +                                             // array count
                payloadLength;                                  // audio presence payloads
            packet.Payload.Payload = new Byte[length];

            // Bool
            BitConverter.GetBytes(_AudioPresenceCmd.SuccessStatus).CopyTo(packet.Payload.Payload, offset);
            // BitConverter.GetBytes for a Boolean returns a single byte, so the offset advances by
            // one.
            offset++;

            //Byte
            packet.Payload.Payload[offset] = _AudioPresenceCmd.Enable;
            offset++;

            // Message string
            C1Packet.PayloadToByteArray(MessagePayload).CopyTo(packet.Payload.Payload, offset);
            // Advances by the same PayloadLength counted in the buffer size; SetPacketData reads
            // this block back with ByteArrayToPayload.
            offset += MessagePayload.Header.PayloadLength;

            // Array count
            BitConverter.GetBytes(_AudioPresenceCount).CopyTo(packet.Payload.Payload, offset);
            // GetBytes for a UInt32 yields four bytes in machine byte order; the count written
            // here is _AudioPresenceCount while the elements written come from the array, so the
            // two must agree for the packet to read back.
            offset += 4;

            // Audio presence array
            for (int index = 0; index < AudioPresencePayload.Length; index++)
            {
                C1Packet.PayloadToByteArray(AudioPresencePayload[index]).CopyTo(packet.Payload.Payload, offset);
                offset += AudioPresencePayload[index].Header.PayloadLength;
            }

            // Runs only after the payload buffer has reached its final size and content.
            C1Packet.CalculatePacketLength(ref packet);

            return packet;
        }

        //********************************************************************
        // Convert a packet into the data
        //********************************************************************
        public virtual Boolean SetPacketData(C1Packet.SPacket packet)
        {
            Boolean retVal = true;

            // A packet of any other payload type is rejected without touching the current values.
            if (packet.Payload.Header.PayloadType == (uint)Constants.EPayloadType.AudioPresence)
            {
                try
                {
                    UInt32 offset = 0;

                    // Bool + byte
                    SuccessStatus = System.BitConverter.ToBoolean(packet.Payload.Payload, (int)offset);
                    offset++;
                    // Goes through the setter, so an out-of-range byte is clamped rather than
                    // failing the parse.
                    Enable = packet.Payload.Payload[offset];
                    offset++;

                    // Message payload
                    C1Packet.SPayload tempPayload = C1Packet.ByteArrayToPayload(packet.Payload.Payload, ref offset);
                    // Decoded as UTF-8; if the text exceeds MAX_MESSAGE_SIZE the setter keeps the
                    // previous Message and parsing continues.
                    Message = System.Text.Encoding.UTF8.GetString(tempPayload.Payload);
                    
                    // Array count
                    UInt32 arrayCount = System.BitConverter.ToUInt32(packet.Payload.Payload, (int)offset);
                    // BitConverter.ToUInt32 throws when fewer than four bytes remain, which the
                    // catch turns into false, so past this point offset is at most the payload
                    // length and the subtraction below cannot wrap.
                    offset += 4;

                    // Each element occupies at least one byte of the remaining payload
                    if (arrayCount > (UInt32)packet.Payload.Payload.Length - offset)
                    {
                        // Example: a 40-byte payload with offset 37 after the count leaves 3
                        // bytes, so a count of 5 is rejected before any array is allocated; a huge
                        // count from corrupt data never reaches the allocation.
                        retVal = false;
                    }
                    else
                    {
                        // The count is stored only once it has passed the size check.
                        _AudioPresenceCount = arrayCount;

                        // Audio presence array
                        _AudioPresence = new CAudioPresence[_AudioPresenceCount];
                        for (UInt32 index = 0; index < _AudioPresenceCount; index++)
                        {
                            tempPayload = C1Packet.ByteArrayToPayload(packet.Payload.Payload, ref offset);

                            AudioPresence[index] = new CAudioPresence();
                            // On an element failure the loop stops, leaving later slots null while
                            // the count and the earlier scalar fields keep their new values.
                            if (!AudioPresence[index].SetPayloadData(tempPayload, false, true))
                            {
                                retVal = false;
                                break;
                            }
                        }
                    }
                }
                catch (Exception)
                {
                    // Any exception, such as reading past the end of the buffer, yields false;
                    // fields assigned before it keep their new values.
                    retVal = false;
                }
            }
            else
            {
                retVal = false;
            }

            return retVal;
        }

        //********************************************************************
        // Convert the data into an xml string
        //********************************************************************
        public virtual Boolean ToXml(ref XElement rootNode, string name = "", UInt32 index = 0)
        {
            Boolean retVal = true;

            try
            {
                // Example: name "Status" produces the element Status_AudioPresenceCmd; an empty
                // name gives AudioPresenceCmd.
                XElement elem = new XElement(name == "" ? "AudioPresenceCmd" : name + "_AudioPresenceCmd");

                
                // Array Index
                elem.SetAttributeValue("XmlArrayIndex", index);
                
                elem.SetAttributeValue("SuccessStatus", _AudioPresenceCmd.SuccessStatus);
                elem.SetAttributeValue("Enable", _AudioPresenceCmd.Enable);
                elem.SetAttributeValue("Message", _AudioPresenceCmd.Message);

                // Unknown attributes from the last FromXml are re-emitted after the known ones.
                foreach (XAttribute node in _UnknownAttributes)
                {
                    elem.SetAttributeValue(node.Name, node.Value);
                }

                // Array Length
                elem.SetAttributeValue("_AudioPresenceCount", _AudioPresenceCount);

                // The container always carries the fixed name AudioPresence, and each element
                // appends its own child through its ToXml.
                XElement arrayNode = new XElement("AudioPresence");
                // Driven by _AudioPresenceCount; if that exceeds the array length, the indexing
                // throws and the catch returns false.
                for (UInt32 i = 0; i < _AudioPresenceCount; i++)
                {

                    retVal = _AudioPresence[i].ToXml(ref arrayNode, "AudioPresence", i);

                    if (!retVal)
                    {
                        // Returns before elem is attached, so rootNode is left unchanged when an
                        // element fails.
                        return retVal;
                    }
                }
                elem.Add(arrayNode);
                
                // Unknown nodes, including those FromXml found inside the container, are appended
                // here as direct children after the container.
                foreach (XElement node in _UnknownNodes)
                {
                    elem.Add(node);
                }
                                
                // Only Add is called on rootNode; the reference itself is not replaced.
                rootNode.Add(elem);
            }
            catch (Exception)
            {
                retVal = false;
            }

            return retVal;
        }

        //********************************************************************
        // Convert an xml string into data
        //********************************************************************
        public virtual Boolean FromXml(XElement rootNode, string name = "", Boolean isCopy = false, Boolean sendNotifications = true)
        {
            Boolean retVal = true;
            UInt32 arrayIndex = 0;
            
            // Cleared on each call so unknown content from an earlier parse does not pile up.
            _UnknownAttributes.Clear();
            _UnknownNodes.Clear();
            
            // Once turned off, notification sending is turned back on at every exit: early return,
            // exception and normal end.
            if (!sendNotifications)
            {
                // Turn off the notification sending
                _SendNotification = false;
            }
            try
            {
            
            // All attributes are handled before any child element, so _AudioPresenceCount is known
            // before the array is sized.
            foreach (XAttribute attribute in rootNode.Attributes())
            {
                string attributeName = attribute.Name.LocalName;
                switch(attributeName)
                {
                    case "SuccessStatus":
                        // Convert.ToBoolean accepts only true or false text in any case; other
                        // text throws FormatException, which the catch below rethrows.
                        SuccessStatus = Convert.ToBoolean(attribute.Value);
                        break;
                    case "Enable":
                        // Convert.ToByte throws for text outside 0 to 255; values in range are
                        // then clamped by the Enable setter.
                        Enable = Convert.ToByte(attribute.Value);
                        break;
                    case "Message":
                        Message = Convert.ToString(attribute.Value);
                        break;
                    case "_AudioPresenceCount":
                        // Set directly without resizing; the array is resized only when an
                        // AudioPresence container is met.
                        _AudioPresenceCount = Convert.ToUInt32(attribute.Value);
                        break; 
                    case "XmlArrayIndex":
                        arrayIndex = Convert.ToUInt32(attribute.Value);
                        break;

                    default:
                        // Kept so ToXml can write the attribute back.
                        _UnknownAttributes.Add(attribute);
                        break;
                }
            }            
            
            foreach (XElement node in rootNode.Elements())
            {
                string nodeName = node.Name.LocalName;
                switch (nodeName)
                {
                    
                    case @"AudioPresence":
                    case @"AudioPresence_AudioPresence":        // used to handle bug in old xml format
                        // When the length differs, a fresh array of null slots replaces the
                        // existing elements; when it matches, existing elements are reused and
                        // updated in place.
                        if (AudioPresence.Length != _AudioPresenceCount)
                        {
                            AudioPresence = new CAudioPresence[_AudioPresenceCount];
                        }

                        foreach (XElement node1 in node.Elements())
                        {
                            nodeName = node1.Name.LocalName;
                            switch (nodeName)
                            {
                            
                                case "AudioPresence":
                                case @"AudioPresence_AudioPresence":
                                    // A child without XmlArrayIndex makes FirstOrDefault return
                                    // null, so reading Value throws and the exception reaches the
                                    // caller through the catch below.
                                    arrayIndex = Convert.ToUInt32(node1.Attributes("XmlArrayIndex").FirstOrDefault().Value);
                                    // Example: with a count of 2, index 2 is out of range and the
                                    // parse returns false.
                                    if (arrayIndex >= AudioPresence.Length)
                                    {
                                        retVal = false;
                                    }
                                    else if (AudioPresence[arrayIndex] == null)
                                    {
                                        AudioPresence[arrayIndex] = new CAudioPresence();
                                    }

                                    if (retVal)
                                    {
                                        // isCopy and sendNotifications are passed on, so elements
                                        // suppress their notifications the same way.
                                        retVal = AudioPresence[arrayIndex].FromXml(node1, "", isCopy, sendNotifications);
                                    }
                                                                
                                    if (!retVal)
                                    {
                                        if (!sendNotifications)
                                        {
                                            // Turn the notification sending back on
                                            _SendNotification = true;
                                        }
                                        // Notifications were restored just above, so this early
                                        // return does not leave them switched off.
                                        return retVal;
                                    }
                                    break;
                                default:
                                    // Unknown children of the container join the top-level unknown
                                    // nodes.
                                    _UnknownNodes.Add(node1);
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
                // Sending is restored before rethrowing, so malformed values reach the caller as
                // exceptions rather than as false.
                if (!sendNotifications)
                {
                    _SendNotification = true;
                }
                throw;
            }
            if (!sendNotifications)
            {
                // Turn the notification sending back on
                _SendNotification = true;
                // One notification named AudioPresenceCmd stands in for the per-property ones
                // suppressed during parsing.
                OnPropertyChanged("AudioPresenceCmd");
            }           
            return retVal;
        }

        #endregion

        #region Private methods

        //********************************************************************
        // Validate the members
        //********************************************************************
        protected Boolean IsValidSuccessStatus(Boolean successstatus)
        {
            // Accepts every value.
            Boolean retVal = true;
            
            return retVal;
        }

        protected Boolean IsValidEnable(Byte enable)
        {
            Boolean retVal = true;

            // Accepts only values from No to Last inclusive.
            if (enable < (Byte)Constants.EAudioPresenceCmdEnable.No ||
                enable > (Byte)Constants.EAudioPresenceCmdEnable.Last)
            {
                retVal = false;
            }
            else if (enable % 1 != 0 && 
                enable != (Byte)Constants.EAudioPresenceCmdEnable.Last)
            {
                retVal = false;
            }
            return retVal;
        }

        protected Boolean IsValidMessage(string message)
        {
            Boolean retVal = true;
                        
            // Null and text longer than MAX_MESSAGE_SIZE are rejected; an empty string is
            // accepted.
            if (message == null || message.Length < 0 ||
                message.Length > Constants.MAX_MESSAGE_SIZE)
            {
                retVal = false;
            }
            return retVal;
        }

        private void SetAudioPresenceArray()
        {
            // Builds _AudioPresenceCount fresh default elements; unlike SetDefaultValues it
            // assigns no IDs.
            _AudioPresence = new CAudioPresence[_AudioPresenceCount];
            for (uint index = 0; index < _AudioPresenceCount; index++)
            {
                _AudioPresence[index] = new CAudioPresence();
            }
        }

        public Boolean AudioPresenceEquals(CAudioPresence[] other)
        {
            Boolean retVal = true;
            // A null argument throws here because its Length is read. Example: two empty arrays
            // are equal; lengths 2 and 3 are not.
            if (_AudioPresence.Length != other.Length)
            {
                return false;
            }

            for(int index = 0; index < other.Length; index++)
            {
                // Stops at the first element that differs.
                retVal = _AudioPresence[index].Equals(other[index]);
                if (!retVal)
                {
                    break;
                }
            }

            return retVal;
        }
        #endregion

        #endregion

        #region PropertyChanged Notification
        //********************************************************************
        // Handles Notifications if something changed
        //********************************************************************
        public virtual event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string name)
        {
            // Nothing is raised when there are no subscribers or while FromXml has sending turned
            // off.
            if (PropertyChanged != null && _SendNotification)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }
        #endregion
			                        
        #region Internal data

        /// <summary>
        /// Holds the scalar fields as a value type stored in a field, so the setters modify it in
        /// place; GetPacketData writes each field explicitly and does not rely on this layout.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto, Pack = 1)]
        private struct SAudioPresenceCmd
        {
            public Boolean SuccessStatus;
            public Byte Enable;
            public string Message;
        }
        
        #endregion
    }
}
