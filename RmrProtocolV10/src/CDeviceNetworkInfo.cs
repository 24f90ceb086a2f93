/*
 * Holds a device's serial number and a list of Ethernet value records, and converts them to and
 * from a binary packet payload and an XML element. The binary form nests a string sub-payload, a
 * 4-byte element count and one sub-payload per CEthernetValues element. The XML form stores the
 * scalars as attributes and the elements under an EthernetValues child, and it keeps unrecognised
 * attributes and nodes so they are written back unchanged. The _SendNotification flag lets bulk
 * loads hold back per-property PropertyChanged events and raise a single "DeviceNetworkInfo" event
 * at the end.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Xml.Linq;


namespace RmrProtocol_V10
{
    public class CDeviceNetworkInfo : IRRoomRObj, INotifyPropertyChanged {
        #region Structs

        #region SDeviceNetworkInfo
        /// <summary>
        /// Sequential, packed layout with a fixed 20-character text field, matching the
        /// 20-character limit that IsValidSerialNumber enforces.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto, Pack = 1)]
        private struct SDeviceNetworkInfo
        {
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 20)]
            public String SerialNumber;
        }
        #endregion

        #endregion
        #region Fields

        private SDeviceNetworkInfo _DeviceNetworkInfo;

        /// <summary>
        /// Kept in step with _EthernetValuesCount: the EthernetValues setter and SetPayloadData
        /// update both, and the count is what gets serialized.
        /// </summary>
        private CEthernetValues[] _EthernetValues;
        private UInt32 _EthernetValuesCount;

        /// <summary>
        /// Nodes and attributes that FromXml does not recognise are collected here and re-emitted
        /// by ToXml, so a load-then-save round trip keeps them.
        /// </summary>
        protected List<XElement> _UnknownNodes = new List<XElement>();

        protected List<XAttribute> _UnknownAttributes = new List<XAttribute>();
        /// <summary>
        /// When false, OnPropertyChanged raises nothing; bulk loads clear it and must restore it on
        /// every exit path.
        /// </summary>
        private bool _SendNotification = true;

        #endregion

        #region Constructors
        /// <summary>
        /// Every other constructor chains here first, so fields are always initialised before
        /// values are copied or parsed in.
        /// </summary>
        public CDeviceNetworkInfo()
        {
            _DeviceNetworkInfo.SerialNumber = String.Empty;
            _EthernetValuesCount = 0;
            _EthernetValues = new CEthernetValues[_EthernetValuesCount];
            SetDefaultValues();
        }
        /// <summary>
        /// Deep copy: each Ethernet element is rebuilt through CEthernetValues' copy constructor by
        /// SetValues.
        /// </summary>
        public CDeviceNetworkInfo(CDeviceNetworkInfo devicenetworkinfo) : this()
        {
            SetValues(devicenetworkinfo);
        }
        public CDeviceNetworkInfo(C1Packet.SPayload payload) : this()
        {
            SetPayloadData(payload);
        }
        /// <summary>
        /// Parses one payload starting at offset 0; the advanced position is discarded, so trailing
        /// bytes are ignored and a failed parse just leaves the defaults.
        /// </summary>
        public CDeviceNetworkInfo(byte[] data) : this()
        {
            UInt32 position = 0;
            C1Packet.SPayload payload = C1Packet.ByteArrayToPayload(data, ref position);
            SetPayloadData(payload);
        }
        #endregion
        #region Destructors
        ~CDeviceNetworkInfo()
        {
        }
        #endregion
        #region Properties

        public string SerialNumber
        {
            get { return _DeviceNetworkInfo.SerialNumber; }
            // Values that fail IsValidSerialNumber (null or longer than 20 characters) are ignored
            // without error, and the old value and notification state stay unchanged.
            set {
                String _value = value;
				if (IsValidSerialNumber(_value)) {
                   _DeviceNetworkInfo.SerialNumber = _value;
                   OnPropertyChanged("SerialNumber");
               }
            }
        } //publicString SerialNumber
        public CEthernetValues[] EthernetValues
        {
            get { return _EthernetValues; }
            // The value must be non-null because its Length becomes the new count; the array is
            // stored by reference, not copied.
            set {
                _EthernetValues = value;
                _EthernetValuesCount = (UInt32)value.Length;
            }
        } //publicCEthernetValues[] EthernetValues

        #region SerialNumber Limits
        /// <summary>
        /// Static metadata describing SerialNumber; the 20 maximum here is the same bound
        /// IsValidSerialNumber checks.
        /// </summary>
        public static UInt32 SerialNumber_Max {
            get { return 20; }
        }
        public static UInt32 SerialNumber_Min {
            get { return 0; }
        }
        public static string SerialNumber_Default {
            get { return "0"; }
        }
        public static UInt32 SerialNumber_Increment {
            get { return 1; }
        }
        public static byte SerialNumber_Precision {
            get { return 1; }
        }
        public static bool SerialNumber_ReadOnly {
            get { return true; }
        }
        public static UInt32 SerialNumber_ArrayCount {
            get { return 0; }
        }
        public static string SerialNumber_Description {
            get { return "SerialNumber returns the serial number of the object."; }
        }
        public static UInt32 SerialNumber_PropertyID {
            get { return 108; }
        }
        #endregion //SerialNumber Limits

        #endregion


        #region Methods
        #region Overridables
        /// <summary>
        /// Resets to an empty serial number and an empty Ethernet array; going through the
        /// SerialNumber property raises a "SerialNumber" notification.
        /// </summary>
        public virtual void SetDefaultValues() {
            SerialNumber = "";
            _EthernetValuesCount = 0;
            EthernetValues = new CEthernetValues[_EthernetValuesCount];
            for (int i = 0; i < _EthernetValues.Length; i++) {
                EthernetValues[i] = new CEthernetValues();
                EthernetValues[i].ID=(UInt32)i;
            }
        }
        #endregion
        /// <summary>
        /// Copies through the public properties, so the serial passes validation and the
        /// EthernetValues setter updates the count to the source array's length.
        /// </summary>
        public void SetValues(CDeviceNetworkInfo devicenetworkinfo) {
            SerialNumber = devicenetworkinfo.SerialNumber;
             EthernetValues = new CEthernetValues[devicenetworkinfo.EthernetValues.Length];
            for (int i = 0; i < EthernetValues.Length; i++) {
                EthernetValues[i] = new CEthernetValues(devicenetworkinfo.EthernetValues[i]);
            }
        }
        /// <summary>
        /// Equal only when the serial numbers match and the Ethernet arrays have the same length
        /// with pairwise-equal elements.
        /// </summary>
        public override bool Equals(object other)
        {
            return (other is CDeviceNetworkInfo)
                && (_DeviceNetworkInfo.SerialNumber == ((CDeviceNetworkInfo)other)._DeviceNetworkInfo.SerialNumber)
                && (EthernetValuesEquals(((CDeviceNetworkInfo)other)._EthernetValues));
        }
        /// <summary>
        /// Uses only the serial number, which stays consistent with Equals because equal objects
        /// always share a serial.
        /// </summary>
        public override int GetHashCode()
        {
            return _DeviceNetworkInfo.SerialNumber.GetHashCode();
        }
        public virtual bool IsValid() {
            bool valid = true;
            valid &= IsValidSerialNumber(_DeviceNetworkInfo.SerialNumber);
            return valid;
        }
        /// <summary>
        /// Builds the binary form; any exception yields false, and a failed element payload makes
        /// the result false while the buffer is still assembled.
        /// </summary>
        public virtual bool GetPayloadData(out C1Packet.SPayload payload) {
            bool success = true;
            // Payload type 4*256+122 = 1146 (high byte 4, low byte 122); SetPayloadData accepts
            // only this type.
            C1Packet.InitPayload(out payload, unchecked((UInt16)((UInt16)4*256+122)), 9);

            try {
                C1Packet.SPayload serialNumberPayload = C1Packet.CreateStringPayload(_DeviceNetworkInfo.SerialNumber,0);
                UInt32 ethernetValuesPayloadsSize=0;
                C1Packet.SPayload[] ethernetValuesPayloads = new C1Packet.SPayload[_EthernetValues.Length];
                for(int i = 0; i<_EthernetValues.Length; i++)
                {
                    success &= _EthernetValues[i].GetPayloadData(out ethernetValuesPayloads[i]);
                    ethernetValuesPayloadsSize+=ethernetValuesPayloads[i].Header.PayloadLength;
                }
                // payload data is only used to store SerialNumber and EthernetValues data
                UInt32 byteCounter = 0;
                // Example: a serial sub-payload of length 30 and two Ethernet payloads of 40 each
                // give 30 + 4 + 80 = 114 bytes, with the count at offsets 30–33 and the elements
                // at 34 and 74. This layout assumes Header.PayloadLength covers the bytes
                // PayloadToByteArray emits.
                UInt32 payloadDataSize =  serialNumberPayload.Header.PayloadLength + 4 + ethernetValuesPayloadsSize;
                payload.Payload = new byte[(int)payloadDataSize];
                C1Packet.PayloadToByteArray(serialNumberPayload).CopyTo(payload.Payload, byteCounter);
                byteCounter += serialNumberPayload.Header.PayloadLength;
                // Writes the stored count rather than the array length, so the two must agree for
                // the reader to find every element.
                BitConverter.GetBytes(_EthernetValuesCount).CopyTo(payload.Payload, byteCounter);
                byteCounter += 4;
                for(int i = 0; i<ethernetValuesPayloads.Length; i++)
                {
                    C1Packet.PayloadToByteArray(ethernetValuesPayloads[i]).CopyTo(payload.Payload, byteCounter);
                    byteCounter += ethernetValuesPayloads[i].Header.PayloadLength;
                }
                C1Packet.CalculatePayloadLength(ref payload);
            } catch   {
                return false;
            }
            return success;
        }

        /// <summary>
        /// Reverses GetPayloadData: it reads the serial sub-payload, then the 4-byte count, then
        /// that many element sub-payloads, all through one shared byteCounter cursor.
        /// </summary>
        public virtual bool SetPayloadData(C1Packet.SPayload payload, bool isCopy = false, bool sendNotifications = true)
        {
            bool success = true;
            // A different payload type returns false before anything is changed.
            if (payload.Header.PayloadType == (unchecked((UInt16)((UInt16)4*256+122)))) {
                try
                {
                    // With notifications suppressed, each assignment below stays silent and one
                    // "DeviceNetworkInfo" event is raised at the end instead.
                    if (!sendNotifications)
                    {
                        _SendNotification = false;
                    }
                    UInt32 byteCounter = 0;
                    C1Packet.SPayload serialNumberPayload = C1Packet.ByteArrayToPayload(payload.Payload, ref byteCounter);

                    // The serial is assigned before the count is checked, so a later failure still
                    // leaves the new serial in place if it passed validation.
                    SerialNumber = System.Text.Encoding.UTF8.GetString(serialNumberPayload.Payload);
                    UInt32 ethernetValuesCount = BitConverter.ToUInt32(payload.Payload, (int)byteCounter);
                    byteCounter += 4;
                    // every element occupies at least one byte of the remaining payload
                    if (ethernetValuesCount > (UInt32)payload.Payload.Length - byteCounter) {
                        _SendNotification = true;
                        return false;
                    }
                    // Example: 10 bytes left after the count and a count of 11 is rejected above,
                    // before any array is allocated.
                    _EthernetValuesCount = ethernetValuesCount;
                    _EthernetValues = new CEthernetValues[_EthernetValuesCount];
                    for (int i = 0; i < _EthernetValuesCount; i++)
                    {
                        C1Packet.SPayload ethernetValuesPayload = C1Packet.ByteArrayToPayload(payload.Payload, ref byteCounter);
                        EthernetValues[i]= new CEthernetValues();
                        // On the first failing element the loop stops and the remaining slots stay
                        // null, but the flag is still restored below.
                        if (!EthernetValues[i].SetPayloadData(ethernetValuesPayload, isCopy, sendNotifications)) {
                            success = false;
                            break;
                        }
                    }
                    if (!sendNotifications)
                    {
                        _SendNotification = true;
                        OnPropertyChanged("DeviceNetworkInfo");
                    }
                } catch   {
                        // Any parse exception restores notifications and reports false instead of
                        // throwing.
                        _SendNotification = true;
                        return false;
                }
            } else {
                return false;
            }
            return success;
        }

        /// <summary>
        /// Adds one element to rootNode. Because the new element is attached only at the end, an
        /// early failure leaves rootNode untouched.
        /// </summary>
        public virtual bool ToXml(ref XElement rootNode, string name = "", UInt32 index = 0)
        {
            bool success = true;
            try {
                // Example: name "Dev" gives the element name "Dev_DeviceNetworkInfo"; an empty
                // name gives "DeviceNetworkInfo".
                XElement newNode = new XElement(name == "" ? "DeviceNetworkInfo" : name + "_DeviceNetworkInfo");

                newNode.SetAttributeValue("XmlArrayIndex", index);
                newNode.SetAttributeValue("SerialNumber", _DeviceNetworkInfo.SerialNumber);
                
                // Preserved unknown attributes are written after the known ones; SetAttributeValue
                // replaces the value when a name repeats.
                foreach (XAttribute attr in _UnknownAttributes) {
                    newNode.SetAttributeValue(attr.Name, attr.Value);
                }
                // The count is saved so FromXml can size the array before reading the elements.
                newNode.SetAttributeValue("_EthernetValuesCount", _EthernetValuesCount);
                XElement tempNode;
                tempNode = new XElement("EthernetValues");
                for (UInt32 i = 0; i < _EthernetValuesCount; i++) {
                    // Each element writes itself into the wrapper, with its position recorded
                    // through the index argument.
                    success = this.EthernetValues[i].ToXml(ref tempNode, "EthernetValues", i);
                    if (!success) {
                        return success;
                    }
                }
                newNode.Add(tempNode);
                foreach (XElement node in _UnknownNodes) {
                    newNode.Add(node);
                }

                rootNode.Add(newNode);
            } catch   {
                return false;
            }
            return success;
        }

        /// <summary>
        /// Unlike the payload and ToXml paths, exceptions are rethrown here, after the notification
        /// flag is restored.
        /// </summary>
        public virtual bool FromXml(XElement rootNode, string name = "", bool isCopy = false, bool sendNotifications = true) {
            bool success = true;
			UInt32 xmlArrayIndex = 0;
			
			// Cleared first so that repeated loads do not pile up stale unknown items.
			_UnknownAttributes.Clear();
            _UnknownNodes.Clear();
			
            if (!sendNotifications)
            {
                _SendNotification = false;
            }
            try {
            // Attributes are handled before child elements so that _EthernetValuesCount is known
            // when the Ethernet array is sized.
            foreach (XAttribute attr in rootNode.Attributes()) {
                string temp;
                temp = attr.Name.LocalName;
                switch (temp) {
                    case "SerialNumber":
                        SerialNumber = Convert.ToString(attr.Value);
                        break;
                    case "_EthernetValuesCount":
                        _EthernetValuesCount = Convert.ToUInt32(attr.Value);
                        break;
                    case "XmlArrayIndex":
                        xmlArrayIndex = Convert.ToUInt32(attr.Value);
                        break;
                    default:
                        _UnknownAttributes.Add(attr);
                        break;
                }
            }
            foreach (XElement node in rootNode.Elements()) {
                string temp;
                temp = node.Name.LocalName;
                switch (temp) {
                    case "EthernetValues":
                    case "EthernetValues_EthernetValues":
                        // The array is reallocated only when its length differs; otherwise
                        // existing elements are reused and updated in place.
                        if (EthernetValues.Length != _EthernetValuesCount) {
                            EthernetValues = new CEthernetValues[_EthernetValuesCount];
                        }
                        foreach (XElement subNode in node.Elements()) {
                            string temp2;
                            temp2 = subNode.Name.LocalName;
                            switch (temp2) {
                                case "EthernetValues":
                                case "EthernetValues_EthernetValues":
                                    // Each child's XmlArrayIndex attribute picks its slot; a
                                    // missing attribute or an index at or beyond the count throws,
                                    // which ends up in the rethrowing catch.
                                    xmlArrayIndex = Convert.ToUInt32(subNode.Attributes("XmlArrayIndex").FirstOrDefault().Value);
                                    if (EthernetValues[xmlArrayIndex] == null) {
                                        EthernetValues[xmlArrayIndex] = new CEthernetValues();
                                    }
                                    // The isCopy and sendNotifications options are passed down, so
                                    // child elements follow the same notification policy.
                                    success = EthernetValues[xmlArrayIndex].FromXml(subNode, "", isCopy, sendNotifications);
                                    if (!success) {
                                        _SendNotification = true;
                                        return success;
                                    }
                                    break;
                                default:
                                    _UnknownNodes.Add(subNode);
                                    break;
                            }
                        }
                        break;
                    default:
                        _UnknownNodes.Add(node);
                        break;
                }
            }
            } catch {
                if (!sendNotifications)
                {
                    _SendNotification = true;
                }
                throw;
            }
            // On success with notifications suppressed, the flag is turned back on and a single
            // aggregate change event is raised.
            if (!sendNotifications)
            {
                _SendNotification = true;
                OnPropertyChanged("DeviceNetworkInfo");
            }
            return success;
        }

        /// <summary>
        /// Accepts any non-null string of 0 to 20 characters, including the empty string that
        /// SetDefaultValues assigns.
        /// </summary>
        protected bool IsValidSerialNumber(string serialnumber)
        {
            bool valid = true;
            if (serialnumber == null || serialnumber.Length < 0 || serialnumber.Length > 20) {
                valid = false;
            }
            return valid;
        }
        private void SetEthernetValuesArray()
		{
            _EthernetValues = new CEthernetValues[_EthernetValuesCount];
            for (int i = 0; i < _EthernetValuesCount; i++) {
                _EthernetValues[i] = new CEthernetValues();
            }
        }
        /// <summary>
        /// Compares by position: a length mismatch returns false, two empty arrays are equal, and
        /// the loop stops at the first unequal pair; it calls Equals on this object's elements, so
        /// they must be non-null.
        /// </summary>
        public bool EthernetValuesEquals(CEthernetValues[] other) {
            bool equal = true;
            if (_EthernetValues.Length != other.Length) {
                return false;
            }
            for (int i = 0; i < other.Length; i++) {
                equal = _EthernetValues[i].Equals(other[i]);
                if (equal == false) {
                    break;
                }
            }
            return equal;
        }
        #endregion

        #region Events & Notifications
        public virtual event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Raises only when a handler is attached and notifications are not suppressed by a bulk
        /// load.
        /// </summary>
        protected virtual void OnPropertyChanged(string name) {
            if (PropertyChanged != null && _SendNotification) {
                PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }
        #endregion
    }
}
