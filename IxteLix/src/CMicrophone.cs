/*
 * Models one microphone input's settings on top of CBasicMicrophone. Thirteen values live in a
 * private struct. Each is exposed through a property that clamps numeric input to a fixed range,
 * checks it with an IsValid helper, and raises PropertyChanged only when it stores. Static members
 * give each value's limits, default, step and numeric property ID. GetPayloadData and
 * SetPayloadData turn the values into bytes placed after the base class's own nested payload, and
 * read them back through the same setters. GetValue, SetValue, GetLocalObject and SetLocalObject
 * match a path of ID nodes to this object, address values by property ID, and pass unknown IDs and
 * deeper paths to the base class.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace IxteLix
{
    /// <summary>
    /// Adds thirteen microphone settings to the base microphone. Subscribers of
    /// INotifyPropertyChanged attach to the overriding PropertyChanged event declared at the end of
    /// this class.
    /// </summary>
    public class CMicrophone : CBasicMicrophone, IMicrophone, INotifyPropertyChanged
    {
        #region Structures

        /// <summary>
        /// Sequential layout with one-byte packing fixes the field order with no padding if the
        /// struct is marshalled. The payload methods below write each field by hand rather than
        /// marshalling this struct.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Auto)]
        private struct SMicrophone
        {
            /// <summary>
            /// Holds 0 to 60 in 0.5 steps once written through its property.
            /// </summary>
            public decimal OffAttenuation;
            /// <summary>
            /// Holds 1 to 3 once written through its property.
            /// </summary>
            public Byte DecayRate;
            public Byte MixerSelection;
            /// <summary>
            /// Holds -80 to 0 in 0.5 steps once written through its property.
            /// </summary>
            public decimal AmbientLevel;
            public Byte ReferenceSelectionChannel;
            public Byte ReferenceSelectionObject;
            public Byte NonLinearProcessing;
            /// <summary>
            /// This and the following enable bytes hold 0 or 1 when written through their setters,
            /// because a requested 2 flips the stored value instead of being stored.
            /// </summary>
            public Byte AdaptiveAmbientEnable;
            public Byte ChairmanOverrideEnable;
            public Byte EchoCancelEnable;
            public Byte PowerAmpAdaptiveModeEnable;
            public Byte PushToTalkEnable;
            /// <summary>
            /// Holds -100 to 0 in 0.5 steps once written through its property.
            /// </summary>
            public decimal PushToTalkThreshold;
        }

        #endregion

        #region Variables

        /// <summary>
        /// This is the single backing store for every property. It starts as all zeros, and
        /// SetDefaultValues in the constructor overwrites it.
        /// </summary>
        private SMicrophone _Microphone;

        /// <summary>
        /// This is the gate read by OnPropertyChanged. SetPayloadData clears it so that a payload's
        /// many field writes raise one notification, and restores it afterwards, including on
        /// failure.
        /// </summary>
        private bool _SendNotification = true;

        #endregion

        #region Public Member Functions

        /// <summary>
        /// Defaults are applied through the property setters, so each default passes the same clamp
        /// and validity checks as any later write.
        /// </summary>
        public CMicrophone()
            : base()
        {
            SetDefaultValues();
        }

        /// <summary>
        /// Chains to the default constructor first, so every field holds a valid default before the
        /// source's values are copied over it.
        /// </summary>
        public CMicrophone(CMicrophone microphone)
            : this()
        {
            SetValues(microphone);
        }

        /// <summary>
        /// This finalizer performs no cleanup. As with any finalizer in .NET, its presence still
        /// makes the runtime track each instance for finalization.
        /// </summary>
        ~CMicrophone()
        {

        }

        #region Numeric Properties

        /// <summary>
        /// The setter clamps, then validates, then stores. A value beyond a limit is pulled to that
        /// limit rather than refused, but a value inside the range that is off the 0.5 grid is
        /// dropped without error. Example: 70 becomes 60 and is stored. For 12.3, 12300 % 500 =
        /// 300, so IsValidOffAttenuation fails, the old value stays and no PropertyChanged is
        /// raised.
        /// </summary>
        public decimal OffAttenuation
        {
            get { return _Microphone.OffAttenuation; }
            set 
            {
                decimal new_value = value;

                if (new_value > CMicrophone.OffAttenuation_Max)
                {
                    new_value = CMicrophone.OffAttenuation_Max;
                }
                if (new_value < CMicrophone.OffAttenuation_Min)
                {
                    new_value = CMicrophone.OffAttenuation_Min;
                }
                
                if (IsValidOffAttenuation(new_value))
                {
                    _Microphone.OffAttenuation = new_value;
                    // The event is raised only after a successful store, and only while
                    // _SendNotification is set.
                    OnPropertyChanged("OffAttenuation");
                }     
            }
        }

        /// <summary>
        /// The setter clamps into 1..3, so every byte it receives ends up stored. For example, 0
        /// becomes 1 and 9 becomes 3.
        /// </summary>
        public Byte DecayRate
        {
            get { return _Microphone.DecayRate; }
            set 
            {
                Byte new_value = value;

                if (new_value > CMicrophone.DecayRate_Max)
                {
                    new_value = CMicrophone.DecayRate_Max;
                }
                if (new_value < CMicrophone.DecayRate_Min)
                {
                    new_value = CMicrophone.DecayRate_Min;
                }
                
                if (IsValidDecayRate(new_value))
                {
                    _Microphone.DecayRate = new_value;
                    OnPropertyChanged("DecayRate");
                }     
            }
        }

        /// <summary>
        /// The setter clamps into 1..10, and IsValidMixerSelection accepts that whole range, so
        /// every input is stored. For example, 0 becomes 1 and 200 becomes 10.
        /// </summary>
        public Byte MixerSelection
        {
            get { return _Microphone.MixerSelection; }
            set 
            {
                Byte new_value = value;

                if (new_value > CMicrophone.MixerSelection_Max)
                {
                    new_value = CMicrophone.MixerSelection_Max;
                }
                if (new_value < CMicrophone.MixerSelection_Min)
                {
                    new_value = CMicrophone.MixerSelection_Min;
                }
                
                if (IsValidMixerSelection(new_value))
                {
                    _Microphone.MixerSelection = new_value;
                    OnPropertyChanged("MixerSelection");
                }     
            }
        }

        /// <summary>
        /// Follows the same clamp-then-grid rule as OffAttenuation over -80..0. For example, -100
        /// is pulled up to -80 and stored, and -12.5 is stored. For -12.25, -12250 % 500 = -250, so
        /// that value is ignored.
        /// </summary>
        public decimal AmbientLevel
        {
            get { return _Microphone.AmbientLevel; }
            set 
            {
                decimal new_value = value;

                if (new_value > CMicrophone.AmbientLevel_Max)
                {
                    new_value = CMicrophone.AmbientLevel_Max;
                }
                if (new_value < CMicrophone.AmbientLevel_Min)
                {
                    new_value = CMicrophone.AmbientLevel_Min;
                }
                
                if (IsValidAmbientLevel(new_value))
                {
                    _Microphone.AmbientLevel = new_value;
                    OnPropertyChanged("AmbientLevel");
                }     
            }
        }

        /// <summary>
        /// The setter clamps into 1..20. For example, 0 becomes 1 and 21 becomes 20, and every
        /// input is stored.
        /// </summary>
        public Byte ReferenceSelectionChannel
        {
            get { return _Microphone.ReferenceSelectionChannel; }
            set 
            {
                Byte new_value = value;

                if (new_value > CMicrophone.ReferenceSelectionChannel_Max)
                {
                    new_value = CMicrophone.ReferenceSelectionChannel_Max;
                }
                if (new_value < CMicrophone.ReferenceSelectionChannel_Min)
                {
                    new_value = CMicrophone.ReferenceSelectionChannel_Min;
                }
                
                if (IsValidReferenceSelectionChannel(new_value))
                {
                    _Microphone.ReferenceSelectionChannel = new_value;
                    OnPropertyChanged("ReferenceSelectionChannel");
                }     
            }
        }

        /// <summary>
        /// A Byte already spans 0..255, so neither clamp branch ever changes the value and every
        /// value is stored.
        /// </summary>
        public Byte ReferenceSelectionObject
        {
            get { return _Microphone.ReferenceSelectionObject; }
            set 
            {
                Byte new_value = value;

                if (new_value > CMicrophone.ReferenceSelectionObject_Max)
                {
                    new_value = CMicrophone.ReferenceSelectionObject_Max;
                }
                if (new_value < CMicrophone.ReferenceSelectionObject_Min)
                {
                    new_value = CMicrophone.ReferenceSelectionObject_Min;
                }
                
                if (IsValidReferenceSelectionObject(new_value))
                {
                    _Microphone.ReferenceSelectionObject = new_value;
                    OnPropertyChanged("ReferenceSelectionObject");
                }     
            }
        }

        /// <summary>
        /// The setter clamps into 0..3. Only the upper branch can act on a Byte; for example, 7
        /// becomes 3.
        /// </summary>
        public Byte NonLinearProcessing
        {
            get { return _Microphone.NonLinearProcessing; }
            set 
            {
                Byte new_value = value;

                if (new_value > CMicrophone.NonLinearProcessing_Max)
                {
                    new_value = CMicrophone.NonLinearProcessing_Max;
                }
                if (new_value < CMicrophone.NonLinearProcessing_Min)
                {
                    new_value = CMicrophone.NonLinearProcessing_Min;
                }
                
                if (IsValidNonLinearProcessing(new_value))
                {
                    _Microphone.NonLinearProcessing = new_value;
                    OnPropertyChanged("NonLinearProcessing");
                }     
            }
        }

        /// <summary>
        /// Accepts 0, 1 or 2. 0 and 1 are stored as given, while 2 acts as a toggle command.
        /// Example: with 0 stored, setting 2 stores 1; setting 2 again returns it to 0. Values
        /// above 2 fail the validity check and are ignored with no notification.
        /// </summary>
        public Byte AdaptiveAmbientEnable
        {
            get { return _Microphone.AdaptiveAmbientEnable; }
            set 
            {
                if (IsValidAdaptiveAmbientEnable(value))
                {
                    // Incrementing from 0 and decrementing otherwise keeps the stored value in
                    // 0..1, given it was 0 or 1 before.
                    if (value == 2)
                    {
                        if (_Microphone.AdaptiveAmbientEnable == 0)
                        {
                            _Microphone.AdaptiveAmbientEnable++;
                        }
                        else
                        {
                            _Microphone.AdaptiveAmbientEnable--;
                        }
                    }
                    else
                    {
                        _Microphone.AdaptiveAmbientEnable = value;
                    }
                    // The event is raised even when the written value equals the old one, so
                    // repeated writes of 0 each notify.
                    OnPropertyChanged("AdaptiveAmbientEnable");
                }
            }
        }

        /// <summary>
        /// Follows the same three-way rule as AdaptiveAmbientEnable: 0 and 1 are stored, 2 flips
        /// the current state, and anything higher is ignored.
        /// </summary>
        public Byte ChairmanOverrideEnable
        {
            get { return _Microphone.ChairmanOverrideEnable; }
            set 
            {
                if (IsValidChairmanOverrideEnable(value))
                {
                    if (value == 2)
                    {
                        if (_Microphone.ChairmanOverrideEnable == 0)
                        {
                            _Microphone.ChairmanOverrideEnable++;
                        }
                        else
                        {
                            _Microphone.ChairmanOverrideEnable--;
                        }
                    }
                    else
                    {
                        _Microphone.ChairmanOverrideEnable = value;
                    }
                    OnPropertyChanged("ChairmanOverrideEnable");
                }
            }
        }

        /// <summary>
        /// Follows the same 0/1 store and 2 toggle rule. SetPayloadData and SetValue pass raw bytes
        /// here, so a 2 arriving from either one also flips the state.
        /// </summary>
        public Byte EchoCancelEnable
        {
            get { return _Microphone.EchoCancelEnable; }
            set 
            {
                if (IsValidEchoCancelEnable(value))
                {
                    if (value == 2)
                    {
                        if (_Microphone.EchoCancelEnable == 0)
                        {
                            _Microphone.EchoCancelEnable++;
                        }
                        else
                        {
                            _Microphone.EchoCancelEnable--;
                        }
                    }
                    else
                    {
                        _Microphone.EchoCancelEnable = value;
                    }
                    OnPropertyChanged("EchoCancelEnable");
                }
            }
        }

        /// <summary>
        /// Follows the same 0/1 store and 2 toggle rule as the other enable properties.
        /// </summary>
        public Byte PowerAmpAdaptiveModeEnable
        {
            get { return _Microphone.PowerAmpAdaptiveModeEnable; }
            set 
            {
                if (IsValidPowerAmpAdaptiveModeEnable(value))
                {
                    if (value == 2)
                    {
                        if (_Microphone.PowerAmpAdaptiveModeEnable == 0)
                        {
                            _Microphone.PowerAmpAdaptiveModeEnable++;
                        }
                        else
                        {
                            _Microphone.PowerAmpAdaptiveModeEnable--;
                        }
                    }
                    else
                    {
                        _Microphone.PowerAmpAdaptiveModeEnable = value;
                    }
                    OnPropertyChanged("PowerAmpAdaptiveModeEnable");
                }
            }
        }

        /// <summary>
        /// Follows the same 0/1/2 rule. Toggling this flag leaves PushToTalkThreshold as it was.
        /// </summary>
        public Byte PushToTalkEnable
        {
            get { return _Microphone.PushToTalkEnable; }
            set 
            {
                if (IsValidPushToTalkEnable(value))
                {
                    if (value == 2)
                    {
                        if (_Microphone.PushToTalkEnable == 0)
                        {
                            _Microphone.PushToTalkEnable++;
                        }
                        else
                        {
                            _Microphone.PushToTalkEnable--;
                        }
                    }
                    else
                    {
                        _Microphone.PushToTalkEnable = value;
                    }
                    OnPropertyChanged("PushToTalkEnable");
                }
            }
        }

        /// <summary>
        /// The setter clamps into -100..0, then holds the value to the 0.5 grid. For example, 5
        /// becomes 0 and -150 becomes -100, and both are stored. -30.5 is stored, while -30.3 gives
        /// -30300 % 500 = -300 and is ignored.
        /// </summary>
        public decimal PushToTalkThreshold
        {
            get { return _Microphone.PushToTalkThreshold; }
            set 
            {
                decimal new_value = value;

                if (new_value > CMicrophone.PushToTalkThreshold_Max)
                {
                    new_value = CMicrophone.PushToTalkThreshold_Max;
                }
                if (new_value < CMicrophone.PushToTalkThreshold_Min)
                {
                    new_value = CMicrophone.PushToTalkThreshold_Min;
                }
                
                if (IsValidPushToTalkThreshold(new_value))
                {
                    _Microphone.PushToTalkThreshold = new_value;
                    OnPropertyChanged("PushToTalkThreshold");
                }     
            }
        }
        #endregion

        #region Property Parameters

        #region OffAttenuation Property

        /// <summary>
        /// This is the upper bound used by the OffAttenuation setter's clamp. IsValidOffAttenuation
        /// repeats 60 as a literal, so the two must change together.
        /// </summary>
        public static decimal OffAttenuation_Max 
        {
            get { return 60.00M; }
        }

        public static decimal OffAttenuation_Min 
        {
            get { return 0.00M; }
        }

        /// <summary>
        /// This matches the value SetDefaultValues writes. That method uses its own literals rather
        /// than reading the _Default members, so defaults must be kept in step by hand.
        /// </summary>
        public static decimal OffAttenuation_Default 
        {
            get { return 0; }
        }

        /// <summary>
        /// IsValidOffAttenuation reads this step and scales it by 1000, so values are checked as
        /// multiples of 500 in thousandths.
        /// </summary>
        public static decimal OffAttenuation_Increment 
        {
            get { return 0.50M; }
        }

        /// <summary>
        /// The precision, read-only flag, array count and description members for every property
        /// return fixed values. Nothing else in this class reads them.
        /// </summary>
        public static Byte OffAttenuation_Precision 
        {
            get { return 1; }
        }

        public static bool OffAttenuation_ReadOnly 
        {
            get { return false; }
        }

        public static UInt32 OffAttenuation_ArrayCount 
        {
            get { return 0; }
        }

        public static string OffAttenuation_Description 
        {
            get { return "OffAttenuation will set the off attenuation value."; }
        }
        
        /// <summary>
        /// This matches the case label GetValue and SetValue use for OffAttenuation. Those switches
        /// use literal numbers, so changing an ID means editing all three places.
        /// </summary>
        public static UInt32 OffAttenuation_PropertyID
        {
            get { return 11; }
        }

        #endregion

        #region DecayRate Property

        /// <summary>
        /// This bound feeds DecayRate's clamp. IsValidDecayRate repeats 1 and 3 as literals.
        /// </summary>
        public static Byte DecayRate_Max 
        {
            get { return 3; }
        }

        public static Byte DecayRate_Min 
        {
            get { return 1; }
        }

        public static Byte DecayRate_Default 
        {
            get { return 1; }
        }

        public static Byte DecayRate_Increment 
        {
            get { return 1; }
        }

        public static Byte DecayRate_Precision 
        {
            get { return 1; }
        }

        public static bool DecayRate_ReadOnly 
        {
            get { return false; }
        }

        public static UInt32 DecayRate_ArrayCount 
        {
            get { return 0; }
        }

        public static string DecayRate_Description 
        {
            get { return "DecayRate will set the decay rate. 1 = slow, 2 = medium, 3 = fast."; }
        }
        
        /// <summary>
        /// This is the ID that GetValue and SetValue switch on as the literal 12.
        /// </summary>
        public static UInt32 DecayRate_PropertyID
        {
            get { return 12; }
        }

        #endregion

        #region MixerSelection Property

        /// <summary>
        /// IsValidMixerSelection repeats the upper bound 10 as a literal.
        /// </summary>
        public static Byte MixerSelection_Max 
        {
            get { return 10; }
        }

        public static Byte MixerSelection_Min 
        {
            get { return 1; }
        }

        public static Byte MixerSelection_Default 
        {
            get { return 1; }
        }

        public static Byte MixerSelection_Increment 
        {
            get { return 1; }
        }

        public static Byte MixerSelection_Precision 
        {
            get { return 1; }
        }

        public static bool MixerSelection_ReadOnly 
        {
            get { return false; }
        }

        public static UInt32 MixerSelection_ArrayCount 
        {
            get { return 0; }
        }

        public static string MixerSelection_Description 
        {
            get { return "The range of this property is the number of gating objects in the device."; }
        }
        
        public static UInt32 MixerSelection_PropertyID
        {
            get { return 13; }
        }

        #endregion

        #region AmbientLevel Property

        /// <summary>
        /// The upper bound for AmbientLevel is 0, so a stored ambient level is never positive.
        /// </summary>
        public static decimal AmbientLevel_Max 
        {
            get { return 0; }
        }

        public static decimal AmbientLevel_Min 
        {
            get { return -80; }
        }

        public static decimal AmbientLevel_Default 
        {
            get { return 0; }
        }

        /// <summary>
        /// IsValidAmbientLevel reads this step as 500 units after its scaling by 1000.
        /// </summary>
        public static decimal AmbientLevel_Increment 
        {
            get { return 0.50M; }
        }

        public static Byte AmbientLevel_Precision 
        {
            get { return 1; }
        }

        public static bool AmbientLevel_ReadOnly 
        {
            get { return false; }
        }

        public static UInt32 AmbientLevel_ArrayCount 
        {
            get { return 0; }
        }

        public static string AmbientLevel_Description 
        {
            get { return "AmbientLevel will set the level of ambient noise to a specific level."; }
        }
        
        public static UInt32 AmbientLevel_PropertyID
        {
            get { return 14; }
        }

        #endregion

        #region ReferenceSelectionChannel Property

        /// <summary>
        /// The channel range is 1..20. The literal 20 also appears in
        /// IsValidReferenceSelectionChannel.
        /// </summary>
        public static Byte ReferenceSelectionChannel_Max 
        {
            get { return 20; }
        }

        public static Byte ReferenceSelectionChannel_Min 
        {
            get { return 1; }
        }

        public static Byte ReferenceSelectionChannel_Default 
        {
            get { return 1; }
        }

        public static Byte ReferenceSelectionChannel_Increment 
        {
            get { return 1; }
        }

        public static Byte ReferenceSelectionChannel_Precision 
        {
            get { return 1; }
        }

        public static bool ReferenceSelectionChannel_ReadOnly 
        {
            get { return false; }
        }

        public static UInt32 ReferenceSelectionChannel_ArrayCount 
        {
            get { return 0; }
        }

        public static string ReferenceSelectionChannel_Description 
        {
            get { return "ReferenceSelectionChannel will select the output channel used for echo cancellation."; }
        }
        
        public static UInt32 ReferenceSelectionChannel_PropertyID
        {
            get { return 15; }
        }

        #endregion

        #region ReferenceSelectionObject Property

        /// <summary>
        /// 255 is the largest Byte, so this bound never narrows a Byte input.
        /// </summary>
        public static Byte ReferenceSelectionObject_Max 
        {
            get { return 255; }
        }

        public static Byte ReferenceSelectionObject_Min 
        {
            get { return 0; }
        }

        public static Byte ReferenceSelectionObject_Default 
        {
            get { return 0; }
        }

        public static Byte ReferenceSelectionObject_Increment 
        {
            get { return 1; }
        }

        public static Byte ReferenceSelectionObject_Precision 
        {
            get { return 1; }
        }

        public static bool ReferenceSelectionObject_ReadOnly 
        {
            get { return false; }
        }

        public static UInt32 ReferenceSelectionObject_ArrayCount 
        {
            get { return 0; }
        }

        public static string ReferenceSelectionObject_Description 
        {
            get { return "ReferenceSelectionObject will select the output object used for echo cancellation."; }
        }
        
        public static UInt32 ReferenceSelectionObject_PropertyID
        {
            get { return 16; }
        }

        #endregion

        #region NonLinearProcessing Property

        public static Byte NonLinearProcessing_Max 
        {
            get { return 3; }
        }

        public static Byte NonLinearProcessing_Min 
        {
            get { return 0; }
        }

        public static Byte NonLinearProcessing_Default 
        {
            get { return 0; }
        }

        public static Byte NonLinearProcessing_Increment 
        {
            get { return 1; }
        }

        public static Byte NonLinearProcessing_Precision 
        {
            get { return 1; }
        }

        public static bool NonLinearProcessing_ReadOnly 
        {
            get { return false; }
        }

        public static UInt32 NonLinearProcessing_ArrayCount 
        {
            get { return 0; }
        }

        public static string NonLinearProcessing_Description 
        {
            get { return "NonLinearProcessing set the type of non linear processing. 0 = off, 1 = soft, 2 = medium, 3 = aggressive."; }
        }
        
        public static UInt32 NonLinearProcessing_PropertyID
        {
            // This is the ID that GetValue and SetValue switch on as the literal 17.
            get { return 17; }
        }

        #endregion

        #region AdaptiveAmbientEnable Property

        /// <summary>
        /// A maximum of 2 admits the toggle command rather than a third stored state, because the
        /// setter never stores 2.
        /// </summary>
        public static Byte AdaptiveAmbientEnable_Max 
        {
            get { return 2; }
        }

        public static Byte AdaptiveAmbientEnable_Min 
        {
            get { return 0; }
        }

        public static Byte AdaptiveAmbientEnable_Default 
        {
            get { return 0; }
        }

        public static Byte AdaptiveAmbientEnable_Increment 
        {
            get { return 1; }
        }

        public static Byte AdaptiveAmbientEnable_Precision 
        {
            get { return 1; }
        }

        public static bool AdaptiveAmbientEnable_ReadOnly 
        {
            get { return false; }
        }

        public static UInt32 AdaptiveAmbientEnable_ArrayCount 
        {
            get { return 0; }
        }

        public static string AdaptiveAmbientEnable_Description 
        {
            get { return "AdaptiveAmbientEnable will enable the automatic setting of the ambient noise level."; }
        }
        
        /// <summary>
        /// The IDs for the enable flags and the push-to-talk threshold run from 65542 to 65547,
        /// apart from the 11..17 block used by the other values. The switch labels in GetValue and
        /// SetValue repeat these numbers.
        /// </summary>
        public static UInt32 AdaptiveAmbientEnable_PropertyID
        {
            get { return 65542; }
        }

        #endregion

        #region ChairmanOverrideEnable Property

        public static Byte ChairmanOverrideEnable_Max 
        {
            get { return 2; }
        }

        public static Byte ChairmanOverrideEnable_Min 
        {
            get { return 0; }
        }

        public static Byte ChairmanOverrideEnable_Default 
        {
            get { return 0; }
        }

        public static Byte ChairmanOverrideEnable_Increment 
        {
            get { return 1; }
        }

        public static Byte ChairmanOverrideEnable_Precision 
        {
            get { return 1; }
        }

        public static bool ChairmanOverrideEnable_ReadOnly 
        {
            get { return false; }
        }

        public static UInt32 ChairmanOverrideEnable_ArrayCount 
        {
            get { return 0; }
        }

        public static string ChairmanOverrideEnable_Description 
        {
            get { return "ChairmanOverrideEnable will allow a microphone to override the volumes of the other microphones."; }
        }
        
        public static UInt32 ChairmanOverrideEnable_PropertyID
        {
            get { return 65543; }
        }

        #endregion

        #region EchoCancelEnable Property

        public static Byte EchoCancelEnable_Max 
        {
            get { return 2; }
        }

        public static Byte EchoCancelEnable_Min 
        {
            get { return 0; }
        }

        public static Byte EchoCancelEnable_Default 
        {
            get { return 0; }
        }

        public static Byte EchoCancelEnable_Increment 
        {
            get { return 1; }
        }

        public static Byte EchoCancelEnable_Precision 
        {
            get { return 1; }
        }

        public static bool EchoCancelEnable_ReadOnly 
        {
            get { return false; }
        }

        public static UInt32 EchoCancelEnable_ArrayCount 
        {
            get { return 0; }
        }

        public static string EchoCancelEnable_Description 
        {
            get { return "EchoCancelEnable will enable auto echo cancellation."; }
        }
        
        public static UInt32 EchoCancelEnable_PropertyID
        {
            get { return 65544; }
        }

        #endregion

        #region PowerAmpAdaptiveModeEnable Property

        public static Byte PowerAmpAdaptiveModeEnable_Max 
        {
            get { return 2; }
        }

        public static Byte PowerAmpAdaptiveModeEnable_Min 
        {
            get { return 0; }
        }

        public static Byte PowerAmpAdaptiveModeEnable_Default 
        {
            get { return 0; }
        }

        public static Byte PowerAmpAdaptiveModeEnable_Increment 
        {
            get { return 1; }
        }

        public static Byte PowerAmpAdaptiveModeEnable_Precision 
        {
            get { return 1; }
        }

        public static bool PowerAmpAdaptiveModeEnable_ReadOnly 
        {
            get { return false; }
        }

        public static UInt32 PowerAmpAdaptiveModeEnable_ArrayCount 
        {
            get { return 0; }
        }

        public static string PowerAmpAdaptiveModeEnable_Description 
        {
            get { return "PowerAmpAdaptiveModeEnable will enable the adaptive ambient level adjustment on a power amp device."; }
        }
        
        public static UInt32 PowerAmpAdaptiveModeEnable_PropertyID
        {
            get { return 65545; }
        }

        #endregion

        #region PushToTalkEnable Property

        public static Byte PushToTalkEnable_Max 
        {
            get { return 2; }
        }

        public static Byte PushToTalkEnable_Min 
        {
            get { return 0; }
        }

        public static Byte PushToTalkEnable_Default 
        {
            get { return 0; }
        }

        public static Byte PushToTalkEnable_Increment 
        {
            get { return 1; }
        }

        public static Byte PushToTalkEnable_Precision 
        {
            get { return 1; }
        }

        public static bool PushToTalkEnable_ReadOnly 
        {
            get { return false; }
        }

        public static UInt32 PushToTalkEnable_ArrayCount 
        {
            get { return 0; }
        }

        public static string PushToTalkEnable_Description 
        {
            get { return "PushToTalkEnable will enable push to talk functionality of a microphone."; }
        }
        
        public static UInt32 PushToTalkEnable_PropertyID
        {
            get { return 65546; }
        }

        #endregion

        #region PushToTalkThreshold Property

        /// <summary>
        /// The threshold range is -100..0. IsValidPushToTalkThreshold repeats -100 and 0 as
        /// literals.
        /// </summary>
        public static decimal PushToTalkThreshold_Max 
        {
            get { return 0; }
        }

        public static decimal PushToTalkThreshold_Min 
        {
            get { return -100; }
        }

        public static decimal PushToTalkThreshold_Default 
        {
            get { return 0; }
        }

        /// <summary>
        /// IsValidPushToTalkThreshold reads this step as its grid.
        /// </summary>
        public static decimal PushToTalkThreshold_Increment 
        {
            get { return 0.50M; }
        }

        public static Byte PushToTalkThreshold_Precision 
        {
            get { return 1; }
        }

        public static bool PushToTalkThreshold_ReadOnly 
        {
            get { return false; }
        }

        public static UInt32 PushToTalkThreshold_ArrayCount 
        {
            get { return 0; }
        }

        public static string PushToTalkThreshold_Description 
        {
            get { return "PushToTalkThreshold will set the level at which the object will start processing the audio."; }
        }
        
        public static UInt32 PushToTalkThreshold_PropertyID
        {
            get { return 65547; }
        }

        #endregion


        #endregion

        #region Methods

        /// <summary>
        /// Base defaults are set first, then each value here through its setter, so each write
        /// raises PropertyChanged while notifications are on. These literals duplicate the _Default
        /// members.
        /// </summary>
        public override void SetDefaultValues()
        {
            base.SetDefaultValues();

            OffAttenuation = 0.0M;
            DecayRate = 1;
            MixerSelection = 1;
            AmbientLevel = 0.0M;
            ReferenceSelectionChannel = 1;
            ReferenceSelectionObject = 0;
            NonLinearProcessing = 0;
            // Writing 0 stores 0 directly, whereas writing 2 would toggle the flag instead of
            // setting it.
            AdaptiveAmbientEnable = 0;
            ChairmanOverrideEnable = 0;
            EchoCancelEnable = 0;
            PowerAmpAdaptiveModeEnable = 0;
            PushToTalkEnable = 0;
            PushToTalkThreshold = 0.0M;
        }

        /// <summary>
        /// Copies the base part, then each of the thirteen values through the setters. The setters
        /// re-check every value, so a source whose values are all valid copies exactly. The enable
        /// bytes also copy exactly, since the source's own setters only ever store 0 or 1 in them.
        /// </summary>
        public void SetValues(CMicrophone microphone)
        {
            base.SetValues(microphone);

            OffAttenuation = microphone.OffAttenuation;
            DecayRate = microphone.DecayRate;
            MixerSelection = microphone.MixerSelection;
            AmbientLevel = microphone.AmbientLevel;
            ReferenceSelectionChannel = microphone.ReferenceSelectionChannel;
            ReferenceSelectionObject = microphone.ReferenceSelectionObject;
            NonLinearProcessing = microphone.NonLinearProcessing;
            AdaptiveAmbientEnable = microphone.AdaptiveAmbientEnable;
            ChairmanOverrideEnable = microphone.ChairmanOverrideEnable;
            EchoCancelEnable = microphone.EchoCancelEnable;
            PowerAmpAdaptiveModeEnable = microphone.PowerAmpAdaptiveModeEnable;
            PushToTalkEnable = microphone.PushToTalkEnable;
            PushToTalkThreshold = microphone.PushToTalkThreshold;
        }

        /// <summary>
        /// The type check comes first, so the casts that follow cannot fail. The struct fields are
        /// compared directly, bypassing the getters. Decimals compare by value, so 0.5M equals
        /// 0.50M.
        /// </summary>
        public override bool Equals(object other)
        {
            return (other is CMicrophone) &&
                base.Equals(other) &&
                (_Microphone.OffAttenuation == ((CMicrophone)other)._Microphone.OffAttenuation) &&
                (_Microphone.DecayRate == ((CMicrophone)other)._Microphone.DecayRate) &&
                (_Microphone.MixerSelection == ((CMicrophone)other)._Microphone.MixerSelection) &&
                (_Microphone.AmbientLevel == ((CMicrophone)other)._Microphone.AmbientLevel) &&
                (_Microphone.ReferenceSelectionChannel == ((CMicrophone)other)._Microphone.ReferenceSelectionChannel) &&
                (_Microphone.ReferenceSelectionObject == ((CMicrophone)other)._Microphone.ReferenceSelectionObject) &&
                (_Microphone.NonLinearProcessing == ((CMicrophone)other)._Microphone.NonLinearProcessing) &&
                (_Microphone.AdaptiveAmbientEnable == ((CMicrophone)other)._Microphone.AdaptiveAmbientEnable) &&
                (_Microphone.ChairmanOverrideEnable == ((CMicrophone)other)._Microphone.ChairmanOverrideEnable) &&
                (_Microphone.EchoCancelEnable == ((CMicrophone)other)._Microphone.EchoCancelEnable) &&
                (_Microphone.PowerAmpAdaptiveModeEnable == ((CMicrophone)other)._Microphone.PowerAmpAdaptiveModeEnable) &&
                (_Microphone.PushToTalkEnable == ((CMicrophone)other)._Microphone.PushToTalkEnable) &&
                (_Microphone.PushToTalkThreshold == ((CMicrophone)other)._Microphone.PushToTalkThreshold);
        }

        /// <summary>
        /// Hashes only the base part. Objects equal here also pass base.Equals, so the hash stays
        /// consistent as long as the base class keeps its own Equals and GetHashCode in step.
        /// </summary>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        /// <summary>
        /// Re-runs every field's validator over the stored values. The setters only store values
        /// that pass, so a false result here points to the base part or to a struct changed without
        /// the setters.
        /// </summary>
        public override bool IsValid()
        {
            return base.IsValid() &&
                IsValidOffAttenuation(_Microphone.OffAttenuation) &&
                IsValidDecayRate(_Microphone.DecayRate) &&
                IsValidMixerSelection(_Microphone.MixerSelection) &&
                IsValidAmbientLevel(_Microphone.AmbientLevel) &&
                IsValidReferenceSelectionChannel(_Microphone.ReferenceSelectionChannel) &&
                IsValidReferenceSelectionObject(_Microphone.ReferenceSelectionObject) &&
                IsValidNonLinearProcessing(_Microphone.NonLinearProcessing) &&
                IsValidAdaptiveAmbientEnable(_Microphone.AdaptiveAmbientEnable) &&
                IsValidChairmanOverrideEnable(_Microphone.ChairmanOverrideEnable) &&
                IsValidEchoCancelEnable(_Microphone.EchoCancelEnable) &&
                IsValidPowerAmpAdaptiveModeEnable(_Microphone.PowerAmpAdaptiveModeEnable) &&
                IsValidPushToTalkEnable(_Microphone.PushToTalkEnable) &&
                IsValidPushToTalkThreshold(_Microphone.PushToTalkThreshold);
        }

        /// <summary>
        /// Let L be the base payload's PayloadLength. Bytes 0..L-1 hold the serialized base
        /// payload. Then come OffAttenuation in a 16-byte slot at L, DecayRate at L+16 and
        /// MixerSelection at L+17. AmbientLevel fills the 16-byte slot at L+18, and the eight bytes
        /// from ReferenceSelectionChannel to PushToTalkEnable sit at L+34..L+41.
        /// PushToTalkThreshold fills the slot at L+42, for L+58 bytes in all; SetPayloadData reads
        /// the same offsets.
        /// </summary>
        public override bool GetPayloadData(out C1Packet.SPayload payload)
        {
            bool return_value = true;

            // The header is initialised before the try, so the out parameter is assigned even if
            // building the body throws.
            C1Packet.InitPayload(out payload, (UInt32)EPayloadType.PT_Microphone, 3);

            try
            {
                C1Packet.SPayload basic_microphone_payload;
                base.GetPayloadData(out basic_microphone_payload);

                UInt32 current_byte = 0;
                // Three sizeof(decimal) slots of 16 bytes each and ten single bytes add 58 bytes
                // to the base length.
                UInt32 payload_size = basic_microphone_payload.Header.PayloadLength + sizeof(decimal) + sizeof(byte) + sizeof(byte) + sizeof(decimal) + sizeof(byte) + sizeof(byte) + sizeof(byte) + sizeof(byte) + sizeof(byte) + sizeof(byte) + sizeof(byte) + sizeof(byte) + sizeof(decimal);
                // A new byte array starts zeroed, so the 12 bytes after each 4-byte float inside
                // its slot stay 0.
                payload.Payload = new Byte[payload_size];

                // The base payload bytes go first. The cursor then moves by the base payload's
                // declared PayloadLength, which is the same figure counted in payload_size.
                C1Packet.PayloadToByteArray(basic_microphone_payload).CopyTo(payload.Payload, current_byte);
                current_byte = current_byte + basic_microphone_payload.Header.PayloadLength;

                // Each decimal is narrowed to a 4-byte float in the machine's byte order from
                // BitConverter. Multiples of 0.5 within these ranges are exact in float, so the
                // value survives the round trip. The cursor still moves by the full 16-byte slot.
                BitConverter.GetBytes((float)_Microphone.OffAttenuation).CopyTo(payload.Payload, current_byte);
                current_byte = current_byte + sizeof(decimal);
                // The post-increment writes at the cursor and then advances it one byte, which
                // keeps these single-byte fields packed end to end.
                payload.Payload[current_byte++] = _Microphone.DecayRate;
                payload.Payload[current_byte++] = _Microphone.MixerSelection;
                BitConverter.GetBytes((float)_Microphone.AmbientLevel).CopyTo(payload.Payload, current_byte);
                current_byte = current_byte + sizeof(decimal);
                payload.Payload[current_byte++] = _Microphone.ReferenceSelectionChannel;
                payload.Payload[current_byte++] = _Microphone.ReferenceSelectionObject;
                payload.Payload[current_byte++] = _Microphone.NonLinearProcessing;
                payload.Payload[current_byte++] = _Microphone.AdaptiveAmbientEnable;
                payload.Payload[current_byte++] = _Microphone.ChairmanOverrideEnable;
                payload.Payload[current_byte++] = _Microphone.EchoCancelEnable;
                payload.Payload[current_byte++] = _Microphone.PowerAmpAdaptiveModeEnable;
                payload.Payload[current_byte++] = _Microphone.PushToTalkEnable;
                BitConverter.GetBytes((float)_Microphone.PushToTalkThreshold).CopyTo(payload.Payload, current_byte);
                current_byte = current_byte + sizeof(decimal);

                // set the payload length
                C1Packet.CalculatePayloadLength(ref payload);
            }
            catch
            {
                // Any exception while building or copying becomes a false result. The payload then
                // keeps its initialised header and whatever body was already assigned.
                return_value = false;
            }

            return return_value;
        }

        /// <summary>
        /// Accepts only a PT_Microphone payload and otherwise returns false without touching state.
        /// The body is read at the offsets GetPayloadData writes, and each field goes through its
        /// property setter, so clamps and grid checks apply. An off-grid float leaves the old
        /// value, and an enable byte of 2 flips the current state rather than storing 2.
        /// </summary>
        public override bool SetPayloadData(C1Packet.SPayload payload, bool isCopy = false, bool sendNotifications = true)
        {
            bool return_value = true;

            if (payload.Header.PayloadType == (UInt32)EPayloadType.PT_Microphone)
            {
                try 
                {
                    // With notifications off, every setter below stays silent, and one combined
                    // Microphone change is raised at the end instead.
                    if (!sendNotifications)
                    {
                        _SendNotification = false;
                    }

                    UInt32 current_byte = 0;
                    // Parses the nested base payload from the front of the body and advances
                    // current_byte past it, so the fields below start right after it.
                    C1Packet.SPayload fader_payload = C1Packet.ByteArrayToPayload(payload.Payload, ref current_byte);
                    base.SetPayloadData(fader_payload, isCopy, sendNotifications);

                    // The float is read back as a decimal, and the cursor skips the whole 16-byte
                    // slot the writer reserved. A body shorter than this layout throws here or
                    // further on, and the method reports false.
                    OffAttenuation = (decimal)BitConverter.ToSingle(payload.Payload, (int)current_byte);
                    current_byte = current_byte + sizeof(decimal);
                    DecayRate = payload.Payload[current_byte++];
                    MixerSelection = payload.Payload[current_byte++];
                    AmbientLevel = (decimal)BitConverter.ToSingle(payload.Payload, (int)current_byte);
                    current_byte = current_byte + sizeof(decimal);
                    ReferenceSelectionChannel = payload.Payload[current_byte++];
                    ReferenceSelectionObject = payload.Payload[current_byte++];
                    NonLinearProcessing = payload.Payload[current_byte++];
                    AdaptiveAmbientEnable = payload.Payload[current_byte++];
                    ChairmanOverrideEnable = payload.Payload[current_byte++];
                    EchoCancelEnable = payload.Payload[current_byte++];
                    PowerAmpAdaptiveModeEnable = payload.Payload[current_byte++];
                    PushToTalkEnable = payload.Payload[current_byte++];
                    PushToTalkThreshold = (decimal)BitConverter.ToSingle(payload.Payload, (int)current_byte);
                    current_byte = current_byte + sizeof(decimal);

                    // The gate is reopened before raising the event, since OnPropertyChanged
                    // checks _SendNotification and would otherwise drop the combined event.
                    if (!sendNotifications)
                    {
                        _SendNotification = true;
                        OnPropertyChanged("Microphone");
                    }
                }
                catch
                {
                    // Reopening the gate on failure lets later property writes notify. Fields
                    // assigned before the exception keep their new values.
                    if (!sendNotifications) { _SendNotification = true; }
                    return_value = false;
                }
            
            }
            else
            {
                return_value = false;
            }

            return return_value;
        }

        /// <summary>
        /// With addNode set, appends an input-type node carrying this object's ID to the given path
        /// and stores the result in LocationID. Example: a two-node parent path yields a three-node
        /// LocationID whose last node belongs to this object. The base call then receives that
        /// stored path with addNode false, so no second node is appended. When addNode is false,
        /// the nodes argument is not used and the current LocationID.IDNode is passed on.
        /// </summary>
        public override void SetLocationNodes(CIDNode[] nodes, bool addNode = true)
        {
            if (addNode)
            {
                CIDNode id_node = new CIDNode();
                id_node.ObjectID = this.ID;
                id_node.Type = (UInt16)ENodeType.NT_Input;

                // create the new location_id
                CIDNode[] new_id_nodes = new CIDNode[nodes.Length + 1];
                C1Packet.SPayload id_node_payload;
                // Copying into a new array leaves the caller's array itself unmodified.
                for (int i = 0; i < nodes.Length; i++)
                {
                    new_id_nodes[i] = nodes[i];
                }
                new_id_nodes[new_id_nodes.Length - 1] = id_node;

                LocationID.VersionNumber = 1;
                // Count is a Byte, so the path must stay under 256 nodes for Count to match the
                // array length.
                LocationID.Count = (Byte)new_id_nodes.Length;
                LocationID.IDNode = new_id_nodes;

                // TotalSize comes from serializing LocationID after its nodes, version and count
                // are set, so it reflects the new node list.
                LocationID.GetPayloadData(out id_node_payload);
                LocationID.TotalSize = id_node_payload.Header.PayloadLength;
            }

            base.SetLocationNodes(LocationID.IDNode, false);
        }

        /// <summary>
        /// Treats this object's LocationID as a prefix of the requested path. With this object at
        /// [A,B]: [A,B] returns this, [A,B,C] goes to GetLocalObjectFromChild, and [A,X] or [A]
        /// returns null.
        /// </summary>
        public override object GetLocalObject(CLocationID locationid)
        {
            object return_value = null;

            CLocationID object_location_id = LocationID;

            // A request shorter than this object's own path can name neither it nor a child.
            if (object_location_id.Count <= locationid.Count)
            {
                bool is_valid = true;
                for (UInt16 i = 0; i < object_location_id.Count; i++)
                {
                    // Matching relies on CIDNode.Equals called on this object's node, whereas
                    // SetLocalObject uses the static object.Equals for the same test.
                    if (!object_location_id.IDNode[i].Equals(locationid.IDNode[i]))
                    {
                        is_valid = false;
                        break;
                    }
                }

                if (is_valid)
                {
                    // A longer request means this object is an ancestor, so the child lookup
                    // resolves the remaining nodes.
                    if (locationid.Count > object_location_id.Count)
                    {
                        return_value = GetLocalObjectFromChild(locationid);
                    }
                    else
                    {
                        return_value = this;
                    }
                }
            }

            return return_value;
        }

        /// <summary>
        /// Uses the same prefix match as GetLocalObject. On an exact match, a CMicrophone argument
        /// has its values copied in through SetValues and true is returned; any other object type
        /// gives false. A longer path is handed to SetLocalObjectToChild.
        /// </summary>
        public override bool SetLocalObject(CLocationID locationid, object obj)
        {
            bool return_value = false;

            CLocationID object_location_id = LocationID;

            if (object_location_id.Count <= locationid.Count)
            {
                bool is_valid = true;
                for (UInt16 i = 0; i < object_location_id.Count; i++)
                {
                    if (!object.Equals(object_location_id.IDNode[i], locationid.IDNode[i]))
                    {
                        is_valid = false;
                        break;
                    }
                }

                if (is_valid)
                {
                    if (locationid.Count > object_location_id.Count)
                    {
                        return_value = SetLocalObjectToChild(locationid, obj);
                    }
                    else
                    {
                        if (obj is CMicrophone)
                        {
                            SetValues((CMicrophone)obj);
                            return_value = true;
                        }
                    }
                }
            }

            return return_value;
        }

        /// <summary>
        /// Returns null when the path does not resolve to a CMicrophone. Otherwise the switch maps
        /// each property ID to one of this instance's properties and boxes it as decimal or Byte,
        /// and unknown IDs go to the base class.
        /// </summary>
        public override object GetValue(CLocationID locationid, UInt32 propertyid)
        {
            object value = null;

            object local_object = GetLocalObject(locationid);

            if (local_object != null && local_object is CMicrophone)
            {
                switch (propertyid)
                {
                    case 11:
                        value = OffAttenuation;
                        break;
                    case 12:
                        value = DecayRate;
                        break;
                    case 13:
                        value = MixerSelection;
                        break;
                    case 14:
                        value = AmbientLevel;
                        break;
                    case 15:
                        value = ReferenceSelectionChannel;
                        break;
                    case 16:
                        value = ReferenceSelectionObject;
                        break;
                    case 17:
                        value = NonLinearProcessing;
                        break;
                    case 65542:
                        value = AdaptiveAmbientEnable;
                        break;
                    case 65543:
                        value = ChairmanOverrideEnable;
                        break;
                    case 65544:
                        value = EchoCancelEnable;
                        break;
                    case 65545:
                        value = PowerAmpAdaptiveModeEnable;
                        break;
                    case 65546:
                        value = PushToTalkEnable;
                        break;
                    case 65547:
                        value = PushToTalkThreshold;
                        break;
                    default:
                        value = base.GetValue(locationid, propertyid);
                        break;
                }
            }

            return value;
        }

        /// <summary>
        /// Values arrive as object and pass through Convert, so strings and other numeric types are
        /// accepted. A null converts to 0, and a Byte conversion of a number outside 0..255 or of
        /// an unparsable string throws, which this method does not catch. The converted value then
        /// meets the setter's clamp, grid and toggle rules; for example, 100 for ID 11 is stored as
        /// 60.
        /// </summary>
        public override bool SetValue(CLocationID locationid, UInt32 propertyid, object value)
        {
            bool return_value = false;
            object local_object = GetLocalObject(locationid);

            if (local_object != null && local_object is CMicrophone)
            {
                switch (propertyid)
                {
                    case 11:
                        OffAttenuation = Convert.ToDecimal(value);
                        break;
                    case 12:
                        DecayRate = Convert.ToByte(value);
                        break;
                    case 13:
                        MixerSelection = Convert.ToByte(value);
                        break;
                    case 14:
                        AmbientLevel = Convert.ToDecimal(value);
                        break;
                    case 15:
                        ReferenceSelectionChannel = Convert.ToByte(value);
                        break;
                    case 16:
                        ReferenceSelectionObject = Convert.ToByte(value);
                        break;
                    case 17:
                        NonLinearProcessing = Convert.ToByte(value);
                        break;
                    case 65542:
                        // Convert.ToByte rounds, so 1.6 becomes 2 and toggles this flag rather
                        // than setting it.
                        AdaptiveAmbientEnable = Convert.ToByte(value);
                        break;
                    case 65543:
                        ChairmanOverrideEnable = Convert.ToByte(value);
                        break;
                    case 65544:
                        EchoCancelEnable = Convert.ToByte(value);
                        break;
                    case 65545:
                        PowerAmpAdaptiveModeEnable = Convert.ToByte(value);
                        break;
                    case 65546:
                        PushToTalkEnable = Convert.ToByte(value);
                        break;
                    case 65547:
                        PushToTalkThreshold = Convert.ToDecimal(value);
                        break;
                    default:
                        return_value = base.SetValue(locationid, propertyid, value);
                        break;
                }

                return_value = true;
            }

            return return_value;
        }

        /// <summary>
        /// Scaling by 1000 turns the 0.5 step into an integer modulus: 12.5 gives 12500 % 500 = 0
        /// and passes, while 12.3 gives 300 and fails. Convert.ToInt64 rounds the scaled value, so
        /// only the first three decimal places take part in the test.
        /// </summary>
        protected bool IsValidOffAttenuation(decimal offattenuation)
        {
            bool is_valid = true;

            if (Convert.ToInt64((offattenuation * 1000)) < Convert.ToInt64(0M * 1000) || Convert.ToInt64((offattenuation * 1000)) > Convert.ToInt64(60M * 1000))
            {
                is_valid = false;
            }
            else if (Convert.ToInt64((offattenuation * 1000)) % Convert.ToInt64(CMicrophone.OffAttenuation_Increment * 1000) != 0 && offattenuation != 60M)
            {
                is_valid = false;
            }

            return is_valid;
        }

        /// <summary>
        /// Returns true exactly for 1, 2 and 3.
        /// </summary>
        protected bool IsValidDecayRate(Byte decayrate)
        {
            bool is_valid = true;

            if (decayrate < 1 || decayrate > 3)
            {
                is_valid = false;
            }
            else if ((decayrate - 1) % 1 != 0 && decayrate != (Byte)3)
            {
                is_valid = false;
            }

            return is_valid;
        }

        /// <summary>
        /// Returns true exactly for 1 through 10.
        /// </summary>
        protected bool IsValidMixerSelection(Byte mixerselection)
        {
            bool is_valid = true;

            if (mixerselection < 1 || mixerselection > 10)
            {
                is_valid = false;
            }
            else if ((mixerselection - 1) % 1 != 0 && mixerselection != (Byte)10)
            {
                is_valid = false;
            }

            return is_valid;
        }

        /// <summary>
        /// Runs the same scaled-integer check as IsValidOffAttenuation over -80000..0 with step
        /// 500. C# remainder keeps the dividend's sign, so -12250 % 500 is -250, which is nonzero
        /// and fails.
        /// </summary>
        protected bool IsValidAmbientLevel(decimal ambientlevel)
        {
            bool is_valid = true;

            if (Convert.ToInt64((ambientlevel * 1000)) < Convert.ToInt64(-80M * 1000) || Convert.ToInt64((ambientlevel * 1000)) > Convert.ToInt64(0M * 1000))
            {
                is_valid = false;
            }
            else if (Convert.ToInt64((ambientlevel * 1000)) % Convert.ToInt64(CMicrophone.AmbientLevel_Increment * 1000) != 0 && ambientlevel != (decimal)(0M * 1000))
            {
                is_valid = false;
            }

            return is_valid;
        }

        /// <summary>
        /// Returns true exactly for 1 through 20.
        /// </summary>
        protected bool IsValidReferenceSelectionChannel(Byte referenceselectionchannel)
        {
            bool is_valid = true;

            if (referenceselectionchannel < 1 || referenceselectionchannel > 20)
            {
                is_valid = false;
            }
            else if ((referenceselectionchannel - 1) % 1 != 0 && referenceselectionchannel != (Byte)20)
            {
                is_valid = false;
            }

            return is_valid;
        }

        /// <summary>
        /// Every Byte value passes this check.
        /// </summary>
        protected bool IsValidReferenceSelectionObject(Byte referenceselectionobject)
        {
            bool is_valid = true;

            if (referenceselectionobject < 0 || referenceselectionobject > 255)
            {
                is_valid = false;
            }
            else if ((referenceselectionobject - 0) % 1 != 0 && referenceselectionobject != (Byte)255)
            {
                is_valid = false;
            }

            return is_valid;
        }

        /// <summary>
        /// Returns true for 0 through 3, since a Byte cannot fall below 0.
        /// </summary>
        protected bool IsValidNonLinearProcessing(Byte nonlinearprocessing)
        {
            bool is_valid = true;

            if (nonlinearprocessing < 0 || nonlinearprocessing > 3)
            {
                is_valid = false;
            }
            else if ((nonlinearprocessing - 0) % 1 != 0 && nonlinearprocessing != (Byte)3)
            {
                is_valid = false;
            }

            return is_valid;
        }

        /// <summary>
        /// Returns true for 0, 1 and 2; the setter reads 2 as the toggle command.
        /// </summary>
        protected bool IsValidAdaptiveAmbientEnable(Byte adaptiveambientenable)
        {
            bool is_valid = true;

            if (adaptiveambientenable < 0 || adaptiveambientenable > 2)
            {
                is_valid = false;
            }
            else if ((adaptiveambientenable - 0) % 1 != 0 && adaptiveambientenable != (Byte)2)
            {
                is_valid = false;
            }

            return is_valid;
        }

        /// <summary>
        /// Uses the same 0..2 acceptance as IsValidAdaptiveAmbientEnable.
        /// </summary>
        protected bool IsValidChairmanOverrideEnable(Byte chairmanoverrideenable)
        {
            bool is_valid = true;

            if (chairmanoverrideenable < 0 || chairmanoverrideenable > 2)
            {
                is_valid = false;
            }
            else if ((chairmanoverrideenable - 0) % 1 != 0 && chairmanoverrideenable != (Byte)2)
            {
                is_valid = false;
            }

            return is_valid;
        }

        /// <summary>
        /// Uses the same 0..2 acceptance as the other enable validators.
        /// </summary>
        protected bool IsValidEchoCancelEnable(Byte echocancelenable)
        {
            bool is_valid = true;

            if (echocancelenable < 0 || echocancelenable > 2)
            {
                is_valid = false;
            }
            else if ((echocancelenable - 0) % 1 != 0 && echocancelenable != (Byte)2)
            {
                is_valid = false;
            }

            return is_valid;
        }

        /// <summary>
        /// Uses the same 0..2 acceptance as the other enable validators.
        /// </summary>
        protected bool IsValidPowerAmpAdaptiveModeEnable(Byte powerampadaptivemodeenable)
        {
            bool is_valid = true;

            if (powerampadaptivemodeenable < 0 || powerampadaptivemodeenable > 2)
            {
                is_valid = false;
            }
            else if ((powerampadaptivemodeenable - 0) % 1 != 0 && powerampadaptivemodeenable != (Byte)2)
            {
                is_valid = false;
            }

            return is_valid;
        }

        /// <summary>
        /// Uses the same 0..2 acceptance; 2 passes here so that the setter can toggle.
        /// </summary>
        protected bool IsValidPushToTalkEnable(Byte pushtotalkenable)
        {
            bool is_valid = true;

            if (pushtotalkenable < 0 || pushtotalkenable > 2)
            {
                is_valid = false;
            }
            else if ((pushtotalkenable - 0) % 1 != 0 && pushtotalkenable != (Byte)2)
            {
                is_valid = false;
            }

            return is_valid;
        }

        /// <summary>
        /// After scaling, the range is -100000..0 with step 500. For example, -30.5 gives -30500 %
        /// 500 = 0 and passes, while -30.3 leaves -300 and fails.
        /// </summary>
        protected bool IsValidPushToTalkThreshold(decimal pushtotalkthreshold)
        {
            bool is_valid = true;

            if (Convert.ToInt64((pushtotalkthreshold * 1000)) < Convert.ToInt64(-100M * 1000) || Convert.ToInt64((pushtotalkthreshold * 1000)) > Convert.ToInt64(0M * 1000))
            {
                is_valid = false;
            }
            else if (Convert.ToInt64((pushtotalkthreshold * 1000)) % Convert.ToInt64(CMicrophone.PushToTalkThreshold_Increment * 1000) != 0 && pushtotalkthreshold != (decimal)(0M * 1000))
            {
                is_valid = false;
            }

            return is_valid;
        }

        /// <summary>
        /// Forwards to the base implementation; GetLocalObject calls this for paths longer than
        /// this object's own.
        /// </summary>
        protected object GetLocalObjectFromChild(CLocationID locationid)
        {
            return base.GetLocalObjectFromChild(locationid);
        }

        /// <summary>
        /// Forwards to the base implementation; SetLocalObject calls this for paths longer than
        /// this object's own.
        /// </summary>
        protected bool SetLocalObjectToChild(CLocationID locationid, object obj)
        {
            return base.SetLocalObjectToChild(locationid, obj);
        }

        #endregion

        #region Change Event

        /// <summary>
        /// Because this event is an override, subscribers attach to this declaration, and
        /// OnPropertyChanged below raises it with this object as sender.
        /// </summary>
        override public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Drops the event when no handler is attached or while SetPayloadData has paused
        /// notifications through _SendNotification.
        /// </summary>
        override protected void OnPropertyChanged(string name)
        {
            if (PropertyChanged != null && _SendNotification)
            {
                PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(name));
            }
        }

        #endregion

        #endregion
    }
}
