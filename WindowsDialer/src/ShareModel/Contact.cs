/*
 * Holds one phone-book contact: its name parts, company, favourite flags, call count and a list of
 * phone entries. Two sets of display name and group letter are kept, one for the favourites list
 * and one for the phone-book list. The FirstName and Name setters seed both sets, and
 * UpdateContactRepresnting later rebuilds one set for a chosen sort order. PhoneNumber and
 * PhoneDesignation read and write through the first entry marked as default, converting the
 * designation with the EnumEx description helpers. Setting Name after a rebuild overwrites both
 * display names, so the rebuild has to run again.
 */
using System;
using System.Collections.Generic;
using WindowsDialer.Utils;

namespace WindowsDialer.ShareModel
{
    /// <summary>
    /// A phone-book contact with several numbers. The display text and the alphabetical group
    /// letter are derived from the names or the company.
    /// </summary>
    public class Contact
    {
        /// <summary>
        /// Id and ParentId start at -1.
        /// </summary>
        private int _Id = -1;
        private int _ParentId = -1;
        private bool _isCheckedToAdd;

        /// <summary>
        /// A description of "Unknown" on an automanaged favourite makes PhoneDesignation return an
        /// empty string.
        /// </summary>
        private string _sDescription = "Unknown";
        private string _sFirstName = string.Empty;
        private string _sLastName = string.Empty;
        private string _sName = string.Empty;
        /// <summary>
        /// Display names read by the two lists. Only the Name setter and UpdateContactRepresnting
        /// write them, so changes to FirstName, LastName or MiddleName do not show until one of
        /// those runs.
        /// </summary>
        private string _sRepresntingName = string.Empty;
        private string _sRepresntingNamePhoneBook = string.Empty;
        private string _sMiddleName = string.Empty;
        /// <summary>
        /// Both group letters start empty rather than "#". They stay empty until FirstName, Name or
        /// UpdateContactRepresnting writes them.
        /// </summary>
        private string _sGroupLetter = string.Empty;
        private string _sGroupLetterPhoneBook = string.Empty;
        /// <summary>
        /// The Company setter writes this together with _sCompany, but this field has its own
        /// setter, so the two can differ afterwards.
        /// </summary>
        private string _sRepresentationCompany = string.Empty;

        private string _sCompany = string.Empty;
        private bool _IsFavorite;
        /// <summary>
        /// When true, UpdateContactRepresnting builds the display name from first and last names
        /// shortened by one character.
        /// </summary>
        private bool _IsExpanded;
        /// <summary>
        /// An automanaged favourite counts as a favourite in the call-frequency sort and hides the
        /// "Unknown" designation.
        /// </summary>
        private bool _IsAutomanagedFavorite;
        /// <summary>
        /// Only stored and shown as text. UpdateContactRepresnting does not read it, even for the
        /// call-frequency sort.
        /// </summary>
        private int _iCallFrequency;

        /// <summary>
        /// The default number is the first entry here whose IsDefaultNumber is set. PhoneNumber and
        /// PhoneDesignation act on that entry.
        /// </summary>
        private List<PhoneEntry> _lstPhoneEntries = new List<PhoneEntry>();

        /// <summary>
        /// Both fields only hold the last value read or written. The getters recompute them from
        /// the default entry on every read.
        /// </summary>
        private string _sPhoneDesignation = string.Empty;
        private string _sPhoneNumber = string.Empty;

        public int Id
        {
            get
            {
                return _Id;
            }
            set
            {
                _Id = value;
            }
        }

        public int ParentId
        {
            get
            {
                return _ParentId;
            }
            set
            {
                _ParentId = value;
            }
        }
        public bool IsCheckedToAdd
        {
            get
            {
                return _isCheckedToAdd;
            }
            set
            {
                _isCheckedToAdd = value;
            }
        }

        public string Description
        {
            get
            {
                return _sDescription;
            }
            set
            {
                _sDescription = value;
            }
        }

        public string FirstName
        {
            get
            {
                return _sFirstName;
            }
            set
            {
                // The group letter follows the first name until Name or UpdateContactRepresnting
                // sets it again.
                DetermineGroupLetter(value);
                // A null first name has already set GroupLetter to "#" in the line above and then
                // throws here, before _sFirstName is stored.
                DetermineGroupLetterPhoneBook(value);

                _sFirstName = value;
            }
        }

        public string LastName
        {
            get
            {
                return _sLastName;
            }
            set
            {
                // Changing the last name leaves an already built Name, the display names and the
                // group letters as they were.
                _sLastName = value;
            }
        }

        public string Name
        {
            get
            {
                // When no name has been set, the full name is built once and cached. Later changes
                // to the name parts do not refresh it.
                if (string.IsNullOrEmpty(_sName))
                {
                    // Example: "Ann", no middle name and "Lee" cache "Ann Lee". With every part
                    // empty, this caches a single space, which is not empty, so it is not rebuilt
                    // on later reads.
                    _sName = GetFullName();
                }

                return _sName;
            }
            set
            {
                // A null name sets GroupLetter to "#" and then throws in
                // DetermineGroupLetterPhoneBook, before _sName and the display names change. An
                // empty name stores "", so the getter builds the full name again on its next read.
                DetermineGroupLetter(value);
                DetermineGroupLetterPhoneBook(value);

                // Setting Name also resets both display names to this value until
                // UpdateContactRepresnting rebuilds them.
                _sName = value;
                _sRepresntingName = value;
                _sRepresntingNamePhoneBook = value;
            }
        }

        public string RepresntingName
        {
            get
            {
                return _sRepresntingName;
            }
        }

        public string RepresntingNamePhoneBook
        {
            get
            {
                return _sRepresntingNamePhoneBook;
            }
        }

        /// <summary>
        /// Rebuilds the display name for the given sort order. The favourites list gets
        /// RepresntingName and the phone-book list gets RepresntingNamePhoneBook. Example: the
        /// last-name sort with "Ann", "Lee" and no middle name gives "Lee, Ann". Any exception is
        /// written to the console and leaves the fields partly updated.
        /// </summary>
        public void UpdateContactRepresnting(SortPhoneBookBy enType, bool bFavouritesPhoneBookList)
        {
            try
            {
                // These hold the untrimmed names so they can be put back after the switch.
                string sFirstName = "";
                string sLastName = "";

                // While the contact is expanded, one trailing character is removed from the first
                // and last names for this rebuild and restored at the end. An empty name throws
                // here and the error is caught below.
                if (_IsExpanded)
                {
                    sFirstName = _sFirstName;
                    sLastName = _sLastName;

                    // The shortened last name goes into a local before either field is written. An
                    // empty last or first name therefore throws before any stored name changes.
                    // Example: "Ann" and "Lee" become "An" and "Le" for this call only.
                    string sTrimmedLastName = _sLastName.Remove(_sLastName.Length - 1);
                    _sFirstName = _sFirstName.Remove(_sFirstName.Length - 1);
                    _sLastName = sTrimmedLastName;
                }

                // Only the branch for enType runs. A value outside these four cases changes
                // neither a display name nor a group letter.
                switch (enType)
                {
                    case SortPhoneBookBy.enFirstName:
                        {
                            if (bFavouritesPhoneBookList)
                            {
                                if (string.IsNullOrEmpty(_sMiddleName))
                                {
                                    _sRepresntingName = _sFirstName + " " + _sLastName;
                                }
                                else
                                {
                                    _sRepresntingName = _sFirstName + " " + _sMiddleName + " " + _sLastName;
                                }

                                // Example: "Ann", no middle name and "Lee" give "Ann Lee" and
                                // group letter "A".
                                DetermineGroupLetter(_sRepresntingName);
                            }
                            else
                            {
                                if (string.IsNullOrEmpty(_sMiddleName))
                                {
                                    _sRepresntingNamePhoneBook = _sFirstName + " " + _sLastName;
                                }
                                else
                                {
                                    _sRepresntingNamePhoneBook = _sFirstName + " " + _sMiddleName + " " + _sLastName;
                                }

                                DetermineGroupLetterPhoneBook(_sRepresntingNamePhoneBook);
                            }

                            break;
                        }
                    case SortPhoneBookBy.enLastName:
                        {
                            if (bFavouritesPhoneBookList)
                            {
                                if (string.IsNullOrEmpty(_sMiddleName))
                                {
                                    // With no last name, a leading space replaces "Last, ". A
                                    // leading space is not a letter, so the group letter becomes
                                    // "#".
                                    if (string.IsNullOrEmpty(_sLastName))
                                        _sRepresntingName = " " + _sFirstName;
                                    else
                                        _sRepresntingName = _sLastName + ", " + _sFirstName;
                                }
                                else
                                {
                                    if (string.IsNullOrEmpty(_sLastName))
                                        _sRepresntingName = " " + _sFirstName + " " + _sMiddleName;
                                    else
                                        _sRepresntingName = _sLastName + ", " + _sFirstName + " " + _sMiddleName;
                                }

                                DetermineGroupLetter(_sRepresntingName);
                            }
                            else
                            {
                                // Unlike the favourites branch, this phone-book branch has no
                                // empty-last-name case. "Ann" with no last name gives ", Ann", and
                                // the leading comma makes the group "#".
                                if (string.IsNullOrEmpty(_sMiddleName))
                                {
                                    _sRepresntingNamePhoneBook = _sLastName + ", " + _sFirstName;
                                }
                                else
                                {
                                    _sRepresntingNamePhoneBook = _sLastName + ", " + _sFirstName + " " + _sMiddleName;
                                }

                                DetermineGroupLetterPhoneBook(_sRepresntingNamePhoneBook);
                            }

                            break;
                        }
                    case SortPhoneBookBy.enCompany:
                        {
                            if (bFavouritesPhoneBookList)
                            {
                                if (string.IsNullOrEmpty(_sMiddleName))
                                {
                                    // The display name uses the last-name order here; only the
                                    // group letter comes from the company.
                                    _sRepresntingName = _sLastName + ", " + _sFirstName;
                                }
                                else
                                {
                                    _sRepresntingName = _sLastName + ", " + _sFirstName + " " + _sMiddleName;
                                }

                                // The company sort groups by the first letter of the company in
                                // both lists.
                                DetermineGroupLetter(_sCompany);
                            }
                            else
                            {
                                if (string.IsNullOrEmpty(_sMiddleName))
                                {
                                    _sRepresntingNamePhoneBook = _sLastName + ", " + _sFirstName;
                                }
                                else
                                {
                                    _sRepresntingNamePhoneBook = _sLastName + ", " + _sFirstName + " " + _sMiddleName;
                                }

                                // An empty company gives "#". A null company throws here, so for
                                // an expanded contact the restore of the untrimmed names below is
                                // skipped.
                                DetermineGroupLetterPhoneBook(_sCompany);
                            }

                            break;
                        }
                    case SortPhoneBookBy.enCallFrequency:
                        {
                            // In this sort, the favourite flags pick the branch, not
                            // bFavouritesPhoneBookList. A favourite only gets RepresntingName
                            // rebuilt. Any other contact gets the phone-book name in first-name
                            // order.
                            if (_IsAutomanagedFavorite || _IsFavorite)
                            {
                                if (string.IsNullOrEmpty(_sMiddleName))
                                {
                                    if (string.IsNullOrEmpty(_sLastName))
                                        _sRepresntingName = " " + _sFirstName;
                                    else
                                        _sRepresntingName = _sLastName + ", " + _sFirstName;
                                }
                                else
                                {
                                    if (string.IsNullOrEmpty(_sLastName))
                                        _sRepresntingName = " " + _sFirstName + " " + _sMiddleName;
                                    else
                                        _sRepresntingName = _sLastName + ", " + _sFirstName + " " + _sMiddleName;
                                }

                                // Call-frequency sorting always gives the "#" group.
                                DetermineGroupLetter(" ");
                            }
                            else
                            {
                                if (string.IsNullOrEmpty(_sMiddleName))
                                {
                                    _sRepresntingNamePhoneBook = _sFirstName + " " + _sLastName;
                                }
                                else
                                {
                                    _sRepresntingNamePhoneBook = _sFirstName + " " + _sMiddleName + " " + _sLastName;
                                }

                                // This branch sets both group letters to "#", so a non-favourite
                                // also loses its favourites-list letter.
                                DetermineGroupLetter(" ");
                                DetermineGroupLetterPhoneBook(" ");
                            }

                            break;
                        }
                }

                if (_IsExpanded)
                {
                    // Restores the untrimmed names. This is reached only when the switch finished
                    // without an exception.
                    _sFirstName = sFirstName;
                    _sLastName = sLastName;
                }
            }
            catch (Exception x)
            {
                // The error is written to the console and not rethrown, so the caller gets no sign
                // that the rebuild stopped.
                Console.WriteLine(x);
            }
        }

        public string MiddleName
        {
            get
            {
                return _sMiddleName;
            }
            set
            {
                _sMiddleName = value;
            }
        }

        public string GroupLetter
        {
            get
            {
                return _sGroupLetter;
            }
            set
            {
                _sGroupLetter = value;
            }
        }

        public string GroupLetterPhoneBook
        {
            get
            {
                return _sGroupLetterPhoneBook;
            }
            set
            {
                _sGroupLetterPhoneBook = value;
            }
        }

        public string RepresentationCompany
        {
            get
            {
                return _sRepresentationCompany;
            }
            set
            {
                _sRepresentationCompany = value;
            }
        }

        public string Company
        {
            get
            {
                return _sCompany;
            }
            set
            {
                // Setting Company also overwrites RepresentationCompany. Group letters and display
                // names stay as they are until the next UpdateContactRepresnting with the company
                // sort.
                _sRepresentationCompany = value;
                _sCompany = value;
            }
        }

        public bool IsFavorite
        {
            get
            {
                return _IsFavorite;
            }
            set
            {
                _IsFavorite = value;
            }
        }

        public bool IsExpanded
        {
            get
            {
                return _IsExpanded;
            }
            set
            {
                _IsExpanded = value;
            }
        }

        public bool IsAutomanagedFavorite
        {
            get
            {
                return _IsAutomanagedFavorite;
            }
            set
            {
                _IsAutomanagedFavorite = value;
            }
        }

        public int CallFrequency
        {
            get
            {
                return _iCallFrequency;
            }
            set
            {
                _iCallFrequency = value;
            }
        }

        public string CallFrequencyValue
        {
            get
            {
                // Example: a frequency of 12 gives "12".
                return Convert.ToString(_iCallFrequency);
            }
        }

        public string PhoneDesignation
        {
            get
            {
                // An automanaged favourite whose description is still "Unknown" shows no
                // designation.
                if (_IsAutomanagedFavorite && (String.Compare(_sDescription, "Unknown") == 0))
                {
                    // The comparison is case-sensitive, so a description of "unknown" still goes
                    // on to the default entry.
                    _sPhoneDesignation = string.Empty;

                    return _sPhoneDesignation;
                }

                // Otherwise the result is the Description text of the default entry's phone type,
                // or its member name when it has no Description. With no default entry, the result
                // is empty.
                PhoneEntry entry = null;
                GetDefaultPhoneEntry(out entry);
                if (entry != null)
                {
                    _sPhoneDesignation = entry.EnPhoneType.GetDescription();
                }
                else
                {
                    _sPhoneDesignation = string.Empty;
                }

                return _sPhoneDesignation;
            }
            // The text must match a PhoneType description or member name, or
            // GetValueFromDescription throws. With no default entry, the value is stored but
            // nothing is converted.
            set
            {
                // The text is stored before the conversion, so the field already holds it when
                // GetValueFromDescription throws. The getter never returns the stored text,
                // because it always recomputes it.
                _sPhoneDesignation = value;

                PhoneEntry entry = null;
                GetDefaultPhoneEntry(out entry);
                if (entry != null)
                {
                    entry.EnPhoneType = EnumEx.GetValueFromDescription<PhoneType>(_sPhoneDesignation);
                }
            }
        }

        public string PhoneNumber
        {
            get
            {
                PhoneEntry entry = null;
                GetDefaultPhoneEntry(out entry);
                if (entry != null)
                {
                    // When several entries are marked default, the number comes from the first of
                    // them.
                    _sPhoneNumber = entry.PhoneNumber;
                }
                else
                {
                    _sPhoneNumber = string.Empty;
                }

                return _sPhoneNumber;
            }
            // When there is no default entry, a blank one is added and given the number.
            set
            {
                _sPhoneNumber = value;

                PhoneEntry entry = null;
                GetDefaultPhoneEntry(out entry);
                if (entry != null)
                {
                    entry.PhoneNumber = _sPhoneNumber;
                }
                else
                {
                    // The new entry is appended last, so index Count - 1 below reaches it.
                    // Example: on an empty list, setting "123" leaves one entry, marked default,
                    // of type enHome, with speed dial -1 and number "123".
                    CreateDefaultBlankPhoneEntry();

                    _lstPhoneEntries[_lstPhoneEntries.Count - 1].PhoneNumber = _sPhoneNumber;
                }
            }
        }

        public List<PhoneEntry> LstPhoneEntries
        {
            get
            {
                return _lstPhoneEntries;
            }
            set
            {
                // Replacing the list can change which entry is the default. A null list makes the
                // PhoneNumber getter and setter throw in GetDefaultPhoneEntry.
                _lstPhoneEntries = value;
            }
        }

        /// <summary>
        /// Returns the first entry marked as default, or null when none is marked.
        /// </summary>
        private void GetDefaultPhoneEntry(out PhoneEntry entry)
        {
            // Starts as null so the caller gets null when no entry is marked. The loop stops at
            // the first match.
            entry = null;

            foreach (PhoneEntry item in _lstPhoneEntries)
            {
                if (item.IsDefaultNumber)
                {
                    entry = item;
                    break;
                }
            }
        }

        private void CreateDefaultBlankPhoneEntry()
        {
            // Builds a home-type entry with no number and speed dial -1. It is marked default, so
            // the next GetDefaultPhoneEntry call finds it.
            PhoneEntry phone = new PhoneEntry();

            phone.PhoneNumber = "";
            phone.SpdDial = -1;
            phone.EnPhoneType = PhoneType.enHome;
            phone.IsDefaultNumber = true;

            _lstPhoneEntries.Add(phone);
        }

        /// <summary>
        /// Digits, symbols, null and empty all give the "#" group; a first letter gives that letter
        /// upper-cased.
        /// </summary>
        private void DetermineGroupLetter(string sValue)
        {
            if (sValue != null && sValue.Length > 0)
            {
                // Only the first character decides. Example: "lee" gives "L", while "9 Lives" and
                // " Ann" give "#". The letter is upper-cased by the rules of the current culture.
                if (char.IsDigit(sValue[0]) || (sValue.Length == 0) || (!char.IsLetter(sValue[0])))
                {
                    _sGroupLetter = "#";
                }
                else
                {
                    _sGroupLetter = sValue[0].ToString().ToUpper();
                }
            }
            else
            {
                _sGroupLetter = "#";
            }
        }

        /// <summary>
        /// This writes _sGroupLetterPhoneBook, the group letter of the phone-book list. A null
        /// value throws.
        /// </summary>
        private void DetermineGroupLetterPhoneBook(string sValue)
        {
            // This follows the same rules as DetermineGroupLetter for non-null input. Example:
            // "ann" gives "A", and "" gives "#".
            if (sValue.Length > 0)
            {
                if (char.IsDigit(sValue[0]) || (sValue.Length == 0) || (!char.IsLetter(sValue[0])))
                {
                    _sGroupLetterPhoneBook = "#";
                }
                else
                {
                    _sGroupLetterPhoneBook = sValue[0].ToString().ToUpper();
                }
            }
            else
            {
                _sGroupLetterPhoneBook = "#";
            }
        }

        /// <summary>
        /// Joins the names with single spaces, adding the middle name only when it is not empty.
        /// </summary>
        public String GetFullName()
        {
            // Example: "Ann", "B" and "Lee" give "Ann B Lee". A missing last name leaves a
            // trailing space, as in "Ann ".
            if (String.IsNullOrEmpty(_sMiddleName))
            {
                return _sFirstName + " " + _sLastName;
            }
            else
            {
                return _sFirstName + " " + _sMiddleName + " " + _sLastName;
            }
        }
    }
}
