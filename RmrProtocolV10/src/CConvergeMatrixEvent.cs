/*
 * Holds a matrix event: a description, an event ID and an array of CConvMatrixEvtCommand entries,
 * with change notification. The array and a separate count field are kept equal by the
 * ConvMatrixEvtCommands setter and by the loaders, and the count is what goes into the payload and
 * into XML. GetPayloadData and SetPayloadData use payload type 1091 and serialise each command
 * through its own GetPayloadData and SetPayloadData. ToXml nests the commands inside a
 * ConvMatrixEvtCommands element, and FromXml uses the count attribute to size the array before
 * filling slots by their XmlArrayIndex.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.ComponentModel;
using System.Xml.Linq;
using System.Runtime.InteropServices;

namespace RmrProtocol_V10
{
    public partial class CConvergeMatrixEvent : IRRoomRObj, INotifyPropertyChanged
    {
        /// <summary>
        /// Backing storage for the scalar fields; Equals, IsValid, GetPayloadData and ToXml read it
        /// directly.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto, Pack = 1)]
        private struct SConvergeMatrixEvent
        {
            public string Description;
            public ushort EventID;
        }

        private SConvergeMatrixEvent _ConvergeMatrixEvent;
        /// <summary>
        /// The commands of this event; set to an array at construction and empty by default.
        /// </summary>
        private CConvMatrixEvtCommand[] _ConvMatrixEvtCommands;
        /// <summary>
        /// Number of commands; it must equal the array length, because GetPayloadData writes it as
        /// the count and ToXml loops up to it over the array.
        /// </summary>
        private UInt32 _ConvMatrixEvtCommandsCount;
        /// <summary>
        /// Unrecognised XML children from the last FromXml, written back by ToXml so they survive a
        /// round trip.
        /// </summary>
        protected List<XElement> _UnknownNodes = new List<XElement>();
        /// <summary>
        /// Unrecognised attributes from the last FromXml, written back by ToXml.
        /// </summary>
        protected List<XAttribute> _UnknownAttributes = new List<XAttribute>();
        /// <summary>
        /// Cleared during bulk loads so that per-field events are suppressed, then restored with
        /// one aggregate event.
        /// </summary>
        private bool _SendNotification = true;

        public CConvergeMatrixEvent()
        {
            _ConvergeMatrixEvent.Description = string.Empty;
            _ConvMatrixEvtCommandsCount = 0;
            // Starts as an empty array, so the getter and the loops over it do not see null.
            _ConvMatrixEvtCommands = new CConvMatrixEvtCommand[_ConvMatrixEvtCommandsCount];
            SetDefaultValues();
        }
        public CConvergeMatrixEvent(CConvergeMatrixEvent convergematrixevent)
          : this()
        {
            SetValues(convergematrixevent);
        }
        public CConvergeMatrixEvent(C1Packet.SPayload payload)
          : this()
        {
            // The result is discarded; a rejected payload leaves defaults or partial data, without
            // an exception.
            SetPayloadData(payload, false, true);
        }
        public CConvergeMatrixEvent(byte[] data)
          : this()
        {
            uint index = 0;
            C1Packet.SPayload payload = C1Packet.ByteArrayToPayload(data, ref index);
            SetPayloadData(payload, false, true);
        }
        ~CConvergeMatrixEvent() 
        {
        }
        #region NotificationHandling

        public virtual event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string name)
        {
            // Silent while a load has notifications off, even with subscribers attached.
            if (PropertyChanged != null && _SendNotification)
                PropertyChanged(this, new PropertyChangedEventArgs(name));
        }

        #endregion
        public string Description
        {
            get { return _ConvergeMatrixEvent.Description; }
            set
            {
                string data = value;
                // A null or a description over 60 characters is ignored and the old value kept.
                if (IsValidDescription(data))
                {
                    _ConvergeMatrixEvent.Description = data;
                    OnPropertyChanged("Description");
                }
            }
        }
        public UInt16 EventID
        {
            get { return _ConvergeMatrixEvent.EventID; }
            set
            {
                UInt16 data = value;
                // Clamped into 1 to 255 before validation: 300 becomes 255 and 0 becomes 1, so
                // every ushort value ends up stored.
                if (data > 255) data = 255;
                 if (data < 1) data = 1;
                if (IsValidEventID(data))
                {
                    _ConvergeMatrixEvent.EventID = data;
                    OnPropertyChanged("EventID");
                }
            }
        }
        public CConvMatrixEvtCommand[] ConvMatrixEvtCommands
        {
            get { return _ConvMatrixEvtCommands; }
            set
            {
                // The count follows the new array's length; a null array throws here on
                // value.Length.
                _ConvMatrixEvtCommands = value;
                _ConvMatrixEvtCommandsCount = (uint)value.Length;
            }
        }
       
        /// <summary>
        /// Static metadata for each property (limits, default, step, description, property ID); the
        /// methods here do not read it, and the EventID limits match the setter's clamp.
        /// </summary>
        public static UInt32 Description_Max { get { return 60; } }
        public static UInt32 Description_Min { get { return 0; } }
        public static string Description_Default { get { return "0"; } }
        public static UInt32 Description_Increment { get { return 1; } }
        public static byte Description_Precision { get { return 1; } }
        public static bool Description_ReadOnly { get { return false; } }
        public static UInt32 Description_ArrayCount { get { return 0; } }
        public static string Description_Description { get { return "user description"; } }
        public static UInt32 Description_PropertyID { get { return 65859; } }
        public static UInt16 EventID_Max { get { return 255; } }
        public static UInt16 EventID_Min { get { return 1; } }
        public static UInt16 EventID_Default { get { return 0; } }
        public static UInt16 EventID_Increment { get { return 1; } }
        public static byte EventID_Precision { get { return 1; } }
        public static bool EventID_ReadOnly { get { return false; } }
        public static UInt32 EventID_ArrayCount { get { return 0; } }
        public static string EventID_Description { get { return "ID of the Event this custom event is tied to"; } }
        public static UInt32 EventID_PropertyID { get { return 65861; } }
        /// <summary>
        /// Sets the field values to the defaults
        /// </summary>
        public virtual void SetDefaultValues()
        {
            Description = "";
            // 0 is below the minimum and the setter raises it to 1, so a default event has EventID
            // 1.
            EventID = 0;
            _ConvMatrixEvtCommandsCount = 0;
            // With a count of 0 the loop below runs no times, and the event starts with no
            // commands.
            ConvMatrixEvtCommands = new CConvMatrixEvtCommand[_ConvMatrixEvtCommandsCount];
            for (int i = 0; i < _ConvMatrixEvtCommands.Length; i++ )
            {
                ConvMatrixEvtCommands[i] = new CConvMatrixEvtCommand();
            }
        }
        /// <summary>
        /// Sets the fields to the input fields
        /// </summary>
        /// <param name="convergematrixevent"></param>
        public void SetValues(CConvergeMatrixEvent convergematrixevent)
        {
            Description = convergematrixevent.Description;
            EventID = convergematrixevent.EventID;
            // Builds a new array of copies, so the two events share no command objects; the setter
            // updates the count from the new length.
            ConvMatrixEvtCommands = new CConvMatrixEvtCommand[convergematrixevent.ConvMatrixEvtCommands.Length];
            for(int i = 0; i < ConvMatrixEvtCommands.Length; i++)
            {
                // A null slot in the source throws here, inside the copy constructor's SetValues.
                ConvMatrixEvtCommands[i] = new CConvMatrixEvtCommand(convergematrixevent.ConvMatrixEvtCommands[i]);
            }
        }
        /// <summary>
        /// Compares this object to the provided object
        /// </summary>
        /// <param name="other"></param>
        /// <returns>True if the values are all the same, otherwise false </returns>
        public override bool Equals(object other)
        {
            // Arrays are compared entry by entry through ConvMatrixEvtCommandsEquals, so order
            // matters.
            return other is CConvergeMatrixEvent &&
              _ConvergeMatrixEvent.Description == ((CConvergeMatrixEvent)other)._ConvergeMatrixEvent.Description &&
              _ConvergeMatrixEvent.EventID == ((CConvergeMatrixEvent)other)._ConvergeMatrixEvent.EventID &&
              ConvMatrixEvtCommandsEquals(((CConvergeMatrixEvent)other)._ConvMatrixEvtCommands);
        }
        public override int GetHashCode()
        {
            // EventID alone; equal events share it, which keeps the hash consistent with Equals.
            return _ConvergeMatrixEvent.EventID.GetHashCode();
        }
        /// <summary>
        /// Validates all fields to determine if the value stored is within the ranges, valid settings, etc
        /// </summary>
        /// <returns></returns>
        public virtual bool IsValid()
        {
            // Checks only Description and EventID; the commands are not validated here.
            return IsValidDescription(_ConvergeMatrixEvent.Description)
              && IsValidEventID(_ConvergeMatrixEvent.EventID);
        }
        /// <summary>
        /// Converts the object into an SPayload packet that can be used to sent the data to a device.
        /// </summary>
        /// <returns>An SPayload object containing the data as a byte array</returns>
        public virtual bool GetPayloadData(out C1Packet.SPayload payload)
        {
            bool rValue = true;
            // Type 1091 matches the check in SetPayloadData.
            C1Packet.InitPayload(out payload, 1091, 9);
            try
            {
                C1Packet.SPayload description = C1Packet.CreateStringPayload(_ConvergeMatrixEvent.Description, 0);
                UInt32 ConvMatrixEvtCommandspayloadlen = 0;
                // Each command is serialised first so the total length is known before the buffer
                // is allocated; a null slot throws and the method returns false.
                C1Packet.SPayload[] arrayConvMatrixEvtCommands = new C1Packet.SPayload[_ConvMatrixEvtCommands.Length];
                for (int index = 0; index < _ConvMatrixEvtCommands.Length; index++)
                {
                    _ConvMatrixEvtCommands[index].GetPayloadData(out arrayConvMatrixEvtCommands[index]);
                    ConvMatrixEvtCommandspayloadlen += arrayConvMatrixEvtCommands[index].Header.PayloadLength;
                }
                UInt32 actualLength = 0;
                // Layout: description payload, 2 bytes EventID, 4 bytes command count, then each
                // command payload in array order. A 12-byte description with commands of 30 and 40
                // bytes gives 12 + 2 + 4 + 70 = 88.
                UInt32 length = (description.Header.PayloadLength) + 2 + 4 + ConvMatrixEvtCommandspayloadlen;
                payload.Payload = new byte[length];
                C1Packet.PayloadToByteArray(description).CopyTo(payload.Payload, actualLength);
                actualLength += description.Header.PayloadLength;
                BitConverter.GetBytes(_ConvergeMatrixEvent.EventID).CopyTo(payload.Payload, actualLength);
                actualLength += 2;
                // The count field is written here, and the reader uses it to decide how many
                // command payloads follow.
                BitConverter.GetBytes(_ConvMatrixEvtCommandsCount).CopyTo(payload.Payload, actualLength);
                actualLength += 4;
                for (int index = 0; index < arrayConvMatrixEvtCommands.Length; index++)
                {
                    C1Packet.PayloadToByteArray(arrayConvMatrixEvtCommands[index]).CopyTo(payload.Payload, actualLength);
                    actualLength += arrayConvMatrixEvtCommands[index].Header.PayloadLength;
                }
                // Applied last, so the header reflects the complete buffer.
                C1Packet.CalculatePayloadLength(ref payload);
            }
            catch
            {
                rValue = false;
            }
            return rValue;
        }
        /// <summary>
        /// Sets the fields based on the input SPayload data packet
        /// </summary>
        /// <param name="payload"></param>
        public virtual bool SetPayloadData(C1Packet.SPayload payload, bool isCopy = false, bool sendNotifications = true)
        {
            bool rValue = true;
            if (payload.Header.PayloadType == 1091)
            {
                try
                {
                    if (!sendNotifications)
                        _SendNotification = false;
                    UInt32 index = 0;
                    // Read in the order GetPayloadData writes; index is the read offset, advanced
                    // by ByteArrayToPayload past each nested payload.
                    C1Packet.SPayload descriptionPacket = C1Packet.ByteArrayToPayload(payload.Payload, ref index);
                    Description = Encoding.UTF8.GetString(descriptionPacket.Payload);
                    EventID = BitConverter.ToUInt16(payload.Payload, (int)index);
                    index += 2;
                    UInt32 commandsCount = BitConverter.ToUInt32(payload.Payload, (int)index);
                    index += 4;
                    // A count larger than the bytes remaining cannot be satisfied, so it is
                    // rejected before the array is allocated; the exception lands in the catch
                    // below and the method returns false. For example, a count of 1000 with 50
                    // bytes left is refused.
                    if (commandsCount > payload.Payload.Length - index)
                        throw new ArgumentOutOfRangeException("payload");
                    _ConvMatrixEvtCommandsCount = commandsCount;
                    // Assigned to the field directly, bypassing the setter, so the count is set
                    // explicitly on the line before to keep the two in step.
                    _ConvMatrixEvtCommands = new CConvMatrixEvtCommand[_ConvMatrixEvtCommandsCount];
                    for (int i = 0; i < _ConvMatrixEvtCommandsCount; i++)
                    {
                        C1Packet.SPayload ConvMatrixEvtCommandspacket = C1Packet.ByteArrayToPayload(payload.Payload, ref index);
                        _ConvMatrixEvtCommands[i] = new CConvMatrixEvtCommand();
                        // Each entry parses its own sub-payload with the caller's flags; the first
                        // failure stops the loop and makes the result false.
                        if (!_ConvMatrixEvtCommands[i].SetPayloadData(ConvMatrixEvtCommandspacket, isCopy, sendNotifications))
                        {
                            rValue = false;
                            break;
                        }
                    }
                    if (!sendNotifications)
                    {
                        _SendNotification = true;
                        // One aggregate event under the type name, once notifications are back on.
                        OnPropertyChanged("ConvergeMatrixEvent");
                    }
                }
                catch
                {
                    // Notifications are restored even when parsing throws.
                    rValue = false;
                    if (!sendNotifications)
                        _SendNotification = true;
                }
            }
            else
            rValue = false;
            return rValue;
        }
        /// <summary>
        /// Inserts the contents of this object into the provided XML Node
        /// </summary>
        /// <param name="rootNode">The destination Node in the XML hierarchy</param>
        /// <param name="name">The name of the data as it will populate to the XML</param>
        /// <param name="index">The array index of the property, if this is an array</param>
        /// <returns>True if succcessful, else false</returns>
        public virtual bool ToXml(ref XElement rootNode, string name = "", UInt32 index = 0)
        {
            bool rValue = true;
            try
            {
                // The element is named ConvergeMatrixEvent, or that name prefixed with name and an
                // underscore.
                XElement nodechild = new XElement((name == "" ? "ConvergeMatrixEvent" : name + "_ConvergeMatrixEvent"));
                nodechild.SetAttributeValue("XmlArrayIndex", index);
                nodechild.SetAttributeValue("Description", _ConvergeMatrixEvent.Description);
                nodechild.SetAttributeValue("EventID", _ConvergeMatrixEvent.EventID);
                foreach(XAttribute a in _UnknownAttributes)
                {
                    nodechild.SetAttributeValue(a.Name,a.Value);
                }
                // The count is written so that FromXml can size the array before reading the
                // entries.
                nodechild.SetAttributeValue("_ConvMatrixEvtCommandsCount", _ConvMatrixEvtCommandsCount);
                XElement nodeConvMatrixEvtCommands = new XElement("ConvMatrixEvtCommands");
                for (UInt32 i = 0; i < _ConvMatrixEvtCommandsCount; i++)
                {
                    // Each entry is written under the name ConvMatrixEvtCommands with its
                    // position, producing ConvMatrixEvtCommands_ConvMatrixEvtCommand elements that
                    // FromXml recognises inside the wrapper.
                    rValue &= _ConvMatrixEvtCommands[i].ToXml(ref nodeConvMatrixEvtCommands, "ConvMatrixEvtCommands", i);
                    // On failure the method returns before anything is added to rootNode, leaving
                    // the caller's tree unchanged.
                    if (!rValue)
                        return rValue;
                }
                nodechild.Add(nodeConvMatrixEvtCommands);
                foreach (XElement node in _UnknownNodes)
                {
                    nodechild.Add(node);
                }
                rootNode.Add(nodechild);
            }
            catch
            {
                rValue = false;
            }
            return rValue;
        }
        /// <summary>
        /// Populates the object from the XML Node provided
        /// </summary>
        /// <param name="rootNode">The source Node in the XML hierarchy</param>
        /// <param name="name">The name of the data as it does in the XML file</param>
        /// <returns>True if succcessful, else false</returns>
        public virtual bool FromXml(XElement rootNode, string name = "", bool isCopy = false, bool sendNotifications = true)
        {
            bool rValue = true;
            UInt32 index = 0;
            // Unknown items are reset so they reflect only this node.
            _UnknownAttributes.Clear();
            _UnknownNodes.Clear();
            if (!sendNotifications)
                _SendNotification = false;
            try
            {
            foreach (XAttribute attribute in rootNode.Attributes())
            {
                string attributeName = attribute.Name.LocalName;
                {
                    switch (attributeName)
                    {
                        case "Description":
                            Description = System.Convert.ToString(attribute.Value);
                            break;
                        case "EventID":
                            EventID = System.Convert.ToUInt16(attribute.Value);
                            break;
                        case "_ConvMatrixEvtCommandsCount":
                            // All attributes are processed before any child element, so the count
                            // is known when the array is sized below.
                            _ConvMatrixEvtCommandsCount = System.Convert.ToUInt32(attribute.Value);
                            break;
                        case "XmlArrayIndex":
                            // Overwritten by each entry's own XmlArrayIndex below.
                            index = System.Convert.ToUInt32(attribute.Value);
                            break;
                        default:
                            _UnknownAttributes.Add(attribute);
                            break;
                    }
                }
            }
            foreach (XElement child in rootNode.Elements())
            {
                string childName = child.Name.LocalName;
                {
                    if(childName == "ConvMatrixEvtCommands" || childName == "ConvMatrixEvtCommands_ConvMatrixEvtCommand")
                    {
                        // Resizes only when the length differs; a resize drops all existing
                        // entries, and the new slots start null.
                        if (ConvMatrixEvtCommands.Length != _ConvMatrixEvtCommandsCount)
                        {
                            ConvMatrixEvtCommands = new CConvMatrixEvtCommand[_ConvMatrixEvtCommandsCount];
                        }
                        foreach (XElement arrayChild in child.Elements())
                        {
                            childName = arrayChild.Name.LocalName;
                            if (childName == "ConvMatrixEvtCommands" || childName == "ConvMatrixEvtCommands_ConvMatrixEvtCommand")
                            {
                                // Each entry carries its slot in XmlArrayIndex; a missing
                                // attribute or an index at or past the count throws, and the
                                // exception is rethrown after notifications are restored. With a
                                // count of 2, index 2 throws.
                                index = System.Convert.ToUInt32(arrayChild.Attributes("XmlArrayIndex").FirstOrDefault().Value);
                                // Entries kept from an array of the right length are loaded in
                                // place rather than replaced.
                                if (ConvMatrixEvtCommands[index] == null)
                                {
                                    ConvMatrixEvtCommands[index] = new CConvMatrixEvtCommand();
                                }
                                rValue = ConvMatrixEvtCommands[index].FromXml(arrayChild, "", isCopy, sendNotifications);
                                if (!rValue)
                                {
                                    if (!sendNotifications)
                                        _SendNotification = true;
                                    return rValue;
                                }
                            }
                            else
                            {
                                // Unexpected elements inside the wrapper are kept as unknown nodes
                                // and are written back directly under this element, not inside the
                                // wrapper.
                                _UnknownNodes.Add(arrayChild);
                            }
                        }
                    }
                    else
                    {
                        _UnknownNodes.Add(child);
                    }
                }
            }
            }
            catch
            {
                if (!sendNotifications)
                    _SendNotification = true;
                // Parse errors reach the caller as exceptions rather than as a false result.
                throw;
            }
            if (!sendNotifications)
            {
                _SendNotification = true;
                OnPropertyChanged("ConvergeMatrixEvent");
            }
            return rValue;
        }
        
        protected bool IsValidDescription(string description)
        {
            bool rValue = true;
            // Non-null and at most 60 characters; the empty string is valid.
            if (description == null || description.Length < 0 || description.Length > 60)
                rValue = false;
            return rValue;
        }

        protected bool IsValidEventID(UInt16 eventid)
        {
            bool rValue = true;
            // Accepts 1 to 255 inclusive; with a step of 1 every value in that range passes.
            if ((eventid < 1 || eventid > 255))
                rValue = false;
            else if ((eventid - 1) % 1 != 0 && eventid != 255)
                rValue = false;
            return rValue;
        }
        /// <summary>
        /// Replaces the array with _ConvMatrixEvtCommandsCount new default commands, leaving no
        /// null slots.
        /// </summary>
        private void SetConvMatrixEvtCommandsArray()
        {
            _ConvMatrixEvtCommands = new CConvMatrixEvtCommand[_ConvMatrixEvtCommandsCount];
            for (int i = 0; i < _ConvMatrixEvtCommandsCount; i++)
            {
                _ConvMatrixEvtCommands[i] = new CConvMatrixEvtCommand();
            }
        }
        public bool ConvMatrixEvtCommandsEquals(CConvMatrixEvtCommand[] other)
        {
            bool rValue = true;
            // Arrays of different lengths are unequal without the entries being examined; two
            // empty arrays are equal.
            if (_ConvMatrixEvtCommands.Length != other.Length)
            {
                return false;
            }
            for (int i = 0; i < other.Length; i++)
            {
                // Stops at the first entry that differs; a null slot in this array throws.
                rValue = _ConvMatrixEvtCommands[i].Equals(other[i]);
                if (!rValue)
                    break;
            }
            return rValue;
        }
    }
}
