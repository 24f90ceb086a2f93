using System;
using System.Globalization;
using System.Collections.Generic;
using System.Xml.Linq;
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace ZenteZo
{
	/// <summary>
	/// One microphone channel's gating settings. Every public setter clips the value into its range
	/// and then validates it. Only accepted values are stored and reported through PropertyChanged.
	/// The values can be turned into config, macro and payload strings, and a payload can be read
	/// back into them.
	/// </summary>
	public class CTIMP014D20MicrophoneGATING : INotifyPropertyChanged
	{
		//structure declaration start
		[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto, Pack = 1)]
		private struct STIMP014D20MicrophoneGATING
		{
			//********************************************************
			//<summary>Designates a Microphone Gating Group</summary>
			//<value>Unsigned 8  , 1 - 8</value>

			//! Designates a Microphone Gating Group
			public byte TIMP014D20MicrophoneGATING_GATING_GROUP;

			//********************************************************
			//<summary>Use no-gating microphone</summary>
			//<value>Unsigned 8  , 0 - 2</value>

			//! Use no-gating microphone
			public byte TIMP014D20MicrophoneGATING_GATING_NONE;

			//********************************************************
			//<summary>Sets Microphone Gating Mode</summary>
			//<value>Unsigned 8  , 1 - 3</value>

			//! Sets Microphone Gating Mode
			public byte TIMP014D20MicrophoneGATING_GATING_MODE;

			//********************************************************
			//<summary>Microphone is a chairman microphone</summary>
			//<value>Unsigned 8  , 0 - 2</value>

			//! Microphone is a chairman microphone
			public byte TIMP014D20MicrophoneGATING_GATING_CHAIRMAN;

			//********************************************************
			//<summary>Microphone is eligable to adapt to priority audio</summary>
			//<value>Unsigned 8  , 0 - 2</value>

			//! Microphone is eligable to adapt to priority audio
			public byte TIMP014D20MicrophoneGATING_GATING_PA_ADAPT;

			//********************************************************
			//<summary>Microphone is eligable to adapt to ambient noise</summary>
			//<value>Unsigned 8  , 0 - 2</value>

			//! Microphone is eligable to adapt to ambient noise
			public byte TIMP014D20MicrophoneGATING_GATING_ADAPT_AMB;

			//********************************************************
			//<summary>Sets Ambient Noise Reference Level (re 1.0A at 20ms)</summary>
			//<value>Signed 32 , -inf or -80 - 0</value>

			//! Sets Ambient Noise Reference Level (re 1.0A at 20ms)
			public decimal TIMP014D20MicrophoneGATING_GATING_AMB_LEVEL;

			//********************************************************
			//<summary>Sets attenuation when gate turns on</summary>
			//<value>Unsigned 32 , 0 - 60</value>

			//! Sets attenuation when gate turns on
			public decimal TIMP014D20MicrophoneGATING_GATING_OFF_ATTEN;

			//********************************************************
			//<summary>Sets the gating Ratio</summary>
			//<value>Unsigned 32 , 0 - 50</value>

			//! Sets the gating Ratio
			public decimal TIMP014D20MicrophoneGATING_GATING_GATE_RATIO;

			//********************************************************
			//<summary>Sets the time a gate stays on</summary>
			//<value>Unsigned 32 , 0.1 - 8 sec</value>

			//! Sets the time a gate stays on
			public decimal TIMP014D20MicrophoneGATING_GATING_HOLD_TIME;

			//********************************************************
			//<summary>Sets the gating turn-off rate</summary>
			//<value>Unsigned 8  , 1 - 3</value>

			//! Sets the gating turn-off rate
			public byte TIMP014D20MicrophoneGATING_GATING_DECAY_RATE;

			//********************************************************
			public string TIMP014D20MicrophoneGATING_GATING_STATUS;

			//********************************************************
			//<value>Unsigned 32 , 0 - 4294967040</value>
			public uint ID;

			//********************************************************
			//<value>String</value>
			public string RmrLabel;

		}; //structure declaration end

		/// <summary>
		/// This single struct holds every value. The properties read and write it, and Equals
		/// compares it field by field.
		/// </summary>
		private STIMP014D20MicrophoneGATING _TIMP014D20MicrophoneGATING;

		#region protected member variables

		protected List<XElement> _UnknownNodes = new List<XElement>();
		protected List<XAttribute> _UnknownAttributes = new List<XAttribute>();

		#endregion protected member variables

		#region  member variables

		/// <summary>
		/// Disables the firing of OnPropertyChanged
		/// </summary>
		private bool _SendNotification = true;

		#endregion  member variables

		public CTIMP014D20MicrophoneGATING()
		{

			//string type must be empty string by default
			_TIMP014D20MicrophoneGATING.TIMP014D20MicrophoneGATING_GATING_STATUS = string.Empty;

			// Both string fields start as empty strings rather than the struct's null before any
			// setter runs. The validators reject null, so a null here would fail IsValid checks on
			// these fields.
			_TIMP014D20MicrophoneGATING.RmrLabel = string.Empty;

			// SetDefaultValues is virtual. A derived override therefore runs here, before the
			// derived constructor's own body has run. No one can have subscribed yet, so the
			// setters it calls raise no events.
			SetDefaultValues();
		}

		public CTIMP014D20MicrophoneGATING(CTIMP014D20MicrophoneGATING timp014d20microphonegating)
			: this()
		{

			// The this() call applies the defaults first, and this call then overwrites them
			// through the setters. Each copied value is clipped and validated again. A null
			// argument throws at the first read inside SetValues.
			SetValues(timp014d20microphonegating);
		}

		 ~CTIMP014D20MicrophoneGATING()
		{

		}

		#region properties

		/// <summary>
		/// Designates a Microphone Gating Group
		/// </summary>
		public byte TIMP014D20MicrophoneGATING_GATING_GROUP
		{
			get { return _TIMP014D20MicrophoneGATING.TIMP014D20MicrophoneGATING_GATING_GROUP; }
			set
			{
				byte _value = value;

				//work on the copy of value!
				//clip value to max
				if (_value > 8) _value = 8;

				//clip value to min
				if (_value < 1) _value = 1;


				// After clipping, every byte from 1 to 8 passes this check, so each assignment is
				// stored. For example, 0 becomes 1 and 200 becomes 8. The event fires even when
				// the stored value does not change.
				if (IsValidTIMP014D20MicrophoneGATING_GATING_GROUP(_value) == true)
				{
					_TIMP014D20MicrophoneGATING.TIMP014D20MicrophoneGATING_GATING_GROUP = _value;
					OnPropertyChanged("TIMP014D20MicrophoneGATING_GATING_GROUP");
				}
			}
		} //end of property TIMP014D20MicrophoneGATING_GATING_GROUP

		/// <summary>
		/// Use no-gating microphone
		/// </summary>
		public byte TIMP014D20MicrophoneGATING_GATING_NONE
		{
			get { return _TIMP014D20MicrophoneGATING.TIMP014D20MicrophoneGATING_GATING_NONE; }
			set
			{
				byte _value = value;

				//work on the copy of value!
				//clip value to max
				if (_value > 2) _value = 2;

				//clip value to min
				if (_value < 0) _value = 0;


				if (IsValidTIMP014D20MicrophoneGATING_GATING_NONE(_value) == true)
				{
					_TIMP014D20MicrophoneGATING.TIMP014D20MicrophoneGATING_GATING_NONE = _value;
					OnPropertyChanged("TIMP014D20MicrophoneGATING_GATING_NONE");
				}
			}
		} //end of property TIMP014D20MicrophoneGATING_GATING_NONE

		/// <summary>
		/// Sets Microphone Gating Mode
		/// </summary>
		public byte TIMP014D20MicrophoneGATING_GATING_MODE
		{
			get { return _TIMP014D20MicrophoneGATING.TIMP014D20MicrophoneGATING_GATING_MODE; }
			set
			{
				byte _value = value;

				//work on the copy of value!
				//clip value to max
				if (_value > 3) _value = 3;

				//clip value to min
				if (_value < 1) _value = 1;


				if (IsValidTIMP014D20MicrophoneGATING_GATING_MODE(_value) == true)
				{
					_TIMP014D20MicrophoneGATING.TIMP014D20MicrophoneGATING_GATING_MODE = _value;
					OnPropertyChanged("TIMP014D20MicrophoneGATING_GATING_MODE");
				}
			}
		} //end of property TIMP014D20MicrophoneGATING_GATING_MODE

		/// <summary>
		/// Microphone is a chairman microphone
		/// </summary>
		public byte TIMP014D20MicrophoneGATING_GATING_CHAIRMAN
		{
			get { return _TIMP014D20MicrophoneGATING.TIMP014D20MicrophoneGATING_GATING_CHAIRMAN; }
			set
			{
				byte _value = value;

				//work on the copy of value!
				//clip value to max
				if (_value > 2) _value = 2;

				//clip value to min
				if (_value < 0) _value = 0;


				if (IsValidTIMP014D20MicrophoneGATING_GATING_CHAIRMAN(_value) == true)
				{
					_TIMP014D20MicrophoneGATING.TIMP014D20MicrophoneGATING_GATING_CHAIRMAN = _value;
					OnPropertyChanged("TIMP014D20MicrophoneGATING_GATING_CHAIRMAN");
				}
			}
		} //end of property TIMP014D20MicrophoneGATING_GATING_CHAIRMAN

		/// <summary>
		/// Microphone is eligable to adapt to priority audio
		/// </summary>
		public byte TIMP014D20MicrophoneGATING_GATING_PA_ADAPT
		{
			get { return _TIMP014D20MicrophoneGATING.TIMP014D20MicrophoneGATING_GATING_PA_ADAPT; }
			set
			{
				byte _value = value;

				//work on the copy of value!
				//clip value to max
				if (_value > 2) _value = 2;

				//clip value to min
				if (_value < 0) _value = 0;


				if (IsValidTIMP014D20MicrophoneGATING_GATING_PA_ADAPT(_value) == true)
				{
					_TIMP014D20MicrophoneGATING.TIMP014D20MicrophoneGATING_GATING_PA_ADAPT = _value;
					OnPropertyChanged("TIMP014D20MicrophoneGATING_GATING_PA_ADAPT");
				}
			}
		} //end of property TIMP014D20MicrophoneGATING_GATING_PA_ADAPT

		/// <summary>
		/// Microphone is eligable to adapt to ambient noise
		/// </summary>
		public byte TIMP014D20MicrophoneGATING_GATING_ADAPT_AMB
		{
			get { return _TIMP014D20MicrophoneGATING.TIMP014D20MicrophoneGATING_GATING_ADAPT_AMB; }
			set
			{
				byte _value = value;

				//work on the copy of value!
				//clip value to max
				if (_value > 2) _value = 2;

				//clip value to min
				if (_value < 0) _value = 0;


				if (IsValidTIMP014D20MicrophoneGATING_GATING_ADAPT_AMB(_value) == true)
				{
					_TIMP014D20MicrophoneGATING.TIMP014D20MicrophoneGATING_GATING_ADAPT_AMB = _value;
					OnPropertyChanged("TIMP014D20MicrophoneGATING_GATING_ADAPT_AMB");
				}
			}
		} //end of property TIMP014D20MicrophoneGATING_GATING_ADAPT_AMB

		/// <summary>
		/// Sets Ambient Noise Reference Level (re 1.0A at 20ms)
		/// </summary>
		public decimal TIMP014D20MicrophoneGATING_GATING_AMB_LEVEL
		{
			get { return _TIMP014D20MicrophoneGATING.TIMP014D20MicrophoneGATING_GATING_AMB_LEVEL; }
			set
			{
				decimal _value = value;

				//work on the copy of value!
				//clip value to max
				if (_value > (decimal)0.000) _value = (decimal)0.000;

				//clip value to min
				if (_value < (decimal)-80.000) _value = (decimal)-80.000;


				// A rejected value leaves the old level in place and raises no event. For example,
				// -40.3 is rejected because -40300 % 500 = -300, while -40.5 is accepted.
				if (IsValidTIMP014D20MicrophoneGATING_GATING_AMB_LEVEL(_value) == true)
				{
					_TIMP014D20MicrophoneGATING.TIMP014D20MicrophoneGATING_GATING_AMB_LEVEL = _value;
					OnPropertyChanged("TIMP014D20MicrophoneGATING_GATING_AMB_LEVEL");
				}
			}
		} //end of property TIMP014D20MicrophoneGATING_GATING_AMB_LEVEL

		/// <summary>
		/// Sets attenuation when gate turns on
		/// </summary>
		public decimal TIMP014D20MicrophoneGATING_GATING_OFF_ATTEN
		{
			get { return _TIMP014D20MicrophoneGATING.TIMP014D20MicrophoneGATING_GATING_OFF_ATTEN; }
			set
			{
				decimal _value = value;

				//work on the copy of value!
				//clip value to max
				if (_value > (decimal)60.000) _value = (decimal)60.000;

				//clip value to min
				if (_value < (decimal)0.000) _value = (decimal)0.000;


				// Like the level, this is clipped to 0..60 first and then must lie on the 0.5
				// grid. For example, 12.5 is stored and 12.2 is silently dropped.
				if (IsValidTIMP014D20MicrophoneGATING_GATING_OFF_ATTEN(_value) == true)
				{
					_TIMP014D20MicrophoneGATING.TIMP014D20MicrophoneGATING_GATING_OFF_ATTEN = _value;
					OnPropertyChanged("TIMP014D20MicrophoneGATING_GATING_OFF_ATTEN");
				}
			}
		} //end of property TIMP014D20MicrophoneGATING_GATING_OFF_ATTEN

		/// <summary>
		/// Sets the gating Ratio
		/// </summary>
		public decimal TIMP014D20MicrophoneGATING_GATING_GATE_RATIO
		{
			get { return _TIMP014D20MicrophoneGATING.TIMP014D20MicrophoneGATING_GATING_GATE_RATIO; }
			set
			{
				decimal _value = value;

				//work on the copy of value!
				//clip value to max
				if (_value > (decimal)50.000) _value = (decimal)50.000;

				//clip value to min
				if (_value < (decimal)0.000) _value = (decimal)0.000;


				// The ratio is clipped to 0..50 and must lie on the 0.5 grid. For example, 15.0 is
				// stored and 15.3 is ignored.
				if (IsValidTIMP014D20MicrophoneGATING_GATING_GATE_RATIO(_value) == true)
				{
					_TIMP014D20MicrophoneGATING.TIMP014D20MicrophoneGATING_GATING_GATE_RATIO = _value;
					OnPropertyChanged("TIMP014D20MicrophoneGATING_GATING_GATE_RATIO");
				}
			}
		} //end of property TIMP014D20MicrophoneGATING_GATING_GATE_RATIO

		/// <summary>
		/// Sets the time a gate stays on
		/// </summary>
		public decimal TIMP014D20MicrophoneGATING_GATING_HOLD_TIME
		{
			get { return _TIMP014D20MicrophoneGATING.TIMP014D20MicrophoneGATING_GATING_HOLD_TIME; }
			set
			{
				decimal _value = value;

				//work on the copy of value!
				//clip value to max
				if (_value > (decimal)8.000) _value = (decimal)8.000;

				//clip value to min
				if (_value < (decimal)0.100) _value = (decimal)0.100;


				// This value must be a multiple of 0.1. For example, 0.3 is stored because 300 %
				// 100 = 0, and 0.35 is dropped because 350 % 100 = 50.
				if (IsValidTIMP014D20MicrophoneGATING_GATING_HOLD_TIME(_value) == true)
				{
					_TIMP014D20MicrophoneGATING.TIMP014D20MicrophoneGATING_GATING_HOLD_TIME = _value;
					OnPropertyChanged("TIMP014D20MicrophoneGATING_GATING_HOLD_TIME");
				}
			}
		} //end of property TIMP014D20MicrophoneGATING_GATING_HOLD_TIME

		/// <summary>
		/// Sets the gating turn-off rate
		/// </summary>
		public byte TIMP014D20MicrophoneGATING_GATING_DECAY_RATE
		{
			get { return _TIMP014D20MicrophoneGATING.TIMP014D20MicrophoneGATING_GATING_DECAY_RATE; }
			set
			{
				byte _value = value;

				//work on the copy of value!
				//clip value to max
				if (_value > 3) _value = 3;

				//clip value to min
				if (_value < 1) _value = 1;


				if (IsValidTIMP014D20MicrophoneGATING_GATING_DECAY_RATE(_value) == true)
				{
					_TIMP014D20MicrophoneGATING.TIMP014D20MicrophoneGATING_GATING_DECAY_RATE = _value;
					OnPropertyChanged("TIMP014D20MicrophoneGATING_GATING_DECAY_RATE");
				}
			}
		} //end of property TIMP014D20MicrophoneGATING_GATING_DECAY_RATE

		public string TIMP014D20MicrophoneGATING_GATING_STATUS
		{
			get { return _TIMP014D20MicrophoneGATING.TIMP014D20MicrophoneGATING_GATING_STATUS; }
			set
			{
				string _value = value;
				//unused clip for max
				//unused clip for min


				if (IsValidTIMP014D20MicrophoneGATING_GATING_STATUS(_value) == true)
				{
					_TIMP014D20MicrophoneGATING.TIMP014D20MicrophoneGATING_GATING_STATUS = _value;
					OnPropertyChanged("TIMP014D20MicrophoneGATING_GATING_STATUS");
				}
			}
		} //end of property TIMP014D20MicrophoneGATING_GATING_STATUS

		public uint ID
		{
			get { return _TIMP014D20MicrophoneGATING.ID; }
			set
			{
				uint _value = value;

				//work on the copy of value!
				//clip value to max
				if (_value > 4294967040) _value = 4294967040;

				//clip value to min
				if (_value < 0) _value = 0;


				if (IsValidID(_value) == true)
				{
					_TIMP014D20MicrophoneGATING.ID = _value;
					OnPropertyChanged("ID");
				}
			}
		} //end of property ID

		public string RmrLabel
		{
			get { return _TIMP014D20MicrophoneGATING.RmrLabel; }
			set
			{
				string _value = value;
				//unused clip for max
				//unused clip for min


				if (IsValidRmrLabel(_value) == true)
				{
					_TIMP014D20MicrophoneGATING.RmrLabel = _value;
					OnPropertyChanged("RmrLabel");
				}
			}
		} //end of property RmrLabel

		#endregion properties

		#region public static readonly

		public static uint TIMP014D20MicrophoneGATING_GATING_GROUP_ParameterNumber
		{
			// Parameter numbers 1 to 12 give the order used by the config lines, the macro switch
			// and the payload. Property IDs 1910 to 1921 follow the same order.
			get { return 1; }
		}

		public static uint TIMP014D20MicrophoneGATING_GATING_GROUP_MaxParameterSize
		{
			get { return 5; }
		}

		public static uint TIMP014D20MicrophoneGATING_GATING_GROUP_PropertyID
		{
			get { return 1910; }
		}

		public static uint TIMP014D20MicrophoneGATING_GATING_NONE_ParameterNumber
		{
			get { return 2; }
		}

		public static uint TIMP014D20MicrophoneGATING_GATING_NONE_MaxParameterSize
		{
			get { return 5; }
		}

		public static uint TIMP014D20MicrophoneGATING_GATING_NONE_PropertyID
		{
			get { return 1911; }
		}

		public static uint TIMP014D20MicrophoneGATING_GATING_MODE_ParameterNumber
		{
			get { return 3; }
		}

		public static uint TIMP014D20MicrophoneGATING_GATING_MODE_MaxParameterSize
		{
			get { return 5; }
		}

		public static uint TIMP014D20MicrophoneGATING_GATING_MODE_PropertyID
		{
			get { return 1912; }
		}

		public static uint TIMP014D20MicrophoneGATING_GATING_CHAIRMAN_ParameterNumber
		{
			get { return 4; }
		}

		public static uint TIMP014D20MicrophoneGATING_GATING_CHAIRMAN_MaxParameterSize
		{
			get { return 5; }
		}

		public static uint TIMP014D20MicrophoneGATING_GATING_CHAIRMAN_PropertyID
		{
			get { return 1913; }
		}

		public static uint TIMP014D20MicrophoneGATING_GATING_PA_ADAPT_ParameterNumber
		{
			get { return 5; }
		}

		public static uint TIMP014D20MicrophoneGATING_GATING_PA_ADAPT_MaxParameterSize
		{
			get { return 5; }
		}

		public static uint TIMP014D20MicrophoneGATING_GATING_PA_ADAPT_PropertyID
		{
			get { return 1914; }
		}

		public static uint TIMP014D20MicrophoneGATING_GATING_ADAPT_AMB_ParameterNumber
		{
			get { return 6; }
		}

		public static uint TIMP014D20MicrophoneGATING_GATING_ADAPT_AMB_MaxParameterSize
		{
			get { return 5; }
		}

		public static uint TIMP014D20MicrophoneGATING_GATING_ADAPT_AMB_PropertyID
		{
			get { return 1915; }
		}

		public static uint TIMP014D20MicrophoneGATING_GATING_AMB_LEVEL_ParameterNumber
		{
			get { return 7; }
		}

		public static uint TIMP014D20MicrophoneGATING_GATING_AMB_LEVEL_MaxParameterSize
		{
			// The four decimal fields get 7 characters each, and the byte fields get 5.
			get { return 7; }
		}

		public static uint TIMP014D20MicrophoneGATING_GATING_AMB_LEVEL_PropertyID
		{
			get { return 1916; }
		}

		public static uint TIMP014D20MicrophoneGATING_GATING_OFF_ATTEN_ParameterNumber
		{
			get { return 8; }
		}

		public static uint TIMP014D20MicrophoneGATING_GATING_OFF_ATTEN_MaxParameterSize
		{
			get { return 7; }
		}

		public static uint TIMP014D20MicrophoneGATING_GATING_OFF_ATTEN_PropertyID
		{
			get { return 1917; }
		}

		public static uint TIMP014D20MicrophoneGATING_GATING_GATE_RATIO_ParameterNumber
		{
			get { return 9; }
		}

		public static uint TIMP014D20MicrophoneGATING_GATING_GATE_RATIO_MaxParameterSize
		{
			get { return 7; }
		}

		public static uint TIMP014D20MicrophoneGATING_GATING_GATE_RATIO_PropertyID
		{
			get { return 1918; }
		}

		public static uint TIMP014D20MicrophoneGATING_GATING_HOLD_TIME_ParameterNumber
		{
			get { return 10; }
		}

		public static uint TIMP014D20MicrophoneGATING_GATING_HOLD_TIME_MaxParameterSize
		{
			get { return 7; }
		}

		public static uint TIMP014D20MicrophoneGATING_GATING_HOLD_TIME_PropertyID
		{
			get { return 1919; }
		}

		public static uint TIMP014D20MicrophoneGATING_GATING_DECAY_RATE_ParameterNumber
		{
			get { return 11; }
		}

		public static uint TIMP014D20MicrophoneGATING_GATING_DECAY_RATE_MaxParameterSize
		{
			get { return 5; }
		}

		public static uint TIMP014D20MicrophoneGATING_GATING_DECAY_RATE_PropertyID
		{
			get { return 1920; }
		}

		public static uint TIMP014D20MicrophoneGATING_GATING_STATUS_ParameterNumber
		{
			get { return 12; }
		}

		public static uint TIMP014D20MicrophoneGATING_GATING_STATUS_MaxParameterSize
		{
			// The status, ID and label have a size of 0, so they add nothing to the payload
			// length.
			get { return 0; }
		}

		public static uint TIMP014D20MicrophoneGATING_GATING_STATUS_PropertyID
		{
			get { return 1921; }
		}

		public static uint ID_ParameterNumber
		{
			// A parameter number of 0 keeps ID and RmrLabel out of the numbered config lines and
			// the macro switch.
			get { return 0; }
		}

		public static uint ID_MaxParameterSize
		{
			get { return 0; }
		}

		public static uint ID_PropertyID
		{
			get { return 3413; }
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

		#region public virtual methods

		/// <summary>
		/// Each default goes through its setter, so calling this on a live object resets every
		/// field and raises one event per field. All defaults lie on their field's grid. For
		/// example, the hold time of 0.3 gives 300 % 100 = 0.
		/// </summary>
		public virtual void SetDefaultValues()
		{
			//verified default value, must be in the specified range
			TIMP014D20MicrophoneGATING_GATING_GROUP = 1;

			//verified default value, must be in the specified range
			TIMP014D20MicrophoneGATING_GATING_NONE = 1;

			//verified default value, must be in the specified range
			TIMP014D20MicrophoneGATING_GATING_MODE = 1;

			//verified default value, must be in the specified range
			TIMP014D20MicrophoneGATING_GATING_CHAIRMAN = 0;

			//verified default value, must be in the specified range
			TIMP014D20MicrophoneGATING_GATING_PA_ADAPT = 0;

			//verified default value, must be in the specified range
			TIMP014D20MicrophoneGATING_GATING_ADAPT_AMB = 1;

			//verified default value, must be in the specified range
			TIMP014D20MicrophoneGATING_GATING_AMB_LEVEL = (decimal)-40.0;

			//verified default value, must be in the specified range
			TIMP014D20MicrophoneGATING_GATING_OFF_ATTEN = (decimal)12.0;

			//verified default value, must be in the specified range
			TIMP014D20MicrophoneGATING_GATING_GATE_RATIO = (decimal)15.0;

			//verified default value, must be in the specified range
			TIMP014D20MicrophoneGATING_GATING_HOLD_TIME = (decimal)0.3;

			//verified default value, must be in the specified range
			TIMP014D20MicrophoneGATING_GATING_DECAY_RATE = 2;

			// The empty string is the only status the setter accepts.
			TIMP014D20MicrophoneGATING_GATING_STATUS = "";

			ID = 0;

			RmrLabel = "";
		}

		/// <summary>
		/// The values are copied one by one through the setters, so subscribers see one event per
		/// field. If the source is null, a NullReferenceException is thrown before anything is
		/// changed.
		/// </summary>
		public void SetValues(CTIMP014D20MicrophoneGATING timp014d20microphonegating)
		{

			TIMP014D20MicrophoneGATING_GATING_GROUP = timp014d20microphonegating.TIMP014D20MicrophoneGATING_GATING_GROUP;

			TIMP014D20MicrophoneGATING_GATING_NONE = timp014d20microphonegating.TIMP014D20MicrophoneGATING_GATING_NONE;

			TIMP014D20MicrophoneGATING_GATING_MODE = timp014d20microphonegating.TIMP014D20MicrophoneGATING_GATING_MODE;

			TIMP014D20MicrophoneGATING_GATING_CHAIRMAN = timp014d20microphonegating.TIMP014D20MicrophoneGATING_GATING_CHAIRMAN;

			TIMP014D20MicrophoneGATING_GATING_PA_ADAPT = timp014d20microphonegating.TIMP014D20MicrophoneGATING_GATING_PA_ADAPT;

			TIMP014D20MicrophoneGATING_GATING_ADAPT_AMB = timp014d20microphonegating.TIMP014D20MicrophoneGATING_GATING_ADAPT_AMB;

			TIMP014D20MicrophoneGATING_GATING_AMB_LEVEL = timp014d20microphonegating.TIMP014D20MicrophoneGATING_GATING_AMB_LEVEL;

			TIMP014D20MicrophoneGATING_GATING_OFF_ATTEN = timp014d20microphonegating.TIMP014D20MicrophoneGATING_GATING_OFF_ATTEN;

			TIMP014D20MicrophoneGATING_GATING_GATE_RATIO = timp014d20microphonegating.TIMP014D20MicrophoneGATING_GATING_GATE_RATIO;

			TIMP014D20MicrophoneGATING_GATING_HOLD_TIME = timp014d20microphonegating.TIMP014D20MicrophoneGATING_GATING_HOLD_TIME;

			TIMP014D20MicrophoneGATING_GATING_DECAY_RATE = timp014d20microphonegating.TIMP014D20MicrophoneGATING_GATING_DECAY_RATE;

			TIMP014D20MicrophoneGATING_GATING_STATUS = timp014d20microphonegating.TIMP014D20MicrophoneGATING_GATING_STATUS;

			ID = timp014d20microphonegating.ID;

			RmrLabel = timp014d20microphonegating.RmrLabel;

		}

		public override bool Equals(object other)
		{

			// Strings are compared by value. The unknown XML nodes and attributes are not part of
			// equality.
			return (other is CTIMP014D20MicrophoneGATING  &&

				this._TIMP014D20MicrophoneGATING.TIMP014D20MicrophoneGATING_GATING_GROUP == (other as CTIMP014D20MicrophoneGATING)._TIMP014D20MicrophoneGATING.TIMP014D20MicrophoneGATING_GATING_GROUP &&
				this._TIMP014D20MicrophoneGATING.TIMP014D20MicrophoneGATING_GATING_NONE == (other as CTIMP014D20MicrophoneGATING)._TIMP014D20MicrophoneGATING.TIMP014D20MicrophoneGATING_GATING_NONE &&
				this._TIMP014D20MicrophoneGATING.TIMP014D20MicrophoneGATING_GATING_MODE == (other as CTIMP014D20MicrophoneGATING)._TIMP014D20MicrophoneGATING.TIMP014D20MicrophoneGATING_GATING_MODE &&
				this._TIMP014D20MicrophoneGATING.TIMP014D20MicrophoneGATING_GATING_CHAIRMAN == (other as CTIMP014D20MicrophoneGATING)._TIMP014D20MicrophoneGATING.TIMP014D20MicrophoneGATING_GATING_CHAIRMAN &&
				this._TIMP014D20MicrophoneGATING.TIMP014D20MicrophoneGATING_GATING_PA_ADAPT == (other as CTIMP014D20MicrophoneGATING)._TIMP014D20MicrophoneGATING.TIMP014D20MicrophoneGATING_GATING_PA_ADAPT &&
				this._TIMP014D20MicrophoneGATING.TIMP014D20MicrophoneGATING_GATING_ADAPT_AMB == (other as CTIMP014D20MicrophoneGATING)._TIMP014D20MicrophoneGATING.TIMP014D20MicrophoneGATING_GATING_ADAPT_AMB &&
				this._TIMP014D20MicrophoneGATING.TIMP014D20MicrophoneGATING_GATING_AMB_LEVEL == (other as CTIMP014D20MicrophoneGATING)._TIMP014D20MicrophoneGATING.TIMP014D20MicrophoneGATING_GATING_AMB_LEVEL &&
				this._TIMP014D20MicrophoneGATING.TIMP014D20MicrophoneGATING_GATING_OFF_ATTEN == (other as CTIMP014D20MicrophoneGATING)._TIMP014D20MicrophoneGATING.TIMP014D20MicrophoneGATING_GATING_OFF_ATTEN &&
				this._TIMP014D20MicrophoneGATING.TIMP014D20MicrophoneGATING_GATING_GATE_RATIO == (other as CTIMP014D20MicrophoneGATING)._TIMP014D20MicrophoneGATING.TIMP014D20MicrophoneGATING_GATING_GATE_RATIO &&
				this._TIMP014D20MicrophoneGATING.TIMP014D20MicrophoneGATING_GATING_HOLD_TIME == (other as CTIMP014D20MicrophoneGATING)._TIMP014D20MicrophoneGATING.TIMP014D20MicrophoneGATING_GATING_HOLD_TIME &&
				this._TIMP014D20MicrophoneGATING.TIMP014D20MicrophoneGATING_GATING_DECAY_RATE == (other as CTIMP014D20MicrophoneGATING)._TIMP014D20MicrophoneGATING.TIMP014D20MicrophoneGATING_GATING_DECAY_RATE &&
				this._TIMP014D20MicrophoneGATING.TIMP014D20MicrophoneGATING_GATING_STATUS == (other as CTIMP014D20MicrophoneGATING)._TIMP014D20MicrophoneGATING.TIMP014D20MicrophoneGATING_GATING_STATUS &&
				this._TIMP014D20MicrophoneGATING.ID == (other as CTIMP014D20MicrophoneGATING)._TIMP014D20MicrophoneGATING.ID &&
				this._TIMP014D20MicrophoneGATING.RmrLabel == (other as CTIMP014D20MicrophoneGATING)._TIMP014D20MicrophoneGATING.RmrLabel
				);

		}

		public override int GetHashCode()
		{
			return ID.GetHashCode();
		}

		public virtual bool IsValid()
		{
			return (IsValidTIMP014D20MicrophoneGATING_GATING_GROUP(_TIMP014D20MicrophoneGATING.TIMP014D20MicrophoneGATING_GATING_GROUP)
						 && IsValidTIMP014D20MicrophoneGATING_GATING_NONE(_TIMP014D20MicrophoneGATING.TIMP014D20MicrophoneGATING_GATING_NONE)
						 && IsValidTIMP014D20MicrophoneGATING_GATING_MODE(_TIMP014D20MicrophoneGATING.TIMP014D20MicrophoneGATING_GATING_MODE)
						 && IsValidTIMP014D20MicrophoneGATING_GATING_CHAIRMAN(_TIMP014D20MicrophoneGATING.TIMP014D20MicrophoneGATING_GATING_CHAIRMAN)
						 && IsValidTIMP014D20MicrophoneGATING_GATING_PA_ADAPT(_TIMP014D20MicrophoneGATING.TIMP014D20MicrophoneGATING_GATING_PA_ADAPT)
						 && IsValidTIMP014D20MicrophoneGATING_GATING_ADAPT_AMB(_TIMP014D20MicrophoneGATING.TIMP014D20MicrophoneGATING_GATING_ADAPT_AMB)
						 && IsValidTIMP014D20MicrophoneGATING_GATING_AMB_LEVEL(_TIMP014D20MicrophoneGATING.TIMP014D20MicrophoneGATING_GATING_AMB_LEVEL)
						 && IsValidTIMP014D20MicrophoneGATING_GATING_OFF_ATTEN(_TIMP014D20MicrophoneGATING.TIMP014D20MicrophoneGATING_GATING_OFF_ATTEN)
						 && IsValidTIMP014D20MicrophoneGATING_GATING_GATE_RATIO(_TIMP014D20MicrophoneGATING.TIMP014D20MicrophoneGATING_GATING_GATE_RATIO)
						 && IsValidTIMP014D20MicrophoneGATING_GATING_HOLD_TIME(_TIMP014D20MicrophoneGATING.TIMP014D20MicrophoneGATING_GATING_HOLD_TIME)
						 && IsValidTIMP014D20MicrophoneGATING_GATING_DECAY_RATE(_TIMP014D20MicrophoneGATING.TIMP014D20MicrophoneGATING_GATING_DECAY_RATE)
						 && IsValidTIMP014D20MicrophoneGATING_GATING_STATUS(_TIMP014D20MicrophoneGATING.TIMP014D20MicrophoneGATING_GATING_STATUS)
						 && IsValidID(_TIMP014D20MicrophoneGATING.ID)
						 && IsValidRmrLabel(_TIMP014D20MicrophoneGATING.RmrLabel)
			);
		}

		/// <summary>
		/// produces the command string in an existing string container
		/// </summary>
		/// <returns>void</returns>
		///<param name = "configString">produced EPA protocol config string</param>
		public virtual void GetEPAConfigString(ref string configString)
		{
			// The prefix is the subblock number 4 followed by this object's ID. For example, ID 7
			// gives "4,7,".
			string sConfigBeginning = string.Format("{0},{1},", (ushort)4, ID);
			GetEPAConfigString(sConfigBeginning, ref configString);
		}

		/// <summary>
		/// produces the command string in an existing string container
		/// </summary>
		/// <returns>void</returns>
		///<param name = "configBeginning">e.g. PropertyID, subBlockNumber,</param>
		///<param name = "configString">produced EPA protocol config string</param>
		public virtual void GetEPAConfigString(string configBeginning, ref string configString)
		{
			// The output is appended, so earlier content is kept. Each line reads prefix,
			// subblock, parameter number, value and CRLF. With the prefix "4,7," and group 1, this
			// gives "4,7,4,1,1\r\n". Decimal values are formatted with the invariant culture.
			configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)4, 1, TIMP014D20MicrophoneGATING_GATING_GROUP);

			configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)4, 2, TIMP014D20MicrophoneGATING_GATING_NONE);

			configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)4, 3, TIMP014D20MicrophoneGATING_GATING_MODE);

			configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)4, 4, TIMP014D20MicrophoneGATING_GATING_CHAIRMAN);

			configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)4, 5, TIMP014D20MicrophoneGATING_GATING_PA_ADAPT);

			configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)4, 6, TIMP014D20MicrophoneGATING_GATING_ADAPT_AMB);

			configString += string.Format(CultureInfo.InvariantCulture, "{0}{1},{2},{3}\r\n", configBeginning, (ushort)4, 7, TIMP014D20MicrophoneGATING_GATING_AMB_LEVEL);

			configString += string.Format(CultureInfo.InvariantCulture, "{0}{1},{2},{3}\r\n", configBeginning, (ushort)4, 8, TIMP014D20MicrophoneGATING_GATING_OFF_ATTEN);

			configString += string.Format(CultureInfo.InvariantCulture, "{0}{1},{2},{3}\r\n", configBeginning, (ushort)4, 9, TIMP014D20MicrophoneGATING_GATING_GATE_RATIO);

			configString += string.Format(CultureInfo.InvariantCulture, "{0}{1},{2},{3}\r\n", configBeginning, (ushort)4, 10, TIMP014D20MicrophoneGATING_GATING_HOLD_TIME);

			configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)4, 11, TIMP014D20MicrophoneGATING_GATING_DECAY_RATE);

			configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)4, 12, TIMP014D20MicrophoneGATING_GATING_STATUS);
		}

		/// <summary>
		/// produces the command string in an existing string container
		/// </summary>
		/// <returns>void</returns>
		///<param name = "configString">produced EPA protocol config string</param>
		public virtual void GetEPAGroupConfigString(ref string configString)
		{
			// This replaces the string rather than appending to it. For example, ID 7 gives "4,7".
			configString = string.Format("{0},{1}", (ushort)4, ID);
		}

		/// <summary>
		/// produces the macrostring in an existing string container
		/// </summary>
		/// <returns>void</returns>
		///<param name = "prefix">typically the configEventID</param>
		///<param name = "subBlockNumber">subBlockNumber</param>
		///<param name = "parameterNumber">parameterNumber</param>
		///<param name = "macrostring">produced macrostring</param>
		public virtual void GetEPAMacroString(string prefix, uint subBlockNumber, uint parameterNumber, ref string macrostring)
		{
			{
				// The string is cleared first, so it comes back empty for any subblock other than
				// 4 and any parameter number outside 1 to 12.
				macrostring = string.Empty;
				string macroBeginning = string.Format("{0},{1},{2},",
						 prefix,
						 subBlockNumber,
						 parameterNumber);

				switch (subBlockNumber)
				{
					case 4:
						//multiple switches when only one parameter is possible
						switch (parameterNumber)
						{
							case 1:
								// The result is only the prefix and the value. For example, the
								// prefix "E5" with group 3 gives "E5,3".
								macrostring = string.Format("{0},{1}",
									 prefix,
									 TIMP014D20MicrophoneGATING_GATING_GROUP);
								break;

							case 2:
								macrostring = string.Format("{0},{1}",
									 prefix,
									 TIMP014D20MicrophoneGATING_GATING_NONE);
								break;

							case 3:
								macrostring = string.Format("{0},{1}",
									 prefix,
									 TIMP014D20MicrophoneGATING_GATING_MODE);
								break;

							case 4:
								macrostring = string.Format("{0},{1}",
									 prefix,
									 TIMP014D20MicrophoneGATING_GATING_CHAIRMAN);
								break;

							case 5:
								macrostring = string.Format("{0},{1}",
									 prefix,
									 TIMP014D20MicrophoneGATING_GATING_PA_ADAPT);
								break;

							case 6:
								macrostring = string.Format("{0},{1}",
									 prefix,
									 TIMP014D20MicrophoneGATING_GATING_ADAPT_AMB);
								break;

							case 7:
								macrostring = string.Format(CultureInfo.InvariantCulture, "{0},{1}",
									 prefix,
									 TIMP014D20MicrophoneGATING_GATING_AMB_LEVEL);
								break;

							case 8:
								macrostring = string.Format(CultureInfo.InvariantCulture, "{0},{1}",
									 prefix,
									 TIMP014D20MicrophoneGATING_GATING_OFF_ATTEN);
								break;

							case 9:
								macrostring = string.Format(CultureInfo.InvariantCulture, "{0},{1}",
									 prefix,
									 TIMP014D20MicrophoneGATING_GATING_GATE_RATIO);
								break;

							case 10:
								macrostring = string.Format(CultureInfo.InvariantCulture, "{0},{1}",
									 prefix,
									 TIMP014D20MicrophoneGATING_GATING_HOLD_TIME);
								break;

							case 11:
								macrostring = string.Format("{0},{1}",
									 prefix,
									 TIMP014D20MicrophoneGATING_GATING_DECAY_RATE);
								break;

							case 12:
								macrostring = string.Format("{0},{1}",
									 prefix,
									 TIMP014D20MicrophoneGATING_GATING_STATUS);
								break;
						}
						break;
				}
			}
		}

		/// <summary>
		/// produces the payload length
		/// </summary>
		/// <returns>void</returns>
		///<param name = "payloadLength">produced payload length</param>
		public virtual void GetEPAPayloadLength(ref string payloadLength)
		{

			// The sum is 6 × 5 for the byte flags, plus 4 × 7 for the decimals, plus 5 for the
			// decay rate, plus 0 for status and ID. That gives 63, returned as "63".
			uint payloadSize = (uint)TIMP014D20MicrophoneGATING_GATING_GROUP_MaxParameterSize +
						(uint)TIMP014D20MicrophoneGATING_GATING_NONE_MaxParameterSize +
						(uint)TIMP014D20MicrophoneGATING_GATING_MODE_MaxParameterSize +
						(uint)TIMP014D20MicrophoneGATING_GATING_CHAIRMAN_MaxParameterSize +
						(uint)TIMP014D20MicrophoneGATING_GATING_PA_ADAPT_MaxParameterSize +
						(uint)TIMP014D20MicrophoneGATING_GATING_ADAPT_AMB_MaxParameterSize +
						(uint)TIMP014D20MicrophoneGATING_GATING_AMB_LEVEL_MaxParameterSize +
						(uint)TIMP014D20MicrophoneGATING_GATING_OFF_ATTEN_MaxParameterSize +
						(uint)TIMP014D20MicrophoneGATING_GATING_GATE_RATIO_MaxParameterSize +
						(uint)TIMP014D20MicrophoneGATING_GATING_HOLD_TIME_MaxParameterSize +
						(uint)TIMP014D20MicrophoneGATING_GATING_DECAY_RATE_MaxParameterSize +
						(uint)TIMP014D20MicrophoneGATING_GATING_STATUS_MaxParameterSize +
						(uint)ID_MaxParameterSize;
			// The length is written as a decimal string and overwrites whatever the caller passed
			// in.
			payloadLength = $"{payloadSize}";
		}


		/// <summary>
		/// produces the command payload and returns it
		/// </summary>
		/// <returns>void</returns>
		///<param name = "payload">produced payload</param>
		public virtual void GetEPACommandPayload(ref string payload)
		{

			// The payload is appended in parameter order, group through decay rate.
			// SetEPACommandPayload reads it back in the same order, so the two lists must change
			// together.
			payload += C1Packet.ConvertNumberToString(TIMP014D20MicrophoneGATING_GATING_GROUP, CTIMP014D20MicrophoneGATING.TIMP014D20MicrophoneGATING_GATING_GROUP_MaxParameterSize, TIMP014D20MicrophoneGATING_GATING_GROUP.ToString().Length);
			payload += C1Packet.ConvertNumberToString(TIMP014D20MicrophoneGATING_GATING_NONE, CTIMP014D20MicrophoneGATING.TIMP014D20MicrophoneGATING_GATING_NONE_MaxParameterSize, TIMP014D20MicrophoneGATING_GATING_NONE.ToString().Length);
			payload += C1Packet.ConvertNumberToString(TIMP014D20MicrophoneGATING_GATING_MODE, CTIMP014D20MicrophoneGATING.TIMP014D20MicrophoneGATING_GATING_MODE_MaxParameterSize, TIMP014D20MicrophoneGATING_GATING_MODE.ToString().Length);
			payload += C1Packet.ConvertNumberToString(TIMP014D20MicrophoneGATING_GATING_CHAIRMAN, CTIMP014D20MicrophoneGATING.TIMP014D20MicrophoneGATING_GATING_CHAIRMAN_MaxParameterSize, TIMP014D20MicrophoneGATING_GATING_CHAIRMAN.ToString().Length);
			payload += C1Packet.ConvertNumberToString(TIMP014D20MicrophoneGATING_GATING_PA_ADAPT, CTIMP014D20MicrophoneGATING.TIMP014D20MicrophoneGATING_GATING_PA_ADAPT_MaxParameterSize, TIMP014D20MicrophoneGATING_GATING_PA_ADAPT.ToString().Length);
			payload += C1Packet.ConvertNumberToString(TIMP014D20MicrophoneGATING_GATING_ADAPT_AMB, CTIMP014D20MicrophoneGATING.TIMP014D20MicrophoneGATING_GATING_ADAPT_AMB_MaxParameterSize, TIMP014D20MicrophoneGATING_GATING_ADAPT_AMB.ToString().Length);
			payload += C1Packet.ConvertNumberToString(TIMP014D20MicrophoneGATING_GATING_AMB_LEVEL, CTIMP014D20MicrophoneGATING.TIMP014D20MicrophoneGATING_GATING_AMB_LEVEL_MaxParameterSize, TIMP014D20MicrophoneGATING_GATING_AMB_LEVEL.ToString().Length);
			payload += C1Packet.ConvertNumberToString(TIMP014D20MicrophoneGATING_GATING_OFF_ATTEN, CTIMP014D20MicrophoneGATING.TIMP014D20MicrophoneGATING_GATING_OFF_ATTEN_MaxParameterSize, TIMP014D20MicrophoneGATING_GATING_OFF_ATTEN.ToString().Length);
			payload += C1Packet.ConvertNumberToString(TIMP014D20MicrophoneGATING_GATING_GATE_RATIO, CTIMP014D20MicrophoneGATING.TIMP014D20MicrophoneGATING_GATING_GATE_RATIO_MaxParameterSize, TIMP014D20MicrophoneGATING_GATING_GATE_RATIO.ToString().Length);
			payload += C1Packet.ConvertNumberToString(TIMP014D20MicrophoneGATING_GATING_HOLD_TIME, CTIMP014D20MicrophoneGATING.TIMP014D20MicrophoneGATING_GATING_HOLD_TIME_MaxParameterSize, TIMP014D20MicrophoneGATING_GATING_HOLD_TIME.ToString().Length);
			payload += C1Packet.ConvertNumberToString(TIMP014D20MicrophoneGATING_GATING_DECAY_RATE, CTIMP014D20MicrophoneGATING.TIMP014D20MicrophoneGATING_GATING_DECAY_RATE_MaxParameterSize, TIMP014D20MicrophoneGATING_GATING_DECAY_RATE.ToString().Length);
			// The status is appended as is, without a fixed width. Because it can only ever hold
			// the empty string, it adds nothing.
			payload += TIMP014D20MicrophoneGATING_GATING_STATUS;
		}

		/// <summary>
		/// uses the command payload and from it sets all local parameter values
		/// </summary>
		/// <returns>void</returns>
		///<param name = "payload">consumed payload</param>
		public virtual void SetEPACommandPayload(string payload)
		{

			// Each ConvertStringToNumber call advances pos past the field it read, so the next
			// field starts where the last one ended.
			int pos = 0; //position in the string, will be incremented while converting

			// Convert.ToByte rounds to the nearest whole number, with halves going to even, so 2.5
			// becomes 2. It throws OverflowException outside 0 to 255. If it throws partway
			// through, the fields already read keep their new values. After conversion the setter
			// still clips, so a group of 0 becomes 1.
			TIMP014D20MicrophoneGATING_GATING_GROUP = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref pos, CTIMP014D20MicrophoneGATING.TIMP014D20MicrophoneGATING_GATING_GROUP_MaxParameterSize));
			TIMP014D20MicrophoneGATING_GATING_NONE = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref pos, CTIMP014D20MicrophoneGATING.TIMP014D20MicrophoneGATING_GATING_NONE_MaxParameterSize));
			TIMP014D20MicrophoneGATING_GATING_MODE = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref pos, CTIMP014D20MicrophoneGATING.TIMP014D20MicrophoneGATING_GATING_MODE_MaxParameterSize));
			TIMP014D20MicrophoneGATING_GATING_CHAIRMAN = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref pos, CTIMP014D20MicrophoneGATING.TIMP014D20MicrophoneGATING_GATING_CHAIRMAN_MaxParameterSize));
			TIMP014D20MicrophoneGATING_GATING_PA_ADAPT = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref pos, CTIMP014D20MicrophoneGATING.TIMP014D20MicrophoneGATING_GATING_PA_ADAPT_MaxParameterSize));
			TIMP014D20MicrophoneGATING_GATING_ADAPT_AMB = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref pos, CTIMP014D20MicrophoneGATING.TIMP014D20MicrophoneGATING_GATING_ADAPT_AMB_MaxParameterSize));
			// Decimals go straight to the setters. A value off the 0.5 grid is dropped, and the
			// field keeps its previous value.
			TIMP014D20MicrophoneGATING_GATING_AMB_LEVEL = C1Packet.ConvertStringToNumber(payload, ref pos, CTIMP014D20MicrophoneGATING.TIMP014D20MicrophoneGATING_GATING_AMB_LEVEL_MaxParameterSize);
			TIMP014D20MicrophoneGATING_GATING_OFF_ATTEN = C1Packet.ConvertStringToNumber(payload, ref pos, CTIMP014D20MicrophoneGATING.TIMP014D20MicrophoneGATING_GATING_OFF_ATTEN_MaxParameterSize);
			TIMP014D20MicrophoneGATING_GATING_GATE_RATIO = C1Packet.ConvertStringToNumber(payload, ref pos, CTIMP014D20MicrophoneGATING.TIMP014D20MicrophoneGATING_GATING_GATE_RATIO_MaxParameterSize);
			TIMP014D20MicrophoneGATING_GATING_HOLD_TIME = C1Packet.ConvertStringToNumber(payload, ref pos, CTIMP014D20MicrophoneGATING.TIMP014D20MicrophoneGATING_GATING_HOLD_TIME_MaxParameterSize);
			// Status, ID and label are not read from the payload and keep their current values.
			TIMP014D20MicrophoneGATING_GATING_DECAY_RATE = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref pos, CTIMP014D20MicrophoneGATING.TIMP014D20MicrophoneGATING_GATING_DECAY_RATE_MaxParameterSize));
		}

		#endregion public virtual methods

		#region protected methods

		/// <summary>
		/// These validators are the checks the setters apply after clipping. They return true only
		/// for values the setter will store.
		/// </summary>
		protected bool IsValidTIMP014D20MicrophoneGATING_GATING_GROUP(byte timp014d20microphonegating_gating_group)
		{
			bool isOk = true;

			//Range check
			if (timp014d20microphonegating_gating_group < 1 || timp014d20microphonegating_gating_group > 8)
			{
				isOk = false;
			}

			//Largest valid value check
			else if (((timp014d20microphonegating_gating_group - 1) % 1) != 0 && timp014d20microphonegating_gating_group != 8)
			{
				isOk = false;
			}

			return isOk;
		}

		protected bool IsValidTIMP014D20MicrophoneGATING_GATING_NONE(byte timp014d20microphonegating_gating_none)
		{
			bool isOk = true;

			//Range check
			if (timp014d20microphonegating_gating_none < 0 || timp014d20microphonegating_gating_none > 2)
			{
				isOk = false;
			}

			//Largest valid value check
			else if ((timp014d20microphonegating_gating_none % 1) != 0 && timp014d20microphonegating_gating_none != 2)
			{
				isOk = false;
			}

			return isOk;
		}

		protected bool IsValidTIMP014D20MicrophoneGATING_GATING_MODE(byte timp014d20microphonegating_gating_mode)
		{
			bool isOk = true;

			//Range check
			if (timp014d20microphonegating_gating_mode < 1 || timp014d20microphonegating_gating_mode > 3)
			{
				isOk = false;
			}

			//Largest valid value check
			else if (((timp014d20microphonegating_gating_mode - 1) % 1) != 0 && timp014d20microphonegating_gating_mode != 3)
			{
				isOk = false;
			}

			return isOk;
		}

		protected bool IsValidTIMP014D20MicrophoneGATING_GATING_CHAIRMAN(byte timp014d20microphonegating_gating_chairman)
		{
			bool isOk = true;

			//Range check
			if (timp014d20microphonegating_gating_chairman < 0 || timp014d20microphonegating_gating_chairman > 2)
			{
				isOk = false;
			}

			//Largest valid value check
			else if ((timp014d20microphonegating_gating_chairman % 1) != 0 && timp014d20microphonegating_gating_chairman != 2)
			{
				isOk = false;
			}

			return isOk;
		}

		protected bool IsValidTIMP014D20MicrophoneGATING_GATING_PA_ADAPT(byte timp014d20microphonegating_gating_pa_adapt)
		{
			bool isOk = true;

			//Range check
			if (timp014d20microphonegating_gating_pa_adapt < 0 || timp014d20microphonegating_gating_pa_adapt > 2)
			{
				isOk = false;
			}

			//Largest valid value check
			else if ((timp014d20microphonegating_gating_pa_adapt % 1) != 0 && timp014d20microphonegating_gating_pa_adapt != 2)
			{
				isOk = false;
			}

			return isOk;
		}

		protected bool IsValidTIMP014D20MicrophoneGATING_GATING_ADAPT_AMB(byte timp014d20microphonegating_gating_adapt_amb)
		{
			bool isOk = true;

			//Range check
			if (timp014d20microphonegating_gating_adapt_amb < 0 || timp014d20microphonegating_gating_adapt_amb > 2)
			{
				isOk = false;
			}

			//Largest valid value check
			else if ((timp014d20microphonegating_gating_adapt_amb % 1) != 0 && timp014d20microphonegating_gating_adapt_amb != 2)
			{
				isOk = false;
			}

			return isOk;
		}

		protected bool IsValidTIMP014D20MicrophoneGATING_GATING_AMB_LEVEL(decimal timp014d20microphonegating_gating_amb_level)
		{
			bool isOk = true;

			//Range check
			if (Convert.ToInt64(timp014d20microphonegating_gating_amb_level * 1000) < Convert.ToInt64((decimal)-80.000 * 1000) || Convert.ToInt64(timp014d20microphonegating_gating_amb_level * 1000) > Convert.ToInt64((decimal)0.000 * 1000))
			{
				isOk = false;
			}

			//Largest valid value check
			else if ((Convert.ToInt64(timp014d20microphonegating_gating_amb_level * 1000) % Convert.ToInt64((decimal)0.5 * 1000)) != 0 && timp014d20microphonegating_gating_amb_level != (decimal)0.000)
			{
				isOk = false;
			}

			return isOk;
		}

		protected bool IsValidTIMP014D20MicrophoneGATING_GATING_OFF_ATTEN(decimal timp014d20microphonegating_gating_off_atten)
		{
			bool isOk = true;

			//Range check
			if (Convert.ToInt64(timp014d20microphonegating_gating_off_atten * 1000) < Convert.ToInt64((decimal)0.0 * 1000) || Convert.ToInt64(timp014d20microphonegating_gating_off_atten * 1000) > Convert.ToInt64((decimal)60.000 * 1000))
			{
				isOk = false;
			}

			//Largest valid value check
			else if ((Convert.ToInt64(timp014d20microphonegating_gating_off_atten * 1000) % Convert.ToInt64((decimal)0.5 * 1000)) != 0 && timp014d20microphonegating_gating_off_atten != (decimal)60.0)
			{
				isOk = false;
			}

			return isOk;
		}

		protected bool IsValidTIMP014D20MicrophoneGATING_GATING_GATE_RATIO(decimal timp014d20microphonegating_gating_gate_ratio)
		{
			bool isOk = true;

			//Range check
			if (Convert.ToInt64(timp014d20microphonegating_gating_gate_ratio * 1000) < Convert.ToInt64((decimal)0.0 * 1000) || Convert.ToInt64(timp014d20microphonegating_gating_gate_ratio * 1000) > Convert.ToInt64((decimal)50.000 * 1000))
			{
				isOk = false;
			}

			//Largest valid value check
			else if ((Convert.ToInt64(timp014d20microphonegating_gating_gate_ratio * 1000) % Convert.ToInt64((decimal)0.5 * 1000)) != 0 && timp014d20microphonegating_gating_gate_ratio != (decimal)50)
			{
				isOk = false;
			}

			return isOk;
		}

		protected bool IsValidTIMP014D20MicrophoneGATING_GATING_HOLD_TIME(decimal timp014d20microphonegating_gating_hold_time)
		{
			bool isOk = true;

			//Range check
			if (Convert.ToInt64(timp014d20microphonegating_gating_hold_time * 1000) < Convert.ToInt64((decimal)0.1 * 1000) || Convert.ToInt64(timp014d20microphonegating_gating_hold_time * 1000) > Convert.ToInt64((decimal)8.000 * 1000))
			{
				isOk = false;
			}

			//Largest valid value check
			else if ((Convert.ToInt64(timp014d20microphonegating_gating_hold_time * 1000) % Convert.ToInt64((decimal)0.1 * 1000)) != 0 && timp014d20microphonegating_gating_hold_time != (decimal)8.0)
			{
				isOk = false;
			}

			return isOk;
		}

		protected bool IsValidTIMP014D20MicrophoneGATING_GATING_DECAY_RATE(byte timp014d20microphonegating_gating_decay_rate)
		{
			bool isOk = true;

			//Range check
			if (timp014d20microphonegating_gating_decay_rate < 1 || timp014d20microphonegating_gating_decay_rate > 3)
			{
				isOk = false;
			}

			//Largest valid value check
			else if (((timp014d20microphonegating_gating_decay_rate - 1) % 1) != 0 && timp014d20microphonegating_gating_decay_rate != 3)
			{
				isOk = false;
			}

			return isOk;
		}

		protected bool IsValidTIMP014D20MicrophoneGATING_GATING_STATUS(string timp014d20microphonegating_gating_status)
		{
			bool isOk = true;

			//length <= size check
			if (timp014d20microphonegating_gating_status == null || timp014d20microphonegating_gating_status.Length < (long)0 || timp014d20microphonegating_gating_status.Length > (long)0)
			{
				isOk = false;
			}

			return isOk;
		}

		protected bool IsValidID(uint id)
		{
			bool isOk = true;

			//Range check
			if (id < 0 || id > 4294967040)
			{
				isOk = false;
			}

			//Largest valid value check
			else if ((id % 1) != 0 && id != 4294967040)
			{
				isOk = false;
			}

			return isOk;
		}

		protected bool IsValidRmrLabel(string rmrlabel)
		{
			bool isOk = true;

			//length <= size check
			if (rmrlabel == null || rmrlabel.Length < (long)0 || rmrlabel.Length > (long)255)
			{
				isOk = false;
			}

			return isOk;
		}

		#endregion protected methods

		#region event handling

		/// <summary>
		/// Notifies subscribers that a parameter has been changed
		/// </summary>
		public virtual event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Fires the OnPropertyChanged event
		/// </summary>
		/// <param name = "name">The name of the property changed</param>
		protected virtual void OnPropertyChanged(string name)
		{
			// The event is raised only when there is at least one subscriber and _SendNotification
			// is true.
			if (PropertyChanged != null && _SendNotification == true)
			{
				PropertyChanged(this, new PropertyChangedEventArgs(name));
			}
		}
		#endregion event handling

	} //************** class CTIMP014D20MicrophoneGATING End **************
} //***** namespace ZenteZo ends *****
