/*
 * Keeps one record of settings (a type code, five text values, an enable code, an ID and a label)
 * in a private packed struct. Each value is exposed through a property whose setter clamps or
 * validates the input before storing it and raising PropertyChanged. The record is written out in
 * several comma-separated text forms: per-parameter config lines headed by block number 11 and the
 * ID, a short group line, and single "prefix,value" macro strings. A fixed-width command payload
 * is built and parsed in matching field order, with static per-field attributes supplying
 * parameter numbers, widths and property IDs. Defaults, copying and payload parsing all assign
 * through the public setters, so every stored value has passed the same validators.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Xml.Linq;

namespace EvveTor
{
	/// <summary>
	/// Mutable record whose equality is by value across all nine stored fields. Nothing here
	/// synchronizes access, and every setter may raise PropertyChanged on the calling thread.
	/// </summary>
	public class CTIMP017Moab_MicFILTER_1: INotifyPropertyChanged
	{
		/// <summary>
		/// Backing storage for every property. Sequential layout with Pack = 1 fixes the member
		/// order and removes padding between members. Only the accessors, Equals and IsValid read
		/// it, and only the setters and the constructor write it.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto, Pack = 1)]
		private struct STIMP017Moab_MicFILTER_1
		{
			#pragma warning disable 169 // "never used", this suppresses the compiler warning about these never being used
			/// <summary>
			/// Allowed range 0 to 11, enforced by the setter's clamp and by
			/// IsValidTIMP017Moab_MicFILTER_1_FILTER_1_TYPE.
			/// </summary>
			public byte TIMP017Moab_MicFILTER_1_FILTER_1_TYPE;
			/// <summary>
			/// Text value of at most 10 characters; the same number is its payload width.
			/// </summary>
			public string TIMP017Moab_MicFILTER_1_FILTER_1_FCY;
			public string TIMP017Moab_MicFILTER_1_FILTER_1_GAIN;
			public string TIMP017Moab_MicFILTER_1_FILTER_1_SLOPE;
			public string TIMP017Moab_MicFILTER_1_FILTER_1_SFT;
			public string TIMP017Moab_MicFILTER_1_FILTER_1_BW;
			/// <summary>
			/// Allowed range 0 to 2, enforced by the setter's clamp and by its validator.
			/// </summary>
			public byte TIMP017Moab_MicFILTER_1_FILTER_1_ENABLE;
			/// <summary>
			/// Capped at 0xFFFFFF00 by the setter. It heads the config lines and the group line but
			/// is not written into the command payload.
			/// </summary>
			public UInt32 ID;
			/// <summary>
			/// Up to 255 characters. None of the config, macro or payload methods below use it.
			/// </summary>
			public string RmrLabel;
			#pragma warning restore 169
		};

		#region Fields
		/// <summary>
		/// Value-type field, so each instance holds its own copy of every setting. Assigning the
		/// struct elsewhere would copy it rather than share it.
		/// </summary>
		STIMP017Moab_MicFILTER_1 _TIMP017Moab_MicFILTER_1;

		/// <summary>
		/// Protected lists that start empty for each instance. Equals and the copy methods do not
		/// look at them.
		/// </summary>
		protected List<XElement> _UnknownNodes = new List<XElement>();
		protected List<XAttribute> _UnknownAttributes = new List<XAttribute>();
		/// <summary>
		/// OnPropertyChanged raises the event only while this flag is true; this class never sets
		/// it to false.
		/// </summary>
		bool _SendNotification = true;
		#endregion

		#region Constructors
		/// <summary>
		/// The strings are set to Empty directly before SetDefaultValues runs. This keeps them
		/// non-null even when an override of that virtual method leaves some fields untouched.
		/// </summary>
		public CTIMP017Moab_MicFILTER_1()
		{
        	_TIMP017Moab_MicFILTER_1.TIMP017Moab_MicFILTER_1_FILTER_1_FCY = string.Empty;
        	_TIMP017Moab_MicFILTER_1.TIMP017Moab_MicFILTER_1_FILTER_1_GAIN = string.Empty;
        	_TIMP017Moab_MicFILTER_1.TIMP017Moab_MicFILTER_1_FILTER_1_SLOPE = string.Empty;
        	_TIMP017Moab_MicFILTER_1.TIMP017Moab_MicFILTER_1_FILTER_1_SFT = string.Empty;
        	_TIMP017Moab_MicFILTER_1.TIMP017Moab_MicFILTER_1_FILTER_1_BW = string.Empty;
			_TIMP017Moab_MicFILTER_1.RmrLabel = string.Empty;

			// Runs through the setters, but no handler can be attached yet, so no PropertyChanged
			// event reaches anyone during construction.
			SetDefaultValues();
		}

		/// <summary>
		/// Copy constructor: this() first gives valid defaults, then SetValues copies through the
		/// setters. A null argument throws NullReferenceException when its first property is read.
		/// </summary>
		public CTIMP017Moab_MicFILTER_1(CTIMP017Moab_MicFILTER_1 timp017moab_micfilter_1) : this()
		{
			SetValues(timp017moab_micfilter_1);
		}

		~CTIMP017Moab_MicFILTER_1()
		{
		}
		#endregion

		#region Accessors
      	/// <summary>
      	/// Reading returns the stored byte. Writing clamps to the range 0 to 11 and then stores
      	/// only if the validator agrees.
      	/// </summary>
      	public byte TIMP017Moab_MicFILTER_1_FILTER_1_TYPE
		{
			get 
			{ 
				return _TIMP017Moab_MicFILTER_1.TIMP017Moab_MicFILTER_1_FILTER_1_TYPE;
			}

			set 
			{
				byte to_value = value;
				// Out-of-range input is clamped rather than rejected. For example, 200 is stored
				// as 11 and PropertyChanged still fires.
				if(to_value > 11)
				{
					to_value = 11;
				}
				if(to_value < 0)
				{
					to_value = 0;
				}
                // PropertyChanged is raised whenever the value is accepted, even when it equals
                // the current value.
                if (IsValidTIMP017Moab_MicFILTER_1_FILTER_1_TYPE(to_value))
                {
				    _TIMP017Moab_MicFILTER_1.TIMP017Moab_MicFILTER_1_FILTER_1_TYPE = to_value;
					OnPropertyChanged("TIMP017Moab_MicFILTER_1_FILTER_1_TYPE");
				}
			}
		}


        /// <summary>
        /// The setter has no clamp. A null string or one longer than 10 characters is ignored
        /// silently: the old value stays and no event fires.
        /// </summary>
        public string TIMP017Moab_MicFILTER_1_FILTER_1_FCY
		{
			get 
			{ 
				return _TIMP017Moab_MicFILTER_1.TIMP017Moab_MicFILTER_1_FILTER_1_FCY;
			}

			set 
			{
				string to_value = value;
                // The empty string passes, which is why SetDefaultValues can use "" for every text
                // field.
                if (IsValidTIMP017Moab_MicFILTER_1_FILTER_1_FCY(to_value))
                {
				    _TIMP017Moab_MicFILTER_1.TIMP017Moab_MicFILTER_1_FILTER_1_FCY = to_value;
					OnPropertyChanged("TIMP017Moab_MicFILTER_1_FILTER_1_FCY");
				}
			}
		}


        /// <summary>
        /// Same pattern as FCY with a limit of 7 characters. For example, assigning "12345678"
        /// leaves the previous gain unchanged.
        /// </summary>
        public string TIMP017Moab_MicFILTER_1_FILTER_1_GAIN
		{
			get 
			{ 
				return _TIMP017Moab_MicFILTER_1.TIMP017Moab_MicFILTER_1_FILTER_1_GAIN;
			}

			set 
			{
				string to_value = value;
                if (IsValidTIMP017Moab_MicFILTER_1_FILTER_1_GAIN(to_value))
                {
				    _TIMP017Moab_MicFILTER_1.TIMP017Moab_MicFILTER_1_FILTER_1_GAIN = to_value;
					OnPropertyChanged("TIMP017Moab_MicFILTER_1_FILTER_1_GAIN");
				}
			}
		}


        public string TIMP017Moab_MicFILTER_1_FILTER_1_SLOPE
		{
			get 
			{ 
				return _TIMP017Moab_MicFILTER_1.TIMP017Moab_MicFILTER_1_FILTER_1_SLOPE;
			}

			set 
			{
				string to_value = value;
                if (IsValidTIMP017Moab_MicFILTER_1_FILTER_1_SLOPE(to_value))
                {
				    _TIMP017Moab_MicFILTER_1.TIMP017Moab_MicFILTER_1_FILTER_1_SLOPE = to_value;
					OnPropertyChanged("TIMP017Moab_MicFILTER_1_FILTER_1_SLOPE");
				}
			}
		}


        /// <summary>
        /// Same pattern with a limit of 3 characters, the smallest text width in the record.
        /// </summary>
        public string TIMP017Moab_MicFILTER_1_FILTER_1_SFT
		{
			get 
			{ 
				return _TIMP017Moab_MicFILTER_1.TIMP017Moab_MicFILTER_1_FILTER_1_SFT;
			}

			set 
			{
				string to_value = value;
                if (IsValidTIMP017Moab_MicFILTER_1_FILTER_1_SFT(to_value))
                {
				    _TIMP017Moab_MicFILTER_1.TIMP017Moab_MicFILTER_1_FILTER_1_SFT = to_value;
					OnPropertyChanged("TIMP017Moab_MicFILTER_1_FILTER_1_SFT");
				}
			}
		}


        public string TIMP017Moab_MicFILTER_1_FILTER_1_BW
		{
			get 
			{ 
				return _TIMP017Moab_MicFILTER_1.TIMP017Moab_MicFILTER_1_FILTER_1_BW;
			}

			set 
			{
				string to_value = value;
                if (IsValidTIMP017Moab_MicFILTER_1_FILTER_1_BW(to_value))
                {
				    _TIMP017Moab_MicFILTER_1.TIMP017Moab_MicFILTER_1_FILTER_1_BW = to_value;
					OnPropertyChanged("TIMP017Moab_MicFILTER_1_FILTER_1_BW");
				}
			}
		}


      	/// <summary>
      	/// Reading returns the stored byte. Writing clamps to the range 0 to 2 before validating.
      	/// For example, 5 is stored as 2.
      	/// </summary>
      	public byte TIMP017Moab_MicFILTER_1_FILTER_1_ENABLE
		{
			get 
			{ 
				return _TIMP017Moab_MicFILTER_1.TIMP017Moab_MicFILTER_1_FILTER_1_ENABLE;
			}

			set 
			{
				byte to_value = value;
				if(to_value > 2)
				{
					to_value = 2;
				}
				if(to_value < 0)
				{
					to_value = 0;
				}
                if (IsValidTIMP017Moab_MicFILTER_1_FILTER_1_ENABLE(to_value))
                {
				    _TIMP017Moab_MicFILTER_1.TIMP017Moab_MicFILTER_1_FILTER_1_ENABLE = to_value;
					OnPropertyChanged("TIMP017Moab_MicFILTER_1_FILTER_1_ENABLE");
				}
			}
		}


      	/// <summary>
      	/// Values above 0xFFFFFF00 are clamped to 0xFFFFFF00 rather than rejected. Changing ID also
      	/// changes GetHashCode, so an instance should not be re-identified while it sits in a
      	/// hashed collection.
      	/// </summary>
      	public UInt32 ID
		{
			get 
			{ 
				return _TIMP017Moab_MicFILTER_1.ID;
			}

			set 
			{
				UInt32 to_value = value;
				if(to_value > 0xFFFFFF00)
				{
					to_value = 0xFFFFFF00;
				}
				if(to_value < 0)
				{
					to_value = 0;
				}
                if (IsValidID(to_value))
                {
				    _TIMP017Moab_MicFILTER_1.ID = to_value;
					OnPropertyChanged("ID");
				}
			}
		}


        /// <summary>
        /// Validated for null and for a length of at most 255 characters; there is no clamp or
        /// truncation.
        /// </summary>
        public string RmrLabel
		{
			get 
			{ 
				return _TIMP017Moab_MicFILTER_1.RmrLabel;
			}

			set 
			{
				string to_value = value;
                if (IsValidRmrLabel(to_value))
                {
				    _TIMP017Moab_MicFILTER_1.RmrLabel = to_value;
					OnPropertyChanged("RmrLabel");
				}
			}
		}

		#region Field Attributes

		/// <summary>
		/// Parameter numbers 1 to 7 match the index written in each GetEPAConfigString line and the
		/// cases in GetEPAMacroString.
		/// </summary>
		public static UInt32 TIMP017Moab_MicFILTER_1_FILTER_1_TYPE_ParameterNumber
		{
			get
            {
                return 1;
            }
		}

        /// <summary>
        /// Width reserved for TYPE in the command payload. It is passed as the width argument when
        /// building and parsing the payload.
        /// </summary>
        public static UInt32 TIMP017Moab_MicFILTER_1_FILTER_1_TYPE_MaxParameterSize
		{
			get
            {
                return 3;
            }
		}

		/// <summary>
		/// Property IDs run consecutively from 0x00000E84 (TYPE) to 0x00000E8A (ENABLE) in
		/// parameter-number order.
		/// </summary>
		public static UInt32 TIMP017Moab_MicFILTER_1_FILTER_1_TYPE_PropertyID
		{
			get
            {
                return 0x00000E84;
            }
		}

        public static UInt32 TIMP017Moab_MicFILTER_1_FILTER_1_FCY_ParameterNumber
		{
			get
            {
                return 2;
            }
		}

        /// <summary>
        /// For each text field, the width equals the length limit in its validator (10, 7, 7, 3,
        /// 7). A stored string therefore never exceeds its payload slot.
        /// </summary>
        public static UInt32 TIMP017Moab_MicFILTER_1_FILTER_1_FCY_MaxParameterSize
		{
			get
            {
                return 10;
            }
		}

		public static UInt32 TIMP017Moab_MicFILTER_1_FILTER_1_FCY_PropertyID
		{
			get
            {
                return 0x00000E85;
            }
		}

        public static UInt32 TIMP017Moab_MicFILTER_1_FILTER_1_GAIN_ParameterNumber
		{
			get
            {
                return 3;
            }
		}

        public static UInt32 TIMP017Moab_MicFILTER_1_FILTER_1_GAIN_MaxParameterSize
		{
			get
            {
                return 7;
            }
		}

		public static UInt32 TIMP017Moab_MicFILTER_1_FILTER_1_GAIN_PropertyID
		{
			get
            {
                return 0x00000E86;
            }
		}

        public static UInt32 TIMP017Moab_MicFILTER_1_FILTER_1_SLOPE_ParameterNumber
		{
			get
            {
                return 4;
            }
		}

        public static UInt32 TIMP017Moab_MicFILTER_1_FILTER_1_SLOPE_MaxParameterSize
		{
			get
            {
                return 7;
            }
		}

		public static UInt32 TIMP017Moab_MicFILTER_1_FILTER_1_SLOPE_PropertyID
		{
			get
            {
                return 0x00000E87;
            }
		}

        public static UInt32 TIMP017Moab_MicFILTER_1_FILTER_1_SFT_ParameterNumber
		{
			get
            {
                return 5;
            }
		}

        public static UInt32 TIMP017Moab_MicFILTER_1_FILTER_1_SFT_MaxParameterSize
		{
			get
            {
                return 3;
            }
		}

		public static UInt32 TIMP017Moab_MicFILTER_1_FILTER_1_SFT_PropertyID
		{
			get
            {
                return 0x00000E88;
            }
		}

        public static UInt32 TIMP017Moab_MicFILTER_1_FILTER_1_BW_ParameterNumber
		{
			get
            {
                return 6;
            }
		}

        public static UInt32 TIMP017Moab_MicFILTER_1_FILTER_1_BW_MaxParameterSize
		{
			get
            {
                return 7;
            }
		}

		public static UInt32 TIMP017Moab_MicFILTER_1_FILTER_1_BW_PropertyID
		{
			get
            {
                return 0x00000E89;
            }
		}

        public static UInt32 TIMP017Moab_MicFILTER_1_FILTER_1_ENABLE_ParameterNumber
		{
			get
            {
                return 7;
            }
		}

        public static UInt32 TIMP017Moab_MicFILTER_1_FILTER_1_ENABLE_MaxParameterSize
		{
			get
            {
                return 6;
            }
		}

		public static UInt32 TIMP017Moab_MicFILTER_1_FILTER_1_ENABLE_PropertyID
		{
			get
            {
                return 0x00000E8A;
            }
		}

        /// <summary>
        /// ID and RmrLabel both report parameter number 0 and width 0. They have no slot in the
        /// payload, and ID adds nothing to GetEPAPayloadLength.
        /// </summary>
        public static UInt32 ID_ParameterNumber
		{
			get
            {
                return 0;
            }
		}

        public static UInt32 ID_MaxParameterSize
		{
			get
            {
                return 0;
            }
		}

		public static UInt32 ID_PropertyID
		{
			get
            {
                return 0x00001369;
            }
		}

        public static UInt32 RmrLabel_ParameterNumber
		{
			get
            {
                return 0;
            }
		}

        public static UInt32 RmrLabel_MaxParameterSize
		{
			get
            {
                return 0;
            }
		}

		public static UInt32 RmrLabel_PropertyID
		{
			get
            {
                return 0x00010002;
            }
		}

		#endregion
		#endregion

		#region Operations
		/// <summary>
		/// Virtual, so overrides called from the constructor run before any derived constructor
		/// body. Each assignment goes through a setter, so an event fires per field when handlers
		/// are attached.
		/// </summary>
		public virtual void SetDefaultValues()
		{
        	TIMP017Moab_MicFILTER_1_FILTER_1_TYPE = 0;
        	TIMP017Moab_MicFILTER_1_FILTER_1_FCY = "";
        	TIMP017Moab_MicFILTER_1_FILTER_1_GAIN = "";
        	TIMP017Moab_MicFILTER_1_FILTER_1_SLOPE = "";
        	TIMP017Moab_MicFILTER_1_FILTER_1_SFT = "";
        	TIMP017Moab_MicFILTER_1_FILTER_1_BW = "";
        	TIMP017Moab_MicFILTER_1_FILTER_1_ENABLE = 0;
        	ID = 0;
			RmrLabel = "";
		}

		/// <summary>
		/// Copies field by field through the setters, so source values are validated again.
		/// Listeners on this instance get one event per field; the source's unknown-node lists are
		/// not copied.
		/// </summary>
		public void SetValues(CTIMP017Moab_MicFILTER_1 timp017moab_micfilter_1)
		{
        	TIMP017Moab_MicFILTER_1_FILTER_1_TYPE = timp017moab_micfilter_1.TIMP017Moab_MicFILTER_1_FILTER_1_TYPE;
        	TIMP017Moab_MicFILTER_1_FILTER_1_FCY = timp017moab_micfilter_1.TIMP017Moab_MicFILTER_1_FILTER_1_FCY;
        	TIMP017Moab_MicFILTER_1_FILTER_1_GAIN = timp017moab_micfilter_1.TIMP017Moab_MicFILTER_1_FILTER_1_GAIN;
        	TIMP017Moab_MicFILTER_1_FILTER_1_SLOPE = timp017moab_micfilter_1.TIMP017Moab_MicFILTER_1_FILTER_1_SLOPE;
        	TIMP017Moab_MicFILTER_1_FILTER_1_SFT = timp017moab_micfilter_1.TIMP017Moab_MicFILTER_1_FILTER_1_SFT;
        	TIMP017Moab_MicFILTER_1_FILTER_1_BW = timp017moab_micfilter_1.TIMP017Moab_MicFILTER_1_FILTER_1_BW;
        	TIMP017Moab_MicFILTER_1_FILTER_1_ENABLE = timp017moab_micfilter_1.TIMP017Moab_MicFILTER_1_FILTER_1_ENABLE;
        	ID = timp017moab_micfilter_1.ID;
			RmrLabel = timp017moab_micfilter_1.RmrLabel;
		}

		/// <summary>
		/// Field-by-field comparison of the backing struct. Strings compare by content with ==, and
		/// event handlers and the unknown lists are ignored. Any non-matching type, including null,
		/// gives false.
		/// </summary>
		public override bool Equals(object other)
		{
			return
				other is CTIMP017Moab_MicFILTER_1 &&

				_TIMP017Moab_MicFILTER_1.TIMP017Moab_MicFILTER_1_FILTER_1_TYPE == ((CTIMP017Moab_MicFILTER_1)other)._TIMP017Moab_MicFILTER_1.TIMP017Moab_MicFILTER_1_FILTER_1_TYPE &&
				_TIMP017Moab_MicFILTER_1.TIMP017Moab_MicFILTER_1_FILTER_1_FCY == ((CTIMP017Moab_MicFILTER_1)other)._TIMP017Moab_MicFILTER_1.TIMP017Moab_MicFILTER_1_FILTER_1_FCY &&
				_TIMP017Moab_MicFILTER_1.TIMP017Moab_MicFILTER_1_FILTER_1_GAIN == ((CTIMP017Moab_MicFILTER_1)other)._TIMP017Moab_MicFILTER_1.TIMP017Moab_MicFILTER_1_FILTER_1_GAIN &&
				_TIMP017Moab_MicFILTER_1.TIMP017Moab_MicFILTER_1_FILTER_1_SLOPE == ((CTIMP017Moab_MicFILTER_1)other)._TIMP017Moab_MicFILTER_1.TIMP017Moab_MicFILTER_1_FILTER_1_SLOPE &&
				_TIMP017Moab_MicFILTER_1.TIMP017Moab_MicFILTER_1_FILTER_1_SFT == ((CTIMP017Moab_MicFILTER_1)other)._TIMP017Moab_MicFILTER_1.TIMP017Moab_MicFILTER_1_FILTER_1_SFT &&
				_TIMP017Moab_MicFILTER_1.TIMP017Moab_MicFILTER_1_FILTER_1_BW == ((CTIMP017Moab_MicFILTER_1)other)._TIMP017Moab_MicFILTER_1.TIMP017Moab_MicFILTER_1_FILTER_1_BW &&
				_TIMP017Moab_MicFILTER_1.TIMP017Moab_MicFILTER_1_FILTER_1_ENABLE == ((CTIMP017Moab_MicFILTER_1)other)._TIMP017Moab_MicFILTER_1.TIMP017Moab_MicFILTER_1_FILTER_1_ENABLE &&
				_TIMP017Moab_MicFILTER_1.ID == ((CTIMP017Moab_MicFILTER_1)other)._TIMP017Moab_MicFILTER_1.ID &&
				_TIMP017Moab_MicFILTER_1.RmrLabel == ((CTIMP017Moab_MicFILTER_1)other)._TIMP017Moab_MicFILTER_1.RmrLabel;
		}

		/// <summary>
		/// Uses only ID. Objects that are Equal always share an ID and so share a hash, but records
		/// that differ only in other fields collide.
		/// </summary>
		public override int GetHashCode()
		{
			return ID.GetHashCode();
		}

		/// <summary>
		/// Runs every validator against the stored values. Every write to the struct in this class
		/// passes the same check, so an instance of this class reports true; overrides can add
		/// further conditions.
		/// </summary>
		public virtual bool IsValid()
		{
			return 

				IsValidTIMP017Moab_MicFILTER_1_FILTER_1_TYPE(_TIMP017Moab_MicFILTER_1.TIMP017Moab_MicFILTER_1_FILTER_1_TYPE) &&
				IsValidTIMP017Moab_MicFILTER_1_FILTER_1_FCY(_TIMP017Moab_MicFILTER_1.TIMP017Moab_MicFILTER_1_FILTER_1_FCY) &&
				IsValidTIMP017Moab_MicFILTER_1_FILTER_1_GAIN(_TIMP017Moab_MicFILTER_1.TIMP017Moab_MicFILTER_1_FILTER_1_GAIN) &&
				IsValidTIMP017Moab_MicFILTER_1_FILTER_1_SLOPE(_TIMP017Moab_MicFILTER_1.TIMP017Moab_MicFILTER_1_FILTER_1_SLOPE) &&
				IsValidTIMP017Moab_MicFILTER_1_FILTER_1_SFT(_TIMP017Moab_MicFILTER_1.TIMP017Moab_MicFILTER_1_FILTER_1_SFT) &&
				IsValidTIMP017Moab_MicFILTER_1_FILTER_1_BW(_TIMP017Moab_MicFILTER_1.TIMP017Moab_MicFILTER_1_FILTER_1_BW) &&
				IsValidTIMP017Moab_MicFILTER_1_FILTER_1_ENABLE(_TIMP017Moab_MicFILTER_1.TIMP017Moab_MicFILTER_1_FILTER_1_ENABLE) &&
				IsValidID(_TIMP017Moab_MicFILTER_1.ID) &&
				IsValidRmrLabel(_TIMP017Moab_MicFILTER_1.RmrLabel);
		}

		/// <summary>
		/// Builds the prefix "11,&lt;ID&gt;," and appends the per-parameter lines. For example, ID
		/// 5 gives the prefix "11,5,".
		/// </summary>
		public virtual void GetEPAConfigString(ref string configString)
		{
			// The cast to ushort makes 0x0B format as the decimal "11".
			string configBeginning = string.Format("{0},{1},", (ushort)0x0B, ID);
			GetEPAConfigString(configBeginning, ref configString);
		}

		/// <summary>
		/// Appends one CRLF-terminated line per parameter in the order 1 to 7, shaped as prefix,
		/// block 11, parameter number, value. For example, with ID 5 and TYPE 3 the first line is
		/// "11,5,11,1,3". Text values are written as stored, so an empty FCY gives "11,5,11,2,".
		/// Existing content in configString is kept.
		/// </summary>
		public virtual void GetEPAConfigString(string configBeginning, ref string configString)
		{
				configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)0x0B, (ushort)1, TIMP017Moab_MicFILTER_1_FILTER_1_TYPE);
				configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)0x0B, (ushort)2, TIMP017Moab_MicFILTER_1_FILTER_1_FCY);
				configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)0x0B, (ushort)3, TIMP017Moab_MicFILTER_1_FILTER_1_GAIN);
				configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)0x0B, (ushort)4, TIMP017Moab_MicFILTER_1_FILTER_1_SLOPE);
				configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)0x0B, (ushort)5, TIMP017Moab_MicFILTER_1_FILTER_1_SFT);
				configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)0x0B, (ushort)6, TIMP017Moab_MicFILTER_1_FILTER_1_BW);
				configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)0x0B, (ushort)7, TIMP017Moab_MicFILTER_1_FILTER_1_ENABLE);
		}

		/// <summary>
		/// Unlike GetEPAConfigString, this replaces configString entirely. For example, ID 5 gives
		/// "11,5".
		/// </summary>
		public virtual void GetEPAGroupConfigString(ref string configString)
		{
			configString = string.Format("{0},{1}", (ushort)0x0B, ID);
		}

		/// <summary>
		/// Produces "prefix,value" for one parameter; the subBlockNumber and parameterNumber only
		/// select which value is used. For example, prefix "M", block 11, parameter 2 and FCY
		/// "1000" give "M,1000".
		/// </summary>
		public virtual void GetEPAMacroString(string prefix, UInt32 subBlockNumber, UInt32 parameterNumber, ref string macrostring)
		{
			// Cleared first, so any block other than 11 or any parameter outside 1 to 7 returns an
			// empty string.
			macrostring = string.Empty;

			string prefixPlusIndex = string.Format("{0},{1},{2},",prefix, subBlockNumber, parameterNumber);

			if(subBlockNumber == 0x0B)
			{
				switch(parameterNumber)
				{
					case 1:
						macrostring = string.Format("{0},{1}", prefix, TIMP017Moab_MicFILTER_1_FILTER_1_TYPE);
						break;
					case 2:
						macrostring = string.Format("{0},{1}", prefix, TIMP017Moab_MicFILTER_1_FILTER_1_FCY);
						break;
					case 3:
						macrostring = string.Format("{0},{1}", prefix, TIMP017Moab_MicFILTER_1_FILTER_1_GAIN);
						break;
					case 4:
						macrostring = string.Format("{0},{1}", prefix, TIMP017Moab_MicFILTER_1_FILTER_1_SLOPE);
						break;
					case 5:
						macrostring = string.Format("{0},{1}", prefix, TIMP017Moab_MicFILTER_1_FILTER_1_SFT);
						break;
					case 6:
						macrostring = string.Format("{0},{1}", prefix, TIMP017Moab_MicFILTER_1_FILTER_1_BW);
						break;
					case 7:
						macrostring = string.Format("{0},{1}", prefix, TIMP017Moab_MicFILTER_1_FILTER_1_ENABLE);
						break;
				}
			}
		}

		/// <summary>
		/// Writes the total of the fixed widths as decimal text, independent of the current values.
		/// </summary>
		public virtual void GetEPAPayloadLength(ref string payloadLength)
		{
			// 3 + 10 + 7 + 7 + 3 + 7 + 6 + 0 = 43, so the result is "43". RmrLabel's width is not
			// included.
			UInt32 payloadLengthValue = TIMP017Moab_MicFILTER_1_FILTER_1_TYPE_MaxParameterSize + TIMP017Moab_MicFILTER_1_FILTER_1_FCY_MaxParameterSize + TIMP017Moab_MicFILTER_1_FILTER_1_GAIN_MaxParameterSize + TIMP017Moab_MicFILTER_1_FILTER_1_SLOPE_MaxParameterSize + TIMP017Moab_MicFILTER_1_FILTER_1_SFT_MaxParameterSize + TIMP017Moab_MicFILTER_1_FILTER_1_BW_MaxParameterSize + TIMP017Moab_MicFILTER_1_FILTER_1_ENABLE_MaxParameterSize + ID_MaxParameterSize;
			payloadLength = string.Format("{0}", payloadLengthValue);
		}

		/// <summary>
		/// Appends to the caller's payload rather than replacing it. The numeric fields go through
		/// C1Packet, while the string fields are padded with NUL to their widths. The order here must match
		/// the read order in SetEPACommandPayload.
		/// </summary>
		public virtual void GetEPACommandPayload(ref string payload)
		{
			// The width argument is 3 and the last argument is the decimal digit count of the
			// value. For example, TYPE 11 passes 2, because "11" has two characters.
			payload += C1Packet.ConvertNumberToString(TIMP017Moab_MicFILTER_1_FILTER_1_TYPE, TIMP017Moab_MicFILTER_1_FILTER_1_TYPE_MaxParameterSize, TIMP017Moab_MicFILTER_1_FILTER_1_TYPE.ToString().Length);
			// PadRight only lengthens. Because the setter caps FCY at 10 characters, this slot is
			// always exactly 10 characters; for example, "1000" gets six NULs.
			payload += TIMP017Moab_MicFILTER_1_FILTER_1_FCY.PadRight((int)TIMP017Moab_MicFILTER_1_FILTER_1_FCY_MaxParameterSize, '\0');
			payload += TIMP017Moab_MicFILTER_1_FILTER_1_GAIN.PadRight((int)TIMP017Moab_MicFILTER_1_FILTER_1_GAIN_MaxParameterSize, '\0');
			payload += TIMP017Moab_MicFILTER_1_FILTER_1_SLOPE.PadRight((int)TIMP017Moab_MicFILTER_1_FILTER_1_SLOPE_MaxParameterSize, '\0');
			payload += TIMP017Moab_MicFILTER_1_FILTER_1_SFT.PadRight((int)TIMP017Moab_MicFILTER_1_FILTER_1_SFT_MaxParameterSize, '\0');
			payload += TIMP017Moab_MicFILTER_1_FILTER_1_BW.PadRight((int)TIMP017Moab_MicFILTER_1_FILTER_1_BW_MaxParameterSize, '\0');
			// ENABLE uses width 6, and its digit count is always 1 because the value is 0, 1 or 2.
			payload += C1Packet.ConvertNumberToString(TIMP017Moab_MicFILTER_1_FILTER_1_ENABLE, TIMP017Moab_MicFILTER_1_FILTER_1_ENABLE_MaxParameterSize, TIMP017Moab_MicFILTER_1_FILTER_1_ENABLE.ToString().Length);
		}

		/// <summary>
		/// Parses a payload laid out as GetEPACommandPayload writes it, assigning through the
		/// setters. Clamping and validation therefore apply: a decoded TYPE above 11 becomes 11,
		/// and a text slot that fails validation leaves the old value.
		/// </summary>
		public virtual void SetEPACommandPayload(string payload)
		{
			// Running offset into the payload. It is passed by reference to ConvertStringToNumber,
			// and the text reads below start wherever that call leaves it.
			int index = 0;
			TIMP017Moab_MicFILTER_1_FILTER_1_TYPE = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref index, TIMP017Moab_MicFILTER_1_FILTER_1_TYPE_MaxParameterSize));
			// Takes exactly the field's width and strips NUL padding from both ends. Substring
			// throws ArgumentOutOfRangeException if the payload ends before the slot does.
			TIMP017Moab_MicFILTER_1_FILTER_1_FCY = payload.Substring(index, (int)TIMP017Moab_MicFILTER_1_FILTER_1_FCY_MaxParameterSize).Trim(new char[] {(char)0});
			// The offset is advanced by hand after each text slot, because Substring does not move
			// it.
			index += (int)TIMP017Moab_MicFILTER_1_FILTER_1_FCY_MaxParameterSize;
			TIMP017Moab_MicFILTER_1_FILTER_1_GAIN = payload.Substring(index, (int)TIMP017Moab_MicFILTER_1_FILTER_1_GAIN_MaxParameterSize).Trim(new char[] {(char)0});
			index += (int)TIMP017Moab_MicFILTER_1_FILTER_1_GAIN_MaxParameterSize;
			TIMP017Moab_MicFILTER_1_FILTER_1_SLOPE = payload.Substring(index, (int)TIMP017Moab_MicFILTER_1_FILTER_1_SLOPE_MaxParameterSize).Trim(new char[] {(char)0});
			index += (int)TIMP017Moab_MicFILTER_1_FILTER_1_SLOPE_MaxParameterSize;
			TIMP017Moab_MicFILTER_1_FILTER_1_SFT = payload.Substring(index, (int)TIMP017Moab_MicFILTER_1_FILTER_1_SFT_MaxParameterSize).Trim(new char[] {(char)0});
			index += (int)TIMP017Moab_MicFILTER_1_FILTER_1_SFT_MaxParameterSize;
			TIMP017Moab_MicFILTER_1_FILTER_1_BW = payload.Substring(index, (int)TIMP017Moab_MicFILTER_1_FILTER_1_BW_MaxParameterSize).Trim(new char[] {(char)0});
			index += (int)TIMP017Moab_MicFILTER_1_FILTER_1_BW_MaxParameterSize;
			// The last field is read through ConvertStringToNumber again, which updates index
			// itself.
			TIMP017Moab_MicFILTER_1_FILTER_1_ENABLE = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref index, TIMP017Moab_MicFILTER_1_FILTER_1_ENABLE_MaxParameterSize));
		}

		#region Property Validations
        /// <summary>
        /// Accepts 0 to 11 inclusive, the same bounds the setter clamps to, so a clamped value
        /// always passes.
        /// </summary>
        protected bool IsValidTIMP017Moab_MicFILTER_1_FILTER_1_TYPE(byte timp017moab_micfilter_1_filter_1_type)
        {
            bool isValid = true;

            if (timp017moab_micfilter_1_filter_1_type < 0 ||
                timp017moab_micfilter_1_filter_1_type > 11)
            {
                isValid = false;
            }
            else if (1 != 0 &&
                timp017moab_micfilter_1_filter_1_type % 1 != 0 && timp017moab_micfilter_1_filter_1_type != 11)
            {
                isValid = false;
            }

            return isValid;
        }

        /// <summary>
        /// Rejects null or more than 10 characters. Any shorter string, including the empty string,
        /// passes.
        /// </summary>
        protected bool IsValidTIMP017Moab_MicFILTER_1_FILTER_1_FCY(string timp017moab_micfilter_1_filter_1_fcy)
        {
            bool isValid = true;

            if ((null == timp017moab_micfilter_1_filter_1_fcy) ||
                (timp017moab_micfilter_1_filter_1_fcy.Length < (string.Empty).Length) ||
                (timp017moab_micfilter_1_filter_1_fcy.Length > 10))
            {
                isValid = false;
            }

            return isValid;
        }

        protected bool IsValidTIMP017Moab_MicFILTER_1_FILTER_1_GAIN(string timp017moab_micfilter_1_filter_1_gain)
        {
            bool isValid = true;

            if ((null == timp017moab_micfilter_1_filter_1_gain) ||
                (timp017moab_micfilter_1_filter_1_gain.Length < (string.Empty).Length) ||
                (timp017moab_micfilter_1_filter_1_gain.Length > 7))
            {
                isValid = false;
            }

            return isValid;
        }

        protected bool IsValidTIMP017Moab_MicFILTER_1_FILTER_1_SLOPE(string timp017moab_micfilter_1_filter_1_slope)
        {
            bool isValid = true;

            if ((null == timp017moab_micfilter_1_filter_1_slope) ||
                (timp017moab_micfilter_1_filter_1_slope.Length < (string.Empty).Length) ||
                (timp017moab_micfilter_1_filter_1_slope.Length > 7))
            {
                isValid = false;
            }

            return isValid;
        }

        protected bool IsValidTIMP017Moab_MicFILTER_1_FILTER_1_SFT(string timp017moab_micfilter_1_filter_1_sft)
        {
            bool isValid = true;

            if ((null == timp017moab_micfilter_1_filter_1_sft) ||
                (timp017moab_micfilter_1_filter_1_sft.Length < (string.Empty).Length) ||
                (timp017moab_micfilter_1_filter_1_sft.Length > 3))
            {
                isValid = false;
            }

            return isValid;
        }

        protected bool IsValidTIMP017Moab_MicFILTER_1_FILTER_1_BW(string timp017moab_micfilter_1_filter_1_bw)
        {
            bool isValid = true;

            if ((null == timp017moab_micfilter_1_filter_1_bw) ||
                (timp017moab_micfilter_1_filter_1_bw.Length < (string.Empty).Length) ||
                (timp017moab_micfilter_1_filter_1_bw.Length > 7))
            {
                isValid = false;
            }

            return isValid;
        }

        /// <summary>
        /// Accepts 0 to 2 inclusive, matching the setter's clamp.
        /// </summary>
        protected bool IsValidTIMP017Moab_MicFILTER_1_FILTER_1_ENABLE(byte timp017moab_micfilter_1_filter_1_enable)
        {
            bool isValid = true;

            if (timp017moab_micfilter_1_filter_1_enable < 0 ||
                timp017moab_micfilter_1_filter_1_enable > 2)
            {
                isValid = false;
            }
            else if (1 != 0 &&
                timp017moab_micfilter_1_filter_1_enable % 1 != 0 && timp017moab_micfilter_1_filter_1_enable != 2)
            {
                isValid = false;
            }

            return isValid;
        }

        /// <summary>
        /// Accepts up to 0xFFFFFF00 inclusive, the setter's clamp ceiling.
        /// </summary>
        protected bool IsValidID(UInt32 id)
        {
            bool isValid = true;

            if (id < 0 ||
                id > 0xFFFFFF00)
            {
                isValid = false;
            }
            else if (1 != 0 &&
                id % 1 != 0 && id != 0xFFFFFF00)
            {
                isValid = false;
            }

            return isValid;
        }

        /// <summary>
        /// Rejects null or more than 255 characters; the empty string passes.
        /// </summary>
        protected bool IsValidRmrLabel(string rmrlabel)
        {
            bool isValid = true;

            if ((null == rmrlabel) ||
                (rmrlabel.Length < (string.Empty).Length) ||
                (rmrlabel.Length > 255))
            {
                isValid = false;
            }

            return isValid;
        }

		#endregion

		#endregion

		#region Events
		#region INotifyPropertyChanged Members

		/// <summary>
		/// Virtual event, so a subclass can override how handlers are added and removed.
		/// </summary>
		public virtual event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Every accepted setter call reaches here with the property's exact name as a string. A
		/// renamed property must also have its string updated, or binding listeners will not
		/// recognize it.
		/// </summary>
		protected virtual void OnPropertyChanged(string name)
		{
			// Nothing is raised when there are no handlers or when _SendNotification is false.
			if (PropertyChanged != null && _SendNotification)
			{
				PropertyChanged(this, new PropertyChangedEventArgs(name));
			}
		}
		#endregion
		#endregion
	} // end class CTIMP017Moab_MicFILTER_1
}
