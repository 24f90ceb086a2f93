/*
 * Holds one firmware update record (name, success flag, firmware bytes, declared byte count,
 * message and type code) plus a timed-event child, and moves it to and from a packet. The six
 * value setters run the matching IsValid check, two of them after clamping; a rejected value is
 * dropped silently, and an accepted one is stored and raises PropertyChanged. GetPacketData writes
 * the fields in a fixed order into one StructureArray packet, and SetPacketData reads them back in
 * that same order, so the two must change together. Firmware is accepted only when it is no longer
 * than the current FirmwareLength, so the length has to be set first.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;


namespace IxteLix
{
    public class CFirmwareUpdate : IFirmwareUpdate, INotifyPropertyChanged
    {
        /// <summary>
        /// Backing store for all scalar and array values. The properties write it only after
        /// validation, while the constructor and SetValues also write it directly to skip checks.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Auto)]
        private struct SFirmwareUpdate
        {
            //Name of the type of firmware update package.
            public string Name;
            
            //Success status of the firmware upgrade.
            public bool SuccessStatus;
            
            //Firmware data.
            public byte[] Firmware;
            
            //Total number of bytes in the firmware data.
            public uint FirmwareLength;
            
            //Upgrade message.
            public string Message;
            
            //Firmware identification to see if the firmware is valid for the product it is being installed into.
            public ushort FirmwareType;
        }
        
        private SFirmwareUpdate _FirmwareUpdate;
        
        /// <summary>
        /// Child timed event, serialized as the last sub-payload of the packet. Each instance
        /// starts with its own object, and SetValues replaces it with a copy of the source's.
        /// </summary>
        private CTimedEvent _TimedEvent = new CTimedEvent();
        
        /// <summary>
        /// Gate for OnPropertyChanged. Nothing in this class sets it to false, so every accepted
        /// property write raises an event while handlers are attached.
        /// </summary>
        private bool _SendNotification = true;
        
        /// <summary>
        /// Name of the type of firmware update package.
        /// </summary>
        public string Name
        {
            get
            {
                return _FirmwareUpdate.Name;
                    
            }
            set
            {
                string tempName = value;
                // A rejected name (null or over 256 characters) leaves the old value in place and
                // raises no event. An accepted one raises PropertyChanged even if it equals the
                // current name.
                if(IsValidName(tempName))
                {
                    _FirmwareUpdate.Name = tempName;
                    OnPropertyChanged("Name");
                }
            }
        }
        
        /// <summary>
        /// Success status of the firmware upgrade.
        /// </summary>
        public bool SuccessStatus
        {
            get
            {
                return _FirmwareUpdate.SuccessStatus;
                    
            }
            set
            {
                bool tempSuccessStatus = value;
                if(IsValidSuccessStatus(tempSuccessStatus))
                {
                    _FirmwareUpdate.SuccessStatus = tempSuccessStatus;
                    OnPropertyChanged("SuccessStatus");
                }
            }
        }
        
        /// <summary>
        /// Firmware data.
        /// </summary>
        public byte[] Firmware
        {
            get
            {
                return _FirmwareUpdate.Firmware;
                    
            }
            set
            {
                byte[] tempFirmware = value;
                // Validation compares against the stored FirmwareLength. With FirmwareLength 100,
                // a 120-byte array is dropped while an 80-byte one is kept, so raise
                // FirmwareLength before assigning a larger image.
                if(IsValidFirmware(tempFirmware))
                {
                    _FirmwareUpdate.Firmware = tempFirmware;
                    OnPropertyChanged("Firmware");
                }
            }
        }
        
        /// <summary>
        /// Total number of bytes in the firmware data.
        /// </summary>
        public uint FirmwareLength
        {
            get
            {
                return _FirmwareUpdate.FirmwareLength;
                    
            }
            set
            {
                uint tempFirmwareLength = value;
                if(tempFirmwareLength < 0)
                {
                    tempFirmwareLength = 0;
                }
                
                // Values above 20971520 are capped rather than rejected, so assigning 30000000
                // stores 20971520 and still raises PropertyChanged.
                if(tempFirmwareLength > 20971520)
                {
                    tempFirmwareLength = 20971520;
                }
                
                if(IsValidFirmwareLength(tempFirmwareLength))
                {
                    _FirmwareUpdate.FirmwareLength = tempFirmwareLength;
                    OnPropertyChanged("FirmwareLength");
                }
            }
        }
        
        /// <summary>
        /// Upgrade message.
        /// </summary>
        public string Message
        {
            get
            {
                return _FirmwareUpdate.Message;
                    
            }
            set
            {
                string tempMessage = value;
                if(IsValidMessage(tempMessage))
                {
                    _FirmwareUpdate.Message = tempMessage;
                    OnPropertyChanged("Message");
                }
            }
        }
        
        /// <summary>
        /// Firmware identification to see if the firmware is valid for the product it is being installed into.  
        /// </summary>
        public ushort FirmwareType
        {
            get
            {
                return _FirmwareUpdate.FirmwareType;
                    
            }
            set
            {
                ushort tempFirmwareType = value;
                if(tempFirmwareType < 0)
                {
                    tempFirmwareType = 0;
                }
                
                if(tempFirmwareType > 65535)
                {
                    tempFirmwareType = 65535;
                }
                
                // IsValidFirmwareType returns true for every ushort, so any assigned type code is
                // stored.
                if(IsValidFirmwareType(tempFirmwareType))
                {
                    _FirmwareUpdate.FirmwareType = tempFirmwareType;
                    OnPropertyChanged("FirmwareType");
                }
            }
        }
        
        public CTimedEvent TimedEvent
        {
            get
            {
                return _TimedEvent;
                    
            }
            set
            {
                    // Replaces the child reference without copying, validation or a
                    // PropertyChanged event, so the caller's object becomes shared with this
                    // instance.
                    _TimedEvent = value;
            }
        }
        
        
        public CFirmwareUpdate()
        {
            // Gives the struct empty strings and a zero-length array before the virtual
            // SetDefaultValues runs its setters.
            _FirmwareUpdate.Name = String.Empty;
            _FirmwareUpdate.FirmwareLength = 0;
            _FirmwareUpdate.Firmware = new byte[_FirmwareUpdate.FirmwareLength];
            _FirmwareUpdate.Message = String.Empty;
            SetDefaultValues();
            return;
        }
        
        public CFirmwareUpdate(CFirmwareUpdate firmwareupdate) : this()
        {
            // Runs after this() has applied the defaults, then copies the source's fields,
            // including fresh copies of its firmware bytes and timed event.
            SetValues(firmwareupdate);
            return;
        }
        
        ~CFirmwareUpdate()
        {
        }
        
        public virtual void SetDefaultValues()
        {
            Name = "";
            SuccessStatus = false;
            // A zero-length array passes IsValidFirmware whatever FirmwareLength holds, which is
            // why it can be assigned before FirmwareLength is reset to 0.
            Firmware = new byte[0];
            FirmwareLength = 0;
            Message = "";
            FirmwareType = 0;
            TimedEvent.SetDefaultValues();
            // The ID of 1 is applied after the child's own defaults, so it overrides whatever ID
            // that reset leaves.
            TimedEvent.ID = 1;
            return;
        }
        
        public void SetValues(CFirmwareUpdate firmwareupdate)
        {
            Name = firmwareupdate.Name;
            SuccessStatus = firmwareupdate.SuccessStatus;
            // Writes the field directly because the Firmware setter would check against this
            // instance's old FirmwareLength. For example, a 500-byte source copied into a fresh
            // default instance (length 0) would be dropped. The new array is then filled through
            // the getter, so the source's bytes are not shared.
            _FirmwareUpdate.Firmware = new byte[firmwareupdate.Firmware.Length];
            firmwareupdate.Firmware.CopyTo(Firmware,0);
            FirmwareLength = firmwareupdate.FirmwareLength;
            Message = firmwareupdate.Message;
            FirmwareType = firmwareupdate.FirmwareType;
            // Builds a separate timed event from the source so that later edits on either side do
            // not reach the other.
            TimedEvent = new CTimedEvent(firmwareupdate.TimedEvent);
            return;
        }
        
        public override bool Equals(object other)
        {
            // Compares every field except the Firmware bytes, plus the timed event's own Equals.
            // Two updates that differ only in image content count as equal.
            return (other is CFirmwareUpdate) && (_FirmwareUpdate.Name == ((CFirmwareUpdate)other)._FirmwareUpdate.Name) && (_FirmwareUpdate.SuccessStatus == ((CFirmwareUpdate)other)._FirmwareUpdate.SuccessStatus) && (_FirmwareUpdate.FirmwareLength == ((CFirmwareUpdate)other)._FirmwareUpdate.FirmwareLength) && (_FirmwareUpdate.Message == ((CFirmwareUpdate)other)._FirmwareUpdate.Message) && (_FirmwareUpdate.FirmwareType == ((CFirmwareUpdate)other)._FirmwareUpdate.FirmwareType) && (_TimedEvent.Equals(((CFirmwareUpdate)other)._TimedEvent));
        }
        
        public override int GetHashCode()
        {
            // The hash uses only SuccessStatus, which Equals-equal instances always share, so
            // equal objects hash alike while many unequal ones collide.
            return _FirmwareUpdate.SuccessStatus.GetHashCode();
        }
        
        public override string ToString()
        {
            // Shows the name, or the default object text (the type name) when the name is empty.
            string retVal = Name;
            
            if(retVal == string.Empty)
            {
                retVal = base.ToString();
            }
            
            return retVal;
        }
        
        public virtual bool IsValid()
        {
            return IsValidName(_FirmwareUpdate.Name) && IsValidSuccessStatus(_FirmwareUpdate.SuccessStatus) && IsValidFirmware(_FirmwareUpdate.Firmware) && IsValidFirmwareLength(_FirmwareUpdate.FirmwareLength) && IsValidMessage(_FirmwareUpdate.Message) && IsValidFirmwareType(_FirmwareUpdate.FirmwareType);
        }
        
        /// <summary>
        /// Serializes in this order: name string payload, 1 byte SuccessStatus, firmware byte
        /// payload, 4 bytes FirmwareLength, message string payload, 2 bytes FirmwareType, then the
        /// timed-event payload. The fixed fields use BitConverter and so the machine's byte order.
        /// </summary>
        public virtual C1Packet.SPacket GetPacketData()
        {
            C1Packet.SPacket packet;
            C1Packet.InitPacket(out packet, (byte)C1Packet.EPayloadType.Update, (byte)C1Packet.EDataType.StructureArray);
            
            C1Packet.SPayload namePayload = C1Packet.CreateStringPayload(_FirmwareUpdate.Name, 0);
            
            C1Packet.SPayload firmwarePayload;
            C1Packet.InitPayload(out firmwarePayload, (ushort)C1Packet.EPropertyID.Status, (byte)C1Packet.EDataType.Int8Array);
            firmwarePayload.Payload = _FirmwareUpdate.Firmware;
            C1Packet.CalculatePayloadLength(ref firmwarePayload);
            
            C1Packet.SPayload messagePayload = C1Packet.CreateStringPayload(_FirmwareUpdate.Message, 0);
            
            C1Packet.SPayload timedeventPayload;
            _TimedEvent.GetPayloadData(out timedeventPayload);
            
            uint at = 0;
            // Buffer size is each sub-payload's header-reported length plus the fixed 1 + 4 + 2
            // bytes. For example, sub-payload lengths 10, 20, 8 and 12 give 10+1+20+4+8+2+12 = 57
            // bytes.
            uint totalLength = (uint)(namePayload.Header.PayloadLength+1+firmwarePayload.Header.PayloadLength+4+messagePayload.Header.PayloadLength+2+timedeventPayload.Header.PayloadLength);
            packet.Payload.Payload = new byte[totalLength];
            
            // The cursor advances by each sub-payload's header length, so those lengths must match
            // the bytes PayloadToByteArray writes for the later fields to land in place.
            C1Packet.PayloadToByteArray(namePayload).CopyTo(packet.Payload.Payload, at);
            at += namePayload.Header.PayloadLength;
            
            BitConverter.GetBytes(_FirmwareUpdate.SuccessStatus).CopyTo(packet.Payload.Payload, at);
            at += 1;
            
            C1Packet.PayloadToByteArray(firmwarePayload).CopyTo(packet.Payload.Payload, at);
            at += firmwarePayload.Header.PayloadLength;
            
            BitConverter.GetBytes(_FirmwareUpdate.FirmwareLength).CopyTo(packet.Payload.Payload, at);
            at += 4;
            
            C1Packet.PayloadToByteArray(messagePayload).CopyTo(packet.Payload.Payload, at);
            at += messagePayload.Header.PayloadLength;
            
            BitConverter.GetBytes(_FirmwareUpdate.FirmwareType).CopyTo(packet.Payload.Payload, at);
            at += 2;
            
            C1Packet.PayloadToByteArray(timedeventPayload).CopyTo(packet.Payload.Payload, at);
            at += timedeventPayload.Header.PayloadLength;
            
            // Fills the outer packet's length fields once the payload buffer is complete.
            C1Packet.CalculatePacketLength(ref packet);
            
            return packet;
        }
        
        public virtual bool SetPacketData(C1Packet.SPacket packet)
        {
            bool retVal = true;
            // Only Update packets are read. Any other type returns false and leaves every field
            // untouched.
            if(packet.Payload.Header.PayloadType == (byte)C1Packet.EPayloadType.Update)
            {
                try
                {
                    uint at = 0;
                    C1Packet.SPayload namePayload = C1Packet.ByteArrayToPayload(packet.Payload.Payload, ref at);
                    Name = System.Text.Encoding.UTF8.GetString(namePayload.Payload);
                    
                    SuccessStatus = BitConverter.ToBoolean(packet.Payload.Payload, (int)at);
                    at += 1;
                    
                    C1Packet.SPayload firmwarePayload = C1Packet.ByteArrayToPayload(packet.Payload.Payload, ref at);
                    // FirmwareLength is first set to the received array's size so that the
                    // Firmware setter accepts the image. For example, a 4096-byte image arriving
                    // while FirmwareLength is 0 would otherwise be dropped. The next read
                    // overwrites it with the transmitted length.
                    FirmwareLength = (uint)(firmwarePayload.Payload.Length);
                    Firmware = firmwarePayload.Payload;
                    
                    // Assigned after Firmware, so a transmitted length smaller than the image
                    // leaves the full image stored next to the smaller count.
                    FirmwareLength = BitConverter.ToUInt32(packet.Payload.Payload, (int)at);
                    at += 4;
                    
                    C1Packet.SPayload messagePayload = C1Packet.ByteArrayToPayload(packet.Payload.Payload, ref at);
                    Message = System.Text.Encoding.UTF8.GetString(messagePayload.Payload);
                    
                    FirmwareType = BitConverter.ToUInt16(packet.Payload.Payload, (int)at);
                    at += 2;
                    
                    C1Packet.SPayload timedeventPayload = C1Packet.ByteArrayToPayload(packet.Payload.Payload, ref at);
                    // Last sub-payload, loaded into the existing child object rather than into a
                    // new one.
                    TimedEvent.SetPayloadData(timedeventPayload, false, true);
                    
                }
                catch
                {
                    // A short or malformed buffer ends up here. Fields assigned before the failure
                    // keep their new values, so a false result can leave a partly updated object.
                    retVal = false;
                }
            }
            else
            {
                retVal = false;
            }
            
            return retVal;
        }
        
        protected bool IsValidName(string name)
        {
            bool retVal = true;
            
            // Accepts any non-null string of up to 256 characters, including the empty string used
            // by the defaults.
            if((name == null)||(name.Length < 0)||(name.Length > 256))
            {
                retVal = false;
            }
            
            return retVal;
        }
        
        protected bool IsValidSuccessStatus(bool successstatus)
        {
            return true;
        }
        
        protected bool IsValidFirmware(byte[] firmware)
        {
            bool retVal = true;
            
            // Rejects arrays longer than the stored FirmwareLength or longer than the
            // 20971520-byte cap.
            if((firmware.Length > _FirmwareUpdate.FirmwareLength)||(firmware.Length > 20971520))
            {
                retVal = false;
            }
            
            return retVal;
        }
        
        protected bool IsValidFirmwareLength(uint firmwarelength)
        {
            bool retVal = true;
            
            // Accepts every value from 0 to 20971520 inclusive.
            if((firmwarelength < 0)||(firmwarelength > 20971520))
            {
                retVal = false;
            }
            else if((firmwarelength%1) != 0 && firmwarelength != 20971520)
            {
                retVal = false;
            }
            
            return retVal;
        }
        
        protected bool IsValidMessage(string message)
        {
            bool retVal = true;
            
            if((message == null)||(message.Length < 0)||(message.Length > 256))
            {
                retVal = false;
            }
            
            return retVal;
        }
        
        protected bool IsValidFirmwareType(ushort firmwaretype)
        {
            bool retVal = true;
            
            if((firmwaretype < 0)||(firmwaretype > 65535))
            {
                retVal = false;
            }
            else if((firmwaretype%1) != 0 && firmwaretype != 65535)
            {
                retVal = false;
            }
            
            return retVal;
        }
        
        public bool TimedEventEquals(CTimedEvent other)
        {
            return _TimedEvent.Equals(other);
        }
        
        public virtual event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string name) 
        {
            // Skips raising the event when no handler is attached or notifications are switched
            // off.
            if((PropertyChanged != null)&&(_SendNotification)) {
                PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }
    }
}
