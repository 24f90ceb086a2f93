namespace IxteLix {
    using System;
    using System.ComponentModel;
    using System.Runtime.InteropServices;
    
    /// <summary>
    /// Used to return the system to the default state while locked the physical lock.  The physical
    ///             Lock should be verified before making updates to the message.  This is an extra security
    ///             measure that is bypassed in testing.  It is expected that this command requires a physical
    ///             button press.  There may be a secure mode that allows a network operator to
    ///             remove that requirement. This is a Physically Locked method
    /// </summary>
    public class CSystemDefault : ISystemDefault, INotifyPropertyChanged {
        
        private CSystemDefault.SSystemDefault _SystemDefault;
        
        private bool _SendNotification = true;

        /// <summary>
        /// This should normally always be true, indicating that execution was allowed  If set to false
        ///                 the message represents a failure where something was not allowed to occur.
        /// </summary>
        public bool SuccessStatus {
            get {
                return this._SystemDefault.SuccessStatus;
            }
            set {
                bool v = value;
                if (this.IsValidSuccessStatus(v)) {
                    this._SystemDefault.SuccessStatus = v;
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
                return this._SystemDefault.ID;
            }
            set {
                uint v = value;
                // Larger values are clamped, not rejected: setting 4294967295 stores 4294967000.
                if ((v > 4294967000u)) {
                    v = 4294967000u;
                }
                if ((v < uint.MinValue)) {
                    v = uint.MinValue;
                }
                if (this.IsValidID(v)) {
                    this._SystemDefault.ID = v;
                    // Raised on every accepted set, even when the value did not change.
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
                return this._SystemDefault.Message;
            }
            set {
                string v = value;
                // A null or over-long message is ignored with no exception and no event, and the
                // old text stays.
                if (this.IsValidMessage(v)) {
                    this._SystemDefault.Message = v;
                    this.OnPropertyChanged("Message");
                }
            }
        }
        
        public CSystemDefault() {
            // Keeps Message non-null even if an override of the virtual SetDefaultValues leaves it
            // unset.
            this._SystemDefault.Message = string.Empty;
            this.SetDefaultValues();
        }
        
        /// <summary>
        /// Defaults are set first, then each value is copied through the setters. A null argument
        /// throws NullReferenceException.
        /// </summary>
        public CSystemDefault(CSystemDefault systemdefault) : 
                this() {
            this.SetValues(systemdefault);
        }
        
        ~CSystemDefault() {
        }
        
        public virtual void SetDefaultValues() {
            this.SuccessStatus = false;
            this.ID = ((uint)(0));
            this.Message = "";
        }
        
        public void SetValues(CSystemDefault systemdefault) {
            this.SuccessStatus = systemdefault.SuccessStatus;
            this.ID = systemdefault.ID;
            this.Message = systemdefault.Message;
        }
        
        /// <summary>
        /// Compares the stored fields directly. Message uses ordinal equality, and derived
        /// instances can match.
        /// </summary>
        public override bool Equals(object other) {
            if ((other is CSystemDefault)) {
                if ((this._SystemDefault.SuccessStatus != ((CSystemDefault)(other))._SystemDefault.SuccessStatus)) {
                    return false;
                }
                if ((this._SystemDefault.ID != ((CSystemDefault)(other))._SystemDefault.ID)) {
                    return false;
                }
                if ((this._SystemDefault.Message != ((CSystemDefault)(other))._SystemDefault.Message)) {
                    return false;
                }
                return true;
            }
            return false;
        }
        
        public override int GetHashCode() {
            return this._SystemDefault.SuccessStatus.GetHashCode();
        }
        
        public virtual bool IsValid() {
            return ((this.IsValidSuccessStatus(this._SystemDefault.SuccessStatus) && this.IsValidID(this._SystemDefault.ID)) 
                        && this.IsValidMessage(this._SystemDefault.Message));
        }
        
        public virtual C1Packet.SPacket GetPacketData() {
            C1Packet.SPacket _SystemDefaultPacket;
            // Type 14 must match the check in SetPacketData.
            C1Packet.InitPacket(out _SystemDefaultPacket, ((byte)(14)), ((byte)(3)));
            C1Packet.SPayload msgPayload = C1Packet.CreateStringPayload(this._SystemDefault.Message, 0);
            uint offset = 0;
            // The buffer holds one byte for the flag, four for the ID, then the string payload. A
            // payload length of 12 gives a 17-byte buffer.
            uint msgLength = (5 + msgPayload.Header.PayloadLength);
            _SystemDefaultPacket.Payload.Payload = new byte[((int)(msgLength))];
            BitConverter.GetBytes(this._SystemDefault.SuccessStatus).CopyTo(_SystemDefaultPacket.Payload.Payload, offset);
            offset = (offset + 1);
            BitConverter.GetBytes(this._SystemDefault.ID).CopyTo(_SystemDefaultPacket.Payload.Payload, offset);
            offset = (offset + 4);
            C1Packet.PayloadToByteArray(msgPayload).CopyTo(_SystemDefaultPacket.Payload.Payload, offset);
            offset = (offset + msgPayload.Header.PayloadLength);
            // Runs after every field has been written into the payload array.
            C1Packet.CalculatePacketLength(ref _SystemDefaultPacket);
            return _SystemDefaultPacket;
        }
        
        public virtual bool SetPacketData(C1Packet.SPacket packet) {
            bool _SystemDefaultValid = true;
            // Only payload type 14 is read, which is the type GetPacketData writes. Any other type
            // returns false and changes nothing.
            if ((packet.Payload.Header.PayloadType == 14)) {
                try {
                    uint offset = 0;
                    // Values go through the setters, so each one is validated and announced as it
                    // is read. If a later read throws, the fields read before it keep their new
                    // values.
                    this.SuccessStatus = BitConverter.ToBoolean(packet.Payload.Payload, ((int)(offset)));
                    offset = (offset + 1);
                    // Bytes 1 to 4 hold the ID in the machine's byte order, which is the order
                    // BitConverter uses.
                    this.ID = BitConverter.ToUInt32(packet.Payload.Payload, ((int)(offset)));
                    offset = (offset + 4);
                    // The string payload begins at byte 5, and the call moves offset past it.
                    C1Packet.SPayload msgPayload = C1Packet.ByteArrayToPayload(packet.Payload.Payload, ref offset);
                    // Text is decoded as UTF-8. Text over 256 characters is dropped by the setter
                    // and the old message stays, yet the method still returns true.
                    this.Message = System.Text.Encoding.UTF8.GetString(msgPayload.Payload);
                }
                catch  {
                    _SystemDefaultValid = false;
                }
            }
            else {
                _SystemDefaultValid = false;
            }
            return _SystemDefaultValid;
        }
        
        protected bool IsValidSuccessStatus(bool successstatus) {
            bool _DeviceReadyStatusValid = true;
            return _DeviceReadyStatusValid;
        }
        
        protected bool IsValidID(uint id) {
            // Accepted IDs run from 0 to 4294967000 inclusive, the same cap the setter clamps to.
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
            // Length counts UTF-16 code units, not encoded bytes. Empty text is valid.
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
        private struct SSystemDefault {
            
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
