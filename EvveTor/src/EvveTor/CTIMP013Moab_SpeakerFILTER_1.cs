/*
 * Holds a TYPE byte, five length-limited strings, an ENABLE byte, a numeric ID and a free-text
 * RmrLabel, and converts them to and from several text formats. All values live in one private
 * struct. Each public setter clamps or checks the new value, stores it only if the matching
 * IsValid method accepts it, then raises PropertyChanged. The EPA methods write fields in
 * parameter order 1 to 7 under sub-block 2, as CRLF lines, as one macro value, or as a fixed-width
 * payload. SetEPACommandPayload reads that payload back with the same order and widths.
 */
namespace EvveTor
{
	using System;
	using System.Collections.Generic;
	using System.Xml.Linq;
	using System.Runtime.InteropServices;

	/// <summary>
	/// Instances start with every string empty and every number zero. Equality covers all nine
	/// stored values, but the hash uses ID alone. Writes through any public property can be
	/// observed through PropertyChanged.
	/// </summary>
	public class CTIMP013Moab_SpeakerFILTER_1 : System.ComponentModel.INotifyPropertyChanged
	{
		#region Constructor
		/// <summary>
		/// The struct strings are set to empty before SetDefaultValues runs, so no string field is
		/// null at any point after construction. TYPE, ENABLE and ID are already zero as struct
		/// defaults.
		/// </summary>
		public CTIMP013Moab_SpeakerFILTER_1()
		{
			// initialize the data structure
			_TIMP013Moab_SpeakerFILTER_1.TIMP013Moab_SpeakerFILTER_1_FILTER_1_FCY = string.Empty;
			_TIMP013Moab_SpeakerFILTER_1.TIMP013Moab_SpeakerFILTER_1_FILTER_1_GAIN = string.Empty;
			_TIMP013Moab_SpeakerFILTER_1.TIMP013Moab_SpeakerFILTER_1_FILTER_1_SLOPE = string.Empty;
			_TIMP013Moab_SpeakerFILTER_1.TIMP013Moab_SpeakerFILTER_1_FILTER_1_SFT = string.Empty;
			_TIMP013Moab_SpeakerFILTER_1.TIMP013Moab_SpeakerFILTER_1_FILTER_1_BW = string.Empty;
			_TIMP013Moab_SpeakerFILTER_1.RmrLabel = string.Empty;

			// Defaults go through the public setters, so they pass the same checks as later
			// writes. Nothing can have subscribed to PropertyChanged yet, so no handler runs here.
			SetDefaultValues();
		}

		/// <summary>
		/// Sets defaults first through this(), then copies each property from the source through
		/// the setters. A null source throws NullReferenceException at the first property read
		/// inside SetValues.
		/// </summary>
		public CTIMP013Moab_SpeakerFILTER_1(CTIMP013Moab_SpeakerFILTER_1 timp013moab_speakerfilter_1)
			: this()
		{
			// Any value the source holds has already passed these setters once, so the copy stores
			// every field.
			SetValues(timp013moab_speakerfilter_1);
		}

		~CTIMP013Moab_SpeakerFILTER_1()
		{
		}
		#endregion

		#region Properties - Get/Set for each property
		/// <summary>
		/// Backing store for all nine values. Equals and IsValid read these fields directly rather
		/// than going through the properties.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Auto)]	private struct STIMP013Moab_SpeakerFILTER_1
		{
			public byte TIMP013Moab_SpeakerFILTER_1_FILTER_1_TYPE;
			public string TIMP013Moab_SpeakerFILTER_1_FILTER_1_FCY;
			public string TIMP013Moab_SpeakerFILTER_1_FILTER_1_GAIN;
			public string TIMP013Moab_SpeakerFILTER_1_FILTER_1_SLOPE;
			public string TIMP013Moab_SpeakerFILTER_1_FILTER_1_SFT;
			public string TIMP013Moab_SpeakerFILTER_1_FILTER_1_BW;
			public byte TIMP013Moab_SpeakerFILTER_1_FILTER_1_ENABLE;
			public uint ID;
			public string RmrLabel;
		};
		/// <summary>
		/// Because this is a struct field, it is part of each instance, and two instances never
		/// share this storage.
		/// </summary>
		STIMP013Moab_SpeakerFILTER_1 _TIMP013Moab_SpeakerFILTER_1;
		
			public byte TIMP013Moab_SpeakerFILTER_1_FILTER_1_TYPE
			{
				get { return _TIMP013Moab_SpeakerFILTER_1.TIMP013Moab_SpeakerFILTER_1_FILTER_1_TYPE; }
				set
				{
					byte tmp = value;

						// Clamps instead of rejecting. For example, 200 becomes 11, which the
						// validator accepts, so every byte given here ends up stored as a value
						// from 0 to 11.
						if (tmp > 11)
							tmp = 11;
						if (tmp < 0)
							tmp = 0;


					// The value is stored and the event raised only when the check passes. The
					// event fires even when the new value equals the old one, because nothing
					// compares them.
					if (IsValidTIMP013Moab_SpeakerFILTER_1_FILTER_1_TYPE(tmp))
					{
						_TIMP013Moab_SpeakerFILTER_1.TIMP013Moab_SpeakerFILTER_1_FILTER_1_TYPE = tmp;
						OnPropertyChanged("TIMP013Moab_SpeakerFILTER_1_FILTER_1_TYPE");
					}
				}
			}
		
			public string TIMP013Moab_SpeakerFILTER_1_FILTER_1_FCY
			{
				get { return _TIMP013Moab_SpeakerFILTER_1.TIMP013Moab_SpeakerFILTER_1_FILTER_1_FCY; }
				set
				{
					string tmp = value;
					
					// A null string, or one longer than 10 characters, is dropped without error:
					// the old value stays and no event is raised. The empty string passes. The
					// 10-character limit equals the width GetEPACommandPayload pads this field to.
					if (IsValidTIMP013Moab_SpeakerFILTER_1_FILTER_1_FCY(tmp))
					{
						_TIMP013Moab_SpeakerFILTER_1.TIMP013Moab_SpeakerFILTER_1_FILTER_1_FCY = tmp;
						OnPropertyChanged("TIMP013Moab_SpeakerFILTER_1_FILTER_1_FCY");
					}
				}
			}
		
			public string TIMP013Moab_SpeakerFILTER_1_FILTER_1_GAIN
			{
				get { return _TIMP013Moab_SpeakerFILTER_1.TIMP013Moab_SpeakerFILTER_1_FILTER_1_GAIN; }
				set
				{
					string tmp = value;
					
					// Same rule with a limit of 7 characters. For example, "12.3456" (7
					// characters) is stored, while "12.34567" is ignored.
					if (IsValidTIMP013Moab_SpeakerFILTER_1_FILTER_1_GAIN(tmp))
					{
						_TIMP013Moab_SpeakerFILTER_1.TIMP013Moab_SpeakerFILTER_1_FILTER_1_GAIN = tmp;
						OnPropertyChanged("TIMP013Moab_SpeakerFILTER_1_FILTER_1_GAIN");
					}
				}
			}
		
			public string TIMP013Moab_SpeakerFILTER_1_FILTER_1_SLOPE
			{
				get { return _TIMP013Moab_SpeakerFILTER_1.TIMP013Moab_SpeakerFILTER_1_FILTER_1_SLOPE; }
				set
				{
					string tmp = value;
					
					// Same rule with a limit of 7 characters, which equals this field's payload
					// width.
					if (IsValidTIMP013Moab_SpeakerFILTER_1_FILTER_1_SLOPE(tmp))
					{
						_TIMP013Moab_SpeakerFILTER_1.TIMP013Moab_SpeakerFILTER_1_FILTER_1_SLOPE = tmp;
						OnPropertyChanged("TIMP013Moab_SpeakerFILTER_1_FILTER_1_SLOPE");
					}
				}
			}
		
			public string TIMP013Moab_SpeakerFILTER_1_FILTER_1_SFT
			{
				get { return _TIMP013Moab_SpeakerFILTER_1.TIMP013Moab_SpeakerFILTER_1_FILTER_1_SFT; }
				set
				{
					string tmp = value;
					
					// Limit of 3 characters. A 4-character string such as "1000" is ignored, and
					// the previous value remains.
					if (IsValidTIMP013Moab_SpeakerFILTER_1_FILTER_1_SFT(tmp))
					{
						_TIMP013Moab_SpeakerFILTER_1.TIMP013Moab_SpeakerFILTER_1_FILTER_1_SFT = tmp;
						OnPropertyChanged("TIMP013Moab_SpeakerFILTER_1_FILTER_1_SFT");
					}
				}
			}
		
			public string TIMP013Moab_SpeakerFILTER_1_FILTER_1_BW
			{
				get { return _TIMP013Moab_SpeakerFILTER_1.TIMP013Moab_SpeakerFILTER_1_FILTER_1_BW; }
				set
				{
					string tmp = value;
					
					// Limit of 7 characters, which equals this field's payload width.
					if (IsValidTIMP013Moab_SpeakerFILTER_1_FILTER_1_BW(tmp))
					{
						_TIMP013Moab_SpeakerFILTER_1.TIMP013Moab_SpeakerFILTER_1_FILTER_1_BW = tmp;
						OnPropertyChanged("TIMP013Moab_SpeakerFILTER_1_FILTER_1_BW");
					}
				}
			}
		
			public byte TIMP013Moab_SpeakerFILTER_1_FILTER_1_ENABLE
			{
				get { return _TIMP013Moab_SpeakerFILTER_1.TIMP013Moab_SpeakerFILTER_1_FILTER_1_ENABLE; }
				set
				{
					byte tmp = value;

						// Clamps to 2. For example, 5 is stored as 2, so any byte given ends up
						// stored as 0, 1 or 2.
						if (tmp > 2)
							tmp = 2;
						if (tmp < 0)
							tmp = 0;


					if (IsValidTIMP013Moab_SpeakerFILTER_1_FILTER_1_ENABLE(tmp))
					{
						_TIMP013Moab_SpeakerFILTER_1.TIMP013Moab_SpeakerFILTER_1_FILTER_1_ENABLE = tmp;
						OnPropertyChanged("TIMP013Moab_SpeakerFILTER_1_FILTER_1_ENABLE");
					}
				}
			}
		
			public uint ID
			{
				get { return _TIMP013Moab_SpeakerFILTER_1.ID; }
				set
				{
					uint tmp = value;

						// Only values above the ceiling change. For example, 4294967295 is stored
						// as 4294967040, and every lower value is kept as given.
						if (tmp > 4294967040)
							tmp = 4294967040;
						if (tmp < 0)
							tmp = 0;


					if (IsValidID(tmp))
					{
						_TIMP013Moab_SpeakerFILTER_1.ID = tmp;
						OnPropertyChanged("ID");
					}
				}
			}
		
			/// <summary>
			/// Not part of any EPA output. It is used only by equality, validation and copying.
			/// </summary>
			public string RmrLabel
			{
				get { return _TIMP013Moab_SpeakerFILTER_1.RmrLabel; }
				set
				{
					string tmp = value;
					
					// Null, or a string longer than 255 characters, is ignored, keeping the
					// previous label.
					if (IsValidRmrLabel(tmp))
					{
						_TIMP013Moab_SpeakerFILTER_1.RmrLabel = tmp;
						OnPropertyChanged("RmrLabel");
					}
				}
			}
		
		#endregion
		
		#region Static Properties

		/// <summary>
		/// Each field has three fixed numbers. ParameterNumber matches the parameter index written
		/// in the config lines and tested in the macro switch. MaxParameterSize is the field's
		/// width in the command payload. PropertyID is a separate fixed identifier. ID and RmrLabel
		/// have a parameter number and width of 0.
		/// </summary>
		public static uint TIMP013Moab_SpeakerFILTER_1_FILTER_1_TYPE_ParameterNumber { get { return 1; } }
		public static uint TIMP013Moab_SpeakerFILTER_1_FILTER_1_TYPE_MaxParameterSize { get { return 3; } }
		public static uint TIMP013Moab_SpeakerFILTER_1_FILTER_1_TYPE_PropertyID { get { return 3864; } }
		public static uint TIMP013Moab_SpeakerFILTER_1_FILTER_1_FCY_ParameterNumber { get { return 2; } }
		public static uint TIMP013Moab_SpeakerFILTER_1_FILTER_1_FCY_MaxParameterSize { get { return 10; } }
		public static uint TIMP013Moab_SpeakerFILTER_1_FILTER_1_FCY_PropertyID { get { return 3865; } }
		public static uint TIMP013Moab_SpeakerFILTER_1_FILTER_1_GAIN_ParameterNumber { get { return 3; } }
		public static uint TIMP013Moab_SpeakerFILTER_1_FILTER_1_GAIN_MaxParameterSize { get { return 7; } }
		public static uint TIMP013Moab_SpeakerFILTER_1_FILTER_1_GAIN_PropertyID { get { return 3866; } }
		public static uint TIMP013Moab_SpeakerFILTER_1_FILTER_1_SLOPE_ParameterNumber { get { return 4; } }
		public static uint TIMP013Moab_SpeakerFILTER_1_FILTER_1_SLOPE_MaxParameterSize { get { return 7; } }
		public static uint TIMP013Moab_SpeakerFILTER_1_FILTER_1_SLOPE_PropertyID { get { return 3867; } }
		public static uint TIMP013Moab_SpeakerFILTER_1_FILTER_1_SFT_ParameterNumber { get { return 5; } }
		public static uint TIMP013Moab_SpeakerFILTER_1_FILTER_1_SFT_MaxParameterSize { get { return 3; } }
		public static uint TIMP013Moab_SpeakerFILTER_1_FILTER_1_SFT_PropertyID { get { return 3868; } }
		public static uint TIMP013Moab_SpeakerFILTER_1_FILTER_1_BW_ParameterNumber { get { return 6; } }
		public static uint TIMP013Moab_SpeakerFILTER_1_FILTER_1_BW_MaxParameterSize { get { return 7; } }
		public static uint TIMP013Moab_SpeakerFILTER_1_FILTER_1_BW_PropertyID { get { return 3869; } }
		public static uint TIMP013Moab_SpeakerFILTER_1_FILTER_1_ENABLE_ParameterNumber { get { return 7; } }
		public static uint TIMP013Moab_SpeakerFILTER_1_FILTER_1_ENABLE_MaxParameterSize { get { return 6; } }
		public static uint TIMP013Moab_SpeakerFILTER_1_FILTER_1_ENABLE_PropertyID { get { return 3870; } }
		public static uint ID_ParameterNumber { get { return 0; } }
		public static uint ID_MaxParameterSize { get { return 0; } }
		public static uint ID_PropertyID { get { return 4969; } }
		public static uint RmrLabel_ParameterNumber { get { return 0; } }
		public static uint RmrLabel_MaxParameterSize { get { return 0; } }
		public static uint RmrLabel_PropertyID { get { return 65538; } }
		#endregion

		#region Methods
		/// <summary>
		/// set class properties to default values
		/// </summary>
		public virtual void SetDefaultValues()
		{
			// Each assignment goes through a setter, so it raises PropertyChanged when
			// notifications are on and a handler is attached. The constructor calls this method,
			// including any override in a derived class.
			TIMP013Moab_SpeakerFILTER_1_FILTER_1_TYPE = 0;
			TIMP013Moab_SpeakerFILTER_1_FILTER_1_FCY = "";
			TIMP013Moab_SpeakerFILTER_1_FILTER_1_GAIN = "";
			TIMP013Moab_SpeakerFILTER_1_FILTER_1_SLOPE = "";
			TIMP013Moab_SpeakerFILTER_1_FILTER_1_SFT = "";
			TIMP013Moab_SpeakerFILTER_1_FILTER_1_BW = "";
			TIMP013Moab_SpeakerFILTER_1_FILTER_1_ENABLE = 0;
			ID = 0;
			RmrLabel = "";
		}

		/// <summary>
		///	set class properties using another class's property values
		/// </summary>
		/// <param name="timp013moab_speakerfilter_1">CTIMP013Moab_SpeakerFILTER_1 - class to get values from</param>
		public void SetValues(CTIMP013Moab_SpeakerFILTER_1 timp013moab_speakerfilter_1)
		{
			// Copies property by property through the setters, so the target raises one event per
			// field. Values come from the source's properties, not its struct. _UnknownNodes and
			// _UnknownAttributes are not copied.
			TIMP013Moab_SpeakerFILTER_1_FILTER_1_TYPE = timp013moab_speakerfilter_1.TIMP013Moab_SpeakerFILTER_1_FILTER_1_TYPE;
			TIMP013Moab_SpeakerFILTER_1_FILTER_1_FCY = timp013moab_speakerfilter_1.TIMP013Moab_SpeakerFILTER_1_FILTER_1_FCY;
			TIMP013Moab_SpeakerFILTER_1_FILTER_1_GAIN = timp013moab_speakerfilter_1.TIMP013Moab_SpeakerFILTER_1_FILTER_1_GAIN;
			TIMP013Moab_SpeakerFILTER_1_FILTER_1_SLOPE = timp013moab_speakerfilter_1.TIMP013Moab_SpeakerFILTER_1_FILTER_1_SLOPE;
			TIMP013Moab_SpeakerFILTER_1_FILTER_1_SFT = timp013moab_speakerfilter_1.TIMP013Moab_SpeakerFILTER_1_FILTER_1_SFT;
			TIMP013Moab_SpeakerFILTER_1_FILTER_1_BW = timp013moab_speakerfilter_1.TIMP013Moab_SpeakerFILTER_1_FILTER_1_BW;
			TIMP013Moab_SpeakerFILTER_1_FILTER_1_ENABLE = timp013moab_speakerfilter_1.TIMP013Moab_SpeakerFILTER_1_FILTER_1_ENABLE;
			ID = timp013moab_speakerfilter_1.ID;
			RmrLabel = timp013moab_speakerfilter_1.RmrLabel;
		}

		/// <summary>
		///	compare a class's properties
		/// </summary>
		/// <param name="other">object - class to compare properties with</param>
		/// <returns>bool - true if equal or false if not</returns>
		public override bool Equals(object other) 
		{
			// A null argument and objects of other types give false. An instance of a derived
			// class passes the is check and is compared on these fields only.
			if (!(other is CTIMP013Moab_SpeakerFILTER_1))
				return false;
			else
				return ((_TIMP013Moab_SpeakerFILTER_1.TIMP013Moab_SpeakerFILTER_1_FILTER_1_TYPE == ((CTIMP013Moab_SpeakerFILTER_1)other)._TIMP013Moab_SpeakerFILTER_1.TIMP013Moab_SpeakerFILTER_1_FILTER_1_TYPE) && 
			(_TIMP013Moab_SpeakerFILTER_1.TIMP013Moab_SpeakerFILTER_1_FILTER_1_FCY == ((CTIMP013Moab_SpeakerFILTER_1)other)._TIMP013Moab_SpeakerFILTER_1.TIMP013Moab_SpeakerFILTER_1_FILTER_1_FCY) && 
			(_TIMP013Moab_SpeakerFILTER_1.TIMP013Moab_SpeakerFILTER_1_FILTER_1_GAIN == ((CTIMP013Moab_SpeakerFILTER_1)other)._TIMP013Moab_SpeakerFILTER_1.TIMP013Moab_SpeakerFILTER_1_FILTER_1_GAIN) && 
			(_TIMP013Moab_SpeakerFILTER_1.TIMP013Moab_SpeakerFILTER_1_FILTER_1_SLOPE == ((CTIMP013Moab_SpeakerFILTER_1)other)._TIMP013Moab_SpeakerFILTER_1.TIMP013Moab_SpeakerFILTER_1_FILTER_1_SLOPE) && 
			(_TIMP013Moab_SpeakerFILTER_1.TIMP013Moab_SpeakerFILTER_1_FILTER_1_SFT == ((CTIMP013Moab_SpeakerFILTER_1)other)._TIMP013Moab_SpeakerFILTER_1.TIMP013Moab_SpeakerFILTER_1_FILTER_1_SFT) && 
			(_TIMP013Moab_SpeakerFILTER_1.TIMP013Moab_SpeakerFILTER_1_FILTER_1_BW == ((CTIMP013Moab_SpeakerFILTER_1)other)._TIMP013Moab_SpeakerFILTER_1.TIMP013Moab_SpeakerFILTER_1_FILTER_1_BW) && 
			(_TIMP013Moab_SpeakerFILTER_1.TIMP013Moab_SpeakerFILTER_1_FILTER_1_ENABLE == ((CTIMP013Moab_SpeakerFILTER_1)other)._TIMP013Moab_SpeakerFILTER_1.TIMP013Moab_SpeakerFILTER_1_FILTER_1_ENABLE) && 
			(_TIMP013Moab_SpeakerFILTER_1.ID == ((CTIMP013Moab_SpeakerFILTER_1)other)._TIMP013Moab_SpeakerFILTER_1.ID) && 
			(_TIMP013Moab_SpeakerFILTER_1.RmrLabel == ((CTIMP013Moab_SpeakerFILTER_1)other)._TIMP013Moab_SpeakerFILTER_1.RmrLabel));
		}

		/// <summary>
		/// returns the hash code of the ID, which Equals compares
		/// </summary>
		/// <returns>int - hash code</returns>
		public override int GetHashCode()
		{
			// Instances that Equals reports as equal share an ID, so they produce the same hash
			// code.
			return ID.GetHashCode();
		}

		/// <summary>
		/// check if all property values are valid
		/// </summary>
		/// <returns>bool - true or false</returns>
		public virtual bool IsValid()
		{
			// Re-runs each field's validator on the stored struct values and stops at the first
			// failure. RmrLabel is checked here even though no EPA output contains it.
			return (
			(IsValidTIMP013Moab_SpeakerFILTER_1_FILTER_1_TYPE(_TIMP013Moab_SpeakerFILTER_1.TIMP013Moab_SpeakerFILTER_1_FILTER_1_TYPE)) && 
			(IsValidTIMP013Moab_SpeakerFILTER_1_FILTER_1_FCY(_TIMP013Moab_SpeakerFILTER_1.TIMP013Moab_SpeakerFILTER_1_FILTER_1_FCY)) && 
			(IsValidTIMP013Moab_SpeakerFILTER_1_FILTER_1_GAIN(_TIMP013Moab_SpeakerFILTER_1.TIMP013Moab_SpeakerFILTER_1_FILTER_1_GAIN)) && 
			(IsValidTIMP013Moab_SpeakerFILTER_1_FILTER_1_SLOPE(_TIMP013Moab_SpeakerFILTER_1.TIMP013Moab_SpeakerFILTER_1_FILTER_1_SLOPE)) && 
			(IsValidTIMP013Moab_SpeakerFILTER_1_FILTER_1_SFT(_TIMP013Moab_SpeakerFILTER_1.TIMP013Moab_SpeakerFILTER_1_FILTER_1_SFT)) && 
			(IsValidTIMP013Moab_SpeakerFILTER_1_FILTER_1_BW(_TIMP013Moab_SpeakerFILTER_1.TIMP013Moab_SpeakerFILTER_1_FILTER_1_BW)) && 
			(IsValidTIMP013Moab_SpeakerFILTER_1_FILTER_1_ENABLE(_TIMP013Moab_SpeakerFILTER_1.TIMP013Moab_SpeakerFILTER_1_FILTER_1_ENABLE)) && 
			(IsValidID(_TIMP013Moab_SpeakerFILTER_1.ID)) && 
			(IsValidRmrLabel(_TIMP013Moab_SpeakerFILTER_1.RmrLabel)));
		}

		/// <summary>
		/// Gets the class' configuration needed for EPA configuration
		/// </summary>
		/// <param name="configString">string - string containing config string - passed by reference</param>
		public virtual void GetEPAConfigString(ref string configString)
		{
			// Builds the line prefix from sub-block 2 and the ID. With ID 5, the prefix is "2,5,".
			string tmpConfigString = string.Format("{0},{1},", (ushort)2, ID);
			GetEPAConfigString(tmpConfigString, ref configString);
		}

		/// <summary>
		/// Gets the class' configuration needed for EPA configuration
		/// </summary>
		/// <param name="configBeginning">string - string to prepend to configString at the beginning</param>
		/// <param name="configString">string - string containing config string - passed by reference</param>
		public virtual void GetEPAConfigString(string configBeginning, ref string configString)
		{
			// Appends to configString and never replaces it, adding seven CRLF-terminated lines,
			// one for each parameter from 1 to 7. With prefix "2,5," and TYPE 3, the first line is
			// "2,5,2,1,3". A null configString is treated as empty by string concatenation.
			configString = configString + string.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)2, (ushort)1, TIMP013Moab_SpeakerFILTER_1_FILTER_1_TYPE);
			configString = configString + string.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)2, (ushort)2, TIMP013Moab_SpeakerFILTER_1_FILTER_1_FCY);
			configString = configString + string.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)2, (ushort)3, TIMP013Moab_SpeakerFILTER_1_FILTER_1_GAIN);
			configString = configString + string.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)2, (ushort)4, TIMP013Moab_SpeakerFILTER_1_FILTER_1_SLOPE);
			configString = configString + string.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)2, (ushort)5, TIMP013Moab_SpeakerFILTER_1_FILTER_1_SFT);
			configString = configString + string.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)2, (ushort)6, TIMP013Moab_SpeakerFILTER_1_FILTER_1_BW);
			configString = configString + string.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)2, (ushort)7, TIMP013Moab_SpeakerFILTER_1_FILTER_1_ENABLE);
		}

		/// <summary>
		/// Gets the class' configuration needed for EPA configuration
		/// </summary>
		/// <param name="configString">string - config string passed by reference</param>
		public virtual void GetEPAGroupConfigString(ref string configString)
		{
			// Replaces configString rather than appending to it. The result holds only the
			// sub-block and the ID, for example "2,5" for ID 5, with no trailing comma.
			configString = string.Format("{0},{1}", 2, ID);
		}

		/// <summary>
		/// Gets the class' configuration needed for EPA configuration
		/// </summary>
		/// <param name="prefix">string - prefix containing block#/subblock#</param>
		/// <param name="subBlockNumber">uint - subblock number of parameter</param>
		/// <param name="parameterNumber">uint - parameter number</param>
		/// <param name="macrostring">string - returned macro</param>
		public virtual void GetEPAMacroString(string prefix, uint subBlockNumber, uint parameterNumber, ref string macrostring)
		{
			// Cleared first, so a sub-block other than 2, or a parameter number outside 1 to 7,
			// leaves an empty string.
			macrostring = string.Empty;
			string macroString = string.Format("{0},{1},{2},", prefix, subBlockNumber, parameterNumber);

			switch (subBlockNumber)
			{
				case 2:
				#region TIMP013Moab_SpeakerFILTER_1
				// Each case gives the prefix, a comma and the current value. For example, prefix
				// "X" with TYPE 4 gives "X,4". The sub-block and parameter number themselves are
				// not included in the result.
				switch (parameterNumber)
				{
					case 1:
						macrostring = string.Format("{0},{1}", prefix, TIMP013Moab_SpeakerFILTER_1_FILTER_1_TYPE);
						break;
					case 2:
						macrostring = string.Format("{0},{1}", prefix, TIMP013Moab_SpeakerFILTER_1_FILTER_1_FCY);
						break;
					case 3:
						macrostring = string.Format("{0},{1}", prefix, TIMP013Moab_SpeakerFILTER_1_FILTER_1_GAIN);
						break;
					case 4:
						macrostring = string.Format("{0},{1}", prefix, TIMP013Moab_SpeakerFILTER_1_FILTER_1_SLOPE);
						break;
					case 5:
						macrostring = string.Format("{0},{1}", prefix, TIMP013Moab_SpeakerFILTER_1_FILTER_1_SFT);
						break;
					case 6:
						macrostring = string.Format("{0},{1}", prefix, TIMP013Moab_SpeakerFILTER_1_FILTER_1_BW);
						break;
					case 7:
						macrostring = string.Format("{0},{1}", prefix, TIMP013Moab_SpeakerFILTER_1_FILTER_1_ENABLE);
						break;
				}
				#endregion
				break;
			}
		}

		/// <summary>
		/// Gets the class' payload length needed for EPA configuration
		/// </summary>
		/// <param name="payloadLength">string - length of the payload returned by reference</param>
		public virtual void GetEPAPayloadLength(ref string payloadLength)
		{
			// Sums the fixed widths, not the lengths of the current values: 3+10+7+7+3+7+6+0 = 43,
			// returned as the string "43". RmrLabel adds nothing.
			uint length = 0;

			length = length + TIMP013Moab_SpeakerFILTER_1_FILTER_1_TYPE_MaxParameterSize;
			length = length + TIMP013Moab_SpeakerFILTER_1_FILTER_1_FCY_MaxParameterSize;
			length = length + TIMP013Moab_SpeakerFILTER_1_FILTER_1_GAIN_MaxParameterSize;
			length = length + TIMP013Moab_SpeakerFILTER_1_FILTER_1_SLOPE_MaxParameterSize;
			length = length + TIMP013Moab_SpeakerFILTER_1_FILTER_1_SFT_MaxParameterSize;
			length = length + TIMP013Moab_SpeakerFILTER_1_FILTER_1_BW_MaxParameterSize;
			length = length + TIMP013Moab_SpeakerFILTER_1_FILTER_1_ENABLE_MaxParameterSize;
			length = length + ID_MaxParameterSize;

			// Overwrites payloadLength rather than appending to it, unlike the config and payload
			// builders.
			payloadLength = string.Format("{0}", length);
		}

		/// <summary>
		/// Gets the class' payload command needed for EPA configuration
		/// </summary>
		/// <param name="payload">string - command paylod returned by reference</param>
		public virtual void GetEPACommandPayload(ref string payload)
		{
			// Appends to whatever payload already holds. TYPE is passed to
			// C1Packet.ConvertNumberToString with its width of 3 and its digit count. For example,
			// a value of 11 gives a count of 2.
			payload = payload + C1Packet.ConvertNumberToString(TIMP013Moab_SpeakerFILTER_1_FILTER_1_TYPE, TIMP013Moab_SpeakerFILTER_1_FILTER_1_TYPE_MaxParameterSize, TIMP013Moab_SpeakerFILTER_1_FILTER_1_TYPE.ToString().Length);
			// String fields are NUL-padded to their full MaxParameterSize width, as
			// SetEPACommandPayload expects.
			payload = payload + TIMP013Moab_SpeakerFILTER_1_FILTER_1_FCY.PadRight((int)TIMP013Moab_SpeakerFILTER_1_FILTER_1_FCY_MaxParameterSize, '\0');
			// The setters cap each string at its width, so PadRight yields exactly that many
			// characters. The five string fields together take 10+7+7+3+7 = 34 characters.
			payload = payload + TIMP013Moab_SpeakerFILTER_1_FILTER_1_GAIN.PadRight((int)TIMP013Moab_SpeakerFILTER_1_FILTER_1_GAIN_MaxParameterSize, '\0');
			payload = payload + TIMP013Moab_SpeakerFILTER_1_FILTER_1_SLOPE.PadRight((int)TIMP013Moab_SpeakerFILTER_1_FILTER_1_SLOPE_MaxParameterSize, '\0');
			payload = payload + TIMP013Moab_SpeakerFILTER_1_FILTER_1_SFT.PadRight((int)TIMP013Moab_SpeakerFILTER_1_FILTER_1_SFT_MaxParameterSize, '\0');
			payload = payload + TIMP013Moab_SpeakerFILTER_1_FILTER_1_BW.PadRight((int)TIMP013Moab_SpeakerFILTER_1_FILTER_1_BW_MaxParameterSize, '\0');
			// ENABLE uses a width of 6 and is written last. SetEPACommandPayload reads it last as
			// well.
			payload = payload + C1Packet.ConvertNumberToString(TIMP013Moab_SpeakerFILTER_1_FILTER_1_ENABLE, TIMP013Moab_SpeakerFILTER_1_FILTER_1_ENABLE_MaxParameterSize, TIMP013Moab_SpeakerFILTER_1_FILTER_1_ENABLE.ToString().Length);
		}

		/// <summary>
		/// Sets the class' properties when passed in a command payload
		/// </summary>
		/// <param name="payload">string - string to parse for the property values</param>
		public virtual void SetEPACommandPayload(string payload)
		{
			// Reads the fields in the same order and widths GetEPACommandPayload writes them, with
			// index tracking the read position. ID and RmrLabel are not in the payload and keep
			// their current values.
			int index = 0;

			// C1Packet.ConvertStringToNumber receives index by reference, and the Substring that
			// follows starts from whatever index it leaves. Convert.ToByte throws
			// OverflowException outside 0 to 255. In-range values go through the setter, which
			// clamps them to 11.
			TIMP013Moab_SpeakerFILTER_1_FILTER_1_TYPE = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref index, TIMP013Moab_SpeakerFILTER_1_FILTER_1_TYPE_MaxParameterSize));
			// Each string field takes exactly its width and has NUL padding trimmed from both
			// ends. For example, "1000" followed by six NULs gives "1000". Substring throws
			// ArgumentOutOfRangeException if the payload is shorter than the layout needs.
			TIMP013Moab_SpeakerFILTER_1_FILTER_1_FCY = payload.Substring(index, (int)(TIMP013Moab_SpeakerFILTER_1_FILTER_1_FCY_MaxParameterSize)).Trim('\0');
			// Advancing by the fixed width, not the trimmed length, keeps the next field aligned
			// when a value was shorter than its width.
			index = (int)(index + TIMP013Moab_SpeakerFILTER_1_FILTER_1_FCY_MaxParameterSize);
			TIMP013Moab_SpeakerFILTER_1_FILTER_1_GAIN = payload.Substring(index, (int)(TIMP013Moab_SpeakerFILTER_1_FILTER_1_GAIN_MaxParameterSize)).Trim('\0');
			index = (int)(index + TIMP013Moab_SpeakerFILTER_1_FILTER_1_GAIN_MaxParameterSize);
			TIMP013Moab_SpeakerFILTER_1_FILTER_1_SLOPE = payload.Substring(index, (int)(TIMP013Moab_SpeakerFILTER_1_FILTER_1_SLOPE_MaxParameterSize)).Trim('\0');
			index = (int)(index + TIMP013Moab_SpeakerFILTER_1_FILTER_1_SLOPE_MaxParameterSize);
			TIMP013Moab_SpeakerFILTER_1_FILTER_1_SFT = payload.Substring(index, (int)(TIMP013Moab_SpeakerFILTER_1_FILTER_1_SFT_MaxParameterSize)).Trim('\0');
			index = (int)(index + TIMP013Moab_SpeakerFILTER_1_FILTER_1_SFT_MaxParameterSize);
			TIMP013Moab_SpeakerFILTER_1_FILTER_1_BW = payload.Substring(index, (int)(TIMP013Moab_SpeakerFILTER_1_FILTER_1_BW_MaxParameterSize)).Trim('\0');
			index = (int)(index + TIMP013Moab_SpeakerFILTER_1_FILTER_1_BW_MaxParameterSize);
			// Read from the position left after the BW field. Stored through the setter, so a
			// parsed value above 2 becomes 2.
			TIMP013Moab_SpeakerFILTER_1_FILTER_1_ENABLE = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref index, TIMP013Moab_SpeakerFILTER_1_FILTER_1_ENABLE_MaxParameterSize));
		}
		#endregion

		#region Validation Methods
		/// <summary>
		/// Accepts values from 0 through 11. The setter's clamp already keeps values in this range
		/// before this check runs.
		/// </summary>
		protected bool IsValidTIMP013Moab_SpeakerFILTER_1_FILTER_1_TYPE(byte timp013moab_speakerfilter_1_filter_1_type)
		{
			bool returnValue = true;
		
			if (timp013moab_speakerfilter_1_filter_1_type < 0 || timp013moab_speakerfilter_1_filter_1_type > 11)
			{
				returnValue = false;
			}
			else if (timp013moab_speakerfilter_1_filter_1_type % 1 != 0 && timp013moab_speakerfilter_1_filter_1_type != 11)
			{
				returnValue = false;
			}
		
			return returnValue;
		}
		/// <summary>
		/// Rejects null and accepts any length from 0 to 10, which matches FCY_MaxParameterSize.
		/// </summary>
		protected bool IsValidTIMP013Moab_SpeakerFILTER_1_FILTER_1_FCY(string timp013moab_speakerfilter_1_filter_1_fcy)
		{
			bool returnValue = true;
		
			if (timp013moab_speakerfilter_1_filter_1_fcy == null || timp013moab_speakerfilter_1_filter_1_fcy.Length < 0 || timp013moab_speakerfilter_1_filter_1_fcy.Length > 10)
			{
				returnValue = false;
			}
		
			return returnValue;
		}
		/// <summary>
		/// Rejects null and accepts lengths from 0 to 7, the GAIN payload width.
		/// </summary>
		protected bool IsValidTIMP013Moab_SpeakerFILTER_1_FILTER_1_GAIN(string timp013moab_speakerfilter_1_filter_1_gain)
		{
			bool returnValue = true;
		
			if (timp013moab_speakerfilter_1_filter_1_gain == null || timp013moab_speakerfilter_1_filter_1_gain.Length < 0 || timp013moab_speakerfilter_1_filter_1_gain.Length > 7)
			{
				returnValue = false;
			}
		
			return returnValue;
		}
		/// <summary>
		/// Rejects null and accepts lengths from 0 to 7, the SLOPE payload width.
		/// </summary>
		protected bool IsValidTIMP013Moab_SpeakerFILTER_1_FILTER_1_SLOPE(string timp013moab_speakerfilter_1_filter_1_slope)
		{
			bool returnValue = true;
		
			if (timp013moab_speakerfilter_1_filter_1_slope == null || timp013moab_speakerfilter_1_filter_1_slope.Length < 0 || timp013moab_speakerfilter_1_filter_1_slope.Length > 7)
			{
				returnValue = false;
			}
		
			return returnValue;
		}
		/// <summary>
		/// Rejects null and accepts lengths from 0 to 3, the SFT payload width.
		/// </summary>
		protected bool IsValidTIMP013Moab_SpeakerFILTER_1_FILTER_1_SFT(string timp013moab_speakerfilter_1_filter_1_sft)
		{
			bool returnValue = true;
		
			if (timp013moab_speakerfilter_1_filter_1_sft == null || timp013moab_speakerfilter_1_filter_1_sft.Length < 0 || timp013moab_speakerfilter_1_filter_1_sft.Length > 3)
			{
				returnValue = false;
			}
		
			return returnValue;
		}
		/// <summary>
		/// Rejects null and accepts lengths from 0 to 7, the BW payload width.
		/// </summary>
		protected bool IsValidTIMP013Moab_SpeakerFILTER_1_FILTER_1_BW(string timp013moab_speakerfilter_1_filter_1_bw)
		{
			bool returnValue = true;
		
			if (timp013moab_speakerfilter_1_filter_1_bw == null || timp013moab_speakerfilter_1_filter_1_bw.Length < 0 || timp013moab_speakerfilter_1_filter_1_bw.Length > 7)
			{
				returnValue = false;
			}
		
			return returnValue;
		}
		/// <summary>
		/// Accepts 0, 1 and 2. The ENABLE setter clamps larger bytes to 2 before calling this.
		/// </summary>
		protected bool IsValidTIMP013Moab_SpeakerFILTER_1_FILTER_1_ENABLE(byte timp013moab_speakerfilter_1_filter_1_enable)
		{
			bool returnValue = true;
		
			if (timp013moab_speakerfilter_1_filter_1_enable < 0 || timp013moab_speakerfilter_1_filter_1_enable > 2)
			{
				returnValue = false;
			}
			else if (timp013moab_speakerfilter_1_filter_1_enable % 1 != 0 && timp013moab_speakerfilter_1_filter_1_enable != 2)
			{
				returnValue = false;
			}
		
			return returnValue;
		}
		/// <summary>
		/// Accepts every value up to 4294967040, the same ceiling the ID setter clamps to.
		/// </summary>
		protected bool IsValidID(uint id)
		{
			bool returnValue = true;
		
			if (id < 0 || id > 4294967040)
			{
				returnValue = false;
			}
			else if (id % 1 != 0 && id != 4294967040)
			{
				returnValue = false;
			}
		
			return returnValue;
		}
		/// <summary>
		/// Rejects null and accepts labels of up to 255 characters. The empty default passes.
		/// </summary>
		protected bool IsValidRmrLabel(string rmrlabel)
		{
			bool returnValue = true;
		
			if (rmrlabel == null || rmrlabel.Length < 0 || rmrlabel.Length > 255)
			{
				returnValue = false;
			}
		
			return returnValue;
		}
		#endregion
		#region INotifyPropertyChanged override
		/// <summary>
		/// Declared virtual, so a derived class can replace how handlers are added and removed.
		/// </summary>
		public virtual event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
		protected virtual void OnPropertyChanged(string name)
		{
			// Raised only when a handler is attached and _SendNotification is true. The name is
			// passed as a literal string, so renaming a property means changing its literal in the
			// setter too.
			if (PropertyChanged != null && _SendNotification)
			{
				PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(name));
			}
		}
		#endregion
		/// <summary>
		/// Start empty for each instance. Equals, SetValues, IsValid and the EPA methods do not
		/// read them.
		/// </summary>
		protected List<XElement> _UnknownNodes = new List<XElement>();
		protected List<XAttribute> _UnknownAttributes = new List<XAttribute>();
		/// <summary>
		/// Controls OnPropertyChanged. It starts true, so setters notify attached handlers by
		/// default.
		/// </summary>
		private bool _SendNotification = true;
	}
}
