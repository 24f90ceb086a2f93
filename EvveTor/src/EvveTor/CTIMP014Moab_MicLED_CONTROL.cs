/*
 * Keeps six byte-sized settings, named for mute and unmute color, brightness and blink, together
 * with an ID and a label in one private struct. Each value is reached through a property that
 * clamps, validates, stores and then raises PropertyChanged. Construction loads defaults through
 * those same setters, and SetValues copies another instance the same way. Static metadata gives
 * each value a parameter number and a maximum size. The EPA methods use these to build config
 * lines, macro strings, a payload length and a command payload, and to parse a payload back in the
 * same field order.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Linq;

namespace EvveTor
{
    public class CTIMP014Moab_MicLED_CONTROL : INotifyPropertyChanged
    {
        #region Assignment

        /// <summary>
        /// Single backing store for every property. Because it is a mutable struct held in a field,
        /// the setters update it in place, and Equals reads the other instance's copy of it
        /// directly.
        /// </summary>
        private CTIMP014Moab_MicLED_CONTROL.STIMP014Moab_MicLED_CONTROL _TIMP014Moab_MicLED_CONTROL;
        /// <summary>
        /// Each instance starts with its own empty list. Neither Equals nor SetValues looks at
        /// these lists or the attribute list below, so copies and equality checks ignore their
        /// contents.
        /// </summary>
        protected List<XElement> _UnknownNodes = new List<XElement>();
        protected List<XAttribute> _UnknownAttributes = new List<XAttribute>();
		
		#endregion

        #region Constructors

        /// <summary>
        /// No handler can be attached yet, so the default values stored here raise no
        /// PropertyChanged events.
        /// </summary>
        public CTIMP014Moab_MicLED_CONTROL()
        {
			// Makes the label an empty string rather than the struct's null default before any
			// setter runs, so the getter does not return null even if an override of
			// SetDefaultValues skips the label.
			_TIMP014Moab_MicLED_CONTROL.RmrLabel = string.Empty;
            // SetDefaultValues is virtual, so a derived override runs here, before the derived
            // class's own constructor body.
            SetDefaultValues();
        }

        /// <summary>
        /// Runs the default constructor first, then overwrites every value from the source through
        /// SetValues; a null source throws when its first property is read.
        /// </summary>
        public CTIMP014Moab_MicLED_CONTROL(CTIMP014Moab_MicLED_CONTROL timp014moab_micled_control)
            : this()
        {
            SetValues(timp014moab_micled_control);
        }

        ~CTIMP014Moab_MicLED_CONTROL()
        {
			
        }
		#endregion

        #region Properties
		
        /// <summary>
        /// The setter clamps to 1..8 before validating, so out-of-range input is pulled into range
        /// instead of being rejected: 12 is stored as 8 and 0 as 1.
        /// </summary>
        public byte TIMP014Moab_MicLED_CONTROL_LED_CONTROL_MUTE_COLOR
        {
			get
			{
				return _TIMP014Moab_MicLED_CONTROL.TIMP014Moab_MicLED_CONTROL_LED_CONTROL_MUTE_COLOR;
			}
            set
            {
                byte timp014moab_micled_control_led_control_mute_color = value;
                if (timp014moab_micled_control_led_control_mute_color > 8)
                {
                    timp014moab_micled_control_led_control_mute_color = 8;
                }
                if (timp014moab_micled_control_led_control_mute_color < 1)
                {
                    timp014moab_micled_control_led_control_mute_color = 1;
                }

                // Every accepted set raises PropertyChanged, even when the new value equals the
                // stored one, because nothing compares against the old value first.
                if (IsValidTIMP014Moab_MicLED_CONTROL_LED_CONTROL_MUTE_COLOR(timp014moab_micled_control_led_control_mute_color))
                {
                    _TIMP014Moab_MicLED_CONTROL.TIMP014Moab_MicLED_CONTROL_LED_CONTROL_MUTE_COLOR = timp014moab_micled_control_led_control_mute_color;
                    OnPropertyChanged("TIMP014Moab_MicLED_CONTROL_LED_CONTROL_MUTE_COLOR");
                }
            }
        }

        /// <summary>
        /// Same 1..8 clamp and notify path as the mute color. SetDefaultValues starts this one at
        /// 5, while the mute color starts at 1.
        /// </summary>
        public byte TIMP014Moab_MicLED_CONTROL_LED_CONTROL_UNMUTE_COLOR
        {
			get
			{
				return _TIMP014Moab_MicLED_CONTROL.TIMP014Moab_MicLED_CONTROL_LED_CONTROL_UNMUTE_COLOR;
			}
            set
            {
                byte timp014moab_micled_control_led_control_unmute_color = value;
                if (timp014moab_micled_control_led_control_unmute_color > 8)
                {
                    timp014moab_micled_control_led_control_unmute_color = 8;
                }
                if (timp014moab_micled_control_led_control_unmute_color < 1)
                {
                    timp014moab_micled_control_led_control_unmute_color = 1;
                }

                if (IsValidTIMP014Moab_MicLED_CONTROL_LED_CONTROL_UNMUTE_COLOR(timp014moab_micled_control_led_control_unmute_color))
                {
                    _TIMP014Moab_MicLED_CONTROL.TIMP014Moab_MicLED_CONTROL_LED_CONTROL_UNMUTE_COLOR = timp014moab_micled_control_led_control_unmute_color;
                    OnPropertyChanged("TIMP014Moab_MicLED_CONTROL_LED_CONTROL_UNMUTE_COLOR");
                }
            }
        }

        /// <summary>
        /// Clamped to 0..3 before validation, so a value of 7 is stored as 3 and raises a change
        /// for this property.
        /// </summary>
        public byte TIMP014Moab_MicLED_CONTROL_LED_CONTROL_MUTE_BRIGHTNESS
        {
			get
			{
				return _TIMP014Moab_MicLED_CONTROL.TIMP014Moab_MicLED_CONTROL_LED_CONTROL_MUTE_BRIGHTNESS;
			}
            set
            {
                byte timp014moab_micled_control_led_control_mute_brightness = value;
                if (timp014moab_micled_control_led_control_mute_brightness > 3)
                {
                    timp014moab_micled_control_led_control_mute_brightness = 3;
                }
                if (timp014moab_micled_control_led_control_mute_brightness < 0)
                {
                    timp014moab_micled_control_led_control_mute_brightness = 0;
                }

                if (IsValidTIMP014Moab_MicLED_CONTROL_LED_CONTROL_MUTE_BRIGHTNESS(timp014moab_micled_control_led_control_mute_brightness))
                {
                    _TIMP014Moab_MicLED_CONTROL.TIMP014Moab_MicLED_CONTROL_LED_CONTROL_MUTE_BRIGHTNESS = timp014moab_micled_control_led_control_mute_brightness;
                    OnPropertyChanged("TIMP014Moab_MicLED_CONTROL_LED_CONTROL_MUTE_BRIGHTNESS");
                }
            }
        }

        /// <summary>
        /// Same 0..3 clamp as the mute brightness; for example, 200 becomes 3.
        /// </summary>
        public byte TIMP014Moab_MicLED_CONTROL_LED_CONTROL_UNMUTE_BRIGHTNESS
        {
			get
			{
				return _TIMP014Moab_MicLED_CONTROL.TIMP014Moab_MicLED_CONTROL_LED_CONTROL_UNMUTE_BRIGHTNESS;
			}
            set
            {
                byte timp014moab_micled_control_led_control_unmute_brightness = value;
                if (timp014moab_micled_control_led_control_unmute_brightness > 3)
                {
                    timp014moab_micled_control_led_control_unmute_brightness = 3;
                }
                if (timp014moab_micled_control_led_control_unmute_brightness < 0)
                {
                    timp014moab_micled_control_led_control_unmute_brightness = 0;
                }

                if (IsValidTIMP014Moab_MicLED_CONTROL_LED_CONTROL_UNMUTE_BRIGHTNESS(timp014moab_micled_control_led_control_unmute_brightness))
                {
                    _TIMP014Moab_MicLED_CONTROL.TIMP014Moab_MicLED_CONTROL_LED_CONTROL_UNMUTE_BRIGHTNESS = timp014moab_micled_control_led_control_unmute_brightness;
                    OnPropertyChanged("TIMP014Moab_MicLED_CONTROL_LED_CONTROL_UNMUTE_BRIGHTNESS");
                }
            }
        }

        /// <summary>
        /// Clamped to 0..1, so any value of 2 or more is stored as 1.
        /// </summary>
        public byte TIMP014Moab_MicLED_CONTROL_LED_CONTROL_MUTE_BLINK
        {
			get
			{
				return _TIMP014Moab_MicLED_CONTROL.TIMP014Moab_MicLED_CONTROL_LED_CONTROL_MUTE_BLINK;
			}
            set
            {
                byte timp014moab_micled_control_led_control_mute_blink = value;
                if (timp014moab_micled_control_led_control_mute_blink > 1)
                {
                    timp014moab_micled_control_led_control_mute_blink = 1;
                }
                if (timp014moab_micled_control_led_control_mute_blink < 0)
                {
                    timp014moab_micled_control_led_control_mute_blink = 0;
                }

                if (IsValidTIMP014Moab_MicLED_CONTROL_LED_CONTROL_MUTE_BLINK(timp014moab_micled_control_led_control_mute_blink))
                {
                    _TIMP014Moab_MicLED_CONTROL.TIMP014Moab_MicLED_CONTROL_LED_CONTROL_MUTE_BLINK = timp014moab_micled_control_led_control_mute_blink;
                    OnPropertyChanged("TIMP014Moab_MicLED_CONTROL_LED_CONTROL_MUTE_BLINK");
                }
            }
        }

        /// <summary>
        /// Same 0..1 clamp as the mute blink.
        /// </summary>
        public byte TIMP014Moab_MicLED_CONTROL_LED_CONTROL_UNMUTE_BLINK
        {
			get
			{
				return _TIMP014Moab_MicLED_CONTROL.TIMP014Moab_MicLED_CONTROL_LED_CONTROL_UNMUTE_BLINK;
			}
            set
            {
                byte timp014moab_micled_control_led_control_unmute_blink = value;
                if (timp014moab_micled_control_led_control_unmute_blink > 1)
                {
                    timp014moab_micled_control_led_control_unmute_blink = 1;
                }
                if (timp014moab_micled_control_led_control_unmute_blink < 0)
                {
                    timp014moab_micled_control_led_control_unmute_blink = 0;
                }

                if (IsValidTIMP014Moab_MicLED_CONTROL_LED_CONTROL_UNMUTE_BLINK(timp014moab_micled_control_led_control_unmute_blink))
                {
                    _TIMP014Moab_MicLED_CONTROL.TIMP014Moab_MicLED_CONTROL_LED_CONTROL_UNMUTE_BLINK = timp014moab_micled_control_led_control_unmute_blink;
                    OnPropertyChanged("TIMP014Moab_MicLED_CONTROL_LED_CONTROL_UNMUTE_BLINK");
                }
            }
        }

        /// <summary>
        /// Clamped at 4294967040, which is 255 below UInt32.MaxValue, so 4294967295 is stored as
        /// 4294967040. The ID also feeds the EPA addressing strings and is the only input to
        /// GetHashCode.
        /// </summary>
        public UInt32 ID
        {
			get
			{
				return _TIMP014Moab_MicLED_CONTROL.ID;
			}
            set
            {
                UInt32 id = value;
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
                    _TIMP014Moab_MicLED_CONTROL.ID = id;
                    OnPropertyChanged("ID");
                }
            }
        }

        /// <summary>
        /// Nothing clamps the label. A null value or one longer than 255 characters fails
        /// IsValidRmrLabel and is silently dropped, so the previous label stays and no event fires;
        /// a 300-character string leaves the old label in place.
        /// </summary>
        public string RmrLabel
        {
			get
			{
				return _TIMP014Moab_MicLED_CONTROL.RmrLabel;
			}
            set
            {
                string rmrlabel = value;
                
                if (IsValidRmrLabel(rmrlabel))
                {
                    _TIMP014Moab_MicLED_CONTROL.RmrLabel = rmrlabel;
                    OnPropertyChanged("RmrLabel");
                }
            }
        }
        
		#endregion

        #region MetaData

        /// <summary>
        /// ParameterNumber is the second field of each config line and the key that
        /// GetEPAMacroString switches on. MaxParameterSize is the per-field width handed to
        /// C1Packet for the command payload and summed in GetEPAPayloadLength.
        /// </summary>
        public static UInt32 TIMP014Moab_MicLED_CONTROL_LED_CONTROL_MUTE_COLOR_ParameterNumber
        {
            get { return 1; }
        }
        /// <summary>
        /// All six settings share a width of 3, and GetEPAPayloadLength multiplies that to a
        /// payload length of 18.
        /// </summary>
        public static UInt32 TIMP014Moab_MicLED_CONTROL_LED_CONTROL_MUTE_COLOR_MaxParameterSize
        {
            get { return 3; }
        }

        public static UInt32 TIMP014Moab_MicLED_CONTROL_LED_CONTROL_MUTE_COLOR_PropertyID
        {
            get { return 3622; }
        }

        public static UInt32 TIMP014Moab_MicLED_CONTROL_LED_CONTROL_UNMUTE_COLOR_ParameterNumber
        {
            get { return 2; }
        }
        public static UInt32 TIMP014Moab_MicLED_CONTROL_LED_CONTROL_UNMUTE_COLOR_MaxParameterSize
        {
            get { return 3; }
        }

        public static UInt32 TIMP014Moab_MicLED_CONTROL_LED_CONTROL_UNMUTE_COLOR_PropertyID
        {
            get { return 3623; }
        }

        public static UInt32 TIMP014Moab_MicLED_CONTROL_LED_CONTROL_MUTE_BRIGHTNESS_ParameterNumber
        {
            get { return 3; }
        }
        public static UInt32 TIMP014Moab_MicLED_CONTROL_LED_CONTROL_MUTE_BRIGHTNESS_MaxParameterSize
        {
            get { return 3; }
        }

        public static UInt32 TIMP014Moab_MicLED_CONTROL_LED_CONTROL_MUTE_BRIGHTNESS_PropertyID
        {
            get { return 3624; }
        }

        public static UInt32 TIMP014Moab_MicLED_CONTROL_LED_CONTROL_UNMUTE_BRIGHTNESS_ParameterNumber
        {
            get { return 4; }
        }
        public static UInt32 TIMP014Moab_MicLED_CONTROL_LED_CONTROL_UNMUTE_BRIGHTNESS_MaxParameterSize
        {
            get { return 3; }
        }

        public static UInt32 TIMP014Moab_MicLED_CONTROL_LED_CONTROL_UNMUTE_BRIGHTNESS_PropertyID
        {
            get { return 3625; }
        }

        public static UInt32 TIMP014Moab_MicLED_CONTROL_LED_CONTROL_MUTE_BLINK_ParameterNumber
        {
            get { return 5; }
        }
        public static UInt32 TIMP014Moab_MicLED_CONTROL_LED_CONTROL_MUTE_BLINK_MaxParameterSize
        {
            get { return 3; }
        }

        public static UInt32 TIMP014Moab_MicLED_CONTROL_LED_CONTROL_MUTE_BLINK_PropertyID
        {
            get { return 3626; }
        }

        public static UInt32 TIMP014Moab_MicLED_CONTROL_LED_CONTROL_UNMUTE_BLINK_ParameterNumber
        {
            get { return 6; }
        }
        public static UInt32 TIMP014Moab_MicLED_CONTROL_LED_CONTROL_UNMUTE_BLINK_MaxParameterSize
        {
            get { return 3; }
        }

        public static UInt32 TIMP014Moab_MicLED_CONTROL_LED_CONTROL_UNMUTE_BLINK_PropertyID
        {
            get { return 3627; }
        }

        /// <summary>
        /// ID and RmrLabel have parameter number 0 and size 0. They add nothing to the payload
        /// length, and the command payload methods neither write nor read them.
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
            get { return 4969; }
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
            get { return 65538; }
        }
		
		#endregion

        #region Methods

        /// <summary>
        /// Each default goes through its property setter, so defaults get the same clamping,
        /// validation and notification as any other set. Keep the defaults inside each setter's
        /// range or they will be clamped.
        /// </summary>
        public virtual void SetDefaultValues()
        {
            TIMP014Moab_MicLED_CONTROL_LED_CONTROL_MUTE_COLOR = 1;
            TIMP014Moab_MicLED_CONTROL_LED_CONTROL_UNMUTE_COLOR = 5;
            TIMP014Moab_MicLED_CONTROL_LED_CONTROL_MUTE_BRIGHTNESS = 1;
            TIMP014Moab_MicLED_CONTROL_LED_CONTROL_UNMUTE_BRIGHTNESS = 1;
            TIMP014Moab_MicLED_CONTROL_LED_CONTROL_MUTE_BLINK = 0;
            TIMP014Moab_MicLED_CONTROL_LED_CONTROL_UNMUTE_BLINK = 0;
            ID = 0;
            RmrLabel = "";
        }
        
        /// <summary>
        /// Copies through the public setters rather than the struct, so every value is clamped and
        /// validated again, and up to eight change events fire on this instance.
        /// </summary>
        public void SetValues(CTIMP014Moab_MicLED_CONTROL timp014moab_micled_control)
        {
            TIMP014Moab_MicLED_CONTROL_LED_CONTROL_MUTE_COLOR = timp014moab_micled_control.TIMP014Moab_MicLED_CONTROL_LED_CONTROL_MUTE_COLOR;
            TIMP014Moab_MicLED_CONTROL_LED_CONTROL_UNMUTE_COLOR = timp014moab_micled_control.TIMP014Moab_MicLED_CONTROL_LED_CONTROL_UNMUTE_COLOR;
            TIMP014Moab_MicLED_CONTROL_LED_CONTROL_MUTE_BRIGHTNESS = timp014moab_micled_control.TIMP014Moab_MicLED_CONTROL_LED_CONTROL_MUTE_BRIGHTNESS;
            TIMP014Moab_MicLED_CONTROL_LED_CONTROL_UNMUTE_BRIGHTNESS = timp014moab_micled_control.TIMP014Moab_MicLED_CONTROL_LED_CONTROL_UNMUTE_BRIGHTNESS;
            TIMP014Moab_MicLED_CONTROL_LED_CONTROL_MUTE_BLINK = timp014moab_micled_control.TIMP014Moab_MicLED_CONTROL_LED_CONTROL_MUTE_BLINK;
            TIMP014Moab_MicLED_CONTROL_LED_CONTROL_UNMUTE_BLINK = timp014moab_micled_control.TIMP014Moab_MicLED_CONTROL_LED_CONTROL_UNMUTE_BLINK;
            ID = timp014moab_micled_control.ID;
            // The label is copied by reference; strings are immutable, so both instances can share
            // it.
            RmrLabel = timp014moab_micled_control.RmrLabel;
        }

        /// <summary>
        /// True only when the other object is this type and all eight struct fields match. The
        /// label uses string ==, which compares text, not references.
        /// </summary>
        public override Boolean Equals(Object other)
        {
            return (other is CTIMP014Moab_MicLED_CONTROL &&
                _TIMP014Moab_MicLED_CONTROL.TIMP014Moab_MicLED_CONTROL_LED_CONTROL_MUTE_COLOR == ((CTIMP014Moab_MicLED_CONTROL)other)._TIMP014Moab_MicLED_CONTROL.TIMP014Moab_MicLED_CONTROL_LED_CONTROL_MUTE_COLOR && 
                _TIMP014Moab_MicLED_CONTROL.TIMP014Moab_MicLED_CONTROL_LED_CONTROL_UNMUTE_COLOR == ((CTIMP014Moab_MicLED_CONTROL)other)._TIMP014Moab_MicLED_CONTROL.TIMP014Moab_MicLED_CONTROL_LED_CONTROL_UNMUTE_COLOR && 
                _TIMP014Moab_MicLED_CONTROL.TIMP014Moab_MicLED_CONTROL_LED_CONTROL_MUTE_BRIGHTNESS == ((CTIMP014Moab_MicLED_CONTROL)other)._TIMP014Moab_MicLED_CONTROL.TIMP014Moab_MicLED_CONTROL_LED_CONTROL_MUTE_BRIGHTNESS && 
                _TIMP014Moab_MicLED_CONTROL.TIMP014Moab_MicLED_CONTROL_LED_CONTROL_UNMUTE_BRIGHTNESS == ((CTIMP014Moab_MicLED_CONTROL)other)._TIMP014Moab_MicLED_CONTROL.TIMP014Moab_MicLED_CONTROL_LED_CONTROL_UNMUTE_BRIGHTNESS && 
                _TIMP014Moab_MicLED_CONTROL.TIMP014Moab_MicLED_CONTROL_LED_CONTROL_MUTE_BLINK == ((CTIMP014Moab_MicLED_CONTROL)other)._TIMP014Moab_MicLED_CONTROL.TIMP014Moab_MicLED_CONTROL_LED_CONTROL_MUTE_BLINK && 
                _TIMP014Moab_MicLED_CONTROL.TIMP014Moab_MicLED_CONTROL_LED_CONTROL_UNMUTE_BLINK == ((CTIMP014Moab_MicLED_CONTROL)other)._TIMP014Moab_MicLED_CONTROL.TIMP014Moab_MicLED_CONTROL_LED_CONTROL_UNMUTE_BLINK && 
                _TIMP014Moab_MicLED_CONTROL.ID == ((CTIMP014Moab_MicLED_CONTROL)other)._TIMP014Moab_MicLED_CONTROL.ID && 
                _TIMP014Moab_MicLED_CONTROL.RmrLabel == ((CTIMP014Moab_MicLED_CONTROL)other)._TIMP014Moab_MicLED_CONTROL.RmrLabel);
        }

        /// <summary>
        /// Hashing only the ID keeps equal objects on equal hashes, since Equals also requires
        /// matching IDs. Changing ID changes the hash, so keep it fixed while the object is a key
        /// in a hash-based collection.
        /// </summary>
        public override int GetHashCode()
        {
            return ID.GetHashCode();
        }

        #region Validation

        /// <summary>
        /// The checks are joined with ||, so the result is true as soon as any one field passes its
        /// check, not only when every field does.
        /// </summary>
        public virtual Boolean IsValid()
        {
            return IsValidTIMP014Moab_MicLED_CONTROL_LED_CONTROL_MUTE_COLOR(_TIMP014Moab_MicLED_CONTROL.TIMP014Moab_MicLED_CONTROL_LED_CONTROL_MUTE_COLOR) || IsValidTIMP014Moab_MicLED_CONTROL_LED_CONTROL_UNMUTE_COLOR(_TIMP014Moab_MicLED_CONTROL.TIMP014Moab_MicLED_CONTROL_LED_CONTROL_UNMUTE_COLOR) || IsValidTIMP014Moab_MicLED_CONTROL_LED_CONTROL_MUTE_BRIGHTNESS(_TIMP014Moab_MicLED_CONTROL.TIMP014Moab_MicLED_CONTROL_LED_CONTROL_MUTE_BRIGHTNESS) || IsValidTIMP014Moab_MicLED_CONTROL_LED_CONTROL_UNMUTE_BRIGHTNESS(_TIMP014Moab_MicLED_CONTROL.TIMP014Moab_MicLED_CONTROL_LED_CONTROL_UNMUTE_BRIGHTNESS) || IsValidTIMP014Moab_MicLED_CONTROL_LED_CONTROL_MUTE_BLINK(_TIMP014Moab_MicLED_CONTROL.TIMP014Moab_MicLED_CONTROL_LED_CONTROL_MUTE_BLINK) || IsValidTIMP014Moab_MicLED_CONTROL_LED_CONTROL_UNMUTE_BLINK(_TIMP014Moab_MicLED_CONTROL.TIMP014Moab_MicLED_CONTROL_LED_CONTROL_UNMUTE_BLINK) || IsValidID(_TIMP014Moab_MicLED_CONTROL.ID) || IsValidRmrLabel(_TIMP014Moab_MicLED_CONTROL.RmrLabel);
        }

        #region EPA Protocol Methods

        /// <summary>
        /// Builds the addressing prefix from the fixed 8 and the ID. With ID 5 the prefix is
        /// "8,5,", and the mute color line then reads "8,5,8,1,1\r\n".
        /// </summary>
        public virtual void GetEPAConfigString(ref string configString)
        {
            // Configure the EPA Addressing.
            string configBeginning = string.Format("{0},{1},", 8, ID);

            // Get the individual properties configuration string segments
            GetEPAConfigString(configBeginning, ref configString);
        }

        /// <summary>
        /// Appends six CRLF-terminated lines in parameter order 1 to 6, each shaped as prefix, 8,
        /// parameter number and value. The += keeps whatever the caller already had in
        /// configString. ID and RmrLabel get no line of their own.
        /// </summary>
        public virtual void GetEPAConfigString(string configBeginning, ref string configString)
        {
            // Set each Properties configuration string
            configString += String.Format("{0}{1},{2},{3}\r\n", configBeginning, 8, TIMP014Moab_MicLED_CONTROL_LED_CONTROL_MUTE_COLOR_ParameterNumber, TIMP014Moab_MicLED_CONTROL_LED_CONTROL_MUTE_COLOR);
            configString += String.Format("{0}{1},{2},{3}\r\n", configBeginning, 8, TIMP014Moab_MicLED_CONTROL_LED_CONTROL_UNMUTE_COLOR_ParameterNumber, TIMP014Moab_MicLED_CONTROL_LED_CONTROL_UNMUTE_COLOR);
            configString += String.Format("{0}{1},{2},{3}\r\n", configBeginning, 8, TIMP014Moab_MicLED_CONTROL_LED_CONTROL_MUTE_BRIGHTNESS_ParameterNumber, TIMP014Moab_MicLED_CONTROL_LED_CONTROL_MUTE_BRIGHTNESS);
            configString += String.Format("{0}{1},{2},{3}\r\n", configBeginning, 8, TIMP014Moab_MicLED_CONTROL_LED_CONTROL_UNMUTE_BRIGHTNESS_ParameterNumber, TIMP014Moab_MicLED_CONTROL_LED_CONTROL_UNMUTE_BRIGHTNESS);
            configString += String.Format("{0}{1},{2},{3}\r\n", configBeginning, 8, TIMP014Moab_MicLED_CONTROL_LED_CONTROL_MUTE_BLINK_ParameterNumber, TIMP014Moab_MicLED_CONTROL_LED_CONTROL_MUTE_BLINK);
            configString += String.Format("{0}{1},{2},{3}\r\n", configBeginning, 8, TIMP014Moab_MicLED_CONTROL_LED_CONTROL_UNMUTE_BLINK_ParameterNumber, TIMP014Moab_MicLED_CONTROL_LED_CONTROL_UNMUTE_BLINK);
        }

        /// <summary>
        /// Overwrites rather than appends, and has no trailing comma: ID 5 gives "8,5".
        /// </summary>
        public virtual void GetEPAGroupConfigString(ref string configString)
        {
            configString = string.Format("{0},{1}", 8, ID);
        }

        /// <summary>
        /// Clears the output first, so an unmatched sub-block or parameter number returns an empty
        /// string rather than the caller's old text.
        /// </summary>
        public virtual void GetEPAMacroString(String prefix, UInt32 subBlockNumber, UInt32 parameterNumber, ref String macrostring)
        {
            macrostring = String.Empty;

            // Only sub-block 8 is handled. For example, prefix "P" with parameter 2 and an unmute
            // color of 5 gives "P,5", while parameter 7 leaves the result empty.
            switch (subBlockNumber)
            {
                case 8:
                {
                    switch (parameterNumber)
                    {
                        case 1:
                        {
                            macrostring = String.Format("{0},{1}", prefix, TIMP014Moab_MicLED_CONTROL_LED_CONTROL_MUTE_COLOR);
                            break;
                        }
                        case 2:
                        {
                            macrostring = String.Format("{0},{1}", prefix, TIMP014Moab_MicLED_CONTROL_LED_CONTROL_UNMUTE_COLOR);
                            break;
                        }
                        case 3:
                        {
                            macrostring = String.Format("{0},{1}", prefix, TIMP014Moab_MicLED_CONTROL_LED_CONTROL_MUTE_BRIGHTNESS);
                            break;
                        }
                        case 4:
                        {
                            macrostring = String.Format("{0},{1}", prefix, TIMP014Moab_MicLED_CONTROL_LED_CONTROL_UNMUTE_BRIGHTNESS);
                            break;
                        }
                        case 5:
                        {
                            macrostring = String.Format("{0},{1}", prefix, TIMP014Moab_MicLED_CONTROL_LED_CONTROL_MUTE_BLINK);
                            break;
                        }
                        case 6:
                        {
                            macrostring = String.Format("{0},{1}", prefix, TIMP014Moab_MicLED_CONTROL_LED_CONTROL_UNMUTE_BLINK);
                            break;
                        }
                    } // End of switch (parameterNumber)
                    break;
                }

            }
        }

        /// <summary>
        /// Adds the seven sizes: six settings of 3 each plus the ID's 0, giving 18, returned as the
        /// decimal string "18".
        /// </summary>
        public virtual void GetEPAPayloadLength(ref string payloadLength)
        {
            UInt32 payloadSize = TIMP014Moab_MicLED_CONTROL_LED_CONTROL_MUTE_COLOR_MaxParameterSize
                + TIMP014Moab_MicLED_CONTROL_LED_CONTROL_UNMUTE_COLOR_MaxParameterSize
                + TIMP014Moab_MicLED_CONTROL_LED_CONTROL_MUTE_BRIGHTNESS_MaxParameterSize
                + TIMP014Moab_MicLED_CONTROL_LED_CONTROL_UNMUTE_BRIGHTNESS_MaxParameterSize
                + TIMP014Moab_MicLED_CONTROL_LED_CONTROL_MUTE_BLINK_MaxParameterSize
                + TIMP014Moab_MicLED_CONTROL_LED_CONTROL_UNMUTE_BLINK_MaxParameterSize
                + ID_MaxParameterSize;

            payloadLength = string.Format("{0}", payloadSize);
        }

        /// <summary>
        /// Appends the six settings in parameter order to the payload the caller passes in. Each
        /// call gets the value, its maximum width of 3 and the count of decimal digits in the
        /// value; for 5 that count is 1.
        /// </summary>
        public virtual void GetEPACommandPayload(ref string payload)
        {
           // Get the payload for all the commandable properties
            payload = payload + C1Packet.ConvertNumberToString(TIMP014Moab_MicLED_CONTROL_LED_CONTROL_MUTE_COLOR, TIMP014Moab_MicLED_CONTROL_LED_CONTROL_MUTE_COLOR_MaxParameterSize, TIMP014Moab_MicLED_CONTROL_LED_CONTROL_MUTE_COLOR.ToString().Length);
            payload = payload + C1Packet.ConvertNumberToString(TIMP014Moab_MicLED_CONTROL_LED_CONTROL_UNMUTE_COLOR, TIMP014Moab_MicLED_CONTROL_LED_CONTROL_UNMUTE_COLOR_MaxParameterSize, TIMP014Moab_MicLED_CONTROL_LED_CONTROL_UNMUTE_COLOR.ToString().Length);
            payload = payload + C1Packet.ConvertNumberToString(TIMP014Moab_MicLED_CONTROL_LED_CONTROL_MUTE_BRIGHTNESS, TIMP014Moab_MicLED_CONTROL_LED_CONTROL_MUTE_BRIGHTNESS_MaxParameterSize, TIMP014Moab_MicLED_CONTROL_LED_CONTROL_MUTE_BRIGHTNESS.ToString().Length);
            payload = payload + C1Packet.ConvertNumberToString(TIMP014Moab_MicLED_CONTROL_LED_CONTROL_UNMUTE_BRIGHTNESS, TIMP014Moab_MicLED_CONTROL_LED_CONTROL_UNMUTE_BRIGHTNESS_MaxParameterSize, TIMP014Moab_MicLED_CONTROL_LED_CONTROL_UNMUTE_BRIGHTNESS.ToString().Length);
            payload = payload + C1Packet.ConvertNumberToString(TIMP014Moab_MicLED_CONTROL_LED_CONTROL_MUTE_BLINK, TIMP014Moab_MicLED_CONTROL_LED_CONTROL_MUTE_BLINK_MaxParameterSize, TIMP014Moab_MicLED_CONTROL_LED_CONTROL_MUTE_BLINK.ToString().Length);
            payload = payload + C1Packet.ConvertNumberToString(TIMP014Moab_MicLED_CONTROL_LED_CONTROL_UNMUTE_BLINK, TIMP014Moab_MicLED_CONTROL_LED_CONTROL_UNMUTE_BLINK_MaxParameterSize, TIMP014Moab_MicLED_CONTROL_LED_CONTROL_UNMUTE_BLINK.ToString().Length);
        }

        /// <summary>
        /// A single index passed by ref advances through the string, so each field is read right
        /// after the previous one. The read order here must match the write order in
        /// GetEPACommandPayload.
        /// </summary>
        public virtual void SetEPACommandPayload(string payload)
        {
            int payloadIndex = 0;
            // Convert.ToByte throws if a decoded number lies outside 0..255. In-range numbers then
            // go through the setter's clamp, so a decoded 9 for a color is stored as 8.
            TIMP014Moab_MicLED_CONTROL_LED_CONTROL_MUTE_COLOR = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref payloadIndex, TIMP014Moab_MicLED_CONTROL_LED_CONTROL_MUTE_COLOR_MaxParameterSize));
            TIMP014Moab_MicLED_CONTROL_LED_CONTROL_UNMUTE_COLOR = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref payloadIndex, TIMP014Moab_MicLED_CONTROL_LED_CONTROL_UNMUTE_COLOR_MaxParameterSize));
            TIMP014Moab_MicLED_CONTROL_LED_CONTROL_MUTE_BRIGHTNESS = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref payloadIndex, TIMP014Moab_MicLED_CONTROL_LED_CONTROL_MUTE_BRIGHTNESS_MaxParameterSize));
            TIMP014Moab_MicLED_CONTROL_LED_CONTROL_UNMUTE_BRIGHTNESS = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref payloadIndex, TIMP014Moab_MicLED_CONTROL_LED_CONTROL_UNMUTE_BRIGHTNESS_MaxParameterSize));
            TIMP014Moab_MicLED_CONTROL_LED_CONTROL_MUTE_BLINK = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref payloadIndex, TIMP014Moab_MicLED_CONTROL_LED_CONTROL_MUTE_BLINK_MaxParameterSize));
            TIMP014Moab_MicLED_CONTROL_LED_CONTROL_UNMUTE_BLINK = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref payloadIndex, TIMP014Moab_MicLED_CONTROL_LED_CONTROL_UNMUTE_BLINK_MaxParameterSize));
        }

        #endregion

        /// <summary>
        /// Accepts 1..8. The later check uses a step of 1 from the minimum, and the maximum is
        /// exempted separately, so every whole number in range passes.
        /// </summary>
        protected Boolean IsValidTIMP014Moab_MicLED_CONTROL_LED_CONTROL_MUTE_COLOR(byte timp014moab_micled_control_led_control_mute_color)
        {
            Boolean isValid = true;
            
       		if(timp014moab_micled_control_led_control_mute_color < 1 || timp014moab_micled_control_led_control_mute_color > 8)
            {
                isValid = false;
            }

            // Check Range and Intervals
            else if (((timp014moab_micled_control_led_control_mute_color - 1) % 1 != 0) && (timp014moab_micled_control_led_control_mute_color != 8))
            {
                isValid = false;
            }
            
            return isValid;
        }

        /// <summary>
        /// Same 1..8 range and step-of-1 check as the mute color.
        /// </summary>
        protected Boolean IsValidTIMP014Moab_MicLED_CONTROL_LED_CONTROL_UNMUTE_COLOR(byte timp014moab_micled_control_led_control_unmute_color)
        {
            Boolean isValid = true;
            
       		if(timp014moab_micled_control_led_control_unmute_color < 1 || timp014moab_micled_control_led_control_unmute_color > 8)
            {
                isValid = false;
            }

            // Check Range and Intervals
            else if (((timp014moab_micled_control_led_control_unmute_color - 1) % 1 != 0) && (timp014moab_micled_control_led_control_unmute_color != 8))
            {
                isValid = false;
            }
            
            return isValid;
        }

        /// <summary>
        /// Accepts 0..3 with a step of 1, so each of 0, 1, 2 and 3 is valid.
        /// </summary>
        protected Boolean IsValidTIMP014Moab_MicLED_CONTROL_LED_CONTROL_MUTE_BRIGHTNESS(byte timp014moab_micled_control_led_control_mute_brightness)
        {
            Boolean isValid = true;
            
       		if(timp014moab_micled_control_led_control_mute_brightness < 0 || timp014moab_micled_control_led_control_mute_brightness > 3)
            {
                isValid = false;
            }

            // Check Range and Intervals
            else if ((timp014moab_micled_control_led_control_mute_brightness % 1 != 0) && (timp014moab_micled_control_led_control_mute_brightness != 3))
            {
                isValid = false;
            }
            
            return isValid;
        }

        /// <summary>
        /// Same 0..3 range as the mute brightness.
        /// </summary>
        protected Boolean IsValidTIMP014Moab_MicLED_CONTROL_LED_CONTROL_UNMUTE_BRIGHTNESS(byte timp014moab_micled_control_led_control_unmute_brightness)
        {
            Boolean isValid = true;
            
       		if(timp014moab_micled_control_led_control_unmute_brightness < 0 || timp014moab_micled_control_led_control_unmute_brightness > 3)
            {
                isValid = false;
            }

            // Check Range and Intervals
            else if ((timp014moab_micled_control_led_control_unmute_brightness % 1 != 0) && (timp014moab_micled_control_led_control_unmute_brightness != 3))
            {
                isValid = false;
            }
            
            return isValid;
        }

        /// <summary>
        /// Accepts only 0 and 1.
        /// </summary>
        protected Boolean IsValidTIMP014Moab_MicLED_CONTROL_LED_CONTROL_MUTE_BLINK(byte timp014moab_micled_control_led_control_mute_blink)
        {
            Boolean isValid = true;
            
       		if(timp014moab_micled_control_led_control_mute_blink < 0 || timp014moab_micled_control_led_control_mute_blink > 1)
            {
                isValid = false;
            }

            // Check Range and Intervals
            else if ((timp014moab_micled_control_led_control_mute_blink % 1 != 0) && (timp014moab_micled_control_led_control_mute_blink != 1))
            {
                isValid = false;
            }
            
            return isValid;
        }

        /// <summary>
        /// Accepts only 0 and 1, matching the mute blink check.
        /// </summary>
        protected Boolean IsValidTIMP014Moab_MicLED_CONTROL_LED_CONTROL_UNMUTE_BLINK(byte timp014moab_micled_control_led_control_unmute_blink)
        {
            Boolean isValid = true;
            
       		if(timp014moab_micled_control_led_control_unmute_blink < 0 || timp014moab_micled_control_led_control_unmute_blink > 1)
            {
                isValid = false;
            }

            // Check Range and Intervals
            else if ((timp014moab_micled_control_led_control_unmute_blink % 1 != 0) && (timp014moab_micled_control_led_control_unmute_blink != 1))
            {
                isValid = false;
            }
            
            return isValid;
        }

        /// <summary>
        /// Accepts 0 through 4294967040, the same ceiling the ID setter clamps to, so a clamped
        /// value always passes.
        /// </summary>
        protected Boolean IsValidID(UInt32 id)
        {
            Boolean isValid = true;
            
       		if(id < 0 || id > 4294967040)
            {
                isValid = false;
            }

            // Check Range and Intervals
            else if ((id % 1 != 0) && (id != 4294967040))
            {
                isValid = false;
            }
            
            return isValid;
        }

        /// <summary>
        /// Rejects null and any label over 255 characters. An empty string is accepted, which is
        /// the value the constructor and SetDefaultValues use.
        /// </summary>
        protected Boolean IsValidRmrLabel(string rmrlabel)
        {
            Boolean isValid = true;
            

			if(rmrlabel == null || rmrlabel.Length < 0 || rmrlabel.Length > 255)
			{
				isValid = false;
			}
            
            return isValid;
        }

        #endregion


        #region INotifyPropertyChanged Members

        /// <summary>
        /// Virtual, so a derived class can replace how handlers are stored. OnPropertyChanged
        /// raises this event by calling it directly.
        /// </summary>
        public virtual event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Fires only when a handler is attached and the notification flag is set. The name passed
        /// in is the property name as a literal, so renaming a property means updating its string
        /// too.
        /// </summary>
        protected virtual void OnPropertyChanged(string name)
        {
            if (PropertyChanged != null && _SendNotification == true)
                PropertyChanged(this, new PropertyChangedEventArgs(name));
        }

        /// <summary>
        /// Gates every notification. When it is false the setters still store values but raise
        /// nothing.
        /// </summary>
        private bool _SendNotification = true;

        #endregion

        /// <summary>
        /// Sequential layout with Pack set to 1 keeps the fields in declaration order with no
        /// padding when marshaled.
        /// </summary>
        [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 1, CharSet = System.Runtime.InteropServices.CharSet.Auto)]
        private struct STIMP014Moab_MicLED_CONTROL
        {
			public byte TIMP014Moab_MicLED_CONTROL_LED_CONTROL_MUTE_COLOR;
			public byte TIMP014Moab_MicLED_CONTROL_LED_CONTROL_UNMUTE_COLOR;
			public byte TIMP014Moab_MicLED_CONTROL_LED_CONTROL_MUTE_BRIGHTNESS;
			public byte TIMP014Moab_MicLED_CONTROL_LED_CONTROL_UNMUTE_BRIGHTNESS;
			public byte TIMP014Moab_MicLED_CONTROL_LED_CONTROL_MUTE_BLINK;
			public byte TIMP014Moab_MicLED_CONTROL_LED_CONTROL_UNMUTE_BLINK;
			/// <summary>
			/// Under Pack set to 1, ID sits at offset 6, immediately after the six single-byte
			/// settings.
			/// </summary>
			public UInt32 ID;
			/// <summary>
			/// Starts as null in a new struct, which is why the constructor assigns an empty string
			/// before anything else.
			/// </summary>
			public string RmrLabel;
        }
		
        #endregion
    }
}
