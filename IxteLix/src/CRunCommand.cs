namespace IxteLix
{
    using System;
    using System.ComponentModel;
    using System.Runtime.InteropServices;
    using System.Text;

    //CRunCommand Class
    public class CRunCommand : IRunCommand, INotifyPropertyChanged
    {
        // SRunCommand Structure
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto, Pack = 1)]
        private struct SRunCommand
        {
          /// <summary>
          /// Field order matches the wire order of GetPacketData and SetPacketData: status, ID,
          /// type, name, message.
          /// </summary>
          public bool SuccessStatus;
          public uint ID;
          public byte CommandType;
          public string CommandName;
          public string Message;
        };

        // Member variables
        private SRunCommand _RunCommand;
        private bool _SendNotification = true;

        // ** Constructors Begin ** //
        public CRunCommand()
        {
            // The strings are set to Empty first so they are never null, even if a derived
            // SetDefaultValues override skips them. The setters refuse null, so a null could not
            // be replaced later through them.
            _RunCommand.CommandName = string.Empty;
            _RunCommand.Message = string.Empty;
            SetDefaultValues();
        }
        public CRunCommand(CRunCommand runcommand)
            : this()
        {
            // this() has applied the defaults, and SetValues then copies every field through the
            // validating setters.
            SetValues(runcommand);
        }
        // ** Constructors End ** //

        // ** Destructor Begin ** //
        ~CRunCommand()
        {
        }
        // ** Destructor End ** //

        public bool SuccessStatus
        {
            get
            {
                return _RunCommand.SuccessStatus;
            }
            set
            {
                bool val = value;
                if (IsValidSuccessStatus(val))
                {
                    _RunCommand.SuccessStatus = val;
                    OnPropertyChanged("SuccessStatus");
                }
            }
        }

        /// <summary>
        /// ID is a value that will uniquely identify an object.
        /// </summary>
        public UInt32 ID
        {
            get
            {
                return _RunCommand.ID;
            }
            set
            {
                UInt32 val = value;
                // Values above 4294967000 are clamped. For example, 4294967295 is stored as
                // 4294967000.
                if (val > 4294967000)
                {
                    val = 4294967000;
                }
                if (val < 0)
                {
                    val = 0;
                }
                if (IsValidID(val))
                {
                    _RunCommand.ID = val;
                    OnPropertyChanged("ID");
                }
            }
        }

        /// <summary>
        /// CommandType tells the type of the command--system, test, log, teardown, etc.
        /// </summary>
        public byte CommandType
        {
            get
            {
                return _RunCommand.CommandType;
            }
            set
            {
                byte val = value;
                if (val > 255)
                {
                    val = 255;
                }
                if (val < 0)
                {
                    val = 0;
                }
                if (IsValidCommandType(val))
                {
                    _RunCommand.CommandType = val;
                    OnPropertyChanged("CommandType");
                }
            }
        }
        public string CommandName
        {
            get
            {
                return _RunCommand.CommandName;
            }
            set
            {
                String val = value;
                // A null or over-long name is ignored, and the previous value stays without any
                // error.
                if (IsValidCommandName(val))
                {
                    _RunCommand.CommandName = val;
                    OnPropertyChanged("CommandName");
                }
            }
        }
        public string Message
        {
            get
            {
                return _RunCommand.Message;
            }
            set
            {
                String val = value;
                if (IsValidMessage(val))
                {
                    _RunCommand.Message = val;
                    OnPropertyChanged("Message");
                }
            }
        }


        /// <summary>
        /// Sets the instance variables to default values.
        /// </summary>
        public virtual void SetDefaultValues()
        {
            SuccessStatus = false;
            ID = 0;
            CommandType = 0;
            CommandName = "";
            Message = "";
        }
        /// <summary>
        /// Sets the values of the passed instance onto the caller.
        /// </summary>
        /// <param name="runcommand">Instance of CRunCommand to copy
        /// the member instance variables from.</param>
        public void SetValues(CRunCommand runcommand)
        {
            SuccessStatus = runcommand.SuccessStatus;
            ID = runcommand.ID;
            CommandType = runcommand.CommandType;
            CommandName = runcommand.CommandName;
            Message = runcommand.Message;
        }
        /// <summary>
        /// Determines if the caller object's member instance variables are the same
        /// as those in the passed object.
        /// </summary>
        /// <param name="other">An object to compare against.</param>
        /// <returns>true if the objects are equal.
        /// false if the objects are not equal.</returns>
        public override Boolean Equals(Object other)
        {
            // The strings are compared by value, with ordinal comparison.
            return (
                    (other is CRunCommand)&&
                    (_RunCommand.SuccessStatus == ((CRunCommand)other)._RunCommand.SuccessStatus)&&
                    (_RunCommand.ID == ((CRunCommand)other)._RunCommand.ID)&&
                    (_RunCommand.CommandType == ((CRunCommand)other)._RunCommand.CommandType)&&
                    (_RunCommand.CommandName == ((CRunCommand)other)._RunCommand.CommandName)&&
                    (_RunCommand.Message == ((CRunCommand)other)._RunCommand.Message));
        }
        public override int GetHashCode() //Avoids compiler warning
        {
            return _RunCommand.SuccessStatus.GetHashCode();
        }

        /// <summary>
        /// Determines the validity of the member instance variables.
        /// </summary>
        /// <returns>true if all variables are valid. false if any variable is invalid.</returns>
        public virtual Boolean IsValid()
        {
            return IsValidSuccessStatus(_RunCommand.SuccessStatus)&&
            IsValidID(_RunCommand.ID)&&
            IsValidCommandType(_RunCommand.CommandType)&&
            IsValidCommandName(_RunCommand.CommandName) &&
            IsValidMessage(_RunCommand.Message);
        }
        /// <summary>
        /// Gets the payload packet information from the instance structure.
        /// </summary>
        /// <returns>The composite packet.</returns>
        public virtual C1Packet.SPacket GetPacketData()
        {
            C1Packet.SPacket packet;
            // 20 is the packet type that SetPacketData requires.
            C1Packet.InitPacket(out packet, 20, 3);
            C1Packet.SPayload CommandNameData = C1Packet.CreateStringPayload(_RunCommand.CommandName, 0);
            C1Packet.SPayload MessageData = C1Packet.CreateStringPayload(_RunCommand.Message, 0);
            uint size = 0;
            // The 6 fixed bytes are 1 status + 4 ID + 1 type. For example, string payload lengths
            // of 10 and 30 give 46.
            uint total = 6 + CommandNameData.Header.PayloadLength + MessageData.Header.PayloadLength;
            packet.Payload.Payload = new byte[total];
            BitConverter.GetBytes(_RunCommand.SuccessStatus).CopyTo(packet.Payload.Payload, size);
            size += 1;
            BitConverter.GetBytes(_RunCommand.ID).CopyTo(packet.Payload.Payload, size);
            size += 4;
            // CommandType is written as a raw byte, with no converter.
            packet.Payload.Payload[size++] = _RunCommand.CommandType;
            // Each string is embedded as its own payload, so the reader can find where it ends.
            C1Packet.PayloadToByteArray(CommandNameData).CopyTo(packet.Payload.Payload, size);
            size += CommandNameData.Header.PayloadLength;
            C1Packet.PayloadToByteArray(MessageData).CopyTo(packet.Payload.Payload, size);
            size += MessageData.Header.PayloadLength;
            C1Packet.CalculatePacketLength(ref packet);
    
            // There is no try block here, so a serialization exception reaches the caller, unlike
            // in SetPacketData.
            return packet;
        }

        /// <summary>
        /// Sets the member instance variables from payload packet information.
        /// </summary>
        /// <param name="packet">Composite packet containing the received information.</param>
        /// <returns>true for success. false for failure.</returns>
        public virtual bool SetPacketData(C1Packet.SPacket packet)
        {
            bool ret = true;
            if (packet.Payload.Header.PayloadType == 20)
            {
                try
                {
                    uint offset = 0;
                    // Offsets must mirror the write order in GetPacketData.
                    SuccessStatus = BitConverter.ToBoolean(packet.Payload.Payload, (int)offset);
                    offset += 1;
                    ID = BitConverter.ToUInt32(packet.Payload.Payload, (int)offset);
                    offset += 4;
                    CommandType = packet.Payload.Payload[offset++];
                    // The offset is advanced by ref past CommandName, so Message is read from
                    // where CommandName ends.
                    C1Packet.SPayload CommandNamePayload = C1Packet.ByteArrayToPayload(packet.Payload.Payload, ref offset);
                    // Decoded as UTF-8. A result over 256 characters is dropped by the setter
                    // while the method still returns true.
                    CommandName =  Encoding.UTF8.GetString(CommandNamePayload.Payload);
                    C1Packet.SPayload MessagePayload = C1Packet.ByteArrayToPayload(packet.Payload.Payload, ref offset);
                    Message =  Encoding.UTF8.GetString(MessagePayload.Payload);
                }
                catch
                {
                    // Fields decoded before an exception stay set, and each raised its own change
                    // event as it was read.
                    ret = false;
                }
            }
            else
            {
                ret = false;
            }
            return ret;
        }
        protected Boolean IsValidSuccessStatus(bool successstatus)
        {
            bool ret = true;
            return ret;
        }
        protected Boolean IsValidID(UInt32 id)
        {
            bool ret = true;
            if (id < 0 || id > 4294967000)
            {
                ret = false;	// Outside of range
            }
            else if ((id % 1) != 0 && id != 4294967000)
            {
                ret = false;  // does not adhere to increment.
            }
            return ret;
        }
        protected Boolean IsValidCommandType(byte commandtype)
        {
            bool ret = true;
            if (commandtype < 0 || commandtype > 255)
            {
                ret = false;	// Outside of range
            }
            else if ((commandtype % 1) != 0 && commandtype != 255)
            {
                ret = false;  // does not adhere to increment.
            }
            return ret;
        }
        protected Boolean IsValidCommandName(string commandname)
        {
            bool ret = true;
            // Length counts UTF-16 code units. Empty strings are accepted, and 256 is the
            // inclusive maximum.
            if (commandname == null || commandname.Length < 0 || commandname.Length > 256)
            {
                ret = false;	// Outside of range
            }
            return ret;
        }
        protected Boolean IsValidMessage(string message)
        {
            bool ret = true;
            // Same limits as CommandName: null is refused and 256 is the inclusive maximum length.
            if (message == null || message.Length < 0 || message.Length > 256)
            {
                ret = false;	// Outside of range
            }
            return ret;
        }

        #region INotifyPropertyChanged Members
        public virtual event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string name)
        {
            if (PropertyChanged != null && _SendNotification)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }
        #endregion
    }

}
