#define want_iteration2
#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Threading;
using Common;
using Common.Dialogs;
using CommonResources;
using Themes.Enumerations;
using Themes.Helpers;
using WindowsDialer.Screen.ActiveCalls.Model;
using WindowsDialer.Screen.ActiveCalls.ViewModel;
using WindowsDialer.Screen.CallForwarding.ViewModel;
using WindowsDialer.Screen.Dialer.ViewModel;
using WindowsDialer.Screen.Favorites.View;
using WindowsDialer.Screen.Favorites.ViewModel;
using WindowsDialer.Screen.Logs.Model;
using WindowsDialer.Screen.Logs.ViewModel;
using WindowsDialer.Screen.PhoneBook.ViewModel;
using WindowsDialer.Screen.Popups;
using WindowsDialer.Screen.Popups.ClearCallLogs;
using WindowsDialer.Screen.Popups.SelectPhoneNumber;
using WindowsDialer.Screen.Popups.VolumeControl.View;
using WindowsDialer.Screen.Popups.VolumeControl.ViewModel;
using WindowsDialer.Screen.Settings.ViewModel;
using WindowsDialer.ShareModel;
using WindowsDialer.Utils;
using ButtonState = WindowsDialer.Utils.ButtonState;
using Cursors = System.Windows.Input.Cursors;
using MessageBox = System.Windows.MessageBox;
using Resources = CommonResources.Properties.Resources;

#endregion

namespace WindowsDialer.Screen.MainDialer.ViewModel {
    public class MainDialerVM : SimpleViewModelBase {
        private const string OfflineIP = "0.0.0.0";

#if want_iteration2

        private FavoritesVM _favoritesVM;

#endif

        private DialerVM _dialerVM;

#if want_iteration2

        private PhoneBookVM _phoneBookVM;

#endif

        private LogsVM _logsVM;
        private SettingVM _settingVM;

        private readonly ILogger _logger = new Logger(typeof (MainDialerVM));

        private CurrentScreen _activeScreen;
        private int _selectedTabIndex;

        private bool _canShowConnectionInfo;

        private bool _isVolumeButtonDownEnable;
        private bool _isVolumeButtonUpEnable;
        private String _roomNumberContent;
        private String _roomNameContent;

        private bool _DNDEnable;
        private bool _canShowDND;
        private bool _isConnected;
        private bool _isMicEnable;

        private bool _isOnIdleMode;

        private bool _isOnCallForwardingSetting;
        private bool _isFavorTabEnable;
        private bool _isDialerTabEnable;
        private bool _isPhoneBookTabEnable;
        private bool _isLogTabEnable;
        private bool _isSettingTabEnable;
        private readonly HandlerCmdArgs _handlerCmdArgs = new HandlerCmdArgs();
        private bool _DNDOn;
        private bool _micOn;
        private ImageSource _DNDIcon;
        private ImageSource _callFwdSource;
        private ImageSource _connectionShortcut;

        private ImageSource _micIcon;

        private bool _canShowCallForwarding;
        private TelvevanBoxManager _boxManager;
        private GeneralDialerSettings _generalDialerSettings;
        private bool _isOnActiveCall;
        private ActiveCallVM _activeCallVM;
        private CallForwardingVM _callForwardingVM;

        private DispatcherTimer _timestampTimer;
        private DispatcherTimer _callForwardingIndicatorTimer;
        private String _timeStampContent;
        private bool _showingRoomNumber;

        private int _lastVisitedScreenIndex = -1;
        private bool _isOnCallForwardingSettingProcess;

        private VolumeControlPopupVM _volumeControlPopupVM;

        private ICommand _connectionShortcutCommand;
        private ICommand _callForwardingSettingCommand;
        private ICommand _DNDCommand;
        private ICommand _micCommand;
        private ICommand _closeAppCommand;

        public MainDialerVM() {
            _logger.LogInfoMessage("-------------------------------------");
            var version = Assembly.GetExecutingAssembly().GetName().Version;
            _logger.LogInfoMessage("Dialer app started. Version: " + version);

            InitDefaultData();
            CheckParseCommandLineArguments();
            CheckAutoConnect();
        }

        #region Dispose

        protected override void Dispose(bool disposing) {
            UnregisterEvent();

#if want_iteration2
            _favoritesVM.Dispose();
#endif
            _dialerVM.Dispose();

#if want_iteration2
            _phoneBookVM.Dispose();
#endif

            _logsVM.Dispose();
            _settingVM.Dispose();
            _activeCallVM.Dispose();
            _callForwardingVM.Dispose();
            _volumeControlPopupVM.Dispose();

            if (_generalDialerSettings != null) {
                if (_generalDialerSettings.ActiveConnection != null) {
                    _boxManager?._Socket_Disconnect(_generalDialerSettings.ActiveConnection);
                    _generalDialerSettings.ActiveConnection = null;
                }

                _generalDialerSettings = null;
            }

            _boxManager = null;

#if want_iteration2
            _favoritesVM = null;
            _phoneBookVM = null;
#endif

            _dialerVM = null;
            _logsVM = null;
            _settingVM = null;
            _activeCallVM = null;
            _callForwardingVM = null;
            _volumeControlPopupVM = null;

            base.Dispose(disposing);
        }

        #endregion

        private void InitDefaultData() {
            SetPhoneToIdleMode();
            ActiveAllTab();
            IsMicEnable = false;
            CanShowCallForwarding = false;
            CanShowDND = true;

            List<Contact> phoneBookContacts;
            List<Contact> favoriteContacts;
            List<Connections> connections;
            List<LogHistoryEntry> logHistoryEntries;
            LoadXMLFile(out phoneBookContacts, out favoriteContacts, out connections, out logHistoryEntries, out _generalDialerSettings);

            GenerateNextIDCollection(phoneBookContacts, connections, logHistoryEntries);

            CreateVMInstances(_generalDialerSettings);

            RegisterEvent();
            InitDefaultDataForVM();
            LoadXMLDataToVM(favoriteContacts, phoneBookContacts, connections, logHistoryEntries);

            ConnectionShortcut = GeneralUtils.ConvertBitmap( Properties.Resources.Connection_grey_64);
            CallFwdSource = GeneralUtils.ConvertBitmap(Properties.Resources.Forward_64);
            DNDIcon = GeneralUtils.ConvertBitmap( Properties.Resources.Disturb_64);
            MicIcon = GeneralUtils.ConvertBitmap(Properties.Resources.ic_tb_mic_on);

            //Timestamp get it up and running
            TimeStampContent = DateTime.Now.ToString(GeneralUtils.GetDateTimeFormat(_generalDialerSettings)).ToUpper();

            _timestampTimer = new DispatcherTimer {
                Interval = new TimeSpan(0, 0, 0, 1)
            };
            _timestampTimer.Tick += tmWhatTimeIsNow_Tick;
            _timestampTimer.Start();

            _callForwardingIndicatorTimer = new DispatcherTimer {
                Interval = new TimeSpan(0, 0, 3)
            };
            _callForwardingIndicatorTimer.Tick += CallForwardingIndicatorTimer_Tick;
            _callForwardingIndicatorTimer.Start();
        }

        private void CheckAutoConnect() {
            if (!_generalDialerSettings.OpeningWithCommandLineAgruments) {
                foreach (Connections settingConnection in SettingVM.GetConnections()) {
                    if (settingConnection.AutoConnect) {
                        _generalDialerSettings.ActiveConnection = settingConnection;
                        SetDefaultHomeScreen();
                        Connect();
                        break;
                    }  
                }
            }
            else {
                _generalDialerSettings.OpeningWithCommandLineAgruments = false;
            }

            // Nothing connected...
            if (_generalDialerSettings.ActiveConnection == null) {
                _boxManager.EnAppState = AppDialerState.enStartUp;
                NavigateToTab(4);
                SettingVM.NavigateToScreen(CurrentScreen.Setting_Connection);
            }
        }

        private void CheckParseCommandLineArguments() {
            try {
                //Command-line arguments - Handle them right after loading the connections
                var argStrings = Environment.GetCommandLineArgs();
                var lstSetting = SettingVM.GetConnections();

                if (argStrings.Length > 1) {
                    if (_handlerCmdArgs.parseCmdArgs(argStrings, _generalDialerSettings.NextConnectionID++)) {
                        _generalDialerSettings.OpeningWithCommandLineAgruments = true;
                        // Deal with setting of AutoConnect for this to be the default connection used next time
                        if (_handlerCmdArgs.ConnectionObj.AutoConnect)
                            foreach (Connections conn in lstSetting)
                                conn.AutoConnect = false;

                        _generalDialerSettings.ActiveConnection = _handlerCmdArgs.ConnectionObj;
                        lstSetting.Add(_handlerCmdArgs.ConnectionObj);
                        SettingVM.LoadConnectionsData(lstSetting);

                        SetDefaultHomeScreen();
                        Connect();
                    }
                }

                GeneralUtils.SaveConnectionsXML(GeneralUtils.GetDefaultDirectory(), lstSetting);
            }
            catch (Exception ex) {
                _logger.LogException(ex);
            }
        }

        private void GenerateNextIDCollection(List<Contact> phoneBookContacts, List<Connections> connections, List<LogHistoryEntry> logHistoryEntries) {
            var phoneBookContactsOrderDescById = phoneBookContacts.OrderByDescending(contact => contact.Id).ToList();
            var connectionsOrderDescById = connections.OrderByDescending(connection => connection.Id).ToList();
            var logHistoryEntriesOrderDescById = logHistoryEntries.OrderByDescending(log => log.Id).ToList();

            if (phoneBookContactsOrderDescById.Any()) {
                _generalDialerSettings.NextContactID = phoneBookContactsOrderDescById.First().Id + 1;
            }
            if (connectionsOrderDescById.Any()) {
                _generalDialerSettings.NextConnectionID = connectionsOrderDescById.First().Id + 1;
            }
            if (logHistoryEntriesOrderDescById.Any()) {
                _generalDialerSettings.NextCallLogID = logHistoryEntriesOrderDescById.First().Id + 1;
            }
        }

        private void LoadXMLDataToVM(List<Contact> favoriteContacts, List<Contact> phoneBookContacts, List<Connections> connections, List<LogHistoryEntry> logHistoryEntries) {
            FavoritesVM.LoadFavorContactsData(favoriteContacts);
            PhoneBookVM.LoadContactsData(phoneBookContacts);
            SettingVM.LoadConnectionsData(connections);
            LogsVM.LoadCallLogsData(logHistoryEntries);

            UpdateDateFormat(GeneralUtils.GenerateDateFormat(_generalDialerSettings.EnDateFormat));
            UpdateTimeFormat(GeneralUtils.GenerateTimeFormat(_generalDialerSettings.EnTimeFormat));           
        }

        private void InitDefaultDataForVM() {
            _dialerVM.InitDefaultData();

#if want_iteration2
            _favoritesVM.InitDefaultData();
            _phoneBookVM.InitDefaultData();
#endif

            _logsVM.InitDefaultData();
            _settingVM.InitDefaultData();
        }

        private void CreateVMInstances(GeneralDialerSettings generalDialerSettings) {
            _boxManager = new TelvevanBoxManager();

#if want_iteration2
            _favoritesVM = new FavoritesVM(generalDialerSettings, _boxManager);
#endif

            _dialerVM = new DialerVM(generalDialerSettings, _boxManager);

#if want_iteration2
            _phoneBookVM = new PhoneBookVM(generalDialerSettings, _boxManager);
#endif

            _logsVM = new LogsVM(generalDialerSettings, _boxManager);
            _settingVM = new SettingVM(generalDialerSettings, _boxManager);
            _activeCallVM = new ActiveCallVM(generalDialerSettings, _boxManager);
            _callForwardingVM = new CallForwardingVM(generalDialerSettings, _boxManager);
        }

        private void CallForwardingIndicatorTimer_Tick(object sender, EventArgs e) {
            if (_generalDialerSettings.SwitchCallForwardingTitle == true
                && _generalDialerSettings.ActiveConnection.PhoneType == DialerPhoneType.enVoIP
                && _generalDialerSettings.IsConnected) {
                if (_showingRoomNumber) {
                    string[] splitStr = _generalDialerSettings.CallForwrdNumbr.Split('@');
                    RoomNumberContent = splitStr[0];
                    CallFwdSource = GeneralUtils.ConvertBitmap(Properties.Resources.Forward_64_enable);
                }
                else {
                    RoomNumberContent = _generalDialerSettings.RoomNumber;
                    CallFwdSource = GeneralUtils.ConvertBitmap(Properties.Resources.Forward_64);
                }
                _showingRoomNumber = !_showingRoomNumber;
            }
        }

        private void tmWhatTimeIsNow_Tick(object sender, EventArgs e) {
            TimeStampContent = DateTime.Now.ToString(GeneralUtils.GetDateTimeFormat(_generalDialerSettings)).ToUpper();
        }

        private void ApplyTheme(ETheme eTheme) {
            // ReSharper disable once PossibleNullReferenceException
            Application app = Application.Current;

#region Set global style

            var overridenStyles = new Uri("/Themes;component/Themes/DefaultStyles.xaml", UriKind.Relative);
            var overridenStylesChildTheme = new Uri("/Styles/Theme.xaml", UriKind.Relative);
            var childTheme = new Uri(ThemeSelector.ThemeEnumToURIString(eTheme), UriKind.Relative);

            Uri parentTheme;
            if (eTheme == ETheme.Dark)
                parentTheme = new Uri("/Styles/DarkThemeStyle.xaml", UriKind.Relative);
            else
                parentTheme = new Uri("/Styles/LightThemeStyle.xaml", UriKind.Relative);

            // Before reapply new theme, remove the old themes
            foreach (var dictionary in app.Resources.MergedDictionaries.OfType<ResourceDictionary>().Select(dictionary => dictionary).ToList()) {
                app.Resources.MergedDictionaries.Remove(dictionary);
            }

            // Merge in our new theme
            if (childTheme != null && parentTheme != null) {
                //Parent theme
                app.Resources.MergedDictionaries.Add(new ResourceDictionary { Source = parentTheme });
                //Child theme
                app.Resources.MergedDictionaries.Add(new ResourceDictionary { Source = childTheme });
                //Overriden defaults
                app.Resources.MergedDictionaries.Add(new ResourceDictionary { Source = overridenStyles });
                //Child overrides
                app.Resources.MergedDictionaries.Add(new ResourceDictionary { Source = overridenStylesChildTheme });
            }

#endregion

            // Notify active calls about theme change
            if (GetActiveCalls() != null) {
                foreach (var onHook in GetActiveCalls()) {
                    onHook.ActiveTheme = eTheme;
                }
            }
        }

        public CurrentScreen ActiveScreen {
            get { return _activeScreen; }
            set {
                _activeScreen = value;
                RaisePropertyChanged("ActiveScreen");
            }
        }

        public String TimeStampContent {
            get { return _timeStampContent; }
            set {
                _timeStampContent = value;
                RaisePropertyChanged("TimeStampContent");
            }
        }

        public bool NavigatingToSettingByShortcut { get; private set; }

        public bool IsVolumeButtonDownEnable {
            get { return _isVolumeButtonDownEnable; }
            set {
                _isVolumeButtonDownEnable = value;
                RaisePropertyChanged("IsVolumeButtonDownEnable");
            }
        }

        public bool IsVolumeButtonUpEnable {
            get { return _isVolumeButtonUpEnable; }
            set {
                _isVolumeButtonUpEnable = value;
                RaisePropertyChanged("IsVolumeButtonUpEnable");
            }
        }

        public bool IsOnTelcoConnection {
            get { return _generalDialerSettings != null && _generalDialerSettings.ActiveConnection != null && _generalDialerSettings.ActiveConnection.PhoneType == DialerPhoneType.enTelco; }
        }

        public bool IsOnActiveCall {
            get { return _isOnActiveCall; }
            set {
                _isOnActiveCall = value;
                RaisePropertyChanged("IsOnActiveCall");
            }
        }

        public bool IsOnIdleMode {
            get { return _isOnIdleMode; }
            set {
                _isOnIdleMode = value;
                RaisePropertyChanged("IsOnIdleMode");
            }
        }

        public bool IsOnCallForwardingSettingProcess {
            get { return _isOnCallForwardingSettingProcess; }
            set {
                _isOnCallForwardingSettingProcess = value;
                RaisePropertyChanged("IsOnCallForwardingSettingProcess");
            }
        }

        public bool IsOnCallForwardingSetting {
            get { return _isOnCallForwardingSetting; }
            set {
                _isOnCallForwardingSetting = value;
                RaisePropertyChanged("IsOnCallForwardingSetting");
            }
        }

        public bool IsMicEnable {
            get { return _isMicEnable; }
            set {
                _isMicEnable = value;
                RaisePropertyChanged("IsMicEnable");
            }
        }

        public int SelectedTabIndex {
            get { return _selectedTabIndex; }
            set {
                _selectedTabIndex = value;
                TabSwitchingHandler(value);
                RaisePropertyChanged("SelectedTabIndex");
            }
        }

        public bool IsConnected {
            get { return _isConnected; }
            set {
                _isConnected = value;
                RaisePropertyChanged("IsConnected");
            }
        }

        public bool CanShowConnectionInfo {
            get { return _canShowConnectionInfo; }
            set {
                _canShowConnectionInfo = value;
                RaisePropertyChanged("CanShowConnectionInfo");
            }
        }

        public bool DNDEnable {
            get { return _DNDEnable; }
            set {
                _DNDEnable = value;
                RaisePropertyChanged("DNDEnable");
            }
        }

        public ImageSource ConnectionShortcut {
            get { return _connectionShortcut; }
            set {
                _connectionShortcut = value;
                RaisePropertyChanged("ConnectionShortcut");
            }
        }

        public ImageSource DNDIcon {
            get { return _DNDIcon; }
            set {
                _DNDIcon = value;
                RaisePropertyChanged("DNDIcon");
            }
        }

        public ImageSource MicIcon {
            get { return _micIcon; }
            set {
                _micIcon = value;
                RaisePropertyChanged("MicIcon");
            }
        }

        public ImageSource CallFwdSource {
            get { return _callFwdSource; }
            set {
                _callFwdSource = value;
                RaisePropertyChanged("CallFwdSource");
            }
        }

        public bool CanShowCallForwarding {
            get { return _canShowCallForwarding; }
            set {
                _canShowCallForwarding = value;
                RaisePropertyChanged("CanShowCallForwarding");
            }
        }

        public bool CanShowDND {
            get { return _canShowDND; }
            set {
                _canShowDND = value;
                RaisePropertyChanged("CanShowDND");
            }
        }

        public String RoomNumberContent {
            get { return _roomNumberContent; }
            set {
                _roomNumberContent = value;
                RaisePropertyChanged("RoomNumberContent");
            }
        }

        public String RoomNameContent {
            get { return _roomNameContent; }
            set {
                _roomNameContent = value;
                RaisePropertyChanged("RoomNameContent");
            }
        }

        public bool IsFavorTabEnable {
            get { return _isFavorTabEnable; }
            set {
                _isFavorTabEnable = value;
                RaisePropertyChanged("IsFavorTabEnable");
            }
        }

        public bool IsDialerTabEnable {
            get { return _isDialerTabEnable; }
            set {
                _isDialerTabEnable = value;
                RaisePropertyChanged("IsDialerTabEnable");
            }
        }

        public bool IsPhoneBookTabEnable {
            get { return _isPhoneBookTabEnable; }
            set {
                _isPhoneBookTabEnable = value;
                RaisePropertyChanged("IsPhoneBookTabEnable");
            }
        }

        public bool IsLogTabEnable {
            get { return _isLogTabEnable; }
            set {
                _isLogTabEnable = value;
                RaisePropertyChanged("IsLogTabEnable");
            }
        }

        public bool IsSettingTabEnable {
            get { return _isSettingTabEnable; }
            set {
                _isSettingTabEnable = value;
                RaisePropertyChanged("IsSettingTabEnable");
            }
        }

        public VolumeControlPopupVM VolumeControlPopupVM {
            get {
                if (_volumeControlPopupVM == null)
                    _volumeControlPopupVM = new VolumeControlPopupVM();

                return _volumeControlPopupVM;
            }
            set {
                _volumeControlPopupVM = value;
                RaisePropertyChanged("VolumeControlPopupVM");
            }
        }

#if want_iteration2
        public FavoritesVM FavoritesVM {
            get { return _favoritesVM; }

            private set {
                _favoritesVM = value;
                RaisePropertyChanged("FavoritesVM");
            }
        }
#endif

        public DialerVM DialerVM {
            get { return _dialerVM; }

            private set {
                _dialerVM = value;
                RaisePropertyChanged("DialerVM");
            }
        }

#if want_iteration2
        public PhoneBookVM PhoneBookVM {
            get { return _phoneBookVM; }

            private set {
                _phoneBookVM = value;
                RaisePropertyChanged("PhoneBookVM");
            }
        }
#endif

        public LogsVM LogsVM {
            get { return _logsVM; }

            set {
                _logsVM = value;
                RaisePropertyChanged("LogsVM");
            }
        }

        public SettingVM SettingVM {
            get { return _settingVM; }

            set {
                _settingVM = value;
                RaisePropertyChanged("SettingVM");
            }
        }

        public ActiveCallVM ActiveCallVM {
            get { return _activeCallVM; }
            set {
                _activeCallVM = value;
                RaisePropertyChanged("ActiveCallVM");
            }
        }

        public CallForwardingVM CallForwardingVM {
            get {
                if (_callForwardingVM == null) {
                    _callForwardingVM = new CallForwardingVM(_generalDialerSettings, _boxManager);
                }
                return _callForwardingVM;
            }

            set {
                _callForwardingVM = value;
                RaisePropertyChanged("CallForwardingVM");
            }
        }

        public ICommand ConnectionShortcutCommand {
            get {
                return _connectionShortcutCommand ?? (
                    _connectionShortcutCommand = new RelayCommand(param => NavigateToSettingTab(), param => CanExecuteConnectionShortcut()));
            }
        }

        public ICommand CallForwardingSettingCommand {
            get {
                return _callForwardingSettingCommand ?? (
                    _callForwardingSettingCommand = new RelayCommand(param => ExecuteCallForwardingSettingCommand(), param => CanExecuteCF()));
            }
        }

        public ICommand DNDCommand {
            get {
                return _DNDCommand ?? (
                    _DNDCommand = new RelayCommand(param => ExecuteDNDCommand(), param => CanExecuteDNDCommand()));
            }
        }

        private bool CanExecuteDNDCommand() {
            return true;
        }

        public ICommand MicCommand {
            get {
                return _micCommand ?? (
                    _micCommand = new RelayCommand(param => ExecuteMicCommand(), param => true)); 
            }
        }

        public ICommand CloseAppCommand {
            get {
                return _closeAppCommand ?? (
                    _closeAppCommand = new RelayCommand(param => ExecuteCloseAppCommand(), param => true));
            }
        }

        private void ExecuteCloseAppCommand() {
            
        }

        private void NavigateToTab(int index, bool onSelectContactProcess = false) {
            SetPhoneToIdleMode();
            SelectedTabIndex = index;
            if (!onSelectContactProcess)
                IsOnCallForwardingSettingProcess = false;
        }

        private bool IsLinePartyIdleState(LinePartyState st)
        {
            return st == LinePartyState.enIDLE || st == LinePartyState.enNOTINITIALIZED;
        }

        #region Event Handling

        private void RegisterEvent() {
#if want_iteration2
            _favoritesVM.GetPhoneBookContactsEvt += GetPhoneBookContacts;
            _favoritesVM.CancelCallForwardingSelectionRequestEvt += CancelCallForwardingSelectionRequestHandler;
            _favoritesVM.SelectContactCallForwardByDoubleClickRequestEvt += SelectContactCallForwardByDoubleClickRequestHandler;
            _favoritesVM.UpdateEditContactRequestEvt += FavoritesVM_UpdateEditContactRequestEvt;
            _favoritesVM.ExecuteCallEvt += Call;
            _favoritesVM.UpdateActiveCallItemForAddNewCallActionEvt += UpdateActiveCallItemForAddNewCallActionEvt;
#endif

            _dialerVM.GetPhoneBookContactsEvt += GetPhoneBookContacts;
            _dialerVM.ExecuteCallByNumberEvt += ExecuteCallByNumberHandler;
            _dialerVM.ExecuteCallEvt += Call;
            _dialerVM.SipURIKeyUPEvt += DialerVM_SipURIKeyUPEvt;
            _dialerVM.ButtonStateChangedEvt += ButtonPressReleaseStateChangedEvt;

#if want_iteration2
            _phoneBookVM.CancelCallForwardingSelectionRequestEvt += CancelCallForwardingSelectionRequestHandler;
            _phoneBookVM.SelectContactCallForwardByDoubleClickRequestEvt += SelectContactCallForwardByDoubleClickRequestHandler;
            _phoneBookVM.ExecuteCallRequestEvt += Call;
            _phoneBookVM.UpdateEditContactRequestEvt += FavoritesVM_UpdateEditContactRequestEvt;
            _phoneBookVM.DeletedContactEvt += PhoneBookVM_DeletedContactEvt;
            _phoneBookVM.UpdateActiveCallItemForAddNewCallActionEvt += UpdateActiveCallItemForAddNewCallActionEvt;
#endif

            _logsVM.GetPhoneBookContactsEvt += GetPhoneBookContacts;
            _logsVM.ExecuteCallRequestEvt += Call;
            _logsVM.UpdateActiveCallItemForAddNewCallActionEvt += UpdateActiveCallItemForAddNewCallActionEvt;
            _logsVM.RequestRefreshAutomanagedContactEvt += GenerateAutomanagedContactList;

            _settingVM.ExecuteConnectEvt += ExecuteConnect;
            _settingVM.ExecuteImportContactRequestEvt += SettingVM_ExecuteImportContactRequestEvt;
            _settingVM.ExecuteExportContactRequestEvt += SettingVM_ExecuteExportContactRequestEvt;
            _settingVM.BackToLastValidTabRequestEvt += SettingVM_BackToLastValidTabRequestEvt;

            _callForwardingVM.CloseCallForwardingSettingRequestEvt += CloseCallForwardingSettingRequestHandler;
            _callForwardingVM.SelectContactCallForwardRequestEvt += SelectContactCallForwardRequestHandler;

            _activeCallVM.ButtonStateChangedEvt += ButtonPressReleaseStateChangedEvt;

            _boxManager._messageReceived += _BoxManager__messageReceived;
            _boxManager._onlineStateChanged += _BoxManager__onlineStateChanged;
            _boxManager._errorMessageReceived += _BoxManager__errorMessageReceived;
            _boxManager._specialNotificationReceived += _BoxManager__specialNotificationReceived;

            _generalDialerSettings.TimeFormatChangedEvt += TimeFormatChangedEvt;
            _generalDialerSettings.DateFormatChangedEvt += DateFormatChangedEvt;

            _generalDialerSettings.KeepMostFrequentlyCallNumbersChangedEvt += GenerateAutomanagedContactList;
            _generalDialerSettings.AutomanagedContactChangedEvt += GenerateAutomanagedContactList;
            _generalDialerSettings.ActiveThemeChangedEvt += ActiveThemeChangedEvt;
        }



        private void UnregisterEvent() {
#if want_iteration2
            _favoritesVM.GetPhoneBookContactsEvt -= GetPhoneBookContacts;
            _favoritesVM.CancelCallForwardingSelectionRequestEvt -= CancelCallForwardingSelectionRequestHandler;
            _favoritesVM.SelectContactCallForwardByDoubleClickRequestEvt -= SelectContactCallForwardByDoubleClickRequestHandler;
            _favoritesVM.UpdateEditContactRequestEvt -= FavoritesVM_UpdateEditContactRequestEvt;
            _favoritesVM.ExecuteCallEvt -= Call;
            _favoritesVM.UpdateActiveCallItemForAddNewCallActionEvt -= UpdateActiveCallItemForAddNewCallActionEvt;
#endif

            _dialerVM.GetPhoneBookContactsEvt -= GetPhoneBookContacts;
            _dialerVM.ExecuteCallByNumberEvt -= ExecuteCallByNumberHandler;
            _dialerVM.ExecuteCallEvt -= Call;
            _dialerVM.SipURIKeyUPEvt -= DialerVM_SipURIKeyUPEvt;
            _dialerVM.ButtonStateChangedEvt -= ButtonPressReleaseStateChangedEvt;

#if want_iteration2
            _phoneBookVM.CancelCallForwardingSelectionRequestEvt -= CancelCallForwardingSelectionRequestHandler;
            _phoneBookVM.SelectContactCallForwardByDoubleClickRequestEvt -= SelectContactCallForwardByDoubleClickRequestHandler;
            _phoneBookVM.ExecuteCallRequestEvt -= Call;
            _phoneBookVM.UpdateEditContactRequestEvt -= FavoritesVM_UpdateEditContactRequestEvt;
            _phoneBookVM.DeletedContactEvt -= PhoneBookVM_DeletedContactEvt;
            _phoneBookVM.UpdateActiveCallItemForAddNewCallActionEvt -= UpdateActiveCallItemForAddNewCallActionEvt;
#endif

            _logsVM.GetPhoneBookContactsEvt -= GetPhoneBookContacts;
            _logsVM.ExecuteCallRequestEvt -= Call;
            _logsVM.UpdateActiveCallItemForAddNewCallActionEvt -= UpdateActiveCallItemForAddNewCallActionEvt;
            _logsVM.RequestRefreshAutomanagedContactEvt -= GenerateAutomanagedContactList;

            _settingVM.ExecuteConnectEvt -= ExecuteConnect;
            _settingVM.ExecuteImportContactRequestEvt -= SettingVM_ExecuteImportContactRequestEvt;
            _settingVM.ExecuteExportContactRequestEvt -= SettingVM_ExecuteExportContactRequestEvt;
            _settingVM.BackToLastValidTabRequestEvt -= SettingVM_BackToLastValidTabRequestEvt;

            _callForwardingVM.CloseCallForwardingSettingRequestEvt -= CloseCallForwardingSettingRequestHandler;
            _callForwardingVM.SelectContactCallForwardRequestEvt -= SelectContactCallForwardRequestHandler;

            _activeCallVM.ButtonStateChangedEvt -= ButtonPressReleaseStateChangedEvt;

            _boxManager._messageReceived -= _BoxManager__messageReceived;
            _boxManager._onlineStateChanged -= _BoxManager__onlineStateChanged;
            _boxManager._errorMessageReceived -= _BoxManager__errorMessageReceived;
            _boxManager._specialNotificationReceived -= _BoxManager__specialNotificationReceived;

            _generalDialerSettings.TimeFormatChangedEvt -= TimeFormatChangedEvt;
            _generalDialerSettings.DateFormatChangedEvt -= DateFormatChangedEvt;

            _generalDialerSettings.KeepMostFrequentlyCallNumbersChangedEvt -= GenerateAutomanagedContactList;
            _generalDialerSettings.AutomanagedContactChangedEvt -= GenerateAutomanagedContactList;
            _generalDialerSettings.ActiveThemeChangedEvt -= ActiveThemeChangedEvt;

            _timestampTimer.Tick -= tmWhatTimeIsNow_Tick;
            _timestampTimer.IsEnabled = false;
            _timestampTimer.Stop();
            _timestampTimer = null;

            _callForwardingIndicatorTimer.Tick -= tmWhatTimeIsNow_Tick;
            _callForwardingIndicatorTimer.IsEnabled = false;
            _callForwardingIndicatorTimer.Stop();
            _callForwardingIndicatorTimer = null;
        }

        // Iter3
        private void FavoritesVM_UpdateEditContactRequestEvt(Contact contact) {
            PhoneBookVM.UpdateContacts(contact);
            LogsVM.UpdateCallLogs(contact);
        }

        // Iteration3
        private void PhoneBookVM_DeletedContactEvt(Contact contact) {
            contact.Name = "";
            LogsVM.UpdateCallLogs(contact);
        }

        public void ButtonPressReleaseStateChangedEvt(string btnName, ButtonState state) {
            string btnContent = "";
            switch (btnName) {
                case "btnNumber1":
                    btnContent = "1";
                    break;
                case "btnNumber2":
                    btnContent = "2";
                    break;
                case "btnNumber3":
                    btnContent = "3";
                    break;
                case "btnNumber4":
                    btnContent = "4";
                    break;
                case "btnNumber5":
                    btnContent = "5";
                    break;
                case "btnNumber6":
                    btnContent = "6";
                    break;
                case "btnNumber7":
                    btnContent = "7";
                    break;
                case "btnNumber8":
                    btnContent = "8";
                    break;
                case "btnNumber9":
                    btnContent = "9";
                    break;
                case "btnNumber0":
                    btnContent = "0";
                    break;
                case "btnNumberSharp":
                    btnContent = "#";
                    break;
                case "btnNumberAsterics":
                    btnContent = "*";
                    break;
                case "btnVolumeUp":
                    var conn = _generalDialerSettings.ActiveConnection;
                    if (conn == null) break;

                    if (conn.UseSpeakerGroup && conn.SpearkerGroupName != string.Empty) {
                        if (state == ButtonState.Press) {
                            _boxManager._Socket_SendMessage(
                                $"RAMP {conn.SpearkerGroupName} {_boxManager.VolumeMaxValue} {Math.Abs(_boxManager.VolumeMaxValue - _boxManager.VolumeMinValue)/5d}");
                        }
                        else {
                                // Just stop whatever ramping that is happening by setting the ramp to "zero"
                            _boxManager._Socket_SendMessage($"RAMP {conn.SpearkerGroupName} {_boxManager.VolumeMaxValue} {0}");
                        }
                    }
                    else {
                        if (state == ButtonState.Press) {
                            if (!String.IsNullOrEmpty(conn.LstVolumeControlCommands[0].VolumeCommandPress))
                                _boxManager._Socket_SendMessage(conn.LstVolumeControlCommands[0].VolumeCommandPress, false);
                        }
                        else {
                            if (!String.IsNullOrEmpty(conn.LstVolumeControlCommands[0].VolumeCommandRelease))
                                _boxManager._Socket_SendMessage(conn.LstVolumeControlCommands[0].VolumeCommandRelease, false);
                        }
                    }
                break;
                case "btnVolumeDown":
                    var conn_d = _generalDialerSettings.ActiveConnection;
                    if (conn_d == null) break;

                    if (conn_d.UseSpeakerGroup && conn_d.SpearkerGroupName != string.Empty) {
                        if (state == ButtonState.Press) {
                            _boxManager._Socket_SendMessage(
                                $"RAMP {conn_d.SpearkerGroupName} {_boxManager.VolumeMinValue} {Math.Abs(_boxManager.VolumeMaxValue - _boxManager.VolumeMinValue)/5d}");
                        }
                        else {
                                // Just stop whatever ramping that is happening by setting the ramp to "zero"
                            _boxManager._Socket_SendMessage($"RAMP {conn_d.SpearkerGroupName} {_boxManager.VolumeMinValue} {0}");
                        }
                    }
                    else {
                        if (state == ButtonState.Press) {
                            if (!String.IsNullOrEmpty(conn_d.LstVolumeControlCommands[1].VolumeCommandPress))
                                _boxManager._Socket_SendMessage(conn_d.LstVolumeControlCommands[1].VolumeCommandPress, false);
                        }
                        else {
                            if (!String.IsNullOrEmpty(conn_d.LstVolumeControlCommands[1].VolumeCommandRelease))
                                _boxManager._Socket_SendMessage(conn_d.LstVolumeControlCommands[1].VolumeCommandRelease, false);
                        }  
                    }
                    break;

                case "cusButton1": {
                    var customCommand = _generalDialerSettings.ActiveConnection.LstCustomCommands[0];
                    if (customCommand.IsEnabled) {
                        if (state == ButtonState.Press) {
                            if (!String.IsNullOrEmpty(customCommand.CustomPressCommand))
                                _boxManager._Socket_SendMessage(customCommand.CustomPressCommand, false);
                        }
                        else {
                            if (!String.IsNullOrEmpty(customCommand.CustomReleaseCommand))
                                _boxManager._Socket_SendMessage(customCommand.CustomReleaseCommand, false);
                        }
                    }
                }
                    break;
                case "cusButton2": {
                        var customCommand = _generalDialerSettings.ActiveConnection.LstCustomCommands[1];
                        if (customCommand.IsEnabled) {
                            if (state == ButtonState.Press) {
                                if(!String.IsNullOrEmpty(customCommand.CustomPressCommand))
                                    _boxManager._Socket_SendMessage(customCommand.CustomPressCommand, false);
                            }
                            else
                            {
                                if(!String.IsNullOrEmpty(customCommand.CustomReleaseCommand))
                                    _boxManager._Socket_SendMessage(customCommand.CustomReleaseCommand, false);
                            }
                        }
                    }
                    break;
                case "cusButton3": {
                        var customCommand = _generalDialerSettings.ActiveConnection.LstCustomCommands[2];
                        if (customCommand.IsEnabled) {
                            if (state == ButtonState.Press) {
                                if (!String.IsNullOrEmpty(customCommand.CustomPressCommand))
                                    _boxManager._Socket_SendMessage(customCommand.CustomPressCommand, false);
                            }
                            else {
                                if (!String.IsNullOrEmpty(customCommand.CustomReleaseCommand))
                                    _boxManager._Socket_SendMessage(customCommand.CustomReleaseCommand, false);
                            }
                        }
                    }
                break;
                case "cusButton4": {
                        var customCommand = _generalDialerSettings.ActiveConnection.LstCustomCommands[3];
                        if (customCommand.IsEnabled) {
                            if (state == ButtonState.Press) {
                                if (!String.IsNullOrEmpty(customCommand.CustomPressCommand))
                                    _boxManager._Socket_SendMessage(customCommand.CustomPressCommand, false);
                            }
                            else {
                                if (!String.IsNullOrEmpty(customCommand.CustomReleaseCommand))
                                    _boxManager._Socket_SendMessage(customCommand.CustomReleaseCommand, false);
                            }
                        }
                    }
                break;
                case "cusButton5": {
                        var customCommand = _generalDialerSettings.ActiveConnection.LstCustomCommands[4];
                        if (customCommand.IsEnabled) {
                            if (state == ButtonState.Press) {
                                if (!String.IsNullOrEmpty(customCommand.CustomPressCommand))
                                    _boxManager._Socket_SendMessage(customCommand.CustomPressCommand, false);
                            }
                            else {
                                if (!String.IsNullOrEmpty(customCommand.CustomReleaseCommand))
                                    _boxManager._Socket_SendMessage(customCommand.CustomReleaseCommand, false);
                            }
                        }
                    }
                    break;
            }

            if (!String.IsNullOrEmpty(btnContent)) {
                if (_boxManager.EnAppState == AppDialerState.enOffHook ||
                _boxManager.EnAppState == AppDialerState.enAddNewCall ||
                _boxManager.EnAppState == AppDialerState.enInCall) {
                    if (_generalDialerSettings.ActiveConnection == null) return;

                    if (state == ButtonState.Press)
                        _boxManager._Socket_SendMessage(CmdProvider.getKeyDigitPressedCmd(1, _generalDialerSettings.ActiveConnection.PhoneType) + " " + btnContent);
                    else
                        _boxManager._Socket_SendMessage(CmdProvider.getKeyDigitReleasedCmd(1, _generalDialerSettings.ActiveConnection.PhoneType) + " " + btnContent);
                }
            }
        }

        private void DialerVM_SipURIKeyUPEvt(string sipURI) {
            if (_boxManager.EnAppState == AppDialerState.enOffHook ||
                _boxManager.EnAppState == AppDialerState.enAddNewCall) {
                Call(sipURI, -1);
            }
        }

        #region Call forwaring pick ups

        private void SelectContactCallForwardByDoubleClickRequestHandler(Contact contact) {
            if (contact.LstPhoneEntries.Count > 1) {
                var diaglog = new SelectPhoneDlg();
                diaglog.ListPhoneEntries.ItemsSource = contact.LstPhoneEntries;
                ICollectionView view = CollectionViewSource.GetDefaultView(diaglog.ListPhoneEntries.ItemsSource);
                view.SortDescriptions.Add(new SortDescription("IsDefaultNumber", ListSortDirection.Descending));
                view.SortDescriptions.Add(new SortDescription("PhoneNumber", ListSortDirection.Ascending));
                view.Refresh();

                diaglog.Owner = Application.Current.MainWindow;
                diaglog.ShowDialog();

                if (diaglog.DialogResult != null && diaglog.DialogResult.Value) {
                    string number = diaglog.SelectedEntry.PhoneNumber.Replace(" ", "");
                    SetForwardToNumberByContact(contact, number);
                    TurnOffCFwdSelectionStateAndBackToCFScreen();
                }
            }
            else {
                string number = contact.PhoneNumber.Replace(" ", "");
                SetForwardToNumberByContact(contact, number);
                TurnOffCFwdSelectionStateAndBackToCFScreen();
            }
        }

        private void TurnOffCFwdSelectionStateAndBackToCFScreen() {
            PhoneBookVM.IsOnCallForwardingSelection = false;
            FavoritesVM.IsOnCallForwardingSelection = false;
            PhoneBookVM.RefreshLayout();
            FavoritesVM.RefreshLayout();
            ActiveAllTab();
            SetPhoneToCallForwardSetting();
        }

        private void SetForwardToNumberByContact(Contact contact, string phone) {
            if (!contact.IsExpanded) {
                CallForwardingVM.ForwardCallToContent = contact.Name + " " + phone;
            }
            else {
                string candidate = string.Empty;
                if (string.IsNullOrEmpty(contact.MiddleName)) {
                    candidate = contact.FirstName.Remove(contact.FirstName.Length - 1) + " " + contact.LastName.Remove(contact.LastName.Length - 1);
                }
                else {
                    candidate = contact.FirstName.Remove(contact.FirstName.Length - 1) + " " + contact.MiddleName + " " + contact.LastName.Remove(contact.LastName.Length - 1);
                }

                CallForwardingVM.ForwardCallToContent = candidate + " " + phone;
            }
        }

        private void CancelCallForwardingSelectionRequestHandler() {
            PhoneBookVM.IsOnCallForwardingSelection = false;
            FavoritesVM.IsOnCallForwardingSelection = false;
            PhoneBookVM.RefreshLayout();
            FavoritesVM.RefreshLayout();
            ActiveAllTab();
            SetPhoneToCallForwardSetting();
        }

        private void SelectContactCallForwardRequestHandler() {
            PhoneBookVM.IsOnCallForwardingSelection = true;
            PhoneBookVM.RefreshLayout();
            FavoritesVM.IsOnCallForwardingSelection = true;
            FavoritesVM.RefreshLayout();
            NavigateToTab(2, true);
            IsDialerTabEnable = false;

            IsLogTabEnable = false;
            IsSettingTabEnable = false;
        }

        private void CloseCallForwardingSettingRequestHandler() {
            IsOnCallForwardingSettingProcess = false;
            SetPhoneToIdleMode();
        }

        #endregion

        #region Event handler

        private void _BoxManager__specialNotificationReceived(object sender, BoxSpecialNotificationsEventArgs e) {
            System.Windows.Application.Current.Dispatcher.Invoke(
                           new Action(() => {
                               try {
                                   _logger.LogInfoMessage(">> Notification Received: " + e.sMessage);
                                   BoxSpecialNotifications enNotificationEvt = e.enBoxSpecialNotifications;
                                   switch (enNotificationEvt) {
                                       case BoxSpecialNotifications.enMicActive:
                                           MicIcon = GeneralUtils.ConvertBitmap(Properties.Resources.ic_tb_mic_on);
                                           IsMicEnable = true;
                                           _micOn = true;
                                           break;

                                       case BoxSpecialNotifications.enMicMuted:
                                           MicIcon = GeneralUtils.ConvertBitmap(Properties.Resources.ic_tb_mic_off);
                                           IsMicEnable = true;
                                           _micOn = true;
                                           break;

                                       case BoxSpecialNotifications.enDNDNotSet:
                                           DNDIcon = GeneralUtils.ConvertBitmap(Properties.Resources.Disturb_64);
                                           _DNDOn = false;
                                           break;

                                       case BoxSpecialNotifications.enDNDMute:
                                           DNDIcon = GeneralUtils.ConvertBitmap(Properties.Resources.Disturb_red_64);
                                           _generalDialerSettings.DNDMode = DNDMode.Mute;
                                           _DNDOn = true;
                                           break;

                                       case BoxSpecialNotifications.enDNDReject:
                                           DNDIcon = GeneralUtils.ConvertBitmap(Properties.Resources.Disturb_red_64);
                                           _generalDialerSettings.DNDMode = DNDMode.Reject;
                                           _DNDOn = true;
                                           break;

                                       case BoxSpecialNotifications.enVolumeUp:
                                       case BoxSpecialNotifications.enVolumeDown:
                                           //Set-up content of the Volume Control Popup
                                           var data = e.sMessage.Split(' ');
                                           if (data.Count() > 4) {
                                               double currVol = Convert.ToDouble(data[3]);
                                               if (!VolumeControlPopupVM.IsShowing) {
                                                   VolumeControlPopupVM.SetSliderRanges(_boxManager.VolumeMinValue, _boxManager.VolumeMaxValue);
                                                   var volPopup = new VolumeControlPopup {DataContext = VolumeControlPopupVM, Owner = Application.Current.MainWindow};
                                                   volPopup.ShowPopup();
                                               }

                                               VolumeControlPopupVM.CurrentVolume = currVol;
                                           }

                                           break;
                                   }
                               }
                               catch (Exception ex) {
                                   _logger.LogException(ex);
                               }
                           })
                          );
        }

        private void _BoxManager__errorMessageReceived(object sender, TelvevanManagerEventArgs e) {
            System.Windows.Application.Current.Dispatcher.Invoke(
                           new Action(() => {
                               try {
                                   if (string.Compare(RoomNameContent, Resources.sResConnectionConnecting) == 0) {
                                       RoomNameContent = "";
                                   }
                                   C1MessageBox.Show(e.sMessage, Resources.sAppCaption, MessageBoxButton.OK, MessageBoxImage.Exclamation);
                               }
                               catch (Exception ex) {
                                   _logger.LogException(ex);
                               }
                           })
                          );
        }

        private void _BoxManager__onlineStateChanged(object sender, TelvevanManagerEventArgs e) {
            System.Windows.Application.Current.Dispatcher.Invoke(
                           new Action(() => {
                               try {
                                   if (e.bOnline) {
                                       _generalDialerSettings.IsConnected = true;
                                       SetDefaultHomeScreen();
                                       _boxManager.SpeakerGroupName = _generalDialerSettings.ActiveConnection.SpearkerGroupName;
                                       _boxManager.MicroGroupName = _generalDialerSettings.ActiveConnection.MicroGroupName;

                                       if (!string.IsNullOrEmpty(_generalDialerSettings.ActiveConnection.MuteQueryCommand)) {
                                           _boxManager._Socket_SendMessage(_generalDialerSettings.ActiveConnection.MuteQueryCommand, false);
                                       }

                                       if (!string.IsNullOrEmpty(_generalDialerSettings.ActiveConnection.VolumeSliderQueryMin)) {
                                           _boxManager._Socket_SendMessage(_generalDialerSettings.ActiveConnection.VolumeSliderQueryMin, false);
                                       }

                                       if (!string.IsNullOrEmpty(_generalDialerSettings.ActiveConnection.VolumeSliderQueryMax)) {
                                           _boxManager._Socket_SendMessage(_generalDialerSettings.ActiveConnection.VolumeSliderQueryMax, false);
                                       }

                                       if (!string.IsNullOrEmpty(_generalDialerSettings.ActiveConnection.VolumeSliderQueryCurrent)) {
                                           _boxManager._Socket_SendMessage(_generalDialerSettings.ActiveConnection.VolumeSliderQueryCurrent, false);
                                       }

                                       if (_generalDialerSettings.ActiveConnection.UseSpeakerGroup) {
                                           _boxManager._Socket_SendMessage(
                                               $"EP {_generalDialerSettings.ActiveConnection.SpearkerGroupName} LEVEL MIN_GAIN");
                                           _boxManager._Socket_SendMessage(
                                               $"EP {_generalDialerSettings.ActiveConnection.SpearkerGroupName} LEVEL MAX_GAIN");
                                           _boxManager._Socket_SendMessage(
                                               $"EP {_generalDialerSettings.ActiveConnection.SpearkerGroupName} LEVEL GAIN");
                                       }
                                       else {
                                           if (!string.IsNullOrEmpty(_generalDialerSettings.ActiveConnection.VolumeSliderQueryMin)) {
                                               _boxManager._Socket_SendMessage(_generalDialerSettings.ActiveConnection.VolumeSliderQueryMin, true);
                                           }

                                           if (!string.IsNullOrEmpty(_generalDialerSettings.ActiveConnection.VolumeSliderQueryMax)) {
                                               _boxManager._Socket_SendMessage(_generalDialerSettings.ActiveConnection.VolumeSliderQueryMax, true);
                                           }

                                           if (!string.IsNullOrEmpty(_generalDialerSettings.ActiveConnection.VolumeSliderQueryCurrent)) {
                                               _boxManager._Socket_SendMessage(_generalDialerSettings.ActiveConnection.VolumeSliderQueryCurrent, true);
                                           }
                                       }

                                       if (_generalDialerSettings.ActiveConnection.UseMicroGroup) {
                                           _boxManager._Socket_SendMessage($"EP {_generalDialerSettings.ActiveConnection.MicroGroupName} LEVEL MUTE");
                                       }

                                       RoomNameContent = _generalDialerSettings.ActiveConnection.ConnectionName.ToUpper();

                                       if (_generalDialerSettings.ActiveConnection.PhoneType == DialerPhoneType.enVoIP) {
                                           UpdateIndicator(_generalDialerSettings.ActiveConnection.PhoneType, true, LineRegistryStatus.enNoProxyDefined);
                                           CanShowDND = true;
                                           CanShowCallForwarding = true;
                                           _boxManager._Socket_SendMessage(CmdProvider.getInquireRegStatusCmd(1, DialerPhoneType.enVoIP));
                                           _boxManager._Socket_SendMessage(CmdProvider.getInquireDNDStatusCmd(1, DialerPhoneType.enVoIP));
                                       }
                                       else {
                                           UpdateIndicator(_generalDialerSettings.ActiveConnection.PhoneType, true, LineRegistryStatus.enNoProxyDefined);
                                           CanShowCallForwarding = false;
                                           CanShowDND = false;
                                           _boxManager._Socket_SendMessage(CmdProvider.getDisplayNameCmd(1, DialerPhoneType.enTelco));
                                       }
                                   }
                                   else {
                                       _generalDialerSettings.IsConnected = false;

                                       RoomNameContent = Resources.sNotConnected;
                                       SetPhoneToIdleMode();
                                       IsVolumeButtonDownEnable = false;
                                       IsVolumeButtonUpEnable = false;
                                       UpdateIndicator(_generalDialerSettings.ActiveConnection.PhoneType, false, LineRegistryStatus.enNoProxyDefined);
                                       RoomNumberContent = _generalDialerSettings.RoomNumber;
                                       CallFwdSource = GeneralUtils.ConvertBitmap(Properties.Resources.Forward_64);
                                   }
                               }
                               catch (Exception ex) {
                                   _logger.LogException(ex);
                               }
                           })
                          );
        }

        private void _BoxManager__messageReceived(object sender, TelvevanManagerEventArgs e) {
            System.Windows.Application.Current.Dispatcher.Invoke(
                           new Action(() => {
                               try {
                                   if (e == null) {
                                       _logger.LogError("TelvevanManagerEventArgs is null");
                                       return;
                                   }

                                   if (e.lineInfo != null) {
                                       LogBoxManagerInfo(e, _generalDialerSettings.ActiveConnection.PhoneType);

                                       if (_generalDialerSettings.ActiveConnection.PhoneType == DialerPhoneType.enVoIP) {
                                           if (e.lineInfo.IsRegnameUnknown) {
                                               _boxManager._Socket_SendMessage(CmdProvider.getDisplayNameCmd(1, DialerPhoneType.enVoIP));
                                               return;
                                           }
                                           else if (e.lineInfo.IsActivePartiesUnknown) {
                                               UpdateCustomButtons();

                                               RoomNumberContent = e.lineInfo.RegisteredName;
                                               _generalDialerSettings.RoomNumber = e.lineInfo.RegisteredName;
                                               CallFwdSource = GeneralUtils.ConvertBitmap(Properties.Resources.Forward_64);
                                               _boxManager._Socket_SendMessage(CmdProvider.getInquireActivePartiesCmd(1, DialerPhoneType.enVoIP));
                                               return;
                                           }
                                           else if (e.lineInfo.IsCallForwardStatusUnknown) {
                                               _boxManager._Socket_SendMessage(CmdProvider.getInquireCallForwardingStatus(1, DialerPhoneType.enVoIP));
                                               return;
                                           }
                                           else if (e.lineInfo.IsRegststusUnknown) {
                                               _boxManager._Socket_SendMessage(CmdProvider.getInquireRegStatusCmd(1, DialerPhoneType.enVoIP));
                                               return;
                                           }
                                           else {
                                               switch (e.lineInfo.DndStatus) {
                                                   case DNDStatus.enNotSet:
                                                       DNDIcon = GeneralUtils.ConvertBitmap(Properties.Resources.Disturb_64);
                                                       _DNDOn = false;
                                                       break;
                                                   case DNDStatus.enMute:
                                                       DNDIcon = GeneralUtils.ConvertBitmap(Properties.Resources.Disturb_red_64);
                                                       _DNDOn = true;
                                                       break;
                                                   case DNDStatus.enReject:
                                                       DNDIcon = GeneralUtils.ConvertBitmap(Properties.Resources.Disturb_red_64);
                                                       _DNDOn = true;
                                                       break;
                                               }

                                               if (_boxManager.UpdateConnectionIndicator) {
                                                   _boxManager.UpdateConnectionIndicator = false;
                                                   UpdateIndicator(_generalDialerSettings.ActiveConnection.PhoneType, true, e.lineInfo.EnLineRegistryStatus);
                                               }

                                               if (e.bCallFrwrdNotification) //  We have ah Call Forwarding notification from the server
                                               {
                                                   if (String.IsNullOrEmpty(e.lineInfo.CallForwardingErrorMsg)){
                                                       UpdateCallForwardingView(e.lineInfo.EnCallForwardingType, e.lineInfo.CallForwardingNumber);
                                                   }
                                                   else {
                                                       C1MessageBox.Show(e.lineInfo.CallForwardingErrorMsg, Resources.sAppCaption, MessageBoxButton.OK, MessageBoxImage.Exclamation);
                                                   }
                                               }
                                           }
                                       }
                                       else {
                                           if (e.lineInfo.IsHookStatusUnknown) {
                                               UpdateCustomButtons();
                                               RoomNameContent = _generalDialerSettings.ActiveConnection.ConnectionName.ToUpper();
                                               RoomNumberContent = e.lineInfo.RegisteredName;
                                               _generalDialerSettings.RoomNumber = e.lineInfo.RegisteredName;
                                               _boxManager._Socket_SendMessage(CmdProvider.getInquireHookStatusCmd(1, DialerPhoneType.enTelco));
                                               return;
                                           }
                                           else if (e.lineInfo.IsHookDurationUnknown) {
                                               _boxManager._Socket_SendMessage(CmdProvider.getInquireOffHookDurationCmd(1, DialerPhoneType.enTelco));
                                               return;
                                           }
                                           else if (e.lineInfo.IsDirectionUnknown) {
                                               _boxManager._Socket_SendMessage(CmdProvider.getInquireDirectionCmd(1, DialerPhoneType.enTelco));
                                               return;
                                           }
                                           else if (e.lineInfo.IsCallerIDUnknown) {
                                               _boxManager._Socket_SendMessage(CmdProvider.getInquireCallerIdCmd(1, DialerPhoneType.enTelco));
                                               return;
                                           }
                                           else if (e.lineInfo.IsDigitsDialedSinceOffHookUnknown) {
                                               _boxManager._Socket_SendMessage(CmdProvider.getInquireDigitsDialedSinceOffHookCmd(1, DialerPhoneType.enTelco));
                                               return;
                                           }
                                       }

                                       // Store the currently selected line
                                       int tmpSelectedLine = ActiveCallVM.SelectedActiveCallIndex;
                                       int oriActiveCallListCount = ActiveCallVM.CurrentActiveCalls.Count();

                                       // Update active calls
                                       #region Update LineParty

                                       int i;

                                       if (_generalDialerSettings.ActiveConnection.PhoneType == DialerPhoneType.enVoIP) {
                                           for (i = 0; i < e.lineInfo.LstLineParties.Count; i++) {
                                                UpdateLinePartyById(e.lineInfo.LstLineParties[i].ID,
                                                                    e.lineInfo.LstLineParties[i].EnLinePartyState,
                                                                    e.lineInfo.LstLineParties[i].CallParty,
                                                                    e.lineInfo.LstLineParties[i].LinePartyActiveDuration,
                                                                    e.lineInfo.LstLineParties[i].LinePartyHoldDuration,
                                                                    e.lineInfo.LstLineParties[i].Digit,
                                                                    e.lineInfo.LstLineParties[i].IsRedialed);
                                              }
                                           }
                                           else {
                                               UpdateTelcoLineParty(e.lineInfo.LstLineParties[0]);
                                           }
                                       #endregion

                                       switch (e.enAppState) {
                                           case AppDialerState.enInCall:
                                               SetPhoneToActiveCall();
                                               DialerVM.IsOnHook = true;
                                               DialerVM.InputNumber = String.Empty;
                                               DialerVM.SIPURIContent = String.Empty;
                                               break;
                                           case AppDialerState.enIdle:
                                               if (!IsOnCallForwardingSetting && !IsOnCallForwardingSettingProcess) {
                                                   SetPhoneToIdleMode();
                                                   ActiveAllTab();
                                               }

                                               if (_boxManager.EnCustomUserUIaction != CustomUserUIactions.enNoneAction) {
                                                   _boxManager.EnCustomUserUIaction = CustomUserUIactions.enNoneAction;
                                               }

                                               FavoritesVM.UITransition(true);
                                               DialerVM.UITransition(true);
                                               PhoneBookVM.UITransition(true);
                                               LogsVM.UITransition(true);

                                               DialerVM.IsOnHook = true;
                                               if (_generalDialerSettings.ActiveConnection.PhoneType == DialerPhoneType.enTelco) {
                                                   DialerVM.IsBackspaceEnable = true;
                                                   DialerVM.InputNumber = "";
                                               }
                                               break;
                                           case AppDialerState.enOffHook:
                                               NavigateToTab(1);
                                               DialerVM.SetKeypadOrSIPActivate(true);
                                               DialerVM.IsOnHook = false;
                                               if (_generalDialerSettings.ActiveConnection.PhoneType == DialerPhoneType.enTelco) {
                                                   DialerVM.IsBackspaceEnable = false;
                                               }
                                               break;
                                           case AppDialerState.enAddNewCall: {
                                               switch (_boxManager.EnCustomUserUIaction) {
                                                   case CustomUserUIactions.enRedialNewCall:
                                                   case CustomUserUIactions.enCallBackNewCall:
                                                   case CustomUserUIactions.enCallBackAutoAcceptIncCall:
                                                       DialerVM.IsOnHook = false;
                                                       FavoritesVM.UITransition(false);
                                                       DialerVM.UITransition(false);
                                                       PhoneBookVM.UITransition(false);
                                                       LogsVM.UITransition(false);
                                                       IsSettingTabEnable = false;
                                                       SetPhoneToIdleMode();
                                                       break;
                                               }
                                           }
                                               break;
                                           case AppDialerState.enNotInitialized:
                                               break;
                                           case AppDialerState.enStartUp:
                                               break;
                                       }

                                       // Make the call log scrollbar position steady
                                       if (ActiveCallVM.CurrentActiveCalls.Any()) {
                                           if (oriActiveCallListCount != ActiveCallVM.CurrentActiveCalls.Count) // There's has one new call appended after the receive party message
                                           {
                                               ActiveCallVM.SelectedActiveCallIndex = ActiveCallVM.CurrentActiveCalls.Count - 1;
                                           }
                                           else {
                                               ActiveCallVM.SelectedActiveCallIndex = tmpSelectedLine;
                                           }
                                       }
                                   }
                               }
                               catch (Exception ex) {
                                   _logger.LogException(ex);
                               }
                           })
                          );
        }

        private void UpdateCustomButtons(bool bApplyOnSave = false) {
            try {
                if (_generalDialerSettings.ActiveConnection != null) {
                    IsMicEnable = _generalDialerSettings.ActiveConnection.UseMicroGroup ? !String.IsNullOrEmpty(_generalDialerSettings.ActiveConnection.MicroGroupName) :  
                                                 !String.IsNullOrEmpty(_generalDialerSettings.ActiveConnection.MutePressCommand) &&
                                                 !String.IsNullOrEmpty(_generalDialerSettings.ActiveConnection.MuteQueryCommand) &&
                                                 !String.IsNullOrEmpty(_generalDialerSettings.ActiveConnection.MuteActiveNotification) &&
                                                 !String.IsNullOrEmpty(_generalDialerSettings.ActiveConnection.MuteInActiveNotification);

                    bool volumeButtonsEnable = true;
                    if (_generalDialerSettings.ActiveConnection.UseSpeakerGroup) {
                        if (String.IsNullOrEmpty(_generalDialerSettings.ActiveConnection.SpearkerGroupName)) {
                            volumeButtonsEnable = false;
                        }
                    }
                    else {
                        if (String.IsNullOrEmpty(_generalDialerSettings.ActiveConnection.VolumeSliderQueryMax) ||
                            String.IsNullOrEmpty(_generalDialerSettings.ActiveConnection.VolumeSliderQueryMin)) {
                            volumeButtonsEnable = false;
                        }
                        else {
                            if (String.IsNullOrEmpty(_generalDialerSettings.ActiveConnection.LstVolumeControlCommands[0].VolumeCommandPress) &&
                                String.IsNullOrEmpty(_generalDialerSettings.ActiveConnection.LstVolumeControlCommands[0].VolumeCommandRelease) &&
                                String.IsNullOrEmpty(_generalDialerSettings.ActiveConnection.LstVolumeControlCommands[1].VolumeCommandPress) &&
                                String.IsNullOrEmpty(_generalDialerSettings.ActiveConnection.LstVolumeControlCommands[1].VolumeCommandRelease)) {
                                volumeButtonsEnable = false;
                            }
                        }
                    }

                    // Apply mute/volume up/volume down
                    IsVolumeButtonUpEnable = IsVolumeButtonDownEnable = volumeButtonsEnable;

                    Connections targetConn = _generalDialerSettings.ActiveConnection;

                    // Rest of the custom buttons
                    DialerVM.CanShowCustomButton1 = targetConn.LstCustomCommands[0].IsEnabled;
                    DialerVM.CanShowCustomButton2 = targetConn.LstCustomCommands[1].IsEnabled;
                    DialerVM.CanShowCustomButton3 = targetConn.LstCustomCommands[2].IsEnabled;
                    DialerVM.CanShowCustomButton4 = targetConn.LstCustomCommands[3].IsEnabled;
                    DialerVM.CanShowCustomButton5 = targetConn.LstCustomCommands[4].IsEnabled;
                    DialerVM.CustomButton1Content = targetConn.LstCustomCommands[0].CustomLabel;
                    DialerVM.CustomButton2Content = targetConn.LstCustomCommands[1].CustomLabel;
                    DialerVM.CustomButton3Content = targetConn.LstCustomCommands[2].CustomLabel;
                    DialerVM.CustomButton4Content = targetConn.LstCustomCommands[3].CustomLabel;
                    DialerVM.CustomButton5Content = targetConn.LstCustomCommands[4].CustomLabel;

                    ActiveCallVM.CanShowCustomButton1 = targetConn.LstCustomCommands[0].IsEnabled;
                    ActiveCallVM.CanShowCustomButton2 = targetConn.LstCustomCommands[1].IsEnabled;
                    ActiveCallVM.CanShowCustomButton3 = targetConn.LstCustomCommands[2].IsEnabled;
                    ActiveCallVM.CanShowCustomButton4 = targetConn.LstCustomCommands[3].IsEnabled;
                    ActiveCallVM.CanShowCustomButton5 = targetConn.LstCustomCommands[4].IsEnabled;
                    ActiveCallVM.CustomButton1Content = targetConn.LstCustomCommands[0].CustomLabel;
                    ActiveCallVM.CustomButton2Content = targetConn.LstCustomCommands[1].CustomLabel;
                    ActiveCallVM.CustomButton3Content = targetConn.LstCustomCommands[2].CustomLabel;
                    ActiveCallVM.CustomButton4Content = targetConn.LstCustomCommands[3].CustomLabel;
                    ActiveCallVM.CustomButton5Content = targetConn.LstCustomCommands[4].CustomLabel;

                    if (_generalDialerSettings.ActiveConnection.PhoneType == DialerPhoneType.enTelco) {
                        DNDEnable = false;
                        DialerVM.PhoneTypeChanged(true);
                    }
                    else {
                        DNDEnable = true;
                        DialerVM.PhoneTypeChanged(false);
                    }
                }
            }
            catch (Exception e) {
                _logger.LogException(e);
            }
        }

        #endregion

        #region Private methods

        private void SetDefaultHomeScreen() {
            try {
                switch (_generalDialerSettings.EnDefaultHomeScreen) {
                    case DefaultHomeScreen.enScreenFavorites:
                        NavigateToTab(0);
                        break;
                    case DefaultHomeScreen.enScreenDialerKeyPad:
                        NavigateToTab(1);
                        DialerVM.SetKeypadOrSIPActivate(true);
                        break;
                    case DefaultHomeScreen.enScreenDialerSIP:
                        NavigateToTab(1);
                        if (_generalDialerSettings.ActiveConnection != null) {
                            if (_generalDialerSettings.ActiveConnection.PhoneType == DialerPhoneType.enVoIP) {
                                NavigateToTab(1);
                                DialerVM.SetKeypadOrSIPActivate(false);
                            }
                            else {
                                NavigateToTab(1);
                                DialerVM.SetKeypadOrSIPActivate(true);
                            }
                        }
                        break;
                    case DefaultHomeScreen.enScreenPhoneBook:
                        NavigateToTab(2);
                        break;
                    case DefaultHomeScreen.enScreenCallLog:
                        NavigateToTab(3);
                        break;
                }
            }
            catch (Exception e) {
                _logger.LogException(e);
            }
        }

#endregion

#region TabSwitching

        private void TabSwitchingHandler(int tabIndex) {
            switch (tabIndex) {
                case 0:
                    ReInitFavoriteContacts();
                    break;
                case 2:
                    PhoneBookVM.RefreshLayout();
                    break;
                case 3:
                    LogsVM.RefeshView();
                    break;
                case 4:
                    break;
            }

            if (IsOnCallForwardingSetting) {
                IsOnCallForwardingSettingProcess = false;
                SetPhoneToIdleMode();
            }

            NavigatingToSettingByShortcut = false;
            SettingVM.ResetShortcutNavigationState();
        }

#endregion

#region Update the active call state

        public void UpdateLinePartyById(int iId, LinePartyState state, string sRemoteCallParty, int iActiveCallShift, int iHoldCallShift, long iDigit, bool isRedialed) {
            bool bIsExist = false;
            foreach (ActiveCall item in ActiveCallVM.CurrentActiveCalls.ToList()) {
                if (iId == item.ID) {
                    bIsExist = true;
                    if (IsLinePartyIdleState(state)) {
                        //Update call log
                        if (!isRedialed) {
                            LogsVM.GenerateCallLogByActiveCall(item);
                            UpdateDateFormat(GeneralUtils.GenerateDateFormat(_generalDialerSettings.EnDateFormat));
                            UpdateTimeFormat(GeneralUtils.GenerateTimeFormat(_generalDialerSettings.EnTimeFormat));
                        }

                        ActiveCallVM.RemoveActiveCallFromList(item);
                        return;
                    }
                    else {
                        //Refresh current active call state
                        _generalDialerSettings.OutboundPhone = string.Empty;
                        _generalDialerSettings.OutboundContactId = -1;
                        _generalDialerSettings.OutboundContactParentId = -1;
                        _generalDialerSettings.CallLogDisplayName = string.Empty;
                        _generalDialerSettings.CallLogNumber = string.Empty;

                        // Set call start or end time
                        if (state == LinePartyState.enRINGING) {
                            item.EnCallHistoryType = CallHistoryType.enPlaced;
                            item.CallInitiationTimeStamp = DateTime.Now;
                        }

                        if (state == LinePartyState.enACTIVE) {
                            if (item.EnCallHistoryType == CallHistoryType.enMissed) {
                                item.EnCallHistoryType = CallHistoryType.enIncoming;
                            }
                            item.CallStartTime = DateTime.Now;
                            item.RemoveCallHoldTimer();
                        }
                        else if (state == LinePartyState.enHOLD ||
                                    state == LinePartyState.enTRANSFERRING_HOLD ||
                                    state == LinePartyState.enTRANSFER_HOLD ||
                                    state == LinePartyState.enCONFERENCE_HOLD) {
                            item.AddCallHoldTimer(_generalDialerSettings.Theme);
                        }

                        if (state == LinePartyState.enTRANSFERRING_ACTIVE) {
                            item.EnCallHistoryType = CallHistoryType.enPlaced;
                            item.CallStartTime = DateTime.Now;
                        }

                        // While a call party is in not hold state, stop the call hold timer
                        if (state == LinePartyState.enCONFERENCE ||
                            state == LinePartyState.enTRANSFER_ACTIVE ||
                            state == LinePartyState.enTRANSFERRING_ACTIVE) {
                            item.RemoveCallHoldTimer();
                        }

                        // Update call history
                        if (!item.IsCallerIdentified) {
                            Contact tmpContact = null;
                            int tmpPhoneIndex = 0;

                            if (PhoneBookVM.FindContactInPhoneBookByNumber(sRemoteCallParty, out tmpContact, out tmpPhoneIndex)) {
                                item.CallName = tmpContact.Name;
                                item.CallPhone = tmpContact.LstPhoneEntries[tmpPhoneIndex].PhoneNumber;
                                item.CallPhoneType = tmpContact.LstPhoneEntries[tmpPhoneIndex].EnPhoneType.GetDescription();
                                item.ContactId = tmpContact.Id;
                                item.IsCallerIdentified = true;
                                item.CompanyName = tmpContact.Company;
                            }
                            else {
                                item.CallName = PhoneBookVM.GetCallerDisplayNameFromCallParty(sRemoteCallParty);
                                item.CallPhone = PhoneBookVM.GetCallerNumberFromCallParty(sRemoteCallParty);
                                item.CallPhoneType = "";
                                item.ContactId = -1;
                                item.CompanyName = "";
                                item.IsCallerIdentified = false;
                            }
                        }

                        item.EnLinePartyState = state;
                    }
                }
            }

            if (!bIsExist && !IsLinePartyIdleState(state)) {
                ActiveCall newActiveCall;
                CreateNewActiveCallByNumber(sRemoteCallParty, iId, state, out newActiveCall);
                ActiveCallVM.AddActiveCallToList(newActiveCall);

                //Set initial start time for the call
                if (state == LinePartyState.enACTIVE ||
                    state == LinePartyState.enHOLD ||
                    state == LinePartyState.enCONFERENCE ||
                    state == LinePartyState.enCONFERENCE_HOLD ||
                    state == LinePartyState.enTRANSFER_HOLD ||
                    state == LinePartyState.enTRANSFER_ACTIVE ||
                    state == LinePartyState.enTRANSFERRING_ACTIVE ||
                    state == LinePartyState.enTRANSFERRING_HOLD ||
                    state == LinePartyState.enBLIND_TRANSFER_HOLD) {
                    newActiveCall.ActiveCallShift = iActiveCallShift;
                    newActiveCall.CallStartTime = DateTime.Now;
                        //<!-- Sets the call start time to the current local time; typically used along with the enACTIVE state. -->

                    newActiveCall.EnCallHistoryType = CallHistoryType.enPlaced;
                    newActiveCall.RemoveCallHoldTimer();
                }

                //Set initial hold start time for the call
                if (state == LinePartyState.enHOLD ||
                    state == LinePartyState.enTRANSFERRING_HOLD ||
                    state == LinePartyState.enTRANSFER_HOLD ||
                    state == LinePartyState.enCONFERENCE_HOLD) {
                    newActiveCall.HoldCallShift = iHoldCallShift;
                    newActiveCall.AddCallHoldTimer(_generalDialerSettings.Theme);
                }


                // Update call history
                if (state == LinePartyState.enINCOMING) {
                    newActiveCall.EnCallHistoryType = CallHistoryType.enMissed;
                    newActiveCall.CallInitiationTimeStamp = DateTime.Now;
                }

                if (state == LinePartyState.enRINGING
                    || state == LinePartyState.enDIALING) {
                    newActiveCall.EnCallHistoryType = CallHistoryType.enPlaced;
                }

                if (state == LinePartyState.enRINGING)
                    newActiveCall.CallInitiationTimeStamp = DateTime.Now;
            }
        }

        public void UpdateTelcoLineParty(LineParty lnParty) {
            try {
                if (ActiveCallVM.CurrentActiveCalls.Count == 0) {
                    if (!IsLinePartyIdleState(lnParty.EnLinePartyState)) {
                        ActiveCall newActiveCall;
                        CreateNewActiveCallByNumber(lnParty.CallParty, 0, lnParty.EnLinePartyState, out newActiveCall);
                        ActiveCallVM.AddActiveCallToList(newActiveCall);
                        if (lnParty.EnLinePartyState == LinePartyState.enACTIVE) {
                            newActiveCall.ActiveCallShift = lnParty.LinePartyActiveDuration;
                            newActiveCall.CallStartTime = DateTime.Now;
                        }
                        if (lnParty.EnLinePartyState == LinePartyState.enDIALING && !string.IsNullOrEmpty(lnParty.CallParty)) {
                            newActiveCall.ActiveCallShift = lnParty.LinePartyActiveDuration;
                        }
                        if (lnParty.EnLinePartyState == LinePartyState.enINCOMING) {
                            newActiveCall.EnCallHistoryType = CallHistoryType.enMissed;
                            newActiveCall.CallInitiationTimeStamp = DateTime.Now;
                        }
                        else {
                            if (1 == _boxManager.GetLinePartyDigit(0, 0)) {
                                newActiveCall.EnCallHistoryType = CallHistoryType.enIncoming;
                            }
                            else {
                                newActiveCall.EnCallHistoryType = CallHistoryType.enPlaced;
                            }

                            if (lnParty.EnLinePartyState != LinePartyState.enDIALING && lnParty.EnLinePartyState != LinePartyState.enDIAL_TONE) {
                                ActiveCallVM.CurrentActiveCalls[0].IsCallerIdentified = true;
                            }
                        }
                    }
                }
                else {
                    if (IsLinePartyIdleState(lnParty.EnLinePartyState)) {
                        //Also update the call log
                        if (!lnParty.IsRedialed) {
                            LogsVM.GenerateCallLogByActiveCall(ActiveCallVM.CurrentActiveCalls.First());
                            UpdateDateFormat(GeneralUtils.GenerateDateFormat(_generalDialerSettings.EnDateFormat));
                            UpdateTimeFormat(GeneralUtils.GenerateTimeFormat(_generalDialerSettings.EnTimeFormat));
                        }
                        ActiveCallVM.RemoveActiveCallFromList(ActiveCallVM.CurrentActiveCalls.First());
                        _boxManager.SetLinePartyState(0, 0, LinePartyState.enIDLE);
                        return;
                    }

                    if (lnParty.EnLinePartyState == LinePartyState.enACTIVE) {
                        if (ActiveCallVM.CurrentActiveCalls[0].EnCallHistoryType == CallHistoryType.enMissed) {
                            ActiveCallVM.CurrentActiveCalls[0].EnCallHistoryType = CallHistoryType.enIncoming;
                        }

                        ActiveCallVM.CurrentActiveCalls[0].CallStartTime = DateTime.Now;
                            //<!-- Sets the call start time to the current local time; typically used along with the enACTIVE state. -->
                    }

                    // Update the so-far unknown attributes

                    if (!ActiveCallVM.CurrentActiveCalls[0].IsCallerIdentified && lnParty.EnLinePartyState != LinePartyState.enDIALING) {
                        Contact tmpContact = null;
                        int tmpPhoneIndex = 0;

                        if (PhoneBookVM.FindContactInPhoneBookByNumber(lnParty.CallParty, out tmpContact, out tmpPhoneIndex)) {
                            ActiveCallVM.CurrentActiveCalls[0].CallName = tmpContact.Name;
                            ActiveCallVM.CurrentActiveCalls[0].CallPhone = tmpContact.LstPhoneEntries[tmpPhoneIndex].PhoneNumber;
                            ActiveCallVM.CurrentActiveCalls[0].CallPhoneType = tmpContact.LstPhoneEntries[tmpPhoneIndex].EnPhoneType.GetDescription();
                            ActiveCallVM.CurrentActiveCalls[0].ContactId = tmpContact.Id;
                            ActiveCallVM.CurrentActiveCalls[0].IsCallerIdentified = true;
                            ActiveCallVM.CurrentActiveCalls[0].CompanyName = tmpContact.Company;
                        }
                        else {
                            ActiveCallVM.CurrentActiveCalls[0].CallName = PhoneBookVM.GetCallerDisplayNameFromCallParty(lnParty.CallParty);
                            ActiveCallVM.CurrentActiveCalls[0].CallPhone = PhoneBookVM.GetCallerNumberFromCallParty(lnParty.CallParty);
                            ActiveCallVM.CurrentActiveCalls[0].CompanyName = "";
                            ActiveCallVM.CurrentActiveCalls[0].CallPhoneType = "";
                            ActiveCallVM.CurrentActiveCalls[0].IsCallerIdentified = true;
                        }
                    }
                }
                if (ActiveCallVM.CurrentActiveCalls.Count > 0) {
                    ActiveCallVM.CurrentActiveCalls[0].EnLinePartyState = lnParty.EnLinePartyState;
                    ActiveCallVM.RefreshTelcoScreen();
                }
            }
            catch (Exception ex) {
                _logger.LogException(ex);
            }
        }

#endregion

        private List<Contact> GetPhoneBookContacts()
            => _phoneBookVM.Contacts.ToList();

        private List<ActiveCall> GetActiveCalls()
            => ActiveCallVM?.CurrentActiveCalls?.ToList();

        private List<LogHistoryEntry> GetCallLogs()
            => LogsVM.LogCollection.ToList();

        private void ExecuteDNDCommand() {
            if (!_DNDOn) {
                var confirmDlg = new ClearCallLogUC(Resources.sDNDConfirm) {Owner = Application.Current.MainWindow};
                confirmDlg.ShowDialog();
                if (confirmDlg.DialogResult != null && confirmDlg.DialogResult.Value) {
                    if (_generalDialerSettings.DNDMode == DNDMode.Reject) {
                        string cmd = CmdProvider.getKeyDNDCmd(1, DialerPhoneType.enVoIP) + " 2";
                        _boxManager._Socket_SendMessage(cmd);
                    }
                    else {
                        string cmd = CmdProvider.getKeyDNDCmd(1, DialerPhoneType.enVoIP) + " 1";
                        _boxManager._Socket_SendMessage(cmd);
                    }
                }
            }
            else {
                string cmd = CmdProvider.getKeyDNDCmd(1, DialerPhoneType.enVoIP) + " 0";
                _boxManager._Socket_SendMessage(cmd);
            }
            _boxManager._Socket_SendMessage(CmdProvider.getInquireDNDStatusCmd(1, DialerPhoneType.enVoIP));
        }

        private void ExecuteMicCommand() {
            // Check if the connection has a mic group specified
            if (_generalDialerSettings.ActiveConnection != null) {
                if (_generalDialerSettings.ActiveConnection.UseMicroGroup && !string.IsNullOrEmpty(_generalDialerSettings.ActiveConnection.MicroGroupName)) {
                    _boxManager._Socket_SendMessage($"EP {_generalDialerSettings.ActiveConnection.MicroGroupName} LEVEL MUTE 2");
                }
                else {
                    if (!String.IsNullOrEmpty(_generalDialerSettings.ActiveConnection.MutePressCommand))
                        _boxManager._Socket_SendMessage(_generalDialerSettings.ActiveConnection.MutePressCommand, false);
                }
            }
        }

        public void CreateNewActiveCallByNumber(string strPhoneNumber, int iLineParty, LinePartyState state, out ActiveCall item) {
            item = new ActiveCall {
                ID = iLineParty
            };

            bool IsMatchingPhoneBook = false;
            Contact contact = null;
            int iPhoneIndex = 0;
            if (string.IsNullOrEmpty(strPhoneNumber) || !string.IsNullOrEmpty(_generalDialerSettings.OutboundPhone)) {
                strPhoneNumber = _generalDialerSettings.OutboundPhone;
                item.EnCallHistoryType = CallHistoryType.enPlaced;
            }


            if (_generalDialerSettings.OutboundContactId != -1) {
                List<Contact> contactCollection = GetPhoneBookContacts();
                if (contactCollection.FindIndex(x => x.Id == _generalDialerSettings.OutboundContactId) < 0) {
                    IsMatchingPhoneBook = false;
                }
                else {
                    IsMatchingPhoneBook = true;
                    contact = contactCollection.Single(x => x.Id == _generalDialerSettings.OutboundContactId);
                    int i = 0;
                    foreach (var entry in contact.LstPhoneEntries) {
                        if (string.Compare(entry.PhoneNumber, _generalDialerSettings.OutboundPhone) == 0) {
                            iPhoneIndex = i;
                            break;
                        }
                        i++;
                    }
                }
            }
            else if (_generalDialerSettings.OutboundContactParentId == -1)
                IsMatchingPhoneBook = PhoneBookVM.FindContactInPhoneBookByNumber(strPhoneNumber, out contact, out iPhoneIndex);

            _generalDialerSettings.OutboundPhone = string.Empty;
            _generalDialerSettings.OutboundContactId = -1;
            _generalDialerSettings.OutboundContactParentId = -1;

            if (IsMatchingPhoneBook) {
                item.CallName = contact.Name;
                item.CallPhone = contact.LstPhoneEntries[iPhoneIndex].PhoneNumber;
                item.CallPhoneType = contact.LstPhoneEntries[iPhoneIndex].EnPhoneType.GetDescription();
                item.EnLinePartyState = state;
                item.AddCallActiveTimer(_generalDialerSettings.Theme);
                item.ContactId = contact.Id;
                item.CompanyName = contact.Company;
                item.IsCallerIdentified = true;
            }
            else {
                if (String.IsNullOrEmpty(_generalDialerSettings.CallLogNumber)) {
                    item.CallName = PhoneBookVM.GetCallerDisplayNameFromCallParty(strPhoneNumber);
                    item.CallPhone = PhoneBookVM.GetCallerNumberFromCallParty(strPhoneNumber);
                    item.CallPhoneType = "";
                    item.EnLinePartyState = state;
                    item.AddCallActiveTimer(_generalDialerSettings.Theme);
                    item.ContactId = -1;
                    item.IsCallerIdentified = false;
                }
                else {
                    item.CallName = _generalDialerSettings.CallLogDisplayName;
                    item.CallPhone = _generalDialerSettings.CallLogNumber;
                    item.CallPhoneType = "";
                    item.EnLinePartyState = state;
                    item.EnCallHistoryType = CallHistoryType.enPlaced;
                    item.AddCallActiveTimer(_generalDialerSettings.Theme);
                    item.ContactId = -1;
                    item.IsCallerIdentified = true;
                }
            }
            _generalDialerSettings.CallLogDisplayName = string.Empty;
            _generalDialerSettings.CallLogNumber = string.Empty;
        }

        private void UpdateActiveCallItemForAddNewCallActionEvt(string sPhoneNumber, int iContactID, int iContactParentID = -1) {
            try {
                if (iContactID > 0 && !String.IsNullOrEmpty(sPhoneNumber)) {
                    ActiveCall item = null;
                    Contact cont = null;
                    if (GetActiveCalls().FindIndex(i => (i.EnLinePartyState == LinePartyState.enDIAL_TONE) ||
                                                        (i.EnLinePartyState == LinePartyState.enTRANSFERRING_DIAL_TONE) ||
                                                        (i.EnLinePartyState == LinePartyState.enBLIND_TRANSFERRING_DIAL_TONE)) > 0) {
                        item = GetActiveCalls().Single(i => (i.EnLinePartyState == LinePartyState.enDIAL_TONE) ||
                                                (i.EnLinePartyState == LinePartyState.enTRANSFERRING_DIAL_TONE) ||
                                                 (i.EnLinePartyState == LinePartyState.enBLIND_TRANSFERRING_DIAL_TONE));
                    }

                    int phoneIndex = 0;

                    if (GetPhoneBookContacts().FindIndex(x => x.Id == iContactID) >= 0) {
                        cont = GetPhoneBookContacts().Single(x => x.Id == iContactID);

                        int i = 0;
                        foreach (var entry in cont.LstPhoneEntries) {
                            if (string.Compare(entry.PhoneNumber, sPhoneNumber) == 0) {
                                phoneIndex = i;
                                break;
                            }
                            i++;
                        }
                    }

                    if (item != null && cont != null) {
                        item.CallName = cont.Name;
                        item.CallPhone = cont.LstPhoneEntries[phoneIndex].PhoneNumber;
                        item.CallPhoneType = cont.LstPhoneEntries[phoneIndex].EnPhoneType.GetDescription();
                        item.ContactId = cont.Id;
                        item.IsCallerIdentified = true;
                        item.CompanyName = cont.Company;
                    }
                }
                else if (iContactID < 0) {
                    //Call by Number
                    ActiveCall item = null;
                    if (GetActiveCalls().FindIndex(i => (i.EnLinePartyState == LinePartyState.enDIAL_TONE) ||
                                                        (i.EnLinePartyState == LinePartyState.enTRANSFERRING_DIAL_TONE) ||
                                                        (i.EnLinePartyState == LinePartyState.enBLIND_TRANSFERRING_DIAL_TONE)) > 0) {
                        item = GetActiveCalls().Single(i => (i.EnLinePartyState == LinePartyState.enDIAL_TONE) ||
                                                (i.EnLinePartyState == LinePartyState.enTRANSFERRING_DIAL_TONE) ||
                                                (i.EnLinePartyState == LinePartyState.enBLIND_TRANSFERRING_DIAL_TONE));
                    }
                    if (item != null && !String.IsNullOrEmpty(_generalDialerSettings.CallLogNumber)) {
                        item.CallName = _generalDialerSettings.CallLogDisplayName;
                        item.CallPhone = _generalDialerSettings.CallLogNumber;
                        item.CallPhoneType = "";
                        item.ContactId = -1;
                        item.EnCallHistoryType = CallHistoryType.enPlaced;
                        item.IsCallerIdentified = true;
                    }
                }
            }
            catch (Exception e) {
                _logger.LogException(e);
            }
        }

        private void Call(string strPhone, int iContactId, int iContactParentId = -1) {
            try {
                _boxManager.EnCustomUserUIaction = CustomUserUIactions.enNoneAction;

                strPhone = CorrectPhoneNumber(strPhone);
                _generalDialerSettings.OutboundPhone = strPhone;
                _generalDialerSettings.OutboundContactId = iContactId;
                _generalDialerSettings.OutboundContactParentId = iContactParentId;

                _boxManager._Socket_SendMessage(CmdProvider.getKeyCallCmd(1, _generalDialerSettings.ActiveConnection.PhoneType) + " " + strPhone);
            }
            catch (Exception e) {
                _logger.LogException(e);
            }
        }

        private string CorrectPhoneNumber(string strPhone) {
            return strPhone.Replace(" ", "").Replace("+", "");
        }

        private void ExecuteCallByNumberHandler(string number) {
            if (!String.IsNullOrEmpty(number)) {
                if (_generalDialerSettings.ActiveConnection?.PhoneType == DialerPhoneType.enTelco && _boxManager.EnAppState == AppDialerState.enOffHook) {
                    _boxManager._Socket_SendMessage(CmdProvider.getKeyHookCmd(1, DialerPhoneType.enTelco) + " 0");
                    return;
                }

                if (_generalDialerSettings.ActiveConnection?.PhoneType == DialerPhoneType.enVoIP) {
                    if (_boxManager.EnAppState == AppDialerState.enOffHook || _boxManager.EnAppState == AppDialerState.enAddNewCall) {
                        _boxManager.EnCustomUserUIaction = CustomUserUIactions.enNoneAction;
                        _boxManager._Socket_SendMessage(CmdProvider.getKeyPartyCmd(1, DialerPhoneType.enVoIP) + " " + _boxManager.OffHookLinePartyId);
                        return;
                    }
                }

                Call(number, -1);
            }
            else {
                if (_generalDialerSettings.ActiveConnection?.PhoneType == DialerPhoneType.enVoIP) {
                    if (_boxManager.EnAppState == AppDialerState.enIdle) {
                        _boxManager._Socket_SendMessage(CmdProvider.getKeyHookCmd(1, DialerPhoneType.enVoIP));
                    }
                    else if (_boxManager.EnAppState == AppDialerState.enOffHook ||
                            _boxManager.EnAppState == AppDialerState.enAddNewCall) {
                        _boxManager.EnCustomUserUIaction = CustomUserUIactions.enNoneAction;
                        _boxManager._Socket_SendMessage(CmdProvider.getKeyPartyCmd(1, DialerPhoneType.enVoIP) + " " + _boxManager.OffHookLinePartyId);
                    }
                }
                else {
                    if (_boxManager.EnAppState == AppDialerState.enIdle) {
                        _boxManager._Socket_SendMessage(CmdProvider.getKeyHookCmd(1, DialerPhoneType.enTelco) + " 1");
                    }
                    else if (_boxManager.EnAppState == AppDialerState.enOffHook) {
                        _boxManager._Socket_SendMessage(CmdProvider.getKeyHookCmd(1, DialerPhoneType.enTelco) + " 0");
                    }
                }
            }
        }

        private void ActiveThemeChangedEvt() {
            ApplyTheme(_generalDialerSettings.Theme);
        }

        private void GenerateAutomanagedContactList() {
            try {
                var contactList = new List<Contact>();
                if (_generalDialerSettings == null || !_generalDialerSettings.AutomaticalyManageFavorites)
                    return;

                FavoritesVM.NavigateTo(CurrentScreen.Favorites_Main);

                var tmpCallLogArr = GetCallLogs().Where(x => x.EnCallHistoryType == CallHistoryType.enPlaced).ToList();

                var pairs = tmpCallLogArr
                            .Skip(Math.Max(0, tmpCallLogArr.Count() - 100))
                            .GroupBy(x => x.CallerPhoneNumber).ToDictionary(g => g.Key, g => g.Count()).ToList().OrderByDescending(x => x.Value).ToList();

                int keepNum = 5;
                switch (_generalDialerSettings.EnKeepFreqCallsNumbers) {
                    case KeepFreqCallsNumbers.enFive:
                        keepNum = 5;
                        break;
                    case KeepFreqCallsNumbers.enTen:
                        keepNum = 10;
                        break;
                    case KeepFreqCallsNumbers.enFifteen:
                        keepNum = 15;
                        break;
                    case KeepFreqCallsNumbers.enTwenty:
                        keepNum = 20;
                        break;
                    case KeepFreqCallsNumbers.enTwentyFive:
                        keepNum = 25;
                        break;
                }

                int j = 1;
                foreach (var pair in pairs) {
                    if (j > keepNum) {
                        break;
                    }

                    int idx = tmpCallLogArr.FindIndex(x => x.CallerPhoneNumber == pair.Key);
                    if (idx >= 0) {
                        LogHistoryEntry item = tmpCallLogArr[idx];
                        var cont = new Contact {
                            IsAutomanagedFavorite = true
                        };
                        if (item.ContactId != -1) {
                            if (GetPhoneBookContacts().Count > 0) {
                                if (GetPhoneBookContacts().FindIndex(x => x.Id == item.ContactId) >= 0) {
                                    Contact conItem = GetPhoneBookContacts().Single(x => x.Id == item.ContactId);
                                    cont.Name = conItem.Name;
                                    cont.LastName = conItem.LastName;
                                    cont.FirstName = conItem.FirstName;
                                    cont.MiddleName = conItem.MiddleName;
                                    cont.Company = conItem.Company;
                                    cont.CallFrequency = pair.Value;
                                    cont.PhoneNumber = item.CallerPhoneNumber;
                                    cont.Description = "Known";
                                }
                                else {
                                    cont.Name = item.CallerPhoneNumber;
                                    cont.PhoneNumber = item.CallerPhoneNumber;
                                    cont.CallFrequency = pair.Value;
                                    cont.Description = "Unknown";
                                }
                            }
                        }
                        else {
                            cont.Name = item.CallerPhoneNumber;
                            cont.PhoneNumber = item.CallerPhoneNumber;
                            cont.CallFrequency = pair.Value;
                            cont.Description = "Unknown";
                        }

                        contactList.Add(cont);
                    }
                    j++;
                }

                if (contactList.Count > 0) {
                    FavoritesVM.LoadFavorContactsData(contactList);
                }
            }
            catch (Exception e) {
                _logger.LogException(e);
            }
        }

        private bool CanSwitchConnect(Connections targetConnection) {
            if (MessageBoxResult.Yes == C1MessageBox.Show(Resources.sSwitchConnectionConfirm + targetConnection.ConnectionName, Resources.sAppCaption, MessageBoxButton.YesNo)) {
                return true;
            }
            else {
                return false;
            }
        }

        #region Event related

        private void DateFormatChangedEvt() {
            UpdateDateFormat(GeneralUtils.GenerateDateFormat(_generalDialerSettings.EnDateFormat));
        }

        private void TimeFormatChangedEvt() {
            UpdateTimeFormat(GeneralUtils.GenerateTimeFormat(_generalDialerSettings.EnTimeFormat));
        }

        // Iteration 3
        private void SettingVM_ExecuteExportContactRequestEvt() {
            PhoneBookVM.ExecuteExportContacts();
        }

        private void SettingVM_ExecuteImportContactRequestEvt() {
            PhoneBookVM.ExecuteImportContacts();
            PhoneBookVM.RefreshLayout();
            GenerateAutomanagedContactList();
        }

        private void SettingVM_BackToLastValidTabRequestEvt() {
            if (_lastVisitedScreenIndex != -1) {
                NavigateToTab(_lastVisitedScreenIndex);
            }
        }

        private void ExecuteConnect(Connections conn) {
            DNDEnable = false;

            if (conn != null) {
                if (_generalDialerSettings.ActiveConnection != null) {
                    if (_generalDialerSettings.ActiveConnection.Id != conn.Id) {
                        if (CanSwitchConnect(conn)) {
                            _generalDialerSettings.ActiveConnection.IsConnected = false;
                            _generalDialerSettings.ActiveConnection = conn;
                            Connect();
                        }
                    }
                    else {
                        Connect();
                    }
                }
                else {
                    _generalDialerSettings.ActiveConnection = conn;
                    Connect();
                }
            }
        }

        #endregion

        #region CommandExec

        private void NavigateToSettingTab() {
            _lastVisitedScreenIndex = SelectedTabIndex;
            NavigateToTab(4);
            SettingVM.NavigateToScreen(CurrentScreen.Setting_Connection, true);
            NavigatingToSettingByShortcut = true;
        }

        private bool CanExecuteConnectionShortcut() {
            return !IsOnCallForwardingSetting &&
                    !IsOnCallForwardingSettingProcess &&
                    _boxManager.EnAppState != AppDialerState.enInCall && 
                    _boxManager.EnAppState != AppDialerState.enAddNewCall;
        }

        #endregion

        private void Connect() {
            if (_generalDialerSettings.ActiveConnection.PhoneType == DialerPhoneType.enTelco) {
                CanShowCallForwarding = false;
            }
            else {
                CanShowCallForwarding = true;
            }

            CanShowConnectionInfo = true;
            if (_generalDialerSettings.ActiveConnection != null) {
                UpdateIndicator(_generalDialerSettings.ActiveConnection.PhoneType, false, LineRegistryStatus.enNoProxyDefined);
            }
            _generalDialerSettings.IsConnected = false;

            CallFwdSource = GeneralUtils.ConvertBitmap(Properties.Resources.Forward_64);
            RoomNameContent = Resources.sResConnectionConnecting;
            RoomNumberContent = "";
            if (ActiveCallVM != null && ActiveCallVM.CurrentActiveCalls != null) {
                ActiveCallVM.CurrentActiveCalls.Clear();
            }

            _boxManager.AddNewLine(5);
                // It is for default phone line. All VoIP actions are applying on this line of 5.

            if (_generalDialerSettings.ActiveConnection.ConnectionIP == OfflineIP) {
                UpdateIndicator(_generalDialerSettings.ActiveConnection.PhoneType, true, LineRegistryStatus.enNoProxyDefined);
                _generalDialerSettings.ActiveConnection.IsConnected = true;
                _generalDialerSettings.IsConnected = true;
                RoomNameContent = Resources.sResConnectionOffline;
                CanShowCallForwarding = true;
                // Require temporarily to navigate to fav screen.
                NavigateToTab(0);
            }

            if (!_boxManager._Socket_Connect(_generalDialerSettings.ActiveConnection)) {
                RoomNameContent = Resources.sNotConnected;
                UpdateIndicator(_generalDialerSettings.ActiveConnection.PhoneType, false, LineRegistryStatus.enNoProxyDefined);
                _generalDialerSettings.ActiveConnection.IsConnected = false;
                return;
            }

            _generalDialerSettings.ActiveConnection.IsConnected = true;
        }

        private void UpdateIndicator(DialerPhoneType phoneType, bool bOnline, LineRegistryStatus regStatus) {
            if (phoneType == DialerPhoneType.enVoIP) {
                if (bOnline) {
                    switch (regStatus) {
                        case LineRegistryStatus.enRegistered:
                        case LineRegistryStatus.enRegisteredSecondary:
                            CanShowCallForwarding = true;
                            ConnectionShortcut = GeneralUtils.ConvertBitmap(Properties.Resources.Connection_green_64);
                            break;
                        case LineRegistryStatus.enNotRegistered:
                        case LineRegistryStatus.enUserReconfigureRequest:
                            CanShowCallForwarding = true;
                            ConnectionShortcut = GeneralUtils.ConvertBitmap(Properties.Resources.Connection_red_64);
                            break;
                        case LineRegistryStatus.enNoProxyDefined:
                            CanShowCallForwarding = false;
                            break;
                    }
                }
                else {
                    ConnectionShortcut = GeneralUtils.ConvertBitmap(Properties.Resources.Connection_grey_64);
                    CanShowCallForwarding = false;
                }
            }
            else {
                if (bOnline) {
                    ConnectionShortcut = GeneralUtils.ConvertBitmap(Properties.Resources.Connection_orange_64);
                }
                else {
                    ConnectionShortcut = GeneralUtils.ConvertBitmap(Properties.Resources.Connection_grey_64);
                }
            }
        }

        private void ReInitFavoriteContacts() {
            _favoritesVM.RefreshLayout();
        }

        private void SetPhoneToIdleMode() {
            IsOnIdleMode = true;
            IsOnActiveCall = false;
            IsOnCallForwardingSetting = false;

            CommandManager.InvalidateRequerySuggested();
        }

        private void SetPhoneToActiveCall() {
            IsOnIdleMode = false;
            IsOnActiveCall = true;
            IsOnCallForwardingSetting = false;
        }

        private void SetPhoneToCallForwardSetting() {
            IsOnIdleMode = true;
            IsOnActiveCall = false;
            IsOnCallForwardingSetting = true;
        }

        public bool SecurityPasswordProtectionValidation() {
            if (_generalDialerSettings.UsePasswordProtectSetting) {

                var popup = new SecurityPasswordProtectionDlg(_generalDialerSettings.SecurityPassword)
                {
                    Owner = Application.Current.MainWindow
                };
                return popup.ShowDialog().GetValueOrDefault();
                
            }
            return true;
        }

        private void LogBoxManagerInfo(TelvevanManagerEventArgs e, DialerPhoneType enType) {
            var strInfo = new StringBuilder();
            strInfo.Append("******* Box Manager Info *********");
            strInfo.Append("\r\n App State -- ");
            strInfo.Append(e.enAppState);
            strInfo.Append("\r\n Line ID -- ");
            strInfo.Append(e.lineInfo.ID);

            if (enType == DialerPhoneType.enVoIP) {
                strInfo.Append("\r\n SIP Registry status -- ");
                strInfo.Append(e.lineInfo.EnLineRegistryStatus);
            }
            strInfo.Append("\r\n Number/Account -- ");
            strInfo.Append(e.lineInfo.RegisteredName);
            strInfo.Append("\r\n Comments -- ");
            strInfo.Append(e.lineInfo.Comments);

            if (enType == DialerPhoneType.enVoIP) {
                strInfo.Append("\r\n IsRegstatusUnknow -- ");
                strInfo.Append(e.lineInfo.IsRegststusUnknown);
                strInfo.Append("\r\n IsRegnameUnknow -- ");
                strInfo.Append(e.lineInfo.IsRegnameUnknown);
                strInfo.Append("\r\n IsActivePartiesUnknow -- ");
                strInfo.Append(e.lineInfo.IsActivePartiesUnknown);
                strInfo.Append("\r\n IsCallForwardingStatusUnknow -- ");
                strInfo.Append(e.lineInfo.IsCallForwardStatusUnknown);
                strInfo.Append("\r\n CallForwardingNumber -- ");
                strInfo.Append(e.lineInfo.CallForwardingNumber);
                strInfo.Append("\r\n CallForwardingtype -- ");
                strInfo.Append(e.lineInfo.EnCallForwardingType);
                strInfo.Append("\r\n CallForwardingNotification -- ");
                strInfo.Append(e.bCallFrwrdNotification);
            }
            else {
                strInfo.Append("\r\n IsHookStatusUnknown -- ");
                strInfo.Append(e.lineInfo.IsHookStatusUnknown);
                strInfo.Append("\r\n IsHookDurationUnknown -- ");
                strInfo.Append(e.lineInfo.IsHookDurationUnknown);
                strInfo.Append("\r\n IsDirectionUnknown -- ");
                strInfo.Append(e.lineInfo.IsDirectionUnknown);
                strInfo.Append("\r\n IsDigitsDialedSinceOffHookUnknown -- ");
                strInfo.Append(e.lineInfo.IsDigitsDialedSinceOffHookUnknown);
                strInfo.Append("\r\n IsCallerIDUnknown -- ");
                strInfo.Append(e.lineInfo.IsCallerIDUnknown);
            }

            strInfo.Append("\r\n");
            int iCount = e.lineInfo.LstLineParties.Count;
            for (int i = 0; i < iCount; i++) {
                strInfo.Append("\r\n LineParty ID -- ");
                strInfo.Append(e.lineInfo.LstLineParties[i].ID);
                strInfo.Append("  State -- ");
                strInfo.Append(e.lineInfo.LstLineParties[i].EnLinePartyState);
                string strTmp = e.lineInfo.LstLineParties[i].CallParty;
                if (!String.IsNullOrEmpty(strTmp)) {
                    strInfo.Append("  CallParty -- ");
                    strInfo.Append(strTmp);
                }
            }
            strInfo.Append("\r\n");
            _logger.LogInfoMessage(strInfo.ToString());
            _logger.LogInfoMessage("**********************************");
        }

        private void ExecuteCallForwardingSettingCommand() {
            if (!IsOnCallForwardingSettingProcess) {
                IsOnCallForwardingSettingProcess = true;

                // Update the settings data here..
                CallForwardingVM.UpdateData(_generalDialerSettings);

                SetPhoneToCallForwardSetting();
            }
        }

        private bool CanExecuteCF() {
            return !IsOnCallForwardingSettingProcess &&
                   !IsOnCallForwardingSettingProcess &&
                   _boxManager.EnAppState != AppDialerState.enInCall &&
                   _boxManager.EnAppState != AppDialerState.enAddNewCall &&
                   !IsOnTelcoConnection;
        }

        private void UpdateCallForwardingView(CallForwardingType cfwType, string sCallforwardingNumber) {
            try {
                Contact contact = null;
                int phoneIndex = 0;
                switch (cfwType) {
                    case CallForwardingType.enNone:
                        CallFwdSource = GeneralUtils.ConvertBitmap(Properties.Resources.Forward_64);
                        _generalDialerSettings.SwitchCallForwardingTitle = false;
                        RoomNumberContent = _generalDialerSettings.RoomNumber;
                        CallForwardingVM.ActivateForwardCalls = false;

                        CallForwardingVM.UpdateEnable = true;
                        CallForwardingVM.CFActivateEnable = true;
                        break;
                    case CallForwardingType.enAll:
                        if (PhoneBookVM.FindContactInPhoneBookByNumber(sCallforwardingNumber, out contact, out phoneIndex)) {
                            CallForwardingVM.ForwardCallToContent = contact.Name + " " + sCallforwardingNumber;
                        }
                        else {
                            CallForwardingVM.ForwardCallToContent = sCallforwardingNumber;
                        }

                        CallForwardingVM.SelectedForwardingTypeIndex = 0;
                        CallForwardingVM.UpdateEnable = true;
                        CallForwardingVM.CFActivateEnable = true;
                        CallForwardingVM.ActivateForwardCalls = true;

                        _generalDialerSettings.CallForwrdNumbr = sCallforwardingNumber;
                        _generalDialerSettings.SwitchCallForwardingTitle = true;
                        _generalDialerSettings.EnCallForwardingType = CallForwardingType.enAll;
                        break;
                    case CallForwardingType.enOnBusy:
                        if (PhoneBookVM.FindContactInPhoneBookByNumber(sCallforwardingNumber, out contact, out phoneIndex)) {
                            CallForwardingVM.ForwardCallToContent = contact.Name + " " + sCallforwardingNumber;
                        }
                        else {
                            CallForwardingVM.ForwardCallToContent = sCallforwardingNumber;
                        }
                        CallForwardingVM.SelectedForwardingTypeIndex = 1;
                        CallForwardingVM.UpdateEnable = true;
                        CallForwardingVM.CFActivateEnable = true;
                        CallForwardingVM.ActivateForwardCalls = true;
                        CallFwdSource = GeneralUtils.ConvertBitmap(Properties.Resources.Forward_enabled_64);
                        _generalDialerSettings.CallForwrdNumbr = sCallforwardingNumber;
                        _generalDialerSettings.SwitchCallForwardingTitle = true;
                        _generalDialerSettings.EnCallForwardingType = CallForwardingType.enOnBusy;
                        break;
                    case CallForwardingType.enOnNoReply:
                        if (PhoneBookVM.FindContactInPhoneBookByNumber(sCallforwardingNumber, out contact, out phoneIndex)) {
                            CallForwardingVM.ForwardCallToContent = contact.Name + " " + sCallforwardingNumber;
                        }
                        else {
                            CallForwardingVM.ForwardCallToContent = sCallforwardingNumber;
                        }
                        CallForwardingVM.SelectedForwardingTypeIndex = 2;
                        CallForwardingVM.UpdateEnable = true;
                        CallForwardingVM.CFActivateEnable = true;
                        CallForwardingVM.ActivateForwardCalls = true;
                        CallFwdSource = GeneralUtils.ConvertBitmap(Properties.Resources.Forward_enabled_64);
                        _generalDialerSettings.CallForwrdNumbr = sCallforwardingNumber;
                        _generalDialerSettings.SwitchCallForwardingTitle = true;
                        _generalDialerSettings.EnCallForwardingType = CallForwardingType.enOnNoReply;
                        break;
                }
            }
            catch (Exception e) {
                _logger.LogException(e);
            }
        }

        private void ActiveAllTab() {
            IsFavorTabEnable = true;
            IsDialerTabEnable = true;
            IsPhoneBookTabEnable = true;
            IsLogTabEnable = true;
            IsSettingTabEnable = true;
        }

        private void LoadXMLFile(out List<Contact> phoneBookContacts, out List<Contact> favoriteContacts, out List<Connections> connections, out List<LogHistoryEntry> logHistoryEntries,
                                    out GeneralDialerSettings generalDialerSettings) {
            string dirPath = GeneralUtils.GetDefaultDirectory();
            HandlerXML.LoadContactList(Path.Combine(dirPath, "Contacts.xml"), out phoneBookContacts, out favoriteContacts);
            HandlerXML.LoadConnectionsList(Path.Combine(dirPath, "Connections.xml"), out connections);
            HandlerXML.LoadCallHistory(Path.Combine(dirPath, "CallHistory.xml"), out logHistoryEntries);
            HandlerXML.LoadDialerSettings(Path.Combine(dirPath, "DialerSettings.xml"), out generalDialerSettings);

            // update version
            generalDialerSettings.InstalledVersion = Assembly.GetExecutingAssembly().GetName().Version.ToString();

            // Apply theme
            ApplyTheme(generalDialerSettings.Theme);
        }

        public void UpdateDateFormat(string dayFormat) {
            foreach (LogHistoryEntry item in LogsVM.LogCollection) {
                item.UpdateDateFormat(dayFormat);
            }
        }

        public void UpdateTimeFormat(string timeFormat) {
            foreach (LogHistoryEntry item in LogsVM.LogCollection) {
                item.UpdateTimeFormat(timeFormat);
            }
        }

        public void MainWindowLocationChanged() {
            VolumeControlPopupVM.MainWindowLocationChanged();
        }

        #endregion
    }
}
