using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Runtime.InteropServices;
using System.ComponentModel;
using NorvaVex;

namespace NorvaVex
{
    // This class defines an CAdaptiveVolume
    public class CAdaptiveVolume : IRRoomRObj, INotifyPropertyChanged
    {
        #region Fields
         // This storage how the data will be aligned and arranged within memory and pack is how byte aligned the data should be
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Auto)]
        private struct SAdaptiveVolume // This is the actual data structure in byte form
        {
            /// <summary>
            /// The struct only groups the stored values. The properties go through setters that
            /// clamp, validate and notify.
            /// </summary>
            public byte AdaptiveVolumeRatio;  // This is the AdaptiveVolumeRatio that AV will attempt to maintain over the major peak in the signal.
            public UInt32 ID;  // This is an ID that can uniquely identify an Object.
            public byte[]     FutureData; // FutureData will hold envelopes of a version newer than the current version of object that contains this data so there is no data loss
            public UInt32 FutureDataLength;  // FutureDataLength is the length of the data that is contained within FutureData.
            public byte       Enable; // AdaptiveVolumeEnable will enable the adaptive volume control 
            public decimal    Gain; // Gain will control the volume level of the audio within the object.
            public decimal    Threshold; // Threshold will set the level at which the object will start processing the audio.
        };
        private SAdaptiveVolume _AdaptiveVolume;
        
        private CLocationID _LocationID = new CLocationID(); // This ID lets the object know where it is within the Room/Responders based on the SIUN. If there are any changes then the ouput is sent to all input and output objects in the list.
        
        /// <summary>
        /// This is cleared by SetPayloadData when sendNotifications is false, so loading a packet
        /// raises one "AdaptiveVolume" notification instead of one per field.
        /// </summary>
        private bool _SendNotification = true;
        #endregion

        #region Public Functions

        // This is the constructor for default construction of CAdaptiveVolume.
        public CAdaptiveVolume()
        {
            // Length and array both start at zero so FutureData is never null before
            // SetDefaultValues runs the setters.
            _AdaptiveVolume.FutureDataLength = 0;
            _AdaptiveVolume.FutureData = new byte[_AdaptiveVolume.FutureDataLength];
            SetDefaultValues();
        }
        
        // This is the copy constructor of CAdaptiveVolume and will deep copy the values
        public CAdaptiveVolume(CAdaptiveVolume adaptivevolume) : this()
        {
            // this() runs first, so defaults are in place before the source values are copied over
            // them.
            SetValues(adaptivevolume);
        }
        
        // This is the destructor of CAdaptiveVolume.
        ~CAdaptiveVolume()
        {
        }
        #endregion

        #region Properties
        /// <summary>
        /// Out-of-range values are clamped rather than rejected. For example, 7 is stored as 3. A
        /// notification is raised even when the value does not change.
        /// </summary>
        public byte AdaptiveVolumeRatio 
        { 
            get { return _AdaptiveVolume.AdaptiveVolumeRatio; }
            set
            {
                byte val = value;
                if (val > AdaptiveVolumeRatio_Max)
                    val = AdaptiveVolumeRatio_Max;
                if (val < AdaptiveVolumeRatio_Min)
                    val = AdaptiveVolumeRatio_Min;
                if (IsValidAdaptiveVolumeRatio(val))
                {
                    _AdaptiveVolume.AdaptiveVolumeRatio = val;
                    OnPropertyChanged("AdaptiveVolumeRatio");
                }
            }
        }

        public UInt32 ID 
        { 
            get { return _AdaptiveVolume.ID; }
            set
            {
                UInt32 val = value;
                if (val > ID_Max)
                    val = ID_Max;
                if (val < ID_Min)
                    val = ID_Min;
                if (IsValidID(val))
                {
                    _AdaptiveVolume.ID = val;
                    OnPropertyChanged("ID");
                }
            }
        }

        /// <summary>
        /// Unlike the numeric setters, this does not clamp. An array longer than the current
        /// FutureDataLength is ignored without a notification, so raise FutureDataLength first. A
        /// null value throws when its Length is read.
        /// </summary>
        public byte[] FutureData 
        { 
            get { return _AdaptiveVolume.FutureData; }
            set
            {
                byte[] val = value;
                if (IsValidFutureData(val))
                {
                    _AdaptiveVolume.FutureData = val;
                    OnPropertyChanged("FutureData");
                }
            }
        }

        public UInt32 FutureDataLength 
        { 
            get { return _AdaptiveVolume.FutureDataLength; }
            set
            {
                UInt32 val = value;
                if (val > FutureDataLength_Max)
                    val = FutureDataLength_Max;
                if (val < FutureDataLength_Min)
                    val = FutureDataLength_Min;
                if (IsValidFutureDataLength(val))
                {
                    _AdaptiveVolume.FutureDataLength = val;
                    OnPropertyChanged("FutureDataLength");
                }
            }
        }

        /// <summary>
        /// 0 and 1 are stored as given. 2 is a toggle command that flips 0 to 1 and 1 to 0, so this
        /// path never stores 2. Values above 2 are ignored rather than clamped.
        /// </summary>
        public byte Enable 
        { 
            get { return _AdaptiveVolume.Enable; }
            set
            {
                if (IsValidEnable(value))
                {
                    if (value == 2)
                    {                        
                        if (_AdaptiveVolume.Enable == 0 )
                            _AdaptiveVolume.Enable += 1;
                        else
                            _AdaptiveVolume.Enable -= 1;
                    }
                    else
                        _AdaptiveVolume.Enable = value;
                    OnPropertyChanged("Enable");
                }
            }
        }

        /// <summary>
        /// The value is clamped to -100..20 and must then fall on a 0.5 step. For example, 3.5 is
        /// kept, but 3.25 is ignored and the old gain stays with no notification.
        /// </summary>
        public decimal Gain 
        { 
            get { return _AdaptiveVolume.Gain; }
            set
            {
                decimal val = value;
                if (val > Gain_Max)
                    val = Gain_Max;
                if (val < Gain_Min)
                    val = Gain_Min;
                if (IsValidGain(val))
                {
                    _AdaptiveVolume.Gain = val;
                    OnPropertyChanged("Gain");
                }
            }
        }

        /// <summary>
        /// The same clamp and 0.5-step rule as Gain applies. For example, 150 becomes 20, and -7.2
        /// is ignored.
        /// </summary>
        public decimal Threshold 
        { 
            get { return _AdaptiveVolume.Threshold; }
            set
            {
                decimal val = value;
                if (val > Threshold_Max)
                    val = Threshold_Max;
                if (val < Threshold_Min)
                    val = Threshold_Min;
                if (IsValidThreshold(val))
                {
                    _AdaptiveVolume.Threshold = val;
                    OnPropertyChanged("Threshold");
                }
            }
        }

        /// <summary>
        /// This stores the reference as given and raises no notification. The object is shared with
        /// whoever passed it in.
        /// </summary>
        public CLocationID LocationID 
        { 
            get { return _LocationID; } 
            set { _LocationID = value; }
        }
        #endregion

        #region Static Property Variables
        // This will return the AdaptiveVolumeRatio Max value
        static public byte AdaptiveVolumeRatio_Max { get { return 3; } }  

        // This will return the AdaptiveVolumeRatio Min value
        static public byte AdaptiveVolumeRatio_Min { get { return 0; } }

        // This will return the AdaptiveVolumeRatio Default value
        static public byte AdaptiveVolumeRatio_Default { get { return 0; } }

        // This will return the AdaptiveVolumeRatio Increment value
        static public byte AdaptiveVolumeRatio_Increment { get { return 1; } }

        // This will return the AdaptiveVolumeRatio Precision value
        static public byte AdaptiveVolumeRatio_Precision { get { return 1; } }

        // This will return whether AdaptiveVolumeRatio is ReadOnly
        static public bool AdaptiveVolumeRatio_ReadOnly { get { return false; } }

        // This will return the AdaptiveVolumeRatio Array Count
        static public uint AdaptiveVolumeRatio_ArrayCount { get { return 0; } }
        
        // This will return the AdaptiveVolumeRatio Description
        static public string AdaptiveVolumeRatio_Description {get { return "AdaptiveVolumeRatio will set the ratio at which the adaptive volume is applied."; }}

        // This will return the AdaptiveVolumeRatio PropertyID
        static public uint AdaptiveVolumeRatio_PropertyID { get { return 84; } }

        // This will return the ID Max value
        static public UInt32 ID_Max { get { return 4294967295; } }

        // This will return the ID Min value
        static public UInt32 ID_Min { get { return 0; } }

        // This will return the ID Default value
        static public UInt32 ID_Default { get { return 0; } }

        // This will return the ID Increment value
        static public UInt32 ID_Increment { get { return 1; } }

        // This will return the ID Precision value
        static public byte ID_Precision { get { return 1; } }

        // This will return whether ID is ReadOnly
        static public bool ID_ReadOnly { get { return false; } }

        // This will return the ID Array Count
        static public uint ID_ArrayCount { get { return 0; } }
        
        // This will return the ID Description
        static public string ID_Description {get { return "ID is a value that will uniquely identify an object."; }}

        // This will return the ID PropertyID
        static public uint ID_PropertyID { get { return 154; } }

        // This will return the FutureData Max value
        static public UInt32 FutureData_Max { get { return 20971520; } }

        // This will return the FutureData Min value
        static public UInt32 FutureData_Min { get { return 0; } }

        // This will return the FutureData Default value
        static public UInt32 FutureData_Default { get { return 0; } }

        // This will return the FutureData Increment value
        static public UInt32 FutureData_Increment { get { return 1; } }

        // This will return the FutureData Precision value
        static public byte FutureData_Precision { get { return 1; } }

        // This will return whether FutureData is ReadOnly
        static public bool FutureData_ReadOnly { get { return false; } }

        // This will return the FutureData Array Count
        static public uint FutureData_ArrayCount { get { return 0; } }
        
        // This will return the FutureData Description
        static public string FutureData_Description {get { return "FutureData will hold envelopes of a version newer than the current version of object that contains this data so there is no data loss"; }}

        // This will return the FutureData PropertyID
        static public uint FutureData_PropertyID { get { return 203; } }

        // This will return the FutureDataLength Max value
        static public UInt32 FutureDataLength_Max { get { return 20971520; } }

        // This will return the FutureDataLength Min value
        static public UInt32 FutureDataLength_Min { get { return 0; } }

        // This will return the FutureDataLength Default value
        static public UInt32 FutureDataLength_Default { get { return 0; } }

        // This will return the FutureDataLength Increment value
        static public UInt32 FutureDataLength_Increment { get { return 1; } }

        // This will return the FutureDataLength Precision value
        static public byte FutureDataLength_Precision { get { return 1; } }

        // This will return whether FutureDataLength is ReadOnly
        static public bool FutureDataLength_ReadOnly { get { return false; } }

        // This will return the FutureDataLength Array Count
        static public uint FutureDataLength_ArrayCount { get { return 0; } }
        
        // This will return the FutureDataLength Description
        static public string FutureDataLength_Description {get { return "FutureDataLength is the length of the data that is contained within FutureData."; }}

        // This will return the FutureDataLength PropertyID
        static public uint FutureDataLength_PropertyID { get { return 204; } }

        // This will return the Enable Max value
        static public byte Enable_Max { get { return 2; } }

        // This will return the Enable Min value
        static public byte Enable_Min { get { return 0; } }

        // This will return the Enable Default value
        static public byte Enable_Default { get { return 0; } }

        // This will return the Enable Increment value
        static public byte Enable_Increment { get { return 1; } }

        // This will return the Enable Precision value
        static public byte Enable_Precision { get { return 1; } }

        // This will return whether Enable is ReadOnly
        static public bool Enable_ReadOnly { get { return false; } }

        // This will return the Enable Array Count
        static public uint Enable_ArrayCount { get { return 0; } }
        
        // This will return the Enable Description
        static public string Enable_Description {get { return "AdaptiveVolumeEnable will enable the adaptive volume control"; }}

        // This will return the Enable PropertyID
        static public uint Enable_PropertyID { get { return 65612; } }

        // This will return the Gain Max value
        static public decimal Gain_Max { get { return 20; } }

        // This will return the Gain Min value
        static public decimal Gain_Min { get { return -100; } }

        // This will return the Gain Default value
        static public decimal Gain_Default { get { return 0; } }

        // This will return the Gain Increment value
        static public decimal Gain_Increment { get { return 0.5m; } }

        // This will return the Gain Precision value
        static public byte Gain_Precision { get { return 1; } }

        // This will return whether Gain is ReadOnly
        static public bool Gain_ReadOnly { get { return false; } }

        // This will return the Gain Array Count
        static public uint Gain_ArrayCount { get { return 0; } }
        
        // This will return the Gain Description
        static public string Gain_Description {get { return "Gain will control the volume level of the audio within the object."; }}

        // This will return the Gain PropertyID
        static public uint Gain_PropertyID { get { return 65613; } }

        // This will return the Threshold Max value
        static public decimal Threshold_Max { get { return 20; } }

        // This will return the Threshold Min value
        static public decimal Threshold_Min { get { return -100; } }

        // This will return the Threshold Default value
        static public decimal Threshold_Default { get { return 0; } }

        // This will return the Threshold Increment value
        static public decimal Threshold_Increment { get { return 0.5m; } }

        // This will return the Threshold Precision value
        static public byte Threshold_Precision { get { return 1; } }

        // This will return whether Threshold is ReadOnly
        static public bool Threshold_ReadOnly { get { return false; } }

        // This will return the Threshold Array Count
        static public uint Threshold_ArrayCount { get { return 0; } }
        
        // This will return the Threshold Description
        static public string Threshold_Description {get { return "Threshold will set the level at which the object will start processing the audio."; }}

        // This will return the Threshold PropertyID
        static public uint Threshold_PropertyID { get { return 65614; } }
        #endregion
        
        #region Public Methods
        // This will set the values of the object to default values.
               
        virtual public void SetDefaultValues()
        {
            AdaptiveVolumeRatio = AdaptiveVolumeRatio_Default;

            ID = ID_Default;

            // An empty array passes IsValidFutureData whatever FutureDataLength currently is, so
            // this order is safe.
            FutureData = new byte[0];

            FutureDataLength = FutureDataLength_Default;

            Enable = Enable_Default;

            Gain = Gain_Default;

            Threshold = Threshold_Default;

            // The existing CLocationID is reset in place, so anyone holding that reference sees
            // the reset.
            LocationID.SetDefaultValues();
        }

        // This will set the values of the object from a different CAdaptiveVolume. This is a deep copy and so the memory locations will not be the same.
        public void SetValues(CAdaptiveVolume adaptivevolume)
        {
            // Values are copied through the setters, so each one is clamped, validated and
            // notified again. adaptivevolume must not be null.
            AdaptiveVolumeRatio = adaptivevolume.AdaptiveVolumeRatio;

            ID = adaptivevolume.ID;

            // This writes straight to the struct, so the copy is kept even though FutureDataLength
            // still holds this object's old length until the next step.
            _AdaptiveVolume.FutureData = new byte[adaptivevolume.FutureData.Length];
            adaptivevolume.FutureData.CopyTo(FutureData, 0);

            FutureDataLength = adaptivevolume.FutureDataLength;

            Enable = adaptivevolume.Enable;

            Gain = adaptivevolume.Gain;

            Threshold = adaptivevolume.Threshold;

            // A new CLocationID is built from the source rather than keeping the source's
            // reference.
            LocationID = new CLocationID(adaptivevolume.LocationID);
        }

        // This will check if this instance of the object is equal to obj
        override public bool Equals(object other)
        {
            // FutureData bytes are not compared here, only FutureDataLength.
            return other is CAdaptiveVolume && _AdaptiveVolume.AdaptiveVolumeRatio == ((CAdaptiveVolume) other)._AdaptiveVolume.AdaptiveVolumeRatio && _AdaptiveVolume.ID == ((CAdaptiveVolume) other)._AdaptiveVolume.ID && _AdaptiveVolume.FutureDataLength == ((CAdaptiveVolume) other)._AdaptiveVolume.FutureDataLength && _AdaptiveVolume.Enable == ((CAdaptiveVolume) other)._AdaptiveVolume.Enable && _AdaptiveVolume.Gain == ((CAdaptiveVolume) other)._AdaptiveVolume.Gain && _AdaptiveVolume.Threshold == ((CAdaptiveVolume) other)._AdaptiveVolume.Threshold && _LocationID.Equals(((CAdaptiveVolume)other)._LocationID);
        }

        // This will return the HashCode of the object
        override public int GetHashCode() 
        {
            return _AdaptiveVolume.ID.GetHashCode();
        }

        // This will check whether the data is valid
        virtual public bool IsValid()
        {
            return ( IsValidAdaptiveVolumeRatio(_AdaptiveVolume.AdaptiveVolumeRatio) && IsValidID(_AdaptiveVolume.ID) && IsValidFutureData(_AdaptiveVolume.FutureData) && IsValidFutureDataLength(_AdaptiveVolume.FutureDataLength) && IsValidEnable(_AdaptiveVolume.Enable) && IsValidGain(_AdaptiveVolume.Gain) && IsValidThreshold(_AdaptiveVolume.Threshold));
        }

        // This will Get the information and build the SPayload that can be used to send it.
        virtual public bool GetPayloadData(out C1Packet.SPayload payload)
        {
            bool retVal = true;
            NorvaVex.C1Packet.InitPayload(out payload, (ushort)EType.PropertyType_RAdaptiveVolume, 6);
            try
            {
                C1Packet.SPayload FutureDataPayload;
                // FutureData travels as its own nested payload, so its length is carried in that
                // header. CalculatePayloadLength must run before the length is used in TotalSize.
                NorvaVex.C1Packet.InitPayload(out FutureDataPayload, 9, 1);
                FutureDataPayload.Payload = _AdaptiveVolume.FutureData;
                NorvaVex.C1Packet.CalculatePayloadLength(ref FutureDataPayload);
                C1Packet.SPayload LocationIDPayload;
                _LocationID.GetPayloadData(out LocationIDPayload); uint i = 0;
                // The layout is ratio 1, ID 4, nested FutureData, length 4, Enable 1, Gain 16,
                // Threshold 16, nested LocationID. The fixed part is 42 bytes, so nested sizes F
                // and L give 42 + F + L.
                UInt32 TotalSize = 1 + 4 + FutureDataPayload.Header.PayloadLength + 4 + 1 + 16 + 16 + LocationIDPayload.Header.PayloadLength;
                payload.Payload = new byte[TotalSize];
                payload.Payload[i++] = _AdaptiveVolume.AdaptiveVolumeRatio;
                BitConverter.GetBytes(_AdaptiveVolume.ID).CopyTo(payload.Payload, i); i += 4;
                NorvaVex.C1Packet.PayloadToByteArray(FutureDataPayload).CopyTo(payload.Payload, i); i += FutureDataPayload.Header.PayloadLength;
                BitConverter.GetBytes(_AdaptiveVolume.FutureDataLength).CopyTo(payload.Payload, i); i += 4;
                payload.Payload[i++] = _AdaptiveVolume.Enable;
                // Only the first 4 bytes of the 16-byte slot hold the value, as a float. The rest
                // stay zero because the array is newly allocated. Multiples of 0.5 within -100..20
                // convert to float exactly.
                BitConverter.GetBytes((float)_AdaptiveVolume.Gain).CopyTo(payload.Payload, i); i += 16;
                BitConverter.GetBytes((float)_AdaptiveVolume.Threshold).CopyTo(payload.Payload, i); i += 16;
                NorvaVex.C1Packet.PayloadToByteArray(LocationIDPayload).CopyTo(payload.Payload, i); i += LocationIDPayload.Header.PayloadLength;
                // This must follow the fill so the header reflects the final Payload length.
                NorvaVex.C1Packet.CalculatePayloadLength(ref payload);
                retVal = true;
            }
            catch
            {
                // Any exception returns false. payload may then be only partly filled.
                retVal = false;
            }
            return retVal;
        }

        // This will get the information from the SPayload and set it as the items internal data.
        virtual public bool SetPayloadData(NorvaVex.C1Packet.SPayload payload, bool isCopy = false, bool sendNotifications = true)
        {
            bool retVal = true;
            // A payload of any other type returns false and changes nothing.
            if (payload.Header.PayloadType == (ushort)EType.PropertyType_RAdaptiveVolume)
            {
                try
                {
                    if (sendNotifications == false)
                        _SendNotification = false;
                    uint i = 0;
                    AdaptiveVolumeRatio = payload.Payload[i++];
                    // With isCopy set, this object keeps its own ID and LocationID. The ID bytes
                    // are still skipped so later offsets stay aligned.
                    if (isCopy == false)
                        ID = BitConverter.ToUInt32(payload.Payload, (int)i);
                    i += 4;
                    // This reads the nested payload at i and moves i past it. The following
                    // fixed-size reads depend on that.
                    NorvaVex.C1Packet.SPayload FutureDataPayload = NorvaVex.C1Packet.ByteArrayToPayload(payload.Payload, ref i);
                    // The length is raised to the received array size first so the FutureData
                    // setter accepts the array. A received array over 20971520 bytes is clamped
                    // here and then ignored.
                    FutureDataLength = (UInt32)FutureDataPayload.Payload.Length;
                    FutureData = FutureDataPayload.Payload;
                    // This replaces the temporary length with the value carried in the packet.
                    FutureDataLength = BitConverter.ToUInt32(payload.Payload, (int)i);
                    i += 4;
                    Enable = payload.Payload[i++];
                    // Four bytes are read as a float from the 16-byte slot, and the rest of the
                    // slot is skipped. The setter then clamps and checks the 0.5 step.
                    Gain = (decimal)BitConverter.ToSingle(payload.Payload, (int)i);
                    i += 16;
                    Threshold = (decimal)BitConverter.ToSingle(payload.Payload, (int)i);
                    i += 16;
                    NorvaVex.C1Packet.SPayload LocationIDPayload = NorvaVex.C1Packet.ByteArrayToPayload(payload.Payload, ref i);
                    if (isCopy == false)
                        LocationID.SetPayloadData(LocationIDPayload, isCopy, sendNotifications);
                    // Notifications are re-enabled and one summary event replaces the per-field
                    // ones.
                    if (sendNotifications == false)
                    {
                        _SendNotification = true;
                        OnPropertyChanged("AdaptiveVolume");
                    }
                }
                catch
                {
                    // A short or malformed payload ends here. Fields read before the failure keep
                    // their new values.
                    _SendNotification = true;
                    retVal = false;
                }
            }
            else
            {
                retVal = false;
            }
            return retVal;
        }
        
        // This will set the location nodes
        virtual public void SetLocationNodes(CIDNode[] nodes, bool addNode = true)
        {
            // This appends this object's node (its current ID, type 21) to the parent path. With
            // addNode false, nothing changes. Set ID before calling, because the node captures it
            // now.
            if (addNode == true)
            {
                CIDNode AdaptiveVolumeItem = new CIDNode();
                AdaptiveVolumeItem.ObjectID = this.ID;
                AdaptiveVolumeItem.Type = 21;
                // A new array is built, so the caller's nodes array is left as it was.
                CIDNode[] idNodes = new CIDNode[nodes.Length + 1];
                for (int i = 0; i < nodes.Length; i++)
                    idNodes[i] = nodes[i];
                idNodes[idNodes.Length - 1] = AdaptiveVolumeItem;
                LocationID.VersionNumber = 1;
                // Count is a byte, so a path of 256 nodes would be stored as 0.
                LocationID.Count = (byte)idNodes.Length;
                LocationID.IDNode = idNodes;
                NorvaVex.C1Packet.SPayload locationPayload;
                LocationID.GetPayloadData(out locationPayload);
                // TotalSize comes from serializing the location, so it must follow the Count and
                // IDNode assignments.
                LocationID.TotalSize = locationPayload.Header.PayloadLength;
            }
        }

        // This will return the object of this instance if found.
        virtual public object GetLocalObject(CLocationID locationid)
        {
            object localObj = null;
            CLocationID itemID = LocationID;
            // This object's path must be a prefix of the requested one. For example, if this is
            // A/B, then A/B returns this, A/B/C is passed to the child lookup, and A/X returns
            // null. locationid.IDNode needs at least Count entries.
            if (itemID.Count <= locationid.Count)
            {
                bool FoundItem = true;
                for (UInt16 i = 0; i < itemID.Count; i++)
                {
                    if (itemID.IDNode[i].Equals(locationid.IDNode[i]) == false)
                    {
                        FoundItem = false;
                        break;
                    }
                }

                if (FoundItem == true)
                {
                    if (locationid.Count > itemID.Count)
                        localObj = GetLocalObjectFromChild(locationid);
                    else
                        localObj = this;
                }
            }
            return localObj;
        }

        // This will set local object to the instance of the object
        virtual public bool SetLocalObject(CLocationID locationid, Object obj)
        {
            bool retVal = false;
            CLocationID itemID = LocationID;
            // This uses the same prefix match as GetLocalObject.
            if (itemID.Count <= locationid.Count)
            {
                bool FoundItem = true;
                for (UInt16 i = 0; i < itemID.Count; i++)
                {
                    if (itemID.IDNode[i].Equals(locationid.IDNode[i]) == false)
                    {
                        FoundItem = false;
                        break;
                    }
                }

                if (FoundItem == true)
                {
                    if (locationid.Count > itemID.Count)
                    {
                        retVal = SetLocalObjectToChild(locationid, obj);
                    }
                    else
                    {
                        // On an exact match, values are copied only from another CAdaptiveVolume.
                        // Any other object returns false.
                        if (obj is CAdaptiveVolume)
                        {
                            SetValues((CAdaptiveVolume)obj);
                            retVal = true;
                        }
                    }
                }
            }
           return retVal;
        }

        // This will get the values of the object as a Generic Type.
        virtual public object GetValue(CLocationID locationid, UInt32 propertyid)
        {
            object value_ = null;
            object localObj = GetLocalObject(locationid);
            if ((localObj != null) && (localObj is CAdaptiveVolume))
            {
                // The cases match the *_PropertyID values. An unknown id returns null.
                switch (propertyid)
                {
                    case 84:
                        value_ = AdaptiveVolumeRatio;
                        break;
                    case 154:
                        value_ = ID;
                        break;
                    case 203:
                        value_ = FutureData;
                        break;
                    case 204:
                        value_ = FutureDataLength;
                        break;
                    case 65612:
                        value_ = Enable;
                        break;
                    case 65613:
                        value_ = Gain;
                        break;
                    case 65614:
                        value_ = Threshold;
                        break;
                }
            }
            return value_;
        }

        // This will set the values of the object as a Generic Type.
        virtual public bool SetValue(CLocationID locationid, UInt32 propertyid, object value)
        {
            bool retVal = false;
            object localObj = GetLocalObject(locationid);
            if ((localObj != null) && (localObj is CAdaptiveVolume))
            {
                switch (propertyid)
                {
                    // Convert.ToByte throws on values outside 0..255, for example 300. Nothing
                    // here catches it.
                    case 84:
                        AdaptiveVolumeRatio = Convert.ToByte(value);
                        break;
                    case 154:
                        ID = Convert.ToUInt32(value);
                        break;
                    case 203:
                        // A value that is not a byte[] throws InvalidCastException. null passes
                        // the cast, then throws in the setter.
                        FutureData = (byte[])value;
                        break;
                    case 204:
                        FutureDataLength = Convert.ToUInt32(value);
                        break;
                    case 65612:
                        Enable = Convert.ToByte(value);
                        break;
                    case 65613:
                        Gain = Convert.ToDecimal(value);
                        break;
                    case 65614:
                        Threshold = Convert.ToDecimal(value);
                        break;
                }
                // true means the location matched. It does not mean the property id was known or
                // the setter kept the value.
                retVal = true;
            }
            return retVal;
        }
        #endregion

        #region protected Methods
        // This is wil tell you if the value is valid for the AdaptiveVolumeRatio
        protected bool IsValidAdaptiveVolumeRatio(byte adaptivevolumeratio)        
        {
            bool retVal = true;
            if ((adaptivevolumeratio < 0) || (adaptivevolumeratio > 3))
            {
                retVal = false;
            }
            else if ((adaptivevolumeratio % 1 != 0) && (adaptivevolumeratio != 3))
            {
                retVal = false;
            }
            return retVal;
        }

        // This is wil tell you if the value is valid for the ID
        protected bool IsValidID(UInt32 id)        
        {
            bool retVal = true;
            if ((id < 0) || (id > 4294967295))
            {
                retVal = false;
            }
            else if ((id % 1 != 0) && (id != 4294967295))
            {
                retVal = false;
            }
            return retVal;
        }

        // This is wil tell you if the value is valid for the FutureData
        protected bool IsValidFutureData(byte[] futuredata)        
        {
            bool retVal = true;
            // The array must fit within the current FutureDataLength and within 20971520 bytes (20
            // × 1048576).
            if ((futuredata.Length > _AdaptiveVolume.FutureDataLength) || (futuredata.Length > 20971520))
            {
                retVal = false;
            }
            return retVal;
        }

        // This is wil tell you if the value is valid for the FutureDataLength
        protected bool IsValidFutureDataLength(UInt32 futuredatalength)        
        {
            bool retVal = true;
            if ((futuredatalength < 0) || (futuredatalength > 20971520))
            {
                retVal = false;
            }
            else if ((futuredatalength % 1 != 0) && (futuredatalength != 20971520))
            {
                retVal = false;
            }
            return retVal;
        }

        // This is wil tell you if the value is valid for the Enable
        protected bool IsValidEnable(byte enable)        
        {
            bool retVal = true;
            if ((enable < 0) || (enable > 2))
            {
                retVal = false;
            }
            else if ((enable % 1 != 0) && (enable != 2))
            {
                retVal = false;
            }
            return retVal;
        }

        // This is wil tell you if the value is valid for the Gain
        protected bool IsValidGain(decimal gain)        
        {
            bool retVal = true;
            // Values are compared in thousandths as integers. For example, -99.5 gives -99500, and
            // -99500 % 500 = 0, so it is valid. 1.25 gives 1250 % 500 = 250, so it is invalid.
            // Digits beyond 0.001 are rounded away by Convert.ToInt64 first.
            if ((Convert.ToInt64(gain * 1000) < Convert.ToInt64(Gain_Min * 1000)) || (Convert.ToInt64(gain * 1000) > Convert.ToInt64(Gain_Max * 1000)))
            {
                retVal = false;
            }
            else if ((Convert.ToInt64(gain * 1000) % Convert.ToInt64(Gain_Increment * 1000) != 0) && (gain != Gain_Max))
            {
                retVal = false;
            }
            return retVal;
        }

        // This is wil tell you if the value is valid for the Threshold
        protected bool IsValidThreshold(decimal threshold)        
        {
            bool retVal = true;
            // This uses the same thousandths scaling and 0.5 step as IsValidGain. For example,
            // 19.5 gives 19500, which is valid.
            if ((Convert.ToInt64(threshold * 1000) < Convert.ToInt64(Threshold_Min * 1000)) || (Convert.ToInt64(threshold * 1000) > Convert.ToInt64(Threshold_Max * 1000)))
            {
                retVal = false;
            }
            else if ((Convert.ToInt64(threshold * 1000) % Convert.ToInt64(Threshold_Increment * 1000) != 0) && (threshold != Threshold_Max))
            {
                retVal = false;
            }
            return retVal;
        }

        // Let people check LocationID without IRoomR interface
        public  bool LocationIDEquals(CLocationID other)
        {
            return _LocationID.Equals(other);
        }
        #endregion

        #region virtual Methods
        /// <summary>
        /// Without an override, this returns null, so a path longer than this object's own finds
        /// nothing.
        /// </summary>
        virtual protected object GetLocalObjectFromChild(CLocationID locationid)
        {
            return null;
        }

        /// <summary>
        /// Without an override, this returns false, so a path longer than this object's own sets
        /// nothing.
        /// </summary>
        virtual protected bool SetLocalObjectToChild(CLocationID locationid, Object obj)
        {
            return false;
        }
        #endregion
        #region Event Handler
        public virtual event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string name)
        {
            // While _SendNotification is false, the name is dropped, not queued.
            if ((PropertyChanged != null)&&(_SendNotification==true))
                PropertyChanged(this, new PropertyChangedEventArgs(name));
        }
        #endregion
    }
}
