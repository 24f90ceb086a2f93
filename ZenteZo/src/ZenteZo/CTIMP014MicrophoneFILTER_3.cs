using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace ZenteZo
{
    public class CTIMP014MicrophoneFILTER_3 : INotifyPropertyChanged
    {
        /// <summary>
        /// This struct is private and is only read and written field by field within this class.
        /// The payload is built by hand, not from the struct's memory layout.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Auto)] 
        private struct STIMP014MicrophoneFILTER_3
        {
            public byte TIMP014MicrophoneFILTER_3_FILTER_3_TYPE;
            public string TIMP014MicrophoneFILTER_3_FILTER_3_FCY;
            public string TIMP014MicrophoneFILTER_3_FILTER_3_GAIN;
            public string TIMP014MicrophoneFILTER_3_FILTER_3_SLOPE;
            public string TIMP014MicrophoneFILTER_3_FILTER_3_SFT;
            public string TIMP014MicrophoneFILTER_3_FILTER_3_BW;
            public byte TIMP014MicrophoneFILTER_3_FILTER_3_ENABLE;
            /// <summary>
            /// ID is not written to the payload. It only appears in the config line prefix and the
            /// group config string.
            /// </summary>
            public UInt32 ID;
            /// <summary>
            /// RmrLabel is not written to any config line, macro or payload. It is only copied,
            /// defaulted and compared.
            /// </summary>
            public string RmrLabel;
        }
        /// <summary>
        /// The getters read this struct directly, and the setters write to it only after
        /// validation, so it never holds a rejected value.
        /// </summary>
        private STIMP014MicrophoneFILTER_3 _TIMP014MicrophoneFILTER_3;

        protected List<XElement> _UnknownNodes = new List<XElement>();
        protected List<XAttribute> _UnknownAttributes = new List<XAttribute>();

        /// <summary>
        /// When turned off, notifications that normally occur upon property change, will be suppressed.
        /// </summary>
        private bool _SendNotification = true;


        /// <summary>
        /// CTIMP014MicrophoneFILTER_3 constructor
        /// </summary>
        public CTIMP014MicrophoneFILTER_3()
        {
            // Initialize all strings.
            this._TIMP014MicrophoneFILTER_3.TIMP014MicrophoneFILTER_3_FILTER_3_FCY = String.Empty;
            // The strings start out non-null even before SetDefaultValues runs, so the struct
            // never holds null if a setter rejects a value.
            this._TIMP014MicrophoneFILTER_3.TIMP014MicrophoneFILTER_3_FILTER_3_GAIN = String.Empty;
            this._TIMP014MicrophoneFILTER_3.TIMP014MicrophoneFILTER_3_FILTER_3_SLOPE = String.Empty;
            this._TIMP014MicrophoneFILTER_3.TIMP014MicrophoneFILTER_3_FILTER_3_SFT = String.Empty;
            this._TIMP014MicrophoneFILTER_3.TIMP014MicrophoneFILTER_3_FILTER_3_BW = String.Empty;
            this._TIMP014MicrophoneFILTER_3.RmrLabel = String.Empty;

            // SetDefaultValues is virtual, so an override runs here before any derived constructor
            // body has run.
            SetDefaultValues();
        } // CTIMP014MicrophoneFILTER_3


        /// <summary>
        /// CTIMP014MicrophoneFILTER_3 copy constructor
        /// </summary>
        public CTIMP014MicrophoneFILTER_3(CTIMP014MicrophoneFILTER_3 timp014microphonefilter_3)
            : this()
        {
            // this() sets the defaults first, then every value is copied through the setters, so
            // it is clamped and validated again. A null source throws NullReferenceException in
            // SetValues.
            SetValues(timp014microphonefilter_3);
        } // CTIMP014MicrophoneFILTER_3


        ~CTIMP014MicrophoneFILTER_3()
        {
        } // ~CTIMP014MicrophoneFILTER_3


        #region Public members
        /// <summary>
        /// Gets or Sets the TIMP014MicrophoneFILTER_3_FILTER_3_TYPE.
        /// </summary>
        public byte TIMP014MicrophoneFILTER_3_FILTER_3_TYPE
        {
            get { return this._TIMP014MicrophoneFILTER_3.TIMP014MicrophoneFILTER_3_FILTER_3_TYPE; }

            set
            {
                // The value is clamped to 0..11 before the check, so every byte is stored and no
                // setting is dropped. For example, 200 is stored as 11.
                byte timp014microphonefilter_3_filter_3_type = value;
                if (timp014microphonefilter_3_filter_3_type > 11) timp014microphonefilter_3_filter_3_type = 11;
                if (timp014microphonefilter_3_filter_3_type < 0) timp014microphonefilter_3_filter_3_type = 0;

                // Send event if a value has been entered that is permitted
                if(IsValidTIMP014MicrophoneFILTER_3_FILTER_3_TYPE(timp014microphonefilter_3_filter_3_type )) 
                {
                    this._TIMP014MicrophoneFILTER_3.TIMP014MicrophoneFILTER_3_FILTER_3_TYPE = timp014microphonefilter_3_filter_3_type;
                    // The event fires on every accepted assignment, even when the new value equals
                    // the old one.
                    this.OnPropertyChanged("TIMP014MicrophoneFILTER_3_FILTER_3_TYPE");
                }
            }
        } // TIMP014MicrophoneFILTER_3_FILTER_3_TYPE


        /// <summary>
        /// Gets or Sets the TIMP014MicrophoneFILTER_3_FILTER_3_FCY.
        /// </summary>
        public string TIMP014MicrophoneFILTER_3_FILTER_3_FCY
        {
            get { return this._TIMP014MicrophoneFILTER_3.TIMP014MicrophoneFILTER_3_FILTER_3_FCY; }

            set
            {
                // String settings are not clamped. A null value, or one longer than the maximum
                // (10 characters here), is ignored: the old value stays and no PropertyChanged is
                // raised.
                string timp014microphonefilter_3_filter_3_fcy = value;

                // Send event if a value has been entered that is permitted
                if(IsValidTIMP014MicrophoneFILTER_3_FILTER_3_FCY(timp014microphonefilter_3_filter_3_fcy )) 
                {
                    this._TIMP014MicrophoneFILTER_3.TIMP014MicrophoneFILTER_3_FILTER_3_FCY = timp014microphonefilter_3_filter_3_fcy;
                    this.OnPropertyChanged("TIMP014MicrophoneFILTER_3_FILTER_3_FCY");
                }
            }
        } // TIMP014MicrophoneFILTER_3_FILTER_3_FCY


        /// <summary>
        /// Gets or Sets the TIMP014MicrophoneFILTER_3_FILTER_3_GAIN.
        /// </summary>
        public string TIMP014MicrophoneFILTER_3_FILTER_3_GAIN
        {
            get { return this._TIMP014MicrophoneFILTER_3.TIMP014MicrophoneFILTER_3_FILTER_3_GAIN; }

            set
            {
                // A null value or one longer than 7 characters leaves GAIN unchanged and raises no
                // event.
                string timp014microphonefilter_3_filter_3_gain = value;

                // Send event if a value has been entered that is permitted
                if(IsValidTIMP014MicrophoneFILTER_3_FILTER_3_GAIN(timp014microphonefilter_3_filter_3_gain )) 
                {
                    this._TIMP014MicrophoneFILTER_3.TIMP014MicrophoneFILTER_3_FILTER_3_GAIN = timp014microphonefilter_3_filter_3_gain;
                    this.OnPropertyChanged("TIMP014MicrophoneFILTER_3_FILTER_3_GAIN");
                }
            }
        } // TIMP014MicrophoneFILTER_3_FILTER_3_GAIN


        /// <summary>
        /// Gets or Sets the TIMP014MicrophoneFILTER_3_FILTER_3_SLOPE.
        /// </summary>
        public string TIMP014MicrophoneFILTER_3_FILTER_3_SLOPE
        {
            get { return this._TIMP014MicrophoneFILTER_3.TIMP014MicrophoneFILTER_3_FILTER_3_SLOPE; }

            set
            {
                string timp014microphonefilter_3_filter_3_slope = value;

                // Send event if a value has been entered that is permitted
                if(IsValidTIMP014MicrophoneFILTER_3_FILTER_3_SLOPE(timp014microphonefilter_3_filter_3_slope )) 
                {
                    this._TIMP014MicrophoneFILTER_3.TIMP014MicrophoneFILTER_3_FILTER_3_SLOPE = timp014microphonefilter_3_filter_3_slope;
                    this.OnPropertyChanged("TIMP014MicrophoneFILTER_3_FILTER_3_SLOPE");
                }
            }
        } // TIMP014MicrophoneFILTER_3_FILTER_3_SLOPE


        /// <summary>
        /// Gets or Sets the TIMP014MicrophoneFILTER_3_FILTER_3_SFT.
        /// </summary>
        public string TIMP014MicrophoneFILTER_3_FILTER_3_SFT
        {
            get { return this._TIMP014MicrophoneFILTER_3.TIMP014MicrophoneFILTER_3_FILTER_3_SFT; }

            set
            {
                // A null value or one longer than 3 characters leaves SFT unchanged and raises no
                // event. The limit matches the 3-character payload width.
                string timp014microphonefilter_3_filter_3_sft = value;

                // Send event if a value has been entered that is permitted
                if(IsValidTIMP014MicrophoneFILTER_3_FILTER_3_SFT(timp014microphonefilter_3_filter_3_sft )) 
                {
                    this._TIMP014MicrophoneFILTER_3.TIMP014MicrophoneFILTER_3_FILTER_3_SFT = timp014microphonefilter_3_filter_3_sft;
                    this.OnPropertyChanged("TIMP014MicrophoneFILTER_3_FILTER_3_SFT");
                }
            }
        } // TIMP014MicrophoneFILTER_3_FILTER_3_SFT


        /// <summary>
        /// Gets or Sets the TIMP014MicrophoneFILTER_3_FILTER_3_BW.
        /// </summary>
        public string TIMP014MicrophoneFILTER_3_FILTER_3_BW
        {
            get { return this._TIMP014MicrophoneFILTER_3.TIMP014MicrophoneFILTER_3_FILTER_3_BW; }

            set
            {
                string timp014microphonefilter_3_filter_3_bw = value;

                // Send event if a value has been entered that is permitted
                if(IsValidTIMP014MicrophoneFILTER_3_FILTER_3_BW(timp014microphonefilter_3_filter_3_bw )) 
                {
                    this._TIMP014MicrophoneFILTER_3.TIMP014MicrophoneFILTER_3_FILTER_3_BW = timp014microphonefilter_3_filter_3_bw;
                    this.OnPropertyChanged("TIMP014MicrophoneFILTER_3_FILTER_3_BW");
                }
            }
        } // TIMP014MicrophoneFILTER_3_FILTER_3_BW


        /// <summary>
        /// Gets or Sets the TIMP014MicrophoneFILTER_3_FILTER_3_ENABLE.
        /// </summary>
        public byte TIMP014MicrophoneFILTER_3_FILTER_3_ENABLE
        {
            get { return this._TIMP014MicrophoneFILTER_3.TIMP014MicrophoneFILTER_3_FILTER_3_ENABLE; }

            set
            {
                byte timp014microphonefilter_3_filter_3_enable = value;
                // Out-of-range input is clamped rather than rejected, so 9 is stored as 2.
                if (timp014microphonefilter_3_filter_3_enable > 2) timp014microphonefilter_3_filter_3_enable = 2;
                if (timp014microphonefilter_3_filter_3_enable < 0) timp014microphonefilter_3_filter_3_enable = 0;

                // Send event if a value has been entered that is permitted
                if(IsValidTIMP014MicrophoneFILTER_3_FILTER_3_ENABLE(timp014microphonefilter_3_filter_3_enable )) 
                {
                    this._TIMP014MicrophoneFILTER_3.TIMP014MicrophoneFILTER_3_FILTER_3_ENABLE = timp014microphonefilter_3_filter_3_enable;
                    this.OnPropertyChanged("TIMP014MicrophoneFILTER_3_FILTER_3_ENABLE");
                }
            }
        } // TIMP014MicrophoneFILTER_3_FILTER_3_ENABLE


        /// <summary>
        /// Gets or Sets the Sub-block ID usually associated with an array ID (determines location within an array).
        /// </summary>
        public UInt32 ID
        {
            get { return this._TIMP014MicrophoneFILTER_3.ID; }

            set
            {
                UInt32 id = value;
                // Values above the cap are clamped down to it. For example, UInt32.MaxValue
                // (4294967295) is stored as 4294967040.
                if (id > 4294967040) id = 4294967040;
                if (id < 0) id = 0;

                // Send event if a value has been entered that is permitted
                if(IsValidID(id )) 
                {
                    this._TIMP014MicrophoneFILTER_3.ID = id;
                    this.OnPropertyChanged("ID");
                }
            }
        } // ID


        /// <summary>
        /// Gets or Sets the RmrLabel.
        /// </summary>
        public string RmrLabel
        {
            get { return this._TIMP014MicrophoneFILTER_3.RmrLabel; }

            set
            {
                // A null label or one longer than 255 characters is ignored without an event.
                string rmrlabel = value;

                // Send event if a value has been entered that is permitted
                if(IsValidRmrLabel(rmrlabel )) 
                {
                    this._TIMP014MicrophoneFILTER_3.RmrLabel = rmrlabel;
                    this.OnPropertyChanged("RmrLabel");
                }
            }
        } // RmrLabel


        /// <summary>
        /// Gets the CTIMP014MicrophoneFILTER_3 parameter number for the TIMP014MicrophoneFILTER_3_FILTER_3_TYPE.
        /// </summary>
        public static UInt32 TIMP014MicrophoneFILTER_3_FILTER_3_TYPE_ParameterNumber
        {
            // Parameter numbers 1 to 7 fix the line order in GetEPAConfigString and the case
            // labels in GetEPAMacroString. They must change together with those.
            get {return 1;}
        }

        /// <summary>
        /// Gets the CTIMP014MicrophoneFILTER_3 parameter size for the TIMP014MicrophoneFILTER_3_FILTER_3_TYPE.
        /// </summary>
        public static UInt32 TIMP014MicrophoneFILTER_3_FILTER_3_TYPE_MaxParameterSize
        {
            // MaxParameterSize is both the fixed field width in the command payload and, for the
            // string fields, the longest value the setter accepts.
            get {return 3;}
        }

        /// <summary>
        /// Gets the CTIMP014MicrophoneFILTER_3 parameter ID for the TIMP014MicrophoneFILTER_3_FILTER_3_TYPE.
        /// </summary>
        public static UInt32 TIMP014MicrophoneFILTER_3_FILTER_3_TYPE_PropertyID
        {
            get {return 108;}
        }


        /// <summary>
        /// Gets the CTIMP014MicrophoneFILTER_3 parameter number for the TIMP014MicrophoneFILTER_3_FILTER_3_FCY.
        /// </summary>
        public static UInt32 TIMP014MicrophoneFILTER_3_FILTER_3_FCY_ParameterNumber
        {
            get {return 2;}
        }

        /// <summary>
        /// Gets the CTIMP014MicrophoneFILTER_3 parameter size for the TIMP014MicrophoneFILTER_3_FILTER_3_FCY.
        /// </summary>
        public static UInt32 TIMP014MicrophoneFILTER_3_FILTER_3_FCY_MaxParameterSize
        {
            get {return 10;}
        }

        /// <summary>
        /// Gets the CTIMP014MicrophoneFILTER_3 parameter ID for the TIMP014MicrophoneFILTER_3_FILTER_3_FCY.
        /// </summary>
        public static UInt32 TIMP014MicrophoneFILTER_3_FILTER_3_FCY_PropertyID
        {
            get {return 109;}
        }


        /// <summary>
        /// Gets the CTIMP014MicrophoneFILTER_3 parameter number for the TIMP014MicrophoneFILTER_3_FILTER_3_GAIN.
        /// </summary>
        public static UInt32 TIMP014MicrophoneFILTER_3_FILTER_3_GAIN_ParameterNumber
        {
            get {return 3;}
        }

        /// <summary>
        /// Gets the CTIMP014MicrophoneFILTER_3 parameter size for the TIMP014MicrophoneFILTER_3_FILTER_3_GAIN.
        /// </summary>
        public static UInt32 TIMP014MicrophoneFILTER_3_FILTER_3_GAIN_MaxParameterSize
        {
            get {return 7;}
        }

        /// <summary>
        /// Gets the CTIMP014MicrophoneFILTER_3 parameter ID for the TIMP014MicrophoneFILTER_3_FILTER_3_GAIN.
        /// </summary>
        public static UInt32 TIMP014MicrophoneFILTER_3_FILTER_3_GAIN_PropertyID
        {
            get {return 110;}
        }


        /// <summary>
        /// Gets the CTIMP014MicrophoneFILTER_3 parameter number for the TIMP014MicrophoneFILTER_3_FILTER_3_SLOPE.
        /// </summary>
        public static UInt32 TIMP014MicrophoneFILTER_3_FILTER_3_SLOPE_ParameterNumber
        {
            get {return 4;}
        }

        /// <summary>
        /// Gets the CTIMP014MicrophoneFILTER_3 parameter size for the TIMP014MicrophoneFILTER_3_FILTER_3_SLOPE.
        /// </summary>
        public static UInt32 TIMP014MicrophoneFILTER_3_FILTER_3_SLOPE_MaxParameterSize
        {
            get {return 7;}
        }

        /// <summary>
        /// Gets the CTIMP014MicrophoneFILTER_3 parameter ID for the TIMP014MicrophoneFILTER_3_FILTER_3_SLOPE.
        /// </summary>
        public static UInt32 TIMP014MicrophoneFILTER_3_FILTER_3_SLOPE_PropertyID
        {
            get {return 111;}
        }


        /// <summary>
        /// Gets the CTIMP014MicrophoneFILTER_3 parameter number for the TIMP014MicrophoneFILTER_3_FILTER_3_SFT.
        /// </summary>
        public static UInt32 TIMP014MicrophoneFILTER_3_FILTER_3_SFT_ParameterNumber
        {
            get {return 5;}
        }

        /// <summary>
        /// Gets the CTIMP014MicrophoneFILTER_3 parameter size for the TIMP014MicrophoneFILTER_3_FILTER_3_SFT.
        /// </summary>
        public static UInt32 TIMP014MicrophoneFILTER_3_FILTER_3_SFT_MaxParameterSize
        {
            get {return 3;}
        }

        /// <summary>
        /// Gets the CTIMP014MicrophoneFILTER_3 parameter ID for the TIMP014MicrophoneFILTER_3_FILTER_3_SFT.
        /// </summary>
        public static UInt32 TIMP014MicrophoneFILTER_3_FILTER_3_SFT_PropertyID
        {
            get {return 112;}
        }


        /// <summary>
        /// Gets the CTIMP014MicrophoneFILTER_3 parameter number for the TIMP014MicrophoneFILTER_3_FILTER_3_BW.
        /// </summary>
        public static UInt32 TIMP014MicrophoneFILTER_3_FILTER_3_BW_ParameterNumber
        {
            get {return 6;}
        }

        /// <summary>
        /// Gets the CTIMP014MicrophoneFILTER_3 parameter size for the TIMP014MicrophoneFILTER_3_FILTER_3_BW.
        /// </summary>
        public static UInt32 TIMP014MicrophoneFILTER_3_FILTER_3_BW_MaxParameterSize
        {
            get {return 7;}
        }

        /// <summary>
        /// Gets the CTIMP014MicrophoneFILTER_3 parameter ID for the TIMP014MicrophoneFILTER_3_FILTER_3_BW.
        /// </summary>
        public static UInt32 TIMP014MicrophoneFILTER_3_FILTER_3_BW_PropertyID
        {
            get {return 113;}
        }


        /// <summary>
        /// Gets the CTIMP014MicrophoneFILTER_3 parameter number for the TIMP014MicrophoneFILTER_3_FILTER_3_ENABLE.
        /// </summary>
        public static UInt32 TIMP014MicrophoneFILTER_3_FILTER_3_ENABLE_ParameterNumber
        {
            get {return 7;}
        }

        /// <summary>
        /// Gets the CTIMP014MicrophoneFILTER_3 parameter size for the TIMP014MicrophoneFILTER_3_FILTER_3_ENABLE.
        /// </summary>
        public static UInt32 TIMP014MicrophoneFILTER_3_FILTER_3_ENABLE_MaxParameterSize
        {
            get {return 6;}
        }

        /// <summary>
        /// Gets the CTIMP014MicrophoneFILTER_3 parameter ID for the TIMP014MicrophoneFILTER_3_FILTER_3_ENABLE.
        /// </summary>
        public static UInt32 TIMP014MicrophoneFILTER_3_FILTER_3_ENABLE_PropertyID
        {
            get {return 114;}
        }


        /// <summary>
        /// Gets the CTIMP014MicrophoneFILTER_3 parameter number for the ID.
        /// </summary>
        public static UInt32 ID_ParameterNumber
        {
            // Parameter number 0 means ID has no line or macro case of its own.
            get {return 0;}
        }

        /// <summary>
        /// Gets the CTIMP014MicrophoneFILTER_3 parameter size for the ID.
        /// </summary>
        public static UInt32 ID_MaxParameterSize
        {
            // A size of 0 keeps ID out of the payload and its length.
            get {return 0;}
        }

        /// <summary>
        /// Gets the CTIMP014MicrophoneFILTER_3 parameter ID for the ID.
        /// </summary>
        public static UInt32 ID_PropertyID
        {
            get {return 3413;}
        }


        /// <summary>
        /// Gets the CTIMP014MicrophoneFILTER_3 parameter number for the RmrLabel.
        /// </summary>
        public static UInt32 RmrLabel_ParameterNumber
        {
            get {return 0;}
        }

        /// <summary>
        /// Gets the CTIMP014MicrophoneFILTER_3 parameter size for the RmrLabel.
        /// </summary>
        public static UInt32 RmrLabel_MaxParameterSize
        {
            get {return 0;}
        }

        /// <summary>
        /// Gets the CTIMP014MicrophoneFILTER_3 parameter ID for the RmrLabel.
        /// </summary>
        public static UInt32 RmrLabel_PropertyID
        {
            get {return 65538;}
        }


        /// <summary>
        /// Sets the values of this instance to their defaults.
        /// </summary>
        public virtual void SetDefaultValues()
        {
            // The defaults go through the setters, so each one can raise PropertyChanged if a
            // handler is attached.
            this.TIMP014MicrophoneFILTER_3_FILTER_3_TYPE = 0;
            this.TIMP014MicrophoneFILTER_3_FILTER_3_FCY = "";
            this.TIMP014MicrophoneFILTER_3_FILTER_3_GAIN = "";
            this.TIMP014MicrophoneFILTER_3_FILTER_3_SLOPE = "";
            this.TIMP014MicrophoneFILTER_3_FILTER_3_SFT = "";
            this.TIMP014MicrophoneFILTER_3_FILTER_3_BW = "";
            this.TIMP014MicrophoneFILTER_3_FILTER_3_ENABLE = 0;
            this.ID = 0;
            this.RmrLabel = "";
        }


        /// <summary>
        /// Sets all the values of this CTIMP014MicrophoneFILTER_3 object.
        /// </summary>
        /// <param name="timp014microphonefilter_3">CTIMP014MicrophoneFILTER_3 to copy values from</param>
        public void SetValues(CTIMP014MicrophoneFILTER_3 timp014microphonefilter_3)
        {
            // Every value is copied through its setter, so clamping and validation run again and
            // one event can fire per property.
            this.TIMP014MicrophoneFILTER_3_FILTER_3_TYPE = timp014microphonefilter_3.TIMP014MicrophoneFILTER_3_FILTER_3_TYPE;
            this.TIMP014MicrophoneFILTER_3_FILTER_3_FCY = timp014microphonefilter_3.TIMP014MicrophoneFILTER_3_FILTER_3_FCY;
            this.TIMP014MicrophoneFILTER_3_FILTER_3_GAIN = timp014microphonefilter_3.TIMP014MicrophoneFILTER_3_FILTER_3_GAIN;
            this.TIMP014MicrophoneFILTER_3_FILTER_3_SLOPE = timp014microphonefilter_3.TIMP014MicrophoneFILTER_3_FILTER_3_SLOPE;
            this.TIMP014MicrophoneFILTER_3_FILTER_3_SFT = timp014microphonefilter_3.TIMP014MicrophoneFILTER_3_FILTER_3_SFT;
            this.TIMP014MicrophoneFILTER_3_FILTER_3_BW = timp014microphonefilter_3.TIMP014MicrophoneFILTER_3_FILTER_3_BW;
            this.TIMP014MicrophoneFILTER_3_FILTER_3_ENABLE = timp014microphonefilter_3.TIMP014MicrophoneFILTER_3_FILTER_3_ENABLE;
            this.ID = timp014microphonefilter_3.ID;
            this.RmrLabel = timp014microphonefilter_3.RmrLabel;
        }

        /// <summary>
        /// Determine whether one CTIMP014MicrophoneFILTER_3 object is equal to another.
        /// </summary>
        public override bool Equals(object other)
        {
            // Equals compares the backing fields directly without going through the setters.
            // Strings compare by value with ==, and the _UnknownNodes and _UnknownAttributes lists
            // are not compared.
            return other is CTIMP014MicrophoneFILTER_3
                && this._TIMP014MicrophoneFILTER_3.TIMP014MicrophoneFILTER_3_FILTER_3_TYPE == ((CTIMP014MicrophoneFILTER_3)other)._TIMP014MicrophoneFILTER_3.TIMP014MicrophoneFILTER_3_FILTER_3_TYPE
                && this._TIMP014MicrophoneFILTER_3.TIMP014MicrophoneFILTER_3_FILTER_3_FCY == ((CTIMP014MicrophoneFILTER_3)other)._TIMP014MicrophoneFILTER_3.TIMP014MicrophoneFILTER_3_FILTER_3_FCY
                && this._TIMP014MicrophoneFILTER_3.TIMP014MicrophoneFILTER_3_FILTER_3_GAIN == ((CTIMP014MicrophoneFILTER_3)other)._TIMP014MicrophoneFILTER_3.TIMP014MicrophoneFILTER_3_FILTER_3_GAIN
                && this._TIMP014MicrophoneFILTER_3.TIMP014MicrophoneFILTER_3_FILTER_3_SLOPE == ((CTIMP014MicrophoneFILTER_3)other)._TIMP014MicrophoneFILTER_3.TIMP014MicrophoneFILTER_3_FILTER_3_SLOPE
                && this._TIMP014MicrophoneFILTER_3.TIMP014MicrophoneFILTER_3_FILTER_3_SFT == ((CTIMP014MicrophoneFILTER_3)other)._TIMP014MicrophoneFILTER_3.TIMP014MicrophoneFILTER_3_FILTER_3_SFT
                && this._TIMP014MicrophoneFILTER_3.TIMP014MicrophoneFILTER_3_FILTER_3_BW == ((CTIMP014MicrophoneFILTER_3)other)._TIMP014MicrophoneFILTER_3.TIMP014MicrophoneFILTER_3_FILTER_3_BW
                && this._TIMP014MicrophoneFILTER_3.TIMP014MicrophoneFILTER_3_FILTER_3_ENABLE == ((CTIMP014MicrophoneFILTER_3)other)._TIMP014MicrophoneFILTER_3.TIMP014MicrophoneFILTER_3_FILTER_3_ENABLE
                && this._TIMP014MicrophoneFILTER_3.ID == ((CTIMP014MicrophoneFILTER_3)other)._TIMP014MicrophoneFILTER_3.ID
                && this._TIMP014MicrophoneFILTER_3.RmrLabel == ((CTIMP014MicrophoneFILTER_3)other)._TIMP014MicrophoneFILTER_3.RmrLabel;
        }



        /// <summary>
        /// Returns the hash code for this instance.
        /// </summary>
        public override int GetHashCode()
        {
            return ID.GetHashCode();
        }


        /// <summary>
        /// Determines if every property within CTIMP014MicrophoneFILTER_3 has a valid value.
        /// </summary>
        public virtual bool IsValid()
        {
            // Because the checks are joined with &&, one failing field is enough to make the whole
            // object count as invalid.
            return IsValidTIMP014MicrophoneFILTER_3_FILTER_3_TYPE(this._TIMP014MicrophoneFILTER_3.TIMP014MicrophoneFILTER_3_FILTER_3_TYPE)
                && IsValidTIMP014MicrophoneFILTER_3_FILTER_3_FCY(this._TIMP014MicrophoneFILTER_3.TIMP014MicrophoneFILTER_3_FILTER_3_FCY)
                && IsValidTIMP014MicrophoneFILTER_3_FILTER_3_GAIN(this._TIMP014MicrophoneFILTER_3.TIMP014MicrophoneFILTER_3_FILTER_3_GAIN)
                && IsValidTIMP014MicrophoneFILTER_3_FILTER_3_SLOPE(this._TIMP014MicrophoneFILTER_3.TIMP014MicrophoneFILTER_3_FILTER_3_SLOPE)
                && IsValidTIMP014MicrophoneFILTER_3_FILTER_3_SFT(this._TIMP014MicrophoneFILTER_3.TIMP014MicrophoneFILTER_3_FILTER_3_SFT)
                && IsValidTIMP014MicrophoneFILTER_3_FILTER_3_BW(this._TIMP014MicrophoneFILTER_3.TIMP014MicrophoneFILTER_3_FILTER_3_BW)
                && IsValidTIMP014MicrophoneFILTER_3_FILTER_3_ENABLE(this._TIMP014MicrophoneFILTER_3.TIMP014MicrophoneFILTER_3_FILTER_3_ENABLE)
                && IsValidID(this._TIMP014MicrophoneFILTER_3.ID)
                && IsValidRmrLabel(this._TIMP014MicrophoneFILTER_3.RmrLabel);
        }


        /// <summary>
        /// Gets the EPA config string.
        /// </summary>
        public virtual void GetEPAConfigString(ref string configString)
        {
            // The prefix is "<blocktype>,<ID>,", so the ID is carried only in this prefix. The
            // output is appended to whatever configString already holds.
            string configBeginning = String.Format("{0},{1},", (UInt16)9, ID);
            GetEPAConfigString(configBeginning, ref configString);
        }


        /// <summary>
        /// Gets the EPA config string.
        /// </summary>
        public virtual void GetEPAConfigString(string configBeginning, ref string configString)
        {
            // Each call appends seven lines, one per parameter number from 1 to 7, in the form
            // prefix + block type + parameter number + value + CRLF. When the prefix comes from
            // the other overload, the block type appears twice on each line. For example, with ID
            // 3 and type 5 the line is "<blocktype>,3,<blocktype>,1,5\r\n". ID and RmrLabel
            // produce no line of their own.
            configString = configString + String.Format("{0}{1},{2},{3}\r\n", configBeginning, (UInt16)9, TIMP014MicrophoneFILTER_3_FILTER_3_TYPE_ParameterNumber, TIMP014MicrophoneFILTER_3_FILTER_3_TYPE);
            configString = configString + String.Format("{0}{1},{2},{3}\r\n", configBeginning, (UInt16)9, TIMP014MicrophoneFILTER_3_FILTER_3_FCY_ParameterNumber, TIMP014MicrophoneFILTER_3_FILTER_3_FCY);
            configString = configString + String.Format("{0}{1},{2},{3}\r\n", configBeginning, (UInt16)9, TIMP014MicrophoneFILTER_3_FILTER_3_GAIN_ParameterNumber, TIMP014MicrophoneFILTER_3_FILTER_3_GAIN);
            configString = configString + String.Format("{0}{1},{2},{3}\r\n", configBeginning, (UInt16)9, TIMP014MicrophoneFILTER_3_FILTER_3_SLOPE_ParameterNumber, TIMP014MicrophoneFILTER_3_FILTER_3_SLOPE);
            configString = configString + String.Format("{0}{1},{2},{3}\r\n", configBeginning, (UInt16)9, TIMP014MicrophoneFILTER_3_FILTER_3_SFT_ParameterNumber, TIMP014MicrophoneFILTER_3_FILTER_3_SFT);
            configString = configString + String.Format("{0}{1},{2},{3}\r\n", configBeginning, (UInt16)9, TIMP014MicrophoneFILTER_3_FILTER_3_BW_ParameterNumber, TIMP014MicrophoneFILTER_3_FILTER_3_BW);
            configString = configString + String.Format("{0}{1},{2},{3}\r\n", configBeginning, (UInt16)9, TIMP014MicrophoneFILTER_3_FILTER_3_ENABLE_ParameterNumber, TIMP014MicrophoneFILTER_3_FILTER_3_ENABLE);
        }


        /// <summary>
        /// Gets the EPA group config string.
        /// </summary>
        public virtual void GetEPAGroupConfigString(ref string configString)
        {
            // Unlike GetEPAConfigString, this overwrites configString instead of appending, and it
            // has no trailing comma or line break.
            configString = String.Format("{0},{1}",(UInt16)9,ID);
        }


        /// <summary>
        /// Gets the EPA macro string.
        /// </summary>
        public virtual void GetEPAMacroString(string prefix, UInt32 subBlockNumber, UInt32 parameterNumber, ref string macrostring)
        {
            // The string is cleared first, so a sub-block that is not MICROPHONEFILTER, or a
            // parameter number outside 1 to 7, returns an empty string.
            macrostring = String.Empty;
            string macroBeginning = String.Format("{0},{1},{2},", prefix, subBlockNumber, parameterNumber);
            if (subBlockNumber == 9)
            {
                // The case numbers are the ParameterNumber constants. The result holds only the
                // prefix and the value, for example "P,5" for prefix P and type 5.
                switch (parameterNumber)
                {
                    case 1: macrostring = String.Format("{0},{1}", prefix, TIMP014MicrophoneFILTER_3_FILTER_3_TYPE); break;
                    case 2: macrostring = String.Format("{0},{1}", prefix, TIMP014MicrophoneFILTER_3_FILTER_3_FCY); break;
                    case 3: macrostring = String.Format("{0},{1}", prefix, TIMP014MicrophoneFILTER_3_FILTER_3_GAIN); break;
                    case 4: macrostring = String.Format("{0},{1}", prefix, TIMP014MicrophoneFILTER_3_FILTER_3_SLOPE); break;
                    case 5: macrostring = String.Format("{0},{1}", prefix, TIMP014MicrophoneFILTER_3_FILTER_3_SFT); break;
                    case 6: macrostring = String.Format("{0},{1}", prefix, TIMP014MicrophoneFILTER_3_FILTER_3_BW); break;
                    case 7: macrostring = String.Format("{0},{1}", prefix, TIMP014MicrophoneFILTER_3_FILTER_3_ENABLE); break;
                }
            }
        }


        /// <summary>
        /// Gets the EPA payload length.
        /// </summary>
        public virtual void GetEPAPayloadLength(ref string payloadLength)
        {
            // The total payload length is the sum of the field widths, 3 + 10 + 7 + 7 + 3 + 7 + 6
            // + 0 = 43. ID adds 0 because it is not part of the payload. Adding a field to the
            // payload means adding its size here too.
            UInt32 payloadLengthNum = TIMP014MicrophoneFILTER_3_FILTER_3_TYPE_MaxParameterSize + TIMP014MicrophoneFILTER_3_FILTER_3_FCY_MaxParameterSize + TIMP014MicrophoneFILTER_3_FILTER_3_GAIN_MaxParameterSize + TIMP014MicrophoneFILTER_3_FILTER_3_SLOPE_MaxParameterSize + TIMP014MicrophoneFILTER_3_FILTER_3_SFT_MaxParameterSize + TIMP014MicrophoneFILTER_3_FILTER_3_BW_MaxParameterSize + TIMP014MicrophoneFILTER_3_FILTER_3_ENABLE_MaxParameterSize + ID_MaxParameterSize;
            payloadLength = String.Format("{0}", payloadLengthNum);
        }


        /// <summary>
        /// Gets the EPA payload to be sent within a EPA command.
        /// </summary>
        public virtual void GetEPACommandPayload(ref string payload)
        {
            // The type goes in as a fixed-width number field. C1Packet receives the field width of
            // 3 and the digit count of the current value; for example, type 7 passes a length of
            // 1.
            payload = payload + C1Packet.ConvertNumberToString(TIMP014MicrophoneFILTER_3_FILTER_3_TYPE, TIMP014MicrophoneFILTER_3_FILTER_3_TYPE_MaxParameterSize, (TIMP014MicrophoneFILTER_3_FILTER_3_TYPE.ToString()).Length);
            // The string fields are padded with '\0' to the fixed widths of 10, 7, 7, 3 and 7
            // characters that the reader slices.
            payload = payload + TIMP014MicrophoneFILTER_3_FILTER_3_FCY.PadRight((int)TIMP014MicrophoneFILTER_3_FILTER_3_FCY_MaxParameterSize, '\0');
            payload = payload + TIMP014MicrophoneFILTER_3_FILTER_3_GAIN.PadRight((int)TIMP014MicrophoneFILTER_3_FILTER_3_GAIN_MaxParameterSize, '\0');
            payload = payload + TIMP014MicrophoneFILTER_3_FILTER_3_SLOPE.PadRight((int)TIMP014MicrophoneFILTER_3_FILTER_3_SLOPE_MaxParameterSize, '\0');
            payload = payload + TIMP014MicrophoneFILTER_3_FILTER_3_SFT.PadRight((int)TIMP014MicrophoneFILTER_3_FILTER_3_SFT_MaxParameterSize, '\0');
            payload = payload + TIMP014MicrophoneFILTER_3_FILTER_3_BW.PadRight((int)TIMP014MicrophoneFILTER_3_FILTER_3_BW_MaxParameterSize, '\0');
            payload = payload + C1Packet.ConvertNumberToString(TIMP014MicrophoneFILTER_3_FILTER_3_ENABLE, TIMP014MicrophoneFILTER_3_FILTER_3_ENABLE_MaxParameterSize, (TIMP014MicrophoneFILTER_3_FILTER_3_ENABLE.ToString()).Length);
        }


        /// <summary>
        /// Parses the EPA payload that was part of an EPA command.
        /// </summary>
        public virtual void SetEPACommandPayload(string payload)
        {
            // The fields are read back in the same order and at the same widths that
            // GetEPACommandPayload writes them: type (3), FCY (10), GAIN (7), SLOPE (7), SFT (3),
            // BW (7), ENABLE (6). Changing a MaxParameterSize or the order here without changing
            // the writer misaligns every later field.
            int startPosition = 0;

            // startPosition goes to C1Packet.ConvertStringToNumber by ref, and no manual advance
            // follows, so that call must move it past the type field. If it advances by the
            // 3-character width, FCY then occupies characters 3 to 12, GAIN 13 to 19, SLOPE 20 to
            // 26, SFT 27 to 29, BW 30 to 36 and ENABLE 37 to 42.
            this.TIMP014MicrophoneFILTER_3_FILTER_3_TYPE = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref startPosition, TIMP014MicrophoneFILTER_3_FILTER_3_TYPE_MaxParameterSize));
            // Substring throws ArgumentOutOfRangeException when the payload is shorter than the
            // field being read. Trim('\0') strips NUL padding from both ends but keeps spaces.
            // Each slice is exactly as long as its setter's maximum length, so the length check in
            // the setter cannot reject it.
            this.TIMP014MicrophoneFILTER_3_FILTER_3_FCY = payload.Substring(startPosition,(int)TIMP014MicrophoneFILTER_3_FILTER_3_FCY_MaxParameterSize).Trim('\0');
            startPosition += (int)TIMP014MicrophoneFILTER_3_FILTER_3_FCY_MaxParameterSize;
            this.TIMP014MicrophoneFILTER_3_FILTER_3_GAIN = payload.Substring(startPosition,(int)TIMP014MicrophoneFILTER_3_FILTER_3_GAIN_MaxParameterSize).Trim('\0');
            startPosition += (int)TIMP014MicrophoneFILTER_3_FILTER_3_GAIN_MaxParameterSize;
            this.TIMP014MicrophoneFILTER_3_FILTER_3_SLOPE = payload.Substring(startPosition,(int)TIMP014MicrophoneFILTER_3_FILTER_3_SLOPE_MaxParameterSize).Trim('\0');
            startPosition += (int)TIMP014MicrophoneFILTER_3_FILTER_3_SLOPE_MaxParameterSize;
            this.TIMP014MicrophoneFILTER_3_FILTER_3_SFT = payload.Substring(startPosition,(int)TIMP014MicrophoneFILTER_3_FILTER_3_SFT_MaxParameterSize).Trim('\0');
            startPosition += (int)TIMP014MicrophoneFILTER_3_FILTER_3_SFT_MaxParameterSize;
            this.TIMP014MicrophoneFILTER_3_FILTER_3_BW = payload.Substring(startPosition,(int)TIMP014MicrophoneFILTER_3_FILTER_3_BW_MaxParameterSize).Trim('\0');
            startPosition += (int)TIMP014MicrophoneFILTER_3_FILTER_3_BW_MaxParameterSize;
            // Convert.ToByte throws if the parsed number falls outside 0 to 255. A value that fits
            // is still clamped by the setter, so a received 5 stays 5 and a received 9 becomes 2.
            this.TIMP014MicrophoneFILTER_3_FILTER_3_ENABLE = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref startPosition, TIMP014MicrophoneFILTER_3_FILTER_3_ENABLE_MaxParameterSize));
        }


        /// <summary>
        /// Determines if the TIMP014MicrophoneFILTER_3_FILTER_3_TYPE is value.
        /// </summary>
        protected bool IsValidTIMP014MicrophoneFILTER_3_FILTER_3_TYPE(byte timp014microphonefilter_3_filter_3_type)
        {
            bool result = true;

            // Only the range 0 to 11 is accepted, which matches the setter's clamp.
            if (timp014microphonefilter_3_filter_3_type < 0 || timp014microphonefilter_3_filter_3_type > 11)
            {
                result = false;
            }
            else if((timp014microphonefilter_3_filter_3_type % 1 != 0) && timp014microphonefilter_3_filter_3_type != 11)
            {
                result = false;
            }

            return(result);
        } // IsValidTIMP014MicrophoneFILTER_3_FILTER_3_TYPE


        /// <summary>
        /// Determines if the TIMP014MicrophoneFILTER_3_FILTER_3_FCY is value.
        /// </summary>
        protected bool IsValidTIMP014MicrophoneFILTER_3_FILTER_3_FCY(string timp014microphonefilter_3_filter_3_fcy)
        {
            bool result = true;

            // Null is rejected, while an empty string is accepted. The limit of 10 matches
            // FCY_MaxParameterSize.
            if(timp014microphonefilter_3_filter_3_fcy == null || timp014microphonefilter_3_filter_3_fcy.Length < 0 || timp014microphonefilter_3_filter_3_fcy.Length > 10)
            {
                result = false;
            }

            return(result);
        } // IsValidTIMP014MicrophoneFILTER_3_FILTER_3_FCY


        /// <summary>
        /// Determines if the TIMP014MicrophoneFILTER_3_FILTER_3_GAIN is value.
        /// </summary>
        protected bool IsValidTIMP014MicrophoneFILTER_3_FILTER_3_GAIN(string timp014microphonefilter_3_filter_3_gain)
        {
            bool result = true;

            // Null is rejected, and the limit of 7 matches GAIN_MaxParameterSize.
            if(timp014microphonefilter_3_filter_3_gain == null || timp014microphonefilter_3_filter_3_gain.Length < 0 || timp014microphonefilter_3_filter_3_gain.Length > 7)
            {
                result = false;
            }

            return(result);
        } // IsValidTIMP014MicrophoneFILTER_3_FILTER_3_GAIN


        /// <summary>
        /// Determines if the TIMP014MicrophoneFILTER_3_FILTER_3_SLOPE is value.
        /// </summary>
        protected bool IsValidTIMP014MicrophoneFILTER_3_FILTER_3_SLOPE(string timp014microphonefilter_3_filter_3_slope)
        {
            bool result = true;

            // Null is rejected, and the limit of 7 matches SLOPE_MaxParameterSize.
            if(timp014microphonefilter_3_filter_3_slope == null || timp014microphonefilter_3_filter_3_slope.Length < 0 || timp014microphonefilter_3_filter_3_slope.Length > 7)
            {
                result = false;
            }

            return(result);
        } // IsValidTIMP014MicrophoneFILTER_3_FILTER_3_SLOPE


        /// <summary>
        /// Determines if the TIMP014MicrophoneFILTER_3_FILTER_3_SFT is value.
        /// </summary>
        protected bool IsValidTIMP014MicrophoneFILTER_3_FILTER_3_SFT(string timp014microphonefilter_3_filter_3_sft)
        {
            bool result = true;

            // Null is rejected, and the limit of 3 matches SFT_MaxParameterSize.
            if(timp014microphonefilter_3_filter_3_sft == null || timp014microphonefilter_3_filter_3_sft.Length < 0 || timp014microphonefilter_3_filter_3_sft.Length > 3)
            {
                result = false;
            }

            return(result);
        } // IsValidTIMP014MicrophoneFILTER_3_FILTER_3_SFT


        /// <summary>
        /// Determines if the TIMP014MicrophoneFILTER_3_FILTER_3_BW is value.
        /// </summary>
        protected bool IsValidTIMP014MicrophoneFILTER_3_FILTER_3_BW(string timp014microphonefilter_3_filter_3_bw)
        {
            bool result = true;

            // Null is rejected, and the limit of 7 matches BW_MaxParameterSize.
            if(timp014microphonefilter_3_filter_3_bw == null || timp014microphonefilter_3_filter_3_bw.Length < 0 || timp014microphonefilter_3_filter_3_bw.Length > 7)
            {
                result = false;
            }

            return(result);
        } // IsValidTIMP014MicrophoneFILTER_3_FILTER_3_BW


        /// <summary>
        /// Determines if the TIMP014MicrophoneFILTER_3_FILTER_3_ENABLE is value.
        /// </summary>
        protected bool IsValidTIMP014MicrophoneFILTER_3_FILTER_3_ENABLE(byte timp014microphonefilter_3_filter_3_enable)
        {
            bool result = true;

            // Only 0 to 2 is accepted, which matches the setter's clamp.
            if (timp014microphonefilter_3_filter_3_enable < 0 || timp014microphonefilter_3_filter_3_enable > 2)
            {
                result = false;
            }
            else if((timp014microphonefilter_3_filter_3_enable % 1 != 0) && timp014microphonefilter_3_filter_3_enable != 2)
            {
                result = false;
            }

            return(result);
        } // IsValidTIMP014MicrophoneFILTER_3_FILTER_3_ENABLE





        /// <summary>
        /// Determines if the CTIMP014MicrophoneFILTER_3.ID is value.
        /// </summary>
        protected bool IsValidID(UInt32 id)
        {
            bool result = true;

            // The upper bound 4294967040 matches the clamp in the ID setter.
            if (id < 0 || id > 4294967040)
            {
                result = false;
            }
            else if((id % 1 != 0) && id != 4294967040)
            {
                result = false;
            }

            return(result);
        }


        /// <summary>
        /// Determines if the CTIMP014MicrophoneFILTER_3.RmrLabel is value.
        /// </summary>
        protected bool IsValidRmrLabel(string rmrlabel)
        {
            bool result = true;

            // Null is rejected. Labels of 0 to 255 characters are accepted.
            if(rmrlabel == null || rmrlabel.Length < 0 || rmrlabel.Length > 255)
            {
                result = false;
            }

            return(result);
        }


        #endregion // Public members


        #region Events
        /// <summary>
        /// Occurs after a value of the object changes.
        /// </summary>
        public virtual event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Sends the changed event notification
        /// </summary>
        protected virtual void OnPropertyChanged(string name)
        {
            // An event is raised only when a handler is attached and _SendNotification is true.
            // The name passed must match the property name exactly for bindings to update.
            if (PropertyChanged != null && _SendNotification)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }

        #endregion
    }
}
