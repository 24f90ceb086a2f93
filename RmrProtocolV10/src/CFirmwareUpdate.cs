/*
 * Holds a firmware upload command: a name, a success flag, a message, the firmware bytes with
 * their declared length, a type code and a timed event. It converts the command to and from a
 * packet and an XML element. GetPacketData lays the fields into one payload in a fixed order, and
 * SetPacketData reads them back in that same order. ToXml and FromXml keep any attributes and
 * child elements they don't recognise, so a load-save round trip preserves them. Setters drop
 * invalid values silently, so FirmwareLength must be at least the array's size before Firmware is
 * assigned.
 */
using RmrProtocol_V10;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Xml.Linq;

namespace RmrProtocol_V10
{
    /// <summary>
    /// All state except the timed event and the three auto-properties at the end lives in the
    /// private struct _FirmwareUpdate, which the properties read and write.
    /// </summary>
    public class CFirmwareUpdate : IRCommand, INotifyPropertyChanged
    {
        /// <summary>
        /// The struct is seeded directly, bypassing validators and events, so the strings start
        /// empty and Firmware is an array instead of null before SetDefaultValues runs its setters.
        /// </summary>
        public CFirmwareUpdate()
        {
            this._FirmwareUpdate.Name = string.Empty;
            this._FirmwareUpdate.Message = string.Empty;
            this._FirmwareUpdate.FirmwareLength = 0;
            // FirmwareLength is 0 here, so this is an empty array, which IsValidFirmware accepts
            // because 0 is not greater than 0.
            this._FirmwareUpdate.Firmware = new Byte[this._FirmwareUpdate.FirmwareLength];
            this.SetDefaultValues();
        }
        
        /// <summary>
        /// Defaults are applied first by this(), then SetValues replaces them from the source.
        /// </summary>
        public CFirmwareUpdate(CFirmwareUpdate firmwareupdate)
            : this()
        {
            this.SetValues(firmwareupdate);
        }
        
        public CFirmwareUpdate(C1Packet.SPacket packet)
            : this()
        {
            this.SetPacketData(packet);
        }
        
        /// <summary>
        /// Bytes receives the count from ByteArrayToPacket and is not used further. If
        /// SetPacketData fails, its false result is dropped and the object keeps whatever values it
        /// had reached.
        /// </summary>
        public CFirmwareUpdate(Byte[] data)
            : this()
        {
            UInt32 Bytes = 0;
            C1Packet.SPacket packet = C1Packet.ByteArrayToPacket(data, ref Bytes);
            this.SetPacketData(packet);
        }
        
        ~CFirmwareUpdate()
        {
        }
        
        #region Properties
        public String Name
        {
            get
            {
                return this._FirmwareUpdate.Name;
            }
            
            set
            {
                String TempNameForProperty = value;
                // A value rejected by IsValidName (null or longer than 256 characters) is dropped
                // without an exception or event, leaving the previous Name.
                if (this.IsValidName(TempNameForProperty))
                {
                    this._FirmwareUpdate.Name = TempNameForProperty;
                    this.OnPropertyChanged("Name");
                }
            }
        }
        public Boolean SuccessStatus
        {
            get
            {
                return this._FirmwareUpdate.SuccessStatus;
            }
            
            set
            {
                Boolean TempSuccessStatusForProperty = value;
                if (this.IsValidSuccessStatus(TempSuccessStatusForProperty))
                {
                    this._FirmwareUpdate.SuccessStatus = TempSuccessStatusForProperty;
                    this.OnPropertyChanged("SuccessStatus");
                }
            }
        }
        public String Message
        {
            get
            {
                return this._FirmwareUpdate.Message;
            }
            
            set
            {
                String TempMessageForProperty = value;
                if (this.IsValidMessage(TempMessageForProperty))
                {
                    this._FirmwareUpdate.Message = TempMessageForProperty;
                    this.OnPropertyChanged("Message");
                }
            }
        }
        public Byte[] Firmware
        {
            get
            {
                return this._FirmwareUpdate.Firmware;
            }
            
            set
            {
                Byte[] TempFirmwareForProperty = value;
                // IsValidFirmware compares against the stored FirmwareLength, so a 64-byte array
                // is ignored while FirmwareLength is 50; set FirmwareLength first.
                if (this.IsValidFirmware(TempFirmwareForProperty))
                {
                    this._FirmwareUpdate.Firmware = TempFirmwareForProperty;
                    this.OnPropertyChanged("Firmware");
                }
            }
        }
        /// <summary>
        /// XFirmware is not validated and is not part of the packet or Equals. ToXml writes it,
        /// wrapped in an XFirmware child, only when it is non-null.
        /// </summary>
        public XElement XFirmware
        {
            get
            {
                return this._FirmwareUpdate.XFirmware;
            }
            
            set
            {
                this._FirmwareUpdate.XFirmware = value;
                this.OnPropertyChanged("XFirmware");
            }
        }
        public UInt32 FirmwareLength
        {
            get
            {
                return this._FirmwareUpdate.FirmwareLength;
            }
            
            set
            {
                UInt32 TempFirmwareLengthForProperty = value;
                if (TempFirmwareLengthForProperty > UInt32.MaxValue)
                {
                    TempFirmwareLengthForProperty = UInt32.MaxValue;
                }
                if (TempFirmwareLengthForProperty < 0)
                {
                    TempFirmwareLengthForProperty = 0;
                }
                // Lowering FirmwareLength below Firmware.Length is accepted here; the length check
                // only runs when Firmware is assigned.
                if (this.IsValidFirmwareLength(TempFirmwareLengthForProperty))
                {
                    this._FirmwareUpdate.FirmwareLength = TempFirmwareLengthForProperty;
                    this.OnPropertyChanged("FirmwareLength");
                }
            }
        }
        public UInt16 FirmwareType
        {
            get
            {
                return this._FirmwareUpdate.FirmwareType;
            }
            
            set
            {
                UInt16 TempFirmwareTypeForProperty = value;
                if (TempFirmwareTypeForProperty > UInt16.MaxValue)
                {
                    TempFirmwareTypeForProperty = UInt16.MaxValue;
                }
                if (TempFirmwareTypeForProperty < 0)
                {
                    TempFirmwareTypeForProperty = 0;
                }
                if (this.IsValidFirmwareType(TempFirmwareTypeForProperty))
                {
                    this._FirmwareUpdate.FirmwareType = TempFirmwareTypeForProperty;
                    this.OnPropertyChanged("FirmwareType");
                }
            }
        }
        /// <summary>
        /// Unlike the other properties, the setter neither validates nor raises PropertyChanged.
        /// </summary>
        public CTimedEvent TimedEvent
        {
            get
            {
                return this._TimedEvent;
            }
            
            set
            {
                this._TimedEvent = value;
            }
        }
        #endregion
        
        /// <summary>
        /// Resets through the setters, so each reset raises its event. The empty array passes
        /// IsValidFirmware whatever the current length is, so Firmware can be reset before
        /// FirmwareLength.
        /// </summary>
        public virtual void SetDefaultValues()
        {
            this.Name = "";
            this.SuccessStatus = false;
            this.Message = "";
            this.Firmware = new Byte[0];
            this.FirmwareLength = 0;
            this.FirmwareType = 0;
            // The _TimedEvent field initializer has already run, so TimedEvent is not null here.
            // ID is assigned after the reset so the reset cannot overwrite it.
            this.TimedEvent.SetDefaultValues();
            this.TimedEvent.ID = 1;
        }
        
        /// <summary>
        /// Copies every field except XFirmware and the three auto-properties at the end. Strings
        /// and scalars go through the setters, so an invalid source value leaves this object's
        /// value unchanged.
        /// </summary>
        public void SetValues(CFirmwareUpdate firmwareupdate)
        {
            this.Name = firmwareupdate.Name;
            this.SuccessStatus = firmwareupdate.SuccessStatus;
            this.Message = firmwareupdate.Message;
            // The Firmware setter is bypassed because FirmwareLength has not been copied yet: a
            // 100-byte image copied into an object whose length is still 0 would fail
            // IsValidFirmware and be dropped. A fresh array keeps the two objects from holding the
            // same bytes.
            this._FirmwareUpdate.Firmware = new Byte[firmwareupdate.Firmware.Length];
            firmwareupdate.Firmware.CopyTo(this.Firmware, 0);
            this.FirmwareLength = firmwareupdate.FirmwareLength;
            this.FirmwareType = firmwareupdate.FirmwareType;
            // A new CTimedEvent is built from the source's rather than taking the same reference.
            this.TimedEvent = new CTimedEvent(firmwareupdate.TimedEvent);
        }
        
        /// <summary>
        /// Compares Name, SuccessStatus, Message, FirmwareLength, FirmwareType and TimedEvent; the
        /// Firmware bytes, XFirmware and the auto-properties take no part.
        /// </summary>
        public override bool Equals(Object other)
        {
            return (other is CFirmwareUpdate) && (this._FirmwareUpdate.Name == ((CFirmwareUpdate)other)._FirmwareUpdate.Name) && (this._FirmwareUpdate.SuccessStatus == ((CFirmwareUpdate)other)._FirmwareUpdate.SuccessStatus) && (this._FirmwareUpdate.Message == ((CFirmwareUpdate)other)._FirmwareUpdate.Message) && (this._FirmwareUpdate.FirmwareLength == ((CFirmwareUpdate)other)._FirmwareUpdate.FirmwareLength) && (this._FirmwareUpdate.FirmwareType == ((CFirmwareUpdate)other)._FirmwareUpdate.FirmwareType) && (this._TimedEvent.Equals(((CFirmwareUpdate)other)._TimedEvent));
        }
        
        /// <summary>
        /// Equal objects always share FirmwareType, so hashing it alone stays consistent with
        /// Equals.
        /// </summary>
        public override int GetHashCode()
        {
            return this._FirmwareUpdate.FirmwareType.GetHashCode();
        }
        
        /// <summary>
        /// Falls back to object.ToString, the type's name, when Name is empty.
        /// </summary>
        public override string ToString()
        {
            string TempToStringReturn = Name;
            if (TempToStringReturn == string.Empty)
            {
                TempToStringReturn = base.ToString();
            }
            
            return TempToStringReturn;
        }
        
        /// <summary>
        /// Re-runs each validator on the stored struct values; TimedEvent is not checked.
        /// </summary>
        public virtual bool IsValid()
        {
            return this.IsValidName(this._FirmwareUpdate.Name) && this.IsValidSuccessStatus(this._FirmwareUpdate.SuccessStatus) && this.IsValidMessage(this._FirmwareUpdate.Message) && this.IsValidFirmware(this._FirmwareUpdate.Firmware) && this.IsValidFirmwareLength(this._FirmwareUpdate.FirmwareLength) && this.IsValidFirmwareType(this._FirmwareUpdate.FirmwareType);
        }
        
        public Constants.EPayloadType PayloadType
        {
            get
            {
                return Constants.EPayloadType.FirmwareUpload;
            }
        }
        
        /// <summary>
        /// Payload order is the Name string payload, one SuccessStatus byte, the Message string
        /// payload, the firmware payload, a 4-byte FirmwareLength, a 2-byte FirmwareType and the
        /// timed-event payload; SetPacketData must read in this order.
        /// </summary>
        public virtual C1Packet.SPacket GetPacketData()
        {
            C1Packet.SPacket packet;
            C1Packet.InitPacket(out packet, (byte)(Constants.EPayloadType.FirmwareUpload), (byte)(Constants.EPacketType.Command));
            C1Packet.SPayload TempNamePayload = C1Packet.CreateStringPayload(this._FirmwareUpdate.Name, 0);
            C1Packet.SPayload TempMessagePayload = C1Packet.CreateStringPayload(this._FirmwareUpdate.Message, 0);
            C1Packet.SPayload TempFirmwarePayload;
            C1Packet.InitPayload(out TempFirmwarePayload, 9, 1);
            TempFirmwarePayload.Payload = this._FirmwareUpdate.Firmware;
            C1Packet.CalculatePayloadLength(ref TempFirmwarePayload);
            C1Packet.SPayload TempTimedEventPayload;
            this._TimedEvent.GetPayloadData(out TempTimedEventPayload);
            UInt32 ArrayIndex = 0;
            // With Name, Message, firmware and timed-event payload lengths of 10, 6, 100 and 20,
            // the buffer is 10+1+6+100+4+2+20 = 143 bytes: SuccessStatus at 10, Message at 11,
            // firmware at 17, FirmwareLength at 117, FirmwareType at 121, timed event at 123.
            UInt32 PayloadLength = TempNamePayload.Header.PayloadLength + 1 + TempMessagePayload.Header.PayloadLength + TempFirmwarePayload.Header.PayloadLength + 4 + 2 + TempTimedEventPayload.Header.PayloadLength;
            packet.Payload.Payload = new Byte[PayloadLength];
            // Each piece is copied at ArrayIndex, and the index then moves by that piece's
            // Header.PayloadLength, the same term summed into the buffer size, so the pieces sit
            // back to back.
            C1Packet.PayloadToByteArray(TempNamePayload).CopyTo(packet.Payload.Payload, ArrayIndex);
            ArrayIndex += TempNamePayload.Header.PayloadLength;
            // BitConverter gives one byte for a bool; ArrayIndex++ passes the current offset and
            // then advances past that byte.
            BitConverter.GetBytes(this._FirmwareUpdate.SuccessStatus).CopyTo(packet.Payload.Payload, ArrayIndex++);
            C1Packet.PayloadToByteArray(TempMessagePayload).CopyTo(packet.Payload.Payload, ArrayIndex);
            ArrayIndex += TempMessagePayload.Header.PayloadLength;
            C1Packet.PayloadToByteArray(TempFirmwarePayload).CopyTo(packet.Payload.Payload, ArrayIndex);
            ArrayIndex += TempFirmwarePayload.Header.PayloadLength;
            // BitConverter writes in the machine's byte order, and SetPacketData reads with
            // BitConverter too, so both ends must share that order.
            BitConverter.GetBytes(this._FirmwareUpdate.FirmwareLength).CopyTo(packet.Payload.Payload, ArrayIndex);
            ArrayIndex += 4;
            BitConverter.GetBytes(this._FirmwareUpdate.FirmwareType).CopyTo(packet.Payload.Payload, ArrayIndex);
            ArrayIndex += 2;
            C1Packet.PayloadToByteArray(TempTimedEventPayload).CopyTo(packet.Payload.Payload, ArrayIndex);
            ArrayIndex += TempTimedEventPayload.Header.PayloadLength;
            // The packet length is computed only once the payload buffer is complete.
            C1Packet.CalculatePacketLength(ref packet);
            
            return packet;
        }
        
        /// <summary>
        /// Returns false without changing anything when the payload type isn't FirmwareUpload. Any
        /// exception while reading, such as a payload too short for the next field, also yields
        /// false, but properties assigned before that point keep their new values.
        /// </summary>
        public virtual bool SetPacketData(C1Packet.SPacket packet)
        {
            bool SuccessfulParse = true;
            if (packet.Payload.Header.PayloadType == (byte)(Constants.EPayloadType.FirmwareUpload))
            {
                try
                {
                    UInt32 ArrayIndex = 0;
                    // ByteArrayToPayload advances ArrayIndex past each sub-payload it reads, which
                    // keeps the fixed-width reads below at the right offsets.
                    C1Packet.SPayload TempNamePayload = C1Packet.ByteArrayToPayload(packet.Payload.Payload, ref ArrayIndex);
                    // ASCIIEncoding.UTF8 is the inherited Encoding.UTF8, so the bytes are decoded
                    // as UTF-8. A decoded string over 256 characters is rejected by the setter,
                    // and the old value stays.
                    Name = System.Text.ASCIIEncoding.UTF8.GetString(TempNamePayload.Payload);
                    SuccessStatus = BitConverter.ToBoolean(packet.Payload.Payload, (int)(ArrayIndex++));
                    C1Packet.SPayload TempMessagePayload = C1Packet.ByteArrayToPayload(packet.Payload.Payload, ref ArrayIndex);
                    Message = System.Text.ASCIIEncoding.UTF8.GetString(TempMessagePayload.Payload);
                    C1Packet.SPayload TempFirmwarePayload = C1Packet.ByteArrayToPayload(packet.Payload.Payload, ref ArrayIndex);
                    // FirmwareLength is first set to the received array's length so that the
                    // Firmware setter's check passes; with FirmwareLength still 0, a 100-byte
                    // payload would be dropped. The value carried in the packet then overwrites
                    // it.
                    FirmwareLength = (UInt32)TempFirmwarePayload.Payload.Length;
                    Firmware = TempFirmwarePayload.Payload;
                    FirmwareLength = BitConverter.ToUInt32(packet.Payload.Payload, (int)(ArrayIndex));
                    ArrayIndex += 4;
                    FirmwareType = BitConverter.ToUInt16(packet.Payload.Payload, (int)(ArrayIndex));
                    ArrayIndex += 2;
                    C1Packet.SPayload TempTimedEventPayload = C1Packet.ByteArrayToPayload(packet.Payload.Payload, ref ArrayIndex);
                    this.TimedEvent.SetPayloadData(TempTimedEventPayload, false, true);
                }
                catch
                {
                    SuccessfulParse = false;
                }
            }
            else
            {
                SuccessfulParse = false;
            }
            
            return SuccessfulParse;
        }
        
        /// <summary>
        /// Backing store for the data properties. The constructor and SetValues also write some of
        /// its fields directly, skipping the setters.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Auto)]
        private struct SFirmwareUpdate
        {
            public string Name;
            public bool SuccessStatus;
            public string Message;
            public byte[] Firmware;
            public XElement XFirmware;
            public UInt32 FirmwareLength;
            public UInt16 FirmwareType;
        }
        private SFirmwareUpdate _FirmwareUpdate;
        
        private CTimedEvent _TimedEvent = new CTimedEvent();
        
        /// <summary>
        /// Attributes and child elements that FromXml does not recognise; ToXml writes them back.
        /// FromXml clears both lists first.
        /// </summary>
        protected List<XElement> _UnknownNodes = new List<XElement>();
        
        protected List<XAttribute> _UnknownAttributes = new List<XAttribute>();
        
        /// <summary>
        /// Builds one element and appends it to rootNode only after everything, including the timed
        /// event, has been written. On failure, rootNode gets nothing and false is returned.
        /// </summary>
        public virtual bool ToXml(ref XElement rootNode, string name="", UInt32 index=0)
        {
            bool SuccessfulParse = true;
            try
            {
                // An empty name gives FirmwareUpdate; a name such as Cmd gives Cmd_FirmwareUpdate.
                XElement CFirmwareUpdateNode = new XElement(((name == "") ? "FirmwareUpdate" : name + "_FirmwareUpdate"));
                CFirmwareUpdateNode.SetAttributeValue("XmlArrayIndex", index);
                CFirmwareUpdateNode.SetAttributeValue("Name", this._FirmwareUpdate.Name);
                CFirmwareUpdateNode.SetAttributeValue("SuccessStatus", this._FirmwareUpdate.SuccessStatus);
                CFirmwareUpdateNode.SetAttributeValue("Message", this._FirmwareUpdate.Message);
                // Firmware is stored as Base64 text; FromXml decodes it with
                // Convert.FromBase64String.
                CFirmwareUpdateNode.SetAttributeValue("Firmware", Convert.ToBase64String(this._FirmwareUpdate.Firmware));
                if (_FirmwareUpdate.XFirmware != null)
                {
                    XElement TempXFirmwareNode = new XElement("XFirmware");
                    TempXFirmwareNode.Add(this._FirmwareUpdate.XFirmware);
                    CFirmwareUpdateNode.Add(TempXFirmwareNode);
                }
                // FirmwareLength is written after Firmware. FromXml reads attributes in document
                // order, so it ends up with this stored length rather than the array's length.
                CFirmwareUpdateNode.SetAttributeValue("FirmwareLength", this._FirmwareUpdate.FirmwareLength);
                CFirmwareUpdateNode.SetAttributeValue("FirmwareType", this._FirmwareUpdate.FirmwareType);
                
                // Save the unknown attributes
                foreach(XAttribute UnknownAttribute in _UnknownAttributes)
                {
                    // Unknown attributes follow the known ones, in the order FromXml collected
                    // them.
                    CFirmwareUpdateNode.SetAttributeValue(UnknownAttribute.Name, UnknownAttribute.Value);
                }
                
                // The timed event becomes a child element named from the prefix TimedEvent;
                // FromXml accepts both TimedEvent and TimedEvent_TimedEvent.
                SuccessfulParse = this.TimedEvent.ToXml(ref CFirmwareUpdateNode, "TimedEvent", 0);
                if(!SuccessfulParse)
                {
                    return(SuccessfulParse);
                }
                
                // Save the unknown nodes
                foreach(XElement UnknownNode in _UnknownNodes)
                {
                CFirmwareUpdateNode.Add(UnknownNode);
                }
                rootNode.Add(CFirmwareUpdateNode);
            }
            catch
            {
                SuccessfulParse = false;
            }
            return(SuccessfulParse);
        }
        
        /// <summary>
        /// Gates OnPropertyChanged; FromXml clears it while loading when asked to batch
        /// notifications.
        /// </summary>
        private bool _SendNotification = true;
        
        /// <summary>
        /// Reads attributes, then child elements. A Convert failure, for
        /// example a non-numeric FirmwareType, propagates to the caller. With sendNotifications
        /// false, per-property events are suppressed and one "FirmwareUpdate" event is raised at
        /// the end.
        /// </summary>
        public virtual bool FromXml(XElement rootNode, string name="", bool isCopy = false, bool sendNotifications = true)
        {
            bool SuccessfulParse = true;
            
            // Clear the unknown node/attribute lists since there can be multiple instances of this function call and we may end up with duplicates
            _UnknownAttributes.Clear();
            _UnknownNodes.Clear();
            
            if(!sendNotifications)
            {
                this._SendNotification = false;
            }
            
            try
            {
            String TempStringForParsing = "";
            
            // Attributes are handled in document order, which matters for the Firmware and
            // FirmwareLength cases below.
            foreach (XAttribute XmlAttribute in rootNode.Attributes())
            {
                TempStringForParsing = XmlAttribute.Name.LocalName;
                switch(TempStringForParsing)
                {
                    case "Name":
                    {
                        Name = Convert.ToString(XmlAttribute.Value);
                        break;
                    }
                    case "SuccessStatus":
                    {
                        SuccessStatus = Convert.ToBoolean(XmlAttribute.Value);
                        break;
                    }
                    case "Message":
                    {
                        Message = Convert.ToString(XmlAttribute.Value);
                        break;
                    }
                    case "Firmware":
                    {
                        Byte[] TempFirmware = Convert.FromBase64String(XmlAttribute.Value);
                        // The length is set before the array so IsValidFirmware accepts it. A
                        // later FirmwareLength attribute, as in ToXml's output, then overrides it.
                        FirmwareLength = (uint)TempFirmware.Length;
                        Firmware = TempFirmware;
                        break;
                    }
                    case "FirmwareLength":
                    {
                        FirmwareLength = Convert.ToUInt32(XmlAttribute.Value);
                        break;
                    }
                    case "FirmwareType":
                    {
                        FirmwareType = Convert.ToUInt16(XmlAttribute.Value);
                        break;
                    }
                    case "XmlArrayIndex":
                    {
                        // The parsed index is discarded, but a non-numeric value still throws.
                        // Having a case keeps XmlArrayIndex out of the unknown attributes, since
                        // ToXml writes it anew.
                        Convert.ToUInt32(XmlAttribute.Value);
                        break;
                    }
                    default:
                    {
                        _UnknownAttributes.Add(XmlAttribute);
                        break;
                    }
                }
            }
            
            foreach (XElement XmlElement in rootNode.Elements())
            {
                TempStringForParsing = XmlElement.Name.LocalName;
                switch(TempStringForParsing)
                {
                    case "TimedEvent":
                    case "TimedEvent_TimedEvent":
                    {
                        // A failed timed-event load returns false at once. The finally block still
                        // restores notifications, but later child elements are not read and the
                        // batched event is not raised.
                        SuccessfulParse = TimedEvent.FromXml(XmlElement, "", false);
                        if(!SuccessfulParse)
                        {
                            return(SuccessfulParse);
                        }
                        break;
                    }
                    default:
                    {
                        _UnknownNodes.Add(XmlElement);
                        break;
                    }
                }
            }
            }
            finally
            {
                // Runs on every exit, including the early return and exceptions from Convert, so
                // notifications are never left switched off.
                if(!sendNotifications)
                {
                    this._SendNotification = true;
                }
            }
            // Reached only after a completed parse; one event named FirmwareUpdate stands in for
            // the suppressed per-property events.
            if(!sendNotifications)
            {
                this._SendNotification = true;
                OnPropertyChanged("FirmwareUpdate");
            }
            return(SuccessfulParse);
        }
        
        /// <summary>
        /// Rejects null and names longer than 256 characters; an empty string is valid.
        /// </summary>
        protected bool IsValidName(String name)
        {
            bool isValid = true;
            if ((name == null) || (name.Length < 0) || (name.Length > 256))
            {
                isValid = false;
            }
            return(isValid);
        }

        /// <summary>
        /// Accepts every value.
        /// </summary>
        protected bool IsValidSuccessStatus(Boolean successstatus)
        {
            bool isValid = true;
            return(isValid);
        }

        protected bool IsValidMessage(String message)
        {
            bool isValid = true;
            if ((message == null) || (message.Length < 0) || (message.Length > 256))
            {
                isValid = false;
            }
            return(isValid);
        }

        /// <summary>
        /// Ties the Firmware setter to the stored FirmwareLength: arrays up to that length pass,
        /// longer ones are refused.
        /// </summary>
        protected bool IsValidFirmware(Byte[] firmware)
        {
            bool isValid = true;
            if ((firmware.Length > this._FirmwareUpdate.FirmwareLength) || (firmware.Length > UInt32.MaxValue))
            {
                isValid = false;
            }
            return(isValid);
        }

        /// <summary>
        /// Every UInt32 value passes these checks.
        /// </summary>
        protected bool IsValidFirmwareLength(UInt32 firmwarelength)
        {
            bool isValid = true;
            if ((firmwarelength < 0) || (firmwarelength > UInt32.MaxValue))
            {
                isValid = false;
            }
            else if((firmwarelength % 1 != 0) && (firmwarelength != UInt32.MaxValue))
            {
                isValid = false;
            }
            return(isValid);
        }

        /// <summary>
        /// Every UInt16 value passes these checks.
        /// </summary>
        protected bool IsValidFirmwareType(UInt16 firmwaretype)
        {
            bool isValid = true;
            if ((firmwaretype < 0) || (firmwaretype > UInt16.MaxValue))
            {
                isValid = false;
            }
            else if((firmwaretype % 1 != 0) && (firmwaretype != UInt16.MaxValue))
            {
                isValid = false;
            }
            return(isValid);
        }

        #region INotifyPropertyChanged Members
        public virtual event PropertyChangedEventHandler PropertyChanged;
        
        /// <summary>
        /// Raises only when a handler is attached and _SendNotification is true.
        /// </summary>
        protected virtual void OnPropertyChanged(string name)
        {
            if (PropertyChanged != null && _SendNotification)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }
        #endregion
        
        /// <summary>
        /// Delegates to CTimedEvent.Equals on the stored timed event.
        /// </summary>
        public bool TimedEventEquals(CTimedEvent other){
            return(this._TimedEvent.Equals(other));
        }
        

        /// <summary>
        /// The file the command names, as the converters and the device handler pass it.
        /// </summary>
        public String BinaryFilename { get; set; } = String.Empty;

        /// <summary>
        /// Whether the firmware is for a linked device rather than the unit itself, as the sender
        /// sets it beside FirmwareType.
        /// </summary>
        public Boolean IsPLink { get; set; }

        /// <summary>
        /// Whether the firmware is newer than the unit's (false for a downgrade), as the sender sets
        /// it after its version checks.
        /// </summary>
        public Boolean Upgrade { get; set; }
    }
}
