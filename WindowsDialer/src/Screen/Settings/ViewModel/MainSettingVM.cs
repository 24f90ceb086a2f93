/*
 * Backs the top-level settings menu, a fixed list of five entries with IDs 0 to 4 whose labels
 * come from the connection, preferences, phone book, security and about resources. Choosing an
 * entry through SelectedSettingCommand raises SelectedSettingOptionEvt with that ID and an empty
 * payload array. The subscriber decides which page opens.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Input;
using Common;
using WindowsDialer.Utils;

namespace WindowsDialer.Screen.Settings.ViewModel
{
    public class MainSettingVM : SimpleViewModelBase
    {
        public delegate void SelectedSettingOptionHandler(int index, object[] payloads);
        public event SelectedSettingOptionHandler SelectedSettingOptionEvt;

        #region Fields
        List<SettingsListItem> _settingCollection;
        int _selectedSettingOptionIndex = -1;
        #endregion // Fields

        public MainSettingVM()
        {
            // The local list shadows the field and reaches it only through the this. assignment
            // below. The getter then returns that same List instance without copying.
            List<SettingsListItem> _settingCollection = new List<SettingsListItem> { 
                new SettingsListItem{ SettingsName = CommonResources.Properties.Resources.sResSettingsConnection, ID = 0},
                new SettingsListItem{ SettingsName = CommonResources.Properties.Resources.sResSettingsPreferences, ID = 1},
                new SettingsListItem{ SettingsName = CommonResources.Properties.Resources.sPhoneBook, ID = 2},
                new SettingsListItem{ SettingsName = CommonResources.Properties.Resources.sResSettingsSecurity, ID = 3},
                new SettingsListItem{ SettingsName = CommonResources.Properties.Resources.sSettingAbout, ID = 4},
            };
            this._settingCollection = _settingCollection;
        }

        #region Commands

        ICommand _selectedSettingCommand = null;
        public ICommand SelectedSettingCommand
        {
            get
            {
                // Built once on first access; CanExecute always returns true.
                return _selectedSettingCommand ?? (_selectedSettingCommand = new RelayCommand(param => ExecuteSelectedSettingCommand(param), param => true));
            }
        }

        #endregion // Commands

        #region Presentation Models
        public List<SettingsListItem> SettingCollection
        {
            get { return _settingCollection; }
            set
            {
                _settingCollection = value;
                RaisePropertyChanged("SettingCollection");
            }
        }

        #endregion // Presentation Models

        #region Functions
        private void ExecuteSelectedSettingCommand(object param)
        {
            // The cast sits outside the try, so a parameter of another type throws to the caller.
            // An exception from a subscriber, by contrast, is written to the console and
            // swallowed.
            SettingsListItem _selectedSettingItem = (SettingsListItem)param;
            try
            {
                SelectedSettingOptionEvt?.Invoke(_selectedSettingItem.ID, new object[]{});
                
            }
            catch (Exception)
            {
                Console.WriteLine("CAN NOT NAVIGATE TO SETTING OPTIONS");
            }
        }
        #endregion // Functions
    }
}
