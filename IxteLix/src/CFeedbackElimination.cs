/*
 * Holds one feedback-elimination block's settings, checks each one against fixed ranges, and moves
 * them in and out of C1Packet payloads and location-addressed get/set calls. Each property setter
 * clamps or validates its value against the matching IsValid method before storing it and raising
 * PropertyChanged. The constructors, SetDefaultValues, SetValues and SetPayloadData all write
 * through those setters, so the same rules apply however a value arrives. GetPayloadData and
 * SetPayloadData share one byte layout: four single-byte settings, the ID, two enable bytes, a
 * gain slot and then the embedded location payload. GetValue, SetValue, GetLocalObject and
 * SetLocalObject first match a CLocationID against this object's LocationID, and they hand deeper
 * paths to child hooks that find nothing in this class.
 */
namespace IxteLix
{
    using System.Runtime.InteropServices;
    using System;
    using System.Text;
    using System.ComponentModel;

    /// <summary>
    /// CFeedbackElimination
    /// </summary>
    public class CFeedbackElimination : IFeedbackElimination, INotifyPropertyChanged
    {
    // variable members (can be set individually)
    // --------------------------------------------------------------------
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Auto)]
        private struct SFeedbackElimination
        {
            /// <summary>
            /// Backing values for the public properties; outside of construction they change only
            /// through the setters, which keep each value inside its _Min.._Max range.
            /// </summary>
            public byte FeedbackMode;
            public byte NumberFixedFeedbackNodes;
            public byte FeedbackBandwidth;
            public byte FeedbackDepth;
            public uint ID;
            public byte FeedbackEnable;
            public byte FeedbackRingEnable;
            public decimal FeedbackGain;
        }
        /// <summary>
        /// Single instance of the backing struct; Equals, IsValid and GetPayloadData read its
        /// fields directly rather than through the getters.
        /// </summary>
        private SFeedbackElimination _FeedbackElimination;

    // variable parameter members (index is dependent on another property)
    // --------------------------------------------------------------------
    private CLocationID _LocationID = new CLocationID();

        /// <summary>
        /// Gate checked by OnPropertyChanged; SetPayloadData closes it for a silent load and
        /// reopens it afterwards, including when the load fails.
        /// </summary>
        private bool _SendNotification = true;

    // constructor/destructor
    // --------------------------------------------------------------------
        public CFeedbackElimination()
        {
            // Runs every setter with its default value, so a new object starts at each _Default
            // value and its LocationID is reset.
            SetDefaultValues();
        }

        public CFeedbackElimination(CFeedbackElimination feedbackelimination) : this()
        {
            // this() has already applied the defaults, so SetValues overwrites each of them with
            // the source's values; a null source throws here.
            SetValues(feedbackelimination);
        }

        ~CFeedbackElimination()
        {
        }

    // functional members (interface)
    // --------------------------------------------------------------------
        /// <summary>
        /// Gets or sets the FeedbackMode value.
        /// </summary>
        public byte FeedbackMode
        {
            get
            {
                return _FeedbackElimination.FeedbackMode;
            }
            set
            {
                // Clamps before validating, so out-of-range input is pulled to the nearest bound
                // instead of being ignored: 5 becomes 1 and is stored.
                byte tempvalue = value;
                if (tempvalue > 1) { tempvalue = 1; }
                if (tempvalue < 0) { tempvalue = 0; }
                if (IsValidFeedbackMode(tempvalue))
                {
                    _FeedbackElimination.FeedbackMode = tempvalue;
                    OnPropertyChanged("FeedbackMode");
                }
            }
        }

        /// <summary>
        /// Gets or sets the NumberFixedFeedbackNodes value.
        /// </summary>
        public byte NumberFixedFeedbackNodes
        {
            get
            {
                return _FeedbackElimination.NumberFixedFeedbackNodes;
            }
            set
            {
                byte tempvalue = value;
                // Example: 30 is pulled down to 24, the largest allowed count, and then stored.
                if (tempvalue > 24) { tempvalue = 24; }
                if (tempvalue < 0) { tempvalue = 0; }
                if (IsValidNumberFixedFeedbackNodes(tempvalue))
                {
                    _FeedbackElimination.NumberFixedFeedbackNodes = tempvalue;
                    OnPropertyChanged("NumberFixedFeedbackNodes");
                }
            }
        }

        /// <summary>
        /// Gets or sets the FeedbackBandwidth value.
        /// </summary>
        public byte FeedbackBandwidth
        {
            get
            {
                return _FeedbackElimination.FeedbackBandwidth;
            }
            set
            {
                byte tempvalue = value;
                // Same 0..1 clamp as FeedbackMode, so 0 and 1 are the only values ever stored.
                if (tempvalue > 1) { tempvalue = 1; }
                if (tempvalue < 0) { tempvalue = 0; }
                if (IsValidFeedbackBandwidth(tempvalue))
                {
                    _FeedbackElimination.FeedbackBandwidth = tempvalue;
                    OnPropertyChanged("FeedbackBandwidth");
                }
            }
        }

        /// <summary>
        /// Gets or sets the FeedbackDepth value.
        /// </summary>
        public byte FeedbackDepth
        {
            get
            {
                return _FeedbackElimination.FeedbackDepth;
            }
            set
            {
                byte tempvalue = value;
                // Same 0..1 clamp; any larger byte is stored as 1.
                if (tempvalue > 1) { tempvalue = 1; }
                if (tempvalue < 0) { tempvalue = 0; }
                if (IsValidFeedbackDepth(tempvalue))
                {
                    _FeedbackElimination.FeedbackDepth = tempvalue;
                    OnPropertyChanged("FeedbackDepth");
                }
            }
        }

        /// <summary>
        /// Gets or sets the ID value.
        /// </summary>
        public uint ID
        {
            get
            {
                return _FeedbackElimination.ID;
            }
            set
            {
                uint tempvalue = value;
                // Values above ID_Max are clamped to it, so any uint can be assigned and the
                // stored ID never exceeds that bound.
                if (tempvalue > 4294967000) { tempvalue = 4294967000; }
                if (tempvalue < 0) { tempvalue = 0; }
                if (IsValidID(tempvalue))
                {
                    _FeedbackElimination.ID = tempvalue;
                    OnPropertyChanged("ID");
                }
            }
        }

        /// <summary>
        /// Gets or sets the FeedbackEnable value.
        /// </summary>
        public byte FeedbackEnable
        {
            get
            {
                return _FeedbackElimination.FeedbackEnable;
            }
            set
            {
                // No clamp here: values above 2 fail validation and leave both the stored value
                // and the listeners untouched.
                if (IsValidFeedbackEnable(value))
                {
                    // 2 is a toggle request rather than a stored state: 0 becomes 1, and any other
                    // current value is decremented, so 1 becomes 0.
                    if (value == 2)
                    {
                        if (_FeedbackElimination.FeedbackEnable == 0)
                        {
                            _FeedbackElimination.FeedbackEnable++;
                        }
                        else
                        {
                            _FeedbackElimination.FeedbackEnable--;
                        }
                    }
                    else
                    {
                        _FeedbackElimination.FeedbackEnable = value;
                    }
                    // Raised for toggles and direct writes alike, even when the written value
                    // equals the old one.
                    OnPropertyChanged("FeedbackEnable");
                }
            }
        }

        /// <summary>
        /// Gets or sets the FeedbackRingEnable value.
        /// </summary>
        public byte FeedbackRingEnable
        {
            get
            {
                return _FeedbackElimination.FeedbackRingEnable;
            }
            set
            {
                // Same rules as FeedbackEnable: 0..2 is accepted, 2 flips between 0 and 1, and
                // anything larger is ignored.
                if (IsValidFeedbackRingEnable(value))
                {
                    if (value == 2)
                    {
                        if (_FeedbackElimination.FeedbackRingEnable == 0)
                        {
                            _FeedbackElimination.FeedbackRingEnable++;
                        }
                        else
                        {
                            _FeedbackElimination.FeedbackRingEnable--;
                        }
                    }
                    else
                    {
                        _FeedbackElimination.FeedbackRingEnable = value;
                    }
                    OnPropertyChanged("FeedbackRingEnable");
                }
            }
        }

        /// <summary>
        /// Gets or sets the FeedbackGain value.
        /// </summary>
        public decimal FeedbackGain
        {
            get
            {
                return _FeedbackElimination.FeedbackGain;
            }
            set
            {
                decimal tempvalue = value;
                // Clamped to 0.00..8.00 first; IsValidFeedbackGain also demands a 0.50 step, so 9
                // is stored as 8.00 while 2.3 is rejected and the old gain stays.
                if (tempvalue > 8.00M) { tempvalue = 8.00M; }
                if (tempvalue < 0.00M) { tempvalue = 0.00M; }
                if (IsValidFeedbackGain(tempvalue))
                {
                    _FeedbackElimination.FeedbackGain = tempvalue;
                    OnPropertyChanged("FeedbackGain");
                }
            }
        }


    // functional members (public)
    // --------------------------------------------------------------------
        public CLocationID LocationID
        {
            get
            {
                return _LocationID;
            }
            set
            {
                // Replaces the reference without copying it; Equals, SetDefaultValues and payload
                // building all dereference it, so it must not be null.
                _LocationID = value;
            }
        }


    // static constant members: ranges
    // --------------------------------------------------------------------
        public static byte FeedbackMode_Max
        { get { return 1; } }
        /// <summary>
        /// Range metadata repeats the literals used in the setters and IsValid methods; the setters
        /// do not read these properties, so a changed bound must be edited in both places.
        /// </summary>
        public static byte FeedbackMode_Min
        { get { return 0; } }
        public static byte FeedbackMode_Default
        { get { return 0; } }
        public static byte FeedbackMode_Increment
        { get { return 1; } }

        public static byte NumberFixedFeedbackNodes_Max
        { get { return 24; } }
        public static byte NumberFixedFeedbackNodes_Min
        { get { return 0; } }
        public static byte NumberFixedFeedbackNodes_Default
        { get { return 0; } }
        public static byte NumberFixedFeedbackNodes_Increment
        { get { return 1; } }

        public static byte FeedbackBandwidth_Max
        { get { return 1; } }
        public static byte FeedbackBandwidth_Min
        { get { return 0; } }
        public static byte FeedbackBandwidth_Default
        { get { return 0; } }
        public static byte FeedbackBandwidth_Increment
        { get { return 1; } }

        public static byte FeedbackDepth_Max
        { get { return 1; } }
        public static byte FeedbackDepth_Min
        { get { return 0; } }
        public static byte FeedbackDepth_Default
        { get { return 0; } }
        public static byte FeedbackDepth_Increment
        { get { return 1; } }

        /// <summary>
        /// Equals the clamp bound used in the ID setter and in IsValidID.
        /// </summary>
        public static uint ID_Max
        { get { return 4294967000; } }
        public static uint ID_Min
        { get { return 0; } }
        public static uint ID_Default
        { get { return 0; } }
        public static uint ID_Increment
        { get { return 1; } }

        public static byte FeedbackEnable_Max
        { get { return 2; } }
        public static byte FeedbackEnable_Min
        { get { return 0; } }
        public static byte FeedbackEnable_Default
        { get { return 0; } }
        public static byte FeedbackEnable_Increment
        { get { return 1; } }

        public static byte FeedbackRingEnable_Max
        { get { return 2; } }
        public static byte FeedbackRingEnable_Min
        { get { return 0; } }
        public static byte FeedbackRingEnable_Default
        { get { return 0; } }
        public static byte FeedbackRingEnable_Increment
        { get { return 1; } }

        public static decimal FeedbackGain_Max
        { get { return 8.00M; } }
        public static decimal FeedbackGain_Min
        { get { return 0.00M; } }
        public static decimal FeedbackGain_Default
        { get { return 0.00M; } }
        /// <summary>
        /// Gain moves in 0.50 steps, the same step IsValidFeedbackGain checks as 500 thousandths.
        /// </summary>
        public static decimal FeedbackGain_Increment
        { get { return 0.50M; } }


    // static constant members: precision
    // --------------------------------------------------------------------
        public static byte FeedbackMode_Precision
        { get { return 1; } }

        public static byte NumberFixedFeedbackNodes_Precision
        { get { return 1; } }

        public static byte FeedbackBandwidth_Precision
        { get { return 1; } }

        public static byte FeedbackDepth_Precision
        { get { return 1; } }

        public static byte ID_Precision
        { get { return 1; } }

        public static byte FeedbackEnable_Precision
        { get { return 1; } }

        public static byte FeedbackRingEnable_Precision
        { get { return 1; } }

        /// <summary>
        /// Gain is the only property whose precision is 2; all the others report 1.
        /// </summary>
        public static byte FeedbackGain_Precision
        { get { return 2; } }


    // static constant members: read-only state
    // --------------------------------------------------------------------
        public static bool FeedbackMode_ReadOnly
        { get { return false; } }

        /// <summary>
        /// Every property reports false here; the setters themselves do not consult these flags.
        /// </summary>
        public static bool NumberFixedFeedbackNodes_ReadOnly
        { get { return false; } }

        public static bool FeedbackBandwidth_ReadOnly
        { get { return false; } }

        public static bool FeedbackDepth_ReadOnly
        { get { return false; } }

        public static bool ID_ReadOnly
        { get { return false; } }

        public static bool FeedbackEnable_ReadOnly
        { get { return false; } }

        public static bool FeedbackRingEnable_ReadOnly
        { get { return false; } }

        public static bool FeedbackGain_ReadOnly
        { get { return false; } }


    // static constant members: array count (0 = not array)
    // --------------------------------------------------------------------
        public static uint FeedbackMode_ArrayCount
        { get { return 0; } }

        /// <summary>
        /// Zero marks a scalar property, and all eight properties report 0.
        /// </summary>
        public static uint NumberFixedFeedbackNodes_ArrayCount
        { get { return 0; } }

        public static uint FeedbackBandwidth_ArrayCount
        { get { return 0; } }

        public static uint FeedbackDepth_ArrayCount
        { get { return 0; } }

        public static uint ID_ArrayCount
        { get { return 0; } }

        public static uint FeedbackEnable_ArrayCount
        { get { return 0; } }

        public static uint FeedbackRingEnable_ArrayCount
        { get { return 0; } }

        public static uint FeedbackGain_ArrayCount
        { get { return 0; } }


    // static constant members: description
    // --------------------------------------------------------------------
        public static string FeedbackMode_Description
        { get { return "FeedbackMode will set the feedback mode. 0 = Voice, 1 = Music."; } }

        /// <summary>
        /// Descriptive text only; nothing in this class reads these strings.
        /// </summary>
        public static string NumberFixedFeedbackNodes_Description
        { get { return "NumberFixedFeedbackNodes will set the number of fixed nodes for feedback elimination."; } }

        public static string FeedbackBandwidth_Description
        { get { return "FeedbackBandwidth sets the filter bandwidth of the notch filter (Q). 0 = five, 1 = ten."; } }

        public static string FeedbackDepth_Description
        { get { return "FeedbackDepth sets the operation of a fixed filter node to be either locked or unlocked. In locked mode, the fixed filter?s depth will remain the same after all the fixed filters are placed. In unlocked mode, the fixed filter?s depth can be modified anytime until the maximum depth is achieved. 0 = unlocked, 1 = locked"; } }

        public static string ID_Description
        { get { return "ID is a value that will uniquely identify an object."; } }

        public static string FeedbackEnable_Description
        { get { return "FeedbackEnable will enable the feedback elimination process."; } }

        public static string FeedbackRingEnable_Description
        { get { return "This command enables the Ring Elimination Mode on the feedback eliminator. 0 = off, 1 = on, 2 = toggle (used in commands only)."; } }

        public static string FeedbackGain_Description
        { get { return "FeedbackGain sets the target gain for auto setup in feedback cancellation"; } }


    // static constant members: property IDs
    // --------------------------------------------------------------------
        public static uint FeedbackMode_PropertyID
        { get { return 0x00000055; } }

        /// <summary>
        /// These IDs are the keys that GetValue and SetValue switch on, so a changed ID must also
        /// be changed in both switches.
        /// </summary>
        public static uint NumberFixedFeedbackNodes_PropertyID
        { get { return 0x00000056; } }

        public static uint FeedbackBandwidth_PropertyID
        { get { return 0x00000057; } }

        public static uint FeedbackDepth_PropertyID
        { get { return 0x00000058; } }

        public static uint ID_PropertyID
        { get { return 0x0000009A; } }

        public static uint FeedbackEnable_PropertyID
        { get { return 0x0001004F; } }

        public static uint FeedbackRingEnable_PropertyID
        { get { return 0x00010050; } }

        public static uint FeedbackGain_PropertyID
        { get { return 0x00010051; } }


    // public functional members (override from base)
    // --------------------------------------------------------------------
        public virtual void SetDefaultValues()
        {
            // Each line goes through its setter, so PropertyChanged fires once per property when
            // listeners are attached and notifications are on.
            FeedbackMode = 0;
            NumberFixedFeedbackNodes = 0;
            FeedbackBandwidth = 0;
            FeedbackDepth = 0;
            ID = 0;
            FeedbackEnable = 0;
            FeedbackRingEnable = 0;
            FeedbackGain = 0.00M;
            // Resets the existing LocationID in place rather than replacing it.
            LocationID.SetDefaultValues();
        }

        public void SetValues(CFeedbackElimination feedbackelimination)
        {
            // Copies go through the setters, so the source's values are clamped and validated
            // again on the way in.
            FeedbackMode = feedbackelimination.FeedbackMode;
            NumberFixedFeedbackNodes = feedbackelimination.NumberFixedFeedbackNodes;
            FeedbackBandwidth = feedbackelimination.FeedbackBandwidth;
            FeedbackDepth = feedbackelimination.FeedbackDepth;
            ID = feedbackelimination.ID;
            FeedbackEnable = feedbackelimination.FeedbackEnable;
            FeedbackRingEnable = feedbackelimination.FeedbackRingEnable;
            FeedbackGain = feedbackelimination.FeedbackGain;
            // A new CLocationID is built from the source's, so the two objects do not share one
            // LocationID reference.
            LocationID = new CLocationID(feedbackelimination.LocationID);
        }

        public override bool Equals(object other)
        {
            // Returns false for null and for other types, because 'is' fails for both.
            if (!(other is CFeedbackElimination)) return false;
            // Compares every stored field plus LocationID, so two objects with equal settings but
            // different locations are not equal.
            return (_FeedbackElimination.FeedbackMode == ((CFeedbackElimination)other)._FeedbackElimination.FeedbackMode)
                && (_FeedbackElimination.NumberFixedFeedbackNodes == ((CFeedbackElimination)other)._FeedbackElimination.NumberFixedFeedbackNodes)
                && (_FeedbackElimination.FeedbackBandwidth == ((CFeedbackElimination)other)._FeedbackElimination.FeedbackBandwidth)
                && (_FeedbackElimination.FeedbackDepth == ((CFeedbackElimination)other)._FeedbackElimination.FeedbackDepth)
                && (_FeedbackElimination.ID == ((CFeedbackElimination)other)._FeedbackElimination.ID)
                && (_FeedbackElimination.FeedbackEnable == ((CFeedbackElimination)other)._FeedbackElimination.FeedbackEnable)
                && (_FeedbackElimination.FeedbackRingEnable == ((CFeedbackElimination)other)._FeedbackElimination.FeedbackRingEnable)
                && (_FeedbackElimination.FeedbackGain == ((CFeedbackElimination)other)._FeedbackElimination.FeedbackGain)
                && (_LocationID.Equals(((CFeedbackElimination)other)._LocationID))
                ;
        }
        public override int GetHashCode()
        {
            // Hashes only the ID; objects that are Equal share an ID, so this agrees with Equals,
            // while objects with the same ID but different settings share a hash.
            return _FeedbackElimination.ID.GetHashCode();
        }

        public virtual bool IsValid()
        {
            // Re-checks the stored fields with the same validators the setters use; LocationID is
            // not part of this check.
            return IsValidFeedbackMode(_FeedbackElimination.FeedbackMode)
                && IsValidNumberFixedFeedbackNodes(_FeedbackElimination.NumberFixedFeedbackNodes)
                && IsValidFeedbackBandwidth(_FeedbackElimination.FeedbackBandwidth)
                && IsValidFeedbackDepth(_FeedbackElimination.FeedbackDepth)
                && IsValidID(_FeedbackElimination.ID)
                && IsValidFeedbackEnable(_FeedbackElimination.FeedbackEnable)
                && IsValidFeedbackRingEnable(_FeedbackElimination.FeedbackRingEnable)
                && IsValidFeedbackGain(_FeedbackElimination.FeedbackGain)
                ;
        }

        public virtual bool GetPayloadData(out C1Packet.SPayload payload)
        {
            bool result = true;
            // 0x20 is the payload type that SetPayloadData requires.
            C1Packet.InitPayload(out payload, 0x20, 0x03);

            try
            {
                C1Packet.SPayload locationid_payload;
                // The location is serialized first because its length is needed to size the
                // buffer.
                _LocationID.GetPayloadData(out locationid_payload);

                uint index = 0;
                // The 26 fixed bytes are four single-byte settings (4), the ID (4), the two enable
                // bytes (2) and a 16-byte gain slot (16); for example, a 12-byte location payload
                // gives 38.
                uint length = 26 + locationid_payload.Header.PayloadLength;
                payload.Payload = new byte[length];
                payload.Payload[index++] = _FeedbackElimination.FeedbackMode;
                payload.Payload[index++] = _FeedbackElimination.NumberFixedFeedbackNodes;
                payload.Payload[index++] = _FeedbackElimination.FeedbackBandwidth;
                payload.Payload[index++] = _FeedbackElimination.FeedbackDepth;
                // BitConverter uses the host's byte order, so the four ID bytes follow the
                // machine's endianness.
                BitConverter.GetBytes(_FeedbackElimination.ID).CopyTo(payload.Payload, index); index += 4;
                payload.Payload[index++] = _FeedbackElimination.FeedbackEnable;
                payload.Payload[index++] = _FeedbackElimination.FeedbackRingEnable;
                // The gain is written as a 4-byte single-precision float at the start of its
                // 16-byte slot, and index moves past the whole slot; the rest of the slot stays
                // zero from the new array.
                BitConverter.GetBytes((float)_FeedbackElimination.FeedbackGain).CopyTo(payload.Payload, index); index += 16;
                // The serialized location fills the bytes after the fixed part.
                C1Packet.PayloadToByteArray(locationid_payload).CopyTo(payload.Payload, index); index += locationid_payload.Header.PayloadLength;
                // Fills in the payload header's length once the byte array is complete.
                C1Packet.CalculatePayloadLength(ref payload);
            }
            catch
            {
                // Any exception, from the location's serializer or from the copies above, yields
                // false, and the payload may then be only partly filled.
                result = false;
            }

            return result;
        }

        public virtual bool SetPayloadData(C1Packet.SPayload payload, bool isCopy = false, bool sendNotifications = true)
        {
            bool result = true;

            // Only type 0x20 payloads are read; any other type returns false without touching any
            // property.
            if (payload.Header.PayloadType == 0x20)
            {
                try
                {
                    // Mutes per-property events for this load; one FeedbackElimination event
                    // replaces them at the end.
                    if (!sendNotifications) { _SendNotification = false; }

                    uint index = 0;
                    // Each byte goes through its setter, so out-of-range bytes are clamped or, for
                    // the enable bytes, ignored, and a 2 toggles the current state instead of
                    // being stored.
                    FeedbackMode = payload.Payload[index++];
                    NumberFixedFeedbackNodes = payload.Payload[index++];
                    FeedbackBandwidth = payload.Payload[index++];
                    FeedbackDepth = payload.Payload[index++];
                    // A copy keeps this object's own ID and LocationID, but the index still skips
                    // their bytes so that later fields stay aligned.
                    if (!isCopy)
                    {
                        ID = BitConverter.ToUInt32(payload.Payload, (int)index);
                    }
                    index += 4;
                    FeedbackEnable = payload.Payload[index++];
                    FeedbackRingEnable = payload.Payload[index++];
                    // Reads the float from the start of the 16-byte gain slot; a NaN or infinite
                    // value makes the decimal cast throw, and the method then returns false.
                    FeedbackGain = (decimal)BitConverter.ToSingle(payload.Payload, (int)index); index += 16;
                    // ByteArrayToPayload advances index past the embedded location.
                    C1Packet.SPayload locationid_payload = C1Packet.ByteArrayToPayload(payload.Payload, ref index);
                    if (!isCopy)
                    {
                        LocationID.SetPayloadData(locationid_payload, isCopy, sendNotifications);
                    }

                    if (!sendNotifications)
                    {
                        _SendNotification = true;
                        // One summary event for the whole silent load, raised after the gate is
                        // reopened so that it is not muted itself.
                        OnPropertyChanged("FeedbackElimination");
                    }
                }
                catch
                {
                    // Reopens the gate on failure; fields set before the exception keep their new
                    // values, and no summary event is raised.
                    if (!sendNotifications) { _SendNotification = true; }
                    result = false;
                }
            }
            else
            {
                result = false;
            }

            return result;
        }

        public virtual void SetLocationNodes(CIDNode[] nodes, bool addNode = true)
        {
            // When addNode is false, nothing changes.
            if (addNode)
            {
                // insert node at depth
                CIDNode newnode = new CIDNode();
                // The node records this object's current ID, so ID must be set before this call.
                newnode.ObjectID = _FeedbackElimination.ID;
                newnode.Type = 22;

                // Builds a new array one entry longer than the given path and appends this
                // object's node as its last entry; the caller's array is not modified.
                CIDNode[] tempnodes = new CIDNode[nodes.Length + 1];
                for (int index = 0; index < nodes.Length; index++)
                {
                    tempnodes[index] = nodes[index];
                }
                tempnodes[tempnodes.Length - 1] = newnode;
                LocationID.VersionNumber = 1;
                LocationID.Count = (byte)tempnodes.Length;
                LocationID.IDNode = tempnodes;
                C1Packet.SPayload payload;
                // TotalSize comes from serializing the updated LocationID, so it must follow the
                // IDNode and Count assignments.
                LocationID.GetPayloadData(out payload);
                LocationID.TotalSize = payload.Header.PayloadLength;
            }
        }
        public virtual object GetLocalObject(CLocationID locationid)
        {
            object result = null;
            CLocationID localid = LocationID;
            // A request shorter than this object's own path cannot address it or anything below
            // it, so it yields null.
            if (localid.Count <= locationid.Count)
            {
                bool valid = true;
                // Prefix check: each node of this object's path must equal the request's node at
                // the same depth.
                for (ushort index = 0; index < localid.Count; index++)
                {
                    if (!(localid.IDNode[index].Equals(locationid.IDNode[index])))
                    {
                        valid = false;
                        break;
                    }
                }

                if (valid)
                {
                    // Example: with an own path of 2 nodes, a request of 3 whose first 2 match
                    // goes to the child hook, and a matching request of exactly 2 returns this
                    // object.
                    if (locationid.Count > localid.Count)
                    {
                        // The base hook returns null, so deeper paths find nothing unless a
                        // subclass overrides it.
                        result = GetLocalObjectFromChild(locationid);
                    }
                    else
                    {
                        result = this;
                    }
                }
            }

            return result;
        }
        public virtual bool SetLocalObject(CLocationID locationid, object obj)
        {
            bool result = false;
            CLocationID localid = LocationID;
            // Uses the same prefix match as GetLocalObject.
            if (localid.Count <= locationid.Count)
            {
                bool valid = true;
                for (ushort index = 0; index < localid.Count; index++)
                {
                    if (!(localid.IDNode[index].Equals(locationid.IDNode[index])))
                    {
                        valid = false;
                        break;
                    }
                }

                if (valid)
                {
                    if (locationid.Count > localid.Count)
                    {
                        // Deeper paths go to the child hook, which returns false in this class.
                        result = SetLocalObjectToChild(locationid, obj);
                    }
                    else if (obj is CFeedbackElimination)
                    {
                        // An exact match copies the other object's settings and LocationID into
                        // this one; an object of any other type leaves result false.
                        SetValues((CFeedbackElimination)obj);
                        result = true;
                    }
                }
            }

            return result;
        }

        public virtual object GetValue(CLocationID locationid, uint propertyid)
        {
            object result = null;
            object localobject = GetLocalObject(locationid);
            // Reads this instance's properties once the path resolves to a CFeedbackElimination;
            // an unknown property ID leaves result null, and a known one comes back boxed as byte,
            // uint or decimal.
            if (localobject != null && localobject is CFeedbackElimination)
            {
                switch (propertyid)
                {
                    case 0x00000055: { result = FeedbackMode; break; }
                    case 0x00000056: { result = NumberFixedFeedbackNodes; break; }
                    case 0x00000057: { result = FeedbackBandwidth; break; }
                    case 0x00000058: { result = FeedbackDepth; break; }
                    case 0x0000009A: { result = ID; break; }
                    case 0x0001004F: { result = FeedbackEnable; break; }
                    case 0x00010050: { result = FeedbackRingEnable; break; }
                    case 0x00010051: { result = FeedbackGain; break; }
                }
            }
            return result;
        }
        public virtual bool SetValue(CLocationID locationid, uint propertyid, object value)
        {
            bool result = false;
            object localobject = GetLocalObject(locationid);
            if (localobject != null && localobject is CFeedbackElimination)
            {
                switch (propertyid)
                {
                    // Convert.ToByte throws OverflowException for values outside 0..255, and that
                    // exception is not caught here; in-range values still pass through the
                    // setter's clamp and validation.
                    case 0x00000055: { FeedbackMode = Convert.ToByte(value); break; }
                    case 0x00000056: { NumberFixedFeedbackNodes = Convert.ToByte(value); break; }
                    case 0x00000057: { FeedbackBandwidth = Convert.ToByte(value); break; }
                    case 0x00000058: { FeedbackDepth = Convert.ToByte(value); break; }
                    case 0x0000009A: { ID = Convert.ToUInt32(value); break; }
                    case 0x0001004F: { FeedbackEnable = Convert.ToByte(value); break; }
                    case 0x00010050: { FeedbackRingEnable = Convert.ToByte(value); break; }
                    case 0x00010051: { FeedbackGain = Convert.ToDecimal(value); break; }
                }
                // True means only that the path matched, not that the property ID was known or
                // that the setter accepted the value.
                result = true;
            }
            return result;
        }
        protected bool IsValidFeedbackMode(byte feedbackmode)
        {
            bool result = true;
            // Accepts exactly 0 and 1, which is what the setter clamps to.
            if (feedbackmode < 0 || feedbackmode > 1)
                result = false;
            else if ((feedbackmode % 1 != 0) && feedbackmode != 1)
                result = false;
            return result;
        }

        protected bool IsValidNumberFixedFeedbackNodes(byte numberfixedfeedbacknodes)
        {
            bool result = true;
            // Accepts 0 through 24, matching the setter's clamp.
            if (numberfixedfeedbacknodes < 0 || numberfixedfeedbacknodes > 24)
                result = false;
            else if ((numberfixedfeedbacknodes % 1 != 0) && numberfixedfeedbacknodes != 24)
                result = false;
            return result;
        }

        protected bool IsValidFeedbackBandwidth(byte feedbackbandwidth)
        {
            bool result = true;
            // Accepts exactly 0 and 1.
            if (feedbackbandwidth < 0 || feedbackbandwidth > 1)
                result = false;
            else if ((feedbackbandwidth % 1 != 0) && feedbackbandwidth != 1)
                result = false;
            return result;
        }

        protected bool IsValidFeedbackDepth(byte feedbackdepth)
        {
            bool result = true;
            // Accepts exactly 0 and 1.
            if (feedbackdepth < 0 || feedbackdepth > 1)
                result = false;
            else if ((feedbackdepth % 1 != 0) && feedbackdepth != 1)
                result = false;
            return result;
        }

        protected bool IsValidID(uint id)
        {
            bool result = true;
            // Accepts 0 through ID_Max.
            if (id < 0 || id > 4294967000)
                result = false;
            else if ((id % 1 != 0) && id != 4294967000)
                result = false;
            return result;
        }

        protected bool IsValidFeedbackEnable(byte feedbackenable)
        {
            bool result = true;
            // Accepts 0..2, where 2 is the toggle request handled in the setter.
            if (feedbackenable < 0 || feedbackenable > 2)
                result = false;
            else if ((feedbackenable % 1 != 0) && feedbackenable != 2)
                result = false;
            return result;
        }

        protected bool IsValidFeedbackRingEnable(byte feedbackringenable)
        {
            bool result = true;
            // Accepts 0..2, with 2 meaning toggle.
            if (feedbackringenable < 0 || feedbackringenable > 2)
                result = false;
            else if ((feedbackringenable % 1 != 0) && feedbackringenable != 2)
                result = false;
            return result;
        }

        protected bool IsValidFeedbackGain(decimal feedbackgain)
        {
            bool result = true;
            // Works in thousandths through Convert.ToInt64, which rounds to the nearest integer:
            // 2.5 becomes 2500, which lies inside 0..8000.
            if (Convert.ToInt64(feedbackgain * 1000) < Convert.ToInt64(0.00M) || Convert.ToInt64(feedbackgain * 1000) > Convert.ToInt64(8000.00M))
                result = false;
            else if ((Convert.ToInt64(feedbackgain * 1000) % Convert.ToInt64(500.00M) != 0) && feedbackgain != 8.00M)
                result = false;
            return result;
        }

        public bool LocationIDEquals(CLocationID other)
        {
            // Delegates to CLocationID.Equals on the stored instance.
            return _LocationID.Equals(other);
        }
        /// <summary>
        /// Hooks for deeper location paths; the base versions find nothing, so GetLocalObject
        /// returns null and SetLocalObject returns false for such paths.
        /// </summary>
        protected virtual object GetLocalObjectFromChild(CLocationID locationid) { return null; }
        protected virtual bool SetLocalObjectToChild(CLocationID locationid, object obj) { return false; }

        public virtual event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string name)
        {
            // Needs both a subscriber and an open _SendNotification gate.
            if (PropertyChanged != null && _SendNotification)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }
    }
}
