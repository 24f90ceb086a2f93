using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Dynamic;

namespace NorvaVex
{
    /// <summary>
    /// This is a struct of a CDeleteFiles packet/command.
    /// </summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, CharSet = System.Runtime.InteropServices.CharSet.Auto, Pack = 1)]
    struct SDeleteFiles
    {
        /// <summary>
        /// Backing store for CDeleteFiles. The constructor and the setters keep the strings
        /// non-null.
        /// </summary>
        public bool SuccessStatus;
        public UInt32 ID;
        public Byte CommandType;
        public string Message;
        public string FileName;
    }
    /// <summary>
    /// This command is used to tell a device to delete a file.
    /// </summary>
    public class CDeleteFiles : IRCommand, System.ComponentModel.INotifyPropertyChanged
    {
        //Internal Variables
        private SDeleteFiles _DeleteFiles;
        private bool _SendNotification = true;

        //Constructor/Destructor
        public CDeleteFiles() 
        {
            
            // The strings are set directly so they are never null, even before SetDefaultValues
            // runs.
            _DeleteFiles.Message = string.Empty;
            _DeleteFiles.FileName = string.Empty;
            SetDefaultValues();
        }
        public CDeleteFiles(CDeleteFiles deletefiles) : this()
        {
            SetValues(deletefiles);
        }
        ~CDeleteFiles()
        {
        }

        #region Members
        /// <summary>
        /// Indicates if the command was successful (True) or errored (False).
        /// </summary>
        public bool SuccessStatus 
        {
            get { return _DeleteFiles.SuccessStatus; }
            set
            {
                bool value2 = value;

                if (IsValidSuccessStatus(value2))
                {
                    _DeleteFiles.SuccessStatus = value2;
                    OnPropertyChanged("SuccessStatus");
                }
            }
        }
        /// <summary>
        /// ID is a value that will uniquely identify an object in a device.
        /// </summary>
        public UInt32 ID 
        {
            get { return _DeleteFiles.ID; }
            set
            {
                UInt32 value2 = value;
                if (value2 > UInt32.MaxValue) { value2 = UInt32.MaxValue; }
                if (value2 < 0) { value2 = 0; }

                // IsValidID accepts every UInt32, so any value is stored.
                if (IsValidID(value2))
                {
                    _DeleteFiles.ID = value2;
                    OnPropertyChanged("ID");
                }
            }
        }
        /// <summary>
        /// CommandType is the type of command sent to the remote server by the client.
        /// </summary>
        public Byte CommandType 
        {
            get { return _DeleteFiles.CommandType; }
            set
            {
                Byte value2 = value;
                if (value2 > 255) { value2 = 255; }
                if (value2 < 0) { value2 = 0; }

                // Any byte is accepted, so any value is stored.
                if (IsValidCommandType(value2))
                {
                    _DeleteFiles.CommandType = value2;
                    OnPropertyChanged("CommandType");
                }
            }
        }
        /// <summary>
        /// Return message when a command fails to pass on the reason for the failure.
        /// </summary>
        public string Message 
        {
            get { return _DeleteFiles.Message; }
            set
            {
                string value2 = value;

                // Null, or a string longer than 256 UTF-16 chars, is rejected silently; the old
                // value is kept and no event is raised.
                if (IsValidMessage(value2))
                {
                    _DeleteFiles.Message = value2;
                    OnPropertyChanged("Message");
                }
            }
        }
        /// <summary>
        /// The Name of the file to be deleted
        /// </summary>
        public string FileName 
        {
            get { return _DeleteFiles.FileName; }
            set
            {
                string value2 = value;

                if (IsValidFileName(value2))
                {
                    _DeleteFiles.FileName = value2;
                    OnPropertyChanged("FileName");
                }
            }
        }
        #endregion

        #region Methods
        virtual public void SetDefaultValues()
        {
            // Goes through the setters, so each one raises an event when there is a subscriber.
            SuccessStatus = false;
            ID = 0;
            CommandType = 0;
            Message = "";
            FileName = "";
        }
        /// <summary>
        /// Set the values to the values from another object.
        /// </summary>
        public void SetValues(CDeleteFiles deletefiles)
        {
            // Strings are immutable, so sharing the source's references is enough for a copy.
            SuccessStatus = deletefiles.SuccessStatus;
            ID = deletefiles.ID;
            CommandType = deletefiles.CommandType;
            Message = deletefiles.Message;
            FileName = deletefiles.FileName;
        }

        /// <summary>
        /// Compare a DeleteFiles to this DeleteFiles to see if the DeleteFiless are identical.
        /// </summary>
        public override bool Equals(object other)
        {
            bool isEqual;

            isEqual = other is CDeleteFiles;
            isEqual = isEqual && (this._DeleteFiles.SuccessStatus == ((CDeleteFiles)other)._DeleteFiles.SuccessStatus);
            isEqual = isEqual && (this._DeleteFiles.ID == ((CDeleteFiles)other)._DeleteFiles.ID);
            isEqual = isEqual && (this._DeleteFiles.CommandType == ((CDeleteFiles)other)._DeleteFiles.CommandType);
            isEqual = isEqual && (this._DeleteFiles.Message == ((CDeleteFiles)other)._DeleteFiles.Message);
            isEqual = isEqual && (this._DeleteFiles.FileName == ((CDeleteFiles)other)._DeleteFiles.FileName);
            
            return isEqual;
        }

        /// <summary>
        /// Provide a method for to hash all the values in a set, similar to Equals.
        /// </summary>
        public override int GetHashCode()
        {
            return _DeleteFiles.ID.GetHashCode();
        }

        /// <summary>
        /// Check if the object is valid.
        /// </summary>
        virtual public bool IsValid()
        {
            return (IsValidSuccessStatus(_DeleteFiles.SuccessStatus) &&
                IsValidID(_DeleteFiles.ID) &&
                IsValidCommandType(_DeleteFiles.CommandType) &&
                IsValidMessage(_DeleteFiles.Message) &&
                IsValidFileName(_DeleteFiles.FileName)
                );
        }
        /// <summary>
        /// Get the packet for this object.
        /// </summary>
        virtual public C1Packet.SPacket GetPacketData()
        {
            C1Packet.SPacket packet;
            
            // Type 22 is what SetPacketData checks for; keep the two in step.
            C1Packet.InitPacket(out packet, 22, 6);

            C1Packet.SPayload Message = C1Packet.CreateStringPayload(_DeleteFiles.Message);
            C1Packet.SPayload FileName = C1Packet.CreateStringPayload(_DeleteFiles.FileName);

            UInt32 cursor = (uint)0x00;
            // The fixed part is SuccessStatus 1, ID 4 and CommandType 1, followed by the two
            // nested string payloads. For example, nested lengths of 10 and 18 give 1+4+1+10+18 =
            // 34 bytes.
            UInt32 length = 1 + 4 + 1 + Message.Header.PayloadLength + FileName.Header.PayloadLength;
            packet.Payload.Payload = new byte[length];

            // BitConverter writes a bool as one byte, which matches the one-step cursor advance.
            // The field order must match SetPacketData.
            BitConverter.GetBytes(_DeleteFiles.SuccessStatus).CopyTo(packet.Payload.Payload, (Int32)cursor); cursor++;
            BitConverter.GetBytes(_DeleteFiles.ID).CopyTo(packet.Payload.Payload, (Int32)cursor); cursor += 4;
            packet.Payload.Payload[cursor++] = _DeleteFiles.CommandType;
            // Each string is its own nested payload, and the cursor advances by its header length.
            C1Packet.PayloadToByteArray(Message).CopyTo(packet.Payload.Payload, (Int32)cursor); cursor += Message.Header.PayloadLength;
            C1Packet.PayloadToByteArray(FileName).CopyTo(packet.Payload.Payload, (Int32)cursor); cursor += FileName.Header.PayloadLength;
            
            C1Packet.CalculatePacketLength(ref packet);

            return packet;
        }
        /// <summary>
        /// Set the packet for this object.
        /// </summary>
        virtual public bool SetPacketData(C1Packet.SPacket packet)
        {
            bool isValid = true;

            // Any other packet type returns false and leaves the object unchanged.
            if (packet.Payload.Header.PayloadType == 22)
            {
                try
                {
                    UInt32 cursor = 0;

                    // ToBoolean treats any nonzero byte as true.
                    SuccessStatus = BitConverter.ToBoolean(packet.Payload.Payload, (Int32)cursor); cursor++;
                    ID = BitConverter.ToUInt32(packet.Payload.Payload, (Int32)cursor); cursor += 4;
                    CommandType = packet.Payload.Payload[cursor++];
                    C1Packet.SPayload Message = C1Packet.ByteArrayToPayload(packet.Payload.Payload, ref cursor);
                    // The nested bytes are decoded as UTF-8. A decoded string over 256 chars is
                    // rejected by the setter, so the old value is kept while the method still
                    // returns true.
                    this.Message = System.Text.Encoding.UTF8.GetString(Message.Payload);
                    C1Packet.SPayload FileName = C1Packet.ByteArrayToPayload(packet.Payload.Payload, ref cursor);
                    this.FileName = System.Text.Encoding.UTF8.GetString(FileName.Payload);
                }
                catch
                {
                    // An exception returns false, but the fields read before it keep their new
                    // values.
                    isValid = false;
                }
            }
            else
            {
                isValid = false;
            }

            return isValid;
        }
        #endregion

        #region Validity Functions
        /// <summary>
        /// Is a bool a valid value for SuccessStatus
        /// </summary>
        protected bool IsValidSuccessStatus(bool successstatus)
        {
            // Every bool is accepted.
            bool isValid = true;
            return isValid;
        }
        /// <summary>
        /// Is a UInt32 a valid value for ID
        /// </summary>
        protected bool IsValidID(UInt32 id)
        {
            bool isValid = true;
            if (id < 0 || id > UInt32.MaxValue) { isValid = false; }
            else if ((id % 1 != 0) && (id != UInt32.MaxValue)) { isValid = false; }
            return isValid;
        }
        /// <summary>
        /// Is a Byte a valid value for CommandType
        /// </summary>
        protected bool IsValidCommandType(Byte commandtype)
        {
            bool isValid = true;
            if (commandtype < 0 || commandtype > 255) { isValid = false; }
            else if ((commandtype % 1 != 0) && (commandtype != 255)) { isValid = false; }
            return isValid;
        }
        /// <summary>
        /// Is a string a valid value for Message
        /// </summary>
        protected bool IsValidMessage(string message)
        {
            bool isValid = true;
            if (message == null || message.Length < 0 || message.Length > 256) { isValid = false; }
            return isValid;
        }
         /// <summary>
        /// Is a string a valid value for FileName
        /// </summary>
        protected bool IsValidFileName(string filename)
        {
            bool isValid = true;
            if (filename == null || filename.Length < 0 || filename.Length > 256) { isValid = false; }
            return isValid;
        }
       
        #endregion

        public virtual event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Call when a property has been changed.
        /// </summary>
        virtual protected void OnPropertyChanged(String name)
        {
            // Skipped when nobody has subscribed.
            if (PropertyChanged != null && _SendNotification)
            {
                PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(name));
            }
        }
    }
}
