/*
 * Holds the settings of one line-level output, namely gain, mute, polarity, mic/line, the gain
 * limits, a digital-copy string, an ID and a label, and converts them to and from several text
 * forms. Each public property clamps its input, checks it with the matching IsValid method, and
 * only then stores it in a private struct and raises PropertyChanged, so a rejected value silently
 * leaves the old one in place. The constructors, SetDefaultValues, SetValues and
 * SetEPACommandPayload all write through these same setters, so every path gets the same clamping
 * and validation. The EPA methods read the stored values back out as config lines, a single macro
 * value, a payload length and a fixed-width command payload, all driven by the static parameter
 * numbers and sizes. GetEPACommandPayload and SetEPACommandPayload must walk the fields in the
 * same order and widths for a round trip to work.
 */
using System;
using System.Globalization;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Xml.Linq;
using System.Xml.XPath;
using System.ComponentModel;

namespace ZenteZo
{
    /// <summary>
    /// A mutable settings object for UI binding through INotifyPropertyChanged; equality covers all
    /// nine stored values while the hash code uses only ID, so two equal objects always hash alike.
    /// </summary>
    public class CTIMP014Output_LineLEVEL : INotifyPropertyChanged
    {
        /// <summary>
        /// These layout attributes affect only interop marshalling; here the struct is just the
        /// backing store that the properties read and write and that Equals compares field by
        /// field.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto, Pack = 1)]
        struct STIMP014Output_LineLEVEL
        {
            /// <summary>
            /// A decimal keeps the scale it was given, so 20.0 and 20.000 compare equal here but
            /// print differently in the config and macro strings.
            /// </summary>
            public decimal TIMP014Output_LineLEVEL_LEVEL_GAIN;
            public byte TIMP014Output_LineLEVEL_LEVEL_MUTE;
            public byte TIMP014Output_LineLEVEL_LEVEL_POLARITY;
            public byte TIMP014Output_LineLEVEL_LEVEL_MICLINE;
            public decimal TIMP014Output_LineLEVEL_LEVEL_MAX_GAIN;
            public decimal TIMP014Output_LineLEVEL_LEVEL_MIN_GAIN;
            public string TIMP014Output_LineLEVEL_LEVEL_DIG_CPY;
            public uint ID;
            public string RmrLabel;

        };

        /// <summary>
        /// The struct is a value type, so this field holds the data itself, and code outside this
        /// class reaches it only through the properties.
        /// </summary>
        private STIMP014Output_LineLEVEL _TIMP014Output_LineLEVEL;
        protected List<System.Xml.Linq.XElement> _UnknownNodes = new List<System.Xml.Linq.XElement>();
        protected List<System.Xml.Linq.XAttribute> _UnknownAttributes = new List<System.Xml.Linq.XAttribute>();
        /// <summary>
        /// Gates OnPropertyChanged together with the presence of subscribers; nothing in this class
        /// assigns it after this initializer, so it stays true.
        /// </summary>
        private bool _SendNotification = true;


        /// <summary>
        /// The strings are set to empty before SetDefaultValues runs, so they are never null even
        /// if a derived override skips them; SetDefaultValues is virtual, so such an override runs
        /// here, before the derived constructor body.
        /// </summary>
        public CTIMP014Output_LineLEVEL()
        {
            _TIMP014Output_LineLEVEL.TIMP014Output_LineLEVEL_LEVEL_DIG_CPY = string.Empty;
            _TIMP014Output_LineLEVEL.RmrLabel = string.Empty;
            SetDefaultValues();
        }
        /// <summary>
        /// Runs the default constructor first, so the copy starts from defaults and SetValues then
        /// overwrites each value through the setters; a null argument throws NullReferenceException
        /// inside SetValues.
        /// </summary>
        public CTIMP014Output_LineLEVEL(CTIMP014Output_LineLEVEL timp014output_linelevel)
            : this()
        {
            SetValues(timp014output_linelevel);
        }
        ~CTIMP014Output_LineLEVEL() { }

        #region Properties
        public decimal TIMP014Output_LineLEVEL_LEVEL_GAIN
        {
            get { return _TIMP014Output_LineLEVEL.TIMP014Output_LineLEVEL_LEVEL_GAIN; }
            // Clamps to the range -65 to 20 and then requires a multiple of 0.5. So 25 is stored
            // as 20.000 and -80 as -65.000, while 1.3 is rejected (1300 % 500 = 300), keeping the
            // old value and raising no notification.
            set
            {
                decimal newvalue = value;

                if (newvalue > 20.000M)  //Enforce max limit
                {
                    newvalue = 20.000M;

                }
                if (newvalue < -65.000M)  //Enforce min limit
                {
                    newvalue = -65.000M;

                }
                // The validator rounds to whole thousandths through Convert.ToInt64, so 2.5004
                // becomes 2500, passes the step test and is stored unrounded as 2.5004.
                if (IsValidTIMP014Output_LineLEVEL_LEVEL_GAIN(newvalue))
                {
                    _TIMP014Output_LineLEVEL.TIMP014Output_LineLEVEL_LEVEL_GAIN = newvalue;

                    OnPropertyChanged("TIMP014Output_LineLEVEL_LEVEL_GAIN");
                }
            }
        }

        public byte TIMP014Output_LineLEVEL_LEVEL_MUTE
        {
            get { return _TIMP014Output_LineLEVEL.TIMP014Output_LineLEVEL_LEVEL_MUTE; }
            // A byte cannot be negative, so only the upper clamp acts: 5 is stored as 2, and every
            // value from 0 to 2 passes the validator unchanged.
            set
            {
                byte newvalue = value;

                if (newvalue > 2)  //Enforce max limit
                {
                    newvalue = 2;

                }
                if (newvalue < 0)  //Enforce min limit
                {
                    newvalue = 0;

                }
                if (IsValidTIMP014Output_LineLEVEL_LEVEL_MUTE(newvalue))
                {
                    _TIMP014Output_LineLEVEL.TIMP014Output_LineLEVEL_LEVEL_MUTE = newvalue;

                    OnPropertyChanged("TIMP014Output_LineLEVEL_LEVEL_MUTE");
                }
            }
        }

        public byte TIMP014Output_LineLEVEL_LEVEL_POLARITY
        {
            get { return _TIMP014Output_LineLEVEL.TIMP014Output_LineLEVEL_LEVEL_POLARITY; }
            // Same rule as MUTE: inputs above 2 become 2, and 0, 1 and 2 are stored as given.
            set
            {
                byte newvalue = value;

                if (newvalue > 2)  //Enforce max limit
                {
                    newvalue = 2;

                }
                if (newvalue < 0)  //Enforce min limit
                {
                    newvalue = 0;

                }
                if (IsValidTIMP014Output_LineLEVEL_LEVEL_POLARITY(newvalue))
                {
                    _TIMP014Output_LineLEVEL.TIMP014Output_LineLEVEL_LEVEL_POLARITY = newvalue;

                    OnPropertyChanged("TIMP014Output_LineLEVEL_LEVEL_POLARITY");
                }
            }
        }

        public byte TIMP014Output_LineLEVEL_LEVEL_MICLINE
        {
            get { return _TIMP014Output_LineLEVEL.TIMP014Output_LineLEVEL_LEVEL_MICLINE; }
            // Same rule as MUTE and POLARITY: anything above 2 is lowered to 2 before validation,
            // so no byte input is ever rejected here.
            set
            {
                byte newvalue = value;

                if (newvalue > 2)  //Enforce max limit
                {
                    newvalue = 2;

                }
                if (newvalue < 0)  //Enforce min limit
                {
                    newvalue = 0;

                }
                if (IsValidTIMP014Output_LineLEVEL_LEVEL_MICLINE(newvalue))
                {
                    _TIMP014Output_LineLEVEL.TIMP014Output_LineLEVEL_LEVEL_MICLINE = newvalue;

                    OnPropertyChanged("TIMP014Output_LineLEVEL_LEVEL_MICLINE");
                }
            }
        }

        public decimal TIMP014Output_LineLEVEL_LEVEL_MAX_GAIN
        {
            get { return _TIMP014Output_LineLEVEL.TIMP014Output_LineLEVEL_LEVEL_MAX_GAIN; }
            // Same range and 0.5 step as the gain. The three gain values are checked
            // independently, and no setter compares MAX_GAIN with MIN_GAIN or GAIN.
            set
            {
                decimal newvalue = value;

                if (newvalue > 20.000M)  //Enforce max limit
                {
                    newvalue = 20.000M;

                }
                if (newvalue < -65.000M)  //Enforce min limit
                {
                    newvalue = -65.000M;

                }
                if (IsValidTIMP014Output_LineLEVEL_LEVEL_MAX_GAIN(newvalue))
                {
                    _TIMP014Output_LineLEVEL.TIMP014Output_LineLEVEL_LEVEL_MAX_GAIN = newvalue;

                    OnPropertyChanged("TIMP014Output_LineLEVEL_LEVEL_MAX_GAIN");
                }
            }
        }

        public decimal TIMP014Output_LineLEVEL_LEVEL_MIN_GAIN
        {
            get { return _TIMP014Output_LineLEVEL.TIMP014Output_LineLEVEL_LEVEL_MIN_GAIN; }
            // Same clamp and step as the other gains; its default of -65.0 is the lower bound
            // itself, so the default passes the range test exactly.
            set
            {
                decimal newvalue = value;

                if (newvalue > 20.000M)  //Enforce max limit
                {
                    newvalue = 20.000M;

                }
                if (newvalue < -65.000M)  //Enforce min limit
                {
                    newvalue = -65.000M;

                }
                if (IsValidTIMP014Output_LineLEVEL_LEVEL_MIN_GAIN(newvalue))
                {
                    _TIMP014Output_LineLEVEL.TIMP014Output_LineLEVEL_LEVEL_MIN_GAIN = newvalue;

                    OnPropertyChanged("TIMP014Output_LineLEVEL_LEVEL_MIN_GAIN");
                }
            }
        }

        public string TIMP014Output_LineLEVEL_LEVEL_DIG_CPY
        {
            get { return _TIMP014Output_LineLEVEL.TIMP014Output_LineLEVEL_LEVEL_DIG_CPY; }
            // No clamping or truncation here: null, or a string longer than 129 characters, is
            // rejected and the previous text stays; an empty string is accepted.
            set
            {
                string newvalue = value;

                if (IsValidTIMP014Output_LineLEVEL_LEVEL_DIG_CPY(newvalue))
                {
                    _TIMP014Output_LineLEVEL.TIMP014Output_LineLEVEL_LEVEL_DIG_CPY = newvalue;

                    OnPropertyChanged("TIMP014Output_LineLEVEL_LEVEL_DIG_CPY");
                }
            }
        }

        public uint ID
        {
            get { return _TIMP014Output_LineLEVEL.ID; }
            // Inputs above 4294967040 are lowered to it, and that bound itself is accepted, so the
            // stored ID always lies between 0 and 4294967040.
            set
            {
                uint newvalue = value;

                if (newvalue > 4294967040)  //Enforce max limit
                {
                    newvalue = 4294967040;

                }
                if (newvalue < 0)  //Enforce min limit
                {
                    newvalue = 0;

                }
                if (IsValidID(newvalue))
                {
                    _TIMP014Output_LineLEVEL.ID = newvalue;
                    OnPropertyChanged("ID");
                }
            }
        }


        public string RmrLabel
        {
            get { return _TIMP014Output_LineLEVEL.RmrLabel; }
            // Accepts any non-null string of up to 255 characters; a longer or null value is
            // ignored without notice, leaving the old label and raising no event.
            set
            {
                string newvalue = value;

                if (IsValidRmrLabel(newvalue))
                {
                    _TIMP014Output_LineLEVEL.RmrLabel = newvalue;
                    OnPropertyChanged("RmrLabel");
                }
            }
        }


        #endregion

        #region EPA Interface Protocol Constants

        /// <summary>
        /// Each parameter has three constants: the number written into config lines and matched by
        /// GetEPAMacroString, the field width used by the payload methods, and a property ID.
        /// </summary>
        public static uint TIMP014Output_LineLEVEL_LEVEL_GAIN_ParameterNumber { get { return 1; } }
        public static uint TIMP014Output_LineLEVEL_LEVEL_GAIN_MaxParameterSize { get { return 7; } }
        public static uint TIMP014Output_LineLEVEL_LEVEL_GAIN_PropertyID { get { return 364; } }


        public static uint TIMP014Output_LineLEVEL_LEVEL_MUTE_ParameterNumber { get { return 2; } }
        public static uint TIMP014Output_LineLEVEL_LEVEL_MUTE_MaxParameterSize { get { return 3; } }
        public static uint TIMP014Output_LineLEVEL_LEVEL_MUTE_PropertyID { get { return 365; } }


        public static uint TIMP014Output_LineLEVEL_LEVEL_POLARITY_ParameterNumber { get { return 3; } }
        public static uint TIMP014Output_LineLEVEL_LEVEL_POLARITY_MaxParameterSize { get { return 3; } }
        public static uint TIMP014Output_LineLEVEL_LEVEL_POLARITY_PropertyID { get { return 366; } }


        public static uint TIMP014Output_LineLEVEL_LEVEL_MICLINE_ParameterNumber { get { return 4; } }
        public static uint TIMP014Output_LineLEVEL_LEVEL_MICLINE_MaxParameterSize { get { return 3; } }
        public static uint TIMP014Output_LineLEVEL_LEVEL_MICLINE_PropertyID { get { return 367; } }


        /// <summary>
        /// Parameter numbers jump from 4 to 7 here; the config lines and the macro switch use the
        /// same numbers, so a renumbering must change both.
        /// </summary>
        public static uint TIMP014Output_LineLEVEL_LEVEL_MAX_GAIN_ParameterNumber { get { return 7; } }
        public static uint TIMP014Output_LineLEVEL_LEVEL_MAX_GAIN_MaxParameterSize { get { return 6; } }
        public static uint TIMP014Output_LineLEVEL_LEVEL_MAX_GAIN_PropertyID { get { return 368; } }


        public static uint TIMP014Output_LineLEVEL_LEVEL_MIN_GAIN_ParameterNumber { get { return 8; } }
        public static uint TIMP014Output_LineLEVEL_LEVEL_MIN_GAIN_MaxParameterSize { get { return 6; } }
        public static uint TIMP014Output_LineLEVEL_LEVEL_MIN_GAIN_PropertyID { get { return 369; } }


        public static uint TIMP014Output_LineLEVEL_LEVEL_DIG_CPY_ParameterNumber { get { return 9; } }
        public static uint TIMP014Output_LineLEVEL_LEVEL_DIG_CPY_MaxParameterSize { get { return 129; } }
        public static uint TIMP014Output_LineLEVEL_LEVEL_DIG_CPY_PropertyID { get { return 370; } }



        /// <summary>
        /// ID and RmrLabel have parameter number 0 and size 0: neither gets its own config line or
        /// macro case, and the 0 size adds nothing to GetEPAPayloadLength.
        /// </summary>
        public static uint ID_ParameterNumber { get { return 0; } }
        public static uint ID_MaxParameterSize { get { return 0; } }
        public static uint ID_PropertyID { get { return 3413; } }


        public static uint RmrLabel_ParameterNumber { get { return 0; } }
        public static uint RmrLabel_MaxParameterSize { get { return 0; } }
        public static uint RmrLabel_PropertyID { get { return 65538; } }


        #endregion

        /// <summary>
        /// Writes every value through its setter, so each default is validated and raises
        /// PropertyChanged when there are subscribers; MAX_GAIN and MIN_GAIN start at the two ends
        /// of the allowed range.
        /// </summary>
        public virtual void SetDefaultValues()
        {
            TIMP014Output_LineLEVEL_LEVEL_GAIN = 0.0M;
            TIMP014Output_LineLEVEL_LEVEL_MUTE = 0;
            TIMP014Output_LineLEVEL_LEVEL_POLARITY = 0;
            TIMP014Output_LineLEVEL_LEVEL_MICLINE = 0;
            TIMP014Output_LineLEVEL_LEVEL_MAX_GAIN = 20.0M;
            TIMP014Output_LineLEVEL_LEVEL_MIN_GAIN = -65.0M;
            TIMP014Output_LineLEVEL_LEVEL_DIG_CPY = "";
            ID = 0;
            RmrLabel = "";
        }


        /// <summary>
        /// Copies through the public setters in declaration order, not by copying the struct, so
        /// one PropertyChanged fires per value even when that value does not change; the source's
        /// values already passed the same checks, so they are stored as they are.
        /// </summary>
        public void SetValues(CTIMP014Output_LineLEVEL timp014output_linelevel)
        {
            TIMP014Output_LineLEVEL_LEVEL_GAIN = timp014output_linelevel.TIMP014Output_LineLEVEL_LEVEL_GAIN;
            TIMP014Output_LineLEVEL_LEVEL_MUTE = timp014output_linelevel.TIMP014Output_LineLEVEL_LEVEL_MUTE;
            TIMP014Output_LineLEVEL_LEVEL_POLARITY = timp014output_linelevel.TIMP014Output_LineLEVEL_LEVEL_POLARITY;
            TIMP014Output_LineLEVEL_LEVEL_MICLINE = timp014output_linelevel.TIMP014Output_LineLEVEL_LEVEL_MICLINE;
            TIMP014Output_LineLEVEL_LEVEL_MAX_GAIN = timp014output_linelevel.TIMP014Output_LineLEVEL_LEVEL_MAX_GAIN;
            TIMP014Output_LineLEVEL_LEVEL_MIN_GAIN = timp014output_linelevel.TIMP014Output_LineLEVEL_LEVEL_MIN_GAIN;
            TIMP014Output_LineLEVEL_LEVEL_DIG_CPY = timp014output_linelevel.TIMP014Output_LineLEVEL_LEVEL_DIG_CPY;
            ID = timp014output_linelevel.ID;
            RmrLabel = timp014output_linelevel.RmrLabel;




        }

        /// <summary>
        /// A null or an object of another type gives false, while a derived instance passes the is
        /// check; decimals compare by numeric value (20.0 equals 20.000) and strings compare by
        /// content.
        /// </summary>
        public override bool Equals(object other)
        {
            return (other is CTIMP014Output_LineLEVEL) &&
                (_TIMP014Output_LineLEVEL.TIMP014Output_LineLEVEL_LEVEL_GAIN == ((CTIMP014Output_LineLEVEL)other)._TIMP014Output_LineLEVEL.TIMP014Output_LineLEVEL_LEVEL_GAIN) &&
                (_TIMP014Output_LineLEVEL.TIMP014Output_LineLEVEL_LEVEL_MUTE == ((CTIMP014Output_LineLEVEL)other)._TIMP014Output_LineLEVEL.TIMP014Output_LineLEVEL_LEVEL_MUTE) &&
                (_TIMP014Output_LineLEVEL.TIMP014Output_LineLEVEL_LEVEL_POLARITY == ((CTIMP014Output_LineLEVEL)other)._TIMP014Output_LineLEVEL.TIMP014Output_LineLEVEL_LEVEL_POLARITY) &&
                (_TIMP014Output_LineLEVEL.TIMP014Output_LineLEVEL_LEVEL_MICLINE == ((CTIMP014Output_LineLEVEL)other)._TIMP014Output_LineLEVEL.TIMP014Output_LineLEVEL_LEVEL_MICLINE) &&
                (_TIMP014Output_LineLEVEL.TIMP014Output_LineLEVEL_LEVEL_MAX_GAIN == ((CTIMP014Output_LineLEVEL)other)._TIMP014Output_LineLEVEL.TIMP014Output_LineLEVEL_LEVEL_MAX_GAIN) &&
                (_TIMP014Output_LineLEVEL.TIMP014Output_LineLEVEL_LEVEL_MIN_GAIN == ((CTIMP014Output_LineLEVEL)other)._TIMP014Output_LineLEVEL.TIMP014Output_LineLEVEL_LEVEL_MIN_GAIN) &&
                (_TIMP014Output_LineLEVEL.TIMP014Output_LineLEVEL_LEVEL_DIG_CPY == ((CTIMP014Output_LineLEVEL)other)._TIMP014Output_LineLEVEL.TIMP014Output_LineLEVEL_LEVEL_DIG_CPY) &&
                (_TIMP014Output_LineLEVEL.ID == ((CTIMP014Output_LineLEVEL)other)._TIMP014Output_LineLEVEL.ID) &&
                (_TIMP014Output_LineLEVEL.RmrLabel == ((CTIMP014Output_LineLEVEL)other)._TIMP014Output_LineLEVEL.RmrLabel);

        }

        /// <summary>
        /// Consistent with Equals because equal objects share an ID; since ID is settable, changing
        /// it while the object is a key in a hash set or dictionary stops lookups from finding it.
        /// </summary>
        public override int GetHashCode()
        {
            return ID.GetHashCode();
        }



        /// <summary>
        /// Re-runs every validator on the stored values. The setters store only values that pass
        /// these same checks, so for values that reached the struct through them the result is
        /// true.
        /// </summary>
        public virtual bool IsValid()
        {
            return IsValidTIMP014Output_LineLEVEL_LEVEL_GAIN(_TIMP014Output_LineLEVEL.TIMP014Output_LineLEVEL_LEVEL_GAIN) &&
                IsValidTIMP014Output_LineLEVEL_LEVEL_MUTE(_TIMP014Output_LineLEVEL.TIMP014Output_LineLEVEL_LEVEL_MUTE) &&
                IsValidTIMP014Output_LineLEVEL_LEVEL_POLARITY(_TIMP014Output_LineLEVEL.TIMP014Output_LineLEVEL_LEVEL_POLARITY) &&
                IsValidTIMP014Output_LineLEVEL_LEVEL_MICLINE(_TIMP014Output_LineLEVEL.TIMP014Output_LineLEVEL_LEVEL_MICLINE) &&
                IsValidTIMP014Output_LineLEVEL_LEVEL_MAX_GAIN(_TIMP014Output_LineLEVEL.TIMP014Output_LineLEVEL_LEVEL_MAX_GAIN) &&
                IsValidTIMP014Output_LineLEVEL_LEVEL_MIN_GAIN(_TIMP014Output_LineLEVEL.TIMP014Output_LineLEVEL_LEVEL_MIN_GAIN) &&
                IsValidTIMP014Output_LineLEVEL_LEVEL_DIG_CPY(_TIMP014Output_LineLEVEL.TIMP014Output_LineLEVEL_LEVEL_DIG_CPY) &&
                IsValidID(_TIMP014Output_LineLEVEL.ID) &&
                IsValidRmrLabel(_TIMP014Output_LineLEVEL.RmrLabel);
        }


        /*****************************************
****************************************
* Function Name : GetEPAConfigString
* Description : Builds one config line per
* parameter, each prefixed with the template
* number and the ID of this object.
****************************************
****************************************/
        public virtual void GetEPAConfigString(ref string configString)
        {

            // With ID 5 the prefix is "1,5,", which the overload below puts in front of each of
            // the seven parameter lines.
            string configBeginning = string.Format("{0},{1},", 1, ID);

            GetEPAConfigString(configBeginning, ref configString);

        }

        /// <summary>
        /// Appends rather than replaces, so a caller can collect several objects into one string;
        /// string concatenation treats a null configString as empty.
        /// </summary>
        public virtual void GetEPAConfigString(string configBeginning, ref string configString)
        {


            // Each line holds the prefix, sub-block 1, the parameter number and the value. For ID
            // 5 and gain -3.5 that is "1,5,1,1,-3.5" followed by CRLF. Values are formatted with
            // the invariant culture, and decimals keep their scale, so a clamped maximum prints as
            // 20.000.
            configString += string.Format(CultureInfo.InvariantCulture, "{0}{1},{2},{3}\r\n", configBeginning, 1, TIMP014Output_LineLEVEL_LEVEL_GAIN_ParameterNumber, TIMP014Output_LineLEVEL_LEVEL_GAIN);
            // The byte values are formatted without an explicit culture; as plain integers 0 to 2
            // they print as single digits.
            configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, 1, TIMP014Output_LineLEVEL_LEVEL_MUTE_ParameterNumber, TIMP014Output_LineLEVEL_LEVEL_MUTE);
            configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, 1, TIMP014Output_LineLEVEL_LEVEL_POLARITY_ParameterNumber, TIMP014Output_LineLEVEL_LEVEL_POLARITY);
            configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, 1, TIMP014Output_LineLEVEL_LEVEL_MICLINE_ParameterNumber, TIMP014Output_LineLEVEL_LEVEL_MICLINE);
            configString += string.Format(CultureInfo.InvariantCulture, "{0}{1},{2},{3}\r\n", configBeginning, 1, TIMP014Output_LineLEVEL_LEVEL_MAX_GAIN_ParameterNumber, TIMP014Output_LineLEVEL_LEVEL_MAX_GAIN);
            configString += string.Format(CultureInfo.InvariantCulture, "{0}{1},{2},{3}\r\n", configBeginning, 1, TIMP014Output_LineLEVEL_LEVEL_MIN_GAIN_ParameterNumber, TIMP014Output_LineLEVEL_LEVEL_MIN_GAIN);
            // The digital-copy text is written exactly as stored, so an empty string yields a line
            // ending in "9," and then CRLF.
            configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, 1, TIMP014Output_LineLEVEL_LEVEL_DIG_CPY_ParameterNumber, TIMP014Output_LineLEVEL_LEVEL_DIG_CPY);


        }

        /*****************************************
         ****************************************
         * Function Name : GetEPAGroupConfigString
         * Description : Returns the template number
         * and the ID of this object.
         ****************************************
         ****************************************/
        public virtual void GetEPAGroupConfigString(ref string configString)
        {

            // Replaces configString instead of appending, and adds no trailing comma or line
            // break: ID 5 gives "1,5".
            configString = string.Format("{0},{1}", 1, ID);

        }


        /*****************************************
         ****************************************
         * Function Name : GetEPAMacroString
         * Description : Returns the prefix followed by
         * the value of the requested parameter.
         ****************************************
         ****************************************/

        public virtual void GetEPAMacroString(string prefix, uint subBlockNumber, uint parameterNumber, ref string macrostring)
        {
            //clear out the string
            macrostring = string.Empty;

            // Only sub-block 1 is handled; any other sub-block, or a parameter number with no case
            // (0, 5, 6 or above 9), leaves macrostring empty. Prefix "A" with parameter 8 and the
            // default minimum gain gives "A,-65.0".
            if (subBlockNumber == 1)
            {
                switch (parameterNumber)
                {
                    case 1:
                        macrostring = string.Format(CultureInfo.InvariantCulture, "{0},{1}", prefix, TIMP014Output_LineLEVEL_LEVEL_GAIN);
                        break;
                    case 2:
                        macrostring = string.Format("{0},{1}", prefix, TIMP014Output_LineLEVEL_LEVEL_MUTE);
                        break;
                    case 3:
                        macrostring = string.Format("{0},{1}", prefix, TIMP014Output_LineLEVEL_LEVEL_POLARITY);
                        break;
                    case 4:
                        macrostring = string.Format("{0},{1}", prefix, TIMP014Output_LineLEVEL_LEVEL_MICLINE);
                        break;
                    case 7:
                        macrostring = string.Format(CultureInfo.InvariantCulture, "{0},{1}", prefix, TIMP014Output_LineLEVEL_LEVEL_MAX_GAIN);
                        break;
                    case 8:
                        macrostring = string.Format(CultureInfo.InvariantCulture, "{0},{1}", prefix, TIMP014Output_LineLEVEL_LEVEL_MIN_GAIN);
                        break;
                    case 9:
                        macrostring = string.Format("{0},{1}", prefix, TIMP014Output_LineLEVEL_LEVEL_DIG_CPY);
                        break;
                    default:
                        break;
                }
            }

        }



        /*****************************************
         ****************************************
         * Function Name : GetEPAPayloadLength
         * Description : Adds up the maximum parameter
         * sizes to give the length of the command payload.
         ****************************************
         ****************************************/
        public virtual void GetEPAPayloadLength(ref string payloadLength)
        {

            // With the current sizes the sum is 7 + 3 + 3 + 3 + 6 + 6 + 129 + 0 = 157, returned as
            // the text "157"; GetEPACommandPayload reads the same MaxParameterSize constants, so
            // changing a size updates both.
            uint payloadcalc = TIMP014Output_LineLEVEL_LEVEL_GAIN_MaxParameterSize +
                                    TIMP014Output_LineLEVEL_LEVEL_MUTE_MaxParameterSize +
                                    TIMP014Output_LineLEVEL_LEVEL_POLARITY_MaxParameterSize +
                                    TIMP014Output_LineLEVEL_LEVEL_MICLINE_MaxParameterSize +
                                    TIMP014Output_LineLEVEL_LEVEL_MAX_GAIN_MaxParameterSize +
                                    TIMP014Output_LineLEVEL_LEVEL_MIN_GAIN_MaxParameterSize +
                                    TIMP014Output_LineLEVEL_LEVEL_DIG_CPY_MaxParameterSize +
                                    ID_MaxParameterSize;


            payloadLength = string.Format("{0}", payloadcalc);
        }






        /*****************************************
         ****************************************
         * Function Name : GetEPACommandPayload
         * Description : Appends the properties to the
         * payload, numbers packed to their fixed
         * parameter sizes.
         ****************************************
         ****************************************/
        public virtual void GetEPACommandPayload(ref string payload)
        {


            // Fields are appended in parameter-number order, and SetEPACommandPayload reads them
            // back in that order with the same sizes, so the two sequences must change together.
            // The third argument is the length of the value's ToString text; for a gain of -3.5
            // that is 4.
            payload += C1Packet.ConvertNumberToString(TIMP014Output_LineLEVEL_LEVEL_GAIN, TIMP014Output_LineLEVEL_LEVEL_GAIN_MaxParameterSize, TIMP014Output_LineLEVEL_LEVEL_GAIN.ToString().Length);
            payload += C1Packet.ConvertNumberToString(TIMP014Output_LineLEVEL_LEVEL_MUTE, TIMP014Output_LineLEVEL_LEVEL_MUTE_MaxParameterSize, TIMP014Output_LineLEVEL_LEVEL_MUTE.ToString().Length);
            payload += C1Packet.ConvertNumberToString(TIMP014Output_LineLEVEL_LEVEL_POLARITY, TIMP014Output_LineLEVEL_LEVEL_POLARITY_MaxParameterSize, TIMP014Output_LineLEVEL_LEVEL_POLARITY.ToString().Length);
            payload += C1Packet.ConvertNumberToString(TIMP014Output_LineLEVEL_LEVEL_MICLINE, TIMP014Output_LineLEVEL_LEVEL_MICLINE_MaxParameterSize, TIMP014Output_LineLEVEL_LEVEL_MICLINE.ToString().Length);
            payload += C1Packet.ConvertNumberToString(TIMP014Output_LineLEVEL_LEVEL_MAX_GAIN, TIMP014Output_LineLEVEL_LEVEL_MAX_GAIN_MaxParameterSize, TIMP014Output_LineLEVEL_LEVEL_MAX_GAIN.ToString().Length);
            payload += C1Packet.ConvertNumberToString(TIMP014Output_LineLEVEL_LEVEL_MIN_GAIN, TIMP014Output_LineLEVEL_LEVEL_MIN_GAIN_MaxParameterSize, TIMP014Output_LineLEVEL_LEVEL_MIN_GAIN.ToString().Length);
            // The digital copy text is padded with '\0' to its 129-character
            // size. ID and RmrLabel are not part of the payload.
            payload += TIMP014Output_LineLEVEL_LEVEL_DIG_CPY.PadRight((int)TIMP014Output_LineLEVEL_LEVEL_DIG_CPY_MaxParameterSize, '\0');
        }

        /*****************************************
         ****************************************
         * Function Name : SetEPACommandPayload
         * Description : Breaks a command payload back
         * down into the component properties and sets them.
         ****************************************
         ****************************************/
        public virtual void SetEPACommandPayload(string payload)
        {
            // A single cursor is shared by every read and passed by ref, so each call can move it
            // past the field it consumed before the next field is read.
            int payloadpostion = 0;

            // Each decoded value goes through its setter, so an out-of-range number is clamped and
            // an off-step gain is dropped, keeping the previous value rather than failing.
            TIMP014Output_LineLEVEL_LEVEL_GAIN = C1Packet.ConvertStringToNumber(payload, ref payloadpostion, TIMP014Output_LineLEVEL_LEVEL_GAIN_MaxParameterSize);
            // Convert.ToByte throws OverflowException for a decoded value outside 0 to 255, which
            // stops the rest of the parse; fields already set keep their new values.
            TIMP014Output_LineLEVEL_LEVEL_MUTE = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref payloadpostion, TIMP014Output_LineLEVEL_LEVEL_MUTE_MaxParameterSize));
            TIMP014Output_LineLEVEL_LEVEL_POLARITY = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref payloadpostion, TIMP014Output_LineLEVEL_LEVEL_POLARITY_MaxParameterSize));
            TIMP014Output_LineLEVEL_LEVEL_MICLINE = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref payloadpostion, TIMP014Output_LineLEVEL_LEVEL_MICLINE_MaxParameterSize));
            TIMP014Output_LineLEVEL_LEVEL_MAX_GAIN = C1Packet.ConvertStringToNumber(payload, ref payloadpostion, TIMP014Output_LineLEVEL_LEVEL_MAX_GAIN_MaxParameterSize);
            TIMP014Output_LineLEVEL_LEVEL_MIN_GAIN = C1Packet.ConvertStringToNumber(payload, ref payloadpostion, TIMP014Output_LineLEVEL_LEVEL_MIN_GAIN_MaxParameterSize);
            // Takes exactly 129 characters and strips '\0' padding from both ends, undoing the
            // PadRight in GetEPACommandPayload; if the payload is shorter than the cursor plus
            // 129, Substring throws ArgumentOutOfRangeException.
            TIMP014Output_LineLEVEL_LEVEL_DIG_CPY = payload.Substring(payloadpostion, (int)TIMP014Output_LineLEVEL_LEVEL_DIG_CPY_MaxParameterSize).Trim('\0');
            payloadpostion += (int)TIMP014Output_LineLEVEL_LEVEL_DIG_CPY_MaxParameterSize; //increment by the length

        }




        /*****************************************
         ****************************************
         *Validation Functions for all properties 
         ****************************************
         ****************************************/


        protected bool IsValidTIMP014Output_LineLEVEL_LEVEL_GAIN(decimal timp014output_linelevel_level_gain)
        {
            bool valid = true;

            // Scaling by 1000 and rounding lets both tests use integers: the range becomes -65000
            // to 20000 and the 0.5 step becomes 500. For example, 1.25 gives 1250 % 500 = 250 and
            // fails.
            if ((Convert.ToInt64(timp014output_linelevel_level_gain * 1000) < Convert.ToInt64((-65.0M) * 1000)) ||
                  (Convert.ToInt64(timp014output_linelevel_level_gain * 1000) > Convert.ToInt64((20.0M) * 1000)))
            {
                valid = false;
            }
            else if (Convert.ToInt64(timp014output_linelevel_level_gain * 1000) % Convert.ToInt64((0.5M) * 1000) != 0)
            {
                // 20000 % 500 is 0, so 20.0 already passes the step test; this branch changes the
                // result only if the step or the upper bound is edited.
                if (timp014output_linelevel_level_gain != 20.0M)
                {
                    valid = false;
                }
            }
            return valid;
        }

        protected bool IsValidTIMP014Output_LineLEVEL_LEVEL_MUTE(byte timp014output_linelevel_level_mute)
        {
            bool valid = true;

            // For a byte the upper bound decides the result: 0, 1 and 2 pass, and 3 and above
            // fail.
            if (timp014output_linelevel_level_mute < 0 || timp014output_linelevel_level_mute > 2)
            {
                valid = false;
            }
            else if (timp014output_linelevel_level_mute % 1 != 0)
            {
                if (timp014output_linelevel_level_mute != 2)
                {
                    valid = false;
                }
            }
            return valid;
        }

        protected bool IsValidTIMP014Output_LineLEVEL_LEVEL_POLARITY(byte timp014output_linelevel_level_polarity)
        {
            bool valid = true;

            if (timp014output_linelevel_level_polarity < 0 || timp014output_linelevel_level_polarity > 2)
            {
                valid = false;
            }
            else if (timp014output_linelevel_level_polarity % 1 != 0)
            {
                if (timp014output_linelevel_level_polarity != 2)
                {
                    valid = false;
                }
            }
            return valid;
        }

        protected bool IsValidTIMP014Output_LineLEVEL_LEVEL_MICLINE(byte timp014output_linelevel_level_micline)
        {
            bool valid = true;

            if (timp014output_linelevel_level_micline < 0 || timp014output_linelevel_level_micline > 2)
            {
                valid = false;
            }
            else if (timp014output_linelevel_level_micline % 1 != 0)
            {
                if (timp014output_linelevel_level_micline != 2)
                {
                    valid = false;
                }
            }
            return valid;
        }

        protected bool IsValidTIMP014Output_LineLEVEL_LEVEL_MAX_GAIN(decimal timp014output_linelevel_level_max_gain)
        {
            bool valid = true;

            // Same test as the gain: -64.5 gives -64500, a multiple of 500, and passes; 20.25
            // gives 20250, above 20000, and fails the range test.
            if ((Convert.ToInt64(timp014output_linelevel_level_max_gain * 1000) < Convert.ToInt64((-65.0M) * 1000)) ||
                  (Convert.ToInt64(timp014output_linelevel_level_max_gain * 1000) > Convert.ToInt64((20.0M) * 1000)))
            {
                valid = false;
            }
            else if (Convert.ToInt64(timp014output_linelevel_level_max_gain * 1000) % Convert.ToInt64((0.5M) * 1000) != 0)
            {
                if (timp014output_linelevel_level_max_gain != 20.0M)
                {
                    valid = false;
                }
            }
            return valid;
        }

        protected bool IsValidTIMP014Output_LineLEVEL_LEVEL_MIN_GAIN(decimal timp014output_linelevel_level_min_gain)
        {
            bool valid = true;

            // The remainder test also works for negatives: -64.75 gives -64750 % 500 = -250, which
            // is not 0, so it fails.
            if ((Convert.ToInt64(timp014output_linelevel_level_min_gain * 1000) < Convert.ToInt64((-65.0M) * 1000)) ||
                  (Convert.ToInt64(timp014output_linelevel_level_min_gain * 1000) > Convert.ToInt64((20.0M) * 1000)))
            {
                valid = false;
            }
            else if (Convert.ToInt64(timp014output_linelevel_level_min_gain * 1000) % Convert.ToInt64((0.5M) * 1000) != 0)
            {
                if (timp014output_linelevel_level_min_gain != 20.0M)
                {
                    valid = false;
                }
            }
            return valid;
        }

        protected bool IsValidTIMP014Output_LineLEVEL_LEVEL_DIG_CPY(string timp014output_linelevel_level_dig_cpy)
        {
            bool valid = true;

            // Rejects null and anything over 129 characters, the width GetEPACommandPayload pads
            // to, so a stored string always fits its payload field without being cut.
            if (timp014output_linelevel_level_dig_cpy == null || timp014output_linelevel_level_dig_cpy.Length < 0 || timp014output_linelevel_level_dig_cpy.Length > 129)
            {
                valid = false;
            }
            return valid;
        }

        protected bool IsValidID(uint id)
        {
            bool valid = true;

            // Accepts 0 through 4294967040, the same bound the ID setter clamps to, so every
            // clamped input passes.
            if (id < 0 || id > 4294967040)
            {
                valid = false;
            }
            else if (id % 1 != 0)
            {
                if (id != 4294967040)
                {
                    valid = false;
                }
            }
            return valid;
        }


        protected bool IsValidRmrLabel(string rmrlabel)
        {
            bool valid = true;

            // Same shape as the DIG_CPY check but with a 255-character bound; no EPA method in
            // this class writes RmrLabel, so this is its only size rule.
            if (rmrlabel == null || rmrlabel.Length < 0 || rmrlabel.Length > 255)
            {
                valid = false;
            }
            return valid;
        }

		/*****************************************
		 ****************************************
		 *Property Changed event for UI binding
		 ****************************************
		 ****************************************/

        public virtual event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string name)
        {
            // Raises the event only when someone is subscribed and _SendNotification is true; the
            // setters call this on every accepted assignment, even when the new value equals the
            // old one.
            if (PropertyChanged != null && _SendNotification)
            {
                PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(name));
            }
        }

    }




}
