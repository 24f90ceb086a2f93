/*
 * Holds one graphic-EQ settings record: an enable byte, ten decimal band gains, an ID and a label,
 * all kept in a private value struct that every property reads and writes. Each setter clamps its
 * input to the field's range, runs the matching IsValid check, and only then stores the value and
 * raises PropertyChanged. SetDefaultValues, SetValues and SetEPACommandPayload all assign through
 * these properties, so they get the same clamping and notifications. GetEPAConfigString and
 * GetEPAMacroString render values as comma-separated sub-block 6 text. GetEPACommandPayload and
 * SetEPACommandPayload write and read a fixed-order payload through C1Packet, so both must list
 * fields in the same order.
 */
using System;
using System.Globalization;
using System.ComponentModel;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Xml.Linq;

namespace ZenteZo
{
	public partial class CTIMP017SpeakerGRAPHICEQ : INotifyPropertyChanged
	{
		#region Structs
		
		/// <summary>
		/// Field order here sets the record's layout, with sequential packing and no padding. The
		/// class keeps a single instance of this struct in a field, and the properties assign to
		/// its members in place. The stored copy is therefore what changes; a copy of the struct
		/// taken elsewhere would be a detached snapshot.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Auto)]  
		private struct STIMP017SpeakerGRAPHICEQ
		{ 
			/// <summary>
			/// Kept between 0 and 2 by the enable setter, and written as parameter 1 of sub-block
			/// 6.
			/// </summary>
			public byte TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_ENABLE;
			/// <summary>
			/// In-range gains are stored exactly as given, so their decimal scale survives. For
			/// example, 3 and 3.00m compare equal in Equals, but they print as "3" and "3.00" in
			/// the config and macro strings.
			/// </summary>
			public decimal TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_1;
			public decimal TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_2;
			public decimal TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_3;
			public decimal TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_4;
			public decimal TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_5;
			public decimal TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_6;
			public decimal TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_7;
			public decimal TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_8;
			public decimal TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_9;
			public decimal TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_10;
			/// <summary>
			/// ID appears only in the config prefix, the group string and GetHashCode, never in the
			/// payload. RmrLabel is in none of the text or payload formats, and it is null until
			/// the constructor sets it to an empty string.
			/// </summary>
			public uint ID;			public string RmrLabel; 
		};
		
		#endregion
		#region Properties		
		/// <summary>
		/// Represents the valid values for TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_ENABLE
		///	0	2	in increments of 1
		/// </summary>
		public byte TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_ENABLE
		{
			// Returns the stored struct member directly, with no conversion or recomputation.
			get { return _TIMP017SpeakerGRAPHICEQ.TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_ENABLE;}
			set 
			{
				byte timp017speakergraphiceq_graphiceq_enable;
				// Out-of-range input is clamped rather than rejected. Setting 5 stores 2, while 0,
				// 1 and 2 are stored unchanged.
				if(value > 2)
				{
					timp017speakergraphiceq_graphiceq_enable = 2;
				}
				else if(value < 0)
				{
					timp017speakergraphiceq_graphiceq_enable = 0;
				}
				else
				{
					timp017speakergraphiceq_graphiceq_enable = value;
				}
				// After clamping, the check always sees a value from 0 to 2 and accepts it. Every
				// set therefore stores and notifies, even when the new value equals the current
				// one.
				if(IsValidTIMP017SpeakerGRAPHICEQ_GRAPHICEQ_ENABLE(timp017speakergraphiceq_graphiceq_enable))
				{
					_TIMP017SpeakerGRAPHICEQ.TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_ENABLE = timp017speakergraphiceq_graphiceq_enable;
					// Raised after the store, so a handler that reads the property gets the new
					// value.
					OnPropertyChanged("TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_ENABLE");
				}
			}
		}
		/// <summary>
		/// Represents the valid values for TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_1
		/// -12	12	in increments of 1	dB
		/// </summary>
		public decimal TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_1
		{
			// Gain 1 is parameter number 2 and property ID 578. Each later band n follows the same
			// pattern as parameter n+1 and property ID 577+n.
			get { return _TIMP017SpeakerGRAPHICEQ.TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_1;}
			set 
			{
				decimal timp017speakergraphiceq_graphiceq_gain_1;
				// Clamping stores the literal 12.000m or -12.000m. Setting 20 stores 12.000 and
				// later prints "12.000", whereas setting exactly 12 stores and prints "12".
				if(value > 12)
				{
					timp017speakergraphiceq_graphiceq_gain_1 = 12.000m;
				}
				else if(value < -12)
				{
					timp017speakergraphiceq_graphiceq_gain_1 = -12.000m;
				}
				else
				{
					timp017speakergraphiceq_graphiceq_gain_1 = value;
				}
				// A clamped value always lies in -12 to 12, which the validator accepts, so this
				// branch always stores and notifies.
				if(IsValidTIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_1(timp017speakergraphiceq_graphiceq_gain_1))
				{
					// Writes into the struct field owned by this object, so the getter returns
					// this exact decimal, scale included.
					_TIMP017SpeakerGRAPHICEQ.TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_1 = timp017speakergraphiceq_graphiceq_gain_1;
					OnPropertyChanged("TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_1");
				}
			}
		}
		/// <summary>
		/// Represents the valid values for TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_2
		/// -12	12	in increments of 1	dB
		/// </summary>
		public decimal TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_2
		{
			// Band 2 is parameter 3 in the config and macro strings, and the third field read by
			// SetEPACommandPayload.
			get { return _TIMP017SpeakerGRAPHICEQ.TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_2;}
			set 
			{
				decimal timp017speakergraphiceq_graphiceq_gain_2;
				// Setting -15 stores -12.000; setting 7.5 keeps 7.5, since in-range values are
				// stored unchanged.
				if(value > 12)
				{
					timp017speakergraphiceq_graphiceq_gain_2 = 12.000m;
				}
				else if(value < -12)
				{
					timp017speakergraphiceq_graphiceq_gain_2 = -12.000m;
				}
				else
				{
					timp017speakergraphiceq_graphiceq_gain_2 = value;
				}
				if(IsValidTIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_2(timp017speakergraphiceq_graphiceq_gain_2))
				{
					_TIMP017SpeakerGRAPHICEQ.TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_2 = timp017speakergraphiceq_graphiceq_gain_2;
					OnPropertyChanged("TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_2");
				}
			}
		}
		/// <summary>
		/// Represents the valid values for TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_3
		/// -12	12	in increments of 1	dB
		/// </summary>
		public decimal TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_3
		{
			// Band 3 is parameter 4, which is the case GetEPAMacroString uses for it.
			get { return _TIMP017SpeakerGRAPHICEQ.TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_3;}
			set 
			{
				decimal timp017speakergraphiceq_graphiceq_gain_3;
				// Setting 12.5 stores 12.000, and setting -12 stores -12, because only values
				// strictly beyond a bound are replaced.
				if(value > 12)
				{
					timp017speakergraphiceq_graphiceq_gain_3 = 12.000m;
				}
				else if(value < -12)
				{
					timp017speakergraphiceq_graphiceq_gain_3 = -12.000m;
				}
				else
				{
					timp017speakergraphiceq_graphiceq_gain_3 = value;
				}
				if(IsValidTIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_3(timp017speakergraphiceq_graphiceq_gain_3))
				{
					_TIMP017SpeakerGRAPHICEQ.TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_3 = timp017speakergraphiceq_graphiceq_gain_3;
					OnPropertyChanged("TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_3");
				}
			}
		}
		/// <summary>
		/// Represents the valid values for TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_4
		/// -12	12	in increments of 1	dB
		/// </summary>
		public decimal TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_4
		{
			// Band 4 is parameter 5 and property ID 581.
			get { return _TIMP017SpeakerGRAPHICEQ.TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_4;}
			set 
			{
				decimal timp017speakergraphiceq_graphiceq_gain_4;
				// Setting 100 stores 12.000 and raises a notification, so callers cannot tell from
				// the event alone that the value was clamped.
				if(value > 12)
				{
					timp017speakergraphiceq_graphiceq_gain_4 = 12.000m;
				}
				else if(value < -12)
				{
					timp017speakergraphiceq_graphiceq_gain_4 = -12.000m;
				}
				else
				{
					timp017speakergraphiceq_graphiceq_gain_4 = value;
				}
				if(IsValidTIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_4(timp017speakergraphiceq_graphiceq_gain_4))
				{
					_TIMP017SpeakerGRAPHICEQ.TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_4 = timp017speakergraphiceq_graphiceq_gain_4;
					OnPropertyChanged("TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_4");
				}
			}
		}
		/// <summary>
		/// Represents the valid values for TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_5
		/// -12	12	in increments of 1	dB
		/// </summary>
		public decimal TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_5
		{
			// Band 5 is parameter 6. That number also equals the sub-block number 6 used in every
			// line, so both fields of its config line read 6.
			get { return _TIMP017SpeakerGRAPHICEQ.TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_5;}
			set 
			{
				decimal timp017speakergraphiceq_graphiceq_gain_5;
				// Example: 0 is in range and is stored as 0, then formatted as "0".
				if(value > 12)
				{
					timp017speakergraphiceq_graphiceq_gain_5 = 12.000m;
				}
				else if(value < -12)
				{
					timp017speakergraphiceq_graphiceq_gain_5 = -12.000m;
				}
				else
				{
					timp017speakergraphiceq_graphiceq_gain_5 = value;
				}
				if(IsValidTIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_5(timp017speakergraphiceq_graphiceq_gain_5))
				{
					_TIMP017SpeakerGRAPHICEQ.TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_5 = timp017speakergraphiceq_graphiceq_gain_5;
					OnPropertyChanged("TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_5");
				}
			}
		}
		/// <summary>
		/// Represents the valid values for TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_6
		/// -12	12	in increments of 1	dB
		/// </summary>
		public decimal TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_6
		{
			// Band 6 is parameter 7 and property ID 583.
			get { return _TIMP017SpeakerGRAPHICEQ.TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_6;}
			set 
			{
				decimal timp017speakergraphiceq_graphiceq_gain_6;
				// Example: -12.5 is below the floor and is stored as -12.000.
				if(value > 12)
				{
					timp017speakergraphiceq_graphiceq_gain_6 = 12.000m;
				}
				else if(value < -12)
				{
					timp017speakergraphiceq_graphiceq_gain_6 = -12.000m;
				}
				else
				{
					timp017speakergraphiceq_graphiceq_gain_6 = value;
				}
				if(IsValidTIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_6(timp017speakergraphiceq_graphiceq_gain_6))
				{
					_TIMP017SpeakerGRAPHICEQ.TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_6 = timp017speakergraphiceq_graphiceq_gain_6;
					OnPropertyChanged("TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_6");
				}
			}
		}
		/// <summary>
		/// Represents the valid values for TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_7
		/// -12	12	in increments of 1	dB
		/// </summary>
		public decimal TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_7
		{
			// Band 7 is parameter 8 and property ID 584.
			get { return _TIMP017SpeakerGRAPHICEQ.TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_7;}
			set 
			{
				decimal timp017speakergraphiceq_graphiceq_gain_7;
				// Clamp bounds here match IsValidTIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_7.
				// Changing one without the other would let the setter drop values silently.
				if(value > 12)
				{
					timp017speakergraphiceq_graphiceq_gain_7 = 12.000m;
				}
				else if(value < -12)
				{
					timp017speakergraphiceq_graphiceq_gain_7 = -12.000m;
				}
				else
				{
					timp017speakergraphiceq_graphiceq_gain_7 = value;
				}
				if(IsValidTIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_7(timp017speakergraphiceq_graphiceq_gain_7))
				{
					_TIMP017SpeakerGRAPHICEQ.TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_7 = timp017speakergraphiceq_graphiceq_gain_7;
					OnPropertyChanged("TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_7");
				}
			}
		}
		/// <summary>
		/// Represents the valid values for TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_8
		/// -12	12	in increments of 1	dB
		/// </summary>
		public decimal TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_8
		{
			// Band 8 is parameter 9 and property ID 585.
			get { return _TIMP017SpeakerGRAPHICEQ.TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_8;}
			set 
			{
				decimal timp017speakergraphiceq_graphiceq_gain_8;
				// Example: 4.25 is in range and stored as 4.25, printing "4.25".
				if(value > 12)
				{
					timp017speakergraphiceq_graphiceq_gain_8 = 12.000m;
				}
				else if(value < -12)
				{
					timp017speakergraphiceq_graphiceq_gain_8 = -12.000m;
				}
				else
				{
					timp017speakergraphiceq_graphiceq_gain_8 = value;
				}
				if(IsValidTIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_8(timp017speakergraphiceq_graphiceq_gain_8))
				{
					_TIMP017SpeakerGRAPHICEQ.TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_8 = timp017speakergraphiceq_graphiceq_gain_8;
					OnPropertyChanged("TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_8");
				}
			}
		}
		/// <summary>
		/// Represents the valid values for TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_9
		/// -12	12	in increments of 1	dB
		/// </summary>
		public decimal TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_9
		{
			// Band 9 is parameter 10 and property ID 586.
			get { return _TIMP017SpeakerGRAPHICEQ.TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_9;}
			set 
			{
				decimal timp017speakergraphiceq_graphiceq_gain_9;
				// Example: 13 becomes 12.000, and -13 becomes -12.000.
				if(value > 12)
				{
					timp017speakergraphiceq_graphiceq_gain_9 = 12.000m;
				}
				else if(value < -12)
				{
					timp017speakergraphiceq_graphiceq_gain_9 = -12.000m;
				}
				else
				{
					timp017speakergraphiceq_graphiceq_gain_9 = value;
				}
				if(IsValidTIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_9(timp017speakergraphiceq_graphiceq_gain_9))
				{
					_TIMP017SpeakerGRAPHICEQ.TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_9 = timp017speakergraphiceq_graphiceq_gain_9;
					OnPropertyChanged("TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_9");
				}
			}
		}
		/// <summary>
		/// Represents the valid values for TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_10
		/// -12	12	in increments of 1	dB
		/// </summary>
		public decimal TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_10
		{
			// Band 10 is parameter 11 and property ID 587. It is the last field written and read
			// in the payload.
			get { return _TIMP017SpeakerGRAPHICEQ.TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_10;}
			set 
			{
				decimal timp017speakergraphiceq_graphiceq_gain_10;
				// Example: 11.9 is stored unchanged; 12.1 is stored as 12.000.
				if(value > 12)
				{
					timp017speakergraphiceq_graphiceq_gain_10 = 12.000m;
				}
				else if(value < -12)
				{
					timp017speakergraphiceq_graphiceq_gain_10 = -12.000m;
				}
				else
				{
					timp017speakergraphiceq_graphiceq_gain_10 = value;
				}
				if(IsValidTIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_10(timp017speakergraphiceq_graphiceq_gain_10))
				{
					_TIMP017SpeakerGRAPHICEQ.TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_10 = timp017speakergraphiceq_graphiceq_gain_10;
					OnPropertyChanged("TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_10");
				}
			}
		}
		/// <summary>
		/// Represents the valid values for ID
		/// 0	4294967040	in increments of 1		
		/// </summary>
		public UInt32 ID
		{
			// ID is shared by the config prefix, the group string and the hash code, so changing
			// it alters all three.
			get { return _TIMP017SpeakerGRAPHICEQ.ID;}
			set 
			{
				uint id;
				// Values above 4294967040 are stored as 4294967040, so 4294967295 becomes
				// 4294967040. Every value from 0 up to that limit is kept.
				if(value > 4294967040)
				{
					id = 4294967040;
				}
				else if(value < 0)
				{
					id = 0;
				}
				else
				{
					id = value;
				}
				// After clamping, this check always passes, so every ID set stores and notifies.
				if(IsValidID(id))
				{
					_TIMP017SpeakerGRAPHICEQ.ID = id;
					OnPropertyChanged("ID");
				}
			}
		}
		/// <summary>
		/// Represents the valid values for RmrLabel
		/// 0	255	in increments of 1	characters
		/// </summary>
		public string RmrLabel
		{
			get { return _TIMP017SpeakerGRAPHICEQ.RmrLabel;}
			set 
			{
				// Unlike the numeric setters, this one does no clamping. A null label, or one
				// longer than 255 characters, fails IsValidRmrLabel and is dropped: the old label
				// stays and no event fires. A 300-character string is not truncated to 255.
				string rmrlabel = value;
				if(IsValidRmrLabel(rmrlabel))
				{
					_TIMP017SpeakerGRAPHICEQ.RmrLabel = rmrlabel;
					OnPropertyChanged("RmrLabel");
				}
			}
		}
		/// <summary>
		/// Parameter numbers 1 to 11 match the literals in each config line and the case labels in
		/// GetEPAMacroString. Those places use the literals, so changing a number here does not
		/// change them.
		/// </summary>
		public static uint TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_ENABLE_ParameterNumber
		{
			get{return 1;}
		}		public static uint TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_ENABLE_MaxParameterSize
		{
			// The enable value takes up to 3 payload characters and each gain takes 6.
			// GetEPAPayloadLength sums these sizes, and both payload methods pass them to C1Packet
			// for every field.
			get{return 3;}
		}		public static uint TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_ENABLE_PropertyID
		{
			get{return 577;}
		}		public static uint TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_1_ParameterNumber
		{
			get{return 2;}
		}		public static uint TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_1_MaxParameterSize
		{
			get{return 6;}
		}		public static uint TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_1_PropertyID
		{
			get{return 578;}
		}		public static uint TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_2_ParameterNumber
		{
			get{return 3;}
		}		public static uint TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_2_MaxParameterSize
		{
			get{return 6;}
		}		public static uint TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_2_PropertyID
		{
			get{return 579;}
		}		public static uint TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_3_ParameterNumber
		{
			get{return 4;}
		}		public static uint TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_3_MaxParameterSize
		{
			get{return 6;}
		}		public static uint TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_3_PropertyID
		{
			get{return 580;}
		}		public static uint TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_4_ParameterNumber
		{
			get{return 5;}
		}		public static uint TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_4_MaxParameterSize
		{
			get{return 6;}
		}		public static uint TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_4_PropertyID
		{
			get{return 581;}
		}		public static uint TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_5_ParameterNumber
		{
			get{return 6;}
		}		public static uint TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_5_MaxParameterSize
		{
			get{return 6;}
		}		public static uint TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_5_PropertyID
		{
			get{return 582;}
		}		public static uint TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_6_ParameterNumber
		{
			get{return 7;}
		}		public static uint TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_6_MaxParameterSize
		{
			get{return 6;}
		}		public static uint TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_6_PropertyID
		{
			get{return 583;}
		}		public static uint TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_7_ParameterNumber
		{
			get{return 8;}
		}		public static uint TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_7_MaxParameterSize
		{
			get{return 6;}
		}		public static uint TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_7_PropertyID
		{
			get{return 584;}
		}		public static uint TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_8_ParameterNumber
		{
			get{return 9;}
		}		public static uint TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_8_MaxParameterSize
		{
			get{return 6;}
		}		public static uint TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_8_PropertyID
		{
			get{return 585;}
		}		public static uint TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_9_ParameterNumber
		{
			get{return 10;}
		}		public static uint TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_9_MaxParameterSize
		{
			get{return 6;}
		}		public static uint TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_9_PropertyID
		{
			get{return 586;}
		}		public static uint TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_10_ParameterNumber
		{
			get{return 11;}
		}		public static uint TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_10_MaxParameterSize
		{
			get{return 6;}
		}		public static uint TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_10_PropertyID
		{
			get{return 587;}
		}		public static uint ID_ParameterNumber
		{
			// ID and RmrLabel have parameter number 0 and size 0: neither has a slot in the
			// sub-block 6 list, so ID adds nothing to the payload length.
			get{return 0;}
		}		public static uint ID_MaxParameterSize
		{
			get{return 0;}
		}		public static uint ID_PropertyID
		{
			get{return 3413;}
		}		public static uint RmrLabel_ParameterNumber
		{
			get{return 0;}
		}		public static uint RmrLabel_MaxParameterSize
		{
			get{return 0;}
		}		public static uint RmrLabel_PropertyID
		{
			get{return 65538;}
		}
		#endregion
		#region Constructors and Deconstructors
		/// <summary>
		/// Sets the label to empty directly on the struct before SetDefaultValues, so the field is
		/// non-null even if a derived override of SetDefaultValues skips RmrLabel. No handler can
		/// be attached yet, so the default assignments raise no events.
		/// </summary>
		public CTIMP017SpeakerGRAPHICEQ()
		{
			_TIMP017SpeakerGRAPHICEQ.RmrLabel = string.Empty;
			// SetDefaultValues is virtual, and an override runs before any derived constructor
			// body. An override must therefore not rely on fields that the derived constructor
			// sets.
			SetDefaultValues();
		}

		/// <summary>
		/// Copies another record: this() applies defaults first, then SetValues overwrites every
		/// field through the setters. Passing null throws NullReferenceException when SetValues
		/// reads its first property.
		/// </summary>
		public CTIMP017SpeakerGRAPHICEQ(CTIMP017SpeakerGRAPHICEQ timp017speakergraphiceq)
		:this()
		{
			SetValues(timp017speakergraphiceq);
		}
		~CTIMP017SpeakerGRAPHICEQ()
		{
		}
		#endregion
		#region Methods
		/// <summary>
		/// Resets through the setters, so each assignment is validated and raises PropertyChanged
		/// to any current subscribers. Gains reset to 0.0m, which prints as "0.0" rather than "0".
		/// </summary>
		public virtual void SetDefaultValues()
		{
			this.TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_ENABLE = 0;
			this.TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_1 = 0.0m;
			this.TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_2 = 0.0m;
			this.TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_3 = 0.0m;
			this.TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_4 = 0.0m;
			this.TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_5 = 0.0m;
			this.TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_6 = 0.0m;
			this.TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_7 = 0.0m;
			this.TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_8 = 0.0m;
			this.TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_9 = 0.0m;
			this.TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_10 = 0.0m;
			this.ID = 0;
			this.RmrLabel = "";
		}

		/// <summary>
		/// Copies field by field through the setters, so values are clamped again and each
		/// assignment raises its own notification. The label is copied by reference, which is
		/// harmless for an immutable string.
		/// </summary>
		public void SetValues(CTIMP017SpeakerGRAPHICEQ timp017speakergraphiceq)
		{
			this.TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_ENABLE = timp017speakergraphiceq.TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_ENABLE;
			this.TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_1 = timp017speakergraphiceq.TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_1;
			this.TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_2 = timp017speakergraphiceq.TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_2;
			this.TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_3 = timp017speakergraphiceq.TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_3;
			this.TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_4 = timp017speakergraphiceq.TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_4;
			this.TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_5 = timp017speakergraphiceq.TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_5;
			this.TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_6 = timp017speakergraphiceq.TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_6;
			this.TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_7 = timp017speakergraphiceq.TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_7;
			this.TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_8 = timp017speakergraphiceq.TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_8;
			this.TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_9 = timp017speakergraphiceq.TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_9;
			this.TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_10 = timp017speakergraphiceq.TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_10;
			this.ID = timp017speakergraphiceq.ID;
			this.RmrLabel = timp017speakergraphiceq.RmrLabel;
		}

		/// <summary>
		/// Compares the stored struct members directly rather than through the properties. Null, or
		/// an object of an unrelated type, gives false; a derived-class instance can compare equal
		/// because the as cast accepts it. Decimal == compares numeric value, so gains of 3 and
		/// 3.00m are equal even though they print differently. Labels compare by string content.
		/// </summary>
		public override Boolean Equals(object obj)
		{
			CTIMP017SpeakerGRAPHICEQ other = obj as CTIMP017SpeakerGRAPHICEQ;
			return ((other != null) && (_TIMP017SpeakerGRAPHICEQ.TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_ENABLE == other._TIMP017SpeakerGRAPHICEQ.TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_ENABLE) && (_TIMP017SpeakerGRAPHICEQ.TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_1 == other._TIMP017SpeakerGRAPHICEQ.TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_1) && (_TIMP017SpeakerGRAPHICEQ.TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_2 == other._TIMP017SpeakerGRAPHICEQ.TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_2) && (_TIMP017SpeakerGRAPHICEQ.TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_3 == other._TIMP017SpeakerGRAPHICEQ.TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_3) && (_TIMP017SpeakerGRAPHICEQ.TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_4 == other._TIMP017SpeakerGRAPHICEQ.TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_4) && (_TIMP017SpeakerGRAPHICEQ.TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_5 == other._TIMP017SpeakerGRAPHICEQ.TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_5) && (_TIMP017SpeakerGRAPHICEQ.TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_6 == other._TIMP017SpeakerGRAPHICEQ.TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_6) && (_TIMP017SpeakerGRAPHICEQ.TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_7 == other._TIMP017SpeakerGRAPHICEQ.TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_7) && (_TIMP017SpeakerGRAPHICEQ.TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_8 == other._TIMP017SpeakerGRAPHICEQ.TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_8) && (_TIMP017SpeakerGRAPHICEQ.TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_9 == other._TIMP017SpeakerGRAPHICEQ.TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_9) && (_TIMP017SpeakerGRAPHICEQ.TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_10 == other._TIMP017SpeakerGRAPHICEQ.TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_10) && (_TIMP017SpeakerGRAPHICEQ.ID == other._TIMP017SpeakerGRAPHICEQ.ID) && (_TIMP017SpeakerGRAPHICEQ.RmrLabel == other._TIMP017SpeakerGRAPHICEQ.RmrLabel));
		}
		/// <summary>
		/// Hashes ID alone. Equal records always share an ID, so this agrees with Equals, but
		/// records that differ only in gains or label share a hash. The hash changes whenever ID is
		/// set, so a record must keep its ID while it is a key in a hashed collection.
		/// </summary>
		public override int GetHashCode()
		{
			return ID.GetHashCode();
		}
		/// <summary>
		/// Uses &amp;= rather than &amp;&amp; so every validator runs. The result is true only when
		/// all thirteen checks pass.
		/// </summary>
		public virtual Boolean IsValid()
		{
			bool bIsValid;
			bIsValid = IsValidTIMP017SpeakerGRAPHICEQ_GRAPHICEQ_ENABLE(_TIMP017SpeakerGRAPHICEQ.TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_ENABLE);
			bIsValid &= IsValidTIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_1(_TIMP017SpeakerGRAPHICEQ.TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_1);
			bIsValid &= IsValidTIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_2(_TIMP017SpeakerGRAPHICEQ.TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_2);
			bIsValid &= IsValidTIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_3(_TIMP017SpeakerGRAPHICEQ.TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_3);
			bIsValid &= IsValidTIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_4(_TIMP017SpeakerGRAPHICEQ.TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_4);
			bIsValid &= IsValidTIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_5(_TIMP017SpeakerGRAPHICEQ.TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_5);
			bIsValid &= IsValidTIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_6(_TIMP017SpeakerGRAPHICEQ.TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_6);
			bIsValid &= IsValidTIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_7(_TIMP017SpeakerGRAPHICEQ.TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_7);
			bIsValid &= IsValidTIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_8(_TIMP017SpeakerGRAPHICEQ.TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_8);
			bIsValid &= IsValidTIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_9(_TIMP017SpeakerGRAPHICEQ.TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_9);
			bIsValid &= IsValidTIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_10(_TIMP017SpeakerGRAPHICEQ.TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_10);
			bIsValid &= IsValidID(_TIMP017SpeakerGRAPHICEQ.ID);
			bIsValid &= IsValidRmrLabel(_TIMP017SpeakerGRAPHICEQ.RmrLabel);
			
			return bIsValid;
		}
		
		/// <summary>
		/// Builds the prefix "6,{ID}," and appends the eleven sub-block lines to configString,
		/// keeping the caller's existing text. For example, ID 5 gives the prefix "6,5,".
		/// </summary>
		public virtual void GetEPAConfigString(ref string configString)
		{
			string configBeginning = string.Format("{0},{1},", 6, ID);
			GetEPAConfigString(configBeginning, ref configString);
		}
	
		/// <summary>
		/// Each line is the prefix, sub-block 6, the parameter number, the value and CRLF. With
		/// prefix "6,5,", enable 1 and gain 1 of -3, the first two lines are "6,5,6,1,1" and
		/// "6,5,6,2,-3". ID and label get no line of their own. InvariantCulture keeps the decimal
		/// separator a period on any machine culture.
		/// </summary>
		public virtual void GetEPAConfigString(string configBeginning, ref string configString)
		{
			configString += string.Format("{0}{1},{2},{3}\x0D\x0A", configBeginning, 6, 1, TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_ENABLE);
			configString += string.Format(CultureInfo.InvariantCulture, "{0}{1},{2},{3}\x0D\x0A", configBeginning, 6, 2, TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_1);
			configString += string.Format(CultureInfo.InvariantCulture, "{0}{1},{2},{3}\x0D\x0A", configBeginning, 6, 3, TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_2);
			configString += string.Format(CultureInfo.InvariantCulture, "{0}{1},{2},{3}\x0D\x0A", configBeginning, 6, 4, TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_3);
			configString += string.Format(CultureInfo.InvariantCulture, "{0}{1},{2},{3}\x0D\x0A", configBeginning, 6, 5, TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_4);
			configString += string.Format(CultureInfo.InvariantCulture, "{0}{1},{2},{3}\x0D\x0A", configBeginning, 6, 6, TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_5);
			configString += string.Format(CultureInfo.InvariantCulture, "{0}{1},{2},{3}\x0D\x0A", configBeginning, 6, 7, TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_6);
			configString += string.Format(CultureInfo.InvariantCulture, "{0}{1},{2},{3}\x0D\x0A", configBeginning, 6, 8, TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_7);
			configString += string.Format(CultureInfo.InvariantCulture, "{0}{1},{2},{3}\x0D\x0A", configBeginning, 6, 9, TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_8);
			configString += string.Format(CultureInfo.InvariantCulture, "{0}{1},{2},{3}\x0D\x0A", configBeginning, 6, 10, TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_9);
			configString += string.Format(CultureInfo.InvariantCulture, "{0}{1},{2},{3}\x0D\x0A", configBeginning, 6, 11, TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_10);
		}
	
		/// <summary>
		/// Unlike the config methods, this replaces configString instead of appending to it; ID 5
		/// gives "6,5".
		/// </summary>
		public virtual void GetEPAGroupConfigString(ref string configString)
		{
			configString = string.Format("{0},{1}", 6, ID);
		}	
		/// <summary>
		/// Clears macrostring first, so a sub-block other than 6, or a parameter number outside 1
		/// to 11, returns an empty string. A match gives the prefix, a comma and the current value:
		/// prefix "P", parameter 4 and a gain 3 of -2 give "P,-2".
		/// </summary>
		public virtual void GetEPAMacroString(String prefix, uint subBlockNumber, uint parameterNumber, ref String macrostring)
		{
			macrostring = string.Empty;
			string command = string.Format("{0},{1},{2},", prefix, subBlockNumber, parameterNumber);
			if(subBlockNumber == 6)
			{
				switch(parameterNumber)
				{
					// Case labels match the ParameterNumber values: 1 is the enable value, and n+1
					// is gain n.
					case 1:
					{
						macrostring = string.Format("{0},{1}", prefix, TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_ENABLE);
						break;
					}
					case 2:
					{
						macrostring = string.Format(CultureInfo.InvariantCulture, "{0},{1}", prefix, TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_1);
						break;
					}
					case 3:
					{
						macrostring = string.Format(CultureInfo.InvariantCulture, "{0},{1}", prefix, TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_2);
						break;
					}
					case 4:
					{
						macrostring = string.Format(CultureInfo.InvariantCulture, "{0},{1}", prefix, TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_3);
						break;
					}
					case 5:
					{
						macrostring = string.Format(CultureInfo.InvariantCulture, "{0},{1}", prefix, TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_4);
						break;
					}
					case 6:
					{
						macrostring = string.Format(CultureInfo.InvariantCulture, "{0},{1}", prefix, TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_5);
						break;
					}
					case 7:
					{
						macrostring = string.Format(CultureInfo.InvariantCulture, "{0},{1}", prefix, TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_6);
						break;
					}
					case 8:
					{
						macrostring = string.Format(CultureInfo.InvariantCulture, "{0},{1}", prefix, TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_7);
						break;
					}
					case 9:
					{
						macrostring = string.Format(CultureInfo.InvariantCulture, "{0},{1}", prefix, TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_8);
						break;
					}
					case 10:
					{
						macrostring = string.Format(CultureInfo.InvariantCulture, "{0},{1}", prefix, TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_9);
						break;
					}
					case 11:
					{
						macrostring = string.Format(CultureInfo.InvariantCulture, "{0},{1}", prefix, TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_10);
						break;
					}
				}
			}		
		}

		/// <summary>
		/// Sums the maximum sizes: 3 for enable, plus 6 for each of the ten gains, plus 0 for ID,
		/// gives 63. The result replaces payloadLength as the text "63".
		/// </summary>
		public virtual void GetEPAPayloadLength(ref String payloadLength)
		{
			uint payloadbytes = TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_ENABLE_MaxParameterSize + TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_1_MaxParameterSize + TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_2_MaxParameterSize + TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_3_MaxParameterSize + TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_4_MaxParameterSize + TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_5_MaxParameterSize + TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_6_MaxParameterSize + TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_7_MaxParameterSize + TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_8_MaxParameterSize + TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_9_MaxParameterSize + TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_10_MaxParameterSize + ID_MaxParameterSize;
			payloadLength = string.Format("{0}", payloadbytes);
		}
		
		/// <summary>
		/// Appends the enable value and then gains 1 to 10 in that fixed order. Each value goes to
		/// C1Packet with its maximum size and the length of its default ToString text; a gain of -3
		/// passes length 2. This order must match SetEPACommandPayload, and ID and label are not
		/// written.
		/// </summary>
		public virtual void GetEPACommandPayload(ref string payload)
		{	
			payload += C1Packet.ConvertNumberToString(TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_ENABLE, TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_ENABLE_MaxParameterSize, TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_ENABLE.ToString().Length);
			payload += C1Packet.ConvertNumberToString(TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_1, TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_1_MaxParameterSize, TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_1.ToString().Length);
			payload += C1Packet.ConvertNumberToString(TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_2, TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_2_MaxParameterSize, TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_2.ToString().Length);
			payload += C1Packet.ConvertNumberToString(TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_3, TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_3_MaxParameterSize, TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_3.ToString().Length);
			payload += C1Packet.ConvertNumberToString(TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_4, TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_4_MaxParameterSize, TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_4.ToString().Length);
			payload += C1Packet.ConvertNumberToString(TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_5, TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_5_MaxParameterSize, TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_5.ToString().Length);
			payload += C1Packet.ConvertNumberToString(TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_6, TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_6_MaxParameterSize, TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_6.ToString().Length);
			payload += C1Packet.ConvertNumberToString(TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_7, TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_7_MaxParameterSize, TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_7.ToString().Length);
			payload += C1Packet.ConvertNumberToString(TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_8, TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_8_MaxParameterSize, TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_8.ToString().Length);
			payload += C1Packet.ConvertNumberToString(TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_9, TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_9_MaxParameterSize, TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_9.ToString().Length);
			payload += C1Packet.ConvertNumberToString(TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_10, TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_10_MaxParameterSize, TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_10.ToString().Length);
		}
		
		/// <summary>
		/// Reads fields back in the order GetEPACommandPayload writes them. The same index variable
		/// is passed by reference to every read, so any advance one read makes carries into the
		/// next. Each value goes through its setter, so out-of-range numbers are clamped and each
		/// raises PropertyChanged; ID and label are left untouched.
		/// </summary>
		public virtual void SetEPACommandPayload(string payload)
		{
			int index = 0;
			// Convert.ToByte throws OverflowException for results outside 0 to 255 before the
			// setter's clamp can apply. Results from 3 to 255 reach the setter and are stored as
			// 2.
			TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_ENABLE = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref index, TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_ENABLE_MaxParameterSize));
			TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_1 = C1Packet.ConvertStringToNumber(payload, ref index, TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_1_MaxParameterSize);
			TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_2 = C1Packet.ConvertStringToNumber(payload, ref index, TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_2_MaxParameterSize);
			TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_3 = C1Packet.ConvertStringToNumber(payload, ref index, TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_3_MaxParameterSize);
			TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_4 = C1Packet.ConvertStringToNumber(payload, ref index, TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_4_MaxParameterSize);
			TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_5 = C1Packet.ConvertStringToNumber(payload, ref index, TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_5_MaxParameterSize);
			TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_6 = C1Packet.ConvertStringToNumber(payload, ref index, TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_6_MaxParameterSize);
			TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_7 = C1Packet.ConvertStringToNumber(payload, ref index, TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_7_MaxParameterSize);
			TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_8 = C1Packet.ConvertStringToNumber(payload, ref index, TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_8_MaxParameterSize);
			TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_9 = C1Packet.ConvertStringToNumber(payload, ref index, TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_9_MaxParameterSize);
			TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_10 = C1Packet.ConvertStringToNumber(payload, ref index, TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_10_MaxParameterSize);
		}
		
		/// <summary>
		/// Accepts 0 to 2 inclusive. The setter clamps before calling this, so from the setter it
		/// always returns true.
		/// </summary>
		protected bool IsValidTIMP017SpeakerGRAPHICEQ_GRAPHICEQ_ENABLE(byte timp017speakergraphiceq_graphiceq_enable)
		{
			bool bIsValid = true;
			if((timp017speakergraphiceq_graphiceq_enable < 0) || (timp017speakergraphiceq_graphiceq_enable > 2))
			{
				bIsValid = false;
			}
			else if(((timp017speakergraphiceq_graphiceq_enable % 1) != 0) && (timp017speakergraphiceq_graphiceq_enable != 2))
			{
				bIsValid = false;
			}				
			return bIsValid;
		}
		/// <summary>
		/// Returns false only for values below -12 or above 12; every value in between passes.
		/// </summary>
		protected bool IsValidTIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_1(decimal timp017speakergraphiceq_graphiceq_gain_1)
		{
			bool bIsValid = true;
			if((timp017speakergraphiceq_graphiceq_gain_1 < -12) || (timp017speakergraphiceq_graphiceq_gain_1 > 12))
			{
				bIsValid = false;
			}
			else if((((int)timp017speakergraphiceq_graphiceq_gain_1 - -12) % 1) != 0 && (decimal)((int)timp017speakergraphiceq_graphiceq_gain_1) != 12)
			{
				bIsValid = false;
			}				
			return bIsValid;
		}
		/// <summary>
		/// Same range rule as band 1, applied to band 2 by the setter and by IsValid.
		/// </summary>
		protected bool IsValidTIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_2(decimal timp017speakergraphiceq_graphiceq_gain_2)
		{
			bool bIsValid = true;
			if((timp017speakergraphiceq_graphiceq_gain_2 < -12) || (timp017speakergraphiceq_graphiceq_gain_2 > 12))
			{
				bIsValid = false;
			}
			else if((((int)timp017speakergraphiceq_graphiceq_gain_2 - -12) % 1) != 0 && (decimal)((int)timp017speakergraphiceq_graphiceq_gain_2) != 12)
			{
				bIsValid = false;
			}				
			return bIsValid;
		}
		/// <summary>
		/// Same range rule, applied to band 3.
		/// </summary>
		protected bool IsValidTIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_3(decimal timp017speakergraphiceq_graphiceq_gain_3)
		{
			bool bIsValid = true;
			if((timp017speakergraphiceq_graphiceq_gain_3 < -12) || (timp017speakergraphiceq_graphiceq_gain_3 > 12))
			{
				bIsValid = false;
			}
			else if((((int)timp017speakergraphiceq_graphiceq_gain_3 - -12) % 1) != 0 && (decimal)((int)timp017speakergraphiceq_graphiceq_gain_3) != 12)
			{
				bIsValid = false;
			}				
			return bIsValid;
		}
		/// <summary>
		/// Same range rule, applied to band 4.
		/// </summary>
		protected bool IsValidTIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_4(decimal timp017speakergraphiceq_graphiceq_gain_4)
		{
			bool bIsValid = true;
			if((timp017speakergraphiceq_graphiceq_gain_4 < -12) || (timp017speakergraphiceq_graphiceq_gain_4 > 12))
			{
				bIsValid = false;
			}
			else if((((int)timp017speakergraphiceq_graphiceq_gain_4 - -12) % 1) != 0 && (decimal)((int)timp017speakergraphiceq_graphiceq_gain_4) != 12)
			{
				bIsValid = false;
			}				
			return bIsValid;
		}
		/// <summary>
		/// Same range rule, applied to band 5.
		/// </summary>
		protected bool IsValidTIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_5(decimal timp017speakergraphiceq_graphiceq_gain_5)
		{
			bool bIsValid = true;
			if((timp017speakergraphiceq_graphiceq_gain_5 < -12) || (timp017speakergraphiceq_graphiceq_gain_5 > 12))
			{
				bIsValid = false;
			}
			else if((((int)timp017speakergraphiceq_graphiceq_gain_5 - -12) % 1) != 0 && (decimal)((int)timp017speakergraphiceq_graphiceq_gain_5) != 12)
			{
				bIsValid = false;
			}				
			return bIsValid;
		}
		/// <summary>
		/// Same range rule, applied to band 6.
		/// </summary>
		protected bool IsValidTIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_6(decimal timp017speakergraphiceq_graphiceq_gain_6)
		{
			bool bIsValid = true;
			if((timp017speakergraphiceq_graphiceq_gain_6 < -12) || (timp017speakergraphiceq_graphiceq_gain_6 > 12))
			{
				bIsValid = false;
			}
			else if((((int)timp017speakergraphiceq_graphiceq_gain_6 - -12) % 1) != 0 && (decimal)((int)timp017speakergraphiceq_graphiceq_gain_6) != 12)
			{
				bIsValid = false;
			}				
			return bIsValid;
		}
		/// <summary>
		/// Same range rule, applied to band 7.
		/// </summary>
		protected bool IsValidTIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_7(decimal timp017speakergraphiceq_graphiceq_gain_7)
		{
			bool bIsValid = true;
			if((timp017speakergraphiceq_graphiceq_gain_7 < -12) || (timp017speakergraphiceq_graphiceq_gain_7 > 12))
			{
				bIsValid = false;
			}
			else if((((int)timp017speakergraphiceq_graphiceq_gain_7 - -12) % 1) != 0 && (decimal)((int)timp017speakergraphiceq_graphiceq_gain_7) != 12)
			{
				bIsValid = false;
			}				
			return bIsValid;
		}
		/// <summary>
		/// Same range rule, applied to band 8.
		/// </summary>
		protected bool IsValidTIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_8(decimal timp017speakergraphiceq_graphiceq_gain_8)
		{
			bool bIsValid = true;
			if((timp017speakergraphiceq_graphiceq_gain_8 < -12) || (timp017speakergraphiceq_graphiceq_gain_8 > 12))
			{
				bIsValid = false;
			}
			else if((((int)timp017speakergraphiceq_graphiceq_gain_8 - -12) % 1) != 0 && (decimal)((int)timp017speakergraphiceq_graphiceq_gain_8) != 12)
			{
				bIsValid = false;
			}				
			return bIsValid;
		}
		/// <summary>
		/// Same range rule, applied to band 9.
		/// </summary>
		protected bool IsValidTIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_9(decimal timp017speakergraphiceq_graphiceq_gain_9)
		{
			bool bIsValid = true;
			if((timp017speakergraphiceq_graphiceq_gain_9 < -12) || (timp017speakergraphiceq_graphiceq_gain_9 > 12))
			{
				bIsValid = false;
			}
			else if((((int)timp017speakergraphiceq_graphiceq_gain_9 - -12) % 1) != 0 && (decimal)((int)timp017speakergraphiceq_graphiceq_gain_9) != 12)
			{
				bIsValid = false;
			}				
			return bIsValid;
		}
		/// <summary>
		/// Same range rule, applied to band 10, the last gain checked by IsValid.
		/// </summary>
		protected bool IsValidTIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_10(decimal timp017speakergraphiceq_graphiceq_gain_10)
		{
			bool bIsValid = true;
			if((timp017speakergraphiceq_graphiceq_gain_10 < -12) || (timp017speakergraphiceq_graphiceq_gain_10 > 12))
			{
				bIsValid = false;
			}
			else if((((int)timp017speakergraphiceq_graphiceq_gain_10 - -12) % 1) != 0 && (decimal)((int)timp017speakergraphiceq_graphiceq_gain_10) != 12)
			{
				bIsValid = false;
			}				
			return bIsValid;
		}
		/// <summary>
		/// Rejects only IDs above 4294967040; every uint from 0 up to that value passes.
		/// </summary>
		protected bool IsValidID(uint id)
		{
			bool bIsValid = true;
			if((id < 0) || (id > 4294967040))
			{
				bIsValid = false;
			}
			else if(((id % 1) != 0) && (id != 4294967040))
			{
				bIsValid = false;
			}				
			return bIsValid;
		}
		/// <summary>
		/// Rejects null and labels longer than 255 characters. The empty string is accepted, which
		/// is what the constructor and SetDefaultValues store.
		/// </summary>
		protected bool IsValidRmrLabel(string rmrlabel)
		{
			bool bIsValid = true;
			if((rmrlabel == null) || ((rmrlabel.Length < 0) || (rmrlabel.Length > 255)))
			{
				bIsValid = false;
			}				
			return bIsValid;
		}
		public virtual event PropertyChangedEventHandler PropertyChanged;
		/// <summary>
		/// Raises the event only when there is a subscriber and _SendNotification is true. Clearing
		/// that flag suppresses every notification from the setters.
		/// </summary>
		protected virtual void OnPropertyChanged(string name)
		{
			if(PropertyChanged != null && _SendNotification)
			{
				PropertyChanged(this, new PropertyChangedEventArgs(name));
			}
		}
		#endregion
		#region Fields
		/// <summary>
		/// The single store behind every property. It starts with all numeric members at zero and a
		/// null label until the constructor runs.
		/// </summary>
		private STIMP017SpeakerGRAPHICEQ _TIMP017SpeakerGRAPHICEQ;
		/// <summary>
		/// Both lists start empty, so code that reads them never meets null.
		/// </summary>
		protected List<XElement> _UnknownNodes = new List<XElement>();
		protected List<XAttribute> _UnknownAttributes = new List<XAttribute>();
		/// <summary>
		/// Gate checked by OnPropertyChanged; it starts true, so notifications are on by default.
		/// </summary>
		private bool _SendNotification = true;
		#endregion

	}
}
