/*
 * Holds one command entry of a matrix event: an index, a target device name, a local-target flag,
 * a text command and a nested CCommand, with change notification for data binding. Values live in
 * a private struct and pass through validating setters, so every load path (copy, binary payload,
 * XML) ends in the same checks. GetPayloadData and SetPayloadData write and read the same field
 * order inside a payload of type 1092. ToXml and FromXml round-trip the fields as attributes, with
 * the command as a child element. Bulk loads can switch notifications off and raise a single
 * aggregate change at the end.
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
    public partial class CConvMatrixEvtCommand : IRRoomRObj, INotifyPropertyChanged
    {
        /// <summary>
        /// Backing storage for the four scalar fields; the properties go through it, while Equals,
        /// IsValid, GetPayloadData and ToXml read it directly without the setters.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto, Pack = 1)]
        private struct SConvMatrixEvtCommand
        {
            public UInt16 Index;
            public string TargetDevice;
            public bool IsLocalTarget;
            public string TextCommand;
        }

        private SConvMatrixEvtCommand _ConvMatrixEvtCommand;
        /// <summary>
        /// The nested command, created at construction so it is not null unless a caller assigns
        /// null through Command; SetDefaultValues sets its ID to 1.
        /// </summary>
        private CCommand _Command = new CCommand();
        /// <summary>
        /// XML children that FromXml did not recognise; ToXml appends them again so a load followed
        /// by a save keeps them.
        /// </summary>
        protected List<XElement> _UnknownNodes = new List<XElement>();
        /// <summary>
        /// Attributes FromXml did not recognise, written back by ToXml after the known ones.
        /// </summary>
        protected List<XAttribute> _UnknownAttributes = new List<XAttribute>();
        /// <summary>
        /// When false, OnPropertyChanged raises nothing; the payload and XML loaders clear it for
        /// the length of a load and restore it afterwards, including on failure.
        /// </summary>
        private bool _SendNotification = true;

        public CConvMatrixEvtCommand()
        {
            // The struct's strings start as null; setting them to empty first keeps the getters
            // non-null before SetDefaultValues runs, and because SetDefaultValues is virtual a
            // derived override runs before the derived constructor body.
            _ConvMatrixEvtCommand.TargetDevice = string.Empty;
            _ConvMatrixEvtCommand.TextCommand = string.Empty;
            SetDefaultValues();
        }
        public CConvMatrixEvtCommand(CConvMatrixEvtCommand convmatrixevtcommand)
          : this()
        {
            // Runs after the default constructor, so any field the copy does not set, for example
            // a string over its limit that the setter ignores, keeps its default.
            SetValues(convmatrixevtcommand);
        }
        public CConvMatrixEvtCommand(C1Packet.SPayload payload)
          : this()
        {
            // The result is discarded: a payload of the wrong type or a malformed one leaves the
            // object at its defaults or partly filled, with no exception.
            SetPayloadData(payload, false, true);
        }
        public CConvMatrixEvtCommand(byte[] data)
          : this()
        {
            uint index = 0;
            // Parses the outer payload starting at offset 0; index is advanced past it but not
            // used further.
            C1Packet.SPayload payload = C1Packet.ByteArrayToPayload(data, ref index);
            SetPayloadData(payload, false, true);
        }
        ~CConvMatrixEvtCommand() 
        {
        }
        #region NotificationHandling

        public virtual event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string name)
        {
            // Needs both a subscriber and the enable flag, so individual property changes are
            // silent while a bulk load has notifications off.
            if (PropertyChanged != null && _SendNotification)
                PropertyChanged(this, new PropertyChangedEventArgs(name));
        }

        #endregion
        public UInt16 Index
        {
            get { return _ConvMatrixEvtCommand.Index; }
            set
            {
                UInt16 data = value;
                // Values above 5000 are clamped rather than rejected: setting 6000 stores 5000 and
                // raises a change for Index.
                if (data > 5000) data = 5000;
                 if (data < 0) data = 0;
                // The validator accepts the whole range 0 to 5000, so after clamping every ushort
                // value is stored.
                if (IsValidIndex(data))
                {
                    _ConvMatrixEvtCommand.Index = data;
                    OnPropertyChanged("Index");
                }
            }
        }
        public string TargetDevice
        {
            get { return _ConvMatrixEvtCommand.TargetDevice; }
            set
            {
                string data = value;
                // A null or a string over 256 characters is silently ignored: the old value stays
                // and no event is raised.
                if (IsValidTargetDevice(data))
                {
                    _ConvMatrixEvtCommand.TargetDevice = data;
                    OnPropertyChanged("TargetDevice");
                }
            }
        }
        public bool IsLocalTarget
        {
            get { return _ConvMatrixEvtCommand.IsLocalTarget; }
            set
            {
                bool data = value;
                // Every bool passes, so this setter always stores and notifies.
                if (IsValidIsLocalTarget(data))
                {
                    _ConvMatrixEvtCommand.IsLocalTarget = data;
                    OnPropertyChanged("IsLocalTarget");
                }
            }
        }
        public string TextCommand
        {
            get { return _ConvMatrixEvtCommand.TextCommand; }
            set
            {
                string data = value;
                // A null or a string over 255 characters is ignored and the previous text kept.
                if (IsValidTextCommand(data))
                {
                    _ConvMatrixEvtCommand.TextCommand = data;
                    OnPropertyChanged("TextCommand");
                }
            }
        }

        /// <summary>
        /// Assigns the reference as given, unlike SetValues, which builds a new CCommand; an
        /// instance shared by two objects shows changes in both.
        /// </summary>
        public CCommand Command { get { return _Command; } set { _Command = value; } }
       
        /// <summary>
        /// Static metadata for each property (limits, default, step, description and numeric
        /// property ID); no method in this class reads it, and the Index limits match the clamp in
        /// the Index setter.
        /// </summary>
        public static UInt16 Index_Max { get { return 5000; } }
        public static UInt16 Index_Min { get { return 0; } }
        public static UInt16 Index_Default { get { return 0; } }
        public static UInt16 Index_Increment { get { return 1; } }
        public static byte Index_Precision { get { return 1; } }
        public static bool Index_ReadOnly { get { return false; } }
        public static UInt32 Index_ArrayCount { get { return 0; } }
        public static string Index_Description { get { return "Index of command"; } }
        public static UInt32 Index_PropertyID { get { return 65862; } }
        public static UInt32 TargetDevice_Max { get { return 256; } }
        public static UInt32 TargetDevice_Min { get { return 0; } }
        public static string TargetDevice_Default { get { return "0"; } }
        public static UInt32 TargetDevice_Increment { get { return 1; } }
        public static byte TargetDevice_Precision { get { return 1; } }
        public static bool TargetDevice_ReadOnly { get { return false; } }
        public static UInt32 TargetDevice_ArrayCount { get { return 0; } }
        public static string TargetDevice_Description { get { return ""; } }
        public static UInt32 TargetDevice_PropertyID { get { return 65863; } }
        public static bool IsLocalTarget_Max { get { return true; } }
        public static bool IsLocalTarget_Min { get { return false; } }
        public static bool IsLocalTarget_Default { get { return false; } }
        public static bool IsLocalTarget_Increment { get { return true; } }
        public static byte IsLocalTarget_Precision { get { return 1; } }
        public static bool IsLocalTarget_ReadOnly { get { return false; } }
        public static UInt32 IsLocalTarget_ArrayCount { get { return 0; } }
        public static string IsLocalTarget_Description { get { return "Is the destion for this command local? "; } }
        public static UInt32 IsLocalTarget_PropertyID { get { return 65867; } }
        public static UInt32 TextCommand_Max { get { return 255; } }
        public static UInt32 TextCommand_Min { get { return 0; } }
        public static string TextCommand_Default { get { return "0"; } }
        public static UInt32 TextCommand_Increment { get { return 1; } }
        public static byte TextCommand_Precision { get { return 1; } }
        public static bool TextCommand_ReadOnly { get { return false; } }
        public static UInt32 TextCommand_ArrayCount { get { return 0; } }
        public static string TextCommand_Description { get { return "a text only command"; } }
        public static UInt32 TextCommand_PropertyID { get { return 65868; } }
        /// <summary>
        /// Sets the field values to the defaults
        /// </summary>
        public virtual void SetDefaultValues()
        {
            // Goes through the setters, so each assignment is validated and raises PropertyChanged
            // if anyone is subscribed.
            Index = 0;
            TargetDevice = "";
            IsLocalTarget = false;
            TextCommand = "";
            _Command.SetDefaultValues();
            // Applied after CCommand's own defaults, so the default command ID is 1.
            _Command.ID = 1;
        }
        /// <summary>
        /// Sets the fields to the input fields
        /// </summary>
        /// <param name="convmatrixevtcommand"></param>
        public void SetValues(CConvMatrixEvtCommand convmatrixevtcommand)
        {
            Index = convmatrixevtcommand.Index;
            TargetDevice = convmatrixevtcommand.TargetDevice;
            IsLocalTarget = convmatrixevtcommand.IsLocalTarget;
            TextCommand = convmatrixevtcommand.TextCommand;
            // A new CCommand built from the source's command, so the two objects do not hold the
            // same CCommand instance afterwards.
            _Command = new CCommand(convmatrixevtcommand.Command);
        }
        /// <summary>
        /// Compares this object to the provided object
        /// </summary>
        /// <param name="other"></param>
        /// <returns>True if the values are all the same, otherwise false </returns>
        public override bool Equals(object other)
        {
            // Strings compare by value with ==; the nested commands are compared through
            // CCommand.Equals.
            return other is CConvMatrixEvtCommand &&
              _ConvMatrixEvtCommand.Index == ((CConvMatrixEvtCommand)other)._ConvMatrixEvtCommand.Index &&
              _ConvMatrixEvtCommand.TargetDevice == ((CConvMatrixEvtCommand)other)._ConvMatrixEvtCommand.TargetDevice &&
              _ConvMatrixEvtCommand.IsLocalTarget == ((CConvMatrixEvtCommand)other)._ConvMatrixEvtCommand.IsLocalTarget &&
              _ConvMatrixEvtCommand.TextCommand == ((CConvMatrixEvtCommand)other)._ConvMatrixEvtCommand.TextCommand &&
              _Command.Equals(((CConvMatrixEvtCommand)other)._Command);
        }
        public override int GetHashCode()
        {
            // Uses Index alone; equal objects share an Index, so the Equals contract holds, but
            // objects differing only in other fields hash alike.
            return _ConvMatrixEvtCommand.Index.GetHashCode();
        }
        /// <summary>
        /// Validates all fields to determine if the value stored is within the ranges, valid settings, etc
        /// </summary>
        /// <returns></returns>
        public virtual bool IsValid()
        {
            // Stops at the first failing field; the nested command is not validated here.
            return IsValidIndex(_ConvMatrixEvtCommand.Index)
              && IsValidTargetDevice(_ConvMatrixEvtCommand.TargetDevice)
              && IsValidIsLocalTarget(_ConvMatrixEvtCommand.IsLocalTarget)
              && IsValidTextCommand(_ConvMatrixEvtCommand.TextCommand);
        }
        /// <summary>
        /// Converts the object into an SPayload packet that can be used to sent the data to a device.
        /// </summary>
        /// <returns>An SPayload object containing the data as a byte array</returns>
        public virtual bool GetPayloadData(out C1Packet.SPayload payload)
        {
            bool rValue = true;
            // Type 1092 is what SetPayloadData checks for, so a payload made here is accepted by
            // the reader; the header is set up before the try so payload is assigned even if
            // serialising fails.
            C1Packet.InitPayload(out payload, 1092, 9);
            try
            {
                // Each string becomes a nested payload with its own header, so the reader finds
                // its end through ByteArrayToPayload instead of a separate length field.
                C1Packet.SPayload targetdevice = C1Packet.CreateStringPayload(_ConvMatrixEvtCommand.TargetDevice, 0);
                C1Packet.SPayload textcommand = C1Packet.CreateStringPayload(_ConvMatrixEvtCommand.TextCommand, 0);
                C1Packet.SPayload commandpacket;
                _Command.GetPayloadData(out commandpacket);
                UInt32 actualLength = 0;
                // Layout: 2 bytes Index, the target device payload, 1 byte IsLocalTarget, the text
                // command payload, then the command payload. For example, nested lengths of 10, 8
                // and 20 give 2 + 10 + 1 + 8 + 20 = 41 bytes.
                UInt32 length = (2) + (targetdevice.Header.PayloadLength) + (1) + (textcommand.Header.PayloadLength) + (commandpacket.Header.PayloadLength);
                payload.Payload = new byte[length];
                // Each write advances actualLength by the same width used when sizing the buffer,
                // so the writes fill it end to end; SetPayloadData reads the numbers back with
                // BitConverter in the same order.
                BitConverter.GetBytes(_ConvMatrixEvtCommand.Index).CopyTo(payload.Payload, actualLength);
                actualLength += 2;
                C1Packet.PayloadToByteArray(targetdevice).CopyTo(payload.Payload, actualLength);
                actualLength += targetdevice.Header.PayloadLength;
                BitConverter.GetBytes(_ConvMatrixEvtCommand.IsLocalTarget).CopyTo(payload.Payload, actualLength);
                actualLength += 1;
                C1Packet.PayloadToByteArray(textcommand).CopyTo(payload.Payload, actualLength);
                actualLength += textcommand.Header.PayloadLength;
                C1Packet.PayloadToByteArray(commandpacket).CopyTo(payload.Payload, actualLength);
                actualLength += commandpacket.Header.PayloadLength;
                // Called once the byte array is complete, so the header reflects the final
                // contents.
                C1Packet.CalculatePayloadLength(ref payload);
            }
            catch
            {
                // Any exception while building, for instance from the nested command, becomes a
                // false result instead of propagating.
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
            // Any other payload type is rejected without touching the fields.
            if (payload.Header.PayloadType == 1092)
            {
                try
                {
                    // Notifications are switched off for the whole load, so subscribers see one
                    // aggregate change instead of one per field.
                    if (!sendNotifications)
                        _SendNotification = false;
                    UInt32 index = 0;
                    // Fields are read in the order GetPayloadData writes them; index is the read
                    // offset, and ByteArrayToPayload advances it past each nested payload.
                    Index = BitConverter.ToUInt16(payload.Payload, (int)index);
                    index += 2;
                    C1Packet.SPayload TargetDevicepacket = C1Packet.ByteArrayToPayload(payload.Payload, ref index);
                    // Nested string bytes are decoded as UTF-8 and then go through the validating
                    // setter.
                    TargetDevice = Encoding.UTF8.GetString(TargetDevicepacket.Payload);
                    // Reads one byte; any non-zero value gives true.
                    IsLocalTarget = BitConverter.ToBoolean(payload.Payload, (int)index);
                    index += 1;
                    C1Packet.SPayload TextCommandpacket = C1Packet.ByteArrayToPayload(payload.Payload, ref index);
                    TextCommand = Encoding.UTF8.GetString(TextCommandpacket.Payload);
                    C1Packet.SPayload commandpacket = C1Packet.ByteArrayToPayload(payload.Payload, ref index);
                    // The caller's isCopy and sendNotifications flags pass through to the nested
                    // command.
                    _Command.SetPayloadData(commandpacket, isCopy, sendNotifications);
                    if (!sendNotifications)
                    {
                        _SendNotification = true;
                        // Raised once under the type name after notifications are back on, telling
                        // listeners the whole object changed.
                        OnPropertyChanged("ConvMatrixEvtCommand");
                    }
                }
                catch
                {
                    // A short or malformed buffer makes the reads throw; fields already set keep
                    // their new values, and notifications are turned back on before false is
                    // returned.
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
                // With no name the element is ConvMatrixEvtCommand; a name is prefixed, so
                // "ConvMatrixEvtCommands" gives ConvMatrixEvtCommands_ConvMatrixEvtCommand, the
                // form the owning event writes and reads.
                XElement nodechild = new XElement((name == "" ? "ConvMatrixEvtCommand" : name + "_ConvMatrixEvtCommand"));
                // The array position is stored so a reader can put the element back in the same
                // slot.
                nodechild.SetAttributeValue("XmlArrayIndex", index);
                nodechild.SetAttributeValue("Index", _ConvMatrixEvtCommand.Index);
                nodechild.SetAttributeValue("TargetDevice", _ConvMatrixEvtCommand.TargetDevice);
                nodechild.SetAttributeValue("IsLocalTarget", _ConvMatrixEvtCommand.IsLocalTarget);
                nodechild.SetAttributeValue("TextCommand", _ConvMatrixEvtCommand.TextCommand);
                foreach(XAttribute a in _UnknownAttributes)
                {
                    nodechild.SetAttributeValue(a.Name,a.Value);
                }
                // If the command fails, the method returns before nodechild is added, so the
                // caller's tree is unchanged.
                rValue &= _Command.ToXml(ref nodechild, "Command", 0);
                if (!rValue)
                    return rValue;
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
            // Unknown items are reset first, so they reflect only this node and not earlier loads.
            _UnknownAttributes.Clear();
            _UnknownNodes.Clear();
            if (!sendNotifications)
                _SendNotification = false;
            try
            {
            // Attributes are applied through the setters, so out-of-range values are clamped or
            // ignored just as with direct assignment.
            foreach (XAttribute attribute in rootNode.Attributes())
            {
                string attributeName = attribute.Name.LocalName;
                {
                    switch (attributeName)
                    {
                        case "Index":
                            // Non-numeric or out-of-range text throws; the catch below restores
                            // notifications and rethrows.
                            Index = System.Convert.ToUInt16(attribute.Value);
                            break;
                        case "TargetDevice":
                            TargetDevice = System.Convert.ToString(attribute.Value);
                            break;
                        case "IsLocalTarget":
                            IsLocalTarget = System.Convert.ToBoolean(attribute.Value);
                            break;
                        case "TextCommand":
                            TextCommand = System.Convert.ToString(attribute.Value);
                            break;
                        case "XmlArrayIndex":
                            // Parsed only so that a malformed index still throws; the value is
                            // discarded.
                            System.Convert.ToUInt32(attribute.Value);  //index is not used in this implementation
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
                    // Either element name is accepted for the nested command.
                    if(childName == "Command" || childName == "Command_Command")
                    {
                        // The nested command is loaded with isCopy false and notifications on,
                        // whatever this call received.
                        rValue = _Command.FromXml(child, "", false, true);
                        if (!rValue)
                        {
                            if (!sendNotifications)
                                _SendNotification = true;
                            return rValue;
                        }
                    }
                    else
                    {
                        // Unrecognised children are kept for ToXml to write back.
                        _UnknownNodes.Add(child);
                    }
                }
            }
            }
            catch
            {
                if (!sendNotifications)
                    _SendNotification = true;
                // Unlike the payload loader, parse errors reach the caller as exceptions instead
                // of a false result.
                throw;
            }
            if (!sendNotifications)
            {
                _SendNotification = true;
                OnPropertyChanged("ConvMatrixEvtCommand");
            }
            return rValue;
        }
        
        /// <summary>
        /// Accepts 0 to 5000 inclusive; with a step of 1 every value in that range passes.
        /// </summary>
        protected bool IsValidIndex(UInt16 index)
        {
            bool rValue = true;
            if ((index < 0 || index > 5000))
                rValue = false;
            else if (index % 1 != 0 && index != 5000)
                rValue = false;
            return rValue;
        }

        protected bool IsValidTargetDevice(string targetdevice)
        {
            bool rValue = true;
            // Rejects null and strings longer than 256 characters; the empty string is valid.
            if (targetdevice == null || targetdevice.Length < 0 || targetdevice.Length > 256)
                rValue = false;
            return rValue;
        }

        protected bool IsValidIsLocalTarget(bool islocaltarget)
        {
            return true;
        }

        protected bool IsValidTextCommand(string textcommand)
        {
            bool rValue = true;
            // Same rule as the target device, with a limit of 255.
            if (textcommand == null || textcommand.Length < 0 || textcommand.Length > 255)
                rValue = false;
            return rValue;
        }
        /// <summary>
        /// Compares this object to the provided object
        /// </summary>
        /// <param name="other"></param>
        /// <returns>True if the values are all the same, otherwise false </returns>
        public bool CommandEquals(CCommand other)
        {
            // Delegates to CCommand.Equals on the held command.
            return _Command.Equals(other);
        }
    }
}
