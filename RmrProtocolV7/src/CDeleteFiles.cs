using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace RmrProtocol_V7
{
    /// <summary>
    /// CDeleteFiles will handle the data pertaining to the SDeleteFiles structure.  It will
    /// store, get, copy, and sanitize the data.
    /// </summary>
    public class CDeleteFiles : IRCommand, INotifyPropertyChanged
    {
        /// <summary>
        /// Backing store. Every write goes through a validating setter, including those from
        /// SetValues and SetPacketData.
        /// </summary>
        private SDeleteFiles _DeleteFiles;
        private bool _SendNotification = true;

        /// <summary>
        /// Class constructor
        /// </summary>
        public CDeleteFiles()
        {
            // The strings start empty before the setters run. Null is always rejected by
            // IsValidMessage and IsValidFileName, so they stay non-null.
            _DeleteFiles.Message = String.Empty;
            _DeleteFiles.FileName = String.Empty;
            SetDefaultValues();
        }

        /// <summary>
        /// Class constructor
        /// </summary>
        /// <param name="deletefiles">CDeleteFiles object to copy from</param>
        public CDeleteFiles(CDeleteFiles deletefiles): this()
        {
            SetValues(deletefiles);
        }

        /// <summary>
        /// Class destructor
        /// </summary>
        ~CDeleteFiles()
        {
        }

        #region Properties

        /// <summary>
        /// Gets and sets the _SuccessStatus property.
        /// </summary>
        public bool SuccessStatus
        {
            get { return _DeleteFiles.SuccessStatus; }
            set
            {
                bool isValid = value;
                if( IsValidSuccessStatus(isValid) )
                {
                    _DeleteFiles.SuccessStatus = isValid;
                    //raise propertychanged event
                    OnPropertyChanged("SuccessStatus");
                }
            }
        }

        /// <summary>
        /// Gets and sets the _ID property.
        /// </summary>
        public uint ID
        {
            get { return _DeleteFiles.ID; }
            set
            {
                // Every uint passes the clamp and IsValidID, so any ID is stored and raises ID.
                uint isValid = value;
                if (isValid > uint.MaxValue)
                {
                    isValid = uint.MaxValue;
                }
                if (isValid < 0)
                {
                    isValid = 0;
                }
                if (IsValidID(isValid))
                {
                    _DeleteFiles.ID = isValid;
                    //raise propertychanged event
                    OnPropertyChanged("ID");
                }
            }
        }

        /// <summary>
        /// Gets and sets the _CommandType property.
        /// </summary>
        public byte CommandType
        {
            get { return _DeleteFiles.CommandType; }
            set
            {
                // Every byte passes, so any CommandType is stored.
                byte isValid = value;
                if (isValid > 255)
                {
                    isValid = 255;
                }
                if (isValid < 0)
                {
                    isValid = 0;
                }
                if (IsValidCommandType(isValid))
                {
                    _DeleteFiles.CommandType = isValid;
                    //raise propertychanged event
                    OnPropertyChanged("CommandType");
                }
            }
        }

        /// <summary>
        /// Gets and sets the _Message property.
        /// </summary>
        public string Message
        {
            get { return _DeleteFiles.Message; }
            set
            {
                string isValid = value;
                // A null string, or one longer than 256 characters, is rejected silently and the
                // old value kept.
                if( IsValidMessage(isValid) )
                {
                    _DeleteFiles.Message = isValid;
                    //raise propertychanged event
                    OnPropertyChanged("Message");
                }
            }
        }

        /// <summary>
        /// Gets and sets the _FileName property.
        /// </summary>
        public string FileName
        {
            get { return _DeleteFiles.FileName; }
            set
            {
                string isValid = value;
                if( IsValidFileName(isValid) )
                {
                    _DeleteFiles.FileName = isValid;
                    //raise propertychanged event
                    OnPropertyChanged("FileName");
                }
            }
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Sets the object to the default values.
        /// </summary>
        public virtual void SetDefaultValues()
        {
            SuccessStatus = false;
            ID = 0;
            CommandType = 0;
            Message = "";
            FileName = "";
        }

        /// <summary>
        /// Sets the values of this object from another object.
        /// </summary>
        /// <param name="deletefiles">The object to copy from.</param>
        public void SetValues(CDeleteFiles deletefiles)
        {
            SuccessStatus = deletefiles.SuccessStatus;
            ID = deletefiles.ID;
            CommandType = deletefiles.CommandType;
            Message = deletefiles.Message;
            FileName = deletefiles.FileName;
        }

        /// <summary>
        /// Overrides equals method.  Compares all attributes of this object and the parameter.
        /// </summary>
        /// <param name="other">The object to compare to.</param>
        /// <returns>true if they are the same</returns>
        public override bool Equals(Object other)
        {
            // Strings are compared with ==, which is ordinal and case-sensitive.
            return ((other is CDeleteFiles)
                 && (_DeleteFiles.SuccessStatus == ((CDeleteFiles)other)._DeleteFiles.SuccessStatus)
                 && (_DeleteFiles.ID == ((CDeleteFiles)other)._DeleteFiles.ID)
                 && (_DeleteFiles.CommandType == ((CDeleteFiles)other)._DeleteFiles.CommandType)
                 && (_DeleteFiles.Message == ((CDeleteFiles)other)._DeleteFiles.Message)
                 && (_DeleteFiles.FileName == ((CDeleteFiles)other)._DeleteFiles.FileName));
        }

        /// <summary>
        /// Overrides GetHashcode method.  It gets the hashcode for this object.
        /// </summary>
        /// <returns>HashCode for this object</returns>
        public override int GetHashCode()
        {
            // Built from the same fields that Equals compares.
            unchecked
            {
                int hash = 17;
                hash = hash * 31 + _DeleteFiles.SuccessStatus.GetHashCode();
                hash = hash * 31 + _DeleteFiles.ID.GetHashCode();
                hash = hash * 31 + _DeleteFiles.CommandType.GetHashCode();
                hash = hash * 31 + (_DeleteFiles.Message == null ? 0 : _DeleteFiles.Message.GetHashCode());
                hash = hash * 31 + (_DeleteFiles.FileName == null ? 0 : _DeleteFiles.FileName.GetHashCode());
                return hash;
            }
        }
        
        /// <summary>
        /// Checks if all attributes are valid.
        /// </summary>
        /// <returns>True if all attributes are valid</returns>
        public virtual bool IsValid()
        {
            return (IsValidSuccessStatus(_DeleteFiles.SuccessStatus) && IsValidID(_DeleteFiles.ID) && IsValidCommandType(_DeleteFiles.CommandType) && IsValidMessage(_DeleteFiles.Message) && IsValidFileName(_DeleteFiles.FileName) );
        }
        
        /// <summary>
        /// Gets the Packet's Payload, header, packetID, and Link Identifier data.
        /// </summary>
        /// <returns>The packet.</returns>
        public virtual C1Packet.SPacket GetPacketData()
        {
            // There is no exception handling here; a failure in any step reaches the caller.
            C1Packet.SPacket returnPacket;
            // Type 22, version 7. SetPacketData accepts only type 22.
            C1Packet.InitPacket(out returnPacket, 22, 7);
                C1Packet.SPayload MessagePayload = C1Packet.CreateStringPayload(_DeleteFiles.Message, 0);
                C1Packet.SPayload FileNamePayload = C1Packet.CreateStringPayload(_DeleteFiles.FileName, 0);

            uint current = 0;
            // SuccessStatus takes 1 byte. With a 10-byte Message block and a 14-byte FileName
            // block, the length is 1 + 4 + 1 + 10 + 14 = 30. Message then starts at 6 and FileName
            // at 16.
            uint payloadLength = (sizeof(bool) + sizeof(uint) + sizeof(byte) + MessagePayload.Header.PayloadLength + FileNamePayload.Header.PayloadLength);
            returnPacket.Payload.Payload = new byte[payloadLength] ;
            BitConverter.GetBytes(_DeleteFiles.SuccessStatus).CopyTo(returnPacket.Payload.Payload, current);
            current += sizeof(bool);
            BitConverter.GetBytes(_DeleteFiles.ID).CopyTo(returnPacket.Payload.Payload, current);
            current += sizeof(uint);
            returnPacket.Payload.Payload[current] = _DeleteFiles.CommandType;
            current += sizeof(byte);
            C1Packet.PayloadToByteArray(MessagePayload).CopyTo(returnPacket.Payload.Payload, current);
            current += MessagePayload.Header.PayloadLength;
            C1Packet.PayloadToByteArray(FileNamePayload).CopyTo(returnPacket.Payload.Payload, current);
            current += FileNamePayload.Header.PayloadLength;
            C1Packet.CalculatePacketLength(ref returnPacket);
            return returnPacket;
        }

        /// <summary>
        /// Sets the data from the input packet.
        /// </summary>
        /// <param name="packet">The packet.</param>
        /// <returns>true if data is retreived from passed in packet</returns>
        public virtual bool SetPacketData(C1Packet.SPacket packet)
        {
            bool returnValue = true;
            // Any other payload type returns false without changes.
            if (packet.Payload.Header.PayloadType == 22)
            {
                try
                {
                    uint current = 0;
                    // BitConverter.ToBoolean treats any nonzero byte as true. Each value goes
                    // through its setter and raises its own change event. There is no way to
                    // suppress the events here.
                    SuccessStatus = BitConverter.ToBoolean(packet.Payload.Payload, (int)current);
                    current += sizeof(bool);
                    ID = BitConverter.ToUInt32(packet.Payload.Payload, (int)current);
                    current += sizeof(uint);
                    CommandType = packet.Payload.Payload[current];
                    current += sizeof(byte);
                    C1Packet.SPayload MessagePayload = C1Packet.ByteArrayToPayload(packet.Payload.Payload, ref current);
                    // Decoded as UTF-8. A result over 256 characters is dropped by the setter
                    // while the method still returns true.
                    Message = System.Text.Encoding.UTF8.GetString(MessagePayload.Payload);
                    C1Packet.SPayload FileNamePayload = C1Packet.ByteArrayToPayload(packet.Payload.Payload, ref current);
                    FileName = System.Text.Encoding.UTF8.GetString(FileNamePayload.Payload);
                }
                catch
                {
                    // Fields read before the failure keep their new values.
                    returnValue = false;
                }
            }
            else
            {
                returnValue = false;
            }
            return returnValue;
        }
        #endregion

        #region Protected Methods

        /// <summary>
        /// Checks if SuccessStatus is within range.
        /// </summary>
        /// <param name="successstatus">SuccessStatus to check</param>
        /// <returns>Always true for bool properties.</returns>
        protected bool IsValidSuccessStatus(bool successstatus)
        {
            bool returnValue = true;
            return returnValue;
        }
        /// <summary>
        /// Checks if ID is within range.
        /// </summary>
        /// <param name="id">ID to check</param>
        /// <returns>true if ID is valid.</returns>
        protected bool IsValidID(uint id)
        {
            bool returnValue = true;
            if ((id < 0) || (id > uint.MaxValue))
            {
               returnValue = false;
            }
            else if ((id % 1 != 0) && (id != uint.MaxValue))
            {
                returnValue = false;
            }
            return returnValue;
        }
        /// <summary>
        /// Checks if CommandType is within range.
        /// </summary>
        /// <param name="commandtype">CommandType to check</param>
        /// <returns>true if CommandType is valid.</returns>
        protected bool IsValidCommandType(byte commandtype)
        {
            bool returnValue = true;
            if ((commandtype < 0) || (commandtype > 255))
            {
               returnValue = false;
            }
            else if ((commandtype % 1 != 0) && (commandtype != 255))
            {
                returnValue = false;
            }
            return returnValue;
        }
        /// <summary>
        /// Checks if Message is within range.
        /// </summary>
        /// <param name="message">Message to check</param>
        /// <returns>true if Message is valid.</returns>
        protected bool IsValidMessage(string message)
        {
            bool returnValue = true;
            // Length counts UTF-16 characters, not encoded bytes, so a 256-character string can
            // take more than 256 bytes as UTF-8.
            if (message == null || (message.Length < 0) || (message.Length > 256))
            {
                returnValue = false;
            }
            return returnValue;
        }
        /// <summary>
        /// Checks if FileName is within range.
        /// </summary>
        /// <param name="filename">FileName to check</param>
        /// <returns>true if FileName is valid.</returns>
        protected bool IsValidFileName(string filename)
        {
            bool returnValue = true;
            if (filename == null || (filename.Length < 0) || (filename.Length > 256))
            {
                returnValue = false;
            }
            return returnValue;
        }
        #endregion

        #region Notifications

        /// <summary>
        /// Notification Event that is raised when a property is changed
        /// </summary>
        public virtual event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Method to raise notification event that a property has changed
        /// </summary>
        /// <param name="name">Name of the Property</param>
        protected virtual void OnPropertyChanged(string name)
        {
            if (PropertyChanged != null && _SendNotification)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }
        #endregion

        /// <summary>
        /// Structure that holds the data of this class.
        /// </summary> 
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto, Pack = 1)]
        private struct SDeleteFiles
        {
            public bool SuccessStatus;
            public uint ID;
            public byte CommandType;
            public string Message;
            public string FileName;
        }
    }
}
