/*
 * Holds one record of seven key fields plus an ID and a label in a private struct, and lets every
 * public write pass through a clamp and a validator before it is stored. PropertyChanged is raised
 * after each accepted write. Static accessors give each field a parameter number, a maximum size
 * and a property ID. GetEPAPayloadLength reads those sizes, while the config and macro methods
 * repeat the parameter numbers as literals. Equality compares every stored field, but hashing uses
 * only ID.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace ZenteZo
{
    /// <summary>
    /// A write that fails its validator leaves both the stored value and any listeners untouched,
    /// so callers cannot tell from the event stream that a value was refused.
    /// </summary>
    public class CTIMP017Telco_RxKEY : INotifyPropertyChanged
    {
        /// <summary>
        /// The layout attributes matter only when the struct is marshaled; this class reads and
        /// writes it as an ordinary value-type field.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto, Pack = 1)]
        private struct STIMP017Telco_RxKEY
        {
            public String TIMP017Telco_RxKEY_KEY_KEY_CALL;
            public String TIMP017Telco_RxKEY_KEY_KEY_HOOK_FLASH;
            public String TIMP017Telco_RxKEY_KEY_KEY_SPEED_DIAL;
            public String TIMP017Telco_RxKEY_KEY_KEY_REDIAL;
            /// <summary>
            /// After any write through the property setter this holds only 0 or 1.
            /// </summary>
            public Byte TIMP017Telco_RxKEY_KEY_KEY_HOOK;
            public String TIMP017Telco_RxKEY_KEY_KEY_DIGIT_PRESSED;
            public String TIMP017Telco_RxKEY_KEY_KEY_DIGIT_RELEASED;
            /// <summary>
            /// After any write through the setter this is at most 4294967040.
            /// </summary>
            public UInt32 ID;
            public String RmrLabel;

        }
        /// <summary>
        /// Because this is a struct held in a field, not a property, member assignments such as
        /// _TIMP017Telco_RxKEY.ID = temp change the stored copy in place.
        /// </summary>
        private STIMP017Telco_RxKEY _TIMP017Telco_RxKEY;
        /// <summary>
        /// Each instance starts with empty lists; Equals, SetValues and the copy constructor never
        /// read them, so copies start with empty lists and equality ignores their contents.
        /// </summary>
        protected List<XElement> _UnknownNodes = new List<XElement>();
        protected List<XAttribute> _UnknownAttributes = new List<XAttribute>();

        /// <summary>
        /// Nothing in this class sets this to false, so notifications are gated only by whether
        /// PropertyChanged has handlers.
        /// </summary>
        private Boolean _SendNotification = true;
        #region Constructors
        /// <summary>
        /// The string fields are set directly first so they are non-null before the virtual
        /// SetDefaultValues runs, even if a derived override skips some of them. No handler can be
        /// attached yet, so the setter notifications raised here reach nobody.
        /// </summary>
        public CTIMP017Telco_RxKEY()
        {
            _TIMP017Telco_RxKEY.TIMP017Telco_RxKEY_KEY_KEY_CALL = String.Empty;
            _TIMP017Telco_RxKEY.TIMP017Telco_RxKEY_KEY_KEY_HOOK_FLASH = String.Empty;
            _TIMP017Telco_RxKEY.TIMP017Telco_RxKEY_KEY_KEY_SPEED_DIAL = String.Empty;
            _TIMP017Telco_RxKEY.TIMP017Telco_RxKEY_KEY_KEY_REDIAL = String.Empty;
            _TIMP017Telco_RxKEY.TIMP017Telco_RxKEY_KEY_KEY_DIGIT_PRESSED = String.Empty;
            _TIMP017Telco_RxKEY.TIMP017Telco_RxKEY_KEY_KEY_DIGIT_RELEASED = String.Empty;
            _TIMP017Telco_RxKEY.RmrLabel = String.Empty;
            SetDefaultValues();
        }
        /// <summary>
        /// Runs this() first, so every field is at its default before the source values are copied
        /// in. A null source makes SetValues throw a NullReferenceException.
        /// </summary>
        public CTIMP017Telco_RxKEY(CTIMP017Telco_RxKEY timp017telco_rxkey) : this()
        {
            // copy constructor, uses member setters
            SetValues(timp017telco_rxkey);
        }
        ~CTIMP017Telco_RxKEY()
        {
        }
        #endregion
        #region Properties
        /// <summary>
        /// The validator accepts only String.Empty. For example, assigning "5" is refused, so the
        /// field keeps its old value and no event fires. Assigning null is refused in the same way.
        /// </summary>
        public String TIMP017Telco_RxKEY_KEY_KEY_CALL
        {
            get { return _TIMP017Telco_RxKEY.TIMP017Telco_RxKEY_KEY_KEY_CALL; }
            set
            { 
                String temp = value;

                if (IsValidTIMP017Telco_RxKEY_KEY_KEY_CALL(temp))
                {
                    _TIMP017Telco_RxKEY.TIMP017Telco_RxKEY_KEY_KEY_CALL = temp;
                    OnPropertyChanged("TIMP017Telco_RxKEY_KEY_KEY_CALL"); 
                }
            }
        }
        /// <summary>
        /// Uses the same rule as the other string fields: only String.Empty is stored.
        /// </summary>
        public String TIMP017Telco_RxKEY_KEY_KEY_HOOK_FLASH
        {
            get { return _TIMP017Telco_RxKEY.TIMP017Telco_RxKEY_KEY_KEY_HOOK_FLASH; }
            set
            { 
                String temp = value;

                if (IsValidTIMP017Telco_RxKEY_KEY_KEY_HOOK_FLASH(temp))
                {
                    _TIMP017Telco_RxKEY.TIMP017Telco_RxKEY_KEY_KEY_HOOK_FLASH = temp;
                    OnPropertyChanged("TIMP017Telco_RxKEY_KEY_KEY_HOOK_FLASH"); 
                }
            }
        }
        public String TIMP017Telco_RxKEY_KEY_KEY_SPEED_DIAL
        {
            get { return _TIMP017Telco_RxKEY.TIMP017Telco_RxKEY_KEY_KEY_SPEED_DIAL; }
            set
            { 
                String temp = value;

                if (IsValidTIMP017Telco_RxKEY_KEY_KEY_SPEED_DIAL(temp))
                {
                    _TIMP017Telco_RxKEY.TIMP017Telco_RxKEY_KEY_KEY_SPEED_DIAL = temp;
                    OnPropertyChanged("TIMP017Telco_RxKEY_KEY_KEY_SPEED_DIAL"); 
                }
            }
        }
        public String TIMP017Telco_RxKEY_KEY_KEY_REDIAL
        {
            get { return _TIMP017Telco_RxKEY.TIMP017Telco_RxKEY_KEY_KEY_REDIAL; }
            set
            { 
                String temp = value;

                if (IsValidTIMP017Telco_RxKEY_KEY_KEY_REDIAL(temp))
                {
                    _TIMP017Telco_RxKEY.TIMP017Telco_RxKEY_KEY_KEY_REDIAL = temp;
                    OnPropertyChanged("TIMP017Telco_RxKEY_KEY_KEY_REDIAL"); 
                }
            }
        }
        /// <summary>
        /// The value is clamped before validation. For example, assigning 5 stores 1 and raises the
        /// event, while assigning 0 or 1 stores that value. The event fires even when the new value
        /// equals the old one.
        /// </summary>
        public Byte TIMP017Telco_RxKEY_KEY_KEY_HOOK
        {
            get { return _TIMP017Telco_RxKEY.TIMP017Telco_RxKEY_KEY_KEY_HOOK; }
            set
            { 
                Byte temp = value;
                // A Byte is never negative, so this clamp is the only one that can change the
                // value.
                if (temp > 1)
                    temp = 1;

                if (temp < 0)
                    temp = 0;

                if (IsValidTIMP017Telco_RxKEY_KEY_KEY_HOOK(temp))
                {
                    _TIMP017Telco_RxKEY.TIMP017Telco_RxKEY_KEY_KEY_HOOK = temp;
                    OnPropertyChanged("TIMP017Telco_RxKEY_KEY_KEY_HOOK"); 
                }
            }
        }
        public String TIMP017Telco_RxKEY_KEY_KEY_DIGIT_PRESSED
        {
            get { return _TIMP017Telco_RxKEY.TIMP017Telco_RxKEY_KEY_KEY_DIGIT_PRESSED; }
            set
            { 
                String temp = value;

                if (IsValidTIMP017Telco_RxKEY_KEY_KEY_DIGIT_PRESSED(temp))
                {
                    _TIMP017Telco_RxKEY.TIMP017Telco_RxKEY_KEY_KEY_DIGIT_PRESSED = temp;
                    OnPropertyChanged("TIMP017Telco_RxKEY_KEY_KEY_DIGIT_PRESSED"); 
                }
            }
        }
        public String TIMP017Telco_RxKEY_KEY_KEY_DIGIT_RELEASED
        {
            get { return _TIMP017Telco_RxKEY.TIMP017Telco_RxKEY_KEY_KEY_DIGIT_RELEASED; }
            set
            { 
                String temp = value;

                if (IsValidTIMP017Telco_RxKEY_KEY_KEY_DIGIT_RELEASED(temp))
                {
                    _TIMP017Telco_RxKEY.TIMP017Telco_RxKEY_KEY_KEY_DIGIT_RELEASED = temp;
                    OnPropertyChanged("TIMP017Telco_RxKEY_KEY_KEY_DIGIT_RELEASED"); 
                }
            }
        }
        /// <summary>
        /// The value is clamped to 4294967040 (the existing comment gives this as 255&lt;&lt;24).
        /// For example, assigning UInt32.MaxValue (4294967295) stores 4294967040, and any value up
        /// to that limit is stored unchanged.
        /// </summary>
        public UInt32 ID
        {
            get { return _TIMP017Telco_RxKEY.ID; }
            set
            { 
                UInt32 temp = value;
                if (temp > 4294967040)
                    temp = 4294967040;//4294967040 = 255<<24

                if (temp < 0)
                    temp = 0;

                if (IsValidID(temp))
                {
                    _TIMP017Telco_RxKEY.ID = temp;
                    OnPropertyChanged("ID"); 
                }
            }
        }
        /// <summary>
        /// Accepts any non-null string of 0 to 255 characters. A longer string, for example one of
        /// 256 characters, is refused and the old label stays.
        /// </summary>
        public String RmrLabel
        {
            get { return _TIMP017Telco_RxKEY.RmrLabel; }
            set
            { 
                String temp = value;

                if (IsValidRmrLabel(temp))
                {
                    _TIMP017Telco_RxKEY.RmrLabel = temp;
                    OnPropertyChanged("RmrLabel"); 
                }
            }
        }

        /// <summary>
        /// Parameter numbers 1 to 7 match the literal numbers used in GetEPAConfigString and
        /// GetEPAMacroString. If one is changed, those literals must be changed with it.
        /// </summary>
        public static UInt32 TIMP017Telco_RxKEY_KEY_KEY_CALL_ParameterNumber
        {
            get { return 1; }
        }
        public static UInt32 TIMP017Telco_RxKEY_KEY_KEY_CALL_MaxParameterSize
        {
            // Every MaxParameterSize in this class is 0, so GetEPAPayloadLength always reports
            // "0".
            get { return 0; }
        }
        public static UInt32 TIMP017Telco_RxKEY_KEY_KEY_CALL_PropertyID
        {
            get { return 266; }
        }
        public static UInt32 TIMP017Telco_RxKEY_KEY_KEY_HOOK_FLASH_ParameterNumber
        {
            get { return 2; }
        }
        public static UInt32 TIMP017Telco_RxKEY_KEY_KEY_HOOK_FLASH_MaxParameterSize
        {
            get { return 0; }
        }
        public static UInt32 TIMP017Telco_RxKEY_KEY_KEY_HOOK_FLASH_PropertyID
        {
            get { return 267; }
        }
        public static UInt32 TIMP017Telco_RxKEY_KEY_KEY_SPEED_DIAL_ParameterNumber
        {
            get { return 3; }
        }
        public static UInt32 TIMP017Telco_RxKEY_KEY_KEY_SPEED_DIAL_MaxParameterSize
        {
            get { return 0; }
        }
        public static UInt32 TIMP017Telco_RxKEY_KEY_KEY_SPEED_DIAL_PropertyID
        {
            get { return 268; }
        }
        public static UInt32 TIMP017Telco_RxKEY_KEY_KEY_REDIAL_ParameterNumber
        {
            get { return 4; }
        }
        public static UInt32 TIMP017Telco_RxKEY_KEY_KEY_REDIAL_MaxParameterSize
        {
            get { return 0; }
        }
        public static UInt32 TIMP017Telco_RxKEY_KEY_KEY_REDIAL_PropertyID
        {
            get { return 269; }
        }
        public static UInt32 TIMP017Telco_RxKEY_KEY_KEY_HOOK_ParameterNumber
        {
            get { return 5; }
        }
        public static UInt32 TIMP017Telco_RxKEY_KEY_KEY_HOOK_MaxParameterSize
        {
            get { return 0; }
        }
        public static UInt32 TIMP017Telco_RxKEY_KEY_KEY_HOOK_PropertyID
        {
            get { return 270; }
        }
        public static UInt32 TIMP017Telco_RxKEY_KEY_KEY_DIGIT_PRESSED_ParameterNumber
        {
            get { return 6; }
        }
        public static UInt32 TIMP017Telco_RxKEY_KEY_KEY_DIGIT_PRESSED_MaxParameterSize
        {
            get { return 0; }
        }
        public static UInt32 TIMP017Telco_RxKEY_KEY_KEY_DIGIT_PRESSED_PropertyID
        {
            get { return 271; }
        }
        public static UInt32 TIMP017Telco_RxKEY_KEY_KEY_DIGIT_RELEASED_ParameterNumber
        {
            get { return 7; }
        }
        public static UInt32 TIMP017Telco_RxKEY_KEY_KEY_DIGIT_RELEASED_MaxParameterSize
        {
            get { return 0; }
        }
        public static UInt32 TIMP017Telco_RxKEY_KEY_KEY_DIGIT_RELEASED_PropertyID
        {
            get { return 272; }
        }
        /// <summary>
        /// ID and RmrLabel have parameter number 0. Neither one has a line in GetEPAConfigString or
        /// a case in GetEPAMacroString; ID appears only in the line prefix.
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
            get { return 3413; }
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
        #region Functions
        /// <summary>
        /// Assigns through the setters, so each default is checked by its validator and raises
        /// PropertyChanged if listeners are attached. Empty strings, 0 and 0 all pass, so every
        /// field is actually reset.
        /// </summary>
        public virtual void SetDefaultValues()
        {
            TIMP017Telco_RxKEY_KEY_KEY_CALL = String.Empty;
            TIMP017Telco_RxKEY_KEY_KEY_HOOK_FLASH = String.Empty;
            TIMP017Telco_RxKEY_KEY_KEY_SPEED_DIAL = String.Empty;
            TIMP017Telco_RxKEY_KEY_KEY_REDIAL = String.Empty;
            TIMP017Telco_RxKEY_KEY_KEY_HOOK = 0;
            TIMP017Telco_RxKEY_KEY_KEY_DIGIT_PRESSED = String.Empty;
            TIMP017Telco_RxKEY_KEY_KEY_DIGIT_RELEASED = String.Empty;
            ID = 0;
            RmrLabel = String.Empty;
        }
        /// <summary>
        /// Copies through the setters rather than the struct, so the source's values are re-clamped
        /// and re-validated. Since the source holds values that already passed the same checks,
        /// each one is stored.
        /// </summary>
        public void SetValues(CTIMP017Telco_RxKEY timp017telco_rxkey)
        {
            TIMP017Telco_RxKEY_KEY_KEY_CALL = timp017telco_rxkey.TIMP017Telco_RxKEY_KEY_KEY_CALL;
            TIMP017Telco_RxKEY_KEY_KEY_HOOK_FLASH = timp017telco_rxkey.TIMP017Telco_RxKEY_KEY_KEY_HOOK_FLASH;
            TIMP017Telco_RxKEY_KEY_KEY_SPEED_DIAL = timp017telco_rxkey.TIMP017Telco_RxKEY_KEY_KEY_SPEED_DIAL;
            TIMP017Telco_RxKEY_KEY_KEY_REDIAL = timp017telco_rxkey.TIMP017Telco_RxKEY_KEY_KEY_REDIAL;
            TIMP017Telco_RxKEY_KEY_KEY_HOOK = timp017telco_rxkey.TIMP017Telco_RxKEY_KEY_KEY_HOOK;
            TIMP017Telco_RxKEY_KEY_KEY_DIGIT_PRESSED = timp017telco_rxkey.TIMP017Telco_RxKEY_KEY_KEY_DIGIT_PRESSED;
            TIMP017Telco_RxKEY_KEY_KEY_DIGIT_RELEASED = timp017telco_rxkey.TIMP017Telco_RxKEY_KEY_KEY_DIGIT_RELEASED;
            ID = timp017telco_rxkey.ID;
            RmrLabel = timp017telco_rxkey.RmrLabel;
        }
        /// <summary>
        /// Reads the other instance's private struct directly, so the getters are bypassed. String
        /// == compares contents ordinally. A null argument, or any object that is not this class or
        /// a subclass, returns false.
        /// </summary>
        public override bool Equals(object other)
        {
            if (!(other is CTIMP017Telco_RxKEY))
                return false;
            return (
                   (_TIMP017Telco_RxKEY.TIMP017Telco_RxKEY_KEY_KEY_CALL == ((CTIMP017Telco_RxKEY)other)._TIMP017Telco_RxKEY.TIMP017Telco_RxKEY_KEY_KEY_CALL)
                && (_TIMP017Telco_RxKEY.TIMP017Telco_RxKEY_KEY_KEY_HOOK_FLASH == ((CTIMP017Telco_RxKEY)other)._TIMP017Telco_RxKEY.TIMP017Telco_RxKEY_KEY_KEY_HOOK_FLASH)
                && (_TIMP017Telco_RxKEY.TIMP017Telco_RxKEY_KEY_KEY_SPEED_DIAL == ((CTIMP017Telco_RxKEY)other)._TIMP017Telco_RxKEY.TIMP017Telco_RxKEY_KEY_KEY_SPEED_DIAL)
                && (_TIMP017Telco_RxKEY.TIMP017Telco_RxKEY_KEY_KEY_REDIAL == ((CTIMP017Telco_RxKEY)other)._TIMP017Telco_RxKEY.TIMP017Telco_RxKEY_KEY_KEY_REDIAL)
                && (_TIMP017Telco_RxKEY.TIMP017Telco_RxKEY_KEY_KEY_HOOK == ((CTIMP017Telco_RxKEY)other)._TIMP017Telco_RxKEY.TIMP017Telco_RxKEY_KEY_KEY_HOOK)
                && (_TIMP017Telco_RxKEY.TIMP017Telco_RxKEY_KEY_KEY_DIGIT_PRESSED == ((CTIMP017Telco_RxKEY)other)._TIMP017Telco_RxKEY.TIMP017Telco_RxKEY_KEY_KEY_DIGIT_PRESSED)
                && (_TIMP017Telco_RxKEY.TIMP017Telco_RxKEY_KEY_KEY_DIGIT_RELEASED == ((CTIMP017Telco_RxKEY)other)._TIMP017Telco_RxKEY.TIMP017Telco_RxKEY_KEY_KEY_DIGIT_RELEASED)
                && (_TIMP017Telco_RxKEY.ID == ((CTIMP017Telco_RxKEY)other)._TIMP017Telco_RxKEY.ID)
                && (_TIMP017Telco_RxKEY.RmrLabel == ((CTIMP017Telco_RxKEY)other)._TIMP017Telco_RxKEY.RmrLabel)
            );
        }
        public override int GetHashCode()
        {
            // Consistent with Equals, because equal objects always have equal IDs. Records that
            // differ only in their key fields or label share a hash bucket.
            return ID.GetHashCode();
        }
        /// <summary>
        /// Re-runs each validator on the stored fields and stops at the first failure. Writes made
        /// through the setters always pass, so false can only come from changes made directly to
        /// the struct.
        /// </summary>
        public virtual Boolean IsValid()
        {
            return
                IsValidTIMP017Telco_RxKEY_KEY_KEY_CALL(_TIMP017Telco_RxKEY.TIMP017Telco_RxKEY_KEY_KEY_CALL)
                && IsValidTIMP017Telco_RxKEY_KEY_KEY_HOOK_FLASH(_TIMP017Telco_RxKEY.TIMP017Telco_RxKEY_KEY_KEY_HOOK_FLASH)
                && IsValidTIMP017Telco_RxKEY_KEY_KEY_SPEED_DIAL(_TIMP017Telco_RxKEY.TIMP017Telco_RxKEY_KEY_KEY_SPEED_DIAL)
                && IsValidTIMP017Telco_RxKEY_KEY_KEY_REDIAL(_TIMP017Telco_RxKEY.TIMP017Telco_RxKEY_KEY_KEY_REDIAL)
                && IsValidTIMP017Telco_RxKEY_KEY_KEY_HOOK(_TIMP017Telco_RxKEY.TIMP017Telco_RxKEY_KEY_KEY_HOOK)
                && IsValidTIMP017Telco_RxKEY_KEY_KEY_DIGIT_PRESSED(_TIMP017Telco_RxKEY.TIMP017Telco_RxKEY_KEY_KEY_DIGIT_PRESSED)
                && IsValidTIMP017Telco_RxKEY_KEY_KEY_DIGIT_RELEASED(_TIMP017Telco_RxKEY.TIMP017Telco_RxKEY_KEY_KEY_DIGIT_RELEASED)
                && IsValidID(_TIMP017Telco_RxKEY.ID)
                && IsValidRmrLabel(_TIMP017Telco_RxKEY.RmrLabel)
                ;
        }
        /// <summary>
        /// Builds the prefix "3,&lt;ID&gt;," and delegates to the overload. For example, ID 7 gives
        /// the prefix "3,7,".
        /// </summary>
        public virtual void GetEPAConfigString(ref String configString)
        {
            String configBeginning = String.Format("{0},{1},", (UInt16)3, ID);
            GetEPAConfigString(configBeginning, ref configString);
        }
        /// <summary>
        /// Appends to configString rather than replacing it, so one buffer can collect several
        /// records. A null buffer works because string concatenation treats null as empty.
        /// </summary>
        public virtual void GetEPAConfigString(String configBeginning, ref String configString)
        {
            // Each line is prefix, sub-block 3, parameter number and value, followed by CRLF. For
            // example, with prefix "3,7," and an empty key call, the line is "3,7,3,1,\r\n".
            configString += String.Format("{0}{1},{2},{3}\r\n", configBeginning, (UInt16)3, (UInt16)1, TIMP017Telco_RxKEY_KEY_KEY_CALL);
            configString += String.Format("{0}{1},{2},{3}\r\n", configBeginning, (UInt16)3, (UInt16)2, TIMP017Telco_RxKEY_KEY_KEY_HOOK_FLASH);
            configString += String.Format("{0}{1},{2},{3}\r\n", configBeginning, (UInt16)3, (UInt16)3, TIMP017Telco_RxKEY_KEY_KEY_SPEED_DIAL);
            configString += String.Format("{0}{1},{2},{3}\r\n", configBeginning, (UInt16)3, (UInt16)4, TIMP017Telco_RxKEY_KEY_KEY_REDIAL);
            // The hook line holds the byte's decimal text. For example, with hook 1 and prefix
            // "3,7," it reads "3,7,3,5,1\r\n".
            configString += String.Format("{0}{1},{2},{3}\r\n", configBeginning, (UInt16)3, (UInt16)5, TIMP017Telco_RxKEY_KEY_KEY_HOOK);
            configString += String.Format("{0}{1},{2},{3}\r\n", configBeginning, (UInt16)3, (UInt16)6, TIMP017Telco_RxKEY_KEY_KEY_DIGIT_PRESSED);
            configString += String.Format("{0}{1},{2},{3}\r\n", configBeginning, (UInt16)3, (UInt16)7, TIMP017Telco_RxKEY_KEY_KEY_DIGIT_RELEASED);

        }
        /// <summary>
        /// Overwrites the caller's string rather than appending, and the result has no trailing
        /// comma. For example, ID 7 gives "3,7".
        /// </summary>
        public virtual void GetEPAGroupConfigString(ref String configString)
        {
            configString = String.Format("{0},{1}", (UInt16)3, ID);
        }
        /// <summary>
        /// The output is cleared first, so any subBlockNumber other than 3, or any parameterNumber
        /// outside 1 to 7, returns an empty string.
        /// </summary>
        public virtual void GetEPAMacroString(String prefix, UInt32 subBlockNumber, UInt32 parameterNumber, ref String macrostring)
        {
            macrostring = String.Empty;

            String declaration = String.Format("{0},{1},{2},", prefix, subBlockNumber, parameterNumber);

            switch (subBlockNumber)
            {
                case 3:
                {
                                                      switch (parameterNumber)
                        {
                            case 1:
                                // The result is the prefix and the value, without the sub-block or
                                // parameter number. For example, prefix "M" and parameter 1 with
                                // an empty key call give "M,".
                                macrostring = String.Format("{0},{1}", prefix, TIMP017Telco_RxKEY_KEY_KEY_CALL);
                                break;
                            case 2:
                                macrostring = String.Format("{0},{1}", prefix, TIMP017Telco_RxKEY_KEY_KEY_HOOK_FLASH);
                                break;
                            case 3:
                                macrostring = String.Format("{0},{1}", prefix, TIMP017Telco_RxKEY_KEY_KEY_SPEED_DIAL);
                                break;
                            case 4:
                                macrostring = String.Format("{0},{1}", prefix, TIMP017Telco_RxKEY_KEY_KEY_REDIAL);
                                break;
                            case 5:
                                // The hook byte is written as decimal text. For example, prefix
                                // "M" with hook 1 gives "M,1".
                                macrostring = String.Format("{0},{1}", prefix, TIMP017Telco_RxKEY_KEY_KEY_HOOK);
                                break;
                            case 6:
                                macrostring = String.Format("{0},{1}", prefix, TIMP017Telco_RxKEY_KEY_KEY_DIGIT_PRESSED);
                                break;
                            case 7:
                                macrostring = String.Format("{0},{1}", prefix, TIMP017Telco_RxKEY_KEY_KEY_DIGIT_RELEASED);
                                break;
                            default:
                                break;
                        }
                        break;
                }
                default:
                    break;
            }
        }
        /// <summary>
        /// The sum covers the seven key fields and ID but not RmrLabel. Every term is currently 0.
        /// </summary>
        public virtual void GetEPAPayloadLength(ref String payloadLength)
        {
            UInt32 length = TIMP017Telco_RxKEY_KEY_KEY_CALL_MaxParameterSize + TIMP017Telco_RxKEY_KEY_KEY_HOOK_FLASH_MaxParameterSize + TIMP017Telco_RxKEY_KEY_KEY_SPEED_DIAL_MaxParameterSize + TIMP017Telco_RxKEY_KEY_KEY_REDIAL_MaxParameterSize + TIMP017Telco_RxKEY_KEY_KEY_HOOK_MaxParameterSize + TIMP017Telco_RxKEY_KEY_KEY_DIGIT_PRESSED_MaxParameterSize + TIMP017Telco_RxKEY_KEY_KEY_DIGIT_RELEASED_MaxParameterSize + ID_MaxParameterSize;
            payloadLength = String.Format("{0}", length);
        }
        /// <summary>
        /// Appends the four string fields, then the hook, then the two digit fields, in that order
        /// and with no separators. Because each string field can only hold String.Empty, the hook
        /// text is in practice the whole addition.
        /// </summary>
        public virtual void GetEPACommandPayload(ref String payload)
        {
            payload += TIMP017Telco_RxKEY_KEY_KEY_CALL;
            payload += TIMP017Telco_RxKEY_KEY_KEY_HOOK_FLASH;
            payload += TIMP017Telco_RxKEY_KEY_KEY_SPEED_DIAL;
            payload += TIMP017Telco_RxKEY_KEY_KEY_REDIAL;
            // Passes the hook value, its maximum size (0) and the length of its decimal text to
            // C1Packet.ConvertNumberToString. Since the hook is 0 or 1, that length is always 1.
            payload += C1Packet.ConvertNumberToString(TIMP017Telco_RxKEY_KEY_KEY_HOOK, TIMP017Telco_RxKEY_KEY_KEY_HOOK_MaxParameterSize, TIMP017Telco_RxKEY_KEY_KEY_HOOK.ToString().Length);
            payload += TIMP017Telco_RxKEY_KEY_KEY_DIGIT_PRESSED;
            payload += TIMP017Telco_RxKEY_KEY_KEY_DIGIT_RELEASED;
        }
        /// <summary>
        /// Reads only the hook, starting at index 0 of payload; the string fields have no decoding
        /// step here, so they keep their current values.
        /// </summary>
        public virtual void SetEPACommandPayload(String payload)
        {
            Int32 payloadParserCurrentIndex = 0;
            // Convert.ToByte throws if the parsed number does not fit in a byte. A number that
            // does fit is then clamped by the setter, so 7 is stored as 1.
            TIMP017Telco_RxKEY_KEY_KEY_HOOK = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref payloadParserCurrentIndex, TIMP017Telco_RxKEY_KEY_KEY_HOOK_MaxParameterSize));
        }
        #endregion
        #region Validation Functions
        /// <summary>
        /// Returns true only for String.Empty. Null and every non-empty string give false.
        /// </summary>
        protected Boolean IsValidTIMP017Telco_RxKEY_KEY_KEY_CALL(String timp017telco_rxkey_key_key_call)
        {
            Boolean valid = true;
            // existing range
            if ((timp017telco_rxkey_key_key_call == null) || (timp017telco_rxkey_key_key_call.Length < 0) || (timp017telco_rxkey_key_key_call.Length > 0))
                valid = false;

            return (valid);
        }
        protected Boolean IsValidTIMP017Telco_RxKEY_KEY_KEY_HOOK_FLASH(String timp017telco_rxkey_key_key_hook_flash)
        {
            Boolean valid = true;
            // existing range
            if ((timp017telco_rxkey_key_key_hook_flash == null) || (timp017telco_rxkey_key_key_hook_flash.Length < 0) || (timp017telco_rxkey_key_key_hook_flash.Length > 0))
                valid = false;

            return (valid);
        }
        protected Boolean IsValidTIMP017Telco_RxKEY_KEY_KEY_SPEED_DIAL(String timp017telco_rxkey_key_key_speed_dial)
        {
            Boolean valid = true;
            // existing range
            if ((timp017telco_rxkey_key_key_speed_dial == null) || (timp017telco_rxkey_key_key_speed_dial.Length < 0) || (timp017telco_rxkey_key_key_speed_dial.Length > 0))
                valid = false;

            return (valid);
        }
        protected Boolean IsValidTIMP017Telco_RxKEY_KEY_KEY_REDIAL(String timp017telco_rxkey_key_key_redial)
        {
            Boolean valid = true;
            // existing range
            if ((timp017telco_rxkey_key_key_redial == null) || (timp017telco_rxkey_key_key_redial.Length < 0) || (timp017telco_rxkey_key_key_redial.Length > 0))
                valid = false;

            return (valid);
        }
        /// <summary>
        /// Accepts exactly 0 and 1, which are the only values the hook setter can produce after
        /// clamping.
        /// </summary>
        protected Boolean IsValidTIMP017Telco_RxKEY_KEY_KEY_HOOK(Byte timp017telco_rxkey_key_key_hook)
        {
            Boolean valid = true;
            // range check based on enumeration
            if ((timp017telco_rxkey_key_key_hook < 0) || (timp017telco_rxkey_key_key_hook > 1))
                valid = false;
            else
            {
                if (timp017telco_rxkey_key_key_hook % 1 != 0 && timp017telco_rxkey_key_key_hook != 1)
                    valid = false;
            }
            return (valid);
        }
        protected Boolean IsValidTIMP017Telco_RxKEY_KEY_KEY_DIGIT_PRESSED(String timp017telco_rxkey_key_key_digit_pressed)
        {
            Boolean valid = true;
            // existing range
            if ((timp017telco_rxkey_key_key_digit_pressed == null) || (timp017telco_rxkey_key_key_digit_pressed.Length < 0) || (timp017telco_rxkey_key_key_digit_pressed.Length > 0))
                valid = false;

            return (valid);
        }
        protected Boolean IsValidTIMP017Telco_RxKEY_KEY_KEY_DIGIT_RELEASED(String timp017telco_rxkey_key_key_digit_released)
        {
            Boolean valid = true;
            // existing range
            if ((timp017telco_rxkey_key_key_digit_released == null) || (timp017telco_rxkey_key_key_digit_released.Length < 0) || (timp017telco_rxkey_key_key_digit_released.Length > 0))
                valid = false;

            return (valid);
        }
        /// <summary>
        /// Accepts 0 through 4294967040, the same limit the ID setter clamps to, so a clamped value
        /// always passes.
        /// </summary>
        protected Boolean IsValidID(UInt32 id)
        {
            Boolean valid = true;
            // range check based on absolute numerical limits
            if ((id < 0) || (id > 4294967040))
                valid = false;
            else
            {
                if (id % 1 != 0 && id != 4294967040)
                    valid = false;
            }
            return (valid);
        }
        /// <summary>
        /// A null label, or one longer than 255 characters, is refused. The empty string is
        /// accepted.
        /// </summary>
        protected Boolean IsValidRmrLabel(String rmrlabel)
        {
            Boolean valid = true;
            // existing range
            if ((rmrlabel == null) || (rmrlabel.Length < 0) || (rmrlabel.Length > 255))
                valid = false;

            return (valid);
        }
        #endregion
        #region Notification Event
        /// <summary>
        /// Being virtual, a derived class can override the event's add and remove handlers.
        /// OnPropertyChanged invokes the backing delegate of this declaration directly.
        /// </summary>
        public virtual event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(String name)
        {
            // Reads PropertyChanged once for the null test and again to invoke it. The event is
            // raised on the thread that performed the write.
            if (PropertyChanged != null && _SendNotification)
                PropertyChanged(this, new PropertyChangedEventArgs(name));
        }
        #endregion
    }
}
