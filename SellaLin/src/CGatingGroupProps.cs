/*
 * Holds one gating group's settings as a wire object: scalar settings in a private struct, plus a
 * location path, an array of member microphone entries and a room location. Each settable scalar
 * property clamps and validates its value against static range metadata and raises PropertyChanged
 * only when it accepts the value. GetPayloadData and SetPayloadData write and read the same field
 * order, with nested payloads for future data, location, microphones and room location, and
 * SetPayloadData can hold back per-field notifications and raise one summary event instead.
 * SetLocationNodes builds this object's location path and hands it to each microphone entry, and
 * GetLocalObject, SetLocalObject, GetValue and SetValue use such paths to route an access to this
 * object or to one of those entries.
 */
using System;
using System.Text;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Collections.Generic;

namespace SellaLin
{
public class CGatingGroupProps : IRRoomRObj, INotifyPropertyChanged
{
		#region Data
		
		/// <summary>
		/// The fields are declared in the same order that GetPayloadData writes them and
		/// SetPayloadData reads them, so a new field has to be placed consistently in the struct
		/// and in both methods to keep the byte layout aligned.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Auto)]
		private struct SGatingGroupProps
		{
			public uint LastMic;
			public byte MaxMics;
			public byte GatingGroupMode;
			public uint ID;
			/// <summary>
			/// The FutureData setter keeps an array only if it is no longer than the
			/// FutureDataLength stored at that moment, so the length must be raised before a longer
			/// array is assigned.
			/// </summary>
			public byte[] FutureData;
			public uint FutureDataLength;
			public byte FirstMicPriorityEnable;
			public uint GatingGroupID;
			public bool NOM;
		}
		
		SGatingGroupProps _GatingGroupProps;
		private CLocationID _LocationID = new CLocationID();
		/// <summary>
		/// Member microphone entries; each one receives this object's location path in
		/// SetLocationNodes and is searched in order when a location path reaches past this object.
		/// </summary>
		private CIDList[] _MicIDs;
		/// <summary>
		/// Kept equal to _MicIDs.Length by the MicIDs setter and by SetPayloadData; GetPayloadData
		/// writes it ahead of the entries so a reader knows how many to parse.
		/// </summary>
		private uint _MicIDsCount;
		private CRoomLocationID _RoomLocationID = new CRoomLocationID();
				
		#endregion Data
		
		#region Constructors
		
		public CGatingGroupProps()
		{
			// FutureDataLength and the empty arrays are set before SetDefaultValues runs, because
			// its FutureData assignment is validated against the stored FutureDataLength.
			_GatingGroupProps.FutureDataLength = 0;
			_GatingGroupProps.FutureData = new byte[_GatingGroupProps.FutureDataLength];
			_MicIDsCount = 0;
			_MicIDs = new CIDList[_MicIDsCount];
			SetDefaultValues();
		}
		
		/// <summary>
		/// Starts from defaults, then SetValues copies every setting and builds new location,
		/// microphone and room location instances from the source's, so the two objects do not hold
		/// the same nested instances.
		/// </summary>
		public CGatingGroupProps(CGatingGroupProps gatinggroupprops)
			: this()
		{
			SetValues(gatinggroupprops);
		}
		
		~CGatingGroupProps()
		{
		}
		
		#endregion Constructors
		
		#region Getters/Setters
		
		public uint LastMic
		{
			get
			{
				return _GatingGroupProps.LastMic;
			}
			set
			{
				// The clamp bounds are 0 and UInt32.MaxValue and the step is 1, so every uint is
				// accepted and each assignment raises LastMic, even when the value is unchanged.
				uint lastmic = value;
				if (lastmic > LastMic_Max)
				{
					lastmic = LastMic_Max;
				}
				if (lastmic < LastMic_Min)
				{
					lastmic = LastMic_Min;
				}
				
				if (IsValidLastMic(lastmic))
				{
					_GatingGroupProps.LastMic = lastmic;
					OnPropertyChanged("LastMic");
				}
			}
		}
		
		public byte MaxMics
		{
			get
			{
				return _GatingGroupProps.MaxMics;
			}
			set
			{
				// Same clamp-then-validate pattern as LastMic: over the full byte range with step
				// 1, every byte is stored and raises MaxMics.
				byte maxmics = value;
				if (maxmics > MaxMics_Max)
				{
					maxmics = MaxMics_Max;
				}
				if (maxmics < MaxMics_Min)
				{
					maxmics = MaxMics_Min;
				}
				
				if (IsValidMaxMics(maxmics))
				{
					_GatingGroupProps.MaxMics = maxmics;
					OnPropertyChanged("MaxMics");
				}
			}
		}
		
		public byte GatingGroupMode
		{
			get
			{
				return _GatingGroupProps.GatingGroupMode;
			}
			set
			{
				// Same pattern again over the full byte range, so any byte is stored and raises
				// GatingGroupMode.
				byte gatinggroupmode = value;
				if (gatinggroupmode > GatingGroupMode_Max)
				{
					gatinggroupmode = GatingGroupMode_Max;
				}
				if (gatinggroupmode < GatingGroupMode_Min)
				{
					gatinggroupmode = GatingGroupMode_Min;
				}
				
				if (IsValidGatingGroupMode(gatinggroupmode))
				{
					_GatingGroupProps.GatingGroupMode = gatinggroupmode;
					OnPropertyChanged("GatingGroupMode");
				}
			}
		}
		
		public uint ID
		{
			get
			{
				return _GatingGroupProps.ID;
			}
			set
			{
				// Accepts every uint. The model wrapper stores the gating group's index here, and
				// GetHashCode relies on this value alone.
				uint id = value;
				if (id > ID_Max)
				{
					id = ID_Max;
				}
				if (id < ID_Min)
				{
					id = ID_Min;
				}
				
				if (IsValidID(id))
				{
					_GatingGroupProps.ID = id;
					OnPropertyChanged("ID");
				}
			}
		}
		
		public byte[] FutureData
		{
			get
			{
				return _GatingGroupProps.FutureData;
			}
			set
			{
				byte[] futuredata = value;
				
				// An array longer than the current FutureDataLength or than FutureData_Max is
				// dropped with no event; for example, while FutureDataLength is 0 only an empty
				// array is kept.
				if (IsValidFutureData(futuredata))
				{
					_GatingGroupProps.FutureData = futuredata;
					OnPropertyChanged("FutureData");
				}
			}
		}
		
		public uint FutureDataLength
		{
			get
			{
				return _GatingGroupProps.FutureDataLength;
			}
			set
			{
				// Clamped to 0..FutureDataLength_Max before validation, so an oversized value is
				// stored as the maximum instead of being rejected.
				uint futuredatalength = value;
				if (futuredatalength > FutureDataLength_Max)
				{
					futuredatalength = FutureDataLength_Max;
				}
				if (futuredatalength < FutureDataLength_Min)
				{
					futuredatalength = FutureDataLength_Min;
				}
				
				if (IsValidFutureDataLength(futuredatalength))
				{
					_GatingGroupProps.FutureDataLength = futuredatalength;
					OnPropertyChanged("FutureDataLength");
				}
			}
		}
		
		public byte FirstMicPriorityEnable
		{
			get
			{
				return _GatingGroupProps.FirstMicPriorityEnable;
			}
			set
			{
				// Values above FirstMicPriorityEnable_Max (2) fail validation and are dropped
				// without an event.
				if (IsValidFirstMicPriorityEnable(value))
				{
					// A value of 2 acts as a toggle command rather than a stored state: a stored 0
					// becomes 1 and a stored 1 becomes 0, so the stored value stays 0 or 1.
					if (value == 2)
					{
						if (_GatingGroupProps.FirstMicPriorityEnable == 0)
						{
							_GatingGroupProps.FirstMicPriorityEnable++;
						}
						else
						{
							_GatingGroupProps.FirstMicPriorityEnable--;
						}
					}
					else
					{
						_GatingGroupProps.FirstMicPriorityEnable = value;
					}
					OnPropertyChanged("FirstMicPriorityEnable");
				}
			}
		}
		
		public uint GatingGroupID
		{
			get
			{
				return _GatingGroupProps.GatingGroupID;
			}
			set
			{
				uint gatinggroupid = value;
				if (gatinggroupid > GatingGroupID_Max)
				{
					gatinggroupid = GatingGroupID_Max;
				}
				if (gatinggroupid < GatingGroupID_Min)
				{
					gatinggroupid = GatingGroupID_Min;
				}
				
				if (IsValidGatingGroupID(gatinggroupid))
				{
					_GatingGroupProps.GatingGroupID = gatinggroupid;
					OnPropertyChanged("GatingGroupID");
				}
			}
		}
		
		public bool NOM
		{
			get
			{
				return _GatingGroupProps.NOM;
			}
			set
			{
				bool nom = value;
				
				// IsValidNOM accepts both values, so every assignment is stored and raises NOM.
				if (IsValidNOM(nom))
				{
					_GatingGroupProps.NOM = nom;
					OnPropertyChanged("NOM");
				}
			}
		}
		
		public CLocationID LocationID
		{
			get
			{
				return _LocationID;
			}
			set
			{
				// Unlike the scalar setters, this performs no validation and raises no
				// PropertyChanged.
				_LocationID = value;
			}
		}
		
		public CIDList[] MicIDs
		{
			get
			{
				return _MicIDs;
			}
			set
			{
				// Updates the count together with the array so GetPayloadData writes a count
				// matching the entries that follow it; no event is raised.
				_MicIDs = value;
				_MicIDsCount = (uint)value.Length;
			}
		}
		
		public CRoomLocationID RoomLocationID
		{
			get
			{
				return _RoomLocationID;
			}
			set
			{
				// Replaced with no validation or notification; GetPayloadData serializes whatever
				// instance is set here.
				_RoomLocationID = value;
			}
		}
		
		#endregion Getters/Setters
		
		#region Static_Property_Getters
		
		/// <summary>
		/// Each property has static metadata — range, default, step, precision, read-only flag,
		/// array count, description and property ID. The setters clamp and validate against the
		/// range and step, and SetDefaultValues applies the defaults.
		/// </summary>
		public static uint LastMic_Max
		{
			get
			{
				return UInt32.MaxValue;
			}
		}
		
		public static uint LastMic_Min
		{
			get
			{
				return 0;
			}
		}
		
		public static uint LastMic_Default
		{
			get
			{
				// Numerically equal to GatingGroupProps.LAST_PRI_MIC_LAST_ON (0xFFFFFFFF), so a
				// fresh object starts in the last-mic-on state as the model wrapper reads it.
				return UInt32.MaxValue;
			}
		}
		
		public static uint LastMic_Increment
		{
			get
			{
				return 1;
			}
		}
		
		public static byte LastMic_Precision
		{
			get
			{
				return 1;
			}
		}
		
		public static bool LastMic_ReadOnly
		{
			get
			{
				return false;
			}
		}
		
		public static uint LastMic_ArrayCount
		{
			get
			{
				return 0;
			}
		}
		
		public static string LastMic_Description
		{
			get
			{
				return "LastMic selects last Mic on mode";
			}
		}
		
		public static uint LastMic_PropertyID
		{
			get
			{
				// Property IDs are the keys GetValue and SetValue switch on, but those switches
				// use literal values, so any change here has to be repeated in both.
				return 124;
			}
		}
		
		
		public static byte MaxMics_Max
		{
			get
			{
				return Byte.MaxValue;
			}
		}
		
		public static byte MaxMics_Min
		{
			get
			{
				return 0;
			}
		}
		
		public static byte MaxMics_Default
		{
			get
			{
				// A fresh object allows up to 4 microphones.
				return 4;
			}
		}
		
		public static byte MaxMics_Increment
		{
			get
			{
				return 1;
			}
		}
		
		public static byte MaxMics_Precision
		{
			get
			{
				return 1;
			}
		}
		
		public static bool MaxMics_ReadOnly
		{
			get
			{
				return false;
			}
		}
		
		public static uint MaxMics_ArrayCount
		{
			get
			{
				return 0;
			}
		}
		
		public static string MaxMics_Description
		{
			get
			{
				return "MaxMics selects the maximum number of microphones";
			}
		}
		
		public static uint MaxMics_PropertyID
		{
			get
			{
				return 125;
			}
		}
		
		
		public static byte GatingGroupMode_Max
		{
			get
			{
				return Byte.MaxValue;
			}
		}
		
		public static byte GatingGroupMode_Min
		{
			get
			{
				return 0;
			}
		}
		
		public static byte GatingGroupMode_Default
		{
			get
			{
				return 0;
			}
		}
		
		public static byte GatingGroupMode_Increment
		{
			get
			{
				return 1;
			}
		}
		
		public static byte GatingGroupMode_Precision
		{
			get
			{
				return 1;
			}
		}
		
		public static bool GatingGroupMode_ReadOnly
		{
			get
			{
				return false;
			}
		}
		
		public static uint GatingGroupMode_ArrayCount
		{
			get
			{
				return 0;
			}
		}
		
		public static string GatingGroupMode_Description
		{
			get
			{
				return "GatingGroupMode selects the setting of gating mode. 0 = Auto, 1 = Manual On, 2 = Manual Off";
			}
		}
		
		public static uint GatingGroupMode_PropertyID
		{
			get
			{
				return 126;
			}
		}
		
		
		public static uint ID_Max
		{
			get
			{
				return UInt32.MaxValue;
			}
		}
		
		public static uint ID_Min
		{
			get
			{
				return 0;
			}
		}
		
		public static uint ID_Default
		{
			get
			{
				return 0;
			}
		}
		
		public static uint ID_Increment
		{
			get
			{
				return 1;
			}
		}
		
		public static byte ID_Precision
		{
			get
			{
				return 1;
			}
		}
		
		public static bool ID_ReadOnly
		{
			get
			{
				return false;
			}
		}
		
		public static uint ID_ArrayCount
		{
			get
			{
				return 0;
			}
		}
		
		public static string ID_Description
		{
			get
			{
				return "ID is a value that will uniquely identify an object.";
			}
		}
		
		public static uint ID_PropertyID
		{
			get
			{
				return 154;
			}
		}
		
		
		public static uint FutureData_Max
		{
			get
			{
				return 20971520;
			}
		}
		
		public static uint FutureData_Min
		{
			get
			{
				return 0;
			}
		}
		
		public static uint FutureData_Default
		{
			get
			{
				return 0;
			}
		}
		
		public static uint FutureData_Increment
		{
			get
			{
				return 1;
			}
		}
		
		public static byte FutureData_Precision
		{
			get
			{
				return 1;
			}
		}
		
		public static bool FutureData_ReadOnly
		{
			get
			{
				return false;
			}
		}
		
		public static uint FutureData_ArrayCount
		{
			get
			{
				return 0;
			}
		}
		
		public static string FutureData_Description
		{
			get
			{
				return "FutureData will hold envelopes of a version newer than the current version of object that contains this data so there is no data loss";
			}
		}
		
		public static uint FutureData_PropertyID
		{
			get
			{
				return 203;
			}
		}
		
		
		public static uint FutureDataLength_Max
		{
			get
			{
				return 20971520;
			}
		}
		
		public static uint FutureDataLength_Min
		{
			get
			{
				return 0;
			}
		}
		
		public static uint FutureDataLength_Default
		{
			get
			{
				return 0;
			}
		}
		
		public static uint FutureDataLength_Increment
		{
			get
			{
				return 1;
			}
		}
		
		public static byte FutureDataLength_Precision
		{
			get
			{
				return 1;
			}
		}
		
		public static bool FutureDataLength_ReadOnly
		{
			get
			{
				return false;
			}
		}
		
		public static uint FutureDataLength_ArrayCount
		{
			get
			{
				return 0;
			}
		}
		
		public static string FutureDataLength_Description
		{
			get
			{
				return "FutureDataLength is the length of the data that is contained within FutureData.";
			}
		}
		
		public static uint FutureDataLength_PropertyID
		{
			get
			{
				return 204;
			}
		}
		
		
		public static byte FirstMicPriorityEnable_Max
		{
			get
			{
				// A maximum of 2 rather than 1 lets the toggle command pass validation.
				return 2;
			}
		}
		
		public static byte FirstMicPriorityEnable_Min
		{
			get
			{
				return 0;
			}
		}
		
		public static byte FirstMicPriorityEnable_Default
		{
			get
			{
				// Enabled by default; the model wrapper reports any nonzero value as true.
				return 1;
			}
		}
		
		public static byte FirstMicPriorityEnable_Increment
		{
			get
			{
				return 1;
			}
		}
		
		public static byte FirstMicPriorityEnable_Precision
		{
			get
			{
				return 1;
			}
		}
		
		public static bool FirstMicPriorityEnable_ReadOnly
		{
			get
			{
				return false;
			}
		}
		
		public static uint FirstMicPriorityEnable_ArrayCount
		{
			get
			{
				return 0;
			}
		}
		
		public static string FirstMicPriorityEnable_Description
		{
			get
			{
				return "FirstMicPriorityEnable will turn on or off the first mic priority. 0 = off, 1 = on, 2 = toggle (used in commands only).";
			}
		}
		
		public static uint FirstMicPriorityEnable_PropertyID
		{
			get
			{
				return 65690;
			}
		}
		
		
		public static uint GatingGroupID_Max
		{
			get
			{
				return UInt32.MaxValue;
			}
		}
		
		public static uint GatingGroupID_Min
		{
			get
			{
				return 0;
			}
		}
		
		public static uint GatingGroupID_Default
		{
			get
			{
				return 0;
			}
		}
		
		public static uint GatingGroupID_Increment
		{
			get
			{
				return 1;
			}
		}
		
		public static byte GatingGroupID_Precision
		{
			get
			{
				return 1;
			}
		}
		
		public static bool GatingGroupID_ReadOnly
		{
			get
			{
				return false;
			}
		}
		
		public static uint GatingGroupID_ArrayCount
		{
			get
			{
				return 0;
			}
		}
		
		public static string GatingGroupID_Description
		{
			get
			{
				return "ID of the Gating Group this object represents";
			}
		}
		
		public static uint GatingGroupID_PropertyID
		{
			get
			{
				return 65691;
			}
		}
		
		
		public static bool NOM_Max
		{
			get
			{
				return true;
			}
		}
		
		public static bool NOM_Min
		{
			get
			{
				return false;
			}
		}
		
		public static bool NOM_Default
		{
			get
			{
				// A fresh object starts with NOM set to true.
				return true;
			}
		}
		
		public static bool NOM_Increment
		{
			get
			{
				return true;
			}
		}
		
		public static byte NOM_Precision
		{
			get
			{
				return 1;
			}
		}
		
		public static bool NOM_ReadOnly
		{
			get
			{
				return false;
			}
		}
		
		public static uint NOM_ArrayCount
		{
			get
			{
				return 0;
			}
		}
		
		public static string NOM_Description
		{
			get
			{
				return "NOM value";
			}
		}
		
		public static uint NOM_PropertyID
		{
			get
			{
				return 66026;
			}
		}
		
		#endregion Static_Property_Getters
		#region IRRoomRObj Implementation
		
		/// <summary>
		/// Applies each default through its property setter, so every accepted value raises its
		/// PropertyChanged event unless notifications are suspended.
		/// </summary>
		public virtual void SetDefaultValues()
		{
			LastMic = LastMic_Default;
			MaxMics = MaxMics_Default;
			GatingGroupMode = GatingGroupMode_Default;
			ID = ID_Default;
			// An empty array passes IsValidFutureData whatever the stored FutureDataLength is, so
			// assigning it before FutureDataLength is reset still keeps it.
			FutureData = new byte[0];
			FutureDataLength = FutureDataLength_Default;
			FirstMicPriorityEnable = FirstMicPriorityEnable_Default;
			GatingGroupID = GatingGroupID_Default;
			NOM = NOM_Default;
			
			// Nested objects reset themselves in place rather than being replaced.
			LocationID.SetDefaultValues();
			
			_MicIDsCount = 0;
			MicIDs = new CIDList[_MicIDsCount];
			for (int i = 0; i < _MicIDs.Length; i++)
			{
				MicIDs[i] = new CIDList();
				MicIDs[i].ID = (uint)i;
			}
			
			RoomLocationID.SetDefaultValues();
			
		}
		
		/// <summary>
		/// Copies everything, including ID and LocationID, through the scalar setters, so each
		/// copied scalar raises its own PropertyChanged. This is what SetLocalObject uses to
		/// overwrite this instance in place.
		/// </summary>
		public void SetValues(CGatingGroupProps gatinggroupprops)
		{
			LastMic = gatinggroupprops.LastMic;
			MaxMics = gatinggroupprops.MaxMics;
			GatingGroupMode = gatinggroupprops.GatingGroupMode;
			ID = gatinggroupprops.ID;
			// Writes the struct field directly instead of using the FutureData setter. The setter
			// would reject a source array longer than this object's FutureDataLength, which still
			// holds the old value until two lines later.
			_GatingGroupProps.FutureData = new byte[gatinggroupprops.FutureData.Length];
			gatinggroupprops.FutureData.CopyTo(FutureData, 0);
			FutureDataLength = gatinggroupprops.FutureDataLength;
			FirstMicPriorityEnable = gatinggroupprops.FirstMicPriorityEnable;
			GatingGroupID = gatinggroupprops.GatingGroupID;
			NOM = gatinggroupprops.NOM;
			
			LocationID = new CLocationID(gatinggroupprops.LocationID);
			
			// Goes through the MicIDs setter so _MicIDsCount follows the new length before the
			// slots are filled.
			MicIDs = new CIDList[gatinggroupprops.MicIDs.Length];
			for (int i = 0; i < MicIDs.Length; i++)
			{
				MicIDs[i] = new CIDList(gatinggroupprops.MicIDs[i]);
			}
			RoomLocationID = new CRoomLocationID(gatinggroupprops.RoomLocationID);

		}
		
		public override bool Equals(object other)
		{
			// Compares the scalar fields, then the nested location, microphone entries and room
			// location through their own Equals. FutureData takes part only through
			// FutureDataLength.
			return
				other is CGatingGroupProps &&
				this._GatingGroupProps.LastMic == ((CGatingGroupProps)other)._GatingGroupProps.LastMic &&
				this._GatingGroupProps.MaxMics == ((CGatingGroupProps)other)._GatingGroupProps.MaxMics &&
				this._GatingGroupProps.GatingGroupMode == ((CGatingGroupProps)other)._GatingGroupProps.GatingGroupMode &&
				this._GatingGroupProps.ID == ((CGatingGroupProps)other)._GatingGroupProps.ID &&
				this._GatingGroupProps.FutureDataLength == ((CGatingGroupProps)other)._GatingGroupProps.FutureDataLength &&
				this._GatingGroupProps.FirstMicPriorityEnable == ((CGatingGroupProps)other)._GatingGroupProps.FirstMicPriorityEnable &&
				this._GatingGroupProps.GatingGroupID == ((CGatingGroupProps)other)._GatingGroupProps.GatingGroupID &&
				this._GatingGroupProps.NOM == ((CGatingGroupProps)other)._GatingGroupProps.NOM &&
				
				this._LocationID.Equals(((CGatingGroupProps)other)._LocationID) &&
				
				this.MicIDsEquals(((CGatingGroupProps)other)._MicIDs) &&
				
				this._RoomLocationID.Equals(((CGatingGroupProps)other)._RoomLocationID);
		}
		
		public override int GetHashCode()
		{
			// Uses only ID; objects that Equals treats as equal always share an ID, so they hash
			// alike.
			return this._GatingGroupProps.ID.GetHashCode();
		}
		
		public virtual bool IsValid()
		{
			// Re-runs the setters' validators on the stored scalars; nested objects are not
			// checked here.
			return (IsValidLastMic(_GatingGroupProps.LastMic)) &&
			(IsValidMaxMics(_GatingGroupProps.MaxMics)) &&
			(IsValidGatingGroupMode(_GatingGroupProps.GatingGroupMode)) &&
			(IsValidID(_GatingGroupProps.ID)) &&
			(IsValidFutureData(_GatingGroupProps.FutureData)) &&
			(IsValidFutureDataLength(_GatingGroupProps.FutureDataLength)) &&
			(IsValidFirstMicPriorityEnable(_GatingGroupProps.FirstMicPriorityEnable)) &&
			(IsValidGatingGroupID(_GatingGroupProps.GatingGroupID)) &&
			(IsValidNOM(_GatingGroupProps.NOM));

		}
		
		/// <summary>
		/// Serializes into one payload, returning false if any step throws; the payload may then be
		/// partly filled.
		/// </summary>
		public virtual bool GetPayloadData(out C1Packet.SPayload payload)
		{
			bool stat = true;
			C1Packet.InitPayload(out payload, 51, 5);
			try
			{
				// Nested payloads are built first because their lengths are needed to size the
				// buffer before any byte is written.
				C1Packet.SPayload _gatinggroupproperties_FutureData;
				C1Packet.InitPayload(out _gatinggroupproperties_FutureData, 9, 1);
				_gatinggroupproperties_FutureData.Payload = _GatingGroupProps.FutureData;
				C1Packet.CalculatePayloadLength(ref _gatinggroupproperties_FutureData);
				
				C1Packet.SPayload _LocationIDPayload;
				_LocationID.GetPayloadData(out _LocationIDPayload);
				
				// Sums the serialized length of every microphone entry so the buffer can hold them
				// all back to back.
				uint _MicIDsTotalSize = 0;
				C1Packet.SPayload[] _MicIDsPayloads = new C1Packet.SPayload[_MicIDs.Length];
				for (int i = 0; i < _MicIDs.Length; i++)
				{
					_MicIDs[i].GetPayloadData(out _MicIDsPayloads[i]);
					_MicIDsTotalSize += _MicIDsPayloads[i].Header.PayloadLength;
				}
				
				C1Packet.SPayload _RoomLocationIDPayload;
				_RoomLocationID.GetPayloadData(out _RoomLocationIDPayload);

				uint index = 0;
				// With no microphones, the fixed-size fields add up to 24 bytes: 4 LastMic + 1 + 1
				// + 4 ID + 4 FutureDataLength + 1 + 4 GatingGroupID + 1 NOM + 4 count. The three
				// nested payloads and the microphone total are added to that.
				uint dataSize = sizeof(uint) + //LastMic
				sizeof(byte) + //MaxMics
				sizeof(byte) + //GatingGroupMode
				sizeof(uint) + //ID
				_gatinggroupproperties_FutureData.Header.PayloadLength + //FutureData
				sizeof(uint) + //FutureDataLength
				sizeof(byte) + //FirstMicPriorityEnable
				sizeof(uint) + //GatingGroupID
				sizeof(bool) + //NOM
				_LocationIDPayload.Header.PayloadLength + //LocationID
				sizeof(uint) + //MicIDsCount
				_MicIDsTotalSize + //MicIDs
				_RoomLocationIDPayload.Header.PayloadLength; //RoomLocationID
				
				payload.Payload = new byte[dataSize];
				
				// Each write advances index by the size of its field, so after the last write
				// index equals dataSize; a field written out of order here would shift every later
				// field for SetPayloadData.
				BitConverter.GetBytes(_GatingGroupProps.LastMic).CopyTo(payload.Payload, index);
				index += sizeof(uint);
				payload.Payload[index++] = _GatingGroupProps.MaxMics;
				payload.Payload[index++] = _GatingGroupProps.GatingGroupMode;
				BitConverter.GetBytes(_GatingGroupProps.ID).CopyTo(payload.Payload, index);
				index += sizeof(uint);
				C1Packet.PayloadToByteArray(_gatinggroupproperties_FutureData).CopyTo(payload.Payload, index);
				index += _gatinggroupproperties_FutureData.Header.PayloadLength;
				BitConverter.GetBytes(_GatingGroupProps.FutureDataLength).CopyTo(payload.Payload, index);
				index += sizeof(uint);
				payload.Payload[index++] = _GatingGroupProps.FirstMicPriorityEnable;
				BitConverter.GetBytes(_GatingGroupProps.GatingGroupID).CopyTo(payload.Payload, index);
				index += sizeof(uint);
				BitConverter.GetBytes(_GatingGroupProps.NOM).CopyTo(payload.Payload, index);
				index += sizeof(bool);
				C1Packet.PayloadToByteArray(_LocationIDPayload).CopyTo(payload.Payload, index);
				index += _LocationIDPayload.Header.PayloadLength;
				// The count goes before the entries, which is what lets SetPayloadData size its
				// array before parsing them.
				BitConverter.GetBytes(_MicIDsCount).CopyTo(payload.Payload, index);
				index += sizeof(uint);
				for (int i = 0; i < _MicIDsPayloads.Length; i++)
				{
					C1Packet.PayloadToByteArray(_MicIDsPayloads[i]).CopyTo(payload.Payload, index);
					index += _MicIDsPayloads[i].Header.PayloadLength;
				}
				C1Packet.PayloadToByteArray(_RoomLocationIDPayload).CopyTo(payload.Payload, index);
				index += _RoomLocationIDPayload.Header.PayloadLength;
				
				// The header length is set only after the whole buffer is filled.
				C1Packet.CalculatePayloadLength(ref payload);
				
			}
			catch
			{
				stat = false;
			}
			return stat;
		}
		
		/// <summary>
		/// Shared across one SetPayloadData call; while it is false, OnPropertyChanged raises
		/// nothing.
		/// </summary>
		private bool _SendNotification = true;
		/// <summary>
		/// Parses fields in GetPayloadData's order. isCopy keeps this object's ID and LocationID
		/// while still advancing past their bytes, and sendNotifications false replaces the
		/// per-field events with a single "GatingGroupProps" event at the end.
		/// </summary>
		public virtual bool SetPayloadData(C1Packet.SPayload payload, bool isCopy = false, bool sendNotifications = true)
		{
			bool stat = true;
			// A payload of any other type is refused without touching any field.
			if (payload.Header.PayloadType == 51)
			{
				try
				{
					if (!sendNotifications)
					{
						_SendNotification = false;
					}
					
					uint index = 0;
					LastMic = BitConverter.ToUInt32(payload.Payload, (int)index);
					index += sizeof(uint);
					MaxMics = payload.Payload[index++];
					GatingGroupMode = payload.Payload[index++];
					// Under isCopy the ID bytes are skipped, but index still advances so later
					// fields stay aligned.
					if (!isCopy)
					{
						ID = BitConverter.ToUInt32(payload.Payload, (int)index);
					}
					index += sizeof(uint);
					
					C1Packet.SPayload _gatinggroupproperties_FutureData = C1Packet.ByteArrayToPayload(payload.Payload, ref index);
					// FutureDataLength is first raised to the incoming array's length so the
					// FutureData setter accepts the array. The length read from the wire then
					// replaces it; for example, an 8-byte array arriving while the stored length
					// is 0 would otherwise be dropped.
					FutureDataLength = (uint)_gatinggroupproperties_FutureData.Payload.Length;
					FutureData = (byte[])_gatinggroupproperties_FutureData.Payload;
					FutureDataLength = BitConverter.ToUInt32(payload.Payload, (int)index);
					index += sizeof(uint);
					FirstMicPriorityEnable = payload.Payload[index++];
					GatingGroupID = BitConverter.ToUInt32(payload.Payload, (int)index);
					index += sizeof(uint);
					NOM = BitConverter.ToBoolean(payload.Payload, (int)index);
					index += sizeof(bool);
					
					C1Packet.SPayload _LocationIDPayload = C1Packet.ByteArrayToPayload(payload.Payload, ref index);
					if (!isCopy)
					{
						// Under isCopy the nested location bytes are still consumed by
						// ByteArrayToPayload, but this object's path is left as it was.
						LocationID.SetPayloadData(_LocationIDPayload, isCopy, sendNotifications);
					}
					
					uint micIDsCount = BitConverter.ToUInt32(payload.Payload, (int)index);
					index += sizeof(uint);
					// A count larger than the bytes left is refused before an array of that size
					// is allocated; the throw lands in the catch below and makes the result false.
					if (micIDsCount > payload.Payload.Length - index)
					{
						throw new ArgumentOutOfRangeException("payload", "MicIDs count exceeds the remaining payload data.");
					}
					_MicIDsCount = micIDsCount;
					// Assigns the field directly, with its count already updated, and each slot is
					// filled by the loop below.
					_MicIDs = new CIDList[_MicIDsCount];
					for (int i = 0; i < _MicIDsCount; i++)
					{
						C1Packet.SPayload _MicIDsPayload = C1Packet.ByteArrayToPayload(payload.Payload, ref index);
						MicIDs[i] = new CIDList();
						// If an entry fails to parse, the loop stops and the result is false; the
						// later slots stay null, and reading continues with the room location.
						if (!MicIDs[i].SetPayloadData(_MicIDsPayload, isCopy, sendNotifications))
						{
							stat = false;
							break;
						}
					}
					
					C1Packet.SPayload _RoomLocationIDPayload = C1Packet.ByteArrayToPayload(payload.Payload, ref index);
					RoomLocationID.SetPayloadData(_RoomLocationIDPayload, isCopy, sendNotifications);

				    // Notifications are re-enabled before the summary event so that the event is
				    // actually raised.
				    if(!sendNotifications)
				    {
					    _SendNotification = true;
				        OnPropertyChanged("GatingGroupProps");
				    }
				    
				}
				catch
				{
					// The flag is restored on failure as well; otherwise every later change on
					// this object would stay silent.
					if (!sendNotifications) { _SendNotification = true; }
					stat = false;
				}
			}
			else
			{
				stat = false;
			}
			return stat;
		}
		
		/// <summary>
		/// With addNode true, this object's path becomes the parent path plus one node for its own
		/// ID. With addNode false, the existing path is kept. Either way, every microphone entry
		/// then receives this object's path as its parent.
		/// </summary>
		public virtual void SetLocationNodes(CIDNode[] nodes, bool addNode = true)
		{
			if (addNode)
			{
				CIDNode _IDNode = new CIDNode();
				_IDNode.ObjectID = ID;
				_IDNode.Type = 41;
				
				// A new array one node longer than the parent path; the caller's array is left
				// unchanged.
				CIDNode[] _nodes = new CIDNode[nodes.Length + 1];
				for (int i = 0; i < nodes.Length; i++)
				{
					_nodes[i] = nodes[i];
				}
				_nodes[_nodes.Length - 1] = _IDNode;

				LocationID.VersionNumber = 1;
				LocationID.Count = (byte)_nodes.Length;
				LocationID.IDNode = _nodes;
		
				// TotalSize is taken from the serialized location, so it has to be computed after
				// Count and IDNode are set.
				C1Packet.SPayload _payload;
				LocationID.GetPayloadData(out _payload);
				LocationID.TotalSize = _payload.Header.PayloadLength;
			}
			
			// The children get the path only after it is complete, so each of them appends its
			// node under this one.
			foreach (CIDList item in _MicIDs)
			{
				item.SetLocationNodes(LocationID.IDNode, true);
			}

		}

		/// <summary>
		/// Returns this object when the path matches its own path exactly, asks the microphone
		/// entries when the path is longer and starts with this object's nodes, and returns null
		/// otherwise. For example, with a 3-node path of its own, a 4-node path whose first 3 nodes
		/// match goes to the entries.
		/// </summary>
		public virtual object GetLocalObject(CLocationID locationid)
		{
			object obj = null;
			CLocationID thisLocationID = LocationID;
			
			if (thisLocationID.Count <= locationid.Count)
			{
				bool nodesEqual = true;
				for (ushort index = 0; index < thisLocationID.Count; index++)
				{
					if (!thisLocationID.IDNode[index].Equals(locationid.IDNode[index]))
					{
						nodesEqual = false;
						break;
					}
				}
				
				if (nodesEqual)
				{
					if (locationid.Count > thisLocationID.Count)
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
		/// Follows the same path matching as GetLocalObject. On an exact match it copies a
		/// CGatingGroupProps into this instance through SetValues, so existing references to this
		/// object see the new values; any other object type, or a path that does not match, returns
		/// false.
		/// </summary>
		public virtual bool SetLocalObject(CLocationID locationid, object obj)
		{
			bool succ = false;
			CLocationID thisLocationID = LocationID;
			if (thisLocationID.Count <= locationid.Count)
			{
				bool nodesEqual = true;
				for (ushort index = 0; index < thisLocationID.Count; index++)
				{
					if (!thisLocationID.IDNode[index].Equals(locationid.IDNode[index]))
					{
						nodesEqual = false;
						break;
					}
				}
				
				if (nodesEqual)
				{
					if (locationid.Count > thisLocationID.Count)
					{
						succ = SetLocalObjectToChild(locationid, obj);
					}
					else if (obj is CGatingGroupProps)
					{
						SetValues((CGatingGroupProps)obj);
						succ = true;
					}
				}
			}

			return succ;
		}
		
		public virtual object GetValue(CLocationID locationid, uint propertyid)
		{
			object val = null;
			object localObj = GetLocalObject(locationid);

			if (localObj != null)
			{
				if (localObj is CGatingGroupProps)
				{
					// Reads this object's own property for the given ID; an unknown ID returns
					// null.
					switch (propertyid)
					{
						case 124://LastMic
							val = LastMic;
							break;
						case 125://MaxMics
							val = MaxMics;
							break;
						case 126://GatingGroupMode
							val = GatingGroupMode;
							break;
						case 154://ID
							val = ID;
							break;
						case 203://FutureData
							val = FutureData;
							break;
						case 204://FutureDataLength
							val = FutureDataLength;
							break;
						case 65690://FirstMicPriorityEnable
							val = FirstMicPriorityEnable;
							break;
						case 65691://GatingGroupID
							val = GatingGroupID;
							break;
						case 66026://NOM
							val = NOM;
							break;
						default:
							val = null;
							break;
					}
				}
				else if (localObj is CIDList)
				{
					// Delegates with the full path so the entry can resolve it against its own
					// location.
					val = ((CIDList)localObj).GetValue(locationid, propertyid);
				}
				else
				{
					val = null;
				}
			}
			return val;
		}

		public virtual bool SetValue(CLocationID locationid, uint propertyid, object value)
		{
			bool stat = false;
			object localObj = GetLocalObject(locationid);

			if (localObj != null)
			{
				if (localObj is CGatingGroupProps)
				{
					// Convert.ToByte throws OverflowException for values above 255, and nothing in
					// this method catches it.
					switch (propertyid)
					{
						case 124://LastMic
							LastMic = Convert.ToUInt32(value);
							break;
						case 125://MaxMics
							MaxMics = Convert.ToByte(value);
							break;
						case 126://GatingGroupMode
							GatingGroupMode = Convert.ToByte(value);
							break;
						case 154://ID
							ID = Convert.ToUInt32(value);
							break;
						case 203://FutureData
							FutureData = (byte[])value;
							break;
						case 204://FutureDataLength
							FutureDataLength = Convert.ToUInt32(value);
							break;
						case 65690://FirstMicPriorityEnable
							FirstMicPriorityEnable = Convert.ToByte(value);
							break;
						case 65691://GatingGroupID
							GatingGroupID = Convert.ToUInt32(value);
							break;
						case 66026://NOM
							NOM = Convert.ToBoolean(value);
							break;
						default:
							break;
					}
					// Becomes true whenever the path resolves to this object, even if the property
					// ID is unknown or the setter rejected the value; GatingGroupProps.SetValue
					// passes this result on to its caller.
					stat = true;
				}
				else if (localObj is CIDList)
				{
					stat = ((CIDList)localObj).SetValue(locationid, propertyid, value);
				}
			}
			
			return stat;
		}
		
		#endregion IRRoomRObj Implementation
		
		#region Data_Validation_Functions
		
		/// <summary>
		/// The range check comes first; in the step check, a value equal to Max passes even
		/// off-step. With a step of 1, only the range check can reject a value.
		/// </summary>
		protected bool IsValidLastMic(uint lastmic)
		{
			bool valid = true;
			if (lastmic < LastMic_Min || lastmic > LastMic_Max)
			{
				valid = false;
			}
			else if (((lastmic % LastMic_Increment) != 0) && lastmic != LastMic_Max)
			{
				valid = false;
			}
			return valid;
		}
		
		protected bool IsValidMaxMics(byte maxmics)
		{
			bool valid = true;
			if (maxmics < MaxMics_Min || maxmics > MaxMics_Max)
			{
				valid = false;
			}
			else if (((maxmics % MaxMics_Increment) != 0) && maxmics != MaxMics_Max)
			{
				valid = false;
			}
			return valid;
		}
		
		protected bool IsValidGatingGroupMode(byte gatinggroupmode)
		{
			bool valid = true;
			if (gatinggroupmode < GatingGroupMode_Min || gatinggroupmode > GatingGroupMode_Max)
			{
				valid = false;
			}
			else if (((gatinggroupmode % GatingGroupMode_Increment) != 0) && gatinggroupmode != GatingGroupMode_Max)
			{
				valid = false;
			}
			return valid;
		}
		
		protected bool IsValidID(uint id)
		{
			bool valid = true;
			if (id < ID_Min || id > ID_Max)
			{
				valid = false;
			}
			else if (((id % ID_Increment) != 0) && id != ID_Max)
			{
				valid = false;
			}
			return valid;
		}
		
		/// <summary>
		/// Measures the array against the stored FutureDataLength, not a length passed in, so the
		/// outcome depends on which of the two is assigned first.
		/// </summary>
		protected bool IsValidFutureData(byte[] futuredata)
		{
			bool valid = true;
			if (futuredata.Length > _GatingGroupProps.FutureDataLength || futuredata.Length > FutureData_Max)
			{
				valid = false;
			}
			return valid;
		}
		
		protected bool IsValidFutureDataLength(uint futuredatalength)
		{
			bool valid = true;
			if (futuredatalength < FutureDataLength_Min || futuredatalength > FutureDataLength_Max)
			{
				valid = false;
			}
			else if (((futuredatalength % FutureDataLength_Increment) != 0) && futuredatalength != FutureDataLength_Max)
			{
				valid = false;
			}
			return valid;
		}
		
		protected bool IsValidFirstMicPriorityEnable(byte firstmicpriorityenable)
		{
			bool valid = true;
			if (firstmicpriorityenable < FirstMicPriorityEnable_Min || firstmicpriorityenable > FirstMicPriorityEnable_Max)
			{
				valid = false;
			}
			else if (((firstmicpriorityenable % FirstMicPriorityEnable_Increment) != 0) && firstmicpriorityenable != FirstMicPriorityEnable_Max)
			{
				valid = false;
			}
			return valid;
		}
		
		protected bool IsValidGatingGroupID(uint gatinggroupid)
		{
			bool valid = true;
			if (gatinggroupid < GatingGroupID_Min || gatinggroupid > GatingGroupID_Max)
			{
				valid = false;
			}
			else if (((gatinggroupid % GatingGroupID_Increment) != 0) && gatinggroupid != GatingGroupID_Max)
			{
				valid = false;
			}
			return valid;
		}
		
		protected bool IsValidNOM(bool nom)
		{
    		// Both boolean values are valid.
    		return true;
		}
		
		#endregion Data_Validation_Functions
		#region Array_Helpers
		
		private void SetMicIDsArray()
		{
			_MicIDs = new CIDList[_MicIDsCount];
			for (int i = 0; i < _MicIDsCount; i ++)
			{
				_MicIDs[i] = new CIDList();
			}
		}

		#endregion Array_Helpers
		#region Equals_Helpers
		
		public bool LocationIDEquals(CLocationID other)
		{
			return _LocationID.Equals(other);
		}
		
		/// <summary>
		/// Compares entry by entry in order, so [a, b] and [b, a] differ; arrays of different
		/// lengths are unequal, and two empty arrays are equal.
		/// </summary>
		public bool MicIDsEquals(CIDList[] other)
		{
			bool results = true;
			if (_MicIDs.Length != other.Length)
			{
				return false;
			}
			for (int i = 0; i < other.Length; i++)
			{
				results = _MicIDs[i].Equals(other[i]);
				if (!results)
				{
					break;
				}
			}
			return results;
		}
		
		public bool RoomLocationIDEquals(CRoomLocationID other)
		{
			return _RoomLocationID.Equals(other);
		}
		
		#endregion Equals_Helpers
		#region Locational Helpers
		
		/// <summary>
		/// The first microphone entry that resolves the path wins; null is returned if none does.
		/// </summary>
		protected virtual object GetLocalObjectFromChild(CLocationID locationid)
		{
			object obj = null;
			
				if (obj == null)
				{
					for (int i = 0; i < _MicIDs.Length; i++)
					{
						obj = _MicIDs[i].GetLocalObject(locationid);
						if (obj != null)
						{
							break;
						}
					}
				}

			return obj;
		}
		
		/// <summary>
		/// Stops at the first microphone entry that accepts the object; false is returned if none
		/// does.
		/// </summary>
		protected virtual bool SetLocalObjectToChild(CLocationID locationid, object obj)
		{
			bool succ = false;
			
				if (!succ)
				{
					for (int i = 0; i < _MicIDs.Length; i++)
					{
						succ = _MicIDs[i].SetLocalObject(locationid, obj);
						if (succ)
						{
							break;
						}
					}
				}

			return succ;
		}
		
		#endregion Locational Helpers
		#region Property Changed
		
		public virtual event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Events suppressed while _SendNotification is false are not replayed later;
		/// SetPayloadData raises only its single summary event instead.
		/// </summary>
		protected virtual void OnPropertyChanged(string name)
		{
			if (PropertyChanged != null && _SendNotification)
			{
				PropertyChanged(this, new PropertyChangedEventArgs(name));
			}
		}
		
		#endregion Property Changed
}
}
