using System;
using System.Collections.Generic;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;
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
using BriteNia;
using HDLCommMgr;
using SyteVel.Enumerations;
using SyteVel.View;
using static Common.Utahsystem;

namespace SyteVel.ViewModel
{
    /// <summary>
    /// The HDL workspace: it makes the communication manager, the kernel manager over it and the
    /// app state manager, keeps the project (.PCHDLX) and the device connection, tells the view the
    /// state its toolbar and tab show (no project, project, connected, live values) and shows for
    /// the selected EView the view of its folder.
    /// </summary>
    public class HDLMainVM : ViewModelBase, IChildAppVM, IDisposable, IMainVM
    {
        #region Fields

        private readonly CommonAppInfo _cmmAppInfo;
        private readonly SelectVM _selectVM;
        private readonly SelectView _selectView;
        private readonly AppStateManager _appStateMgr;
        private EViewRequiredState _viewRequiredState;
        private EView _currentView;
        private object _currentViewVM;
        private FrameworkElement _locationView;

        #endregion // Fields

        #region Constructor

        public HDLMainVM(CommonAppInfo cmnAppInfo)
        {
            _cmmAppInfo = cmnAppInfo;
            this.SelectAgent = _cmmAppInfo.SelectAgent;
            this.DiscoveryAgent = SelectAgent.DiscoveryAgent;
            // The project files and the stack's system file carry this assembly's version.
            Version version = typeof(HDLMainVM).Assembly.GetName().Version;
            MajorVersion = version.Major;
            MinorVersion = version.Minor;

            CommMgr = new HDLCommunicationManager();
            KernelMgr = new KernelMgr(MajorVersion, CommMgr);
            _appStateMgr = new AppStateManager(CommMgr);

            CommMgr.StackConnectEvt += CommMgr_StackConnectEvt;
            CommMgr.StackDisconnectEvt += CommMgr_StackDisconnectEvt;
            KernelMgr.RunningValuesWrapperStatusEvt += KernelMgr_RunningValuesWrapperStatusEvt;
            KernelMgr.FailedSDFImportEvent += KernelMgr_FailedSDFImportEvent;

            _selectVM = new SelectVM(this);
            _selectView = new SelectView() { DataContext = _selectVM };
            CurrentView = EView.StartSelect;
        }

        protected override void Dispose(bool disposing)
        {
            CommMgr.StackConnectEvt -= CommMgr_StackConnectEvt;
            CommMgr.StackDisconnectEvt -= CommMgr_StackDisconnectEvt;
            KernelMgr.RunningValuesWrapperStatusEvt -= KernelMgr_RunningValuesWrapperStatusEvt;
            KernelMgr.FailedSDFImportEvent -= KernelMgr_FailedSDFImportEvent;
            CloseView();
            _selectView.Dispose();
            base.Dispose(disposing);
        }

        #endregion // Constructor

        #region Events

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

        public HDLCommunicationManager CommMgr { get; }

        public KernelMgr KernelMgr { get; }

        /// <summary>
        /// None before any project, Project with one, Connected to a stack, Live once its running
        /// values are loaded; the toolbar converter reads it with the communication manager.
        /// </summary>
        public EViewRequiredState ViewRequiredState
        {
            get { return _viewRequiredState; }
            private set
            {
                _viewRequiredState = value;
                RaisePropertyChanged("ViewRequiredState");
                RaisePropertyChanged("NavTab");
                RaisePropertyChanged("AvailableViews");
            }
        }

        /// <summary>
        /// The tab the state opens: Start, the offline Project, or the stack's ControlPanel.
        /// </summary>
        public ENavTab NavTab
        {
            get
            {
                switch (ViewRequiredState)
                {
                    case EViewRequiredState.Project:
                        return ENavTab.Project;
                    case EViewRequiredState.Connected:
                    case EViewRequiredState.Live:
                        return ENavTab.ControlPanel;
                    default:
                        return ENavTab.Start;
                }
            }
        }

        /// <summary>
        /// The views the tab offers; the online views that read the running values only once they
        /// are loaded.
        /// </summary>
        public IEnumerable<EView> AvailableViews
        {
            get
            {
                switch (ViewRequiredState)
                {
                    case EViewRequiredState.Project:
                        return new[] { EView.OfflineSelect, EView.ProjectProperties, EView.SharedFlowView, EView.OfflineMatrix, EView.OfflineChannelProperties, EView.Settings };
                    case EViewRequiredState.Connected:
                        return new[] { EView.OnlineSelect, EView.Admin, EView.Settings };
                    case EViewRequiredState.Live:
                        return new[] { EView.OnlineSelect, EView.SharedFlowView, EView.OnlineMatrix, EView.OnlineChannelProperties, EView.Admin, EView.Settings };
                    default:
                        return new[] { EView.StartSelect };
                }
            }
        }

        /// <summary>
        /// The selected view; setting it shows the view its folder holds.
        /// </summary>
        public EView CurrentView
        {
            get { return _currentView; }
            set
            {
                if (value == EView.None || value == _currentView)
                    return;
                _currentView = value;
                RaisePropertyChanged("CurrentView");
                ShowView(value);
            }
        }

        /// <summary>
        /// The view shown beside the tab's views.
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

        #region Views

        private void CloseView()
        {
            (_currentViewVM as IMainViewVM)?.ExitView();
            if (_currentViewVM != null)
            {
                // The view lets its view model go (HDLMatrix's matrix unhooks it), which is disposed once.
                _locationView.DataContext = null;
                (_currentViewVM as IDisposable)?.Dispose();
            }
            _currentViewVM = null;
        }

        private void ShowView(EView view)
        {
            CloseView();
            FrameworkElement element = null;
            try
            {
                _currentViewVM = CreateViewVM(view, out element);
            }
            catch (Exception e)
            {
                LoggerService.GetLogger().Error("[HDLMainVM][ShowView] Error {0} ", e.ToString());
                element = new TextBlock() { Text = e.Message };
            }
            if (_currentViewVM != null)
                element.DataContext = _currentViewVM;
            LocationView = element;
            (_currentViewVM as IMainViewVM)?.EnterView();
        }

        /// <summary>
        /// The view model (null where the view has none) and the view of the EView: the project's
        /// or the running values' first room, its first partition and configuration (a Huddle is
        /// one room).
        /// </summary>
        private object CreateViewVM(EView view, out FrameworkElement element)
        {
            bool live = view == EView.OnlineMatrix || (view == EView.SharedFlowView && ViewRequiredState == EViewRequiredState.Live);
            uint editMode = (uint)(live ? EEditMode.Runtime : EEditMode.Normal);
            switch (view)
            {
                case EView.Settings:
                    element = new HDLSettings.View.SettingsUC();
                    return null;
                case EView.SharedFlowView:
                case EView.OfflineMatrix:
                case EView.OnlineMatrix:
                    {
                        Kernel kernel = (live ? KernelMgr.RunningValuesWrapper : KernelMgr.ActiveKernelWrapper).TheKernel;
                        PhysicalRoom room = kernel.GetFirstPhysicalRoom();
                        Subroom subroom = room.GetFirstSubroom();
                        uint configID = subroom.GetFirstAudioConfiguration().ID;
                        if (view == EView.SharedFlowView)
                        {
                            element = new FlowView.View.FlowViewUC();
                            return new FlowView.ViewModel.FlowViewVM(KernelMgr, CommMgr, room.ID, subroom.ID, configID, editMode, EActiveProduct.Huddle);
                        }
                        element = new HDLMatrix.View.MatrixUC2();
                        return new HDLMatrix.ViewModel.MatrixUCVM(KernelMgr, room.ID, subroom.ID, configID, editMode);
                    }
                case EView.OfflineChannelProperties:
                case EView.OnlineChannelProperties:
                    {
                        Kernel kernel = (view == EView.OnlineChannelProperties ? KernelMgr.RunningValuesWrapper : KernelMgr.ActiveKernelWrapper).TheKernel;
                        PhysicalRoom room = kernel.GetFirstPhysicalRoom();
                        element = new HDLAudioConfigProperties.View.AudioConfigPropertiesView();
                        return new HDLAudioConfigProperties.ViewModel.AudioConfigPropertiesViewVM(kernel, room, room.GetFirstSubroom());
                    }
                case EView.Admin:
                    element = new HDLAdmin.View.AdminView();
                    return new HDLAdmin.ViewModel.AdminVM(KernelMgr, CommMgr);
                case EView.ProjectProperties:
                    element = new ObbeRen.View.ProjectProperties();
                    return new ObbeRen.ViewModel.ProjectPropertiesVM(this, KernelMgr, CommMgr);
                default:
                    element = _selectView;
                    return null;
            }
        }

        /// <summary>
        /// Each state opens on its first view.
        /// </summary>
        private void SetState(EViewRequiredState state)
        {
            ViewRequiredState = state;
            foreach (EView view in AvailableViews)
            {
                CurrentView = view;
                break;
            }
        }

        private EViewRequiredState OfflineState()
        {
            return KernelMgr.HaveActiveKernelWrapper() ? EViewRequiredState.Project : EViewRequiredState.None;
        }

        private void CommMgr_StackConnectEvt(bool connectionSuccessful, IDiscoveryDeviceInfo deviceInfo, HDLCommunicationManager.ConnectionErrorType connError)
        {
            if (connectionSuccessful)
                SetState(EViewRequiredState.Connected);
        }

        private void CommMgr_StackDisconnectEvt(bool userInitiated)
        {
            SetState(OfflineState());
        }

        private void KernelMgr_RunningValuesWrapperStatusEvt(RunningValuesWrapperStatus status, bool success)
        {
            if (status == RunningValuesWrapperStatus.LiveValuesConsumed && success && CommMgr.IsConnected())
                SetState(EViewRequiredState.Live);
        }

        private void KernelMgr_FailedSDFImportEvent(FailedToImportSDFReasons importFailureReason, uint wrongFileVersionNumber)
        {
            LoggerService.GetLogger().Error("[HDLMainVM][FailedSDFImport] {0} {1}", importFailureReason, wrongFileVersionNumber);
            C1MessageBox.Show(Common.Properties.Resources.RetrieveSDFFailureMessage, Common.Properties.Resources.Error);
        }

        #endregion // Views

        #region Project

        /// <summary>
        /// Writes the project to the file (asked for when it has none yet) and lists it among the
        /// recent files.
        /// </summary>
        private bool SaveProject(string filePath)
        {
            if (!KernelMgr.HaveActiveKernelWrapper())
                return false;
            if (string.IsNullOrEmpty(filePath))
            {
                Microsoft.Win32.SaveFileDialog dlg = new Microsoft.Win32.SaveFileDialog()
                {
                    Filter = CommonMethods.FileFilter(EActiveProduct.Huddle, false),
                    FileName = KernelMgr.ActiveKernelWrapper.TheKernel.ProjectName
                };
                if (dlg.ShowDialog() != true)
                    return false;
                filePath = dlg.FileName;
            }
            Serializer.GenerateSDFForFileSerializationII(KernelMgr.ActiveKernelWrapper.TheKernel, EUtahConsoleApp.Huddle, MajorVersion, MinorVersion, filePath, out _);
            KernelMgr.ActiveKernelWrapper.FileName = filePath;
            SelectAgent.FileMRU.InsertFilePath(filePath);
            return true;
        }

        /// <summary>
        /// Drops the project (and the connection to the stack it came from).
        /// </summary>
        private void CloseProject()
        {
            if (CommMgr.IsConnected())
                CommMgr.Disconnect(true);
            if (KernelMgr.HaveActiveKernelWrapper())
                KernelMgr.DeleteKernelWrapper(KernelMgr.ActiveKernelWrapper.ID);
            KernelMgr.DeactivateRunningValuesWrapper();
            SetState(EViewRequiredState.None);
        }

        private RelayCommand _closeCommand;
        public ICommand CloseCommand
        {
            get
            {
                if (_closeCommand == null)
                {
                    _closeCommand = new RelayCommand(param => CloseProject(), param => KernelMgr.HaveActiveKernelWrapper());
                }
                return _closeCommand;
            }
        }

        private RelayCommand _disconnectCommand;
        public ICommand DisconnectCommand
        {
            get
            {
                if (_disconnectCommand == null)
                {
                    _disconnectCommand = new RelayCommand(param => CommMgr.Disconnect(true), param => CommMgr.IsConnected());
                }
                return _disconnectCommand;
            }
        }

        #endregion // Project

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
        /// Saves the open project (the stack's, once it is pulled) to its file before a firmware
        /// update takes the unit down; a project with no file yet is not saved.
        /// </summary>
        public bool SaveDeviceProject()
        {
            return KernelMgr.HaveActiveKernelWrapper() && !string.IsNullOrEmpty(KernelMgr.ActiveKernelWrapper.FileName)
                && SaveProject(KernelMgr.ActiveKernelWrapper.FileName);
        }

        public void NotifyUserInitiatedDisconnect()
        {
        }

        public void RenameSubroom(uint roomID, uint subroomID)
        {
        }

        #endregion // IMainVM

        #region IChildAppVM

        public void CommonUpdateRequest()
        {
            CommonAppNameEvent?.Invoke("");
        }

        public bool CommonCanExitApp()
        {
            return true;
        }

        public void CommonShutDown()
        {
            _appStateMgr.PrepareToShutdown();
            CommMgr.ShutDown();
        }

        /// <summary>
        /// The new-project wizard's kernel becomes the active project, with no file yet.
        /// </summary>
        public void CommonNewDocument()
        {
            NewDocument dlg = new NewDocument() { Owner = Application.Current.MainWindow };
            if (dlg.ShowDialog() != true)
                return;
            if (CommMgr.IsConnected())
                CommMgr.Disconnect(true);
            KernelMgr.AddKernelWrapper(dlg.Result, EKernelType.Planning, true);
            SetState(EViewRequiredState.Project);
        }

        /// <summary>
        /// Loads the project file into the plan and the running values; the tab then shows the
        /// project's views.
        /// </summary>
        public bool CommonOpenDocument(string filePath)
        {
            if (!File.Exists(filePath) || !KernelMgr.LoadWrappers(File.ReadAllBytes(filePath), filePath, false))
                return false;
            SelectAgent.FileMRU.InsertFilePath(filePath);
            SetState(EViewRequiredState.Project);
            return true;
        }

        /// <summary>
        /// A started connection answers Success (the stack's login, system file and live values
        /// follow); one that can't start, AppNotRunning.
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
                Application.Current.Dispatcher.BeginInvoke(DispatcherPriority.Normal, new Action(() =>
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
