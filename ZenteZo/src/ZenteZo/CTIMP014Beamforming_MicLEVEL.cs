/*
 * Stores eight settings (a gain, a mute value, a maximum and a minimum gain, a locate flag, a
 * label, an ID and a second label) in one private struct. Each setting is exposed through a
 * property setter that first clamps, then validates, and only then stores the value and raises
 * PropertyChanged. A value that still fails validation is dropped without error, so the old value
 * stays. The six non-ID settings are written out three ways: as comma-separated config lines, as
 * one-parameter macro strings, and as a fixed-width command payload. SetEPACommandPayload reads
 * that payload back in the same field order and widths, so the writer and the reader must change
 * together.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Xml.Linq;

namespace ZenteZo
{
    public class CTIMP014Beamforming_MicLEVEL : INotifyPropertyChanged
    {
        /// <summary>
        /// Backing store for every property. It is a struct held in a field, so setters change it
        /// in place. Equals reads the other instance's copy directly.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto, Pack = 1)]
        private struct STIMP014Beamforming_MicLEVEL
        {
            public decimal TIMP014Beamforming_MicLEVEL_LEVEL_GAIN;

            public byte TIMP014Beamforming_MicLEVEL_LEVEL_MUTE;

            public decimal TIMP014Beamforming_MicLEVEL_LEVEL_MAX_GAIN;

            public decimal TIMP014Beamforming_MicLEVEL_LEVEL_MIN_GAIN;

            public byte TIMP014Beamforming_MicLEVEL_LEVEL_LOCATE;

            public string TIMP014Beamforming_MicLEVEL_LEVEL_LABEL;

            public uint ID;

            public string RmrLabel;
        }

        private STIMP014Beamforming_MicLEVEL _TIMP014Beamforming_MicLEVEL;

        /// <summary>
        /// Start as empty lists. No member shown here reads or writes them.
        /// </summary>
        protected List<XElement> _UnknownNodes = new List<XElement>();

        protected List<XAttribute> _UnknownAttributes = new List<XAttribute>();

        /// <summary>
        /// Gates OnPropertyChanged. Nothing shown here changes it from true.
        /// </summary>
        private bool _SendNotification = true;

        public decimal TIMP014Beamforming_MicLEVEL_LEVEL_GAIN
        {
            get
            {
                return _TIMP014Beamforming_MicLEVEL.TIMP014Beamforming_MicLEVEL_LEVEL_GAIN;
            }
            // The value is clamped to [-65, 20] and then must be a multiple of 0.5. For example,
            // 25 becomes 20 and is stored, 3.5 is stored, and 3.2 is rejected, leaving the old
            // gain in place with no notification.
            set
            {
                decimal newValue = value;
                if (newValue > 20m)
                {
                    newValue = 20m;
                }
                if (newValue < -65m)
                {
                    newValue = -65m;
                }
                if (IsValidTIMP014Beamforming_MicLEVEL_LEVEL_GAIN(newValue))
                {
                    _TIMP014Beamforming_MicLEVEL.TIMP014Beamforming_MicLEVEL_LEVEL_GAIN = newValue;
                    OnPropertyChanged("TIMP014Beamforming_MicLEVEL_LEVEL_GAIN");
                }
            }
        }

        public byte TIMP014Beamforming_MicLEVEL_LEVEL_MUTE
        {
            get
            {
                return _TIMP014Beamforming_MicLEVEL.TIMP014Beamforming_MicLEVEL_LEVEL_MUTE;
            }
            // Values above 2 become 2, so any byte ends up in the 0..2 range and is stored.
            set
            {
                byte b = value;
                if (b > 2)
                {
                    b = 2;
                }
                if (b < 0)
                {
                    b = 0;
                }
                if (IsValidTIMP014Beamforming_MicLEVEL_LEVEL_MUTE(b))
                {
                    _TIMP014Beamforming_MicLEVEL.TIMP014Beamforming_MicLEVEL_LEVEL_MUTE = b;
                    OnPropertyChanged("TIMP014Beamforming_MicLEVEL_LEVEL_MUTE");
                }
            }
        }

        public decimal TIMP014Beamforming_MicLEVEL_LEVEL_MAX_GAIN
        {
            get
            {
                return _TIMP014Beamforming_MicLEVEL.TIMP014Beamforming_MicLEVEL_LEVEL_MAX_GAIN;
            }
            // Same clamp and 0.5-step check as the gain setter. Nothing here keeps this value
            // above MIN_GAIN.
            set
            {
                decimal newValue = value;
                if (newValue > 20m)
                {
                    newValue = 20m;
                }
                if (newValue < -65m)
                {
                    newValue = -65m;
                }
                if (IsValidTIMP014Beamforming_MicLEVEL_LEVEL_MAX_GAIN(newValue))
                {
                    _TIMP014Beamforming_MicLEVEL.TIMP014Beamforming_MicLEVEL_LEVEL_MAX_GAIN = newValue;
                    OnPropertyChanged("TIMP014Beamforming_MicLEVEL_LEVEL_MAX_GAIN");
                }
            }
        }

        public decimal TIMP014Beamforming_MicLEVEL_LEVEL_MIN_GAIN
        {
            get
            {
                return _TIMP014Beamforming_MicLEVEL.TIMP014Beamforming_MicLEVEL_LEVEL_MIN_GAIN;
            }
            // Same clamp and 0.5-step check as the gain setter. It is checked independently of
            // MAX_GAIN.
            set
            {
                decimal newValue = value;
                if (newValue > 20m)
                {
                    newValue = 20m;
                }
                if (newValue < -65m)
                {
                    newValue = -65m;
                }
                if (IsValidTIMP014Beamforming_MicLEVEL_LEVEL_MIN_GAIN(newValue))
                {
                    _TIMP014Beamforming_MicLEVEL.TIMP014Beamforming_MicLEVEL_LEVEL_MIN_GAIN = newValue;
                    OnPropertyChanged("TIMP014Beamforming_MicLEVEL_LEVEL_MIN_GAIN");
                }
            }
        }

        public byte TIMP014Beamforming_MicLEVEL_LEVEL_LOCATE
        {
            get
            {
                return _TIMP014Beamforming_MicLEVEL.TIMP014Beamforming_MicLEVEL_LEVEL_LOCATE;
            }
            // Any value above 1 is stored as 1.
            set
            {
                byte b = value;
                if (b > 1)
                {
                    b = 1;
                }
                if (b < 0)
                {
                    b = 0;
                }
                if (IsValidTIMP014Beamforming_MicLEVEL_LEVEL_LOCATE(b))
                {
                    _TIMP014Beamforming_MicLEVEL.TIMP014Beamforming_MicLEVEL_LEVEL_LOCATE = b;
                    OnPropertyChanged("TIMP014Beamforming_MicLEVEL_LEVEL_LOCATE");
                }
            }
        }

        public string TIMP014Beamforming_MicLEVEL_LEVEL_LABEL
        {
            get
            {
                return _TIMP014Beamforming_MicLEVEL.TIMP014Beamforming_MicLEVEL_LEVEL_LABEL;
            }
            // No clamping here. Null or a string longer than 129 characters is rejected, and the
            // old label is kept.
            set
            {
                string tIMP014Beamforming_MicLEVEL_LEVEL_LABEL = value;
                if (IsValidTIMP014Beamforming_MicLEVEL_LEVEL_LABEL(tIMP014Beamforming_MicLEVEL_LEVEL_LABEL))
                {
                    _TIMP014Beamforming_MicLEVEL.TIMP014Beamforming_MicLEVEL_LEVEL_LABEL = tIMP014Beamforming_MicLEVEL_LEVEL_LABEL;
                    OnPropertyChanged("TIMP014Beamforming_MicLEVEL_LEVEL_LABEL");
                }
            }
        }

        public uint ID
        {
            get
            {
                return _TIMP014Beamforming_MicLEVEL.ID;
            }
            // Values above 4294967040 are clamped down to it, so every uint that reaches IsValidID
            // passes.
            set
            {
                uint newValue = value;
                if (newValue > 4294967040u)
                {
                    newValue = 4294967040u;
                }
                if (newValue < 0)
                {
                    newValue = 0u;
                }
                if (IsValidID(newValue))
                {
                    _TIMP014Beamforming_MicLEVEL.ID = newValue;
                    OnPropertyChanged("ID");
                }
            }
        }

        public string RmrLabel
        {
            get
            {
                return _TIMP014Beamforming_MicLEVEL.RmrLabel;
            }
            // Null or more than 255 characters is rejected. This label is not written by any of
            // the EPA output methods below.
            set
            {
                string rmrLabel = value;
                if (IsValidRmrLabel(rmrLabel))
                {
                    _TIMP014Beamforming_MicLEVEL.RmrLabel = rmrLabel;
                    OnPropertyChanged("RmrLabel");
                }
            }
        }

        /// <summary>
        /// The ParameterNumber constants match the parameter numbers written by GetEPAConfigString
        /// and switched on in GetEPAMacroString (1, 2, 5, 6, 7, 8). Keep them in step.
        /// </summary>
        public static uint TIMP014Beamforming_MicLEVEL_LEVEL_GAIN_ParameterNumber
        {
            get
            {
                return 1u;
            }
        }

        /// <summary>
        /// The MaxParameterSize constants are field widths in the command payload.
        /// GetEPAPayloadLength sums them, and the payload writer and reader use them to split
        /// fields.
        /// </summary>
        public static uint TIMP014Beamforming_MicLEVEL_LEVEL_GAIN_MaxParameterSize
        {
            get
            {
                return 8u;
            }
        }

        public static uint TIMP014Beamforming_MicLEVEL_LEVEL_GAIN_PropertyID
        {
            get
            {
                return 1405u;
            }
        }

        public static uint TIMP014Beamforming_MicLEVEL_LEVEL_MUTE_ParameterNumber
        {
            get
            {
                return 2u;
            }
        }

        public static uint TIMP014Beamforming_MicLEVEL_LEVEL_MUTE_MaxParameterSize
        {
            get
            {
                return 3u;
            }
        }

        public static uint TIMP014Beamforming_MicLEVEL_LEVEL_MUTE_PropertyID
        {
            get
            {
                return 1406u;
            }
        }

        public static uint TIMP014Beamforming_MicLEVEL_LEVEL_MAX_GAIN_ParameterNumber
        {
            get
            {
                return 5u;
            }
        }

        public static uint TIMP014Beamforming_MicLEVEL_LEVEL_MAX_GAIN_MaxParameterSize
        {
            get
            {
                return 6u;
            }
        }

        public static uint TIMP014Beamforming_MicLEVEL_LEVEL_MAX_GAIN_PropertyID
        {
            get
            {
                return 1407u;
            }
        }

        public static uint TIMP014Beamforming_MicLEVEL_LEVEL_MIN_GAIN_ParameterNumber
        {
            get
            {
                return 6u;
            }
        }

        public static uint TIMP014Beamforming_MicLEVEL_LEVEL_MIN_GAIN_MaxParameterSize
        {
            get
            {
                return 6u;
            }
        }

        public static uint TIMP014Beamforming_MicLEVEL_LEVEL_MIN_GAIN_PropertyID
        {
            get
            {
                return 1408u;
            }
        }

        public static uint TIMP014Beamforming_MicLEVEL_LEVEL_LOCATE_ParameterNumber
        {
            get
            {
                return 7u;
            }
        }

        public static uint TIMP014Beamforming_MicLEVEL_LEVEL_LOCATE_MaxParameterSize
        {
            get
            {
                return 3u;
            }
        }

        public static uint TIMP014Beamforming_MicLEVEL_LEVEL_LOCATE_PropertyID
        {
            get
            {
                return 1409u;
            }
        }

        public static uint TIMP014Beamforming_MicLEVEL_LEVEL_LABEL_ParameterNumber
        {
            get
            {
                return 8u;
            }
        }

        /// <summary>
        /// Width of the label field in the payload. The writer pads the label to this width with
        /// '\0', and the reader cuts exactly this many characters.
        /// </summary>
        public static uint TIMP014Beamforming_MicLEVEL_LEVEL_LABEL_MaxParameterSize
        {
            get
            {
                return 129u;
            }
        }

        public static uint TIMP014Beamforming_MicLEVEL_LEVEL_LABEL_PropertyID
        {
            get
            {
                return 1410u;
            }
        }

        public static uint ID_ParameterNumber
        {
            get
            {
                return 0u;
            }
        }

        /// <summary>
        /// The ID adds zero to the payload length and has no payload field.
        /// </summary>
        public static uint ID_MaxParameterSize
        {
            get
            {
                return 0u;
            }
        }

        public static uint ID_PropertyID
        {
            get
            {
                return 3413u;
            }
        }

        public static uint RmrLabel_ParameterNumber
        {
            get
            {
                return 0u;
            }
        }

        public static uint RmrLabel_MaxParameterSize
        {
            get
            {
                return 0u;
            }
        }

        public static uint RmrLabel_PropertyID
        {
            get
            {
                return 65538u;
            }
        }

        /// <summary>
        /// The labels are set straight into the struct so it holds empty strings rather than null
        /// before any setter runs. SetDefaultValues then writes the defaults through the setters.
        /// </summary>
        public CTIMP014Beamforming_MicLEVEL()
        {
            _TIMP014Beamforming_MicLEVEL.TIMP014Beamforming_MicLEVEL_LEVEL_LABEL = string.Empty;
            _TIMP014Beamforming_MicLEVEL.RmrLabel = string.Empty;
            SetDefaultValues();
        }

        /// <summary>
        /// this() applies the defaults first, and SetValues then overwrites them through the
        /// setters. A null source throws NullReferenceException.
        /// </summary>
        public CTIMP014Beamforming_MicLEVEL(CTIMP014Beamforming_MicLEVEL timp014beamforming_miclevel)
            : this()
        {
            SetValues(timp014beamforming_miclevel);
        }

        ~CTIMP014Beamforming_MicLEVEL()
        {
        }

        /// <summary>
        /// Defaults go through the setters, so each one is clamped, validated and notified. Gain
        /// starts at 0, max gain at 20, and min gain at -65.
        /// </summary>
        public virtual void SetDefaultValues()
        {
            TIMP014Beamforming_MicLEVEL_LEVEL_GAIN = default(decimal);
            TIMP014Beamforming_MicLEVEL_LEVEL_MUTE = 0;
            TIMP014Beamforming_MicLEVEL_LEVEL_MAX_GAIN = 20m;
            TIMP014Beamforming_MicLEVEL_LEVEL_MIN_GAIN = -65m;
            TIMP014Beamforming_MicLEVEL_LEVEL_LOCATE = 0;
            TIMP014Beamforming_MicLEVEL_LEVEL_LABEL = "";
            ID = 0u;
            RmrLabel = "";
        }

        /// <summary>
        /// Copies the source's public values one by one through this instance's setters. Each one
        /// raises its own PropertyChanged. The source's values were stored by the same setters, so
        /// they pass the same checks here.
        /// </summary>
        public void SetValues(CTIMP014Beamforming_MicLEVEL timp014beamforming_miclevel)
        {
            TIMP014Beamforming_MicLEVEL_LEVEL_GAIN = timp014beamforming_miclevel.TIMP014Beamforming_MicLEVEL_LEVEL_GAIN;
            TIMP014Beamforming_MicLEVEL_LEVEL_MUTE = timp014beamforming_miclevel.TIMP014Beamforming_MicLEVEL_LEVEL_MUTE;
            TIMP014Beamforming_MicLEVEL_LEVEL_MAX_GAIN = timp014beamforming_miclevel.TIMP014Beamforming_MicLEVEL_LEVEL_MAX_GAIN;
            TIMP014Beamforming_MicLEVEL_LEVEL_MIN_GAIN = timp014beamforming_miclevel.TIMP014Beamforming_MicLEVEL_LEVEL_MIN_GAIN;
            TIMP014Beamforming_MicLEVEL_LEVEL_LOCATE = timp014beamforming_miclevel.TIMP014Beamforming_MicLEVEL_LEVEL_LOCATE;
            TIMP014Beamforming_MicLEVEL_LEVEL_LABEL = timp014beamforming_miclevel.TIMP014Beamforming_MicLEVEL_LEVEL_LABEL;
            ID = timp014beamforming_miclevel.ID;
            RmrLabel = timp014beamforming_miclevel.RmrLabel;
        }

        /// <summary>
        /// True only when the other object is this type and all eight stored fields match. Decimals
        /// compare by value (20 equals 20.0), and strings compare by content.
        /// </summary>
        public override bool Equals(object other)
        {
            return other is CTIMP014Beamforming_MicLEVEL && _TIMP014Beamforming_MicLEVEL.TIMP014Beamforming_MicLEVEL_LEVEL_GAIN == ((CTIMP014Beamforming_MicLEVEL)other)._TIMP014Beamforming_MicLEVEL.TIMP014Beamforming_MicLEVEL_LEVEL_GAIN && _TIMP014Beamforming_MicLEVEL.TIMP014Beamforming_MicLEVEL_LEVEL_MUTE == ((CTIMP014Beamforming_MicLEVEL)other)._TIMP014Beamforming_MicLEVEL.TIMP014Beamforming_MicLEVEL_LEVEL_MUTE && _TIMP014Beamforming_MicLEVEL.TIMP014Beamforming_MicLEVEL_LEVEL_MAX_GAIN == ((CTIMP014Beamforming_MicLEVEL)other)._TIMP014Beamforming_MicLEVEL.TIMP014Beamforming_MicLEVEL_LEVEL_MAX_GAIN && _TIMP014Beamforming_MicLEVEL.TIMP014Beamforming_MicLEVEL_LEVEL_MIN_GAIN == ((CTIMP014Beamforming_MicLEVEL)other)._TIMP014Beamforming_MicLEVEL.TIMP014Beamforming_MicLEVEL_LEVEL_MIN_GAIN && _TIMP014Beamforming_MicLEVEL.TIMP014Beamforming_MicLEVEL_LEVEL_LOCATE == ((CTIMP014Beamforming_MicLEVEL)other)._TIMP014Beamforming_MicLEVEL.TIMP014Beamforming_MicLEVEL_LEVEL_LOCATE && _TIMP014Beamforming_MicLEVEL.TIMP014Beamforming_MicLEVEL_LEVEL_LABEL == ((CTIMP014Beamforming_MicLEVEL)other)._TIMP014Beamforming_MicLEVEL.TIMP014Beamforming_MicLEVEL_LEVEL_LABEL && _TIMP014Beamforming_MicLEVEL.ID == ((CTIMP014Beamforming_MicLEVEL)other)._TIMP014Beamforming_MicLEVEL.ID && _TIMP014Beamforming_MicLEVEL.RmrLabel == ((CTIMP014Beamforming_MicLEVEL)other)._TIMP014Beamforming_MicLEVEL.RmrLabel;
        }

        /// <summary>
        /// Uses only ID. Objects that are equal under Equals share an ID, so they hash alike.
        /// </summary>
        public override int GetHashCode()
        {
            return ID.GetHashCode();
        }

        /// <summary>
        /// Runs every validator over the stored fields. Because setters refuse invalid values, this
        /// checks the state built up by them.
        /// </summary>
        public virtual bool IsValid()
        {
            return IsValidTIMP014Beamforming_MicLEVEL_LEVEL_GAIN(_TIMP014Beamforming_MicLEVEL.TIMP014Beamforming_MicLEVEL_LEVEL_GAIN) && IsValidTIMP014Beamforming_MicLEVEL_LEVEL_MUTE(_TIMP014Beamforming_MicLEVEL.TIMP014Beamforming_MicLEVEL_LEVEL_MUTE) && IsValidTIMP014Beamforming_MicLEVEL_LEVEL_MAX_GAIN(_TIMP014Beamforming_MicLEVEL.TIMP014Beamforming_MicLEVEL_LEVEL_MAX_GAIN) && IsValidTIMP014Beamforming_MicLEVEL_LEVEL_MIN_GAIN(_TIMP014Beamforming_MicLEVEL.TIMP014Beamforming_MicLEVEL_LEVEL_MIN_GAIN) && IsValidTIMP014Beamforming_MicLEVEL_LEVEL_LOCATE(_TIMP014Beamforming_MicLEVEL.TIMP014Beamforming_MicLEVEL_LEVEL_LOCATE) && IsValidTIMP014Beamforming_MicLEVEL_LEVEL_LABEL(_TIMP014Beamforming_MicLEVEL.TIMP014Beamforming_MicLEVEL_LEVEL_LABEL) && IsValidID(_TIMP014Beamforming_MicLEVEL.ID) && IsValidRmrLabel(_TIMP014Beamforming_MicLEVEL.RmrLabel);
        }

        /// <summary>
        /// Builds the prefix "1,{ID}," and hands it to the overload. For example, ID 7 gives the
        /// prefix "1,7,".
        /// </summary>
        public virtual void GetEPAConfigString(ref string configString)
        {
            string configBeginning = string.Format("{0},{1},", 1, ID);
            GetEPAConfigString(configBeginning, ref configString);
        }

        /// <summary>
        /// Appends one CRLF-terminated line per parameter, in the form prefix, sub-block 1,
        /// parameter number, value. For example, with prefix "1,7," and gain -3.5 the first line is
        /// "1,7,1,1,-3.5". Decimals use the invariant culture so the decimal mark is always a dot.
        /// The += keeps whatever the caller already put in configString. ID and RmrLabel are not
        /// written.
        /// </summary>
        public virtual void GetEPAConfigString(string configBeginning, ref string configString)
        {
            configString += $"{configBeginning}{(ushort)1},{1},{TIMP014Beamforming_MicLEVEL_LEVEL_GAIN.ToString(CultureInfo.InvariantCulture)}\r\n";
            configString += $"{configBeginning}{(ushort)1},{2},{TIMP014Beamforming_MicLEVEL_LEVEL_MUTE}\r\n";
            configString += $"{configBeginning}{(ushort)1},{5},{TIMP014Beamforming_MicLEVEL_LEVEL_MAX_GAIN.ToString(CultureInfo.InvariantCulture)}\r\n";
            configString += $"{configBeginning}{(ushort)1},{6},{TIMP014Beamforming_MicLEVEL_LEVEL_MIN_GAIN.ToString(CultureInfo.InvariantCulture)}\r\n";
            configString += $"{configBeginning}{(ushort)1},{7},{TIMP014Beamforming_MicLEVEL_LEVEL_LOCATE}\r\n";
            configString += $"{configBeginning}{(ushort)1},{8},{TIMP014Beamforming_MicLEVEL_LEVEL_LABEL}\r\n";
        }

        /// <summary>
        /// Unlike the config method, this replaces configString instead of appending to it.
        /// </summary>
        public virtual void GetEPAGroupConfigString(ref string configString)
        {
            configString = $"{1},{ID}";
        }

        /// <summary>
        /// Starts from empty, so the result stays empty unless subBlockNumber is 1 and
        /// parameterNumber is one of 1, 2, 5, 6, 7 or 8. For example, prefix "P", parameter 2 and
        /// mute 1 give "P,1".
        /// </summary>
        public virtual void GetEPAMacroString(string prefix, uint subBlockNumber, uint parameterNumber, ref string macrostring)
        {
            macrostring = string.Empty;
            if (subBlockNumber == 1)
            {
                switch (parameterNumber)
                {
                    case 1u:
                        macrostring = $"{prefix},{TIMP014Beamforming_MicLEVEL_LEVEL_GAIN.ToString(CultureInfo.InvariantCulture)}";
                        break;
                    case 2u:
                        macrostring = $"{prefix},{TIMP014Beamforming_MicLEVEL_LEVEL_MUTE}";
                        break;
                    case 5u:
                        macrostring = $"{prefix},{TIMP014Beamforming_MicLEVEL_LEVEL_MAX_GAIN.ToString(CultureInfo.InvariantCulture)}";
                        break;
                    case 6u:
                        macrostring = $"{prefix},{TIMP014Beamforming_MicLEVEL_LEVEL_MIN_GAIN.ToString(CultureInfo.InvariantCulture)}";
                        break;
                    case 7u:
                        macrostring = $"{prefix},{TIMP014Beamforming_MicLEVEL_LEVEL_LOCATE}";
                        break;
                    case 8u:
                        macrostring = $"{prefix},{TIMP014Beamforming_MicLEVEL_LEVEL_LABEL}";
                        break;
                }
            }
        }

        /// <summary>
        /// Sum of the field widths: 8 + 3 + 6 + 6 + 3 + 129 + 0 = 155. It is returned as the
        /// decimal text "155".
        /// </summary>
        public virtual void GetEPAPayloadLength(ref string payloadLength)
        {
            uint length = TIMP014Beamforming_MicLEVEL_LEVEL_GAIN_MaxParameterSize + TIMP014Beamforming_MicLEVEL_LEVEL_MUTE_MaxParameterSize + TIMP014Beamforming_MicLEVEL_LEVEL_MAX_GAIN_MaxParameterSize + TIMP014Beamforming_MicLEVEL_LEVEL_MIN_GAIN_MaxParameterSize + TIMP014Beamforming_MicLEVEL_LEVEL_LOCATE_MaxParameterSize + TIMP014Beamforming_MicLEVEL_LEVEL_LABEL_MaxParameterSize + ID_MaxParameterSize;
            payloadLength = $"{length}";
        }

        /// <summary>
        /// Appends fixed-width fields in the order gain, mute, max gain, min gain, locate, label.
        /// Each numeric call passes the value, its field width and the length of its default
        /// ToString text. SetEPACommandPayload relies on this exact order.
        /// </summary>
        public virtual void GetEPACommandPayload(ref string payload)
        {
            payload += C1Packet.ConvertNumberToString(TIMP014Beamforming_MicLEVEL_LEVEL_GAIN, TIMP014Beamforming_MicLEVEL_LEVEL_GAIN_MaxParameterSize, TIMP014Beamforming_MicLEVEL_LEVEL_GAIN.ToString().Length);
            payload += C1Packet.ConvertNumberToString(TIMP014Beamforming_MicLEVEL_LEVEL_MUTE, TIMP014Beamforming_MicLEVEL_LEVEL_MUTE_MaxParameterSize, TIMP014Beamforming_MicLEVEL_LEVEL_MUTE.ToString().Length);
            payload += C1Packet.ConvertNumberToString(TIMP014Beamforming_MicLEVEL_LEVEL_MAX_GAIN, TIMP014Beamforming_MicLEVEL_LEVEL_MAX_GAIN_MaxParameterSize, TIMP014Beamforming_MicLEVEL_LEVEL_MAX_GAIN.ToString().Length);
            payload += C1Packet.ConvertNumberToString(TIMP014Beamforming_MicLEVEL_LEVEL_MIN_GAIN, TIMP014Beamforming_MicLEVEL_LEVEL_MIN_GAIN_MaxParameterSize, TIMP014Beamforming_MicLEVEL_LEVEL_MIN_GAIN.ToString().Length);
            payload += C1Packet.ConvertNumberToString(TIMP014Beamforming_MicLEVEL_LEVEL_LOCATE, TIMP014Beamforming_MicLEVEL_LEVEL_LOCATE_MaxParameterSize, TIMP014Beamforming_MicLEVEL_LEVEL_LOCATE.ToString().Length);
            // PadRight fills the label with '\0' up to 129 characters. The setter caps the label
            // at 129, so this field is exactly 129 characters wide.
            payload += TIMP014Beamforming_MicLEVEL_LEVEL_LABEL.PadRight((int)TIMP014Beamforming_MicLEVEL_LEVEL_LABEL_MaxParameterSize, '\0');
        }

        /// <summary>
        /// Reads fields in the same order and widths that GetEPACommandPayload writes them.
        /// startIndex is passed by ref so each read can move past its field. Every value goes
        /// through its setter, so out-of-range numbers are clamped or dropped.
        /// </summary>
        public virtual void SetEPACommandPayload(string payload)
        {
            int startIndex = 0;
            TIMP014Beamforming_MicLEVEL_LEVEL_GAIN = C1Packet.ConvertStringToNumber(payload, ref startIndex, TIMP014Beamforming_MicLEVEL_LEVEL_GAIN_MaxParameterSize);
            // Convert.ToByte throws OverflowException for numbers outside 0..255, before the
            // setter's clamp can apply.
            TIMP014Beamforming_MicLEVEL_LEVEL_MUTE = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref startIndex, TIMP014Beamforming_MicLEVEL_LEVEL_MUTE_MaxParameterSize));
            TIMP014Beamforming_MicLEVEL_LEVEL_MAX_GAIN = C1Packet.ConvertStringToNumber(payload, ref startIndex, TIMP014Beamforming_MicLEVEL_LEVEL_MAX_GAIN_MaxParameterSize);
            TIMP014Beamforming_MicLEVEL_LEVEL_MIN_GAIN = C1Packet.ConvertStringToNumber(payload, ref startIndex, TIMP014Beamforming_MicLEVEL_LEVEL_MIN_GAIN_MaxParameterSize);
            TIMP014Beamforming_MicLEVEL_LEVEL_LOCATE = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref startIndex, TIMP014Beamforming_MicLEVEL_LEVEL_LOCATE_MaxParameterSize));
            // Takes exactly 129 characters and strips the '\0' padding. Substring throws
            // ArgumentOutOfRangeException if the payload ends before the label field is complete.
            TIMP014Beamforming_MicLEVEL_LEVEL_LABEL = payload.Substring(startIndex, (int)TIMP014Beamforming_MicLEVEL_LEVEL_LABEL_MaxParameterSize).Trim('\0');
            startIndex += (int)TIMP014Beamforming_MicLEVEL_LEVEL_LABEL_MaxParameterSize;
        }

        /// <summary>
        /// The value is scaled by 1000 and rounded to a long, so the checks run on whole
        /// thousandths: the range is -65000..20000 and the step is 500. For example, -3.2 gives
        /// -3200 % 500 = -200, which is not zero, so it is rejected.
        /// </summary>
        protected bool IsValidTIMP014Beamforming_MicLEVEL_LEVEL_GAIN(decimal timp014beamforming_miclevel_level_gain)
        {
            bool result = true;
            if (Convert.ToInt64(timp014beamforming_miclevel_level_gain * 1000m) < Convert.ToInt64(-65000.000m) || Convert.ToInt64(timp014beamforming_miclevel_level_gain * 1000m) > Convert.ToInt64(20000.000m))
            {
                result = false;
            }
            else if (Convert.ToInt64(timp014beamforming_miclevel_level_gain * 1000m) % Convert.ToInt64(500.000m) != 0 && timp014beamforming_miclevel_level_gain != 20.000m)
            {
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Accepts 0, 1 and 2.
        /// </summary>
        protected bool IsValidTIMP014Beamforming_MicLEVEL_LEVEL_MUTE(byte timp014beamforming_miclevel_level_mute)
        {
            bool result = true;
            if (timp014beamforming_miclevel_level_mute < 0 || timp014beamforming_miclevel_level_mute > 2)
            {
                result = false;
            }
            else if (timp014beamforming_miclevel_level_mute % 1 != 0 && timp014beamforming_miclevel_level_mute != 2)
            {
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Same range and 0.5-step rule as the gain check.
        /// </summary>
        protected bool IsValidTIMP014Beamforming_MicLEVEL_LEVEL_MAX_GAIN(decimal timp014beamforming_miclevel_level_max_gain)
        {
            bool result = true;
            if (Convert.ToInt64(timp014beamforming_miclevel_level_max_gain * 1000m) < Convert.ToInt64(-65000.000m) || Convert.ToInt64(timp014beamforming_miclevel_level_max_gain * 1000m) > Convert.ToInt64(20000.000m))
            {
                result = false;
            }
            else if (Convert.ToInt64(timp014beamforming_miclevel_level_max_gain * 1000m) % Convert.ToInt64(500.000m) != 0 && timp014beamforming_miclevel_level_max_gain != 20.000m)
            {
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Same range and 0.5-step rule as the gain check.
        /// </summary>
        protected bool IsValidTIMP014Beamforming_MicLEVEL_LEVEL_MIN_GAIN(decimal timp014beamforming_miclevel_level_min_gain)
        {
            bool result = true;
            if (Convert.ToInt64(timp014beamforming_miclevel_level_min_gain * 1000m) < Convert.ToInt64(-65000.000m) || Convert.ToInt64(timp014beamforming_miclevel_level_min_gain * 1000m) > Convert.ToInt64(20000.000m))
            {
                result = false;
            }
            else if (Convert.ToInt64(timp014beamforming_miclevel_level_min_gain * 1000m) % Convert.ToInt64(500.000m) != 0 && timp014beamforming_miclevel_level_min_gain != 20.000m)
            {
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Accepts 0 and 1.
        /// </summary>
        protected bool IsValidTIMP014Beamforming_MicLEVEL_LEVEL_LOCATE(byte timp014beamforming_miclevel_level_locate)
        {
            bool result = true;
            if (timp014beamforming_miclevel_level_locate < 0 || timp014beamforming_miclevel_level_locate > 1)
            {
                result = false;
            }
            else if (timp014beamforming_miclevel_level_locate % 1 != 0 && timp014beamforming_miclevel_level_locate != 1)
            {
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Rejects null and lengths over 129. The empty string is allowed.
        /// </summary>
        protected bool IsValidTIMP014Beamforming_MicLEVEL_LEVEL_LABEL(string timp014beamforming_miclevel_level_label)
        {
            bool result = true;
            if (timp014beamforming_miclevel_level_label == null || (long)timp014beamforming_miclevel_level_label.Length < 0L || (long)timp014beamforming_miclevel_level_label.Length > 129L)
            {
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Accepts any id up to 4294967040.
        /// </summary>
        protected bool IsValidID(uint id)
        {
            bool result = true;
            if (id < 0 || id > 4294967040u)
            {
                result = false;
            }
            else if (id % 1 != 0 && id != 4294967040u)
            {
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Rejects null and lengths over 255. The empty string is allowed.
        /// </summary>
        protected bool IsValidRmrLabel(string rmrlabel)
        {
            bool result = true;
            if (rmrlabel == null || (long)rmrlabel.Length < 0L || (long)rmrlabel.Length > 255L)
            {
                result = false;
            }
            return result;
        }

        public virtual event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises the event only when there is at least one subscriber and _SendNotification is
        /// true. While the constructor runs there are no subscribers yet, so setting the defaults
        /// notifies no one.
        /// </summary>
        protected virtual void OnPropertyChanged(string name)
        {
            if (this.PropertyChanged != null && _SendNotification)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }
    }
}
