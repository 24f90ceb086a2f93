/*
 * View model for the main shell: it exposes menu commands, the current content view and the
 * language selection, and relays user actions to its host through events. The constructor reads
 * the selection and discovery agents and the MRU lists from CommonAppInfo, then creates a SelectVM
 * bound to a SelectView and shows it as LocationView. The MainVM_ methods and the commands raise
 * the Common*Event events only when a subscriber exists, so those actions have an effect only if
 * the host attaches handlers. The language command asks for confirmation before raising
 * CommonChangeLanguageEvent, and restores the previous selection if the user declines.
 */
using Common;
using Common.Dialogs;
using Common.Enumerations;
using Common.Interfaces;
using System;
using System.Windows;
using System.Windows.Input;
using SDAppMain.View;
using SDAppMain.NavigationModel;
using Selection.ViewModel;
using Selection.View;
using System.Resources;
using ViewModelSupport;
using EvleRia.Interfaces;
using EvleRia.Enumerations;


namespace SDAppMain.ViewModel
{
    public class SDMainVM : ViewModelBase, IChildAppVM, System.IDisposable, IMainVM
    {
        SelectVM _selectVM;

        /// <summary>
        /// Each raiser below checks for null first, so raising an event with no subscriber does
        /// nothing.
        /// </summary>
        public event CloseAppDelegate           CommonCloseAppEvent;
        public event OpenDocumentDelegate       CommonOpenDocumentEvent;
        public event OpenMRUDocumentDelegate    CommonOpenMRUDocumentEvent;
        public event ConnectDelegate            CommonConnectEvent;
        public event NewDocumentDelegate        CommonNewDocumentEvent;
        public event ChangeLanguageDelegate     CommonChangeLanguageEvent;
        public event AppNameDelegate            CommonAppNameEvent;
        public event ShowAboutDelegate          CommonShowAboutEvent;
        public event LoadAppDelegate            CommonLoadAppEvent;

        ISelect                                 _selectAgent;
        IDiscoveryAgent                         _discoveryAgent;
        FileMRU                                 _fileMRU;
        ConnectionMRU                           _connectionMRU;
        CommonAppInfo                           _cmmAppInfo;

        System.Windows.FrameworkElement         _locationView;
        ELanguage                               _selectedLanguage;
        /// <summary>
        /// This is written only by the SelectedLanguage setter and read only when a language change
        /// is declined.
        /// </summary>
        ELanguage                               _previousLanguage;

        ICommand                                _newSolutionCommand;
        ICommand                                _openSolutionCommand;
        ICommand                                _exitAppCommand;
        ICommand                                _aboutCommand;
        ICommand                                _viewHelpCommand;
        ICommand                                _languageCommand;

        #region Constructor
        /// <summary>
        /// cmnAppInfo and its SelectAgent must be non-null, because both are dereferenced at once.
        /// The SelectVM receives this instance and becomes the DataContext of a new SelectView,
        /// which is assigned through LocationView so a change notification is raised.
        /// </summary>
        public SDMainVM(CommonAppInfo cmnAppInfo)
        {
            _cmmAppInfo = cmnAppInfo;
            _selectAgent = _cmmAppInfo.SelectAgent;
            _discoveryAgent = _selectAgent.DiscoveryAgent;
            _fileMRU = _selectAgent.FileMRU;
            _connectionMRU = _selectAgent.ConnectionMRU;
            _selectedLanguage = cmnAppInfo.Language;

            _selectVM = new SelectVM(this);
            SelectView selectView = new SelectView();
           selectView.DataContext = _selectVM;
           LocationView = selectView;
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }
        #endregion

        #region CommonInterface Functions
        public ISelect SelectAgent { get { return _selectAgent; } }
        public int MajorVersion { get; set; }
        public int MinorVersion { get; set; }

        /// <summary>
        /// All the MainVM_ methods follow this pattern: they forward their argument to the matching
        /// event only when someone has subscribed.
        /// </summary>
        public void MainVM_Connect(IDiscoveryDeviceInfo deviceInfo)
        {
            if (CommonConnectEvent != null)
            {
                CommonConnectEvent(deviceInfo);
            }
        }

        public void MainVM_OpenMru(string filename)
        {
            if (CommonOpenMRUDocumentEvent != null)
            {
                CommonOpenMRUDocumentEvent(filename);
            }
        }

        public void MainVM_OpenDocument(EActiveProduct products)
        {
            if (CommonOpenDocumentEvent != null)
            {
                CommonOpenDocumentEvent(products);
            }
        }

        public void MainVM_NewDocument(EActiveProduct products)
        {
            if (CommonNewDocumentEvent != null)
            {
                CommonNewDocumentEvent(products);
            }
        }

        public void MainVM_LoadApp(EActiveProduct app)
        {
            if (CommonLoadAppEvent != null)
            {
                CommonLoadAppEvent(app);
            }
        }

        public void NotifyUserInitiatedDisconnect()
        {

        }

        public IDiscoveryAgent DiscoveryAgent { get { return _discoveryAgent; } }

        public FileMRU FileMRU { get { return _fileMRU; } }

        public ConnectionMRU ConnectionMRU { get { return _connectionMRU; } }

        /// <summary>
        /// Reports a fixed application name to the host through CommonAppNameEvent.
        /// </summary>
        public void CommonUpdateRequest()
        {
            if (CommonAppNameEvent != null)
            {
                CommonAppNameEvent("Sundance");
            }
        }

        /// <summary>
        /// The Common* members below return fixed results: exit is always allowed, opening a
        /// document reports false and connecting reports Success.
        /// </summary>
        public bool CommonCanExitApp()
        {
            return true;
        }

        public void CommonShutDown()
        {

        }

        public void CommonNewDocument()
        {

        }

        public bool CommonOpenDocument(string filePath)
        {      
            return false;
        }

        public EConnectionResponse CommonConnect(IDiscoveryDeviceInfo deviceInfo)
        {
            return EConnectionResponse.Success;
        }

        public void CommandBinding_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
           
        }

        public void CommandBinding_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            
        }

        public CommonAppInfo CmmAppInfo
        {
            get { return _cmmAppInfo; }
        }

        #endregion

        #region Properties

        /// <summary>
        /// Replacing the view disposes the old one when it implements IDisposable and differs from
        /// the new value. Assigning the same instance again skips disposal but still raises
        /// PropertyChanged.
        /// </summary>
        public System.Windows.FrameworkElement LocationView
        {
            get { return _locationView; }
            protected set
            {
                if (value != _locationView && null != _locationView && _locationView is System.IDisposable)
                    ((System.IDisposable)_locationView).Dispose();
                _locationView = value;
                RaisePropertyChanged("LocationView");
            }
        }

        /// <summary>
        /// Ignores ELanguage.None and unchanged values. Otherwise it stores the old value in
        /// _previousLanguage before switching, which gives one level of undo. Example: going from
        /// English to German stores English as the previous value.
        /// </summary>
        public ELanguage SelectedLanguage
        {
            get
            {
                return _selectedLanguage;
            }
            set
            {
                if (value != ELanguage.None && _selectedLanguage != value)
                {
                    _previousLanguage = _selectedLanguage;
                    _selectedLanguage = value;
                    RaisePropertyChanged("SelectedLanguage");
                }
            }
        }

        #endregion

        #region CommandImpl
        private void ExitApp()
        {
            // Closing goes through the main window's usual Closing events; whether the process
            // then ends depends on the application's shutdown mode.
            System.Windows.Application.Current.MainWindow.Close();
        }

        private void About()
        {
            if (CommonShowAboutEvent != null)
            {
                CommonShowAboutEvent();
            }
        }

        private void ShowHelp()
        {
            C1MessageBox.Show("Help will be updated soon.", "Help", MessageBoxButton.OK, MessageBoxImage.Asterisk);
        }

        #endregion

        #region Command

        /// <summary>
        /// Each command is created on first read and cached, so bindings always get the same
        /// instance. Every CanExecute here returns true, so the commands are always enabled.
        /// </summary>
        public ICommand NewSolutionCommand
        {
            get
            {
                if (_newSolutionCommand == null)
                {
                    _newSolutionCommand = new RelayCommand(param => this.ExecuteNewSolutionCommand(param), param => this.CanExecuteNewSolutionCommand(param));
                }
                return _newSolutionCommand;
            }
        }

        /// <summary>
        /// Requests a new document for EActiveProduct.System; the open command below does the same
        /// for opening a document.
        /// </summary>
        private void ExecuteNewSolutionCommand(object e)
        {           
            MainVM_NewDocument(EActiveProduct.System);
        }

        private bool CanExecuteNewSolutionCommand(object e)
        {
            return true;
        }

        public ICommand OpenSolutionCommand
        {
            get
            {
                if (_openSolutionCommand == null)
                {
                    _openSolutionCommand = new RelayCommand(param => this.ExecuteOpenSolutionCommand(param), param => this.CanExecuteOpenSolutionCommand(param));
                }
                return _openSolutionCommand;
            }
        }

        private void ExecuteOpenSolutionCommand(object e)
        {            
           MainVM_OpenDocument(EActiveProduct.System);
        }

        private bool CanExecuteOpenSolutionCommand(object e)
        {
            return true;
        }

        public ICommand ExitAppCommand
        {
            get
            {
                if (_exitAppCommand == null)
                {
                    _exitAppCommand = new RelayCommand(param => this.ExecuteExitAppCommand(param), param => this.CanExecuteExitAppCommand(param));
                }
                return _exitAppCommand;
            }
        }

        private void ExecuteExitAppCommand(object e)
        {
            this.ExitApp();
        }

        private bool CanExecuteExitAppCommand(object e)
        {
            return true;
        }

        public ICommand AboutCommand
        {
            get
            {
                if (_aboutCommand == null)
                {
                    _aboutCommand = new RelayCommand(param => this.ExecuteAboutCommand(param), param => this.CanExecuteAboutCommand(param));
                }
                return _aboutCommand;
            }
        }

        private void ExecuteAboutCommand(object e)
        {
            this.About();
        }

        private bool CanExecuteAboutCommand(object e)
        {
            return true;
        }

        public ICommand ViewHelpCommand
        {
            get
            {
                if (_viewHelpCommand == null)
                {
                    _viewHelpCommand = new RelayCommand(param => this.ExecuteViewHelpCommand(param), param => this.CanExecuteViewHelpCommand(param));
                }
                return _viewHelpCommand;
            }
        }

        private void ExecuteViewHelpCommand(object e)
        {
            this.ShowHelp();
        }

        private bool CanExecuteViewHelpCommand(object e)
        {
            return true;
        }

        public ICommand LanguageCommand
        {
            get
            {
                if (_languageCommand == null)
                {
                    _languageCommand = new RelayCommand(param => this.ExecuteLanguageCommand(param), param => this.CanExecuteLanguageCommand(param));
                }
                return _languageCommand;
            }
        }

        private void ExecuteLanguageCommand(object e)
        {
            // The command parameter must be a boxed ELanguage: any other type throws
            // InvalidCastException, and null throws NullReferenceException.
            ELanguage eSelectedLanguage = (ELanguage)e;

            //Selecting the language that is already active does nothing.
            if (eSelectedLanguage == _cmmAppInfo.Language)
            {
                return;
            }

            // The check above compares against the language held in the shared CommonAppInfo, not
            // against SelectedLanguage. On Yes, the host applies the change through
            // CommonChangeLanguageEvent; on No, the selection is put back.
            if (MessageBoxResult.Yes == C1MessageBox.Show(Properties.Resources.LanguageChangeMsg, Properties.Resources.LanguageChangeTitle, MessageBoxButton.YesNo, MessageBoxImage.Warning))
            {
                if (CommonChangeLanguageEvent != null)
                    CommonChangeLanguageEvent(eSelectedLanguage);
            }
            else
            {
                // Reverting works when a binding changed SelectedLanguage before the command ran.
                // Example: English is selected and the user picks German, so SelectedLanguage
                // becomes German with English stored; declining sets it back to English and stores
                // German as previous.
                SelectedLanguage = _previousLanguage;
            }

        }

        private bool CanExecuteLanguageCommand(object e)
        {
            return true;
        }

        /// <summary>
        /// Returns false without saving anything; RenameSubroom below ignores its arguments.
        /// </summary>
        public bool SaveDeviceProject() { return false; }

        public void RenameSubroom(uint a, uint b) { }

        #endregion

    }
}
