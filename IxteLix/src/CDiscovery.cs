using System;
using System.Collections.Generic;
using System.Text;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Xml.Serialization;

namespace IxteLix
{
    /// <summary>
    /// Discovery message holding a success flag, three strings and a VTable composite, packed into
    /// a whole packet. The three strings have different length limits: Message 256, StatusMessage
    /// 32 and VirtualDID 10 characters.
    /// </summary>
    public class CDiscovery : IDiscovery, INotifyPropertyChanged
    {
        #region Member Variables
        private SDiscovery _Discovery;    //Structure containing all attributes
        private CVTable _VTable = new CVTable(); // Composite parameter

        private bool _SendNotification = true;
        #endregion

        #region Constructors
        public CDiscovery()
        {
            // The struct starts with null strings; these keep them non-null even if an override of
            // SetDefaultValues skips them.
            _Discovery.Message = string.Empty;
            _Discovery.StatusMessage = string.Empty;
            _Discovery.VirtualDID = string.Empty;

            // Set default values
            SetDefaultValues();
        }

        public CDiscovery(CDiscovery discovery)
            :this()
        {
            // Copy given object to this object
            SetValues(discovery);
        }
        #endregion

        #region Destructors
        ~CDiscovery()
        {
            //Nothing to cleanup yet
        }
        #endregion

        #region Identifier Properties
        /// <summary>
        /// SuccessStatus is either TRUE or FALSE to say the command was successful.
        /// </summary>
        public bool SuccessStatus
        {
            get 
            {
                return _Discovery.SuccessStatus;
            }
            set 
            {                 
                bool successstatus = value;
                if (IsValidSuccessStatus(successstatus))
                {
                    _Discovery.SuccessStatus = successstatus;

                    OnPropertyChanged("SuccessStatus");
                }
            }
        }

        /// <summary>
        /// Message is a text message to say the command was successful or describe the failure.
        /// </summary>
        public string Message
        {
            get 
            {
                return _Discovery.Message;
            }
            set 
            {                 
                string message = value;
                if (IsValidMessage(message))
                {
                    _Discovery.Message = message;

                    OnPropertyChanged("Message");
                }
            }
        }

        public string StatusMessage
        {
            get 
            {
                return _Discovery.StatusMessage;
            }
            set 
            {                 
                string statusmessage = value;
                // A status message over 32 characters is dropped silently and the old value kept.
                if (IsValidStatusMessage(statusmessage))
                {
                    _Discovery.StatusMessage = statusmessage;

                    OnPropertyChanged("StatusMessage");
                }
            }
        }

        public string VirtualDID
        {
            get 
            {
                return _Discovery.VirtualDID;
            }
            set 
            {                 
                string virtualdid = value;
                // A value over 10 characters is dropped silently and the old value kept.
                if (IsValidVirtualDID(virtualdid))
                {
                    _Discovery.VirtualDID = virtualdid;

                    OnPropertyChanged("VirtualDID");
                }
            }
        }

        #endregion

        #region Composite Members
        /// <summary>
        /// VTable
        /// </summary>
        public CVTable VTable
        {
            get 
            {
                return _VTable;
            }
            set 
            {
                // Stores the reference as given, without copying it and without raising an event.
                _VTable = value;
            }
        } 
        #endregion


        #region Public Functions
        /// <summary>
        /// Sets the default values.
        /// </summary>
        public virtual void SetDefaultValues()
        {
            SuccessStatus = false;
            Message = "";
            StatusMessage = "";
            VirtualDID = "";
            // The VTable is reset in place rather than replaced.
            VTable.SetDefaultValues();
        }

        /// <summary>
        /// Copies the param's values to this object.
        /// </summary>
        public void SetValues(CDiscovery discovery)
        {
            SuccessStatus = discovery.SuccessStatus;
            Message = discovery.Message;
            StatusMessage = discovery.StatusMessage;
            VirtualDID = discovery.VirtualDID;
            // Rebuilt from the source's VTable, so this object does not keep the source's
            // reference.
            VTable = new CVTable(discovery.VTable);
        }    

        /// <summary>
        /// Checks if this object is equal to the param's values.
        /// </summary>
        public override bool Equals(object other) 
        {
            bool equal = false;

            if(other is CDiscovery 
                && _Discovery.SuccessStatus == ((CDiscovery)other)._Discovery.SuccessStatus
                && _Discovery.Message == ((CDiscovery)other)._Discovery.Message
                && _Discovery.StatusMessage == ((CDiscovery)other)._Discovery.StatusMessage
                && _Discovery.VirtualDID == ((CDiscovery)other)._Discovery.VirtualDID
                && _VTable.Equals(((CDiscovery)other)._VTable)
                )
            {
                equal = true;
            }

            return equal;
        }

        public override int GetHashCode()
        {
            return _Discovery.SuccessStatus.GetHashCode();
        }
        #endregion

        #region Helper Functions

        /// <summary>
        /// Check that all members are valid.
        /// </summary>
        public virtual bool IsValid() 
        {
            return IsValidSuccessStatus(_Discovery.SuccessStatus)
                    && IsValidMessage(_Discovery.Message)
                    && IsValidStatusMessage(_Discovery.StatusMessage)
                    && IsValidVirtualDID(_Discovery.VirtualDID);
        }

        /// <summary>
        /// Pack data into packet.
        /// </summary>
        public virtual C1Packet.SPacket GetPacketData() 
        {      
            // Layout is one byte for SuccessStatus, then the Message, StatusMessage and VirtualDID
            // sub-payloads, then VTable. SetPacketData reads the same order.
            C1Packet.SPacket packet;      
            
            C1Packet.InitPacket(out packet, (uint)CLocationNotify.eCmdType.CMD_DISCOVERY, 3);

            // STRING Message
            C1Packet.SPayload Message_payload = C1Packet.CreateStringPayload(_Discovery.Message, (int)C1Packet.ePayloadType.CMD_GET_01);

            // STRING StatusMessage
            C1Packet.SPayload StatusMessage_payload = C1Packet.CreateStringPayload(_Discovery.StatusMessage, (int)C1Packet.ePayloadType.CMD_GET_01);

            // STRING VirtualDID
            C1Packet.SPayload VirtualDID_payload = C1Packet.CreateStringPayload(_Discovery.VirtualDID, (int)C1Packet.ePayloadType.CMD_GET_01);

            C1Packet.SPayload VTable_payload;
            _VTable.GetPayloadData(out VTable_payload);

            uint finalLoc = 0;
            // For example, 1 + 10 (Message) + 6 (StatusMessage) + 4 (VirtualDID) + 20 (VTable) =
            // 41 bytes.
            uint finalSize = 1 
                + Message_payload.Header.PayloadLength 
                + StatusMessage_payload.Header.PayloadLength 
                + VirtualDID_payload.Header.PayloadLength 
                + VTable_payload.Header.PayloadLength 
                ;

            packet.Payload.Payload = new byte[finalSize];

            // UINT8 SuccessStatus
            BitConverter.GetBytes(_Discovery.SuccessStatus).CopyTo(packet.Payload.Payload, finalLoc);
            // BitConverter.GetBytes on a bool yields exactly one byte, 1 or 0.
            finalLoc += 1;

            // STRING Message
            C1Packet.PayloadToByteArray(Message_payload).CopyTo(packet.Payload.Payload, finalLoc);
            finalLoc += Message_payload.Header.PayloadLength;

            // STRING StatusMessage
            C1Packet.PayloadToByteArray(StatusMessage_payload).CopyTo(packet.Payload.Payload, finalLoc);
            finalLoc += StatusMessage_payload.Header.PayloadLength;

            // STRING VirtualDID
            C1Packet.PayloadToByteArray(VirtualDID_payload).CopyTo(packet.Payload.Payload, finalLoc);
            finalLoc += VirtualDID_payload.Header.PayloadLength;

            // COMPOSITE VTable
            C1Packet.PayloadToByteArray(VTable_payload).CopyTo(packet.Payload.Payload, finalLoc);
            finalLoc += VTable_payload.Header.PayloadLength;

            C1Packet.CalculatePacketLength(ref packet);
            return packet;
        }

        /// <summary>
        /// Unpack data from packet.
        /// </summary>
        public virtual bool SetPacketData(C1Packet.SPacket packet) 
        {
            // Accepts only CMD_DISCOVERY packets; any other type returns false with nothing
            // changed. Fields parsed before an exception keep their new values.
            bool converted = true;
            if (packet.Payload.Header.PayloadType == CLocationNotify.eCmdType.CMD_DISCOVERY) 
            {
                try 
                {
                    //Initialize to the beginning.
                    uint finalLocation = 0;

                    // UINT8 SuccessStatus
                    SuccessStatus = BitConverter.ToBoolean(packet.Payload.Payload, (int)finalLocation);
                    finalLocation += 1;

                    // STRING Message
                    C1Packet.SPayload Message_payload = C1Packet.ByteArrayToPayload(packet.Payload.Payload, ref finalLocation);
                    // Each sub-payload is parsed even when its setter then ignores the text, so
                    // the offset stays aligned for the fields after it.
                    Message = System.Text.Encoding.UTF8.GetString(Message_payload.Payload);

                    // STRING StatusMessage
                    C1Packet.SPayload StatusMessage_payload = C1Packet.ByteArrayToPayload(packet.Payload.Payload, ref finalLocation);
                    StatusMessage = System.Text.Encoding.UTF8.GetString(StatusMessage_payload.Payload);

                    // STRING VirtualDID
                    C1Packet.SPayload VirtualDID_payload = C1Packet.ByteArrayToPayload(packet.Payload.Payload, ref finalLocation);
                    VirtualDID = System.Text.Encoding.UTF8.GetString(VirtualDID_payload.Payload);

                    // COMPOSITE VTable
                    C1Packet.SPayload VTable_payload = C1Packet.ByteArrayToPayload(packet.Payload.Payload, ref finalLocation);
                    // Called on the existing VTable instance, so code holding that reference sees
                    // the unpacked contents.
                    VTable.SetPayloadData(VTable_payload, false, true);
                }
                catch 
                {
                    converted = false;
                }
            }
            else 
            {
                converted = false;
            }

            return converted;
        }

        #endregion // helper functions

        #region Validation Check Functions
        /// <summary>
        /// Check if successstatus is within range.
        /// </summary>
        protected bool IsValidSuccessStatus(bool successstatus)
        {
            bool isValid = true;
            return isValid;
        }

        /// <summary>
        /// Check if message is within range.
        /// </summary>
        protected bool IsValidMessage(string message)
        {
            bool isValid = true;
            //message is a string.
            //message cannot be null
            if (message == null)
            {
                isValid = false;
            }

            // Ensure value is not below the minimum size
            else if (message.Length < 0)
            {
                isValid = false;
            }

            // Ensure value is not above the maximum size
            else if (message.Length > 256)
            {
                isValid = false;
            }

            return isValid;
        }

        /// <summary>
        /// Check if statusmessage is within range.
        /// </summary>
        protected bool IsValidStatusMessage(string statusmessage)
        {
            bool isValid = true;
            //statusmessage is a string.
            //statusmessage cannot be null
            if (statusmessage == null)
            {
                isValid = false;
            }

            // Ensure value is not below the minimum size
            else if (statusmessage.Length < 0)
            {
                isValid = false;
            }

            // Ensure value is not above the maximum size
            else if (statusmessage.Length > 32)
            {
                isValid = false;
            }

            return isValid;
        }

        /// <summary>
        /// Check if virtualdid is within range.
        /// </summary>
        protected bool IsValidVirtualDID(string virtualdid)
        {
            // A null VirtualDID or one over 10 characters is rejected; an empty string is
            // accepted.
            bool isValid = true;
            //virtualdid is a string.
            //virtualdid cannot be null
            if (virtualdid == null)
            {
                isValid = false;
            }

            // Ensure value is not below the minimum size
            else if (virtualdid.Length < 0)
            {
                isValid = false;
            }

            // Ensure value is not above the maximum size
            else if (virtualdid.Length > 10)
            {
                isValid = false;
            }

            return isValid;
        }
        #endregion

        public bool VTableEquals(CVTable other) 
        {
            return _VTable.Equals(other);
        }

        public virtual event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string name)
        {
            if (PropertyChanged != null && _SendNotification)
            {
                PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(name));
            }
        }
        #region Private Structures
        /// <summary>
        /// This structure maintains the variables for this object.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto, Pack=1 )]
        private struct SDiscovery
        {
            public bool SuccessStatus;
            public string Message;
            public string StatusMessage;
            public string VirtualDID;
        }
        #endregion

    }
}
