/*
 * Holds the settings of one filter block as a bindable object. It stores a byte type code, five
 * text values limited to 10, 7, 7, 3 and 7 characters, a byte enable flag, a numeric ID and a
 * label of up to 255 characters. Every write goes through a property setter that clamps bytes and
 * the ID, drops values its validator refuses, and raises PropertyChanged for the rest. The values
 * are written out as config lines, as single-parameter macro strings, and as a fixed-width payload
 * that SetEPACommandPayload reads back at the same offsets. The static ParameterNumber and
 * MaxParameterSize properties tie these formats together.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Xml.Linq;

#endregion

namespace ZenteZo
{
    /// <summary>
    /// Change notification comes from the setters, so code that writes the private struct directly
    /// bypasses both the validators and the PropertyChanged event.
    /// </summary>
    public class CTIMP018SRMicrophoneFILTER_2 : INotifyPropertyChanged
    {
        #region Structs

        /// <summary>
        /// Backing storage for every public property. Equals compares instances field by field on
        /// this struct, and IsValid runs the validators against it.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto, Pack = 1)]
        private struct STIMP018SRMicrophoneFILTER_2
        {
            /// <summary>
            /// Stored only after the setter clamps it to at most 11.
            /// </summary>
            public byte TIMP018SRMicrophoneFILTER_2_FILTER_2_TYPE;

            /// <summary>
            /// The five string fields default to null in a fresh struct, which is why the
            /// constructor assigns them before anything reads them.
            /// </summary>
            public string TIMP018SRMicrophoneFILTER_2_FILTER_2_FCY;
            public string TIMP018SRMicrophoneFILTER_2_FILTER_2_GAIN;
            public string TIMP018SRMicrophoneFILTER_2_FILTER_2_SLOPE;
            public string TIMP018SRMicrophoneFILTER_2_FILTER_2_SFT;
            public string TIMP018SRMicrophoneFILTER_2_FILTER_2_BW;
            /// <summary>
            /// Stored only after the setter clamps it to at most 2.
            /// </summary>
            public byte TIMP018SRMicrophoneFILTER_2_FILTER_2_ENABLE;
            /// <summary>
            /// Capped at 0xFFFFFF00 by its setter. It is used as the hash code and as the second
            /// field of every config line.
            /// </summary>
            public uint ID;
            /// <summary>
            /// Up to 255 characters, and not part of any config line or payload built in this
            /// class.
            /// </summary>
            public string RmrLabel;
        }

        #endregion

        #region Constructors

        /// <summary>
        /// Field initializers run before this body, so _SendNotification is already true here.
        /// </summary>
        public CTIMP018SRMicrophoneFILTER_2()
        {
            // Assigning the strings straight into the struct means no string field is null, even
            // before the setters run.
            _TIMP018SRMicrophoneFILTER_2.TIMP018SRMicrophoneFILTER_2_FILTER_2_FCY = String.Empty;
            _TIMP018SRMicrophoneFILTER_2.TIMP018SRMicrophoneFILTER_2_FILTER_2_GAIN = String.Empty;
            _TIMP018SRMicrophoneFILTER_2.TIMP018SRMicrophoneFILTER_2_FILTER_2_SLOPE = String.Empty;
            _TIMP018SRMicrophoneFILTER_2.TIMP018SRMicrophoneFILTER_2_FILTER_2_SFT = String.Empty;
            _TIMP018SRMicrophoneFILTER_2.TIMP018SRMicrophoneFILTER_2_FILTER_2_BW = String.Empty;
            _TIMP018SRMicrophoneFILTER_2.RmrLabel = String.Empty;

            // Runs through the public setters, so any PropertyChanged subscriber would be
            // notified. None can exist yet inside a constructor.
            SetDefaultValues();
        }

        /// <summary>
        /// Chains to the parameterless constructor so defaults are in place first. If the argument
        /// is null, the member access in SetValues throws NullReferenceException.
        /// </summary>
        public CTIMP018SRMicrophoneFILTER_2(CTIMP018SRMicrophoneFILTER_2 timp018srmicrophonefilter_2)
            : this()
        {
            // The copy passes through the setters, so a source value the validators reject leaves
            // the default in place rather than being copied.
            SetValues(timp018srmicrophonefilter_2);
        }

        ~CTIMP018SRMicrophoneFILTER_2()
        {
        }

        #endregion

        #region Properties

        /// <summary>
        /// Byte type code. Writes above 11 are clamped, so 200 becomes 11 and is stored, and
        /// PropertyChanged fires.
        /// </summary>
        public byte TIMP018SRMicrophoneFILTER_2_FILTER_2_TYPE
        {
            get { return _TIMP018SRMicrophoneFILTER_2.TIMP018SRMicrophoneFILTER_2_FILTER_2_TYPE; }
            set
            {
                byte newValue = value;

                // Clamping before validation means an out-of-range write is never dropped, only
                // lowered to the limit.
                if (newValue > 11)
                {
                    newValue = 11;
                }

                if (newValue < 0)
                {
                    newValue = 0;
                }

                // Reached only with a value from 0 to 11, which the validator accepts.
                if (IsValidTIMP018SRMicrophoneFILTER_2_FILTER_2_TYPE(newValue))
                {
                    _TIMP018SRMicrophoneFILTER_2.TIMP018SRMicrophoneFILTER_2_FILTER_2_TYPE = newValue;
                    OnPropertyChanged("TIMP018SRMicrophoneFILTER_2_FILTER_2_TYPE");
                }
            }
        }

        /// <summary>
        /// A value that is null or longer than 10 characters is dropped: the old value stays and no
        /// event is raised. A 10-character value is stored.
        /// </summary>
        public string TIMP018SRMicrophoneFILTER_2_FILTER_2_FCY
        {
            get { return _TIMP018SRMicrophoneFILTER_2.TIMP018SRMicrophoneFILTER_2_FILTER_2_FCY; }
            set
            {
                string newValue = value;

                // Failed validation is silent; callers that need to know must compare the property
                // before and after the write.
                if (IsValidTIMP018SRMicrophoneFILTER_2_FILTER_2_FCY(newValue))
                {
                    _TIMP018SRMicrophoneFILTER_2.TIMP018SRMicrophoneFILTER_2_FILTER_2_FCY = newValue;
                    OnPropertyChanged("TIMP018SRMicrophoneFILTER_2_FILTER_2_FCY");
                }
            }
        }

        /// <summary>
        /// Accepts any non-null string of up to 7 characters. Anything else leaves the current
        /// value unchanged.
        /// </summary>
        public string TIMP018SRMicrophoneFILTER_2_FILTER_2_GAIN
        {
            get { return _TIMP018SRMicrophoneFILTER_2.TIMP018SRMicrophoneFILTER_2_FILTER_2_GAIN; }
            set
            {
                string newValue = value;

                if (IsValidTIMP018SRMicrophoneFILTER_2_FILTER_2_GAIN(newValue))
                {
                    _TIMP018SRMicrophoneFILTER_2.TIMP018SRMicrophoneFILTER_2_FILTER_2_GAIN = newValue;
                    OnPropertyChanged("TIMP018SRMicrophoneFILTER_2_FILTER_2_GAIN");
                }
            }
        }

        /// <summary>
        /// Same rule as the gain property: non-null and at most 7 characters, otherwise the write
        /// is ignored.
        /// </summary>
        public string TIMP018SRMicrophoneFILTER_2_FILTER_2_SLOPE
        {
            get { return _TIMP018SRMicrophoneFILTER_2.TIMP018SRMicrophoneFILTER_2_FILTER_2_SLOPE; }
            set
            {
                string newValue = value;

                if (IsValidTIMP018SRMicrophoneFILTER_2_FILTER_2_SLOPE(newValue))
                {
                    _TIMP018SRMicrophoneFILTER_2.TIMP018SRMicrophoneFILTER_2_FILTER_2_SLOPE = newValue;
                    OnPropertyChanged("TIMP018SRMicrophoneFILTER_2_FILTER_2_SLOPE");
                }
            }
        }

        /// <summary>
        /// The tightest text limit in the class: at most 3 characters, matching the 3-character
        /// slot it fills in the payload.
        /// </summary>
        public string TIMP018SRMicrophoneFILTER_2_FILTER_2_SFT
        {
            get { return _TIMP018SRMicrophoneFILTER_2.TIMP018SRMicrophoneFILTER_2_FILTER_2_SFT; }
            set
            {
                string newValue = value;

                if (IsValidTIMP018SRMicrophoneFILTER_2_FILTER_2_SFT(newValue))
                {
                    _TIMP018SRMicrophoneFILTER_2.TIMP018SRMicrophoneFILTER_2_FILTER_2_SFT = newValue;
                    OnPropertyChanged("TIMP018SRMicrophoneFILTER_2_FILTER_2_SFT");
                }
            }
        }

        /// <summary>
        /// Non-null and at most 7 characters, otherwise ignored. This is the last of the five
        /// fixed-width text slots in the payload.
        /// </summary>
        public string TIMP018SRMicrophoneFILTER_2_FILTER_2_BW
        {
            get { return _TIMP018SRMicrophoneFILTER_2.TIMP018SRMicrophoneFILTER_2_FILTER_2_BW; }
            set
            {
                string newValue = value;

                if (IsValidTIMP018SRMicrophoneFILTER_2_FILTER_2_BW(newValue))
                {
                    _TIMP018SRMicrophoneFILTER_2.TIMP018SRMicrophoneFILTER_2_FILTER_2_BW = newValue;
                    OnPropertyChanged("TIMP018SRMicrophoneFILTER_2_FILTER_2_BW");
                }
            }
        }

        /// <summary>
        /// Byte flag limited to 0, 1 or 2. A write of 5 is clamped to 2 and stored.
        /// </summary>
        public byte TIMP018SRMicrophoneFILTER_2_FILTER_2_ENABLE
        {
            get { return _TIMP018SRMicrophoneFILTER_2.TIMP018SRMicrophoneFILTER_2_FILTER_2_ENABLE; }
            set
            {
                byte newValue = value;

                if (newValue > 2)
                {
                    newValue = 2;
                }

                if (newValue < 0)
                {
                    newValue = 0;
                }

                if (IsValidTIMP018SRMicrophoneFILTER_2_FILTER_2_ENABLE(newValue))
                {
                    _TIMP018SRMicrophoneFILTER_2.TIMP018SRMicrophoneFILTER_2_FILTER_2_ENABLE = newValue;
                    OnPropertyChanged("TIMP018SRMicrophoneFILTER_2_FILTER_2_ENABLE");
                }
            }
        }

        /// <summary>
        /// Writes above 0xFFFFFF00 are clamped to that value, so uint.MaxValue is stored as
        /// 0xFFFFFF00 and then notifies.
        /// </summary>
        public UInt32 ID
        {
            get { return _TIMP018SRMicrophoneFILTER_2.ID; }
            set
            {
                uint newValue = value;

                if (newValue > 0xFFFFFF00)
                {
                    newValue = 0xFFFFFF00;
                }

                if (newValue < 0)
                {
                    newValue = 0;
                }

                if (IsValidID(newValue))
                {
                    _TIMP018SRMicrophoneFILTER_2.ID = newValue;
                    OnPropertyChanged("ID");
                }
            }
        }

        /// <summary>
        /// Up to 255 characters, and null is refused. The label is only copied, compared and
        /// validated here, never serialized.
        /// </summary>
        public string RmrLabel
        {
            get { return _TIMP018SRMicrophoneFILTER_2.RmrLabel; }
            set
            {
                string newValue = value;

                if (IsValidRmrLabel(newValue))
                {
                    _TIMP018SRMicrophoneFILTER_2.RmrLabel = newValue;
                    OnPropertyChanged("RmrLabel");
                }
            }
        }

        /// <summary>
        /// Parameter numbers 1 to 7 are the same numbers written as the fourth field of each config
        /// line and matched by GetEPAMacroString.
        /// </summary>
        public static UInt32 TIMP018SRMicrophoneFILTER_2_FILTER_2_TYPE_ParameterNumber
        {
            get { return 1; }
        }

        /// <summary>
        /// Width of the type slot handed to C1Packet when the payload is built and parsed.
        /// </summary>
        public static UInt32 TIMP018SRMicrophoneFILTER_2_FILTER_2_TYPE_MaxParameterSize
        {
            get { return 3; }
        }

        public static UInt32 TIMP018SRMicrophoneFILTER_2_FILTER_2_TYPE_PropertyID
        {
            get { return 1713; }
        }

        public static UInt32 TIMP018SRMicrophoneFILTER_2_FILTER_2_FCY_ParameterNumber
        {
            get { return 2; }
        }

        /// <summary>
        /// Matches both the FCY validator limit and the 10 characters that SetEPACommandPayload
        /// reads at this offset.
        /// </summary>
        public static UInt32 TIMP018SRMicrophoneFILTER_2_FILTER_2_FCY_MaxParameterSize
        {
            get { return 10; }
        }

        public static UInt32 TIMP018SRMicrophoneFILTER_2_FILTER_2_FCY_PropertyID
        {
            get { return 1714; }
        }

        public static UInt32 TIMP018SRMicrophoneFILTER_2_FILTER_2_GAIN_ParameterNumber
        {
            get { return 3; }
        }

        /// <summary>
        /// Matches the gain validator limit and the 7-character read in SetEPACommandPayload.
        /// </summary>
        public static UInt32 TIMP018SRMicrophoneFILTER_2_FILTER_2_GAIN_MaxParameterSize
        {
            get { return 7; }
        }

        public static UInt32 TIMP018SRMicrophoneFILTER_2_FILTER_2_GAIN_PropertyID
        {
            get { return 1715; }
        }

        public static UInt32 TIMP018SRMicrophoneFILTER_2_FILTER_2_SLOPE_ParameterNumber
        {
            get { return 4; }
        }

        /// <summary>
        /// Matches the slope validator limit and the 7-character read in SetEPACommandPayload.
        /// </summary>
        public static UInt32 TIMP018SRMicrophoneFILTER_2_FILTER_2_SLOPE_MaxParameterSize
        {
            get { return 7; }
        }

        public static UInt32 TIMP018SRMicrophoneFILTER_2_FILTER_2_SLOPE_PropertyID
        {
            get { return 1716; }
        }

        public static UInt32 TIMP018SRMicrophoneFILTER_2_FILTER_2_SFT_ParameterNumber
        {
            get { return 5; }
        }

        /// <summary>
        /// Matches the SFT validator limit and the 3-character read in SetEPACommandPayload.
        /// </summary>
        public static UInt32 TIMP018SRMicrophoneFILTER_2_FILTER_2_SFT_MaxParameterSize
        {
            get { return 3; }
        }

        public static UInt32 TIMP018SRMicrophoneFILTER_2_FILTER_2_SFT_PropertyID
        {
            get { return 1717; }
        }

        public static UInt32 TIMP018SRMicrophoneFILTER_2_FILTER_2_BW_ParameterNumber
        {
            get { return 6; }
        }

        /// <summary>
        /// Matches the BW validator limit and the 7-character read in SetEPACommandPayload.
        /// </summary>
        public static UInt32 TIMP018SRMicrophoneFILTER_2_FILTER_2_BW_MaxParameterSize
        {
            get { return 7; }
        }

        public static UInt32 TIMP018SRMicrophoneFILTER_2_FILTER_2_BW_PropertyID
        {
            get { return 1718; }
        }

        public static UInt32 TIMP018SRMicrophoneFILTER_2_FILTER_2_ENABLE_ParameterNumber
        {
            get { return 7; }
        }

        /// <summary>
        /// Width of the enable slot, the last field in the payload.
        /// </summary>
        public static UInt32 TIMP018SRMicrophoneFILTER_2_FILTER_2_ENABLE_MaxParameterSize
        {
            get { return 6; }
        }

        public static UInt32 TIMP018SRMicrophoneFILTER_2_FILTER_2_ENABLE_PropertyID
        {
            get { return 1719; }
        }

        /// <summary>
        /// Zero, since ID has no slot of its own among parameters 1 to 7.
        /// </summary>
        public static UInt32 ID_ParameterNumber
        {
            get { return 0; }
        }

        /// <summary>
        /// Zero, so adding it in GetEPAPayloadLength leaves the total unchanged.
        /// </summary>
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

        /// <summary>
        /// Zero, and unlike ID it is not even added in GetEPAPayloadLength.
        /// </summary>
        public static UInt32 RmrLabel_MaxParameterSize
        {
            get { return 0; }
        }

        public static UInt32 RmrLabel_PropertyID
        {
            get { return 0x00010002; }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Writes through the setters, so every default passes validation and raises
        /// PropertyChanged when subscribers and notification allow. Zero and empty strings are all
        /// accepted.
        /// </summary>
        public virtual void SetDefaultValues()
        {
            TIMP018SRMicrophoneFILTER_2_FILTER_2_TYPE = 0;
            TIMP018SRMicrophoneFILTER_2_FILTER_2_FCY = "";
            TIMP018SRMicrophoneFILTER_2_FILTER_2_GAIN = "";
            TIMP018SRMicrophoneFILTER_2_FILTER_2_SLOPE = "";
            TIMP018SRMicrophoneFILTER_2_FILTER_2_SFT = "";
            TIMP018SRMicrophoneFILTER_2_FILTER_2_BW = "";
            TIMP018SRMicrophoneFILTER_2_FILTER_2_ENABLE = 0;
            ID = 0;
            RmrLabel = "";
        }

        /// <summary>
        /// Copies in declaration order through the setters, so each assignment validates and
        /// notifies on its own. A source string that fails its validator leaves the current value
        /// as it was.
        /// </summary>
        public void SetValues(CTIMP018SRMicrophoneFILTER_2 timp018srmicrophonefilter_2)
        {
            TIMP018SRMicrophoneFILTER_2_FILTER_2_TYPE = timp018srmicrophonefilter_2.TIMP018SRMicrophoneFILTER_2_FILTER_2_TYPE;
            TIMP018SRMicrophoneFILTER_2_FILTER_2_FCY = timp018srmicrophonefilter_2.TIMP018SRMicrophoneFILTER_2_FILTER_2_FCY;
            TIMP018SRMicrophoneFILTER_2_FILTER_2_GAIN = timp018srmicrophonefilter_2.TIMP018SRMicrophoneFILTER_2_FILTER_2_GAIN;
            TIMP018SRMicrophoneFILTER_2_FILTER_2_SLOPE = timp018srmicrophonefilter_2.TIMP018SRMicrophoneFILTER_2_FILTER_2_SLOPE;
            TIMP018SRMicrophoneFILTER_2_FILTER_2_SFT = timp018srmicrophonefilter_2.TIMP018SRMicrophoneFILTER_2_FILTER_2_SFT;
            TIMP018SRMicrophoneFILTER_2_FILTER_2_BW = timp018srmicrophonefilter_2.TIMP018SRMicrophoneFILTER_2_FILTER_2_BW;
            TIMP018SRMicrophoneFILTER_2_FILTER_2_ENABLE = timp018srmicrophonefilter_2.TIMP018SRMicrophoneFILTER_2_FILTER_2_ENABLE;
            ID = timp018srmicrophonefilter_2.ID;
            RmrLabel = timp018srmicrophonefilter_2.RmrLabel;
        }

        /// <summary>
        /// Returns false for null or any other type, because the is test fails first. Strings
        /// compare by content through the string == operator, so two instances built from the same
        /// values are equal.
        /// </summary>
        public override bool Equals(object other)
        {
            return other is CTIMP018SRMicrophoneFILTER_2 &&
                   (_TIMP018SRMicrophoneFILTER_2.TIMP018SRMicrophoneFILTER_2_FILTER_2_TYPE ==
                    ((CTIMP018SRMicrophoneFILTER_2) other)._TIMP018SRMicrophoneFILTER_2
                        .TIMP018SRMicrophoneFILTER_2_FILTER_2_TYPE &&
                    _TIMP018SRMicrophoneFILTER_2.TIMP018SRMicrophoneFILTER_2_FILTER_2_FCY ==
                    ((CTIMP018SRMicrophoneFILTER_2) other)._TIMP018SRMicrophoneFILTER_2
                        .TIMP018SRMicrophoneFILTER_2_FILTER_2_FCY &&
                    _TIMP018SRMicrophoneFILTER_2.TIMP018SRMicrophoneFILTER_2_FILTER_2_GAIN ==
                    ((CTIMP018SRMicrophoneFILTER_2) other)._TIMP018SRMicrophoneFILTER_2
                        .TIMP018SRMicrophoneFILTER_2_FILTER_2_GAIN &&
                    _TIMP018SRMicrophoneFILTER_2.TIMP018SRMicrophoneFILTER_2_FILTER_2_SLOPE ==
                    ((CTIMP018SRMicrophoneFILTER_2) other)._TIMP018SRMicrophoneFILTER_2
                        .TIMP018SRMicrophoneFILTER_2_FILTER_2_SLOPE &&
                    _TIMP018SRMicrophoneFILTER_2.TIMP018SRMicrophoneFILTER_2_FILTER_2_SFT ==
                    ((CTIMP018SRMicrophoneFILTER_2) other)._TIMP018SRMicrophoneFILTER_2
                        .TIMP018SRMicrophoneFILTER_2_FILTER_2_SFT &&
                    _TIMP018SRMicrophoneFILTER_2.TIMP018SRMicrophoneFILTER_2_FILTER_2_BW ==
                    ((CTIMP018SRMicrophoneFILTER_2) other)._TIMP018SRMicrophoneFILTER_2
                        .TIMP018SRMicrophoneFILTER_2_FILTER_2_BW &&
                    _TIMP018SRMicrophoneFILTER_2.TIMP018SRMicrophoneFILTER_2_FILTER_2_ENABLE ==
                    ((CTIMP018SRMicrophoneFILTER_2) other)._TIMP018SRMicrophoneFILTER_2
                        .TIMP018SRMicrophoneFILTER_2_FILTER_2_ENABLE &&
                    _TIMP018SRMicrophoneFILTER_2.ID == ((CTIMP018SRMicrophoneFILTER_2) other)._TIMP018SRMicrophoneFILTER_2.ID &&
                    _TIMP018SRMicrophoneFILTER_2.RmrLabel == ((CTIMP018SRMicrophoneFILTER_2) other)._TIMP018SRMicrophoneFILTER_2.RmrLabel);
        }

        /// <summary>
        /// Only ID is hashed. Equal instances always share an ID, so hashing stays consistent with
        /// Equals, while instances that differ only in other fields collide.
        /// </summary>
        public override int GetHashCode()
        {
            return ID.GetHashCode();
        }

        /// <summary>
        /// Rechecks every stored field with the same validators the setters use. The validators are
        /// protected and not virtual, but this method is virtual and can be overridden.
        /// </summary>
        public virtual bool IsValid()
        {
            return (IsValidTIMP018SRMicrophoneFILTER_2_FILTER_2_TYPE(_TIMP018SRMicrophoneFILTER_2.
                TIMP018SRMicrophoneFILTER_2_FILTER_2_TYPE) &&
                    IsValidTIMP018SRMicrophoneFILTER_2_FILTER_2_FCY(_TIMP018SRMicrophoneFILTER_2.
                        TIMP018SRMicrophoneFILTER_2_FILTER_2_FCY) &&
                    IsValidTIMP018SRMicrophoneFILTER_2_FILTER_2_GAIN(_TIMP018SRMicrophoneFILTER_2.
                        TIMP018SRMicrophoneFILTER_2_FILTER_2_GAIN) &&
                    IsValidTIMP018SRMicrophoneFILTER_2_FILTER_2_SLOPE(_TIMP018SRMicrophoneFILTER_2.
                        TIMP018SRMicrophoneFILTER_2_FILTER_2_SLOPE) &&
                    IsValidTIMP018SRMicrophoneFILTER_2_FILTER_2_SFT(_TIMP018SRMicrophoneFILTER_2.
                        TIMP018SRMicrophoneFILTER_2_FILTER_2_SFT) &&
                    IsValidTIMP018SRMicrophoneFILTER_2_FILTER_2_BW(_TIMP018SRMicrophoneFILTER_2.
                        TIMP018SRMicrophoneFILTER_2_FILTER_2_BW) &&
                    IsValidTIMP018SRMicrophoneFILTER_2_FILTER_2_ENABLE(_TIMP018SRMicrophoneFILTER_2.
                        TIMP018SRMicrophoneFILTER_2_FILTER_2_ENABLE) &&
                    IsValidID(_TIMP018SRMicrophoneFILTER_2.ID) &&
                    IsValidRmrLabel(_TIMP018SRMicrophoneFILTER_2.RmrLabel));
        }

        /// <summary>
        /// Builds the shared prefix "8,&lt;ID&gt;,". With ID 5 the prefix is "8,5,", and the
        /// overload below appends seven lines to it.
        /// </summary>
        public virtual void GetEPAConfigString(ref string configString)
        {
            string configBeginning = string.Format("{0},{1},", (ushort) 8, ID);

            GetEPAConfigString(configBeginning, ref configString);
        }

        /// <summary>
        /// Appends rather than replaces, so callers can gather several blocks into one string. Each
        /// line is prefix, sub-block 8, parameter number, value and CRLF; with prefix "8,5," and
        /// type 3 the first line is "8,5,8,1,3\r\n".
        /// </summary>
        public virtual void GetEPAConfigString(string configBeginning, ref string configString)
        {
            // Parameters follow the ParameterNumber values 1 to 7 in order. ID and RmrLabel get no
            // line of their own.
            configString
                += string.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort) (8), (ushort) (1),
                                 TIMP018SRMicrophoneFILTER_2_FILTER_2_TYPE);
            configString
                += string.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort) (8), (ushort) (2),
                                 TIMP018SRMicrophoneFILTER_2_FILTER_2_FCY);
            configString
                += string.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort) (8), (ushort) (3),
                                 TIMP018SRMicrophoneFILTER_2_FILTER_2_GAIN);
            configString
                += string.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort) (8), (ushort) (4),
                                 TIMP018SRMicrophoneFILTER_2_FILTER_2_SLOPE);
            configString
                += string.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort) (8), (ushort) (5),
                                 TIMP018SRMicrophoneFILTER_2_FILTER_2_SFT);
            configString
                += string.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort) (8), (ushort) (6),
                                 TIMP018SRMicrophoneFILTER_2_FILTER_2_BW);
            configString
                += string.Format("{0}{1},{2},{3}\r\n", configBeginning, (ushort) (8), (ushort) (7),
                                 TIMP018SRMicrophoneFILTER_2_FILTER_2_ENABLE);
        }

        /// <summary>
        /// Overwrites configString instead of appending. With ID 5 it becomes "8,5", with no
        /// trailing comma or line break.
        /// </summary>
        public virtual void GetEPAGroupConfigString(ref string configString)
        {
            configString = string.Format("{0},{1}", (ushort) (8), ID);
        }

        /// <summary>
        /// Produces "prefix,value" for one parameter of sub-block 8. Any other sub-block, or a
        /// parameter outside 1 to 7, leaves macrostring empty.
        /// </summary>
        public virtual void GetEPAMacroString(string prefix, uint subBlockNumber, uint parameterNumber,
                                              ref string macrostring)
        {
            // Cleared first, so an unmatched request returns empty rather than whatever the caller
            // passed in.
            macrostring = string.Empty;

            string configBeginning = string.Format("{0},{1},{2},", prefix, subBlockNumber, parameterNumber);
            if (subBlockNumber == (ushort) 8)
            {
                // For example, prefix "P", parameter 3 and a gain of "-6" give "P,-6".
                switch (parameterNumber)
                {
                    case 1:
                        {
                            macrostring = string.Format("{0},{1}", prefix, TIMP018SRMicrophoneFILTER_2_FILTER_2_TYPE);

                            break;
                        }

                    case 2:
                        {
                            macrostring = string.Format("{0},{1}", prefix, TIMP018SRMicrophoneFILTER_2_FILTER_2_FCY);

                            break;
                        }

                    case 3:
                        {
                            macrostring = string.Format("{0},{1}", prefix, TIMP018SRMicrophoneFILTER_2_FILTER_2_GAIN);

                            break;
                        }

                    case 4:
                        {
                            macrostring = string.Format("{0},{1}", prefix, TIMP018SRMicrophoneFILTER_2_FILTER_2_SLOPE);

                            break;
                        }

                    case 5:
                        {
                            macrostring = string.Format("{0},{1}", prefix, TIMP018SRMicrophoneFILTER_2_FILTER_2_SFT);

                            break;
                        }

                    case 6:
                        {
                            macrostring = string.Format("{0},{1}", prefix, TIMP018SRMicrophoneFILTER_2_FILTER_2_BW);

                            break;
                        }

                    case 7:
                        {
                            macrostring = string.Format("{0},{1}", prefix, TIMP018SRMicrophoneFILTER_2_FILTER_2_ENABLE);

                            break;
                        }
                }
            }
        }

        /// <summary>
        /// Adds the MaxParameterSize values: 3 + 10 + 7 + 7 + 3 + 7 + 6 + 0 = 43, returned as the
        /// text "43".
        /// </summary>
        public virtual void GetEPAPayloadLength(ref string payloadLength)
        {
            uint length = TIMP018SRMicrophoneFILTER_2_FILTER_2_TYPE_MaxParameterSize
                          + TIMP018SRMicrophoneFILTER_2_FILTER_2_FCY_MaxParameterSize
                          + TIMP018SRMicrophoneFILTER_2_FILTER_2_GAIN_MaxParameterSize
                          + TIMP018SRMicrophoneFILTER_2_FILTER_2_SLOPE_MaxParameterSize
                          + TIMP018SRMicrophoneFILTER_2_FILTER_2_SFT_MaxParameterSize
                          + TIMP018SRMicrophoneFILTER_2_FILTER_2_BW_MaxParameterSize
                          + TIMP018SRMicrophoneFILTER_2_FILTER_2_ENABLE_MaxParameterSize
                          + ID_MaxParameterSize;

            payloadLength = string.Format("{0}", length);
        }

        /// <summary>
        /// Builds the wire payload in parameter order 1 to 7 and appends to what payload already
        /// holds. The five string fields are padded with '\0' to their full MaxParameterSize width,
        /// so the fixed offsets in SetEPACommandPayload line up.
        /// </summary>
        public virtual void GetEPACommandPayload(ref string payload)
        {
            // The numeric fields go through C1Packet with their slot width and their decimal digit
            // count. For example, type 11 is passed with width 3 and digit count 2.
            payload += C1Packet.ConvertNumberToString(TIMP018SRMicrophoneFILTER_2_FILTER_2_TYPE,
                                                      TIMP018SRMicrophoneFILTER_2_FILTER_2_TYPE_MaxParameterSize,
                                                      TIMP018SRMicrophoneFILTER_2_FILTER_2_TYPE.ToString().Length);
            // PadRight never truncates, but the validators keep each stored string within its
            // MaxParameterSize, so every text slot is exactly its width.
            payload += TIMP018SRMicrophoneFILTER_2_FILTER_2_FCY.PadRight((int)TIMP018SRMicrophoneFILTER_2_FILTER_2_FCY_MaxParameterSize, '\0');
            payload += TIMP018SRMicrophoneFILTER_2_FILTER_2_GAIN.PadRight((int)TIMP018SRMicrophoneFILTER_2_FILTER_2_GAIN_MaxParameterSize, '\0');
            payload += TIMP018SRMicrophoneFILTER_2_FILTER_2_SLOPE.PadRight((int)TIMP018SRMicrophoneFILTER_2_FILTER_2_SLOPE_MaxParameterSize, '\0');
            payload += TIMP018SRMicrophoneFILTER_2_FILTER_2_SFT.PadRight((int)TIMP018SRMicrophoneFILTER_2_FILTER_2_SFT_MaxParameterSize, '\0');
            payload += TIMP018SRMicrophoneFILTER_2_FILTER_2_BW.PadRight((int)TIMP018SRMicrophoneFILTER_2_FILTER_2_BW_MaxParameterSize, '\0');
            payload += C1Packet.ConvertNumberToString(TIMP018SRMicrophoneFILTER_2_FILTER_2_ENABLE,
                                                      TIMP018SRMicrophoneFILTER_2_FILTER_2_ENABLE_MaxParameterSize,
                                                      TIMP018SRMicrophoneFILTER_2_FILTER_2_ENABLE.ToString().Length);
        }

        /// <summary>
        /// Reads fields in the same order and at the same widths GetEPACommandPayload writes them.
        /// The values go through the setters, so they are validated and raise PropertyChanged.
        /// </summary>
        public virtual void SetEPACommandPayload(string payload)
        {
            // Shared cursor for the whole parse. It is passed by ref to C1Packet and advanced by
            // hand after each text slot.
            int startIndex = 0;

            TIMP018SRMicrophoneFILTER_2_FILTER_2_TYPE =
                Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref startIndex,
                                                              TIMP018SRMicrophoneFILTER_2_FILTER_2_TYPE_MaxParameterSize));
            // Trim('\0') strips the padding added by PadRight, so "1000" padded to 10 characters
            // reads back as "1000". Substring throws if the payload is shorter than the offset
            // plus width.
            TIMP018SRMicrophoneFILTER_2_FILTER_2_FCY = payload.Substring(startIndex, 10).Trim('\0');
            // Each advance must match the width just read; a different step would shift every
            // later field.
            startIndex += 10;
            TIMP018SRMicrophoneFILTER_2_FILTER_2_GAIN = payload.Substring(startIndex, 7).Trim('\0');
            startIndex += 7;
            TIMP018SRMicrophoneFILTER_2_FILTER_2_SLOPE = payload.Substring(startIndex, 7).Trim('\0');
            startIndex += 7;
            TIMP018SRMicrophoneFILTER_2_FILTER_2_SFT = payload.Substring(startIndex, 3).Trim('\0');
            startIndex += 3;
            TIMP018SRMicrophoneFILTER_2_FILTER_2_BW = payload.Substring(startIndex, 7).Trim('\0');
            startIndex += 7;
            // The enable flag is read last, from where the cursor stands after the BW slot.
            TIMP018SRMicrophoneFILTER_2_FILTER_2_ENABLE =
                Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref startIndex,
                                                              TIMP018SRMicrophoneFILTER_2_FILTER_2_ENABLE_MaxParameterSize));
        }

        /// <summary>
        /// Accepts 0 to 11, the same range the type setter clamps to.
        /// </summary>
        protected bool IsValidTIMP018SRMicrophoneFILTER_2_FILTER_2_TYPE(byte timp018srmicrophonefilter_2_filter_2_type)
        {
            bool valid = true;

            if ((timp018srmicrophonefilter_2_filter_2_type < 0) || (timp018srmicrophonefilter_2_filter_2_type > 11))
            {
                valid = false;
            }
            else
            {
                if ((timp018srmicrophonefilter_2_filter_2_type % 1) != 0
                    && (timp018srmicrophonefilter_2_filter_2_type != 11))
                {
                    valid = false;
                }
            }

            return valid;
        }

        /// <summary>
        /// Shared rule for text fields: null fails, and so does any length over the field's limit,
        /// here 10. An empty string passes.
        /// </summary>
        protected bool IsValidTIMP018SRMicrophoneFILTER_2_FILTER_2_FCY(string timp018srmicrophonefilter_2_filter_2_fcy)
        {
            bool valid = true;

            if (timp018srmicrophonefilter_2_filter_2_fcy == null || timp018srmicrophonefilter_2_filter_2_fcy.Length < 0 ||
                timp018srmicrophonefilter_2_filter_2_fcy.Length > 10)
            {
                valid = false;
            }

            return valid;
        }

        /// <summary>
        /// Null or more than 7 characters fails. Empty passes, which is the default value.
        /// </summary>
        protected bool IsValidTIMP018SRMicrophoneFILTER_2_FILTER_2_GAIN(string timp018srmicrophonefilter_2_filter_2_gain)
        {
            bool valid = true;

            if (timp018srmicrophonefilter_2_filter_2_gain == null
                || timp018srmicrophonefilter_2_filter_2_gain.Length < 0
                || timp018srmicrophonefilter_2_filter_2_gain.Length > 7)
            {
                valid = false;
            }

            return valid;
        }

        /// <summary>
        /// Null or more than 7 characters fails.
        /// </summary>
        protected bool IsValidTIMP018SRMicrophoneFILTER_2_FILTER_2_SLOPE(string timp018srmicrophonefilter_2_filter_2_slope)
        {
            bool valid = true;

            if (timp018srmicrophonefilter_2_filter_2_slope == null
                || timp018srmicrophonefilter_2_filter_2_slope.Length < 0
                || timp018srmicrophonefilter_2_filter_2_slope.Length > 7)
            {
                valid = false;
            }

            return valid;
        }

        /// <summary>
        /// Null or more than 3 characters fails.
        /// </summary>
        protected bool IsValidTIMP018SRMicrophoneFILTER_2_FILTER_2_SFT(string timp018srmicrophonefilter_2_filter_2_sft)
        {
            bool valid = true;

            if (timp018srmicrophonefilter_2_filter_2_sft == null || timp018srmicrophonefilter_2_filter_2_sft.Length < 0 ||
                timp018srmicrophonefilter_2_filter_2_sft.Length > 3)
            {
                valid = false;
            }

            return valid;
        }

        /// <summary>
        /// Null or more than 7 characters fails.
        /// </summary>
        protected bool IsValidTIMP018SRMicrophoneFILTER_2_FILTER_2_BW(string timp018srmicrophonefilter_2_filter_2_bw)
        {
            bool valid = true;

            if (timp018srmicrophonefilter_2_filter_2_bw == null || timp018srmicrophonefilter_2_filter_2_bw.Length < 0 ||
                timp018srmicrophonefilter_2_filter_2_bw.Length > 7)
            {
                valid = false;
            }

            return valid;
        }

        /// <summary>
        /// Accepts 0, 1 and 2, the range the enable setter clamps to.
        /// </summary>
        protected bool IsValidTIMP018SRMicrophoneFILTER_2_FILTER_2_ENABLE(byte timp018srmicrophonefilter_2_filter_2_enable
            )
        {
            bool valid = true;

            if ((timp018srmicrophonefilter_2_filter_2_enable < 0) ||
                (timp018srmicrophonefilter_2_filter_2_enable > 2))
            {
                valid = false;
            }
            else
            {
                if ((timp018srmicrophonefilter_2_filter_2_enable % 1) != 0
                    && (timp018srmicrophonefilter_2_filter_2_enable != 2))
                {
                    valid = false;
                }
            }

            return valid;
        }

        /// <summary>
        /// Accepts any value up to and including 0xFFFFFF00, the cap the ID setter applies.
        /// </summary>
        protected bool IsValidID(uint id)
        {
            bool valid = true;

            if ((id < 0) || (id > 0xFFFFFF00))
            {
                valid = false;
            }
            else
            {
                if ((id % 1) != 0 && (id != 0xFFFFFF00))
                {
                    valid = false;
                }
            }

            return valid;
        }

        /// <summary>
        /// Null or more than 255 characters fails. Empty passes.
        /// </summary>
        protected bool IsValidRmrLabel(string rmrlabel)
        {
            bool valid = true;

            if (rmrlabel == null || rmrlabel.Length < 0 || rmrlabel.Length > 255)
            {
                valid = false;
            }

            return valid;
        }

        #endregion

        #region Indexers

        #region Index 0

        #endregion

        #endregion

        #region Events

        #region Events implemented

        /// <summary>
        /// Raised from OnPropertyChanged with the property name, after the new value is already
        /// stored.
        /// </summary>
        public virtual event PropertyChangedEventHandler PropertyChanged;

        #endregion

        #endregion

        #region Delegates

        #endregion

        #region Fields

        #region Fields - no instance

        #endregion

        #region Fields - instance

        /// <summary>
        /// A value-type field, so the struct's contents live inside each instance and are never
        /// shared between instances.
        /// </summary>
        private STIMP018SRMicrophoneFILTER_2 _TIMP018SRMicrophoneFILTER_2;

        protected List<XElement> _UnknownNodes = new List<XElement>();
        protected List<XAttribute> _UnknownAttributes = new List<XAttribute>();

        #endregion

        #endregion

        #region Methods

        #region Methods implementing interfaces

        #endregion

        #region Methods protected

        #endregion

        #region Methods virtual

        /// <summary>
        /// Raises the event only when it has subscribers and notification is enabled. Setters call
        /// it after storing, so handlers see the new value.
        /// </summary>
        protected virtual void OnPropertyChanged(string name)
        {
            if (PropertyChanged != null && _SendNotification)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }

        #endregion

        #region Methods overidden

        #endregion

        #region Methods - private

        #endregion

        #region Methods - static

        #endregion

        #endregion

        #region Operators

        #region Operators for casting

        #endregion

        #region Operators implemented

        #endregion

        #region Operators not implemented

        #endregion

        #endregion

        /// <summary>
        /// Starts as true. While true, every accepted property write raises PropertyChanged.
        /// </summary>
        private bool _SendNotification = true;
    }
}
