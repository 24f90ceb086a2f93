/*
 * Holds the settings of one AVB object as a change-notifying model, and moves them to and from a
 * nested binary payload. Scalar values live in one private struct and pass through property
 * setters that clamp, validate and raise PropertyChanged. Four version objects, four listener
 * streams, four talker streams and two location IDs sit beneath it as children. GetPayloadData
 * writes every field and child payload into one byte array in a fixed order, and SetPayloadData
 * reads that same order back, so the two must change together. Location-ID paths send GetValue,
 * SetValue, GetLocalObject and SetLocalObject either to this object or to the first child that
 * matches the path.
 */
using System;
using System.Runtime.InteropServices;

namespace SellaLin
{

    /// <summary>
    /// Each scalar setter silently ignores a value that fails its IsValid check. An assignment can
    /// therefore leave the old value in place and raise no event.
    /// </summary>
    public class CAVB : IRRoomRObj, System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// Field order here is for reference only: GetPayloadData writes each field by hand with
        /// BitConverter and nested payloads rather than marshalling this struct.
        /// </summary>
        [System.Runtime.InteropServices.StructLayoutAttribute(System.Runtime.InteropServices.LayoutKind.Sequential, CharSet = System.Runtime.InteropServices.CharSet.Auto, Pack = 1)]
        private struct SAVB
        {
            /// <summary>
            /// The gain values are decimals in memory but are sent as 4-byte singles, each inside a
            /// 16-byte payload slot.
            /// </summary>
            public decimal Gain;
            public string SerialNumber;
            public string MacAddress;
            public byte NumberTalkers;
            public byte NumberListeners;
            public byte Linked;
            public System.UInt32 ID;
            public string ChannelName;
            public string ChannelSecondaryName;
            public byte Mute;
            public decimal GainMin;
            public decimal GainMax;
            /// <summary>
            /// FutureData holds opaque bytes; its setter accepts an array only when its length is
            /// at most the stored FutureDataLength, so the length is set first wherever both
            /// change.
            /// </summary>
            public byte[] FutureData;
            public uint FutureDataLength;
        };

	    /// <summary>
	    /// This is a value-type field, so each property setter assigns into its members in place.
	    /// </summary>
	    private SAVB _AVB;

        /// <summary>
        /// The four version children are reset with ID 1 by SetDefaultValues and replaced with
        /// fresh copies by SetValues.
        /// </summary>
        private CVersion _BlackfinVersion = new CVersion();
	    private CVersion _FpgaVersion = new CVersion();
	    private CVersion _Version = new CVersion();
	    private CVersion _XMOSVersion = new CVersion();

	    /// <summary>
	    /// These are fixed four-slot arrays. The index bounds in GetListeners/SetListeners, the
	    /// payload layout, Equals and SetDefaultValues all assume exactly four entries.
	    /// </summary>
	    private CAVBStream[] _Listeners = new CAVBStream[4];
	    private CAVBStream[] _Talkers = new CAVBStream[4];

        /// <summary>
        /// LocationID is the node path that addresses this object; SetLocationNodes rebuilds it and
        /// GetLocalObject compares requests against it.
        /// </summary>
        private CLocationID _LocationID = new CLocationID();
    	
	    private CRoomLocationID _RoomLocationID = new CRoomLocationID();

        /// <summary>
        /// While this flag is false, OnPropertyChanged raises nothing. SetPayloadData clears it
        /// during a silent load and sets it back afterwards, including when parsing fails.
        /// </summary>
        bool _SendNotification = true;

	    /// <summary>
	    /// Strings start empty and FutureData starts as a zero-length array matching a
	    /// FutureDataLength of 0, so the validators never see null here. Every stream slot is
	    /// filled before SetDefaultValues, which then resets each one.
	    /// </summary>
	    public CAVB()
	    {
		    _AVB.SerialNumber = string.Empty;
		    _AVB.MacAddress = string.Empty;
		    _AVB.ChannelName = string.Empty;
		    _AVB.ChannelSecondaryName = string.Empty;
		    _AVB.FutureDataLength = 0;
		    _AVB.FutureData = new byte[_AVB.FutureDataLength];

            _Listeners[0] = new CAVBStream();
            _Listeners[1] = new CAVBStream();
            _Listeners[2] = new CAVBStream();
            _Listeners[3] = new CAVBStream();
            _Talkers[0] = new CAVBStream();
            _Talkers[1] = new CAVBStream();
            _Talkers[2] = new CAVBStream();
            _Talkers[3] = new CAVBStream();

		    // SetDefaultValues goes through the validating setters, so each default it assigns
		    // must pass the same checks a caller's value would.
		    SetDefaultValues();
    	}

	    /// <summary>
	    /// The copy constructor builds defaults first, then SetValues overwrites them with avb's
	    /// values and copies of its children.
	    /// </summary>
	    public CAVB(CAVB avb) : this()
	    {
		    SetValues(avb);
	    }

	    ~CAVB( )
	    {

	    }
	
        public decimal Gain
	    {
		    get => _AVB.Gain;
		    // Clamps to -65..20 first, then requires a multiple of 0.5. For example, 25 becomes 20
		    // and is stored, while 1.25 stays 1.25, fails the step check and is dropped with no
		    // event.
		    set
		    {
				decimal val = value;
				if (val > 20.000m)
					val = 20.000m;
				if (val < -65.000m)
					val = -65.000m;
			    if (IsValidGain(val))
			    {
				    _AVB.Gain = val;
				    OnPropertyChanged("Gain");
			    }
		    }
	    }

        /// <summary>
        /// Null, or text longer than 20 characters, is rejected and the old value kept; an empty
        /// string is accepted.
        /// </summary>
        public string SerialNumber
	    {
		    get => _AVB.SerialNumber;
		    set
		    {
			    string val = value;
			    if (IsValidSerialNumber(val))
			    {
				    _AVB.SerialNumber = val;
				    OnPropertyChanged("SerialNumber");
			    }
		    }
	    }

        /// <summary>
        /// Uses the same 20-character limit as SerialNumber; the text's format is not checked.
        /// </summary>
        public string MacAddress
	    {
		    get => _AVB.MacAddress;
		    set
		    {
			    string val = value;
			    if (IsValidMacAddress(val))
			    {
				    _AVB.MacAddress = val;
				    OnPropertyChanged("MacAddress");
			    }
		    }
	    }

        /// <summary>
        /// Values above 4 are clamped to 4 rather than rejected, so assigning 9 stores 4.
        /// </summary>
        public byte NumberTalkers
	    {
		    get => _AVB.NumberTalkers;
		    set
		    {
				byte val = value;
				if (val > 4)
					val = 4;
				if (val < 0)
					val = 0;
			    if (IsValidNumberTalkers(val))
			    {
				    _AVB.NumberTalkers = val;
				    OnPropertyChanged("NumberTalkers");
			    }
		    }
	    }

        /// <summary>
        /// Clamped to 0..4 like NumberTalkers. The count is stored on its own and does not resize
        /// the four-slot Listeners array.
        /// </summary>
        public byte NumberListeners
	    {
		    get => _AVB.NumberListeners;
		    set
		    {
				byte val = value;
				if (val > 4)
					val = 4;
				if (val < 0)
					val = 0;
			    if (IsValidNumberListeners(val))
			    {
				    _AVB.NumberListeners = val;
				    OnPropertyChanged("NumberListeners");
			    }
		    }
	    }

        /// <summary>
        /// Clamped to a 0/1 flag, so any byte above 1 is stored as 1.
        /// </summary>
        public byte Linked
	    {
		    get => _AVB.Linked;
		    set
		    {
				byte val = value;
				if (val > 1)
					val = 1;
				if (val < 0)
					val = 0;
			    if (IsValidLinked(val))
			    {
				    _AVB.Linked = val;
				    OnPropertyChanged("Linked");
			    }
		    }
	    }

        /// <summary>
        /// Every uint passes both the clamp and IsValidID, so each assignment is stored and
        /// notified.
        /// </summary>
        public UInt32 ID
	    {
		    get => _AVB.ID;
		    set
		    {
			    uint val = value;
			    if (val > 4294967295)
				    val = 4294967295;
			    if (val < 0)
				    val = 0;
			    if (IsValidID(val))
			    {
				    _AVB.ID = val;
				    OnPropertyChanged("ID");
			    }
		    }
	    }

        /// <summary>
        /// Null, or text longer than 64 characters, is rejected. A SetPayloadData load with isCopy
        /// set leaves this field alone.
        /// </summary>
        public string ChannelName
	    {
		    get => _AVB.ChannelName;
		    set
		    {
			    string val = value;
			    if (IsValidChannelName(val))
			    {
				    _AVB.ChannelName = val;
				    OnPropertyChanged("ChannelName");
			    }
		    }
	    }

        /// <summary>
        /// Uses the same 64-character rule as ChannelName, and is likewise skipped by isCopy loads.
        /// </summary>
        public string ChannelSecondaryName
	    {
		    get => _AVB.ChannelSecondaryName;
		    set
		    {
			    string val = value;
			    if (IsValidChannelSecondaryName(val))
			    {
				    _AVB.ChannelSecondaryName = val;
				    OnPropertyChanged("ChannelSecondaryName");
			    }
		    }
	    }

        /// <summary>
        /// Treated as a 0/1 flag: assigning 5 is clamped to 1.
        /// </summary>
        public byte Mute
	    {
		    get => _AVB.Mute;
		    set
		    {
				byte val = value;
				if (val > 1)
					val = 1;
				if (val < 0)
					val = 0;
			    if (IsValidMute(val))
			    {
				    _AVB.Mute = val;
				    OnPropertyChanged("Mute");
			    }
		    }
	    }

        /// <summary>
        /// Uses the same clamp and 0.5 step as Gain. The setter does not compare against GainMax or
        /// Gain, so the limits are independent values.
        /// </summary>
        public decimal GainMin
	    {
		    get => _AVB.GainMin;
		    set
		    {
				decimal val = value;
				if (val > 20.000m)
					val = 20.000m;
				if (val < -65.000m)
					val = -65.000m;
			    if (IsValidGainMin(val))
			    {
				    _AVB.GainMin = val;
				    OnPropertyChanged("GainMin");
			    }
		    }
	    }

        /// <summary>
        /// Clamped to -65..20 like the others. IsValidGainMax checks only the range, so a value
        /// such as 3.7 is stored here, while GainMin would drop it.
        /// </summary>
        public decimal GainMax
	    {
		    get => _AVB.GainMax;
		    set
		    {
				decimal val = value;
				if (val > 20.000m)
					val = 20.000m;
				if (val < -65.000m)
					val = -65.000m;
			    if (IsValidGainMax(val))
			    {
				    _AVB.GainMax = val;
				    OnPropertyChanged("GainMax");
			    }
		    }
	    }

        /// <summary>
        /// Accepted only when its length is at most the current FutureDataLength. Assigning a
        /// 10-byte array while FutureDataLength is 0 is silently ignored, so set the length first.
        /// The array reference is stored as given.
        /// </summary>
        public byte[] FutureData
	    {
		    get => _AVB.FutureData;
		    set
		    {
				byte[] val = value;
			    if (IsValidFutureData(val))
			    {
				    _AVB.FutureData = val;
				    OnPropertyChanged("FutureData");
			    }
		    }
	    }

        /// <summary>
        /// Capped at 20971520. Lowering it below the current FutureData length does not trim the
        /// stored array.
        /// </summary>
        public UInt32 FutureDataLength
	    {
		    get => _AVB.FutureDataLength;
		    set
		    {
			    uint val = value;
			    if (val > 20971520)
				    val = 20971520;
			    if (val < 0)
				    val = 0;
			    if (IsValidFutureDataLength(val))
			    {
				    _AVB.FutureDataLength = val;
				    OnPropertyChanged("FutureDataLength");
			    }
		    }
	    }


	    /// <summary>
	    /// Version children are replaced by reference, without notification or a null check.
	    /// </summary>
	    public CVersion BlackfinVersion
	    {
		    get => _BlackfinVersion;
	        set => _BlackfinVersion = value;
	    }

	    public CVersion FpgaVersion
	    {
		    get => _FpgaVersion;
	        set => _FpgaVersion = value;
	    }

	    public CVersion Version
	    {
		    get => _Version;
	        set => _Version = value;
	    }

	    public CVersion XMOSVersion
	    {
		    get => _XMOSVersion;
	        set => _XMOSVersion = value;
	    }

	    /// <summary>
	    /// The getter hands out the live array, so element writes through it change this object
	    /// directly.
	    /// </summary>
	    public CAVBStream[] Listeners
	    {
		    get => _Listeners;
	        // Always reallocates at the current length of four and copies value into it. A longer
	        // array makes CopyTo throw; a shorter one leaves the trailing slots null until
	        // SetDefaultValues refills them.
	        set
	        {
		        _Listeners = new CAVBStream[ _Listeners.Length];
		        value.CopyTo(_Listeners, 0);
	        }
	    }

	    /// <summary>
	    /// Returns the stored stream for index 0..3 and null for any other index; since the index
	    /// is unsigned, only the upper bound has effect.
	    /// </summary>
	    public CAVBStream GetListeners(uint index)
	    {
		    CAVBStream listeners = null;
		    if( index >= 0 && index < 4)
		    {
			    listeners = _Listeners[index];
		    }
		    return listeners;
	    }

	    /// <summary>
	    /// Stores the given reference itself, which may be null. For an index of 4 or more it
	    /// returns false and changes nothing.
	    /// </summary>
	    public bool SetListeners(uint index, CAVBStream listeners)
	    {
		    bool ret = false;
		    if( index >= 0 && index < 4)
		    {
			    _Listeners[index] = listeners;
			    ret = true;
		    }
		    return ret;
	    }

	    /// <summary>
	    /// Uses the same copy-on-assign rule as Listeners: a fresh four-slot array is filled from
	    /// value.
	    /// </summary>
	    public CAVBStream[] Talkers
	    {
		    get => _Talkers;
            set
	        {
		        _Talkers = new CAVBStream[ _Talkers.Length];
		        value.CopyTo(_Talkers, 0);
	        }
	    }

	    /// <summary>
	    /// Returns null for an index of 4 or more.
	    /// </summary>
	    public CAVBStream GetTalkers(uint index)
	    {
		    CAVBStream talkers = null;
		    if( index >= 0 && index < 4)
		    {
			    talkers = _Talkers[index];
		    }
		    return talkers;
	    }

	    /// <summary>
	    /// Stores the reference as given; returns false for an index outside 0..3.
	    /// </summary>
	    public bool SetTalkers(uint index, CAVBStream talkers)
	    {
		    bool ret = false;
		    if( index >= 0 && index < 4)
		    {
			    _Talkers[index] = talkers;
			    ret = true;
		    }
		    return ret;
	    }
    	
	    /// <summary>
	    /// Reassigning LocationID swaps the path object without pushing it to children;
	    /// SetLocationNodes does that propagation.
	    /// </summary>
	    public CLocationID LocationID
	    {
		    get => _LocationID;
	        set =>  _LocationID = value;
	    }
    	
	    /// <summary>
	    /// Replaced by reference and not propagated to children; SetPayloadData applies it even for
	    /// isCopy loads.
	    /// </summary>
	    public CRoomLocationID RoomLocationID
	    {
		    get => _RoomLocationID;
	        set => _RoomLocationID = value;
	    }

	    /// <summary>
	    /// Static metadata for each property: range, default, step, precision, read-only flag,
	    /// description and the numeric PropertyID that GetValue and SetValue switch on. The setters
	    /// hard-code the same limits, so a change here must be mirrored in them.
	    /// </summary>
	    public static decimal Gain_Max  { get => 20.000m; }
	    public static decimal Gain_Min { get => -65.000m; }
	    public static decimal Gain_Default { get => 0.000m; }
	    public static decimal Gain_Increment { get => 0.500m; }
	    public static byte Gain_Precision { get => 1; }
	    public static bool Gain_ReadOnly { get => false; }
	    public static uint Gain_ArrayCount { get => 0; }
	    public static string Gain_Description { get => "Gain will control the volume level of the audio within the object."; }
	    /// <summary>
	    /// Key 2 is the case label GetValue and SetValue use for Gain.
	    /// </summary>
	    public static uint Gain_PropertyID { get => 2; }

	    /// <summary>
	    /// For string properties, Max and Min are character-count limits; 20 matches the check in
	    /// IsValidSerialNumber.
	    /// </summary>
	    public static uint SerialNumber_Max { get => 20; }
	    public static uint SerialNumber_Min { get => 0; }
	    public static uint SerialNumber_Default { get => 0; }
	    public static uint SerialNumber_Increment { get => 1; }
	    public static byte SerialNumber_Precision { get => 1; }
	    /// <summary>
	    /// The read-only flag is metadata only. The SerialNumber setter and SetValue accept writes
	    /// regardless.
	    /// </summary>
	    public static bool SerialNumber_ReadOnly { get => true; }
	    public static uint SerialNumber_ArrayCount { get => 0; }
	    public static string SerialNumber_Description { get => "SerialNumber returns the serial number of the object."; }
	    public static uint SerialNumber_PropertyID { get => 108; }

	    public static uint MacAddress_Max { get => 20; }
	    public static uint MacAddress_Min { get => 0; }
	    public static uint MacAddress_Default { get => 0; }
	    public static uint MacAddress_Increment { get => 1; }
	    public static byte MacAddress_Precision { get => 1; }
	    public static bool MacAddress_ReadOnly { get => false; }
	    public static uint MacAddress_ArrayCount { get => 0; }
	    public static string MacAddress_Description { get => "MacAddress will hold the Mac address of the ethernet port of the device."; }
	    public static uint MacAddress_PropertyID { get => 118; }

	    /// <summary>
	    /// The 0..4 range here is the same one the NumberTalkers setter clamps to.
	    /// </summary>
	    public static byte NumberTalkers_Max  { get => 4; }
	    public static byte NumberTalkers_Min { get => 0; }
	    public static byte NumberTalkers_Default { get => 0; }
	    public static byte NumberTalkers_Increment { get => 1; }
	    public static byte NumberTalkers_Precision { get => 1; }
	    public static bool NumberTalkers_ReadOnly { get => false; }
	    public static uint NumberTalkers_ArrayCount { get => 0; }
	    public static string NumberTalkers_Description { get => "NumberTalkers is the number of AVB transmission streams"; }
	    public static uint NumberTalkers_PropertyID { get => 139; }

	    public static byte NumberListeners_Max  { get => 4; }
	    public static byte NumberListeners_Min { get => 0; }
	    public static byte NumberListeners_Default { get => 0; }
	    public static byte NumberListeners_Increment { get => 1; }
	    public static byte NumberListeners_Precision { get => 1; }
	    public static bool NumberListeners_ReadOnly { get => false; }
	    public static uint NumberListeners_ArrayCount { get => 0; }
	    public static string NumberListeners_Description { get => "NumberListeners is the number of AVB stream receivers"; }
	    public static uint NumberListeners_PropertyID { get => 140; }

	    public static byte Linked_Max  { get => 1; }
	    public static byte Linked_Min { get => 0; }
	    public static byte Linked_Default { get => 0; }
	    public static byte Linked_Increment { get => 1; }
	    public static byte Linked_Precision { get => 1; }
	    public static bool Linked_ReadOnly { get =>false; }
	    public static uint Linked_ArrayCount { get => 0; }
	    public static string Linked_Description { get => "Linked will state whether there are AVB streams flowing or not. 0 = no linked streams, 1 = linked streams."; }
	    public static uint Linked_PropertyID { get => 141; }

	    /// <summary>
	    /// The ID range spans the whole uint type.
	    /// </summary>
	    public static uint ID_Max { get => 4294967295; }
	    public static uint ID_Min { get => 0; }
	    public static uint ID_Default { get => 0; }
	    public static uint ID_Increment { get => 1; }
	    public static byte ID_Precision { get => 1; }
	    public static bool ID_ReadOnly { get => false; }
	    public static uint ID_ArrayCount { get => 0; }
	    public static string ID_Description { get => "ID is a value that will uniquely identify an object."; }
	    public static uint ID_PropertyID { get => 154; }

	    /// <summary>
	    /// The 64 limit is the length enforced by IsValidChannelName.
	    /// </summary>
	    public static uint ChannelName_Max { get => 64; }
	    public static uint ChannelName_Min { get => 0; }
	    public static uint ChannelName_Default { get => 0; }
	    public static uint ChannelName_Increment { get => 0; }
	    public static byte ChannelName_Precision { get => 1; }
	    public static bool ChannelName_ReadOnly { get => false; }
	    public static uint ChannelName_ArrayCount { get => 0; }
	    public static string ChannelName_Description { get => "Channel name property with max len 64"; }
	    public static uint ChannelName_PropertyID { get => 195; }

	    public static uint ChannelSecondaryName_Max { get => 64; }
	    public static uint ChannelSecondaryName_Min { get => 0; }
	    public static uint ChannelSecondaryName_Default { get => 0; }
	    public static uint ChannelSecondaryName_Increment { get => 0; }
	    public static byte ChannelSecondaryName_Precision { get => 1; }
	    public static bool ChannelSecondaryName_ReadOnly { get => false; }
	    public static uint ChannelSecondaryName_ArrayCount { get => 0; }
	    public static string ChannelSecondaryName_Description { get => "Secondary name of a channel"; }
	    public static uint ChannelSecondaryName_PropertyID { get => 196; }

	    public static byte Mute_Max  { get => 1; }
	    public static byte Mute_Min { get => 0; }
	    public static byte Mute_Default { get => 0; }
	    public static byte Mute_Increment { get => 1; }
	    public static byte Mute_Precision { get => 1; }
	    public static bool Mute_ReadOnly { get => false; }
	    public static uint Mute_ArrayCount { get => 0; }
	    public static string Mute_Description { get => "0 = off and 1 = on"; }
	    public static uint Mute_PropertyID { get => 197; }

	    public static decimal GainMin_Max  { get => 20.000m; }
	    public static decimal GainMin_Min { get => -65.000m; }
	    /// <summary>
	    /// GainMin defaults to the bottom of the range and GainMax to the top, so a fresh object
	    /// spans the full -65..20.
	    /// </summary>
	    public static decimal GainMin_Default { get => -65.000m; }
	    public static decimal GainMin_Increment { get => 0.500m; }
	    public static byte GainMin_Precision { get => 2; }
	    public static bool GainMin_ReadOnly { get => false; }
	    public static uint GainMin_ArrayCount { get => 0; }
	    public static string GainMin_Description { get => "User specified minimum gain"; }
	    public static uint GainMin_PropertyID { get => 198; }

	    public static decimal GainMax_Max  { get => 20.000m; }
	    public static decimal GainMax_Min { get => -65.000m; }
	    public static decimal GainMax_Default { get => 20.000m; }
	    /// <summary>
	    /// GainMax advertises a step of 1.0, while IsValidGainMax checks only the range.
	    /// </summary>
	    public static decimal GainMax_Increment { get => 1.000m; }
	    public static byte GainMax_Precision { get => 2; }
	    public static bool GainMax_ReadOnly { get => false; }
	    public static uint GainMax_ArrayCount { get => 0; }
	    public static string GainMax_Description { get => "User specified max gain"; }
	    public static uint GainMax_PropertyID { get => 199; }

	    /// <summary>
	    /// The FutureData limits are a byte count that matches the cap in IsValidFutureData and in
	    /// the FutureDataLength setter.
	    /// </summary>
	    public static uint FutureData_Max { get => 20971520; }
	    public static uint FutureData_Min { get => 0; }
	    public static uint FutureData_Default { get => 0; }
	    public static uint FutureData_Increment { get => 1; }
	    public static byte FutureData_Precision { get => 1; }
	    public static bool FutureData_ReadOnly { get => false; }
	    public static uint FutureData_ArrayCount { get => 0; }
	    public static string FutureData_Description { get => "FutureData will hold envelopes of a version newer than the current version of object that contains this data so there is no data loss"; }
	    public static uint FutureData_PropertyID { get => 203; }

	    public static uint FutureDataLength_Max  { get =>20971520; }
	    public static uint FutureDataLength_Min { get => 0; }
	    public static uint FutureDataLength_Default { get => 0; }
	    public static uint FutureDataLength_Increment { get => 1; }
	    public static byte FutureDataLength_Precision { get => 1; }
	    public static bool FutureDataLength_ReadOnly { get => false; }
	    public static uint FutureDataLength_ArrayCount { get => 0; }
	    public static string FutureDataLength_Description { get => "FutureDataLength is the length of the data that is contained within FutureData."; }
	    public static uint FutureDataLength_PropertyID { get => 204; }

	    /// <summary>
	    /// Resets every scalar through its setter, then resets each child in place. It is virtual
	    /// so a subclass can extend the reset.
	    /// </summary>
	    public virtual void SetDefaultValues()
	    {
		    Gain = 0.000m;
		    SerialNumber = "";
		    MacAddress = "";
		    NumberTalkers = 0;
		    NumberListeners = 0;
		    Linked = 0;
		    ID = 0;
		    ChannelName = "";
		    ChannelSecondaryName = "";
		    Mute = 0;
		    GainMin = -65.000m;
		    GainMax = 20.000m;
            // FutureData is assigned before FutureDataLength. A zero-length array passes
            // validation whatever the stored length is, and the length is then brought down to 0.
            FutureData = new byte[0];
            FutureDataLength = 0;

		    // Each version child keeps its object but is reset and given ID 1.
		    BlackfinVersion.SetDefaultValues();
		    BlackfinVersion.ID = 1;
		    FpgaVersion.SetDefaultValues();
		    FpgaVersion.ID = 1;
		    Version.SetDefaultValues();
		    Version.ID = 1;
		    XMOSVersion.SetDefaultValues();
		    XMOSVersion.ID = 1;

            // A slot may be null after a Listeners/Talkers assignment or SetListeners(null), so it
            // is recreated before the reset. Each stream's ID is set equal to its slot index, 0 to
            // 3.
            if ( _Listeners[0] == null)
                _Listeners[0] = new CAVBStream();
            _Listeners[0].SetDefaultValues();
		    Listeners[0].ID = 0;
            if (_Listeners[1] == null)
                _Listeners[1] = new CAVBStream();
            _Listeners[1].SetDefaultValues();
		    Listeners[1].ID = 1;
            if (_Listeners[2] == null)
                _Listeners[2] = new CAVBStream();
            _Listeners[2].SetDefaultValues();
		    Listeners[2].ID = 2;
            if (_Listeners[3] == null)
                _Listeners[3] = new CAVBStream();
            _Listeners[3].SetDefaultValues();
		    Listeners[3].ID = 3;
            if (_Talkers[0] == null)
                _Talkers[0] = new CAVBStream();
            _Talkers[0].SetDefaultValues();
		    Talkers[0].ID = 0;
            if (_Talkers[1] == null)
                _Talkers[1] = new CAVBStream();
            _Talkers[1].SetDefaultValues();
		    Talkers[1].ID = 1;
            if (_Talkers[2] == null)
                _Talkers[2] = new CAVBStream();
            _Talkers[2].SetDefaultValues();
		    Talkers[2].ID = 2;
            if (_Talkers[3] == null)
                _Talkers[3] = new CAVBStream();
            _Talkers[3].SetDefaultValues();
		    Talkers[3].ID = 3;

		    // The location objects are reset in place through their own SetDefaultValues.
		    LocationID.SetDefaultValues();
		    RoomLocationID.SetDefaultValues();
	    }

	    /// <summary>
	    /// Copies another CAVB into this one. Scalars go through the validating setters, FutureData
	    /// is copied into a new array, and every child is replaced by an instance built with its
	    /// copy constructor.
	    /// </summary>
	    public void SetValues(CAVB avb)
	    {
		    Gain = avb.Gain;
		    SerialNumber = avb.SerialNumber;
		    MacAddress = avb.MacAddress;
		    NumberTalkers = avb.NumberTalkers;
		    NumberListeners = avb.NumberListeners;
		    Linked = avb.Linked;
		    ID = avb.ID;
		    ChannelName = avb.ChannelName;
		    ChannelSecondaryName = avb.ChannelSecondaryName;
		    Mute = avb.Mute;
		    GainMin = avb.GainMin;
		    GainMax = avb.GainMax;
		    // Writing into the struct bypasses IsValidFutureData, which could reject the array
		    // while this object's FutureDataLength is still smaller. CopyTo then fills the new
		    // array through the getter.
		    _AVB.FutureData = new byte[avb.FutureData.Length];
		    avb.FutureData.CopyTo(FutureData, 0);
		    // Set after the array so the length follows the copied data. It raises a
		    // FutureDataLength event but no FutureData event.
		    FutureDataLength = avb.FutureDataLength;

		    BlackfinVersion = new CVersion(avb.BlackfinVersion);
    		
		    FpgaVersion = new CVersion(avb.FpgaVersion);
    		
		    Version = new CVersion(avb.Version);
    		
		    XMOSVersion = new CVersion(avb.XMOSVersion);
    		
		    // Indexing the Listeners getter writes into the live array, replacing each slot's
		    // object rather than copying into it.
		    Listeners[0]= new CAVBStream(avb.Listeners[0]);
		    Listeners[1]= new CAVBStream(avb.Listeners[1]);
		    Listeners[2]= new CAVBStream(avb.Listeners[2]);
		    Listeners[3]= new CAVBStream(avb.Listeners[3]);
    		
		    Talkers[0]= new CAVBStream(avb.Talkers[0]);
		    Talkers[1]= new CAVBStream(avb.Talkers[1]);
		    Talkers[2]= new CAVBStream(avb.Talkers[2]);
		    Talkers[3]= new CAVBStream(avb.Talkers[3]);

		    LocationID = new CLocationID(avb.LocationID);
		    RoomLocationID = new CRoomLocationID(avb.RoomLocationID);
	    }

	    /// <summary>
	    /// Compares every scalar, but for FutureData only its length and not its bytes, then calls
	    /// each child's Equals. A null or non-CAVB argument gives false.
	    /// </summary>
	    public override bool Equals(object other)
	    {
		    return other is CAVB
			    && _AVB.Gain == ((CAVB)other)._AVB.Gain
			    && _AVB.SerialNumber == ((CAVB)other)._AVB.SerialNumber
			    && _AVB.MacAddress == ((CAVB)other)._AVB.MacAddress
			    && _AVB.NumberTalkers == ((CAVB)other)._AVB.NumberTalkers
			    && _AVB.NumberListeners == ((CAVB)other)._AVB.NumberListeners
			    && _AVB.Linked == ((CAVB)other)._AVB.Linked
			    && _AVB.ID == ((CAVB)other)._AVB.ID
			    && _AVB.ChannelName == ((CAVB)other)._AVB.ChannelName
			    && _AVB.ChannelSecondaryName == ((CAVB)other)._AVB.ChannelSecondaryName
			    && _AVB.Mute == ((CAVB)other)._AVB.Mute
			    && _AVB.GainMin == ((CAVB)other)._AVB.GainMin
			    && _AVB.GainMax == ((CAVB)other)._AVB.GainMax
			    && _AVB.FutureDataLength == ((CAVB)other)._AVB.FutureDataLength
			    && _BlackfinVersion.Equals(((CAVB)other)._BlackfinVersion)
			    && _FpgaVersion.Equals(((CAVB)other)._FpgaVersion)
			    && _Version.Equals(((CAVB)other)._Version)
			    && _XMOSVersion.Equals(((CAVB)other)._XMOSVersion)
			    && _Listeners[0].Equals(((CAVB)other)._Listeners[0])
			    && _Listeners[1].Equals(((CAVB)other)._Listeners[1])
			    && _Listeners[2].Equals(((CAVB)other)._Listeners[2])
			    && _Listeners[3].Equals(((CAVB)other)._Listeners[3])
			    && _Talkers[0].Equals(((CAVB)other)._Talkers[0])
			    && _Talkers[1].Equals(((CAVB)other)._Talkers[1])
			    && _Talkers[2].Equals(((CAVB)other)._Talkers[2])
			    && _Talkers[3].Equals(((CAVB)other)._Talkers[3])
			    && _LocationID.Equals(((CAVB)other)._LocationID)
			    && _RoomLocationID.Equals(((CAVB)other)._RoomLocationID)
			    ;
	    }

	    /// <summary>
	    /// Uses only ID, which Equals also compares, so equal objects always hash alike.
	    /// </summary>
	    public override int GetHashCode()
	    {
		    return _AVB.ID.GetHashCode();
	    }

	    /// <summary>
	    /// Re-runs the setter validators on the stored scalar values; children are not checked.
	    /// Because the setters already reject bad values, this mostly matters for data placed into
	    /// the struct directly, as SetValues does with FutureData.
	    /// </summary>
	    public virtual bool IsValid()
	    {
		    return
			    IsValidGain(_AVB.Gain)
			    && IsValidSerialNumber(_AVB.SerialNumber)
			    && IsValidMacAddress(_AVB.MacAddress)
			    && IsValidNumberTalkers(_AVB.NumberTalkers)
			    && IsValidNumberListeners(_AVB.NumberListeners)
			    && IsValidLinked(_AVB.Linked)
			    && IsValidID(_AVB.ID)
			    && IsValidChannelName(_AVB.ChannelName)
			    && IsValidChannelSecondaryName(_AVB.ChannelSecondaryName)
			    && IsValidMute(_AVB.Mute)
			    && IsValidGainMin(_AVB.GainMin)
			    && IsValidGainMax(_AVB.GainMax)
			    && IsValidFutureData(_AVB.FutureData)
			    && IsValidFutureDataLength(_AVB.FutureDataLength)
			    ;
	    }

	    /// <summary>
	    /// Serializes to a payload of type 57. Nested values are first built as their own payloads
	    /// so their sizes are known before the buffer is allocated. Returns false if any step
	    /// throws, in which case payload may be only partly filled.
	    /// </summary>
	    public virtual bool GetPayloadData(out C1Packet.SPayload payload)
        {
	        bool ret = true;
    	    
	        // Type 57 must match the check at the top of SetPayloadData.
	        C1Packet.InitPayload(out payload, 57, 5);
    	    
	        try
	        {
                // Add defined reference payloads
                C1Packet.SPayload PayloadSerialNumber = C1Packet.CreateStringPayload(_AVB.SerialNumber, 0);
		        C1Packet.SPayload PayloadMacAddress = C1Packet.CreateStringPayload(_AVB.MacAddress, 0);
		        C1Packet.SPayload PayloadChannelName = C1Packet.CreateStringPayload(_AVB.ChannelName, 0);
		        C1Packet.SPayload PayloadChannelSecondaryName = C1Packet.CreateStringPayload(_AVB.ChannelSecondaryName, 0);
		        C1Packet.SPayload PayloadFutureData;
		        // FutureData is wrapped in its own payload of type 9, so the reader takes its size
		        // from that header rather than from FutureDataLength.
		        C1Packet.InitPayload(out PayloadFutureData, 9, 1);
		        PayloadFutureData.Payload = _AVB.FutureData;
		        C1Packet.CalculatePayloadLength(ref PayloadFutureData);
    		    
		        C1Packet.SPayload PayloadBlackfinVersion;
		        _BlackfinVersion.GetPayloadData(out PayloadBlackfinVersion);
    		    
		        C1Packet.SPayload PayloadFpgaVersion;
		        _FpgaVersion.GetPayloadData(out PayloadFpgaVersion);
    		    
		        C1Packet.SPayload PayloadVersion;
		        _Version.GetPayloadData(out PayloadVersion);
    		    
		        C1Packet.SPayload PayloadXMOSVersion;
		        _XMOSVersion.GetPayloadData(out PayloadXMOSVersion);
    	    
		        C1Packet.SPayload PayloadListeners0;
		        _Listeners[0].GetPayloadData(out PayloadListeners0);
		        C1Packet.SPayload PayloadListeners1;
		        _Listeners[1].GetPayloadData(out PayloadListeners1);
		        C1Packet.SPayload PayloadListeners2;
		        _Listeners[2].GetPayloadData(out PayloadListeners2);
		        C1Packet.SPayload PayloadListeners3;
		        _Listeners[3].GetPayloadData(out PayloadListeners3);
    	    
		        C1Packet.SPayload PayloadTalkers0;
		        _Talkers[0].GetPayloadData(out PayloadTalkers0);
		        C1Packet.SPayload PayloadTalkers1;
		        _Talkers[1].GetPayloadData(out PayloadTalkers1);
		        C1Packet.SPayload PayloadTalkers2;
		        _Talkers[2].GetPayloadData(out PayloadTalkers2);
		        C1Packet.SPayload PayloadTalkers3;
		        _Talkers[3].GetPayloadData(out PayloadTalkers3);
    		    
		        C1Packet.SPayload PayloadLocationID;
		        _LocationID.GetPayloadData(out PayloadLocationID);
    		    
		        C1Packet.SPayload PayloadRoomLocationID;
		        _RoomLocationID.GetPayloadData(out PayloadRoomLocationID);
    			
		        uint index = 0;
    			
		        // The buffer size is 16 bytes per gain slot, 1 per byte field and 4 per uint, plus
		        // each nested payload's PayloadLength, with the terms listed in write order. The
		        // fixed part is 16+1+1+1+4+1+16+16+4 = 60 bytes, so if the nested lengths sum to N
		        // the array is N+60.
		        uint arrayLength = 0 +
                    16 +
                    PayloadSerialNumber.Header.PayloadLength +
                    PayloadMacAddress.Header.PayloadLength +
                    1 +
                    1 +
                    1 +
                    4 +
                    PayloadChannelName.Header.PayloadLength +
                    PayloadChannelSecondaryName.Header.PayloadLength +
                    1 +
                    16 +
                    16 +
                    PayloadFutureData.Header.PayloadLength +
                    4 +
                    PayloadBlackfinVersion.Header.PayloadLength +
                    PayloadFpgaVersion.Header.PayloadLength +
                    PayloadVersion.Header.PayloadLength +
                    PayloadXMOSVersion.Header.PayloadLength +
                    PayloadListeners0.Header.PayloadLength +
                    PayloadListeners1.Header.PayloadLength +
                    PayloadListeners2.Header.PayloadLength +
                    PayloadListeners3.Header.PayloadLength +
                    PayloadTalkers0.Header.PayloadLength +
                    PayloadTalkers1.Header.PayloadLength +
                    PayloadTalkers2.Header.PayloadLength +
                    PayloadTalkers3.Header.PayloadLength +
                    PayloadLocationID.Header.PayloadLength +
                    PayloadRoomLocationID.Header.PayloadLength

				    ;
		        payload.Payload = new byte[arrayLength];
    		    
		        // Gain is written as a 4-byte single, but index advances by Marshal.SizeOf of the
		        // decimal, which is 16. The other 12 bytes of the slot stay zero, and the reader
		        // skips the same 16.
		        BitConverter.GetBytes(Convert.ToSingle(_AVB.Gain)).CopyTo(payload.Payload, index); index += Convert.ToUInt32(Marshal.SizeOf(_AVB.Gain));
		        C1Packet.PayloadToByteArray(PayloadSerialNumber).CopyTo(payload.Payload, index); index += PayloadSerialNumber.Header.PayloadLength;
		        C1Packet.PayloadToByteArray(PayloadMacAddress).CopyTo(payload.Payload, index); index += PayloadMacAddress.Header.PayloadLength;
		        // Each single-byte field is stored at index, and index then moves on by one.
		        payload.Payload[index++] = _AVB.NumberTalkers;
		        payload.Payload[index++] = _AVB.NumberListeners;
		        payload.Payload[index++] = _AVB.Linked;
		        // ID takes 4 bytes in the machine's byte order, as BitConverter produces.
		        BitConverter.GetBytes(_AVB.ID).CopyTo(payload.Payload, index); index += Convert.ToUInt32(Marshal.SizeOf(_AVB.ID));
		        C1Packet.PayloadToByteArray(PayloadChannelName).CopyTo(payload.Payload, index); index += PayloadChannelName.Header.PayloadLength;
		        C1Packet.PayloadToByteArray(PayloadChannelSecondaryName).CopyTo(payload.Payload, index); index += PayloadChannelSecondaryName.Header.PayloadLength;
		        payload.Payload[index++] = _AVB.Mute;
		        BitConverter.GetBytes(Convert.ToSingle(_AVB.GainMin)).CopyTo(payload.Payload, index); index += Convert.ToUInt32(Marshal.SizeOf(_AVB.GainMin));
		        BitConverter.GetBytes(Convert.ToSingle(_AVB.GainMax)).CopyTo(payload.Payload, index); index += Convert.ToUInt32(Marshal.SizeOf(_AVB.GainMax));
		        // The nested FutureData payload comes before the raw 4-byte FutureDataLength, and
		        // the reader expects that order.
		        C1Packet.PayloadToByteArray(PayloadFutureData).CopyTo(payload.Payload, index); index += PayloadFutureData.Header.PayloadLength;
		        BitConverter.GetBytes(_AVB.FutureDataLength).CopyTo(payload.Payload, index); index += Convert.ToUInt32(Marshal.SizeOf(_AVB.FutureDataLength));
		        // Child payloads follow in a fixed order: the four versions, listeners 0–3,
		        // talkers 0–3, LocationID, then RoomLocationID.
		        C1Packet.PayloadToByteArray(PayloadBlackfinVersion).CopyTo(payload.Payload, index); index += PayloadBlackfinVersion.Header.PayloadLength;
		        C1Packet.PayloadToByteArray(PayloadFpgaVersion).CopyTo(payload.Payload, index); index += PayloadFpgaVersion.Header.PayloadLength;
		        C1Packet.PayloadToByteArray(PayloadVersion).CopyTo(payload.Payload, index); index += PayloadVersion.Header.PayloadLength;
		        C1Packet.PayloadToByteArray(PayloadXMOSVersion).CopyTo(payload.Payload, index); index += PayloadXMOSVersion.Header.PayloadLength;
		        C1Packet.PayloadToByteArray(PayloadListeners0).CopyTo(payload.Payload, index); index += PayloadListeners0.Header.PayloadLength;
		        C1Packet.PayloadToByteArray(PayloadListeners1).CopyTo(payload.Payload, index); index += PayloadListeners1.Header.PayloadLength;
		        C1Packet.PayloadToByteArray(PayloadListeners2).CopyTo(payload.Payload, index); index += PayloadListeners2.Header.PayloadLength;
		        C1Packet.PayloadToByteArray(PayloadListeners3).CopyTo(payload.Payload, index); index += PayloadListeners3.Header.PayloadLength;
		        C1Packet.PayloadToByteArray(PayloadTalkers0).CopyTo(payload.Payload, index); index += PayloadTalkers0.Header.PayloadLength;
		        C1Packet.PayloadToByteArray(PayloadTalkers1).CopyTo(payload.Payload, index); index += PayloadTalkers1.Header.PayloadLength;
		        C1Packet.PayloadToByteArray(PayloadTalkers2).CopyTo(payload.Payload, index); index += PayloadTalkers2.Header.PayloadLength;
		        C1Packet.PayloadToByteArray(PayloadTalkers3).CopyTo(payload.Payload, index); index += PayloadTalkers3.Header.PayloadLength;
		        C1Packet.PayloadToByteArray(PayloadLocationID).CopyTo(payload.Payload, index); index += PayloadLocationID.Header.PayloadLength;
		        C1Packet.PayloadToByteArray(PayloadRoomLocationID).CopyTo(payload.Payload, index); index += PayloadRoomLocationID.Header.PayloadLength;

		        // Recomputes the outer header length now that payload.Payload is filled.
		        C1Packet.CalculatePayloadLength(ref payload);
	        }
	        catch
	        {
		        // Any exception, for example from a child's serializer, becomes a false return.
		        ret = false;
	        }
	        return ret;
        }

	    /// <summary>
	    /// Loads from a type-57 payload by walking the layout GetPayloadData writes, advancing
	    /// index past each field. isCopy skips applying ID, both channel names and LocationID, so
	    /// those keep their current values. With sendNotifications false, per-property events are
	    /// muted and one "AVB" event is sent at the end.
	    /// </summary>
	    public virtual bool SetPayloadData(C1Packet.SPayload payload, bool isCopy = false, bool sendNotifications = true)
	    {
		    bool ret = true;
		    if (payload.Header.PayloadType == 57)
		    {
			    try
			    {
                    // Muting goes through the shared flag, so this object's setters stay quiet;
                    // children receive sendNotifications and handle it themselves.
                    if(!sendNotifications)
                    {
                        _SendNotification = false;
                    }
				    uint index = 0;
				    C1Packet.SPayload PayloadTemp;
    				
				    // Reads a single from the first 4 bytes of the 16-byte gain slot. The setter
				    // then clamps and validates it; a rejected value leaves Gain unchanged, but
				    // index still advances.
				    Gain = Convert.ToDecimal(BitConverter.ToSingle(payload.Payload, (int)index));
                        index += 16;
				    // ByteArrayToPayload reads a nested payload at index and moves index past it.
				    PayloadTemp = C1Packet.ByteArrayToPayload(payload.Payload, ref index);
				    // Decoded as UTF-8. A decoded string longer than 20 characters is dropped by
				    // the setter.
				    SerialNumber = System.Text.Encoding.UTF8.GetString(PayloadTemp.Payload);

				    PayloadTemp = C1Packet.ByteArrayToPayload(payload.Payload, ref index);
				    MacAddress = System.Text.Encoding.UTF8.GetString(PayloadTemp.Payload);
				    NumberTalkers = payload.Payload[index++];
				    NumberListeners = payload.Payload[index++];
				    Linked = payload.Payload[index++];

                    // Only the assignment depends on isCopy; the index += 4 below always runs, so
                    // the fields after it stay aligned.
                    if(!isCopy)
				    ID = BitConverter.ToUInt32(payload.Payload, (int)index);
                        index += 4;
				
				    // The nested name payload is consumed even when isCopy skips the assignment,
				    // which keeps index in step.
				    PayloadTemp = C1Packet.ByteArrayToPayload(payload.Payload, ref index);
                    if(!isCopy)
				    ChannelName = System.Text.Encoding.UTF8.GetString(PayloadTemp.Payload);
    				
				    PayloadTemp = C1Packet.ByteArrayToPayload(payload.Payload, ref index);
                    if(!isCopy)
				    ChannelSecondaryName = System.Text.Encoding.UTF8.GetString(PayloadTemp.Payload);

				    // Mute is a single byte, and the setter clamps anything above 1.
				    Mute = payload.Payload[index++];
				    GainMin = Convert.ToDecimal(BitConverter.ToSingle(payload.Payload, (int)index));
                        index += 16;
				    GainMax = Convert.ToDecimal(BitConverter.ToSingle(payload.Payload, (int)index));
                        index += 16;
				    // The length is set from the nested array before the array itself, so
				    // IsValidFutureData accepts it.
				    PayloadTemp = C1Packet.ByteArrayToPayload(payload.Payload, ref index);
				    FutureDataLength = (uint)PayloadTemp.Payload.Length;
				    FutureData = PayloadTemp.Payload;
				
				    // The stored 4-byte FutureDataLength field then replaces the length taken from
				    // the array.
				    FutureDataLength = BitConverter.ToUInt32(payload.Payload, (int)index);
                        index += 4;
				
				    // Each child parses its own sub-payload with the same isCopy and
				    // sendNotifications flags.
				    PayloadTemp = C1Packet.ByteArrayToPayload(payload.Payload, ref index);
				    BlackfinVersion.SetPayloadData(PayloadTemp, isCopy, sendNotifications);

				    PayloadTemp = C1Packet.ByteArrayToPayload(payload.Payload, ref index);
				    FpgaVersion.SetPayloadData(PayloadTemp, isCopy, sendNotifications);

				    PayloadTemp = C1Packet.ByteArrayToPayload(payload.Payload, ref index);
				    Version.SetPayloadData(PayloadTemp, isCopy, sendNotifications);

				    PayloadTemp = C1Packet.ByteArrayToPayload(payload.Payload, ref index);
				    XMOSVersion.SetPayloadData(PayloadTemp, isCopy, sendNotifications);

				    PayloadTemp = C1Packet.ByteArrayToPayload(payload.Payload, ref index);
				    // Parsed into the existing stream object in slot 0, so that slot must not be
				    // null when a payload arrives.
				    Listeners[0].SetPayloadData(PayloadTemp, isCopy, sendNotifications);

				    PayloadTemp = C1Packet.ByteArrayToPayload(payload.Payload, ref index);
				    Listeners[1].SetPayloadData(PayloadTemp, isCopy, sendNotifications);

				    PayloadTemp = C1Packet.ByteArrayToPayload(payload.Payload, ref index);
				    Listeners[2].SetPayloadData(PayloadTemp, isCopy, sendNotifications);

				    PayloadTemp = C1Packet.ByteArrayToPayload(payload.Payload, ref index);
				    Listeners[3].SetPayloadData(PayloadTemp, isCopy, sendNotifications);

				    PayloadTemp = C1Packet.ByteArrayToPayload(payload.Payload, ref index);
				    Talkers[0].SetPayloadData(PayloadTemp, isCopy, sendNotifications);

				    PayloadTemp = C1Packet.ByteArrayToPayload(payload.Payload, ref index);
				    Talkers[1].SetPayloadData(PayloadTemp, isCopy, sendNotifications);

				    PayloadTemp = C1Packet.ByteArrayToPayload(payload.Payload, ref index);
				    Talkers[2].SetPayloadData(PayloadTemp, isCopy, sendNotifications);

				    PayloadTemp = C1Packet.ByteArrayToPayload(payload.Payload, ref index);
				    Talkers[3].SetPayloadData(PayloadTemp, isCopy, sendNotifications);

				    PayloadTemp = C1Packet.ByteArrayToPayload(payload.Payload, ref index);
                    // With isCopy, the LocationID payload is still read to advance index but is
                    // not applied, so this object keeps its address.
                    if(!isCopy)
				    LocationID.SetPayloadData(PayloadTemp, isCopy, sendNotifications);

				    PayloadTemp = C1Packet.ByteArrayToPayload(payload.Payload, ref index);
				    RoomLocationID.SetPayloadData(PayloadTemp, isCopy, sendNotifications);
                    // Restores notifications and raises a single "AVB" change for the whole load.
                    if (!sendNotifications)
                    {
                        _SendNotification = true;
                        OnPropertyChanged("AVB");
                    }
    				
			    }
			    catch
			    {
				    // On a parse failure, notifications are restored but no "AVB" event is raised.
				    // Fields read before the failure keep their new values.
				    if (!sendNotifications) { _SendNotification = true; }
				    ret = false;
			    }
		    }
		    else
		    {
			    // Wrong payload type: nothing is read and nothing changes.
			    ret = false;
		    }
		    return ret;
	    }

        /// <summary>
        /// Builds this object's path from its parent's nodes and pushes it down. With addNode, it
        /// appends a node carrying this ID and type 47, so a 2-node parent path gives this object 3
        /// nodes. Each child is then called with addNode true.
        /// </summary>
        public virtual void SetLocationNodes(CIDNode[] nodes, bool addNode = true)
    	{
		    if( addNode )
		    {
			    CIDNode node = new CIDNode();
			    node.ObjectID = ID;
			    node.Type = 47;

			    // The parent's array is copied, not altered, so sibling objects can be given the
			    // same nodes.
			    CIDNode[] newNodes = new CIDNode[nodes.Length + 1];
			    for (int index = 0; index < nodes.Length; index++)
				    newNodes[index] = nodes[index];
			    newNodes[newNodes.Length - 1] = node;

			    C1Packet.SPayload payload;
			    // IDNode and Count are set first because TotalSize is taken from the length of the
			    // serialized path.
			    LocationID.VersionNumber = 1;
			    LocationID.Count = (byte)newNodes.Length;
			    LocationID.IDNode = newNodes;
			    LocationID.GetPayloadData(out payload);
			    LocationID.TotalSize = payload.Header.PayloadLength;
		    }
		
		    // Without addNode, the existing LocationID is passed down unchanged.
		    _BlackfinVersion.SetLocationNodes(LocationID.IDNode, true);
		    _FpgaVersion.SetLocationNodes(LocationID.IDNode, true);
		    _Version.SetLocationNodes(LocationID.IDNode, true);
		    _XMOSVersion.SetLocationNodes(LocationID.IDNode, true);
		
		    // Every stream slot must be non-null here, since each one is called in turn.
		    foreach (var listeners in _Listeners)
                listeners.SetLocationNodes(LocationID.IDNode, true);
		    foreach (var talkers in _Talkers)
                talkers.SetLocationNodes(LocationID.IDNode, true);
    	}

	    /// <summary>
	    /// Resolves a location path. If this object's nodes are a prefix of locationid, an
	    /// exact-length match returns this and a longer path goes to the children; otherwise the
	    /// result is null. With its own path A,B: a request A,B,C is searched in the children, A,B
	    /// returns this, and A,X or just A return null.
	    /// </summary>
	    public virtual Object GetLocalObject(CLocationID locationid)
	    {
		    Object ret = null;
		    CLocationID myLocationId = LocationID;
		    if (myLocationId.Count <= locationid.Count)
		    {
			    bool mine = true;
			    // Compares node by node up to this object's own count; the first differing node
			    // ends the match.
			    for (ushort index = 0; index < myLocationId.Count; index++)
			    {
				    if (!myLocationId.IDNode[index].Equals(locationid.IDNode[index]))
				    {
					    mine = false;
					    break;
				    }
			    }
			    if (mine)
			    {
				    if (locationid.Count > myLocationId.Count)
					    ret = GetLocalObjectFromChild(locationid);
                    else
                        ret = this;
			    }
		    }
		    return ret;
	    }

	    /// <summary>
	    /// Uses the same prefix test as GetLocalObject. On an exact match it copies values only
	    /// when obj is a CAVB, and a longer path is offered to the children.
	    /// </summary>
	    public virtual bool SetLocalObject(CLocationID locationid, object obj)
	    {
		    bool ret = false;
		    CLocationID myLocationId = LocationID;
		    if (myLocationId.Count <= locationid.Count)
		    {
			    bool mine = true;
			    for (ushort index = 0; index < myLocationId.Count; index++)
			    {
				    if (!myLocationId.IDNode[index].Equals(locationid.IDNode[index]))
				    {
					    mine = false;
					    break;
				    }
			    }
			    if (mine)
			    {
				    if (locationid.Count > myLocationId.Count)
					    ret = SetLocalObjectToChild(locationid, obj);
				    else if (obj is CAVB)
				    {
					    // SetValues replaces every child object here, so references held to the
					    // old children stop reflecting this object.
					    SetValues((CAVB)obj);
					    ret = true;
				    }
			    }
		    }
		    return ret;
	    }

	    /// <summary>
	    /// Finds the target by path, then reads one property by its PropertyID. An unknown ID, an
	    /// unmatched path or an unexpected object type gives null.
	    /// </summary>
	    public virtual object GetValue(CLocationID locationid, uint propertyid)
	    {
		    object ret = null;
		    object obj = GetLocalObject(locationid);
		    if (obj != null)
		    {
			    // When the target is a CAVB, the values are read from this instance's properties.
			    if (obj is CAVB)
			    {
				    switch (propertyid)
				    {
					    // The case numbers equal the *_PropertyID constants above and must be kept
					    // in step with them.
					    case 2: // Gain
                            ret = Gain;
					    break;
					    case 108: // SerialNumber
                            ret = SerialNumber;
					    break;
					    case 118: // MacAddress
                            ret = MacAddress;
					    break;
					    case 139: // NumberTalkers
                            ret = NumberTalkers;
					    break;
					    case 140: // NumberListeners
                            ret = NumberListeners;
					    break;
					    case 141: // Linked
                            ret = Linked;
					    break;
					    case 154: // ID
                            ret = ID;
					    break;
					    case 195: // ChannelName
                            ret = ChannelName;
					    break;
					    case 196: // ChannelSecondaryName
                            ret = ChannelSecondaryName;
					    break;
					    case 197: // Mute
                            ret = Mute;
					    break;
					    case 198: // GainMin
                            ret = GainMin;
					    break;
					    case 199: // GainMax
                            ret = GainMax;
					    break;
					    case 203: // FutureData
                            // Returns the stored FutureData array itself, so callers can change
                            // its bytes.
                            ret = FutureData;
					    break;
					    case 204: // FutureDataLength
                            ret = FutureDataLength;
					    break;
				    }
			    }
                // A child target answers for itself through its own GetValue with the full path.
                if (obj is CVersion)
				    ret = ((CVersion)obj).GetValue(locationid, propertyid);
                if (obj is CVersion)
                    ret = ((CVersion)obj).GetValue(locationid, propertyid);
                if (obj is CVersion)
                    ret = ((CVersion)obj).GetValue(locationid, propertyid);
                if (obj is CVersion)
                    ret = ((CVersion)obj).GetValue(locationid, propertyid);
                if (obj is CAVBStream)
                    ret = ((CAVBStream)obj).GetValue(locationid, propertyid);
                if (obj is CAVBStream)
                    ret = ((CAVBStream)obj).GetValue(locationid, propertyid);
		    }
		    return ret;
	    }

	    /// <summary>
	    /// Writes one property by PropertyID after finding the target by path. For a CAVB target it
	    /// returns true once the switch runs, even when the ID is unknown or the setter rejected
	    /// the value.
	    /// </summary>
	    public virtual bool SetValue(CLocationID locationid, uint propertyid, object value)
	    {
            bool ret = false;
            object obj = GetLocalObject(locationid);
            if (obj != null)
            {
                if (obj is CAVB)
                {
                    switch (propertyid)
                    {
                        case 2: // Gain
                            // Convert can throw for a value it cannot convert or one that
                            // overflows the target type, such as 300 for a byte. That exception is
                            // not caught here.
                            Gain = Convert.ToDecimal(value);
                            break;
                        case 108: // SerialNumber
                            SerialNumber = Convert.ToString(value);
                            break;
                        case 118: // MacAddress
                            MacAddress = Convert.ToString(value);
                            break;
                        case 139: // NumberTalkers
                            NumberTalkers = Convert.ToByte(value);
                            break;
                        case 140: // NumberListeners
                            NumberListeners = Convert.ToByte(value);
                            break;
                        case 141: // Linked
                            Linked = Convert.ToByte(value);
                            break;
                        case 154: // ID
                            ID = Convert.ToUInt32(value);
                            break;
                        case 195: // ChannelName
                            ChannelName = Convert.ToString(value);
                            break;
                        case 196: // ChannelSecondaryName
                            ChannelSecondaryName = Convert.ToString(value);
                            break;
                        case 197: // Mute
                            Mute = Convert.ToByte(value);
                            break;
                        case 198: // GainMin
                            GainMin = Convert.ToDecimal(value);
                            break;
                        case 199: // GainMax
                            GainMax = Convert.ToDecimal(value);
                            break;
                        case 203: // FutureData
                            // This is a direct cast, so a value that is not a byte array throws
                            // InvalidCastException.
                            FutureData = (byte[])value;
                            break;
                        case 204: // FutureDataLength
                            FutureDataLength = Convert.ToUInt32(value);
                            break;
                    }
                    ret = true;
                }
                else
                {
                    // Other targets get the call forwarded, and their result becomes the return
                    // value.
                    if (obj is CVersion)
                        ret = ((CVersion)obj).SetValue(locationid, propertyid, value);
                    if (obj is CVersion)
                        ret = ((CVersion)obj).SetValue(locationid, propertyid, value);
                    if (obj is CVersion)
                        ret = ((CVersion)obj).SetValue(locationid, propertyid, value);
                    if (obj is CVersion)
                        ret = ((CVersion)obj).SetValue(locationid, propertyid, value);
                    if (obj is CAVBStream)
                        ret = ((CAVBStream)obj).SetValue(locationid, propertyid, value);
                    if (obj is CAVBStream)
                        ret = ((CAVBStream)obj).SetValue(locationid, propertyid, value);
                }
            }
		    return ret;
	    }

	    /// <summary>
	    /// Scales to thousandths and checks the range and 0.5 step on the integer. Convert.ToInt64
	    /// rounds to the nearest integer, so 0.5004 becomes 500 and passes, while 0.75 gives 750,
	    /// remainder 250, and fails.
	    /// </summary>
	    protected bool IsValidGain(decimal gain)
	    {
		    bool ret = true;
            if (Convert.ToInt64(gain * 1000) < Convert.ToInt64(-65000) || Convert.ToInt64(gain * 1000) > Convert.ToInt64(20000))
		    {
			    ret = false;
		    }
            else if ((Convert.ToInt64(gain * 1000) % Convert.ToInt64(500) != 0) && gain != 20)
		    {
			    ret = false;
		    }
		    return ret;
	    }
	    /// <summary>
	    /// Null, or more than 20 characters, fails; an empty string passes.
	    /// </summary>
	    protected bool IsValidSerialNumber(string serialnumber)
	    {
		    bool ret = true;
		    if (serialnumber == null || serialnumber.Length < 0 || serialnumber.Length > 20)
		    {
			    ret = false;
		    }
		    return ret;
	    }
	    /// <summary>
	    /// Only the length is checked, with the same 20-character limit.
	    /// </summary>
	    protected bool IsValidMacAddress(string macaddress)
	    {
		    bool ret = true;
		    if (macaddress == null || macaddress.Length < 0 || macaddress.Length > 20)
		    {
			    ret = false;
		    }
		    return ret;
	    }
	    /// <summary>
	    /// Accepts 0 through 4.
	    /// </summary>
	    protected bool IsValidNumberTalkers(byte numbertalkers)
	    {
		    bool ret = true;
		    if (numbertalkers < 0 || numbertalkers > 4)
		    {
			    ret = false;
		    }
		    else if ((numbertalkers - 0) % 1 != 0 && numbertalkers != 4)
		    {
			    ret = false;
		    }
		    return ret;
	    }
	    /// <summary>
	    /// Accepts 0 through 4, the same as NumberTalkers.
	    /// </summary>
	    protected bool IsValidNumberListeners(byte numberlisteners)
	    {
		    bool ret = true;
		    if (numberlisteners < 0 || numberlisteners > 4)
		    {
			    ret = false;
		    }
		    else if ((numberlisteners - 0) % 1 != 0 && numberlisteners != 4)
		    {
			    ret = false;
		    }
		    return ret;
	    }
	    /// <summary>
	    /// Accepts 0 or 1.
	    /// </summary>
	    protected bool IsValidLinked(byte linked)
	    {
		    bool ret = true;
		    if (linked < 0 || linked > 1)
		    {
			    ret = false;
		    }
		    else if ((linked - 0) % 1 != 0 && linked != 1)
		    {
			    ret = false;
		    }
		    return ret;
	    }
	    /// <summary>
	    /// Every uint is accepted.
	    /// </summary>
	    protected bool IsValidID(uint id)
	    {
		    bool ret = true;
		    if (id < 0 || id > 4294967295U)
		    {
			    ret = false;
		    }
		    else if ((id - 0) % 1 != 0 && id != 4294967295U)
		    {
			    ret = false;
		    }
		    return ret;
	    }
	    /// <summary>
	    /// Null, or more than 64 characters, fails.
	    /// </summary>
	    protected bool IsValidChannelName(string channelname)
	    {
		    bool ret = true;
		    if (channelname == null || channelname.Length < 0 || channelname.Length > 64)
		    {
			    ret = false;
		    }
		    return ret;
	    }
	    protected bool IsValidChannelSecondaryName(string channelsecondaryname)
	    {
		    bool ret = true;
		    if (channelsecondaryname == null || channelsecondaryname.Length < 0 || channelsecondaryname.Length > 64)
		    {
			    ret = false;
		    }
		    return ret;
	    }
	    /// <summary>
	    /// Accepts 0 or 1.
	    /// </summary>
	    protected bool IsValidMute(byte mute)
	    {
		    bool ret = true;
		    if (mute < 0 || mute > 1)
		    {
			    ret = false;
		    }
		    else if ((mute - 0) % 1 != 0 && mute != 1)
		    {
			    ret = false;
		    }
		    return ret;
	    }
	    /// <summary>
	    /// Uses the same integer-thousandths test as IsValidGain: range -65..20 in steps of 0.5.
	    /// </summary>
	    protected bool IsValidGainMin(decimal gainmin)
	    {
		    bool ret = true;
            if (Convert.ToInt64(gainmin * 1000) < Convert.ToInt64(-65000) || Convert.ToInt64(gainmin * 1000) > Convert.ToInt64(20000))
		    {
			    ret = false;
		    }
            else if ((Convert.ToInt64(gainmin * 1000) % Convert.ToInt64(500) != 0) && gainmin != 20)
		    {
			    ret = false;
		    }
		    return ret;
	    }
	    /// <summary>
	    /// Checks only that the value lies in -65..20, both ends included; fractional values such
	    /// as 3.7 pass.
	    /// </summary>
	    protected bool IsValidGainMax(decimal gainmax)
	    {
		    bool ret = true;
		    if (gainmax < -65 || gainmax > 20)
		    {
			    ret = false;
		    }
		    else if (((int)gainmax - -65) % 1 != 0 && ((int)gainmax) != 20)
		    {
			    ret = false;
		    }
		    return ret;
	    }
	    /// <summary>
	    /// Compares against the length already stored, not one passed in, so the result depends on
	    /// whether FutureDataLength was set before FutureData.
	    /// </summary>
	    protected bool IsValidFutureData(byte[] futuredata)
	    {
		    bool ret = true;
		    if (futuredata.Length > _AVB.FutureDataLength || futuredata.Length > 20971520)
		    {
			    ret = false;
		    }
		    return ret;
	    }
	    /// <summary>
	    /// Accepts 0 through 20971520.
	    /// </summary>
	    protected bool IsValidFutureDataLength(uint futuredatalength)
	    {
		    bool ret = true;
		    if (futuredatalength < 0 || futuredatalength > 20971520)
		    {
			    ret = false;
		    }
		    else if ((futuredatalength - 0) % 1 != 0 && futuredatalength != 20971520)
		    {
			    ret = false;
		    }
		    return ret;
	    }

        /// <summary>
        /// Each of these compares one child with an outside object through the child's own Equals.
        /// </summary>
        public bool BlackfinVersionEquals(CVersion other)
        {
        return _BlackfinVersion.Equals(other);
        }
        public bool FpgaVersionEquals(CVersion other)
        {
        return _FpgaVersion.Equals(other);
        }
        public bool VersionEquals(CVersion other)
        {
        return _Version.Equals(other);
        }
        public bool XMOSVersionEquals(CVersion other)
        {
        return _XMOSVersion.Equals(other);
        }
	    /// <summary>
	    /// Requires the same length, then compares slot by slot and stops at the first mismatch.
	    /// </summary>
	    public bool ListenersEquals(CAVBStream[] other)
	    {
            bool ret = true;
		    if( _Listeners.Length != other.Length)
		    {
			    ret = false;
		    }
		    else
		    {
			    for(int index = 0; index < other.Length; index++)
			    {
                    ret = _Listeners[index].Equals(other[index]);
    	        
				    if(!ret)
					    break;
			    }
		    }
    	    
		    return ret;	
	    }
	    /// <summary>
	    /// Follows the same rules as ListenersEquals, applied to the talker slots.
	    /// </summary>
	    public bool TalkersEquals(CAVBStream[] other)
	    {
            bool ret = true;
		    if( _Talkers.Length != other.Length)
		    {
			    ret = false;
		    }
		    else
		    {
			    for(int index = 0; index < other.Length; index++)
			    {
                    ret = _Talkers[index].Equals(other[index]);
    	        
				    if(!ret)
					    break;
			    }
		    }
    	    
		    return ret;	
	    }
        public bool LocationIDEquals(CLocationID other)
        {
        return _LocationID.Equals(other);
        }
        public bool RoomLocationIDEquals(CRoomLocationID other)
        {
        return _RoomLocationID.Equals(other);
        }

        /// <summary>
        /// Tries the children in a fixed order: versions first, then listeners 0–3, then talkers
        /// 0–3. It returns the first non-null match; the location ID objects are not searched.
        /// </summary>
        protected virtual object GetLocalObjectFromChild(CLocationID locationid)
	    {
		    object ret = null;
            if (ret == null)
                ret = _BlackfinVersion.GetLocalObject(locationid);
            if (ret == null)
                ret = _FpgaVersion.GetLocalObject(locationid);
            if (ret == null)
                ret = _Version.GetLocalObject(locationid);
            if (ret == null)
                ret = _XMOSVersion.GetLocalObject(locationid);
            for (int index = 0; index < _Listeners.Length; index++)
            {
                if (ret == null)
                    ret = _Listeners[index].GetLocalObject(locationid);
                else
                    break;
            }
            for (int index = 0; index < _Talkers.Length; index++)
            {
                if (ret == null)
                    ret = _Talkers[index].GetLocalObject(locationid);
                else
                    break;
            }
		    return ret;
	    }

	    /// <summary>
	    /// Uses the same order as GetLocalObjectFromChild and stops at the first child that reports
	    /// success.
	    /// </summary>
	    protected virtual bool SetLocalObjectToChild(CLocationID locationid, object obj)
	    {
		    bool ret = false;
            if (!ret)
                ret = _BlackfinVersion.SetLocalObject(locationid, obj);
            if (!ret)
                ret = _FpgaVersion.SetLocalObject(locationid, obj);
            if (!ret)
                ret = _Version.SetLocalObject(locationid, obj);
            if (!ret)
                ret = _XMOSVersion.SetLocalObject(locationid, obj);
            for (int index = 0; index < _Listeners.Length; index++)
            {
                if (!ret)
                    ret = _Listeners[index].SetLocalObject(locationid, obj);
                else
                    break;
            }
            for (int index = 0; index < _Talkers.Length; index++)
            {
                if (!ret)
                    ret = _Talkers[index].SetLocalObject(locationid, obj);
                else
                    break;
            }
		    return ret;
	    }



        public virtual event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Raises only when there is a subscriber and _SendNotification is true. The name is the
        /// property name, or "AVB" after a muted payload load.
        /// </summary>
        protected virtual void OnPropertyChanged(string name)
        {
            if (PropertyChanged != null && _SendNotification == true)
                PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(name));
        }
    }
}
