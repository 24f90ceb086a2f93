namespace WelsaTro{
	using System;
	using System.Collections.Generic;
	using System.Globalization;
	using System.ComponentModel;
	using System.Linq;
	using System.Runtime.InteropServices;
	using System.Xml.Linq;

	public class CFVData:IRRoomRObj, System.ComponentModel.INotifyPropertyChanged {
		/// <summary>
		/// Holds the five scalar values. The packet bytes are written field by field in
		/// GetPayloadData, not copied from this struct, so its layout does not define the wire
		/// format.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, CharSet=CharSet.Auto, Pack=1)] private struct SFVData
{
public uint ConfigurationID;
public uint NextAnnotationID;
public decimal FlowCanvasExtentWidth;
public decimal FlowCanvasExtentHeight;
public bool IsUsedDefaultTemplate;
}

		/// <summary>
		/// All scalar properties read and write this struct field directly. The arrays live in
		/// separate fields.
		/// </summary>
		private SFVData _FVData;
		private CFVAnnotation[] _CanvasAnnotations;
		/// <summary>
		/// Each array has a companion count. The property setters set it from the array length, and
		/// the payload and XML writers emit it as the array size, so the two must stay equal
		/// whenever the field is assigned directly.
		/// </summary>
		private uint _CanvasAnnotationsCount;
		private CFVAnnotation[] _ChannelAnnotations;
		private uint _ChannelAnnotationsCount;
		private CFVAnnotation[] _GatingGroupAnnotations;
		private uint _GatingGroupAnnotationsCount;
		private CFVAnnotation[] _GroupAnnotations;
		private uint _GroupAnnotationsCount;
		private CFVPosition[] _AnnotationDetailPositions;
		private uint _AnnotationDetailPositionsCount;
		private CFVPosition[] _CanvasAnnotationPositions;
		private uint _CanvasAnnotationPositionsCount;
		private CFVPosition[] _FlowPositionInOuts;
		private uint _FlowPositionInOutsCount;
		private CFVPosition[] _FlowPositionInputGroups;
		private uint _FlowPositionInputGroupsCount;
		private CFVPosition[] _FlowPositionInputs;
		private uint _FlowPositionInputsCount;
		private CFVPosition[] _FlowPositionOutputs;
		private uint _FlowPositionOutputsCount;
		private CFVPosition[] _FlowPositionOutputGroups;
		private uint _FlowPositionOutputGroupsCount;
		private CFVPosition[] _FlowPositionGatingGroups;
		private uint _FlowPositionGatingGroupsCount;
		private CFVPosition[] _FlowPositionInOutGroups;
		private uint _FlowPositionInOutGroupsCount;
		private CFVPosition[] _FlowUnavailablePositionInputs;
		private uint _FlowUnavailablePositionInputsCount;
		private CFVPosition[] _FlowUnavailablePositionOutputs;
		private uint _FlowUnavailablePositionOutputsCount;
		private CFVLock[] _GatingGroupLocks;
		private uint _GatingGroupLocksCount;
		private CFVLock[] _RoutableLocks;
		private uint _RoutableLocksCount;
		private CFVPosition[] _FlowPositionOfInvisibleInOutGroups;
		private uint _FlowPositionOfInvisibleInOutGroupsCount;
		private CFVPosition[] _FlowPositionOfInvisibleInputGroups;
		private uint _FlowPositionOfInvisibleInputGroupsCount;
		private CFVPosition[] _FlowPositionOfInvisibleOutputGroups;
		private uint _FlowPositionOfInvisibleOutputGroupsCount;
		private CFVPosition[] _FlowPositionOfMixerBlocks;
		private uint _FlowPositionOfMixerBlocksCount;
		private CFVLine[] _CustomLines;
		private uint _CustomLinesCount;

		/// <summary>
		/// Content FromXml did not recognise is kept here and written back by ToXml.
		/// </summary>
		protected List<XElement> _UnknownNodes = new List<XElement> ();
		protected List<XAttribute> _UnknownAttributes = new List<XAttribute> ();
		/// <summary>
		/// False only while SetPayloadData or FromXml runs with sendNotifications off.
		/// OnPropertyChanged checks it.
		/// </summary>
		private bool _SendNotification = true;


		/// <summary>
		/// Arrays are created empty before SetDefaultValues runs, so no array field is null once
		/// construction ends.
		/// </summary>
		public CFVData()
		{
			this._CanvasAnnotationsCount = (uint)0;
			this._CanvasAnnotations = new CFVAnnotation[(int)this._CanvasAnnotationsCount];
			this._ChannelAnnotationsCount = (uint)0;
			this._ChannelAnnotations = new CFVAnnotation[(int)this._ChannelAnnotationsCount];
			this._GatingGroupAnnotationsCount = (uint)0;
			this._GatingGroupAnnotations = new CFVAnnotation[(int)this._GatingGroupAnnotationsCount];
			this._GroupAnnotationsCount = (uint)0;
			this._GroupAnnotations = new CFVAnnotation[(int)this._GroupAnnotationsCount];
			this._AnnotationDetailPositionsCount = (uint)0;
			this._AnnotationDetailPositions = new CFVPosition[(int)this._AnnotationDetailPositionsCount];
			this._CanvasAnnotationPositionsCount = (uint)0;
			this._CanvasAnnotationPositions = new CFVPosition[(int)this._CanvasAnnotationPositionsCount];
			this._FlowPositionInOutsCount = (uint)0;
			this._FlowPositionInOuts = new CFVPosition[(int)this._FlowPositionInOutsCount];
			this._FlowPositionInputGroupsCount = (uint)0;
			this._FlowPositionInputGroups = new CFVPosition[(int)this._FlowPositionInputGroupsCount];
			this._FlowPositionInputsCount = (uint)0;
			this._FlowPositionInputs = new CFVPosition[(int)this._FlowPositionInputsCount];
			this._FlowPositionOutputsCount = (uint)0;
			this._FlowPositionOutputs = new CFVPosition[(int)this._FlowPositionOutputsCount];
			this._FlowPositionOutputGroupsCount = (uint)0;
			this._FlowPositionOutputGroups = new CFVPosition[(int)this._FlowPositionOutputGroupsCount];
			this._FlowPositionGatingGroupsCount = (uint)0;
			this._FlowPositionGatingGroups = new CFVPosition[(int)this._FlowPositionGatingGroupsCount];
			this._FlowPositionInOutGroupsCount = (uint)0;
			this._FlowPositionInOutGroups = new CFVPosition[(int)this._FlowPositionInOutGroupsCount];
			this._FlowUnavailablePositionInputsCount = (uint)0;
			this._FlowUnavailablePositionInputs = new CFVPosition[(int)this._FlowUnavailablePositionInputsCount];
			this._FlowUnavailablePositionOutputsCount = (uint)0;
			this._FlowUnavailablePositionOutputs = new CFVPosition[(int)this._FlowUnavailablePositionOutputsCount];
			this._GatingGroupLocksCount = (uint)0;
			this._GatingGroupLocks = new CFVLock[(int)this._GatingGroupLocksCount];
			this._RoutableLocksCount = (uint)0;
			this._RoutableLocks = new CFVLock[(int)this._RoutableLocksCount];
			this._FlowPositionOfInvisibleInOutGroupsCount = (uint)0;
			this._FlowPositionOfInvisibleInOutGroups = new CFVPosition[(int)this._FlowPositionOfInvisibleInOutGroupsCount];
			this._FlowPositionOfInvisibleInputGroupsCount = (uint)0;
			this._FlowPositionOfInvisibleInputGroups = new CFVPosition[(int)this._FlowPositionOfInvisibleInputGroupsCount];
			this._FlowPositionOfInvisibleOutputGroupsCount = (uint)0;
			this._FlowPositionOfInvisibleOutputGroups = new CFVPosition[(int)this._FlowPositionOfInvisibleOutputGroupsCount];
			this._FlowPositionOfMixerBlocksCount = (uint)0;
			this._FlowPositionOfMixerBlocks = new CFVPosition[(int)this._FlowPositionOfMixerBlocksCount];
			this._CustomLinesCount = (uint)0;
			this._CustomLines = new CFVLine[(int)this._CustomLinesCount];
			SetDefaultValues();
		}

		/// <summary>
		/// Deep copy of fvdata; see SetValues for what is copied and what must be non-null.
		/// </summary>
		public CFVData (CFVData fvdata) :
			this()
		{
			SetValues (fvdata);
		}

		/// <summary>
		/// The bool from SetPayloadData is not kept. A payload of another type leaves the defaults,
		/// and a failing one leaves whatever was read before the failure.
		/// </summary>
		public CFVData (C1Packet.SPayload payload) :
			this()
		{
			SetPayloadData (payload);
		}

		/// <summary>
		/// data must begin with one serialized payload at offset 0. A failure behaves as in the
		/// payload constructor.
		/// </summary>
		public CFVData (byte[] data) :
			this()
		{
			uint offset = 0;
			C1Packet.SPayload payload = C1Packet.ByteArrayToPayload (data, ref offset);
			SetPayloadData (payload);
		}

		~CFVData ()
		{
		}

		#region Property Aliases
		/// <summary>
		/// For a uint the range checks and IsValidConfigurationID always pass, so every assignment
		/// is stored and raises PropertyChanged, even when the value is unchanged.
		/// </summary>
		public uint ConfigurationID {
			get { return this._FVData.ConfigurationID; }
			set {
				uint c = value;

				if (c > uint.MaxValue) {
					c = uint.MaxValue;
				}

				if (c < (uint)0) {
					c = (uint)0;
				}

				if (IsValidConfigurationID (c)) {
					this._FVData.ConfigurationID = c;
					OnPropertyChanged ("ConfigurationID");
				}
			}
		}

		/// <summary>
		/// Same rules as ConfigurationID: every uint is accepted and raises PropertyChanged.
		/// </summary>
		public uint NextAnnotationID {
			get { return this._FVData.NextAnnotationID; }
			set {
				uint n = value;

				if (n > uint.MaxValue) {
					n = uint.MaxValue;
				}

				if (n < (uint)0) {
					n = (uint)0;
				}

				if (IsValidNextAnnotationID (n)) {
					this._FVData.NextAnnotationID = n;
					OnPropertyChanged ("NextAnnotationID");
				}
			}
		}

		public decimal FlowCanvasExtentWidth {
			get { return this._FVData.FlowCanvasExtentWidth; }
			set { 
				decimal f = value;

				// Clamping happens before validation, so an out-of-range width is stored as the
				// nearest bound rather than refused. 1500000 becomes 1000000 and -5 becomes 0.
				if (f > (decimal)1000000.000M) {
					f = (decimal)1000000.000M;
				}

				if (f < (decimal)0M) {
					f = (decimal)0M;
				}

				// A value that fails the step check is dropped silently. The old width stays and
				// no PropertyChanged is raised, so the setter gives the caller no sign that
				// nothing changed.
				if (IsValidFlowCanvasExtentWidth (f)) {
					this._FVData.FlowCanvasExtentWidth = f;
					OnPropertyChanged ("FlowCanvasExtentWidth");
				}
			}
		}

		/// <summary>
		/// Same clamping and 0.1 step rules as FlowCanvasExtentWidth, checked by its own validator.
		/// </summary>
		public decimal FlowCanvasExtentHeight {
			get { return this._FVData.FlowCanvasExtentHeight; }
			set { 
				decimal f = value;
				
				if (f > (decimal)1000000.000M) {
					f = (decimal)1000000.000M;
				}
				
				if (f < (decimal)0M) {
					f = (decimal)0M;
				}
				
				if (IsValidFlowCanvasExtentHeight (f)) {
					this._FVData.FlowCanvasExtentHeight = f;
					OnPropertyChanged ("FlowCanvasExtentHeight");
				}
			}
		}

		/// <summary>
		/// IsValidIsUsedDefaultTemplate accepts both values, so every assignment is stored and
		/// notifies.
		/// </summary>
		public bool IsUsedDefaultTemplate {
			get { return this._FVData.IsUsedDefaultTemplate; }
			set { 
				bool i = value;

				if (IsValidIsUsedDefaultTemplate (i)) {
					this._FVData.IsUsedDefaultTemplate = i;
					OnPropertyChanged ("IsUsedDefaultTemplate");
				}
			}
		}

		/// <summary>
		/// The array is stored by reference, not copied, so later changes the caller makes to its
		/// elements show up here. Array properties raise no PropertyChanged. A null value throws,
		/// since its Length is read.
		/// </summary>
		public CFVAnnotation[] CanvasAnnotations
		{
			get { return this._CanvasAnnotations; }
			
			set 
			{
				this._CanvasAnnotations = value;
				// The count follows the new length; the payload and XML writers rely on it.
				this._CanvasAnnotationsCount = (uint)value.Length;
			}
		}

		public CFVAnnotation[] ChannelAnnotations
		{
			get { return this._ChannelAnnotations; }
			
			set 
			{
				this._ChannelAnnotations = value;
				this._ChannelAnnotationsCount = (uint)value.Length;
			}
		}

		public CFVAnnotation[] GatingGroupAnnotations
		{
			get { return this._GatingGroupAnnotations; }
			
			set 
			{
				this._GatingGroupAnnotations = value;
				this._GatingGroupAnnotationsCount = (uint)value.Length;
			}
		}

		public CFVAnnotation[] GroupAnnotations
		{
			get { return this._GroupAnnotations; }
			
			set 
			{
				this._GroupAnnotations = value;
				this._GroupAnnotationsCount = (uint)value.Length;
			}
		}

		public CFVPosition[] AnnotationDetailPositions
		{
			get { return this._AnnotationDetailPositions; }
			
			set 
			{
				this._AnnotationDetailPositions = value;
				this._AnnotationDetailPositionsCount = (uint)value.Length;
			}
		}

		public CFVPosition[] CanvasAnnotationPositions
		{
			get { return this._CanvasAnnotationPositions; }
			
			set 
			{
				this._CanvasAnnotationPositions = value;
				this._CanvasAnnotationPositionsCount = (uint)value.Length;
			}
		}

		public CFVPosition[] FlowPositionInOuts
		{
			get { return this._FlowPositionInOuts; }
			
			set 
			{
				this._FlowPositionInOuts = value;
				this._FlowPositionInOutsCount = (uint)value.Length;
			}
		}

		public CFVPosition[] FlowPositionInputGroups
		{
			get { return this._FlowPositionInputGroups; }
			
			set 
			{
				this._FlowPositionInputGroups = value;
				this._FlowPositionInputGroupsCount = (uint)value.Length;
			}
		}

		public CFVPosition[] FlowPositionInputs
		{
			get { return this._FlowPositionInputs; }
			
			set 
			{
				this._FlowPositionInputs = value;
				this._FlowPositionInputsCount = (uint)value.Length;
			}
		}

		public CFVPosition[] FlowPositionOutputs
		{
			get { return this._FlowPositionOutputs; }
			
			set 
			{
				this._FlowPositionOutputs = value;
				this._FlowPositionOutputsCount = (uint)value.Length;
			}
		}

		public CFVPosition[] FlowPositionOutputGroups
		{
			get { return this._FlowPositionOutputGroups; }
			
			set 
			{
				this._FlowPositionOutputGroups = value;
				this._FlowPositionOutputGroupsCount = (uint)value.Length;
			}
		}

		public CFVPosition[] FlowPositionGatingGroups
		{
			get { return this._FlowPositionGatingGroups; }
			
			set 
			{
				this._FlowPositionGatingGroups = value;
				this._FlowPositionGatingGroupsCount = (uint)value.Length;
			}
		}

		public CFVPosition[] FlowPositionInOutGroups
		{
			get { return this._FlowPositionInOutGroups; }
			
			set 
			{
				this._FlowPositionInOutGroups = value;
				this._FlowPositionInOutGroupsCount = (uint)value.Length;
			}
		}

		public CFVPosition[] FlowUnavailablePositionInputs
		{
			get { return this._FlowUnavailablePositionInputs; }
			
			set 
			{
				this._FlowUnavailablePositionInputs = value;
				this._FlowUnavailablePositionInputsCount = (uint)value.Length;
			}
		}

		public CFVPosition[] FlowUnavailablePositionOutputs
		{
			get { return this._FlowUnavailablePositionOutputs; }
			
			set 
			{
				this._FlowUnavailablePositionOutputs = value;
				this._FlowUnavailablePositionOutputsCount = (uint)value.Length;
			}
		}

		public CFVLock[] GatingGroupLocks
		{
			get { return this._GatingGroupLocks; }
			
			set 
			{
				this._GatingGroupLocks = value;
				this._GatingGroupLocksCount = (uint)value.Length;
			}
		}

		public CFVLock[] RoutableLocks
		{
			get { return this._RoutableLocks; }
			
			set 
			{
				this._RoutableLocks = value;
				this._RoutableLocksCount = (uint)value.Length;
			}
		}

		public CFVPosition[] FlowPositionOfInvisibleInOutGroups
		{
			get { return this._FlowPositionOfInvisibleInOutGroups; }
			
			set 
			{
				this._FlowPositionOfInvisibleInOutGroups = value;
				this._FlowPositionOfInvisibleInOutGroupsCount = (uint)value.Length;
			}
		}

		public CFVPosition[] FlowPositionOfInvisibleInputGroups
		{
			get { return this._FlowPositionOfInvisibleInputGroups; }
			
			set 
			{
				this._FlowPositionOfInvisibleInputGroups = value;
				this._FlowPositionOfInvisibleInputGroupsCount = (uint)value.Length;
			}
		}

		public CFVPosition[] FlowPositionOfInvisibleOutputGroups
		{
			get { return this._FlowPositionOfInvisibleOutputGroups; }
			
			set 
			{
				this._FlowPositionOfInvisibleOutputGroups = value;
				this._FlowPositionOfInvisibleOutputGroupsCount = (uint)value.Length;
			}
		}

		public CFVPosition[] FlowPositionOfMixerBlocks
		{
			get { return this._FlowPositionOfMixerBlocks; }
			
			set 
			{
				this._FlowPositionOfMixerBlocks = value;
				this._FlowPositionOfMixerBlocksCount = (uint)value.Length;
			}
		}

		public CFVLine[] CustomLines
		{
			get { return this._CustomLines; }

			set
			{
				this._CustomLines = value;
				this._CustomLinesCount = (uint)value.Length;
			}
		}

		#endregion // Property Aliases

		#region Constant Accessors
		/// <summary>Max value supported by parameter _configurationID</summary>
		public static uint ConfigurationID_Max
		{
			// The setters, the validators and these accessors each hold their own copy of a limit,
			// so a changed limit has to be changed in all three.
			get { return UInt32.MaxValue; }
		}

		/// <summary>Min value supported by parameter _configurationID</summary>
		public static uint ConfigurationID_Min
		{
			get { return (uint)0; }
		}

		/// <summary>Default value of parameter _configurationID</summary>
		public static uint ConfigurationID_Default
		{
			get { return (uint)0; }
		}

		/// <summary>Incrementation value for supported prameter _configurationID values</summary>
		public static uint ConfigurationID_Increment
		{
			get { return (uint)1; }
		}

		/// <summary>Numerical precision supported by parameter _configurationID</summary>
		public static byte ConfigurationID_Precision
		{
			get { return (byte)(1); }
		}

		/// <summary>Read-only status of parameter _configurationID</summary>
		public static bool ConfigurationID_ReadOnly
		{
			get { return false; }
		}

		/// <summary>Number of allocated array element for _configurationID</summary>
		public static uint ConfigurationID_ArrayCount
		{
			get { return (uint)0; }
		}

		/// <summary>Textual description of parameter _configurationID</summary>
		public static string ConfigurationID_Description
		{
			get { return (string)"ID of the Configuration associated with this data"; }
		}

		/// <summary>PropertyID of parameter _configurationID</summary>
		public static uint ConfigurationID_PropertyID
		{
			get { return (uint)66063; }
		}

		/// <summary>Max value supported by parameter _nextAnnotationID</summary>
		public static uint NextAnnotationID_Max
		{
			get { return UInt32.MaxValue; }
		}

		/// <summary>Min value supported by parameter _nextAnnotationID</summary>
		public static uint NextAnnotationID_Min
		{
			get { return (uint)0; }
		}

		/// <summary>Default value of parameter _nextAnnotationID</summary>
		public static uint NextAnnotationID_Default
		{
			get { return (uint)0; }
		}

		/// <summary>Incrementation value for supported prameter _nextAnnotationID values</summary>
		public static uint NextAnnotationID_Increment
		{
			get { return (uint)1; }
		}

		/// <summary>Numerical precision supported by parameter _nextAnnotationID</summary>
		public static byte NextAnnotationID_Precision
		{
			get { return (byte)(1); }
		}

		/// <summary>Read-only status of parameter _nextAnnotationID</summary>
		public static bool NextAnnotationID_ReadOnly
		{
			get { return false; }
		}

		/// <summary>Number of allocated array element for _nextAnnotationID</summary>
		public static uint NextAnnotationID_ArrayCount
		{
			get { return (uint)0; }
		}

		/// <summary>Textual description of parameter _nextAnnotationID</summary>
		public static string NextAnnotationID_Description
		{
			get { return (string)"ID for next new annotation object"; }
		}

		/// <summary>PropertyID of parameter _nextAnnotationID</summary>
		public static uint NextAnnotationID_PropertyID
		{
			get { return (uint)66064; }
		}

		/// <summary>Max value supported by parameter _flowCanvasExtentWidth</summary>
		public static decimal FlowCanvasExtentWidth_Max
		{
			// The width setter clamps to this value, and the validator exempts it from the step
			// check.
			get { return (decimal)1000000.000M; }
		}

		/// <summary>Min value supported by parameter _flowCanvasExtentWidth</summary>
		public static decimal FlowCanvasExtentWidth_Min
		{
			get { return (decimal)0M; }
		}

		/// <summary>Default value of parameter _flowCanvasExtentWidth</summary>
		public static decimal FlowCanvasExtentWidth_Default
		{
			get { return (decimal)0M; }
		}

		/// <summary>Incrementation value for supported prameter _flowCanvasExtentWidth values</summary>
		public static decimal FlowCanvasExtentWidth_Increment
		{
			// Widths are accepted only in steps of this size; see IsValidFlowCanvasExtentWidth.
			get { return (decimal)0.100M; }
		}

		/// <summary>Numerical precision supported by parameter _flowCanvasExtentWidth</summary>
		public static byte FlowCanvasExtentWidth_Precision
		{
			// One decimal place, matching the 0.1 step.
			get { return (byte)(1); }
		}

		/// <summary>Read-only status of parameter _flowCanvasExtentWidth</summary>
		public static bool FlowCanvasExtentWidth_ReadOnly
		{
			get { return false; }
		}

		/// <summary>Number of allocated array element for _flowCanvasExtentWidth</summary>
		public static uint FlowCanvasExtentWidth_ArrayCount
		{
			get { return (uint)0; }
		}

		/// <summary>Textual description of parameter _flowCanvasExtentWidth</summary>
		public static string FlowCanvasExtentWidth_Description
		{
			get { return (string)"Canvas width"; }
		}

		/// <summary>PropertyID of parameter _flowCanvasExtentWidth</summary>
		public static uint FlowCanvasExtentWidth_PropertyID
		{
			get { return (uint)66065; }
		}

		/// <summary>Max value supported by parameter _flowCanvasExtentHeight</summary>
		public static decimal FlowCanvasExtentHeight_Max
		{
			get { return (decimal)1000000.000M; }
		}

		/// <summary>Min value supported by parameter _flowCanvasExtentHeight</summary>
		public static decimal FlowCanvasExtentHeight_Min
		{
			get { return (decimal)0M; }
		}

		/// <summary>Default value of parameter _flowCanvasExtentHeight</summary>
		public static decimal FlowCanvasExtentHeight_Default
		{
			get { return (decimal)0M; }
		}

		/// <summary>Incrementation value for supported prameter _flowCanvasExtentHeight values</summary>
		public static decimal FlowCanvasExtentHeight_Increment
		{
			get { return (decimal)0.100M; }
		}

		/// <summary>Numerical precision supported by parameter _flowCanvasExtentHeight</summary>
		public static byte FlowCanvasExtentHeight_Precision
		{
			get { return (byte)(1); }
		}

		/// <summary>Read-only status of parameter _flowCanvasExtentHeight</summary>
		public static bool FlowCanvasExtentHeight_ReadOnly
		{
			get { return false; }
		}

		/// <summary>Number of allocated array element for _flowCanvasExtentHeight</summary>
		public static uint FlowCanvasExtentHeight_ArrayCount
		{
			get { return (uint)0; }
		}

		/// <summary>Textual description of parameter _flowCanvasExtentHeight</summary>
		public static string FlowCanvasExtentHeight_Description
		{
			get { return (string)"Canvas Height"; }
		}

		/// <summary>PropertyID of parameter _flowCanvasExtentHeight</summary>
		public static uint FlowCanvasExtentHeight_PropertyID
		{
			get { return (uint)66066; }
		}

		/// <summary>Max value supported by parameter _isUsedDefaultTemplate</summary>
		public static bool IsUsedDefaultTemplate_Max
		{
			get { return true; }
		}

		/// <summary>Min value supported by parameter _isUsedDefaultTemplate</summary>
		public static bool IsUsedDefaultTemplate_Min
		{
			get { return false; }
		}

		/// <summary>Default value of parameter _isUsedDefaultTemplate</summary>
		public static bool IsUsedDefaultTemplate_Default
		{
			// SetDefaultValues sets the flag to this value.
			get { return true; }
		}

		/// <summary>Incrementation value for supported prameter _isUsedDefaultTemplate values</summary>
		public static bool IsUsedDefaultTemplate_Increment
		{
			get { return true; }
		}

		/// <summary>Numerical precision supported by parameter _isUsedDefaultTemplate</summary>
		public static byte IsUsedDefaultTemplate_Precision
		{
			get { return (byte)(1); }
		}

		/// <summary>Read-only status of parameter _isUsedDefaultTemplate</summary>
		public static bool IsUsedDefaultTemplate_ReadOnly
		{
			get { return false; }
		}

		/// <summary>Number of allocated array element for _isUsedDefaultTemplate</summary>
		public static uint IsUsedDefaultTemplate_ArrayCount
		{
			get { return (uint)0; }
		}

		/// <summary>Textual description of parameter _isUsedDefaultTemplate</summary>
		public static string IsUsedDefaultTemplate_Description
		{
			get { return (string)"maps to _isUsedDefaultTemplate"; }
		}

		/// <summary>PropertyID of parameter _isUsedDefaultTemplate</summary>
		public static uint IsUsedDefaultTemplate_PropertyID
		{
			get { return (uint)66106; }
		}
		#endregion //Constant Accessors

		/// <summary>
		/// Sets the scalars to the values of the _Default constants and empties every array. It is
		/// called from the constructor, so an override in a derived class runs before the derived
		/// constructor body. The loops run zero times while the counts are 0. If a count is raised,
		/// they fill every slot, and annotations get IDs 0, 1, 2 and so on by position.
		/// </summary>
		public virtual void SetDefaultValues ()
		{
			ConfigurationID = 0;
			NextAnnotationID = 0;
			FlowCanvasExtentWidth = (decimal)0M;
			FlowCanvasExtentHeight = (decimal)0M;
			// True, unlike the other defaults, matching IsUsedDefaultTemplate_Default.
			IsUsedDefaultTemplate = true;
			this._CanvasAnnotationsCount = (uint)0;
			this.CanvasAnnotations = new CFVAnnotation[(int)this._CanvasAnnotationsCount];
			for (int i = 0; i < this._CanvasAnnotations.Length; i++) {
				this.CanvasAnnotations [i] = new CFVAnnotation ();
				this.CanvasAnnotations [i].ID = (uint)i;
			}
			this._ChannelAnnotationsCount = (uint)0;
			this.ChannelAnnotations = new CFVAnnotation[(int)this._ChannelAnnotationsCount];
			for (int i = 0; i < this._ChannelAnnotations.Length; i++) {
				this.ChannelAnnotations [i] = new CFVAnnotation ();
				this.ChannelAnnotations [i].ID = (uint)i;
			}
			this._GatingGroupAnnotationsCount = (uint)0;
			this.GatingGroupAnnotations = new CFVAnnotation[(int)this._GatingGroupAnnotationsCount];
			for (int i = 0; i < this._GatingGroupAnnotations.Length; i++) {
				this.GatingGroupAnnotations [i] = new CFVAnnotation ();
				this.GatingGroupAnnotations [i].ID = (uint)i;
			}
			this._GroupAnnotationsCount = (uint)0;
			this.GroupAnnotations = new CFVAnnotation[(int)this._GroupAnnotationsCount];
			for (int i = 0; i < this._GroupAnnotations.Length; i++) {
				this.GroupAnnotations [i] = new CFVAnnotation ();
				this.GroupAnnotations [i].ID = (uint)i;
			}
			this._AnnotationDetailPositionsCount = (uint)0;
			this.AnnotationDetailPositions = new CFVPosition[(int)this._AnnotationDetailPositionsCount];
			for (int i = 0; i < this._AnnotationDetailPositions.Length; i++) {
				this.AnnotationDetailPositions [i] = new CFVPosition ();
			}
			this._CanvasAnnotationPositionsCount = (uint)0;
			this.CanvasAnnotationPositions = new CFVPosition[(int)this._CanvasAnnotationPositionsCount];
			for (int i = 0; i < this._CanvasAnnotationPositions.Length; i++) {
				this.CanvasAnnotationPositions [i] = new CFVPosition ();
			}
			this._FlowPositionInOutsCount = (uint)0;
			this.FlowPositionInOuts = new CFVPosition[(int)this._FlowPositionInOutsCount];
			for (int i = 0; i < this._FlowPositionInOuts.Length; i++) {
				this.FlowPositionInOuts [i] = new CFVPosition ();
			}
			this._FlowPositionInputGroupsCount = (uint)0;
			this.FlowPositionInputGroups = new CFVPosition[(int)this._FlowPositionInputGroupsCount];
			for (int i = 0; i < this._FlowPositionInputGroups.Length; i++) {
				this.FlowPositionInputGroups [i] = new CFVPosition ();
			}
			this._FlowPositionInputsCount = (uint)0;
			this.FlowPositionInputs = new CFVPosition[(int)this._FlowPositionInputsCount];
			for (int i = 0; i < this._FlowPositionInputs.Length; i++) {
				this.FlowPositionInputs [i] = new CFVPosition ();
			}
			this._FlowPositionOutputsCount = (uint)0;
			this.FlowPositionOutputs = new CFVPosition[(int)this._FlowPositionOutputsCount];
			for (int i = 0; i < this._FlowPositionOutputs.Length; i++) {
				this.FlowPositionOutputs [i] = new CFVPosition ();
			}
			this._FlowPositionOutputGroupsCount = (uint)0;
			this.FlowPositionOutputGroups = new CFVPosition[(int)this._FlowPositionOutputGroupsCount];
			for (int i = 0; i < this._FlowPositionOutputGroups.Length; i++) {
				this.FlowPositionOutputGroups [i] = new CFVPosition ();
			}
			this._FlowPositionGatingGroupsCount = (uint)0;
			this.FlowPositionGatingGroups = new CFVPosition[(int)this._FlowPositionGatingGroupsCount];
			for (int i = 0; i < this._FlowPositionGatingGroups.Length; i++) {
				this.FlowPositionGatingGroups [i] = new CFVPosition ();
			}
			this._FlowPositionInOutGroupsCount = (uint)0;
			this.FlowPositionInOutGroups = new CFVPosition[(int)this._FlowPositionInOutGroupsCount];
			for (int i = 0; i < this._FlowPositionInOutGroups.Length; i++) {
				this.FlowPositionInOutGroups [i] = new CFVPosition ();
			}
			this._FlowUnavailablePositionInputsCount = (uint)0;
			this.FlowUnavailablePositionInputs = new CFVPosition[(int)this._FlowUnavailablePositionInputsCount];
			for (int i = 0; i < this._FlowUnavailablePositionInputs.Length; i++) {
				this.FlowUnavailablePositionInputs [i] = new CFVPosition ();
			}
			this._FlowUnavailablePositionOutputsCount = (uint)0;
			this.FlowUnavailablePositionOutputs = new CFVPosition[(int)this._FlowUnavailablePositionOutputsCount];
			for (int i = 0; i < this._FlowUnavailablePositionOutputs.Length; i++) {
				this.FlowUnavailablePositionOutputs [i] = new CFVPosition ();
			}
			this._GatingGroupLocksCount = (uint)0;
			this.GatingGroupLocks = new CFVLock[(int)this._GatingGroupLocksCount];
			for (int i = 0; i < this._GatingGroupLocks.Length; i++) {
				this.GatingGroupLocks [i] = new CFVLock();
			}
			this._RoutableLocksCount = (uint)0;
			this.RoutableLocks = new CFVLock[(int)this._RoutableLocksCount];
			for (int i = 0; i < this._RoutableLocks.Length; i++) {
				this.RoutableLocks [i] = new CFVLock();
			}
			this._FlowPositionOfInvisibleInOutGroupsCount = (uint)0;
			this.FlowPositionOfInvisibleInOutGroups = new CFVPosition[(int)this._FlowPositionOfInvisibleInOutGroupsCount];
			for (int i = 0; i < this._FlowPositionOfInvisibleInOutGroups.Length; i++) {
				this.FlowPositionOfInvisibleInOutGroups [i] = new CFVPosition ();
			}
			this._FlowPositionOfInvisibleInputGroupsCount = (uint)0;
			this.FlowPositionOfInvisibleInputGroups = new CFVPosition[(int)this._FlowPositionOfInvisibleInputGroupsCount];
			for (int i = 0; i < this._FlowPositionOfInvisibleInputGroups.Length; i++) {
				this.FlowPositionOfInvisibleInputGroups [i] = new CFVPosition ();
			}
			this._FlowPositionOfInvisibleOutputGroupsCount = (uint)0;
			this.FlowPositionOfInvisibleOutputGroups = new CFVPosition[(int)this._FlowPositionOfInvisibleOutputGroupsCount];
			for (int i = 0; i < this._FlowPositionOfInvisibleOutputGroups.Length; i++) {
				this.FlowPositionOfInvisibleOutputGroups [i] = new CFVPosition ();
			}
			this._FlowPositionOfMixerBlocksCount = (uint)0;
			this.FlowPositionOfMixerBlocks = new CFVPosition[(int)this._FlowPositionOfMixerBlocksCount];
			for (int i = 0; i < this._FlowPositionOfMixerBlocks.Length; i++) {
				this.FlowPositionOfMixerBlocks [i] = new CFVPosition ();
			}
			this._CustomLinesCount = (uint)0;
			this.CustomLines = new CFVLine[(int)this._CustomLinesCount];
			for (int i = 0; i < this._CustomLines.Length; i++) {
				this.CustomLines [i] = new CFVLine ();
			}
		}

		/// <summary>
		/// Deep copy. Scalars go through the setters, so they are validated and raise
		/// PropertyChanged. Each array is rebuilt from copy-constructed elements, so later changes
		/// to fvdata do not show up here. fvdata and all of its arrays and elements must be
		/// non-null.
		/// </summary>
		public void SetValues (CFVData fvdata)
		{
			ConfigurationID = fvdata.ConfigurationID;
			NextAnnotationID = fvdata.NextAnnotationID;
			FlowCanvasExtentWidth = fvdata.FlowCanvasExtentWidth;
			FlowCanvasExtentHeight = fvdata.FlowCanvasExtentHeight;
			IsUsedDefaultTemplate = fvdata.IsUsedDefaultTemplate;
			// Assigning through the property also sets the count to the new length.
			this.CanvasAnnotations = new CFVAnnotation[(int)fvdata.CanvasAnnotations.Length];
			for (int i = 0; i < this.CanvasAnnotations.Length; i++) {
				this.CanvasAnnotations [i] = new CFVAnnotation (fvdata.CanvasAnnotations [i]);
			}
			this.ChannelAnnotations = new CFVAnnotation[(int)fvdata.ChannelAnnotations.Length];
			for (int i = 0; i < this.ChannelAnnotations.Length; i++) {
				this.ChannelAnnotations [i] = new CFVAnnotation (fvdata.ChannelAnnotations [i]);
			}
			this.GatingGroupAnnotations = new CFVAnnotation[(int)fvdata.GatingGroupAnnotations.Length];
			for (int i = 0; i < this.GatingGroupAnnotations.Length; i++) {
				this.GatingGroupAnnotations [i] = new CFVAnnotation (fvdata.GatingGroupAnnotations [i]);
			}
			this.GroupAnnotations = new CFVAnnotation[(int)fvdata.GroupAnnotations.Length];
			for (int i = 0; i < this.GroupAnnotations.Length; i++) {
				this.GroupAnnotations [i] = new CFVAnnotation (fvdata.GroupAnnotations [i]);
			}
			this.AnnotationDetailPositions = new CFVPosition[(int)fvdata.AnnotationDetailPositions.Length];
			for (int i = 0; i < this.AnnotationDetailPositions.Length; i++) {
				this.AnnotationDetailPositions [i] = new CFVPosition (fvdata.AnnotationDetailPositions [i]);
			}
			this.CanvasAnnotationPositions = new CFVPosition[(int)fvdata.CanvasAnnotationPositions.Length];
			for (int i = 0; i < this.CanvasAnnotationPositions.Length; i++) {
				this.CanvasAnnotationPositions [i] = new CFVPosition (fvdata.CanvasAnnotationPositions [i]);
			}
			this.FlowPositionInOuts = new CFVPosition[(int)fvdata.FlowPositionInOuts.Length];
			for (int i = 0; i < this.FlowPositionInOuts.Length; i++) {
				this.FlowPositionInOuts [i] = new CFVPosition (fvdata.FlowPositionInOuts [i]);
			}
			this.FlowPositionInputGroups = new CFVPosition[(int)fvdata.FlowPositionInputGroups.Length];
			for (int i = 0; i < this.FlowPositionInputGroups.Length; i++) {
				this.FlowPositionInputGroups [i] = new CFVPosition (fvdata.FlowPositionInputGroups [i]);
			}
			this.FlowPositionInputs = new CFVPosition[(int)fvdata.FlowPositionInputs.Length];
			for (int i = 0; i < this.FlowPositionInputs.Length; i++) {
				this.FlowPositionInputs [i] = new CFVPosition (fvdata.FlowPositionInputs [i]);
			}
			this.FlowPositionOutputs = new CFVPosition[(int)fvdata.FlowPositionOutputs.Length];
			for (int i = 0; i < this.FlowPositionOutputs.Length; i++) {
				this.FlowPositionOutputs [i] = new CFVPosition (fvdata.FlowPositionOutputs [i]);
			}
			this.FlowPositionOutputGroups = new CFVPosition[(int)fvdata.FlowPositionOutputGroups.Length];
			for (int i = 0; i < this.FlowPositionOutputGroups.Length; i++) {
				this.FlowPositionOutputGroups [i] = new CFVPosition (fvdata.FlowPositionOutputGroups [i]);
			}
			this.FlowPositionGatingGroups = new CFVPosition[(int)fvdata.FlowPositionGatingGroups.Length];
			for (int i = 0; i < this.FlowPositionGatingGroups.Length; i++) {
				this.FlowPositionGatingGroups [i] = new CFVPosition (fvdata.FlowPositionGatingGroups [i]);
			}
			this.FlowPositionInOutGroups = new CFVPosition[(int)fvdata.FlowPositionInOutGroups.Length];
			for (int i = 0; i < this.FlowPositionInOutGroups.Length; i++) {
				this.FlowPositionInOutGroups [i] = new CFVPosition (fvdata.FlowPositionInOutGroups [i]);
			}
			this.FlowUnavailablePositionInputs = new CFVPosition[(int)fvdata.FlowUnavailablePositionInputs.Length];
			for (int i = 0; i < this.FlowUnavailablePositionInputs.Length; i++) {
				this.FlowUnavailablePositionInputs [i] = new CFVPosition (fvdata.FlowUnavailablePositionInputs [i]);
			}
			this.FlowUnavailablePositionOutputs = new CFVPosition[(int)fvdata.FlowUnavailablePositionOutputs.Length];
			for (int i = 0; i < this.FlowUnavailablePositionOutputs.Length; i++) {
				this.FlowUnavailablePositionOutputs [i] = new CFVPosition (fvdata.FlowUnavailablePositionOutputs [i]);
			}
			this.GatingGroupLocks = new CFVLock[(int)fvdata.GatingGroupLocks.Length];
			for (int i = 0; i < this.GatingGroupLocks.Length; i++) {
				this.GatingGroupLocks [i] = new CFVLock (fvdata.GatingGroupLocks [i]);
			}
			this.RoutableLocks = new CFVLock[(int)fvdata.RoutableLocks.Length];
			for (int i = 0; i < this.RoutableLocks.Length; i++) {
				this.RoutableLocks [i] = new CFVLock (fvdata.RoutableLocks [i]);
			}
			this.FlowPositionOfInvisibleInOutGroups = new CFVPosition[(int)fvdata.FlowPositionOfInvisibleInOutGroups.Length];
			for (int i = 0; i < this.FlowPositionOfInvisibleInOutGroups.Length; i++) {
				this.FlowPositionOfInvisibleInOutGroups [i] = new CFVPosition (fvdata.FlowPositionOfInvisibleInOutGroups [i]);
			}
			this.FlowPositionOfInvisibleInputGroups = new CFVPosition[(int)fvdata.FlowPositionOfInvisibleInputGroups.Length];
			for (int i = 0; i < this.FlowPositionOfInvisibleInputGroups.Length; i++) {
				this.FlowPositionOfInvisibleInputGroups [i] = new CFVPosition (fvdata.FlowPositionOfInvisibleInputGroups [i]);
			}
			this.FlowPositionOfInvisibleOutputGroups = new CFVPosition[(int)fvdata.FlowPositionOfInvisibleOutputGroups.Length];
			for (int i = 0; i < this.FlowPositionOfInvisibleOutputGroups.Length; i++) {
				this.FlowPositionOfInvisibleOutputGroups [i] = new CFVPosition (fvdata.FlowPositionOfInvisibleOutputGroups [i]);
			}
			this.FlowPositionOfMixerBlocks = new CFVPosition[(int)fvdata.FlowPositionOfMixerBlocks.Length];
			for (int i = 0; i < this.FlowPositionOfMixerBlocks.Length; i++) {
				this.FlowPositionOfMixerBlocks [i] = new CFVPosition (fvdata.FlowPositionOfMixerBlocks [i]);
			}
			this.CustomLines = new CFVLine[(int)fvdata.CustomLines.Length];
			for (int i = 0; i < this.CustomLines.Length; i++) {
				this.CustomLines [i] = new CFVLine (fvdata.CustomLines [i]);
			}
		}

		/// <summary>
		/// Two instances are equal when the five scalars match and every array has the same length
		/// with pairwise equal elements in the same order. The count fields are not compared on
		/// their own, since the setters keep them equal to the lengths.
		/// </summary>
		public override bool Equals( System.Object other ) {
			return other is CFVData
				&& _FVData.ConfigurationID == ((CFVData)other)._FVData.ConfigurationID
				&& _FVData.NextAnnotationID == ((CFVData)other)._FVData.NextAnnotationID
				&& _FVData.FlowCanvasExtentWidth == ((CFVData)other)._FVData.FlowCanvasExtentWidth
				&& _FVData.FlowCanvasExtentHeight == ((CFVData)other)._FVData.FlowCanvasExtentHeight
				&& _FVData.IsUsedDefaultTemplate == ((CFVData)other)._FVData.IsUsedDefaultTemplate
				&& this.CanvasAnnotationsEquals(((CFVData)other)._CanvasAnnotations)
				&& this.ChannelAnnotationsEquals(((CFVData)other)._ChannelAnnotations)
				&& this.GatingGroupAnnotationsEquals(((CFVData)other)._GatingGroupAnnotations)
				&& this.GroupAnnotationsEquals(((CFVData)other)._GroupAnnotations)
				&& this.AnnotationDetailPositionsEquals(((CFVData)other)._AnnotationDetailPositions)
				&& this.CanvasAnnotationPositionsEquals(((CFVData)other)._CanvasAnnotationPositions)
				&& this.FlowPositionInOutsEquals(((CFVData)other)._FlowPositionInOuts)
				&& this.FlowPositionInputGroupsEquals(((CFVData)other)._FlowPositionInputGroups)
				&& this.FlowPositionInputsEquals(((CFVData)other)._FlowPositionInputs)
				&& this.FlowPositionOutputsEquals(((CFVData)other)._FlowPositionOutputs)
				&& this.FlowPositionOutputGroupsEquals(((CFVData)other)._FlowPositionOutputGroups)
				&& this.FlowPositionGatingGroupsEquals(((CFVData)other)._FlowPositionGatingGroups)
				&& this.FlowPositionInOutGroupsEquals(((CFVData)other)._FlowPositionInOutGroups)
				&& this.FlowUnavailablePositionInputsEquals(((CFVData)other)._FlowUnavailablePositionInputs)
				&& this.FlowUnavailablePositionOutputsEquals(((CFVData)other)._FlowUnavailablePositionOutputs)
				&& this.GatingGroupLocksEquals(((CFVData)other)._GatingGroupLocks)
				&& this.RoutableLocksEquals(((CFVData)other)._RoutableLocks)
				&& this.FlowPositionOfInvisibleInOutGroupsEquals(((CFVData)other)._FlowPositionOfInvisibleInOutGroups)
				&& this.FlowPositionOfInvisibleInputGroupsEquals(((CFVData)other)._FlowPositionOfInvisibleInputGroups)
				&& this.FlowPositionOfInvisibleOutputGroupsEquals(((CFVData)other)._FlowPositionOfInvisibleOutputGroups)
				&& this.FlowPositionOfMixerBlocksEquals(((CFVData)other)._FlowPositionOfMixerBlocks)
				&& this.CustomLinesEquals(((CFVData)other)._CustomLines);
		}

		public override int GetHashCode ()
		{
			return base.GetHashCode ();
		}

		/// <summary>
		/// Checks only the five scalar fields; the arrays and their elements are not examined.
		/// </summary>
		public virtual bool IsValid ()
		{
			return IsValidConfigurationID (_FVData.ConfigurationID)
				|| IsValidNextAnnotationID (_FVData.NextAnnotationID)
				|| IsValidFlowCanvasExtentWidth (_FVData.FlowCanvasExtentWidth)
				|| IsValidFlowCanvasExtentHeight (_FVData.FlowCanvasExtentHeight)
				|| IsValidIsUsedDefaultTemplate (_FVData.IsUsedDefaultTemplate);
		}

		public virtual bool GetPayloadData (out C1Packet.SPayload payload)
		{
			bool status = true;
			// 1121 is the only payload type SetPayloadData accepts.
			C1Packet.InitPayload (out payload, 1121, 9);
			try {
				uint dataLength = 0;
				// Two passes. Each child is serialized here first so its length can be summed into
				// dataLength. The outer buffer is then allocated once at the exact size, and the
				// child bytes are copied in below.
				C1Packet.SPayload[] canvasannotations = new C1Packet.SPayload[_CanvasAnnotations.Length];
				for (int i = 0; i < _CanvasAnnotations.Length; i++) {
					// Every element must be non-null. A null element throws here, and the method
					// returns false.
					_CanvasAnnotations [i].GetPayloadData (out canvasannotations [i]);
					dataLength += canvasannotations [i].Header.PayloadLength;
				}
				C1Packet.SPayload[] channelannotations = new C1Packet.SPayload[_ChannelAnnotations.Length];
				for (int i = 0; i < _ChannelAnnotations.Length; i++) {
					_ChannelAnnotations [i].GetPayloadData (out channelannotations [i]);
					dataLength += channelannotations [i].Header.PayloadLength;
				}
				C1Packet.SPayload[] gatinggroupannotations = new C1Packet.SPayload[_GatingGroupAnnotations.Length];
				for (int i = 0; i < _GatingGroupAnnotations.Length; i++) {
					_GatingGroupAnnotations [i].GetPayloadData (out gatinggroupannotations [i]);
					dataLength += gatinggroupannotations [i].Header.PayloadLength;
				}
				C1Packet.SPayload[] groupannotations = new C1Packet.SPayload[_GroupAnnotations.Length];
				for (int i = 0; i < _GroupAnnotations.Length; i++) {
					_GroupAnnotations [i].GetPayloadData (out groupannotations [i]);
					dataLength += groupannotations [i].Header.PayloadLength;
				}
				C1Packet.SPayload[] annotationdetailpositions = new C1Packet.SPayload[_AnnotationDetailPositions.Length];
				for (int i = 0; i < _AnnotationDetailPositions.Length; i++) {
					_AnnotationDetailPositions [i].GetPayloadData (out annotationdetailpositions [i]);
					dataLength += annotationdetailpositions [i].Header.PayloadLength;
				}
				C1Packet.SPayload[] canvasannotationpositions = new C1Packet.SPayload[_CanvasAnnotationPositions.Length];
				for (int i = 0; i < _CanvasAnnotationPositions.Length; i++) {
					_CanvasAnnotationPositions [i].GetPayloadData (out canvasannotationpositions [i]);
					dataLength += canvasannotationpositions [i].Header.PayloadLength;
				}
				C1Packet.SPayload[] flowpositioninouts = new C1Packet.SPayload[_FlowPositionInOuts.Length];
				for (int i = 0; i < _FlowPositionInOuts.Length; i++) {
					_FlowPositionInOuts [i].GetPayloadData (out flowpositioninouts [i]);
					dataLength += flowpositioninouts [i].Header.PayloadLength;
				}
				C1Packet.SPayload[] flowpositioninputgroups = new C1Packet.SPayload[_FlowPositionInputGroups.Length];
				for (int i = 0; i < _FlowPositionInputGroups.Length; i++) {
					_FlowPositionInputGroups [i].GetPayloadData (out flowpositioninputgroups [i]);
					dataLength += flowpositioninputgroups [i].Header.PayloadLength;
				}
				C1Packet.SPayload[] flowpositioninputs = new C1Packet.SPayload[_FlowPositionInputs.Length];
				for (int i = 0; i < _FlowPositionInputs.Length; i++) {
					_FlowPositionInputs [i].GetPayloadData (out flowpositioninputs [i]);
					dataLength += flowpositioninputs [i].Header.PayloadLength;
				}
				C1Packet.SPayload[] flowpositionoutputs = new C1Packet.SPayload[_FlowPositionOutputs.Length];
				for (int i = 0; i < _FlowPositionOutputs.Length; i++) {
					_FlowPositionOutputs [i].GetPayloadData (out flowpositionoutputs [i]);
					dataLength += flowpositionoutputs [i].Header.PayloadLength;
				}
				C1Packet.SPayload[] flowpositionoutputgroups = new C1Packet.SPayload[_FlowPositionOutputGroups.Length];
				for (int i = 0; i < _FlowPositionOutputGroups.Length; i++) {
					_FlowPositionOutputGroups [i].GetPayloadData (out flowpositionoutputgroups [i]);
					dataLength += flowpositionoutputgroups [i].Header.PayloadLength;
				}
				C1Packet.SPayload[] flowpositiongatinggroups = new C1Packet.SPayload[_FlowPositionGatingGroups.Length];
				for (int i = 0; i < _FlowPositionGatingGroups.Length; i++) {
					_FlowPositionGatingGroups [i].GetPayloadData (out flowpositiongatinggroups [i]);
					dataLength += flowpositiongatinggroups [i].Header.PayloadLength;
				}
				C1Packet.SPayload[] flowpositioninoutgroups = new C1Packet.SPayload[_FlowPositionInOutGroups.Length];
				for (int i = 0; i < _FlowPositionInOutGroups.Length; i++) {
					_FlowPositionInOutGroups [i].GetPayloadData (out flowpositioninoutgroups [i]);
					dataLength += flowpositioninoutgroups [i].Header.PayloadLength;
				}
				C1Packet.SPayload[] flowunavailablepositioninputs = new C1Packet.SPayload[_FlowUnavailablePositionInputs.Length];
				for (int i = 0; i < _FlowUnavailablePositionInputs.Length; i++) {
					_FlowUnavailablePositionInputs [i].GetPayloadData (out flowunavailablepositioninputs [i]);
					dataLength += flowunavailablepositioninputs [i].Header.PayloadLength;
				}
				C1Packet.SPayload[] flowunavailablepositionoutputs = new C1Packet.SPayload[_FlowUnavailablePositionOutputs.Length];
				for (int i = 0; i < _FlowUnavailablePositionOutputs.Length; i++) {
					_FlowUnavailablePositionOutputs [i].GetPayloadData (out flowunavailablepositionoutputs [i]);
					dataLength += flowunavailablepositionoutputs [i].Header.PayloadLength;
				}
				C1Packet.SPayload[] gatinggrouplocks = new C1Packet.SPayload[_GatingGroupLocks.Length];
				for (int i = 0; i < _GatingGroupLocks.Length; i++) {
					_GatingGroupLocks [i].GetPayloadData (out gatinggrouplocks [i]);
					dataLength += gatinggrouplocks [i].Header.PayloadLength;
				}
				C1Packet.SPayload[] routablelocks = new C1Packet.SPayload[_RoutableLocks.Length];
				for (int i = 0; i < _RoutableLocks.Length; i++) {
					_RoutableLocks [i].GetPayloadData (out routablelocks [i]);
					dataLength += routablelocks [i].Header.PayloadLength;
				}
				C1Packet.SPayload[] flowpositionofinvisibleinoutgroups = new C1Packet.SPayload[_FlowPositionOfInvisibleInOutGroups.Length];
				for (int i = 0; i < _FlowPositionOfInvisibleInOutGroups.Length; i++) {
					_FlowPositionOfInvisibleInOutGroups [i].GetPayloadData (out flowpositionofinvisibleinoutgroups [i]);
					dataLength += flowpositionofinvisibleinoutgroups [i].Header.PayloadLength;
				}
				C1Packet.SPayload[] flowpositionofinvisibleinputgroups = new C1Packet.SPayload[_FlowPositionOfInvisibleInputGroups.Length];
				for (int i = 0; i < _FlowPositionOfInvisibleInputGroups.Length; i++) {
					_FlowPositionOfInvisibleInputGroups [i].GetPayloadData (out flowpositionofinvisibleinputgroups [i]);
					dataLength += flowpositionofinvisibleinputgroups [i].Header.PayloadLength;
				}
				C1Packet.SPayload[] flowpositionofinvisibleoutputgroups = new C1Packet.SPayload[_FlowPositionOfInvisibleOutputGroups.Length];
				for (int i = 0; i < _FlowPositionOfInvisibleOutputGroups.Length; i++) {
					_FlowPositionOfInvisibleOutputGroups [i].GetPayloadData (out flowpositionofinvisibleoutputgroups [i]);
					dataLength += flowpositionofinvisibleoutputgroups [i].Header.PayloadLength;
				}
				C1Packet.SPayload[] flowpositionofmixerblocks = new C1Packet.SPayload[_FlowPositionOfMixerBlocks.Length];
				for (int i = 0; i < _FlowPositionOfMixerBlocks.Length; i++) {
					_FlowPositionOfMixerBlocks [i].GetPayloadData (out flowpositionofmixerblocks [i]);
					dataLength += flowpositionofmixerblocks [i].Header.PayloadLength;
				}
				C1Packet.SPayload[] customlines = new C1Packet.SPayload[_CustomLines.Length];
				for (int i = 0; i < _CustomLines.Length; i++) {
					_CustomLines [i].GetPayloadData (out customlines [i]);
					dataLength += customlines [i].Header.PayloadLength;
				}
				// Fixed offsets in the buffer: ConfigurationID at 0, NextAnnotationID at 4, width
				// at 8, height at 24, the flag at 40 and the first array count at 41.
				// SetPayloadData reads from exactly these positions.
				uint offset = (uint)0;
				// The fixed part is 129 bytes: two 4-byte IDs (8), two 16-byte extent slots (32),
				// one flag byte (1), then 22 four-byte array counts (88). That gives 8 + 32 + 1 +
				// 88 = 129. dataLength adds the bytes of all child payloads, so adding or removing
				// an array section changes this constant by 4.
				uint payloadlength = (uint)129 + dataLength;
				payload.Payload = new byte[payloadlength];
				// BitConverter uses the machine's byte order, so both ends of the link must share
				// it.
				BitConverter.GetBytes (_FVData.ConfigurationID).CopyTo (payload.Payload, (int)offset);
				offset += (uint)4;
				BitConverter.GetBytes (_FVData.NextAnnotationID).CopyTo (payload.Payload, (int)offset);
				offset += (uint)4;
				// The decimal is narrowed to a Single, so only about seven significant digits
				// cross the packet. On reading, the value is widened back and passed through the
				// setter, which drops it if it is not a multiple of 0.1.
				BitConverter.GetBytes ((Single)_FVData.FlowCanvasExtentWidth).CopyTo (payload.Payload, (int)offset);
				// Only the 4 bytes of a Single are written, yet the offset moves on by 16. The
				// other 12 bytes stay zero from the array allocation. SetPayloadData skips the
				// same 16 bytes, so the slot width must stay equal on both sides or every later
				// field shifts.
				offset += (uint)16;
				BitConverter.GetBytes ((Single)_FVData.FlowCanvasExtentHeight).CopyTo (payload.Payload, (int)offset);
				offset += (uint)16;
				// One byte, 1 for true and 0 for false. ToBoolean on the reading side takes any
				// non-zero byte as true.
				BitConverter.GetBytes (_FVData.IsUsedDefaultTemplate).CopyTo (payload.Payload, (int)offset);
				offset += 1;
				// Every array section is a 4-byte count followed by that many child payloads, in
				// the same order SetPayloadData reads them. Reordering either side shifts every
				// later section. The count comes from the count field while the loop uses the
				// array length; the property setters keep the two equal.
				BitConverter.GetBytes (_CanvasAnnotationsCount).CopyTo (payload.Payload, (int)offset);
				offset += (uint)4;
				for (int i = 0; i < canvasannotations.Length; i++) {
					C1Packet.PayloadToByteArray (canvasannotations [i]).CopyTo (payload.Payload, (int)offset);
					// The offset advances by the same Header.PayloadLength that was added to
					// dataLength, so the last section ends exactly at payloadlength.
					offset += canvasannotations [i].Header.PayloadLength;
				}
				BitConverter.GetBytes (_ChannelAnnotationsCount).CopyTo (payload.Payload, (int)offset);
				offset += (uint)4;
				for (int i = 0; i < channelannotations.Length; i++) {
					C1Packet.PayloadToByteArray (channelannotations [i]).CopyTo (payload.Payload, (int)offset);
					offset += channelannotations [i].Header.PayloadLength;
				}
				BitConverter.GetBytes (_GatingGroupAnnotationsCount).CopyTo (payload.Payload, (int)offset);
				offset += (uint)4;
				for (int i = 0; i < gatinggroupannotations.Length; i++) {
					C1Packet.PayloadToByteArray (gatinggroupannotations [i]).CopyTo (payload.Payload, (int)offset);
					offset += gatinggroupannotations [i].Header.PayloadLength;
				}
				BitConverter.GetBytes (_GroupAnnotationsCount).CopyTo (payload.Payload, (int)offset);
				offset += (uint)4;
				for (int i = 0; i < groupannotations.Length; i++) {
					C1Packet.PayloadToByteArray (groupannotations [i]).CopyTo (payload.Payload, (int)offset);
					offset += groupannotations [i].Header.PayloadLength;
				}
				BitConverter.GetBytes (_AnnotationDetailPositionsCount).CopyTo (payload.Payload, (int)offset);
				offset += (uint)4;
				for (int i = 0; i < annotationdetailpositions.Length; i++) {
					C1Packet.PayloadToByteArray (annotationdetailpositions [i]).CopyTo (payload.Payload, (int)offset);
					offset += annotationdetailpositions [i].Header.PayloadLength;
				}
				BitConverter.GetBytes (_CanvasAnnotationPositionsCount).CopyTo (payload.Payload, (int)offset);
				offset += (uint)4;
				for (int i = 0; i < canvasannotationpositions.Length; i++) {
					C1Packet.PayloadToByteArray (canvasannotationpositions [i]).CopyTo (payload.Payload, (int)offset);
					offset += canvasannotationpositions [i].Header.PayloadLength;
				}
				BitConverter.GetBytes (_FlowPositionInOutsCount).CopyTo (payload.Payload, (int)offset);
				offset += (uint)4;
				for (int i = 0; i < flowpositioninouts.Length; i++) {
					C1Packet.PayloadToByteArray (flowpositioninouts [i]).CopyTo (payload.Payload, (int)offset);
					offset += flowpositioninouts [i].Header.PayloadLength;
				}
				BitConverter.GetBytes (_FlowPositionInputGroupsCount).CopyTo (payload.Payload, (int)offset);
				offset += (uint)4;
				for (int i = 0; i < flowpositioninputgroups.Length; i++) {
					C1Packet.PayloadToByteArray (flowpositioninputgroups [i]).CopyTo (payload.Payload, (int)offset);
					offset += flowpositioninputgroups [i].Header.PayloadLength;
				}
				BitConverter.GetBytes (_FlowPositionInputsCount).CopyTo (payload.Payload, (int)offset);
				offset += (uint)4;
				for (int i = 0; i < flowpositioninputs.Length; i++) {
					C1Packet.PayloadToByteArray (flowpositioninputs [i]).CopyTo (payload.Payload, (int)offset);
					offset += flowpositioninputs [i].Header.PayloadLength;
				}
				BitConverter.GetBytes (_FlowPositionOutputsCount).CopyTo (payload.Payload, (int)offset);
				offset += (uint)4;
				for (int i = 0; i < flowpositionoutputs.Length; i++) {
					C1Packet.PayloadToByteArray (flowpositionoutputs [i]).CopyTo (payload.Payload, (int)offset);
					offset += flowpositionoutputs [i].Header.PayloadLength;
				}
				BitConverter.GetBytes (_FlowPositionOutputGroupsCount).CopyTo (payload.Payload, (int)offset);
				offset += (uint)4;
				for (int i = 0; i < flowpositionoutputgroups.Length; i++) {
					C1Packet.PayloadToByteArray (flowpositionoutputgroups [i]).CopyTo (payload.Payload, (int)offset);
					offset += flowpositionoutputgroups [i].Header.PayloadLength;
				}
				BitConverter.GetBytes (_FlowPositionGatingGroupsCount).CopyTo (payload.Payload, (int)offset);
				offset += (uint)4;
				for (int i = 0; i < flowpositiongatinggroups.Length; i++) {
					C1Packet.PayloadToByteArray (flowpositiongatinggroups [i]).CopyTo (payload.Payload, (int)offset);
					offset += flowpositiongatinggroups [i].Header.PayloadLength;
				}
				BitConverter.GetBytes (_FlowPositionInOutGroupsCount).CopyTo (payload.Payload, (int)offset);
				offset += (uint)4;
				for (int i = 0; i < flowpositioninoutgroups.Length; i++) {
					C1Packet.PayloadToByteArray (flowpositioninoutgroups [i]).CopyTo (payload.Payload, (int)offset);
					offset += flowpositioninoutgroups [i].Header.PayloadLength;
				}
				BitConverter.GetBytes (_FlowUnavailablePositionInputsCount).CopyTo (payload.Payload, (int)offset);
				offset += (uint)4;
				for (int i = 0; i < flowunavailablepositioninputs.Length; i++) {
					C1Packet.PayloadToByteArray (flowunavailablepositioninputs [i]).CopyTo (payload.Payload, (int)offset);
					offset += flowunavailablepositioninputs [i].Header.PayloadLength;
				}
				BitConverter.GetBytes (_FlowUnavailablePositionOutputsCount).CopyTo (payload.Payload, (int)offset);
				offset += (uint)4;
				for (int i = 0; i < flowunavailablepositionoutputs.Length; i++) {
					C1Packet.PayloadToByteArray (flowunavailablepositionoutputs [i]).CopyTo (payload.Payload, (int)offset);
					offset += flowunavailablepositionoutputs [i].Header.PayloadLength;
				}
				BitConverter.GetBytes (_GatingGroupLocksCount).CopyTo (payload.Payload, (int)offset);
				offset += (uint)4;
				for (int i = 0; i < gatinggrouplocks.Length; i++) {
					C1Packet.PayloadToByteArray (gatinggrouplocks [i]).CopyTo (payload.Payload, (int)offset);
					offset += gatinggrouplocks [i].Header.PayloadLength;
				}
				BitConverter.GetBytes (_RoutableLocksCount).CopyTo (payload.Payload, (int)offset);
				offset += (uint)4;
				for (int i = 0; i < routablelocks.Length; i++) {
					C1Packet.PayloadToByteArray (routablelocks [i]).CopyTo (payload.Payload, (int)offset);
					offset += routablelocks [i].Header.PayloadLength;
				}
				BitConverter.GetBytes (_FlowPositionOfInvisibleInOutGroupsCount).CopyTo (payload.Payload, (int)offset);
				offset += (uint)4;
				for (int i = 0; i < flowpositionofinvisibleinoutgroups.Length; i++) {
					C1Packet.PayloadToByteArray (flowpositionofinvisibleinoutgroups [i]).CopyTo (payload.Payload, (int)offset);
					offset += flowpositionofinvisibleinoutgroups [i].Header.PayloadLength;
				}
				BitConverter.GetBytes (_FlowPositionOfInvisibleInputGroupsCount).CopyTo (payload.Payload, (int)offset);
				offset += (uint)4;
				for (int i = 0; i < flowpositionofinvisibleinputgroups.Length; i++) {
					C1Packet.PayloadToByteArray (flowpositionofinvisibleinputgroups [i]).CopyTo (payload.Payload, (int)offset);
					offset += flowpositionofinvisibleinputgroups [i].Header.PayloadLength;
				}
				BitConverter.GetBytes (_FlowPositionOfInvisibleOutputGroupsCount).CopyTo (payload.Payload, (int)offset);
				offset += (uint)4;
				for (int i = 0; i < flowpositionofinvisibleoutputgroups.Length; i++) {
					C1Packet.PayloadToByteArray (flowpositionofinvisibleoutputgroups [i]).CopyTo (payload.Payload, (int)offset);
					offset += flowpositionofinvisibleoutputgroups [i].Header.PayloadLength;
				}
				BitConverter.GetBytes (_FlowPositionOfMixerBlocksCount).CopyTo (payload.Payload, (int)offset);
				offset += (uint)4;
				for (int i = 0; i < flowpositionofmixerblocks.Length; i++) {
					C1Packet.PayloadToByteArray (flowpositionofmixerblocks [i]).CopyTo (payload.Payload, (int)offset);
					offset += flowpositionofmixerblocks [i].Header.PayloadLength;
				}
				// Last section written. After its elements, offset equals payloadlength.
				BitConverter.GetBytes (_CustomLinesCount).CopyTo (payload.Payload, (int)offset);
				offset += (uint)4;
				for (int i = 0; i < customlines.Length; i++) {
					C1Packet.PayloadToByteArray (customlines [i]).CopyTo (payload.Payload, (int)offset);
					offset += customlines [i].Header.PayloadLength;
				}
				C1Packet.CalculatePayloadLength (ref payload);
			} catch {
				status = false;
			}
			return status;
		}

		public virtual bool SetPayloadData (C1Packet.SPayload payload, bool isCopy = false, bool sendNotifications = true)
		{
			bool status = true;
			// Any payload type other than 1121 returns false without changing a single field.
			if (payload.Header.PayloadType == 1121) {
				try {
					// With notifications off, the many per-property events raised while reading
					// are suppressed and replaced by one "FVData" event at the end.
					if (sendNotifications == false) {
						_SendNotification = false;
					}
					uint offset = 0;
					// Reads the same fixed offsets GetPayloadData writes: 0, 4, 8, 24, then the
					// flag at 40 and the first count at 41. Scalars go through the property
					// setters, so they are clamped and validated exactly as if a caller had
					// assigned them.
					ConfigurationID = BitConverter.ToUInt32 (payload.Payload, (int)offset);
					offset += (uint)4;
					NextAnnotationID = BitConverter.ToUInt32 (payload.Payload, (int)offset);
					offset += (uint)4;
					// Because this goes through the setter, a width outside 0..1000000 is clamped
					// to the nearest bound. A width off the 0.1 step is ignored, and the width
					// held before the load stays.
					FlowCanvasExtentWidth = (decimal)BitConverter.ToSingle (payload.Payload, (int)offset);
					// Matches the 16-byte slot in GetPayloadData. Only its first 4 bytes are read
					// as the Single.
					offset += (uint)16;
					FlowCanvasExtentHeight = (decimal)BitConverter.ToSingle (payload.Payload, (int)offset);
					offset += (uint)16;
					IsUsedDefaultTemplate = BitConverter.ToBoolean (payload.Payload, (int)offset);
					offset += 1;
					// The count goes straight into the field, not through a property, because the
					// matching array is allocated on the next lines from it.
					this._CanvasAnnotationsCount = BitConverter.ToUInt32 (payload.Payload, (int)offset);
					offset += (uint)4;
					// CheckedCount caps the count at the bytes left after offset, since every
					// element takes at least one byte. A count of 1000 with 20 bytes left throws,
					// and the catch below turns that into false. This keeps a corrupt count from
					// allocating a huge array.
					this._CanvasAnnotations = new CFVAnnotation[CheckedCount (this._CanvasAnnotationsCount, payload.Payload, offset)];
					// Each element is read as a complete nested payload. ByteArrayToPayload moves
					// offset past it, so the next count is read right after the last element of
					// this array.
					for (int i = 0; i < this._CanvasAnnotationsCount; i++) {
						C1Packet.SPayload localPayload = C1Packet.ByteArrayToPayload (payload.Payload, ref offset);
						this.CanvasAnnotations [i] = new CFVAnnotation ();
						// sendNotifications is handed down, so nested elements stay silent during
						// the load as well.
						if (!this.CanvasAnnotations [i].SetPayloadData (localPayload, isCopy, sendNotifications)) {
							status = false;
							// The break stops this array only. Later slots of it stay null, status
							// stays false, and reading carries on with the next section from the
							// current offset.
							break;
						}
					}
					this._ChannelAnnotationsCount = BitConverter.ToUInt32 (payload.Payload, (int)offset);
					offset += (uint)4;
					this._ChannelAnnotations = new CFVAnnotation[CheckedCount (this._ChannelAnnotationsCount, payload.Payload, offset)];
					for (int i = 0; i < this._ChannelAnnotationsCount; i++) {
						C1Packet.SPayload localPayload = C1Packet.ByteArrayToPayload (payload.Payload, ref offset);
						this.ChannelAnnotations [i] = new CFVAnnotation ();
						if (!this.ChannelAnnotations [i].SetPayloadData (localPayload, isCopy, sendNotifications)) {
							status = false;
							break;
						}
					}
					this._GatingGroupAnnotationsCount = BitConverter.ToUInt32 (payload.Payload, (int)offset);
					offset += (uint)4;
					this._GatingGroupAnnotations = new CFVAnnotation[CheckedCount (this._GatingGroupAnnotationsCount, payload.Payload, offset)];
					for (int i = 0; i < this._GatingGroupAnnotationsCount; i++) {
						C1Packet.SPayload localPayload = C1Packet.ByteArrayToPayload (payload.Payload, ref offset);
						this.GatingGroupAnnotations [i] = new CFVAnnotation ();
						if (!this.GatingGroupAnnotations [i].SetPayloadData (localPayload, isCopy, sendNotifications)) {
							status = false;
							break;
						}
					}
					this._GroupAnnotationsCount = BitConverter.ToUInt32 (payload.Payload, (int)offset);
					offset += (uint)4;
					this._GroupAnnotations = new CFVAnnotation[CheckedCount (this._GroupAnnotationsCount, payload.Payload, offset)];
					for (int i = 0; i < this._GroupAnnotationsCount; i++) {
						C1Packet.SPayload localPayload = C1Packet.ByteArrayToPayload (payload.Payload, ref offset);
						this.GroupAnnotations [i] = new CFVAnnotation ();
						if (!this.GroupAnnotations [i].SetPayloadData (localPayload, isCopy, sendNotifications)) {
							status = false;
							break;
						}
					}
					this._AnnotationDetailPositionsCount = BitConverter.ToUInt32 (payload.Payload, (int)offset);
					offset += (uint)4;
					this._AnnotationDetailPositions = new CFVPosition[CheckedCount (this._AnnotationDetailPositionsCount, payload.Payload, offset)];
					for (int i = 0; i < this._AnnotationDetailPositionsCount; i++) {
						C1Packet.SPayload localPayload = C1Packet.ByteArrayToPayload (payload.Payload, ref offset);
						this.AnnotationDetailPositions [i] = new CFVPosition ();
						if (!this.AnnotationDetailPositions [i].SetPayloadData (localPayload, isCopy, sendNotifications)) {
							status = false;
							break;
						}
					}
					this._CanvasAnnotationPositionsCount = BitConverter.ToUInt32 (payload.Payload, (int)offset);
					offset += (uint)4;
					this._CanvasAnnotationPositions = new CFVPosition[CheckedCount (this._CanvasAnnotationPositionsCount, payload.Payload, offset)];
					for (int i = 0; i < this._CanvasAnnotationPositionsCount; i++) {
						C1Packet.SPayload localPayload = C1Packet.ByteArrayToPayload (payload.Payload, ref offset);
						this.CanvasAnnotationPositions [i] = new CFVPosition ();
						if (!this.CanvasAnnotationPositions [i].SetPayloadData (localPayload, isCopy, sendNotifications)) {
							status = false;
							break;
						}
					}
					this._FlowPositionInOutsCount = BitConverter.ToUInt32 (payload.Payload, (int)offset);
					offset += (uint)4;
					this._FlowPositionInOuts = new CFVPosition[CheckedCount (this._FlowPositionInOutsCount, payload.Payload, offset)];
					for (int i = 0; i < this._FlowPositionInOutsCount; i++) {
						C1Packet.SPayload localPayload = C1Packet.ByteArrayToPayload (payload.Payload, ref offset);
						this.FlowPositionInOuts [i] = new CFVPosition ();
						if (!this.FlowPositionInOuts [i].SetPayloadData (localPayload, isCopy, sendNotifications)) {
							status = false;
							break;
						}
					}
					this._FlowPositionInputGroupsCount = BitConverter.ToUInt32 (payload.Payload, (int)offset);
					offset += (uint)4;
					this._FlowPositionInputGroups = new CFVPosition[CheckedCount (this._FlowPositionInputGroupsCount, payload.Payload, offset)];
					for (int i = 0; i < this._FlowPositionInputGroupsCount; i++) {
						C1Packet.SPayload localPayload = C1Packet.ByteArrayToPayload (payload.Payload, ref offset);
						this.FlowPositionInputGroups [i] = new CFVPosition ();
						if (!this.FlowPositionInputGroups [i].SetPayloadData (localPayload, isCopy, sendNotifications)) {
							status = false;
							break;
						}
					}
					this._FlowPositionInputsCount = BitConverter.ToUInt32 (payload.Payload, (int)offset);
					offset += (uint)4;
					this._FlowPositionInputs = new CFVPosition[CheckedCount (this._FlowPositionInputsCount, payload.Payload, offset)];
					for (int i = 0; i < this._FlowPositionInputsCount; i++) {
						C1Packet.SPayload localPayload = C1Packet.ByteArrayToPayload (payload.Payload, ref offset);
						this.FlowPositionInputs [i] = new CFVPosition ();
						if (!this.FlowPositionInputs [i].SetPayloadData (localPayload, isCopy, sendNotifications)) {
							status = false;
							break;
						}
					}
					this._FlowPositionOutputsCount = BitConverter.ToUInt32 (payload.Payload, (int)offset);
					offset += (uint)4;
					this._FlowPositionOutputs = new CFVPosition[CheckedCount (this._FlowPositionOutputsCount, payload.Payload, offset)];
					for (int i = 0; i < this._FlowPositionOutputsCount; i++) {
						C1Packet.SPayload localPayload = C1Packet.ByteArrayToPayload (payload.Payload, ref offset);
						this.FlowPositionOutputs [i] = new CFVPosition ();
						if (!this.FlowPositionOutputs [i].SetPayloadData (localPayload, isCopy, sendNotifications)) {
							status = false;
							break;
						}
					}
					this._FlowPositionOutputGroupsCount = BitConverter.ToUInt32 (payload.Payload, (int)offset);
					offset += (uint)4;
					this._FlowPositionOutputGroups = new CFVPosition[CheckedCount (this._FlowPositionOutputGroupsCount, payload.Payload, offset)];
					for (int i = 0; i < this._FlowPositionOutputGroupsCount; i++) {
						C1Packet.SPayload localPayload = C1Packet.ByteArrayToPayload (payload.Payload, ref offset);
						this.FlowPositionOutputGroups [i] = new CFVPosition ();
						if (!this.FlowPositionOutputGroups [i].SetPayloadData (localPayload, isCopy, sendNotifications)) {
							status = false;
							break;
						}
					}
					this._FlowPositionGatingGroupsCount = BitConverter.ToUInt32 (payload.Payload, (int)offset);
					offset += (uint)4;
					this._FlowPositionGatingGroups = new CFVPosition[CheckedCount (this._FlowPositionGatingGroupsCount, payload.Payload, offset)];
					for (int i = 0; i < this._FlowPositionGatingGroupsCount; i++) {
						C1Packet.SPayload localPayload = C1Packet.ByteArrayToPayload (payload.Payload, ref offset);
						this.FlowPositionGatingGroups [i] = new CFVPosition ();
						if (!this.FlowPositionGatingGroups [i].SetPayloadData (localPayload, isCopy, sendNotifications)) {
							status = false;
							break;
						}
					}
					this._FlowPositionInOutGroupsCount = BitConverter.ToUInt32 (payload.Payload, (int)offset);
					offset += (uint)4;
					this._FlowPositionInOutGroups = new CFVPosition[CheckedCount (this._FlowPositionInOutGroupsCount, payload.Payload, offset)];
					for (int i = 0; i < this._FlowPositionInOutGroupsCount; i++) {
						C1Packet.SPayload localPayload = C1Packet.ByteArrayToPayload (payload.Payload, ref offset);
						this.FlowPositionInOutGroups [i] = new CFVPosition ();
						if (!this.FlowPositionInOutGroups [i].SetPayloadData (localPayload, isCopy, sendNotifications)) {
							status = false;
							break;
						}
					}
					this._FlowUnavailablePositionInputsCount = BitConverter.ToUInt32 (payload.Payload, (int)offset);
					offset += (uint)4;
					this._FlowUnavailablePositionInputs = new CFVPosition[CheckedCount (this._FlowUnavailablePositionInputsCount, payload.Payload, offset)];
					for (int i = 0; i < this._FlowUnavailablePositionInputsCount; i++) {
						C1Packet.SPayload localPayload = C1Packet.ByteArrayToPayload (payload.Payload, ref offset);
						this.FlowUnavailablePositionInputs [i] = new CFVPosition ();
						if (!this.FlowUnavailablePositionInputs [i].SetPayloadData (localPayload, isCopy, sendNotifications)) {
							status = false;
							break;
						}
					}
					this._FlowUnavailablePositionOutputsCount = BitConverter.ToUInt32 (payload.Payload, (int)offset);
					offset += (uint)4;
					this._FlowUnavailablePositionOutputs = new CFVPosition[CheckedCount (this._FlowUnavailablePositionOutputsCount, payload.Payload, offset)];
					for (int i = 0; i < this._FlowUnavailablePositionOutputsCount; i++) {
						C1Packet.SPayload localPayload = C1Packet.ByteArrayToPayload (payload.Payload, ref offset);
						this.FlowUnavailablePositionOutputs [i] = new CFVPosition ();
						if (!this.FlowUnavailablePositionOutputs [i].SetPayloadData (localPayload, isCopy, sendNotifications)) {
							status = false;
							break;
						}
					}
					this._GatingGroupLocksCount = BitConverter.ToUInt32 (payload.Payload, (int)offset);
					offset += (uint)4;
					this._GatingGroupLocks = new CFVLock[CheckedCount (this._GatingGroupLocksCount, payload.Payload, offset)];
					for (int i = 0; i < this._GatingGroupLocksCount; i++) {
						C1Packet.SPayload localPayload = C1Packet.ByteArrayToPayload (payload.Payload, ref offset);
						this.GatingGroupLocks [i] = new CFVLock ();
						if (!this.GatingGroupLocks [i].SetPayloadData (localPayload, isCopy, sendNotifications)) {
							status = false;
							break;
						}
					}
					this._RoutableLocksCount = BitConverter.ToUInt32 (payload.Payload, (int)offset);
					offset += (uint)4;
					this._RoutableLocks = new CFVLock[CheckedCount (this._RoutableLocksCount, payload.Payload, offset)];
					for (int i = 0; i < this._RoutableLocksCount; i++) {
						C1Packet.SPayload localPayload = C1Packet.ByteArrayToPayload (payload.Payload, ref offset);
						this.RoutableLocks [i] = new CFVLock ();
						if (!this.RoutableLocks [i].SetPayloadData (localPayload, isCopy, sendNotifications)) {
							status = false;
							break;
						}
					}
					this._FlowPositionOfInvisibleInOutGroupsCount = BitConverter.ToUInt32 (payload.Payload, (int)offset);
					offset += (uint)4;
					this._FlowPositionOfInvisibleInOutGroups = new CFVPosition[CheckedCount (this._FlowPositionOfInvisibleInOutGroupsCount, payload.Payload, offset)];
					for (int i = 0; i < this._FlowPositionOfInvisibleInOutGroupsCount; i++) {
						C1Packet.SPayload localPayload = C1Packet.ByteArrayToPayload (payload.Payload, ref offset);
						this.FlowPositionOfInvisibleInOutGroups [i] = new CFVPosition ();
						if (!this.FlowPositionOfInvisibleInOutGroups [i].SetPayloadData (localPayload, isCopy, sendNotifications)) {
							status = false;
							break;
						}
					}
					this._FlowPositionOfInvisibleInputGroupsCount = BitConverter.ToUInt32 (payload.Payload, (int)offset);
					offset += (uint)4;
					this._FlowPositionOfInvisibleInputGroups = new CFVPosition[CheckedCount (this._FlowPositionOfInvisibleInputGroupsCount, payload.Payload, offset)];
					for (int i = 0; i < this._FlowPositionOfInvisibleInputGroupsCount; i++) {
						C1Packet.SPayload localPayload = C1Packet.ByteArrayToPayload (payload.Payload, ref offset);
						this.FlowPositionOfInvisibleInputGroups [i] = new CFVPosition ();
						if (!this.FlowPositionOfInvisibleInputGroups [i].SetPayloadData (localPayload, isCopy, sendNotifications)) {
							status = false;
							break;
						}
					}
					this._FlowPositionOfInvisibleOutputGroupsCount = BitConverter.ToUInt32 (payload.Payload, (int)offset);
					offset += (uint)4;
					this._FlowPositionOfInvisibleOutputGroups = new CFVPosition[CheckedCount (this._FlowPositionOfInvisibleOutputGroupsCount, payload.Payload, offset)];
					for (int i = 0; i < this._FlowPositionOfInvisibleOutputGroupsCount; i++) {
						C1Packet.SPayload localPayload = C1Packet.ByteArrayToPayload (payload.Payload, ref offset);
						this.FlowPositionOfInvisibleOutputGroups [i] = new CFVPosition ();
						if (!this.FlowPositionOfInvisibleOutputGroups [i].SetPayloadData (localPayload, isCopy, sendNotifications)) {
							status = false;
							break;
						}
					}
					this._FlowPositionOfMixerBlocksCount = BitConverter.ToUInt32 (payload.Payload, (int)offset);
					offset += (uint)4;
					this._FlowPositionOfMixerBlocks = new CFVPosition[CheckedCount (this._FlowPositionOfMixerBlocksCount, payload.Payload, offset)];
					for (int i = 0; i < this._FlowPositionOfMixerBlocksCount; i++) {
						C1Packet.SPayload localPayload = C1Packet.ByteArrayToPayload (payload.Payload, ref offset);
						this.FlowPositionOfMixerBlocks [i] = new CFVPosition ();
						if (!this.FlowPositionOfMixerBlocks [i].SetPayloadData (localPayload, isCopy, sendNotifications)) {
							status = false;
							break;
						}
					}
					// Custom lines are the last section. Nothing is read after them, so any bytes
					// beyond this point are ignored.
					this._CustomLinesCount = BitConverter.ToUInt32 (payload.Payload, (int)offset);
					offset += (uint)4;
					this._CustomLines = new CFVLine[CheckedCount (this._CustomLinesCount, payload.Payload, offset)];
					for (int i = 0; i < this._CustomLinesCount; i++) {
						C1Packet.SPayload localPayload = C1Packet.ByteArrayToPayload (payload.Payload, ref offset);
						this.CustomLines [i] = new CFVLine ();
						if (!this.CustomLines [i].SetPayloadData (localPayload, isCopy, sendNotifications)) {
							status = false;
							break;
						}
					}
					// Notifications are switched back on and one "FVData" change is raised, so
					// listeners refresh once after the whole layout has been replaced.
					if (sendNotifications == false) {
						_SendNotification = true;
						OnPropertyChanged ("FVData");
					}
				} catch {
					// Exceptions from short buffers, rejected counts or nested payloads all end up
					// here as false. Sections already read keep their new values.
					status = false;
				}
			} else {
				status = false;
			}
			return status;
		}

		public virtual bool ToXml (ref XElement rootNode, string name = "", uint index = 0)
		{
			bool status = true;
			try {
				// Without a name the element is "FVData"; with the name "Main" it is
				// "Main_FVData". FromXml does not check the element name, so either form can be
				// read back.
				XElement element = new XElement (name == "" ? "FVData" : name + "_FVData");
				element.SetAttributeValue ("XmlArrayIndex", index);
				element.SetAttributeValue ("ConfigurationID", _FVData.ConfigurationID);
				element.SetAttributeValue ("NextAnnotationID", _FVData.NextAnnotationID);
				// LINQ to XML formats a decimal through XmlConvert, always with '.' as the
				// separator. FromXml parses it with en-US, which uses the same separator.
				element.SetAttributeValue ("FlowCanvasExtentWidth", _FVData.FlowCanvasExtentWidth);
				element.SetAttributeValue ("FlowCanvasExtentHeight", _FVData.FlowCanvasExtentHeight);
				// A bool is written as "true" or "false", which Convert.ToBoolean reads back
				// regardless of case.
				element.SetAttributeValue ("IsUsedDefaultTemplate", _FVData.IsUsedDefaultTemplate);
				// Attributes FromXml did not recognise are written back after the known ones.
				foreach (XAttribute unknownAttribute in _UnknownAttributes) {
					element.SetAttributeValue (unknownAttribute.Name, unknownAttribute.Value);
				}
				// FromXml sizes the array from this attribute, so it must equal the number of
				// child elements written into the container below.
				element.SetAttributeValue ("_CanvasAnnotationsCount", _CanvasAnnotationsCount);
				// Each array is written as a count attribute on this element plus a container
				// element named after the array, holding one child per element.
				XElement canvasannotations = new XElement ("CanvasAnnotations");
				// The loop runs to the count field, so the array must hold at least that many
				// non-null elements.
				for (uint i = 0; i < _CanvasAnnotationsCount; i++) {
					// Each child gets the array name and its position as XmlArrayIndex, which
					// FromXml uses to put it back in the same slot.
					status = CanvasAnnotations [i].ToXml (ref canvasannotations, "CanvasAnnotations", i);
					if (!status) {
						// Returning here skips adding the element, so rootNode is left unchanged.
						return status;
					}
				}
				element.Add (canvasannotations);
				element.SetAttributeValue ("_ChannelAnnotationsCount", _ChannelAnnotationsCount);
				XElement channelannotations = new XElement ("ChannelAnnotations");
				for (uint i = 0; i < _ChannelAnnotationsCount; i++) {
					status = ChannelAnnotations [i].ToXml (ref channelannotations, "ChannelAnnotations", i);
					if (!status) {
						return status;
					}
				}
				element.Add (channelannotations);
				element.SetAttributeValue ("_GatingGroupAnnotationsCount", _GatingGroupAnnotationsCount);
				XElement gatinggroupannotations = new XElement ("GatingGroupAnnotations");
				for (uint i = 0; i < _GatingGroupAnnotationsCount; i++) {
					status = GatingGroupAnnotations [i].ToXml (ref gatinggroupannotations, "GatingGroupAnnotations", i);
					if (!status) {
						return status;
					}
				}
				element.Add (gatinggroupannotations);
				element.SetAttributeValue ("_GroupAnnotationsCount", _GroupAnnotationsCount);
				XElement groupannotations = new XElement ("GroupAnnotations");
				for (uint i = 0; i < _GroupAnnotationsCount; i++) {
					status = GroupAnnotations [i].ToXml (ref groupannotations, "GroupAnnotations", i);
					if (!status) {
						return status;
					}
				}
				element.Add (groupannotations);
				element.SetAttributeValue ("_AnnotationDetailPositionsCount", _AnnotationDetailPositionsCount);
				XElement annotationdetailpositions = new XElement ("AnnotationDetailPositions");
				for (uint i = 0; i < _AnnotationDetailPositionsCount; i++) {
					status = AnnotationDetailPositions [i].ToXml (ref annotationdetailpositions, "AnnotationDetailPositions", i);
					if (!status) {
						return status;
					}
				}
				element.Add (annotationdetailpositions);
				element.SetAttributeValue ("_CanvasAnnotationPositionsCount", _CanvasAnnotationPositionsCount);
				XElement canvasannotationpositions = new XElement ("CanvasAnnotationPositions");
				for (uint i = 0; i < _CanvasAnnotationPositionsCount; i++) {
					status = CanvasAnnotationPositions [i].ToXml (ref canvasannotationpositions, "CanvasAnnotationPositions", i);
					if (!status) {
						return status;
					}
				}
				element.Add (canvasannotationpositions);
				element.SetAttributeValue ("_FlowPositionInOutsCount", _FlowPositionInOutsCount);
				XElement flowpositioninouts = new XElement ("FlowPositionInOuts");
				for (uint i = 0; i < _FlowPositionInOutsCount; i++) {
					status = FlowPositionInOuts [i].ToXml (ref flowpositioninouts, "FlowPositionInOuts", i);
					if (!status) {
						return status;
					}
				}
				element.Add (flowpositioninouts);
				element.SetAttributeValue ("_FlowPositionInputGroupsCount", _FlowPositionInputGroupsCount);
				XElement flowpositioninputgroups = new XElement ("FlowPositionInputGroups");
				for (uint i = 0; i < _FlowPositionInputGroupsCount; i++) {
					status = FlowPositionInputGroups [i].ToXml (ref flowpositioninputgroups, "FlowPositionInputGroups", i);
					if (!status) {
						return status;
					}
				}
				element.Add (flowpositioninputgroups);
				element.SetAttributeValue ("_FlowPositionInputsCount", _FlowPositionInputsCount);
				XElement flowpositioninputs = new XElement ("FlowPositionInputs");
				for (uint i = 0; i < _FlowPositionInputsCount; i++) {
					status = FlowPositionInputs [i].ToXml (ref flowpositioninputs, "FlowPositionInputs", i);
					if (!status) {
						return status;
					}
				}
				element.Add (flowpositioninputs);
				element.SetAttributeValue ("_FlowPositionOutputsCount", _FlowPositionOutputsCount);
				XElement flowpositionoutputs = new XElement ("FlowPositionOutputs");
				for (uint i = 0; i < _FlowPositionOutputsCount; i++) {
					status = FlowPositionOutputs [i].ToXml (ref flowpositionoutputs, "FlowPositionOutputs", i);
					if (!status) {
						return status;
					}
				}
				element.Add (flowpositionoutputs);
				element.SetAttributeValue ("_FlowPositionOutputGroupsCount", _FlowPositionOutputGroupsCount);
				XElement flowpositionoutputgroups = new XElement ("FlowPositionOutputGroups");
				for (uint i = 0; i < _FlowPositionOutputGroupsCount; i++) {
					status = FlowPositionOutputGroups [i].ToXml (ref flowpositionoutputgroups, "FlowPositionOutputGroups", i);
					if (!status) {
						return status;
					}
				}
				element.Add (flowpositionoutputgroups);
				element.SetAttributeValue ("_FlowPositionGatingGroupsCount", _FlowPositionGatingGroupsCount);
				XElement flowpositiongatinggroups = new XElement ("FlowPositionGatingGroups");
				for (uint i = 0; i < _FlowPositionGatingGroupsCount; i++) {
					status = FlowPositionGatingGroups [i].ToXml (ref flowpositiongatinggroups, "FlowPositionGatingGroups", i);
					if (!status) {
						return status;
					}
				}
				element.Add (flowpositiongatinggroups);
				element.SetAttributeValue ("_FlowPositionInOutGroupsCount", _FlowPositionInOutGroupsCount);
				XElement flowpositioninoutgroups = new XElement ("FlowPositionInOutGroups");
				for (uint i = 0; i < _FlowPositionInOutGroupsCount; i++) {
					status = FlowPositionInOutGroups [i].ToXml (ref flowpositioninoutgroups, "FlowPositionInOutGroups", i);
					if (!status) {
						return status;
					}
				}
				element.Add (flowpositioninoutgroups);
				element.SetAttributeValue ("_FlowUnavailablePositionInputsCount", _FlowUnavailablePositionInputsCount);
				XElement flowunavailablepositioninputs = new XElement ("FlowUnavailablePositionInputs");
				for (uint i = 0; i < _FlowUnavailablePositionInputsCount; i++) {
					status = FlowUnavailablePositionInputs [i].ToXml (ref flowunavailablepositioninputs, "FlowUnavailablePositionInputs", i);
					if (!status) {
						return status;
					}
				}
				element.Add (flowunavailablepositioninputs);
				element.SetAttributeValue ("_FlowUnavailablePositionOutputsCount", _FlowUnavailablePositionOutputsCount);
				XElement flowunavailablepositionoutputs = new XElement ("FlowUnavailablePositionOutputs");
				for (uint i = 0; i < _FlowUnavailablePositionOutputsCount; i++) {
					status = FlowUnavailablePositionOutputs [i].ToXml (ref flowunavailablepositionoutputs, "FlowUnavailablePositionOutputs", i);
					if (!status) {
						return status;
					}
				}
				element.Add (flowunavailablepositionoutputs);
				element.SetAttributeValue ("_GatingGroupLocksCount", _GatingGroupLocksCount);
				XElement gatinggrouplocks = new XElement ("GatingGroupLocks");
				for (uint i = 0; i < _GatingGroupLocksCount; i++) {
					status = GatingGroupLocks [i].ToXml (ref gatinggrouplocks, "GatingGroupLocks", i);
					if (!status) {
						return status;
					}
				}
				element.Add (gatinggrouplocks);
				element.SetAttributeValue ("_RoutableLocksCount", _RoutableLocksCount);
				XElement routablelocks = new XElement ("RoutableLocks");
				for (uint i = 0; i < _RoutableLocksCount; i++) {
					status = RoutableLocks [i].ToXml (ref routablelocks, "RoutableLocks", i);
					if (!status) {
						return status;
					}
				}
				element.Add (routablelocks);
				element.SetAttributeValue ("_FlowPositionOfInvisibleInOutGroupsCount", _FlowPositionOfInvisibleInOutGroupsCount);
				XElement flowpositionofinvisibleinoutgroups = new XElement ("FlowPositionOfInvisibleInOutGroups");
				for (uint i = 0; i < _FlowPositionOfInvisibleInOutGroupsCount; i++) {
					status = FlowPositionOfInvisibleInOutGroups [i].ToXml (ref flowpositionofinvisibleinoutgroups, "FlowPositionOfInvisibleInOutGroups", i);
					if (!status) {
						return status;
					}
				}
				element.Add (flowpositionofinvisibleinoutgroups);
				element.SetAttributeValue ("_FlowPositionOfInvisibleInputGroupsCount", _FlowPositionOfInvisibleInputGroupsCount);
				XElement flowpositionofinvisibleinputgroups = new XElement ("FlowPositionOfInvisibleInputGroups");
				for (uint i = 0; i < _FlowPositionOfInvisibleInputGroupsCount; i++) {
					status = FlowPositionOfInvisibleInputGroups [i].ToXml (ref flowpositionofinvisibleinputgroups, "FlowPositionOfInvisibleInputGroups", i);
					if (!status) {
						return status;
					}
				}
				element.Add (flowpositionofinvisibleinputgroups);
				element.SetAttributeValue ("_FlowPositionOfInvisibleOutputGroupsCount", _FlowPositionOfInvisibleOutputGroupsCount);
				XElement flowpositionofinvisibleoutputgroups = new XElement ("FlowPositionOfInvisibleOutputGroups");
				for (uint i = 0; i < _FlowPositionOfInvisibleOutputGroupsCount; i++) {
					status = FlowPositionOfInvisibleOutputGroups [i].ToXml (ref flowpositionofinvisibleoutputgroups, "FlowPositionOfInvisibleOutputGroups", i);
					if (!status) {
						return status;
					}
				}
				element.Add (flowpositionofinvisibleoutputgroups);
				element.SetAttributeValue ("_FlowPositionOfMixerBlocksCount", _FlowPositionOfMixerBlocksCount);
				XElement flowpositionofmixerblocks = new XElement ("FlowPositionOfMixerBlocks");
				for (uint i = 0; i < _FlowPositionOfMixerBlocksCount; i++) {
					status = FlowPositionOfMixerBlocks [i].ToXml (ref flowpositionofmixerblocks, "FlowPositionOfMixerBlocks", i);
					if (!status) {
						return status;
					}
				}
				element.Add (flowpositionofmixerblocks);
				element.SetAttributeValue ("_CustomLinesCount", _CustomLinesCount);
				XElement customlines = new XElement ("CustomLines");
				for (uint i = 0; i < _CustomLinesCount; i++) {
					status = CustomLines [i].ToXml (ref customlines, "CustomLines", i);
					if (!status) {
						return status;
					}
				}
				element.Add (customlines);
				// Child elements FromXml did not recognise are appended after all known arrays.
				foreach (XElement unknownNode in _UnknownNodes) {
					element.Add (unknownNode);
				}
				// rootNode changes only here, after every array was written without failure. On an
				// early return or exception it stays as it was.
				rootNode.Add (element);
			} catch {
				status = false;
			}
			return status;
		}

		public virtual bool FromXml (XElement rootNode, string name = "", bool isCopy = false, bool sendNotifications = true)
		{
			bool status = true;
			uint index = 0;
			// Both lists are cleared so that a second FromXml does not keep unrecognised content
			// left over from the previous element.
			_UnknownAttributes.Clear ();
			_UnknownNodes.Clear ();
			// Suppresses per-property events for this object; sendNotifications is also handed to
			// every child's FromXml.
			if (sendNotifications == false) {
				_SendNotification = false;
			}
			// All attributes are handled before any child element, because the count attributes
			// decide the array sizes used when the child elements are read below.
			foreach (XAttribute attribute in rootNode.Attributes()) {
				switch (attribute.Name.LocalName) {
				case "ConfigurationID":
					// FromXml has no catch, so a malformed number throws out to the caller.
					ConfigurationID = Convert.ToUInt32 (attribute.Value);
					break;
				case "NextAnnotationID":
					NextAnnotationID = Convert.ToUInt32 (attribute.Value);
					break;
				case "FlowCanvasExtentWidth":
					// en-US is fixed so the '.' that ToXml writes parses the same way on every
					// machine. The value then goes through the setter's clamp and step check.
					FlowCanvasExtentWidth = Convert.ToDecimal (attribute.Value, new System.Globalization.CultureInfo ("en-US"));
					break;
				case "FlowCanvasExtentHeight":
					FlowCanvasExtentHeight = Convert.ToDecimal (attribute.Value, new System.Globalization.CultureInfo ("en-US"));
					break;
				case "IsUsedDefaultTemplate":
					IsUsedDefaultTemplate = Convert.ToBoolean (attribute.Value);
					break;
				case "_CanvasAnnotationsCount":
					// Only the count field is set here. The array is resized when its container
					// element is reached below.
					this._CanvasAnnotationsCount = Convert.ToUInt32 (attribute.Value);
					break;
				case "_ChannelAnnotationsCount":
					this._ChannelAnnotationsCount = Convert.ToUInt32 (attribute.Value);
					break;
				case "_GatingGroupAnnotationsCount":
					this._GatingGroupAnnotationsCount = Convert.ToUInt32 (attribute.Value);
					break;
				case "_GroupAnnotationsCount":
					this._GroupAnnotationsCount = Convert.ToUInt32 (attribute.Value);
					break;
				case "_AnnotationDetailPositionsCount":
					this._AnnotationDetailPositionsCount = Convert.ToUInt32 (attribute.Value);
					break;
				case "_CanvasAnnotationPositionsCount":
					this._CanvasAnnotationPositionsCount = Convert.ToUInt32 (attribute.Value);
					break;
				case "_FlowPositionInOutsCount":
					this._FlowPositionInOutsCount = Convert.ToUInt32 (attribute.Value);
					break;
				case "_FlowPositionInputGroupsCount":
					this._FlowPositionInputGroupsCount = Convert.ToUInt32 (attribute.Value);
					break;
				case "_FlowPositionInputsCount":
					this._FlowPositionInputsCount = Convert.ToUInt32 (attribute.Value);
					break;
				case "_FlowPositionOutputsCount":
					this._FlowPositionOutputsCount = Convert.ToUInt32 (attribute.Value);
					break;
				case "_FlowPositionOutputGroupsCount":
					this._FlowPositionOutputGroupsCount = Convert.ToUInt32 (attribute.Value);
					break;
				case "_FlowPositionGatingGroupsCount":
					this._FlowPositionGatingGroupsCount = Convert.ToUInt32 (attribute.Value);
					break;
				case "_FlowPositionInOutGroupsCount":
					this._FlowPositionInOutGroupsCount = Convert.ToUInt32 (attribute.Value);
					break;
				case "_FlowUnavailablePositionInputsCount":
					this._FlowUnavailablePositionInputsCount = Convert.ToUInt32 (attribute.Value);
					break;
				case "_FlowUnavailablePositionOutputsCount":
					this._FlowUnavailablePositionOutputsCount = Convert.ToUInt32 (attribute.Value);
					break;
				case "_GatingGroupLocksCount":
					this._GatingGroupLocksCount = Convert.ToUInt32 (attribute.Value);
					break;
				case "_RoutableLocksCount":
					this._RoutableLocksCount = Convert.ToUInt32 (attribute.Value);
					break;
				case "_FlowPositionOfInvisibleInOutGroupsCount":
					this._FlowPositionOfInvisibleInOutGroupsCount = Convert.ToUInt32 (attribute.Value);
					break;
				case "_FlowPositionOfInvisibleInputGroupsCount":
					this._FlowPositionOfInvisibleInputGroupsCount = Convert.ToUInt32 (attribute.Value);
					break;
				case "_FlowPositionOfInvisibleOutputGroupsCount":
					this._FlowPositionOfInvisibleOutputGroupsCount = Convert.ToUInt32 (attribute.Value);
					break;
				case "_FlowPositionOfMixerBlocksCount":
					this._FlowPositionOfMixerBlocksCount = Convert.ToUInt32 (attribute.Value);
					break;
				case "_CustomLinesCount":
					this._CustomLinesCount = Convert.ToUInt32 (attribute.Value);
					break;
				case "XmlArrayIndex":
					index = Convert.ToUInt32 (attribute.Value);
					break;
				// Unrecognised attributes are kept and written back by ToXml, so extra content
				// survives a read and write round trip.
				default:
					_UnknownAttributes.Add (attribute);
					break;
				}
			}
			foreach (XNode node in rootNode.Nodes()) {
				XElement element = (XElement)node;
				string nodeName = element.Name.LocalName;
				switch (nodeName) {
				// The container is accepted under either name, plain or with the element type
				// suffix, e.g. "CanvasAnnotations" or "CanvasAnnotations_FVAnnotation"; children
				// are matched the same way.
				case "CanvasAnnotations":
				case "CanvasAnnotations_FVAnnotation":
					// The array is reallocated only when its length differs from the count
					// attribute. When the sizes already match, existing elements are reused and
					// updated in place by their own FromXml.
					if (this.CanvasAnnotations.Length != this._CanvasAnnotationsCount) {
						// CheckedCount refuses a count larger than the number of child nodes; a
						// count of 5 with 3 children throws. FromXml has no catch, so that
						// exception reaches the caller.
						this.CanvasAnnotations = new CFVAnnotation[CheckedCount (this._CanvasAnnotationsCount, element)];
					}
					foreach (XNode childNode in element.Nodes()) {
						// Every child node must be an element. A comment or text node inside the
						// container makes this cast throw.
						XElement childElement = (XElement)childNode;
						nodeName = childElement.Name.LocalName;
						if (nodeName == "CanvasAnnotations" || nodeName == "CanvasAnnotations_FVAnnotation") {
							// Each child must carry XmlArrayIndex, and its value picks the slot,
							// so children may appear in any order. A missing attribute, or an
							// index at or above the array length, throws.
							index = Convert.ToUInt32 (childElement.Attributes ("XmlArrayIndex").FirstOrDefault ().Value);
							// Slots are created on demand, so a slot with no matching child
							// element stays null.
							if (this.CanvasAnnotations [index] == null) {
								this.CanvasAnnotations [index] = new CFVAnnotation ();
							}
							// The child is read with an empty name; the name tests above have
							// already matched the element.
							status = this.CanvasAnnotations [index].FromXml (childElement, "", isCopy, sendNotifications);
							if (!status) {
								return status;
							}
						} else {
							_UnknownNodes.Add (element);
						}
					}
					break;
				case "ChannelAnnotations":
				case "ChannelAnnotations_FVAnnotation":
					if (this.ChannelAnnotations.Length != this._ChannelAnnotationsCount) {
						this.ChannelAnnotations = new CFVAnnotation[CheckedCount (this._ChannelAnnotationsCount, element)];
					}
					foreach (XNode childNode in element.Nodes()) {
						XElement childElement = (XElement)childNode;
						nodeName = childElement.Name.LocalName;
						if (nodeName == "ChannelAnnotations" || nodeName == "ChannelAnnotations_FVAnnotation") {
							index = Convert.ToUInt32 (childElement.Attributes ("XmlArrayIndex").FirstOrDefault ().Value);
							if (this.ChannelAnnotations [index] == null) {
								this.ChannelAnnotations [index] = new CFVAnnotation ();
							}
							status = this.ChannelAnnotations [index].FromXml (childElement, "", isCopy, sendNotifications);
							if (!status) {
								return status;
							}
						} else {
							_UnknownNodes.Add (element);
						}
					}
					break;
				case "GatingGroupAnnotations":
				case "GatingGroupAnnotations_FVAnnotation":
					if (this.GatingGroupAnnotations.Length != this._GatingGroupAnnotationsCount) {
						this.GatingGroupAnnotations = new CFVAnnotation[CheckedCount (this._GatingGroupAnnotationsCount, element)];
					}
					foreach (XNode childNode in element.Nodes()) {
						XElement childElement = (XElement)childNode;
						nodeName = childElement.Name.LocalName;
						if (nodeName == "GatingGroupAnnotations" || nodeName == "GatingGroupAnnotations_FVAnnotation") {
							index = Convert.ToUInt32 (childElement.Attributes ("XmlArrayIndex").FirstOrDefault ().Value);
							if (this.GatingGroupAnnotations [index] == null) {
								this.GatingGroupAnnotations [index] = new CFVAnnotation ();
							}
							status = this.GatingGroupAnnotations [index].FromXml (childElement, "", isCopy, sendNotifications);
							if (!status) {
								return status;
							}
						} else {
							_UnknownNodes.Add (element);
						}
					}
					break;
				case "GroupAnnotations":
				case "GroupAnnotations_FVAnnotation":
					if (this.GroupAnnotations.Length != this._GroupAnnotationsCount) {
						this.GroupAnnotations = new CFVAnnotation[CheckedCount (this._GroupAnnotationsCount, element)];
					}
					foreach (XNode childNode in element.Nodes()) {
						XElement childElement = (XElement)childNode;
						nodeName = childElement.Name.LocalName;
						if (nodeName == "GroupAnnotations" || nodeName == "GroupAnnotations_FVAnnotation") {
							index = Convert.ToUInt32 (childElement.Attributes ("XmlArrayIndex").FirstOrDefault ().Value);
							if (this.GroupAnnotations [index] == null) {
								this.GroupAnnotations [index] = new CFVAnnotation ();
							}
							status = this.GroupAnnotations [index].FromXml (childElement, "", isCopy, sendNotifications);
							if (!status) {
								return status;
							}
						} else {
							_UnknownNodes.Add (element);
						}
					}
					break;
				case "AnnotationDetailPositions":
				case "AnnotationDetailPositions_FVPosition":
					if (this.AnnotationDetailPositions.Length != this._AnnotationDetailPositionsCount) {
						this.AnnotationDetailPositions = new CFVPosition[CheckedCount (this._AnnotationDetailPositionsCount, element)];
					}
					foreach (XNode childNode in element.Nodes()) {
						XElement childElement = (XElement)childNode;
						nodeName = childElement.Name.LocalName;
						if (nodeName == "AnnotationDetailPositions" || nodeName == "AnnotationDetailPositions_FVPosition") {
							index = Convert.ToUInt32 (childElement.Attributes ("XmlArrayIndex").FirstOrDefault ().Value);
							if (this.AnnotationDetailPositions [index] == null) {
								this.AnnotationDetailPositions [index] = new CFVPosition ();
							}
							status = this.AnnotationDetailPositions [index].FromXml (childElement, "", isCopy, sendNotifications);
							if (!status) {
								return status;
							}
						} else {
							_UnknownNodes.Add (element);
						}
					}
					break;
				case "CanvasAnnotationPositions":
				case "CanvasAnnotationPositions_FVPosition":
					if (this.CanvasAnnotationPositions.Length != this._CanvasAnnotationPositionsCount) {
						this.CanvasAnnotationPositions = new CFVPosition[CheckedCount (this._CanvasAnnotationPositionsCount, element)];
					}
					foreach (XNode childNode in element.Nodes()) {
						XElement childElement = (XElement)childNode;
						nodeName = childElement.Name.LocalName;
						if (nodeName == "CanvasAnnotationPositions" || nodeName == "CanvasAnnotationPositions_FVPosition") {
							index = Convert.ToUInt32 (childElement.Attributes ("XmlArrayIndex").FirstOrDefault ().Value);
							if (this.CanvasAnnotationPositions [index] == null) {
								this.CanvasAnnotationPositions [index] = new CFVPosition ();
							}
							status = this.CanvasAnnotationPositions [index].FromXml (childElement, "", isCopy, sendNotifications);
							if (!status) {
								return status;
							}
						} else {
							_UnknownNodes.Add (element);
						}
					}
					break;
				case "FlowPositionInOuts":
				case "FlowPositionInOuts_FVPosition":
					if (this.FlowPositionInOuts.Length != this._FlowPositionInOutsCount) {
						this.FlowPositionInOuts = new CFVPosition[CheckedCount (this._FlowPositionInOutsCount, element)];
					}
					foreach (XNode childNode in element.Nodes()) {
						XElement childElement = (XElement)childNode;
						nodeName = childElement.Name.LocalName;
						if (nodeName == "FlowPositionInOuts" || nodeName == "FlowPositionInOuts_FVPosition") {
							index = Convert.ToUInt32 (childElement.Attributes ("XmlArrayIndex").FirstOrDefault ().Value);
							if (this.FlowPositionInOuts [index] == null) {
								this.FlowPositionInOuts [index] = new CFVPosition ();
							}
							status = this.FlowPositionInOuts [index].FromXml (childElement, "", isCopy, sendNotifications);
							if (!status) {
								return status;
							}
						} else {
							_UnknownNodes.Add (element);
						}
					}
					break;
				case "FlowPositionInputGroups":
				case "FlowPositionInputGroups_FVPosition":
					if (this.FlowPositionInputGroups.Length != this._FlowPositionInputGroupsCount) {
						this.FlowPositionInputGroups = new CFVPosition[CheckedCount (this._FlowPositionInputGroupsCount, element)];
					}
					foreach (XNode childNode in element.Nodes()) {
						XElement childElement = (XElement)childNode;
						nodeName = childElement.Name.LocalName;
						if (nodeName == "FlowPositionInputGroups" || nodeName == "FlowPositionInputGroups_FVPosition") {
							index = Convert.ToUInt32 (childElement.Attributes ("XmlArrayIndex").FirstOrDefault ().Value);
							if (this.FlowPositionInputGroups [index] == null) {
								this.FlowPositionInputGroups [index] = new CFVPosition ();
							}
							status = this.FlowPositionInputGroups [index].FromXml (childElement, "", isCopy, sendNotifications);
							if (!status) {
								return status;
							}
						} else {
							_UnknownNodes.Add (element);
						}
					}
					break;
				case "FlowPositionInputs":
				case "FlowPositionInputs_FVPosition":
					if (this.FlowPositionInputs.Length != this._FlowPositionInputsCount) {
						this.FlowPositionInputs = new CFVPosition[CheckedCount (this._FlowPositionInputsCount, element)];
					}
					foreach (XNode childNode in element.Nodes()) {
						XElement childElement = (XElement)childNode;
						nodeName = childElement.Name.LocalName;
						if (nodeName == "FlowPositionInputs" || nodeName == "FlowPositionInputs_FVPosition") {
							index = Convert.ToUInt32 (childElement.Attributes ("XmlArrayIndex").FirstOrDefault ().Value);
							if (this.FlowPositionInputs [index] == null) {
								this.FlowPositionInputs [index] = new CFVPosition ();
							}
							status = this.FlowPositionInputs [index].FromXml (childElement, "", isCopy, sendNotifications);
							if (!status) {
								return status;
							}
						} else {
							_UnknownNodes.Add (element);
						}
					}
					break;
				case "FlowPositionOutputs":
				case "FlowPositionOutputs_FVPosition":
					if (this.FlowPositionOutputs.Length != this._FlowPositionOutputsCount) {
						this.FlowPositionOutputs = new CFVPosition[CheckedCount (this._FlowPositionOutputsCount, element)];
					}
					foreach (XNode childNode in element.Nodes()) {
						XElement childElement = (XElement)childNode;
						nodeName = childElement.Name.LocalName;
						if (nodeName == "FlowPositionOutputs" || nodeName == "FlowPositionOutputs_FVPosition") {
							index = Convert.ToUInt32 (childElement.Attributes ("XmlArrayIndex").FirstOrDefault ().Value);
							if (this.FlowPositionOutputs [index] == null) {
								this.FlowPositionOutputs [index] = new CFVPosition ();
							}
							status = this.FlowPositionOutputs [index].FromXml (childElement, "", isCopy, sendNotifications);
							if (!status) {
								return status;
							}
						} else {
							_UnknownNodes.Add (element);
						}
					}
					break;
				case "FlowPositionOutputGroups":
				case "FlowPositionOutputGroups_FVPosition":
					if (this.FlowPositionOutputGroups.Length != this._FlowPositionOutputGroupsCount) {
						this.FlowPositionOutputGroups = new CFVPosition[CheckedCount (this._FlowPositionOutputGroupsCount, element)];
					}
					foreach (XNode childNode in element.Nodes()) {
						XElement childElement = (XElement)childNode;
						nodeName = childElement.Name.LocalName;
						if (nodeName == "FlowPositionOutputGroups" || nodeName == "FlowPositionOutputGroups_FVPosition") {
							index = Convert.ToUInt32 (childElement.Attributes ("XmlArrayIndex").FirstOrDefault ().Value);
							if (this.FlowPositionOutputGroups [index] == null) {
								this.FlowPositionOutputGroups [index] = new CFVPosition ();
							}
							status = this.FlowPositionOutputGroups [index].FromXml (childElement, "", isCopy, sendNotifications);
							if (!status) {
								return status;
							}
						} else {
							_UnknownNodes.Add (element);
						}
					}
					break;
				case "FlowPositionGatingGroups":
				case "FlowPositionGatingGroups_FVPosition":
					if (this.FlowPositionGatingGroups.Length != this._FlowPositionGatingGroupsCount) {
						this.FlowPositionGatingGroups = new CFVPosition[CheckedCount (this._FlowPositionGatingGroupsCount, element)];
					}
					foreach (XNode childNode in element.Nodes()) {
						XElement childElement = (XElement)childNode;
						nodeName = childElement.Name.LocalName;
						if (nodeName == "FlowPositionGatingGroups" || nodeName == "FlowPositionGatingGroups_FVPosition") {
							index = Convert.ToUInt32 (childElement.Attributes ("XmlArrayIndex").FirstOrDefault ().Value);
							if (this.FlowPositionGatingGroups [index] == null) {
								this.FlowPositionGatingGroups [index] = new CFVPosition ();
							}
							status = this.FlowPositionGatingGroups [index].FromXml (childElement, "", isCopy, sendNotifications);
							if (!status) {
								return status;
							}
						} else {
							_UnknownNodes.Add (element);
						}
					}
					break;
				case "FlowPositionInOutGroups":
				case "FlowPositionInOutGroups_FVPosition":
					if (this.FlowPositionInOutGroups.Length != this._FlowPositionInOutGroupsCount) {
						this.FlowPositionInOutGroups = new CFVPosition[CheckedCount (this._FlowPositionInOutGroupsCount, element)];
					}
					foreach (XNode childNode in element.Nodes()) {
						XElement childElement = (XElement)childNode;
						nodeName = childElement.Name.LocalName;
						if (nodeName == "FlowPositionInOutGroups" || nodeName == "FlowPositionInOutGroups_FVPosition") {
							index = Convert.ToUInt32 (childElement.Attributes ("XmlArrayIndex").FirstOrDefault ().Value);
							if (this.FlowPositionInOutGroups [index] == null) {
								this.FlowPositionInOutGroups [index] = new CFVPosition ();
							}
							status = this.FlowPositionInOutGroups [index].FromXml (childElement, "", isCopy, sendNotifications);
							if (!status) {
								return status;
							}
						} else {
							_UnknownNodes.Add (element);
						}
					}
					break;
				case "FlowUnavailablePositionInputs":
				case "FlowUnavailablePositionInputs_FVPosition":
					if (this.FlowUnavailablePositionInputs.Length != this._FlowUnavailablePositionInputsCount) {
						this.FlowUnavailablePositionInputs = new CFVPosition[CheckedCount (this._FlowUnavailablePositionInputsCount, element)];
					}
					foreach (XNode childNode in element.Nodes()) {
						XElement childElement = (XElement)childNode;
						nodeName = childElement.Name.LocalName;
						if (nodeName == "FlowUnavailablePositionInputs" || nodeName == "FlowUnavailablePositionInputs_FVPosition") {
							index = Convert.ToUInt32 (childElement.Attributes ("XmlArrayIndex").FirstOrDefault ().Value);
							if (this.FlowUnavailablePositionInputs [index] == null) {
								this.FlowUnavailablePositionInputs [index] = new CFVPosition ();
							}
							status = this.FlowUnavailablePositionInputs [index].FromXml (childElement, "", isCopy, sendNotifications);
							if (!status) {
								return status;
							}
						} else {
							_UnknownNodes.Add (element);
						}
					}
					break;
				case "FlowUnavailablePositionOutputs":
				case "FlowUnavailablePositionOutputs_FVPosition":
					if (this.FlowUnavailablePositionOutputs.Length != this._FlowUnavailablePositionOutputsCount) {
						this.FlowUnavailablePositionOutputs = new CFVPosition[CheckedCount (this._FlowUnavailablePositionOutputsCount, element)];
					}
					foreach (XNode childNode in element.Nodes()) {
						XElement childElement = (XElement)childNode;
						nodeName = childElement.Name.LocalName;
						if (nodeName == "FlowUnavailablePositionOutputs" || nodeName == "FlowUnavailablePositionOutputs_FVPosition") {
							index = Convert.ToUInt32 (childElement.Attributes ("XmlArrayIndex").FirstOrDefault ().Value);
							if (this.FlowUnavailablePositionOutputs [index] == null) {
								this.FlowUnavailablePositionOutputs [index] = new CFVPosition ();
							}
							status = this.FlowUnavailablePositionOutputs [index].FromXml (childElement, "", isCopy, sendNotifications);
							if (!status) {
								return status;
							}
						} else {
							_UnknownNodes.Add (element);
						}
					}
					break;
				case "GatingGroupLocks":
				case "GatingGroupLocks_FVLock":
					if (this.GatingGroupLocks.Length != this._GatingGroupLocksCount) {
						this.GatingGroupLocks = new CFVLock[CheckedCount (this._GatingGroupLocksCount, element)];
					}
					foreach (XNode childNode in element.Nodes()) {
						XElement childElement = (XElement)childNode;
						nodeName = childElement.Name.LocalName;
						if (nodeName == "GatingGroupLocks" || nodeName == "GatingGroupLocks_FVLock") {
							index = Convert.ToUInt32 (childElement.Attributes ("XmlArrayIndex").FirstOrDefault ().Value);
							if (this.GatingGroupLocks [index] == null) {
								this.GatingGroupLocks [index] = new CFVLock ();
							}
							status = this.GatingGroupLocks [index].FromXml (childElement, "", isCopy, sendNotifications);
							if (!status) {
								return status;
							}
						} else {
							_UnknownNodes.Add (element);
						}
					}
					break;
				case "RoutableLocks":
				case "RoutableLocks_FVLock":
					if (this.RoutableLocks.Length != this._RoutableLocksCount) {
						this.RoutableLocks = new CFVLock[CheckedCount (this._RoutableLocksCount, element)];
					}
					foreach (XNode childNode in element.Nodes()) {
						XElement childElement = (XElement)childNode;
						nodeName = childElement.Name.LocalName;
						if (nodeName == "RoutableLocks" || nodeName == "RoutableLocks_FVLock") {
							index = Convert.ToUInt32 (childElement.Attributes ("XmlArrayIndex").FirstOrDefault ().Value);
							if (this.RoutableLocks [index] == null) {
								this.RoutableLocks [index] = new CFVLock ();
							}
							status = this.RoutableLocks [index].FromXml (childElement, "", isCopy, sendNotifications);
							if (!status) {
								return status;
							}
						} else {
							_UnknownNodes.Add (element);
						}
					}
					break;
				case "FlowPositionOfInvisibleInOutGroups":
				case "FlowPositionOfInvisibleInOutGroups_FVPosition":
					if (this.FlowPositionOfInvisibleInOutGroups.Length != this._FlowPositionOfInvisibleInOutGroupsCount) {
						this.FlowPositionOfInvisibleInOutGroups = new CFVPosition[CheckedCount (this._FlowPositionOfInvisibleInOutGroupsCount, element)];
					}
					foreach (XNode childNode in element.Nodes()) {
						XElement childElement = (XElement)childNode;
						nodeName = childElement.Name.LocalName;
						if (nodeName == "FlowPositionOfInvisibleInOutGroups" || nodeName == "FlowPositionOfInvisibleInOutGroups_FVPosition") {
							index = Convert.ToUInt32 (childElement.Attributes ("XmlArrayIndex").FirstOrDefault ().Value);
							if (this.FlowPositionOfInvisibleInOutGroups [index] == null) {
								this.FlowPositionOfInvisibleInOutGroups [index] = new CFVPosition ();
							}
							status = this.FlowPositionOfInvisibleInOutGroups [index].FromXml (childElement, "", isCopy, sendNotifications);
							if (!status) {
								return status;
							}
						} else {
							_UnknownNodes.Add (element);
						}
					}
					break;
				case "FlowPositionOfInvisibleInputGroups":
				case "FlowPositionOfInvisibleInputGroups_FVPosition":
					if (this.FlowPositionOfInvisibleInputGroups.Length != this._FlowPositionOfInvisibleInputGroupsCount) {
						this.FlowPositionOfInvisibleInputGroups = new CFVPosition[CheckedCount (this._FlowPositionOfInvisibleInputGroupsCount, element)];
					}
					foreach (XNode childNode in element.Nodes()) {
						XElement childElement = (XElement)childNode;
						nodeName = childElement.Name.LocalName;
						if (nodeName == "FlowPositionOfInvisibleInputGroups" || nodeName == "FlowPositionOfInvisibleInputGroups_FVPosition") {
							index = Convert.ToUInt32 (childElement.Attributes ("XmlArrayIndex").FirstOrDefault ().Value);
							if (this.FlowPositionOfInvisibleInputGroups [index] == null) {
								this.FlowPositionOfInvisibleInputGroups [index] = new CFVPosition ();
							}
							status = this.FlowPositionOfInvisibleInputGroups [index].FromXml (childElement, "", isCopy, sendNotifications);
							if (!status) {
								return status;
							}
						} else {
							_UnknownNodes.Add (element);
						}
					}
					break;
				case "FlowPositionOfInvisibleOutputGroups":
				case "FlowPositionOfInvisibleOutputGroups_FVPosition":
					if (this.FlowPositionOfInvisibleOutputGroups.Length != this._FlowPositionOfInvisibleOutputGroupsCount) {
						this.FlowPositionOfInvisibleOutputGroups = new CFVPosition[CheckedCount (this._FlowPositionOfInvisibleOutputGroupsCount, element)];
					}
					foreach (XNode childNode in element.Nodes()) {
						XElement childElement = (XElement)childNode;
						nodeName = childElement.Name.LocalName;
						if (nodeName == "FlowPositionOfInvisibleOutputGroups" || nodeName == "FlowPositionOfInvisibleOutputGroups_FVPosition") {
							index = Convert.ToUInt32 (childElement.Attributes ("XmlArrayIndex").FirstOrDefault ().Value);
							if (this.FlowPositionOfInvisibleOutputGroups [index] == null) {
								this.FlowPositionOfInvisibleOutputGroups [index] = new CFVPosition ();
							}
							status = this.FlowPositionOfInvisibleOutputGroups [index].FromXml (childElement, "", isCopy, sendNotifications);
							if (!status) {
								return status;
							}
						} else {
							_UnknownNodes.Add (element);
						}
					}
					break;
				case "FlowPositionOfMixerBlocks":
				case "FlowPositionOfMixerBlocks_FVPosition":
					if (this.FlowPositionOfMixerBlocks.Length != this._FlowPositionOfMixerBlocksCount) {
						this.FlowPositionOfMixerBlocks = new CFVPosition[CheckedCount (this._FlowPositionOfMixerBlocksCount, element)];
					}
					foreach (XNode childNode in element.Nodes()) {
						XElement childElement = (XElement)childNode;
						nodeName = childElement.Name.LocalName;
						if (nodeName == "FlowPositionOfMixerBlocks" || nodeName == "FlowPositionOfMixerBlocks_FVPosition") {
							index = Convert.ToUInt32 (childElement.Attributes ("XmlArrayIndex").FirstOrDefault ().Value);
							if (this.FlowPositionOfMixerBlocks [index] == null) {
								this.FlowPositionOfMixerBlocks [index] = new CFVPosition ();
							}
							status = this.FlowPositionOfMixerBlocks [index].FromXml (childElement, "", isCopy, sendNotifications);
							if (!status) {
								return status;
							}
						} else {
							_UnknownNodes.Add (element);
						}
					}
					break;
				case "CustomLines":
				case "CustomLines_FVLine":
					if (this.CustomLines.Length != this._CustomLinesCount) {
						this.CustomLines = new CFVLine[CheckedCount (this._CustomLinesCount, element)];
					}
					foreach (XNode childNode in element.Nodes()) {
						XElement childElement = (XElement)childNode;
						nodeName = childElement.Name.LocalName;
						if (nodeName == "CustomLines" || nodeName == "CustomLines_FVLine") {
							index = Convert.ToUInt32 (childElement.Attributes ("XmlArrayIndex").FirstOrDefault ().Value);
							if (this.CustomLines [index] == null) {
								this.CustomLines [index] = new CFVLine ();
							}
							status = this.CustomLines [index].FromXml (childElement, "", isCopy, sendNotifications);
							if (!status) {
								return status;
							}
						} else {
							_UnknownNodes.Add (element);
						}
					}
					break;
				// Unrecognised elements are kept whole and written back by ToXml.
				default:
					_UnknownNodes.Add (element);
					break;
				}
			}
			// Restores notifications and raises one "FVData" change, as SetPayloadData does.
			if (sendNotifications == false) {
				_SendNotification = true;
				OnPropertyChanged ("FVData");
			}
			return status;
		}

		/// <summary>
		/// For a uint both tests are always false: the range is the whole type and every value is a
		/// multiple of 1. So this returns true for every value.
		/// </summary>
		protected bool IsValidConfigurationID (uint configurationid)
		{
			bool valid = true;
			if (configurationid < (uint)0 || configurationid > uint.MaxValue) {
				valid = false;
			} else if (configurationid % (uint)1 != 0 && configurationid != UInt32.MaxValue) {
				valid = false;
			}
			return valid;
		}
		protected bool IsValidNextAnnotationID (uint nextannotationid)
		{
			bool valid = true;
			if (nextannotationid < (uint)0 || nextannotationid > uint.MaxValue) {
				valid = false;
			} else if (nextannotationid % (uint)1 != 0 && nextannotationid != UInt32.MaxValue) {
				valid = false;
			}
			return valid;
		}
		protected bool IsValidFlowCanvasExtentWidth (decimal flowcanvasextentwidth)
		{
			bool valid = true;
			// The bounds are checked in thousandths as well: 0 to 1000000000, which is 0 to
			// 1000000.000 before scaling.
			if (Convert.ToInt64 ((decimal)flowcanvasextentwidth * (decimal)1000) < Convert.ToInt64 ((decimal)0M) || Convert.ToInt64 ((decimal)flowcanvasextentwidth * (decimal)1000) > Convert.ToInt64 ((decimal)1000000000.000M)) {
				valid = false;
			} else if (Convert.ToInt64 ((decimal)flowcanvasextentwidth * (decimal)1000) % Convert.ToInt64 ((decimal)0.100M * (decimal)1000) != 0 && flowcanvasextentwidth != (decimal)1000000.000M) {
				valid = false;
			}
			return valid;
		}
		protected bool IsValidFlowCanvasExtentHeight (decimal flowcanvasextentheight)
		{
			bool valid = true;
			if (Convert.ToInt64 ((decimal)flowcanvasextentheight * (decimal)1000) < Convert.ToInt64 ((decimal)0M) || Convert.ToInt64 ((decimal)flowcanvasextentheight * (decimal)1000) > Convert.ToInt64 ((decimal)1000000000.000M)) {
				valid = false;
			} else if (Convert.ToInt64 ((decimal)flowcanvasextentheight * (decimal)1000) % Convert.ToInt64 ((decimal)0.100M * (decimal)1000) != 0 && flowcanvasextentheight != (decimal)1000000.000M) {
				valid = false;
			}
			return valid;
		}
		/// <summary>
		/// Accepts both values.
		/// </summary>
		protected bool IsValidIsUsedDefaultTemplate (bool isuseddefaulttemplate)
		{
			bool valid = true;
			return valid;
		}

		private void SetCanvasAnnotationsArray ()
		{
			this._CanvasAnnotations = new CFVAnnotation[this._CanvasAnnotationsCount];
			for (int i = 0; i < this._CanvasAnnotationsCount; i++) {
				this._CanvasAnnotations [i] = new CFVAnnotation ();
			}
		}

		private void SetChannelAnnotationsArray ()
		{
			this._ChannelAnnotations = new CFVAnnotation[this._ChannelAnnotationsCount];
			for (int i = 0; i < this._ChannelAnnotationsCount; i++) {
				this._ChannelAnnotations [i] = new CFVAnnotation ();
			}
		}

		private void SetGatingGroupAnnotationsArray ()
		{
			this._GatingGroupAnnotations = new CFVAnnotation[this._GatingGroupAnnotationsCount];
			for (int i = 0; i < this._GatingGroupAnnotationsCount; i++) {
				this._GatingGroupAnnotations [i] = new CFVAnnotation ();
			}
		}

		private void SetGroupAnnotationsArray ()
		{
			this._GroupAnnotations = new CFVAnnotation[this._GroupAnnotationsCount];
			for (int i = 0; i < this._GroupAnnotationsCount; i++) {
				this._GroupAnnotations [i] = new CFVAnnotation ();
			}
		}

		private void SetAnnotationDetailPositionsArray ()
		{
			this._AnnotationDetailPositions = new CFVPosition[this._AnnotationDetailPositionsCount];
			for (int i = 0; i < this._AnnotationDetailPositionsCount; i++) {
				this._AnnotationDetailPositions [i] = new CFVPosition ();
			}
		}

		private void SetCanvasAnnotationPositionsArray ()
		{
			this._CanvasAnnotationPositions = new CFVPosition[this._CanvasAnnotationPositionsCount];
			for (int i = 0; i < this._CanvasAnnotationPositionsCount; i++) {
				this._CanvasAnnotationPositions [i] = new CFVPosition ();
			}
		}

		private void SetFlowPositionInOutsArray ()
		{
			this._FlowPositionInOuts = new CFVPosition[this._FlowPositionInOutsCount];
			for (int i = 0; i < this._FlowPositionInOutsCount; i++) {
				this._FlowPositionInOuts [i] = new CFVPosition ();
			}
		}

		private void SetFlowPositionInputGroupsArray ()
		{
			this._FlowPositionInputGroups = new CFVPosition[this._FlowPositionInputGroupsCount];
			for (int i = 0; i < this._FlowPositionInputGroupsCount; i++) {
				this._FlowPositionInputGroups [i] = new CFVPosition ();
			}
		}

		private void SetFlowPositionInputsArray ()
		{
			this._FlowPositionInputs = new CFVPosition[this._FlowPositionInputsCount];
			for (int i = 0; i < this._FlowPositionInputsCount; i++) {
				this._FlowPositionInputs [i] = new CFVPosition ();
			}
		}

		private void SetFlowPositionOutputsArray ()
		{
			this._FlowPositionOutputs = new CFVPosition[this._FlowPositionOutputsCount];
			for (int i = 0; i < this._FlowPositionOutputsCount; i++) {
				this._FlowPositionOutputs [i] = new CFVPosition ();
			}
		}

		private void SetFlowPositionOutputGroupsArray ()
		{
			this._FlowPositionOutputGroups = new CFVPosition[this._FlowPositionOutputGroupsCount];
			for (int i = 0; i < this._FlowPositionOutputGroupsCount; i++) {
				this._FlowPositionOutputGroups [i] = new CFVPosition ();
			}
		}

		private void SetFlowPositionGatingGroupsArray ()
		{
			this._FlowPositionGatingGroups = new CFVPosition[this._FlowPositionGatingGroupsCount];
			for (int i = 0; i < this._FlowPositionGatingGroupsCount; i++) {
				this._FlowPositionGatingGroups [i] = new CFVPosition ();
			}
		}

		private void SetFlowPositionInOutGroupsArray ()
		{
			this._FlowPositionInOutGroups = new CFVPosition[this._FlowPositionInOutGroupsCount];
			for (int i = 0; i < this._FlowPositionInOutGroupsCount; i++) {
				this._FlowPositionInOutGroups [i] = new CFVPosition ();
			}
		}

		private void SetFlowUnavailablePositionInputsArray ()
		{
			this._FlowUnavailablePositionInputs = new CFVPosition[this._FlowUnavailablePositionInputsCount];
			for (int i = 0; i < this._FlowUnavailablePositionInputsCount; i++) {
				this._FlowUnavailablePositionInputs [i] = new CFVPosition ();
			}
		}

		private void SetFlowUnavailablePositionOutputsArray ()
		{
			this._FlowUnavailablePositionOutputs = new CFVPosition[this._FlowUnavailablePositionOutputsCount];
			for (int i = 0; i < this._FlowUnavailablePositionOutputsCount; i++) {
				this._FlowUnavailablePositionOutputs [i] = new CFVPosition ();
			}
		}

		private void SetGatingGroupLocksArray ()
		{
			this._GatingGroupLocks = new CFVLock[this._GatingGroupLocksCount];
			for (int i = 0; i < this._GatingGroupLocksCount; i++) {
				this._GatingGroupLocks [i] = new CFVLock();
			}
		}

		private void SetRoutableLocksArray ()
		{
			this._RoutableLocks = new CFVLock[this._RoutableLocksCount];
			for (int i = 0; i < this._RoutableLocksCount; i++) {
				this._RoutableLocks [i] = new CFVLock();
			}
		}

		private void SetFlowPositionOfInvisibleInOutGroupsArray ()
		{
			this._FlowPositionOfInvisibleInOutGroups = new CFVPosition[this._FlowPositionOfInvisibleInOutGroupsCount];
			for (int i = 0; i < this._FlowPositionOfInvisibleInOutGroupsCount; i++) {
				this._FlowPositionOfInvisibleInOutGroups [i] = new CFVPosition ();
			}
		}

		private void SetFlowPositionOfInvisibleInputGroupsArray ()
		{
			this._FlowPositionOfInvisibleInputGroups = new CFVPosition[this._FlowPositionOfInvisibleInputGroupsCount];
			for (int i = 0; i < this._FlowPositionOfInvisibleInputGroupsCount; i++) {
				this._FlowPositionOfInvisibleInputGroups [i] = new CFVPosition ();
			}
		}

		private void SetFlowPositionOfInvisibleOutputGroupsArray ()
		{
			this._FlowPositionOfInvisibleOutputGroups = new CFVPosition[this._FlowPositionOfInvisibleOutputGroupsCount];
			for (int i = 0; i < this._FlowPositionOfInvisibleOutputGroupsCount; i++) {
				this._FlowPositionOfInvisibleOutputGroups [i] = new CFVPosition ();
			}
		}

		private void SetFlowPositionOfMixerBlocksArray ()
		{
			this._FlowPositionOfMixerBlocks = new CFVPosition[this._FlowPositionOfMixerBlocksCount];
			for (int i = 0; i < this._FlowPositionOfMixerBlocksCount; i++) {
				this._FlowPositionOfMixerBlocks [i] = new CFVPosition ();
			}
		}

		/// <summary>
		/// Guard for counts read from a packet. Each element takes at least one byte, so a count
		/// above the bytes left after offset cannot be genuine. With 50 bytes of data and offset
		/// 30, at most 20 is allowed. It throws ArgumentOutOfRangeException, which the catch in
		/// SetPayloadData turns into false.
		/// </summary>
		private static uint CheckedCount (uint count, byte[] data, uint offset)
		{
			if (count > (uint)data.Length - offset) {
				throw new ArgumentOutOfRangeException ("count");
			}
			return count;
		}

		/// <summary>
		/// The XML counterpart: a count may not exceed the number of child nodes of the container.
		/// All node kinds are counted, comments and text included. A count of 4 with 3 child
		/// elements throws.
		/// </summary>
		private static uint CheckedCount (uint count, XElement element)
		{
			if (count > (uint)element.Nodes ().Count ()) {
				throw new ArgumentOutOfRangeException ("count");
			}
			return count;
		}

		private void SetCustomLinesArray ()
		{
			this._CustomLines = new CFVLine[this._CustomLinesCount];
			for (int i = 0; i < this._CustomLinesCount; i++) {
				this._CustomLines [i] = new CFVLine ();
			}
		}

		/// <summary>
		/// Arrays of different length are unequal, and two empty arrays are equal. Elements are
		/// compared by position, so the same items in another order count as different. A null
		/// element on this side throws.
		/// </summary>
		public bool CanvasAnnotationsEquals( CFVAnnotation[] other ) {
			bool returnVal = true;
			if (this._CanvasAnnotations.Length != other.Length) {
				return false;
			}
			for (int i = 0; i < other.Length; i++) {
				returnVal = this._CanvasAnnotations [i].Equals (other [i]);
				if (!returnVal) {
					break;
				}
			}
			return returnVal;
		}

		public bool ChannelAnnotationsEquals( CFVAnnotation[] other ) {
			bool returnVal = true;
			if (this._ChannelAnnotations.Length != other.Length) {
				return false;
			}
			for (int i = 0; i < other.Length; i++) {
				returnVal = this._ChannelAnnotations [i].Equals (other [i]);
				if (!returnVal) {
					break;
				}
			}
			return returnVal;
		}

		public bool GatingGroupAnnotationsEquals( CFVAnnotation[] other ) {
			bool returnVal = true;
			if (this._GatingGroupAnnotations.Length != other.Length) {
				return false;
			}
			for (int i = 0; i < other.Length; i++) {
				returnVal = this._GatingGroupAnnotations [i].Equals (other [i]);
				if (!returnVal) {
					break;
				}
			}
			return returnVal;
		}

		public bool GroupAnnotationsEquals( CFVAnnotation[] other ) {
			bool returnVal = true;
			if (this._GroupAnnotations.Length != other.Length) {
				return false;
			}
			for (int i = 0; i < other.Length; i++) {
				returnVal = this._GroupAnnotations [i].Equals (other [i]);
				if (!returnVal) {
					break;
				}
			}
			return returnVal;
		}

		public bool AnnotationDetailPositionsEquals( CFVPosition[] other ) {
			bool returnVal = true;
			if (this._AnnotationDetailPositions.Length != other.Length) {
				return false;
			}
			for (int i = 0; i < other.Length; i++) {
				returnVal = this._AnnotationDetailPositions [i].Equals (other [i]);
				if (!returnVal) {
					break;
				}
			}
			return returnVal;
		}

		public bool CanvasAnnotationPositionsEquals( CFVPosition[] other ) {
			bool returnVal = true;
			if (this._CanvasAnnotationPositions.Length != other.Length) {
				return false;
			}
			for (int i = 0; i < other.Length; i++) {
				returnVal = this._CanvasAnnotationPositions [i].Equals (other [i]);
				if (!returnVal) {
					break;
				}
			}
			return returnVal;
		}

		public bool FlowPositionInOutsEquals( CFVPosition[] other ) {
			bool returnVal = true;
			if (this._FlowPositionInOuts.Length != other.Length) {
				return false;
			}
			for (int i = 0; i < other.Length; i++) {
				returnVal = this._FlowPositionInOuts [i].Equals (other [i]);
				if (!returnVal) {
					break;
				}
			}
			return returnVal;
		}

		public bool FlowPositionInputGroupsEquals( CFVPosition[] other ) {
			bool returnVal = true;
			if (this._FlowPositionInputGroups.Length != other.Length) {
				return false;
			}
			for (int i = 0; i < other.Length; i++) {
				returnVal = this._FlowPositionInputGroups [i].Equals (other [i]);
				if (!returnVal) {
					break;
				}
			}
			return returnVal;
		}

		public bool FlowPositionInputsEquals( CFVPosition[] other ) {
			bool returnVal = true;
			if (this._FlowPositionInputs.Length != other.Length) {
				return false;
			}
			for (int i = 0; i < other.Length; i++) {
				returnVal = this._FlowPositionInputs [i].Equals (other [i]);
				if (!returnVal) {
					break;
				}
			}
			return returnVal;
		}

		public bool FlowPositionOutputsEquals( CFVPosition[] other ) {
			bool returnVal = true;
			if (this._FlowPositionOutputs.Length != other.Length) {
				return false;
			}
			for (int i = 0; i < other.Length; i++) {
				returnVal = this._FlowPositionOutputs [i].Equals (other [i]);
				if (!returnVal) {
					break;
				}
			}
			return returnVal;
		}

		public bool FlowPositionOutputGroupsEquals( CFVPosition[] other ) {
			bool returnVal = true;
			if (this._FlowPositionOutputGroups.Length != other.Length) {
				return false;
			}
			for (int i = 0; i < other.Length; i++) {
				returnVal = this._FlowPositionOutputGroups [i].Equals (other [i]);
				if (!returnVal) {
					break;
				}
			}
			return returnVal;
		}

		public bool FlowPositionGatingGroupsEquals( CFVPosition[] other ) {
			bool returnVal = true;
			if (this._FlowPositionGatingGroups.Length != other.Length) {
				return false;
			}
			for (int i = 0; i < other.Length; i++) {
				returnVal = this._FlowPositionGatingGroups [i].Equals (other [i]);
				if (!returnVal) {
					break;
				}
			}
			return returnVal;
		}

		public bool FlowPositionInOutGroupsEquals( CFVPosition[] other ) {
			bool returnVal = true;
			if (this._FlowPositionInOutGroups.Length != other.Length) {
				return false;
			}
			for (int i = 0; i < other.Length; i++) {
				returnVal = this._FlowPositionInOutGroups [i].Equals (other [i]);
				if (!returnVal) {
					break;
				}
			}
			return returnVal;
		}

		public bool FlowUnavailablePositionInputsEquals( CFVPosition[] other ) {
			bool returnVal = true;
			if (this._FlowUnavailablePositionInputs.Length != other.Length) {
				return false;
			}
			for (int i = 0; i < other.Length; i++) {
				returnVal = this._FlowUnavailablePositionInputs [i].Equals (other [i]);
				if (!returnVal) {
					break;
				}
			}
			return returnVal;
		}

		public bool FlowUnavailablePositionOutputsEquals( CFVPosition[] other ) {
			bool returnVal = true;
			if (this._FlowUnavailablePositionOutputs.Length != other.Length) {
				return false;
			}
			for (int i = 0; i < other.Length; i++) {
				returnVal = this._FlowUnavailablePositionOutputs [i].Equals (other [i]);
				if (!returnVal) {
					break;
				}
			}
			return returnVal;
		}

		public bool GatingGroupLocksEquals( CFVLock[] other ) {
			bool returnVal = true;
			if (this._GatingGroupLocks.Length != other.Length) {
				return false;
			}
			for (int i = 0; i < other.Length; i++) {
				returnVal = this._GatingGroupLocks [i].Equals (other [i]);
				if (!returnVal) {
					break;
				}
			}
			return returnVal;
		}

		public bool RoutableLocksEquals( CFVLock[] other ) {
			bool returnVal = true;
			if (this._RoutableLocks.Length != other.Length)
			{
				return false;
			}
			for (int i = 0; i < other.Length; i++)
			{
				returnVal = this._RoutableLocks[i].Equals(other[i]);
				if (!returnVal)
				{
					break;
				}
			}
			return returnVal;
		}
		
		public bool FlowPositionOfInvisibleInOutGroupsEquals( CFVPosition[] other ) {
			bool returnVal = true;
			if (this._FlowPositionOfInvisibleInOutGroups.Length != other.Length) {
				return false;
			}
			for (int i = 0; i < other.Length; i++) {
				returnVal = this._FlowPositionOfInvisibleInOutGroups [i].Equals (other [i]);
				if (!returnVal) {
					break;
				}
			}
			return returnVal;
		}

		public bool FlowPositionOfInvisibleInputGroupsEquals( CFVPosition[] other ) {
			bool returnVal = true;
			if (this._FlowPositionOfInvisibleInputGroups.Length != other.Length) {
				return false;
			}
			for (int i = 0; i < other.Length; i++) {
				returnVal = this._FlowPositionOfInvisibleInputGroups [i].Equals (other [i]);
				if (!returnVal) {
					break;
				}
			}
			return returnVal;
		}

		public bool FlowPositionOfInvisibleOutputGroupsEquals( CFVPosition[] other ) {
			bool returnVal = true;
			if (this._FlowPositionOfInvisibleOutputGroups.Length != other.Length) {
				return false;
			}
			for (int i = 0; i < other.Length; i++) {
				returnVal = this._FlowPositionOfInvisibleOutputGroups [i].Equals (other [i]);
				if (!returnVal) {
					break;
				}
			}
			return returnVal;
		}

		public bool FlowPositionOfMixerBlocksEquals( CFVPosition[] other ) {
			bool returnVal = true;
			if (this._FlowPositionOfMixerBlocks.Length != other.Length) {
				return false;
			}
			for (int i = 0; i < other.Length; i++) {
				returnVal = this._FlowPositionOfMixerBlocks [i].Equals (other [i]);
				if (!returnVal) {
					break;
				}
			}
			return returnVal;
		}

		public bool CustomLinesEquals( CFVLine[] other ) {
			bool returnVal = true;
			if (this._CustomLines.Length != other.Length) {
				return false;
			}
			for (int i = 0; i < other.Length; i++) {
				returnVal = this._CustomLines [i].Equals (other [i]);
				if (!returnVal) {
					break;
				}
			}
			return returnVal;
		}

		public virtual event PropertyChangedEventHandler PropertyChanged;
		/// <summary>
		/// Raised only when someone is subscribed and notifications are not suspended by a load
		/// with sendNotifications off.
		/// </summary>
		protected virtual void OnPropertyChanged(string name)
		{
			if (PropertyChanged != null && _SendNotification == true) {
				PropertyChanged(this, new PropertyChangedEventArgs(name));
			}
		}
	}
}
