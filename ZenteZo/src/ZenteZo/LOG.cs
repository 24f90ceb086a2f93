using System;
using System.Globalization;
using System.Xml.Linq;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using System.ComponentModel;

namespace ZenteZo
{
	public class CLOG : INotifyPropertyChanged
	{
		[StructLayout(LayoutKind.Sequential, CharSet=CharSet.Auto, Pack=1)]
		struct SLOG
		{
			public Decimal LOG_BXNL;
			public String LOG_BXN;
			public Decimal LOG_HDLRL;
			public String LOG_HDLR;
			public Decimal LOG_LLNL;
			public String LOG_LLN;
			public Decimal LOG_DNL;
			public String LOG_DN;
			public Decimal LOG_ENL;
			public String LOG_EN;
			public Decimal LOG_MSGL;
			public String LOG_MSG;
			public UInt32 ID;
			public String RmrLabel;
		};

		private SLOG _LOG;

		protected List<XElement> _UnknownNodes = new List<XElement>();
		protected List<XAttribute> _UnknownAttributes = new List<XAttribute>();
		private Boolean _SendNotification = true;


		public Decimal LOG_BXNL
		{
			get { return _LOG.LOG_BXNL; }
			set
			{
				Decimal newValue = value;

				// Out-of-range input is clamped first, so 12000 is stored as 9999. A value inside
				// the range is still rejected unless it is a whole multiple of 0.01. A rejected
				// value leaves the old value in place and raises no notice.
				if (newValue > 9999.000M)
				{
					newValue = 9999.000M;
				}
				else if (newValue < -999.000M)
				{
					newValue = -999.000M;
				}

				if (IsValidLOG_BXNL(newValue))
				{
					_LOG.LOG_BXNL = newValue;
					OnPropertyChanged("LOG_BXNL");
				}
			}
		}
		public String LOG_BXN
		{
			get { return _LOG.LOG_BXN; }
			set
			{
				string newValue = value;

				if (IsValidLOG_BXN(newValue))
				{
					_LOG.LOG_BXN = newValue;
					OnPropertyChanged("LOG_BXN");
				}
			}
		}
		public Decimal LOG_HDLRL
		{
			get { return _LOG.LOG_HDLRL; }
			set
			{
				Decimal newValue = value;

				if (newValue > 9999.000M)
				{
					newValue = 9999.000M;
				}
				else if (newValue < -999.000M)
				{
					newValue = -999.000M;
				}

				if (IsValidLOG_HDLRL(newValue))
				{
					_LOG.LOG_HDLRL = newValue;
					OnPropertyChanged("LOG_HDLRL");
				}
			}
		}
		public String LOG_HDLR
		{
			get { return _LOG.LOG_HDLR; }
			set
			{
				string newValue = value;

				if (IsValidLOG_HDLR(newValue))
				{
					_LOG.LOG_HDLR = newValue;
					OnPropertyChanged("LOG_HDLR");
				}
			}
		}
		public Decimal LOG_LLNL
		{
			get { return _LOG.LOG_LLNL; }
			set
			{
				Decimal newValue = value;

				if (newValue > 9999.000M)
				{
					newValue = 9999.000M;
				}
				else if (newValue < -999.000M)
				{
					newValue = -999.000M;
				}

				if (IsValidLOG_LLNL(newValue))
				{
					_LOG.LOG_LLNL = newValue;
					OnPropertyChanged("LOG_LLNL");
				}
			}
		}
		public String LOG_LLN
		{
			get { return _LOG.LOG_LLN; }
			set
			{
				string newValue = value;

				if (IsValidLOG_LLN(newValue))
				{
					_LOG.LOG_LLN = newValue;
					OnPropertyChanged("LOG_LLN");
				}
			}
		}
		public Decimal LOG_DNL
		{
			get { return _LOG.LOG_DNL; }
			set
			{
				Decimal newValue = value;

				if (newValue > 9999.000M)
				{
					newValue = 9999.000M;
				}
				else if (newValue < -999.000M)
				{
					newValue = -999.000M;
				}

				if (IsValidLOG_DNL(newValue))
				{
					_LOG.LOG_DNL = newValue;
					OnPropertyChanged("LOG_DNL");
				}
			}
		}
		public String LOG_DN
		{
			get { return _LOG.LOG_DN; }
			set
			{
				string newValue = value;

				if (IsValidLOG_DN(newValue))
				{
					_LOG.LOG_DN = newValue;
					OnPropertyChanged("LOG_DN");
				}
			}
		}
		public Decimal LOG_ENL
		{
			get { return _LOG.LOG_ENL; }
			set
			{
				Decimal newValue = value;

				if (newValue > 9999.000M)
				{
					newValue = 9999.000M;
				}
				else if (newValue < -999.000M)
				{
					newValue = -999.000M;
				}

				if (IsValidLOG_ENL(newValue))
				{
					_LOG.LOG_ENL = newValue;
					OnPropertyChanged("LOG_ENL");
				}
			}
		}
		public String LOG_EN
		{
			get { return _LOG.LOG_EN; }
			set
			{
				string newValue = value;

				if (IsValidLOG_EN(newValue))
				{
					_LOG.LOG_EN = newValue;
					OnPropertyChanged("LOG_EN");
				}
			}
		}
		public Decimal LOG_MSGL
		{
			get { return _LOG.LOG_MSGL; }
			set
			{
				Decimal newValue = value;

				if (newValue > 9999.000M)
				{
					newValue = 9999.000M;
				}
				else if (newValue < -999.000M)
				{
					newValue = -999.000M;
				}

				if (IsValidLOG_MSGL(newValue))
				{
					_LOG.LOG_MSGL = newValue;
					OnPropertyChanged("LOG_MSGL");
				}
			}
		}
		public String LOG_MSG
		{
			get { return _LOG.LOG_MSG; }
			set
			{
				string newValue = value;

				if (IsValidLOG_MSG(newValue))
				{
					_LOG.LOG_MSG = newValue;
					OnPropertyChanged("LOG_MSG");
				}
			}
		}

		/// <summary>
		/// The sub-block ID.
		/// </summary>
		public UInt32 ID
		{
			get { return _LOG.ID; }
			set
			{
				UInt32 newValue = value;

				// Values above 0xFFFFFF00 are clamped to it. After the clamp every UInt32 passes
				// IsValidID, so this setter always stores the value and notifies.
				if (newValue > 0xffffff00)
				{
					newValue = (UInt32)0xffffff00;
				}
				else if (newValue < 0)
				{
					newValue = (UInt32)0;
				}

				if (IsValidID(newValue))
				{
					_LOG.ID = newValue;
					OnPropertyChanged("ID");
				}
			}

		}

		public String RmrLabel
		{
			get { return _LOG.RmrLabel; }
			set
			{
				String newValue = value;

				// RmrLabel
				if (IsValidRmrLabel(newValue))
				{
					_LOG.RmrLabel = newValue;
					OnPropertyChanged("RmrLabel");
				}
			}
		}


		/// <summary>
		/// ParameterNumber values 0 to 11 follow the field order used in the payload and the config
		/// lines. PropertyID values run from 3401 to 3413 in the same order.
		/// </summary>
		public static UInt32 LOG_BXNL_ParameterNumber
		{
			get { return (0); }
		}
		/// <summary>
		/// A size of 4 is passed to the number conversions for each length field. The text fields
		/// report 0.
		/// </summary>
		public static UInt32 LOG_BXNL_MaxParameterSize
		{
			get { return (4); }
		}
		public static UInt32 LOG_BXNL_PropertyID
		{
			get { return (3401); }
		}
		public static UInt32 LOG_BXN_ParameterNumber
		{
			get { return (1); }
		}
		public static UInt32 LOG_BXN_MaxParameterSize
		{
			get { return (0); }
		}
		public static UInt32 LOG_BXN_PropertyID
		{
			get { return (3402); }
		}
		public static UInt32 LOG_HDLRL_ParameterNumber
		{
			get { return (2); }
		}
		public static UInt32 LOG_HDLRL_MaxParameterSize
		{
			get { return (4); }
		}
		public static UInt32 LOG_HDLRL_PropertyID
		{
			get { return (3403); }
		}
		public static UInt32 LOG_HDLR_ParameterNumber
		{
			get { return (3); }
		}
		public static UInt32 LOG_HDLR_MaxParameterSize
		{
			get { return (0); }
		}
		public static UInt32 LOG_HDLR_PropertyID
		{
			get { return (3404); }
		}
		public static UInt32 LOG_LLNL_ParameterNumber
		{
			get { return (4); }
		}
		public static UInt32 LOG_LLNL_MaxParameterSize
		{
			get { return (4); }
		}
		public static UInt32 LOG_LLNL_PropertyID
		{
			get { return (3405); }
		}
		public static UInt32 LOG_LLN_ParameterNumber
		{
			get { return (5); }
		}
		public static UInt32 LOG_LLN_MaxParameterSize
		{
			get { return (0); }
		}
		public static UInt32 LOG_LLN_PropertyID
		{
			get { return (3406); }
		}
		public static UInt32 LOG_DNL_ParameterNumber
		{
			get { return (6); }
		}
		public static UInt32 LOG_DNL_MaxParameterSize
		{
			get { return (4); }
		}
		public static UInt32 LOG_DNL_PropertyID
		{
			get { return (3407); }
		}
		public static UInt32 LOG_DN_ParameterNumber
		{
			get { return (7); }
		}
		public static UInt32 LOG_DN_MaxParameterSize
		{
			get { return (0); }
		}
		public static UInt32 LOG_DN_PropertyID
		{
			get { return (3408); }
		}
		public static UInt32 LOG_ENL_ParameterNumber
		{
			get { return (8); }
		}
		public static UInt32 LOG_ENL_MaxParameterSize
		{
			get { return (4); }
		}
		public static UInt32 LOG_ENL_PropertyID
		{
			get { return (3409); }
		}
		public static UInt32 LOG_EN_ParameterNumber
		{
			get { return (9); }
		}
		public static UInt32 LOG_EN_MaxParameterSize
		{
			get { return (0); }
		}
		public static UInt32 LOG_EN_PropertyID
		{
			get { return (3410); }
		}
		public static UInt32 LOG_MSGL_ParameterNumber
		{
			get { return (10); }
		}
		public static UInt32 LOG_MSGL_MaxParameterSize
		{
			get { return (4); }
		}
		public static UInt32 LOG_MSGL_PropertyID
		{
			get { return (3411); }
		}
		public static UInt32 LOG_MSG_ParameterNumber
		{
			get { return (11); }
		}
		public static UInt32 LOG_MSG_MaxParameterSize
		{
			get { return (0); }
		}
		public static UInt32 LOG_MSG_PropertyID
		{
			get { return (3412); }
		}
		public static UInt32 ID_ParameterNumber
		{
			get { return (0); }
		}
		public static UInt32 ID_MaxParameterSize
		{
			get { return (0); }
		}
		public static UInt32 ID_PropertyID
		{
			get { return (3413); }
		}
		public static UInt32 RmrLabel_ParameterNumber
		{
			get { return (0); }
		}
		public static UInt32 RmrLabel_MaxParameterSize
		{
			get { return (0); }
		}
		public static UInt32 RmrLabel_PropertyID
		{
			get { return (65538); }
		}

		/// <summary>
		/// Constructor for LOG.
		/// </summary>
		public CLOG()
		{
			// Initialise string type to string.empty
			_LOG.LOG_BXN = String.Empty;
			// The struct starts with null strings. Setting them here keeps every string non-null
			// even if an override of SetDefaultValues skips some of them.
			_LOG.LOG_HDLR = String.Empty;
			_LOG.LOG_LLN = String.Empty;
			_LOG.LOG_DN = String.Empty;
			_LOG.LOG_EN = String.Empty;
			_LOG.LOG_MSG = String.Empty;
			_LOG.RmrLabel = String.Empty;

			// This is a virtual call from the constructor. A derived override runs before the
			// derived constructor body, so it must not depend on fields that body sets.
			SetDefaultValues();
		}

		/// <summary>
		/// Copy Constructor for LOG.
		/// </summary> 
		public CLOG(CLOG log) : this()
		{
			// this() runs first, so the defaults are in place before copying. Every value goes
			// back through its setter and is clamped and checked again. A null log throws
			// NullReferenceException.
			SetValues(log);
		}

		/// <summary>
		/// Destructor for LOG.
		/// </summary>
		~CLOG()
		{
		}

		/// <summary>
		/// Set each property to its default value.
		/// </summary>
		public virtual void SetDefaultValues()
		{
			LOG_BXNL = 0.000M;
			LOG_BXN = "";
			LOG_HDLRL = 0.000M;
			LOG_HDLR = "";
			LOG_LLNL = 0.000M;
			LOG_LLN = "";
			LOG_DNL = 0.000M;
			LOG_DN = "";
			LOG_ENL = 0.000M;
			LOG_EN = "";
			LOG_MSGL = 0.000M;
			LOG_MSG = "";
			ID = 0;
			RmrLabel = "";
		}

		/// <summary>
		/// Copy the object's values.
		/// </summary>
		/// <param name="log"> Log Data Values </param>
		public void SetValues(CLOG log)
		{
			// The copy goes through the public setters, so each assignment raises PropertyChanged
			// on this instance.
			LOG_BXNL = log.LOG_BXNL;
			LOG_BXN = log.LOG_BXN;
			LOG_HDLRL = log.LOG_HDLRL;
			LOG_HDLR = log.LOG_HDLR;
			LOG_LLNL = log.LOG_LLNL;
			LOG_LLN = log.LOG_LLN;
			LOG_DNL = log.LOG_DNL;
			LOG_DN = log.LOG_DN;
			LOG_ENL = log.LOG_ENL;
			LOG_EN = log.LOG_EN;
			LOG_MSGL = log.LOG_MSGL;
			LOG_MSG = log.LOG_MSG;
			ID = log.ID;
			RmrLabel = log.RmrLabel;
		}

		/// <summary>
		/// Compare object for equality.
		/// </summary>
		/// <param name="other"> The other object </param>
		/// <return> True if objects are equal </return>
		public override Boolean Equals(Object other)
		{
			// Fields are compared directly, with no clamping or validation. String == compares
			// content by ordinal value.
			return ((other is CLOG)
				&& (_LOG.LOG_BXNL == ((CLOG)other)._LOG.LOG_BXNL)
				&& (_LOG.LOG_BXN == ((CLOG)other)._LOG.LOG_BXN)
				&& (_LOG.LOG_HDLRL == ((CLOG)other)._LOG.LOG_HDLRL)
				&& (_LOG.LOG_HDLR == ((CLOG)other)._LOG.LOG_HDLR)
				&& (_LOG.LOG_LLNL == ((CLOG)other)._LOG.LOG_LLNL)
				&& (_LOG.LOG_LLN == ((CLOG)other)._LOG.LOG_LLN)
				&& (_LOG.LOG_DNL == ((CLOG)other)._LOG.LOG_DNL)
				&& (_LOG.LOG_DN == ((CLOG)other)._LOG.LOG_DN)
				&& (_LOG.LOG_ENL == ((CLOG)other)._LOG.LOG_ENL)
				&& (_LOG.LOG_EN == ((CLOG)other)._LOG.LOG_EN)
				&& (_LOG.LOG_MSGL == ((CLOG)other)._LOG.LOG_MSGL)
				&& (_LOG.LOG_MSG == ((CLOG)other)._LOG.LOG_MSG)
				&& (_LOG.ID == ((CLOG)other)._LOG.ID)
				&& (_LOG.RmrLabel == ((CLOG)other)._LOG.RmrLabel)
				);
		}
		/// <summary>
		/// Hash function.
		/// </summary>
		/// <return> The hash </return>
		public override int GetHashCode()
		{
			return ID.GetHashCode();
		}

		/// <summary>
		/// Is LOG valid?
		/// </summary>
		/// <return> true if LOG is valid </return>
		public virtual Boolean IsValid()
		{
			return (IsValidLOG_BXNL(_LOG.LOG_BXNL)
				&& IsValidLOG_BXN(_LOG.LOG_BXN)
				&& IsValidLOG_HDLRL(_LOG.LOG_HDLRL)
				&& IsValidLOG_HDLR(_LOG.LOG_HDLR)
				&& IsValidLOG_LLNL(_LOG.LOG_LLNL)
				&& IsValidLOG_LLN(_LOG.LOG_LLN)
				&& IsValidLOG_DNL(_LOG.LOG_DNL)
				&& IsValidLOG_DN(_LOG.LOG_DN)
				&& IsValidLOG_ENL(_LOG.LOG_ENL)
				&& IsValidLOG_EN(_LOG.LOG_EN)
				&& IsValidLOG_MSGL(_LOG.LOG_MSGL)
				&& IsValidLOG_MSG(_LOG.LOG_MSG)
				&& IsValidID(_LOG.ID)
				&& IsValidRmrLabel(_LOG.RmrLabel)
				);
		}

		/// <summary>
		/// Create string to configure protocol properties
		/// </summary>
		/// <param name="configString"> The configuration string </param>
		public virtual void GetEPAConfigString(ref String configString)
		{
			// The prefix is "0,ID,", so ID 5 gives "0,5,". ID and RmrLabel are not emitted as
			// lines of their own.
			String configBeginning = String.Format("{0},{1},", 0, ID);
			GetEPAConfigString(configBeginning, ref configString);
		}

		/// <summary>
		/// Create string to configure protocol properties
		/// </summary>
		/// <param name="configBeginning"> beginning of the configuration string </param>
		/// <param name="configString"> The configuration string </param>
		public virtual void GetEPAConfigString(String configBeginning, ref String configString)
		{
			// Each line is prefix, then 0, then the parameter number, then the value, ending in
			// CRLF. Text is appended, so the caller clears configString for a fresh string.
			// Decimals are formatted with the invariant culture.
			configString += String.Format(CultureInfo.InvariantCulture, "{0}{1},{2},{3}\r\n", configBeginning, 0, LOG_BXNL_ParameterNumber, LOG_BXNL);
			configString += String.Format("{0}{1},{2},{3}\r\n", configBeginning, 0, LOG_BXN_ParameterNumber, LOG_BXN);
			configString += String.Format(CultureInfo.InvariantCulture, "{0}{1},{2},{3}\r\n", configBeginning, 0, LOG_HDLRL_ParameterNumber, LOG_HDLRL);
			configString += String.Format("{0}{1},{2},{3}\r\n", configBeginning, 0, LOG_HDLR_ParameterNumber, LOG_HDLR);
			configString += String.Format(CultureInfo.InvariantCulture, "{0}{1},{2},{3}\r\n", configBeginning, 0, LOG_LLNL_ParameterNumber, LOG_LLNL);
			configString += String.Format("{0}{1},{2},{3}\r\n", configBeginning, 0, LOG_LLN_ParameterNumber, LOG_LLN);
			configString += String.Format(CultureInfo.InvariantCulture, "{0}{1},{2},{3}\r\n", configBeginning, 0, LOG_DNL_ParameterNumber, LOG_DNL);
			configString += String.Format("{0}{1},{2},{3}\r\n", configBeginning, 0, LOG_DN_ParameterNumber, LOG_DN);
			configString += String.Format(CultureInfo.InvariantCulture, "{0}{1},{2},{3}\r\n", configBeginning, 0, LOG_ENL_ParameterNumber, LOG_ENL);
			configString += String.Format("{0}{1},{2},{3}\r\n", configBeginning, 0, LOG_EN_ParameterNumber, LOG_EN);
			configString += String.Format(CultureInfo.InvariantCulture, "{0}{1},{2},{3}\r\n", configBeginning, 0, LOG_MSGL_ParameterNumber, LOG_MSGL);
			configString += String.Format("{0}{1},{2},{3}\r\n", configBeginning, 0, LOG_MSG_ParameterNumber, LOG_MSG);
		}

		/// <summary>
		/// Create string to configure protocol group properties
		/// </summary>
		/// <param name="configString"> The configuration string </param>
		public virtual void GetEPAGroupConfigString(ref String configString)
		{
			// This overwrites configString instead of appending, unlike GetEPAConfigString.
			configString = String.Format("{0},{1}", 0, ID);
		}

		/// <summary>
		/// Get the command string
		/// </summary>
		/// <param name="prefix"> The macro string prefix </param>
		/// <param name="macrostring"> returns the command string </param>
		public virtual void GetEPAMacroString(String prefix, UInt32 subBlockNumber, UInt32 parameterNumber, ref String macrostring)
		{
			// The result stays empty unless subBlockNumber is 0 and parameterNumber matches one of
			// the cases below.
			macrostring = String.Empty;
			String sPrefix = String.Format("{0},{1},{2},", prefix, subBlockNumber, parameterNumber);
			if (subBlockNumber == 0)
			{
				switch (parameterNumber)
				{
					// Case labels must be compile-time constants, so the LOG_Parameters members
					// used here have to stay constants.
					case 0:
						// Only the prefix and the value are written. The sub-block and parameter
						// numbers are not part of this string.
						macrostring = String.Format(CultureInfo.InvariantCulture, "{0},{1}", prefix, LOG_BXNL);
						break;
					case 1:
						macrostring = String.Format("{0},{1}", prefix, LOG_BXN);
						break;
					case 2:
						macrostring = String.Format(CultureInfo.InvariantCulture, "{0},{1}", prefix, LOG_HDLRL);
						break;
					case 3:
						macrostring = String.Format("{0},{1}", prefix, LOG_HDLR);
						break;
					case 4:
						macrostring = String.Format(CultureInfo.InvariantCulture, "{0},{1}", prefix, LOG_LLNL);
						break;
					case 5:
						macrostring = String.Format("{0},{1}", prefix, LOG_LLN);
						break;
					case 6:
						macrostring = String.Format(CultureInfo.InvariantCulture, "{0},{1}", prefix, LOG_DNL);
						break;
					case 7:
						macrostring = String.Format("{0},{1}", prefix, LOG_DN);
						break;
					case 8:
						macrostring = String.Format(CultureInfo.InvariantCulture, "{0},{1}", prefix, LOG_ENL);
						break;
					case 9:
						macrostring = String.Format("{0},{1}", prefix, LOG_EN);
						break;
					case 10:
						macrostring = String.Format(CultureInfo.InvariantCulture, "{0},{1}", prefix, LOG_MSGL);
						break;
					case 11:
						macrostring = String.Format("{0},{1}", prefix, LOG_MSG);
						break;
				}
			}
		}

		/// <summary>
		/// Get the command string
		/// </summary>
		/// <param name="payloadLength"> The Payload Length </param>
		public virtual void GetEPAPayloadLength(ref String payloadLength)
		{
			UInt32 BufferLength = 0;

			// With the sizes shown this is 4*6 + 0*7 = 24. Only the six 4-unit length fields
			// count, because every text size and ID_MaxParameterSize return 0.
			BufferLength = 4 + LOG_BXN_MaxParameterSize + 4 + LOG_HDLR_MaxParameterSize + 4 + LOG_LLN_MaxParameterSize + 4 + LOG_DN_MaxParameterSize + 4 + LOG_EN_MaxParameterSize + 4 + LOG_MSG_MaxParameterSize + ID_MaxParameterSize ;

			payloadLength = String.Format("{0}", BufferLength);
		}

		/// <summary>
		/// Create the command payload.
		/// </summary>
		/// <param name="payload"> Create and return the payload </param>
		public virtual void GetEPACommandPayload(ref String payload)
		{
			// Each text field goes right after its length, in parameter order 0 to 11.
			// SetEPACommandPayload depends on this order.
			payload += C1Packet.ConvertNumberToString(LOG_BXNL, LOG_BXNL_MaxParameterSize, LOG_BXNL.ToString().Length);
			payload += LOG_BXN;
			payload += C1Packet.ConvertNumberToString(LOG_HDLRL, LOG_HDLRL_MaxParameterSize, LOG_HDLRL.ToString().Length);
			payload += LOG_HDLR;
			payload += C1Packet.ConvertNumberToString(LOG_LLNL, LOG_LLNL_MaxParameterSize, LOG_LLNL.ToString().Length);
			payload += LOG_LLN;
			payload += C1Packet.ConvertNumberToString(LOG_DNL, LOG_DNL_MaxParameterSize, LOG_DNL.ToString().Length);
			payload += LOG_DN;
			payload += C1Packet.ConvertNumberToString(LOG_ENL, LOG_ENL_MaxParameterSize, LOG_ENL.ToString().Length);
			payload += LOG_EN;
			payload += C1Packet.ConvertNumberToString(LOG_MSGL, LOG_MSGL_MaxParameterSize, LOG_MSGL.ToString().Length);
			payload += LOG_MSG;
		}

		/// <summary>
		/// Set the parameters from the payload.
		/// </summary>
		/// <param name="payload"> The payload to read from </param>
		public virtual void SetEPACommandPayload(String payload)
		{
			int Pos = 0;

			// The fields are read back in the same order GetEPACommandPayload writes them. Each
			// text field starts at Pos as the number read just before it leaves it, and its length
			// comes from that number. Reordering these steps on one side only would misalign every
			// later field.
			LOG_BXNL = C1Packet.ConvertStringToNumber(payload, ref Pos, LOG_BXNL_MaxParameterSize);
			int BXNLength = 0;
			// Convert.ToInt32 rounds a decimal to the nearest integer, with halves going to the
			// even integer, so 2.5 gives 2 and 3.5 gives 4. If the setter above rejected the
			// parsed number, this reads the previous LOG_BXNL instead.
			BXNLength = Convert.ToInt32(LOG_BXNL);
			// Substring throws ArgumentOutOfRangeException when the length is negative or runs
			// past the end of the payload. Trim removes NUL characters from both ends, so the
			// stored text can be shorter than BXNLength.
			LOG_BXN = payload.Substring(Pos, BXNLength).Trim(new char[] { '\0' });
			// Pos moves by the declared length, not the trimmed length, so padding inside a field
			// never shifts the next one.
			Pos += BXNLength;
			LOG_HDLRL = C1Packet.ConvertStringToNumber(payload, ref Pos, LOG_HDLRL_MaxParameterSize);
			int HDLRLength = 0;
			HDLRLength = Convert.ToInt32(LOG_HDLRL);
			LOG_HDLR = payload.Substring(Pos, HDLRLength).Trim(new char[] { '\0' });
			Pos += HDLRLength;
			LOG_LLNL = C1Packet.ConvertStringToNumber(payload, ref Pos, LOG_LLNL_MaxParameterSize);
			int LLNLength = 0;
			LLNLength = Convert.ToInt32(LOG_LLNL);
			LOG_LLN = payload.Substring(Pos, LLNLength).Trim(new char[] { '\0' });
			Pos += LLNLength;
			LOG_DNL = C1Packet.ConvertStringToNumber(payload, ref Pos, LOG_DNL_MaxParameterSize);
			int DNLength = 0;
			DNLength = Convert.ToInt32(LOG_DNL);
			LOG_DN = payload.Substring(Pos, DNLength).Trim(new char[] { '\0' });
			Pos += DNLength;
			LOG_ENL = C1Packet.ConvertStringToNumber(payload, ref Pos, LOG_ENL_MaxParameterSize);
			int ENLength = 0;
			ENLength = Convert.ToInt32(LOG_ENL);
			LOG_EN = payload.Substring(Pos, ENLength).Trim(new char[] { '\0' });
			Pos += ENLength;
			LOG_MSGL = C1Packet.ConvertStringToNumber(payload, ref Pos, LOG_MSGL_MaxParameterSize);
			int MSGLength = 0;
			MSGLength = Convert.ToInt32(LOG_MSGL);
			LOG_MSG = payload.Substring(Pos, MSGLength).Trim(new char[] { '\0' });
			Pos += MSGLength;
		}

		/// <summary>
		/// Determine if LOG_BXNL is a valid value.
		/// </summary>
		/// <return> true is value is valid </return>
		protected Boolean IsValidLOG_BXNL(Decimal log_bxnl)
		{
			Boolean IsValid = true;		//flag to hold true or false value

			//check for min-max
			if (Convert.ToInt64(log_bxnl * 1000) < Convert.ToInt64(-999.000M * 1000) || Convert.ToInt64(log_bxnl * 1000) > Convert.ToInt64(9999.000M * 1000))
			{
				IsValid = false;
			}
			else if (Convert.ToInt64(log_bxnl * 1000) % Convert.ToInt64(0.010M * 1000) != 0 && log_bxnl != 9999.000M)
			{
				IsValid = false;
			}
			return (IsValid);
		}

		/// <summary>
		/// Determine if LOG_BXN is a valid value.
		/// </summary>
		/// <return> true is value is valid </return>
		protected Boolean IsValidLOG_BXN(String log_bxn)
		{
			Boolean IsValid = true;		//flag to hold true or false value

			//check for min-max
			if (log_bxn == null || log_bxn.Length < 0 || log_bxn.Length > (1 * 8192))
			{
				IsValid = false;
			}
			return (IsValid);
		}

		/// <summary>
		/// Determine if LOG_HDLRL is a valid value.
		/// </summary>
		/// <return> true is value is valid </return>
		protected Boolean IsValidLOG_HDLRL(Decimal log_hdlrl)
		{
			Boolean IsValid = true;		//flag to hold true or false value

			//check for min-max
			if (Convert.ToInt64(log_hdlrl * 1000) < Convert.ToInt64(-999.000M * 1000) || Convert.ToInt64(log_hdlrl * 1000) > Convert.ToInt64(9999.000M * 1000))
			{
				IsValid = false;
			}
			else if (Convert.ToInt64(log_hdlrl * 1000) % Convert.ToInt64(0.010M * 1000) != 0 && log_hdlrl != 9999.000M)
			{
				IsValid = false;
			}
			return (IsValid);
		}

		/// <summary>
		/// Determine if LOG_HDLR is a valid value.
		/// </summary>
		/// <return> true is value is valid </return>
		protected Boolean IsValidLOG_HDLR(String log_hdlr)
		{
			Boolean IsValid = true;		//flag to hold true or false value

			//check for min-max
			if (log_hdlr == null || log_hdlr.Length < 0 || log_hdlr.Length > (1 * 8192))
			{
				IsValid = false;
			}
			return (IsValid);
		}

		/// <summary>
		/// Determine if LOG_LLNL is a valid value.
		/// </summary>
		/// <return> true is value is valid </return>
		protected Boolean IsValidLOG_LLNL(Decimal log_llnl)
		{
			Boolean IsValid = true;		//flag to hold true or false value

			//check for min-max
			if (Convert.ToInt64(log_llnl * 1000) < Convert.ToInt64(-999.000M * 1000) || Convert.ToInt64(log_llnl * 1000) > Convert.ToInt64(9999.000M * 1000))
			{
				IsValid = false;
			}
			else if (Convert.ToInt64(log_llnl * 1000) % Convert.ToInt64(0.010M * 1000) != 0 && log_llnl != 9999.000M)
			{
				IsValid = false;
			}
			return (IsValid);
		}

		/// <summary>
		/// Determine if LOG_LLN is a valid value.
		/// </summary>
		/// <return> true is value is valid </return>
		protected Boolean IsValidLOG_LLN(String log_lln)
		{
			Boolean IsValid = true;		//flag to hold true or false value

			//check for min-max
			if (log_lln == null || log_lln.Length < 0 || log_lln.Length > (1 * 8192))
			{
				IsValid = false;
			}
			return (IsValid);
		}

		/// <summary>
		/// Determine if LOG_DNL is a valid value.
		/// </summary>
		/// <return> true is value is valid </return>
		protected Boolean IsValidLOG_DNL(Decimal log_dnl)
		{
			Boolean IsValid = true;		//flag to hold true or false value

			//check for min-max
			if (Convert.ToInt64(log_dnl * 1000) < Convert.ToInt64(-999.000M * 1000) || Convert.ToInt64(log_dnl * 1000) > Convert.ToInt64(9999.000M * 1000))
			{
				IsValid = false;
			}
			else if (Convert.ToInt64(log_dnl * 1000) % Convert.ToInt64(0.010M * 1000) != 0 && log_dnl != 9999.000M)
			{
				IsValid = false;
			}
			return (IsValid);
		}

		/// <summary>
		/// Determine if LOG_DN is a valid value.
		/// </summary>
		/// <return> true is value is valid </return>
		protected Boolean IsValidLOG_DN(String log_dn)
		{
			Boolean IsValid = true;		//flag to hold true or false value

			//check for min-max
			if (log_dn == null || log_dn.Length < 0 || log_dn.Length > (1 * 8192))
			{
				IsValid = false;
			}
			return (IsValid);
		}

		/// <summary>
		/// Determine if LOG_ENL is a valid value.
		/// </summary>
		/// <return> true is value is valid </return>
		protected Boolean IsValidLOG_ENL(Decimal log_enl)
		{
			Boolean IsValid = true;		//flag to hold true or false value

			//check for min-max
			if (Convert.ToInt64(log_enl * 1000) < Convert.ToInt64(-999.000M * 1000) || Convert.ToInt64(log_enl * 1000) > Convert.ToInt64(9999.000M * 1000))
			{
				IsValid = false;
			}
			else if (Convert.ToInt64(log_enl * 1000) % Convert.ToInt64(0.010M * 1000) != 0 && log_enl != 9999.000M)
			{
				IsValid = false;
			}
			return (IsValid);
		}

		/// <summary>
		/// Determine if LOG_EN is a valid value.
		/// </summary>
		/// <return> true is value is valid </return>
		protected Boolean IsValidLOG_EN(String log_en)
		{
			Boolean IsValid = true;		//flag to hold true or false value

			//check for min-max
			if (log_en == null || log_en.Length < 0 || log_en.Length > (1 * 8192))
			{
				IsValid = false;
			}
			return (IsValid);
		}

		/// <summary>
		/// Determine if LOG_MSGL is a valid value.
		/// </summary>
		/// <return> true is value is valid </return>
		protected Boolean IsValidLOG_MSGL(Decimal log_msgl)
		{
			Boolean IsValid = true;		//flag to hold true or false value

			//check for min-max
			if (Convert.ToInt64(log_msgl * 1000) < Convert.ToInt64(-999.000M * 1000) || Convert.ToInt64(log_msgl * 1000) > Convert.ToInt64(9999.000M * 1000))
			{
				IsValid = false;
			}
			else if (Convert.ToInt64(log_msgl * 1000) % Convert.ToInt64(0.010M * 1000) != 0 && log_msgl != 9999.000M)
			{
				IsValid = false;
			}
			return (IsValid);
		}

		/// <summary>
		/// Determine if LOG_MSG is a valid value.
		/// </summary>
		/// <return> true is value is valid </return>
		protected Boolean IsValidLOG_MSG(String log_msg)
		{
			Boolean IsValid = true;		//flag to hold true or false value

			//check for min-max
			if (log_msg == null || log_msg.Length < 0 || log_msg.Length > (1 * 8192))
			{
				IsValid = false;
			}
			return (IsValid);
		}

		/// <summary>
		/// Determine if ID is a valid value.
		/// </summary>
		/// <return> true is value is valid </return>
		protected Boolean IsValidID(UInt32 id)
		{
			Boolean IsValid = true;
			//check for Min-Max
			if (id < 0 || id > 0xffffff00)
			{
				IsValid = false;
			}
			else if (id % 1 != 0 && id != 0xffffff00)
			{
				IsValid = false;
			}
			return (IsValid);
		}

		/// <summary>
		/// Determine if RmrLabel is a valid value.
		/// </summary>
		/// <return> true is value is valid </return>
		protected Boolean IsValidRmrLabel(String rmrlabel)
		{
			Boolean IsValid = true;

			// The label allows up to 255 characters, which is a tighter limit than the 8192 used
			// for the log text fields.
			if (rmrlabel == null || rmrlabel.Length < 0 || rmrlabel.Length > (1 * 255))
			{
				IsValid = false;
			}
			return (IsValid);
		}

		/// <summary>
		/// Raised when property changes its value.
		/// </summary>
		public virtual event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Raise the PropertyChanged event.
		/// </summary>
		/// <param name="name"> Name of property </param>
		protected virtual void OnPropertyChanged(string name)
		{
			// Notices go out only when a handler is attached and _SendNotification is set.
			if (PropertyChanged != null && _SendNotification)
			{
				PropertyChanged(this, new PropertyChangedEventArgs(name));
			}
		}

	};


	public class CLOGCmd
	{
		private CLOG _LOG = new CLOG();

		/// <summary>
		/// LOG payload member property.
		/// </summary>
		public CLOG LOG
		{
			get { return _LOG; }
			// The reference is stored as given, not copied. A null here makes later calls on LOG
			// throw.
			set { _LOG = value; }
		}

		protected List<XElement> _UnknownNodes = new List<XElement>();
		protected List<XAttribute> _UnknownAttributes = new List<XAttribute>();

		/// <summary>
		/// Constructor for LOG_PAYLOAD.
		/// </summary>
		public CLOGCmd()
		{
			SetDefaultValues();
		}

		/// <summary>
		/// Copy Constructor for LOG_PAYLOAD.
		/// </summary> 
		public CLOGCmd(CLOGCmd logcmd) : this()
		{
			SetValues(logcmd);
		}

		/// <summary>
		/// Destructor for LOG_PAYLOAD.
		/// </summary>
		~CLOGCmd()
		{
		}

		/// <summary>
		/// Set each property to its default value.
		/// </summary>
		public virtual void SetDefaultValues()
		{
			LOG.SetDefaultValues();
			// This comes after LOG.SetDefaultValues because that call resets ID to 0.
			LOG.ID = (UInt32)1;
		}

		/// <summary>
		/// Copy the object's values.
		/// </summary>
		/// <param name="logcmd"> log payload values </param>
		public void SetValues(CLOGCmd logcmd)
		{
			// This replaces the block with a fresh copy. Handlers and outside references attached
			// to the previous CLOG no longer see changes made here.
			LOG = new CLOG(logcmd.LOG);
		}

		/// <summary>
		/// Compare object for equality.
		/// </summary>
		/// <param name="other"> The other object </param>
		/// <return> True if objects are equal </return>
		public override Boolean Equals(Object other)
		{
			// Equality depends only on the wrapped CLOG values.
			return ((other is CLOGCmd)
				&& (_LOG.Equals(((CLOGCmd)other)._LOG))
				);
		}
		/// <summary>
		/// Hash function.
		/// </summary>
		/// <return> The hash </return>
		public override int GetHashCode()
		{
			return _LOG.GetHashCode();
		}

		/// <summary>
		/// Is LOG_PAYLOAD valid?
		/// </summary>
		/// <return> true if LOG is valid </return>
		public virtual Boolean IsValid()
		{
			return (true);
		}

		/// <summary>
		/// Get the protocol defined Payload Type for this payload.
		/// </summary>
		public virtual void GetEPACommandTypeString(ref String commandType)
		{
			commandType = (72).ToString();
		}
		/// <summary>
		/// Get the Payload Length
		/// </summary>
		/// <param name="payloadLength"> Return the payload length </param>
		public virtual void GetEPACommandPayloadLength(ref String payloadLength)
		{
			// The length is fixed by the parameter sizes and does not depend on the current text.
			LOG.GetEPAPayloadLength(ref payloadLength);
		}
		/// <summary>
		/// Create the command payload.
		/// </summary>
		/// <param name="payload"> Return the payload </param>
		public virtual void GetEPACommandPayload(ref String payload)
		{
			// CLOG.GetEPACommandPayload appends to what it receives, so clearing first keeps
			// earlier text out of the payload.
			payload = string.Empty;
			LOG.GetEPACommandPayload(ref payload);
		}

		/// <summary>
		/// Set the parameters from the payload.
		/// </summary>
		/// <param name="payload"> The payload to read from </param>
		public virtual void SetEPACommandPayload(String payload)
		{
			LOG.SetEPACommandPayload(payload);
		}

		/// <summary>
		/// Determine whether the Log data values are equal
		/// </summary>
		/// <param name="other"> Object to compare</param>
		public bool LOGEquals(CLOG other)
		{
			return LOG.Equals(other);
		}
	}
}
