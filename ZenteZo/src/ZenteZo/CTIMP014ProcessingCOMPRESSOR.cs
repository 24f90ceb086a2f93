using System;
using System.Globalization;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.InteropServices;
using System.Xml.Linq;


namespace ZenteZo
{
    
    /// <summary>
    /// 
    /// CTIMP014ProcessingCOMPRESSOR 
    /// 
    /// </summary>
    /// <remarks>
    ///  EPA Block 3 Description for Processing Compressor
    /// </remarks>
    public class CTIMP014ProcessingCOMPRESSOR : INotifyPropertyChanged
    {
        
        /// <summary>
        /// Enable or disable the compressor.
        /// </summary>
        /// <value>
        /// 
        /// Minimum Value = 0
        /// Maximum Value = 2
        /// Step Value    = 1
        /// Precision     = 0
        /// Units         = 
        /// Safe Value    = 0
        /// </value>
        public byte TIMP014ProcessingCOMPRESSOR_COMPRESSOR_ENABLE
        {
            get { return _TIMP014ProcessingCOMPRESSOR.TIMP014ProcessingCOMPRESSOR_COMPRESSOR_ENABLE; }
            set
            {
                // The incoming value is clamped to the 0 to 2 range before validation, so an
                // out-of-range byte such as 7 is stored as 2 rather than rejected.
                byte val = value;
                if (val > 2)
                {
                    val = 2;
                }
                if (val < 0)
                {
                    val = 0;
                }

                // The value is stored and the event is raised only when validation passes. The
                // event is raised even when the new value equals the old one, because the old
                // value is never compared.
                if (IsValidTIMP014ProcessingCOMPRESSOR_COMPRESSOR_ENABLE(val))
                {
                    _TIMP014ProcessingCOMPRESSOR.TIMP014ProcessingCOMPRESSOR_COMPRESSOR_ENABLE = val;
                    this.OnPropertyChanged("TIMP014ProcessingCOMPRESSOR_COMPRESSOR_ENABLE");
                }
            }
        }
        
        /// <summary>
        /// Assigns a compressor to a group so that multiple compressors can be linked to the same gain reduction.
        /// </summary>
        /// <value>
        /// 
        /// Minimum Value = 0
        /// Maximum Value = 4
        /// Step Value    = 1
        /// Precision     = 0
        /// Units         = 
        /// Safe Value    = 0
        /// </value>
        public byte TIMP014ProcessingCOMPRESSOR_COMPRESSOR_GROUP
        {
            get { return _TIMP014ProcessingCOMPRESSOR.TIMP014ProcessingCOMPRESSOR_COMPRESSOR_GROUP; }
            set
            {
                byte val = value;
                if (val > 4)
                {
                    val = 4;
                }
                if (val < 0)
                {
                    val = 0;
                }

                if (IsValidTIMP014ProcessingCOMPRESSOR_COMPRESSOR_GROUP(val))
                {
                    _TIMP014ProcessingCOMPRESSOR.TIMP014ProcessingCOMPRESSOR_COMPRESSOR_GROUP = val;
                    this.OnPropertyChanged("TIMP014ProcessingCOMPRESSOR_COMPRESSOR_GROUP");
                }
            }
        }
        
        /// <summary>
        /// Sets the added gain in dB when the compressor is active, usually used to compensate for lost signal.
        /// </summary>
        /// <value>
        /// 
        /// Minimum Value = 0
        /// Maximum Value = 20.000
        /// Step Value    = 0.5
        /// Precision     = 3
        /// Units         = dB
        /// Safe Value    = 0.0
        /// </value>
        public decimal TIMP014ProcessingCOMPRESSOR_COMPRESSOR_POST_GAIN
        {
            get { return _TIMP014ProcessingCOMPRESSOR.TIMP014ProcessingCOMPRESSOR_COMPRESSOR_POST_GAIN; }
            set
            {
                // The value is clamped to 0 to 20 first, so 25 is stored as 20.000m. That clamp
                // value keeps its three decimal places when formatted ("20.000").
                decimal val = value;
                if (val > 20.000m)
                {
                    val = 20.000m;
                }
                if (val < 0.000m)
                {
                    val = 0.000m;
                }

                // A value inside the range but off the 0.5 step is not rounded. It is rejected, so
                // the previous value stays and no event is raised. For example, 3.2 is kept out
                // because 3200 % 500 = 200.
                if (IsValidTIMP014ProcessingCOMPRESSOR_COMPRESSOR_POST_GAIN(val))
                {
                    _TIMP014ProcessingCOMPRESSOR.TIMP014ProcessingCOMPRESSOR_COMPRESSOR_POST_GAIN = val;
                    this.OnPropertyChanged("TIMP014ProcessingCOMPRESSOR_COMPRESSOR_POST_GAIN");
                }
            }
        }
        
        /// <summary>
        /// The threshold in dB at which the compressor becomes active.
        /// </summary>
        /// <value>
        /// 
        /// Minimum Value = -60
        /// Maximum Value = 20.000
        /// Step Value    = 0.5
        /// Precision     = 3
        /// Units         = dB
        /// Safe Value    = 0.0
        /// </value>
        public decimal TIMP014ProcessingCOMPRESSOR_COMPRESSOR_THRESHOLD
        {
            get { return _TIMP014ProcessingCOMPRESSOR.TIMP014ProcessingCOMPRESSOR_COMPRESSOR_THRESHOLD; }
            set
            {
                // The lower bound is negative, and the step check still works for negative numbers
                // because C# remainder keeps the sign of the dividend. For example, -2.5 gives
                // -2500 % 500 = 0, which is accepted, while -2.2 gives -200, which is rejected.
                decimal val = value;
                if (val > 20.000m)
                {
                    val = 20.000m;
                }
                if (val < -60.000m)
                {
                    val = -60.000m;
                }

                if (IsValidTIMP014ProcessingCOMPRESSOR_COMPRESSOR_THRESHOLD(val))
                {
                    _TIMP014ProcessingCOMPRESSOR.TIMP014ProcessingCOMPRESSOR_COMPRESSOR_THRESHOLD = val;
                    this.OnPropertyChanged("TIMP014ProcessingCOMPRESSOR_COMPRESSOR_THRESHOLD");
                }
            }
        }
        
        /// <summary>
        /// Sets the attack time, in milliseconds, controlling how quickly gain reduction responds to an increase in amplitude.
        /// </summary>
        /// <value>
        /// 
        /// Minimum Value = 0
        /// Maximum Value = 100.000
        /// Step Value    = 0.5
        /// Precision     = 3
        /// Units         = ms
        /// Safe Value    = 10.0
        /// </value>
        public decimal TIMP014ProcessingCOMPRESSOR_COMPRESSOR_ATTACK
        {
            get { return _TIMP014ProcessingCOMPRESSOR.TIMP014ProcessingCOMPRESSOR_COMPRESSOR_ATTACK; }
            set
            {
                // Range is 0 to 100 ms in 0.5 steps. The safe value 10.0 set by SetDefaultValues
                // passes (10000 % 500 = 0).
                decimal val = value;
                if (val > 100.000m)
                {
                    val = 100.000m;
                }
                if (val < 0.000m)
                {
                    val = 0.000m;
                }

                if (IsValidTIMP014ProcessingCOMPRESSOR_COMPRESSOR_ATTACK(val))
                {
                    _TIMP014ProcessingCOMPRESSOR.TIMP014ProcessingCOMPRESSOR_COMPRESSOR_ATTACK = val;
                    this.OnPropertyChanged("TIMP014ProcessingCOMPRESSOR_COMPRESSOR_ATTACK");
                }
            }
        }
        
        /// <summary>
        /// Sets the compressor ratio.  A ratio of 1:x means that for every x dB over the threshold, the signal gets compressed 1 dB.  Thus a ratio of 1:1 is unity (no compression).
        /// </summary>
        /// <value>
        /// 
        /// Minimum Value = 1
        /// Maximum Value = 20
        /// Step Value    = 1
        /// Precision     = 0
        /// Units         = 
        /// Safe Value    = 1
        /// </value>
        public byte TIMP014ProcessingCOMPRESSOR_COMPRESSOR_RATIO
        {
            get { return _TIMP014ProcessingCOMPRESSOR.TIMP014ProcessingCOMPRESSOR_COMPRESSOR_RATIO; }
            set
            {
                // The lower clamp is 1, not 0, so a value of 0 is stored as 1 (unity ratio) rather
                // than rejected.
                byte val = value;
                if (val > 20)
                {
                    val = 20;
                }
                if (val < 1)
                {
                    val = 1;
                }

                if (IsValidTIMP014ProcessingCOMPRESSOR_COMPRESSOR_RATIO(val))
                {
                    _TIMP014ProcessingCOMPRESSOR.TIMP014ProcessingCOMPRESSOR_COMPRESSOR_RATIO = val;
                    this.OnPropertyChanged("TIMP014ProcessingCOMPRESSOR_COMPRESSOR_RATIO");
                }
            }
        }
        
        /// <summary>
        /// Sets the release time, in milliseconds, controlling how quickly gain reduction responds to a decrease in amplitude.
        /// </summary>
        /// <value>
        /// 
        /// Minimum Value = 100
        /// Maximum Value = 2000
        /// Step Value    = 1
        /// Precision     = 0
        /// Units         = ms
        /// Safe Value    = 500
        /// </value>
        public ushort TIMP014ProcessingCOMPRESSOR_COMPRESSOR_RELEASE
        {
            get { return _TIMP014ProcessingCOMPRESSOR.TIMP014ProcessingCOMPRESSOR_COMPRESSOR_RELEASE; }
            set
            {
                // Range is 100 to 2000, so 0 is stored as 100. Every whole number in between
                // passes, because the step is 1.
                ushort val = value;
                if (val > 2000)
                {
                    val = 2000;
                }
                if (val < 100)
                {
                    val = 100;
                }

                if (IsValidTIMP014ProcessingCOMPRESSOR_COMPRESSOR_RELEASE(val))
                {
                    _TIMP014ProcessingCOMPRESSOR.TIMP014ProcessingCOMPRESSOR_COMPRESSOR_RELEASE = val;
                    this.OnPropertyChanged("TIMP014ProcessingCOMPRESSOR_COMPRESSOR_RELEASE");
                }
            }
        }
        
        /// <summary>
        /// Enables/disables the compressor delay, which delays the compressor from becoming active once the threshold is met.
        /// </summary>
        /// <value>
        /// 
        /// Minimum Value = 0
        /// Maximum Value = 2
        /// Step Value    = 1
        /// Precision     = 0
        /// Units         = 
        /// Safe Value    = 0
        /// </value>
        public byte TIMP014ProcessingCOMPRESSOR_COMPRESSOR_DELAY_ENABLE
        {
            get { return _TIMP014ProcessingCOMPRESSOR.TIMP014ProcessingCOMPRESSOR_COMPRESSOR_DELAY_ENABLE; }
            set
            {
                byte val = value;
                if (val > 2)
                {
                    val = 2;
                }
                if (val < 0)
                {
                    val = 0;
                }

                if (IsValidTIMP014ProcessingCOMPRESSOR_COMPRESSOR_DELAY_ENABLE(val))
                {
                    _TIMP014ProcessingCOMPRESSOR.TIMP014ProcessingCOMPRESSOR_COMPRESSOR_DELAY_ENABLE = val;
                    this.OnPropertyChanged("TIMP014ProcessingCOMPRESSOR_COMPRESSOR_DELAY_ENABLE");
                }
            }
        }
        
        /// <summary>
        /// Sets the length of the compressor delay in milliseconds.
        /// </summary>
        /// <value>
        /// 
        /// Minimum Value = 0
        /// Maximum Value = 250.000
        /// Step Value    = 0.5
        /// Precision     = 3
        /// Units         = ms
        /// Safe Value    = 0.0
        /// </value>
        public decimal TIMP014ProcessingCOMPRESSOR_COMPRESSOR_DELAY
        {
            get { return _TIMP014ProcessingCOMPRESSOR.TIMP014ProcessingCOMPRESSOR_COMPRESSOR_DELAY; }
            set
            {
                // Range is 0 to 250 ms in 0.5 steps, using the same thousandths check as the other
                // decimal parameters.
                decimal val = value;
                if (val > 250.000m)
                {
                    val = 250.000m;
                }
                if (val < 0.000m)
                {
                    val = 0.000m;
                }

                if (IsValidTIMP014ProcessingCOMPRESSOR_COMPRESSOR_DELAY(val))
                {
                    _TIMP014ProcessingCOMPRESSOR.TIMP014ProcessingCOMPRESSOR_COMPRESSOR_DELAY = val;
                    this.OnPropertyChanged("TIMP014ProcessingCOMPRESSOR_COMPRESSOR_DELAY");
                }
            }
        }
        
        /// <value>
        /// 
        /// Minimum Value = 0
        /// Maximum Value = 0xFFFFFF00
        /// Step Value    = 1
        /// Precision     = 0
        /// Units         = 
        /// Safe Value    = 0
        /// </value>
        public uint ID
        {
            get { return _TIMP014ProcessingCOMPRESSOR.ID; }
            set
            {
                uint val = value;
                // 4294967040 is 0xFFFFFF00, the documented maximum. Any larger uint is clamped
                // down to it.
                if (val > 4294967040)
                {
                    val = 4294967040;
                }
                if (val < 0)
                {
                    val = 0;
                }

                if (IsValidID(val))
                {
                    _TIMP014ProcessingCOMPRESSOR.ID = val;
                    this.OnPropertyChanged("ID");
                }
            }
        }
        
        /// <value>
        /// 0 to 255 Characters
        /// </value>
        public string RmrLabel
        {
            get { return _TIMP014ProcessingCOMPRESSOR.RmrLabel; }
            set
            {

                 string val = value;
                // There is no clamping or truncation for the label. A null or a string longer than
                // 255 characters is rejected as a whole, and the previous label is kept.
                if (IsValidRmrLabel(val))
                {
                    _TIMP014ProcessingCOMPRESSOR.RmrLabel = val;
                    this.OnPropertyChanged("RmrLabel");
                }
            }
        }
        
        /// <value>
        /// 
        /// Minimum Value = 0x000
        /// Maximum Value = 0xfff
        /// </value>
        public static uint TIMP014ProcessingCOMPRESSOR_COMPRESSOR_ENABLE_ParameterNumber
        {
            // This number is the param# written in each config line of GetEPAConfigString and used
            // as the case label in GetEPAMacroString. The three places must stay in step.
            get { return 1; }
        }
        /// <value>
        /// 
        /// Minimum Value = 0x01
        /// Maximum Value = 0x03
        /// </value>
        public static uint TIMP014ProcessingCOMPRESSOR_COMPRESSOR_ENABLE_MaxParameterSize
        {
            // Each MaxParameterSize is the fixed field width used both when writing and when
            // reading the command payload. It is also summed by GetEPAPayloadLength. Changing one
            // width shifts every later field in the payload.
            get { return 3; }
        }
        public static uint TIMP014ProcessingCOMPRESSOR_COMPRESSOR_ENABLE_PropertyID
        {
            get { return 786; }
        }
        
        /// <value>
        /// 
        /// Minimum Value = 0x000
        /// Maximum Value = 0xfff
        /// </value>
        public static uint TIMP014ProcessingCOMPRESSOR_COMPRESSOR_GROUP_ParameterNumber
        {
            get { return 2; }
        }
        /// <value>
        /// 
        /// Minimum Value = 0x01
        /// Maximum Value = 0x05
        /// </value>
        public static uint TIMP014ProcessingCOMPRESSOR_COMPRESSOR_GROUP_MaxParameterSize
        {
            get { return 5; }
        }
        public static uint TIMP014ProcessingCOMPRESSOR_COMPRESSOR_GROUP_PropertyID
        {
            get { return 787; }
        }
        
        /// <value>
        /// 
        /// Minimum Value = 0x000
        /// Maximum Value = 0xfff
        /// </value>
        public static uint TIMP014ProcessingCOMPRESSOR_COMPRESSOR_POST_GAIN_ParameterNumber
        {
            get { return 3; }
        }
        /// <value>
        /// 
        /// Minimum Value = 0x01
        /// Maximum Value = 0x06
        /// </value>
        public static uint TIMP014ProcessingCOMPRESSOR_COMPRESSOR_POST_GAIN_MaxParameterSize
        {
            get { return 6; }
        }
        public static uint TIMP014ProcessingCOMPRESSOR_COMPRESSOR_POST_GAIN_PropertyID
        {
            get { return 788; }
        }
        
        /// <value>
        /// 
        /// Minimum Value = 0x000
        /// Maximum Value = 0xfff
        /// </value>
        public static uint TIMP014ProcessingCOMPRESSOR_COMPRESSOR_THRESHOLD_ParameterNumber
        {
            get { return 4; }
        }
        /// <value>
        /// 
        /// Minimum Value = 0x01
        /// Maximum Value = 0x07
        /// </value>
        public static uint TIMP014ProcessingCOMPRESSOR_COMPRESSOR_THRESHOLD_MaxParameterSize
        {
            get { return 7; }
        }
        public static uint TIMP014ProcessingCOMPRESSOR_COMPRESSOR_THRESHOLD_PropertyID
        {
            get { return 789; }
        }
        
        /// <value>
        /// 
        /// Minimum Value = 0x000
        /// Maximum Value = 0xfff
        /// </value>
        public static uint TIMP014ProcessingCOMPRESSOR_COMPRESSOR_ATTACK_ParameterNumber
        {
            get { return 5; }
        }
        /// <value>
        /// 
        /// Minimum Value = 0x01
        /// Maximum Value = 0x07
        /// </value>
        public static uint TIMP014ProcessingCOMPRESSOR_COMPRESSOR_ATTACK_MaxParameterSize
        {
            get { return 7; }
        }
        public static uint TIMP014ProcessingCOMPRESSOR_COMPRESSOR_ATTACK_PropertyID
        {
            get { return 790; }
        }
        
        /// <value>
        /// 
        /// Minimum Value = 0x000
        /// Maximum Value = 0xfff
        /// </value>
        public static uint TIMP014ProcessingCOMPRESSOR_COMPRESSOR_RATIO_ParameterNumber
        {
            get { return 6; }
        }
        /// <value>
        /// 
        /// Minimum Value = 0x01
        /// Maximum Value = 0x06
        /// </value>
        public static uint TIMP014ProcessingCOMPRESSOR_COMPRESSOR_RATIO_MaxParameterSize
        {
            get { return 6; }
        }
        public static uint TIMP014ProcessingCOMPRESSOR_COMPRESSOR_RATIO_PropertyID
        {
            get { return 791; }
        }
        
        /// <value>
        /// 
        /// Minimum Value = 0x000
        /// Maximum Value = 0xfff
        /// </value>
        public static uint TIMP014ProcessingCOMPRESSOR_COMPRESSOR_RELEASE_ParameterNumber
        {
            get { return 7; }
        }
        /// <value>
        /// 
        /// Minimum Value = 0x01
        /// Maximum Value = 0x08
        /// </value>
        public static uint TIMP014ProcessingCOMPRESSOR_COMPRESSOR_RELEASE_MaxParameterSize
        {
            get { return 8; }
        }
        public static uint TIMP014ProcessingCOMPRESSOR_COMPRESSOR_RELEASE_PropertyID
        {
            get { return 792; }
        }
        
        /// <value>
        /// 
        /// Minimum Value = 0x000
        /// Maximum Value = 0xfff
        /// </value>
        public static uint TIMP014ProcessingCOMPRESSOR_COMPRESSOR_DELAY_ENABLE_ParameterNumber
        {
            get { return 8; }
        }
        /// <value>
        /// 
        /// Minimum Value = 0x01
        /// Maximum Value = 0x03
        /// </value>
        public static uint TIMP014ProcessingCOMPRESSOR_COMPRESSOR_DELAY_ENABLE_MaxParameterSize
        {
            get { return 3; }
        }
        public static uint TIMP014ProcessingCOMPRESSOR_COMPRESSOR_DELAY_ENABLE_PropertyID
        {
            get { return 793; }
        }
        
        /// <value>
        /// 
        /// Minimum Value = 0x000
        /// Maximum Value = 0xfff
        /// </value>
        public static uint TIMP014ProcessingCOMPRESSOR_COMPRESSOR_DELAY_ParameterNumber
        {
            get { return 9; }
        }
        /// <value>
        /// 
        /// Minimum Value = 0x01
        /// Maximum Value = 0x08
        /// </value>
        public static uint TIMP014ProcessingCOMPRESSOR_COMPRESSOR_DELAY_MaxParameterSize
        {
            get { return 8; }
        }
        public static uint TIMP014ProcessingCOMPRESSOR_COMPRESSOR_DELAY_PropertyID
        {
            get { return 794; }
        }
        
        /// <value>
        /// 
        /// Minimum Value = 0x000
        /// Maximum Value = 0xfff
        /// </value>
        public static uint ID_ParameterNumber
        {
            // Zero here together with a MaxParameterSize of zero keeps the ID out of the config
            // lines and the command payload.
            get { return 0; }
        }
        /// <value>
        /// 
        /// Minimum Value = 0x00
        /// Maximum Value = 0x00
        /// </value>
        public static uint ID_MaxParameterSize
        {
            // This size adds nothing to the payload length computed in GetEPAPayloadLength.
            get { return 0; }
        }
        public static uint ID_PropertyID
        {
            get { return 3413; }
        }
        
        /// <value>
        /// 
        /// Minimum Value = 0x000
        /// Maximum Value = 0xfff
        /// </value>
        public static uint RmrLabel_ParameterNumber
        {
            get { return 0; }
        }
        /// <value>
        /// 
        /// Minimum Value = 0x00
        /// Maximum Value = 0x00
        /// </value>
        public static uint RmrLabel_MaxParameterSize
        {
            get { return 0; }
        }
        public static uint RmrLabel_PropertyID
        {
            get { return 65538; }
        }
        
        /// <summary>
        ///  Initializes an instance of the <see cref="CTIMP014ProcessingCOMPRESSOR" /> class.
        /// </summary>
        public CTIMP014ProcessingCOMPRESSOR()
        {
            // The label field is set directly, bypassing the setter and its event, so it holds an
            // empty string rather than the struct's default null. This holds even when a derived
            // class overrides SetDefaultValues.
            _TIMP014ProcessingCOMPRESSOR.RmrLabel =  string.Empty;
            this.SetDefaultValues();
        }
        
        /// <summary>
        ///  Initializes an instance of the <see cref="CTIMP014ProcessingCOMPRESSOR" /> class with values copied from another instance.
        /// </summary>
        public CTIMP014ProcessingCOMPRESSOR(CTIMP014ProcessingCOMPRESSOR timp014processingcompressor)
            : this()
        {
            // this() has already applied the safe values. Copying then overwrites them through the
            // setters, so each copied value is clamped and validated again. A null source throws
            // NullReferenceException.
            this.SetValues(timp014processingcompressor);
        }
        
        /// <summary>
        /// Finalizes an instance of the <see cref="CTIMP014ProcessingCOMPRESSOR" /> class.
        /// </summary>
        ~CTIMP014ProcessingCOMPRESSOR()
        {
        
        }
        
        #region val - variable
        /// <summary>
        /// The array for unknown elements encountered in a config file
        /// </summary>
        protected List<XElement> _UnknownNodes = new List<XElement>();
        
        /// <summary>
        /// The array for unknown attributes encountered in a config file
        /// </summary>
        protected List<XAttribute> _UnknownAttributes = new List<XAttribute>();
        
        /// <summary>
        /// 
        /// Device Settings Structure
        /// 
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Auto)]
        private struct STIMP014ProcessingCOMPRESSOR
        {
            /// <summary>
            /// All device values live in this one struct. The property getters read it, and Equals
            /// compares it field by field.
            /// </summary>
            public byte TIMP014ProcessingCOMPRESSOR_COMPRESSOR_ENABLE;

            public byte TIMP014ProcessingCOMPRESSOR_COMPRESSOR_GROUP;

            public decimal TIMP014ProcessingCOMPRESSOR_COMPRESSOR_POST_GAIN;

            public decimal TIMP014ProcessingCOMPRESSOR_COMPRESSOR_THRESHOLD;

            public decimal TIMP014ProcessingCOMPRESSOR_COMPRESSOR_ATTACK;

            public byte TIMP014ProcessingCOMPRESSOR_COMPRESSOR_RATIO;

            public ushort TIMP014ProcessingCOMPRESSOR_COMPRESSOR_RELEASE;

            public byte TIMP014ProcessingCOMPRESSOR_COMPRESSOR_DELAY_ENABLE;

            public decimal TIMP014ProcessingCOMPRESSOR_COMPRESSOR_DELAY;

            public uint ID;

            public string RmrLabel; // 0 to 255 Characters
        }
        
        /// <summary>
        /// This must stay a field, not a property. The setters assign to members of the struct in
        /// place, which only works on a field. Through a property they would change a copy and fail
        /// to compile.
        /// </summary>
        private STIMP014ProcessingCOMPRESSOR _TIMP014ProcessingCOMPRESSOR;
        #endregion
        
        #region PropertyChanged event - raised whenever a property is changed
        
        /// <summary>
        /// Event raised when the primary device type properties are changed.
        /// </summary>
        public virtual event PropertyChangedEventHandler PropertyChanged;
        
        #region _SendNotification - indicates whether the PropertyChanged event should be raised. When this is false, the event is not raised
        private bool _SendNotification = true;
        #endregion
        
        /// <summary>
        /// 
        /// Called when the value of a property changes.  If the PropertyChanged event
        /// has subscribers and the _SendNotification field is set to true, 
        /// the event is raised.
        /// 
        /// </summary>
        /// <param name="name">
        /// The name of the property that was changed.
        /// </param>
        protected virtual void OnPropertyChanged(string name)
        {
            // Events are suppressed when _SendNotification is false or when nothing is subscribed.
            // In the constructors nothing can be subscribed yet, so the defaults raise no events.
            if (this.PropertyChanged != null && _SendNotification)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }
        #endregion
        
        #region Miscellaneous Methods
        /// <summary>
        /// 
        /// Sets each property's value to its safe value.
        /// 
        /// </summary>
        public virtual void SetDefaultValues()
        {
            // These go through the property setters, so each safe value is validated and, once
            // subscribers exist, raises one PropertyChanged event per property. The values match
            // the Safe Value entries in the property docs.
            this.TIMP014ProcessingCOMPRESSOR_COMPRESSOR_ENABLE = 0;
            this.TIMP014ProcessingCOMPRESSOR_COMPRESSOR_GROUP = 0;
            this.TIMP014ProcessingCOMPRESSOR_COMPRESSOR_POST_GAIN = 0.0m;
            this.TIMP014ProcessingCOMPRESSOR_COMPRESSOR_THRESHOLD = 0.0m;
            this.TIMP014ProcessingCOMPRESSOR_COMPRESSOR_ATTACK = 10.0m;
            this.TIMP014ProcessingCOMPRESSOR_COMPRESSOR_RATIO = 1;
            this.TIMP014ProcessingCOMPRESSOR_COMPRESSOR_RELEASE = 500;
            this.TIMP014ProcessingCOMPRESSOR_COMPRESSOR_DELAY_ENABLE = 0;
            this.TIMP014ProcessingCOMPRESSOR_COMPRESSOR_DELAY = 0.0m;
            this.ID = 0;
            this.RmrLabel = "";
        }
        /// <summary>
        /// 
        /// Copies the specified object's property values to this object.
        /// 
        /// </summary>
        public void SetValues(CTIMP014ProcessingCOMPRESSOR timp014processingcompressor)
        {
            // Copying through the setters raises one PropertyChanged event per property, even for
            // values that did not change. The source must not be null.
            this.TIMP014ProcessingCOMPRESSOR_COMPRESSOR_ENABLE = timp014processingcompressor.TIMP014ProcessingCOMPRESSOR_COMPRESSOR_ENABLE;
            this.TIMP014ProcessingCOMPRESSOR_COMPRESSOR_GROUP = timp014processingcompressor.TIMP014ProcessingCOMPRESSOR_COMPRESSOR_GROUP;
            this.TIMP014ProcessingCOMPRESSOR_COMPRESSOR_POST_GAIN = timp014processingcompressor.TIMP014ProcessingCOMPRESSOR_COMPRESSOR_POST_GAIN;
            this.TIMP014ProcessingCOMPRESSOR_COMPRESSOR_THRESHOLD = timp014processingcompressor.TIMP014ProcessingCOMPRESSOR_COMPRESSOR_THRESHOLD;
            this.TIMP014ProcessingCOMPRESSOR_COMPRESSOR_ATTACK = timp014processingcompressor.TIMP014ProcessingCOMPRESSOR_COMPRESSOR_ATTACK;
            this.TIMP014ProcessingCOMPRESSOR_COMPRESSOR_RATIO = timp014processingcompressor.TIMP014ProcessingCOMPRESSOR_COMPRESSOR_RATIO;
            this.TIMP014ProcessingCOMPRESSOR_COMPRESSOR_RELEASE = timp014processingcompressor.TIMP014ProcessingCOMPRESSOR_COMPRESSOR_RELEASE;
            this.TIMP014ProcessingCOMPRESSOR_COMPRESSOR_DELAY_ENABLE = timp014processingcompressor.TIMP014ProcessingCOMPRESSOR_COMPRESSOR_DELAY_ENABLE;
            this.TIMP014ProcessingCOMPRESSOR_COMPRESSOR_DELAY = timp014processingcompressor.TIMP014ProcessingCOMPRESSOR_COMPRESSOR_DELAY;
            this.ID = timp014processingcompressor.ID;
            this.RmrLabel = timp014processingcompressor.RmrLabel;
        }
        #endregion
        
        #region Overrides
        /// <summary>
        ///  Returns a value indicating whether this class is equal to another object.
        /// </summary>
        /// <param name="other">
        ///  The other object.
        /// </param>
        /// <returns>
        ///  <c>true</c> if the other object is equal to this object.
        /// </returns>
        public override bool Equals(object other)
        {
            // Equality compares the stored struct values, including ID and label. The label uses
            // string value equality, so two instances with equal settings compare equal even when
            // they are distinct objects.
            return
                other is CTIMP014ProcessingCOMPRESSOR &&
                this._TIMP014ProcessingCOMPRESSOR.TIMP014ProcessingCOMPRESSOR_COMPRESSOR_ENABLE == ((CTIMP014ProcessingCOMPRESSOR) other)._TIMP014ProcessingCOMPRESSOR.TIMP014ProcessingCOMPRESSOR_COMPRESSOR_ENABLE &&
                this._TIMP014ProcessingCOMPRESSOR.TIMP014ProcessingCOMPRESSOR_COMPRESSOR_GROUP == ((CTIMP014ProcessingCOMPRESSOR) other)._TIMP014ProcessingCOMPRESSOR.TIMP014ProcessingCOMPRESSOR_COMPRESSOR_GROUP &&
                this._TIMP014ProcessingCOMPRESSOR.TIMP014ProcessingCOMPRESSOR_COMPRESSOR_POST_GAIN == ((CTIMP014ProcessingCOMPRESSOR) other)._TIMP014ProcessingCOMPRESSOR.TIMP014ProcessingCOMPRESSOR_COMPRESSOR_POST_GAIN &&
                this._TIMP014ProcessingCOMPRESSOR.TIMP014ProcessingCOMPRESSOR_COMPRESSOR_THRESHOLD == ((CTIMP014ProcessingCOMPRESSOR) other)._TIMP014ProcessingCOMPRESSOR.TIMP014ProcessingCOMPRESSOR_COMPRESSOR_THRESHOLD &&
                this._TIMP014ProcessingCOMPRESSOR.TIMP014ProcessingCOMPRESSOR_COMPRESSOR_ATTACK == ((CTIMP014ProcessingCOMPRESSOR) other)._TIMP014ProcessingCOMPRESSOR.TIMP014ProcessingCOMPRESSOR_COMPRESSOR_ATTACK &&
                this._TIMP014ProcessingCOMPRESSOR.TIMP014ProcessingCOMPRESSOR_COMPRESSOR_RATIO == ((CTIMP014ProcessingCOMPRESSOR) other)._TIMP014ProcessingCOMPRESSOR.TIMP014ProcessingCOMPRESSOR_COMPRESSOR_RATIO &&
                this._TIMP014ProcessingCOMPRESSOR.TIMP014ProcessingCOMPRESSOR_COMPRESSOR_RELEASE == ((CTIMP014ProcessingCOMPRESSOR) other)._TIMP014ProcessingCOMPRESSOR.TIMP014ProcessingCOMPRESSOR_COMPRESSOR_RELEASE &&
                this._TIMP014ProcessingCOMPRESSOR.TIMP014ProcessingCOMPRESSOR_COMPRESSOR_DELAY_ENABLE == ((CTIMP014ProcessingCOMPRESSOR) other)._TIMP014ProcessingCOMPRESSOR.TIMP014ProcessingCOMPRESSOR_COMPRESSOR_DELAY_ENABLE &&
                this._TIMP014ProcessingCOMPRESSOR.TIMP014ProcessingCOMPRESSOR_COMPRESSOR_DELAY == ((CTIMP014ProcessingCOMPRESSOR) other)._TIMP014ProcessingCOMPRESSOR.TIMP014ProcessingCOMPRESSOR_COMPRESSOR_DELAY &&
                this._TIMP014ProcessingCOMPRESSOR.ID == ((CTIMP014ProcessingCOMPRESSOR) other)._TIMP014ProcessingCOMPRESSOR.ID &&
                this._TIMP014ProcessingCOMPRESSOR.RmrLabel == ((CTIMP014ProcessingCOMPRESSOR) other)._TIMP014ProcessingCOMPRESSOR.RmrLabel;
        }

        /// <summary>
        ///  Returns the hash code for this object.
        /// </summary>
        /// <returns>
        ///  The hash code.
        /// </returns>
        public override int GetHashCode()
        {
            return ID.GetHashCode();
        }
        #endregion
        
        #region Validation functions
        /// <summary>
        /// 
        /// Indicates whether all of the values in this object are valid.
        /// 
        /// </summary>
        public virtual bool IsValid()
        {
            // The checks are joined with &&, so this returns false as soon as any single stored
            // value fails its own check. Later checks are not evaluated.
            return
            IsValidTIMP014ProcessingCOMPRESSOR_COMPRESSOR_ENABLE( _TIMP014ProcessingCOMPRESSOR.TIMP014ProcessingCOMPRESSOR_COMPRESSOR_ENABLE) &&
            IsValidTIMP014ProcessingCOMPRESSOR_COMPRESSOR_GROUP( _TIMP014ProcessingCOMPRESSOR.TIMP014ProcessingCOMPRESSOR_COMPRESSOR_GROUP) &&
            IsValidTIMP014ProcessingCOMPRESSOR_COMPRESSOR_POST_GAIN( _TIMP014ProcessingCOMPRESSOR.TIMP014ProcessingCOMPRESSOR_COMPRESSOR_POST_GAIN) &&
            IsValidTIMP014ProcessingCOMPRESSOR_COMPRESSOR_THRESHOLD( _TIMP014ProcessingCOMPRESSOR.TIMP014ProcessingCOMPRESSOR_COMPRESSOR_THRESHOLD) &&
            IsValidTIMP014ProcessingCOMPRESSOR_COMPRESSOR_ATTACK( _TIMP014ProcessingCOMPRESSOR.TIMP014ProcessingCOMPRESSOR_COMPRESSOR_ATTACK) &&
            IsValidTIMP014ProcessingCOMPRESSOR_COMPRESSOR_RATIO( _TIMP014ProcessingCOMPRESSOR.TIMP014ProcessingCOMPRESSOR_COMPRESSOR_RATIO) &&
            IsValidTIMP014ProcessingCOMPRESSOR_COMPRESSOR_RELEASE( _TIMP014ProcessingCOMPRESSOR.TIMP014ProcessingCOMPRESSOR_COMPRESSOR_RELEASE) &&
            IsValidTIMP014ProcessingCOMPRESSOR_COMPRESSOR_DELAY_ENABLE( _TIMP014ProcessingCOMPRESSOR.TIMP014ProcessingCOMPRESSOR_COMPRESSOR_DELAY_ENABLE) &&
            IsValidTIMP014ProcessingCOMPRESSOR_COMPRESSOR_DELAY( _TIMP014ProcessingCOMPRESSOR.TIMP014ProcessingCOMPRESSOR_COMPRESSOR_DELAY) &&
            IsValidID( _TIMP014ProcessingCOMPRESSOR.ID) &&
            IsValidRmrLabel( _TIMP014ProcessingCOMPRESSOR.RmrLabel)
            ;
        }
        #endregion
        
        #region EPA string functions
        /// <summary>
        ///  Gets the string containing the device class data to be used in EPA device configuration.
        /// </summary>
        /// <param name="configString"> Output string </param>
        public virtual void GetEPAConfigString(ref string configString)
        {
            // The prefix is block 3 followed by the ID. With ID 12, the first line becomes
            // "3,12,3,1,<enable>\r\n".
            string configBeginning = string.Format("{0},{1},", 3, ID);
            GetEPAConfigString(configBeginning, ref configString);
        }

        
        /// <summary>
        ///  Gets the config string for EPA
        /// </summary>
        /// <param name="configBeginning">  Prefix written at the start of every line </param>
        /// <param name="configString">     Output config string </param>
        /// <remarks>
        ///  
        ///  Appends one line per parameter of block 3 in the format
        ///  configBeginning + block#,param#,value\r\n
        ///
        /// </remarks>
        public virtual void GetEPAConfigString(string configBeginning, ref string configString)
        {
            // Each line is appended to configString, so the caller's existing text is kept and
            // these lines follow it. A null configString concatenates as empty. ID and RmrLabel
            // are not written here.
            configString = configString + string.Format("{0}{1},{2},{3}\r\n", configBeginning, 3, 1, TIMP014ProcessingCOMPRESSOR_COMPRESSOR_ENABLE);
            configString = configString + string.Format("{0}{1},{2},{3}\r\n", configBeginning, 3, 2, TIMP014ProcessingCOMPRESSOR_COMPRESSOR_GROUP);
            // Decimals format with the invariant culture and keep their stored scale. For
            // example, an ATTACK of 10.0m prints "10.0" and a clamped POST_GAIN prints "20.000".
            configString = configString + string.Format(CultureInfo.InvariantCulture, "{0}{1},{2},{3}\r\n", configBeginning, 3, 3, TIMP014ProcessingCOMPRESSOR_COMPRESSOR_POST_GAIN);
            configString = configString + string.Format(CultureInfo.InvariantCulture, "{0}{1},{2},{3}\r\n", configBeginning, 3, 4, TIMP014ProcessingCOMPRESSOR_COMPRESSOR_THRESHOLD);
            configString = configString + string.Format(CultureInfo.InvariantCulture, "{0}{1},{2},{3}\r\n", configBeginning, 3, 5, TIMP014ProcessingCOMPRESSOR_COMPRESSOR_ATTACK);
            configString = configString + string.Format("{0}{1},{2},{3}\r\n", configBeginning, 3, 6, TIMP014ProcessingCOMPRESSOR_COMPRESSOR_RATIO);
            configString = configString + string.Format("{0}{1},{2},{3}\r\n", configBeginning, 3, 7, TIMP014ProcessingCOMPRESSOR_COMPRESSOR_RELEASE);
            configString = configString + string.Format("{0}{1},{2},{3}\r\n", configBeginning, 3, 8, TIMP014ProcessingCOMPRESSOR_COMPRESSOR_DELAY_ENABLE);
            configString = configString + string.Format(CultureInfo.InvariantCulture, "{0}{1},{2},{3}\r\n", configBeginning, 3, 9, TIMP014ProcessingCOMPRESSOR_COMPRESSOR_DELAY);
        }


        /// <summary>
        ///  Gets the group string containing the device class data to be used in EPA device configuration.
        /// </summary>
        /// <param name="configString"> Output string </param>
        public virtual void GetEPAGroupConfigString(ref string configString)
        {
            // Unlike the other EPA methods, this replaces configString instead of appending to it.
            // With ID 12 the result is "3,12".
            configString = string.Format("{0},{1}", 3, this.ID);
        }


        /// <summary>
        ///  Gets the EPA command macro for this control
        /// </summary>
        /// <param name="prefix">             prefix string </param>
        /// <param name="subBlockNumber">     The block number that the parameter is located in. </param>
        /// <param name="parameterNumber">    The parameter number within the given block </param>
        /// <param name="macrostring">         Output string </param>
        public virtual void GetEPAMacroString(string prefix, uint subBlockNumber, uint parameterNumber, ref string macrostring)
        {
            // The output is cleared first, so any block other than 3, or a parameter number
            // outside 1 to 9, leaves an empty string.
            macrostring = string.Empty;
            string subPrefix = string.Format("{0},{1},{2},", prefix, subBlockNumber, parameterNumber);
            if (subBlockNumber == 3)
            {
                switch (parameterNumber)
                {
                    case 1:
                        // The macro is the prefix followed only by the value. For example, prefix
                        // "M" and an enable of 1 give "M,1". The block and parameter numbers are
                        // not repeated in the output.
                        macrostring = string.Format("{0},{1}", prefix, this.TIMP014ProcessingCOMPRESSOR_COMPRESSOR_ENABLE);
                        break;
                    case 2:
                        macrostring = string.Format("{0},{1}", prefix, this.TIMP014ProcessingCOMPRESSOR_COMPRESSOR_GROUP);
                        break;
                    case 3:
                        macrostring = string.Format(CultureInfo.InvariantCulture, "{0},{1}", prefix, this.TIMP014ProcessingCOMPRESSOR_COMPRESSOR_POST_GAIN);
                        break;
                    case 4:
                        macrostring = string.Format(CultureInfo.InvariantCulture, "{0},{1}", prefix, this.TIMP014ProcessingCOMPRESSOR_COMPRESSOR_THRESHOLD);
                        break;
                    case 5:
                        macrostring = string.Format(CultureInfo.InvariantCulture, "{0},{1}", prefix, this.TIMP014ProcessingCOMPRESSOR_COMPRESSOR_ATTACK);
                        break;
                    case 6:
                        macrostring = string.Format("{0},{1}", prefix, this.TIMP014ProcessingCOMPRESSOR_COMPRESSOR_RATIO);
                        break;
                    case 7:
                        macrostring = string.Format("{0},{1}", prefix, this.TIMP014ProcessingCOMPRESSOR_COMPRESSOR_RELEASE);
                        break;
                    case 8:
                        macrostring = string.Format("{0},{1}", prefix, this.TIMP014ProcessingCOMPRESSOR_COMPRESSOR_DELAY_ENABLE);
                        break;
                    case 9:
                        macrostring = string.Format(CultureInfo.InvariantCulture, "{0},{1}", prefix, this.TIMP014ProcessingCOMPRESSOR_COMPRESSOR_DELAY);
                        break;
                }
            }
        }


        /// <summary>
        ///  Gets the payload length for this device class in an EPA command, the sum of
        ///  the maximum sizes of all parameters.
        /// </summary>
        /// <param name="payloadLength"> Output string for payload length </param>
        public virtual void GetEPAPayloadLength(ref string payloadLength)
        {
            // The sum of the fixed widths is 3+5+6+7+7+6+8+3+8+0 = 53. It must equal the total
            // width consumed by GetEPACommandPayload and SetEPACommandPayload.
            uint length = TIMP014ProcessingCOMPRESSOR_COMPRESSOR_ENABLE_MaxParameterSize + TIMP014ProcessingCOMPRESSOR_COMPRESSOR_GROUP_MaxParameterSize + TIMP014ProcessingCOMPRESSOR_COMPRESSOR_POST_GAIN_MaxParameterSize + TIMP014ProcessingCOMPRESSOR_COMPRESSOR_THRESHOLD_MaxParameterSize + TIMP014ProcessingCOMPRESSOR_COMPRESSOR_ATTACK_MaxParameterSize + TIMP014ProcessingCOMPRESSOR_COMPRESSOR_RATIO_MaxParameterSize + TIMP014ProcessingCOMPRESSOR_COMPRESSOR_RELEASE_MaxParameterSize + TIMP014ProcessingCOMPRESSOR_COMPRESSOR_DELAY_ENABLE_MaxParameterSize + TIMP014ProcessingCOMPRESSOR_COMPRESSOR_DELAY_MaxParameterSize + ID_MaxParameterSize;
            // payloadLength is overwritten with the decimal text of the sum, "53" for the current
            // widths.
            payloadLength = string.Format("{0}", length);

        }


        /// <summary>
        ///  Appends the values of all parameters of this device class to an EPA command payload.
        /// </summary>
        /// <param name="payload"> Output string for payload </param>
        public virtual void GetEPACommandPayload(ref string payload)
        {
            // The fields are appended in parameter order 1 to 9, and SetEPACommandPayload reads
            // them in the same order. Reordering either method alone misaligns every field. The
            // third argument is the length of the value's default text, for example 3 for a
            // RELEASE of 500 ("500").
            payload += C1Packet.ConvertNumberToString(this.TIMP014ProcessingCOMPRESSOR_COMPRESSOR_ENABLE, TIMP014ProcessingCOMPRESSOR_COMPRESSOR_ENABLE_MaxParameterSize, this.TIMP014ProcessingCOMPRESSOR_COMPRESSOR_ENABLE.ToString().Length);
            payload += C1Packet.ConvertNumberToString(this.TIMP014ProcessingCOMPRESSOR_COMPRESSOR_GROUP, TIMP014ProcessingCOMPRESSOR_COMPRESSOR_GROUP_MaxParameterSize, this.TIMP014ProcessingCOMPRESSOR_COMPRESSOR_GROUP.ToString().Length);
            payload += C1Packet.ConvertNumberToString(this.TIMP014ProcessingCOMPRESSOR_COMPRESSOR_POST_GAIN, TIMP014ProcessingCOMPRESSOR_COMPRESSOR_POST_GAIN_MaxParameterSize, this.TIMP014ProcessingCOMPRESSOR_COMPRESSOR_POST_GAIN.ToString().Length);
            // THRESHOLD can be negative, so its text length includes the sign, for example 5 for
            // -60.0 ("-60.0").
            payload += C1Packet.ConvertNumberToString(this.TIMP014ProcessingCOMPRESSOR_COMPRESSOR_THRESHOLD, TIMP014ProcessingCOMPRESSOR_COMPRESSOR_THRESHOLD_MaxParameterSize, this.TIMP014ProcessingCOMPRESSOR_COMPRESSOR_THRESHOLD.ToString().Length);
            payload += C1Packet.ConvertNumberToString(this.TIMP014ProcessingCOMPRESSOR_COMPRESSOR_ATTACK, TIMP014ProcessingCOMPRESSOR_COMPRESSOR_ATTACK_MaxParameterSize, this.TIMP014ProcessingCOMPRESSOR_COMPRESSOR_ATTACK.ToString().Length);
            payload += C1Packet.ConvertNumberToString(this.TIMP014ProcessingCOMPRESSOR_COMPRESSOR_RATIO, TIMP014ProcessingCOMPRESSOR_COMPRESSOR_RATIO_MaxParameterSize, this.TIMP014ProcessingCOMPRESSOR_COMPRESSOR_RATIO.ToString().Length);
            payload += C1Packet.ConvertNumberToString(this.TIMP014ProcessingCOMPRESSOR_COMPRESSOR_RELEASE, TIMP014ProcessingCOMPRESSOR_COMPRESSOR_RELEASE_MaxParameterSize, this.TIMP014ProcessingCOMPRESSOR_COMPRESSOR_RELEASE.ToString().Length);
            payload += C1Packet.ConvertNumberToString(this.TIMP014ProcessingCOMPRESSOR_COMPRESSOR_DELAY_ENABLE, TIMP014ProcessingCOMPRESSOR_COMPRESSOR_DELAY_ENABLE_MaxParameterSize, this.TIMP014ProcessingCOMPRESSOR_COMPRESSOR_DELAY_ENABLE.ToString().Length);
            payload += C1Packet.ConvertNumberToString(this.TIMP014ProcessingCOMPRESSOR_COMPRESSOR_DELAY, TIMP014ProcessingCOMPRESSOR_COMPRESSOR_DELAY_MaxParameterSize, this.TIMP014ProcessingCOMPRESSOR_COMPRESSOR_DELAY.ToString().Length);
        }


        /// <summary>
        ///  Sets the values of all parameters of this device class from an EPA response payload.
        /// </summary>
        /// <param name="payload"> input string from response containing payload </param>
        public virtual void SetEPACommandPayload(string payload)
        {
            // startByte is passed by ref and advanced across the nine reads, so each read starts
            // where the previous field ended. The read widths must match the widths used when
            // writing.
            int startByte = 0;
            // Convert.ToByte rounds the read value and throws OverflowException when it falls
            // outside 0 to 255. This happens before the setter's clamp can apply, and the fields
            // already assigned keep their new values.
            this.TIMP014ProcessingCOMPRESSOR_COMPRESSOR_ENABLE = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref startByte, TIMP014ProcessingCOMPRESSOR_COMPRESSOR_ENABLE_MaxParameterSize));
            this.TIMP014ProcessingCOMPRESSOR_COMPRESSOR_GROUP = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref startByte, TIMP014ProcessingCOMPRESSOR_COMPRESSOR_GROUP_MaxParameterSize));
            // Decimal values read back are clamped and step-checked by the setter. A value off the
            // 0.5 step is dropped and the previous value kept.
            this.TIMP014ProcessingCOMPRESSOR_COMPRESSOR_POST_GAIN = C1Packet.ConvertStringToNumber(payload, ref startByte, TIMP014ProcessingCOMPRESSOR_COMPRESSOR_POST_GAIN_MaxParameterSize);
            this.TIMP014ProcessingCOMPRESSOR_COMPRESSOR_THRESHOLD = C1Packet.ConvertStringToNumber(payload, ref startByte, TIMP014ProcessingCOMPRESSOR_COMPRESSOR_THRESHOLD_MaxParameterSize);
            this.TIMP014ProcessingCOMPRESSOR_COMPRESSOR_ATTACK = C1Packet.ConvertStringToNumber(payload, ref startByte, TIMP014ProcessingCOMPRESSOR_COMPRESSOR_ATTACK_MaxParameterSize);
            this.TIMP014ProcessingCOMPRESSOR_COMPRESSOR_RATIO = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref startByte, TIMP014ProcessingCOMPRESSOR_COMPRESSOR_RATIO_MaxParameterSize));
            // Convert.ToUInt16 throws OverflowException outside 0 to 65535. Inside that range the
            // setter clamps to 100 to 2000.
            this.TIMP014ProcessingCOMPRESSOR_COMPRESSOR_RELEASE = Convert.ToUInt16(C1Packet.ConvertStringToNumber(payload, ref startByte, TIMP014ProcessingCOMPRESSOR_COMPRESSOR_RELEASE_MaxParameterSize));
            this.TIMP014ProcessingCOMPRESSOR_COMPRESSOR_DELAY_ENABLE = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref startByte, TIMP014ProcessingCOMPRESSOR_COMPRESSOR_DELAY_ENABLE_MaxParameterSize));
            this.TIMP014ProcessingCOMPRESSOR_COMPRESSOR_DELAY = C1Packet.ConvertStringToNumber(payload, ref startByte, TIMP014ProcessingCOMPRESSOR_COMPRESSOR_DELAY_MaxParameterSize);
        }

        #endregion


        #region Validation functions for parameter properties
        /// <summary>
        /// 
        /// Indicates whether the value is valid for the specified property.
        /// 
        /// </summary>
        protected bool IsValidTIMP014ProcessingCOMPRESSOR_COMPRESSOR_ENABLE(byte timp014processingcompressor_compressor_enable)
        {
            bool valid = true;
            // The step check on the next condition uses a step of 1, which every whole number
            // meets. In effect, only the range decides validity for this byte.
            if( timp014processingcompressor_compressor_enable < 0 || timp014processingcompressor_compressor_enable > 2)
            {
                valid = false;
            }
            else if( ( timp014processingcompressor_compressor_enable - 0 ) % 1 != 0 && timp014processingcompressor_compressor_enable != 2 )
            {
                valid = false;
            }
            return valid;
        }
        /// <summary>
        /// 
        /// Indicates whether the value is valid for the specified property.
        /// 
        /// </summary>
        protected bool IsValidTIMP014ProcessingCOMPRESSOR_COMPRESSOR_GROUP(byte timp014processingcompressor_compressor_group)
        {
            bool valid = true;
            if( timp014processingcompressor_compressor_group < 0 || timp014processingcompressor_compressor_group > 4)
            {
                valid = false;
            }
            else if( ( timp014processingcompressor_compressor_group - 0 ) % 1 != 0 && timp014processingcompressor_compressor_group != 4 )
            {
                valid = false;
            }
            return valid;
        }
        /// <summary>
        /// 
        /// Indicates whether the value is valid for the specified property.
        /// 
        /// </summary>
        protected bool IsValidTIMP014ProcessingCOMPRESSOR_COMPRESSOR_POST_GAIN(decimal timp014processingcompressor_compressor_post_gain)
        {
            bool valid = true;
            // Values are scaled to thousandths (precision 3) and compared as whole numbers, so the
            // 0.5 step becomes 500. For example, 2.5 gives 2500 % 500 = 0, which is accepted, and
            // 2.7 gives 200, which is rejected. Convert.ToInt64 rounds half to even, so 3.5004
            // scales to 3500 and passes. It is then stored as given, without rounding.
            if( Convert.ToInt64( timp014processingcompressor_compressor_post_gain * 1000 )< Convert.ToInt64((decimal)0.0*1000) || Convert.ToInt64( timp014processingcompressor_compressor_post_gain * 1000 ) > Convert.ToInt64((decimal) 20 * 1000))
            {
                valid = false;
            }
            else if( Convert.ToInt64( timp014processingcompressor_compressor_post_gain * 1000 ) % Convert.ToInt64((decimal) 0.5 * 1000) != 0 && timp014processingcompressor_compressor_post_gain != (decimal) 20 )
            {
                valid = false;
            }
            return valid;
        }
        /// <summary>
        /// 
        /// Indicates whether the value is valid for the specified property.
        /// 
        /// </summary>
        protected bool IsValidTIMP014ProcessingCOMPRESSOR_COMPRESSOR_THRESHOLD(decimal timp014processingcompressor_compressor_threshold)
        {
            bool valid = true;
            // The lower bound scales to -60000 and the upper to 20000. The maximum is exempt from
            // the step test, though 20 already lies on the 0.5 grid.
            if( Convert.ToInt64( timp014processingcompressor_compressor_threshold * 1000 )< Convert.ToInt64((decimal) -60 * 1000) || Convert.ToInt64( timp014processingcompressor_compressor_threshold * 1000 ) > Convert.ToInt64((decimal) 20 * 1000))
            {
                valid = false;
            }
            else if( Convert.ToInt64( timp014processingcompressor_compressor_threshold * 1000 ) % Convert.ToInt64((decimal) 0.5 * 1000) != 0 && timp014processingcompressor_compressor_threshold != (decimal) 20 )
            {
                valid = false;
            }
            return valid;
        }
        /// <summary>
        /// 
        /// Indicates whether the value is valid for the specified property.
        /// 
        /// </summary>
        protected bool IsValidTIMP014ProcessingCOMPRESSOR_COMPRESSOR_ATTACK(decimal timp014processingcompressor_compressor_attack)
        {
            bool valid = true;
            // The bounds scale to 0 and 100000. The step test is the same thousandths check, with
            // 100 exempt as the maximum.
            if( Convert.ToInt64( timp014processingcompressor_compressor_attack * 1000 )< Convert.ToInt64((decimal)0.0*1000) || Convert.ToInt64( timp014processingcompressor_compressor_attack * 1000 ) > Convert.ToInt64((decimal) 100 * 1000))
            {
                valid = false;
            }
            else if( Convert.ToInt64( timp014processingcompressor_compressor_attack * 1000 ) % Convert.ToInt64((decimal) 0.5 * 1000) != 0 && timp014processingcompressor_compressor_attack != (decimal) 100 )
            {
                valid = false;
            }
            return valid;
        }
        /// <summary>
        /// 
        /// Indicates whether the value is valid for the specified property.
        /// 
        /// </summary>
        protected bool IsValidTIMP014ProcessingCOMPRESSOR_COMPRESSOR_RATIO(byte timp014processingcompressor_compressor_ratio)
        {
            bool valid = true;
            // The lower bound here is 1, matching the setter's clamp. The step is measured from 1,
            // which for a step of 1 accepts every value in range.
            if( timp014processingcompressor_compressor_ratio < 1 || timp014processingcompressor_compressor_ratio > 20)
            {
                valid = false;
            }
            else if( ( timp014processingcompressor_compressor_ratio - 1 ) % 1 != 0 && timp014processingcompressor_compressor_ratio != 20 )
            {
                valid = false;
            }
            return valid;
        }
        /// <summary>
        /// 
        /// Indicates whether the value is valid for the specified property.
        /// 
        /// </summary>
        protected bool IsValidTIMP014ProcessingCOMPRESSOR_COMPRESSOR_RELEASE(ushort timp014processingcompressor_compressor_release)
        {
            bool valid = true;
            // The step is measured from the minimum of 100. With a step of 1, every value from 100
            // to 2000 passes.
            if( timp014processingcompressor_compressor_release < 100 || timp014processingcompressor_compressor_release > 2000)
            {
                valid = false;
            }
            else if( ( timp014processingcompressor_compressor_release - 100 ) % 1 != 0 && timp014processingcompressor_compressor_release != 2000 )
            {
                valid = false;
            }
            return valid;
        }
        /// <summary>
        /// 
        /// Indicates whether the value is valid for the specified property.
        /// 
        /// </summary>
        protected bool IsValidTIMP014ProcessingCOMPRESSOR_COMPRESSOR_DELAY_ENABLE(byte timp014processingcompressor_compressor_delay_enable)
        {
            bool valid = true;
            if( timp014processingcompressor_compressor_delay_enable < 0 || timp014processingcompressor_compressor_delay_enable > 2)
            {
                valid = false;
            }
            else if( ( timp014processingcompressor_compressor_delay_enable - 0 ) % 1 != 0 && timp014processingcompressor_compressor_delay_enable != 2 )
            {
                valid = false;
            }
            return valid;
        }
        /// <summary>
        /// 
        /// Indicates whether the value is valid for the specified property.
        /// 
        /// </summary>
        protected bool IsValidTIMP014ProcessingCOMPRESSOR_COMPRESSOR_DELAY(decimal timp014processingcompressor_compressor_delay)
        {
            bool valid = true;
            // The bounds scale to 0 and 250000, with 250 exempt from the step test as the maximum.
            if( Convert.ToInt64( timp014processingcompressor_compressor_delay * 1000 )< Convert.ToInt64((decimal)0.0*1000) || Convert.ToInt64( timp014processingcompressor_compressor_delay * 1000 ) > Convert.ToInt64((decimal) 250 * 1000))
            {
                valid = false;
            }
            else if( Convert.ToInt64( timp014processingcompressor_compressor_delay * 1000 ) % Convert.ToInt64((decimal) 0.5 * 1000) != 0 && timp014processingcompressor_compressor_delay != (decimal) 250 )
            {
                valid = false;
            }
            return valid;
        }
        /// <summary>
        /// 
        /// Indicates whether the value is valid for the specified property.
        /// 
        /// </summary>
        protected bool IsValidID(uint id)
        {
            bool valid = true;
            // The upper bound equals the setter's clamp of 0xFFFFFF00, so any value that has been
            // clamped always passes.
            if( id < 0 || id > 4294967040)
            {
                valid = false;
            }
            else if( ( id - 0 ) % 1 != 0 && id != 4294967040 )
            {
                valid = false;
            }
            return valid;
        }
        /// <summary>
        /// 
        /// Indicates whether the value is valid for the specified property.
        /// 
        /// </summary>
        protected bool IsValidRmrLabel(string rmrlabel)
        {
            bool valid = true;
            // An empty string passes, with length 0. That is why the defaults use "" rather than
            // null, which would be rejected.
            if( rmrlabel == null || rmrlabel.Length < 0 || rmrlabel.Length > 255 )
            {
                valid = false;
            }
            return valid;
        }
        #endregion
    }
}
