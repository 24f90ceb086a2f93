/*
 * Holds the settings of one sub-block as validated properties and converts them to and from the
 * text formats built by the EPA methods. Each property setter clamps or checks the incoming value,
 * writes it into one private struct only when it passes, and then raises PropertyChanged. The
 * static properties give each field a parameter number, a fixed width and a property ID. The
 * payload methods use those widths so that GetEPACommandPayload and SetEPACommandPayload lay out
 * and read the fields in the same order. Construction and copying both fill the struct through the
 * same setters.
 */
namespace EvveTor
{
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Runtime.InteropServices;
	using System.Xml.Linq;
	
	/// <summary>
	/// Implements INotifyPropertyChanged so bound views see each accepted change; a rejected value
	/// keeps the old value and raises nothing.
	/// </summary>
	public class CTIMP017Moab_MicBF : INotifyPropertyChanged
	{
		/// <summary>
		/// All field values live in this one struct. The public properties read and write it, and
		/// Equals and IsValid read it directly. Being a struct it starts zeroed, so its strings are
		/// null and its bytes 0 until the constructor runs.
		/// </summary>
		private STIMP017Moab_MicBF _TIMP017Moab_MicBF;
		protected List<XElement> _UnknownNodes = new List<XElement>();
		protected List<XAttribute> _UnknownAttributes = new List<XAttribute>();
		
		public CTIMP017Moab_MicBF()
		{
			// The strings get a non-null value here, before any setter runs, so no getter can
			// return null while SetDefaultValues is still working.
			_TIMP017Moab_MicBF.TIMP017Moab_MicBF_BF_MUTE_ON = string.Empty;
			_TIMP017Moab_MicBF.TIMP017Moab_MicBF_BF_MUTE_OFF = string.Empty;
			_TIMP017Moab_MicBF.TIMP017Moab_MicBF_BF_SER_NUMBER = string.Empty;
			_TIMP017Moab_MicBF.TIMP017Moab_MicBF_BF_PCB_NUMBER = string.Empty;
			_TIMP017Moab_MicBF.RmrLabel = string.Empty;
			// SetDefaultValues is virtual, so an override in a derived class runs here, before the
			// derived constructor body has run.
			SetDefaultValues();
		}
		
		public CTIMP017Moab_MicBF(CTIMP017Moab_MicBF timp017moab_micbf)
			: this()
		{
			// The default constructor has already run, so every field starts at its default and is
			// then overwritten. A null argument fails inside SetValues as soon as its first
			// property is read.
			SetValues(timp017moab_micbf);
		}
		
		~CTIMP017Moab_MicBF()
		{
		}
		
		#region Public Properties
		
		public Byte TIMP017Moab_MicBF_BF_BF_MODE
		{
			get { return _TIMP017Moab_MicBF.TIMP017Moab_MicBF_BF_BF_MODE; }
			
			set
			{
				// Accepts 2 or 3. The setter clamps before it checks, so out-of-range input is
				// pulled to the nearest bound instead of being rejected: 0 or 1 becomes 2, and 200
				// becomes 3.
				Byte convertedValue = value;
				
				if (convertedValue > 3)
				{
					convertedValue = 3;
				}
				
				if (convertedValue < 2)
				{
					convertedValue = 2;
				}
				
				if (IsValidTIMP017Moab_MicBF_BF_BF_MODE(convertedValue))
				{
					_TIMP017Moab_MicBF.TIMP017Moab_MicBF_BF_BF_MODE = convertedValue;
					OnPropertyChanged("TIMP017Moab_MicBF_BF_BF_MODE");
				}
			}
		}
		
		public Byte TIMP017Moab_MicBF_BF_ZONE_1
		{
			get { return _TIMP017Moab_MicBF.TIMP017Moab_MicBF_BF_ZONE_1; }
			
			set
			{
				// Zone values range 0 to 2; anything above 2 is stored as 2, so 5 becomes 2.
				Byte convertedValue = value;
				
				if (convertedValue > 2)
				{
					convertedValue = 2;
				}
				
				if (convertedValue < 0)
				{
					convertedValue = 0;
				}
				
				if (IsValidTIMP017Moab_MicBF_BF_ZONE_1(convertedValue))
				{
					_TIMP017Moab_MicBF.TIMP017Moab_MicBF_BF_ZONE_1 = convertedValue;
					OnPropertyChanged("TIMP017Moab_MicBF_BF_ZONE_1");
				}
			}
		}
		
		/// <summary>
		/// Zones 2 to 6 repeat the zone 1 pattern, each with its own check method and its own
		/// change name.
		/// </summary>
		public Byte TIMP017Moab_MicBF_BF_ZONE_2
		{
			get { return _TIMP017Moab_MicBF.TIMP017Moab_MicBF_BF_ZONE_2; }
			
			set
			{
				Byte convertedValue = value;
				
				if (convertedValue > 2)
				{
					convertedValue = 2;
				}
				
				if (convertedValue < 0)
				{
					convertedValue = 0;
				}
				
				if (IsValidTIMP017Moab_MicBF_BF_ZONE_2(convertedValue))
				{
					_TIMP017Moab_MicBF.TIMP017Moab_MicBF_BF_ZONE_2 = convertedValue;
					OnPropertyChanged("TIMP017Moab_MicBF_BF_ZONE_2");
				}
			}
		}
		
		public Byte TIMP017Moab_MicBF_BF_ZONE_3
		{
			get { return _TIMP017Moab_MicBF.TIMP017Moab_MicBF_BF_ZONE_3; }
			
			set
			{
				Byte convertedValue = value;
				
				if (convertedValue > 2)
				{
					convertedValue = 2;
				}
				
				if (convertedValue < 0)
				{
					convertedValue = 0;
				}
				
				if (IsValidTIMP017Moab_MicBF_BF_ZONE_3(convertedValue))
				{
					_TIMP017Moab_MicBF.TIMP017Moab_MicBF_BF_ZONE_3 = convertedValue;
					OnPropertyChanged("TIMP017Moab_MicBF_BF_ZONE_3");
				}
			}
		}
		
		public Byte TIMP017Moab_MicBF_BF_ZONE_4
		{
			get { return _TIMP017Moab_MicBF.TIMP017Moab_MicBF_BF_ZONE_4; }
			
			set
			{
				Byte convertedValue = value;
				
				if (convertedValue > 2)
				{
					convertedValue = 2;
				}
				
				if (convertedValue < 0)
				{
					convertedValue = 0;
				}
				
				if (IsValidTIMP017Moab_MicBF_BF_ZONE_4(convertedValue))
				{
					_TIMP017Moab_MicBF.TIMP017Moab_MicBF_BF_ZONE_4 = convertedValue;
					OnPropertyChanged("TIMP017Moab_MicBF_BF_ZONE_4");
				}
			}
		}
		
		public Byte TIMP017Moab_MicBF_BF_ZONE_5
		{
			get { return _TIMP017Moab_MicBF.TIMP017Moab_MicBF_BF_ZONE_5; }
			
			set
			{
				Byte convertedValue = value;
				
				if (convertedValue > 2)
				{
					convertedValue = 2;
				}
				
				if (convertedValue < 0)
				{
					convertedValue = 0;
				}
				
				if (IsValidTIMP017Moab_MicBF_BF_ZONE_5(convertedValue))
				{
					_TIMP017Moab_MicBF.TIMP017Moab_MicBF_BF_ZONE_5 = convertedValue;
					OnPropertyChanged("TIMP017Moab_MicBF_BF_ZONE_5");
				}
			}
		}
		
		public Byte TIMP017Moab_MicBF_BF_ZONE_6
		{
			get { return _TIMP017Moab_MicBF.TIMP017Moab_MicBF_BF_ZONE_6; }
			
			set
			{
				Byte convertedValue = value;
				
				if (convertedValue > 2)
				{
					convertedValue = 2;
				}
				
				if (convertedValue < 0)
				{
					convertedValue = 0;
				}
				
				if (IsValidTIMP017Moab_MicBF_BF_ZONE_6(convertedValue))
				{
					_TIMP017Moab_MicBF.TIMP017Moab_MicBF_BF_ZONE_6 = convertedValue;
					OnPropertyChanged("TIMP017Moab_MicBF_BF_ZONE_6");
				}
			}
		}
		
		public String TIMP017Moab_MicBF_BF_MUTE_ON
		{
			get { return _TIMP017Moab_MicBF.TIMP017Moab_MicBF_BF_MUTE_ON; }
			
			set
			{
				// String properties have no clamp. A null or overlong value (over 200 characters
				// here) fails the check and is dropped silently, so the previous value stays and
				// no event is raised.
				String convertedValue = value;
				
				if (IsValidTIMP017Moab_MicBF_BF_MUTE_ON(convertedValue))
				{
					_TIMP017Moab_MicBF.TIMP017Moab_MicBF_BF_MUTE_ON = convertedValue;
					OnPropertyChanged("TIMP017Moab_MicBF_BF_MUTE_ON");
				}
			}
		}
		
		public String TIMP017Moab_MicBF_BF_MUTE_OFF
		{
			get { return _TIMP017Moab_MicBF.TIMP017Moab_MicBF_BF_MUTE_OFF; }
			
			set
			{
				String convertedValue = value;
				
				if (IsValidTIMP017Moab_MicBF_BF_MUTE_OFF(convertedValue))
				{
					_TIMP017Moab_MicBF.TIMP017Moab_MicBF_BF_MUTE_OFF = convertedValue;
					OnPropertyChanged("TIMP017Moab_MicBF_BF_MUTE_OFF");
				}
			}
		}
		
		public String TIMP017Moab_MicBF_BF_SER_NUMBER
		{
			get { return _TIMP017Moab_MicBF.TIMP017Moab_MicBF_BF_SER_NUMBER; }
			
			set
			{
				// Limited to 13 characters; a longer value is ignored rather than truncated, as is
				// a PCB number over 13.
				String convertedValue = value;
				
				if (IsValidTIMP017Moab_MicBF_BF_SER_NUMBER(convertedValue))
				{
					_TIMP017Moab_MicBF.TIMP017Moab_MicBF_BF_SER_NUMBER = convertedValue;
					OnPropertyChanged("TIMP017Moab_MicBF_BF_SER_NUMBER");
				}
			}
		}
		
		public String TIMP017Moab_MicBF_BF_PCB_NUMBER
		{
			get { return _TIMP017Moab_MicBF.TIMP017Moab_MicBF_BF_PCB_NUMBER; }
			
			set
			{
				String convertedValue = value;
				
				if (IsValidTIMP017Moab_MicBF_BF_PCB_NUMBER(convertedValue))
				{
					_TIMP017Moab_MicBF.TIMP017Moab_MicBF_BF_PCB_NUMBER = convertedValue;
					OnPropertyChanged("TIMP017Moab_MicBF_BF_PCB_NUMBER");
				}
			}
		}
		
		public UInt32 ID
		{
			get { return _TIMP017Moab_MicBF.ID; }
			
			set
			{
				// Values above 4294967040 are clamped down to it, so 4294967295 is stored as
				// 4294967040; every other UInt32 is kept as given.
				UInt32 convertedValue = value;
				
				if (convertedValue > 4294967040)
				{
					convertedValue = 4294967040;
				}
				
				if (convertedValue < 0)
				{
					convertedValue = 0;
				}
				
				if (IsValidID(convertedValue))
				{
					_TIMP017Moab_MicBF.ID = convertedValue;
					OnPropertyChanged("ID");
				}
			}
		}
		
		public String RmrLabel
		{
			get { return _TIMP017Moab_MicBF.RmrLabel; }
			
			set
			{
				// Allows up to 255 characters. This field does not appear in the config, macro or
				// payload output; it takes part only in Equals, IsValid, defaults and copying.
				String convertedValue = value;
				
				if (IsValidRmrLabel(convertedValue))
				{
					_TIMP017Moab_MicBF.RmrLabel = convertedValue;
					OnPropertyChanged("RmrLabel");
				}
			}
		}
		
		#endregion
		
		#region Public Static Properties
		
		/// <summary>
		/// Each field has three constants: a parameter number, a width in the command payload, and
		/// a property ID. The parameter numbers match the literal numbers used in the config lines
		/// and in macro selection; BF_MODE is 1 and the zones follow as 2 to 7.
		/// </summary>
		public static UInt32 TIMP017Moab_MicBF_BF_BF_MODE_ParameterNumber
		{
			get { return 1; }
		}
		
		public static UInt32 TIMP017Moab_MicBF_BF_BF_MODE_MaxParameterSize
		{
			get { return 3; }
		}
		
		public static UInt32 TIMP017Moab_MicBF_BF_BF_MODE_PropertyID
		{
			get { return 3697;	}
		}
		
		public static UInt32 TIMP017Moab_MicBF_BF_ZONE_1_ParameterNumber
		{
			get { return 2; }
		}
		
		public static UInt32 TIMP017Moab_MicBF_BF_ZONE_1_MaxParameterSize
		{
			get { return 3; }
		}
		
		public static UInt32 TIMP017Moab_MicBF_BF_ZONE_1_PropertyID
		{
			get { return 3698;	}
		}
		
		public static UInt32 TIMP017Moab_MicBF_BF_ZONE_2_ParameterNumber
		{
			get { return 3; }
		}
		
		public static UInt32 TIMP017Moab_MicBF_BF_ZONE_2_MaxParameterSize
		{
			get { return 3; }
		}
		
		public static UInt32 TIMP017Moab_MicBF_BF_ZONE_2_PropertyID
		{
			get { return 3699;	}
		}
		
		public static UInt32 TIMP017Moab_MicBF_BF_ZONE_3_ParameterNumber
		{
			get { return 4; }
		}
		
		public static UInt32 TIMP017Moab_MicBF_BF_ZONE_3_MaxParameterSize
		{
			get { return 3; }
		}
		
		public static UInt32 TIMP017Moab_MicBF_BF_ZONE_3_PropertyID
		{
			get { return 3700;	}
		}
		
		public static UInt32 TIMP017Moab_MicBF_BF_ZONE_4_ParameterNumber
		{
			get { return 5; }
		}
		
		public static UInt32 TIMP017Moab_MicBF_BF_ZONE_4_MaxParameterSize
		{
			get { return 3; }
		}
		
		public static UInt32 TIMP017Moab_MicBF_BF_ZONE_4_PropertyID
		{
			get { return 3701;	}
		}
		
		public static UInt32 TIMP017Moab_MicBF_BF_ZONE_5_ParameterNumber
		{
			get { return 6; }
		}
		
		public static UInt32 TIMP017Moab_MicBF_BF_ZONE_5_MaxParameterSize
		{
			get { return 3; }
		}
		
		public static UInt32 TIMP017Moab_MicBF_BF_ZONE_5_PropertyID
		{
			get { return 3702;	}
		}
		
		public static UInt32 TIMP017Moab_MicBF_BF_ZONE_6_ParameterNumber
		{
			get { return 7; }
		}
		
		public static UInt32 TIMP017Moab_MicBF_BF_ZONE_6_MaxParameterSize
		{
			get { return 3; }
		}
		
		public static UInt32 TIMP017Moab_MicBF_BF_ZONE_6_PropertyID
		{
			get { return 3703;	}
		}
		
		public static UInt32 TIMP017Moab_MicBF_BF_MUTE_ON_ParameterNumber
		{
			get { return 8; }
		}
		
		/// <summary>
		/// The two mute strings take 200 characters each in the payload, equal to their setter
		/// limit, so a stored value never exceeds its padded width.
		/// </summary>
		public static UInt32 TIMP017Moab_MicBF_BF_MUTE_ON_MaxParameterSize
		{
			get { return 200; }
		}
		
		public static UInt32 TIMP017Moab_MicBF_BF_MUTE_ON_PropertyID
		{
			get { return 3704;	}
		}
		
		public static UInt32 TIMP017Moab_MicBF_BF_MUTE_OFF_ParameterNumber
		{
			get { return 9; }
		}
		
		public static UInt32 TIMP017Moab_MicBF_BF_MUTE_OFF_MaxParameterSize
		{
			get { return 200; }
		}
		
		public static UInt32 TIMP017Moab_MicBF_BF_MUTE_OFF_PropertyID
		{
			get { return 3705;	}
		}
		
		public static UInt32 TIMP017Moab_MicBF_BF_SER_NUMBER_ParameterNumber
		{
			get { return 10; }
		}
		
		/// <summary>
		/// Serial and PCB numbers take 13 characters each, again equal to the limit their setters
		/// enforce.
		/// </summary>
		public static UInt32 TIMP017Moab_MicBF_BF_SER_NUMBER_MaxParameterSize
		{
			get { return 13; }
		}
		
		public static UInt32 TIMP017Moab_MicBF_BF_SER_NUMBER_PropertyID
		{
			get { return 3706;	}
		}
		
		public static UInt32 TIMP017Moab_MicBF_BF_PCB_NUMBER_ParameterNumber
		{
			get { return 11; }
		}
		
		public static UInt32 TIMP017Moab_MicBF_BF_PCB_NUMBER_MaxParameterSize
		{
			get { return 13; }
		}
		
		public static UInt32 TIMP017Moab_MicBF_BF_PCB_NUMBER_PropertyID
		{
			get { return 3707;	}
		}
		
		/// <summary>
		/// ID and RmrLabel have parameter number 0 and width 0. A width of 0 adds nothing to
		/// GetEPAPayloadLength, and neither field is written into the command payload.
		/// </summary>
		public static UInt32 ID_ParameterNumber
		{
			get { return 0; }
		}
		
		public static UInt32 ID_MaxParameterSize
		{
			get { return 0; }
		}
		
		public static UInt32 ID_PropertyID
		{
			get { return 4969;	}
		}
		
		public static UInt32 RmrLabel_ParameterNumber
		{
			get { return 0; }
		}
		
		public static UInt32 RmrLabel_MaxParameterSize
		{
			get { return 0; }
		}
		
		public static UInt32 RmrLabel_PropertyID
		{
			get { return 65538;	}
		}
		
		#endregion
		
		#region Public Methods
		
		public virtual void SetDefaultValues()
		{
			// Goes through the setters, so defaults pass the same checks and raise PropertyChanged
			// for any attached handler; during construction no handler can be attached yet.
			// BF_MODE starts at 2, the lowest value its check accepts.
			TIMP017Moab_MicBF_BF_BF_MODE = 2;
			TIMP017Moab_MicBF_BF_ZONE_1 = 1;
			TIMP017Moab_MicBF_BF_ZONE_2 = 1;
			TIMP017Moab_MicBF_BF_ZONE_3 = 1;
			TIMP017Moab_MicBF_BF_ZONE_4 = 1;
			TIMP017Moab_MicBF_BF_ZONE_5 = 1;
			TIMP017Moab_MicBF_BF_ZONE_6 = 1;
			TIMP017Moab_MicBF_BF_MUTE_ON = "";
			TIMP017Moab_MicBF_BF_MUTE_OFF = "";
			TIMP017Moab_MicBF_BF_SER_NUMBER = "";
			TIMP017Moab_MicBF_BF_PCB_NUMBER = "";
			ID = 0;
			RmrLabel = "";
		}
		
		public void SetValues(CTIMP017Moab_MicBF timp017moab_micbf)
		{
			// Copies field by field through the setters rather than copying the struct. Each value
			// is therefore checked again, and when a handler is attached a change event fires for
			// each of the 13 properties, even when a value is unchanged.
			TIMP017Moab_MicBF_BF_BF_MODE = timp017moab_micbf.TIMP017Moab_MicBF_BF_BF_MODE;
			TIMP017Moab_MicBF_BF_ZONE_1 = timp017moab_micbf.TIMP017Moab_MicBF_BF_ZONE_1;
			TIMP017Moab_MicBF_BF_ZONE_2 = timp017moab_micbf.TIMP017Moab_MicBF_BF_ZONE_2;
			TIMP017Moab_MicBF_BF_ZONE_3 = timp017moab_micbf.TIMP017Moab_MicBF_BF_ZONE_3;
			TIMP017Moab_MicBF_BF_ZONE_4 = timp017moab_micbf.TIMP017Moab_MicBF_BF_ZONE_4;
			TIMP017Moab_MicBF_BF_ZONE_5 = timp017moab_micbf.TIMP017Moab_MicBF_BF_ZONE_5;
			TIMP017Moab_MicBF_BF_ZONE_6 = timp017moab_micbf.TIMP017Moab_MicBF_BF_ZONE_6;
			TIMP017Moab_MicBF_BF_MUTE_ON = timp017moab_micbf.TIMP017Moab_MicBF_BF_MUTE_ON;
			TIMP017Moab_MicBF_BF_MUTE_OFF = timp017moab_micbf.TIMP017Moab_MicBF_BF_MUTE_OFF;
			TIMP017Moab_MicBF_BF_SER_NUMBER = timp017moab_micbf.TIMP017Moab_MicBF_BF_SER_NUMBER;
			TIMP017Moab_MicBF_BF_PCB_NUMBER = timp017moab_micbf.TIMP017Moab_MicBF_BF_PCB_NUMBER;
			ID = timp017moab_micbf.ID;
			RmrLabel = timp017moab_micbf.RmrLabel;
		}
		
		public override bool Equals(object other)
		{
			// Compares all 13 struct fields, with strings compared by content through ==, so two
			// empty labels match. Any other type, and null, gives false because the is test comes
			// first; instances of derived classes pass it.
			return ((other is CTIMP017Moab_MicBF) &&
			        (_TIMP017Moab_MicBF.TIMP017Moab_MicBF_BF_BF_MODE == ((CTIMP017Moab_MicBF)other)._TIMP017Moab_MicBF.TIMP017Moab_MicBF_BF_BF_MODE) &&
			        (_TIMP017Moab_MicBF.TIMP017Moab_MicBF_BF_ZONE_1 == ((CTIMP017Moab_MicBF)other)._TIMP017Moab_MicBF.TIMP017Moab_MicBF_BF_ZONE_1) &&
			        (_TIMP017Moab_MicBF.TIMP017Moab_MicBF_BF_ZONE_2 == ((CTIMP017Moab_MicBF)other)._TIMP017Moab_MicBF.TIMP017Moab_MicBF_BF_ZONE_2) &&
			        (_TIMP017Moab_MicBF.TIMP017Moab_MicBF_BF_ZONE_3 == ((CTIMP017Moab_MicBF)other)._TIMP017Moab_MicBF.TIMP017Moab_MicBF_BF_ZONE_3) &&
			        (_TIMP017Moab_MicBF.TIMP017Moab_MicBF_BF_ZONE_4 == ((CTIMP017Moab_MicBF)other)._TIMP017Moab_MicBF.TIMP017Moab_MicBF_BF_ZONE_4) &&
			        (_TIMP017Moab_MicBF.TIMP017Moab_MicBF_BF_ZONE_5 == ((CTIMP017Moab_MicBF)other)._TIMP017Moab_MicBF.TIMP017Moab_MicBF_BF_ZONE_5) &&
			        (_TIMP017Moab_MicBF.TIMP017Moab_MicBF_BF_ZONE_6 == ((CTIMP017Moab_MicBF)other)._TIMP017Moab_MicBF.TIMP017Moab_MicBF_BF_ZONE_6) &&
			        (_TIMP017Moab_MicBF.TIMP017Moab_MicBF_BF_MUTE_ON == ((CTIMP017Moab_MicBF)other)._TIMP017Moab_MicBF.TIMP017Moab_MicBF_BF_MUTE_ON) &&
			        (_TIMP017Moab_MicBF.TIMP017Moab_MicBF_BF_MUTE_OFF == ((CTIMP017Moab_MicBF)other)._TIMP017Moab_MicBF.TIMP017Moab_MicBF_BF_MUTE_OFF) &&
			        (_TIMP017Moab_MicBF.TIMP017Moab_MicBF_BF_SER_NUMBER == ((CTIMP017Moab_MicBF)other)._TIMP017Moab_MicBF.TIMP017Moab_MicBF_BF_SER_NUMBER) &&
			        (_TIMP017Moab_MicBF.TIMP017Moab_MicBF_BF_PCB_NUMBER == ((CTIMP017Moab_MicBF)other)._TIMP017Moab_MicBF.TIMP017Moab_MicBF_BF_PCB_NUMBER) &&
			        (_TIMP017Moab_MicBF.ID == ((CTIMP017Moab_MicBF)other)._TIMP017Moab_MicBF.ID) &&
			        (_TIMP017Moab_MicBF.RmrLabel == ((CTIMP017Moab_MicBF)other)._TIMP017Moab_MicBF.RmrLabel));
		}
		
		public override int GetHashCode()
		{
			// Uses only ID. Equal objects share the same ID and so hash alike, while objects that
			// differ only in other fields share a hash value.
			return ID.GetHashCode();
		}
		
		/// <summary>
		/// The checks are joined with &amp;&amp;, so this returns true only when every field passes
		/// its check.
		/// </summary>
		public virtual bool IsValid()
		{
			// Each setter runs the same check before it stores, so these checks repeat the ones
			// already made on write.
			return (IsValidTIMP017Moab_MicBF_BF_BF_MODE(_TIMP017Moab_MicBF.TIMP017Moab_MicBF_BF_BF_MODE) &&
			        IsValidTIMP017Moab_MicBF_BF_ZONE_1(_TIMP017Moab_MicBF.TIMP017Moab_MicBF_BF_ZONE_1) &&
			        IsValidTIMP017Moab_MicBF_BF_ZONE_2(_TIMP017Moab_MicBF.TIMP017Moab_MicBF_BF_ZONE_2) &&
			        IsValidTIMP017Moab_MicBF_BF_ZONE_3(_TIMP017Moab_MicBF.TIMP017Moab_MicBF_BF_ZONE_3) &&
			        IsValidTIMP017Moab_MicBF_BF_ZONE_4(_TIMP017Moab_MicBF.TIMP017Moab_MicBF_BF_ZONE_4) &&
			        IsValidTIMP017Moab_MicBF_BF_ZONE_5(_TIMP017Moab_MicBF.TIMP017Moab_MicBF_BF_ZONE_5) &&
			        IsValidTIMP017Moab_MicBF_BF_ZONE_6(_TIMP017Moab_MicBF.TIMP017Moab_MicBF_BF_ZONE_6) &&
			        IsValidTIMP017Moab_MicBF_BF_MUTE_ON(_TIMP017Moab_MicBF.TIMP017Moab_MicBF_BF_MUTE_ON) &&
			        IsValidTIMP017Moab_MicBF_BF_MUTE_OFF(_TIMP017Moab_MicBF.TIMP017Moab_MicBF_BF_MUTE_OFF) &&
			        IsValidTIMP017Moab_MicBF_BF_SER_NUMBER(_TIMP017Moab_MicBF.TIMP017Moab_MicBF_BF_SER_NUMBER) &&
			        IsValidTIMP017Moab_MicBF_BF_PCB_NUMBER(_TIMP017Moab_MicBF.TIMP017Moab_MicBF_BF_PCB_NUMBER) &&
			        IsValidID(_TIMP017Moab_MicBF.ID) &&
			        IsValidRmrLabel(_TIMP017Moab_MicBF.RmrLabel));
		}
		
		public virtual void GetEPAConfigString(ref string configString)
		{
			// Builds the prefix "7,<ID>," (for ID 12, "7,12,") and hands it to the overload, which
			// appends to configString instead of replacing it.
			string configBeginning = string.Format("{0},{1},", ((ushort)7), ID);
			GetEPAConfigString(configBeginning, ref configString);
		}
		
		public virtual void GetEPAConfigString(string configBeginning, ref string configString)
		{
			// Each line is the prefix, sub-block 7, the parameter number and the value, ending in
			// CR LF. With prefix "7,12," and BF_MODE 2, the first line is "7,12,7,1,2". Only
			// parameters 1 to 9 are written, so the serial and PCB numbers are left out, and a
			// null configString is treated as empty by +=.
			configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, ((ushort)7), (ushort)1, TIMP017Moab_MicBF_BF_BF_MODE);
			configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, ((ushort)7), (ushort)2, TIMP017Moab_MicBF_BF_ZONE_1);
			configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, ((ushort)7), (ushort)3, TIMP017Moab_MicBF_BF_ZONE_2);
			configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, ((ushort)7), (ushort)4, TIMP017Moab_MicBF_BF_ZONE_3);
			configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, ((ushort)7), (ushort)5, TIMP017Moab_MicBF_BF_ZONE_4);
			configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, ((ushort)7), (ushort)6, TIMP017Moab_MicBF_BF_ZONE_5);
			configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, ((ushort)7), (ushort)7, TIMP017Moab_MicBF_BF_ZONE_6);
			configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, ((ushort)7), (ushort)8, TIMP017Moab_MicBF_BF_MUTE_ON);
			configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, ((ushort)7), (ushort)9, TIMP017Moab_MicBF_BF_MUTE_OFF);
		}
		
		public virtual void GetEPAGroupConfigString(ref string configString)
		{
			// Replaces configString rather than appending to it. The result is "7,<ID>", for
			// example "7,12", without the trailing comma that the config prefix has.
			configString = string.Format("{0},{1}", ((ushort)7), ID);
		}
		
		public virtual void GetEPAMacroString(string prefix, UInt32 subBlockNumber, UInt32 parameterNumber, ref string macrostring)
		{
			// Cleared first, so an unknown sub-block or a parameter outside 1 to 9 yields an empty
			// string. For sub-block 7, parameter 3, prefix "P" and ZONE_2 set to 1, the result is
			// "P,1".
			macrostring = string.Empty;
			
			if (subBlockNumber == ((ushort)7))
			{
				if (parameterNumber == 1)
				{
					macrostring = string.Format("{0},{1}", prefix, TIMP017Moab_MicBF_BF_BF_MODE);
				}
				
				if (parameterNumber == 2)
				{
					macrostring = string.Format("{0},{1}", prefix, TIMP017Moab_MicBF_BF_ZONE_1);
				}
				
				if (parameterNumber == 3)
				{
					macrostring = string.Format("{0},{1}", prefix, TIMP017Moab_MicBF_BF_ZONE_2);
				}
				
				if (parameterNumber == 4)
				{
					macrostring = string.Format("{0},{1}", prefix, TIMP017Moab_MicBF_BF_ZONE_3);
				}
				
				if (parameterNumber == 5)
				{
					macrostring = string.Format("{0},{1}", prefix, TIMP017Moab_MicBF_BF_ZONE_4);
				}
				
				if (parameterNumber == 6)
				{
					macrostring = string.Format("{0},{1}", prefix, TIMP017Moab_MicBF_BF_ZONE_5);
				}
				
				if (parameterNumber == 7)
				{
					macrostring = string.Format("{0},{1}", prefix, TIMP017Moab_MicBF_BF_ZONE_6);
				}
				
				if (parameterNumber == 8)
				{
					macrostring = string.Format("{0},{1}", prefix, TIMP017Moab_MicBF_BF_MUTE_ON);
				}
				
				if (parameterNumber == 9)
				{
					macrostring = string.Format("{0},{1}", prefix, TIMP017Moab_MicBF_BF_MUTE_OFF);
				}
			}
		}
		
		public virtual void GetEPAPayloadLength(ref string payloadLength)
		{
			// Sums the widths. The seven numeric fields at 3 each give 21, the two mute strings
			// give 400, serial and PCB give 26, and ID gives 0, for a total of 447, returned as
			// the text "447". The result depends only on the constants, not on the stored values.
			UInt32 tempPayloadLength = TIMP017Moab_MicBF_BF_BF_MODE_MaxParameterSize +
			                           TIMP017Moab_MicBF_BF_ZONE_1_MaxParameterSize +
			                           TIMP017Moab_MicBF_BF_ZONE_2_MaxParameterSize +
			                           TIMP017Moab_MicBF_BF_ZONE_3_MaxParameterSize +
			                           TIMP017Moab_MicBF_BF_ZONE_4_MaxParameterSize +
			                           TIMP017Moab_MicBF_BF_ZONE_5_MaxParameterSize +
			                           TIMP017Moab_MicBF_BF_ZONE_6_MaxParameterSize +
			                           TIMP017Moab_MicBF_BF_MUTE_ON_MaxParameterSize +
			                           TIMP017Moab_MicBF_BF_MUTE_OFF_MaxParameterSize +
			                           TIMP017Moab_MicBF_BF_SER_NUMBER_MaxParameterSize +
			                           TIMP017Moab_MicBF_BF_PCB_NUMBER_MaxParameterSize +
			                           ID_MaxParameterSize +
			                           0;
			payloadLength = string.Format("{0}", tempPayloadLength);
		}
		
		public virtual void GetEPACommandPayload(ref string payload)
		{
			// Appends to payload in the fixed order that SetEPACommandPayload reads back. Each
			// byte field goes through C1Packet.ConvertNumberToString with its width and its
			// decimal digit count, so a value of 2 is passed with length 1. ID and RmrLabel are
			// not included.
			payload += C1Packet.ConvertNumberToString(TIMP017Moab_MicBF_BF_BF_MODE, TIMP017Moab_MicBF_BF_BF_MODE_MaxParameterSize, TIMP017Moab_MicBF_BF_BF_MODE.ToString().Length);
			payload += C1Packet.ConvertNumberToString(TIMP017Moab_MicBF_BF_ZONE_1, TIMP017Moab_MicBF_BF_ZONE_1_MaxParameterSize, TIMP017Moab_MicBF_BF_ZONE_1.ToString().Length);
			payload += C1Packet.ConvertNumberToString(TIMP017Moab_MicBF_BF_ZONE_2, TIMP017Moab_MicBF_BF_ZONE_2_MaxParameterSize, TIMP017Moab_MicBF_BF_ZONE_2.ToString().Length);
			payload += C1Packet.ConvertNumberToString(TIMP017Moab_MicBF_BF_ZONE_3, TIMP017Moab_MicBF_BF_ZONE_3_MaxParameterSize, TIMP017Moab_MicBF_BF_ZONE_3.ToString().Length);
			payload += C1Packet.ConvertNumberToString(TIMP017Moab_MicBF_BF_ZONE_4, TIMP017Moab_MicBF_BF_ZONE_4_MaxParameterSize, TIMP017Moab_MicBF_BF_ZONE_4.ToString().Length);
			payload += C1Packet.ConvertNumberToString(TIMP017Moab_MicBF_BF_ZONE_5, TIMP017Moab_MicBF_BF_ZONE_5_MaxParameterSize, TIMP017Moab_MicBF_BF_ZONE_5.ToString().Length);
			payload += C1Packet.ConvertNumberToString(TIMP017Moab_MicBF_BF_ZONE_6, TIMP017Moab_MicBF_BF_ZONE_6_MaxParameterSize, TIMP017Moab_MicBF_BF_ZONE_6.ToString().Length);
			// The four string fields are padded with NUL to their widths, after all seven numeric fields.
			payload += TIMP017Moab_MicBF_BF_MUTE_ON.PadRight((int)TIMP017Moab_MicBF_BF_MUTE_ON_MaxParameterSize, '\0');
			payload += TIMP017Moab_MicBF_BF_MUTE_OFF.PadRight((int)TIMP017Moab_MicBF_BF_MUTE_OFF_MaxParameterSize, '\0');
			// Because the setters cap each string at its width, PadRight always gives exactly that
			// width; a 5-character serial number, for example, gets 8 NULs.
			payload += TIMP017Moab_MicBF_BF_SER_NUMBER.PadRight((int)TIMP017Moab_MicBF_BF_SER_NUMBER_MaxParameterSize, '\0');
			payload += TIMP017Moab_MicBF_BF_PCB_NUMBER.PadRight((int)TIMP017Moab_MicBF_BF_PCB_NUMBER_MaxParameterSize, '\0');
		}
		
		public virtual void SetEPACommandPayload(string payload)
		{
			// The offset starts at 0 and is passed by reference, so each
			// C1Packet.ConvertStringToNumber call leaves it at the start of the next field.
			Int32 offset = 0;
			// Convert.ToByte throws if the decoded number does not fit in a byte. Otherwise the
			// value goes through the setter, so a decoded BF_MODE of 5 is stored as 3 and a zone
			// of 7 as 2.
			TIMP017Moab_MicBF_BF_BF_MODE = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref offset, TIMP017Moab_MicBF_BF_BF_MODE_MaxParameterSize));
			TIMP017Moab_MicBF_BF_ZONE_1 = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref offset, TIMP017Moab_MicBF_BF_ZONE_1_MaxParameterSize));
			TIMP017Moab_MicBF_BF_ZONE_2 = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref offset, TIMP017Moab_MicBF_BF_ZONE_2_MaxParameterSize));
			TIMP017Moab_MicBF_BF_ZONE_3 = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref offset, TIMP017Moab_MicBF_BF_ZONE_3_MaxParameterSize));
			TIMP017Moab_MicBF_BF_ZONE_4 = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref offset, TIMP017Moab_MicBF_BF_ZONE_4_MaxParameterSize));
			TIMP017Moab_MicBF_BF_ZONE_5 = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref offset, TIMP017Moab_MicBF_BF_ZONE_5_MaxParameterSize));
			TIMP017Moab_MicBF_BF_ZONE_6 = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref offset, TIMP017Moab_MicBF_BF_ZONE_6_MaxParameterSize));
			// The string fields are fixed-width, and the offset advances by exactly 200, 200, 13
			// and 13. Trim removes padding NULs from both ends, so the result is never longer than
			// the setter allows. Substring throws ArgumentOutOfRangeException if payload is too
			// short for the next field.
			TIMP017Moab_MicBF_BF_MUTE_ON = payload.Substring(offset, 200).Trim('\0');
			offset += 200;
			TIMP017Moab_MicBF_BF_MUTE_OFF = payload.Substring(offset, 200).Trim('\0');
			offset += 200;
			TIMP017Moab_MicBF_BF_SER_NUMBER = payload.Substring(offset, 13).Trim('\0');
			offset += 13;
			TIMP017Moab_MicBF_BF_PCB_NUMBER = payload.Substring(offset, 13).Trim('\0');
			offset += 13;
		}
		
		#endregion
		
		#region Protected Methods
		
		protected bool IsValidTIMP017Moab_MicBF_BF_BF_MODE(Byte timp017moab_micbf_bf_bf_mode)
		{
			bool valid = true;
			
			// The range test rejects anything outside 2 to 3, so 1 and 4 both return false.
			if ((timp017moab_micbf_bf_bf_mode < 2) || (timp017moab_micbf_bf_bf_mode > 3))
			{
				valid = false;
			}
			else if ((0 != (timp017moab_micbf_bf_bf_mode - 2) % 1) && (timp017moab_micbf_bf_bf_mode != 3))
			{
				valid = false;
			}
			
			return valid;
		}
		
		protected bool IsValidTIMP017Moab_MicBF_BF_ZONE_1(Byte timp017moab_micbf_bf_zone_1)
		{
			bool valid = true;
			
			// Accepts 0 to 2, so 3 and above return false; zones 2 to 6 use the same rule.
			if ((timp017moab_micbf_bf_zone_1 < 0) || (timp017moab_micbf_bf_zone_1 > 2))
			{
				valid = false;
			}
			else if ((0 != (timp017moab_micbf_bf_zone_1 - 0) % 1) && (timp017moab_micbf_bf_zone_1 != 2))
			{
				valid = false;
			}
			
			return valid;
		}
		
		protected bool IsValidTIMP017Moab_MicBF_BF_ZONE_2(Byte timp017moab_micbf_bf_zone_2)
		{
			bool valid = true;
			
			if ((timp017moab_micbf_bf_zone_2 < 0) || (timp017moab_micbf_bf_zone_2 > 2))
			{
				valid = false;
			}
			else if ((0 != (timp017moab_micbf_bf_zone_2 - 0) % 1) && (timp017moab_micbf_bf_zone_2 != 2))
			{
				valid = false;
			}
			
			return valid;
		}
		
		protected bool IsValidTIMP017Moab_MicBF_BF_ZONE_3(Byte timp017moab_micbf_bf_zone_3)
		{
			bool valid = true;
			
			if ((timp017moab_micbf_bf_zone_3 < 0) || (timp017moab_micbf_bf_zone_3 > 2))
			{
				valid = false;
			}
			else if ((0 != (timp017moab_micbf_bf_zone_3 - 0) % 1) && (timp017moab_micbf_bf_zone_3 != 2))
			{
				valid = false;
			}
			
			return valid;
		}
		
		protected bool IsValidTIMP017Moab_MicBF_BF_ZONE_4(Byte timp017moab_micbf_bf_zone_4)
		{
			bool valid = true;
			
			if ((timp017moab_micbf_bf_zone_4 < 0) || (timp017moab_micbf_bf_zone_4 > 2))
			{
				valid = false;
			}
			else if ((0 != (timp017moab_micbf_bf_zone_4 - 0) % 1) && (timp017moab_micbf_bf_zone_4 != 2))
			{
				valid = false;
			}
			
			return valid;
		}
		
		protected bool IsValidTIMP017Moab_MicBF_BF_ZONE_5(Byte timp017moab_micbf_bf_zone_5)
		{
			bool valid = true;
			
			if ((timp017moab_micbf_bf_zone_5 < 0) || (timp017moab_micbf_bf_zone_5 > 2))
			{
				valid = false;
			}
			else if ((0 != (timp017moab_micbf_bf_zone_5 - 0) % 1) && (timp017moab_micbf_bf_zone_5 != 2))
			{
				valid = false;
			}
			
			return valid;
		}
		
		protected bool IsValidTIMP017Moab_MicBF_BF_ZONE_6(Byte timp017moab_micbf_bf_zone_6)
		{
			bool valid = true;
			
			if ((timp017moab_micbf_bf_zone_6 < 0) || (timp017moab_micbf_bf_zone_6 > 2))
			{
				valid = false;
			}
			else if ((0 != (timp017moab_micbf_bf_zone_6 - 0) % 1) && (timp017moab_micbf_bf_zone_6 != 2))
			{
				valid = false;
			}
			
			return valid;
		}
		
		protected bool IsValidTIMP017Moab_MicBF_BF_MUTE_ON(String timp017moab_micbf_bf_mute_on)
		{
			bool valid = true;
			
			// Rejects null and strings longer than 200 characters. The empty string is accepted,
			// and it is the value the defaults use.
			if ((timp017moab_micbf_bf_mute_on == null) || (timp017moab_micbf_bf_mute_on.Length < 0) || (timp017moab_micbf_bf_mute_on.Length > 200))
			{
				valid = false;
			}
			
			return valid;
		}
		
		protected bool IsValidTIMP017Moab_MicBF_BF_MUTE_OFF(String timp017moab_micbf_bf_mute_off)
		{
			bool valid = true;
			
			if ((timp017moab_micbf_bf_mute_off == null) || (timp017moab_micbf_bf_mute_off.Length < 0) || (timp017moab_micbf_bf_mute_off.Length > 200))
			{
				valid = false;
			}
			
			return valid;
		}
		
		protected bool IsValidTIMP017Moab_MicBF_BF_SER_NUMBER(String timp017moab_micbf_bf_ser_number)
		{
			bool valid = true;
			
			// Same rule with a 13-character limit, so 14 characters return false; the PCB number
			// check matches.
			if ((timp017moab_micbf_bf_ser_number == null) || (timp017moab_micbf_bf_ser_number.Length < 0) || (timp017moab_micbf_bf_ser_number.Length > 13))
			{
				valid = false;
			}
			
			return valid;
		}
		
		protected bool IsValidTIMP017Moab_MicBF_BF_PCB_NUMBER(String timp017moab_micbf_bf_pcb_number)
		{
			bool valid = true;
			
			if ((timp017moab_micbf_bf_pcb_number == null) || (timp017moab_micbf_bf_pcb_number.Length < 0) || (timp017moab_micbf_bf_pcb_number.Length > 13))
			{
				valid = false;
			}
			
			return valid;
		}
		
		protected bool IsValidID(UInt32 id)
		{
			bool valid = true;
			
			// Accepts 0 up to 4294967040, so the only rejected values are the 255 above it.
			if ((id < 0) || (id > 4294967040))
			{
				valid = false;
			}
			else if ((0 != (id - 0) % 1) && (id != 4294967040))
			{
				valid = false;
			}
			
			return valid;
		}
		
		protected bool IsValidRmrLabel(String rmrlabel)
		{
			bool valid = true;
			
			// Allows up to 255 characters, more than either 13-character field.
			if ((rmrlabel == null) || (rmrlabel.Length < 0) || (rmrlabel.Length > 255))
			{
				valid = false;
			}
			
			return valid;
		}
		
		#endregion
		
		#region Property Changed Routines
		public virtual event PropertyChangedEventHandler PropertyChanged;
		private bool _SendNotification = true;
		
		protected virtual void OnPropertyChanged(string name)
		{
			// Raises the event only when a handler is attached and _SendNotification is true.
			// Callers update the struct before calling, so a handler that reads the property sees
			// the new value.
			if ((PropertyChanged != null) && _SendNotification)
			{
				PropertyChanged(this, new PropertyChangedEventArgs(name));
			}
		}
		#endregion
		
		#region Private Structures
		
		/// <summary>
		/// Sequential layout with Pack=1 keeps the fields in declaration order with no padding when
		/// marshalled; inside this class the fields are only read and written by name.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, CharSet=CharSet.Auto, Pack=1)]
		private struct STIMP017Moab_MicBF
		{
			public Byte TIMP017Moab_MicBF_BF_BF_MODE;
			public Byte TIMP017Moab_MicBF_BF_ZONE_1;
			public Byte TIMP017Moab_MicBF_BF_ZONE_2;
			public Byte TIMP017Moab_MicBF_BF_ZONE_3;
			public Byte TIMP017Moab_MicBF_BF_ZONE_4;
			public Byte TIMP017Moab_MicBF_BF_ZONE_5;
			public Byte TIMP017Moab_MicBF_BF_ZONE_6;
			public String TIMP017Moab_MicBF_BF_MUTE_ON;
			public String TIMP017Moab_MicBF_BF_MUTE_OFF;
			public String TIMP017Moab_MicBF_BF_SER_NUMBER;
			public String TIMP017Moab_MicBF_BF_PCB_NUMBER;
			public UInt32 ID;
			public String RmrLabel;
		}
		
		#endregion
	}
}
