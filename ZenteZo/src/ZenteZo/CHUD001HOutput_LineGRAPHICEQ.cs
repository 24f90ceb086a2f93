/*
 * Keeps the settings of one line output's graphic equalizer and turns them into the text forms
 * used elsewhere in the program: configuration lines, single-parameter macro strings and a command
 * payload built from fixed field widths, along with the reverse parse of that payload. All state
 * lives in one private struct field. Writes from SetDefaultValues, SetValues, the copy constructor
 * and SetEPACommandPayload all pass through the property setters. The EPA writers read values back
 * through the getters. The payload writer and reader must visit fields in the same order, because
 * the reader advances a shared index as it goes. Equals compares all thirteen stored values, while
 * GetHashCode uses only the ID.
 */
using System;
using System.Globalization;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Xml.Linq;
namespace ZenteZo
{
    /// <summary>
    /// Settings for one line output's ten-band graphic equalizer: an enable flag, ten gains limited
    /// to ±12 dB, an ID and a label. Every public write goes through a setter that clamps,
    /// validates, stores and raises PropertyChanged.
    /// </summary>
    public class CHUD001HOutput_LineGRAPHICEQ : INotifyPropertyChanged
    {
        /// <summary>
        /// Backing store for every property. Equals reads these fields directly, while the
        /// properties clamp and validate before writing to them.
        /// </summary>
        [StructLayoutAttribute( LayoutKind.Sequential, CharSet = CharSet.Auto, Pack = 1 )] private struct SHUD001HOutput_LineGRAPHICEQ
        {
            /// <summary>
            /// The setter clamps before storing, so only 0, 1 or 2 reaches this field.
            /// </summary>
            public byte HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_ENABLE;
            /// <summary>
            /// Each gain keeps the decimal scale it was written with, and that scale shows in later
            /// ToString output. The default 0.0m prints as 0.0, while -3.5m prints as -3.5.
            /// </summary>
            public decimal HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_1;
            public decimal HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_2;
            public decimal HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_3;
            public decimal HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_4;
            public decimal HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_5;
            public decimal HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_6;
            public decimal HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_7;
            public decimal HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_8;
            public decimal HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_9;
            public decimal HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_10;
            /// <summary>
            /// The ID setter clamps this to at most 4294967040. It leads every configuration line
            /// and is the only value GetHashCode uses.
            /// </summary>
            public uint ID;
            /// <summary>
            /// After construction the RmrLabel setter refuses null, so the getter never returns
            /// null for an instance of this class.
            /// </summary>
            public string RmrLabel;
        }

        /// <summary>
        /// This is a field rather than a property, so assignments such as
        /// _HUD001HOutput_LineGRAPHICEQ.ID = tmp change the stored struct in place. Through a
        /// property getter, the compiler would reject a member assignment on the returned copy.
        /// </summary>
        private CHUD001HOutput_LineGRAPHICEQ.SHUD001HOutput_LineGRAPHICEQ _HUD001HOutput_LineGRAPHICEQ;

        protected List<XElement> _UnknownNodes = new List<XElement>();
        protected List<XAttribute> _UnknownAttributes = new List<XAttribute>();
        /// <summary>
        /// When false, OnPropertyChanged raises nothing, but the setters still store their values.
        /// </summary>
        private bool _SendNotification = true;

        /// <summary>
        /// A caller cannot attach a handler to the event of this class before the constructor
        /// returns, so the default writes made here notify nobody.
        /// </summary>
        public CHUD001HOutput_LineGRAPHICEQ()
        {
            // A default struct leaves the string null. This gives the label a non-null value
            // before any setter runs.
            _HUD001HOutput_LineGRAPHICEQ.RmrLabel = string.Empty;
            // SetDefaultValues is virtual, so a derived override runs here before the derived
            // constructor body has executed.
            SetDefaultValues();
        }

        /// <summary>
        /// this() runs first, so the defaults are set before copying. Every value is then copied
        /// through the public setters, which clamp and validate again. A null argument throws
        /// NullReferenceException inside SetValues.
        /// </summary>
        public CHUD001HOutput_LineGRAPHICEQ( CHUD001HOutput_LineGRAPHICEQ hud001houtput_linegraphiceq )
            : this()
        {
            // The source was filled through these same setters, so its values pass clamping
            // unchanged and the copy compares equal to it under Equals. Each property is written
            // twice: first with its default, then with the copied value.
            SetValues( hud001houtput_linegraphiceq );
        }

        ~CHUD001HOutput_LineGRAPHICEQ()
        {
        }

        public byte HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_ENABLE
        {
            get { return _HUD001HOutput_LineGRAPHICEQ.HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_ENABLE; }
            set
            {
                // Values above 2 are clamped to 2, so no byte is rejected here. For example, 5 is
                // stored as 2.
                byte tmp = value;
                if ( tmp > 2 ) tmp = 2;
                if ( tmp < 0 ) tmp = 0;
                // PropertyChanged fires on every accepted write, even when the value is unchanged.
                if ( IsValidHUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_ENABLE( tmp ) )
                {
                    _HUD001HOutput_LineGRAPHICEQ.HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_ENABLE = tmp;
                    // The name passed here must match the property name exactly, because
                    // PropertyChangedEventArgs carries it as a string and listeners such as data
                    // bindings match on that string.
                    OnPropertyChanged( "HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_ENABLE" );
                }
            }
        }

        /// <summary>
        /// Gains 1 to 10 all follow the same steps: clamp to ±12, validate, store, then notify.
        /// </summary>
        public decimal HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_1
        {
            get { return _HUD001HOutput_LineGRAPHICEQ.HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_1; }
            set
            {
                // A clamped value keeps the scale of the literal. Setting 15 stores 12.000m, whose
                // ToString is "12.000" (6 characters), while setting 12 stores 12m, which prints
                // "12". Equals treats the two as equal, but the config, macro and payload text
                // differ.
                decimal tmp = value;
                // These comparisons ignore scale. For example, -20m fails the first test, passes
                // the second, and is stored as -12.000m. A value of -12m passes both tests and is
                // stored unchanged as -12m.
                if ( tmp > 12.000m ) tmp = 12.000m;
                if ( tmp < -12.000m ) tmp = -12.000m;
                if ( IsValidHUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_1( tmp ) )
                {
                    _HUD001HOutput_LineGRAPHICEQ.HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_1 = tmp;
                    // The event is raised after the store, so a handler that reads the property
                    // sees the new value.
                    OnPropertyChanged( "HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_1" );
                }
            }
        }

        public decimal HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_2
        {
            get { return _HUD001HOutput_LineGRAPHICEQ.HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_2; }
            set
            {
                decimal tmp = value;
                if ( tmp > 12.000m ) tmp = 12.000m;
                if ( tmp < -12.000m ) tmp = -12.000m;
                if ( IsValidHUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_2( tmp ) )
                {
                    _HUD001HOutput_LineGRAPHICEQ.HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_2 = tmp;
                    OnPropertyChanged( "HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_2" );
                }
            }
        }

        public decimal HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_3
        {
            get { return _HUD001HOutput_LineGRAPHICEQ.HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_3; }
            set
            {
                decimal tmp = value;
                if ( tmp > 12.000m ) tmp = 12.000m;
                if ( tmp < -12.000m ) tmp = -12.000m;
                if ( IsValidHUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_3( tmp ) )
                {
                    _HUD001HOutput_LineGRAPHICEQ.HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_3 = tmp;
                    OnPropertyChanged( "HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_3" );
                }
            }
        }

        public decimal HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_4
        {
            get { return _HUD001HOutput_LineGRAPHICEQ.HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_4; }
            set
            {
                decimal tmp = value;
                if ( tmp > 12.000m ) tmp = 12.000m;
                if ( tmp < -12.000m ) tmp = -12.000m;
                if ( IsValidHUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_4( tmp ) )
                {
                    _HUD001HOutput_LineGRAPHICEQ.HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_4 = tmp;
                    OnPropertyChanged( "HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_4" );
                }
            }
        }

        public decimal HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_5
        {
            get { return _HUD001HOutput_LineGRAPHICEQ.HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_5; }
            set
            {
                decimal tmp = value;
                if ( tmp > 12.000m ) tmp = 12.000m;
                if ( tmp < -12.000m ) tmp = -12.000m;
                if ( IsValidHUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_5( tmp ) )
                {
                    _HUD001HOutput_LineGRAPHICEQ.HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_5 = tmp;
                    OnPropertyChanged( "HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_5" );
                }
            }
        }

        public decimal HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_6
        {
            get { return _HUD001HOutput_LineGRAPHICEQ.HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_6; }
            set
            {
                decimal tmp = value;
                if ( tmp > 12.000m ) tmp = 12.000m;
                if ( tmp < -12.000m ) tmp = -12.000m;
                if ( IsValidHUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_6( tmp ) )
                {
                    _HUD001HOutput_LineGRAPHICEQ.HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_6 = tmp;
                    OnPropertyChanged( "HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_6" );
                }
            }
        }

        public decimal HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_7
        {
            get { return _HUD001HOutput_LineGRAPHICEQ.HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_7; }
            set
            {
                decimal tmp = value;
                if ( tmp > 12.000m ) tmp = 12.000m;
                if ( tmp < -12.000m ) tmp = -12.000m;
                if ( IsValidHUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_7( tmp ) )
                {
                    _HUD001HOutput_LineGRAPHICEQ.HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_7 = tmp;
                    OnPropertyChanged( "HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_7" );
                }
            }
        }

        public decimal HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_8
        {
            get { return _HUD001HOutput_LineGRAPHICEQ.HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_8; }
            set
            {
                decimal tmp = value;
                if ( tmp > 12.000m ) tmp = 12.000m;
                if ( tmp < -12.000m ) tmp = -12.000m;
                if ( IsValidHUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_8( tmp ) )
                {
                    _HUD001HOutput_LineGRAPHICEQ.HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_8 = tmp;
                    OnPropertyChanged( "HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_8" );
                }
            }
        }

        public decimal HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_9
        {
            get { return _HUD001HOutput_LineGRAPHICEQ.HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_9; }
            set
            {
                decimal tmp = value;
                if ( tmp > 12.000m ) tmp = 12.000m;
                if ( tmp < -12.000m ) tmp = -12.000m;
                if ( IsValidHUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_9( tmp ) )
                {
                    _HUD001HOutput_LineGRAPHICEQ.HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_9 = tmp;
                    OnPropertyChanged( "HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_9" );
                }
            }
        }

        public decimal HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_10
        {
            get { return _HUD001HOutput_LineGRAPHICEQ.HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_10; }
            set
            {
                decimal tmp = value;
                if ( tmp > 12.000m ) tmp = 12.000m;
                if ( tmp < -12.000m ) tmp = -12.000m;
                if ( IsValidHUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_10( tmp ) )
                {
                    _HUD001HOutput_LineGRAPHICEQ.HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_10 = tmp;
                    OnPropertyChanged( "HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_10" );
                }
            }
        }

        public uint ID
        {
            // Because the setter never stores more than 4294967040, writing uint.MaxValue and then
            // reading the property back gives 4294967040.
            get { return _HUD001HOutput_LineGRAPHICEQ.ID; }
            set
            {
                uint tmp = value;
                // The upper limit is 4294967040, which is 255 below uint.MaxValue. Larger values
                // are clamped to it.
                if ( tmp > 4294967040 ) tmp = 4294967040;
                if ( tmp < 0 ) tmp = 0;
                if ( IsValidID( tmp ) )
                {
                    // An ID above the limit is clamped, never rejected, so every write of any uint
                    // stores a value and raises a notification for ID.
                    _HUD001HOutput_LineGRAPHICEQ.ID = tmp;
                    OnPropertyChanged( "ID" );
                }
            }
        }

        public string RmrLabel
        {
            // Returns the stored reference, which stays the empty string until a valid label is
            // assigned.
            get { return _HUD001HOutput_LineGRAPHICEQ.RmrLabel; }
            set
            {
                string tmp = value;
                // Nothing is clamped here. A null label, or one longer than 255 characters, is
                // ignored: the old label stays and no notification is raised.
                if ( IsValidRmrLabel( tmp ) )
                {
                    // An empty string is a valid label and replaces the old one. To clear the
                    // label, assign an empty string, not null.
                    _HUD001HOutput_LineGRAPHICEQ.RmrLabel = tmp;
                    OnPropertyChanged( "RmrLabel" );
                }
            }
        }

        /// <summary>
        /// ParameterNumber is the position used in the config and macro strings: 1 for enable, and
        /// 2 to 11 for gains 1 to 10. MaxParameterSize is the width passed to the payload
        /// conversions. The EPA methods use literal numbers, so changing one of these needs
        /// matching edits there.
        /// </summary>
        public static uint HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_ENABLE_ParameterNumber
        {
            get { return 1; }
        }

        public static uint HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_ENABLE_MaxParameterSize
        {
            get { return 3; }
        }

        public static uint HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_ENABLE_PropertyID
        {
            // The PropertyID values rise by one per field in parameter order, from 2620 for enable
            // to 2630 for gain 10, so gain n has PropertyID 2620 + n.
            get { return 2620; }
        }

        public static uint HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_1_ParameterNumber
        {
            // Gain n uses parameter number n + 1; for example, gain 5 is parameter 6. The case
            // labels in GetEPAMacroString and the literals in GetEPAConfigString follow the same
            // mapping.
            get { return 2; }
        }

        public static uint HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_1_MaxParameterSize
        {
            get { return 6; }
        }

        public static uint HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_1_PropertyID
        {
            get { return 2621; }
        }

        public static uint HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_2_ParameterNumber
        {
            get { return 3; }
        }

        public static uint HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_2_MaxParameterSize
        {
            get { return 6; }
        }

        public static uint HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_2_PropertyID
        {
            get { return 2622; }
        }

        public static uint HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_3_ParameterNumber
        {
            get { return 4; }
        }

        public static uint HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_3_MaxParameterSize
        {
            get { return 6; }
        }

        public static uint HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_3_PropertyID
        {
            get { return 2623; }
        }

        public static uint HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_4_ParameterNumber
        {
            get { return 5; }
        }

        public static uint HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_4_MaxParameterSize
        {
            get { return 6; }
        }

        public static uint HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_4_PropertyID
        {
            get { return 2624; }
        }

        public static uint HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_5_ParameterNumber
        {
            get { return 6; }
        }

        public static uint HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_5_MaxParameterSize
        {
            get { return 6; }
        }

        public static uint HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_5_PropertyID
        {
            get { return 2625; }
        }

        public static uint HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_6_ParameterNumber
        {
            get { return 7; }
        }

        public static uint HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_6_MaxParameterSize
        {
            get { return 6; }
        }

        public static uint HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_6_PropertyID
        {
            get { return 2626; }
        }

        public static uint HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_7_ParameterNumber
        {
            get { return 8; }
        }

        public static uint HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_7_MaxParameterSize
        {
            get { return 6; }
        }

        public static uint HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_7_PropertyID
        {
            get { return 2627; }
        }

        public static uint HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_8_ParameterNumber
        {
            get { return 9; }
        }

        public static uint HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_8_MaxParameterSize
        {
            get { return 6; }
        }

        public static uint HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_8_PropertyID
        {
            get { return 2628; }
        }

        public static uint HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_9_ParameterNumber
        {
            get { return 10; }
        }

        public static uint HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_9_MaxParameterSize
        {
            get { return 6; }
        }

        public static uint HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_9_PropertyID
        {
            get { return 2629; }
        }

        public static uint HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_10_ParameterNumber
        {
            get { return 11; }
        }

        public static uint HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_10_MaxParameterSize
        {
            get { return 6; }
        }

        public static uint HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_10_PropertyID
        {
            get { return 2630; }
        }

        /// <summary>
        /// ID and RmrLabel have a parameter number and size of 0. They add nothing to the payload
        /// length and are not part of the payload.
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

        /// <summary>
        /// The defaults go through the setters, so one call raises PropertyChanged once per
        /// property, thirteen times in all, when handlers are attached.
        /// </summary>
        public virtual void SetDefaultValues()
        {
            // With handlers attached, the notifications arrive in this order: enable first, then
            // gains 1 to 10, then ID, and RmrLabel last.
            HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_ENABLE = 0;
            // 0.0m carries one decimal place. A default gain therefore prints as 0.0 in config and
            // macro strings, and its ToString length in GetEPACommandPayload is 3.
            HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_1 = 0.0m;
            HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_2 = 0.0m;
            HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_3 = 0.0m;
            HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_4 = 0.0m;
            HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_5 = 0.0m;
            HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_6 = 0.0m;
            HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_7 = 0.0m;
            HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_8 = 0.0m;
            HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_9 = 0.0m;
            HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_10 = 0.0m;
            // ID 0 makes the configuration prefix 6,0, and the group config string 6,0.
            ID = 0;
            // The empty label passes IsValidRmrLabel. This write replaces the constructor's empty
            // string with another empty string and still raises a notification.
            RmrLabel = "";
        }

        /// <summary>
        /// A null source throws NullReferenceException. Values pass through the setters in order
        /// (enable, gains, ID, label), and each one is clamped, validated and announced.
        /// </summary>
        public void SetValues( CHUD001HOutput_LineGRAPHICEQ hud001houtput_linegraphiceq )
        {
            // If a handler on this object reads other properties during one of these
            // notifications, it sees a partial copy: fields later in the list still hold their
            // earlier values.
            HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_ENABLE = hud001houtput_linegraphiceq.HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_ENABLE;
            HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_1 = hud001houtput_linegraphiceq.HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_1;
            HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_2 = hud001houtput_linegraphiceq.HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_2;
            HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_3 = hud001houtput_linegraphiceq.HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_3;
            HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_4 = hud001houtput_linegraphiceq.HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_4;
            HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_5 = hud001houtput_linegraphiceq.HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_5;
            HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_6 = hud001houtput_linegraphiceq.HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_6;
            HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_7 = hud001houtput_linegraphiceq.HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_7;
            HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_8 = hud001houtput_linegraphiceq.HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_8;
            HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_9 = hud001houtput_linegraphiceq.HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_9;
            HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_10 = hud001houtput_linegraphiceq.HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_10;
            ID = hud001houtput_linegraphiceq.ID;
            // Only the reference is copied. Strings are immutable, so assigning a new label to the
            // source later gives it a new reference and leaves this copy's label as it was.
            RmrLabel = hud001houtput_linegraphiceq.RmrLabel;
        }

        /// <summary>
        /// Compares the backing fields of both objects. Decimal equality ignores scale, so gains of
        /// 12m and 12.000m compare equal. The label comparison is ordinal and case-sensitive. Any
        /// object that is not of this class, including null, gives false.
        /// </summary>
        public override bool Equals( object other )
        {
            bool result;
            // The is test also accepts instances of derived classes. They are compared on these
            // same fields only, so any state a derived class adds is ignored here.
            if ( other is CHUD001HOutput_LineGRAPHICEQ )
            {
                // Fields are read straight from both structs, without going through the getters.
                // The && chain checks enable, then gains 1 to 10, then ID, then the label, and
                // stops at the first unequal field.
                result = ( _HUD001HOutput_LineGRAPHICEQ.HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_ENABLE == ( ( CHUD001HOutput_LineGRAPHICEQ )other )._HUD001HOutput_LineGRAPHICEQ.HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_ENABLE )
                    && ( _HUD001HOutput_LineGRAPHICEQ.HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_1 == ( ( CHUD001HOutput_LineGRAPHICEQ )other )._HUD001HOutput_LineGRAPHICEQ.HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_1 )
                    && ( _HUD001HOutput_LineGRAPHICEQ.HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_2 == ( ( CHUD001HOutput_LineGRAPHICEQ )other )._HUD001HOutput_LineGRAPHICEQ.HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_2 )
                    && ( _HUD001HOutput_LineGRAPHICEQ.HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_3 == ( ( CHUD001HOutput_LineGRAPHICEQ )other )._HUD001HOutput_LineGRAPHICEQ.HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_3 )
                    && ( _HUD001HOutput_LineGRAPHICEQ.HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_4 == ( ( CHUD001HOutput_LineGRAPHICEQ )other )._HUD001HOutput_LineGRAPHICEQ.HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_4 )
                    && ( _HUD001HOutput_LineGRAPHICEQ.HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_5 == ( ( CHUD001HOutput_LineGRAPHICEQ )other )._HUD001HOutput_LineGRAPHICEQ.HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_5 )
                    && ( _HUD001HOutput_LineGRAPHICEQ.HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_6 == ( ( CHUD001HOutput_LineGRAPHICEQ )other )._HUD001HOutput_LineGRAPHICEQ.HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_6 )
                    && ( _HUD001HOutput_LineGRAPHICEQ.HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_7 == ( ( CHUD001HOutput_LineGRAPHICEQ )other )._HUD001HOutput_LineGRAPHICEQ.HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_7 )
                    && ( _HUD001HOutput_LineGRAPHICEQ.HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_8 == ( ( CHUD001HOutput_LineGRAPHICEQ )other )._HUD001HOutput_LineGRAPHICEQ.HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_8 )
                    && ( _HUD001HOutput_LineGRAPHICEQ.HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_9 == ( ( CHUD001HOutput_LineGRAPHICEQ )other )._HUD001HOutput_LineGRAPHICEQ.HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_9 )
                    && ( _HUD001HOutput_LineGRAPHICEQ.HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_10 == ( ( CHUD001HOutput_LineGRAPHICEQ )other )._HUD001HOutput_LineGRAPHICEQ.HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_10 )
                    && ( _HUD001HOutput_LineGRAPHICEQ.ID == ( ( CHUD001HOutput_LineGRAPHICEQ )other )._HUD001HOutput_LineGRAPHICEQ.ID )
                    && ( _HUD001HOutput_LineGRAPHICEQ.RmrLabel == ( ( CHUD001HOutput_LineGRAPHICEQ )other )._HUD001HOutput_LineGRAPHICEQ.RmrLabel );
            }
            else
            {
                result = false;
            }
            return result;
        }

        public override int GetHashCode()
        {
            // Equal objects always share an ID, so they also share a hash code, which keeps
            // hash-based collections consistent with Equals. Instances that differ only in gains
            // or label get the same hash. Changing ID on an object already stored in such a
            // collection changes its hash.
            int result = ID.GetHashCode();
            return result;
        }

        public virtual bool IsValid()
        {
            bool result;
            // Checks run in field order and stop at the first failure. In this class every field
            // is written only after the same check passes, and the constructor's defaults pass
            // too, so an instance of this class reports true.
            if ( !IsValidHUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_ENABLE( _HUD001HOutput_LineGRAPHICEQ.HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_ENABLE ) )
                result = false;
            else if ( !IsValidHUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_1( _HUD001HOutput_LineGRAPHICEQ.HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_1 ) )
                result = false;
            else if ( !IsValidHUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_2( _HUD001HOutput_LineGRAPHICEQ.HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_2 ) )
                result = false;
            else if ( !IsValidHUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_3( _HUD001HOutput_LineGRAPHICEQ.HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_3 ) )
                result = false;
            else if ( !IsValidHUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_4( _HUD001HOutput_LineGRAPHICEQ.HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_4 ) )
                result = false;
            else if ( !IsValidHUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_5( _HUD001HOutput_LineGRAPHICEQ.HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_5 ) )
                result = false;
            else if ( !IsValidHUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_6( _HUD001HOutput_LineGRAPHICEQ.HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_6 ) )
                result = false;
            else if ( !IsValidHUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_7( _HUD001HOutput_LineGRAPHICEQ.HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_7 ) )
                result = false;
            else if ( !IsValidHUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_8( _HUD001HOutput_LineGRAPHICEQ.HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_8 ) )
                result = false;
            else if ( !IsValidHUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_9( _HUD001HOutput_LineGRAPHICEQ.HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_9 ) )
                result = false;
            else if ( !IsValidHUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_10( _HUD001HOutput_LineGRAPHICEQ.HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_10 ) )
                result = false;
            else if ( !IsValidID( _HUD001HOutput_LineGRAPHICEQ.ID ) )
                result = false;
            else if ( !IsValidRmrLabel( _HUD001HOutput_LineGRAPHICEQ.RmrLabel ) )
                result = false;
            else
                result = true;
            return result;
        }

        #region EPA
        /// <summary>
        /// Only ID varies the prefix, because block number 6 is a literal. Two equalizers with
        /// different IDs produce the same eleven lines under different prefixes.
        /// </summary>
        public virtual void GetEPAConfigString( ref string configString )
        {
            // This builds the line prefix "6,<ID>,", for example "6,42," for ID 42.
            string configBeginning = string.Format( "{0},{1}", ( ushort )6, ID );
            configBeginning += ",";

            // With ID 42 and all defaults, this appends eleven lines, from 6,42,6,1,0 to
            // 6,42,6,11,0.0, each ended by CRLF.
            GetEPAConfigString( configBeginning, ref configString );
        }

        /// <summary>
        /// The prefix is copied as given, with no separator added, so it must end with its own
        /// comma. "6,42," yields lines starting 6,42,6,1, while "6,42" would yield 6,426,1.
        /// </summary>
        public virtual void GetEPAConfigString( string configBeginning, ref string configString )
        {
            // Each line is the prefix, block number 6, the parameter number, the value, then CRLF.
            // With ID 42 and gain 1 at -3.5, the second line is "6,42,6,2,-3.5\r\n". Parameter
            // numbers 1 to 11 must stay in step with the ParameterNumber properties and with
            // GetEPAMacroString. The value is formatted with the invariant culture.
            string blockString = string.Format( "{0}{1},{2},{3}\r\n", configBeginning, ( ushort )6, 1,
                HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_ENABLE );
            // configString is only appended to and never cleared. A null start behaves as empty
            // under string concatenation.
            configString += blockString;
            // Invariant culture keeps the period as the decimal separator. Under a culture that
            // uses a comma, -3.5 would otherwise come out as -3,5, which reads as an extra
            // comma-separated field.
            blockString = string.Format( CultureInfo.InvariantCulture, "{0}{1},{2},{3}\r\n", configBeginning, ( ushort )6, 2,
                HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_1 );
            // The enable line above is formatted without a culture. A small byte in general format
            // has no decimal or group separator, so its text is the same in every culture.
            configString += blockString;
            blockString = string.Format( CultureInfo.InvariantCulture, "{0}{1},{2},{3}\r\n", configBeginning, ( ushort )6, 3,
                HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_2 );
            configString += blockString;
            blockString = string.Format( CultureInfo.InvariantCulture, "{0}{1},{2},{3}\r\n", configBeginning, ( ushort )6, 4,
                HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_3 );
            configString += blockString;
            blockString = string.Format( CultureInfo.InvariantCulture, "{0}{1},{2},{3}\r\n", configBeginning, ( ushort )6, 5,
                HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_4 );
            configString += blockString;
            blockString = string.Format( CultureInfo.InvariantCulture, "{0}{1},{2},{3}\r\n", configBeginning, ( ushort )6, 6,
                HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_5 );
            configString += blockString;
            blockString = string.Format( CultureInfo.InvariantCulture, "{0}{1},{2},{3}\r\n", configBeginning, ( ushort )6, 7,
                HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_6 );
            configString += blockString;
            blockString = string.Format( CultureInfo.InvariantCulture, "{0}{1},{2},{3}\r\n", configBeginning, ( ushort )6, 8,
                HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_7 );
            configString += blockString;
            blockString = string.Format( CultureInfo.InvariantCulture, "{0}{1},{2},{3}\r\n", configBeginning, ( ushort )6, 9,
                HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_8 );
            configString += blockString;
            blockString = string.Format( CultureInfo.InvariantCulture, "{0}{1},{2},{3}\r\n", configBeginning, ( ushort )6, 10,
                HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_9 );
            configString += blockString;
            blockString = string.Format( CultureInfo.InvariantCulture, "{0}{1},{2},{3}\r\n", configBeginning, ( ushort )6, 11,
                HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_10 );
            // The eleventh and last line carries gain 10 as parameter 11. It ends with CRLF like
            // the others, so consecutive calls join into one well-formed block of lines.
            configString += blockString;
        }

        /// <summary>
        /// The result is the configuration prefix without its trailing comma; for ID 0 it is 6,0.
        /// </summary>
        public virtual void GetEPAGroupConfigString( ref string configString )
        {
            // Unlike GetEPAConfigString, this overwrites configString and adds no trailing comma:
            // "6,42" for ID 42.
            configString = string.Format( "{0},{1}", ( ushort )6, ID );
        }

        public virtual void GetEPAMacroString( string prefix, uint subBlockNumber, uint parameterNumber, ref string macrostring )
        {
            // The string is cleared first, so a caller's earlier contents never survive a request
            // that matches nothing.
            macrostring = string.Empty;
            string temp = string.Empty;

            // Only sub-block 6 is handled here. Any other sub-block, or a parameter number outside
            // 1 to 11, leaves macrostring empty.
            if ( subBlockNumber == 6 )
            {
                temp = string.Format( "{0},{1},{2},", prefix, subBlockNumber, parameterNumber );
                // Parameter number n from 2 to 11 selects gain n - 1, so parameter 7 returns gain
                // 6. A number not listed matches no case, and the string stays empty from the
                // reset above.
                switch ( parameterNumber )
                {
                    case 1:
                        // The result holds only the prefix and the value. For example, prefix "P"
                        // with enable 1 gives "P,1".
                        macrostring = string.Format( "{0},{1}", prefix, HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_ENABLE );
                        break;
                    case 2:
                        // With prefix P and gain 1 at -3.5m, the result is P,-3.5. The invariant
                        // culture keeps the period as the separator.
                        macrostring = string.Format( CultureInfo.InvariantCulture, "{0},{1}", prefix, HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_1 );
                        break;
                    case 3:
                        macrostring = string.Format( CultureInfo.InvariantCulture, "{0},{1}", prefix, HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_2 );
                        break;
                    case 4:
                        macrostring = string.Format( CultureInfo.InvariantCulture, "{0},{1}", prefix, HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_3 );
                        break;
                    case 5:
                        macrostring = string.Format( CultureInfo.InvariantCulture, "{0},{1}", prefix, HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_4 );
                        break;
                    case 6:
                        macrostring = string.Format( CultureInfo.InvariantCulture, "{0},{1}", prefix, HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_5 );
                        break;
                    case 7:
                        macrostring = string.Format( CultureInfo.InvariantCulture, "{0},{1}", prefix, HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_6 );
                        break;
                    case 8:
                        macrostring = string.Format( CultureInfo.InvariantCulture, "{0},{1}", prefix, HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_7 );
                        break;
                    case 9:
                        macrostring = string.Format( CultureInfo.InvariantCulture, "{0},{1}", prefix, HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_8 );
                        break;
                    case 10:
                        macrostring = string.Format( CultureInfo.InvariantCulture, "{0},{1}", prefix, HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_9 );
                        break;
                    case 11:
                        // This is the last case; parameter 12 or higher matches nothing in the
                        // switch.
                        macrostring = string.Format( CultureInfo.InvariantCulture, "{0},{1}", prefix, HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_10 );
                        break;
                }
            }
        }

        public virtual void GetEPAPayloadLength( ref string payloadLength )
        {
            // This is a fixed total of the declared field widths and does not depend on the
            // current values: 3 for enable, plus 10 gains of 6 each, plus 0 for ID, gives 63.
            uint payloadLengthValue = HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_ENABLE_MaxParameterSize
                + HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_1_MaxParameterSize
                + HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_2_MaxParameterSize
                + HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_3_MaxParameterSize
                + HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_4_MaxParameterSize
                + HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_5_MaxParameterSize
                + HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_6_MaxParameterSize
                + HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_7_MaxParameterSize
                + HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_8_MaxParameterSize
                + HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_9_MaxParameterSize
                + HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_10_MaxParameterSize
                + ID_MaxParameterSize
                ;
            // The length is written as a plain decimal string, for example "63".
            payloadLength = string.Format( "{0}", payloadLengthValue );
        }

        /// <summary>
        /// Nothing is cleared first, so any text already in payload stays in front of the eleven
        /// appended fields.
        /// </summary>
        public virtual void GetEPACommandPayload( ref string payload )
        {
            // The third argument is the value's current text length, which depends on its decimal
            // scale: -3.5m gives 4 and -12.000m gives 7. Fields are appended in parameter order,
            // enable first and then gains 1 to 10. ID and RmrLabel are not written.
            payload += C1Packet.ConvertNumberToString( HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_ENABLE, HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_ENABLE_MaxParameterSize, HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_ENABLE.ToString().Length );
            // A default gain of 0.0m gives a length argument of 3, and a gain of 12m gives 2.
            payload += C1Packet.ConvertNumberToString( HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_1, HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_1_MaxParameterSize, HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_1.ToString().Length );
            payload += C1Packet.ConvertNumberToString( HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_2, HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_2_MaxParameterSize, HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_2.ToString().Length );
            payload += C1Packet.ConvertNumberToString( HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_3, HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_3_MaxParameterSize, HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_3.ToString().Length );
            payload += C1Packet.ConvertNumberToString( HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_4, HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_4_MaxParameterSize, HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_4.ToString().Length );
            payload += C1Packet.ConvertNumberToString( HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_5, HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_5_MaxParameterSize, HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_5.ToString().Length );
            payload += C1Packet.ConvertNumberToString( HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_6, HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_6_MaxParameterSize, HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_6.ToString().Length );
            payload += C1Packet.ConvertNumberToString( HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_7, HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_7_MaxParameterSize, HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_7.ToString().Length );
            payload += C1Packet.ConvertNumberToString( HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_8, HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_8_MaxParameterSize, HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_8.ToString().Length );
            payload += C1Packet.ConvertNumberToString( HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_9, HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_9_MaxParameterSize, HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_9.ToString().Length );
            // Gain 10 is the last field written, matching the last field read in
            // SetEPACommandPayload.
            payload += C1Packet.ConvertNumberToString( HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_10, HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_10_MaxParameterSize, HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_10.ToString().Length );
        }

        public virtual void SetEPACommandPayload( string payload )
        {
            // ConvertStringToNumber advances startIndex through the ref argument. Fields must
            // therefore be read in exactly the order GetEPACommandPayload writes them, and moving
            // one line shifts every later field.
            int startIndex = 0;

            // Convert.ToByte throws OverflowException when the parsed number is outside 0 to 255,
            // and then no field is changed. A value from 3 to 255 passes here and the setter
            // clamps it to 2.
            HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_ENABLE = Convert.ToByte( C1Packet.ConvertStringToNumber( payload, ref startIndex, HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_ENABLE_MaxParameterSize ) );
            // Each gain goes through its setter, so a payload value beyond ±12 is clamped rather
            // than rejected. This method never touches ID or RmrLabel.
            HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_1 = C1Packet.ConvertStringToNumber( payload, ref startIndex, HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_1_MaxParameterSize );
            // Each assignment stores its value as soon as it runs. If a later conversion throws,
            // the fields before it already hold their new values and have raised their
            // notifications.
            HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_2 = C1Packet.ConvertStringToNumber( payload, ref startIndex, HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_2_MaxParameterSize );
            HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_3 = C1Packet.ConvertStringToNumber( payload, ref startIndex, HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_3_MaxParameterSize );
            HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_4 = C1Packet.ConvertStringToNumber( payload, ref startIndex, HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_4_MaxParameterSize );
            HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_5 = C1Packet.ConvertStringToNumber( payload, ref startIndex, HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_5_MaxParameterSize );
            HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_6 = C1Packet.ConvertStringToNumber( payload, ref startIndex, HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_6_MaxParameterSize );
            HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_7 = C1Packet.ConvertStringToNumber( payload, ref startIndex, HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_7_MaxParameterSize );
            HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_8 = C1Packet.ConvertStringToNumber( payload, ref startIndex, HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_8_MaxParameterSize );
            HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_9 = C1Packet.ConvertStringToNumber( payload, ref startIndex, HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_9_MaxParameterSize );
            // Gain 10 is read last, just as GetEPACommandPayload writes it last.
            HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_10 = C1Packet.ConvertStringToNumber( payload, ref startIndex, HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_10_MaxParameterSize );
        }
        #endregion // EPA

        #region Validation
        /// <summary>
        /// Accepts 0, 1 and 2.
        /// </summary>
        protected bool IsValidHUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_ENABLE( byte hud001houtput_linegraphiceq_graphiceq_enable )
        {
            bool isValid = true;
            // Values 0 through 2 are valid, and a byte of 3 or more fails here. The setter clamps
            // first, so it never passes such a value in.
            if ( hud001houtput_linegraphiceq_graphiceq_enable < 0 || hud001houtput_linegraphiceq_graphiceq_enable > +2 )
                isValid = false;
            else if ( ( hud001houtput_linegraphiceq_graphiceq_enable % 1 ) != 0 && hud001houtput_linegraphiceq_graphiceq_enable != +2 )
                isValid = false;
            return isValid;
        }

        /// <summary>
        /// Accepts -12.0 to +12.0 inclusive. The setters clamp to that range before calling, so a
        /// call through them does not fail this check.
        /// </summary>
        protected bool IsValidHUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_1( decimal hud001houtput_linegraphiceq_graphiceq_gain_1 )
        {
            bool isValid = true;
            // The comparison ignores scale, so -12.000m and +12.0m both fall within range, while
            // 12.001m does not.
            if ( hud001houtput_linegraphiceq_graphiceq_gain_1 < -12.0m || hud001houtput_linegraphiceq_graphiceq_gain_1 > +12.0m )
                isValid = false;
            else if ( ( ( Int32 )( hud001houtput_linegraphiceq_graphiceq_gain_1 + +12.0m ) % 1 ) != 0 && ( decimal )( ( Int32 )hud001houtput_linegraphiceq_graphiceq_gain_1 ) != +12.0m )
                isValid = false;
            return isValid;
        }

        protected bool IsValidHUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_2( decimal hud001houtput_linegraphiceq_graphiceq_gain_2 )
        {
            bool isValid = true;
            if ( hud001houtput_linegraphiceq_graphiceq_gain_2 < -12.0m || hud001houtput_linegraphiceq_graphiceq_gain_2 > +12.0m )
                isValid = false;
            else if ( ( ( Int32 )( hud001houtput_linegraphiceq_graphiceq_gain_2 + +12.0m ) % 1 ) != 0 && ( decimal )( ( Int32 )hud001houtput_linegraphiceq_graphiceq_gain_2 ) != +12.0m )
                isValid = false;
            return isValid;
        }

        protected bool IsValidHUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_3( decimal hud001houtput_linegraphiceq_graphiceq_gain_3 )
        {
            bool isValid = true;
            if ( hud001houtput_linegraphiceq_graphiceq_gain_3 < -12.0m || hud001houtput_linegraphiceq_graphiceq_gain_3 > +12.0m )
                isValid = false;
            else if ( ( ( Int32 )( hud001houtput_linegraphiceq_graphiceq_gain_3 + +12.0m ) % 1 ) != 0 && ( decimal )( ( Int32 )hud001houtput_linegraphiceq_graphiceq_gain_3 ) != +12.0m )
                isValid = false;
            return isValid;
        }

        protected bool IsValidHUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_4( decimal hud001houtput_linegraphiceq_graphiceq_gain_4 )
        {
            bool isValid = true;
            if ( hud001houtput_linegraphiceq_graphiceq_gain_4 < -12.0m || hud001houtput_linegraphiceq_graphiceq_gain_4 > +12.0m )
                isValid = false;
            else if ( ( ( Int32 )( hud001houtput_linegraphiceq_graphiceq_gain_4 + +12.0m ) % 1 ) != 0 && ( decimal )( ( Int32 )hud001houtput_linegraphiceq_graphiceq_gain_4 ) != +12.0m )
                isValid = false;
            return isValid;
        }

        protected bool IsValidHUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_5( decimal hud001houtput_linegraphiceq_graphiceq_gain_5 )
        {
            bool isValid = true;
            if ( hud001houtput_linegraphiceq_graphiceq_gain_5 < -12.0m || hud001houtput_linegraphiceq_graphiceq_gain_5 > +12.0m )
                isValid = false;
            else if ( ( ( Int32 )( hud001houtput_linegraphiceq_graphiceq_gain_5 + +12.0m ) % 1 ) != 0 && ( decimal )( ( Int32 )hud001houtput_linegraphiceq_graphiceq_gain_5 ) != +12.0m )
                isValid = false;
            return isValid;
        }

        protected bool IsValidHUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_6( decimal hud001houtput_linegraphiceq_graphiceq_gain_6 )
        {
            bool isValid = true;
            if ( hud001houtput_linegraphiceq_graphiceq_gain_6 < -12.0m || hud001houtput_linegraphiceq_graphiceq_gain_6 > +12.0m )
                isValid = false;
            else if ( ( ( Int32 )( hud001houtput_linegraphiceq_graphiceq_gain_6 + +12.0m ) % 1 ) != 0 && ( decimal )( ( Int32 )hud001houtput_linegraphiceq_graphiceq_gain_6 ) != +12.0m )
                isValid = false;
            return isValid;
        }

        protected bool IsValidHUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_7( decimal hud001houtput_linegraphiceq_graphiceq_gain_7 )
        {
            bool isValid = true;
            if ( hud001houtput_linegraphiceq_graphiceq_gain_7 < -12.0m || hud001houtput_linegraphiceq_graphiceq_gain_7 > +12.0m )
                isValid = false;
            else if ( ( ( Int32 )( hud001houtput_linegraphiceq_graphiceq_gain_7 + +12.0m ) % 1 ) != 0 && ( decimal )( ( Int32 )hud001houtput_linegraphiceq_graphiceq_gain_7 ) != +12.0m )
                isValid = false;
            return isValid;
        }

        protected bool IsValidHUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_8( decimal hud001houtput_linegraphiceq_graphiceq_gain_8 )
        {
            bool isValid = true;
            if ( hud001houtput_linegraphiceq_graphiceq_gain_8 < -12.0m || hud001houtput_linegraphiceq_graphiceq_gain_8 > +12.0m )
                isValid = false;
            else if ( ( ( Int32 )( hud001houtput_linegraphiceq_graphiceq_gain_8 + +12.0m ) % 1 ) != 0 && ( decimal )( ( Int32 )hud001houtput_linegraphiceq_graphiceq_gain_8 ) != +12.0m )
                isValid = false;
            return isValid;
        }

        protected bool IsValidHUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_9( decimal hud001houtput_linegraphiceq_graphiceq_gain_9 )
        {
            bool isValid = true;
            if ( hud001houtput_linegraphiceq_graphiceq_gain_9 < -12.0m || hud001houtput_linegraphiceq_graphiceq_gain_9 > +12.0m )
                isValid = false;
            else if ( ( ( Int32 )( hud001houtput_linegraphiceq_graphiceq_gain_9 + +12.0m ) % 1 ) != 0 && ( decimal )( ( Int32 )hud001houtput_linegraphiceq_graphiceq_gain_9 ) != +12.0m )
                isValid = false;
            return isValid;
        }

        protected bool IsValidHUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_10( decimal hud001houtput_linegraphiceq_graphiceq_gain_10 )
        {
            bool isValid = true;
            if ( hud001houtput_linegraphiceq_graphiceq_gain_10 < -12.0m || hud001houtput_linegraphiceq_graphiceq_gain_10 > +12.0m )
                isValid = false;
            else if ( ( ( Int32 )( hud001houtput_linegraphiceq_graphiceq_gain_10 + +12.0m ) % 1 ) != 0 && ( decimal )( ( Int32 )hud001houtput_linegraphiceq_graphiceq_gain_10 ) != +12.0m )
                isValid = false;
            return isValid;
        }

        /// <summary>
        /// The upper bound matches the ID setter's clamp limit.
        /// </summary>
        protected bool IsValidID( uint id )
        {
            bool isValid = true;
            // Accepts 0 through 4294967040, so uint.MaxValue, 4294967295, is rejected.
            if ( id < 0 || id > 4294967040 )
                isValid = false;
            else if ( ( id % 1 ) != 0 && id != 4294967040 )
                isValid = false;
            return isValid;
        }

        /// <summary>
        /// An empty string is accepted; null and lengths over 255 are not.
        /// </summary>
        protected bool IsValidRmrLabel( string rmrlabel )
        {
            bool isValid = true;
            // The null test comes first, so Length is never read on a null label. A 255-character
            // label passes and a 256-character one fails.
            if ( rmrlabel == null || rmrlabel.Length < +0 || rmrlabel.Length > +255 )
                isValid = false;
            return isValid;
        }
        #endregion // Validation

        #region Notification
        /// <summary>
        /// Attached handlers are invoked in the order they were added, as with any multicast
        /// delegate.
        /// </summary>
        public virtual event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged( String name )
        {
            // Nothing is raised when no handler is attached or when _SendNotification is false.
            // The caller has already stored the value either way.
            if ( PropertyChanged != null && _SendNotification )
            {
                // Handlers run synchronously on the thread that called the setter. An exception
                // thrown by a handler propagates out of the setter after the new value has already
                // been stored.
                PropertyChanged( this, new PropertyChangedEventArgs( name ) );
            }
        }
        #endregion // Notification
    }
}
