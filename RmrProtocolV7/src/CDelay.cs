using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace RmrProtocol_V7
{
    /// <summary>
    /// CDelay will handle the data pertaining to the SDelay structure.  It will
    /// store, get, copy, and sanitize the data.
    /// </summary>
    public class CDelay : IRRoomRObj, INotifyPropertyChanged
    {
        /// <summary>
        /// Backing store for every attribute except LocationID. The property setters validate
        /// before writing here, but SetValues writes FutureData into it directly.
        /// </summary>
        private SDelay _Delay;
        private CLocationID _LocationID = new CLocationID();
        /// <summary>
        /// Cleared only while SetPayloadData runs with sendNotifications false. While it is false,
        /// OnPropertyChanged raises nothing.
        /// </summary>
        private bool _SendNotification = true;

        /// <summary>
        /// Class constructor
        /// </summary>
        public CDelay()
        {
            // FutureData starts as a non-null empty array and its length limit as 0 before any
            // setter runs, so FutureData.Length can be read and copied into from the first call
            // on.
            _Delay.FutureDataLength = 0;
            _Delay.FutureData = new byte[_Delay.FutureDataLength];
            SetDefaultValues();
        }

        /// <summary>
        /// Class constructor
        /// </summary>
        /// <param name="delay">CDelay object to copy from</param>
        public CDelay(CDelay delay): this()
        {
            // Runs after the default constructor, so the fields are already initialised when the
            // copied values are validated against them.
            SetValues(delay);
        }

        /// <summary>
        /// Class destructor
        /// </summary>
        ~CDelay()
        {
        }

        #region Properties

        /// <summary>
        /// Maximum value for ID
        /// </summary>
        public static uint ID_Max { get { return 4294967295; } }

        /// <summary>
        /// Minimum value for ID
        /// </summary>
        public static uint ID_Min  { get { return 0; } }

        /// <summary>
        /// Default value for ID
        /// </summary>
        public static uint ID_Default { get { return 0; } }

        /// <summary>
        /// Increment value for ID
        /// </summary>
        public static uint ID_Increment { get { return 1; } }

        /// <summary>
        /// Precision for ID
        /// </summary>
        public static byte ID_Precision { get { return 1; } }

        /// <summary>
        /// Readonly attribute for ID
        /// </summary>
        public static bool ID_ReadOnly { get { return false; } }

        /// <summary>
        /// ID array length
        /// </summary>
        public static uint ID_ArrayCount { get { return 0; } }

        /// <summary>
        /// Description string for ID
        /// </summary>
        public static string ID_Description
        {
            get { return "ID is a value that will uniquely identify an object."; }
        }

        /// <summary>
        /// PropertyID for ID
        /// </summary>
        public static uint ID_PropertyID { get { return 154; } }

        /// <summary>
        /// Gets and sets the _ID property.
        /// </summary>
        public uint ID
        {
            get { return _Delay.ID; }
            set
            {
                // Clamps and then validates. The range is the whole uint range, so every value is
                // stored and raises ID.
                uint isValid = value;
                if (isValid > ID_Max)
                {
                    isValid = ID_Max;
                }
                if (isValid < ID_Min)
                {
                    isValid = ID_Min;
                }
                if (IsValidID(isValid))
                {
                    _Delay.ID = isValid;
                    //raise propertychanged event
                    OnPropertyChanged("ID");
                }
            }
        }
        /// <summary>
        /// Maximum array size for FutureData
        /// </summary>
        public static uint FutureData_Max { get { return 20971520; } }

        /// <summary>
        /// Minimum array size for FutureData
        /// </summary>
        public static uint FutureData_Min  { get { return 0; } }

        /// <summary>
        /// Default value for FutureData
        /// </summary>
        public static byte[] FutureData_Default { get { return null; } }

        /// <summary>
        /// Increment value for FutureData
        /// </summary>
        public static uint FutureData_Increment { get { return 1; } }

        /// <summary>
        /// Precision for FutureData
        /// </summary>
        public static byte FutureData_Precision { get { return 1; } }

        /// <summary>
        /// Readonly attribute for FutureData
        /// </summary>
        public static bool FutureData_ReadOnly { get { return false; } }

        /// <summary>
        /// FutureData array length
        /// </summary>
        public static uint FutureData_ArrayCount { get { return 0; } }

        /// <summary>
        /// Description string for FutureData
        /// </summary>
        public static string FutureData_Description
        {
            get { return "FutureData will hold envelopes of a version newer than the current version of object that contains this data so there is no data loss"; }
        }

        /// <summary>
        /// PropertyID for FutureData
        /// </summary>
        public static uint FutureData_PropertyID { get { return 203; } }

        /// <summary>
        /// Gets and sets the _FutureData property.
        /// </summary>
        /// FutureData will hold envelopes of a version newer than the current version of object that contains this data so there is no data loss
        public byte[] FutureData
        {
            // Returns the stored array itself, so a caller that changes its elements changes this
            // object without validation or a change event.
            get { return _Delay.FutureData; }
            set
            {
                byte[] isValid = value;
                // A new array is accepted only if it is not longer than the current
                // FutureDataLength, so raise FutureDataLength first. A rejected array leaves the
                // old one in place and raises no event. A null array throws.
                if( IsValidFutureData(isValid) )
                {
                    _Delay.FutureData = isValid;
                    //raise propertychanged event
                    OnPropertyChanged("FutureData");
                }
            }
        }
        /// <summary>
        /// Maximum value for Enable
        /// </summary>
        public static byte Enable_Max { get { return 2; } }

        /// <summary>
        /// Minimum value for Enable
        /// </summary>
        public static byte Enable_Min  { get { return 0; } }

        /// <summary>
        /// Default value for Enable
        /// </summary>
        public static byte Enable_Default { get { return 0; } }

        /// <summary>
        /// Increment value for Enable
        /// </summary>
        public static byte Enable_Increment { get { return 1; } }

        /// <summary>
        /// Precision for Enable
        /// </summary>
        public static byte Enable_Precision { get { return 1; } }

        /// <summary>
        /// Readonly attribute for Enable
        /// </summary>
        public static bool Enable_ReadOnly { get { return false; } }

        /// <summary>
        /// Enable array length
        /// </summary>
        public static uint Enable_ArrayCount { get { return 0; } }

        /// <summary>
        /// Description string for Enable
        /// </summary>
        public static string Enable_Description
        {
            get { return "Enable will state whether or not to Enable the item."; }
        }

        /// <summary>
        /// PropertyID for Enable
        /// </summary>
        public static uint Enable_PropertyID { get { return 178; } }

        /// <summary>
        /// Gets and sets the _Enable property.
        /// </summary>
        public byte Enable
        {
            get { return _Delay.Enable; }
            set
            {
                // Values above 2 are clamped rather than rejected, so writing 7 stores 2.
                byte isValid = value;
                if (isValid > Enable_Max)
                {
                    isValid = Enable_Max;
                }
                if (isValid < Enable_Min)
                {
                    isValid = Enable_Min;
                }
                if (IsValidEnable(isValid))
                {
                    _Delay.Enable = isValid;
                    //raise propertychanged event
                    OnPropertyChanged("Enable");
                }
            }
        }
        /// <summary>
        /// Maximum value for FutureDataLength
        /// </summary>
        public static uint FutureDataLength_Max { get { return 20971520; } }

        /// <summary>
        /// Minimum value for FutureDataLength
        /// </summary>
        public static uint FutureDataLength_Min  { get { return 0; } }

        /// <summary>
        /// Default value for FutureDataLength
        /// </summary>
        public static uint FutureDataLength_Default { get { return 0; } }

        /// <summary>
        /// Increment value for FutureDataLength
        /// </summary>
        public static uint FutureDataLength_Increment { get { return 1; } }

        /// <summary>
        /// Precision for FutureDataLength
        /// </summary>
        public static byte FutureDataLength_Precision { get { return 1; } }

        /// <summary>
        /// Readonly attribute for FutureDataLength
        /// </summary>
        public static bool FutureDataLength_ReadOnly { get { return false; } }

        /// <summary>
        /// FutureDataLength array length
        /// </summary>
        public static uint FutureDataLength_ArrayCount { get { return 0; } }

        /// <summary>
        /// Description string for FutureDataLength
        /// </summary>
        public static string FutureDataLength_Description
        {
            get { return "FutureDataLength is the length of the data that is contained within FutureData."; }
        }

        /// <summary>
        /// PropertyID for FutureDataLength
        /// </summary>
        public static uint FutureDataLength_PropertyID { get { return 204; } }

        /// <summary>
        /// Gets and sets the _FutureDataLength property.
        /// </summary>
        public uint FutureDataLength
        {
            get { return _Delay.FutureDataLength; }
            set
            {
                // Clamped to 20971520, the same cap as the FutureData array size. Lowering it does
                // not shrink an array already stored.
                uint isValid = value;
                if (isValid > FutureDataLength_Max)
                {
                    isValid = FutureDataLength_Max;
                }
                if (isValid < FutureDataLength_Min)
                {
                    isValid = FutureDataLength_Min;
                }
                if (IsValidFutureDataLength(isValid))
                {
                    _Delay.FutureDataLength = isValid;
                    //raise propertychanged event
                    OnPropertyChanged("FutureDataLength");
                }
            }
        }
        /// <summary>
        /// Maximum value for DelayTiming
        /// </summary>
        public static decimal DelayTiming_Max { get { return 250.000m; } }

        /// <summary>
        /// Minimum value for DelayTiming
        /// </summary>
        public static decimal DelayTiming_Min  { get { return 0.000m; } }

        /// <summary>
        /// Default value for DelayTiming
        /// </summary>
        public static decimal DelayTiming_Default { get { return 0.000m; } }

        /// <summary>
        /// Increment value for DelayTiming
        /// </summary>
        public static decimal DelayTiming_Increment { get { return 0.500m; } }

        /// <summary>
        /// Precision for DelayTiming
        /// </summary>
        public static byte DelayTiming_Precision { get { return 1; } }

        /// <summary>
        /// Readonly attribute for DelayTiming
        /// </summary>
        public static bool DelayTiming_ReadOnly { get { return false; } }

        /// <summary>
        /// DelayTiming array length
        /// </summary>
        public static uint DelayTiming_ArrayCount { get { return 0; } }

        /// <summary>
        /// Description string for DelayTiming
        /// </summary>
        public static string DelayTiming_Description
        {
            get { return "DelayTiming will set the amount of time in ms to delay the audio stream."; }
        }

        /// <summary>
        /// PropertyID for DelayTiming
        /// </summary>
        public static uint DelayTiming_PropertyID { get { return 65891; } }

        /// <summary>
        /// Gets and sets the _DelayTiming property.
        /// </summary>
        public decimal DelayTiming
        {
            get { return _Delay.DelayTiming; }
            set
            {
                // Out-of-range values are clamped first, so 300 becomes 250. Values off the 0.5
                // step are then rejected with no change and no event, so 12.3 leaves the old
                // value.
                decimal isValid = value;
                if (isValid > DelayTiming_Max)
                {
                    isValid = DelayTiming_Max;
                }
                if (isValid < DelayTiming_Min)
                {
                    isValid = DelayTiming_Min;
                }
                if (IsValidDelayTiming(isValid))
                {
                    _Delay.DelayTiming = isValid;
                    //raise propertychanged event
                    OnPropertyChanged("DelayTiming");
                }
            }
        }

        /// <summary>
        /// Gets and sets the _LocationID property.
        /// </summary>
        public CLocationID LocationID
        {
            // Returns the live object. SetDefaultValues and SetLocationNodes change it in place,
            // while SetValues replaces it with a copy.
            get { return _LocationID; }
            // Assigns the reference without copying and without raising a change event.
            set { _LocationID = value; }
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Sets the object to the default values.
        /// </summary>
        public virtual void SetDefaultValues()
        {
            ID = ID_Default;
            // FutureData is set while FutureDataLength still holds its previous value. An empty
            // array passes at any length, so it is accepted before FutureDataLength is reset.
            FutureData = new byte[0];
            Enable = Enable_Default;
            FutureDataLength = FutureDataLength_Default;
            DelayTiming = DelayTiming_Default;
            // Resets the existing LocationID in place instead of replacing it, so anyone holding
            // the reference sees the reset.
            LocationID.SetDefaultValues();
        }

        /// <summary>
        /// Sets the values of this object from another object.
        /// </summary>
        /// <param name="delay">The object to copy from.</param>
        public void SetValues(CDelay delay)
        {
            ID = delay.ID;
            // Writes the field directly because the FutureData setter would reject an array longer
            // than this object's current FutureDataLength, which is only copied afterwards. No
            // FutureData event is raised on this path. The fresh array keeps the two objects from
            // sharing one buffer.
            _Delay.FutureData = new byte[delay.FutureData.Length];
            delay.FutureData.CopyTo(FutureData, 0);
            Enable = delay.Enable;
            FutureDataLength = delay.FutureDataLength;
            DelayTiming = delay.DelayTiming;
            // Copies LocationID through its copy constructor so the two objects do not share it.
            // No LocationID event is raised.
            LocationID = new CLocationID(delay.LocationID);
        }

        /// <summary>
        /// Overrides equals method.  Compares all attributes of this object and the parameter.
        /// </summary>
        /// <param name="other">The object to compare to.</param>
        /// <returns>true if they are the same</returns>
        public override bool Equals(Object other)
        {
            // FutureData contents are not compared, so two objects that differ only in those bytes
            // are equal. FutureDataLength and LocationID are compared.
            return ((other is CDelay)
                 && (_Delay.ID == ((CDelay)other)._Delay.ID)
                 && (_Delay.Enable == ((CDelay)other)._Delay.Enable)
                 && (_Delay.FutureDataLength == ((CDelay)other)._Delay.FutureDataLength)
                 && (_Delay.DelayTiming == ((CDelay)other)._Delay.DelayTiming)
                 && (_LocationID.Equals(((CDelay)other)._LocationID)));
        }

        /// <summary>
        /// Overrides GetHashcode method.  It gets the hashcode for this object.
        /// </summary>
        /// <returns>HashCode for this object</returns>
        public override int GetHashCode()
        {
            return _Delay.ID.GetHashCode();
        }
        
        /// <summary>
        /// Checks if all attributes are valid.
        /// </summary>
        /// <returns>True if all attributes are valid</returns>
        public virtual bool IsValid()
        {
            return (IsValidID(_Delay.ID) && IsValidFutureData(_Delay.FutureData) && IsValidEnable(_Delay.Enable) && IsValidFutureDataLength(_Delay.FutureDataLength) && IsValidDelayTiming(_Delay.DelayTiming) );
        }
        
        /// <summary>
        /// Gets the Payload data from the object.
        /// </summary>
        /// <param name="payload">The output payload.</param>
        /// <returns>true if data is copied to payload</returns>
        public virtual bool GetPayloadData(out C1Packet.SPayload payload)
        {
            bool returnValue = true;
            // Type 32, version 7. SetPayloadData accepts only type 32, and SetLocationNodes tags
            // this object's node with the same 32.
            C1Packet.InitPayload(out payload, 32, 7);
            try
            {
                C1Packet.SPayload futureDataPayload;
                    // FutureData travels as a nested payload of type 9, version 1. Its
                    // Header.PayloadLength is used as the number of bytes it takes in the outer
                    // buffer.
                    C1Packet.InitPayload(out futureDataPayload, 9, 1);
                    futureDataPayload.Payload = _Delay.FutureData;
                    C1Packet.CalculatePayloadLength(ref futureDataPayload);
                C1Packet.SPayload LocationIDPayload;
                _LocationID.GetPayloadData(out LocationIDPayload);

                uint current = 0;
                // The DelayTiming slot is sizeof(decimal), which is 16 bytes, though only a 4-byte
                // float is written into it and the other 12 stay zero. With a 12-byte FutureData
                // block and a 20-byte LocationID block the total is 4 + 12 + 1 + 4 + 16 + 20 = 57.
                uint payloadLength = (sizeof(uint) + futureDataPayload.Header.PayloadLength + sizeof(byte) + sizeof(uint) + sizeof(decimal) + LocationIDPayload.Header.PayloadLength);
                payload.Payload = new byte[payloadLength] ;
                // With a 12-byte FutureData block the layout is: ID at 0, FutureData at 4, Enable
                // at 16, FutureDataLength at 17, DelayTiming at 21, LocationID at 37.
                // SetPayloadData reads in the same order with the same steps.
                BitConverter.GetBytes(_Delay.ID).CopyTo(payload.Payload, current);
                current += sizeof(uint);
                C1Packet.PayloadToByteArray(futureDataPayload).CopyTo(payload.Payload, current);
                current += futureDataPayload.Header.PayloadLength;
                payload.Payload[current] = _Delay.Enable;
                current += sizeof(byte);
                BitConverter.GetBytes(_Delay.FutureDataLength).CopyTo(payload.Payload, current);
                current += sizeof(uint);
                // Stored values are multiples of 0.5 from 0 to 250. All of these are exact in a
                // float, so the float round trip keeps them.
                BitConverter.GetBytes((float)_Delay.DelayTiming).CopyTo(payload.Payload, current);
                // Advances the full 16 bytes so the reader, which also skips sizeof(decimal),
                // stays aligned.
                current += sizeof(decimal);
                C1Packet.PayloadToByteArray(LocationIDPayload).CopyTo(payload.Payload, current);
                current += LocationIDPayload.Header.PayloadLength;
                C1Packet.CalculatePayloadLength(ref payload);
            }
            catch
            {
                // Any exception returns false, and payload may already hold a partly filled
                // buffer.
                returnValue = false;
            }
            return returnValue;
        }

        /// <summary>
        /// Sets the data from the input payload.
        /// </summary>
        /// <param name="payload">The input payload.</param>
        /// <param name="isCopy"> if true then just copy the values from the payload.</param>
        /// <param name="sendNotifications">Whether we should send notifications or not</param>
        /// <returns>true if data is retreived from passed in payload</returns>
        public virtual bool SetPayloadData(C1Packet.SPayload payload, bool isCopy = false, bool sendNotifications = true)
        {
            bool returnValue = true;
            // Only type 32 is read. Any other type returns false without touching the object.
            if (payload.Header.PayloadType == 32)
            {
                try
                {
                    // Per-property events stay off for the whole read. The end of the block turns
                    // them back on and sends a single Delay event instead.
                    if (!sendNotifications) { _SendNotification = false; }
                    // Each value goes through its setter. An out-of-range value is clamped and an
                    // off-step DelayTiming is dropped, while the method still returns true.
                    uint current = 0;
                    // With isCopy, ID and LocationID keep their current values, but their bytes
                    // are still stepped over so later offsets stay correct.
                    if (!isCopy)
                    {
                        ID = BitConverter.ToUInt32(payload.Payload, (int)current);
                    }
                    current += sizeof(uint);
                    // ByteArrayToPayload advances current past the nested block.
                    C1Packet.SPayload futureDataPayload = C1Packet.ByteArrayToPayload(payload.Payload, ref current);
                    // Raises FutureDataLength to the received array length first so the FutureData
                    // setter accepts the array. The wire FutureDataLength read below then
                    // overwrites it. An array longer than 20971520 bytes is rejected and the old
                    // one kept.
                    FutureDataLength = (uint)futureDataPayload.Payload.Length;
                    FutureData = futureDataPayload.Payload;
                    Enable = payload.Payload[current];
                    current += sizeof(byte);
                    FutureDataLength = BitConverter.ToUInt32(payload.Payload, (int)current);
                    current += sizeof(uint);
                    // Read as a 4-byte float inside a 16-byte slot, matching GetPayloadData.
                    DelayTiming = (decimal)BitConverter.ToSingle(payload.Payload, (int)current);
                    current += sizeof(decimal);
                    // The nested LocationID is parsed even with isCopy so current advances, but it
                    // is applied only without isCopy.
                    C1Packet.SPayload LocationIDPayload = C1Packet.ByteArrayToPayload(payload.Payload, ref current);
                    if (!isCopy)
                    {
                        LocationID.SetPayloadData(LocationIDPayload, isCopy, sendNotifications);
                    }
                    if (!sendNotifications) { _SendNotification = true; OnPropertyChanged("Delay"); }
                }
                catch
                {
                    // On an exception, fields read before the failure keep their new values.
                    if (!sendNotifications) { _SendNotification = true; }
                    returnValue = false;
                }
            }
            else
            {
                returnValue = false;
            }
            return returnValue;
        }

        /// <summary>
        /// Adds nodes to this object.
        /// </summary>
        /// <param name="nodes">Node array to add to the locationid's nodes array.</param>
        /// <param name="addNode">if true then the current objectid will also be added to the nodearray</param>
        public virtual void SetLocationNodes(CIDNode[] nodes, bool addNode = true)
        {
            // With addNode false nothing changes and nodes is not used.
            if (addNode)
            {
                CIDNode locNode = new CIDNode();
                locNode.ObjectID = ID;
                locNode.Type = 32;
                // Copies nodes and appends this object's node last, so the path ends with this ID
                // and type 32. Count is a byte, so more than 255 nodes wrap.
                CIDNode[] newLocationNodes = new CIDNode[nodes.Length + 1];
                for (int i = 0; i < nodes.Length; i++)
                {
                    newLocationNodes[i] = nodes[i];
                }
                newLocationNodes[newLocationNodes.Length - 1] = locNode;
                LocationID.VersionNumber = 1;
                LocationID.Count = (byte)newLocationNodes.Length;
                LocationID.IDNode = newLocationNodes;
                C1Packet.SPayload locationPayload;
                // TotalSize is measured by serialising LocationID after the new nodes are in
                // place, so this must follow the IDNode assignment.
                LocationID.GetPayloadData(out locationPayload);
                LocationID.TotalSize = locationPayload.Header.PayloadLength;
            }

        }

        /// <summary>
        /// Gets the local object from the locationid.
        /// </summary>
        /// <param name="locationid">The locationid of the desired object.</param>
        /// <returns>the desired object</returns>
        public virtual object GetLocalObject(CLocationID locationid)
        {
            object obj = null;
            // Matches when this object's nodes are a prefix of locationid's nodes. An equal path
            // returns this object. A longer one goes to GetLocalObjectFromChild, which returns
            // null in this class.
            if (LocationID.Count <= locationid.Count)
            {
                bool isMatch = true;
                for (UInt16 i = 0; i < LocationID.Count; i++)
                {
                    if (!LocationID.IDNode[i].Equals(locationid.IDNode[i]))
                    {
                        isMatch = false;
                        break;
                    }
                }
                if (isMatch)
                {
                    if (locationid.Count > LocationID.Count)
                    {
                        obj = GetLocalObjectFromChild(locationid);
                    }
                    else
                    {
                        obj = this;
                    }
                }
            }
            return obj;
        }

        /// <summary>
        /// Sets the local attributes.
        /// </summary>
        /// <param name="locationid">The locationid of the object to set its attributes.</param>
        /// <param name="obj">The object to get the values.</param>
        /// <returns>true if attributes are set correctly</returns>
        public virtual bool SetLocalObject(CLocationID locationid, object obj)
        {
            bool returnValue = false;
            if (LocationID.Count <= locationid.Count)
            {
                bool isMatch = true;
                for (UInt16 i = 0; i < LocationID.Count; i++)
                {
                    if (!LocationID.IDNode[i].Equals(locationid.IDNode[i]))
                    {
                        isMatch = false;
                        break;
                    }
                }
                if (isMatch)
                {
                    // Only an exact path match copies values, and only from a CDelay. The copy
                    // includes LocationID.
                    if (locationid.Count > LocationID.Count)
                    {
                        returnValue = SetLocalObjectToChild(locationid, obj);
                    }
                    else
                    {
                        if (obj is CDelay)
                        {
                            SetValues((CDelay)obj);
                            returnValue = true;
                        }
                    }
                }
            }
            return returnValue;
        }

        /// <summary>
        /// Gets the value of the attribute indicated by the property id.
        /// </summary>
        /// <param name="locationid">The locationid of the object</param>
        /// <param name="propertyid">The property of the attribute</param>
        /// <returns>An abject containing the value</returns>
        public virtual object GetValue(CLocationID locationid, uint propertyid)
        {
            object value = null;
            object obj = GetLocalObject(locationid);
            // Values come from this object; obj only confirms that the path matched.
            if (obj != null && obj is CDelay)
            {
                switch (propertyid)
                {
                    case (uint)Property.ID:
                        value = ID;
                        break;
                    case (uint)Property.DELAY_FUTUREDATA:
                        // Returns the stored array, not a copy.
                        value = FutureData;
                        break;
                    case (uint)Property.DELAY_CONTROL_ENABLE:
                        value = Enable;
                        break;
                    case (uint)Property.DELAY_FUTUREDATALENGTH:
                        value = FutureDataLength;
                        break;
                    case (uint)Property.DELAY_DELAYTIMING:
                        value = DelayTiming;
                        break;
                    default:
                        break;
                }
            }
            return value;
        }

        /// <summary>
        /// Sets the attributes based on the passed in propertyid.
        /// </summary>
        /// <param name="locationid">The locationid of the object</param>
        /// <param name="propertyid">The property of the attribute</param>
        /// <param name="value">The new value</param>
        /// <returns>true if attribute is set correctly</returns>
        public virtual bool SetValue(CLocationID locationid, uint propertyid, object value)
        {
            bool returnValue = false;
            object obj = GetLocalObject(locationid);
            if (obj != null && obj is CDelay)
            {
                // Convert.ToUInt32 and Convert.ToByte throw OverflowException on out-of-range
                // numbers, and the byte[] cast throws on other types. None of these is caught
                // here.
                switch (propertyid)
                {
                    case (uint)Property.ID:
                        ID = Convert.ToUInt32(value);
                        break;
                    case (uint)Property.DELAY_FUTUREDATA:
                        FutureData = (byte[])value;
                        break;
                    case (uint)Property.DELAY_CONTROL_ENABLE:
                        Enable = Convert.ToByte(value);
                        break;
                    case (uint)Property.DELAY_FUTUREDATALENGTH:
                        FutureDataLength = Convert.ToUInt32(value);
                        break;
                    case (uint)Property.DELAY_DELAYTIMING:
                        DelayTiming = Convert.ToDecimal(value);
                        break;
                    default:
                        break;
                }
                // True means the path matched, not that the value was stored. Unknown property IDs
                // and values the setter rejects also give true.
                returnValue = true;
            }
            return returnValue;
        }
        #endregion

        #region Protected Methods

        /// <summary>
        /// Checks if ID is within range.
        /// </summary>
        /// <param name="id">ID to check</param>
        /// <returns>true if ID is valid.</returns>
        protected bool IsValidID(uint id)
        {
            bool returnValue = true;
            // With a minimum of 0, a maximum of uint.MaxValue and a step of 1, every uint passes.
            if ((id < ID_Min) || (id > ID_Max))
            {
               returnValue = false;
            }
            else if ((id % ID_Increment != 0) && (id != ID_Max))
            {
                returnValue = false;
            }
            return returnValue;
        }
        /// <summary>
        /// Checks if FutureData is within range.
        /// </summary>
        /// <param name="futuredata">FutureData to check</param>
        /// <returns>true if FutureData is valid.</returns>
        protected bool IsValidFutureData(byte[] futuredata)
        {
            bool returnValue = true;
            // Checks against the current FutureDataLength, so the order of assigning
            // FutureDataLength and FutureData matters. A null array throws.
            if (futuredata.Length > FutureDataLength || futuredata.Length > FutureData_Max)
            {
                returnValue = false;
            }
            return returnValue;
        }
        /// <summary>
        /// Checks if Enable is within range.
        /// </summary>
        /// <param name="enable">Enable to check</param>
        /// <returns>true if Enable is valid.</returns>
        protected bool IsValidEnable(byte enable)
        {
            bool returnValue = true;
            // Accepts 0, 1 and 2.
            if ((enable < Enable_Min) || (enable > Enable_Max))
            {
               returnValue = false;
            }
            else if ((enable % Enable_Increment != 0) && (enable != Enable_Max))
            {
                returnValue = false;
            }
            return returnValue;
        }
        /// <summary>
        /// Checks if FutureDataLength is within range.
        /// </summary>
        /// <param name="futuredatalength">FutureDataLength to check</param>
        /// <returns>true if FutureDataLength is valid.</returns>
        protected bool IsValidFutureDataLength(uint futuredatalength)
        {
            bool returnValue = true;
            if ((futuredatalength < FutureDataLength_Min) || (futuredatalength > FutureDataLength_Max))
            {
               returnValue = false;
            }
            else if ((futuredatalength % FutureDataLength_Increment != 0) && (futuredatalength != FutureDataLength_Max))
            {
                returnValue = false;
            }
            return returnValue;
        }
        /// <summary>
        /// Checks if DelayTiming is within range.
        /// </summary>
        /// <param name="delaytiming">DelayTiming to check</param>
        /// <returns>true if DelayTiming is valid.</returns>
        protected bool IsValidDelayTiming(decimal delaytiming)
        {
            bool returnValue = true;
            // Works in thousandths. 12.5 becomes 12500, and 12500 % 500 is 0, so it passes. 12.3
            // gives 12300 % 500 = 300, so it fails. Convert.ToInt64 rounds, so digits below a
            // thousandth do not affect the check: 12.5004 passes and is stored as given.
            if ((Convert.ToInt64(delaytiming * 1000) < Convert.ToInt64(DelayTiming_Min * 1000)) || (Convert.ToInt64(delaytiming * 1000) > Convert.ToInt64(DelayTiming_Max * 1000)))
            {
               returnValue = false;
            }
            else if ((Convert.ToInt64(delaytiming * 1000) % Convert.ToInt64(DelayTiming_Increment * 1000) != 0) && (delaytiming != DelayTiming_Max))
            {
                returnValue = false;
            }
            return returnValue;
        }
        #endregion

        #region Public Functions

        /// <summary>
        /// Determines whether the specified LocationID equals the LocationID of the current object or vice versa.  
        /// </summary>
        /// <param name="other">The CLocationID to compare to.</param>
        /// <returns>LocationID Equality</returns>
        public bool LocationIDEquals(CLocationID other)
        {
            return _LocationID.Equals(other);
        }
        #endregion

        #region Protected Functions

        /// <summary>
        /// Gets the local object from this Class's child object.
        /// </summary>
        /// <param name="locationid">the locationid</param>
        /// <returns>null always because this class does not have child object.</returns>
        protected virtual object GetLocalObjectFromChild(CLocationID locationid)
        {
            return null;
        }

        /// <summary>
        /// Sets the local attributes of this Class's child object.
        /// </summary>
        /// <param name="locationid">The locationid of the object to set its attributes.</param>
        /// <param name="obj">The object to get the values.</param>
        /// <returns>true if attributes are set correctly</returns>
        protected virtual bool SetLocalObjectToChild(CLocationID locationid, object obj)
        {
            return false;
        }
        #endregion

        #region Notifications

        /// <summary>
        /// Notification Event that is raised when a property is changed
        /// </summary>
        public virtual event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Method to raise notification event that a property has changed
        /// </summary>
        /// <param name="name">Name of the Property</param>
        protected virtual void OnPropertyChanged(string name)
        {
            // Raises nothing when no handler is attached or while SetPayloadData holds
            // notifications off.
            if (PropertyChanged != null && _SendNotification)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }
        #endregion

        /// <summary>
        /// Structure that holds the data of this class.
        /// </summary> 
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto, Pack = 1)]
        private struct SDelay
        {
            public uint ID;
            public byte[] FutureData;
            public byte Enable;
            public uint FutureDataLength;
            public decimal DelayTiming;
        }
    }
}
