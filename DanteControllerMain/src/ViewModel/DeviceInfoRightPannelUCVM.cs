/*
 * Backs the right-hand device panel in a WPF MVVM setup: it holds the selected Device and turns UI
 * commands into calls on DanteHelper.Instance for renaming, sample rate, pull-up, latency,
 * redundancy, network settings, routing and multicast flows. Most setting changes follow one
 * pattern: read the old and new choice from the event, ask for confirmation on the UI dispatcher,
 * then either send the new value or write the old one back into the model. Network edits work on
 * the *InterfaceStatic copies of NetworkStatus, are compared against
 * PrimaryInterface/SecondaryInterface to drive the Revert and Apply buttons, and are sent as a
 * whole device. Channel renames depend on the Enter commands capturing the old label before the
 * matching TextChanged command runs. Static events carry the current device, the new device name
 * and the tab index back to the main view, and two static adapter events push sample-rate and
 * device-info updates in.
 */
using DanteController.Business.Wrapper;
using Common.Dialogs;
using DanteController.Common.Rules;
using DanteController.Model;
using DanteController.Model.DeviceModel;
using DanteController.Model.Enumeration;
using log4net;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using DanteController.Common.Utilities;
using System.Reflection;
using DanteControllerMain.View;
using DanteController.Model.ModelHelper;
using DanteController.Business.Adapter.DanteProperties;

namespace DanteControllerMain.ViewModel
{
    /// <summary>
    /// DeviceInfoRightPannelUCVM
    /// </summary>
    public class DeviceInfoRightPannelUCVM : ModelBase
    {
        /// <summary>
        /// Shared by every instance; the sample-rate handler logs through this one, and the other
        /// handlers use the second logger declared below.
        /// </summary>
        private static readonly ILog _logger = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        private bool _isEnableApplyButton;
        private bool _isDeviceRenamingTipVisible;
        private bool _isEnableDeleteFlowButton;
        private bool _isEnableApplyNetworkConfigButton;
        private Device _currentDevice;
        private string _deviceName;
        /// <summary>
        /// Name as last confirmed or loaded. The name box is compared against it to enable Apply,
        /// and Escape restores it.
        /// </summary>
        private string _originalDeviceName;
        private Window _currentWindow;
        private bool _isDisabledDeviceNameInput;
        /// <summary>
        /// Rebuilt on each receiver grid selection. It keeps only selected channels that have a
        /// ConnectedTo value, so Unsubscribe only touches rows that have a route.
        /// </summary>
        private List<ChannelModel> _selectedChannelsAvailableConnection;
        private bool _isEnabledUnsubscriptionButton;
        private bool _isEnableRevertNetworkConfigButton;
        /// <summary>
        /// Set when a refresh starts and cleared about three seconds later on a background task.
        /// Until then, further refresh commands are ignored.
        /// </summary>
        private bool _isDeviceRefreshing;
        private ObservableCollection<Device> _devices = new ObservableCollection<Device>();
        /// <summary>
        /// Flow numbers from the last non-empty transmit-flow selection. The delete command sends
        /// this list as it stands.
        /// </summary>
        private List<int> _multicastNumbersToBeDelete = new List<int>();
        private Visibility _isCollapseWhenNoDevice = Visibility.Hidden;
        /// <summary>
        /// Labels captured by the Enter commands when a channel edit begins. The matching
        /// TextChanged command uses them to compare and restore, then resets them to null.
        /// </summary>
        private string _oldTransmitName;
        private string _oldReceiveName;
        /// <summary>
        /// True only when the name box differs from _originalDeviceName and passes
        /// danteNameValidation. Only the Return key path checks it.
        /// </summary>
        private bool _applyable;
        /// <summary>
        /// Static, so every panel instance validates with the same rule objects: labelValidation
        /// for channel labels and danteNameValidation for device names.
        /// </summary>
        private static readonly ValidationRule labelValidation = new DanteLabelValidationRule();
        private static readonly ValidationRule danteNameValidation = new DanteNameValidationRule();
		private static readonly ILog logger = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
		private int _selectedTabIndex;

        /// <summary>
        /// Every event below is static, so handlers attached by the main view receive calls from
        /// whichever panel instance raises them.
        /// </summary>
        public delegate void SendBackCurrentDeviceToMainViewDelegate(Device device);
        /// <summary>
        /// callback to main
        /// </summary>
        public static event SendBackCurrentDeviceToMainViewDelegate SendBackCurrentDeviceToMainView;
        public delegate void SendBackNewDeviceNameToMainViewDelegate(string name);
        public static event SendBackNewDeviceNameToMainViewDelegate SendBackNewDeviceNameToMainView;
        public delegate void UpdateListVisibleItemsBeforeRenameDeviceDelegate(string device);
        public static event UpdateListVisibleItemsBeforeRenameDeviceDelegate UpdateListVisibleItemsBeforeRenameDevice;
        public delegate void TabIndexChangeDelegate(int number);
        public static event TabIndexChangeDelegate TabIndexChangeCallBack;
        public ICommand ClickCreateNewFlow { get; set; }
        public ObservableCollection<ChannelModel> Receivers { get; set; }
        public ICommand ReceiverNameChange { get; set; }
        public ICommand ClickApplyDeviceConfig { get; set; }
        public ICommand TransmitterNameChange { get; set; }
        public List<string> UnicastDelayRequests { get; private set; }
        public ICommand ClickDeleteMulticastFlow { get; set; }
        public ICommand SelectChangeSampleRate { get; set; }
        public ICommand SelectChangePullUp { get; set; }
        public ICommand SelectChangeUnicastDelayRequest { get; set; }
        public ICommand SelectChangeDanteRedundancy { get; set; }
        public ICommand CheckFlowCommand { get; set; }
        public ICommand RebootCurrentDevice { get; set; }
        public ICommand ClearCurrentDeviceConfig { get; set; }
        public ICommand SendIdentifyCommand { get; set; }
        public ICommand RadioButtonLatencyCommand { get; set; }
        /// <summary>
        /// Network Config
        /// </summary>
        public ICommand RevertNetworkConfigCommand { get; set; }
        public ICommand CheckDynamicIPOfPrimaryCardButton { get; set; }
        public ICommand CheckDynamicIPOfSecondaryCardButton { get; set; }
        public ICommand CheckStaticIPOfPrimaryCardButton { get; set; }
        public ICommand CheckStaticIPOfSecondaryButton { get; set; }
        public ICommand SendRefreshCommand { get; set; }
        public ICommand ChangeIPTextEventCommand { get; set; }
        public ICommand ApplyNetworkConfigCommand { get; set; }
        public ICommand ClickUnsubscribeCommand { get; set; }
        public ICommand ClickSubscribeCommand { get; set; }
        public ICommand SelectedDataGridReceiverCommand { get; set; }
        public ICommand SelectedDataGridTransmitFlowCommand { get; set; }

        /// <summary>
        /// Wires only four commands; every other command property stays null. The full set of
        /// commands is created by the constructor that takes a device.
        /// </summary>
        public DeviceInfoRightPannelUCVM()
        {
            _isCollapseWhenNoDevice = Visibility.Hidden;
            ClickCreateNewFlow = new RelayCommand(param => ClickCreateNewFlowFunction());
            ClickApplyDeviceConfig = new RelayCommand(param => ClickApplyDeviceConfigFunction());
            ReceiverNameChange = new RelayCommand(param => ReceiverNameChangeFunction(param));
            TransmitterNameChange = new RelayCommand(param => TransmitterNameChangeFunction(param));
        }

        /// <summary>
        /// Handles a sample-rate combo change by mapping the displayed descriptions back to
        /// SampleRateEnum values. For example, moving from one rate to another yields oldValue and
        /// newValue strings, both shown in the prompt.
        /// </summary>
        private void SelectChangeSampleRateFunction(object param)
        {
            try
            {
                var e = (param as RoutedEventArgs).OriginalSource as SelectionChangedEventArgs;
                // Uses only the first added and removed item. On a first selection with nothing
                // removed, RemovedItems[0] throws, and the catch below logs it.
                string newValue = e.AddedItems[0].ToString();
                string oldValue = e.RemovedItems[0].ToString();
                SampleRateEnum newSampleRateValue = (SampleRateEnum)EnumUtils.GetEnumFromDescription(newValue, typeof(SampleRateEnum));
                SampleRateEnum oldSampleRateValue = (SampleRateEnum)EnumUtils.GetEnumFromDescription(oldValue, typeof(SampleRateEnum));
                // The prompt is queued onto the UI thread from a pool thread, so this handler
                // returns before the dialog appears. Exceptions raised inside the dialog callback
                // are not caught by the surrounding try.
                Task.Run(() =>
                {
                    Application.Current.Dispatcher.Invoke(() =>
                    {
                        if (C1MessageBox.Show(_currentWindow, Help.GetUIString("CHANGE_SAMPLE_RATE_MESSAGE", CurrentDevice.DeviceInfo.Name, oldValue, newValue), Help.GetUIString("CONFIRMARTION"), MessageBoxButton.OKCancel) == MessageBoxResult.OK)
                        {
                            DanteHelper.Instance.SetSampleRate(CurrentDevice.DeviceInfo.Name, (int)newSampleRateValue);
                        }
                        else
                        {
                            // On Cancel the model gets the previous rate back, so anything bound
                            // to SampleRate shows the old value again instead of the one the user
                            // picked.
                            CurrentDevice.DeviceInfo.SampleRate = oldSampleRateValue;
                        }
                    });
                });

            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }

        }

        /// <summary>
        /// Main constructor. It subscribes to the adapter events, copies the device list sorted by
        /// name, sets up the name fields when a device is given, and creates every command.
        /// </summary>
        public DeviceInfoRightPannelUCVM(Device device, ObservableCollection<Device> devices, Window currentWindow)
        {
            _currentWindow = currentWindow;
            // Both adapter events are static, so this instance stays subscribed until the
            // finalizer below removes the handlers.
            GetSampleRateAdapter.OnSampleRateChangedToNotifyRightPannel += OnSampleRateChangedToNotifyRightPannel;
            GetManfVersionAdapter.DeviceInfoChangedToNotifyRightPannel += this.DeviceInfoChangedToNotifyRightPannel;
            // A null devices argument gives an empty list. Devices are copied in name order into
            // this instance's own collection, so later changes to the caller's collection are not
            // reflected here.
            foreach (Device item in devices?.OrderBy(d => d?.DeviceInfo?.Name)?.ToList() ?? new List<Device>())
            {
                _devices.Add(item);
            }
            _isCollapseWhenNoDevice = Visibility.Hidden;
            _currentDevice = device;
            if (_currentDevice != null)
            {
                DeviceName = _currentDevice.DeviceInfo.Name;
                _originalDeviceName = DeviceName; // save one for comparison and refresh
                IsCollapseWhenNoDevice = Visibility.Visible;
            }
            // Raised even when device is null, so bindings read CurrentDevice once the constructor
            // has run.
            OnPropertyChanged("CurrentDevice");
            SelectChangeSampleRate = new RelayCommand(param => SelectChangeSampleRateFunction(param));
            SelectChangePullUp = new RelayCommand(param => SelectChangePullUpFunction(param));
            SelectChangeUnicastDelayRequest = new RelayCommand(param => SelectChangeUnicastDelayRequestFunction(param));
            // Offers the descriptions of UnicastDelayRequestEnum as strings. The selection handler
            // converts them back with GetEnumFromDescription.
            UnicastDelayRequests = EnumUtils.GetEnumDescriptions(typeof(UnicastDelayRequestEnum));
            ClickCreateNewFlow = new RelayCommand(param => ClickCreateNewFlowFunction());
            ClickApplyDeviceConfig = new RelayCommand(param => ClickApplyDeviceConfigFunction());
            ReceiverNameChange = new RelayCommand(param => ReceiverNameChangeFunction(param));
            TransmitterNameChange = new RelayCommand(param => TransmitterNameChangeFunction(param));
            ClickDeleteMulticastFlow = new RelayCommand(param => ClickDeleteMulticastFlowFunction(param));
            RebootCurrentDevice = new RelayCommand(param => RebootCurrentDeviceFunction());
            ClearCurrentDeviceConfig = new RelayCommand(param => ClearCurrentDeviceConfigFunction());
            SendIdentifyCommand = new RelayCommand(param => SendIdentifyCommandFunction());
            RadioButtonLatencyCommand = new RelayCommand(param => RadioButtonLatencyCommandFunction(param));
            SelectChangeDanteRedundancy = new RelayCommand(param => SelectChangeDanteRedundancyFunction(param));
            RevertNetworkConfigCommand = new RelayCommand(param => RevertNetworkConfigCommandFunction());
            CheckDynamicIPOfPrimaryCardButton = new RelayCommand(param => CheckDynamicIPOfPrimaryCardButtonFuncton());
            CheckDynamicIPOfSecondaryCardButton = new RelayCommand(param => CheckDynamicIPOfSecondaryCardButtonFuncton());
            CheckStaticIPOfPrimaryCardButton = new RelayCommand(param => CheckStaticIPOfPrimaryCardButtonFuncton());
            CheckStaticIPOfSecondaryButton = new RelayCommand(param => CheckStaticIPOfSecondaryCardButtonFuncton());
            ChangeIPTextEventCommand = new RelayCommand(param => ChangeIPTextEventCommandFuncton());
            ApplyNetworkConfigCommand = new RelayCommand(p => ApplyNetworkConfigCommandFunction());
            SendRefreshCommand = new RelayCommand(p => SendRefreshCommandFunction());
            ClickUnsubscribeCommand = new RelayCommand(p => ClickUnsubscribeCommandFunction());
            ClickSubscribeCommand = new RelayCommand(p => ClickSubscribeCommandFunction(p));
            SelectedDataGridReceiverCommand = new RelayCommand(p => SelectedDataGridReceiverCommandFunction(p));
            SelectedDataGridTransmitFlowCommand = new RelayCommand(p => SelectedDataGridTransmitFlowCommandFunction(p));
            // Three seconds after construction, IsDisabledDeviceNameInput is set to true from a
            // pool thread. ClickApplyDeviceConfigFunction later sets it to false after a confirmed
            // rename.
            Task.Run(async () =>
            {
                await Task.Delay(3000);
                IsDisabledDeviceNameInput = true;
            });
        }

        /// <summary>
        /// destructor
        /// </summary>
        ~DeviceInfoRightPannelUCVM()
        {
            // Removes the handlers added in the device constructor from the two static adapter
            // events.
            GetSampleRateAdapter.OnSampleRateChangedToNotifyRightPannel -= OnSampleRateChangedToNotifyRightPannel;
            GetManfVersionAdapter.DeviceInfoChangedToNotifyRightPannel -= this.DeviceInfoChangedToNotifyRightPannel;
        }

        /// <summary>
        /// True only when a device is shown and its manufacturer name, product type name and
        /// product version are all non-null. DeviceInfoChangedToNotifyRightPannel raises a change
        /// for it after copying new information.
        /// </summary>
        public bool ShouldShowDeviceInformation
        {
            get
            {
                if (CurrentDevice != null)
                {
                    var deviceInformation = CurrentDevice.DeviceInfo.DeviceInformation;

                    return deviceInformation.Manufacturer.Name != null && deviceInformation.ProductType.Name != null &&
                           deviceInformation.ProductVersion != null;
                }
                else return false;

            }
        }

        /// <summary>
        /// False when no device is selected; otherwise true when the clock status has an
        /// ExternalWorldLock_preset value.
        /// </summary>
        public bool ExternalWordClockPresetExists
        {
            get
            {
                return CurrentDevice != null && CurrentDevice.ClockStatus.ExternalWorldLock_preset != null;
            }
        }

        /// <summary>
        /// Static, so the secondary-interface flag and its inverse are shared by every panel
        /// instance. The setter keeps the inverse equal to its negation.
        /// </summary>
        private static bool _isEnableWhenSecondInterfaceEnable = false;

        private static bool _isEnableWhenSecondInterfaceEnableInverter = true;

        /// <summary>
        /// Matches the incoming device to the current one by name only. It then copies the
        /// sample-rate enable flag, rebuilds the friendly-name list from d's SampleRates, and sets
        /// the selected rate last. This runs on whatever thread raised the adapter event.
        /// </summary>
        private void OnSampleRateChangedToNotifyRightPannel(Device d)
        {
            if (CurrentDevice != null && CurrentDevice.DeviceInfo.Name == d.DeviceInfo.Name)
            {
                CurrentDevice.DeviceInfo.IsSampleRateEnabled = d.DeviceInfo.IsSampleRateEnabled;
                // The list is cleared and refilled before SampleRate is assigned. This way the
                // chosen rate's description is already in the list when the selection updates.
                CurrentDevice.DeviceInfo.SampleRateStringList.Clear();
                d.DeviceInfo.SampleRates.ToList().ForEach(s => CurrentDevice.DeviceInfo.SampleRateStringList.Add(EnumUtils.GetEnumDescriptionFriendlyName(s)));
                CurrentDevice.DeviceInfo.SampleRate = d.DeviceInfo.SampleRate;
            }

        }

        /// <summary>
        /// Name-matched like the sample-rate handler. The copy and the ShouldShowDeviceInformation
        /// change are marshalled to the UI dispatcher and block the raising thread until they
        /// finish.
        /// </summary>
        private void DeviceInfoChangedToNotifyRightPannel(Device d)
        {
            if (CurrentDevice != null && CurrentDevice.DeviceInfo.Name == d.DeviceInfo.Name)
            {
                Application.Current.Dispatcher.Invoke(() =>
                {
                    CurrentDevice.DeviceInfo.DeviceInformation = d.DeviceInfo.DeviceInformation;
                    OnPropertyChanged("ShouldShowDeviceInformation");
                });
            }
        }

        /// <summary>
        /// OriginalSource carries the grid's selected items as an IList. The method replaces the
        /// whole candidate list on every selection change and enables Unsubscribe only if at least
        /// one selected channel has a ConnectedTo value.
        /// </summary>
        private void SelectedDataGridReceiverCommandFunction(object param)
        {
            _selectedChannelsAvailableConnection = new List<ChannelModel>();
            var a = (param as RoutedEventArgs).OriginalSource;
            IList addedItems = a as IList;
            foreach (ChannelModel item in addedItems)
            {
                if (item.ConnectedTo != null)
                {
                    _selectedChannelsAvailableConnection.Add(item);
                }
            }

            // For example, selecting three rows where only one is connected keeps one channel and
            // enables the button; selecting only unconnected rows disables it.
            if (_selectedChannelsAvailableConnection.Count() > 0)
            {
                IsEnabledUnsubscriptionButton = true;
            }
            else
            {
                IsEnabledUnsubscriptionButton = false;
            }
        }

        /// <summary>
        /// OriginalSource is the IList of selected MulticastFlow rows. A non-empty selection
        /// replaces the stored flow numbers and enables Delete. An empty selection only disables
        /// Delete and leaves the previous numbers stored.
        /// </summary>
        private void SelectedDataGridTransmitFlowCommandFunction(object param)
        {
            var a = (param as RoutedEventArgs).OriginalSource;
            IList addedItems = a as IList;
            if (addedItems.Count != 0)
            {
                _multicastNumbersToBeDelete.Clear();
                IsEnableDeleteFlowButton = true;
                foreach (MulticastFlow item in addedItems)
                {
                    _multicastNumbersToBeDelete.Add(item.Number);
                }
            }
            else
            {
                IsEnableDeleteFlowButton = false;
            }
        }

        /// <summary>
        /// delete all selected channel connections
        /// </summary>
        private void ClickUnsubscribeCommandFunction()
        {
            // Each connected channel gets an AddRout call with null source arguments for its
            // channel number. The list comes from the last receiver grid selection.
            foreach (var channel in _selectedChannelsAvailableConnection)
            {
                DanteHelper.Instance.AddRout(CurrentDevice.DeviceInfo.Name, channel.ChannelNumber, null, null);
            }
        }

        /// <summary>
        /// subscribe extra channels to receive one
        /// </summary>
        /// <param name="param"></param>
        public void ClickSubscribeCommandFunction(object param)
        {
            // OriginalSource is expected to be a boxed int row index. A null argument, a null
            // source or a negative index opens nothing.
            if (param == null) return;

            var currentRowChannel = param as RoutedEventArgs;
            if (currentRowChannel.OriginalSource == null || (int)currentRowChannel.OriginalSource < 0 ) return;

            // Opens the channel picker as a modal dialog owned by the panel's window. The view
            // model's ClosingRequest closes the view, and ShowDialog blocks until then.
            AvailableChannelsSelectionView view = new AvailableChannelsSelectionView();
            AvailableChannelsSelectionViewVM vm
                = new AvailableChannelsSelectionViewVM(CurrentDevice, Devices, (int)currentRowChannel.OriginalSource);
            vm.ClosingRequest +=
            (sender, e) => //this calls window close
                view.Close();
            view.DataContext = vm;
            view.Owner = _currentWindow;
            view.ShowDialog();
        }

        /// <summary>
        /// Gives visible feedback that a refresh is happening. The shown device's info, clock and
        /// network objects are cloned, replaced with empty ones for one second, and then put back
        /// before the helper is asked to refresh the device.
        /// </summary>
        private void SendRefreshCommandFunction()
        {
            if (!_isDeviceRefreshing)
            {
                // Captured up front because CurrentDevice may point to another device by the time
                // the background task resumes. The restore goes to this captured reference.
                var device = CurrentDevice;
                var name = CurrentDevice.DeviceInfo.Name;
                var currentInfor = CurrentDevice.DeviceInfo.Clone<DanteController.Model.DeviceInfo>();
                var currentClockStatus = CurrentDevice.ClockStatus.Clone<DanteController.Model.DeviceClockStatus>();
                var currentDeviceNetworkStatus = CurrentDevice.NetworkStatus.Clone<DanteController.Model.NetworkStatus>();

                // Fresh empty objects clear every bound field while the clones are held for the
                // restore.
                CurrentDevice.DeviceInfo = new DeviceInfo();
                CurrentDevice.ClockStatus = new DeviceClockStatus();
                CurrentDevice.NetworkStatus = new NetworkStatus();
                // Set before the task starts, so a second click during the roughly three-second
                // window is ignored by the check above.
                _isDeviceRefreshing = true;
                Task.Run(() =>
                {
                    Thread.Sleep(1000);
                    device.DeviceInfo = currentInfor;
                    device.ClockStatus = currentClockStatus;
                    device.NetworkStatus = currentDeviceNetworkStatus;
                    // The name is set again on the restored object and copied to DeviceName while
                    // that device is still shown, so the name box shows it after the blank second.
                    device.DeviceInfo.Name = name;
                    if (CurrentDevice == device)
                    {
                        DeviceName = name;
                    }
                    // The second argument is false; the meaning of that flag is decided inside
                    // DanteHelper.
                    DanteHelper.Instance.RefreshCurrentDeviceAction(device?.DeviceInfo?.Name, false);
                    // Keeps the refresh guard up for two more seconds after the request, so
                    // repeated clicks cannot queue back-to-back refreshes.
                    Thread.Sleep(2000);
                    _isDeviceRefreshing = false;

                });
            }
        }

        /// <summary>
        /// Sends the whole CurrentDevice so the helper can read the edited *InterfaceStatic values.
        /// Both buttons stay disabled until the next edit event enables them again.
        /// </summary>
        private void ApplyNetworkConfigCommandFunction()
        {
            DanteHelper.Instance.SetNetworkConfigOfCurrentDevice(CurrentDevice);
            IsEnableRevertNetworkConfigButton = false;
            IsEnableApplyNetworkConfigButton = false;
        }

        /// <summary>
        /// Runs on each IP text change. Revert follows whether any edited field differs from the
        /// device's values, and Apply is enabled only when something differs and the edited values
        /// also pass the address and netmask checks.
        /// </summary>
        private void ChangeIPTextEventCommandFuncton()
        {
            IsEnableRevertNetworkConfigButton = ComparisionOldAndNewDataOfNetWorkConfig();
            if (IsEnableRevertNetworkConfigButton)
            {
                IsEnableApplyNetworkConfigButton = CheckValidDataOfNetworkConfigToEnableApplyButtion();
            }
            else
            {
                IsEnableApplyNetworkConfigButton = false;
            }
        }

        /// <summary>
        /// CheckDynamicIPOfPrimaryCardButton
        /// </summary>
        private void CheckDynamicIPOfPrimaryCardButtonFuncton()
        {
            // Switching the primary card to DHCP blanks the four edited address fields to an empty
            // dotted pattern, so they no longer match the device's addresses.
            CurrentDevice.NetworkStatus.PrimaryInterfaceStatic.IPAddress = " . . . ";
            CurrentDevice.NetworkStatus.PrimaryInterfaceStatic.Netmask = " . . . ";
            CurrentDevice.NetworkStatus.PrimaryInterfaceStatic.DNSServer = " . . . ";
            CurrentDevice.NetworkStatus.PrimaryInterfaceStatic.Gateway = " . . . ";
            IsEnableRevertNetworkConfigButton = ComparisionOldAndNewDataOfNetWorkConfig();

            // For example, if the device is currently static and the edit is now dynamic, Apply is
            // enabled at once with no address validation. In every other case Apply simply follows
            // the difference check.
            if (CurrentDevice.NetworkStatus.PrimaryInterface.IsStaticIP == true && CurrentDevice.NetworkStatus.PrimaryInterfaceStatic.IsStaticIP == false)
            {
                IsEnableApplyNetworkConfigButton = true;
            }
            else
            {
                IsEnableApplyNetworkConfigButton = ComparisionOldAndNewDataOfNetWorkConfig();
            }
        }

        /// <summary>
        /// CheckDynamicIPOfSecondaryCardButtonFuncton
        /// </summary>
        private void CheckDynamicIPOfSecondaryCardButtonFuncton()
        {
            // Same as the primary DHCP handler, applied to the secondary interface's edited
            // fields.
            CurrentDevice.NetworkStatus.SecondaryInterfaceStatic.IPAddress = " . . . ";
            CurrentDevice.NetworkStatus.SecondaryInterfaceStatic.Netmask = " . . . ";
            CurrentDevice.NetworkStatus.SecondaryInterfaceStatic.DNSServer = " . . . ";
            CurrentDevice.NetworkStatus.SecondaryInterfaceStatic.Gateway = " . . . ";
            IsEnableRevertNetworkConfigButton = ComparisionOldAndNewDataOfNetWorkConfig();
            if (CurrentDevice.NetworkStatus.SecondaryInterface.IsStaticIP == true &&
                CurrentDevice.NetworkStatus.SecondaryInterfaceStatic.IsStaticIP == false)
            {
                IsEnableApplyNetworkConfigButton = true;
            }
            else
            {
                IsEnableApplyNetworkConfigButton = ComparisionOldAndNewDataOfNetWorkConfig();
            }
        }

        /// <summary>
        /// CheckStaticIPOfPrimaryCardButtonFuncton
        /// </summary>
        private void CheckStaticIPOfPrimaryCardButtonFuncton()
        {
            // Choosing static only updates Revert. Apply stays as it was until an IP text change
            // runs the validation.
            IsEnableRevertNetworkConfigButton = ComparisionOldAndNewDataOfNetWorkConfig();
        }

        /// <summary>
        /// CheckStaticIPOfSecondaryCardButtonFuncton
        /// </summary>
        private void CheckStaticIPOfSecondaryCardButtonFuncton()
        {
            IsEnableRevertNetworkConfigButton = ComparisionOldAndNewDataOfNetWorkConfig();
        }

        /// <summary>
        /// Returns true when nothing has changed, because the checks are skipped while Revert is
        /// off. For each interface edited as static, it rejects an address whose first and second
        /// octets are both empty or "0", and it rejects any netmask that fails
        /// CheckValidSubnetMaskAdress.
        /// </summary>
        private bool CheckValidDataOfNetworkConfigToEnableApplyButtion()
        {
            if (IsEnableRevertNetworkConfigButton == true)
            {
                // primary
                if (CurrentDevice.NetworkStatus.PrimaryInterfaceStatic.IsStaticIP == true)
                {
                    // ip address
                    var ipAddressPrimary = CurrentDevice.NetworkStatus.PrimaryInterfaceStatic.IPAddress.Split(new Char[] { '.' }, 4);
                    if (string.IsNullOrEmpty(ipAddressPrimary[0]) || ipAddressPrimary[0].Equals("0"))
                    {
                        if (string.IsNullOrEmpty(ipAddressPrimary[1]) || ipAddressPrimary[1].Equals("0"))
                        {
                            return false;
                        }
                    }
                    //Netmask
                    if (CheckValidSubnetMaskAdress(CurrentDevice.NetworkStatus.PrimaryInterfaceStatic.Netmask) == false)
                    {
                        return false;
                    }
                }

                // secondary
                if (CurrentDevice.NetworkStatus.SecondaryInterfaceStatic.IsStaticIP == true)
                {
                    // ip address
                    var ipAddressPrimary = CurrentDevice.NetworkStatus.SecondaryInterfaceStatic.IPAddress.Split(new Char[] { '.' }, 4);
                    // Same octet test as the primary interface, applied to the secondary edited
                    // address.
                    if (string.IsNullOrEmpty(ipAddressPrimary[0]) || ipAddressPrimary[0].Equals("0"))
                    {
                        if (string.IsNullOrEmpty(ipAddressPrimary[1]) || ipAddressPrimary[1].Equals("0"))
                        {
                            return false;
                        }
                    }
                    //Netmask
                    if (CheckValidSubnetMaskAdress(CurrentDevice.NetworkStatus.SecondaryInterfaceStatic.Netmask) == false)
                    {
                        return false;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Builds the same four-octet pattern as CheckValidSubnetMaskAdress and returns whether the
        /// whole string matches it.
        /// </summary>
        private bool CheckValidSubnetMask(string strFindin)
        {
            string SubnetPartialValue = @"(255|254|252|248|240|224|192|128|0+)";
            Regex HasValidSubMask = new Regex("^" + SubnetPartialValue +
                                                   @"\." + SubnetPartialValue +
                                                   @"\." + SubnetPartialValue +
                                                   @"\." + SubnetPartialValue + @"$");

            if (HasValidSubMask.IsMatch(strFindin))
            {
                return true;
            }

            return false;
        }

        private bool CheckValidSubnetMaskAdress(string strFindin)
        {
            string SubnetPartialValue = @"(255|254|252|248|240|224|192|128|0+)";
            Regex HasValidSubMask = new Regex("^" + SubnetPartialValue +
                                                     @"\." + SubnetPartialValue +
                                                     @"\." + SubnetPartialValue +
                                                     @"\." + SubnetPartialValue + @"$");

            if (HasValidSubMask.IsMatch(strFindin))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Network Confign Commands
        /// </summary>
        private bool ComparisionOldAndNewDataOfNetWorkConfig()
        {
            // Compares the device's reported values with the edited copies, field by field, for
            // both interfaces: static flag, IP, netmask, DNS and gateway. Any single difference
            // makes the result true.
            bool result = false;
            if (CurrentDevice.NetworkStatus.PrimaryInterface.IsStaticIP != CurrentDevice.NetworkStatus.PrimaryInterfaceStatic.IsStaticIP)
            {
                result = true;
            }

            if (CurrentDevice.NetworkStatus.PrimaryInterface.IPAddress != CurrentDevice.NetworkStatus.PrimaryInterfaceStatic.IPAddress)
            {
                result = true;
            }

            if (CurrentDevice.NetworkStatus.PrimaryInterface.Netmask != CurrentDevice.NetworkStatus.PrimaryInterfaceStatic.Netmask)
            {
                result = true;
            }

            if (CurrentDevice.NetworkStatus.PrimaryInterface.DNSServer != CurrentDevice.NetworkStatus.PrimaryInterfaceStatic.DNSServer)
            {
                result = true;
            }

            if (CurrentDevice.NetworkStatus.PrimaryInterface.Gateway != CurrentDevice.NetworkStatus.PrimaryInterfaceStatic.Gateway)
            {
                result = true;
            }

            if (CurrentDevice.NetworkStatus.SecondaryInterface.IsStaticIP != CurrentDevice.NetworkStatus.SecondaryInterfaceStatic.IsStaticIP)
            {
                result = true;
            }

            if (CurrentDevice.NetworkStatus.SecondaryInterface.IPAddress != CurrentDevice.NetworkStatus.SecondaryInterfaceStatic.IPAddress)
            {
                result = true;
            }

            if (CurrentDevice.NetworkStatus.SecondaryInterface.Netmask != CurrentDevice.NetworkStatus.SecondaryInterfaceStatic.Netmask)
            {
                result = true;
            }

            if (CurrentDevice.NetworkStatus.SecondaryInterface.DNSServer != CurrentDevice.NetworkStatus.SecondaryInterfaceStatic.DNSServer)
            {
                result = true;
            }

            if (CurrentDevice.NetworkStatus.SecondaryInterfaceStatic.Gateway != CurrentDevice.NetworkStatus.SecondaryInterface.Gateway)
            {
                result = true;
            }

            return result;
        }

        /// <summary>
        /// Copies each device value back into its edited counterpart wherever the two differ. After
        /// this the difference check returns false, which is why both buttons are then disabled.
        /// </summary>
        private void RevertNetworkConfigCommandFunction()
        {
            if (CurrentDevice.NetworkStatus.PrimaryInterface.IsStaticIP != CurrentDevice.NetworkStatus.PrimaryInterfaceStatic.IsStaticIP)
            {
                CurrentDevice.NetworkStatus.PrimaryInterfaceStatic.IsStaticIP = CurrentDevice.NetworkStatus.PrimaryInterface.IsStaticIP;
            }

            if (CurrentDevice.NetworkStatus.PrimaryInterface.IPAddress != CurrentDevice.NetworkStatus.PrimaryInterfaceStatic.IPAddress)
            {
                CurrentDevice.NetworkStatus.PrimaryInterfaceStatic.IPAddress = CurrentDevice.NetworkStatus.PrimaryInterface.IPAddress;
            }

            if (CurrentDevice.NetworkStatus.PrimaryInterface.Netmask != CurrentDevice.NetworkStatus.PrimaryInterfaceStatic.Netmask)
            {
                CurrentDevice.NetworkStatus.PrimaryInterfaceStatic.Netmask = CurrentDevice.NetworkStatus.PrimaryInterface.Netmask;
            }

            if (CurrentDevice.NetworkStatus.PrimaryInterface.DNSServer != CurrentDevice.NetworkStatus.PrimaryInterfaceStatic.DNSServer)
            {
                CurrentDevice.NetworkStatus.PrimaryInterfaceStatic.DNSServer = CurrentDevice.NetworkStatus.PrimaryInterface.DNSServer;
            }

            if (CurrentDevice.NetworkStatus.PrimaryInterface.Gateway != CurrentDevice.NetworkStatus.PrimaryInterfaceStatic.Gateway)
            {
                CurrentDevice.NetworkStatus.PrimaryInterfaceStatic.Gateway = CurrentDevice.NetworkStatus.PrimaryInterface.Gateway;
            }

            if (CurrentDevice.NetworkStatus.SecondaryInterface.IsStaticIP != CurrentDevice.NetworkStatus.SecondaryInterfaceStatic.IsStaticIP)
            {
                CurrentDevice.NetworkStatus.SecondaryInterfaceStatic.IsStaticIP = CurrentDevice.NetworkStatus.SecondaryInterface.IsStaticIP;
            }

            if (CurrentDevice.NetworkStatus.SecondaryInterface.IPAddress != CurrentDevice.NetworkStatus.SecondaryInterfaceStatic.IPAddress)
            {
                CurrentDevice.NetworkStatus.SecondaryInterfaceStatic.IPAddress = CurrentDevice.NetworkStatus.SecondaryInterface.IPAddress;
            }

            if (CurrentDevice.NetworkStatus.SecondaryInterface.Netmask != CurrentDevice.NetworkStatus.SecondaryInterfaceStatic.Netmask)
            {
                CurrentDevice.NetworkStatus.SecondaryInterfaceStatic.Netmask = CurrentDevice.NetworkStatus.SecondaryInterface.Netmask;
            }

            if (CurrentDevice.NetworkStatus.SecondaryInterface.DNSServer != CurrentDevice.NetworkStatus.SecondaryInterfaceStatic.DNSServer)
            {
                CurrentDevice.NetworkStatus.SecondaryInterfaceStatic.DNSServer = CurrentDevice.NetworkStatus.SecondaryInterface.DNSServer;
            }

            if (CurrentDevice.NetworkStatus.SecondaryInterfaceStatic.Gateway != CurrentDevice.NetworkStatus.SecondaryInterface.Gateway)
            {
                CurrentDevice.NetworkStatus.SecondaryInterfaceStatic.Gateway = CurrentDevice.NetworkStatus.SecondaryInterface.Gateway;
            }

            IsEnableRevertNetworkConfigButton = false;
            IsEnableApplyNetworkConfigButton = false;
        }

        /// <summary>
        /// Same confirm-then-send pattern as the sample-rate handler, applied to RedundantEnum. On
        /// Cancel, the old redundancy value is written back to NetworkStatus.Redundant.
        /// </summary>
        private void SelectChangeDanteRedundancyFunction(object param)
        {
            try
            {
                var e = (param as RoutedEventArgs).OriginalSource as SelectionChangedEventArgs;
                string newValue = e.AddedItems[0].ToString();
                string oldValue = e.RemovedItems[0].ToString();
                RedundantEnum newRedundancyValue = (RedundantEnum)EnumUtils.GetEnumFromDescription(newValue, typeof(RedundantEnum));
                RedundantEnum oldRedundancyValue = (RedundantEnum)EnumUtils.GetEnumFromDescription(oldValue, typeof(RedundantEnum));
                Task.Run(() =>
                {
                    Application.Current.Dispatcher.Invoke(() =>
                    {
                        if (C1MessageBox.Show(_currentWindow, Help.GetUIString("CHANGE_REDUNDANCY_MESSAGE", CurrentDevice.DeviceInfo.Name, oldValue, newValue), Help.GetUIString("CONFIRMARTION"), MessageBoxButton.OKCancel) == MessageBoxResult.OK)
                        {
                            DanteHelper.Instance.setInterfaceRedundancy(CurrentDevice.DeviceInfo.Name, (int)newRedundancyValue);
                        }
                        else
                        {
                            CurrentDevice.NetworkStatus.Redundant = oldRedundancyValue;
                        }
                    });
                });

            }
            catch (Exception ex)
            {
                // Errors in this handler are logged at Info level through the second logger,
                // unlike the sample-rate handler.
                logger.Info(ex);
            }
        }

        /// <summary>
        /// OriginalSource is an object array holding the old latency description at index 0 and the
        /// new one at index 1. Both are mapped to LatencyEnum before the prompt.
        /// </summary>
        private void RadioButtonLatencyCommandFunction(object param)
        {
            var e = (param as RoutedEventArgs).OriginalSource as object[];
            string oldValueString = e[0] as string;
            string newValueString = e[1] as string;
            LatencyEnum oldValue = (LatencyEnum)EnumUtils.GetEnumFromDescription(oldValueString, typeof(LatencyEnum));
            LatencyEnum latencyValue = (LatencyEnum)EnumUtils.GetEnumFromDescription(newValueString, typeof(LatencyEnum));
            // Called directly rather than through Task.Run, so on the UI thread the prompt runs
            // synchronously. On Cancel, the old value goes back into NetworkStatus.LatencySetting.
            Application.Current.Dispatcher.Invoke(() =>
            {
                if (C1MessageBox.Show(_currentWindow, Help.GetUIString("CHANGE_LATENCY_MESSAGE", CurrentDevice.DeviceInfo.Name, oldValueString, newValueString), Help.GetUIString("CONFIRMARTION"), MessageBoxButton.OKCancel) == MessageBoxResult.OK)
                {
                    DanteHelper.Instance.SetDeviceLatency(CurrentDevice.DeviceInfo.Name, (int)latencyValue);
                }
                else
                {
                    CurrentDevice.NetworkStatus.LatencySetting = oldValue;
                }
            });

        }

        /// <summary>
        /// Unlike the other selection handlers, this one asks for no confirmation and never writes
        /// a value back. The new UnicastDelayRequestEnum value is sent straight to the helper on a
        /// pool thread.
        /// </summary>
        private void SelectChangeUnicastDelayRequestFunction(object param)
        {
            var e = (param as RoutedEventArgs).OriginalSource as SelectionChangedEventArgs;
            string newValue = e.AddedItems[0].ToString();
            string oldValue = e.RemovedItems[0].ToString();
            UnicastDelayRequestEnum newPullUpValue = (UnicastDelayRequestEnum)EnumUtils.GetEnumFromDescription(newValue, typeof(UnicastDelayRequestEnum));
            UnicastDelayRequestEnum oldPullUpValue = (UnicastDelayRequestEnum)EnumUtils.GetEnumFromDescription(oldValue, typeof(UnicastDelayRequestEnum));
            Task.Run(() =>
            {
                DanteHelper.Instance.SetUnicastDelay(CurrentDevice.DeviceInfo.Name, (int)newPullUpValue);
            });

        }

        /// <summary>
        /// Same confirm-then-send pattern as the sample-rate handler, for PullUpEnum. On Cancel,
        /// the old pull-up value is written back to DeviceInfo.PullUp.
        /// </summary>
        private void SelectChangePullUpFunction(object param)
        {
            var e = (param as RoutedEventArgs).OriginalSource as SelectionChangedEventArgs;
            string newValue = e.AddedItems[0].ToString();
            string oldValue = e.RemovedItems[0].ToString();
            PullUpEnum newPullUpValue = (PullUpEnum)EnumUtils.GetEnumFromDescription(newValue, typeof(PullUpEnum));
            PullUpEnum oldPullUpValue = (PullUpEnum)EnumUtils.GetEnumFromDescription(oldValue, typeof(PullUpEnum));
            Task.Run(() =>
            {
                Application.Current.Dispatcher.Invoke(() =>
                {
                    if (C1MessageBox.Show(_currentWindow, Help.GetUIString("CHANGE_PULLUP_MESSAGE", CurrentDevice.DeviceInfo.Name, oldValue, newValue), Help.GetUIString("CONFIRMARTION"), MessageBoxButton.OKCancel) == MessageBoxResult.OK)
                    {
                        DanteHelper.Instance.SetPullup(CurrentDevice.DeviceInfo.Name, (int)newPullUpValue);
                    }
                    else
                    {
                        CurrentDevice.DeviceInfo.PullUp = oldPullUpValue;
                    }
                });
            });

        }

        /// <summary>
        /// Asks the helper to send an identify message to the device, addressed by its current
        /// name.
        /// </summary>
        private void SendIdentifyCommandFunction()
        {
            DanteHelper.Instance.SendIndentifyDeviceMessage(CurrentDevice.DeviceInfo.Name);
        }

        /// <summary>
        /// Opens the clear-configuration dialog modally for the current device. It is owned by the
        /// panel's window, and the window's style is copied so the dialog looks the same.
        /// </summary>
        private void ClearCurrentDeviceConfigFunction()
        {
            ClearDeviceConfigView clearDeviceConfigView = new ClearDeviceConfigView();
            ClearDeviceConfigViewVM clearDeviceConfigViewVM
                = new ClearDeviceConfigViewVM(CurrentDevice);
            clearDeviceConfigViewVM.ClosingRequest +=
                (sender, e) => clearDeviceConfigView.Close();
            clearDeviceConfigView.DataContext = clearDeviceConfigViewVM;
            clearDeviceConfigView.Owner = _currentWindow;
            clearDeviceConfigView.Style = _currentWindow.Style;
            clearDeviceConfigView.ShowDialog();
        }

        /// <summary>
        /// Reboots only after the user confirms with OK. The false argument is passed through to
        /// DanteHelper unchanged.
        /// </summary>
        private void RebootCurrentDeviceFunction()
        {
            if (C1MessageBox.Show(_currentWindow, Help.GetUIString("REBOOT_DEVICE_MESSAGE", CurrentDevice.DeviceInfo.Name), Help.GetUIString("CONFIRMARTION"), MessageBoxButton.OKCancel) == MessageBoxResult.OK)
            {
                DanteHelper.Instance.RebootDevice(CurrentDevice.DeviceInfo.Name, false);
            }
        }

        /// <summary>
        /// Sends the stored flow numbers only when there are any. Delete is disabled afterwards
        /// either way, but the stored numbers are not cleared here.
        /// </summary>
        private void ClickDeleteMulticastFlowFunction(object param)
        {
            if (_multicastNumbersToBeDelete.Count() != 0)
            {
                DanteHelper.Instance.DeleteMulticastFlow(CurrentDevice.DeviceInfo.Name, _multicastNumbersToBeDelete);
            }
            IsEnableDeleteFlowButton = false;
        }

        /// <summary>
        /// Flattens a device's receivers into one list. Direct receivers come first, followed by
        /// the children of each group whose Type is RECEIVER, in group order.
        /// </summary>
        private List<ChannelModel> getReceiversFromDevice(Device device)
        {
            List<ChannelModel> receivers = new List<ChannelModel>();
            foreach (var r in device.Receivers)
            {
                receivers.Add(r);
            }
            foreach (var g in device.Groups)
            {

                if (g.Type == GroupType.RECEIVER)
                {
                    foreach (var ug in g.Childrend)
                    {
                        receivers.Add(ug);
                    }
                }
            }
            return receivers;
        }

        /// <summary>
        /// device relative, name relative (Rename), 
        /// multicast flow relative, PullUp, forward error correction, ore...
        /// </summary>
        public Device CurrentDevice
        {
            get
            {
                return _currentDevice;
            }
            set
            {
                // The setter always stores the value. For a non-null device, it also reloads the
                // name box and original name, disables Apply, shows the panel, and notifies the
                // main view. A null device skips those steps and leaves the panel's visibility
                // unchanged.
                _currentDevice = value;
                if (CurrentDevice != null)
                {
                    DeviceName = _currentDevice.DeviceInfo.Name;
                    _originalDeviceName = DeviceName; // save one for comparison and refresh
                    IsEnableApplyButton = false;
                    IsCollapseWhenNoDevice = Visibility.Visible;
                    SendBackCurrentDeviceToMainView?.Invoke(_currentDevice);
                }
                // All three notifications are raised even for null, because the two computed
                // properties depend on CurrentDevice.
                OnPropertyChanged("CurrentDevice");
                OnPropertyChanged("ShouldShowDeviceInformation");
                OnPropertyChanged("ExternalWordClockPresetExists");
            }
        }

        public Visibility IsCollapseWhenNoDevice
        {
            get
            {
                return _isCollapseWhenNoDevice;
            }
            set
            {
                _isCollapseWhenNoDevice = value;
                OnPropertyChanged("IsCollapseWhenNoDevice");
            }
        }

        public string DeviceName
        {
            get
            {
                return _deviceName;
            }
            set
            {
                _deviceName = value;
                OnPropertyChanged("DeviceName");
            }
        }

        /// <summary>
        /// Opens the create-flow dialog modally for the current device. The dialog's view model
        /// closes the view through ClosingRequest.
        /// </summary>
        public void ClickCreateNewFlowFunction()
        {
            CreateMulticastFlowView createMulticastFlowView = new CreateMulticastFlowView();
            CreateMulticastFlowViewVM createMulticastFlowViewVM = new CreateMulticastFlowViewVM(_currentDevice);
            createMulticastFlowViewVM.ClosingRequest += (sender, e) => createMulticastFlowView.Close();
            createMulticastFlowView.DataContext = createMulticastFlowViewVM;
            createMulticastFlowView.Owner = _currentWindow;
            createMulticastFlowView.ShowDialog();
        }

        public string Error { get { return "...."; } }

        public bool IsEnableDeleteFlowButton
        {
            get
            {
                return _isEnableDeleteFlowButton;
            }
            set
            {
                _isEnableDeleteFlowButton = value;
                OnPropertyChanged("IsEnableDeleteFlowButton");
            }
        }
        public bool IsEnableRevertNetworkConfigButton
        {
            get
            {
                return _isEnableRevertNetworkConfigButton;
            }
            set
            {
                _isEnableRevertNetworkConfigButton = value;
                OnPropertyChanged("IsEnableRevertNetworkConfigButton");
            }
        }
        public bool IsEnableApplyNetworkConfigButton
        {
            get
            {
                return _isEnableApplyNetworkConfigButton;
            }
            set
            {
                _isEnableApplyNetworkConfigButton = value;
                OnPropertyChanged("IsEnableApplyNetworkConfigButton");
            }
        }

        /// <summary>
        /// Replacing the collection raises a change. The duplicate-name check in
        /// ClickApplyDeviceConfigFunction reads whatever collection is set here.
        /// </summary>
        public ObservableCollection<Device> Devices
        {
            get
            {
                return _devices;
            }
            set
            {
                _devices = value;
                OnPropertyChanged("Devices");
            }
        }

        public bool IsEnabledUnsubscriptionButton
        {
            get
            {
                return _isEnabledUnsubscriptionButton;
            }
            set
            {
                _isEnabledUnsubscriptionButton = value;
                OnPropertyChanged("IsEnabledUnsubscriptionButton");
            }
        }

        public bool IsDisabledDeviceNameInput
        {
            get
            {
                return _isDisabledDeviceNameInput;
            }
            set
            {
                _isDisabledDeviceNameInput = value;
                OnPropertyChanged("IsDisabledDeviceNameInput");
            }
        }

        /// <summary>
        /// Updating the flag also updates the inverter property, so bindings on both see a change.
        /// Because both backing fields are static, the values are shared across every instance.
        /// </summary>
        public bool IsEnableWhenSecondInterfaceEnable
        {
            get
            {
                return _isEnableWhenSecondInterfaceEnable;
            }
            set
            {
                _isEnableWhenSecondInterfaceEnable = value;
                IsEnableWhenSecondInterfaceEnableInverter = !_isEnableWhenSecondInterfaceEnable;
                OnPropertyChanged("IsEnableWhenSecondInterfaceEnable");
            }
        }

        public bool IsEnableWhenSecondInterfaceEnableInverter
        {
            get
            {
                return _isEnableWhenSecondInterfaceEnableInverter;
            }
            set
            {
                _isEnableWhenSecondInterfaceEnableInverter = value;
                OnPropertyChanged("IsEnableWhenSecondInterfaceEnableInverter");
            }
        }

        /// <summary>
        /// rename for receiver
        /// </summary>
        /// <param name="param"></param>
        private void ReceiverNameChangeFunction(object param)
        {
            try
            {
                // OriginalSource must be the edited TextBox, and its DataContext must be a
                // ChannelModel. A failed cast throws and is logged by the catch.
                var currentTextBox = (TextBox)((RoutedEventArgs)param).OriginalSource;
                ChannelModel currentDevice = (ChannelModel)currentTextBox.DataContext;
                string labelText = currentTextBox.Text;
                // A rename is sent only when the text differs from the model's label.
                if (labelText != currentDevice.ChannelLabel)
                {
                    if (string.IsNullOrEmpty(labelText))
                    {
                        // An empty label falls back to the channel number with at least two
                        // digits. For example, channel 3 becomes "03" and channel 12 becomes "12";
                        // the text box shows the fallback too.
                        var defaultName = string.Format("{0:00}", currentDevice.ChannelNumber);
                        currentTextBox.Text = defaultName;
                        DanteHelper.Instance.RenameReceiver(currentDevice.DeviceName, (uint)currentDevice.ChannelNumber, defaultName);
                    }
                    else
                    {
                        DanteHelper.Instance.RenameReceiver(currentDevice.DeviceName, (uint)currentDevice.ChannelNumber, labelText);
                    }
                }
            }
            catch (Exception ex)
            {
                logger.Error(ex);
            }
        }

        /// <summary>
        /// Unlike the receiver version, this passes both the model's current label and the new
        /// text, and it has no empty-label fallback.
        /// </summary>
        private void TransmitterNameChangeFunction(object param)
        {
            try
            {
                var currentTextBox = (TextBox)((RoutedEventArgs)param).OriginalSource;
                ChannelModel currentDevice = (ChannelModel)currentTextBox.DataContext;
                string labelText = currentTextBox.Text;
                if (labelText != currentDevice.ChannelLabel)
                {
                    DanteHelper.Instance.RenameTransmitter(currentDevice.DeviceName, (uint)currentDevice.ChannelNumber, currentDevice.ChannelLabel, labelText);
                }
            }
            catch (Exception ex)
            {
                logger.Error(ex);
            }
        }

		/// <summary>
		/// TransmitEnter
		/// </summary>
		public ICommand TransmitEnter
		{
			// Each read of the property builds a new RelayCommand. The command records the label
			// at the moment editing begins, so the TextChanged command can compare against it or
			// restore it.
			get
			{
				return new RelayCommand(
					(param) =>
					{
						var currentTextBox = (param as RoutedEventArgs).OriginalSource as TextBox;
						_oldTransmitName = (currentTextBox.DataContext as ChannelModel).ChannelLabel;
					});
			}
		}

		/// <summary>
		/// TransmitTextChanged
		/// </summary>
		public ICommand TransmitTextChanged
		{
			get
			{
				return new RelayCommand(
					(param) =>
					{
						// The typed text is validated with the shared label rule. A valid label
						// goes through RenameTransmit and its pre-edit label is stored in
						// OldChannelLabel. An invalid label puts the captured old label back into
						// the model.
						var result = labelValidation.Validate(((param as RoutedEventArgs).OriginalSource as TextBox).Text,
							CultureInfo.CurrentCulture);
						var currentTextBox = (param as RoutedEventArgs).OriginalSource as TextBox;
                        if (result.IsValid)
						{
							RenameTransmit(currentTextBox);
							(currentTextBox.DataContext as ChannelModel).OldChannelLabel = _oldTransmitName;
						}
						else
						{
                            (currentTextBox.DataContext as ChannelModel).ChannelLabel = _oldTransmitName;
						}

						// Cleared after every commit, so each edit needs a fresh Enter capture.
						// Without one, the comparison in RenameTransmit runs against null.
						_oldTransmitName = null;
					});
			}
		}

		/// <summary>
		/// RenameTransmit
		/// </summary>
		/// <param name="currentTextBox"></param>
		private void RenameTransmit(TextBox currentTextBox)
		{
			// Compares the label captured before the edit with the model's label. If they differ
			// and CheckTransmitName reports no problem, it asks the helper to rename from the old
			// label to the new one; otherwise the old label is restored.
			try
			{
				ChannelModel currentDevice = currentTextBox.DataContext as ChannelModel;
				if (_oldTransmitName != currentDevice.ChannelLabel)
				{
					if(!CheckTransmitName(currentDevice, CurrentDevice.Transmitters))
					{
					    DanteHelper.Instance.RenameTransmitter(currentDevice.DeviceName, (uint)currentDevice.ChannelNumber,
					        _oldTransmitName, currentDevice.ChannelLabel);
					}
					else
					{
                        (currentTextBox.DataContext as ChannelModel).ChannelLabel = _oldTransmitName;
                    }
				}

			}
			catch (Exception ex)
			{
				logger.Error(ex);
			}
		}

		/// <summary>
		/// check transmit name is valid
		/// </summary>
		/// <param name="device">the changed transmitter</param>
		/// <param name="transmitters">transmitter collection</param>
		private bool CheckTransmitName(ChannelModel device, ObservableCollection<ChannelModel> transmitters)
		{
			//storage all other transmitters
			var filterDevices = transmitters.Where(tx => tx.ChannelNumber != device.ChannelNumber &&
			                                             !string.IsNullOrEmpty(tx.ChannelLabel));
			//check name duplicate
			if(filterDevices.Any(tx => String.Compare(device.ChannelLabel,tx.ChannelLabel,true) == 0 ))
			{
				// A true result means the name is rejected. A case-insensitive duplicate of
				// another labelled transmitter, such as "Mic" against "mic", is rejected with no
				// message, but only when an old label was captured.
				return !string.IsNullOrEmpty(_oldTransmitName);
			}

			//check name is conflict with number format
			var isConflict = filterDevices.Any(rx =>
				string.Format("{0:00}", rx.ChannelNumber) == device.ChannelLabel);
			// Rejects a label that equals another channel's number in two-digit form, and shows a
			// warning. For example, labelling channel 2 as "05" while channel 5 exists is refused.
			if (isConflict)
			{
				C1MessageBox.Show(_currentWindow, DanteController.Translation.Properties.Resources.NAMING_UNIQUE_CHANNEL,
					Help.GetUIString("WARNING"), MessageBoxButton.OK, MessageBoxImage.Warning);
				return isConflict;
			}

			// Also rejects a label equal to the channel's own number format, such as "03" on
			// channel 3, without showing any message.
			if (string.Format("{0:00}", device.ChannelNumber) == device.ChannelLabel)
				return true;

			return false;
		}

		/// <summary>
		/// ReceiveEnter
		/// </summary>
		public ICommand ReceiveEnter
		{
			// Like TransmitEnter, this returns a new command on each read. It captures the
			// receiver label before editing so ReceiveTextChanged can compare against it or
			// restore it.
			get
			{
				return new RelayCommand(
					(param) =>
					{
						var currentTextBox = (param as RoutedEventArgs).OriginalSource as TextBox;
						_oldReceiveName = (currentTextBox.DataContext as ChannelModel).ChannelLabel;
					});
			}
		}

		/// <summary>
		/// ReceiveTextChanged
		/// </summary>
		public ICommand ReceiveTextChanged
		{
			get
			{
				return new RelayCommand(
					(param) =>
					{
						// Same flow as TransmitTextChanged, using the receiver rename and
						// _oldReceiveName, with the same reset to null at the end.
						var result = labelValidation.Validate(((param as RoutedEventArgs).OriginalSource as TextBox).Text,
							CultureInfo.CurrentCulture);
						var currentTextBox = (param as RoutedEventArgs).OriginalSource as TextBox;
                        if (result.IsValid)
						{
                            RenameReceiver(currentTextBox);
							(currentTextBox.DataContext as ChannelModel).OldChannelLabel = _oldReceiveName;
						}
						else
						{
                            (currentTextBox.DataContext as ChannelModel).ChannelLabel = _oldReceiveName;
                        }

						_oldReceiveName = null;
					});
			}
		}

		/// <summary>
		/// RenameReceiver
		/// </summary>
		/// <param name="currentTextBox"></param>
		private void RenameReceiver(TextBox currentTextBox)
		{
			// Nothing is sent when the label has not changed since the Enter capture.
			ChannelModel currentDevice = currentTextBox.DataContext as ChannelModel;
			if (_oldReceiveName != currentDevice.ChannelLabel)
			{
				// An empty label falls back to the two-digit channel number, as in
				// ReceiverNameChangeFunction, and skips the duplicate check.
				if (string.IsNullOrEmpty(currentDevice.ChannelLabel))
				{
					var defaultName = string.Format("{0:00}", currentDevice.ChannelNumber);
					currentTextBox.Text = defaultName;
					DanteHelper.Instance.RenameReceiver(currentDevice.DeviceName, (uint)currentDevice.ChannelNumber, defaultName);
				}
				else
				{
					// When CheckReceiveName rejects the label, the captured label is restored
					// instead of being sent.
					if (CheckReceiveName(currentDevice, CurrentDevice.Receivers))
					{
						currentDevice.ChannelLabel = _oldReceiveName;
					}
					else
					{
						DanteHelper.Instance.RenameReceiver(currentDevice.DeviceName, (uint)currentDevice.ChannelNumber, currentDevice.ChannelLabel);
					}
				}
			}
		}

		/// <summary>
		/// check receive name is valid
		/// </summary>
		/// <param name="device">the changed receiver</param>
		/// <param name="receivers">receiver collection</param>
		private bool CheckReceiveName(ChannelModel device, ObservableCollection<ChannelModel> receivers)
		{
			//storage all other receivers
			var filterDevices = receivers.Where(rx => rx.ChannelNumber != device.ChannelNumber &&
			                                          !string.IsNullOrEmpty(rx.ChannelLabel));
			//check name duplicate
			var isDuplecate = filterDevices.Any(rx =>
				String.Compare(device.ChannelLabel, rx.ChannelLabel, true) == 0);
			// Any case-insensitive match with another labelled receiver is rejected with a
			// warning. Unlike the transmitter check, a receiver may use its own number format,
			// such as "03" on channel 3.
			if (isDuplecate)
			{
				C1MessageBox.Show(_currentWindow, Common.Properties.Resources.NonUniqueName, Help.GetUIString("WARNING"), MessageBoxButton.OK, MessageBoxImage.Warning);
				return isDuplecate;
			}
			//check name is conflict with number format
			var isConflict = filterDevices.Any(rx =>
				string.Format("{0:00}", rx.ChannelNumber) == device.ChannelLabel);
			if (isConflict)
			{
				C1MessageBox.Show(_currentWindow, DanteController.Translation.Properties.Resources.NAMING_UNIQUE_CHANNEL, Help.GetUIString("WARNING"), MessageBoxButton.OK, MessageBoxImage.Warning);
				return isConflict;
			}

			return false;
		}

		public bool IsEnableApplyButton
        {
            get { return _isEnableApplyButton; }
            set
            {
                _isEnableApplyButton = value;
                OnPropertyChanged("IsEnableApplyButton");
            }
        }

        /// <summary>
        /// make a tip
        /// </summary>
        public bool IsDeviceRenamingTipVisible
        {
            get { return _isDeviceRenamingTipVisible; }
            set
            {
                _isDeviceRenamingTipVisible = value;
                OnPropertyChanged("IsDeviceRenamingTipVisible");
            }
        }

        /// <summary>
        /// The name box sends TextChangedEventArgs. Apply is enabled whenever the text differs from
        /// the last confirmed name, using a case-sensitive comparison.
        /// </summary>
        public ICommand TextChanged
        {
            get
            {
                return new RelayCommand(
                    (param) =>
                    {
                        var currentTextBox = (param as TextChangedEventArgs).OriginalSource as TextBox;
                        IsEnableApplyButton = currentTextBox.Text != _originalDeviceName;
                        // Also requires the device-name rule to pass. This flag gates only the
                        // Return key, so the Apply button itself follows the difference check
                        // alone.
                        _applyable = danteNameValidation.Validate(currentTextBox.Text, CultureInfo.CurrentCulture).IsValid 
                            && IsEnableApplyButton;
                    });
            }
        }

        public ICommand KeyUp
        {
            get
            {
                return new RelayCommand(
                    (param) =>
                    {
                        // Return applies the rename only when _applyable is true. Escape puts the
                        // last confirmed name back into the box, which triggers TextChanged again
                        // and recomputes both flags.
                        var c = (param as KeyEventArgs).Key;
                        switch (c)
                        {
                            case Key.Return:
                                if (_applyable)
                                {
                                    ClickApplyDeviceConfigFunction();
                                }
                                break;
                            case Key.Escape:
                                DeviceName = _originalDeviceName;
                                break;
                        }
                    });
            }
        }

        /// <summary>
        /// command for Apply button in changeing device name
        /// </summary>
        private void ClickApplyDeviceConfigFunction()
        {
            // Checks the typed name against every device in Devices, case-insensitively. If it
            // matches, a warning is shown and the box is reset to the device's current name.
            if (Devices.Any(device => String.Compare(device.DeviceInfo.Name, DeviceName, true) == 0))
            {
                if (C1MessageBox.Show(_currentWindow, Help.GetUIString("CHANGE_DEVICE_NAME_DUPLICATED", CurrentDevice.DeviceInfo.Name, DeviceName), Help.GetUIString("WARNING"), MessageBoxButton.OK, MessageBoxImage.Warning) == MessageBoxResult.OK)
                {
                    DeviceName = CurrentDevice.DeviceInfo.Name;
                }
            }
            else
            {
                if (C1MessageBox.Show(_currentWindow, Help.GetUIString("CHANGE_DEVICE_NAME_CONTENT", CurrentDevice.DeviceInfo.Name, DeviceName), Help.GetUIString("CONFIRMARTION"), MessageBoxButton.OKCancel) == MessageBoxResult.OK)
                {
                    // On OK, the new name becomes the confirmed one and the Apply button and
                    // name-input flags are reset. The main view is then told the new name and the
                    // old name, in that order, before the helper renames the device.
                    // CurrentDevice.DeviceInfo.Name still holds the old name at that point.
                    _originalDeviceName = DeviceName;
                    IsEnableApplyButton = false;
                    IsDisabledDeviceNameInput = false;
                    SendBackNewDeviceNameToMainView?.Invoke(DeviceName);
                    UpdateListVisibleItemsBeforeRenameDevice?.Invoke(CurrentDevice.DeviceInfo.Name);
                    DanteHelper.Instance.RenameDevice(CurrentDevice.DeviceInfo.Name, DeviceName);
                }
            }
        }

        public int SelectedTabIndex
        {
            get
            {
                return _selectedTabIndex;
            }
            set
            {
                _selectedTabIndex = value;
                // The static callback runs before the property change, so main-view handlers see
                // the new index before bindings update.
                TabIndexChangeCallBack?.Invoke(_selectedTabIndex);
                OnPropertyChanged("SelectedTabIndex");
            }
        }
    }
}
