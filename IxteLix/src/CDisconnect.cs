using System;
using System.Collections.Generic;
using System.Text;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Xml.Serialization;

namespace IxteLix
{
    /// <summary>
    /// Disconnect notice holding a success flag and a message. Unlike the device resource, it packs
    /// itself into a whole packet rather than just a payload.
    /// </summary>
    public class CDisconnect : IDisconnect, INotifyPropertyChanged
    {
        #region Member Variables
        private SDisconnect _Disconnect;    //Structure containing all attributes

        private bool _SendNotification = true;
        #endregion

        #region Constructors
        public CDisconnect()
        {
            // The struct starts with a null Message; this keeps it non-null even if an override of
            // the virtual SetDefaultValues skips it.
            _Disconnect.Message = string.Empty;

            // Set default values
            SetDefaultValues();
        }

        public CDisconnect(CDisconnect disconnect)
            :this()
        {
            // Copy given object to this object
            SetValues(disconnect);
        }
        #endregion

        #region Destructors
        ~CDisconnect()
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
                return _Disconnect.SuccessStatus;
            }
            set 
            {                 
                bool successstatus = value;
                // Every bool is valid, so this setter always stores the value and raises the
                // event.
                if (IsValidSuccessStatus(successstatus))
                {
                    _Disconnect.SuccessStatus = successstatus;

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
                return _Disconnect.Message;
            }
            set 
            {                 
                string message = value;
                // A null message or one over 256 characters is dropped and the old value kept,
                // with no event.
                if (IsValidMessage(message))
                {
                    _Disconnect.Message = message;

                    OnPropertyChanged("Message");
                }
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
        }

        /// <summary>
        /// Copies the param's values to this object.
        /// </summary>
        public void SetValues(CDisconnect disconnect)
        {
            // Copies through the setters, so each field raises its own event. A null argument
            // throws.
            SuccessStatus = disconnect.SuccessStatus;
            Message = disconnect.Message;
        }    

        /// <summary>
        /// Checks if this object is equal to the param's values.
        /// </summary>
        public override bool Equals(object other) 
        {
            bool equal = false;

            if(other is CDisconnect 
                && _Disconnect.SuccessStatus == ((CDisconnect)other)._Disconnect.SuccessStatus
                && _Disconnect.Message == ((CDisconnect)other)._Disconnect.Message
                )
            {
                equal = true;
            }

            return equal;
        }

        public override int GetHashCode()
        {
            return _Disconnect.SuccessStatus.GetHashCode();
        }
        #endregion

        #region Helper Functions

        /// <summary>
        /// Check that all members are valid.
        /// </summary>
        public virtual bool IsValid() 
        {
            return IsValidSuccessStatus(_Disconnect.SuccessStatus)
                    && IsValidMessage(_Disconnect.Message);
        }

        /// <summary>
        /// Pack data into packet.
        /// </summary>
        public virtual C1Packet.SPacket GetPacketData() 
        {      
            // Payload layout is one byte for SuccessStatus followed by the message sub-payload;
            // SetPacketData reads the same order.
            C1Packet.SPacket packet;      
            
            C1Packet.InitPacket(out packet, (uint)CLocationNotify.eCmdType.CMD_DISCONNECT, 3);

            // STRING Message
            C1Packet.SPayload Message_payload = C1Packet.CreateStringPayload(_Disconnect.Message, (int)C1Packet.ePayloadType.CMD_GET_01);

            uint finalLoc = 0;
            // A 12-byte message payload gives 1 + 12 = 13 bytes.
            uint finalSize = 1 
                + Message_payload.Header.PayloadLength 
                ;

            packet.Payload.Payload = new byte[finalSize];

            // UINT8 SuccessStatus
            BitConverter.GetBytes(_Disconnect.SuccessStatus).CopyTo(packet.Payload.Payload, finalLoc);
            // BitConverter.GetBytes on a bool yields exactly one byte, 1 or 0.
            finalLoc += 1;

            // STRING Message
            C1Packet.PayloadToByteArray(Message_payload).CopyTo(packet.Payload.Payload, finalLoc);
            finalLoc += Message_payload.Header.PayloadLength;

            C1Packet.CalculatePacketLength(ref packet);
            return packet;
        }

        /// <summary>
        /// Unpack data from packet.
        /// </summary>
        public virtual bool SetPacketData(C1Packet.SPacket packet) 
        {
            // Accepts only CMD_DISCONNECT packets; any other type returns false and leaves the
            // object unchanged. There is no notification suppression here, so each field raises
            // its own event.
            bool converted = true;
            if (packet.Payload.Header.PayloadType == CLocationNotify.eCmdType.CMD_DISCONNECT) 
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
                    // Decoded as UTF-8; a message over 256 characters is ignored by the setter and
                    // the old value stays.
                    Message = System.Text.Encoding.UTF8.GetString(Message_payload.Payload);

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
            // Every bool value counts as valid.
            bool isValid = true;
            return isValid;
        }

        /// <summary>
        /// Check if message is within range.
        /// </summary>
        protected bool IsValidMessage(string message)
        {
            // A null message or one over 256 characters is rejected; an empty string is accepted.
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
        #endregion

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
        private struct SDisconnect
        {
            public bool SuccessStatus;
            public string Message;
        }
        #endregion

    }
}
