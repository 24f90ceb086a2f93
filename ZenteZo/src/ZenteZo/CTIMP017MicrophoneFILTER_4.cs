/*
 * Holds a record of seven parameters, an ID and a label in one packed struct, and converts it to
 * and from several text formats. Every public setter checks its value with a per-field validator,
 * stores it only if it passes and then raises PropertyChanged; the numeric setters clamp to their
 * range first. SetDefaultValues, SetValues and SetEPACommandPayload all write through those
 * setters, so the same bounds apply whether values come from code, another instance or a payload
 * string. The config, macro and payload methods read the stored values back out using the static
 * parameter numbers and fixed widths, and the payload writer and reader must agree on field order
 * and widths to round-trip.
 */
namespace ZenteZo
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Runtime.InteropServices;
    using System.Security.Permissions;
    using System.Xml.Linq;

    /// <summary>
    /// Change notification goes through OnPropertyChanged, which each successful setter calls even
    /// when the new value equals the old one.
    /// </summary>
    public class CTIMP017MicrophoneFILTER_4 : INotifyPropertyChanged
    {
        public virtual event PropertyChangedEventHandler PropertyChanged;

        #region STimpRecord
        /// <summary>
        /// Sequential layout with Pack = 1 keeps the fields in declaration order with no padding.
        /// The string sizes match the length limits enforced by the validators and the widths used
        /// in the payload: 10, 7, 7, 3 and 7, plus 255 for RmrLabel.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto, Pack = 1)]
        private struct STIMP017MicrophoneFILTER_4
        {
            public byte TIMP017MicrophoneFILTER_4_FILTER_4_TYPE;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 10)]
            public string TIMP017MicrophoneFILTER_4_FILTER_4_FCY;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 7)]
            public string TIMP017MicrophoneFILTER_4_FILTER_4_GAIN;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 7)]
            public string TIMP017MicrophoneFILTER_4_FILTER_4_SLOPE;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 3)]
            public string TIMP017MicrophoneFILTER_4_FILTER_4_SFT;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 7)]
            public string TIMP017MicrophoneFILTER_4_FILTER_4_BW;
            public byte TIMP017MicrophoneFILTER_4_FILTER_4_ENABLE;
            public System.UInt32 ID;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 255)]
            public string RmrLabel;
        }
        #endregion

        /// <summary>
        /// The only storage for the property values. Being a struct, it lives inside this object,
        /// and Equals compares its fields directly.
        /// </summary>
        STIMP017MicrophoneFILTER_4 _TIMP017MicrophoneFILTER_4;
        /// <summary>
        /// Both lists start empty. SetValues does not copy them, and Equals does not compare them.
        /// </summary>
        protected List<XElement> _UnknownNodes = new List<XElement>();
        protected List<XAttribute> _UnknownAttributes = new List<XAttribute>();
        /// <summary>
        /// Gates OnPropertyChanged; while false, setters still store values but raise no event.
        /// </summary>
        bool _SendNotification = true;

        /// <summary>
        /// The string fields are set to empty before the virtual SetDefaultValues runs. This keeps
        /// them non-null even if a derived override leaves some of them unassigned.
        /// </summary>
        public CTIMP017MicrophoneFILTER_4()
        {
            _TIMP017MicrophoneFILTER_4.TIMP017MicrophoneFILTER_4_FILTER_4_FCY = string.Empty;
            _TIMP017MicrophoneFILTER_4.TIMP017MicrophoneFILTER_4_FILTER_4_GAIN = string.Empty;
            _TIMP017MicrophoneFILTER_4.TIMP017MicrophoneFILTER_4_FILTER_4_SLOPE = string.Empty;
            _TIMP017MicrophoneFILTER_4.TIMP017MicrophoneFILTER_4_FILTER_4_SFT = string.Empty;
            _TIMP017MicrophoneFILTER_4.TIMP017MicrophoneFILTER_4_FILTER_4_BW = string.Empty;
            _TIMP017MicrophoneFILTER_4.RmrLabel = string.Empty;

            SetDefaultValues();
        }

        /// <summary>
        /// this() applies the defaults first, then SetValues copies each value through the setters,
        /// so the copy is revalidated. A null argument throws NullReferenceException on the first
        /// property read.
        /// </summary>
        public CTIMP017MicrophoneFILTER_4(CTIMP017MicrophoneFILTER_4 timp017microphonefilter_4)
            : this()
        {
            SetValues(timp017microphonefilter_4);
        }
        ~CTIMP017MicrophoneFILTER_4()
        {
        }

        public byte TIMP017MicrophoneFILTER_4_FILTER_4_TYPE
        {
            get { return _TIMP017MicrophoneFILTER_4.TIMP017MicrophoneFILTER_4_FILTER_4_TYPE; }
            // Values above 11 are clamped rather than rejected: 200 becomes 11. After clamping,
            // every byte passes the validator, so this setter always stores and notifies.
            set
            {
                byte MaxValue = 11; // MaxValue for the property
                byte MinValue = 0; // MinValue for the property
                byte NewValue = value;
                if (NewValue > MaxValue)
                {
                    NewValue=MaxValue;
                }
                if (NewValue < MinValue)
                {
                    NewValue=MinValue;
                }
                if (IsValidTIMP017MicrophoneFILTER_4_FILTER_4_TYPE(NewValue))
                {
                    _TIMP017MicrophoneFILTER_4.TIMP017MicrophoneFILTER_4_FILTER_4_TYPE = NewValue;
                    OnPropertyChanged("TIMP017MicrophoneFILTER_4_FILTER_4_TYPE");
                }
            }
        }
        public string TIMP017MicrophoneFILTER_4_FILTER_4_FCY
        {
            get { return _TIMP017MicrophoneFILTER_4.TIMP017MicrophoneFILTER_4_FILTER_4_FCY; }
            // Null or a string longer than 10 characters fails validation and is dropped without
            // an event, leaving the previous value in place. An 11-character value keeps the old
            // one.
            set
            {
                string NewValue = value;
                if (IsValidTIMP017MicrophoneFILTER_4_FILTER_4_FCY(NewValue))
                {
                    _TIMP017MicrophoneFILTER_4.TIMP017MicrophoneFILTER_4_FILTER_4_FCY = NewValue;
                    OnPropertyChanged("TIMP017MicrophoneFILTER_4_FILTER_4_FCY");
                }
            }
        }
        public string TIMP017MicrophoneFILTER_4_FILTER_4_GAIN
        {
            get { return _TIMP017MicrophoneFILTER_4.TIMP017MicrophoneFILTER_4_FILTER_4_GAIN; }
            // Accepts null-free strings of up to 7 characters; anything else leaves the stored
            // value unchanged and raises no event.
            set
            {
                string NewValue = value;
                if (IsValidTIMP017MicrophoneFILTER_4_FILTER_4_GAIN(NewValue))
                {
                    _TIMP017MicrophoneFILTER_4.TIMP017MicrophoneFILTER_4_FILTER_4_GAIN = NewValue;
                    OnPropertyChanged("TIMP017MicrophoneFILTER_4_FILTER_4_GAIN");
                }
            }
        }
        public string TIMP017MicrophoneFILTER_4_FILTER_4_SLOPE
        {
            get { return _TIMP017MicrophoneFILTER_4.TIMP017MicrophoneFILTER_4_FILTER_4_SLOPE; }
            // Same 7-character limit as GAIN, and the same silent rejection.
            set
            {
                string NewValue = value;
                if (IsValidTIMP017MicrophoneFILTER_4_FILTER_4_SLOPE(NewValue))
                {
                    _TIMP017MicrophoneFILTER_4.TIMP017MicrophoneFILTER_4_FILTER_4_SLOPE = NewValue;
                    OnPropertyChanged("TIMP017MicrophoneFILTER_4_FILTER_4_SLOPE");
                }
            }
        }
        public string TIMP017MicrophoneFILTER_4_FILTER_4_SFT
        {
            get { return _TIMP017MicrophoneFILTER_4.TIMP017MicrophoneFILTER_4_FILTER_4_SFT; }
            // The tightest string limit in the record: 3 characters, the width SFT takes in the
            // payload.
            set
            {
                string NewValue = value;
                if (IsValidTIMP017MicrophoneFILTER_4_FILTER_4_SFT(NewValue))
                {
                    _TIMP017MicrophoneFILTER_4.TIMP017MicrophoneFILTER_4_FILTER_4_SFT = NewValue;
                    OnPropertyChanged("TIMP017MicrophoneFILTER_4_FILTER_4_SFT");
                }
            }
        }
        public string TIMP017MicrophoneFILTER_4_FILTER_4_BW
        {
            get { return _TIMP017MicrophoneFILTER_4.TIMP017MicrophoneFILTER_4_FILTER_4_BW; }
            // 7-character limit; a rejected value keeps the previous one and raises no
            // notification.
            set
            {
                string NewValue = value;
                if (IsValidTIMP017MicrophoneFILTER_4_FILTER_4_BW(NewValue))
                {
                    _TIMP017MicrophoneFILTER_4.TIMP017MicrophoneFILTER_4_FILTER_4_BW = NewValue;
                    OnPropertyChanged("TIMP017MicrophoneFILTER_4_FILTER_4_BW");
                }
            }
        }
        public byte TIMP017MicrophoneFILTER_4_FILTER_4_ENABLE
        {
            get { return _TIMP017MicrophoneFILTER_4.TIMP017MicrophoneFILTER_4_FILTER_4_ENABLE; }
            // Clamps to 0–2 before validating: 5 is stored as 2. As with TYPE, every clamped byte
            // passes, so the store always happens.
            set
            {
                byte MaxValue = 2; // MaxValue for the property
                byte MinValue = 0; // MinValue for the property
                byte NewValue = value;
                if (NewValue > MaxValue)
                {
                    NewValue=MaxValue;
                }
                if (NewValue < MinValue)
                {
                    NewValue=MinValue;
                }
                if (IsValidTIMP017MicrophoneFILTER_4_FILTER_4_ENABLE(NewValue))
                {
                    _TIMP017MicrophoneFILTER_4.TIMP017MicrophoneFILTER_4_FILTER_4_ENABLE = NewValue;
                    OnPropertyChanged("TIMP017MicrophoneFILTER_4_FILTER_4_ENABLE");
                }
            }
        }
        public uint ID
        {
            get { return _TIMP017MicrophoneFILTER_4.ID; }
            // Clamps to the upper bound: uint.MaxValue, 4294967295, is stored as 4294967040.
            // GetHashCode depends on this value alone.
            set
            {
                uint MaxValue = 4294967040; // MaxValue for the property
                uint MinValue = 0; // MinValue for the property
                uint NewValue = value;
                if (NewValue > MaxValue)
                {
                    NewValue=MaxValue;
                }
                if (NewValue < MinValue)
                {
                    NewValue=MinValue;
                }
                if (IsValidID(NewValue))
                {
                    _TIMP017MicrophoneFILTER_4.ID = NewValue;
                    OnPropertyChanged("ID");
                }
            }
        }
        public string RmrLabel
        {
            get { return _TIMP017MicrophoneFILTER_4.RmrLabel; }
            // Up to 255 characters, matching the struct's size for this field. RmrLabel is not
            // written by any of the config or payload methods.
            set
            {
                string NewValue = value;
                if (IsValidRmrLabel(NewValue))
                {
                    _TIMP017MicrophoneFILTER_4.RmrLabel = NewValue;
                    OnPropertyChanged("RmrLabel");
                }
            }
        }

        /// <summary>
        /// ParameterNumber gives each field's position: 1–7 for the seven parameters, matching the
        /// indices written by GetEPAConfigString and the cases in GetEPAMacroString.
        /// MaxParameterSize gives the fixed width each field occupies in the command payload.
        /// </summary>
        public static System.UInt32 TIMP017MicrophoneFILTER_4_FILTER_4_TYPE_ParameterNumber
        {
            get { return 1; }
        }
        public static System.UInt32 TIMP017MicrophoneFILTER_4_FILTER_4_TYPE_MaxParameterSize
        {
            get { return 3;}
        }
        public static System.UInt32 TIMP017MicrophoneFILTER_4_FILTER_4_TYPE_PropertyID
        {
            get { return 178; }
        }
        public static System.UInt32 TIMP017MicrophoneFILTER_4_FILTER_4_FCY_ParameterNumber
        {
            get { return 2; }
        }
        public static System.UInt32 TIMP017MicrophoneFILTER_4_FILTER_4_FCY_MaxParameterSize
        {
            get { return 10;}
        }
        public static System.UInt32 TIMP017MicrophoneFILTER_4_FILTER_4_FCY_PropertyID
        {
            get { return 179; }
        }
        public static System.UInt32 TIMP017MicrophoneFILTER_4_FILTER_4_GAIN_ParameterNumber
        {
            get { return 3; }
        }
        public static System.UInt32 TIMP017MicrophoneFILTER_4_FILTER_4_GAIN_MaxParameterSize
        {
            get { return 7;}
        }
        public static System.UInt32 TIMP017MicrophoneFILTER_4_FILTER_4_GAIN_PropertyID
        {
            get { return 180; }
        }
        public static System.UInt32 TIMP017MicrophoneFILTER_4_FILTER_4_SLOPE_ParameterNumber
        {
            get { return 4; }
        }
        public static System.UInt32 TIMP017MicrophoneFILTER_4_FILTER_4_SLOPE_MaxParameterSize
        {
            get { return 7;}
        }
        public static System.UInt32 TIMP017MicrophoneFILTER_4_FILTER_4_SLOPE_PropertyID
        {
            get { return 181; }
        }
        public static System.UInt32 TIMP017MicrophoneFILTER_4_FILTER_4_SFT_ParameterNumber
        {
            get { return 5; }
        }
        public static System.UInt32 TIMP017MicrophoneFILTER_4_FILTER_4_SFT_MaxParameterSize
        {
            get { return 3;}
        }
        public static System.UInt32 TIMP017MicrophoneFILTER_4_FILTER_4_SFT_PropertyID
        {
            get { return 182; }
        }
        public static System.UInt32 TIMP017MicrophoneFILTER_4_FILTER_4_BW_ParameterNumber
        {
            get { return 6; }
        }
        public static System.UInt32 TIMP017MicrophoneFILTER_4_FILTER_4_BW_MaxParameterSize
        {
            get { return 7;}
        }
        public static System.UInt32 TIMP017MicrophoneFILTER_4_FILTER_4_BW_PropertyID
        {
            get { return 183; }
        }
        public static System.UInt32 TIMP017MicrophoneFILTER_4_FILTER_4_ENABLE_ParameterNumber
        {
            get { return 7; }
        }
        public static System.UInt32 TIMP017MicrophoneFILTER_4_FILTER_4_ENABLE_MaxParameterSize
        {
            get { return 6;}
        }
        public static System.UInt32 TIMP017MicrophoneFILTER_4_FILTER_4_ENABLE_PropertyID
        {
            get { return 184; }
        }
        /// <summary>
        /// ID and RmrLabel report 0 for both parameter number and size, so they add nothing to the
        /// payload length and appear in no payload.
        /// </summary>
        public static System.UInt32 ID_ParameterNumber
        {
            get { return 0; }
        }
        public static System.UInt32 ID_MaxParameterSize
        {
            get { return 0;}
        }
        public static System.UInt32 ID_PropertyID
        {
            get { return 3413; }
        }
        public static System.UInt32 RmrLabel_ParameterNumber
        {
            get { return 0; }
        }
        public static System.UInt32 RmrLabel_MaxParameterSize
        {
            get { return 0;}
        }
        public static System.UInt32 RmrLabel_PropertyID
        {
            get { return 65538; }
        }

        /// <summary>
        /// Writes through the setters, so each default is validated and raises PropertyChanged if
        /// anyone is subscribed. From the constructor no subscriber can exist yet, so no event is
        /// delivered there.
        /// </summary>
        public virtual void SetDefaultValues()
        {
            TIMP017MicrophoneFILTER_4_FILTER_4_TYPE = 0;
            TIMP017MicrophoneFILTER_4_FILTER_4_FCY = "";
            TIMP017MicrophoneFILTER_4_FILTER_4_GAIN = "";
            TIMP017MicrophoneFILTER_4_FILTER_4_SLOPE = "";
            TIMP017MicrophoneFILTER_4_FILTER_4_SFT = "";
            TIMP017MicrophoneFILTER_4_FILTER_4_BW = "";
            TIMP017MicrophoneFILTER_4_FILTER_4_ENABLE = 0;
            ID = 0;
            RmrLabel = "";
        }
        /// <summary>
        /// Copies the properties in declaration order through the setters, raising one
        /// PropertyChanged per property. The argument must not be null.
        /// </summary>
        public void SetValues(CTIMP017MicrophoneFILTER_4 timp017microphonefilter_4)
        {
            TIMP017MicrophoneFILTER_4_FILTER_4_TYPE = timp017microphonefilter_4.TIMP017MicrophoneFILTER_4_FILTER_4_TYPE;
            TIMP017MicrophoneFILTER_4_FILTER_4_FCY = timp017microphonefilter_4.TIMP017MicrophoneFILTER_4_FILTER_4_FCY;
            TIMP017MicrophoneFILTER_4_FILTER_4_GAIN = timp017microphonefilter_4.TIMP017MicrophoneFILTER_4_FILTER_4_GAIN;
            TIMP017MicrophoneFILTER_4_FILTER_4_SLOPE = timp017microphonefilter_4.TIMP017MicrophoneFILTER_4_FILTER_4_SLOPE;
            TIMP017MicrophoneFILTER_4_FILTER_4_SFT = timp017microphonefilter_4.TIMP017MicrophoneFILTER_4_FILTER_4_SFT;
            TIMP017MicrophoneFILTER_4_FILTER_4_BW = timp017microphonefilter_4.TIMP017MicrophoneFILTER_4_FILTER_4_BW;
            TIMP017MicrophoneFILTER_4_FILTER_4_ENABLE = timp017microphonefilter_4.TIMP017MicrophoneFILTER_4_FILTER_4_ENABLE;
            ID = timp017microphonefilter_4.ID;
            RmrLabel = timp017microphonefilter_4.RmrLabel;
        }


        /// <summary>
        /// Strings compare with ==, which is ordinal value equality, so "abc" and "ABC" make two
        /// records unequal. Any non-CTIMP017MicrophoneFILTER_4 object, including null, yields
        /// false.
        /// </summary>
        public override bool Equals(object other)
        {
            return other is CTIMP017MicrophoneFILTER_4 &&
             _TIMP017MicrophoneFILTER_4.TIMP017MicrophoneFILTER_4_FILTER_4_TYPE == ((CTIMP017MicrophoneFILTER_4)other)._TIMP017MicrophoneFILTER_4.TIMP017MicrophoneFILTER_4_FILTER_4_TYPE&&
             _TIMP017MicrophoneFILTER_4.TIMP017MicrophoneFILTER_4_FILTER_4_FCY == ((CTIMP017MicrophoneFILTER_4)other)._TIMP017MicrophoneFILTER_4.TIMP017MicrophoneFILTER_4_FILTER_4_FCY&&
             _TIMP017MicrophoneFILTER_4.TIMP017MicrophoneFILTER_4_FILTER_4_GAIN == ((CTIMP017MicrophoneFILTER_4)other)._TIMP017MicrophoneFILTER_4.TIMP017MicrophoneFILTER_4_FILTER_4_GAIN&&
             _TIMP017MicrophoneFILTER_4.TIMP017MicrophoneFILTER_4_FILTER_4_SLOPE == ((CTIMP017MicrophoneFILTER_4)other)._TIMP017MicrophoneFILTER_4.TIMP017MicrophoneFILTER_4_FILTER_4_SLOPE&&
             _TIMP017MicrophoneFILTER_4.TIMP017MicrophoneFILTER_4_FILTER_4_SFT == ((CTIMP017MicrophoneFILTER_4)other)._TIMP017MicrophoneFILTER_4.TIMP017MicrophoneFILTER_4_FILTER_4_SFT&&
             _TIMP017MicrophoneFILTER_4.TIMP017MicrophoneFILTER_4_FILTER_4_BW == ((CTIMP017MicrophoneFILTER_4)other)._TIMP017MicrophoneFILTER_4.TIMP017MicrophoneFILTER_4_FILTER_4_BW&&
             _TIMP017MicrophoneFILTER_4.TIMP017MicrophoneFILTER_4_FILTER_4_ENABLE == ((CTIMP017MicrophoneFILTER_4)other)._TIMP017MicrophoneFILTER_4.TIMP017MicrophoneFILTER_4_FILTER_4_ENABLE&&
             _TIMP017MicrophoneFILTER_4.ID == ((CTIMP017MicrophoneFILTER_4)other)._TIMP017MicrophoneFILTER_4.ID&&
             _TIMP017MicrophoneFILTER_4.RmrLabel == ((CTIMP017MicrophoneFILTER_4)other)._TIMP017MicrophoneFILTER_4.RmrLabel;
        }

        /// <summary>
        /// Hashes only ID. Records that are Equal share an ID, so they share a hash; records
        /// differing only in other fields collide.
        /// </summary>
        public override int GetHashCode()
        {
            return ID.GetHashCode();
        }
        /// <summary>
        /// Re-runs each field validator against the stored struct values, short-circuiting at the
        /// first failure, in the same order as the fields are declared.
        /// </summary>
        public virtual bool IsValid()
        {
            return
             IsValidTIMP017MicrophoneFILTER_4_FILTER_4_TYPE(_TIMP017MicrophoneFILTER_4.TIMP017MicrophoneFILTER_4_FILTER_4_TYPE)&&
             IsValidTIMP017MicrophoneFILTER_4_FILTER_4_FCY(_TIMP017MicrophoneFILTER_4.TIMP017MicrophoneFILTER_4_FILTER_4_FCY)&&
             IsValidTIMP017MicrophoneFILTER_4_FILTER_4_GAIN(_TIMP017MicrophoneFILTER_4.TIMP017MicrophoneFILTER_4_FILTER_4_GAIN)&&
             IsValidTIMP017MicrophoneFILTER_4_FILTER_4_SLOPE(_TIMP017MicrophoneFILTER_4.TIMP017MicrophoneFILTER_4_FILTER_4_SLOPE)&&
             IsValidTIMP017MicrophoneFILTER_4_FILTER_4_SFT(_TIMP017MicrophoneFILTER_4.TIMP017MicrophoneFILTER_4_FILTER_4_SFT)&&
             IsValidTIMP017MicrophoneFILTER_4_FILTER_4_BW(_TIMP017MicrophoneFILTER_4.TIMP017MicrophoneFILTER_4_FILTER_4_BW)&&
             IsValidTIMP017MicrophoneFILTER_4_FILTER_4_ENABLE(_TIMP017MicrophoneFILTER_4.TIMP017MicrophoneFILTER_4_FILTER_4_ENABLE)&&
             IsValidID(_TIMP017MicrophoneFILTER_4.ID)&&
             IsValidRmrLabel(_TIMP017MicrophoneFILTER_4.RmrLabel);
        }

        /// <summary>
        /// Builds the prefix "10,&lt;ID&gt;," ((ushort)0x000a formats as 10) and delegates to the
        /// overload. With ID 5 and TYPE 3, the first appended line is "10,5,10,1,3\r\n".
        /// </summary>
        public virtual void GetEPAConfigString(ref string configString)
        {
            string configBeginning = string.Format("{0},{1},",(ushort)0X000a,ID);
            GetEPAConfigString(configBeginning, ref configString);
        }
        /// <summary>
        /// Appends rather than replaces, so a caller can accumulate several records into one
        /// string. Writes seven CRLF-terminated lines, one per parameter 1–7, each as prefix,
        /// sub-block 10, parameter number, value. ID and RmrLabel are not emitted as lines.
        /// </summary>
        public virtual void GetEPAConfigString( string configBeginning, ref string configString )
        {
            configString += string.Format("{0}{1},{2},{3}\r\n",configBeginning,(ushort)0X000a,(ushort)1,TIMP017MicrophoneFILTER_4_FILTER_4_TYPE);
            configString += string.Format("{0}{1},{2},{3}\r\n",configBeginning,(ushort)0X000a,(ushort)2,TIMP017MicrophoneFILTER_4_FILTER_4_FCY);
            configString += string.Format("{0}{1},{2},{3}\r\n",configBeginning,(ushort)0X000a,(ushort)3,TIMP017MicrophoneFILTER_4_FILTER_4_GAIN);
            configString += string.Format("{0}{1},{2},{3}\r\n",configBeginning,(ushort)0X000a,(ushort)4,TIMP017MicrophoneFILTER_4_FILTER_4_SLOPE);
            configString += string.Format("{0}{1},{2},{3}\r\n",configBeginning,(ushort)0X000a,(ushort)5,TIMP017MicrophoneFILTER_4_FILTER_4_SFT);
            configString += string.Format("{0}{1},{2},{3}\r\n",configBeginning,(ushort)0X000a,(ushort)6,TIMP017MicrophoneFILTER_4_FILTER_4_BW);
            configString += string.Format("{0}{1},{2},{3}\r\n",configBeginning,(ushort)0X000a,(ushort)7,TIMP017MicrophoneFILTER_4_FILTER_4_ENABLE);
        }

        /// <summary>
        /// Unlike GetEPAConfigString, this overwrites configString entirely, e.g. "10,5" for ID 5.
        /// </summary>
        public virtual void GetEPAGroupConfigString(ref string configString)
        {
            configString = string.Format("{0},{1}",(ushort)0X000a,ID);
        }

        /// <summary>
        /// Clears the output first, so an unmatched sub-block or parameter number returns an empty
        /// string. For prefix "P", sub-block 0x000a, parameter 3 and GAIN "6.0", the result is
        /// "P,6.0".
        /// </summary>
        public virtual void GetEPAMacroString(string prefix, uint subBlockNumber, uint parameterNumber, ref string macrostring)
        {
            macrostring = string.Empty;

            // Only the sub-block number 0x000a is recognised, the same value used in the config
            // strings.
            if (subBlockNumber == 0X000a)
            {
                switch (parameterNumber)
                {
                    case 1:
                        macrostring = string.Format("{0},{1}",prefix,TIMP017MicrophoneFILTER_4_FILTER_4_TYPE);
                        break;
                    case 2:
                        macrostring = string.Format("{0},{1}",prefix,TIMP017MicrophoneFILTER_4_FILTER_4_FCY);
                        break;
                    case 3:
                        macrostring = string.Format("{0},{1}",prefix,TIMP017MicrophoneFILTER_4_FILTER_4_GAIN);
                        break;
                    case 4:
                        macrostring = string.Format("{0},{1}",prefix,TIMP017MicrophoneFILTER_4_FILTER_4_SLOPE);
                        break;
                    case 5:
                        macrostring = string.Format("{0},{1}",prefix,TIMP017MicrophoneFILTER_4_FILTER_4_SFT);
                        break;
                    case 6:
                        macrostring = string.Format("{0},{1}",prefix,TIMP017MicrophoneFILTER_4_FILTER_4_BW);
                        break;
                    case 7:
                        macrostring = string.Format("{0},{1}",prefix,TIMP017MicrophoneFILTER_4_FILTER_4_ENABLE);
                        break;
                }
            }
        }

        /// <summary>
        /// Sums the fixed widths: 3 + 10 + 7 + 7 + 3 + 7 + 6 + 0 = 43. The result is returned as
        /// the decimal text "43".
        /// </summary>
        public virtual void GetEPAPayloadLength(ref string payloadLength)
        {
            UInt32 tempPayloadLength = TIMP017MicrophoneFILTER_4_FILTER_4_TYPE_MaxParameterSize +
             TIMP017MicrophoneFILTER_4_FILTER_4_FCY_MaxParameterSize +
             TIMP017MicrophoneFILTER_4_FILTER_4_GAIN_MaxParameterSize +
             TIMP017MicrophoneFILTER_4_FILTER_4_SLOPE_MaxParameterSize +
             TIMP017MicrophoneFILTER_4_FILTER_4_SFT_MaxParameterSize +
             TIMP017MicrophoneFILTER_4_FILTER_4_BW_MaxParameterSize +
             TIMP017MicrophoneFILTER_4_FILTER_4_ENABLE_MaxParameterSize +
             ID_MaxParameterSize;
            payloadLength = string.Format("{0}",tempPayloadLength);
        }
        /// <summary>
        /// Appends the seven parameters in order: TYPE, FCY, GAIN, SLOPE, SFT, BW, ENABLE.
        /// SetEPACommandPayload reads them back in exactly this order and at these widths, so
        /// changing one method without the other breaks the round trip.
        /// </summary>
        public virtual void GetEPACommandPayload(ref string payload)
        {
            // The number is converted by C1Packet using the field width 3 and the count of decimal
            // digits in the value; the value 11, for example, passes a digit count of 2.
            payload += C1Packet.ConvertNumberToString(TIMP017MicrophoneFILTER_4_FILTER_4_TYPE,TIMP017MicrophoneFILTER_4_FILTER_4_TYPE_MaxParameterSize,TIMP017MicrophoneFILTER_4_FILTER_4_TYPE.ToString().Length);
            // Strings are padded with '\0' to the full MaxParameterSize width at which
            // SetEPACommandPayload reads each one.
            payload += TIMP017MicrophoneFILTER_4_FILTER_4_FCY.PadRight((int)TIMP017MicrophoneFILTER_4_FILTER_4_FCY_MaxParameterSize, '\0');
            // The setters cap each string at its width, so PadRight always yields exactly that
            // width: GAIN "3" becomes "3" followed by six '\0'.
            payload += TIMP017MicrophoneFILTER_4_FILTER_4_GAIN.PadRight((int)TIMP017MicrophoneFILTER_4_FILTER_4_GAIN_MaxParameterSize, '\0');
            payload += TIMP017MicrophoneFILTER_4_FILTER_4_SLOPE.PadRight((int)TIMP017MicrophoneFILTER_4_FILTER_4_SLOPE_MaxParameterSize, '\0');
            payload += TIMP017MicrophoneFILTER_4_FILTER_4_SFT.PadRight((int)TIMP017MicrophoneFILTER_4_FILTER_4_SFT_MaxParameterSize, '\0');
            payload += TIMP017MicrophoneFILTER_4_FILTER_4_BW.PadRight((int)TIMP017MicrophoneFILTER_4_FILTER_4_BW_MaxParameterSize, '\0');
            payload += C1Packet.ConvertNumberToString(TIMP017MicrophoneFILTER_4_FILTER_4_ENABLE,TIMP017MicrophoneFILTER_4_FILTER_4_ENABLE_MaxParameterSize,TIMP017MicrophoneFILTER_4_FILTER_4_ENABLE.ToString().Length);
        }
        /// <summary>
        /// Walks the payload with a running offset. The numeric reader receives the offset by ref
        /// and leaves it where the next field begins; each string is cut at its fixed width, and
        /// the offset is advanced by that width.
        /// </summary>
        public virtual void SetEPACommandPayload(string payload)
        {
            int tempPayload = 0;
            // Assigning through the setter clamps the decoded value to 0–11 before it is stored.
            TIMP017MicrophoneFILTER_4_FILTER_4_TYPE = Convert.ToByte(C1Packet.ConvertStringToNumber(payload,ref tempPayload,TIMP017MicrophoneFILTER_4_FILTER_4_TYPE_MaxParameterSize));
            // Trim('\0') strips the padding added by GetEPACommandPayload. Substring throws
            // ArgumentOutOfRangeException if the payload is shorter than the offset plus the
            // width.
            TIMP017MicrophoneFILTER_4_FILTER_4_FCY = payload.Substring(tempPayload,(int)TIMP017MicrophoneFILTER_4_FILTER_4_FCY_MaxParameterSize).Trim('\0');
            tempPayload+=(int)TIMP017MicrophoneFILTER_4_FILTER_4_FCY_MaxParameterSize;
            TIMP017MicrophoneFILTER_4_FILTER_4_GAIN = payload.Substring(tempPayload,(int)TIMP017MicrophoneFILTER_4_FILTER_4_GAIN_MaxParameterSize).Trim('\0');
            tempPayload+=(int)TIMP017MicrophoneFILTER_4_FILTER_4_GAIN_MaxParameterSize;
            TIMP017MicrophoneFILTER_4_FILTER_4_SLOPE = payload.Substring(tempPayload,(int)TIMP017MicrophoneFILTER_4_FILTER_4_SLOPE_MaxParameterSize).Trim('\0');
            tempPayload+=(int)TIMP017MicrophoneFILTER_4_FILTER_4_SLOPE_MaxParameterSize;
            TIMP017MicrophoneFILTER_4_FILTER_4_SFT = payload.Substring(tempPayload,(int)TIMP017MicrophoneFILTER_4_FILTER_4_SFT_MaxParameterSize).Trim('\0');
            tempPayload+=(int)TIMP017MicrophoneFILTER_4_FILTER_4_SFT_MaxParameterSize;
            TIMP017MicrophoneFILTER_4_FILTER_4_BW = payload.Substring(tempPayload,(int)TIMP017MicrophoneFILTER_4_FILTER_4_BW_MaxParameterSize).Trim('\0');
            tempPayload+=(int)TIMP017MicrophoneFILTER_4_FILTER_4_BW_MaxParameterSize;
            // ENABLE is read at the offset left after BW, and its setter clamps the result to 0–2.
            TIMP017MicrophoneFILTER_4_FILTER_4_ENABLE = Convert.ToByte(C1Packet.ConvertStringToNumber(payload,ref tempPayload,TIMP017MicrophoneFILTER_4_FILTER_4_ENABLE_MaxParameterSize));
        }

        #region IsValid functions
        /// <summary>
        /// Rejects values outside 0–11. Because the setter clamps first, this matters mainly when
        /// IsValid checks the stored value.
        /// </summary>
        protected bool IsValidTIMP017MicrophoneFILTER_4_FILTER_4_TYPE(byte timp017microphonefilter_4_filter_4_type)
        {
            bool valid=true;
            if (timp017microphonefilter_4_filter_4_type < 0 || timp017microphonefilter_4_filter_4_type > 11)
            {
                valid = false;
            }
            else if (timp017microphonefilter_4_filter_4_type % 1 != 0 && timp017microphonefilter_4_filter_4_type != 11)
            {
                valid = false;
            }
            return valid;
        }
        /// <summary>
        /// Null fails, and so does any length over 10. The empty string passes, which is why the
        /// defaults are "".
        /// </summary>
        protected bool IsValidTIMP017MicrophoneFILTER_4_FILTER_4_FCY(string timp017microphonefilter_4_filter_4_fcy)
        {
            bool valid=true;
            if (timp017microphonefilter_4_filter_4_fcy == null || (timp017microphonefilter_4_filter_4_fcy.Length < 0 || timp017microphonefilter_4_filter_4_fcy.Length > 10))
            {
                valid = false;
            }
            return valid;
        }
        /// <summary>
        /// Null or longer than 7 characters is invalid; the empty string is valid.
        /// </summary>
        protected bool IsValidTIMP017MicrophoneFILTER_4_FILTER_4_GAIN(string timp017microphonefilter_4_filter_4_gain)
        {
            bool valid=true;
            if (timp017microphonefilter_4_filter_4_gain == null || (timp017microphonefilter_4_filter_4_gain.Length < 0 || timp017microphonefilter_4_filter_4_gain.Length > 7))
            {
                valid = false;
            }
            return valid;
        }
        /// <summary>
        /// Same rule as GAIN: non-null and at most 7 characters.
        /// </summary>
        protected bool IsValidTIMP017MicrophoneFILTER_4_FILTER_4_SLOPE(string timp017microphonefilter_4_filter_4_slope)
        {
            bool valid=true;
            if (timp017microphonefilter_4_filter_4_slope == null || (timp017microphonefilter_4_filter_4_slope.Length < 0 || timp017microphonefilter_4_filter_4_slope.Length > 7))
            {
                valid = false;
            }
            return valid;
        }
        /// <summary>
        /// Non-null and at most 3 characters.
        /// </summary>
        protected bool IsValidTIMP017MicrophoneFILTER_4_FILTER_4_SFT(string timp017microphonefilter_4_filter_4_sft)
        {
            bool valid=true;
            if (timp017microphonefilter_4_filter_4_sft == null || (timp017microphonefilter_4_filter_4_sft.Length < 0 || timp017microphonefilter_4_filter_4_sft.Length > 3))
            {
                valid = false;
            }
            return valid;
        }
        /// <summary>
        /// Non-null and at most 7 characters.
        /// </summary>
        protected bool IsValidTIMP017MicrophoneFILTER_4_FILTER_4_BW(string timp017microphonefilter_4_filter_4_bw)
        {
            bool valid=true;
            if (timp017microphonefilter_4_filter_4_bw == null || (timp017microphonefilter_4_filter_4_bw.Length < 0 || timp017microphonefilter_4_filter_4_bw.Length > 7))
            {
                valid = false;
            }
            return valid;
        }
        /// <summary>
        /// Valid range is 0–2, the same range the ENABLE setter clamps to.
        /// </summary>
        protected bool IsValidTIMP017MicrophoneFILTER_4_FILTER_4_ENABLE(byte timp017microphonefilter_4_filter_4_enable)
        {
            bool valid=true;
            if (timp017microphonefilter_4_filter_4_enable < 0 || timp017microphonefilter_4_filter_4_enable > 2)
            {
                valid = false;
            }
            else if (timp017microphonefilter_4_filter_4_enable % 1 != 0 && timp017microphonefilter_4_filter_4_enable != 2)
            {
                valid = false;
            }
            return valid;
        }
        /// <summary>
        /// Any id up to 4294967040 passes, the same bound the ID setter clamps to.
        /// </summary>
        protected bool IsValidID(uint id)
        {
            bool valid=true;
            if (id < 0 || id > 4294967040)
            {
                valid = false;
            }
            else if (id % 1 != 0 && id != 4294967040)
            {
                valid = false;
            }
            return valid;
        }
        /// <summary>
        /// Non-null and at most 255 characters, matching the struct's size for RmrLabel.
        /// </summary>
        protected bool IsValidRmrLabel(string rmrlabel)
        {
            bool valid=true;
            if (rmrlabel == null || (rmrlabel.Length < 0 || rmrlabel.Length > 255))
            {
                valid = false;
            }
            return valid;
        }
        #endregion
        /// <summary>
        /// Raises the event only when there is at least one subscriber and _SendNotification is
        /// true. The handler receives this object and the property name passed by the setter.
        /// </summary>
        protected virtual void OnPropertyChanged(string name)
        {
             if (PropertyChanged!=null
                &&_SendNotification)
            {
            PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }

    }
}
