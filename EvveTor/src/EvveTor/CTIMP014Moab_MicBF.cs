/*
 * Holds one block of settings (a mode byte, six zone bytes, two mute strings, serial and board
 * number strings, a numeric ID and a label) and converts it to and from the text formats other
 * code exchanges. Every public setter clamps or checks the incoming value. It stores the value in
 * the single private struct only if it passes, then raises PropertyChanged. The static
 * ParameterNumber values tag lines in the config and macro strings. The MaxParameterSize values
 * fix each field's width in the command payload and the total reported by GetEPAPayloadLength.
 * GetEPACommandPayload and SetEPACommandPayload must walk the fields in the same order with the
 * same widths, so a change to one needs the matching change in the other.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace EvveTor
{
    /// <summary>
    /// Implements INotifyPropertyChanged so each successful setter can announce its change by
    /// property name. Equals and IsValid read the struct's members directly instead of going
    /// through the getters.
    /// </summary>
    public class CTIMP014Moab_MicBF : INotifyPropertyChanged
    {
        /// <summary>
        /// Sequential layout, Pack = 1 and CharSet.Auto only affect marshaling; within this class
        /// the struct is a plain value container for all thirteen values.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto, Pack = 1)]
        struct STIMP014Moab_MicBF
        {
            /// <summary>
            /// Stored mode; the setter keeps it at 2 or 3, and the defaults set it to 2.
            /// </summary>
            public byte TIMP014Moab_MicBF_BF_BF_MODE;
            /// <summary>
            /// Each zone byte is kept at 0, 1 or 2 by its setter and defaults to 1.
            /// </summary>
            public byte TIMP014Moab_MicBF_BF_ZONE_1;
            public byte TIMP014Moab_MicBF_BF_ZONE_2;
            public byte TIMP014Moab_MicBF_BF_ZONE_3;
            public byte TIMP014Moab_MicBF_BF_ZONE_4;
            public byte TIMP014Moab_MicBF_BF_ZONE_5;
            public byte TIMP014Moab_MicBF_BF_ZONE_6;
            /// <summary>
            /// Each mute string holds up to 200 characters and is written NUL-padded to exactly 200
            /// in the command payload.
            /// </summary>
            public string TIMP014Moab_MicBF_BF_MUTE_ON;
            public string TIMP014Moab_MicBF_BF_MUTE_OFF;
            /// <summary>
            /// Serial and board number strings hold up to 13 characters each and go into the
            /// payload, but not into the config or macro strings.
            /// </summary>
            public string TIMP014Moab_MicBF_BF_SER_NUMBER;
            public string TIMP014Moab_MicBF_BF_PCB_NUMBER;
            /// <summary>
            /// Set through its setter, ID never exceeds 4294967040. It heads each config line and
            /// group string but is not written into the payload.
            /// </summary>
            public uint ID;
            /// <summary>
            /// Label of up to 255 characters; it takes part in Equals and IsValid but appears in
            /// none of the EPA strings.
            /// </summary>
            public string RmrLabel;
        }

        /// <summary>
        /// The only per-object settings storage; every getter reads from it, and every setter
        /// writes to it after its check passes.
        /// </summary>
        STIMP014Moab_MicBF _TIMP014Moab_MicBF;

        #region Constructor and Destructor

        public CTIMP014Moab_MicBF():base()
        {
            // Struct strings start as null; setting them empty first keeps them non-null even if
            // an override of SetDefaultValues leaves some unassigned.
            _TIMP014Moab_MicBF.TIMP014Moab_MicBF_BF_MUTE_ON = string.Empty;
            _TIMP014Moab_MicBF.TIMP014Moab_MicBF_BF_MUTE_OFF = string.Empty;
            _TIMP014Moab_MicBF.TIMP014Moab_MicBF_BF_SER_NUMBER = string.Empty;
            _TIMP014Moab_MicBF.TIMP014Moab_MicBF_BF_PCB_NUMBER = string.Empty;
            _TIMP014Moab_MicBF.RmrLabel = string.Empty;
            // Runs through the property setters; nothing can have subscribed to PropertyChanged
            // yet, so no events fire. Being virtual, a derived override runs here, before the
            // derived constructor body.
            SetDefaultValues();
        }

        /// <summary>
        /// Copy constructor: this() first applies the defaults, then SetValues overwrites every
        /// property from the source. A null source throws NullReferenceException at the first
        /// property read.
        /// </summary>
        public CTIMP014Moab_MicBF(CTIMP014Moab_MicBF timp014moab_micbf): this()
        {
            SetValues(timp014moab_micbf);
        }

        ~CTIMP014Moab_MicBF()
        {

        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Mode property; reading returns the stored byte, and writing always ends with a stored
        /// value because the setter clamps rather than rejects.
        /// </summary>
        public byte TIMP014Moab_MicBF_BF_BF_MODE
        {
            get { return _TIMP014Moab_MicBF.TIMP014Moab_MicBF_BF_BF_MODE; }
            set
            {
            	// Clamps instead of rejecting: 0 or 1 becomes 2, and 4 through 255 becomes 3. For
            	// example, assigning 200 stores 3.
            	byte temp = value;
            	if(temp > 3)
            	{
            		temp = 3;
            	}
            	if(temp < 2)
            	{
            		temp = 2;
            	}
                // After the clamp this check passes for every input. The value is stored and the
                // event raised even when it equals the current value.
                if (IsValidTIMP014Moab_MicBF_BF_BF_MODE(temp) == true)
                {
                	_TIMP014Moab_MicBF.TIMP014Moab_MicBF_BF_BF_MODE = temp;
                    OnPropertyChanged("TIMP014Moab_MicBF_BF_BF_MODE");
                }
            }
        }

        /// <summary>
        /// Zone 1 is parameter 2 in the config and macro strings; the other zones follow in order
        /// up to parameter 7.
        /// </summary>
        public byte TIMP014Moab_MicBF_BF_ZONE_1
        {
            get { return _TIMP014Moab_MicBF.TIMP014Moab_MicBF_BF_ZONE_1; }
            set
            {
            	// Clamps from above only: 3 through 255 are stored as 2, and 0, 1 and 2 are kept
            	// as given. For example, 9 becomes 2.
            	byte temp = value;
            	if(temp > 2)
            	{
            		temp = 2;
            	}
            	if(temp < 0)
            	{
            		temp = 0;
            	}
                // The event fires on every assignment that reaches here, including one that leaves
                // the value unchanged.
                if (IsValidTIMP014Moab_MicBF_BF_ZONE_1(temp) == true)
                {
                	_TIMP014Moab_MicBF.TIMP014Moab_MicBF_BF_ZONE_1 = temp;
                    OnPropertyChanged("TIMP014Moab_MicBF_BF_ZONE_1");
                }
            }
        }

        /// <summary>
        /// Same clamp-to-2 rule as zone 1; this zone is parameter 3 and occupies the third
        /// 3-character payload field.
        /// </summary>
        public byte TIMP014Moab_MicBF_BF_ZONE_2
        {
            get { return _TIMP014Moab_MicBF.TIMP014Moab_MicBF_BF_ZONE_2; }
            set
            {
            	byte temp = value;
            	if(temp > 2)
            	{
            		temp = 2;
            	}
            	if(temp < 0)
            	{
            		temp = 0;
            	}
                if (IsValidTIMP014Moab_MicBF_BF_ZONE_2(temp) == true)
                {
                	_TIMP014Moab_MicBF.TIMP014Moab_MicBF_BF_ZONE_2 = temp;
                    OnPropertyChanged("TIMP014Moab_MicBF_BF_ZONE_2");
                }
            }
        }

        /// <summary>
        /// Same clamp-to-2 rule as zone 1; parameter 4 and the fourth numeric payload field.
        /// </summary>
        public byte TIMP014Moab_MicBF_BF_ZONE_3
        {
            get { return _TIMP014Moab_MicBF.TIMP014Moab_MicBF_BF_ZONE_3; }
            set
            {
            	byte temp = value;
            	if(temp > 2)
            	{
            		temp = 2;
            	}
            	if(temp < 0)
            	{
            		temp = 0;
            	}
                if (IsValidTIMP014Moab_MicBF_BF_ZONE_3(temp) == true)
                {
                	_TIMP014Moab_MicBF.TIMP014Moab_MicBF_BF_ZONE_3 = temp;
                    OnPropertyChanged("TIMP014Moab_MicBF_BF_ZONE_3");
                }
            }
        }

        /// <summary>
        /// Same clamp-to-2 rule as zone 1; parameter 5 and the fifth numeric payload field.
        /// </summary>
        public byte TIMP014Moab_MicBF_BF_ZONE_4
        {
            get { return _TIMP014Moab_MicBF.TIMP014Moab_MicBF_BF_ZONE_4; }
            set
            {
            	byte temp = value;
            	if(temp > 2)
            	{
            		temp = 2;
            	}
            	if(temp < 0)
            	{
            		temp = 0;
            	}
                if (IsValidTIMP014Moab_MicBF_BF_ZONE_4(temp) == true)
                {
                	_TIMP014Moab_MicBF.TIMP014Moab_MicBF_BF_ZONE_4 = temp;
                    OnPropertyChanged("TIMP014Moab_MicBF_BF_ZONE_4");
                }
            }
        }

        /// <summary>
        /// Same clamp-to-2 rule as zone 1; parameter 6 and the sixth numeric payload field.
        /// </summary>
        public byte TIMP014Moab_MicBF_BF_ZONE_5
        {
            get { return _TIMP014Moab_MicBF.TIMP014Moab_MicBF_BF_ZONE_5; }
            set
            {
            	byte temp = value;
            	if(temp > 2)
            	{
            		temp = 2;
            	}
            	if(temp < 0)
            	{
            		temp = 0;
            	}
                if (IsValidTIMP014Moab_MicBF_BF_ZONE_5(temp) == true)
                {
                	_TIMP014Moab_MicBF.TIMP014Moab_MicBF_BF_ZONE_5 = temp;
                    OnPropertyChanged("TIMP014Moab_MicBF_BF_ZONE_5");
                }
            }
        }

        /// <summary>
        /// Same clamp-to-2 rule as zone 1; parameter 7 and the last numeric payload field, just
        /// before the mute strings.
        /// </summary>
        public byte TIMP014Moab_MicBF_BF_ZONE_6
        {
            get { return _TIMP014Moab_MicBF.TIMP014Moab_MicBF_BF_ZONE_6; }
            set
            {
            	byte temp = value;
            	if(temp > 2)
            	{
            		temp = 2;
            	}
            	if(temp < 0)
            	{
            		temp = 0;
            	}
                if (IsValidTIMP014Moab_MicBF_BF_ZONE_6(temp) == true)
                {
                	_TIMP014Moab_MicBF.TIMP014Moab_MicBF_BF_ZONE_6 = temp;
                    OnPropertyChanged("TIMP014Moab_MicBF_BF_ZONE_6");
                }
            }
        }

        /// <summary>
        /// Strings are neither clamped nor trimmed. Null, or anything over 200 characters, is
        /// ignored: the old value stays and no event is raised.
        /// </summary>
        public string TIMP014Moab_MicBF_BF_MUTE_ON
        {
            get { return _TIMP014Moab_MicBF.TIMP014Moab_MicBF_BF_MUTE_ON; }
            set
            {
            	string tempTIMP014Moab_MicBF_BF_MUTE_ON = value;
                // A 201-character value fails here and is dropped whole rather than cut to 200.
                if (IsValidTIMP014Moab_MicBF_BF_MUTE_ON(tempTIMP014Moab_MicBF_BF_MUTE_ON) == true)
                {
                	_TIMP014Moab_MicBF.TIMP014Moab_MicBF_BF_MUTE_ON = tempTIMP014Moab_MicBF_BF_MUTE_ON;
                    OnPropertyChanged("TIMP014Moab_MicBF_BF_MUTE_ON");
                }
            }
        }

        /// <summary>
        /// Same 200-character rule as mute on; this string is parameter 9, the last line of the
        /// config string.
        /// </summary>
        public string TIMP014Moab_MicBF_BF_MUTE_OFF
        {
            get { return _TIMP014Moab_MicBF.TIMP014Moab_MicBF_BF_MUTE_OFF; }
            set
            {
            	string tempTIMP014Moab_MicBF_BF_MUTE_OFF = value;
                if (IsValidTIMP014Moab_MicBF_BF_MUTE_OFF(tempTIMP014Moab_MicBF_BF_MUTE_OFF) == true)
                {
                	_TIMP014Moab_MicBF.TIMP014Moab_MicBF_BF_MUTE_OFF = tempTIMP014Moab_MicBF_BF_MUTE_OFF;
                    OnPropertyChanged("TIMP014Moab_MicBF_BF_MUTE_OFF");
                }
            }
        }

        /// <summary>
        /// A value over 13 characters is dropped silently rather than truncated, so a caller cannot
        /// tell from the setter that it was rejected.
        /// </summary>
        public string TIMP014Moab_MicBF_BF_SER_NUMBER
        {
            get { return _TIMP014Moab_MicBF.TIMP014Moab_MicBF_BF_SER_NUMBER; }
            set
            {
            	string tempTIMP014Moab_MicBF_BF_SER_NUMBER = value;
                if (IsValidTIMP014Moab_MicBF_BF_SER_NUMBER(tempTIMP014Moab_MicBF_BF_SER_NUMBER) == true)
                {
                	_TIMP014Moab_MicBF.TIMP014Moab_MicBF_BF_SER_NUMBER = tempTIMP014Moab_MicBF_BF_SER_NUMBER;
                    OnPropertyChanged("TIMP014Moab_MicBF_BF_SER_NUMBER");
                }
            }
        }

        /// <summary>
        /// Same 13-character rule as the serial number; this is the last field written to and read
        /// from the payload.
        /// </summary>
        public string TIMP014Moab_MicBF_BF_PCB_NUMBER
        {
            get { return _TIMP014Moab_MicBF.TIMP014Moab_MicBF_BF_PCB_NUMBER; }
            set
            {
            	string tempTIMP014Moab_MicBF_BF_PCB_NUMBER = value;
                if (IsValidTIMP014Moab_MicBF_BF_PCB_NUMBER(tempTIMP014Moab_MicBF_BF_PCB_NUMBER) == true)
                {
                	_TIMP014Moab_MicBF.TIMP014Moab_MicBF_BF_PCB_NUMBER = tempTIMP014Moab_MicBF_BF_PCB_NUMBER;
                    OnPropertyChanged("TIMP014Moab_MicBF_BF_PCB_NUMBER");
                }
            }
        }

        /// <summary>
        /// ID property; its value is the second number of every config prefix and of the group
        /// config string.
        /// </summary>
        public uint ID
        {
            get { return _TIMP014Moab_MicBF.ID; }
            set
            {
            	// Worked case: 4294967295 is stored as 4294967040; anything at or below that limit
            	// is kept unchanged.
            	uint temp = value;
            	if(temp > 4294967040)
            	{
            		temp = 4294967040;
            	}
            	if(temp < 0)
            	{
            		temp = 0;
            	}
                if (IsValidID(temp) == true)
                {
                	_TIMP014Moab_MicBF.ID = temp;
                    OnPropertyChanged("ID");
                }
            }
        }

        /// <summary>
        /// Accepts up to 255 characters; null or longer input is ignored without an event.
        /// </summary>
        public string RmrLabel
        {
            get { return _TIMP014Moab_MicBF.RmrLabel; }
            set
            {
            	string tempRmrLabel = value;
                if (IsValidRmrLabel(tempRmrLabel) == true)
                {
                	_TIMP014Moab_MicBF.RmrLabel = tempRmrLabel;
                    OnPropertyChanged("RmrLabel");
                }
            }
        }

        #endregion

        #region Public Static Properties
        /// <summary>
        /// ParameterNumber is the number written after the block number 7 on each config line, and
        /// it is the case label in GetEPAMacroString. MaxParameterSize is the field width in the
        /// command payload.
        /// </summary>
        public static uint TIMP014Moab_MicBF_BF_BF_MODE_ParameterNumber
        {
            get { return 1; }
        }
        /// <summary>
        /// Width 3 here, as for every zone, gives the seven numeric fields 21 payload characters in
        /// total.
        /// </summary>
        public static uint TIMP014Moab_MicBF_BF_BF_MODE_MaxParameterSize
        {
            get { return 3; }
        }
        public static uint TIMP014Moab_MicBF_BF_BF_MODE_PropertyID
        {
            get { return 3611; }
        }


        public static uint TIMP014Moab_MicBF_BF_ZONE_1_ParameterNumber
        {
            get { return 2; }
        }
        public static uint TIMP014Moab_MicBF_BF_ZONE_1_MaxParameterSize
        {
            get { return 3; }
        }
        public static uint TIMP014Moab_MicBF_BF_ZONE_1_PropertyID
        {
            get { return 3612; }
        }


        public static uint TIMP014Moab_MicBF_BF_ZONE_2_ParameterNumber
        {
            get { return 3; }
        }
        public static uint TIMP014Moab_MicBF_BF_ZONE_2_MaxParameterSize
        {
            get { return 3; }
        }
        public static uint TIMP014Moab_MicBF_BF_ZONE_2_PropertyID
        {
            get { return 3613; }
        }


        public static uint TIMP014Moab_MicBF_BF_ZONE_3_ParameterNumber
        {
            get { return 4; }
        }
        public static uint TIMP014Moab_MicBF_BF_ZONE_3_MaxParameterSize
        {
            get { return 3; }
        }
        public static uint TIMP014Moab_MicBF_BF_ZONE_3_PropertyID
        {
            get { return 3614; }
        }


        public static uint TIMP014Moab_MicBF_BF_ZONE_4_ParameterNumber
        {
            get { return 5; }
        }
        public static uint TIMP014Moab_MicBF_BF_ZONE_4_MaxParameterSize
        {
            get { return 3; }
        }
        public static uint TIMP014Moab_MicBF_BF_ZONE_4_PropertyID
        {
            get { return 3615; }
        }


        public static uint TIMP014Moab_MicBF_BF_ZONE_5_ParameterNumber
        {
            get { return 6; }
        }
        public static uint TIMP014Moab_MicBF_BF_ZONE_5_MaxParameterSize
        {
            get { return 3; }
        }
        public static uint TIMP014Moab_MicBF_BF_ZONE_5_PropertyID
        {
            get { return 3616; }
        }


        public static uint TIMP014Moab_MicBF_BF_ZONE_6_ParameterNumber
        {
            get { return 7; }
        }
        public static uint TIMP014Moab_MicBF_BF_ZONE_6_MaxParameterSize
        {
            get { return 3; }
        }
        public static uint TIMP014Moab_MicBF_BF_ZONE_6_PropertyID
        {
            get { return 3617; }
        }


        /// <summary>
        /// 200 is both the payload slice for this string and the limit its validator enforces; the
        /// two must stay equal.
        /// </summary>
        public static uint TIMP014Moab_MicBF_BF_MUTE_ON_ParameterNumber
        {
            get { return 8; }
        }
        public static uint TIMP014Moab_MicBF_BF_MUTE_ON_MaxParameterSize
        {
            get { return 200; }
        }
        public static uint TIMP014Moab_MicBF_BF_MUTE_ON_PropertyID
        {
            get { return 3618; }
        }


        public static uint TIMP014Moab_MicBF_BF_MUTE_OFF_ParameterNumber
        {
            get { return 9; }
        }
        public static uint TIMP014Moab_MicBF_BF_MUTE_OFF_MaxParameterSize
        {
            get { return 200; }
        }
        public static uint TIMP014Moab_MicBF_BF_MUTE_OFF_PropertyID
        {
            get { return 3619; }
        }


        /// <summary>
        /// Parameter 10 and 11 have no line in GetEPAConfigString and no case in GetEPAMacroString.
        /// </summary>
        public static uint TIMP014Moab_MicBF_BF_SER_NUMBER_ParameterNumber
        {
            get { return 10; }
        }
        public static uint TIMP014Moab_MicBF_BF_SER_NUMBER_MaxParameterSize
        {
            get { return 13; }
        }
        public static uint TIMP014Moab_MicBF_BF_SER_NUMBER_PropertyID
        {
            get { return 3620; }
        }


        public static uint TIMP014Moab_MicBF_BF_PCB_NUMBER_ParameterNumber
        {
            get { return 11; }
        }
        public static uint TIMP014Moab_MicBF_BF_PCB_NUMBER_MaxParameterSize
        {
            get { return 13; }
        }
        public static uint TIMP014Moab_MicBF_BF_PCB_NUMBER_PropertyID
        {
            get { return 3621; }
        }


        /// <summary>
        /// ID and RmrLabel have parameter number 0 and size 0. They add nothing to
        /// GetEPAPayloadLength and have no case in GetEPAMacroString.
        /// </summary>
        public static uint ID_ParameterNumber
        {
            get { return 0; }
        }
        public static uint ID_MaxParameterSize
        {
            get { return 0; }
        }
        public static uint ID_PropertyID
        {
            get { return 4969; }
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

        #region Protected Members

        protected List<XElement> _UnknownNodes = new List<XElement>();
        protected List<XAttribute> _UnknownAttributes = new List<XAttribute>();
        /// <summary>
        /// Checked by OnPropertyChanged; while it is true, every successful setter raises
        /// PropertyChanged for a subscriber.
        /// </summary>
        bool _SendNotification = true;

        #endregion

        #region Public Methods

        /// <summary>
        /// Assigns through the setters, so each default is checked and raises PropertyChanged if
        /// anyone is subscribed. An override replaces these defaults, including during
        /// construction.
        /// </summary>
        public virtual void SetDefaultValues()
        {
            TIMP014Moab_MicBF_BF_BF_MODE = 2;
            TIMP014Moab_MicBF_BF_ZONE_1 = 1;
            TIMP014Moab_MicBF_BF_ZONE_2 = 1;
            TIMP014Moab_MicBF_BF_ZONE_3 = 1;
            TIMP014Moab_MicBF_BF_ZONE_4 = 1;
            TIMP014Moab_MicBF_BF_ZONE_5 = 1;
            TIMP014Moab_MicBF_BF_ZONE_6 = 1;
            TIMP014Moab_MicBF_BF_MUTE_ON = "";
            TIMP014Moab_MicBF_BF_MUTE_OFF = "";
            TIMP014Moab_MicBF_BF_SER_NUMBER = "";
            TIMP014Moab_MicBF_BF_PCB_NUMBER = "";
            ID = 0;
            RmrLabel = "";
        }

        /// <summary>
        /// Copies property by property through the setters, so each value is re-clamped and
        /// re-checked and raises its own event. Strings are shared by reference, which is harmless
        /// because strings are immutable. A null argument throws at the first read.
        /// </summary>
        public void SetValues(CTIMP014Moab_MicBF timp014moab_micbf)
        {
            TIMP014Moab_MicBF_BF_BF_MODE = timp014moab_micbf.TIMP014Moab_MicBF_BF_BF_MODE;
            TIMP014Moab_MicBF_BF_ZONE_1 = timp014moab_micbf.TIMP014Moab_MicBF_BF_ZONE_1;
            TIMP014Moab_MicBF_BF_ZONE_2 = timp014moab_micbf.TIMP014Moab_MicBF_BF_ZONE_2;
            TIMP014Moab_MicBF_BF_ZONE_3 = timp014moab_micbf.TIMP014Moab_MicBF_BF_ZONE_3;
            TIMP014Moab_MicBF_BF_ZONE_4 = timp014moab_micbf.TIMP014Moab_MicBF_BF_ZONE_4;
            TIMP014Moab_MicBF_BF_ZONE_5 = timp014moab_micbf.TIMP014Moab_MicBF_BF_ZONE_5;
            TIMP014Moab_MicBF_BF_ZONE_6 = timp014moab_micbf.TIMP014Moab_MicBF_BF_ZONE_6;
            TIMP014Moab_MicBF_BF_MUTE_ON = timp014moab_micbf.TIMP014Moab_MicBF_BF_MUTE_ON;
            TIMP014Moab_MicBF_BF_MUTE_OFF = timp014moab_micbf.TIMP014Moab_MicBF_BF_MUTE_OFF;
            TIMP014Moab_MicBF_BF_SER_NUMBER = timp014moab_micbf.TIMP014Moab_MicBF_BF_SER_NUMBER;
            TIMP014Moab_MicBF_BF_PCB_NUMBER = timp014moab_micbf.TIMP014Moab_MicBF_BF_PCB_NUMBER;
            ID = timp014moab_micbf.ID;
            RmrLabel = timp014moab_micbf.RmrLabel;
        }

        /// <summary>
        /// Compares all thirteen stored values, RmrLabel included; string == compares contents
        /// ordinally. A null or non-CTIMP014Moab_MicBF argument gives false, and a derived instance
        /// with the same values compares equal.
        /// </summary>
        public override bool Equals(object other)
        {
            return other is CTIMP014Moab_MicBF ?
            (bool)(_TIMP014Moab_MicBF.TIMP014Moab_MicBF_BF_BF_MODE == (((CTIMP014Moab_MicBF)other))._TIMP014Moab_MicBF.TIMP014Moab_MicBF_BF_BF_MODE) &&
            (bool)(_TIMP014Moab_MicBF.TIMP014Moab_MicBF_BF_ZONE_1 == (((CTIMP014Moab_MicBF)other))._TIMP014Moab_MicBF.TIMP014Moab_MicBF_BF_ZONE_1) &&
            (bool)(_TIMP014Moab_MicBF.TIMP014Moab_MicBF_BF_ZONE_2 == (((CTIMP014Moab_MicBF)other))._TIMP014Moab_MicBF.TIMP014Moab_MicBF_BF_ZONE_2) &&
            (bool)(_TIMP014Moab_MicBF.TIMP014Moab_MicBF_BF_ZONE_3 == (((CTIMP014Moab_MicBF)other))._TIMP014Moab_MicBF.TIMP014Moab_MicBF_BF_ZONE_3) &&
            (bool)(_TIMP014Moab_MicBF.TIMP014Moab_MicBF_BF_ZONE_4 == (((CTIMP014Moab_MicBF)other))._TIMP014Moab_MicBF.TIMP014Moab_MicBF_BF_ZONE_4) &&
            (bool)(_TIMP014Moab_MicBF.TIMP014Moab_MicBF_BF_ZONE_5 == (((CTIMP014Moab_MicBF)other))._TIMP014Moab_MicBF.TIMP014Moab_MicBF_BF_ZONE_5) &&
            (bool)(_TIMP014Moab_MicBF.TIMP014Moab_MicBF_BF_ZONE_6 == (((CTIMP014Moab_MicBF)other))._TIMP014Moab_MicBF.TIMP014Moab_MicBF_BF_ZONE_6) &&
            (bool)(_TIMP014Moab_MicBF.TIMP014Moab_MicBF_BF_MUTE_ON == (((CTIMP014Moab_MicBF)other))._TIMP014Moab_MicBF.TIMP014Moab_MicBF_BF_MUTE_ON) &&
            (bool)(_TIMP014Moab_MicBF.TIMP014Moab_MicBF_BF_MUTE_OFF == (((CTIMP014Moab_MicBF)other))._TIMP014Moab_MicBF.TIMP014Moab_MicBF_BF_MUTE_OFF) &&
            (bool)(_TIMP014Moab_MicBF.TIMP014Moab_MicBF_BF_SER_NUMBER == (((CTIMP014Moab_MicBF)other))._TIMP014Moab_MicBF.TIMP014Moab_MicBF_BF_SER_NUMBER) &&
            (bool)(_TIMP014Moab_MicBF.TIMP014Moab_MicBF_BF_PCB_NUMBER == (((CTIMP014Moab_MicBF)other))._TIMP014Moab_MicBF.TIMP014Moab_MicBF_BF_PCB_NUMBER) &&
            (bool)(_TIMP014Moab_MicBF.ID == (((CTIMP014Moab_MicBF)other))._TIMP014Moab_MicBF.ID) &&
            (bool)(_TIMP014Moab_MicBF.RmrLabel == (((CTIMP014Moab_MicBF)other))._TIMP014Moab_MicBF.RmrLabel) :
            false;
        }

        /// <summary>
        /// Hashes ID alone. Objects that are equal under Equals share an ID and therefore a hash,
        /// while objects that differ only in other fields collide.
        /// </summary>
        public override int GetHashCode()
        {
            return ID.GetHashCode();
        }

        /// <summary>
        /// Re-runs every field check on the stored struct values and stops at the first failure.
        /// After this class's SetDefaultValues, each field already holds a value that passed the
        /// same check.
        /// </summary>
        public virtual bool IsValid()
        {
            return IsValidTIMP014Moab_MicBF_BF_BF_MODE(_TIMP014Moab_MicBF.TIMP014Moab_MicBF_BF_BF_MODE)
            && IsValidTIMP014Moab_MicBF_BF_ZONE_1(_TIMP014Moab_MicBF.TIMP014Moab_MicBF_BF_ZONE_1)
            && IsValidTIMP014Moab_MicBF_BF_ZONE_2(_TIMP014Moab_MicBF.TIMP014Moab_MicBF_BF_ZONE_2)
            && IsValidTIMP014Moab_MicBF_BF_ZONE_3(_TIMP014Moab_MicBF.TIMP014Moab_MicBF_BF_ZONE_3)
            && IsValidTIMP014Moab_MicBF_BF_ZONE_4(_TIMP014Moab_MicBF.TIMP014Moab_MicBF_BF_ZONE_4)
            && IsValidTIMP014Moab_MicBF_BF_ZONE_5(_TIMP014Moab_MicBF.TIMP014Moab_MicBF_BF_ZONE_5)
            && IsValidTIMP014Moab_MicBF_BF_ZONE_6(_TIMP014Moab_MicBF.TIMP014Moab_MicBF_BF_ZONE_6)
            && IsValidTIMP014Moab_MicBF_BF_MUTE_ON(_TIMP014Moab_MicBF.TIMP014Moab_MicBF_BF_MUTE_ON)
            && IsValidTIMP014Moab_MicBF_BF_MUTE_OFF(_TIMP014Moab_MicBF.TIMP014Moab_MicBF_BF_MUTE_OFF)
            && IsValidTIMP014Moab_MicBF_BF_SER_NUMBER(_TIMP014Moab_MicBF.TIMP014Moab_MicBF_BF_SER_NUMBER)
            && IsValidTIMP014Moab_MicBF_BF_PCB_NUMBER(_TIMP014Moab_MicBF.TIMP014Moab_MicBF_BF_PCB_NUMBER)
            && IsValidID(_TIMP014Moab_MicBF.ID)
            && IsValidRmrLabel(_TIMP014Moab_MicBF.RmrLabel)
            ;
        }

        /// <summary>
        /// Builds the line prefix "7,&lt;ID&gt;," and delegates. With ID 12 and mode 2, the first
        /// appended line is "7,12,7,1,2" followed by CRLF.
        /// </summary>
        public virtual void GetEPAConfigString(ref string configString)
        {
        	string configBeginning = string.Format("{0},{1},", (ushort)7, ID);
            GetEPAConfigString(configBeginning, ref configString);
        }

        /// <summary>
        /// Appends nine CRLF-terminated lines in parameter order 1 to 9: mode, six zones and both
        /// mute strings. Serial number, board number, ID and label are not written. The caller's
        /// configBeginning is repeated at the start of every line, and a null configString behaves
        /// as empty under string concatenation.
        /// </summary>
        public virtual void GetEPAConfigString(string configBeginning, ref string configString)
        {
            // Bytes are cast to int so they print as plain decimal numbers, for example 3 rather
            // than a character.
            configString += string.Format("{0}{1},{2},{3}\r\n", 
                    configBeginning,
                    (ushort)7,
                    (ushort)TIMP014Moab_MicBF_BF_BF_MODE_ParameterNumber, 
                    (int)TIMP014Moab_MicBF_BF_BF_MODE
                );

            configString += string.Format("{0}{1},{2},{3}\r\n", 
                    configBeginning,
                    (ushort)7,
                    (ushort)TIMP014Moab_MicBF_BF_ZONE_1_ParameterNumber, 
                    (int)TIMP014Moab_MicBF_BF_ZONE_1
                );

            configString += string.Format("{0}{1},{2},{3}\r\n", 
                    configBeginning,
                    (ushort)7,
                    (ushort)TIMP014Moab_MicBF_BF_ZONE_2_ParameterNumber, 
                    (int)TIMP014Moab_MicBF_BF_ZONE_2
                );

            configString += string.Format("{0}{1},{2},{3}\r\n", 
                    configBeginning,
                    (ushort)7,
                    (ushort)TIMP014Moab_MicBF_BF_ZONE_3_ParameterNumber, 
                    (int)TIMP014Moab_MicBF_BF_ZONE_3
                );

            configString += string.Format("{0}{1},{2},{3}\r\n", 
                    configBeginning,
                    (ushort)7,
                    (ushort)TIMP014Moab_MicBF_BF_ZONE_4_ParameterNumber, 
                    (int)TIMP014Moab_MicBF_BF_ZONE_4
                );

            configString += string.Format("{0}{1},{2},{3}\r\n", 
                    configBeginning,
                    (ushort)7,
                    (ushort)TIMP014Moab_MicBF_BF_ZONE_5_ParameterNumber, 
                    (int)TIMP014Moab_MicBF_BF_ZONE_5
                );

            configString += string.Format("{0}{1},{2},{3}\r\n", 
                    configBeginning,
                    (ushort)7,
                    (ushort)TIMP014Moab_MicBF_BF_ZONE_6_ParameterNumber, 
                    (int)TIMP014Moab_MicBF_BF_ZONE_6
                );

            // Mute strings are written as stored: a comma or line break inside one is not escaped
            // and appears in the line as is.
            configString += string.Format("{0}{1},{2},{3}\r\n", 
                    configBeginning,
                    (ushort)7,
                    (ushort)TIMP014Moab_MicBF_BF_MUTE_ON_ParameterNumber, 
                    (string)TIMP014Moab_MicBF_BF_MUTE_ON
                );

            configString += string.Format("{0}{1},{2},{3}\r\n", 
                    configBeginning,
                    (ushort)7,
                    (ushort)TIMP014Moab_MicBF_BF_MUTE_OFF_ParameterNumber, 
                    (string)TIMP014Moab_MicBF_BF_MUTE_OFF
                );
        }

        /// <summary>
        /// Replaces configString instead of appending to it, unlike GetEPAConfigString; ID 12
        /// gives "7,12".
        /// </summary>
        public virtual void GetEPAGroupConfigString(ref string configString)
        {
            configString = string.Format("{0},{1}", (ushort)7, ID);
        }

        /// <summary>
        /// Clears macrostring, then fills it only for sub-block 7 with parameters 1 to 9, as
        /// "&lt;prefix&gt;,&lt;value&gt;". Any other sub-block or parameter, including 10 and 11,
        /// leaves it empty. Example: prefix "X", sub-block 7, parameter 2 and zone 1 at 1 give
        /// "X,1".
        /// </summary>
        public virtual void GetEPAMacroString(string prefix, uint subBlockNumber, uint parameterNumber, ref string macrostring)
        {
            macrostring = "";
            string parameterBeginning = string.Format("{0},{1},{2},", prefix, subBlockNumber, parameterNumber);

            switch(subBlockNumber)
            {
                case 7:
                    {
                        switch (parameterNumber) 
                        {
                        case 1:
            				macrostring = string.Format("{0},{1}", prefix, TIMP014Moab_MicBF_BF_BF_MODE);
                            break;
                        case 2:
            				macrostring = string.Format("{0},{1}", prefix, TIMP014Moab_MicBF_BF_ZONE_1);
                            break;
                        case 3:
            				macrostring = string.Format("{0},{1}", prefix, TIMP014Moab_MicBF_BF_ZONE_2);
                            break;
                        case 4:
            				macrostring = string.Format("{0},{1}", prefix, TIMP014Moab_MicBF_BF_ZONE_3);
                            break;
                        case 5:
            				macrostring = string.Format("{0},{1}", prefix, TIMP014Moab_MicBF_BF_ZONE_4);
                            break;
                        case 6:
            				macrostring = string.Format("{0},{1}", prefix, TIMP014Moab_MicBF_BF_ZONE_5);
                            break;
                        case 7:
            				macrostring = string.Format("{0},{1}", prefix, TIMP014Moab_MicBF_BF_ZONE_6);
                            break;
                        // String values go in unchanged, so an empty mute string yields just the
                        // prefix and a trailing comma.
                        case 8:
            				macrostring = string.Format("{0},{1}", prefix, TIMP014Moab_MicBF_BF_MUTE_ON);
                            break;
                        case 9:
            				macrostring = string.Format("{0},{1}", prefix, TIMP014Moab_MicBF_BF_MUTE_OFF);
                            break;
                        }
                } break;

            }
        }

        /// <summary>
        /// Sums the fixed widths: seven 3s, two 200s, two 13s and ID's 0 make 447, returned as the
        /// text "447". RmrLabel's size is not in the sum, but it is 0.
        /// </summary>
        public virtual void GetEPAPayloadLength(ref string payloadLength)
        {
            uint payload_length = TIMP014Moab_MicBF_BF_BF_MODE_MaxParameterSize
                                  + TIMP014Moab_MicBF_BF_ZONE_1_MaxParameterSize
                                  + TIMP014Moab_MicBF_BF_ZONE_2_MaxParameterSize
                                  + TIMP014Moab_MicBF_BF_ZONE_3_MaxParameterSize
                                  + TIMP014Moab_MicBF_BF_ZONE_4_MaxParameterSize
                                  + TIMP014Moab_MicBF_BF_ZONE_5_MaxParameterSize
                                  + TIMP014Moab_MicBF_BF_ZONE_6_MaxParameterSize
                                  + TIMP014Moab_MicBF_BF_MUTE_ON_MaxParameterSize
                                  + TIMP014Moab_MicBF_BF_MUTE_OFF_MaxParameterSize
                                  + TIMP014Moab_MicBF_BF_SER_NUMBER_MaxParameterSize
                                  + TIMP014Moab_MicBF_BF_PCB_NUMBER_MaxParameterSize
                                  + ID_MaxParameterSize
                                  ;
            payloadLength = string.Format("{0}", payload_length);
        }

        /// <summary>
        /// Appends to payload rather than replacing it, so the caller supplies what comes before.
        /// Each number goes to C1Packet.ConvertNumberToString with field width 3 and the digit
        /// count of the value; mode 2 passes width 3 and length 1. The four strings are padded with
        /// NUL to the fixed 200- and 13-character slices the reader takes for them.
        /// </summary>
        public virtual void GetEPACommandPayload(ref string payload)
        {
            // Mode comes first, then zones 1 to 6; this order sets the offsets
            // SetEPACommandPayload reads, so adding, removing or reordering a line needs the same
            // change there.
            payload += C1Packet.ConvertNumberToString((decimal)TIMP014Moab_MicBF_BF_BF_MODE, TIMP014Moab_MicBF_BF_BF_MODE_MaxParameterSize, (int)TIMP014Moab_MicBF_BF_BF_MODE.ToString().Length);
            payload += C1Packet.ConvertNumberToString((decimal)TIMP014Moab_MicBF_BF_ZONE_1, TIMP014Moab_MicBF_BF_ZONE_1_MaxParameterSize, (int)TIMP014Moab_MicBF_BF_ZONE_1.ToString().Length);
            payload += C1Packet.ConvertNumberToString((decimal)TIMP014Moab_MicBF_BF_ZONE_2, TIMP014Moab_MicBF_BF_ZONE_2_MaxParameterSize, (int)TIMP014Moab_MicBF_BF_ZONE_2.ToString().Length);
            payload += C1Packet.ConvertNumberToString((decimal)TIMP014Moab_MicBF_BF_ZONE_3, TIMP014Moab_MicBF_BF_ZONE_3_MaxParameterSize, (int)TIMP014Moab_MicBF_BF_ZONE_3.ToString().Length);
            payload += C1Packet.ConvertNumberToString((decimal)TIMP014Moab_MicBF_BF_ZONE_4, TIMP014Moab_MicBF_BF_ZONE_4_MaxParameterSize, (int)TIMP014Moab_MicBF_BF_ZONE_4.ToString().Length);
            payload += C1Packet.ConvertNumberToString((decimal)TIMP014Moab_MicBF_BF_ZONE_5, TIMP014Moab_MicBF_BF_ZONE_5_MaxParameterSize, (int)TIMP014Moab_MicBF_BF_ZONE_5.ToString().Length);
            payload += C1Packet.ConvertNumberToString((decimal)TIMP014Moab_MicBF_BF_ZONE_6, TIMP014Moab_MicBF_BF_ZONE_6_MaxParameterSize, (int)TIMP014Moab_MicBF_BF_ZONE_6.ToString().Length);
            // PadRight never shortens a string. The setter caps mute strings at 200, so this adds
            // exactly 200 minus Length NULs, for example 195 for a 5-character string.
            payload += TIMP014Moab_MicBF_BF_MUTE_ON.PadRight((int)TIMP014Moab_MicBF_BF_MUTE_ON_MaxParameterSize, '\0');
            payload += TIMP014Moab_MicBF_BF_MUTE_OFF.PadRight((int)TIMP014Moab_MicBF_BF_MUTE_OFF_MaxParameterSize, '\0');
            // Serial and board numbers are capped at 13 by their setters, so each slice is exactly
            // 13 characters; an empty value becomes 13 NULs.
            payload += TIMP014Moab_MicBF_BF_SER_NUMBER.PadRight((int)TIMP014Moab_MicBF_BF_SER_NUMBER_MaxParameterSize, '\0');
            payload += TIMP014Moab_MicBF_BF_PCB_NUMBER.PadRight((int)TIMP014Moab_MicBF_BF_PCB_NUMBER_MaxParameterSize, '\0');
        }

        /// <summary>
        /// Reads the payload back in the same field order that GetEPACommandPayload writes it.
        /// With the current sizes, the seven 3-character numbers sit at offsets 0 to 20, mute on at
        /// 21, mute off at 221, serial number at 421 and board number at 434, ending at 447. That
        /// total matches GetEPAPayloadLength. Changing any MaxParameterSize moves every field
        /// after it.
        /// </summary>
        public virtual void SetEPACommandPayload(string payload)
        {
            // Running offset, passed by ref to ConvertStringToNumber for the numeric fields and
            // advanced by hand after each string slice below.
            int start_location = 0;
            // Values go through the setters, so a mode of 0 read from the payload is stored as 2,
            // and a zone of 9 is stored as 2. Convert.ToByte throws OverflowException for a number
            // above 255.
            TIMP014Moab_MicBF_BF_BF_MODE = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref start_location, TIMP014Moab_MicBF_BF_BF_MODE_MaxParameterSize));
            TIMP014Moab_MicBF_BF_ZONE_1 = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref start_location, TIMP014Moab_MicBF_BF_ZONE_1_MaxParameterSize));
            TIMP014Moab_MicBF_BF_ZONE_2 = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref start_location, TIMP014Moab_MicBF_BF_ZONE_2_MaxParameterSize));
            TIMP014Moab_MicBF_BF_ZONE_3 = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref start_location, TIMP014Moab_MicBF_BF_ZONE_3_MaxParameterSize));
            TIMP014Moab_MicBF_BF_ZONE_4 = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref start_location, TIMP014Moab_MicBF_BF_ZONE_4_MaxParameterSize));
            TIMP014Moab_MicBF_BF_ZONE_5 = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref start_location, TIMP014Moab_MicBF_BF_ZONE_5_MaxParameterSize));
            TIMP014Moab_MicBF_BF_ZONE_6 = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref start_location, TIMP014Moab_MicBF_BF_ZONE_6_MaxParameterSize));
            // Substring throws ArgumentOutOfRangeException if the payload is shorter than the
            // offset plus 200. Trim('\0') strips NULs from both ends, so leading NULs are lost
            // while NULs between other characters remain.
            TIMP014Moab_MicBF_BF_MUTE_ON = payload.Substring(start_location, (int)TIMP014Moab_MicBF_BF_MUTE_ON_MaxParameterSize).Trim('\0');
            start_location += (int)TIMP014Moab_MicBF_BF_MUTE_ON_MaxParameterSize;
            // The offset must be advanced before this read; without the line above, mute off would
            // re-read the mute on slice.
            TIMP014Moab_MicBF_BF_MUTE_OFF = payload.Substring(start_location, (int)TIMP014Moab_MicBF_BF_MUTE_OFF_MaxParameterSize).Trim('\0');
            start_location += (int)TIMP014Moab_MicBF_BF_MUTE_OFF_MaxParameterSize;
            // A trimmed 13-character slice can never exceed 13 characters, so this assignment
            // always passes the serial number check.
            TIMP014Moab_MicBF_BF_SER_NUMBER = payload.Substring(start_location, (int)TIMP014Moab_MicBF_BF_SER_NUMBER_MaxParameterSize).Trim('\0');
            start_location += (int)TIMP014Moab_MicBF_BF_SER_NUMBER_MaxParameterSize;
            // Board number is the last field; any characters after it in the payload are ignored.
            TIMP014Moab_MicBF_BF_PCB_NUMBER = payload.Substring(start_location, (int)TIMP014Moab_MicBF_BF_PCB_NUMBER_MaxParameterSize).Trim('\0');
            start_location += (int)TIMP014Moab_MicBF_BF_PCB_NUMBER_MaxParameterSize;
        }
        #endregion

        #region Protected Methods
        /// <summary>
        /// Returns true for 2 and 3 only; 0, 1 and 4 through 255 return false. The mode setter
        /// clamps into this range before calling.
        /// </summary>
        protected bool IsValidTIMP014Moab_MicBF_BF_BF_MODE(byte timp014moab_micbf_bf_bf_mode)
        {
            bool isValid = true;

            if ((timp014moab_micbf_bf_bf_mode < 2) || (timp014moab_micbf_bf_bf_mode > 3))
            {
                isValid = false;
            }
            else if ( (((int)timp014moab_micbf_bf_bf_mode - (int)2) % (int)1 != 0)&&(timp014moab_micbf_bf_bf_mode != 3))
            {
                isValid = false;
            }

            return isValid;
        }

        /// <summary>
        /// Returns true for 0, 1 and 2, and false for 3 through 255; the zone 1 setter clamps to 2
        /// before calling.
        /// </summary>
        protected bool IsValidTIMP014Moab_MicBF_BF_ZONE_1(byte timp014moab_micbf_bf_zone_1)
        {
            bool isValid = true;

            if ((timp014moab_micbf_bf_zone_1 < 0) || (timp014moab_micbf_bf_zone_1 > 2))
            {
                isValid = false;
            }
            else if ( ((int)timp014moab_micbf_bf_zone_1 % (int)1 != 0)&&(timp014moab_micbf_bf_zone_1 != 2))
            {
                isValid = false;
            }

            return isValid;
        }

        /// <summary>
        /// Same 0 to 2 range as zone 1; called from the zone 2 setter and from IsValid.
        /// </summary>
        protected bool IsValidTIMP014Moab_MicBF_BF_ZONE_2(byte timp014moab_micbf_bf_zone_2)
        {
            bool isValid = true;

            if ((timp014moab_micbf_bf_zone_2 < 0) || (timp014moab_micbf_bf_zone_2 > 2))
            {
                isValid = false;
            }
            else if ( ((int)timp014moab_micbf_bf_zone_2 % (int)1 != 0)&&(timp014moab_micbf_bf_zone_2 != 2))
            {
                isValid = false;
            }

            return isValid;
        }

        /// <summary>
        /// Same 0 to 2 range; called from the zone 3 setter and from IsValid.
        /// </summary>
        protected bool IsValidTIMP014Moab_MicBF_BF_ZONE_3(byte timp014moab_micbf_bf_zone_3)
        {
            bool isValid = true;

            if ((timp014moab_micbf_bf_zone_3 < 0) || (timp014moab_micbf_bf_zone_3 > 2))
            {
                isValid = false;
            }
            else if ( ((int)timp014moab_micbf_bf_zone_3 % (int)1 != 0)&&(timp014moab_micbf_bf_zone_3 != 2))
            {
                isValid = false;
            }

            return isValid;
        }

        /// <summary>
        /// Same 0 to 2 range; called from the zone 4 setter and from IsValid.
        /// </summary>
        protected bool IsValidTIMP014Moab_MicBF_BF_ZONE_4(byte timp014moab_micbf_bf_zone_4)
        {
            bool isValid = true;

            if ((timp014moab_micbf_bf_zone_4 < 0) || (timp014moab_micbf_bf_zone_4 > 2))
            {
                isValid = false;
            }
            else if ( ((int)timp014moab_micbf_bf_zone_4 % (int)1 != 0)&&(timp014moab_micbf_bf_zone_4 != 2))
            {
                isValid = false;
            }

            return isValid;
        }

        /// <summary>
        /// Same 0 to 2 range; called from the zone 5 setter and from IsValid.
        /// </summary>
        protected bool IsValidTIMP014Moab_MicBF_BF_ZONE_5(byte timp014moab_micbf_bf_zone_5)
        {
            bool isValid = true;

            if ((timp014moab_micbf_bf_zone_5 < 0) || (timp014moab_micbf_bf_zone_5 > 2))
            {
                isValid = false;
            }
            else if ( ((int)timp014moab_micbf_bf_zone_5 % (int)1 != 0)&&(timp014moab_micbf_bf_zone_5 != 2))
            {
                isValid = false;
            }

            return isValid;
        }

        /// <summary>
        /// Same 0 to 2 range; called from the zone 6 setter and from IsValid.
        /// </summary>
        protected bool IsValidTIMP014Moab_MicBF_BF_ZONE_6(byte timp014moab_micbf_bf_zone_6)
        {
            bool isValid = true;

            if ((timp014moab_micbf_bf_zone_6 < 0) || (timp014moab_micbf_bf_zone_6 > 2))
            {
                isValid = false;
            }
            else if ( ((int)timp014moab_micbf_bf_zone_6 % (int)1 != 0)&&(timp014moab_micbf_bf_zone_6 != 2))
            {
                isValid = false;
            }

            return isValid;
        }

        /// <summary>
        /// Rejects null and anything over 200 characters; the empty string, which is the default,
        /// passes.
        /// </summary>
        protected bool IsValidTIMP014Moab_MicBF_BF_MUTE_ON(string timp014moab_micbf_bf_mute_on)
        {
            bool isValid = true;

            if ((timp014moab_micbf_bf_mute_on == null)||(timp014moab_micbf_bf_mute_on.Length < 0)
                || (timp014moab_micbf_bf_mute_on.Length > 200))
            {
                isValid = false;
            }

            return isValid;
        }

        /// <summary>
        /// Same null and 200-character rule as mute on, matching the 200-character slice in
        /// SetEPACommandPayload.
        /// </summary>
        protected bool IsValidTIMP014Moab_MicBF_BF_MUTE_OFF(string timp014moab_micbf_bf_mute_off)
        {
            bool isValid = true;

            if ((timp014moab_micbf_bf_mute_off == null)||(timp014moab_micbf_bf_mute_off.Length < 0)
                || (timp014moab_micbf_bf_mute_off.Length > 200))
            {
                isValid = false;
            }

            return isValid;
        }

        /// <summary>
        /// 13 matches TIMP014Moab_MicBF_BF_SER_NUMBER_MaxParameterSize and the 13-character slice
        /// in SetEPACommandPayload.
        /// </summary>
        protected bool IsValidTIMP014Moab_MicBF_BF_SER_NUMBER(string timp014moab_micbf_bf_ser_number)
        {
            bool isValid = true;

            if ((timp014moab_micbf_bf_ser_number == null)||(timp014moab_micbf_bf_ser_number.Length < 0)
                || (timp014moab_micbf_bf_ser_number.Length > 13))
            {
                isValid = false;
            }

            return isValid;
        }

        /// <summary>
        /// Same 13-character limit as the serial number, matching the board number slice in
        /// SetEPACommandPayload.
        /// </summary>
        protected bool IsValidTIMP014Moab_MicBF_BF_PCB_NUMBER(string timp014moab_micbf_bf_pcb_number)
        {
            bool isValid = true;

            if ((timp014moab_micbf_bf_pcb_number == null)||(timp014moab_micbf_bf_pcb_number.Length < 0)
                || (timp014moab_micbf_bf_pcb_number.Length > 13))
            {
                isValid = false;
            }

            return isValid;
        }

        /// <summary>
        /// True for every uint up to 4294967040; above that, for example 4294967295, it returns
        /// false. The ID setter clamps before calling, so it is not rejected there.
        /// </summary>
        protected bool IsValidID(uint id)
        {
            bool isValid = true;

            if ((id < 0) || (id > 4294967040))
            {
                isValid = false;
            }
            else if ( (((int)id - (int)0) % (int)1 != 0)&&(id != 4294967040))
            {
                isValid = false;
            }

            return isValid;
        }

        /// <summary>
        /// The label limit is 255 characters, larger than any other string here; null fails, and
        /// the empty default passes.
        /// </summary>
        protected bool IsValidRmrLabel(string rmrlabel)
        {
            bool isValid = true;

            if ((rmrlabel == null)||(rmrlabel.Length < 0)
                || (rmrlabel.Length > 255))
            {
                isValid = false;
            }

            return isValid;
        }
        #endregion
       
        #region INotifyPropertyChanged Members

        /// <summary>
        /// Virtual, so a derived class may override how handlers are added and removed.
        /// </summary>
        public virtual event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises only when there is a subscriber and _SendNotification is true. Handlers run
        /// synchronously inside the setter, after the new value is stored, so they read the updated
        /// property.
        /// </summary>
        protected virtual void OnPropertyChanged(string name)
        {
            if (PropertyChanged != null && _SendNotification == true)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }
        #endregion
    }
}
