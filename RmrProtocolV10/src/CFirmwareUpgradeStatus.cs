/*
 * Carries a firmware upgrade progress report made of a success flag, a message and a completion
 * percentage. It converts the report to and from a packet payload and an XML element.
 * GetPacketData writes the flag byte, the message sub-payload and the percentage byte in that
 * order, and SetPacketData reads them back the same way. Setters drop rejected values silently,
 * after clamping PercentComplete to 100. FromXml keeps unrecognised attributes and child elements
 * for ToXml to write back, and can replace per-property change events with one final event.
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
    /// All state sits in the private struct _FirmwareUpgradeStatus; there is no timed event or
    /// nested element, unlike CFirmwareUpdate.
    /// </summary>
    public class CFirmwareUpgradeStatus : IRCommand, INotifyPropertyChanged
    {
        /// <summary>
        /// Message is set directly so that it reads as empty rather than null before
        /// SetDefaultValues runs its setters.
        /// </summary>
        public CFirmwareUpgradeStatus()
        {
            this._FirmwareUpgradeStatus.Message = string.Empty;
            this.SetDefaultValues();
        }
        
        public CFirmwareUpgradeStatus(CFirmwareUpgradeStatus firmwareupgradestatus)
            : this()
        {
            this.SetValues(firmwareupgradestatus);
        }
        
        public CFirmwareUpgradeStatus(C1Packet.SPacket packet)
            : this()
        {
            this.SetPacketData(packet);
        }
        
        /// <summary>
        /// If SetPacketData returns false, the object keeps the defaults, plus any fields applied
        /// before a failed read.
        /// </summary>
        public CFirmwareUpgradeStatus(Byte[] data)
            : this()
        {
            UInt32 Bytes = 0;
            C1Packet.SPacket packet = C1Packet.ByteArrayToPacket(data, ref Bytes);
            this.SetPacketData(packet);
        }
        
        ~CFirmwareUpgradeStatus()
        {
        }
        
        #region Properties
        public Boolean SuccessStatus
        {
            get
            {
                return this._FirmwareUpgradeStatus.SuccessStatus;
            }
            
            set
            {
                Boolean TempSuccessStatusForProperty = value;
                if (this.IsValidSuccessStatus(TempSuccessStatusForProperty))
                {
                    this._FirmwareUpgradeStatus.SuccessStatus = TempSuccessStatusForProperty;
                    this.OnPropertyChanged("SuccessStatus");
                }
            }
        }
        public String Message
        {
            get
            {
                return this._FirmwareUpgradeStatus.Message;
            }
            
            set
            {
                String TempMessageForProperty = value;
                // A null message, or one over 256 characters, is ignored; the old text stays and
                // no event is raised.
                if (this.IsValidMessage(TempMessageForProperty))
                {
                    this._FirmwareUpgradeStatus.Message = TempMessageForProperty;
                    this.OnPropertyChanged("Message");
                }
            }
        }
        public Byte PercentComplete
        {
            get
            {
                return this._FirmwareUpgradeStatus.PercentComplete;
            }
            
            set
            {
                Byte TempPercentCompleteForProperty = value;
                // Values above 100 are clamped, so 150 is stored as 100, and the validator then
                // accepts whatever this produces.
                if (TempPercentCompleteForProperty > 100)
                {
                    TempPercentCompleteForProperty = 100;
                }
                if (TempPercentCompleteForProperty < 0)
                {
                    TempPercentCompleteForProperty = 0;
                }
                if (this.IsValidPercentComplete(TempPercentCompleteForProperty))
                {
                    this._FirmwareUpgradeStatus.PercentComplete = TempPercentCompleteForProperty;
                    this.OnPropertyChanged("PercentComplete");
                }
            }
        }
        #endregion
        
        /// <summary>
        /// Resets through the setters, raising a change event for each field.
        /// </summary>
        public virtual void SetDefaultValues()
        {
            this.SuccessStatus = false;
            this.Message = "";
            this.PercentComplete = 0;
        }
        
        /// <summary>
        /// Copies through the setters, so each value is re-validated and raises its own event.
        /// </summary>
        public void SetValues(CFirmwareUpgradeStatus firmwareupgradestatus)
        {
            this.SuccessStatus = firmwareupgradestatus.SuccessStatus;
            this.Message = firmwareupgradestatus.Message;
            this.PercentComplete = firmwareupgradestatus.PercentComplete;
        }
        
        /// <summary>
        /// All three fields are compared; GetHashCode uses PercentComplete alone, which equal
        /// objects always share.
        /// </summary>
        public override bool Equals(Object other)
        {
            return (other is CFirmwareUpgradeStatus) && (this._FirmwareUpgradeStatus.SuccessStatus == ((CFirmwareUpgradeStatus)other)._FirmwareUpgradeStatus.SuccessStatus) && (this._FirmwareUpgradeStatus.Message == ((CFirmwareUpgradeStatus)other)._FirmwareUpgradeStatus.Message) && (this._FirmwareUpgradeStatus.PercentComplete == ((CFirmwareUpgradeStatus)other)._FirmwareUpgradeStatus.PercentComplete);
        }
        
        public override int GetHashCode()
        {
            return this._FirmwareUpgradeStatus.PercentComplete.GetHashCode();
        }
        
        /// <summary>
        /// Re-runs the validators on the stored values.
        /// </summary>
        public virtual bool IsValid()
        {
            return this.IsValidSuccessStatus(this._FirmwareUpgradeStatus.SuccessStatus) && this.IsValidMessage(this._FirmwareUpgradeStatus.Message) && this.IsValidPercentComplete(this._FirmwareUpgradeStatus.PercentComplete);
        }
        
        public Constants.EPayloadType PayloadType
        {
            get
            {
                return Constants.EPayloadType.FirmwareStatus;
            }
        }
        
        /// <summary>
        /// Payload order is a SuccessStatus byte, the Message string payload and a PercentComplete
        /// byte; SetPacketData reads it back in that order.
        /// </summary>
        public virtual C1Packet.SPacket GetPacketData()
        {
            C1Packet.SPacket packet;
            C1Packet.InitPacket(out packet, (byte)(Constants.EPayloadType.FirmwareStatus), (byte)(Constants.EPacketType.Command));
            C1Packet.SPayload TempMessagePayload = C1Packet.CreateStringPayload(this._FirmwareUpgradeStatus.Message, 0);
            UInt32 ArrayIndex = 0;
            // A Message payload of 8 bytes gives 1 + 8 + 1 = 10 bytes: the flag at 0, the message
            // at 1 to 8 and the percentage at 9.
            UInt32 PayloadLength = 1 + TempMessagePayload.Header.PayloadLength + 1;
            packet.Payload.Payload = new Byte[PayloadLength];
            // BitConverter gives a single byte for a bool, matching the 1 counted above.
            BitConverter.GetBytes(this._FirmwareUpgradeStatus.SuccessStatus).CopyTo(packet.Payload.Payload, ArrayIndex);
            ArrayIndex += 1;
            C1Packet.PayloadToByteArray(TempMessagePayload).CopyTo(packet.Payload.Payload, ArrayIndex);
            ArrayIndex += TempMessagePayload.Header.PayloadLength;
            packet.Payload.Payload[ArrayIndex++] = this._FirmwareUpgradeStatus.PercentComplete;
            // The packet length is computed after the payload buffer is filled.
            C1Packet.CalculatePacketLength(ref packet);
            
            return packet;
        }
        
        /// <summary>
        /// Any payload type other than FirmwareStatus returns false with nothing changed. A read
        /// past the end, such as a missing percentage byte, is caught and returns false, with the
        /// earlier fields already applied.
        /// </summary>
        public virtual bool SetPacketData(C1Packet.SPacket packet)
        {
            bool SuccessfulParse = true;
            if (packet.Payload.Header.PayloadType == (byte)(Constants.EPayloadType.FirmwareStatus))
            {
                try
                {
                    UInt32 ArrayIndex = 0;
                    SuccessStatus = BitConverter.ToBoolean(packet.Payload.Payload, (int)(ArrayIndex));
                    ArrayIndex += 1;
                    // ByteArrayToPayload moves ArrayIndex past the message sub-payload, so the
                    // percentage is read from the byte right after it.
                    C1Packet.SPayload TempMessagePayload = C1Packet.ByteArrayToPayload(packet.Payload.Payload, ref ArrayIndex);
                    Message = System.Text.ASCIIEncoding.UTF8.GetString(TempMessagePayload.Payload);
                    // A received value above 100 is clamped by the setter, so 200 becomes 100.
                    PercentComplete = (byte)(packet.Payload.Payload[ArrayIndex++]);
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
        /// Backing store for the three properties.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Auto)]
        private struct SFirmwareUpgradeStatus
        {
            public bool SuccessStatus;
            public string Message;
            public byte PercentComplete;
        }
        private SFirmwareUpgradeStatus _FirmwareUpgradeStatus;
        
        /// <summary>
        /// Attributes and child elements that FromXml does not recognise; ToXml writes them back.
        /// FromXml clears both lists first.
        /// </summary>
        protected List<XElement> _UnknownNodes = new List<XElement>();
        
        protected List<XAttribute> _UnknownAttributes = new List<XAttribute>();
        
        /// <summary>
        /// Appends the element to rootNode only as the last step, so an exception leaves rootNode
        /// unchanged and returns false. A name such as Status gives Status_FirmwareUpgradeStatus.
        /// </summary>
        public virtual bool ToXml(ref XElement rootNode, string name="", UInt32 index=0)
        {
            bool SuccessfulParse = true;
            try
            {
                XElement CFirmwareUpgradeStatusNode = new XElement(((name == "") ? "FirmwareUpgradeStatus" : name + "_FirmwareUpgradeStatus"));
                CFirmwareUpgradeStatusNode.SetAttributeValue("XmlArrayIndex", index);
                CFirmwareUpgradeStatusNode.SetAttributeValue("SuccessStatus", this._FirmwareUpgradeStatus.SuccessStatus);
                CFirmwareUpgradeStatusNode.SetAttributeValue("Message", this._FirmwareUpgradeStatus.Message);
                CFirmwareUpgradeStatusNode.SetAttributeValue("PercentComplete", this._FirmwareUpgradeStatus.PercentComplete);
                
                // Save the unknown attributes
                foreach(XAttribute UnknownAttribute in _UnknownAttributes)
                {
                    CFirmwareUpgradeStatusNode.SetAttributeValue(UnknownAttribute.Name, UnknownAttribute.Value);
                }
                // Save the unknown nodes
                
                foreach(XElement UnknownNode in _UnknownNodes)
                {
                CFirmwareUpgradeStatusNode.Add(UnknownNode);
                }
                rootNode.Add(CFirmwareUpgradeStatusNode);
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
        /// A bad value propagates to the caller. Convert.ToByte throws
        /// OverflowException for "300", while "150" loads as 100 through the clamp. With
        /// sendNotifications false, one "FirmwareUpgradeStatus" event replaces the per-property
        /// events.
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
            
            // Attributes are applied in document order through the validating setters.
            foreach (XAttribute XmlAttribute in rootNode.Attributes())
            {
                TempStringForParsing = XmlAttribute.Name.LocalName;
                switch(TempStringForParsing)
                {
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
                    case "PercentComplete":
                    {
                        PercentComplete = Convert.ToByte(XmlAttribute.Value);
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
            
            // No child element is recognised, so every child is kept as an unknown node for ToXml
            // to write back.
            foreach (XElement XmlElement in rootNode.Elements())
            {
                TempStringForParsing = XmlElement.Name.LocalName;
                switch(TempStringForParsing)
                {
                    default:
                    {
                        _UnknownNodes.Add(XmlElement);
                        break;
                    }
                }
            }
            }
            catch
            {
                // Notifications are restored before the exception is rethrown, so a failed load
                // does not leave events switched off; no batched event is raised in that case.
                if(!sendNotifications)
                {
                    this._SendNotification = true;
                }
                throw;
            }
            // Reached only after a complete parse; one FirmwareUpgradeStatus event stands in for
            // the suppressed ones.
            if(!sendNotifications)
            {
                this._SendNotification = true;
                OnPropertyChanged("FirmwareUpgradeStatus");
            }
            return(SuccessfulParse);
        }
        
         protected bool IsValidSuccessStatus(Boolean successstatus)
        {
            bool isValid = true;
            return(isValid);
        }
        

        /// <summary>
        /// Null, or longer than 256 characters, is invalid; an empty string is valid.
        /// </summary>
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
        /// Accepts 0 to 100; the setter's clamp keeps stored values inside that range.
        /// </summary>
        protected bool IsValidPercentComplete(Byte percentcomplete)
        {
            bool isValid = true;
            if ((percentcomplete < 0) || (percentcomplete > 100))
            {
                isValid = false;
            }
            else if((percentcomplete % 1 != 0) && (percentcomplete != 100))
            {
                isValid = false;
            }
            return(isValid);
        }

        #region INotifyPropertyChanged Members
        public virtual event PropertyChangedEventHandler PropertyChanged;
        
        protected virtual void OnPropertyChanged(string name)
        {
            // Raises only when a handler is attached and _SendNotification is true.
            if (PropertyChanged != null && _SendNotification)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }
        #endregion
        
    }
}
