/*
 * Holds the progress of a firmware upgrade (success flag, percent complete and message) and
 * converts it to and from a Status packet. Setters clamp the percentage to 0–100, validate, then
 * store the value and raise PropertyChanged, silently ignoring rejected values. GetPacketData and
 * SetPacketData share one byte layout: a success byte, a percent byte, then the message as a
 * string sub-payload.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;


namespace IxteLix
{
    public class CFirmwareUpgradeStatus : IFirmwareUpgradeStatus, INotifyPropertyChanged
    {
        /// <summary>
        /// Backing values. The properties write them only after validation.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Auto)]
        private struct SFirmwareUpgradeStatus
        {
            //Success status of the firmware upgrade.
            public bool SuccessStatus;
            
            //Percent complete of the firmware upgrade.
            public byte PercentComplete;
            
            //Upgrade message.
            public string Message;
        }
        
        private SFirmwareUpgradeStatus _FirmwareUpgradeStatus;
        
        /// <summary>
        /// Never cleared in this class, so every accepted write raises PropertyChanged when a
        /// handler is attached.
        /// </summary>
        private bool _SendNotification = true;
        
        /// <summary>
        /// Success status of the firmware upgrade.
        /// </summary>
        public bool SuccessStatus
        {
            get
            {
                return _FirmwareUpgradeStatus.SuccessStatus;
                    
            }
            set
            {
                bool tempSuccessStatus = value;
                if(IsValidSuccessStatus(tempSuccessStatus))
                {
                    _FirmwareUpgradeStatus.SuccessStatus = tempSuccessStatus;
                    OnPropertyChanged("SuccessStatus");
                }
            }
        }
        
        /// <summary>
        /// Percent complete of the firmware upgrade.
        /// </summary>
        /// <remarks>Able to increment or decrement by 1.</remarks>
        public byte PercentComplete
        {
            get
            {
                return _FirmwareUpgradeStatus.PercentComplete;
                    
            }
            set
            {
                byte tempPercentComplete = value;
                if(tempPercentComplete < 0)
                {
                    tempPercentComplete = 0;
                }
                
                // Out-of-range input is capped, not rejected: assigning 150 stores 100 and raises
                // PropertyChanged.
                if(tempPercentComplete > 100)
                {
                    tempPercentComplete = 100;
                }
                
                if(IsValidPercentComplete(tempPercentComplete))
                {
                    _FirmwareUpgradeStatus.PercentComplete = tempPercentComplete;
                    OnPropertyChanged("PercentComplete");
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
                return _FirmwareUpgradeStatus.Message;
                    
            }
            set
            {
                string tempMessage = value;
                if(IsValidMessage(tempMessage))
                {
                    _FirmwareUpgradeStatus.Message = tempMessage;
                    OnPropertyChanged("Message");
                }
            }
        }
        
        
        public CFirmwareUpgradeStatus()
        {
            // Message is set to an empty string before the virtual SetDefaultValues runs its
            // setters.
            _FirmwareUpgradeStatus.Message = String.Empty;
            SetDefaultValues();
            return;
        }
        
        public CFirmwareUpgradeStatus(CFirmwareUpgradeStatus firmwareupgradestatus) : this()
        {
            // Defaults are applied first by this(), then overwritten with the source's three
            // values.
            SetValues(firmwareupgradestatus);
            return;
        }
        
        ~CFirmwareUpgradeStatus()
        {
        }
        
        public virtual void SetDefaultValues()
        {
            SuccessStatus = false;
            PercentComplete = 0;
            Message = "";
            return;
        }
        
        public void SetValues(CFirmwareUpgradeStatus firmwareupgradestatus)
        {
            SuccessStatus = firmwareupgradestatus.SuccessStatus;
            PercentComplete = firmwareupgradestatus.PercentComplete;
            Message = firmwareupgradestatus.Message;
            return;
        }
        
        public override bool Equals(object other)
        {
            // Equal only when all three values match.
            return (other is CFirmwareUpgradeStatus) && (_FirmwareUpgradeStatus.SuccessStatus == ((CFirmwareUpgradeStatus)other)._FirmwareUpgradeStatus.SuccessStatus) && (_FirmwareUpgradeStatus.PercentComplete == ((CFirmwareUpgradeStatus)other)._FirmwareUpgradeStatus.PercentComplete) && (_FirmwareUpgradeStatus.Message == ((CFirmwareUpgradeStatus)other)._FirmwareUpgradeStatus.Message);
        }
        
        public override int GetHashCode()
        {
            // The hash uses SuccessStatus alone, which stays consistent with Equals because equal
            // objects share it.
            return _FirmwareUpgradeStatus.SuccessStatus.GetHashCode();
        }
        
        public virtual bool IsValid()
        {
            return IsValidSuccessStatus(_FirmwareUpgradeStatus.SuccessStatus) && IsValidPercentComplete(_FirmwareUpgradeStatus.PercentComplete) && IsValidMessage(_FirmwareUpgradeStatus.Message);
        }
        
        public virtual C1Packet.SPacket GetPacketData()
        {
            C1Packet.SPacket packet;
            // Tagged as a Status payload, the type that SetPacketData requires.
            C1Packet.InitPacket(out packet, (byte)C1Packet.EPayloadType.Status, (byte)C1Packet.EDataType.StructureArray);
            
            C1Packet.SPayload messagePayload = C1Packet.CreateStringPayload(_FirmwareUpgradeStatus.Message, 0);
            
            uint at = 0;
            // Two fixed bytes plus the message sub-payload's header length. For example, a message
            // payload of length 9 gives an 11-byte buffer.
            uint totalLength = (uint)(1+1+messagePayload.Header.PayloadLength);
            packet.Payload.Payload = new byte[totalLength];
            
            BitConverter.GetBytes(_FirmwareUpgradeStatus.SuccessStatus).CopyTo(packet.Payload.Payload, at);
            at += 1;
            
            // The percentage is written as one raw byte at offset 1, after the single BitConverter
            // byte for the bool.
            packet.Payload.Payload[at++] = _FirmwareUpgradeStatus.PercentComplete;
            
            C1Packet.PayloadToByteArray(messagePayload).CopyTo(packet.Payload.Payload, at);
            at += messagePayload.Header.PayloadLength;
            
            C1Packet.CalculatePacketLength(ref packet);
            
            return packet;
        }
        
        public virtual bool SetPacketData(C1Packet.SPacket packet)
        {
            bool retVal = true;
            // Non-Status packets return false without touching any value.
            if(packet.Payload.Header.PayloadType == (byte)C1Packet.EPayloadType.Status)
            {
                try
                {
                    uint at = 0;
                    SuccessStatus = BitConverter.ToBoolean(packet.Payload.Payload, (int)at);
                    at += 1;
                    
                    // A received percentage above 100 goes through the setter and is stored as
                    // 100.
                    PercentComplete = packet.Payload.Payload[at++];
                    
                    C1Packet.SPayload messagePayload = C1Packet.ByteArrayToPayload(packet.Payload.Payload, ref at);
                    Message = System.Text.Encoding.UTF8.GetString(messagePayload.Payload);
                    
                }
                catch
                {
                    // Errors thrown on a short buffer land here. Values already assigned stay
                    // changed.
                    retVal = false;
                }
            }
            else
            {
                retVal = false;
            }
            
            return retVal;
        }
        
        protected bool IsValidSuccessStatus(bool successstatus)
        {
            return true;
        }
        
        protected bool IsValidPercentComplete(byte percentcomplete)
        {
            bool retVal = true;
            
            // Accepts 0 to 100 inclusive.
            if((percentcomplete < 0)||(percentcomplete > 100))
            {
                retVal = false;
            }
            else if((percentcomplete%1) != 0 && percentcomplete != 100)
            {
                retVal = false;
            }
            
            return retVal;
        }
        
        protected bool IsValidMessage(string message)
        {
            bool retVal = true;
            
            // Rejects null or strings over 256 characters; the empty string is accepted.
            if((message == null)||(message.Length < 0)||(message.Length > 256))
            {
                retVal = false;
            }
            
            return retVal;
        }
        
        public virtual event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string name) 
        {
            if((PropertyChanged != null)&&(_SendNotification)) {
                PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }
    }
}
