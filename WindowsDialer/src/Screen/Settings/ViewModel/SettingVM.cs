using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Reflection;
using System.Windows.Controls;
using System.Windows.Input;
using Common;
using Themes.Enumerations;
using WindowsDialer.Screen.Settings.View;
using WindowsDialer.ShareModel;
using WindowsDialer.Utils;

namespace WindowsDialer.Screen.Settings.ViewModel
{
    /// <summary>
    /// View model of the Settings tab. It shows one page at a time in CurrentPage and moves
    /// between them by the index the pages' menus send: 0 connections, 1 preferences, 2 phone
    /// book, 3 security, 4 about, 5 edit a connection, 6 connect, 7 connection info, 9 mute and 10
    /// custom buttons (8, the volume commands, has no page). Connections are saved whenever one is
    /// left, the preferences whenever their page is left.
    /// </summary>
    public class SettingVM : SimpleViewModelBase
    {
        public delegate void ExecuteConnectHandler(Connections connection);
        public delegate void SettingRequestHandler();
        public event ExecuteConnectHandler ExecuteConnectEvt;
        public event SettingRequestHandler ExecuteImportContactRequestEvt;
        public event SettingRequestHandler ExecuteExportContactRequestEvt;
        public event SettingRequestHandler BackToLastValidTabRequestEvt;

        private readonly GeneralDialerSettings _generalDialerSettings;
        private readonly TelvevanBoxManager _boxManager;

        private MainSettingVM _mainSettingVM;
        private ConnectionPageVM _connectionPageVM;
        private EditConnectionPageVM _editConnectionPageVM;
        private ConnectionInfoPageVM _connectionInfoPageVM;
        private CurrentScreen _activeScreen = CurrentScreen.Setting_Main;
        private Page _currentPage;

        private ICommand _backCommand;
        private ICommand _importContactsCommand;
        private ICommand _exportContactsCommand;

        public SettingVM(GeneralDialerSettings generalDialerSettings, TelvevanBoxManager boxManager)
        {
            _generalDialerSettings = generalDialerSettings;
            _boxManager = boxManager;

            _mainSettingVM = new MainSettingVM();
            _connectionPageVM = new ConnectionPageVM(generalDialerSettings);
            _editConnectionPageVM = new EditConnectionPageVM();

            _mainSettingVM.SelectedSettingOptionEvt += SelectedSettingOptionHandler;
            _connectionPageVM.ConnectEvt += SelectedSettingOptionHandler;
            _connectionPageVM.EditConnectionRequestEvt += SelectedSettingOptionHandler;
            _editConnectionPageVM.SelectedSettingOptionEvt += SelectedSettingOptionHandler;
        }

        #region Properties

        public GeneralDialerSettings Settings
        {
            get { return _generalDialerSettings; }
        }

        public CurrentScreen ActiveScreen
        {
            get { return _activeScreen; }
            private set
            {
                _activeScreen = value;
                RaisePropertyChanged("ActiveScreen");
            }
        }

        /// <summary>
        /// The page the Settings tab shows.
        /// </summary>
        public Page CurrentPage
        {
            get { return _currentPage; }
            private set
            {
                _currentPage = value;
                RaisePropertyChanged("CurrentPage");
            }
        }

        public Array DateFormats { get; } = Enum.GetValues(typeof(DateFormat));
        public Array TimeFormats { get; } = Enum.GetValues(typeof(TimeFormat));
        public Array DefaultHomeScreens { get; } = Enum.GetValues(typeof(DefaultHomeScreen));
        public Array KeepFreqCallsNumbers { get; } = Enum.GetValues(typeof(KeepFreqCallsNumbers));
        public Array DNDModes { get; } = Enum.GetValues(typeof(DNDMode));
        public Array Themes { get; } = Enum.GetValues(typeof(ETheme));

        public ICommand BackCommand
        {
            get { return _backCommand ?? (_backCommand = new RelayCommand(param => ExecuteBackCommand())); }
        }

        public ICommand ImportContactsCommand
        {
            get { return _importContactsCommand ?? (_importContactsCommand = new RelayCommand(param => ExecuteImportContactRequestEvt?.Invoke())); }
        }

        public ICommand ExportContactsCommand
        {
            get { return _exportContactsCommand ?? (_exportContactsCommand = new RelayCommand(param => ExecuteExportContactRequestEvt?.Invoke())); }
        }

        #endregion

        #region Public methods

        public void InitDefaultData()
        {
            NavigateToScreen(CurrentScreen.Setting_Main);
        }

        public List<Connections> GetConnections()
        {
            return _connectionPageVM.ConnectionCollection.ToList();
        }

        public void LoadConnectionsData(List<Connections> connections)
        {
            _connectionPageVM.ConnectionCollection = new ObservableCollection<Connections>(connections);
        }

        /// <summary>
        /// A shortcut (the connection indicator) opens the connections from outside the tab; Back
        /// then returns to the tab the user came from.
        /// </summary>
        public void NavigateToScreen(CurrentScreen screen, bool bShortcutNavigation = false)
        {
            LeaveCurrentScreen();
            _connectionPageVM.ShortcutNavigation = bShortcutNavigation;

            switch (screen)
            {
                case CurrentScreen.Setting_Connection:
                    CurrentPage = new ConnectionPage { DataContext = _connectionPageVM };
                    break;
                case CurrentScreen.Setting_Preferences:
                case CurrentScreen.Setting_Security:
                    CurrentPage = new PreferencesPage { DataContext = this };
                    break;
                case CurrentScreen.Setting_PhoneBook:
                    CurrentPage = new PhoneBookPage { DataContext = this };
                    break;
                case CurrentScreen.Setting_About:
                    CurrentPage = new AboutPage(Assembly.GetExecutingAssembly().GetName().Version.ToString());
                    break;
                case CurrentScreen.Setting_EditConnection:
                    CurrentPage = new EditConnectionPage { DataContext = _editConnectionPageVM };
                    break;
                case CurrentScreen.Setting_ConnectionInfo:
                    List<string> lstSerialPorts;
                    _boxManager.GetAvailiableSerialPorts(out lstSerialPorts);
                    List<ComboboxEntry> serialPorts = lstSerialPorts.Select((name, i) => new ComboboxEntry { Id = i, Name = name }).ToList();
                    _connectionInfoPageVM = new ConnectionInfoPageVM(_editConnectionPageVM.GetEditingConnection(), serialPorts);
                    CurrentPage = new ConnectionInfoPage { DataContext = _connectionInfoPageVM };
                    break;
                case CurrentScreen.Setting_Mute:
                    CurrentPage = new MuteButtonPage { DataContext = _editConnectionPageVM.GetEditingConnection() };
                    break;
                case CurrentScreen.Setting_Custom:
                    CurrentPage = new CustomButtonPage { DataContext = _editConnectionPageVM.GetEditingConnection() };
                    break;
                default:
                    screen = CurrentScreen.Setting_Main;
                    CurrentPage = new MainSettingPage { DataContext = _mainSettingVM };
                    break;
            }

            ActiveScreen = screen;
        }

        public void ResetShortcutNavigationState()
        {
            _connectionPageVM.ShortcutNavigation = false;
        }

        #endregion

        #region Private methods

        private void SelectedSettingOptionHandler(int index, object[] payloads)
        {
            Connections connection = payloads != null && payloads.Length > 0 ? payloads[0] as Connections : null;
            switch (index)
            {
                case 0:
                    NavigateToScreen(CurrentScreen.Setting_Connection);
                    break;
                case 1:
                    NavigateToScreen(CurrentScreen.Setting_Preferences);
                    break;
                case 2:
                    NavigateToScreen(CurrentScreen.Setting_PhoneBook);
                    break;
                case 3:
                    NavigateToScreen(CurrentScreen.Setting_Security);
                    break;
                case 4:
                    NavigateToScreen(CurrentScreen.Setting_About);
                    break;
                case 5:
                    _editConnectionPageVM.SetEditingConnection(connection);
                    NavigateToScreen(CurrentScreen.Setting_EditConnection, _connectionPageVM.ShortcutNavigation);
                    break;
                case 6:
                    if (connection != null)
                        ExecuteConnectEvt?.Invoke(connection);
                    break;
                case 7:
                    NavigateToScreen(CurrentScreen.Setting_ConnectionInfo, _connectionPageVM.ShortcutNavigation);
                    break;
                case 9:
                    NavigateToScreen(CurrentScreen.Setting_Mute, _connectionPageVM.ShortcutNavigation);
                    break;
                case 10:
                    NavigateToScreen(CurrentScreen.Setting_Custom, _connectionPageVM.ShortcutNavigation);
                    break;
            }
        }

        /// <summary>
        /// Back goes one level up: from a connection's pages to its menu, from there to the
        /// connections and from a first-level page to the settings menu. Opened by the shortcut,
        /// the connections give way to the tab the user came from.
        /// </summary>
        private void ExecuteBackCommand()
        {
            bool bShortcut = _connectionPageVM.ShortcutNavigation;
            switch (ActiveScreen)
            {
                case CurrentScreen.Setting_ConnectionInfo:
                case CurrentScreen.Setting_Mute:
                case CurrentScreen.Setting_Custom:
                    NavigateToScreen(CurrentScreen.Setting_EditConnection, bShortcut);
                    break;
                case CurrentScreen.Setting_EditConnection:
                    _editConnectionPageVM.FreeUpResources();
                    NavigateToScreen(CurrentScreen.Setting_Connection, bShortcut);
                    break;
                case CurrentScreen.Setting_Connection:
                    if (bShortcut)
                    {
                        LeaveCurrentScreen();
                        BackToLastValidTabRequestEvt?.Invoke();
                    }
                    else
                    {
                        NavigateToScreen(CurrentScreen.Setting_Main);
                    }
                    break;
                default:
                    NavigateToScreen(CurrentScreen.Setting_Main);
                    break;
            }
        }

        /// <summary>
        /// Keeps what the page being left has changed.
        /// </summary>
        private void LeaveCurrentScreen()
        {
            switch (ActiveScreen)
            {
                case CurrentScreen.Setting_Preferences:
                case CurrentScreen.Setting_Security:
                case CurrentScreen.Setting_PhoneBook:
                    GeneralUtils.SaveDialerSettingsXML(GeneralUtils.GetDefaultDirectory(), _generalDialerSettings);
                    break;
                case CurrentScreen.Setting_ConnectionInfo:
                case CurrentScreen.Setting_Mute:
                case CurrentScreen.Setting_Custom:
                    Connections editing = _editConnectionPageVM.GetEditingConnection();
                    if (editing == null)
                        break;
                    // The serial port chosen on the info page is the connection's address.
                    if (_connectionInfoPageVM != null && _connectionInfoPageVM.ConnectionType &&
                        _connectionInfoPageVM.SerialPortSelectedIndex >= 0 &&
                        _connectionInfoPageVM.SerialPortSelectedIndex < _connectionInfoPageVM.SerialPortItems.Count)
                    {
                        editing.ConnectionIP = _connectionInfoPageVM.SerialPortItems[_connectionInfoPageVM.SerialPortSelectedIndex].Name;
                    }
                    _connectionPageVM.UpdateEditedConnection(editing);
                    if (editing.Id == _generalDialerSettings.ActiveConnection?.Id)
                        _boxManager.UpdateConnectionParameters(editing);
                    GeneralUtils.SaveConnectionsXML(GeneralUtils.GetDefaultDirectory(), GetConnections());
                    break;
            }
        }

        protected override void Dispose(bool disposing)
        {
            LeaveCurrentScreen();
            _mainSettingVM.SelectedSettingOptionEvt -= SelectedSettingOptionHandler;
            _connectionPageVM.ConnectEvt -= SelectedSettingOptionHandler;
            _connectionPageVM.EditConnectionRequestEvt -= SelectedSettingOptionHandler;
            _editConnectionPageVM.SelectedSettingOptionEvt -= SelectedSettingOptionHandler;
            base.Dispose(disposing);
        }

        #endregion
    }
}
