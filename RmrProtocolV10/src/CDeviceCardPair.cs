/*
 * Holds a device identifier paired with a card type and converts the pair between three forms: a
 * six-byte packet payload, an XML element, and properties that raise change notifications. Data
 * loaded from a payload or from XML goes through the DeviceID and CardTypeID setters, which write
 * the private struct and raise PropertyChanged. GetPayloadData and ToXml read the struct directly.
 * The _SendNotification flag is shared by the setters and the load methods, so a bulk load can
 * mute per-field events and raise one "DeviceCardPair" event at the end. XML attributes and child
 * elements the class doesn't recognise are kept by FromXml and written back by ToXml.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Xml.Linq;


namespace RmrProtocol_V10
{
    public partial class CDeviceCardPair : IRRoomRObj, INotifyPropertyChanged {
        #region Structs

        #region SDeviceCardPair
        /// <summary>
        /// Sequential layout with Pack = 1 keeps the fields in declared order with no padding, so
        /// the struct is 6 bytes, the same size as the payload GetPayloadData builds.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto, Pack = 1)]
        private struct SDeviceCardPair
        {
            public UInt32 DeviceID;
            public UInt16 CardTypeID;
        }
        #endregion

        #endregion
        #region Fields

        /// <summary>
        /// Backing storage for both public properties; Equals, GetHashCode, the validators and the
        /// serializers all read these fields directly.
        /// </summary>
        private SDeviceCardPair _DeviceCardPair;

        /// <summary>
        /// Child elements from the last FromXml call that matched no known name; ToXml adds them
        /// back so they survive a load and save round trip.
        /// </summary>
        protected List<XElement> _UnknownNodes = new List<XElement>();

        protected List<XAttribute> _UnknownAttributes = new List<XAttribute>();
        /// <summary>
        /// While false, OnPropertyChanged raises nothing; the load methods clear it only for the
        /// duration of a load when sendNotifications is false.
        /// </summary>
        private bool _SendNotification = true;

        #endregion

        #region Constructors
        public CDeviceCardPair()
        {
            SetDefaultValues();
        }
        /// <summary>
        /// this() runs first and sets both fields to their defaults, then every value is copied
        /// through the setters.
        /// </summary>
        public CDeviceCardPair(CDeviceCardPair devicecardpair) : this()
        {
            SetValues(devicecardpair);
        }
        public CDeviceCardPair(C1Packet.SPayload payload) : this()
        {
            SetPayloadData(payload);
        }
        /// <summary>
        /// Parses a packet from offset 0 of data. The result of SetPayloadData is ignored, so if
        /// the payload type doesn't match, the object keeps the defaults 0 and 0.
        /// </summary>
        public CDeviceCardPair(byte[] data) : this()
        {
            UInt32 position = 0;
            C1Packet.SPayload payload = C1Packet.ByteArrayToPayload(data, ref position);
            SetPayloadData(payload);
        }
        #endregion
        #region Destructors
        ~CDeviceCardPair()
        {
        }
        #endregion
        #region Properties

        public UInt32 DeviceID
        {
            get { return _DeviceCardPair.DeviceID; }
            // Every value the validator accepts is stored and announced, even one equal to the
            // current value, because there is no comparison with the old value.
            set {
                UInt32 _value = value;
                if (_value > UInt32.MaxValue) {
                    _value = UInt32.MaxValue;
                }
                if (_value < UInt32.MinValue) {
                    _value = UInt32.MinValue;
                }
                if (IsValidDeviceID(_value)) {
                    _DeviceCardPair.DeviceID = _value;
                    OnPropertyChanged("DeviceID");
                }
            }
        } //publicUInt32 DeviceID
        public UInt16 CardTypeID
        {
            get { return _DeviceCardPair.CardTypeID; }
            set {
                UInt16 _value = value;
                if (_value > UInt16.MaxValue) {
                    _value = UInt16.MaxValue;
                }
                if (_value < UInt16.MinValue) {
                    _value = UInt16.MinValue;
                }
                if (IsValidCardTypeID(_value)) {
                    _DeviceCardPair.CardTypeID = _value;
                    OnPropertyChanged("CardTypeID");
                }
            }
        } //publicUInt16 CardTypeID

        #region DeviceID Limits
        /// <summary>
        /// Static metadata describing DeviceID. In this class only DeviceID_Default is read, by
        /// SetDefaultValues; the setter checks against UInt32 limits directly.
        /// </summary>
        public static UInt32 DeviceID_Max {
            get { return UInt32.MaxValue; }
        }
        public static UInt32 DeviceID_Min {
            get { return UInt32.MinValue; }
        }
        public static UInt32 DeviceID_Default {
            get { return 0; }
        }
        public static UInt32 DeviceID_Increment {
            get { return 1; }
        }
        public static byte DeviceID_Precision {
            get { return 1; }
        }
        public static bool DeviceID_ReadOnly {
            get { return false; }
        }
        public static UInt32 DeviceID_ArrayCount {
            get { return 0; }
        }
        public static string DeviceID_Description {
            get { return "ID of the device"; }
        }
        public static UInt32 DeviceID_PropertyID {
            get { return 257*256+52; }
        }
        #endregion //DeviceID Limits

        #region CardTypeID Limits
        public static UInt16 CardTypeID_Max {
            get { return UInt16.MaxValue; }
        }
        public static UInt16 CardTypeID_Min {
            get { return UInt16.MinValue; }
        }
        public static UInt16 CardTypeID_Default {
            get { return 0; }
        }
        public static UInt16 CardTypeID_Increment {
            get { return 1; }
        }
        public static byte CardTypeID_Precision {
            get { return 1; }
        }
        public static bool CardTypeID_ReadOnly {
            get { return false; }
        }
        public static UInt32 CardTypeID_ArrayCount {
            get { return 0; }
        }
        public static string CardTypeID_Description {
            get { return "Card Type"; }
        }
        public static UInt32 CardTypeID_PropertyID {
            get { return 257*256+53; }
        }
        #endregion //CardTypeID Limits
        #endregion


        #region Methods
        #region Overridables
        /// <summary>
        /// Goes through the setters, so it raises PropertyChanged for both fields, including when
        /// called from a constructor.
        /// </summary>
        public virtual void SetDefaultValues() {
            DeviceID = DeviceID_Default;
            CardTypeID = CardTypeID_Default;
        }
        #endregion
        public void SetValues(CDeviceCardPair devicecardpair) {
            DeviceID = devicecardpair.DeviceID;
            CardTypeID = devicecardpair.CardTypeID;
        }
        /// <summary>
        /// Compares only the two stored numbers, so two pairs with equal values but different
        /// unknown XML content are equal.
        /// </summary>
        public override bool Equals(object other)
        {
            return (other is CDeviceCardPair)
                && (_DeviceCardPair.DeviceID == ((CDeviceCardPair)other)._DeviceCardPair.DeviceID)
                && (_DeviceCardPair.CardTypeID == ((CDeviceCardPair)other)._DeviceCardPair.CardTypeID);
        }
        public override int GetHashCode()
        {
            // unchecked lets the multiplication wrap instead of throwing on overflow. Example:
            // DeviceID 10 and CardTypeID 3 give 10 * 31 + 3 = 313.
            return unchecked(_DeviceCardPair.DeviceID.GetHashCode() * 31 + _DeviceCardPair.CardTypeID.GetHashCode());
        }

        public virtual bool IsValid()
        {
            return IsValidDeviceID(_DeviceCardPair.DeviceID) && IsValidCardTypeID(_DeviceCardPair.CardTypeID);
        }
        /// <summary>
        /// Writes DeviceID as 4 bytes at offset 0 and CardTypeID as 2 bytes at offset 4, in machine
        /// byte order. On a little-endian machine, 1 and 2 become 01 00 00 00 02 00. Returns false
        /// if any step throws.
        /// </summary>
        public virtual bool GetPayloadData(out C1Packet.SPayload payload) {
            bool success = true;
            // The same payload type value is the one SetPayloadData requires before it reads a
            // payload.
            C1Packet.InitPayload(out payload, unchecked((UInt16)((UInt16)4*256+65)), 9);

            try {
                UInt32 byteCounter = 0;

                //payload data
                UInt32 payloadDataSize = 6;
                payload.Payload = new byte[(int)payloadDataSize];

                BitConverter.GetBytes(_DeviceCardPair.DeviceID).CopyTo(payload.Payload, byteCounter);
                byteCounter += 4;
                BitConverter.GetBytes(_DeviceCardPair.CardTypeID).CopyTo(payload.Payload, byteCounter);
                byteCounter += 2;

                // Runs after the byte array is filled, so the length recorded matches the 6 data
                // bytes.
                C1Packet.CalculatePayloadLength(ref payload);
            } catch   {
                return false;
            }
            return success;
        }

        /// <summary>
        /// Reads the fields back at the offsets GetPayloadData writes. A payload of any other type
        /// is rejected without changing anything. isCopy is not read.
        /// </summary>
        public virtual bool SetPayloadData(C1Packet.SPayload payload, bool isCopy = false, bool sendNotifications = true)
        {
            bool success = true;
            if (payload.Header.PayloadType == (unchecked((UInt16)((UInt16)4*256+65)))) {
                try
                {
                    // Muting here lets the two setter calls pass silently, so listeners see one
                    // combined "DeviceCardPair" event instead of two.
                    if (!sendNotifications)
                    {
                        _SendNotification = false;
                    }
                    UInt32 byteCounter = 0;
                    // BitConverter throws if the array is null or too short. With 4 or 5 bytes,
                    // DeviceID is already set when the CardTypeID read fails and the method
                    // returns false.
                    DeviceID = BitConverter.ToUInt32(payload.Payload, (int)byteCounter);
                    byteCounter += 4;
                    CardTypeID = BitConverter.ToUInt16(payload.Payload, (int)byteCounter);
                    byteCounter += 2;
                     if (!sendNotifications)
                    {
                        _SendNotification = true;
                        OnPropertyChanged("DeviceCardPair");
                    }
                } catch   {
                        // Restores notifications without raising the combined event, so a failed
                        // load is not announced.
                        if (!sendNotifications)
                        {
                            _SendNotification = true;
                        }
                        return false;
                }
            } else {
                return false;
            }
            return success;
        }

        /// <summary>
        /// The element is named "DeviceCardPair" for an empty name; for the name "Door" it becomes
        /// "Door_DeviceCardPair". The known attributes are written first, then any retained unknown
        /// attributes and child elements.
        /// </summary>
        public virtual bool ToXml(ref XElement rootNode, string name = "", UInt32 index = 0)
        {
            bool success = true;
            try {
                XElement newNode = new XElement(name == "" ? "DeviceCardPair" : name + "_DeviceCardPair");

                // The index comes from the argument, not from any loaded value, because FromXml
                // reads XmlArrayIndex but doesn't store it.
                newNode.SetAttributeValue("XmlArrayIndex", index);
                newNode.SetAttributeValue("DeviceID", _DeviceCardPair.DeviceID);
                newNode.SetAttributeValue("CardTypeID", _DeviceCardPair.CardTypeID);

                foreach (XAttribute attr in _UnknownAttributes) {
                    newNode.SetAttributeValue(attr.Name, attr.Value);
                }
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
        /// Reads the attributes of rootNode itself, not a child found by name; the name parameter
        /// and isCopy are not read. Conversion errors such as a non-numeric or out-of-range
        /// DeviceID are rethrown instead of returned as false.
        /// </summary>
        public virtual bool FromXml(XElement rootNode, string name = "", bool isCopy = false, bool sendNotifications = true) {
            bool success = true;
			
			// Clearing first keeps repeated loads into the same object from piling up stale
			// unknown content.
			_UnknownAttributes.Clear();
            _UnknownNodes.Clear();
			
            if (!sendNotifications)
            {
                _SendNotification = false;
            }
            try {
            // Attributes are matched by local name only, so a namespace prefix doesn't stop a
            // match.
            foreach (XAttribute attr in rootNode.Attributes()) {
                string temp;
                temp = attr.Name.LocalName;
                switch (temp) {
                    case "DeviceID":
                        DeviceID = Convert.ToUInt32(attr.Value);
                        break;
                    case "CardTypeID":
                        CardTypeID = Convert.ToUInt16(attr.Value);
                        break;
                    case "XmlArrayIndex":
                        UInt32 index = Convert.ToUInt32(attr.Value);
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
                    default:
                        _UnknownNodes.Add(node);
                        break;
                }
            }
            } catch {
                // Notifications are switched back on before rethrowing, so a failed load doesn't
                // leave the object permanently silent.
                if (!sendNotifications)
                {
                    _SendNotification = true;
                }
                throw;
            }
            // Reached only after every attribute and element has been processed, so the single
            // combined event fires only on success.
            if (!sendNotifications)
            {
                _SendNotification = true;
                OnPropertyChanged("DeviceCardPair");
            }
            return success;
        }

        /// <summary>
        /// Called by the DeviceID setter and by IsValid. A false result makes the setter drop the
        /// value without raising an event.
        /// </summary>
        protected bool IsValidDeviceID(UInt32 deviceid)
        {
            bool valid = true;
            if (deviceid < UInt32.MinValue || deviceid > UInt32.MaxValue) {
                valid = false;
            } else if (deviceid % 1 != 0 && deviceid != UInt32.MaxValue) {
                valid = false;
            }
            return valid;
        }

        protected bool IsValidCardTypeID(UInt16 cardtypeid)
        {
            bool valid = true;
            if (cardtypeid < UInt16.MinValue || cardtypeid > UInt16.MaxValue) {
                valid = false;
            } else if (cardtypeid % 1 != 0 && cardtypeid!=UInt16.MaxValue) {
                valid = false;
            }
            return valid;
        }
        #endregion

        #region Events & Notifications
        public virtual event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Raises nothing when there are no subscribers or while a load has muted notifications.
        /// </summary>
        protected virtual void OnPropertyChanged(string name) {
            if (PropertyChanged != null && _SendNotification) {
                PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }
        #endregion
    }
}
