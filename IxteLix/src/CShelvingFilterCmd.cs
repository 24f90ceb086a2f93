using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Text;

namespace IxteLix
{
    /// <summary>
    /// Sets or queries a shelving filter: Frequency in hertz (20 to 20000), FilterGain in decibels
    /// (-15 to 15), and Enable. Setters clamp to these ranges, then keep a value only if its check
    /// passes. Otherwise the old value stays and no PropertyChanged is raised.
    /// </summary>
    public class CShelvingFilterCmd : IShelvingFilterCmd, INotifyPropertyChanged
    {
        //The 'Short Description' variables and structure
        #region Property Variables
        private CShelvingFilterCmd.SShelvingFilterCmd _ShelvingFilterCmd;

        //The 'Long Description' variables and structure
        private CLocationID _LocationID = new CLocationID();

        //Notification
        private bool _SendNotification = true;
        #endregion


        //The 'Shell' of the Shelvingfiltercmd class
        #region Instantiation

        /// <summary>
        /// Instantiate an instance of the Shelvingfiltercmd class
        /// </summary>
        public CShelvingFilterCmd()
        {
            // Filled before the virtual SetDefaultValues runs, so the strings are empty rather
            // than null meanwhile.
            _ShelvingFilterCmd.Message = String.Empty;
            _ShelvingFilterCmd.GroupName = String.Empty;

            //Set defaults.
            SetDefaultValues();
        }


        /// <summary>
        /// Instantiate an instance of the Shelvingfiltercmd class and set to
        /// the same values as shelvingfiltercmd.
        /// </summary>
        public CShelvingFilterCmd(CShelvingFilterCmd shelvingfiltercmd)
            : this()
        {
            //Set the current instance to the same values as 
            //shelvingfiltercmd.
            SetValues(shelvingfiltercmd);
        }

        /// <summary>
        /// Class destructor.
        /// </summary>
        ~CShelvingFilterCmd()
        {
        }
        #endregion


        // The public 'Short Description' Properties.
        #region Properties

        /// <summary>
        /// When shelving filter gain is set to zero, this is the frequency in Hertz of the filter effect.
        /// Read/Write
        /// </summary>
        public decimal Frequency
        {
            get
            {
                return _ShelvingFilterCmd.Frequency;
            }
            set
            {
                // Clamped to 20.00..20000.00; new decimal(2000000, 0, 0, false, 2) is 20000.00 at
                // scale 2. Within range only whole hundredths pass IsValidFrequency. So 25000
                // becomes 20000.00 and 5 becomes 20.00, while 1000.005 is dropped and the old
                // value kept.
                decimal Frequency = (decimal)value;
                //Limit to Max.
                if (Frequency > new decimal(2000000, 0, 0, false, 2))
                {
                    Frequency = new decimal(2000000, 0, 0, false, 2);
                }

                //Limit to Min.
                if (Frequency < new decimal(2000, 0, 0, false, 2))
                {
                    Frequency = new decimal(2000, 0, 0, false, 2);
                }

                if (IsValidFrequency(Frequency))
                {
                    _ShelvingFilterCmd.Frequency = Frequency;
                    OnPropertyChanged("Frequency");
                }
            }
        }

        /// <summary>
        /// The intended filter gain, in Decibels.  May be positive or negative.
        /// Read/Write
        /// </summary>
        public decimal FilterGain
        {
            get
            {
                return _ShelvingFilterCmd.FilterGain;
            }
            set
            {
                // Clamped to -15.00..15.00, so 20 becomes 15.00 and -20 becomes -15.00. 3.005
                // fails the hundredths check and is dropped.
                decimal FilterGain = (decimal)value;
                //Limit to Max.
                if (FilterGain > new decimal(1500, 0, 0, false, 2))
                {
                    FilterGain = new decimal(1500, 0, 0, false, 2);
                }

                //Limit to Min.
                if (FilterGain < new decimal(1500, 0, 0, true, 2))
                {
                    FilterGain = new decimal(1500, 0, 0, true, 2);
                }

                if (IsValidFilterGain(FilterGain))
                {
                    _ShelvingFilterCmd.FilterGain = FilterGain;
                    OnPropertyChanged("FilterGain");
                }
            }
        }

        /// <summary>
        /// Filter Type:   0 (default) - Biquad;    1 - reserved for future use
        /// Read/Write
        /// </summary>
        public ushort Type
        {
            get
            {
                return _ShelvingFilterCmd.Type;
            }
            set
            {
                // Every ushort passes IsValidType, so any type number is stored.
                ushort Type = (ushort)value;
                //Limit to max.
                if (Type > UInt16.MaxValue)
                {
                    Type = UInt16.MaxValue;
                }

                //Limit to min.
                if (Type < 0)
                {
                    Type = 0;
                }

                if (IsValidType(Type))
                {
                    _ShelvingFilterCmd.Type = Type;
                    OnPropertyChanged("Type");
                }
            }
        }

        /// <summary>
        /// This will be True in a SHELVINGFILTERPARAMS response, or will be ignored in a SHELVINGFILTERPARAMS command.
        /// Read/Write
        /// </summary>
        public bool SuccessStatus
        {
            get
            {
                return _ShelvingFilterCmd.SuccessStatus;
            }
            set
            {
                bool SuccessStatus = (bool)value;
                if (IsValidSuccessStatus(SuccessStatus))
                {
                    _ShelvingFilterCmd.SuccessStatus = SuccessStatus;
                    OnPropertyChanged("SuccessStatus");
                }
            }
        }

        /// <summary>
        /// For SHELVINGFILTERPARAMS command or response, this identifies the transaction.
        /// Values larger than 4294967000 are limited to 4294967000.
        /// Read/Write
        /// </summary>
        public uint ID
        {
            get
            {
                return _ShelvingFilterCmd.ID;
            }
            set
            {
                // Everything up to the 4294967000 ceiling passes IsValidID, so a clamped value is
                // always stored.
                uint ID = (uint)value;
                //Limit to max.
                if (ID > UInt32.MaxValue - 295)
                {
                    ID = UInt32.MaxValue - 295;
                }

                //Limit to min.
                if (ID < 0)
                {
                    ID = 0;
                }

                if (IsValidID(ID))
                {
                    _ShelvingFilterCmd.ID = ID;
                    OnPropertyChanged("ID");
                }
            }
        }

        /// <summary>
        /// For a SHELVINGFILTERPARAMS command:  0 - disable; 1 - enable; 2 - get current state without changing.
        /// Read/Write
        /// </summary>
        public byte Enable
        {
            get
            {
                return _ShelvingFilterCmd.Enable;
            }
            set
            {
                // Anything above 2 is clamped to 2. So 7 is stored as 2, the value the summary
                // gives for reading state without changing it.
                byte Enable = (byte)value;
                //Limit to max.
                if (Enable > 2)
                {
                    Enable = 2;
                }

                //Limit to min.
                if (Enable < 0)
                {
                    Enable = 0;
                }

                if (IsValidEnable(Enable))
                {
                    _ShelvingFilterCmd.Enable = Enable;
                    OnPropertyChanged("Enable");
                }
            }
        }

        /// <summary>
        /// Human readable error message.
        /// Read/Write
        /// </summary>
        public string Message
        {
            get
            {
                return _ShelvingFilterCmd.Message;
            }
            set
            {
                // Null or more than 256 characters is dropped without error.
                string Message = (string)value;
                if (IsValidMessage(Message))
                {
                    _ShelvingFilterCmd.Message = Message;
                    OnPropertyChanged("Message");
                }
            }
        }

        /// <summary>
        /// Human readable UTF8 console group name.
        /// Read/Write
        /// </summary>
        public string GroupName
        {
            get
            {
                return _ShelvingFilterCmd.GroupName;
            }
            set
            {
                string GroupName = (string)value;
                if (IsValidGroupName(GroupName))
                {
                    _ShelvingFilterCmd.GroupName = GroupName;
                    OnPropertyChanged("GroupName");
                }
            }
        }

        /// <summary>
        /// Integer representation of the console group name.
        /// Read/Write
        /// </summary>
        public uint GroupID
        {
            get
            {
                return _ShelvingFilterCmd.GroupID;
            }
            set
            {
                uint GroupID = (uint)value;
                //Limit to max.
                if (GroupID > UInt32.MaxValue - 295)
                {
                    GroupID = UInt32.MaxValue - 295;
                }

                //Limit to min.
                if (GroupID < 0)
                {
                    GroupID = 0;
                }

                if (IsValidGroupID(GroupID))
                {
                    _ShelvingFilterCmd.GroupID = GroupID;
                    OnPropertyChanged("GroupID");
                }
            }
        }

        /// <summary>
        /// Specifies the type of property group that this property is in.
        /// Read/Write
        /// </summary>
        public ushort GroupType
        {
            get
            {
                return _ShelvingFilterCmd.GroupType;
            }
            set
            {
                ushort GroupType = (ushort)value;
                //Limit to max.
                if (GroupType > UInt16.MaxValue)
                {
                    GroupType = UInt16.MaxValue;
                }

                //Limit to min.
                if (GroupType < 0)
                {
                    GroupType = 0;
                }

                if (IsValidGroupType(GroupType))
                {
                    _ShelvingFilterCmd.GroupType = GroupType;
                    OnPropertyChanged("GroupType");
                }
            }
        }
        #endregion


        // The public 'Long Description' Properties.
        #region Long Description Properties

        /// <summary>
        /// Provides information about the physical device that this 
        /// message is addressed to.
        /// Read/Write
        /// </summary>
        public CLocationID LocationID
        {
            get
            {
                return _LocationID;
            }
            // Stored as given, with no check and no PropertyChanged. A null here makes
            // SetDefaultValues, Equals and GetPacketData throw when they reach it.
            set
            {
                _LocationID = value;
            }
        }
        #endregion


        //The public 'Shelvingfiltercmd' Methods
        #region Public Methods

        /// <summary>
        /// Set every property to its minimum default value
        /// </summary>
        public virtual void SetDefaultValues()
        {
            //Set the individual properties to their default values.
            Frequency = 1000.00m;
            // Frequency 1000.00 is in range and on a whole hundredth, so it is kept. A default
            // failing the check would leave the field at 0.
            FilterGain = 0.00m;
            Type = 0;
            SuccessStatus = false;
            ID = 0;
            Enable = 0;
            Message = "";
            GroupName = "";
            GroupID = 0;
            GroupType = 0;
            LocationID.SetDefaultValues();
        }

        /// <summary>
        /// Sets the values of this class instance to that of the CShelvingFilterCmdObject
        /// </summary>
        public void SetValues(CShelvingFilterCmd shelvingfiltercmd)
        {
            //Set individual values to the passed object's property values.
            Frequency = shelvingfiltercmd.Frequency;
            // Each value goes through its setter and raises PropertyChanged. Values from another
            // instance already meet the limits, so all are kept.
            FilterGain = shelvingfiltercmd.FilterGain;
            Type = shelvingfiltercmd.Type;
            SuccessStatus = shelvingfiltercmd.SuccessStatus;
            ID = shelvingfiltercmd.ID;
            Enable = shelvingfiltercmd.Enable;
            Message = shelvingfiltercmd.Message;
            GroupName = shelvingfiltercmd.GroupName;
            GroupID = shelvingfiltercmd.GroupID;
            GroupType = shelvingfiltercmd.GroupType;
            // A new CLocationID built from the source's, rather than the source's own instance.
            LocationID = new CLocationID(shelvingfiltercmd.LocationID);
        }

        /// <summary>
        /// Checks to see if all of the values of this class instance equal those of other
        /// </summary>
        public override bool Equals(object other)
        {
            //Compare all of the variables within this class to those of the ShelvingFilterCmd arguement.
            return (other is CShelvingFilterCmd) &&
                (_ShelvingFilterCmd.Frequency == ((CShelvingFilterCmd)other)._ShelvingFilterCmd.Frequency) &&
                (_ShelvingFilterCmd.FilterGain == ((CShelvingFilterCmd)other)._ShelvingFilterCmd.FilterGain) &&
                (_ShelvingFilterCmd.Type == ((CShelvingFilterCmd)other)._ShelvingFilterCmd.Type) &&
                (_ShelvingFilterCmd.SuccessStatus == ((CShelvingFilterCmd)other)._ShelvingFilterCmd.SuccessStatus) &&
                (_ShelvingFilterCmd.ID == ((CShelvingFilterCmd)other)._ShelvingFilterCmd.ID) &&
                (_ShelvingFilterCmd.Enable == ((CShelvingFilterCmd)other)._ShelvingFilterCmd.Enable) &&
                (_ShelvingFilterCmd.Message == ((CShelvingFilterCmd)other)._ShelvingFilterCmd.Message) &&
                (_ShelvingFilterCmd.GroupName == ((CShelvingFilterCmd)other)._ShelvingFilterCmd.GroupName) &&
                (_ShelvingFilterCmd.GroupID == ((CShelvingFilterCmd)other)._ShelvingFilterCmd.GroupID) &&
                (_ShelvingFilterCmd.GroupType == ((CShelvingFilterCmd)other)._ShelvingFilterCmd.GroupType) &&
                (_LocationID.Equals(((CShelvingFilterCmd)other)._LocationID));
        }

        /// <summary>
        /// Equals compares decimals by value, so 1000.0 and 1000.00 are equal despite their
        /// different scale.
        /// </summary>
        public override int GetHashCode()
        {
            return _ShelvingFilterCmd.ID.GetHashCode();
        }

        /// <summary>
        /// Determine if all of the variables that belong to this class
        /// have valid values.  If any of the variables has an invalid
        /// value, false is returned, otherwise true is returned.
        /// </summary>
        public virtual bool IsValid()
        {
            return IsValidFrequency(_ShelvingFilterCmd.Frequency) &&
                IsValidFilterGain(_ShelvingFilterCmd.FilterGain) &&
                IsValidType(_ShelvingFilterCmd.Type) &&
                IsValidSuccessStatus(_ShelvingFilterCmd.SuccessStatus) &&
                IsValidID(_ShelvingFilterCmd.ID) &&
                IsValidEnable(_ShelvingFilterCmd.Enable) &&
                IsValidMessage(_ShelvingFilterCmd.Message) &&
                IsValidGroupName(_ShelvingFilterCmd.GroupName) &&
                IsValidGroupID(_ShelvingFilterCmd.GroupID) &&
                IsValidGroupType(_ShelvingFilterCmd.GroupType);
        }

        /// <summary>
        /// Return a packet that represents this class instnace
        /// </summary>
        public virtual C1Packet.SPacket GetPacketData()
        {

            C1Packet.SPacket packet;
            // SetPacketData accepts only payloads of type 28, the first number passed here; the
            // two must stay in step.
            C1Packet.InitPacket(out packet, 28, 3);

            //Frequency, FilterGain (16 bytes each), ushort Type
            //+ binary Boolean
            //+ uint
            //+ byte
            //+ len(UTF8Message)
            //+ len(UTF8GroupName)
            //+ uint
            //+ ushort
            //+ sizeof(LocationID)

            C1Packet.SPayload messagepayload;
            // The reader recovers Message and GroupName with ByteArrayToPayload and decodes them
            // as UTF-8.
            messagepayload = C1Packet.CreateStringPayload(_ShelvingFilterCmd.Message, 0);

            C1Packet.SPayload groupnamepayload;
            groupnamepayload = C1Packet.CreateStringPayload(_ShelvingFilterCmd.GroupName, 0);

            C1Packet.SPayload locationidpayload;
            _LocationID.GetPayloadData(out locationidpayload);

            //Set payload length, allocate, and set values
            uint i = 0;
            // The fixed part is 40 bytes before Message (16+16+2+1+4+1) and 6 bytes after
            // GroupName (4+2). Each variable part adds its PayloadLength, which must match what
            // PayloadToByteArray returns.
            uint length =
                16 //Frequency
                + 16 //FilterGain
                + 2 //Type
                + 1 //Binary Boolean
                + 4 //ID
                + 1 //Enable
                + messagepayload.Header.PayloadLength //len(UTF8Message)
                + groupnamepayload.Header.PayloadLength //len(UTF8GroupName)
                + 4 //GroupID
                + 2 //GroupType
                + locationidpayload.Header.PayloadLength; //sizeof(LocationID)
            packet.Payload.Payload = new Byte[length];
            // Each decimal is sent as a 4-byte float at the start of a 16-byte slot, and the other
            // 12 bytes stay zero from allocation. SetPacketData reads a float back at the same
            // offsets 0 and 16.
            BitConverter.GetBytes((float)_ShelvingFilterCmd.Frequency).CopyTo(packet.Payload.Payload, i); i += 16;
            BitConverter.GetBytes((float)_ShelvingFilterCmd.FilterGain).CopyTo(packet.Payload.Payload, i); i += 16;
            BitConverter.GetBytes(_ShelvingFilterCmd.Type).CopyTo(packet.Payload.Payload, i); i += 2;
            BitConverter.GetBytes(_ShelvingFilterCmd.SuccessStatus).CopyTo(packet.Payload.Payload, i); i += 1;
            BitConverter.GetBytes(_ShelvingFilterCmd.ID).CopyTo(packet.Payload.Payload, i); i += 4;
            packet.Payload.Payload[i] = _ShelvingFilterCmd.Enable; i += 1;
            C1Packet.PayloadToByteArray(messagepayload).CopyTo(packet.Payload.Payload, i); i += messagepayload.Header.PayloadLength; ;
            C1Packet.PayloadToByteArray(groupnamepayload).CopyTo(packet.Payload.Payload, i); i += groupnamepayload.Header.PayloadLength; ;
            BitConverter.GetBytes(_ShelvingFilterCmd.GroupID).CopyTo(packet.Payload.Payload, i); i += 4;
            BitConverter.GetBytes(_ShelvingFilterCmd.GroupType).CopyTo(packet.Payload.Payload, i); i += 2;
            // i ends equal to length. A field change means updating length, these writes and
            // SetPacketData together.
            C1Packet.PayloadToByteArray(locationidpayload).CopyTo(packet.Payload.Payload, i); i += locationidpayload.Header.PayloadLength;

            //Update packet length
            C1Packet.CalculatePacketLength(ref packet);

            return packet;
        }

        /// <summary>
        /// Set the values within this class instance using the passed packet
        /// </summary>
        public virtual bool SetPacketData(C1Packet.SPacket packet)
        {
            // Returns false for any payload type other than 28, or when a read throws. Fields
            // assigned before the throw keep their new values.
            bool returnvalue = true;

            //Make sure this is the right type of packet
            if (packet.Payload.Header.PayloadType == 28)
            {
                try
                {
                    uint i = 0;
                    // A NaN or infinite float makes the decimal cast throw OverflowException,
                    // which lands in the catch. A finite value outside 20..20000 is clamped by the
                    // setter instead.
                    Frequency = (decimal)BitConverter.ToSingle(packet.Payload.Payload, (int)i); i += 16;
                    FilterGain = (decimal)BitConverter.ToSingle(packet.Payload.Payload, (int)i); i += 16;
                    Type = BitConverter.ToUInt16(packet.Payload.Payload, (int)i); i += 2;
                    SuccessStatus = BitConverter.ToBoolean(packet.Payload.Payload, (int)i); i += 1;
                    ID = BitConverter.ToUInt32(packet.Payload.Payload, (int)i); i += 4;
                    Enable = packet.Payload.Payload[i]; i += 1;
                    C1Packet.SPayload messagepayload;
                    messagepayload = C1Packet.ByteArrayToPayload(packet.Payload.Payload, ref i);
                    // Decoded as UTF-8. A result over 256 characters is dropped by the setter.
                    Message = Encoding.UTF8.GetString(messagepayload.Payload);
                    C1Packet.SPayload groupnamepayload;
                    groupnamepayload = C1Packet.ByteArrayToPayload(packet.Payload.Payload, ref i);
                    GroupName = Encoding.UTF8.GetString(groupnamepayload.Payload);
                    GroupID = BitConverter.ToUInt32(packet.Payload.Payload, (int)i);
                    i += 4;
                    GroupType = BitConverter.ToUInt16(packet.Payload.Payload, (int)i);
                    i += 2;
                    C1Packet.SPayload locationidpayload;
                    locationidpayload = C1Packet.ByteArrayToPayload(packet.Payload.Payload, ref i);
                    LocationID.SetPayloadData(locationidpayload, false, true);
                }
                catch
                {
                    returnvalue = false;
                }
            }
            else
            {
                returnvalue = false;
            }

            return returnvalue;
        }
        #endregion


        // Private 'Short Description' Methods.
        #region Private 'Short Description' Methods

        protected bool IsValidFrequency(decimal frequency)
        {
            bool returnvalue = true;
            // Works in thousandths: frequency * 1000 must lie in 20000..20000000 (20 to 20000 Hz)
            // and be a multiple of 10, a whole hundredth. Convert.ToInt64 first rounds to nearest,
            // ties to even. So 1000.0104 gives 1000010 and passes, stored with its extra digits,
            // while 1000.005 gives 1000005 and fails.
            if ((Convert.ToInt64(frequency * 1000) < Convert.ToInt64(new decimal(2000000, 0, 0, false, 2))) ||
                (Convert.ToInt64(frequency * 1000) > Convert.ToInt64(new decimal(2000000000, 0, 0, false, 2))))
            {
                returnvalue = false;
            }
            else if ((Convert.ToInt64(frequency * 1000) % Convert.ToInt64(new decimal(1000, 0, 0, false, 2))) != 0 && (frequency != new decimal(2000000, 0, 0, false, 2)))
            {
                returnvalue = false;
            }

            return returnvalue;
        }

        protected bool IsValidFilterGain(decimal filtergain)
        {
            bool returnvalue = true;
            // Same scheme for gain: filtergain * 1000 must lie in -15000..15000 and be a multiple
            // of 10. For a negative gain the remainder is zero or negative, and any nonzero one
            // fails: -3.005 gives -3005 % 10 = -5.
            if ((Convert.ToInt64(filtergain * 1000) < Convert.ToInt64(new decimal(1500000, 0, 0, true, 2))) ||
                (Convert.ToInt64(filtergain * 1000) > Convert.ToInt64(new decimal(1500000, 0, 0, false, 2))))
            {
                returnvalue = false;
            }
            else if ((Convert.ToInt64(filtergain * 1000) % Convert.ToInt64(new decimal(1000, 0, 0, false, 2))) != 0 && (filtergain != new decimal(1500, 0, 0, false, 2)))
            {
                returnvalue = false;
            }

            return returnvalue;
        }

        protected bool IsValidType(ushort type)
        {
            bool returnvalue = true;
            if ((type < 0) || (type > UInt16.MaxValue))
            {
                returnvalue = false;
            }
            else if (((type % 1) != 0) && (type != UInt16.MaxValue))
            {
                returnvalue = false;
            }

            return returnvalue;
        }

        protected bool IsValidSuccessStatus(bool successstatus)
        {
            //There are no limits to this variable type.
            return (true);
        }

        protected bool IsValidID(uint id)
        {
            bool returnvalue = true;
            if ((id < 0) || (id > UInt32.MaxValue - 295))
            {
                returnvalue = false;
            }
            else if (((id % 1) != 0) && (id != (UInt32.MaxValue - 295)))
            {
                returnvalue = false;
            }

            return returnvalue;
        }

        protected bool IsValidEnable(byte enable)
        {
            bool returnvalue = true;
            // Accepts 0, 1 and 2 only.
            if ((enable < 0) || (enable > 2))
            {
                returnvalue = false;
            }
            else if (((enable % 1) != 0) && (enable != 2))
            {
                returnvalue = false;
            }

            return returnvalue;
        }

        protected bool IsValidMessage(string message)
        {
            bool returnvalue = true;
            // The 256 limit counts UTF-16 characters, not UTF-8 bytes.
            if ((message == null) || (message.Length < 0) || (message.Length > 256))
            {
                returnvalue = false;
            }

            return returnvalue;
        }

        protected bool IsValidGroupName(string groupname)
        {
            bool returnvalue = true;
            if ((groupname == null) || (groupname.Length < 0) || (groupname.Length > 256))
            {
                returnvalue = false;
            }

            return returnvalue;
        }

        protected bool IsValidGroupID(uint groupid)
        {
            bool returnvalue = true;
            if ((groupid < 0) || (groupid > UInt32.MaxValue - 295))
            {
                returnvalue = false;
            }
            else if (((groupid % 1) != 0) && (groupid != (UInt32.MaxValue - 295)))
            {
                returnvalue = false;
            }

            return returnvalue;
        }

        protected bool IsValidGroupType(ushort grouptype)
        {
            bool returnvalue = true;
            if ((grouptype < 0) || (grouptype > UInt16.MaxValue))
            {
                returnvalue = false;
            }
            else if (((grouptype % 1) != 0) && (grouptype != UInt16.MaxValue))
            {
                returnvalue = false;
            }

            return returnvalue;
        }
        #endregion


        // The Public Methods of the 'LocationID' instance of this class.
        #region Long Description Public Methods
        /// <summary>
        /// Checks to see if the LocationID of this class instance equals other
        /// </summary>
        public bool LocationIDEquals(IxteLix.CLocationID other)
        {
            return _LocationID.Equals(other);
        }
        #endregion


        //Property Notification
        #region Internal Variables
        /// <summary>
        /// Event raised when any public property is modified
        /// </summary>
        public virtual event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Indicate that a property has changed
        /// </summary>
        protected virtual void OnPropertyChanged(string name)
        {
            // Only values that passed validation reach here, so rejected assignments raise
            // nothing.
            if (PropertyChanged != null && _SendNotification)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }
        #endregion


        //Structures
        #region Structures
        /// <summary>
        /// The internal variables that make up the CShelvingFilterCmd class.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto, Pack = 1)]
        struct SShelvingFilterCmd
        {
            // -------------- Short Description ----------------------

            /// <summary>
            /// When shelving filter gain is set to zero, this is the frequency in Hertz of the filter effect.
            /// </summary>
            public decimal Frequency;

            /// <summary>
            /// The intended filter gain, in Decibels.  May be positive or negative.
            /// </summary>
            public decimal FilterGain;

            /// <summary>
            /// Filter Type:   0 (default) - Biquad;    1 - reserved for future use
            /// </summary>
            public ushort Type;

            /// <summary>
            /// This will be True in a SHELVINGFILTERPARAMS response, or will be ignored in a SHELVINGFILTERPARAMS command.
            /// </summary>
            public bool SuccessStatus;

            /// <summary>
            /// For SHELVINGFILTERPARAMS command or response, this identifies the transaction.
            /// </summary>
            public uint ID;

            /// <summary>
            /// For a SHELVINGFILTERPARAMS command:  0 - disable; 1 - enable; 2 - get current state without changing.
            /// </summary>
            public byte Enable;

            /// <summary>
            /// Human readable error message.
            /// </summary>
            public string Message;

            /// <summary>
            /// Human readable UTF8 console group name.
            /// </summary>
            public string GroupName;

            /// <summary>
            /// Integer representation of the console group name.
            /// </summary>
            public uint GroupID;

            /// <summary>
            /// Specifies the type of property group that this property is in.
            /// </summary>
            public ushort GroupType;
        }
        #endregion


    }//End of class CShelvingFilterCmd

}//End of namespace IxteLix
