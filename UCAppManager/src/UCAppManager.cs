/*
 * Hosts one product workspace at a time and switches between them as the user opens files, creates
 * documents or connects to devices. The constructor builds the shared selection agent and app
 * info, then loads either the single active product or the selection page. Each workspace's view
 * model raises events into this manager, and the handlers map the request to a product, call
 * LoadApp, then pass the file or device to the new workspace. LoadApp refuses a switch when the
 * current workspace vetoes exit, or when a single-product install already has a workspace loaded.
 * UnloadCurrentApp detaches every handler before disposing.
 */
using Common;
using Common.Interfaces;
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Windows;
using System.Windows.Input;
using System.Windows.Threading;

namespace UCAppManager
{
    /// <summary>
    /// Signature of ChangeLanguageEvent, which re-raises a workspace's language change to the host.
    /// </summary>
    public delegate void ChangeLanguageDelegate(Common.Enumerations.ELanguage language);
    /// <summary>
    /// Signature of CurrentAppNameEvent; LoadApp raises it with an empty string when it refuses a
    /// switch.
    /// </summary>
    public delegate void CurrentAppNameDelegate(string appName);

    /// <summary>
    /// Owner of the loaded workspace. Every handler below reads CurrentDeviceFamily after LoadApp
    /// to find out whether the switch actually happened.
    /// </summary>
    public class UCAppManager : ViewModelWithUIUpdateSupress
    {


        /// <summary>
        /// View of the loaded workspace; its DataContext is set to _childAppVM in LoadApp.
        /// </summary>
        System.Windows.Controls.UserControl _childApp;
        /// <summary>
        /// View model of the loaded workspace and the source of every Common*Event handled here. It
        /// is replaced, never cleared, so it stays non-null after the constructor's first load.
        /// </summary>
        IChildAppVM _childAppVM;
        /// <summary>
        /// Flags of the products this install may run; a set-bit count of 1 means a single-product
        /// install.
        /// </summary>
        Common.Enumerations.EActiveProduct _activeApps;
        CommonAppInfo _cmmAppInfo;
        Selection.SelectAgent _selectAgent;


        /// <summary>
        /// Constuctor for UCAppManager class
        /// </summary>
        /// <param name="language"></param>
        /// <param name="activeApps"></param>
        public UCAppManager(Common.Enumerations.ELanguage language, Common.Enumerations.EActiveProduct allowedApps, Common.Enumerations.EActiveProduct activeApps)
        {
            // The agent must exist before the next line, because the SelectAgent property passed
            // there reads _selectAgent.
            _selectAgent = new Selection.SelectAgent(new Selection.DiscoveryAgent(activeApps), new FileMRU(), new ConnectionMRU(), new ManualConnectionMRU());
            _cmmAppInfo = new CommonAppInfo(SelectAgent, allowedApps, activeApps);
            _activeApps = activeApps;
            _cmmAppInfo.Language = language;

            // Both connection lists are refreshed before any workspace loads, so the first page
            // sees current entries.
            _selectAgent.ConnectionMRU.Refresh();
            _selectAgent.ManualConnectionMRU.Refresh();

            // A single active product goes straight to its workspace; with two or more, the
            // selection page (_None) loads instead. No workspace exists yet, so this first LoadApp
            // cannot be vetoed.
            if ( CommonMethods.GetSetBitCount((long)_activeApps) == 1 )
            {
                LoadApp(_activeApps);
            }
            else
            {
                LoadApp(Common.Enumerations.EActiveProduct._None);
            }
            
            // Start quick tips dialog
            if ( ConsolePreferences.Properties.Settings.Default.ShowTipsAtStartup)
                Application.Current.Dispatcher.BeginInvoke(()
                    => new UCDialogs.View.QuickTipsDlg() { Owner = Application.Current.MainWindow }.ShowDialog()
                    , DispatcherPriority.Loaded);
        }


        void OnChangToSelectAppFunction() 
        {
            _currentDeviceFamily = Common.Enumerations.EActiveProduct._None;
        }

        /// <summary>
        /// Releases the selection agent, then shuts the workspace down and detaches its handlers so
        /// nothing can call back into this disposed manager.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);

            if ( _selectAgent != null)
                _selectAgent.Dispose();

            if ( _childAppVM != null )
            {
                _childAppVM.CommonShutDown();

                // Removing a newly created delegate works because delegate equality compares
                // target and method, so it matches the one added in LoadApp.
                _childAppVM.CommonCloseAppEvent      -= new CloseAppDelegate(_childAppVM_CommonCloseAppEvent);
                _childAppVM.CommonConnectEvent       -= new ConnectDelegate(ChildAppVM_CommonConnectEvent);
                _childAppVM.CommonOpenDocumentEvent  -= new OpenDocumentDelegate(_childAppVM_CommonOpenDocumentEvent);
                _childAppVM.CommonOpenMRUDocumentEvent -= new OpenMRUDocumentDelegate(_childAppVM_CommonOpenMRUDocumentEvent);
                _childAppVM.CommonNewDocumentEvent   -= new NewDocumentDelegate(_childAppVM_CommonNewDocumentEvent);
                _childAppVM.CommonChangeLanguageEvent -= new Common.Interfaces.ChangeLanguageDelegate(_childAppVM_CommonChangeLanguageEvent);
                _childAppVM.CommonAppNameEvent -= new AppNameDelegate(_childAppVM_CommonAppNameEvent);
                _childAppVM.CommonShowAboutEvent -= new ShowAboutDelegate(_childAppVM_CommonShowAboutEvent);
                _childAppVM.CommonLoadAppEvent -= new LoadAppDelegate(_childAppVM_CommonLoadAppEvent);
            }
        }

        private void _childAppVM_CommonShowAboutEvent()
        {
            ShowAbout();
        }

        public event CurrentAppNameDelegate CurrentAppNameEvent;
        /// <summary>
        /// Forwards the workspace's app name unchanged to the host.
        /// </summary>
        private void _childAppVM_CommonAppNameEvent(string appName)
        {
            CurrentAppNameEvent?.Invoke(appName);
        }

        public event ChangeLanguageDelegate ChangeLanguageEvent;
        /// <summary>
        /// Forwards a language change from the workspace to the host.
        /// </summary>
        private void _childAppVM_CommonChangeLanguageEvent(Common.Enumerations.ELanguage language)
        {
            ChangeLanguageEvent?.Invoke(language);
        }

        /// <summary>
        /// The reload is queued with BeginInvoke, so it runs after the closing workspace's event
        /// handler returns, and that workspace is only unloaded afterwards. In a single-product
        /// install the workspace is already loaded, so LoadApp refuses and only clears the app
        /// name.
        /// </summary>
        private void _childAppVM_CommonCloseAppEvent()
        {
            Application.Current.Dispatcher.BeginInvoke( () => 
            { 
                if ( CommonMethods.GetSetBitCount((long)_activeApps) == 1 )
                {
                    LoadApp(_activeApps);
                }
                else
                {
                    LoadApp(Common.Enumerations.EActiveProduct._None);
                }
            }, DispatcherPriority.Normal);
        }

        /// <summary>
        /// Uses Dispatcher.Invoke, so the raising workspace waits while the document-type choice
        /// and any switch finish.
        /// </summary>
        void _childAppVM_CommonNewDocumentEvent(Common.Enumerations.EActiveProduct products)
        {
            Application.Current.Dispatcher.Invoke(() =>
            {
                // _None from the caller means any active product may supply the new document.
                if ( products == Common.Enumerations.EActiveProduct._None )
                    products = _activeApps;

                Common.Enumerations.EActiveProduct appSelected = CommonMethods.ActiveAppsHasFiles(products);

                // With exactly one candidate product that has file types, no dialog is needed:
                // load it if needed, then ask it for a new document. Example: one such product
                // gives a count of 1 and skips DocTypeSelectorDlg.
                if ( CommonMethods.GetHasAssociatedFileCount(appSelected) == 1 )
                {
                    if ( CurrentDeviceFamily != appSelected )
                    {
                        LoadApp(appSelected);
                    }

                    // Checked again because LoadApp may have been refused, and then the old
                    // workspace must not receive the request.
                    if ( CurrentDeviceFamily == appSelected )
                        _childAppVM.CommonNewDocument();
                }
                else
                {
                    // Two or more candidates: the user chooses a document type, and dlg.Result
                    // gives the product to load.
                    UCDialogs.View.DocTypeSelectorDlg dlg = new UCDialogs.View.DocTypeSelectorDlg(appSelected) { Owner = Application.Current.MainWindow };

                    bool? result = dlg.ShowDialog();

                    if ( result == true )
                    {
                        Common.Enumerations.EActiveProduct newApp = dlg.Result;

                        if ( CurrentDeviceFamily != newApp )
                        {
                            LoadApp(newApp);
                        }

                        // LoadApp can be refused or vetoed, so the check confirms the requested workspace
                        // is loaded before asking it for a new document.
                        if ( CurrentDeviceFamily == newApp && CurrentDeviceFamily != Common.Enumerations.EActiveProduct._None )
                        {
                            _childAppVM.CommonNewDocument();
                        }
                    }
                    else
                    {
                        // On cancel the manager returns to the selection page, unless it is
                        // already there.
                        if ( CurrentDeviceFamily != Common.Enumerations.EActiveProduct._None )
                            LoadApp(Common.Enumerations.EActiveProduct._None);
                    }
                }
            }, DispatcherPriority.Normal);

        }


        /// <summary>
        /// Chooses the workspace from the file extension alone. If the mapping gives _None, LoadApp
        /// shows the selection page, the second check fails, and the not-supported message appears.
        /// </summary>
        void _childAppVM_CommonOpenMRUDocumentEvent(string filePath)
        {
            Application.Current.Dispatcher.BeginInvoke(() =>
            {
                Common.Enumerations.EActiveProduct deviceFamilyNeeded = Selection.Helpers.Helpers.FileExtToDeviceFamily(Path.GetExtension(filePath));

                if ( CurrentDeviceFamily != deviceFamilyNeeded )
                {
                    LoadApp(deviceFamilyNeeded);
                }

                if ( CurrentDeviceFamily == deviceFamilyNeeded && CurrentDeviceFamily != Common.Enumerations.EActiveProduct._None  )
                {
                    // The workspace reports a failed open with false; the manager then falls back
                    // to the selection page.
                    if ( !_childAppVM.CommonOpenDocument(filePath) )
                    {
                        LoadApp(Common.Enumerations.EActiveProduct._None);
                    }
                }
                else
                {
                    Common.Dialogs.C1MessageBox.Show(Properties.Resources.Message_FileTypeNotSupported);
                }
            }, DispatcherPriority.Normal);
            
        }

        /// <summary>
        /// Shows a file picker limited to the requested products (all active products when given
        /// _None), then routes the chosen file the same way as a recent-file open.
        /// </summary>
        void _childAppVM_CommonOpenDocumentEvent(Common.Enumerations.EActiveProduct products)
        {
            Application.Current.Dispatcher.BeginInvoke(() =>
            {
                Microsoft.Win32.OpenFileDialog dlg = new Microsoft.Win32.OpenFileDialog();

                if ( products == Common.Enumerations.EActiveProduct._None )
                    products = _activeApps;

                dlg.Filter = CommonMethods.FileFilter(products, false); 
                dlg.InitialDirectory = ConsolePreferences.Properties.Settings.Default.LastProjectPath;
                // FilterIndex is 1-based, so the first filter built by FileFilter is preselected.
                dlg.FilterIndex = 1;

                bool? result = dlg.ShowDialog();

                if ( result == true )
                {
                    Common.Enumerations.EActiveProduct deviceFamilyNeeded = Selection.Helpers.Helpers.FileExtToDeviceFamily(Path.GetExtension(dlg.FileName));

                    if ( CurrentDeviceFamily != deviceFamilyNeeded )
                    {
                        LoadApp(deviceFamilyNeeded);
                    }

                    if ( CurrentDeviceFamily == deviceFamilyNeeded && CurrentDeviceFamily != Common.Enumerations.EActiveProduct._None )
                    {
                        if ( !_childAppVM.CommonOpenDocument(dlg.FileName) )
                        {
                            LoadApp(Common.Enumerations.EActiveProduct._None);
                        }
                        else
                        {
                            // The folder is remembered only after a successful open, so the next
                            // picker starts there.
                            ConsolePreferences.Properties.Settings.Default.LastProjectPath = Path.GetDirectoryName(dlg.FileName);
                        }
                    }
                    else
                    {
                        Common.Dialogs.C1MessageBox.Show(Properties.Resources.Message_FileTypeNotSupported);
                    }
                }
                else
                {
                    // Load device family with App associated with products from parameter
                    if ( CommonMethods.GetSetBitCount((long)_activeApps) == 1 )
                    {
                        if ( CurrentDeviceFamily != products )
                            LoadApp(_activeApps);
                    }
                    else
                    {
                        LoadApp(Common.Enumerations.EActiveProduct._None);
                    }
                }
            }, DispatcherPriority.Normal);

        }

        /// <summary>
        /// Runs synchronously on the UI thread. The discovered device's numeric family is cast to
        /// the protocol's device type and then mapped to a product flag.
        /// </summary>
        void ChildAppVM_CommonConnectEvent(Common.Interfaces.IDiscoveryDeviceInfo deviceInfo)
        {
            Application.Current.Dispatcher.Invoke(() =>
            {
                RmrProtocol_V10.EDeviceType dType = (RmrProtocol_V10.EDeviceType)deviceInfo.DeviceFamily;
                Common.Enumerations.EActiveProduct deviceFamily = Selection.Helpers.Helpers.LocatorDeviceTypeToDeviceFamily(dType);

                // The load-and-connect is wrapped in the base class's PerformAndCommitUIUpdates.
                PerformAndCommitUIUpdates(() => LoadAppByDevInfoAndFamily(deviceInfo, deviceFamily));
            }, DispatcherPriority.Normal);

        }

        /// <summary>
        /// Loads the product workspace for the device and asks it to connect. A family that LoadApp
        /// has no case for ends on the selection page, so CurrentDeviceFamily differs and the
        /// not-supported message appears.
        /// </summary>
        void LoadAppByDevInfoAndFamily(Common.Interfaces.IDiscoveryDeviceInfo deviceInfo, Common.Enumerations.EActiveProduct deviceFamily)
        {
            if ( CurrentDeviceFamily != deviceFamily )
            {
                LoadApp(deviceFamily);
            }

            if ( CurrentDeviceFamily == deviceFamily && CurrentDeviceFamily != Common.Enumerations.EActiveProduct._None )
            {
                Common.Enumerations.EConnectionResponse conResponse = _childAppVM.CommonConnect(deviceInfo);

                // AppNotRunning returns to the selection page and then reports a failed
                // connection. AppClosed returns silently, and any other response leaves the
                // workspace as it is.
                if ( conResponse == Common.Enumerations.EConnectionResponse.AppNotRunning )
                {
                    LoadApp(Common.Enumerations.EActiveProduct._None); // can not connect to device therefore this will exit the app, user can start process again
                    Common.Dialogs.C1MessageBox.Show(Common.Properties.Resources.ConnectionFailed);
                }
                else if ( conResponse == Common.Enumerations.EConnectionResponse.AppClosed )
                {
                    LoadApp(Common.Enumerations.EActiveProduct._None);
                }
                else if ( conResponse == Common.Enumerations.EConnectionResponse.Success )
                {
                    // The selection's call returns nothing, so a connection joins its recent list
                    // here: a unit found by discovery (matched back by its serial number) the
                    // recent connections, one reached by its address alone the manual ones.
                    if ( string.IsNullOrEmpty(deviceInfo.SerialNumber) )
                        _selectAgent.ManualConnectionMRU.InsertDevice(deviceInfo.IPAddress, deviceFamily.ToString());
                    else
                        _selectAgent.ConnectionMRU.InsertDevice(deviceInfo.IPAddress, deviceInfo.Data.VTable.VTableDevice[0].Name, ((int)deviceFamily).ToString(), deviceInfo.SerialNumber);
                }
            }
            else
            {
                Common.Dialogs.C1MessageBox.Show(Properties.Resources.Message_DeviceFamilyNotSupported);
            }
        }

        /// <summary>
        /// A workspace may request another product; the request is queued and ignored when that
        /// product is already loaded.
        /// </summary>
        void _childAppVM_CommonLoadAppEvent(Common.Enumerations.EActiveProduct app)
        {
            Application.Current.Dispatcher.BeginInvoke(() =>
            {
                if ( CurrentDeviceFamily != app )
                    LoadApp(app);
            }, DispatcherPriority.Normal);
        }
        
        /// <summary>
        /// Shared app info handed to every workspace view model; it holds the language and the
        /// product flags.
        /// </summary>
        public CommonAppInfo CmnAppInfo
        {
            get
            {
                return _cmmAppInfo;
            } 
        }

        public Selection.SelectAgent SelectAgent
        {
            get 
            {
                return _selectAgent;
            }
        }

        /// <summary>
        /// Product of the loaded workspace, or _None while the selection page (or any family
        /// without its own case in LoadApp) is showing.
        /// </summary>
        Common.Enumerations.EActiveProduct _currentDeviceFamily;
       
        public Common.Enumerations.EActiveProduct CurrentDeviceFamily
        { 
            get
            {
                return _currentDeviceFamily;
            } 
        }

        /// <summary>
        /// Asks the workspace whether the app may exit and shuts it down only if it agrees; with no
        /// workspace the answer is true.
        /// </summary>
        public bool CanExitApp()
        {
            bool canExit = true;

            if ( _childAppVM != null )
            {
                canExit = _childAppVM.CommonCanExitApp();
            }

            if ( canExit && _childAppVM != null )
            {
                _childAppVM.CommonShutDown();
            }
            
            return canExit;
        }

        /// <summary>
        /// Goes through the recent-file handler, so the open is queued and has not happened yet
        /// when this method returns.
        /// </summary>
        public void OpenDocument(string document)
        {
            _childAppVM_CommonOpenMRUDocumentEvent(document);
        }

        /// <summary>
        /// Routed command queries and executions go straight to the loaded workspace, which must
        /// already exist.
        /// </summary>
        public void CommandBinding_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            _childAppVM.CommandBinding_CanExecute(sender, e);
        }

        public void CommandBinding_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            _childAppVM.CommandBinding_Executed(sender, e);
        }

        System.Windows.FrameworkElement _currentApp;

        public System.Windows.FrameworkElement CurrentApp
        {
            get 
            {
                return _currentApp;
            }
            // Raising PropertyChanged lets a bound view swap in the new workspace.
            private set
            {
                _currentApp = value;
                RaisePropertyChanged("CurrentApp");
            }
        }

        /// <summary>
        /// Loads an application page with the element of controls specific to the application being loaded.
        /// </summary>
        /// <param name="familyType">A bit-wise value corresponding to the application product to load.</param>
        /// <returns></returns>
        bool LoadApp(Common.Enumerations.EActiveProduct familyType)
        {
            // When exactly one product is active, the first workspace that loads stays for the
            // app's lifetime, so every later LoadApp call is refused. Example: _activeApps =
            // Huddle gives a bit count of 1, so after the first load any request returns false
            // and clears the displayed app name.
            if ( _currentDeviceFamily != Common.Enumerations.EActiveProduct._None && CommonMethods.GetSetBitCount((long)_activeApps) == 1 )
            {
                CurrentAppNameEvent?.Invoke(string.Empty);
                return false;
            }

            // The current workspace may veto the switch; it then stays loaded and untouched, and
            // false is returned.
            if ( _childAppVM != null )
            {
                if ( !_childAppVM.CommonCanExitApp() )
                {
                    return false; // if user decides not to move on then do not load new app
                }
            }

            // The old workspace is torn down before the new one is built, so two workspaces never
            // exist at once.
            UnloadCurrentApp();

            // Only two product flags have workspaces. _None, combined flags and any other product
            // all fall to the selection page with _currentDeviceFamily set to _None.
            switch (familyType)
            {
                case Common.Enumerations.EActiveProduct.TimpNR:
                _childApp = new EvleRia.View.TNMainUC();
                _childAppVM = new EvleRia.ViewModel.TNMainVM(CmnAppInfo);
                _currentDeviceFamily = Common.Enumerations.EActiveProduct.TimpNR;
                break;

            case Common.Enumerations.EActiveProduct.Huddle:
                _childApp = new SyteVel.View.HDLMainUC();
                _childAppVM = new SyteVel.ViewModel.HDLMainVM(CmnAppInfo);
                _currentDeviceFamily = Common.Enumerations.EActiveProduct.Huddle;
                break;

            default:
                _childApp = new UCAppMain.View.UCMainUC();
                _childAppVM = new UCAppMain.ViewModel.UCMainVM(CmnAppInfo);
                _currentDeviceFamily = Common.Enumerations.EActiveProduct._None;
                break;
            }

            // Handlers are attached before the view is shown, so the new workspace can raise
            // events from CommonUpdateRequest.
            if ( _childApp != null && _childAppVM != null )
            {
                _childAppVM.CommonCloseAppEvent      += new CloseAppDelegate(_childAppVM_CommonCloseAppEvent);
                _childAppVM.CommonConnectEvent       += new ConnectDelegate(ChildAppVM_CommonConnectEvent);
                _childAppVM.CommonOpenDocumentEvent  += new OpenDocumentDelegate(_childAppVM_CommonOpenDocumentEvent);
                _childAppVM.CommonOpenMRUDocumentEvent += new OpenMRUDocumentDelegate(_childAppVM_CommonOpenMRUDocumentEvent);
                _childAppVM.CommonNewDocumentEvent   += new NewDocumentDelegate(_childAppVM_CommonNewDocumentEvent);
                _childAppVM.CommonChangeLanguageEvent += new Common.Interfaces.ChangeLanguageDelegate(_childAppVM_CommonChangeLanguageEvent);
                _childAppVM.CommonAppNameEvent += new AppNameDelegate(_childAppVM_CommonAppNameEvent);
                _childAppVM.CommonShowAboutEvent += new ShowAboutDelegate(_childAppVM_CommonShowAboutEvent);
                _childAppVM.CommonLoadAppEvent += new LoadAppDelegate(_childAppVM_CommonLoadAppEvent);

                // The view binds to its view model before it becomes CurrentApp.
                _childApp.DataContext = _childAppVM;

                CurrentApp = _childApp;

                _childAppVM.CommonUpdateRequest();

                return true;
            }

            return false;
        }

        /// <summary>
        /// Suspends discovery first, then shuts the workspace down and detaches every handler
        /// LoadApp attached before disposing it. _childAppVM still refers to the disposed object
        /// until LoadApp replaces it.
        /// </summary>
        void UnloadCurrentApp()
        {
            if ( _childAppVM != null )
            {
                _childAppVM.DiscoveryAgent?.SuspendDiscoveryService();
                _childAppVM.CommonShutDown();

                _childAppVM.CommonCloseAppEvent      -= new CloseAppDelegate(_childAppVM_CommonCloseAppEvent);
                _childAppVM.CommonConnectEvent       -= new ConnectDelegate(ChildAppVM_CommonConnectEvent);
                _childAppVM.CommonOpenDocumentEvent  -= new OpenDocumentDelegate(_childAppVM_CommonOpenDocumentEvent);
                _childAppVM.CommonOpenMRUDocumentEvent -= new OpenMRUDocumentDelegate(_childAppVM_CommonOpenMRUDocumentEvent);
                _childAppVM.CommonNewDocumentEvent   -= new NewDocumentDelegate(_childAppVM_CommonNewDocumentEvent);
                _childAppVM.CommonChangeLanguageEvent -= new Common.Interfaces.ChangeLanguageDelegate(_childAppVM_CommonChangeLanguageEvent);
                _childAppVM.CommonAppNameEvent -= new AppNameDelegate(_childAppVM_CommonAppNameEvent);
                _childAppVM.CommonShowAboutEvent -= new ShowAboutDelegate(_childAppVM_CommonShowAboutEvent);
                _childAppVM.CommonLoadAppEvent -= new LoadAppDelegate(_childAppVM_CommonLoadAppEvent);

                _childAppVM.Dispose();
            }
        }

        void ShowAbout()
        {
            // A product-specific name is used only when exactly one flag is set; any combination
            // falls through to the console name.
            int setBitCount = Common.CommonMethods.GetSetBitCount((long)_activeApps);

            string productNames = string.Empty;
            string versions = string.Empty;

            if ( _activeApps.HasFlag(Common.Enumerations.EActiveProduct.ConvergeMatrix) && setBitCount == 1 )
            {
                productNames += string.Format("{0}", "CONVERGE® Matrix");
                // Every branch reads the same installer version, so only the product text differs.
                versions = Common.Helpers.InstallerRegKeys.Version();
            }
            else if ( _activeApps.HasFlag(Common.Enumerations.EActiveProduct.Huddle) && setBitCount == 1 )
            {
                productNames += string.Format("{0}", "CONVERGE® Huddle");
                versions = Common.Helpers.InstallerRegKeys.Version();
            }
            else if ( _activeApps.HasFlag(Common.Enumerations.EActiveProduct.Dialog360) && setBitCount == 1 )
            {
                productNames += string.Format("{0}", "CONVERGE® DIALOG360");
                versions = Common.Helpers.InstallerRegKeys.Version();
            }
            else
            {
                productNames = string.Format("{0}", Common.Utahsystem.ConsoleName);
                versions = Common.Helpers.InstallerRegKeys.Version();
            }

            new View.AboutDialog(productNames, versions) { Owner = Application.Current.MainWindow }.ShowDialog();
        }

        /// <summary>
        /// Formats the entry assembly's file version, for example 2.5 (Build: 10.3) from major 2,
        /// minor 5, build 10, private 3.
        /// </summary>
        static string Version()
        {
            FileVersionInfo fileVersionInfo = System.Diagnostics.FileVersionInfo.GetVersionInfo(Assembly.GetEntryAssembly().Location);

            string sVersion = string.Format("{0}.{1} (Build: {2}.{3})", fileVersionInfo.FileMajorPart, fileVersionInfo.FileMinorPart, fileVersionInfo.FileBuildPart, fileVersionInfo.FilePrivatePart);

            return sVersion;
        }

        /// <summary>
        /// Returns the full FileVersion string of the file that holds the assembly containing
        /// classType.
        /// </summary>
        public static string AssemblyVersion(Type classType)
        {
            FileVersionInfo fileVersionInfo = System.Diagnostics.FileVersionInfo.GetVersionInfo(classType.Assembly.Location);

            return fileVersionInfo.FileVersion;
        }

        /// <summary>
        /// Major and minor parts only, for example 2.5.
        /// </summary>
        public static string AssemblyVersionMajorMinor(Type classType)
        {
            FileVersionInfo fileVersionInfo = System.Diagnostics.FileVersionInfo.GetVersionInfo(classType.Assembly.Location);

            return string.Format("{0}.{1}", fileVersionInfo.FileMajorPart, fileVersionInfo.FileMinorPart);

        }
    }
}
