/*
 * Drives the phone book screen of a WPF dialer. It keeps the contacts in an observable collection
 * and exposes a filtered, grouped and sorted ListCollectionView over it, plus the group letters
 * taken from that view. Every assignment to CurrentScreen runs ScreenStateChangedHandler, which
 * sets the toolbar title, the button labels and which buttons are visible, based on the screen and
 * on the box manager's current user action. Adding and editing are handed to a fresh
 * AddEditContactVM, and its save and cancel events bring control back here. Changes are written to
 * the contacts XML, and the view raises events so its owner can place calls.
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
using Common.Dialogs;

using WindowsDialer.Screen.AddEditContact.ViewModel;
using WindowsDialer.ShareModel;
using WindowsDialer.Utils;
using CommonResources.Properties;

namespace WindowsDialer.Screen.PhoneBook.ViewModel
{
    public class PhoneBookVM : SimpleViewModelBase
    {

        #region notification

        /// <summary>
        /// The parentID argument carries the contact's ParentId only in the add-new-call path; the
        /// idle, telco and off-hook paths pass -1.
        /// </summary>
        public delegate void ExecuteCallRequestHandler(string number, int contactID, int parentID);
        public delegate void SelectContactCallForwardByDoubleClickRequestHandler(Contact contact);
        public delegate void CancelCallForwardingSelectionRequestHandler();
        public delegate void ContactChangedDelegate(Contact contact);

        /// <summary>
        /// Each event below is raised only after a null check, so with no subscriber the matching
        /// action simply does nothing here.
        /// </summary>
        public event CancelCallForwardingSelectionRequestHandler CancelCallForwardingSelectionRequestEvt;
        public event SelectContactCallForwardByDoubleClickRequestHandler SelectContactCallForwardByDoubleClickRequestEvt;
        public event ExecuteCallRequestHandler ExecuteCallRequestEvt;
        /// <summary>
        /// Uses the same signature as ExecuteCallRequestEvt and is raised just before it, with the
        /// same arguments, when a contact is double-clicked during the add-new-call state.
        /// </summary>
        public event ExecuteCallRequestHandler UpdateActiveCallItemForAddNewCallActionEvt;
        public event ContactChangedDelegate UpdateEditContactRequestEvt;
        public event ContactChangedDelegate DeletedContactEvt;
        #endregion

        #region Disposable

        /// <summary>
        /// Both pairs of handlers are removed because the same AddEditContactVM property may have
        /// been wired for add mode or for edit mode; removing a handler that was never attached
        /// leaves a C# event unchanged.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (AddEditContactVM != null)
            {
                AddEditContactVM.CancelAddEditContactEvt -= CancelAddEditContactHandler;
                AddEditContactVM.SaveAddEditContactEvt -= SaveAddContactHandler;

                AddEditContactVM.CancelAddEditContactEvt -= CancelEditContactHandler;
                AddEditContactVM.SaveAddEditContactEvt -= SaveEditContactHandler;

                // The child view model is disposed here, so the phone book owns the add/edit view
                // model it created last.
                AddEditContactVM.Dispose();
            }

            base.Dispose(disposing);
        }

        #endregion

        #region constructor
        private ILogger _logger = new Logger(typeof(PhoneBookVM));
        /// <summary>
        /// Only records the stored sort choice as an integer; the view is not sorted until
        /// SortPhoneBookContacts runs, which also needs ContactsSource to exist.
        /// </summary>
        public PhoneBookVM(GeneralDialerSettings generalDialerSettings, TelvevanBoxManager boxManager)
        {
            _generalDialerSettings = generalDialerSettings;
            _currentSortingActive = (int)generalDialerSettings.EnSortPhoneBookBy;
            _boxManager = boxManager;
        }
        #endregion

        #region properties

        /// <summary>
        /// Replaced by a new instance each time the add or edit page opens, so the view binds to
        /// whichever child view model was created last.
        /// </summary>
        public AddEditContactVM AddEditContactVM
        {
            get { return _addEditContactVM; }
            set 
            { 
                _addEditContactVM = value;
                RaisePropertyChanged("AddEditContactVM");
            }
        }

        /// <summary>
        /// The default collection view of Contacts; InitSourceViewHandler builds it again whenever
        /// the collection instance changes.
        /// </summary>
        public ListCollectionView ContactsSource
        {
            get { return _contactsSource; }
            set 
            { 
                _contactsSource = value;
                RaisePropertyChanged("ContactsSource");
            }
        }

        /// <summary>
        /// Getter and setter both rebuild the view, so ContactsSource and the group letters always
        /// follow the current collection instance.
        /// </summary>
        public ObservableCollection<Contact> Contacts
        {
            get
            {
                // Lazy creation: the first read, including the foreach in SortPhoneBookContacts,
                // builds an empty collection together with its grouped, filtered view.
                if (_contacts == null)
                {
                    _contacts = new ObservableCollection<Contact>();
                    InitSourceViewHandler();
                }
                return _contacts;
            }

           set
            {
                _contacts = value;
                InitSourceViewHandler();
                RaisePropertyChanged("Contacts");
            }
        }

        /// <summary>
        /// Holds the contacts checked through CheckedAddModeCommand; created lazily and cleared
        /// each time the main screen enters an add-call or transfer layout. Its setter raises no
        /// change notification.
        /// </summary>
        public ObservableCollection<Contact> ContactsToAdd{
            get
            {
                if (_contactsToAdd == null)
                {
                    _contactsToAdd = new ObservableCollection<Contact>();
                }
                return _contactsToAdd;
            }
            set
            {
                _contactsToAdd = value;
            }
        }

        public ObservableCollection<string> ContactGroupLetters
        {
            get 
            {
                return contactGroupLetters;
            }
            set 
            {
                contactGroupLetters = value;
                RaisePropertyChanged("ContactGroupLetters");
            }
        }

        /// <summary>
        /// The setter raises no PropertyChanged for itself; instead every assignment, even of the
        /// same value, re-applies the toolbar layout through ScreenStateChangedHandler.
        /// </summary>
        public CurrentScreen CurrentScreen
        {
            get { return _currentScreen; }
            set
            {
                _currentScreen = value;
                ScreenStateChangedHandler(value);
            }
        }

        public string TitleSubToolbar
        {
            get
            {
                return _titleSubToolbar;
            }
            set
            {
                _titleSubToolbar = value;
                RaisePropertyChanged("TitleSubToolbar");
            }
        }

        public string LeftButtonContent
        {
            get { return _leftButtonContent; }
            set
            {
                _leftButtonContent = value;
                RaisePropertyChanged("LeftButtonContent");
            }
        }
        public string RightButtonContent
        {
            get { return _rightButtonContent; }
            set
            {
                _rightButtonContent = value;
                RaisePropertyChanged("RightButtonContent");
            }
        }

        /// <summary>
        /// Refreshing the view makes ContactsFilter run again for every contact, so the list
        /// follows each change to the search text.
        /// </summary>
        public string SearchContent
        {
            get { return _searchContent; }
            set
            {
                _searchContent = value;
                // The view may not exist yet if Contacts has never been read, hence the null
                // check.
                if (ContactsSource != null)
                    ContactsSource.Refresh();
                RaisePropertyChanged("SearchContent");
            }
        }

        public bool IsOnCallForwardingSelection
        {
            get { return _isOnCallForwardingSelection; }
            set
            {
                // The field is set before CurrentScreen is changed, because
                // ScreenStateChangedHandler reads this flag to choose the call-forwarding layout
                // (Cancel on the left, no right button).
                _isOnCallForwardingSelection = value;
                if (value)
                {
                    CurrentScreen = CurrentScreen.PhoneBook_Main;
                }
                RaisePropertyChanged("IsOnCallForwardingSelection");
            }
        }

        public bool ShowMainLayout
        {
            get { return _showMainLayout; }
            set { 
                _showMainLayout = value;
                RaisePropertyChanged("ShowMainLayout");
            }
        }
        public bool CanShowSortButton
        {
            get { return _canShowSortButton; }
            set
            {
                _canShowSortButton = value;
                RaisePropertyChanged("CanShowSortButton");
            }
        }
        public bool CanShowLeftButton
        {
            get { return _canShowLeftButton; }
            set {
                _canShowLeftButton = value;
                RaisePropertyChanged("CanShowLeftButton");
            }
        }
        public bool CanShowRightButton
        {
            get { return _canShowRightButton; }
            set
            {
                _canShowRightButton = value;
                RaisePropertyChanged("CanShowRightButton");
            }
        }
        public bool IsOnEditMode
        {
            get { return _isOnEditMode; }
            set 
            { 
                _isOnEditMode = value;
                RaisePropertyChanged("IsOnEditMode");
            }
        }
        public bool IsOnNormalMode
        {
            get { return _isOnNormalMode; }
            set
            {
                _isOnNormalMode = value;
                RaisePropertyChanged("IsOnNormalMode");
            }
        }
        #endregion

        #region commands

        /// <summary>
        /// Each command is built lazily once and cached; its can-execute predicate returns true, so
        /// the bound buttons are never disabled by the command itself.
        /// </summary>
        ICommand _leftButtonCommand;
        public ICommand LeftButtonCommand
        {
            get
            {
                if (_leftButtonCommand == null)
                {
                    _leftButtonCommand = new RelayCommand(p => this.ExecuteLeftButtonClicked(),
                                                            p => true);
                }
                return _leftButtonCommand;
            }
        }

        ICommand _rightButtonCommand;
        public ICommand RightButtonCommand
        {
            get
            {
                if (_rightButtonCommand == null)
                {
                    _rightButtonCommand = new RelayCommand(p => this.ExecuteRightButtonClicked(),
                                                            p => true);
                }
                return _rightButtonCommand;
            }
        }
        ICommand _removeContactCommand;
        public ICommand RemoveContactCommand
        {
            get
            {
                if (_removeContactCommand == null)
                {
                    // The command parameter is expected to be the Contact bound to the row; the
                    // handlers cast it directly.
                    _removeContactCommand = new RelayCommand(p => ExecuteRemoveContactCommand(p),
                                                              p => true);
                }

                return _removeContactCommand;
            }
        }

        ICommand _editContactCommand;
        public ICommand EditContactCommand
        {
            get
            {
                if (_editContactCommand == null)
                {
                    _editContactCommand = new RelayCommand(p => ExecuteEditContactCommand(p),
                                                            p => true);
                }
                return _editContactCommand;
            } 
        }

        ICommand _sortButtonCommand;
        public ICommand SortButtonCommand
        {
            get
            {
                if (_sortButtonCommand == null)
                {
                    _sortButtonCommand = new RelayCommand(p => ExecuteSortCommand(),
                                                            p => true);
                }
                return _sortButtonCommand;
            }
        }

        ICommand _checkedAddModeCommand;
        public ICommand CheckedAddModeCommand
        {
            get
            {
                if (_checkedAddModeCommand == null)
                {
                    _checkedAddModeCommand = new RelayCommand(p => ExecuteCheckedAddModeCommand(p),
                                                            p => true);
                }
                return _checkedAddModeCommand;
            }
        }

        ICommand _phoneBookItemDoubleClickCommand;
        public ICommand PhoneBookItemDoubleClickCommand
        {
            get
            {
                if (_phoneBookItemDoubleClickCommand == null)
                {
                    _phoneBookItemDoubleClickCommand = new RelayCommand(param => ExecutePhoneBookItemDoubleClickCommand(param),
                                                        param => true);
                }

                return _phoneBookItemDoubleClickCommand;
            }
        }
        #endregion

        #region data

        private ObservableCollection<Contact> _contacts;
        private string _leftButtonContent;
        private string _rightButtonContent;
        private string _searchContent;
        private string _titleSubToolbar;

        private bool _isOnEditMode;
        private bool _isOnNormalMode;
        private bool _isOnCallForwardingSelection;

        private bool _canShowLeftButton;
        private bool _canShowRightButton;
        private bool _canShowSortButton;

        private ObservableCollection<Contact> _Contacts;

        private bool _showMainLayout;
        private CurrentScreen _currentScreen;

        private ObservableCollection<Contact> _contactsToAdd;

        /// <summary>
        /// Integer key of the active sort, matching the cases of SortPhoneBookContacts; reused
        /// whenever the list is re-sorted after an add, delete or import.
        /// </summary>
        private int _currentSortingActive;
        private GeneralDialerSettings _generalDialerSettings;
        private AddEditContactVM _addEditContactVM;
        private ListCollectionView _contactsSource;
        /// <summary>
        /// Created eagerly, so bindings start with an empty letter list rather than null.
        /// </summary>
        private ObservableCollection<string> contactGroupLetters = new ObservableCollection<string>();

        /// <summary>
        /// Supplies the current application state, the pending user action and the socket used by
        /// the right button during add-call and transfer.
        /// </summary>
        private TelvevanBoxManager _boxManager;
        #endregion

        #region command execution method

        /// <summary>
        /// Left Button can be cancel or edit, depending on the state
        /// </summary>
        private void ExecuteLeftButtonClicked()
        {
            // In PhoneBook_Edit the left button is hidden (ScreenStateChangedHandler sets
            // CanShowLeftButton to false), so that case does nothing.
            switch (CurrentScreen)
            {
                case CurrentScreen.PhoneBook_Main:
                    if (IsOnCallForwardingSelection)
                    {
                        // The flag is cleared before the event is raised, so any handler sees the
                        // selection already ended.
                        IsOnCallForwardingSelection = false;
                        if (CancelCallForwardingSelectionRequestEvt != null)
                            CancelCallForwardingSelectionRequestEvt();
                    }
                    else
                    {
                        // Outside forwarding selection the left button is labelled Edit, so
                        // clicking it switches the list into edit mode.
                        CurrentScreen = CurrentScreen.PhoneBook_Edit;
                    }
                    break;

                case CurrentScreen.PhoneBook_Add:
                    CurrentScreen = CurrentScreen.PhoneBook_Main;
                    break;

                case CurrentScreen.PhoneBook_Edit:
                    break;
            }
        }

        private void ExecuteRightButtonClicked()
        {
            switch (CurrentScreen)
            {
                //Opening the Add contact page when you click on Add button
                case CurrentScreen.PhoneBook_Main:
                    // During add-call or a transfer the right button is labelled Cancel, and a
                    // click sends a key-party command over the box socket instead of opening the
                    // add page.
                    CustomUserUIactions customUserUIaction = this._boxManager.EnCustomUserUIaction;
                    if (customUserUIaction == CustomUserUIactions.enAddCall
                        || customUserUIaction == CustomUserUIactions.enAssignedTransfer
                        || customUserUIaction == CustomUserUIactions.enBlindTransfer)
                    {
                        // The command text is followed by a single space and the off-hook line's
                        // party id; the second argument is passed as true to the send call.
                        this._boxManager._Socket_SendMessage(CmdProvider.getKeyPartyCmd(1, DialerPhoneType.enVoIP)+" "+this._boxManager.OffHookLinePartyId.ToString(), true);
                    }
                    else
                    {
                        // The screen is changed first so the state is PhoneBook_Add before the add
                        // view model is built and the main layout hidden.
                        CurrentScreen = CurrentScreen.PhoneBook_Add;
                        ShowAddContactView();
                    }
                    break;

                //Clicked from the Edit or Add Page
                case CurrentScreen.PhoneBook_Edit:
                    // In edit mode the right button reads Done, so this leaves edit mode and
                    // restores the normal main layout.
                    CurrentScreen = CurrentScreen.PhoneBook_Main;
                    break;

                case CurrentScreen.PhoneBook_Add:
                    CurrentScreen = CurrentScreen.PhoneBook_Main;
                    break;
            }
        }


        /// <summary>
        /// Manage the state of the screen, show the right buttons, the dropdown menu
        /// the subtitle by taking into account the state
        /// </summary>
        /// <param name="changedTo"></param>
        private void ScreenStateChangedHandler(CurrentScreen changedTo)
        {
            // Only PhoneBook_Edit and PhoneBook_Main change anything; other states such as
            // PhoneBook_Add leave the toolbar as it was, and the add page is shown by
            // ShowAddContactView hiding the main layout.
            switch (changedTo)
            {
                case CurrentScreen.PhoneBook_Edit:
                    // LeftButtonContent is not touched here, so it keeps its previous text while
                    // the button is hidden.
                    IsOnEditMode = true;
                    IsOnNormalMode = false;
                    CanShowLeftButton = false;
                    CanShowRightButton = true;
                    CanShowSortButton = true;
                    RightButtonContent = Resources.sResLabelDone;
                    TitleSubToolbar = Resources.sPhoneBook;
                    break;
                case CurrentScreen.PhoneBook_Main:
                    {
                        // The box manager's pending action is read on each change, so
                        // RefreshLayout can redraw the toolbar after that action changes
                        // elsewhere.
                        CustomUserUIactions customUserUIaction = this._boxManager.EnCustomUserUIaction;
                        if (customUserUIaction == CustomUserUIactions.enAddCall
                            || customUserUIaction == CustomUserUIactions.enAssignedTransfer
                            || customUserUIaction == CustomUserUIactions.enBlindTransfer)
                        {
                            
                            // This branch does not set ShowMainLayout, so callers that come back
                            // from a hidden layout set it themselves, as the cancel handlers do.
                            IsOnEditMode = false;
                            IsOnNormalMode = true;
                            CanShowLeftButton = false;
                            CanShowRightButton = true;
                            CanShowSortButton = false;
                            //Status value to show on the next contact selected
                            ContactsToAdd.Clear();
                            if (customUserUIaction == CustomUserUIactions.enAddCall)
                            {
                                TitleSubToolbar = CustomUserUIactions.enAddCall.GetDescription();
                            }
                            else if (customUserUIaction == CustomUserUIactions.enAssignedTransfer)
                            {
                                TitleSubToolbar = Resources.sCaptionAssistedCallTransfer;
                            }
                            else if (customUserUIaction == CustomUserUIactions.enBlindTransfer)
                            {
                                TitleSubToolbar = Resources.sCaptionBlindCallTransfer;
                            }
                            RightButtonContent = Resources.sResLabelCancel;
                            // The left button is hidden and its label blanked in these modes; the
                            // right button's Cancel is handled in ExecuteRightButtonClicked.
                            LeftButtonContent = "";
                        }
                        else
                        {
                            if (IsOnCallForwardingSelection)
                            {
                                // Forwarding selection keeps only a Cancel on the left; a contact
                                // is picked by double-click instead of a right button.
                                IsOnEditMode = false;
                                IsOnNormalMode = true;
                                CanShowLeftButton = true;
                                CanShowRightButton = false;
                                CanShowSortButton = true;
                                TitleSubToolbar = Resources.sPhoneBook;
                                RightButtonContent = "";
                                LeftButtonContent = Resources.sResLabelCancel;
                                ShowMainLayout = true;
                            }
                            else
                            {
                                IsOnEditMode = false;
                                IsOnNormalMode = true;
                                CanShowLeftButton = true;
                                CanShowRightButton = true;
                                CanShowSortButton = true;
                                TitleSubToolbar = Resources.sPhoneBook;
                                RightButtonContent = Resources.sResLabelAdd;
                                LeftButtonContent = Resources.sResLabelEdit;
                                ShowMainLayout = true;
                            }
                        }
                        break;
                    }
            }
        }




        /// <summary>
        /// Return the displayed group groups
        /// </summary>
        /// <param name="groups"></param>
        private void UpdateGroupLetter(ReadOnlyObservableCollection<object> groups)
        {
            // A null group collection leaves the current letters unchanged rather than clearing
            // them.
            if (groups != null)
            {
                // The letters are rebuilt from scratch each time, in the order the view lists its
                // top-level groups.
                ContactGroupLetters.Clear();
                foreach (object g in groups)
                {
                    CollectionViewGroup group = g as CollectionViewGroup;
                    if (group != null)
                    {
                        // Group names are compared as strings, so two groups whose names print the
                        // same produce one letter.
                        if (!ContactGroupLetters.Contains(group.Name.ToString()))
                        {
                            ContactGroupLetters.Add(group.Name.ToString());
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Change of the Edit Mode screen
        /// </summary>
        /// <param name="screen"></param>
        internal void NavigateToScreen(CurrentScreen screen)
        {
            // Goes through the property so the toolbar layout is reapplied for the new screen.
            this.CurrentScreen = screen;
        }

        /// <summary>
        /// Update state of the the screen
        /// </summary>
        public void RefreshLayout()
        {
            // Re-runs the layout for the unchanged screen, for example after the box manager's
            // pending action has changed.
            ScreenStateChangedHandler(CurrentScreen);
        }

        private void ExecuteRemoveContactCommand(object item)
        {
            Contact contact = (Contact)item;
            string strMessage = string.Format(Resources.sDeleteContactConfirm, contact.Name);
            // ShowDialog returns a nullable bool, so only an explicit true confirms; false or null
            // leaves the contact in place.
            if (new Popups.ClearCallLogs.ClearCallLogUC(strMessage) { Owner = System.Windows.Application.Current.MainWindow }.ShowDialog() == true)
            {
                try
                {
                    // Re-sorting after the removal also recomputes the group letters, so a letter
                    // disappears when its last contact is deleted.
                    Contacts.Remove(contact);
                    SortPhoneBookContacts(_currentSortingActive);
                    // The whole list is written out again, not only the change; DeletedContactEvt
                    // runs after the save, so a failed save logs the exception and skips the
                    // event.
                    GeneralUtils.SaveContactsXML(GeneralUtils.GetDefaultDirectory(), Contacts.ToList<Contact>());
                    if (DeletedContactEvt != null)
                        DeletedContactEvt(contact);
                }
                catch (Exception ex)
                {
                    _logger.LogException(ex);
                }
            }
        }

        private void ExecuteSortCommand()
        {
            // Six choices, ascending and descending for first name, last name and company; each Id
            // is a SortPhoneBookBy value cast to int and later passed straight to
            // SortPhoneBookContacts.
            ObservableCollection<SortEntry> lstSort = new ObservableCollection<SortEntry>();
            lstSort.Add(new SortEntry() { Id = (int)SortPhoneBookBy.enFirstName, Name = Resources.sResSortItemFirstName, Description = "A-Z" });
            lstSort.Add(new SortEntry() { Id = (int)SortPhoneBookBy.enFirstNameDescend, Name = Resources.sResSortItemFirstName, Description = "Z-A" });
            lstSort.Add(new SortEntry() { Id = (int)SortPhoneBookBy.enLastName, Name = Resources.sResSortItemLastName, Description = "A-Z" });
            lstSort.Add(new SortEntry() { Id = (int)SortPhoneBookBy.enLastNameDescend, Name = Resources.sResSortItemLastName, Description = "Z-A" });
            lstSort.Add(new SortEntry() { Id = (int)SortPhoneBookBy.enCompany, Name = Resources.sResSortItemCompany, Description = "A-Z" });
            lstSort.Add(new SortEntry() { Id = (int)SortPhoneBookBy.enCompanyDescend, Name = Resources.sResSortItemCompany, Description = "Z-A" });

            Popups.Sort.ViewModel.SortVM sortVM = new Popups.Sort.ViewModel.SortVM();
            sortVM.TitlePopup = Resources.sResLabelSortBy;
            sortVM.IsOnFilterLog = false;
            sortVM.SortCollections = lstSort;

            // Highlights the row of the active sort; an id not among the six rows falls back to
            // row 0.
            sortVM.ActiveIndex = GetIndexByID(_currentSortingActive);

            Popups.Sort.View.SortUC sort = new Popups.Sort.View.SortUC() { DataContext = sortVM };
            sort.Owner = System.Windows.Application.Current.MainWindow;
            sort.ShowDialog();

            // A SelectedID of -1 means the popup closed without a choice, so the current sort
            // stays.
            if (sort.SelectedID != -1)
            {
                SortPhoneBookContacts(sort.SelectedID);
            }
        }

        /// <summary>
        /// Turns a sort id into the popup row index through fRowSort; any id not listed here, such
        /// as enCallFrequency, maps to row 0.
        /// </summary>
        private int GetIndexByID(int idEntry)
        {
            switch (idEntry)
            {
                case (int)(SortPhoneBookBy.enFirstName):
                    return (int)fRowSort.FR_FIRST_SORT_BY_FIRST_NAME;
                case (int)(SortPhoneBookBy.enLastName):
                    return (int)fRowSort.FR_FIRST_SORT_BY_LAST_NAME;
                case (int)(SortPhoneBookBy.enCompany):
                    return (int)fRowSort.FR_FIRST_SORT_BY_COMPANY;
                case (int)(SortPhoneBookBy.enFirstNameDescend):
                    return (int)fRowSort.FR_FIRST_SORT_BY_FIRST_NAME_REVERSE;
                case (int)(SortPhoneBookBy.enLastNameDescend):
                    return (int)fRowSort.FR_FIRST_SORT_BY_LAST_NAME_REVERSE;
                case (int)(SortPhoneBookBy.enCompanyDescend):
                    return (int)fRowSort.FR_FIRST_SORT_BY_COMPANY_REVERSE;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Initialize the filter and sort of the contact list
        /// </summary>
        private void InitSourceViewHandler()
        {
            // GetDefaultView returns the shared default view of the collection, and for an
            // ObservableCollection that view is a ListCollectionView, which is what makes the cast
            // valid.
            ContactsSource = (ListCollectionView)CollectionViewSource.GetDefaultView(Contacts);


            // DeferRefresh groups the grouping and filter changes into a single refresh when the
            // block is disposed.
            using (ContactsSource.DeferRefresh())
            {
                ContactsSource.GroupDescriptions.Clear();
                // Contacts are grouped by their GroupLetter property; these group names feed
                // ContactGroupLetters.
                ContactsSource.GroupDescriptions.Add(new PropertyGroupDescription("GroupLetter"));
                ContactsSource.IsLiveFiltering = true;
                ContactsSource.Filter = new Predicate<object>(ContactsFilter);
            }

            // Runs after the deferred block has ended, so Groups already reflects the new grouping
            // and filter.
            UpdateGroupLetter(this.ContactsSource.Groups);
        }

        private void ExecuteEditContactCommand(object item)
        {
            Contact contactToEdit = (Contact)item;
            ShowEditContactView(contactToEdit);
        }


        /// <summary>
        /// add/remove contact to the collection to multi Add
        /// </summary>
        /// <param name="item"></param>
        private void ExecuteCheckedAddModeCommand(object item)
        {
            Contact contact = (Contact)item;
            // Toggles membership: checking the same contact a second time removes it from the
            // multi-add set.
            if (ContactsToAdd.Contains(contact))
            {
                ContactsToAdd.Remove(contact);
            }
            else
            {
                ContactsToAdd.Add(contact);
            }
        }

        /// <summary>
        /// Filter the contact list by the search
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        private bool ContactsFilter(object item)
        {
            // The localized search placeholder that InitDefaultData puts in the box counts as
            // empty, so the full list shows until real text is typed.
            if (string.IsNullOrEmpty(SearchContent) || string.Compare(SearchContent, Resources.sSearch) == 0)
            {
                return true;
            }
            Contact c = item as Contact;
            // Case-insensitive substring match on Name: with search text "an", names "Ana" and
            // "Dan" pass and "Bob" is filtered out.
            return (c.Name.IndexOf(SearchContent, StringComparison.OrdinalIgnoreCase) >= 0 ? true : false);
        }

        private void ShowAddContactView()
        {
            // A new add-mode instance each time, given its own list copy: adding to or removing
            // from that list leaves Contacts unchanged, while the Contact objects themselves are
            // shared.
            AddEditContactVM = new AddEditContactVM(_generalDialerSettings, true);
            AddEditContactVM.Contacts = new List<Contact>(Contacts);
            AddEditContactVM.CancelAddEditContactEvt += CancelAddEditContactHandler;
            AddEditContactVM.SaveAddEditContactEvt += SaveAddContactHandler;
            // Called after the handlers are attached; hiding the main layout is what brings the
            // add page into view.
            AddEditContactVM.InitDefaultData();
            ShowMainLayout = false;
        }

        private void ShowEditContactView(Contact contact)
        {
            AddEditContactVM = new AddEditContactVM(_generalDialerSettings, false);
            // Contact details are loaded before the list copy is assigned; unlike add mode,
            // InitDefaultData is not called.
            AddEditContactVM.LoadContactDetailForEditing(contact);
            AddEditContactVM.Contacts = new List<Contact>(Contacts);
            
            AddEditContactVM.CancelAddEditContactEvt += CancelEditContactHandler;
            AddEditContactVM.SaveAddEditContactEvt += SaveEditContactHandler;
            ShowMainLayout = false;
        }


        private void SaveAddContactHandler(Contact savedContact)
        {
            // The screen goes back to Main first, which in the normal and forwarding branches also
            // sets ShowMainLayout to true, before the new contact is inserted.
            CurrentScreen = CurrentScreen.PhoneBook_Main;
            AddNewContact(savedContact);
            // Speed dials are reconciled before saving, so the XML already holds any speed-dial
            // numbers taken away from other contacts.
            UpdateContactSpeedDials(savedContact);
            GeneralUtils.SaveContactsXML(GeneralUtils.GetDefaultDirectory(), Contacts.ToList<Contact>());
        }


        private void SaveEditContactHandler(Contact savedContact)
        {
            // The main layout is shown explicitly because the PhoneBook_Edit branch of
            // ScreenStateChangedHandler does not set ShowMainLayout.
            ShowMainLayout = true;
            CurrentScreen = CurrentScreen.PhoneBook_Edit;
            UpdateContacts(savedContact);
            GeneralUtils.SaveContactsXML(GeneralUtils.GetDefaultDirectory(), Contacts.ToList<Contact>());

            // Raised after the save so subscribers see the edited contact already stored.
            if (UpdateEditContactRequestEvt != null)
                UpdateEditContactRequestEvt(savedContact);
        }

        /// <summary>
        /// Gives each positive speed-dial number to one contact: every entry of another contact
        /// that uses a number of the saved contact is reset to 0. Example: saved contact has speed
        /// dial 3; another contact's entry with 3 becomes 0, while an entry with 5 is kept.
        /// </summary>
        private void UpdateContactSpeedDials(Contact savedContact)
        {
            //Check if there are SpeedDial values, if there are, they are updated in all the Contacts
            List<int> lstSpeedDials = new List<int>();
            foreach (var phonenumber in savedContact.LstPhoneEntries)
            {
                if (phonenumber.SpdDial > 0)
                {
                    lstSpeedDials.Add(phonenumber.SpdDial);
                }
            }
            foreach (var contacto in Contacts)
            {
                // Contacts are matched by Id, so the saved contact keeps its own speed dials even
                // when the object in the list is a different instance.
                if (contacto.Id != savedContact.Id)
                {
                    foreach (var phonenumber in contacto.LstPhoneEntries)
                    {
                        if (lstSpeedDials.Contains(phonenumber.SpdDial))
                        {
                            phonenumber.SpdDial = 0;
                        }
                    }
                }
            }
        }

        public void UpdateContacts(Contact savedContact)
        {
            // The index is looked up in a snapshot of the collection; it is valid for the live
            // collection because nothing changes it between the lookup and the assignment.
            int indexOfContact = Contacts.ToList<Contact>().FindIndex(delegate(Contact item)
            {
                return item.Id == savedContact.Id;
            });

            if (indexOfContact > -1)
            {
                // Assigning by index raises a replace notification, so the view shows the new
                // object in place; if the Id is not found nothing is added, but speed dials are
                // still reconciled.
                Contacts[indexOfContact] = savedContact;
            }

            //Check if there are SpeedDial values, if there are, they are updated in all the Contacts
            UpdateContactSpeedDials(savedContact);
        }

        /// <summary>
        /// Cancelling an add returns to the main list, while cancelling an edit (below) returns to
        /// edit mode; both show the main layout first because the Edit and custom-action branches
        /// do not.
        /// </summary>
        private void CancelAddEditContactHandler()
        {
            ShowMainLayout = true;
            CurrentScreen = CurrentScreen.PhoneBook_Main;
        }

        private void CancelEditContactHandler()
        {
            ShowMainLayout = true;
            CurrentScreen = CurrentScreen.PhoneBook_Edit;
        }


        /// <summary>
        /// Save the New contact into the Phonebook
        /// </summary>
        /// <param name="contact"></param>
        private void AddNewContact(Contact contact)
        {
            Contacts.Add(contact);
            // Re-sorting refreshes each contact's representation for the active sort and the group
            // letters, so the new contact lands in its letter group.
            SortPhoneBookContacts(_currentSortingActive);
        }

        private void ExecutePhoneBookItemDoubleClickCommand(object item)
        {
            // Double-clicks count only on the main list; in edit or add mode they are ignored.
            if (CurrentScreen != CurrentScreen.PhoneBook_Main)
                return;

            Contact selectedContact = (Contact)item;
            if (selectedContact == null)
                return;

            // While forwarding is being selected, a double-click only hands the contact back to
            // the subscriber; no call is placed.
            if (IsOnCallForwardingSelection)
            {
                if (SelectContactCallForwardByDoubleClickRequestEvt != null)
                    SelectContactCallForwardByDoubleClickRequestEvt(selectedContact);
            }
            else
            {
                // The add-new-call state is checked first and returns on its own, so the idle or
                // telco branch below never sees it.
                if (_boxManager.EnAppState == AppDialerState.enAddNewCall)
                {
                    // The pending user action is cleared before the call request is raised.
                    _boxManager.EnCustomUserUIaction = CustomUserUIactions.enNoneAction;
                    // With more than one number the user picks one from a dialog; with a single
                    // entry the contact's own PhoneNumber is used.
                    if (selectedContact.LstPhoneEntries.Count > 1)
                    {
                        Popups.SelectPhoneNumber.SelectPhoneDlg sp = new Popups.SelectPhoneNumber.SelectPhoneDlg();
                        sp.ListPhoneEntries.ItemsSource = selectedContact.LstPhoneEntries;

                        ICollectionView defaultView = CollectionViewSource.GetDefaultView(sp.ListPhoneEntries.ItemsSource);
                        // The dialog lists the default number first, then the others in ascending
                        // order of number.
                        defaultView.SortDescriptions.Add(new SortDescription("IsDefaultNumber", ListSortDirection.Descending));
                        defaultView.SortDescriptions.Add(new SortDescription("PhoneNumber", ListSortDirection.Ascending));
                        defaultView.Refresh();

                        sp.Owner = System.Windows.Application.Current.MainWindow;
                        sp.ShowDialog();

                        // Both events fire only when the dialog result is true; in this branch the
                        // number is passed with its spaces and the contact's ParentId is
                        // forwarded.
                        if ((bool)sp.DialogResult)
                        {
                            if (UpdateActiveCallItemForAddNewCallActionEvt != null)
                                UpdateActiveCallItemForAddNewCallActionEvt(sp.SelectedEntry.PhoneNumber, selectedContact.Id, selectedContact.ParentId);

                            if (ExecuteCallRequestEvt != null)
                                ExecuteCallRequestEvt(sp.SelectedEntry.PhoneNumber, selectedContact.Id, selectedContact.ParentId);
                        }
                    }
                    else
                    {
                        if (UpdateActiveCallItemForAddNewCallActionEvt != null)
                            UpdateActiveCallItemForAddNewCallActionEvt(selectedContact.PhoneNumber, selectedContact.Id, selectedContact.ParentId);

                        if (ExecuteCallRequestEvt != null)
                            ExecuteCallRequestEvt(selectedContact.PhoneNumber, selectedContact.Id, selectedContact.ParentId);
                    }

                    return;
                }

                // Reached when idle, or in any other state when the active connection is telco; a
                // null ActiveConnection makes the telco test false through the null-conditional
                // operator.
                if (_boxManager.EnAppState == AppDialerState.enIdle || this._generalDialerSettings.ActiveConnection?.PhoneType == DialerPhoneType.enTelco)
                {
                    if (selectedContact.LstPhoneEntries.Count > 1)
                    {
                        Popups.SelectPhoneNumber.SelectPhoneDlg sp = new Popups.SelectPhoneNumber.SelectPhoneDlg();
                        sp.ListPhoneEntries.ItemsSource = selectedContact.LstPhoneEntries;

                        ICollectionView defaultView = CollectionViewSource.GetDefaultView(sp.ListPhoneEntries.ItemsSource);
                        defaultView.SortDescriptions.Add(new SortDescription("IsDefaultNumber", ListSortDirection.Descending));
                        defaultView.SortDescriptions.Add(new SortDescription("PhoneNumber", ListSortDirection.Ascending));
                        defaultView.Refresh();

                        sp.Owner = System.Windows.Application.Current.MainWindow;
                        sp.ShowDialog();

                        if ((bool)sp.DialogResult)
                        {
                            // Spaces are stripped before dialing here, so "555 0100" is sent as
                            // "5550100"; the parent id is fixed at -1.
                            string number = sp.SelectedEntry.PhoneNumber.Replace(" ", "");
                            if (ExecuteCallRequestEvt != null)
                                ExecuteCallRequestEvt(number, selectedContact.Id, -1);
                        }
                    }
                    else
                    {
                        string number = selectedContact.PhoneNumber.Replace(" ", "");
                        if (ExecuteCallRequestEvt != null)
                            ExecuteCallRequestEvt(number, selectedContact.Id, -1);
                    }

                    return;
                }

                // VoIP while off-hook passes the contact's number unchanged; any state not matched
                // by the three branches does nothing.
                if (_boxManager.EnAppState == AppDialerState.enOffHook
                    && this._generalDialerSettings.ActiveConnection?.PhoneType == DialerPhoneType.enVoIP)
                {
                    if (ExecuteCallRequestEvt != null)
                        ExecuteCallRequestEvt(selectedContact.PhoneNumber, selectedContact.Id, -1);
                    return;
                }
            }
        }

        /// <summary>
        /// Sets the search placeholder (which refreshes the filter) and then the main screen, whose
        /// layout rewrites the title and buttons again.
        /// </summary>
        public void InitDefaultData()
        {
            SearchContent = Resources.sSearch;
            TitleSubToolbar = Resources.sPhoneBook;
            CurrentScreen = CurrentScreen.PhoneBook_Main;
            this.ShowMainLayout = true;
        }

        /// <summary>
        /// Pulls the number out of a call-party string. Example: "\"Desk\" &lt;205&gt;" splits on
        /// '&lt;' into "\"Desk\" " and "205&gt;", and trimming gives "205". Without a '&lt;' the
        /// whole string is used with quotes removed and '&lt;' or '&gt;' trimmed from both ends.
        /// </summary>
        public string GetCallerNumberFromCallParty(string sCallParty)
        {
            string callerNumber = "";
            try 
            {
                // Only the text between the first and second '<' is used when there is more than
                // one.
                string[] arrCallParty = sCallParty.Split('<');
                if(arrCallParty.Count() > 1)
                {
                    if (!string.IsNullOrEmpty(arrCallParty[1]))
                    {
                        callerNumber = arrCallParty[1].Replace("\"", string.Empty);
                        callerNumber = callerNumber.Trim(new char[] { '>', '<' });
                    }
                }
                else if (!string.IsNullOrEmpty(arrCallParty[0]))
                {
                    callerNumber = arrCallParty[0].Replace("\"", string.Empty);
                    callerNumber = callerNumber.Trim(new char[] { '>', '<' });
                }

                // Fallback when the chosen part gives an empty result: "abc<" leaves an empty
                // second part, so the full string is cleaned instead and returns "abc".
                if(callerNumber == "")
                {
                    callerNumber = sCallParty.Replace("\"", string.Empty);
                    callerNumber = callerNumber.Trim(new char[] { '>', '<' });
                }
            }
            catch(Exception ex)
            {

            }
            return callerNumber;
        }

        public string GetCallerDisplayNameFromCallParty(string sCallParty)
        {
            string callerName = "";
            try
            {
                // Lookbehind and lookahead keep the quotes out of the match; .+ is greedy, so the
                // result runs from the first quote to the last, e.g. "\"Front Desk\" <205>" gives
                // Front Desk.
                string sPattern = @"(?<=\"").+(?=\"")";
                // If the input holds no quoted text, Match fails and its Value is the empty
                // string, which is returned.
                callerName = System.Text.RegularExpressions.Regex.Match(sCallParty, sPattern).Value;
                if (sPattern == "")
                {
                    callerName = sCallParty; 
                }
            }
            catch (Exception ex)
            {
            }
            return callerName;
        }

        public void SortPhoneBookContacts(int selectedSorting)
        {
            // The choice is recorded before the switch, so even a value with no matching case
            // becomes the active sort for later re-sorts.
            _currentSortingActive = selectedSorting;
            switch (selectedSorting)
            {
                case 0:
                    //Title 
                    //First Name
                    foreach (var contact in Contacts)
                    {
                        // Each contact's representation is updated for the chosen ordering before
                        // the view is re-sorted on it.
                        contact.UpdateContactRepresnting(SortPhoneBookBy.enFirstName,true);
                    }

                    using (ContactsSource.DeferRefresh())
                    {
                        ContactsSource.SortDescriptions.Clear();
                        // Description is the primary key in every name-based case, with the name
                        // field as tie-breaker.
                        ContactsSource.SortDescriptions.Add(new SortDescription("Description", ListSortDirection.Ascending));
                        ContactsSource.SortDescriptions.Add(new SortDescription("Name",ListSortDirection.Ascending));
                    }

                    // Cases 0 to 3 write the choice back to the settings; cases 4 to 6 record it
                    // only in _currentSortingActive.
                    _generalDialerSettings.EnSortPhoneBookBy = (SortPhoneBookBy)selectedSorting;
                    break;

                case 1:
                    //Title 
                    //Last Name
                    foreach (var contact in Contacts)
                    {
                        contact.UpdateContactRepresnting(SortPhoneBookBy.enLastName,true);
                    }

                    using (ContactsSource.DeferRefresh())
                    {
                        ContactsSource.SortDescriptions.Clear();
                        ContactsSource.SortDescriptions.Add(new SortDescription("Description", ListSortDirection.Ascending));
                        ContactsSource.SortDescriptions.Add(new SortDescription("LastName", ListSortDirection.Ascending));
                    }

                    _generalDialerSettings.EnSortPhoneBookBy = (SortPhoneBookBy)selectedSorting;
                    break;

                case 2:
                    // Title
                    // Company
                    // Last Name
                    foreach (var contact in Contacts)
                    {
                        // This case updates representations with enLastName although it sorts on
                        // Company and then LastName.
                        contact.UpdateContactRepresnting(SortPhoneBookBy.enLastName,true);
                    }

                    using (ContactsSource.DeferRefresh())
                    {
                        ContactsSource.SortDescriptions.Clear();
                        ContactsSource.SortDescriptions.Add(new SortDescription("Description", ListSortDirection.Ascending));
                        ContactsSource.SortDescriptions.Add(new SortDescription("Company", ListSortDirection.Ascending));
                        ContactsSource.SortDescriptions.Add(new SortDescription("LastName", ListSortDirection.Ascending));
                    }

                    _generalDialerSettings.EnSortPhoneBookBy = (SortPhoneBookBy)selectedSorting;
                    break;

                
                case 3:
                    //Call Frequency
                    foreach (var contact in Contacts)
                    {
                        contact.UpdateContactRepresnting(SortPhoneBookBy.enCallFrequency,true);
                    }

                    using (ContactsSource.DeferRefresh())
                    {
                        ContactsSource.SortDescriptions.Clear();
                        // Highest call frequency first; no Description key is used in this case.
                        ContactsSource.SortDescriptions.Add(new SortDescription("CallFrequency", ListSortDirection.Descending));
                    }

                    _generalDialerSettings.EnSortPhoneBookBy = (SortPhoneBookBy)selectedSorting;
                    break;


                case 4:
                    //Title 
                    //First Name
                    foreach (var contact in Contacts)
                    {
                        contact.UpdateContactRepresnting(SortPhoneBookBy.enFirstName,true);
                    }

                    using (ContactsSource.DeferRefresh())
                    {
                        ContactsSource.SortDescriptions.Clear();
                        // Same fields as case 0 with both keys descending.
                        ContactsSource.SortDescriptions.Add(new SortDescription("Description", ListSortDirection.Descending));
                        ContactsSource.SortDescriptions.Add(new SortDescription("Name", ListSortDirection.Descending));
                    }
                    break;

                case 5:
                    //Title 
                    //Last Name
                    foreach (var contact in Contacts)
                    {
                        contact.UpdateContactRepresnting(SortPhoneBookBy.enLastName,true);
                    }

                    using (ContactsSource.DeferRefresh())
                    {
                        ContactsSource.SortDescriptions.Clear();
                        ContactsSource.SortDescriptions.Add(new SortDescription("Description", ListSortDirection.Descending));
                        ContactsSource.SortDescriptions.Add(new SortDescription("LastName", ListSortDirection.Descending));
                    }
                    break;
                case 6:
                     //Title
                     // Company
                     // Last Name
                    foreach (var contact in Contacts)
                    {
                        // Unlike case 2, this descending company case updates representations with
                        // enCompany.
                        contact.UpdateContactRepresnting(SortPhoneBookBy.enCompany,true);
                    }

                    using (ContactsSource.DeferRefresh())
                    {
                        ContactsSource.SortDescriptions.Clear();
                        ContactsSource.SortDescriptions.Add(new SortDescription("Description", ListSortDirection.Descending));
                        ContactsSource.SortDescriptions.Add(new SortDescription("Company", ListSortDirection.Descending));
                        ContactsSource.SortDescriptions.Add(new SortDescription("LastName", ListSortDirection.Descending));
                    }
                    break;
            }

            // Runs for every value, including one that matches no case, so the letter list follows
            // the view's groups after each sort.
            UpdateGroupLetter(this.ContactsSource.Groups);
        }


        /// <summary>
        /// Returns the first contact, in collection order, that has an entry equal to the input
        /// after normalization, plus that entry's index within LstPhoneEntries; on no match or on
        /// an exception it returns false with null and 0.
        /// </summary>
        public bool FindContactInPhoneBookByNumber(string strInputPhone, out Contact contactItemFromBook, out int iPhoneIndex)
        {
            contactItemFromBook = null;
            iPhoneIndex = 0;
            try
            {
                if (string.IsNullOrEmpty(strInputPhone))
                    return false;

                // The input is reduced to its number part, e.g. "\"Desk\" <205>" becomes "205".
                string strInputPhone2 = GetCallerNumberFromCallParty(strInputPhone);

                //Find for incoming call numbers in phonebook
                foreach (var contactItem in Contacts)
                {
                    for (int i = 0; i < contactItem.LstPhoneEntries.Count; i++)
                    {
                        string strPhone = contactItem.LstPhoneEntries[i].PhoneNumber;
                        // Stored numbers have spaces and the "sip:" text removed before comparing,
                        // so a stored "20 5" matches the input "205"; the input itself is not
                        // stripped this way.
                        strPhone = strPhone.Replace(" ", "");
                        strPhone = strPhone.Replace("sip:", "");
                        // string.Compare without options is case-sensitive, so only a result of 0
                        // counts as a match.
                        if (String.Compare(strPhone, strInputPhone2) == 0)
                        {
                            contactItemFromBook = contactItem;
                            iPhoneIndex = i;
                            return true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.LogException(ex);
            }
            
            return false;
        }

        public void LoadContactsData(List<Contact> contacts)
        {
            // Goes through the setter, which builds a new default view; that view has no sort
            // descriptions until SortPhoneBookContacts is called.
            Contacts = new ObservableCollection<Contact>(contacts);
        }

        /// <summary>
        /// Manage the export of the Contacts
        /// </summary>
        internal void ExecuteExportContacts()
        {
            try
            {
                // The success message appears only when the exporter returns true; a false return
                // shows nothing, while an exception shows the failure message.
                if (HandlerCSV.ExportContacts("1.0", Contacts.ToList<Contact>()))
                {
                    C1MessageBox.Show(Resources.sResExportCintactsSucceeded, Resources.sAppCaption, MessageBoxButton.OK, MessageBoxImage.Information);
                }
            }
            catch (Exception e)
            {
                C1MessageBox.Show(Resources.sResExportContactsFailed, Resources.sAppCaption, MessageBoxButton.OK, MessageBoxImage.Warning);
            }
        }

        /// <summary>
        /// Manage the import of the contacts
        /// </summary>
        internal void ExecuteImportContacts()
        {
            try
            {
                Microsoft.Win32.OpenFileDialog dialog = new Microsoft.Win32.OpenFileDialog();
                dialog.Filter = "CSV files (*.txt;*.csv)|*.txt;*.csv";
                dialog.Multiselect = false;

                if (dialog.ShowDialog() == true)
                {
                    string fileName = dialog.FileName;
                    // The importer receives one less than the next free contact id, which it uses
                    // when building the imported contacts.
                    int id = _generalDialerSettings.NextContactID - 1;
                    List<Contact> lstImportedContacts = null;
                    HandlerCSV.ImportContacts(fileName, id, out lstImportedContacts);

                    //Limit the 4 phone numbers
                    foreach (var contact in lstImportedContacts)
                    {
                        // Keeps at most four numbers per contact by removing index 4 repeatedly:
                        // with six entries, the fifth and sixth are dropped.
                        while (contact.LstPhoneEntries.Count > 4)
                        {
                            contact.LstPhoneEntries.RemoveAt(4);
                        }

                        //Check there are more than one default number
                        bool isDefaultNumberFound = false;
                        // Only the first entry flagged as default keeps the flag; for defaults on
                        // entries 1 and 3, entry 3 is cleared.
                        for (int i = 0; i < contact.LstPhoneEntries.Count; i++)
                        {
                            if (isDefaultNumberFound)
                            {
                                //Correct that the flag is set to true in more than one entry
                                if (contact.LstPhoneEntries[i].IsDefaultNumber)
                                {
                                    contact.LstPhoneEntries[i].IsDefaultNumber = false;
                                }
                            }
                            else
                            {
                                if (contact.LstPhoneEntries[i].IsDefaultNumber)
                                {
                                    isDefaultNumberFound = true;
                                }
                            }
                        }

                        // A contact with numbers but no default gets its first entry as default; a
                        // contact with no numbers is left as is.
                        if (isDefaultNumberFound == false && contact.LstPhoneEntries.Count > 0)
                        {
                            contact.LstPhoneEntries[0].IsDefaultNumber = true;
                        }
                    }

                    foreach (var item in lstImportedContacts)
                    {
                        // With overriding on, every existing contact whose first, middle and last
                        // names all equal the imported one is removed before the imported one is
                        // appended.
                        if (_generalDialerSettings.OverrideDuplicatedPhoneBookContacts && Contacts.Count > 0)
                        {
                            int index = 0;
                            // Repeats until no match is left; the imported contact ends with the
                            // Id of the last match removed, e.g. existing duplicates with ids 7
                            // then 9 give it id 9. Contacts imported earlier in the same file are
                            // matched as well.
                            while (-1 != index)
                            {
                                index = Contacts.ToList<Contact>().FindIndex(delegate(Contact x)
                                {
                                    return (string.Compare(x.FirstName, item.FirstName) == 0
                                        && string.Compare(x.LastName, item.LastName) == 0
                                        && string.Compare(x.MiddleName, item.MiddleName) == 0);
                                });
                                if (-1 != index)
                                {
                                    item.Id = Contacts[index].Id;
                                    Contacts.RemoveAt(index);
                                }
                            }
                            Contacts.Add(item);
                        }
                        else
                        {
                            Contacts.Add(item);
                        }
                    }
                    // The merged list is re-sorted, which updates group letters, and saved in full
                    // before the success message.
                    SortPhoneBookContacts(_currentSortingActive);
                    GeneralUtils.SaveContactsXML(GeneralUtils.GetDefaultDirectory(), Contacts.ToList<Contact>());
                    C1MessageBox.Show(Resources.sResImportContactsSucceeded, Resources.sAppCaption, MessageBoxButton.OK, MessageBoxImage.Information);
                }
            }
            catch (Exception e)
            {
                // Any exception during import or save shows the failure message; contacts already
                // merged into the list stay there.
                C1MessageBox.Show(Resources.sResImportContactsFailed, Resources.sAppCaption, MessageBoxButton.OK, MessageBoxImage.Warning);
            }
        }

        public void UITransition(bool doRefresh)
        {
            // With doRefresh false, only an active add-call or transfer action sends the screen
            // back to Main, reapplying its layout; otherwise nothing changes.
            if (!doRefresh)
            {
                //For the end of the call of add or transfer
                CustomUserUIactions customUserUIaction = this._boxManager.EnCustomUserUIaction;
                if (customUserUIaction == CustomUserUIactions.enAddCall
                    || customUserUIaction == CustomUserUIactions.enAssignedTransfer
                    || customUserUIaction == CustomUserUIactions.enBlindTransfer)
                {
                    this.CurrentScreen = CurrentScreen.PhoneBook_Main;
                }
            }
            else
            {
                // With doRefresh true, the layout is reapplied for whatever screen is current.
                RefreshLayout();
            }
        }
        #endregion
    }
}
