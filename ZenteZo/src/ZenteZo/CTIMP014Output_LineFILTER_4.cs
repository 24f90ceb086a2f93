/*
 * Holds the settings of one line-output filter as a bindable object and converts them to and from
 * the text forms an EPA client exchanges. Every value lives in one private struct field. The
 * public properties read that field directly and write it only after clamping and validation,
 * raising PropertyChanged for each accepted value. SetDefaultValues and SetValues both assign
 * through those setters, so defaults and copies obey the same rules as any other caller. The EPA
 * methods rely on the static metadata: sub-block 5, parameter numbers 1 to 7, and per-parameter
 * maximum sizes that fix each field's width in the payload, which SetEPACommandPayload reads back
 * in the order GetEPACommandPayload writes it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.InteropServices;
using System.Xml.Linq;
namespace ZenteZo
{
    /// <summary>
    /// CTIMP014Output_LineFILTER_4 is a managed .Net class that corresponds to the C++ UTIMP014Output_LineFILTER_4 class found in the IDB.
    /// This object represents a group of parameters that can be accessed from an EPA client interface and or a UI.
    /// </summary>
    public class CTIMP014Output_LineFILTER_4 : INotifyPropertyChanged
    {

        #region Constructors

        /// <summary>
        /// Builds an object holding default values. The struct's string fields start out null, so
        /// they are set to empty here first. SetDefaultValues is virtual, and a derived override
        /// that skipped some strings would otherwise leave nulls, which GetEPACommandPayload would
        /// throw on when it calls PadRight.
        /// </summary>
        public CTIMP014Output_LineFILTER_4()
        {
            _TIMP014Output_LineFILTER_4.TIMP014Output_LineFILTER_4_FILTER_4_FCY = string.Empty;
            _TIMP014Output_LineFILTER_4.TIMP014Output_LineFILTER_4_FILTER_4_GAIN = string.Empty;
            _TIMP014Output_LineFILTER_4.TIMP014Output_LineFILTER_4_FILTER_4_SLOPE = string.Empty;
            _TIMP014Output_LineFILTER_4.TIMP014Output_LineFILTER_4_FILTER_4_SFT = string.Empty;
            _TIMP014Output_LineFILTER_4.TIMP014Output_LineFILTER_4_FILTER_4_BW = string.Empty;
            _TIMP014Output_LineFILTER_4.RmrLabel = string.Empty;
            // Runs through the public setters, so each default is validated and raises
            // PropertyChanged, before anything outside the object has had a chance to subscribe.
            SetDefaultValues();
        }

        /// <summary>
        /// Copy constructor. this() first applies the defaults, then SetValues overwrites every
        /// property with the source's values. A null source throws NullReferenceException as soon
        /// as SetValues reads its first property.
        /// </summary>
        public CTIMP014Output_LineFILTER_4(CTIMP014Output_LineFILTER_4 timp014output_linefilter_4)
            : this()
        {
            SetValues(timp014output_linefilter_4);
        }

        /// <summary>
        /// Finalizer
        /// </summary>
        ~CTIMP014Output_LineFILTER_4()
        {
        }
        #endregion

        #region Public Properties

        /// <summary>
        /// Filter type, limited to 0 through 11. Values above the range are clamped rather than
        /// rejected: setting 20 stores 11 and raises PropertyChanged. Values within the range are
        /// stored as given.
        /// </summary>
        public byte TIMP014Output_LineFILTER_4_FILTER_4_TYPE
        {
            get { return _TIMP014Output_LineFILTER_4.TIMP014Output_LineFILTER_4_FILTER_4_TYPE; }
            set
            {
                byte val = value;
                if (val > 11)
                {
                    val = 11;
                }
                if (val < 0)
                {
                    val = 0;
                }

                // Perform range and set validation, call PropertyChanged with updated setting.
                if (IsValidTIMP014Output_LineFILTER_4_FILTER_4_TYPE(val))
                {
                    // Stored and announced only when the validator accepts the value. If it is
                    // rejected, the previous value stays and no event fires.
                    _TIMP014Output_LineFILTER_4.TIMP014Output_LineFILTER_4_FILTER_4_TYPE = val;
                    OnPropertyChanged("TIMP014Output_LineFILTER_4_FILTER_4_TYPE");
                }
            }
        }

        /// <summary>
        /// Free-text field of at most 10 characters, the same width the payload reserves for it.
        /// The validator rejects null and anything longer, and a rejected value is dropped without
        /// notice. For example, assigning an 11-character string leaves the old text in place and
        /// raises no event. An empty string is accepted.
        /// </summary>
        public string TIMP014Output_LineFILTER_4_FILTER_4_FCY
        {
            get { return _TIMP014Output_LineFILTER_4.TIMP014Output_LineFILTER_4_FILTER_4_FCY; }
            set
            {
                string val = value;


                // Perform range and set validation, call PropertyChanged with updated setting.
                if (IsValidTIMP014Output_LineFILTER_4_FILTER_4_FCY(val))
                {
                    _TIMP014Output_LineFILTER_4.TIMP014Output_LineFILTER_4_FILTER_4_FCY = val;
                    OnPropertyChanged("TIMP014Output_LineFILTER_4_FILTER_4_FCY");
                }
            }
        }

        /// <summary>
        /// Text of at most 7 characters. Null or longer input is ignored silently, leaving the
        /// previous value and sending no notification.
        /// </summary>
        public string TIMP014Output_LineFILTER_4_FILTER_4_GAIN
        {
            get { return _TIMP014Output_LineFILTER_4.TIMP014Output_LineFILTER_4_FILTER_4_GAIN; }
            set
            {
                string val = value;


                // Perform range and set validation, call PropertyChanged with updated setting.
                if (IsValidTIMP014Output_LineFILTER_4_FILTER_4_GAIN(val))
                {
                    _TIMP014Output_LineFILTER_4.TIMP014Output_LineFILTER_4_FILTER_4_GAIN = val;
                    OnPropertyChanged("TIMP014Output_LineFILTER_4_FILTER_4_GAIN");
                }
            }
        }

        /// <summary>
        /// Text of at most 7 characters, following the same accept-or-ignore rule as the other
        /// string properties.
        /// </summary>
        public string TIMP014Output_LineFILTER_4_FILTER_4_SLOPE
        {
            get { return _TIMP014Output_LineFILTER_4.TIMP014Output_LineFILTER_4_FILTER_4_SLOPE; }
            set
            {
                string val = value;


                // Perform range and set validation, call PropertyChanged with updated setting.
                if (IsValidTIMP014Output_LineFILTER_4_FILTER_4_SLOPE(val))
                {
                    _TIMP014Output_LineFILTER_4.TIMP014Output_LineFILTER_4_FILTER_4_SLOPE = val;
                    OnPropertyChanged("TIMP014Output_LineFILTER_4_FILTER_4_SLOPE");
                }
            }
        }

        /// <summary>
        /// Text of at most 3 characters, the narrowest string field. For example, "1234" is
        /// rejected and the old value is kept.
        /// </summary>
        public string TIMP014Output_LineFILTER_4_FILTER_4_SFT
        {
            get { return _TIMP014Output_LineFILTER_4.TIMP014Output_LineFILTER_4_FILTER_4_SFT; }
            set
            {
                string val = value;


                // Perform range and set validation, call PropertyChanged with updated setting.
                if (IsValidTIMP014Output_LineFILTER_4_FILTER_4_SFT(val))
                {
                    _TIMP014Output_LineFILTER_4.TIMP014Output_LineFILTER_4_FILTER_4_SFT = val;
                    OnPropertyChanged("TIMP014Output_LineFILTER_4_FILTER_4_SFT");
                }
            }
        }

        /// <summary>
        /// Text of at most 7 characters. Input that is rejected leaves the stored value unchanged.
        /// </summary>
        public string TIMP014Output_LineFILTER_4_FILTER_4_BW
        {
            get { return _TIMP014Output_LineFILTER_4.TIMP014Output_LineFILTER_4_FILTER_4_BW; }
            set
            {
                string val = value;


                // Perform range and set validation, call PropertyChanged with updated setting.
                if (IsValidTIMP014Output_LineFILTER_4_FILTER_4_BW(val))
                {
                    _TIMP014Output_LineFILTER_4.TIMP014Output_LineFILTER_4_FILTER_4_BW = val;
                    OnPropertyChanged("TIMP014Output_LineFILTER_4_FILTER_4_BW");
                }
            }
        }

        /// <summary>
        /// Enable setting, limited to 0 through 2 and clamped like the type: setting 5 stores 2 and
        /// raises PropertyChanged.
        /// </summary>
        public byte TIMP014Output_LineFILTER_4_FILTER_4_ENABLE
        {
            get { return _TIMP014Output_LineFILTER_4.TIMP014Output_LineFILTER_4_FILTER_4_ENABLE; }
            set
            {
                byte val = value;
                if ( val > 2)
                {
                    val = 2;
                }
                if (val < 0)
                {
                    val = 0;
                }

                // Perform range and set validation, call PropertyChanged with updated setting.
                if (IsValidTIMP014Output_LineFILTER_4_FILTER_4_ENABLE(val))
                {
                    _TIMP014Output_LineFILTER_4.TIMP014Output_LineFILTER_4_FILTER_4_ENABLE = val;
                    OnPropertyChanged("TIMP014Output_LineFILTER_4_FILTER_4_ENABLE");
                }
            }
        }

        /// <summary>
        /// Object ID, clamped to 4294967040, which is 255 below uint.MaxValue. For example,
        /// assigning uint.MaxValue stores 4294967040. The ID forms the prefix of the config strings
        /// and is the only input to GetHashCode.
        /// </summary>
        public uint ID
        {
            get { return _TIMP014Output_LineFILTER_4.ID; }
            set
            {
                uint val = value;
                if ( val > 4294967040)
                {
                    val = 4294967040;
                }
                if (val < 0)
                {
                    val = 0;
                }

                // Perform range and set validation, call PropertyChanged with updated setting.
                if (IsValidID(val))
                {
                    _TIMP014Output_LineFILTER_4.ID = val;
                    OnPropertyChanged("ID");
                }
            }
        }

        /// <summary>
        /// Label of at most 255 characters. It takes part in Equals and IsValid, but it is not
        /// written to the payload or to any config or macro string.
        /// </summary>
        public string RmrLabel
        {
            get { return _TIMP014Output_LineFILTER_4.RmrLabel; }
            set
            {
                string val = value;


                // Perform range and set validation, call PropertyChanged with updated setting.
                if (IsValidRmrLabel(val))
                {
                    _TIMP014Output_LineFILTER_4.RmrLabel = val;
                    OnPropertyChanged("RmrLabel");
                }
            }
        }
        #endregion

        #region EPA configuration metadata.


        /// <summary>
        /// Static metadata for the type parameter. Its parameter number (1) is the second number on
        /// its config line and its macro selector, and its maximum size (3) is the width it gets in
        /// the command payload and in the payload length.
        /// </summary>
        public static uint TIMP014Output_LineFILTER_4_FILTER_4_TYPE_ParameterNumber
        {
            get { return 1; }
        }

        public static uint TIMP014Output_LineFILTER_4_FILTER_4_TYPE_MaxParameterSize
        {
            get { return 3; }
        }

        public static uint TIMP014Output_LineFILTER_4_FILTER_4_TYPE_PropertyID
        {
            get { return 392; }
        }

        /// <summary>
        /// FCY is parameter 2, 10 characters wide. SetEPACommandPayload repeats this width as a
        /// literal 10, so the two must change together.
        /// </summary>
        public static uint TIMP014Output_LineFILTER_4_FILTER_4_FCY_ParameterNumber
        {
            get { return 2; }
        }

        public static uint TIMP014Output_LineFILTER_4_FILTER_4_FCY_MaxParameterSize
        {
            get { return 10; }
        }

        public static uint TIMP014Output_LineFILTER_4_FILTER_4_FCY_PropertyID
        {
            get { return 393; }
        }

        /// <summary>
        /// GAIN is parameter 3, 7 characters wide, matching the literal 7 used when decoding the
        /// payload.
        /// </summary>
        public static uint TIMP014Output_LineFILTER_4_FILTER_4_GAIN_ParameterNumber
        {
            get { return 3; }
        }

        public static uint TIMP014Output_LineFILTER_4_FILTER_4_GAIN_MaxParameterSize
        {
            get { return 7; }
        }

        public static uint TIMP014Output_LineFILTER_4_FILTER_4_GAIN_PropertyID
        {
            get { return 394; }
        }

        /// <summary>
        /// SLOPE is parameter 4, 7 characters wide. SetEPACommandPayload uses the same width as a
        /// literal.
        /// </summary>
        public static uint TIMP014Output_LineFILTER_4_FILTER_4_SLOPE_ParameterNumber
        {
            get { return 4; }
        }

        public static uint TIMP014Output_LineFILTER_4_FILTER_4_SLOPE_MaxParameterSize
        {
            get { return 7; }
        }

        public static uint TIMP014Output_LineFILTER_4_FILTER_4_SLOPE_PropertyID
        {
            get { return 395; }
        }

        /// <summary>
        /// SFT is parameter 5, 3 characters wide, matching the literal 3 used when decoding the
        /// payload.
        /// </summary>
        public static uint TIMP014Output_LineFILTER_4_FILTER_4_SFT_ParameterNumber
        {
            get { return 5; }
        }

        public static uint TIMP014Output_LineFILTER_4_FILTER_4_SFT_MaxParameterSize
        {
            get { return 3; }
        }

        public static uint TIMP014Output_LineFILTER_4_FILTER_4_SFT_PropertyID
        {
            get { return 396; }
        }

        /// <summary>
        /// BW is parameter 6, 7 characters wide, and it is the last string field before ENABLE in
        /// the payload.
        /// </summary>
        public static uint TIMP014Output_LineFILTER_4_FILTER_4_BW_ParameterNumber
        {
            get { return 6; }
        }

        public static uint TIMP014Output_LineFILTER_4_FILTER_4_BW_MaxParameterSize
        {
            get { return 7; }
        }

        public static uint TIMP014Output_LineFILTER_4_FILTER_4_BW_PropertyID
        {
            get { return 397; }
        }

        /// <summary>
        /// ENABLE is parameter 7, the final field of the payload. It reserves 6 characters even
        /// though its value never exceeds a single digit.
        /// </summary>
        public static uint TIMP014Output_LineFILTER_4_FILTER_4_ENABLE_ParameterNumber
        {
            get { return 7; }
        }

        public static uint TIMP014Output_LineFILTER_4_FILTER_4_ENABLE_MaxParameterSize
        {
            get { return 6; }
        }

        public static uint TIMP014Output_LineFILTER_4_FILTER_4_ENABLE_PropertyID
        {
            get { return 398; }
        }

        /// <summary>
        /// ID has parameter number 0 and size 0. It is not a payload field, so it adds nothing to
        /// GetEPAPayloadLength.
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
            get { return 3413; }
        }

        /// <summary>
        /// RmrLabel also has number and size 0. It is left out of every EPA string this class
        /// builds.
        /// </summary>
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

        #region Public methods
        /// <summary>
        /// Initialize all values to defaults in IDB
        /// </summary>
        public virtual void SetDefaultValues()
        {
            // Each default is within range: zeros for the byte and ID properties and empty text
            // for the strings. The method is virtual and is called from the constructor, so an
            // override runs before a derived class's own constructor body.
            TIMP014Output_LineFILTER_4_FILTER_4_TYPE = (byte)(0);
            TIMP014Output_LineFILTER_4_FILTER_4_FCY = ("");
            TIMP014Output_LineFILTER_4_FILTER_4_GAIN = ("");
            TIMP014Output_LineFILTER_4_FILTER_4_SLOPE = ("");
            TIMP014Output_LineFILTER_4_FILTER_4_SFT = ("");
            TIMP014Output_LineFILTER_4_FILTER_4_BW = ("");
            TIMP014Output_LineFILTER_4_FILTER_4_ENABLE = (byte)(0);
            ID = (uint)(0);
            RmrLabel = ("");
        }

        /// <summary>
        /// Set all values to another object's values
        /// </summary>
        public void SetValues(CTIMP014Output_LineFILTER_4 timp014output_linefilter_4)
        {
            // Copies one property at a time through the setters. Each assignment raises
            // PropertyChanged on this object even when the value is unchanged. The source's values
            // already passed its own validation, so normally none are dropped.
            TIMP014Output_LineFILTER_4_FILTER_4_TYPE = timp014output_linefilter_4.TIMP014Output_LineFILTER_4_FILTER_4_TYPE;
            TIMP014Output_LineFILTER_4_FILTER_4_FCY = timp014output_linefilter_4.TIMP014Output_LineFILTER_4_FILTER_4_FCY;
            TIMP014Output_LineFILTER_4_FILTER_4_GAIN = timp014output_linefilter_4.TIMP014Output_LineFILTER_4_FILTER_4_GAIN;
            TIMP014Output_LineFILTER_4_FILTER_4_SLOPE = timp014output_linefilter_4.TIMP014Output_LineFILTER_4_FILTER_4_SLOPE;
            TIMP014Output_LineFILTER_4_FILTER_4_SFT = timp014output_linefilter_4.TIMP014Output_LineFILTER_4_FILTER_4_SFT;
            TIMP014Output_LineFILTER_4_FILTER_4_BW = timp014output_linefilter_4.TIMP014Output_LineFILTER_4_FILTER_4_BW;
            TIMP014Output_LineFILTER_4_FILTER_4_ENABLE = timp014output_linefilter_4.TIMP014Output_LineFILTER_4_FILTER_4_ENABLE;
            ID = timp014output_linefilter_4.ID;
            RmrLabel = timp014output_linefilter_4.RmrLabel;
        }

        /// <summary>
        /// Returns true if two objects are considered equal to each other.
        /// </summary>
        public override bool Equals(object other)
        {
            // Returns true only when the other object is this type or derived from it and all nine
            // stored fields match. Strings are compared by content with ==, so two objects with
            // empty FCY match. A null argument, or any other type, gives false.
            if (other is CTIMP014Output_LineFILTER_4 && _TIMP014Output_LineFILTER_4.TIMP014Output_LineFILTER_4_FILTER_4_TYPE == ((CTIMP014Output_LineFILTER_4)(other))._TIMP014Output_LineFILTER_4.TIMP014Output_LineFILTER_4_FILTER_4_TYPE && _TIMP014Output_LineFILTER_4.TIMP014Output_LineFILTER_4_FILTER_4_FCY == ((CTIMP014Output_LineFILTER_4)(other))._TIMP014Output_LineFILTER_4.TIMP014Output_LineFILTER_4_FILTER_4_FCY && _TIMP014Output_LineFILTER_4.TIMP014Output_LineFILTER_4_FILTER_4_GAIN == ((CTIMP014Output_LineFILTER_4)(other))._TIMP014Output_LineFILTER_4.TIMP014Output_LineFILTER_4_FILTER_4_GAIN && _TIMP014Output_LineFILTER_4.TIMP014Output_LineFILTER_4_FILTER_4_SLOPE == ((CTIMP014Output_LineFILTER_4)(other))._TIMP014Output_LineFILTER_4.TIMP014Output_LineFILTER_4_FILTER_4_SLOPE && _TIMP014Output_LineFILTER_4.TIMP014Output_LineFILTER_4_FILTER_4_SFT == ((CTIMP014Output_LineFILTER_4)(other))._TIMP014Output_LineFILTER_4.TIMP014Output_LineFILTER_4_FILTER_4_SFT && _TIMP014Output_LineFILTER_4.TIMP014Output_LineFILTER_4_FILTER_4_BW == ((CTIMP014Output_LineFILTER_4)(other))._TIMP014Output_LineFILTER_4.TIMP014Output_LineFILTER_4_FILTER_4_BW && _TIMP014Output_LineFILTER_4.TIMP014Output_LineFILTER_4_FILTER_4_ENABLE == ((CTIMP014Output_LineFILTER_4)(other))._TIMP014Output_LineFILTER_4.TIMP014Output_LineFILTER_4_FILTER_4_ENABLE && _TIMP014Output_LineFILTER_4.ID == ((CTIMP014Output_LineFILTER_4)(other))._TIMP014Output_LineFILTER_4.ID && _TIMP014Output_LineFILTER_4.RmrLabel == ((CTIMP014Output_LineFILTER_4)(other))._TIMP014Output_LineFILTER_4.RmrLabel)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns the unique identifier for this type of object.
        /// </summary>
        public override int GetHashCode()
        {
            // Hashes only the ID, which Equals also compares, so equal objects always share a
            // hash. Objects that differ only in their filter settings collide. For example, every
            // default-valued object has ID 0.
            return ID.GetHashCode();
        }

        /// <summary>
        /// return true if the class contains valid data and each parameter is in range and set.
        /// </summary>
        public virtual bool IsValid()
        {
            // Applies the same validators the setters use to the stored fields. It returns true
            // only when all nine pass, so a null in any string field, for example, makes it false.
            if ( IsValidTIMP014Output_LineFILTER_4_FILTER_4_TYPE(_TIMP014Output_LineFILTER_4.TIMP014Output_LineFILTER_4_FILTER_4_TYPE) && IsValidTIMP014Output_LineFILTER_4_FILTER_4_FCY(_TIMP014Output_LineFILTER_4.TIMP014Output_LineFILTER_4_FILTER_4_FCY) && IsValidTIMP014Output_LineFILTER_4_FILTER_4_GAIN(_TIMP014Output_LineFILTER_4.TIMP014Output_LineFILTER_4_FILTER_4_GAIN) && IsValidTIMP014Output_LineFILTER_4_FILTER_4_SLOPE(_TIMP014Output_LineFILTER_4.TIMP014Output_LineFILTER_4_FILTER_4_SLOPE) && IsValidTIMP014Output_LineFILTER_4_FILTER_4_SFT(_TIMP014Output_LineFILTER_4.TIMP014Output_LineFILTER_4_FILTER_4_SFT) && IsValidTIMP014Output_LineFILTER_4_FILTER_4_BW(_TIMP014Output_LineFILTER_4.TIMP014Output_LineFILTER_4_FILTER_4_BW) && IsValidTIMP014Output_LineFILTER_4_FILTER_4_ENABLE(_TIMP014Output_LineFILTER_4.TIMP014Output_LineFILTER_4_FILTER_4_ENABLE) && IsValidID(_TIMP014Output_LineFILTER_4.ID) && IsValidRmrLabel(_TIMP014Output_LineFILTER_4.RmrLabel))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Get the EPA config string for this EPA object
        /// </summary>
        public virtual void GetEPAConfigString(ref string configString)
        {
            // Builds the shared prefix from sub-block 5 and the ID. With ID 42 the prefix is
            // "5,42,", so the type line appended next reads "5,42,5,1,<type>" followed by CRLF.
            string configBeginning = string.Format("{0},{1},", (ushort)5, ID);
            GetEPAConfigString(configBeginning, ref configString);
        }

        /// <summary>
        /// Get the EPA config string for this EPA object. Use the passed in string for the beginning of each config statement.
        /// </summary>
        public virtual void GetEPAConfigString(string configBeginning, ref string configString)
        {
            // Appends seven CRLF-terminated lines in the form "<prefix>5,<n>,<value>", one per
            // parameter in order 1 to 7. These literal numbers must stay in step with the
            // *_ParameterNumber properties. The method appends rather than replaces, so whatever
            // the caller passes in stays at the front. Values are written as they are, with no
            // padding.
            configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)5, (ushort)1, TIMP014Output_LineFILTER_4_FILTER_4_TYPE);
            configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)5, (ushort)2, TIMP014Output_LineFILTER_4_FILTER_4_FCY);
            configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)5, (ushort)3, TIMP014Output_LineFILTER_4_FILTER_4_GAIN);
            configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)5, (ushort)4, TIMP014Output_LineFILTER_4_FILTER_4_SLOPE);
            configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)5, (ushort)5, TIMP014Output_LineFILTER_4_FILTER_4_SFT);
            configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)5, (ushort)6, TIMP014Output_LineFILTER_4_FILTER_4_BW);
            configString += string.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort)5, (ushort)7, TIMP014Output_LineFILTER_4_FILTER_4_ENABLE);

        }

        /// <summary>
        /// Get the EPA Config String to set the group properties for this object. Use this for assigning the object to a group.
        /// </summary>
        public virtual void GetEPAGroupConfigString(ref string configString)
        {
            // Replaces the caller's string instead of appending to it, and holds only the
            // sub-block and ID, for example "5,42".
            configString = String.Format("{0},{1}", (ushort)5, ID);
        }

        /// <summary>
        /// Get the EPA Macro String for this object. parameterNumber is the parameter to return and or -1 for all
        /// </summary>
        public virtual void GetEPAMacroString(string prefix, uint subBlockNumber, uint parameterNumber, ref string macrostring)
        {
            // Starts from an empty result, so a sub-block other than 5, or a parameter number
            // outside 1 to 7, returns empty. For example, prefix "P" with parameter 3 and GAIN
            // "2.5" gives "P,2.5".
            macrostring = string.Empty;
            if (subBlockNumber == 5)
            {
                switch (parameterNumber)
                {
                    case 1:
                        macrostring = String.Format("{0},{1}", prefix, TIMP014Output_LineFILTER_4_FILTER_4_TYPE);
                        break;
                    case 2:
                        macrostring = String.Format("{0},{1}", prefix, TIMP014Output_LineFILTER_4_FILTER_4_FCY);
                        break;
                    case 3:
                        macrostring = String.Format("{0},{1}", prefix, TIMP014Output_LineFILTER_4_FILTER_4_GAIN);
                        break;
                    case 4:
                        macrostring = String.Format("{0},{1}", prefix, TIMP014Output_LineFILTER_4_FILTER_4_SLOPE);
                        break;
                    case 5:
                        macrostring = String.Format("{0},{1}", prefix, TIMP014Output_LineFILTER_4_FILTER_4_SFT);
                        break;
                    case 6:
                        macrostring = String.Format("{0},{1}", prefix, TIMP014Output_LineFILTER_4_FILTER_4_BW);
                        break;
                    case 7:
                        macrostring = String.Format("{0},{1}", prefix, TIMP014Output_LineFILTER_4_FILTER_4_ENABLE);
                        break;
                }

            }
        }

        /// <summary>
        /// Return a string representing the total length of this object's payload. Used when sending a command or response.
        /// </summary>
        public virtual void GetEPAPayloadLength(ref string payloadLength)
        {
            // Adds up the fixed maximum sizes rather than the actual value lengths, so the result
            // is 3+10+7+7+3+7+6+0 = 43 whatever the values are. RmrLabel is not part of the sum.
            uint length = TIMP014Output_LineFILTER_4_FILTER_4_TYPE_MaxParameterSize + TIMP014Output_LineFILTER_4_FILTER_4_FCY_MaxParameterSize + TIMP014Output_LineFILTER_4_FILTER_4_GAIN_MaxParameterSize + TIMP014Output_LineFILTER_4_FILTER_4_SLOPE_MaxParameterSize + TIMP014Output_LineFILTER_4_FILTER_4_SFT_MaxParameterSize + TIMP014Output_LineFILTER_4_FILTER_4_BW_MaxParameterSize + TIMP014Output_LineFILTER_4_FILTER_4_ENABLE_MaxParameterSize+ ID_MaxParameterSize;
            payloadLength = String.Format("{0}", length);
        }

        /// <summary>
        /// Return a payload string of the object's parameters and their values. Used when sending a command or response.
        /// </summary>
        public virtual void GetEPACommandPayload(ref string payload)
        {
            // Writes the seven parameters back to back in parameter order with no separators. Each
            // one must fill exactly its maximum size so SetEPACommandPayload can find where the
            // next begins. Numbers go through C1Packet.ConvertNumberToString with the value, its
            // reserved width and the length of its decimal text. For example, TYPE 11 passes width
            // 3 and length 2.
            payload += C1Packet.ConvertNumberToString(TIMP014Output_LineFILTER_4_FILTER_4_TYPE, TIMP014Output_LineFILTER_4_FILTER_4_TYPE_MaxParameterSize, TIMP014Output_LineFILTER_4_FILTER_4_TYPE.ToString().Length);
            // Each string is right-padded with NUL characters to its width, so FCY "1000" becomes
            // four characters followed by six NULs. PadRight never shortens a string, but the
            // setters already cap every length at its width.
            payload += TIMP014Output_LineFILTER_4_FILTER_4_FCY.PadRight((int)TIMP014Output_LineFILTER_4_FILTER_4_FCY_MaxParameterSize, '\x00');
            payload += TIMP014Output_LineFILTER_4_FILTER_4_GAIN.PadRight((int)TIMP014Output_LineFILTER_4_FILTER_4_GAIN_MaxParameterSize, '\x00');
            payload += TIMP014Output_LineFILTER_4_FILTER_4_SLOPE.PadRight((int)TIMP014Output_LineFILTER_4_FILTER_4_SLOPE_MaxParameterSize, '\x00');
            payload += TIMP014Output_LineFILTER_4_FILTER_4_SFT.PadRight((int)TIMP014Output_LineFILTER_4_FILTER_4_SFT_MaxParameterSize, '\x00');
            payload += TIMP014Output_LineFILTER_4_FILTER_4_BW.PadRight((int)TIMP014Output_LineFILTER_4_FILTER_4_BW_MaxParameterSize, '\x00');
            // ENABLE is encoded like TYPE, but with its 6-character width, and it closes the
            // payload.
            payload += C1Packet.ConvertNumberToString(TIMP014Output_LineFILTER_4_FILTER_4_ENABLE, TIMP014Output_LineFILTER_4_FILTER_4_ENABLE_MaxParameterSize, TIMP014Output_LineFILTER_4_FILTER_4_ENABLE.ToString().Length);
        }

        /// <summary>
        /// Set the object's values based on the payload given. It is assumed the payload will be in the same order as defined in the IDB. Used when processing a command or response.
        /// </summary>
        public virtual void SetEPACommandPayload(string payload)
        {
            // Passed by ref to C1Packet.ConvertStringToNumber for the numeric fields. The string
            // fields move it forward by hand using their fixed widths.
            int posRef = 0; // Current position in payload

            // Assigned through the setter, so a decoded type above 11 is clamped to 11.
            TIMP014Output_LineFILTER_4_FILTER_4_TYPE = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref posRef, TIMP014Output_LineFILTER_4_FILTER_4_TYPE_MaxParameterSize));
            // Each string field is cut at its fixed width and stripped of NULs at both ends. A
            // payload too short for a field makes Substring throw ArgumentOutOfRangeException, and
            // the fields decoded before it stay updated.
            TIMP014Output_LineFILTER_4_FILTER_4_FCY = payload.Substring(posRef, 10).Trim('\x00');
            posRef += 10;
            TIMP014Output_LineFILTER_4_FILTER_4_GAIN = payload.Substring(posRef, 7).Trim('\x00');
            posRef += 7;
            TIMP014Output_LineFILTER_4_FILTER_4_SLOPE = payload.Substring(posRef, 7).Trim('\x00');
            posRef += 7;
            TIMP014Output_LineFILTER_4_FILTER_4_SFT = payload.Substring(posRef, 3).Trim('\x00');
            posRef += 3;
            TIMP014Output_LineFILTER_4_FILTER_4_BW = payload.Substring(posRef, 7).Trim('\x00');
            posRef += 7;
            // Decoded from the position left after the BW field. Assigned through the setter, so a
            // value above 2 is clamped to 2.
            TIMP014Output_LineFILTER_4_FILTER_4_ENABLE = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref posRef, TIMP014Output_LineFILTER_4_FILTER_4_ENABLE_MaxParameterSize));
        }
        #endregion

        #region internal class Elements

        /// <summary>
        /// Accepts 0 through 11 inclusive. The setter clamps before calling this, so input arriving
        /// through the property is already in range; IsValid also calls it on the stored value.
        /// </summary>
        protected bool IsValidTIMP014Output_LineFILTER_4_FILTER_4_TYPE(byte timp014output_linefilter_4_filter_4_type)
        { 
            bool bValid = true;
            if (timp014output_linefilter_4_filter_4_type < 0 || timp014output_linefilter_4_filter_4_type > 11)
            {
                //Outside of a valid range
                bValid = false;
            }
            else if (! (timp014output_linefilter_4_filter_4_type % 1 ==0) && !(timp014output_linefilter_4_filter_4_type == 11))
            {
                // Not equal to a valid value
                bValid = false;
            }
            return bValid;
        }
        /// <summary>
        /// Rejects null and any string longer than 10 characters. An empty string passes, which is
        /// what the constructor and the defaults rely on.
        /// </summary>
        protected bool IsValidTIMP014Output_LineFILTER_4_FILTER_4_FCY(string timp014output_linefilter_4_filter_4_fcy)
        { 
            bool bValid = true;
            if (timp014output_linefilter_4_filter_4_fcy == null || timp014output_linefilter_4_filter_4_fcy.Length < 0 || timp014output_linefilter_4_filter_4_fcy.Length > 10)
            {
                // Not within the list of possible values.
                bValid = false;
            }
            return bValid;
        }
        /// <summary>
        /// Rejects null and any string longer than 7 characters. An empty string passes.
        /// </summary>
        protected bool IsValidTIMP014Output_LineFILTER_4_FILTER_4_GAIN(string timp014output_linefilter_4_filter_4_gain)
        { 
            bool bValid = true;
            if (timp014output_linefilter_4_filter_4_gain == null || timp014output_linefilter_4_filter_4_gain.Length < 0 || timp014output_linefilter_4_filter_4_gain.Length > 7)
            {
                // Not within the list of possible values.
                bValid = false;
            }
            return bValid;
        }
        /// <summary>
        /// Same 7-character limit as GAIN. Null fails and an empty string passes.
        /// </summary>
        protected bool IsValidTIMP014Output_LineFILTER_4_FILTER_4_SLOPE(string timp014output_linefilter_4_filter_4_slope)
        { 
            bool bValid = true;
            if (timp014output_linefilter_4_filter_4_slope == null || timp014output_linefilter_4_filter_4_slope.Length < 0 || timp014output_linefilter_4_filter_4_slope.Length > 7)
            {
                // Not within the list of possible values.
                bValid = false;
            }
            return bValid;
        }
        /// <summary>
        /// Rejects null and any string longer than 3 characters. An empty string passes.
        /// </summary>
        protected bool IsValidTIMP014Output_LineFILTER_4_FILTER_4_SFT(string timp014output_linefilter_4_filter_4_sft)
        { 
            bool bValid = true;
            if (timp014output_linefilter_4_filter_4_sft == null || timp014output_linefilter_4_filter_4_sft.Length < 0 || timp014output_linefilter_4_filter_4_sft.Length > 3)
            {
                // Not within the list of possible values.
                bValid = false;
            }
            return bValid;
        }
        /// <summary>
        /// Rejects null and any string longer than 7 characters. An empty string passes.
        /// </summary>
        protected bool IsValidTIMP014Output_LineFILTER_4_FILTER_4_BW(string timp014output_linefilter_4_filter_4_bw)
        { 
            bool bValid = true;
            if (timp014output_linefilter_4_filter_4_bw == null || timp014output_linefilter_4_filter_4_bw.Length < 0 || timp014output_linefilter_4_filter_4_bw.Length > 7)
            {
                // Not within the list of possible values.
                bValid = false;
            }
            return bValid;
        }
        /// <summary>
        /// Accepts 0 through 2 inclusive, the same range the ENABLE setter clamps to.
        /// </summary>
        protected bool IsValidTIMP014Output_LineFILTER_4_FILTER_4_ENABLE(byte timp014output_linefilter_4_filter_4_enable)
        { 
            bool bValid = true;
            if (timp014output_linefilter_4_filter_4_enable < 0 || timp014output_linefilter_4_filter_4_enable > 2)
            {
                //Outside of a valid range
                bValid = false;
            }
            else if (! (timp014output_linefilter_4_filter_4_enable % 1 ==0) && !(timp014output_linefilter_4_filter_4_enable == 2))
            {
                // Not equal to a valid value
                bValid = false;
            }
            return bValid;
        }
        /// <summary>
        /// Accepts IDs up to 4294967040, the same ceiling the ID setter clamps to.
        /// </summary>
        protected bool IsValidID(uint id)
        { 
            bool bValid = true;
            if (id < 0 || id > 4294967040)
            {
                //Outside of a valid range
                bValid = false;
            }
            else if (! (id % 1 ==0) && !(id == 4294967040))
            {
                // Not equal to a valid value
                bValid = false;
            }
            return bValid;
        }
        /// <summary>
        /// Rejects null and labels longer than 255 characters. An empty label passes.
        /// </summary>
        protected bool IsValidRmrLabel(string rmrlabel)
        { 
            bool bValid = true;
            if (rmrlabel == null || rmrlabel.Length < 0 || rmrlabel.Length > 255)
            {
                // Not within the list of possible values.
                bValid = false;
            }
            return bValid;
        }
        #endregion

        #region Members
        /// <summary>
        /// The single backing store for all nine property values. The properties, Equals and
        /// IsValid all read these fields directly. When marshaled, the attribute lays the fields
        /// out in declaration order with no padding between them.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Auto)]
        private struct STIMP014Output_LineFILTER_4
        {
            public byte TIMP014Output_LineFILTER_4_FILTER_4_TYPE; /*0=BPF, 1=LPF8, 2=LPF12, 3=LPF16, 4=LPF24, 5=HPF8, 6=HPF12, 7=HPF16, 8=BSF8, 9=BSF12, 10=BSF16, 11=CUSTOM*/

            public string TIMP014Output_LineFILTER_4_FILTER_4_FCY; /*Center frequency (Hz)*/

            public string TIMP014Output_LineFILTER_4_FILTER_4_GAIN; /*Gain ripple (dB)*/

            public string TIMP014Output_LineFILTER_4_FILTER_4_SLOPE; /*Slope (dB/oct)*/

            public string TIMP014Output_LineFILTER_4_FILTER_4_SFT; /*Order of slope measure start from fcY band.*/

            public string TIMP014Output_LineFILTER_4_FILTER_4_BW; /*Bandwidth (Hz)*/

            public byte TIMP014Output_LineFILTER_4_FILTER_4_ENABLE; /*0=Disable, 1=Enable, 2=User definition*/

            public uint ID; // RoomER object ID. UINT32 in device.

            public string RmrLabel; // RoomER RMR label.
        }

        /// <summary>
        /// A mutable struct held in a field, so the setters change its members in place. The copy
        /// constructor copies values through SetValues, not by copying this field.
        /// </summary>
        private STIMP014Output_LineFILTER_4 _TIMP014Output_LineFILTER_4;

        protected List<XElement> _UnknownNodes = new List<XElement>(); // elements    that don't look like strings, numbers, or dates
        protected List<XAttribute> _UnknownAttributes = new List<XAttribute>(); // attributes that don't look like strings, numbers, or dates

        // Send OnPropertyChanged notification
        private bool _SendNotification = true;
        #endregion

        #region Event Trigger
        public virtual event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Raises PropertyChanged only when a handler is attached and _SendNotification is true,
        /// which it is from the start. The name passed must match the property name exactly for
        /// listeners that match by name.
        /// </summary>
        protected virtual void OnPropertyChanged(String name)
        {
            if (PropertyChanged != null && _SendNotification)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }
        #endregion
    }
}
