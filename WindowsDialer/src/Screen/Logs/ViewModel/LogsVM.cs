/*
 * Drives the call-log screen: entries live in an observable collection, shown through a
 * ListCollectionView that groups them by GroupDate, sorts them newest first and filters them by
 * search text and by the chosen call type. The CurrentScreen state decides toolbar titles, button
 * labels and visibility; every assignment reruns ScreenStateChangedHandler, and the Clear state
 * shows a modal confirmation and then returns to Main. While _boxManager reports an add-call or
 * transfer action, the toolbar turns into a cancel bar and the right button sends a socket command
 * instead. GenerateCallLogByActiveCall appends finished calls and saves the whole list to XML.
 * Events let the host place calls and supply phone-book contacts.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Data;
using System.Windows.Input;
using Common;
using WindowsDialer.Screen.ActiveCalls.Model;
using WindowsDialer.Screen.Logs.Model;
using WindowsDialer.Screen.Popups.ClearCallLogs;
using WindowsDialer.Screen.Popups.EditCallLogs;
using WindowsDialer.Screen.Popups.Sort.View;
using WindowsDialer.Screen.Popups.Sort.ViewModel;
using WindowsDialer.ShareModel;
using WindowsDialer.Utils;

namespace WindowsDialer.Screen.Logs.ViewModel
{
    public class LogsVM : SimpleViewModelBase
    {
        #region Variables

        private ObservableCollection<LogHistoryEntry> _logCollection;
        private ILogger _logger = new Logger(typeof(LogsVM));

        private string _leftButtonContent;
        private string _rightButtonContent;
        private string _searchContent;
        private string _titleSubToolbar;

        private bool _isOnEditMode;
        private bool _isOnNormalMode;
        private bool _canShowLeftButton;
        private bool _canShowRightButton;
        private bool _canShowSortButton;

        private ObservableCollection<LogHistoryEntry> _baseLogEntry;


        private CurrentScreen _currentScreen = CurrentScreen.Logs_Main;

        /// <summary>
        /// Index of the call-type filter picked in the sort popup: 0 all, 1 missed, 2 placed, 3
        /// incoming. It starts at 0, and -1 or any other value applies no type restriction.
        /// </summary>
        private int _currentSortingActive;
        private GeneralDialerSettings _generalDialerSettings;
        /// <summary>
        /// Default view of _logCollection; it is null until LogCollection is first read or set,
        /// which is why several callers check it before refreshing.
        /// </summary>
        private ListCollectionView _callLogsSource;

        private TelvevanBoxManager _boxManager;
        #endregion

        public LogsVM(GeneralDialerSettings generalDialerSettings, TelvevanBoxManager boxManager)
        {
            this._generalDialerSettings = generalDialerSettings;
            this._boxManager = boxManager;
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        public ListCollectionView CallLogsSource
        {
            get => _callLogsSource;
            set
            {
                _callLogsSource = value;
                RaisePropertyChanged(() => CallLogsSource);
            }
        }

        public ObservableCollection<LogHistoryEntry> LogCollection
        {
            get
            {
                // Created lazily so the view is wired to a collection on first access.
                if (_logCollection == null)
                {
                    _logCollection = new ObservableCollection<LogHistoryEntry>();
                    InitSourceViewHandler();
                }

                return _logCollection;
            }
            set
            {
                _logCollection = value;
                // The default view belongs to one collection instance, so a new collection needs
                // its grouping, sorting and filter set up again.
                InitSourceViewHandler();
                RaisePropertyChanged(() => LogCollection);
            }
        }

        public CurrentScreen CurrentScreen
        {
            get => _currentScreen;
            set
            {
                _currentScreen = value;
                // Raises no notification of its own; the handler runs on every assignment, even of
                // the same value, which is how RefreshLayout reapplies the toolbar.
                ScreenStateChangedHandler(value);
            }
        }

        public string TitleSubToolbar
        {
            get => _titleSubToolbar;
            set
            {
                _titleSubToolbar = value;
                RaisePropertyChanged(() => TitleSubToolbar);
            }
        }

        public string LeftButtonContent
        {
            get => _leftButtonContent;
            set
            {
                _leftButtonContent = value;
                RaisePropertyChanged(() => LeftButtonContent);
            }
        }

        public string RightButtonContent
        {
            get => _rightButtonContent;
            set
            {
                _rightButtonContent = value;
                RaisePropertyChanged(() => RightButtonContent);
            }
        }

        public string SearchContent
        {
            get => _searchContent;
            set
            {
                _searchContent = value;
                RaisePropertyChanged(() => SearchContent);
                // Refresh reruns ContactsCallLogFilter on every entry so the list follows each
                // keystroke.
                if (CallLogsSource != null)
                    CallLogsSource.Refresh();
            }
        }



        public bool CanShowSortButton
        {
            get => _canShowSortButton;
            set
            {
                _canShowSortButton = value;
                RaisePropertyChanged(() => CanShowSortButton);
            }
        }

        public bool CanShowLeftButton
        {
            get => _canShowLeftButton;
            set
            {
                _canShowLeftButton = value;
                RaisePropertyChanged(() => CanShowLeftButton);
            }
        }

        public bool CanShowRightButton
        {
            get => _canShowRightButton;
            set
            {
                _canShowRightButton = value;
                RaisePropertyChanged(() => CanShowRightButton);
            }
        }

        public bool IsOnEditMode
        {
            get => _isOnEditMode;
            set
            {
                _isOnEditMode = value;
                RaisePropertyChanged(() => IsOnEditMode);
            }
        }

        public bool IsOnNormalMode
        {
            get => _isOnNormalMode;
            set
            {
                _isOnNormalMode = value;
                RaisePropertyChanged(() => IsOnNormalMode);
            }
        }

        #region Event handler
        public delegate void ExecuteCallRequestHandler(string number, int contactID, int parentID);
        public event ExecuteCallRequestHandler ExecuteCallRequestEvt;
        public event ExecuteCallRequestHandler UpdateActiveCallItemForAddNewCallActionEvt;
        public delegate void RequestRefreshAutomanagedContactDelegate();
        public event RequestRefreshAutomanagedContactDelegate RequestRefreshAutomanagedContactEvt;

        public delegate List<Contact> GetPhoneBookContactsHandler();
        public event GetPhoneBookContactsHandler GetPhoneBookContactsEvt;

        #endregion

        #region Commands

        private ICommand _leftButtonCommand;
        /// <summary>
        /// Each command is built once on first use and is always enabled.
        /// </summary>
        public ICommand LeftButtonCommand =>
            _leftButtonCommand ?? (_leftButtonCommand = new RelayCommand(param => ExecuteLeftButtonClicked(), param => true));

        private ICommand _rightButtonCommand;
        public ICommand RightButtonCommand =>
            _rightButtonCommand ?? (_rightButtonCommand = new RelayCommand(param => ExecuteRightButtonClicked(), param => true));

        private ICommand _editCallLogCommand;
        public ICommand EditCallLogCommand =>
            _editCallLogCommand ?? (_editCallLogCommand = new RelayCommand(param => ExecuteEditCallLogCommand(param), param => true));

        private ICommand _sortButtonCommand;
        public ICommand SortButtonCommand =>
            _sortButtonCommand ?? (_sortButtonCommand = new RelayCommand(param => ExecuteSortCommand(), param => true));

        private ICommand _logItemDoubleClickCommand;
        public ICommand LogItemDoubleClickCommand =>
            _logItemDoubleClickCommand ?? (_logItemDoubleClickCommand = new RelayCommand(param => ExecuteLogItemDoubleClickCommand(param), param => true));

        private void ExecuteLeftButtonClicked()
        {

            // Only Main moves to Edit; in the other states the left button is hidden, so nothing
            // happens.
            switch (CurrentScreen)
            {

                case CurrentScreen.Logs_Main:
                    CurrentScreen = CurrentScreen.Logs_Edit;
                    break;

            }

        }

        private void ExecuteRightButtonClicked()
        {

            switch (CurrentScreen)
            {
                case CurrentScreen.Logs_Main:
                    // During an add-call or transfer action the right button acts as Cancel: it
                    // sends the key-party command for party 1 over VoIP, followed by the off-hook
                    // line party id, instead of opening Clear.
                    if (_boxManager.EnCustomUserUIaction == CustomUserUIactions.enAddCall ||
                        _boxManager.EnCustomUserUIaction == CustomUserUIactions.enAssignedTransfer ||
                        _boxManager.EnCustomUserUIaction == CustomUserUIactions.enBlindTransfer)
                    { 
                       _boxManager._Socket_SendMessage(CmdProvider.getKeyPartyCmd(1, DialerPhoneType.enVoIP) + " " + _boxManager.OffHookLinePartyId.ToString(), true);
                    }else CurrentScreen = CurrentScreen.Logs_Clear;
                
                    break;

                case CurrentScreen.Logs_Edit:
                    // In Edit the right button reads Done and returns to Main.
                    CurrentScreen = CurrentScreen.Logs_Main;
                    break;

                   

            }
        }

        private void ScreenStateChangedHandler(CurrentScreen changedTo)
        {
            switch (changedTo)
            {
                case CurrentScreen.Logs_Main:

                    // An add-call or transfer in progress reuses this screen to pick a number:
                    // edit and sort are hidden, and the title names the action.
                    if (_boxManager.EnCustomUserUIaction == CustomUserUIactions.enAddCall ||
                        _boxManager.EnCustomUserUIaction == CustomUserUIactions.enAssignedTransfer ||
                        _boxManager.EnCustomUserUIaction == CustomUserUIactions.enBlindTransfer)
                    {
                        IsOnEditMode = false;
                        IsOnNormalMode = true;
                        CanShowLeftButton = false;
                        CanShowRightButton = true;
                        CanShowSortButton = false;

                        if (_boxManager.EnCustomUserUIaction == CustomUserUIactions.enAddCall)
                            TitleSubToolbar = _boxManager.EnCustomUserUIaction.GetDescription();
                        else if (_boxManager.EnCustomUserUIaction == CustomUserUIactions.enAssignedTransfer)
                            TitleSubToolbar = CommonResources.Properties.Resources.sCaptionAssistedCallTransfer;
                        else if (_boxManager.EnCustomUserUIaction == CustomUserUIactions.enBlindTransfer)
                            TitleSubToolbar = CommonResources.Properties.Resources.sCaptionBlindCallTransfer;

                        RightButtonContent = CommonResources.Properties.Resources.sResLabelCancel;
                        // Empty content, since the left button is hidden in this mode.
                        LeftButtonContent = "";

                    }
                    else
                    {
                        IsOnEditMode = false;
                        IsOnNormalMode = true;
                        CanShowLeftButton = true;
                        CanShowRightButton = true;
                        CanShowSortButton = true;

                        TitleSubToolbar = CommonResources.Properties.Resources.sResLabelCallLog;

                        RightButtonContent = CommonResources.Properties.Resources.Clear;

                        LeftButtonContent = CommonResources.Properties.Resources.sResLabelEdit;
                    }
                    break;
                case CurrentScreen.Logs_Edit:
                    // LeftButtonContent is left as it was because the left button is hidden in
                    // Edit.
                    IsOnEditMode = true;
                    IsOnNormalMode = false;
                    CanShowLeftButton = false;
                    CanShowRightButton = true;
                    CanShowSortButton = true;

                    RightButtonContent = CommonResources.Properties.Resources.sResLabelDone;
                    TitleSubToolbar = CommonResources.Properties.Resources.sResLabelCallLog;
                    break;
                case CurrentScreen.Logs_Clear:

                    var sortUC = new ClearCallLogUC();
                    sortUC.Owner = Application.Current.MainWindow;
                    // The dialog is modal, so nothing below runs until it closes; only an explicit
                    // true result clears.
                    var result = sortUC.ShowDialog();

                    if (result == true)
                    {
                        LogCollection.Clear();
                        // Saving the now empty list overwrites the stored history, so the clear
                        // persists across restarts.
                        GeneralUtils.SaveCallHistoryXML(GeneralUtils.GetDefaultDirectory(), LogCollection.ToList());
                        RequestRefreshAutomanagedContactEvt?.Invoke();
                    }


                    // Runs whether or not the user confirmed; this re-enters the handler once for
                    // Main, so CurrentScreen never stays on Logs_Clear.
                    CurrentScreen = CurrentScreen.Logs_Main;
                    break;

               
            };
        }

        private void ExecuteSortCommand()
        {
            ObservableCollection<SortEntry> sortCollections = new ObservableCollection<SortEntry>();
            // The Ids 0 to 3 must match the cases of the switch in ContactsCallLogFilter.
            sortCollections.Add(new SortEntry { Id = 0, Name = CommonResources.Properties.Resources.sAllCalls });
            sortCollections.Add(new SortEntry { Id = 1, Name = CommonResources.Properties.Resources.sResSortItemMissed });
            sortCollections.Add(new SortEntry { Id = 2, Name = CommonResources.Properties.Resources.sResSortItemPlaced });
            sortCollections.Add(new SortEntry { Id = 3, Name = CommonResources.Properties.Resources.sResSortItemReceived });

            SortVM sortVM = new SortVM();
            sortVM.TitlePopup = CommonResources.Properties.Resources.sFilterBy;
            sortVM.IsOnFilterLog = true;
            sortVM.SortCollections = sortCollections;
            // Preselects the filter that is currently in use.
            sortVM.ActiveIndex = _currentSortingActive;

            var sortUC = new SortUC() {DataContext = sortVM};
            sortUC.Owner = Application.Current.MainWindow;
            sortUC.ShowDialog();

            // -1 is taken to mean the popup closed without a choice, so the current filter stays.
            if (sortUC.SelectedID != -1)
                SortLogCollection(sortUC.SelectedID);
        }

        private void ExecuteEditCallLogCommand(Object item)
        {
            var entry = (LogHistoryEntry)item;
            // The phone book is fetched through the event, which the host must have subscribed
            // before this command runs.
            var listOfContacts = GetPhoneBookContactsEvt();
            string originPhone = string.Empty;
            Contact contact= null;
            EditCallLogUC editLogPopup = null;
            // Only a linked entry whose contact still exists in the phone book is prefilled with
            // the phone book's current name; otherwise the name stored on the log entry is used.
            if (entry.ContactId > 0)
            {
                if (listOfContacts.FindIndex(x => x.Id == entry.ContactId) >= 0) {


                    // The original number is kept so the code can tell later whether the user
                    // edited it.
                    originPhone = entry.CallerPhoneNumber;
                    contact = listOfContacts.Single(x => x.Id == entry.ContactId);
                    editLogPopup = new EditCallLogUC(contact.Name, entry.CallerPhoneNumber);
                }
                else
                {
                    editLogPopup = new EditCallLogUC(entry.CallerName, entry.CallerPhoneNumber);

                }

            }
            else
            {

                editLogPopup = new EditCallLogUC(entry.CallerName, entry.CallerPhoneNumber);

            }
            editLogPopup.Owner = Application.Current.MainWindow;
            var dialogResult = editLogPopup.ShowDialog();
            if (dialogResult == true)
            {
                // -1 sends the call as an unlinked number.
                int iContactId = -1;
                if (contact != null)
                {
                    // The contact link survives only if the number is unchanged: contact 7 with
                    // "100" edited to "101" is placed with id -1, while an untouched "100" keeps
                    // id 7.
                    if (string.Compare(originPhone, editLogPopup.Phone) != 0)
                    {
                        iContactId = -1;
                    }
                    else
                    {
                        iContactId = contact.Id;
                    }

                }

               // The parent id is always -1 from this screen.
               ExecuteCallRequestEvt?.Invoke(editLogPopup.Phone, iContactId, -1);
            }
        }

        private void ExecuteLogItemDoubleClickCommand(Object item)
        {
            var clickedEntry = (LogHistoryEntry)item;

            // An unlinked entry has no contact to resolve its name from, so its number and name
            // are handed to the settings before the call request.
            if (clickedEntry.ContactId < 0)
            {
                _generalDialerSettings.CallLogNumber = clickedEntry.CallerPhoneNumber;
                _generalDialerSettings.CallLogDisplayName = clickedEntry.CallerName;
            }


            // In the add-new-call state the pending custom action is reset to none and the
            // active-call item is updated before the call request, which is raised in every case.
            if (_boxManager.EnAppState == AppDialerState.enAddNewCall)
            {
                _boxManager.EnCustomUserUIaction = CustomUserUIactions.enNoneAction;
                UpdateActiveCallItemForAddNewCallActionEvt?.Invoke(clickedEntry.CallerPhoneNumber,clickedEntry.ContactId,-1);
            }
            ExecuteCallRequestEvt?.Invoke(clickedEntry.CallerPhoneNumber,clickedEntry.ContactId,-1);
        }
        #endregion

        private void InitSourceViewHandler()
        {

            // GetDefaultView returns the view shared by every binding to this collection, so the
            // grouping and filter set here apply to all of them.
            CallLogsSource = CollectionViewSource.GetDefaultView(LogCollection) as ListCollectionView;
            // DeferRefresh holds back the refresh until the using block ends, so the changes below
            // cost one refresh instead of one each.
            using (CallLogsSource.DeferRefresh())
            {
                CallLogsSource.GroupDescriptions.Clear();
                // Groups by the GroupDate string, so an entry shows under the right header only
                // after UpdateDateFormat has filled it.
                CallLogsSource.GroupDescriptions.Add(new PropertyGroupDescription("GroupDate"));
                // Newest calls come first because the sort is descending on the start time.
                CallLogsSource.SortDescriptions.Add(new SortDescription("DtInitiationtime", ListSortDirection.Descending));
                CallLogsSource.IsLiveFiltering = true;
                CallLogsSource.Filter = ContactsCallLogFilter;
            }
        }

        private bool ContactsCallLogFilter(object item)
        {
            // The search box holds the sSearch placeholder set by InitDefaultData, so that text
            // counts as no search, just like an empty or null value.
            if (SearchContent == "" || string.IsNullOrEmpty(SearchContent) || string.Compare(SearchContent, CommonResources.Properties.Resources.sSearch) ==0)
            {
                if (_currentSortingActive != -1)
                {

                    switch (_currentSortingActive)
                    {
                        // Ids match the sort popup: 0 all, 1 missed, 2 placed, 3 incoming.
                        case 0:
                            return true;
                        case 1:
                            return (item as LogHistoryEntry).EnCallHistoryType == CallHistoryType.enMissed;

                        case 2:
                            return (item as LogHistoryEntry).EnCallHistoryType == CallHistoryType.enPlaced;

                        case 3:
                            return (item as LogHistoryEntry).EnCallHistoryType == CallHistoryType.enIncoming;

                        default:
                            return true;
                    }
                }
                return true;

            }
            else
            {
                bool match = true;
                   
                // Only the caller name is searched, case-insensitively and anywhere within it:
                // "ann" matches "Joanne", while the phone number is never matched.
                match = ((item as LogHistoryEntry).CallerName.IndexOf(SearchContent, StringComparison.OrdinalIgnoreCase) >= 0);

                // The type filter is combined with the name match by AND; a missed call from
                // "Joanne" with "ann" typed shows under filter 1 but not under filter 2.
                if (_currentSortingActive != -1)
                {

                    switch (_currentSortingActive)
                    {
                        case 0:
                            return match;
                        case 1:
                            return (item as LogHistoryEntry).EnCallHistoryType == CallHistoryType.enMissed && match;

                        case 2:
                            return (item as LogHistoryEntry).EnCallHistoryType == CallHistoryType.enPlaced && match;

                        case 3:
                            return (item as LogHistoryEntry).EnCallHistoryType == CallHistoryType.enIncoming && match;

                        default:
                            return match;
                    }
                }

                return match;

            }

        }

        public void InitDefaultData()
        {
            // Starts the search box on the placeholder, which the filter treats as empty.
            SearchContent = CommonResources.Properties.Resources.sSearch;
            TitleSubToolbar = CommonResources.Properties.Resources.sResLabelCallLog;
            // Setting the state fills in the toolbar through ScreenStateChangedHandler.
            CurrentScreen = CurrentScreen.Logs_Main;
        }

        public void GenerateCallLogByActiveCall(ActiveCall activeCall)
        {
            // A dialing call is kept even with an unknown type because it is logged as placed
            // below.
            if (activeCall.EnCallHistoryType == CallHistoryType.enUnknown && activeCall.EnLinePartyState != LinePartyState.enDIALING)
            {
                // Nothing to do with unknwon call type and call with different state from dialing. 
            }
            else {
                // Reference to PEER2PEER-327 :
                // CallLog only generate if call phone number not empty.
                // Facts:
                // In case of interrupt dialing before the ringing state and the dialing state is not ended yet , the platform will report incoming call to dialer.
                // but the phone number is NULL, due to is not exist yet.
                if (!string.IsNullOrEmpty(activeCall.CallPhone))
                {
                    LogHistoryEntry item = new LogHistoryEntry();
                    // since the CT4 doesn't have ID property assosiate with the logs , we need generate it by our-self.
                    item.Id = _generalDialerSettings.NextCallLogID++;
                    item.ContactId = activeCall.ContactId;
                    item.CallerName = activeCall.CallName;
                    item.CallerPhoneNumber = activeCall.CallPhone;
                    // Uses only the first timer of the call, so LstCallTimer must hold at least
                    // one entry.
                    item.CallDuration = activeCall.LstCallTimer[0].DurationInSeconds;
                    item.CompanyName = activeCall.CompanyName;
                    // Handling missing DtInitiationtime on the Platform side.
                    if (DateTime.MinValue == activeCall.CallInitiationTimeStamp)
                    {
                        // The start is worked back from the end time: a 90-second call ending at
                        // 10:05:00 is logged as starting at 10:03:30.
                        if (item.CallDuration > 0)
                        {
                            item.DtInitiationtime = DateTime.Now.AddSeconds(-1 * item.CallDuration);
                            Console.WriteLine("End call. Begin at : " + item.DtInitiationtime.ToString("dd/MM/yyyy"));
                        }
                        else {
                            item.DtInitiationtime = DateTime.Now;
                            Console.WriteLine("End call. Begin at : " + item.DtInitiationtime.ToString("dd/MM/yyyy"));
                        }
                    }
                    else {
                        item.DtInitiationtime = activeCall.CallInitiationTimeStamp;
                        Console.WriteLine("End call. Begin at : " + item.DtInitiationtime.ToString("dd/MM/yyyy"));
                    }
                    
                    // A call still in the dialing state is always logged as placed, whatever type
                    // the call reports.
                    if (  activeCall.EnLinePartyState == LinePartyState.enDIALING)
                    {
                        item.EnCallHistoryType = CallHistoryType.enPlaced;
                    }
                    else {
                        item.EnCallHistoryType = activeCall.EnCallHistoryType;
                    }
                    


                    LogCollection.Add(item);

                    // The whole list is rewritten to XML on each new entry.
                    GeneralUtils.SaveCallHistoryXML(GeneralUtils.GetDefaultDirectory(), LogCollection.ToList());
                }
            }

            // Runs even when no entry was added; CallLogsSource must already exist by this point.
            CallLogsSource.Refresh();
            RequestRefreshAutomanagedContactEvt?.Invoke();
        }

        public void SortLogCollection(int selectedSorting)
        {
            // The index is read by ContactsCallLogFilter, and the refresh reapplies it to every
            // entry.
            _currentSortingActive = selectedSorting;


            CallLogsSource.Refresh();
        }

        internal void LoadCallLogsData(List<LogHistoryEntry> logHistoryEntries)
        {
            // The entries are copied into a new collection, and the setter builds a fresh view for
            // it.
            LogCollection = new ObservableCollection<LogHistoryEntry>(logHistoryEntries);
        }

        public void RefeshView()
        {
            // The view may not exist yet if LogCollection was never accessed.
            if (CallLogsSource != null)
                CallLogsSource.Refresh();

        }

        internal void UpdateCallLogs(Contact editedContact)
        {

            try
            {
                // Every entry linked to the edited contact takes the contact's current name and
                // number, and the history is saved again.
                foreach (var entry in LogCollection.Where(x => x.ContactId == editedContact.Id))
                {

                    entry.CallerName = editedContact.RepresntingName;
                    entry.CallerPhoneNumber = editedContact.PhoneNumber;
                }
                GeneralUtils.SaveCallHistoryXML(GeneralUtils.GetDefaultDirectory(), LogCollection.ToList());
            }
            catch (Exception) { }
        }

        public void RefreshLayout()
        {
            // Reapplies toolbar text and visibility for the current state, for instance after
            // _boxManager's action has changed.
            ScreenStateChangedHandler(CurrentScreen);
        }

        public void UITransition(bool doRefresh)
        {
            // Without a refresh, the screen is forced to Main only while an add-call or transfer
            // action is active, so the toolbar switches into cancel mode.
            if (doRefresh == false)
            {
                // For prototype, the transfer call landing here , but for production we already moved to dedicated channel.

                if (_boxManager.EnCustomUserUIaction == CustomUserUIactions.enAddCall ||
                      _boxManager.EnCustomUserUIaction == CustomUserUIactions.enAssignedTransfer ||
                      _boxManager.EnCustomUserUIaction == CustomUserUIactions.enBlindTransfer)
                {
                    CurrentScreen = CurrentScreen.Logs_Main;
                  
                }

            }
            else
            {
                RefreshLayout();
            }
        }
    }
}
