using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Dynamic;

namespace NorvaVex
{
    /// <summary>
    /// This is a struct of a CDelay object.
    /// </summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, CharSet = System.Runtime.InteropServices.CharSet.Auto, Pack = 1)]
    struct SDelay
    {
        /// <summary>
        /// Backing store for CDelay. The properties validate before writing here, but the
        /// constructor and SetValues write FutureData directly.
        /// </summary>
        public uint ID;
        public byte[] FutureData;
        public uint FutureDataLength;
        public byte Enable;
        public decimal DelayTiming;
    }

    /// <summary>
    /// Class for the CDelay object. This object delays the audio stream by a set amount of time.
    /// </summary>
    public class CDelay : IRRoomRObj, System.ComponentModel.INotifyPropertyChanged
    {
        //Internal Variables
        private SDelay _Delay;
        private CLocationID _LocationID = new CLocationID();
        private bool _SendNotification = true;

        //Constructor/Destructor
        public CDelay()
        {
            
            // The fields are set directly so FutureData is a zero-length array, never null, before
            // SetDefaultValues runs through the validating setters.
            _Delay.FutureDataLength = 0;
            _Delay.FutureData = new byte[(int)_Delay.FutureDataLength];
            SetDefaultValues();
        }
        /// <summary>
        /// Runs the default constructor first, so every field holds its default before the copy
        /// overwrites it. A null argument throws in SetValues.
        /// </summary>
        public CDelay(CDelay delay)
            : this()
        {
            SetValues(delay);
        }
        ~CDelay()
        {
        }

        #region Members
        /// <summary>
        /// ID is a value that will uniquely identify an object.
        /// </summary>
        public UInt32 ID 
        {
            get { return _Delay.ID; }
            set
            {
                UInt32 value2 = value;
                if (value2 > UInt32.MaxValue) { value2 = UInt32.MaxValue; }
                if (value2 < 0) { value2 = 0; }

                // Every UInt32 passes IsValidID, so any value is stored. The event is raised on
                // each accepted assignment, even when the value does not change.
                if (IsValidID(value2))
                {
                    _Delay.ID = value2;
                    OnPropertyChanged("ID");
                }
            }
        }
        /// <summary>
        /// FutureData will hold envelopes of a version newer than the current version of object that contains this data so there is no data loss
        /// </summary>
        public Byte[] FutureData 
        {
            get { return _Delay.FutureData; }
            set
            {
                Byte[] value2 = value;

                // IsValidFutureData rejects an array longer than the current FutureDataLength, so
                // raise FutureDataLength first. A rejected array is dropped with no event, and a
                // null array throws from the length check.
                if (IsValidFutureData(value2))
                {
                    _Delay.FutureData = value2;
                    OnPropertyChanged("FutureData");
                }
            }
        }
        /// <summary>
        /// FutureDataLength is the length of the data that is contained within FutureData.
        /// </summary>
        public UInt32 FutureDataLength 
        {
            get { return _Delay.FutureDataLength; }
            set
            {
                UInt32 value2 = value;
                // Values above 20971520 (20 × 1024 × 1024) are clamped to it rather than rejected.
                // Lowering the length does not trim an array already stored in FutureData.
                if (value2 > 20971520) { value2 = 20971520; }
                if (value2 < 0) { value2 = 0; }

                if (IsValidFutureDataLength(value2))
                {
                    _Delay.FutureDataLength = value2;
                    OnPropertyChanged("FutureDataLength");
                }
            }
        }
        /// <summary>
        /// Enable will turn on or off the delay. 0 = off, 1 = on, 2 = toggle (used in commands only).
        /// </summary>
        public Byte Enable 
        {
            get { return _Delay.Enable; }
            set
            {
                if (IsValidEnable(value))
                {
                    // 2 is a command, not a state: it flips the stored value and is never stored
                    // itself. A stored 0 becomes 1 and a stored 1 becomes 0. Values above 2 are
                    // rejected and leave Enable unchanged.
                    if (value == 2)
                    {
                        if (_Delay.Enable == 0) { _Delay.Enable++; }
                        else { _Delay.Enable--; }
                    }
                    else { _Delay.Enable = value; }
                    OnPropertyChanged("Enable");
                }
            }
        }
        /// <summary>
        /// DelayTiming will set the amount of time in ms to delay the audio stream.
        /// </summary>
        public decimal DelayTiming 
        {
            get { return _Delay.DelayTiming; }
            set
            {
                decimal value2 = value;
                // Out-of-range input is clamped, then it must fall on a 0.5 ms step. For example,
                // 300 becomes 250 and is stored, and 12.5 is stored. 12.3 is rejected, so the old
                // value stays and no event is raised.
                if (value2 > 250.0M) { value2 = 250.0M; }
                if (value2 < 0.0M) { value2 = 0.0M; }

                if (IsValidDelayTiming(value2))
                {
                    _Delay.DelayTiming = value2;
                    OnPropertyChanged("DelayTiming");
                }
            }
        }
        /// <summary>
        /// Used to identify the object in a system.
        /// </summary>
        public CLocationID LocationID
        {
            get
            {
                return _LocationID;
            }
            set 
            {
                // Keeps the reference it is given, with no validation and no event. SetValues
                // passes a fresh copy so that two objects do not share one LocationID.
                _LocationID = value;
            }
        }

        /// <summary>
        /// The Maximum value for ID
        /// </summary>
        static public UInt32 ID_Max
        {
            get { return UInt32.MaxValue; }
        }
        /// <summary>
        /// The Minimum value for ID
        /// </summary>
        static public UInt32 ID_Min
        {
            get { return 0; }
        }
        /// <summary>
        /// The Default value for ID
        /// </summary>
        static public UInt32 ID_Default
        {
            get { return 0; }
        }
        /// <summary>
        /// The Increment value for ID
        /// </summary>
        static public UInt32 ID_Increment 
        {
            get { return 1; }
        }
        /// <summary>
        /// The Precision value for ID
        /// </summary>
        static public Byte ID_Precision
        {
            get { return 1; }
        }
        /// <summary>
        /// The ReadOnly value for ID
        /// </summary>
        static public bool ID_ReadOnly 
        {
            get { return false; }
        }
        /// <summary>
        /// The ArrayCount value for ID
        /// </summary>
        static public UInt32 ID_ArrayCount 
        {
            get { return 0; }
        }
        /// <summary>
        /// The Description value for ID
        /// </summary>
        static public string ID_Description 
        {
            get { return "ID is a value that will uniquely identify an object."; }
        }
        /// <summary>
        /// The Property ID value for ID
        /// </summary>
        static public UInt32 ID_PropertyID 
        {
            get { return 154; }
        }
        /// <summary>
        /// The Maximum value for FutureData
        /// </summary>
        static public UInt32 FutureData_Max
        {
            get { return 20971520; }
        }
        /// <summary>
        /// The Minimum value for FutureData
        /// </summary>
        static public UInt32 FutureData_Min
        {
            get { return 0; }
        }
        /// <summary>
        /// The Default value for FutureData
        /// </summary>
        static public UInt32 FutureData_Default
        {
            get { return 0; }
        }
        /// <summary>
        /// The Increment value for FutureData
        /// </summary>
        static public UInt32 FutureData_Increment 
        {
            get { return 1; }
        }
        /// <summary>
        /// The Precision value for FutureData
        /// </summary>
        static public Byte FutureData_Precision
        {
            get { return 1; }
        }
        /// <summary>
        /// The ReadOnly value for FutureData
        /// </summary>
        static public bool FutureData_ReadOnly 
        {
            get { return false; }
        }
        /// <summary>
        /// The ArrayCount value for FutureData
        /// </summary>
        static public UInt32 FutureData_ArrayCount 
        {
            get { return 0; }
        }
        /// <summary>
        /// The Description value for FutureData
        /// </summary>
        static public string FutureData_Description 
        {
            get { return "FutureData will hold envelopes of a version newer than the current version of object that contains this data so there is no data loss"; }
        }
        /// <summary>
        /// The Property ID value for FutureData
        /// </summary>
        static public UInt32 FutureData_PropertyID 
        {
            get { return 203; }
        }
        /// <summary>
        /// The Maximum value for FutureDataLength
        /// </summary>
        static public UInt32 FutureDataLength_Max
        {
            get { return 20971520; }
        }
        /// <summary>
        /// The Minimum value for FutureDataLength
        /// </summary>
        static public UInt32 FutureDataLength_Min
        {
            get { return 0; }
        }
        /// <summary>
        /// The Default value for FutureDataLength
        /// </summary>
        static public UInt32 FutureDataLength_Default
        {
            get { return 0; }
        }
        /// <summary>
        /// The Increment value for FutureDataLength
        /// </summary>
        static public UInt32 FutureDataLength_Increment 
        {
            get { return 1; }
        }
        /// <summary>
        /// The Precision value for FutureDataLength
        /// </summary>
        static public Byte FutureDataLength_Precision
        {
            get { return 1; }
        }
        /// <summary>
        /// The ReadOnly value for FutureDataLength
        /// </summary>
        static public bool FutureDataLength_ReadOnly 
        {
            get { return false; }
        }
        /// <summary>
        /// The ArrayCount value for FutureDataLength
        /// </summary>
        static public UInt32 FutureDataLength_ArrayCount 
        {
            get { return 0; }
        }
        /// <summary>
        /// The Description value for FutureDataLength
        /// </summary>
        static public string FutureDataLength_Description 
        {
            get { return "FutureDataLength is the length of the data that is contained within FutureData."; }
        }
        /// <summary>
        /// The Property ID value for FutureDataLength
        /// </summary>
        static public UInt32 FutureDataLength_PropertyID 
        {
            get { return 204; }
        }
        /// <summary>
        /// The Maximum value for Enable
        /// </summary>
        static public Byte Enable_Max
        {
            get { return 2; }
        }
        /// <summary>
        /// The Minimum value for Enable
        /// </summary>
        static public Byte Enable_Min
        {
            get { return 0; }
        }
        /// <summary>
        /// The Default value for Enable
        /// </summary>
        static public Byte Enable_Default
        {
            get { return 0; }
        }
        /// <summary>
        /// The Increment value for Enable
        /// </summary>
        static public Byte Enable_Increment 
        {
            get { return 1; }
        }
        /// <summary>
        /// The Precision value for Enable
        /// </summary>
        static public Byte Enable_Precision
        {
            get { return 1; }
        }
        /// <summary>
        /// The ReadOnly value for Enable
        /// </summary>
        static public bool Enable_ReadOnly 
        {
            get { return false; }
        }
        /// <summary>
        /// The ArrayCount value for Enable
        /// </summary>
        static public UInt32 Enable_ArrayCount 
        {
            get { return 0; }
        }
        /// <summary>
        /// The Description value for Enable
        /// </summary>
        static public string Enable_Description 
        {
            get { return "Enable will turn on or off the delay. 0 = off, 1 = on, 2 = toggle (used in commands only)."; }
        }
        /// <summary>
        /// The Property ID value for Enable
        /// </summary>
        static public UInt32 Enable_PropertyID 
        {
            get { return 65622; }
        }
        /// <summary>
        /// The Maximum value for DelayTiming
        /// </summary>
        static public decimal DelayTiming_Max
        {
            get { return 250.0M; }
        }
        /// <summary>
        /// The Minimum value for DelayTiming
        /// </summary>
        static public decimal DelayTiming_Min
        {
            get { return 0.0M; }
        }
        /// <summary>
        /// The Default value for DelayTiming
        /// </summary>
        static public decimal DelayTiming_Default
        {
            get { return 0.0M; }
        }
        /// <summary>
        /// The Increment value for DelayTiming
        /// </summary>
        static public decimal DelayTiming_Increment 
        {
            get { return 0.5M; }
        }
        /// <summary>
        /// The Precision value for DelayTiming
        /// </summary>
        static public Byte DelayTiming_Precision
        {
            get { return 1; }
        }
        /// <summary>
        /// The ReadOnly value for DelayTiming
        /// </summary>
        static public bool DelayTiming_ReadOnly 
        {
            get { return false; }
        }
        /// <summary>
        /// The ArrayCount value for DelayTiming
        /// </summary>
        static public UInt32 DelayTiming_ArrayCount 
        {
            get { return 0; }
        }
        /// <summary>
        /// The Description value for DelayTiming
        /// </summary>
        static public string DelayTiming_Description 
        {
            get { return "DelayTiming will set the amount of time in ms to delay the audio stream."; }
        }
        /// <summary>
        /// The Property ID value for DelayTiming
        /// </summary>
        static public UInt32 DelayTiming_PropertyID 
        {
            get { return 65891; }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Goes through the setters, so each property raises its own event. FutureData is emptied
        /// before FutureDataLength drops to 0; an empty array passes whatever the current length
        /// is.
        /// </summary>
        virtual public void SetDefaultValues()
        {
            ID = 0;
            FutureData = new Byte[0];
            FutureDataLength = 0;
            Enable = 0;
            DelayTiming = 0.0M;
            LocationID.SetDefaultValues();
        }
        /// <summary>
        /// Set the values to the values from another object.
        /// </summary>
        public void SetValues(CDelay delay)
        {
            ID = delay.ID;
            // Written to the field, not through the setter, because IsValidFutureData would reject
            // the source array whenever it is longer than this object's current FutureDataLength.
            _Delay.FutureData = new byte[delay.FutureData.Length];
            // FutureData here returns the array allocated on the line above, so the bytes land in
            // this object's own copy and not in the source's array.
            delay.FutureData.CopyTo(FutureData, 0);
            // Set after the array. The length setter does not look at FutureData, so the order
            // matters only for the array step.
            FutureDataLength = delay.FutureDataLength;
            Enable = delay.Enable;
            DelayTiming = delay.DelayTiming;
            LocationID = new CLocationID(delay.LocationID);
        }

        /// <summary>
        /// Compare a Delay to this Delay to see if the Delays are identical.
        /// </summary>
        public override bool Equals(object other)
        {
            bool isEqual;

            isEqual = other is CDelay;
            isEqual = isEqual && (this._Delay.ID == ((CDelay)other)._Delay.ID);
            isEqual = isEqual && (this._Delay.FutureDataLength == ((CDelay)other)._Delay.FutureDataLength);
            isEqual = isEqual && (this._Delay.Enable == ((CDelay)other)._Delay.Enable);
            isEqual = isEqual && (this._Delay.DelayTiming == ((CDelay)other)._Delay.DelayTiming);
            isEqual = isEqual && (this._LocationID.Equals(((CDelay)other)._LocationID));
            
            return isEqual;
        }

        /// <summary>
        /// Provide a method for to hash all the values in a set, similar to Equals.
        /// </summary>
        public override int GetHashCode()
        {
            unchecked
            {
                int hash = _Delay.ID.GetHashCode();
                hash = (hash * 31) + _Delay.FutureDataLength.GetHashCode();
                hash = (hash * 31) + _Delay.Enable.GetHashCode();
                hash = (hash * 31) + _Delay.DelayTiming.GetHashCode();
                return hash;
            }
        }

        /// <summary>
        /// Check if the object is valid.
        /// </summary>
        virtual public bool IsValid()
        {
            return (IsValidID(_Delay.ID) &&
                IsValidFutureData(_Delay.FutureData) &&
                IsValidFutureDataLength(_Delay.FutureDataLength) &&
                IsValidEnable(_Delay.Enable) &&
                IsValidDelayTiming(_Delay.DelayTiming)
                );
        }
        /// <summary>
        /// Get the payload for object.
        /// </summary>
        virtual public bool GetPayloadData(out C1Packet.SPayload payload)
        {
            bool isValid = true;

            // Type 32 is the value SetPayloadData checks for; keep the two in step.
            C1Packet.InitPayload(out payload, 32, 6);

            try
            {
                C1Packet.SPayload futureData;
                // FutureData travels as its own nested payload of type 9, so its bytes carry their
                // own header and length.
                C1Packet.InitPayload(out futureData, 9, 1);
                futureData.Payload = _Delay.FutureData;
                C1Packet.CalculatePayloadLength(ref futureData);

                C1Packet.SPayload locationID;
                _LocationID.GetPayloadData(out locationID);

                UInt32 cursor = (uint)0x00;
                // The fixed part is ID 4, FutureDataLength 4, Enable 1 and a 16-byte DelayTiming
                // slot. For example, nested lengths of 12 and 20 give a buffer of 4+4+1+16+12+20 =
                // 57 bytes.
                UInt32 length = 4 + 4 + 1 + 16 + futureData.Header.PayloadLength + locationID.Header.PayloadLength;
                payload.Payload = new byte[length];

                // The field order here must match the read order in SetPayloadData: ID,
                // FutureData, FutureDataLength, Enable, DelayTiming, LocationID.
                BitConverter.GetBytes(_Delay.ID).CopyTo(payload.Payload, (Int32)cursor);
                cursor += 4;
                C1Packet.PayloadToByteArray(futureData).CopyTo(payload.Payload, (Int32)cursor);
                // The cursor advances by the header's PayloadLength, so that value is taken as the
                // full serialized size of the nested payload.
                cursor += futureData.Header.PayloadLength;
                BitConverter.GetBytes(_Delay.FutureDataLength).CopyTo(payload.Payload, (Int32)cursor);
                cursor += 4;
                payload.Payload[cursor++] = _Delay.Enable;
                // The timing is written as a 4-byte Single into the 16-byte slot, and the other 12
                // bytes stay zero. 250.0 and every 0.5 step are exact in Single.
                BitConverter.GetBytes((Single)_Delay.DelayTiming).CopyTo(payload.Payload, (Int32)cursor);
                cursor += 16;
                C1Packet.PayloadToByteArray(locationID).CopyTo(payload.Payload, (Int32)cursor);
                cursor += locationID.Header.PayloadLength;

                C1Packet.CalculatePayloadLength(ref payload);
            }
            catch
            {
                // Any exception returns false, and payload may already hold a partly filled
                // buffer.
                isValid = false;
            }

            return isValid;
        }
        /// <summary>
        /// Set the payload for object.
        /// </summary>
        virtual public bool SetPayloadData(C1Packet.SPayload payload,bool isCopy = false, bool sendNotifications = true)
        {
            bool isValid = true;

            // Only type 32 is read. Any other type returns false without touching the object.
            if (payload.Header.PayloadType == 32)
            {
                try
                {
                    //No notification will be sent to the user until this is called
                    if (!sendNotifications) { _SendNotification = false; }

                    UInt32 cursor = 0;

                    // With isCopy, the stored ID and LocationID are kept, but the cursor still
                    // steps over their bytes so the later fields line up.
                    if (!isCopy) { ID = BitConverter.ToUInt32(payload.Payload, (Int32)cursor); }
                    cursor += 4;

                    C1Packet.SPayload futureData = C1Packet.ByteArrayToPayload(payload.Payload, ref cursor);
                    // The length is raised to the nested array's size first so the FutureData
                    // setter accepts the array. The length read from the packet then replaces it.
                    FutureDataLength = (UInt32)futureData.Payload.Length;
                    FutureData = futureData.Payload;

                    FutureDataLength = BitConverter.ToUInt32(payload.Payload, (Int32)cursor);
                    cursor += 4;
                    Enable = payload.Payload[cursor++];
                    // Reads the 4-byte Single and skips the whole 16-byte slot. The setter then
                    // clamps and step-checks the value; an off-step value is rejected and the old
                    // one kept.
                    DelayTiming = (decimal)BitConverter.ToSingle(payload.Payload, (Int32)cursor);
                    cursor += 16;

                    C1Packet.SPayload locationID = C1Packet.ByteArrayToPayload(payload.Payload, ref cursor);
                    if (!isCopy) { LocationID.SetPayloadData(locationID, isCopy, sendNotifications); }

                    //Send a notification that the data was changed as a whole
                    if (!sendNotifications)
                    {
                        // Per-property events were suppressed above, so one event named "Delay"
                        // reports the whole change.
                        _SendNotification = true;
                        OnPropertyChanged("Delay");
                    }
                }
                catch
                {
                    // An exception returns false, but the fields read before it keep their new
                    // values.
                    isValid = false;
                    if (!sendNotifications) { _SendNotification = true; }
                }
            }
            else
            {
                isValid = false;
            }

            return isValid;
        }
        /// <summary>
        /// Set up the nodes needed to find the location, possibly generate them if needed.
        /// </summary>
        virtual public void SetLocationNodes(CIDNode[] nodes, bool addNode = true)
        {
            // Appends a node for this object (its ID, Type 25) after the given parent nodes.
            // Nothing happens when addNode is false.
            if (addNode)
            {
                CIDNode idNode = new CIDNode();
                idNode.ObjectID = ID;
                idNode.Type = 25;

                CIDNode[] newIdNodeArray = new CIDNode[nodes.Length + 1];
                for (int i = 0; i < nodes.Length; i++)
                {
                    newIdNodeArray[i] = nodes[i];
                }
                newIdNodeArray[newIdNodeArray.Length - 1] = idNode;

                LocationID.VersionNumber = 1;
                // Count is one byte, so the cast keeps only the low 8 bits. For example, 256 nodes
                // would be recorded as 0.
                LocationID.Count = (byte)newIdNodeArray.Length;
                LocationID.IDNode = newIdNodeArray;
                C1Packet.SPayload locationID;
                // TotalSize is taken by serializing the LocationID after the nodes are set, so it
                // covers the new node list.
                LocationID.GetPayloadData(out locationID);
                LocationID.TotalSize = locationID.Header.PayloadLength;
            }
        }
        /// <summary>
        /// Matches when this object's LocationID nodes are a prefix of the requested ones. An equal
        /// length returns this object. A longer path goes to GetLocalObjectFromChild, which returns
        /// null in this class. A LocationID with Count 0 matches any request.
        /// </summary>
        virtual public object GetLocalObject(CLocationID locationid)
        {
            object value = null;
            CLocationID me = LocationID;
            if (me.Count <= locationid.Count)
            {
                bool match = true;
                for (UInt16 i = 0; i < me.Count; i++)
                {
                    if (!me.IDNode[i].Equals(locationid.IDNode[i]))
                    {
                        match = false;
                        break;
                    }
                }

                if (match)
                {
                    if (locationid.Count > me.Count)
                    {
                        value = GetLocalObjectFromChild(locationid);
                    }
                    else
                    {
                        value = this;
                    }
                }
            }
            return value;
        }
        /// <summary>
        /// Uses the same prefix rule as GetLocalObject. On an exact match, obj must be a CDelay,
        /// and its values are copied in rather than its reference kept.
        /// </summary>
        virtual public bool SetLocalObject(CLocationID locationid, object obj)
        {
            bool isSuccessful = false;

            CLocationID me = LocationID;
            if (me.Count <= locationid.Count)
            {
                bool match = true;
                for (UInt16 i = 0; i < me.Count; i++)
                {
                    if (!me.IDNode[i].Equals(locationid.IDNode[i]))
                    {
                        match = false;
                        break;
                    }
                }

                if (match)
                {
                    if (locationid.Count > me.Count)
                    {
                        isSuccessful = SetLocalObjectToChild(locationid, obj);
                    }
                    else if(obj is CDelay)
                    {
                        this.SetValues((CDelay)obj);
                        isSuccessful = true;
                    }
                }
            }
            return isSuccessful;
        }
        /// <summary>
        /// Property IDs are the *_PropertyID values. An unknown ID, or a location that does not
        /// resolve, returns null.
        /// </summary>
        virtual public object GetValue(CLocationID locationid, UInt32 propertyid)
        {
            object value = null;
            object localDelay = GetLocalObject(locationid);
            if (localDelay != null && localDelay is CDelay)
            {
                switch (propertyid)
                {
                    case 154:
                        value = ID;
                        break;
                    case 203:
                        value = FutureData;
                        break;
                    case 204:
                        value = FutureDataLength;
                        break;
                    case 65622:
                        value = Enable;
                        break;
                    case 65891:
                        value = DelayTiming;
                        break;
                }
            }
            return value;
        }
        /// <summary>
        /// True means only that the location resolved. An unknown property ID, or a value the
        /// setter rejects, still returns true. Convert and the byte[] cast throw on a value they
        /// cannot convert.
        /// </summary>
        virtual public bool SetValue(CLocationID locationid, UInt32 propertyid, object value)
        {
            bool isSuccessful = false;
            object localDelay = GetLocalObject(locationid);
            if (localDelay != null && localDelay is CDelay)
            {
                switch (propertyid)
                {
                    case 154:
                        ID = Convert.ToUInt32(value);
                        break;
                    case 203:
                        FutureData = (byte[])value;
                        break;
                    case 204:
                        FutureDataLength = Convert.ToUInt32(value);
                        break;
                    case 65622:
                        Enable = Convert.ToByte(value);
                        break;
                    case 65891:
                        DelayTiming = Convert.ToDecimal(value);
                        break;
                }
                isSuccessful = true;
            }
            return isSuccessful;
        }
        #endregion

        #region Validity Functions
        /// <summary>
        /// Is a UInt32 a valid value for ID
        /// </summary>
        protected bool IsValidID(UInt32 id)
        {
            bool isValid = true;
            if (id < CDelay.ID_Min || id > CDelay.ID_Max) { isValid = false; }
            else if ((id % CDelay.ID_Increment != 0) && (id != CDelay.ID_Max)) { isValid = false; }
            return isValid;
        }
        /// <summary>
        /// Is a Byte[] a valid value for FutureData
        /// </summary>
        protected bool IsValidFutureData(Byte[] futuredata)
        {
            bool isValid = true;
            if (futuredata.Length > _Delay.FutureDataLength || futuredata.Length > CDelay.FutureDataLength_Max) { isValid = false; }
            return isValid;
        }
        /// <summary>
        /// Is a UInt32 a valid value for FutureDataLength
        /// </summary>
        protected bool IsValidFutureDataLength(UInt32 futuredatalength)
        {
            bool isValid = true;
            if (futuredatalength < CDelay.FutureDataLength_Min || futuredatalength > CDelay.FutureDataLength_Max) { isValid = false; }
            else if ((futuredatalength % CDelay.FutureDataLength_Increment != 0) && (futuredatalength != CDelay.FutureDataLength_Max)) { isValid = false; }
            return isValid;
        }
        /// <summary>
        /// Is a Byte a valid value for Enable
        /// </summary>
        protected bool IsValidEnable(Byte enable)
        {
            bool isValid = true;
            if (enable < CDelay.Enable_Min || enable > CDelay.Enable_Max) { isValid = false; }
            else if ((enable % CDelay.Enable_Increment != 0) && (enable != CDelay.Enable_Max)) { isValid = false; }
            return isValid;
        }
        /// <summary>
        /// Is a decimal a valid value for DelayTiming
        /// </summary>
        protected bool IsValidDelayTiming(Decimal delaytiming)
        {
            bool isValid = true;
            // Values are compared in thousandths as Int64 so the 0.5 step test is exact. For
            // example, 12.5 gives 12500 % 500 = 0. Convert.ToInt64 rounds, so input finer than
            // 0.001 is judged on its rounded value, while the stored value is not rounded.
            if (Convert.ToInt64(delaytiming * 1000) < Convert.ToInt64(CDelay.DelayTiming_Min * 1000) || Convert.ToInt64(delaytiming * 1000) > Convert.ToInt64(CDelay.DelayTiming_Max * 1000)) { isValid = false; }
            else if ((Convert.ToInt64(delaytiming * 1000) % Convert.ToInt64(CDelay.DelayTiming_Increment * 1000) != 0) && (delaytiming != CDelay.DelayTiming_Max)) { isValid = false; }
            return isValid;
        }

        /// <summary>
        /// Compare two CLocationIDs.
        /// </summary>
        public bool LocationIDEquals(CLocationID other)
        {
            return _LocationID.Equals(other);
        }
        #endregion

        #region Virtual Functions
        /// <summary>
        /// Hooks for derived types with child objects. In this class they find nothing, so any
        /// lookup deeper than its own LocationID fails.
        /// </summary>
        virtual protected object GetLocalObjectFromChild(CLocationID locationid)
        {
            return null;
        }
        virtual protected bool SetLocalObjectToChild(CLocationID locationid, object obj)
        {
            return false;
        }
        #endregion

        public virtual event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Call when a property has been changed.
        /// </summary>
        virtual protected void OnPropertyChanged(String name)
        {
            // Skipped while SetPayloadData suppresses notifications, or when nobody has
            // subscribed.
            if (PropertyChanged != null && _SendNotification)
            {
                PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(name));
            }
        }
    }
}
