/*
 * Holds the fields of one matrix command for a Roomer and converts them to and from a C1Packet
 * payload. Scalar fields live in a private struct, while a CCrosspoint and a CLocationID are kept
 * as separate objects. Each scalar setter clamps numeric input, runs the matching IsValid check,
 * and only then stores the value and raises PropertyChanged. A rejected value leaves the old one
 * in place. GetPacketData writes the fields in a fixed order and SetPacketData reads them back in
 * that same order, so the two must change together.
 */
namespace IxteLix
{
    /// <summary>
    ///
    /// This is a class for holding the matrix commands sent to a Roomer.
    /// 
    /// NOTE:
    ///     If property values are set which are outside the bound defined in protocol, the
    ///     value is limited to the nearest valid value. 
    /// 
    /// </summary>
    public class CMatrixCmd : IMatrixCmd, System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// Groups the scalar state of the command. The layout attribute matters only if the struct
        /// is marshaled, because GetPacketData and SetPacketData encode each field by hand with
        /// BitConverter and do not rely on this layout.
        /// </summary>
        [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 1, CharSet = System.Runtime.InteropServices.CharSet.Auto)]
        private struct SMatrixCmd
        {
            public bool SuccessStatus;
            public uint ID;
            public bool Query;
            public bool UseAttenuation;
            /// <summary>
            /// Message and the two group names are strings, so as struct fields they start out null
            /// until the constructor assigns them.
            /// </summary>
            public string Message;
            public string InputGroupName;
            public string OutputGroupName;
            public uint InputGroupID;
            public ushort InputGroupType;
            public uint OutputGroupID;
            public ushort OutputGroupType;
        }

        /// <summary>
        /// Being a struct, this field is stored inline and starts with every member at its default
        /// value of false, zero or null.
        /// </summary>
        private SMatrixCmd _MatrixCmd;
        /// <summary>
        /// SetValues replaces this object with a new one. A reference handed to the Crosspoint
        /// setter is stored as is, so later changes to that object show up here too.
        /// </summary>
        private CCrosspoint _Crosspoint = new CCrosspoint();
        private CLocationID _LocationID = new CLocationID();

        /// <summary>
        /// Gates OnPropertyChanged, which raises no PropertyChanged event while this is false.
        /// </summary>
        private bool _SendNotification = true;

        public CMatrixCmd()
        {
            // Assigning empty strings first means the string getters never return null, even
            // before SetDefaultValues runs.
            _MatrixCmd.Message = string.Empty;
            _MatrixCmd.InputGroupName = string.Empty;
            _MatrixCmd.OutputGroupName = string.Empty;
            // SetDefaultValues is virtual, so an override in a derived class runs here, before
            // that class's own constructor body.
            SetDefaultValues();
        }

        public CMatrixCmd(CMatrixCmd matrixcmd)
            : this()
        {
            // The this() call has already applied the defaults. SetValues then overwrites them
            // through the property setters, so each copied value is clamped and validated again. A
            // null matrixcmd throws NullReferenceException.
            SetValues(matrixcmd);
        }
        ~CMatrixCmd() { }

        public bool SuccessStatus
        {
            get { return _MatrixCmd.SuccessStatus; }
            set
            {
                bool val = value;

                // IsValidSuccessStatus accepts both values, so this setter always stores the value
                // and notifies.
                if (IsValidSuccessStatus(val))
                {
                    _MatrixCmd.SuccessStatus = val;
                    // PropertyChanged is raised even when the new value equals the old one, since
                    // no comparison is made.
                    OnPropertyChanged("SuccessStatus");
                }
            }
        }

        public uint ID
        {
            get { return _MatrixCmd.ID; }
            set
            {
                uint val = value;
                // Values above 0xFFFFFED8 are clamped to it, so setting 0xFFFFFFFF stores
                // 0xFFFFFED8. IsValidID then accepts any clamped value, so this setter never
                // rejects input.
                if (val > 0xFFFFFED8) { val = 0xFFFFFED8; }
                if (val < 0x00000000) { val = 0x00000000; }

                if (IsValidID(val))
                {
                    _MatrixCmd.ID = val;
                    OnPropertyChanged("ID");
                }
            }
        }

        public bool Query
        {
            get { return _MatrixCmd.Query; }
            set
            {
                bool val = value;

                if (IsValidQuery(val))
                {
                    _MatrixCmd.Query = val;
                    OnPropertyChanged("Query");
                }
            }
        }

        public bool UseAttenuation
        {
            get { return _MatrixCmd.UseAttenuation; }
            set
            {
                bool val = value;

                if (IsValidUseAttenuation(val))
                {
                    _MatrixCmd.UseAttenuation = val;
                    OnPropertyChanged("UseAttenuation");
                }
            }
        }

        public string Message
        {
            get { return _MatrixCmd.Message; }
            set
            {
                string val = value;

                // A null string or one longer than 256 characters is not truncated. It fails
                // IsValidMessage, and the setter silently keeps the previous text and raises no
                // event.
                if (IsValidMessage(val))
                {
                    _MatrixCmd.Message = val;
                    OnPropertyChanged("Message");
                }
            }
        }

        public string InputGroupName
        {
            get { return _MatrixCmd.InputGroupName; }
            set
            {
                string val = value;

                // Same rule as Message: null or more than 256 characters leaves the old name in
                // place.
                if (IsValidInputGroupName(val))
                {
                    _MatrixCmd.InputGroupName = val;
                    OnPropertyChanged("InputGroupName");
                }
            }
        }

        public string OutputGroupName
        {
            get { return _MatrixCmd.OutputGroupName; }
            set
            {
                string val = value;

                // Same rule as Message: null or more than 256 characters leaves the old name in
                // place.
                if (IsValidOutputGroupName(val))
                {
                    _MatrixCmd.OutputGroupName = val;
                    OnPropertyChanged("OutputGroupName");
                }
            }
        }

        public uint InputGroupID
        {
            get { return _MatrixCmd.InputGroupID; }
            set
            {
                uint val = value;
                // Clamped to 0xFFFFFED8 like ID, so for example 0xFFFFFF00 is stored as
                // 0xFFFFFED8.
                if (val > 0xFFFFFED8) { val = 0xFFFFFED8; }
                if (val < 0x00000000) { val = 0x00000000; }

                if (IsValidInputGroupID(val))
                {
                    _MatrixCmd.InputGroupID = val;
                    OnPropertyChanged("InputGroupID");
                }
            }
        }

        public ushort InputGroupType
        {
            get { return _MatrixCmd.InputGroupType; }
            set
            {
                ushort val = value;
                // The clamp to 0xFFFF and IsValidInputGroupType let every ushort through, so any
                // value is stored.
                if (val > 0xFFFF) { val = 0xFFFF; }
                if (val < 0x0000) { val = 0x0000; }

                if (IsValidInputGroupType(val))
                {
                    _MatrixCmd.InputGroupType = val;
                    OnPropertyChanged("InputGroupType");
                }
            }
        }

        public uint OutputGroupID
        {
            get { return _MatrixCmd.OutputGroupID; }
            set
            {
                uint val = value;
                // Clamped to 0xFFFFFED8 like ID and InputGroupID.
                if (val > 0xFFFFFED8) { val = 0xFFFFFED8; }
                if (val < 0x00000000) { val = 0x00000000; }

                if (IsValidOutputGroupID(val))
                {
                    _MatrixCmd.OutputGroupID = val;
                    OnPropertyChanged("OutputGroupID");
                }
            }
        }

        public ushort OutputGroupType
        {
            get { return _MatrixCmd.OutputGroupType; }
            set
            {
                ushort val = value;
                // As with InputGroupType, every ushort value is stored.
                if (val > 0xFFFF) { val = 0xFFFF; }
                if (val < 0x0000) { val = 0x0000; }

                if (IsValidOutputGroupType(val))
                {
                    _MatrixCmd.OutputGroupType = val;
                    OnPropertyChanged("OutputGroupType");
                }
            }
        }

        /// <summary>
        /// Unlike the scalar properties, Crosspoint and LocationID have no validation and raise no
        /// PropertyChanged. They must not be null, because SetDefaultValues, Equals and
        /// GetPacketData call members on them.
        /// </summary>
        public CCrosspoint Crosspoint
        {
            get { return _Crosspoint; }
            set { _Crosspoint = value; }
        }

        public CLocationID LocationID
        {
            get { return _LocationID; }
            set { _LocationID = value; }
        }

        /// <summary>
        /// Sets the default values for the CMatrixCmd class.
        /// </summary>  
        public virtual void SetDefaultValues()
        {

            // Each assignment goes through its setter, so defaults are validated and raise
            // PropertyChanged just like caller-supplied values.
            SuccessStatus = false;
            ID = 0;
            Query = false;
            // UseAttenuation is the only scalar flag that defaults to true.
            UseAttenuation = true;
            Message = "";
            InputGroupName = "";
            OutputGroupName = "";
            InputGroupID = 0;
            InputGroupType = 0;
            OutputGroupID = 0;
            OutputGroupType = 0;
            Crosspoint.SetDefaultValues();
            // Crosspoint.ID is set after Crosspoint.SetDefaultValues so that the reset does not
            // overwrite it. A default command therefore has Crosspoint.ID 1 rather than the
            // crosspoint's own default.
            Crosspoint.ID = 1;
            LocationID.SetDefaultValues();
        }

        /// <summary>
        /// Sets all values of the MatrixCmd from another instance of a MatrixCmd
        /// </summary> 
        /// <param name="matrixcmd"> The CMatrixCmd instance from which to copy the data. </param>        
        public void SetValues(CMatrixCmd matrixcmd)
        {
            // Every scalar field is copied through its setter. The source's values already passed
            // validation, so each is accepted and raises one PropertyChanged.
            SuccessStatus = matrixcmd.SuccessStatus;
            ID = matrixcmd.ID;
            Query = matrixcmd.Query;
            UseAttenuation = matrixcmd.UseAttenuation;
            Message = matrixcmd.Message;
            InputGroupName = matrixcmd.InputGroupName;
            OutputGroupName = matrixcmd.OutputGroupName;
            InputGroupID = matrixcmd.InputGroupID;
            InputGroupType = matrixcmd.InputGroupType;
            OutputGroupID = matrixcmd.OutputGroupID;
            OutputGroupType = matrixcmd.OutputGroupType;
            // New CCrosspoint and CLocationID objects are built from the source's, so this
            // instance does not hold the source's references. These two assignments raise no
            // event.
            Crosspoint = new CCrosspoint(matrixcmd.Crosspoint);
            LocationID = new CLocationID(matrixcmd.LocationID);
        }

        /// <summary>
        /// Overridden for comparing the equality of CMatrixCmd instances.
        /// </summary>  
        /// <param name="other"> The right hand side operand. </param>
        /// <returns> True if the instances are equal, otherwise false. </returns>    
        public override bool Equals(object other)
        {
            // Any CMatrixCmd, including a derived type, can compare equal. Strings compare by
            // value with ==, and the nested objects compare through their own Equals. A null other
            // fails the is test and gives false.
            return other is CMatrixCmd
                && _MatrixCmd.SuccessStatus == ((CMatrixCmd)other)._MatrixCmd.SuccessStatus
                && _MatrixCmd.ID == ((CMatrixCmd)other)._MatrixCmd.ID
                && _MatrixCmd.Query == ((CMatrixCmd)other)._MatrixCmd.Query
                && _MatrixCmd.UseAttenuation == ((CMatrixCmd)other)._MatrixCmd.UseAttenuation
                && _MatrixCmd.Message == ((CMatrixCmd)other)._MatrixCmd.Message
                && _MatrixCmd.InputGroupName == ((CMatrixCmd)other)._MatrixCmd.InputGroupName
                && _MatrixCmd.OutputGroupName == ((CMatrixCmd)other)._MatrixCmd.OutputGroupName
                && _MatrixCmd.InputGroupID == ((CMatrixCmd)other)._MatrixCmd.InputGroupID
                && _MatrixCmd.InputGroupType == ((CMatrixCmd)other)._MatrixCmd.InputGroupType
                && _MatrixCmd.OutputGroupID == ((CMatrixCmd)other)._MatrixCmd.OutputGroupID
                && _MatrixCmd.OutputGroupType == ((CMatrixCmd)other)._MatrixCmd.OutputGroupType
                && _Crosspoint.Equals((object)((CMatrixCmd)other)._Crosspoint)
                && _LocationID.Equals((object)((CMatrixCmd)other)._LocationID);
        }

        public override int GetHashCode()
        {
            // Only ID feeds the hash. Equal instances always have equal IDs, so the
            // Equals/GetHashCode contract holds, while commands that differ only in other fields
            // share a hash.
            return _MatrixCmd.ID.GetHashCode();
        }

        /// <summary>
        /// Determines if the properties of MatrixCmd are set to valid values.
        /// </summary>  
        /// <returns> True if every property check of MatrixCmd succeeds, 
        ///           otherwise false. </returns>
        public virtual bool IsValid()
        {
            // Checks run in field order and stop at the first failure. Crosspoint and LocationID
            // are not checked here.
            return (IsValidSuccessStatus(_MatrixCmd.SuccessStatus)
                     && IsValidID(_MatrixCmd.ID)
                     && IsValidQuery(_MatrixCmd.Query)
                     && IsValidUseAttenuation(_MatrixCmd.UseAttenuation)
                     && IsValidMessage(_MatrixCmd.Message)
                     && IsValidInputGroupName(_MatrixCmd.InputGroupName)
                     && IsValidOutputGroupName(_MatrixCmd.OutputGroupName)
                     && IsValidInputGroupID(_MatrixCmd.InputGroupID)
                     && IsValidInputGroupType(_MatrixCmd.InputGroupType)
                     && IsValidOutputGroupID(_MatrixCmd.OutputGroupID)
                     && IsValidOutputGroupType(_MatrixCmd.OutputGroupType));

        }

        /// <summary>
        /// Packs a SPacket representation of the class properties for sending 
        /// as packet.
        /// </summary>  
        /// <returns> The packed packet object. </returns>  
        public virtual C1Packet.SPacket GetPacketData()
        {
            C1Packet.SPacket packet;
            // 15 is the payload type that SetPacketData requires before it will decode, so the two
            // values must stay in step.
            C1Packet.InitPacket(out packet, 15, 3);

            // The three strings, the crosspoint and the location are each built as nested payloads
            // first, because their encoded lengths are needed to size the buffer.
            C1Packet.SPayload messagepayload = C1Packet.CreateStringPayload(_MatrixCmd.Message);
            C1Packet.SPayload inputgroupnamepayload = C1Packet.CreateStringPayload(_MatrixCmd.InputGroupName);
            C1Packet.SPayload outputgroupnamepayload = C1Packet.CreateStringPayload(_MatrixCmd.OutputGroupName);
            C1Packet.SPayload crosspointpayload;
            _Crosspoint.GetPayloadData(out crosspointpayload);
            C1Packet.SPayload locationidpayload;
            _LocationID.GetPayloadData(out locationidpayload);

            uint payloadstart = 0;
            // The fixed-size fields total 19 bytes: three bools at 1 byte, three uints at 4 and
            // two ushorts at 2. The five nested payloads add their PayloadLength values, so if
            // each were 10 the buffer would be 19 + 50 = 69 bytes.
            uint payloadlength = sizeof(bool) + sizeof(uint) + sizeof(bool) +
                sizeof(bool) + messagepayload.Header.PayloadLength + inputgroupnamepayload.Header.PayloadLength +
                outputgroupnamepayload.Header.PayloadLength + sizeof(uint) + sizeof(ushort) + sizeof(uint) +
                sizeof(ushort) + crosspointpayload.Header.PayloadLength + locationidpayload.Header.PayloadLength;

            packet.Payload.Payload = new byte[payloadlength];

            // BitConverter writes in the host's byte order and a bool as one byte. The offsets
            // therefore run SuccessStatus at 0, ID at 1, Query at 5, UseAttenuation at 6, and the
            // message payload from 7.
            System.BitConverter.GetBytes(_MatrixCmd.SuccessStatus).CopyTo(packet.Payload.Payload, payloadstart);
            payloadstart += sizeof(bool);

            System.BitConverter.GetBytes(_MatrixCmd.ID).CopyTo(packet.Payload.Payload, payloadstart);
            payloadstart += sizeof(uint);

            System.BitConverter.GetBytes(_MatrixCmd.Query).CopyTo(packet.Payload.Payload, payloadstart);
            payloadstart += sizeof(bool);

            System.BitConverter.GetBytes(_MatrixCmd.UseAttenuation).CopyTo(packet.Payload.Payload, payloadstart);
            payloadstart += sizeof(bool);

            // Each nested payload is copied whole, and the offset moves by its
            // Header.PayloadLength, the same amount counted when sizing the buffer.
            C1Packet.PayloadToByteArray(messagepayload).CopyTo(packet.Payload.Payload, payloadstart);
            payloadstart += messagepayload.Header.PayloadLength;

            C1Packet.PayloadToByteArray(inputgroupnamepayload).CopyTo(packet.Payload.Payload, payloadstart);
            payloadstart += inputgroupnamepayload.Header.PayloadLength;

            C1Packet.PayloadToByteArray(outputgroupnamepayload).CopyTo(packet.Payload.Payload, payloadstart);
            payloadstart += outputgroupnamepayload.Header.PayloadLength;

            // After the three strings come the group IDs and types, each ID 4 bytes and each type
            // 2 bytes, matching the read order in SetPacketData.
            System.BitConverter.GetBytes(_MatrixCmd.InputGroupID).CopyTo(packet.Payload.Payload, payloadstart);
            payloadstart += sizeof(uint);

            System.BitConverter.GetBytes(_MatrixCmd.InputGroupType).CopyTo(packet.Payload.Payload, payloadstart);
            payloadstart += sizeof(ushort);

            System.BitConverter.GetBytes(_MatrixCmd.OutputGroupID).CopyTo(packet.Payload.Payload, payloadstart);
            payloadstart += sizeof(uint);

            System.BitConverter.GetBytes(_MatrixCmd.OutputGroupType).CopyTo(packet.Payload.Payload, payloadstart);
            payloadstart += sizeof(ushort);

            C1Packet.PayloadToByteArray(crosspointpayload).CopyTo(packet.Payload.Payload, payloadstart);
            payloadstart += crosspointpayload.Header.PayloadLength;

            C1Packet.PayloadToByteArray(locationidpayload).CopyTo(packet.Payload.Payload, payloadstart);
            payloadstart += locationidpayload.Header.PayloadLength;

            // Called last, once the payload array is fully written, so the length it computes
            // covers the filled buffer.
            C1Packet.CalculatePacketLength(ref packet);

            return packet;
        }

        /// <summary>
        /// Upacks the information in the provided packet and inserts
        /// the information in the class properties.
        /// </summary>
        /// <param name="packet"> The packet whos data should be inserted into 
        ///                       the object. </param>
        /// <returns> True if all values were unpacked successfully otherwise 
        ///           false. </returns> 
        public virtual bool SetPacketData(C1Packet.SPacket packet)
        {
            bool success = true;

            // A packet whose payload type is not 15 is rejected without touching any property.
            if (packet.Payload.Header.PayloadType == 15)
            {
                // Any exception while decoding, such as reading past the end of a short buffer,
                // becomes a false result. Properties assigned before the failure keep their new
                // values, so a failed call can leave the object partly updated.
                try
                {
                    uint payloadstart = 0;

                    // Values are read back through the setters, so decoded numbers are clamped and
                    // validated, and each accepted field raises PropertyChanged.
                    SuccessStatus = System.BitConverter.ToBoolean(packet.Payload.Payload, (int)payloadstart);
                    payloadstart += sizeof(bool);

                    ID = System.BitConverter.ToUInt32(packet.Payload.Payload, (int)payloadstart);
                    payloadstart += sizeof(uint);

                    Query = System.BitConverter.ToBoolean(packet.Payload.Payload, (int)payloadstart);
                    payloadstart += sizeof(bool);

                    UseAttenuation = System.BitConverter.ToBoolean(packet.Payload.Payload, (int)payloadstart);
                    payloadstart += sizeof(bool);

                    // ByteArrayToPayload takes payloadstart by ref, and the code relies on it to
                    // move the offset past the nested payload, which is why no explicit increment
                    // follows.
                    C1Packet.SPayload messagepayload = C1Packet.ByteArrayToPayload(packet.Payload.Payload, ref payloadstart);
                    // The string bytes are decoded as UTF-8. A decoded string longer than 256
                    // characters fails validation and leaves Message unchanged while decoding
                    // continues.
                    Message = System.Text.Encoding.UTF8.GetString(messagepayload.Payload);

                    C1Packet.SPayload inputgroupnamepayload = C1Packet.ByteArrayToPayload(packet.Payload.Payload, ref payloadstart);
                    InputGroupName = System.Text.Encoding.UTF8.GetString(inputgroupnamepayload.Payload);

                    C1Packet.SPayload outputgroupnamepayload = C1Packet.ByteArrayToPayload(packet.Payload.Payload, ref payloadstart);
                    OutputGroupName = System.Text.Encoding.UTF8.GetString(outputgroupnamepayload.Payload);

                    InputGroupID = System.BitConverter.ToUInt32(packet.Payload.Payload, (int)payloadstart);
                    payloadstart += sizeof(uint);

                    InputGroupType = System.BitConverter.ToUInt16(packet.Payload.Payload, (int)payloadstart);
                    payloadstart += sizeof(ushort);

                    OutputGroupID = System.BitConverter.ToUInt32(packet.Payload.Payload, (int)payloadstart);
                    payloadstart += sizeof(uint);

                    OutputGroupType = System.BitConverter.ToUInt16(packet.Payload.Payload, (int)payloadstart);
                    payloadstart += sizeof(ushort);

                    C1Packet.SPayload crosspointpayload = C1Packet.ByteArrayToPayload(packet.Payload.Payload, ref payloadstart);
                    // The nested objects decode themselves in place from their payloads. Any
                    // exception they throw also lands in the catch below.
                    Crosspoint.SetPayloadData(crosspointpayload, false, true);

                    C1Packet.SPayload locationpayload = C1Packet.ByteArrayToPayload(packet.Payload.Payload, ref payloadstart);
                    LocationID.SetPayloadData(locationpayload, false, true);
                }
                catch
                {
                    success = false;
                }
            }
            else
            {
                success = false;
            }

            return success;
        }

        /// <summary>
        /// Every bool is accepted.
        /// </summary>
        protected bool IsValidSuccessStatus(bool successstatus)
        {
            return true;
        }

        /// <summary>
        /// Accepts 0 through 0xFFFFFED8 inclusive, the same bound the ID setter clamps to.
        /// </summary>
        protected bool IsValidID(uint id)
        {
            bool success = true;
            if (id < 0x00000000 || id > 0xFFFFFED8) { success = false; }
            else if (id % 1 != 0 && id != 0xFFFFFED8) { success = false; }

            return success;
        }

        protected bool IsValidQuery(bool query)
        {
            return true;
        }

        protected bool IsValidUseAttenuation(bool useattenuation)
        {
            return true;
        }

        /// <summary>
        /// Rejects null and strings longer than 0x100 (256) characters, while the empty string is
        /// valid. Length counts UTF-16 code units, not encoded bytes.
        /// </summary>
        protected bool IsValidMessage(string message)
        {
            bool success = true;
            if (message == null || message.Length < 0x00 || message.Length > 0x100) { success = false; }

            return success;
        }

        protected bool IsValidInputGroupName(string inputgroupname)
        {
            bool success = true;
            if (inputgroupname == null || inputgroupname.Length < 0x00 || inputgroupname.Length > 0x100) { success = false; }

            return success;
        }

        protected bool IsValidOutputGroupName(string outputgroupname)
        {
            bool success = true;
            if (outputgroupname == null || outputgroupname.Length < 0x00 || outputgroupname.Length > 0x100) { success = false; }

            return success;
        }

        /// <summary>
        /// Same inclusive range as IsValidID, matching the InputGroupID setter's clamp.
        /// </summary>
        protected bool IsValidInputGroupID(uint inputgroupid)
        {
            bool success = true;
            if (inputgroupid < 0x00000000 || inputgroupid > 0xFFFFFED8) { success = false; }
            else if (inputgroupid % 1 != 0 && inputgroupid != 0xFFFFFED8) { success = false; }

            return success;
        }

        /// <summary>
        /// Accepts every ushort value, so the check passes for any stored type.
        /// </summary>
        protected bool IsValidInputGroupType(ushort inputgrouptype)
        {
            bool success = true;
            if (inputgrouptype < 0x0000 || inputgrouptype > 0xFFFF) { success = false; }
            else if (inputgrouptype % 1 != 0 && inputgrouptype != 0xFFFF) { success = false; }

            return success;
        }

        /// <summary>
        /// Same inclusive range as IsValidID, matching the OutputGroupID setter's clamp.
        /// </summary>
        protected bool IsValidOutputGroupID(uint outputgroupid)
        {
            bool success = true;
            if (outputgroupid < 0x00000000 || outputgroupid > 0xFFFFFED8) { success = false; }
            else if (outputgroupid % 1 != 0 && outputgroupid != 0xFFFFFED8) { success = false; }

            return success;
        }

        protected bool IsValidOutputGroupType(ushort outputgrouptype)
        {
            bool success = true;
            if (outputgrouptype < 0x0000 || outputgrouptype > 0xFFFF) { success = false; }
            else if (outputgrouptype % 1 != 0 && outputgrouptype != 0xFFFF) { success = false; }

            return success;
        }

        /// <summary>
        /// Delegates to the stored crosspoint's own Equals, so the result depends on how
        /// CCrosspoint defines equality.
        /// </summary>
        public bool CrosspointEquals(CCrosspoint other)
        {
            return _Crosspoint.Equals((object)other);
        }

        /// <summary>
        /// Delegates to the stored location's own Equals, as in CrosspointEquals.
        /// </summary>
        public bool LocationIDEquals(CLocationID other)
        {
            return _LocationID.Equals((object)other);
        }

        public virtual event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Passes this instance as the sender and the literal property name given by each setter,
        /// so listeners must match those exact names.
        /// </summary>
        protected virtual void OnPropertyChanged(string name)
        {
            // For performance enhancement we also check internally for
            // run-time enabling/disabling of events
            if (PropertyChanged != null && _SendNotification == true)
                PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(name));
        }
    }
}
