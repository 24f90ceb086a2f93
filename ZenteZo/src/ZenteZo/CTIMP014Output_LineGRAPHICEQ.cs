/*
 * Keeps one set of settings in a private struct and moves them to and from several text formats.
 * The settings are a switch limited to 0 to 2, ten decimal gains limited to -12 to +12, an item id
 * and a label. Every property setter first clamps the value to its range, then runs the matching
 * IsValid check, then stores it and raises PropertyChanged. SetDefaultValues, SetValues and
 * SetEPACommandPayload all go through those same setters. GetEPAConfigString writes one line per
 * parameter under sub-block 6, and GetEPAMacroString writes a single parameter chosen by sub-block
 * and parameter number. GetEPACommandPayload and SetEPACommandPayload write and read the switch
 * and the ten gains in one fixed order using C1Packet.
 */
namespace ZenteZo
{
    using System;
using System.Globalization;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Runtime.InteropServices;
    using System.Xml.Linq;
    
    /// <summary>
    /// CTIMP014Output_LineGRAPHICEQ
    /// </summary>
    public class CTIMP014Output_LineGRAPHICEQ : INotifyPropertyChanged
    {
        /// <summary>
        /// Structure containing CTIMP014Output_LineGRAPHICEQ properties.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Auto)]
        private struct STIMP014Output_LineGRAPHICEQ
        {
            /// <summary>
            /// Holds the switch value. The property setter keeps it within 0 to 2, and
            /// SetEPACommandPayload turns the decoded number into a byte before the setter sees it.
            /// </summary>
            public byte TIMP014Output_LineGRAPHICEQ_GRAPHICEQ_ENABLE;
    /// <summary>
    /// Gain fields keep the decimal value as given, scale included. So 1.5M and 1.50M compare equal
    /// in Equals but print differently in the config and macro strings.
    /// </summary>
    public decimal TIMP014Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_1;
    public decimal TIMP014Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_2;
    public decimal TIMP014Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_3;
    public decimal TIMP014Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_4;
    public decimal TIMP014Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_5;
    public decimal TIMP014Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_6;
    public decimal TIMP014Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_7;
    public decimal TIMP014Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_8;
    public decimal TIMP014Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_9;
    public decimal TIMP014Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_10;
    /// <summary>
    /// Backs ItemId. It is compared in Equals, used by GetHashCode and put in the config preamble,
    /// but it is not written to or read from the command payload.
    /// </summary>
    public uint ID;
    /// <summary>
    /// A struct string field starts as null, which IsValidRmrLabel rejects, so the constructor
    /// gives it an empty string before anything else runs.
    /// </summary>
    public string RmrLabel;

        };

        /// <summary>
        /// Private structure instance of STIMP014Output_LineGRAPHICEQ.
        /// </summary>
        private STIMP014Output_LineGRAPHICEQ _TIMP014Output_LineGRAPHICEQ;
        
        protected List<XElement> _UnknownNodes = new List<XElement>();

        protected List<XAttribute> _UnknownAttributes = new List<XAttribute>();

        /// <summary>
        /// Gates OnPropertyChanged: while it is false, setters still store values but raise no
        /// PropertyChanged event. It starts true.
        /// </summary>
        private bool _SendNotification = true;
        
        /// <summary>
        /// TIMP014Output_LineGRAPHICEQ Constructor.
        /// </summary>
        public CTIMP014Output_LineGRAPHICEQ()
        {
            // SetDefaultValues is virtual and may be overridden, so the label is made non-null
            // here first. An override that skips RmrLabel still leaves an empty label rather than
            // null, which would fail IsValid.
            _TIMP014Output_LineGRAPHICEQ.RmrLabel = string.Empty;
            // Runs every default through the property setters, so each assignment is clamped,
            // checked and announced like any other change.
            SetDefaultValues();
        }
        
        /// <summary>
        /// TIMP014Output_LineGRAPHICEQ Constructor.
        /// </summary>
        /// <param name="timp014output_linegraphiceq">Instance of TIMP014Output_LineGRAPHICEQ to be copied.</param>
        public CTIMP014Output_LineGRAPHICEQ(CTIMP014Output_LineGRAPHICEQ timp014output_linegraphiceq) : this()
        {
            // The this() call has already applied the defaults. The copy then overwrites every
            // field through the setters, including ItemId and RmrLabel. Passing null throws when
            // the first property of the source is read.
            SetValues(timp014output_linegraphiceq);
        }
        
        /// <summary>
        /// TIMP014Output_LineGRAPHICEQ Destructor.
        /// </summary>
        ~CTIMP014Output_LineGRAPHICEQ()
        {
        }
        
        /// <summary>
        /// Property for TIMP014Output_LineGRAPHICEQ_GRAPHICEQ_ENABLE.
        /// </summary>
        public byte TIMP014Output_LineGRAPHICEQ_GRAPHICEQ_ENABLE
        {
            // Reads the struct directly, so it returns whatever the setter last accepted, or 0
            // after construction.
            get { return _TIMP014Output_LineGRAPHICEQ.TIMP014Output_LineGRAPHICEQ_GRAPHICEQ_ENABLE; }
            set { 
                    byte tmpNewValue = value;
                    // Values above 2 are cut to 2 before the check, so setting 5 stores 2 rather
                    // than being refused. With the range already enforced, the validator below
                    // accepts every clamped value.
                    if (tmpNewValue > 2)
                        tmpNewValue = 2;
                    if (tmpNewValue < 0)
                        tmpNewValue = 0;
                    if (IsValidTIMP014Output_LineGRAPHICEQ_GRAPHICEQ_ENABLE(tmpNewValue))
                    {
                        // Only reached when the check passes. The event below fires on every
                        // accepted assignment, even when the new value equals the old one.
                        _TIMP014Output_LineGRAPHICEQ.TIMP014Output_LineGRAPHICEQ_GRAPHICEQ_ENABLE = tmpNewValue; 
                        OnPropertyChanged("TIMP014Output_LineGRAPHICEQ_GRAPHICEQ_ENABLE"); 					
                    }
                }
        }
        
        /// <summary>
        /// Property for TIMP014Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_1.
        /// </summary>
        public decimal TIMP014Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_1
        {
            get { return _TIMP014Output_LineGRAPHICEQ.TIMP014Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_1; }
            set { 
                    decimal tmpNewValue = value;
                    // Clamping happens before validation: 12.5M becomes 12.000M and -30M becomes
                    // -12.000M. The stored value then carries the three-decimal scale of the
                    // limit.
                    if (tmpNewValue > 12.000M)
                        tmpNewValue = 12.000M;
                    if (tmpNewValue < -12.000M)
                        tmpNewValue = -12.000M;
                    // The check repeats the -12 to 12 range, so a clamped gain passes here. A
                    // refused value would leave the old gain in place with no event.
                    if (IsValidTIMP014Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_1(tmpNewValue))
                    {
                        _TIMP014Output_LineGRAPHICEQ.TIMP014Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_1 = tmpNewValue; 
                        OnPropertyChanged("TIMP014Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_1"); 					
                    }
                }
        }
        
        /// <summary>
        /// Property for TIMP014Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_2.
        /// </summary>
        public decimal TIMP014Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_2
        {
            get { return _TIMP014Output_LineGRAPHICEQ.TIMP014Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_2; }
            set { 
                    decimal tmpNewValue = value;
                    // Same clamp as gain 1. For example, 7.25M is inside the range and is stored
                    // unchanged, scale and all, so it later prints as 7.25.
                    if (tmpNewValue > 12.000M)
                        tmpNewValue = 12.000M;
                    if (tmpNewValue < -12.000M)
                        tmpNewValue = -12.000M;
                    if (IsValidTIMP014Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_2(tmpNewValue))
                    {
                        // Storing and announcing happen together, so a listener that reads the
                        // property during the event sees the new gain.
                        _TIMP014Output_LineGRAPHICEQ.TIMP014Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_2 = tmpNewValue; 
                        OnPropertyChanged("TIMP014Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_2"); 					
                    }
                }
        }
        
        /// <summary>
        /// Property for TIMP014Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_3.
        /// </summary>
        public decimal TIMP014Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_3
        {
            get { return _TIMP014Output_LineGRAPHICEQ.TIMP014Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_3; }
            set { 
                    decimal tmpNewValue = value;
                    // -12.000M itself is inside the range and passes unchanged; only values
                    // strictly below it are raised to the limit.
                    if (tmpNewValue > 12.000M)
                        tmpNewValue = 12.000M;
                    if (tmpNewValue < -12.000M)
                        tmpNewValue = -12.000M;
                    if (IsValidTIMP014Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_3(tmpNewValue))
                    {
                        _TIMP014Output_LineGRAPHICEQ.TIMP014Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_3 = tmpNewValue; 
                        OnPropertyChanged("TIMP014Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_3"); 					
                    }
                }
        }
        
        /// <summary>
        /// Property for TIMP014Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_4.
        /// </summary>
        public decimal TIMP014Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_4
        {
            get { return _TIMP014Output_LineGRAPHICEQ.TIMP014Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_4; }
            set { 
                    decimal tmpNewValue = value;
                    // A value of exactly 12M (scale 0) is not above 12.000M, so it is stored as 12
                    // and prints as "12". A value of 12.1M is clamped and prints as "12.000".
                    if (tmpNewValue > 12.000M)
                        tmpNewValue = 12.000M;
                    if (tmpNewValue < -12.000M)
                        tmpNewValue = -12.000M;
                    if (IsValidTIMP014Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_4(tmpNewValue))
                    {
                        _TIMP014Output_LineGRAPHICEQ.TIMP014Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_4 = tmpNewValue; 
                        OnPropertyChanged("TIMP014Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_4"); 					
                    }
                }
        }
        
        /// <summary>
        /// Property for TIMP014Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_5.
        /// </summary>
        public decimal TIMP014Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_5
        {
            get { return _TIMP014Output_LineGRAPHICEQ.TIMP014Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_5; }
            set { 
                    decimal tmpNewValue = value;
                    // Because of this clamp, SetEPACommandPayload can never put an out-of-range
                    // gain 5 into the struct, whatever the payload text decodes to.
                    if (tmpNewValue > 12.000M)
                        tmpNewValue = 12.000M;
                    if (tmpNewValue < -12.000M)
                        tmpNewValue = -12.000M;
                    if (IsValidTIMP014Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_5(tmpNewValue))
                    {
                        _TIMP014Output_LineGRAPHICEQ.TIMP014Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_5 = tmpNewValue; 
                        OnPropertyChanged("TIMP014Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_5"); 					
                    }
                }
        }
        
        /// <summary>
        /// Property for TIMP014Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_6.
        /// </summary>
        public decimal TIMP014Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_6
        {
            get { return _TIMP014Output_LineGRAPHICEQ.TIMP014Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_6; }
            set { 
                    decimal tmpNewValue = value;
                    // Same -12 to 12 window as the other gains. The default, 0.0M, sits inside it
                    // and keeps its one-decimal scale.
                    if (tmpNewValue > 12.000M)
                        tmpNewValue = 12.000M;
                    if (tmpNewValue < -12.000M)
                        tmpNewValue = -12.000M;
                    if (IsValidTIMP014Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_6(tmpNewValue))
                    {
                        _TIMP014Output_LineGRAPHICEQ.TIMP014Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_6 = tmpNewValue; 
                        OnPropertyChanged("TIMP014Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_6"); 					
                    }
                }
        }
        
        /// <summary>
        /// Property for TIMP014Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_7.
        /// </summary>
        public decimal TIMP014Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_7
        {
            get { return _TIMP014Output_LineGRAPHICEQ.TIMP014Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_7; }
            set { 
                    decimal tmpNewValue = value;
                    // A refused gain would keep its previous value silently; the setter has no
                    // return value or exception to report it.
                    if (tmpNewValue > 12.000M)
                        tmpNewValue = 12.000M;
                    if (tmpNewValue < -12.000M)
                        tmpNewValue = -12.000M;
                    if (IsValidTIMP014Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_7(tmpNewValue))
                    {
                        _TIMP014Output_LineGRAPHICEQ.TIMP014Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_7 = tmpNewValue; 
                        OnPropertyChanged("TIMP014Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_7"); 					
                    }
                }
        }
        
        /// <summary>
        /// Property for TIMP014Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_8.
        /// </summary>
        public decimal TIMP014Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_8
        {
            get { return _TIMP014Output_LineGRAPHICEQ.TIMP014Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_8; }
            set { 
                    decimal tmpNewValue = value;
                    // Each gain has its own clamp and validator, so changing the limits means
                    // editing this clamp, the matching IsValid method and the nine other copies
                    // alike.
                    if (tmpNewValue > 12.000M)
                        tmpNewValue = 12.000M;
                    if (tmpNewValue < -12.000M)
                        tmpNewValue = -12.000M;
                    if (IsValidTIMP014Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_8(tmpNewValue))
                    {
                        _TIMP014Output_LineGRAPHICEQ.TIMP014Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_8 = tmpNewValue; 
                        OnPropertyChanged("TIMP014Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_8"); 					
                    }
                }
        }
        
        /// <summary>
        /// Property for TIMP014Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_9.
        /// </summary>
        public decimal TIMP014Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_9
        {
            get { return _TIMP014Output_LineGRAPHICEQ.TIMP014Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_9; }
            set { 
                    decimal tmpNewValue = value;
                    // Example: -12.0001M is below the limit and becomes -12.000M, while -11.9999M
                    // is inside and is stored as given.
                    if (tmpNewValue > 12.000M)
                        tmpNewValue = 12.000M;
                    if (tmpNewValue < -12.000M)
                        tmpNewValue = -12.000M;
                    if (IsValidTIMP014Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_9(tmpNewValue))
                    {
                        _TIMP014Output_LineGRAPHICEQ.TIMP014Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_9 = tmpNewValue; 
                        OnPropertyChanged("TIMP014Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_9"); 					
                    }
                }
        }
        
        /// <summary>
        /// Property for TIMP014Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_10.
        /// </summary>
        public decimal TIMP014Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_10
        {
            get { return _TIMP014Output_LineGRAPHICEQ.TIMP014Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_10; }
            set { 
                    decimal tmpNewValue = value;
                    // Gain 10 is the last value written by GetEPACommandPayload and read by
                    // SetEPACommandPayload, under parameter number 11.
                    if (tmpNewValue > 12.000M)
                        tmpNewValue = 12.000M;
                    if (tmpNewValue < -12.000M)
                        tmpNewValue = -12.000M;
                    if (IsValidTIMP014Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_10(tmpNewValue))
                    {
                        _TIMP014Output_LineGRAPHICEQ.TIMP014Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_10 = tmpNewValue; 
                        OnPropertyChanged("TIMP014Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_10"); 					
                    }
                }
        }
        
        /// <summary>
        /// Property for ItemId.
        /// </summary>
        public uint ItemId
        {
            // ItemId is the public name for the struct's ID field. The PropertyChanged name raised
            // below is "ItemId", not "ID".
            get { return _TIMP014Output_LineGRAPHICEQ.ID; }
            set { 
                    uint tmpNewValue = value;
                    // 0xFFFFFF00 is 4294967040, the top of the accepted range. Larger ids such as
                    // 0xFFFFFFFF are lowered to it rather than refused.
                    if (tmpNewValue > 0xFFFFFF00)
                        tmpNewValue = 0xFFFFFF00;
                    if (tmpNewValue < 0x00000000)
                        tmpNewValue = 0x00000000;
                    // IsValidID uses the same upper bound as the clamp, so a clamped id passes and
                    // is stored.
                    if (IsValidID(tmpNewValue))
                    {
                        _TIMP014Output_LineGRAPHICEQ.ID = tmpNewValue; 
                        OnPropertyChanged("ItemId"); 					
                    }
                }
        }
        
        /// <summary>
        /// Property for RmrLabel.
        /// </summary>
        public string RmrLabel
        {
            get { return _TIMP014Output_LineGRAPHICEQ.RmrLabel; }
            set { 
                    string tmpNewValue = value;
                    // Text gets no clamping. A null or a label longer than 255 characters is
                    // refused, keeping the old label and raising no event; an empty string is
                    // accepted.
                    if (IsValidRmrLabel(tmpNewValue))
                    {
                        _TIMP014Output_LineGRAPHICEQ.RmrLabel = tmpNewValue; 
                        OnPropertyChanged("RmrLabel"); 					
                    }
                }
        }

	/// <summary>
	/// Parameter number 1 is the number GetEPAConfigString and GetEPAMacroString use for the
	/// switch. Its size of 3 is one of the widths GetEPAPayloadLength sums and the payload methods
	/// pass to C1Packet.
	/// </summary>
	public static uint TIMP014Output_LineGRAPHICEQ_GRAPHICEQ_ENABLE_ParameterNumber { get { return 1; } }
	public static uint TIMP014Output_LineGRAPHICEQ_GRAPHICEQ_ENABLE_MaxParameterSize { get { return 3; } }
	/// <summary>
	/// The PropertyID values run from 399 to 409 for the switch and gains 1 to 10, one apart,
	/// following the parameter numbers 1 to 11 offset by 398.
	/// </summary>
	public static uint TIMP014Output_LineGRAPHICEQ_GRAPHICEQ_ENABLE_PropertyID { get { return 399; } }

	public static uint TIMP014Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_1_ParameterNumber { get { return 2; } }
	/// <summary>
	/// Every gain uses a size of 6, so the ten gains contribute 60 to the payload length.
	/// </summary>
	public static uint TIMP014Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_1_MaxParameterSize { get { return 6; } }
	public static uint TIMP014Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_1_PropertyID { get { return 400; } }

	public static uint TIMP014Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_2_ParameterNumber { get { return 3; } }
	public static uint TIMP014Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_2_MaxParameterSize { get { return 6; } }
	public static uint TIMP014Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_2_PropertyID { get { return 401; } }

	public static uint TIMP014Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_3_ParameterNumber { get { return 4; } }
	public static uint TIMP014Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_3_MaxParameterSize { get { return 6; } }
	public static uint TIMP014Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_3_PropertyID { get { return 402; } }

	public static uint TIMP014Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_4_ParameterNumber { get { return 5; } }
	public static uint TIMP014Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_4_MaxParameterSize { get { return 6; } }
	public static uint TIMP014Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_4_PropertyID { get { return 403; } }

	public static uint TIMP014Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_5_ParameterNumber { get { return 6; } }
	public static uint TIMP014Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_5_MaxParameterSize { get { return 6; } }
	public static uint TIMP014Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_5_PropertyID { get { return 404; } }

	public static uint TIMP014Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_6_ParameterNumber { get { return 7; } }
	public static uint TIMP014Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_6_MaxParameterSize { get { return 6; } }
	public static uint TIMP014Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_6_PropertyID { get { return 405; } }

	public static uint TIMP014Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_7_ParameterNumber { get { return 8; } }
	public static uint TIMP014Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_7_MaxParameterSize { get { return 6; } }
	public static uint TIMP014Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_7_PropertyID { get { return 406; } }

	public static uint TIMP014Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_8_ParameterNumber { get { return 9; } }
	public static uint TIMP014Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_8_MaxParameterSize { get { return 6; } }
	public static uint TIMP014Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_8_PropertyID { get { return 407; } }

	public static uint TIMP014Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_9_ParameterNumber { get { return 10; } }
	public static uint TIMP014Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_9_MaxParameterSize { get { return 6; } }
	public static uint TIMP014Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_9_PropertyID { get { return 408; } }

	public static uint TIMP014Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_10_ParameterNumber { get { return 11; } }
	public static uint TIMP014Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_10_MaxParameterSize { get { return 6; } }
	public static uint TIMP014Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_10_PropertyID { get { return 409; } }

	/// <summary>
	/// Parameter number 0 and size 0 keep the id out of the numbered config lines and add nothing
	/// to the payload length.
	/// </summary>
	public static uint ID_ParameterNumber { get { return 0; } }
	public static uint ID_MaxParameterSize { get { return 0; } }
	public static uint ID_PropertyID { get { return 3413; } }

	/// <summary>
	/// The label also has parameter number 0 and size 0. It appears in no EPA output of this class,
	/// and GetEPAPayloadLength leaves it out of its sum.
	/// </summary>
	public static uint RmrLabel_ParameterNumber { get { return 0; } }
	public static uint RmrLabel_MaxParameterSize { get { return 0; } }
	public static uint RmrLabel_PropertyID { get { return 65538; } }


        /// <summary>
        /// Set default values.
        /// </summary>
        public virtual void SetDefaultValues()
        {
            // Each default goes through its setter, so with listeners attached and notifications
            // on, PropertyChanged is raised once per field, 13 times in all.
            TIMP014Output_LineGRAPHICEQ_GRAPHICEQ_ENABLE = (byte)0;
			TIMP014Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_1 = 0.0M;
			TIMP014Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_2 = 0.0M;
			TIMP014Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_3 = 0.0M;
			TIMP014Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_4 = 0.0M;
			TIMP014Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_5 = 0.0M;
			TIMP014Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_6 = 0.0M;
			TIMP014Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_7 = 0.0M;
			TIMP014Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_8 = 0.0M;
			TIMP014Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_9 = 0.0M;
			TIMP014Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_10 = 0.0M;
			ItemId = (uint)0;
			// An empty label has length 0, which is within 0 to 255, so this assignment is
			// accepted.
			RmrLabel = @"";
        }
        
        /// <summary>
        /// Set values.
        /// </summary>
        /// <param name="timp014output_linegraphiceq">Instance of TIMP014Output_LineGRAPHICEQ containing the values to set.</param>
        public void SetValues(CTIMP014Output_LineGRAPHICEQ timp014output_linegraphiceq)
        {
		    // Copies through the public getters and setters, so every value is re-clamped,
		    // re-checked and announced again. All 13 fields are copied, including the id and label
		    // that the payload omits.
		    TIMP014Output_LineGRAPHICEQ_GRAPHICEQ_ENABLE= timp014output_linegraphiceq.TIMP014Output_LineGRAPHICEQ_GRAPHICEQ_ENABLE;
			TIMP014Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_1= timp014output_linegraphiceq.TIMP014Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_1;
			TIMP014Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_2= timp014output_linegraphiceq.TIMP014Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_2;
			TIMP014Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_3= timp014output_linegraphiceq.TIMP014Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_3;
			TIMP014Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_4= timp014output_linegraphiceq.TIMP014Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_4;
			TIMP014Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_5= timp014output_linegraphiceq.TIMP014Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_5;
			TIMP014Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_6= timp014output_linegraphiceq.TIMP014Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_6;
			TIMP014Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_7= timp014output_linegraphiceq.TIMP014Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_7;
			TIMP014Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_8= timp014output_linegraphiceq.TIMP014Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_8;
			TIMP014Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_9= timp014output_linegraphiceq.TIMP014Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_9;
			TIMP014Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_10= timp014output_linegraphiceq.TIMP014Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_10;
			// After this copy the struct matches the source field for field, so Equals returns
			// true and both objects share a hash code built from ID.
			ItemId= timp014output_linegraphiceq.ItemId;
			RmrLabel= timp014output_linegraphiceq.RmrLabel;
        }

        /// <summary>
        /// Determines whether the specified <see cref="T:object"/> is equal to the current <see cref="T:object"/>.
        /// </summary>
        /// <returns>
        /// <b>true</b> if the specified <see cref="T:object"/> is equal to the current <see cref="T:object"/>; otherwise, <b>false</b>.
        /// </returns>
        /// <param name="other">The <see cref="T:object"/> to compare with the current <see cref="T:object"/>. </param>
        public override bool Equals(object other)
        {
            // Null or any other type fails the is test, so Equals(null) returns false without
            // touching the struct. A derived type passes the test and is compared on these fields
            // alone.
            bool retval = other is CTIMP014Output_LineGRAPHICEQ;
            if (retval)
            {
            // Each field comparison is AND-ed into retval, all 13 fields must match, and the
            // checks do not stop early.
            retval &= _TIMP014Output_LineGRAPHICEQ.TIMP014Output_LineGRAPHICEQ_GRAPHICEQ_ENABLE==((CTIMP014Output_LineGRAPHICEQ)other)._TIMP014Output_LineGRAPHICEQ.TIMP014Output_LineGRAPHICEQ_GRAPHICEQ_ENABLE;
						retval &= _TIMP014Output_LineGRAPHICEQ.TIMP014Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_1==((CTIMP014Output_LineGRAPHICEQ)other)._TIMP014Output_LineGRAPHICEQ.TIMP014Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_1;
						retval &= _TIMP014Output_LineGRAPHICEQ.TIMP014Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_2==((CTIMP014Output_LineGRAPHICEQ)other)._TIMP014Output_LineGRAPHICEQ.TIMP014Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_2;
						retval &= _TIMP014Output_LineGRAPHICEQ.TIMP014Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_3==((CTIMP014Output_LineGRAPHICEQ)other)._TIMP014Output_LineGRAPHICEQ.TIMP014Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_3;
						retval &= _TIMP014Output_LineGRAPHICEQ.TIMP014Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_4==((CTIMP014Output_LineGRAPHICEQ)other)._TIMP014Output_LineGRAPHICEQ.TIMP014Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_4;
						retval &= _TIMP014Output_LineGRAPHICEQ.TIMP014Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_5==((CTIMP014Output_LineGRAPHICEQ)other)._TIMP014Output_LineGRAPHICEQ.TIMP014Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_5;
						retval &= _TIMP014Output_LineGRAPHICEQ.TIMP014Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_6==((CTIMP014Output_LineGRAPHICEQ)other)._TIMP014Output_LineGRAPHICEQ.TIMP014Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_6;
						retval &= _TIMP014Output_LineGRAPHICEQ.TIMP014Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_7==((CTIMP014Output_LineGRAPHICEQ)other)._TIMP014Output_LineGRAPHICEQ.TIMP014Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_7;
						retval &= _TIMP014Output_LineGRAPHICEQ.TIMP014Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_8==((CTIMP014Output_LineGRAPHICEQ)other)._TIMP014Output_LineGRAPHICEQ.TIMP014Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_8;
						retval &= _TIMP014Output_LineGRAPHICEQ.TIMP014Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_9==((CTIMP014Output_LineGRAPHICEQ)other)._TIMP014Output_LineGRAPHICEQ.TIMP014Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_9;
						retval &= _TIMP014Output_LineGRAPHICEQ.TIMP014Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_10==((CTIMP014Output_LineGRAPHICEQ)other)._TIMP014Output_LineGRAPHICEQ.TIMP014Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_10;
						retval &= _TIMP014Output_LineGRAPHICEQ.ID==((CTIMP014Output_LineGRAPHICEQ)other)._TIMP014Output_LineGRAPHICEQ.ID;
						// String == compares the characters, so two separately built labels with
						// the same text count as equal.
						retval &= _TIMP014Output_LineGRAPHICEQ.RmrLabel==((CTIMP014Output_LineGRAPHICEQ)other)._TIMP014Output_LineGRAPHICEQ.RmrLabel;
            }


            return retval;
        }

        /// <summary>
        /// Get Hash Code for this instance.
        /// </summary>
        public override int GetHashCode()
        {
            // This uses ID, one of the fields that Equals compares.
            return _TIMP014Output_LineGRAPHICEQ.ID.GetHashCode();
        }
        
        /// <summary>
        /// Check to see if all of the values are valid.
        /// </summary>
        /// <returns>
        /// <b>true</b>, if all of the values are valid; otherwise <b>false</b>.
        /// </returns>
        public virtual bool IsValid()
        {
            // Results are AND-ed, so this returns true only when every field passes its check, as
            // the summary states.
            bool retval = IsValidTIMP014Output_LineGRAPHICEQ_GRAPHICEQ_ENABLE(_TIMP014Output_LineGRAPHICEQ.TIMP014Output_LineGRAPHICEQ_GRAPHICEQ_ENABLE);
			retval &= IsValidTIMP014Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_1(_TIMP014Output_LineGRAPHICEQ.TIMP014Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_1);
			retval &= IsValidTIMP014Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_2(_TIMP014Output_LineGRAPHICEQ.TIMP014Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_2);
			retval &= IsValidTIMP014Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_3(_TIMP014Output_LineGRAPHICEQ.TIMP014Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_3);
			retval &= IsValidTIMP014Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_4(_TIMP014Output_LineGRAPHICEQ.TIMP014Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_4);
			retval &= IsValidTIMP014Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_5(_TIMP014Output_LineGRAPHICEQ.TIMP014Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_5);
			retval &= IsValidTIMP014Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_6(_TIMP014Output_LineGRAPHICEQ.TIMP014Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_6);
			retval &= IsValidTIMP014Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_7(_TIMP014Output_LineGRAPHICEQ.TIMP014Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_7);
			retval &= IsValidTIMP014Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_8(_TIMP014Output_LineGRAPHICEQ.TIMP014Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_8);
			retval &= IsValidTIMP014Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_9(_TIMP014Output_LineGRAPHICEQ.TIMP014Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_9);
			retval &= IsValidTIMP014Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_10(_TIMP014Output_LineGRAPHICEQ.TIMP014Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_10);
			// The id and label are checked here even though the payload never carries them; a null
			// label would make the result false.
			retval &= IsValidID(_TIMP014Output_LineGRAPHICEQ.ID);
			retval &= IsValidRmrLabel(_TIMP014Output_LineGRAPHICEQ.RmrLabel);

            return retval;
        }

        /// <summary>
        /// Get the EPA Config string.
        /// </summary>
        /// <param name="configString">EPA Config String.</param>
        public virtual void GetEPAConfigString(ref string configString)
        {
            // The preamble is sub-block 6 followed by the id and a trailing comma, e.g. "6,42,"
            // for ItemId 42. The overload below then adds the sub-block again on every line.
            string configBeginning = string.Format("{0},{1},",
                6, ItemId);

            // configString is passed through, so the lines are appended to whatever the caller
            // already holds; pass an empty string to get just this block.
            GetEPAConfigString(configBeginning, ref configString);
        }

        /// <summary>
        /// Get the EPA Config string.
        /// </summary>
        /// <param name="configBeginning">Config String Preamble.</param>
        /// <param name="configString">EPA Config String.</param>
        public virtual void GetEPAConfigString(string configBeginning, ref string configString)
        {
			// Each line is the preamble, then sub-block 6, the parameter number and the value,
			// ending in CR LF. With ItemId 5 and the switch at 1, the first line is
			// "6,5,6,1,1\r\n". Gains print with their own decimal scale, so a default 0.0M gives
			// "6,5,6,2,0.0" and a clamped gain gives "12.000". Lines are appended to configString.
			// The parameter numbers 1 to 11 used here must match the *_ParameterNumber properties
			// and the cases in GetEPAMacroString.
			configString = string.Concat(configString, string.Format(
				"{0}{1},{2},{3}\r\n", configBeginning, 
				6, 1, 
				TIMP014Output_LineGRAPHICEQ_GRAPHICEQ_ENABLE));

			// Gains use the invariant culture so the decimal separator is always a dot. For
			// example, -3.5M prints as "-3.5" even where the current culture uses a comma.
			configString = string.Concat(configString, string.Format(
				CultureInfo.InvariantCulture, "{0}{1},{2},{3}\r\n", configBeginning, 
				6, 2, 
				TIMP014Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_1));

			configString = string.Concat(configString, string.Format(
				CultureInfo.InvariantCulture, "{0}{1},{2},{3}\r\n", configBeginning, 
				6, 3, 
				TIMP014Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_2));

			configString = string.Concat(configString, string.Format(
				CultureInfo.InvariantCulture, "{0}{1},{2},{3}\r\n", configBeginning, 
				6, 4, 
				TIMP014Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_3));

			configString = string.Concat(configString, string.Format(
				CultureInfo.InvariantCulture, "{0}{1},{2},{3}\r\n", configBeginning, 
				6, 5, 
				TIMP014Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_4));

			configString = string.Concat(configString, string.Format(
				CultureInfo.InvariantCulture, "{0}{1},{2},{3}\r\n", configBeginning, 
				6, 6, 
				TIMP014Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_5));

			configString = string.Concat(configString, string.Format(
				CultureInfo.InvariantCulture, "{0}{1},{2},{3}\r\n", configBeginning, 
				6, 7, 
				TIMP014Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_6));

			configString = string.Concat(configString, string.Format(
				CultureInfo.InvariantCulture, "{0}{1},{2},{3}\r\n", configBeginning, 
				6, 8, 
				TIMP014Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_7));

			configString = string.Concat(configString, string.Format(
				CultureInfo.InvariantCulture, "{0}{1},{2},{3}\r\n", configBeginning, 
				6, 9, 
				TIMP014Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_8));

			configString = string.Concat(configString, string.Format(
				CultureInfo.InvariantCulture, "{0}{1},{2},{3}\r\n", configBeginning, 
				6, 10, 
				TIMP014Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_9));

			// This eleventh line closes the block, which holds one CR LF-terminated line for each
			// parameter number from 1 through 11.
			configString = string.Concat(configString, string.Format(
				CultureInfo.InvariantCulture, "{0}{1},{2},{3}\r\n", configBeginning, 
				6, 11, 
				TIMP014Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_10));

        }

        /// <summary>
        /// Get the EPA Config string.
        /// </summary>
        /// <param name="configString">EPA Config String.</param>
        public virtual void GetEPAGroupConfigString(ref string configString)
        {
            // Unlike GetEPAConfigString, this replaces configString outright and writes only the
            // sub-block and id, with no trailing comma or line end: ItemId 5 gives "6,5".
            configString = string.Format("{0},{1}",
                6, ItemId);
        }

		/// <summary>
		/// Formats one parameter as prefix, comma and value. subBlockNumber must be 6 and
		/// parameterNumber 1 to 11; anything else, including the id and label with their parameter
		/// number 0, yields an empty string.
		/// </summary>
		public virtual void GetEPAMacroString(string prefix, uint subBlockNumber, uint parameterNumber, ref string macrostring)
		{
			// Clearing first means every unmatched case returns an empty string instead of the
			// caller's previous text.
			macrostring = string.Empty;

			// Only sub-block 6 is handled; the switch below runs only when this test holds.
			if(6 == subBlockNumber)
			switch(parameterNumber)
			{
				// Example: prefix "A" with the switch at 2 gives "A,2". The byte is formatted
				// without InvariantCulture, unlike the gains below.
				case 1:
					 macrostring = string.Format("{0},{1}", prefix, TIMP014Output_LineGRAPHICEQ_GRAPHICEQ_ENABLE);
					 break;
				// Parameter 2 selects gain 1, so parameter n selects gain n-1. With gain 1 at
				// -6.50M and prefix "A", the result is "A,-6.50".
				case 2:
					 macrostring = string.Format(CultureInfo.InvariantCulture, "{0},{1}", prefix, TIMP014Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_1);
					 break;
				case 3:
					 macrostring = string.Format(CultureInfo.InvariantCulture, "{0},{1}", prefix, TIMP014Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_2);
					 break;
				case 4:
					 macrostring = string.Format(CultureInfo.InvariantCulture, "{0},{1}", prefix, TIMP014Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_3);
					 break;
				case 5:
					 macrostring = string.Format(CultureInfo.InvariantCulture, "{0},{1}", prefix, TIMP014Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_4);
					 break;
				case 6:
					 macrostring = string.Format(CultureInfo.InvariantCulture, "{0},{1}", prefix, TIMP014Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_5);
					 break;
				case 7:
					 macrostring = string.Format(CultureInfo.InvariantCulture, "{0},{1}", prefix, TIMP014Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_6);
					 break;
				case 8:
					 macrostring = string.Format(CultureInfo.InvariantCulture, "{0},{1}", prefix, TIMP014Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_7);
					 break;
				case 9:
					 macrostring = string.Format(CultureInfo.InvariantCulture, "{0},{1}", prefix, TIMP014Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_8);
					 break;
				case 10:
					 macrostring = string.Format(CultureInfo.InvariantCulture, "{0},{1}", prefix, TIMP014Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_9);
					 break;
				case 11:
					 macrostring = string.Format(CultureInfo.InvariantCulture, "{0},{1}", prefix, TIMP014Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_10);
					 break;
				// Unknown parameter numbers fall through here and leave macrostring empty.
				default:
					break;
			}	
		}

        /// <summary>
        /// Get the Payload Length string.
        /// </summary>
        /// <param name="payloadLength">Payload Length String.</param>
        public virtual void GetEPAPayloadLength(ref string payloadLength)
        {
            uint length = 0;

            // Sum of the fixed widths: 3 for the switch, 6 for each of the ten gains and 0 for the
            // id, giving 63. The label has no entry.
            length = (uint)(TIMP014Output_LineGRAPHICEQ_GRAPHICEQ_ENABLE_MaxParameterSize
            			+ TIMP014Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_1_MaxParameterSize
            			+ TIMP014Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_2_MaxParameterSize
            			+ TIMP014Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_3_MaxParameterSize
            			+ TIMP014Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_4_MaxParameterSize
            			+ TIMP014Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_5_MaxParameterSize
            			+ TIMP014Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_6_MaxParameterSize
            			+ TIMP014Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_7_MaxParameterSize
            			+ TIMP014Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_8_MaxParameterSize
            			+ TIMP014Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_9_MaxParameterSize
            			+ TIMP014Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_10_MaxParameterSize
            			+ ID_MaxParameterSize
            			);

            // The result reads "63" while these static sizes stay as they are. A plain uint
            // formats as its digits alone.
            payloadLength = string.Format("{0}", length);
        }

        /// <summary>
        /// Get the EPA Command payload.
        /// </summary>
        /// <param name="payload">Payload string.</param>
        public virtual void GetEPACommandPayload(ref string payload)
        {
            // Appends the switch and gains 1 to 10 in order, each with its MaxParameterSize and
            // the character count of its default ToString text. For example, a switch of 1 passes
            // 1, size 3 and count 1. The id and label are not written.
            payload = string.Concat(payload, C1Packet.ConvertNumberToString((decimal)TIMP014Output_LineGRAPHICEQ_GRAPHICEQ_ENABLE, TIMP014Output_LineGRAPHICEQ_GRAPHICEQ_ENABLE_MaxParameterSize, (TIMP014Output_LineGRAPHICEQ_GRAPHICEQ_ENABLE.ToString()).Length));
			// The count comes from ToString with the current culture, so with a one-character
			// decimal separator -3.5M counts 4 characters and 12.000M counts 6.
			payload = string.Concat(payload, C1Packet.ConvertNumberToString(TIMP014Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_1, TIMP014Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_1_MaxParameterSize, TIMP014Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_1.ToString().Length));
			payload = string.Concat(payload, C1Packet.ConvertNumberToString(TIMP014Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_2, TIMP014Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_2_MaxParameterSize, TIMP014Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_2.ToString().Length));
			payload = string.Concat(payload, C1Packet.ConvertNumberToString(TIMP014Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_3, TIMP014Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_3_MaxParameterSize, TIMP014Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_3.ToString().Length));
			payload = string.Concat(payload, C1Packet.ConvertNumberToString(TIMP014Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_4, TIMP014Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_4_MaxParameterSize, TIMP014Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_4.ToString().Length));
			payload = string.Concat(payload, C1Packet.ConvertNumberToString(TIMP014Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_5, TIMP014Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_5_MaxParameterSize, TIMP014Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_5.ToString().Length));
			payload = string.Concat(payload, C1Packet.ConvertNumberToString(TIMP014Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_6, TIMP014Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_6_MaxParameterSize, TIMP014Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_6.ToString().Length));
			payload = string.Concat(payload, C1Packet.ConvertNumberToString(TIMP014Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_7, TIMP014Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_7_MaxParameterSize, TIMP014Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_7.ToString().Length));
			payload = string.Concat(payload, C1Packet.ConvertNumberToString(TIMP014Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_8, TIMP014Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_8_MaxParameterSize, TIMP014Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_8.ToString().Length));
			payload = string.Concat(payload, C1Packet.ConvertNumberToString(TIMP014Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_9, TIMP014Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_9_MaxParameterSize, TIMP014Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_9.ToString().Length));
			payload = string.Concat(payload, C1Packet.ConvertNumberToString(TIMP014Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_10, TIMP014Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_10_MaxParameterSize, TIMP014Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_10.ToString().Length));

        }

        /// <summary>
        /// Set the EPA Command payload.
        /// </summary>
        /// <param name="payload">Payload string.</param>
        public virtual void SetEPACommandPayload(string payload)
        {
			// The same length variable is passed by ref to every read, so fields must be read in
			// exactly the order GetEPACommandPayload writes them: the switch, then gains 1 to
			// 10. The id and the label are not part of the payload and keep their current values.
			int length = 0;
            // Convert.ToByte rounds the decoded decimal and throws OverflowException outside 0 to
            // 255. An in-range value above 2, say 3, is then clamped to 2 by the setter.
            TIMP014Output_LineGRAPHICEQ_GRAPHICEQ_ENABLE = Convert.ToByte(C1Packet.ConvertStringToNumber(payload, ref length, TIMP014Output_LineGRAPHICEQ_GRAPHICEQ_ENABLE_MaxParameterSize));
			// Each gain goes through its setter, so a decoded value outside -12 to 12 is clamped
			// before it is stored, and every read raises PropertyChanged.
			TIMP014Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_1 = C1Packet.ConvertStringToNumber(payload, ref length, TIMP014Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_1_MaxParameterSize);
			TIMP014Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_2 = C1Packet.ConvertStringToNumber(payload, ref length, TIMP014Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_2_MaxParameterSize);
			TIMP014Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_3 = C1Packet.ConvertStringToNumber(payload, ref length, TIMP014Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_3_MaxParameterSize);
			TIMP014Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_4 = C1Packet.ConvertStringToNumber(payload, ref length, TIMP014Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_4_MaxParameterSize);
			TIMP014Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_5 = C1Packet.ConvertStringToNumber(payload, ref length, TIMP014Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_5_MaxParameterSize);
			TIMP014Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_6 = C1Packet.ConvertStringToNumber(payload, ref length, TIMP014Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_6_MaxParameterSize);
			TIMP014Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_7 = C1Packet.ConvertStringToNumber(payload, ref length, TIMP014Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_7_MaxParameterSize);
			TIMP014Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_8 = C1Packet.ConvertStringToNumber(payload, ref length, TIMP014Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_8_MaxParameterSize);
			TIMP014Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_9 = C1Packet.ConvertStringToNumber(payload, ref length, TIMP014Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_9_MaxParameterSize);
			TIMP014Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_10 = C1Packet.ConvertStringToNumber(payload, ref length, TIMP014Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_10_MaxParameterSize);

        }

		/// <summary>
		/// IsValidTIMP014Output_LineGRAPHICEQ_GRAPHICEQ_ENABLE
		/// </summary>
		protected bool IsValidTIMP014Output_LineGRAPHICEQ_GRAPHICEQ_ENABLE(byte timp014output_linegraphiceq_graphiceq_enable)
		{
			// Accepts 0, 1 and 2 and returns false above 2. The setter clamps first, so through
			// the setter this only sees values already in range.
			bool retval = true;

			if(timp014output_linegraphiceq_graphiceq_enable < (byte)0 || timp014output_linegraphiceq_graphiceq_enable > (byte)2)
			{
				retval = false;
			}
			else if (timp014output_linegraphiceq_graphiceq_enable % 1 != 0 && timp014output_linegraphiceq_graphiceq_enable != 2)
			{
				retval = false;
			}

			return retval;
		}

		/// <summary>
		/// IsValidTIMP014Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_1
		/// </summary>
		protected bool IsValidTIMP014Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_1(decimal timp014output_linegraphiceq_graphiceq_gain_1)
		{
			bool retval = true;

			// The range test is inclusive at both ends: -12.000M and 12.000M pass, while 12.001M
			// fails.
			if(timp014output_linegraphiceq_graphiceq_gain_1 < -12.000M || timp014output_linegraphiceq_graphiceq_gain_1 > 12.000M)
			{
				retval = false;
			}
			else if (((int)timp014output_linegraphiceq_graphiceq_gain_1 - -12) % 1 != 0 && (decimal)(int)timp014output_linegraphiceq_graphiceq_gain_1 != 12.000M)
			{
				retval = false;
			}

			return retval;
		}

		/// <summary>
		/// IsValidTIMP014Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_2
		/// </summary>
		protected bool IsValidTIMP014Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_2(decimal timp014output_linegraphiceq_graphiceq_gain_2)
		{
			bool retval = true;

			// Same inclusive -12 to 12 test as gain 1; IsValid calls this with the stored gain 2.
			if(timp014output_linegraphiceq_graphiceq_gain_2 < -12.000M || timp014output_linegraphiceq_graphiceq_gain_2 > 12.000M)
			{
				retval = false;
			}
			else if (((int)timp014output_linegraphiceq_graphiceq_gain_2 - -12) % 1 != 0 && (decimal)(int)timp014output_linegraphiceq_graphiceq_gain_2 != 12.000M)
			{
				retval = false;
			}

			return retval;
		}

		/// <summary>
		/// IsValidTIMP014Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_3
		/// </summary>
		protected bool IsValidTIMP014Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_3(decimal timp014output_linegraphiceq_graphiceq_gain_3)
		{
			bool retval = true;

			// Same inclusive range test, used by both the gain 3 setter and IsValid.
			if(timp014output_linegraphiceq_graphiceq_gain_3 < -12.000M || timp014output_linegraphiceq_graphiceq_gain_3 > 12.000M)
			{
				retval = false;
			}
			else if (((int)timp014output_linegraphiceq_graphiceq_gain_3 - -12) % 1 != 0 && (decimal)(int)timp014output_linegraphiceq_graphiceq_gain_3 != 12.000M)
			{
				retval = false;
			}

			return retval;
		}

		/// <summary>
		/// IsValidTIMP014Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_4
		/// </summary>
		protected bool IsValidTIMP014Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_4(decimal timp014output_linegraphiceq_graphiceq_gain_4)
		{
			bool retval = true;

			if(timp014output_linegraphiceq_graphiceq_gain_4 < -12.000M || timp014output_linegraphiceq_graphiceq_gain_4 > 12.000M)
			{
				retval = false;
			}
			else if (((int)timp014output_linegraphiceq_graphiceq_gain_4 - -12) % 1 != 0 && (decimal)(int)timp014output_linegraphiceq_graphiceq_gain_4 != 12.000M)
			{
				retval = false;
			}

			return retval;
		}

		/// <summary>
		/// IsValidTIMP014Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_5
		/// </summary>
		protected bool IsValidTIMP014Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_5(decimal timp014output_linegraphiceq_graphiceq_gain_5)
		{
			bool retval = true;

			if(timp014output_linegraphiceq_graphiceq_gain_5 < -12.000M || timp014output_linegraphiceq_graphiceq_gain_5 > 12.000M)
			{
				retval = false;
			}
			else if (((int)timp014output_linegraphiceq_graphiceq_gain_5 - -12) % 1 != 0 && (decimal)(int)timp014output_linegraphiceq_graphiceq_gain_5 != 12.000M)
			{
				retval = false;
			}

			return retval;
		}

		/// <summary>
		/// IsValidTIMP014Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_6
		/// </summary>
		protected bool IsValidTIMP014Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_6(decimal timp014output_linegraphiceq_graphiceq_gain_6)
		{
			bool retval = true;

			if(timp014output_linegraphiceq_graphiceq_gain_6 < -12.000M || timp014output_linegraphiceq_graphiceq_gain_6 > 12.000M)
			{
				retval = false;
			}
			else if (((int)timp014output_linegraphiceq_graphiceq_gain_6 - -12) % 1 != 0 && (decimal)(int)timp014output_linegraphiceq_graphiceq_gain_6 != 12.000M)
			{
				retval = false;
			}

			return retval;
		}

		/// <summary>
		/// IsValidTIMP014Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_7
		/// </summary>
		protected bool IsValidTIMP014Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_7(decimal timp014output_linegraphiceq_graphiceq_gain_7)
		{
			bool retval = true;

			if(timp014output_linegraphiceq_graphiceq_gain_7 < -12.000M || timp014output_linegraphiceq_graphiceq_gain_7 > 12.000M)
			{
				retval = false;
			}
			else if (((int)timp014output_linegraphiceq_graphiceq_gain_7 - -12) % 1 != 0 && (decimal)(int)timp014output_linegraphiceq_graphiceq_gain_7 != 12.000M)
			{
				retval = false;
			}

			return retval;
		}

		/// <summary>
		/// IsValidTIMP014Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_8
		/// </summary>
		protected bool IsValidTIMP014Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_8(decimal timp014output_linegraphiceq_graphiceq_gain_8)
		{
			bool retval = true;

			if(timp014output_linegraphiceq_graphiceq_gain_8 < -12.000M || timp014output_linegraphiceq_graphiceq_gain_8 > 12.000M)
			{
				retval = false;
			}
			else if (((int)timp014output_linegraphiceq_graphiceq_gain_8 - -12) % 1 != 0 && (decimal)(int)timp014output_linegraphiceq_graphiceq_gain_8 != 12.000M)
			{
				retval = false;
			}

			return retval;
		}

		/// <summary>
		/// IsValidTIMP014Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_9
		/// </summary>
		protected bool IsValidTIMP014Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_9(decimal timp014output_linegraphiceq_graphiceq_gain_9)
		{
			bool retval = true;

			if(timp014output_linegraphiceq_graphiceq_gain_9 < -12.000M || timp014output_linegraphiceq_graphiceq_gain_9 > 12.000M)
			{
				retval = false;
			}
			else if (((int)timp014output_linegraphiceq_graphiceq_gain_9 - -12) % 1 != 0 && (decimal)(int)timp014output_linegraphiceq_graphiceq_gain_9 != 12.000M)
			{
				retval = false;
			}

			return retval;
		}

		/// <summary>
		/// IsValidTIMP014Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_10
		/// </summary>
		protected bool IsValidTIMP014Output_LineGRAPHICEQ_GRAPHICEQ_GAIN_10(decimal timp014output_linegraphiceq_graphiceq_gain_10)
		{
			bool retval = true;

			if(timp014output_linegraphiceq_graphiceq_gain_10 < -12.000M || timp014output_linegraphiceq_graphiceq_gain_10 > 12.000M)
			{
				retval = false;
			}
			else if (((int)timp014output_linegraphiceq_graphiceq_gain_10 - -12) % 1 != 0 && (decimal)(int)timp014output_linegraphiceq_graphiceq_gain_10 != 12.000M)
			{
				retval = false;
			}

			return retval;
		}

		/// <summary>
		/// IsValidID
		/// </summary>
		protected bool IsValidID(uint id)
		{
			bool retval = true;

			// 0xFFFFFF00 is the same limit ItemId clamps to, so every id from 0 up to and
			// including it passes.
			if(id < 0x00000000 || id > 0xFFFFFF00)
			{
				retval = false;
			}
			else if (id % 1 != 0 && id != 0xFFFFFF00)
			{
				retval = false;
			}

			return retval;
		}

		/// <summary>
		/// IsValidRmrLabel
		/// </summary>
		protected bool IsValidRmrLabel(string rmrlabel)
		{
			bool retval = true;

			// Null and lengths over 255 fail, so 255 characters pass and 256 fail. Length counts
			// UTF-16 chars, not bytes.
			if(rmrlabel==null || rmrlabel.Length < 0L || rmrlabel.Length > 255L)
			{
				retval = false;
			}

			return retval;
		}

        /// <summary>
        /// Event called when a property changes.
        /// </summary>
        public virtual event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Protected and virtual, so a derived class can intercept or reroute every notification
        /// the setters raise.
        /// </summary>
        protected virtual void OnPropertyChanged(string name)
        {
            // No event is raised when nobody has subscribed or while _SendNotification is false.
            // The name passed is the property's public name, for example "ItemId" for the id.
            if (PropertyChanged != null && _SendNotification)
                PropertyChanged(this, new PropertyChangedEventArgs(name));
        }


    }
}
