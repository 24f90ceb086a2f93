/*
 * Keeps the settings of one telephone-line receive channel (gain, ringing, auto-answer, hook
 * flash, tone levels, names and numbers) together with three child objects, and moves them between
 * memory, a byte payload and a path-addressed property interface. Each property setter clamps its
 * input to static bounds, checks it with the matching IsValid method, stores it in the private
 * STelcoReceive struct and raises PropertyChanged. GetPayloadData writes the fields in a fixed
 * order, and SetPayloadData reads them back in the same order through the setters, optionally
 * muting per-property events and raising one summary event at the end. SetLocationNodes builds
 * this object's path. GetLocalObject, SetLocalObject, GetValue and SetValue match a requested path
 * against that path and pass longer paths on to the gain-control and noise-cancellation children.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;

namespace NorvaVex
{
    using static C1Packet;

    /// <summary>
    /// One receive channel: its scalar settings live in _TelcoReceive, and three child objects
    /// (automatic gain control, noise cancellation and the location path) hang off it.
    /// PropertyChanged lets bound views follow every accepted change.
    /// </summary>
    public class CTelcoReceive : IRRoomRObj, IRChannel, IRInput, System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// Plain storage for the scalar settings. Its field order is the order GetPayloadData
        /// writes and SetPayloadData reads. Apart from the constructor's seed values and FutureData
        /// in SetValues, fields are written only through the validating property setters.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Auto)]
        private struct STelcoReceive
        {
            /// <summary>
            /// Held as decimal in memory but carried in the payload as a float. Values on the 0.5
            /// grid, such as -64.5 or 19.5, convert both ways without change.
            /// </summary>
            public decimal Gain;
            public byte TelcoAdaptMode;
            public byte AutoAnswerRings;
            public byte RingerSelection;
            public byte AutoDisconnect;
            public ushort HookFlashDuration;
            public byte RingCadence;
            public byte RingOnTime;
            public byte RingOffTime;
            /// <summary>
            /// Identity of this object. GetHashCode uses it, SetLocationNodes puts it into this
            /// object's node, and SetPayloadData leaves it untouched when isCopy is true.
            /// </summary>
            public uint ID;
            /// <summary>
            /// Never null once constructed, because the constructor seeds it and the setter refuses
            /// null. It holds at most 64 characters.
            /// </summary>
            public string ChannelName;
            public string ChannelSecondaryName;
            public byte Mute;
            public decimal GainMin;
            public decimal GainMax;
            /// <summary>
            /// Opaque bytes that the payload methods pass through unchanged. The property setter
            /// refuses an array longer than FutureDataLength, so code that replaces it through the
            /// property must raise FutureDataLength first, as SetPayloadData does.
            /// </summary>
            public byte[] FutureData;
            /// <summary>
            /// Stored separately from FutureData.Length, and the two can differ. Equals compares
            /// this count and not the bytes.
            /// </summary>
            public uint FutureDataLength;
            /// <summary>
            /// This flag and the seven after it are kept at 0 or 1. Setting one to 2 flips the
            /// stored value instead of storing 2.
            /// </summary>
            public byte AudibleConnectEnable;
            public byte AutoAnswerEnable;
            public byte ClearEffectEnable;
            public byte EchoCancellationEnable;
            public byte ReceiveBoostEnable;
            public byte ReceiveReductionEnable;
            public byte RingerEnable;
            public byte AutomaticLevelControlEnable;
            public decimal AudibleConnectLevel;
            public decimal DialToneLevel;
            public decimal DTMFLevel;
            public decimal ReceiveBoostLevel;
            public decimal RingerLevel;
            /// <summary>
            /// Up to 45 characters. The ReadOnly descriptor does not stop the setter from changing
            /// it.
            /// </summary>
            public string LastNumberDialed;
            public string LocalNumber;
            /// <summary>
            /// Clamped to 0..4,000,000,000. Like ID, it is skipped by SetPayloadData when isCopy is
            /// true.
            /// </summary>
            public uint ModelID;
        }

        /// <summary>
        /// A struct held by value in this field, so setters that assign _TelcoReceive members
        /// change this object's own copy directly.
        /// </summary>
        private STelcoReceive _TelcoReceive;
        /// <summary>
        /// Created eagerly so that SetDefaultValues, Equals, SetLocationNodes and the payload
        /// methods can dereference it. The public setter and SetValues replace the instance.
        /// </summary>
        private CAutomaticGainControl _AutomaticGainControl = new CAutomaticGainControl();
        /// <summary>
        /// Second child. It is searched after the gain-control child when a location path continues
        /// past this object.
        /// </summary>
        private CNoiseCancellation _NoiseCancellation = new CNoiseCancellation();
        /// <summary>
        /// This object's location path. SetLocationNodes fills it, and GetLocalObject and
        /// SetLocalObject match against it. It is never searched as a child.
        /// </summary>
        private CLocationID _LocationID = new CLocationID();
        /// <summary>
        /// True except while SetPayloadData runs with sendNotifications false. OnPropertyChanged
        /// stays silent while it is false.
        /// </summary>
        private bool _SendNotification = true;

        /// <summary>
        /// Seeds the string fields and an empty FutureData so they are non-null from the start.
        /// SetDefaultValues then assigns every setting through the setters, which raise
        /// PropertyChanged but have no subscribers yet during construction.
        /// </summary>
        public CTelcoReceive()
        {
            _TelcoReceive.ChannelName = string.Empty;
            _TelcoReceive.ChannelSecondaryName = string.Empty;
            // The length is set first and the array is sized from it, giving a zero-length array
            // that matches a FutureDataLength of 0.
            _TelcoReceive.FutureDataLength = 0;
            _TelcoReceive.FutureData = new byte[_TelcoReceive.FutureDataLength];
            _TelcoReceive.LastNumberDialed = string.Empty;
            _TelcoReceive.LocalNumber = string.Empty;

            // SetDefaultValues is virtual, so a derived override runs here, before the derived
            // constructor's body.
            SetDefaultValues();
        }
        /// <summary>
        /// Builds a default object through this(), then copies every setting and the three children
        /// from the source. A null source throws inside SetValues.
        /// </summary>
        public CTelcoReceive(CTelcoReceive telcoreceive) : this()
        {
            SetValues(telcoreceive);
        }
        ~CTelcoReceive() { }

        /// <summary>
        /// Input outside -65..20 is clamped, and IsValidGain then checks the 0.5 step. An off-step
        /// value is dropped silently with no event. Example: 25 becomes 20 and is stored. 0.3 lies
        /// inside the range, but 300 thousandths is not a multiple of 500, so the old gain stays.
        /// </summary>
        public decimal Gain
        {
            get { return _TelcoReceive.Gain; }
            set
            {
                decimal temp = value;
                if (temp > Gain_Max)
                    temp = Gain_Max;
                if (temp < Gain_Min)
                    temp = Gain_Min;
                if (IsValidGain(temp))
                {
                    _TelcoReceive.Gain = temp;
                    // Raised on every accepted assignment, including one that stores the same
                    // value again. It is suppressed while _SendNotification is false.
                    OnPropertyChanged("Gain");
                }
            }
        }
        /// <summary>
        /// Clamped to 0..1. With Increment 1 the step test always passes, so any byte ends up
        /// stored; for example, 5 is stored as 1.
        /// </summary>
        public byte TelcoAdaptMode
        {
            get { return _TelcoReceive.TelcoAdaptMode; }
            set
            {
                byte temp = value;
                if (temp > TelcoAdaptMode_Max)
                    temp = TelcoAdaptMode_Max;
                if (temp < TelcoAdaptMode_Min)
                    temp = TelcoAdaptMode_Min;
                if (IsValidTelcoAdaptMode(temp))
                {
                    _TelcoReceive.TelcoAdaptMode = temp;
                    OnPropertyChanged("TelcoAdaptMode");
                }
            }
        }
        /// <summary>
        /// Clamped to 2..4 before validation, so 0 or 1 become 2 and 9 becomes 4. Every clamped
        /// value passes IsValidAutoAnswerRings.
        /// </summary>
        public byte AutoAnswerRings
        {
            get { return _TelcoReceive.AutoAnswerRings; }
            set
            {
                byte temp = value;
                if (temp > AutoAnswerRings_Max)
                    temp = AutoAnswerRings_Max;
                if (temp < AutoAnswerRings_Min)
                    temp = AutoAnswerRings_Min;
                if (IsValidAutoAnswerRings(temp))
                {
                    _TelcoReceive.AutoAnswerRings = temp;
                    OnPropertyChanged("AutoAnswerRings");
                }
            }
        }
        /// <summary>
        /// Clamped to 1..3, so an input of 0 is stored as 1, which is also the default.
        /// </summary>
        public byte RingerSelection
        {
            get { return _TelcoReceive.RingerSelection; }
            set
            {
                byte temp = value;
                if (temp > RingerSelection_Max)
                    temp = RingerSelection_Max;
                if (temp < RingerSelection_Min)
                    temp = RingerSelection_Min;
                if (IsValidRingerSelection(temp))
                {
                    _TelcoReceive.RingerSelection = temp;
                    OnPropertyChanged("RingerSelection");
                }
            }
        }
        /// <summary>
        /// Clamped to 0..3. Because Min is 0, only the upper clamp can change a byte; for example,
        /// 7 becomes 3.
        /// </summary>
        public byte AutoDisconnect
        {
            get { return _TelcoReceive.AutoDisconnect; }
            set
            {
                byte temp = value;
                if (temp > AutoDisconnect_Max)
                    temp = AutoDisconnect_Max;
                if (temp < AutoDisconnect_Min)
                    temp = AutoDisconnect_Min;
                if (IsValidAutoDisconnect(temp))
                {
                    _TelcoReceive.AutoDisconnect = temp;
                    OnPropertyChanged("AutoDisconnect");
                }
            }
        }
        /// <summary>
        /// Clamped to 50..2000, after which IsValidHookFlashDuration requires a step of 10 counted
        /// from 50. So 3000 becomes 2000 and is stored, 60 is stored, and 55 is refused, keeping
        /// the previous duration.
        /// </summary>
        public UInt16 HookFlashDuration
        {
            get { return _TelcoReceive.HookFlashDuration; }
            set
            {
                UInt16 temp = value;
                if (temp > HookFlashDuration_Max)
                    temp = HookFlashDuration_Max;
                if (temp < HookFlashDuration_Min)
                    temp = HookFlashDuration_Min;
                if (IsValidHookFlashDuration(temp))
                {
                    _TelcoReceive.HookFlashDuration = temp;
                    OnPropertyChanged("HookFlashDuration");
                }
            }
        }
        /// <summary>
        /// Clamped to 0..1. Any byte is stored, and values above 1 are stored as 1.
        /// </summary>
        public byte RingCadence
        {
            get { return _TelcoReceive.RingCadence; }
            set
            {
                byte temp = value;
                if (temp > RingCadence_Max)
                    temp = RingCadence_Max;
                if (temp < RingCadence_Min)
                    temp = RingCadence_Min;
                if (IsValidRingCadence(temp))
                {
                    _TelcoReceive.RingCadence = temp;
                    OnPropertyChanged("RingCadence");
                }
            }
        }
        /// <summary>
        /// Clamped to 0..7; for example, 10 is stored as 7.
        /// </summary>
        public byte RingOnTime
        {
            get { return _TelcoReceive.RingOnTime; }
            set
            {
                byte temp = value;
                if (temp > RingOnTime_Max)
                    temp = RingOnTime_Max;
                if (temp < RingOnTime_Min)
                    temp = RingOnTime_Min;
                if (IsValidRingOnTime(temp))
                {
                    _TelcoReceive.RingOnTime = temp;
                    OnPropertyChanged("RingOnTime");
                }
            }
        }
        /// <summary>
        /// Uses the same 0..7 clamp as RingOnTime. The two are independent, and neither setter
        /// reads RingCadence.
        /// </summary>
        public byte RingOffTime
        {
            get { return _TelcoReceive.RingOffTime; }
            set
            {
                byte temp = value;
                if (temp > RingOffTime_Max)
                    temp = RingOffTime_Max;
                if (temp < RingOffTime_Min)
                    temp = RingOffTime_Min;
                if (IsValidRingOffTime(temp))
                {
                    _TelcoReceive.RingOffTime = temp;
                    OnPropertyChanged("RingOffTime");
                }
            }
        }
        /// <summary>
        /// ID_Min and ID_Max span the whole uint range, so the clamps never change the value and
        /// every ID is accepted.
        /// </summary>
        public uint ID
        {
            get { return _TelcoReceive.ID; }
            set
            {
                uint temp = value;
                if (temp > ID_Max)
                    temp = ID_Max;
                if (temp < ID_Min)
                    temp = ID_Min;
                if (IsValidID(temp))
                {
                    _TelcoReceive.ID = temp;
                    OnPropertyChanged("ID");
                }
            }
        }
        /// <summary>
        /// Strings are not clamped or trimmed. A null value or one longer than 64 characters is
        /// refused outright, and the old name is kept.
        /// </summary>
        public string ChannelName
        {
            get { return _TelcoReceive.ChannelName; }
            set
            {
                string temp = value;
                if (IsValidChannelName(temp))
                {
                    _TelcoReceive.ChannelName = temp;
                    OnPropertyChanged("ChannelName");
                }
            }
        }
        /// <summary>
        /// Same rule as ChannelName: the value must be non-null and 0..64 characters long, or it is
        /// ignored.
        /// </summary>
        public string ChannelSecondaryName
        {
            get { return _TelcoReceive.ChannelSecondaryName; }
            set
            {
                string temp = value;
                if (IsValidChannelSecondaryName(temp))
                {
                    _TelcoReceive.ChannelSecondaryName = temp;
                    OnPropertyChanged("ChannelSecondaryName");
                }
            }
        }
        /// <summary>
        /// Clamped to 0..1, so any byte above 1 is stored as 1.
        /// </summary>
        public byte Mute
        {
            get { return _TelcoReceive.Mute; }
            set
            {
                byte temp = value;
                if (temp > Mute_Max)
                    temp = Mute_Max;
                if (temp < Mute_Min)
                    temp = Mute_Min;
                if (IsValidMute(temp))
                {
                    _TelcoReceive.Mute = temp;
                    OnPropertyChanged("Mute");
                }
            }
        }
        /// <summary>
        /// Clamped to -65..20 and held to a 0.5 grid by IsValidGainMin. It is not compared with
        /// Gain or GainMax, so GainMin may end up above GainMax.
        /// </summary>
        public decimal GainMin
        {
            get { return _TelcoReceive.GainMin; }
            set
            {
                decimal temp = value;
                if (temp > GainMin_Max)
                    temp = GainMin_Max;
                if (temp < GainMin_Min)
                    temp = GainMin_Min;
                if (IsValidGainMin(temp))
                {
                    _TelcoReceive.GainMin = temp;
                    OnPropertyChanged("GainMin");
                }
            }
        }
        /// <summary>
        /// Clamped to -65..20. IsValidGainMax's step test looks only at the integer part, so an
        /// in-range value such as 3.7 is stored as given.
        /// </summary>
        public decimal GainMax
        {
            get { return _TelcoReceive.GainMax; }
            set
            {
                decimal temp = value;
                if (temp > GainMax_Max)
                    temp = GainMax_Max;
                if (temp < GainMax_Min)
                    temp = GainMax_Min;
                if (IsValidGainMax(temp))
                {
                    _TelcoReceive.GainMax = temp;
                    OnPropertyChanged("GainMax");
                }
            }
        }
        /// <summary>
        /// No clamping: the new array is refused if it is longer than the current FutureDataLength
        /// or than FutureData_Max. The reference is stored, not copied, so the caller's array and
        /// this object share contents.
        /// </summary>
        public byte[] FutureData
        {
            get { return _TelcoReceive.FutureData; }
            set
            {
                byte[] temp = value;
                if (IsValidFutureData(temp))
                {
                    _TelcoReceive.FutureData = temp;
                    OnPropertyChanged("FutureData");
                }
            }
        }
        /// <summary>
        /// Clamped to 0..FutureDataLength_Max. Lowering it below FutureData.Length is allowed and
        /// only affects later FutureData assignments.
        /// </summary>
        public uint FutureDataLength
        {
            get { return _TelcoReceive.FutureDataLength; }
            set
            {
                uint temp = value;
                if (temp > FutureDataLength_Max)
                    temp = FutureDataLength_Max;
                if (temp < FutureDataLength_Min)
                    temp = FutureDataLength_Min;
                if (IsValidFutureDataLength(temp))
                {
                    _TelcoReceive.FutureDataLength = temp;
                    OnPropertyChanged("FutureDataLength");
                }
            }
        }
        /// <summary>
        /// Accepts 0, 1 or 2. 0 and 1 are stored as given. 2 toggles: a stored 0 becomes 1 and a
        /// stored 1 becomes 0. Values above 2 are refused without clamping, unlike the numeric
        /// setters.
        /// </summary>
        public byte AudibleConnectEnable
        {
            get { return _TelcoReceive.AudibleConnectEnable; }
            set
            {
                if (IsValidAudibleConnectEnable(value))
                {
                    if (value == 2)
                    {
                        // The pre-increment or pre-decrement already changes the field, and
                        // assigning the result back stores that same value, so the net effect is a
                        // single flip.
                        _TelcoReceive.AudibleConnectEnable = (_TelcoReceive.AudibleConnectEnable == 0) ? ++_TelcoReceive.AudibleConnectEnable : --_TelcoReceive.AudibleConnectEnable;
                    }
                    else
                        _TelcoReceive.AudibleConnectEnable = value;

                    OnPropertyChanged("AudibleConnectEnable");
                }
            }
        }
        /// <summary>
        /// Same 0/1/2 rule as AudibleConnectEnable; with a stored 1, setting 2 leaves 0.
        /// </summary>
        public byte AutoAnswerEnable
        {
            get { return _TelcoReceive.AutoAnswerEnable; }
            set
            {
                if (IsValidAutoAnswerEnable(value))
                {
                    if (value == 2)
                    {
                        _TelcoReceive.AutoAnswerEnable = (_TelcoReceive.AutoAnswerEnable == 0) ? ++_TelcoReceive.AutoAnswerEnable : --_TelcoReceive.AutoAnswerEnable;
                    }
                    else
                        _TelcoReceive.AutoAnswerEnable = value;

                    OnPropertyChanged("AutoAnswerEnable");
                }
            }
        }
        /// <summary>
        /// Defaults to 1, so the first toggle with 2 after SetDefaultValues sets it to 0.
        /// </summary>
        public byte ClearEffectEnable
        {
            get { return _TelcoReceive.ClearEffectEnable; }
            set
            {
                if (IsValidClearEffectEnable(value))
                {
                    if (value == 2)
                    {
                        _TelcoReceive.ClearEffectEnable = (_TelcoReceive.ClearEffectEnable == 0) ? ++_TelcoReceive.ClearEffectEnable : --_TelcoReceive.ClearEffectEnable;
                    }
                    else
                        _TelcoReceive.ClearEffectEnable = value;

                    OnPropertyChanged("ClearEffectEnable");
                }
            }
        }
        /// <summary>
        /// Setting 3 or more is ignored entirely: the flag keeps its value and no event is raised.
        /// </summary>
        public byte EchoCancellationEnable
        {
            get { return _TelcoReceive.EchoCancellationEnable; }
            set
            {
                if (IsValidEchoCancellationEnable(value))
                {
                    if (value == 2)
                    {
                        _TelcoReceive.EchoCancellationEnable = (_TelcoReceive.EchoCancellationEnable == 0) ? ++_TelcoReceive.EchoCancellationEnable : --_TelcoReceive.EchoCancellationEnable;
                    }
                    else
                        _TelcoReceive.EchoCancellationEnable = value;

                    OnPropertyChanged("EchoCancellationEnable");
                }
            }
        }
        /// <summary>
        /// Independent of ReceiveBoostLevel; neither setter reads the other.
        /// </summary>
        public byte ReceiveBoostEnable
        {
            get { return _TelcoReceive.ReceiveBoostEnable; }
            set
            {
                if (IsValidReceiveBoostEnable(value))
                {
                    if (value == 2)
                    {
                        _TelcoReceive.ReceiveBoostEnable = (_TelcoReceive.ReceiveBoostEnable == 0) ? ++_TelcoReceive.ReceiveBoostEnable : --_TelcoReceive.ReceiveBoostEnable;
                    }
                    else
                        _TelcoReceive.ReceiveBoostEnable = value;

                    OnPropertyChanged("ReceiveBoostEnable");
                }
            }
        }
        /// <summary>
        /// Only 0 or 1 can be stored through this setter, so the toggle's decrement branch always
        /// leads to 0.
        /// </summary>
        public byte ReceiveReductionEnable
        {
            get { return _TelcoReceive.ReceiveReductionEnable; }
            set
            {
                if (IsValidReceiveReductionEnable(value))
                {
                    if (value == 2)
                    {
                        _TelcoReceive.ReceiveReductionEnable = (_TelcoReceive.ReceiveReductionEnable == 0) ? ++_TelcoReceive.ReceiveReductionEnable : --_TelcoReceive.ReceiveReductionEnable;
                    }
                    else
                        _TelcoReceive.ReceiveReductionEnable = value;

                    OnPropertyChanged("ReceiveReductionEnable");
                }
            }
        }
        /// <summary>
        /// Same 0/1/2 handling. A toggle raises PropertyChanged just like a plain set.
        /// </summary>
        public byte RingerEnable
        {
            get { return _TelcoReceive.RingerEnable; }
            set
            {
                if (IsValidRingerEnable(value))
                {
                    if (value == 2)
                    {
                        _TelcoReceive.RingerEnable = (_TelcoReceive.RingerEnable == 0) ? ++_TelcoReceive.RingerEnable : --_TelcoReceive.RingerEnable;
                    }
                    else
                        _TelcoReceive.RingerEnable = value;

                    OnPropertyChanged("RingerEnable");
                }
            }
        }
        /// <summary>
        /// Defaults to 1, like ClearEffectEnable, and is otherwise handled the same as the other
        /// flags.
        /// </summary>
        public byte AutomaticLevelControlEnable
        {
            get { return _TelcoReceive.AutomaticLevelControlEnable; }
            set
            {
                if (IsValidAutomaticLevelControlEnable(value))
                {
                    if (value == 2)
                    {
                        _TelcoReceive.AutomaticLevelControlEnable = (_TelcoReceive.AutomaticLevelControlEnable == 0) ? ++_TelcoReceive.AutomaticLevelControlEnable : --_TelcoReceive.AutomaticLevelControlEnable;
                    }
                    else
                        _TelcoReceive.AutomaticLevelControlEnable = value;

                    OnPropertyChanged("AutomaticLevelControlEnable");
                }
            }
        }
        /// <summary>
        /// Clamped to -12..12 and then held to a 0.5 grid. So 15 becomes 12, -11.5 is stored, and
        /// 1.2 is refused.
        /// </summary>
        public decimal AudibleConnectLevel
        {
            get { return _TelcoReceive.AudibleConnectLevel; }
            set
            {
                decimal temp = value;
                if (temp > AudibleConnectLevel_Max)
                    temp = AudibleConnectLevel_Max;
                if (temp < AudibleConnectLevel_Min)
                    temp = AudibleConnectLevel_Min;
                if (IsValidAudibleConnectLevel(temp))
                {
                    _TelcoReceive.AudibleConnectLevel = temp;
                    OnPropertyChanged("AudibleConnectLevel");
                }
            }
        }
        /// <summary>
        /// Same -12..12 range and 0.5 grid as AudibleConnectLevel; for example, -13 clamps to -12
        /// and is stored.
        /// </summary>
        public decimal DialToneLevel
        {
            get { return _TelcoReceive.DialToneLevel; }
            set
            {
                decimal temp = value;
                if (temp > DialToneLevel_Max)
                    temp = DialToneLevel_Max;
                if (temp < DialToneLevel_Min)
                    temp = DialToneLevel_Min;
                if (IsValidDialToneLevel(temp))
                {
                    _TelcoReceive.DialToneLevel = temp;
                    OnPropertyChanged("DialToneLevel");
                }
            }
        }
        /// <summary>
        /// Same bounds as DialToneLevel. 0.25 is refused because 250 thousandths is not a multiple
        /// of 500.
        /// </summary>
        public decimal DTMFLevel
        {
            get { return _TelcoReceive.DTMFLevel; }
            set
            {
                decimal temp = value;
                if (temp > DTMFLevel_Max)
                    temp = DTMFLevel_Max;
                if (temp < DTMFLevel_Min)
                    temp = DTMFLevel_Min;
                if (IsValidDTMFLevel(temp))
                {
                    _TelcoReceive.DTMFLevel = temp;
                    OnPropertyChanged("DTMFLevel");
                }
            }
        }
        /// <summary>
        /// Clamped to 0..12, so a negative input becomes 0. IsValidReceiveBoostLevel then checks
        /// the step of 3 on the integer part only.
        /// </summary>
        public decimal ReceiveBoostLevel
        {
            get { return _TelcoReceive.ReceiveBoostLevel; }
            set
            {
                decimal temp = value;
                if (temp > ReceiveBoostLevel_Max)
                    temp = ReceiveBoostLevel_Max;
                if (temp < ReceiveBoostLevel_Min)
                    temp = ReceiveBoostLevel_Min;
                if (IsValidReceiveBoostLevel(temp))
                {
                    _TelcoReceive.ReceiveBoostLevel = temp;
                    OnPropertyChanged("ReceiveBoostLevel");
                }
            }
        }
        /// <summary>
        /// Range -12..12 on a 0.5 grid; for example, 12.5 clamps to 12 and is stored.
        /// </summary>
        public decimal RingerLevel
        {
            get { return _TelcoReceive.RingerLevel; }
            set
            {
                decimal temp = value;
                if (temp > RingerLevel_Max)
                    temp = RingerLevel_Max;
                if (temp < RingerLevel_Min)
                    temp = RingerLevel_Min;
                if (IsValidRingerLevel(temp))
                {
                    _TelcoReceive.RingerLevel = temp;
                    OnPropertyChanged("RingerLevel");
                }
            }
        }
        /// <summary>
        /// A null value or one longer than 45 characters is ignored. SetPayloadData sets this even
        /// when isCopy is true.
        /// </summary>
        public string LastNumberDialed
        {
            get { return _TelcoReceive.LastNumberDialed; }
            set
            {
                string temp = value;
                if (IsValidLastNumberDialed(temp))
                {
                    _TelcoReceive.LastNumberDialed = temp;
                    OnPropertyChanged("LastNumberDialed");
                }
            }
        }
        /// <summary>
        /// At most 16 characters. A longer number is refused whole, not truncated.
        /// </summary>
        public string LocalNumber
        {
            get { return _TelcoReceive.LocalNumber; }
            set
            {
                string temp = value;
                if (IsValidLocalNumber(temp))
                {
                    _TelcoReceive.LocalNumber = temp;
                    OnPropertyChanged("LocalNumber");
                }
            }
        }
        /// <summary>
        /// Clamped to 0..4,000,000,000, so 4,100,000,000 is stored as 4,000,000,000.
        /// </summary>
        public uint ModelID
        {
            get { return _TelcoReceive.ModelID; }
            set
            {
                uint temp = value;
                if (temp > ModelID_Max)
                    temp = ModelID_Max;
                if (temp < ModelID_Min)
                    temp = ModelID_Min;
                if (IsValidModelID(temp))
                {
                    _TelcoReceive.ModelID = temp;
                    OnPropertyChanged("ModelID");
                }
            }
        }
        /// <summary>
        /// Replaced without validation. Callers must keep it non-null because SetDefaultValues,
        /// Equals, the payload methods and SetLocationNodes dereference it.
        /// </summary>
        public CAutomaticGainControl AutomaticGainControl
        {
            get { return _AutomaticGainControl; }
            set { _AutomaticGainControl = value; }
        }
        /// <summary>
        /// Same contract as AutomaticGainControl: it must stay non-null.
        /// </summary>
        public CNoiseCancellation NoiseCancellation
        {
            get { return _NoiseCancellation; }
            set { _NoiseCancellation = value; }
        }
        /// <summary>
        /// Replacing it swaps this object's path. GetLocalObject and SetLocalObject read the
        /// current instance on each call.
        /// </summary>
        public CLocationID LocationID
        {
            get { return _LocationID; }
            set { _LocationID = value; }
        }

        // Properties
        public static decimal Gain_Max { get { return 20.000M; } }
        /// <summary>
        /// Each property has a group of static descriptors. Max and Min drive the setter clamps and
        /// the IsValid checks, Increment drives the step test, and Default is used by
        /// SetDefaultValues. Precision, ReadOnly, ArrayCount and Description are not read anywhere
        /// in this class.
        /// </summary>
        public static decimal Gain_Min { get { return -65.000M; } }
        public static decimal Gain_Default { get { return 0.000M; } }
        /// <summary>
        /// Valid gains are whole multiples of 0.5 measured from zero, for example -64.5, 0 and
        /// 19.5.
        /// </summary>
        public static decimal Gain_Increment { get { return 0.500M; } }
        public static byte Gain_Precision { get { return 1; } }
        public static bool Gain_ReadOnly { get { return false; } }
        public static uint Gain_ArrayCount { get { return 0; } }
        public static string Gain_Description { get { return "Gain will control the volume level of the audio within the object."; } }
        /// <summary>
        /// GetValue and SetValue switch on these same numbers written as literals. Changing a
        /// PropertyID here without changing the matching case leaves the new number unrecognised
        /// there.
        /// </summary>
        public static uint Gain_PropertyID { get { return 2; } }
        public static byte TelcoAdaptMode_Max { get { return 1; } }
        public static byte TelcoAdaptMode_Min { get { return 0; } }
        public static byte TelcoAdaptMode_Default { get { return 0; } }
        public static byte TelcoAdaptMode_Increment { get { return 1; } }
        public static byte TelcoAdaptMode_Precision { get { return 1; } }
        public static bool TelcoAdaptMode_ReadOnly { get { return false; } }
        public static uint TelcoAdaptMode_ArrayCount { get { return 0; } }
        public static string TelcoAdaptMode_Description { get { return "TelcoAdaptMode will set the type of telco adapt mode. 0 = auto, 1 = burst."; } }
        public static uint TelcoAdaptMode_PropertyID { get { return 19; } }
        public static byte AutoAnswerRings_Max { get { return 4; } }
        /// <summary>
        /// AutoAnswerRings has a nonzero Min, so IsValidAutoAnswerRings counts its step from 2.
        /// </summary>
        public static byte AutoAnswerRings_Min { get { return 2; } }
        public static byte AutoAnswerRings_Default { get { return 2; } }
        public static byte AutoAnswerRings_Increment { get { return 1; } }
        public static byte AutoAnswerRings_Precision { get { return 1; } }
        public static bool AutoAnswerRings_ReadOnly { get { return false; } }
        public static uint AutoAnswerRings_ArrayCount { get { return 0; } }
        public static string AutoAnswerRings_Description { get { return "AutoAnswerRings set the number of rings before the call will be answered automatically."; } }
        public static uint AutoAnswerRings_PropertyID { get { return 20; } }
        public static byte RingerSelection_Max { get { return 3; } }
        public static byte RingerSelection_Min { get { return 1; } }
        public static byte RingerSelection_Default { get { return 1; } }
        public static byte RingerSelection_Increment { get { return 1; } }
        public static byte RingerSelection_Precision { get { return 1; } }
        public static bool RingerSelection_ReadOnly { get { return false; } }
        public static uint RingerSelection_ArrayCount { get { return 0; } }
        public static string RingerSelection_Description { get { return "RingerSelection will set the ring tone for receiving calls."; } }
        public static uint RingerSelection_PropertyID { get { return 21; } }
        public static byte AutoDisconnect_Max { get { return 3; } }
        public static byte AutoDisconnect_Min { get { return 0; } }
        /// <summary>
        /// The Default of 3 is also the Max, so the defaults leave AutoDisconnect at the top of its
        /// range.
        /// </summary>
        public static byte AutoDisconnect_Default { get { return 3; } }
        public static byte AutoDisconnect_Increment { get { return 1; } }
        public static byte AutoDisconnect_Precision { get { return 1; } }
        public static bool AutoDisconnect_ReadOnly { get { return false; } }
        public static uint AutoDisconnect_ArrayCount { get { return 0; } }
        public static string AutoDisconnect_Description { get { return "AutoDisconnect will set the state of when to disconnect the call. 0 = off, 1 = loop drop, 2 = call progress, 3 = both."; } }
        public static uint AutoDisconnect_PropertyID { get { return 22; } }
        public static UInt16 HookFlashDuration_Max { get { return 2000; } }
        public static UInt16 HookFlashDuration_Min { get { return 50; } }
        public static UInt16 HookFlashDuration_Default { get { return 50; } }
        /// <summary>
        /// HookFlashDuration steps of 10 start at the Min of 50, giving 50, 60, up to 2000.
        /// </summary>
        public static UInt16 HookFlashDuration_Increment { get { return 10; } }
        public static byte HookFlashDuration_Precision { get { return 1; } }
        public static bool HookFlashDuration_ReadOnly { get { return false; } }
        public static uint HookFlashDuration_ArrayCount { get { return 0; } }
        public static string HookFlashDuration_Description { get { return "HookFlashDuration will set the time of the hook flash in milliseconds."; } }
        public static uint HookFlashDuration_PropertyID { get { return 23; } }
        public static byte RingCadence_Max { get { return 1; } }
        public static byte RingCadence_Min { get { return 0; } }
        public static byte RingCadence_Default { get { return 0; } }
        public static byte RingCadence_Increment { get { return 1; } }
        public static byte RingCadence_Precision { get { return 1; } }
        public static bool RingCadence_ReadOnly { get { return false; } }
        public static uint RingCadence_ArrayCount { get { return 0; } }
        public static string RingCadence_Description { get { return "RingCadence will set the ring cadence. 0 = standard, 1 = custom. If set to custom, use RingOnTime and RingOffTime to manually set the cadence."; } }
        public static uint RingCadence_PropertyID { get { return 26; } }
        public static byte RingOnTime_Max { get { return 7; } }
        public static byte RingOnTime_Min { get { return 0; } }
        public static byte RingOnTime_Default { get { return 0; } }
        public static byte RingOnTime_Increment { get { return 1; } }
        public static byte RingOnTime_Precision { get { return 1; } }
        public static bool RingOnTime_ReadOnly { get { return false; } }
        public static uint RingOnTime_ArrayCount { get { return 0; } }
        public static string RingOnTime_Description { get { return "RingOnTime will set the custom time in ms that the ring of an incoming call will last."; } }
        public static uint RingOnTime_PropertyID { get { return 27; } }
        public static byte RingOffTime_Max { get { return 7; } }
        public static byte RingOffTime_Min { get { return 0; } }
        public static byte RingOffTime_Default { get { return 0; } }
        public static byte RingOffTime_Increment { get { return 1; } }
        public static byte RingOffTime_Precision { get { return 1; } }
        public static bool RingOffTime_ReadOnly { get { return false; } }
        public static uint RingOffTime_ArrayCount { get { return 0; } }
        public static string RingOffTime_Description { get { return "RingOffTime will set the custom time in ms that the pause inbetween rings will last."; } }
        public static uint RingOffTime_PropertyID { get { return 28; } }
        /// <summary>
        /// Equal to uint.MaxValue, so no ID is out of range.
        /// </summary>
        public static uint ID_Max { get { return 0xFFFFFFFF; } }
        public static uint ID_Min { get { return 0; } }
        public static uint ID_Default { get { return 0; } }
        public static uint ID_Increment { get { return 1; } }
        public static byte ID_Precision { get { return 1; } }
        public static bool ID_ReadOnly { get { return false; } }
        public static uint ID_ArrayCount { get { return 0; } }
        public static string ID_Description { get { return "ID is a value that will uniquely identify an object."; } }
        public static uint ID_PropertyID { get { return 154; } }
        /// <summary>
        /// For strings, Max and Min are length limits in characters. The Default of 0 is not used;
        /// SetDefaultValues assigns an empty string instead.
        /// </summary>
        public static uint ChannelName_Max { get { return 64; } }
        public static uint ChannelName_Min { get { return 0; } }
        public static uint ChannelName_Default { get { return 0; } }
        public static uint ChannelName_Increment { get { return 0; } }
        public static byte ChannelName_Precision { get { return 1; } }
        public static bool ChannelName_ReadOnly { get { return false; } }
        public static uint ChannelName_ArrayCount { get { return 0; } }
        public static string ChannelName_Description { get { return "Channel name property with max len 64"; } }
        public static uint ChannelName_PropertyID { get { return 195; } }
        public static uint ChannelSecondaryName_Max { get { return 64; } }
        public static uint ChannelSecondaryName_Min { get { return 0; } }
        public static uint ChannelSecondaryName_Default { get { return 0; } }
        public static uint ChannelSecondaryName_Increment { get { return 0; } }
        public static byte ChannelSecondaryName_Precision { get { return 1; } }
        public static bool ChannelSecondaryName_ReadOnly { get { return false; } }
        public static uint ChannelSecondaryName_ArrayCount { get { return 0; } }
        public static string ChannelSecondaryName_Description { get { return "Secondary name of a channel"; } }
        public static uint ChannelSecondaryName_PropertyID { get { return 196; } }
        public static byte Mute_Max { get { return 1; } }
        public static byte Mute_Min { get { return 0; } }
        public static byte Mute_Default { get { return 0; } }
        public static byte Mute_Increment { get { return 1; } }
        public static byte Mute_Precision { get { return 1; } }
        public static bool Mute_ReadOnly { get { return false; } }
        public static uint Mute_ArrayCount { get { return 0; } }
        public static string Mute_Description { get { return "0 = off and 1 = on"; } }
        public static uint Mute_PropertyID { get { return 197; } }
        public static decimal GainMin_Max { get { return 20.000M; } }
        public static decimal GainMin_Min { get { return -65.000M; } }
        /// <summary>
        /// GainMin defaults to the bottom of the gain range, and GainMax (below) defaults to the
        /// top.
        /// </summary>
        public static decimal GainMin_Default { get { return -65.000M; } }
        public static decimal GainMin_Increment { get { return 0.500M; } }
        public static byte GainMin_Precision { get { return 2; } }
        public static bool GainMin_ReadOnly { get { return false; } }
        public static uint GainMin_ArrayCount { get { return 0; } }
        public static string GainMin_Description { get { return "User specified minimum gain"; } }
        public static uint GainMin_PropertyID { get { return 198; } }
        public static decimal GainMax_Max { get { return 20.000M; } }
        public static decimal GainMax_Min { get { return -65.000M; } }
        public static decimal GainMax_Default { get { return 20.000M; } }
        /// <summary>
        /// GainMax uses a step of 1.0, not the 0.5 used for Gain and GainMin.
        /// </summary>
        public static decimal GainMax_Increment { get { return 1.000M; } }
        public static byte GainMax_Precision { get { return 2; } }
        public static bool GainMax_ReadOnly { get { return false; } }
        public static uint GainMax_ArrayCount { get { return 0; } }
        public static string GainMax_Description { get { return "User specified max gain"; } }
        public static uint GainMax_PropertyID { get { return 199; } }
        /// <summary>
        /// Caps the length of a FutureData array. IsValidFutureData applies it alongside the
        /// FutureDataLength check.
        /// </summary>
        public static uint FutureData_Max { get { return 0x1400000; } }
        public static uint FutureData_Min { get { return 0; } }
        public static uint FutureData_Default { get { return 0; } }
        public static uint FutureData_Increment { get { return 1; } }
        public static byte FutureData_Precision { get { return 1; } }
        public static bool FutureData_ReadOnly { get { return false; } }
        public static uint FutureData_ArrayCount { get { return 0; } }
        public static string FutureData_Description { get { return "FutureData will hold envelopes of a version newer than the current version of object that contains this data so there is no data loss"; } }
        public static uint FutureData_PropertyID { get { return 203; } }
        public static uint FutureDataLength_Max { get { return 0x1400000; } }
        public static uint FutureDataLength_Min { get { return 0; } }
        public static uint FutureDataLength_Default { get { return 0; } }
        public static uint FutureDataLength_Increment { get { return 1; } }
        public static byte FutureDataLength_Precision { get { return 1; } }
        public static bool FutureDataLength_ReadOnly { get { return false; } }
        public static uint FutureDataLength_ArrayCount { get { return 0; } }
        public static string FutureDataLength_Description { get { return "FutureDataLength is the length of the data that is contained within FutureData."; } }
        public static uint FutureDataLength_PropertyID { get { return 204; } }

        /// <summary>
        /// Every on/off flag has a Max of 2 so that 2 passes validation and reaches the toggle
        /// branch in the setter; 2 itself is never stored.
        /// </summary>
        public static byte AudibleConnectEnable_Max { get { return 2; } }
        public static byte AudibleConnectEnable_Min { get { return 0; } }
        public static byte AudibleConnectEnable_Default { get { return 0; } }
        public static byte AudibleConnectEnable_Increment { get { return 1; } }
        public static byte AudibleConnectEnable_Precision { get { return 1; } }
        public static bool AudibleConnectEnable_ReadOnly { get { return false; } }
        public static uint AudibleConnectEnable_ArrayCount { get { return 0; } }
        public static string AudibleConnectEnable_Description { get { return "AudibleConnectEnable will turn on or off the audible indication that a call has connected or disconnected."; } }
        /// <summary>
        /// The flag, level, number and ModelID properties use IDs written as 0x10000 plus an index,
        /// and GetValue and SetValue switch on the same expressions.
        /// </summary>
        public static uint AudibleConnectEnable_PropertyID { get { return 0x10000 + 13; } }
        public static byte AutoAnswerEnable_Max { get { return 2; } }
        public static byte AutoAnswerEnable_Min { get { return 0; } }
        public static byte AutoAnswerEnable_Default { get { return 0; } }
        public static byte AutoAnswerEnable_Increment { get { return 1; } }
        public static byte AutoAnswerEnable_Precision { get { return 1; } }
        public static bool AutoAnswerEnable_ReadOnly { get { return false; } }
        public static uint AutoAnswerEnable_ArrayCount { get { return 0; } }
        public static string AutoAnswerEnable_Description { get { return "AutoAnswerEnable will turn on or off the auto answer feature."; } }
        public static uint AutoAnswerEnable_PropertyID { get { return 0x10000 + 14; } }
        public static byte ClearEffectEnable_Max { get { return 2; } }
        public static byte ClearEffectEnable_Min { get { return 0; } }
        /// <summary>
        /// ClearEffectEnable and AutomaticLevelControlEnable default to 1; every other flag
        /// defaults to 0.
        /// </summary>
        public static byte ClearEffectEnable_Default { get { return 1; } }
        public static byte ClearEffectEnable_Increment { get { return 1; } }
        public static byte ClearEffectEnable_Precision { get { return 1; } }
        public static bool ClearEffectEnable_ReadOnly { get { return false; } }
        public static uint ClearEffectEnable_ArrayCount { get { return 0; } }
        public static string ClearEffectEnable_Description { get { return "ClearEffectEnable will enable the clear effect wide band telco emulation."; } }
        public static uint ClearEffectEnable_PropertyID { get { return 0x10000 + 15; } }
        public static byte EchoCancellationEnable_Max { get { return 2; } }
        public static byte EchoCancellationEnable_Min { get { return 0; } }
        public static byte EchoCancellationEnable_Default { get { return 0; } }
        public static byte EchoCancellationEnable_Increment { get { return 1; } }
        public static byte EchoCancellationEnable_Precision { get { return 1; } }
        public static bool EchoCancellationEnable_ReadOnly { get { return false; } }
        public static uint EchoCancellationEnable_ArrayCount { get { return 0; } }
        public static string EchoCancellationEnable_Description { get { return "EchoCancellationEnable will toggle the use of echo cancellation. 0 = off, 1 = on, 2 = toggle (used in commands only)."; } }
        public static uint EchoCancellationEnable_PropertyID { get { return 0x10000 + 16; } }
        public static byte ReceiveBoostEnable_Max { get { return 2; } }
        public static byte ReceiveBoostEnable_Min { get { return 0; } }
        public static byte ReceiveBoostEnable_Default { get { return 0; } }
        public static byte ReceiveBoostEnable_Increment { get { return 1; } }
        public static byte ReceiveBoostEnable_Precision { get { return 1; } }
        public static bool ReceiveBoostEnable_ReadOnly { get { return false; } }
        public static uint ReceiveBoostEnable_ArrayCount { get { return 0; } }
        public static string ReceiveBoostEnable_Description { get { return "ReceiveBoostEnable will turn on or off the receive boost."; } }
        public static uint ReceiveBoostEnable_PropertyID { get { return 0x10000 + 17; } }
        public static byte ReceiveReductionEnable_Max { get { return 2; } }
        public static byte ReceiveReductionEnable_Min { get { return 0; } }
        public static byte ReceiveReductionEnable_Default { get { return 0; } }
        public static byte ReceiveReductionEnable_Increment { get { return 1; } }
        public static byte ReceiveReductionEnable_Precision { get { return 1; } }
        public static bool ReceiveReductionEnable_ReadOnly { get { return false; } }
        public static uint ReceiveReductionEnable_ArrayCount { get { return 0; } }
        public static string ReceiveReductionEnable_Description { get { return "ReceiveReductionEnable will enable the ability to reduce the gain level of the incoming call."; } }
        public static uint ReceiveReductionEnable_PropertyID { get { return 0x10000 + 18; } }
        public static byte RingerEnable_Max { get { return 2; } }
        public static byte RingerEnable_Min { get { return 0; } }
        public static byte RingerEnable_Default { get { return 0; } }
        public static byte RingerEnable_Increment { get { return 1; } }
        public static byte RingerEnable_Precision { get { return 1; } }
        public static bool RingerEnable_ReadOnly { get { return false; } }
        public static uint RingerEnable_ArrayCount { get { return 0; } }
        public static string RingerEnable_Description { get { return "RingerEnable will turn on or off the audible ringing of an incoming call."; } }
        public static uint RingerEnable_PropertyID { get { return 0x10000 + 19; } }
        public static byte AutomaticLevelControlEnable_Max { get { return 2; } }
        public static byte AutomaticLevelControlEnable_Min { get { return 0; } }
        public static byte AutomaticLevelControlEnable_Default { get { return 1; } }
        public static byte AutomaticLevelControlEnable_Increment { get { return 1; } }
        public static byte AutomaticLevelControlEnable_Precision { get { return 1; } }
        public static bool AutomaticLevelControlEnable_ReadOnly { get { return false; } }
        public static uint AutomaticLevelControlEnable_ArrayCount { get { return 0; } }
        public static string AutomaticLevelControlEnable_Description { get { return "AutomaticLevelControlEnable will enable volume control on the call receiving object."; } }
        public static uint AutomaticLevelControlEnable_PropertyID { get { return 0x10000 + 20; } }
        public static decimal AudibleConnectLevel_Max { get { return 12.000M; } }
        public static decimal AudibleConnectLevel_Min { get { return -12.000M; } }
        public static decimal AudibleConnectLevel_Default { get { return 0.000M; } }
        public static decimal AudibleConnectLevel_Increment { get { return 0.500M; } }
        public static byte AudibleConnectLevel_Precision { get { return 2; } }
        public static bool AudibleConnectLevel_ReadOnly { get { return false; } }
        public static uint AudibleConnectLevel_ArrayCount { get { return 0; } }
        public static string AudibleConnectLevel_Description { get { return "AudibleConnectLevel will set the gain level of the audible indication of a connecting or disconnecting call."; } }
        public static uint AudibleConnectLevel_PropertyID { get { return 0x10000 + 21; } }
        public static decimal DialToneLevel_Max { get { return 12.000M; } }
        public static decimal DialToneLevel_Min { get { return -12.000M; } }
        public static decimal DialToneLevel_Default { get { return 0.000M; } }
        public static decimal DialToneLevel_Increment { get { return 0.500M; } }
        public static byte DialToneLevel_Precision { get { return 2; } }
        public static bool DialToneLevel_ReadOnly { get { return false; } }
        public static uint DialToneLevel_ArrayCount { get { return 0; } }
        public static string DialToneLevel_Description { get { return "DialToneLevel will set the gain level of the dial tone."; } }
        public static uint DialToneLevel_PropertyID { get { return 0x10000 + 22; } }
        public static decimal DTMFLevel_Max { get { return 12.000M; } }
        public static decimal DTMFLevel_Min { get { return -12.000M; } }
        public static decimal DTMFLevel_Default { get { return 0.000M; } }
        public static decimal DTMFLevel_Increment { get { return 0.500M; } }
        public static byte DTMFLevel_Precision { get { return 2; } }
        public static bool DTMFLevel_ReadOnly { get { return false; } }
        public static uint DTMFLevel_ArrayCount { get { return 0; } }
        public static string DTMFLevel_Description { get { return "DTMFLevel will set the gain level of the DTMF tone."; } }
        public static uint DTMFLevel_PropertyID { get { return 0x10000 + 23; } }
        public static decimal ReceiveBoostLevel_Max { get { return 12.000M; } }
        public static decimal ReceiveBoostLevel_Min { get { return 0.000M; } }
        public static decimal ReceiveBoostLevel_Default { get { return 0.000M; } }
        /// <summary>
        /// ReceiveBoostLevel moves in steps of 3.0 from 0, giving 0, 3, 6, 9 and 12.
        /// </summary>
        public static decimal ReceiveBoostLevel_Increment { get { return 3.000M; } }
        public static byte ReceiveBoostLevel_Precision { get { return 2; } }
        public static bool ReceiveBoostLevel_ReadOnly { get { return false; } }
        public static uint ReceiveBoostLevel_ArrayCount { get { return 0; } }
        public static string ReceiveBoostLevel_Description { get { return "ReceiveBoostLevel will set the amount to boost the gain of the incoming call in dB."; } }
        public static uint ReceiveBoostLevel_PropertyID { get { return 0x10000 + 24; } }
        public static decimal RingerLevel_Max { get { return 12.000M; } }
        public static decimal RingerLevel_Min { get { return -12.000M; } }
        public static decimal RingerLevel_Default { get { return 0.000M; } }
        public static decimal RingerLevel_Increment { get { return 0.500M; } }
        public static byte RingerLevel_Precision { get { return 2; } }
        public static bool RingerLevel_ReadOnly { get { return false; } }
        public static uint RingerLevel_ArrayCount { get { return 0; } }
        public static string RingerLevel_Description { get { return "RingerLevel will set the gain level of the ring of the incoming call."; } }
        public static uint RingerLevel_PropertyID { get { return 0x10000 + 25; } }
        public static uint LastNumberDialed_Max { get { return 45; } }
        public static uint LastNumberDialed_Min { get { return 0; } }
        public static uint LastNumberDialed_Default { get { return 0; } }
        public static uint LastNumberDialed_Increment { get { return 1; } }
        public static byte LastNumberDialed_Precision { get { return 1; } }
        /// <summary>
        /// LastNumberDialed is the only descriptor here marked ReadOnly, and nothing in this class
        /// reads the flag.
        /// </summary>
        public static bool LastNumberDialed_ReadOnly { get { return true; } }
        public static uint LastNumberDialed_ArrayCount { get { return 0; } }
        public static string LastNumberDialed_Description { get { return "LastNumberDialed will report the last number dialed."; } }
        public static uint LastNumberDialed_PropertyID { get { return 0x10000 + 26; } }
        public static uint LocalNumber_Max { get { return 16; } }
        public static uint LocalNumber_Min { get { return 0; } }
        public static uint LocalNumber_Default { get { return 0; } }
        public static uint LocalNumber_Increment { get { return 1; } }
        public static byte LocalNumber_Precision { get { return 1; } }
        public static bool LocalNumber_ReadOnly { get { return false; } }
        public static uint LocalNumber_ArrayCount { get { return 0; } }
        public static string LocalNumber_Description { get { return "LocalNumber will set the phone number for receiving calls."; } }
        public static uint LocalNumber_PropertyID { get { return 0x10000 + 27; } }
        /// <summary>
        /// Lies below uint.MaxValue, so the ModelID setter's upper clamp can take effect.
        /// </summary>
        public static uint ModelID_Max { get { return 4000000000; } }
        public static uint ModelID_Min { get { return 0; } }
        public static uint ModelID_Default { get { return 0; } }
        public static uint ModelID_Increment { get { return 1; } }
        public static byte ModelID_Precision { get { return 1; } }
        public static bool ModelID_ReadOnly { get { return false; } }
        public static uint ModelID_ArrayCount { get { return 0; } }
        public static string ModelID_Description { get { return "ID of the parent object (logical component for example)"; } }
        public static uint ModelID_PropertyID { get { return 0x10000 + 504; } }

        // Functions
        #region Public Functions
        public virtual void SetDefaultValues()
        {
            // Puts every setting through its setter with the _Default value, so each assignment is
            // clamped, validated and may raise PropertyChanged. Every default passes its
            // validator, so each one is stored.
            Gain = Gain_Default;
            TelcoAdaptMode = TelcoAdaptMode_Default;
            AutoAnswerRings = AutoAnswerRings_Default;
            RingerSelection = RingerSelection_Default;
            AutoDisconnect = AutoDisconnect_Default;
            HookFlashDuration = HookFlashDuration_Default;
            RingCadence = RingCadence_Default;
            RingOnTime = RingOnTime_Default;
            RingOffTime = RingOffTime_Default;
            ID = ID_Default;
            ChannelName = "";
            ChannelSecondaryName = "";
            Mute = Mute_Default;
            GainMin = GainMin_Default;
            GainMax = GainMax_Default;
            // An empty array passes IsValidFutureData whatever FutureDataLength currently holds,
            // so it can be assigned before the length is reset to 0.
            FutureData = new byte[FutureData_Default];
            FutureDataLength = FutureDataLength_Default;
            AudibleConnectEnable = AudibleConnectEnable_Default;
            AutoAnswerEnable = AutoAnswerEnable_Default;
            ClearEffectEnable = ClearEffectEnable_Default;
            EchoCancellationEnable = EchoCancellationEnable_Default;
            ReceiveBoostEnable = ReceiveBoostEnable_Default;
            ReceiveReductionEnable = ReceiveReductionEnable_Default;
            RingerEnable = RingerEnable_Default;
            AutomaticLevelControlEnable = AutomaticLevelControlEnable_Default;
            AudibleConnectLevel = AudibleConnectLevel_Default;
            DialToneLevel = DialToneLevel_Default;
            DTMFLevel = DTMFLevel_Default;
            ReceiveBoostLevel = ReceiveBoostLevel_Default;
            RingerLevel = RingerLevel_Default;
            LastNumberDialed = "";
            LocalNumber = "";
            ModelID = ModelID_Default;
            // The children are reset in place through their own SetDefaultValues and then given ID
            // 1, rather than replaced.
            AutomaticGainControl.SetDefaultValues();
            AutomaticGainControl.ID = 1;
            NoiseCancellation.SetDefaultValues();
            NoiseCancellation.ID = 1;
            // LocationID is reset through its own SetDefaultValues. SetLocationNodes fills it
            // again.
            LocationID.SetDefaultValues();
        }
        /// <summary>
        /// Copies every setting from the source through the setters, so each value is re-validated
        /// and a notification fires per property. ID and the names are copied too, unlike
        /// SetPayloadData with isCopy. The source must not be null.
        /// </summary>
        public void SetValues(CTelcoReceive telcoreceive)
        {
            // Gain is checked against the static Gain_Min and Gain_Max, not this object's GainMin
            // and GainMax, so copying it before them does not affect whether it is accepted.
            Gain = telcoreceive.Gain;
            TelcoAdaptMode = telcoreceive.TelcoAdaptMode;
            AutoAnswerRings = telcoreceive.AutoAnswerRings;
            RingerSelection = telcoreceive.RingerSelection;
            AutoDisconnect = telcoreceive.AutoDisconnect;
            HookFlashDuration = telcoreceive.HookFlashDuration;
            RingCadence = telcoreceive.RingCadence;
            RingOnTime = telcoreceive.RingOnTime;
            RingOffTime = telcoreceive.RingOffTime;
            ID = telcoreceive.ID;
            ChannelName = telcoreceive.ChannelName;
            ChannelSecondaryName = telcoreceive.ChannelSecondaryName;
            Mute = telcoreceive.Mute;
            GainMin = telcoreceive.GainMin;
            GainMax = telcoreceive.GainMax;
            // FutureData bypasses its setter here. The array is sized to the source's and filled
            // by CopyTo, so the two objects do not share bytes, and the FutureDataLength check is
            // not applied.
            _TelcoReceive.FutureData = new byte[telcoreceive.FutureData.Length];
            telcoreceive.FutureData.CopyTo(FutureData, 0);
            // Copied after the array and through the setter, so FutureDataLength can differ from
            // the new array's Length when the source's did.
            FutureDataLength = telcoreceive.FutureDataLength;
            // A source flag is 0 or 1, never 2, so these assignments store the value rather than
            // toggle it.
            AudibleConnectEnable = telcoreceive.AudibleConnectEnable;
            AutoAnswerEnable = telcoreceive.AutoAnswerEnable;
            ClearEffectEnable = telcoreceive.ClearEffectEnable;
            EchoCancellationEnable = telcoreceive.EchoCancellationEnable;
            ReceiveBoostEnable = telcoreceive.ReceiveBoostEnable;
            ReceiveReductionEnable = telcoreceive.ReceiveReductionEnable;
            RingerEnable = telcoreceive.RingerEnable;
            AutomaticLevelControlEnable = telcoreceive.AutomaticLevelControlEnable;
            AudibleConnectLevel = telcoreceive.AudibleConnectLevel;
            DialToneLevel = telcoreceive.DialToneLevel;
            DTMFLevel = telcoreceive.DTMFLevel;
            ReceiveBoostLevel = telcoreceive.ReceiveBoostLevel;
            RingerLevel = telcoreceive.RingerLevel;
            LastNumberDialed = telcoreceive.LastNumberDialed;
            LocalNumber = telcoreceive.LocalNumber;
            ModelID = telcoreceive.ModelID;
            // The children are rebuilt from the source's through their copy constructors, so the
            // two parents hold different child instances, and the children previously held here
            // are dropped.
            AutomaticGainControl = new CAutomaticGainControl(telcoreceive.AutomaticGainControl);
            NoiseCancellation = new CNoiseCancellation(telcoreceive.NoiseCancellation);
            LocationID = new CLocationID(telcoreceive.LocationID);
        }
        /// <summary>
        /// Value equality over every scalar field plus the three children's Equals. FutureData's
        /// bytes are not compared, only FutureDataLength. Strings compare with ==, which compares
        /// characters ordinally.
        /// </summary>
        public override bool Equals(object other)
        {
            // The type test comes first, and && stops at the first false, so the casts below run
            // only on a CTelcoReceive; null fails the is test.
            return (other is CTelcoReceive &&
                _TelcoReceive.Gain == ((CTelcoReceive)other)._TelcoReceive.Gain &&
                _TelcoReceive.TelcoAdaptMode == ((CTelcoReceive)other)._TelcoReceive.TelcoAdaptMode &&
                _TelcoReceive.AutoAnswerRings == ((CTelcoReceive)other)._TelcoReceive.AutoAnswerRings &&
                _TelcoReceive.RingerSelection == ((CTelcoReceive)other)._TelcoReceive.RingerSelection &&
                _TelcoReceive.AutoDisconnect == ((CTelcoReceive)other)._TelcoReceive.AutoDisconnect &&
                _TelcoReceive.HookFlashDuration == ((CTelcoReceive)other)._TelcoReceive.HookFlashDuration &&
                _TelcoReceive.RingCadence == ((CTelcoReceive)other)._TelcoReceive.RingCadence &&
                _TelcoReceive.RingOnTime == ((CTelcoReceive)other)._TelcoReceive.RingOnTime &&
                _TelcoReceive.RingOffTime == ((CTelcoReceive)other)._TelcoReceive.RingOffTime &&
                _TelcoReceive.ID == ((CTelcoReceive)other)._TelcoReceive.ID &&
                _TelcoReceive.ChannelName == ((CTelcoReceive)other)._TelcoReceive.ChannelName &&
                _TelcoReceive.ChannelSecondaryName == ((CTelcoReceive)other)._TelcoReceive.ChannelSecondaryName &&
                _TelcoReceive.Mute == ((CTelcoReceive)other)._TelcoReceive.Mute &&
                _TelcoReceive.GainMin == ((CTelcoReceive)other)._TelcoReceive.GainMin &&
                _TelcoReceive.GainMax == ((CTelcoReceive)other)._TelcoReceive.GainMax &&
                _TelcoReceive.FutureDataLength == ((CTelcoReceive)other)._TelcoReceive.FutureDataLength &&
                _TelcoReceive.AudibleConnectEnable == ((CTelcoReceive)other)._TelcoReceive.AudibleConnectEnable &&
                _TelcoReceive.AutoAnswerEnable == ((CTelcoReceive)other)._TelcoReceive.AutoAnswerEnable &&
                _TelcoReceive.ClearEffectEnable == ((CTelcoReceive)other)._TelcoReceive.ClearEffectEnable &&
                _TelcoReceive.EchoCancellationEnable == ((CTelcoReceive)other)._TelcoReceive.EchoCancellationEnable &&
                _TelcoReceive.ReceiveBoostEnable == ((CTelcoReceive)other)._TelcoReceive.ReceiveBoostEnable &&
                _TelcoReceive.ReceiveReductionEnable == ((CTelcoReceive)other)._TelcoReceive.ReceiveReductionEnable &&
                _TelcoReceive.RingerEnable == ((CTelcoReceive)other)._TelcoReceive.RingerEnable &&
                _TelcoReceive.AutomaticLevelControlEnable == ((CTelcoReceive)other)._TelcoReceive.AutomaticLevelControlEnable &&
                _TelcoReceive.AudibleConnectLevel == ((CTelcoReceive)other)._TelcoReceive.AudibleConnectLevel &&
                _TelcoReceive.DialToneLevel == ((CTelcoReceive)other)._TelcoReceive.DialToneLevel &&
                _TelcoReceive.DTMFLevel == ((CTelcoReceive)other)._TelcoReceive.DTMFLevel &&
                _TelcoReceive.ReceiveBoostLevel == ((CTelcoReceive)other)._TelcoReceive.ReceiveBoostLevel &&
                _TelcoReceive.RingerLevel == ((CTelcoReceive)other)._TelcoReceive.RingerLevel &&
                _TelcoReceive.LastNumberDialed == ((CTelcoReceive)other)._TelcoReceive.LastNumberDialed &&
                _TelcoReceive.LocalNumber == ((CTelcoReceive)other)._TelcoReceive.LocalNumber &&
                _TelcoReceive.ModelID == ((CTelcoReceive)other)._TelcoReceive.ModelID &&
                _AutomaticGainControl.Equals(((CTelcoReceive)other)._AutomaticGainControl) &&
                _NoiseCancellation.Equals(((CTelcoReceive)other)._NoiseCancellation) &&
                _LocationID.Equals(((CTelcoReceive)other)._LocationID));
        }
        /// <summary>
        /// Uses ID alone. Objects equal under Equals share an ID, so they get equal hashes. Objects
        /// with the same ID but different settings share a hash but remain unequal.
        /// </summary>
        public override int GetHashCode()
        {
            return _TelcoReceive.ID.GetHashCode();
        }
        /// <summary>
        /// Re-runs each field validator on the stored values and returns false at the first
        /// failure. The three children are not checked. FutureData is judged against the stored
        /// FutureDataLength.
        /// </summary>
        public virtual bool IsValid()
        {
            return (IsValidGain(_TelcoReceive.Gain) &&
                IsValidTelcoAdaptMode(_TelcoReceive.TelcoAdaptMode) &&
                IsValidAutoAnswerRings(_TelcoReceive.AutoAnswerRings) &&
                IsValidRingerSelection(_TelcoReceive.RingerSelection) &&
                IsValidAutoDisconnect(_TelcoReceive.AutoDisconnect) &&
                IsValidHookFlashDuration(_TelcoReceive.HookFlashDuration) &&
                IsValidRingCadence(_TelcoReceive.RingCadence) &&
                IsValidRingOnTime(_TelcoReceive.RingOnTime) &&
                IsValidRingOffTime(_TelcoReceive.RingOffTime) &&
                IsValidID(_TelcoReceive.ID) &&
                IsValidChannelName(_TelcoReceive.ChannelName) &&
                IsValidChannelSecondaryName(_TelcoReceive.ChannelSecondaryName) &&
                IsValidMute(_TelcoReceive.Mute) &&
                IsValidGainMin(_TelcoReceive.GainMin) &&
                IsValidGainMax(_TelcoReceive.GainMax) &&
                IsValidFutureData(_TelcoReceive.FutureData) &&
                IsValidFutureDataLength(_TelcoReceive.FutureDataLength) &&
                    IsValidAudibleConnectEnable(_TelcoReceive.AudibleConnectEnable) &&
                    IsValidAutoAnswerEnable(_TelcoReceive.AutoAnswerEnable) &&
                    IsValidClearEffectEnable(_TelcoReceive.ClearEffectEnable) &&
                    IsValidEchoCancellationEnable(_TelcoReceive.EchoCancellationEnable) &&
                    IsValidReceiveBoostEnable(_TelcoReceive.ReceiveBoostEnable) &&
                    IsValidReceiveReductionEnable(_TelcoReceive.ReceiveReductionEnable) &&
                    IsValidRingerEnable(_TelcoReceive.RingerEnable) &&
                    IsValidAutomaticLevelControlEnable(_TelcoReceive.AutomaticLevelControlEnable) &&
                    IsValidAudibleConnectLevel(_TelcoReceive.AudibleConnectLevel) &&
                    IsValidDialToneLevel(_TelcoReceive.DialToneLevel) &&
                    IsValidDTMFLevel(_TelcoReceive.DTMFLevel) &&
                    IsValidReceiveBoostLevel(_TelcoReceive.ReceiveBoostLevel) &&
                    IsValidRingerLevel(_TelcoReceive.RingerLevel) &&
                    IsValidLastNumberDialed(_TelcoReceive.LastNumberDialed) &&
                    IsValidLocalNumber(_TelcoReceive.LocalNumber) &&
                    IsValidModelID(_TelcoReceive.ModelID));
        }
        /// <summary>
        /// Serialises this object into one TELCORECEIVE payload. Fixed-size fields are written with
        /// BitConverter in host byte order, while strings, FutureData and the three children are
        /// embedded as nested payloads. SetPayloadData reads the same layout, so any change to
        /// order or sizes here must be mirrored there. Returns false if anything throws, and the
        /// out payload may then be partly built.
        /// </summary>
        public virtual bool GetPayloadData(out SPayload payload)
        {
            bool retVal = true;
            // InitPayload runs before the try block, so the out parameter is assigned even if
            // serialisation fails.
            InitPayload(out payload, (byte)PayloadType.TELCORECEIVE, 6);
            try
            {
                // The nested payloads are built first because their lengths are needed to size the
                // outer buffer.
                SPayload ChannelName = CreateStringPayload(_TelcoReceive.ChannelName, 0);
                SPayload ChannelSecondaryName = CreateStringPayload(_TelcoReceive.ChannelSecondaryName, 0);
                SPayload FutureData;
                // FutureData is wrapped as a DATA/UINT8ARRAY payload that holds the stored array
                // itself. CalculatePayloadLength then fills in its header length.
                InitPayload(out FutureData, (byte)PayloadMajorType.DATA, (byte)PayloadMinorType.UINT8ARRAY);
                FutureData.Payload = _TelcoReceive.FutureData;
                CalculatePayloadLength(ref FutureData);
                SPayload LastNumberDialed = CreateStringPayload(_TelcoReceive.LastNumberDialed, 0);
                SPayload LocalNumber = CreateStringPayload(_TelcoReceive.LocalNumber, 0);
                SPayload AutomaticGainControl;
                // Each child serialises itself into its own payload for embedding.
                _AutomaticGainControl.GetPayloadData(out AutomaticGainControl);
                SPayload NoiseCancellation;
                _NoiseCancellation.GetPayloadData(out NoiseCancellation);
                SPayload LocationID;
                _LocationID.GetPayloadData(out LocationID);
                UInt32 PayloadIndex = 0;
                // The fixed fields total 158 bytes: eight decimal-sized slots (8 × 16 = 128),
                // sixteen single bytes, one UInt16 (2) and three UInt32 (12). The eight nested
                // payloads add their Header.PayloadLength, the same figure used below to advance
                // the index, so sizing and writing stay in step.
                UInt32 TotalPayloadLength = (uint)(sizeof(decimal) + sizeof(Byte) + sizeof(Byte) + sizeof(Byte) + sizeof(Byte) + sizeof(UInt16) + sizeof(Byte) + sizeof(Byte) + sizeof(Byte) + sizeof(UInt32) + ChannelName.Header.PayloadLength + ChannelSecondaryName.Header.PayloadLength + sizeof(Byte) + sizeof(decimal) + sizeof(decimal) + FutureData.Header.PayloadLength + sizeof(UInt32) + sizeof(Byte) + sizeof(Byte) + sizeof(Byte) + sizeof(Byte) + sizeof(Byte) + sizeof(Byte) + sizeof(Byte) + sizeof(Byte) + sizeof(decimal) + sizeof(decimal) + sizeof(decimal) + sizeof(decimal) + sizeof(decimal) + LastNumberDialed.Header.PayloadLength + LocalNumber.Header.PayloadLength + sizeof(UInt32) + AutomaticGainControl.Header.PayloadLength + NoiseCancellation.Header.PayloadLength + LocationID.Header.PayloadLength);
                payload.Payload = new byte[TotalPayloadLength];
                // BitConverter.GetBytes on a float yields 4 bytes, but the index advances by
                // sizeof(decimal), which is 16. Each gain or level value therefore sits in the
                // first 4 bytes of a 16-byte slot whose other 12 bytes stay zero from the new
                // array.
                BitConverter.GetBytes((float)_TelcoReceive.Gain).CopyTo(payload.Payload, PayloadIndex);
                PayloadIndex += sizeof(decimal);
                // Byte settings take one byte each, in struct order.
                payload.Payload[PayloadIndex++] = _TelcoReceive.TelcoAdaptMode;
                payload.Payload[PayloadIndex++] = _TelcoReceive.AutoAnswerRings;
                payload.Payload[PayloadIndex++] = _TelcoReceive.RingerSelection;
                payload.Payload[PayloadIndex++] = _TelcoReceive.AutoDisconnect;
                // Two bytes in BitConverter's host byte order.
                BitConverter.GetBytes(_TelcoReceive.HookFlashDuration).CopyTo(payload.Payload, PayloadIndex);
                PayloadIndex += sizeof(UInt16);
                payload.Payload[PayloadIndex++] = _TelcoReceive.RingCadence;
                payload.Payload[PayloadIndex++] = _TelcoReceive.RingOnTime;
                payload.Payload[PayloadIndex++] = _TelcoReceive.RingOffTime;
                // Four bytes. SetPayloadData always steps over them but applies them only when
                // isCopy is false.
                BitConverter.GetBytes(_TelcoReceive.ID).CopyTo(payload.Payload, PayloadIndex);
                PayloadIndex += sizeof(UInt32);
                // PayloadToByteArray renders the nested string payload. Advancing by its
                // Header.PayloadLength matches the space set aside for it in TotalPayloadLength.
                PayloadToByteArray(ChannelName).CopyTo(payload.Payload, PayloadIndex);
                PayloadIndex += ChannelName.Header.PayloadLength;
                PayloadToByteArray(ChannelSecondaryName).CopyTo(payload.Payload, PayloadIndex);
                PayloadIndex += ChannelSecondaryName.Header.PayloadLength;
                // Mute follows the two names, so its offset depends on their encoded lengths.
                payload.Payload[PayloadIndex++] = _TelcoReceive.Mute;
                // GainMin and GainMax use the same float-in-a-16-byte-slot layout as Gain.
                BitConverter.GetBytes((float)_TelcoReceive.GainMin).CopyTo(payload.Payload, PayloadIndex);
                PayloadIndex += sizeof(decimal);
                BitConverter.GetBytes((float)_TelcoReceive.GainMax).CopyTo(payload.Payload, PayloadIndex);
                PayloadIndex += sizeof(decimal);
                // The FutureData bytes go in as a nested payload, followed by the separately
                // stored FutureDataLength, so the wire carries both the array's own length and the
                // stored count.
                PayloadToByteArray(FutureData).CopyTo(payload.Payload, PayloadIndex);
                PayloadIndex += FutureData.Header.PayloadLength;
                BitConverter.GetBytes(_TelcoReceive.FutureDataLength).CopyTo(payload.Payload, PayloadIndex);
                PayloadIndex += sizeof(UInt32);
                // Flags are stored only as 0 or 1, so these bytes never carry the toggle value 2.
                payload.Payload[PayloadIndex++] = _TelcoReceive.AudibleConnectEnable;
                payload.Payload[PayloadIndex++] = _TelcoReceive.AutoAnswerEnable;
                payload.Payload[PayloadIndex++] = _TelcoReceive.ClearEffectEnable;
                payload.Payload[PayloadIndex++] = _TelcoReceive.EchoCancellationEnable;
                payload.Payload[PayloadIndex++] = _TelcoReceive.ReceiveBoostEnable;
                payload.Payload[PayloadIndex++] = _TelcoReceive.ReceiveReductionEnable;
                payload.Payload[PayloadIndex++] = _TelcoReceive.RingerEnable;
                payload.Payload[PayloadIndex++] = _TelcoReceive.AutomaticLevelControlEnable;
                // The five levels also use the float-in-a-16-byte-slot layout.
                BitConverter.GetBytes((float)_TelcoReceive.AudibleConnectLevel).CopyTo(payload.Payload, PayloadIndex);
                PayloadIndex += sizeof(decimal);
                BitConverter.GetBytes((float)_TelcoReceive.DialToneLevel).CopyTo(payload.Payload, PayloadIndex);
                PayloadIndex += sizeof(decimal);
                BitConverter.GetBytes((float)_TelcoReceive.DTMFLevel).CopyTo(payload.Payload, PayloadIndex);
                PayloadIndex += sizeof(decimal);
                BitConverter.GetBytes((float)_TelcoReceive.ReceiveBoostLevel).CopyTo(payload.Payload, PayloadIndex);
                PayloadIndex += sizeof(decimal);
                BitConverter.GetBytes((float)_TelcoReceive.RingerLevel).CopyTo(payload.Payload, PayloadIndex);
                PayloadIndex += sizeof(decimal);
                PayloadToByteArray(LastNumberDialed).CopyTo(payload.Payload, PayloadIndex);
                PayloadIndex += LastNumberDialed.Header.PayloadLength;
                PayloadToByteArray(LocalNumber).CopyTo(payload.Payload, PayloadIndex);
                PayloadIndex += LocalNumber.Header.PayloadLength;
                // ModelID sits between the numbers and the children. SetPayloadData skips applying
                // it on a copy.
                BitConverter.GetBytes(_TelcoReceive.ModelID).CopyTo(payload.Payload, PayloadIndex);
                PayloadIndex += sizeof(UInt32);
                // The children are appended in the order AutomaticGainControl, NoiseCancellation,
                // LocationID, which is the order SetPayloadData reads them.
                PayloadToByteArray(AutomaticGainControl).CopyTo(payload.Payload, PayloadIndex);
                PayloadIndex += AutomaticGainControl.Header.PayloadLength;
                PayloadToByteArray(NoiseCancellation).CopyTo(payload.Payload, PayloadIndex);
                PayloadIndex += NoiseCancellation.Header.PayloadLength;
                PayloadToByteArray(LocationID).CopyTo(payload.Payload, PayloadIndex);
                PayloadIndex += LocationID.Header.PayloadLength;
                // Finalises the outer header's length once the whole buffer is written, as was
                // done for FutureData above.
                CalculatePayloadLength(ref payload);
            }
            catch
            {
                // Any exception is swallowed and reported as false.
                retVal = false;
            }
            return (retVal);
        }
        /// <summary>
        /// Reads a TELCORECEIVE payload laid out as GetPayloadData writes it, assigning each field
        /// through its setter so clamping and validation apply. A value a setter refuses leaves the
        /// previous value in place, and reading continues. isCopy keeps this object's ID, names,
        /// ModelID and LocationID. With sendNotifications false, per-property events are muted and
        /// one "TelcoReceive" event is raised at the end instead.
        /// </summary>
        public virtual bool SetPayloadData(SPayload payload, bool isCopy = false, bool sendNotifications = true)
        {
            bool retVal = true;
            // Any other payload type is rejected at once, without touching the object.
            if (payload.Header.PayloadType == (byte)PayloadType.TELCORECEIVE)
            {
                try
                {
                    // When notifications are wanted, the flag is left alone and every setter
                    // raises its own event.
                    if (!sendNotifications)
                        _SendNotification = false;

                    uint PayloadIndex = 0;
                    // Reads the float from the first 4 bytes of the 16-byte slot and skips the
                    // whole slot, mirroring the writer.
                    Gain = (decimal)BitConverter.ToSingle(payload.Payload, (int)PayloadIndex);
                    PayloadIndex += sizeof(decimal);
                    // A wire value out of range is clamped by the setter; for example, an
                    // AutoAnswerRings byte of 9 becomes 4.
                    TelcoAdaptMode = payload.Payload[PayloadIndex++];
                    AutoAnswerRings = payload.Payload[PayloadIndex++];
                    RingerSelection = payload.Payload[PayloadIndex++];
                    AutoDisconnect = payload.Payload[PayloadIndex++];
                    // A duration off the grid of 10, such as 55, is refused and the old duration
                    // kept.
                    HookFlashDuration = BitConverter.ToUInt16(payload.Payload, (int)PayloadIndex);
                    PayloadIndex += sizeof(UInt16);
                    RingCadence = payload.Payload[PayloadIndex++];
                    RingOnTime = payload.Payload[PayloadIndex++];
                    RingOffTime = payload.Payload[PayloadIndex++];
                    // On a copy the 4 ID bytes are not applied, but the index still advances, so
                    // later offsets stay correct.
                    if (!isCopy)
                        ID = BitConverter.ToUInt32(payload.Payload, (int)PayloadIndex);
                    PayloadIndex += sizeof(UInt32);
                    // The nested string payload is always parsed so that PayloadIndex moves past
                    // it; only the assignment depends on isCopy.
                    SPayload ChannelName = ByteArrayToPayload(payload.Payload, ref PayloadIndex);
                    // Decoded as UTF-8. A name longer than 64 characters is refused by the setter.
                    if (!isCopy)
                        this.ChannelName = Encoding.UTF8.GetString(ChannelName.Payload);
                    SPayload ChannelSecondaryName = ByteArrayToPayload(payload.Payload, ref PayloadIndex);
                    if (!isCopy)
                        this.ChannelSecondaryName = Encoding.UTF8.GetString(ChannelSecondaryName.Payload);
                    Mute = payload.Payload[PayloadIndex++];
                    GainMin = (decimal)BitConverter.ToSingle(payload.Payload, (int)PayloadIndex);
                    PayloadIndex += sizeof(decimal);
                    GainMax = (decimal)BitConverter.ToSingle(payload.Payload, (int)PayloadIndex);
                    PayloadIndex += sizeof(decimal);
                    // FutureDataLength is first raised to the incoming array's length, because the
                    // FutureData setter refuses an array longer than the current FutureDataLength.
                    // The count read from the wire replaces it two steps later.
                    SPayload FutureData = ByteArrayToPayload(payload.Payload, ref PayloadIndex);
                    FutureDataLength = (uint)FutureData.Payload.Length;
                    this.FutureData = FutureData.Payload;
                    // The stored count from the wire overrides the array length set just above;
                    // the two can differ.
                    FutureDataLength = BitConverter.ToUInt32(payload.Payload, (int)PayloadIndex);
                    PayloadIndex += sizeof(UInt32);
                    // A wire byte of 2 toggles the flag rather than storing 2, and a byte of 3 or
                    // more is ignored.
                    AudibleConnectEnable = payload.Payload[PayloadIndex++];
                    AutoAnswerEnable = payload.Payload[PayloadIndex++];
                    ClearEffectEnable = payload.Payload[PayloadIndex++];
                    EchoCancellationEnable = payload.Payload[PayloadIndex++];
                    ReceiveBoostEnable = payload.Payload[PayloadIndex++];
                    ReceiveReductionEnable = payload.Payload[PayloadIndex++];
                    RingerEnable = payload.Payload[PayloadIndex++];
                    AutomaticLevelControlEnable = payload.Payload[PayloadIndex++];
                    // Each level reads 4 float bytes and skips 16, the same as Gain.
                    AudibleConnectLevel = (decimal)BitConverter.ToSingle(payload.Payload, (int)PayloadIndex);
                    PayloadIndex += sizeof(decimal);
                    DialToneLevel = (decimal)BitConverter.ToSingle(payload.Payload, (int)PayloadIndex);
                    PayloadIndex += sizeof(decimal);
                    DTMFLevel = (decimal)BitConverter.ToSingle(payload.Payload, (int)PayloadIndex);
                    PayloadIndex += sizeof(decimal);
                    ReceiveBoostLevel = (decimal)BitConverter.ToSingle(payload.Payload, (int)PayloadIndex);
                    PayloadIndex += sizeof(decimal);
                    RingerLevel = (decimal)BitConverter.ToSingle(payload.Payload, (int)PayloadIndex);
                    PayloadIndex += sizeof(decimal);
                    // The two numbers are applied even on a copy, unlike the names and ID.
                    SPayload LastNumberDialed = ByteArrayToPayload(payload.Payload, ref PayloadIndex);
                    this.LastNumberDialed = Encoding.UTF8.GetString(LastNumberDialed.Payload);
                    SPayload LocalNumber = ByteArrayToPayload(payload.Payload, ref PayloadIndex);
                    this.LocalNumber = Encoding.UTF8.GetString(LocalNumber.Payload);
                    // On a copy the ModelID bytes are stepped over without being applied.
                    if (!isCopy)
                        ModelID = BitConverter.ToUInt32(payload.Payload, (int)PayloadIndex);
                    PayloadIndex += sizeof(UInt32);
                    // The children parse their own nested payloads and receive the same isCopy and
                    // sendNotifications settings.
                    SPayload AutomaticGainControl = ByteArrayToPayload(payload.Payload, ref PayloadIndex);
                    _AutomaticGainControl.SetPayloadData(AutomaticGainControl, isCopy, sendNotifications);
                    SPayload NoiseCancellation = ByteArrayToPayload(payload.Payload, ref PayloadIndex);
                    _NoiseCancellation.SetPayloadData(NoiseCancellation, isCopy, sendNotifications);
                    // LocationID is parsed in every case but applied only when this is not a copy,
                    // so a copy keeps this object's own path.
                    SPayload LocationID = ByteArrayToPayload(payload.Payload, ref PayloadIndex);
                    if (!isCopy)
                        _LocationID.SetPayloadData(LocationID, isCopy, sendNotifications);

                    // Restores notifications only when this call turned them off, then raises a
                    // single event named TelcoReceive instead of one per property.
                    if (!sendNotifications)
                    {
                        _SendNotification = true;
                        OnPropertyChanged("TelcoReceive");
                    }
                }
                catch
                {
                    // On failure the flag is restored but no summary event is raised. Fields
                    // assigned before the exception keep their new values.
                    if (!sendNotifications)
                        _SendNotification = true;
                    retVal = false;
                }
            }
            else
            {
                retVal = false;
            }
            return retVal;
        }
        /// <summary>
        /// Builds this object's path by appending a node for itself to the parent's nodes, stores
        /// it in LocationID, then hands the path to both processing children. With addNode false,
        /// LocationID is left as it is and the children receive the path it already holds.
        /// </summary>
        public virtual void SetLocationNodes(CIDNode[] nodes, bool addNode = true)
        {
            if (addNode)
            {
                // The node carries this object's current ID and the TELCO_RECEIVE item type.
                // Changing ID later leaves the stored path unchanged until this runs again.
                CIDNode idnode = new CIDNode();
                idnode.ObjectID = ID;
                idnode.Type = (byte)ItemType.TELCO_RECEIVE;

                // A new array one longer than the parent's, so the parent's array is only read.
                // nodes must not be null.
                CIDNode[] newnodes = new CIDNode[nodes.Length + 1];

                for (int k = 0; k < nodes.Length; k++)
                {
                    newnodes[k] = nodes[k];
                }
                // This object's node goes last; for example, a parent path of 2 nodes gives a
                // 3-node path ending in this object.
                newnodes[newnodes.Length - 1] = idnode;

                LocationID.VersionNumber = 1;
                // Count is a byte, so a path of 256 or more nodes wraps: 256 would be stored as 0.
                LocationID.Count = (byte)newnodes.Length;
                LocationID.IDNode = newnodes;
                SPayload payload;
                // LocationID is serialised only to learn its size for TotalSize; the payload
                // itself is not kept.
                LocationID.GetPayloadData(out payload);
                LocationID.TotalSize = payload.Header.PayloadLength;
            }

            _AutomaticGainControl.SetLocationNodes(LocationID.IDNode);
            _NoiseCancellation.SetLocationNodes(LocationID.IDNode);
        }
        /// <summary>
        /// Resolves a location path. If this object's path is a prefix of the request, an
        /// equal-length request returns this object and a longer one is passed to the children.
        /// Example: with an own Count of 3, a 4-node request whose first 3 nodes match goes to
        /// GetLocalObjectFromChild. A 2-node request, or any mismatch, gives null.
        /// </summary>
        public virtual object GetLocalObject(CLocationID locationid)
        {
            object retVal = null;
            CLocationID idnodes = LocationID;

            // A request shorter than this object's path cannot address it or its children.
            if (idnodes.Count <= locationid.Count)
            {
                bool exists = true;
                // Compares node by node with CIDNode.Equals and stops at the first difference.
                // locationid.IDNode must hold at least as many entries as this object's Count.
                for (ushort k = 0; k < idnodes.Count; k++)
                {
                    if (!idnodes.IDNode[k].Equals(locationid.IDNode[k]))
                    {
                        exists = false;
                        break;
                    }
                }
                if (exists)
                {
                    if (locationid.Count > idnodes.Count)
                    {
                        retVal = GetLocalObjectFromChild(locationid);
                    }
                    else
                    {
                        retVal = this;
                    }
                }
            }

            return retVal;
        }
        /// <summary>
        /// Uses the same prefix match as GetLocalObject. On an exact match it copies settings from
        /// obj with SetValues, but only when obj is a CTelcoReceive; any other type returns false.
        /// Longer paths are handed to the children.
        /// </summary>
        public virtual bool SetLocalObject(CLocationID locationid, object obj)
        {
            bool retVal = false;
            CLocationID idnodes = LocationID;

            if (idnodes.Count <= locationid.Count)
            {
                bool exists = true;
                for (ushort k = 0; k < idnodes.Count; k++)
                {
                    if (!idnodes.IDNode[k].Equals(locationid.IDNode[k]))
                    {
                        exists = false;
                        break;
                    }
                }
                if (exists)
                {
                    if (locationid.Count > idnodes.Count)
                    {
                        retVal = SetLocalObjectToChild(locationid, obj);
                    }
                    else if (obj is CTelcoReceive)
                    {
                        // SetValues copies every field, so ID and the names are taken from obj as
                        // well.
                        SetValues((CTelcoReceive)obj);
                        retVal = true;
                    }
                }
            }
            return retVal;
        }
        /// <summary>
        /// Finds the addressed object with GetLocalObject and reads one property by its PropertyID.
        /// An unknown ID or an unmatched path returns null. Values come back boxed in their own
        /// types: decimal, byte, ushort, uint, string or byte[].
        /// </summary>
        public virtual object GetValue(CLocationID locationid, uint propertyid)
        {
            object retVal = null;
            object obj = GetLocalObject(locationid);
            if (obj != null)
            {
                if (obj is CTelcoReceive)
                {
                    // The case labels are the numbers returned by the *_PropertyID descriptors.
                    switch (propertyid)
                    {
                        case 2:
                        {
                                retVal = Gain;
                                break;
                            }
                        case 19:
                        {
                                retVal = TelcoAdaptMode;
                                break;
                            }
                        case 20:
                        {
                                retVal = AutoAnswerRings;
                                break;
                            }
                        case 21:
                        {
                                retVal = RingerSelection;
                                break;
                            }
                        case 22:
                        {
                                retVal = AutoDisconnect;
                                break;
                            }
                        case 23:
                        {
                                retVal = HookFlashDuration;
                                break;
                            }
                        case 26:
                        {
                                retVal = RingCadence;
                                break;
                            }
                        case 27:
                        {
                                retVal = RingOnTime;
                                break;
                            }
                        case 28:
                        {
                                retVal = RingOffTime;
                                break;
                            }
                        case 154:
                        {
                                retVal = ID;
                                break;
                            }
                        case 195:
                        {
                                retVal = ChannelName;
                                break;
                            }
                        case 196:
                        {
                                retVal = ChannelSecondaryName;
                                break;
                            }
                        case 197:
                        {
                                retVal = Mute;
                                break;
                            }
                        case 198:
                        {
                                retVal = GainMin;
                                break;
                            }
                        case 199:
                        {
                                retVal = GainMax;
                                break;
                            }
                        case 203:
                        {
                                // Returns the stored array itself, so writing into it changes this
                                // object's bytes without validation or a PropertyChanged event.
                                retVal = FutureData;
                                break;
                            }
                        case 204:
                        {
                                retVal = FutureDataLength;
                                break;
                            }
                        case 0x10000 + 13:
                        {
                                retVal = AudibleConnectEnable;
                                break;
                            }
                        case 0x10000 + 14:
                        {
                                retVal = AutoAnswerEnable;
                                break;
                            }
                        case 0x10000 + 15:
                        {
                                retVal = ClearEffectEnable;
                                break;
                            }
                        case 0x10000 + 16:
                        {
                                retVal = EchoCancellationEnable;
                                break;
                            }
                        case 0x10000 + 17:
                        {
                                retVal = ReceiveBoostEnable;
                                break;
                            }
                        case 0x10000 + 18:
                        {
                                retVal = ReceiveReductionEnable;
                                break;
                            }
                        case 0x10000 + 19:
                        {
                                retVal = RingerEnable;
                                break;
                            }
                        case 0x10000 + 20:
                        {
                                retVal = AutomaticLevelControlEnable;
                                break;
                            }
                        case 0x10000 + 21:
                        {
                                retVal = AudibleConnectLevel;
                                break;
                            }
                        case 0x10000 + 22:
                        {
                                retVal = DialToneLevel;
                                break;
                            }
                        case 0x10000 + 23:
                        {
                                retVal = DTMFLevel;
                                break;
                            }
                        case 0x10000 + 24:
                        {
                                retVal = ReceiveBoostLevel;
                                break;
                            }
                        case 0x10000 + 25:
                        {
                                retVal = RingerLevel;
                                break;
                            }
                        case 0x10000 + 26:
                        {
                                retVal = LastNumberDialed;
                                break;
                            }
                        case 0x10000 + 27:
                        {
                                retVal = LocalNumber;
                                break;
                            }
                        case 0x10000 + 504:
                        {
                                retVal = ModelID;
                                break;
                            }
                    }
                }
                // A child answers with its own GetValue, given the same path and property ID.
                if (obj is CAutomaticGainControl)
                {
                    retVal = ((CAutomaticGainControl)obj).GetValue(locationid, propertyid);
                }
                if (obj is CNoiseCancellation)
                {
                    retVal = ((CNoiseCancellation)obj).GetValue(locationid, propertyid);
                }
            }
            return retVal;
        }
        /// <summary>
        /// Finds the addressed object and assigns one property through its setter, converting value
        /// with Convert. For this object the result is true whenever the path matched, even when
        /// the property ID is unknown or the setter refused the value. For a child, the result is
        /// the child's own.
        /// </summary>
        public virtual bool SetValue(CLocationID locationid, uint propertyid, object value)
        {
            bool retVal = false;
            object obj = GetLocalObject(locationid);
            if (obj != null)
            {
                if (obj is CTelcoReceive)
                {
                    switch (propertyid)
                    {
                        case 2:
                        {
                                // Convert.ToDecimal accepts numeric types and numeric strings in
                                // the current culture. The setter then clamps the value and checks
                                // the 0.5 step.
                                Gain = Convert.ToDecimal(value);
                                break;
                            }
                        case 19:
                        {
                                // Convert.ToByte throws OverflowException for values outside
                                // 0..255, such as 300, before the setter can clamp. The exception
                                // is not caught here.
                                TelcoAdaptMode = Convert.ToByte(value);
                                break;
                            }
                        case 20:
                        {
                                AutoAnswerRings = Convert.ToByte(value);
                                break;
                            }
                        case 21:
                        {
                                RingerSelection = Convert.ToByte(value);
                                break;
                            }
                        case 22:
                        {
                                AutoDisconnect = Convert.ToByte(value);
                                break;
                            }
                        case 23:
                        {
                                HookFlashDuration = Convert.ToUInt16(value);
                                break;
                            }
                        case 26:
                        {
                                RingCadence = Convert.ToByte(value);
                                break;
                            }
                        case 27:
                        {
                                RingOnTime = Convert.ToByte(value);
                                break;
                            }
                        case 28:
                        {
                                RingOffTime = Convert.ToByte(value);
                                break;
                            }
                        case 154:
                        {
                                ID = Convert.ToUInt32(value);
                                break;
                            }
                        case 195:
                        {
                                // Convert.ToString turns null into an empty string, which the
                                // setter accepts.
                                ChannelName = Convert.ToString(value);
                                break;
                            }
                        case 196:
                        {
                                ChannelSecondaryName = Convert.ToString(value);
                                break;
                            }
                        case 197:
                        {
                                Mute = Convert.ToByte(value);
                                break;
                            }
                        case 198:
                        {
                                GainMin = Convert.ToDecimal(value);
                                break;
                            }
                        case 199:
                        {
                                GainMax = Convert.ToDecimal(value);
                                break;
                            }
                        case 203:
                        {
                                // A direct cast, so a value that is not a byte[] throws
                                // InvalidCastException.
                                FutureData = (byte[])value;
                                break;
                            }
                        case 204:
                        {
                                FutureDataLength = Convert.ToUInt32(value);
                                break;
                            }
                        case 0x10000 + 13:
                        {
                                AudibleConnectEnable = Convert.ToByte(value);
                                break;
                            }
                        case 0x10000 + 14:
                        {
                                AutoAnswerEnable = Convert.ToByte(value);
                                break;
                            }
                        case 0x10000 + 15:
                        {
                                ClearEffectEnable = Convert.ToByte(value);
                                break;
                            }
                        case 0x10000 + 16:
                        {
                                EchoCancellationEnable = Convert.ToByte(value); break;
                            }
                        case 0x10000 + 17:
                        {
                                ReceiveBoostEnable = Convert.ToByte(value);
                                break;
                            }
                        case 0x10000 + 18:
                        {
                                ReceiveReductionEnable = Convert.ToByte(value);
                                break;
                            }
                        case 0x10000 + 19:
                        {
                                RingerEnable = Convert.ToByte(value);
                                break;
                            }
                        case 0x10000 + 20:
                        {
                                AutomaticLevelControlEnable = Convert.ToByte(value);
                                break;
                            }
                        case 0x10000 + 21:
                        {
                                AudibleConnectLevel = Convert.ToDecimal(value);
                                break;
                            }
                        case 0x10000 + 22:
                        {
                                DialToneLevel = Convert.ToDecimal(value);
                                break;
                            }
                        case 0x10000 + 23:
                        {
                                DTMFLevel = Convert.ToDecimal(value);
                                break;
                            }
                        case 0x10000 + 24:
                        {
                                ReceiveBoostLevel = Convert.ToDecimal(value);
                                break;
                            }
                        case 0x10000 + 25:
                        {
                                RingerLevel = Convert.ToDecimal(value);
                                break;
                            }
                        case 0x10000 + 26:
                        {
                                LastNumberDialed = Convert.ToString(value);
                                break;
                            }
                        case 0x10000 + 27:
                        {
                                LocalNumber = Convert.ToString(value);
                                break;
                            }
                        case 0x10000 + 504:
                        {
                                ModelID = Convert.ToUInt32(value);
                                break;
                            }
                    }
                    // Set after the switch whatever the case outcome, including when no case
                    // matched.
                    retVal = true;
                }
                else
                {
                    // Reached when the path resolved to a child; the child repeats the lookup with
                    // the full path.
                    if (obj is CAutomaticGainControl)
                    {
                        retVal = ((CAutomaticGainControl)obj).SetValue(locationid, propertyid, value);
                    }
                    if (obj is CNoiseCancellation)
                    {
                        retVal = ((CNoiseCancellation)obj).SetValue(locationid, propertyid, value);
                    }
                }
            }
            return retVal;
        }
        #endregion
        #region Protected Functions
        /// <summary>
        /// Compares in whole thousandths so the step test runs on integers: gain, Gain_Min and
        /// Gain_Max are each scaled by 1000 and converted with Convert.ToInt64. Example: -64.5
        /// gives -64500, a multiple of 500, so it passes; 1.2 gives 1200, remainder 200, so it
        /// fails.
        /// </summary>
        protected bool IsValidGain(decimal gain)
        {
            bool retVal = true;
            // Convert.ToInt64 rounds to the nearest integer, with halves going to even, so input
            // finer than a thousandth is judged by its rounded value; for example, 0.0004 counts
            // as 0.
            if ((Convert.ToInt64(gain * 1000) < Convert.ToInt64(Gain_Min * 1000)) || (Convert.ToInt64(gain * 1000) > Convert.ToInt64(Gain_Max * 1000)))
                retVal = false;
            else if (Convert.ToInt64(gain * 1000) % Convert.ToInt64(Gain_Increment * 1000) != 0 && gain != Gain_Max)
                retVal = false;
            return retVal;
        }
        /// <summary>
        /// Increment is 1, so the step test can never fail and only the 0..1 range matters.
        /// </summary>
        protected bool IsValidTelcoAdaptMode(byte telcoadaptmode)
        {
            bool retVal = true;
            if ((telcoadaptmode < TelcoAdaptMode_Min) || (telcoadaptmode > TelcoAdaptMode_Max))
                retVal = false;
            else if (telcoadaptmode % TelcoAdaptMode_Increment != 0 && telcoadaptmode != TelcoAdaptMode_Max)
                retVal = false;
            return retVal;
        }
        /// <summary>
        /// The step is counted from Min, so with Min 2 and Increment 1 the values 2, 3 and 4 all
        /// pass.
        /// </summary>
        protected bool IsValidAutoAnswerRings(byte autoanswerrings)
        {
            bool retVal = true;
            if ((autoanswerrings < AutoAnswerRings_Min) || (autoanswerrings > AutoAnswerRings_Max))
                retVal = false;
            else if ((autoanswerrings - AutoAnswerRings_Min) % AutoAnswerRings_Increment != 0 && autoanswerrings != AutoAnswerRings_Max)
                retVal = false;
            return retVal;
        }
        protected bool IsValidRingerSelection(byte ringerselection)
        {
            bool retVal = true;
            if ((ringerselection < RingerSelection_Min) || (ringerselection > RingerSelection_Max))
                retVal = false;
            else if ((ringerselection - RingerSelection_Min) % RingerSelection_Increment != 0 && ringerselection != RingerSelection_Max)
                retVal = false;
            return retVal;
        }
        /// <summary>
        /// The 0..3 range decides the result, since a step of 1 always passes.
        /// </summary>
        protected bool IsValidAutoDisconnect(byte autodisconnect)
        {
            bool retVal = true;
            if ((autodisconnect < AutoDisconnect_Min) || (autodisconnect > AutoDisconnect_Max))
                retVal = false;
            else if (autodisconnect % AutoDisconnect_Increment != 0 && autodisconnect != AutoDisconnect_Max)
                retVal = false;
            return retVal;
        }
        /// <summary>
        /// Subtracting Min first lines the grid of 10 up with 50: 60 gives 10 % 10 = 0 and passes,
        /// while 55 gives 5 and fails. Max is exempt from the step test, though 2000 is already on
        /// the grid.
        /// </summary>
        protected bool IsValidHookFlashDuration(UInt16 hookflashduration)
        {
            bool retVal = true;
            if ((hookflashduration < HookFlashDuration_Min) || (hookflashduration > HookFlashDuration_Max))
                retVal = false;
            else if ((hookflashduration - HookFlashDuration_Min) % HookFlashDuration_Increment != 0 && hookflashduration != HookFlashDuration_Max)
                retVal = false;
            return retVal;
        }
        protected bool IsValidRingCadence(byte ringcadence)
        {
            bool retVal = true;
            if ((ringcadence < RingCadence_Min) || (ringcadence > RingCadence_Max))
                retVal = false;
            else if (ringcadence % RingCadence_Increment != 0 && ringcadence != RingCadence_Max)
                retVal = false;
            return retVal;
        }
        /// <summary>
        /// As with the other byte ranges here, an Increment of 1 reduces the check to the range
        /// test.
        /// </summary>
        protected bool IsValidRingOnTime(byte ringontime)
        {
            bool retVal = true;
            if ((ringontime < RingOnTime_Min) || (ringontime > RingOnTime_Max))
                retVal = false;
            else if (ringontime % RingOnTime_Increment != 0 && ringontime != RingOnTime_Max)
                retVal = false;
            return retVal;
        }
        protected bool IsValidRingOffTime(byte ringofftime)
        {
            bool retVal = true;
            if ((ringofftime < RingOffTime_Min) || (ringofftime > RingOffTime_Max))
                retVal = false;
            else if (ringofftime % RingOffTime_Increment != 0 && ringofftime != RingOffTime_Max)
                retVal = false;
            return retVal;
        }
        /// <summary>
        /// With the full uint range and an Increment of 1, this returns true for every ID.
        /// </summary>
        protected bool IsValidID(uint id)
        {
            bool retVal = true;
            if ((id < ID_Min) || (id > ID_Max))
                retVal = false;
            else if (id % ID_Increment != 0 && id != ID_Max)
                retVal = false;
            return retVal;
        }
        /// <summary>
        /// Strings are checked for null and character count only; their contents are not inspected.
        /// </summary>
        protected bool IsValidChannelName(string channelname)
        {
            bool retVal = true;
            if (channelname == null || channelname.Length < ChannelName_Min || channelname.Length > ChannelName_Max)
                retVal = false;
            return retVal;
        }
        protected bool IsValidChannelSecondaryName(string channelsecondaryname)
        {
            bool retVal = true;
            if (channelsecondaryname == null || channelsecondaryname.Length < ChannelSecondaryName_Min || channelsecondaryname.Length > ChannelSecondaryName_Max)
                retVal = false;
            return retVal;
        }
        protected bool IsValidMute(byte mute)
        {
            bool retVal = true;
            if ((mute < Mute_Min) || (mute > Mute_Max))
                retVal = false;
            else if (mute % Mute_Increment != 0 && mute != Mute_Max)
                retVal = false;
            return retVal;
        }
        /// <summary>
        /// Same thousandths method as IsValidGain. C#'s % keeps the sign, so -64.3 gives -64300 %
        /// 500 = -300, which is nonzero, and fails.
        /// </summary>
        protected bool IsValidGainMin(decimal gainmin)
        {
            bool retVal = true;
            if ((Convert.ToInt64(gainmin * 1000) < Convert.ToInt64(GainMin_Min * 1000)) || (Convert.ToInt64(gainmin * 1000) > Convert.ToInt64(GainMin_Max * 1000)))
                retVal = false;
            else if (Convert.ToInt64(gainmin * 1000) % Convert.ToInt64(GainMin_Increment * 1000) != 0 && gainmin != GainMin_Max)
                retVal = false;
            return retVal;
        }
        /// <summary>
        /// Unlike the gain check, this compares decimals directly and applies the step test to the
        /// integer part only: (int)(3.7 + 65) is 68, and 68 % 1 is 0, so any value within -65..20
        /// passes.
        /// </summary>
        protected bool IsValidGainMax(decimal gainmax)
        {
            bool retVal = true;
            if ((gainmax < GainMax_Min) || (gainmax > GainMax_Max))
                retVal = false;
            else if ((int)(gainmax - GainMax_Min) % (decimal)GainMax_Increment != 0 && (int)gainmax != GainMax_Max)
                retVal = false;
            return retVal;
        }
        /// <summary>
        /// The array must be no longer than the stored FutureDataLength and no longer than
        /// FutureData_Max; shorter arrays pass. The parameter is read without a null test.
        /// </summary>
        protected bool IsValidFutureData(byte[] futuredata)
        {
            bool retVal = true;
            if ((futuredata.Length > _TelcoReceive.FutureDataLength) || (futuredata.Length > FutureData_Max))
                retVal = false;
            return retVal;
        }
        protected bool IsValidFutureDataLength(uint futuredatalength)
        {
            bool retVal = true;
            if ((futuredatalength < FutureDataLength_Min) || (futuredatalength > FutureDataLength_Max))
                retVal = false;
            else if (futuredatalength % FutureDataLength_Increment != 0 && futuredatalength != FutureDataLength_Max)
                retVal = false;
            return retVal;
        }
        /// <summary>
        /// 0, 1 and 2 pass; 2 is the toggle request the setter handles.
        /// </summary>
        protected bool IsValidAudibleConnectEnable(byte audibleconnectenable)
        {
            bool retVal = true;
            if ((audibleconnectenable < AudibleConnectEnable_Min) || (audibleconnectenable > AudibleConnectEnable_Max))
                retVal = false;
            else if (audibleconnectenable % AudibleConnectEnable_Increment != 0 && audibleconnectenable != AudibleConnectEnable_Max)
                retVal = false;
            return retVal;
        }
        protected bool IsValidAutoAnswerEnable(byte autoanswerenable)
        {
            bool retVal = true;
            if ((autoanswerenable < AutoAnswerEnable_Min) || (autoanswerenable > AutoAnswerEnable_Max))
                retVal = false;
            else if (autoanswerenable % AutoAnswerEnable_Increment != 0 && autoanswerenable != AutoAnswerEnable_Max)
                retVal = false;
            return retVal;
        }
        protected bool IsValidClearEffectEnable(byte cleareffectenable)
        {
            bool retVal = true;
            if ((cleareffectenable < ClearEffectEnable_Min) || (cleareffectenable > ClearEffectEnable_Max))
                retVal = false;
            else if (cleareffectenable % ClearEffectEnable_Increment != 0 && cleareffectenable != ClearEffectEnable_Max)
                retVal = false;
            return retVal;
        }
        protected bool IsValidEchoCancellationEnable(byte echocancellationenable)
        {
            bool retVal = true;
            if ((echocancellationenable < EchoCancellationEnable_Min) || (echocancellationenable > EchoCancellationEnable_Max))
                retVal = false;
            else if (echocancellationenable % EchoCancellationEnable_Increment != 0 && echocancellationenable != EchoCancellationEnable_Max)
                retVal = false;
            return retVal;
        }
        protected bool IsValidReceiveBoostEnable(byte receiveboostenable)
        {
            bool retVal = true;
            if ((receiveboostenable < ReceiveBoostEnable_Min) || (receiveboostenable > ReceiveBoostEnable_Max))
                retVal = false;
            else if (receiveboostenable % ReceiveBoostEnable_Increment != 0 && receiveboostenable != ReceiveBoostEnable_Max)
                retVal = false;
            return retVal;
        }
        protected bool IsValidReceiveReductionEnable(byte receivereductionenable)
        {
            bool retVal = true;
            if ((receivereductionenable < ReceiveReductionEnable_Min) || (receivereductionenable > ReceiveReductionEnable_Max))
                retVal = false;
            else if (receivereductionenable % ReceiveReductionEnable_Increment != 0 && receivereductionenable != ReceiveReductionEnable_Max)
                retVal = false;
            return retVal;
        }
        protected bool IsValidRingerEnable(byte ringerenable)
        {
            bool retVal = true;
            if ((ringerenable < RingerEnable_Min) || (ringerenable > RingerEnable_Max))
                retVal = false;
            else if (ringerenable % RingerEnable_Increment != 0 && ringerenable != RingerEnable_Max)
                retVal = false;
            return retVal;
        }
        protected bool IsValidAutomaticLevelControlEnable(byte automaticlevelcontrolenable)
        {
            bool retVal = true;
            if ((automaticlevelcontrolenable < AutomaticLevelControlEnable_Min) || (automaticlevelcontrolenable > AutomaticLevelControlEnable_Max))
                retVal = false;
            else if (automaticlevelcontrolenable % AutomaticLevelControlEnable_Increment != 0 && automaticlevelcontrolenable != AutomaticLevelControlEnable_Max)
                retVal = false;
            return retVal;
        }
        /// <summary>
        /// Thousandths again, on a -12..12 range: -11.5 gives -11500, a multiple of 500, so it
        /// passes.
        /// </summary>
        protected bool IsValidAudibleConnectLevel(decimal audibleconnectlevel)
        {
            bool retVal = true;
            if ((Convert.ToInt64(audibleconnectlevel * 1000) < Convert.ToInt64(AudibleConnectLevel_Min * 1000)) || (Convert.ToInt64(audibleconnectlevel * 1000) > Convert.ToInt64(AudibleConnectLevel_Max * 1000)))
                retVal = false;
            else if (Convert.ToInt64(audibleconnectlevel * 1000) % Convert.ToInt64(AudibleConnectLevel_Increment * 1000) != 0 && audibleconnectlevel != AudibleConnectLevel_Max)
                retVal = false;
            return retVal;
        }
        protected bool IsValidDialToneLevel(decimal dialtonelevel)
        {
            bool retVal = true;
            if ((Convert.ToInt64(dialtonelevel * 1000) < Convert.ToInt64(DialToneLevel_Min * 1000)) || (Convert.ToInt64(dialtonelevel * 1000) > Convert.ToInt64(DialToneLevel_Max * 1000)))
                retVal = false;
            else if (Convert.ToInt64(dialtonelevel * 1000) % Convert.ToInt64(DialToneLevel_Increment * 1000) != 0 && dialtonelevel != DialToneLevel_Max)
                retVal = false;
            return retVal;
        }
        protected bool IsValidDTMFLevel(decimal dtmflevel)
        {
            bool retVal = true;
            if ((Convert.ToInt64(dtmflevel * 1000) < Convert.ToInt64(DTMFLevel_Min * 1000)) || (Convert.ToInt64(dtmflevel * 1000) > Convert.ToInt64(DTMFLevel_Max * 1000)))
                retVal = false;
            else if (Convert.ToInt64(dtmflevel * 1000) % Convert.ToInt64(DTMFLevel_Increment * 1000) != 0 && dtmflevel != DTMFLevel_Max)
                retVal = false;
            return retVal;
        }
        /// <summary>
        /// Only the integer part meets the step-of-3 test: 6.9 gives 6 % 3 = 0 and passes, while
        /// 4.5 gives 4 % 3 = 1 and fails. 12 passes as Max.
        /// </summary>
        protected bool IsValidReceiveBoostLevel(decimal receiveboostlevel)
        {
            bool retVal = true;
            if ((receiveboostlevel < ReceiveBoostLevel_Min) || (receiveboostlevel > ReceiveBoostLevel_Max))
                retVal = false;
            else if ((int)(receiveboostlevel - ReceiveBoostLevel_Min) % (decimal)ReceiveBoostLevel_Increment != 0 && (int)receiveboostlevel != ReceiveBoostLevel_Max)
                retVal = false;
            return retVal;
        }
        protected bool IsValidRingerLevel(decimal ringerlevel)
        {
            bool retVal = true;
            if ((Convert.ToInt64(ringerlevel * 1000) < Convert.ToInt64(RingerLevel_Min * 1000)) || (Convert.ToInt64(ringerlevel * 1000) > Convert.ToInt64(RingerLevel_Max * 1000)))
                retVal = false;
            else if (Convert.ToInt64(ringerlevel * 1000) % Convert.ToInt64(RingerLevel_Increment * 1000) != 0 && ringerlevel != RingerLevel_Max)
                retVal = false;
            return retVal;
        }
        /// <summary>
        /// Length 0..45. The ReadOnly descriptor is not consulted.
        /// </summary>
        protected bool IsValidLastNumberDialed(string lastnumberdialed)
        {
            bool retVal = true;
            if (lastnumberdialed == null || lastnumberdialed.Length < LastNumberDialed_Min || lastnumberdialed.Length > LastNumberDialed_Max)
                retVal = false;
            return retVal;
        }
        protected bool IsValidLocalNumber(string localnumber)
        {
            bool retVal = true;
            if (localnumber == null || localnumber.Length < LocalNumber_Min || localnumber.Length > LocalNumber_Max)
                retVal = false;
            return retVal;
        }
        /// <summary>
        /// Range 0..4,000,000,000. A larger value fails here, though the setter clamps before it
        /// calls this.
        /// </summary>
        protected bool IsValidModelID(uint modelid)
        {
            bool retVal = true;
            if ((modelid < ModelID_Min) || (modelid > ModelID_Max))
                retVal = false;
            else if (modelid % ModelID_Increment != 0 && modelid != ModelID_Max)
                retVal = false;
            return retVal;
        }
        #endregion
        #region Public Functions
        /// <summary>
        /// Compare one child against an outside instance using the child's own Equals; the argument
        /// is passed through as given.
        /// </summary>
        public bool AutomaticGainControlEquals(CAutomaticGainControl other)
        {
            return (_AutomaticGainControl.Equals(other));
        }
        public bool NoiseCancellationEquals(CNoiseCancellation other)
        {
            return (_NoiseCancellation.Equals(other));
        }
        public bool LocationIDEquals(CLocationID other)
        {
            return (_LocationID.Equals(other));
        }
        #endregion
        #region Protected Functions
        /// <summary>
        /// Searches the gain-control child first and the noise-cancellation child only if that
        /// returned null; LocationID is not searched. The first null test always succeeds because
        /// retVal starts as null.
        /// </summary>
        protected virtual object GetLocalObjectFromChild(CLocationID locationid)
        {
            object retVal = null;

            if (retVal == null)
            {
                retVal = _AutomaticGainControl.GetLocalObject(locationid);
            }
            if (retVal == null)
            {
                retVal = _NoiseCancellation.GetLocalObject(locationid);
            }

            return retVal;
        }
        /// <summary>
        /// Offers obj to the gain-control child first, then to the noise-cancellation child only if
        /// the first returned false.
        /// </summary>
        protected virtual bool SetLocalObjectToChild(CLocationID locationid, object obj)
        {
            bool retVal = false;

            if (!retVal)
            {
                retVal = _AutomaticGainControl.SetLocalObject(locationid, obj);
            }
            if (!retVal)
            {
                retVal = _NoiseCancellation.SetLocalObject(locationid, obj);
            }

            return retVal;
        }
        #endregion
        #region Notification Functions
        #region Public Functions

        /// <summary>
        /// Subscribers receive the events raised by OnPropertyChanged.
        /// </summary>
        public virtual event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        #endregion
        #region Protected Functions

        /// <summary>
        /// Single exit point for change events: every setter, including the flag toggles, and the
        /// summary TelcoReceive event in SetPayloadData go through here.
        /// </summary>
        protected virtual void OnPropertyChanged(string name)
        {
            // Silent when nobody has subscribed, or while SetPayloadData has muted notifications.
            if (PropertyChanged != null && _SendNotification)
            {
                PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(name));
            }
        }

        #endregion
        #endregion
    }
}
