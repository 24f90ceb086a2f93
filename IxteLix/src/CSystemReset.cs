namespace IxteLix {
    using System;
    using System.ComponentModel;
    using System.Runtime.InteropServices;
    
    /// <summary>
    /// Used to reset the system after it has been broken.  For instances of internal control wiring
    ///             the command recovers the system from that error.  For networked conditions the
    ///             system will restart its connections.  If hardware is physically connected to it, the system
    ///             should be returned to an initial state with new hardware connected. This is an Unlocked
    ///             method
    /// </summary>
    public class CSystemReset : ISystemReset, INotifyPropertyChanged {
        
        private CSystemReset.SSystemReset _SystemReset;
        
        private bool _SendNotification = true;

        /// <summary>
        /// This should normally always be true, indicating that execution was allowed  If set to false
        ///                 the message represents a failure where something was not allowed to occur.
        /// </summary>
        public bool SuccessStatus {
            get {
                return this._SystemReset.SuccessStatus;
            }
            set {
                bool v = value;
                if (this.IsValidSuccessStatus(v)) {
                    this._SystemReset.SuccessStatus = v;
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
                return this._SystemReset.ID;
            }
            set {
                uint v = value;
                // Values over the cap are clamped rather than refused: 4294967295 becomes
                // 4294967000.
                if ((v > 4294967000u)) {
                    v = 4294967000u;
                }
                if ((v < uint.MinValue)) {
                    v = uint.MinValue;
                }
                if (this.IsValidID(v)) {
                    this._SystemReset.ID = v;
                    // Fires for each accepted set, including one that repeats the current value.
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
                return this._SystemReset.Message;
            }
            set {
                string v = value;
                // Null or text over 256 characters is ignored silently. No event is raised and the
                // current text is kept.
                if (this.IsValidMessage(v)) {
                    this._SystemReset.Message = v;
                    this.OnPropertyChanged("Message");
                }
            }
        }
        
        public CSystemReset() {
            // Guarantees a non-null Message even when an override of the virtual SetDefaultValues
            // does not set it.
            this._SystemReset.Message = string.Empty;
            this.SetDefaultValues();
        }
        
        /// <summary>
        /// The default constructor runs first, then the values are copied through the setters.
        /// Passing null throws NullReferenceException.
        /// </summary>
        public CSystemReset(CSystemReset systemreset) : 
                this() {
            this.SetValues(systemreset);
        }
        
        ~CSystemReset() {
        }
        
        public virtual void SetDefaultValues() {
            this.SuccessStatus = false;
            this.ID = ((uint)(0));
            this.Message = "";
        }
        
        public void SetValues(CSystemReset systemreset) {
            this.SuccessStatus = systemreset.SuccessStatus;
            this.ID = systemreset.ID;
            this.Message = systemreset.Message;
        }
        
        /// <summary>
        /// Compares stored fields. Message is compared ordinally, and an instance of a derived type
        /// can be equal.
        /// </summary>
        public override bool Equals(object other) {
            if ((other is CSystemReset)) {
                if ((this._SystemReset.SuccessStatus != ((CSystemReset)(other))._SystemReset.SuccessStatus)) {
                    return false;
                }
                if ((this._SystemReset.ID != ((CSystemReset)(other))._SystemReset.ID)) {
                    return false;
                }
                if ((this._SystemReset.Message != ((CSystemReset)(other))._SystemReset.Message)) {
                    return false;
                }
                return true;
            }
            return false;
        }
        
        public override int GetHashCode() {
            return this._SystemReset.SuccessStatus.GetHashCode();
        }
        
        public virtual bool IsValid() {
            return ((this.IsValidSuccessStatus(this._SystemReset.SuccessStatus) && this.IsValidID(this._SystemReset.ID)) 
                        && this.IsValidMessage(this._SystemReset.Message));
        }
        
        public virtual C1Packet.SPacket GetPacketData() {
            C1Packet.SPacket _SystemResetPacket;
            // Type 5 has to agree with the check in SetPacketData.
            C1Packet.InitPacket(out _SystemResetPacket, ((byte)(5)), ((byte)(3)));
            C1Packet.SPayload msgPayload = C1Packet.CreateStringPayload(this._SystemReset.Message, 0);
            uint offset = 0;
            // The layout is the flag byte, four ID bytes, then the string payload. With a payload
            // length of 20 the buffer is 25 bytes.
            uint msgLength = (5 + msgPayload.Header.PayloadLength);
            _SystemResetPacket.Payload.Payload = new byte[((int)(msgLength))];
            BitConverter.GetBytes(this._SystemReset.SuccessStatus).CopyTo(_SystemResetPacket.Payload.Payload, offset);
            offset = (offset + 1);
            BitConverter.GetBytes(this._SystemReset.ID).CopyTo(_SystemResetPacket.Payload.Payload, offset);
            offset = (offset + 4);
            C1Packet.PayloadToByteArray(msgPayload).CopyTo(_SystemResetPacket.Payload.Payload, offset);
            offset = (offset + msgPayload.Header.PayloadLength);
            // Called once the whole payload array has been written.
            C1Packet.CalculatePacketLength(ref _SystemResetPacket);
            return _SystemResetPacket;
        }
        
        public virtual bool SetPacketData(C1Packet.SPacket packet) {
            bool _SystemResetValid = true;
            // Only payload type 5, matching GetPacketData, is decoded. Any other type returns
            // false with no field touched.
            if ((packet.Payload.Header.PayloadType == 5)) {
                try {
                    uint offset = 0;
                    // Each value is assigned through its setter, so it is checked and listeners
                    // are told at once. When a later read throws, the earlier fields stay changed.
                    this.SuccessStatus = BitConverter.ToBoolean(packet.Payload.Payload, ((int)(offset)));
                    offset = (offset + 1);
                    // The ID occupies bytes 1 to 4 in BitConverter's machine byte order.
                    this.ID = BitConverter.ToUInt32(packet.Payload.Payload, ((int)(offset)));
                    offset = (offset + 4);
                    // The string payload starts at byte 5, and offset is advanced past it.
                    C1Packet.SPayload msgPayload = C1Packet.ByteArrayToPayload(packet.Payload.Payload, ref offset);
                    // The bytes are read as UTF-8. A result longer than 256 characters is refused
                    // by the setter and the previous message is kept, but the return value is
                    // still true.
                    this.Message = System.Text.Encoding.UTF8.GetString(msgPayload.Payload);
                }
                catch  {
                    _SystemResetValid = false;
                }
            }
            else {
                _SystemResetValid = false;
            }
            return _SystemResetValid;
        }
        
        protected bool IsValidSuccessStatus(bool successstatus) {
            bool _DeviceReadyStatusValid = true;
            return _DeviceReadyStatusValid;
        }
        
        protected bool IsValidID(uint id) {
            // Valid IDs are 0 through 4294967000, the bound the setter clamps to.
            bool _IDValid = true;
            if (((id < uint.MinValue) 
                        || (id > 4294967000u))) {
                _IDValid = false;
            }
            else {
                if ((((id % 1) != 0) 
                            && (id != 4294967000u))) {
                    _IDValid = false;
                }
            }
            return _IDValid;
        }
        
        protected bool IsValidMessage(string message) {
            bool _MessageValid = true;
            // Length is in UTF-16 code units, not bytes on the wire. An empty string passes.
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
        private struct SSystemReset {
            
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
