/*
 * Holds one set of seven filter values plus an ID and a label, and turns them into config lines,
 * macro strings and a fixed-width command payload, or reads them back from one. All values live in
 * one private struct. Each public setter clamps numeric input, checks it with the matching
 * IsValid… method, writes the struct only if the check passes, and then raises PropertyChanged.
 * The config, macro and payload methods share the parameter numbers 1 to 7 and the per-field
 * MaxParameterSize widths. SetEPACommandPayload reads the fields in the same order and at the same
 * widths that GetEPACommandPayload writes them.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using System.Runtime.InteropServices;
using System.ComponentModel;
using Common;
using ICSharpCode.SharpZipLib.Zip;

namespace ZenteZo
{
    /// <summary>
    /// Implements INotifyPropertyChanged so listeners hear about each accepted property write. A
    /// write that fails validation changes nothing and raises no event.
    /// </summary>
    public class CTIMP017ProcessingFILTER_2 : INotifyPropertyChanged
    {
        //Members
        private STIMP017ProcessingFILTER_2 _TIMP017ProcessingFILTER_2;
        protected List<XElement> _UnknownNodes = new List<XElement>();
        protected List<XAttribute> _UnknownAttributes = new List<XAttribute>();
        /// <summary>
        /// Gates OnPropertyChanged. It starts true and no shown code sets it false, so
        /// notifications are on by default.
        /// </summary>
        private bool _SendNotification = true;

        /// <summary>
        /// Storage behind every public property. After the constructor's direct writes, only the
        /// property setters write it, so it holds whatever the validators last accepted.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto, Pack = 1)]
        struct STIMP017ProcessingFILTER_2
        {
            //Parameters
            public byte TIMP017ProcessingFILTER_2_FILTER_2_TYPE;
            /// <summary>
            /// String fields of a struct start as null. The constructor replaces them with
            /// String.Empty because every string validator here rejects null.
            /// </summary>
            public string TIMP017ProcessingFILTER_2_FILTER_2_FCY;
            public string TIMP017ProcessingFILTER_2_FILTER_2_GAIN;
            public string TIMP017ProcessingFILTER_2_FILTER_2_SLOPE;
            public string TIMP017ProcessingFILTER_2_FILTER_2_SFT;
            public string TIMP017ProcessingFILTER_2_FILTER_2_BW;
            /// <summary>
            /// Byte fields start at 0, which both byte validators accept.
            /// </summary>
            public byte TIMP017ProcessingFILTER_2_FILTER_2_ENABLE;

            //Additional Variables
            public uint ID;
            /// <summary>
            /// The label takes no part in the payload, config lines or macro output. It is used
            /// only by Equals, SetValues, IsValid and SetDefaultValues.
            /// </summary>
            public string RmrLabel;
        }
        public virtual event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Every setter calls this after storing a value, even when the new value equals the old
        /// one, because no setter compares before writing. Nothing is raised when there are no
        /// subscribers or when _SendNotification is false.
        /// </summary>
        protected virtual void OnPropertyChanged(string name)
        {
            if (PropertyChanged != null && _SendNotification)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }

        /// <summary>
        /// The string fields are made non-null directly first. SetDefaultValues then routes the
        /// same defaults through the setters, which validate them and raise PropertyChanged.
        /// </summary>
        public CTIMP017ProcessingFILTER_2()
        {
            _TIMP017ProcessingFILTER_2.TIMP017ProcessingFILTER_2_FILTER_2_FCY = String.Empty;
            _TIMP017ProcessingFILTER_2.TIMP017ProcessingFILTER_2_FILTER_2_GAIN = String.Empty;
            _TIMP017ProcessingFILTER_2.TIMP017ProcessingFILTER_2_FILTER_2_SLOPE = String.Empty;
            _TIMP017ProcessingFILTER_2.TIMP017ProcessingFILTER_2_FILTER_2_SFT = String.Empty;
            _TIMP017ProcessingFILTER_2.TIMP017ProcessingFILTER_2_FILTER_2_BW = String.Empty;

            _TIMP017ProcessingFILTER_2.RmrLabel = String.Empty;
            // SetDefaultValues is virtual, so an override in a derived class runs here, before
            // that derived constructor's own body.
            SetDefaultValues();
        }

        /// <summary>
        /// Copy constructor. this() first puts the object in its default state, then SetValues
        /// copies each value through the setters, so every copied value is validated again. Passing
        /// null throws NullReferenceException at the first property read inside SetValues.
        /// </summary>
        public CTIMP017ProcessingFILTER_2(CTIMP017ProcessingFILTER_2 timp017processingfilter_2)
            : this()
        {
            SetValues(timp017processingfilter_2);
        }

        ~CTIMP017ProcessingFILTER_2()
        {
        }

        public byte TIMP017ProcessingFILTER_2_FILTER_2_TYPE
        {
            get
            {
                return _TIMP017ProcessingFILTER_2.TIMP017ProcessingFILTER_2_FILTER_2_TYPE;
            }

            set
            {
                byte newValue = value;
                // Clamps before validating, so out-of-range input is stored as the nearest bound
                // rather than rejected. Setting 200 stores 11 and raises the event; setting 7
                // stores 7.
                if (newValue > 11)
                {
                    newValue = 11;
                }
                if (newValue < 0)
                {
                    newValue = 0;
                }
                // A clamped value still passes through the validator, which accepts 0 to 11.
                if (this.IsValidTIMP017ProcessingFILTER_2_FILTER_2_TYPE(newValue))
                {
                    _TIMP017ProcessingFILTER_2.TIMP017ProcessingFILTER_2_FILTER_2_TYPE = newValue;
                    OnPropertyChanged("TIMP017ProcessingFILTER_2_FILTER_2_TYPE");
                }
            }
        }

        public string TIMP017ProcessingFILTER_2_FILTER_2_FCY
        {
            get
            {
                return _TIMP017ProcessingFILTER_2.TIMP017ProcessingFILTER_2_FILTER_2_FCY;
            }

            set
            {
                string newValue = value;
                // String values are neither clamped nor truncated. Null or an 11-character value
                // fails the check, and the setter returns without storing or notifying, keeping
                // the previous value. The empty string is accepted. GAIN, SLOPE, SFT and BW follow
                // the same pattern with limits of 7, 7, 3 and 7, which equal their
                // MaxParameterSize widths.
                if (this.IsValidTIMP017ProcessingFILTER_2_FILTER_2_FCY(newValue))
                {
                    _TIMP017ProcessingFILTER_2.TIMP017ProcessingFILTER_2_FILTER_2_FCY = newValue;
                    OnPropertyChanged("TIMP017ProcessingFILTER_2_FILTER_2_FCY");
                }
            }
        }

        public string TIMP017ProcessingFILTER_2_FILTER_2_GAIN
        {
            get
            {
                return _TIMP017ProcessingFILTER_2.TIMP017ProcessingFILTER_2_FILTER_2_GAIN;
            }

            set
            {
                string newValue = value;
                if (this.IsValidTIMP017ProcessingFILTER_2_FILTER_2_GAIN(newValue))
                {
                    _TIMP017ProcessingFILTER_2.TIMP017ProcessingFILTER_2_FILTER_2_GAIN = newValue;
                    OnPropertyChanged("TIMP017ProcessingFILTER_2_FILTER_2_GAIN");
                }
            }
        }

        public string TIMP017ProcessingFILTER_2_FILTER_2_SLOPE
        {
            get
            {
                return _TIMP017ProcessingFILTER_2.TIMP017ProcessingFILTER_2_FILTER_2_SLOPE;
            }

            set
            {
                string newValue = value;
                if (this.IsValidTIMP017ProcessingFILTER_2_FILTER_2_SLOPE(newValue))
                {
                    _TIMP017ProcessingFILTER_2.TIMP017ProcessingFILTER_2_FILTER_2_SLOPE = newValue;
                    OnPropertyChanged("TIMP017ProcessingFILTER_2_FILTER_2_SLOPE");
                }
            }
        }

        public string TIMP017ProcessingFILTER_2_FILTER_2_SFT
        {
            get
            {
                return _TIMP017ProcessingFILTER_2.TIMP017ProcessingFILTER_2_FILTER_2_SFT;
            }

            set
            {
                string newValue = value;
                if (this.IsValidTIMP017ProcessingFILTER_2_FILTER_2_SFT(newValue))
                {
                    _TIMP017ProcessingFILTER_2.TIMP017ProcessingFILTER_2_FILTER_2_SFT = newValue;
                    OnPropertyChanged("TIMP017ProcessingFILTER_2_FILTER_2_SFT");
                }
            }
        }

        public string TIMP017ProcessingFILTER_2_FILTER_2_BW
        {
            get
            {
                return _TIMP017ProcessingFILTER_2.TIMP017ProcessingFILTER_2_FILTER_2_BW;
            }

            set
            {
                string newValue = value;
                if (this.IsValidTIMP017ProcessingFILTER_2_FILTER_2_BW(newValue))
                {
                    _TIMP017ProcessingFILTER_2.TIMP017ProcessingFILTER_2_FILTER_2_BW = newValue;
                    OnPropertyChanged("TIMP017ProcessingFILTER_2_FILTER_2_BW");
                }
            }
        }

        public byte TIMP017ProcessingFILTER_2_FILTER_2_ENABLE
        {
            get
            {
                return _TIMP017ProcessingFILTER_2.TIMP017ProcessingFILTER_2_FILTER_2_ENABLE;
            }

            set
            {
                byte newValue = value;
                // Same clamp-then-validate pattern with an upper bound of 2, so setting 5 stores 2
                // and setting 1 stores 1.
                if (newValue > 2)
                {
                    newValue = 2;
                }
                if (newValue < 0)
                {
                    newValue = 0;
                }
                if (this.IsValidTIMP017ProcessingFILTER_2_FILTER_2_ENABLE(newValue))
                {
                    _TIMP017ProcessingFILTER_2.TIMP017ProcessingFILTER_2_FILTER_2_ENABLE = newValue;
                    OnPropertyChanged("TIMP017ProcessingFILTER_2_FILTER_2_ENABLE");
                }
            }
        }

        public UInt32 ID
        {
            get
            {
                return _TIMP017ProcessingFILTER_2.ID;
            }

            set
            {
                uint newValue = value;
                // Caps at 4294967040, so writing 4294967295 stores 4294967040. Values up to the
                // cap are stored unchanged.
                if (newValue > 4294967040)
                {
                    newValue = 4294967040;
                }
                if (newValue < 0)
                {
                    newValue = 0;
                }
                if (this.IsValidID(newValue))
                {
                    _TIMP017ProcessingFILTER_2.ID = newValue;
                    OnPropertyChanged("ID");
                }
            }
        }

        public string RmrLabel
        {
            get
            {
                return _TIMP017ProcessingFILTER_2.RmrLabel;
            }

            set
            {
                string newValue = value;
                // Accepts the empty string and anything up to 255 characters. Null or a longer
                // string is dropped with no event.
                if (this.IsValidRmrLabel(newValue))
                {
                    _TIMP017ProcessingFILTER_2.RmrLabel = newValue;
                    OnPropertyChanged("RmrLabel");
                }
            }
        }
        //Constants
        public static UInt32 TIMP017ProcessingFILTER_2_FILTER_2_TYPE_ParameterNumber { get { return 1; } }
        /// <summary>
        /// ParameterNumber gives each filter field its position, 1 to 7, in config lines and macro
        /// lookups. MaxParameterSize is the fixed width that field takes in the command payload and
        /// in the payload length sum.
        /// </summary>
        public static UInt32 TIMP017ProcessingFILTER_2_FILTER_2_TYPE_MaxParameterSize { get { return 3; } }
        public static UInt32 TIMP017ProcessingFILTER_2_FILTER_2_TYPE_PropertyID { get { return 979; } }
        public static UInt32 TIMP017ProcessingFILTER_2_FILTER_2_FCY_ParameterNumber { get { return 2; } }
        public static UInt32 TIMP017ProcessingFILTER_2_FILTER_2_FCY_MaxParameterSize { get { return 10; } }
        public static UInt32 TIMP017ProcessingFILTER_2_FILTER_2_FCY_PropertyID { get { return 980; } }
        public static UInt32 TIMP017ProcessingFILTER_2_FILTER_2_GAIN_ParameterNumber { get { return 3; } }
        public static UInt32 TIMP017ProcessingFILTER_2_FILTER_2_GAIN_MaxParameterSize { get { return 7; } }
        public static UInt32 TIMP017ProcessingFILTER_2_FILTER_2_GAIN_PropertyID { get { return 981; } }
        public static UInt32 TIMP017ProcessingFILTER_2_FILTER_2_SLOPE_ParameterNumber { get { return 4; } }
        public static UInt32 TIMP017ProcessingFILTER_2_FILTER_2_SLOPE_MaxParameterSize { get { return 7; } }
        public static UInt32 TIMP017ProcessingFILTER_2_FILTER_2_SLOPE_PropertyID { get { return 982; } }
        public static UInt32 TIMP017ProcessingFILTER_2_FILTER_2_SFT_ParameterNumber { get { return 5; } }
        public static UInt32 TIMP017ProcessingFILTER_2_FILTER_2_SFT_MaxParameterSize { get { return 3; } }
        public static UInt32 TIMP017ProcessingFILTER_2_FILTER_2_SFT_PropertyID { get { return 983; } }
        public static UInt32 TIMP017ProcessingFILTER_2_FILTER_2_BW_ParameterNumber { get { return 6; } }
        public static UInt32 TIMP017ProcessingFILTER_2_FILTER_2_BW_MaxParameterSize { get { return 7; } }
        public static UInt32 TIMP017ProcessingFILTER_2_FILTER_2_BW_PropertyID { get { return 984; } }
        public static UInt32 TIMP017ProcessingFILTER_2_FILTER_2_ENABLE_ParameterNumber { get { return 7; } }
        public static UInt32 TIMP017ProcessingFILTER_2_FILTER_2_ENABLE_MaxParameterSize { get { return 6; } }
        public static UInt32 TIMP017ProcessingFILTER_2_FILTER_2_ENABLE_PropertyID { get { return 985; } }
        /// <summary>
        /// ID and RmrLabel have parameter number 0 and size 0. Neither is written to or read from
        /// the command payload, and ID's zero width adds nothing to GetEPAPayloadLength.
        /// </summary>
        public static UInt32 ID_ParameterNumber { get { return 0; } }
        public static UInt32 ID_MaxParameterSize { get { return 0; } }
        public static UInt32 ID_PropertyID { get { return 3413; } }
        public static UInt32 RmrLabel_ParameterNumber { get { return 0; } }
        public static UInt32 RmrLabel_MaxParameterSize { get { return 0; } }
        public static UInt32 RmrLabel_PropertyID { get { return 65538; } }


        // Property Functions
        public virtual void SetDefaultValues()
        {
            // Assigns through the setters rather than the struct, so each default passes
            // validation and raises PropertyChanged. The string defaults repeat what the
            // constructor already wrote directly.
            this.TIMP017ProcessingFILTER_2_FILTER_2_TYPE = 0;
            this.TIMP017ProcessingFILTER_2_FILTER_2_FCY = "";
            this.TIMP017ProcessingFILTER_2_FILTER_2_GAIN = "";
            this.TIMP017ProcessingFILTER_2_FILTER_2_SLOPE = "";
            this.TIMP017ProcessingFILTER_2_FILTER_2_SFT = "";
            this.TIMP017ProcessingFILTER_2_FILTER_2_BW = "";
            this.TIMP017ProcessingFILTER_2_FILTER_2_ENABLE = 0;

            this.ID = 0;
            this.RmrLabel = "";
        }

        public void SetValues(CTIMP017ProcessingFILTER_2 timp017processingfilter_2)
        {
            // Copies in field order through this object's setters, raising PropertyChanged here
            // for each field. The source is only read, never changed.
            this.TIMP017ProcessingFILTER_2_FILTER_2_TYPE = timp017processingfilter_2.TIMP017ProcessingFILTER_2_FILTER_2_TYPE;
            this.TIMP017ProcessingFILTER_2_FILTER_2_FCY = timp017processingfilter_2.TIMP017ProcessingFILTER_2_FILTER_2_FCY;
            this.TIMP017ProcessingFILTER_2_FILTER_2_GAIN = timp017processingfilter_2.TIMP017ProcessingFILTER_2_FILTER_2_GAIN;
            this.TIMP017ProcessingFILTER_2_FILTER_2_SLOPE = timp017processingfilter_2.TIMP017ProcessingFILTER_2_FILTER_2_SLOPE;
            this.TIMP017ProcessingFILTER_2_FILTER_2_SFT = timp017processingfilter_2.TIMP017ProcessingFILTER_2_FILTER_2_SFT;
            this.TIMP017ProcessingFILTER_2_FILTER_2_BW = timp017processingfilter_2.TIMP017ProcessingFILTER_2_FILTER_2_BW;
            this.TIMP017ProcessingFILTER_2_FILTER_2_ENABLE = timp017processingfilter_2.TIMP017ProcessingFILTER_2_FILTER_2_ENABLE;
            this.ID = timp017processingfilter_2.ID;
            this.RmrLabel = timp017processingfilter_2.RmrLabel;
        }
        /// <summary>
        /// Value equality over all nine stored fields, ID and label included, with strings compared
        /// by content. Null or any object that is not this type gives false. Because the check uses
        /// `is`, an instance of a derived class can compare equal.
        /// </summary>
        public override bool Equals(object other)
        {
            return ((other is CTIMP017ProcessingFILTER_2) &&
                ((_TIMP017ProcessingFILTER_2.TIMP017ProcessingFILTER_2_FILTER_2_TYPE == ((CTIMP017ProcessingFILTER_2)other)._TIMP017ProcessingFILTER_2.TIMP017ProcessingFILTER_2_FILTER_2_TYPE) &&
                (_TIMP017ProcessingFILTER_2.TIMP017ProcessingFILTER_2_FILTER_2_FCY == ((CTIMP017ProcessingFILTER_2)other)._TIMP017ProcessingFILTER_2.TIMP017ProcessingFILTER_2_FILTER_2_FCY) &&
                (_TIMP017ProcessingFILTER_2.TIMP017ProcessingFILTER_2_FILTER_2_GAIN == ((CTIMP017ProcessingFILTER_2)other)._TIMP017ProcessingFILTER_2.TIMP017ProcessingFILTER_2_FILTER_2_GAIN) &&
                (_TIMP017ProcessingFILTER_2.TIMP017ProcessingFILTER_2_FILTER_2_SLOPE == ((CTIMP017ProcessingFILTER_2)other)._TIMP017ProcessingFILTER_2.TIMP017ProcessingFILTER_2_FILTER_2_SLOPE) &&
                (_TIMP017ProcessingFILTER_2.TIMP017ProcessingFILTER_2_FILTER_2_SFT == ((CTIMP017ProcessingFILTER_2)other)._TIMP017ProcessingFILTER_2.TIMP017ProcessingFILTER_2_FILTER_2_SFT) &&
                (_TIMP017ProcessingFILTER_2.TIMP017ProcessingFILTER_2_FILTER_2_BW == ((CTIMP017ProcessingFILTER_2)other)._TIMP017ProcessingFILTER_2.TIMP017ProcessingFILTER_2_FILTER_2_BW) &&
                (_TIMP017ProcessingFILTER_2.TIMP017ProcessingFILTER_2_FILTER_2_ENABLE == ((CTIMP017ProcessingFILTER_2)other)._TIMP017ProcessingFILTER_2.TIMP017ProcessingFILTER_2_FILTER_2_ENABLE) &&
                (_TIMP017ProcessingFILTER_2.ID == ((CTIMP017ProcessingFILTER_2)other)._TIMP017ProcessingFILTER_2.ID) &&
                (_TIMP017ProcessingFILTER_2.RmrLabel == ((CTIMP017ProcessingFILTER_2)other)._TIMP017ProcessingFILTER_2.RmrLabel)));
        }

        /// <summary>
        /// Hashes ID alone. This stays consistent with Equals because equal objects always share an
        /// ID. Two objects that differ only in a filter value get the same hash but are not equal.
        /// </summary>
        public override int GetHashCode()
        {
            return ID.GetHashCode();
        }

        /// <summary>
        /// Re-runs the setter validators on the stored values in field order and stops at the first
        /// one that fails.
        /// </summary>
        public virtual bool IsValid()
        {
            return
            this.IsValidTIMP017ProcessingFILTER_2_FILTER_2_TYPE(_TIMP017ProcessingFILTER_2.TIMP017ProcessingFILTER_2_FILTER_2_TYPE) &&
            this.IsValidTIMP017ProcessingFILTER_2_FILTER_2_FCY(_TIMP017ProcessingFILTER_2.TIMP017ProcessingFILTER_2_FILTER_2_FCY) &&
            this.IsValidTIMP017ProcessingFILTER_2_FILTER_2_GAIN(_TIMP017ProcessingFILTER_2.TIMP017ProcessingFILTER_2_FILTER_2_GAIN) &&
            this.IsValidTIMP017ProcessingFILTER_2_FILTER_2_SLOPE(_TIMP017ProcessingFILTER_2.TIMP017ProcessingFILTER_2_FILTER_2_SLOPE) &&
            this.IsValidTIMP017ProcessingFILTER_2_FILTER_2_SFT(_TIMP017ProcessingFILTER_2.TIMP017ProcessingFILTER_2_FILTER_2_SFT) &&
            this.IsValidTIMP017ProcessingFILTER_2_FILTER_2_BW(_TIMP017ProcessingFILTER_2.TIMP017ProcessingFILTER_2_FILTER_2_BW) &&
            this.IsValidTIMP017ProcessingFILTER_2_FILTER_2_ENABLE(_TIMP017ProcessingFILTER_2.TIMP017ProcessingFILTER_2_FILTER_2_ENABLE) &&
            this.IsValidID(_TIMP017ProcessingFILTER_2.ID) &&
            this.IsValidRmrLabel(_TIMP017ProcessingFILTER_2.RmrLabel);
        }
        /// <summary>
        /// Builds the prefix "5,&lt;ID&gt;," and hands it to the overload below. With ID 12 the
        /// prefix is "5,12,".
        /// </summary>
        public virtual void GetEPAConfigString(ref string configString)
        {
            string configBeginning = string.Format("{0},{1},", (UInt16)5, this.ID);
            GetEPAConfigString(configBeginning, ref configString);
        }
        /// <summary>
        /// Appends to configString without clearing it: seven CRLF-terminated lines, one per filter
        /// field. Each line is the prefix, then 5, the parameter number 1 to 7, and the value. With
        /// prefix "5,12," and TYPE 3 the first line is "5,12,5,1,3". String fields appear exactly
        /// as stored, so an empty FCY gives "5,12,5,2,".
        /// </summary>
        public virtual void GetEPAConfigString(string configBeginning, ref string configString)
        {
            configString += string.Format("{0}{1},{2},{3}\r\n",
                configBeginning, (UInt16)5, 1, this.TIMP017ProcessingFILTER_2_FILTER_2_TYPE);
            configString += string.Format("{0}{1},{2},{3}\r\n",
                configBeginning, (UInt16)5, 2, this.TIMP017ProcessingFILTER_2_FILTER_2_FCY);
            configString += string.Format("{0}{1},{2},{3}\r\n",
                configBeginning, (UInt16)5, 3, this.TIMP017ProcessingFILTER_2_FILTER_2_GAIN);
            configString += string.Format("{0}{1},{2},{3}\r\n",
                configBeginning, (UInt16)5, 4, this.TIMP017ProcessingFILTER_2_FILTER_2_SLOPE);
            configString += string.Format("{0}{1},{2},{3}\r\n",
                configBeginning, (UInt16)5, 5, this.TIMP017ProcessingFILTER_2_FILTER_2_SFT);
            configString += string.Format("{0}{1},{2},{3}\r\n",
                configBeginning, (UInt16)5, 6, this.TIMP017ProcessingFILTER_2_FILTER_2_BW);
            configString += string.Format("{0}{1},{2},{3}\r\n",
                configBeginning, (UInt16)5, 7, this.TIMP017ProcessingFILTER_2_FILTER_2_ENABLE);
        }
        public virtual void GetEPAGroupConfigString(ref string configString)
        {
            // Overwrites configString, unlike GetEPAConfigString, which appends. The result is
            // "5,<ID>" with no trailing comma or line break; ID 12 gives "5,12".
            configString = string.Format("{0},{1}", (UInt16)5, this.ID);
        }
        public virtual void GetEPAMacroString(string prefix, uint subBlockNumber, uint parameterNumber, ref string macrostring)
        {
            // Cleared first, so a request that matches no field returns an empty string rather
            // than the caller's earlier text.
            macrostring = string.Empty;
            string commandBeginning = String.Format("{0},{1},{2},", prefix, subBlockNumber, parameterNumber);
            // Only sub-block 5 gets an answer; any other number leaves the result empty.
            if (subBlockNumber == (UInt16)5)
            {
                switch (parameterNumber)
                {
                    // Parameter numbers outside 1 to 7 land here and keep the empty result.
                    default:
                        {

                            break;
                        }
                    case 1:
                        {
                            // The result is the prefix, a comma and the current value, so prefix
                            // "P" with TYPE 4 gives "P,4". Neither subBlockNumber nor
                            // parameterNumber appears in the output.
                            macrostring = String.Format("{0},{1}", prefix, this.TIMP017ProcessingFILTER_2_FILTER_2_TYPE);
                            break;
                        }
                    case 2:
                        {
                            macrostring = String.Format("{0},{1}", prefix, this.TIMP017ProcessingFILTER_2_FILTER_2_FCY);
                            break;
                        }
                    case 3:
                        {
                            macrostring = String.Format("{0},{1}", prefix, this.TIMP017ProcessingFILTER_2_FILTER_2_GAIN);
                            break;
                        }
                    case 4:
                        {
                            macrostring = String.Format("{0},{1}", prefix, this.TIMP017ProcessingFILTER_2_FILTER_2_SLOPE);
                            break;
                        }
                    case 5:
                        {
                            macrostring = String.Format("{0},{1}", prefix, this.TIMP017ProcessingFILTER_2_FILTER_2_SFT);
                            break;
                        }
                    case 6:
                        {
                            macrostring = String.Format("{0},{1}", prefix, this.TIMP017ProcessingFILTER_2_FILTER_2_BW);
                            break;
                        }
                    case 7:
                        {
                            macrostring = String.Format("{0},{1}", prefix, this.TIMP017ProcessingFILTER_2_FILTER_2_ENABLE);
                            break;
                        }
                }
            }
        }
        public virtual void GetEPAPayloadLength(ref string payloadLength)
        {
            UInt32 epaPayloadLength = 0;
            // Adds the MaxParameterSize constants: 3 + 10 + 7 + 7 + 3 + 7 + 6 + 0 = 43. These are
            // the same widths GetEPACommandPayload uses for each field.
            epaPayloadLength += TIMP017ProcessingFILTER_2_FILTER_2_TYPE_MaxParameterSize + TIMP017ProcessingFILTER_2_FILTER_2_FCY_MaxParameterSize + TIMP017ProcessingFILTER_2_FILTER_2_GAIN_MaxParameterSize + TIMP017ProcessingFILTER_2_FILTER_2_SLOPE_MaxParameterSize + TIMP017ProcessingFILTER_2_FILTER_2_SFT_MaxParameterSize + TIMP017ProcessingFILTER_2_FILTER_2_BW_MaxParameterSize + TIMP017ProcessingFILTER_2_FILTER_2_ENABLE_MaxParameterSize+ ID_MaxParameterSize ;
            // Replaces the caller's value instead of appending, so the result here is "43".
            payloadLength = string.Format("{0}", epaPayloadLength);
        }

        /// <summary>
        /// Appends to whatever payload already holds rather than replacing it. The string fields are
        /// padded with '\0' to their MaxParameterSize; their setters keep each one within it.
        /// </summary>
        public virtual void GetEPACommandPayload(ref string payload)
        {
            // Field order is TYPE, FCY, GAIN, SLOPE, SFT, BW, ENABLE. SetEPACommandPayload reads
            // in this order with the same widths, so changing one method needs the matching change
            // in the other. The two numeric fields pass their width and current digit count to
            // C1Packet.ConvertNumberToString.
            payload += C1Packet.ConvertNumberToString(this.TIMP017ProcessingFILTER_2_FILTER_2_TYPE, TIMP017ProcessingFILTER_2_FILTER_2_TYPE_MaxParameterSize, this.TIMP017ProcessingFILTER_2_FILTER_2_TYPE.ToString().Length);
            // With FCY "1000", this appends "1000" followed by six '\0' characters to fill the
            // width of 10.
            payload += this.TIMP017ProcessingFILTER_2_FILTER_2_FCY.PadRight((int)TIMP017ProcessingFILTER_2_FILTER_2_FCY_MaxParameterSize, '\0');
            payload += this.TIMP017ProcessingFILTER_2_FILTER_2_GAIN.PadRight((int)TIMP017ProcessingFILTER_2_FILTER_2_GAIN_MaxParameterSize, '\0');
            payload += this.TIMP017ProcessingFILTER_2_FILTER_2_SLOPE.PadRight((int)TIMP017ProcessingFILTER_2_FILTER_2_SLOPE_MaxParameterSize, '\0');
            payload += this.TIMP017ProcessingFILTER_2_FILTER_2_SFT.PadRight((int)TIMP017ProcessingFILTER_2_FILTER_2_SFT_MaxParameterSize, '\0');
            payload += this.TIMP017ProcessingFILTER_2_FILTER_2_BW.PadRight((int)TIMP017ProcessingFILTER_2_FILTER_2_BW_MaxParameterSize, '\0');
            payload += C1Packet.ConvertNumberToString(this.TIMP017ProcessingFILTER_2_FILTER_2_ENABLE, TIMP017ProcessingFILTER_2_FILTER_2_ENABLE_MaxParameterSize, this.TIMP017ProcessingFILTER_2_FILTER_2_ENABLE.ToString().Length);
        }
        /// <summary>
        /// Parses a payload laid out by GetEPACommandPayload and stores each value through its
        /// setter. A TYPE that reads as 20 is therefore clamped to 11. Each string slice is exactly
        /// as long as its validator's limit, so trimmed slices always pass.
        /// </summary>
        public virtual void SetEPACommandPayload(string payload)
        {
            // Read cursor. It is passed by ref to C1Packet.ConvertStringToNumber so that call can
            // move it past each number. The string fields move it forward by their fixed widths.
            int index = 0;
            // Convert.ToByte throws if the parsed number does not fit in a byte. Numbers from 12
            // to 255 get through here and are then clamped to 11 by the setter.
            this.TIMP017ProcessingFILTER_2_FILTER_2_TYPE = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref index, TIMP017ProcessingFILTER_2_FILTER_2_TYPE_MaxParameterSize));
            // Substring throws ArgumentOutOfRangeException if the payload ends before this field's
            // full width. Trim('\0') removes padding from both ends, so "1000" plus six '\0' reads
            // back as "1000", and any leading '\0' in the value is removed too.
            this.TIMP017ProcessingFILTER_2_FILTER_2_FCY = payload.Substring(index, (int)TIMP017ProcessingFILTER_2_FILTER_2_FCY_MaxParameterSize).Trim('\0');
            // Advances past the whole width, padding included, so the next field starts at offset
            // 3 + 10 from the start if TYPE took its full 3 characters.
            index += (int)TIMP017ProcessingFILTER_2_FILTER_2_FCY_MaxParameterSize;
            this.TIMP017ProcessingFILTER_2_FILTER_2_GAIN = payload.Substring(index, (int)TIMP017ProcessingFILTER_2_FILTER_2_GAIN_MaxParameterSize).Trim('\0');
            index += (int)TIMP017ProcessingFILTER_2_FILTER_2_GAIN_MaxParameterSize;
            this.TIMP017ProcessingFILTER_2_FILTER_2_SLOPE = payload.Substring(index, (int)TIMP017ProcessingFILTER_2_FILTER_2_SLOPE_MaxParameterSize).Trim('\0');
            index += (int)TIMP017ProcessingFILTER_2_FILTER_2_SLOPE_MaxParameterSize;
            this.TIMP017ProcessingFILTER_2_FILTER_2_SFT = payload.Substring(index, (int)TIMP017ProcessingFILTER_2_FILTER_2_SFT_MaxParameterSize).Trim('\0');
            index += (int)TIMP017ProcessingFILTER_2_FILTER_2_SFT_MaxParameterSize;
            this.TIMP017ProcessingFILTER_2_FILTER_2_BW = payload.Substring(index, (int)TIMP017ProcessingFILTER_2_FILTER_2_BW_MaxParameterSize).Trim('\0');
            index += (int)TIMP017ProcessingFILTER_2_FILTER_2_BW_MaxParameterSize;
            // Last field; this method reads nothing after it. A value above 2 is clamped to 2 by
            // the setter, and one beyond the byte range throws in Convert.ToByte.
            this.TIMP017ProcessingFILTER_2_FILTER_2_ENABLE = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref index, TIMP017ProcessingFILTER_2_FILTER_2_ENABLE_MaxParameterSize));
        }
        // Property Validations
        protected bool IsValidTIMP017ProcessingFILTER_2_FILTER_2_TYPE(byte timp017processingfilter_2_filter_2_type)
        {
            bool value = true;
            // Accepts 0 to 11 inclusive. Because the setter clamps first, values reaching this
            // check from the setter are already in range.
            if (
                (timp017processingfilter_2_filter_2_type < 0) ||
                (timp017processingfilter_2_filter_2_type > 11)
                )
            {
                value = false;
            }
            else
            if (
                ((timp017processingfilter_2_filter_2_type % 1) != 0) &&
                (timp017processingfilter_2_filter_2_type != 11)
                )
            {
                value = false;
            }
            return value;
        }

        /// <summary>
        /// Accepts any non-null string of up to 10 characters, the empty string included. Null or
        /// 11 or more characters gives false.
        /// </summary>
        protected bool IsValidTIMP017ProcessingFILTER_2_FILTER_2_FCY(string timp017processingfilter_2_filter_2_fcy)
        {
            bool value = true;
            if (
                (timp017processingfilter_2_filter_2_fcy == null) ||
                (timp017processingfilter_2_filter_2_fcy.Length < 0) ||
                (timp017processingfilter_2_filter_2_fcy.Length > 10)
                )
            {
                value = false;
            }
            return value;
        }

        /// <summary>
        /// Same rule as FCY with a limit of 7 characters.
        /// </summary>
        protected bool IsValidTIMP017ProcessingFILTER_2_FILTER_2_GAIN(string timp017processingfilter_2_filter_2_gain)
        {
            bool value = true;
            if (
                (timp017processingfilter_2_filter_2_gain == null) ||
                (timp017processingfilter_2_filter_2_gain.Length < 0) ||
                (timp017processingfilter_2_filter_2_gain.Length > 7)
                )
            {
                value = false;
            }
            return value;
        }

        /// <summary>
        /// Same rule with a limit of 7 characters.
        /// </summary>
        protected bool IsValidTIMP017ProcessingFILTER_2_FILTER_2_SLOPE(string timp017processingfilter_2_filter_2_slope)
        {
            bool value = true;
            if (
                (timp017processingfilter_2_filter_2_slope == null) ||
                (timp017processingfilter_2_filter_2_slope.Length < 0) ||
                (timp017processingfilter_2_filter_2_slope.Length > 7)
                )
            {
                value = false;
            }
            return value;
        }

        /// <summary>
        /// Same rule with a limit of 3 characters, so "120" passes and "1200" fails.
        /// </summary>
        protected bool IsValidTIMP017ProcessingFILTER_2_FILTER_2_SFT(string timp017processingfilter_2_filter_2_sft)
        {
            bool value = true;
            if (
                (timp017processingfilter_2_filter_2_sft == null) ||
                (timp017processingfilter_2_filter_2_sft.Length < 0) ||
                (timp017processingfilter_2_filter_2_sft.Length > 3)
                )
            {
                value = false;
            }
            return value;
        }

        /// <summary>
        /// Same rule with a limit of 7 characters.
        /// </summary>
        protected bool IsValidTIMP017ProcessingFILTER_2_FILTER_2_BW(string timp017processingfilter_2_filter_2_bw)
        {
            bool value = true;
            if (
                (timp017processingfilter_2_filter_2_bw == null) ||
                (timp017processingfilter_2_filter_2_bw.Length < 0) ||
                (timp017processingfilter_2_filter_2_bw.Length > 7)
                )
            {
                value = false;
            }
            return value;
        }

        /// <summary>
        /// Accepts 0, 1 and 2; anything above 2 gives false.
        /// </summary>
        protected bool IsValidTIMP017ProcessingFILTER_2_FILTER_2_ENABLE(byte timp017processingfilter_2_filter_2_enable)
        {
            bool value = true;
            if (
                (timp017processingfilter_2_filter_2_enable < 0) ||
                (timp017processingfilter_2_filter_2_enable > 2)
                )
            {
                value = false;
            }
            else
            if (
                ((timp017processingfilter_2_filter_2_enable % 1) != 0) &&
                (timp017processingfilter_2_filter_2_enable != 2)
                )
            {
                value = false;
            }
            return value;
        }

        /// <summary>
        /// Accepts 0 through 4294967040 and rejects anything above. The setter's cap keeps stored
        /// IDs inside this range.
        /// </summary>
        protected bool IsValidID(uint id)
        {
            bool value = true;
            if (
                (id < 0) ||
                (id > 4294967040)
                )
            {
                value = false;
            }
            else
            if (
                ((id % 1) != 0) &&
                (id != 4294967040)
                )
            {
                value = false;
            }
            return value;
        }

        /// <summary>
        /// Accepts any non-null string of up to 255 characters, including the empty string that
        /// SetDefaultValues assigns.
        /// </summary>
        protected bool IsValidRmrLabel(string rmrlabel)
        {
            bool value = true;
            if (
                (rmrlabel == null) ||
                (rmrlabel.Length < 0) ||
                (rmrlabel.Length > 255)
                )
            {
                value = false;
            }
            return value;
        }
    }
}
