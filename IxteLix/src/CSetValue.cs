using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Text;

namespace IxteLix
{
    /// <summary>
    /// Message asking a device to set one property, picked by PropertyID and PropertyIndex, to the
    /// bytes in ValueArray. Each setter clamps numeric input, then stores it only if its IsValid
    /// check passes. A rejected value leaves the old one in place and raises no PropertyChanged.
    /// </summary>
    public class CSetValue : ISetValue, INotifyPropertyChanged
    {
        //The 'Short Description' variables and structure
        #region Property Variables
        private CSetValue.SSetValue _SetValue;

        //The 'Long Description' variables and structure
        private CLocationID _LocationID = new CLocationID();

        //Notification
        private bool _SendNotification = true;
        #endregion


        //The 'Shell' of the Setvalue class
        #region Instantiation

        /// <summary>
        /// Instantiate an instance of the Setvalue class
        /// </summary>
        public CSetValue()
        {
            //Default the dynamic size variables
            _SetValue.ValueArrayLength = 0;
            // Filled before SetDefaultValues so the array and strings hold empty values, not null,
            // while it runs. SetDefaultValues is virtual, so an override runs here before any
            // derived constructor body.
            _SetValue.ValueArray = new Byte[_SetValue.ValueArrayLength];
            _SetValue.Message = String.Empty;
            _SetValue.GroupName = String.Empty;

            //Set defaults.
            SetDefaultValues();
        }


        /// <summary>
        /// Instantiate an instance of the Setvalue class and set to
        /// the same values as setvalue.
        /// </summary>
        public CSetValue(CSetValue setvalue)
            : this()
        {
            //Set the current instance to the same values as 
            //setvalue.
            SetValues(setvalue);
        }

        /// <summary>
        /// Class destructor.
        /// </summary>
        ~CSetValue()
        {
        }
        #endregion


        // The public 'Short Description' Properties.
        #region Properties

        /// <summary>
        /// The status of the 'SetValue' action: true - success; false - fail
        /// Read/Write
        /// </summary>
        public bool SuccessStatus
        {
            get
            {
                return _SetValue.SuccessStatus;
            }
            set
            {
                bool SuccessStatus = (bool)value;
                if (IsValidSuccessStatus(SuccessStatus))
                {
                    _SetValue.SuccessStatus = SuccessStatus;
                    OnPropertyChanged("SuccessStatus");
                }
            }
        }

        /// <summary>
        /// The unique ID for this process.
        /// Read/Write
        /// </summary>
        public uint ID
        {
            get
            {
                return _SetValue.ID;
            }
            set
            {
                // Values above 4294967000 (UInt32.MaxValue - 295) are clamped to 4294967000. Every
                // value up to that passes IsValidID, so the setter always stores and notifies.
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
                    _SetValue.ID = ID;
                    OnPropertyChanged("ID");
                }
            }
        }

        /// <summary>
        /// Specifies the Property that requires an update to this device.
        /// Read/Write
        /// </summary>
        public uint PropertyID
        {
            get
            {
                return _SetValue.PropertyID;
            }
            set
            {
                // Same ceiling as ID, so 4294967295 is stored as 4294967000.
                uint PropertyID = (uint)value;
                //Limit to max.
                if (PropertyID > UInt32.MaxValue - 295)
                {
                    PropertyID = UInt32.MaxValue - 295;
                }

                //Limit to min.
                if (PropertyID < 0)
                {
                    PropertyID = 0;
                }

                if (IsValidPropertyID(PropertyID))
                {
                    _SetValue.PropertyID = PropertyID;
                    OnPropertyChanged("PropertyID");
                }
            }
        }

        /// <summary>
        /// Specifies the Value Type.
        /// Read/Write
        /// </summary>
        public byte PropertyTypeID
        {
            get
            {
                return _SetValue.PropertyTypeID;
            }
            set
            {
                byte PropertyTypeID = (byte)value;
                //Limit to max.
                if (PropertyTypeID > Byte.MaxValue)
                {
                    PropertyTypeID = Byte.MaxValue;
                }

                //Limit to min.
                if (PropertyTypeID < 0)
                {
                    PropertyTypeID = 0;
                }

                if (IsValidPropertyTypeID(PropertyTypeID))
                {
                    _SetValue.PropertyTypeID = PropertyTypeID;
                    OnPropertyChanged("PropertyTypeID");
                }
            }
        }

        /// <summary>
        /// The zero based index of the channel or element of this 
        /// property.  If this property has only one Value, such
        /// as a Group Name, then this Index will always be 0.
        /// Read/Write
        /// </summary>
        public ushort PropertyIndex
        {
            get
            {
                return _SetValue.PropertyIndex;
            }
            set
            {
                // Every ushort passes IsValidPropertyIndex, so any index is stored.
                ushort PropertyIndex = (ushort)value;
                //Limit to max.
                if (PropertyIndex > UInt16.MaxValue)
                {
                    PropertyIndex = UInt16.MaxValue;
                }

                //Limit to Min.
                if (PropertyIndex < 0)
                {
                    PropertyIndex = 0;
                }

                if (IsValidPropertyIndex(PropertyIndex))
                {
                    _SetValue.PropertyIndex = PropertyIndex;
                    OnPropertyChanged("PropertyIndex");
                }
            }
        }

        /// <summary>
        /// The length in bytes of the 'Value' array.
        /// Read/Write
        /// </summary>
        public uint ValueArrayLength
        {
            get
            {
                return _SetValue.ValueArrayLength;
            }
            set
            {
                // Clamped to 20971520 bytes (20 × 1024 × 1024). Changing it neither resizes nor
                // checks the current ValueArray. It only limits later ValueArray assignments.
                uint ValueArrayLength = (uint)value;
                //Limit to max.
                if (ValueArrayLength > 20971520)
                {
                    ValueArrayLength = 20971520;
                }

                //Limit to min.
                if (ValueArrayLength < 0)
                {
                    ValueArrayLength = 0;
                }

                if (IsValidValueArrayLength(ValueArrayLength))
                {
                    _SetValue.ValueArrayLength = ValueArrayLength;
                    OnPropertyChanged("ValueArrayLength");
                }
            }
        }

        /// <summary>
        /// The value of the property, expressed as a byte[]
        /// Read/Write
        /// </summary>
        public byte[] ValueArray
        {
            get
            {
                return _SetValue.ValueArray;
            }
            set
            {
                // The array may be no longer than ValueArrayLength, so set the length first. With
                // ValueArrayLength at 0, a 4-byte array is ignored. A null array throws from
                // IsValidValueArray instead of being ignored. The array is stored by reference,
                // not copied.
                byte[] ValueArray = (byte[])value;
                if (IsValidValueArray(ValueArray))
                {
                    _SetValue.ValueArray = ValueArray;
                    OnPropertyChanged("ValueArray");
                }
            }
        }

        /// <summary>
        /// A text message.
        /// Read/Write
        /// </summary>
        public string Message
        {
            get
            {
                return _SetValue.Message;
            }
            set
            {
                // Null and strings over 256 characters are dropped without error; the empty string
                // is accepted.
                string Message = (string)value;
                if (IsValidMessage(Message))
                {
                    _SetValue.Message = Message;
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
                return _SetValue.GroupName;
            }
            set
            {
                // Same rule as Message: null or more than 256 characters leaves the old name.
                string GroupName = (string)value;
                if (IsValidGroupName(GroupName))
                {
                    _SetValue.GroupName = GroupName;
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
                return _SetValue.GroupID;
            }
            set
            {
                // Same ceiling as ID: anything above 4294967000 is stored as 4294967000.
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
                    _SetValue.GroupID = GroupID;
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
                return _SetValue.GroupType;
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
                    _SetValue.GroupType = GroupType;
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


        //The public 'SetValue' Methods
        #region Public Methods

        /// <summary>
        /// Set every property to its minimum default value
        /// </summary>
        public virtual void SetDefaultValues()
        {
            //Set the individual properties to their default values.
            SuccessStatus = false;
            ID = 0;
            PropertyID = 0;
            PropertyTypeID = 0;
            PropertyIndex = 0;
            ValueArrayLength = 0;
            ValueArray = new Byte[0];
            Message = "";
            GroupName = "";
            GroupID = 0;
            GroupType = 0;
            // Resets the existing LocationID in place, so a caller holding a reference to it sees
            // the reset.
            LocationID.SetDefaultValues();
        }

        /// <summary>
        /// Sets the values of this class instance to that of the CSetValueObject
        /// </summary>
        public void SetValues(CSetValue setvalue)
        {
            //Set individual values to the passed object's property values.
            SuccessStatus = setvalue.SuccessStatus;
            // Each value goes through its setter and raises PropertyChanged. Values read from
            // another instance already meet the limits, so all are kept.
            ID = setvalue.ID;
            PropertyID = setvalue.PropertyID;
            PropertyTypeID = setvalue.PropertyTypeID;
            PropertyIndex = setvalue.PropertyIndex;
            ValueArrayLength = setvalue.ValueArrayLength;
            // Written to the field, bypassing the setter, so the copy is not checked against
            // ValueArrayLength and raises no ValueArray notification. The fresh array means this
            // instance does not share the source's buffer.
            _SetValue.ValueArray = new Byte[setvalue.ValueArray.Length];
            setvalue.ValueArray.CopyTo(ValueArray, 0);
            Message = setvalue.Message;
            GroupName = setvalue.GroupName;
            GroupID = setvalue.GroupID;
            GroupType = setvalue.GroupType;
            // A new CLocationID built from the source's, rather than the source's own instance.
            LocationID = new CLocationID(setvalue.LocationID);
        }

        /// <summary>
        /// Checks to see if all of the values of this class instance equal those of other
        /// </summary>
        public override bool Equals(object other)
        {
            //Compare all of the variables within this class to those of the SetValue arguement.
            return (other is CSetValue) &&
                (_SetValue.SuccessStatus == ((CSetValue)other)._SetValue.SuccessStatus) &&
                (_SetValue.ID == ((CSetValue)other)._SetValue.ID) &&
                (_SetValue.PropertyID == ((CSetValue)other)._SetValue.PropertyID) &&
                (_SetValue.PropertyTypeID == ((CSetValue)other)._SetValue.PropertyTypeID) &&
                (_SetValue.PropertyIndex == ((CSetValue)other)._SetValue.PropertyIndex) &&
                (_SetValue.ValueArrayLength == ((CSetValue)other)._SetValue.ValueArrayLength) &&
                System.Linq.Enumerable.SequenceEqual(_SetValue.ValueArray, ((CSetValue)other)._SetValue.ValueArray) &&
                (_SetValue.Message == ((CSetValue)other)._SetValue.Message) &&
                (_SetValue.GroupName == ((CSetValue)other)._SetValue.GroupName) &&
                (_SetValue.GroupID == ((CSetValue)other)._SetValue.GroupID) &&
                (_SetValue.GroupType == ((CSetValue)other)._SetValue.GroupType) &&
                (_LocationID.Equals(((CSetValue)other)._LocationID));
        }

        /// <summary>
        /// Equals compares ValueArrayLength and the contents of ValueArray, so two instances
        /// whose arrays differ only in content are not equal.
        /// </summary>
        public override int GetHashCode()
        {
            return _SetValue.ID.GetHashCode();
        }

        /// <summary>
        /// Determine if all of the variables that belong to this class
        /// have valid values.  If any of the variables has an invalid
        /// value, false is returned, otherwise true is returned.
        /// </summary>
        public virtual bool IsValid()
        {
            return IsValidSuccessStatus(_SetValue.SuccessStatus) &&
                IsValidID(_SetValue.ID) &&
                IsValidPropertyID(_SetValue.PropertyID) &&
                IsValidPropertyTypeID(_SetValue.PropertyTypeID) &&
                IsValidPropertyIndex(_SetValue.PropertyIndex) &&
                IsValidValueArrayLength(_SetValue.ValueArrayLength) &&
                IsValidValueArray(_SetValue.ValueArray) &&
                IsValidMessage(_SetValue.Message) &&
                IsValidGroupName(_SetValue.GroupName) &&
                IsValidGroupID(_SetValue.GroupID) &&
                IsValidGroupType(_SetValue.GroupType);
        }

        /// <summary>
        /// Return a packet that represents this class instnace
        /// </summary>
        public virtual C1Packet.SPacket GetPacketData()
        {
            C1Packet.SPacket packet;
            // SetPacketData accepts only payloads of type 8, the first number passed here; the two
            // must stay in step.
            C1Packet.InitPacket(out packet, 8, 3);

            //Binary Boolean - 1 byte (SuccessStatus)
            //+ uint ID - 4 bytes
            //+ uint PropertyID - 4 bytes
            //+ byte PropertyTypeID - 1 bytes
            //+ ushort PropertyIndex - 2 bytes
            //+ uint ValueArrayLength - 4 bytes
            //+ byte[]ValueArray - 0 to 20971520 bytes
            //+ len(UTF8Message)
            //+ len(UTF8GroupName)
            //+ uint GroupID - 4 bytes
            //+ ushort GroupType - 2 bytes
            //+ sizeof Location ID

            C1Packet.SPayload valuearraypayload;
            // The value array travels as its own nested payload, with its own length, after the
            // raw ValueArrayLength field.
            C1Packet.InitPayload(out valuearraypayload, 9, 1);
            valuearraypayload.Payload = _SetValue.ValueArray;
            C1Packet.CalculatePayloadLength(ref valuearraypayload);

            C1Packet.SPayload messagepayload;
            // The reader recovers Message and GroupName with ByteArrayToPayload and decodes them
            // as UTF-8, so no separate length field is written for them.
            messagepayload = C1Packet.CreateStringPayload(_SetValue.Message, 0);

            C1Packet.SPayload groupnamepayload;
            groupnamepayload = C1Packet.CreateStringPayload(_SetValue.GroupName, 0);

            C1Packet.SPayload locationidpayload;
            _LocationID.GetPayloadData(out locationidpayload);

            //Set payload length, allocate, and set values
            uint i = 0;
            // The fixed part is 16 bytes before the value array (1+4+4+1+2+4) and 6 bytes after
            // GroupName (4+2). Each variable part adds its PayloadLength, which must equal the
            // bytes PayloadToByteArray returns, or later fields land at the wrong offsets.
            uint length =
                1 //Binary Boolean
                + 4 //ID
                + 4 //PropertyID
                + 1 //PropertyTypeID
                + 2 //PropertyIndex
                + 4 //ValueArrayLength
                + valuearraypayload.Header.PayloadLength //ValueArray
                + messagepayload.Header.PayloadLength //len(UTF8Message)
                + groupnamepayload.Header.PayloadLength //len(UTF8GroupName)
                + 4 //GroupID
                + 2 //GroupType
                + locationidpayload.Header.PayloadLength; //sizeof Location ID
            // A new byte array starts zeroed. Every byte is then written, in the order
            // SetPacketData reads them back.
            packet.Payload.Payload = new Byte[length];
            // BitConverter uses the host's byte order, and the reader uses it too. A bool becomes
            // one byte, 1 for true and 0 for false.
            BitConverter.GetBytes(_SetValue.SuccessStatus).CopyTo(packet.Payload.Payload, i); i += 1;
            BitConverter.GetBytes(_SetValue.ID).CopyTo(packet.Payload.Payload, i); i += 4;
            BitConverter.GetBytes(_SetValue.PropertyID).CopyTo(packet.Payload.Payload, i); i += 4;
            packet.Payload.Payload[i] = _SetValue.PropertyTypeID; i += 1;
            BitConverter.GetBytes(_SetValue.PropertyIndex).CopyTo(packet.Payload.Payload, i); i += 2;
            // The stored length goes out as is. The reader replaces it with the nested payload's
            // real length.
            BitConverter.GetBytes(_SetValue.ValueArrayLength).CopyTo(packet.Payload.Payload, i); i += 4;
            C1Packet.PayloadToByteArray(valuearraypayload).CopyTo(packet.Payload.Payload, i); i += valuearraypayload.Header.PayloadLength;
            C1Packet.PayloadToByteArray(messagepayload).CopyTo(packet.Payload.Payload, i); i += messagepayload.Header.PayloadLength; ;
            C1Packet.PayloadToByteArray(groupnamepayload).CopyTo(packet.Payload.Payload, i); i += groupnamepayload.Header.PayloadLength; ;
            BitConverter.GetBytes(_SetValue.GroupID).CopyTo(packet.Payload.Payload, i); i += 4;
            BitConverter.GetBytes(_SetValue.GroupType).CopyTo(packet.Payload.Payload, i); i += 2;
            // i ends equal to length. Adding or moving a field means updating length, these writes
            // and SetPacketData together.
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
            // Returns false for any payload type other than 8 without touching a field. It also
            // returns false when a read throws, such as a payload too short for BitConverter.
            // Fields assigned before the throw keep their new values.
            bool returnvalue = true;

            //Make sure this is the right type of packet
            if (packet.Payload.Header.PayloadType == 8)
            {
                try
                {
                    uint i = 0;
                    // Reads mirror the writes in GetPacketData field for field. Each setter still
                    // clamps and validates, so a value it rejects keeps the old one while the
                    // method still returns true.
                    SuccessStatus = BitConverter.ToBoolean(packet.Payload.Payload, (int)i); i += 1;
                    ID = BitConverter.ToUInt32(packet.Payload.Payload, (int)i); i += 4;
                    PropertyID = BitConverter.ToUInt32(packet.Payload.Payload, (int)i); i += 4;
                    PropertyTypeID = packet.Payload.Payload[i]; i += 1;
                    PropertyIndex = BitConverter.ToUInt16(packet.Payload.Payload, (int)i); i += 2;
                    ValueArrayLength = BitConverter.ToUInt32(packet.Payload.Payload, (int)i); i += 4;
                    C1Packet.SPayload valuearraypayload;
                    valuearraypayload = C1Packet.ByteArrayToPayload(packet.Payload.Payload, ref i);
                    // Replaces the length read above with the array's real size before ValueArray
                    // is set, since the array may not exceed ValueArrayLength. An array over
                    // 20971520 bytes clamps the length and is then rejected, keeping the previous
                    // array.
                    ValueArrayLength = (uint)valuearraypayload.Payload.Length;
                    ValueArray = valuearraypayload.Payload;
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

        protected bool IsValidSuccessStatus(bool successstatus)
        {
            //There are no limits to this variable type.
            return (true);
        }

        /// <summary>
        /// Accepts exactly 0 to 4294967000.
        /// </summary>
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

        protected bool IsValidPropertyID(uint propertyid)
        {
            bool returnvalue = true;
            if ((propertyid < 0) || (propertyid > UInt32.MaxValue - 295))
            {
                returnvalue = false;
            }
            else if (((propertyid % 1) != 0) && (propertyid != (UInt32.MaxValue - 295)))
            {
                returnvalue = false;
            }

            return returnvalue;
        }

        /// <summary>
        /// Accepts every byte value.
        /// </summary>
        protected bool IsValidPropertyTypeID(byte propertytypeid)
        {
            bool returnvalue = true;
            if ((propertytypeid < 0) || (propertytypeid > Byte.MaxValue))
            {
                returnvalue = false;
            }
            else if (((propertytypeid % 1) != 0) && (propertytypeid != Byte.MaxValue))
            {
                returnvalue = false;
            }

            return returnvalue;
        }

        protected bool IsValidPropertyIndex(ushort propertyindex)
        {
            bool returnvalue = true;
            if ((propertyindex < 0) || (propertyindex > UInt16.MaxValue))
            {
                returnvalue = false;
            }
            else if (((propertyindex % 1) != 0) && (propertyindex != UInt16.MaxValue))
            {
                returnvalue = false;
            }

            return returnvalue;
        }

        /// <summary>
        /// Accepts 0 to 20971520.
        /// </summary>
        protected bool IsValidValueArrayLength(uint valuearraylength)
        {
            bool returnvalue = true;
            if ((valuearraylength < 0) || (valuearraylength > 20971520))
            {
                returnvalue = false;
            }
            else if (((valuearraylength % 1) != 0) && (valuearraylength != 20971520))
            {
                returnvalue = false;
            }

            return returnvalue;
        }

        /// <summary>
        /// Compares against the stored ValueArrayLength, so the result depends on what that field
        /// holds at call time. Throws on a null array.
        /// </summary>
        protected bool IsValidValueArray(Byte[] valuearray)
        {
            bool returnvalue = true;
            //VALUE ARRAY LENGTH IS DYNAMIC!
            if ((valuearray.Length > (int)_SetValue.ValueArrayLength) || (valuearray.Length > 20971520))
            {
                returnvalue = false;
            }

            return returnvalue;
        }

        /// <summary>
        /// The 256 limit counts UTF-16 characters, not UTF-8 bytes. A 256-character message can
        /// encode to as many as 768 bytes.
        /// </summary>
        protected bool IsValidMessage(string message)
        {
            bool returnvalue = true;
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
            // nothing. Handlers run synchronously on the thread doing the assignment.
            if (PropertyChanged != null && _SendNotification)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }
        #endregion


        //Structures
        #region Structures
        /// <summary>
        /// The internal variables that make up the CSetValue class.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto, Pack = 1)]
        struct SSetValue
        {
            // -------------- Short Description ----------------------

            /// <summary>
            /// The status of the 'SetValue' action: true - success; false - fail
            /// </summary>
            public bool SuccessStatus;

            /// <summary>
            /// The unique ID for this process.
            /// </summary>
            public uint ID;

            /// <summary>
            /// Specifies the Property that requires an update to this device.
            /// </summary>
            public uint PropertyID;

            /// <summary>
            /// Specifies the Value Type.
            /// </summary>
            public byte PropertyTypeID;

            /// <summary>
            /// The zero based index of the channel or element of this 
            /// property.  If this property has only one Value, such
            /// as a Group Name, then this Index will always be 0.
            /// </summary>
            public ushort PropertyIndex;

            /// <summary>
            /// The length in bytes of the 'Value' array.
            /// </summary>
            public uint ValueArrayLength;

            /// <summary>
            /// A memory buffer that represents the property value.
            /// </summary>
            public Byte[] ValueArray;

            /// <summary>
            /// A text message.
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


    }//End of class CSetValue

}//End of namespace IxteLix
