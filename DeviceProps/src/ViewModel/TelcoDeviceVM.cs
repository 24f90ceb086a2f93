/*
 * Binds a telephone interface's settings to a view and carries each edit into a CTelcoConfig and,
 * outside planning mode, to the device. Getters read the config on every call and map byte flags
 * to bools and byte codes to enums or ints. Setters write the config, build a CSetValue from its
 * LocationID, a fixed property ID and a data type, serialize with C1Packet.ObjectToBytes, send
 * through the ICommandConsumer and then notify; three of them do this only when the value changes.
 * Changes reported by the config are relayed back under the _remoteChange flag. Fixed limits and
 * dictionaries built from enums give the view its ranges and choices.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Input;
using Common;
using Common.Converters;
using Common.Interfaces;
using static Common.Utahsystem;
using RmrProtocol_V10;
using RoomRWrappers.Enumerations;
using Constants = RmrProtocol_V10.Constants;

namespace DeviceProps.ViewModel
{
    /// <summary>
    /// View model for a telephone interface's settings. Each setter stores the value in TelcoConfig
    /// and, outside planning mode, sends it to the device as a single-property set command.
    /// </summary>
    public class TelcoDeviceVM : ViewModelSupport.ViewModelBase
    {
        /// <summary>
        /// Built on the first read of RingTestCommand and reused afterwards, so every binding gets
        /// the same command instance for the life of this object.
        /// </summary>
        RelayCommand _ringTestCommand;
        /// <summary>
        /// Target of every set command and source of the firmware version list. The members shown
        /// read it only when IsPlanningMode is false, so in planning mode it is never dereferenced.
        /// </summary>
        private readonly ICommandConsumer _commMgr;
        /// <summary>
        /// Set while TelcoConfig's own change notifications are passed on. Setters ignore writes
        /// made during that window, so values coming from the config are neither echoed back nor
        /// sent again.
        /// </summary>
        private bool _remoteChange = false;
        public decimal _audibleHookIndicationLevel;

        /// <summary>
        /// IsPlanningMode and TelcoConfig are assigned before the subscription because the handler
        /// and the getters read both. A null telcoConfig makes the subscription line throw a
        /// NullReferenceException, so a config is required even in planning mode.
        /// </summary>
        public TelcoDeviceVM(CTelcoConfig telcoConfig, ICommandConsumer commManager, bool isPlanningMode)
        {
            // The setter of IsPlanningMode is private and is called only here, so planning mode is
            // fixed for the life of the instance. The command's CanExecute and
            // RingTestButtonEnabled therefore never change their answer.
            IsPlanningMode = isPlanningMode;
            TelcoConfig = telcoConfig;
            // The subscription is removed in Dispose. Without that, the config would keep this
            // view model alive.
            TelcoConfig.PropertyChanged += TelcoConfig_PropertyChanged;
            LoadLocalProperties();
            // _commMgr is assigned after LoadLocalProperties, so nothing called from that method
            // can use it yet.
            _commMgr = commManager;


        }
        /// <summary>
        /// Unsubscribes before the base class disposes. After this, changes raised by the config no
        /// longer reach the view through this object.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            TelcoConfig.PropertyChanged -= TelcoConfig_PropertyChanged;
            base.Dispose(disposing);
        }
        /// <summary>
        /// Translates config change names into view notifications. "TelcoConfig" is widened to an
        /// empty name, "RingCadence" is expanded to the three properties that depend on the
        /// cadence, and any other name is forwarded exactly as the config reports it.
        /// </summary>
        void TelcoConfig_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            _remoteChange = true;
            // A change reported for the whole object refreshes every binding.
            if (e.PropertyName == "TelcoConfig")
            {
                RaisePropertyChanged(string.Empty);
            }
            else if (e.PropertyName == "RingCadence")
            {
                // These are the same three notifications the RingCadence setter raises, so a
                // cadence change from either the view or the config updates both enabled flags.
                RaisePropertyChanged("RingCadence");
                RaisePropertyChanged("RingOnTimeEnabled");
                RaisePropertyChanged("RingOffTimeEnabled");
            }
            else
            {
                // The name goes out unchanged, so it refreshes a binding here only if this class
                // has a property with exactly that name.
                RaisePropertyChanged(e.PropertyName);
            }
            // The flag is cleared only after the notifications return. Any setter that the
            // bindings call during them is therefore skipped.
            _remoteChange = false;
        }

        #region Properties

        /// <summary>
        /// The execute lambda ignores its parameter and calls RingTestCommandHandler. The
        /// CanExecute lambda reads IsPlanningMode each time it is asked, but that value is fixed at
        /// construction.
        /// </summary>
        public ICommand RingTestCommand
        {
            get
            {
                if (_ringTestCommand == null)
                {
                    // The command can run only outside planning mode, matching
                    // RingTestButtonEnabled.
                    _ringTestCommand = new RelayCommand((param) => RingTestCommandHandler(), (param) => !IsPlanningMode);
                }
                return _ringTestCommand;
            }
        }

        public bool IsPlanningMode { get; private set; }
        /// <summary>
        /// Every getter and setter reads this property on each call, so none of them keeps a cached
        /// copy of a config value.
        /// </summary>
        public CTelcoConfig TelcoConfig { get; set; }
        /// <summary>
        /// Has the same condition as the command's CanExecute. No change notification is raised for
        /// it, and since planning mode is fixed, none is needed.
        /// </summary>
        public bool RingTestButtonEnabled { get { return !IsPlanningMode; } }

        /// <summary>
        /// Nothing is cached: each read calls FirmwareVersions again, and nothing raises a change
        /// notification for this property. Example: versions "3.2" and "4.0" give 1 + 0 = 1, so
        /// false; "4.0" and "" give 0 + 1, so false; "4.0" and "5.1" give 0, so true.
        /// </summary>
        public bool IsLiveChangesSupported
        {
            get
            {
                // Planning mode has no device, so live changes always count as supported.
                if (IsPlanningMode) return true;
                else
                {
                    // Both Where and Count calls below enumerate this result, so a lazily produced
                    // sequence is walked twice.
                    var allVersions = _commMgr.FirmwareVersions();
                    var versions3_X = allVersions.Where(r => r.StartsWith("3.")).Count();
                    var versionsNull = allVersions.Where(r => string.IsNullOrWhiteSpace(r)).Count();
                    // Live changes are refused if any reported firmware version starts with "3."
                    // or is blank. An empty list counts as supported.
                    return versions3_X + versionsNull <= 0;
                }

            }
        }

        public bool AutoAnswerEnable
        {
            // Only the byte 1 reads as true. A 0, and any other value such as 2, reads as false.
            get { return TelcoConfig.AutoAnswerEnable == 1; }
            set
            {
                // When the flag is set, the whole assignment is dropped. The config is not
                // written, nothing is sent and no notification is raised, so the view keeps
                // showing the value the config just reported.
                if (!_remoteChange)
                {
                    // The device stores booleans as a UINT8 where 1 means on.
                    TelcoConfig.AutoAnswerEnable = value == true ? (byte)1 : (byte)0;
                    if (!IsPlanningMode)
                    {
                        // Every setter follows the same order: update the config, send it to the
                        // device if online, then raise the property change. The value sent is the
                        // one just stored.
                        CSetValue _setVal = new CSetValue
                        {
                            LocationID = TelcoConfig.LocationID,
                            PropertyID = 0x000000EA,
                            PropertyTypeID = (byte)Constants.EDataType.UInt_8
                        };
                        // The value is serialized from the byte just stored, not from the bool, so
                        // the device receives exactly 1 or 0.
                        byte[] _valueArray = RmrProtocol_V10.C1Packet.ObjectToBytes(Constants.EDataType.UInt_8, TelcoConfig.AutoAnswerEnable);
                        _setVal.ValueArrayLength = (uint)_valueArray.Length;
                        _setVal.ValueArray = _valueArray;
                        // SendCommand runs before RaisePropertyChanged. If the send throws, the
                        // config already holds the new value but no notification for it has been
                        // raised.
                        _commMgr.SendCommand(_setVal);
                    }
                    RaisePropertyChanged("AutoAnswerEnable");
                }
            }
        }

        public ETelcoAutoAnswerRing AutoAnswerRing
        {
            get
            {
                // The byte is cast straight to the enum, so the device's numbers must match the
                // enum's values. A byte with no matching member still yields an enum value that
                // simply has no name.
                return (ETelcoAutoAnswerRing)TelcoConfig.AutoAnswerRings;
            }
            set
            {
                if (!_remoteChange)
                {
                    // The enum is narrowed to its numeric value as a byte. The device stores that
                    // number, not the member's name.
                    TelcoConfig.AutoAnswerRings = (byte)value;
                    if (!IsPlanningMode)
                    {
                        CSetValue _setVal = new CSetValue
                        {
                            LocationID = TelcoConfig.LocationID,
                            PropertyID = 0x00000014,
                            PropertyTypeID = (byte)Constants.EDataType.UInt_8
                        };
                        byte[] _valueArray = RmrProtocol_V10.C1Packet.ObjectToBytes(Constants.EDataType.UInt_8, TelcoConfig.AutoAnswerRings);
                        _setVal.ValueArrayLength = (uint)_valueArray.Length;
                        _setVal.ValueArray = _valueArray;
                        _commMgr.SendCommand(_setVal);
                    }
                    RaisePropertyChanged("AutoAnswerRing");
                }
            }
        }


        public TelcoAutoDisconnect AutoDisconnect
        {
            // Uses the same direct byte-to-enum mapping as AutoAnswerRing. An unknown byte appears
            // as an unnamed TelcoAutoDisconnect value.
            get { return (TelcoAutoDisconnect)TelcoConfig.AutoDisconnect; }
            set
            {
                if (!_remoteChange)
                {
                    // Stores the enum's number as a byte, then sends that same byte as a UINT8.
                    TelcoConfig.AutoDisconnect = (byte)value;
                    if (!IsPlanningMode)
                    {
                        CSetValue _setVal = new CSetValue
                        {
                            LocationID = TelcoConfig.LocationID,
                            PropertyID = 0x00000016,
                            PropertyTypeID = (byte)Constants.EDataType.UInt_8
                        };
                        byte[] _valueArray = RmrProtocol_V10.C1Packet.ObjectToBytes(Constants.EDataType.UInt_8, TelcoConfig.AutoDisconnect);
                        _setVal.ValueArrayLength = (uint)_valueArray.Length;
                        _setVal.ValueArray = _valueArray;
                        _commMgr.SendCommand(_setVal);
                    }
                    RaisePropertyChanged("AutoDisconnect");
                }
            }
        }

        public TelcoRingerSelection RingerSelection
        {
            // Reads the config byte as a TelcoRingerSelection with no range check.
            get { return (TelcoRingerSelection)TelcoConfig.RingerSelection; }
            set
            {
                if (!_remoteChange)
                {
                    // Stores the enum's numeric value. The serialized value below is read back
                    // from the config, so it is this same byte.
                    TelcoConfig.RingerSelection = (byte)value;
                    if (!IsPlanningMode)
                    {
                        CSetValue _setVal = new CSetValue
                        {
                            LocationID = TelcoConfig.LocationID,
                            PropertyID = 0x00000015,
                            PropertyTypeID = (byte)Constants.EDataType.UInt_8
                        };
                        byte[] _valueArray = RmrProtocol_V10.C1Packet.ObjectToBytes(Constants.EDataType.UInt_8, TelcoConfig.RingerSelection);
                        _setVal.ValueArrayLength = (uint)_valueArray.Length;
                        _setVal.ValueArray = _valueArray;
                        _commMgr.SendCommand(_setVal);
                    }
                    RaisePropertyChanged("RingerSelection");
                }
            }
        }

        public TelcoTelcoAdaptMode TelcoAdaptMode
        {
            // Casts the stored byte to TelcoTelcoAdaptMode on every read.
            get { return (TelcoTelcoAdaptMode)TelcoConfig.TelcoAdaptMode; }
            set
            {
                if (!_remoteChange)
                {
                    // Stores the enum's numeric value as a byte. The device later receives it as a
                    // UINT8.
                    TelcoConfig.TelcoAdaptMode = (byte)value;

                    if (!IsPlanningMode)
                    {
                        CSetValue _setVal = new CSetValue
                        {
                            LocationID = TelcoConfig.LocationID,
                            PropertyID = 0x00000013,
                            PropertyTypeID = (byte)Constants.EDataType.UInt_8
                        };
                        byte[] _valueArray = RmrProtocol_V10.C1Packet.ObjectToBytes(Constants.EDataType.UInt_8, TelcoConfig.TelcoAdaptMode);
                        _setVal.ValueArrayLength = (uint)_valueArray.Length;
                        _setVal.ValueArray = _valueArray;
                        _commMgr.SendCommand(_setVal);
                    }
                    RaisePropertyChanged("TelcoAdaptMode");
                }
            }
        }
        public ushort HookFlashDuration
        {
            // The config's value reaches the view unchanged. No clamping to the min and max
            // happens on read.
            get { return TelcoConfig.HookFlashDuration; }
            set
            {
                if (!_remoteChange)
                {
                    // The setter does not check the value against HookFlashDuration_Min or _Max. A
                    // value set from code, such as 10 or 5000, is stored and sent as given.
                    TelcoConfig.HookFlashDuration = value;
                    if (!IsPlanningMode)
                    {
                        CSetValue _setVal = new CSetValue
                        {
                            LocationID = TelcoConfig.LocationID,
                            PropertyID = 0x00000017,
                            PropertyTypeID = (byte)Constants.EDataType.UInt_16
                        };
                        // The duration is sent as a UINT16, so it must stay between 0 and 65535.
                        // The limits below, 50 to 2000, are the ones offered to the view.
                        byte[] _valueArray = RmrProtocol_V10.C1Packet.ObjectToBytes(Constants.EDataType.UInt_16, TelcoConfig.HookFlashDuration);
                        _setVal.ValueArrayLength = (uint)_valueArray.Length;
                        _setVal.ValueArray = _valueArray;
                        _commMgr.SendCommand(_setVal);
                    }
                    RaisePropertyChanged("HookFlashDuration");
                }
            }
        }
        /// <summary>
        /// The span from 50 to 2000 is 1950, which is 195 increments of 10.
        /// </summary>
        public ushort HookFlashDuration_Min { get { return 50; } }
        public ushort HookFlashDuration_Max { get { return 2000; } }
        public ushort HookFlashDuration_Increment { get { return (ushort)10; } }
        /// <summary>
        /// The tick spacing is ten increments: 10 × 10 = 100.
        /// </summary>
        public int HookFlashDuration_TickFrequency { get { return HookFlashDuration_Increment * 10; } }

        public decimal DTMFLevel
        {
            // The level is passed through as a decimal with no rounding to the 0.5 increment.
            get { return TelcoConfig.DTMFLevel; }
            set
            {
                if (!_remoteChange)
                {
                    // Nothing snaps the value to DTMFLevel_Increment. A value such as 1.23 is
                    // stored and serialized exactly as given.
                    TelcoConfig.DTMFLevel = value;
                    if (!IsPlanningMode)
                    {
                        CSetValue _setVal = new CSetValue
                        {
                            LocationID = TelcoConfig.LocationID,
                            PropertyID = 0x000101D8,
                            PropertyTypeID = (byte)Constants.EDataType.Decimal
                        };
                        // The decimal level is sent with the Decimal data type, so the device
                        // receives a 32-bit float, not a decimal.
                        byte[] _valueArray = RmrProtocol_V10.C1Packet.ObjectToBytes(Constants.EDataType.Decimal, TelcoConfig.DTMFLevel);
                        _setVal.ValueArrayLength = (uint)_valueArray.Length;
                        _setVal.ValueArray = _valueArray;
                        _commMgr.SendCommand(_setVal);
                    }
                    RaisePropertyChanged("DTMFLevel");
                }
            }
        }
        /// <summary>
        /// From -12 to 12 in steps of 0.5 there are 48 steps, or 49 values.
        /// </summary>
        public decimal DTMFLevel_Min { get { return -12.000m; } }
        public decimal DTMFLevel_Max { get { return 12.000m; } }
        public decimal DTMFLevel_Increment { get { return 0.500m; } }
        /// <summary>
        /// The cast truncates toward zero: 0.5 becomes a tick frequency of 0.
        /// </summary>
        public int DTMFLevel_TickFrequency { get { return (int)(DTMFLevel_Increment); } }

        public bool RingerEnable
        {
            // Only the byte 1 enables the ringer. Any other stored value reads as off.
            get { return TelcoConfig.RingerEnable == 1 ? true : false; }
            set
            {
                if (!_remoteChange)
                {
                    // The bool is collapsed to the UINT8 1 or 0 before it is stored.
                    TelcoConfig.RingerEnable = value == true ? (byte)1 : (byte)0;
                    if (!IsPlanningMode)
                    {
                        CSetValue _setVal = new CSetValue
                        {
                            LocationID = TelcoConfig.LocationID,
                            PropertyID = 0x000101D9,
                            PropertyTypeID = (byte)Constants.EDataType.UInt_8
                        };
                        byte[] _valueArray = RmrProtocol_V10.C1Packet.ObjectToBytes(Constants.EDataType.UInt_8, TelcoConfig.RingerEnable);
                        _setVal.ValueArrayLength = (uint)_valueArray.Length;
                        _setVal.ValueArray = _valueArray;
                        _commMgr.SendCommand(_setVal);
                    }
                    RaisePropertyChanged("RingerEnable");
                }
            }
        }
        public decimal RingerLevel
        {
            // The getter returns the stored decimal with no conversion.
            get { return TelcoConfig.RingerLevel; }
            set
            {
                if (!_remoteChange)
                {
                    TelcoConfig.RingerLevel = value;
                    if (!IsPlanningMode)
                    {
                        CSetValue _setVal = new CSetValue
                        {
                            LocationID = TelcoConfig.LocationID,
                            PropertyID = 0x000101DA,
                            PropertyTypeID = (byte)Constants.EDataType.Decimal
                        };
                        // The level is serialized from value instead of the stored field. The two
                        // are equal right after the assignment above.
                        byte[] _valueArray = RmrProtocol_V10.C1Packet.ObjectToBytes(Constants.EDataType.Decimal, value);
                        _setVal.ValueArrayLength = (uint)_valueArray.Length;
                        _setVal.ValueArray = _valueArray;
                        _commMgr.SendCommand(_setVal);
                    }
                    RaisePropertyChanged("RingerLevel");
                }
            }
        }
        /// <summary>
        /// The range and step match DTMFLevel, but this property has no tick-frequency companion.
        /// </summary>
        public decimal RingerLevel_Min { get { return -12.000m; } }
        public decimal RingerLevel_Max { get { return 12.000m; } }
        public decimal RingerLevel_Increment { get { return 0.500m; } }

        public bool AudibleHookIndicationEnable
        {
            // Uses the same rule as the other enable flags: only the byte 1 counts as on.
            get { return TelcoConfig.AudibleHookIndicationEnable == 1 ? true : false; }
            set
            {
                if (!_remoteChange)
                {
                    // Stores the flag as a byte. The send below reads it back from the config.
                    TelcoConfig.AudibleHookIndicationEnable = value == true ? (byte)1 : (byte)0;
                    if (!IsPlanningMode)
                    {
                        CSetValue _setVal = new CSetValue
                        {
                            LocationID = TelcoConfig.LocationID,
                            PropertyID = 0x000101DB,
                            PropertyTypeID = (byte)Constants.EDataType.UInt_8
                        };
                        byte[] _valueArray = RmrProtocol_V10.C1Packet.ObjectToBytes(Constants.EDataType.UInt_8, TelcoConfig.AudibleHookIndicationEnable);
                        _setVal.ValueArrayLength = (uint)_valueArray.Length;
                        _setVal.ValueArray = _valueArray;
                        _commMgr.SendCommand(_setVal);
                    }
                    RaisePropertyChanged("AudibleHookIndicationEnable");
                }
            }
        }
        public decimal AudibleHookIndicationLevel
        {
            // The getter reads through TelcoConfig and does not use the public
            // _audibleHookIndicationLevel field.
            get { return TelcoConfig.AudibleHookIndicationLevel; }
            set
            {
                if (!_remoteChange)
                {
                    // Like the other levels, the value is stored without clamping or rounding to
                    // the step.
                    TelcoConfig.AudibleHookIndicationLevel = value;
                    if (!IsPlanningMode)
                    {
                        CSetValue _setVal = new CSetValue
                        {
                            LocationID = TelcoConfig.LocationID,
                            PropertyID = 0x000101DC,
                            PropertyTypeID = (byte)Constants.EDataType.Decimal
                        };
                        byte[] _valueArray = RmrProtocol_V10.C1Packet.ObjectToBytes(Constants.EDataType.Decimal, TelcoConfig.AudibleHookIndicationLevel);
                        _setVal.ValueArrayLength = (uint)_valueArray.Length;
                        _setVal.ValueArray = _valueArray;
                        _commMgr.SendCommand(_setVal);
                    }
                    RaisePropertyChanged("AudibleHookIndicationLevel");
                }
            }
        }
        /// <summary>
        /// Shares the -12 to 12 range and 0.5 step used by the other levels.
        /// </summary>
        public decimal AudibleHookIndicationLevelMin { get { return -12.000m; } }
        public decimal AudibleHookIndicationLevel_Max { get { return 12.000m; } }
        public decimal AudibleHookIndicationLevel_Increment { get { return 0.500m; } }

        public TelcoRingCadence RingCadence
        {
            // RingOnTimeEnabled and RingOffTimeEnabled compare this value with
            // TelcoRingCadence.Custom. Changing it decides whether the ring-time lists can be
            // edited.
            get { return (TelcoRingCadence)TelcoConfig.RingCadence; }
            set
            {
                if (!_remoteChange)
                {
                    // The cadence is stored as the enum's byte value before the send and before
                    // the three notifications.
                    TelcoConfig.RingCadence = (byte)value;
                    if (!IsPlanningMode)
                    {
                        CSetValue _setVal = new CSetValue
                        {
                            LocationID = TelcoConfig.LocationID,
                            PropertyID = 0x0000001A,
                            PropertyTypeID = (byte)Constants.EDataType.UInt_8
                        };
                        byte[] _valueArray = RmrProtocol_V10.C1Packet.ObjectToBytes(Constants.EDataType.UInt_8, TelcoConfig.RingCadence);
                        _setVal.ValueArrayLength = (uint)_valueArray.Length;
                        _setVal.ValueArray = _valueArray;
                        _commMgr.SendCommand(_setVal);
                    }
                    // The ring-time enabled flags depend on the cadence, so they are refreshed
                    // with it.
                    RaisePropertyChanged("RingCadence");
                    RaisePropertyChanged("RingOnTimeEnabled");
                    RaisePropertyChanged("RingOffTimeEnabled");
                }
            }
        }
        public int RingOnTime
        {
            // The config value is widened to int here so it can match the int keys of
            // RingOnTimeList.
            get { return TelcoConfig.RingOnTime; }
            set
            {
                if (!_remoteChange)
                {
                    // Only register this change if property values differ.
                    if (TelcoConfig.RingOnTime != (byte)value)
                    {
                        // Only the low byte is kept. Any key from RingOnTimeList above 255 would
                        // therefore be stored as a different number.
                        TelcoConfig.RingOnTime = (byte)value;
                        if (!IsPlanningMode)
                        {
                            CSetValue _setVal = new CSetValue
                            {
                                LocationID = TelcoConfig.LocationID,
                                PropertyID = 0x0000001B,
                                PropertyTypeID = (byte)Constants.EDataType.UInt_8
                            };
                            byte[] _valueArray = RmrProtocol_V10.C1Packet.ObjectToBytes(Constants.EDataType.UInt_8, TelcoConfig.RingOnTime);
                            _setVal.ValueArrayLength = (uint)_valueArray.Length;
                            _setVal.ValueArray = _valueArray;
                            _commMgr.SendCommand(_setVal);
                        }
                        RaisePropertyChanged("RingOnTime");

                    }
                }
            }
        }
        public bool RingOnTimeEnabled
        {
            // Ring times can be edited only with a CUSTOM cadence and only outside planning mode.
            get { return RingCadence == TelcoRingCadence.Custom && !IsPlanningMode ? true : false; }
        }
        public Dictionary<int, string> RingOnTimeList
        {
            get
            {
                // Enum keys are converted to int so the view can bind them to the integer
                // RingOnTime property.
                var originalDictionary = EnumToDictionary.Convert(typeof(ERingOnTime));
                // A new dictionary is built on every read, so each binding refresh rebuilds it.
                // Dictionary.Add throws if two entries convert to the same int key.
                System.Collections.Generic.Dictionary<int, string> modifiedDictionary = new System.Collections.Generic.Dictionary<int, string>();
                foreach (var item in originalDictionary)
                {
                    modifiedDictionary.Add((int)item.Key, item.Value);
                }
                return modifiedDictionary;
            }
        }
        public int RingOffTime
        {
            // Widened to int so it can match the int keys of RingOffTimeList.
            get { return TelcoConfig.RingOffTime; }
            set
            {
                if (!_remoteChange)
                {
                    // Only register this change if property values differ.
                    if (TelcoConfig.RingOffTime != (byte)value)
                    {
                        TelcoConfig.RingOffTime = (byte)value;
                        if (!IsPlanningMode)
                        {
                            CSetValue _setVal = new CSetValue
                            {
                                LocationID = TelcoConfig.LocationID,
                                PropertyID = 0x0000001C,
                                PropertyTypeID = (byte)Constants.EDataType.UInt_8
                            };
                            byte[] _valueArray = RmrProtocol_V10.C1Packet.ObjectToBytes(Constants.EDataType.UInt_8, TelcoConfig.RingOffTime);
                            _setVal.ValueArrayLength = (uint)_valueArray.Length;
                            _setVal.ValueArray = _valueArray;
                            _commMgr.SendCommand(_setVal);
                        }
                        RaisePropertyChanged("RingOffTime");
                    }
                }
            }
        }
        public bool RingOffTimeEnabled
        {
            // Uses the same condition as RingOnTimeEnabled, and the two are always raised together
            // whenever the cadence changes.
            get { return RingCadence == TelcoRingCadence.Custom && !IsPlanningMode ? true : false; }
        }
        public Dictionary<int, string> RingOffTimeList
        {
            get
            {
                // Built the same way as RingOnTimeList, but over ERingOffTime.
                var originalDictionary = EnumToDictionary.Convert(typeof(ERingOffTime));
                System.Collections.Generic.Dictionary<int, string> modifiedDictionary = new System.Collections.Generic.Dictionary<int, string>();
                foreach (var item in originalDictionary)
                {
                    modifiedDictionary.Add((int)item.Key, item.Value);
                }
                return modifiedDictionary;
            }
        }
        public string LocalNumber
        {
            get
            {
                // The device reports "0" for an unset number. The getter writes an empty string
                // back into the config so it is shown as blank.
                if (TelcoConfig.LocalNumber == "0")
                {
                    TelcoConfig.LocalNumber = string.Empty;
                }
                return TelcoConfig.LocalNumber;
            }
            set
            {
                if (!_remoteChange)
                {
                    // An empty string from the view is stored and serialized as it is. Nothing
                    // turns it back into "0", so the mapping in the getter only works one way.
                    TelcoConfig.LocalNumber = value;
                    if (!IsPlanningMode)
                    {
                        CSetValue _setVal = new CSetValue
                        {
                            LocationID = TelcoConfig.LocationID,
                            PropertyID = 0x000101E0,
                            PropertyTypeID = (byte)Constants.EDataType.UTF8_String
                        };
                        // The number is sent as a UTF-8 string. LocalNumber_Max limits only what
                        // the view lets a user type; this setter does not check the length.
                        byte[] _valueArray = RmrProtocol_V10.C1Packet.ObjectToBytes(Constants.EDataType.UTF8_String, TelcoConfig.LocalNumber);
                        _setVal.ValueArrayLength = (uint)_valueArray.Length;
                        _setVal.ValueArray = _valueArray;
                        _commMgr.SendCommand(_setVal);
                    }
                    RaisePropertyChanged("LocalNumber");
                }
            }
        }
        /// <summary>
        /// Maximum input length, in characters, that the view allows for the local number.
        /// </summary>
        public int LocalNumber_Max { get { return 20; } }
        public int CountryCode
        {
            // The byte code is widened to int to match the keys of CountryCodeList.
            get { return TelcoConfig.CountryCode; }
            set
            {
                if (!_remoteChange)
                {
                    // Only register this change if property values differ.
                    if (TelcoConfig.CountryCode != (byte)value)
                    {
                        TelcoConfig.CountryCode = (byte)value;
                        if (!IsPlanningMode)
                        {
                            CSetValue _setVal = new CSetValue
                            {
                                LocationID = TelcoConfig.LocationID,
                                PropertyID = 0x0000006F,
                                PropertyTypeID = (byte)Constants.EDataType.UInt_8
                            };
                            byte[] _valueArray = RmrProtocol_V10.C1Packet.ObjectToBytes(Constants.EDataType.UInt_8, TelcoConfig.CountryCode);
                            _setVal.ValueArrayLength = (uint)_valueArray.Length;
                            _setVal.ValueArray = _valueArray;
                            _commMgr.SendCommand(_setVal);
                        }
                        RaisePropertyChanged("CountryCode");
                    }
                }
            }
        }
        public Dictionary<int, string> CountryCodeList
        {
            get
            {
                // The codes come from ECountryCodes and are given int keys, so the selected key
                // can be bound straight to CountryCode.
                var originalDictionary = EnumToDictionary.Convert(typeof(ECountryCodes));
                System.Collections.Generic.Dictionary<int, string> modifiedDictionary = new System.Collections.Generic.Dictionary<int, string>();
                foreach (var item in originalDictionary)
                {
                    modifiedDictionary.Add((int)item.Key, item.Value);
                }
                return modifiedDictionary;
            }
        }
        public decimal DialToneLevel
        {
            // The stored decimal is passed through unchanged.
            get { return TelcoConfig.DialToneLevel; }
            set
            {
                if (!_remoteChange)
                {
                    // The value is stored before sending, so the bytes produced below come from
                    // the config, not from the argument.
                    TelcoConfig.DialToneLevel = value;
                    if (!IsPlanningMode)
                    {
                        CSetValue _setVal = new CSetValue
                        {
                            LocationID = TelcoConfig.LocationID,
                            PropertyID = 0x0001024C,
                            PropertyTypeID = (byte)Constants.EDataType.Decimal
                        };
                        byte[] _valueArray = C1Packet.ObjectToBytes(Constants.EDataType.Decimal, TelcoConfig.DialToneLevel);
                        _setVal.ValueArrayLength = (uint)_valueArray.Length;
                        _setVal.ValueArray = _valueArray;
                        _commMgr.SendCommand(_setVal);
                    }
                    RaisePropertyChanged("DialToneLevel");
                }
            }
        }
        /// <summary>
        /// From -12 to 12 in whole steps of 1 there are 24 steps and 25 values.
        /// </summary>
        public decimal DialToneLevel_Min { get { return -12.000m; } }
        public decimal DialToneLevel_Max { get { return 12.000m; } }
        public decimal DialToneLevel_Increment { get { return 1.000m; } }
        /// <summary>
        /// The tick spacing equals the increment, 1.000, so every allowed step gets a tick.
        /// </summary>
        public decimal DialToneLevel_TickFrequency { get { return DialToneLevel_Increment; } }
        public decimal AudibleConnectLevel
        {
            // The stored level is read without conversion.
            get { return TelcoConfig.AudibleConnectLevel; }
            set
            {
                if (!_remoteChange)
                {
                    // The level follows the usual order: store, send when online, then notify.
                    TelcoConfig.AudibleConnectLevel = value;
                    if (!IsPlanningMode)
                    {
                        CSetValue _setVal = new CSetValue
                        {
                            LocationID = TelcoConfig.LocationID,
                            PropertyID = 0x000101DB,
                            PropertyTypeID = (byte)Constants.EDataType.Decimal
                        };
                        byte[] _valueArray = C1Packet.ObjectToBytes(Constants.EDataType.Decimal, TelcoConfig.AudibleConnectLevel);
                        _setVal.ValueArrayLength = (uint)_valueArray.Length;
                        _setVal.ValueArray = _valueArray;
                        _commMgr.SendCommand(_setVal);
                    }
                    RaisePropertyChanged("AudibleConnectLevel");
                }
            }
        }
        /// <summary>
        /// Uses the same -12 to 12 range and 0.5 step as DTMFLevel and RingerLevel.
        /// </summary>
        public decimal AudibleConnectLevel_Min { get { return -12.000m; } }
        public decimal AudibleConnectLevel_Max { get { return 12.000m; } }
        public decimal AudibleConnectLevel_Increment { get { return 0.500m; } }

        #endregion Properties

        #region Support Functions

        /// <summary>
        /// Called from the constructor before _commMgr is assigned.
        /// </summary>
        private void LoadLocalProperties()
        {

        }

        /// <summary>
        /// Runs when RingTestCommand executes, which happens only outside planning mode.
        /// </summary>
        private void RingTestCommandHandler()
        {
        }

        #endregion Support Functions
    }
}
