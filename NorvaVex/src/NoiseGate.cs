/*
 * Holds the settings of one noise gate (mode, activation timer, filter, enable flag, threshold, an
 * ID, an opaque FutureData block and a location path) and keeps each one inside fixed limits. Each
 * validated setter clamps its value to the _Min/_Max constants, checks it with the matching
 * IsValid method, stores it in the SNoiseGate struct and raises PropertyChanged, so updates from
 * SetValues, SetPayloadData and SetValue pass through the same checks. GetPayloadData writes the
 * fields into a byte payload in a fixed order, and SetPayloadData reads them back in that same
 * order. GetLocalObject, SetLocalObject, GetValue and SetValue route requests by matching a
 * CLocationID path against this object's own path and a numeric property ID against the
 * _PropertyID constants.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace NorvaVex
{
    /// <summary>
    /// Backing storage for the class's property values. The class writes each field into its
    /// payload by hand in GetPayloadData, so the order of fields here does not decide the wire
    /// format.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Auto)]
    struct SNoiseGate
    {
        public byte NoiseGateMode;
        public byte NoiseGateTimer;
        public byte NoiseGateFilter;
        public UInt32 ID;
        /// <summary>
        /// Opaque bytes carried along unchanged; the setter accepts an array only if it is no
        /// longer than FutureDataLength.
        /// </summary>
        public byte[] FutureData;
        public UInt32 FutureDataLength;
        public byte Enable;
        public decimal Threshold;
    }

    /// <summary>
    /// Wraps SNoiseGate with validated, change-notifying properties, payload conversion and
    /// location-based lookup; the virtual members and the child hooks at the end are the points a
    /// derived class can extend.
    /// </summary>
    public class CNoiseGate : IRRoomRObj, INotifyPropertyChanged
    {
        SNoiseGate _NoiseGate;
        /// <summary>
        /// Path that identifies this object; GetLocalObject and SetLocalObject compare requested
        /// paths against it.
        /// </summary>
        CLocationID _LocationID = new CLocationID();

        /// <summary>
        /// Read by OnPropertyChanged; SetPayloadData turns it off while it fills many properties
        /// and turns it back on afterwards.
        /// </summary>
        bool _SendNotification = true;
        // Constructor

        public CNoiseGate()
        {
            // FutureData starts as an empty array with a matching zero length, so SetValues and
            // IsValid can read its Length before anything else assigns it.
            _NoiseGate.FutureDataLength = 0;
            _NoiseGate.FutureData = new byte[_NoiseGate.FutureDataLength];
            SetDefaultValues();
        }

        /// <summary>
        /// Runs the default constructor first, so every field has a default before the source's
        /// values are copied over it.
        /// </summary>
        public CNoiseGate(CNoiseGate noisegate)
            :this()
        {
            SetValues(noisegate);
        }

        // Destructor
        ~CNoiseGate()
        {

        }

        #region GetSet

        public byte NoiseGateMode 
        { 
            get 
            { 
                return _NoiseGate.NoiseGateMode; 
            }
            set
            {
                byte val = value;

                // Clamp first, so an out-of-range value is pulled to the nearest limit instead of
                // being dropped; with Max 1 and Min 0, a request of 5 stores 1.
                if (val > NoiseGateMode_Max)
                {
                    val = NoiseGateMode_Max;
                }
                if (val < NoiseGateMode_Min)
                {
                    val = NoiseGateMode_Min;
                }

                // With an increment of 1 every clamped value passes, so in practice this store and
                // the event always happen.
                if (IsValidNoiseGateMode(val) == true)
                {
                    _NoiseGate.NoiseGateMode = val;
                    OnPropertyChanged("NoiseGateMode");
                }
            }
        }

        public byte NoiseGateTimer 
        { 
            get 
            { 
                return _NoiseGate.NoiseGateTimer; 
            }
            set
            {
                byte val = value;

                // Clamping to 1..16 means a request of 0 stores 1 and a request of 200 stores 16.
                if (val > NoiseGateTimer_Max)
                {
                    val = NoiseGateTimer_Max;
                }
                if (val < NoiseGateTimer_Min)
                {
                    val = NoiseGateTimer_Min;
                }

                if (IsValidNoiseGateTimer(val) == true)
                {
                    _NoiseGate.NoiseGateTimer = val;
                    OnPropertyChanged("NoiseGateTimer");
                }
            }
        }

        public byte NoiseGateFilter 
        { 
            get 
            { 
                return _NoiseGate.NoiseGateFilter; 
            }
            set
            {
                byte val = value;

                // Range is 0..3; a request of 7 is stored as 3.
                if (val > NoiseGateFilter_Max)
                {
                    val = NoiseGateFilter_Max;
                }
                if (val < NoiseGateFilter_Min)
                {
                    val = NoiseGateFilter_Min;
                }

                if (IsValidNoiseGateFilter(val) == true)
                {
                    _NoiseGate.NoiseGateFilter = val;
                    OnPropertyChanged("NoiseGateFilter");
                }
            }
        }

        public UInt32 ID 
        { 
            get 
            { 
                return _NoiseGate.ID; 
            }
            set
            {
                UInt32 val = value;

                // Both limits cover the whole UInt32 range, so clamping never changes an ID.
                if (val > ID_Max)
                {
                    val = ID_Max;
                }
                if (val < ID_Min)
                {
                    val = ID_Min;
                }

                if (IsValidID(val) == true)
                {
                    _NoiseGate.ID = val;
                    OnPropertyChanged("ID");
                }
            }
        }

        public byte[] FutureData 
        { 
            get 
            { 
                return _NoiseGate.FutureData; 
            }
            set
            {
                byte[] val = value;
                
                // The array is checked against the FutureDataLength stored at this moment, so
                // FutureDataLength has to be raised before a longer array is assigned. No clamping
                // applies here: an array that is too long is ignored without any event.
                if (IsValidFutureData(val) == true)
                {
                    _NoiseGate.FutureData = val;
                    OnPropertyChanged("FutureData");
                }
            }
        }

        public UInt32 FutureDataLength 
        { 
            get 
            { 
                return _NoiseGate.FutureDataLength; 
            }
            set
            {
                UInt32 val = value;

                // Range is 0..20971520; a larger length is clamped to that limit.
                if (val > FutureDataLength_Max)
                {
                    val = FutureDataLength_Max;
                }
                if (val < FutureDataLength_Min)
                {
                    val = FutureDataLength_Min;
                }

                if (IsValidFutureDataLength(val) == true)
                {
                    _NoiseGate.FutureDataLength = val;
                    OnPropertyChanged("FutureDataLength");
                }
            }
        }

        public byte Enable 
        { 
            get 
            { 
                return _NoiseGate.Enable; 
            }
            set
            {
                // The validator accepts 0, 1 and 2; the value 2 is not stored but toggles the
                // current state.
                if (IsValidEnable(value) == true)
                {
                    // Toggle: 0 becomes 1 and anything else is decremented, so a stored 1 becomes
                    // 0. Because 2 is never stored, the field only ever holds 0 or 1 through this
                    // setter.
                    if (value == 2)
                    {
                        if (_NoiseGate.Enable == 0)
                        {
                            _NoiseGate.Enable++;
                        }
                        else
                        {
                            _NoiseGate.Enable--;
                        }
                    }
                    else
                    {
                        _NoiseGate.Enable = value;
                    }

                    // Raised after a toggle as well as after a direct assignment.
                    OnPropertyChanged("Enable");
                }
            }
        }

        public decimal Threshold 
        { 
            get 
            { 
                return _NoiseGate.Threshold; 
            }
            set
            {
                decimal val = value;

                // Clamped to -100.0..0.0 first. After that IsValidThreshold still rejects values
                // off the 0.5 grid, so -10.3 leaves the stored threshold unchanged and raises no
                // event, while -10.5 is stored.
                if (val > Threshold_Max)
                {
                    val = Threshold_Max;
                }
                if (val < Threshold_Min)
                {
                    val = Threshold_Min;
                }

                if (IsValidThreshold(val) == true)
                {
                    _NoiseGate.Threshold = val;
                    OnPropertyChanged("Threshold");
                }
            }
        }

        /// <summary>
        /// The setter stores the given reference without copying it, so later changes to that
        /// object show up here; SetValues avoids this by building a new CLocationID.
        /// </summary>
        public CLocationID LocationID { get { return _LocationID; } set { _LocationID = value; } }

        #endregion

        #region GetSet Attributes
        // NoiseGateMode
        public static byte NoiseGateMode_Max { get { return 1; } }

        /// <summary>
        /// These per-property constants (limits, default, step, property ID) are the values the
        /// setters, the IsValid methods and the GetValue/SetValue switch rely on.
        /// </summary>
        public static byte NoiseGateMode_Min { get { return 0; } }

        public static byte NoiseGateMode_Default { get { return 0; } }

        public static byte NoiseGateMode_Increment { get { return 1; } }

        public static byte NoiseGateMode_Precision { get { return 1; } }

        public static bool NoiseGateMode_ReadOnly { get { return false; } }

        public static UInt32 NoiseGateMode_ArrayCount { get { return 0; } }

        public static string NoiseGateMode_Description { get { return "NoiseGate mode sets the Noise Gate mode to be either manual or adaptive.  In manual mode the gate threshold will be used to activate.  In adaptive mode the noise floor will be used to activate.. 0 = auto, 1 = manual."; } }

        /// <summary>
        /// Matches case 89 in GetValue and SetValue.
        /// </summary>
        public static UInt32 NoiseGateMode_PropertyID { get { return 89; } }

        // NoiseGateTimer
        public static byte NoiseGateTimer_Max { get { return 16; } }

        public static byte NoiseGateTimer_Min { get { return 1; } }

        public static byte NoiseGateTimer_Default { get { return 1; } }

        public static byte NoiseGateTimer_Increment { get { return 1; } }

        public static byte NoiseGateTimer_Precision { get { return 1; } }

        public static bool NoiseGateTimer_ReadOnly { get { return false; } }

        public static UInt32 NoiseGateTimer_ArrayCount { get { return 0; } }

        public static string NoiseGateTimer_Description { get { return "NoiseGateTimer sets the Noise Gate activation timer in minutes.  The noise gate will be activated if the timer conditions are met along with Gate thresholds. "; } }

        /// <summary>
        /// Matches case 90 in GetValue and SetValue.
        /// </summary>
        public static UInt32 NoiseGateTimer_PropertyID { get { return 90; } }

        // NoiseGateFilter
        public static byte NoiseGateFilter_Max { get { return 3; } }

        public static byte NoiseGateFilter_Min { get { return 0; } }

        public static byte NoiseGateFilter_Default { get { return 0; } }

        public static byte NoiseGateFilter_Increment { get { return 1; } }

        public static byte NoiseGateFilter_Precision { get { return 1; } }

        public static bool NoiseGateFilter_ReadOnly { get { return false; } }

        public static UInt32 NoiseGateFilter_ArrayCount { get { return 0; } }

        public static string NoiseGateFilter_Description { get { return "NoiseGateFilter sets either a High Pass or Low Pass filter to be used in the activation of the noise gate.  This will affect the threshold conditions for activation of the gate.   A low pass will remove noise floor contributions to gate threshold above 500 HZ.  A high pass will remove noise floor contribution to gate threshold above below 2K. 0 = no filter, 1 = high pass, 2 = low pass, 3 = high and low pass."; } }

        /// <summary>
        /// Matches case 91 in GetValue and SetValue.
        /// </summary>
        public static UInt32 NoiseGateFilter_PropertyID { get { return 91; } }

        // ID
        public static UInt32 ID_Max { get { return UInt32.MaxValue; } }

        public static UInt32 ID_Min { get { return 0; } }

        public static UInt32 ID_Default { get { return 0; } }

        public static UInt32 ID_Increment { get { return 1; } }

        public static byte ID_Precision { get { return 1; } }

        public static bool ID_ReadOnly { get { return false; } }

        public static UInt32 ID_ArrayCount { get { return 0; } }

        public static string ID_Description { get { return "ID is a value that will uniquely identify an object."; } }

        /// <summary>
        /// Matches case 154 in GetValue and SetValue.
        /// </summary>
        public static UInt32 ID_PropertyID { get { return 154; } }

        // FutureData
        public static UInt32 FutureData_Max { get { return 20971520; } }

        public static UInt32 FutureData_Min { get { return 0; } }

        public static UInt32 FutureData_Default { get { return 0; } }

        public static UInt32 FutureData_Increment { get { return 1; } }

        public static byte FutureData_Precision { get { return 1; } }

        public static bool FutureData_ReadOnly { get { return false; } }

        public static UInt32 FutureData_ArrayCount { get { return 0; } }

        public static string FutureData_Description { get { return "FutureData will hold envelopes of a version newer than the current version of object that contains this data so there is no data loss"; } }

        /// <summary>
        /// Matches case 203 in GetValue and SetValue.
        /// </summary>
        public static UInt32 FutureData_PropertyID { get { return 203; } }

        // FutureDataLength
        public static UInt32 FutureDataLength_Max { get { return 20971520; } }

        public static UInt32 FutureDataLength_Min { get { return 0; } }

        public static UInt32 FutureDataLength_Default { get { return 0; } }

        public static UInt32 FutureDataLength_Increment { get { return 1; } }

        public static byte FutureDataLength_Precision { get { return 1; } }

        public static bool FutureDataLength_ReadOnly { get { return false; } }

        public static UInt32 FutureDataLength_ArrayCount { get { return 0; } }

        public static string FutureDataLength_Description { get { return "FutureDataLength is the length of the data that is contained within FutureData."; } }

        /// <summary>
        /// Matches case 204 in GetValue and SetValue.
        /// </summary>
        public static UInt32 FutureDataLength_PropertyID { get { return 204; } }

        // Enable
        public static byte Enable_Max { get { return 2; } }

        public static byte Enable_Min { get { return 0; } }

        public static byte Enable_Default { get { return 0; } }

        public static byte Enable_Increment { get { return 1; } }

        public static byte Enable_Precision { get { return 1; } }

        public static bool Enable_ReadOnly { get { return false; } }

        public static UInt32 Enable_ArrayCount { get { return 0; } }

        public static string Enable_Description { get { return "Enable will turn on or off the noise gate. 0 = off, 1 = on, 2 = toggle (used in commands only)."; } }

        /// <summary>
        /// Matches case 65618 in GetValue and SetValue.
        /// </summary>
        public static UInt32 Enable_PropertyID { get { return 65618; } }

        // Threshold
        public static decimal Threshold_Max { get { return 0.0M; } }

        public static decimal Threshold_Min { get { return -100.0M; } }

        public static decimal Threshold_Default { get { return 0.0M; } }

        public static decimal Threshold_Increment { get { return 0.5M; } }

        public static byte Threshold_Precision { get { return 1; } }

        public static bool Threshold_ReadOnly { get { return false; } }

        public static UInt32 Threshold_ArrayCount { get { return 0; } }

        public static string Threshold_Description { get { return "Threshold will set the level at which the object will start processing the audio."; } }

        /// <summary>
        /// Matches case 65619 in GetValue and SetValue.
        /// </summary>
        public static UInt32 Threshold_PropertyID { get { return 65619; } }


        #endregion

        // Functions

        public virtual void SetDefaultValues()
        {
            // Goes through the setters, so each default is validated and raises PropertyChanged.
            NoiseGateMode = NoiseGateMode_Default;
            NoiseGateTimer = NoiseGateTimer_Default;
            NoiseGateFilter = NoiseGateFilter_Default;
            ID = ID_Default;
            // Assigned before FutureDataLength; an empty array passes the length check whatever
            // length is stored.
            FutureData = new byte[0];
            FutureDataLength = FutureDataLength_Default;
            Enable = Enable_Default;
            Threshold = Threshold_Default;
            // Resets the path held by the existing CLocationID object rather than replacing it.
            LocationID.SetDefaultValues();
        }

        public void SetValues(CNoiseGate noisegate)
        {
            NoiseGateMode = noisegate.NoiseGateMode;
            NoiseGateTimer = noisegate.NoiseGateTimer;
            NoiseGateFilter = noisegate.NoiseGateFilter;
            ID = noisegate.ID;

            // Writes the field directly, skipping the length check in the FutureData setter, and
            // copies the source's bytes so the two objects do not share one array.
            _NoiseGate.FutureData = new byte[noisegate.FutureData.Length];
            noisegate.FutureData.CopyTo(FutureData, 0);

            // The stored FutureDataLength is set after the array, so it can end up different from
            // the array's actual length.
            FutureDataLength = noisegate.FutureDataLength;
            Enable = noisegate.Enable;
            Threshold = noisegate.Threshold;
            // Builds a new CLocationID from the source's, so later path changes on either object
            // do not reach the other.
            LocationID = new CLocationID(noisegate.LocationID);
        }

        public override bool Equals(System.Object other)
        {
            // FutureData contents are not compared, only FutureDataLength, so two gates whose
            // bytes differ but whose other fields match are equal.
            return other is CNoiseGate &&
                   this._NoiseGate.NoiseGateMode == ((CNoiseGate)other)._NoiseGate.NoiseGateMode &&
                   this._NoiseGate.NoiseGateTimer == ((CNoiseGate)other)._NoiseGate.NoiseGateTimer &&
                   this._NoiseGate.NoiseGateFilter == ((CNoiseGate)other)._NoiseGate.NoiseGateFilter &&
                   this._NoiseGate.ID == ((CNoiseGate)other)._NoiseGate.ID &&
                   this._NoiseGate.FutureDataLength == ((CNoiseGate)other)._NoiseGate.FutureDataLength &&
                   this._NoiseGate.Enable == ((CNoiseGate)other)._NoiseGate.Enable &&
                   this._NoiseGate.Threshold == ((CNoiseGate)other)._NoiseGate.Threshold &&
                   this._LocationID.Equals(((CNoiseGate)other)._LocationID);
        }

        public override int GetHashCode()
        {
            // Uses only the ID. Objects that are equal always have the same ID, so this stays
            // consistent with Equals.
            return _NoiseGate.ID.GetHashCode();
        }

        public virtual bool IsValid()
        {
            // Validates the stored fields directly; FutureData is measured against the
            // FutureDataLength stored at the time of the call.
            return IsValidNoiseGateMode(_NoiseGate.NoiseGateMode) &&
                   IsValidNoiseGateTimer(_NoiseGate.NoiseGateTimer) &&
                   IsValidNoiseGateFilter(_NoiseGate.NoiseGateFilter) &&
                   IsValidID(_NoiseGate.ID) &&
                   IsValidFutureData(_NoiseGate.FutureData) &&
                   IsValidFutureDataLength(_NoiseGate.FutureDataLength) &&
                   IsValidEnable(_NoiseGate.Enable) &&
                   IsValidThreshold(_NoiseGate.Threshold);
        }

        public virtual bool GetPayloadData(out C1Packet.SPayload payload)
        {
            bool success = true;
            // The outer payload is tagged with the NoiseGate payload type. Its body is filled and
            // its length worked out below.
            C1Packet.InitPayload(out payload, (byte)C1Packet.PayloadType.NoiseGate, 6);

            try
            {
                C1Packet.SPayload FutureData_1Payload;
                // FutureData travels as a nested payload, so its length goes with it and
                // SetPayloadData can read it back with ByteArrayToPayload.
                C1Packet.InitPayload(out FutureData_1Payload, 9, 1);
                FutureData_1Payload.Payload = _NoiseGate.FutureData;
                C1Packet.CalculatePayloadLength(ref FutureData_1Payload);

                C1Packet.SPayload LocationIDPayload;
                _LocationID.GetPayloadData(out LocationIDPayload);

                UInt32 index = 0;

                // 7 covers mode, timer and filter (one byte each) plus the 4-byte ID; then come
                // the FutureData payload, 4 bytes of FutureDataLength, 1 byte of Enable, a 16-byte
                // threshold slot and the LocationID payload. With nested sizes F and L the body is
                // 28 + F + L bytes.
                UInt32 PayloadSize = 7 +
                                     FutureData_1Payload.Header.PayloadLength +
                                     4 +
                                     1 +
                                     16 +
                                     LocationIDPayload.Header.PayloadLength;

                payload.Payload = new byte[PayloadSize];

                payload.Payload[index++] = _NoiseGate.NoiseGateMode;
                payload.Payload[index++] = _NoiseGate.NoiseGateTimer;
                payload.Payload[index++] = _NoiseGate.NoiseGateFilter;
                // Multi-byte integers are written with BitConverter in the machine's byte order;
                // SetPayloadData reads them back with BitConverter in the same way.
                BitConverter.GetBytes(_NoiseGate.ID).CopyTo(payload.Payload, index);
                index += 4;
                C1Packet.PayloadToByteArray(FutureData_1Payload).CopyTo(payload.Payload, index);
                index += FutureData_1Payload.Header.PayloadLength;
                BitConverter.GetBytes(_NoiseGate.FutureDataLength).CopyTo(payload.Payload, index);
                index += 4;
                payload.Payload[index++] = _NoiseGate.Enable;
                // The threshold is stored as a 4-byte float at the start of its 16-byte slot, and
                // the rest of the slot keeps the zeros from allocation. Every 0.5 step between
                // -100 and 0 is exact as a float, so those values survive the round trip
                // unchanged.
                BitConverter.GetBytes((float)_NoiseGate.Threshold).CopyTo(payload.Payload, index);
                index += 16;
                
                C1Packet.PayloadToByteArray(LocationIDPayload).CopyTo(payload.Payload, index);
                index += LocationIDPayload.Header.PayloadLength;
				
                // Sets the outer length from the finished body; this runs only if every write
                // above succeeded.
                C1Packet.CalculatePayloadLength(ref payload);
            }
            catch
            {
                // Any exception during building makes the method return false, and the payload it
                // hands back may be incomplete.
                success = false;
            }

            return success;
        }

        public virtual bool SetPayloadData(C1Packet.SPayload payload, bool isCopy = false, bool sendNotifications = true)
        {
            bool success = true;

            // A payload of any other type is rejected without changing the object.
            if (payload.Header.PayloadType == (byte)C1Packet.PayloadType.NoiseGate)
            {
                try
                {
                    // When notifications are off, the single property events below are suppressed
                    // and one summary "NoiseGate" event is raised at the end.
                    if (sendNotifications == false)
                    {
                        _SendNotification = false;
                    }

                    UInt32 index = 0;

                    // Fields are read in exactly the order GetPayloadData writes them. Each value
                    // goes through its setter, so an out-of-range byte is clamped rather than
                    // stored as received.
                    NoiseGateMode = payload.Payload[index++];
                    NoiseGateTimer = payload.Payload[index++];
                    NoiseGateFilter = payload.Payload[index++];
                    // When copying, the incoming ID is skipped but its four bytes are still passed
                    // over, so the fields that follow stay aligned.
                    if (isCopy == false)
                    {
                        ID = BitConverter.ToUInt32(payload.Payload, (Int32)index);
                    }
                    index += 4;
                    // Reads the nested FutureData payload and moves index past it.
                    C1Packet.SPayload FutureData_1Payload = C1Packet.ByteArrayToPayload(payload.Payload, ref index);
                    // The length is raised to the array's size first so the FutureData setter
                    // accepts the array; then the length written in the payload replaces it.
                    FutureDataLength = (UInt32)FutureData_1Payload.Payload.Length;
                    FutureData = FutureData_1Payload.Payload;
                    FutureDataLength = BitConverter.ToUInt32(payload.Payload, (Int32)index);
                    index += 4;
                    Enable = payload.Payload[index++];
                    Threshold = (decimal)BitConverter.ToSingle(payload.Payload, (Int32)index);
                    // Passes over the whole 16-byte threshold slot, of which only the first four
                    // bytes were read as a float.
                    index += 16;

                    C1Packet.SPayload LocationIDPayload = C1Packet.ByteArrayToPayload(payload.Payload, ref index);
                    // When copying, the location is parsed only to keep the index consistent; this
                    // object keeps its own path.
                    if (isCopy == false)
                    {
                        LocationID.SetPayloadData(LocationIDPayload, isCopy, sendNotifications);
                    }

                    if (sendNotifications == false)
                    {
                        // Turned back on before the event, because OnPropertyChanged raises
                        // nothing while the flag is off.
                        _SendNotification = true;
                        OnPropertyChanged("NoiseGate");
                    }
                }
                catch
                {
                    // Restores notifications after a failed read. Properties already set stay
                    // changed, and no summary event is raised.
                    _SendNotification = true;
                    success = false;
                }
            }
            else
            {
                success = false;
            }

            return success;
        }

        public virtual void SetLocationNodes(CIDNode[] nodes, bool addNode = true)
        {
            // With addNode false the location path is left as it is.
            if (addNode == true)
            {
                // Add my node to the end
                CIDNode MyNode = new CIDNode();
                // The node for this object uses the current ID, so the ID should be set before
                // this method is called.
                MyNode.ObjectID = ID;
                MyNode.Type = (byte)C1PhysicalControlTranslator.DeviceType.NoiseGate;
                // Builds a new array instead of changing the caller's; for example, two incoming
                // nodes give a three-node path ending with this object.
                CIDNode[] newarray = new CIDNode[nodes.Length + 1];

                // Copy Nodes into new array
                for (int i = 0; i < nodes.Length; i++)
                {
                    newarray[i] = nodes[i];
                }

                // Add my node
                newarray[newarray.Length - 1] = MyNode;

                // Get Payload
                LocationID.VersionNumber = 1;
                // The node count is held in a byte.
                LocationID.Count = (byte)newarray.Length;
                LocationID.IDNode = newarray;
                C1Packet.SPayload locationidpayload;
                // TotalSize is taken from a payload generated after Count and IDNode are updated,
                // so it reflects the new path.
                LocationID.GetPayloadData(out locationidpayload);
                LocationID.TotalSize = locationidpayload.Header.PayloadLength;
            }
        }

        public virtual object GetLocalObject(CLocationID locationid)
        {
            object obj = null;   // Assume not found

            CLocationID ObjLocationID = LocationID;

            // This object's path must be a prefix of the requested one. With an own path [A,B], a
            // request for [A,B] returns this, [A,B,C] goes to the child lookup, and [A,X] or [A]
            // return null.
            if (ObjLocationID.Count <= locationid.Count)
            {
                bool found = true;

                for (UInt16 i = 0; i < ObjLocationID.Count; i++)
                {
                    if (ObjLocationID.IDNode[i].Equals(locationid.IDNode[i]) == false)
                    {
                        found = false;
                        break;
                    }
                }

                if (found == true)
                {
                    if (locationid.Count > ObjLocationID.Count)
                    {
                        // A longer path points at something below this object; the base hook
                        // returns null, so only a derived class can resolve it.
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

        public virtual bool SetLocalObject(CLocationID locationid, object obj)
        {
            bool success = false;   // Assume not found

            CLocationID ObjLocationID = LocationID;

            // Same prefix match as GetLocalObject, but an exact match copies the values in place
            // instead of returning this object.
            if (ObjLocationID.Count <= locationid.Count)
            {
                bool found = true;

                for (UInt16 i = 0; i < ObjLocationID.Count; i++)
                {
                    if (ObjLocationID.IDNode[i].Equals(locationid.IDNode[i]) == false)
                    {
                        found = false;
                        break;
                    }
                }

                if (found == true)
                {
                    if (locationid.Count > ObjLocationID.Count)
                    {
                        success = SetLocalObjectToChild(locationid, obj);
                    }
                    else
                    {
                        // An object of any other type is ignored and the result stays false.
                        if (obj is CNoiseGate)
                        {
                            // SetValues also replaces LocationID with a copy of the source's path.
                            SetValues((CNoiseGate)obj);
                            success = true;
                        }
                    }
                }
            }

            return success;
        }
        
        public virtual object GetValue(CLocationID locationid, UInt32 propertyid)
        {
            object value = null;   // Assume Not Found
            
            // Get the Object that contains the requested Property
            object obj = GetLocalObject(locationid);

            // A path that does not match, or an unknown property ID, leaves the result null;
            // values come back boxed in their property types.
            if (obj != null && obj is CNoiseGate)
            {
                switch(propertyid)
                {
                    case 89:    // NoiseGateMode
                        value = NoiseGateMode;
                        break;
                    case 90:    // NoiseGateTimer
                        value = NoiseGateTimer;
                        break;
                    case 91:    // NoiseGateFilter
                        value = NoiseGateFilter;
                        break;
                    case 154:   // ID
                        value = ID;
                        break;
                    case 203:   // FutureData
                        value = FutureData;
                        break;
                    case 204:   // FutureDataLength
                        value = FutureDataLength;
                        break;
                    case 65618: // Enable
                        value = Enable;
                        break;
                    case 65619: // Threshold
                        value = Threshold;
                        break;

                    default:
                        break;
                }
            }

            return value;
        }

        /// <summary>
        /// The result only tells whether the location matched: an unknown property ID, or a value
        /// the setter clamps or ignores, still returns true.
        /// </summary>
        public virtual bool SetValue(CLocationID locationid, UInt32 propertyid, object value)
        {
            bool success = false;   // Assume Not Found
            
            // Get the Object that contains the requested Property
            object obj = GetLocalObject(locationid);

            if (obj != null && obj is CNoiseGate)
            {
                switch(propertyid)
                {
					case 89:    // NoiseGateMode

                        // Convert.ToByte throws OverflowException for numbers outside 0..255, so
                        // clamping in the setter only covers values that fit in a byte.
                        NoiseGateMode = Convert.ToByte(value);
                        break;
					case 90:    // NoiseGateTimer

                        NoiseGateTimer = Convert.ToByte(value);
                        break;
					case 91:    // NoiseGateFilter

                        NoiseGateFilter = Convert.ToByte(value);
                        break;
					case 154:   // ID

                        ID = Convert.ToUInt32(value);
                        break;
					case 203:   // FutureData

                        // The cast throws InvalidCastException if the value is not a byte array;
                        // the setter then checks the array against the current FutureDataLength.
                        FutureData = (byte[])value;
                        break;
					case 204:   // FutureDataLength

                        FutureDataLength = Convert.ToUInt32(value);
                        break;
					case 65618: // Enable

                        Enable = Convert.ToByte(value);
                        break;
					case 65619: // Threshold

                        // Values off the 0.5 grid are ignored by the Threshold setter even though
                        // the call reports success.
                        Threshold = Convert.ToDecimal(value);
                        break;
						
                    default:
                        break;
                }

                success = true;
            }

            return success;
        }

        // Range Checking Methods

		protected bool IsValidNoiseGateMode(byte noisegatemode)
        {
            bool valid = true;
            
            if (noisegatemode < NoiseGateMode_Min || noisegatemode > NoiseGateMode_Max)
            {
                // Range Error
                valid = false;
            }
            else
            {
                // With an increment of 1 the remainder is always 0, so only the range check
                // matters here; the same holds for every byte and integer validator in this class.
                if ((noisegatemode % NoiseGateMode_Increment != 0) && noisegatemode != NoiseGateMode_Max)
                {
                    // Increment Error
                    valid = false;
                }
            }

            return valid;
        }

        protected bool IsValidNoiseGateTimer(byte noisegatetimer)
        {
            bool valid = true;
            
            if (noisegatetimer < NoiseGateTimer_Min || noisegatetimer > NoiseGateTimer_Max)
            {
                // Range Error
                valid = false;
            }
            else
            {
                // The step is counted from Min (1) rather than from 0, so 1, 2, … 16 are all on
                // the grid.
                if (((noisegatetimer - NoiseGateTimer_Min) % NoiseGateTimer_Increment != 0) && noisegatetimer != NoiseGateTimer_Max)
                {
                    // Increment Error
                    valid = false;
                }
            }

            return valid;
        }

        protected bool IsValidNoiseGateFilter(byte noisegatefilter)
        {
            bool valid = true;
            
            if (noisegatefilter < NoiseGateFilter_Min || noisegatefilter > NoiseGateFilter_Max)
            {
                // Range Error
                valid = false;
            }
            else
            {
                if ((noisegatefilter % NoiseGateFilter_Increment != 0) && noisegatefilter != NoiseGateFilter_Max)
                {
                    // Increment Error
                    valid = false;
                }
            }

            return valid;
        }

        protected bool IsValidID(UInt32 id)
        {
            bool valid = true;
            
            if (id < ID_Min || id > ID_Max)
            {
                // Range Error
                valid = false;
            }
            else
            {
                if ((id % ID_Increment != 0) && id != ID_Max)
                {
                    // Increment Error
                    valid = false;
                }
            }

            return valid;
        }

        protected bool IsValidFutureData(byte[] futuredata)
        {
            bool valid = true;
            
            // Both limits apply: no longer than the stored FutureDataLength and no longer than
            // FutureData_Max.
            if (futuredata.Length > _NoiseGate.FutureDataLength ||
                futuredata.Length > FutureData_Max)
            {
                // Range Error
                valid = false;
            }
				
            return valid;
        }

        protected bool IsValidFutureDataLength(UInt32 futuredatalength)
        {
            bool valid = true;
            
            if (futuredatalength < FutureDataLength_Min || futuredatalength > FutureDataLength_Max)
            {
                // Range Error
                valid = false;
            }
            else
            {
                if ((futuredatalength % FutureDataLength_Increment != 0) && futuredatalength != FutureDataLength_Max)
                {
                    // Increment Error
                    valid = false;
                }
            }

            return valid;
        }

        protected bool IsValidEnable(byte enable)
        {
            bool valid = true;
            
            // The accepted range is 0..2, with 2 being the toggle request handled in the setter.
            if (enable < Enable_Min || enable > Enable_Max)
            {
                // Range Error
                valid = false;
            }
            else
            {
                if ((enable % Enable_Increment != 0) && enable != Enable_Max)
                {
                    // Increment Error
                    valid = false;
                }
            }

            return valid;
        }

        protected bool IsValidThreshold(decimal threshold)
        {
            bool valid = true;
            
            // Multiplying by 1000 turns the decimals into whole numbers for the comparison: -100.0
            // becomes -100000 and 0.0 becomes 0.
            if ((Convert.ToInt64(threshold * 1000) < Convert.ToInt64(Threshold_Min * 1000) || Convert.ToInt64(threshold * 1000) > Convert.ToInt64(Threshold_Max * 1000)))
            {
                // Range Error
                valid = false;
            }
            else
            {
                // The scaled value must be a multiple of 500. -10.3 gives -10300 with remainder
                // -300 and is rejected, while -10.5 gives -10500 with remainder 0 and is accepted.
                if ((Convert.ToInt64(threshold * 1000) % Convert.ToInt64(Threshold_Increment * 1000) != 0) && threshold != Threshold_Max)
                {
                    // Increment Error
                    valid = false;
                }
            }

            return valid;
        }

        public bool LocationIDEquals(CLocationID other)
        {
            return _LocationID.Equals(other);
        }

        /// <summary>
        /// Base hook for paths longer than this object's own; it finds nothing. A derived class
        /// with children can override it.
        /// </summary>
        protected virtual object GetLocalObjectFromChild(CLocationID locationid)
        {
            return null;
        }

        /// <summary>
        /// Base hook for writing to a child; it reports failure. A derived class can override it.
        /// </summary>
        protected virtual bool SetLocalObjectToChild(CLocationID locationid, object obj)
        {
            return false;
        }
        
        #region INotifyPropertyChanged
        public virtual event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string name)
        {
            // Events are raised only when there are listeners and notifications are not turned off
            // by SetPayloadData.
            if ((PropertyChanged != null) && (this._SendNotification == true))
            {
                PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }
        #endregion

    }
}
