namespace IxteLix {
    using System;
    using System.ComponentModel;
    using System.Runtime.InteropServices;
    
    /// <summary>
    /// Used to shutdown the system and all software and hardware subsystems to a known safe state.
    ///             It is expected that the software be able to automatically restart.  If a hardware reset
    ///             is possible that should also occur.  The reset must also indicate which recovery mods have been
    ///             activated (security lock, key, etc) that will change how the system is controlled.  If a new
    ///             or modified security key is received we should store it for future recovery. This is an Unlocked
    ///             method
    /// </summary>
    public class CSystemShutdown : ISystemShutdown, INotifyPropertyChanged {
        
        private CSystemShutdown.SSystemShutdown _SystemShutdown;
        
        private bool _SendNotification = true;

        /// <summary>
        /// This should normally always be true, indicating that execution was allowed  If set to false
        ///                 the message represents a failure where something was not allowed to occur.
        /// </summary>
        public bool SuccessStatus {
            get {
                return this._SystemShutdown.SuccessStatus;
            }
            set {
                bool v = value;
                if (this.IsValidSuccessStatus(v)) {
                    this._SystemShutdown.SuccessStatus = v;
                    this.OnPropertyChanged("SuccessStatus");
                }
            }
        }

        /// <summary>
        /// If the message represents a transaction, we can include an optional transaction
        ///                 identifier here.  If a response is then generated, the transaction identifier is
        ///                 expected be included in the response unmodified.  This allows for multiple concurrent
        ///                 transactions with the same system with proper transaction tracking.
        /// </summary>
        public uint ID {
            get {
                return this._SystemShutdown.ID;
            }
            set {
                uint v = value;
                // IDs above the cap are clamped instead of rejected, so 4294967295 is stored as
                // 4294967000.
                if ((v > 4294967000u)) {
                    v = 4294967000u;
                }
                if ((v < uint.MinValue)) {
                    v = uint.MinValue;
                }
                if (this.IsValidID(v)) {
                    this._SystemShutdown.ID = v;
                    // Raised on every accepted assignment, whether or not the value changed.
                    this.OnPropertyChanged("ID");
                }
            }
        }

        /// <summary>
        /// Constructs a message with an optional human readable display.  It is recommended
        ///                 that systems use this message as a default for screen display, as it may change
        ///                 in real time based on priorities.
        /// </summary>
        public string Message {
            get {
                return this._SystemShutdown.Message;
            }
            set {
                string v = value;
                // A null message or one over 256 characters is dropped without an exception or
                // event, and the existing text remains.
                if (this.IsValidMessage(v)) {
                    this._SystemShutdown.Message = v;
                    this.OnPropertyChanged("Message");
                }
            }
        }
        
        public CSystemShutdown() {
            // Leaves Message non-null even if an override of the virtual SetDefaultValues skips
            // it.
            this._SystemShutdown.Message = string.Empty;
            this.SetDefaultValues();
        }
        
        /// <summary>
        /// Defaults are applied first, then the source values are copied through the setters. A
        /// null source throws NullReferenceException.
        /// </summary>
        public CSystemShutdown(CSystemShutdown systemshutdown) : 
                this() {
            this.SetValues(systemshutdown);
        }
        
        ~CSystemShutdown() {
        }
        
        public virtual void SetDefaultValues() {
            this.SuccessStatus = false;
            this.ID = ((uint)(0));
            this.Message = "";
        }
        
        public void SetValues(CSystemShutdown systemshutdown) {
            this.SuccessStatus = systemshutdown.SuccessStatus;
            this.ID = systemshutdown.ID;
            this.Message = systemshutdown.Message;
        }
        
        /// <summary>
        /// Compares the stored fields. Message equality is ordinal, and derived instances may
        /// compare equal.
        /// </summary>
        public override bool Equals(object other) {
            if ((other is CSystemShutdown)) {
                if ((this._SystemShutdown.SuccessStatus != ((CSystemShutdown)(other))._SystemShutdown.SuccessStatus)) {
                    return false;
                }
                if ((this._SystemShutdown.ID != ((CSystemShutdown)(other))._SystemShutdown.ID)) {
                    return false;
                }
                if ((this._SystemShutdown.Message != ((CSystemShutdown)(other))._SystemShutdown.Message)) {
                    return false;
                }
                return true;
            }
            return false;
        }
        
        public override int GetHashCode() {
            return this._SystemShutdown.SuccessStatus.GetHashCode();
        }
        
        public virtual bool IsValid() {
            return ((this.IsValidSuccessStatus(this._SystemShutdown.SuccessStatus) && this.IsValidID(this._SystemShutdown.ID)) 
                        && this.IsValidMessage(this._SystemShutdown.Message));
        }
        
        public virtual C1Packet.SPacket GetPacketData() {
            C1Packet.SPacket _SystemShutdownPacket;
            // Type 13 must stay in step with the check in SetPacketData.
            C1Packet.InitPacket(out _SystemShutdownPacket, ((byte)(13)), ((byte)(3)));
            C1Packet.SPayload msgPayload = C1Packet.CreateStringPayload(this._SystemShutdown.Message, 0);
            uint offset = 0;
            // The size is one byte for the flag, four bytes for the ID, then the string payload. A
            // payload length of 8 makes a 13-byte buffer.
            uint msgLength = (5 + msgPayload.Header.PayloadLength);
            _SystemShutdownPacket.Payload.Payload = new byte[((int)(msgLength))];
            BitConverter.GetBytes(this._SystemShutdown.SuccessStatus).CopyTo(_SystemShutdownPacket.Payload.Payload, offset);
            offset = (offset + 1);
            BitConverter.GetBytes(this._SystemShutdown.ID).CopyTo(_SystemShutdownPacket.Payload.Payload, offset);
            offset = (offset + 4);
            C1Packet.PayloadToByteArray(msgPayload).CopyTo(_SystemShutdownPacket.Payload.Payload, offset);
            offset = (offset + msgPayload.Header.PayloadLength);
            // Runs only after all fields are in the payload array.
            C1Packet.CalculatePacketLength(ref _SystemShutdownPacket);
            return _SystemShutdownPacket;
        }
        
        public virtual bool SetPacketData(C1Packet.SPacket packet) {
            bool _SystemShutdownValid = true;
            // Payload type 13, the one GetPacketData emits, is the only type decoded. Anything
            // else returns false and leaves all properties as they were.
            if ((packet.Payload.Header.PayloadType == 13)) {
                try {
                    uint offset = 0;
                    // Every value passes through its setter, so it is validated and a change event
                    // fires as it is read. If a later read throws, fields already read are not
                    // rolled back.
                    this.SuccessStatus = BitConverter.ToBoolean(packet.Payload.Payload, ((int)(offset)));
                    offset = (offset + 1);
                    // Bytes 1 to 4 carry the ID in the machine byte order used by BitConverter.
                    this.ID = BitConverter.ToUInt32(packet.Payload.Payload, ((int)(offset)));
                    offset = (offset + 4);
                    // The string payload follows at byte 5, and offset is moved beyond it.
                    C1Packet.SPayload msgPayload = C1Packet.ByteArrayToPayload(packet.Payload.Payload, ref offset);
                    // Decoding uses UTF-8. If the text exceeds 256 characters the setter keeps the
                    // old message, while the method still reports true.
                    this.Message = System.Text.Encoding.UTF8.GetString(msgPayload.Payload);
                }
                catch  {
                    _SystemShutdownValid = false;
                }
            }
            else {
                _SystemShutdownValid = false;
            }
            return _SystemShutdownValid;
        }
        
        protected bool IsValidSuccessStatus(bool successstatus) {
            bool _DeviceReadyStatusValid = true;
            return _DeviceReadyStatusValid;
        }
        
        protected bool IsValidID(uint id) {
            // The valid range is 0 to 4294967000 inclusive, the same bound the setter clamps to.
            bool _IDValid = true;
            if (((id < uint.MinValue) 
                        || (id > 4294967000u))) {
                _IDValid = false;
            }
            else {
                // Any integer passes this test, so the range check above decides the result.
                if ((((id % 1) != 0) 
                            && (id != 4294967000u))) {
                    _IDValid = false;
                }
            }
            return _IDValid;
        }
        
        protected bool IsValidMessage(string message) {
            bool _MessageValid = true;
            // The limit counts UTF-16 code units, not encoded bytes. Empty text is accepted.
            if (((message == null) 
                        || ((message.Length < 0) 
                        || (message.Length > 256)))) {
                _MessageValid = false;
            }
            return _MessageValid;
        }
        
        public virtual event PropertyChangedEventHandler PropertyChanged;
        
        protected virtual void OnPropertyChanged(string name) {
            if (((this.PropertyChanged != null) 
                        && this._SendNotification)) {
                this.PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }
        
        [StructLayout(LayoutKind.Sequential, CharSet=CharSet.Auto, Pack=1)]
        private struct SSystemShutdown {
            
            // This should normally always be true, indicating that execution was allowed  If set to false
            // the message represents a failure where something was not allowed to occur.
            public bool SuccessStatus;
            
            // If the message represents a transaction, we can include an optional transaction
            // identifier here.  If a response is then generated, the transaction identifier is
            // expected be included in the response unmodified.  This allows for multiple concurrent
            // transactions with the same system with proper transaction tracking.
            public uint ID;
            
            // Constructs a message with an optional human readable display.  It is recommended
            // that systems use this message as a default for screen display, as it may change
            // in real time based on priorities.
            public string Message;
        }
    }
}
