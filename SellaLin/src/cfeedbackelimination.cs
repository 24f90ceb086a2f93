/*
 * Holds one feedback-elimination settings record in a private struct. Every property setter clamps
 * its value to static Min/Max limits and checks it with a matching IsValid method, and only then
 * stores it and raises PropertyChanged. Static metadata properties give each setting its limits,
 * default, step, description and a numeric property ID. GetValue and SetValue use those IDs to
 * read or write a setting once GetLocalObject has matched a CLocationID prefix. GetPayloadData and
 * SetPayloadData turn the record into a type-32 payload and back, nesting FutureData, the location
 * and the room location as sub-payloads, and FutureDataLength must be set before FutureData
 * because FutureData's check reads the stored length.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.ComponentModel;

namespace SellaLin
{
	/// <summary>
	/// Each instance owns its settings struct plus separate CLocationID and CRoomLocationID
	/// objects. SetValues replaces those two objects with newly built ones, while SetDefaultValues
	/// resets them in place.
	/// </summary>
	public class CFeedbackElimination : IRRoomRObj, INotifyPropertyChanged
	{
		#region Constructors.
		/// <summary>
		/// Gives the struct an empty FutureData array and a zero length before SetDefaultValues
		/// runs, so FutureData is not null even if an override of the virtual SetDefaultValues
		/// leaves it untouched.
		/// </summary>
		public CFeedbackElimination()
		{
			this._FeedbackElimination.FutureDataLength = 0;
			this._FeedbackElimination.FutureData = new byte[this._FeedbackElimination.FutureDataLength];

			SetDefaultValues();
		}

		/// <summary>
		/// The chained constructor first builds a default object, then SetValues copies every
		/// setting through the validating setters. It also clones the FutureData array and builds
		/// new location objects from the source's ones.
		/// </summary>
		public CFeedbackElimination(CFeedbackElimination feedbackelimination) : this()
		{
			SetValues(feedbackelimination);
		}

		~CFeedbackElimination()
		{
		}
		#endregion

		#region Properties.
		public byte FeedbackMode
		{
			get { return this._FeedbackElimination.FeedbackMode; }
			// Every numeric setter follows this pattern: clamp to the static Min/Max first, then
			// run the IsValid check, and only on success store the value and notify. An
			// out-of-range request lands on the nearest limit, so 5 becomes 1 here, while a value
			// the validator rejects is dropped without an error.
			set { byte tempvalue = value; if (tempvalue > FeedbackMode_Max) { tempvalue = FeedbackMode_Max; } if (tempvalue < FeedbackMode_Min) { tempvalue = FeedbackMode_Min; } if (this.IsValidFeedbackMode(tempvalue) == true) { this._FeedbackElimination.FeedbackMode = tempvalue; this.OnPropertyChanged("FeedbackMode"); } }
		}

		public byte NumberFixedFeedbackNodes
		{
			get { return this._FeedbackElimination.NumberFixedFeedbackNodes; }
			// Clamped to 0..24, so a request of 30 stores 24 and raises PropertyChanged.
			set { byte tempvalue = value; if (tempvalue > NumberFixedFeedbackNodes_Max) { tempvalue = NumberFixedFeedbackNodes_Max; } if (tempvalue < NumberFixedFeedbackNodes_Min) { tempvalue = NumberFixedFeedbackNodes_Min; } if (this.IsValidNumberFixedFeedbackNodes(tempvalue) == true) { this._FeedbackElimination.NumberFixedFeedbackNodes = tempvalue; this.OnPropertyChanged("NumberFixedFeedbackNodes"); } }
		}

		public byte FeedbackBandwidth
		{
			get { return this._FeedbackElimination.FeedbackBandwidth; }
			set { byte tempvalue = value; if (tempvalue > FeedbackBandwidth_Max) { tempvalue = FeedbackBandwidth_Max; } if (tempvalue < FeedbackBandwidth_Min) { tempvalue = FeedbackBandwidth_Min; } if (this.IsValidFeedbackBandwidth(tempvalue) == true) { this._FeedbackElimination.FeedbackBandwidth = tempvalue; this.OnPropertyChanged("FeedbackBandwidth"); } }
		}

		public byte FeedbackDepth
		{
			get { return this._FeedbackElimination.FeedbackDepth; }
			set { byte tempvalue = value; if (tempvalue > FeedbackDepth_Max) { tempvalue = FeedbackDepth_Max; } if (tempvalue < FeedbackDepth_Min) { tempvalue = FeedbackDepth_Min; } if (this.IsValidFeedbackDepth(tempvalue) == true) { this._FeedbackElimination.FeedbackDepth = tempvalue; this.OnPropertyChanged("FeedbackDepth"); } }
		}

		public uint ID
		{
			get { return this._FeedbackElimination.ID; }
			set { uint tempvalue = value; if (tempvalue > ID_Max) { tempvalue = ID_Max; } if (tempvalue < ID_Min) { tempvalue = ID_Min; } if (this.IsValidID(tempvalue) == true) { this._FeedbackElimination.ID = tempvalue; this.OnPropertyChanged("ID"); } }
		}

		public byte[] FutureData
		{
			get { return this._FeedbackElimination.FutureData; }
			// No clamp is applied to the array. IsValidFutureData silently rejects it when it is
			// longer than the FutureDataLength already stored, so set FutureDataLength first, and
			// a null array throws from the length check.
			set { byte[] tempvalue = value; if (this.IsValidFutureData(tempvalue) == true) { this._FeedbackElimination.FutureData = tempvalue; this.OnPropertyChanged("FutureData"); } }
		}

		public uint FutureDataLength
		{
			get { return this._FeedbackElimination.FutureDataLength; }
			// Lowering this below the current array's length does not trim FutureData; the length
			// is only consulted the next time FutureData is assigned.
			set { uint tempvalue = value; if (tempvalue > FutureDataLength_Max) { tempvalue = FutureDataLength_Max; } if (tempvalue < FutureDataLength_Min) { tempvalue = FutureDataLength_Min; } if (this.IsValidFutureDataLength(tempvalue) == true) { this._FeedbackElimination.FutureDataLength = tempvalue; this.OnPropertyChanged("FutureDataLength"); } }
		}

		public byte FeedbackEnable
		{
			get { return this._FeedbackElimination.FeedbackEnable; }
			// Value 2 is a toggle command rather than a stored state: a stored 0 becomes 1, and
			// any other stored value is decremented by one, so 1 becomes 0. 0 and 1 are stored as
			// given, and values above 2 fail validation and leave the field unchanged, since no
			// clamp runs first.
			set { byte tempvalue = value; if (this.IsValidFeedbackEnable(tempvalue) == true) { if (tempvalue == 2) { if (this._FeedbackElimination.FeedbackEnable == 0) { this._FeedbackElimination.FeedbackEnable += 1; } else { this._FeedbackElimination.FeedbackEnable -= 1; } } else { this._FeedbackElimination.FeedbackEnable = tempvalue; } this.OnPropertyChanged("FeedbackEnable"); } }
		}

		public byte FeedbackRingEnable
		{
			get { return this._FeedbackElimination.FeedbackRingEnable; }
			// Same toggle rule as FeedbackEnable: 2 flips 0 to 1 and 1 to 0, 0 and 1 are stored
			// directly, and anything above 2 is ignored.
			set { byte tempvalue = value; if (this.IsValidFeedbackRingEnable(tempvalue) == true) { if (tempvalue == 2) { if (this._FeedbackElimination.FeedbackRingEnable == 0) { this._FeedbackElimination.FeedbackRingEnable += 1; } else { this._FeedbackElimination.FeedbackRingEnable -= 1; } } else { this._FeedbackElimination.FeedbackRingEnable = tempvalue; } this.OnPropertyChanged("FeedbackRingEnable"); } }
		}

		public decimal FeedbackGain
		{
			get { return this._FeedbackElimination.FeedbackGain; }
			// Clamped to 0..8, then IsValidFeedbackGain requires a multiple of 0.5. So 3.5 is
			// stored, while 3.2 passes the clamp but is rejected, leaving the old gain in place.
			set { decimal tempvalue = value; if (tempvalue > FeedbackGain_Max) { tempvalue = FeedbackGain_Max; } if (tempvalue < FeedbackGain_Min) { tempvalue = FeedbackGain_Min; } if (this.IsValidFeedbackGain(tempvalue) == true) { this._FeedbackElimination.FeedbackGain = tempvalue; this.OnPropertyChanged("FeedbackGain"); } }
		}

		public decimal FeedbackElimGainLevel
		{
			get { return this._FeedbackElimination.FeedbackElimGainLevel; }
			// Clamped to ±50000 and then required to be a multiple of 0.1, checked in thousandths.
			// So -12.3 gives -12300, which is divisible by 100 and is kept, while 12.34 gives
			// 12340 and is rejected.
			set { decimal tempvalue = value; if (tempvalue > FeedbackElimGainLevel_Max) { tempvalue = FeedbackElimGainLevel_Max; } if (tempvalue < FeedbackElimGainLevel_Min) { tempvalue = FeedbackElimGainLevel_Min; } if (this.IsValidFeedbackElimGainLevel(tempvalue) == true) { this._FeedbackElimination.FeedbackElimGainLevel = tempvalue; this.OnPropertyChanged("FeedbackElimGainLevel"); } }
		}

		public Int16 FeedbackElimNodes
		{
			get { return this._FeedbackElimination.FeedbackElimNodes; }
			// The three node-count setters clamp to -25000..25000, and their validators accept
			// every integer in that range, so a clamped value is always stored and announced.
			set { Int16 tempvalue = value; if (tempvalue > FeedbackElimNodes_Max) { tempvalue = FeedbackElimNodes_Max; } if (tempvalue < FeedbackElimNodes_Min) { tempvalue = FeedbackElimNodes_Min; } if (this.IsValidFeedbackElimNodes(tempvalue) == true) { this._FeedbackElimination.FeedbackElimNodes = tempvalue; this.OnPropertyChanged("FeedbackElimNodes"); } }
		}

		public Int16 FixedNodeCount
		{
			get { return this._FeedbackElimination.FixedNodeCount; }
			set { Int16 tempvalue = value; if (tempvalue > FixedNodeCount_Max) { tempvalue = FixedNodeCount_Max; } if (tempvalue < FixedNodeCount_Min) { tempvalue = FixedNodeCount_Min; } if (this.IsValidFixedNodeCount(tempvalue) == true) { this._FeedbackElimination.FixedNodeCount = tempvalue; this.OnPropertyChanged("FixedNodeCount"); } }
		}

		public Int16 DynamicNodeCount
		{
			get { return this._FeedbackElimination.DynamicNodeCount; }
			set { Int16 tempvalue = value; if (tempvalue > DynamicNodeCount_Max) { tempvalue = DynamicNodeCount_Max; } if (tempvalue < DynamicNodeCount_Min) { tempvalue = DynamicNodeCount_Min; } if (this.IsValidDynamicNodeCount(tempvalue) == true) { this._FeedbackElimination.DynamicNodeCount = tempvalue; this.OnPropertyChanged("DynamicNodeCount"); } }
		}

		public CLocationID LocationID
		{
			get { return this._LocationID; }
			// The location setters store the reference as given and raise no PropertyChanged
			// event, unlike the settings properties.
			set { this._LocationID = value; }
		}

		public CRoomLocationID RoomLocationID
		{
			get { return this._RoomLocationID; }
			set { this._RoomLocationID = value; }
		}
		#endregion

		#region Methods.
		/// <summary>
		/// Each setting has a block of static metadata like this one. Max and Min drive the setter
		/// clamp, Default equals the literal SetDefaultValues assigns, and PropertyID is the key
		/// GetValue and SetValue switch on. The byte validators repeat these limits as literals, so
		/// a change here must be mirrored there.
		/// </summary>
		public static byte FeedbackMode_Max
		{
			get { return 1; }
		}

		public static byte FeedbackMode_Min
		{
			get { return 0; }
		}

		public static byte FeedbackMode_Default
		{
			get { return 0; }
		}

		public static byte FeedbackMode_Increment
		{
			get { return 1; }
		}

		public static byte FeedbackMode_Precision
		{
			get { return 1; }
		}

		public static Boolean FeedbackMode_ReadOnly
		{
			get { return false; }
		}

		public static UInt32 FeedbackMode_ArrayCount
		{
			get { return 0; }
		}

		public static String FeedbackMode_Description
		{
			get { return "FeedbackMode will set the feedback mode. 0 = Voice, 1 = Music."; }
		}

		public static UInt32 FeedbackMode_PropertyID
		{
			// Must match case 85 in GetValue and SetValue, which switch on literal numbers rather
			// than on these properties; the same holds for every other PropertyID.
			get { return 85; }
		}

		public static byte NumberFixedFeedbackNodes_Max
		{
			get { return 24; }
		}

		public static byte NumberFixedFeedbackNodes_Min
		{
			get { return 0; }
		}

		public static byte NumberFixedFeedbackNodes_Default
		{
			get { return 0; }
		}

		public static byte NumberFixedFeedbackNodes_Increment
		{
			get { return 1; }
		}

		public static byte NumberFixedFeedbackNodes_Precision
		{
			get { return 1; }
		}

		public static Boolean NumberFixedFeedbackNodes_ReadOnly
		{
			get { return false; }
		}

		public static UInt32 NumberFixedFeedbackNodes_ArrayCount
		{
			get { return 0; }
		}

		public static String NumberFixedFeedbackNodes_Description
		{
			get { return "NumberFixedFeedbackNodes will set the number of fixed nodes for feedback elimination."; }
		}

		public static UInt32 NumberFixedFeedbackNodes_PropertyID
		{
			get { return 86; }
		}

		public static byte FeedbackBandwidth_Max
		{
			get { return 1; }
		}

		public static byte FeedbackBandwidth_Min
		{
			get { return 0; }
		}

		public static byte FeedbackBandwidth_Default
		{
			get { return 0; }
		}

		public static byte FeedbackBandwidth_Increment
		{
			get { return 1; }
		}

		public static byte FeedbackBandwidth_Precision
		{
			get { return 1; }
		}

		public static Boolean FeedbackBandwidth_ReadOnly
		{
			get { return false; }
		}

		public static UInt32 FeedbackBandwidth_ArrayCount
		{
			get { return 0; }
		}

		public static String FeedbackBandwidth_Description
		{
			get { return "FeedbackBandwidth sets the filter bandwidth of the notch filter (Q). 0 = five, 1 = ten."; }
		}

		public static UInt32 FeedbackBandwidth_PropertyID
		{
			get { return 87; }
		}

		public static byte FeedbackDepth_Max
		{
			get { return 1; }
		}

		public static byte FeedbackDepth_Min
		{
			get { return 0; }
		}

		public static byte FeedbackDepth_Default
		{
			get { return 0; }
		}

		public static byte FeedbackDepth_Increment
		{
			get { return 1; }
		}

		public static byte FeedbackDepth_Precision
		{
			get { return 1; }
		}

		public static Boolean FeedbackDepth_ReadOnly
		{
			get { return false; }
		}

		public static UInt32 FeedbackDepth_ArrayCount
		{
			get { return 0; }
		}

		public static String FeedbackDepth_Description
		{
			get { return "FeedbackDepth sets the operation of a fixed filter node to be either locked or unlocked. In locked mode, the fixed filter?s depth will remain the same after all the fixed filters are placed. In unlocked mode, the fixed filter?s depth can be modified anytime until the maximum depth is achieved. 0 = unlocked, 1 = locked"; }
		}

		public static UInt32 FeedbackDepth_PropertyID
		{
			get { return 88; }
		}

		/// <summary>
		/// With Min 0 and Max UInt32.MaxValue, the ID clamp and IsValidID accept every uint, so any
		/// ID is stored.
		/// </summary>
		public static UInt32 ID_Max
		{
			get { return UInt32.MaxValue; }
		}

		public static UInt32 ID_Min
		{
			get { return 0; }
		}

		public static UInt32 ID_Default
		{
			get { return 0; }
		}

		public static UInt32 ID_Increment
		{
			get { return 1; }
		}

		public static byte ID_Precision
		{
			get { return 1; }
		}

		public static Boolean ID_ReadOnly
		{
			get { return false; }
		}

		public static UInt32 ID_ArrayCount
		{
			get { return 0; }
		}

		public static String ID_Description
		{
			get { return "ID is a value that will uniquely identify an object."; }
		}

		public static UInt32 ID_PropertyID
		{
			get { return 154; }
		}

		public static UInt32 FutureData_Max
		{
			// Bounds the FutureData array length in IsValidFutureData, alongside the stored
			// FutureDataLength.
			get { return 20971520; }
		}

		public static UInt32 FutureData_Min
		{
			get { return 0; }
		}

		public static UInt32 FutureData_Default
		{
			get { return 0; }
		}

		public static UInt32 FutureData_Increment
		{
			get { return 1; }
		}

		public static byte FutureData_Precision
		{
			get { return 1; }
		}

		public static Boolean FutureData_ReadOnly
		{
			get { return false; }
		}

		public static UInt32 FutureData_ArrayCount
		{
			get { return 0; }
		}

		public static String FutureData_Description
		{
			get { return "FutureData will hold envelopes of a version newer than the current version of object that contains this data so there is no data loss"; }
		}

		public static UInt32 FutureData_PropertyID
		{
			get { return 203; }
		}

		public static UInt32 FutureDataLength_Max
		{
			// Upper bound for the length field; FutureDataLength's setter clamps larger requests
			// down to it.
			get { return 20971520; }
		}

		public static UInt32 FutureDataLength_Min
		{
			get { return 0; }
		}

		public static UInt32 FutureDataLength_Default
		{
			get { return 0; }
		}

		public static UInt32 FutureDataLength_Increment
		{
			get { return 1; }
		}

		public static byte FutureDataLength_Precision
		{
			get { return 1; }
		}

		public static Boolean FutureDataLength_ReadOnly
		{
			get { return false; }
		}

		public static UInt32 FutureDataLength_ArrayCount
		{
			get { return 0; }
		}

		public static String FutureDataLength_Description
		{
			get { return "FutureDataLength is the length of the data that is contained within FutureData."; }
		}

		public static UInt32 FutureDataLength_PropertyID
		{
			get { return 204; }
		}

		public static byte FeedbackEnable_Max
		{
			// Max is 2 rather than 1 because the setter accepts 2 as the toggle command. Since 2
			// only flips the state and larger values are rejected, the stored value stays 0 or 1.
			get { return 2; }
		}

		public static byte FeedbackEnable_Min
		{
			get { return 0; }
		}

		public static byte FeedbackEnable_Default
		{
			get { return 0; }
		}

		public static byte FeedbackEnable_Increment
		{
			get { return 1; }
		}

		public static byte FeedbackEnable_Precision
		{
			get { return 1; }
		}

		public static Boolean FeedbackEnable_ReadOnly
		{
			get { return false; }
		}

		public static UInt32 FeedbackEnable_ArrayCount
		{
			get { return 0; }
		}

		public static String FeedbackEnable_Description
		{
			get { return "FeedbackEnable will enable the feedback elimination process."; }
		}

		public static UInt32 FeedbackEnable_PropertyID
		{
			get { return 65615; }
		}

		public static byte FeedbackRingEnable_Max
		{
			// Same toggle convention as FeedbackEnable_Max.
			get { return 2; }
		}

		public static byte FeedbackRingEnable_Min
		{
			get { return 0; }
		}

		public static byte FeedbackRingEnable_Default
		{
			get { return 0; }
		}

		public static byte FeedbackRingEnable_Increment
		{
			get { return 1; }
		}

		public static byte FeedbackRingEnable_Precision
		{
			get { return 1; }
		}

		public static Boolean FeedbackRingEnable_ReadOnly
		{
			get { return false; }
		}

		public static UInt32 FeedbackRingEnable_ArrayCount
		{
			get { return 0; }
		}

		public static String FeedbackRingEnable_Description
		{
			get { return "This command enables the Ring Elimination Mode on the feedback eliminator. 0 = off, 1 = on, 2 = toggle (used in commands only)."; }
		}

		public static UInt32 FeedbackRingEnable_PropertyID
		{
			get { return 65616; }
		}

		public static decimal FeedbackGain_Max
		{
			get { return 8.000m; }
		}

		public static decimal FeedbackGain_Min
		{
			get { return 0.000m; }
		}

		public static decimal FeedbackGain_Default
		{
			get { return 0.000m; }
		}

		public static decimal FeedbackGain_Increment
		{
			// The gain validator multiplies by 1000, so this step becomes 500 and a gain must be a
			// multiple of it unless it equals Max.
			get { return 0.500m; }
		}

		public static byte FeedbackGain_Precision
		{
			get { return 2; }
		}

		public static Boolean FeedbackGain_ReadOnly
		{
			get { return false; }
		}

		public static UInt32 FeedbackGain_ArrayCount
		{
			get { return 0; }
		}

		public static String FeedbackGain_Description
		{
			get { return "FeedbackGain sets the target gain for auto setup in feedback cancellation"; }
		}

		public static UInt32 FeedbackGain_PropertyID
		{
			get { return 65617; }
		}

		public static decimal FeedbackElimGainLevel_Max
		{
			get { return 50000.000m; }
		}

		public static decimal FeedbackElimGainLevel_Min
		{
			get { return -50000.000m; }
		}

		public static decimal FeedbackElimGainLevel_Default
		{
			get { return 0.000m; }
		}

		public static decimal FeedbackElimGainLevel_Increment
		{
			get { return 0.100m; }
		}

		public static byte FeedbackElimGainLevel_Precision
		{
			get { return 1; }
		}

		public static Boolean FeedbackElimGainLevel_ReadOnly
		{
			get { return false; }
		}

		public static UInt32 FeedbackElimGainLevel_ArrayCount
		{
			get { return 0; }
		}

		public static String FeedbackElimGainLevel_Description
		{
			get { return "Feedback Gain Level"; }
		}

		public static UInt32 FeedbackElimGainLevel_PropertyID
		{
			get { return 65949; }
		}

		public static Int16 FeedbackElimNodes_Max
		{
			// These node-count limits sit inside Int16's ±32767 range. So Convert.ToInt16 in
			// SetValue accepts a value such as 30000, which the setter then clamps to 25000.
			get { return 25000; }
		}

		public static Int16 FeedbackElimNodes_Min
		{
			get { return -25000; }
		}

		public static Int16 FeedbackElimNodes_Default
		{
			get { return 0; }
		}

		public static Int16 FeedbackElimNodes_Increment
		{
			get { return 1; }
		}

		public static byte FeedbackElimNodes_Precision
		{
			get { return 1; }
		}

		public static Boolean FeedbackElimNodes_ReadOnly
		{
			get { return false; }
		}

		public static UInt32 FeedbackElimNodes_ArrayCount
		{
			get { return 0; }
		}

		public static String FeedbackElimNodes_Description
		{
			get { return "Feedback Elimination Nodes"; }
		}

		public static UInt32 FeedbackElimNodes_PropertyID
		{
			get { return 65950; }
		}

		public static Int16 FixedNodeCount_Max
		{
			get { return 25000; }
		}

		public static Int16 FixedNodeCount_Min
		{
			get { return -25000; }
		}

		public static Int16 FixedNodeCount_Default
		{
			get { return 0; }
		}

		public static Int16 FixedNodeCount_Increment
		{
			get { return 1; }
		}

		public static byte FixedNodeCount_Precision
		{
			get { return 1; }
		}

		public static Boolean FixedNodeCount_ReadOnly
		{
			get { return false; }
		}

		public static UInt32 FixedNodeCount_ArrayCount
		{
			get { return 0; }
		}

		public static String FixedNodeCount_Description
		{
			get { return "Fixed Node Count"; }
		}

		public static UInt32 FixedNodeCount_PropertyID
		{
			get { return 65951; }
		}

		public static Int16 DynamicNodeCount_Max
		{
			get { return 25000; }
		}

		public static Int16 DynamicNodeCount_Min
		{
			get { return -25000; }
		}

		public static Int16 DynamicNodeCount_Default
		{
			get { return 0; }
		}

		public static Int16 DynamicNodeCount_Increment
		{
			get { return 1; }
		}

		public static byte DynamicNodeCount_Precision
		{
			get { return 1; }
		}

		public static Boolean DynamicNodeCount_ReadOnly
		{
			get { return false; }
		}

		public static UInt32 DynamicNodeCount_ArrayCount
		{
			get { return 0; }
		}

		public static String DynamicNodeCount_Description
		{
			get { return "Dynamic Node Count"; }
		}

		public static UInt32 DynamicNodeCount_PropertyID
		{
			get { return 65952; }
		}

		/// <summary>
		/// Resets through the public setters, so each assignment may raise PropertyChanged. The
		/// empty FutureData array passes validation whatever length is stored, and the length is
		/// zeroed afterwards. The location objects are reset in place rather than replaced.
		/// </summary>
		public virtual void SetDefaultValues()
		{
			this.FeedbackMode = 0;
			this.NumberFixedFeedbackNodes = 0;
			this.FeedbackBandwidth = 0;
			this.FeedbackDepth = 0;
			this.ID = 0;
			this.FutureData = new byte[0];
			this.FutureDataLength = 0;
			this.FeedbackEnable = 0;
			this.FeedbackRingEnable = 0;
			this.FeedbackGain = 0.000m;
			this.FeedbackElimGainLevel = 0.000m;
			this.FeedbackElimNodes = 0;
			this.FixedNodeCount = 0;
			this.DynamicNodeCount = 0;
			this._LocationID.SetDefaultValues();
			this._RoomLocationID.SetDefaultValues();
		}

		/// <summary>
		/// Copies another instance's settings through the validating setters, so source values are
		/// clamped and checked again. FutureData gets its own new array, and the location objects
		/// are replaced by new ones built from the source's. A null argument throws on the first
		/// property read.
		/// </summary>
		public void SetValues(CFeedbackElimination feedbackelimination)
		{
			this.FeedbackMode = feedbackelimination.FeedbackMode;
			this.NumberFixedFeedbackNodes = feedbackelimination.NumberFixedFeedbackNodes;
			this.FeedbackBandwidth = feedbackelimination.FeedbackBandwidth;
			this.FeedbackDepth = feedbackelimination.FeedbackDepth;
			this.ID = feedbackelimination.ID;
			// Assigning the struct field directly skips IsValidFutureData, which would otherwise
			// compare the source array against this object's old FutureDataLength before that
			// length is copied below.
			this._FeedbackElimination.FutureData = new byte[feedbackelimination.FutureData.Length];
			// this.FutureData now returns the array just allocated, so the source bytes land in
			// this object's own array.
			feedbackelimination.FutureData.CopyTo(this.FutureData, 0);
			this.FutureDataLength = feedbackelimination.FutureDataLength;
			this.FeedbackEnable = feedbackelimination.FeedbackEnable;
			this.FeedbackRingEnable = feedbackelimination.FeedbackRingEnable;
			this.FeedbackGain = feedbackelimination.FeedbackGain;
			this.FeedbackElimGainLevel = feedbackelimination.FeedbackElimGainLevel;
			this.FeedbackElimNodes = feedbackelimination.FeedbackElimNodes;
			this.FixedNodeCount = feedbackelimination.FixedNodeCount;
			this.DynamicNodeCount = feedbackelimination.DynamicNodeCount;
			this.LocationID = new CLocationID(feedbackelimination.LocationID);
			this.RoomLocationID = new CRoomLocationID(feedbackelimination.RoomLocationID);
		}

		/// <summary>
		/// Compares every scalar setting and both location objects. FutureData is compared only
		/// through FutureDataLength, not byte by byte. Any object that is not a
		/// CFeedbackElimination, including null, gives false.
		/// </summary>
		public override bool Equals(object other) 
		{
			bool result;
			if ((other is CFeedbackElimination) && (this._FeedbackElimination.FeedbackMode == ((CFeedbackElimination)other)._FeedbackElimination.FeedbackMode) && (this._FeedbackElimination.NumberFixedFeedbackNodes == ((CFeedbackElimination)other)._FeedbackElimination.NumberFixedFeedbackNodes) && (this._FeedbackElimination.FeedbackBandwidth == ((CFeedbackElimination)other)._FeedbackElimination.FeedbackBandwidth) && (this._FeedbackElimination.FeedbackDepth == ((CFeedbackElimination)other)._FeedbackElimination.FeedbackDepth) && (this._FeedbackElimination.ID == ((CFeedbackElimination)other)._FeedbackElimination.ID) && (this._FeedbackElimination.FutureDataLength == ((CFeedbackElimination)other)._FeedbackElimination.FutureDataLength) && (this._FeedbackElimination.FeedbackEnable == ((CFeedbackElimination)other)._FeedbackElimination.FeedbackEnable) && (this._FeedbackElimination.FeedbackRingEnable == ((CFeedbackElimination)other)._FeedbackElimination.FeedbackRingEnable) && (this._FeedbackElimination.FeedbackGain == ((CFeedbackElimination)other)._FeedbackElimination.FeedbackGain) && (this._FeedbackElimination.FeedbackElimGainLevel == ((CFeedbackElimination)other)._FeedbackElimination.FeedbackElimGainLevel) && (this._FeedbackElimination.FeedbackElimNodes == ((CFeedbackElimination)other)._FeedbackElimination.FeedbackElimNodes) && (this._FeedbackElimination.FixedNodeCount == ((CFeedbackElimination)other)._FeedbackElimination.FixedNodeCount) && (this._FeedbackElimination.DynamicNodeCount == ((CFeedbackElimination)other)._FeedbackElimination.DynamicNodeCount) && (this._LocationID.Equals(((CFeedbackElimination)other)._LocationID) == true) && (this._RoomLocationID.Equals(((CFeedbackElimination)other)._RoomLocationID) == true)) 
			{
				result = true;
			} 
			else 
			{
				result = false;
			}
			return result;
		} 

		/// <summary>
		/// Hashes only ID; Equals also requires equal IDs, so objects that compare equal always
		/// produce the same hash.
		/// </summary>
		public override int GetHashCode() 
		{
			return this._FeedbackElimination.ID.GetHashCode();
		} 

		/// <summary>
		/// Re-runs every field validator on the stored values; the location objects are not
		/// checked. FutureData fails here if its array is longer than the stored FutureDataLength.
		/// </summary>
		public virtual bool IsValid()
		{
			return this.IsValidFeedbackMode(this._FeedbackElimination.FeedbackMode) && this.IsValidNumberFixedFeedbackNodes(this._FeedbackElimination.NumberFixedFeedbackNodes) && this.IsValidFeedbackBandwidth(this._FeedbackElimination.FeedbackBandwidth) && this.IsValidFeedbackDepth(this._FeedbackElimination.FeedbackDepth) && this.IsValidID(this._FeedbackElimination.ID) && this.IsValidFutureData(this._FeedbackElimination.FutureData) && this.IsValidFutureDataLength(this._FeedbackElimination.FutureDataLength) && this.IsValidFeedbackEnable(this._FeedbackElimination.FeedbackEnable) && this.IsValidFeedbackRingEnable(this._FeedbackElimination.FeedbackRingEnable) && this.IsValidFeedbackGain(this._FeedbackElimination.FeedbackGain) && this.IsValidFeedbackElimGainLevel(this._FeedbackElimination.FeedbackElimGainLevel) && this.IsValidFeedbackElimNodes(this._FeedbackElimination.FeedbackElimNodes) && this.IsValidFixedNodeCount(this._FeedbackElimination.FixedNodeCount) && this.IsValidDynamicNodeCount(this._FeedbackElimination.DynamicNodeCount);
		}

		/// <summary>
		/// Serializes as payload type 32, the type SetPayloadData accepts. The order is: four
		/// setting bytes, ID as 4 bytes, the nested FutureData payload, FutureDataLength as 4
		/// bytes, the two enable bytes, each decimal as a float at the start of a 16-byte slot, the
		/// three Int16 counts, then the nested location and room-location payloads. BitConverter
		/// writes in the machine's byte order, and any exception yields false with a partly filled
		/// payload.
		/// </summary>
		public virtual bool GetPayloadData(out C1Packet.SPayload payload)
		{
			bool result;
			C1Packet.InitPayload(out payload, 32, 5);
			try
			{
				C1Packet.SPayload futuredatapayload;
				C1Packet.InitPayload(out futuredatapayload, 9, 1);
				futuredatapayload.Payload = this._FeedbackElimination.FutureData;
				C1Packet.CalculatePayloadLength(ref futuredatapayload);
				C1Packet.SPayload locationpayload;
				this._LocationID.GetPayloadData(out locationpayload);
				C1Packet.SPayload roomlocationpayload;
				this._RoomLocationID.GetPayloadData(out roomlocationpayload);
				UInt32 index = 0;
				// The fixed part is 8 + 4 + 1 + 1 + 16 + 16 + 2 + 2 + 2 = 52 bytes, so with nested
				// lengths F, L and R the buffer holds 52 + F + L + R. Each nested PayloadLength
				// must equal the byte count PayloadToByteArray writes, or every later offset
				// drifts.
				UInt32 totalsize = 8 + futuredatapayload.Header.PayloadLength + 4 + 1 + 1 + (4 * 4) + (4 * 4) + 2 + 2 + 2 + locationpayload.Header.PayloadLength + roomlocationpayload.Header.PayloadLength;
				payload.Payload = new byte[totalsize];
				payload.Payload[index++] = this._FeedbackElimination.FeedbackMode;
				payload.Payload[index++] = this._FeedbackElimination.NumberFixedFeedbackNodes;
				payload.Payload[index++] = this._FeedbackElimination.FeedbackBandwidth;
				payload.Payload[index++] = this._FeedbackElimination.FeedbackDepth;
				BitConverter.GetBytes(this._FeedbackElimination.ID).CopyTo(payload.Payload, index);
				index += 4;
				// The nested payload is copied in whole, and index then advances by its header
				// length, so FutureData's bytes sit between ID and FutureDataLength.
				C1Packet.PayloadToByteArray(futuredatapayload).CopyTo(payload.Payload, index);
				index += futuredatapayload.Header.PayloadLength;
				BitConverter.GetBytes(this._FeedbackElimination.FutureDataLength).CopyTo(payload.Payload, index);
				index += 4;
				payload.Payload[index++] = this._FeedbackElimination.FeedbackEnable;
				payload.Payload[index++] = this._FeedbackElimination.FeedbackRingEnable;
				// Only 4 bytes of the 16-byte slot are written, and the rest stay zero from the
				// fresh array. The decimal is narrowed to float, so 2.5 survives exactly but
				// longer fractions are rounded to single precision.
				BitConverter.GetBytes((float)this._FeedbackElimination.FeedbackGain).CopyTo(payload.Payload, index);
				index += 4 * 4;
				BitConverter.GetBytes((float)this._FeedbackElimination.FeedbackElimGainLevel).CopyTo(payload.Payload, index);
				index += 4 * 4;
				BitConverter.GetBytes(this._FeedbackElimination.FeedbackElimNodes).CopyTo(payload.Payload, index);
				index += 2;
				BitConverter.GetBytes(this._FeedbackElimination.FixedNodeCount).CopyTo(payload.Payload, index);
				index += 2;
				BitConverter.GetBytes(this._FeedbackElimination.DynamicNodeCount).CopyTo(payload.Payload, index);
				index += 2;
				C1Packet.PayloadToByteArray(locationpayload).CopyTo(payload.Payload, index);
				index += locationpayload.Header.PayloadLength;
				C1Packet.PayloadToByteArray(roomlocationpayload).CopyTo(payload.Payload, index);
				index += roomlocationpayload.Header.PayloadLength;
				C1Packet.CalculatePayloadLength(ref payload);
				result = true;
			}
			catch
			{
				result = false;
			}
			return result;
		}

		/// <summary>
		/// Reads a type-32 payload in the order GetPayloadData writes it, and any other type
		/// returns false without touching anything. Values go through the normal setters, so wire
		/// values are clamped and validated again, and an enable byte of 2 toggles instead of being
		/// stored. With isCopy true the ID and LocationID are kept and only the RoomLocationID is
		/// taken from the payload.
		/// </summary>
		public virtual bool SetPayloadData(C1Packet.SPayload payload, bool isCopy = false, bool sendNotifications = true)
		{
			bool result;
			if (payload.Header.PayloadType == 32)
			{
				try
				{
					// Muting notifications lets a bulk load raise one FeedbackElimination event at
					// the end instead of one per property. The catch block restores the flag so a
					// failed load does not leave events off, though fields read before the failure
					// stay changed.
					if (sendNotifications == false)
					{
						this._SendNotification = false;
					}
					UInt32 index = 0;
					this.FeedbackMode = payload.Payload[index++];
					this.NumberFixedFeedbackNodes = payload.Payload[index++];
					this.FeedbackBandwidth = payload.Payload[index++];
					this.FeedbackDepth = payload.Payload[index++];
					if (isCopy == false)
					{
						this.ID = BitConverter.ToUInt32(payload.Payload, (int)index);
					}
					index += 4;
					// ByteArrayToPayload moves index past the nested FutureData payload by
					// reference, so the following reads start right after it.
					C1Packet.SPayload futuredatapayload = C1Packet.ByteArrayToPayload(payload.Payload, ref index);
					// The length is set to the received array's size before FutureData is
					// assigned, because IsValidFutureData rejects an array longer than the stored
					// length. The value read from the wire then replaces that length.
					this.FutureDataLength = (UInt32)futuredatapayload.Payload.Length;
					this.FutureData = futuredatapayload.Payload;
					this.FutureDataLength = BitConverter.ToUInt32(payload.Payload, (int)index);
					index += 4;
					this.FeedbackEnable = payload.Payload[index++];
					this.FeedbackRingEnable = payload.Payload[index++];
					// The float is read from the first 4 bytes of its 16-byte slot and widened to
					// decimal, and index then skips the whole slot.
					this.FeedbackGain = (decimal)BitConverter.ToSingle(payload.Payload, (int)index);
					index += 4 * 4;
					this.FeedbackElimGainLevel = (decimal)BitConverter.ToSingle(payload.Payload, (int)index);
					index += 4 * 4;
					this.FeedbackElimNodes = BitConverter.ToInt16(payload.Payload, (int)index);
					index += 2;
					this.FixedNodeCount = BitConverter.ToInt16(payload.Payload, (int)index);
					index += 2;
					this.DynamicNodeCount = BitConverter.ToInt16(payload.Payload, (int)index);
					index += 2;
					// The location payload is always parsed so that index moves past it, even when
					// isCopy skips applying it.
					C1Packet.SPayload locationpayload = C1Packet.ByteArrayToPayload(payload.Payload, ref index);
					if (isCopy == false)
					{
						this.LocationID.SetPayloadData(locationpayload, isCopy, sendNotifications);
					}
					C1Packet.SPayload roomlocationpayload = C1Packet.ByteArrayToPayload(payload.Payload, ref index);
					// The room location is applied even for copies and receives the same isCopy
					// and sendNotifications flags.
					this.RoomLocationID.SetPayloadData(roomlocationpayload, isCopy, sendNotifications);
					// Only the muted path raises the summary event, because with notifications on
					// each setter has already raised its own.
					if (sendNotifications == false)
					{
						this._SendNotification = true;
						this.OnPropertyChanged("FeedbackElimination");
					}
					result = true;
				}
				catch
				{
					if (sendNotifications == false) { this._SendNotification = true; }
					result = false;
				}
			}
			else
			{
				result = false;
			}
			return result;
		}

		/// <summary>
		/// Builds this object's LocationID from a parent path by copying the given nodes into an
		/// array one slot longer and appending a node with this ID and type 22. For two parent
		/// nodes the result has Count 3 with this object last, and Count is cast to byte, so more
		/// than 255 nodes would wrap. TotalSize comes from serializing the updated LocationID, and
		/// with addNode false nothing changes.
		/// </summary>
		public virtual void SetLocationNodes(CIDNode[] nodes, bool addNode = true)
		{
			if (addNode == true)
			{
				CIDNode node = new CIDNode();
				node.ObjectID = this.ID;
				node.Type = 22;
				CIDNode[] save = new CIDNode[nodes.Length + 1];
				for (int i = 0; i < nodes.Length; i++)
				{
					save[i] = nodes[i];
				}
				save[save.Length - 1] = node;
				this.LocationID.VersionNumber = 1;
				this.LocationID.Count = (byte)save.Length;
				this.LocationID.IDNode = save;
				C1Packet.SPayload payload;
				this.LocationID.GetPayloadData(out payload);
				this.LocationID.TotalSize = payload.Header.PayloadLength;
			}
		}

		/// <summary>
		/// Resolves a location path: this object's nodes must be a prefix of the requested path,
		/// compared node by node with Equals. An exact-length match returns this, a longer path
		/// goes to GetLocalObjectFromChild, and a shorter path or any mismatch gives null. If this
		/// LocationID has Count 0, the loop is skipped and every request matches as a prefix.
		/// </summary>
		public virtual object GetLocalObject(CLocationID locationid)
		{
			object result = null;
			CLocationID thislocationid = this.LocationID;
			if (thislocationid.Count <= locationid.Count)
			{
				bool found = true;
				for (UInt16 i = 0; i < thislocationid.Count; i++)
				{
					if (thislocationid.IDNode[i].Equals(locationid.IDNode[i]) == false)
					{
						found = false;
						break;
					}
				}
				if (found == true)
				{
					if (locationid.Count > thislocationid.Count)
					{
						result = this.GetLocalObjectFromChild(locationid);
					}
					else
					{
						result = this;
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Uses the same prefix match as GetLocalObject. On an exact match a CFeedbackElimination
		/// obj is copied in with SetValues, so this object also takes obj's location objects. A
		/// longer path goes to SetLocalObjectToChild, and an obj of another type returns false.
		/// </summary>
		public virtual bool SetLocalObject(CLocationID locationid, object obj)
		{
			bool result = false;
			CLocationID thislocationid = this.LocationID;
			if (thislocationid.Count <= locationid.Count)
			{
				bool found = true;
				for (UInt16 i = 0; i < thislocationid.Count; i++)
				{
					if (thislocationid.IDNode[i].Equals(locationid.IDNode[i]) == false)
					{
						found = false;
						break;
					}
				}
				if (found == true)
				{
					if (locationid.Count > thislocationid.Count)
					{
						result = this.SetLocalObjectToChild(locationid, obj);
					}
					else if (obj is CFeedbackElimination)
					{
						SetValues((CFeedbackElimination)obj);
						result = true;
					}
				}
			}
			return result;
		}

		/// <summary>
		/// The resolved object is only checked for its type, and values are then read from this
		/// instance. An unmatched location or an unknown property ID returns null, and FutureData
		/// is returned as the stored array reference.
		/// </summary>
		public virtual object GetValue(CLocationID locationid, UInt32 propertyid)
		{
			object result = null;
			object obj = GetLocalObject(locationid);
			if ((obj != null) && (obj is CFeedbackElimination))
			{
				switch (propertyid)
				{
				case 85:
					result = this.FeedbackMode;
					break;
				case 86:
					result = this.NumberFixedFeedbackNodes;
					break;
				case 87:
					result = this.FeedbackBandwidth;
					break;
				case 88:
					result = this.FeedbackDepth;
					break;
				case 154:
					result = this.ID;
					break;
				case 203:
					result = this.FutureData;
					break;
				case 204:
					result = this.FutureDataLength;
					break;
				case 65615:
					result = this.FeedbackEnable;
					break;
				case 65616:
					result = this.FeedbackRingEnable;
					break;
				case 65617:
					result = this.FeedbackGain;
					break;
				case 65949:
					result = this.FeedbackElimGainLevel;
					break;
				case 65950:
					result = this.FeedbackElimNodes;
					break;
				case 65951:
					result = this.FixedNodeCount;
					break;
				case 65952:
					result = this.DynamicNodeCount;
					break;
				}
			}
			return result;
		}

		/// <summary>
		/// Converts value to the property's type and assigns it through the normal setter, so
		/// clamping, validation and the enable toggle all apply. The result is true for any matched
		/// location, even for an unknown ID or a value the setter rejected. Convert throws
		/// OverflowException when the value does not fit the target type, such as 300 for a byte
		/// property, and the array cast throws for a non-array value.
		/// </summary>
		public virtual bool SetValue(CLocationID locationid, UInt32 propertyid, object value)
		{
			bool result = false;
			object obj = GetLocalObject(locationid);
			if ((obj != null) && (obj is CFeedbackElimination))
			{
				switch (propertyid)
				{
				case 85:
					this.FeedbackMode = Convert.ToByte(value);
                                        break;
				case 86:
					this.NumberFixedFeedbackNodes = Convert.ToByte(value);
                                        break;
				case 87:
					this.FeedbackBandwidth = Convert.ToByte(value);
                                        break;
				case 88:
					this.FeedbackDepth = Convert.ToByte(value);
                                        break;
				case 154:
					this.ID = Convert.ToUInt32(value);
                                        break;
				case 203:
					this.FutureData = (byte[])value;
                                        break;
				case 204:
					this.FutureDataLength = Convert.ToUInt32(value);
                                        break;
				case 65615:
					this.FeedbackEnable = Convert.ToByte(value);
                                        break;
				case 65616:
					this.FeedbackRingEnable = Convert.ToByte(value);
                                        break;
				case 65617:
					this.FeedbackGain = Convert.ToDecimal(value);
                                        break;
				case 65949:
					this.FeedbackElimGainLevel = Convert.ToDecimal(value);
                                        break;
				case 65950:
					this.FeedbackElimNodes = Convert.ToInt16(value);
                                        break;
				case 65951:
					this.FixedNodeCount = Convert.ToInt16(value);
                                        break;
				case 65952:
					this.DynamicNodeCount = Convert.ToInt16(value);
                                        break;
				}
				result = true;
			}
			return result;
		}

		/// <summary>
		/// In the integer validators, dividing by 1 always leaves a zero remainder, so only the
		/// range test can reject a value. For byte and uint arguments the lower test cannot be
		/// true, which leaves the upper literal as the whole rule here.
		/// </summary>
		protected bool IsValidFeedbackMode(byte feedbackmode)
		{
			bool result = true;
			if ((feedbackmode < 0) || (feedbackmode > 1))
			{
				result = false;
			}
			else if (feedbackmode % 1 != 0 && feedbackmode != 1)
			{
				result = false;
			}
			return result;
		}

		/// <summary>
		/// Repeats 24 as a literal, which must stay equal to NumberFixedFeedbackNodes_Max.
		/// </summary>
		protected bool IsValidNumberFixedFeedbackNodes(byte numberfixedfeedbacknodes)
		{
			bool result = true;
			if ((numberfixedfeedbacknodes < 0) || (numberfixedfeedbacknodes > 24))
			{
				result = false;
			}
			else if (numberfixedfeedbacknodes % 1 != 0 && numberfixedfeedbacknodes != 24)
			{
				result = false;
			}
			return result;
		}

		protected bool IsValidFeedbackBandwidth(byte feedbackbandwidth)
		{
			bool result = true;
			if ((feedbackbandwidth < 0) || (feedbackbandwidth > 1))
			{
				result = false;
			}
			else if (feedbackbandwidth % 1 != 0 && feedbackbandwidth != 1)
			{
				result = false;
			}
			return result;
		}

		protected bool IsValidFeedbackDepth(byte feedbackdepth)
		{
			bool result = true;
			if ((feedbackdepth < 0) || (feedbackdepth > 1))
			{
				result = false;
			}
			else if (feedbackdepth % 1 != 0 && feedbackdepth != 1)
			{
				result = false;
			}
			return result;
		}

		/// <summary>
		/// Every uint lies within 0..UInt32.MaxValue, so this returns true for any ID.
		/// </summary>
		protected bool IsValidID(UInt32 id)
		{
			bool result = true;
			if ((id < 0) || (id > UInt32.MaxValue))
			{
				result = false;
			}
			else if (id % 1 != 0 && id != UInt32.MaxValue)
			{
				result = false;
			}
			return result;
		}

		/// <summary>
		/// Accepts an array no longer than both the currently stored FutureDataLength and
		/// FutureData_Max. A 10-byte array passes only once FutureDataLength is at least 10, and a
		/// null array throws on the Length access.
		/// </summary>
		protected bool IsValidFutureData(byte[] futuredata)
		{
			bool result = true;
			if (futuredata.Length > this._FeedbackElimination.FutureDataLength || futuredata.Length > FutureData_Max)
			{
				result = false;
			}
			return result;
		}

		/// <summary>
		/// The bound comes from FutureDataLength_Max; because the setter clamps first, an assigned
		/// length always passes.
		/// </summary>
		protected bool IsValidFutureDataLength(UInt32 futuredatalength)
		{
			bool result = true;
			if ((futuredatalength < 0) || (futuredatalength > FutureDataLength_Max))
			{
				result = false;
			}
			else if (futuredatalength % 1 != 0 && futuredatalength != FutureDataLength_Max)
			{
				result = false;
			}
			return result;
		}

		protected bool IsValidFeedbackEnable(byte feedbackenable)
		{
			bool result = true;
			if ((feedbackenable < 0) || (feedbackenable > 2))
			{
				result = false;
			}
			else if (feedbackenable % 1 != 0 && feedbackenable != 2)
			{
				result = false;
			}
			return result;
		}

		protected bool IsValidFeedbackRingEnable(byte feedbackringenable)
		{
			bool result = true;
			if ((feedbackringenable < 0) || (feedbackringenable > 2))
			{
				result = false;
			}
			else if (feedbackringenable % 1 != 0 && feedbackringenable != 2)
			{
				result = false;
			}
			return result;
		}

		/// <summary>
		/// Scales the value and the limits by 1000 and rounds them to Int64 with Convert.ToInt64,
		/// so checks happen in thousandths. For example, 7.5 becomes 7500, which lies within
		/// 0..8000 and is divisible by 500. Max itself is exempt from the step test, and digits
		/// below a thousandth are rounded before testing.
		/// </summary>
		protected bool IsValidFeedbackGain(decimal feedbackgain)
		{
			bool result = true;
			if ((Convert.ToInt64(feedbackgain * 1000) < Convert.ToInt64(FeedbackGain_Min * 1000)) || (Convert.ToInt64(feedbackgain * 1000) > Convert.ToInt64(FeedbackGain_Max * 1000)))
			{
				result = false;
			}
			else if (Convert.ToInt64(feedbackgain * 1000) % Convert.ToInt64(FeedbackGain_Increment * 1000) != 0 && feedbackgain != FeedbackGain_Max)
			{
				result = false;
			}
			return result;
		}

		/// <summary>
		/// Same thousandths method with a step of 100 and a range of -50000000..50000000 after
		/// scaling; values arriving as floats from SetPayloadData are checked after widening to
		/// decimal.
		/// </summary>
		protected bool IsValidFeedbackElimGainLevel(decimal feedbackelimgainlevel)
		{
			bool result = true;
			if ((Convert.ToInt64(feedbackelimgainlevel * 1000) < Convert.ToInt64(FeedbackElimGainLevel_Min * 1000)) || (Convert.ToInt64(feedbackelimgainlevel * 1000) > Convert.ToInt64(FeedbackElimGainLevel_Max * 1000)))
			{
				result = false;
			}
			else if (Convert.ToInt64(feedbackelimgainlevel * 1000) % Convert.ToInt64(FeedbackElimGainLevel_Increment * 1000) != 0 && feedbackelimgainlevel != FeedbackElimGainLevel_Max)
			{
				result = false;
			}
			return result;
		}

		/// <summary>
		/// The offset by Min matches the decimal validators, but with a step of 1 any in-range
		/// Int16 passes, so -25000..25000 is the whole rule.
		/// </summary>
		protected bool IsValidFeedbackElimNodes(Int16 feedbackelimnodes)
		{
			bool result = true;
			if ((feedbackelimnodes < FeedbackElimNodes_Min) || (feedbackelimnodes > FeedbackElimNodes_Max))
			{
				result = false;
			}
			else if ((feedbackelimnodes - FeedbackElimNodes_Min) % 1 != 0 && feedbackelimnodes != FeedbackElimNodes_Max)
			{
				result = false;
			}
			return result;
		}

		protected bool IsValidFixedNodeCount(Int16 fixednodecount)
		{
			bool result = true;
			if ((fixednodecount < FixedNodeCount_Min) || (fixednodecount > FixedNodeCount_Max))
			{
				result = false;
			}
			else if ((fixednodecount - FixedNodeCount_Min) % 1 != 0 && fixednodecount != FixedNodeCount_Max)
			{
				result = false;
			}
			return result;
		}

		protected bool IsValidDynamicNodeCount(Int16 dynamicnodecount)
		{
			bool result = true;
			if ((dynamicnodecount < DynamicNodeCount_Min) || (dynamicnodecount > DynamicNodeCount_Max))
			{
				result = false;
			}
			else if ((dynamicnodecount - DynamicNodeCount_Min) % 1 != 0 && dynamicnodecount != DynamicNodeCount_Max)
			{
				result = false;
			}
			return result;
		}

		public bool LocationIDEquals(CLocationID other) 
		{
			return this._LocationID.Equals(other);
		}

		public bool RoomLocationIDEquals(CRoomLocationID other) 
		{
			return this._RoomLocationID.Equals(other);
		}
		#endregion

		#region Event Methods.
		/// <summary>
		/// These are hooks for types that hold children, called by GetLocalObject and
		/// SetLocalObject only when the requested path extends past this object's own path. Here
		/// they return null and false, so such paths resolve to nothing.
		/// </summary>
		protected virtual object GetLocalObjectFromChild(CLocationID locationid)
		{
			return null;
		}

		protected virtual bool SetLocalObjectToChild(CLocationID locationid, object obj)
		{
			return false;
		}

		/// <summary>
		/// Raised by each setter with the property's name, and by SetPayloadData with
		/// FeedbackElimination after a muted load.
		/// </summary>
		public virtual event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Fires only when there are subscribers and SetPayloadData has not muted notifications.
		/// </summary>
		protected virtual void OnPropertyChanged(string name)
		{
			if (this.PropertyChanged != null && this._SendNotification == true)
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(name));
			}
		}
		#endregion

		#region Private Data and Structures.
		/// <summary>
		/// The payload order written by GetPayloadData follows this field order. It is written
		/// field by field, though, so wire sizes differ from these types: each decimal travels as a
		/// float in a 16-byte slot, and FutureData as a nested payload.
		/// </summary>
		[System.Runtime.InteropServices.StructLayoutAttribute(System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 1, CharSet = System.Runtime.InteropServices.CharSet.Auto)]
		private struct SFeedbackElimination
		{
			public byte FeedbackMode;
			public byte NumberFixedFeedbackNodes;
			public byte FeedbackBandwidth;
			public byte FeedbackDepth;
			public UInt32 ID;
			public byte[] FutureData;
			public UInt32 FutureDataLength;
			public byte FeedbackEnable;
			public byte FeedbackRingEnable;
			public decimal FeedbackGain;
			public decimal FeedbackElimGainLevel;
			public Int16 FeedbackElimNodes;
			public Int16 FixedNodeCount;
			public Int16 DynamicNodeCount;
		}

		/// <summary>
		/// A value-type holder, so each instance has its own copy of the scalars, while FutureData
		/// inside it is an array reference.
		/// </summary>
		private SFeedbackElimination _FeedbackElimination;
		private CLocationID _LocationID = new CLocationID();
		private CRoomLocationID _RoomLocationID = new CRoomLocationID();
		/// <summary>
		/// Cleared only while SetPayloadData runs with sendNotifications false, and restored on
		/// both its success and failure paths.
		/// </summary>
		private bool _SendNotification = true;
		#endregion
	}
}
