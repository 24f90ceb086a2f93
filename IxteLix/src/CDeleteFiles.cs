using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace IxteLix
{
    // DeleteFiles


    /// <summary>
    /// DeleteFiles class definition
    /// </summary>
    public class CDeleteFiles : IDeleteFiles, System.ComponentModel.INotifyPropertyChanged
    {
        #region Data Structure
        /// <summary>
        /// Backing fields for a file-deletion command. The two strings are written to the wire as
        /// nested payloads, not inline.
        /// </summary>
        [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential,
        Pack = 1, CharSet = System.Runtime.InteropServices.CharSet.Auto)]
        struct SDeleteFiles
        {
            public bool SuccessStatus;
            public uint ID;
            public byte CommandType;
            public string Message;
            public string FileName;
        }
        #endregion

        #region Members
        SDeleteFiles _DeleteFiles;
        /// <summary>
        /// Never set to false in this class, so every successful setter call raises its event.
        /// </summary>
        bool _SendNotification = true;
        #endregion

        #region Constructors - Destructors
        public CDeleteFiles()
        {
            // The struct's strings start as null. Assigning empty strings here means they are
            // never null, even before the setters run.
            _DeleteFiles.Message = string.Empty;
            _DeleteFiles.FileName = string.Empty;
            SetDefaultValues();
        }

        public CDeleteFiles(CDeleteFiles deletefiles)
            : this()
        {
            SetValues(deletefiles);
        }

        ~CDeleteFiles()
        {

        }

        #endregion

        #region Properties


        // SuccessStatus
        public bool SuccessStatus
        {
            get { return _DeleteFiles.SuccessStatus; }

            set
            {

                bool tempSuccessStatus = value;

                if (IsValidSuccessStatus(tempSuccessStatus))
                {
                    _DeleteFiles.SuccessStatus = tempSuccessStatus;
                    OnPropertyChanged("SuccessStatus");
                }
            }
        }

        // ID - ID is a value that will uniquely identify an object.
        public uint ID
        {
            get { return _DeleteFiles.ID; }

            set
            {

                uint tempID = value; // used for clamping min/max values...
                // There is no minimum to clamp, since a uint cannot be below 0. Larger values
                // become 4294967000.
                if (tempID > 4294967000)
                {
                    tempID = 4294967000;
                }

                if (IsValidID(tempID))
                {
                    _DeleteFiles.ID = tempID;
                    OnPropertyChanged("ID");
                }
            }
        }

        // CommandType
        public byte CommandType
        {
            get { return _DeleteFiles.CommandType; }

            set
            {

                byte tempCommandType = value;

                if (IsValidCommandType(tempCommandType))
                {
                    _DeleteFiles.CommandType = tempCommandType;
                    OnPropertyChanged("CommandType");
                }
            }
        }

        // Message
        public string Message
        {
            get { return _DeleteFiles.Message; }

            set
            {
                string tempMessage = value;

                // A null value or one longer than 256 characters is ignored and the old text kept.
                // The limit counts characters, not UTF-8 bytes.
                if (IsValidMessage(tempMessage))
                {
                    _DeleteFiles.Message = tempMessage;
                    OnPropertyChanged("Message");
                }
            }
        }

        // FileName
        public string FileName
        {
            get { return _DeleteFiles.FileName; }

            set
            {
                string tempFileName = value;

                // Same rule as Message: null or more than 256 characters is ignored.
                if (IsValidFileName(tempFileName))
                {
                    _DeleteFiles.FileName = tempFileName;
                    OnPropertyChanged("FileName");
                }
            }
        }

        #endregion

        #region Methods
        public virtual void SetDefaultValues()
        {
            SuccessStatus = false;
            ID = 0;
            CommandType = 0;
            Message = "";
            FileName = "";
        }

        public void SetValues(CDeleteFiles deletefiles)
        {
            SuccessStatus = deletefiles.SuccessStatus;
            ID = deletefiles.ID;
            CommandType = deletefiles.CommandType;
            Message = deletefiles.Message;
            FileName = deletefiles.FileName;
        }

        public override bool Equals(object other)
        {
            bool equal = other is CDeleteFiles;
            equal = equal && (_DeleteFiles.SuccessStatus == ((CDeleteFiles)other)._DeleteFiles.SuccessStatus);
            equal = equal && (_DeleteFiles.ID == ((CDeleteFiles)other)._DeleteFiles.ID);
            equal = equal && (_DeleteFiles.CommandType == ((CDeleteFiles)other)._DeleteFiles.CommandType);
            equal = equal && (_DeleteFiles.Message == ((CDeleteFiles)other)._DeleteFiles.Message);
            equal = equal && (_DeleteFiles.FileName == ((CDeleteFiles)other)._DeleteFiles.FileName);

            return equal;
        }

        public override int GetHashCode()
        {
            return _DeleteFiles.ID.GetHashCode();
        }
        #region Serialization and Validation


        /// <summary>
        /// The checks are joined with &amp;&amp;, so this returns true only when every field passes.
        /// </summary>
        public virtual bool IsValid()
        {
            return (IsValidSuccessStatus(_DeleteFiles.SuccessStatus) &&
                IsValidID(_DeleteFiles.ID) &&
                IsValidCommandType(_DeleteFiles.CommandType) &&
                IsValidMessage(_DeleteFiles.Message) &&
                IsValidFileName(_DeleteFiles.FileName));
        }


        /// <summary>
        /// Packet type 22. Unlike the other objects here, this builds a whole packet rather than a
        /// nested payload.
        /// </summary>
        public virtual C1Packet.SPacket GetPacketData()
        {
            C1Packet.SPacket packet;
            // Initialize constant values
            C1Packet.InitPacket(out packet, 22, 3);
            // Calculate Packet length
            C1Packet.SPayload messagepayload = C1Packet.CreateStringPayload(_DeleteFiles.Message, 0);
            C1Packet.SPayload filenamepayload = C1Packet.CreateStringPayload(_DeleteFiles.FileName, 0);

            uint position = 0;
            // Fixed part is 6 bytes: SuccessStatus 1 + ID 4 + CommandType 1. The two string
            // payloads follow, each with its own header.
            uint payloadlen = 6 + messagepayload.Header.PayloadLength + filenamepayload.Header.PayloadLength;
            // get packet length and allocate storage
            packet.Payload.Payload = new byte[payloadlen];
            // get packet data
            BitConverter.GetBytes(_DeleteFiles.SuccessStatus).CopyTo(packet.Payload.Payload, position); position++;
            BitConverter.GetBytes(_DeleteFiles.ID).CopyTo(packet.Payload.Payload, position); position += 4;
            packet.Payload.Payload[position++] = _DeleteFiles.CommandType;
            C1Packet.PayloadToByteArray(messagepayload).CopyTo(packet.Payload.Payload, position); position += messagepayload.Header.PayloadLength;
            C1Packet.PayloadToByteArray(filenamepayload).CopyTo(packet.Payload.Payload, position); position += filenamepayload.Header.PayloadLength;


            // Packet length is set only after the payload bytes are complete.
            C1Packet.CalculatePacketLength(ref packet);
            return packet;
        }

        /// <summary>
        /// Fields are assigned one by one through the setters, each raising its own event. If
        /// reading fails partway, fields read before the failure keep their new values and false is
        /// returned.
        /// </summary>
        public virtual bool SetPacketData(C1Packet.SPacket packet)
        {
            bool success = true;
            // Check the payload type
            if (packet.Payload.Header.PayloadType == (ushort)22)
            {
                try
                {
                    uint position = 0;
                    // The order must mirror GetPacketData: bool, ID, command byte, then the
                    // message and file-name payloads.
                    SuccessStatus = BitConverter.ToBoolean(packet.Payload.Payload, (int)position); position++;
                    ID = BitConverter.ToUInt32(packet.Payload.Payload, (int)position); position += 4;
                    CommandType = packet.Payload.Payload[position++];
                    C1Packet.SPayload messagepayload = C1Packet.ByteArrayToPayload(packet.Payload.Payload, ref position);
                    // Strings are decoded as UTF-8. A decoded string longer than 256 characters is
                    // dropped by the setter.
                    Message = System.Text.Encoding.UTF8.GetString(messagepayload.Payload);
                    C1Packet.SPayload filenamepayload = C1Packet.ByteArrayToPayload(packet.Payload.Payload, ref position);
                    FileName = System.Text.Encoding.UTF8.GetString(filenamepayload.Payload);
                }
                catch
                {
                    success = false;
                }
            }
            else
            { success = false; }
            return success;
        }


        #endregion // Packet Methods


        #endregion

        #region Validation Methods


        protected bool IsValidSuccessStatus(bool successstatus)
        {
            // This is used internally from bool values. 
            // The property setter has no condition on whether the bool value is set or not
            // therefore no range is check or validation is needed and this function simply returns true.
            return true;
        }

        protected bool IsValidID(uint id)
        {
            bool isValid = true;
            // This is the only check. Any ID from 0 to 4294967000 passes.
            if (id > 4294967000) // values must be within range
            {
                isValid = false;
            }
            return isValid;
        }

        protected bool IsValidCommandType(byte commandtype)
        {
            // every byte value lies within the range 0 - 255
            return true;
        }

        protected bool IsValidMessage(string message)
        {
            bool isValid = true;
            if (message == null || message.Length > 256)
            {
                isValid = false;
            }
            return isValid;
        }

        protected bool IsValidFileName(string filename)
        {
            bool isValid = true;
            if (filename == null || filename.Length > 256)
            {
                isValid = false;
            }
            return isValid;
        }
        #endregion



        #region Notification Code
        // The PropertyChanged event
        public virtual event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        // This method is called by the Set property accessor of each property.
        protected virtual void OnPropertyChanged(string name)
        {
            if (this.PropertyChanged != null && _SendNotification)
            {
                this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(name));
            }
        }
        #endregion

    }// class CDeleteFiles
}
