using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using ViewModelSupport;
using Common;
using Common.Dialogs;
using Common.Enumerations;
using Common.Interfaces;
using Model;
using Model.Interfaces;
using RmrProtocol_V10;
using Selection.View;
using Selection.ViewModel;
using Slf;
using TNCommMgr;
using TNKernelManager;
using EvleRia.Enumerations;
using EvleRia.NavigationModel;

namespace EvleRia.ViewModel
{
    /// <summary>
    /// The TN workspace: it makes the communication manager, the kernel manager over it and the
    /// room context switcher, tells the navigation bar the app state (start, offline with a
    /// project, online with a stack) and shows for each selected view the view its name gives.
    /// </summary>
    public class TNMainVM : ViewModelBase, IChildAppVM, IDisposable, IMainVM
    {
        #region Delegates

        public delegate void AppStateChangedDelegate(ENavAppState appState);
        public delegate bool ChangeNavSelectionDelegate(NavSelectAddress selectPayload);
        public delegate void SetNavItemIsEnabledDelegate(NavSelectAddress selectPayload, bool isEnabled);
        public delegate void UpdateNavigationDelegate(ModelChangedPayload payload);
        public delegate void SetIsEnabledViewStateDelegate(EViewRequiredState state, bool isEnabled);
        public delegate void RefreshNavPanelDelegate(NavViewSelectorPayload selectedView, bool isConnected, bool hasCompatibleFirmware, bool hasProject, bool hasLiveValues);
        public delegate bool SelectNavPanelDelegate(uint id);

        #endregion // Delegates

        #region Fields

        /// <summary>
        /// The longest room, partition or preset name asked for, as TNComponentGroupMgr's group names.
        /// </summary>
        private const int MAX_NAME_LENGTH = 64;

        private readonly CommonAppInfo _cmmAppInfo;
        private readonly SelectVM _selectVM;
        private readonly SelectView _selectView;
        private ENavAppState _appState;
        private NavViewSelectorPayload _selectedView;
        private object _currentViewVM;
        private FrameworkElement _locationView;
        /// <summary>
        /// The running values the stack sent have been loaded, and not dropped since.
        /// </summary>
        private bool _hasLiveValues;
        /// <summary>
        /// False once the stack's system file was refused for its firmware, until it disconnects.
        /// </summary>
        private bool _hasCompatibleFirmware = true;

        #endregion // Fields

        #region Constructor

        public TNMainVM(CommonAppInfo cmnAppInfo)
        {
            _cmmAppInfo = cmnAppInfo;
            this.SelectAgent = _cmmAppInfo.SelectAgent;
            this.DiscoveryAgent = SelectAgent.DiscoveryAgent;
            // The project files and the marriage's system files carry this assembly's version.
            Version version = typeof(TNMainVM).Assembly.GetName().Version;
            MajorVersion = version.Major;
            MinorVersion = version.Minor;

            CommMgr = new TNCommunicationManager();
            KernelMgr = new KernelMgr(CommMgr);
            RoomContextSwitcher = new RoomContextSwitcherVM(KernelMgr, CommMgr);
            RoomContextSwitcher.NavCommandEvent += NavPayloadCommand;

            CommMgr.StackConnectEvt += CommMgr_StackConnectEvt;
            CommMgr.StackDisconnectEvt += CommMgr_StackDisconnectEvt;
            KernelMgr.ModelChangedEvent += KernelMgr_ModelChangedEvent;
            KernelMgr.RunningValuesWrapperStatusEvt += KernelMgr_RunningValuesWrapperStatusEvt;
            KernelMgr.FailedSDFImportEvent += KernelMgr_FailedSDFImportEvent;

            _selectVM = new SelectVM(this);
            _selectView = new SelectView() { DataContext = _selectVM };
            this.LocationView = _selectView;
            _appState = ENavAppState.Start;
        }

        protected override void Dispose(bool disposing)
        {
            CommMgr.StackConnectEvt -= CommMgr_StackConnectEvt;
            CommMgr.StackDisconnectEvt -= CommMgr_StackDisconnectEvt;
            KernelMgr.ModelChangedEvent -= KernelMgr_ModelChangedEvent;
            KernelMgr.RunningValuesWrapperStatusEvt -= KernelMgr_RunningValuesWrapperStatusEvt;
            KernelMgr.FailedSDFImportEvent -= KernelMgr_FailedSDFImportEvent;
            RoomContextSwitcher.NavCommandEvent -= NavPayloadCommand;
            base.Dispose(disposing);
        }

        #endregion // Constructor

        #region Events

        public event AppStateChangedDelegate AppStateChangedEvent;
        public event ChangeNavSelectionDelegate ChangeNavSelectionEvent;
        public event SetNavItemIsEnabledDelegate SetNavItemIsEnabledEvent;
        public event UpdateNavigationDelegate UpdateNavigationEvent;
        public event SetIsEnabledViewStateDelegate SetIsEnabledViewStateEvent;
        public event RefreshNavPanelDelegate RefreshNavPanelEvent;
        public event SelectNavPanelDelegate SelectNavPanelEvent;

        public event CloseAppDelegate CommonCloseAppEvent;
        public event OpenDocumentDelegate CommonOpenDocumentEvent;
        public event OpenMRUDocumentDelegate CommonOpenMRUDocumentEvent;
        public event ConnectDelegate CommonConnectEvent;
        public event NewDocumentDelegate CommonNewDocumentEvent;
        public event ChangeLanguageDelegate CommonChangeLanguageEvent;
        public event AppNameDelegate CommonAppNameEvent;
        public event ShowAboutDelegate CommonShowAboutEvent;
        public event LoadAppDelegate CommonLoadAppEvent;

        #endregion // Events

        #region Properties

        public CommonAppInfo CmmAppInfo
        {
            get { return _cmmAppInfo; }
        }

        public ISelect SelectAgent { get; }

        public IDiscoveryAgent DiscoveryAgent { get; }

        public int MajorVersion { get; set; }
        public int MinorVersion { get; set; }

        public TNCommunicationManager CommMgr { get; }

        public KernelMgr KernelMgr { get; }

        public RoomContextSwitcherVM RoomContextSwitcher { get; }

        /// <summary>
        /// Start before any project, Offline with a project, Online with a stack's running values;
        /// the navigation bar loads its panels for it, then enables their views as the states allow.
        /// </summary>
        public ENavAppState AppState
        {
            get { return _appState; }
            private set
            {
                _appState = value;
                RaisePropertyChanged("AppState");
                AppStateChangedEvent?.Invoke(value);
                // The bar selects the start view itself; with a project or a stack it opens on the
                // project's properties or the stack's network.
                WorkflowSelectionChanged();
                if (value != ENavAppState.Start)
                    ChangeNavSelectionEvent?.Invoke(new NavSelectAddress(value == ENavAppState.Online ? EViewID.OnlineNetwork : EViewID.ProjectProperties));
                RefreshNavPanel();
            }
        }

        /// <summary>
        /// The view shown beside the navigation bar.
        /// </summary>
        public FrameworkElement LocationView
        {
            get { return _locationView; }
            protected set
            {
                _locationView = value;
                RaisePropertyChanged("LocationView");
            }
        }

        #endregion // Properties

        #region Navigation

        private RelayCommand _navCommand;
        public ICommand NavCommand
        {
            get
            {
                if (_navCommand == null)
                {
                    _navCommand = new RelayCommand(
                        param => NavPayloadCommand(param as NavCommandPayload),
                        param => param is NavCommandPayload);
                }
                return _navCommand;
            }
        }

        /// <summary>
        /// A panel of the bar was chosen: the room context follows the kernel the panels show, once
        /// it is there (the running values online, else the project, else none).
        /// </summary>
        public void WorkflowSelectionChanged()
        {
            if (AppState == ENavAppState.Online && KernelMgr.HaveRunningValuesWrapper())
                RoomContextSwitcher.KernelType = EKernelType.Live;
            else if (KernelMgr.HaveActiveKernelWrapper())
                RoomContextSwitcher.KernelType = EKernelType.Project;
            else
                RoomContextSwitcher.KernelType = EKernelType.Unknown;
            RoomContextSwitcher.RefreshKernel();
        }

        /// <summary>
        /// Shows the view the selector names; the same selection again (unless forced) keeps the
        /// view that is shown.
        /// </summary>
        public void NavViewChange(NavViewSelectorPayload navViewPayload, bool forceChange)
        {
            if (navViewPayload == null)
                return;
            if (!forceChange && _selectedView != null && NavViewSelectorPayload.IsEqual(_selectedView, navViewPayload))
                return;

            (_currentViewVM as IMainViewVM)?.ExitView();
            (_currentViewVM as IDisposable)?.Dispose();
            _currentViewVM = null;
            _selectedView = navViewPayload;

            if (navViewPayload.ViewID == EViewID.Select)
            {
                LocationView = _selectView;
                return;
            }

            try
            {
                FrameworkElement view;
                _currentViewVM = CreateViewVM(navViewPayload, out view);
                if (view == null)
                {
                    view = new ContentControl() { Content = _currentViewVM };
                }
                view.DataContext = _currentViewVM;
                LocationView = view;
                (_currentViewVM as IMainViewVM)?.EnterView();
            }
            catch (Exception e)
            {
                LoggerService.GetLogger().Error("[TNMainVM][NavViewChange] Error {0} ", e.ToString());
                _currentViewVM = new NotImplementedVM();
                LocationView = new TextBlock() { Text = ((NotImplementedVM)_currentViewVM).Message };
            }
        }

        /// <summary>
        /// The view model (and its view, where it has one) that the selector's view ID names, made
        /// for the room, partition and preset its arguments give; a view ID without one gets the
        /// NotImplementedVM.
        /// </summary>
        private object CreateViewVM(NavViewSelectorPayload payload, out FrameworkElement view)
        {
            uint roomID = ArgUInt(payload, ENavArgType.RoomID, RoomContextSwitcher.RoomID);
            // A view that uses the context selector puts the room context on its room, so the
            // partition and preset it takes from there are that room's.
            RoomContextItem contextRoom = RoomContextSwitcher.RoomList.FirstOrDefault(r => r.ID == roomID);
            if (payload.UseContextSelector && contextRoom != null)
                RoomContextSwitcher.SelectedRoom = contextRoom;
            uint subroomID = ArgUInt(payload, ENavArgType.SubroomID, RoomContextSwitcher.SubroomID);
            uint configID = ArgUInt(payload, ENavArgType.ConfigID, RoomContextSwitcher.ConfigID);
            bool isLive = AppState == ENavAppState.Online;
            view = null;

            switch (payload.ViewID)
            {
                case EViewID.ChannelProperties:
                case EViewID.ChannelPropertiesLive:
                    view = new TNSystemView.View.ResourcesTabView();
                    return new TNSystemView.ViewModel.ResourcesTabViewVM(this, KernelMgr, CommMgr, roomID);
                case EViewID.MacroRecorder:
                    view = new TNSystemView.View.MacroRecorderTabView();
                    return new TNSystemView.ViewModel.MacroRecorderVM(KernelMgr, CommMgr, roomID);
                case EViewID.MatrixTabView:
                case EViewID.MatrixTabViewLive:
                    view = new TNConfigurationView.View.MatrixTabView();
                    return new TNConfigurationView.ViewModel.MatrixTabViewVM(this, KernelMgr, CommMgr, roomID, subroomID, configID, payload.ViewID == EViewID.MatrixTabViewLive);
                case EViewID.Configuration:
                    view = new TNConfigurationView.View.ConfigurationsTabView();
                    return new TNConfigurationView.ViewModel.ConfigurationsTabViewVM(this, KernelMgr, CommMgr, roomID, subroomID, configID,
                        ArgUIntByNumber(payload, 7), isLive);
                case EViewID.ProjectProperties:
                    view = new ObbeRen.View.ProjectProperties();
                    return new ObbeRen.ViewModel.ProjectPropertiesVM(this, KernelMgr, CommMgr);
                case EViewID.StackSettings:
                case EViewID.StackSettingsLive:
                    view = new TNStkSettings.View.StackSettingsTabView();
                    return new TNStkSettings.ViewModel.StackSettingsTabViewVM(this, KernelMgr, CommMgr);
                case EViewID.RoomTimers:
                    view = new GRScheduledEvents.View.ScheduledEventsUC();
                    return new TNScheduledEvents.ViewModel.ScheduledEventsVM(KernelMgr.ActiveKernelWrapper.TheKernel, roomID);
                case EViewID.OnlineEquipment:
                    view = new ObbeTo.View.OnLineEquipmentUC();
                    return new ObbeTo.ViewModel.OnlineEquipmentVM(this, KernelMgr, CommMgr);
                case EViewID.OnlineNetwork:
                    view = new ObbeTo.View.OnLineNetworkUC();
                    return new ObbeTo.ViewModel.OnLineNetworkVM(this, KernelMgr, CommMgr);
                case EViewID.Firmware:
                    view = new HDLAdmin.View.FirmwareUC();
                    return new ObbeTo.ViewModel.FirmwareVM(this, KernelMgr, CommMgr);
                case EViewID.ToolboxAdmin:
                    view = new ObbeTo.View.AdminView();
                    return new ObbeTo.ViewModel.AdminVM(this, KernelMgr, CommMgr);
                case EViewID.OpenCanvasFlowView:
                case EViewID.OpenCanvasFlowViewLive:
                    {
                        bool live = payload.ViewID == EViewID.OpenCanvasFlowViewLive;
                        IKernelWrapper wrapper = live ? KernelMgr.RunningValuesWrapper : KernelMgr.ActiveKernelWrapper;
                        Kernel kernel = wrapper.TheKernel;
                        PhysicalRoom room = kernel.GetPhysicalRoom(roomID);
                        Subroom subroom = room.GetSubroom(subroomID) ?? room.GetFirstSubroom();
                        view = new MibeVel.View.FlowUC();
                        return new MibeVel.ViewModel.FlowUCVM(wrapper as TNModelWrappers.Interfaces.ITNKernelWrapper, kernel, room, subroom,
                            subroom.GetAudioConfiguration(configID), live ? RoomRWrappers.Interfaces.EEditMode.Runtime : RoomRWrappers.Interfaces.EEditMode.Normal, CommMgr);
                    }
                default:
                    return new NotImplementedVM();
            }
        }

        /// <summary>
        /// The first argument of that type, else the room context's value.
        /// </summary>
        private static uint ArgUInt(NavViewSelectorPayload payload, ENavArgType argType, uint defaultValue)
        {
            foreach (NavArg arg in payload.Args)
            {
                if (arg.ArgType == argType)
                    return Convert.ToUInt32(arg.ArgValue);
            }
            return defaultValue;
        }

        private static uint ArgUIntByNumber(NavViewSelectorPayload payload, uint argNum)
        {
            NavArg arg = payload.GetArgByNumber(argNum);
            return arg == null ? 0 : Convert.ToUInt32(arg.ArgValue);
        }

        /// <summary>
        /// A command from the bar's buttons and menus or from the room context switcher, on the
        /// project's room, partition and preset (Run Preset on the running values'); the
        /// switcher's lists then show the result.
        /// </summary>
        public void NavPayloadCommand(NavCommandPayload navCommandPayload)
        {
            if (navCommandPayload == null || !KernelMgr.HaveActiveKernelWrapper())
                return;
            Kernel kernel = KernelMgr.ActiveKernelWrapper.TheKernel;
            PhysicalRoom room = kernel.GetPhysicalRoom(navCommandPayload.RoomID);
            Subroom subroom = room?.GetSubroom(navCommandPayload.SubroomID);
            AudioConfiguration config = subroom?.GetAudioConfiguration(navCommandPayload.ConfigID);
            switch (navCommandPayload.NavCommand)
            {
                case ENavCommand.AddConfig:
                    if (subroom != null)
                        AskName(AddRenameItmDlg.ItemChangeType.New, "", subroom.GetAudioConfigurationNameList(), CommonResources.Properties.Resources.Preset, name => room.AddAudioConfiguration(subroom.ID, name, false));
                    break;
                case ENavCommand.CloneConfig:
                    if (config != null)
                        AskName(AddRenameItmDlg.ItemChangeType.New, "", subroom.GetAudioConfigurationNameList(), CommonResources.Properties.Resources.Preset, name => subroom.CloneAudioConfiguration(config.ID, name));
                    break;
                case ENavCommand.RenameConfig:
                    if (config != null)
                        AskName(AddRenameItmDlg.ItemChangeType.Rename, config.Name, subroom.GetAudioConfigurationNameList(), CommonResources.Properties.Resources.Preset, name => subroom.RenameAudioConfiguration(config.Name, name));
                    break;
                case ENavCommand.SetConfigAsDefault:
                    if (config != null)
                        subroom.DefaultAudioConfigID = config.ID;
                    break;
                case ENavCommand.DeleteConfig:
                    subroom?.DeleteAudioConfiguration(navCommandPayload.ConfigID);
                    break;
                case ENavCommand.RenameSubroom:
                    RenameSubroom(navCommandPayload.RoomID, navCommandPayload.SubroomID);
                    break;
                case ENavCommand.RenameRoom:
                    if (room != null)
                        AskName(AddRenameItmDlg.ItemChangeType.Rename, room.Name, kernel.GetPhysicalRoomList().Select(r => r.Name).ToList(), "Room", name => room.Name = name);
                    break;
                case ENavCommand.ManagePartition:
                    // The switcher offers it on the project only (editing the saved configuration),
                    // where dividers may be added and removed.
                    if (room != null)
                        new PartitionManager.View.PartitionManagerDlg() { DataContext = new PartitionManager.ViewModel.PartitionManagerDlgVM(kernel, room, true), Owner = Application.Current.MainWindow }.ShowDialog();
                    break;
                case ENavCommand.RunConfig:
                    // Offered on the running partitions' presets: the unit runs the running values'
                    // preset as TNConfigurationView's live control's preset button asks it to.
                    subroom = KernelMgr.RunningValuesWrapper?.TheKernel.GetPhysicalRoom(navCommandPayload.RoomID)?.GetSubroom(navCommandPayload.SubroomID);
                    config = subroom?.GetAudioConfiguration(navCommandPayload.ConfigID);
                    if (config != null)
                        new TNConfigurationView.ViewModel.PresetVM(config, subroom, CommMgr).ExecuteAudioConfigCommand.Execute(null);
                    return;
                default:
                    LoggerService.GetLogger().Info("[TNMainVM][NavPayloadCommand] {0} is not handled here", navCommandPayload.NavCommand);
                    return;
            }
            RoomContextSwitcher.RefreshRooms();
        }

        /// <summary>
        /// Enables the bar's views as the connection, the stack's firmware, the project and the
        /// running values allow (a rebuilt bar has them all enabled) and checks the shown view
        /// again; posted, so that it follows the view the bar has just selected, which is then
        /// the one shown.
        /// </summary>
        private void RefreshNavPanel()
        {
            Application.Current.Dispatcher.BeginInvoke(new Action(() =>
                RefreshNavPanelEvent?.Invoke(_selectedView, CommMgr.IsConnected(), _hasCompatibleFirmware, KernelMgr.HaveActiveKernelWrapper(), _hasLiveValues)));
        }

        private void KernelMgr_ModelChangedEvent(ModelChangedPayload payload)
        {
            UpdateNavigationEvent?.Invoke(payload);
        }

        /// <summary>
        /// The stack's live values came in: the online panels and the room context show its
        /// running rooms, and the views that need them are enabled; once they are dropped (a new
        /// system file replaces them) those views are disabled until the next ones come.
        /// </summary>
        private void KernelMgr_RunningValuesWrapperStatusEvt(RunningValuesWrapperStatus status, bool success)
        {
            if (status == RunningValuesWrapperStatus.LiveValuesConsumed && success && CommMgr.IsConnected())
                Application.Current.Dispatcher.BeginInvoke(new Action(() =>
                {
                    _hasLiveValues = true;
                    AppState = ENavAppState.Online;
                }));
            else if (status == RunningValuesWrapperStatus.Inactive)
            {
                _hasLiveValues = false;
                RefreshNavPanel();
            }
        }

        private void KernelMgr_FailedSDFImportEvent(FailedToImportSDFReasons importFailureReason, uint wrongFileVersionNumber)
        {
            LoggerService.GetLogger().Error("[TNMainVM][FailedSDFImport] {0} {1}", importFailureReason, wrongFileVersionNumber);
            if (importFailureReason == FailedToImportSDFReasons.IncompatibleFirmwareVersion)
            {
                _hasCompatibleFirmware = false;
                RefreshNavPanel();
            }
            C1MessageBox.Show(Common.Properties.Resources.RetrieveSDFFailureMessage, Common.Properties.Resources.Error);
        }

        private void CommMgr_StackConnectEvt(bool connectionSuccessful, IDiscoveryDeviceInfo deviceInfo, TNCommunicationManager.ConnectionErrorType connError)
        {
            if (connectionSuccessful)
                AppState = ENavAppState.Online;
        }

        private void CommMgr_StackDisconnectEvt(bool userInitiated)
        {
            _hasLiveValues = false;
            _hasCompatibleFirmware = true;
            AppState = KernelMgr.HaveActiveKernelWrapper() ? ENavAppState.Offline : ENavAppState.Start;
        }

        #endregion // Navigation

        #region IMainVM

        public void MainVM_Connect(IDiscoveryDeviceInfo deviceInfo)
        {
            CommonConnectEvent?.Invoke(deviceInfo);
        }

        public void MainVM_NewDocument(EActiveProduct products)
        {
            CommonNewDocumentEvent?.Invoke(products);
        }

        public void MainVM_OpenDocument(EActiveProduct products)
        {
            CommonOpenDocumentEvent?.Invoke(products);
        }

        public void MainVM_OpenMru(string filename)
        {
            CommonOpenMRUDocumentEvent?.Invoke(filename);
        }

        public void MainVM_LoadApp(EActiveProduct app)
        {
            CommonLoadAppEvent?.Invoke(app);
        }

        /// <summary>
        /// Saves the project to the file it was opened from or last saved to (ObbeTo's firmware push
        /// saves first); a project with no file yet is not saved.
        /// </summary>
        public bool SaveDeviceProject()
        {
            return KernelMgr.HaveActiveKernelWrapper() && !string.IsNullOrEmpty(KernelMgr.ActiveKernelWrapper.FileName)
                && SaveProject(KernelMgr.ActiveKernelWrapper.FileName);
        }

        /// <summary>
        /// Writes the project as the SDF that CommonOpenDocument loads; with no path it asks where.
        /// </summary>
        private bool SaveProject(string filePath)
        {
            if (!KernelMgr.HaveActiveKernelWrapper())
                return false;
            if (string.IsNullOrEmpty(filePath))
            {
                Microsoft.Win32.SaveFileDialog dlg = new Microsoft.Win32.SaveFileDialog()
                {
                    Filter = CommonMethods.FileFilter(EActiveProduct.TimpNR, false),
                    FileName = KernelMgr.ActiveKernelWrapper.TheKernel.ProjectName
                };
                if (dlg.ShowDialog() != true)
                    return false;
                filePath = dlg.FileName;
            }
            Serializer.GenerateSDFForFileSerializationII(KernelMgr.ActiveKernelWrapper.TheKernel, Utahsystem.EUtahConsoleApp.TelvevanNR, MajorVersion, MinorVersion, filePath, out _);
            KernelMgr.ActiveKernelWrapper.FileName = filePath;
            SelectAgent.FileMRU.InsertFilePath(filePath);
            return true;
        }

        public void NotifyUserInitiatedDisconnect()
        {
        }

        /// <summary>
        /// Asks for the partition's new name (unique in its room) and gives it to the project's
        /// subroom.
        /// </summary>
        public void RenameSubroom(uint roomID, uint subroomID)
        {
            PhysicalRoom room = KernelMgr.HaveActiveKernelWrapper() ? KernelMgr.ActiveKernelWrapper.TheKernel.GetPhysicalRoom(roomID) : null;
            Subroom subroom = room?.GetSubroom(subroomID);
            if (subroom != null)
                AskName(AddRenameItmDlg.ItemChangeType.Rename, subroom.Name, room.GetAllSubrooms().Select(s => s.Name).ToList(), CommonResources.Properties.Resources.Partition, name => subroom.Name = name);
        }

        /// <summary>
        /// Asks for a name unlike the others (at most MAX_NAME_LENGTH long) and hands it to apply.
        /// </summary>
        private static void AskName(AddRenameItmDlg.ItemChangeType changeType, string currentName, List<string> names, string itemTypeName, Action<string> apply)
        {
            var dlg = new AddRenameItmDlg(changeType, currentName, names, MAX_NAME_LENGTH, itemTypeName)
            {
                Owner = Application.Current.MainWindow
            };
            dlg.AddRenameItemReq += (type, oldName, newName) => apply(newName);
            dlg.ShowDialog();
        }

        #endregion // IMainVM

        #region IChildAppVM

        public void CommonUpdateRequest()
        {
            CommonAppNameEvent?.Invoke("");
            AppStateChangedEvent?.Invoke(AppState);
        }

        public bool CommonCanExitApp()
        {
            return true;
        }

        /// <summary>
        /// Disconnects from the stack and stops the communication manager's queue threads.
        /// </summary>
        public void CommonShutDown()
        {
            CommMgr.ShutDown();
        }

        /// <summary>
        /// The new-document dialog's kernel, with the devices allocated there, becomes the project;
        /// a dialog closed without finishing leaves the workspace as it was.
        /// </summary>
        public void CommonNewDocument()
        {
            NewDocumentVM docVM = new NewDocumentVM(RoomContextSwitcher);
            bool finished = false;
            docVM.RequestClose += (sender, e) => finished = docVM.Kernel != null;
            new View.DevicesWindow() { Owner = Application.Current.MainWindow, DataContext = docVM }.ShowDialog();
            if (!finished)
                return;
            KernelMgr.AddKernelWrapper(docVM.Kernel, Utahsystem.EKernelType.Planning, true);
            AppState = ENavAppState.Offline;
        }

        /// <summary>
        /// Loads the project file into the plan and the running values; the bar then shows the
        /// offline panels and the file joins the recent ones. A missing or unreadable file answers
        /// false.
        /// </summary>
        public bool CommonOpenDocument(string filePath)
        {
            if (!File.Exists(filePath) || !KernelMgr.LoadWrappers(File.ReadAllBytes(filePath), filePath, false))
                return false;
            SelectAgent.FileMRU.InsertFilePath(filePath);
            AppState = ENavAppState.Offline;
            return true;
        }

        /// <summary>
        /// A started connection answers Success (the stack's login, system file and live values
        /// follow); one that can't start, AppNotRunning, which the manager reports.
        /// </summary>
        public EConnectionResponse CommonConnect(IDiscoveryDeviceInfo deviceInfo)
        {
            return CommMgr.Connect(deviceInfo, string.Empty, string.Empty) ? EConnectionResponse.Success : EConnectionResponse.AppNotRunning;
        }

        public void CommandBinding_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            RoutedUICommand command = e.Command as RoutedUICommand;
            if (command == null)
                return;
            switch (command.Name)
            {
                case "New":
                case "Open":
                case "Exit":
                case "Preferences":
                    e.CanExecute = true;
                    break;
                case "Save":
                    e.CanExecute = KernelMgr.HaveActiveKernelWrapper();
                    break;
            }
        }

        public void CommandBinding_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            RoutedUICommand command = e.Command as RoutedUICommand;
            if (command == null)
                return;
            switch (command.Name)
            {
                case "New":
                    MainVM_NewDocument(EActiveProduct.None);
                    break;
                case "Open":
                    MainVM_OpenDocument(EActiveProduct.None);
                    break;
                case "Save":
                    SaveProject(KernelMgr.ActiveKernelWrapper.FileName);
                    break;
                case "Exit":
                    Application.Current.MainWindow.Close();
                    break;
                case "Preferences":
                    ShowPreferences();
                    break;
            }
        }

        /// <summary>
        /// A change of theme redraws the start view; a change of the active products restarts the
        /// suite, which loads them.
        /// </summary>
        private void ShowPreferences()
        {
            ConsolePreferences.View.PreferencesDlg dlg = new ConsolePreferences.View.PreferencesDlg(_cmmAppInfo.AllowedApps)
            {
                Owner = Application.Current.MainWindow
            };
            dlg.ThemeChangedEvent += _selectVM.RefreshView;
            dlg.ActiveAppsChangedEvent += () =>
            {
                Application.Current.Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Normal, new Action(() =>
                {
                    System.Diagnostics.Process.Start(Application.ResourceAssembly.Location, "/RESTART");
                    Application.Current.Shutdown();
                }));
                return true;
            };
            dlg.ShowDialog();
        }

        #endregion // IChildAppVM
    }
}
