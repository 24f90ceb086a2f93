/*
 * Holds one command string record (an ID, a block of preserved future data with its length, the
 * text, and two location objects) and moves it to and from the nested payload format of C1Packet.
 * Setters validate through the IsValid helpers, keep the old value when a check fails, and raise
 * PropertyChanged. Other objects reach this one through a location chain: GetLocalObject and
 * SetLocalObject compare IDNode chains, then GetValue and SetValue pick a field by its numeric
 * property ID. SetPayloadData reads fields in the same order that GetPayloadData writes them, and
 * it can suspend notifications while it reloads.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace SellaLin
{
    public class CCommandString : IRRoomRObj, INotifyPropertyChanged
    {
        #region CONSTANT
        /// <summary>
        /// Each field has a Max, Min, Default, Increment, Precision, ReadOnly, ArrayCount,
        /// Description and PropertyID value; the PropertyID numbers are the same keys that GetValue
        /// and SetValue switch on.
        /// </summary>
        public static UInt32 ID_Max { get { return UInt32.MaxValue; } }
        public static UInt32 ID_Min { get { return 0; } }
        public static UInt32 ID_Default { get { return (0); } }
        public static UInt32 ID_Increment { get { return (1); } }
        public static byte ID_Precision { get { return 1; } }
        public static bool ID_ReadOnly { get { return false; } }
        public static UInt32 ID_ArrayCount { get { return 0; } }
        public static String ID_Description { get { return "ID is a value that will uniquely identify an object."; } }
        public static uint ID_PropertyID { get { return 154; } }
        public static UInt32 FutureData_Max { get { return 20971520; } }
        public static UInt32 FutureData_Min { get { return 0; } }
        public static UInt32 FutureData_Default { get { return (0); } }
        public static UInt32 FutureData_Increment { get { return (1); } }
        public static byte FutureData_Precision { get { return 1; } }
        public static bool FutureData_ReadOnly { get { return false; } }
        public static UInt32 FutureData_ArrayCount { get { return 0; } }
        public static String FutureData_Description { get { return "FutureData will hold envelopes of a version newer than the current version of object that contains this data so there is no data loss"; } }
        public static uint FutureData_PropertyID { get { return 203; } }
        public static UInt32 FutureDataLength_Max { get { return 20971520; } }
        public static UInt32 FutureDataLength_Min { get { return 0; } }
        public static UInt32 FutureDataLength_Default { get { return (0); } }
        public static UInt32 FutureDataLength_Increment { get { return (1); } }
        public static byte FutureDataLength_Precision { get { return 1; } }
        public static bool FutureDataLength_ReadOnly { get { return false; } }
        public static UInt32 FutureDataLength_ArrayCount { get { return 0; } }
        public static String FutureDataLength_Description { get { return "FutureDataLength is the length of the data that is contained within FutureData."; } }
        public static uint FutureDataLength_PropertyID { get { return 204; } }
        /// <summary>
        /// For CmdString these bounds are string lengths in characters, checked by
        /// IsValidCmdString, so text of up to 2000 characters is accepted.
        /// </summary>
        public static UInt32 CmdString_Max { get { return 2000; } }
        public static UInt32 CmdString_Min { get { return 0; } }
        /// <summary>
        /// SetDefaultValues assigns an empty string to CmdString and does not read this value.
        /// </summary>
        public static UInt32 CmdString_Default { get { return (1); } }
        public static UInt32 CmdString_Increment { get { return (1); } }
        public static byte CmdString_Precision { get { return 1; } }
        public static bool CmdString_ReadOnly { get { return false; } }
        public static UInt32 CmdString_ArrayCount { get { return 0; } }
        public static String CmdString_Description { get { return "Name is the user defined name that will be given to an object."; } }
        public static uint CmdString_PropertyID { get { return 65814; } }
        #endregion CONSTANT

        #region DATA
        /// <summary>
        /// The payload bytes are written field by field in GetPayloadData, not taken from this
        /// memory layout.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Auto)]
        private struct SCommandString
        {
            public UInt32 ID;
            public byte[] FutureData;
            public UInt32 FutureDataLength;
            public String CmdString;
        }
        /// <summary>
        /// Backing store for all four scalar properties; its reference fields are null until the
        /// constructor fills them.
        /// </summary>
        private SCommandString _CommandString;
        private CLocationID _LocationID = new CLocationID();
        private CRoomLocationID _RoomLocationID = new CRoomLocationID();
        /// <summary>
        /// When false, OnPropertyChanged raises nothing; SetPayloadData clears it for the length of
        /// a silent reload.
        /// </summary>
        private bool _SendNotification = true;
        #endregion DATA

        #region CONSTRUCTORS
        public CCommandString()
        {
            // A default struct leaves FutureData and CmdString null, so both get non-null values
            // before any setter or validator reads them.
            _CommandString.FutureDataLength = 0;
            _CommandString.FutureData = new byte[_CommandString.FutureDataLength];
            _CommandString.CmdString = string.Empty;
            // SetDefaultValues runs through the validating setters, so with FutureDataLength at 0
            // the empty FutureData array passes IsValidFutureData.
            SetDefaultValues();  // overrides default Combination of values with default values
        }
        public CCommandString(CCommandString commandstring)
            : this()
        {
            // Runs after this(), so the fields already hold defaults, then copies every field from
            // the source.
            SetValues(commandstring);
        }
        ~CCommandString()
        {

        }
        #endregion CONSTRUCTORS

        #region ACCESSORS
        public UInt32 ID
        {
            get { return _CommandString.ID; }
            // A rejected value is dropped without any signal, so the caller sees no change and
            // gets no event.
            set
            {
                if (value > CCommandString.ID_Max)
                    value = CCommandString.ID_Max;
                if (value < CCommandString.ID_Min)
                    value = CCommandString.ID_Min;
                if (IsValidID(value))
                {
                    _CommandString.ID = value;
                    OnPropertyChanged("ID");
                }
            }
        }
        public byte[] FutureData
        {
            get { return _CommandString.FutureData; }
            set
            {
                // The check compares the array length with the current FutureDataLength, so raise
                // FutureDataLength first; setting a 10-byte array while the length is 4 is
                // ignored.
                if (IsValidFutureData(value))
                {
                    _CommandString.FutureData = value;
                    OnPropertyChanged("FutureData");
                }
            }
        }
        public UInt32 FutureDataLength
        {
            get { return _CommandString.FutureDataLength; }
            // Values above 20971520 are lowered to the maximum before validation, so an oversized
            // length is stored as 20971520 and not rejected.
            set
            {
                if (value > CCommandString.FutureDataLength_Max)
                    value = CCommandString.FutureDataLength_Max;
                if (value < CCommandString.FutureDataLength_Min)
                    value = CCommandString.FutureDataLength_Min;
                if (IsValidFutureDataLength(value))
                {
                    _CommandString.FutureDataLength = value;
                    OnPropertyChanged("FutureDataLength");
                }
            }
        }
        public String CmdString
        {
            get { return _CommandString.CmdString; }
            set
            {
                if (IsValidCmdString(value))
                {
                    _CommandString.CmdString = value;
                    OnPropertyChanged("CmdString");
                }
            }
        }
        public CLocationID LocationID
        {
            get { return _LocationID; }
            // Plain assignment with no validation or PropertyChanged event; the object may be
            // shared with the caller.
            set { _LocationID = value; }
        }
        public CRoomLocationID RoomLocationID
        {
            get { return _RoomLocationID; }
            set { _RoomLocationID = value; }
        }
        #endregion ACCESSORS

        #region GENERIC METHODS
        /// <summary>
        /// Resets the scalar fields through their setters, so the change events fire, and resets
        /// the existing location objects in place.
        /// </summary>
        public virtual void SetDefaultValues()
        {
            ID = CCommandString.ID_Default;
            FutureData = new byte[0];
            FutureDataLength = CCommandString.FutureDataLength_Default;
            CmdString = "";
            LocationID.SetDefaultValues();
            RoomLocationID.SetDefaultValues();
        }
        public void SetValues(CCommandString commandstring)
        {
            ID = commandstring.ID;
            // Writes the backing field directly because the FutureData setter would reject the
            // source bytes whenever they are longer than this object's current FutureDataLength;
            // the new array keeps the two objects from sharing one buffer.
            _CommandString.FutureData = new byte[commandstring.FutureData.Length];
            commandstring.FutureData.CopyTo(FutureData, 0);
            FutureDataLength = commandstring.FutureDataLength;
            CmdString = commandstring.CmdString;
            // New location instances are built from the source's objects, so this object never
            // holds the source's location references.
            LocationID = new CLocationID(commandstring.LocationID);
            RoomLocationID = new CRoomLocationID(commandstring.RoomLocationID);
        }
        public override bool Equals(object other)
        {
            // FutureData bytes are not compared, so two records that differ only in those bytes
            // are equal; matching IDs are required, which keeps GetHashCode consistent.
            return (other is CCommandString && (this._CommandString.ID == ((CCommandString)other)._CommandString.ID && this._CommandString.FutureDataLength == ((CCommandString)other)._CommandString.FutureDataLength && this._CommandString.CmdString == ((CCommandString)other)._CommandString.CmdString && this._LocationID.Equals(((CCommandString)other)._LocationID) && this._RoomLocationID.Equals(((CCommandString)other)._RoomLocationID)));
        }
        public override int GetHashCode()
        {
            return this._CommandString.ID.GetHashCode();
        }
        /// <summary>
        /// Returns true only when every field passes its check.
        /// </summary>
        public virtual bool IsValid()
        {
            return (IsValidID(_CommandString.ID) &&
                    IsValidFutureData(_CommandString.FutureData) &&
                    IsValidFutureDataLength(_CommandString.FutureDataLength) &&
                    IsValidCmdString(_CommandString.CmdString));
        }
        /// <summary>
        /// Writes the fields in this order: ID (4 bytes), the nested FutureData payload,
        /// FutureDataLength (4 bytes), the nested CmdString payload, then the nested LocationID and
        /// RoomLocationID payloads. Payload type 96 is the type SetPayloadData checks for. Any
        /// exception returns false, and the payload may then be partly built.
        /// </summary>
        public virtual bool GetPayloadData(out C1Packet.SPayload payload)
        {
            bool retVal = true;

            C1Packet.InitPayload(out payload, 96, 5);

            try
            {
                // FutureData
                C1Packet.SPayload futuredatapayload;
                C1Packet.InitPayload(out futuredatapayload, 9, 1);
                futuredatapayload.Payload = _CommandString.FutureData;
                C1Packet.CalculatePayloadLength(ref futuredatapayload);

                // CmdString
                C1Packet.SPayload cmdstringpayload = C1Packet.CreateStringPayload(_CommandString.CmdString, 0);

                // LocationID
                C1Packet.SPayload locationidpayload;
                _LocationID.GetPayloadData(out locationidpayload);

                // RoomLocationID
                C1Packet.SPayload roomlocationidpayload;
                _RoomLocationID.GetPayloadData(out roomlocationidpayload);

                UInt32 currentPos = 0;

                // The buffer size is two 4-byte integers plus each child's Header.PayloadLength;
                // the position below advances by those same lengths, so each child's PayloadLength
                // must match the length of the array PayloadToByteArray returns.
                UInt32 length = (UInt32)(sizeof(UInt32) + futuredatapayload.Header.PayloadLength + sizeof(UInt32) + cmdstringpayload.Header.PayloadLength + locationidpayload.Header.PayloadLength + roomlocationidpayload.Header.PayloadLength);

                payload.Payload = new byte[length];

                BitConverter.GetBytes(_CommandString.ID).CopyTo(payload.Payload, currentPos);
                currentPos += sizeof(UInt32);

                C1Packet.PayloadToByteArray(futuredatapayload).CopyTo(payload.Payload, currentPos);
                currentPos += futuredatapayload.Header.PayloadLength;

                BitConverter.GetBytes(_CommandString.FutureDataLength).CopyTo(payload.Payload, currentPos);
                currentPos += sizeof(UInt32);

                C1Packet.PayloadToByteArray(cmdstringpayload).CopyTo(payload.Payload, currentPos);
                currentPos += cmdstringpayload.Header.PayloadLength;

                C1Packet.PayloadToByteArray(locationidpayload).CopyTo(payload.Payload, currentPos);
                currentPos += locationidpayload.Header.PayloadLength;

                C1Packet.PayloadToByteArray(roomlocationidpayload).CopyTo(payload.Payload, currentPos);
                currentPos += roomlocationidpayload.Header.PayloadLength;

                // Runs after the body is complete so the outer header records the final byte
                // length.
                C1Packet.CalculatePayloadLength(ref payload);
            }
            catch { retVal = false; }

            return retVal;
        }
        /// <summary>
        /// Accepts only type 96 payloads and reads fields in the order GetPayloadData writes them.
        /// With isCopy set, ID and LocationID keep their current values, but their bytes are still
        /// skipped. With sendNotifications false, per-field events are suppressed and one
        /// CommandString event is raised at the end.
        /// </summary>
        public virtual bool SetPayloadData(C1Packet.SPayload payload, bool isCopy = false, bool sendNotifications = true)
        {
            bool retVal = true;

            if (payload.Header.PayloadType == 96)
            {
                try
                {
                    if (!sendNotifications)
                        this._SendNotification = false; // halt notifications temporarily since we are reloading object


                    UInt32 currentPos = 0;

                    if (!isCopy)
                        ID = BitConverter.ToUInt32(payload.Payload, (int)currentPos);
                    currentPos += sizeof(UInt32);

                    C1Packet.SPayload futuredatapayload = C1Packet.ByteArrayToPayload(payload.Payload, ref currentPos);
                    // FutureDataLength is first set to the array's own length so that the
                    // FutureData setter's length check accepts the array; the stored length read
                    // next then replaces it.
                    FutureDataLength = (UInt32)futuredatapayload.Payload.Length;
                    FutureData = futuredatapayload.Payload;

                    FutureDataLength = BitConverter.ToUInt32(payload.Payload, (int)currentPos);
                    currentPos += sizeof(UInt32);

                    C1Packet.SPayload cmdstringpayload = C1Packet.ByteArrayToPayload(payload.Payload, ref currentPos);
                    // Decoded as UTF-8; text longer than 2000 characters is rejected by the
                    // setter, and the previous CmdString is kept.
                    CmdString = Encoding.UTF8.GetString(cmdstringpayload.Payload);

                    C1Packet.SPayload locationidpayload = C1Packet.ByteArrayToPayload(payload.Payload, ref currentPos);
                    if (!isCopy)
                        LocationID.SetPayloadData(locationidpayload, isCopy, sendNotifications);

                    C1Packet.SPayload roomlocationidpayload = C1Packet.ByteArrayToPayload(payload.Payload, ref currentPos);
                    // RoomLocationID is loaded even when isCopy is set; the flag is passed down
                    // for the child to handle.
                    RoomLocationID.SetPayloadData(roomlocationidpayload, isCopy, sendNotifications);

                    if (!sendNotifications)
                    {
                        this._SendNotification = true; // resume ntoifications since reload is complete
                        OnPropertyChanged("CommandString");
                    }

                }
                catch { if (!sendNotifications) { this._SendNotification = true; } retVal = false; }
            }
            else
                retVal = false;

            return retVal;
        }
        /// <summary>
        /// Appends a node naming this object (its ID and the CommandString type) to a copy of the
        /// parent chain, so the caller's array is not changed. For example, 2 parent nodes give a
        /// 3-node chain with Count 3. Count is cast to byte, so a 256-node chain would store 0. If
        /// addNode is false, nothing changes.
        /// </summary>
        public virtual void SetLocationNodes(CIDNode[] nodes, bool addNode = true)
        {
            if (addNode)
            {
                CIDNode node = new CIDNode();
                node.ObjectID = ID;
                node.Type = CRmrCommon.enumObject.CommandString;

                CIDNode[] newnodes = new CIDNode[nodes.Length + 1];
                for (int idx = 0; idx < nodes.Length; idx++)
                    newnodes[idx] = nodes[idx];
                newnodes[newnodes.Length - 1] = node;

                LocationID.VersionNumber = 1;
                LocationID.Count = (byte)newnodes.Length;
                LocationID.IDNode = newnodes;

                // get size
                C1Packet.SPayload childLocationIDpayload;
                // The LocationID is serialized only after Count and IDNode are updated, so
                // TotalSize reflects the new chain.
                LocationID.GetPayloadData(out childLocationIDpayload);
                LocationID.TotalSize = childLocationIDpayload.Header.PayloadLength;
            }
        }
        /// <summary>
        /// This object matches when its own chain is a prefix of the requested one. For example, if
        /// this chain has 2 nodes, a 2-node request with the same nodes returns this, and a 3-node
        /// request goes to GetLocalObjectFromChild, which here returns null. A longer own chain or
        /// any node mismatch returns null. A self Count of 0 matches every request.
        /// </summary>
        public virtual object GetLocalObject(CLocationID locationid)
        {
            object retVal = null;
            CLocationID selfLocationID = LocationID;

            // check if this object is higher in the list than the child
            if (selfLocationID.Count <= locationid.Count)
            {
                // check all nodes in selfLocationID to ensure node match at each location in the chain
                bool isholder = true;
                for (UInt16 idx = 0; idx < selfLocationID.Count; idx++)
                {
                    // Reads locationid.IDNode up to this object's Count, which the Count check
                    // above keeps within the request's Count.
                    if (!selfLocationID.IDNode[idx].Equals(locationid.IDNode[idx]))  // mismatch, not holder
                    {
                        isholder = false;
                        break;
                    }
                }

                if (isholder)
                {
                    if (locationid.Count > selfLocationID.Count)
                    {
                        // ask child to get
                        retVal = GetLocalObjectFromChild(locationid);
                    }
                    else // ==
                    {
                        retVal = this; // this is the object being requested
                    }
                }
            }

            return retVal;
        }
        public virtual bool SetLocalObject(CLocationID locationid, object obj)
        {
            bool retVal = false;
            CLocationID selfLocationID = LocationID;

            // check if this object is higher in the list than the child
            if (selfLocationID.Count <= locationid.Count)
            {
                // check all nodes in selfLocationID to ensure node match at each location in the chain
                bool isholder = true;
                for (UInt16 idx = 0; idx < selfLocationID.Count; idx++)
                {
                    if (!selfLocationID.IDNode[idx].Equals(locationid.IDNode[idx]))  // mismatch, not holder
                    {
                        isholder = false;
                        break;
                    }
                }

                if (isholder)
                {
                    if (locationid.Count > selfLocationID.Count)
                    {
                        // ask child to set
                        retVal = SetLocalObjectToChild(locationid, obj);
                    }
                    else // ==
                    {
                        // Only another CCommandString can be copied in; any other type leaves
                        // retVal false.
                        if (obj is CCommandString)
                        {
                            SetValues((CCommandString)obj);
                            retVal = true;
                        }
                    }
                }
            }

            return retVal;
        }
        /// <summary>
        /// GetLocalObject can only return this object or null here, so reading this object's own
        /// fields answers the request. An unknown property ID returns null.
        /// </summary>
        public virtual object GetValue(CLocationID locationid, UInt32 propertyid)
        {
            object retval = null;

            object obj = GetLocalObject(locationid);
            if (obj != null && obj is CCommandString)
            {
                switch(propertyid)
                {
                    case 154:   // getting ID
                        retval = ID;
                        break;
                    case 203:   // getting FutureData
                        retval = FutureData;
                        break;
                    case 204:   // getting FutureDataLength
                        retval = FutureDataLength;
                        break;
                    case 65814: // getting CmdString
                        retval = CmdString;
                        break;
                }
            }

            return retval;
        }
        /// <summary>
        /// Returns true whenever the location matches, even if the property ID matches no case or
        /// the setter rejects the value. FutureData must be passed as a byte array for the cast to
        /// succeed.
        /// </summary>
        public virtual bool SetValue(CLocationID locationid, UInt32 propertyid, object value)
        {
            bool retVal = false;

            object obj = GetLocalObject(locationid);
            if (obj != null && obj is CCommandString)
            {
                switch (propertyid)
                {
                    case 154:   // setting ID
                        ID = Convert.ToUInt32(value);
                        break;
                    case 203:   // setting FutureData
                        FutureData = (byte[])value;
                        break;
                    case 204:   // setting FutureDataLength
                        FutureDataLength = Convert.ToUInt32(value);
                        break;
                    case 65814: // setting CmdString
                        CmdString = Convert.ToString(value);
                        break;
                }

                retVal = true;
            }

            return retVal;
        }
        #endregion GENERIC METHODS

        #region HELPER METHODS
        /// <summary>
        /// With an increment of 1 and bounds covering the whole UInt32 range, every ID passes.
        /// </summary>
        protected bool IsValidID(UInt32 id)
        {
            bool retVal = true;
            if (id < CCommandString.ID_Min || id > CCommandString.ID_Max)
                retVal = false;
            else if ((id % CCommandString.ID_Increment) != 0) // not an increment error
            {
                if (id != CCommandString.ID_Max) // allow roll over exception on max
                    retVal = false;
            }
            return retVal;
        }
        /// <summary>
        /// The array may be shorter than FutureDataLength but never longer, and never longer than
        /// 20971520 bytes.
        /// </summary>
        protected bool IsValidFutureData(byte[] futuredata)
        {
            bool retVal = true;
            if (futuredata.Length > _CommandString.FutureDataLength || futuredata.Length > CCommandString.FutureData_Max)
                retVal = false;
            return retVal;
        }
        protected bool IsValidFutureDataLength(UInt32 futuredatalength)
        {
            bool retVal = true;
            if (futuredatalength < CCommandString.FutureDataLength_Min || futuredatalength > CCommandString.FutureDataLength_Max)
                retVal = false;
            else if ((futuredatalength % CCommandString.FutureDataLength_Increment) != 0) // not an increment error
            {
                if (futuredatalength != CCommandString.FutureDataLength_Max) // allow roll over exception on max
                    retVal = false;
            }
            return retVal;
        }
        protected bool IsValidCmdString(String cmdstring)
        {
            bool retVal = true;
            // Null is rejected, so CmdString always stays non-null once set.
            if (cmdstring == null || cmdstring.Length < CCommandString.CmdString_Min || cmdstring.Length > CCommandString.CmdString_Max)
                retVal = false;
            return retVal;
        }
        public bool LocationIDEquals(CLocationID other)
        {
            return this._LocationID.Equals(other);
        }
        public bool RoomLocationIDEquals(CRoomLocationID other)
        {
            return this._RoomLocationID.Equals(other);
        }
        /// <summary>
        /// Overridable hook used when the requested chain is longer than this object's own; this
        /// class returns null.
        /// </summary>
        protected virtual object GetLocalObjectFromChild(CLocationID locationid)
        {
            return null; // CommandStrings have no child objects to descend into
        }
        /// <summary>
        /// The set counterpart of GetLocalObjectFromChild; returning false makes SetLocalObject
        /// report failure for deeper chains.
        /// </summary>
        protected virtual bool SetLocalObjectToChild(CLocationID locationid, object obj)
        {
            return false; // CommandStrings have no child objects to descend into
        }
        #endregion HELPER METHODS

        #region DEBUG_INOTIFYPROPERTYCHANGED_MEMBERS
        public virtual event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Raises the event only when a handler is attached and notifications are not suspended by
        /// SetPayloadData.
        /// </summary>
        protected virtual void OnPropertyChanged(string name)
        {
            if (PropertyChanged != null && this._SendNotification)
                PropertyChanged(this, new PropertyChangedEventArgs(name));
        }
        #endregion DEBUG_INOTIFYPROPERTYCHANGED_MEMBERS
    }
}
