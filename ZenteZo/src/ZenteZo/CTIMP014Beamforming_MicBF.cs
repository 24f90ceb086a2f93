/*
 * Holds one parameter set for sub-block 7: ten small numeric settings, four text fields, an ID and
 * a free-form label. It moves that set between an object that raises change events and the text
 * formats read and written through C1Packet. Every write goes through a property setter. Numeric
 * setters clamp to their range, string setters drop null or overlong text, and each accepted value
 * is stored in one private struct and announced through PropertyChanged. The static
 * ParameterNumber and MaxParameterSize tables fix the field order and widths, which
 * GetEPACommandPayload, SetEPACommandPayload and GetEPAPayloadLength all depend on. Config and
 * macro strings write the same values as comma-separated lines. Equals compares every stored
 * field, while GetHashCode uses only ID.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;

namespace ZenteZo
{
    /// <summary>
    /// The class implements INotifyPropertyChanged through OnPropertyChanged. Any bound listener
    /// sees each accepted assignment, including one that stores the value already held, because no
    /// setter compares the new value with the old one.
    /// </summary>
    public class CTIMP014Beamforming_MicBF : System.ComponentModel.INotifyPropertyChanged
    {
        //------------------- PRIVATE MEMBERS -------------------
        //-------------------------------------------------------
        #region Private Variables

        [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 1,CharSet = System.Runtime.InteropServices.CharSet.Auto)]
        struct STIMP014Beamforming_MicBF
        {
            /// <summary>
            /// This struct is the backing storage for every property. Getters read it directly.
            /// Setters write to it only after their clamp and range check, so a value stored
            /// through the public properties always lies within its range.
            /// </summary>
            public byte TIMP014Beamforming_MicBF_BF_BF_LED;
            public byte TIMP014Beamforming_MicBF_BF_DIR;
            public byte TIMP014Beamforming_MicBF_BF_DIR_ENABLE;
            public byte TIMP014Beamforming_MicBF_BF_BF_MODE;
            public byte TIMP014Beamforming_MicBF_BF_ZONE_1;
            public byte TIMP014Beamforming_MicBF_BF_ZONE_2;
            public byte TIMP014Beamforming_MicBF_BF_ZONE_3;
            public byte TIMP014Beamforming_MicBF_BF_ZONE_4;
            public byte TIMP014Beamforming_MicBF_BF_ZONE_5;
            public byte TIMP014Beamforming_MicBF_BF_ZONE_6;
            /// <summary>
            /// In a fresh struct the string fields are null. The constructor sets them to empty
            /// strings before any getter, Equals or payload method can read them.
            /// </summary>
            public string TIMP014Beamforming_MicBF_BF_MUTE_ON;
            public string TIMP014Beamforming_MicBF_BF_MUTE_OFF;
            public string TIMP014Beamforming_MicBF_BF_SER_NUMBER;
            public string TIMP014Beamforming_MicBF_BF_PCB_NUMBER;
            /// <summary>
            /// ID is not part of the command payload. It appears only in config prefixes, in Equals
            /// and in GetHashCode.
            /// </summary>
            public uint ID;
            public string RmrLabel;
        };
        /// <summary>
        /// This is the single copy of the backing struct. Equals and IsValid read its fields
        /// directly, without going through the properties, and setters assign into it in place.
        /// </summary>
        STIMP014Beamforming_MicBF _TIMP014Beamforming_MicBF;
        protected List<XElement> _UnknownNodes = new List<XElement>();
        protected List<XAttribute> _UnknownAttributes = new List<XAttribute>();

        /// <summary>
        /// OnPropertyChanged checks this flag. While it is false, setters still validate and store
        /// values but raise no event.
        /// </summary>
        bool _SendNotification=true;

        #endregion

        //------------------- PUBLIC MEMBERS -------------------
        //------------------------------------------------------
        #region Public Methods

        public CTIMP014Beamforming_MicBF()
		{
            // The strings are emptied before SetDefaultValues runs, so no getter can return null,
            // even if an override of the virtual SetDefaultValues leaves a string field alone.
            _TIMP014Beamforming_MicBF.TIMP014Beamforming_MicBF_BF_MUTE_ON = string.Empty;
            _TIMP014Beamforming_MicBF.TIMP014Beamforming_MicBF_BF_MUTE_OFF = string.Empty;
            _TIMP014Beamforming_MicBF.TIMP014Beamforming_MicBF_BF_SER_NUMBER = string.Empty;
            _TIMP014Beamforming_MicBF.TIMP014Beamforming_MicBF_BF_PCB_NUMBER = string.Empty;
            _TIMP014Beamforming_MicBF.RmrLabel=string.Empty;
			// SetDefaultValues is virtual. A derived override therefore runs here, before the
			// derived constructor body, and must not rely on fields that body sets.
			SetDefaultValues();
		}

        /// <summary>
        /// Builds the defaults first through this(), then copies every field through the setters,
        /// so each value is clamped and validated again. A null argument throws
        /// NullReferenceException when SetValues reads its first property.
        /// </summary>
        public CTIMP014Beamforming_MicBF(CTIMP014Beamforming_MicBF timp014beamforming_micbf):this()
		{
			SetValues(timp014beamforming_micbf);
		}

		~CTIMP014Beamforming_MicBF()
		{
		}
		/// <summary>
		/// All numeric setters follow one pattern: copy the value, clamp it to the range its
		/// IsValid method accepts, then store it and notify. For this property 5 becomes 2 and is
		/// stored. The event fires even when 2 was already stored.
		/// </summary>
		public byte TIMP014Beamforming_MicBF_BF_BF_LED
		{
			get { return _TIMP014Beamforming_MicBF.TIMP014Beamforming_MicBF_BF_BF_LED; }
			set
			{
				byte myTSTIMP014Beamforming_MicBF_BF_BF_LED = value;
                if (myTSTIMP014Beamforming_MicBF_BF_BF_LED > 2)
                    myTSTIMP014Beamforming_MicBF_BF_BF_LED = 2;
				if (myTSTIMP014Beamforming_MicBF_BF_BF_LED < 0)
                    myTSTIMP014Beamforming_MicBF_BF_BF_LED = 0;
				// After clamping the value is in range, so the store and the notification both
				// take place.
				if( true == IsValidTIMP014Beamforming_MicBF_BF_BF_LED(myTSTIMP014Beamforming_MicBF_BF_BF_LED))
				{
					_TIMP014Beamforming_MicBF.TIMP014Beamforming_MicBF_BF_BF_LED=myTSTIMP014Beamforming_MicBF_BF_BF_LED;
					OnPropertyChanged("TIMP014Beamforming_MicBF_BF_BF_LED");
				}
			}
		}
        /// <summary>
        /// The accepted range is 0 to 7. For example, 12 is stored as 7 and announced as a change
        /// to this property.
        /// </summary>
        public byte TIMP014Beamforming_MicBF_BF_DIR
		{
			get { return _TIMP014Beamforming_MicBF.TIMP014Beamforming_MicBF_BF_DIR; }
			set
			{
				byte myTSTIMP014Beamforming_MicBF_BF_DIR = value;
                if (myTSTIMP014Beamforming_MicBF_BF_DIR > 7)
                    myTSTIMP014Beamforming_MicBF_BF_DIR = 7;
				if (myTSTIMP014Beamforming_MicBF_BF_DIR < 0)
                    myTSTIMP014Beamforming_MicBF_BF_DIR = 0;
				if( true == IsValidTIMP014Beamforming_MicBF_BF_DIR(myTSTIMP014Beamforming_MicBF_BF_DIR))
				{
					_TIMP014Beamforming_MicBF.TIMP014Beamforming_MicBF_BF_DIR=myTSTIMP014Beamforming_MicBF_BF_DIR;
					OnPropertyChanged("TIMP014Beamforming_MicBF_BF_DIR");
				}
			}
		}
        /// <summary>
        /// The accepted range is 0 to 2, the same as the LED setting. The default from
        /// SetDefaultValues is 0.
        /// </summary>
        public byte TIMP014Beamforming_MicBF_BF_DIR_ENABLE
		{
			get { return _TIMP014Beamforming_MicBF.TIMP014Beamforming_MicBF_BF_DIR_ENABLE; }
			set
			{
				byte myTSTIMP014Beamforming_MicBF_BF_DIR_ENABLE = value;
                if (myTSTIMP014Beamforming_MicBF_BF_DIR_ENABLE > 2)
                    myTSTIMP014Beamforming_MicBF_BF_DIR_ENABLE = 2;
				if (myTSTIMP014Beamforming_MicBF_BF_DIR_ENABLE < 0)
                    myTSTIMP014Beamforming_MicBF_BF_DIR_ENABLE = 0;
				if( true == IsValidTIMP014Beamforming_MicBF_BF_DIR_ENABLE(myTSTIMP014Beamforming_MicBF_BF_DIR_ENABLE))
				{
					_TIMP014Beamforming_MicBF.TIMP014Beamforming_MicBF_BF_DIR_ENABLE=myTSTIMP014Beamforming_MicBF_BF_DIR_ENABLE;
					OnPropertyChanged("TIMP014Beamforming_MicBF_BF_DIR_ENABLE");
				}
			}
		}
        /// <summary>
        /// Unlike the other numeric settings, this range starts at 1. A value of 0 is raised to 1
        /// and anything above 4 is lowered to 4, matching
        /// IsValidTIMP014Beamforming_MicBF_BF_BF_MODE. This is the only setter here whose lower
        /// clamp changes a byte.
        /// </summary>
        public byte TIMP014Beamforming_MicBF_BF_BF_MODE
		{
			get { return _TIMP014Beamforming_MicBF.TIMP014Beamforming_MicBF_BF_BF_MODE; }
			set
			{
				byte myTSTIMP014Beamforming_MicBF_BF_BF_MODE = value;
                if (myTSTIMP014Beamforming_MicBF_BF_BF_MODE > 4)
                    myTSTIMP014Beamforming_MicBF_BF_BF_MODE = 4;
				if (myTSTIMP014Beamforming_MicBF_BF_BF_MODE < 1)
                    myTSTIMP014Beamforming_MicBF_BF_BF_MODE = 1;
				if( true == IsValidTIMP014Beamforming_MicBF_BF_BF_MODE(myTSTIMP014Beamforming_MicBF_BF_BF_MODE))
				{
					_TIMP014Beamforming_MicBF.TIMP014Beamforming_MicBF_BF_BF_MODE=myTSTIMP014Beamforming_MicBF_BF_BF_MODE;
					OnPropertyChanged("TIMP014Beamforming_MicBF_BF_BF_MODE");
				}
			}
		}
        /// <summary>
        /// The six zone setters differ only in the field they write. Each accepts 0 to 2; for
        /// example, 3 is stored as 2. ZONE_1 is ParameterNumber 5, the fifth slot in the payload.
        /// </summary>
        public byte TIMP014Beamforming_MicBF_BF_ZONE_1
		{
			get { return _TIMP014Beamforming_MicBF.TIMP014Beamforming_MicBF_BF_ZONE_1; }
			set
			{
				byte myTSTIMP014Beamforming_MicBF_BF_ZONE_1 = value;
                if (myTSTIMP014Beamforming_MicBF_BF_ZONE_1 > 2)
                    myTSTIMP014Beamforming_MicBF_BF_ZONE_1 = 2;
				if (myTSTIMP014Beamforming_MicBF_BF_ZONE_1 < 0)
                    myTSTIMP014Beamforming_MicBF_BF_ZONE_1 = 0;
				if( true == IsValidTIMP014Beamforming_MicBF_BF_ZONE_1(myTSTIMP014Beamforming_MicBF_BF_ZONE_1))
				{
					_TIMP014Beamforming_MicBF.TIMP014Beamforming_MicBF_BF_ZONE_1=myTSTIMP014Beamforming_MicBF_BF_ZONE_1;
					OnPropertyChanged("TIMP014Beamforming_MicBF_BF_ZONE_1");
				}
			}
		}
        /// <summary>
        /// ZONE_2 uses the same clamp and is ParameterNumber 6, written right after ZONE_1.
        /// </summary>
        public byte TIMP014Beamforming_MicBF_BF_ZONE_2
		{
			get { return _TIMP014Beamforming_MicBF.TIMP014Beamforming_MicBF_BF_ZONE_2; }
			set
			{
				byte myTSTIMP014Beamforming_MicBF_BF_ZONE_2 = value;
                if (myTSTIMP014Beamforming_MicBF_BF_ZONE_2 > 2)
                    myTSTIMP014Beamforming_MicBF_BF_ZONE_2 = 2;
				if (myTSTIMP014Beamforming_MicBF_BF_ZONE_2 < 0)
                    myTSTIMP014Beamforming_MicBF_BF_ZONE_2 = 0;
				if( true == IsValidTIMP014Beamforming_MicBF_BF_ZONE_2(myTSTIMP014Beamforming_MicBF_BF_ZONE_2))
				{
					_TIMP014Beamforming_MicBF.TIMP014Beamforming_MicBF_BF_ZONE_2=myTSTIMP014Beamforming_MicBF_BF_ZONE_2;
					OnPropertyChanged("TIMP014Beamforming_MicBF_BF_ZONE_2");
				}
			}
		}
        /// <summary>
        /// ZONE_3 is ParameterNumber 7. Its clamp to 0 to 2 matches the other zones.
        /// </summary>
        public byte TIMP014Beamforming_MicBF_BF_ZONE_3
		{
			get { return _TIMP014Beamforming_MicBF.TIMP014Beamforming_MicBF_BF_ZONE_3; }
			set
			{
				byte myTSTIMP014Beamforming_MicBF_BF_ZONE_3 = value;
                if (myTSTIMP014Beamforming_MicBF_BF_ZONE_3 > 2)
                    myTSTIMP014Beamforming_MicBF_BF_ZONE_3 = 2;
				if (myTSTIMP014Beamforming_MicBF_BF_ZONE_3 < 0)
                    myTSTIMP014Beamforming_MicBF_BF_ZONE_3 = 0;
				if( true == IsValidTIMP014Beamforming_MicBF_BF_ZONE_3(myTSTIMP014Beamforming_MicBF_BF_ZONE_3))
				{
					_TIMP014Beamforming_MicBF.TIMP014Beamforming_MicBF_BF_ZONE_3=myTSTIMP014Beamforming_MicBF_BF_ZONE_3;
					OnPropertyChanged("TIMP014Beamforming_MicBF_BF_ZONE_3");
				}
			}
		}
        /// <summary>
        /// ZONE_4 is ParameterNumber 8 in the payload and in config and macro lines.
        /// </summary>
        public byte TIMP014Beamforming_MicBF_BF_ZONE_4
		{
			get { return _TIMP014Beamforming_MicBF.TIMP014Beamforming_MicBF_BF_ZONE_4; }
			set
			{
				byte myTSTIMP014Beamforming_MicBF_BF_ZONE_4 = value;
                if (myTSTIMP014Beamforming_MicBF_BF_ZONE_4 > 2)
                    myTSTIMP014Beamforming_MicBF_BF_ZONE_4 = 2;
				if (myTSTIMP014Beamforming_MicBF_BF_ZONE_4 < 0)
                    myTSTIMP014Beamforming_MicBF_BF_ZONE_4 = 0;
				if( true == IsValidTIMP014Beamforming_MicBF_BF_ZONE_4(myTSTIMP014Beamforming_MicBF_BF_ZONE_4))
				{
					_TIMP014Beamforming_MicBF.TIMP014Beamforming_MicBF_BF_ZONE_4=myTSTIMP014Beamforming_MicBF_BF_ZONE_4;
					OnPropertyChanged("TIMP014Beamforming_MicBF_BF_ZONE_4");
				}
			}
		}
        /// <summary>
        /// ZONE_5 is ParameterNumber 9 and is read with the same width of 3 as the other numeric
        /// fields.
        /// </summary>
        public byte TIMP014Beamforming_MicBF_BF_ZONE_5
		{
			get { return _TIMP014Beamforming_MicBF.TIMP014Beamforming_MicBF_BF_ZONE_5; }
			set
			{
				byte myTSTIMP014Beamforming_MicBF_BF_ZONE_5 = value;
                if (myTSTIMP014Beamforming_MicBF_BF_ZONE_5 > 2)
                    myTSTIMP014Beamforming_MicBF_BF_ZONE_5 = 2;
				if (myTSTIMP014Beamforming_MicBF_BF_ZONE_5 < 0)
                    myTSTIMP014Beamforming_MicBF_BF_ZONE_5 = 0;
				if( true == IsValidTIMP014Beamforming_MicBF_BF_ZONE_5(myTSTIMP014Beamforming_MicBF_BF_ZONE_5))
				{
					_TIMP014Beamforming_MicBF.TIMP014Beamforming_MicBF_BF_ZONE_5=myTSTIMP014Beamforming_MicBF_BF_ZONE_5;
					OnPropertyChanged("TIMP014Beamforming_MicBF_BF_ZONE_5");
				}
			}
		}
        /// <summary>
        /// ZONE_6 is ParameterNumber 10, the last numeric slot. The text fields follow it directly
        /// in the payload.
        /// </summary>
        public byte TIMP014Beamforming_MicBF_BF_ZONE_6
		{
			get { return _TIMP014Beamforming_MicBF.TIMP014Beamforming_MicBF_BF_ZONE_6; }
			set
			{
				byte myTSTIMP014Beamforming_MicBF_BF_ZONE_6 = value;
                if (myTSTIMP014Beamforming_MicBF_BF_ZONE_6 > 2)
                    myTSTIMP014Beamforming_MicBF_BF_ZONE_6 = 2;
				if (myTSTIMP014Beamforming_MicBF_BF_ZONE_6 < 0)
                    myTSTIMP014Beamforming_MicBF_BF_ZONE_6 = 0;
				if( true == IsValidTIMP014Beamforming_MicBF_BF_ZONE_6(myTSTIMP014Beamforming_MicBF_BF_ZONE_6))
				{
					_TIMP014Beamforming_MicBF.TIMP014Beamforming_MicBF_BF_ZONE_6=myTSTIMP014Beamforming_MicBF_BF_ZONE_6;
					OnPropertyChanged("TIMP014Beamforming_MicBF_BF_ZONE_6");
				}
			}
		}
        /// <summary>
        /// String setters neither clamp nor truncate. Null, or text longer than 200 characters, is
        /// dropped silently: the old value stays and no event is raised. An empty string is
        /// accepted.
        /// </summary>
        public string TIMP014Beamforming_MicBF_BF_MUTE_ON
		{
			get { return _TIMP014Beamforming_MicBF.TIMP014Beamforming_MicBF_BF_MUTE_ON; }
			set
			{
				string myTSTIMP014Beamforming_MicBF_BF_MUTE_ON = value;
				if( true == IsValidTIMP014Beamforming_MicBF_BF_MUTE_ON(myTSTIMP014Beamforming_MicBF_BF_MUTE_ON))
				{
					_TIMP014Beamforming_MicBF.TIMP014Beamforming_MicBF_BF_MUTE_ON=myTSTIMP014Beamforming_MicBF_BF_MUTE_ON;
					OnPropertyChanged("TIMP014Beamforming_MicBF_BF_MUTE_ON");
				}
			}
		}
        /// <summary>
        /// MUTE_OFF has the same 200-character limit as MUTE_ON. After padding, its payload slot is
        /// therefore exactly 200 characters.
        /// </summary>
        public string TIMP014Beamforming_MicBF_BF_MUTE_OFF
		{
			get { return _TIMP014Beamforming_MicBF.TIMP014Beamforming_MicBF_BF_MUTE_OFF; }
			set
			{
				string myTSTIMP014Beamforming_MicBF_BF_MUTE_OFF = value;
				if( true == IsValidTIMP014Beamforming_MicBF_BF_MUTE_OFF(myTSTIMP014Beamforming_MicBF_BF_MUTE_OFF))
				{
					_TIMP014Beamforming_MicBF.TIMP014Beamforming_MicBF_BF_MUTE_OFF=myTSTIMP014Beamforming_MicBF_BF_MUTE_OFF;
					OnPropertyChanged("TIMP014Beamforming_MicBF_BF_MUTE_OFF");
				}
			}
		}
        /// <summary>
        /// SER_NUMBER is limited to 13 characters. A 14-character value is ignored rather than
        /// shortened, so the getter still returns the previous value afterwards.
        /// </summary>
        public string TIMP014Beamforming_MicBF_BF_SER_NUMBER
		{
			get { return _TIMP014Beamforming_MicBF.TIMP014Beamforming_MicBF_BF_SER_NUMBER; }
			set
			{
				string myTSTIMP014Beamforming_MicBF_BF_SER_NUMBER = value;
				if( true == IsValidTIMP014Beamforming_MicBF_BF_SER_NUMBER(myTSTIMP014Beamforming_MicBF_BF_SER_NUMBER))
				{
					_TIMP014Beamforming_MicBF.TIMP014Beamforming_MicBF_BF_SER_NUMBER=myTSTIMP014Beamforming_MicBF_BF_SER_NUMBER;
					OnPropertyChanged("TIMP014Beamforming_MicBF_BF_SER_NUMBER");
				}
			}
		}
        /// <summary>
        /// PCB_NUMBER has the same 13-character limit as SER_NUMBER. It is the last field written
        /// to and read from the command payload.
        /// </summary>
        public string TIMP014Beamforming_MicBF_BF_PCB_NUMBER
		{
			get { return _TIMP014Beamforming_MicBF.TIMP014Beamforming_MicBF_BF_PCB_NUMBER; }
			set
			{
				string myTSTIMP014Beamforming_MicBF_BF_PCB_NUMBER = value;
				if( true == IsValidTIMP014Beamforming_MicBF_BF_PCB_NUMBER(myTSTIMP014Beamforming_MicBF_BF_PCB_NUMBER))
				{
					_TIMP014Beamforming_MicBF.TIMP014Beamforming_MicBF_BF_PCB_NUMBER=myTSTIMP014Beamforming_MicBF_BF_PCB_NUMBER;
					OnPropertyChanged("TIMP014Beamforming_MicBF_BF_PCB_NUMBER");
				}
			}
		}
        /// <summary>
        /// ID is stored and compared like the other fields, but it has no slot in the command
        /// payload.
        /// </summary>
        public uint ID
		{
			get { return _TIMP014Beamforming_MicBF.ID; }
			set
			{
				uint myTSTIMP014Beamforming_MicBF_ID = value;
                // Values above 4294967040 are lowered to it. For example, uint.MaxValue
                // (4294967295) is stored as 4294967040, and every smaller value, including 0, is
                // kept.
                if (myTSTIMP014Beamforming_MicBF_ID > 4294967040)
                    myTSTIMP014Beamforming_MicBF_ID = 4294967040;
				if (myTSTIMP014Beamforming_MicBF_ID < 0)
                    myTSTIMP014Beamforming_MicBF_ID = 0;
				if( true == IsValidID(myTSTIMP014Beamforming_MicBF_ID))
				{
					_TIMP014Beamforming_MicBF.ID=myTSTIMP014Beamforming_MicBF_ID;
					OnPropertyChanged("ID");
				}
			}
		}
        /// <summary>
        /// The Label is a general string field which can be used for local machine bookkeeping, and is also available for remote machine bookkeeping via RMP
        /// </summary>
        public string RmrLabel
        {
            // The label accepts up to 255 characters; longer or null values are ignored. Equals
            // compares it, but no payload, config or macro string here includes it.
            get { return _TIMP014Beamforming_MicBF.RmrLabel; }
            set
            {
                string myTSTIMP014Beamforming_MicBF_RmrLabel = value;
                if (true == IsValidRmrLabel(myTSTIMP014Beamforming_MicBF_RmrLabel))
                {
                    _TIMP014Beamforming_MicBF.RmrLabel = myTSTIMP014Beamforming_MicBF_RmrLabel;
                    OnPropertyChanged("RmrLabel");
                }
            }
        }
        /// <summary>
        /// ParameterNumber gives each field's position in the payload and in config and macro
        /// lines. MaxParameterSize is its fixed width in characters. PropertyID runs from 1417 for
        /// the LED setting to 1430 for PCB_NUMBER, in the same order.
        /// </summary>
        public static uint TIMP014Beamforming_MicBF_BF_BF_LED_ParameterNumber { get { return 1; } }
        public static uint TIMP014Beamforming_MicBF_BF_BF_LED_MaxParameterSize { get { return 3; } }
        public static uint TIMP014Beamforming_MicBF_BF_BF_LED_PropertyID { get { return 1417; } }
        public static uint TIMP014Beamforming_MicBF_BF_DIR_ParameterNumber { get { return 2; } }
        public static uint TIMP014Beamforming_MicBF_BF_DIR_MaxParameterSize { get { return 3; } }
        public static uint TIMP014Beamforming_MicBF_BF_DIR_PropertyID { get { return 1418; } }
        public static uint TIMP014Beamforming_MicBF_BF_DIR_ENABLE_ParameterNumber { get { return 3; } }
        public static uint TIMP014Beamforming_MicBF_BF_DIR_ENABLE_MaxParameterSize { get { return 3; } }
        public static uint TIMP014Beamforming_MicBF_BF_DIR_ENABLE_PropertyID { get { return 1419; } }
        public static uint TIMP014Beamforming_MicBF_BF_BF_MODE_ParameterNumber { get { return 4; } }
        public static uint TIMP014Beamforming_MicBF_BF_BF_MODE_MaxParameterSize { get { return 3; } }
        public static uint TIMP014Beamforming_MicBF_BF_BF_MODE_PropertyID { get { return 1420; } }
        public static uint TIMP014Beamforming_MicBF_BF_ZONE_1_ParameterNumber { get { return 5; } }
        public static uint TIMP014Beamforming_MicBF_BF_ZONE_1_MaxParameterSize { get { return 3; } }
        public static uint TIMP014Beamforming_MicBF_BF_ZONE_1_PropertyID { get { return 1421; } }
        public static uint TIMP014Beamforming_MicBF_BF_ZONE_2_ParameterNumber { get { return 6; } }
        public static uint TIMP014Beamforming_MicBF_BF_ZONE_2_MaxParameterSize { get { return 3; } }
        public static uint TIMP014Beamforming_MicBF_BF_ZONE_2_PropertyID { get { return 1422; } }
        public static uint TIMP014Beamforming_MicBF_BF_ZONE_3_ParameterNumber { get { return 7; } }
        public static uint TIMP014Beamforming_MicBF_BF_ZONE_3_MaxParameterSize { get { return 3; } }
        public static uint TIMP014Beamforming_MicBF_BF_ZONE_3_PropertyID { get { return 1423; } }
        public static uint TIMP014Beamforming_MicBF_BF_ZONE_4_ParameterNumber { get { return 8; } }
        public static uint TIMP014Beamforming_MicBF_BF_ZONE_4_MaxParameterSize { get { return 3; } }
        public static uint TIMP014Beamforming_MicBF_BF_ZONE_4_PropertyID { get { return 1424; } }
        public static uint TIMP014Beamforming_MicBF_BF_ZONE_5_ParameterNumber { get { return 9; } }
        public static uint TIMP014Beamforming_MicBF_BF_ZONE_5_MaxParameterSize { get { return 3; } }
        public static uint TIMP014Beamforming_MicBF_BF_ZONE_5_PropertyID { get { return 1425; } }
        public static uint TIMP014Beamforming_MicBF_BF_ZONE_6_ParameterNumber { get { return 10; } }
        public static uint TIMP014Beamforming_MicBF_BF_ZONE_6_MaxParameterSize { get { return 3; } }
        public static uint TIMP014Beamforming_MicBF_BF_ZONE_6_PropertyID { get { return 1426; } }
        public static uint TIMP014Beamforming_MicBF_BF_MUTE_ON_ParameterNumber { get { return 11; } }
        /// <summary>
        /// The two mute strings take 200 characters each, 400 of the 456 characters that
        /// GetEPAPayloadLength reports.
        /// </summary>
        public static uint TIMP014Beamforming_MicBF_BF_MUTE_ON_MaxParameterSize { get { return 200; } }
        public static uint TIMP014Beamforming_MicBF_BF_MUTE_ON_PropertyID { get { return 1427; } }
        public static uint TIMP014Beamforming_MicBF_BF_MUTE_OFF_ParameterNumber { get { return 12; } }
        public static uint TIMP014Beamforming_MicBF_BF_MUTE_OFF_MaxParameterSize { get { return 200; } }
        public static uint TIMP014Beamforming_MicBF_BF_MUTE_OFF_PropertyID { get { return 1428; } }
        public static uint TIMP014Beamforming_MicBF_BF_SER_NUMBER_ParameterNumber { get { return 13; } }
        /// <summary>
        /// The width of 13 matches the setter limit for SER_NUMBER and PCB_NUMBER, so padding
        /// always fills these slots exactly.
        /// </summary>
        public static uint TIMP014Beamforming_MicBF_BF_SER_NUMBER_MaxParameterSize { get { return 13; } }
        public static uint TIMP014Beamforming_MicBF_BF_SER_NUMBER_PropertyID { get { return 1429; } }
        public static uint TIMP014Beamforming_MicBF_BF_PCB_NUMBER_ParameterNumber { get { return 14; } }
        public static uint TIMP014Beamforming_MicBF_BF_PCB_NUMBER_MaxParameterSize { get { return 13; } }
        public static uint TIMP014Beamforming_MicBF_BF_PCB_NUMBER_PropertyID { get { return 1430; } }
        /// <summary>
        /// ID and RmrLabel have ParameterNumber 0 and width 0, so they take no slot in the payload
        /// and add nothing to the payload length.
        /// </summary>
        public static uint ID_ParameterNumber { get { return 0; } }
        public static uint ID_MaxParameterSize { get { return 0; } }
        public static uint ID_PropertyID { get { return 3413; } }
        public static uint RmrLabel_ParameterNumber { get { return 0; } }
        public static uint RmrLabel_MaxParameterSize { get { return 0; } }
        public static uint RmrLabel_PropertyID { get { return 65538; } }
    
        /// <summary>
        /// Assigns each default through its setter, so each value is validated and raises
        /// PropertyChanged if a handler is attached. Every default passes its check, so calling
        /// this on a live object raises all 16 notifications, even for fields that already held
        /// their default.
        /// </summary>
        public virtual void SetDefaultValues()
		{
			TIMP014Beamforming_MicBF_BF_BF_LED = 1;
			TIMP014Beamforming_MicBF_BF_DIR = 0;
			TIMP014Beamforming_MicBF_BF_DIR_ENABLE = 0;
			TIMP014Beamforming_MicBF_BF_BF_MODE = 1;
			TIMP014Beamforming_MicBF_BF_ZONE_1 = 1;
			TIMP014Beamforming_MicBF_BF_ZONE_2 = 1;
			TIMP014Beamforming_MicBF_BF_ZONE_3 = 1;
			TIMP014Beamforming_MicBF_BF_ZONE_4 = 1;
			TIMP014Beamforming_MicBF_BF_ZONE_5 = 1;
			TIMP014Beamforming_MicBF_BF_ZONE_6 = 1;
			TIMP014Beamforming_MicBF_BF_MUTE_ON = "";
			TIMP014Beamforming_MicBF_BF_MUTE_OFF = "";
			TIMP014Beamforming_MicBF_BF_SER_NUMBER = "";
			TIMP014Beamforming_MicBF_BF_PCB_NUMBER = "";
			ID = 0;
            RmrLabel="";
		}
        /// <summary>
        /// Copies field by field through the setters, in payload order, ending with ID and
        /// RmrLabel. A source built through the public setters holds only valid values, so each
        /// field copies unchanged and raises its own event. A null source throws on the first read,
        /// before anything changes.
        /// </summary>
        public void SetValues(CTIMP014Beamforming_MicBF timp014beamforming_micbf)
		{
			TIMP014Beamforming_MicBF_BF_BF_LED = timp014beamforming_micbf.TIMP014Beamforming_MicBF_BF_BF_LED;
			TIMP014Beamforming_MicBF_BF_DIR = timp014beamforming_micbf.TIMP014Beamforming_MicBF_BF_DIR;
			TIMP014Beamforming_MicBF_BF_DIR_ENABLE = timp014beamforming_micbf.TIMP014Beamforming_MicBF_BF_DIR_ENABLE;
			TIMP014Beamforming_MicBF_BF_BF_MODE = timp014beamforming_micbf.TIMP014Beamforming_MicBF_BF_BF_MODE;
			TIMP014Beamforming_MicBF_BF_ZONE_1 = timp014beamforming_micbf.TIMP014Beamforming_MicBF_BF_ZONE_1;
			TIMP014Beamforming_MicBF_BF_ZONE_2 = timp014beamforming_micbf.TIMP014Beamforming_MicBF_BF_ZONE_2;
			TIMP014Beamforming_MicBF_BF_ZONE_3 = timp014beamforming_micbf.TIMP014Beamforming_MicBF_BF_ZONE_3;
			TIMP014Beamforming_MicBF_BF_ZONE_4 = timp014beamforming_micbf.TIMP014Beamforming_MicBF_BF_ZONE_4;
			TIMP014Beamforming_MicBF_BF_ZONE_5 = timp014beamforming_micbf.TIMP014Beamforming_MicBF_BF_ZONE_5;
			TIMP014Beamforming_MicBF_BF_ZONE_6 = timp014beamforming_micbf.TIMP014Beamforming_MicBF_BF_ZONE_6;
			TIMP014Beamforming_MicBF_BF_MUTE_ON = timp014beamforming_micbf.TIMP014Beamforming_MicBF_BF_MUTE_ON;
			TIMP014Beamforming_MicBF_BF_MUTE_OFF = timp014beamforming_micbf.TIMP014Beamforming_MicBF_BF_MUTE_OFF;
			TIMP014Beamforming_MicBF_BF_SER_NUMBER = timp014beamforming_micbf.TIMP014Beamforming_MicBF_BF_SER_NUMBER;
			TIMP014Beamforming_MicBF_BF_PCB_NUMBER = timp014beamforming_micbf.TIMP014Beamforming_MicBF_BF_PCB_NUMBER;
			ID = timp014beamforming_micbf.ID;
            RmrLabel = timp014beamforming_micbf.RmrLabel;
        }
        /// <summary>
        /// Casts the other object to read its private struct and compares all 16 fields. Numbers
        /// are compared by value, and strings with ==, which compares their characters. Two objects
        /// with different IDs but the same settings are not equal.
        /// </summary>
        public override bool Equals(object other)
		{
			//is the other an object of this type
			if(other is CTIMP014Beamforming_MicBF)
			{
				return
                (this._TIMP014Beamforming_MicBF.TIMP014Beamforming_MicBF_BF_BF_LED == ((CTIMP014Beamforming_MicBF) other)._TIMP014Beamforming_MicBF.TIMP014Beamforming_MicBF_BF_BF_LED)
                && (this._TIMP014Beamforming_MicBF.TIMP014Beamforming_MicBF_BF_DIR == ((CTIMP014Beamforming_MicBF) other)._TIMP014Beamforming_MicBF.TIMP014Beamforming_MicBF_BF_DIR)
                && (this._TIMP014Beamforming_MicBF.TIMP014Beamforming_MicBF_BF_DIR_ENABLE == ((CTIMP014Beamforming_MicBF) other)._TIMP014Beamforming_MicBF.TIMP014Beamforming_MicBF_BF_DIR_ENABLE)
                && (this._TIMP014Beamforming_MicBF.TIMP014Beamforming_MicBF_BF_BF_MODE == ((CTIMP014Beamforming_MicBF) other)._TIMP014Beamforming_MicBF.TIMP014Beamforming_MicBF_BF_BF_MODE)
                && (this._TIMP014Beamforming_MicBF.TIMP014Beamforming_MicBF_BF_ZONE_1 == ((CTIMP014Beamforming_MicBF) other)._TIMP014Beamforming_MicBF.TIMP014Beamforming_MicBF_BF_ZONE_1)
                && (this._TIMP014Beamforming_MicBF.TIMP014Beamforming_MicBF_BF_ZONE_2 == ((CTIMP014Beamforming_MicBF) other)._TIMP014Beamforming_MicBF.TIMP014Beamforming_MicBF_BF_ZONE_2)
                && (this._TIMP014Beamforming_MicBF.TIMP014Beamforming_MicBF_BF_ZONE_3 == ((CTIMP014Beamforming_MicBF) other)._TIMP014Beamforming_MicBF.TIMP014Beamforming_MicBF_BF_ZONE_3)
                && (this._TIMP014Beamforming_MicBF.TIMP014Beamforming_MicBF_BF_ZONE_4 == ((CTIMP014Beamforming_MicBF) other)._TIMP014Beamforming_MicBF.TIMP014Beamforming_MicBF_BF_ZONE_4)
                && (this._TIMP014Beamforming_MicBF.TIMP014Beamforming_MicBF_BF_ZONE_5 == ((CTIMP014Beamforming_MicBF) other)._TIMP014Beamforming_MicBF.TIMP014Beamforming_MicBF_BF_ZONE_5)
                && (this._TIMP014Beamforming_MicBF.TIMP014Beamforming_MicBF_BF_ZONE_6 == ((CTIMP014Beamforming_MicBF) other)._TIMP014Beamforming_MicBF.TIMP014Beamforming_MicBF_BF_ZONE_6)
                && (this._TIMP014Beamforming_MicBF.TIMP014Beamforming_MicBF_BF_MUTE_ON == ((CTIMP014Beamforming_MicBF) other)._TIMP014Beamforming_MicBF.TIMP014Beamforming_MicBF_BF_MUTE_ON)
                && (this._TIMP014Beamforming_MicBF.TIMP014Beamforming_MicBF_BF_MUTE_OFF == ((CTIMP014Beamforming_MicBF) other)._TIMP014Beamforming_MicBF.TIMP014Beamforming_MicBF_BF_MUTE_OFF)
                && (this._TIMP014Beamforming_MicBF.TIMP014Beamforming_MicBF_BF_SER_NUMBER == ((CTIMP014Beamforming_MicBF) other)._TIMP014Beamforming_MicBF.TIMP014Beamforming_MicBF_BF_SER_NUMBER)
                && (this._TIMP014Beamforming_MicBF.TIMP014Beamforming_MicBF_BF_PCB_NUMBER == ((CTIMP014Beamforming_MicBF) other)._TIMP014Beamforming_MicBF.TIMP014Beamforming_MicBF_BF_PCB_NUMBER)
                && (this._TIMP014Beamforming_MicBF.ID == ((CTIMP014Beamforming_MicBF) other)._TIMP014Beamforming_MicBF.ID)
                && (this._TIMP014Beamforming_MicBF.RmrLabel == ((CTIMP014Beamforming_MicBF)other)._TIMP014Beamforming_MicBF.RmrLabel)
				;
			}
			// Reached for null and for any object that is neither this class nor a subclass; the
			// is test fails for both.
			return false;
		}
        /// <summary>
        /// Only ID contributes to the hash. Objects that are equal under Equals share an ID, so
        /// they share a hash code. Objects that differ only in other fields collide in hashed
        /// collections. Changing ID on an object already stored as a dictionary key or in a HashSet
        /// changes its hash.
        /// </summary>
        public override int GetHashCode()
        {
            return ID.GetHashCode();
        }
        /// <summary>
        /// Re-runs every range check on the stored struct and returns true only if all 16 fields
        /// pass. The &amp;&amp; chain stops at the first failing field.
        /// </summary>
        public virtual bool IsValid()
		{
			return (      IsValidTIMP014Beamforming_MicBF_BF_BF_LED(_TIMP014Beamforming_MicBF.TIMP014Beamforming_MicBF_BF_BF_LED)     
                       && IsValidTIMP014Beamforming_MicBF_BF_DIR(_TIMP014Beamforming_MicBF.TIMP014Beamforming_MicBF_BF_DIR)     
                       && IsValidTIMP014Beamforming_MicBF_BF_DIR_ENABLE(_TIMP014Beamforming_MicBF.TIMP014Beamforming_MicBF_BF_DIR_ENABLE)     
                       && IsValidTIMP014Beamforming_MicBF_BF_BF_MODE(_TIMP014Beamforming_MicBF.TIMP014Beamforming_MicBF_BF_BF_MODE)     
                       && IsValidTIMP014Beamforming_MicBF_BF_ZONE_1(_TIMP014Beamforming_MicBF.TIMP014Beamforming_MicBF_BF_ZONE_1)     
                       && IsValidTIMP014Beamforming_MicBF_BF_ZONE_2(_TIMP014Beamforming_MicBF.TIMP014Beamforming_MicBF_BF_ZONE_2)     
                       && IsValidTIMP014Beamforming_MicBF_BF_ZONE_3(_TIMP014Beamforming_MicBF.TIMP014Beamforming_MicBF_BF_ZONE_3)     
                       && IsValidTIMP014Beamforming_MicBF_BF_ZONE_4(_TIMP014Beamforming_MicBF.TIMP014Beamforming_MicBF_BF_ZONE_4)     
                       && IsValidTIMP014Beamforming_MicBF_BF_ZONE_5(_TIMP014Beamforming_MicBF.TIMP014Beamforming_MicBF_BF_ZONE_5)     
                       && IsValidTIMP014Beamforming_MicBF_BF_ZONE_6(_TIMP014Beamforming_MicBF.TIMP014Beamforming_MicBF_BF_ZONE_6)     
                       && IsValidTIMP014Beamforming_MicBF_BF_MUTE_ON(_TIMP014Beamforming_MicBF.TIMP014Beamforming_MicBF_BF_MUTE_ON)     
                       && IsValidTIMP014Beamforming_MicBF_BF_MUTE_OFF(_TIMP014Beamforming_MicBF.TIMP014Beamforming_MicBF_BF_MUTE_OFF)     
                       && IsValidTIMP014Beamforming_MicBF_BF_SER_NUMBER(_TIMP014Beamforming_MicBF.TIMP014Beamforming_MicBF_BF_SER_NUMBER)     
                       && IsValidTIMP014Beamforming_MicBF_BF_PCB_NUMBER(_TIMP014Beamforming_MicBF.TIMP014Beamforming_MicBF_BF_PCB_NUMBER)     
                       && IsValidID(_TIMP014Beamforming_MicBF.ID)     
                       && IsValidRmrLabel(_TIMP014Beamforming_MicBF.RmrLabel)   
				);
		}
        /// <summary>
        /// Builds the default prefix "7,&lt;ID&gt;," and passes it on; with ID 5 every line then
        /// starts with "7,5,".
        /// </summary>
        public virtual void GetEPAConfigString(ref string configString)
        {
            string configBeginning = string.Format("{0},{1},", (ushort)7, ID);
            GetEPAConfigString(configBeginning, ref configString);
        }
        /// <summary>
        /// Appends one CRLF-terminated line for each of parameters 1 to 12, in the form prefix,
        /// sub-block 7, parameter number, value. With prefix "7,5," and an LED value of 1, the
        /// first line is "7,5,7,1,1". A null configString behaves as empty, because string
        /// concatenation treats null as empty.
        /// </summary>
        public virtual void GetEPAConfigString(string configBeginning, ref string configString)
		{
			configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)7, (ushort)1,TIMP014Beamforming_MicBF_BF_BF_LED);
			configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)7, (ushort)2,TIMP014Beamforming_MicBF_BF_DIR);
			configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)7, (ushort)3,TIMP014Beamforming_MicBF_BF_DIR_ENABLE);
			configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)7, (ushort)4,TIMP014Beamforming_MicBF_BF_BF_MODE);
			configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)7, (ushort)5,TIMP014Beamforming_MicBF_BF_ZONE_1);
			configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)7, (ushort)6,TIMP014Beamforming_MicBF_BF_ZONE_2);
			configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)7, (ushort)7,TIMP014Beamforming_MicBF_BF_ZONE_3);
			configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)7, (ushort)8,TIMP014Beamforming_MicBF_BF_ZONE_4);
			configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)7, (ushort)9,TIMP014Beamforming_MicBF_BF_ZONE_5);
			configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)7, (ushort)10,TIMP014Beamforming_MicBF_BF_ZONE_6);
			// The mute strings are inserted as they are, without quoting or escaping. SER_NUMBER
			// and PCB_NUMBER get no line in this output.
			configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)7, (ushort)11,TIMP014Beamforming_MicBF_BF_MUTE_ON);
			configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)7, (ushort)12,TIMP014Beamforming_MicBF_BF_MUTE_OFF);
		}
        /// <summary>
        /// Replaces configString rather than appending to it. With ID 5 the result is "7,5": the
        /// same sub-block and ID pair that begins each config line, without the trailing comma.
        /// </summary>
        public virtual void GetEPAGroupConfigString(ref string configString)
		{
            configString = string.Format("{0},{1}", (ushort)7, ID);
		}
        /// <summary>
        /// Produces "prefix,value" for one parameter. macrostring is cleared first, so a sub-block
        /// other than 7 or an unmatched parameter number returns an empty string. For example,
        /// prefix "P", sub-block 7, parameter 4 and a BF_MODE of 3 give "P,3".
        /// </summary>
        public virtual void GetEPAMacroString(string prefix, uint subBlockNumber, uint parameterNumber, ref string macrostring)
		{
			macrostring = string.Empty;
			string prefixMacroBeginning = string.Format("{0},{1},{2},", prefix, subBlockNumber, parameterNumber);
            if (subBlockNumber == (ushort)7)
                {
            // The switch selects the field by ParameterNumber. Parameters 13 and 14, the serial
            // and PCB numbers, have no case and leave the result empty.
            switch (parameterNumber)
			    {
				    case 1:
					    macrostring = string.Format("{0},{1}", prefix, TIMP014Beamforming_MicBF_BF_BF_LED);
					    break;
				    case 2:
					    macrostring = string.Format("{0},{1}", prefix, TIMP014Beamforming_MicBF_BF_DIR);
					    break;
				    case 3:
					    macrostring = string.Format("{0},{1}", prefix, TIMP014Beamforming_MicBF_BF_DIR_ENABLE);
					    break;
				    case 4:
					    macrostring = string.Format("{0},{1}", prefix, TIMP014Beamforming_MicBF_BF_BF_MODE);
					    break;
				    case 5:
					    macrostring = string.Format("{0},{1}", prefix, TIMP014Beamforming_MicBF_BF_ZONE_1);
					    break;
				    case 6:
					    macrostring = string.Format("{0},{1}", prefix, TIMP014Beamforming_MicBF_BF_ZONE_2);
					    break;
				    case 7:
					    macrostring = string.Format("{0},{1}", prefix, TIMP014Beamforming_MicBF_BF_ZONE_3);
					    break;
				    case 8:
					    macrostring = string.Format("{0},{1}", prefix, TIMP014Beamforming_MicBF_BF_ZONE_4);
					    break;
				    case 9:
					    macrostring = string.Format("{0},{1}", prefix, TIMP014Beamforming_MicBF_BF_ZONE_5);
					    break;
				    case 10:
					    macrostring = string.Format("{0},{1}", prefix, TIMP014Beamforming_MicBF_BF_ZONE_6);
					    break;
				    case 11:
					    // The mute texts go out unquoted, as they do in the config lines.
					    macrostring = string.Format("{0},{1}", prefix, TIMP014Beamforming_MicBF_BF_MUTE_ON);
					    break;
				    case 12:
					    macrostring = string.Format("{0},{1}", prefix, TIMP014Beamforming_MicBF_BF_MUTE_OFF);
					    break;
            }
		        }
		    }

        /// <summary>
        /// Sums the fixed widths rather than measuring the current values, so the result never
        /// depends on the data: 10 × 3 + 200 + 200 + 13 + 13 + 0 = 456, returned as the text "456".
        /// payloadLength is replaced, not appended to.
        /// </summary>
        public virtual void GetEPAPayloadLength(ref string payloadLength)
		{
			uint length = 0;
			length += TIMP014Beamforming_MicBF_BF_BF_LED_MaxParameterSize;
			length += TIMP014Beamforming_MicBF_BF_DIR_MaxParameterSize;
			length += TIMP014Beamforming_MicBF_BF_DIR_ENABLE_MaxParameterSize;
			length += TIMP014Beamforming_MicBF_BF_BF_MODE_MaxParameterSize;
			length += TIMP014Beamforming_MicBF_BF_ZONE_1_MaxParameterSize;
			length += TIMP014Beamforming_MicBF_BF_ZONE_2_MaxParameterSize;
			length += TIMP014Beamforming_MicBF_BF_ZONE_3_MaxParameterSize;
			length += TIMP014Beamforming_MicBF_BF_ZONE_4_MaxParameterSize;
			length += TIMP014Beamforming_MicBF_BF_ZONE_5_MaxParameterSize;
			length += TIMP014Beamforming_MicBF_BF_ZONE_6_MaxParameterSize;
			length += TIMP014Beamforming_MicBF_BF_MUTE_ON_MaxParameterSize;
			length += TIMP014Beamforming_MicBF_BF_MUTE_OFF_MaxParameterSize;
			length += TIMP014Beamforming_MicBF_BF_SER_NUMBER_MaxParameterSize;
			length += TIMP014Beamforming_MicBF_BF_PCB_NUMBER_MaxParameterSize;
			// ID adds 0, in line with its absence from the command payload.
			length += ID_MaxParameterSize;
			payloadLength = string.Format("{0}",length);
		}

		/// <summary>
		/// Appends to payload instead of replacing it, so the caller supplies the starting text.
		/// The field order must match SetEPACommandPayload and the ParameterNumber values.
		/// </summary>
		public virtual void GetEPACommandPayload(ref string payload)
		{
			// Each numeric setting is passed to C1Packet.ConvertNumberToString together with its
			// width of 3 and the length of its decimal text. For every value the setters allow (0
			// to 7), that length is 1.
			payload += C1Packet.ConvertNumberToString(TIMP014Beamforming_MicBF_BF_BF_LED, TIMP014Beamforming_MicBF_BF_BF_LED_MaxParameterSize, TIMP014Beamforming_MicBF_BF_BF_LED.ToString().Length);
			payload += C1Packet.ConvertNumberToString(TIMP014Beamforming_MicBF_BF_DIR, TIMP014Beamforming_MicBF_BF_DIR_MaxParameterSize, TIMP014Beamforming_MicBF_BF_DIR.ToString().Length);
			payload += C1Packet.ConvertNumberToString(TIMP014Beamforming_MicBF_BF_DIR_ENABLE, TIMP014Beamforming_MicBF_BF_DIR_ENABLE_MaxParameterSize, TIMP014Beamforming_MicBF_BF_DIR_ENABLE.ToString().Length);
			payload += C1Packet.ConvertNumberToString(TIMP014Beamforming_MicBF_BF_BF_MODE, TIMP014Beamforming_MicBF_BF_BF_MODE_MaxParameterSize, TIMP014Beamforming_MicBF_BF_BF_MODE.ToString().Length);
			payload += C1Packet.ConvertNumberToString(TIMP014Beamforming_MicBF_BF_ZONE_1, TIMP014Beamforming_MicBF_BF_ZONE_1_MaxParameterSize, TIMP014Beamforming_MicBF_BF_ZONE_1.ToString().Length);
			payload += C1Packet.ConvertNumberToString(TIMP014Beamforming_MicBF_BF_ZONE_2, TIMP014Beamforming_MicBF_BF_ZONE_2_MaxParameterSize, TIMP014Beamforming_MicBF_BF_ZONE_2.ToString().Length);
			payload += C1Packet.ConvertNumberToString(TIMP014Beamforming_MicBF_BF_ZONE_3, TIMP014Beamforming_MicBF_BF_ZONE_3_MaxParameterSize, TIMP014Beamforming_MicBF_BF_ZONE_3.ToString().Length);
			payload += C1Packet.ConvertNumberToString(TIMP014Beamforming_MicBF_BF_ZONE_4, TIMP014Beamforming_MicBF_BF_ZONE_4_MaxParameterSize, TIMP014Beamforming_MicBF_BF_ZONE_4.ToString().Length);
			payload += C1Packet.ConvertNumberToString(TIMP014Beamforming_MicBF_BF_ZONE_5, TIMP014Beamforming_MicBF_BF_ZONE_5_MaxParameterSize, TIMP014Beamforming_MicBF_BF_ZONE_5.ToString().Length);
			// ZONE_6 closes the numeric part. SetEPACommandPayload expects the first text field to
			// start immediately after it.
			payload += C1Packet.ConvertNumberToString(TIMP014Beamforming_MicBF_BF_ZONE_6, TIMP014Beamforming_MicBF_BF_ZONE_6_MaxParameterSize, TIMP014Beamforming_MicBF_BF_ZONE_6.ToString().Length);
			// The text fields are padded with '\0' to their MaxParameterSize. ID and RmrLabel are never sent.
			payload += TIMP014Beamforming_MicBF_BF_MUTE_ON.PadRight((int)TIMP014Beamforming_MicBF_BF_MUTE_ON_MaxParameterSize, '\0');
			payload += TIMP014Beamforming_MicBF_BF_MUTE_OFF.PadRight((int)TIMP014Beamforming_MicBF_BF_MUTE_OFF_MaxParameterSize, '\0');
			// Because the setter caps SER_NUMBER at 13 characters, padding always yields exactly
			// 13. For example, "AB12" becomes "AB12" followed by nine '\0' characters.
			payload += TIMP014Beamforming_MicBF_BF_SER_NUMBER.PadRight((int)TIMP014Beamforming_MicBF_BF_SER_NUMBER_MaxParameterSize, '\0');
			payload += TIMP014Beamforming_MicBF_BF_PCB_NUMBER.PadRight((int)TIMP014Beamforming_MicBF_BF_PCB_NUMBER_MaxParameterSize, '\0');
		}
        /// <summary>
        /// Reads the fixed-width layout back in ParameterNumber order: ten numeric fields, then
        /// MUTE_ON (200), MUTE_OFF (200), SER_NUMBER (13) and PCB_NUMBER (13). If each numeric
        /// field takes its 3 characters, the strings start at offsets 30, 230, 430 and 443, and the
        /// record ends at 456, the figure GetEPAPayloadLength reports. ID and RmrLabel are not
        /// part of the payload and keep their current values.
        /// </summary>
        public virtual void SetEPACommandPayload(string payload)
		{
			// This is the read position in the payload. It is passed by ref to
			// C1Packet.ConvertStringToNumber so that the helper can move it, and it is advanced by
			// hand for the text fields.
			int stringIterator=0;
			// Each parsed number goes through System.Convert.ToByte, which throws
			// OverflowException above 255, and then through the setter, which clamps it; a parsed
			// 9 for the LED is stored as 2. Fields are assigned one at a time, so an exception
			// partway through leaves the earlier fields updated and their events already raised.
			TIMP014Beamforming_MicBF_BF_BF_LED = System.Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref stringIterator, TIMP014Beamforming_MicBF_BF_BF_LED_MaxParameterSize));
			TIMP014Beamforming_MicBF_BF_DIR = System.Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref stringIterator, TIMP014Beamforming_MicBF_BF_DIR_MaxParameterSize));
			TIMP014Beamforming_MicBF_BF_DIR_ENABLE = System.Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref stringIterator, TIMP014Beamforming_MicBF_BF_DIR_ENABLE_MaxParameterSize));
			// If BF_MODE is read as 0, its setter stores it as 1.
			TIMP014Beamforming_MicBF_BF_BF_MODE = System.Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref stringIterator, TIMP014Beamforming_MicBF_BF_BF_MODE_MaxParameterSize));
			TIMP014Beamforming_MicBF_BF_ZONE_1 = System.Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref stringIterator, TIMP014Beamforming_MicBF_BF_ZONE_1_MaxParameterSize));
			TIMP014Beamforming_MicBF_BF_ZONE_2 = System.Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref stringIterator, TIMP014Beamforming_MicBF_BF_ZONE_2_MaxParameterSize));
			TIMP014Beamforming_MicBF_BF_ZONE_3 = System.Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref stringIterator, TIMP014Beamforming_MicBF_BF_ZONE_3_MaxParameterSize));
			TIMP014Beamforming_MicBF_BF_ZONE_4 = System.Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref stringIterator, TIMP014Beamforming_MicBF_BF_ZONE_4_MaxParameterSize));
			TIMP014Beamforming_MicBF_BF_ZONE_5 = System.Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref stringIterator, TIMP014Beamforming_MicBF_BF_ZONE_5_MaxParameterSize));
			TIMP014Beamforming_MicBF_BF_ZONE_6 = System.Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref stringIterator, TIMP014Beamforming_MicBF_BF_ZONE_6_MaxParameterSize));
			// Substring throws ArgumentOutOfRangeException if the payload ends before this
			// 200-character slot does. Trim('\0') removes padding from both ends only; a '\0'
			// inside the text stays. The trimmed text is never longer than 200 characters, so the
			// setter accepts it.
			TIMP014Beamforming_MicBF_BF_MUTE_ON = payload.Substring(stringIterator, (int)TIMP014Beamforming_MicBF_BF_MUTE_ON_MaxParameterSize).Trim('\0');
			stringIterator+=(int)TIMP014Beamforming_MicBF_BF_MUTE_ON_MaxParameterSize;
			TIMP014Beamforming_MicBF_BF_MUTE_OFF = payload.Substring(stringIterator, (int)TIMP014Beamforming_MicBF_BF_MUTE_OFF_MaxParameterSize).Trim('\0');
			stringIterator+=(int)TIMP014Beamforming_MicBF_BF_MUTE_OFF_MaxParameterSize;
			// After trimming, the value is at most 13 characters, so the SER_NUMBER setter always
			// accepts it.
			TIMP014Beamforming_MicBF_BF_SER_NUMBER = payload.Substring(stringIterator, (int)TIMP014Beamforming_MicBF_BF_SER_NUMBER_MaxParameterSize).Trim('\0');
			stringIterator+=(int)TIMP014Beamforming_MicBF_BF_SER_NUMBER_MaxParameterSize;
			// PCB_NUMBER is the last slot read. Any characters after it are left unread.
			TIMP014Beamforming_MicBF_BF_PCB_NUMBER = payload.Substring(stringIterator, (int)TIMP014Beamforming_MicBF_BF_PCB_NUMBER_MaxParameterSize).Trim('\0');
			stringIterator+=(int)TIMP014Beamforming_MicBF_BF_PCB_NUMBER_MaxParameterSize;
		}

    

        #endregion

        //------------------ INTERNAL MEMBERS ------------------
        //------------------------------------------------------
        #region Internal Methods

		protected bool IsValidTIMP014Beamforming_MicBF_BF_BF_LED( byte timp014beamforming_micbf_bf_bf_led)
		{
			// Accepts 0 to 2, the same bound the LED setter clamps to, so a clamped value always
			// passes. IsValid calls this with the stored value.
			bool isValid = true;
			if(timp014beamforming_micbf_bf_bf_led>2 || timp014beamforming_micbf_bf_bf_led<0)
			{
				isValid=false;
			}
			else if((0 + timp014beamforming_micbf_bf_bf_led)%(1!=0? 1:1) != 0 && timp014beamforming_micbf_bf_bf_led != 2)
			{
				isValid=false;
			}
			return isValid;
		}
		protected bool IsValidTIMP014Beamforming_MicBF_BF_DIR( byte timp014beamforming_micbf_bf_dir)
		{
			// Accepts 0 to 7, matching the DIR setter's clamp.
			bool isValid = true;
			if(timp014beamforming_micbf_bf_dir>7 || timp014beamforming_micbf_bf_dir<0)
			{
				isValid=false;
			}
			else if((0 + timp014beamforming_micbf_bf_dir)%(1!=0? 1:1) != 0 && timp014beamforming_micbf_bf_dir != 7)
			{
				isValid=false;
			}
			return isValid;
		}
		protected bool IsValidTIMP014Beamforming_MicBF_BF_DIR_ENABLE( byte timp014beamforming_micbf_bf_dir_enable)
		{
			// Accepts 0 to 2, matching the DIR_ENABLE setter and its default of 0.
			bool isValid = true;
			if(timp014beamforming_micbf_bf_dir_enable>2 || timp014beamforming_micbf_bf_dir_enable<0)
			{
				isValid=false;
			}
			else if((0 + timp014beamforming_micbf_bf_dir_enable)%(1!=0? 1:1) != 0 && timp014beamforming_micbf_bf_dir_enable != 2)
			{
				isValid=false;
			}
			return isValid;
		}
		protected bool IsValidTIMP014Beamforming_MicBF_BF_BF_MODE( byte timp014beamforming_micbf_bf_bf_mode)
		{
			// Accepts 1 to 4. A value of 0 fails here, which is why the BF_MODE setter raises it
			// to 1 before making this call.
			bool isValid = true;
			if(timp014beamforming_micbf_bf_bf_mode>4 || timp014beamforming_micbf_bf_bf_mode<1)
			{
				isValid=false;
			}
			else if((1 + timp014beamforming_micbf_bf_bf_mode)%(1!=0? 1:1) != 0 && timp014beamforming_micbf_bf_bf_mode != 4)
			{
				isValid=false;
			}
			return isValid;
		}
		protected bool IsValidTIMP014Beamforming_MicBF_BF_ZONE_1( byte timp014beamforming_micbf_bf_zone_1)
		{
			// The zone checks accept 0 to 2, matching the zone setters and the default of 1 from
			// SetDefaultValues.
			bool isValid = true;
			if(timp014beamforming_micbf_bf_zone_1>2 || timp014beamforming_micbf_bf_zone_1<0)
			{
				isValid=false;
			}
			else if((0 + timp014beamforming_micbf_bf_zone_1)%(1!=0? 1:1) != 0 && timp014beamforming_micbf_bf_zone_1 != 2)
			{
				isValid=false;
			}
			return isValid;
		}
		protected bool IsValidTIMP014Beamforming_MicBF_BF_ZONE_2( byte timp014beamforming_micbf_bf_zone_2)
		{
			// Same 0 to 2 bound as ZONE_1, applied to ZONE_2.
			bool isValid = true;
			if(timp014beamforming_micbf_bf_zone_2>2 || timp014beamforming_micbf_bf_zone_2<0)
			{
				isValid=false;
			}
			else if((0 + timp014beamforming_micbf_bf_zone_2)%(1!=0? 1:1) != 0 && timp014beamforming_micbf_bf_zone_2 != 2)
			{
				isValid=false;
			}
			return isValid;
		}
		protected bool IsValidTIMP014Beamforming_MicBF_BF_ZONE_3( byte timp014beamforming_micbf_bf_zone_3)
		{
			// Same 0 to 2 bound, applied to ZONE_3.
			bool isValid = true;
			if(timp014beamforming_micbf_bf_zone_3>2 || timp014beamforming_micbf_bf_zone_3<0)
			{
				isValid=false;
			}
			else if((0 + timp014beamforming_micbf_bf_zone_3)%(1!=0? 1:1) != 0 && timp014beamforming_micbf_bf_zone_3 != 2)
			{
				isValid=false;
			}
			return isValid;
		}
		protected bool IsValidTIMP014Beamforming_MicBF_BF_ZONE_4( byte timp014beamforming_micbf_bf_zone_4)
		{
			// Same 0 to 2 bound, applied to ZONE_4.
			bool isValid = true;
			if(timp014beamforming_micbf_bf_zone_4>2 || timp014beamforming_micbf_bf_zone_4<0)
			{
				isValid=false;
			}
			else if((0 + timp014beamforming_micbf_bf_zone_4)%(1!=0? 1:1) != 0 && timp014beamforming_micbf_bf_zone_4 != 2)
			{
				isValid=false;
			}
			return isValid;
		}
		protected bool IsValidTIMP014Beamforming_MicBF_BF_ZONE_5( byte timp014beamforming_micbf_bf_zone_5)
		{
			// Same 0 to 2 bound, applied to ZONE_5.
			bool isValid = true;
			if(timp014beamforming_micbf_bf_zone_5>2 || timp014beamforming_micbf_bf_zone_5<0)
			{
				isValid=false;
			}
			else if((0 + timp014beamforming_micbf_bf_zone_5)%(1!=0? 1:1) != 0 && timp014beamforming_micbf_bf_zone_5 != 2)
			{
				isValid=false;
			}
			return isValid;
		}
		protected bool IsValidTIMP014Beamforming_MicBF_BF_ZONE_6( byte timp014beamforming_micbf_bf_zone_6)
		{
			// Same 0 to 2 bound, applied to ZONE_6.
			bool isValid = true;
			if(timp014beamforming_micbf_bf_zone_6>2 || timp014beamforming_micbf_bf_zone_6<0)
			{
				isValid=false;
			}
			else if((0 + timp014beamforming_micbf_bf_zone_6)%(1!=0? 1:1) != 0 && timp014beamforming_micbf_bf_zone_6 != 2)
			{
				isValid=false;
			}
			return isValid;
		}
		protected bool IsValidTIMP014Beamforming_MicBF_BF_MUTE_ON( string timp014beamforming_micbf_bf_mute_on)
		{
			// Only null and text longer than 200 characters fail. The empty string, which is the
			// default, passes.
			bool isValid = true;
			if( timp014beamforming_micbf_bf_mute_on == null ||
				timp014beamforming_micbf_bf_mute_on.Length < 0 ||
				timp014beamforming_micbf_bf_mute_on.Length > 200 )
			{
				isValid=false;
			}
			return isValid;
		}
		protected bool IsValidTIMP014Beamforming_MicBF_BF_MUTE_OFF( string timp014beamforming_micbf_bf_mute_off)
		{
			// The 200-character bound equals MUTE_OFF's payload width, so an accepted value always
			// fits its slot.
			bool isValid = true;
			if( timp014beamforming_micbf_bf_mute_off == null ||
				timp014beamforming_micbf_bf_mute_off.Length < 0 ||
				timp014beamforming_micbf_bf_mute_off.Length > 200 )
			{
				isValid=false;
			}
			return isValid;
		}
		protected bool IsValidTIMP014Beamforming_MicBF_BF_SER_NUMBER( string timp014beamforming_micbf_bf_ser_number)
		{
			// The 13-character bound equals the payload width for SER_NUMBER, which keeps the
			// payload layout fixed.
			bool isValid = true;
			if( timp014beamforming_micbf_bf_ser_number == null ||
				timp014beamforming_micbf_bf_ser_number.Length < 0 ||
				timp014beamforming_micbf_bf_ser_number.Length > 13 )
			{
				isValid=false;
			}
			return isValid;
		}
		protected bool IsValidTIMP014Beamforming_MicBF_BF_PCB_NUMBER( string timp014beamforming_micbf_bf_pcb_number)
		{
			// The 13-character bound equals the payload width for PCB_NUMBER; an empty string
			// passes.
			bool isValid = true;
			if( timp014beamforming_micbf_bf_pcb_number == null ||
				timp014beamforming_micbf_bf_pcb_number.Length < 0 ||
				timp014beamforming_micbf_bf_pcb_number.Length > 13 )
			{
				isValid=false;
			}
			return isValid;
		}
		protected bool IsValidID( uint id)
		{
			// Fails only above 4294967040; every smaller uint, including 0, passes. This is the
			// same bound the ID setter clamps to.
			bool isValid = true;
			if(id>4294967040 || id<0)
			{
				isValid=false;
			}
			else if((0 + id)%(1!=0? 1:1) != 0 && id != 4294967040)
			{
				isValid=false;
			}
			return isValid;
		}
        protected bool IsValidRmrLabel(string rmrlabel)
        {
            // Null and text longer than 255 characters fail. This bound is wider than any payload
            // field's, since the label is never placed in a payload here.
            bool isValid = true;
            if ( rmrlabel == null||  rmrlabel.Length < 0 ||  rmrlabel.Length > 255 )
            {
                isValid = false;
            }
            return isValid;
        }
        protected virtual void OnPropertyChanged(string name)
        {
            // Raises the event with the given name only when a handler is attached and
            // _SendNotification is true. Each setter passes its own property name, which
            // INotifyPropertyChanged listeners use to match the change. The method is virtual, so
            // a subclass can intercept every notification.
            if(PropertyChanged!= null&& _SendNotification)
                PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(name));
        }

        #endregion

        //------------------- Events -------------------
        //----------------------------------------------
        #region Events
        public virtual event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        #endregion
    }
}
