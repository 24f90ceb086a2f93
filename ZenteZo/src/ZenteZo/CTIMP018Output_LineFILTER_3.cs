/*
 * Holds the nine settings of one filter entry in a private packed struct: a type code, an enable
 * code, five short text fields, a numeric ID and a label. Each setting has a property whose setter
 * clamps numeric input, checks the value with a matching IsValid method and raises PropertyChanged
 * only when the value is stored. The constructors set every string to empty text before
 * SetDefaultValues runs. Values leave the object as comma-separated config lines, single macro
 * strings or a fixed-width payload built with C1Packet. SetEPACommandPayload reads that payload
 * back in the same field order and widths.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;

using System.ComponentModel;

// ***********************************************************************
// CodeGenerator Version:		2.0.0.0
// WARNING: Changes made to this file will be lost if recompiled.
// ***********************************************************************

namespace ZenteZo
{
	/// <summary>
	/// Every accepted set raises PropertyChanged with the property name, so SetValues and
	/// SetDefaultValues notify subscribers once per field; during construction no handler is
	/// attached yet, so nothing is sent.
	/// </summary>
	public class CTIMP018Output_LineFILTER_3 : INotifyPropertyChanged
	{
		// Member variables
		[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 1,
			CharSet = System.Runtime.InteropServices.CharSet.Auto)]
		private struct STIMP018Output_LineFILTER_3
		{
			// Internal Members
			public Byte TIMP018Output_LineFILTER_3_FILTER_3_TYPE;
			/// <summary>
			/// These five settings are stored as text, not numbers, with length limits of 10, 7, 7,
			/// 3 and 7 characters, the same as their MaxParameterSize values used as payload
			/// widths.
			/// </summary>
			public String TIMP018Output_LineFILTER_3_FILTER_3_FCY;
			public String TIMP018Output_LineFILTER_3_FILTER_3_GAIN;
			public String TIMP018Output_LineFILTER_3_FILTER_3_SLOPE;
			public String TIMP018Output_LineFILTER_3_FILTER_3_SFT;
			public String TIMP018Output_LineFILTER_3_FILTER_3_BW;
			/// <summary>
			/// Kept in the range 0 to 2 by its setter.
			/// </summary>
			public Byte TIMP018Output_LineFILTER_3_FILTER_3_ENABLE;
			/// <summary>
			/// ID is not part of the command payload; it appears only in the config and group
			/// strings and in the hash code.
			/// </summary>
			public UInt32 ID;
			/// <summary>
			/// Limited to 255 characters and not written into any of the EPA strings built in this
			/// class.
			/// </summary>
			public String RmrLabel;
		}

		/// <summary>
		/// The single struct instance holds all state; Equals reads the other object's struct
		/// directly rather than going through its properties.
		/// </summary>
		private STIMP018Output_LineFILTER_3 _TIMP018Output_LineFILTER_3;

		// Unknown XML Nodes
		protected List<XElement> _UnknownNodes = new List<XElement>();

		// Unknown XML Attributes
		protected List<XAttribute> _UnknownAttributes = new List<XAttribute>();

		// Disable notifications when setting values to default
		private bool _SendNotification = true;

		// Constructors.
		public CTIMP018Output_LineFILTER_3()
		{
			// Strings start as empty text here, before the virtual SetDefaultValues runs, so these
			// fields are non-null even if an override of SetDefaultValues leaves some of them
			// unset.
			_TIMP018Output_LineFILTER_3.TIMP018Output_LineFILTER_3_FILTER_3_FCY = string.Empty;
			_TIMP018Output_LineFILTER_3.TIMP018Output_LineFILTER_3_FILTER_3_GAIN = string.Empty;
			_TIMP018Output_LineFILTER_3.TIMP018Output_LineFILTER_3_FILTER_3_SLOPE = string.Empty;
			_TIMP018Output_LineFILTER_3.TIMP018Output_LineFILTER_3_FILTER_3_SFT = string.Empty;
			_TIMP018Output_LineFILTER_3.TIMP018Output_LineFILTER_3_FILTER_3_BW = string.Empty;
			_TIMP018Output_LineFILTER_3.RmrLabel = string.Empty;
			// SetDefaultValues is virtual, so an override in a derived class runs here, before
			// that derived class's constructor body.
			SetDefaultValues();
		}

		/// <summary>
		/// Starts from defaults, then copies every field through the setters, so copied values are
		/// clamped and checked again; passing null makes SetValues throw a NullReferenceException.
		/// </summary>
		public CTIMP018Output_LineFILTER_3(CTIMP018Output_LineFILTER_3 timp018output_linefilter_3)
			: this()
		{
			SetValues(timp018output_linefilter_3);
		}

		~CTIMP018Output_LineFILTER_3()
		{
		}

		public byte TIMP018Output_LineFILTER_3_FILTER_3_TYPE
		{
			get { return _TIMP018Output_LineFILTER_3.TIMP018Output_LineFILTER_3_FILTER_3_TYPE; }

			set
			{
				byte t = value;

				// Values above 11 are clamped rather than rejected; for example setting 15 stores
				// 11, while 0 through 11 are stored unchanged.
				if (t > 11)
				{
					t = 11;
				}
				if (t < 0)
				{
					t = 0;
				}
				if (IsValidTIMP018Output_LineFILTER_3_FILTER_3_TYPE(t))
				{
					_TIMP018Output_LineFILTER_3.TIMP018Output_LineFILTER_3_FILTER_3_TYPE = t;

					// Fires on every accepted set, even when the new value equals the old one.
					OnPropertyChanged("TIMP018Output_LineFILTER_3_FILTER_3_TYPE");
				}
			}
		}

		public string TIMP018Output_LineFILTER_3_FILTER_3_FCY
		{
			get { return _TIMP018Output_LineFILTER_3.TIMP018Output_LineFILTER_3_FILTER_3_FCY; }

			set
			{
				string t = value;
				// String setters neither clamp nor trim: a null or overlong value is ignored, the
				// old value stays and no event is raised; for example an 11-character value leaves
				// FCY unchanged.
				if (IsValidTIMP018Output_LineFILTER_3_FILTER_3_FCY(t))
				{
					_TIMP018Output_LineFILTER_3.TIMP018Output_LineFILTER_3_FILTER_3_FCY = t;

					OnPropertyChanged("TIMP018Output_LineFILTER_3_FILTER_3_FCY");
				}
			}
		}

		public string TIMP018Output_LineFILTER_3_FILTER_3_GAIN
		{
			get { return _TIMP018Output_LineFILTER_3.TIMP018Output_LineFILTER_3_FILTER_3_GAIN; }

			set
			{
				string t = value;
				// GAIN accepts up to 7 characters; empty text is allowed.
				if (IsValidTIMP018Output_LineFILTER_3_FILTER_3_GAIN(t))
				{
					_TIMP018Output_LineFILTER_3.TIMP018Output_LineFILTER_3_FILTER_3_GAIN = t;

					OnPropertyChanged("TIMP018Output_LineFILTER_3_FILTER_3_GAIN");
				}
			}
		}

		public string TIMP018Output_LineFILTER_3_FILTER_3_SLOPE
		{
			get { return _TIMP018Output_LineFILTER_3.TIMP018Output_LineFILTER_3_FILTER_3_SLOPE; }

			set
			{
				string t = value;
				// SLOPE accepts up to 7 characters.
				if (IsValidTIMP018Output_LineFILTER_3_FILTER_3_SLOPE(t))
				{
					_TIMP018Output_LineFILTER_3.TIMP018Output_LineFILTER_3_FILTER_3_SLOPE = t;

					OnPropertyChanged("TIMP018Output_LineFILTER_3_FILTER_3_SLOPE");
				}
			}
		}

		public string TIMP018Output_LineFILTER_3_FILTER_3_SFT
		{
			get { return _TIMP018Output_LineFILTER_3.TIMP018Output_LineFILTER_3_FILTER_3_SFT; }

			set
			{
				string t = value;
				// SFT accepts only up to 3 characters, the shortest of the text fields.
				if (IsValidTIMP018Output_LineFILTER_3_FILTER_3_SFT(t))
				{
					_TIMP018Output_LineFILTER_3.TIMP018Output_LineFILTER_3_FILTER_3_SFT = t;

					OnPropertyChanged("TIMP018Output_LineFILTER_3_FILTER_3_SFT");
				}
			}
		}

		public string TIMP018Output_LineFILTER_3_FILTER_3_BW
		{
			get { return _TIMP018Output_LineFILTER_3.TIMP018Output_LineFILTER_3_FILTER_3_BW; }

			set
			{
				string t = value;
				// BW accepts up to 7 characters.
				if (IsValidTIMP018Output_LineFILTER_3_FILTER_3_BW(t))
				{
					_TIMP018Output_LineFILTER_3.TIMP018Output_LineFILTER_3_FILTER_3_BW = t;

					OnPropertyChanged("TIMP018Output_LineFILTER_3_FILTER_3_BW");
				}
			}
		}

		public byte TIMP018Output_LineFILTER_3_FILTER_3_ENABLE
		{
			get { return _TIMP018Output_LineFILTER_3.TIMP018Output_LineFILTER_3_FILTER_3_ENABLE; }

			set
			{
				byte t = value;

				// Example: setting 5 stores 2; 0, 1 and 2 are stored as given.
				if (t > 2)
				{
					t = 2;
				}
				if (t < 0)
				{
					t = 0;
				}
				if (IsValidTIMP018Output_LineFILTER_3_FILTER_3_ENABLE(t))
				{
					_TIMP018Output_LineFILTER_3.TIMP018Output_LineFILTER_3_FILTER_3_ENABLE = t;

					OnPropertyChanged("TIMP018Output_LineFILTER_3_FILTER_3_ENABLE");
				}
			}
		}

		public UInt32 ID
		{
			get { return _TIMP018Output_LineFILTER_3.ID; }

			set
			{
				// Enforce implied minimums and maximums.
				UInt32 l_id = value;

				// Anything above 4294967040 is clamped to it; for example UInt32.MaxValue stores
				// 4294967040.
				if (l_id > 4294967040)
				{
					l_id = 4294967040;
				}
				if (l_id < 0)
				{
					l_id = 0;
				}
				if (IsValidID(l_id))
				{
					_TIMP018Output_LineFILTER_3.ID = l_id;

					OnPropertyChanged("ID");
				}
			}
		}

		public string RmrLabel
		{
			get { return _TIMP018Output_LineFILTER_3.RmrLabel; }

			set
			{
				string r = value;
				// A null label or one longer than 255 characters is ignored and the previous label
				// is kept.
				if (IsValidRmrLabel(r))
				{
					_TIMP018Output_LineFILTER_3.RmrLabel = r;

					OnPropertyChanged("RmrLabel");
				}
			}
		}

		/// <summary>
		/// ParameterNumber values 1 to 7 match the parameter indexes written in the config lines
		/// and the case labels in GetEPAMacroString. MaxParameterSize gives each field's width in
		/// the command payload. The PropertyID values are only returned here and are not used
		/// elsewhere in this class.
		/// </summary>
		public static uint TIMP018Output_LineFILTER_3_FILTER_3_TYPE_ParameterNumber { get { return 1; } }
		public static uint TIMP018Output_LineFILTER_3_FILTER_3_TYPE_MaxParameterSize { get { return 3; } }
		public static uint TIMP018Output_LineFILTER_3_FILTER_3_TYPE_PropertyID { get { return 505; } }
		public static uint TIMP018Output_LineFILTER_3_FILTER_3_FCY_ParameterNumber { get { return 2; } }
		public static uint TIMP018Output_LineFILTER_3_FILTER_3_FCY_MaxParameterSize { get { return 10; } }
		public static uint TIMP018Output_LineFILTER_3_FILTER_3_FCY_PropertyID { get { return 506; } }
		public static uint TIMP018Output_LineFILTER_3_FILTER_3_GAIN_ParameterNumber { get { return 3; } }
		public static uint TIMP018Output_LineFILTER_3_FILTER_3_GAIN_MaxParameterSize { get { return 7; } }
		public static uint TIMP018Output_LineFILTER_3_FILTER_3_GAIN_PropertyID { get { return 507; } }
		public static uint TIMP018Output_LineFILTER_3_FILTER_3_SLOPE_ParameterNumber { get { return 4; } }
		public static uint TIMP018Output_LineFILTER_3_FILTER_3_SLOPE_MaxParameterSize { get { return 7; } }
		public static uint TIMP018Output_LineFILTER_3_FILTER_3_SLOPE_PropertyID { get { return 508; } }
		public static uint TIMP018Output_LineFILTER_3_FILTER_3_SFT_ParameterNumber { get { return 5; } }
		public static uint TIMP018Output_LineFILTER_3_FILTER_3_SFT_MaxParameterSize { get { return 3; } }
		public static uint TIMP018Output_LineFILTER_3_FILTER_3_SFT_PropertyID { get { return 509; } }
		public static uint TIMP018Output_LineFILTER_3_FILTER_3_BW_ParameterNumber { get { return 6; } }
		public static uint TIMP018Output_LineFILTER_3_FILTER_3_BW_MaxParameterSize { get { return 7; } }
		public static uint TIMP018Output_LineFILTER_3_FILTER_3_BW_PropertyID { get { return 510; } }
		public static uint TIMP018Output_LineFILTER_3_FILTER_3_ENABLE_ParameterNumber { get { return 7; } }
		public static uint TIMP018Output_LineFILTER_3_FILTER_3_ENABLE_MaxParameterSize { get { return 6; } }
		public static uint TIMP018Output_LineFILTER_3_FILTER_3_ENABLE_PropertyID { get { return 511; } }
		/// <summary>
		/// ID and RmrLabel have parameter number 0 and size 0; ID's size is still added in
		/// GetEPAPayloadLength but contributes nothing.
		/// </summary>
		public static uint ID_ParameterNumber { get { return 0; } }
		public static uint ID_MaxParameterSize { get { return 0; } }
		public static uint ID_PropertyID { get { return 3413; } }
		public static uint RmrLabel_ParameterNumber { get { return 0; } }
		public static uint RmrLabel_MaxParameterSize { get { return 0; } }
		public static uint RmrLabel_PropertyID { get { return 65538; } }

		/// <summary>
		/// Goes through the setters, so each default is checked and, when a handler is attached,
		/// raises one event per field.
		/// </summary>
		public virtual void SetDefaultValues()
		{
			TIMP018Output_LineFILTER_3_FILTER_3_TYPE = 0;
			TIMP018Output_LineFILTER_3_FILTER_3_FCY = "";
			TIMP018Output_LineFILTER_3_FILTER_3_GAIN = "";
			TIMP018Output_LineFILTER_3_FILTER_3_SLOPE = "";
			TIMP018Output_LineFILTER_3_FILTER_3_SFT = "";
			TIMP018Output_LineFILTER_3_FILTER_3_BW = "";
			TIMP018Output_LineFILTER_3_FILTER_3_ENABLE = 0;
			ID = 0;
			RmrLabel = "";
		}

		/// <summary>
		/// Reads the source through its public properties and writes through this object's setters
		/// in declaration order, so each field is clamped, validated and announced separately.
		/// </summary>
		public void SetValues(CTIMP018Output_LineFILTER_3 timp018output_linefilter_3)
		{
			TIMP018Output_LineFILTER_3_FILTER_3_TYPE = timp018output_linefilter_3.TIMP018Output_LineFILTER_3_FILTER_3_TYPE;
			TIMP018Output_LineFILTER_3_FILTER_3_FCY = timp018output_linefilter_3.TIMP018Output_LineFILTER_3_FILTER_3_FCY;
			TIMP018Output_LineFILTER_3_FILTER_3_GAIN = timp018output_linefilter_3.TIMP018Output_LineFILTER_3_FILTER_3_GAIN;
			TIMP018Output_LineFILTER_3_FILTER_3_SLOPE = timp018output_linefilter_3.TIMP018Output_LineFILTER_3_FILTER_3_SLOPE;
			TIMP018Output_LineFILTER_3_FILTER_3_SFT = timp018output_linefilter_3.TIMP018Output_LineFILTER_3_FILTER_3_SFT;
			TIMP018Output_LineFILTER_3_FILTER_3_BW = timp018output_linefilter_3.TIMP018Output_LineFILTER_3_FILTER_3_BW;
			TIMP018Output_LineFILTER_3_FILTER_3_ENABLE = timp018output_linefilter_3.TIMP018Output_LineFILTER_3_FILTER_3_ENABLE;
			ID = timp018output_linefilter_3.ID;
			RmrLabel = timp018output_linefilter_3.RmrLabel;
		}

		public override bool Equals(Object other)
		{
			// The `is` test also accepts derived instances, so a derived object can compare equal
			// to a base one when all nine fields match.
			if ((other == null) || !(other is CTIMP018Output_LineFILTER_3))
				return false;
			CTIMP018Output_LineFILTER_3 temp = other as CTIMP018Output_LineFILTER_3;

			// String fields are compared with ==, which compares content, so two separate strings
			// with the same text count as equal.
			return ((_TIMP018Output_LineFILTER_3.TIMP018Output_LineFILTER_3_FILTER_3_TYPE == temp._TIMP018Output_LineFILTER_3.TIMP018Output_LineFILTER_3_FILTER_3_TYPE) &&
			   (_TIMP018Output_LineFILTER_3.TIMP018Output_LineFILTER_3_FILTER_3_FCY == temp._TIMP018Output_LineFILTER_3.TIMP018Output_LineFILTER_3_FILTER_3_FCY) &&
			   (_TIMP018Output_LineFILTER_3.TIMP018Output_LineFILTER_3_FILTER_3_GAIN == temp._TIMP018Output_LineFILTER_3.TIMP018Output_LineFILTER_3_FILTER_3_GAIN) &&
			   (_TIMP018Output_LineFILTER_3.TIMP018Output_LineFILTER_3_FILTER_3_SLOPE == temp._TIMP018Output_LineFILTER_3.TIMP018Output_LineFILTER_3_FILTER_3_SLOPE) &&
			   (_TIMP018Output_LineFILTER_3.TIMP018Output_LineFILTER_3_FILTER_3_SFT == temp._TIMP018Output_LineFILTER_3.TIMP018Output_LineFILTER_3_FILTER_3_SFT) &&
			   (_TIMP018Output_LineFILTER_3.TIMP018Output_LineFILTER_3_FILTER_3_BW == temp._TIMP018Output_LineFILTER_3.TIMP018Output_LineFILTER_3_FILTER_3_BW) &&
			   (_TIMP018Output_LineFILTER_3.TIMP018Output_LineFILTER_3_FILTER_3_ENABLE == temp._TIMP018Output_LineFILTER_3.TIMP018Output_LineFILTER_3_FILTER_3_ENABLE) &&
			   (_TIMP018Output_LineFILTER_3.ID == temp._TIMP018Output_LineFILTER_3.ID) &&
			   (_TIMP018Output_LineFILTER_3.RmrLabel == temp._TIMP018Output_LineFILTER_3.RmrLabel));
		}

		public override int GetHashCode()
		{
			// Objects that are equal always share an ID, so they share a hash; objects that differ
			// only in other fields also share one.
			return ID.GetHashCode();
		}

		public virtual bool IsValid()
		{
			// Runs every per-field check against the stored values and stops at the first failure.
			bool isValid = IsValidTIMP018Output_LineFILTER_3_FILTER_3_TYPE(_TIMP018Output_LineFILTER_3.TIMP018Output_LineFILTER_3_FILTER_3_TYPE) &&
							IsValidTIMP018Output_LineFILTER_3_FILTER_3_FCY(_TIMP018Output_LineFILTER_3.TIMP018Output_LineFILTER_3_FILTER_3_FCY) &&
							IsValidTIMP018Output_LineFILTER_3_FILTER_3_GAIN(_TIMP018Output_LineFILTER_3.TIMP018Output_LineFILTER_3_FILTER_3_GAIN) &&
							IsValidTIMP018Output_LineFILTER_3_FILTER_3_SLOPE(_TIMP018Output_LineFILTER_3.TIMP018Output_LineFILTER_3_FILTER_3_SLOPE) &&
							IsValidTIMP018Output_LineFILTER_3_FILTER_3_SFT(_TIMP018Output_LineFILTER_3.TIMP018Output_LineFILTER_3_FILTER_3_SFT) &&
							IsValidTIMP018Output_LineFILTER_3_FILTER_3_BW(_TIMP018Output_LineFILTER_3.TIMP018Output_LineFILTER_3_FILTER_3_BW) &&
							IsValidTIMP018Output_LineFILTER_3_FILTER_3_ENABLE(_TIMP018Output_LineFILTER_3.TIMP018Output_LineFILTER_3_FILTER_3_ENABLE) &&
							IsValidID(_TIMP018Output_LineFILTER_3.ID) &&
							IsValidRmrLabel(_TIMP018Output_LineFILTER_3.RmrLabel);

			return isValid;
		}

		#region Conversion Routines

		public virtual void GetEPAConfigString(ref string configString)
		{
			// Builds the prefix "4,<ID>,". For example, with ID 12 and TYPE 3, the first line the
			// overload appends is "4,12,4,1,3" followed by CRLF.
			string configBeginning = string.Format("{0},{1},", (UInt16)4, ID);
			GetEPAConfigString(configBeginning, ref configString);
		}

		public virtual void GetEPAConfigString(string configBeginning, ref string configString)
		{
			// Appends seven CRLF-terminated lines, one per filter field, in parameter order 1 to
			// 7. Earlier content of configString is kept, and ID and RmrLabel get no line of their
			// own.
			configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, (UInt16)4, (UInt16)1, TIMP018Output_LineFILTER_3_FILTER_3_TYPE);
			configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, (UInt16)4, (UInt16)2, TIMP018Output_LineFILTER_3_FILTER_3_FCY);
			configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, (UInt16)4, (UInt16)3, TIMP018Output_LineFILTER_3_FILTER_3_GAIN);
			configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, (UInt16)4, (UInt16)4, TIMP018Output_LineFILTER_3_FILTER_3_SLOPE);
			configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, (UInt16)4, (UInt16)5, TIMP018Output_LineFILTER_3_FILTER_3_SFT);
			configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, (UInt16)4, (UInt16)6, TIMP018Output_LineFILTER_3_FILTER_3_BW);
			configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, (UInt16)4, (UInt16)7, TIMP018Output_LineFILTER_3_FILTER_3_ENABLE);
		}

		public virtual void GetEPAGroupConfigString(ref string configString)
		{
			// Replaces rather than appends; with ID 12 the result is "4,12".
			configString = string.Format("{0},{1}", (UInt16)4, ID);
		}

		public virtual void GetEPAMacroString(string prefix, UInt32 subBlockNumber, UInt32 parameterNumber, ref string macrostring)
		{
			// Cleared first, so a sub-block other than 4 or a parameter outside 1 to 7 returns an
			// empty string.
			macrostring = string.Empty;
			string payload = string.Format("{0},{1},{2},", prefix, subBlockNumber, parameterNumber);

			switch (subBlockNumber)
			{
				case 4:
					switch (parameterNumber)
					{
						case 1:
							// Output is the prefix and the single field value; for example prefix
							// "M" with TYPE 3 gives "M,3".
							macrostring = string.Format("{0},{1}", prefix, TIMP018Output_LineFILTER_3_FILTER_3_TYPE);
							break;
						case 2:
							macrostring = string.Format("{0},{1}", prefix, TIMP018Output_LineFILTER_3_FILTER_3_FCY);
							break;
						case 3:
							macrostring = string.Format("{0},{1}", prefix, TIMP018Output_LineFILTER_3_FILTER_3_GAIN);
							break;
						case 4:
							macrostring = string.Format("{0},{1}", prefix, TIMP018Output_LineFILTER_3_FILTER_3_SLOPE);
							break;
						case 5:
							macrostring = string.Format("{0},{1}", prefix, TIMP018Output_LineFILTER_3_FILTER_3_SFT);
							break;
						case 6:
							macrostring = string.Format("{0},{1}", prefix, TIMP018Output_LineFILTER_3_FILTER_3_BW);
							break;
						case 7:
							macrostring = string.Format("{0},{1}", prefix, TIMP018Output_LineFILTER_3_FILTER_3_ENABLE);
							break;
					}
					break;
			}
		}

		public virtual void GetEPAPayloadLength(ref string payloadLength)
		{
			// Sums the field widths: 3 + 10 + 7 + 7 + 3 + 7 + 6 + 0 gives 43, returned as the text
			// "43".
			UInt32 length = TIMP018Output_LineFILTER_3_FILTER_3_TYPE_MaxParameterSize +
				TIMP018Output_LineFILTER_3_FILTER_3_FCY_MaxParameterSize +
				TIMP018Output_LineFILTER_3_FILTER_3_GAIN_MaxParameterSize +
				TIMP018Output_LineFILTER_3_FILTER_3_SLOPE_MaxParameterSize +
				TIMP018Output_LineFILTER_3_FILTER_3_SFT_MaxParameterSize +
				TIMP018Output_LineFILTER_3_FILTER_3_BW_MaxParameterSize +
				TIMP018Output_LineFILTER_3_FILTER_3_ENABLE_MaxParameterSize +
				ID_MaxParameterSize;

			payloadLength = string.Format("{0}", length);
		}

		public virtual void GetEPACommandPayload(ref string payload)
		{
			// Numeric fields go through C1Packet with their width and current digit count. String
			// fields are padded with '\0' to the full width at which SetEPACommandPayload reads
			// each string.
			payload += C1Packet.ConvertNumberToString(TIMP018Output_LineFILTER_3_FILTER_3_TYPE, TIMP018Output_LineFILTER_3_FILTER_3_TYPE_MaxParameterSize, TIMP018Output_LineFILTER_3_FILTER_3_TYPE.ToString().Length);
			// Each string setter caps length at the same value as its MaxParameterSize, so
			// PadRight yields exactly that width; PadRight never shortens. For example, FCY "100"
			// becomes "100" followed by seven '\0' characters.
			payload += TIMP018Output_LineFILTER_3_FILTER_3_FCY.PadRight((int)TIMP018Output_LineFILTER_3_FILTER_3_FCY_MaxParameterSize, '\0');
			payload += TIMP018Output_LineFILTER_3_FILTER_3_GAIN.PadRight((int)TIMP018Output_LineFILTER_3_FILTER_3_GAIN_MaxParameterSize, '\0');
			payload += TIMP018Output_LineFILTER_3_FILTER_3_SLOPE.PadRight((int)TIMP018Output_LineFILTER_3_FILTER_3_SLOPE_MaxParameterSize, '\0');
			payload += TIMP018Output_LineFILTER_3_FILTER_3_SFT.PadRight((int)TIMP018Output_LineFILTER_3_FILTER_3_SFT_MaxParameterSize, '\0');
			payload += TIMP018Output_LineFILTER_3_FILTER_3_BW.PadRight((int)TIMP018Output_LineFILTER_3_FILTER_3_BW_MaxParameterSize, '\0');
			payload += C1Packet.ConvertNumberToString(TIMP018Output_LineFILTER_3_FILTER_3_ENABLE, TIMP018Output_LineFILTER_3_FILTER_3_ENABLE_MaxParameterSize, TIMP018Output_LineFILTER_3_FILTER_3_ENABLE.ToString().Length);
		}

		/// <summary>
		/// Reads fields in the same order and at the same widths that GetEPACommandPayload writes
		/// them. For the numeric fields, C1Packet advances offset through the ref argument. For the
		/// text fields, offset is advanced here by each width. Substring throws if the payload is
		/// shorter than the fields require.
		/// </summary>
		public virtual void SetEPACommandPayload(string payload)
		{
			int offset = 0;

			// The decoded number passes through the TYPE setter, so values above 11 are clamped; a
			// number outside the byte range makes Convert.ToByte throw instead.
			TIMP018Output_LineFILTER_3_FILTER_3_TYPE = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref offset, TIMP018Output_LineFILTER_3_FILTER_3_TYPE_MaxParameterSize));
			// Trim('\0') removes the padding from both ends; for example a 10-character slice
			// "100" followed by seven '\0' characters yields "100" and moves offset forward by 10.
			TIMP018Output_LineFILTER_3_FILTER_3_FCY = payload.Substring(offset, (int)TIMP018Output_LineFILTER_3_FILTER_3_FCY_MaxParameterSize).Trim('\0');
			offset += (int)TIMP018Output_LineFILTER_3_FILTER_3_FCY_MaxParameterSize;
			TIMP018Output_LineFILTER_3_FILTER_3_GAIN = payload.Substring(offset, (int)TIMP018Output_LineFILTER_3_FILTER_3_GAIN_MaxParameterSize).Trim('\0');
			offset += (int)TIMP018Output_LineFILTER_3_FILTER_3_GAIN_MaxParameterSize;
			TIMP018Output_LineFILTER_3_FILTER_3_SLOPE = payload.Substring(offset, (int)TIMP018Output_LineFILTER_3_FILTER_3_SLOPE_MaxParameterSize).Trim('\0');
			offset += (int)TIMP018Output_LineFILTER_3_FILTER_3_SLOPE_MaxParameterSize;
			TIMP018Output_LineFILTER_3_FILTER_3_SFT = payload.Substring(offset, (int)TIMP018Output_LineFILTER_3_FILTER_3_SFT_MaxParameterSize).Trim('\0');
			offset += (int)TIMP018Output_LineFILTER_3_FILTER_3_SFT_MaxParameterSize;
			TIMP018Output_LineFILTER_3_FILTER_3_BW = payload.Substring(offset, (int)TIMP018Output_LineFILTER_3_FILTER_3_BW_MaxParameterSize).Trim('\0');
			offset += (int)TIMP018Output_LineFILTER_3_FILTER_3_BW_MaxParameterSize;
			// Read last, starting at the offset left after BW.
			TIMP018Output_LineFILTER_3_FILTER_3_ENABLE = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref offset, TIMP018Output_LineFILTER_3_FILTER_3_ENABLE_MaxParameterSize));
		}

		#endregion

		#region Validation Routines

		/// <summary>
		/// Accepts 0 through 11.
		/// </summary>
		protected bool IsValidTIMP018Output_LineFILTER_3_FILTER_3_TYPE(byte timp018output_linefilter_3_filter_3_type)
		{
			bool isValid = true;

			// Look for value values out of range.
			if ((timp018output_linefilter_3_filter_3_type < 0) ||
				 (timp018output_linefilter_3_filter_3_type > 11))
			{
				isValid = false;
			}
			// Look for resolution violations
			else if (((timp018output_linefilter_3_filter_3_type % 1) != 0))
			{
				if (timp018output_linefilter_3_filter_3_type != 11)
					isValid = false;
			}

			return isValid;
		}

		/// <summary>
		/// Rejects null; accepts empty text and any length up to 10 characters.
		/// </summary>
		protected bool IsValidTIMP018Output_LineFILTER_3_FILTER_3_FCY(String timp018output_linefilter_3_filter_3_fcy)
		{
			bool isValid = true;

			if ((timp018output_linefilter_3_filter_3_fcy == null))
			{
				isValid = false;
			}
			// For numbers and strings.
			else if ((timp018output_linefilter_3_filter_3_fcy.Length < 0) || (timp018output_linefilter_3_filter_3_fcy.Length > 10))
			{
				isValid = false;
			}

			return isValid;
		}

		/// <summary>
		/// Rejects null; accepts lengths 0 to 7.
		/// </summary>
		protected bool IsValidTIMP018Output_LineFILTER_3_FILTER_3_GAIN(String timp018output_linefilter_3_filter_3_gain)
		{
			bool isValid = true;

			if ((timp018output_linefilter_3_filter_3_gain == null))
			{
				isValid = false;
			}
			// For numbers and strings.
			else if ((timp018output_linefilter_3_filter_3_gain.Length < 0) || (timp018output_linefilter_3_filter_3_gain.Length > 7))
			{
				isValid = false;
			}

			return isValid;
		}

		/// <summary>
		/// Rejects null; accepts lengths 0 to 7.
		/// </summary>
		protected bool IsValidTIMP018Output_LineFILTER_3_FILTER_3_SLOPE(String timp018output_linefilter_3_filter_3_slope)
		{
			bool isValid = true;

			if ((timp018output_linefilter_3_filter_3_slope == null))
			{
				isValid = false;
			}
			// For numbers and strings.
			else if ((timp018output_linefilter_3_filter_3_slope.Length < 0) || (timp018output_linefilter_3_filter_3_slope.Length > 7))
			{
				isValid = false;
			}

			return isValid;
		}

		/// <summary>
		/// Rejects null; accepts lengths 0 to 3.
		/// </summary>
		protected bool IsValidTIMP018Output_LineFILTER_3_FILTER_3_SFT(String timp018output_linefilter_3_filter_3_sft)
		{
			bool isValid = true;

			if ((timp018output_linefilter_3_filter_3_sft == null))
			{
				isValid = false;
			}
			// For numbers and strings.
			else if ((timp018output_linefilter_3_filter_3_sft.Length < 0) || (timp018output_linefilter_3_filter_3_sft.Length > 3))
			{
				isValid = false;
			}

			return isValid;
		}

		/// <summary>
		/// Rejects null; accepts lengths 0 to 7.
		/// </summary>
		protected bool IsValidTIMP018Output_LineFILTER_3_FILTER_3_BW(String timp018output_linefilter_3_filter_3_bw)
		{
			bool isValid = true;

			if ((timp018output_linefilter_3_filter_3_bw == null))
			{
				isValid = false;
			}
			// For numbers and strings.
			else if ((timp018output_linefilter_3_filter_3_bw.Length < 0) || (timp018output_linefilter_3_filter_3_bw.Length > 7))
			{
				isValid = false;
			}

			return isValid;
		}

		/// <summary>
		/// Accepts 0, 1 and 2.
		/// </summary>
		protected bool IsValidTIMP018Output_LineFILTER_3_FILTER_3_ENABLE(byte timp018output_linefilter_3_filter_3_enable)
		{
			bool isValid = true;

			// Look for value values out of range.
			if ((timp018output_linefilter_3_filter_3_enable < 0) ||
				 (timp018output_linefilter_3_filter_3_enable > 2))
			{
				isValid = false;
			}
			// Look for resolution violations
			else if ((timp018output_linefilter_3_filter_3_enable % 1) != 0)
			{
				if (timp018output_linefilter_3_filter_3_enable != 2)
					isValid = false;
			}

			return isValid;
		}

		/// <summary>
		/// Accepts 0 through 4294967040, the same ceiling the ID setter clamps to.
		/// </summary>
		protected bool IsValidID(UInt32 id)
		{
			bool isValid = true;

			// Look for value values out of range.
			if ((id < 0) || (id > 4294967040))
			{
				isValid = false;
			}
			// Look for resolution violations
			else if (((id % 1) != 0))
			{
				if (id != 4294967040)
					isValid = false;
			}

			return isValid;
		}

		/// <summary>
		/// Rejects null; accepts labels of up to 255 characters, including empty text.
		/// </summary>
		protected bool IsValidRmrLabel(String rmrlabel)
		{
			bool isValid = true;

			if ((rmrlabel == null))
			{
				isValid = false;
			}
			// For numbers and strings.
			else if ((rmrlabel.Length < 0) || (rmrlabel.Length > 255))
			{
				isValid = false;
			}

			return isValid;
		}

		#endregion

		// INotifyPropertyChanged is used to let a user of this class know that a property (variable) has changed.
		public virtual event PropertyChangedEventHandler PropertyChanged;
		/// <summary>
		/// Raises the event only when a handler is attached and _SendNotification is true; the
		/// method is virtual, so derived classes can change how notifications are delivered.
		/// </summary>
		protected virtual void OnPropertyChanged(string name)
		{
			// Make sure someone is subscribing to event
			if (PropertyChanged != null && _SendNotification)
				PropertyChanged(this, new PropertyChangedEventArgs(name));
		}
	}
}
