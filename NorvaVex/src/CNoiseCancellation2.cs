/*
 * Holds one set of noise-cancellation settings (an ID, an on/off flag, a level, an opaque
 * FutureData block with its length) plus a CLocationID, and raises PropertyChanged when they
 * change. Values come in through the clamping and validating property setters, through SetValues
 * copies, through SetPayloadData parsing a type-129 payload, or through SetValue and
 * SetLocalObject. Those last two first check that a CLocationID matches this object's own location
 * as a prefix. GetPayloadData writes the fields out in the same order SetPayloadData reads them
 * back. The _SendNotification flag is shared state that SetPayloadData switches off so that a bulk
 * load raises one combined event instead of one per property.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.ComponentModel;
using System.Runtime.InteropServices;
using NorvaVex;

namespace NorvaVex
{
    // CNoiseCancellation2
    public class CNoiseCancellation2 : IRRoomRObj, INotifyPropertyChanged
    {
        /// <summary>
        /// Private storage for the settings; within this class it is only read and written field by
        /// field, and GetPayloadData does the byte layout by hand.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Auto)]
        private struct SNoiseCancellation2
        {
            public uint ID;
            /// <summary>
            /// Opaque bytes carried along unchanged; the FutureData setter accepts an array only if
            /// its length does not exceed FutureDataLength, so the two fields must be updated in a
            /// deliberate order.
            /// </summary>
            public byte[] FutureData;
            public uint FutureDataLength;
            /// <summary>
            /// Stored as 0 or 1; the value 2 is accepted by the setter as a toggle request and is
            /// never stored directly.
            /// </summary>
            public byte Enable;
            public byte NoiseCancellationLevel;
        }
        /// <summary>
        /// All property getters and setters read and write this struct, and Equals, GetHashCode and
        /// the payload methods read it directly.
        /// </summary>
        private SNoiseCancellation2 _NoiseCancellation2;
        private CLocationID _LocationID = new CLocationID();
        /// <summary>
        /// When false, OnPropertyChanged raises nothing; SetPayloadData clears it for the length of
        /// a quiet load and sets it back to true afterwards.
        /// </summary>
        private Boolean _SendNotification = true;

        /// <summary>
        /// The struct's FutureData array is made non-null before SetDefaultValues runs, so that the
        /// getter and IsValid never see a null array.
        /// </summary>
        public CNoiseCancellation2()
        {
            _NoiseCancellation2.FutureDataLength = 0;
            _NoiseCancellation2.FutureData = new byte[_NoiseCancellation2.FutureDataLength];            
            this.SetDefaultValues();
        }

        /// <summary>
        /// Chains to the default constructor first, so every field is valid before SetValues
        /// overwrites it with the source's values.
        /// </summary>
        public CNoiseCancellation2(CNoiseCancellation2 noisecancellation2)
            : this()
        {
            this.SetValues(noisecancellation2);
        }

        ~CNoiseCancellation2()
        {

        }

        public UInt32 ID
        {
            get { return _NoiseCancellation2.ID; }
            set
            {
                // Because ID_Max and ID_Min cover the full UInt32 range, this clamping never
                // changes the value and IsValidID always accepts it.
                UInt32 val = value;
                if (val > ID_Max)
                {
                    val = ID_Max;
                }
                if (val < ID_Min)
                {
                    val = ID_Min;
                }
                if (IsValidID(val))
                {
                    _NoiseCancellation2.ID = val;
                    this.OnPropertyChanged("ID");
                }
            }
        }

        public byte[] FutureData
        {
            get { return _NoiseCancellation2.FutureData; }
            set
            {
                // An invalid array, such as one longer than the current FutureDataLength, is
                // silently ignored and raises no event.
                byte[] val = value;
                if (IsValidFutureData(val))
                {
                    _NoiseCancellation2.FutureData = val;
                    this.OnPropertyChanged("FutureData");
                }
            }
        }

        public UInt32 FutureDataLength
        {
            get { return _NoiseCancellation2.FutureDataLength; }
            set
            {
                UInt32 val = value;
                // Out-of-range lengths are clamped rather than rejected, e.g. 0x2000000 is stored
                // as 0x1400000.
                if (val > FutureDataLength_Max)
                {
                    val = FutureDataLength_Max;
                }
                if (val < FutureDataLength_Min)
                {
                    val = FutureDataLength_Min;
                }
                if (IsValidFutureDataLength(val))
                {
                    _NoiseCancellation2.FutureDataLength = val;
                    this.OnPropertyChanged("FutureDataLength");
                }
            }
        }

        /// <summary>
        /// Values 0 and 1 are stored as given; 2 flips the stored value (0 becomes 1, 1 becomes 0);
        /// 3 or more fails IsValidEnable and is ignored.
        /// </summary>
        public byte Enable
        {
            get { return _NoiseCancellation2.Enable; }
            set
            {
                if (IsValidEnable(value))
                {
                    // 2 toggles between off (0) and on (1)
                    if (value == 2)
                    {
                        if (_NoiseCancellation2.Enable == 0)
                        {
                            _NoiseCancellation2.Enable++;
                        }
                        else
                        {
                            _NoiseCancellation2.Enable--;
                        }
                    }
                    else
                    {
                        _NoiseCancellation2.Enable = value;
                    }

                    // The event is raised even when the assigned value equals the current one.
                    this.OnPropertyChanged("Enable");
                }
            }
        }

        /// <summary>
        /// Input is clamped into 6..15 before validation, so 3 is stored as 6 and 20 as 15; with an
        /// increment of 1, every clamped value then passes.
        /// </summary>
        public byte NoiseCancellationLevel
        {
            get { return _NoiseCancellation2.NoiseCancellationLevel; }
            set
            {

                byte val = value;
                if (val > NoiseCancellationLevel_Max)
                {
                    val = NoiseCancellationLevel_Max;
                }
                if (val < NoiseCancellationLevel_Min)
                {
                    val = NoiseCancellationLevel_Min;
                }
                if (IsValidNoiseCancellationLevel(val))
                {
                    _NoiseCancellation2.NoiseCancellationLevel = val;
                    this.OnPropertyChanged("NoiseCancellationLevel");
                }
            }
        }

        /// <summary>
        /// The setter stores the reference it is given, so the caller and this object then share
        /// the same CLocationID instance.
        /// </summary>
        public CLocationID LocationID
        {
            get { return _LocationID; }
            set { _LocationID = value; }
        }

        #region Properties

        #region ID Properties

        /// <summary>
        /// Per-property metadata; the _PropertyID values are the same keys GetValue and SetValue
        /// switch on, and the validators use _Min, _Max and _Increment.
        /// </summary>
        public static UInt32 ID_Max { get { return 0xffffffff; } }
        public static UInt32 ID_Min { get { return 0; } }
        public static UInt32 ID_Default { get { return 0; } }
        public static UInt32 ID_Increment { get { return 1; } }
        public static Byte ID_Precision { get { return 1; } }
        public static Boolean ID_ReadOnly { get { return false; } }
        public static UInt32 ID_ArrayCount { get { return 0; } }
        public static String ID_Description { get { return "ID is a value that will uniquely identify an object."; } }
        public static UInt32 ID_PropertyID { get { return 154; } }

        #endregion
        #region FutureData Properties

        /// <summary>
        /// Maximum FutureData length in bytes, enforced by IsValidFutureData together with the
        /// current FutureDataLength.
        /// </summary>
        public static UInt32 FutureData_Max { get { return 0x1400000; } }
        public static UInt32 FutureData_Min { get { return 0; } }
        public static UInt32 FutureData_Default { get { return 0; } }
        public static UInt32 FutureData_Increment { get { return 1; } }
        public static Byte FutureData_Precision { get { return 1; } }
        public static Boolean FutureData_ReadOnly { get { return false; } }
        public static UInt32 FutureData_ArrayCount { get { return 0; } }
        public static String FutureData_Description { get { return "FutureData will hold envelopes of a version newer than the current version of object that contains this data so there is no data loss"; } }
        public static UInt32 FutureData_PropertyID { get { return 203; } }

        #endregion
        #region FutureDataLength Properties

        public static UInt32 FutureDataLength_Max { get { return 0x1400000; } }
        public static UInt32 FutureDataLength_Min { get { return 0; } }
        public static UInt32 FutureDataLength_Default { get { return 0; } }
        public static UInt32 FutureDataLength_Increment { get { return 1; } }
        public static Byte FutureDataLength_Precision { get { return 1; } }
        public static Boolean FutureDataLength_ReadOnly { get { return false; } }
        public static UInt32 FutureDataLength_ArrayCount { get { return 0; } }
        public static String FutureDataLength_Description { get { return "FutureDataLength is the length of the data that is contained within FutureData."; } }
        public static UInt32 FutureDataLength_PropertyID { get { return 204; } }

        #endregion
        #region Enable Properties

        /// <summary>
        /// Enable_Max is 2 rather than 1 so that the toggle value passes IsValidEnable.
        /// </summary>
        public static Byte Enable_Max { get { return 0x2; } }
        public static Byte Enable_Min { get { return 0x0; } }
        public static Byte Enable_Default { get { return 0x0; } }
        public static Byte Enable_Increment { get { return 1; } }
        public static Byte Enable_Precision { get { return 1; } }
        public static Boolean Enable_ReadOnly { get { return false; } }
        public static UInt32 Enable_ArrayCount { get { return 0; } }
        public static String Enable_Description { get { return "NoiseCancellationEnable will enable noise cancellation."; } }
        public static UInt32 Enable_PropertyID { get { return 66132; } }

        #endregion
        #region NoiseCancellationLevel Properties

        /// <summary>
        /// Unlike the other properties, the minimum level is not zero, and
        /// IsValidNoiseCancellationLevel measures increments from this minimum.
        /// </summary>
        public static Byte NoiseCancellationLevel_Max { get { return 0xf; } }
        public static Byte NoiseCancellationLevel_Min { get { return 0x6; } }
        public static Byte NoiseCancellationLevel_Default { get { return 0x6; } }
        public static Byte NoiseCancellationLevel_Increment { get { return 1; } }
        public static Byte NoiseCancellationLevel_Precision { get { return 1; } }
        public static Boolean NoiseCancellationLevel_ReadOnly { get { return false; } }
        public static UInt32 NoiseCancellationLevel_ArrayCount { get { return 0; } }
        public static String NoiseCancellationLevel_Description { get { return "NoiseCancellationLevel set the depth level of the noise cancellation."; } }
        public static UInt32 NoiseCancellationLevel_PropertyID { get { return 66133; } }

        #endregion

        #endregion

        /// <summary>
        /// Each value goes through its setter, so one PropertyChanged event is raised per property
        /// if notifications are on.
        /// </summary>
        public virtual void SetDefaultValues()
        {
            this.ID = ID_Default;
            // The empty array is assigned while FutureDataLength is still whatever it was; a
            // zero-length array always passes IsValidFutureData.
            this.FutureData = new byte[0];
            this.FutureDataLength = FutureDataLength_Default;
            this.Enable = Enable_Default;
            this.NoiseCancellationLevel = NoiseCancellationLevel_Default;
            // The existing CLocationID instance is reset in place rather than replaced.
            this.LocationID.SetDefaultValues();
        }

        /// <summary>
        /// A null argument throws a NullReferenceException at the first field access.
        /// </summary>
        public void SetValues(CNoiseCancellation2 noisecancellation2)
        {
            this.ID = noisecancellation2.ID;
            // The new array is written straight into the struct, bypassing the FutureData setter,
            // whose check against the current FutureDataLength could reject a longer source array.
            _NoiseCancellation2.FutureData = new Byte[noisecancellation2.FutureData.Length];
            // Copies the source bytes into the array just allocated, so the two objects do not
            // share FutureData.
            noisecancellation2.FutureData.CopyTo(this.FutureData, 0);
            this.FutureDataLength = noisecancellation2.FutureDataLength;
            this.Enable = noisecancellation2.Enable;
            this.NoiseCancellationLevel = noisecancellation2.NoiseCancellationLevel;
            // Builds a separate CLocationID from the source's, so later changes to one object's
            // location do not affect the other.
            this.LocationID = new CLocationID(noisecancellation2.LocationID);
        }

        /// <summary>
        /// FutureData contents are not compared, only its length field, so two objects with
        /// different bytes but the same FutureDataLength and other fields are equal.
        /// </summary>
        public override bool Equals(object other)
        {

            return (other is CNoiseCancellation2) &&
                (_NoiseCancellation2.ID == ((CNoiseCancellation2)other)._NoiseCancellation2.ID) &&
                (_NoiseCancellation2.FutureDataLength == ((CNoiseCancellation2)other)._NoiseCancellation2.FutureDataLength) &&
                (_NoiseCancellation2.Enable == ((CNoiseCancellation2)other)._NoiseCancellation2.Enable) &&
                (_NoiseCancellation2.NoiseCancellationLevel == ((CNoiseCancellation2)other)._NoiseCancellation2.NoiseCancellationLevel) &&
                                _LocationID.Equals(((CNoiseCancellation2)other)._LocationID);
        }

        public override int GetHashCode()
        {
            // Combines only fields that Equals also compares, so equal objects hash alike.
            // Example: ID 0, length 0, Enable 1, level 6 gives 0x100 ^ 0x60000 = 0x60100.
            return _NoiseCancellation2.ID.GetHashCode() ^ _NoiseCancellation2.FutureDataLength.GetHashCode() ^ (_NoiseCancellation2.Enable << 8) ^ (_NoiseCancellation2.NoiseCancellationLevel << 16);
        }


        #region Overridable Mehtods

        /// <summary>
        /// Rechecks the stored values against the same validators the setters use; FutureData is
        /// judged against the current FutureDataLength.
        /// </summary>
        public virtual Boolean IsValid()
        {
            return
                IsValidID(_NoiseCancellation2.ID) &&
                IsValidFutureData(_NoiseCancellation2.FutureData) &&
                IsValidFutureDataLength(_NoiseCancellation2.FutureDataLength) &&
                IsValidEnable(_NoiseCancellation2.Enable) &&
                IsValidNoiseCancellationLevel(_NoiseCancellation2.NoiseCancellationLevel);
        }

        /// <summary>
        /// Layout: 4-byte ID, nested FutureData payload, 4-byte FutureDataLength, 1 byte Enable, 1
        /// byte level, nested LocationID payload. That is 10 fixed bytes plus the two nested
        /// lengths.
        /// </summary>
        public virtual Boolean GetPayloadData(out C1Packet.SPayload payload)
        {
            Boolean success = true;

            // Sets the outer payload's type to 129, the value SetPayloadData checks before
            // parsing.
            C1Packet.InitPayload(out payload, 129, 6);

            try
            {
                C1Packet.SPayload futureData_Payload;
                // FutureData is wrapped in its own nested payload so that the reader can find its
                // length through C1Packet.ByteArrayToPayload.
                C1Packet.InitPayload(out futureData_Payload, 9, 1);
                futureData_Payload.Payload = this._NoiseCancellation2.FutureData;
                C1Packet.CalculatePayloadLength(ref futureData_Payload);
                C1Packet.SPayload locationid_Payload;
                // The location's own payload is built first because its length is needed to size
                // the outer buffer.
                _LocationID.GetPayloadData(out locationid_Payload);
                UInt32 offset = (UInt32)0;
                // The buffer size must match the sum of the offset advances below; if a field is
                // added in one place but not the other, a CopyTo overflows and the method returns
                // false.
                UInt32 payloadLength =
                (UInt32)sizeof(Int32) +
                futureData_Payload.Header.PayloadLength +
                (UInt32)sizeof(UInt32) +
                (UInt32)sizeof(Byte) +
                (UInt32)sizeof(Byte) +
                locationid_Payload.Header.PayloadLength;
                payload.Payload = new Byte[payloadLength];
                // Written with BitConverter, so the byte order is the machine's native order, as
                // BitConverter.ToUInt32 expects on the reading side.
                BitConverter.GetBytes(this._NoiseCancellation2.ID).CopyTo(payload.Payload, offset);
                offset += sizeof(Int32);
                C1Packet.PayloadToByteArray(futureData_Payload).CopyTo(payload.Payload, offset);
                offset += futureData_Payload.Header.PayloadLength;
                BitConverter.GetBytes(this._NoiseCancellation2.FutureDataLength).CopyTo(payload.Payload, offset);
                offset += sizeof(UInt32);
                payload.Payload[offset++] = this._NoiseCancellation2.Enable;
                payload.Payload[offset++] = this._NoiseCancellation2.NoiseCancellationLevel;
                C1Packet.PayloadToByteArray(locationid_Payload).CopyTo(payload.Payload, offset);
                offset += locationid_Payload.Header.PayloadLength;
                // Recomputes the outer header length after the body is filled, once the final byte
                // count is known.
                C1Packet.CalculatePayloadLength(ref payload);
            }

            catch
            {
                // Any exception during building leaves payload initialised but possibly with a
                // partial body; callers must check the return value.
                success = false;
            }

            return success;
        }

        /// <summary>
        /// isCopy leaves the ID and LocationID unchanged while still stepping over their bytes;
        /// sendNotifications false suppresses per-property events in favour of one final event.
        /// </summary>
        public virtual Boolean SetPayloadData(C1Packet.SPayload payload, Boolean isCopy = false, Boolean sendNotifications = true)
        {
            Boolean success = true;
            // Any other payload type is refused without touching the object.
            if (payload.Header.PayloadType == 129)
            {
                try
                {

                    // Must happen before any setter runs, since each setter calls
                    // OnPropertyChanged.
                    if (!sendNotifications)
                    {
                        _SendNotification = false;
                    }
                    UInt32 offset = (UInt32)0;


                    if (!isCopy)
                    {
                        this.ID = BitConverter.ToUInt32(payload.Payload, (int)offset);
                    }
                    // The offset advances even when the ID is skipped, so later fields are read
                    // from the right place.
                    offset += sizeof(Int32);
                    // ByteArrayToPayload advances offset past the nested FutureData payload.
                    C1Packet.SPayload futureData_Payload = C1Packet.ByteArrayToPayload(payload.Payload, ref offset);
                    // Raises FutureDataLength to the incoming array's size first so that the
                    // FutureData setter's length check accepts the new array.
                    this.FutureDataLength = (UInt32)futureData_Payload.Payload.Length;
                    this.FutureData = futureData_Payload.Payload;
                    // Then replaces the length with the value actually stored in the payload; if
                    // this is smaller than the array, FutureData keeps the longer array.
                    this.FutureDataLength = BitConverter.ToUInt32(payload.Payload, (int)offset);
                    offset += (uint)sizeof(UInt32);
                    this.Enable = payload.Payload[offset++];
                    this.NoiseCancellationLevel = payload.Payload[offset++];
                    // Parsed even when isCopy is set, because offset must still move past the
                    // location bytes.
                    C1Packet.SPayload locationid_Payload = C1Packet.ByteArrayToPayload(payload.Payload, ref offset);
                    if (!isCopy)
                    {
                        this.LocationID.SetPayloadData(locationid_Payload, isCopy, sendNotifications);
                    }

                    // One event named after the whole object stands in for the per-property events
                    // that were suppressed.
                    if (!sendNotifications)
                    {
                        _SendNotification = true;
                        this.OnPropertyChanged("NoiseCancellation2"); // pass name of object
                    }
                }
                catch
                {
                    // The flag is restored on failure, but no combined event is raised, and fields
                    // set before the exception keep their new values.
                    if (!sendNotifications)
                    {
                        _SendNotification = true;
                    }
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
        /// With addNode false, nothing changes.
        /// </summary>
        public virtual void SetLocationNodes(CIDNode[] nodes, Boolean addNode = true)
        {
            if (addNode)
            {
                // The new node identifies this object by its current ID with node type 132, and is
                // appended after the caller's nodes.
                CIDNode newNode = new CIDNode();

                newNode.ObjectID = ID;
                newNode.Type = 132;

                // The caller's array is copied, not modified; e.g. two incoming nodes give a
                // three-node array with the new node at index 2.
                CIDNode[] tempArray = new CIDNode[nodes.Length + 1];

                for (int i = 0; i < nodes.Length; i++)
                {
                    tempArray[i] = nodes[i];
                }

                tempArray[tempArray.Length - 1] = newNode;

                this.LocationID.VersionNumber = 1;
                // Count is stored as a byte, so the node count is meant to stay within 255.
                this.LocationID.Count = (byte)tempArray.Length;
                this.LocationID.IDNode = tempArray;
                C1Packet.SPayload locationIDPayload;
                // The location is serialized only to measure its length for TotalSize, so this
                // step must follow the changes to Count and IDNode.
                this.LocationID.GetPayloadData(out locationIDPayload);
                this.LocationID.TotalSize = locationIDPayload.Header.PayloadLength;
            }
        }

        /// <summary>
        /// Returns this object when locationid equals its own location node for node, the child
        /// lookup's result when locationid extends it, and null otherwise. Example: own Count 2,
        /// request Count 3 with equal first two nodes, the child lookup is used.
        /// </summary>
        public virtual Object GetLocalObject(CLocationID locationid)
        {
            Object localObject = null;
            CLocationID localLocationID = this.LocationID;

            // A request shorter than this object's own location cannot point at it or at anything
            // below it.
            if (localLocationID.Count <= locationid.Count)
            {
                Boolean isLocal = true;
                for (UInt16 i = 0; i < localLocationID.Count; i++)
                {
                    if (localLocationID.IDNode[i].Equals(locationid.IDNode[i]) == false)
                    {
                        isLocal = false;
                        break;
                    }

                }

                if (isLocal)
                {
                    // A longer matching path points below this object, which the base class
                    // resolves to null.
                    if (locationid.Count > localLocationID.Count)
                    {
                        localObject = this.GetLocalObjectFromChild(locationid);
                    }
                    else
                    {
                        localObject = (Object)this;
                    }
                }
            }
            return localObject;
        }

        /// <summary>
        /// Resolves the target the same way as GetLocalObject. An exact match copies obj's values
        /// in when it is a CNoiseCancellation2, and a longer path is passed to the child hook.
        /// </summary>
        public virtual Boolean SetLocalObject(CLocationID locationid, Object obj)
        {
            Boolean retValue = false;
            CLocationID localLocationID = this.LocationID;

            if (localLocationID.Count <= locationid.Count)
            {
                Boolean isLocal = true;
                for (UInt16 i = 0; i < localLocationID.Count; i++)
                {
                    // Nodes are compared with Equals, as in GetLocalObject.
                    if (localLocationID.IDNode[i].Equals(locationid.IDNode[i]) == false)
                    {
                        isLocal = false;
                        break;
                    }
                }

                if (isLocal)
                {

                    if (locationid.Count > localLocationID.Count)
                    {
                        retValue = this.SetLocalObjectToChild(locationid, obj);
                    }
                    else
                    {
                        // An object of another type at the exact location is refused and false is
                        // returned.
                        if (obj is CNoiseCancellation2)
                        {
                            this.SetValues((CNoiseCancellation2)obj);
                            retValue = true;
                        }
                    }
                }
            }


            return retValue;
        }

        /// <summary>
        /// Property IDs match the _PropertyID metadata values; an unknown ID or a location that
        /// does not resolve returns null.
        /// </summary>
        public virtual Object GetValue(CLocationID locationid, uint propertyid)
        {
            Object retVal = null;
            Object localObject = this.GetLocalObject(locationid);
            if (localObject != null)
            {
                // Values are read from this instance itself, not from the object that was found.
                if (localObject is CNoiseCancellation2)
                {
                    switch (propertyid)
                    {
                        case 154: // ID
                            retVal = this.ID;
                            break;
                        case 203: // FutureData
                            retVal = this.FutureData;
                            break;
                        case 204: // FutureDataLength
                            retVal = this.FutureDataLength;
                            break;
                        case 66132: // Enable
                            retVal = this.Enable;
                            break;
                        case 66133: // NoiseCancellationLevel
                            retVal = this.NoiseCancellationLevel;
                            break;

                    }
                }

            }

            return retVal;
        }

        /// <summary>
        /// Values are converted with Convert or a cast, so an unconvertible value throws out of
        /// this method; the setters then clamp or silently ignore invalid values.
        /// </summary>
        public virtual Boolean SetValue(CLocationID locationid, uint propertyid, Object value)
        {
            Boolean retVal = false;
            Object localObject = this.GetLocalObject(locationid);
            if (localObject != null)
            {
                if (localObject is CNoiseCancellation2)
                {
                    switch (propertyid)
                    {
                        case 154: // ID
                            this.ID = Convert.ToUInt32(value);
                            break;
                        case 203: // FutureData
                            this.FutureData = (byte[])value;
                            break;
                        case 204: // FutureDataLength
                            this.FutureDataLength = Convert.ToUInt32(value);
                            break;
                        case 66132: // Enable
                            this.Enable = Convert.ToByte(value);
                            break;
                        case 66133: // NoiseCancellationLevel
                            this.NoiseCancellationLevel = Convert.ToByte(value);
                            break;

                    }

                    // True is returned whenever the location resolves to a CNoiseCancellation2,
                    // even for an unknown property ID or a value the setter ignored.
                    retVal = true;
                }
            }

            return retVal;
        }

        #endregion

        #region Protected Methods
        /// <summary>
        /// Accepts values within the range that lie on an increment step from zero, with the
        /// maximum always allowed; with an increment of 1 only the range test matters.
        /// </summary>
        protected Boolean IsValidID(UInt32 id)
        {
            Boolean retVal = true;

            if (id < ID_Min || id > ID_Max)
            {
                retVal = false;
            }
            else if ((id % ID_Increment != 0) && (id != ID_Max))
            {
                retVal = false;
            }

            return retVal;
        }

        /// <summary>
        /// Depends on the object's current FutureDataLength, which is why callers set the length
        /// before the array when the array grows.
        /// </summary>
        protected Boolean IsValidFutureData(byte[] futuredata)
        {
            Boolean retVal = true;

            if ((futuredata.Length > _NoiseCancellation2.FutureDataLength) ||
               (futuredata.Length > FutureData_Max))
            {
                retVal = false;
            }

            return retVal;
        }

        /// <summary>
        /// Same range-and-step rule as IsValidID, applied to the FutureDataLength limits.
        /// </summary>
        protected Boolean IsValidFutureDataLength(UInt32 futuredatalength)
        {
            Boolean retVal = true;

            if (futuredatalength < FutureDataLength_Min || futuredatalength > FutureDataLength_Max)
            {
                retVal = false;
            }
            else if ((futuredatalength % FutureDataLength_Increment != 0) && (futuredatalength != FutureDataLength_Max))
            {
                retVal = false;
            }

            return retVal;
        }

        /// <summary>
        /// Accepts 0, 1 and 2; the setter gives 2 its toggle meaning.
        /// </summary>
        protected Boolean IsValidEnable(Byte enable)
        {
            Boolean retVal = true;

            if (enable < Enable_Min || enable > Enable_Max)
            {
                retVal = false;
            }
            else if ((enable % Enable_Increment != 0) && (enable != Enable_Max))
            {
                retVal = false;
            }

            return retVal;
        }

        /// <summary>
        /// Steps are counted from the minimum, so with minimum 6 and increment 1 every value in
        /// 6..15 is valid.
        /// </summary>
        protected Boolean IsValidNoiseCancellationLevel(Byte noisecancellationlevel)
        {
            Boolean retVal = true;

            if (noisecancellationlevel < NoiseCancellationLevel_Min || noisecancellationlevel > NoiseCancellationLevel_Max)
            {
                retVal = false;
            }
            else if (((noisecancellationlevel - NoiseCancellationLevel_Min) % NoiseCancellationLevel_Increment != 0) && (noisecancellationlevel != NoiseCancellationLevel_Max))
            {
                retVal = false;
            }

            return retVal;
        }

        #endregion

        /// <summary>
        /// Compares with CLocationID.Equals rather than by reference.
        /// </summary>
        public Boolean LocationIDEquals(CLocationID other)
        {
            return _LocationID.Equals(other);
        }

        #region Virtual Protected Methods
        // Derived classes must implement this according to their requirements.
        // This class just returns null.
        protected virtual Object GetLocalObjectFromChild(CLocationID locationid)
        {
            // Keeps GetLocalObject from resolving any path that goes deeper than this object.
            return null;
        }

        // Derived classes must implement this according to their requirements.
        // This class just returns false.
        protected virtual Boolean SetLocalObjectToChild(CLocationID locationid, Object obj)
        {
            // Keeps SetLocalObject returning false for any path that goes deeper than this object.
            return false;
        }

        #endregion

        #region PropertyChanged

        // INotifyPropertyChanged
        public virtual event PropertyChangedEventHandler PropertyChanged;

        // OnPropertyChanged
        protected virtual void OnPropertyChanged(String name)
        {
            // Nothing is raised when there are no subscribers.
            if (PropertyChanged != null)
            {
                // This is the single gate SetPayloadData uses to silence a bulk load.
                if (this._SendNotification == true)
                {
                    PropertyChanged(this, new PropertyChangedEventArgs(name));
                }
            }
        }
        #endregion
    }

}
