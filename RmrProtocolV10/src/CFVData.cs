/*
 * Holds one flow-view data record: five scalar settings kept in a packed struct, plus twenty-two
 * arrays of annotation, position, lock and line objects, each paired with a uint count. An
 * instance can be built with defaults, deep-copied from another instance, read from a C1Packet
 * payload or byte array, or filled from XML by FromXml. FromXml reads count attributes before the
 * element sections that size the arrays. GetPayloadData turns the record back into a binary
 * payload: it serializes every child first, sums their lengths, and then writes scalars, counts
 * and child bytes into one exactly sized buffer. Scalar setters validate before storing and raise
 * PropertyChanged, and the _SendNotification flag lets FromXml hold those events back and send one
 * combined FVData event at the end.
 */
namespace RmrProtocol_V10{
	using System;
	using System.Collections.Generic;
	using System.Globalization;
	using System.ComponentModel;
	using System.Linq;
	using System.Runtime.InteropServices;
	using System.Xml.Linq;

	public partial class CFVData:IRRoomRObj, System.ComponentModel.INotifyPropertyChanged {
		/// <summary>
		/// Groups the five scalar settings so Equals, IsValid and GetPayloadData read them from one
		/// place. Sequential layout with Pack=1 means no padding if the struct is marshalled. A
		/// fresh struct is all zero and false, so IsUsedDefaultTemplate only becomes true when
		/// SetDefaultValues runs.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, CharSet=CharSet.Auto, Pack=1)] private struct SFVData
{
/// <summary>
/// The only value GetHashCode uses.
/// </summary>
public uint ConfigurationID;
public uint NextAnnotationID;
/// <summary>
/// Held as decimal here, but GetPayloadData narrows it to a 4-byte Single when it writes the
/// payload.
/// </summary>
public decimal FlowCanvasExtentWidth;
public decimal FlowCanvasExtentHeight;
public bool IsUsedDefaultTemplate;
}

		/// <summary>
		/// A struct field, so the setters' assignments such as this._FVData.ConfigurationID = c
		/// change the stored struct itself rather than a temporary copy.
		/// </summary>
		private SFVData _FVData;
		/// <summary>
		/// Each array has a uint count beside it. The array property setters keep the count equal
		/// to Length, but FromXml can set a count from an attribute before the array is resized.
		/// GetPayloadData writes the count field while writing Length entries, so the two must
		/// agree when serializing.
		/// </summary>
		private CFVAnnotation[] _CanvasAnnotations;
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
		/// <summary>
		/// The lock arrays use CFVLock entries but keep the same array-plus-count pairing and the
		/// same setter rules as the position arrays.
		/// </summary>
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
		/// <summary>
		/// CustomLines is the last section GetPayloadData writes before AppendNewerPayload runs.
		/// </summary>
		private CFVLine[] _CustomLines;
		private uint _CustomLinesCount;

		/// <summary>
		/// Collect the attributes and elements FromXml does not recognise. Both lists are cleared
		/// at the start of each FromXml call, so they reflect only the latest read. They are
		/// protected, so derived classes can read them.
		/// </summary>
		protected List<XElement> _UnknownNodes = new List<XElement> ();
		protected List<XAttribute> _UnknownAttributes = new List<XAttribute> ();
		/// <summary>
		/// Gate checked by OnPropertyChanged. FromXml turns it off when asked not to notify, and
		/// sets it back to true before it returns or rethrows.
		/// </summary>
		private bool _SendNotification = true;


		/// <summary>
		/// Gives every array a non-null empty instance and a zero count before SetDefaultValues
		/// runs, so code that reads .Length never meets null. SetDefaultValues is virtual, so an
		/// override in a derived class runs here, before that class's own constructor body.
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
		/// Deep copy. this() first builds the defaults, then SetValues replaces every scalar and
		/// array with copies taken from fvdata. A null fvdata throws at the first property read
		/// inside SetValues.
		/// </summary>
		public CFVData (CFVData fvdata) :
			this()
		{
			SetValues (fvdata);
		}

		/// <summary>
		/// The defaults are already in place when SetDefaultValues has finished, so any field
		/// SetPayloadData leaves untouched keeps its default value.
		/// </summary>
		public CFVData (C1Packet.SPayload payload) :
			this()
		{
			SetPayloadData (payload);
		}

		/// <summary>
		/// Parses a payload starting at offset 0 of data through C1Packet.ByteArrayToPayload, then
		/// fills the object the same way as the payload constructor.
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
		/// Stores only values that IsValidConfigurationID accepts. A rejected value is dropped
		/// without an exception or a PropertyChanged event, so a caller that must know whether the
		/// value took has to read it back.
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
		/// Follows the same store-if-valid rule as ConfigurationID. SetDefaultValues, SetValues and
		/// FromXml all write through this setter, so validation applies to each of them.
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

		/// <summary>
		/// Out-of-range input is clamped before validation instead of being rejected: 2500000
		/// becomes 1000000 and -3.5 becomes 0, matching FlowCanvasExtentWidth_Max and _Min. The
		/// clamped value is stored, and the event raised, only if IsValidFlowCanvasExtentWidth
		/// accepts it.
		/// </summary>
		public decimal FlowCanvasExtentWidth {
			get { return this._FVData.FlowCanvasExtentWidth; }
			set { 
				decimal f = value;

				if (f > (decimal)1000000.000M) {
					f = (decimal)1000000.000M;
				}

				if (f < (decimal)0M) {
					f = (decimal)0M;
				}

				if (IsValidFlowCanvasExtentWidth (f)) {
					this._FVData.FlowCanvasExtentWidth = f;
					OnPropertyChanged ("FlowCanvasExtentWidth");
				}
			}
		}

		/// <summary>
		/// Clamps to the same 0 to 1000000 range as the width. For example, 1000000.5 is stored as
		/// 1000000, provided IsValidFlowCanvasExtentHeight accepts it.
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
		/// A bool has no range to clamp, so only the validity check decides whether the value is
		/// stored and the event raised.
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
		/// The getter returns the live array, so changing an element through it alters this object
		/// without raising PropertyChanged. The setter stores the given reference as it is and
		/// resyncs the count. A null value is stored first and then value.Length throws, which
		/// leaves the field null and the count unchanged. This is section 1 of the binary payload;
		/// its count sits at offset 41.
		/// </summary>
		public CFVAnnotation[] CanvasAnnotations
		{
			get { return this._CanvasAnnotations; }
			
			set 
			{
				this._CanvasAnnotations = value;
				this._CanvasAnnotationsCount = (uint)value.Length;
			}
		}

		/// <summary>
		/// Section 2 of the payload, holding CFVAnnotation entries. When section 1 is empty its
		/// count sits at offset 45. Same reference-and-count setter as CanvasAnnotations.
		/// </summary>
		public CFVAnnotation[] ChannelAnnotations
		{
			get { return this._ChannelAnnotations; }
			
			set 
			{
				this._ChannelAnnotations = value;
				this._ChannelAnnotationsCount = (uint)value.Length;
			}
		}

		/// <summary>
		/// Section 3 of the payload, holding CFVAnnotation entries. Its count is at offset 49 when
		/// the earlier sections are empty.
		/// </summary>
		public CFVAnnotation[] GatingGroupAnnotations
		{
			get { return this._GatingGroupAnnotations; }
			
			set 
			{
				this._GatingGroupAnnotations = value;
				this._GatingGroupAnnotationsCount = (uint)value.Length;
			}
		}

		/// <summary>
		/// Section 4 of the payload and the last of the annotation sections. Its count is at offset
		/// 53 when sections 1 to 3 are empty.
		/// </summary>
		public CFVAnnotation[] GroupAnnotations
		{
			get { return this._GroupAnnotations; }
			
			set 
			{
				this._GroupAnnotations = value;
				this._GroupAnnotationsCount = (uint)value.Length;
			}
		}

		/// <summary>
		/// Section 5 of the payload and the first of the CFVPosition sections. Its count is at
		/// offset 57 when everything before it is empty.
		/// </summary>
		public CFVPosition[] AnnotationDetailPositions
		{
			get { return this._AnnotationDetailPositions; }
			
			set 
			{
				this._AnnotationDetailPositions = value;
				this._AnnotationDetailPositionsCount = (uint)value.Length;
			}
		}

		/// <summary>
		/// Section 6 of the payload, holding CFVPosition entries. Its count is at offset 61 when
		/// the earlier sections are empty.
		/// </summary>
		public CFVPosition[] CanvasAnnotationPositions
		{
			get { return this._CanvasAnnotationPositions; }
			
			set 
			{
				this._CanvasAnnotationPositions = value;
				this._CanvasAnnotationPositionsCount = (uint)value.Length;
			}
		}

		/// <summary>
		/// Section 7 of the payload. Its count is at offset 65 when sections 1 to 6 are empty; each
		/// earlier non-empty section pushes it further by the sum of its entries' lengths.
		/// </summary>
		public CFVPosition[] FlowPositionInOuts
		{
			get { return this._FlowPositionInOuts; }
			
			set 
			{
				this._FlowPositionInOuts = value;
				this._FlowPositionInOutsCount = (uint)value.Length;
			}
		}

		/// <summary>
		/// Section 8 of the payload, holding CFVPosition entries. Its count is at offset 69 when
		/// the earlier sections are empty.
		/// </summary>
		public CFVPosition[] FlowPositionInputGroups
		{
			get { return this._FlowPositionInputGroups; }
			
			set 
			{
				this._FlowPositionInputGroups = value;
				this._FlowPositionInputGroupsCount = (uint)value.Length;
			}
		}

		/// <summary>
		/// Section 9 of the payload. Its count is at offset 73 when the earlier sections are empty.
		/// </summary>
		public CFVPosition[] FlowPositionInputs
		{
			get { return this._FlowPositionInputs; }
			
			set 
			{
				this._FlowPositionInputs = value;
				this._FlowPositionInputsCount = (uint)value.Length;
			}
		}

		/// <summary>
		/// Section 10 of the payload. Its count is at offset 77 when the earlier sections are
		/// empty.
		/// </summary>
		public CFVPosition[] FlowPositionOutputs
		{
			get { return this._FlowPositionOutputs; }
			
			set 
			{
				this._FlowPositionOutputs = value;
				this._FlowPositionOutputsCount = (uint)value.Length;
			}
		}

		/// <summary>
		/// Section 11 of the payload. Its count is at offset 81 when the earlier sections are
		/// empty.
		/// </summary>
		public CFVPosition[] FlowPositionOutputGroups
		{
			get { return this._FlowPositionOutputGroups; }
			
			set 
			{
				this._FlowPositionOutputGroups = value;
				this._FlowPositionOutputGroupsCount = (uint)value.Length;
			}
		}

		/// <summary>
		/// Section 12 of the payload. Its count is at offset 85 when the earlier sections are
		/// empty.
		/// </summary>
		public CFVPosition[] FlowPositionGatingGroups
		{
			get { return this._FlowPositionGatingGroups; }
			
			set 
			{
				this._FlowPositionGatingGroups = value;
				this._FlowPositionGatingGroupsCount = (uint)value.Length;
			}
		}

		/// <summary>
		/// Section 13 of the payload. Its count is at offset 89 when the earlier sections are
		/// empty.
		/// </summary>
		public CFVPosition[] FlowPositionInOutGroups
		{
			get { return this._FlowPositionInOutGroups; }
			
			set 
			{
				this._FlowPositionInOutGroups = value;
				this._FlowPositionInOutGroupsCount = (uint)value.Length;
			}
		}

		/// <summary>
		/// Section 14 of the payload, holding CFVPosition entries. Its count is at offset 93 when
		/// the earlier sections are empty.
		/// </summary>
		public CFVPosition[] FlowUnavailablePositionInputs
		{
			get { return this._FlowUnavailablePositionInputs; }
			
			set 
			{
				this._FlowUnavailablePositionInputs = value;
				this._FlowUnavailablePositionInputsCount = (uint)value.Length;
			}
		}

		/// <summary>
		/// Section 15 of the payload. Its count is at offset 97 when the earlier sections are
		/// empty.
		/// </summary>
		public CFVPosition[] FlowUnavailablePositionOutputs
		{
			get { return this._FlowUnavailablePositionOutputs; }
			
			set 
			{
				this._FlowUnavailablePositionOutputs = value;
				this._FlowUnavailablePositionOutputsCount = (uint)value.Length;
			}
		}

		/// <summary>
		/// Section 16 of the payload and the first of the CFVLock sections. Its count is at offset
		/// 101 when the earlier sections are empty.
		/// </summary>
		public CFVLock[] GatingGroupLocks
		{
			get { return this._GatingGroupLocks; }
			
			set 
			{
				this._GatingGroupLocks = value;
				this._GatingGroupLocksCount = (uint)value.Length;
			}
		}

		/// <summary>
		/// Section 17 of the payload, holding CFVLock entries. Its count is at offset 105 when the
		/// earlier sections are empty.
		/// </summary>
		public CFVLock[] RoutableLocks
		{
			get { return this._RoutableLocks; }
			
			set 
			{
				this._RoutableLocks = value;
				this._RoutableLocksCount = (uint)value.Length;
			}
		}

		/// <summary>
		/// Section 18 of the payload, holding CFVPosition entries again. Its count is at offset 109
		/// when the earlier sections are empty.
		/// </summary>
		public CFVPosition[] FlowPositionOfInvisibleInOutGroups
		{
			get { return this._FlowPositionOfInvisibleInOutGroups; }
			
			set 
			{
				this._FlowPositionOfInvisibleInOutGroups = value;
				this._FlowPositionOfInvisibleInOutGroupsCount = (uint)value.Length;
			}
		}

		/// <summary>
		/// Section 19 of the payload. Its count is at offset 113 when the earlier sections are
		/// empty.
		/// </summary>
		public CFVPosition[] FlowPositionOfInvisibleInputGroups
		{
			get { return this._FlowPositionOfInvisibleInputGroups; }
			
			set 
			{
				this._FlowPositionOfInvisibleInputGroups = value;
				this._FlowPositionOfInvisibleInputGroupsCount = (uint)value.Length;
			}
		}

		/// <summary>
		/// Section 20 of the payload. Its count is at offset 117 when the earlier sections are
		/// empty.
		/// </summary>
		public CFVPosition[] FlowPositionOfInvisibleOutputGroups
		{
			get { return this._FlowPositionOfInvisibleOutputGroups; }
			
			set 
			{
				this._FlowPositionOfInvisibleOutputGroups = value;
				this._FlowPositionOfInvisibleOutputGroupsCount = (uint)value.Length;
			}
		}

		/// <summary>
		/// Section 21 of the payload. Its count is at offset 121 when the earlier sections are
		/// empty.
		/// </summary>
		public CFVPosition[] FlowPositionOfMixerBlocks
		{
			get { return this._FlowPositionOfMixerBlocks; }
			
			set 
			{
				this._FlowPositionOfMixerBlocks = value;
				this._FlowPositionOfMixerBlocksCount = (uint)value.Length;
			}
		}

		/// <summary>
		/// Section 22 of the payload, the last one, holding CFVLine entries. With every section
		/// empty its count fills bytes 125 to 128, which ends the 129-byte fixed part.
		/// </summary>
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
			// ConfigurationID spans the whole uint range, with default 0, matching the value
			// SetDefaultValues assigns.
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
			// Agrees with the 0 that SetDefaultValues writes through the ConfigurationID setter.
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
			// An array count of 0 marks a plain scalar; the real arrays in this class carry their
			// own count fields instead.
			get { return (uint)0; }
		}

		/// <summary>Textual description of parameter _configurationID</summary>
		public static string ConfigurationID_Description
		{
			get { return "ID of the Configuration associated with this data"; }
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
			get { return "ID for next new annotation object"; }
		}

		/// <summary>PropertyID of parameter _nextAnnotationID</summary>
		public static uint NextAnnotationID_PropertyID
		{
			get { return (uint)66064; }
		}

		/// <summary>Max value supported by parameter _flowCanvasExtentWidth</summary>
		public static decimal FlowCanvasExtentWidth_Max
		{
			// The same 1000000 bound is hard-coded in the FlowCanvasExtentWidth setter's clamp, so
			// both must be changed together.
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
			// A step of 0.1 reported to callers. The setter clamps but does not round, so a value
			// such as 12.34 is stored as given if valid.
			get { return (decimal)0.100M; }
		}

		/// <summary>Numerical precision supported by parameter _flowCanvasExtentWidth</summary>
		public static byte FlowCanvasExtentWidth_Precision
		{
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
			get { return "Canvas width"; }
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
			get { return "Canvas Height"; }
		}

		/// <summary>PropertyID of parameter _flowCanvasExtentHeight</summary>
		public static uint FlowCanvasExtentHeight_PropertyID
		{
			get { return (uint)66066; }
		}

		/// <summary>Max value supported by parameter _isUsedDefaultTemplate</summary>
		public static bool IsUsedDefaultTemplate_Max
		{
			// For a bool, Max true and Min false together cover every possible value.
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
			// A default of true, unlike the zeroed struct; SetDefaultValues applies it explicitly.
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
			get { return "maps to _isUsedDefaultTemplate"; }
		}

		/// <summary>PropertyID of parameter _isUsedDefaultTemplate</summary>
		public static uint IsUsedDefaultTemplate_PropertyID
		{
			get { return (uint)66106; }
		}
		#endregion //Constant Accessors

		/// <summary>
		/// Resets the record. Scalars go through their setters, so validation and events apply, and
		/// every array gets a fresh empty instance. The method is virtual and is called from the
		/// constructor, so an override runs before a derived constructor body.
		/// </summary>
		public virtual void SetDefaultValues ()
		{
			ConfigurationID = 0;
			NextAnnotationID = 0;
			FlowCanvasExtentWidth = (decimal)0M;
			FlowCanvasExtentHeight = (decimal)0M;
			IsUsedDefaultTemplate = true;
			// The count is zeroed and the array is built from it, so each loop below runs zero
			// times. If a count were nonzero, each slot would get a new object, and the
			// annotations would get IDs 0, 1, 2 in order of position.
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
			// The position arrays get plain new CFVPosition instances with no ID assigned, unlike
			// the annotation arrays above.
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
			// The lock arrays follow the position pattern, using CFVLock.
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
			// Last of the resets, matching the order of the fields and of the payload sections.
			this._CustomLinesCount = (uint)0;
			this.CustomLines = new CFVLine[(int)this._CustomLinesCount];
			for (int i = 0; i < this._CustomLines.Length; i++) {
				this.CustomLines [i] = new CFVLine ();
			}
		}

		/// <summary>
		/// Deep copy from fvdata. Scalars go through this object's validating setters, so a source
		/// value rejected here is skipped and the old value stays. Each array is rebuilt at the
		/// source's length from element copy constructors, so the two objects share no array. A
		/// null source array throws on .Length, leaving the sections before it already copied.
		/// </summary>
		public void SetValues (CFVData fvdata)
		{
			ConfigurationID = fvdata.ConfigurationID;
			NextAnnotationID = fvdata.NextAnnotationID;
			FlowCanvasExtentWidth = fvdata.FlowCanvasExtentWidth;
			FlowCanvasExtentHeight = fvdata.FlowCanvasExtentHeight;
			IsUsedDefaultTemplate = fvdata.IsUsedDefaultTemplate;
			// Assigning through the property also resets _CanvasAnnotationsCount to the source
			// length, so the count follows the copied array, not the source's count field.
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
			// The lock arrays are copied with CFVLock's copy constructor, following the same
			// pattern.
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
			// SetNewerValues runs last, after every section above has been copied.
			SetNewerValues (fvdata);
		}

		/// <summary>
		/// Short-circuits in order. Anything that is not a CFVData, null included, fails the type
		/// test. The scalars then compare directly, and decimals compare by value, so 1.0 equals
		/// 1.00. Each array goes to its own comparison helper in payload order, and NewerEquals
		/// runs last. The count fields are not compared on their own.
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
				&& this.CustomLinesEquals(((CFVData)other)._CustomLines)
				&& NewerEquals((CFVData)other);
		}

		/// <summary>
		/// Hashes only ConfigurationID. Objects equal under Equals share a ConfigurationID and
		/// therefore a hash, while any records with the same ID fall into the same bucket.
		/// </summary>
		public override int GetHashCode ()
		{
			return _FVData.ConfigurationID.GetHashCode ();
		}

		/// <summary>
		/// Checks only the five scalars against their validators; the arrays and their elements are
		/// not inspected.
		/// </summary>
		public virtual bool IsValid ()
		{
			return IsValidConfigurationID (_FVData.ConfigurationID)
				&& IsValidNextAnnotationID (_FVData.NextAnnotationID)
				&& IsValidFlowCanvasExtentWidth (_FVData.FlowCanvasExtentWidth)
				&& IsValidFlowCanvasExtentHeight (_FVData.FlowCanvasExtentHeight)
				&& IsValidIsUsedDefaultTemplate (_FVData.IsUsedDefaultTemplate);
		}

		/// <summary>
		/// Works in two passes. First, each child serializes into its own payload and its
		/// PayloadLength is added to dataLength. Then one buffer of 129 + dataLength bytes receives
		/// the scalars, each count and the child bytes in a fixed order. status is ANDed with each
		/// child's result, so one failing child makes the result false while the others are still
		/// written. Any exception also yields false.
		/// </summary>
		public virtual bool GetPayloadData (out C1Packet.SPayload payload)
		{
			bool status = true;
			// Initialised before the try, so the out parameter is always assigned, even when the
			// body throws.
			C1Packet.InitPayload (out payload, 1121, 9);
			try {
				// Running sum of the child payload lengths. It is a uint, so in the default
				// unchecked context a huge total would wrap instead of throwing.
				uint dataLength = 0;
				// The child payloads are kept in arrays parallel to the source arrays, so the
				// second pass copies them without serializing again.
				C1Packet.SPayload[] canvasannotations = new C1Packet.SPayload[_CanvasAnnotations.Length];
				for (int i = 0; i < _CanvasAnnotations.Length; i++) {
					status &= _CanvasAnnotations [i].GetPayloadData (out canvasannotations [i]);
					dataLength += canvasannotations [i].Header.PayloadLength;
				}
				C1Packet.SPayload[] channelannotations = new C1Packet.SPayload[_ChannelAnnotations.Length];
				for (int i = 0; i < _ChannelAnnotations.Length; i++) {
					status &= _ChannelAnnotations [i].GetPayloadData (out channelannotations [i]);
					dataLength += channelannotations [i].Header.PayloadLength;
				}
				C1Packet.SPayload[] gatinggroupannotations = new C1Packet.SPayload[_GatingGroupAnnotations.Length];
				for (int i = 0; i < _GatingGroupAnnotations.Length; i++) {
					status &= _GatingGroupAnnotations [i].GetPayloadData (out gatinggroupannotations [i]);
					dataLength += gatinggroupannotations [i].Header.PayloadLength;
				}
				C1Packet.SPayload[] groupannotations = new C1Packet.SPayload[_GroupAnnotations.Length];
				for (int i = 0; i < _GroupAnnotations.Length; i++) {
					status &= _GroupAnnotations [i].GetPayloadData (out groupannotations [i]);
					dataLength += groupannotations [i].Header.PayloadLength;
				}
				// The position children are serialized the same way, and their lengths go into the
				// same total.
				C1Packet.SPayload[] annotationdetailpositions = new C1Packet.SPayload[_AnnotationDetailPositions.Length];
				for (int i = 0; i < _AnnotationDetailPositions.Length; i++) {
					status &= _AnnotationDetailPositions [i].GetPayloadData (out annotationdetailpositions [i]);
					dataLength += annotationdetailpositions [i].Header.PayloadLength;
				}
				C1Packet.SPayload[] canvasannotationpositions = new C1Packet.SPayload[_CanvasAnnotationPositions.Length];
				for (int i = 0; i < _CanvasAnnotationPositions.Length; i++) {
					status &= _CanvasAnnotationPositions [i].GetPayloadData (out canvasannotationpositions [i]);
					dataLength += canvasannotationpositions [i].Header.PayloadLength;
				}
				C1Packet.SPayload[] flowpositioninouts = new C1Packet.SPayload[_FlowPositionInOuts.Length];
				for (int i = 0; i < _FlowPositionInOuts.Length; i++) {
					status &= _FlowPositionInOuts [i].GetPayloadData (out flowpositioninouts [i]);
					dataLength += flowpositioninouts [i].Header.PayloadLength;
				}
				C1Packet.SPayload[] flowpositioninputgroups = new C1Packet.SPayload[_FlowPositionInputGroups.Length];
				for (int i = 0; i < _FlowPositionInputGroups.Length; i++) {
					status &= _FlowPositionInputGroups [i].GetPayloadData (out flowpositioninputgroups [i]);
					dataLength += flowpositioninputgroups [i].Header.PayloadLength;
				}
				C1Packet.SPayload[] flowpositioninputs = new C1Packet.SPayload[_FlowPositionInputs.Length];
				for (int i = 0; i < _FlowPositionInputs.Length; i++) {
					status &= _FlowPositionInputs [i].GetPayloadData (out flowpositioninputs [i]);
					dataLength += flowpositioninputs [i].Header.PayloadLength;
				}
				C1Packet.SPayload[] flowpositionoutputs = new C1Packet.SPayload[_FlowPositionOutputs.Length];
				for (int i = 0; i < _FlowPositionOutputs.Length; i++) {
					status &= _FlowPositionOutputs [i].GetPayloadData (out flowpositionoutputs [i]);
					dataLength += flowpositionoutputs [i].Header.PayloadLength;
				}
				C1Packet.SPayload[] flowpositionoutputgroups = new C1Packet.SPayload[_FlowPositionOutputGroups.Length];
				for (int i = 0; i < _FlowPositionOutputGroups.Length; i++) {
					status &= _FlowPositionOutputGroups [i].GetPayloadData (out flowpositionoutputgroups [i]);
					dataLength += flowpositionoutputgroups [i].Header.PayloadLength;
				}
				C1Packet.SPayload[] flowpositiongatinggroups = new C1Packet.SPayload[_FlowPositionGatingGroups.Length];
				for (int i = 0; i < _FlowPositionGatingGroups.Length; i++) {
					status &= _FlowPositionGatingGroups [i].GetPayloadData (out flowpositiongatinggroups [i]);
					dataLength += flowpositiongatinggroups [i].Header.PayloadLength;
				}
				C1Packet.SPayload[] flowpositioninoutgroups = new C1Packet.SPayload[_FlowPositionInOutGroups.Length];
				for (int i = 0; i < _FlowPositionInOutGroups.Length; i++) {
					status &= _FlowPositionInOutGroups [i].GetPayloadData (out flowpositioninoutgroups [i]);
					dataLength += flowpositioninoutgroups [i].Header.PayloadLength;
				}
				C1Packet.SPayload[] flowunavailablepositioninputs = new C1Packet.SPayload[_FlowUnavailablePositionInputs.Length];
				for (int i = 0; i < _FlowUnavailablePositionInputs.Length; i++) {
					status &= _FlowUnavailablePositionInputs [i].GetPayloadData (out flowunavailablepositioninputs [i]);
					dataLength += flowunavailablepositioninputs [i].Header.PayloadLength;
				}
				C1Packet.SPayload[] flowunavailablepositionoutputs = new C1Packet.SPayload[_FlowUnavailablePositionOutputs.Length];
				for (int i = 0; i < _FlowUnavailablePositionOutputs.Length; i++) {
					status &= _FlowUnavailablePositionOutputs [i].GetPayloadData (out flowunavailablepositionoutputs [i]);
					dataLength += flowunavailablepositionoutputs [i].Header.PayloadLength;
				}
				// The lock children are serialized the same way, and their lengths go into the
				// same total.
				C1Packet.SPayload[] gatinggrouplocks = new C1Packet.SPayload[_GatingGroupLocks.Length];
				for (int i = 0; i < _GatingGroupLocks.Length; i++) {
					status &= _GatingGroupLocks [i].GetPayloadData (out gatinggrouplocks [i]);
					dataLength += gatinggrouplocks [i].Header.PayloadLength;
				}
				C1Packet.SPayload[] routablelocks = new C1Packet.SPayload[_RoutableLocks.Length];
				for (int i = 0; i < _RoutableLocks.Length; i++) {
					status &= _RoutableLocks [i].GetPayloadData (out routablelocks [i]);
					dataLength += routablelocks [i].Header.PayloadLength;
				}
				C1Packet.SPayload[] flowpositionofinvisibleinoutgroups = new C1Packet.SPayload[_FlowPositionOfInvisibleInOutGroups.Length];
				for (int i = 0; i < _FlowPositionOfInvisibleInOutGroups.Length; i++) {
					status &= _FlowPositionOfInvisibleInOutGroups [i].GetPayloadData (out flowpositionofinvisibleinoutgroups [i]);
					dataLength += flowpositionofinvisibleinoutgroups [i].Header.PayloadLength;
				}
				C1Packet.SPayload[] flowpositionofinvisibleinputgroups = new C1Packet.SPayload[_FlowPositionOfInvisibleInputGroups.Length];
				for (int i = 0; i < _FlowPositionOfInvisibleInputGroups.Length; i++) {
					status &= _FlowPositionOfInvisibleInputGroups [i].GetPayloadData (out flowpositionofinvisibleinputgroups [i]);
					dataLength += flowpositionofinvisibleinputgroups [i].Header.PayloadLength;
				}
				C1Packet.SPayload[] flowpositionofinvisibleoutputgroups = new C1Packet.SPayload[_FlowPositionOfInvisibleOutputGroups.Length];
				for (int i = 0; i < _FlowPositionOfInvisibleOutputGroups.Length; i++) {
					status &= _FlowPositionOfInvisibleOutputGroups [i].GetPayloadData (out flowpositionofinvisibleoutputgroups [i]);
					dataLength += flowpositionofinvisibleoutputgroups [i].Header.PayloadLength;
				}
				C1Packet.SPayload[] flowpositionofmixerblocks = new C1Packet.SPayload[_FlowPositionOfMixerBlocks.Length];
				for (int i = 0; i < _FlowPositionOfMixerBlocks.Length; i++) {
					status &= _FlowPositionOfMixerBlocks [i].GetPayloadData (out flowpositionofmixerblocks [i]);
					dataLength += flowpositionofmixerblocks [i].Header.PayloadLength;
				}
				C1Packet.SPayload[] customlines = new C1Packet.SPayload[_CustomLines.Length];
				for (int i = 0; i < _CustomLines.Length; i++) {
					status &= _CustomLines [i].GetPayloadData (out customlines [i]);
					dataLength += customlines [i].Header.PayloadLength;
				}
				// The write cursor. Every write below advances it by a fixed field size or by a
				// child's PayloadLength.
				uint offset = (uint)0;
				// The fixed part is 129 bytes: 4 ConfigurationID + 4 NextAnnotationID + 16 width +
				// 16 height + 1 bool = 41, plus 22 count fields × 4 = 88. With one 20-byte canvas
				// annotation and every other section empty, the buffer is 149 bytes.
				uint payloadlength = (uint)129 + dataLength;
				// A new byte array starts zeroed, so any byte of a slot that is not written stays
				// 0.
				payload.Payload = new byte[payloadlength];
				// BitConverter uses the running machine's byte order, which is little-endian on
				// common hardware. ConfigurationID fills bytes 0 to 3.
				BitConverter.GetBytes (_FVData.ConfigurationID).CopyTo (payload.Payload, (int)offset);
				offset += (uint)4;
				BitConverter.GetBytes (_FVData.NextAnnotationID).CopyTo (payload.Payload, (int)offset);
				offset += (uint)4;
				// The decimal is narrowed to a 4-byte Single and written at offset 8. The offset
				// then moves 16, so bytes 12 to 23 stay zero and the height starts at 24.
				BitConverter.GetBytes ((Single)_FVData.FlowCanvasExtentWidth).CopyTo (payload.Payload, (int)offset);
				offset += (uint)16;
				// The height is written to bytes 24 to 27, and its slot runs to byte 39.
				BitConverter.GetBytes ((Single)_FVData.FlowCanvasExtentHeight).CopyTo (payload.Payload, (int)offset);
				offset += (uint)16;
				// The bool becomes one byte, 1 for true and 0 for false, at offset 40, so the
				// first count starts at 41.
				BitConverter.GetBytes (_FVData.IsUsedDefaultTemplate).CopyTo (payload.Payload, (int)offset);
				offset += 1;
				// Each section is its count followed by its entries. The count written is the
				// stored field, while the entries come from the array, and the two match as long
				// as the count invariant holds. With one 20-byte canvas annotation, the count is
				// at 41, the entry fills 45 to 64, and the next count starts at 65.
				BitConverter.GetBytes (_CanvasAnnotationsCount).CopyTo (payload.Payload, (int)offset);
				offset += (uint)4;
				for (int i = 0; i < canvasannotations.Length; i++) {
					// offset advances by the same PayloadLength that was summed in the first pass,
					// so after the last section offset equals 129 + dataLength.
					C1Packet.PayloadToByteArray (canvasannotations [i]).CopyTo (payload.Payload, (int)offset);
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
				// The CustomLines count is the last fixed-size field; with all sections empty it
				// ends exactly at byte 128.
				BitConverter.GetBytes (_CustomLinesCount).CopyTo (payload.Payload, (int)offset);
				offset += (uint)4;
				for (int i = 0; i < customlines.Length; i++) {
					C1Packet.PayloadToByteArray (customlines [i]).CopyTo (payload.Payload, (int)offset);
					offset += customlines [i].Header.PayloadLength;
				}
				// The array AppendNewerPayload returns replaces the buffer. CalculatePayloadLength
				// runs after it, on that final buffer.
				payload.Payload = AppendNewerPayload (payload.Payload);
				C1Packet.CalculatePayloadLength (ref payload);
			} catch {
				status = false;
			}
			return status;
		}



		/// <summary>
		/// Reads the attributes on rootNode first, then its child elements, then ReadNewerXml.
		/// Because every attribute is handled before any element, each count attribute is in place
		/// before its section sizes the array. isCopy and sendNotifications are passed down to
		/// every child's FromXml.
		/// </summary>
		public virtual bool FromXml (XElement rootNode, string name = "", bool isCopy = false, bool sendNotifications = true)
		{
			// A child that fails returns early, so reaching the end means status is still true
			// until ReadNewerXml's result is ANDed in.
			bool status = true;
			// Shared between the root's XmlArrayIndex attribute and every child's; reading the
			// children overwrites it.
			uint index = 0;
			// Cleared on every call, including one that later fails, so entries left from a
			// previous read never mix with this one.
			_UnknownAttributes.Clear ();
			_UnknownNodes.Clear ();
			// Only false changes the flag; true leaves it as it is.
			if (sendNotifications == false) {
				_SendNotification = false;
			}
			try {
			// Attribute order does not matter among these cases, because every element section is
			// handled after this loop.
			foreach (XAttribute attribute in rootNode.Attributes()) {
				switch (attribute.Name.LocalName) {
				case "ConfigurationID":
					// A malformed number throws out to the caller.
					ConfigurationID = Convert.ToUInt32 (attribute.Value);
					break;
				case "NextAnnotationID":
					// Like ConfigurationID, this goes through the validating setter, so a parsed
					// value the validator refuses is silently left out.
					NextAnnotationID = Convert.ToUInt32 (attribute.Value);
					break;
				case "FlowCanvasExtentWidth":
					// The en-US culture fixes '.' as the decimal separator, so "1234.5" parses the
					// same on any machine locale. The setter then clamps, so "2000000" is stored
					// as 1000000.
					FlowCanvasExtentWidth = Convert.ToDecimal (attribute.Value, new System.Globalization.CultureInfo ("en-US"));
					break;
				case "FlowCanvasExtentHeight":
					FlowCanvasExtentHeight = Convert.ToDecimal (attribute.Value, new System.Globalization.CultureInfo ("en-US"));
					break;
				case "IsUsedDefaultTemplate":
					// Convert.ToBoolean accepts "True" or "False" in any letter case; any other
					// text throws.
					IsUsedDefaultTemplate = Convert.ToBoolean (attribute.Value);
					break;
				// The count attributes write the fields directly, bypassing the array setters, so
				// a count can differ from its array's Length until the matching element section
				// resizes the array. A count with no matching element section changes the count
				// and leaves the array as it was.
				case "_CanvasAnnotationsCount":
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
				// The root's own array position is read here, but the child loops below reuse the
				// same variable.
				case "XmlArrayIndex":
					index = Convert.ToUInt32 (attribute.Value);
					break;
				// Unrecognised attributes are kept, not rejected.
				default:
					_UnknownAttributes.Add (attribute);
					break;
				}
			}
			// Elements() yields only elements, so this cast cannot fail.
			foreach (XNode node in rootNode.Elements()) {
				XElement element = (XElement)node;
				string nodeName = element.Name.LocalName;
				switch (nodeName) {
				// The plain container name and the type-suffixed one are accepted and handled the
				// same way.
				case "CanvasAnnotations":
				case "CanvasAnnotations_FVAnnotation":
					// The array is replaced only when its length differs from the count. When they
					// already match, the existing elements are kept and updated in place, so an
					// entry missing from the XML keeps its earlier data. For example, a count
					// attribute of 3 on an empty array creates a new 3-slot array, provided the
					// container has at least 3 child nodes.
					if (this.CanvasAnnotations.Length != this._CanvasAnnotationsCount) {
						// CheckedCount refuses a count larger than the number of child nodes; a
						// count of 5 with 3 children throws, and that exception reaches the
						// caller.
						this.CanvasAnnotations = new CFVAnnotation[CheckedCount (this._CanvasAnnotationsCount, element)];
					}
					foreach (XNode childNode in element.Elements()) {
						// Only the container's child elements are read; a comment or text node inside
						// it is skipped.
						XElement childElement = (XElement)childNode;
						nodeName = childElement.Name.LocalName;
						// Children may use either name; any other child element goes to
						// _UnknownNodes.
						if (nodeName == "CanvasAnnotations" || nodeName == "CanvasAnnotations_FVAnnotation") {
							// XmlArrayIndex places each child, so children can appear in any
							// order, and a repeated index reads the second child into the same
							// object. A missing attribute makes FirstOrDefault return null and
							// .Value throw. An index at or beyond the array length throws
							// IndexOutOfRangeException. The catch below rethrows both.
							index = Convert.ToUInt32 (childElement.Attributes ("XmlArrayIndex").FirstOrDefault ().Value);
							// A slot gets a new object only when it is empty. After a resize every
							// slot starts null; without one, the existing object is reused.
							if (this.CanvasAnnotations [index] == null) {
								this.CanvasAnnotations [index] = new CFVAnnotation ();
							}
							// The child gets an empty name and the caller's isCopy and
							// sendNotifications values.
							status = this.CanvasAnnotations [index].FromXml (childElement, "", isCopy, sendNotifications);
							// A child reporting failure stops the whole read at once. Sections
							// already read stay applied, the notification flag is set back to
							// true, and no FVData event is raised.
							if (!status) {
								_SendNotification = true;
								return status;
							}
						} else {
							_UnknownNodes.Add (childElement);
						}
					}
					break;
				// Channel annotations follow the same resize, index and early-return rules as the
				// canvas annotation section above.
				case "ChannelAnnotations":
				case "ChannelAnnotations_FVAnnotation":
					if (this.ChannelAnnotations.Length != this._ChannelAnnotationsCount) {
						this.ChannelAnnotations = new CFVAnnotation[CheckedCount (this._ChannelAnnotationsCount, element)];
					}
					foreach (XNode childNode in element.Elements()) {
						XElement childElement = (XElement)childNode;
						nodeName = childElement.Name.LocalName;
						if (nodeName == "ChannelAnnotations" || nodeName == "ChannelAnnotations_FVAnnotation") {
							index = Convert.ToUInt32 (childElement.Attributes ("XmlArrayIndex").FirstOrDefault ().Value);
							if (this.ChannelAnnotations [index] == null) {
								this.ChannelAnnotations [index] = new CFVAnnotation ();
							}
							status = this.ChannelAnnotations [index].FromXml (childElement, "", isCopy, sendNotifications);
							if (!status) {
								_SendNotification = true;
								return status;
							}
						} else {
							_UnknownNodes.Add (childElement);
						}
					}
					break;
				case "GatingGroupAnnotations":
				case "GatingGroupAnnotations_FVAnnotation":
					if (this.GatingGroupAnnotations.Length != this._GatingGroupAnnotationsCount) {
						this.GatingGroupAnnotations = new CFVAnnotation[CheckedCount (this._GatingGroupAnnotationsCount, element)];
					}
					foreach (XNode childNode in element.Elements()) {
						XElement childElement = (XElement)childNode;
						nodeName = childElement.Name.LocalName;
						if (nodeName == "GatingGroupAnnotations" || nodeName == "GatingGroupAnnotations_FVAnnotation") {
							index = Convert.ToUInt32 (childElement.Attributes ("XmlArrayIndex").FirstOrDefault ().Value);
							if (this.GatingGroupAnnotations [index] == null) {
								this.GatingGroupAnnotations [index] = new CFVAnnotation ();
							}
							status = this.GatingGroupAnnotations [index].FromXml (childElement, "", isCopy, sendNotifications);
							if (!status) {
								_SendNotification = true;
								return status;
							}
						} else {
							_UnknownNodes.Add (childElement);
						}
					}
					break;
				case "GroupAnnotations":
				case "GroupAnnotations_FVAnnotation":
					if (this.GroupAnnotations.Length != this._GroupAnnotationsCount) {
						this.GroupAnnotations = new CFVAnnotation[CheckedCount (this._GroupAnnotationsCount, element)];
					}
					foreach (XNode childNode in element.Elements()) {
						XElement childElement = (XElement)childNode;
						nodeName = childElement.Name.LocalName;
						if (nodeName == "GroupAnnotations" || nodeName == "GroupAnnotations_FVAnnotation") {
							index = Convert.ToUInt32 (childElement.Attributes ("XmlArrayIndex").FirstOrDefault ().Value);
							if (this.GroupAnnotations [index] == null) {
								this.GroupAnnotations [index] = new CFVAnnotation ();
							}
							status = this.GroupAnnotations [index].FromXml (childElement, "", isCopy, sendNotifications);
							if (!status) {
								_SendNotification = true;
								return status;
							}
						} else {
							_UnknownNodes.Add (childElement);
						}
					}
					break;
				// The position sections hold CFVPosition children and accept the _FVPosition
				// suffix; otherwise they run the same resize, index and failure steps.
				case "AnnotationDetailPositions":
				case "AnnotationDetailPositions_FVPosition":
					if (this.AnnotationDetailPositions.Length != this._AnnotationDetailPositionsCount) {
						this.AnnotationDetailPositions = new CFVPosition[CheckedCount (this._AnnotationDetailPositionsCount, element)];
					}
					foreach (XNode childNode in element.Elements()) {
						XElement childElement = (XElement)childNode;
						nodeName = childElement.Name.LocalName;
						if (nodeName == "AnnotationDetailPositions" || nodeName == "AnnotationDetailPositions_FVPosition") {
							index = Convert.ToUInt32 (childElement.Attributes ("XmlArrayIndex").FirstOrDefault ().Value);
							if (this.AnnotationDetailPositions [index] == null) {
								this.AnnotationDetailPositions [index] = new CFVPosition ();
							}
							status = this.AnnotationDetailPositions [index].FromXml (childElement, "", isCopy, sendNotifications);
							if (!status) {
								_SendNotification = true;
								return status;
							}
						} else {
							_UnknownNodes.Add (childElement);
						}
					}
					break;
				case "CanvasAnnotationPositions":
				case "CanvasAnnotationPositions_FVPosition":
					if (this.CanvasAnnotationPositions.Length != this._CanvasAnnotationPositionsCount) {
						this.CanvasAnnotationPositions = new CFVPosition[CheckedCount (this._CanvasAnnotationPositionsCount, element)];
					}
					foreach (XNode childNode in element.Elements()) {
						XElement childElement = (XElement)childNode;
						nodeName = childElement.Name.LocalName;
						if (nodeName == "CanvasAnnotationPositions" || nodeName == "CanvasAnnotationPositions_FVPosition") {
							index = Convert.ToUInt32 (childElement.Attributes ("XmlArrayIndex").FirstOrDefault ().Value);
							if (this.CanvasAnnotationPositions [index] == null) {
								this.CanvasAnnotationPositions [index] = new CFVPosition ();
							}
							status = this.CanvasAnnotationPositions [index].FromXml (childElement, "", isCopy, sendNotifications);
							if (!status) {
								_SendNotification = true;
								return status;
							}
						} else {
							_UnknownNodes.Add (childElement);
						}
					}
					break;
				case "FlowPositionInOuts":
				case "FlowPositionInOuts_FVPosition":
					if (this.FlowPositionInOuts.Length != this._FlowPositionInOutsCount) {
						this.FlowPositionInOuts = new CFVPosition[CheckedCount (this._FlowPositionInOutsCount, element)];
					}
					foreach (XNode childNode in element.Elements()) {
						XElement childElement = (XElement)childNode;
						nodeName = childElement.Name.LocalName;
						if (nodeName == "FlowPositionInOuts" || nodeName == "FlowPositionInOuts_FVPosition") {
							index = Convert.ToUInt32 (childElement.Attributes ("XmlArrayIndex").FirstOrDefault ().Value);
							if (this.FlowPositionInOuts [index] == null) {
								this.FlowPositionInOuts [index] = new CFVPosition ();
							}
							status = this.FlowPositionInOuts [index].FromXml (childElement, "", isCopy, sendNotifications);
							if (!status) {
								_SendNotification = true;
								return status;
							}
						} else {
							_UnknownNodes.Add (childElement);
						}
					}
					break;
				case "FlowPositionInputGroups":
				case "FlowPositionInputGroups_FVPosition":
					if (this.FlowPositionInputGroups.Length != this._FlowPositionInputGroupsCount) {
						this.FlowPositionInputGroups = new CFVPosition[CheckedCount (this._FlowPositionInputGroupsCount, element)];
					}
					foreach (XNode childNode in element.Elements()) {
						XElement childElement = (XElement)childNode;
						nodeName = childElement.Name.LocalName;
						if (nodeName == "FlowPositionInputGroups" || nodeName == "FlowPositionInputGroups_FVPosition") {
							index = Convert.ToUInt32 (childElement.Attributes ("XmlArrayIndex").FirstOrDefault ().Value);
							if (this.FlowPositionInputGroups [index] == null) {
								this.FlowPositionInputGroups [index] = new CFVPosition ();
							}
							status = this.FlowPositionInputGroups [index].FromXml (childElement, "", isCopy, sendNotifications);
							if (!status) {
								_SendNotification = true;
								return status;
							}
						} else {
							_UnknownNodes.Add (childElement);
						}
					}
					break;
				case "FlowPositionInputs":
				case "FlowPositionInputs_FVPosition":
					if (this.FlowPositionInputs.Length != this._FlowPositionInputsCount) {
						this.FlowPositionInputs = new CFVPosition[CheckedCount (this._FlowPositionInputsCount, element)];
					}
					foreach (XNode childNode in element.Elements()) {
						XElement childElement = (XElement)childNode;
						nodeName = childElement.Name.LocalName;
						if (nodeName == "FlowPositionInputs" || nodeName == "FlowPositionInputs_FVPosition") {
							index = Convert.ToUInt32 (childElement.Attributes ("XmlArrayIndex").FirstOrDefault ().Value);
							if (this.FlowPositionInputs [index] == null) {
								this.FlowPositionInputs [index] = new CFVPosition ();
							}
							status = this.FlowPositionInputs [index].FromXml (childElement, "", isCopy, sendNotifications);
							if (!status) {
								_SendNotification = true;
								return status;
							}
						} else {
							_UnknownNodes.Add (childElement);
						}
					}
					break;
				case "FlowPositionOutputs":
				case "FlowPositionOutputs_FVPosition":
					if (this.FlowPositionOutputs.Length != this._FlowPositionOutputsCount) {
						this.FlowPositionOutputs = new CFVPosition[CheckedCount (this._FlowPositionOutputsCount, element)];
					}
					foreach (XNode childNode in element.Elements()) {
						XElement childElement = (XElement)childNode;
						nodeName = childElement.Name.LocalName;
						if (nodeName == "FlowPositionOutputs" || nodeName == "FlowPositionOutputs_FVPosition") {
							index = Convert.ToUInt32 (childElement.Attributes ("XmlArrayIndex").FirstOrDefault ().Value);
							if (this.FlowPositionOutputs [index] == null) {
								this.FlowPositionOutputs [index] = new CFVPosition ();
							}
							status = this.FlowPositionOutputs [index].FromXml (childElement, "", isCopy, sendNotifications);
							if (!status) {
								_SendNotification = true;
								return status;
							}
						} else {
							_UnknownNodes.Add (childElement);
						}
					}
					break;
				case "FlowPositionOutputGroups":
				case "FlowPositionOutputGroups_FVPosition":
					if (this.FlowPositionOutputGroups.Length != this._FlowPositionOutputGroupsCount) {
						this.FlowPositionOutputGroups = new CFVPosition[CheckedCount (this._FlowPositionOutputGroupsCount, element)];
					}
					foreach (XNode childNode in element.Elements()) {
						XElement childElement = (XElement)childNode;
						nodeName = childElement.Name.LocalName;
						if (nodeName == "FlowPositionOutputGroups" || nodeName == "FlowPositionOutputGroups_FVPosition") {
							index = Convert.ToUInt32 (childElement.Attributes ("XmlArrayIndex").FirstOrDefault ().Value);
							if (this.FlowPositionOutputGroups [index] == null) {
								this.FlowPositionOutputGroups [index] = new CFVPosition ();
							}
							status = this.FlowPositionOutputGroups [index].FromXml (childElement, "", isCopy, sendNotifications);
							if (!status) {
								_SendNotification = true;
								return status;
							}
						} else {
							_UnknownNodes.Add (childElement);
						}
					}
					break;
				case "FlowPositionGatingGroups":
				case "FlowPositionGatingGroups_FVPosition":
					if (this.FlowPositionGatingGroups.Length != this._FlowPositionGatingGroupsCount) {
						this.FlowPositionGatingGroups = new CFVPosition[CheckedCount (this._FlowPositionGatingGroupsCount, element)];
					}
					foreach (XNode childNode in element.Elements()) {
						XElement childElement = (XElement)childNode;
						nodeName = childElement.Name.LocalName;
						if (nodeName == "FlowPositionGatingGroups" || nodeName == "FlowPositionGatingGroups_FVPosition") {
							index = Convert.ToUInt32 (childElement.Attributes ("XmlArrayIndex").FirstOrDefault ().Value);
							if (this.FlowPositionGatingGroups [index] == null) {
								this.FlowPositionGatingGroups [index] = new CFVPosition ();
							}
							status = this.FlowPositionGatingGroups [index].FromXml (childElement, "", isCopy, sendNotifications);
							if (!status) {
								_SendNotification = true;
								return status;
							}
						} else {
							_UnknownNodes.Add (childElement);
						}
					}
					break;
				case "FlowPositionInOutGroups":
				case "FlowPositionInOutGroups_FVPosition":
					if (this.FlowPositionInOutGroups.Length != this._FlowPositionInOutGroupsCount) {
						this.FlowPositionInOutGroups = new CFVPosition[CheckedCount (this._FlowPositionInOutGroupsCount, element)];
					}
					foreach (XNode childNode in element.Elements()) {
						XElement childElement = (XElement)childNode;
						nodeName = childElement.Name.LocalName;
						if (nodeName == "FlowPositionInOutGroups" || nodeName == "FlowPositionInOutGroups_FVPosition") {
							index = Convert.ToUInt32 (childElement.Attributes ("XmlArrayIndex").FirstOrDefault ().Value);
							if (this.FlowPositionInOutGroups [index] == null) {
								this.FlowPositionInOutGroups [index] = new CFVPosition ();
							}
							status = this.FlowPositionInOutGroups [index].FromXml (childElement, "", isCopy, sendNotifications);
							if (!status) {
								_SendNotification = true;
								return status;
							}
						} else {
							_UnknownNodes.Add (childElement);
						}
					}
					break;
				case "FlowUnavailablePositionInputs":
				case "FlowUnavailablePositionInputs_FVPosition":
					if (this.FlowUnavailablePositionInputs.Length != this._FlowUnavailablePositionInputsCount) {
						this.FlowUnavailablePositionInputs = new CFVPosition[CheckedCount (this._FlowUnavailablePositionInputsCount, element)];
					}
					foreach (XNode childNode in element.Elements()) {
						XElement childElement = (XElement)childNode;
						nodeName = childElement.Name.LocalName;
						if (nodeName == "FlowUnavailablePositionInputs" || nodeName == "FlowUnavailablePositionInputs_FVPosition") {
							index = Convert.ToUInt32 (childElement.Attributes ("XmlArrayIndex").FirstOrDefault ().Value);
							if (this.FlowUnavailablePositionInputs [index] == null) {
								this.FlowUnavailablePositionInputs [index] = new CFVPosition ();
							}
							status = this.FlowUnavailablePositionInputs [index].FromXml (childElement, "", isCopy, sendNotifications);
							if (!status) {
								_SendNotification = true;
								return status;
							}
						} else {
							_UnknownNodes.Add (childElement);
						}
					}
					break;
				case "FlowUnavailablePositionOutputs":
				case "FlowUnavailablePositionOutputs_FVPosition":
					if (this.FlowUnavailablePositionOutputs.Length != this._FlowUnavailablePositionOutputsCount) {
						this.FlowUnavailablePositionOutputs = new CFVPosition[CheckedCount (this._FlowUnavailablePositionOutputsCount, element)];
					}
					foreach (XNode childNode in element.Elements()) {
						XElement childElement = (XElement)childNode;
						nodeName = childElement.Name.LocalName;
						if (nodeName == "FlowUnavailablePositionOutputs" || nodeName == "FlowUnavailablePositionOutputs_FVPosition") {
							index = Convert.ToUInt32 (childElement.Attributes ("XmlArrayIndex").FirstOrDefault ().Value);
							if (this.FlowUnavailablePositionOutputs [index] == null) {
								this.FlowUnavailablePositionOutputs [index] = new CFVPosition ();
							}
							status = this.FlowUnavailablePositionOutputs [index].FromXml (childElement, "", isCopy, sendNotifications);
							if (!status) {
								_SendNotification = true;
								return status;
							}
						} else {
							_UnknownNodes.Add (childElement);
						}
					}
					break;
				// The lock sections hold CFVLock children and accept the _FVLock suffix; the flow
				// is otherwise unchanged.
				case "GatingGroupLocks":
				case "GatingGroupLocks_FVLock":
					if (this.GatingGroupLocks.Length != this._GatingGroupLocksCount) {
						this.GatingGroupLocks = new CFVLock[CheckedCount (this._GatingGroupLocksCount, element)];
					}
					foreach (XNode childNode in element.Elements()) {
						XElement childElement = (XElement)childNode;
						nodeName = childElement.Name.LocalName;
						if (nodeName == "GatingGroupLocks" || nodeName == "GatingGroupLocks_FVLock") {
							index = Convert.ToUInt32 (childElement.Attributes ("XmlArrayIndex").FirstOrDefault ().Value);
							if (this.GatingGroupLocks [index] == null) {
								this.GatingGroupLocks [index] = new CFVLock ();
							}
							status = this.GatingGroupLocks [index].FromXml (childElement, "", isCopy, sendNotifications);
							if (!status) {
								_SendNotification = true;
								return status;
							}
						} else {
							_UnknownNodes.Add (childElement);
						}
					}
					break;
				case "RoutableLocks":
				case "RoutableLocks_FVLock":
					if (this.RoutableLocks.Length != this._RoutableLocksCount) {
						this.RoutableLocks = new CFVLock[CheckedCount (this._RoutableLocksCount, element)];
					}
					foreach (XNode childNode in element.Elements()) {
						XElement childElement = (XElement)childNode;
						nodeName = childElement.Name.LocalName;
						if (nodeName == "RoutableLocks" || nodeName == "RoutableLocks_FVLock") {
							index = Convert.ToUInt32 (childElement.Attributes ("XmlArrayIndex").FirstOrDefault ().Value);
							if (this.RoutableLocks [index] == null) {
								this.RoutableLocks [index] = new CFVLock ();
							}
							status = this.RoutableLocks [index].FromXml (childElement, "", isCopy, sendNotifications);
							if (!status) {
								_SendNotification = true;
								return status;
							}
						} else {
							_UnknownNodes.Add (childElement);
						}
					}
					break;
				case "FlowPositionOfInvisibleInOutGroups":
				case "FlowPositionOfInvisibleInOutGroups_FVPosition":
					if (this.FlowPositionOfInvisibleInOutGroups.Length != this._FlowPositionOfInvisibleInOutGroupsCount) {
						this.FlowPositionOfInvisibleInOutGroups = new CFVPosition[CheckedCount (this._FlowPositionOfInvisibleInOutGroupsCount, element)];
					}
					foreach (XNode childNode in element.Elements()) {
						XElement childElement = (XElement)childNode;
						nodeName = childElement.Name.LocalName;
						if (nodeName == "FlowPositionOfInvisibleInOutGroups" || nodeName == "FlowPositionOfInvisibleInOutGroups_FVPosition") {
							index = Convert.ToUInt32 (childElement.Attributes ("XmlArrayIndex").FirstOrDefault ().Value);
							if (this.FlowPositionOfInvisibleInOutGroups [index] == null) {
								this.FlowPositionOfInvisibleInOutGroups [index] = new CFVPosition ();
							}
							status = this.FlowPositionOfInvisibleInOutGroups [index].FromXml (childElement, "", isCopy, sendNotifications);
							if (!status) {
								_SendNotification = true;
								return status;
							}
						} else {
							_UnknownNodes.Add (childElement);
						}
					}
					break;
				case "FlowPositionOfInvisibleInputGroups":
				case "FlowPositionOfInvisibleInputGroups_FVPosition":
					if (this.FlowPositionOfInvisibleInputGroups.Length != this._FlowPositionOfInvisibleInputGroupsCount) {
						this.FlowPositionOfInvisibleInputGroups = new CFVPosition[CheckedCount (this._FlowPositionOfInvisibleInputGroupsCount, element)];
					}
					foreach (XNode childNode in element.Elements()) {
						XElement childElement = (XElement)childNode;
						nodeName = childElement.Name.LocalName;
						if (nodeName == "FlowPositionOfInvisibleInputGroups" || nodeName == "FlowPositionOfInvisibleInputGroups_FVPosition") {
							index = Convert.ToUInt32 (childElement.Attributes ("XmlArrayIndex").FirstOrDefault ().Value);
							if (this.FlowPositionOfInvisibleInputGroups [index] == null) {
								this.FlowPositionOfInvisibleInputGroups [index] = new CFVPosition ();
							}
							status = this.FlowPositionOfInvisibleInputGroups [index].FromXml (childElement, "", isCopy, sendNotifications);
							if (!status) {
								_SendNotification = true;
								return status;
							}
						} else {
							_UnknownNodes.Add (childElement);
						}
					}
					break;
				case "FlowPositionOfInvisibleOutputGroups":
				case "FlowPositionOfInvisibleOutputGroups_FVPosition":
					if (this.FlowPositionOfInvisibleOutputGroups.Length != this._FlowPositionOfInvisibleOutputGroupsCount) {
						this.FlowPositionOfInvisibleOutputGroups = new CFVPosition[CheckedCount (this._FlowPositionOfInvisibleOutputGroupsCount, element)];
					}
					foreach (XNode childNode in element.Elements()) {
						XElement childElement = (XElement)childNode;
						nodeName = childElement.Name.LocalName;
						if (nodeName == "FlowPositionOfInvisibleOutputGroups" || nodeName == "FlowPositionOfInvisibleOutputGroups_FVPosition") {
							index = Convert.ToUInt32 (childElement.Attributes ("XmlArrayIndex").FirstOrDefault ().Value);
							if (this.FlowPositionOfInvisibleOutputGroups [index] == null) {
								this.FlowPositionOfInvisibleOutputGroups [index] = new CFVPosition ();
							}
							status = this.FlowPositionOfInvisibleOutputGroups [index].FromXml (childElement, "", isCopy, sendNotifications);
							if (!status) {
								_SendNotification = true;
								return status;
							}
						} else {
							_UnknownNodes.Add (childElement);
						}
					}
					break;
				case "FlowPositionOfMixerBlocks":
				case "FlowPositionOfMixerBlocks_FVPosition":
					if (this.FlowPositionOfMixerBlocks.Length != this._FlowPositionOfMixerBlocksCount) {
						this.FlowPositionOfMixerBlocks = new CFVPosition[CheckedCount (this._FlowPositionOfMixerBlocksCount, element)];
					}
					foreach (XNode childNode in element.Elements()) {
						XElement childElement = (XElement)childNode;
						nodeName = childElement.Name.LocalName;
						if (nodeName == "FlowPositionOfMixerBlocks" || nodeName == "FlowPositionOfMixerBlocks_FVPosition") {
							index = Convert.ToUInt32 (childElement.Attributes ("XmlArrayIndex").FirstOrDefault ().Value);
							if (this.FlowPositionOfMixerBlocks [index] == null) {
								this.FlowPositionOfMixerBlocks [index] = new CFVPosition ();
							}
							status = this.FlowPositionOfMixerBlocks [index].FromXml (childElement, "", isCopy, sendNotifications);
							if (!status) {
								_SendNotification = true;
								return status;
							}
						} else {
							_UnknownNodes.Add (childElement);
						}
					}
					break;
				// The line section holds CFVLine children and accepts the _FVLine suffix.
				case "CustomLines":
				case "CustomLines_FVLine":
					if (this.CustomLines.Length != this._CustomLinesCount) {
						this.CustomLines = new CFVLine[CheckedCount (this._CustomLinesCount, element)];
					}
					foreach (XNode childNode in element.Elements()) {
						XElement childElement = (XElement)childNode;
						nodeName = childElement.Name.LocalName;
						if (nodeName == "CustomLines" || nodeName == "CustomLines_FVLine") {
							index = Convert.ToUInt32 (childElement.Attributes ("XmlArrayIndex").FirstOrDefault ().Value);
							if (this.CustomLines [index] == null) {
								this.CustomLines [index] = new CFVLine ();
							}
							status = this.CustomLines [index].FromXml (childElement, "", isCopy, sendNotifications);
							if (!status) {
								_SendNotification = true;
								return status;
							}
						} else {
							_UnknownNodes.Add (childElement);
						}
					}
					break;
				// Unknown top-level elements are kept whole in _UnknownNodes.
				default:
					_UnknownNodes.Add (element);
					break;
				}
			}
			// Reached only when every section has succeeded; ReadNewerXml's result is ANDed into
			// status.
			status &= ReadNewerXml ();
			} catch {
				if (sendNotifications == false) {
					_SendNotification = true;
				}
				throw;
			}
			// On normal completion with notifications held back, one FVData event stands in for
			// the individual property events. It is raised even when ReadNewerXml returned false.
			if (sendNotifications == false) {
				_SendNotification = true;
				OnPropertyChanged ("FVData");
			}
			return status;
		}























		/// <summary>
		/// Rejects a count larger than the bytes left after offset. For example, count 10 against a
		/// 12-byte array at offset 4 leaves 8 bytes and throws ArgumentOutOfRangeException, while
		/// count 8 passes and is returned unchanged.
		/// </summary>
		private static uint CheckedCount (uint count, byte[] data, uint offset)
		{
			if (count > (uint)data.Length - offset) {
				throw new ArgumentOutOfRangeException ("count");
			}
			return count;
		}

		/// <summary>
		/// Compares the count with every child node of element, counting non-element nodes too.
		/// Three child elements plus one comment give 4, so a count of 4 passes even though only
		/// three entries can be read, and the unread slot stays null.
		/// </summary>
		private static uint CheckedCount (uint count, XElement element)
		{
			if (count > (uint)element.Nodes ().Count ()) {
				throw new ArgumentOutOfRangeException ("count");
			}
			return count;
		}


















		





		/// <summary>
		/// Virtual, so a derived class can replace the event's add and remove handling.
		/// </summary>
		public virtual event PropertyChangedEventHandler PropertyChanged;
		/// <summary>
		/// Raises PropertyChanged with the given name only when a handler is attached and
		/// _SendNotification is true. While FromXml holds notifications back, calls here are
		/// dropped, not queued.
		/// </summary>
		protected virtual void OnPropertyChanged(string name)
		{
			if (PropertyChanged != null && _SendNotification == true) {
				PropertyChanged(this, new PropertyChangedEventArgs(name));
			}
		}
	}
}
