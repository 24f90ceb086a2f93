/*
 * Keeps the state of one room (a name, a 32-bit ID, a 32-bit current-state value, a fixed table of
 * 50 resource-type values and a variable-length array of CPartitionState children) and converts it
 * to and from a binary C1Packet payload and an XML element. Every constructor first runs
 * SetDefaultValues, then may fill the object from another instance, a payload or raw bytes.
 * GetPayloadData and SetPayloadData walk the fields in the same order, and ToXml and FromXml
 * mirror each other, keeping unrecognised XML attributes and elements so they can be written back.
 * Bulk loads share the _SendNotification flag to silence per-field PropertyChanged events and
 * raise one "RoomState" event at the end.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Xml.Linq;

namespace RmrProtocol_V10
{
    // Note that some sizes haven't been tested
    // Note IsValid checks validity for only combinations of state

    /// <summary>
    /// Defines a room within a panel.
    /// A room is a group of logically related resources that need to be turned on in order for the resources to be used
    /// (e.g., a room for a rear projection television would contain: projector, external component switcher, respective system components, and VCR) 
    /// </summary>
    public class CRoomState : IRRoomRObj, INotifyPropertyChanged
    {
        #region Structs

        /// <summary>
        /// Status of a Room
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Auto)]
        private struct SRoomState
        {
            /// <summary>
            /// Only the Name setter writes this field after construction, and it rejects null and
            /// strings longer than Name_Max (256) characters, so the stored name is never null.
            /// </summary>
            public String Name;
            public UInt32 ID;
            public UInt32 CurrentState;
            /// <summary>
            /// After construction this always refers to an array of ResourceTypes_ArrayCount (50)
            /// entries; the setter, SetDefaultValues and the payload, XML and copy code all rely on
            /// indexes 0 to 49 being present.
            /// </summary>
            public UInt32[] ResourceTypes;
        }

        #endregion

        #region Members

        /// <summary>
        /// Root state for Room
        /// </summary>
        private SRoomState _RoomState;

        /// <summary>
        /// Whether to send notification when properties are changed
        /// </summary>
        private Boolean _SendNotification = true;

        /// <summary>
        /// Partition state array
        /// </summary>
        private CPartitionState[] _PartitionState;
        /// <summary>
        /// Number of partitions written to the payload and the XML ahead of the partition data; the
        /// PartitionState setter and SetPayloadData keep it equal to _PartitionState.Length, and
        /// GetPayloadData and ToXml rely on that.
        /// </summary>
        private UInt32 _PartitionStateCount;

        /// <summary>
        /// Handles unexpected nodes found in XML
        /// </summary>
        protected List<XElement> _UnknownNodes = new List<XElement>();

        /// <summary>
        /// Handles unexpected attributes found in XML
        /// </summary>
        protected List<XAttribute> _UnknownAttributes = new List<XAttribute>();

        #endregion

        #region Constructor(s)

        /// <summary>
        /// Constructs room state using values set in push button designer
        /// </summary>
        public CRoomState()
        {
            // _RoomState.RoomState does not need to be created here as it is a struct

            this._RoomState.Name = String.Empty;

            // Check for arrays and allocate memory here
            this._RoomState.ResourceTypes = new UInt32[UInt32.Parse("50")];
            // A new room starts with no partitions; the array has length zero rather than being
            // null, so the Length reads in Equals, GetPayloadData and SetValues work on a fresh
            // object.
            this._PartitionStateCount = UInt32.Parse("0");
            this._PartitionState = new CPartitionState[_PartitionStateCount];

            // SetDefaultValues is virtual, so a derived override runs here before the derived
            // constructor's own body; the base version reallocates ResourceTypes and
            // PartitionState, replacing the arrays made just above, and its property setters raise
            // no event because no handler can be attached yet.
            this.SetDefaultValues();
        }

        /// <summary>
        /// Constructs room state using given state
        /// </summary>
        public CRoomState(CRoomState roomstate)
            : this()
        {
            // Copies the given room's fields over the defaults, with a new CPartitionState built
            // from each source partition, so the two rooms share no partition objects and no
            // resource array.
            SetValues(roomstate);
        }

        /// <summary>
        /// Constructs room state using serialized data contained in payload
        /// </summary>
        public CRoomState(C1Packet.SPayload payload)
            : this()
        {
            // The Boolean result of SetPayloadData is not kept: a payload of the wrong type leaves
            // the defaults in place, and a parse that fails partway leaves the fields read before
            // the failure with their new values.
            SetPayloadData(payload);
        }

        /// <summary>
        /// Constructs room state using serialized data contained in byte array
        /// </summary>
        public CRoomState(Byte[] data)
            : this()
        {
            // The byte array is decoded from offset 0 into one payload, which is then handed to
            // SetPayloadData, so this constructor behaves like the payload constructor above.
            UInt32 index = 0;

            C1Packet.SPayload pData = C1Packet.ByteArrayToPayload(data, ref index);
            SetPayloadData(pData);
        }

        /// <summary>
        /// Destructor
        /// </summary>
        ~CRoomState()
        {
            // nothing to release so far
        }

        #endregion

        #region Properties

        /// <summary>
        /// Properties for RoomState
        /// </summary>
        public String Name
        {
            get { return _RoomState.Name; }
            set
            {
                String StateName = value;

                // An invalid name (null, or longer than Name_Max characters) is dropped without an
                // exception or event and the previous name stays. Example: assigning a
                // 300-character string leaves Name unchanged.
                if (IsValidName(StateName))
                {
                    _RoomState.Name = StateName;
                    OnPropertyChanged("Name");
                }
            }
        }
        /// <summary>
        /// ID accepts any UInt32: with ID_Min 0, ID_Max UInt32.MaxValue and ID_Increment 1,
        /// IsValidID returns true for every value, so each assignment stores the value and raises
        /// an "ID" event.
        /// </summary>
        public UInt32 ID
        {
            get { return _RoomState.ID; }
            set
            {
                UInt32 Stateid = value;

                if (Stateid > UInt32.MaxValue) Stateid = UInt32.MaxValue;
                if (Stateid < UInt32.MinValue) Stateid = UInt32.MinValue;

                if (IsValidID(Stateid))
                {
                    _RoomState.ID = Stateid;
                    OnPropertyChanged("ID");
                }
            }
        }
        /// <summary>
        /// CurrentState has the same bounds and increment as ID, so every UInt32 value is stored
        /// and reported through a "CurrentState" event.
        /// </summary>
        public UInt32 CurrentState
        {
            get { return _RoomState.CurrentState; }
            set
            {
                UInt32 Statecurrentstate = value;

                if (Statecurrentstate > UInt32.MaxValue) Statecurrentstate = UInt32.MaxValue;
                if (Statecurrentstate < UInt32.MinValue) Statecurrentstate = UInt32.MinValue;

                if (IsValidCurrentState(Statecurrentstate))
                {
                    _RoomState.CurrentState = Statecurrentstate;
                    OnPropertyChanged("CurrentState");
                }
            }
        }

        /// <summary>
        /// Properties for ResourceTypes
        /// </summary>
        public UInt32[] ResourceTypes
        {
            // The getter returns the stored array itself, not a copy; element writes such as
            // ResourceTypes[3] = 7, used by SetDefaultValues, SetValues, SetPayloadData and
            // FromXml, change the room directly, without IsValidResourceTypes and without a
            // PropertyChanged event.
            get { return _RoomState.ResourceTypes; }
            set
            {
                UInt32[] valueArray = value;

                // Every element is checked before anything is stored, so an out-of-range value
                // leaves the old array in place; the exception names the first bad slot, e.g.
                // value[4] when element 4 is 51, since only 0 to 50 pass.
                for (Int32 n = 0; n < valueArray.Length; n++)
                {
                    if (!IsValidResourceTypes(valueArray[n]))
                        throw new ArgumentOutOfRangeException(String.Format("value[{0}]", n), "value is out of range");
                }

                // A fresh 50-entry array is allocated and the input copied to its start, so the
                // caller's array is not kept by reference and a shorter input leaves the remaining
                // slots at zero. Example: a 3-element input gives entries 0 to 2 from the input
                // and 3 to 49 equal to 0.
                _RoomState.ResourceTypes = new UInt32[CRoomState.ResourceTypes_ArrayCount];
                valueArray.CopyTo(_RoomState.ResourceTypes, 0);
            }
        }

        /// <summary>
        /// Methods for ResourceTypes by index; knows about bounds
        /// </summary>
        public UInt32 GetResourceTypes(Int32 index)
        {
            // Valid indexes are 0 to 49 (ResourceTypes_ArrayCount); any other index throws instead
            // of returning a value.
            if ((index < 0) || (index >= CRoomState.ResourceTypes_ArrayCount))
                throw new ArgumentOutOfRangeException("index", "index is out of range");

            return _RoomState.ResourceTypes[index];
        }
        /// <summary>
        /// Unlike writes through the ResourceTypes array, this checks both the index and the value
        /// (0 to 50) and reports rejection through its result instead of throwing. Example:
        /// SetResourceTypes(3, 51) returns false and leaves entry 3 as it was; SetResourceTypes(50,
        /// 1) returns false because index 50 is past the end. No PropertyChanged event is raised
        /// either way.
        /// </summary>
        public Boolean SetResourceTypes(Int32 index, UInt32 resourcetypes)
        {
            Boolean IsValid = false;

            if (index >= 0 && index < CRoomState.ResourceTypes_ArrayCount)
            {
                if (IsValidResourceTypes(resourcetypes))
                {
                    _RoomState.ResourceTypes[index] = resourcetypes;
                    IsValid = true;
                }
            }

            return IsValid;
        }

        /// <summary>
        /// Properties for PartitionState
        /// </summary>
        public CPartitionState[] PartitionState
        {
            get { return _PartitionState; }
            set
            {
                // The caller's array is stored by reference and its Length copied into
                // _PartitionStateCount, which keeps the count that GetPayloadData and ToXml write
                // in step with the array.
                _PartitionState = value;
                _PartitionStateCount = (UInt32)value.Length;
            }
        }

        #endregion

        #region StateRange Constants

        /// <summary>
        /// Static class for retrieving Name min/max/default values and size
        /// </summary>
        public static UInt32 Name_Max
        {
            // Name_Max and Name_Min bound the name's length in characters, not a numeric value;
            // IsValidName compares name.Length against them.
            get { return UInt32.Parse("256"); }
        }
        public static UInt32 Name_Min
        {
            get { return UInt32.Parse("0"); }
        }
        public static String Name_Default
        {
            get { return "1"; }
        }
        public static UInt32 Name_Increment
        {
            get { return UInt32.Parse("1"); }
        }
        public static Byte Name_Precision
        {
            get { return Byte.Parse("1"); }
        }
        public static Boolean Name_ReadOnly
        {
            get { return false; }
        }
        public static UInt32 Name_ArrayCount
        {
            get { return UInt32.Parse("0"); }
        }
        public static String Name_Description
        {
            get { return "Name is the user defined name that will be given to an object."; }
        }
        public static UInt32 Name_PropertyID
        {
            get { return UInt32.Parse("0"); }
        }

        /// <summary>
        /// Static class for retrieving ID min/max/default values and size
        /// </summary>
        public static UInt32 ID_Max
        {
            // ID_Max and ID_Min span the whole UInt32 range, so the range test in IsValidID never
            // rejects an ID.
            get { return UInt32.Parse("4294967295"); }
        }
        public static UInt32 ID_Min
        {
            get { return UInt32.Parse("0"); }
        }
        public static UInt32 ID_Default
        {
            get { return UInt32.Parse("0"); }
        }
        public static UInt32 ID_Increment
        {
            get { return UInt32.Parse("1"); }
        }
        public static Byte ID_Precision
        {
            get { return Byte.Parse("1"); }
        }
        public static Boolean ID_ReadOnly
        {
            get { return false; }
        }
        public static UInt32 ID_ArrayCount
        {
            get { return UInt32.Parse("0"); }
        }
        public static String ID_Description
        {
            get { return "ID is a value that will uniquely identify an object."; }
        }
        public static UInt32 ID_PropertyID
        {
            get { return UInt32.Parse("154"); }
        }

        /// <summary>
        /// Static class for retrieving CurrentState min/max/default values and size
        /// </summary>
        public static UInt32 CurrentState_Max
        {
            get { return UInt32.Parse("4294967295"); }
        }
        public static UInt32 CurrentState_Min
        {
            get { return UInt32.Parse("0"); }
        }
        public static UInt32 CurrentState_Default
        {
            get { return UInt32.Parse("0"); }
        }
        public static UInt32 CurrentState_Increment
        {
            get { return UInt32.Parse("1"); }
        }
        public static Byte CurrentState_Precision
        {
            get { return Byte.Parse("1"); }
        }
        public static Boolean CurrentState_ReadOnly
        {
            get { return false; }
        }
        public static UInt32 CurrentState_ArrayCount
        {
            get { return UInt32.Parse("0"); }
        }
        public static String CurrentState_Description
        {
            get { return "CurrentState is an enumerated value describing the state of an object."; }
        }
        public static UInt32 CurrentState_PropertyID
        {
            get { return UInt32.Parse("200"); }
        }

        /// <summary>
        /// Static class for retrieving ResourceTypes min/max/default values and size
        /// </summary>
        public static UInt32 ResourceTypes_Max
        {
            // ResourceTypes_Max and ResourceTypes_Min bound each element's value (0 to 50); the
            // array length comes separately from ResourceTypes_ArrayCount, which is also 50.
            get { return UInt32.Parse("50"); }
        }
        public static UInt32 ResourceTypes_Min
        {
            get { return UInt32.Parse("0"); }
        }
        public static UInt32 ResourceTypes_Default
        {
            get { return UInt32.Parse("0"); }
        }
        public static UInt32 ResourceTypes_Increment
        {
            get { return UInt32.Parse("1"); }
        }
        public static Byte ResourceTypes_Precision
        {
            get { return Byte.Parse("1"); }
        }
        public static Boolean ResourceTypes_ReadOnly
        {
            get { return false; }
        }
        public static UInt32 ResourceTypes_ArrayCount
        {
            // Length of the ResourceTypes array; the unrolled code in this class writes and reads
            // exactly indexes 0 to 49, so this number and those element lists have to stay in
            // agreement.
            get { return UInt32.Parse("50"); }
        }
        public static String ResourceTypes_Description
        {
            get { return "This is a array of EDataType values describing the types of resources in the room"; }
        }
        public static UInt32 ResourceTypes_PropertyID
        {
            get { return UInt32.Parse("65971"); }
        }

        #endregion

        /// <summary>
        /// Set all values to their default value
        /// </summary>
        public virtual void SetDefaultValues()
        {
            // set all base value(s) to their default values
            Name = "";
            // Name, ID and CurrentState go through their setters, so they are validated and raise
            // change events when a handler is attached; during construction no handler exists yet.
            ID = UInt32.Parse("0");
            CurrentState = UInt32.Parse("0");

            // Check for arrays and allocate memory here
            _RoomState.ResourceTypes = new UInt32[CRoomState.ResourceTypes_ArrayCount];

            // Note that version bumping can mess this up
            // In that case, SetDefaultVluaes will need to be hand defined
            ResourceTypes[0] = UInt32.Parse("0");
            ResourceTypes[1] = UInt32.Parse("0");
            ResourceTypes[2] = UInt32.Parse("0");
            ResourceTypes[3] = UInt32.Parse("0");
            ResourceTypes[4] = UInt32.Parse("0");
            ResourceTypes[5] = UInt32.Parse("0");
            ResourceTypes[6] = UInt32.Parse("0");
            ResourceTypes[7] = UInt32.Parse("0");
            ResourceTypes[8] = UInt32.Parse("0");
            ResourceTypes[9] = UInt32.Parse("0");
            ResourceTypes[10] = UInt32.Parse("0");
            ResourceTypes[11] = UInt32.Parse("0");
            ResourceTypes[12] = UInt32.Parse("0");
            ResourceTypes[13] = UInt32.Parse("0");
            ResourceTypes[14] = UInt32.Parse("0");
            ResourceTypes[15] = UInt32.Parse("0");
            ResourceTypes[16] = UInt32.Parse("0");
            ResourceTypes[17] = UInt32.Parse("0");
            ResourceTypes[18] = UInt32.Parse("0");
            ResourceTypes[19] = UInt32.Parse("0");
            ResourceTypes[20] = UInt32.Parse("0");
            ResourceTypes[21] = UInt32.Parse("0");
            ResourceTypes[22] = UInt32.Parse("0");
            ResourceTypes[23] = UInt32.Parse("0");
            ResourceTypes[24] = UInt32.Parse("0");
            ResourceTypes[25] = UInt32.Parse("0");
            ResourceTypes[26] = UInt32.Parse("0");
            ResourceTypes[27] = UInt32.Parse("0");
            ResourceTypes[28] = UInt32.Parse("0");
            ResourceTypes[29] = UInt32.Parse("0");
            ResourceTypes[30] = UInt32.Parse("0");
            ResourceTypes[31] = UInt32.Parse("0");
            ResourceTypes[32] = UInt32.Parse("0");
            ResourceTypes[33] = UInt32.Parse("0");
            ResourceTypes[34] = UInt32.Parse("0");
            ResourceTypes[35] = UInt32.Parse("0");
            ResourceTypes[36] = UInt32.Parse("0");
            ResourceTypes[37] = UInt32.Parse("0");
            ResourceTypes[38] = UInt32.Parse("0");
            ResourceTypes[39] = UInt32.Parse("0");
            ResourceTypes[40] = UInt32.Parse("0");
            ResourceTypes[41] = UInt32.Parse("0");
            ResourceTypes[42] = UInt32.Parse("0");
            ResourceTypes[43] = UInt32.Parse("0");
            ResourceTypes[44] = UInt32.Parse("0");
            ResourceTypes[45] = UInt32.Parse("0");
            ResourceTypes[46] = UInt32.Parse("0");
            ResourceTypes[47] = UInt32.Parse("0");
            ResourceTypes[48] = UInt32.Parse("0");
            ResourceTypes[49] = UInt32.Parse("0");

            // PartitionState - only allocate for initial count
            _PartitionStateCount = UInt32.Parse("0");
            // Assigning through the PartitionState property also resets _PartitionStateCount from
            // the array length, here zero.
            this.PartitionState = new CPartitionState[_PartitionStateCount];
            // With an initial count of zero this loop does nothing; with a larger count each slot
            // would get a new CPartitionState whose ID equals its position, e.g. IDs 0, 1 and 2
            // for three partitions.
            for (int n = 0; n < _PartitionState.Length; n++)
            {
                PartitionState[n] = new CPartitionState();
                PartitionState[n].ID = (UInt32)n;
            }
        }

        /// <summary>
        /// Sets all values from a room state
        /// </summary>
        public void SetValues(CRoomState roomstate)
        {
            // set all base value(s) using corresponding properties
            this.Name = roomstate.Name;
            // The copy goes through the setters, so each value is validated and raises its own
            // change event when a handler is attached.
            this.ID = roomstate.ID;
            this.CurrentState = roomstate.CurrentState;

            // Note that version bumping can mess this up
            // In this case, SetValues will need to be hand defined
            this.ResourceTypes[0] = roomstate.ResourceTypes[0];
            // Element values are copied into this room's own array rather than sharing the source
            // array, and these writes skip per-value validation; both arrays hold 50 entries, so
            // indexes 0 to 49 always exist.
            this.ResourceTypes[1] = roomstate.ResourceTypes[1];
            this.ResourceTypes[2] = roomstate.ResourceTypes[2];
            this.ResourceTypes[3] = roomstate.ResourceTypes[3];
            this.ResourceTypes[4] = roomstate.ResourceTypes[4];
            this.ResourceTypes[5] = roomstate.ResourceTypes[5];
            this.ResourceTypes[6] = roomstate.ResourceTypes[6];
            this.ResourceTypes[7] = roomstate.ResourceTypes[7];
            this.ResourceTypes[8] = roomstate.ResourceTypes[8];
            this.ResourceTypes[9] = roomstate.ResourceTypes[9];
            this.ResourceTypes[10] = roomstate.ResourceTypes[10];
            this.ResourceTypes[11] = roomstate.ResourceTypes[11];
            this.ResourceTypes[12] = roomstate.ResourceTypes[12];
            this.ResourceTypes[13] = roomstate.ResourceTypes[13];
            this.ResourceTypes[14] = roomstate.ResourceTypes[14];
            this.ResourceTypes[15] = roomstate.ResourceTypes[15];
            this.ResourceTypes[16] = roomstate.ResourceTypes[16];
            this.ResourceTypes[17] = roomstate.ResourceTypes[17];
            this.ResourceTypes[18] = roomstate.ResourceTypes[18];
            this.ResourceTypes[19] = roomstate.ResourceTypes[19];
            this.ResourceTypes[20] = roomstate.ResourceTypes[20];
            this.ResourceTypes[21] = roomstate.ResourceTypes[21];
            this.ResourceTypes[22] = roomstate.ResourceTypes[22];
            this.ResourceTypes[23] = roomstate.ResourceTypes[23];
            this.ResourceTypes[24] = roomstate.ResourceTypes[24];
            this.ResourceTypes[25] = roomstate.ResourceTypes[25];
            this.ResourceTypes[26] = roomstate.ResourceTypes[26];
            this.ResourceTypes[27] = roomstate.ResourceTypes[27];
            this.ResourceTypes[28] = roomstate.ResourceTypes[28];
            this.ResourceTypes[29] = roomstate.ResourceTypes[29];
            this.ResourceTypes[30] = roomstate.ResourceTypes[30];
            this.ResourceTypes[31] = roomstate.ResourceTypes[31];
            this.ResourceTypes[32] = roomstate.ResourceTypes[32];
            this.ResourceTypes[33] = roomstate.ResourceTypes[33];
            this.ResourceTypes[34] = roomstate.ResourceTypes[34];
            this.ResourceTypes[35] = roomstate.ResourceTypes[35];
            this.ResourceTypes[36] = roomstate.ResourceTypes[36];
            this.ResourceTypes[37] = roomstate.ResourceTypes[37];
            this.ResourceTypes[38] = roomstate.ResourceTypes[38];
            this.ResourceTypes[39] = roomstate.ResourceTypes[39];
            this.ResourceTypes[40] = roomstate.ResourceTypes[40];
            this.ResourceTypes[41] = roomstate.ResourceTypes[41];
            this.ResourceTypes[42] = roomstate.ResourceTypes[42];
            this.ResourceTypes[43] = roomstate.ResourceTypes[43];
            this.ResourceTypes[44] = roomstate.ResourceTypes[44];
            this.ResourceTypes[45] = roomstate.ResourceTypes[45];
            this.ResourceTypes[46] = roomstate.ResourceTypes[46];
            this.ResourceTypes[47] = roomstate.ResourceTypes[47];
            this.ResourceTypes[48] = roomstate.ResourceTypes[48];
            this.ResourceTypes[49] = roomstate.ResourceTypes[49];

            // May not technically need to do this for pointer classes - maybe mess with in the future
            this.PartitionState = new CPartitionState[roomstate.PartitionState.Length];
            for (int n = 0; n < PartitionState.Length; n++)
            {
                // Each partition is rebuilt with the CPartitionState copy constructor into a new
                // array sized to the source, and the PartitionState setter has already updated
                // _PartitionStateCount; an empty source gives an empty array.
                this.PartitionState[n] = new CPartitionState(roomstate.PartitionState[n]);
            }
    }

        /// <summary>
        /// Determines whether the specified Object is equal to the current Object
        /// </summary>
        public override Boolean Equals(object other)
        {
            Boolean IsEqual = false;

            // Any object that is not a CRoomState, including null, compares unequal; the type test
            // comes first so the casts below cannot fail.
            if (other is CRoomState)
            {
                // All fields take part: the name by string value, ID, CurrentState, each of the 50
                // resource types and then the partitions by position through PartitionStateEquals.
                // The && chain stops at the first difference, so partitions are compared only when
                // every scalar field matches.
                if ((this._RoomState.Name == ((CRoomState)other)._RoomState.Name) &&
                    (this._RoomState.ID == ((CRoomState)other)._RoomState.ID) &&
                    (this._RoomState.CurrentState == ((CRoomState)other)._RoomState.CurrentState) &&
                    (this._RoomState.ResourceTypes[0] == ((CRoomState)other)._RoomState.ResourceTypes[0]) && 
                    (this._RoomState.ResourceTypes[1] == ((CRoomState)other)._RoomState.ResourceTypes[1]) && 
                    (this._RoomState.ResourceTypes[2] == ((CRoomState)other)._RoomState.ResourceTypes[2]) && 
                    (this._RoomState.ResourceTypes[3] == ((CRoomState)other)._RoomState.ResourceTypes[3]) && 
                    (this._RoomState.ResourceTypes[4] == ((CRoomState)other)._RoomState.ResourceTypes[4]) && 
                    (this._RoomState.ResourceTypes[5] == ((CRoomState)other)._RoomState.ResourceTypes[5]) && 
                    (this._RoomState.ResourceTypes[6] == ((CRoomState)other)._RoomState.ResourceTypes[6]) && 
                    (this._RoomState.ResourceTypes[7] == ((CRoomState)other)._RoomState.ResourceTypes[7]) && 
                    (this._RoomState.ResourceTypes[8] == ((CRoomState)other)._RoomState.ResourceTypes[8]) && 
                    (this._RoomState.ResourceTypes[9] == ((CRoomState)other)._RoomState.ResourceTypes[9]) && 
                    (this._RoomState.ResourceTypes[10] == ((CRoomState)other)._RoomState.ResourceTypes[10]) && 
                    (this._RoomState.ResourceTypes[11] == ((CRoomState)other)._RoomState.ResourceTypes[11]) && 
                    (this._RoomState.ResourceTypes[12] == ((CRoomState)other)._RoomState.ResourceTypes[12]) && 
                    (this._RoomState.ResourceTypes[13] == ((CRoomState)other)._RoomState.ResourceTypes[13]) && 
                    (this._RoomState.ResourceTypes[14] == ((CRoomState)other)._RoomState.ResourceTypes[14]) && 
                    (this._RoomState.ResourceTypes[15] == ((CRoomState)other)._RoomState.ResourceTypes[15]) && 
                    (this._RoomState.ResourceTypes[16] == ((CRoomState)other)._RoomState.ResourceTypes[16]) && 
                    (this._RoomState.ResourceTypes[17] == ((CRoomState)other)._RoomState.ResourceTypes[17]) && 
                    (this._RoomState.ResourceTypes[18] == ((CRoomState)other)._RoomState.ResourceTypes[18]) && 
                    (this._RoomState.ResourceTypes[19] == ((CRoomState)other)._RoomState.ResourceTypes[19]) && 
                    (this._RoomState.ResourceTypes[20] == ((CRoomState)other)._RoomState.ResourceTypes[20]) && 
                    (this._RoomState.ResourceTypes[21] == ((CRoomState)other)._RoomState.ResourceTypes[21]) && 
                    (this._RoomState.ResourceTypes[22] == ((CRoomState)other)._RoomState.ResourceTypes[22]) && 
                    (this._RoomState.ResourceTypes[23] == ((CRoomState)other)._RoomState.ResourceTypes[23]) && 
                    (this._RoomState.ResourceTypes[24] == ((CRoomState)other)._RoomState.ResourceTypes[24]) && 
                    (this._RoomState.ResourceTypes[25] == ((CRoomState)other)._RoomState.ResourceTypes[25]) && 
                    (this._RoomState.ResourceTypes[26] == ((CRoomState)other)._RoomState.ResourceTypes[26]) && 
                    (this._RoomState.ResourceTypes[27] == ((CRoomState)other)._RoomState.ResourceTypes[27]) && 
                    (this._RoomState.ResourceTypes[28] == ((CRoomState)other)._RoomState.ResourceTypes[28]) && 
                    (this._RoomState.ResourceTypes[29] == ((CRoomState)other)._RoomState.ResourceTypes[29]) && 
                    (this._RoomState.ResourceTypes[30] == ((CRoomState)other)._RoomState.ResourceTypes[30]) && 
                    (this._RoomState.ResourceTypes[31] == ((CRoomState)other)._RoomState.ResourceTypes[31]) && 
                    (this._RoomState.ResourceTypes[32] == ((CRoomState)other)._RoomState.ResourceTypes[32]) && 
                    (this._RoomState.ResourceTypes[33] == ((CRoomState)other)._RoomState.ResourceTypes[33]) && 
                    (this._RoomState.ResourceTypes[34] == ((CRoomState)other)._RoomState.ResourceTypes[34]) && 
                    (this._RoomState.ResourceTypes[35] == ((CRoomState)other)._RoomState.ResourceTypes[35]) && 
                    (this._RoomState.ResourceTypes[36] == ((CRoomState)other)._RoomState.ResourceTypes[36]) && 
                    (this._RoomState.ResourceTypes[37] == ((CRoomState)other)._RoomState.ResourceTypes[37]) && 
                    (this._RoomState.ResourceTypes[38] == ((CRoomState)other)._RoomState.ResourceTypes[38]) && 
                    (this._RoomState.ResourceTypes[39] == ((CRoomState)other)._RoomState.ResourceTypes[39]) && 
                    (this._RoomState.ResourceTypes[40] == ((CRoomState)other)._RoomState.ResourceTypes[40]) && 
                    (this._RoomState.ResourceTypes[41] == ((CRoomState)other)._RoomState.ResourceTypes[41]) && 
                    (this._RoomState.ResourceTypes[42] == ((CRoomState)other)._RoomState.ResourceTypes[42]) && 
                    (this._RoomState.ResourceTypes[43] == ((CRoomState)other)._RoomState.ResourceTypes[43]) && 
                    (this._RoomState.ResourceTypes[44] == ((CRoomState)other)._RoomState.ResourceTypes[44]) && 
                    (this._RoomState.ResourceTypes[45] == ((CRoomState)other)._RoomState.ResourceTypes[45]) && 
                    (this._RoomState.ResourceTypes[46] == ((CRoomState)other)._RoomState.ResourceTypes[46]) && 
                    (this._RoomState.ResourceTypes[47] == ((CRoomState)other)._RoomState.ResourceTypes[47]) && 
                    (this._RoomState.ResourceTypes[48] == ((CRoomState)other)._RoomState.ResourceTypes[48]) && 
                    (this._RoomState.ResourceTypes[49] == ((CRoomState)other)._RoomState.ResourceTypes[49]) && 
                    (PartitionStateEquals(((CRoomState)other)._PartitionState)))
                {
                    IsEqual = true;
                }
            }

            return IsEqual;
        }

        /// <summary>
        /// Hash function
        /// </summary>
        public override int GetHashCode()
        {
            // Only the ID feeds the hash; since Equals requires equal IDs, equal rooms always hash
            // alike, while rooms differing only in other fields share a hash.
            return _RoomState.ID.GetHashCode();
        }

        /// <summary>
        /// Converts the value of the current object to its equivalent string representation
        /// </summary>
        public override String ToString()
        {
            // Returns the room's name when it has one; with an empty name it falls back to
            // object's ToString, which gives the type's full name.
            String RoomState = this.Name;

            // if there's no name, then return its hash code
            if (RoomState == String.Empty) RoomState = base.ToString();

            return RoomState;
        }

        /// <summary>
        /// Checks overall IStateRange validity
        /// </summary>
        public virtual Boolean IsValid()
        {
            // Re-checks the stored scalar fields and every resource-type entry against their
            // ranges, which also covers values written directly into the ResourceTypes array;
            // partitions are not part of this check.
            return (
                IsValidName(_RoomState.Name) &&
                IsValidID(_RoomState.ID) &&
                IsValidCurrentState(_RoomState.CurrentState) &&
                IsValidResourceTypes(_RoomState.ResourceTypes[0]) &&
                IsValidResourceTypes(_RoomState.ResourceTypes[1]) &&
                IsValidResourceTypes(_RoomState.ResourceTypes[2]) &&
                IsValidResourceTypes(_RoomState.ResourceTypes[3]) &&
                IsValidResourceTypes(_RoomState.ResourceTypes[4]) &&
                IsValidResourceTypes(_RoomState.ResourceTypes[5]) &&
                IsValidResourceTypes(_RoomState.ResourceTypes[6]) &&
                IsValidResourceTypes(_RoomState.ResourceTypes[7]) &&
                IsValidResourceTypes(_RoomState.ResourceTypes[8]) &&
                IsValidResourceTypes(_RoomState.ResourceTypes[9]) &&
                IsValidResourceTypes(_RoomState.ResourceTypes[10]) &&
                IsValidResourceTypes(_RoomState.ResourceTypes[11]) &&
                IsValidResourceTypes(_RoomState.ResourceTypes[12]) &&
                IsValidResourceTypes(_RoomState.ResourceTypes[13]) &&
                IsValidResourceTypes(_RoomState.ResourceTypes[14]) &&
                IsValidResourceTypes(_RoomState.ResourceTypes[15]) &&
                IsValidResourceTypes(_RoomState.ResourceTypes[16]) &&
                IsValidResourceTypes(_RoomState.ResourceTypes[17]) &&
                IsValidResourceTypes(_RoomState.ResourceTypes[18]) &&
                IsValidResourceTypes(_RoomState.ResourceTypes[19]) &&
                IsValidResourceTypes(_RoomState.ResourceTypes[20]) &&
                IsValidResourceTypes(_RoomState.ResourceTypes[21]) &&
                IsValidResourceTypes(_RoomState.ResourceTypes[22]) &&
                IsValidResourceTypes(_RoomState.ResourceTypes[23]) &&
                IsValidResourceTypes(_RoomState.ResourceTypes[24]) &&
                IsValidResourceTypes(_RoomState.ResourceTypes[25]) &&
                IsValidResourceTypes(_RoomState.ResourceTypes[26]) &&
                IsValidResourceTypes(_RoomState.ResourceTypes[27]) &&
                IsValidResourceTypes(_RoomState.ResourceTypes[28]) &&
                IsValidResourceTypes(_RoomState.ResourceTypes[29]) &&
                IsValidResourceTypes(_RoomState.ResourceTypes[30]) &&
                IsValidResourceTypes(_RoomState.ResourceTypes[31]) &&
                IsValidResourceTypes(_RoomState.ResourceTypes[32]) &&
                IsValidResourceTypes(_RoomState.ResourceTypes[33]) &&
                IsValidResourceTypes(_RoomState.ResourceTypes[34]) &&
                IsValidResourceTypes(_RoomState.ResourceTypes[35]) &&
                IsValidResourceTypes(_RoomState.ResourceTypes[36]) &&
                IsValidResourceTypes(_RoomState.ResourceTypes[37]) &&
                IsValidResourceTypes(_RoomState.ResourceTypes[38]) &&
                IsValidResourceTypes(_RoomState.ResourceTypes[39]) &&
                IsValidResourceTypes(_RoomState.ResourceTypes[40]) &&
                IsValidResourceTypes(_RoomState.ResourceTypes[41]) &&
                IsValidResourceTypes(_RoomState.ResourceTypes[42]) &&
                IsValidResourceTypes(_RoomState.ResourceTypes[43]) &&
                IsValidResourceTypes(_RoomState.ResourceTypes[44]) &&
                IsValidResourceTypes(_RoomState.ResourceTypes[45]) &&
                IsValidResourceTypes(_RoomState.ResourceTypes[46]) &&
                IsValidResourceTypes(_RoomState.ResourceTypes[47]) &&
                IsValidResourceTypes(_RoomState.ResourceTypes[48]) &&
                IsValidResourceTypes(_RoomState.ResourceTypes[49])
                );
        }

        /// <summary>
        /// Get data and output to provided payload
        /// </summary>
        public virtual Boolean GetPayloadData(out C1Packet.SPayload payload)
        {
            // Stays true unless a partition fails to serialize or an exception is caught; the
            // payload header is initialized before the try block, so the out parameter is assigned
            // even when false is returned.
            Boolean IsValidData = true;

            // The header's type is kNmr_RoomState_Payload, the same value SetPayloadData requires
            // before it will parse a payload.
            C1Packet.InitPayload(out payload, (UInt32)EDataType.kNmr_RoomState_Payload, 9);

            try
            {
                // Marshall arrays and strings first
                C1Packet.SPayload Name = C1Packet.CreateStringPayload(_RoomState.Name, 0);

                // Each partition is serialized first so its encoded length is known before the
                // room's buffer is allocated; those lengths are summed here.
                UInt32 PartitionStateArraySize = 0;
                C1Packet.SPayload[] PartitionStateArray = new C1Packet.SPayload[_PartitionState.Length];
                for (int n = 0; n < (_PartitionState.Length); n++)
                {
                    // The &= keeps the overall result false once any partition reports failure,
                    // but the remaining partitions are still serialized and included in the
                    // buffer.
                    IsValidData &= _PartitionState[n].GetPayloadData(out PartitionStateArray[n]);
                    PartitionStateArraySize += PartitionStateArray[n].Header.PayloadLength;
                }

                // Then loop through and parse out members
                UInt32 index = 0;

                // Buffer size is the encoded name payload plus the fixed 4-byte terms for ID,
                // CurrentState, the 50 resource types and the partition count written below, plus
                // all partition payloads; each write below advances index by the same amount
                // counted here.
                UInt32 roomstatePayloadSize = Name.Header.PayloadLength + 4 + 4 + 4 + 4 + 4 + 4 + 4 + 4 + 4 + 4 + 4 + 4 + 4 + 4 + 4 + 4 + 4 + 4 + 4 + 4 + 4 + 4 + 4 + 4 + 4 + 4 + 4 + 4 + 4 + 4 + 4 + 4 + 4 + 4 + 4 + 4 + 4 + 4 + 4 + 4 + 4 + 4 + 4 + 4 + 4 + 4 + 4 + 4 + 4 + 4 + 4 + 4 + 4 + PartitionStateArraySize;

                // Now dynamically allocate resulting payload data
                payload.Payload = new Byte[roomstatePayloadSize];

                // Name
                C1Packet.PayloadToByteArray(Name).CopyTo(payload.Payload, index);
                // The name goes first as a complete nested payload, header included, so a reader
                // can learn its length from that header; index moves past it by the same
                // PayloadLength used in the size sum.
                index += Name.Header.PayloadLength;
                // ID
                BitConverter.GetBytes(_RoomState.ID).CopyTo(payload.Payload, index);
                // Integers are written with BitConverter in the machine's byte order, and
                // SetPayloadData reads them back with BitConverter at the same offsets.
                index += sizeof(UInt32);
                // CurrentState
                BitConverter.GetBytes(_RoomState.CurrentState).CopyTo(payload.Payload, index);
                index += sizeof(UInt32);
                // ResourceTypes
                // Note loop unwind is faster than iterating this
                // Note this results in a large chunk of source code
                BitConverter.GetBytes(_RoomState.ResourceTypes[0]).CopyTo(payload.Payload, index);
                // Entries 0 to 49 follow in index order at 4 bytes each, so entry k starts at
                // nameLength + 8 + 4k. Example: with a 20-byte name payload, entry 3 starts at
                // byte 40. SetPayloadData reads them in the same order.
                index += sizeof(UInt32);
                BitConverter.GetBytes(_RoomState.ResourceTypes[1]).CopyTo(payload.Payload, index);
                index += sizeof(UInt32);
                BitConverter.GetBytes(_RoomState.ResourceTypes[2]).CopyTo(payload.Payload, index);
                index += sizeof(UInt32);
                BitConverter.GetBytes(_RoomState.ResourceTypes[3]).CopyTo(payload.Payload, index);
                index += sizeof(UInt32);
                BitConverter.GetBytes(_RoomState.ResourceTypes[4]).CopyTo(payload.Payload, index);
                index += sizeof(UInt32);
                BitConverter.GetBytes(_RoomState.ResourceTypes[5]).CopyTo(payload.Payload, index);
                index += sizeof(UInt32);
                BitConverter.GetBytes(_RoomState.ResourceTypes[6]).CopyTo(payload.Payload, index);
                index += sizeof(UInt32);
                BitConverter.GetBytes(_RoomState.ResourceTypes[7]).CopyTo(payload.Payload, index);
                index += sizeof(UInt32);
                BitConverter.GetBytes(_RoomState.ResourceTypes[8]).CopyTo(payload.Payload, index);
                index += sizeof(UInt32);
                BitConverter.GetBytes(_RoomState.ResourceTypes[9]).CopyTo(payload.Payload, index);
                index += sizeof(UInt32);
                BitConverter.GetBytes(_RoomState.ResourceTypes[10]).CopyTo(payload.Payload, index);
                index += sizeof(UInt32);
                BitConverter.GetBytes(_RoomState.ResourceTypes[11]).CopyTo(payload.Payload, index);
                index += sizeof(UInt32);
                BitConverter.GetBytes(_RoomState.ResourceTypes[12]).CopyTo(payload.Payload, index);
                index += sizeof(UInt32);
                BitConverter.GetBytes(_RoomState.ResourceTypes[13]).CopyTo(payload.Payload, index);
                index += sizeof(UInt32);
                BitConverter.GetBytes(_RoomState.ResourceTypes[14]).CopyTo(payload.Payload, index);
                index += sizeof(UInt32);
                BitConverter.GetBytes(_RoomState.ResourceTypes[15]).CopyTo(payload.Payload, index);
                index += sizeof(UInt32);
                BitConverter.GetBytes(_RoomState.ResourceTypes[16]).CopyTo(payload.Payload, index);
                index += sizeof(UInt32);
                BitConverter.GetBytes(_RoomState.ResourceTypes[17]).CopyTo(payload.Payload, index);
                index += sizeof(UInt32);
                BitConverter.GetBytes(_RoomState.ResourceTypes[18]).CopyTo(payload.Payload, index);
                index += sizeof(UInt32);
                BitConverter.GetBytes(_RoomState.ResourceTypes[19]).CopyTo(payload.Payload, index);
                index += sizeof(UInt32);
                BitConverter.GetBytes(_RoomState.ResourceTypes[20]).CopyTo(payload.Payload, index);
                index += sizeof(UInt32);
                BitConverter.GetBytes(_RoomState.ResourceTypes[21]).CopyTo(payload.Payload, index);
                index += sizeof(UInt32);
                BitConverter.GetBytes(_RoomState.ResourceTypes[22]).CopyTo(payload.Payload, index);
                index += sizeof(UInt32);
                BitConverter.GetBytes(_RoomState.ResourceTypes[23]).CopyTo(payload.Payload, index);
                index += sizeof(UInt32);
                BitConverter.GetBytes(_RoomState.ResourceTypes[24]).CopyTo(payload.Payload, index);
                index += sizeof(UInt32);
                BitConverter.GetBytes(_RoomState.ResourceTypes[25]).CopyTo(payload.Payload, index);
                index += sizeof(UInt32);
                BitConverter.GetBytes(_RoomState.ResourceTypes[26]).CopyTo(payload.Payload, index);
                index += sizeof(UInt32);
                BitConverter.GetBytes(_RoomState.ResourceTypes[27]).CopyTo(payload.Payload, index);
                index += sizeof(UInt32);
                BitConverter.GetBytes(_RoomState.ResourceTypes[28]).CopyTo(payload.Payload, index);
                index += sizeof(UInt32);
                BitConverter.GetBytes(_RoomState.ResourceTypes[29]).CopyTo(payload.Payload, index);
                index += sizeof(UInt32);
                BitConverter.GetBytes(_RoomState.ResourceTypes[30]).CopyTo(payload.Payload, index);
                index += sizeof(UInt32);
                BitConverter.GetBytes(_RoomState.ResourceTypes[31]).CopyTo(payload.Payload, index);
                index += sizeof(UInt32);
                BitConverter.GetBytes(_RoomState.ResourceTypes[32]).CopyTo(payload.Payload, index);
                index += sizeof(UInt32);
                BitConverter.GetBytes(_RoomState.ResourceTypes[33]).CopyTo(payload.Payload, index);
                index += sizeof(UInt32);
                BitConverter.GetBytes(_RoomState.ResourceTypes[34]).CopyTo(payload.Payload, index);
                index += sizeof(UInt32);
                BitConverter.GetBytes(_RoomState.ResourceTypes[35]).CopyTo(payload.Payload, index);
                index += sizeof(UInt32);
                BitConverter.GetBytes(_RoomState.ResourceTypes[36]).CopyTo(payload.Payload, index);
                index += sizeof(UInt32);
                BitConverter.GetBytes(_RoomState.ResourceTypes[37]).CopyTo(payload.Payload, index);
                index += sizeof(UInt32);
                BitConverter.GetBytes(_RoomState.ResourceTypes[38]).CopyTo(payload.Payload, index);
                index += sizeof(UInt32);
                BitConverter.GetBytes(_RoomState.ResourceTypes[39]).CopyTo(payload.Payload, index);
                index += sizeof(UInt32);
                BitConverter.GetBytes(_RoomState.ResourceTypes[40]).CopyTo(payload.Payload, index);
                index += sizeof(UInt32);
                BitConverter.GetBytes(_RoomState.ResourceTypes[41]).CopyTo(payload.Payload, index);
                index += sizeof(UInt32);
                BitConverter.GetBytes(_RoomState.ResourceTypes[42]).CopyTo(payload.Payload, index);
                index += sizeof(UInt32);
                BitConverter.GetBytes(_RoomState.ResourceTypes[43]).CopyTo(payload.Payload, index);
                index += sizeof(UInt32);
                BitConverter.GetBytes(_RoomState.ResourceTypes[44]).CopyTo(payload.Payload, index);
                index += sizeof(UInt32);
                BitConverter.GetBytes(_RoomState.ResourceTypes[45]).CopyTo(payload.Payload, index);
                index += sizeof(UInt32);
                BitConverter.GetBytes(_RoomState.ResourceTypes[46]).CopyTo(payload.Payload, index);
                index += sizeof(UInt32);
                BitConverter.GetBytes(_RoomState.ResourceTypes[47]).CopyTo(payload.Payload, index);
                index += sizeof(UInt32);
                BitConverter.GetBytes(_RoomState.ResourceTypes[48]).CopyTo(payload.Payload, index);
                index += sizeof(UInt32);
                BitConverter.GetBytes(_RoomState.ResourceTypes[49]).CopyTo(payload.Payload, index);
                index += sizeof(UInt32);
                // Note next structure will try to recompute the length, so we need to make sure payload is left consistent up to here
                // PartitionState
                BitConverter.GetBytes(_PartitionStateCount).CopyTo(payload.Payload, index);
                // The partition count comes before the partition payloads so a reader knows how
                // many nested payloads to decode; the loop below walks the array whose length the
                // PartitionState setter copied into this count.
                index += sizeof(UInt32);
                for (int n = 0; n < (PartitionStateArray.Length); n++)
                {
                    // Each partition payload is copied whole, header included, back to back with
                    // no padding between them.
                    C1Packet.PayloadToByteArray(PartitionStateArray[n]).CopyTo(payload.Payload, index);
                    index += PartitionStateArray[n].Header.PayloadLength;
                }

                // after payload has been properly populated, calculate total packet length
                C1Packet.CalculatePayloadLength(ref payload);
            }
            catch
            {
                // something wrong happened somewhere, data is not valid
                IsValidData = false;
            }

            // False means a partition failed or an exception was caught; after an exception the
            // payload may be only partly filled.
            return IsValidData;
        }

        /// <summary>
        /// Set data from provided payload
        /// </summary>
        public virtual Boolean SetPayloadData(C1Packet.SPayload payload, Boolean isCopy = false, Boolean sendNotifications = true)
        {
            Boolean IsValid = true;

            // A payload of any other type is rejected at once, before any field is read or
            // changed.
            if (payload.Header.PayloadType == (UInt32)EDataType.kNmr_RoomState_Payload)
            {
                try
                {
                    // Per-field events are silenced during the load; both the normal path and the
                    // catch turn the flag back on, and only the normal path raises a single
                    // "RoomState" event.
                    if (!sendNotifications) _SendNotification = false;

                    // Marshall arrays and strings first
                    UInt32 pindex = 0;
                    // The payload begins with the name as a nested payload; decoding it advances
                    // pindex past it, so the fixed fields begin at pindex.
                    C1Packet.SPayload tempPayload = C1Packet.ByteArrayToPayload(payload.Payload, ref pindex);

                    // Then loop through and parse out members
                    UInt32 index = pindex;

                    // Name
                    if (!isCopy) Name = Encoding.UTF8.GetString(tempPayload.Payload);
                    // ID
                    if (!isCopy) ID = BitConverter.ToUInt32(payload.Payload, (Int32)index);
                    // With isCopy, Name and ID keep their current values, but index still advances
                    // over the stored ID, so every later field is read from its proper offset.
                    index += 4;
                    // CurrentState
                    CurrentState = BitConverter.ToUInt32(payload.Payload, (Int32)index);
                    // CurrentState is always loaded, even when isCopy is set, and goes through its
                    // setter.
                    index += 4;
                    // ResourceTypes
                    // Note loop unwind is faster than iterating this
                    // Note this results in a large chunk of source code
                    ResourceTypes[0] = BitConverter.ToUInt32(payload.Payload, (Int32)index);
                    // Resource types are written straight into the stored array at consecutive
                    // 4-byte offsets in GetPayloadData's order; if fewer than 4 bytes remain,
                    // BitConverter throws and the catch turns that into a false result.
                    index += 4;
                    ResourceTypes[1] = BitConverter.ToUInt32(payload.Payload, (Int32)index);
                    index += 4;
                    ResourceTypes[2] = BitConverter.ToUInt32(payload.Payload, (Int32)index);
                    index += 4;
                    ResourceTypes[3] = BitConverter.ToUInt32(payload.Payload, (Int32)index);
                    index += 4;
                    ResourceTypes[4] = BitConverter.ToUInt32(payload.Payload, (Int32)index);
                    index += 4;
                    ResourceTypes[5] = BitConverter.ToUInt32(payload.Payload, (Int32)index);
                    index += 4;
                    ResourceTypes[6] = BitConverter.ToUInt32(payload.Payload, (Int32)index);
                    index += 4;
                    ResourceTypes[7] = BitConverter.ToUInt32(payload.Payload, (Int32)index);
                    index += 4;
                    ResourceTypes[8] = BitConverter.ToUInt32(payload.Payload, (Int32)index);
                    index += 4;
                    ResourceTypes[9] = BitConverter.ToUInt32(payload.Payload, (Int32)index);
                    index += 4;
                    ResourceTypes[10] = BitConverter.ToUInt32(payload.Payload, (Int32)index);
                    index += 4;
                    ResourceTypes[11] = BitConverter.ToUInt32(payload.Payload, (Int32)index);
                    index += 4;
                    ResourceTypes[12] = BitConverter.ToUInt32(payload.Payload, (Int32)index);
                    index += 4;
                    ResourceTypes[13] = BitConverter.ToUInt32(payload.Payload, (Int32)index);
                    index += 4;
                    ResourceTypes[14] = BitConverter.ToUInt32(payload.Payload, (Int32)index);
                    index += 4;
                    ResourceTypes[15] = BitConverter.ToUInt32(payload.Payload, (Int32)index);
                    index += 4;
                    ResourceTypes[16] = BitConverter.ToUInt32(payload.Payload, (Int32)index);
                    index += 4;
                    ResourceTypes[17] = BitConverter.ToUInt32(payload.Payload, (Int32)index);
                    index += 4;
                    ResourceTypes[18] = BitConverter.ToUInt32(payload.Payload, (Int32)index);
                    index += 4;
                    ResourceTypes[19] = BitConverter.ToUInt32(payload.Payload, (Int32)index);
                    index += 4;
                    ResourceTypes[20] = BitConverter.ToUInt32(payload.Payload, (Int32)index);
                    index += 4;
                    ResourceTypes[21] = BitConverter.ToUInt32(payload.Payload, (Int32)index);
                    index += 4;
                    ResourceTypes[22] = BitConverter.ToUInt32(payload.Payload, (Int32)index);
                    index += 4;
                    ResourceTypes[23] = BitConverter.ToUInt32(payload.Payload, (Int32)index);
                    index += 4;
                    ResourceTypes[24] = BitConverter.ToUInt32(payload.Payload, (Int32)index);
                    index += 4;
                    ResourceTypes[25] = BitConverter.ToUInt32(payload.Payload, (Int32)index);
                    index += 4;
                    ResourceTypes[26] = BitConverter.ToUInt32(payload.Payload, (Int32)index);
                    index += 4;
                    ResourceTypes[27] = BitConverter.ToUInt32(payload.Payload, (Int32)index);
                    index += 4;
                    ResourceTypes[28] = BitConverter.ToUInt32(payload.Payload, (Int32)index);
                    index += 4;
                    ResourceTypes[29] = BitConverter.ToUInt32(payload.Payload, (Int32)index);
                    index += 4;
                    ResourceTypes[30] = BitConverter.ToUInt32(payload.Payload, (Int32)index);
                    index += 4;
                    ResourceTypes[31] = BitConverter.ToUInt32(payload.Payload, (Int32)index);
                    index += 4;
                    ResourceTypes[32] = BitConverter.ToUInt32(payload.Payload, (Int32)index);
                    index += 4;
                    ResourceTypes[33] = BitConverter.ToUInt32(payload.Payload, (Int32)index);
                    index += 4;
                    ResourceTypes[34] = BitConverter.ToUInt32(payload.Payload, (Int32)index);
                    index += 4;
                    ResourceTypes[35] = BitConverter.ToUInt32(payload.Payload, (Int32)index);
                    index += 4;
                    ResourceTypes[36] = BitConverter.ToUInt32(payload.Payload, (Int32)index);
                    index += 4;
                    ResourceTypes[37] = BitConverter.ToUInt32(payload.Payload, (Int32)index);
                    index += 4;
                    ResourceTypes[38] = BitConverter.ToUInt32(payload.Payload, (Int32)index);
                    index += 4;
                    ResourceTypes[39] = BitConverter.ToUInt32(payload.Payload, (Int32)index);
                    index += 4;
                    ResourceTypes[40] = BitConverter.ToUInt32(payload.Payload, (Int32)index);
                    index += 4;
                    ResourceTypes[41] = BitConverter.ToUInt32(payload.Payload, (Int32)index);
                    index += 4;
                    ResourceTypes[42] = BitConverter.ToUInt32(payload.Payload, (Int32)index);
                    index += 4;
                    ResourceTypes[43] = BitConverter.ToUInt32(payload.Payload, (Int32)index);
                    index += 4;
                    ResourceTypes[44] = BitConverter.ToUInt32(payload.Payload, (Int32)index);
                    index += 4;
                    ResourceTypes[45] = BitConverter.ToUInt32(payload.Payload, (Int32)index);
                    index += 4;
                    ResourceTypes[46] = BitConverter.ToUInt32(payload.Payload, (Int32)index);
                    index += 4;
                    ResourceTypes[47] = BitConverter.ToUInt32(payload.Payload, (Int32)index);
                    index += 4;
                    ResourceTypes[48] = BitConverter.ToUInt32(payload.Payload, (Int32)index);
                    index += 4;
                    ResourceTypes[49] = BitConverter.ToUInt32(payload.Payload, (Int32)index);
                    index += 4;
                    // Note next structure will try to recompute the length, so we need to make sure payload is left consistent up to here
                    // PartitionState
                    UInt32 partitionStateCount = BitConverter.ToUInt32(payload.Payload, (Int32)index);
                    // Example for the check that follows: in a 300-byte payload with index 280
                    // after the count, 20 bytes remain, so a count of 25 is rejected while 20 is
                    // accepted; since each partition takes at least one byte, a damaged count
                    // cannot size the array past what the buffer could hold.
                    index += 4;
                    // each partition occupies at least one byte of the remaining payload
                    if (partitionStateCount > (UInt32)payload.Payload.Length - index)
                        throw new ArgumentOutOfRangeException("payload", "partition count exceeds payload length");
                    // The previous partitions are discarded and replaced by a new array of null
                    // slots before any child is parsed.
                    _PartitionStateCount = partitionStateCount;
                    _PartitionState = new CPartitionState[_PartitionStateCount];
                    for (int n = 0; n < _PartitionStateCount; n++)
                    {
                        // PartitionStateArray[n] payload is the same as what the next child variable will be
                        C1Packet.SPayload tempStateArrayPayload = C1Packet.ByteArrayToPayload(payload.Payload, ref index);

                        // Each slot gets a new partition that decodes the next nested payload;
                        // ByteArrayToPayload has moved index past that payload, so the next
                        // iteration starts at the following partition.
                        PartitionState[n] = new CPartitionState();
                        // isCopy and sendNotifications are passed down, so each partition follows
                        // the same copy and notification rules as the room.
                        if (PartitionState[n].SetPayloadData(tempStateArrayPayload, isCopy, sendNotifications) == false)
                        {
                            // On a child's failure the loop stops: later slots stay null, fields
                            // loaded earlier keep their new values and the method returns false.
                            IsValid = false;
                            break;
                        }
                    }

                    // Reached after the loop ends normally or through the break on a failed child,
                    // so the single "RoomState" event fires in both cases when notifications were
                    // suppressed.
                    if (!sendNotifications) { _SendNotification = true; this.OnPropertyChanged("RoomState"); }
                }
                catch
                {
                    // something wrong happened somwewhere, data is not valid
                    IsValid = false;
                    // After an exception the flag is restored but no "RoomState" event is raised,
                    // and fields already assigned keep their new values.
                    if (!sendNotifications) _SendNotification = true;
                }
            }
            else
            {
                // Wrong payload type: nothing is read or changed and no event is raised.
                IsValid = false;
            }

            return IsValid;
        }

        // Serialization with loss
        public virtual Boolean ToXml(ref XElement rootNode, String name = "", UInt32 index = 0)
        {
            Boolean valid = true;
            XElement RoomStateNode;

            try
            {
                // The element is named "RoomState", or the given name with "_RoomState" appended,
                // e.g. "Main_RoomState" for the name "Main".
                if (name == "") RoomStateNode = new XElement("RoomState");
                else RoomStateNode = new XElement(name + "_RoomState");

                // XmlArrayIndex records this room's position within a parent array; FromXml reads
                // the attribute back.
                RoomStateNode.SetAttributeValue("XmlArrayIndex", index);

            // Fields become attributes: Name, ID, CurrentState and one attribute per resource type
            // named ResourceTypes_0 to ResourceTypes_49, the names FromXml's switch expects.
            RoomStateNode.SetAttributeValue("Name",this._RoomState.Name);
            RoomStateNode.SetAttributeValue("ID",this._RoomState.ID);
            RoomStateNode.SetAttributeValue("CurrentState",this._RoomState.CurrentState);
            RoomStateNode.SetAttributeValue("ResourceTypes_0",this._RoomState.ResourceTypes[0]);
            RoomStateNode.SetAttributeValue("ResourceTypes_1",this._RoomState.ResourceTypes[1]);
            RoomStateNode.SetAttributeValue("ResourceTypes_2",this._RoomState.ResourceTypes[2]);
            RoomStateNode.SetAttributeValue("ResourceTypes_3",this._RoomState.ResourceTypes[3]);
            RoomStateNode.SetAttributeValue("ResourceTypes_4",this._RoomState.ResourceTypes[4]);
            RoomStateNode.SetAttributeValue("ResourceTypes_5",this._RoomState.ResourceTypes[5]);
            RoomStateNode.SetAttributeValue("ResourceTypes_6",this._RoomState.ResourceTypes[6]);
            RoomStateNode.SetAttributeValue("ResourceTypes_7",this._RoomState.ResourceTypes[7]);
            RoomStateNode.SetAttributeValue("ResourceTypes_8",this._RoomState.ResourceTypes[8]);
            RoomStateNode.SetAttributeValue("ResourceTypes_9",this._RoomState.ResourceTypes[9]);
            RoomStateNode.SetAttributeValue("ResourceTypes_10",this._RoomState.ResourceTypes[10]);
            RoomStateNode.SetAttributeValue("ResourceTypes_11",this._RoomState.ResourceTypes[11]);
            RoomStateNode.SetAttributeValue("ResourceTypes_12",this._RoomState.ResourceTypes[12]);
            RoomStateNode.SetAttributeValue("ResourceTypes_13",this._RoomState.ResourceTypes[13]);
            RoomStateNode.SetAttributeValue("ResourceTypes_14",this._RoomState.ResourceTypes[14]);
            RoomStateNode.SetAttributeValue("ResourceTypes_15",this._RoomState.ResourceTypes[15]);
            RoomStateNode.SetAttributeValue("ResourceTypes_16",this._RoomState.ResourceTypes[16]);
            RoomStateNode.SetAttributeValue("ResourceTypes_17",this._RoomState.ResourceTypes[17]);
            RoomStateNode.SetAttributeValue("ResourceTypes_18",this._RoomState.ResourceTypes[18]);
            RoomStateNode.SetAttributeValue("ResourceTypes_19",this._RoomState.ResourceTypes[19]);
            RoomStateNode.SetAttributeValue("ResourceTypes_20",this._RoomState.ResourceTypes[20]);
            RoomStateNode.SetAttributeValue("ResourceTypes_21",this._RoomState.ResourceTypes[21]);
            RoomStateNode.SetAttributeValue("ResourceTypes_22",this._RoomState.ResourceTypes[22]);
            RoomStateNode.SetAttributeValue("ResourceTypes_23",this._RoomState.ResourceTypes[23]);
            RoomStateNode.SetAttributeValue("ResourceTypes_24",this._RoomState.ResourceTypes[24]);
            RoomStateNode.SetAttributeValue("ResourceTypes_25",this._RoomState.ResourceTypes[25]);
            RoomStateNode.SetAttributeValue("ResourceTypes_26",this._RoomState.ResourceTypes[26]);
            RoomStateNode.SetAttributeValue("ResourceTypes_27",this._RoomState.ResourceTypes[27]);
            RoomStateNode.SetAttributeValue("ResourceTypes_28",this._RoomState.ResourceTypes[28]);
            RoomStateNode.SetAttributeValue("ResourceTypes_29",this._RoomState.ResourceTypes[29]);
            RoomStateNode.SetAttributeValue("ResourceTypes_30",this._RoomState.ResourceTypes[30]);
            RoomStateNode.SetAttributeValue("ResourceTypes_31",this._RoomState.ResourceTypes[31]);
            RoomStateNode.SetAttributeValue("ResourceTypes_32",this._RoomState.ResourceTypes[32]);
            RoomStateNode.SetAttributeValue("ResourceTypes_33",this._RoomState.ResourceTypes[33]);
            RoomStateNode.SetAttributeValue("ResourceTypes_34",this._RoomState.ResourceTypes[34]);
            RoomStateNode.SetAttributeValue("ResourceTypes_35",this._RoomState.ResourceTypes[35]);
            RoomStateNode.SetAttributeValue("ResourceTypes_36",this._RoomState.ResourceTypes[36]);
            RoomStateNode.SetAttributeValue("ResourceTypes_37",this._RoomState.ResourceTypes[37]);
            RoomStateNode.SetAttributeValue("ResourceTypes_38",this._RoomState.ResourceTypes[38]);
            RoomStateNode.SetAttributeValue("ResourceTypes_39",this._RoomState.ResourceTypes[39]);
            RoomStateNode.SetAttributeValue("ResourceTypes_40",this._RoomState.ResourceTypes[40]);
            RoomStateNode.SetAttributeValue("ResourceTypes_41",this._RoomState.ResourceTypes[41]);
            RoomStateNode.SetAttributeValue("ResourceTypes_42",this._RoomState.ResourceTypes[42]);
            RoomStateNode.SetAttributeValue("ResourceTypes_43",this._RoomState.ResourceTypes[43]);
            RoomStateNode.SetAttributeValue("ResourceTypes_44",this._RoomState.ResourceTypes[44]);
            RoomStateNode.SetAttributeValue("ResourceTypes_45",this._RoomState.ResourceTypes[45]);
            RoomStateNode.SetAttributeValue("ResourceTypes_46",this._RoomState.ResourceTypes[46]);
            RoomStateNode.SetAttributeValue("ResourceTypes_47",this._RoomState.ResourceTypes[47]);
            RoomStateNode.SetAttributeValue("ResourceTypes_48",this._RoomState.ResourceTypes[48]);
            RoomStateNode.SetAttributeValue("ResourceTypes_49",this._RoomState.ResourceTypes[49]);

                // if there's unknown attributes add them
                foreach (XAttribute xa in _UnknownAttributes)
                {
                    // Attributes that FromXml did not recognise are written back;
                    // SetAttributeValue replaces an attribute of the same name, so none appears
                    // twice.
                    RoomStateNode.SetAttributeValue(xa.Name, xa.Value);
                }

                // PartitionState array
                RoomStateNode.SetAttributeValue("_PartitionStateCount", _PartitionStateCount);
                // All partitions are nested under one wrapper element named PartitionState, the
                // layout FromXml reads; the count attribute set just above tells a reader how
                // large an array to build.
                XElement PartitionStateArrayNode = new XElement("PartitionState");
                for (UInt32 n = 0; n < _PartitionStateCount; n++)
                {
                    // Each partition writes its own element into the wrapper and receives its
                    // position n as the index argument.
                    valid = PartitionState[n].ToXml(ref PartitionStateArrayNode,"PartitionState",n);
                    // A failing partition makes the method return false at once, before the room
                    // element is added, so rootNode is left unchanged.
                    if (valid == false) return valid;
                }
                RoomStateNode.Add(PartitionStateArrayNode);

                // if there's unknown nodes add them
                foreach (XElement e in _UnknownNodes)
                {
                    // Unknown elements kept by FromXml are appended after the partition wrapper.
                    RoomStateNode.Add(e);
                }

                // The room element is attached to the caller's node only after it is fully built,
                // so an exception caught below also leaves rootNode unchanged.
                rootNode.Add(RoomStateNode);
            }
            catch
            {
                // something wrong happened somwewhere, data is not valid
                valid = false;
            }

            return valid;
        }

        // Deserialization with loss
        public virtual Boolean FromXml(XElement rootNode, String name = "", Boolean isCopy = false, Boolean sendNotifications = true)
        {
            Boolean valid = true;
            // Holds the room's own XmlArrayIndex while attributes are read, then each partition's
            // index while child elements are read.
            UInt32 index = 0;

            // clear unknown atributes/nodes
            _UnknownAttributes.Clear();
            // Unknown attributes and elements from an earlier load are cleared first, so repeated
            // calls do not pile them up before ToXml writes them back.
            _UnknownNodes.Clear();

            // Notifications are silenced as in SetPayloadData; the catch below restores the flag
            // before the exception leaves, and the end of the method restores it and raises
            // "RoomState".
            if (!sendNotifications) _SendNotification = false;
            try
            {

            String nodeName;

            // step through attributes found in node
            foreach (XAttribute xa in rootNode.Attributes())
            {
                // Attributes are matched by local name and all of them are processed before any
                // child element, which lets _PartitionStateCount size the partition array before
                // partition elements are read.
                nodeName = xa.Name.LocalName;

                switch (nodeName)
                {
                    case "Name":
                        // With isCopy the stored Name and ID are kept and these attribute values
                        // ignored; every other field is still loaded.
                        if (isCopy == true) break;

                        this.Name = Convert.ToString(xa.Value);
                        break;
                    case "ID":
                        if (isCopy == true) break;

                        this.ID = Convert.ToUInt32(xa.Value);
                        break;
                    case "CurrentState":
                        // Convert.ToUInt32 throws on text that is not a number or does not fit a
                        // UInt32; that exception is rethrown from this method rather than turned
                        // into a false result.
                        this.CurrentState = Convert.ToUInt32(xa.Value);
                        break;
                    case "ResourceTypes_0":
                        // Resource types are written into the stored array without range checks or
                        // events; an attribute absent from the XML leaves its entry unchanged.
                        this.ResourceTypes[0] = Convert.ToUInt32(xa.Value);
                        break;
                    case "ResourceTypes_1":
                        this.ResourceTypes[1] = Convert.ToUInt32(xa.Value);
                        break;
                    case "ResourceTypes_2":
                        this.ResourceTypes[2] = Convert.ToUInt32(xa.Value);
                        break;
                    case "ResourceTypes_3":
                        this.ResourceTypes[3] = Convert.ToUInt32(xa.Value);
                        break;
                    case "ResourceTypes_4":
                        this.ResourceTypes[4] = Convert.ToUInt32(xa.Value);
                        break;
                    case "ResourceTypes_5":
                        this.ResourceTypes[5] = Convert.ToUInt32(xa.Value);
                        break;
                    case "ResourceTypes_6":
                        this.ResourceTypes[6] = Convert.ToUInt32(xa.Value);
                        break;
                    case "ResourceTypes_7":
                        this.ResourceTypes[7] = Convert.ToUInt32(xa.Value);
                        break;
                    case "ResourceTypes_8":
                        this.ResourceTypes[8] = Convert.ToUInt32(xa.Value);
                        break;
                    case "ResourceTypes_9":
                        this.ResourceTypes[9] = Convert.ToUInt32(xa.Value);
                        break;
                    case "ResourceTypes_10":
                        this.ResourceTypes[10] = Convert.ToUInt32(xa.Value);
                        break;
                    case "ResourceTypes_11":
                        this.ResourceTypes[11] = Convert.ToUInt32(xa.Value);
                        break;
                    case "ResourceTypes_12":
                        this.ResourceTypes[12] = Convert.ToUInt32(xa.Value);
                        break;
                    case "ResourceTypes_13":
                        this.ResourceTypes[13] = Convert.ToUInt32(xa.Value);
                        break;
                    case "ResourceTypes_14":
                        this.ResourceTypes[14] = Convert.ToUInt32(xa.Value);
                        break;
                    case "ResourceTypes_15":
                        this.ResourceTypes[15] = Convert.ToUInt32(xa.Value);
                        break;
                    case "ResourceTypes_16":
                        this.ResourceTypes[16] = Convert.ToUInt32(xa.Value);
                        break;
                    case "ResourceTypes_17":
                        this.ResourceTypes[17] = Convert.ToUInt32(xa.Value);
                        break;
                    case "ResourceTypes_18":
                        this.ResourceTypes[18] = Convert.ToUInt32(xa.Value);
                        break;
                    case "ResourceTypes_19":
                        this.ResourceTypes[19] = Convert.ToUInt32(xa.Value);
                        break;
                    case "ResourceTypes_20":
                        this.ResourceTypes[20] = Convert.ToUInt32(xa.Value);
                        break;
                    case "ResourceTypes_21":
                        this.ResourceTypes[21] = Convert.ToUInt32(xa.Value);
                        break;
                    case "ResourceTypes_22":
                        this.ResourceTypes[22] = Convert.ToUInt32(xa.Value);
                        break;
                    case "ResourceTypes_23":
                        this.ResourceTypes[23] = Convert.ToUInt32(xa.Value);
                        break;
                    case "ResourceTypes_24":
                        this.ResourceTypes[24] = Convert.ToUInt32(xa.Value);
                        break;
                    case "ResourceTypes_25":
                        this.ResourceTypes[25] = Convert.ToUInt32(xa.Value);
                        break;
                    case "ResourceTypes_26":
                        this.ResourceTypes[26] = Convert.ToUInt32(xa.Value);
                        break;
                    case "ResourceTypes_27":
                        this.ResourceTypes[27] = Convert.ToUInt32(xa.Value);
                        break;
                    case "ResourceTypes_28":
                        this.ResourceTypes[28] = Convert.ToUInt32(xa.Value);
                        break;
                    case "ResourceTypes_29":
                        this.ResourceTypes[29] = Convert.ToUInt32(xa.Value);
                        break;
                    case "ResourceTypes_30":
                        this.ResourceTypes[30] = Convert.ToUInt32(xa.Value);
                        break;
                    case "ResourceTypes_31":
                        this.ResourceTypes[31] = Convert.ToUInt32(xa.Value);
                        break;
                    case "ResourceTypes_32":
                        this.ResourceTypes[32] = Convert.ToUInt32(xa.Value);
                        break;
                    case "ResourceTypes_33":
                        this.ResourceTypes[33] = Convert.ToUInt32(xa.Value);
                        break;
                    case "ResourceTypes_34":
                        this.ResourceTypes[34] = Convert.ToUInt32(xa.Value);
                        break;
                    case "ResourceTypes_35":
                        this.ResourceTypes[35] = Convert.ToUInt32(xa.Value);
                        break;
                    case "ResourceTypes_36":
                        this.ResourceTypes[36] = Convert.ToUInt32(xa.Value);
                        break;
                    case "ResourceTypes_37":
                        this.ResourceTypes[37] = Convert.ToUInt32(xa.Value);
                        break;
                    case "ResourceTypes_38":
                        this.ResourceTypes[38] = Convert.ToUInt32(xa.Value);
                        break;
                    case "ResourceTypes_39":
                        this.ResourceTypes[39] = Convert.ToUInt32(xa.Value);
                        break;
                    case "ResourceTypes_40":
                        this.ResourceTypes[40] = Convert.ToUInt32(xa.Value);
                        break;
                    case "ResourceTypes_41":
                        this.ResourceTypes[41] = Convert.ToUInt32(xa.Value);
                        break;
                    case "ResourceTypes_42":
                        this.ResourceTypes[42] = Convert.ToUInt32(xa.Value);
                        break;
                    case "ResourceTypes_43":
                        this.ResourceTypes[43] = Convert.ToUInt32(xa.Value);
                        break;
                    case "ResourceTypes_44":
                        this.ResourceTypes[44] = Convert.ToUInt32(xa.Value);
                        break;
                    case "ResourceTypes_45":
                        this.ResourceTypes[45] = Convert.ToUInt32(xa.Value);
                        break;
                    case "ResourceTypes_46":
                        this.ResourceTypes[46] = Convert.ToUInt32(xa.Value);
                        break;
                    case "ResourceTypes_47":
                        this.ResourceTypes[47] = Convert.ToUInt32(xa.Value);
                        break;
                    case "ResourceTypes_48":
                        this.ResourceTypes[48] = Convert.ToUInt32(xa.Value);
                        break;
                    case "ResourceTypes_49":
                        this.ResourceTypes[49] = Convert.ToUInt32(xa.Value);
                        break;
                    // PartitionStateArray
                    case "_PartitionStateCount":
                        // we need to change array size here before the nodes are parsed
                        _PartitionStateCount = Convert.ToUInt32(xa.Value);
                        // Only the count is stored here; the array is resized when the
                        // PartitionState element is reached.
                        break;
                    case "XmlArrayIndex":
                        // get index
                        index = Convert.ToUInt32(xa.Value);
                        break;
                    // unknown attribute (aka. from a later version)
                    default:
                        // Any other attribute is kept so ToXml can write it back unchanged.
                        _UnknownAttributes.Add(xa);
                        break;
                }
            }

            // get all child nodes
            foreach (XElement xe in rootNode.Elements())
            {
                // Child elements are matched by local name, like the attributes above.
                nodeName = xe.Name.LocalName;
                switch (nodeName)
                {
                        // Note that the layout has now changed for array structures
                        // Adding just nested elements previously did not require the top-level node - this is now used to store the array
                        // Under the array node there are nested state nodes
                        // new: <RoomState><PartitionState><PartitionState>...
                        // old: <RoomState><PartitionState>...
                        // PartitionState
                    case "PartitionState":
                    // Both element names are accepted for the wrapper node.
                    case "PartitionState_PartitionState":
                        // When the current array length differs from the count read from the
                        // attributes, a new array of null slots replaces it; otherwise the
                        // existing partition objects are reused and updated in place. Example: a
                        // count of 3 with a 2-element array gives a new 3-slot array.
                        if (PartitionState.Length != _PartitionStateCount) PartitionState = new CPartitionState[_PartitionStateCount];
                        foreach (XElement xe2 in xe.Elements())
                        {
                            String nodeName2 = xe2.Name.LocalName;
                            switch (nodeName2)
                            {
                                case "PartitionState":
                                case "PartitionState_PartitionState":
                                    // Each nested partition must carry an XmlArrayIndex below the
                                    // count: a missing attribute or an index past the end throws,
                                    // and the catch below rethrows it.
                                    index = Convert.ToUInt32(xe2.Attributes("XmlArrayIndex").FirstOrDefault().Value);
                                    // Slots left null by a resize get a new partition; existing
                                    // ones are updated in place.
                                    if (PartitionState[index] == null) PartitionState[index] = new CPartitionState();
                                    valid = PartitionState[index].FromXml(xe2, "", isCopy, sendNotifications);
                                    // A failed partition ends the load with false; the flag is set
                                    // back to true but no "RoomState" event is raised, and unknown
                                    // attributes and elements found so far stay recorded.
                                    if (valid == false) { _SendNotification = true; return valid; }
                                    break;
                                default:
                                    // unknown node
                                    _UnknownNodes.Add(xe2);
                                    // Elements inside the wrapper that are not partitions are kept
                                    // in _UnknownNodes, and ToXml adds them back as children of
                                    // the room element.
                                    break;
                            }
                        }

                        break;
                    default:
                        // unknown node
                        _UnknownNodes.Add(xe);
                        // Other top-level elements are kept so ToXml can write them back after the
                        // partition wrapper.
                        break;
                }
            }
            }
            catch
            {
                if (!sendNotifications) { _SendNotification = true; }
                // The bare throw rethrows the original exception with its stack after the flag is
                // restored, so callers handle parse errors from FromXml themselves.
                throw;
            }

            // Reached only when every partition loaded; when notifications were suppressed, one
            // "RoomState" event stands in for the per-field events.
            if (!sendNotifications) { _SendNotification = true; this.OnPropertyChanged("RoomState"); }

            return valid;
        }

        #region StateRange Validation

        /// <summary>
        /// These methods enforce range constraints based on the member's bounds.
        /// </summary>
        protected Boolean IsValidName(String name)
        {
            Boolean isValid = true;
            // Null fails, as does a length outside Name_Min to Name_Max; the empty string passes,
            // which is why SetDefaultValues can set "".
            if ((name ==  null) || (name.Length < CRoomState.Name_Min) || (name.Length > CRoomState.Name_Max))
            {
                isValid = false;
            }
            return isValid;
        }

        protected Boolean IsValidID(UInt32 id)
        {
            Boolean isValid = true;
            if ((id < CRoomState.ID_Min) || (id > CRoomState.ID_Max))
            {
                isValid = false;
            }
            else
            {
                // A value must be a multiple of the increment unless it equals the maximum; with
                // ID_Increment 1 every remainder is 0, so this branch never rejects an ID.
                if ((id % CRoomState.ID_Increment) != 0)
                {
                    if (id != CRoomState.ID_Max)
                    {
                        isValid = false;
                    }
                }
            }
            return isValid;
        }
        protected Boolean IsValidCurrentState(UInt32 currentstate)
        {
            Boolean isValid = true;
            if ((currentstate < CRoomState.CurrentState_Min) || (currentstate > CRoomState.CurrentState_Max))
            {
                isValid = false;
            }
            else
            {
                if ((currentstate % CRoomState.CurrentState_Increment) != 0)
                {
                    if (currentstate != CRoomState.CurrentState_Max)
                    {
                        isValid = false;
                    }
                }
            }
            return isValid;
        }

        protected Boolean IsValidResourceTypes(UInt32 resourcetypes)
        {
            Boolean isValid = true;
            // Each entry must lie in 0 to 50. Example: 50 passes and 51 fails; with an increment
            // of 1 the multiple test below never rejects a value in range.
            if ((resourcetypes < CRoomState.ResourceTypes_Min) || (resourcetypes > CRoomState.ResourceTypes_Max))
            {
                isValid = false;
            }
            else
            {
                if ((resourcetypes % CRoomState.ResourceTypes_Increment) != 0)
                {
                    if (resourcetypes != CRoomState.ResourceTypes_Max)
                    {
                        isValid = false;
                    }
                }
            }
            return isValid;
        }

        #endregion
	
        #region Array Support
        /// <summary>
        /// Builds a fresh array of _PartitionStateCount new partitions; unlike the PartitionState
        /// setter it reads the count instead of updating it.
        /// </summary>
        private void SetPartitionStateArray()
        {
            _PartitionState = new CPartitionState[_PartitionStateCount];
            for (int n = 0; n < _PartitionStateCount; n++) _PartitionState[n] = new CPartitionState();
        }

        /// <summary>
        /// Checks equality between arrays
        /// </summary>
        /// <param name="other">CPartitionState[] array to check equality with</param>
        public Boolean PartitionStateEquals(CPartitionState[] other)
        {
            // Two empty arrays compare equal, since the loop does not run and the initial true is
            // returned.
            Boolean isEqual = true;

            // Simple condition - if the array sizes do not even match, there's no point in comparing values
            if (this._PartitionState.Length != other.Length) return false;

            for (int n = 0; n < other.Length; n++)
            {
                // Partitions are compared pairwise by position with CPartitionState.Equals and the
                // loop stops at the first mismatch, so the same partitions in a different order
                // compare unequal.
                isEqual = this._PartitionState[n].Equals(other[n]);
                if (!isEqual) break;
            }

            return isEqual;
        }
        #endregion

        #region Notification

        /// <summary>
        /// Raises an event when a property is successfully changed
        /// </summary>
        public virtual event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises the PropertyChanged event
        /// </summary>
        protected virtual void OnPropertyChanged(String name)
        {
            // The event fires only when a handler is attached and _SendNotification is true;
            // SetPayloadData and FromXml clear the flag during bulk loads so handlers see one
            // "RoomState" event instead of one per field.
            if (PropertyChanged != null)
            {
                if (_SendNotification == true) PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }

        #endregion
	}
}
