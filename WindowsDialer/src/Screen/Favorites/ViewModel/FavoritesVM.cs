/*
 * View model for the favorites screen of a WPF dialer, switching between a main, an edit and an
 * add screen. Assigning CurrentScreen runs ScreenStateChangedHandler, which sets the mode flags,
 * button labels and visibility, then reloads the list from the phone book through
 * GetPhoneBookContactsEvt. BaseContacts holds the unfiltered list and Contacts the shown one; each
 * assignment to Contacts is sorted with the active sort id, and ContactGroupLetters is rebuilt
 * after sorting. Double-clicking a contact on the main screen either hands it to call forwarding
 * selection or raises call events, chosen by the box manager's app state. The box manager's custom
 * action (add call or a transfer) also changes the main layout and the right button.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Data;
using System.Windows.Input;

using Common;

using CommonResources.Properties;

using log4net;
using WindowsDialer.Screen.AddEditContact.ViewModel;
using WindowsDialer.Screen.Popups.ClearCallLogs;
using WindowsDialer.Screen.Popups.Sort.View;
using WindowsDialer.Screen.Popups.Sort.ViewModel;
using WindowsDialer.Screen.Popups.SelectPhoneNumber;
using WindowsDialer.ShareModel;
using WindowsDialer.Utils;

namespace WindowsDialer.Screen.Favorites.ViewModel
{
    /// <summary>
    /// Keeps two lists: BaseContacts is what the search filters from, and Contacts is what is
    /// shown. They are the same collection after ShowFavoriteContacts or ShowUnfavoriteContacts,
    /// and separate collections after LoadFavorContactsData or any search.
    /// </summary>
    public class FavoritesVM : SimpleViewModelBase
    {
        public delegate void CancelCallForwardingSelectionRequestHandler();

        /// <summary>
        /// Carries the number to dial, the contact id and a parent id; this class passes the
        /// contact's ParentId only while a new call is being added, and -1 in every other case.
        /// </summary>
        public delegate void ExecuteCallHandler(string strPhone, int iContactId, int parentID);

        /// <summary>
        /// Used as an event that returns a value; with several handlers attached, the caller gets
        /// the list from the last handler, and with none the invoke throws.
        /// </summary>
        public delegate List<Contact> GetPhoneBookContactsHandler();

        public delegate void SelectContactCallForwardByDoubleClickRequestHandler(Contact contact);

        public delegate void UpdateEditContactRequest(Contact contact);

        #region Members

        readonly ILogger _logger = new Logger(typeof(FavoritesVM));

        /// <summary>
        /// Backing list for Contacts; the getter creates it on first use, and the setter replaces
        /// and sorts it.
        /// </summary>
        ObservableCollection<Contact> _contacts;

        /// <summary>
        /// Distinct group letters of the shown contacts, in the order the sorted list first uses
        /// them.
        /// </summary>
        ObservableCollection<string> contactGroupLetters = new ObservableCollection<string>();

        string _leftButtonContent;

        string _rightButtonContent;

        string _searchContent;

        string _titleSubToolbar;

        bool _isOnEditMode;

        bool _isOnAddMode;

        bool _isOnNormalMode;

        bool _canShowLeftButton;

        bool _canShowRightButton;

        bool _isOnCallForwardingSelection;

        /// <summary>
        /// Unfiltered source for the search; created empty on first read if nothing was assigned.
        /// </summary>
        ObservableCollection<Contact> _baseContacts;

        CurrentScreen _currentScreen;

        /// <summary>
        /// Contacts checked on the add screen; cleared on every entry to the main screen.
        /// </summary>
        ObservableCollection<Contact> _contactsToAdd;

        /// <summary>
        /// Active sort id in the scheme SortFavoriteContacts switches on (0 to 7), applied to every
        /// new Contacts assignment.
        /// </summary>
        int _currentSortingActive;

        GeneralDialerSettings _generalDialerSettings;

        AddEditContactVM _addEditContactVM;

        bool _showMainLayout;

        bool _canShowSortButton;

        ICommand _leftButtonCommand;

        ICommand _rightButtonCommand;

        ICommand _removeContactCommand;

        ICommand _editContactCommand;

        ICommand _sortButtonCommand;

        ICommand _phoneBookItemDoubleClickCommand;

        ICommand _checkedAddModeCommand;

        /// <summary>
        /// Supplies the app state and custom UI action that steer button clicks and double-clicks,
        /// and the socket used to cancel a call action.
        /// </summary>
        TelvevanBoxManager _boxManager;

        #endregion Members

        #region Constructors

        /// <summary>
        /// Both arguments are used without null checks: the settings are read here, and the box
        /// manager is read on the main screen and on double-click.
        /// </summary>
        public FavoritesVM(GeneralDialerSettings generalDialerSettings, TelvevanBoxManager boxManager)
        {
            this._generalDialerSettings = generalDialerSettings;
            // The saved favorites sort setting is cast to the integer id used by
            // SortFavoriteContacts, so the first list assigned is already sorted that way.
            this._currentSortingActive = (int)generalDialerSettings.EnSortFavoritesBy;
            this._boxManager = boxManager;
            this.RegisterEvent();
        }

        void RegisterEvent()
        {
        }

        #endregion Constructors

        /// <summary>
        /// Detaches this view model from the current editor before disposing it, so the editor's
        /// cancel and save events no longer reach it. Only the editor held in AddEditContactVM at
        /// this moment is handled.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (this.AddEditContactVM != null)
            {
                this.AddEditContactVM.CancelAddEditContactEvt -= this.CancelEditContactHandler;
                this.AddEditContactVM.SaveAddEditContactEvt -= this.SaveEditContactHandler;
                this.AddEditContactVM.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Properties

        public ObservableCollection<Contact> BaseContacts
        {
            get
            {
                if (this._baseContacts == null)
                {
                    this._baseContacts = new ObservableCollection<Contact>();
                }

                return this._baseContacts;
            }

            set
            {
                this._baseContacts = value;
            }
        }

        public ObservableCollection<Contact> Contacts
        {
            get
            {
                if (this._contacts == null)
                {
                    this._contacts = new ObservableCollection<Contact>();
                }

                return this._contacts;
            }

            set
            {
                this._contacts = value;
                // Letters are computed here and again at the end of the sort, so the final set
                // follows the sorted order.
                this.UpdateGroupLetter(this._contacts);

                // Sorting clears and refills the newly assigned collection in place, so the object
                // the caller passed is reordered as well; the change notification is raised
                // afterwards, so bindings get the sorted list.
                this.SortFavoriteContacts(this._currentSortingActive);

                this.RaisePropertyChanged("Contacts");
            }
        }

        public ObservableCollection<Contact> ContactsToAdd
        {
            get
            {
                if (this._contactsToAdd == null)
                {
                    this._contactsToAdd = new ObservableCollection<Contact>();
                }

                return this._contactsToAdd;
            }

            set
            {
                this._contactsToAdd = value;
            }
        }

        public AddEditContactVM AddEditContactVM
        {
            get
            {
                return this._addEditContactVM;
            }

            set
            {
                this._addEditContactVM = value;
                this.RaisePropertyChanged("AddEditContactVM");
            }
        }

        public bool ShowMainLayout
        {
            get
            {
                return this._showMainLayout;
            }

            set
            {
                this._showMainLayout = value;
                this.RaisePropertyChanged("ShowMainLayout");
            }
        }

        public ObservableCollection<string> ContactGroupLetters
        {
            get
            {
                return this.contactGroupLetters;
            }

            set
            {
                this.contactGroupLetters = value;
                this.RaisePropertyChanged("ContactGroupLetters");
            }
        }

        public CurrentScreen CurrentScreen
        {
            get
            {
                return this._currentScreen;
            }

            set
            {
                this._currentScreen = value;
                // The handler runs on every assignment, even of the current value, which is how
                // RefreshLayout and UITransition re-apply a layout and reload the list.
                this.ScreenStateChangedHandler(value);
            }
        }

        public string TitleSubToolbar
        {
            get
            {
                return this._titleSubToolbar;
            }

            set
            {
                this._titleSubToolbar = value;
                this.RaisePropertyChanged("TitleSubToolbar");
            }
        }


        public string LeftButtonContent
        {
            get
            {
                return this._leftButtonContent;
            }
            set
            {
                this._leftButtonContent = value;
                this.RaisePropertyChanged("LeftButtonContent");
            }
        }

        public string RightButtonContent
        {
            get
            {
                return this._rightButtonContent;
            }
            set
            {
                this._rightButtonContent = value;
                this.RaisePropertyChanged("RightButtonContent");
            }
        }

        public string SearchContent
        {
            get
            {
                return this._searchContent;
            }
            set
            {
                this._searchContent = value;
                this.RaisePropertyChanged("SearchContent");

                // Each change of the search text re-filters BaseContacts at once and reassigns
                // Contacts, which sorts the result.
                this.ContactsFavouriteFilter();
            }
        }

        public bool CanShowLeftButton
        {
            get
            {
                return this._canShowLeftButton;
            }
            set
            {
                this._canShowLeftButton = value;
                this.RaisePropertyChanged("CanShowLeftButton");
            }
        }

        public bool CanShowRightButton
        {
            get
            {
                return this._canShowRightButton;
            }
            set
            {
                this._canShowRightButton = value;
                this.RaisePropertyChanged("CanShowRightButton");
            }
        }

        public bool IsOnEditMode
        {
            get
            {
                return this._isOnEditMode;
            }
            set
            {
                this._isOnEditMode = value;
                this.RaisePropertyChanged("IsOnEditMode");
            }
        }

        public bool IsOnAutoManagedContact
        {
            get
            {
                // False when there are no settings. When true, ShowFavoriteContacts leaves the
                // lists alone and they come only from LoadFavorContactsData.
                return this._generalDialerSettings != null && this._generalDialerSettings.AutomaticalyManageFavorites;
            }
        }

        public bool IsOnAddMode
        {
            get
            {
                return this._isOnAddMode;
            }
            set
            {
                this._isOnAddMode = value;
                this.RaisePropertyChanged("IsOnAddMode");
            }
        }

        public bool IsOnNormalMode
        {
            get
            {
                return this._isOnNormalMode;
            }
            set
            {
                this._isOnNormalMode = value;
                this.RaisePropertyChanged("IsOnNormalMode");
            }
        }

        public bool CanShowSortButton
        {
            get
            {
                return this._canShowSortButton;
            }
            set
            {
                this._canShowSortButton = value;
                this.RaisePropertyChanged("CanShowSortButton");
            }
        }

        public bool IsOnCallForwardingSelection
        {
            get
            {
                return this._isOnCallForwardingSelection;
            }
            set
            {
                // The field is set before the screen change because ScreenStateChangedHandler
                // reads IsOnCallForwardingSelection to pick the forwarding layout. Setting it to
                // false does not re-run any layout.
                this._isOnCallForwardingSelection = value;
                if (value)
                {
                    this.CurrentScreen = CurrentScreen.Favorites_Main;
                }

                this.RaisePropertyChanged("IsOnCallForwardingSelection");
            }
        }
        #endregion Properties

        #region Commands

        /// <summary>
        /// Always enabled; what a click does depends on CurrentScreen.
        /// </summary>
        public ICommand LeftButtonCommand => this._leftButtonCommand
                                             ?? (this._leftButtonCommand = new RelayCommand(
                                                     param => this.ExecuteLeftButtonClicked(),
                                                     param => true));

        public ICommand RightButtonCommand => this._rightButtonCommand
                                              ?? (this._rightButtonCommand = new RelayCommand(
                                                      param => this.ExecuteRightButtonClicked(),
                                                      param =>
                                                          { return this.CanExecuteRightButtonClicked(); }));

        bool CanExecuteRightButtonClicked()
        {
            // Disabled only on the main screen while the right button reads Add and favorites are
            // managed automatically or there are no settings. For example, on Main with the Add
            // label and AutomaticalyManageFavorites true, all three terms are false and the button
            // is disabled.
            return this.CurrentScreen != CurrentScreen.Favorites_Main
                   || !this.RightButtonContent.Equals(Resources.sResLabelAdd)
                   || (this._generalDialerSettings != null && !this._generalDialerSettings.AutomaticalyManageFavorites);
        }

        public ICommand RemoveContactCommand => this._removeContactCommand
                                                ?? (this._removeContactCommand = new RelayCommand(
                                                        param => this.ExecuteRemoveContactCommand(param),
                                                        param => true));

        public ICommand EditContactCommand => this._editContactCommand
                                              ?? (this._editContactCommand = new RelayCommand(
                                                      param => this.ExecuteEditContactCommand(param),
                                                      param => true));

        public ICommand SortButtonCommand => this._sortButtonCommand
                                             ?? (this._sortButtonCommand = new RelayCommand(
                                                     param => this.ExecuteSortCommand(),
                                                     param => true));

        public ICommand PhoneBookItemDoubleClickCommand => this._phoneBookItemDoubleClickCommand
                                                           ?? (this._phoneBookItemDoubleClickCommand =
                                                                   new RelayCommand(
                                                                       param =>
                                                                           this.ExecutePhoneBookItemDoubleClickCommand(
                                                                               param),
                                                                       param => true));

        public ICommand CheckedAddModeCommand => this._checkedAddModeCommand
                                                 ?? (this._checkedAddModeCommand = new RelayCommand(
                                                         param => this.ExecuteCheckedAddModeCommand(param),
                                                         param => true));

        #endregion Commands

        #region Events

        public event CancelCallForwardingSelectionRequestHandler CancelCallForwardingSelectionRequestEvt;

        public event SelectContactCallForwardByDoubleClickRequestHandler SelectContactCallForwardByDoubleClickRequestEvt;

        public event ExecuteCallHandler ExecuteCallEvt;

        /// <summary>
        /// Raised just before ExecuteCallEvt with the same arguments, and only while the box is in
        /// the add new call state.
        /// </summary>
        public event ExecuteCallHandler UpdateActiveCallItemForAddNewCallActionEvt;

        public event GetPhoneBookContactsHandler GetPhoneBookContactsEvt;

        public event UpdateEditContactRequest UpdateEditContactRequestEvt;

        #endregion Events

        #region Functions

        /// <summary>
        /// Left button: on Main it reads Cancel during call forwarding selection and Edit
        /// otherwise; on Edit and Add it returns to Main.
        /// </summary>
        void ExecuteLeftButtonClicked()
        {
            switch (this.CurrentScreen)
            {
                case CurrentScreen.Favorites_Main:
                    if (this.IsOnCallForwardingSelection)
                    {
                        this.IsOnCallForwardingSelection = false;
                        // Clearing the flag does not change the screen, so this event is the only
                        // signal to the listener that the selection was cancelled.
                        this.CancelCallForwardingSelectionRequestEvt?.Invoke();
                    }
                    else
                    {
                        this.CurrentScreen = CurrentScreen.Favorites_Edit;
                    }

                    break;

                case CurrentScreen.Favorites_Edit:
                    this.CurrentScreen = CurrentScreen.Favorites_Main;
                    break;
                case CurrentScreen.Favorites_Add:
                    this.CurrentScreen = CurrentScreen.Favorites_Main;
                    break;
            }
        }

        /// <summary>
        /// Right button: on Main it opens the add screen unless a call action is active; on Edit it
        /// finishes; on Add it saves the checked contacts.
        /// </summary>
        void ExecuteRightButtonClicked()
        {
            switch (this.CurrentScreen)
            {
                case CurrentScreen.Favorites_Main:
                    var cstAction = this._boxManager.EnCustomUserUIaction;
                    // During add call or either transfer, the main layout labels this button
                    // Cancel. Clicking then sends a key party command for party 1 over VoIP, with
                    // the off-hook line's party id, through the box manager's socket, and the
                    // screen stays as it is.
                    if (cstAction == CustomUserUIactions.enAddCall || cstAction == CustomUserUIactions.enAssignedTransfer || cstAction == CustomUserUIactions.enBlindTransfer)
                    {
                        this._boxManager._Socket_SendMessage(CmdProvider.getKeyPartyCmd(1, DialerPhoneType.enVoIP) + " " + this._boxManager.OffHookLinePartyId, true);
                    }
                    else
                    {
                        this.CurrentScreen = CurrentScreen.Favorites_Add;
                    }
                    break;

                case CurrentScreen.Favorites_Edit:
                    this.CurrentScreen = CurrentScreen.Favorites_Main;
                    break;
                case CurrentScreen.Favorites_Add:
                    // Contacts are flagged and saved before the switch to Main, so the reload that
                    // follows already lists the newly added favorites.
                    this.AddContactToFavorites();
                    this.CurrentScreen = CurrentScreen.Favorites_Main;
                    break;
            }
        }

        /// <summary>
        /// Applies the layout for the target screen and reloads the list. Edit and Main load the
        /// favorites; Add loads the contacts that are not yet favorites. Edit hides the left button
        /// and leaves its label as it was.
        /// </summary>
        void ScreenStateChangedHandler(CurrentScreen changedTo)
        {
            switch (changedTo)
            {
                case CurrentScreen.Favorites_Edit:
                    {
                        this.IsOnEditMode = true;
                        this.IsOnAddMode = false;
                        this.IsOnNormalMode = false;
                        this.CanShowLeftButton = false;
                        this.CanShowRightButton = true;
                        this.CanShowSortButton = true;
                        this.RightButtonContent = Resources.sResLabelDone;
                        this.TitleSubToolbar = Resources.sFavorites;

                        this.ShowFavoriteContacts();
                    }

                    break;

                case CurrentScreen.Favorites_Add:
                    {
                        this.IsOnEditMode = false;
                        this.IsOnAddMode = true;
                        this.IsOnNormalMode = false;
                        this.CanShowLeftButton = true;
                        this.CanShowRightButton = true;
                        this.CanShowSortButton = true;
                        this.RightButtonContent = Resources.sResLabelDone;
                        this.LeftButtonContent = Resources.sResLabelCancel;
                        this.TitleSubToolbar = Resources.sAddToFavorites;

                        this.ShowUnfavoriteContacts();
                    }

                    break;

                case CurrentScreen.Favorites_Main:
                    // Main has three layouts, checked in this order: an active add call or
                    // transfer action, then call forwarding selection, then the normal layout with
                    // Edit and Add.
                    var cstAction = this._boxManager.EnCustomUserUIaction;
                    if (cstAction == CustomUserUIactions.enAddCall || cstAction == CustomUserUIactions.enAssignedTransfer || cstAction == CustomUserUIactions.enBlindTransfer)
                    {
                        this.IsOnEditMode = false;
                        this.IsOnAddMode = false;
                        this.IsOnNormalMode = true;

                        this.CanShowLeftButton = false;
                        this.CanShowRightButton = true;
                        this.CanShowSortButton = false;
                        // Clearing ContactsToAdd on each entry to Main drops checks left over from
                        // an add screen that was cancelled.
                        this.ContactsToAdd.Clear();

                        if (cstAction == CustomUserUIactions.enAddCall)
                        {
                            // Add call takes its title from the enum's description; the two
                            // transfers use resource captions.
                            TitleSubToolbar = cstAction.GetDescription();
                        }
                        else if (cstAction == CustomUserUIactions.enAssignedTransfer)
                        {
                            TitleSubToolbar = Resources.sCaptionAssistedCallTransfer;
                        }
                        else if (cstAction == CustomUserUIactions.enBlindTransfer)
                        {
                            TitleSubToolbar = Resources.sCaptionBlindCallTransfer;
                        }

                        RightButtonContent = Resources.sResLabelCancel;
                        LeftButtonContent = "";
                    }
                    else if (this.IsOnCallForwardingSelection)
                    {
                        this.IsOnEditMode = false;
                        this.IsOnAddMode = false;
                        this.IsOnNormalMode = true;

                        this.CanShowLeftButton = true;
                        this.CanShowRightButton = false;
                        this.CanShowSortButton = true;
                        this.ContactsToAdd.Clear();
                        this.TitleSubToolbar = Resources.sFavorites;
                        this.RightButtonContent = "";
                        this.LeftButtonContent = Resources.sResLabelCancel;
                    }
                    else
                    {
                        this.IsOnEditMode = false;
                        this.IsOnAddMode = false;
                        this.IsOnNormalMode = true;

                        this.CanShowLeftButton = true;
                        this.CanShowRightButton = true;
                        this.CanShowSortButton = true;
                        this.ContactsToAdd.Clear();
                        this.TitleSubToolbar = Resources.sFavorites;
                        this.RightButtonContent = Resources.sResLabelAdd;
                        this.LeftButtonContent = Resources.sResLabelEdit;
                    }

                    // Runs for all three main layouts.
                    ShowFavoriteContacts();
                    break;
            }
        }

        /// <summary>
        /// Builds the add screen list from every phone book contact not yet marked favorite, and
        /// makes it BaseContacts so the search filters it. It needs a GetPhoneBookContactsEvt
        /// handler; with none attached the invoke throws.
        /// </summary>
        void ShowUnfavoriteContacts()
        {
            var unfavoriteContacts =
                new ObservableCollection<Contact>(
                    new ObservableCollection<Contact>(this.GetPhoneBookContactsEvt()).Where(contact => !contact.IsFavorite)
                        .ToList());
            this.Contacts = unfavoriteContacts;
            this.BaseContacts = unfavoriteContacts;
        }

        /// <summary>
        /// Does nothing when favorites are managed automatically. Otherwise it filters the phone
        /// book to IsFavorite contacts and gives one collection to both properties; the Contacts
        /// setter sorts it before BaseContacts is assigned, so both end up in sorted order.
        /// </summary>
        void ShowFavoriteContacts()
        {
            if (!this.IsOnAutoManagedContact)
            {
                var favoriteContacts =
                    new ObservableCollection<Contact>(
                        new ObservableCollection<Contact>(this.GetPhoneBookContactsEvt()).Where(contact => contact.IsFavorite)
                            .ToList());
                this.Contacts = favoriteContacts;
                this.BaseContacts = favoriteContacts;
            }
        }

        /// <summary>
        /// Sets IsFavorite on the checked Contact objects themselves, then writes the list returned
        /// by GetPhoneBookContactsEvt to the default directory. The flags reach the file only
        /// through that list, so it must hold the same objects that ShowUnfavoriteContacts listed.
        /// </summary>
        void AddContactToFavorites()
        {
            foreach (var c in ContactsToAdd)
            {
                c.IsFavorite = true;
            }

            var defaultDir = GeneralUtils.GetDefaultDirectory();

            GeneralUtils.SaveContactsXML(defaultDir, this.GetPhoneBookContactsEvt());
        }

        /// <summary>
        /// Rebuilds the distinct GroupLetter values in order of first appearance; for contacts with
        /// letters A, A, B, C, C the result is A, B, C. A null list leaves the letters as they are.
        /// </summary>
        void UpdateGroupLetter(ObservableCollection<Contact> contacts)
        {
            if (contacts != null)
            {
                this.ContactGroupLetters.Clear();

                foreach (var contact in contacts)
                {
                    if (!this.ContactGroupLetters.Contains(contact.GroupLetter))
                    {
                        this.ContactGroupLetters.Add(contact.GroupLetter);
                    }
                }
            }
        }

        /// <summary>
        /// Asks for confirmation in a modal dialog, where a null result counts as false and
        /// cancels. On confirm, the contact's flags are cleared and it is taken out of both lists.
        /// When both properties hold the same collection, the second Remove finds nothing and
        /// returns false.
        /// </summary>
        void ExecuteRemoveContactCommand(object item)
        {
            var contact = (Contact)item;
            var confirmWindow = new ClearCallLogUC(string.Format(Resources.sRemoveContactFavorConfirm, contact.Name));
            confirmWindow.Owner = Application.Current.MainWindow;
            var dialogRes = confirmWindow.ShowDialog();
            if (dialogRes.GetValueOrDefault())
            {
                try
                {
                    contact.IsFavorite = false;
                    contact.IsCheckedToAdd = false;

                    this.Contacts.Remove(contact);
                    this.BaseContacts.Remove(contact);
                    this.UpdateGroupLetter(this.Contacts);
                }
                catch (Exception ex)
                {
                    this._logger.LogException(ex);
                }
            }
        }

        /// <summary>
        /// Entry ids follow the sort id scheme (0 to 2 ascending, 4 to 6 descending, 7 call
        /// frequency), but the popup lists each field's A-Z and Z-A side by side, so the active id
        /// is mapped to its list position.
        /// </summary>
        void ExecuteSortCommand()
        {
            var entries = new ObservableCollection<SortEntry>();
            entries.Add(new SortEntry { Id = 0, Name = Resources.sResSortItemFirstName, Description = "A-Z" });
            entries.Add(new SortEntry { Id = 4, Name = Resources.sResSortItemFirstName, Description = "Z-A" });
            entries.Add(new SortEntry { Id = 1, Name = Resources.sResSortItemLastName, Description = "A-Z" });
            entries.Add(new SortEntry { Id = 5, Name = Resources.sResSortItemLastName, Description = "Z-A" });
            entries.Add(new SortEntry { Id = 2, Name = Resources.sResSortItemCompany, Description = "A-Z" });
            entries.Add(new SortEntry { Id = 6, Name = Resources.sResSortItemCompany, Description = "Z-A" });
            entries.Add(new SortEntry { Id = 7, Name = Resources.sResSortItemCallFrequency, Description = "" });

            var vm = new SortVM
            {
                TitlePopup = Resources.sResLabelSortBy,
                IsOnFilterLog = false,
                SortCollections = entries,
                ActiveIndex = this.GetIndexByID(this._currentSortingActive)
            };

            var dialog = new SortUC
            {
                DataContext = vm
            };
            dialog.Owner = Application.Current.MainWindow;
            dialog.ShowDialog();
            // -1 is taken as no choice, and the order stays as it was.
            if (dialog.SelectedID != -1)
            {
                this.SortFavoriteContacts(dialog.SelectedID);
            }
        }

        /// <summary>
        /// Maps a sort id to its position in the popup list; for example, id 5 (last name Z-A)
        /// returns 3, the fourth entry. Any id with no case, such as 3, returns 0.
        /// </summary>
        int GetIndexByID(int idEntry)
        {
            switch (idEntry)
            {
                case 0:
                    return 0;
                case 1:
                    return 2;
                case 2:
                    return 4;
                case 4:
                    return 1;
                case 5:
                    return 3;
                case 6:
                    return 5;
                case 7:
                    return 6;
            }

            return 0;
        }

        void ExecuteEditContactCommand(object item)
        {
            var contact = (Contact)item;
            this.ShowEditContactView(contact);
        }

        /// <summary>
        /// Creates a fresh editor for each edit, loads the contact into it and gives it a List copy
        /// of BaseContacts. Hiding the main layout switches the view to the editor; the cancel and
        /// save handlers show it again.
        /// </summary>
        void ShowEditContactView(Contact contact)
        {
            this.AddEditContactVM = new AddEditContactVM(this._generalDialerSettings, false);
            this.AddEditContactVM.LoadContactDetailForEditing(contact);
            this.AddEditContactVM.Contacts = new List<Contact>(this.BaseContacts);

            this.AddEditContactVM.CancelAddEditContactEvt += this.CancelEditContactHandler;
            this.AddEditContactVM.SaveAddEditContactEvt += this.SaveEditContactHandler;

            this.ShowMainLayout = false;
        }

        /// <summary>
        /// Returns to Edit rather than Main, and that screen change reloads the favorites.
        /// </summary>
        void CancelEditContactHandler()
        {
            this.ShowMainLayout = true;
            this.CurrentScreen = CurrentScreen.Favorites_Edit;
        }

        /// <summary>
        /// The screen switch comes first, so any reload from the phone book is done before the
        /// saved contact is put into the lists; the update event is raised last.
        /// </summary>
        void SaveEditContactHandler(Contact savedContact)
        {
            this.ShowMainLayout = true;
            this.CurrentScreen = CurrentScreen.Favorites_Edit;

            this.UpdateContacts(savedContact);

            this.UpdateEditContactRequestEvt?.Invoke(savedContact);
        }

        /// <summary>
        /// Replaces the entry with the same Id in each list and leaves a list unchanged when the Id
        /// is not in it, then frees the speed dials the saved contact now holds.
        /// </summary>
        void UpdateContacts(Contact savedContact)
        {
            var baseContactIndex = this.BaseContacts.ToList().FindIndex(c => c.Id == savedContact.Id);
            if (baseContactIndex > -1)
            {
                this.BaseContacts[baseContactIndex] = savedContact;
            }

            var contactIndex = this.Contacts.ToList().FindIndex(c => c.Id == savedContact.Id);
            if (contactIndex > -1)
            {
                this.Contacts[contactIndex] = savedContact;
            }

            this.UpdateContactSpeedDials(savedContact);
        }

        /// <summary>
        /// Keeps speed dial numbers unique: each positive number on the saved contact is reset to 0
        /// on every other contact's entries. For example, if the saved contact uses 3 and another
        /// favorite also uses 3, that other entry becomes 0. Zero is never collected, so entries
        /// with no speed dial are left alone.
        /// </summary>
        void UpdateContactSpeedDials(Contact savedContact)
        {
            var spdList = new List<int>();

            foreach (var ph in savedContact.LstPhoneEntries)
            {
                if (ph.SpdDial > 0)
                {
                    spdList.Add(ph.SpdDial);
                }
            }

            foreach (var contact in this.BaseContacts)
            {
                if (contact.Id != savedContact.Id)
                {
                    foreach (var ph in contact.LstPhoneEntries)
                    {
                        if (spdList.Contains(ph.SpdDial))
                        {
                            ph.SpdDial = 0;
                        }
                    }
                }
            }

            // Contacts is scanned too, which covers any contact that it holds but BaseContacts
            // does not.
            foreach (var contact in this.Contacts)
            {
                if (contact.Id != savedContact.Id)
                {
                    foreach (var ph in contact.LstPhoneEntries)
                    {
                        if (spdList.Contains(ph.SpdDial))
                        {
                            ph.SpdDial = 0;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Acts only on the main screen. During forwarding selection the contact is handed over.
        /// Otherwise the box manager's app state decides how the call is made: adding a new call,
        /// idle or on a Telco connection, or off hook on VoIP. In any other state nothing happens.
        /// </summary>
        void ExecutePhoneBookItemDoubleClickCommand(object item)
        {
            if (this.CurrentScreen != CurrentScreen.Favorites_Main)
            {
                return;
            }

            var c = (Contact)item;
            if (c == null)
            {
                return;
            }

            if (this.IsOnCallForwardingSelection)
            {
                this.SelectContactCallForwardByDoubleClickRequestEvt?.Invoke(c);
            }
            else
            {
                SelectPhoneDlg sDlg;
                bool? dlgRes;

                if (this._boxManager.EnAppState == AppDialerState.enAddNewCall)
                {
                    // The custom action is reset before the number is chosen, so it stays reset
                    // even if the dialog is then cancelled.
                    this._boxManager.EnCustomUserUIaction = CustomUserUIactions.enNoneAction;
                    // With more than one entry, the user picks one in a modal dialog; with one or
                    // none, the contact's PhoneNumber is used directly.
                    if (c.LstPhoneEntries.Count > 1)
                    {
                        sDlg = new SelectPhoneDlg();
                        sDlg.ListPhoneEntries.ItemsSource = c.LstPhoneEntries;

                        // The sort is added to the list's default view, which WPF shares with
                        // every binding to that same list; default numbers come first, then
                        // numbers in ascending order.
                        var view = CollectionViewSource.GetDefaultView(sDlg.ListPhoneEntries.ItemsSource);
                        view.SortDescriptions.Add(new SortDescription("IsDefaultNumber", ListSortDirection.Descending));
                        view.SortDescriptions.Add(new SortDescription("PhoneNumber", ListSortDirection.Ascending));
                        view.Refresh();

                        sDlg.Owner = Application.Current.MainWindow;
                        sDlg.ShowDialog();

                        dlgRes = sDlg.DialogResult;
                        // A null or false result means the dialog was cancelled, and no call event
                        // is raised.
                        if (dlgRes != null && (bool)dlgRes)
                        {
                            // The active call item is updated before the call is executed, and
                            // both receive the contact's ParentId.
                            this.UpdateActiveCallItemForAddNewCallActionEvt?.Invoke(sDlg.SelectedEntry.PhoneNumber, c.Id, c.ParentId);
                            this.ExecuteCallEvt?.Invoke(sDlg.SelectedEntry.PhoneNumber, c.Id, c.ParentId);
                        }
                    }
                    else
                    {
                        this.UpdateActiveCallItemForAddNewCallActionEvt?.Invoke(c.PhoneNumber, c.Id, c.ParentId);
                        this.ExecuteCallEvt?.Invoke(c.PhoneNumber, c.Id, c.ParentId);
                    }
                }
                else if (this._boxManager.EnAppState == AppDialerState.enIdle || this._generalDialerSettings.ActiveConnection?.PhoneType == DialerPhoneType.enTelco)
                {
                    // Idle, or any state on a Telco connection: spaces are stripped, so "12 34" is
                    // dialled as "1234", and -1 is passed as the parent id.
                    if (c.LstPhoneEntries.Count > 1)
                    {
                        sDlg = new SelectPhoneDlg();
                        sDlg.ListPhoneEntries.ItemsSource = c.LstPhoneEntries;

                        var view = CollectionViewSource.GetDefaultView(sDlg.ListPhoneEntries.ItemsSource);
                        view.SortDescriptions.Add(new SortDescription("IsDefaultNumber", ListSortDirection.Descending));
                        view.SortDescriptions.Add(new SortDescription("PhoneNumber", ListSortDirection.Ascending));
                        view.Refresh();

                        sDlg.Owner = Application.Current.MainWindow;
                        sDlg.ShowDialog();

                        dlgRes = sDlg.DialogResult;
                        if (dlgRes != null && (bool)dlgRes)
                        {
                            var number = sDlg.SelectedEntry.PhoneNumber.Replace(" ", "");
                            this.ExecuteCallEvt?.Invoke(number, c.Id, -1);
                        }
                    }
                    else
                    {
                        var number = c.PhoneNumber.Replace(" ", "");
                        this.ExecuteCallEvt?.Invoke(number, c.Id, -1);
                    }
                }
                else if (this._boxManager.EnAppState == AppDialerState.enOffHook)
                {
                    // When off hook, only a VoIP connection dials, using the number as stored and
                    // with no choice among several entries.
                    if (this._generalDialerSettings.ActiveConnection?.PhoneType == DialerPhoneType.enVoIP)
                    {
                        this.ExecuteCallEvt?.Invoke(c.PhoneNumber, c.Id, -1);
                    }
                }
            }
        }

        /// <summary>
        /// Toggles the contact in ContactsToAdd, so a second click on the same checkbox removes it
        /// again.
        /// </summary>
        void ExecuteCheckedAddModeCommand(object item)
        {
            var contact = (Contact)item;

            if (this.ContactsToAdd.Contains(contact))
            {
                this.ContactsToAdd.Remove(contact);
            }
            else
            {
                this.ContactsToAdd.Add(contact);
            }
        }

        void Contacts_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            this.UpdateGroupLetter(this._contacts);
        }

        /// <summary>
        /// Filters BaseContacts by a case-insensitive substring of Name. An empty search, or the
        /// search box's placeholder (Resources.sSearch), restores the full list as a new collection.
        /// Each result then goes through the Contacts setter, which re-sorts it.
        /// </summary>
        void ContactsFavouriteFilter()
        {
            var filterContact = new ObservableCollection<Contact>();

            if (string.IsNullOrEmpty(this.SearchContent) || string.Compare(this.SearchContent, Resources.sSearch) == 0)
            {
                this.Contacts = new ObservableCollection<Contact>(this.BaseContacts);
                return;
            }

            foreach (var item in this.BaseContacts)
            {
                if (item.Name.IndexOf(this.SearchContent, StringComparison.OrdinalIgnoreCase) >= 0)
                {
                    filterContact.Add(item);
                }
            }

            this.Contacts = filterContact;
        }

        #endregion Functions

        #region Public Functions

        /// <summary>
        /// Call once to set up the screen. Setting SearchContent to the placeholder copies
        /// BaseContacts into Contacts, and setting CurrentScreen applies the main layout and loads
        /// favorites; the last line then loads them a second time.
        /// </summary>
        public void InitDefaultData()
        {
            this.ShowMainLayout = true;

            this.SearchContent = Resources.sSearch;
            this.TitleSubToolbar = Resources.sFavorites;
            this.CurrentScreen = CurrentScreen.Favorites_Main;

            this.ShowFavoriteContacts();
        }

        public void NavigateTo(CurrentScreen screen)
        {
            this.CurrentScreen = screen;
        }

        /// <summary>
        /// Reorders Contacts in place for the given sort id and makes it the active sort. Ids 0 to
        /// 2 sort Name, LastName and Company ascending, and 4 to 6 sort the same fields descending;
        /// 3 sorts CallFrequency descending and 7 ascending. Only ids 0 to 3 write the choice to
        /// the settings. An id with no case leaves the order unchanged but still becomes the active
        /// sort.
        /// </summary>
        public void SortFavoriteContacts(int selectedSorting)
        {
            this._currentSortingActive = selectedSorting;

            switch (selectedSorting)
            {
                case 0:
                    foreach (var contact in this.Contacts)
                    {
                        // Each contact's representation is switched to the chosen field before
                        // sorting.
                        contact.UpdateContactRepresnting(SortPhoneBookBy.enFirstName, true);
                    }

                    // The sorted snapshot is taken before Clear, because refilling keeps the same
                    // collection object; bindings, and BaseContacts when it is shared, see the new
                    // order. OrderBy is stable, so contacts with equal names keep their relative
                    // order.
                    var sortListFirstName = new ObservableCollection<Contact>((from contact in this.Contacts.ToList() orderby contact.Name ascending select contact).ToList());
                    this.Contacts.Clear();

                    foreach (var sortContact in sortListFirstName)
                    {
                        this.Contacts.Add(sortContact);
                    }

                    this._generalDialerSettings.EnSortFavoritesBy = (SortPhoneBookBy)selectedSorting;
                    break;

                case 1:
                    foreach (var contact in this.Contacts)
                    {
                        contact.UpdateContactRepresnting(SortPhoneBookBy.enLastName, true);
                    }

                    var sortListLastName = new ObservableCollection<Contact>((from contact in this.Contacts.ToList() orderby contact.LastName ascending select contact).ToList());
                    this.Contacts.Clear();

                    foreach (var sortContact in sortListLastName)
                    {
                        this.Contacts.Add(sortContact);
                    }

                    this._generalDialerSettings.EnSortFavoritesBy = (SortPhoneBookBy)selectedSorting;
                    break;

                case 2:
                    foreach (var contact in this.Contacts)
                    {
                        contact.UpdateContactRepresnting(SortPhoneBookBy.enCompany, true);
                    }

                    var sortListCompany = new ObservableCollection<Contact>((from contact in this.Contacts.ToList() orderby contact.Company ascending select contact).ToList());
                    this.Contacts.Clear();

                    foreach (var sortContact in sortListCompany)
                    {
                        this.Contacts.Add(sortContact);
                    }

                    this._generalDialerSettings.EnSortFavoritesBy = (SortPhoneBookBy)selectedSorting;
                    break;

                case 3:
                    foreach (var contact in this.Contacts)
                    {
                        contact.UpdateContactRepresnting(SortPhoneBookBy.enCallFrequency, true);
                    }

                    var sortListCallFrequency = new ObservableCollection<Contact>((from contact in this.Contacts.ToList() orderby contact.CallFrequency descending select contact).ToList());
                    this.Contacts.Clear();

                    foreach (var sortContact in sortListCallFrequency)
                    {
                        this.Contacts.Add(sortContact);
                    }

                    this._generalDialerSettings.EnSortFavoritesBy = (SortPhoneBookBy)selectedSorting;
                    break;

                case 4:
                    foreach (var contact in this.Contacts)
                    {
                        contact.UpdateContactRepresnting(SortPhoneBookBy.enFirstName, true);
                    }

                    var sortListFirstNameDesc = new ObservableCollection<Contact>((from contact in this.Contacts.ToList() orderby contact.Name descending select contact).ToList());
                    this.Contacts.Clear();

                    foreach (var sortContact in sortListFirstNameDesc)
                    {
                        this.Contacts.Add(sortContact);
                    }

                    break;

                case 5:
                    foreach (var contact in this.Contacts)
                    {
                        contact.UpdateContactRepresnting(SortPhoneBookBy.enLastName, true);
                    }

                    var sortListLastNameDesc = new ObservableCollection<Contact>((from contact in this.Contacts.ToList() orderby contact.LastName descending select contact).ToList());
                    this.Contacts.Clear();

                    foreach (var sortContact in sortListLastNameDesc)
                    {
                        this.Contacts.Add(sortContact);
                    }

                    break;

                case 6:
                    foreach (var contact in this.Contacts)
                    {
                        contact.UpdateContactRepresnting(SortPhoneBookBy.enCompany, true);
                    }

                    var sortListCompanyDesc = new ObservableCollection<Contact>((from contact in this.Contacts.ToList() orderby contact.Company descending select contact).ToList());
                    this.Contacts.Clear();

                    foreach (var sortContact in sortListCompanyDesc)
                    {
                        this.Contacts.Add(sortContact);
                    }

                    break;

                case 7:
                    foreach (var contact in this.Contacts)
                    {
                        contact.UpdateContactRepresnting(SortPhoneBookBy.enCallFrequency, true);
                    }

                    var sortListCallFrequencyDesc = new ObservableCollection<Contact>((from contact in this.Contacts.ToList() orderby contact.CallFrequency select contact).ToList());
                    this.Contacts.Clear();

                    foreach (var sortContact in sortListCallFrequencyDesc)
                    {
                        this.Contacts.Add(sortContact);
                    }

                    break;
            }

            // Letters are rebuilt after the refill so that they follow the new order.
            this.UpdateGroupLetter(this._contacts);
        }

        /// <summary>
        /// Re-applies the current screen's layout, which also reloads its list from the phone book.
        /// </summary>
        public void RefreshLayout()
        {
            this.ScreenStateChangedHandler(this.CurrentScreen);
        }

        /// <summary>
        /// Gives each property its own collection built from the same list. Only Contacts is
        /// sorted; BaseContacts keeps the given order. When favorites are managed automatically,
        /// this is the only way the lists get filled.
        /// </summary>
        public void LoadFavorContactsData(List<Contact> contacts)
        {
            this.BaseContacts = new ObservableCollection<Contact>(contacts);
            this.Contacts = new ObservableCollection<Contact>(contacts);
        }

        /// <summary>
        /// Without refresh, it returns to Main only while add call or a transfer is active, so the
        /// call action layout shows; with refresh, it re-applies the current screen.
        /// </summary>
        public void UITransition(bool doRefresh)
        {
            if (!doRefresh)
            {
                var cstAction = this._boxManager.EnCustomUserUIaction;
                if (cstAction == CustomUserUIactions.enAddCall || cstAction == CustomUserUIactions.enAssignedTransfer || cstAction == CustomUserUIactions.enBlindTransfer)
                {
                    this.CurrentScreen = CurrentScreen.Favorites_Main;
                }
            }
            else
            {
                this.RefreshLayout();
            }
        }

        #endregion Public Functions
    }
}
