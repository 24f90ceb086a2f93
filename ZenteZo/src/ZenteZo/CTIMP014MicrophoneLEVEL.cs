/*
 * Holds the parameter values of one microphone level block and converts them to and from the text
 * forms exchanged with a unit. Every value lives in one private struct. Each public setter clamps
 * its input to a fixed range, runs the matching validator, and only then stores the value and
 * raises PropertyChanged, so invalid input is dropped without an error. The constructors,
 * SetDefaultValues, SetValues and SetEPACommandPayload all write through those setters.
 * GetEPACommandPayload and SetEPACommandPayload walk the fields in the same order, parameters 1,
 * 2, 3, 4, 7, 8 and 9, using the fixed widths declared as static members.
 */
using System;
using System.Globalization;
using System.ComponentModel;
using System.Collections.Generic;
using System.Xml.Linq;

namespace ZenteZo
{
	/// <summary>
	/// contains all the properties and methods used to communicate with block: TIMP014MicrophoneLEVEL
	/// </summary>
	public class CTIMP014MicrophoneLEVEL : INotifyPropertyChanged
	{
		#region Dynamic layout declaration
		/// <summary>
		/// The single store for every value; properties read and write it directly. Equals,
		/// IsValid, SetValues and the serializers each name its fields one by one, so none of them
		/// picks up a new field on its own.
		/// </summary>
		private STIMP014MicrophoneLEVEL _TIMP014MicrophoneLEVEL;

		/// <summary>
		/// The layout attribute governs only how the struct would be marshaled; this class reaches
		/// the fields by name, never by offset.
		/// </summary>
		[System.Runtime.InteropServices.StructLayoutAttribute(System.Runtime.InteropServices.LayoutKind.Sequential, CharSet=System.Runtime.InteropServices.CharSet.Auto, Pack=1)]
		private struct STIMP014MicrophoneLEVEL
		{
			/// <summary>
			/// Stored only after clamping to -65000.000 through 20000.000 and passing the 0.5-step
			/// check; MAX_GAIN and MIN_GAIN below follow the same rules.
			/// </summary>
			public decimal TIMP014MicrophoneLEVEL_LEVEL_GAIN_FINE;
			/// <summary>
			/// MUTE and PHAN_PWR are kept within 0 to 2 by their setters, and GAIN_COARSE within 0
			/// to 56.
			/// </summary>
			public byte TIMP014MicrophoneLEVEL_LEVEL_MUTE;
			public byte TIMP014MicrophoneLEVEL_LEVEL_PHAN_PWR;
			public byte TIMP014MicrophoneLEVEL_LEVEL_GAIN_COARSE;
			public decimal TIMP014MicrophoneLEVEL_LEVEL_MAX_GAIN;
			public decimal TIMP014MicrophoneLEVEL_LEVEL_MIN_GAIN;
			/// <summary>
			/// Holds at most 129 characters and is never null once constructed; the payload writes
			/// and reads it at exactly that width.
			/// </summary>
			public string TIMP014MicrophoneLEVEL_LEVEL_DIG_SRC;
			/// <summary>
			/// Kept at or below 4294967040. It is the only field GetHashCode uses, and it starts
			/// every config line, but it is not part of the command payload.
			/// </summary>
			public UInt32 ID;
			/// <summary>
			/// Up to 255 characters; compared by Equals and checked by IsValid, but written by none
			/// of the config, macro or payload methods.
			/// </summary>
			public string RmrLabel;
		}

		protected List<XElement> _UnknownNodes = new List<XElement>();
		protected List<XAttribute> _UnknownAttributes = new List<XAttribute>();
		/// <summary>
		/// When false, OnPropertyChanged raises no event even if handlers are attached.
		/// </summary>
		private bool _SendNotification = true;
		#endregion

		#region Constructors/Destructor/Operator
		/// <summary>
		/// constructor for CTIMP014MicrophoneLEVEL	
		/// </summary>
		public CTIMP014MicrophoneLEVEL()
		{
			// Strings start empty here, and SetDefaultValues then assigns "" again through setters
			// that reject null, so both string fields stay non-null from here on.
			_TIMP014MicrophoneLEVEL.TIMP014MicrophoneLEVEL_LEVEL_DIG_SRC = string.Empty;
			_TIMP014MicrophoneLEVEL.RmrLabel = string.Empty;
			// Defaults go through the public setters, so they are clamped and validated like any
			// input. 20.0 and -65.0 pass the 0.5-step check because 20000 and -65000 thousandths
			// are multiples of 500.
			SetDefaultValues();
		}

		/// <summary>
		/// constructor for CTIMP014MicrophoneLEVEL(CTIMP014MicrophoneLEVEL	timp014microphonelevel)
		/// </summary>
		/// <param name="timp014microphonelevel">CTIMP014MicrophoneLEVEL</param>
		public CTIMP014MicrophoneLEVEL(CTIMP014MicrophoneLEVEL	timp014microphonelevel)
			: this()
		{
			// Runs after this(), so the copy starts from the defaults and then takes each value of
			// the source through the setters. A null source throws NullReferenceException on its
			// first property read.
			SetValues(timp014microphonelevel);
		}

		/// <summary>
		/// destructor for CTIMP014MicrophoneLEVEL	
		/// </summary>
		~CTIMP014MicrophoneLEVEL()
		{
		}

		#endregion

		#region Public Methods

		/// <summary>
		/// Gets/Sets specific parameters for the property
		/// </summary>
		public decimal TIMP014MicrophoneLEVEL_LEVEL_GAIN_FINE
		{
			get { return _TIMP014MicrophoneLEVEL.TIMP014MicrophoneLEVEL_LEVEL_GAIN_FINE; }
			set
			{
				// Clamping comes first, so 30000 becomes 20000 and -70000 becomes -65000. The
				// validator then decides only on the 0.5 step: 1.25 is rejected, while 1.5 is
				// stored.
				decimal timp014microphonelevel_level_gain_fine = value;
				//default Max & Min values
				if (timp014microphonelevel_level_gain_fine > 20000.000M)
				{
					timp014microphonelevel_level_gain_fine = 20000.000M;
				}
				if (timp014microphonelevel_level_gain_fine < -65000.000M)
				{
					timp014microphonelevel_level_gain_fine = -65000.000M;
				}
				// A rejected value is dropped with no exception and no event, and the previous
				// value stays in place.
				if (IsValidTIMP014MicrophoneLEVEL_LEVEL_GAIN_FINE(timp014microphonelevel_level_gain_fine))
				{
					_TIMP014MicrophoneLEVEL.TIMP014MicrophoneLEVEL_LEVEL_GAIN_FINE = timp014microphonelevel_level_gain_fine;
					OnPropertyChanged("TIMP014MicrophoneLEVEL_LEVEL_GAIN_FINE");
				}
			}	
		}

		/// <summary>
		/// Gets/Sets specific parameters for the property
		/// </summary>
		public byte TIMP014MicrophoneLEVEL_LEVEL_MUTE
		{
			get { return _TIMP014MicrophoneLEVEL.TIMP014MicrophoneLEVEL_LEVEL_MUTE; }
			set
			{
				// Any value from 3 to 255 is stored as 2 and raises PropertyChanged, rather than
				// being rejected.
				byte timp014microphonelevel_level_mute = value;
				//default Max & Min values
				if (timp014microphonelevel_level_mute > 2)
				{
					timp014microphonelevel_level_mute = 2;
				}
				if (timp014microphonelevel_level_mute < 0)
				{
					timp014microphonelevel_level_mute = 0;
				}
				if (IsValidTIMP014MicrophoneLEVEL_LEVEL_MUTE(timp014microphonelevel_level_mute))
				{
					_TIMP014MicrophoneLEVEL.TIMP014MicrophoneLEVEL_LEVEL_MUTE = timp014microphonelevel_level_mute;
					OnPropertyChanged("TIMP014MicrophoneLEVEL_LEVEL_MUTE");
				}
			}	
		}

		/// <summary>
		/// Gets/Sets specific parameters for the property
		/// </summary>
		public byte TIMP014MicrophoneLEVEL_LEVEL_PHAN_PWR
		{
			get { return _TIMP014MicrophoneLEVEL.TIMP014MicrophoneLEVEL_LEVEL_PHAN_PWR; }
			set
			{
				// Same 0 to 2 clamp as MUTE, so an incoming 3 is stored as 2.
				byte timp014microphonelevel_level_phan_pwr = value;
				//default Max & Min values
				if (timp014microphonelevel_level_phan_pwr > 2)
				{
					timp014microphonelevel_level_phan_pwr = 2;
				}
				if (timp014microphonelevel_level_phan_pwr < 0)
				{
					timp014microphonelevel_level_phan_pwr = 0;
				}
				if (IsValidTIMP014MicrophoneLEVEL_LEVEL_PHAN_PWR(timp014microphonelevel_level_phan_pwr))
				{
					_TIMP014MicrophoneLEVEL.TIMP014MicrophoneLEVEL_LEVEL_PHAN_PWR = timp014microphonelevel_level_phan_pwr;
					OnPropertyChanged("TIMP014MicrophoneLEVEL_LEVEL_PHAN_PWR");
				}
			}	
		}

		/// <summary>
		/// Gets/Sets specific parameters for the property
		/// </summary>
		public byte TIMP014MicrophoneLEVEL_LEVEL_GAIN_COARSE
		{
			get { return _TIMP014MicrophoneLEVEL.TIMP014MicrophoneLEVEL_LEVEL_GAIN_COARSE; }
			set
			{
				// Values above 56 are cut to 56, so 200 is stored as 56; every byte from 0 to 56
				// is accepted.
				byte timp014microphonelevel_level_gain_coarse = value;
				//default Max & Min values
				if (timp014microphonelevel_level_gain_coarse > 56)
				{
					timp014microphonelevel_level_gain_coarse = 56;
				}
				if (timp014microphonelevel_level_gain_coarse < 0)
				{
					timp014microphonelevel_level_gain_coarse = 0;
				}
				if (IsValidTIMP014MicrophoneLEVEL_LEVEL_GAIN_COARSE(timp014microphonelevel_level_gain_coarse))
				{
					_TIMP014MicrophoneLEVEL.TIMP014MicrophoneLEVEL_LEVEL_GAIN_COARSE = timp014microphonelevel_level_gain_coarse;
					OnPropertyChanged("TIMP014MicrophoneLEVEL_LEVEL_GAIN_COARSE");
				}
			}	
		}

		/// <summary>
		/// Gets/Sets specific parameters for the property
		/// </summary>
		public decimal TIMP014MicrophoneLEVEL_LEVEL_MAX_GAIN
		{
			get { return _TIMP014MicrophoneLEVEL.TIMP014MicrophoneLEVEL_LEVEL_MAX_GAIN; }
			set
			{
				// Same clamp and 0.5-step rule as GAIN_FINE. Nothing here compares MAX_GAIN with
				// MIN_GAIN, so each is accepted on its own.
				decimal timp014microphonelevel_level_max_gain = value;
				//default Max & Min values
				if (timp014microphonelevel_level_max_gain > 20000.000M)
				{
					timp014microphonelevel_level_max_gain = 20000.000M;
				}
				if (timp014microphonelevel_level_max_gain < -65000.000M)
				{
					timp014microphonelevel_level_max_gain = -65000.000M;
				}
				if (IsValidTIMP014MicrophoneLEVEL_LEVEL_MAX_GAIN(timp014microphonelevel_level_max_gain))
				{
					_TIMP014MicrophoneLEVEL.TIMP014MicrophoneLEVEL_LEVEL_MAX_GAIN = timp014microphonelevel_level_max_gain;
					OnPropertyChanged("TIMP014MicrophoneLEVEL_LEVEL_MAX_GAIN");
				}
			}	
		}

		/// <summary>
		/// Gets/Sets specific parameters for the property
		/// </summary>
		public decimal TIMP014MicrophoneLEVEL_LEVEL_MIN_GAIN
		{
			get { return _TIMP014MicrophoneLEVEL.TIMP014MicrophoneLEVEL_LEVEL_MIN_GAIN; }
			set
			{
				// Shares the range of MAX_GAIN, so -65000.000 is the lowest value either can hold;
				// the default of -65.0 lies well inside it.
				decimal timp014microphonelevel_level_min_gain = value;
				//default Max & Min values
				if (timp014microphonelevel_level_min_gain > 20000.000M)
				{
					timp014microphonelevel_level_min_gain = 20000.000M;
				}
				if (timp014microphonelevel_level_min_gain < -65000.000M)
				{
					timp014microphonelevel_level_min_gain = -65000.000M;
				}
				if (IsValidTIMP014MicrophoneLEVEL_LEVEL_MIN_GAIN(timp014microphonelevel_level_min_gain))
				{
					_TIMP014MicrophoneLEVEL.TIMP014MicrophoneLEVEL_LEVEL_MIN_GAIN = timp014microphonelevel_level_min_gain;
					OnPropertyChanged("TIMP014MicrophoneLEVEL_LEVEL_MIN_GAIN");
				}
			}	
		}

		/// <summary>
		/// Gets/Sets specific parameters for the property
		/// </summary>
		public string TIMP014MicrophoneLEVEL_LEVEL_DIG_SRC
		{
			get { return _TIMP014MicrophoneLEVEL.TIMP014MicrophoneLEVEL_LEVEL_DIG_SRC; }
			set
			{
				// There is no clamping or trimming here: a null value or a string longer than 129
				// characters is dropped whole, and the old text is kept.
				string timp014microphonelevel_level_dig_src = value;
				if (IsValidTIMP014MicrophoneLEVEL_LEVEL_DIG_SRC(timp014microphonelevel_level_dig_src))
				{
					_TIMP014MicrophoneLEVEL.TIMP014MicrophoneLEVEL_LEVEL_DIG_SRC = timp014microphonelevel_level_dig_src;
					OnPropertyChanged("TIMP014MicrophoneLEVEL_LEVEL_DIG_SRC");
				}
				
			}	
		}
		 
		/// <summary>
		/// Gets/Sets specific parameters for the property
		/// </summary>
		public UInt32 ID
		{
			get { return _TIMP014MicrophoneLEVEL.ID; }
			set
			{
				// Values above 4294967040 are cut to 4294967040 rather than rejected, so any
				// UInt32 ends up stored.
				UInt32 id = value;
				//default Max & Min values
				if (id > 4294967040)
				{
					id = 4294967040;
				}
				if (id < 0)
				{
					id = 0;
				}
				if (IsValidID(id))
				{
					_TIMP014MicrophoneLEVEL.ID = id;
					OnPropertyChanged("ID");
				}
			}	
		}

		/// <summary>
		/// Gets/Sets specific parameters for the property
		/// </summary>
		public string RmrLabel
		{
			get { return _TIMP014MicrophoneLEVEL.RmrLabel; }
			set
			{
				// A null value or one longer than 255 characters is ignored without truncation.
				string rmrlabel = value;
				if (IsValidRmrLabel(rmrlabel))
				{
					_TIMP014MicrophoneLEVEL.RmrLabel = rmrlabel;
					OnPropertyChanged("RmrLabel");
				}
			}	
		}


		#endregion

		#region Members
		/// <summary>
		/// parameter number for the property
		/// </summary>
		public static uint TIMP014MicrophoneLEVEL_LEVEL_GAIN_FINE_ParameterNumber
		{
			// The parameter numbers 1, 2, 3, 4, 7, 8 and 9 match the literals written in
			// GetEPAConfigString and the cases in GetEPAMacroString, so a change here has to be
			// made there as well.
			get { return 1; }
		}

		/// <summary>
		/// maximum parameter size for the property
		/// </summary>
		public static uint TIMP014MicrophoneLEVEL_LEVEL_GAIN_FINE_MaxParameterSize
		{
			// The max sizes are the field widths used by both payload methods and summed by
			// GetEPAPayloadLength. Changing one shifts every later field in the payload.
			get { return 8; }
		}

		/// <summary>
		/// property id for the property
		/// </summary>
		public static uint TIMP014MicrophoneLEVEL_LEVEL_GAIN_FINE_PropertyID
		{
			// Property ids run from 64 to 70 across the seven block parameters, in the order they
			// are declared.
			get { return 64; }
		}


		/// <summary>
		/// parameter number for the property
		/// </summary>
		public static uint TIMP014MicrophoneLEVEL_LEVEL_MUTE_ParameterNumber
		{
			get { return 2; }
		}

		/// <summary>
		/// maximum parameter size for the property
		/// </summary>
		public static uint TIMP014MicrophoneLEVEL_LEVEL_MUTE_MaxParameterSize
		{
			get { return 3; }
		}

		/// <summary>
		/// property id for the property
		/// </summary>
		public static uint TIMP014MicrophoneLEVEL_LEVEL_MUTE_PropertyID
		{
			get { return 65; }
		}


		/// <summary>
		/// parameter number for the property
		/// </summary>
		public static uint TIMP014MicrophoneLEVEL_LEVEL_PHAN_PWR_ParameterNumber
		{
			get { return 3; }
		}

		/// <summary>
		/// maximum parameter size for the property
		/// </summary>
		public static uint TIMP014MicrophoneLEVEL_LEVEL_PHAN_PWR_MaxParameterSize
		{
			get { return 6; }
		}

		/// <summary>
		/// property id for the property
		/// </summary>
		public static uint TIMP014MicrophoneLEVEL_LEVEL_PHAN_PWR_PropertyID
		{
			get { return 66; }
		}


		/// <summary>
		/// parameter number for the property
		/// </summary>
		public static uint TIMP014MicrophoneLEVEL_LEVEL_GAIN_COARSE_ParameterNumber
		{
			get { return 4; }
		}

		/// <summary>
		/// maximum parameter size for the property
		/// </summary>
		public static uint TIMP014MicrophoneLEVEL_LEVEL_GAIN_COARSE_MaxParameterSize
		{
			get { return 6; }
		}

		/// <summary>
		/// property id for the property
		/// </summary>
		public static uint TIMP014MicrophoneLEVEL_LEVEL_GAIN_COARSE_PropertyID
		{
			get { return 67; }
		}


		/// <summary>
		/// parameter number for the property
		/// </summary>
		public static uint TIMP014MicrophoneLEVEL_LEVEL_MAX_GAIN_ParameterNumber
		{
			get { return 7; }
		}

		/// <summary>
		/// maximum parameter size for the property
		/// </summary>
		public static uint TIMP014MicrophoneLEVEL_LEVEL_MAX_GAIN_MaxParameterSize
		{
			get { return 6; }
		}

		/// <summary>
		/// property id for the property
		/// </summary>
		public static uint TIMP014MicrophoneLEVEL_LEVEL_MAX_GAIN_PropertyID
		{
			get { return 68; }
		}


		/// <summary>
		/// parameter number for the property
		/// </summary>
		public static uint TIMP014MicrophoneLEVEL_LEVEL_MIN_GAIN_ParameterNumber
		{
			get { return 8; }
		}

		/// <summary>
		/// maximum parameter size for the property
		/// </summary>
		public static uint TIMP014MicrophoneLEVEL_LEVEL_MIN_GAIN_MaxParameterSize
		{
			get { return 6; }
		}

		/// <summary>
		/// property id for the property
		/// </summary>
		public static uint TIMP014MicrophoneLEVEL_LEVEL_MIN_GAIN_PropertyID
		{
			get { return 69; }
		}


		/// <summary>
		/// parameter number for the property
		/// </summary>
		public static uint TIMP014MicrophoneLEVEL_LEVEL_DIG_SRC_ParameterNumber
		{
			get { return 9; }
		}

		/// <summary>
		/// maximum parameter size for the property
		/// </summary>
		public static uint TIMP014MicrophoneLEVEL_LEVEL_DIG_SRC_MaxParameterSize
		{
			// 129 is both the length limit in the DIG_SRC validator and the fixed width that field
			// occupies in the payload.
			get { return 129; }
		}

		/// <summary>
		/// property id for the property
		/// </summary>
		public static uint TIMP014MicrophoneLEVEL_LEVEL_DIG_SRC_PropertyID
		{
			get { return 70; }
		}


		/// <summary>
		/// parameter number for the property
		/// </summary>
		public static uint ID_ParameterNumber
		{
			// ID has parameter number 0 and size 0, so it adds nothing to GetEPAPayloadLength.
			get { return 0; }
		}

		/// <summary>
		/// maximum parameter size for the property
		/// </summary>
		public static uint ID_MaxParameterSize
		{
			get { return 0; }
		}

		/// <summary>
		/// property id for the property
		/// </summary>
		public static uint ID_PropertyID
		{
			get { return 3413; }
		}


		/// <summary>
		/// parameter number for the property
		/// </summary>
		public static uint RmrLabel_ParameterNumber
		{
			// RmrLabel also has number 0 and size 0 and is left out of GetEPAPayloadLength's sum
			// entirely.
			get { return 0; }
		}

		/// <summary>
		/// maximum parameter size for the property
		/// </summary>
		public static uint RmrLabel_MaxParameterSize
		{
			get { return 0; }
		}

		/// <summary>
		/// property id for the property
		/// </summary>
		public static uint RmrLabel_PropertyID
		{
			get { return 65538; }
		}


		#endregion

		#region public Methods

		/// <summary>
		/// Assigns every field through its setter, so each assignment can raise PropertyChanged for
		/// handlers already attached. Calling it on a live object resets all nine values, ID
		/// included.
		/// </summary>
		public virtual void SetDefaultValues()
		{
			TIMP014MicrophoneLEVEL_LEVEL_GAIN_FINE = 0.0M;
			TIMP014MicrophoneLEVEL_LEVEL_MUTE = 0;
			TIMP014MicrophoneLEVEL_LEVEL_PHAN_PWR = 0;
			TIMP014MicrophoneLEVEL_LEVEL_GAIN_COARSE = 0;
			TIMP014MicrophoneLEVEL_LEVEL_MAX_GAIN = 20.0M;
			TIMP014MicrophoneLEVEL_LEVEL_MIN_GAIN = -65.0M;
			TIMP014MicrophoneLEVEL_LEVEL_DIG_SRC = "";
			ID = 0;
			RmrLabel = "";
		}

		/// <summary>
		/// Sets object data based upon the contents of the passed parameter
		/// </summary>
		/// <param name="timp014microphonelevel">CTIMP014MicrophoneLEVEL</param>
		public void SetValues(CTIMP014MicrophoneLEVEL timp014microphonelevel)
		{
			// Copies field by field through the setters, so values are clamped and validated
			// again. One PropertyChanged is raised for each field stored, even when its value is
			// unchanged.
			TIMP014MicrophoneLEVEL_LEVEL_GAIN_FINE = timp014microphonelevel.TIMP014MicrophoneLEVEL_LEVEL_GAIN_FINE;
			TIMP014MicrophoneLEVEL_LEVEL_MUTE = timp014microphonelevel.TIMP014MicrophoneLEVEL_LEVEL_MUTE;
			TIMP014MicrophoneLEVEL_LEVEL_PHAN_PWR = timp014microphonelevel.TIMP014MicrophoneLEVEL_LEVEL_PHAN_PWR;
			TIMP014MicrophoneLEVEL_LEVEL_GAIN_COARSE = timp014microphonelevel.TIMP014MicrophoneLEVEL_LEVEL_GAIN_COARSE;
			TIMP014MicrophoneLEVEL_LEVEL_MAX_GAIN = timp014microphonelevel.TIMP014MicrophoneLEVEL_LEVEL_MAX_GAIN;
			TIMP014MicrophoneLEVEL_LEVEL_MIN_GAIN = timp014microphonelevel.TIMP014MicrophoneLEVEL_LEVEL_MIN_GAIN;
			TIMP014MicrophoneLEVEL_LEVEL_DIG_SRC = timp014microphonelevel.TIMP014MicrophoneLEVEL_LEVEL_DIG_SRC;
			ID = timp014microphonelevel.ID;
			RmrLabel = timp014microphonelevel.RmrLabel;
		}

		/// <summary>
		/// Overriding operator.
		/// </summary>
		public override bool Equals(Object	other)
		{
			// Compares all nine stored fields, strings by value. A null or an object of another
			// type yields false at the is check, before any cast is reached.
			return other is CTIMP014MicrophoneLEVEL
			&& _TIMP014MicrophoneLEVEL.TIMP014MicrophoneLEVEL_LEVEL_GAIN_FINE == ((CTIMP014MicrophoneLEVEL)other)._TIMP014MicrophoneLEVEL.TIMP014MicrophoneLEVEL_LEVEL_GAIN_FINE
			&& _TIMP014MicrophoneLEVEL.TIMP014MicrophoneLEVEL_LEVEL_MUTE == ((CTIMP014MicrophoneLEVEL)other)._TIMP014MicrophoneLEVEL.TIMP014MicrophoneLEVEL_LEVEL_MUTE
			&& _TIMP014MicrophoneLEVEL.TIMP014MicrophoneLEVEL_LEVEL_PHAN_PWR == ((CTIMP014MicrophoneLEVEL)other)._TIMP014MicrophoneLEVEL.TIMP014MicrophoneLEVEL_LEVEL_PHAN_PWR
			&& _TIMP014MicrophoneLEVEL.TIMP014MicrophoneLEVEL_LEVEL_GAIN_COARSE == ((CTIMP014MicrophoneLEVEL)other)._TIMP014MicrophoneLEVEL.TIMP014MicrophoneLEVEL_LEVEL_GAIN_COARSE
			&& _TIMP014MicrophoneLEVEL.TIMP014MicrophoneLEVEL_LEVEL_MAX_GAIN == ((CTIMP014MicrophoneLEVEL)other)._TIMP014MicrophoneLEVEL.TIMP014MicrophoneLEVEL_LEVEL_MAX_GAIN
			&& _TIMP014MicrophoneLEVEL.TIMP014MicrophoneLEVEL_LEVEL_MIN_GAIN == ((CTIMP014MicrophoneLEVEL)other)._TIMP014MicrophoneLEVEL.TIMP014MicrophoneLEVEL_LEVEL_MIN_GAIN
			&& _TIMP014MicrophoneLEVEL.TIMP014MicrophoneLEVEL_LEVEL_DIG_SRC == ((CTIMP014MicrophoneLEVEL)other)._TIMP014MicrophoneLEVEL.TIMP014MicrophoneLEVEL_LEVEL_DIG_SRC
			&& _TIMP014MicrophoneLEVEL.ID == ((CTIMP014MicrophoneLEVEL)other)._TIMP014MicrophoneLEVEL.ID
			&& _TIMP014MicrophoneLEVEL.RmrLabel == ((CTIMP014MicrophoneLEVEL)other)._TIMP014MicrophoneLEVEL.RmrLabel;
		}

		public override int GetHashCode()
		{
			// Uses only ID, which Equals also compares, so equal objects always share a hash code.
			// Objects that differ only in other fields collide.
			return ID.GetHashCode();
		}

		/// <summary>
		/// returns a boolean specifying if the object has valid values set
		/// </summary>
		public virtual bool IsValid()
		{
			// Returns true only when every field passes its check.
			return  IsValidTIMP014MicrophoneLEVEL_LEVEL_GAIN_FINE(_TIMP014MicrophoneLEVEL.TIMP014MicrophoneLEVEL_LEVEL_GAIN_FINE) 
			&& 	 IsValidTIMP014MicrophoneLEVEL_LEVEL_MUTE(_TIMP014MicrophoneLEVEL.TIMP014MicrophoneLEVEL_LEVEL_MUTE) 
			&& 	 IsValidTIMP014MicrophoneLEVEL_LEVEL_PHAN_PWR(_TIMP014MicrophoneLEVEL.TIMP014MicrophoneLEVEL_LEVEL_PHAN_PWR) 
			&& 	 IsValidTIMP014MicrophoneLEVEL_LEVEL_GAIN_COARSE(_TIMP014MicrophoneLEVEL.TIMP014MicrophoneLEVEL_LEVEL_GAIN_COARSE) 
			&& 	 IsValidTIMP014MicrophoneLEVEL_LEVEL_MAX_GAIN(_TIMP014MicrophoneLEVEL.TIMP014MicrophoneLEVEL_LEVEL_MAX_GAIN) 
			&& 	 IsValidTIMP014MicrophoneLEVEL_LEVEL_MIN_GAIN(_TIMP014MicrophoneLEVEL.TIMP014MicrophoneLEVEL_LEVEL_MIN_GAIN) 
			&& 	 IsValidTIMP014MicrophoneLEVEL_LEVEL_DIG_SRC(_TIMP014MicrophoneLEVEL.TIMP014MicrophoneLEVEL_LEVEL_DIG_SRC) 
			&& 	 IsValidID(_TIMP014MicrophoneLEVEL.ID) 
			&& 	 IsValidRmrLabel(_TIMP014MicrophoneLEVEL.RmrLabel) 
			;

		}

		/// <summary>
		/// returns an EPAConfig string for 14:TIMP014MicrophoneLEVEL based upon the contents of the object
		/// </summary>
		public virtual void GetEPAConfigString(ref string configString)
		{
			// The prefix is "1,<ID>,", so ID 5 gives "1,5,". The overload below appends seven
			// lines to whatever configString already holds.
			string configBeginning = String.Format("{0},{1},", (ushort)1, ID);
			GetEPAConfigString(configBeginning, ref configString);
		}

		/// <summary>
		/// returns an EPAConfig string for 14:TIMP014MicrophoneLEVEL based upon the contents of the object
		/// </summary>
		public virtual void GetEPAConfigString(string configBeginning, ref string configString)
		{
			//format is:  ConfigBegining, Instance, OBJECT, PARAMETER, Payload
			configString += String.Format(CultureInfo.InvariantCulture, "{0}{1},{2},{3}\r\n", configBeginning, (ushort)1, (ushort)1, TIMP014MicrophoneLEVEL_LEVEL_GAIN_FINE);
			// Only the decimal lines use the invariant culture, which keeps '.' as the separator.
			// With ID 5 and GAIN_FINE 1.5, the first line reads "1,5,1,1,1.5" followed by CRLF. ID
			// and RmrLabel get no line of their own.
			configString += String.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)1, (ushort)2, TIMP014MicrophoneLEVEL_LEVEL_MUTE);
			configString += String.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)1, (ushort)3, TIMP014MicrophoneLEVEL_LEVEL_PHAN_PWR);
			configString += String.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)1, (ushort)4, TIMP014MicrophoneLEVEL_LEVEL_GAIN_COARSE);
			configString += String.Format(CultureInfo.InvariantCulture, "{0}{1},{2},{3}\r\n", configBeginning, (ushort)1, (ushort)7, TIMP014MicrophoneLEVEL_LEVEL_MAX_GAIN);
			configString += String.Format(CultureInfo.InvariantCulture, "{0}{1},{2},{3}\r\n", configBeginning, (ushort)1, (ushort)8, TIMP014MicrophoneLEVEL_LEVEL_MIN_GAIN);
			configString += String.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)1, (ushort)9, TIMP014MicrophoneLEVEL_LEVEL_DIG_SRC);
		}

		/// <summary>
		/// returns an EPAConfig string of the object for a specific group id
		/// </summary>
		public virtual void GetEPAGroupConfigString(ref string configString)
		{
			// Replaces configString instead of appending to it. ID 5 gives "1,5", with no trailing
			// comma, unlike the prefix in GetEPAConfigString.
			configString = string.Format("{0},{1}", (ushort)1, ID);
		}

		/// <summary>
		/// returns a Macro string for 14:TIMP014MicrophoneLEVEL based upon the contents of the object
		/// </summary>
		public virtual void GetEPAMacroString(string prefix, uint subBlockNumber, uint parameterNumber, ref string macrostring)
		{
			// Cleared first, so a sub-block other than 1, or a parameter number outside 1, 2, 3,
			// 4, 7, 8 and 9, leaves the result empty.
			macrostring = string.Empty;
			string stringComputed = string.Format("{0},{1},{2},", prefix, subBlockNumber, parameterNumber);
			switch (subBlockNumber)
			{
				case 1:
				switch (parameterNumber)
				{
					case 1:
					{
						// Decimal cases are printed with the invariant culture so the separator is
						// '.'; the byte and string cases use the current culture.
						macrostring = string.Format(CultureInfo.InvariantCulture, "{0},{1}", prefix, TIMP014MicrophoneLEVEL_LEVEL_GAIN_FINE);
						break;
					}
					case 2:
					{
						macrostring = string.Format("{0},{1}", prefix, TIMP014MicrophoneLEVEL_LEVEL_MUTE);
						break;
					}
					case 3:
					{
						macrostring = string.Format("{0},{1}", prefix, TIMP014MicrophoneLEVEL_LEVEL_PHAN_PWR);
						break;
					}
					case 4:
					{
						macrostring = string.Format("{0},{1}", prefix, TIMP014MicrophoneLEVEL_LEVEL_GAIN_COARSE);
						break;
					}
					case 7:
					{
						// The output is "prefix,value" with no sub-block or parameter number. For
						// prefix "M" and MAX_GAIN at its default of 20.0, the result is "M,20.0",
						// because a decimal keeps its stored scale when printed.
						macrostring = string.Format(CultureInfo.InvariantCulture, "{0},{1}", prefix, TIMP014MicrophoneLEVEL_LEVEL_MAX_GAIN);
						break;
					}
					case 8:
					{
						macrostring = string.Format(CultureInfo.InvariantCulture, "{0},{1}", prefix, TIMP014MicrophoneLEVEL_LEVEL_MIN_GAIN);
						break;
					}
					case 9:
					{
						macrostring = string.Format("{0},{1}", prefix, TIMP014MicrophoneLEVEL_LEVEL_DIG_SRC);
						break;
					}
				 // An unknown parameter number returns at once, leaving macrostring empty.
				 default:
					return;
			}
			break;
		}
		}


		/// <summary>
		/// returns the payload length of the object based upon the parameter size or the payload string length
		/// </summary>
		public virtual void GetEPAPayloadLength(ref string payloadLength)
		{
			// Sums the fixed widths: 8 + 3 + 6 + 6 + 6 + 6 + 129 + 0 = 164, written out as the
			// text "164". The result does not depend on the current values.
			UInt32 payloadLengthComputed = TIMP014MicrophoneLEVEL_LEVEL_GAIN_FINE_MaxParameterSize 
			+  TIMP014MicrophoneLEVEL_LEVEL_MUTE_MaxParameterSize 
			+  TIMP014MicrophoneLEVEL_LEVEL_PHAN_PWR_MaxParameterSize 
			+  TIMP014MicrophoneLEVEL_LEVEL_GAIN_COARSE_MaxParameterSize 
			+  TIMP014MicrophoneLEVEL_LEVEL_MAX_GAIN_MaxParameterSize 
			+  TIMP014MicrophoneLEVEL_LEVEL_MIN_GAIN_MaxParameterSize 
			+  TIMP014MicrophoneLEVEL_LEVEL_DIG_SRC_MaxParameterSize 
			+  ID_MaxParameterSize 
			;
			payloadLength = string.Format("{0}", payloadLengthComputed); 
		}

		/// <summary>
		/// returns the data of the object that can be sent to the unit
		/// </summary>
		public virtual void GetEPACommandPayload(ref string payload)
		{
			//put all the values into the string
			payload += C1Packet.ConvertNumberToString(TIMP014MicrophoneLEVEL_LEVEL_GAIN_FINE, TIMP014MicrophoneLEVEL_LEVEL_GAIN_FINE_MaxParameterSize, TIMP014MicrophoneLEVEL_LEVEL_GAIN_FINE.ToString().Length);
			// Appends to payload rather than replacing it. Each number is cast to Decimal and
			// passed with its field width and the length of its current text, in parameter order
			// 1, 2, 3, 4, 7, 8; SetEPACommandPayload reads them back in that same order. ID and
			// RmrLabel are not included.
			payload += C1Packet.ConvertNumberToString((Decimal)TIMP014MicrophoneLEVEL_LEVEL_MUTE, TIMP014MicrophoneLEVEL_LEVEL_MUTE_MaxParameterSize, TIMP014MicrophoneLEVEL_LEVEL_MUTE.ToString().Length);
			payload += C1Packet.ConvertNumberToString((Decimal)TIMP014MicrophoneLEVEL_LEVEL_PHAN_PWR, TIMP014MicrophoneLEVEL_LEVEL_PHAN_PWR_MaxParameterSize, TIMP014MicrophoneLEVEL_LEVEL_PHAN_PWR.ToString().Length);
			payload += C1Packet.ConvertNumberToString((Decimal)TIMP014MicrophoneLEVEL_LEVEL_GAIN_COARSE, TIMP014MicrophoneLEVEL_LEVEL_GAIN_COARSE_MaxParameterSize, TIMP014MicrophoneLEVEL_LEVEL_GAIN_COARSE.ToString().Length);
			payload += C1Packet.ConvertNumberToString((Decimal)TIMP014MicrophoneLEVEL_LEVEL_MAX_GAIN, TIMP014MicrophoneLEVEL_LEVEL_MAX_GAIN_MaxParameterSize, TIMP014MicrophoneLEVEL_LEVEL_MAX_GAIN.ToString().Length);
			payload += C1Packet.ConvertNumberToString((Decimal)TIMP014MicrophoneLEVEL_LEVEL_MIN_GAIN, TIMP014MicrophoneLEVEL_LEVEL_MIN_GAIN_MaxParameterSize, TIMP014MicrophoneLEVEL_LEVEL_MIN_GAIN.ToString().Length);
			// The digital source is padded with '\0' to its 129-character size.
			payload += TIMP014MicrophoneLEVEL_LEVEL_DIG_SRC.PadRight((int)TIMP014MicrophoneLEVEL_LEVEL_DIG_SRC_MaxParameterSize, '\0');
		}

		/// <summary>
		/// Sets the payload of the object based upon the packet data received by the program and then sets the value to the object
		/// </summary>
		public virtual void SetEPACommandPayload(string payload)
		{
			// startLocation is handed by reference to each read, and DIG_SRC is then cut out at
			// its final value. The fields therefore have to be taken in exactly the order
			// GetEPACommandPayload writes them.
			int startLocation = 0;
			// A fine gain that is not a multiple of 0.5 is dropped by the setter and the old value
			// stays, while reading continues with the next field.
			TIMP014MicrophoneLEVEL_LEVEL_GAIN_FINE = (Decimal) C1Packet.ConvertStringToNumber(payload,  ref startLocation, TIMP014MicrophoneLEVEL_LEVEL_GAIN_FINE_MaxParameterSize);
			// Each parsed number goes through its setter, so a byte such as 5 is stored as 2.
			// Convert.ToByte throws if the number does not fit a byte at all.
			TIMP014MicrophoneLEVEL_LEVEL_MUTE = Convert.ToByte(C1Packet.ConvertStringToNumber(payload,  ref startLocation, TIMP014MicrophoneLEVEL_LEVEL_MUTE_MaxParameterSize));
			TIMP014MicrophoneLEVEL_LEVEL_PHAN_PWR = Convert.ToByte(C1Packet.ConvertStringToNumber(payload,  ref startLocation, TIMP014MicrophoneLEVEL_LEVEL_PHAN_PWR_MaxParameterSize));
			TIMP014MicrophoneLEVEL_LEVEL_GAIN_COARSE = Convert.ToByte(C1Packet.ConvertStringToNumber(payload,  ref startLocation, TIMP014MicrophoneLEVEL_LEVEL_GAIN_COARSE_MaxParameterSize));
			TIMP014MicrophoneLEVEL_LEVEL_MAX_GAIN = (Decimal) C1Packet.ConvertStringToNumber(payload,  ref startLocation, TIMP014MicrophoneLEVEL_LEVEL_MAX_GAIN_MaxParameterSize);
			TIMP014MicrophoneLEVEL_LEVEL_MIN_GAIN = (Decimal) C1Packet.ConvertStringToNumber(payload,  ref startLocation, TIMP014MicrophoneLEVEL_LEVEL_MIN_GAIN_MaxParameterSize);
			// Takes exactly 129 characters and strips '\0' from both ends. Substring throws
			// ArgumentOutOfRangeException if fewer characters remain.
			TIMP014MicrophoneLEVEL_LEVEL_DIG_SRC = payload.Substring(startLocation, (int)TIMP014MicrophoneLEVEL_LEVEL_DIG_SRC_MaxParameterSize).Trim('\0');
			startLocation += (int)TIMP014MicrophoneLEVEL_LEVEL_DIG_SRC_MaxParameterSize;		}

		#endregion

		#region Protected Methods

		/// <summary>
		/// Works in thousandths: the value times 1000 is converted to Int64, checked against
		/// -65000000 to 20000000, and then required to be a multiple of 500. 2.5 gives 2500 and
		/// passes; 2.7 gives 2700, leaves 200, and fails.
		/// </summary>
		protected bool IsValidTIMP014MicrophoneLEVEL_LEVEL_GAIN_FINE(decimal timp014microphonelevel_level_gain_fine)
		{
			bool isValid = true;
			// Convert.ToInt64 rounds to a whole number, so only the rounded thousandths are
			// checked. 0.5004 becomes 500 and passes, while the setter stores the value with its
			// extra digits.
			if ( Convert.ToInt64(timp014microphonelevel_level_gain_fine*1000) < Convert.ToInt64(-65000.000M*1000) || Convert.ToInt64(timp014microphonelevel_level_gain_fine*1000) > Convert.ToInt64(20000.000M*1000))
			{
				isValid = false;
			}
			
			else
			if (((Convert.ToInt64(timp014microphonelevel_level_gain_fine*1000)) % Convert.ToInt64(0.500M*1000)) != 0 && timp014microphonelevel_level_gain_fine != 20000.000M)
			{
				isValid = false;
			}
			
			
			
			return isValid;
		}
		
		/// <summary>
		/// The range is 0 to 2 inclusive, and every byte in that range passes, since any whole
		/// number modulo 1 is 0.
		/// </summary>
		protected bool IsValidTIMP014MicrophoneLEVEL_LEVEL_MUTE(byte timp014microphonelevel_level_mute)
		{
			bool isValid = true;
			if (timp014microphonelevel_level_mute < 0 || timp014microphonelevel_level_mute > 2)
			{
				isValid = false;
			}
			
			else
			if (((timp014microphonelevel_level_mute) % 1) != 0 && timp014microphonelevel_level_mute != 2)
			{
				isValid = false;
			}
			
			
			
			return isValid;
		}
		
		/// <summary>
		/// Same rule as MUTE: bytes 0, 1 and 2 pass, and 3 and above fail.
		/// </summary>
		protected bool IsValidTIMP014MicrophoneLEVEL_LEVEL_PHAN_PWR(byte timp014microphonelevel_level_phan_pwr)
		{
			bool isValid = true;
			if (timp014microphonelevel_level_phan_pwr < 0 || timp014microphonelevel_level_phan_pwr > 2)
			{
				isValid = false;
			}
			
			else
			if (((timp014microphonelevel_level_phan_pwr) % 1) != 0 && timp014microphonelevel_level_phan_pwr != 2)
			{
				isValid = false;
			}
			
			
			
			return isValid;
		}
		
		/// <summary>
		/// Accepts 0 to 56 and fails 57 and above; the setter clamps to 56 before calling it.
		/// </summary>
		protected bool IsValidTIMP014MicrophoneLEVEL_LEVEL_GAIN_COARSE(byte timp014microphonelevel_level_gain_coarse)
		{
			bool isValid = true;
			if (timp014microphonelevel_level_gain_coarse < 0 || timp014microphonelevel_level_gain_coarse > 56)
			{
				isValid = false;
			}
			
			else
			if (((timp014microphonelevel_level_gain_coarse) % 1) != 0 && timp014microphonelevel_level_gain_coarse != 56)
			{
				isValid = false;
			}
			
			
			
			return isValid;
		}
		
		/// <summary>
		/// Identical to the GAIN_FINE check. IsValid also runs it on the stored value, so values
		/// read from a payload are held to the same thousandths and 0.5-step rules.
		/// </summary>
		protected bool IsValidTIMP014MicrophoneLEVEL_LEVEL_MAX_GAIN(decimal timp014microphonelevel_level_max_gain)
		{
			bool isValid = true;
			if ( Convert.ToInt64(timp014microphonelevel_level_max_gain*1000) < Convert.ToInt64(-65000.000M*1000) || Convert.ToInt64(timp014microphonelevel_level_max_gain*1000) > Convert.ToInt64(20000.000M*1000))
			{
				isValid = false;
			}
			
			else
			if (((Convert.ToInt64(timp014microphonelevel_level_max_gain*1000)) % Convert.ToInt64(0.500M*1000)) != 0 && timp014microphonelevel_level_max_gain != 20000.000M)
			{
				isValid = false;
			}
			
			
			
			return isValid;
		}
		
		/// <summary>
		/// Same range and step as MAX_GAIN: -64.5 is accepted because -64500 is a multiple of 500,
		/// and -64.3 is rejected because -64300 leaves -300.
		/// </summary>
		protected bool IsValidTIMP014MicrophoneLEVEL_LEVEL_MIN_GAIN(decimal timp014microphonelevel_level_min_gain)
		{
			bool isValid = true;
			if ( Convert.ToInt64(timp014microphonelevel_level_min_gain*1000) < Convert.ToInt64(-65000.000M*1000) || Convert.ToInt64(timp014microphonelevel_level_min_gain*1000) > Convert.ToInt64(20000.000M*1000))
			{
				isValid = false;
			}
			
			else
			if (((Convert.ToInt64(timp014microphonelevel_level_min_gain*1000)) % Convert.ToInt64(0.500M*1000)) != 0 && timp014microphonelevel_level_min_gain != 20000.000M)
			{
				isValid = false;
			}
			
			
			
			return isValid;
		}
		
		/// <summary>
		/// Rejects null and anything over 129 characters; the empty string is accepted and is the
		/// default.
		/// </summary>
		protected bool IsValidTIMP014MicrophoneLEVEL_LEVEL_DIG_SRC(string timp014microphonelevel_level_dig_src)
		{
			bool isValid = true;
			if (timp014microphonelevel_level_dig_src == null || timp014microphonelevel_level_dig_src.Length < 0 || timp014microphonelevel_level_dig_src.Length > 129)
			{
				isValid = false;
			}
			
			
			
			return isValid;
		}
		
		/// <summary>
		/// Accepts 0 through 4294967040 inclusive; the setter clamps larger values down to that
		/// limit before calling this.
		/// </summary>
		protected bool IsValidID(UInt32 id)
		{
			bool isValid = true;
			if (id < 0 || id > 4294967040)
			{
				isValid = false;
			}
			
			else
			if (((id) % 1) != 0 && id != 4294967040)
			{
				isValid = false;
			}
			
			
			
			return isValid;
		}
		
		/// <summary>
		/// Rejects null and strings over 255 characters; a length of exactly 255 passes.
		/// </summary>
		protected bool IsValidRmrLabel(string rmrlabel)
		{
			bool isValid = true;
			if (rmrlabel == null || rmrlabel.Length < 0 || rmrlabel.Length > 255)
			{
				isValid = false;
			}
			
			
			
			return isValid;
		}
		#endregion

		#region INotifyPropertyChanged Members

		/// <summary>
		/// Raised by each setter after a value is stored, with the property name as the argument;
		/// rejected input raises nothing.
		/// </summary>
		public virtual event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Does nothing when no handler is attached or _SendNotification is false. It is virtual,
		/// so a derived class can change how notifications go out.
		/// </summary>
		protected virtual void OnPropertyChanged(String name)
		{
			if ((PropertyChanged != null) && _SendNotification)
			{
				PropertyChanged(this, new PropertyChangedEventArgs(name));
			}
		}

		#endregion
	}
}
