/*
 * Backs the edit-connection page: a fixed menu of four sub-pages plus a holder for the connection
 * being edited. Choosing a menu entry raises SelectedSettingOptionEvt with that entry's ID (7 to
 * 10) and an empty payload array, leaving navigation to the subscriber. The edited connection is
 * stored by SetEditingConnection, read back by GetEditingConnection and cleared by
 * FreeUpResources; this class never reads it itself.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Input;
using Common;
using WindowsDialer.ShareModel;
using WindowsDialer.Utils;

namespace WindowsDialer.Screen.Settings.ViewModel
{
    public class EditConnectionPageVM : SimpleViewModelBase
    {
        public delegate void SelectedSettingOptionHandler(int index, object[] payloads);
        public event SelectedSettingOptionHandler SelectedSettingOptionEvt;

        #region Fields
        List<SettingsListItem> _settingCollection;
        Connections _editingConnection;

        #endregion //Fields

        public EditConnectionPageVM()
        {
            // The local list shadows the field of the same name and reaches it only through the
            // this. assignment below. IDs 7 to 10 do not overlap the 0 to 4 used by MainSettingVM
            // or the 5 and 6 raised by ConnectionPageVM.
            List<SettingsListItem> _settingCollection = new List<SettingsListItem> { 
                new SettingsListItem{ SettingsName = CommonResources.Properties.Resources.sSettingConnectionInfo, ID = 7},
                new SettingsListItem{ SettingsName = CommonResources.Properties.Resources.sSettingVolumeMenu, ID = 8},
                new SettingsListItem{ SettingsName = CommonResources.Properties.Resources.sSettingMuteMenu, ID = 9},
                new SettingsListItem{ SettingsName = CommonResources.Properties.Resources.sSettingCustomMenu, ID = 10},
            };
            this._settingCollection = _settingCollection;
        }

        #region Commands

        ICommand _selectedSettingCommand = null;
        public ICommand SelectedSettingCommand
        {
            get
            {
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
            // The cast runs before the try, so a parameter that is not a SettingsListItem throws
            // to the caller. Only exceptions from event subscribers are caught, and they are just
            // logged to the console.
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

        public void SetEditingConnection(Connections connection)
        {
            _editingConnection = connection;
        }

        public Connections GetEditingConnection()
        {
            return _editingConnection;
        }

        /// <summary>
        /// Drops the reference, so GetEditingConnection returns null until SetEditingConnection is
        /// called again.
        /// </summary>
        public void FreeUpResources()
        {
            if (_editingConnection != null)
            {
                _editingConnection = null;
            }
        }
        #endregion // Functions
    }
}
