/*
 * Drives the start screen where a user picks a product, opens or deletes recent files, and
 * connects to devices found on the network, typed in by address, or remembered from earlier
 * connections. The constructor takes the discovery agent and three MRU stores from the main view
 * model, resolves the selected product, fills the device and recent lists, and subscribes to MRU
 * and discovery events that Dispose later removes. Choosing a product flips a block of per-product
 * visibility flags, persists the choice as DefaultProduct and rebuilds the file, connection,
 * manual-connection and device lists through one refresh path. A five-second timer marks devices
 * unavailable once they have been silent past the discovery timeout, and every connect request
 * ends in the main view model's connect call.
 */
using Common;
using Common.Dialogs;
using Common.Enumerations;
using Common.Interfaces;
using Selection.Helpers;
using Selection.Properties;
using RmrProtocol_V10;
using Slf;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Xml.Serialization;
using System.Windows.Threading;
using System.Timers;
using Common.Converters;
using ViewModelSupport;
using System.Xml.Xsl;
using RenroNor;

namespace Selection.ViewModel
{
    /// <summary>
    /// Implements IMainViewVM, so the host drives it through EnterView, ExitView and RefreshView;
    /// discovery is resumed and suspended from those calls rather than kept running all the time.
    /// </summary>
    public class SelectVM : ViewModelBase, IMainViewVM
    {
        #region Constants

        /// <summary>
        /// Measured in DateTime ticks of 100 ns, so 600,000,000 ticks is 60 seconds; ProcessDevices
        /// compares a device's LastSeen age against this value.
        /// </summary>
        private const Int64 DISCOVERY_TIMEOUT_TICKS = 600000000;
        /// <summary>
        /// Interval in milliseconds for the System.Timers.Timer built in the constructor, so
        /// availability is rechecked every 5 seconds.
        /// </summary>
        private const Int64 DISCOVERY_UPDATE_TIME = 5000;

        /// <summary>
        /// The DEVICE_TYPE_ values go into CVTableDevice.DeviceType when ManualConnect builds a
        /// single-entry table; the ManualConnect switch picks one of them from SelectedProduct.
        /// </summary>
        private const UInt16 DEVICE_TYPE_CONVERGE_MATRIX = 60001;
        private const UInt16 DEVICE_TYPE_TIMP = 60015;
        private const UInt16 DEVICE_TYPE_HUDDLE = 60021;
        private const UInt16 DEVICE_TYPE_DIALOG360 = 60023;

        /// <summary>
        /// The DEVICE_FAMILY_ values go into CDiscovery.DeviceType. They are distinct powers of two
        /// (1, 2, 8, 16), so each one occupies a single bit.
        /// </summary>
        private const UInt16 DEVICE_FAMILY_CONVERGE_MATRIX = 1;
        private const UInt16 DEVICE_FAMILY_TIMP = 2;
        private const UInt16 DEVICE_FAMILY_HUDDLE = 8;
        private const UInt16 DEVICE_FAMILY_DIALOG360 = 16;

        #endregion


        #region Enumerations

        /// <summary>
        /// A single-choice product selector, unlike the flag-style EActiveProduct. Null is ignored
        /// by the SelectedProduct setter, and All maps to EActiveProduct.None in
        /// SelectedProductToActiveProduct.
        /// </summary>
        public enum ESelectedProduct
        {
            Null = 0,
            TimpNR = 1,
            Huddle = 2,
            Dialog360 = 3,
            ConvergeMatrix = 4,
            All = 5,
        }

        #endregion


		#region constructor


        /// <summary>
        /// Order matters here: FoundDevices must exist before SetDefaultSelectedProduct runs,
        /// because that call reaches UpdateActiveProduct, which clears FoundDevices.Devices and
        /// FoundDevices.Families and refills them.
        /// </summary>
        public SelectVM( IMainVM mainVM )
        {
            //Viewmodel Config
            _mainVM = mainVM;

            // Both values are read once and kept in get-only properties, so a later change to the
            // main view model's app info is not seen by this instance.
            AllowedApps = mainVM.CmmAppInfo.AllowedApps;
            ActiveApps = mainVM.CmmAppInfo.ActiveApps;

            _discoveryAgent = _mainVM.SelectAgent.DiscoveryAgent;
            _fileMRU = _mainVM.SelectAgent.FileMRU;
            _connectionMRU = _mainVM.SelectAgent.ConnectionMRU;
            _manualConnectionMRU = _mainVM.SelectAgent.ManualConnectionMRU;

            // The list gets a reference back to this view model so it can reach its members.
            FoundDevices = new DeviceList(this);

            // Resolves SelectedProduct; the setter also writes DefaultProduct, which the device
            // filter below reads.
            SetDefaultSelectedProduct();
            // First fill of RecentFiles, using the visibility flags that SetDefaultSelectedProduct
            // has just set.
            UpdateMostRecentlyUsedFiles();

            //MRU Config
            _fileMRU.Changed += _fileMRU_Changed;
            _connectionMRU.Changed += _connectionMRU_Changed;
            _discoveryAgent.PropertyChanged += _discoveryAgent_PropertyChanged;

            // Seeds the device list with devices the agent already knows about, so the screen is
            // not empty until the next arrival event.
            List<DiscoveryDeviceInfo> discoveryDeviceInfos;
            _discoveryAgent.GetDeviceInfoList( out discoveryDeviceInfos );

            foreach(DiscoveryDeviceInfo discoveryDeviceInfo in discoveryDeviceInfos)
            {
                // A null DeviceFamily becomes 0, which maps to EActiveProduct.None. Enum.HasFlag
                // with a zero argument is true, so such devices pass the filter below whatever
                // DefaultProduct holds.
                EDeviceType deviceType = (EDeviceType)((discoveryDeviceInfo.DeviceFamily != null) ?
                                                           discoveryDeviceInfo.DeviceFamily : 0);

                // The filter uses DefaultProduct, which the SelectedProduct setter keeps in step
                // with the selection. Example: DefaultProduct Huddle and a device whose family
                // maps to Huddle passes; one that maps to TimpNR does not.
                if(DefaultProduct.HasFlag( EDeviceTypeToEActiveProduct( deviceType ) ))
                {
                    FoundDevices.HandleDeviceArrival( discoveryDeviceInfo );
                }
            }

            //Discovery Config
            UpdateIsAvailable();
            // UpdateRecentConnectionList and UpdateRecentManualConnectionList queue their work on
            // the application dispatcher, so the lists fill after the constructor returns and
            // Application.Current must exist when they are called.
            UpdateRecentConnectionList();
            UpdateRecentManualConnectionList();
            // Loads any directed discovery IP the agent already holds into
            // ManualDiscoverIPAddress, which decides whether adding or deleting a manual IP is
            // enabled.
            UpdateManualDiscoverIPAddress();

            // Arrival and removal handlers are attached after the initial population, so a device
            // that arrives during construction goes only through the snapshot above.
            if(_discoveryAgent != null)
            {
                _discoveryAgent.DeviceArrival += DiscoveryAgent_DeviceArrival;
                _discoveryAgent.DeviceRemoval += _discoveryAgent_DeviceRemoval;
            }

            // With no SynchronizingObject set, Elapsed fires on a thread-pool thread every
            // DISCOVERY_UPDATE_TIME ms; setting Enabled to true starts it.
            _discoveryUpdateTimer = new System.Timers.Timer( DISCOVERY_UPDATE_TIME );
            _discoveryUpdateTimer.Elapsed += _disoveryUpdateTimer_Elapsed;
            _discoveryUpdateTimer.Enabled = true;
        }

        #endregion


        #region Private data

        /// <summary>
        /// The three MRU stores are shared objects owned by the main view model's select agent, not
        /// created here.
        /// </summary>
        private readonly FileMRU _fileMRU;
        private readonly ConnectionMRU _connectionMRU;
        private readonly ManualConnectionMRU _manualConnectionMRU;

        private readonly IDiscoveryAgent _discoveryAgent;

        private readonly IMainVM _mainVM;
        private readonly System.Timers.Timer _discoveryUpdateTimer;

        /// <summary>
        /// Per-product visibility flags for the recent-files list. UpdateActiveProduct overwrites
        /// them as a block whenever SelectedProduct changes, and UpdateMostRecentlyUsedFiles reads
        /// them as a filter.
        /// </summary>
        private bool _areConvergeMatrixFilesVisible = true;
        private bool _areSundanceFilesVisible = true;
        private bool _areTimpLiteFilesVisible = true;
        private bool _areHuddleFilesVisible = true;
        private bool _areDialog360FilesVisible = true;

        /// <summary>
        /// Visibility flags for the recent-connection list; UpdateRecentConnectionList reads them
        /// when it decides which remembered devices to add.
        /// </summary>
        private bool _areConvergeMatrixRecentVisible = true;
        private bool _areSundanceRecentVisible = true;
        private bool _areTimpLiteRecentVisible = true;
        private bool _areHuddleRecentVisible = true;
        private bool _areDialog360RecentVisible = true;

        /// <summary>
        /// Device visibility flags. Only the Sundance flag starts out false; UpdateActiveProduct
        /// sets the other four.
        /// </summary>
        private bool _areConvergeMatrixDevicesVisible = true;
        private bool _areSundanceDevicesVisible;
        private bool _areTimpLiteDevicesVisible = true;
        private bool _areHuddleDevicesVisible = true;
        private bool _areDialog360DevicesVisible = true;

        /// <summary>
        /// The visible directed discovery IP, kept in step with the discovery agent's StaticRequest
        /// table by UpdateManualDiscoverIPAddress; empty means none is set.
        /// </summary>
        private string _manualConnectAddress = string.Empty;
        private string _manualDiscoverIPAddress = string.Empty;

        private DeviceInfo _selectedConnectDevice = null;
        private IDiscovered _selectedDevice = null;

        private ObservableCollection<FileMRU.RecentFileData> _recentFiles = null;
        private FileMRU.RecentFileData _selectedRecentFile;

        private ObservableCollection<RecentConnectInfo> _recentConnectionList = null;
        private ObservableCollection<RecentManualConnectInfo> _recentManualConnectionList = null;
        /// <summary>
        /// The address last passed to ManualConnect, used to pre-fill the manual-connect dialog.
        /// </summary>
        private string _lastManualConnectIPAddress = string.Empty;
        private RecentConnectInfo _selectedRecentConnectDevice = null;
        private RecentManualConnectInfo _selectedRecentManualConnectDevice = null;

        /// <summary>
        /// Each command field is built lazily by its property getter on first access and then
        /// reused.
        /// </summary>
        private ICommand _connectCommand = null;
        private ICommand _deviceConnectCommand = null;
        private ICommand _recentConnectCommand = null;
        private ICommand _manualConnectCommand = null;

        private ICommand _newCommand = null;
        private ICommand _browseCommand = null;
        private ICommand _openCommand = null;
        private ICommand _locateCommand = null;

        private ICommand _removeMRUCommand = null;
        private ICommand _deleteMRUCommand = null;
        private ICommand _removeAllMRUCommand = null;

        private ICommand _removeConnectMRUCommand = null;
        private ICommand _removeManualConnectMRUCommand = null;
        private ICommand _removeALLConnectMRUCommand = null;
        private ICommand _removeALLManualConnectMRUCommand = null;

        private ICommand _showAddManualIPDialogCommand = null;
        private ICommand _sendManualIPCommand = null;

        private ICommand _0penContainingFolderCommand = null;
        private ICommand _manuallyConnectCommand = null;

        /// <summary>
        /// Starts as All and is replaced in the constructor unless no product can be resolved,
        /// since the setter ignores Null.
        /// </summary>
        private ESelectedProduct _selectedProduct = ESelectedProduct.All;

        /// <summary>
        /// Toggled only by ToggleLocateState; it persists between LocateCommand invocations.
        /// </summary>
        private ELocateState _state = ELocateState.LocateOff;

        #endregion


        #region Event handlers

        /// <summary>
        /// Called on the timer's thread-pool thread rather than the UI thread; UpdateIsAvailable is
        /// the only work done per tick.
        /// </summary>
        private void _disoveryUpdateTimer_Elapsed( object sender, ElapsedEventArgs e )
        {
            UpdateIsAvailable();
        }

        /// <summary>
        /// Only LocatorServiceState changes are forwarded. Both dependent properties are raised and
        /// WPF is asked to re-query CanExecute, because command availability can depend on the
        /// locator state.
        /// </summary>
        private void _discoveryAgent_PropertyChanged( object sender, PropertyChangedEventArgs e )
        {
            if(e.PropertyName == "LocatorServiceState")
            {
                RaisePropertyChanged( "LocatorServiceState" );
                RaisePropertyChanged( "LocatorStateMessage" );
                CommandManager.InvalidateRequerySuggested();
            }
        }

        /// <summary>
        /// Besides the base call, suspends discovery and detaches every handler this class attached
        /// to the MRU stores, the discovery agent and the timer.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            base.Dispose( disposing );   // Must be called first for message registration removal

            // During shutdown Application.Current may already be gone; SuspendDeviceDiscovery
            // handles that case by calling the agent directly.
            SuspendDeviceDiscovery();

            //MRU Config
            _fileMRU.Changed -= _fileMRU_Changed;
            _connectionMRU.Changed -= _connectionMRU_Changed;
            _discoveryAgent.PropertyChanged -= _discoveryAgent_PropertyChanged;

            //Discovery Config
            _discoveryAgent.DeviceArrival -= DiscoveryAgent_DeviceArrival;
            _discoveryAgent.DeviceRemoval -= _discoveryAgent_DeviceRemoval;

            // Detach the update timer
            _discoveryUpdateTimer.Elapsed -= _disoveryUpdateTimer_Elapsed;
        }

        #endregion


        #region Public properties

        /// <summary>
        /// Snapshots from CmmAppInfo taken in the constructor. ActiveApps drives
        /// SetDefaultSelectedProduct and IsProductSelectionVisible.
        /// </summary>
        public EActiveProduct AllowedApps { get; }
        public EActiveProduct ActiveApps { get; }

        /// <summary>
        /// Each file-visibility setter rebuilds RecentFiles at once so the list follows the toggle.
        /// </summary>
        public bool AreConvergeMatrixFilesVisible
        {
            get { return _areConvergeMatrixFilesVisible; }
            set
            {
                _areConvergeMatrixFilesVisible = value;
                RaisePropertyChanged( "AreConvergeMatrixFilesVisible" );

                UpdateMostRecentlyUsedFiles();
            }
        }
        public bool AreSundanceFilesVisible
        {
            get { return _areSundanceFilesVisible; }
            set
            {
                _areSundanceFilesVisible = value;
                RaisePropertyChanged( "AreSundanceFilesVisible" );

                UpdateMostRecentlyUsedFiles();
            }
        }
        public bool AreTimpLiteFilesVisible
        {
            get { return _areTimpLiteFilesVisible; }
            set
            {
                _areTimpLiteFilesVisible = value;
                RaisePropertyChanged( "AreTimpLiteFilesVisible" );

                UpdateMostRecentlyUsedFiles();
            }
        }
        public bool AreHuddleFilesVisible
        {
            get { return _areHuddleFilesVisible; }
            set
            {
                _areHuddleFilesVisible = value;
                RaisePropertyChanged( "AreHuddleFilesVisible" );

                UpdateMostRecentlyUsedFiles();
            }
        }
        public bool AreDialog360FilesVisible
        {
            get { return _areDialog360FilesVisible; }
            set
            {
                _areDialog360FilesVisible = value;
                RaisePropertyChanged( "AreDialog360FilesVisible" );

                UpdateMostRecentlyUsedFiles();
            }
        }

        /// <summary>
        /// The ConvergeMatrix, TimpLite, Huddle and Dialog360 setters rebuild both the
        /// recent-connection and recent-manual-connection lists; the Sundance setter rebuilds only
        /// the recent-connection list.
        /// </summary>
        public bool AreConvergeMatrixRecentVisible
        {
            get { return _areConvergeMatrixRecentVisible; }
            set
            {
                _areConvergeMatrixRecentVisible = value;
                RaisePropertyChanged( "AreConvergeMatrixRecentVisible" );

                UpdateRecentConnectionList();
                UpdateRecentManualConnectionList();
            }
        }
        public bool AreSundanceRecentVisible
        {
            get { return _areSundanceRecentVisible; }
            set
            {
                _areSundanceRecentVisible = value;
                RaisePropertyChanged( "AreSundanceRecentVisible" );

                UpdateRecentConnectionList();
            }
        }
        public bool AreTimpLiteRecentVisible
        {
            get { return _areTimpLiteRecentVisible; }
            set
            {
                _areTimpLiteRecentVisible = value;
                RaisePropertyChanged( "AreTimpLiteRecentVisible" );

                UpdateRecentConnectionList();
                UpdateRecentManualConnectionList();
            }
        }
        public bool AreHuddleRecentVisible
        {
            get { return _areHuddleRecentVisible; }
            set
            {
                _areHuddleRecentVisible = value;
                RaisePropertyChanged( "AreHuddleRecentVisible" );

                UpdateRecentConnectionList();
                UpdateRecentManualConnectionList();
            }
        }
        public bool AreDialog360RecentVisible
        {
            get { return _areDialog360RecentVisible; }
            set
            {
                _areDialog360RecentVisible = value;
                RaisePropertyChanged( "AreDialog360RecentVisible" );

                UpdateRecentConnectionList();
                UpdateRecentManualConnectionList();
            }
        }

        /// <summary>
        /// Device-visibility setters only raise a notification; no list is rebuilt, so any
        /// filtering by these flags happens where they are bound.
        /// </summary>
        public bool AreConvergeMatrixDevicesVisible
        {
            get { return _areConvergeMatrixDevicesVisible; }
            set
            {
                _areConvergeMatrixDevicesVisible = value;
                RaisePropertyChanged( "AreConvergeMatrixDevicesVisible" );
            }
        }
        public bool AreSundanceDevicesVisible
        {
            get { return _areSundanceDevicesVisible; }
            set
            {
                _areSundanceDevicesVisible = value;
                RaisePropertyChanged( "AreSundanceDevicesVisible" );
            }
        }
        public bool AreTimpLiteDevicesVisible
        {
            get { return _areTimpLiteDevicesVisible; }
            set
            {
                _areTimpLiteDevicesVisible = value;
                RaisePropertyChanged( "AreTimpLiteDevicesVisible" );
            }
        }
        public bool AreHuddleDevicesVisible
        {
            get { return _areHuddleDevicesVisible; }
            set
            {
                _areHuddleDevicesVisible = value;
                RaisePropertyChanged( "AreHuddleDevicesVisible" );
            }
        }
        public bool AreDialog360DevicesVisible
        {
            get { return _areDialog360DevicesVisible; }
            set
            {
                _areDialog360DevicesVisible = value;
                RaisePropertyChanged( "AreDialog360DevicesVisible" );
            }
        }

        public DeviceList FoundDevices { get; }

        /// <summary>
        /// Read straight from the discovery agent on each access; _discoveryAgent_PropertyChanged
        /// raises this name when the agent reports a change.
        /// </summary>
        public LocatorServiceStates LocatorServiceState
        {
            get
            {
                return _discoveryAgent.LocatorServiceState;
            }
        }

        /// <summary>
        /// Maps four locator states to resource strings; any other state, such as
        /// LocatorServicesStarted, yields an empty message.
        /// </summary>
        public string LocatorStateMessage
        {
            get
            {
                string locateStateMsg = string.Empty;
                switch(_discoveryAgent.LocatorServiceState)
                {
                    case LocatorServiceStates.Unavailabe:
                        locateStateMsg = Resources.DiscoveryUnavailable;
                        break;
                    case LocatorServiceStates.Sleeping:
                        locateStateMsg = Resources.LocatorServicesNotRunning;
                        break;
                    case LocatorServiceStates.Uninitialized:
                        locateStateMsg = Resources.LocatorServicesNotInstalled;
                        break;
                    case LocatorServiceStates.ServiceStarting:
                        locateStateMsg = Resources.LocatorServicesBeingStarted;
                        break;
                }

                return locateStateMsg;
            }
        }

        public DeviceInfo SelectedConnectDevice
        {
            get{ return _selectedConnectDevice; }
            set
            {
                _selectedConnectDevice = value;
                RaisePropertyChanged( "SelectedConnectDevice" );
            }
        }

        public IDiscovered SelectedDevice
        {
            get{ return _selectedDevice; }
            set
            {
                _selectedDevice = value;
                RaisePropertyChanged( "SelectedDevice" );
            }
        }

        /// <summary>
        /// Created lazily and then only cleared and refilled, never replaced, so bindings keep the
        /// same collection instance.
        /// </summary>
        public ObservableCollection<FileMRU.RecentFileData> RecentFiles
        {
            get
            {
                if(_recentFiles == null)
                {
                    _recentFiles = new ObservableCollection<FileMRU.RecentFileData>();
                }

                return _recentFiles;
            }
        }

        public FileMRU.RecentFileData SelectedRecentFile
        {
            get { return _selectedRecentFile; }
            set
            {
                _selectedRecentFile = value;
                RaisePropertyChanged("SelectedRecentFile");
            }
        }

        /// <summary>
        /// The setter raises a change for the name ManualConnectCommand rather than this property's
        /// own name.
        /// </summary>
        public string ManualConnectAddress
        {
            get{ return _manualConnectAddress; }
            set
            {
                _manualConnectAddress = value;
                RaisePropertyChanged("ManualConnectCommand");
            }
        }

        /// <summary>
        /// Like RecentFiles, created once and then cleared and refilled inside the dispatcher work
        /// of UpdateRecentConnectionList.
        /// </summary>
        public ObservableCollection<RecentConnectInfo> RecentConnectionList
        {
            get
            {
                if(_recentConnectionList == null)
                {
                    _recentConnectionList = new ObservableCollection<RecentConnectInfo>();
                }

                return _recentConnectionList;
            }
        }

        public ObservableCollection<RecentManualConnectInfo> RecentManualConnectionList
        {
            get
            {
                if(_recentManualConnectionList == null)
                {
                    _recentManualConnectionList = new ObservableCollection<RecentManualConnectInfo>();
                }

                return _recentManualConnectionList;
            }
        }

        public RecentConnectInfo SelectedRecentConnectDevice
        {
            get { return _selectedRecentConnectDevice; }
            set
            {
                _selectedRecentConnectDevice = value;
                RaisePropertyChanged("SelectedRecentConnectDevice");
            }
        }

        public RecentManualConnectInfo SelectedRecentManualConnectDevice
        {
            get { return _selectedRecentManualConnectDevice; }
            set
            {
                _selectedRecentManualConnectDevice = value;
                RaisePropertyChanged("SelectedRecentManualConnectDevice");
            }
        }

        /// <summary>
        /// Besides its own name, raises CanDeleteManualIP and CanAddManualIP, since both are
        /// computed from this value and the add and delete commands query them.
        /// </summary>
        public string ManualDiscoverIPAddress
        {
            get{ return _manualDiscoverIPAddress; }
            set
            {
                _manualDiscoverIPAddress = value;
                RaisePropertyChanged("ManualDiscoverIPAddress");
                RaisePropertyChanged("CanDeleteManualIP");
                RaisePropertyChanged("CanAddManualIP");
            }
        }

        /// <summary>
        /// No change notification is raised; the value is only read when ManuallyConnectCommand
        /// opens its dialog.
        /// </summary>
        public string LastManualConnectIPAddress
        {
            get{ return _lastManualConnectIPAddress; }
            set{ _lastManualConnectIPAddress = value; }
        }

        /// <summary>
        /// The complement of CanAddManualIP: a directed discovery IP can be deleted only once one
        /// is set, and added only while none is set, so at most one is managed from this screen.
        /// </summary>
        public bool CanDeleteManualIP
        {
            get
            {
                bool canDelete = false;

                if(!string.IsNullOrEmpty( ManualDiscoverIPAddress ))
                {
                    canDelete = true;
                }

                return canDelete;
            }
        }

        public bool CanAddManualIP
        {
            get
            {
                bool canAdd = false;

                if(string.IsNullOrEmpty( ManualDiscoverIPAddress ))
                {
                    canAdd = true;
                }

                return canAdd;
            }
        }

        /// <summary>
        /// These four read the persisted ConsolePreferences settings on each access rather than the
        /// ActiveApps snapshot taken in the constructor. UpdateActiveProduct uses them for the All
        /// case.
        /// </summary>
        public bool IsHuddleSelectionVisible
        {
            get { return ConsolePreferences.Properties.Settings.Default.ActiveApps.HasFlag( EActiveProduct.Huddle ); }
        }
        public bool IsDialog360SelectionVisible
        {
            get { return ConsolePreferences.Properties.Settings.Default.ActiveApps.HasFlag( EActiveProduct.Dialog360 ); }
        }
        public bool IsTimpSelectionVisible
        {
            get { return ConsolePreferences.Properties.Settings.Default.ActiveApps.HasFlag( EActiveProduct.TimpNR ); }
        }
        public bool IsConvergeMatrixSelectionVisible
        {
            get { return ConsolePreferences.Properties.Settings.Default.ActiveApps.HasFlag( EActiveProduct.ConvergeMatrix ); }
        }
        public bool IsAllSelectionVisible
        {
            get { return false; }
        }

        /// <summary>
        /// True only when two or more product bits are set. Example: ActiveApps of Huddle plus
        /// TimpNR gives a bit count of 2, so the selector is shown; a single product gives 1 and
        /// hides it.
        /// </summary>
        public bool IsProductSelectionVisible
        {
            get
            {
                // get the number of products that actually have active product selection ui
                return CommonMethods.GetSetBitCount((Int64)ActiveApps) > 1;
            }
        }

        /// <summary>
        /// Backed by the application Settings. The setter saves only when the value actually
        /// changes, so repeated assignments of the same product cost no disk write.
        /// </summary>
        public EActiveProduct DefaultProduct
        {
            get { return Settings.Default.DefaultProduct; }
            set
            {
                if(Settings.Default.DefaultProduct != value)
                {
                    Settings.Default.DefaultProduct = value;
                    Settings.Default.Save();
                }
            }
        }

        /// <summary>
        /// Resolution order: a saved DefaultProduct that is still active; then the only active
        /// product; then a fixed priority of TimpNR, ConvergeMatrix, Huddle, Dialog360. Example: no
        /// saved default and ActiveApps of Huddle plus Dialog360 selects Huddle.
        /// </summary>
        private void SetDefaultSelectedProduct()
        {
            // Enum.HasFlag with None is always true, so the None test is what stops an empty saved
            // default from being taken.
            if((DefaultProduct != EActiveProduct.None) && ActiveApps.HasFlag( DefaultProduct ))
            {
                // try default product
                SelectedProduct = ActiveProductToSelectedProduct( DefaultProduct );
            }
            else if(CommonMethods.GetSetBitCount( (Int64)ActiveApps ) <= 1)
            {
                // if only one product active
                SelectedProduct = ActiveProductToSelectedProduct( ActiveApps );
            }
            else
            {
                // set priority devices
                if(ActiveApps.HasFlag( EActiveProduct.TimpNR ))
                {
                    SelectedProduct = ActiveProductToSelectedProduct( EActiveProduct.TimpNR );
                }
                else if(ActiveApps.HasFlag( EActiveProduct.ConvergeMatrix ))
                {
                    SelectedProduct = ActiveProductToSelectedProduct( EActiveProduct.ConvergeMatrix );
                }
                else if(ActiveApps.HasFlag( EActiveProduct.Huddle ))
                {
                    SelectedProduct = ActiveProductToSelectedProduct( EActiveProduct.Huddle );
                }
                else if(ActiveApps.HasFlag( EActiveProduct.Dialog360 ))
                {
                    SelectedProduct = ActiveProductToSelectedProduct( EActiveProduct.Dialog360 );
                }
                else
                {
                    SelectedProduct = ESelectedProduct.Null;
                }
            }
        }

        /// <summary>
        /// Maps only the four single products; All and Null fall to the default and return None.
        /// That None is what gets saved as DefaultProduct when All is chosen.
        /// </summary>
        public EActiveProduct SelectedProductToActiveProduct( ESelectedProduct selectedProduct )
        {
            EActiveProduct activeProduct = EActiveProduct.None;

            switch(selectedProduct)
            {
                case ESelectedProduct.ConvergeMatrix:
                    activeProduct = EActiveProduct.ConvergeMatrix;
                    break;
                case ESelectedProduct.Huddle:
                    activeProduct = EActiveProduct.Huddle;
                    break;
                case ESelectedProduct.Dialog360:
                    activeProduct = EActiveProduct.Dialog360;
                    break;
                case ESelectedProduct.TimpNR:
                    activeProduct = EActiveProduct.TimpNR;
                    break;
                default:
                    break;
            }

            return activeProduct;
        }
        /// <summary>
        /// Matches single-flag values only. A combined value such as Huddle plus TimpNR matches no
        /// case and returns Null.
        /// </summary>
        public ESelectedProduct ActiveProductToSelectedProduct( EActiveProduct activeProduct )
        {
            ESelectedProduct selectedProduct = ESelectedProduct.Null;

            switch(activeProduct)
            {
                case EActiveProduct.ConvergeMatrix:
                    selectedProduct = ESelectedProduct.ConvergeMatrix;
                    break;
                case EActiveProduct.Huddle:
                    selectedProduct = ESelectedProduct.Huddle;
                    break;
                case EActiveProduct.Dialog360:
                    selectedProduct = ESelectedProduct.Dialog360;
                    break;
                case EActiveProduct.TimpNR:
                    selectedProduct = ESelectedProduct.TimpNR;
                    break;
                default:
                    break;
            }

            return selectedProduct;
        }

        /// <summary>
        /// The setter silently ignores Null, so callers can pass an unresolved mapping without
        /// clearing the current choice. Any other value saves DefaultProduct and rebuilds all lists
        /// through UpdateActiveProduct.
        /// </summary>
        public ESelectedProduct SelectedProduct
        {
            get { return _selectedProduct; }
            set
            {
                if(value != ESelectedProduct.Null)
                {
                    _selectedProduct = value;

                    DefaultProduct = SelectedProductToActiveProduct( _selectedProduct );

                    UpdateActiveProduct();
                }
            }
        }

        /// <summary>
        /// Writes the backing fields directly rather than the properties, so the per-flag setters
        /// do not each trigger a list rebuild; the lists are rebuilt once at the end.
        /// </summary>
        private void UpdateActiveProduct()
        {
            // make sure only the devices and files of the selected product are shown
            switch(SelectedProduct)
            {
                // All shows each product whose selection is enabled in
                // ConsolePreferences.ActiveApps; each single product shows only itself. Null never
                // reaches here because the setter rejects it.
                case ESelectedProduct.All:
                    _areConvergeMatrixFilesVisible = IsConvergeMatrixSelectionVisible;
                    _areConvergeMatrixRecentVisible = IsConvergeMatrixSelectionVisible;
                    _areConvergeMatrixDevicesVisible = IsConvergeMatrixSelectionVisible;

                    _areTimpLiteFilesVisible = IsTimpSelectionVisible;
                    _areTimpLiteRecentVisible = IsTimpSelectionVisible;
                    _areTimpLiteDevicesVisible = IsTimpSelectionVisible;

                    _areHuddleFilesVisible = IsHuddleSelectionVisible;
                    _areHuddleRecentVisible = IsHuddleSelectionVisible;
                    _areHuddleDevicesVisible = IsHuddleSelectionVisible;

                    _areDialog360FilesVisible = IsDialog360SelectionVisible;
                    _areDialog360RecentVisible = IsDialog360SelectionVisible;
                    _areDialog360DevicesVisible = IsDialog360SelectionVisible;
                    break;
                case ESelectedProduct.ConvergeMatrix:
                    _areConvergeMatrixFilesVisible = true;
                    _areConvergeMatrixRecentVisible = true;
                    _areConvergeMatrixDevicesVisible = true;

                    _areTimpLiteFilesVisible = false;
                    _areTimpLiteRecentVisible = false;
                    _areTimpLiteDevicesVisible = false;

                    _areHuddleFilesVisible = false;
                    _areHuddleRecentVisible = false;
                    _areHuddleDevicesVisible = false;

                    _areDialog360FilesVisible = false;
                    _areDialog360RecentVisible = false;
                    _areDialog360DevicesVisible = false;
                    break;
                case ESelectedProduct.Huddle:
                    _areConvergeMatrixFilesVisible = false;
                    _areConvergeMatrixRecentVisible = false;
                    _areConvergeMatrixDevicesVisible = false;

                    _areTimpLiteFilesVisible = false;
                    _areTimpLiteRecentVisible = false;
                    _areTimpLiteDevicesVisible = false;

                    _areHuddleFilesVisible = true;
                    _areHuddleRecentVisible = true;
                    _areHuddleDevicesVisible = true;

                    _areDialog360FilesVisible = false;
                    _areDialog360RecentVisible = false;
                    _areDialog360DevicesVisible = false;
                    break;
                case ESelectedProduct.Dialog360:
                    _areConvergeMatrixFilesVisible = false;
                    _areConvergeMatrixRecentVisible = false;
                    _areConvergeMatrixDevicesVisible = false;

                    _areTimpLiteFilesVisible = false;
                    _areTimpLiteRecentVisible = false;
                    _areTimpLiteDevicesVisible = false;

                    _areHuddleFilesVisible = false;
                    _areHuddleRecentVisible = false;
                    _areHuddleDevicesVisible = false;

                    _areDialog360FilesVisible = true;
                    _areDialog360RecentVisible = true;
                    _areDialog360DevicesVisible = true;
                    break;
                case ESelectedProduct.TimpNR:
                    _areConvergeMatrixFilesVisible = false;
                    _areConvergeMatrixRecentVisible = false;
                    _areConvergeMatrixDevicesVisible = false;

                    _areTimpLiteFilesVisible = true;
                    _areTimpLiteRecentVisible = true;
                    _areTimpLiteDevicesVisible = true;

                    _areHuddleFilesVisible = false;
                    _areHuddleRecentVisible = false;
                    _areHuddleDevicesVisible = false;

                    _areDialog360FilesVisible = false;
                    _areDialog360RecentVisible = false;
                    _areDialog360DevicesVisible = false;
                    break;
            }

            // refresh recents
            UpdateMostRecentlyUsedFiles();
            UpdateRecentConnectionList();
            UpdateRecentManualConnectionList();

            // refresh devices
            List<DiscoveryDeviceInfo> discoveryDeviceInfos = new List<DiscoveryDeviceInfo>();
            _discoveryAgent.GetDeviceInfoList( out discoveryDeviceInfos );

            FoundDevices.Devices.Clear();
            FoundDevices.Families.Clear();

            foreach(DiscoveryDeviceInfo discoveryDeviceInfo in discoveryDeviceInfos)
            {
                EDeviceType deviceType = (EDeviceType)((discoveryDeviceInfo.DeviceFamily != null) ?
                                                           discoveryDeviceInfo.DeviceFamily : 0);

                // When All is selected, DefaultProduct is None and None.HasFlag(x) is true only
                // for x equal to None, so only devices whose family maps to no product pass.
                if(DefaultProduct.HasFlag( EDeviceTypeToEActiveProduct( deviceType ) ))
                {
                    FoundDevices.HandleDeviceArrival( discoveryDeviceInfo );
                }
            }
        }

        /// <summary>
        /// Builds a product set from a device-type flag value by testing every defined EDeviceType
        /// member except Unknown. Example: UCA100 plus TIMP gives ConvergeMatrix plus TimpNR; a
        /// value with no known flags gives None.
        /// </summary>
        public EActiveProduct EDeviceTypeToEActiveProduct( EDeviceType deviceType )
        {
            EActiveProduct activeApps = EActiveProduct.None;

            foreach(var eDeviceType in Enum.GetValues( typeof( EDeviceType ) ))
            {
                // Unknown is skipped because HasFlag would match it against every input if its
                // value is zero.
                if((EDeviceType)eDeviceType != EDeviceType.Unknown &&
                   deviceType.HasFlag( (EDeviceType)eDeviceType ))
                {
                    switch(eDeviceType)
                    {
                        case EDeviceType.UCA100:
                            {
                                activeApps |= EActiveProduct.ConvergeMatrix;
                                break;
                            }
                        case EDeviceType.UCH300:
                            {
                                activeApps |= EActiveProduct.Huddle;
                                break;
                            }
                        case EDeviceType.UCD360:
                            {
                                activeApps |= EActiveProduct.Dialog360;
                                break;
                            }
                        case EDeviceType.TIMP:
                            {
                                activeApps |= EActiveProduct.TimpNR;
                                break;
                            }
                        default:
                            {
                                break;
                            }
                    }
                }
            }

            return activeApps;
        }

        /// <summary>
        /// The reverse mapping, also bit by bit. Example: ConvergeMatrix plus Huddle gives UCA100
        /// plus UCH300. None is skipped and an All member adds nothing by itself; an input with no
        /// matched flags returns Unknown.
        /// </summary>
        public EDeviceType EActiveProductToEDeviceType( EActiveProduct activeProduct )
        {
            EDeviceType deviceType = EDeviceType.Unknown;

            foreach(var eActiveProduct in Enum.GetValues( typeof( EActiveProduct ) ))
            {
                if((EActiveProduct)eActiveProduct != EActiveProduct.None &&
                   activeProduct.HasFlag( (EActiveProduct)eActiveProduct ))
                {
                    switch(eActiveProduct)
                    {
                        case EActiveProduct.All:
                            {
                                break;
                            }
                        case EActiveProduct.ConvergeMatrix:
                            {
                                deviceType |= EDeviceType.UCA100;
                                break;
                            }
                        case EActiveProduct.Huddle:
                            {
                                deviceType |= EDeviceType.UCH300;
                                break;
                            }
                        case EActiveProduct.Dialog360:
                            {
                                deviceType |= EDeviceType.UCD360;
                                break;
                            }
                        case EActiveProduct.TimpNR:
                            {
                                deviceType |= EDeviceType.TIMP;
                                break;
                            }
                        default:
                            {
                                break;
                            }
                    }
                }
            }

            return deviceType;
        }


        #endregion


        #region Public methods

        /// <summary>
        /// Ages out devices per family and then, only when no families exist, over the flat device
        /// list. When the last pass run reports a change, the recent-connection list is rebuilt so
        /// its Discovered marks follow.
        /// </summary>
        public void UpdateIsAvailable()
        {
            bool refreshRequired = false;

            foreach(var family in FoundDevices.Families)
            {
                // refreshRequired is reassigned on each pass; a family is refreshed only for its
                // own result, and the check after the loop sees the value from the last family, or
                // from the flat-list pass when that runs.
                refreshRequired = ProcessDevices(family.Devices);

                if(refreshRequired == true)
                {
                    family.RefreshAll();
                }
            }

            if((FoundDevices.Families.Count() < 1) && (FoundDevices.Devices.Count() > 0))
            {
                refreshRequired = ProcessDevices(FoundDevices.Devices);
            }

            if(refreshRequired == true)
            {
                UpdateRecentConnectionList();
            }
        }

        /// <summary>
        /// A device is marked unavailable once it is still flagged available and was last seen more
        /// than 60 s ago. Example: last seen 61 s before now gives 610,000,000 ticks, which is over
        /// the 600,000,000 limit, so locate is switched off and the device refreshed. A device
        /// already unavailable is left alone and does not count.
        /// </summary>
        private bool ProcessDevices(ObservableCollection<DeviceInfo> devices)
        {
            bool refreshRequired = false;
            Int64 now = DateTime.Now.Ticks;

            foreach(var dev in devices)
            {
                Int64 lastSeenSpan = now - dev.LastSeen.Ticks;

                if(dev.IsAvailable && (lastSeenSpan > DISCOVERY_TIMEOUT_TICKS))
                {
                    dev.LocateState = ELocateState.LocateOff;
                    dev.IsLocating = false;
                    dev.IsAvailable = false;
                    dev.RefreshAll();
                    refreshRequired = true;
                }
            }

            return refreshRequired;
        }

        public void OpenDocument( string filename )
        {
            _mainVM.MainVM_OpenMru( filename );
        }

        /// <summary>
        /// Before connecting, widens the device's VTable to list every connectable member of the
        /// family that contains it, keeping the original first entry in slot 0. Any exception,
        /// including one from a null deviceInfo, is logged and reported in a message box instead of
        /// propagating.
        /// </summary>
        public void Connect(IDiscoveryDeviceInfo deviceInfo)
        {
            try
            {
                // A blank serial number skips the family expansion and connects with the table as
                // it came.
                if(!string.IsNullOrWhiteSpace(deviceInfo.SerialNumber))
                {
                    foreach(var family in FoundDevices.Families)
                    {
                        if(family.Devices.Where(r => r.SerialNumber == deviceInfo.SerialNumber).Count() > 0)
                        {
                            // Only slot 0 survives; the new array has one slot per family member,
                            // and slots not filled below stay null.
                            var primaryDevice = deviceInfo.Data.VTable.VTableDevice[0];

                            deviceInfo.Data.VTable.VTableDevice = new CVTableDevice[family.Devices.Count()];

                            deviceInfo.Data.VTable.VTableDevice[0] = primaryDevice;

                            int deviceCounter = 1;

                            // Members are added unless an entry with the same serial and IP is
                            // already present. Example: a family of three where all can connect,
                            // one of them being the selected device, yields slot 0 for the
                            // original entry and slots 1 and 2 for the other two, because the
                            // selected device matches slot 0 and is skipped.
                            foreach(var dev in family.Devices.Where( r => r.CanConnect == true ))
                            {
                                if(deviceInfo.Data.VTable.VTableDevice.Where(r =>
                                                                             (r != null) &&
                                                                             (r.SerialNumber == dev.DiscoveryDeviceInfo.SerialNumber) &&
                                                                             (r.IPAddress == dev.IPAddress)).Count() <= 0)
                                {
                                    CVTableDevice vTableDevice = new CVTableDevice
                                    {
                                        DeviceType = (UInt16)dev.DiscoveryDeviceInfo.DeviceType,
                                        FamilyID = dev.DiscoveryDeviceInfo.DeviceFamily.ToString(),
                                        SerialNumber = dev.SerialNumber,
                                        IPAddress = dev.DiscoveryDeviceInfo.IPAddress,
                                        Name = dev.DiscoveryDeviceInfo.DeviceName,
                                        Version = dev.DiscoveryDeviceInfo.Version,
                                        VirtualDID = dev.VirtualID
                                    };

                                    deviceInfo.Data.VTable.VTableDevice[deviceCounter] = vTableDevice;
                                    deviceCounter += 1;
                                }
                            }

                        }
                    }
                }

                _mainVM.MainVM_Connect(deviceInfo);
            }
            catch(Exception ex)
            {
                var logger = LoggerService.GetLogger();
                logger.Error( "[SelectVM][Connect], Error connecting to device \r\n{0}", ex );

                // Uses null-conditional access so a failure caused by missing data still produces
                // a log line, falling back to "Unknown".
                var ipAddress = deviceInfo?.Data?.VTable?.VTableDevice?.FirstOrDefault()?.IPAddress ?? "Unknown";

                logger.Error( "[SelectVM][Connect], Device info \r\n{0}", ipAddress );

                C1MessageBox.Show( Common.Properties.Resources.ConnectionFailed, Resources.Dialog_Error, MessageBoxButton.OK, MessageBoxImage.Warning );
            }
        }

        /// <summary>
        /// Builds a discovery record by hand for an address that was not discovered, with a single
        /// table entry typed after SelectedProduct, and passes it straight to the main view model's
        /// connect call. IPAddress.Parse throws FormatException on text that is not an address, and
        /// nothing here catches it.
        /// </summary>
        public void ManualConnect( string ipAddress )
        {
            CDiscovery discoveryDetails = new CDiscovery { DiscoveryLevel = 1 };

            // The fixed authentication port, a count of 1 and a one-element device array describe
            // exactly one target device.
            discoveryDetails.VTable.AuthenticationPort = (UInt16)4912;
            discoveryDetails.VTable.Count = 1;
            discoveryDetails.VTable.VTableDevice = new CVTableDevice[1];

            CVTableDevice vTableDevice = new CVTableDevice();

            discoveryDetails.VTable.VTableDevice[0] = vTableDevice;

            switch(SelectedProduct)
            {
                case ESelectedProduct.Huddle:
                    vTableDevice.DeviceType = DEVICE_TYPE_HUDDLE;
                    discoveryDetails.DeviceType = DEVICE_FAMILY_HUDDLE;
                    vTableDevice.Version = GetMaxSupportedFirmwareVersion() + ".0.0.0";
                    break;

                case ESelectedProduct.Dialog360:
                    vTableDevice.DeviceType = DEVICE_TYPE_DIALOG360;
                    discoveryDetails.DeviceType = DEVICE_FAMILY_DIALOG360;
                    vTableDevice.Version = "1.0.22.0";
                    break;

                case ESelectedProduct.TimpNR:
                    vTableDevice.DeviceType = DEVICE_TYPE_TIMP;
                    discoveryDetails.DeviceType = DEVICE_FAMILY_TIMP;
                    vTableDevice.Version = GetMaxSupportedFirmwareVersion() + ".0.0.0";
                    break;

                case ESelectedProduct.ConvergeMatrix:
                    vTableDevice.DeviceType = DEVICE_TYPE_CONVERGE_MATRIX;
                    discoveryDetails.DeviceType = DEVICE_FAMILY_CONVERGE_MATRIX;
                    vTableDevice.Version = "6.0.29.0";
                    break;

                // Anything else, including All, is built with the TimpNR constants.
                default:
                    vTableDevice.DeviceType = DEVICE_TYPE_TIMP;
                    discoveryDetails.DeviceType = DEVICE_FAMILY_TIMP;
                    vTableDevice.Version = GetMaxSupportedFirmwareVersion() + ".0.0.0";
                    break;
            }

            vTableDevice.Name = "*";

            // The identifier type comes from the selection through two mappings. Example: Huddle
            // gives EActiveProduct.Huddle and then EDeviceType.UCH300; All gives None and then
            // Unknown.
            DiscoveryDeviceInfo deviceInfo = new DiscoveryDeviceInfo
                                                 (new DeviceIdentifier(
                                                      (ushort)(EActiveProductToEDeviceType(SelectedProductToActiveProduct( SelectedProduct ))), string.Empty, System.Net.IPAddress.Parse(ipAddress)),
                                                  discoveryDetails, System.DateTime.Now);

            // The manual-connect dialog opens with it next time.
            LastManualConnectIPAddress = ipAddress;
            _mainVM.MainVM_Connect(deviceInfo);
        }

        /// <summary>
        /// Creates a new EPAT2RoomR on each call and asks it for the highest supported firmware
        /// version as an integer.
        /// </summary>
        public int GetMaxSupportedFirmwareVersion()
        {
            EPAT2RoomR EPAT2RoomRobj;
            EPAT2RoomRobj = new EPAT2RoomR();

            return EPAT2RoomRobj.GetMaxSupportedFirmwareVersion();
        }

        /// <summary>
        /// Returns without sending anything when either the serial number or the IP is null or
        /// empty. Otherwise sends an identify command, with Enable set to 1 to start locating and 0
        /// to stop.
        /// </summary>
        public void SendLocateCommand( string serialNumber, string ipaddress, bool requestLocate )
        {
            if(string.IsNullOrEmpty( serialNumber ))
            {
                return;
            }

            if(string.IsNullOrEmpty( ipaddress ))
            {
                return;
            }

            CIdentify cmd = new CIdentify
            {
                Enable = (Byte)(requestLocate ? 1 : 0),
                SerialNumber = serialNumber,
                IPAddress = ipaddress
            };

            _discoveryAgent.SendToLocator( cmd );
        }

        public void RefreshView()
        {
            RaisePropertyChanged( string.Empty );
        }

        /// <summary>
        /// The host calls this when the screen is shown; ExitView is its counterpart.
        /// </summary>
        public void EnterView()
        {
            ResumeDeviceDiscovery();
        }

        /// <summary>
        /// Queued at Background priority, so the call returns before the service actually resumes.
        /// </summary>
        public void ResumeDeviceDiscovery()
        {
            Application.Current.Dispatcher.BeginInvoke( (Action)(() =>
            {
                _discoveryAgent.ResumeDiscoveryService();
            }), DispatcherPriority.Background );
        }

        public void ExitView()
        {
            SuspendDeviceDiscovery();
        }

        /// <summary>
        /// With a running application the suspend is queued like resume. Without a dispatcher, for
        /// example during shutdown from Dispose, the agent is called directly, and only while its
        /// locator state is LocatorServicesStarted.
        /// </summary>
        public void SuspendDeviceDiscovery()
        {
            if((Application.Current != null) && (Application.Current.Dispatcher != null))
            {
                Application.Current.Dispatcher.BeginInvoke( (Action)(() =>
                {
                    _discoveryAgent.SuspendDiscoveryService();
                }), DispatcherPriority.Background );
            }
            else
            {
                if(LocatorServiceState == LocatorServiceStates.LocatorServicesStarted)
                {
                    _discoveryAgent.SuspendDiscoveryService();
                }
            }
        }

        #endregion


        #region Private methods

        /// <summary>
        /// Adds or removes the directed discovery address: Enable 1 adds, 0 removes, and a null or
        /// empty address sends nothing. The request always carries the TimpNR family constant and a
        /// single table entry holding just the IP.
        /// </summary>
        private void SendManualDicoveryIP(string ipAddress, bool isEnabled)
        {
            if( string.IsNullOrEmpty( ipAddress ) )
            {
                return;
            }


            CDiscovery cmd = new CDiscovery
            {
                Enable = (Byte)(isEnabled ? 1 : 0),
                DeviceType = DEVICE_FAMILY_TIMP,
                DirectedIP = true
            };

            cmd.VTable.Count = 1;
            cmd.VTable.VTableDevice = new RmrProtocol_V10.CVTableDevice[]
                {
                    new RmrProtocol_V10.CVTableDevice{ IPAddress = ipAddress }
                };


            _discoveryAgent.SendToLocator( cmd );

            // Re-reads the agent's request table right after sending, so the displayed address and
            // the add and delete availability follow whatever the agent now holds.
            UpdateManualDiscoverIPAddress();
        }

        /// <summary>
        /// Clears the address first, so an empty or null request table leaves it empty. With
        /// several entries, the last key in dictionary enumeration order is the one shown.
        /// </summary>
        private void UpdateManualDiscoverIPAddress()
        {
            Dictionary<IPAddress, CVTableDevice> directedRequests = _discoveryAgent.StaticRequest;
            ManualDiscoverIPAddress = string.Empty;

            if(directedRequests != null)
            {
                foreach(KeyValuePair<IPAddress, CVTableDevice> request in directedRequests)
                {
                    ManualDiscoverIPAddress = request.Key.ToString();
                }
            }
        }

        /// <summary>
        /// Removal events are subscribed but no action is taken; devices leave the available state
        /// only through the timeout in ProcessDevices.
        /// </summary>
        private void _discoveryAgent_DeviceRemoval( DeviceIdentifier identifier )
        {
        }

        /// <summary>
        /// Applies the same DefaultProduct filter as the initial load. A device that passes is
        /// handed to the list, and the recent-connection list is rebuilt so a remembered device can
        /// show as discovered.
        /// </summary>
        private void DiscoveryAgent_DeviceArrival( DiscoveryDeviceInfo deviceInfo )
        {
            EDeviceType deviceType = (EDeviceType)((deviceInfo.DeviceFamily != null) ?
                                                       deviceInfo.DeviceFamily : 0);

            if(FoundDevices != null)
            {
                if(DefaultProduct.HasFlag( EDeviceTypeToEActiveProduct( deviceType ) ))
                {
                    FoundDevices.HandleDeviceArrival( deviceInfo );

                    UpdateRecentConnectionList();
                }
            }
            else
            {
                // Logs the full call stack, with method, file and line for every frame, when
                // FoundDevices is null, so the caller that raised the arrival can be traced.
                var logger = LoggerService.GetLogger();
                StackTrace stackTrace = new StackTrace(true);

                string stackInfo = string.Format( "~~~~~ CommManager_DeviceArrival - Stack Trace ~~~~~\r\n" );
                stackInfo += string.Format( "**** _foundDevices == null ****\r\n\r\n" );

                for(int nFrameIndex = 0; nFrameIndex < stackTrace.FrameCount; nFrameIndex++)
                {
                    StackFrame stackFrame = stackTrace.GetFrame( nFrameIndex );

                    stackInfo += string.Format( "Method: {0}\r\n" +
                                                "File: {1}\r\n" +
                                                "Line Number: {2}\r\n\r\n",
                                                stackFrame.GetMethod(),
                                                stackFrame.GetFileName(),
                                                stackFrame.GetFileLineNumber() );
                }

                logger.Info( "[SelectVM][discoveryAgent_DeviceArrival]\r\n{0}", stackInfo );
            }
        }

        #endregion


        #region File MRU

        /// <summary>
        /// Only raises the notification; RecentFiles itself is refilled by
        /// UpdateMostRecentlyUsedFiles, which this handler does not call.
        /// </summary>
        private void _fileMRU_Changed()
        {
            RaisePropertyChanged( "RecentFiles" );
        }

        /// <summary>
        /// Rebuilds RecentFiles in place from the MRU store, keeping MRU order. Each path's
        /// extension picks a product, and the path is kept only when that product's file flag is
        /// true. Extensions that map to any other value are dropped.
        /// </summary>
        private void UpdateMostRecentlyUsedFiles()
        {
            RecentFiles.Clear();

            foreach(FileMRU.RecentFileData recentFile in _fileMRU.RecentFiles)
            {
                EActiveProduct deviceFamily = Helpers.Helpers.FileExtToDeviceFamily(System.IO.Path.GetExtension(recentFile.FilePath));

                switch(deviceFamily)
                {
                    case EActiveProduct.ConvergeMatrix:
                    {
                        if(AreConvergeMatrixFilesVisible == true)
                        {
                            _recentFiles.Add(recentFile);
                        }
                    }
                    break;

                    case EActiveProduct.TimpNR:
                    {
                        if(AreTimpLiteFilesVisible == true)
                        {
                            _recentFiles.Add(recentFile);
                        }
                    }
                    break;

                    case EActiveProduct.Huddle:
                    {
                        if(_areHuddleFilesVisible == true)
                        {
                            _recentFiles.Add(recentFile);
                        }
                    }
                    break;

                    case EActiveProduct.Dialog360:
                    {
                        if(_areDialog360FilesVisible == true)
                        {
                            _recentFiles.Add(recentFile);
                        }
                    }
                    break;
                }
            }

            RaisePropertyChanged( "RecentFiles" );
        }

        #endregion


        #region Connection MRU

        private void _connectionMRU_Changed()
        {
            UpdateRecentConnectionList();
        }

        /// <summary>
        /// Returns at once when FoundDevices is null. Otherwise the rebuild is posted to the
        /// dispatcher at Normal priority, so it runs later on the UI thread, and callers from the
        /// timer thread or from event handlers never touch the collection directly.
        /// </summary>
        private void UpdateRecentConnectionList()
        {
            if (FoundDevices == null)
                return;

            Application.Current.Dispatcher.BeginInvoke((Action)(() =>
            {
                // Locks on the collection instance itself, which serializes any other code that
                // locks the same list.
                lock (RecentConnectionList)
                {
                    RecentConnectionList.Clear();

                    if (_connectionMRU.RecentConnectedDevices != null)
                    {
                        foreach (ConnectionMRU.RecentConnectedDevice recentConnectedDevice in _connectionMRU.RecentConnectedDevices)
                        {
                            // convert the mru to recentconnectinfo
                            RecentConnectInfo recentConnectInfo = new RecentConnectInfo(recentConnectedDevice.NetworkAddress,
                                                                                        recentConnectedDevice.DeviceName,
                                                                                        recentConnectedDevice.DeviceType,
                                                                                        recentConnectedDevice.SerialNumber);

                            // add the discovery and visible info (if discovered)
                            EActiveProduct recentFileDeviceType = Helpers.Helpers.DeviceTypeStrToDeviceFamily(recentConnectInfo.DeviceType);

                            switch (recentFileDeviceType)
                            {
                                case Common.Enumerations.EActiveProduct.Dialog360:
                                // Dialog360 and Huddle entries are matched by serial number in the
                                // flat device list; TimpNR and ConvergeMatrix entries are searched
                                // in the family groups.
                                case Common.Enumerations.EActiveProduct.Huddle:
                                {
                                    // find it in the devices
                                    foreach (DeviceInfo device in FoundDevices.Devices)
                                    {
                                        if (recentConnectInfo.SerialNumber == device.SerialNumber)
                                        {
                                            recentConnectInfo.DiscoveryDeviceInfo = device.DiscoveryDeviceInfo;
                                            recentConnectInfo.Discovered = device.IsAvailable;
                                            break;
                                        }
                                    }
                                }
                                break;

                                // *** UC CLASSIC LOGIC AND UC MOBILE LOGIC ARE DIFFERT ***
                                case Common.Enumerations.EActiveProduct.TimpNR:
                                case Common.Enumerations.EActiveProduct.ConvergeMatrix:
                                {
                                    // find it in the device families
                                    foreach (DeviceFamily deviceFamily in FoundDevices.Families)
                                    {
                                        foreach (DeviceInfo device in deviceFamily.Devices)
                                        {
                                            // When the entry's type string, read as an integer,
                                            // has the ConvergeMatrix flag, the serial test is
                                            // bypassed. The first device of each family is then
                                            // taken, and since break leaves only the inner loop,
                                            // the last family scanned sets the final values.
                                            if ((recentConnectInfo.SerialNumber == device.SerialNumber) ||
                                                StrDeviceTypeToActiveProduct(recentConnectInfo.DeviceType).HasFlag(EActiveProduct.ConvergeMatrix))
                                            {
                                                recentConnectInfo.DiscoveryDeviceInfo = device.DiscoveryDeviceInfo;
                                                recentConnectInfo.Discovered = device.IsAvailable;
                                                break;
                                            }
                                        }
                                    }
                                }
                                break;
                            }
                            // add the device based on the currently visible devices
                            switch (recentFileDeviceType)
                            {
                                case Common.Enumerations.EActiveProduct.ConvergeMatrix:
                                {
                                    if (AreConvergeMatrixRecentVisible == true)
                                    {
                                        RecentConnectionList.Add(recentConnectInfo);
                                    }
                                }
                                break;
                                case Common.Enumerations.EActiveProduct.TimpNR:
                                {
                                    if (AreTimpLiteRecentVisible == true)
                                    {
                                        RecentConnectionList.Add(recentConnectInfo);
                                    }
                                }
                                break;
                                case Common.Enumerations.EActiveProduct.Huddle:
                                {
                                    if (AreHuddleRecentVisible == true)
                                    {
                                        RecentConnectionList.Add(recentConnectInfo);
                                    }
                                }
                                break;
                                case Common.Enumerations.EActiveProduct.Dialog360:
                                {
                                    if (AreDialog360RecentVisible == true)
                                    {
                                        RecentConnectionList.Add(recentConnectInfo);
                                    }
                                }
                                break;
                            }
                        }
                    }

                    RaisePropertyChanged("RecentConnectionList");
                }
            }), DispatcherPriority.Normal);
        }

        /// <summary>
        /// Posted to the dispatcher like the connection list. An entry is kept only when its family
        /// maps to the same product as the current selection, so with All selected, which maps to
        /// None, only entries that map to None appear.
        /// </summary>
        private void UpdateRecentManualConnectionList()
        {
            Application.Current.Dispatcher.BeginInvoke((Action)(() =>
            {
                lock(RecentManualConnectionList)
                {
                    RecentManualConnectionList.Clear();

                    if(_manualConnectionMRU.RecentConnectedDevices != null)
                    {
                        foreach(ManualConnectionMRU.RecentManualConnectedDevice recentConnectedDevice in _manualConnectionMRU.RecentConnectedDevices)
                        {
                            // convert the mru to recentmanualconnectinfo
                            RecentManualConnectInfo recentConnectInfo = new RecentManualConnectInfo(recentConnectedDevice.NetworkAddress,
                                                                                                    recentConnectedDevice.DeviceFamily);

                            EActiveProduct recentFileDeviceType = Helpers.Helpers.DeviceFamilyStrToDeviceFamily(recentConnectInfo.DeviceFamily);

                            // add the recent file based on the currently visible devices
                            if(SelectedProductToActiveProduct( SelectedProduct ) == recentFileDeviceType)
                            {
                                RecentManualConnectionList.Add(recentConnectInfo);
                            }
                        }
                    }

                    RaisePropertyChanged("RecentManualConnectionList");
                }
            }), DispatcherPriority.Normal);
        }

        /// <summary>
        /// Reads the string as a decimal integer and casts it to the flag enum. Convert.ToInt32
        /// returns 0 (None) for null and throws FormatException for non-numeric text.
        /// </summary>
        private EActiveProduct StrDeviceTypeToActiveProduct( string deviceType )
        {
            return (EActiveProduct)(Convert.ToInt32( deviceType ));
        }

        #endregion


        #region Connect commands

        /// <summary>
        /// The connect commands differ only in their source: the selected found device, the
        /// selected discovered device, a remembered connection, or a remembered manual address.
        /// </summary>
        public ICommand ConnectCommand
        {
            get
            {
                if(_connectCommand == null)
                {
                    _connectCommand = new RelayCommand( param => ExecuteConnectCommand( param ), param => CanExecuteConnectCommand( param ) );
                }

                return _connectCommand;
            }
        }
        private void ExecuteConnectCommand( object param )
        {
            // CanExecuteConnectCommand guarantees SelectedConnectDevice is not null when WPF
            // invokes this through the command.
            Connect( SelectedConnectDevice.DiscoveryDeviceInfo );
        }

        private bool CanExecuteConnectCommand( object param )
        {
            return SelectedConnectDevice != null;
        }

        public ICommand DeviceConnectCommand
        {
            get
            {
                if(_deviceConnectCommand == null)
                {
                    _deviceConnectCommand = new RelayCommand(param => ExecuteDeviceConnectCommand(param), param => CanExecuteDeviceConnectCommand(param));
                }

                return _deviceConnectCommand;
            }
        }
        private void ExecuteDeviceConnectCommand(object param)
        {
            Connect(SelectedDevice.DiscoveryDeviceInfo);
        }
        private bool CanExecuteDeviceConnectCommand(object param)
        {
            // Requires the device to report CanConnect as well as being selected.
            return SelectedDevice != null && SelectedDevice.CanConnect;
        }

        public ICommand RecentConnectCommand
        {
            get
            {
                if(_recentConnectCommand == null)
                {
                    _recentConnectCommand = new RelayCommand( param => ExecuteRecentConnectCommand( param ), param => CanExecuteRecentConnectCommand( param ) );
                }

                return _recentConnectCommand;
            }
        }
        private void ExecuteRecentConnectCommand( object param )
        {
            Connect(SelectedRecentConnectDevice.DiscoveryDeviceInfo);
        }

        private bool CanExecuteRecentConnectCommand( object param )
        {
            // Remembered connections can be used only after UpdateRecentConnectionList has matched
            // them to a currently available device.
            return (SelectedRecentConnectDevice != null) && SelectedRecentConnectDevice.Discovered;
        }

        public ICommand ManualConnectCommand
        {
            get
            {
                if(_manualConnectCommand == null)
                {
                    _manualConnectCommand = new RelayCommand( param => ExecuteManualConnectCommand( param ), param => CanExecuteManualConnectCommand( param ) );
                }

                return _manualConnectCommand;
            }
        }
        private void ExecuteManualConnectCommand( object param )
        {
            // Goes through ManualConnect, so the address is parsed there, the selected product
            // decides the table contents, and LastManualConnectIPAddress is updated.
            ManualConnect(SelectedRecentManualConnectDevice.NetworkAddress);
        }

        private bool CanExecuteManualConnectCommand( object param )
        {
            return SelectedRecentManualConnectDevice != null;
        }

        #endregion


        #region Recent Files commands

        public ICommand NewCommand
        {
            get
            {
                if(_newCommand == null)
                {
                    _newCommand = new RelayCommand( param => ExecuteNewCommand( param ), param => CanExecuteNewCommand( param ) );
                }

                return _newCommand;
            }
        }
        private void ExecuteNewCommand( object param )
        {
            // New and Browse pass the selected product as an EActiveProduct; with All that is
            // None.
            _mainVM.MainVM_NewDocument( SelectedProductToActiveProduct( SelectedProduct ) );
        }

        private bool CanExecuteNewCommand( object param )
        {
            return true;
        }

        public ICommand BrowseCommand
        {
            get
            {
                if(_browseCommand == null)
                {
                    _browseCommand = new RelayCommand( param => ExecuteBrowseCommand( param ), param => CanExecuteBrowseCommand( param ) );
                }

                return _browseCommand;
            }
        }
        private void ExecuteBrowseCommand( object param )
        {
            _mainVM.MainVM_OpenDocument( SelectedProductToActiveProduct( SelectedProduct ) );
        }

        private bool CanExecuteBrowseCommand( object param )
        {
            return true;
        }

        public ICommand OpenCommand
        {
            get
            {
                if(_openCommand == null)
                {
                    _openCommand = new RelayCommand( param => ExecuteOpenCommand( param ), param => CanExecuteOpenCommand( param ) );
                }

                return _openCommand;
            }
        }
        private void ExecuteOpenCommand( object param )
        {
            _mainVM.MainVM_OpenMru( SelectedRecentFile.FilePath );
        }

        private bool CanExecuteOpenCommand( object param )
        {
            return SelectedRecentFile != null;
        }

        public ICommand LocateCommand
        {
            get
            {
                if(_locateCommand == null)
                {
                    _locateCommand = new RelayCommand( param => ExecuteLocateCommand( param ), param => CanExecuteLocateCommand( param ) );
                }

                return _locateCommand;
            }
        }
        private void ExecuteLocateCommand( object param )
        {
            // The toggled state is sent to the device list along with an empty serial; each
            // execution flips the state, so the first sends LocateOn and the second LocateOff.
            FoundDevices.HandleLocateStateChange( new LocateInfo( "", ToggleLocateState() ) );
        }

        /// <summary>
        /// Only the Off and On states toggle; any other state is returned as it is.
        /// </summary>
        private ELocateState ToggleLocateState()
        {
            switch(_state)
            {
                case ELocateState.LocateOff:
                    _state = ELocateState.LocateOn;
                    break;

                case ELocateState.LocateOn:
                    _state = ELocateState.LocateOff;
                    break;
            }

            return _state;
        }

        private bool CanExecuteLocateCommand( object param )
        {
            return true;
        }

        public ICommand RemoveMRUCommand
        {
            get
            {
                if(_removeMRUCommand == null)
                {
                    _removeMRUCommand = new RelayCommand( param => ExecuteRemoveMRUCommand( param ), param => CanExecuteRemoveMRUCommand( param ) );
                }

                return _removeMRUCommand;
            }
        }
        /// <summary>
        /// Removes only the MRU entry; the file on disk stays. The list is rebuilt directly because
        /// this class does not refill RecentFiles from the file MRU's Changed event.
        /// </summary>
        private void ExecuteRemoveMRUCommand( object param )
        {
            _fileMRU.RemoveFilePath( SelectedRecentFile.FilePath );
            UpdateMostRecentlyUsedFiles();
        }

        private bool CanExecuteRemoveMRUCommand( object param )
        {
            return (SelectedRecentFile != null);
        }

        public ICommand DeleteMRUCommand
        {
            get
            {
                if(_deleteMRUCommand == null)
                {
                    _deleteMRUCommand = new RelayCommand( param => ExecuteDeleteMRUCommand( param ), param => CanExecuteDeleteMRUCommand( param ) );
                }

                return _deleteMRUCommand;
            }
        }
        /// <summary>
        /// Asks for confirmation first. On Yes the file is deleted when it exists, and the MRU
        /// entry is removed in either case, so a missing file still leaves the list.
        /// </summary>
        private void ExecuteDeleteMRUCommand( object param )
        {
            MessageBoxResult confirmResult = C1MessageBox.Show( Common.Properties.Resources.Message_DeleteFile, Common.Properties.Resources.Title_Delete,
                                                                MessageBoxButton.YesNo );

            if(confirmResult == MessageBoxResult.Yes)
            {
                if(File.Exists( SelectedRecentFile.FilePath ))
                {
                    File.Delete( SelectedRecentFile.FilePath );
                }

                _fileMRU.RemoveFilePath( SelectedRecentFile.FilePath );

                UpdateMostRecentlyUsedFiles();
            }
        }

        private bool CanExecuteDeleteMRUCommand( object param )
        {
            return SelectedRecentFile != null;
        }

        public ICommand RemoveAllMRUCommand
        {
            get
            {
                if(_removeAllMRUCommand == null)
                {
                    _removeAllMRUCommand = new RelayCommand( param => ExecuteRemoveAllMRUCommand( param ), param => CanExecuteRemoveAllMRUCommand( param ) );
                }

                return _removeAllMRUCommand;
            }
        }
        private void ExecuteRemoveAllMRUCommand( object param )
        {
            _fileMRU.RemoveAllFilePaths();
            UpdateMostRecentlyUsedFiles();
        }

        private bool CanExecuteRemoveAllMRUCommand( object param )
        {
            // Counts the filtered list, so the command is disabled when all remembered files are
            // hidden by the current product even if the MRU store is not empty.
            return RecentFiles.Count > 0;
        }

        #endregion


        #region MRU remove command

        public ICommand RemoveConnectMRUCommand
        {
            get
            {
                if(_removeConnectMRUCommand == null)
                {
                    _removeConnectMRUCommand = new RelayCommand( param => ExecuteRemoveConnectMRUCommand( param ), param => CanExecuteRemoveConnectMRUCommand( param ) );
                }

                return _removeConnectMRUCommand;
            }
        }
        /// <summary>
        /// Removal is keyed by both address and serial number.
        /// </summary>
        private void ExecuteRemoveConnectMRUCommand( object param )
        {
            _connectionMRU.RemoveDevice(SelectedRecentConnectDevice.NetworkAddress, SelectedRecentConnectDevice.SerialNumber);
            // the UpdateRecentConnectionList() is called via the ConnectionMRU_Changed event
        }

        private bool CanExecuteRemoveConnectMRUCommand( object param )
        {
            return SelectedRecentConnectDevice != null;
        }

        public ICommand RemoveManualConnectMRUCommand
        {
            get
            {
                if(_removeManualConnectMRUCommand == null)
                {
                    _removeManualConnectMRUCommand = new RelayCommand( param => ExecuteRemoveManualConnectMRUCommand( param ), param => CanExecuteRemoveManualConnectMRUCommand( param ) );
                }

                return _removeManualConnectMRUCommand;
            }
        }
        /// <summary>
        /// The manual-connection store has no Changed subscription here, so the list is rebuilt
        /// explicitly.
        /// </summary>
        private void ExecuteRemoveManualConnectMRUCommand( object param )
        {
            _manualConnectionMRU.RemoveDevice(SelectedRecentManualConnectDevice.NetworkAddress);
            UpdateRecentManualConnectionList();
        }

        private bool CanExecuteRemoveManualConnectMRUCommand( object param )
        {
            return SelectedRecentManualConnectDevice != null;
        }

        public ICommand RemoveALLConnectMRUCommand
        {
            get
            {
                if(_removeALLConnectMRUCommand == null)
                {
                    _removeALLConnectMRUCommand = new RelayCommand( param => ExecuteRemoveALLConnectMRUCommand( param ), param => CanExecuteRemoveALLConnectMRUCommand( param ) );
                }

                return _removeALLConnectMRUCommand;
            }
        }
        /// <summary>
        /// Relies on the connection MRU's Changed event to rebuild the list, like the single-entry
        /// removal above.
        /// </summary>
        private void ExecuteRemoveALLConnectMRUCommand( object param )
        {
            _connectionMRU.RemoveAllDevices();
        }

        private bool CanExecuteRemoveALLConnectMRUCommand( object param )
        {
            // Reads the backing field rather than the lazy getter, so it depends on
            // RecentConnectionList having been created earlier.
            return _recentConnectionList.Count > 0;
        }

        public ICommand RemoveALLManualConnectMRUCommand
        {
            get
            {
                if(_removeALLManualConnectMRUCommand == null)
                {
                    _removeALLManualConnectMRUCommand = new RelayCommand( param => ExecuteRemoveALLManualConnectMRUCommand( param ), param => CanExecuteRemoveALLManualConnectMRUCommand( param ) );
                }

                return _removeALLManualConnectMRUCommand;
            }
        }
        private void ExecuteRemoveALLManualConnectMRUCommand( object param )
        {
            _manualConnectionMRU.RemoveAllDevices();
            UpdateRecentManualConnectionList();
        }

        private bool CanExecuteRemoveALLManualConnectMRUCommand( object param )
        {
            return _recentManualConnectionList.Count > 0;
        }

        #endregion


        #region Directed IP Commands

        public ICommand ShowAddManualIPDialogCommand
        {
            get
            {
                if(_showAddManualIPDialogCommand == null)
                {
                    _showAddManualIPDialogCommand = new RelayCommand( param => ExecuteShowAddManualIPDialogCommand( param ), param => CanExecuteShowAddManualIPDialogCommand( param ) );
                }

                return _showAddManualIPDialogCommand;
            }
        }
        /// <summary>
        /// The dialog starts with the current directed address, and a confirmed address is sent as
        /// an add request; SendManualDicoveryIP ignores an empty one.
        /// </summary>
        private void ExecuteShowAddManualIPDialogCommand( object param )
        {
            AddManualIPVM manvm = new AddManualIPVM( ManualDiscoverIPAddress );

            if(manvm.ShowDialog())
            {
                SendManualDicoveryIP( manvm.IPAddress, true );
            }
        }

        private bool CanExecuteShowAddManualIPDialogCommand( object param )
        {
            return CanAddManualIP;
        }

        /// <summary>
        /// Backed by the field named for sending, but the command removes the current directed
        /// address by sending it with Enable set to 0.
        /// </summary>
        public ICommand DeleteManualIPCommand
        {
            get
            {
                if(_sendManualIPCommand == null)
                {
                    _sendManualIPCommand = new RelayCommand( param => ExecuteDeleteManualIPCommand( param ), param => CanExecuteDeleteManualIPCommand( param ) );
                }

                return _sendManualIPCommand;
            }
        }
        private void ExecuteDeleteManualIPCommand( object param )
        {
            SendManualDicoveryIP( ManualDiscoverIPAddress, false );
        }

        private bool CanExecuteDeleteManualIPCommand( object param )
        {
            return CanDeleteManualIP;
        }

        #endregion
        #region Open Containing Folder

        public ICommand OpenContainingFolderCommand
        {
            get
            {
                if(_0penContainingFolderCommand == null)
                {
                    _0penContainingFolderCommand = new RelayCommand( param => ExecuteOpenContainingFolderCommand( param ), param => CanExecuteOpenContainingFolderCommand( param ) );
                }

                return _0penContainingFolderCommand;
            }
        }

        private void ExecuteOpenContainingFolderCommand( object param )
        {
            // An existing file is shown selected in Explorer, with the path quoted so spaces
            // survive. Otherwise its folder is opened when that exists, and if neither exists a
            // warning is shown.
            if(File.Exists(SelectedRecentFile.FilePath))
            {
                Process.Start("explorer.exe", "/select, \"" + SelectedRecentFile.FilePath + "\"");
            }
            else
            {
                string fullPath = Path.GetDirectoryName(SelectedRecentFile.FilePath);

                if ( Directory.Exists( fullPath ) )
                {
                    Process.Start("explorer.exe", fullPath);
                }
                else
                {
                    C1MessageBox.Show(Resources.FolderNotFound, Resources.Dialog_Error, MessageBoxButton.OK, MessageBoxImage.Warning);
                }
            }
        }

        private bool CanExecuteOpenContainingFolderCommand( object param )
        {
            return SelectedRecentFile != null;
        }

        #endregion
        #region Manual Connect

        public ICommand ManuallyConnectCommand
        {
            get 
            {
                if( _manuallyConnectCommand == null )
                    _manuallyConnectCommand = new RelayCommand( param => ExecuteManuallyConnectCommand( param ), param => CanExecuteManuallyConnectCommand( param ) );

                return _manuallyConnectCommand; 
            }
        }

        /// <summary>
        /// Warns about versions first when the preference is on, then opens the manual-connect
        /// dialog seeded with the last address and connects to the address the user confirms.
        /// </summary>
        private void ExecuteManuallyConnectCommand( object param )
        {
            // Check the users setting to display the version warning message
            // Get the user setting to display version warning message
            bool showVersionWarningMessage = ConsolePreferences.Properties.Settings.Default.ShowDirectConnectionVersionWarning;

            // Display a version warning message?
            if( showVersionWarningMessage )
            {
                // Show version selection warning
                string message;

                // Huddle uses its own version text in the warning; every other selection,
                // including TimpNR, Dialog360 and All, uses the ConvergeMatrix text.
                switch(SelectedProduct)
                {
                    case ESelectedProduct.Huddle:
                        {
                            message = string.Format( Common.Properties.Resources.MessageFMT_ManualConnectVersionWarning, "1.0.22.0" );
                        }
                        break;

                    case ESelectedProduct.ConvergeMatrix:
                        {
                            message = string.Format( Common.Properties.Resources.MessageFMT_ManualConnectVersionWarning, "6.0.29.0" );
                        }
                        break;

                    default:
                        {
                            message = string.Format( Common.Properties.Resources.MessageFMT_ManualConnectVersionWarning, "6.0.29.0" );
                        }
                        break;
                }

                // Show the warning message box
                MessageBoxResult result = C1MessageBox.Show( message, Common.Properties.Resources.Warning,
                                                             System.Windows.MessageBoxButton.OKCancel, MessageBoxImage.Warning,
                                                             ref showVersionWarningMessage );

                // Save the user setting to display version warning message
                if( !showVersionWarningMessage )
                {
                    ConsolePreferences.Properties.Settings.Default.ShowDirectConnectionVersionWarning = showVersionWarningMessage;
                    ConsolePreferences.Properties.Settings.Default.Save();
                }

                // The user cancelled the manual connection?
                if( result != MessageBoxResult.OK )
                    return;
            }

            // Show (manual connect) dialog
            ManualConnectDlgVM dlg = new ManualConnectDlgVM( this.LastManualConnectIPAddress );
            if( dlg.ShowDialog() )
            {
                this.ManualConnect( dlg.IPAddress );
            }
        }

        private bool CanExecuteManuallyConnectCommand( object param )
        {
            // Shares the add-manual-IP rule, so manual connect is enabled only while no directed
            // discovery IP is set.
            return this.CanAddManualIP;
        }

        #endregion
	}
}
