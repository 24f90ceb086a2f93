/*
 * Runs the apply-preset sequence for a progress window and reports each step back to it. The
 * constructor stores the preset's device pairs, the selected options and the issue list, and it
 * builds the commands. When the window-loaded command runs, a background task goes through these
 * steps in order: clear live receiver subscriptions if subscriptions are selected, delete live
 * multicast flows if transmitter flows are selected, then run one block per checked option. Each
 * step sends its commands through DanteHelper.Instance. The task then shows the completion text,
 * or on failure the exception message, and enables the OK button.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Reflection;
using System.Windows;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Threading;
using Common;
using DanteController.Business.Wrapper;
using DanteController.Common;
using DanteController.Common.Utilities;
using DanteController.Model;
using DanteController.Model.DeviceModel;
using DanteController.Model.Enumeration;
using DanteController.Model.ModelVO;
using DanteController.Model.PresetModel;
using log4net;

namespace DanteControllerMain.ViewModel
{
    /// <summary>
    /// Holds the bindable state of the progress window and the whole apply sequence. The lists and
    /// options passed to the constructor are stored as given and read later from the background
    /// task, so they should not change while it runs.
    /// </summary>
    public class PresetProgressViewVM : ModelBase
    {
        /// <summary>
        /// Gets one logger for the declaring type through reflection. It is used only by the
        /// failure continuation in Window_Loaded.
        /// </summary>
        private static readonly ILog _logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Signature for the static pre-rename notification. Its argument is the device's current
        /// live name, before the rename is applied.
        /// </summary>
        public delegate void UpdateListVisibleItemsBeforeRenameDeviceDelegate(string device);

        /// <summary>
        /// Backing fields for the four bound properties. Each setter below raises OnPropertyChanged
        /// with a literal property name, so renaming a property also means updating that string.
        /// </summary>
        private string _currentCommandString;
        private bool _isEnableOkButton;
        private string _presetName;
        private double _progressBarValue;

        /// <summary>
        /// Pairs of a live device (Device) and its saved preset counterpart (PresetDevice). Every
        /// step skips a pair whose PresetDevice is null.
        /// </summary>
        private ObservableCollection<DeviceMapWithPreset> _devicesWithPresets;
        /// <summary>
        /// The options chosen for this run. A SortedDictionary is enumerated in key order, so the
        /// steps in Window_Loaded run in the sorted order of SelectPresetParamType, not in the
        /// order the blocks appear in the source.
        /// </summary>
        private SortedDictionary<SelectPresetParamType, SelectPresetParamVO> _selectParams;
        /// <summary>
        /// Stored from the constructor. No method in this class reads it.
        /// </summary>
        private ObservableCollection<PresetIssue> _presetIssues;

        /// <summary>
        /// Raised by the cancel command so that whoever listens can close the window.
        /// </summary>
        public event EventHandler ClosingRequest;
        /// <summary>
        /// Static, so one subscription receives renames from every instance of this view model. It
        /// is invoked on the UI thread just before each device rename.
        /// </summary>
        public static event UpdateListVisibleItemsBeforeRenameDeviceDelegate UpdateListVisibleItemsBeforeRenameDevice;
        /// <summary>
        /// Bound to the cancel button. It is assigned in the constructor after the other fields are
        /// set.
        /// </summary>
        public ICommand ClickCancelButton { get; set; }
        /// <summary>
        /// Bound to the window's load event. The command parameter is cast with "as Window", so a
        /// parameter of any other type arrives as null.
        /// </summary>
        public ICommand WindowLoaded { get; set; }

        /// <summary>
        /// Heading text for the window. The constructor writes the field directly, so no change
        /// notification is raised for the first value.
        /// </summary>
        public string PresetName
        {
            get { return _presetName; }
            set
            {
                _presetName = value;
                OnPropertyChanged("PresetName");
            }
        }

        public string CurrentCommandString
        {
            get { return _currentCommandString; }
            set
            {
                _currentCommandString = value;
                OnPropertyChanged("CurrentCommandString");
            }
        }

        /// <summary>
        /// Percentage from 0 to 100. The background task sets it directly rather than through the
        /// dispatcher, with fixed values at certain steps.
        /// </summary>
        public double ProgressBarValue
        {
            get { return _progressBarValue; }
            set
            {
                _progressBarValue = value;
                OnPropertyChanged("ProgressBarValue");
            }
        }

        /// <summary>
        /// False until the background task either finishes or faults. Nothing in this class sets it
        /// back to false.
        /// </summary>
        public bool IsEnableOkButton
        {
            get { return _isEnableOkButton; }
            set
            {
                _isEnableOkButton = value;
                OnPropertyChanged("IsEnableOkButton");
            }
        }

        /// <summary>
        /// Stores the inputs and wires the commands. No device work happens here; it starts only
        /// when WindowLoaded is executed.
        /// </summary>
        public PresetProgressViewVM(string nameOfPreset, ObservableCollection<DeviceMapWithPreset> devicesWithPresets, SortedDictionary<SelectPresetParamType, SelectPresetParamVO> selectParams,ObservableCollection<PresetIssue> presetIssues)
        {
            WindowLoaded = new RelayCommand((param) => Window_Loaded(param as Window));
            
            // The extension is removed only if the name contains ".xml", and everything from the
            // last dot onward is cut. For example, "Studio.xml" becomes "Studio", and "a.xml.bak"
            // becomes "a.xml". A null name skips the check and is then concatenated as an empty
            // string.
            if (nameOfPreset != null && nameOfPreset.Contains(".xml"))
            {
                nameOfPreset = nameOfPreset.Substring(0, nameOfPreset.LastIndexOf('.'));
            }
            // Builds the heading from a localized prefix and the name, for example prefix + " " +
            // "Studio".
            _presetName = Help.GetUIString("PRESET_PROGRESS_APPLYING_PRESET") + " " + nameOfPreset;

            _devicesWithPresets = devicesWithPresets;
            _selectParams = selectParams;
            _presetIssues = presetIssues;
            // Goes through the setter, so the binding sees 0 before any step runs.
            ProgressBarValue = 0.0;
            ClickCancelButton = new RelayCommand((param) => ClickCancelButtonFunction());
        }

        /// <summary>
        /// The whole apply sequence runs on a thread-pool task. Status text is changed through the
        /// dispatcher, and the fixed sleeps pace the calls to the devices. A failure of the task is
        /// logged, shown as the status text and enables the OK button.
        /// </summary>
        private void Window_Loaded(Window current)
        {
            // Task.Run returns at once, so Window_Loaded does not wait for the sequence. Only the
            // fault continuation attached below observes the task's outcome.
            System.Threading.Tasks.Task.Run(() =>
            {

                // The receiver subscriptions are cleared first and only when Subscription is
                // checked. The Subscription step later rebuilds them from the preset.
                if (isRequiredToClearRxSubscription())
                {
                    // The first progress mark. Later marks are 20, 30, 50, 70, 80 and 95, set by
                    // specific steps, and then 100 at the end. Steps without a mark leave the bar
                    // unchanged.
                    this.ProgressBarValue = 10.0;
                    // Invoke blocks the background thread until the UI thread has applied the
                    // text. The status therefore changes before this step's device calls begin.
                    Application.Current.Dispatcher.Invoke(new Action(() =>
                    {
                        CurrentCommandString = Help.GetUIString("PRESET_PROGRESS_DELETE_SUBSCRIPTION");
                    }));

                    // Unlike the later steps, this loop and the flow-clearing loop also require
                    // Device to be non-null.
                    foreach (DeviceMapWithPreset deviceMapWithPreset in _devicesWithPresets)
                    {
                        if (deviceMapWithPreset.PresetDevice != null && deviceMapWithPreset.Device != null)
                        {
                            foreach (ChannelModel receiver in deviceMapWithPreset.Device.Receivers)
                            {
                                if (receiver.ConnectedTo != null)
                                {
                                    // Calls AddRout with a null source device and a null channel,
                                    // under the delete-subscription status text. It is made only
                                    // for live receivers that currently have a ConnectedTo value.
                                    DanteHelper.Instance.AddRout(deviceMapWithPreset.Device.DeviceInfo.Name, receiver.ChannelNumber, null, null);
                                }
                            }
                        }
                    }
                    // Wait 3 seconds
                    System.Threading.Thread.Sleep(3000);
                }


                // Runs only when TransmitterFlows is checked, so the live flows are removed before
                // the TransmitterFlows step recreates the preset's flows.
                if (isRequiredToClearTxFlow())
                {
                    Application.Current.Dispatcher.Invoke(new Action(() =>
                    {
                        CurrentCommandString = Help.GetUIString("PRESET_PROGRESS_DELETE_SUBSCRIPTION");
                    }));

                    foreach (DeviceMapWithPreset deviceMapWithPreset in _devicesWithPresets)
                    {
                        if (deviceMapWithPreset.PresetDevice != null && deviceMapWithPreset.Device != null)
                        {
                            // Collects the numbers of all non-null live flows, so each device gets
                            // a single DeleteMulticastFlow call. That call is made even when the
                            // list is empty.
                            List<int> multicastFlowNumbers = new List<int>();
                            foreach (MulticastFlow multicastFlow in deviceMapWithPreset.Device.MulticastFlows)
                            {
                                if (multicastFlow != null)
                                {
                                    multicastFlowNumbers.Add(multicastFlow.Number);
                                }

                            }

                            // Addressed by the live device name, regardless of the
                            // NameAndSubscription option.
                            DanteHelper.Instance.DeleteMulticastFlow(deviceMapWithPreset.Device.DeviceInfo.Name, multicastFlowNumbers);
                        }
                    }

                    // Wait 2 seconds
                    try
                    {
                        System.Threading.Thread.Sleep(2000);
                    }
                    catch (Exception e)
                    {
                        // Ignored
                    }
                    
                }


                // Each checked option matches at most one of the key tests below. Unchecked
                // options are skipped entirely.
                foreach (KeyValuePair<SelectPresetParamType, SelectPresetParamVO> item in _selectParams)
                {
                    if (item.Value.IsChecked)
                    {
                        #region Restore clock 

                        // Sets the preferred-master flag on every device that has a preset, using
                        // the preset's clock status.
                        if (item.Key == SelectPresetParamType.PreferredClock)
                        {

                            Application.Current.Dispatcher.Invoke(new Action(() =>
                            {
                                CurrentCommandString = Help.GetUIString("PRESET_PROGRESS_CLEAR_PRFERRED_CLOCK");
                            }));
                            foreach (DeviceMapWithPreset deviceMapWithPreset in _devicesWithPresets)
                            {
                                if (deviceMapWithPreset.PresetDevice != null)
                                {
                                    // By default a device is addressed by its live name. When
                                    // NameAndSubscription is checked, every step that follows this
                                    // pattern uses the name stored in the preset instead.
                                    string deviceName = deviceMapWithPreset.Device.DeviceInfo.Name;

                                    // The indexer requires a NameAndSubscription entry in
                                    // _selectParams whether or not it is checked. A missing key
                                    // throws and faults the task.
                                    if (_selectParams[SelectPresetParamType.NameAndSubscription].IsChecked)
                                    {
                                        deviceName = deviceMapWithPreset.PresetDevice.DeviceInfo.Name;
                                    }

                                    if (deviceMapWithPreset.PresetDevice.ClockStatus != null)
                                    {
                                        // Only the exact string "Disabled" maps to 0. Any other
                                        // value, including null, maps to 1. The check is
                                        // case-sensitive, so "disabled" also gives 1.
                                        int preferMaster = deviceMapWithPreset.PresetDevice.ClockStatus.PreferredMaster_preset == "Disabled" ? 0 : 1;
                                        DanteHelper.Instance.SetClockPreferMaster(deviceName, preferMaster);
                                    }
                                }
                            }
                        }

                        #endregion

                        #region Restore network redundancy mode 

                        // Changes redundancy only on devices whose live network status reports
                        // redundancy enabled. Other devices keep their current mode.
                        if (item.Key == SelectPresetParamType.NetworkRedundancyMode)
                        {

                            Application.Current.Dispatcher.Invoke(new Action(() =>
                            {
                                CurrentCommandString = Help.GetUIString("PRESET_PROGRESS_SET_SWITCH_REDUNDANCY");
                            }));
                            foreach (DeviceMapWithPreset deviceMapWithPreset in _devicesWithPresets)
                            {
                                if (deviceMapWithPreset.PresetDevice != null)
                                {
                                    string deviceName = deviceMapWithPreset.Device.DeviceInfo.Name;

                                    if (_selectParams[SelectPresetParamType.NameAndSubscription].IsChecked)
                                    {
                                        deviceName = deviceMapWithPreset.PresetDevice.DeviceInfo.Name;
                                    }

                                    // Device only support Primary/Secondary mode, no support for Switched mode
                                    if (deviceMapWithPreset.Device.NetworkStatus.IsRedundantEnabled)
                                    {
                                        // The preset value is applied only when present. A null
                                        // NetworkStatus or a null Redundany_preset skips the
                                        // device.
                                        if (deviceMapWithPreset.PresetDevice.NetworkStatus?.Redundany_preset != null)
                                        {
                                            // "Switched" maps to 0 and any other non-null text
                                            // maps to 1, with a case-sensitive match.
                                            int redundancy = deviceMapWithPreset.PresetDevice.NetworkStatus.Redundany_preset == "Switched" ? 0 : 1;
                                            DanteHelper.Instance.setInterfaceRedundancy(deviceName, redundancy);
                                        }
                                    }
                                }
                            }
                        }

                        #endregion

                        #region Restore external clock

                        // Sets sync to the external word clock from the preset's clock status on
                        // every device with a preset.
                        if (item.Key == SelectPresetParamType.ExternalWordClock)
                        {
                            Application.Current.Dispatcher.Invoke(new Action(() =>
                            {
                                CurrentCommandString = Help.GetUIString("PRESET_PROGRESS_SET_EXTERNAL_WORK_CLOCK");
                            }));
                            foreach (DeviceMapWithPreset deviceMapWithPreset in _devicesWithPresets)
                            {
                                if (deviceMapWithPreset.PresetDevice != null)
                                {
                                    string deviceName = deviceMapWithPreset.Device.DeviceInfo.Name;

                                    if (_selectParams[SelectPresetParamType.NameAndSubscription].IsChecked)
                                    {
                                        deviceName = deviceMapWithPreset.PresetDevice.DeviceInfo.Name;
                                    }

                                    if (deviceMapWithPreset.PresetDevice.ClockStatus != null)
                                    {
                                        // Only the exact string "False" gives 0. Anything else,
                                        // including "false" or null, gives 1.
                                        int syncExWordClock = deviceMapWithPreset.PresetDevice.ClockStatus.ExternalWorldLock_preset == "False" ? 0 : 1;
                                        DanteHelper.Instance.SetClockEnableSyncToExternal(deviceName, syncExWordClock);
                                    }
                                }
                            }
                        }

                        #endregion

                        #region Restore sample rate pullup

                        // Pull-up is set per device, each followed by a one-second pause.
                        if (item.Key == SelectPresetParamType.AudioSampleRatePullUp)
                        {
                            // Marks 20 percent. As an example, with three preset devices that all
                            // have a pull-up value, this step takes 2 s plus 3 × 1 s = 5 s.
                            ProgressBarValue = 20.0;
                            #region Restore Sample Rate Pull up
                            Application.Current.Dispatcher.Invoke(new Action(() =>
                            {
                                CurrentCommandString = Help.GetUIString("PRESET_PROGRESS_SET_SAMPLE_RATE_PULLUP");
                            }));

                            // Wait 2 seconds
                            System.Threading.Thread.Sleep(2000);

                            // Devices with a null or empty PullUp_preset are skipped, and they get
                            // no pause.
                            foreach (DeviceMapWithPreset deviceMapWithPreset in _devicesWithPresets)
                            {
                                if (deviceMapWithPreset.PresetDevice != null)
                                {
                                    string deviceName = deviceMapWithPreset.Device.DeviceInfo.Name;

                                    if (_selectParams[SelectPresetParamType.NameAndSubscription].IsChecked)
                                    {
                                        deviceName = deviceMapWithPreset.PresetDevice.DeviceInfo.Name;
                                    }

                                    if (!String.IsNullOrEmpty(deviceMapWithPreset.PresetDevice?.DeviceInfo?.PullUp_preset))
                                    {
                                        // Enum.Parse is case-sensitive. A value that is not a
                                        // PullUpEnum name throws and ends the whole background
                                        // run, so the progress never reaches 100.
                                        PullUpEnum pullUpEnum = (PullUpEnum)Enum.Parse(typeof(PullUpEnum),
                                            deviceMapWithPreset.PresetDevice?.DeviceInfo?.PullUp_preset
                                        );

                                        // The numeric value of the parsed enum member is what is
                                        // sent to the device.
                                        DanteHelper.Instance.SetPullup(deviceName, (int)pullUpEnum);

                                        // Wait 1 seconds
                                        System.Threading.Thread.Sleep(1000);

                                    }
                                }
                            }
                            #endregion
                        }
                        #endregion

                        #region Restore sample rate
                        // Uses the same pattern as pull-up. It waits 2 s, then parses
                        // SampleRate_preset by enum member name and sends its numeric value. It
                        // pauses 1 s after each device that has a value.
                        if (item.Key == SelectPresetParamType.AudioSampleRate)
                        {
                            ProgressBarValue = 30.0;

                            #region Sample rate
                            Application.Current.Dispatcher.Invoke(new Action(() =>
                            {
                                CurrentCommandString = Help.GetUIString("PRESET_PROGRESS_SET_SAMPLE_RATE");
                            }));

                            // Wait 2 seconds
                            System.Threading.Thread.Sleep(2000);

                            // An empty or null SampleRate_preset skips the device. A text that is
                            // not a SampleRateEnum name throws, the same way as in the pull-up
                            // step.
                            foreach (DeviceMapWithPreset deviceMapWithPreset in _devicesWithPresets)
                            {
                                if (deviceMapWithPreset.PresetDevice != null)
                                {
                                    string deviceName = deviceMapWithPreset.Device.DeviceInfo.Name;

                                    if (_selectParams[SelectPresetParamType.NameAndSubscription].IsChecked)
                                    {
                                        deviceName = deviceMapWithPreset.PresetDevice.DeviceInfo.Name;
                                    }
                                    if (!String.IsNullOrEmpty(deviceMapWithPreset.PresetDevice?.DeviceInfo?.SampleRate_preset))
                                    {
                                        SampleRateEnum sampleRateEnum = (SampleRateEnum)Enum.Parse(typeof(SampleRateEnum),
                                            deviceMapWithPreset.PresetDevice?.DeviceInfo?.SampleRate_preset
                                        );

                                        // Sends the integer value of the parsed SampleRateEnum
                                        // member, not the preset text.
                                        DanteHelper.Instance.SetSampleRate(deviceName, (int)sampleRateEnum);

                                        // Wait 1 seconds
                                        System.Threading.Thread.Sleep(1000);
                                    }
                                }
                            }

                            #endregion

                        }



                        #endregion

                        #region Latency 

                        // Marks 50 percent and waits 1 s before touching any device.
                        if (item.Key == SelectPresetParamType.Latency)
                        {
                            ProgressBarValue = 50.0;
                            Application.Current.Dispatcher.Invoke(new Action(() =>
                            {
                                CurrentCommandString = Help.GetUIString("PRESET_PROGRESS_SET_LATENCY");
                            }));

                            // Wait 1 seconds
                            System.Threading.Thread.Sleep(1000);
                            foreach (DeviceMapWithPreset deviceMapWithPreset in _devicesWithPresets)
                            {
                                if (deviceMapWithPreset.PresetDevice != null)
                                {
                                    string deviceName = deviceMapWithPreset.Device.DeviceInfo.Name;

                                    if (_selectParams[SelectPresetParamType.NameAndSubscription].IsChecked)
                                    {
                                        deviceName = deviceMapWithPreset.PresetDevice.DeviceInfo.Name;
                                    }

                                    // A null NetworkStatus counts as no value here, so the parse
                                    // below runs only when LatencySetting_preset has text.
                                    if (!String.IsNullOrEmpty(deviceMapWithPreset.PresetDevice.NetworkStatus?.LatencySetting_preset))
                                    {
                                        LatencyEnum latencyEnum = (LatencyEnum)Enum.Parse(typeof(LatencyEnum),
                                           deviceMapWithPreset.PresetDevice?.NetworkStatus.LatencySetting_preset
                                            );

                                        // Sends the integer behind the parsed LatencyEnum member,
                                        // then waits 1 s for each device that got a call.
                                        DanteHelper.Instance.SetDeviceLatency(deviceName, (int)latencyEnum);
                                        // Wait 1 seconds
                                        System.Threading.Thread.Sleep(1000);
                                    }

                                }
                            }
                        }
                        #endregion

                        #region Transmitter 

                        // Renames transmitter channels so their labels match the preset, comparing
                        // the two lists by position.
                        if (item.Key == SelectPresetParamType.Transmitter)
                        {
                            this.ProgressBarValue = 70.0;
                            Application.Current.Dispatcher.Invoke(new Action(() =>
                            {
                                CurrentCommandString = Help.GetUIString("PRESET_PROGRESS_TX_TRANSMITTER_NAME");
                            }));
                            // Wait 1 seconds
                            System.Threading.Thread.Sleep(1000);

                            foreach (DeviceMapWithPreset deviceMapWithPreset in _devicesWithPresets)
                            {
                                if (deviceMapWithPreset.PresetDevice != null)
                                {

                                    // Copies the live transmitters so that the channel numbers
                                    // used below come from this snapshot.
                                    List<ChannelModel> deviceTransmitters = new List<ChannelModel>();
                                    deviceTransmitters.AddRange(deviceMapWithPreset.Device.Transmitters);
                                    string deviceName = deviceMapWithPreset.Device.DeviceInfo.Name;

                                    if (_selectParams[SelectPresetParamType.NameAndSubscription].IsChecked)
                                    {
                                        deviceName = deviceMapWithPreset.PresetDevice.DeviceInfo.Name;
                                    }

                                    // Takes the smaller of the two counts, so only positions
                                    // present in both lists are handled. For example, 8 preset
                                    // channels and 4 live channels give 4.
                                    var maxTransmitter = deviceMapWithPreset.PresetDevice.Transmitters.Count > deviceTransmitters.Count ?
                                        deviceTransmitters.Count : deviceMapWithPreset.PresetDevice.Transmitters.Count;
                                    // Position i in the preset list is paired with position i in
                                    // the live list. Channel numbers themselves are not matched.
                                    for (int i = 0; i < maxTransmitter; i++)
                                    {
                                        var channelLabel = deviceMapWithPreset.PresetDevice?.Transmitters[i]?.ChannelLabel;
                                        if (channelLabel != null)
                                        {
                                            // A rename is sent only when the preset label is
                                            // non-null and differs from the live label. Equal
                                            // labels cost no call and no pause.
                                            if (channelLabel != deviceMapWithPreset.Device?.Transmitters[i]?.ChannelLabel)
                                            {
                                                // Passes the live channel number, the old live label
                                                // and the new preset label.
                                                DanteHelper.Instance.RenameTransmitter(deviceName,
                                                    (uint)deviceTransmitters[i].ChannelNumber,
                                                    deviceMapWithPreset.Device?.Transmitters[i]?.ChannelLabel,
                                                    channelLabel);

                                                // Wait 0.2 seconds to prevent fail
                                                System.Threading.Thread.Sleep(200);
                                            }
                                        }
                                    }


                                }
                            }

                        }
                        #endregion


                        #region Tx Flow

                        // Recreates each of the preset's multicast flows on its device, under the
                        // same flow numbers.
                        if (SelectPresetParamType.TransmitterFlows.Equals(item.Key))
                        {
                            Application.Current.Dispatcher.Invoke(new Action(() =>
                            {
                                CurrentCommandString = Help.GetUIString("PRESET_PROGRESS_CREATE_TX_FLOWS");
                            }));

                            // Wait 1 seconds
                            System.Threading.Thread.Sleep(1000);

                            foreach (DeviceMapWithPreset deviceMapWithPreset in _devicesWithPresets)
                            {
                                if (deviceMapWithPreset.PresetDevice != null)
                                {
                                    string deviceName = deviceMapWithPreset.Device.DeviceInfo.Name;

                                    if (_selectParams[SelectPresetParamType.NameAndSubscription].IsChecked)
                                    {
                                        deviceName = deviceMapWithPreset.PresetDevice.DeviceInfo.Name;
                                    }

                                    // Each preset flow becomes one AddNewMultiCastFlow call with
                                    // its flow number and the channel numbers of its transmitters.
                                    // The call comes after a 0.2 s pause.
                                    foreach (MulticastFlow item1 in deviceMapWithPreset?.PresetDevice?.MulticastFlows)
                                    {

                                        var transmitterIndex = new List<UInt16>();
                                        foreach (ChannelModel i in item1?.Transmitters)
                                        {
                                            // Each transmitter's channel number is narrowed to
                                            // UInt16 to form the array of transmitter indices
                                            // passed for the flow.
                                            transmitterIndex.Add((UInt16)i?.ChannelNumber);
                                        }

                                        // Wait 0.2 seconds to prevent fail
                                        System.Threading.Thread.Sleep(200);

                                        // Add new multicast flow
                                        DanteHelper.Instance.AddNewMultiCastFlow(deviceName, item1.Number, transmitterIndex.ToArray());


                                    }

                                    // Wait 1 seconds
                                    System.Threading.Thread.Sleep(1000);
                                }
                            }

                        }


                        #endregion


                        #region Receiver 

                        // Marks 80 percent and renames receiver channels by position, like the
                        // transmitter step.
                        if (item.Key == SelectPresetParamType.Receiver)
                        {
                            this.ProgressBarValue = 80.0;
                            Application.Current.Dispatcher.Invoke(new Action(() =>
                            {
                                CurrentCommandString = Help.GetUIString("PRESET_PROGRESS_SET_RECEIVER_NAME");
                            }));
                            // Wait 1 seconds
                            System.Threading.Thread.Sleep(1000);

                            foreach (DeviceMapWithPreset deviceMapWithPreset in _devicesWithPresets)
                            {
                                if (deviceMapWithPreset.PresetDevice != null)
                                {
                                    string deviceName = deviceMapWithPreset.Device.DeviceInfo.Name;

                                    if (_selectParams[SelectPresetParamType.NameAndSubscription].IsChecked)
                                    {
                                        deviceName = deviceMapWithPreset.PresetDevice.DeviceInfo.Name;
                                    }

                                    List<ChannelModel> deviceReceivers = new List<ChannelModel>();
                                    deviceReceivers.AddRange(deviceMapWithPreset.Device.Receivers);
                                    // Again uses the smaller of the two counts. For example, 16
                                    // preset receivers and 8 live ones give 8 positions.
                                    var maxReceiver = deviceMapWithPreset.PresetDevice.Receivers.Count > deviceReceivers.Count ?
                                        deviceReceivers.Count : deviceMapWithPreset.PresetDevice.Receivers.Count;
                                    for (int i = 0; i < maxReceiver; i++)
                                    {
                                        var channelLabel = deviceMapWithPreset.PresetDevice.Receivers[i]?.ChannelLabel;
                                        if (channelLabel != null)
                                        {
                                            // Renames only when the preset label is non-null and
                                            // differs from the live label at the same position.
                                            if (channelLabel != deviceMapWithPreset.Device.Receivers[i]?.ChannelLabel)
                                            {
                                                // Unlike RenameTransmitter, this call takes only the
                                                // live channel number and the new label.
                                                DanteHelper.Instance.RenameReceiver(deviceName,
                                                    (uint)deviceReceivers[i].ChannelNumber,
                                                    channelLabel);

                                                // Wait 0.2 seconds to prevent fail
                                                System.Threading.Thread.Sleep(200);
                                            }
                                        }
                                    }
                                }
                            }

                        }
                        #endregion

                        #region Subscription

                        // Marks 95 percent and restores each preset receiver subscription onto the
                        // live receiver at the same position.
                        if (item.Key == SelectPresetParamType.Subscription)
                        {
                            ProgressBarValue = 95.0;
                            Application.Current.Dispatcher.Invoke(new Action(() =>
                            {
                                CurrentCommandString = Help.GetUIString("PRESET_PROGRESS_ADD_SUBSCRIPTION");
                            }));

                            // Wait 1 seconds
                            System.Threading.Thread.Sleep(1000);

                            foreach (DeviceMapWithPreset deviceMapWithPreset in _devicesWithPresets)
                            {
                                if (deviceMapWithPreset.PresetDevice != null)
                                {
                                    // The destination is the receiving device's own name. It is
                                    // switched to the preset name under the same
                                    // NameAndSubscription rule as the other steps.
                                    String desDeviceName = deviceMapWithPreset.Device.DeviceInfo.Name;

                                    if (_selectParams[SelectPresetParamType.NameAndSubscription].IsChecked)
                                    {
                                        desDeviceName = deviceMapWithPreset.PresetDevice.DeviceInfo.Name;
                                    }
                                    List<ChannelModel> deviceReceivers = new List<ChannelModel>();
                                    deviceReceivers.AddRange(deviceMapWithPreset.Device.Receivers);
                                    // A device without live receivers gets no subscription calls,
                                    // but it still gets the 1 s pause after this block.
                                    if (deviceReceivers?.Count > 0)
                                    {
                                        // Limits the loop to positions present in both receiver
                                        // lists, so preset receivers beyond the live count are
                                        // ignored.
                                        var maxReceiver = deviceMapWithPreset.PresetDevice.Receivers.Count > deviceReceivers.Count ?
                                            deviceReceivers.Count : deviceMapWithPreset.PresetDevice.Receivers.Count;

                                        for (int i = 0; i < maxReceiver; i++)
                                        {
                                            // Only preset receivers that had a connection are
                                            // restored. The others stay as they were after the
                                            // clearing at the start.
                                            if (deviceMapWithPreset.PresetDevice.Receivers[i].ConnectedTo != null)
                                            {
                                                string srcDeviceName = deviceMapWithPreset.PresetDevice.Receivers[i].ConnectedTo.DeviceName;

                                                // A receiver marked "SUBSCRIBE_SELF" is routed from
                                                // its own device, so its source becomes the
                                                // destination name rather than the name stored in
                                                // ConnectedTo. For example, receiver 3 of device A
                                                // that was subscribed to A's own transmitter is
                                                // routed from A.
                                                if (deviceMapWithPreset.PresetDevice.Receivers[i].ConnectedStatusString.Equals("SUBSCRIBE_SELF"))
                                                {
                                                    srcDeviceName = desDeviceName;
                                                }

                                                // Waits 1 s before each subscription. With 8
                                                // connected receivers on one device, this step takes
                                                // about 8 s plus the trailing 1 s.
                                                System.Threading.Thread.Sleep(1000);

                                                // Routes the live receiver's channel number to the
                                                // source device and the preset channel label.
                                                DanteHelper.Instance.AddRout(
                                                desDeviceName,
                                                deviceReceivers[i].ChannelNumber,
                                                srcDeviceName,
                                                deviceMapWithPreset.PresetDevice.Receivers[i].ConnectedTo.ChannelLabel);


                                            }
                                        }
                                    }

                                    // Wait 1 seconds
                                    System.Threading.Thread.Sleep(1000);
                                }

                            }
                        }

                        #endregion

                        #region Rename 
                        // Renames each live device whose name differs from the preset's
                        // FriendlyName. A null FriendlyName means no rename.
                        if (item.Key == SelectPresetParamType.NameAndSubscription)
                        {
                            foreach (DeviceMapWithPreset deviceMapWithPreset in _devicesWithPresets)
                            {
                                if (deviceMapWithPreset.PresetDevice != null)
                                {
                                    if (deviceMapWithPreset.PresetDevice?.DeviceInfo?.FriendlyName != null)
                                    {
                                        // Compares the live Name with the preset FriendlyName, so
                                        // a device whose name already matches gets no call and no
                                        // status change.
                                        if (deviceMapWithPreset.Device?.DeviceInfo?.Name != deviceMapWithPreset.PresetDevice?.DeviceInfo?.FriendlyName)
                                        {

                                            // The whole block, including the rename call, runs on
                                            // the UI thread. The background task waits for it to
                                            // finish before the next device.
                                            Application.Current.Dispatcher.Invoke(new Action(() =>
                                            {
                                                CurrentCommandString = Help.GetUIString("PRESET_PROGRESS_CHANGE_NAME");

                                                // Update Device Name in visible item list
                                                UpdateListVisibleItemsBeforeRenameDevice?.Invoke(deviceMapWithPreset.Device?.DeviceInfo?.Name);

                                                // Runs after the event, so listeners see the old
                                                // live name and can update their lists before the
                                                // device is renamed.
                                                DanteHelper.Instance.RenameDevice(deviceMapWithPreset.Device?.DeviceInfo?.Name, deviceMapWithPreset.PresetDevice?.DeviceInfo?.FriendlyName);

                                            }));


                                        }
                                    }
                                    
                                }
                            }
                        }
                        #endregion
                    }
                }

                // This is reached only if no step threw. Enabling the OK button signals that the
                // run finished.
                ProgressBarValue = 100.0;
                // Shows the completion text, followed by enabling OK.
                Application.Current.Dispatcher.Invoke(new Action(() =>
                {
                    CurrentCommandString = Help.GetUIString("PRESET_PROGRESS_COMPLETE");
                }));
                // Enabling OK is the only completion signal set here. ProgressBarValue is already
                // at 100.
                IsEnableOkButton = true;
            }).ContinueWith(t =>
            {
                // Runs only when the task faulted, because of OnlyOnFaulted. It logs the
                // AggregateException from the task.
                _logger.Error("Applying preset failed", t.Exception);
                Application.Current.Dispatcher.Invoke(new Action(() =>
                {
                    // Shows the innermost exception's message as the status text, for example the
                    // message from a failed Enum.Parse.
                    CurrentCommandString = t.Exception?.GetBaseException().Message;
                }));
                // Enables OK so the window can be dismissed after a failure. The progress bar
                // keeps the last mark reached.
                IsEnableOkButton = true;
            }, System.Threading.Tasks.TaskContinuationOptions.OnlyOnFaulted);
        }

        /// <summary>
        /// Returns true when Subscription is present in the options and checked. If the key is
        /// missing, it returns false.
        /// </summary>
        private bool isRequiredToClearRxSubscription()
        {
            foreach (KeyValuePair<SelectPresetParamType, SelectPresetParamVO> item in _selectParams)
            {
                // A linear scan over the options is used instead of a key lookup, so a missing key
                // returns false instead of throwing.
                if (SelectPresetParamType.Subscription.Equals(item.Key) && item.Value.IsChecked)
                {
                    return true;
                }
            }
            return false;
        }
		
        /// <summary>
        /// Same check as above, for TransmitterFlows. It decides whether live multicast flows are
        /// deleted before the options are applied.
        /// </summary>
        private bool isRequiredToClearTxFlow()
        {
            foreach (KeyValuePair<SelectPresetParamType, SelectPresetParamVO> item in _selectParams)
            {
                if (SelectPresetParamType.TransmitterFlows.Equals(item.Key) && item.Value.IsChecked)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Only raises ClosingRequest with empty arguments. It does not cancel or wait for the task
        /// started in Window_Loaded, which keeps running.
        /// </summary>
        private void ClickCancelButtonFunction()
        {
            // Close immediately
            ClosingRequest?.Invoke(this, EventArgs.Empty);
        }
    }
}
