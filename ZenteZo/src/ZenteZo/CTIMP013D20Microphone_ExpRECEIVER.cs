using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Xml.Linq;
using System.Collections.Generic;
using System;
using System.Threading;

namespace ZenteZo 
{
	/// <summary>Provides a communication interface with the Receiver_Exp_TIMP V5 device.</summary>
	public class CTIMP013D20Microphone_ExpRECEIVER : INotifyPropertyChanged
	{
		#region Structs

		/// <summary>Structure of TIMP013D20Microphone_ExpRECEIVER data.</summary>
		[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto, Pack = 1)]
		private struct STIMP013D20Microphone_ExpRECEIVER
		{
			/// <summary>
			/// The field order follows parameter numbers 1 to 7. ID and RmrLabel have parameter
			/// number 0 and no payload width.
			/// </summary>
			public string RECEIVER_NAME;
			public byte RECEIVER_OLED_DISPLAY_MODE;
			public byte RECEIVER_OLED_TIMER;
			public byte RECEIVER_REDUNDANT;
			public byte RECEIVER_MIXED_OUTPUT_MUTE;
			public short RECEIVER_MIXED_OUTPUT_LEVEL;
			public byte RECEIVER_CHANNEL_MODE;
			public uint ID;
			public string RmrLabel;
		}

		#endregion

		#region Data Members

		/// <summary>
		/// Holds every value. Apart from the two string fields set in the constructor, it is
		/// changed only through the property setters.
		/// </summary>
		private STIMP013D20Microphone_ExpRECEIVER _TIMP013D20Microphone_ExpRECEIVER;
		/// <summary>The _UnknownNodes.</summary>
		protected List<XElement> _UnknownNodes = new List<XElement>();
		/// <summary>The _UnknownAttributes.</summary>
		protected List<XAttribute> _UnknownAttributes = new List<XAttribute>();
		private bool _SendNotification = true;

		#endregion

		#region Constructors

		/// <summary>Initializes a new instance of the <see cref="CTIMP013D20Microphone_ExpRECEIVER"/> class.</summary>
		public CTIMP013D20Microphone_ExpRECEIVER ()
		{
			// The strings are set directly before SetDefaultValues runs, so the holder never keeps
			// null strings. SetDefaultValues is virtual, so an override runs here, before any
			// derived constructor body.
			_TIMP013D20Microphone_ExpRECEIVER.RECEIVER_NAME = string.Empty;
			_TIMP013D20Microphone_ExpRECEIVER.RmrLabel = string.Empty;
			SetDefaultValues ();
		}
		/// <summary>Initializes a new instance of the <see cref="CTIMP013D20Microphone_ExpRECEIVER"/> class.</summary>
		/// <param name="timp013d20microphone_expreceiver">TIMP013D20Microphone_ExpRECEIVER object.</param>
		public CTIMP013D20Microphone_ExpRECEIVER (CTIMP013D20Microphone_ExpRECEIVER timp013d20microphone_expreceiver)
			: this()
		{
			// A null source throws NullReferenceException from SetValues. Every copied value
			// passes through the setters again, so it is re-clamped and re-validated.
			SetValues(timp013d20microphone_expreceiver);
		}
		/// <summary>The Finalizer.</summary>
		~CTIMP013D20Microphone_ExpRECEIVER ()
		{
		}

		#endregion

		#region Properties
	
		/// <summary>Gets or sets RECEIVER_NAME. This is used on the Receiver's display for identification purposes.</summary>
		public string RECEIVER_NAME
		{
			get { return _TIMP013D20Microphone_ExpRECEIVER.RECEIVER_NAME;}
			set
			{
				var receiver_name = value;
				// Text is not clamped. A null name, or one longer than 27 characters, is ignored
				// silently: the old name stays and no notice is raised. The limit of 27 matches
				// RECEIVER_NAME_MaxParameterSize, the width the name takes in the payload.
				if (IsValidRECEIVER_NAME(receiver_name))
				{
					_TIMP013D20Microphone_ExpRECEIVER.RECEIVER_NAME = receiver_name;
					// The notice is raised on every accepted assignment, including one that
					// repeats the current value.
					OnPropertyChanged("RECEIVER_NAME");
				}
			}
		}
		/// <summary>Gets or sets RECEIVER_OLED_DISPLAY_MODE. </summary>
		public byte RECEIVER_OLED_DISPLAY_MODE
		{
			get { return _TIMP013D20Microphone_ExpRECEIVER.RECEIVER_OLED_DISPLAY_MODE;}
			set
			{
				var receiver_oled_display_mode = value;
				// The value is clamped into 1..3 before validation. For example, 0 stores 1 and
				// 200 stores 3.
				if(receiver_oled_display_mode > 3)
				{
					receiver_oled_display_mode = 3;
				}
				if (receiver_oled_display_mode < 1)
				{
					receiver_oled_display_mode = 1;
				}

				if (IsValidRECEIVER_OLED_DISPLAY_MODE(receiver_oled_display_mode))
				{
					_TIMP013D20Microphone_ExpRECEIVER.RECEIVER_OLED_DISPLAY_MODE = receiver_oled_display_mode;
					OnPropertyChanged("RECEIVER_OLED_DISPLAY_MODE");
				}
			}
		}
		/// <summary>Gets or sets RECEIVER_OLED_TIMER. </summary>
		public byte RECEIVER_OLED_TIMER
		{
			get { return _TIMP013D20Microphone_ExpRECEIVER.RECEIVER_OLED_TIMER;}
			set
			{
				var receiver_oled_timer = value;
				// The value is clamped into 1..60. For example, 0 stores 1 and 90 stores 60.
				if(receiver_oled_timer > 60)
				{
					receiver_oled_timer = 60;
				}
				if (receiver_oled_timer < 1)
				{
					receiver_oled_timer = 1;
				}

				if (IsValidRECEIVER_OLED_TIMER(receiver_oled_timer))
				{
					_TIMP013D20Microphone_ExpRECEIVER.RECEIVER_OLED_TIMER = receiver_oled_timer;
					OnPropertyChanged("RECEIVER_OLED_TIMER");
				}
			}
		}
		/// <summary>Gets or sets RECEIVER_REDUNDANT. Selects Primary or Secondary Radio. When set to 'Secondary' and Primary fails, the Primary audio is muted and Secondary audio  is unmuted. When the Primary returns, the Primary audio is unmuted and the Secondary audio is muted.</summary>
		public byte RECEIVER_REDUNDANT
		{
			get { return _TIMP013D20Microphone_ExpRECEIVER.RECEIVER_REDUNDANT;}
			set
			{
				var receiver_redundant = value;
				// Values above 2 store 2.
				if(receiver_redundant > 2)
				{
					receiver_redundant = 2;
				}
				if (receiver_redundant < 0)
				{
					receiver_redundant = 0;
				}

				if (IsValidRECEIVER_REDUNDANT(receiver_redundant))
				{
					_TIMP013D20Microphone_ExpRECEIVER.RECEIVER_REDUNDANT = receiver_redundant;
					OnPropertyChanged("RECEIVER_REDUNDANT");
				}
			}
		}
		/// <summary>Gets or sets RECEIVER_MIXED_OUTPUT_MUTE. Mutes the Receiver audio output and reduces or 'Ducks' the applied gain set by RECEIVER_MIXED_OUTPUT_LEVEL.</summary>
		public byte RECEIVER_MIXED_OUTPUT_MUTE
		{
			get { return _TIMP013D20Microphone_ExpRECEIVER.RECEIVER_MIXED_OUTPUT_MUTE;}
			set
			{
				var receiver_mixed_output_mute = value;
				// Values above 2 store 2.
				if(receiver_mixed_output_mute > 2)
				{
					receiver_mixed_output_mute = 2;
				}
				if (receiver_mixed_output_mute < 0)
				{
					receiver_mixed_output_mute = 0;
				}

				if (IsValidRECEIVER_MIXED_OUTPUT_MUTE(receiver_mixed_output_mute))
				{
					_TIMP013D20Microphone_ExpRECEIVER.RECEIVER_MIXED_OUTPUT_MUTE = receiver_mixed_output_mute;
					OnPropertyChanged("RECEIVER_MIXED_OUTPUT_MUTE");
				}
			}
		}
		/// <summary>Gets or sets RECEIVER_MIXED_OUTPUT_LEVEL. Attenuation level when RECEIVER_MIXED_OUTPUT_MUTE is Enabled.</summary>
		public short RECEIVER_MIXED_OUTPUT_LEVEL
		{
			get { return _TIMP013D20Microphone_ExpRECEIVER.RECEIVER_MIXED_OUTPUT_LEVEL;}
			set
			{
				var receiver_mixed_output_level = value;
				// Out-of-range levels are clamped rather than rejected. For example, 10 stores 0
				// and -150 stores -100, so the validity check below always passes.
				if(receiver_mixed_output_level > 0)
				{
					receiver_mixed_output_level = 0;
				}
				if (receiver_mixed_output_level < -100)
				{
					receiver_mixed_output_level = -100;
				}

				if (IsValidRECEIVER_MIXED_OUTPUT_LEVEL(receiver_mixed_output_level))
				{
					_TIMP013D20Microphone_ExpRECEIVER.RECEIVER_MIXED_OUTPUT_LEVEL = receiver_mixed_output_level;
					OnPropertyChanged("RECEIVER_MIXED_OUTPUT_LEVEL");
				}
			}
		}
		/// <summary>Gets or sets RECEIVER_CHANNEL_MODE. The Radio Receiver has provisions for diversity mode.</summary>
		public byte RECEIVER_CHANNEL_MODE
		{
			get { return _TIMP013D20Microphone_ExpRECEIVER.RECEIVER_CHANNEL_MODE;}
			set
			{
				var receiver_channel_mode = value;
				// Values above 2 store 2.
				if(receiver_channel_mode > 2)
				{
					receiver_channel_mode = 2;
				}
				if (receiver_channel_mode < 0)
				{
					receiver_channel_mode = 0;
				}

				if (IsValidRECEIVER_CHANNEL_MODE(receiver_channel_mode))
				{
					_TIMP013D20Microphone_ExpRECEIVER.RECEIVER_CHANNEL_MODE = receiver_channel_mode;
					OnPropertyChanged("RECEIVER_CHANNEL_MODE");
				}
			}
		}
		/// <summary>Gets or sets ID. </summary>
		public uint ID
		{
			get { return _TIMP013D20Microphone_ExpRECEIVER.ID;}
			set
			{
				var id = value;
				// IDs above 4294967040 are capped at that value rather than rejected.
				if(id > 4294967040)
				{
					id = 4294967040;
				}
				if (id < 0)
				{
					id = 0;
				}

				if (IsValidID(id))
				{
					_TIMP013D20Microphone_ExpRECEIVER.ID = id;
					OnPropertyChanged("ID");
				}
			}
		}
		/// <summary>Gets or sets RmrLabel. This property is the PropertyID field of the RoomR XML aliases.</summary>
		public string RmrLabel
		{
			get { return _TIMP013D20Microphone_ExpRECEIVER.RmrLabel;}
			set
			{
				var rmrlabel = value;
				// A null label, or one longer than 255 characters, is ignored and raises no
				// notice.
				if (IsValidRmrLabel(rmrlabel))
				{
					_TIMP013D20Microphone_ExpRECEIVER.RmrLabel = rmrlabel;
					OnPropertyChanged("RmrLabel");
				}
			}
		}

		#endregion

		#region Communication Parameter Attributes

		/// <summary>Gets the RECEIVER_NAME_ParameterNumber parameter number.</summary>
		public static uint RECEIVER_NAME_ParameterNumber { get { return 1; } }
		/// <summary>Gets the RECEIVER_NAME_MaxParameterSize parameter size.</summary>
		public static uint RECEIVER_NAME_MaxParameterSize { get { return 27; } }
		/// <summary>Gets the RECEIVER_NAME_PropertyID property ID.</summary>
		public static uint RECEIVER_NAME_PropertyID { get { return 2122; } }

		/// <summary>Gets the RECEIVER_OLED_DISPLAY_MODE_ParameterNumber parameter number.</summary>
		public static uint RECEIVER_OLED_DISPLAY_MODE_ParameterNumber { get { return 2; } }
		/// <summary>Gets the RECEIVER_OLED_DISPLAY_MODE_MaxParameterSize parameter size.</summary>
		public static uint RECEIVER_OLED_DISPLAY_MODE_MaxParameterSize { get { return 3; } }
		/// <summary>Gets the RECEIVER_OLED_DISPLAY_MODE_PropertyID property ID.</summary>
		public static uint RECEIVER_OLED_DISPLAY_MODE_PropertyID { get { return 2123; } }

		/// <summary>Gets the RECEIVER_OLED_TIMER_ParameterNumber parameter number.</summary>
		public static uint RECEIVER_OLED_TIMER_ParameterNumber { get { return 3; } }
		/// <summary>Gets the RECEIVER_OLED_TIMER_MaxParameterSize parameter size.</summary>
		public static uint RECEIVER_OLED_TIMER_MaxParameterSize { get { return 4; } }
		/// <summary>Gets the RECEIVER_OLED_TIMER_PropertyID property ID.</summary>
		public static uint RECEIVER_OLED_TIMER_PropertyID { get { return 2124; } }

		/// <summary>Gets the RECEIVER_REDUNDANT_ParameterNumber parameter number.</summary>
		public static uint RECEIVER_REDUNDANT_ParameterNumber { get { return 4; } }
		/// <summary>Gets the RECEIVER_REDUNDANT_MaxParameterSize parameter size.</summary>
		public static uint RECEIVER_REDUNDANT_MaxParameterSize { get { return 3; } }
		/// <summary>Gets the RECEIVER_REDUNDANT_PropertyID property ID.</summary>
		public static uint RECEIVER_REDUNDANT_PropertyID { get { return 2125; } }

		/// <summary>Gets the RECEIVER_MIXED_OUTPUT_MUTE_ParameterNumber parameter number.</summary>
		public static uint RECEIVER_MIXED_OUTPUT_MUTE_ParameterNumber { get { return 5; } }
		/// <summary>Gets the RECEIVER_MIXED_OUTPUT_MUTE_MaxParameterSize parameter size.</summary>
		public static uint RECEIVER_MIXED_OUTPUT_MUTE_MaxParameterSize { get { return 3; } }
		/// <summary>Gets the RECEIVER_MIXED_OUTPUT_MUTE_PropertyID property ID.</summary>
		public static uint RECEIVER_MIXED_OUTPUT_MUTE_PropertyID { get { return 2126; } }

		/// <summary>Gets the RECEIVER_MIXED_OUTPUT_LEVEL_ParameterNumber parameter number.</summary>
		public static uint RECEIVER_MIXED_OUTPUT_LEVEL_ParameterNumber { get { return 6; } }
		/// <summary>Gets the RECEIVER_MIXED_OUTPUT_LEVEL_MaxParameterSize parameter size.</summary>
		public static uint RECEIVER_MIXED_OUTPUT_LEVEL_MaxParameterSize { get { return 8; } }
		/// <summary>Gets the RECEIVER_MIXED_OUTPUT_LEVEL_PropertyID property ID.</summary>
		public static uint RECEIVER_MIXED_OUTPUT_LEVEL_PropertyID { get { return 2127; } }

		/// <summary>Gets the RECEIVER_CHANNEL_MODE_ParameterNumber parameter number.</summary>
		public static uint RECEIVER_CHANNEL_MODE_ParameterNumber { get { return 7; } }
		/// <summary>Gets the RECEIVER_CHANNEL_MODE_MaxParameterSize parameter size.</summary>
		public static uint RECEIVER_CHANNEL_MODE_MaxParameterSize { get { return 3; } }
		/// <summary>Gets the RECEIVER_CHANNEL_MODE_PropertyID property ID.</summary>
		public static uint RECEIVER_CHANNEL_MODE_PropertyID { get { return 2128; } }

		/// <summary>Gets the ID_ParameterNumber parameter number.</summary>
		public static uint ID_ParameterNumber { get { return 0; } }
		/// <summary>Gets the ID_MaxParameterSize parameter size.</summary>
		public static uint ID_MaxParameterSize { get { return 0; } }
		/// <summary>Gets the ID_PropertyID property ID.</summary>
		public static uint ID_PropertyID { get { return 3413; } }

		/// <summary>Gets the RmrLabel_ParameterNumber parameter number.</summary>
		public static uint RmrLabel_ParameterNumber { get { return 0; } }
		/// <summary>Gets the RmrLabel_MaxParameterSize parameter size.</summary>
		public static uint RmrLabel_MaxParameterSize { get { return 0; } }
		/// <summary>Gets the RmrLabel_PropertyID property ID.</summary>
		public static uint RmrLabel_PropertyID { get { return 65538; } }

		#endregion

		#region Methods
		#region Public

		/// <summary>Sets the default values.</summary>
		public virtual void SetDefaultValues()
		{
			// Defaults pass through the setters, so each one raises a change notice. Display mode
			// and timer start at 1 because 0 is outside their ranges.
			RECEIVER_NAME = "";
			RECEIVER_OLED_DISPLAY_MODE = 1;
			RECEIVER_OLED_TIMER = 1;
			RECEIVER_REDUNDANT = 0;
			RECEIVER_MIXED_OUTPUT_MUTE = 0;
			RECEIVER_MIXED_OUTPUT_LEVEL = 0;
			RECEIVER_CHANNEL_MODE = 0;
			ID = 0;
			RmrLabel = "";
		}
		/// <summary>Sets the values.</summary>
		/// <param name="timp013d20microphone_expreceiver">TIMP013D20Microphone_ExpRECEIVER object to use to set the current values.</param>
		public void SetValues(CTIMP013D20Microphone_ExpRECEIVER timp013d20microphone_expreceiver)
		{
			// Values are assigned through the properties, so each accepted value raises its own
			// change notice, in this order.
			RECEIVER_NAME = timp013d20microphone_expreceiver.RECEIVER_NAME;
			RECEIVER_OLED_DISPLAY_MODE = timp013d20microphone_expreceiver.RECEIVER_OLED_DISPLAY_MODE;
			RECEIVER_OLED_TIMER = timp013d20microphone_expreceiver.RECEIVER_OLED_TIMER;
			RECEIVER_REDUNDANT = timp013d20microphone_expreceiver.RECEIVER_REDUNDANT;
			RECEIVER_MIXED_OUTPUT_MUTE = timp013d20microphone_expreceiver.RECEIVER_MIXED_OUTPUT_MUTE;
			RECEIVER_MIXED_OUTPUT_LEVEL = timp013d20microphone_expreceiver.RECEIVER_MIXED_OUTPUT_LEVEL;
			RECEIVER_CHANNEL_MODE = timp013d20microphone_expreceiver.RECEIVER_CHANNEL_MODE;
			ID = timp013d20microphone_expreceiver.ID;
			RmrLabel = timp013d20microphone_expreceiver.RmrLabel;
		}
		/// <summary>Determines whether two objects are the same.</summary>
		/// <param name="other">Other object to compare with.</param>
		/// <returns><b>true</b> if equal, otherwise <b>false.</b></returns>
		public override bool Equals (object other)
		{
			// Stored values are compared directly rather than through the getters, and strings are
			// compared by ordinal value. ID and RmrLabel count toward equality.
			return ((other is CTIMP013D20Microphone_ExpRECEIVER) && 
				(this._TIMP013D20Microphone_ExpRECEIVER.RECEIVER_NAME == ((CTIMP013D20Microphone_ExpRECEIVER)other)._TIMP013D20Microphone_ExpRECEIVER.RECEIVER_NAME) && 
				(this._TIMP013D20Microphone_ExpRECEIVER.RECEIVER_OLED_DISPLAY_MODE == ((CTIMP013D20Microphone_ExpRECEIVER)other)._TIMP013D20Microphone_ExpRECEIVER.RECEIVER_OLED_DISPLAY_MODE) && 
				(this._TIMP013D20Microphone_ExpRECEIVER.RECEIVER_OLED_TIMER == ((CTIMP013D20Microphone_ExpRECEIVER)other)._TIMP013D20Microphone_ExpRECEIVER.RECEIVER_OLED_TIMER) && 
				(this._TIMP013D20Microphone_ExpRECEIVER.RECEIVER_REDUNDANT == ((CTIMP013D20Microphone_ExpRECEIVER)other)._TIMP013D20Microphone_ExpRECEIVER.RECEIVER_REDUNDANT) && 
				(this._TIMP013D20Microphone_ExpRECEIVER.RECEIVER_MIXED_OUTPUT_MUTE == ((CTIMP013D20Microphone_ExpRECEIVER)other)._TIMP013D20Microphone_ExpRECEIVER.RECEIVER_MIXED_OUTPUT_MUTE) && 
				(this._TIMP013D20Microphone_ExpRECEIVER.RECEIVER_MIXED_OUTPUT_LEVEL == ((CTIMP013D20Microphone_ExpRECEIVER)other)._TIMP013D20Microphone_ExpRECEIVER.RECEIVER_MIXED_OUTPUT_LEVEL) && 
				(this._TIMP013D20Microphone_ExpRECEIVER.RECEIVER_CHANNEL_MODE == ((CTIMP013D20Microphone_ExpRECEIVER)other)._TIMP013D20Microphone_ExpRECEIVER.RECEIVER_CHANNEL_MODE) && 
				(this._TIMP013D20Microphone_ExpRECEIVER.ID == ((CTIMP013D20Microphone_ExpRECEIVER)other)._TIMP013D20Microphone_ExpRECEIVER.ID) && 
				(this._TIMP013D20Microphone_ExpRECEIVER.RmrLabel == ((CTIMP013D20Microphone_ExpRECEIVER)other)._TIMP013D20Microphone_ExpRECEIVER.RmrLabel)
				 ) ? true : false;
		}
		/// <summary>Serves as a hash function for a particular type.</summary>
		/// <returns><inherit/></returns>
		public override int GetHashCode ()
		{
			return ID.GetHashCode ();
		}
		/// <summary>Checks for valid values of the parameter.</summary>
		/// <returns><b>true</b> if valid otherwise <b>false</b>.</returns>
		public virtual bool IsValid()
		{
			return (IsValidRECEIVER_NAME(_TIMP013D20Microphone_ExpRECEIVER.RECEIVER_NAME) && 
				IsValidRECEIVER_OLED_DISPLAY_MODE(_TIMP013D20Microphone_ExpRECEIVER.RECEIVER_OLED_DISPLAY_MODE) && 
				IsValidRECEIVER_OLED_TIMER(_TIMP013D20Microphone_ExpRECEIVER.RECEIVER_OLED_TIMER) && 
				IsValidRECEIVER_REDUNDANT(_TIMP013D20Microphone_ExpRECEIVER.RECEIVER_REDUNDANT) && 
				IsValidRECEIVER_MIXED_OUTPUT_MUTE(_TIMP013D20Microphone_ExpRECEIVER.RECEIVER_MIXED_OUTPUT_MUTE) && 
				IsValidRECEIVER_MIXED_OUTPUT_LEVEL(_TIMP013D20Microphone_ExpRECEIVER.RECEIVER_MIXED_OUTPUT_LEVEL) && 
				IsValidRECEIVER_CHANNEL_MODE(_TIMP013D20Microphone_ExpRECEIVER.RECEIVER_CHANNEL_MODE) && 
				IsValidID(_TIMP013D20Microphone_ExpRECEIVER.ID) && 
				IsValidRmrLabel(_TIMP013D20Microphone_ExpRECEIVER.RmrLabel));
		}
		/// <summary>Get the CSV EPA configuration file formatted string.</summary>
		/// <param name="configString">The CSV EPA configuration file formatted string.</param>
		public virtual void GetEPAConfigString(ref string configString)
		{
			// The beginning is block 5 and the ID, followed by a comma. For example, ID 12 gives
			// "5,12,".
			var configBeginning = string.Format("{0},{1},", (ushort)5, ID);
			GetEPAConfigString(configBeginning, ref configString);
		}
		/// <summary>Get the CSV EPA configuration file formatted string.</summary>
		/// <param name="configBeginning">The configuration file string beginning consisting of BlockNumber and ID.</param>
		/// <param name="configString">The CSV EPA configuration file formatted string.</param>
		public virtual void GetEPAConfigString(string configBeginning, ref string configString)
		{
			// Appends one CRLF-terminated line per parameter in the form
			// block,ID,sub-block,parameter,value. With ID 12 and timer 30, the timer line is
			// "5,12,5,3,30". The caller's string is extended rather than replaced, so it must
			// start empty for a fresh file. A null string is treated as empty by +=. ID and
			// RmrLabel get no line of their own.
			configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, 5, 1, RECEIVER_NAME);
			configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, 5, 2, RECEIVER_OLED_DISPLAY_MODE);
			configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, 5, 3, RECEIVER_OLED_TIMER);
			configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, 5, 4, RECEIVER_REDUNDANT);
			configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, 5, 5, RECEIVER_MIXED_OUTPUT_MUTE);
			configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, 5, 6, RECEIVER_MIXED_OUTPUT_LEVEL);
			configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, 5, 7, RECEIVER_CHANNEL_MODE);
		}
		/// <summary>Get the CSV EPA configuration file formatted group string.</summary>
		/// <param name="configString">The CSV EPA configuration file formatted group string.</param>
		public virtual void GetEPAGroupConfigString(ref string configString)
		{
			// Unlike GetEPAConfigString, this overwrites configString and ends without a comma.
			// For example, ID 12 gives "5,12".
			configString = string.Format("{0},{1}", (ushort)5, ID);
		}
		/// <summary>Gets the EPA Macro string without or with usages of the parameter(s).</summary>
		/// <param name="prefix">The macrostring prefix to place before the sub-block and parameter information or to place before the parameter info.</param>
		/// <param name="subBlockNumber">The sub-block number.</param>
		/// <param name="parameterNumber">The parameter number.</param>
		/// <param name="macrostring">The macrostring.</param>
		public virtual void GetEPAMacroString(string prefix, uint subBlockNumber, uint parameterNumber, ref string macrostring)
		{
			// The string is cleared first, so an unknown sub-block or a parameter outside 1..7
			// yields an empty string instead of the caller's previous value.
			macrostring = string.Empty;
			switch(subBlockNumber)
			{
				case 5:
					switch(parameterNumber)
					{
						case 1:
							// The value follows the prefix after a comma. For example, prefix "M"
							// with name "Desk" gives "M,Desk".
							macrostring = string.Format("{0},{1}", prefix, RECEIVER_NAME);
							break;
						case 2:
							macrostring = string.Format("{0},{1}", prefix, RECEIVER_OLED_DISPLAY_MODE);
							break;
						case 3:
							macrostring = string.Format("{0},{1}", prefix, RECEIVER_OLED_TIMER);
							break;
						case 4:
							macrostring = string.Format("{0},{1}", prefix, RECEIVER_REDUNDANT);
							break;
						case 5:
							macrostring = string.Format("{0},{1}", prefix, RECEIVER_MIXED_OUTPUT_MUTE);
							break;
						case 6:
							// Level is written with its sign, e.g. "M,-20".
							macrostring = string.Format("{0},{1}", prefix, RECEIVER_MIXED_OUTPUT_LEVEL);
							break;
						case 7:
							macrostring = string.Format("{0},{1}", prefix, RECEIVER_CHANNEL_MODE);
							break;
					}
					break;
			}
		}
		/// <summary>Gets the EPA command payload length.</summary>
		/// <param name="payloadLength">Length of the payload.</param>
		public virtual void GetEPAPayloadLength (ref string payloadLength)
		{
			// This is the sum of the fixed widths: 27 + 3 + 4 + 3 + 3 + 8 + 3 + 0 = 51. ID adds
			// nothing because it is not carried in the command payload. Changing any
			// MaxParameterSize changes both this length and the read offsets in
			// SetEPACommandPayload.
			var thePayloadLength = RECEIVER_NAME_MaxParameterSize + 
								RECEIVER_OLED_DISPLAY_MODE_MaxParameterSize + 
								RECEIVER_OLED_TIMER_MaxParameterSize + 
								RECEIVER_REDUNDANT_MaxParameterSize + 
								RECEIVER_MIXED_OUTPUT_MUTE_MaxParameterSize + 
								RECEIVER_MIXED_OUTPUT_LEVEL_MaxParameterSize + 
								RECEIVER_CHANNEL_MODE_MaxParameterSize + 
								ID_MaxParameterSize;

			// The length is returned as decimal text, e.g. "51".
			payloadLength = string.Format("{0}", thePayloadLength);
		}
		/// <summary>Gets the EPA command payload.</summary>
		/// <param name="payload">The payload.</param>
		public virtual void GetEPACommandPayload (ref string payload)
		{
			//	Receiver Name : STRING : 1 : 27
			payload += RECEIVER_NAME.PadRight((int)RECEIVER_NAME_MaxParameterSize, '\0');

			//	OLED Display Mode : INTEGER : 2 : 3
			payload += C1Packet.ConvertNumberToString(RECEIVER_OLED_DISPLAY_MODE, RECEIVER_OLED_DISPLAY_MODE_MaxParameterSize, RECEIVER_OLED_DISPLAY_MODE.ToString().Length);

			//	OLED Timer : INTEGER : 3 : 4
			payload += C1Packet.ConvertNumberToString(RECEIVER_OLED_TIMER, RECEIVER_OLED_TIMER_MaxParameterSize, RECEIVER_OLED_TIMER.ToString().Length);

			//	Redundant : INTEGER : 4 : 3
			payload += C1Packet.ConvertNumberToString(RECEIVER_REDUNDANT, RECEIVER_REDUNDANT_MaxParameterSize, RECEIVER_REDUNDANT.ToString().Length);

			//	Mix Mute : INTEGER : 5 : 3
			payload += C1Packet.ConvertNumberToString(RECEIVER_MIXED_OUTPUT_MUTE, RECEIVER_MIXED_OUTPUT_MUTE_MaxParameterSize, RECEIVER_MIXED_OUTPUT_MUTE.ToString().Length);

			//	Mix Level : INTEGER : 6 : 8
			payload += C1Packet.ConvertNumberToString(RECEIVER_MIXED_OUTPUT_LEVEL, RECEIVER_MIXED_OUTPUT_LEVEL_MaxParameterSize, RECEIVER_MIXED_OUTPUT_LEVEL.ToString().Length);

			//	Channel Mode : INTEGER : 7 : 3
			payload += C1Packet.ConvertNumberToString(RECEIVER_CHANNEL_MODE, RECEIVER_CHANNEL_MODE_MaxParameterSize, RECEIVER_CHANNEL_MODE.ToString().Length);
		}
		/// <summary>Sets the EPA command payload.</summary>
		/// <param name="payload">The payload.</param>
		public virtual void SetEPACommandPayload (string payload)
		{
			// The payload is read as fixed-width fields in this order: name (27), display mode
			// (3), timer (4), redundant (3), mute (3), level (8) and channel mode (3), which is 51
			// characters in all. This order has to match GetEPACommandPayload.
			int startIdx = 0;
		
			//	Receiver Name : STRING : 1 : 27
			RECEIVER_NAME = payload.Substring(startIdx, (int)RECEIVER_NAME_MaxParameterSize).Trim('\0');
			startIdx += (int)RECEIVER_NAME_MaxParameterSize;

			//	OLED Display Mode : INTEGER : 2 : 3
			RECEIVER_OLED_DISPLAY_MODE = System.Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref startIdx, RECEIVER_OLED_DISPLAY_MODE_MaxParameterSize));

			//	OLED Timer : INTEGER : 3 : 4
			RECEIVER_OLED_TIMER = System.Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref startIdx, RECEIVER_OLED_TIMER_MaxParameterSize));

			//	Redundant : INTEGER : 4 : 3
			RECEIVER_REDUNDANT = System.Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref startIdx, RECEIVER_REDUNDANT_MaxParameterSize));

			//	Mix Mute : INTEGER : 5 : 3
			RECEIVER_MIXED_OUTPUT_MUTE = System.Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref startIdx, RECEIVER_MIXED_OUTPUT_MUTE_MaxParameterSize));

			//	Mix Level : INTEGER : 6 : 8
			RECEIVER_MIXED_OUTPUT_LEVEL = System.Convert.ToInt16(C1Packet.ConvertStringToNumber(payload, ref startIdx, RECEIVER_MIXED_OUTPUT_LEVEL_MaxParameterSize));

			//	Channel Mode : INTEGER : 7 : 3
			RECEIVER_CHANNEL_MODE = System.Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref startIdx, RECEIVER_CHANNEL_MODE_MaxParameterSize));
		}
		#endregion
		#region Protected Members

		/// <summary>Checks if receiver_name is a valid value.</summary>
		/// <param name="receiver_name">Value to check.</param>
		/// <returns><b>true</b> if valid; otherwise, <b>false</b>.</returns>
		protected bool IsValidRECEIVER_NAME(string receiver_name)
		{
			bool isValid = true;
			if ((receiver_name == null) || (receiver_name.Length < 0) || (receiver_name.Length > 27))
			{
				isValid = false;
			}

			return isValid;
		}

		/// <summary>Checks if receiver_oled_display_mode is a valid value.</summary>
		/// <param name="receiver_oled_display_mode">Value to check.</param>
		/// <returns><b>true</b> if valid; otherwise, <b>false</b>.</returns>
		protected bool IsValidRECEIVER_OLED_DISPLAY_MODE(byte receiver_oled_display_mode)
		{
			bool isValid = true;
			if ((receiver_oled_display_mode < 1) || (receiver_oled_display_mode > 3))
			{
				isValid = false;
			}
			else if ((((receiver_oled_display_mode - 1) % 1) != 0) && (receiver_oled_display_mode != (byte)3))
			{
				isValid = false;
			}

			return isValid;
		}

		/// <summary>Checks if receiver_oled_timer is a valid value.</summary>
		/// <param name="receiver_oled_timer">Value to check.</param>
		/// <returns><b>true</b> if valid; otherwise, <b>false</b>.</returns>
		protected bool IsValidRECEIVER_OLED_TIMER(byte receiver_oled_timer)
		{
			bool isValid = true;
			if ((receiver_oled_timer < 1) || (receiver_oled_timer > 60))
			{
				isValid = false;
			}
			else if ((((receiver_oled_timer - 1) % 1) != 0) && (receiver_oled_timer != (byte)60))
			{
				isValid = false;
			}

			return isValid;
		}

		/// <summary>Checks if receiver_redundant is a valid value.</summary>
		/// <param name="receiver_redundant">Value to check.</param>
		/// <returns><b>true</b> if valid; otherwise, <b>false</b>.</returns>
		protected bool IsValidRECEIVER_REDUNDANT(byte receiver_redundant)
		{
			bool isValid = true;
			if ((receiver_redundant < 0) || (receiver_redundant > 2))
			{
				isValid = false;
			}
			else if (((receiver_redundant % 1) != 0) && (receiver_redundant != (byte)2))
			{
				isValid = false;
			}

			return isValid;
		}

		/// <summary>Checks if receiver_mixed_output_mute is a valid value.</summary>
		/// <param name="receiver_mixed_output_mute">Value to check.</param>
		/// <returns><b>true</b> if valid; otherwise, <b>false</b>.</returns>
		protected bool IsValidRECEIVER_MIXED_OUTPUT_MUTE(byte receiver_mixed_output_mute)
		{
			bool isValid = true;
			if ((receiver_mixed_output_mute < 0) || (receiver_mixed_output_mute > 2))
			{
				isValid = false;
			}
			else if (((receiver_mixed_output_mute % 1) != 0) && (receiver_mixed_output_mute != (byte)2))
			{
				isValid = false;
			}

			return isValid;
		}

		/// <summary>Checks if receiver_mixed_output_level is a valid value.</summary>
		/// <param name="receiver_mixed_output_level">Value to check.</param>
		/// <returns><b>true</b> if valid; otherwise, <b>false</b>.</returns>
		protected bool IsValidRECEIVER_MIXED_OUTPUT_LEVEL(short receiver_mixed_output_level)
		{
			bool isValid = true;
			if ((receiver_mixed_output_level < -100) || (receiver_mixed_output_level > 0))
			{
				isValid = false;
			}
			else if ((((receiver_mixed_output_level - -100) % 1) != 0) && (receiver_mixed_output_level != (short)0))
			{
				isValid = false;
			}

			return isValid;
		}

		/// <summary>Checks if receiver_channel_mode is a valid value.</summary>
		/// <param name="receiver_channel_mode">Value to check.</param>
		/// <returns><b>true</b> if valid; otherwise, <b>false</b>.</returns>
		protected bool IsValidRECEIVER_CHANNEL_MODE(byte receiver_channel_mode)
		{
			bool isValid = true;
			if ((receiver_channel_mode < 0) || (receiver_channel_mode > 2))
			{
				isValid = false;
			}
			else if (((receiver_channel_mode % 1) != 0) && (receiver_channel_mode != (byte)2))
			{
				isValid = false;
			}

			return isValid;
		}

		/// <summary>Checks if id is a valid value.</summary>
		/// <param name="id">Value to check.</param>
		/// <returns><b>true</b> if valid; otherwise, <b>false</b>.</returns>
		protected bool IsValidID(uint id)
		{
			bool isValid = true;
			if ((id < 0) || (id > 4294967040))
			{
				isValid = false;
			}
			else if (((id % 1) != 0) && (id != (uint)4294967040))
			{
				isValid = false;
			}

			return isValid;
		}

		/// <summary>Checks if rmrlabel is a valid value.</summary>
		/// <param name="rmrlabel">Value to check.</param>
		/// <returns><b>true</b> if valid; otherwise, <b>false</b>.</returns>
		protected bool IsValidRmrLabel(string rmrlabel)
		{
			bool isValid = true;
			if ((rmrlabel == null) || (rmrlabel.Length < 0) || (rmrlabel.Length > 255))
			{
				isValid = false;
			}

			return isValid;
		}

		#endregion
		#endregion

		#region Events
		/// <summary>Occurs when a property value changes.</summary>
		public virtual event PropertyChangedEventHandler PropertyChanged;

		/// <summary>Called when [property changed].</summary>
		/// <param name="name">The name.</param>
		protected virtual void OnPropertyChanged(string name)
		{
			// Copying the handler first means that a subscriber removed on another thread, between
			// the null check and the call, cannot cause a NullReferenceException.
			var propertyChanged = PropertyChanged;
			if ((propertyChanged != null) && _SendNotification)
			{
				propertyChanged(this, new PropertyChangedEventArgs(name));
			}
		}
		#endregion
	}
}
