/*
 * Loads a stored preset onto live devices: it pairs each live device with a device saved in the
 * preset and lets the user pick which preset parameters to apply. The constructor sorts both
 * device lists by name and wraps them as rows. It then marks which parameters the preset actually
 * carries and runs automatic mapping, parameter gating, issue detection and the Apply-button
 * check, in that order. Commands bound from the view change the mapping or the checked rows, and
 * each one re-runs the issue scan and the enable-state helpers so that PresetIssues, each row's
 * MapStatus and the button flags stay consistent. Both Apply and Cancel close the dialog through
 * ClosingRequest, and IsCanceled tells the two apart.
 */
using DanteController.Common;
using DanteController.Common.Utilities;
using DanteController.Model;
using DanteController.Model.DeviceModel;
using DanteController.Model.ModelVO;
using DanteController.Model.PresetModel;
using GalaSoft.MvvmLight;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;

namespace DanteControllerMain.ViewModel
{
    /// <summary>
    /// Derives from ModelBase, whose OnPropertyChanged supplies the change notifications raised by
    /// the bound properties; IsCanceled and PresetName are plain properties that raise none.
    /// </summary>
    public class LoadPresetViewVM : ModelBase
    {
        #region Fields
        /// <summary>
        /// Holds one row per live device, in name order. Each row's Device stays fixed, while
        /// PresetDevice, IsChecked, MapStatus and IsCurrentSelected are rewritten by the mapping
        /// commands and by the issue scan.
        /// </summary>
        private ObservableCollection<DeviceMapWithPreset> _devicesMapWithPresets;
        private Window _currentWindow = null;
        /// <summary>
        /// Keyed by parameter type; SortedDictionary orders enum keys by their underlying value, so
        /// iteration and any bound list follow the enum's declaration order, not the order of the
        /// initializer below.
        /// </summary>
        private SortedDictionary<SelectPresetParamType, SelectPresetParamVO> _selectParams;
        /// <summary>
        /// Emptied and refilled on every call to AutoDetectIssuesWhenMapPresetWithDevice, so each
        /// rebuild starts all issues with Selected false; CheckSelectedPresetIssues or
        /// CheckDeviceCommand has to run afterwards to restore the selection.
        /// </summary>
        private ObservableCollection<PresetIssue> _presetIssues;
        private string _presetName;
        private bool _checkAllDeviceValue;
        private bool _checkAllPresetParam;
        private bool _checkAllDevice;
        private bool _isEnabledApply;
        private bool _isEnabledClearButton;
        private bool _isEnabledApplyRoleButton;
        /// <summary>
        /// Preset device last picked in the preset list. It is null until
        /// SelectCurrentPresetRoleFunction runs, and while it is null the apply-role command does
        /// nothing and its button stays disabled.
        /// </summary>
        private SelectDeviceVO _currentPresetRole = null;
        /// <summary>
        /// Set to true in the constructor and cleared only by the Apply command, so closing through
        /// Cancel leaves it true.
        /// </summary>
        private bool _isCanceled;
        /// <summary>
        /// Preset devices wrapped for display. IsNotAvailable is set when automatic mapping gives a
        /// preset to a live row, which keeps one preset from being matched twice. MapStatus copies
        /// the status of the live row mapped to that preset.
        /// </summary>
        private ObservableCollection<SelectDeviceVO> _listDevicePreset;
        #endregion

        #region Properties
        /// <summary>
        /// Each command property is assigned once in the constructor. The setters are public
        /// auto-properties, so replacing a command from outside raises no change notification.
        /// </summary>
        public ICommand ClickCheckAllDevicesCommand { get; set; }
        public ICommand ClickCheckNoneDevicesCommand { get; set; }
        public ICommand CheckAllParamCommand { get; set; }
        public ICommand CheckEachDeviceCommand { get; set; }
        public ICommand ClickCancelButton { get; set; }
        public ICommand ClickCheckAllParamsCommand { get; set; }
        public ICommand ClickCheckNoneParamsCommand { get; set; }
        public ICommand UpdateCurrentDeviceMapWithPreset { get; set; }
        public ICommand ClickApplyButton { get; set; }
        public ICommand ClickClearCommand { get; set; }
        public ICommand ClickCheckApplyRoleCommand { get; set; }
        public ICommand SelectCurrentPresetRole { get; set; }
        public ICommand WindowLoaded { get; set; }
        public bool CheckAllDeviceValue { get { return _checkAllDeviceValue; } set { _checkAllDeviceValue = value; OnPropertyChanged("CheckAllDeviceValue"); } }
        #endregion

        /// <summary>
        /// Both lists are sorted in place, so the caller's own lists are reordered as well.
        /// SortByDeviceName reads DeviceInfo.Name on every element, and the later parameter scan
        /// walks presetDevices, Transmitters, Receivers and MulticastFlows directly.
        /// </summary>
        public LoadPresetViewVM(List<Device> devices, List<Device> presetDevices, string presetName)
        {
            // Cancel is the default outcome; only ClickApplyButtonFunction sets this to false.
            _isCanceled = true;
            devices.Sort(SortByDeviceName);
            presetDevices.Sort(SortByDeviceName);
            _presetName = presetName;
            CheckAllDevice = true;
            CheckAllPresetParam = true;
            // The lambdas forward the raw command parameter. The handlers then cast it, so their
            // preconditions depend on what the view passes in.
            WindowLoaded = new Common.RelayCommand(param => Window_Loaded(param as Window));
            ClickCheckAllDevicesCommand = new RelayCommand(param => CheckAllDeviceCommandFunction(true));
            ClickCheckNoneDevicesCommand = new RelayCommand(param => CheckAllDeviceCommandFunction(false));
            ClickCancelButton = new RelayCommand(param => ClickCancelButtonFunction());
            ClickCheckAllParamsCommand = new RelayCommand(param => CheckAllParamsCommandFunction());
            ClickCheckNoneParamsCommand = new RelayCommand(param => CheckNoneParamsCommandFunction());
            ClickApplyButton = new RelayCommand(param => ClickApplyButtonFunction(param));
            ClickClearCommand = new RelayCommand(param => ClickClearCommandFunction());
            UpdateCurrentDeviceMapWithPreset = new RelayCommand(param => UpdateCurrentDeviceMapWithPresetFunction(param));
            ClickCheckApplyRoleCommand = new RelayCommand(param => ClickCheckApplyRoleCommandFunction(param));
            _listDevicePreset = new ObservableCollection<SelectDeviceVO>();
            SelectCurrentPresetRole = new RelayCommand(param => SelectCurrentPresetRoleFunction(param));
            if (presetDevices != null)
            {
                presetDevices.ForEach(delegate (Device device)
                {
                    // Every preset device becomes a selectable row. Its initial MapStatus is
                    // overwritten later by the last loop of
                    // AutoDetectIssuesWhenMapPresetWithDevice.
                    _listDevicePreset.Add(new SelectDeviceVO(device, true, DeviceMapWithPresetType.MATCHED, false));
                });
            }
            _devicesMapWithPresets = new ObservableCollection<DeviceMapWithPreset>();
            if (devices != null)
            {
                devices.ForEach(delegate (Device device)
                {
                    // Every live row starts unmapped, unchecked and DONOT_MATCH.
                    // MapPresetWithDeviceAutomatically fills PresetDevice afterwards, and the
                    // issue scan then replaces MapStatus.
                    _devicesMapWithPresets.Add(new DeviceMapWithPreset()
                    {
                        Device = device,
                        PresetDevice = null,
                        IsChecked = false,
                        MapStatus = DeviceMapWithPresetType.DONOT_MATCH
                    });
                });
            }
            _presetIssues = new ObservableCollection<PresetIssue>();
            // Initialize params , all of them are default param
            _selectParams = new SortedDictionary<SelectPresetParamType, SelectPresetParamVO>()
            {
                { SelectPresetParamType.DEVICE_NAME, new SelectPresetParamVO() { IsChecked = true, IsEnable = true, AllowToAccess = true } },
                { SelectPresetParamType.REDUNDANCY, new SelectPresetParamVO() { IsChecked = true, IsEnable = true, AllowToAccess = true } },
                { SelectPresetParamType.SWITCH_VLAN, new SelectPresetParamVO() { IsChecked = true, IsEnable = true, AllowToAccess = true } },
                { SelectPresetParamType.PREFERRED_MASTER, new SelectPresetParamVO() { IsChecked = true, IsEnable = true, AllowToAccess = true } },
                { SelectPresetParamType.EXTERNAL_WORD_LOCK, new SelectPresetParamVO() { IsChecked = true, IsEnable = true, AllowToAccess = true } },
                { SelectPresetParamType.PULL_UP, new SelectPresetParamVO() { IsChecked = true, IsEnable = true, AllowToAccess = true } },
                { SelectPresetParamType.SAMPLE_RATE_AND_ENCODING, new SelectPresetParamVO() { IsChecked = true, IsEnable = true, AllowToAccess = true } },
                { SelectPresetParamType.LATENCY_SETTINGS, new SelectPresetParamVO() { IsChecked = true, IsEnable = true, AllowToAccess = true } },
                { SelectPresetParamType.HA_REMOTE_BRIDGE_MODE, new SelectPresetParamVO() { IsChecked = true, IsEnable = true, AllowToAccess = true } },
                { SelectPresetParamType.NETWORKING, new SelectPresetParamVO() { IsChecked = true, IsEnable = true, AllowToAccess = true } },
                { SelectPresetParamType.ENCODING, new SelectPresetParamVO() { IsChecked = true, IsEnable = true, AllowToAccess = true } },
                { SelectPresetParamType.CHANNEL_LABELS_TX, new SelectPresetParamVO() { IsChecked = true, IsEnable = true, AllowToAccess = true } },
                { SelectPresetParamType.HIGH_NUMBER_OF_FLOWS, new SelectPresetParamVO() { IsChecked = true, IsEnable = true, AllowToAccess = true } },
                { SelectPresetParamType.CHANNEL_LABELS_RX, new SelectPresetParamVO() { IsChecked = true, IsEnable = true, AllowToAccess = true } },
                { SelectPresetParamType.CONNECTION_MCD_CHANNEL, new SelectPresetParamVO() { IsChecked = true, IsEnable = true, AllowToAccess = true } }
            };

            // Raises IsCheckFirst on a parameter as soon as any one preset device carries a value
            // for it. The flags are only set here, never cleared, so one device is enough. For
            // example, if only the second of three preset devices has PullUp_preset, PULL_UP still
            // ends up flagged. No test in this loop sets SWITCH_VLAN, HA_REMOTE_BRIDGE_MODE or
            // ENCODING.
            foreach (Device device in presetDevices)
            {
                if (device?.DeviceInfo?.FriendlyName != null)
                {
                    _selectParams[SelectPresetParamType.DEVICE_NAME].IsCheckFirst = true;
                }
                if (device?.NetworkStatus?.Redundany_preset != null)
                {
                    _selectParams[SelectPresetParamType.REDUNDANCY].IsCheckFirst = true;
                }
                if (device?.ClockStatus?.PreferredMaster_preset != null)
                {
                    _selectParams[SelectPresetParamType.PREFERRED_MASTER].IsCheckFirst = true;
                }
                if (device?.ClockStatus?.ExternalWorldLock_preset != null)
                {
                    _selectParams[SelectPresetParamType.EXTERNAL_WORD_LOCK].IsCheckFirst = true;
                }
                if (device?.DeviceInfo?.PullUp_preset != null)
                {
                    _selectParams[SelectPresetParamType.PULL_UP].IsCheckFirst = true;
                }
                if (device?.DeviceInfo?.SampleRate_preset != null)
                {
                    _selectParams[SelectPresetParamType.SAMPLE_RATE_AND_ENCODING].IsCheckFirst = true;
                }
                if (device?.NetworkStatus?.LatencySetting_preset != null)
                {
                    _selectParams[SelectPresetParamType.LATENCY_SETTINGS].IsCheckFirst = true;
                }
                if (device?.NetworkStatus?.LatencySetting_preset != null)
                {
                    _selectParams[SelectPresetParamType.LATENCY_SETTINGS].IsCheckFirst = true;
                }
                // Only NetworkStatus is null-conditional here; PrimaryInterface is dereferenced
                // directly once NetworkStatus is present.
                if (device?.NetworkStatus?.PrimaryInterface.IPAddress != null)
                {
                    _selectParams[SelectPresetParamType.NETWORKING].IsCheckFirst = true;
                }
                // A single transmitter with a non-empty label is enough to flag TX labels. The
                // loop continues after that but only sets the same flag again.
                foreach (ChannelModel tx in device.Transmitters)
                {
                    if (!String.IsNullOrEmpty(tx.ChannelLabel))
                    {
                        _selectParams[SelectPresetParamType.CHANNEL_LABELS_TX].IsCheckFirst = true;
                    }
                }
                // Receivers feed two flags: a non-empty label flags RX labels, and any non-null
                // ConnectedTo flags the subscription parameter CONNECTION_MCD_CHANNEL.
                foreach (ChannelModel rx in device.Receivers)
                {
                    if (!String.IsNullOrEmpty(rx.ChannelLabel))
                    {
                        _selectParams[SelectPresetParamType.CHANNEL_LABELS_RX].IsCheckFirst = true;
                    }
                    if (rx?.ConnectedTo != null)
                    {
                        _selectParams[SelectPresetParamType.CONNECTION_MCD_CHANNEL].IsCheckFirst = true;
                    }
                }
                // Any multicast flow at all flags HIGH_NUMBER_OF_FLOWS. Count() is the LINQ
                // extension, so MulticastFlows only has to be enumerable.
                if (device.MulticastFlows.Count() > 0)
                {
                    _selectParams[SelectPresetParamType.HIGH_NUMBER_OF_FLOWS].IsCheckFirst = true;
                }
            }

            // none first - not support parameter in this preset file
            foreach (var selectParam in _selectParams)
            {
                // A parameter that no preset device carries is unchecked, disabled and locked.
                // Because its IsCheckFirst stays false,
                // DecidedCheckOrUnCheckParamsBasedOnListDevice skips it, and because AllowToAccess
                // is false, the check-all and check-none commands skip it too.
                if (!selectParam.Value.IsCheckFirst)
                {
                    selectParam.Value.IsChecked = false;
                    selectParam.Value.IsEnable = false;
                    selectParam.Value.AllowToAccess = false;
                }
            }
            // auto maping preset between exited preset having in the file with absolutely matching
            MapPresetWithDeviceAutomatically();
            // update checked param
            DecidedCheckOrUnCheckParamsBasedOnListDevice();
            // check issue
            AutoDetectIssuesWhenMapPresetWithDevice();
            // This order matters. The issue scan needs PresetDevice from the mapping step and
            // IsChecked from the parameter step, and this Apply check reads the MapStatus values
            // and PresetIssues that the scan has just produced.
            IsShouldEnableOrDisableApplyButton();
        }

        /// <summary>
        /// Orders devices by DeviceInfo.Name using string.CompareTo, which compares by culture. A
        /// null name on y sorts as smaller, while a null name on x throws.
        /// </summary>
        private int SortByDeviceName(Device x, Device y) => x.DeviceInfo.Name.CompareTo(y.DeviceInfo.Name);

        /// <summary>
        /// Expects RoutedEventArgs whose OriginalSource is a SelectDeviceVO. The as casts store
        /// null when it is not, and HighlightCurrentSelectedPresetDevice then reads
        /// _currentPresetRole.Device without a null check.
        /// </summary>
        private void SelectCurrentPresetRoleFunction(object param)
        {
            var s = (param as System.Windows.RoutedEventArgs).OriginalSource as SelectDeviceVO;
            _currentPresetRole = s;
            IsShouleEnableOrDisableApplyRoleButton();
            HighlightCurrentSelectedPresetDevice();
        }

        /// <summary>
        /// Flags every live row whose mapped preset device has the same name as the picked preset.
        /// Rows with no PresetDevice pass null to string.Equals, which returns false, so their
        /// highlight is cleared.
        /// </summary>
        private void HighlightCurrentSelectedPresetDevice()
        {
            foreach (var domap in DevicesMapWithPresets)
            {
                domap.IsCurrentSelected = _currentPresetRole.Device.DeviceInfo.Name.Equals(domap?.PresetDevice?.DeviceInfo?.Name);
            }
        }

        /// <summary>
        /// Stores the window given as the command parameter; the as cast stores null for any other
        /// object.
        /// </summary>
        private void Window_Loaded(Window window)
        {
            _currentWindow = window;
        }

        /// <summary>
        /// Gives the picked preset device to every checked row, overwriting any mapping the row
        /// already had. Several rows can end up sharing one preset, which the DEVICE_NAME check
        /// reports as DUPLICATED. The preset row's IsNotAvailable is not changed here.
        /// CheckSelectedPresetIssues has to run after the scan, because the scan recreates every
        /// issue with Selected false.
        /// </summary>
        private void ClickCheckApplyRoleCommandFunction(object param)
        {
            if (_currentPresetRole != null)
            {
                foreach (var devM in DevicesMapWithPresets)
                {
                    if (devM.IsChecked)
                    {
                        devM.PresetDevice = _currentPresetRole.Device;
                    }
                }
                AutoDetectIssuesWhenMapPresetWithDevice();
                IsShouldEnableOrDisableApplyButton();
                IsShouldEnableOrDisableClearButton();
                CheckSelectedPresetIssues();
            }
        }

        /// <summary>
        /// Unmaps and unchecks every checked row. The scan that follows leaves those rows at
        /// MATCHED, because it only tests rows that have a preset device.
        /// </summary>
        private void ClickClearCommandFunction()
        {
            foreach (var devM in DevicesMapWithPresets)
            {
                if (devM.IsChecked)
                {
                    devM.PresetDevice = null;
                    devM.IsChecked = false;
                }
            }
            AutoDetectIssuesWhenMapPresetWithDevice();
            IsShouldEnableOrDisableApplyButton();
            IsShouldEnableOrDisableClearButton();
        }

        /// <summary>
        /// Clears IsCanceled before raising ClosingRequest through the cancel path, so the handler
        /// already sees false and can tell Apply from Cancel.
        /// </summary>
        private void ClickApplyButtonFunction(object param)
        {
            IsCanceled = false;
            ClickCancelButtonFunction();
        }

        /// <summary>
        /// Expects RoutedEventArgs with a DeviceMapWithPreset as OriginalSource. Rows are found by
        /// DeviceInfo.Name rather than by reference, and the break stops at the first match, so
        /// with duplicate names only the first row is updated and checked. The calls after the loop
        /// refresh issues, buttons and issue selection.
        /// </summary>
        private void UpdateCurrentDeviceMapWithPresetFunction(object param)
        {
            var s = (param as System.Windows.RoutedEventArgs).OriginalSource as DeviceMapWithPreset;
            foreach (var devMap in DevicesMapWithPresets)
            {
                if (s.Device.DeviceInfo.Name == devMap.Device.DeviceInfo.Name)
                {
                    devMap.PresetDevice = s.PresetDevice;
                    devMap.IsChecked = true;
                    break;
                }
            }
            AutoDetectIssuesWhenMapPresetWithDevice();
            IsShouldEnableOrDisableApplyButton();
            IsShouldEnableOrDisableClearButton();
            IsShouleEnableOrDisableApplyRoleButton();
            CheckSelectedPresetIssues();
        }

        
        /// <summary>
        /// Sets IsChecked on every row to the same value and refreshes the two buttons that depend
        /// on checked rows. Issue Selected flags are not updated here, unlike CheckDeviceCommand.
        /// </summary>
        private void CheckAllDeviceCommandFunction(bool param)
        {
            foreach (var devM in DevicesMapWithPresets)
            {
                devM.IsChecked = param;
            }
            IsShouldEnableOrDisableClearButton();
            IsShouleEnableOrDisableApplyRoleButton();
        }

        /// <summary>
        /// A new RelayCommand is built on every get. It re-runs the issue scan, because the checks
        /// the scan performs depend on each parameter's IsChecked, and then restores issue
        /// selection and re-evaluates Apply.
        /// </summary>
        public ICommand CheckTypeOfPresetCommand
        {
            get
            {
                return new RelayCommand(param =>
                {
                    AutoDetectIssuesWhenMapPresetWithDevice();
                    CheckSelectedPresetIssues();
                    IsShouldEnableOrDisableApplyButton();
                }
                );
            }
        }


        /// <summary>
        /// Also built anew on every get. Expects RoutedEventArgs with a DeviceMapWithPreset as
        /// OriginalSource, and passes that row on to copy its current IsChecked into its issues.
        /// </summary>
        public ICommand CheckDeviceCommand
        {
            get
            {
                return new RelayCommand(param =>
                {
                    var s = (param as System.Windows.RoutedEventArgs).OriginalSource as DeviceMapWithPreset;
                    CheckStatusWhenCheckingAnDeviceMapWithPreset(s);
                    return;
                }
                );
            }
        }
        

        /// <summary>
        /// Marks as Selected every issue whose CurrentDevice name matches a checked row. Issues of
        /// unchecked rows are left alone, which right after a fresh scan means false. The "== true"
        /// makes a null name count as no match.
        /// </summary>
        private void CheckSelectedPresetIssues()
        {
            foreach (var devM in DevicesMapWithPresets)
            {
                if (devM.IsChecked)
                {
                    foreach (var issue in PresetIssues)
                    {
                        if (issue.CurrentDevice?.DeviceInfo?.Name?.Equals(devM.Device.DeviceInfo.Name) == true)
                        {
                            issue.Selected = devM.IsChecked;
                        }
                    }
                }
            }
        }

        public bool CheckAllPresetParam { get { return _checkAllPresetParam; } set { _checkAllPresetParam = value; OnPropertyChanged("CheckAllPresetParam"); } }
        public bool CheckAllDevice { get { return _checkAllDevice; } set { _checkAllDevice = value; OnPropertyChanged("CheckAllDevice"); } }

        /// <summary>
        /// Raises ClosingRequest only when a handler is attached; with none attached, nothing
        /// happens and IsCanceled keeps its value.
        /// </summary>
        private void ClickCancelButtonFunction()
        {
            if (this.ClosingRequest != null)
            {
                this.ClosingRequest(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Raised with EventArgs.Empty by both Cancel and Apply; handlers tell the two apart
        /// through IsCanceled.
        /// </summary>
        public event EventHandler ClosingRequest;

        #region Handle issues of data
        /// <summary>
        /// Limits seven parameters to what the live devices can accept. A parameter stays
        /// accessible and checked if at least one live device reports the matching capability; for
        /// example, one device with IsPullUpEnabled keeps PULL_UP. Only parameters already flagged
        /// IsCheckFirst are changed, and IsEnable is never touched. With no live devices, all seven
        /// are locked and unchecked if the preset carries them.
        /// </summary>
        private void DecidedCheckOrUnCheckParamsBasedOnListDevice()
        {
            Dictionary<SelectPresetParamType, bool> dicSpectiTypeAccess = new Dictionary<SelectPresetParamType, bool>()
            {
                    { SelectPresetParamType.REDUNDANCY, false },
                    { SelectPresetParamType.SWITCH_VLAN, false },
                    { SelectPresetParamType.HA_REMOTE_BRIDGE_MODE, false },
                    { SelectPresetParamType.NETWORKING, false },
                    { SelectPresetParamType.SAMPLE_RATE_AND_ENCODING, false },
                    { SelectPresetParamType.PULL_UP, false },
                    { SelectPresetParamType.ENCODING, false }
            };
            // Reads NetworkStatus and DeviceInfo of every live device without null checks, so both
            // must be present on each one.
            foreach (var devM in DevicesMapWithPresets)
            {
                if (devM.Device.NetworkStatus.IsRedundantEnabled)
                {
                    dicSpectiTypeAccess[SelectPresetParamType.REDUNDANCY] = true;
                }
                if (devM.Device.NetworkStatus.IsSwitchVLAN)
                {
                    dicSpectiTypeAccess[SelectPresetParamType.SWITCH_VLAN] = true;
                }
                if (devM.Device.NetworkStatus.IsHaRemoteBridgeMode)
                {
                    dicSpectiTypeAccess[SelectPresetParamType.HA_REMOTE_BRIDGE_MODE] = true;
                }
                if (devM.Device.NetworkStatus.IsIPStatic)
                {
                    dicSpectiTypeAccess[SelectPresetParamType.NETWORKING] = true;
                }
                if (devM.Device.DeviceInfo.IsSampleRateEnabled)
                {
                    dicSpectiTypeAccess[SelectPresetParamType.SAMPLE_RATE_AND_ENCODING] = true;
                }
                if (devM.Device.DeviceInfo.IsPullUpEnabled)
                {
                    dicSpectiTypeAccess[SelectPresetParamType.PULL_UP] = true;
                }
                if (devM.Device.DeviceInfo.IsEncodingEnabled)
                {
                    dicSpectiTypeAccess[SelectPresetParamType.ENCODING] = true;
                }
            }
            foreach (var kd in dicSpectiTypeAccess)
            {
                if (SelectParams[kd.Key].IsCheckFirst)
                {
                    SelectParams[kd.Key].AllowToAccess = kd.Value;
                    SelectParams[kd.Key].IsChecked = kd.Value;
                }
            }
        }

        /// <summary>
        /// The setter replaces the whole dictionary and notifies. The commands instead change
        /// entries in place through IsChecked and AllowToAccess.
        /// </summary>
        public SortedDictionary<SelectPresetParamType, SelectPresetParamVO> SelectParams
        {
            get { return _selectParams; }
            set { _selectParams = value; OnPropertyChanged("SelectParams"); }
        }
        /// <summary>
        /// The list is replaced only through this setter. AutoDetectIssuesWhenMapPresetWithDevice
        /// clears and refills the same instance instead.
        /// </summary>
        public ObservableCollection<PresetIssue> PresetIssues
        {
            get { return _presetIssues; }
            set { _presetIssues = value; OnPropertyChanged("PresetIssues"); }
        }
        public ObservableCollection<DeviceMapWithPreset> DevicesMapWithPresets
        {
            get { return _devicesMapWithPresets; }
            set { _devicesMapWithPresets = value; OnPropertyChanged("DevicesMapWithPresets"); }
        }
        public ObservableCollection<SelectDeviceVO> ListDevicePreset
        {
            get { return _listDevicePreset; }
            set { _listDevicePreset = value; OnPropertyChanged("ListDevicePreset"); }
        }
        #endregion
        /// <summary>
        /// Raises no change notification; it is set during construction and by the Apply command.
        /// </summary>
        public bool IsCanceled
        {
            get { return _isCanceled; }
            set { _isCanceled = value; }
        }
        public string PresetName
        {
            get { return _presetName; }
            set { _presetName = value; }
        }
        /// <summary>
        /// Recomputed by IsShouldEnableOrDisableApplyButton and forced to false by the check-none
        /// command.
        /// </summary>
        public bool IsEnabledApply
        {
            get { return _isEnabledApply; }
            set { _isEnabledApply = value; OnPropertyChanged("IsEnabledApply"); }
        }
        /// <summary>
        /// True while at least one checked row has a preset device; see
        /// IsShouldEnableOrDisableClearButton.
        /// </summary>
        public bool IsEnabledClearButton
        {
            get { return _isEnabledClearButton; }
            set { _isEnabledClearButton = value; OnPropertyChanged("IsEnabledClearButton"); }
        }
        /// <summary>
        /// True while a preset is picked and at least one row is checked; see
        /// IsShouleEnableOrDisableApplyRoleButton.
        /// </summary>
        public bool IsEnabledApplyRoleButton
        {
            get { return _isEnabledApplyRoleButton; }
            set { _isEnabledApplyRoleButton = value; OnPropertyChanged("IsEnabledApplyRoleButton"); }
        }

        /// <summary>
        /// Returns early when there are no live rows. Otherwise it checks every parameter that
        /// still has AllowToAccess, so locked parameters stay unchecked. It re-evaluates Apply but
        /// does not re-run the issue scan, so PresetIssues still reflects the earlier parameter
        /// choice.
        /// </summary>
        private void CheckAllParamsCommandFunction()
        {
            if (DevicesMapWithPresets.Count < 1)
            {
                return;
            }
            foreach (var item in SelectParams)
            {
                if (item.Value.AllowToAccess)
                {
                    item.Value.IsChecked = true;
                }
            }
            IsShouldEnableOrDisableApplyButton();
        }

        /// <summary>
        /// Disables Apply before the early return, so Apply is off even when there are no live
        /// rows. It then unchecks every accessible parameter. Apply is not re-evaluated afterwards.
        /// </summary>
        private void CheckNoneParamsCommandFunction()
        {
            IsEnabledApply = false;
            if (DevicesMapWithPresets.Count < 1)
            {
                return;
            }
            foreach (var item in SelectParams)
            {
                if (item.Value.AllowToAccess)
                {
                    item.Value.IsChecked = false;
                }
            }
        }

        /// <summary>
        /// Four passes, from strictest to loosest: DeviceId, then DefaultName, then Name, then
        /// manufacturer name and id together with an equal receiver count. The first pass sees
        /// every row, since all start unmapped; later passes skip rows already mapped. Each pass
        /// takes the first available preset that matches and marks it IsNotAvailable. Rows are
        /// visited in name order, so if live A and B share DefaultName X with one preset X, A gets
        /// it.
        /// </summary>
        private void MapPresetWithDeviceAutomatically()
        {
            
            // first, auto match by DeviceId
            foreach (var deviceMap in DevicesMapWithPresets)
            {
                // Presets already used are skipped, and a preset with no DeviceId never matches,
                // so two missing ids are not treated as equal.
                foreach (var preset in ListDevicePreset)
                {
                    if (!preset.IsNotAvailable)
                    {
                        if (preset.Device.DeviceInfo?.InstanceId?.DeviceId != null)
                        {
                            if (preset.Device.DeviceInfo?.InstanceId?.DeviceId == deviceMap.Device.DeviceInfo?.InstanceId?.DeviceId)
                            {
                                deviceMap.PresetDevice = preset.Device;
                                preset.IsNotAvailable = true;
                                break;
                            }
                        }
                    }
                }
            }
            // second, auto map by Manufacture Device - default device name in this device
            foreach (var deviceMap in DevicesMapWithPresets)
            {
                if (deviceMap.PresetDevice == null)
                {
                    foreach (var preset in ListDevicePreset)
                    {
                        // Presets with no DefaultName are skipped, so a null DefaultName on both
                        // sides does not count as a match.
                        if (!preset.IsNotAvailable && preset.Device.DeviceInfo.DefaultName != null)
                        {
                            if (preset.Device.DeviceInfo.DefaultName == deviceMap.Device.DeviceInfo.DefaultName)
                            {
                                deviceMap.PresetDevice = preset.Device;
                                preset.IsNotAvailable = true;
                                break;
                            }
                        }
                    }
                }
            }
            // third, auto map by Name
            foreach (var deviceMap in DevicesMapWithPresets)
            {
                if (deviceMap.PresetDevice == null)
                {
                    foreach (var preset in ListDevicePreset)
                    {
                        // Presets with no Name are skipped in the same way. Because both lists are
                        // sorted by name, equal names are the common case left after the first two
                        // passes.
                        if (!preset.IsNotAvailable && preset.Device.DeviceInfo.Name != null)
                        {
                            if (preset.Device.DeviceInfo.Name == deviceMap.Device.DeviceInfo.Name)
                            {
                                deviceMap.PresetDevice = preset.Device;
                                preset.IsNotAvailable = true;
                                break;
                            }
                        }
                    }
                }
            }
            // last, auto map by Manufacture Device and Receiver count
            foreach (var deviceMap in DevicesMapWithPresets)
            {
                if (deviceMap.PresetDevice == null)
                {
                    foreach (var preset in ListDevicePreset)
                    {
                        if (!preset.IsNotAvailable)
                        {
                            // The preset must carry both a manufacturer name and an id, and the
                            // live device must equal both and have the same receiver count. For
                            // example, a preset device with 8 receivers never maps to a live
                            // device of the same manufacturer that has 16.
                            if (preset.Device.DeviceInfo?.DeviceInformation?.Manufacturer.Name != null)
                            {
                                if (preset.Device.DeviceInfo?.DeviceInformation?.Manufacturer.Id != null)
                                {
                                    if (preset.Device.DeviceInfo?.DeviceInformation.Manufacturer.Name == deviceMap.Device.DeviceInfo?.DeviceInformation?.Manufacturer?.Name)
                                    {
                                        if (preset.Device.DeviceInfo.DeviceInformation?.Manufacturer.Id == deviceMap.Device.DeviceInfo?.DeviceInformation?.Manufacturer?.Id && preset.Device.Receivers.Count == deviceMap.Device.Receivers.Count)
                                        {
                                            deviceMap.PresetDevice = preset.Device;
                                            preset.IsNotAvailable = true;
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Rebuilds every row's MapStatus and the whole PresetIssues list from the current mapping
        /// and the checked parameters. Each row is reset to MATCHED; only rows with a preset device
        /// go through the checks, and MappDeviceErrorStatus raises their status by severity. A
        /// mapped row that triggers nothing ends as DONOT_MATCH, while an unmapped row keeps
        /// MATCHED. Each preset row then copies the status of its live row.
        /// </summary>
        private void AutoDetectIssuesWhenMapPresetWithDevice()
        {
            PresetIssues.Clear();
            for (int i = 0; i < DevicesMapWithPresets.Count; i++)
            {
                var dMap = DevicesMapWithPresets[i];
                dMap.MapStatus = DeviceMapWithPresetType.MATCHED;
                if (dMap.PresetDevice != null)
                {
                    // check preset file have selected - SelectPresetParam.IsChecked
                    if (SelectParams[SelectPresetParamType.DEVICE_NAME].IsChecked)
                    {//**1 Check for duplicated names. ERROR
                        // Compares the row with every other live row; a row is skipped when it has
                        // the same DeviceInfo.Name. String == treats two nulls as equal, so a
                        // preset device with no name is reported as DUPLICATED against any
                        // unmapped row. DUPLICATED_DEFAULT_NAME fires when the mapped preset's
                        // name equals another live device's DefaultName.
                        foreach (var item in DevicesMapWithPresets)
                        {
                            if (!dMap.Device.DeviceInfo.Name.Equals(item.Device.DeviceInfo.Name))
                            {
                                bool duplicate = false;
                                if (dMap.PresetDevice?.DeviceInfo?.Name == item.PresetDevice?.DeviceInfo?.Name)
                                {
                                    duplicate = true;
                                    PresetIssues.Add(new PresetIssue()
                                    {
                                        CurrentDevice = dMap.Device,
                                        PresetDevice = dMap.PresetDevice,
                                        PresetIssueType = PresetIssueType.DUPLICATED,
                                        Selected = false,
                                        Description = Help.GetUIString(
                                                        EnumUtils.GetEnumDescription(PresetIssueType.DUPLICATED),
                                                        dMap.PresetDevice?.DeviceInfo?.Name,
                                                        dMap.Device.DeviceInfo?.Name,
                                                        item.Device?.DeviceInfo?.Name
                                                        )
                                    });
                                    MappDeviceErrorStatus(ref dMap, DeviceMapWithPresetType.ERROR);
                                }
                                if (dMap.PresetDevice?.DeviceInfo?.Name == item.Device.DeviceInfo.DefaultName)
                                {
                                    duplicate = true;
                                    PresetIssues.Add(new PresetIssue()
                                    {
                                        CurrentDevice = dMap.Device,
                                        PresetDevice = dMap.PresetDevice,
                                        PresetIssueType = PresetIssueType.DUPLICATED_DEFAULT_NAME,
                                        Selected = false,
                                        Description = Help.GetUIString(
                                                        EnumUtils.GetEnumDescription(PresetIssueType.DUPLICATED_DEFAULT_NAME),
                                                        dMap.PresetDevice?.DeviceInfo?.Name,
                                                        dMap.Device.DeviceInfo?.Name,
                                                        item.Device?.DeviceInfo?.Name
                                                        )
                                    });
                                    MappDeviceErrorStatus(ref dMap, DeviceMapWithPresetType.ERROR);
                                }
                                // Stops at the first other row that caused a duplicate, so a row
                                // gets at most one DUPLICATED and one DUPLICATED_DEFAULT_NAME
                                // issue, both naming that same other row.
                                if (duplicate)
                                {
                                    break;
                                }
                            }
                        }
                    }
                    if (SelectParams[SelectPresetParamType.REDUNDANCY].IsChecked)
                    {//**2 Variability of reservation. WARNINGS
                        // Warns only when the live device has redundancy off, the preset carries a
                        // non-empty redundancy value and the two DeviceIds differ; a preset saved
                        // from this same device is not flagged. InstanceId is read without null
                        // checks on both devices.
                        if (!dMap.Device.NetworkStatus.IsRedundantEnabled && !String.IsNullOrEmpty(dMap.PresetDevice.NetworkStatus.Redundany_preset) && dMap.Device.DeviceInfo.InstanceId.DeviceId != dMap.PresetDevice.DeviceInfo.InstanceId.DeviceId)
                        {
                            PresetIssues.Add(new PresetIssue()
                            {
                                CurrentDevice = dMap.Device,
                                PresetDevice = dMap.PresetDevice,
                                PresetIssueType = PresetIssueType.VARIABILITY_OF_RESERVATION,
                                Selected = false,
                                Description = Help.GetUIString(
                                                        EnumUtils.GetEnumDescription(PresetIssueType.VARIABILITY_OF_RESERVATION),
                                                        dMap.Device.DeviceInfo?.Name
                                                        )
                            });
                            MappDeviceErrorStatus(ref dMap, DeviceMapWithPresetType.WARNING);
                        }
                    }
                    if (SelectParams[SelectPresetParamType.SAMPLE_RATE_AND_ENCODING].IsChecked)
                    {//**3 Sample Rate and Encoding . WARNING
                        // Follows the same pattern as the redundancy check: sample rate is off on
                        // the live device, the preset carries a sample-rate value, and the
                        // DeviceIds differ.
                        if (!dMap.Device.DeviceInfo.IsSampleRateEnabled && !String.IsNullOrEmpty(dMap.PresetDevice.DeviceInfo.SampleRate_preset) && dMap.Device.DeviceInfo.InstanceId.DeviceId != dMap.PresetDevice.DeviceInfo.InstanceId.DeviceId)
                        {
                            PresetIssues.Add(new PresetIssue()
                            {
                                CurrentDevice = dMap.Device,
                                PresetDevice = dMap.PresetDevice,
                                PresetIssueType = PresetIssueType.VARIABILITY_OF_SMAPLERATE_AND_ENCODING,
                                Selected = false,
                                Description = Help.GetUIString(
                                                        EnumUtils.GetEnumDescription(PresetIssueType.VARIABILITY_OF_SMAPLERATE_AND_ENCODING),
                                                        dMap.Device.DeviceInfo?.Name
                                                        )
                            });
                            MappDeviceErrorStatus(ref dMap, DeviceMapWithPresetType.WARNING);
                        }
                    }
                    if (SelectParams[SelectPresetParamType.PULL_UP].IsChecked)
                    {//**4 Variability of Pullup. WARNING
                        // This check has no DeviceId comparison, so the pull-up warning also
                        // appears when the preset was saved from the same device.
                        if (!dMap.Device.DeviceInfo.IsPullUpEnabled && !String.IsNullOrEmpty(dMap.PresetDevice.DeviceInfo.PullUp_preset))
                        {
                            PresetIssues.Add(new PresetIssue()
                            {
                                CurrentDevice = dMap.Device,
                                PresetDevice = dMap.PresetDevice,
                                PresetIssueType = PresetIssueType.VARIABILITY_OF_PULLUP,
                                Selected = false,
                                Description = Help.GetUIString(
                                                        EnumUtils.GetEnumDescription(PresetIssueType.VARIABILITY_OF_PULLUP),
                                                        dMap.Device.DeviceInfo?.Name
                                                        )
                            });
                            MappDeviceErrorStatus(ref dMap, DeviceMapWithPresetType.WARNING);
                        }
                    }
                    if (SelectParams[SelectPresetParamType.NETWORKING].IsChecked)
                    {
                        // Warns when the live device does not report a static IP, whatever the
                        // preset holds, unless the two DeviceIds are equal.
                        if (!dMap.Device.NetworkStatus.IsIPStatic && dMap.Device.DeviceInfo.InstanceId.DeviceId != dMap.PresetDevice.DeviceInfo.InstanceId.DeviceId)
                        {//**6 NO support static IP . WARNING
                            PresetIssues.Add(new PresetIssue()
                            {
                                CurrentDevice = dMap.Device,
                                PresetDevice = dMap.PresetDevice,
                                PresetIssueType = PresetIssueType.NO_SUPPORT_STATIC_IP,
                                Selected = false,
                                Description = Help.GetUIString(
                                                        EnumUtils.GetEnumDescription(PresetIssueType.NO_SUPPORT_STATIC_IP),
                                                        dMap.Device.DeviceInfo?.Name
                                                        )
                            });
                            MappDeviceErrorStatus(ref dMap, DeviceMapWithPresetType.WARNING);
                        }
                        // For example, a preset device with 2 interfaces mapped onto a live device
                        // with 1 interface and a different DeviceId gives TOO_MANY_INTERFACE.
                        if (dMap.Device.NetworkStatus.NumberOfInterface < dMap.PresetDevice.NetworkStatus.NumberOfInterface && dMap.Device.DeviceInfo.InstanceId.DeviceId != dMap.PresetDevice.DeviceInfo.InstanceId.DeviceId)
                        {//**7 Too many matching interfaces on device . WARNING
                            PresetIssues.Add(new PresetIssue()
                            {
                                CurrentDevice = dMap.Device,
                                PresetDevice = dMap.PresetDevice,
                                PresetIssueType = PresetIssueType.TOO_MANY_INTERFACE,
                                Selected = false,
                                Description = Help.GetUIString(
                                                        EnumUtils.GetEnumDescription(PresetIssueType.TOO_MANY_INTERFACE),
                                                        dMap.Device.DeviceInfo?.Name
                                                        )
                            });
                            MappDeviceErrorStatus(ref dMap, DeviceMapWithPresetType.WARNING);
                        }
                    }
                    if (SelectParams[SelectPresetParamType.CHANNEL_LABELS_TX].IsChecked)
                    {//**4 Too many matching Tx on device . WARNING
                        // Compares transmitter counts only. Mapping 16 preset transmitters onto an
                        // 8-transmitter device warns; the reverse does not.
                        if (dMap.Device.Transmitters.Count < dMap.PresetDevice.Transmitters.Count)
                        {
                            PresetIssues.Add(new PresetIssue()
                            {
                                CurrentDevice = dMap.Device,
                                PresetDevice = dMap.PresetDevice,
                                PresetIssueType = PresetIssueType.TOO_MANY_TX,
                                Selected = false,
                                Description = Help.GetUIString(
                                                        EnumUtils.GetEnumDescription(PresetIssueType.TOO_MANY_TX),
                                                        dMap.Device.DeviceInfo?.Name
                                                        )
                            });
                            MappDeviceErrorStatus(ref dMap, DeviceMapWithPresetType.WARNING);
                        }
                    }
                    if (SelectParams[SelectPresetParamType.HIGH_NUMBER_OF_FLOWS].IsChecked)
                    {//**4 Too many multicast flows on the device . WARNING
                        // Adds at most one TOO_MANY_FLOWS per row: the first preset flow whose
                        // Number exceeds the live device's MaxFlows adds the issue and ends the
                        // loop. For example, with MaxFlows 32 and flows numbered 5, 40 and 50, one
                        // issue is added, triggered at 40.
                        foreach (var flow in dMap.PresetDevice.MulticastFlows)
                        {
                            if (flow.Number > dMap.Device.MaxFlows)
                            {
                                PresetIssues.Add(new PresetIssue()
                                {
                                    CurrentDevice = dMap.Device,
                                    PresetDevice = dMap.PresetDevice,
                                    PresetIssueType = PresetIssueType.TOO_MANY_FLOWS,
                                    Selected = false,
                                    Description = Help.GetUIString(
                                            EnumUtils.GetEnumDescription(PresetIssueType.TOO_MANY_FLOWS),
                                            dMap.Device.DeviceInfo?.Name
                                            )
                                });
                                MappDeviceErrorStatus(ref dMap, DeviceMapWithPresetType.WARNING);
                                break;
                            }
                        }
                    }

                    if (SelectParams[SelectPresetParamType.CHANNEL_LABELS_RX].IsChecked)
                    {//**4 Too many matching Rx on device . SEMI-ERROR
                        // Uses SEMI_ERROR, which ranks between WARNING and ERROR: it replaces a
                        // warning but never an error.
                        if (dMap.Device.Receivers.Count < dMap.PresetDevice.Receivers.Count)
                        {
                            PresetIssues.Add(new PresetIssue()
                            {
                                CurrentDevice = dMap.Device,
                                PresetDevice = dMap.PresetDevice,
                                PresetIssueType = PresetIssueType.TOO_MANY_RX,
                                Selected = false,
                                Description = Help.GetUIString(
                                                        EnumUtils.GetEnumDescription(PresetIssueType.TOO_MANY_RX),
                                                        dMap.Device.DeviceInfo?.Name
                                                        )
                            });
                            MappDeviceErrorStatus(ref dMap, DeviceMapWithPresetType.SEMI_ERROR);
                        }
                    }
                    if (SelectParams[SelectPresetParamType.CONNECTION_MCD_CHANNEL].IsChecked)
                    {//**5 Subscription conflict from preset to device . WARNING
                        bool error = false;
                        // One preset receiver whose subscription names its own device, with
                        // DeviceName equal to ConnectedTo.DeviceName, is enough to raise a single
                        // SUBSCRIPTION_CONFLICT for the row.
                        foreach (var r in dMap.PresetDevice.Receivers)
                        {
                            if (r.ConnectedTo != null)
                            {
                                if (r.DeviceName.Equals(r.ConnectedTo.DeviceName))
                                {
                                    error = true;
                                    break;
                                }
                            }
                        }
                        if (error)
                        {
                            PresetIssues.Add(new PresetIssue()
                            {
                                CurrentDevice = dMap.Device,
                                PresetDevice = dMap.PresetDevice,
                                PresetIssueType = PresetIssueType.SUBSCRIPTION_CONFLICT,
                                Selected = false,
                                Description = Help.GetUIString(
                                                        EnumUtils.GetEnumDescription(PresetIssueType.SUBSCRIPTION_CONFLICT),
                                                        dMap.Device.DeviceInfo?.Name
                                                        )
                            });
                            MappDeviceErrorStatus(ref dMap, DeviceMapWithPresetType.WARNING);
                        }
                    }
                    // At this point MapStatus is either the MATCHED set at the top or one of the
                    // three severities, so this line turns a mapped row with no issues into
                    // DONOT_MATCH.
                    if (dMap.MapStatus != DeviceMapWithPresetType.ERROR && dMap.MapStatus != DeviceMapWithPresetType.WARNING && dMap.MapStatus != DeviceMapWithPresetType.SEMI_ERROR)
                    {
                        dMap.MapStatus = DeviceMapWithPresetType.DONOT_MATCH;
                    }
                }
            }
            // Each preset row takes the status of the first live row, in name order, that is
            // mapped to a preset with the same name. A preset used by no row gets MATCHED.
            foreach (var presetD in ListDevicePreset)
            {
                presetD.MapStatus = DeviceMapWithPresetType.MATCHED;
                foreach (var devMap in DevicesMapWithPresets)
                {
                    if (devMap.PresetDevice?.DeviceInfo?.Name == presetD.Device.DeviceInfo.Name)
                    {
                        presetD.MapStatus = devMap.MapStatus;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Keeps the worst status by the order ERROR, SEMI_ERROR, WARNING. ERROR always overwrites;
        /// SEMI_ERROR overwrites anything except ERROR; WARNING overwrites anything except ERROR
        /// and SEMI_ERROR. Other types are ignored. For example, WARNING, then SEMI_ERROR, then
        /// WARNING leaves SEMI_ERROR.
        /// </summary>
        private void MappDeviceErrorStatus(ref DeviceMapWithPreset devM, DeviceMapWithPresetType type)
        {
            switch (type)
            {
                case DeviceMapWithPresetType.ERROR:
                    devM.MapStatus = type;
                    break;
                case DeviceMapWithPresetType.WARNING:
                    if (devM.MapStatus != DeviceMapWithPresetType.ERROR && devM.MapStatus != DeviceMapWithPresetType.SEMI_ERROR)
                    {
                        devM.MapStatus = type;
                    }
                    break;
                case DeviceMapWithPresetType.SEMI_ERROR:
                    if (devM.MapStatus != DeviceMapWithPresetType.ERROR)
                    {
                        devM.MapStatus = type;
                    }
                    break;
            }
        }

        /// <summary>
        /// Apply is enabled when at least one row has a preset device, at least one parameter is
        /// checked, and seccondCondition ends false. Any issue also lifts its own row above
        /// DONOT_MATCH, so seccondCondition ends true exactly when PresetIssues holds an issue
        /// other than SUBSCRIPTION_CONFLICT or TOO_MANY_RX. For example, a single TOO_MANY_RX
        /// leaves Apply enabled, while a single DUPLICATED disables it.
        /// </summary>
        private void IsShouldEnableOrDisableApplyButton()
        {
            bool firstCondition = false;
            bool seccondCondition = false;
            foreach (var devM in DevicesMapWithPresets)
            {
                if (devM.PresetDevice != null)
                {
                    firstCondition = true;
                }
                if (devM.MapStatus != DeviceMapWithPresetType.DONOT_MATCH)
                {
                    if (DoesNotSupportSubscritionToSelf(_presetIssues))
                    {
                        seccondCondition = false;
                    } else
                    {
                        seccondCondition = true;
                    }
                }
            }
            bool thirdCondition = false;
            foreach (var item in SelectParams)
            {
                if (item.Value.IsChecked)
                {
                    thirdCondition = true;
                }
            }
            if (firstCondition && thirdCondition && !seccondCondition)
            {
                IsEnabledApply = true;
            } else
            {
                IsEnabledApply = false;
            }
        }

        /// <summary>
        /// Returns true when every issue is SUBSCRIPTION_CONFLICT or TOO_MANY_RX, and also when the
        /// list is empty. Any other issue type makes it return false at once.
        /// </summary>
        private bool DoesNotSupportSubscritionToSelf(ObservableCollection<PresetIssue> presetIssues)
        {
            foreach (var issue in presetIssues)
            {
                if (issue.PresetIssueType != PresetIssueType.SUBSCRIPTION_CONFLICT && issue.PresetIssueType != PresetIssueType.TOO_MANY_RX)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Starts from false and turns on at the first checked row that has a preset device, so it
        /// goes off again once no such row remains.
        /// </summary>
        private void IsShouldEnableOrDisableClearButton()
        {
            IsEnabledClearButton = false;
            foreach (var devM in DevicesMapWithPresets)
            {
                if (devM.PresetDevice != null && devM.IsChecked)
                {
                    IsEnabledClearButton = true;
                    return;
                }
            }
        }

        /// <summary>
        /// Requires a picked preset, as ClickCheckApplyRoleCommandFunction does, and also at least
        /// one checked row.
        /// </summary>
        private void IsShouleEnableOrDisableApplyRoleButton()
        {
            IsEnabledApplyRoleButton = false;
            if (_currentPresetRole != null)
            {
                foreach (var devM in DevicesMapWithPresets)
                {
                    if (devM.IsChecked)
                    {
                        IsEnabledApplyRoleButton = true;
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Check or uncheck Device in list
        /// </summary>
        /// <param name="deviceMapWithPreset">current Device which will check or uncheck</param>
        private void CheckStatusWhenCheckingAnDeviceMapWithPreset(DeviceMapWithPreset deviceMapWithPreset)
        {
            // Finds issues by CurrentDevice name and copies the row's current IsChecked into
            // Selected, so unchecking a row also deselects its issues. Unlike
            // CheckSelectedPresetIssues, this can set Selected back to false.
            foreach (var issue in PresetIssues)
            {
                if (issue.CurrentDevice?.DeviceInfo?.Name?.Equals(deviceMapWithPreset.Device.DeviceInfo.Name) == true)
                {                    
                    issue.Selected = deviceMapWithPreset.IsChecked;
                }
            }
            IsShouldEnableOrDisableClearButton();
            IsShouleEnableOrDisableApplyRoleButton();
        }

    }
}
