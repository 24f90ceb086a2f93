/*
 * Holds one element's four numeric parameters plus an instance ID and a label in a single private
 * struct, exposed through properties whose setters clamp, validate, store and then raise
 * PropertyChanged. The constructors and SetValues assign through those same setters, so defaults
 * and copies obey the same range rules. The values leave the object as comma-separated config
 * lines, single macro strings, or a fixed-width payload built with C1Packet. SetEPACommandPayload
 * reads that payload back in the same parameter order that GetEPACommandPayload writes it.
 */
using System;
using System.Globalization;
using System.Collections.Generic;
using System.Xml.Linq;
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace ZenteZo
{
	/// <summary>
	/// Microphone AEC
	/// </summary>

	public class CTIMP017MicrophoneAEC : INotifyPropertyChanged
	{
		//--------------------------------------------------------------------
		
		#region ***** Type Declarations *****

		// this structure identifies the configuration parameters for TIMP017MicrophoneAEC
		[StructLayout(LayoutKind.Sequential, CharSet=CharSet.Auto, Pack=1)]
		struct STIMP017MicrophoneAEC
		{

			/// <summary>
			/// Backing storage for all six properties; Equals and IsValid read these fields
			/// directly rather than going through the getters.
			/// </summary>
			public byte TIMP017MicrophoneAEC_AEC_ENABLE;
			public byte TIMP017MicrophoneAEC_AEC_NLP;
			public byte TIMP017MicrophoneAEC_AEC_PTT;
			public decimal TIMP017MicrophoneAEC_AEC_PTT_THR;
			public uint ID;
			public string RmrLabel;

		};		
		#endregion

		//--------------------------------------------------------------------

		#region ***** Constructors *****

		public CTIMP017MicrophoneAEC()
		{
			// The label field starts out null in a fresh struct, so it is set to empty first; the
			// label stays non-null even if an override of the virtual SetDefaultValues leaves it
			// unset.
			_TIMP017MicrophoneAEC.RmrLabel = string.Empty;

			// Defaults are assigned through the setters, so PropertyChanged is raised for each
			// one, though no handler can be attached yet.
			SetDefaultValues();
		}


		public CTIMP017MicrophoneAEC(CTIMP017MicrophoneAEC timp017microphoneaec)
			: this() // call the default constructor first to set the default values
		{
			// Each value is copied through its setter after the defaults are set, so the copy is
			// re-clamped and revalidated; a null argument throws on the first property read.
			SetValues(timp017microphoneaec);
		}	
			
		~CTIMP017MicrophoneAEC()
		{
		}

		#endregion

		//--------------------------------------------------------------------
		
		#region ***** Public Methods *****

		#region Properties
		/// <summary>
		/// Higher values of aggressiveness result in increased echo attenuation but
		///also greater possibility of attenuating desired speech audio
		/// 0 Off,
		/// 1 Mild,
		/// 2 Aggressive,
		/// 3 Reserved,
		/// 255 No Change.
		/// </summary>
		public byte TIMP017MicrophoneAEC_AEC_ENABLE
		{
			get
			{
				return _TIMP017MicrophoneAEC.TIMP017MicrophoneAEC_AEC_ENABLE;
			}
			set
			{
				// Out-of-range input is clamped rather than rejected, so a value of 7 is stored as
				// 2 and still raises the change event.
				byte newValue = value;
				if (newValue > 2) newValue = (byte) (2);
				if (newValue < 0) newValue = (byte) (0);
				// The value is stored and announced only if validation passes; otherwise the
				// previous value stays and no event fires.
				if (IsValidTIMP017MicrophoneAEC_AEC_ENABLE(newValue))
				{
					_TIMP017MicrophoneAEC.TIMP017MicrophoneAEC_AEC_ENABLE = newValue;
					OnPropertyChanged("TIMP017MicrophoneAEC_AEC_ENABLE");
				}
			}
		}


		/// <summary>
		/// Value of AEC Non-Linear Processing Aggressiveness
		/// 0 No change
		/// 1 Off
		/// 2 Low
		/// 3 High
		/// 255 Undefined.
		/// </summary>
		public byte TIMP017MicrophoneAEC_AEC_NLP
		{
			get
			{
				return _TIMP017MicrophoneAEC.TIMP017MicrophoneAEC_AEC_NLP;
			}
			set
			{
				// Values above 3 are clamped to 3 before validation, so the stored value is always
				// between 0 and 3.
				byte newValue = value;
				if (newValue > 3) newValue = (byte) (3);
				if (newValue < 0) newValue = (byte) (0);
				if (IsValidTIMP017MicrophoneAEC_AEC_NLP(newValue))
				{
					_TIMP017MicrophoneAEC.TIMP017MicrophoneAEC_AEC_NLP = newValue;
					OnPropertyChanged("TIMP017MicrophoneAEC_AEC_NLP");
				}
			}
		}


		/// <summary>
		/// 0 No change
		/// 1 On
		/// 2 Off
		/// 255 Undefined.
		/// </summary>
		public byte TIMP017MicrophoneAEC_AEC_PTT
		{
			get
			{
				return _TIMP017MicrophoneAEC.TIMP017MicrophoneAEC_AEC_PTT;
			}
			set
			{
				// Clamped to the range 0 to 2 in the same way as the enable value.
				byte newValue = value;
				if (newValue > 2) newValue = (byte) (2);
				if (newValue < 0) newValue = (byte) (0);
				if (IsValidTIMP017MicrophoneAEC_AEC_PTT(newValue))
				{
					_TIMP017MicrophoneAEC.TIMP017MicrophoneAEC_AEC_PTT = newValue;
					OnPropertyChanged("TIMP017MicrophoneAEC_AEC_PTT");
				}
			}
		}


		/// <summary>
		/// -120.000 - 0.000, in steps of 0.5
		/// </summary>
		public decimal TIMP017MicrophoneAEC_AEC_PTT_THR
		{
			get
			{
				return _TIMP017MicrophoneAEC.TIMP017MicrophoneAEC_AEC_PTT_THR;
			}
			set
			{
				// First clamped to the range -120 to 0. The validator then enforces the half-step
				// rule, and an off-step value leaves the old value in place: -50.3 is ignored,
				// while -49.5 is stored.
				decimal newValue = value;
				if (newValue > 0.000m) newValue = (decimal) (0.000m);
				if (newValue < -120.000m) newValue = (decimal) (-120.000m);
				if (IsValidTIMP017MicrophoneAEC_AEC_PTT_THR(newValue))
				{
					_TIMP017MicrophoneAEC.TIMP017MicrophoneAEC_AEC_PTT_THR = newValue;
					OnPropertyChanged("TIMP017MicrophoneAEC_AEC_PTT_THR");
				}
			}
		}


		/// <summary>
		/// Instance ID
		/// </summary>
		public uint ID
		{
			get
			{
				return _TIMP017MicrophoneAEC.ID;
			}
			set
			{
				// Anything above 0xFFFFFF00 is clamped to that value before validation.
				uint newValue = value;
				if (newValue > 0xFFFFFF00) newValue = (uint) (0xFFFFFF00);
				if (newValue < 0x00000000) newValue = (uint) (0x00000000);
				if (IsValidID(newValue))
				{
					_TIMP017MicrophoneAEC.ID = newValue;
					OnPropertyChanged("ID");
				}
			}
		}

		/// <summary>
		/// Name of this element
		/// </summary>
		public string RmrLabel
		{
			get
			{
				return _TIMP017MicrophoneAEC.RmrLabel;
			}
			set
			{
				// Labels are not clamped or truncated: a null label or one longer than 255
				// characters is silently ignored and the old label is kept.
				string newValue = value;
				if (IsValidRmrLabel(newValue))
				{
					_TIMP017MicrophoneAEC.RmrLabel = newValue;
					OnPropertyChanged("RmrLabel");
				}
			}
		}

		#endregion


		#region Class Property Values
		/// <summary>
		/// ParameterNumber is the parameter index used in config lines and in the GetEPAMacroString
		/// switch. ID and RmrLabel have 0 because they are not sent as parameters.
		/// </summary>
		static public UInt32 TIMP017MicrophoneAEC_AEC_ENABLE_ParameterNumber
		{
			get { return 1;}
		}

		/// <summary>
		/// MaxParameterSize is the field width used when this parameter is written to or read from
		/// the payload; GetEPAPayloadLength sums these widths.
		/// </summary>
		static public UInt32 TIMP017MicrophoneAEC_AEC_ENABLE_MaxParameterSize
		{
			get{ return 3;}
		}

		static public UInt32 TIMP017MicrophoneAEC_AEC_ENABLE_PropertyID
		{
			get { return 134; }
		}

		static public UInt32 TIMP017MicrophoneAEC_AEC_NLP_ParameterNumber
		{
			get { return 2;}
		}

		static public UInt32 TIMP017MicrophoneAEC_AEC_NLP_MaxParameterSize
		{
			get{ return 6;}
		}

		static public UInt32 TIMP017MicrophoneAEC_AEC_NLP_PropertyID
		{
			get { return 135; }
		}

		static public UInt32 TIMP017MicrophoneAEC_AEC_PTT_ParameterNumber
		{
			get { return 3;}
		}

		static public UInt32 TIMP017MicrophoneAEC_AEC_PTT_MaxParameterSize
		{
			get{ return 6;}
		}

		static public UInt32 TIMP017MicrophoneAEC_AEC_PTT_PropertyID
		{
			get { return 136; }
		}

		static public UInt32 TIMP017MicrophoneAEC_AEC_PTT_THR_ParameterNumber
		{
			get { return 4;}
		}

		static public UInt32 TIMP017MicrophoneAEC_AEC_PTT_THR_MaxParameterSize
		{
			get{ return 8;}
		}

		static public UInt32 TIMP017MicrophoneAEC_AEC_PTT_THR_PropertyID
		{
			get { return 137; }
		}

		static public UInt32 ID_ParameterNumber
		{
			get { return 0;}
		}

		static public UInt32 ID_MaxParameterSize
		{
			get{ return 0;}
		}

		static public UInt32 ID_PropertyID
		{
			get { return 3413; }
		}

		static public UInt32 RmrLabel_ParameterNumber
		{
			get { return 0;}
		}

		static public UInt32 RmrLabel_MaxParameterSize
		{
			get{ return 0;}
		}

		static public UInt32 RmrLabel_PropertyID
		{
			get { return 65538; }
		}
		#endregion


		#region Class functions
		virtual public void SetDefaultValues()
		{
			TIMP017MicrophoneAEC_AEC_ENABLE = 0;

			TIMP017MicrophoneAEC_AEC_NLP = 0;

			TIMP017MicrophoneAEC_AEC_PTT = 0;

			// -50.0 is a multiple of 0.5, so it passes validation and is actually stored.
			TIMP017MicrophoneAEC_AEC_PTT_THR = -50.0m;

			ID = 0;

			RmrLabel = "";

		}

		/// <summary>
		/// Copies the values in property order through the setters, which raises one
		/// PropertyChanged per property.
		/// </summary>
		public void SetValues(CTIMP017MicrophoneAEC timp017microphoneaec)
		{
			TIMP017MicrophoneAEC_AEC_ENABLE = timp017microphoneaec.TIMP017MicrophoneAEC_AEC_ENABLE;

			TIMP017MicrophoneAEC_AEC_NLP = timp017microphoneaec.TIMP017MicrophoneAEC_AEC_NLP;

			TIMP017MicrophoneAEC_AEC_PTT = timp017microphoneaec.TIMP017MicrophoneAEC_AEC_PTT;

			TIMP017MicrophoneAEC_AEC_PTT_THR = timp017microphoneaec.TIMP017MicrophoneAEC_AEC_PTT_THR;

			ID = timp017microphoneaec.ID;

			RmrLabel = timp017microphoneaec.RmrLabel;
		}

		// structure override
		public override bool Equals(object other)
		{
			// Compares all six stored fields, including the label as an ordinal string comparison,
			// and returns false for null or for any other type.
			return (other is CTIMP017MicrophoneAEC &&
				_TIMP017MicrophoneAEC.TIMP017MicrophoneAEC_AEC_ENABLE == ((CTIMP017MicrophoneAEC)other)._TIMP017MicrophoneAEC.TIMP017MicrophoneAEC_AEC_ENABLE &&
				_TIMP017MicrophoneAEC.TIMP017MicrophoneAEC_AEC_NLP == ((CTIMP017MicrophoneAEC)other)._TIMP017MicrophoneAEC.TIMP017MicrophoneAEC_AEC_NLP &&
				_TIMP017MicrophoneAEC.TIMP017MicrophoneAEC_AEC_PTT == ((CTIMP017MicrophoneAEC)other)._TIMP017MicrophoneAEC.TIMP017MicrophoneAEC_AEC_PTT &&
				_TIMP017MicrophoneAEC.TIMP017MicrophoneAEC_AEC_PTT_THR == ((CTIMP017MicrophoneAEC)other)._TIMP017MicrophoneAEC.TIMP017MicrophoneAEC_AEC_PTT_THR &&
				_TIMP017MicrophoneAEC.ID == ((CTIMP017MicrophoneAEC)other)._TIMP017MicrophoneAEC.ID &&
				_TIMP017MicrophoneAEC.RmrLabel == ((CTIMP017MicrophoneAEC)other)._TIMP017MicrophoneAEC.RmrLabel);
		}
		// Class override
		public override int GetHashCode()
		{
			// Hashing on ID alone stays consistent with Equals, because two instances that are
			// equal always have the same ID.
			return (ID.GetHashCode());
		}

		// This function will run IsValid on all the class properties
		virtual public bool IsValid()
		{
			// Checks the raw stored fields, so it reports false only if the struct was filled
			// without going through the setters.
			return (IsValidTIMP017MicrophoneAEC_AEC_ENABLE(_TIMP017MicrophoneAEC.TIMP017MicrophoneAEC_AEC_ENABLE) &&
				IsValidTIMP017MicrophoneAEC_AEC_NLP(_TIMP017MicrophoneAEC.TIMP017MicrophoneAEC_AEC_NLP) &&
				IsValidTIMP017MicrophoneAEC_AEC_PTT(_TIMP017MicrophoneAEC.TIMP017MicrophoneAEC_AEC_PTT) &&
				IsValidTIMP017MicrophoneAEC_AEC_PTT_THR(_TIMP017MicrophoneAEC.TIMP017MicrophoneAEC_AEC_PTT_THR) &&
				IsValidID(_TIMP017MicrophoneAEC.ID) &&
				IsValidRmrLabel(_TIMP017MicrophoneAEC.RmrLabel));
		}

		virtual public void GetEPAConfigString(ref string configString)
		{
			// The leading 2 is the block number; with ID 5 the prefix is "2,5,".
			string configBeginning = string.Format("{0},{1},", 2, ID);

			GetEPAConfigString(configBeginning, ref configString);
		}

		/// <summary>
		/// Appends one CRLF-terminated line per parameter, in parameter-number order 1 to 4, and
		/// keeps any text already in configString. With ID 5 and enable 1 the first line is
		/// "2,5,2,1,1". Numbers are formatted with the invariant culture.
		/// </summary>
		virtual public void GetEPAConfigString(string configBeginning,  ref string configString)
		{
			configString += string.Format("{0}{1},{2},{3}\r\n",configBeginning,2,1,TIMP017MicrophoneAEC_AEC_ENABLE);
			configString += string.Format("{0}{1},{2},{3}\r\n",configBeginning,2,2,TIMP017MicrophoneAEC_AEC_NLP);
			configString += string.Format("{0}{1},{2},{3}\r\n",configBeginning,2,3,TIMP017MicrophoneAEC_AEC_PTT);
			configString += string.Format(CultureInfo.InvariantCulture, "{0}{1},{2},{3}\r\n",configBeginning,2,4,TIMP017MicrophoneAEC_AEC_PTT_THR);
		}

				
		/// <summary>
		/// Replaces configString rather than appending to it, and writes only "2,ID" with no
		/// trailing comma or line break.
		/// </summary>
		virtual public void GetEPAGroupConfigString(ref string configString)
		{
			configString = string.Format("{0},{1}", 2, ID);
		}
		
		virtual public void GetEPAMacroString(string prefix, 
												uint subBlockNumber,
												uint parameterNumber,
												ref string macrostring)		
		{
			// Cleared first, so an unmatched sub-block or parameter number leaves the output
			// empty.
			macrostring = string.Empty;
			
			string PrefixAndParaBlockAndParaNum = string.Format("{0},{1},{2},", prefix, subBlockNumber, parameterNumber);

			// Only sub-block 2 holds this element's parameters, matching the 2 written in each
			// config line.
			if(subBlockNumber == 2)
			{
        
				switch(parameterNumber)
				{
					case 1: // TIMP017MicrophoneAEC_AEC_ENABLE
						macrostring = string.Format("{0},{1}", prefix, TIMP017MicrophoneAEC_AEC_ENABLE);
						break;
					case 2: // TIMP017MicrophoneAEC_AEC_NLP
						macrostring = string.Format("{0},{1}", prefix, TIMP017MicrophoneAEC_AEC_NLP);
						break;
					case 3: // TIMP017MicrophoneAEC_AEC_PTT
						macrostring = string.Format("{0},{1}", prefix, TIMP017MicrophoneAEC_AEC_PTT);
						break;
					case 4: // TIMP017MicrophoneAEC_AEC_PTT_THR
						// The invariant culture keeps a '.' decimal separator; with prefix "M" and
						// the default threshold, the output is "M,-50.0".
						macrostring = string.Format(CultureInfo.InvariantCulture, "{0},{1}", prefix, TIMP017MicrophoneAEC_AEC_PTT_THR);
						break;
				}
			}
		}

		// This is used to get the payload length for this element
		// PayLoad is the data that will be passed in the EPA messages
		virtual public void GetEPAPayloadLength(ref string payloadLength)
		{
			// The result is the sum of the declared field widths, 3 + 6 + 6 + 8 + 0, giving "23".
			UInt32 payLoadLength = 0;
			payLoadLength  += TIMP017MicrophoneAEC_AEC_ENABLE_MaxParameterSize;
			payLoadLength  += TIMP017MicrophoneAEC_AEC_NLP_MaxParameterSize;
			payLoadLength  += TIMP017MicrophoneAEC_AEC_PTT_MaxParameterSize;
			payLoadLength  += TIMP017MicrophoneAEC_AEC_PTT_THR_MaxParameterSize;
			payLoadLength  += ID_MaxParameterSize;
		
			payloadLength = string.Format("{0}",payLoadLength);

		
		}
		// This function should only get called on elements 
		// that are data items
		virtual public void GetEPACommandPayload(ref string payload)
		{
			// Appends one field per parameter in parameter-number order, passing the value, its
			// declared width and the length of its decimal text. The order must match
			// SetEPACommandPayload.
			payload += C1Packet.ConvertNumberToString(TIMP017MicrophoneAEC_AEC_ENABLE, TIMP017MicrophoneAEC_AEC_ENABLE_MaxParameterSize, TIMP017MicrophoneAEC_AEC_ENABLE.ToString().Length);
			payload += C1Packet.ConvertNumberToString(TIMP017MicrophoneAEC_AEC_NLP, TIMP017MicrophoneAEC_AEC_NLP_MaxParameterSize, TIMP017MicrophoneAEC_AEC_NLP.ToString().Length);
			payload += C1Packet.ConvertNumberToString(TIMP017MicrophoneAEC_AEC_PTT, TIMP017MicrophoneAEC_AEC_PTT_MaxParameterSize, TIMP017MicrophoneAEC_AEC_PTT.ToString().Length);
			payload += C1Packet.ConvertNumberToString(TIMP017MicrophoneAEC_AEC_PTT_THR, TIMP017MicrophoneAEC_AEC_PTT_THR_MaxParameterSize, TIMP017MicrophoneAEC_AEC_PTT_THR.ToString().Length);
		}

		// This function should only get called on elements 
		// that are data items
		virtual public void SetEPACommandPayload(string payload)
		{
			// calculate the position in the string
			int readpoint = 0;

			// The parsed values go through the setters, so a payload value of 5 for enable is
			// stored as 2, and an off-step threshold is dropped.
			TIMP017MicrophoneAEC_AEC_ENABLE = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref readpoint, TIMP017MicrophoneAEC_AEC_ENABLE_MaxParameterSize));
			TIMP017MicrophoneAEC_AEC_NLP = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref readpoint, TIMP017MicrophoneAEC_AEC_NLP_MaxParameterSize));
			TIMP017MicrophoneAEC_AEC_PTT = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref readpoint, TIMP017MicrophoneAEC_AEC_PTT_MaxParameterSize));
			TIMP017MicrophoneAEC_AEC_PTT_THR = C1Packet.ConvertStringToNumber(payload, ref readpoint, TIMP017MicrophoneAEC_AEC_PTT_THR_MaxParameterSize);
		}
		#endregion
		
		#region Class IsValids

		protected bool IsValidTIMP017MicrophoneAEC_AEC_ENABLE(byte timp017microphoneaec_aec_enable)
		{
			bool returnValue = true;
			// Accepts exactly 0, 1 and 2.
			if (timp017microphoneaec_aec_enable < 0 || timp017microphoneaec_aec_enable > 2)
			{
				returnValue = false;
			}
			else if ((timp017microphoneaec_aec_enable % 1 != 0) && (timp017microphoneaec_aec_enable != 2))
			{
				returnValue = false;
			}

			return(returnValue);
		}

		protected bool IsValidTIMP017MicrophoneAEC_AEC_NLP(byte timp017microphoneaec_aec_nlp)
		{
			bool returnValue = true;
			// Accepts exactly 0 through 3.
			if (timp017microphoneaec_aec_nlp < 0 || timp017microphoneaec_aec_nlp > 3)
			{
				returnValue = false;
			}
			else if ((timp017microphoneaec_aec_nlp % 1 != 0) && (timp017microphoneaec_aec_nlp != 3))
			{
				returnValue = false;
			}

			return(returnValue);
		}

		protected bool IsValidTIMP017MicrophoneAEC_AEC_PTT(byte timp017microphoneaec_aec_ptt)
		{
			bool returnValue = true;
			// Accepts exactly 0 through 2.
			if (timp017microphoneaec_aec_ptt < 0 || timp017microphoneaec_aec_ptt > 2)
			{
				returnValue = false;
			}
			else if ((timp017microphoneaec_aec_ptt % 1 != 0) && (timp017microphoneaec_aec_ptt != 2))
			{
				returnValue = false;
			}

			return(returnValue);
		}

		protected bool IsValidTIMP017MicrophoneAEC_AEC_PTT_THR(decimal timp017microphoneaec_aec_ptt_thr)
		{
			bool returnValue = true;
			// The threshold is scaled by 1000 and converted to a whole number so the range and
			// step tests are done in integers. -120 becomes -120000, and 0 becomes 0.
			if (((Convert.ToInt64(timp017microphoneaec_aec_ptt_thr * 1000) < Convert.ToInt64(-120.000m * 1000)) || (Convert.ToInt64(timp017microphoneaec_aec_ptt_thr * 1000) > Convert.ToInt64(0.000m * 1000))))
			{
				returnValue = false;
			}
			else if ((Convert.ToInt64(timp017microphoneaec_aec_ptt_thr * 1000) % Convert.ToInt64(0.500000m * 1000) != 0) && (timp017microphoneaec_aec_ptt_thr != 0.000m))
			{
				returnValue = false;
			}

			return(returnValue);
		}

		protected bool IsValidID(uint id)
		{
			bool returnValue = true;
			// Accepts every ID up to and including 0xFFFFFF00.
			if ((id < 0x00000000) || (id > 0xFFFFFF00))
			{
				returnValue = false;
			}
			else if ((id % 1 != 0) && (id != 0xFFFFFF00))
			{
				returnValue = false;
			}

			return(returnValue);
		}

		protected bool IsValidRmrLabel(string rmrlabel)
		{
			bool returnValue = true;
			// Null is rejected; any label from empty up to 255 characters is accepted.
			if (rmrlabel == null || (rmrlabel.Length < 0) || (rmrlabel.Length > 255))
			{
				returnValue = false;
			}

			return(returnValue);
		}

		#endregion

		#endregion

		//--------------------------------------------------------------------
		

		#region ***** Public Events *****

		// This event that needs to be implemented
		virtual public event PropertyChangedEventHandler PropertyChanged;
		protected virtual void OnPropertyChanged(string name)
		{
			// Raises the event only when a handler is attached and the notification flag is set;
			// the flag starts out true.
			if (PropertyChanged != null && _SendNotification)
				PropertyChanged(this, new PropertyChangedEventArgs(name));
		}
		#endregion

		//--------------------------------------------------------------------

		#region ***** Protected Fields *****

		// structure that hold's a TIMP017MicrophoneAEC values
		STIMP017MicrophoneAEC _TIMP017MicrophoneAEC;
		// protected list to hold the unknown XML node namespaces that getting passed in from the xml file
		protected List<XElement> _UnknownNodes = new System.Collections.Generic.List<XElement>();
		// protected list to hold the unknown XML node attribute namespaces that getting passed in from the xml file
		protected List<XAttribute> _UnknownAttributes = new System.Collections.Generic.List<XAttribute>();
		// a flag used to tell if the OnPropertyChanged is suppose to do anything
		bool _SendNotification = true;

		#endregion
	}
	
}
