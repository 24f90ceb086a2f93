/*
 * Holds one filter block's settings (a byte type, five strings, a byte enable flag, a numeric ID
 * and a label) as a bindable object, and converts them to and from the text formats that the EPA
 * helpers build. Every public setter clamps or validates its input before writing into one private
 * struct, and raises PropertyChanged only when it stores the value. The static ParameterNumber,
 * MaxParameterSize and PropertyID properties give each field's position and width.
 * GetEPACommandPayload and SetEPACommandPayload depend on those widths matching on both sides. The
 * config and macro builders address fields by the parameter numbers 1 to 7.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Xml.Linq;
using System.ComponentModel;

namespace EvveTor
{
	/// <summary>
	/// CTIMP013Moab_MicFILTER_3 - enhanced for data binding specifically with the RoomR constructs
	/// </summary>
	public class CTIMP013Moab_MicFILTER_3 : INotifyPropertyChanged
	{
		#region Properties

		/// <summary>
		/// Out-of-range input is clamped, not rejected: setting 200 stores 11 and raises the
		/// notification. So after this setter the value passes
		/// IsValidTIMP013Moab_MicFILTER_3_FILTER_3_TYPE.
		/// </summary>
		public byte TIMP013Moab_MicFILTER_3_FILTER_3_TYPE
		{
			get { return _TIMP013Moab_MicFILTER_3.TIMP013Moab_MicFILTER_3_FILTER_3_TYPE; }
			set 
			{ 
				byte val = value;
				if (val > 11)
				{
				    val = 11;
				}
				if (val < 0)
				{
				    val = 0;
				}
				if(IsValidTIMP013Moab_MicFILTER_3_FILTER_3_TYPE(val))
				{
					_TIMP013Moab_MicFILTER_3.TIMP013Moab_MicFILTER_3_FILTER_3_TYPE = val;
					OnPropertyChanged("TIMP013Moab_MicFILTER_3_FILTER_3_TYPE"); 
				}
			}
		}

		public string TIMP013Moab_MicFILTER_3_FILTER_3_FCY
		{
			get { return _TIMP013Moab_MicFILTER_3.TIMP013Moab_MicFILTER_3_FILTER_3_FCY; }
			set 
			{ 
				// The string setters do not clamp. If validation fails, for example with null or
				// an 11-character FCY, the old value stays and no notification is raised, so the
				// caller gets no signal that the value was dropped.
				string val = value; 
				if(IsValidTIMP013Moab_MicFILTER_3_FILTER_3_FCY(val))
				{
					_TIMP013Moab_MicFILTER_3.TIMP013Moab_MicFILTER_3_FILTER_3_FCY = val;
					OnPropertyChanged("TIMP013Moab_MicFILTER_3_FILTER_3_FCY"); 
				}
			}
		}

		/// <summary>
		/// The length limit of 7 here matches
		/// TIMP013Moab_MicFILTER_3_FILTER_3_GAIN_MaxParameterSize, so any stored value fits its
		/// padded slot in the command payload.
		/// </summary>
		public string TIMP013Moab_MicFILTER_3_FILTER_3_GAIN
		{
			get { return _TIMP013Moab_MicFILTER_3.TIMP013Moab_MicFILTER_3_FILTER_3_GAIN; }
			set 
			{ 
				string val = value; 
				if(IsValidTIMP013Moab_MicFILTER_3_FILTER_3_GAIN(val))
				{
					_TIMP013Moab_MicFILTER_3.TIMP013Moab_MicFILTER_3_FILTER_3_GAIN = val;
					OnPropertyChanged("TIMP013Moab_MicFILTER_3_FILTER_3_GAIN"); 
				}
			}
		}

		public string TIMP013Moab_MicFILTER_3_FILTER_3_SLOPE
		{
			get { return _TIMP013Moab_MicFILTER_3.TIMP013Moab_MicFILTER_3_FILTER_3_SLOPE; }
			set 
			{ 
				string val = value; 
				if(IsValidTIMP013Moab_MicFILTER_3_FILTER_3_SLOPE(val))
				{
					_TIMP013Moab_MicFILTER_3.TIMP013Moab_MicFILTER_3_FILTER_3_SLOPE = val;
					OnPropertyChanged("TIMP013Moab_MicFILTER_3_FILTER_3_SLOPE"); 
				}
			}
		}

		/// <summary>
		/// SFT accepts at most 3 characters, the smallest string slot in the payload.
		/// </summary>
		public string TIMP013Moab_MicFILTER_3_FILTER_3_SFT
		{
			get { return _TIMP013Moab_MicFILTER_3.TIMP013Moab_MicFILTER_3_FILTER_3_SFT; }
			set 
			{ 
				string val = value; 
				if(IsValidTIMP013Moab_MicFILTER_3_FILTER_3_SFT(val))
				{
					_TIMP013Moab_MicFILTER_3.TIMP013Moab_MicFILTER_3_FILTER_3_SFT = val;
					OnPropertyChanged("TIMP013Moab_MicFILTER_3_FILTER_3_SFT");
				}
			}
		}

		public string TIMP013Moab_MicFILTER_3_FILTER_3_BW
		{
			get { return _TIMP013Moab_MicFILTER_3.TIMP013Moab_MicFILTER_3_FILTER_3_BW; }
			set 
			{ 
				string val = value; 
				if(IsValidTIMP013Moab_MicFILTER_3_FILTER_3_BW(val))
				{
					_TIMP013Moab_MicFILTER_3.TIMP013Moab_MicFILTER_3_FILTER_3_BW = val;
					OnPropertyChanged("TIMP013Moab_MicFILTER_3_FILTER_3_BW"); 
				}
			}
		}

		/// <summary>
		/// Same clamp-then-validate pattern as TYPE, with a ceiling of 2, so setting 5 stores 2.
		/// </summary>
		public byte TIMP013Moab_MicFILTER_3_FILTER_3_ENABLE
		{
			get { return _TIMP013Moab_MicFILTER_3.TIMP013Moab_MicFILTER_3_FILTER_3_ENABLE; }
			set 
			{ 
				byte val = value;
				if (val > 2)
				{
				    val = 2;
				}
				if (val < 0)
				{
				    val = 0;
				}
				if(IsValidTIMP013Moab_MicFILTER_3_FILTER_3_ENABLE(val))
				{
					_TIMP013Moab_MicFILTER_3.TIMP013Moab_MicFILTER_3_FILTER_3_ENABLE = val;
					OnPropertyChanged("TIMP013Moab_MicFILTER_3_FILTER_3_ENABLE"); 
				}
			}
		}

		/// <summary>
		/// Values above 4294967040 are lowered to that ceiling, so setting uint.MaxValue stores
		/// 4294967040. ID feeds the hash code and the config prefixes.
		/// </summary>
		public uint ID
		{
			get { return _TIMP013Moab_MicFILTER_3.ID; }
			set 
			{ 
				uint val = value;
				if (val > 4294967040)
				{
				    val = 4294967040;
				}
				if (val < 0)
				{
				    val = 0;
				}
				if(IsValidID(val))
				{
					_TIMP013Moab_MicFILTER_3.ID = val;
					OnPropertyChanged("ID"); 
				}
			}
		}

		/// <summary>
		/// RmrLabel accepts up to 255 characters and takes no part in any EPA string or payload
		/// built here.
		/// </summary>
		public string RmrLabel
		{
			get { return _TIMP013Moab_MicFILTER_3.RmrLabel; }
			set 
			{ 
				string val = value; 
				if(IsValidRmrLabel(val))
				{
					_TIMP013Moab_MicFILTER_3.RmrLabel = val;
					OnPropertyChanged("RmrLabel"); 
				}
			}
		}
		
		#endregion


		#region ParameterNumber and MaxParameterSize Methods

		/// <summary>
		/// The parameter numbers 1 to 7 are the same literals that GetEPAConfigString writes and
		/// that GetEPAMacroString switches on. MaxParameterSize sets each field's slot width in the
		/// command payload and its total length.
		/// </summary>
		public static uint TIMP013Moab_MicFILTER_3_FILTER_3_TYPE_ParameterNumber
		{
			get { return 1; }
		}
		public static uint TIMP013Moab_MicFILTER_3_FILTER_3_TYPE_MaxParameterSize
		{
			get { return 3; }
		}
		public static uint TIMP013Moab_MicFILTER_3_FILTER_3_TYPE_PropertyID
		{
			get { return 3558; }
		}
		public static uint TIMP013Moab_MicFILTER_3_FILTER_3_FCY_ParameterNumber
		{
			get { return 2; }
		}
		public static uint TIMP013Moab_MicFILTER_3_FILTER_3_FCY_MaxParameterSize
		{
			get { return 10; }
		}
		public static uint TIMP013Moab_MicFILTER_3_FILTER_3_FCY_PropertyID
		{
			get { return 3559; }
		}
		public static uint TIMP013Moab_MicFILTER_3_FILTER_3_GAIN_ParameterNumber
		{
			get { return 3; }
		}
		public static uint TIMP013Moab_MicFILTER_3_FILTER_3_GAIN_MaxParameterSize
		{
			get { return 7; }
		}
		public static uint TIMP013Moab_MicFILTER_3_FILTER_3_GAIN_PropertyID
		{
			get { return 3560; }
		}
		public static uint TIMP013Moab_MicFILTER_3_FILTER_3_SLOPE_ParameterNumber
		{
			get { return 4; }
		}
		public static uint TIMP013Moab_MicFILTER_3_FILTER_3_SLOPE_MaxParameterSize
		{
			get { return 7; }
		}
		public static uint TIMP013Moab_MicFILTER_3_FILTER_3_SLOPE_PropertyID
		{
			get { return 3561; }
		}
		public static uint TIMP013Moab_MicFILTER_3_FILTER_3_SFT_ParameterNumber
		{
			get { return 5; }
		}
		public static uint TIMP013Moab_MicFILTER_3_FILTER_3_SFT_MaxParameterSize
		{
			get { return 3; }
		}
		public static uint TIMP013Moab_MicFILTER_3_FILTER_3_SFT_PropertyID
		{
			get { return 3562; }
		}
		public static uint TIMP013Moab_MicFILTER_3_FILTER_3_BW_ParameterNumber
		{
			get { return 6; }
		}
		public static uint TIMP013Moab_MicFILTER_3_FILTER_3_BW_MaxParameterSize
		{
			get { return 7; }
		}
		public static uint TIMP013Moab_MicFILTER_3_FILTER_3_BW_PropertyID
		{
			get { return 3563; }
		}
		public static uint TIMP013Moab_MicFILTER_3_FILTER_3_ENABLE_ParameterNumber
		{
			get { return 7; }
		}
		public static uint TIMP013Moab_MicFILTER_3_FILTER_3_ENABLE_MaxParameterSize
		{
			get { return 6; }
		}
		public static uint TIMP013Moab_MicFILTER_3_FILTER_3_ENABLE_PropertyID
		{
			get { return 3564; }
		}

		
		/// <summary>
		/// ID and RmrLabel have parameter number and size 0, so they add nothing to
		/// GetEPAPayloadLength and are not part of the command payload.
		/// </summary>
		public static uint ID_ParameterNumber
		{
			get { return 0; }
		}
		public static uint ID_MaxParameterSize
		{
			get { return 0; }
		}
		public static uint ID_PropertyID
		{
			get { return 4969; }
		}
		public static uint RmrLabel_ParameterNumber
		{
			get { return 0; }
		}
		public static uint RmrLabel_MaxParameterSize
		{
			get { return 0; }
		}
		public static uint RmrLabel_PropertyID
		{
			get { return 65538; }
		}

		#endregion

		/// <summary>
		/// Backing storage for all nine values. Because it is a struct held in a field, two
		/// instances never share state; SetValues copies field by field through the setters.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, CharSet=CharSet.Auto, Pack=1)]
		private struct STIMP013Moab_MicFILTER_3
		{
			public byte TIMP013Moab_MicFILTER_3_FILTER_3_TYPE;
			public string TIMP013Moab_MicFILTER_3_FILTER_3_FCY;
			public string TIMP013Moab_MicFILTER_3_FILTER_3_GAIN;
			public string TIMP013Moab_MicFILTER_3_FILTER_3_SLOPE;
			public string TIMP013Moab_MicFILTER_3_FILTER_3_SFT;
			public string TIMP013Moab_MicFILTER_3_FILTER_3_BW;
			public byte TIMP013Moab_MicFILTER_3_FILTER_3_ENABLE;
			public uint ID;
			public string RmrLabel;
		}

		private STIMP013Moab_MicFILTER_3 _TIMP013Moab_MicFILTER_3;

		public CTIMP013Moab_MicFILTER_3()
		{
			// The struct's string fields start as null. Setting them to empty here means the
			// getters return non-null strings before SetDefaultValues runs.
			_TIMP013Moab_MicFILTER_3.TIMP013Moab_MicFILTER_3_FILTER_3_FCY = string.Empty;
			_TIMP013Moab_MicFILTER_3.TIMP013Moab_MicFILTER_3_FILTER_3_GAIN = string.Empty;
			_TIMP013Moab_MicFILTER_3.TIMP013Moab_MicFILTER_3_FILTER_3_SLOPE = string.Empty;
			_TIMP013Moab_MicFILTER_3.TIMP013Moab_MicFILTER_3_FILTER_3_SFT = string.Empty;
			_TIMP013Moab_MicFILTER_3.TIMP013Moab_MicFILTER_3_FILTER_3_BW = string.Empty;
			_TIMP013Moab_MicFILTER_3.RmrLabel = string.Empty;

			// Defaults go through the public setters, so they are clamped and validated like any
			// other input. No handler can be attached yet, so no events reach anyone here.
			SetDefaultValues();
		}

		/// <summary>
		/// Chains to the parameterless constructor first, so defaults are set before the source's
		/// values are copied over them. A null source throws NullReferenceException inside
		/// SetValues.
		/// </summary>
		public CTIMP013Moab_MicFILTER_3(CTIMP013Moab_MicFILTER_3 timp013moab_micfilter_3)
			: this()
		{
			SetValues(timp013moab_micfilter_3);
		}

		~CTIMP013Moab_MicFILTER_3()
		{
		}

		
		#region Value Methods

		/// <summary>
		/// Virtual, and called from the constructor, so an override runs before a derived class's
		/// own constructor body.
		/// </summary>
		public virtual void SetDefaultValues()
		{
			TIMP013Moab_MicFILTER_3_FILTER_3_TYPE = 0;
			TIMP013Moab_MicFILTER_3_FILTER_3_FCY = "";
			TIMP013Moab_MicFILTER_3_FILTER_3_GAIN = "";
			TIMP013Moab_MicFILTER_3_FILTER_3_SLOPE = "";
			TIMP013Moab_MicFILTER_3_FILTER_3_SFT = "";
			TIMP013Moab_MicFILTER_3_FILTER_3_BW = "";
			TIMP013Moab_MicFILTER_3_FILTER_3_ENABLE = 0;
			ID = 0;
			RmrLabel = "";
		}

		/// <summary>
		/// Each value passes through its setter again. Values that were valid in the source stay
		/// unchanged, and each assignment that stores raises PropertyChanged on this instance.
		/// </summary>
		public void SetValues(CTIMP013Moab_MicFILTER_3 timp013moab_micfilter_3)
		{
			TIMP013Moab_MicFILTER_3_FILTER_3_TYPE = timp013moab_micfilter_3.TIMP013Moab_MicFILTER_3_FILTER_3_TYPE;
			TIMP013Moab_MicFILTER_3_FILTER_3_FCY = timp013moab_micfilter_3.TIMP013Moab_MicFILTER_3_FILTER_3_FCY;
			TIMP013Moab_MicFILTER_3_FILTER_3_GAIN = timp013moab_micfilter_3.TIMP013Moab_MicFILTER_3_FILTER_3_GAIN;
			TIMP013Moab_MicFILTER_3_FILTER_3_SLOPE = timp013moab_micfilter_3.TIMP013Moab_MicFILTER_3_FILTER_3_SLOPE;
			TIMP013Moab_MicFILTER_3_FILTER_3_SFT = timp013moab_micfilter_3.TIMP013Moab_MicFILTER_3_FILTER_3_SFT;
			TIMP013Moab_MicFILTER_3_FILTER_3_BW = timp013moab_micfilter_3.TIMP013Moab_MicFILTER_3_FILTER_3_BW;
			TIMP013Moab_MicFILTER_3_FILTER_3_ENABLE = timp013moab_micfilter_3.TIMP013Moab_MicFILTER_3_FILTER_3_ENABLE;
			ID = timp013moab_micfilter_3.ID;
			RmrLabel = timp013moab_micfilter_3.RmrLabel;
		}

		/// <summary>
		/// Compares all nine stored fields, strings by value with ==. Any object that is not this
		/// type, including null, compares unequal.
		/// </summary>
		public override bool Equals(object other)
		{
			return other is CTIMP013Moab_MicFILTER_3 
				&& _TIMP013Moab_MicFILTER_3.TIMP013Moab_MicFILTER_3_FILTER_3_TYPE == ((CTIMP013Moab_MicFILTER_3)other)._TIMP013Moab_MicFILTER_3.TIMP013Moab_MicFILTER_3_FILTER_3_TYPE 
				&& _TIMP013Moab_MicFILTER_3.TIMP013Moab_MicFILTER_3_FILTER_3_FCY == ((CTIMP013Moab_MicFILTER_3)other)._TIMP013Moab_MicFILTER_3.TIMP013Moab_MicFILTER_3_FILTER_3_FCY 
				&& _TIMP013Moab_MicFILTER_3.TIMP013Moab_MicFILTER_3_FILTER_3_GAIN == ((CTIMP013Moab_MicFILTER_3)other)._TIMP013Moab_MicFILTER_3.TIMP013Moab_MicFILTER_3_FILTER_3_GAIN 
				&& _TIMP013Moab_MicFILTER_3.TIMP013Moab_MicFILTER_3_FILTER_3_SLOPE == ((CTIMP013Moab_MicFILTER_3)other)._TIMP013Moab_MicFILTER_3.TIMP013Moab_MicFILTER_3_FILTER_3_SLOPE 
				&& _TIMP013Moab_MicFILTER_3.TIMP013Moab_MicFILTER_3_FILTER_3_SFT == ((CTIMP013Moab_MicFILTER_3)other)._TIMP013Moab_MicFILTER_3.TIMP013Moab_MicFILTER_3_FILTER_3_SFT 
				&& _TIMP013Moab_MicFILTER_3.TIMP013Moab_MicFILTER_3_FILTER_3_BW == ((CTIMP013Moab_MicFILTER_3)other)._TIMP013Moab_MicFILTER_3.TIMP013Moab_MicFILTER_3_FILTER_3_BW 
				&& _TIMP013Moab_MicFILTER_3.TIMP013Moab_MicFILTER_3_FILTER_3_ENABLE == ((CTIMP013Moab_MicFILTER_3)other)._TIMP013Moab_MicFILTER_3.TIMP013Moab_MicFILTER_3_FILTER_3_ENABLE 
				&& _TIMP013Moab_MicFILTER_3.ID == ((CTIMP013Moab_MicFILTER_3)other)._TIMP013Moab_MicFILTER_3.ID 
				&& _TIMP013Moab_MicFILTER_3.RmrLabel == ((CTIMP013Moab_MicFILTER_3)other)._TIMP013Moab_MicFILTER_3.RmrLabel;
		}

		// override object.GetHashCode
		public override int GetHashCode()
		{
			// Hashes only ID. This stays consistent with Equals, because equal objects have equal
			// IDs, but objects that differ only in other fields share a hash bucket.
			return ID.GetHashCode();
		}

		/// <summary>
		/// Re-checks the stored struct fields and stops at the first one that fails.
		/// </summary>
		public virtual bool IsValid()
		{
			return IsValidTIMP013Moab_MicFILTER_3_FILTER_3_TYPE(_TIMP013Moab_MicFILTER_3.TIMP013Moab_MicFILTER_3_FILTER_3_TYPE) 
				&& IsValidTIMP013Moab_MicFILTER_3_FILTER_3_FCY(_TIMP013Moab_MicFILTER_3.TIMP013Moab_MicFILTER_3_FILTER_3_FCY) 
				&& IsValidTIMP013Moab_MicFILTER_3_FILTER_3_GAIN(_TIMP013Moab_MicFILTER_3.TIMP013Moab_MicFILTER_3_FILTER_3_GAIN) 
				&& IsValidTIMP013Moab_MicFILTER_3_FILTER_3_SLOPE(_TIMP013Moab_MicFILTER_3.TIMP013Moab_MicFILTER_3_FILTER_3_SLOPE) 
				&& IsValidTIMP013Moab_MicFILTER_3_FILTER_3_SFT(_TIMP013Moab_MicFILTER_3.TIMP013Moab_MicFILTER_3_FILTER_3_SFT) 
				&& IsValidTIMP013Moab_MicFILTER_3_FILTER_3_BW(_TIMP013Moab_MicFILTER_3.TIMP013Moab_MicFILTER_3_FILTER_3_BW) 
				&& IsValidTIMP013Moab_MicFILTER_3_FILTER_3_ENABLE(_TIMP013Moab_MicFILTER_3.TIMP013Moab_MicFILTER_3_FILTER_3_ENABLE) 
				&& IsValidID(_TIMP013Moab_MicFILTER_3.ID) 
				&& IsValidRmrLabel(_TIMP013Moab_MicFILTER_3.RmrLabel) ;
		}
		#endregion

		#region EPA Helper Methods

		/// <summary>
		/// With ID 5 the prefix becomes "13,5," and each emitted line then reads like "13,5,13,1,3"
		/// for a TYPE of 3.
		/// </summary>
		public virtual void GetEPAConfigString(ref string configString)
		{
			string configBeginning = string.Format("{0},{1},", (ushort)13, ID);
			GetEPAConfigString(configBeginning, ref configString);
		}

		/// <summary>
		/// Appends seven CRLF-terminated lines, one for each parameter from 1 to 7, and never
		/// clears configString, so several blocks can be accumulated into one string. ID and
		/// RmrLabel are not emitted.
		/// </summary>
		public virtual void GetEPAConfigString(string configBeginning, ref string configString)
		{
			configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)13, (ushort)1, TIMP013Moab_MicFILTER_3_FILTER_3_TYPE);
			configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)13, (ushort)2, TIMP013Moab_MicFILTER_3_FILTER_3_FCY);
			configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)13, (ushort)3, TIMP013Moab_MicFILTER_3_FILTER_3_GAIN);
			configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)13, (ushort)4, TIMP013Moab_MicFILTER_3_FILTER_3_SLOPE);
			configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)13, (ushort)5, TIMP013Moab_MicFILTER_3_FILTER_3_SFT);
			configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)13, (ushort)6, TIMP013Moab_MicFILTER_3_FILTER_3_BW);
			configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)13, (ushort)7, TIMP013Moab_MicFILTER_3_FILTER_3_ENABLE);
		}

		/// <summary>
		/// Unlike GetEPAConfigString, this overwrites configString. With ID 5 the result is "13,5",
		/// with no trailing comma or newline.
		/// </summary>
		public virtual void GetEPAGroupConfigString(ref string configString)
		{
			configString = string.Format("{0},{1}",(ushort)13, ID );
		}

		/// <summary>
		/// Clears macrostring first, so any unmatched sub-block or parameter number yields an empty
		/// string. For example, prefix "P", sub-block 13, parameter 2 and FCY "1000" give "P,1000".
		/// </summary>
		public virtual void GetEPAMacroString(string prefix, UInt32 subBlockNumber, UInt32 parameterNumber, ref string macrostring)
		{
			macrostring = string.Empty;
			string configBeginning = string.Format("{0},{1},{2},", prefix, subBlockNumber, parameterNumber);
			// Only sub-block 13 is recognised. Any other value leaves the result empty.
			if (subBlockNumber == 13)
			{
				switch (parameterNumber)
				{
					case 1:
					{
						macrostring = string.Format("{0},{1}", prefix, TIMP013Moab_MicFILTER_3_FILTER_3_TYPE);
						break;
					}
					case 2:
					{
						macrostring = string.Format("{0},{1}", prefix, TIMP013Moab_MicFILTER_3_FILTER_3_FCY);
						break;
					}
					case 3:
					{
						macrostring = string.Format("{0},{1}", prefix, TIMP013Moab_MicFILTER_3_FILTER_3_GAIN);
						break;
					}
					case 4:
					{
						macrostring = string.Format("{0},{1}", prefix, TIMP013Moab_MicFILTER_3_FILTER_3_SLOPE);
						break;
					}
					case 5:
					{
						macrostring = string.Format("{0},{1}", prefix, TIMP013Moab_MicFILTER_3_FILTER_3_SFT);
						break;
					}
					case 6:
					{
						macrostring = string.Format("{0},{1}", prefix, TIMP013Moab_MicFILTER_3_FILTER_3_BW);
						break;
					}
					case 7:
					{
						macrostring = string.Format("{0},{1}", prefix, TIMP013Moab_MicFILTER_3_FILTER_3_ENABLE);
						break;
					}
					// Parameter numbers outside 1 to 7 fall through and leave macrostring empty.
					default:
					{
						break;
					}
				}
			}
		}

		/// <summary>
		/// Sums the fixed slot widths: 3 + 10 + 7 + 7 + 3 + 7 + 6 + 0 = 43. The result is a decimal
		/// string written into payloadLength, replacing its previous content.
		/// </summary>
		public virtual void GetEPAPayloadLength(ref string payloadLength)
		{
			UInt32 payloadLengthInt = TIMP013Moab_MicFILTER_3_FILTER_3_TYPE_MaxParameterSize
				+ TIMP013Moab_MicFILTER_3_FILTER_3_FCY_MaxParameterSize
				+ TIMP013Moab_MicFILTER_3_FILTER_3_GAIN_MaxParameterSize
				+ TIMP013Moab_MicFILTER_3_FILTER_3_SLOPE_MaxParameterSize
				+ TIMP013Moab_MicFILTER_3_FILTER_3_SFT_MaxParameterSize
				+ TIMP013Moab_MicFILTER_3_FILTER_3_BW_MaxParameterSize
				+ TIMP013Moab_MicFILTER_3_FILTER_3_ENABLE_MaxParameterSize
				+ ID_MaxParameterSize;
			payloadLength = string.Format("{0}", payloadLengthInt);
		}

		/// <summary>
		/// Appends to the caller's string and does not reset it. Numbers are passed with their
		/// maximum size, and strings are padded with NULs to their maximum size. SetEPACommandPayload
		/// reads strings back as fixed slices, so each one must fill its maximum size for the round
		/// trip to line up.
		/// </summary>
		public virtual void GetEPACommandPayload(ref string payload)
		{
			// The number is handed to C1Packet with its slot width and its own decimal digit
			// count. Field order here must match the read order in SetEPACommandPayload.
			payload += C1Packet.ConvertNumberToString(TIMP013Moab_MicFILTER_3_FILTER_3_TYPE
				, TIMP013Moab_MicFILTER_3_FILTER_3_TYPE_MaxParameterSize, TIMP013Moab_MicFILTER_3_FILTER_3_TYPE.ToString().Length);
			// PadRight only lengthens. The setters cap each string at its slot width, so a value
			// such as "1000" becomes "1000" followed by six NULs and fills exactly 10 characters.
			payload += TIMP013Moab_MicFILTER_3_FILTER_3_FCY.PadRight((int) TIMP013Moab_MicFILTER_3_FILTER_3_FCY_MaxParameterSize, '\0');
			payload += TIMP013Moab_MicFILTER_3_FILTER_3_GAIN.PadRight((int) TIMP013Moab_MicFILTER_3_FILTER_3_GAIN_MaxParameterSize, '\0');
			payload += TIMP013Moab_MicFILTER_3_FILTER_3_SLOPE.PadRight((int) TIMP013Moab_MicFILTER_3_FILTER_3_SLOPE_MaxParameterSize, '\0');
			payload += TIMP013Moab_MicFILTER_3_FILTER_3_SFT.PadRight((int) TIMP013Moab_MicFILTER_3_FILTER_3_SFT_MaxParameterSize, '\0');
			payload += TIMP013Moab_MicFILTER_3_FILTER_3_BW.PadRight((int) TIMP013Moab_MicFILTER_3_FILTER_3_BW_MaxParameterSize, '\0');
			payload += C1Packet.ConvertNumberToString(TIMP013Moab_MicFILTER_3_FILTER_3_ENABLE
				, TIMP013Moab_MicFILTER_3_FILTER_3_ENABLE_MaxParameterSize, TIMP013Moab_MicFILTER_3_FILTER_3_ENABLE.ToString().Length);
		}

		/// <summary>
		/// Reads the fields back in the same order and widths that GetEPACommandPayload writes.
		/// Each value goes through its setter, so it is clamped or validated and raises
		/// PropertyChanged when stored.
		/// </summary>
		public virtual void SetEPACommandPayload(string payload)
		{
			int start = 0;
			// start is passed by reference, and the code does not add the TYPE width itself. The
			// string slices that follow begin wherever the call leaves start.
			TIMP013Moab_MicFILTER_3_FILTER_3_TYPE = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref start, TIMP013Moab_MicFILTER_3_FILTER_3_TYPE_MaxParameterSize));

			// Each string is a fixed slice with NULs trimmed from both ends. A payload shorter
			// than start plus the slot width makes Substring throw ArgumentOutOfRangeException,
			// and fields already read stay updated.
			TIMP013Moab_MicFILTER_3_FILTER_3_FCY = payload.Substring(start, (int) TIMP013Moab_MicFILTER_3_FILTER_3_FCY_MaxParameterSize).Trim('\0');
			start += (int) TIMP013Moab_MicFILTER_3_FILTER_3_FCY_MaxParameterSize;

			TIMP013Moab_MicFILTER_3_FILTER_3_GAIN = payload.Substring(start, (int) TIMP013Moab_MicFILTER_3_FILTER_3_GAIN_MaxParameterSize).Trim('\0');
			start += (int) TIMP013Moab_MicFILTER_3_FILTER_3_GAIN_MaxParameterSize;

			TIMP013Moab_MicFILTER_3_FILTER_3_SLOPE = payload.Substring(start, (int) TIMP013Moab_MicFILTER_3_FILTER_3_SLOPE_MaxParameterSize).Trim('\0');
			start += (int) TIMP013Moab_MicFILTER_3_FILTER_3_SLOPE_MaxParameterSize;

			TIMP013Moab_MicFILTER_3_FILTER_3_SFT = payload.Substring(start, (int) TIMP013Moab_MicFILTER_3_FILTER_3_SFT_MaxParameterSize).Trim('\0');
			start += (int) TIMP013Moab_MicFILTER_3_FILTER_3_SFT_MaxParameterSize;

			TIMP013Moab_MicFILTER_3_FILTER_3_BW = payload.Substring(start, (int) TIMP013Moab_MicFILTER_3_FILTER_3_BW_MaxParameterSize).Trim('\0');
			start += (int) TIMP013Moab_MicFILTER_3_FILTER_3_BW_MaxParameterSize;

			// Convert.ToByte throws OverflowException if the decoded number is above 255. TYPE and
			// ENABLE share this step.
			TIMP013Moab_MicFILTER_3_FILTER_3_ENABLE = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref start, TIMP013Moab_MicFILTER_3_FILTER_3_ENABLE_MaxParameterSize));
			
		}

		#endregion

		#region Valid Methods

		/// <summary>
		/// Accepts 0 to 11 inclusive. The setter clamps first, so from that path only stored values
		/// reach here, while IsValid checks the struct directly.
		/// </summary>
		protected bool IsValidTIMP013Moab_MicFILTER_3_FILTER_3_TYPE(byte timp013moab_micfilter_3_filter_3_type)
		{
			bool ret = true;
			if(timp013moab_micfilter_3_filter_3_type < 0
				|| timp013moab_micfilter_3_filter_3_type > 11)
			{
				ret = false;
			}
			else
			{
				if( timp013moab_micfilter_3_filter_3_type % 1 != 0
					&& timp013moab_micfilter_3_filter_3_type != 11)
				{
					ret = false;
				}
			}
			return ret;
		}
		/// <summary>
		/// null fails, and so does any length above 10, which is the FCY slot width. An empty
		/// string passes.
		/// </summary>
		protected bool IsValidTIMP013Moab_MicFILTER_3_FILTER_3_FCY(string timp013moab_micfilter_3_filter_3_fcy)
		{
			bool ret = true;
			if(timp013moab_micfilter_3_filter_3_fcy == null
				|| timp013moab_micfilter_3_filter_3_fcy.Length < 0
				|| timp013moab_micfilter_3_filter_3_fcy.Length > 10)
			{
				ret = false;
			}
			return ret;
		}

		protected bool IsValidTIMP013Moab_MicFILTER_3_FILTER_3_GAIN(string timp013moab_micfilter_3_filter_3_gain)
		{
			bool ret = true;
			if(timp013moab_micfilter_3_filter_3_gain == null
				|| timp013moab_micfilter_3_filter_3_gain.Length < 0
				|| timp013moab_micfilter_3_filter_3_gain.Length > 7)
			{
				ret = false;
			}
			return ret;
		}

		protected bool IsValidTIMP013Moab_MicFILTER_3_FILTER_3_SLOPE(string timp013moab_micfilter_3_filter_3_slope)
		{
			bool ret = true;
			if(timp013moab_micfilter_3_filter_3_slope == null
				|| timp013moab_micfilter_3_filter_3_slope.Length < 0
				|| timp013moab_micfilter_3_filter_3_slope.Length > 7)
			{
				ret = false;
			}
			return ret;
		}

		protected bool IsValidTIMP013Moab_MicFILTER_3_FILTER_3_SFT(string timp013moab_micfilter_3_filter_3_sft)
		{
			bool ret = true;
			if(timp013moab_micfilter_3_filter_3_sft == null
				|| timp013moab_micfilter_3_filter_3_sft.Length < 0
				|| timp013moab_micfilter_3_filter_3_sft.Length > 3)
			{
				ret = false;
			}
			return ret;
		}

		protected bool IsValidTIMP013Moab_MicFILTER_3_FILTER_3_BW(string timp013moab_micfilter_3_filter_3_bw)
		{
			bool ret = true;
			if(timp013moab_micfilter_3_filter_3_bw == null
				|| timp013moab_micfilter_3_filter_3_bw.Length < 0
				|| timp013moab_micfilter_3_filter_3_bw.Length > 7)
			{
				ret = false;
			}
			return ret;
		}
		/// <summary>
		/// Accepts 0, 1 and 2 and rejects any higher byte.
		/// </summary>
		protected bool IsValidTIMP013Moab_MicFILTER_3_FILTER_3_ENABLE(byte timp013moab_micfilter_3_filter_3_enable)
		{
			bool ret = true;
			if(timp013moab_micfilter_3_filter_3_enable < 0
				|| timp013moab_micfilter_3_filter_3_enable > 2)
			{
				ret = false;
			}
			else
			{
				if( timp013moab_micfilter_3_filter_3_enable % 1 != 0
					&& timp013moab_micfilter_3_filter_3_enable != 2)
				{
					ret = false;
				}
			}
			return ret;
		}
		/// <summary>
		/// Accepts every uint up to and including 4294967040.
		/// </summary>
		protected bool IsValidID(uint id)
		{
			bool ret = true;
			if(id < 0
				|| id > 4294967040)
			{
				ret = false;
			}
			else
			{
				if( id % 1 != 0
					&& id != 4294967040)
				{
					ret = false;
				}
			}
			return ret;
		}
		/// <summary>
		/// null fails, and so does any label longer than 255 characters. Empty passes.
		/// </summary>
		protected bool IsValidRmrLabel(string rmrlabel)
		{
			bool ret = true;
			if(rmrlabel == null
				|| rmrlabel.Length < 0
				|| rmrlabel.Length > 255)
			{
				ret = false;
			}
			return ret;
		}
		/// <summary>
		/// Both lists start empty for each instance. Nothing in this class reads or fills them.
		/// </summary>
		protected List<XElement> _UnknownNodes = new List<XElement>();
		protected List<XAttribute> _UnknownAttributes = new List<XAttribute>();


		#endregion

		#region INotifyPropertyChanged
		public virtual event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Notification needs both a subscriber and this flag set to true.
		/// </summary>
		private bool _SendNotification = true;

		/// <summary>
		/// Setters pass their own property name as a literal, so renaming a property also requires
		/// updating that string, or bound views will miss the change.
		/// </summary>
		protected virtual void OnPropertyChanged(string name)
		{
			if (PropertyChanged != null && _SendNotification == true)
			{
				PropertyChanged(this, new PropertyChangedEventArgs(name));
			}
		}
		#endregion

	}
}
