/*
 * Holds a record of nine values (six text key fields, a hook flag, an ID and a label) in a private
 * struct, and exposes each value through a property whose setter clamps, validates and raises
 * PropertyChanged. Values come in through the constructors, SetDefaultValues, SetValues and
 * SetEPACommandPayload, and each of these writes through those setters. Values go out as
 * comma-separated text through the GetEPA* methods, which tag each key field with sub-block 3 and
 * its parameter number 1 to 7. The static ParameterNumber constants match the numbers the config
 * and macro methods hard-code, and the MaxParameterSize constants feed the payload length and the
 * hook number conversion. Equals compares every stored field, while the hash uses only ID and
 * RmrLabel.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using System.Xml.XPath;
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace EvveTor
{
    /// <summary>
    /// Implements INotifyPropertyChanged. An accepted set raises an event carrying the property's
    /// name, while a rejected set changes nothing and raises nothing.
    /// </summary>
    public class CTIMP013Telco_RxKEY : System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// All state lives in this one struct. Equals, GetHashCode and IsValid read its fields
        /// directly instead of going through the properties.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Auto)]
        private struct STIMP013Telco_RxKEY
        {
            public string KEY_KEY_CALL;
            public string KEY_KEY_HOOK_FLASH;
            public string KEY_KEY_SPEED_DIAL;
            public string KEY_KEY_REDIAL;
            public byte KEY_KEY_HOOK;
            public string KEY_KEY_DIGIT_PRESSED;
            public string KEY_KEY_DIGIT_RELEASED;
            public uint ID;
            public string RmrLabel;
        } // End of class struct
        /// <summary>
        /// Getters return these fields as they are. After construction, only a setter whose value
        /// passes its IsValid check writes here.
        /// </summary>
        private STIMP013Telco_RxKEY _TIMP013Telco_RxKEY;
        
        protected List<XElement> _UnknownNodes = new List<XElement>();
        protected List<XAttribute> _UnknownAttributes = new List<XAttribute>();
        /// <summary>
        /// Gates OnPropertyChanged. It starts true and nothing in this class sets it to false.
        /// </summary>
        private bool _SendNotification = true;
        /// <summary>
        /// The string fields are filled with empty text directly, bypassing validation.
        /// SetDefaultValues then writes the same defaults through the setters. KEY_KEY_HOOK and ID
        /// keep the struct default of 0 until then. No handler can be attached yet, so none of
        /// those events reaches anyone.
        /// </summary>
        public CTIMP013Telco_RxKEY() : base()
        {
            // Initialize struct members default values

            // Set the default values of all parameters
            _TIMP013Telco_RxKEY.KEY_KEY_CALL = String.Empty;
            _TIMP013Telco_RxKEY.KEY_KEY_HOOK_FLASH = String.Empty;
            _TIMP013Telco_RxKEY.KEY_KEY_SPEED_DIAL = String.Empty;
            _TIMP013Telco_RxKEY.KEY_KEY_REDIAL = String.Empty;
            _TIMP013Telco_RxKEY.KEY_KEY_DIGIT_PRESSED = String.Empty;
            _TIMP013Telco_RxKEY.KEY_KEY_DIGIT_RELEASED = String.Empty;
            _TIMP013Telco_RxKEY.RmrLabel = String.Empty;
            SetDefaultValues();
        }
        /// <summary>
        /// Builds the defaults first, then copies the source through its setters. A null source
        /// throws a NullReferenceException on the first property read.
        /// </summary>
        public CTIMP013Telco_RxKEY(CTIMP013Telco_RxKEY timp013telco_rxkey) : this()
        {
            SetValues(timp013telco_rxkey);
        }
        ~CTIMP013Telco_RxKEY()
        {

        }

        public string KEY_KEY_CALL { 
            get
            {
                return _TIMP013Telco_RxKEY.KEY_KEY_CALL;
            }
            set
            {
                string value_temp = value;
                // IsValidKEY_KEY_CALL accepts only the empty string. Assigning "5" or null is
                // silently ignored: the old value stays and no event fires.
                if (IsValidKEY_KEY_CALL(value_temp))  
                {
                    _TIMP013Telco_RxKEY.KEY_KEY_CALL = value_temp;
                    OnPropertyChanged("KEY_KEY_CALL");
                }
            }
        
        }        
        public string KEY_KEY_HOOK_FLASH { 
            get
            {
                return _TIMP013Telco_RxKEY.KEY_KEY_HOOK_FLASH;
            }
            set
            {
                string value_temp = value;
                // Uses the same empty-only rule as KEY_KEY_CALL, so any non-empty or null value
                // leaves the field unchanged.
                if (IsValidKEY_KEY_HOOK_FLASH(value_temp))  
                {
                    _TIMP013Telco_RxKEY.KEY_KEY_HOOK_FLASH = value_temp;
                    OnPropertyChanged("KEY_KEY_HOOK_FLASH");
                }
            }
        
        }        
        public string KEY_KEY_SPEED_DIAL { 
            get
            {
                return _TIMP013Telco_RxKEY.KEY_KEY_SPEED_DIAL;
            }
            set
            {
                string value_temp = value;
                // A rejected value, meaning null or any non-empty text, is dropped without notice.
                if (IsValidKEY_KEY_SPEED_DIAL(value_temp))  
                {
                    _TIMP013Telco_RxKEY.KEY_KEY_SPEED_DIAL = value_temp;
                    OnPropertyChanged("KEY_KEY_SPEED_DIAL");
                }
            }
        
        }        
        public string KEY_KEY_REDIAL { 
            get
            {
                return _TIMP013Telco_RxKEY.KEY_KEY_REDIAL;
            }
            set
            {
                string value_temp = value;
                // Only "" is stored here, so this field is empty whenever another method reads it.
                if (IsValidKEY_KEY_REDIAL(value_temp))  
                {
                    _TIMP013Telco_RxKEY.KEY_KEY_REDIAL = value_temp;
                    OnPropertyChanged("KEY_KEY_REDIAL");
                }
            }
        
        }        
        public byte KEY_KEY_HOOK { 
            get
            {
                return _TIMP013Telco_RxKEY.KEY_KEY_HOOK;
            }
            set
            {
                byte value_temp = value;
                // Clamps before validating, so no byte is rejected. For example, assigning 7
                // stores 1, and assigning 0 or 1 stores the value unchanged.
                if (value_temp > 1)
                {
                    value_temp = 1;
                }
                if (value_temp < 0)
                {
                    value_temp = 0;
                }
                if (IsValidKEY_KEY_HOOK(value_temp))  
                {
                    _TIMP013Telco_RxKEY.KEY_KEY_HOOK = value_temp;
                    OnPropertyChanged("KEY_KEY_HOOK");
                }
            }
        
        }        
        public string KEY_KEY_DIGIT_PRESSED { 
            get
            {
                return _TIMP013Telco_RxKEY.KEY_KEY_DIGIT_PRESSED;
            }
            set
            {
                string value_temp = value;
                // Uses the same empty-only rule as the other key strings.
                if (IsValidKEY_KEY_DIGIT_PRESSED(value_temp))  
                {
                    _TIMP013Telco_RxKEY.KEY_KEY_DIGIT_PRESSED = value_temp;
                    OnPropertyChanged("KEY_KEY_DIGIT_PRESSED");
                }
            }
        
        }        
        public string KEY_KEY_DIGIT_RELEASED { 
            get
            {
                return _TIMP013Telco_RxKEY.KEY_KEY_DIGIT_RELEASED;
            }
            set
            {
                string value_temp = value;
                // Null or non-empty text is ignored and raises no event.
                if (IsValidKEY_KEY_DIGIT_RELEASED(value_temp))  
                {
                    _TIMP013Telco_RxKEY.KEY_KEY_DIGIT_RELEASED = value_temp;
                    OnPropertyChanged("KEY_KEY_DIGIT_RELEASED");
                }
            }
        
        }        
        public uint ID { 
            get
            {
                return _TIMP013Telco_RxKEY.ID;
            }
            set
            {
                uint value_temp = value;
                // Caps the value at 4294967040 before validation. For example, assigning
                // 4294967295 stores 4294967040, so this setter never rejects.
                if (value_temp > 4294967040u)
                {
                    value_temp = 4294967040u;
                }
                if (value_temp < 0u)
                {
                    value_temp = 0u;
                }
                if (IsValidID(value_temp))  
                {
                    _TIMP013Telco_RxKEY.ID = value_temp;
                    OnPropertyChanged("ID");
                }
            }
        
        }        
        public string RmrLabel { 
            get
            {
                return _TIMP013Telco_RxKEY.RmrLabel;
            }
            set
            {
                string value_temp = value;
                // Accepts empty text up to 255 characters. A 256-character string or null leaves
                // the old label in place.
                if (IsValidRmrLabel(value_temp))  
                {
                    _TIMP013Telco_RxKEY.RmrLabel = value_temp;
                    OnPropertyChanged("RmrLabel");
                }
            }
        
        }        
        
        /// <summary>
        /// Parameter numbers 1 to 7 are the same numbers GetEPAConfigString writes and
        /// GetEPAMacroString switches on. Every MaxParameterSize in this list is 0.
        /// </summary>
        public static uint KEY_KEY_CALL_ParameterNumber { get { return 0x01; } }
        public static uint KEY_KEY_CALL_MaxParameterSize { get { return 0x00; } }
        public static uint KEY_KEY_CALL_PropertyID { get { return 231u; } }
        public static uint KEY_KEY_HOOK_FLASH_ParameterNumber { get { return 0x02; } }
        public static uint KEY_KEY_HOOK_FLASH_MaxParameterSize { get { return 0x00; } }
        public static uint KEY_KEY_HOOK_FLASH_PropertyID { get { return 232u; } }
        public static uint KEY_KEY_SPEED_DIAL_ParameterNumber { get { return 0x03; } }
        public static uint KEY_KEY_SPEED_DIAL_MaxParameterSize { get { return 0x00; } }
        public static uint KEY_KEY_SPEED_DIAL_PropertyID { get { return 233u; } }
        public static uint KEY_KEY_REDIAL_ParameterNumber { get { return 0x04; } }
        public static uint KEY_KEY_REDIAL_MaxParameterSize { get { return 0x00; } }
        public static uint KEY_KEY_REDIAL_PropertyID { get { return 234u; } }
        public static uint KEY_KEY_HOOK_ParameterNumber { get { return 0x05; } }
        public static uint KEY_KEY_HOOK_MaxParameterSize { get { return 0x00; } }
        public static uint KEY_KEY_HOOK_PropertyID { get { return 235u; } }
        public static uint KEY_KEY_DIGIT_PRESSED_ParameterNumber { get { return 0x06; } }
        public static uint KEY_KEY_DIGIT_PRESSED_MaxParameterSize { get { return 0x00; } }
        public static uint KEY_KEY_DIGIT_PRESSED_PropertyID { get { return 236u; } }
        public static uint KEY_KEY_DIGIT_RELEASED_ParameterNumber { get { return 0x07; } }
        public static uint KEY_KEY_DIGIT_RELEASED_MaxParameterSize { get { return 0x00; } }
        public static uint KEY_KEY_DIGIT_RELEASED_PropertyID { get { return 237u; } }
        /// <summary>
        /// ID and RmrLabel have parameter number 0 and no case in the macro switch. Neither is
        /// written as a per-parameter config line.
        /// </summary>
        public static uint ID_ParameterNumber { get { return 0x00; } }
        public static uint ID_MaxParameterSize { get { return 0x00; } }
        public static uint ID_PropertyID { get { return 4969u; } }
        public static uint RmrLabel_ParameterNumber { get { return 0x00; } }
        public static uint RmrLabel_MaxParameterSize { get { return 0x00; } }
        public static uint RmrLabel_PropertyID { get { return 65538u; } }
        
        // Set default value
        public virtual void SetDefaultValues()
        {
        // Set All parameters default value
            this.KEY_KEY_CALL = "";
            // Each default passes its validator, so every assignment here is stored and raises its
            // own PropertyChanged when a handler is attached.
            this.KEY_KEY_HOOK_FLASH = "";
            this.KEY_KEY_SPEED_DIAL = "";
            this.KEY_KEY_REDIAL = "";
            // Both 0 values lie inside the clamped ranges (0 to 1 for the hook, 0 to 4294967040
            // for ID), so they are stored unchanged.
            this.KEY_KEY_HOOK = 0x00;
            this.KEY_KEY_DIGIT_PRESSED = "";
            this.KEY_KEY_DIGIT_RELEASED = "";
            this.ID = 0x00;
            this.RmrLabel = "";
        }
        /// <summary>
        /// Copies in declaration order through the setters, so clamping and validation apply again
        /// and each accepted value raises one event. A null argument throws on the first read.
        /// </summary>
        public void SetValues(CTIMP013Telco_RxKEY timp013telco_rxkey)
        {
            this.KEY_KEY_CALL = timp013telco_rxkey.KEY_KEY_CALL; 
            this.KEY_KEY_HOOK_FLASH = timp013telco_rxkey.KEY_KEY_HOOK_FLASH; 
            this.KEY_KEY_SPEED_DIAL = timp013telco_rxkey.KEY_KEY_SPEED_DIAL; 
            this.KEY_KEY_REDIAL = timp013telco_rxkey.KEY_KEY_REDIAL; 
            this.KEY_KEY_HOOK = timp013telco_rxkey.KEY_KEY_HOOK; 
            this.KEY_KEY_DIGIT_PRESSED = timp013telco_rxkey.KEY_KEY_DIGIT_PRESSED; 
            this.KEY_KEY_DIGIT_RELEASED = timp013telco_rxkey.KEY_KEY_DIGIT_RELEASED; 
            this.ID = timp013telco_rxkey.ID; 
            this.RmrLabel = timp013telco_rxkey.RmrLabel; 
        }
        
        /// <summary>
        /// Returns false for null or for any object that is not this type. Strings are compared
        /// with ==, which compares their characters, not their references.
        /// </summary>
        public override bool Equals(object other)
        {
            bool result = false;
            if (other is CTIMP013Telco_RxKEY)
            {
                result =    this._TIMP013Telco_RxKEY.KEY_KEY_CALL == ((CTIMP013Telco_RxKEY)other)._TIMP013Telco_RxKEY.KEY_KEY_CALL 
        	        && this._TIMP013Telco_RxKEY.KEY_KEY_HOOK_FLASH == ((CTIMP013Telco_RxKEY)other)._TIMP013Telco_RxKEY.KEY_KEY_HOOK_FLASH 
        	        && this._TIMP013Telco_RxKEY.KEY_KEY_SPEED_DIAL == ((CTIMP013Telco_RxKEY)other)._TIMP013Telco_RxKEY.KEY_KEY_SPEED_DIAL 
        	        && this._TIMP013Telco_RxKEY.KEY_KEY_REDIAL == ((CTIMP013Telco_RxKEY)other)._TIMP013Telco_RxKEY.KEY_KEY_REDIAL 
        	        && this._TIMP013Telco_RxKEY.KEY_KEY_HOOK == ((CTIMP013Telco_RxKEY)other)._TIMP013Telco_RxKEY.KEY_KEY_HOOK 
        	        && this._TIMP013Telco_RxKEY.KEY_KEY_DIGIT_PRESSED == ((CTIMP013Telco_RxKEY)other)._TIMP013Telco_RxKEY.KEY_KEY_DIGIT_PRESSED 
        	        && this._TIMP013Telco_RxKEY.KEY_KEY_DIGIT_RELEASED == ((CTIMP013Telco_RxKEY)other)._TIMP013Telco_RxKEY.KEY_KEY_DIGIT_RELEASED 
        	        && this._TIMP013Telco_RxKEY.ID == ((CTIMP013Telco_RxKEY)other)._TIMP013Telco_RxKEY.ID 
        	        && this._TIMP013Telco_RxKEY.RmrLabel == ((CTIMP013Telco_RxKEY)other)._TIMP013Telco_RxKEY.RmrLabel;

            }
            return result;
        }
        
        public override int GetHashCode()
        {
            // XORs the ID hash with the label hash, or 0 when the label is null. This stays
            // consistent with Equals because both fields are compared there. Objects that differ
            // only in key fields or the hook get the same hash.
            return _TIMP013Telco_RxKEY.ID.GetHashCode() ^ (_TIMP013Telco_RxKEY.RmrLabel == null ? 0 : _TIMP013Telco_RxKEY.RmrLabel.GetHashCode());
        }
        
        // This function tells the caller whether the struct holds valid data
        // It returns true only when every parameter holds a valid value
        public virtual bool IsValid()
        {
            // True only when every parameter passes its check. The empty-string defaults already
            // pass, so a freshly built object reports valid.
            return (true
        	        && IsValidKEY_KEY_CALL(this._TIMP013Telco_RxKEY.KEY_KEY_CALL)
        	        && IsValidKEY_KEY_HOOK_FLASH(this._TIMP013Telco_RxKEY.KEY_KEY_HOOK_FLASH)
        	        && IsValidKEY_KEY_SPEED_DIAL(this._TIMP013Telco_RxKEY.KEY_KEY_SPEED_DIAL)
        	        && IsValidKEY_KEY_REDIAL(this._TIMP013Telco_RxKEY.KEY_KEY_REDIAL)
        	        && IsValidKEY_KEY_HOOK(this._TIMP013Telco_RxKEY.KEY_KEY_HOOK)
        	        && IsValidKEY_KEY_DIGIT_PRESSED(this._TIMP013Telco_RxKEY.KEY_KEY_DIGIT_PRESSED)
        	        && IsValidKEY_KEY_DIGIT_RELEASED(this._TIMP013Telco_RxKEY.KEY_KEY_DIGIT_RELEASED)
        	        && IsValidID(this._TIMP013Telco_RxKEY.ID)
        	        && IsValidRmrLabel(this._TIMP013Telco_RxKEY.RmrLabel)
     );


        }
        
        // Handling get config string
        public virtual void GetEPAConfigString(ref string configString)
        {
            // Builds the prefix "3,<ID>,". For example, ID 12 gives "3,12,".
            string configBeginning = String.Format("{0},{1},", (ushort)3, this.ID);
            GetEPAConfigString(configBeginning, ref configString);
        }
        
        // Handling get config string
        public virtual void GetEPAConfigString(string configBeginning, ref string configString)
        {
            // Each line is the prefix, then "3,<n>,<value>", then CRLF, and is appended to
            // configString without clearing it, so callers can gather several objects in one
            // string. With ID 12 and hook 1, the hook line is "3,12,3,5,1\r\n". The key strings
            // can only be empty, so their lines end in a comma, as in "3,12,3,1,\r\n".
            configString += String.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)3, (ushort)1, KEY_KEY_CALL);
            configString += String.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)3, (ushort)2, KEY_KEY_HOOK_FLASH);
            configString += String.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)3, (ushort)3, KEY_KEY_SPEED_DIAL);
            configString += String.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)3, (ushort)4, KEY_KEY_REDIAL);
            configString += String.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)3, (ushort)5, KEY_KEY_HOOK);
            configString += String.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)3, (ushort)6, KEY_KEY_DIGIT_PRESSED);
            configString += String.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)3, (ushort)7, KEY_KEY_DIGIT_RELEASED);
        }

        /// <summary>
        /// get command name in the memory first section
        /// </summary>
        /// <param name="configString"></param>
        public virtual void GetEPAGroupConfigString(ref string configString)
        {
            // Replaces configString rather than appending to it, and adds no trailing comma. For
            // example, ID 12 gives "3,12".
            configString = String.Format("{0},{1}", (ushort)3, this.ID);
        }

        public virtual void GetEPAMacroString(string prefix, uint subBlockNumber, uint parameterNumber, ref string macrostring)
        {
            // Resetting first means an unmatched sub-block or parameter returns an empty string
            // rather than a stale value.
            macrostring = String.Empty;

            // KEY
            if (subBlockNumber == 3u)
            {
                // Cases 1 to 7 follow the ParameterNumber constants. For example, prefix "M" with
                // parameter 5 and hook 1 gives "M,1", while parameter 0 or 8 leaves the string
                // empty.
                switch (parameterNumber)
                {
                case 1:
                    macrostring = String.Format("{0},{1}", prefix,this.KEY_KEY_CALL);
                break;
                case 2:
                    macrostring = String.Format("{0},{1}", prefix,this.KEY_KEY_HOOK_FLASH);
                break;
                case 3:
                    macrostring = String.Format("{0},{1}", prefix,this.KEY_KEY_SPEED_DIAL);
                break;
                case 4:
                    macrostring = String.Format("{0},{1}", prefix,this.KEY_KEY_REDIAL);
                break;
                case 5:
                    macrostring = String.Format("{0},{1}", prefix,this.KEY_KEY_HOOK);
                break;
                case 6:
                    macrostring = String.Format("{0},{1}", prefix,this.KEY_KEY_DIGIT_PRESSED);
                break;
                case 7:
                    macrostring = String.Format("{0},{1}", prefix,this.KEY_KEY_DIGIT_RELEASED);
                break;

                }
            }


        }
        public virtual void GetEPAPayloadLength(ref string payloadLength)
        {
            // Calculate EPA command packet payload length
            uint packetLen = KEY_KEY_CALL_MaxParameterSize 
        					+ KEY_KEY_HOOK_FLASH_MaxParameterSize 
        					+ KEY_KEY_SPEED_DIAL_MaxParameterSize 
        					+ KEY_KEY_REDIAL_MaxParameterSize 
        					+ KEY_KEY_HOOK_MaxParameterSize 
        					+ KEY_KEY_DIGIT_PRESSED_MaxParameterSize 
        					+ KEY_KEY_DIGIT_RELEASED_MaxParameterSize 
        					+ ID_MaxParameterSize 
;
            // Overwrites payloadLength instead of appending. With the current constants it is
            // always "0".
            payloadLength = String.Format("{0}", packetLen);
        }
        public virtual void GetEPACommandPayload(ref string payload)
        {
            // Get Parameter Value string
        	// Because some parameter property type is "Txt", it will not be fix length! 
        	// So we get all valid parameter Value to a string and calculate the length of the string
            payload += KEY_KEY_CALL; // create payload for EPA config packet here
            payload += KEY_KEY_HOOK_FLASH; // create payload for EPA config packet here
            payload += KEY_KEY_SPEED_DIAL; // create payload for EPA config packet here
            payload += KEY_KEY_REDIAL; // create payload for EPA config packet here
            // The hook goes through C1Packet.ConvertNumberToString with max size 0 and the length
            // of its decimal text, which is 1 for 0 or 1. The strings are appended as they are.
            payload += C1Packet.ConvertNumberToString((decimal)KEY_KEY_HOOK, KEY_KEY_HOOK_MaxParameterSize, KEY_KEY_HOOK.ToString().Length); // create payload for EPA config packet here
            payload += KEY_KEY_DIGIT_PRESSED; // create payload for EPA config packet here
            payload += KEY_KEY_DIGIT_RELEASED; // create payload for EPA config packet here
        }
        
        // Handling set response data to this struct
        // the caller needs to call IsValid to check whether the data is valid or not
        public virtual void SetEPACommandPayload(string payload)
        {
        	// Parsing starts at the first character. The index is passed by ref so the conversion
        	// can move it, but nothing after the hook is read.
        	int index = 0; // used to indicate string index for general type.
        	// Only KEY_KEY_HOOK is read from the payload, and the other fields keep their values.
        	// Convert.ToByte throws if the parsed number does not fit a byte. The setter then
        	// clamps, so a parsed 3 is stored as 1.
        	KEY_KEY_HOOK = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref index, KEY_KEY_HOOK_MaxParameterSize));
        	
        }


        // Property checking function

        protected bool IsValidKEY_KEY_CALL(string key_key_call)
        {
            // Returns false for null or any text with at least one character, so only "" is valid.
            // The Length < 0 branch never matches a real string.
            bool valid = true;
            if (key_key_call == null)
            {
                valid = false;
            }
            else if (key_key_call.Length < 0)
            {
                valid = false;
            }
            else if (key_key_call.Length > 0)
            {
                valid = false;
            }

            return valid;
        }
                
        protected bool IsValidKEY_KEY_HOOK_FLASH(string key_key_hook_flash)
        {
            // Uses the same rule as IsValidKEY_KEY_CALL: only the empty string returns true.
            bool valid = true;
            if (key_key_hook_flash == null)
            {
                valid = false;
            }
            else if (key_key_hook_flash.Length < 0)
            {
                valid = false;
            }
            else if (key_key_hook_flash.Length > 0)
            {
                valid = false;
            }

            return valid;
        }
                
        protected bool IsValidKEY_KEY_SPEED_DIAL(string key_key_speed_dial)
        {
            // Returns true for "", and false for null or any non-empty text.
            bool valid = true;
            if (key_key_speed_dial == null)
            {
                valid = false;
            }
            else if (key_key_speed_dial.Length < 0)
            {
                valid = false;
            }
            else if (key_key_speed_dial.Length > 0)
            {
                valid = false;
            }

            return valid;
        }
                
        protected bool IsValidKEY_KEY_REDIAL(string key_key_redial)
        {
            // Uses the same empty-only test. Both the setter and IsValid call this method.
            bool valid = true;
            if (key_key_redial == null)
            {
                valid = false;
            }
            else if (key_key_redial.Length < 0)
            {
                valid = false;
            }
            else if (key_key_redial.Length > 0)
            {
                valid = false;
            }

            return valid;
        }
                
        protected bool IsValidKEY_KEY_HOOK(byte key_key_hook)
        {
            // Accepts only 0 and 1. Any value from 2 to 255 reaches the second branch and returns
            // false.
            bool valid = true;
            if (key_key_hook < 0)
            {
                valid = false;
            }
            else if (key_key_hook > 1)
            {
                valid = false;
            }
            else if ((key_key_hook % 1 != 0) && (key_key_hook != 1))
            {
                valid = false;
            }

            return valid;
        }
                
        protected bool IsValidKEY_KEY_DIGIT_PRESSED(string key_key_digit_pressed)
        {
            // Only "" passes, so the setter never stores pressed-digit text.
            bool valid = true;
            if (key_key_digit_pressed == null)
            {
                valid = false;
            }
            else if (key_key_digit_pressed.Length < 0)
            {
                valid = false;
            }
            else if (key_key_digit_pressed.Length > 0)
            {
                valid = false;
            }

            return valid;
        }
                
        protected bool IsValidKEY_KEY_DIGIT_RELEASED(string key_key_digit_released)
        {
            // Only "" passes. Null and every non-empty string return false.
            bool valid = true;
            if (key_key_digit_released == null)
            {
                valid = false;
            }
            else if (key_key_digit_released.Length < 0)
            {
                valid = false;
            }
            else if (key_key_digit_released.Length > 0)
            {
                valid = false;
            }

            return valid;
        }
                
        protected bool IsValidID(uint id)
        {
            // Accepts 0 through 4294967040 inclusive, so the capped value the ID setter produces
            // always passes.
            bool valid = true;
            if (id < 0u)
            {
                valid = false;
            }
            else if (id > 4294967040u)
            {
                valid = false;
            }
            else if ((id % 1 != 0) && (id != 4294967040u))
            {
                valid = false;
            }

            return valid;
        }
                
        protected bool IsValidRmrLabel(string rmrlabel)
        {
            // Accepts strings of 0 to 255 characters and rejects null. For example, a
            // 300-character label returns false.
            bool valid = true;
            if (rmrlabel == null)
            {
                valid = false;
            }
            else if (rmrlabel.Length < 0)
            {
                valid = false;
            }
            else if (rmrlabel.Length > 255)
            {
                valid = false;
            }

            return valid;
        }
                

        /// <summary>
        /// Declared virtual so derived classes can override how handlers are added and removed.
        /// </summary>
        public virtual event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string name)
        {
			// Raises the event only when at least one handler is attached and notifications are
			// enabled. Otherwise the change is stored with no signal.
			if (PropertyChanged != null)
			{
				if (_SendNotification)
				{
					PropertyChanged(this, new PropertyChangedEventArgs(name));
				}
			}
        }

    } // End of class CTIMP013Telco_RxKEY
} // End of namespace
