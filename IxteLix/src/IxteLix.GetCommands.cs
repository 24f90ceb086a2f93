/*
 * Three message classes (CGetLog, CGetSystemFileCmd, CGetValue) each keep their fields in a
 * private struct and expose them through properties. A setter stores a value only when its
 * validator accepts it, and then raises PropertyChanged. GetPacketData writes the fields in a
 * fixed order into a C1Packet.SPacket: fixed-size values go through BitConverter, and byte arrays
 * and strings become nested payloads built by C1Packet. SetPacketData checks the payload type,
 * then reads the same order back while advancing one shared index. Each byte-array property is
 * checked against its companion length property, so code that fills the array sets the length
 * first.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Net.Sockets;

namespace IxteLix
{
    /// <summary>
    /// Holds a log result: a name, a success flag, log bytes with a declared length, and a message.
    /// All state lives in _GetLog and changes through the validating setters, except where
    /// SetValues writes the array field directly.
    /// </summary>
    public class CGetLog : IGetLog, INotifyPropertyChanged
    {
        /// <summary>
        /// Private backing store for the properties. GetPacketData writes its fields one at a time
        /// rather than copying the struct as a block, so this layout does not decide the wire
        /// format.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto, Pack = 1)]
        struct SGetLog
        {
            public string Name;
            public bool SuccessStatus;
            /// <summary>
            /// Must never be longer than SystemLogLength, because IsValidSystemLog rejects any
            /// array whose length exceeds the stored length.
            /// </summary>
            public byte[] SystemLog;
            public uint SystemLogLength;
            public string Message;
        };

        //Variable
        private SGetLog _GetLog;
        /// <summary>
        /// Gate checked by OnPropertyChanged. Nothing in this class changes it, so events fire
        /// whenever a handler is attached.
        /// </summary>
        private bool _SendNotification = true;

        //Constructor
        public CGetLog()
        {
            // The reference fields get non-null values before SetDefaultValues runs, so the
            // getters return usable values even if an override of SetDefaultValues leaves a
            // property out.
            _GetLog.Name = string.Empty;
            _GetLog.SystemLogLength = 0;
            // A zero-length array, matching the zero SystemLogLength set just above. This
            // satisfies the rule that the array may not be longer than the length.
            _GetLog.SystemLog = new byte[_GetLog.SystemLogLength];
            _GetLog.Message = string.Empty;

            // This is a virtual call from the constructor, so an override in a derived class runs
            // before that derived class's constructor body.
            SetDefaultValues();
        }

        /// <summary>
        /// this() applies the defaults first, so SetValues starts from a known state before copying
        /// the source's values over it.
        /// </summary>
        public CGetLog(CGetLog getlog)
            : this()
        {
            SetValues(getlog);
        }

        ~CGetLog()
        {
        }

        //Name
        public string Name
        {
            get { return _GetLog.Name; }
            set
            {
                string tmpValue = value;
                // A rejected value is dropped silently: the field keeps its old value, no
                // exception is thrown and no event is raised.
                if (IsValidName(tmpValue) == true)
                {
                    _GetLog.Name = tmpValue;
                    OnPropertyChanged("Name");
                }
            }
        }

        //SuccessStatus
        public bool SuccessStatus
        {
            get { return _GetLog.SuccessStatus; }
            set
            {
                bool tmpValue = value;
                if (IsValidSuccessStatus(tmpValue) == true)
                {
                    _GetLog.SuccessStatus = tmpValue;
                    OnPropertyChanged("SuccessStatus");
                }
            }
        }

        //SystemLog
        public byte[] SystemLog
        {
            get { return _GetLog.SystemLog; }
            set
            {
                byte[] tmpValue = value;
                if (IsValidSystemLog(tmpValue) == true)
                {
                    // Accepted only when the array's length does not exceed the current
                    // SystemLogLength, so raise SystemLogLength before assigning a longer array.
                    _GetLog.SystemLog = tmpValue;
                    OnPropertyChanged("SystemLog");
                }
            }
        }

        //SystemLogLength
        public uint SystemLogLength
        {
            get { return _GetLog.SystemLogLength; }
            set
            {
                uint tmpValue = value;
                // Values above 20971520 are clamped rather than rejected. For example, setting
                // 30000000 stores 20971520 and still raises the event.
                if (tmpValue > 20971520) tmpValue = 20971520;
				if (tmpValue < 0) tmpValue = 0;
                if (IsValidSystemLogLength(tmpValue) == true)
                {
                    _GetLog.SystemLogLength = tmpValue;
                    OnPropertyChanged("SystemLogLength");
                }
            }
        }

        //Message
        public string Message
        {
            get { return _GetLog.Message; }
            set
            {
                string tmpValue = value;
                if (IsValidMessage(tmpValue) == true)
                {
                    _GetLog.Message = tmpValue;
                    OnPropertyChanged("Message");
                }
            }
        }

        //Property functions 
        public virtual void SetDefaultValues()
        {
            // Assigning the empty array passes validation whatever SystemLogLength holds at that
            // moment, because a length of 0 never exceeds a uint.
            Name = "";
            SuccessStatus = false;
            SystemLog = new byte[0];
            SystemLogLength = 0;
            Message = "";
        }

        public void SetValues(CGetLog getlog)
        {
            // Name, SuccessStatus and Message go through their setters, so a source value that
            // fails validation leaves this instance's old value in place.
            Name = getlog.Name;
            SuccessStatus = getlog.SuccessStatus;
            // The copy goes straight into the field and skips IsValidSystemLog, because
            // SystemLogLength is copied only afterwards and the setter would reject an array
            // longer than the current length. A fresh array is allocated so the two instances
            // never share a buffer.
            _GetLog.SystemLog = new byte[getlog.SystemLog.Length];
            // this.SystemLog returns the array allocated on the previous line, so CopyTo fills the
            // new copy from the source bytes.
            getlog.SystemLog.CopyTo(this.SystemLog, 0);
            SystemLogLength = getlog.SystemLogLength;
            Message = getlog.Message;
        }

        /// <summary>
        /// Compares Name, SuccessStatus, SystemLogLength and Message, but not the SystemLog bytes.
        /// Two logs that differ only in byte content therefore compare equal.
        /// </summary>
        public override bool Equals(object other)
        {
            return other is CGetLog && _GetLog.Name == (other as CGetLog)._GetLog.Name && _GetLog.SuccessStatus == (other as CGetLog)._GetLog.SuccessStatus && _GetLog.SystemLogLength == (other as CGetLog)._GetLog.SystemLogLength && _GetLog.Message == (other as CGetLog)._GetLog.Message;
        }

        /// <summary>
        /// Hashes only SuccessStatus, which Equals also compares, so equal instances always produce
        /// equal hash codes.
        /// </summary>
        public override int GetHashCode()
        {
            return _GetLog.SuccessStatus.GetHashCode();
        }

        /// <summary>
        /// Falls back to object's ToString, which gives the type name, when Name is empty.
        /// </summary>
        public override string ToString()
        {
            string str = Name;
            if (str == string.Empty) str = base.ToString();
            return str;
        }

        /// <summary>
        /// Runs every validator on the stored fields. IsValidSystemLog reads the stored
        /// SystemLogLength, so an array longer than that length makes the whole instance invalid.
        /// </summary>
        public virtual bool IsValid()
        {
            return IsValidName(_GetLog.Name) && IsValidSuccessStatus(_GetLog.SuccessStatus) && IsValidSystemLog(_GetLog.SystemLog) && IsValidSystemLogLength(_GetLog.SystemLogLength) && IsValidMessage(_GetLog.Message);
        }

        //Packet functions 
        public virtual C1Packet.SPacket GetPacketData()
        {
            // Payload order: the Name string payload, one byte for SuccessStatus, the SystemLog
            // byte payload, four bytes of SystemLogLength, then the Message string payload.
            // SetPacketData reads the fields back in exactly this order.
            C1Packet.SPacket packet;
            // SetPacketData accepts only packets whose payload header type is 9, the same value
            // passed here, so the two must stay in step.
            C1Packet.InitPacket(out packet, 9, 3);

            C1Packet.SPayload Payload_Name = C1Packet.CreateStringPayload(_GetLog.Name, 0);

            C1Packet.SPayload Payload_SystemLog;
            // The raw log bytes are wrapped as a nested payload so the reader can pull them back
            // out with ByteArrayToPayload without a separate length field.
            C1Packet.InitPayload(out Payload_SystemLog, 9, 1);
            Payload_SystemLog.Payload = _GetLog.SystemLog;
            // Fills in Header.PayloadLength, which both the buffer size sum and the index advance
            // below rely on.
            C1Packet.CalculatePayloadLength(ref Payload_SystemLog);

            C1Packet.SPayload Payload_Message = C1Packet.CreateStringPayload(_GetLog.Message, 0);

            uint index = 0;
            // The buffer size is the sum of the pieces: 1 byte for the bool, 4 for the uint, plus
            // each nested payload's PayloadLength. Each PayloadLength must equal the length of
            // PayloadToByteArray's output, or the copies below would not fit the buffer exactly.
            uint packetsize = Payload_Name.Header.PayloadLength + sizeof(bool) + Payload_SystemLog.Header.PayloadLength + sizeof(uint) + Payload_Message.Header.PayloadLength;
            packet.Payload.Payload = new byte[packetsize];

            C1Packet.PayloadToByteArray(Payload_Name).CopyTo(packet.Payload.Payload, index);
            index += Payload_Name.Header.PayloadLength;

            BitConverter.GetBytes(_GetLog.SuccessStatus).CopyTo(packet.Payload.Payload, index);
            index += sizeof(bool);

            C1Packet.PayloadToByteArray(Payload_SystemLog).CopyTo(packet.Payload.Payload, index);
            index += Payload_SystemLog.Header.PayloadLength;

            // BitConverter writes the uint in host byte order, so the reading side must use the
            // same order.
            BitConverter.GetBytes(_GetLog.SystemLogLength).CopyTo(packet.Payload.Payload, index);
            index += sizeof(uint);

            C1Packet.PayloadToByteArray(Payload_Message).CopyTo(packet.Payload.Payload, index);
            index += Payload_Message.Header.PayloadLength;

            // Runs last, after the payload array is complete, so the computed packet length covers
            // all of it.
            C1Packet.CalculatePacketLength(ref packet);
            return packet;
        }

        /// <summary>
        /// Returns false for any other payload type, or when any read throws (for example on a
        /// truncated buffer). Fields assigned before the exception keep their new values. A value
        /// that a setter rejects is skipped without making the call return false.
        /// </summary>
        public virtual bool SetPacketData(C1Packet.SPacket packet)
        {
            bool setSuccess = true;
            if (packet.Payload.Header.PayloadType == 9)
            {
                try
                {
                    uint index = 0;
                    // index is passed by ref, so each ByteArrayToPayload call leaves it just past
                    // the nested payload it consumed, ready for the next field.
                    C1Packet.SPayload Payload_Name = C1Packet.ByteArrayToPayload(packet.Payload.Payload, ref index);
                    Name = Encoding.UTF8.GetString(Payload_Name.Payload);
                    SuccessStatus = BitConverter.ToBoolean(packet.Payload.Payload, (int)index);
                    // The bool takes one byte, matching sizeof(bool) on the writing side.
                    ++index;
                    C1Packet.SPayload Payload_SystemLog = C1Packet.ByteArrayToPayload(packet.Payload.Payload, ref index);
                    // SystemLogLength is first set from the actual byte count so that the
                    // SystemLog setter's length check passes. Otherwise an array longer than the
                    // previous length would be ignored.
                    SystemLogLength = (uint)Payload_SystemLog.Payload.Length;
                    SystemLog = Payload_SystemLog.Payload;
                    // The transmitted length then overwrites the provisional one. The array is
                    // already stored, so this value is not compared with it here.
                    SystemLogLength = BitConverter.ToUInt32(packet.Payload.Payload, (int)index);
                    index += sizeof(uint);
                    C1Packet.SPayload Payload_Message = C1Packet.ByteArrayToPayload(packet.Payload.Payload, ref index);
                    // The message bytes are decoded as UTF-8. A decoded string over 256 characters
                    // is rejected by the setter and the old Message stays.
                    Message = Encoding.UTF8.GetString(Payload_Message.Payload);
                }
                catch
                {
                    setSuccess = false;
                }
            }
            else setSuccess = false;

            return setSuccess;
        }

        //Type validation functions 
        protected bool IsValidName(string name)
        {
            // Accepts any non-null string of up to 256 characters, including the empty string. The
            // count is in UTF-16 characters, not encoded bytes.
            bool isValid = true;
            if (name == null || name.Length < 0 || name.Length > 256)
            {
                isValid = false;
            }
            return isValid;
        }

        protected bool IsValidSuccessStatus(bool successstatus)
        {
            // Every bool passes.
            bool isValid = true;
            return isValid;
        }

        protected bool IsValidSystemLog(byte[] systemlog)
        {
            bool isValid = true;
            // Checks against the stored SystemLogLength rather than a parameter, so the result
            // depends on which length was set before the call. A null array throws here.
            if (systemlog.Length > _GetLog.SystemLogLength || systemlog.Length > 20971520)
            {
                isValid = false;
            }
            return isValid;
        }

        protected bool IsValidSystemLogLength(uint systemloglength)
        {
            bool isValid = true;
            // Rejects only values above 20971520. The setter clamps to that bound first, so any
            // value arriving through SystemLogLength passes.
            if (systemloglength < 0 || systemloglength > 20971520) isValid = false;
            else if (systemloglength % 1 != 0 && systemloglength != 20971520) isValid = false;
            return isValid;
        }

        protected bool IsValidMessage(string message)
        {
            bool isValid = true;
            // Same rule as IsValidName: non-null and at most 256 characters.
            if (message == null || message.Length < 0 || message.Length > 256)
            {
                isValid = false;
            }
            return isValid;
        }
        //Notification functions 
        public virtual event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string name)
        {
            // Raises the event only when a subscriber is attached and notifications are enabled.
            // Handlers run synchronously, before the setter returns.
            if (PropertyChanged != null && _SendNotification) PropertyChanged(this, new PropertyChangedEventArgs(name));
        }
    }
}

namespace IxteLix
{
    /// <summary>
    /// Holds a system file result: a success flag, a file name, a declared length, the file bytes
    /// and a message. It uses the same validated-setter and packet pattern as CGetLog, but a
    /// different field order on the wire.
    /// </summary>
    public class CGetSystemFileCmd : IGetSystemFileCmd, INotifyPropertyChanged
    {
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto, Pack = 1)]
        struct SGetSystemFileCmd
        {
            public bool SuccessStatus;
            public string BinaryFilename;
            public uint SystemFileLength;
            /// <summary>
            /// Must never be longer than SystemFileLength, because IsValidSystemFile compares the
            /// two.
            /// </summary>
            public byte[] SystemFile;
            public string Message;
        };

        //Variable
        private SGetSystemFileCmd _GetSystemFileCmd;
        /// <summary>
        /// Gate for OnPropertyChanged. Nothing in this class assigns it after this line.
        /// </summary>
        private bool _SendNotification = true;

        //Constructor
        public CGetSystemFileCmd()
        {
            // Reference fields are made non-null before SetDefaultValues runs, mirroring CGetLog's
            // constructor.
            _GetSystemFileCmd.BinaryFilename = string.Empty;
            _GetSystemFileCmd.SystemFileLength = 0;
            _GetSystemFileCmd.SystemFile = new byte[_GetSystemFileCmd.SystemFileLength];
            _GetSystemFileCmd.Message = string.Empty;

            // This is a virtual call from the constructor, so a derived override runs before the
            // derived constructor body.
            SetDefaultValues();
        }

        public CGetSystemFileCmd(CGetSystemFileCmd getsystemfilecmd)
            : this()
        {
            SetValues(getsystemfilecmd);
        }

        ~CGetSystemFileCmd()
        {
        }

        //SuccessStatus
        public bool SuccessStatus
        {
            get { return _GetSystemFileCmd.SuccessStatus; }
            set
            {
                bool tmpValue = value;
                // An invalid value is ignored silently, and no event fires.
                if (IsValidSuccessStatus(tmpValue) == true)
                {
                    _GetSystemFileCmd.SuccessStatus = tmpValue;
                    OnPropertyChanged("SuccessStatus");
                }
            }
        }

        //BinaryFilename
        public string BinaryFilename
        {
            get { return _GetSystemFileCmd.BinaryFilename; }
            set
            {
                string tmpValue = value;
                if (IsValidBinaryFilename(tmpValue) == true)
                {
                    _GetSystemFileCmd.BinaryFilename = tmpValue;
                    OnPropertyChanged("BinaryFilename");
                }
            }
        }

        //SystemFileLength
        public uint SystemFileLength
        {
            get { return _GetSystemFileCmd.SystemFileLength; }
            set
            {
                uint tmpValue = value;
                // Values above 4294967000 are clamped. For example, setting 4294967295 stores
                // 4294967000.
                if (tmpValue > 4294967000) tmpValue = 4294967000;
				if (tmpValue < 0) tmpValue = 0;
                if (IsValidSystemFileLength(tmpValue) == true)
                {
                    _GetSystemFileCmd.SystemFileLength = tmpValue;
                    OnPropertyChanged("SystemFileLength");
                }
            }
        }

        //SystemFile
        public byte[] SystemFile
        {
            get { return _GetSystemFileCmd.SystemFile; }
            set
            {
                byte[] tmpValue = value;
                // Accepted only when the array's length does not exceed the current
                // SystemFileLength, so set SystemFileLength first for a larger file.
                if (IsValidSystemFile(tmpValue) == true)
                {
                    _GetSystemFileCmd.SystemFile = tmpValue;
                    OnPropertyChanged("SystemFile");
                }
            }
        }

        //Message
        public string Message
        {
            get { return _GetSystemFileCmd.Message; }
            set
            {
                string tmpValue = value;
                if (IsValidMessage(tmpValue) == true)
                {
                    _GetSystemFileCmd.Message = tmpValue;
                    OnPropertyChanged("Message");
                }
            }
        }

        //Property functions 
        public virtual void SetDefaultValues()
        {
            SuccessStatus = false;
            BinaryFilename = "";
            // SystemFileLength is reset before the empty array is assigned. An empty array passes
            // at any length, so this order is safe either way.
            SystemFileLength = 0;
            SystemFile = new byte[0];
            Message = "";
        }

        public void SetValues(CGetSystemFileCmd getsystemfilecmd)
        {
            SuccessStatus = getsystemfilecmd.SuccessStatus;
            BinaryFilename = getsystemfilecmd.BinaryFilename;
            // The length is copied before the array. The array then skips the setter and goes
            // straight into the field as a freshly allocated copy, so no buffer is shared with the
            // source.
            SystemFileLength = getsystemfilecmd.SystemFileLength;
            _GetSystemFileCmd.SystemFile = new byte[getsystemfilecmd.SystemFile.Length];
            getsystemfilecmd.SystemFile.CopyTo(this.SystemFile, 0);
            Message = getsystemfilecmd.Message;
        }

        public override bool Equals(object other)
        {
            // Compares the flag, file name, length and message, but not the SystemFile bytes.
            return other is CGetSystemFileCmd && _GetSystemFileCmd.SuccessStatus == (other as CGetSystemFileCmd)._GetSystemFileCmd.SuccessStatus && _GetSystemFileCmd.BinaryFilename == (other as CGetSystemFileCmd)._GetSystemFileCmd.BinaryFilename && _GetSystemFileCmd.SystemFileLength == (other as CGetSystemFileCmd)._GetSystemFileCmd.SystemFileLength && _GetSystemFileCmd.Message == (other as CGetSystemFileCmd)._GetSystemFileCmd.Message;
        }

        public override int GetHashCode()
        {
            // Uses only SuccessStatus, which Equals also compares, so equal instances hash alike.
            return _GetSystemFileCmd.SuccessStatus.GetHashCode();
        }

        public virtual bool IsValid()
        {
            // Runs every validator on the stored fields. IsValidSystemFile uses the stored
            // SystemFileLength.
            return IsValidSuccessStatus(_GetSystemFileCmd.SuccessStatus) && IsValidBinaryFilename(_GetSystemFileCmd.BinaryFilename) && IsValidSystemFileLength(_GetSystemFileCmd.SystemFileLength) && IsValidSystemFile(_GetSystemFileCmd.SystemFile) && IsValidMessage(_GetSystemFileCmd.Message);
        }

        //Packet functions 
        public virtual C1Packet.SPacket GetPacketData()
        {
            C1Packet.SPacket packet;
            // SetPacketData accepts only packets whose payload header type is 10, the value passed
            // here.
            C1Packet.InitPacket(out packet, 10, 3);

            C1Packet.SPayload Payload_BinaryFilename = C1Packet.CreateStringPayload(_GetSystemFileCmd.BinaryFilename, 0);

            C1Packet.SPayload Payload_SystemFile;
            // The file bytes travel as a nested payload, built the same way as CGetLog's log
            // bytes.
            C1Packet.InitPayload(out Payload_SystemFile, 9, 1);
            Payload_SystemFile.Payload = _GetSystemFileCmd.SystemFile;
            C1Packet.CalculatePayloadLength(ref Payload_SystemFile);

            C1Packet.SPayload Payload_Message = C1Packet.CreateStringPayload(_GetSystemFileCmd.Message, 0);

            uint index = 0;
            // Layout: one bool byte, the BinaryFilename payload, four bytes of SystemFileLength,
            // the SystemFile payload, then the Message payload. Here the length comes before the
            // byte payload, the reverse of CGetLog. With an empty name, file and message, the size
            // is 5 plus the three nested payload lengths.
            uint packetsize = sizeof(bool) + Payload_BinaryFilename.Header.PayloadLength + sizeof(uint) + Payload_SystemFile.Header.PayloadLength + Payload_Message.Header.PayloadLength;
            packet.Payload.Payload = new byte[packetsize];

            BitConverter.GetBytes(_GetSystemFileCmd.SuccessStatus).CopyTo(packet.Payload.Payload, index);
            index += sizeof(bool);

            C1Packet.PayloadToByteArray(Payload_BinaryFilename).CopyTo(packet.Payload.Payload, index);
            index += Payload_BinaryFilename.Header.PayloadLength;

            BitConverter.GetBytes(_GetSystemFileCmd.SystemFileLength).CopyTo(packet.Payload.Payload, index);
            index += sizeof(uint);

            C1Packet.PayloadToByteArray(Payload_SystemFile).CopyTo(packet.Payload.Payload, index);
            index += Payload_SystemFile.Header.PayloadLength;

            C1Packet.PayloadToByteArray(Payload_Message).CopyTo(packet.Payload.Payload, index);
            index += Payload_Message.Header.PayloadLength;

            // Computed after the payload buffer is complete, so the packet length covers it.
            C1Packet.CalculatePacketLength(ref packet);
            return packet;
        }

        /// <summary>
        /// Returns false for a payload type other than 10, or when a read throws. Earlier
        /// assignments stay in place, and values rejected by setters are skipped silently.
        /// </summary>
        public virtual bool SetPacketData(C1Packet.SPacket packet)
        {
            bool setSuccess = true;
            if (packet.Payload.Header.PayloadType == 10)
            {
                try
                {
                    uint index = 0;
                    // Reads one byte, so index advances by one to match sizeof(bool) on the
                    // writer.
                    SuccessStatus = BitConverter.ToBoolean(packet.Payload.Payload, (int)index);
                    ++index;
                    C1Packet.SPayload Payload_BinaryFilename = C1Packet.ByteArrayToPayload(packet.Payload.Payload, ref index);
                    BinaryFilename = Encoding.UTF8.GetString(Payload_BinaryFilename.Payload);
                    // The transmitted length is applied provisionally. It is replaced below by the
                    // actual byte count, so the value read from the wire does not survive.
                    SystemFileLength = BitConverter.ToUInt32(packet.Payload.Payload, (int)index);
                    index += sizeof(uint);
                    C1Packet.SPayload Payload_SystemFile = C1Packet.ByteArrayToPayload(packet.Payload.Payload, ref index);
                    // Setting the length to the real array size before assigning SystemFile
                    // guarantees the array passes IsValidSystemFile, unless the size exceeds the
                    // 4294967000 clamp.
                    SystemFileLength = (uint)Payload_SystemFile.Payload.Length;
                    SystemFile = Payload_SystemFile.Payload;
                    C1Packet.SPayload Payload_Message = C1Packet.ByteArrayToPayload(packet.Payload.Payload, ref index);
                    // Decoded as UTF-8. A result over 256 characters is rejected silently.
                    Message = Encoding.UTF8.GetString(Payload_Message.Payload);
                }
                catch
                {
                    setSuccess = false;
                }
            }
            else setSuccess = false;

            return setSuccess;
        }

        //Type validation functions 
        protected bool IsValidSuccessStatus(bool successstatus)
        {
            bool isValid = true;
            return isValid;
        }

        protected bool IsValidBinaryFilename(string binaryfilename)
        {
            bool isValid = true;
            // Accepts any non-null name of up to 256 UTF-16 characters, empty included.
            if (binaryfilename == null || binaryfilename.Length < 0 || binaryfilename.Length > 256)
            {
                isValid = false;
            }
            return isValid;
        }

        protected bool IsValidSystemFileLength(uint systemfilelength)
        {
            bool isValid = true;
            // The setter clamps to 4294967000 first, so values arriving through SystemFileLength
            // always pass this check.
            if (systemfilelength < 0 || systemfilelength > 4294967000) isValid = false;
            else if (systemfilelength % 1 != 0 && systemfilelength != 4294967000) isValid = false;
            return isValid;
        }

        protected bool IsValidSystemFile(byte[] systemfile)
        {
            bool isValid = true;
            // The binding limit is the stored SystemFileLength, which must already cover the
            // array's length. A null array throws on .Length.
            if (systemfile.Length > _GetSystemFileCmd.SystemFileLength || systemfile.Length > 4294967000)
            {
                isValid = false;
            }
            return isValid;
        }

        protected bool IsValidMessage(string message)
        {
            bool isValid = true;
            // Non-null and at most 256 characters, as in CGetLog.
            if (message == null || message.Length < 0 || message.Length > 256)
            {
                isValid = false;
            }
            return isValid;
        }
        //Notification functions 
        public virtual event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string name)
        {
            // Fires only with a subscriber attached and notifications enabled. Handlers run
            // synchronously.
            if (PropertyChanged != null && _SendNotification) PropertyChanged(this, new PropertyChangedEventArgs(name));
        }
    }
}

namespace IxteLix
{
    /// <summary>
    /// Holds the result of reading one property value: a success flag, several identifiers, a value
    /// byte array with its length, a message, group data and a nested CLocationID. The CLocationID
    /// is serialized as its own payload at the end of the packet.
    /// </summary>
    public class CGetValue : IGetValue, INotifyPropertyChanged
    {
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto, Pack = 1)]
        struct SGetValue
        {
            public bool SuccessStatus;
            public uint ID;
            public uint PropertyID;
            public byte PropertyTypeID;
            public ushort PropertyIndex;
            public uint ValueArrayLength;
            public byte[] ValueArray;
            public string Message;
            public uint GroupID;
            public ushort GroupType;
        };

        //Variable
        private SGetValue _GetValue;

        /// <summary>
        /// Initialized at declaration, which runs before the constructor body, so SetDefaultValues
        /// can call LocationID.SetDefaultValues without a null check.
        /// </summary>
        private CLocationID _LocationID = new CLocationID();

        /// <summary>
        /// Gate for OnPropertyChanged. Nothing in this class changes it.
        /// </summary>
        private bool _SendNotification = true;

        //Constructor
        public CGetValue()
        {
            // Only the array and the string need seeding. The numeric fields and SuccessStatus
            // already start at zero or false.
            _GetValue.ValueArrayLength = 0;
            _GetValue.ValueArray = new byte[_GetValue.ValueArrayLength];
            _GetValue.Message = string.Empty;

            SetDefaultValues();
        }

        public CGetValue(CGetValue getvalue)
            : this()
        {
            SetValues(getvalue);
        }

        ~CGetValue()
        {
        }

        //SuccessStatus
        public bool SuccessStatus
        {
            get { return _GetValue.SuccessStatus; }
            set
            {
                bool tmpValue = value;
                if (IsValidSuccessStatus(tmpValue) == true)
                {
                    _GetValue.SuccessStatus = tmpValue;
                    OnPropertyChanged("SuccessStatus");
                }
            }
        }

        //ID
        public uint ID
        {
            get { return _GetValue.ID; }
            set
            {
                uint tmpValue = value;
                // Values above 4294967000 are clamped. For example, 4294967200 stores 4294967000.
                // The same cap applies to PropertyID and GroupID.
                if (tmpValue > 4294967000) tmpValue = 4294967000;
				if (tmpValue < 0) tmpValue = 0;
                if (IsValidID(tmpValue) == true)
                {
                    _GetValue.ID = tmpValue;
                    OnPropertyChanged("ID");
                }
            }
        }

        //PropertyID
        public uint PropertyID
        {
            get { return _GetValue.PropertyID; }
            set
            {
                uint tmpValue = value;
                if (tmpValue > 4294967000) tmpValue = 4294967000;
				if (tmpValue < 0) tmpValue = 0;
                if (IsValidPropertyID(tmpValue) == true)
                {
                    _GetValue.PropertyID = tmpValue;
                    OnPropertyChanged("PropertyID");
                }
            }
        }

        //PropertyTypeID
        public byte PropertyTypeID
        {
            get { return _GetValue.PropertyTypeID; }
            set
            {
                byte tmpValue = value;
                if (tmpValue > 255) tmpValue = 255;
				if (tmpValue < 0) tmpValue = 0;
                if (IsValidPropertyTypeID(tmpValue) == true)
                {
                    _GetValue.PropertyTypeID = tmpValue;
                    OnPropertyChanged("PropertyTypeID");
                }
            }
        }

        //PropertyIndex
        public ushort PropertyIndex
        {
            get { return _GetValue.PropertyIndex; }
            set
            {
                ushort tmpValue = value;
                if (tmpValue > 65535) tmpValue = 65535;
				if (tmpValue < 0) tmpValue = 0;
                if (IsValidPropertyIndex(tmpValue) == true)
                {
                    _GetValue.PropertyIndex = tmpValue;
                    OnPropertyChanged("PropertyIndex");
                }
            }
        }

        //ValueArrayLength
        public uint ValueArrayLength
        {
            get { return _GetValue.ValueArrayLength; }
            set
            {
                uint tmpValue = value;
                // The cap is 20971520, lower than the ID fields' cap. 25000000 is stored as
                // 20971520.
                if (tmpValue > 20971520) tmpValue = 20971520;
				if (tmpValue < 0) tmpValue = 0;
                if (IsValidValueArrayLength(tmpValue) == true)
                {
                    _GetValue.ValueArrayLength = tmpValue;
                    OnPropertyChanged("ValueArrayLength");
                }
            }
        }

        //ValueArray
        public byte[] ValueArray
        {
            get { return _GetValue.ValueArray; }
            set
            {
                byte[] tmpValue = value;
                // Accepted only when the array is no longer than the current ValueArrayLength.
                // Raise the length first when storing a longer value.
                if (IsValidValueArray(tmpValue) == true)
                {
                    _GetValue.ValueArray = tmpValue;
                    OnPropertyChanged("ValueArray");
                }
            }
        }

        //Message
        public string Message
        {
            get { return _GetValue.Message; }
            set
            {
                string tmpValue = value;
                if (IsValidMessage(tmpValue) == true)
                {
                    _GetValue.Message = tmpValue;
                    OnPropertyChanged("Message");
                }
            }
        }

        //GroupID
        public uint GroupID
        {
            get { return _GetValue.GroupID; }
            set
            {
                uint tmpValue = value;
                if (tmpValue > 4294967000) tmpValue = 4294967000;
				if (tmpValue < 0) tmpValue = 0;
                if (IsValidGroupID(tmpValue) == true)
                {
                    _GetValue.GroupID = tmpValue;
                    OnPropertyChanged("GroupID");
                }
            }
        }

        //GroupType
        public ushort GroupType
        {
            get { return _GetValue.GroupType; }
            set
            {
                ushort tmpValue = value;
                if (tmpValue > 65535) tmpValue = 65535;
				if (tmpValue < 0) tmpValue = 0;
                if (IsValidGroupType(tmpValue) == true)
                {
                    _GetValue.GroupType = tmpValue;
                    OnPropertyChanged("GroupType");
                }
            }
        }

        //LocationID
        public CLocationID LocationID
        {
            get { return _LocationID; }
            // No validation and no PropertyChanged. The given instance is stored by reference, so
            // later changes to that object show through this one.
            set
            {
                _LocationID = value;
            }
        }

        //Property functions 
        public virtual void SetDefaultValues()
        {
            SuccessStatus = false;
            ID = 0;
            PropertyID = 0;
            PropertyTypeID = 0;
            PropertyIndex = 0;
            ValueArrayLength = 0;
            ValueArray = new byte[0];
            Message = "";
            GroupID = 0;
            GroupType = 0;
            // Resets the existing LocationID object in place rather than replacing it.
            LocationID.SetDefaultValues();
        }

        public void SetValues(CGetValue getvalue)
        {
            SuccessStatus = getvalue.SuccessStatus;
            ID = getvalue.ID;
            PropertyID = getvalue.PropertyID;
            PropertyTypeID = getvalue.PropertyTypeID;
            PropertyIndex = getvalue.PropertyIndex;
            // ValueArrayLength is copied before the array. The array then goes directly into the
            // field as a fresh copy, skipping IsValidValueArray.
            ValueArrayLength = getvalue.ValueArrayLength;
            _GetValue.ValueArray = new byte[getvalue.ValueArray.Length];
            getvalue.ValueArray.CopyTo(this.ValueArray, 0);
            Message = getvalue.Message;
            GroupID = getvalue.GroupID;
            GroupType = getvalue.GroupType;
            // Wrapping the source's location in a new CLocationID keeps the two instances from
            // sharing one location object.
            LocationID = new CLocationID(getvalue.LocationID);
        }

        public override bool Equals(object other)
        {
            // ValueArrayLength and the ValueArray bytes are compared; LocationID uses its own
            // Equals.
            return other is CGetValue && _GetValue.SuccessStatus == (other as CGetValue)._GetValue.SuccessStatus && _GetValue.ID == (other as CGetValue)._GetValue.ID && _GetValue.PropertyID == (other as CGetValue)._GetValue.PropertyID && _GetValue.PropertyTypeID == (other as CGetValue)._GetValue.PropertyTypeID && _GetValue.PropertyIndex == (other as CGetValue)._GetValue.PropertyIndex && _GetValue.ValueArrayLength == (other as CGetValue)._GetValue.ValueArrayLength && System.Linq.Enumerable.SequenceEqual(_GetValue.ValueArray, (other as CGetValue)._GetValue.ValueArray) && _GetValue.Message == (other as CGetValue)._GetValue.Message && _GetValue.GroupID == (other as CGetValue)._GetValue.GroupID && _GetValue.GroupType == (other as CGetValue)._GetValue.GroupType && _LocationID.Equals((other as CGetValue)._LocationID);
        }

        public override int GetHashCode()
        {
            // Hashes only SuccessStatus, which Equals also compares, so equal instances share a
            // hash code.
            return _GetValue.SuccessStatus.GetHashCode();
        }

        public virtual bool IsValid()
        {
            // Runs every field validator on the stored values. LocationID is not part of this
            // check.
            return IsValidSuccessStatus(_GetValue.SuccessStatus) && IsValidID(_GetValue.ID) && IsValidPropertyID(_GetValue.PropertyID) && IsValidPropertyTypeID(_GetValue.PropertyTypeID) && IsValidPropertyIndex(_GetValue.PropertyIndex) &&IsValidValueArrayLength(_GetValue.ValueArrayLength) && IsValidValueArray(_GetValue.ValueArray) && IsValidMessage(_GetValue.Message) && IsValidGroupID(_GetValue.GroupID) && IsValidGroupType(_GetValue.GroupType);
        }

        //Packet functions 
        public virtual C1Packet.SPacket GetPacketData()
        {
            C1Packet.SPacket packet;
            // SetPacketData accepts only packets whose payload header type is 7, matching the
            // value passed here.
            C1Packet.InitPacket(out packet, 7, 3);

            C1Packet.SPayload Payload_ValueArray;
            C1Packet.InitPayload(out Payload_ValueArray, 9, 1);
            Payload_ValueArray.Payload = _GetValue.ValueArray;
            C1Packet.CalculatePayloadLength(ref Payload_ValueArray);

            C1Packet.SPayload Payload_Message = C1Packet.CreateStringPayload(_GetValue.Message, 0);

            C1Packet.SPayload Payload_LocationID;
            // LocationID builds its own payload, which is appended last in the buffer.
            _LocationID.GetPayloadData(out Payload_LocationID);

            uint index = 0;
            // The fixed fields total 22 bytes: bool 1, ID 4, PropertyID 4, PropertyTypeID 1,
            // PropertyIndex 2, ValueArrayLength 4, GroupID 4, GroupType 2. The three nested
            // payload lengths are added to that.
            uint packetsize = sizeof(bool) + sizeof(uint) + sizeof(uint) + sizeof(byte) + sizeof(ushort) + sizeof(uint) + Payload_ValueArray.Header.PayloadLength + Payload_Message.Header.PayloadLength + sizeof(uint) + sizeof(ushort) + Payload_LocationID.Header.PayloadLength;
            packet.Payload.Payload = new byte[packetsize];

            BitConverter.GetBytes(_GetValue.SuccessStatus).CopyTo(packet.Payload.Payload, index);
            index += sizeof(bool);

            BitConverter.GetBytes(_GetValue.ID).CopyTo(packet.Payload.Payload, index);
            index += sizeof(uint);

            BitConverter.GetBytes(_GetValue.PropertyID).CopyTo(packet.Payload.Payload, index);
            index += sizeof(uint);

            // A single byte needs no BitConverter, and the post-increment moves index past it.
            packet.Payload.Payload[index++] = _GetValue.PropertyTypeID;

            BitConverter.GetBytes(_GetValue.PropertyIndex).CopyTo(packet.Payload.Payload, index);
            index += sizeof(ushort);

            BitConverter.GetBytes(_GetValue.ValueArrayLength).CopyTo(packet.Payload.Payload, index);
            index += sizeof(uint);

            // The value bytes come after their four-byte length field and before the Message
            // payload, the same order SetPacketData reads.
            C1Packet.PayloadToByteArray(Payload_ValueArray).CopyTo(packet.Payload.Payload, index);
            index += Payload_ValueArray.Header.PayloadLength;

            C1Packet.PayloadToByteArray(Payload_Message).CopyTo(packet.Payload.Payload, index);
            index += Payload_Message.Header.PayloadLength;

            BitConverter.GetBytes(_GetValue.GroupID).CopyTo(packet.Payload.Payload, index);
            index += sizeof(uint);

            BitConverter.GetBytes(_GetValue.GroupType).CopyTo(packet.Payload.Payload, index);
            index += sizeof(ushort);

            C1Packet.PayloadToByteArray(Payload_LocationID).CopyTo(packet.Payload.Payload, index);
            index += Payload_LocationID.Header.PayloadLength;

            // Computed after every field is written, so the packet length reflects the full
            // buffer.
            C1Packet.CalculatePacketLength(ref packet);
            return packet;
        }

        /// <summary>
        /// Returns false for a payload type other than 7, or when any read throws. Properties set
        /// before the failure keep their new values, and values rejected by setters are skipped
        /// without failing.
        /// </summary>
        public virtual bool SetPacketData(C1Packet.SPacket packet)
        {
            bool setSuccess = true;
            if (packet.Payload.Header.PayloadType == 7)
            {
                try
                {
                    uint index = 0;
                    SuccessStatus = BitConverter.ToBoolean(packet.Payload.Payload, (int)index);
                    ++index;
                    ID = BitConverter.ToUInt32(packet.Payload.Payload, (int)index);
                    index += sizeof(uint);
                    PropertyID = BitConverter.ToUInt32(packet.Payload.Payload, (int)index);
                    index += sizeof(uint);
                    PropertyTypeID = packet.Payload.Payload[index++];
                    PropertyIndex = BitConverter.ToUInt16(packet.Payload.Payload, (int)index);
                    index += sizeof(ushort);
                    // The sent length is applied, then replaced by the real payload length so that
                    // ValueArray's check passes. For example, a header saying 10 with 12 payload
                    // bytes ends with ValueArrayLength 12. A payload over 20971520 bytes clamps
                    // the length, and the array is then rejected silently.
                    ValueArrayLength = BitConverter.ToUInt32(packet.Payload.Payload, (int)index);
                    index += sizeof(uint);
                    C1Packet.SPayload Payload_ValueArray = C1Packet.ByteArrayToPayload(packet.Payload.Payload, ref index);
                    ValueArrayLength = (uint)Payload_ValueArray.Payload.Length;
                    ValueArray = Payload_ValueArray.Payload;
                    C1Packet.SPayload Payload_Message = C1Packet.ByteArrayToPayload(packet.Payload.Payload, ref index);
                    Message = Encoding.UTF8.GetString(Payload_Message.Payload);
                    // GroupID and GroupType follow the Message payload, because the index was
                    // advanced past it by ByteArrayToPayload.
                    GroupID = BitConverter.ToUInt32(packet.Payload.Payload, (int)index);
                    index += sizeof(uint);
                    GroupType = BitConverter.ToUInt16(packet.Payload.Payload, (int)index);
                    index += sizeof(ushort);
                    C1Packet.SPayload Payload_LocationID = C1Packet.ByteArrayToPayload(packet.Payload.Payload, ref index);
                    // The nested location payload is handed to the existing LocationID object,
                    // which updates in place.
                    LocationID.SetPayloadData(Payload_LocationID, false, true);
                }
                catch
                {
                    setSuccess = false;
                }
            }
            else setSuccess = false;

            return setSuccess;
        }

        //Type validation functions 
        protected bool IsValidSuccessStatus(bool successstatus)
        {
            bool isValid = true;
            return isValid;
        }

        protected bool IsValidID(uint id)
        {
            bool isValid = true;
            // The setter clamps to 4294967000 first, so values arriving through ID pass. IsValid
            // still applies the check to the stored field.
            if (id < 0 || id > 4294967000) isValid = false;
            else if (id % 1 != 0 && id != 4294967000) isValid = false;
            return isValid;
        }

        protected bool IsValidPropertyID(uint propertyid)
        {
            bool isValid = true;
            if (propertyid < 0 || propertyid > 4294967000) isValid = false;
            else if (propertyid % 1 != 0 && propertyid != 4294967000) isValid = false;
            return isValid;
        }

        protected bool IsValidPropertyTypeID(byte propertytypeid)
        {
            bool isValid = true;
            if (propertytypeid < 0 || propertytypeid > 255) isValid = false;
            else if (propertytypeid % 1 != 0 && propertytypeid != 255) isValid = false;
            return isValid;
        }

        protected bool IsValidPropertyIndex(ushort propertyindex)
        {
            bool isValid = true;
            if (propertyindex < 0 || propertyindex > 65535) isValid = false;
            else if (propertyindex % 1 != 0 && propertyindex != 65535) isValid = false;
            return isValid;
        }

        protected bool IsValidValueArrayLength(uint valuearraylength)
        {
            bool isValid = true;
            // Upper bound 20971520, matching the setter's clamp.
            if (valuearraylength < 0 || valuearraylength > 20971520) isValid = false;
            else if (valuearraylength % 1 != 0 && valuearraylength != 20971520) isValid = false;
            return isValid;
        }

        protected bool IsValidValueArray(byte[] valuearray)
        {
            bool isValid = true;
            // Depends on the stored ValueArrayLength, so the length must be set before the array.
            // A null array throws on .Length.
            if (valuearray.Length > _GetValue.ValueArrayLength || valuearray.Length > 20971520)
            {
                isValid = false;
            }
            return isValid;
        }

        protected bool IsValidMessage(string message)
        {
            bool isValid = true;
            // Non-null and at most 256 UTF-16 characters.
            if (message == null || message.Length < 0 || message.Length > 256)
            {
                isValid = false;
            }
            return isValid;
        }

        protected bool IsValidGroupID(uint groupid)
        {
            bool isValid = true;
            if (groupid < 0 || groupid > 4294967000) isValid = false;
            else if (groupid % 1 != 0 && groupid != 4294967000) isValid = false;
            return isValid;
        }

        protected bool IsValidGroupType(ushort grouptype)
        {
            bool isValid = true;
            if (grouptype < 0 || grouptype > 65535) isValid = false;
            else if (grouptype % 1 != 0 && grouptype != 65535) isValid = false;
            return isValid;
        }

        public bool LocationIDEquals(CLocationID other)
        {
            // Uses CLocationID.Equals, the same test that Equals applies to this field.
            return _LocationID.Equals(other);
        }

        //Notification functions 
        public virtual event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string name)
        {
            // Fires only with a subscriber attached and notifications enabled. Handlers run
            // synchronously, inside the setter that triggered them.
            if (PropertyChanged != null && _SendNotification) PropertyChanged(this, new PropertyChangedEventArgs(name));
        }
    }
}
