using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using Common;
using CommonResources.Properties;
using WindowsDialer.ShareModel;
using WindowsDialer.Utils;

namespace WindowsDialer.Screen.AddEditContact.ViewModel
{
    /// <summary>
    /// View model of the form that adds a contact to the phone book or edits one. Save refuses a
    /// contact without a first or last name or without a phone number, and says so in
    /// RequiredFieldsMessage; otherwise it hands the contact on through SaveAddEditContactEvt. A
    /// new contact takes the next contact Id of the settings.
    /// </summary>
    public class AddEditContactVM : SimpleViewModelBase
    {
        public delegate void CancelAddEditContactHandler();
        public delegate void SaveAddEditContactHandler(Contact contact);
        public event CancelAddEditContactHandler CancelAddEditContactEvt;
        public event SaveAddEditContactHandler SaveAddEditContactEvt;

        /// <summary>
        /// A contact holds four numbers at most, as an import keeps.
        /// </summary>
        private const int MaxPhoneEntries = 4;

        private readonly GeneralDialerSettings _generalDialerSettings;
        private readonly bool _isAddNew;
        private Contact _editingContact;

        private string _firstName = string.Empty;
        private string _middleName = string.Empty;
        private string _lastName = string.Empty;
        private string _company = string.Empty;
        private bool _isFavorite;
        private string _requiredFieldsMessage = string.Empty;
        private ObservableCollection<PhoneEntry> _phoneEntries = new ObservableCollection<PhoneEntry>();

        private ICommand _saveContactCommand;
        private ICommand _cancelContactCommand;
        private ICommand _addPhoneEntryCommand;
        private ICommand _removePhoneEntryCommand;

        public AddEditContactVM(GeneralDialerSettings generalDialerSettings, bool isAddNew)
        {
            _generalDialerSettings = generalDialerSettings;
            _isAddNew = isAddNew;
        }

        /// <summary>
        /// The phone book's contacts, for the speed-dial checks.
        /// </summary>
        public List<Contact> Contacts { get; set; } = new List<Contact>();

        public bool IsAddNew
        {
            get { return _isAddNew; }
        }

        public string FirstName
        {
            get { return _firstName; }
            set
            {
                _firstName = value;
                RaisePropertyChanged("FirstName");
            }
        }

        public string MiddleName
        {
            get { return _middleName; }
            set
            {
                _middleName = value;
                RaisePropertyChanged("MiddleName");
            }
        }

        public string LastName
        {
            get { return _lastName; }
            set
            {
                _lastName = value;
                RaisePropertyChanged("LastName");
            }
        }

        public string Company
        {
            get { return _company; }
            set
            {
                _company = value;
                RaisePropertyChanged("Company");
            }
        }

        public bool IsFavorite
        {
            get { return _isFavorite; }
            set
            {
                _isFavorite = value;
                RaisePropertyChanged("IsFavorite");
            }
        }

        /// <summary>
        /// Why the last save was refused; empty when it was not.
        /// </summary>
        public string RequiredFieldsMessage
        {
            get { return _requiredFieldsMessage; }
            private set
            {
                _requiredFieldsMessage = value;
                RaisePropertyChanged("RequiredFieldsMessage");
            }
        }

        public ObservableCollection<PhoneEntry> PhoneEntries
        {
            get { return _phoneEntries; }
            set
            {
                _phoneEntries = value;
                RaisePropertyChanged("PhoneEntries");
            }
        }

        public ICommand SaveContactCommand
        {
            get { return _saveContactCommand ?? (_saveContactCommand = new RelayCommand(param => ExecuteSaveContactCommand())); }
        }

        public ICommand CancelContactCommand
        {
            get { return _cancelContactCommand ?? (_cancelContactCommand = new RelayCommand(param => CancelAddEditContactEvt?.Invoke())); }
        }

        public ICommand AddPhoneEntryCommand
        {
            get { return _addPhoneEntryCommand ?? (_addPhoneEntryCommand = new RelayCommand(param => AddPhoneEntry(), param => PhoneEntries.Count < MaxPhoneEntries)); }
        }

        public ICommand RemovePhoneEntryCommand
        {
            get { return _removePhoneEntryCommand ?? (_removePhoneEntryCommand = new RelayCommand(param => RemovePhoneEntry(param as PhoneEntry))); }
        }

        /// <summary>
        /// A new contact starts with one empty default number.
        /// </summary>
        public void InitDefaultData()
        {
            _editingContact = null;
            FirstName = MiddleName = LastName = Company = string.Empty;
            IsFavorite = false;
            RequiredFieldsMessage = string.Empty;
            PhoneEntries = new ObservableCollection<PhoneEntry>();
            AddPhoneEntry();
        }

        /// <summary>
        /// Fills the form with a copy of the contact's details, so the contact stays as it was
        /// until the form is saved.
        /// </summary>
        public void LoadContactDetailForEditing(Contact contact)
        {
            _editingContact = contact;
            FirstName = contact.FirstName;
            MiddleName = contact.MiddleName;
            LastName = contact.LastName;
            Company = contact.Company;
            IsFavorite = contact.IsFavorite;
            RequiredFieldsMessage = string.Empty;
            PhoneEntries = new ObservableCollection<PhoneEntry>(contact.LstPhoneEntries.Select(entry => new PhoneEntry
            {
                PhoneNumber = entry.PhoneNumber,
                EnPhoneType = entry.EnPhoneType,
                SpdDial = entry.SpdDial,
                IsDefaultNumber = entry.IsDefaultNumber
            }));
        }

        /// <summary>
        /// False when another number of this form or of another contact already holds the speed
        /// dial; 0 (none) is always free.
        /// </summary>
        public bool CheckValidSpeedDial(int iSpeedDial, PhoneEntry phoneEntry)
        {
            if (iSpeedDial <= 0)
                return true;

            return !OtherPhoneEntries(phoneEntry).Any(entry => entry.SpdDial == iSpeedDial);
        }

        /// <summary>
        /// Takes the speed dial from every other number that holds it, so it belongs to
        /// phoneEntry alone.
        /// </summary>
        public void RemoveSpeedDial(int iSpeedDial, PhoneEntry phoneEntry)
        {
            foreach (PhoneEntry entry in OtherPhoneEntries(phoneEntry).Where(entry => entry.SpdDial == iSpeedDial))
            {
                entry.SpdDial = 0;
            }
            phoneEntry.SpdDial = iSpeedDial;
        }

        private IEnumerable<PhoneEntry> OtherPhoneEntries(PhoneEntry phoneEntry)
        {
            IEnumerable<PhoneEntry> otherContacts = Contacts
                .Where(contact => _editingContact == null || contact.Id != _editingContact.Id)
                .SelectMany(contact => contact.LstPhoneEntries);
            return PhoneEntries.Concat(otherContacts).Where(entry => entry != phoneEntry);
        }

        private void AddPhoneEntry()
        {
            if (PhoneEntries.Count >= MaxPhoneEntries)
                return;

            PhoneEntries.Add(new PhoneEntry
            {
                PhoneNumber = string.Empty,
                EnPhoneType = PhoneType.enHome,
                IsDefaultNumber = PhoneEntries.Count == 0
            });
        }

        private void RemovePhoneEntry(PhoneEntry entry)
        {
            if (entry == null || !PhoneEntries.Remove(entry))
                return;

            if (PhoneEntries.Count > 0 && !PhoneEntries.Any(e => e.IsDefaultNumber))
                PhoneEntries[0].IsDefaultNumber = true;
        }

        private void ExecuteSaveContactCommand()
        {
            // Empty numbers are left out; the contact must keep at least one.
            List<PhoneEntry> entries = PhoneEntries.Where(entry => !string.IsNullOrWhiteSpace(entry.PhoneNumber)).ToList();

            if (string.IsNullOrWhiteSpace(FirstName) && string.IsNullOrWhiteSpace(LastName))
            {
                RequiredFieldsMessage = Resources.sResLabelRequiredFields;
                return;
            }
            if (entries.Count == 0)
            {
                RequiredFieldsMessage = Resources.sSaveContactWarn;
                return;
            }
            RequiredFieldsMessage = string.Empty;

            if (!entries.Any(entry => entry.IsDefaultNumber))
                entries[0].IsDefaultNumber = true;

            Contact contact = new Contact();
            contact.Id = _editingContact != null ? _editingContact.Id : _generalDialerSettings.NextContactID++;
            contact.ParentId = contact.Id;
            contact.FirstName = (FirstName ?? string.Empty).Trim();
            contact.MiddleName = (MiddleName ?? string.Empty).Trim();
            contact.LastName = (LastName ?? string.Empty).Trim();
            contact.Company = (Company ?? string.Empty).Trim();
            contact.IsFavorite = IsFavorite;
            contact.LstPhoneEntries = entries;
            if (_editingContact != null)
                contact.CallFrequency = _editingContact.CallFrequency;
            contact.Name = contact.GetFullName();

            SaveAddEditContactEvt?.Invoke(contact);
        }
    }
}
