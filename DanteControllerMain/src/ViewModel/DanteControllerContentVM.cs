/*
 * Keeps the main window's device tree, flow graphic, matrix view, right-hand device panel,
 * master-clock label, filters and event log in step with devices that discovery loads into the
 * shared storage. When storage raises DeviceLoaded, AddDeviceToTree builds a root node with
 * transmitter and receiver channel children, applies the attribute, text and search-term filters,
 * and then rebuilds the flow and matrix views from the whole tree. Two nested dictionaries,
 * _visibleItems and _hiddenItems, record for each device name, channel type and channel id which
 * channels are shown; filter passes move channels between them, and the matrix is filtered from
 * _visibleItems. Static events from adapters, storage, the network stack and the event log drive
 * most updates, so the Window constructor must run (it chains to the parameterless one) before
 * discovery can feed the tree, and Dispose must run to detach the handlers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Windows;
using DanteController.Common.Controls.DanteTree;
using DanteController.Model;
using DanteControllerFlow.ViewModel;
using System.Collections.ObjectModel;
using GalaSoft.MvvmLight;
using DanteController.Model.Enumeration;
using DanteControllerFlow.Manager;
using GalaSoft.MvvmLight.Threading;
using DanteController.Business.Initiation;
using DanteController.Business.Wrapper;
using DanteController.Business.Adapter.DanteProperties;
using System.Windows.Input;
using System.Threading;
using Microsoft.Win32;
using DanteController.Model.PresetModel;
using System.Xml.Serialization;
using System.IO;
using DanteControllerMain.View;
using Common.Dialogs;
using DanteController.Common.Utilities;
using System.ComponentModel;
using log4net;
using DanteControllerMain.Model.FilterByAtributes;
using System.Net.NetworkInformation;
using DanteController.Model.DeviceModel;
using DanteController.Business.Event;
using DanteController.Model.ModelVO;
using DanterController.Network;
using DanteControllerMatrix.View;
using DanteControllerMatrix.ViewModel;
using DanteController.Model.EventLog;
using System.Reflection;
using System.Windows.Data;
using System.Collections.Specialized;
using DanteControllerFlow.ChannelViewModel;
using SolvaNex;
using Storage = DanteController.Storage;

namespace DanteControllerMain.ViewModel
{
	    /// <summary>
	    /// Derives from ModelBase for OnPropertyChanged. Because the constructors attach handlers
	    /// to many static events, and a static event keeps a strong reference to each handler's
	    /// target, an instance stays reachable until RemoveAllRegisteredEvents detaches those
	    /// handlers through Dispose.
	    /// </summary>
	    public class DanteControllerContentVM : ModelBase , IDisposable
    {
        private static readonly ILog _logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        #region Variables
        /// <summary>
        /// Resolved once when the type loads. This is the starting value of CurrentMasterClock and
        /// the value ResetMasterClock restores when the device list is refreshed or the primary
        /// interface state becomes 0.
        /// </summary>
        private static readonly string _unknown = Help.GetUIString("UNKNOWN");
        /// <summary>
        /// Shown in CurrentMasterClock while OnPrimaryClockStatusChanged rebuilds the label from
        /// all devices.
        /// </summary>
        private static readonly string _updating = Help.GetUIString("UPDATING");
        private bool _isEnableRefreshButton = true;
        /// <summary>
        /// One root node per device, each with transmitter and then receiver channel nodes as
        /// children; the flow view and the matrix view are both rebuilt from this collection.
        /// </summary>
        private ObservableCollection<DanteTreeModel> _treeCollection = new ObservableCollection<DanteTreeModel>();
        /// <summary>
        /// Last tab reported by the right panel through TabIndexChangeCallBack; AddDeviceToTree
        /// applies it again whenever it recreates the right panel's view model.
        /// </summary>
        private int _tabIndex;
        private Window _currentWindow;
        private ObservableCollection<DeviceInfoVO> _deviceInfos;
        private ObservableCollection<NetworkStatusVO> _networkStatuses;
        private FrameworkElement _graphicView;
        private MatrixUC2 _matrixView;
        private MatrixUCVM _matrixUCVM;
        /// <summary>
        /// Free-text filter bound through DtFilter; the filter passes treat null as an empty
        /// string, and an empty string matches every name.
        /// </summary>
        private string _dtFilter;
        private FrameworkElement _deviceInfoRightPannelView;
        private ObservableCollection<DanteController.Model.EventLog.Event> _events; 
        private bool _initiating;
        private ObservableCollection<ClockStatusVO> _clockStatuses;
        /// <summary>
        /// Search terms combined with OR: a channel stays visible when its shown name contains any
        /// term. Each change to the collection drives _listSearchItems_CollectionChanged.
        /// </summary>
        private ObservableCollection<string> _listSearchItems;
        private bool _isEnableClearFilterButton;
        private FlowManager _flowManager;
        private DeviceLockFilterGroup _deviceLockFilterGroup;
        private SampleRateFilterGroup _sampleRateFilterGroup;
        private SyncToExternalFilterGroup _syncToExternalFilterGroup;
        private LatencyFilterGroup _latencyFilterGroup;
        private SubscriptionsFilterGroup _subscriptionsFilterGroup;
        private TxMulticastFlowFilterGroup _txMulticastFlowFilterGroup;
        private AES67FilterGroup _aES67FilterGroup;
        private SampleRatePullupFilterGroup _sampleRatePullupFilterGroup;
        /// <summary>
        /// Maps device name to channel type (Receiver or Transmitter) to channel id to the channel
        /// node. The filter passes move a channel by adding it to one map and removing it from the
        /// other, so that a channel sits in one of the two maps.
        /// </summary>
        private Dictionary<string, Dictionary<DanteTreeItemType, Dictionary<int, DanteTreeModel>>> _visibleItems;
        private Dictionary<string, Dictionary<DanteTreeItemType, Dictionary<int, DanteTreeModel>>> _hiddenItems;
        /// <summary>
        /// Route view models taken from the latest FlowUCVM in AddDeviceToTree; DetectRoute shows
        /// or hides their visuals.
        /// </summary>
        private FlowObservableCollection<IFlowItemVM> _route;
        /// <summary>
        /// Handed to DiscoverJob.Start in the Window constructor.
        /// </summary>
        private CancellationTokenSource _cts;
        /// <summary>
        /// Set on the first device load or by the right panel; AddDeviceToTree uses it with
        /// _previousSelectedDeviceName to reselect the same device after the views are rebuilt.
        /// </summary>
        private Device _currentDevice;
        private string _previousSelectedDeviceName;
        private ICollectionView _devicesCollectionView;
        /// <summary>
        /// Created on the first opening of the clock status monitor and reused on later openings,
        /// so the dialog keeps the same view model.
        /// </summary>
        private ClockStatusMonitorViewVM _clockStatusMonitorViewVM;
        private ObservableCollection<string> _channels = new ObservableCollection<string>();
        /// <summary>
        /// These commands are created only in the Window constructor and stay null when only the
        /// parameterless constructor runs.
        /// </summary>
        public ICommand ClickTest { get; set; }
        public ICommand ClickCheckAll { get; set; }
        public ICommand ClickUnCheckAll { get; set; }
        public ICommand ClickSavePreset { get; set; }
        public ICommand ClickConfigDanteInterface { get; set; }
        public ICommand ClickLoadPreset { get; set; }
        public ICommand ClickClockStatusMonitor { get; set; }
        public ICommand ClickEventLogOnTaskbar { get; set; }
        public ICommand SelectTreeItem { get; set; }
        public ICommand ClearSearchFilter { get; set; }
        public ICommand ClickHelp { get; set; }
        public ICommand CheckBoxDeviceLockCommand { get; set; }
        public ICommand CheckBoxSampleRateCommand { get; set; }
        public ICommand CheckBoxSyncToExternalCommand { get; set; }
        public ICommand CheckBoxLatencyCommand { get; set; }
        public ICommand CheckBoxSubscriptionCommand { get; set; }
        public ICommand CheckBoxAES67Command { get; set; }
        public ICommand CheckBoxTxMulticastFlowCommand { get; set; }
        public ICommand CheckBoxSampleRatePullUpCommand { get; set; }
        public ICommand CheckUncheckPreferredMasterCommand { get; set; }
        public ICommand CheckUncheckEnableSyncToExternalCommand { get; set; }
        public ICommand DoubleClickDeviceToShowRightPannelCommand { get; set; }
        public ICommand ClickRefreshButton { get; set; }
        public ICommand HelpShortcutPress { get; set; }
        public ObservableCollection<string> Channels 
        {
            get { return this._channels; }
            set { this._channels = value; }
        }
        public ICollectionView ItemsView { get; set; }
        /// <summary>
        /// Default view over the storage device collection, filtered by OnFilterMovie so that
        /// devices whose IsShouldHidden flag is set drop out of the bound list.
        /// </summary>
        public ICollectionView DevicesCollectionView { get; private set; }
        /// <summary>
        /// Filtered by EventsFilterFunction against EventTypeFilter; FilterEventLog refreshes it
        /// when that threshold changes.
        /// </summary>
        public ICollectionView EventsView { get; private set; }
        /// <summary>
        /// The panel control is created once in the Window constructor (OnDeviceRoutingChanged
        /// replaces it); selection changes mostly swap its DataContext for a new
        /// DeviceInfoRightPannelUCVM.
        /// </summary>
        public FrameworkElement DeviceInfoRightPannelView
        {
            get { return _deviceInfoRightPannelView; }
            set { _deviceInfoRightPannelView = value; OnPropertyChanged("DeviceInfoRightPannelView"); }
        }
        public ObservableCollection<DanteTreeModel> TreeCollection
        {
            get => _treeCollection;
            set
            {
                _treeCollection = value;
                OnPropertyChanged("TreeCollection");
            }
        }
        public ObservableCollection<DeviceInfoVO> DeviceInfos
        {
            get { return _deviceInfos; }
            set { _deviceInfos = value; OnPropertyChanged("DeviceInfos"); }
        }
        public ObservableCollection<ClockStatusVO> ClockStatuses
        {
            get { return _clockStatuses; }
            set { _clockStatuses = value; OnPropertyChanged("ClockStatuses"); }
        }
        public ObservableCollection<NetworkStatusVO> NetworkStatuses
        {
            get { return _networkStatuses; }
            set { _networkStatuses = value; OnPropertyChanged("NetworkStatuses"); }
        }
        /// <summary>
        /// EventsView is built over the collection assigned in the Window constructor, and the
        /// setter raises no change notification, so assigning another collection later leaves
        /// EventsView on the old one.
        /// </summary>
        public ObservableCollection<DanteController.Model.EventLog.Event> Events
        {
            get
            {
                return _events;
            }

            set
            {
                _events = value;
            }
        }
        /// <summary>
        /// Set to 1 by EventLogHandler_EventAdded while SelectedIndex is not 4, and back to 0 when
        /// SelectedIndex becomes 4.
        /// </summary>
        private int _newEventLogNotify = 0;
        /// <summary>
        /// Set to 1 when a clock-status event is added; cleared when the clock monitor opens or, in
        /// ClearEventLog, when no device has an inactive sync status.
        /// </summary>
        private int _clockStatusMonitorState = 0;
        private int _danteInterfaceState = 0;
        private int _danteSecInterfaceState = 2;

        /// <summary>
        /// OnDeviceRoutingChanged shows the first entry of this list in the right panel when it has
        /// any.
        /// </summary>
        private System.Collections.Generic.List<Device> _devices;

        /// <summary>
        /// A single instance created before any subscription that references it; its dialog,
        /// light-state and apply events all go through this one object.
        /// </summary>
        private ConfigDanteInterfaceViewVM configDanteInterfaceViewVM;

        public System.Collections.Generic.List<Device> Devices
        {
            get { return _devices; }
            set { _devices = value; OnPropertyChanged("Devices"); }
        }

        /// <summary>
        /// Holds the comma-separated labels of all devices whose primary clock status is "Master",
        /// or _unknown after a reset.
        /// </summary>
        private string _currentMasterClock = _unknown;
        public string CurrentMasterClock
        {
            get { return _currentMasterClock;   }
            set { _currentMasterClock = value; OnPropertyChanged("CurrentMasterClock"); }
        }

        public int NewEventLogNotify
        {
            get { return _newEventLogNotify; }
            set { _newEventLogNotify = value; OnPropertyChanged("NewEventLogNotify"); }
        }

        public int ClockStatusMonitorState
        {
            get { return _clockStatusMonitorState;  }
            set { _clockStatusMonitorState = value; OnPropertyChanged("ClockStatusMonitorState"); }
        }

        public int DanteInterfaceState
        {
            get { return _danteInterfaceState; }
            set { _danteInterfaceState = value; OnPropertyChanged("DanteInterfaceState"); }
        }

        public int DanteSecInterfaceState
        {
            get { return _danteSecInterfaceState; }
            set { _danteSecInterfaceState = value; OnPropertyChanged("DanteSecInterfaceState"); }
        }

        /// <summary>
        /// Handler for the interface view model's light-state event. For the primary interface,
        /// state 1 enables the right panel's second-interface flag; state 0 first resets the
        /// master-clock label and then disables the flag; any other value only disables it. For the
        /// secondary interface only DanteSecInterfaceState is stored.
        /// </summary>
        public void ChangeDanteInterfaceLight(bool isPrimary, int state) {
            if (isPrimary)
            {
                DanteInterfaceState = state;
                if (state == 1)
                {
                    // DeviceInfoRightPannelView is created in the Window constructor; the "as"
                    // cast skips the flag when the DataContext holds a different type.
                    var deviceInfoRightPannelViewM = DeviceInfoRightPannelView.DataContext as DeviceInfoRightPannelUCVM;
                    if (deviceInfoRightPannelViewM != null)
                    {
                        deviceInfoRightPannelViewM.IsEnableWhenSecondInterfaceEnable = true;
                    }
                }
                else
                {
                    if (state == 0)
                    {
                        ResetMasterClock();
                    }
                    var deviceInfoRightPannelViewM = DeviceInfoRightPannelView.DataContext as DeviceInfoRightPannelUCVM;
                    if (deviceInfoRightPannelViewM != null)
                    {
                        deviceInfoRightPannelViewM.IsEnableWhenSecondInterfaceEnable = false;
                    }
                }
            }
            else
            {
                DanteSecInterfaceState = state;
            }
        }

        private int _selectedIndex;
        /// <summary>
        /// Changing to index 4 clears NewEventLogNotify, the same index EventLogHandler_EventAdded
        /// checks before raising the notification.
        /// </summary>
        public int SelectedIndex
        {
            get { return _selectedIndex; }
            set { 
                _selectedIndex = value;
                if (_selectedIndex == 4)
                {
                    NewEventLogNotify = 0;
                }
                OnPropertyChanged("SelectedIndex"); 
            }
        }

        /// <summary>
        /// Both set by OnDanteAvailableInterfaceChanged from the number of interfaces reported.
        /// </summary>
        private Visibility _showNumberInterface = Visibility.Collapsed;
        private Visibility _primaryIconVisibility = Visibility.Hidden;

        /// <summary>
        /// Kept so that each MatrixUCVM rebuilt by InitMatrixView starts with the receiver and
        /// transmitter filters the user last typed.
        /// </summary>
        private string _receiverMatrixFilter = "";
        private string _transmitterMatrixFilter = "";

        /// <summary>
        /// The interface view model is created first because later subscriptions point at its
        /// methods, and the channel maps are created before any event can reach
        /// AddNewChannelToItems or the filter passes.
        /// </summary>
        public DanteControllerContentVM()
        {
            this.configDanteInterfaceViewVM = new ConfigDanteInterfaceViewVM();

            // Initial visible item list
            this.InitVisibleAndHiddenItems();
            
            this.configDanteInterfaceViewVM.DanteInterfaceLightStateChanged += ChangeDanteInterfaceLight;
            this.configDanteInterfaceViewVM.ApplyDanteInterfaceEvent += this.OnApplyDanteInterface;
            DanteHelper.CheckDanteInterfacesIsUpDelegateHandler += this.configDanteInterfaceViewVM.CheckDanteInterfacesIsUp;

            MatrixUCVM.UpdateCurrentDeviceInRightPannelEvent += UpdateCurrentDeviceInRightPannelHandler;
            GetDanteInterfaceAdapter.OnDanteAvailableInterfaceChanged += OnDanteAvailableInterfaceChanged;
            GetDanteInterfaceAdapter.OnDanteConfiguredInterfaceChanged += this.configDanteInterfaceViewVM.OnDanteConfiguredInterfaceChanged;
            // NetworkChange raises this event on a thread other than the UI thread, which is why
            // the handler marshals the refresh through the dispatcher.
            NetworkChange.NetworkAddressChanged += this.NetworkAddressChanged;
            DanteHelper.Instance.DisconnectNetworkEvent += this.OnNetworkDisconnected;
            // Each of these attribute changes can alter whether a device passes the filter groups,
            // so each reruns the full visibility pass.
            GetSampleRateAdapter.OnSampleRateChanged += this.UpdateTreeListVisbleWhenDtFilterChange;
            GetClockAdapter.OnSyncToExternaleChanged += this.UpdateTreeListVisbleWhenDtFilterChange;
            GetLockStatusAdapter.OnDeviceLockChanged += this.UpdateTreeListVisbleWhenDtFilterChange;
            GetCurrentLatency.OnLatencykChanged += this.UpdateTreeListVisbleWhenDtFilterChange;
            GetMulticastFlowsAdapter.OnMulticastFlowChanged += this.UpdateTreeListVisbleWhenDtFilterChange;
            GetPullUpAvailableValueAdapter.OnPullupValueChanged += this.UpdateTreeListVisbleWhenDtFilterChange;
            EventLogManager.EventAdded += EventLogHandler_EventAdded;
            EventLogManager.EventCleared += EventLogHandler_EventCleared;
            EventLogManager.EventClockStatusCleared += EventLogHandler_EventClockStatusCleared;
            MatrixUCVM.OnReceiverOrTransmitterFilterChange += this.OnMatrixFilterChange;
        }

        /// <summary>
        /// Updates the interface list first, then refreshes the device list synchronously on the UI
        /// dispatcher, because the refresh clears and rebuilds bound collections.
        /// </summary>
        private void NetworkAddressChanged(object sender, EventArgs e)
        {
            // Should clear the 'Used in Another device' data
            this.configDanteInterfaceViewVM.UpdateDanteInterface();

            App.Current.Dispatcher.Invoke(() =>
            {
                this.RefreshDevicesAction();
            });
        }

        /// <summary>
        /// Only stores the values; they take effect the next time InitMatrixView creates a
        /// MatrixUCVM.
        /// </summary>
        private void OnMatrixFilterChange(string receiverFilter, string transmitterFilter)
        {
            this._receiverMatrixFilter = receiverFilter;
            this._transmitterMatrixFilter = transmitterFilter;
        }

        /// <summary>
        /// Chains to the parameterless constructor so the interface and filter events are wired
        /// first. InitialData creates the filter groups and the storage dispatcher is assigned
        /// before DiscoverJob starts, because loaded devices reach AddDeviceToTree, which reads
        /// those groups through DeviceFilterByAttributes.
        /// </summary>
        public DanteControllerContentVM(Window window) : this()
        {
            _currentWindow = window;
            DeviceInfoRightPannelView = new DeviceInfoRightPannelUC();
            DeviceInfoRightPannelView.DataContext = new DeviceInfoRightPannelUCVM();
            ClickTest = new RelayCommand(new Action<object>((object param) => { ClickTestFunction(); }));
            ClickCheckAll = new RelayCommand(new Action<object>((object param) => { ClickCheckAllFunction(); }));
            ClickUnCheckAll = new RelayCommand(new Action<object>((object param) => { ClickUnCheckAllFunction(); }));
            ClickSavePreset = new RelayCommand(new Action<object>((object param) => { ClickSavePresetFunction(); }));
            ClickConfigDanteInterface = new RelayCommand(new Action<object>((object param) => { ClickConfigDanteInterfaceFunction(); }));
            ClickLoadPreset = new RelayCommand(new Action<object>((object param) => { ClickLoadPresetFunction(); }));
            ClickClockStatusMonitor = new RelayCommand(new Action<object>((object param) => { ClickClockStatusMonitorFunction(); }));
            ClickEventLogOnTaskbar = new RelayCommand(new Action<object>((object param) => { ClickEventLogOnTaskbarFunction(); }));
            SelectTreeItem = new RelayCommand(new Action<object>((object param) => { SelectTreeItemFunction(param); }));
            DoubleClickDeviceToShowRightPannelCommand = new RelayCommand(new Action<object>((object param) => { DoubleClickDeviceToShowRightPannel(); }));
            ClearSearchFilter = new RelayCommand(new Action<object>((object param) => { ClearSearchFilterFunction(); }));
            HelpShortcutPress = new RelayCommand(new Action<object>((object param) => { HelpShortcutPressFunction(param); }));

            //Filter
            CheckBoxDeviceLockCommand = new RelayCommand(new Action<object>((object param) => { CheckBoxDeviceLockCommandFunction(param); }));
            CheckBoxSampleRateCommand = new RelayCommand(new Action<object>((object param) => { CheckBoxSampleRateCommandFunction(param); }));
            CheckBoxSyncToExternalCommand = new RelayCommand(new Action<object>((object param) => { CheckBoxSyncToExternalCommandFunction(param); }));
            CheckBoxLatencyCommand = new RelayCommand(new Action<object>((object param) => { CheckBoxLatencyCommandFunction(param); }));
            CheckBoxSubscriptionCommand = new RelayCommand(new Action<object>((object param) => { CheckBoxSubscriptionCommandFunction(param); }));
            CheckBoxTxMulticastFlowCommand = new RelayCommand(new Action<object>((object param) => { CheckBoxTxMulticastFlowCommandFunction(param); }));
            CheckBoxAES67Command = new RelayCommand(new Action<object>((object param) => { CheckBoxAES67CommandFunction(param); }));
            CheckBoxSampleRatePullUpCommand = new RelayCommand(new Action<object>((object param) => { CheckSampleRatePullUpCommandFunction(param); }));
            CheckUncheckPreferredMasterCommand = new RelayCommand(new Action<object>((object p) => { CheckUncheckPreferredMasterCommandFunction(p); }));
            CheckUncheckEnableSyncToExternalCommand = new RelayCommand(new Action<object>((object p) => { CheckUncheckEnableSyncToExternalCommandFunction(p); }));
            ClickRefreshButton = new RelayCommand(new Action<object>((object p) => { this.RefreshDevicesAction(); }));
            
            ClickHelp = new RelayCommand(new Action<object>((object param) => { ClickHelpFunction(); }));
            this._listSearchItems = new ObservableCollection<string>();
            this._listSearchItems.CollectionChanged += _listSearchItems_CollectionChanged;
            // The filter reads each device's IsShouldHidden flag, which the filter passes set; the
            // view shows changes only after Refresh is called.
            this.DevicesCollectionView = CollectionViewSource.GetDefaultView(Storage.Repository.Storage.Devices);
            this.DevicesCollectionView.Filter = this.OnFilterMovie;
            Storage.Repository.Storage.DeviceLoaded += Storage_DeviceLoaded;
            Storage.Repository.Storage.DispacherThread = System.Windows.Application.Current.Dispatcher;
            GetTxChannelsAdapter.OnTransmitterChannelNameChanged += OnChannelNameFunctionChanged;
            GetRxChannelsAdapter.OnRecieverChannelNameChanged += OnChannelNameFunctionChanged;
            GetClockAdapter.OnPrimaryClockStatusChanged += OnPrimaryClockStatusChanged;
            DeviceInfoRightPannelUCVM.SendBackCurrentDeviceToMainView += this.OnSendBackCurrentDeviceToMainView;
            DeviceInfoRightPannelUCVM.SendBackNewDeviceNameToMainView += this.OnSendBackNewDeviceNameToMainView;
            DeviceInfoRightPannelUCVM.UpdateListVisibleItemsBeforeRenameDevice += this.UpdateListVisibleItemsBeforeRenameDevice;
            DeviceInfoRightPannelUCVM.TabIndexChangeCallBack += this.UpdateDeviceTabIndexFunction;
            PresetProgressViewVM.UpdateListVisibleItemsBeforeRenameDevice += this.UpdateListVisibleItemsBeforeRenameDevice;
            // Must run before discovery starts; DeviceFilterByAttributes dereferences every filter
            // group and would fail on a null group.
            this.InitialData();
            this._cts = new CancellationTokenSource();
            Registeration.Instance.Initiate();
            DiscoverJob.Instance.Start(this._cts);
            
            this.Events = new ObservableCollection<DanteController.Model.EventLog.Event>();
            this.EventsView = CollectionViewSource.GetDefaultView(this.Events);
            this.EventsView.Filter = this.EventsFilterFunction;

            // The interface queries run on a pool thread so that the constructor returns without
            // waiting for them.
            Task.Run(() =>
            {
                DanteHelper.GetNetworkInterfaces();
                DanteHelper.Instance.GetCurrentDanteInterfacesStatus();
            });
        }

        ~DanteControllerContentVM() 
        {
            RemoveAllRegisteredEvents();
        }

        /// <summary>
        /// Undoes the subscriptions made in both constructors; when a new static subscription is
        /// added there, its removal belongs here as well.
        /// </summary>
        private void RemoveAllRegisteredEvents() {
            this._listSearchItems.CollectionChanged -= _listSearchItems_CollectionChanged;
            GetDanteInterfaceAdapter.OnDanteAvailableInterfaceChanged -= OnDanteAvailableInterfaceChanged;

            this.configDanteInterfaceViewVM.DanteInterfaceLightStateChanged -= ChangeDanteInterfaceLight;
            this.configDanteInterfaceViewVM.ApplyDanteInterfaceEvent -= this.OnApplyDanteInterface;
            DanteHelper.CheckDanteInterfacesIsUpDelegateHandler -= this.configDanteInterfaceViewVM.CheckDanteInterfacesIsUp;

            GetDanteInterfaceAdapter.OnDanteConfiguredInterfaceChanged -= this.configDanteInterfaceViewVM.OnDanteConfiguredInterfaceChanged;
            NetworkChange.NetworkAddressChanged -= this.NetworkAddressChanged;
            DanteHelper.Instance.DisconnectNetworkEvent -= this.OnNetworkDisconnected;

            MatrixUCVM.UpdateCurrentDeviceInRightPannelEvent -= UpdateCurrentDeviceInRightPannelHandler;

            GetSampleRateAdapter.OnSampleRateChanged -= this.UpdateTreeListVisbleWhenDtFilterChange;
            GetClockAdapter.OnSyncToExternaleChanged -= this.UpdateTreeListVisbleWhenDtFilterChange;
            GetLockStatusAdapter.OnDeviceLockChanged -= this.UpdateTreeListVisbleWhenDtFilterChange;
            GetCurrentLatency.OnLatencykChanged -= this.UpdateTreeListVisbleWhenDtFilterChange;
            GetMulticastFlowsAdapter.OnMulticastFlowChanged -= this.UpdateTreeListVisbleWhenDtFilterChange;
            GetPullUpAvailableValueAdapter.OnPullupValueChanged -= this.UpdateTreeListVisbleWhenDtFilterChange;
            EventLogManager.EventAdded -= EventLogHandler_EventAdded;
            EventLogManager.EventCleared -= EventLogHandler_EventCleared;
            EventLogManager.EventClockStatusCleared -= EventLogHandler_EventClockStatusCleared;
            MatrixUCVM.OnReceiverOrTransmitterFilterChange -= this.OnMatrixFilterChange;
            GetTxChannelsAdapter.OnTransmitterChannelNameChanged -= OnChannelNameFunctionChanged;
            GetRxChannelsAdapter.OnRecieverChannelNameChanged -= OnChannelNameFunctionChanged;
            GetClockAdapter.OnPrimaryClockStatusChanged -= OnPrimaryClockStatusChanged;
            DeviceInfoRightPannelUCVM.SendBackCurrentDeviceToMainView -= this.OnSendBackCurrentDeviceToMainView;
            DeviceInfoRightPannelUCVM.SendBackNewDeviceNameToMainView -= this.OnSendBackNewDeviceNameToMainView;
            DeviceInfoRightPannelUCVM.UpdateListVisibleItemsBeforeRenameDevice -= this.UpdateListVisibleItemsBeforeRenameDevice;
            PresetProgressViewVM.UpdateListVisibleItemsBeforeRenameDevice -= this.UpdateListVisibleItemsBeforeRenameDevice;
            Storage.Repository.Storage.DeviceLoaded -= Storage_DeviceLoaded;
            DeviceInfoRightPannelUCVM.TabIndexChangeCallBack -= this.UpdateDeviceTabIndexFunction;
        }
        #endregion

        #region public function

        public void Dispose()
        {
            RemoveAllRegisteredEvents();
        }

        private void UpdateDeviceTabIndexFunction(int tabIndex)
        {
            this._tabIndex = tabIndex;
        }

        /// <summary>
        /// Raised by the right panel and the preset progress view before a device is renamed;
        /// removes the entry keyed by the old name from _visibleItems so the renamed device is
        /// rebuilt under its new key.
        /// </summary>
        private void UpdateListVisibleItemsBeforeRenameDevice(string deviceName)
        {
            this._visibleItems.Remove(deviceName);
            this._visibleItems.Remove(deviceName);
        }
        /// <summary>
        /// Static, so overlapping calls of the handler from any instance run one at a time.
        /// </summary>
        private static object _lockInterfaces = new object();
        /// <summary>
        /// Hides the primary icon when the list is empty and shows the count badge only when there
        /// is more than one entry; the counts include entries named "None". Those entries are then
        /// dropped before the list goes to the interface view model. Example: ["None", "eth0"]
        /// gives a visible icon, a visible count badge and a one-item list.
        /// </summary>
        private void OnDanteAvailableInterfaceChanged(List<DanteInterface> interfaces)
        {
            lock (_lockInterfaces) { 
                if (interfaces.Count == 0)
                {
                    this.PrimaryIconVisibility = Visibility.Hidden;
                }
                else
                {
                    this.PrimaryIconVisibility = Visibility.Visible;

                    if (interfaces.Count > 1)
                    {
                        this.ShowNumberInterface = Visibility.Visible;
                    }
                    else
                    {
                        this.ShowNumberInterface = Visibility.Collapsed;

                    }
                }

                List<DanteInterface> danteInterfaceLst = new List<DanteInterface>();
                foreach (var item in interfaces)
                {
                    if (item.Name != "None")
                    {
                        danteInterfaceLst.Add(item);
                    }
                }
                this.configDanteInterfaceViewVM.AddDanteInterface(danteInterfaceLst);
            }
        }
     


        /// <summary>
        /// Only the exact string "Online" opens online help; any other parameter, including null,
        /// opens offline help.
        /// </summary>
        private void HelpShortcutPressFunction(object param)
        {
            if ("Online".Equals(param))
            {
                HelpViewVM.OnlineHelpClickFunction();
            }
            else
            {
                HelpViewVM.OfflineHelpClickFunction();
            }
        }

        /// <summary>
        /// Compares the current label with the label of the device that changed; when they differ
        /// it rebuilds the label from every stored device whose primary status is "Master".
        /// Example: with masters A and B the label is "A, B", which never equals a single device's
        /// label, so every change rebuilds it; with only A as master and A reporting again, nothing
        /// changes.
        /// </summary>
        public void OnPrimaryClockStatusChanged(Device masterClockDevice)
        {
            if (!_currentMasterClock.Equals(buildMasterClock(masterClockDevice)))
            {
                CurrentMasterClock = _updating;
                StringBuilder masterClock = new StringBuilder();
                foreach (Device device in Storage.Repository.Storage.Devices)
                {
                    if (device.ClockStatus.PrimaryStatus != null && device.ClockStatus.PrimaryStatus.Equals("Master"))
                    {
                        masterClock.Append(buildMasterClock(device)).Append(", ");
                    }
                }
                // With no master found the builder is empty and the label becomes an empty string,
                // not _unknown.
                if (masterClock.Length > 0)
                {
                    // Delete two character ", "
                    masterClock.Remove(masterClock.Length - 2, 2);
                }
                CurrentMasterClock = masterClock.ToString();
            }
        }


        /// <summary>
        /// Returns the device name, followed by the localized pull-up description in parentheses
        /// only when pull-up is enabled and the value is not PullUpEnum.None; for example "Desk" or
        /// "Desk (x)".
        /// </summary>
        private string buildMasterClock(Device device) {
            StringBuilder sb = new StringBuilder();
            sb.Append(device.DeviceInfo.Name);
            if (device.DeviceInfo.IsPullUpEnabled)
            {
                if (!PullUpEnum.None.Equals(device.DeviceInfo.PullUp))
                {
                    sb.Append(" (").Append(ConverterHelper.GetUIString(EnumUtils.GetEnumDescription(device.DeviceInfo.PullUp))).Append(")");
                }
            }
            return sb.ToString();
        }

        /// <summary>
        /// The parameter is routed event arguments whose OriginalSource is the bound device. Sends
        /// 1 when the device's SyncToExternal is Active and 0 otherwise, then reruns the filter
        /// pass because sync-to-external is one of the filter attributes.
        /// </summary>
        private void CheckUncheckEnableSyncToExternalCommandFunction(object param)
        {
            Device device = (param as RoutedEventArgs).OriginalSource as Device;
            int state = device.ClockStatus.SyncToExternal == ActiveEnum.Active ? 1 : 0;
            DanteHelper.Instance.SetClockEnableSyncToExternal(device.DeviceInfo.Name, state);
            this.UpdateTreeListVisbleWhenDtFilterChange();
        }

        /// <summary>
        /// Same pattern for preferred master, which is not a filter attribute, so no filter pass
        /// follows.
        /// </summary>
        private void CheckUncheckPreferredMasterCommandFunction(object param)
        {
            Device device = (param as RoutedEventArgs).OriginalSource as Device;
            int state = device.ClockStatus.PreferredMaster == ActiveEnum.Active ? 1 : 0;
            DanteHelper.Instance.SetClockPreferMaster(device.DeviceInfo.Name, state);
        }

        private void OnNetworkDisconnected(object sender, System.EventArgs ev)
        {
            System.Windows.Application.Current.Dispatcher.Invoke(() =>
            {
            });
        }

        /// <summary>
        /// Rebuilds the device list on the UI dispatcher after new interface settings are applied.
        /// </summary>
        private void OnApplyDanteInterface(object sender, System.EventArgs ev)
        {

            System.Windows.Application.Current.Dispatcher.Invoke(() =>
            {
                this.RefreshDevicesAction();
            });
        }

        /// <summary>
        /// The GUI is flushed before rediscovery is requested because AddDeviceToTree skips any
        /// name already in TreeCollection; an uncleared tree would keep stale device nodes. The
        /// right panel then gets an empty view model until devices load again.
        /// </summary>
        public void RefreshDevicesAction()
        {
            this.ResetMasterClock();
            this.FlushOutGui();
            DanteHelper.Instance.RefreshAllDevicesAction();
            // Clear the right pannel
            this.DeviceInfoRightPannelView.DataContext = new DeviceInfoRightPannelUCVM();
        }

        private void ResetMasterClock()
        {
            this.CurrentMasterClock = _unknown;
        }

        /// <summary>
        /// Disposes the previous flow view model, installs an empty FlowUC over the now empty tree
        /// and clears both channel maps; InitMatrixView(null) then builds a matrix over the empty
        /// visible map. The refresh button is disabled for the duration of the flush.
        /// </summary>
        public void FlushOutGui()
        {
            this.IsEnableRefreshButton = false;
            this.TreeCollection.Clear();

            var flowUCVM = GraphicView?.DataContext as FlowUCVM;
            flowUCVM?.Dispose();
            // Create a blank FlowUC
            var treeViewModel = new FlowUCVM(TreeCollection);
            this.GraphicView = new DanteControllerFlow.View.FlowUC()
            {
                DataContext = treeViewModel
            };
            // To reset all device in tree list
            this._visibleItems?.Clear();
            this._hiddenItems?.Clear();
            this.InitMatrixView(null);
            this.IsEnableRefreshButton = true;
        }

        /// <summary>
        /// A group filters only while IsSelected is true, and IsSelected is true when at least one
        /// of its checkboxes is checked; unchecking the last box turns the group off instead of
        /// hiding every device. The seven handlers below repeat this for their own groups.
        /// </summary>
        private void CheckBoxDeviceLockCommandFunction(object param)
        {
            bool isChecked = false;
            foreach (var item in this.DeviceLockFilterGroup.DeviceLockFilters)
            {
                if (item.Value.IsChecked)
                {
                    isChecked = true;
                    break;
                }
            }
            this.DeviceLockFilterGroup.IsSelected = isChecked;
            this.UpdateTreeListVisbleWhenDtFilterChange();
        }

        private void CheckBoxSampleRateCommandFunction(object param)
        {
            bool isChecked = false;
            foreach (var item in this.SampleRateFilterGroup.SampleRateFilters)
            {
                if (item.Value.IsChecked)
                {
                    isChecked = true;
                    break;
                }
            }
            this.SampleRateFilterGroup.IsSelected = isChecked;
            this.UpdateTreeListVisbleWhenDtFilterChange();
        }

        private void CheckBoxSyncToExternalCommandFunction(object param)
        {
            bool isChecked = false;
            foreach (var item in this.SyncToExternalFilterGroup.SyncToExternalkFilters)
            {
                if (item.Value.IsChecked)
                {
                    isChecked = true;
                    break;
                }
            }

            this.SyncToExternalFilterGroup.IsSelected = isChecked;
            this.UpdateTreeListVisbleWhenDtFilterChange();
        }

        private void CheckBoxLatencyCommandFunction(object param)
        {
            bool isChecked = false;
            foreach (var item in this.LatencyFilterGroup.LatencyFilters)
            {
                if (item.Value.IsChecked)
                {
                    isChecked = true;
                    break;
                }
            }

            this.LatencyFilterGroup.IsSelected = isChecked;
            this.UpdateTreeListVisbleWhenDtFilterChange();
        }

        private void CheckBoxSubscriptionCommandFunction(object param)
        {
            bool isChecked = false;
            foreach (var item in this.SubscriptionsFilterGroup.SubscriptionskFilters)
            {
                if (item.Value.IsChecked)
                {
                    isChecked = true;
                    break;
                }
            }

            this.SubscriptionsFilterGroup.IsSelected = isChecked;
            this.UpdateTreeListVisbleWhenDtFilterChange();
        }

        private void CheckBoxTxMulticastFlowCommandFunction(object param)
        {
            bool isChecked = false;
            foreach (var item in this.TxMulticastFlowFilterGroup.TxMulticastFlowFilters)
            {
                if (item.Value.IsChecked)
                {
                    isChecked = true;
                    break;
                }
            }

            this.TxMulticastFlowFilterGroup.IsSelected = isChecked;
            this.UpdateTreeListVisbleWhenDtFilterChange();
        }

        private void CheckBoxAES67CommandFunction(object param)
        {
            bool isChecked = false;
            foreach (var item in this.AES67FilterGroup.AES67Filters)
            {
                if (item.Value.IsChecked)
                {
                    isChecked = true;
                    break;
                }
            }

            this.AES67FilterGroup.IsSelected = isChecked;
            this.UpdateTreeListVisbleWhenDtFilterChange();
        }

        private void CheckSampleRatePullUpCommandFunction(object param)
        {
            bool isChecked = false;
            foreach (var item in this.SampleRatePullupFilterGroup.SampleRatePullupFilters)
            {
                if (item.Value.IsChecked)
                {
                    isChecked = true;
                    break;
                }
            }

            this.SampleRatePullupFilterGroup.IsSelected = isChecked;
            this.UpdateTreeListVisbleWhenDtFilterChange();
        }

        /// <summary>
        /// Combines groups with AND and checkboxes within a group with OR. Returns the stored
        /// device with IsShouldHidden set, a new hidden device when storage is empty, or null when
        /// the name is not found (callers stop at null). Example: with the lock group selected and
        /// only one lock value checked, a device with a different lock value is hidden even if
        /// every other group passes.
        /// </summary>
        private Device DeviceFilterByAttributes(string deviceName)
        {
            if (Storage.Repository.Storage.Devices.Count() == 0)
            {
                return new Device() { IsShouldHidden = true };
            }
            Device device = null;
            foreach (Device d in Storage.Repository.Storage.Devices)
            {
                if (d.DeviceInfo.Name.Equals(deviceName))
                {
                    device = d;
                    break;
                }
            }
            if (device == null)
            {
                return null;
            }
            // Reset before the checks so that a result from an earlier pass cannot keep the device
            // hidden.
            device.IsShouldHidden = false;
            bool isChecked = false;

            // Check Device Lock Filter
            if (this._deviceLockFilterGroup.IsSelected)
            {
                foreach (var dl in this._deviceLockFilterGroup.DeviceLockFilters)
                {
                    if (dl.Value.IsChecked && dl.Key == device.DeviceInfo.DeviceLock)
                    {
                        isChecked = true;
                        break;
                    }
                }

                if (!isChecked)
                {
                    device.IsShouldHidden = true;
                }
            }

            //Check Sample Rate filter
            isChecked = false;
            if (this._sampleRateFilterGroup.IsSelected)
            {
                foreach (var sr in this._sampleRateFilterGroup.SampleRateFilters)
                {
                    if (sr.Value.IsChecked && sr.Key == device.DeviceInfo.SampleRate)
                    {
                        isChecked = true;
                        break;
                    }
                }

                if (!isChecked)
                {
                    device.IsShouldHidden = true;
                }
            }

            //Sync To External Filter
            isChecked = false;
            if (this._syncToExternalFilterGroup.IsSelected)
            {
                foreach (var item in this._syncToExternalFilterGroup.SyncToExternalkFilters)
                {
                    if (item.Value.IsChecked && item.Key == device.ClockStatus.SyncToExternal)
                    {
                        isChecked = true;
                        break;
                    }
                }

                if (!isChecked)
                {
                    device.IsShouldHidden = true;
                }
            }

            // Latency filter
            isChecked = false;
            if (this._latencyFilterGroup.IsSelected)
            {
                foreach (var item in this._latencyFilterGroup.LatencyFilters)
                {
                    if (item.Value.IsChecked && item.Key == device.NetworkStatus.LatencySetting)
                    {
                        isChecked = true;
                        break;
                    }
                }

                if (!isChecked)
                {
                    device.IsShouldHidden = true;
                }
            }

            // Subsription Status filter
            isChecked = false;
            // The device passes if any of its subscription statuses equals any checked key; a
            // checked Incomplete key also accepts Switching. Example: statuses {Switching} with
            // only Incomplete checked passes; with only a different key checked it fails. The
            // break leaves only the inner loop, but isChecked stays true.
            if (this._subscriptionsFilterGroup.IsSelected)
            {
                foreach (var item in this._subscriptionsFilterGroup.SubscriptionskFilters)
                {
                    if (item.Value.IsChecked)
                    {
                        foreach (var Item in device.SubscriptionStatuses)
                        {
                            if (item.Key == ConnectToStatusEnum.Incomplete)
                            {
                                if (Item.Value == ConnectToStatusEnum.Incomplete || Item.Value == ConnectToStatusEnum.Switching) //Switching is a sub status of Incomplete
                                {
                                    isChecked = true;
                                    break;
                                }
                                continue;
                            }
                            else if (item.Key == Item.Value)
                            {
                                isChecked = true;
                                break;
                            }
                        }
                    }
                }
                if (!isChecked)
                {
                    device.IsShouldHidden = true;
                }
            }

            // Check Multicast Flow filter
            isChecked = false;
            if (this._txMulticastFlowFilterGroup.IsSelected)
            {
                foreach (var mc in this._txMulticastFlowFilterGroup.TxMulticastFlowFilters)
                {
                    // The checked keys are not compared with the device here: any checked entry
                    // lets through a device with at least one multicast flow, so a device with no
                    // flows is hidden whenever the group is selected.
                    if (mc.Value.IsChecked && device.MulticastFlows.Count >= 1)
                    {
                        isChecked = true;
                        break;
                    }
                }

                if (!isChecked)
                {
                    device.IsShouldHidden = true;
                }
            }

            //Check AES67 filter
            isChecked = false;
            if (this._aES67FilterGroup.IsSelected)
            {
                foreach (var aes in this._aES67FilterGroup.AES67Filters)
                {
                    if (aes.Value.IsChecked && device.ClockStatus.AESStatus == aes.Key)
                    {
                        isChecked = true;
                        break;
                    }
                }

                if (!isChecked)
                {
                    device.IsShouldHidden = true;
                }
            }

            //Check Sample Rate Pull Up filter
            isChecked = false;
            if (this._sampleRatePullupFilterGroup.IsSelected)
            {
                foreach (var sp in this._sampleRatePullupFilterGroup.SampleRatePullupFilters)
                {
                    if (sp.Value.IsChecked && device.DeviceInfo.PullUp == sp.Key)
                    {
                        isChecked = true;
                        break;
                    }
                }

                if (!isChecked)
                {
                    device.IsShouldHidden = true;
                }
            }

            return device;
        }

        /// <summary>
        /// Fresh groups start unselected; the Window constructor calls this before discovery
        /// starts.
        /// </summary>
        private void InitialData()
        {
            this._deviceLockFilterGroup = new DeviceLockFilterGroup();
            this._sampleRateFilterGroup = new SampleRateFilterGroup();
            this._syncToExternalFilterGroup = new SyncToExternalFilterGroup();
            this._latencyFilterGroup = new LatencyFilterGroup();
            this._subscriptionsFilterGroup = new SubscriptionsFilterGroup();
            this._txMulticastFlowFilterGroup = new TxMulticastFlowFilterGroup();
            this._aES67FilterGroup = new AES67FilterGroup();
            this._sampleRatePullupFilterGroup = new SampleRatePullupFilterGroup();
        }

        /// <summary>
        /// True when the text filter is non-empty or any group is selected; the search-term list is
        /// not part of this test.
        /// </summary>
        private bool ShouldEnableClearButton()
        {
            bool shouldEnableClearButton = false;
            if (!string.IsNullOrEmpty(_dtFilter))
            {
                shouldEnableClearButton = true;
            }
            else
            {
                if (_deviceLockFilterGroup.IsSelected)
                {
                    shouldEnableClearButton = true;
                }
                else if (_sampleRateFilterGroup.IsSelected)
                {
                    shouldEnableClearButton = true;
                }
                else if (_syncToExternalFilterGroup.IsSelected)
                {
                    shouldEnableClearButton = true;
                }
                else if (_latencyFilterGroup.IsSelected)
                {
                    shouldEnableClearButton = true;
                }
                else if (_subscriptionsFilterGroup.IsSelected)
                {
                    shouldEnableClearButton = true;
                }
                else if (_txMulticastFlowFilterGroup.IsSelected)
                {
                    shouldEnableClearButton = true;
                }
                else if (_aES67FilterGroup.IsSelected)
                {
                    shouldEnableClearButton = true;
                }
                else if (_sampleRatePullupFilterGroup.IsSelected)
                {
                    shouldEnableClearButton = true;
                }
            }
            return shouldEnableClearButton;
        }

        /// <summary>
        /// Finds the device root by DeviceName, then the child with the same type and channel id,
        /// and sets its shown name to the label; an empty label gives the channel number padded to
        /// two digits, so 7 becomes "07" while 12 stays "12".
        /// </summary>
        public void OnChannelNameFunctionChanged(ChannelModel e, DanteTreeItemType channelType)
        {
            DanteTreeModel foundDeviceModelTree = this.TreeCollection.Where(d => d.DeviceName == e.DeviceName)?.First()
                                                            ?.Children?.Where(t => t.Type == channelType && t.ChannelId == e.ChannelNumber)?.First();
            foundDeviceModelTree.NameShowOnTree = string.IsNullOrEmpty(e.ChannelLabel) ? foundDeviceModelTree.ChannelId.ToString().Length < 2 ? "0" + foundDeviceModelTree.ChannelId.ToString() : foundDeviceModelTree.ChannelId.ToString() : e.ChannelLabel;
        }

        /// <summary>
        /// Storage raises this with the device name; the tree is changed synchronously on the UI
        /// dispatcher because TreeCollection is bound.
        /// </summary>
        private void Storage_DeviceLoaded(object sender, string e)
        {
            System.Windows.Application.Current.Dispatcher.Invoke(() =>
            {
                this.AddDeviceToTree(e);
            });
        }

        /// <summary>
        /// Filter predicate for DevicesCollectionView; hidden devices drop out of the bound device
        /// list.
        /// </summary>
        private bool OnFilterMovie(object item)
        {
            return !((Device)item).IsShouldHidden;
        }

        /// <summary>
        /// Keeps events whose type, taken as an integer, is at least EventTypeFilter; for example a
        /// threshold of 0 keeps every type with a non-negative value.
        /// </summary>
        private bool EventsFilterFunction(object item)
        {
            return (int)((DanteController.Model.EventLog.Event)item).Type >= this.EventTypeFilter;
        }

        /// <summary>
        /// Unchecks every box and deselects every group, then empties DtFilter. The DtFilter setter
        /// already runs the visibility pass and the explicit call at the end runs it once more. The
        /// search-term list is left as it is.
        /// </summary>
        private void ClearSearchFilterFunction()
        {
            foreach (var lockFilter in this.DeviceLockFilterGroup.DeviceLockFilters)
            {
                if (lockFilter.Value.IsChecked)
                {
                    lockFilter.Value.IsChecked = false;
                }
            }
            this.DeviceLockFilterGroup.IsSelected = false;


            foreach (var rateFilter in this.SampleRateFilterGroup.SampleRateFilters)
            {
                if (rateFilter.Value.IsChecked)
                {
                    rateFilter.Value.IsChecked = false;
                }
            }
            this.SampleRateFilterGroup.IsSelected = false;

            foreach (var syncFilter in this.SyncToExternalFilterGroup.SyncToExternalkFilters)
            {
                if (syncFilter.Value.IsChecked)
                {
                    syncFilter.Value.IsChecked = false;
                }
            }
            this.SyncToExternalFilterGroup.IsSelected = false;

            foreach (var latencyFilter in this.LatencyFilterGroup.LatencyFilters)
            {
                if (latencyFilter.Value.IsChecked)
                {
                    latencyFilter.Value.IsChecked = false;
                }
            }
            this.LatencyFilterGroup.IsSelected = false;

            foreach (var subscription in this.SubscriptionsFilterGroup.SubscriptionskFilters)
            {
                if (subscription.Value.IsChecked)
                {
                    subscription.Value.IsChecked = false;
                }
            }
            this.SubscriptionsFilterGroup.IsSelected = false;

            foreach (var multicast in this.TxMulticastFlowFilterGroup.TxMulticastFlowFilters)
            {
                if (multicast.Value.IsChecked)
                {
                    multicast.Value.IsChecked = false;
                }
            }
            this.TxMulticastFlowFilterGroup.IsSelected = false;

            foreach (var aes67 in this.AES67FilterGroup.AES67Filters)
            {
                if (aes67.Value.IsChecked)
                {
                    aes67.Value.IsChecked = false;
                }
            }
            this.AES67FilterGroup.IsSelected = false;

            foreach (var sampleRatePullup in this.SampleRatePullupFilterGroup.SampleRatePullupFilters)
            {
                if (sampleRatePullup.Value.IsChecked)
                {
                    sampleRatePullup.Value.IsChecked = false;
                }
            }
            this.SampleRatePullupFilterGroup.IsSelected = false;

            this.DtFilter = "";
            this.IsEnableClearFilterButton = false;
            this.UpdateTreeListVisbleWhenDtFilterChange();
        }

        /// <summary>
        /// Builds a new right panel control and shows the first entry of Devices in it, or an empty
        /// view model when that list is null or empty.
        /// </summary>
        public void OnDeviceRoutingChanged(string DeviceName)
        {
            System.Windows.Application.Current.Dispatcher.Invoke(() =>
            {
                this.DeviceInfoRightPannelView = new DeviceInfoRightPannelUC();
                if (this.Devices != null && this.Devices.Count() > 0)
                {
                    this.DeviceInfoRightPannelView.DataContext = new DeviceInfoRightPannelUCVM(this.Devices[0], Storage.Repository.Storage.Devices, this._currentWindow);
                }
                else
                {
                    this.DeviceInfoRightPannelView.DataContext = new DeviceInfoRightPannelUCVM();
                }
            });
        }

        /// <summary>
        /// Receiver and device nodes open the receive tab (index 0) and transmitter nodes the
        /// transmit tab (index 1) of the owning device; root, flow and other nodes are ignored. The
        /// device is looked up in storage by name.
        /// </summary>
        private void SelectTreeItemFunction(object param)
        {
            var e = (RoutedEventArgs)param;
            string selectedDeviceName = "";
            int selectedTabIndex = 0;
            DanteTreeModel tree = (DanteTreeModel)e.OriginalSource;
            switch (tree.Type)
            {
                case DanteTreeItemType.Root:
                    return;
                case DanteTreeItemType.Receiver:
                    selectedDeviceName = tree.Parent.Name;
                    break;
                case DanteTreeItemType.Transmitter:
                    selectedTabIndex = 1;
                    selectedDeviceName = tree.Parent.Name;
                    break;
                case DanteTreeItemType.Device:
                    selectedDeviceName = tree.Name;
                    break;
                case DanteTreeItemType.Flow:
                default:
                    return;
            }

            DeviceInfoRightPannelUCVM deviceInfoRightVM = new DeviceInfoRightPannelUCVM(Storage.Repository.Storage[selectedDeviceName], Storage.Repository.Storage.Devices, this._currentWindow);
            DeviceInfoRightPannelView.DataContext = deviceInfoRightVM;
            deviceInfoRightVM.SelectedTabIndex = selectedTabIndex;

        }

        /// <summary>
        /// Raised by the matrix view: shows the named device on the given tab, then expands the
        /// device information panel.
        /// </summary>
        private void UpdateCurrentDeviceInRightPannelHandler(object deviceName, int index)
        {
            DeviceInfoRightPannelUCVM deviceInfoRightVM = new DeviceInfoRightPannelUCVM(Storage.Repository.Storage[deviceName as string], Storage.Repository.Storage.Devices, this._currentWindow);
            DeviceInfoRightPannelView.DataContext = deviceInfoRightVM;
            deviceInfoRightVM.SelectedTabIndex = index;
            this.DoubleClickDeviceToShowRightPannel();
        }

        private void DoubleClickDeviceToShowRightPannel()
        {
            this.IsExpandedDeviceInfoExpander = true;
        }

        /// <summary>
        /// Reads the chosen file as an XML Preset and opens the load dialog with the stored devices
        /// and the preset's devices. Any exception while reading or while the nested dialogs run
        /// ends in the same format-error message box.
        /// </summary>
        private void ClickLoadPresetFunction()
        {
            OpenFileDialog loadPresetDialog = new OpenFileDialog();
            loadPresetDialog.Multiselect = false;
            loadPresetDialog.Filter = "System Settings files (*.xml)|*.xml|All files (*.*)|*.*";
            loadPresetDialog.FilterIndex = 0;
            loadPresetDialog.RestoreDirectory = true;
            if (loadPresetDialog.ShowDialog() == true)
            {
                try
                {
                    Preset loadedPreset = null;
                    string fileName = loadPresetDialog.FileName;
                    XmlSerializer xmlSerializer = new XmlSerializer(typeof(Preset));
                    StreamReader reader = new StreamReader(fileName);
                    loadedPreset = (Preset)xmlSerializer.Deserialize(reader);
                    reader.Close();
                    LoadPresetView view = new LoadPresetView();
                    LoadPresetViewVM vm = new LoadPresetViewVM(Storage.Repository.Storage.Devices.ToList(), loadedPreset.Devices, loadPresetDialog.SafeFileName);

                    // Closing the load dialog opens, unless it was cancelled, a modal progress
                    // dialog fed with the mapping, parameters and issues chosen in the load
                    // dialog.
                    vm.ClosingRequest += (sender, e) =>
                    {
                        view.Close();

                        if (vm.IsCanceled)
                        {
                            return;
                        }
                        PresetProgressView progressView = new PresetProgressView();
                        PresetProgressViewVM vm1 = new PresetProgressViewVM(vm.PresetName, vm.DevicesMapWithPresets, vm.SelectParams, vm.PresetIssues);
                        vm1.ClosingRequest += (sender1, e1) =>
                        {
                            progressView.Close();
                        };
                        progressView.DataContext = vm1;
                        progressView.Owner = _currentWindow;
                        progressView.Style = _currentWindow.Style;
                        progressView.ShowDialog();
                    };
                    view.DataContext = vm;
                    view.Owner = _currentWindow;
                    view.Style = _currentWindow.Style;
                    view.ShowDialog();
                }
                catch (Exception)
                {
                    C1MessageBox.Show(_currentWindow, Help.GetUIString("THE_FORMAT_FILE_IS_NOT_CORRECT"),
                                      Help.GetUIString("ERROR"), MessageBoxButton.OK, MessageBoxImage.Error);
                    return;
                }
            }
        }

        /// <summary>
        /// Opens the save dialog modally over the current stored devices; the view model closes the
        /// window through ClosingRequest.
        /// </summary>
        private void ClickSavePresetFunction()
        {
            SavePresetView savePresetView = new SavePresetView();
            SavePresetViewVM vm = new SavePresetViewVM(Storage.Repository.Storage.Devices.ToList());
            vm.ClosingRequest += (sender, e) =>
            {
                savePresetView.Close();
            };
            savePresetView.DataContext = vm;
            savePresetView.Owner = _currentWindow;
            savePresetView.Style = _currentWindow.Style;
            savePresetView.ShowDialog();
        }

        /// <summary>
        /// Clears the clock indicator on opening and reuses one view model across openings;
        /// ResetClosingRequest is called before this view's close handler is attached. Any failure
        /// is logged rather than shown.
        /// </summary>
        private void ClickClockStatusMonitorFunction()
        {
            try
            {
                this.ClockStatusMonitorState = 0;
                ClockStatusMonitorView clockStatusMonitorView = new ClockStatusMonitorView();
                if (this._clockStatusMonitorViewVM == null)
                {
                    this._clockStatusMonitorViewVM = new ClockStatusMonitorViewVM(Storage.Repository.Storage.Devices, _currentWindow);
                }
                this._clockStatusMonitorViewVM.ResetClosingRequest();
                this._clockStatusMonitorViewVM.ClosingRequest += (sender, e) =>
                {
                    clockStatusMonitorView.Close();
                };
                clockStatusMonitorView.DataContext = this._clockStatusMonitorViewVM;
                clockStatusMonitorView.Owner = _currentWindow;
                clockStatusMonitorView.Style = _currentWindow.Style;
                clockStatusMonitorView.ShowDialog();
            }
            catch (Exception e)
            {
                _logger.Error(e);
            }
        }
        /// <summary>
        /// Shows the shared interface view model in a new modal window that closes on its
        /// ClosingRequest.
        /// </summary>
        private void ClickConfigDanteInterfaceFunction()
        {
            ConfigDanteInterfaceView configDanteInterfaceView = new ConfigDanteInterfaceView();
            this.configDanteInterfaceViewVM.ClosingRequest += (sender, e) =>
            {
                configDanteInterfaceView.Close();
            };
            configDanteInterfaceView.DataContext = this.configDanteInterfaceViewVM;
            configDanteInterfaceView.Owner = _currentWindow;
            configDanteInterfaceView.Style = _currentWindow.Style;
            configDanteInterfaceView.ShowDialog();
        }

        private void ClickHelpFunction()
        {
            HelpView helpView = new HelpView();
            HelpViewVM vm = new HelpViewVM();
            helpView.DataContext = vm;
            helpView.Owner = _currentWindow;
            helpView.Style = _currentWindow.Style;
            helpView.ShowDialog();
        }

        private void ClickEventLogOnTaskbarFunction()
        {
        }

        /// <summary>
        /// Updates the channel maps incrementally. Adding the first term hides visible channels
        /// that do not contain it; each later term widens the set by showing hidden channels that
        /// contain it. Removing the last term shows every channel; removing another term hides
        /// visible channels matching none of the rest. Example: terms ["mic"] hide "Out 1"; adding
        /// "out" shows it again. Only the first new or old item is read.
        /// </summary>
        private void _listSearchItems_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            List<string> listSearchNames = ListSearchItems.ToList();  
            switch (e.Action)
            {
                case NotifyCollectionChangedAction.Add:
                    {
                        // Add a filter name
                        // 0 -> 1
                        string name = e.NewItems[0] as string;
                        if(listSearchNames.Count == 1)
                        {
                            foreach (var item in this._visibleItems)
                            {
                                foreach (var channelsOfType in item.Value)
                                {
                                    // The inner dictionary is copied because the moves below
                                    // remove from it, and removing from a Dictionary while
                                    // enumerating it throws.
                                    var copyList = new Dictionary<int, DanteTreeModel>(channelsOfType.Value);
                                    foreach (var channelEntry in copyList)
                                    {
                                        if (channelEntry.Value.NameShowOnTree.IndexOf(name, StringComparison.OrdinalIgnoreCase) == -1)
                                        {
                                            channelEntry.Value.TreeVisible = false;
                                            this.AddNewChannelToItems(channelEntry.Value, ref _hiddenItems);
                                            this.RemoveAChannelFromItems(channelEntry.Value, ref _visibleItems);
                                        }
                                    }
                                }
                            }
                        } else
                        {
                            // 1 -> n
                            foreach (var item in this._hiddenItems)
                            {
                                foreach (var channelsOfType in item.Value)
                                {
                                    var copyList = new Dictionary<int, DanteTreeModel>(channelsOfType.Value);
                                    foreach (var channelEntry in copyList)
                                    {
                                        if (channelEntry.Value.NameShowOnTree.IndexOf(name, StringComparison.OrdinalIgnoreCase) != -1)
                                        {
                                            channelEntry.Value.TreeVisible = true;
                                            this.AddNewChannelToItems(channelEntry.Value, ref _visibleItems);
                                            this.RemoveAChannelFromItems(channelEntry.Value, ref _hiddenItems);
                                        }
                                    }
                                }
                            }
                        }
                        this.UpdateTreeListVisbleWhenChangeListItemSearch();
                    }
                    break;
                case NotifyCollectionChangedAction.Remove:
                    {
                        // Remove a filter name
                        // n -> n-1
                        string name = e.OldItems[0] as string;
                        // listSearchNames is read after the change, so a count of 0 here means the
                        // last term was just removed.
                        if (listSearchNames.Count == 0)
                        {
                            // 1 -> 0
                            foreach (var item in this._hiddenItems)
                            {
                                foreach (var channelsOfType in item.Value)
                                {
                                    var copyList = new Dictionary<int, DanteTreeModel>(channelsOfType.Value);
                                    foreach (var channelEntry in copyList)
                                    {
                                        channelEntry.Value.TreeVisible = true;
                                        this.AddNewChannelToItems(channelEntry.Value, ref _visibleItems);
                                    }
                                }
                            }
                            this._hiddenItems.Clear();
                        } 
                        else
                        {
                            // n -> n - 1
                            foreach (var item in this._visibleItems)
                            {
                                foreach (var channelsOfType in item.Value)
                                {
                                    var copyList = new Dictionary<int, DanteTreeModel>(channelsOfType.Value);
                                    foreach (var channelEntry in copyList)
                                    {
                                        if (!this.OverlapConditions(channelEntry.Value.NameShowOnTree, listSearchNames))
                                        {
                                            channelEntry.Value.TreeVisible = false;
                                            this.AddNewChannelToItems(channelEntry.Value, ref _hiddenItems);
                                            this.RemoveAChannelFromItems(channelEntry.Value, ref _visibleItems);
                                        }
                                    }
                                }
                            }
                        }
                        this.UpdateTreeListVisbleWhenChangeListItemSearch();
                    }
                    break;
                case NotifyCollectionChangedAction.Reset:
                    {
                        this.UpdateTreeListVisbleWhenChangeListItemSearch();
                    }
                    break;
                default:
                    {
                        this.UpdateTreeListVisbleWhenChangeListItemSearch();
                    }
                    break;
            }
        }

        private bool _noResult;
        public bool NoResult
        {
            get { return _noResult; }
            set { _noResult = value; OnPropertyChanged("NoResult"); }
        }

        private void ShowNoSearchResult(bool treeEmpty)
        {
            this.NoResult = treeEmpty;
        }

        /// <summary>
        /// True when any term appears in the name, ignoring case; for example "Mic 01" with ["out",
        /// "mic"] returns true.
        /// </summary>
        private bool OverlapConditions(string nameShowOnTree, List<string> conditions)
        {
            return conditions.FindAll(condition => { return nameShowOnTree.IndexOf(condition, StringComparison.OrdinalIgnoreCase) > -1; }).Count > 0;
        }

        /// <summary>
        /// Sets the flag on every node of each tree in the collection, depth first.
        /// </summary>
        private void SetTreeVisibilityRecursive(ObservableCollection<DanteTreeModel> treeL, bool isVisible)
        {
            foreach (DanteTreeModel tree in treeL)
            {
                tree.TreeVisible = isVisible;
                this.SetTreeVisibilityRecursive(tree.Children, isVisible);
            }
        }

        /// <summary>
        /// On the UI dispatcher, shows a route's visual only when the tree models at both its input
        /// and output channel are graphically visible, and hides it otherwise; routes without a
        /// visual are skipped.
        /// </summary>
        private void DetectRoute()
        {
            System.Windows.Application.Current.Dispatcher.Invoke(() =>
            {
                if (this._route != null)
                {
                    // check route list to show or not
                    this._route.Cast<FlowRouteVM>()
                               .ToList()
                               .ForEach(p =>
                               {
                                   // still show tree -> show route
                                   if (p.InputChannel.TreeModel.GraphicVisible && p.OutputChannel.TreeModel.GraphicVisible)
                                   {
                                       if (p.Visual != null)
                                       {
                                           p.Visual.Visibility = System.Windows.Visibility.Visible;
                                       }
                                   }
                                   else //search isn't show any visual
                                   {
                                       if (p.Visual != null)
                                       {
                                           p.Visual.Visibility = System.Windows.Visibility.Hidden;
                                       }
                                   }
                               });
                }
            });
        }

        /// <summary>
        /// The CollectionChanged handler is attached to the collection created in the Window
        /// constructor; the setter neither moves it nor raises a change notification.
        /// </summary>
        public ObservableCollection<string> ListSearchItems
        {
            get { return _listSearchItems; }
            set
            {
                _listSearchItems = value;
            }
        }

        /// <summary>
        /// Setting the filter runs the full visibility pass at once.
        /// </summary>
        public string DtFilter
        {
            get
            {
                return _dtFilter;
            }
            set
            {
                _dtFilter = value;
                OnPropertyChanged("DtFilter");
                this.UpdateTreeListVisbleWhenDtFilterChange();
            }
        }

        /// <summary>
        /// First pass: a root hidden by the attribute groups is hidden; otherwise it is visible if
        /// its name or any child's name contains the text, ignoring case. Example: "amp" shows
        /// "Stage-Amp", and shows "Desk" when it has a channel "Amp Feed". The first root whose
        /// device is not in storage ends the method and skips the later passes.
        /// </summary>
        private void UpdateTreeListVisbleWhenDtFilterChange()
        {
            if (this._dtFilter == null) { this._dtFilter = ""; }
            foreach (DanteTreeModel tree in this.TreeCollection)
            {
                Device device = this.DeviceFilterByAttributes(tree.DeviceName);
                if (device ==  null)
                {
                    // Don't find the specific device yet, so we don't need to access a null value
                    return;
                }
                if (device.IsShouldHidden)
                {
                    tree.TreeVisible = false;
                }
                else 
                {
                    var deviceName = tree.NameShowOnTree.ToUpper().Contains(this._dtFilter.ToUpper());
                    // if the device name is match the condition so don't filter the channels, otherwise, we will check the channel is match or not.
                    if (deviceName)
                    {
                        // init the current tree
                        tree.TreeVisible = deviceName;
                    }
                    else
                    {
                        var rootName = false;
                        foreach (var channel in tree.Children)
                        {
                            if (channel.NameShowOnTree.ToUpper().Contains(this._dtFilter.ToUpper()))
                            {
                                rootName = true;
                                break;
                            }
                        }
                        tree.TreeVisible = rootName;
                    }
                }
            }
            // Second pass: for a visible root, no search terms bring back every hidden channel,
            // while with terms the non-matching channels are hidden and the matching hidden ones
            // shown. A hidden root moves all of its channels to the hidden map.
            var treeEmpty = true;
            foreach (var root in TreeCollection)
            {
                // Ensures both maps have an entry for the device so the indexers below cannot
                // throw KeyNotFoundException.
                this.GetItemsByDeviceName(root.DeviceName, ref _hiddenItems);
                this.GetItemsByDeviceName(root.DeviceName, ref _visibleItems);
                // To check Visible device and check search conditions list
                if (root.TreeVisible)
                {
                    treeEmpty = false;
                    var listSearchNames = ListSearchItems.ToList();
                    if (listSearchNames.Count() == 0)
                    {
                        // Don't set any conditions, so get all channels in the hidden dict and add it into the visible dict
                        foreach (var channelsOfType in this._hiddenItems[root.DeviceName])
                        {
                            foreach (var channelEntry in new Dictionary<int, DanteTreeModel>(channelsOfType.Value))
                            {
                                channelEntry.Value.TreeVisible = true;
                                this.AddNewChannelToItems(channelEntry.Value, ref _visibleItems);
                                this.RemoveAChannelFromItems(channelEntry.Value, ref _hiddenItems);
                            }
                        }
                    } 
                    else
                    {
                        foreach (var channelsOfType in this._visibleItems[root.DeviceName])
                        {
                            foreach (var channelEntry in new Dictionary<int, DanteTreeModel>(channelsOfType.Value))
                            {
                                bool match = false;
                                foreach (string condition in listSearchNames)
                                {
                                    // To check condition in items
                                    if (channelEntry.Value.NameShowOnTree.IndexOf(condition, StringComparison.OrdinalIgnoreCase) > -1)
                                    {
                                        match = true;
                                        break;
                                    }
                                }
                                // If all conditions were not match so hide it
                                if (!match)
                                {
                                    channelEntry.Value.TreeVisible = false;
                                    this.AddNewChannelToItems(channelEntry.Value, ref _hiddenItems);
                                    this.RemoveAChannelFromItems(channelEntry.Value, ref _visibleItems);
                                }
                            }
                        }
                        foreach (var channelsOfType in this._hiddenItems[root.DeviceName])
                        {
                            foreach (var channelEntry in new Dictionary<int, DanteTreeModel>(channelsOfType.Value))
                            {
                                bool match = false;
                                foreach (string condition in listSearchNames)
                                {
                                    // To check condition in items
                                    if (channelEntry.Value.NameShowOnTree.IndexOf(condition, StringComparison.OrdinalIgnoreCase) > -1)
                                    {
                                        match = true;
                                        break;
                                    }
                                }
                                // If a condition matches so show it
                                if (match)
                                {
                                    channelEntry.Value.TreeVisible = true;
                                    this.AddNewChannelToItems(channelEntry.Value, ref _visibleItems);
                                    this.RemoveAChannelFromItems(channelEntry.Value, ref _hiddenItems);
                                }
                            }
                        }
                    }
                } else
                {
                    foreach (var channelsOfType in this._visibleItems[root.DeviceName])
                    {
                        foreach (var channelEntry in new Dictionary<int, DanteTreeModel>(channelsOfType.Value))
                        {
                            channelEntry.Value.TreeVisible = false;
                            this.AddNewChannelToItems(channelEntry.Value, ref _hiddenItems);
                            this.RemoveAChannelFromItems(channelEntry.Value, ref _visibleItems);
                        }
                    }
                }
                // To update is should hidden to hide device tab in matrix view
                Storage.Repository.Storage.Devices.Where(d => d.DeviceInfo.Name == root.DeviceName).First().IsShouldHidden = !root.TreeVisible;
            }
            this.ShowNoSearchResult(treeEmpty);

            this.IsEnableClearFilterButton = this.ShouldEnableClearButton();
            // Invoke runs the action inline when already on the UI thread; the device list is
            // refreshed against the new IsShouldHidden flags and the matrix is filtered by the
            // updated visible map.
            System.Windows.Application.Current.Dispatcher.Invoke(() =>
            {
                // Refesh device list - filter based on device visibility
                this.DevicesCollectionView?.Refresh();
                // Reset matrix view
                this._matrixUCVM?.FilterMatrixByReceiverValue(this._visibleItems);
            });
        }

        /// <summary>
        /// Same first pass as the text-filter update, but for a visible root it leaves the channel
        /// maps as _listSearchItems_CollectionChanged left them. It also does not refresh the
        /// device list or the matrix filter.
        /// </summary>
        private void UpdateTreeListVisbleWhenChangeListItemSearch()
        {
            if (this._dtFilter == null) { this._dtFilter = ""; }
            foreach (DanteTreeModel tree in this.TreeCollection)
            {
                this.GetItemsByDeviceName(tree.DeviceName, ref _hiddenItems);
                this.GetItemsByDeviceName(tree.DeviceName, ref _visibleItems);
                Device device = this.DeviceFilterByAttributes(tree.DeviceName);
                if (device == null)
                {
                    // Don't find the specific device yet, so we don't need to access a null value
                    return;
                }
                if (device.IsShouldHidden)
                {
                    tree.TreeVisible = false;
                }
                else
                {
                    var deviceName = tree.NameShowOnTree.ToUpper().Contains(this._dtFilter.ToUpper());
                    // if the device name is match the condition so don't filter the channels, otherwise, we will check the channel is match or not.
                    if (deviceName)
                    {
                        // init the current tree
                        tree.TreeVisible = deviceName;
                    }
                    else
                    {
                        var rootName = false;
                        foreach (var channel in tree.Children)
                        {
                            if (channel.NameShowOnTree.ToUpper().Contains(this._dtFilter.ToUpper()))
                            {
                                rootName = true;
                                break;
                            }
                        }
                        tree.TreeVisible = rootName;
                    }
                }
            }
            var treeEmpty = true;
            foreach (var root in TreeCollection)
            {
                // Hide the device when all of its channels are hidden
                var hiddenChannels = root.Children.Where(channel => !channel.TreeVisible);
                // A root is hidden when none of its children is visible; a device with no channels
                // matches too, since 0 equals 0.
                if (hiddenChannels.Count() == root.Children.Count())
                {
                    root.TreeVisible = false;
                }
                // To check Visible device and check search conditions list
                if (root.TreeVisible)
                {
                    treeEmpty = false;
                }
                else
                {
                    foreach (var channelsOfType in this._visibleItems[root.DeviceName])
                    {
                        foreach (var channelEntry in new Dictionary<int, DanteTreeModel>(channelsOfType.Value))
                        {
                            channelEntry.Value.TreeVisible = false;
                            this.AddNewChannelToItems(channelEntry.Value, ref _hiddenItems);
                            this.RemoveAChannelFromItems(channelEntry.Value, ref _visibleItems);
                        }
                    }
                }
                // To update is should hidden to hide device tab in matrix view
                Storage.Repository.Storage.Devices.Where(d => d.DeviceInfo.Name == root.DeviceName).First().IsShouldHidden = !root.TreeVisible;
            }
            this.ShowNoSearchResult(treeEmpty);

            this.IsEnableClearFilterButton = this.ShouldEnableClearButton();
        }

        public FrameworkElement GraphicView { get => _graphicView; set { _graphicView = value; OnPropertyChanged("GraphicView"); } }

        public MatrixUC2 MatrixView { get => _matrixView; set { _matrixView = value; OnPropertyChanged("MatrixView"); } }

        public bool IsInitiating { get => _initiating; set { _initiating = value; OnPropertyChanged("IsInitiating"); } }

        public bool IsEnableClearFilterButton { get => this._isEnableClearFilterButton; set { _isEnableClearFilterButton = value; OnPropertyChanged("IsEnableClearFilterButton"); } }
            
        public DeviceLockFilterGroup DeviceLockFilterGroup
        {
            get { return _deviceLockFilterGroup; }
            set { _deviceLockFilterGroup = value; OnPropertyChanged("DeviceLockFilterGroup"); }
        }

        public SampleRateFilterGroup SampleRateFilterGroup
        {
            get { return _sampleRateFilterGroup; }
            set { _sampleRateFilterGroup = value; OnPropertyChanged("SampleRateFilterGroup"); }
        }

        public SyncToExternalFilterGroup SyncToExternalFilterGroup
        {
            get { return _syncToExternalFilterGroup; }
            set { _syncToExternalFilterGroup = value; OnPropertyChanged("SyncToExternalFilterGroup"); }
        }

        public LatencyFilterGroup LatencyFilterGroup
        {
            get { return _latencyFilterGroup; }
            set { _latencyFilterGroup = value; OnPropertyChanged("LatencyFilterGroup"); }
        }

        public SubscriptionsFilterGroup SubscriptionsFilterGroup
        {
            get { return _subscriptionsFilterGroup; }
            set { _subscriptionsFilterGroup = value; OnPropertyChanged("SubscriptionsFilterGroup"); }
        }

        public TxMulticastFlowFilterGroup TxMulticastFlowFilterGroup
        {
            get { return _txMulticastFlowFilterGroup; }
            set { _txMulticastFlowFilterGroup = value; OnPropertyChanged("TxMulticastFlowFilterGroup"); }
        }

        public AES67FilterGroup AES67FilterGroup
        {
            get { return _aES67FilterGroup; }
            set { _aES67FilterGroup = value; }
        }

        public SampleRatePullupFilterGroup SampleRatePullupFilterGroup
        {
            get { return _sampleRatePullupFilterGroup; }
            set { _sampleRatePullupFilterGroup = value; OnPropertyChanged("SampleRatePullupFilterGroup"); }
        }

        public bool IsEnableRefreshButton { get => _isEnableRefreshButton; set { _isEnableRefreshButton = value; OnPropertyChanged("IsEnableRefreshButton"); } }

        #endregion

        #region private function
        /// <summary>
        /// Ignores names already in the tree, devices missing from storage and devices not
        /// connected. Builds the root with transmitter and then receiver children, puts every
        /// channel into the visible map, applies the filters, adds the root, drops roots whose
        /// device has left storage, then rebuilds the crosspoints, the flow view, the matrix view
        /// and the right panel selection.
        /// </summary>
        private void AddDeviceToTree(string dName)
        {
            // Each load turns the refresh button back on, which FlushOutGui disables.
            IsEnableRefreshButton = true;
            var date = DateTime.Now;

            // If has added device, don't add it anymore
            for (int i = 0; i < this.TreeCollection.Count; i++)
            {
                if (dName == this.TreeCollection[i].Name)
                {
                    return;
                }
            }

                Device device = Storage.Repository.Storage[dName];
                if (device == null)
                {
                    return;
                }

                if (!device.IsConnected)
                {
                    _logger.Debug(string.Format("Device '{0} is not connected, skip it..", device.DeviceInfo.Name));
                    return;
                }

            var root = new DanteTreeModel(null)
                {
                    Name = dName,
                    Type = DanteTreeItemType.Device,
                    IsChecked = true,
                    NameShowOnTree = dName,
                    DeviceName = dName
                };
                root.VisibilityChanged += Node_VisibilityChanged;

                var rec = new ObservableCollection<DanteTreeModel>();
                foreach (var item in new List<ChannelModel>(device.Transmitters))
                {
                    var channelName = !string.IsNullOrEmpty(item.ChannelLabel) ? item.ChannelLabel : item.ChannelNumber.ToString().Length >= 2 ? item.ChannelNumber.ToString() : "0" + item.ChannelNumber.ToString();
                    var fullName = !string.IsNullOrEmpty(item.ChannelLabel) ? item.DeviceName + " [" + item.ChannelLabel + "]" : item.DeviceName + " [" + (item.ChannelNumber.ToString().Length >= 2 ? item.ChannelNumber.ToString() : "0" + item.ChannelNumber.ToString()) + "]";
                    var channel = new DanteChannelTreeModel(root, item)
                    {
                        Name = item.DeviceName + " [" + item.NameShowOnTree + "]",
                        NameShowOnTree = item.NameShowOnTree,
                        Type = DanteTreeItemType.Transmitter,
                        IsChecked = true,
                        ChannelId = item.ChannelNumber,
                        DeviceName = dName
                    };
                    channel.VisibilityChanged += Node_VisibilityChanged;
                    rec.Add(channel);
                    // -- Add new Channel to visible items
                    this.AddNewChannelToItems(channel, ref _visibleItems);
                }

                var tran = new ObservableCollection<DanteTreeModel>();
                foreach (var item in new List<ChannelModel>(device.Receivers))
                {
                    var channelName = item.NameShowOnTree;
                    var fullName = item.DeviceName + " [" + item.ChannelLabel + "]";
                    var channel = new DanteChannelTreeModel(root, item)
                    {
                        Name = fullName,
                        NameShowOnTree = channelName,
                        Type = DanteTreeItemType.Receiver,
                        IsChecked = true,
                        ChannelId = item.ChannelNumber,
                        DeviceName = dName
                    };
                    channel.VisibilityChanged += Node_VisibilityChanged;
                    tran.Add(channel);
                    // -- Add new Channel to visible items
                    this.AddNewChannelToItems(channel, ref _visibleItems);
                }

                // Transmitters come first, then receivers; ChildrenVisibleCount starts at the full
                // child count.
                root.Children = new ObservableCollection<DanteTreeModel>(rec.ToList().Concat(tran.ToList()));
                root.ChildrenVisibleCount = root.Children.Count;
                _logger.Info(string.Format("Add device '{0}' to tree done, taking {1} secs", dName, (DateTime.Now - date).TotalMilliseconds / 1000));
                date = DateTime.Now;
                
                device.IsShouldHidden = false;

                // Applies the attribute groups to the device just confirmed in storage, so a
                // device object comes back here.
                device = DeviceFilterByAttributes(dName);
                if (!device.IsShouldHidden)
                {
                    if (this._dtFilter == null) { this._dtFilter = ""; }
                    // A device name that contains the text leaves root.TreeVisible as it is;
                    // otherwise the root is shown only when a channel name contains it.
                    if (device.DeviceInfo.Name.ToUpper().Contains(this._dtFilter.ToUpper()))
                    {
                    } else
                    {
                        var rootName = false;
                        foreach (var channel in root.Children)
                        {
                            if (channel.NameShowOnTree.ToUpper().Contains(this._dtFilter.ToUpper()))
                            {
                                rootName = true;
                                break;
                            }
                        }
                        root.TreeVisible = rootName;
                    }
                    if (root.TreeVisible)
                    {
                        var listSearchNames = ListSearchItems.ToList();
                        // Hides channels matching none of the terms; the root then stays visible
                        // only if at least one channel remains in the visible map. Example: terms
                        // ["mic"] on a device whose channels are "Out 1" and "Out 2" hide both
                        // channels and the root.
                        if (listSearchNames.Count() > 0)
                        {
                            foreach (var channelsOfType in this._visibleItems[root.DeviceName])
                            {
                                foreach (var channelEntry in new Dictionary<int, DanteTreeModel>(channelsOfType.Value))
                                {
                                    bool match = false;
                                    foreach (string condition in listSearchNames)
                                    {
                                        // To check condition in items
                                        if (channelEntry.Value.NameShowOnTree.IndexOf(condition, StringComparison.OrdinalIgnoreCase) > -1)
                                        {
                                            match = true;
                                            break;
                                        }
                                    }
                                    // If all conditions were not match so hide it
                                    if (!match)
                                    {
                                        channelEntry.Value.TreeVisible = false;
                                        this.AddNewChannelToItems(channelEntry.Value, ref _hiddenItems);
                                        this.RemoveAChannelFromItems(channelEntry.Value, ref _visibleItems);
                                    }
                                }
                            }
                            var treeVisible = false;
                            foreach (var channelsOfType in this._visibleItems[root.DeviceName])
                            {
                                foreach (var channelEntry in new Dictionary<int, DanteTreeModel>(channelsOfType.Value))
                                {
                                    treeVisible = true;
                                    break;
                                }
                            }
                            root.TreeVisible = treeVisible;
                        }
                    }
                    else
                    {
                        foreach (var channelsOfType in this._visibleItems[root.DeviceName])
                        {
                            foreach (var channelEntry in new Dictionary<int, DanteTreeModel>(channelsOfType.Value))
                            {
                                channelEntry.Value.TreeVisible = false;
                                this.AddNewChannelToItems(channelEntry.Value, ref _hiddenItems);
                                this.RemoveAChannelFromItems(channelEntry.Value, ref _visibleItems);
                            }
                        }
                    }
                } else 
                {
                    root.TreeVisible = false;
                    foreach (var channelsOfType in this._visibleItems[root.DeviceName])
                    {
                        foreach (var channelEntry in new Dictionary<int, DanteTreeModel>(channelsOfType.Value))
                        {
                            channelEntry.Value.TreeVisible = false;
                            this.AddNewChannelToItems(channelEntry.Value, ref _hiddenItems);
                            this.RemoveAChannelFromItems(channelEntry.Value, ref _visibleItems);
                        }
                    }
                }

                // The root is added only after its visibility has been settled.
                TreeCollection.Add(root);
                // Remove disconnected device
                for (int i = 0; i < this.TreeCollection.Count; i++)
                {
                    bool hasFound = false;
                    foreach (Device d in Storage.Repository.Storage.Devices)
                    {
                        if (d.DeviceInfo.Name == this.TreeCollection[i].Name)
                        {
                            hasFound = true;
                            break;
                        }
                    }
                    if (!hasFound)
                    {
                        this.TreeCollection.RemoveAt(i);
                    }
                }
                // OnAllChannelsLoaded fills this list in place; the whole flow graphic and matrix
                // are rebuilt on every device load, which the timing logs measure.
                List<DanteCrosspoint> crosspoints = new List<DanteCrosspoint>();
                this.OnAllChannelsLoaded(crosspoints);
                FlowUCVM treeViewModel = new FlowUCVM(TreeCollection, crosspoints);
                this.GraphicView = new DanteControllerFlow.View.FlowUC()
                {
                    DataContext = treeViewModel
                };
                this._route = treeViewModel.RouteChannel;
                this._flowManager = treeViewModel.FlowManager;
                this.InitMatrixView(crosspoints);
                _logger.Info(string.Format("Add device '{0}' to flowview done, taking {1} secs", dName, (DateTime.Now - date).TotalMilliseconds / 1000));
                bool showNoSearchResult = true;
                foreach (var tree in this.TreeCollection)
                {
                    if (tree.TreeVisible)
                    {
                        showNoSearchResult = false;
                    }
                }
                ShowNoSearchResult(showNoSearchResult);

                // On the first load the right panel shows the first root's device. Later it
                // prefers the device with the previously selected name, then one with the current
                // device's DefaultName, so a renamed device stays selected, and falls back to the
                // first root. The saved tab index is applied each time.
                if (_currentDevice == null)
                {
                    Device dev = Storage.Repository.Storage.Devices.Where(d => d.DeviceInfo?.Name == this.TreeCollection[0]?.Name).First();
                    var deviceInfoRightVM = new DeviceInfoRightPannelUCVM(dev, Storage.Repository.Storage.Devices, _currentWindow);
                    DeviceInfoRightPannelView.DataContext = deviceInfoRightVM;
                    deviceInfoRightVM.SelectedTabIndex = _tabIndex;
                    _previousSelectedDeviceName = dev.DeviceInfo?.Name;
                    _currentDevice = dev;
                }
                else
                {
                    DeviceInfoRightPannelUCVM deviceInfoRightVM = null;
                    foreach (Device d in Storage.Repository.Storage.Devices)
                    {
                        if (d.DeviceInfo?.Name == _previousSelectedDeviceName)
                        {
                            deviceInfoRightVM = new DeviceInfoRightPannelUCVM(d, Storage.Repository.Storage.Devices, _currentWindow);
                            DeviceInfoRightPannelView.DataContext = deviceInfoRightVM;
                            deviceInfoRightVM.SelectedTabIndex = _tabIndex;
                            return;
                        }
                        else if (d.DeviceInfo?.DefaultName == _currentDevice.DeviceInfo?.DefaultName)
                        {
                            deviceInfoRightVM = new DeviceInfoRightPannelUCVM(d, Storage.Repository.Storage.Devices, _currentWindow);
                            DeviceInfoRightPannelView.DataContext = deviceInfoRightVM;
                            deviceInfoRightVM.SelectedTabIndex = _tabIndex;
                            return;
                        }
                    }
                    Device dev = Storage.Repository.Storage.Devices.Where(d => d.DeviceInfo?.Name == this.TreeCollection[0]?.Name).First();
                    deviceInfoRightVM = new DeviceInfoRightPannelUCVM(dev, Storage.Repository.Storage.Devices, _currentWindow);
                    DeviceInfoRightPannelView.DataContext = deviceInfoRightVM;
                    deviceInfoRightVM.SelectedTabIndex = _tabIndex;
                }
        }

        /// <summary>
        /// Disposes the previous matrix and keeps only those visible-map entries whose device is
        /// still in the tree; for example, keys A and B with only A in the tree keep A. The outer
        /// map becomes a new object that shares the inner dictionaries, and the new MatrixUCVM gets
        /// the stored receiver and transmitter filters.
        /// </summary>
        private void InitMatrixView(List<DanteCrosspoint> danteCrosspoints)
        {
            if (this.MatrixView != null)
            {
                this.MatrixView.Dispose();
            }
            this.MatrixView = new MatrixUC2();
            var filteredVisibleItems = new Dictionary<string, Dictionary<DanteTreeItemType, Dictionary<int, DanteTreeModel>>>();

            foreach (var item in TreeCollection)
            {
                if (this._visibleItems.ContainsKey(item.DeviceName)) {
                    filteredVisibleItems.Add(item.DeviceName, this._visibleItems[item.DeviceName]);
                }
            }
            
            this._visibleItems = new Dictionary<string, Dictionary<DanteTreeItemType, Dictionary<int, DanteTreeModel>>>(filteredVisibleItems);
            this._matrixUCVM = new MatrixUCVM(this._visibleItems, danteCrosspoints, this._receiverMatrixFilter, this._transmitterMatrixFilter);
            this.MatrixView.DataContext = this._matrixUCVM;
        }

        /// <summary>
        /// Sent by the right panel when its device changes; AddDeviceToTree uses both values to
        /// keep that device selected.
        /// </summary>
        public void OnSendBackCurrentDeviceToMainView(Device d)
        {
            this._currentDevice = d;
            this._previousSelectedDeviceName = d.DeviceInfo?.Name;
        }

        /// <summary>
        /// Keeps the selection pointing at a device after it is renamed, since AddDeviceToTree
        /// looks the device up by this name.
        /// </summary>
        public void OnSendBackNewDeviceNameToMainView(String name)
        {
            this._previousSelectedDeviceName = name;
        }

        private void Node_VisibilityChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Clears the caller's list and adds one crosspoint for each stored receiver whose
        /// ConnectedTo has a device name, carrying the receiver's device and channel number, the
        /// transmitter's device and channel label, and the connection status.
        /// </summary>
        public void OnAllChannelsLoaded(List<DanteCrosspoint> danteCrosspoint)
        {
            danteCrosspoint.Clear();
            foreach (Device d in Storage.Repository.Storage.Devices)
            {
                foreach (ChannelModel r in d.Receivers)
                {
                    if (r.ConnectedTo != null && !string.IsNullOrEmpty(r.ConnectedTo.DeviceName))
                    {
                        danteCrosspoint.Add(new DanteCrosspoint(r.DeviceName, r.ChannelNumber, r.ConnectedTo.DeviceName, r.ConnectedTo.ChannelLabel, r.ConnectionStatus));
                    }

                }
            }
            DanteHelper.Instance.TimelySendMessage();
        }

        private void ClickUnCheckAllFunction()
        {

        }

        private void ClickCheckAllFunction()
        {

        }

        private void ClickTestFunction()
        {
        }

        /// <summary>
        /// Depth first, the node itself included when its type matches.
        /// </summary>
        private List<DanteTreeModel> FindNodesByType(DanteTreeModel tree, DanteTreeItemType type)
        {
            List<DanteTreeModel> findTree = new List<DanteTreeModel>();
            if (tree.Type == type)
            {
                findTree.Add(tree);
            }
            foreach (var d in tree.Children)
            {
                findTree.AddRange(FindNodesByType(d, type));
            }
            return findTree;
        }

        /// <summary>
        /// Case-sensitive substring match on Name, limited to receiver and transmitter nodes; once
        /// a node matches, its children are not searched.
        /// </summary>
        private List<DanteTreeModel> FindNodeRecursives(string name, DanteTreeModel tree)
        {
            List<DanteTreeModel> findTree = new List<DanteTreeModel>();
            if (tree.Name.Contains(name) && (tree.Type == DanteTreeItemType.Receiver || tree.Type == DanteTreeItemType.Transmitter))
            { //FEATURE-74: only apply search on channel items
                findTree.Add(tree);
            }
            else
            {
                foreach (var d in tree.Children)
                {
                    findTree.AddRange(FindNodeRecursives(name, d));
                }
            }
            return findTree;
        }

        private void SetTreeVisibilityRecursive(DanteTreeModel tree, bool isVisible)
        {
            tree.TreeVisible = isVisible;

            foreach (var t in tree.Children)
            {
                this.SetTreeVisibilityRecursive(t, isVisible);
            }
        }

        /// <summary>
        /// Mirror of FindNodeRecursives: collects channel nodes whose Name does not contain the
        /// text and searches below any node that is not collected.
        /// </summary>
        private List<DanteTreeModel> FindInverseRecursives(string name, DanteTreeModel tree)
        {
            List<DanteTreeModel> findTree = new List<DanteTreeModel>();
            if (!tree.Name.Contains(name) && (tree.Type == DanteTreeItemType.Receiver || tree.Type == DanteTreeItemType.Transmitter))
            { //FEATURE-74: only apply search on channel items
                findTree.Add(tree);
            }
            else
            {
                foreach (var d in tree.Children)
                {
                    findTree.AddRange(FindInverseRecursives(name, d));
                }
            }
            return findTree;
        }

        /// <summary>
        /// Like FindNodeRecursives but for one given node type.
        /// </summary>
        private List<DanteTreeModel> FindNodeRecursives(string name, DanteTreeModel tree, DanteTreeItemType type)
        {
            List<DanteTreeModel> findTree = new List<DanteTreeModel>();
            if (tree.Name.Contains(name) && tree.Type == type)
            {
                findTree.Add(tree);
            }
            else
            {
                foreach (var d in tree.Children)
                {
                    findTree.AddRange(FindNodeRecursives(name, d, type));
                }
            }

            return findTree;
        }


        /// <summary>
        /// Collects the full names of every receiver and transmitter node under the model, depth
        /// first.
        /// </summary>
        private List<string> GetTreeNodeNames(DanteTreeModel model)
        {
            List<string> nodenames = new List<string>();
            if (model.Type == DanteTreeItemType.Receiver || model.Type == DanteTreeItemType.Transmitter)
            { //FEATURE-74: only apply search on channel items
                nodenames.Add(model.Name);
            }
            foreach (var child in model.Children)
            {
                nodenames.AddRange(this.GetTreeNodeNames(child));
            }
            return nodenames;
        }

        private int _selectedEventType = 0;
        /// <summary>
        /// The view is refreshed only when the value changes, so setting the same threshold again
        /// costs nothing.
        /// </summary>
        public int EventTypeFilter
        {
            get { return _selectedEventType; }
            set
            {
                if (_selectedEventType != value)
                {
                    this._selectedEventType = value;
                    this.FilterEventLog();
                }
            }
        }

        private void FilterEventLog()
        {
            EventsView.Refresh();
        }

        /// <summary>
        /// The getter returns a new command each time it is read. The dialog's filter uses the
        /// pattern *.log, and the chosen path goes to EventLogManager.SaveLogFile.
        /// </summary>
        public ICommand SaveEventLog
        {
            get
            {
                return new RelayCommand((object _) =>
                {
                    // On Save
                    var sfd = new SaveFileDialog();
                    sfd.RestoreDirectory = true;
                    sfd.Filter = String.Format("{0} (*.*)|*.log", Help.GetUIString("ALL_FILES"));
                    var result = sfd.ShowDialog() == true; 
                    if (result)
                    {
                        DanteController.Business.Event.EventLogManager.SaveLogFile(sfd.FileName);
                    }
                });
            }
        }

        /// <summary>
        /// After the confirmation, the clock indicator is cleared when no device has an inactive
        /// sync status, and each device whose clock status is Mute or MasterMute gets a new
        /// audio-mute warning marked as a clock-status event.
        /// </summary>
        public ICommand ClearEventLog
        {
            get
            {
                return new RelayCommand((_) =>
                {
                    // On Clear
                    if (C1MessageBox.Show(this._currentWindow, Help.GetUIString("THIS_WILL_CLEAR_ALL_LOG"),
                                             Help.GetUIString("DanteController"), MessageBoxButton.OKCancel, MessageBoxImage.None) == MessageBoxResult.OK)
                    {
                      EventLogManager.ClearLogEntry();
                    }
                    if (!Storage.Repository.Storage.Devices.Any(c => c.ClockStatus.Sync == ActiveEnum.Inactive))
                    {
                        this.ClockStatusMonitorState = 0;
                    }
                    foreach (var device in Storage.Repository.Storage.Devices)
                    {
                        if (device.ClockStatus.Mute == MuteEnum.Mute || device.ClockStatus.Mute == MuteEnum.MasterMute)
                        {
                            System.Windows.Application.Current.Dispatcher.Invoke(() =>
                            {

                                DanteController.Model.EventLog.Event ev = new DanteController.Model.EventLog.Event();
                                ev.DeviceName = device.DeviceInfo.Name;
                                ev.Description = Help.GetUIString("AUDIO_MUTE");
                                ev.IsClockStatusEvent = true;
                                ev.Type = DanteController.Model.EventLog.EventType.WARNING;
                                EventLogManager.AddEvent(ev);
                            });
                        }
                    }
                });
            }
        }

        /// <summary>
        /// Asks EventLogManager for the files due for deletion; with none found it shows a notice,
        /// otherwise it asks for confirmation with the file count before deleting them.
        /// </summary>
        public ICommand DeleteOldEventLog
        {
            get
            {
                return new RelayCommand((_) =>
                {
                    // On Delete Old
                    HashSet<string> fileNames = DanteController.Business.Event.EventLogManager.GetLogFilesToBeDelete();
                    if (fileNames.Count == 0)
                    {
                        C1MessageBox.Show(this._currentWindow, Help.GetUIString("NO_LOG_FILES_FOUND_MORE_THAN_7DAYS"),
                                         Help.GetUIString("DanteController"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                        return;
                    }
                    string message = Help.GetUIString("FOUND_LOG_FILE_MORE_THAN_7DAYS", fileNames.Count);
                    if (C1MessageBox.Show(this._currentWindow, message,
                        Help.GetUIString("DanteController"), MessageBoxButton.OKCancel, MessageBoxImage.None) == MessageBoxResult.OK)
                    {
                        DanteController.Business.Event.EventLogManager.DeleteOldLog(fileNames);
                    }
                });
            }
        }

        public Visibility ShowNumberInterface { get { return this._showNumberInterface; } set { this._showNumberInterface = value; OnPropertyChanged("ShowNumberInterface"); } }
        public Visibility PrimaryIconVisibility { get { return this._primaryIconVisibility; } set { this._primaryIconVisibility = value; OnPropertyChanged("PrimaryIconVisibility"); } }
        private bool _isExpandedDeviceInfoExpander;
        public bool IsExpandedDeviceInfoExpander { get { return this._isExpandedDeviceInfoExpander; } set { this._isExpandedDeviceInfoExpander = value; OnPropertyChanged("IsExpandedDeviceInfoExpander"); } }

        /// <summary>
        /// New events go to the top of the list. The notification is raised only when the event
        /// tab, index 4, is not selected, and clock-status events also light the clock monitor
        /// indicator.
        /// </summary>
        private void EventLogHandler_EventAdded(object sender, DanteController.Model.EventLog.Event e)
        {
            if (this.SelectedIndex != 4)
            {
                this.NewEventLogNotify = 1;
            }
            if (e.IsClockStatusEvent == true)
            {
                this.ClockStatusMonitorState = 1;
            }
            // Events backs a bound view, so the insert runs on the UI dispatcher.
            System.Windows.Application.Current.Dispatcher.Invoke(() =>
            {
                this.Events.Insert(0,e);
            });
        }

        private void EventLogHandler_EventCleared(object sender, EventArgs e)
        {
            System.Windows.Application.Current.Dispatcher.Invoke(() =>
            {
                this.Events.Clear();
            });
        }

        private void EventLogHandler_EventClockStatusCleared(object sender, EventArgs e)
        {
            System.Windows.Application.Current.Dispatcher.Invoke(() =>
            {
                // ToList takes a snapshot first, because removing from the collection while
                // enumerating the Where query over it would throw.
                foreach (var item in this.Events.Where(kv => kv.IsClockStatusEvent).ToList())
                {
                    this.Events.Remove(item);
                }
            });
        }
        #endregion
        #region Initialize list visible and hidden items
        /// <summary>
        /// Called from the parameterless constructor before any event can reach the channel maps.
        /// </summary>
        private void InitVisibleAndHiddenItems() {
            this._visibleItems = new Dictionary<string, Dictionary<DanteTreeItemType, Dictionary<int, DanteTreeModel>>>();
            this._hiddenItems = new Dictionary<string, Dictionary<DanteTreeItemType, Dictionary<int, DanteTreeModel>>>();
        }
        /// <summary>
        /// Creates the device entry with empty Receiver and Transmitter maps when missing, then
        /// stores the channel under its id, replacing any node already there. A channel of any
        /// other type finds no map and throws KeyNotFoundException.
        /// </summary>
        private void AddNewChannelToItems(DanteTreeModel channel, ref Dictionary<string, Dictionary<DanteTreeItemType, Dictionary<int, DanteTreeModel>>> items) {
            // If device is not exsited in the list to init for inserting datas
            if (!items.ContainsKey(channel.DeviceName))
            {
                Dictionary<DanteTreeItemType, Dictionary<int, DanteTreeModel>> channelGroup = new Dictionary<DanteTreeItemType, Dictionary<int, DanteTreeModel>>();
                channelGroup.Add(DanteTreeItemType.Receiver, new Dictionary<int, DanteTreeModel>());
                channelGroup.Add(DanteTreeItemType.Transmitter, new Dictionary<int, DanteTreeModel>());
                items.Add(channel.DeviceName, channelGroup);
            }
            // To remove data if data is exists in list to avoid duplicate
            if (items[channel.DeviceName][channel.Type].ContainsKey(channel.ChannelId))
            {
                items[channel.DeviceName][channel.Type].Remove(channel.ChannelId);
            }

            items[channel.DeviceName][channel.Type].Add(channel.ChannelId, channel);
        }

        /// <summary>
        /// Creates the device entry when missing, so afterwards the device key exists even if
        /// nothing was removed.
        /// </summary>
        private void RemoveAChannelFromItems(DanteTreeModel channel, ref Dictionary<string, Dictionary<DanteTreeItemType, Dictionary<int, DanteTreeModel>>> items) {
            // If device is not exsited in the list to init for inserting datas
            if (!items.ContainsKey(channel.DeviceName))
            {
                Dictionary<DanteTreeItemType, Dictionary<int, DanteTreeModel>> channelGroup = new Dictionary<DanteTreeItemType, Dictionary<int, DanteTreeModel>>();
                channelGroup.Add(DanteTreeItemType.Receiver, new Dictionary<int, DanteTreeModel>());
                channelGroup.Add(DanteTreeItemType.Transmitter, new Dictionary<int, DanteTreeModel>());
                items.Add(channel.DeviceName, channelGroup);
            }
            // To remove data if data is exists in list to avoid duplicate
            if (items[channel.DeviceName][channel.Type].ContainsKey(channel.ChannelId))
            {
                items[channel.DeviceName][channel.Type].Remove(channel.ChannelId);
            }
        }

        /// <summary>
        /// Afterwards the key is absent whether or not it existed before.
        /// </summary>
        private void RemoveItemsByDeviceName(string receiverName, ref Dictionary<string, Dictionary<DanteTreeItemType, Dictionary<int, DanteTreeModel>>> items)
        {
            // If device is not exsited in the list to init for inserting datas
            if (!items.ContainsKey(receiverName))
            {
                Dictionary<DanteTreeItemType, Dictionary<int, DanteTreeModel>> channelGroup = new Dictionary<DanteTreeItemType, Dictionary<int, DanteTreeModel>>();
                channelGroup.Add(DanteTreeItemType.Receiver, new Dictionary<int, DanteTreeModel>());
                channelGroup.Add(DanteTreeItemType.Transmitter, new Dictionary<int, DanteTreeModel>());
                items.Add(receiverName, channelGroup);
            }
            // To remove data if data is exists in list to avoid duplicate
            if (items.ContainsKey(receiverName))
            {
                items.Remove(receiverName);
            }
        }

        /// <summary>
        /// Ensures the device has an entry with empty Receiver and Transmitter maps, so later code
        /// can index the map by device name.
        /// </summary>
        private void GetItemsByDeviceName(string deviceName, ref Dictionary<string, Dictionary<DanteTreeItemType, Dictionary<int, DanteTreeModel>>> items)
        {
            if (!items.ContainsKey(deviceName))
            {
                Dictionary<DanteTreeItemType, Dictionary<int, DanteTreeModel>> channelGroup = new Dictionary<DanteTreeItemType, Dictionary<int, DanteTreeModel>>();
                channelGroup.Add(DanteTreeItemType.Receiver, new Dictionary<int, DanteTreeModel>());
                channelGroup.Add(DanteTreeItemType.Transmitter, new Dictionary<int, DanteTreeModel>());
                items.Add(deviceName, channelGroup);
            }
        }
        #endregion
    }
}
