/*
 * Holds one VTable record: a name, a status, a count, an authentication port and an array of
 * CVTableDevice children. It converts that record to and from a binary payload and an XML element.
 * Incoming data passes through the property setters, which validate or clamp each value, store it
 * in the private struct, rebuild the child array and raise PropertyChanged. _VTableDeviceCount is
 * shared by every path and sets the array length, the count written to both formats and the array
 * size used when reading. _SendNotification is switched off during bulk loads so that a single
 * "VTable" change event is raised at the end instead of one per field.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Runtime.InteropServices;
using System.Xml.Linq;

namespace RmrProtocol_V10
{
    public partial class CVTable : IRRoomRObj, INotifyPropertyChanged
    {
        #region Top Level Property Min Max Defaults

        /// <summary>
        /// Static metadata for Name; the setters never read these members, and the 256 limit is
        /// repeated as a literal in IsValidName, so a change here must also be made there.
        /// </summary>
        public static uint Name_Max
        {
            get { return 256; }
        }

        public static uint Name_Min
        {
            get { return 0; }
        }

        /// <summary>
        /// SetDefaultValues does not use this value; it assigns an empty name instead.
        /// </summary>
        public static string Name_Default
        {
            get { return "1"; }
        }

        public static uint Name_Increment
        {
            get { return 1; }
        }

        public static byte Name_Precision
        {
            get {  return 1; }
        }

        public static bool Name_ReadOnly
        {
            get { return false; }
        }

        public static uint Name_ArrayCount
        {
            get { return 0; }
        }

        public static string Name_Description
        {
            get { return "Name is the user defined name that will be given to an object."; }
        }

        public static uint Name_PropertyID
        {
            get { return 0; }
        }

        /// <summary>
        /// Status accepts the whole uint range, which matches IsValidStatus, where every value
        /// passes.
        /// </summary>
        public static uint Status_Max
        {
            get { return UInt32.MaxValue; }
        }

        public static uint Status_Min
        {
            get { return 0; }
        }

        public static uint Status_Default
        {
            get { return 0; }
        }

        public static uint Status_Increment
        {
            get { return 1; }
        }

        public static byte Status_Precision
        {
            get {  return 1; }
        }

        public static bool Status_ReadOnly
        {
            get { return false; }
        }

        public static uint Status_ArrayCount
        {
            get { return 0; }
        }

        public static string Status_Description
        {
            get { return "Status will hold a value that will be a status for whatever object uses this property."; }
        }

        public static uint Status_PropertyID
        {
            get { return 144; }
        }

        /// <summary>
        /// The 1 to 255 range is also written as literals in the Count setter and in IsValidCount.
        /// </summary>
        public static ushort Count_Max
        {
            get { return 255; }
        }

        public static ushort Count_Min
        {
            get { return 1; }
        }

        public static ushort Count_Default
        {
            get { return 1; }
        }

        public static ushort Count_Increment
        {
            get { return 1; }
        }

        public static byte Count_Precision
        {
            get {  return 1; }
        }

        public static bool Count_ReadOnly
        {
            get { return false; }
        }

        public static uint Count_ArrayCount
        {
            get { return 0; }
        }

        public static string Count_Description
        {
            get { return "Count is the number of items within the object."; }
        }

        public static uint Count_PropertyID
        {
            get { return 65714; }
        }

        /// <summary>
        /// The range covers every ushort, so the AuthenticationPort setter never rejects a value.
        /// </summary>
        public static ushort AuthenticationPort_Max
        {
            get { return 65535; }
        }

        public static ushort AuthenticationPort_Min
        {
            get { return 0; }
        }

        public static ushort AuthenticationPort_Default
        {
            get { return 0; }
        }

        public static ushort AuthenticationPort_Increment
        {
            get { return 1; }
        }

        public static byte AuthenticationPort_Precision
        {
            get {  return 1; }
        }

        public static bool AuthenticationPort_ReadOnly
        {
            get { return false; }
        }

        public static uint AuthenticationPort_ArrayCount
        {
            get { return 0; }
        }

        public static string AuthenticationPort_Description
        {
            get { return "AuthenticationPort tells the software which port to use for authentication to the system."; }
        }

        public static uint AuthenticationPort_PropertyID
        {
            get { return 65715; }
        }

        #endregion Top Level Property Min Max Defaults

        #region Child Object Min Max Defaults

        #endregion Child Object Min Max Defaults

        #region Structures

        /// <summary>
        /// Only kept in memory; the wire layout is written field by field in GetPayloadData in this
        /// same order rather than by marshaling the struct.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Auto)]
        private struct SVTable
        {
            public String Name;
            public UInt32 Status;
            public UInt16 Count;
            public UInt16 AuthenticationPort;
        };
        #endregion Structures

        #region Variables Definitions

        /// <summary>
        /// A value type held in a field, so the setters change its members in place.
        /// </summary>
        private SVTable _VTable = new SVTable();
        /// <summary>
        /// Its length is expected to equal _VTableDeviceCount; the VTableDevice setter and
        /// SetVTableDeviceArray keep the two in step.
        /// </summary>
        private CVTableDevice[] _VTableDevice = null;
        /// <summary>
        /// Written as the child count into the payload and the XML, and used by FromXml to size the
        /// array before children are read.
        /// </summary>
        private UInt32 _VTableDeviceCount = 0;
        /// <summary>
        /// Filled by FromXml with elements it does not recognise and written back by ToXml, so
        /// foreign XML survives a round trip.
        /// </summary>
        protected List<XElement> _UnknownNodes = new List<XElement>();
        protected List<XAttribute> _UnknownAttributes = new List<XAttribute>();

        #endregion Variables Definitions

        #region Constructors Destructors

        /// <summary>
        /// Gives the struct a non-null name and an empty child array before the defaults are
        /// applied through the validating setters.
        /// </summary>
        public CVTable()
        {
            _VTable.Name = String.Empty;
            _VTableDeviceCount = 0;
            _VTableDevice = new CVTableDevice[_VTableDeviceCount];
            SetDefaultValues();
        }

        /// <summary>
        /// Defaults are applied first through this(), then SetValues makes a deep copy of the
        /// source, including new child objects.
        /// </summary>
        public CVTable(CVTable vtable)
            : this()
        {
            SetValues(vtable);
        }
        /// <summary>
        /// Nothing can have subscribed to PropertyChanged during construction, so the notifications
        /// requested here never fire.
        /// </summary>
        public CVTable(C1Packet.SPayload payload)
            : this()
        {
            bool sendNotifications = true;
            bool isCopy = false;
            SetPayloadData(payload, isCopy, sendNotifications);
        }

        /// <summary>
        /// Reads one payload from the start of the buffer; the result of SetPayloadData is
        /// discarded, so a payload of another type leaves the defaults in place.
        /// </summary>
        public CVTable(byte[] data)
            : this()
        {
            UInt32 offset = 0;
            C1Packet.SPayload payload = C1Packet.ByteArrayToPayload(data, ref offset);

            bool sendNotifications = true;
            bool isCopy = false;
            SetPayloadData(payload, isCopy, sendNotifications);
        }

        ~CVTable()
        {
        }

        #endregion Constructors Destructors

        #region Properties

        /// <summary>
        /// This value represents the Name of the object in general and is assigned by the user.  Is is not to be used for storing any behavioral data.
        /// </summary>
        public String Name
        {
            // A null name or one longer than 256 characters is ignored without an event; an
            // accepted value also rebuilds the child array to _VTableDeviceCount.
            set
            {
                String tempName = value;

                if (IsValidName(tempName))
                {
                    _VTable.Name = tempName;
                    SetVTableDeviceArray();
                    OnPropertyChanged("Name");
                }
            }
            get { return _VTable.Name; }
        }

        /// <summary>
        /// This value represents the status of an object.  The status is defined by the behavior of that object.
        /// </summary>
        public UInt32 Status
        {
            // Every uint passes IsValidStatus, so any value is stored and raises "Status".
            set
            {
                UInt32 tempStatus = value;

                //Clamp it if it is too big.
                if (tempStatus > UInt32.MaxValue) tempStatus = UInt32.MaxValue;
                //Clamp it if it is too small.
                if (tempStatus < 0) tempStatus = 0;
                if (IsValidStatus(tempStatus))
                {
                    _VTable.Status = tempStatus;
                    SetVTableDeviceArray();
                    OnPropertyChanged("Status");
                }
            }
            get { return _VTable.Status; }
        }

        /// <summary>
        /// Number of items that can be registered in the list.
        /// </summary>
        public UInt16 Count
        {
            // Out-of-range values are clamped, not rejected: 0 becomes 1 and 300 becomes 255. The
            // array length still follows _VTableDeviceCount, not Count.
            set
            {
                UInt16 tempCount = value;

                //Clamp it if it is too big.
                if (tempCount > 255) tempCount = 255;
                //Clamp it if it is too small.
                if (tempCount < 1) tempCount = 1;
                if (IsValidCount(tempCount))
                {
                    _VTable.Count = tempCount;
                    SetVTableDeviceArray();
                    OnPropertyChanged("Count");
                }
            }
            get { return _VTable.Count; }
        }

        /// <summary>
        /// Port to use for TCP authentication.
        /// </summary>
        public UInt16 AuthenticationPort
        {
            // Every ushort passes the check, so any port is stored and raises
            // "AuthenticationPort".
            set
            {
                UInt16 tempAuthenticationPort = value;

                //Clamp it if it is too big.
                if (tempAuthenticationPort > 65535) tempAuthenticationPort = 65535;
                //Clamp it if it is too small.
                if (tempAuthenticationPort < 0) tempAuthenticationPort = 0;
                if (IsValidAuthenticationPort(tempAuthenticationPort))
                {
                    _VTable.AuthenticationPort = tempAuthenticationPort;
                    SetVTableDeviceArray();
                    OnPropertyChanged("AuthenticationPort");
                }
            }
            get { return _VTable.AuthenticationPort; }
        }

        /// <summary>
        /// Replacing the array also resets _VTableDeviceCount to its length; a null value throws a
        /// NullReferenceException at value.Length.
        /// </summary>
        public CVTableDevice[] VTableDevice
        {
            set { _VTableDevice = value; _VTableDeviceCount = (UInt32)value.Length; }
            get { return _VTableDevice; }
        }

        #endregion Properties

        #region Methods

        #region Default

        /// <summary>
        /// Goes through the setters, so subscribers get an event per field; it leaves an empty
        /// child array and a zero device count.
        /// </summary>
        public virtual void SetDefaultValues()
        {
            this.Name = "";
            this.Status = 0;
            this.Count = 1;
            this.AuthenticationPort = 0;
            _VTableDeviceCount = 0;
            this.VTableDevice = new CVTableDevice[_VTableDeviceCount];
            for (int index = 0; index < _VTableDevice.Length; ++index)
            {
                this.VTableDevice[index] = new CVTableDevice();
            }
        }

        #endregion Default

        #region SetValues

        /// <summary>
        /// Children are copied with the CVTableDevice copy constructor instead of sharing
        /// references, and assigning through VTableDevice syncs the device count.
        /// </summary>
        public void SetValues(CVTable vtable)
        {
            this.Name = vtable.Name;
            this.Status = vtable.Status;
            this.Count = vtable.Count;
            this.AuthenticationPort = vtable.AuthenticationPort;
            this.VTableDevice = new CVTableDevice[vtable.VTableDevice.Length];
            for (int index = 0; index < VTableDevice.Length; ++index)
            {
                this.VTableDevice[index] = new CVTableDevice(vtable.VTableDevice[index]);
            }
        }

        #endregion SetValues

        #region Overrides


        /// <summary>
        /// Compares the backing fields directly and the children element by element; the device
        /// count is not compared separately because it follows the array length.
        /// </summary>
        public override bool Equals(object other)
        {
            return other is CVTable &&
                    this._VTable.Name == ((CVTable)other)._VTable.Name &&
                    this._VTable.Status == ((CVTable)other)._VTable.Status &&
                    this._VTable.Count == ((CVTable)other)._VTable.Count &&
                    this._VTable.AuthenticationPort == ((CVTable)other)._VTable.AuthenticationPort &&
                    this.VTableDeviceEquals(((CVTable)other)._VTableDevice) &&
                    true;
        }

        /// <summary>
        /// Uses only the name, so objects that are Equal always hash the same; the name cannot be
        /// null after construction because the setter rejects null.
        /// </summary>
        public override int GetHashCode()
        {
            return this._VTable.Name.GetHashCode();
        }

        /// <summary>
        /// Falls back to the type name when the name is empty.
        /// </summary>
        public override string ToString()
        {
            string retVal = this.Name;
            if (retVal == String.Empty) retVal = base.ToString();
            return retVal;
        }

        #endregion Overrides

        #region Payload

        /// <summary>
        /// Checks validity for all internal values to VTable.
        /// </summary>
        /// <returns>True, if ok</returns>
        public virtual bool IsValid()
        {
            //Return true only if all properties match the right values.
            return (IsValidName(_VTable.Name) && IsValidStatus(_VTable.Status) && IsValidCount(_VTable.Count) && IsValidAuthenticationPort(_VTable.AuthenticationPort));
        }

        /// <summary>
        /// Layout: a nested string payload for Name, 4 bytes Status, 2 bytes Count, 2 bytes
        /// AuthenticationPort, 4 bytes device count, then each child's payload, with numbers in
        /// BitConverter's native byte order. Example: a 10-byte name payload and two 20-byte
        /// children give 10+4+2+2+4+40 = 60 bytes.
        /// </summary>
        public virtual bool GetPayloadData(out C1Packet.SPayload payload)
        {
            bool retVal = true;
            C1Packet.InitPayload(out payload, (UInt16)(Constants.EPayloadType.VTable), (byte)9);
            try
            {
                C1Packet.SPayload PayloadName = C1Packet.CreateStringPayload(_VTable.Name);
                UInt32 totalPayloadLength = 0; //Counter for total length without payload type and payload length fields.
                // Children are serialized first so their lengths are known before the buffer is
                // allocated.
                C1Packet.SPayload[] PayloadVTableDevice = new C1Packet.SPayload[_VTableDevice.Length];

                for (int index = 0; index < _VTableDevice.Length; ++index)
                {
                    this.VTableDevice[index].GetPayloadData(out PayloadVTableDevice[index]);
                    totalPayloadLength += PayloadVTableDevice[index].Header.PayloadLength;
                }

                UInt32 count = 0; // byte counter for where we are in the payload.
                // The 12 fixed bytes are Status (4), Count (2), AuthenticationPort (2) and the
                // device count (4).
                UInt32 totalPayloadSize = PayloadName.Header.PayloadLength + 4 + 2 + 2 + 4 + totalPayloadLength; // total size of byte array to hold emulator payload.
                payload.Payload = new Byte[totalPayloadSize];
                C1Packet.PayloadToByteArray(PayloadName).CopyTo(payload.Payload, count);
                count += PayloadName.Header.PayloadLength;
                BitConverter.GetBytes(_VTable.Status).CopyTo(payload.Payload, count);
                count += 4;
                BitConverter.GetBytes(_VTable.Count).CopyTo(payload.Payload, count);
                count += 2;
                BitConverter.GetBytes(_VTable.AuthenticationPort).CopyTo(payload.Payload, count);
                count += 2;
                // Writes _VTableDeviceCount rather than the array length; the two agree only while
                // the count stays in sync with the array.
                BitConverter.GetBytes(_VTableDeviceCount).CopyTo(payload.Payload, count);
                count += 4;
                for (int index = 0; index < PayloadVTableDevice.Length; ++index)
                {
                    C1Packet.PayloadToByteArray(PayloadVTableDevice[index]).CopyTo(payload.Payload, count);
                    // Offsets advance by Header.PayloadLength, so that value is taken as the full
                    // serialized size of each nested payload.
                    count += PayloadVTableDevice[index].Header.PayloadLength;
                }
                // Fills in the outer header length only after all bytes are placed.
                C1Packet.CalculatePayloadLength(ref payload);
            }
            catch
            {
                // Any exception, such as an index past the buffer, gives false and may leave the
                // payload partly filled.
                retVal = false;
            }
            return retVal;
        }


        /// <summary>
        /// Sets the internal data of the object using the data within the payload.
        /// </summary>
        /// <param name="payload">Payload to use for setting values.</param>
        /// <returns>True, if it worked</returns>
        public virtual bool SetPayloadData(C1Packet.SPayload payload, bool isCopy = false, bool sendNotifications = true)
        {
            // Reads fields in the same order GetPayloadData writes them. With sendNotifications
            // false, the per-field events are suppressed and one "VTable" event is raised at the
            // end.
            bool retVal = true;
            // A payload of any other type is rejected without changing the object.
            if (payload.Header.PayloadType == (UInt16)(Constants.EPayloadType.VTable))
            {
                try
                {
                    if (sendNotifications == false)
                    {
                        _SendNotification = false;
                    }
                    UInt32 offset = 0;
                    // Always parsed so that the offset moves past the name, even when isCopy keeps
                    // the current name.
                    C1Packet.SPayload tempPayloadName = C1Packet.ByteArrayToPayload(payload.Payload, ref offset);
                    if (!isCopy)
                    {
                        // A decoded name longer than 256 characters is ignored by the setter, and
                        // the old name stays.
                        this.Name = System.Text.Encoding.UTF8.GetString(tempPayloadName.Payload);
                    }
                    this.Status = BitConverter.ToUInt32(payload.Payload, (int)offset);
                    offset += 4;
                    // The Count setter clamps the value, so a wire value of 0 is stored as 1.
                    this.Count = BitConverter.ToUInt16(payload.Payload, (int)offset);
                    offset += 2;
                    this.AuthenticationPort = BitConverter.ToUInt16(payload.Payload, (int)offset);
                    offset += 2;
                    _VTableDeviceCount = BitConverter.ToUInt32(payload.Payload, (int)offset);
                    offset += 4;
                    // Each child needs at least one byte, so a count larger than the remaining
                    // bytes cannot be valid. For example, 30 bytes left and a count of 1000 sets
                    // the count to 0 and returns false. This also bounds the allocation on the
                    // next line.
                    if (_VTableDeviceCount > (UInt32)payload.Payload.Length - offset)
                    {
                        _VTableDeviceCount = 0;
                        retVal = false;
                    }
                    // Assigning through the property also resets _VTableDeviceCount to the new
                    // length.
                    this.VTableDevice = new CVTableDevice[_VTableDeviceCount];
                    for (int index = 0; index < (int)_VTableDeviceCount; ++index)
                    {
                        C1Packet.SPayload VTableDevicePayload = C1Packet.ByteArrayToPayload(payload.Payload, ref offset);
                        this.VTableDevice[index] = new CVTableDevice();
                        // Parsing stops at the first child that fails, and later slots stay null.
                        if (!VTableDevice[index].SetPayloadData(VTableDevicePayload, isCopy, sendNotifications))
                        {
                            retVal = false;
                            break;
                        }
                    }

                    // Turns events back on, then raises one event for the whole load.
                    if (sendNotifications == false)
                    {
                        _SendNotification = true;
                        OnPropertyChanged("VTable");
                    }
                }
                catch
                {
                    // Fields set before the exception keep their new values; only the notification
                    // flag is restored.
                    retVal = false;
                    if (sendNotifications == false)
                    {
                        _SendNotification = true;
                    }
                }
            }
            else
            {
                retVal = false;
            }
            return retVal;
        }

        #endregion Payload

        #region Xml

        /// <summary>
        /// This method converts the object into an XML document representation of itself.
        /// </summary>
        /// <param name="rootNode"> is the document to add data to. This is passed by reference because it is an object</param>
        /// <param name="name"> is an optional naming convention to distinguish it from other objects in the XML doc that may be the same type.
        /// If not used, if you call it again it will be overwritten.
        /// If it is used, the XML node name of this object/structure will become [OPTIONAL name_structname]</param>
        /// <param name="index"> is the array index value for arrays.</param>
        /// <returns> true, if successful</returns>
        public virtual bool ToXml(ref XElement rootNode, string name = "", uint index = 0)
        {
            // Example: with name "" the element is "VTable", and with name "Main" it is
            // "Main_VTable". If a child fails, the method returns before anything is added to
            // rootNode.
            bool retVal = true;
            try
            {
                XElement VTable_Node = new System.Xml.Linq.XElement((name == "" ? "VTable" : name + "_VTable"));
                VTable_Node.SetAttributeValue("XmlArrayIndex", index);
                VTable_Node.SetAttributeValue("Name", _VTable.Name);
                VTable_Node.SetAttributeValue("Status", _VTable.Status);
                VTable_Node.SetAttributeValue("Count", _VTable.Count);
                VTable_Node.SetAttributeValue("AuthenticationPort", _VTable.AuthenticationPort);
                // Unknown attributes read by FromXml are written after the known ones.
                foreach (XAttribute a in _UnknownAttributes)
                {
                    VTable_Node.SetAttributeValue(a.Name, a.Value);
                }
                // Lets FromXml size the child array before it reads the children.
                VTable_Node.SetAttributeValue("_VTableDeviceCount", _VTableDeviceCount);
                XElement VTableDevice_Node = new System.Xml.Linq.XElement("VTableDevice");
                // Each child is written inside a single "VTableDevice" wrapper element with its
                // index as XmlArrayIndex, which FromXml uses to place it.
                for (uint i = 0; i < _VTableDeviceCount; ++i)
                {
                    retVal = this.VTableDevice[i].ToXml(ref VTableDevice_Node, "VTableDevice", i);
                    if (retVal == false) return retVal;
                }
                VTable_Node.Add(VTableDevice_Node);
                // Unknown nodes are added after the wrapper.
                foreach (XElement node in _UnknownNodes)
                {
                    VTable_Node.Add(node);
                }
                rootNode.Add(VTable_Node);
            }
            catch //Since we are accessing data and parsing, we want to catch all errors to return them.
            {
                retVal = false;
            }
            return retVal;
        }

        /// <summary>
        /// This method constructs the object based on the XML node passed to it.
        /// </summary>
        /// <param name="rootNode"> is the xml node to create this object from.</param>
        /// <param name="name"> is an optional naming convention, you shouldn't have to use this since the XML node you are passing it
        /// should already account for it.</param>
        /// <returns>true, if successful</returns>
        public virtual bool FromXml(XElement rootNode, string name = "", bool isCopy = false, bool sendNotifications = true)
        {
            // All attributes are handled before any child element, whatever their document order,
            // so the device count is known before the array is filled.
            bool retVal = true;
            UInt32 idx = 0;
            // Cleared so that repeated loads do not keep collecting unknown items.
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
                switch (attribute.Name.LocalName)
                {
                    case "Name":
                        // isCopy keeps the current name and still applies every other attribute.
                        if (isCopy) break;
                        this.Name = Convert.ToString(attribute.Value);
                        break;
                    case "Status":
                        this.Status = Convert.ToUInt32(attribute.Value);
                        break;
                    case "Count":
                        this.Count = Convert.ToUInt16(attribute.Value);
                        break;
                    case "AuthenticationPort":
                        this.AuthenticationPort = Convert.ToUInt16(attribute.Value);
                        break;
                    case "_VTableDeviceCount":
                        // Assigned directly, so the array is not resized here; the wrapper case
                        // below does that.
                        _VTableDeviceCount = Convert.ToUInt32(attribute.Value);
                        break;
                    case "XmlArrayIndex":
                        idx = Convert.ToUInt32(attribute.Value);
                        break;
                    default:
                        // Kept so that ToXml can write them back.
                        _UnknownAttributes.Add(attribute);
                        break;
                }
            }
            foreach (XElement element in rootNode.Elements())
            {
                switch (element.Name.LocalName)
                {
                    case "VTableDevice":
                    case "VTableDevice_VTableDevice":
                        // A length mismatch gives a fresh array and drops the old children; when
                        // the lengths match, existing children are updated in place.
                        if (this.VTableDevice.Length != (int)_VTableDeviceCount)
                        {
                            VTableDevice = new CVTableDevice[_VTableDeviceCount];
                        }
                        foreach (XElement node in element.Elements())
                        {
                            switch (node.Name.LocalName)
                            {
                                case "VTableDevice":
                                case "VTableDevice_VTableDevice":
                                    // A child with no XmlArrayIndex throws a
                                    // NullReferenceException, and an index at or above the count
                                    // throws an IndexOutOfRangeException; the catch below rethrows
                                    // both.
                                    idx = Convert.ToUInt32(node.Attributes("XmlArrayIndex").FirstOrDefault().Value);
                                    if (this.VTableDevice[idx] == null)
                                    {
                                        this.VTableDevice[idx] = new CVTableDevice();
                                    }
                                    retVal = this.VTableDevice[idx].FromXml(node, "", isCopy, sendNotifications);
                                    if (retVal == false)
                                    {
                                        if (sendNotifications == false) _SendNotification = true;
                                        return retVal;
                                    }
                                    break;
                                default:
                                    // Unrecognised nodes inside the wrapper become top-level
                                    // unknown nodes, so ToXml writes them directly under VTable
                                    // rather than inside the wrapper.
                                    _UnknownNodes.Add(node);
                                    break;
                            }
                        }
                        break;
                    default:
                        _UnknownNodes.Add(element);
                        break;
                }
            }
            }
            catch
            {
                // Restores the flag and rethrows, whereas ToXml turns errors into false.
                if (sendNotifications == false) _SendNotification = true;
                throw;
            }
            if (sendNotifications == false)
            {
                _SendNotification = true;
                OnPropertyChanged("VTable");
            }
            return retVal;
        }

        #endregion Xml

        #region Validation

        /// <summary>
        /// Passes any non-null string of up to 256 characters, including an empty one.
        /// </summary>
        protected bool IsValidName(String name)
        {
            bool retVal = true;

            if ((name == null) || (name.Length < 0) || (name.Length > 256))
                retVal = false;

            return retVal;
        }


        /// <summary>
        /// Every uint passes both tests, so this always returns true.
        /// </summary>
        protected bool IsValidStatus(UInt32 status)
        {
            bool retVal = true;


            if ((status < 0) || (status > UInt32.MaxValue))
                retVal = false;
            else if ((status % 1 != 0) && (status != UInt32.MaxValue))
                retVal = false;
            return retVal;
        }


        /// <summary>
        /// Returns true exactly for 1 through 255.
        /// </summary>
        protected bool IsValidCount(UInt16 count)
        {
            bool retVal = true;


            if ((count < 1) || (count > 255))
                retVal = false;
            else if (((count - 1) % 1 != 0) && (count != 255))
                retVal = false;
            return retVal;
        }


        /// <summary>
        /// Every ushort passes, so this always returns true.
        /// </summary>
        protected bool IsValidAuthenticationPort(UInt16 authenticationport)
        {
            bool retVal = true;


            if ((authenticationport < 0) || (authenticationport > 65535))
                retVal = false;
            else if ((authenticationport % 1 != 0) && (authenticationport != 65535))
                retVal = false;
            return retVal;
        }


        /// <summary>
        /// Rebuilds the array at _VTableDeviceCount, keeping non-null children at their index and
        /// filling the other slots with new objects. With 3 old children and a count of 5, 3 are
        /// kept and 2 are created; with a count of 2, only the first two are kept. Every scalar
        /// setter calls this, so a property change also fills null slots.
        /// </summary>
        private void SetVTableDeviceArray()
        {
            CVTableDevice[] oldVTableDevice = _VTableDevice;
            _VTableDevice = new CVTableDevice[_VTableDeviceCount];
            for (int index = 0; index < _VTableDeviceCount; ++index)
            {
                if (oldVTableDevice != null && index < oldVTableDevice.Length && oldVTableDevice[index] != null)
                    _VTableDevice[index] = oldVTableDevice[index];
                else
                    _VTableDevice[index] = new CVTableDevice();
            }
        }

        /// <summary>
        /// Lengths are compared first; two empty arrays are equal. A null argument throws a
        /// NullReferenceException.
        /// </summary>
        public bool VTableDeviceEquals(CVTableDevice[] other)
        {
            bool retVal = true;
            if (_VTableDevice.Length != other.Length) return false;

            for (int index = 0; index < other.Length; ++index)
            {
                retVal = this._VTableDevice[index].Equals(other[index]);
                if (retVal == false) break;
            }
            return retVal;
        }
        #endregion Validation

        #region Event Definitions

        /// <summary>
        /// Shared by SetPayloadData and FromXml, which both set it back to true on success and on
        /// failure.
        /// </summary>
        bool _SendNotification = true;
        public virtual event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Raises only when there is a subscriber and notifications are not suppressed.
        /// </summary>
        protected virtual void OnPropertyChanged(string name)
        {
            if ((PropertyChanged != null) && (_SendNotification))
            {
                PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }

        #endregion Event Definitions

        #endregion Methods
    }
}
