/*
 * Backs the page that lists saved connections and lets the user connect to, add, edit, remove,
 * import and export them. The list lives in ConnectionCollection. Adds, removals and imports
 * rewrite the whole collection as XML in the default directory through
 * GeneralUtils.SaveConnectionsXML, while UpdateEditedConnection only replaces the item in memory.
 * New Ids come from NextConnectionID on the shared GeneralDialerSettings, which also supplies the
 * active connection that removal checks against. Navigation is left to subscribers: connecting
 * raises ConnectEvt with index 6, and editing raises EditConnectionRequestEvt with index 5, each
 * passing the chosen Connections as the only payload.
 */
using CommonResources.Properties;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using WindowsDialer.ShareModel;
using WindowsDialer.Utils;
using Common;
using Common.Dialogs;


namespace WindowsDialer.Screen.Settings.ViewModel
{
    public class ConnectionPageVM : SimpleViewModelBase
    {
        /// <summary>
        /// Subscribers receive a page index and an array of payload objects; the events raised here
        /// put one Connections in that array.
        /// </summary>
        public delegate void ConnectionDelegateHandler(int index, object[] payloads);
        public event ConnectionDelegateHandler ConnectEvt;
        public event ConnectionDelegateHandler SelectedSettingOptionEvt;
        public event ConnectionDelegateHandler EditConnectionRequestEvt;

        #region Fields

        ObservableCollection<Connections> _connectionCollection;
        bool _isOnEditMode;
        /// <summary>
        /// Shared settings object. This class increments its NextConnectionID and reads its
        /// ActiveConnection, so every holder of the same instance sees the changes.
        /// </summary>
        GeneralDialerSettings _generalDialerSettings;

        #endregion // Fields

        #region Constructor/ Destructor

        public ConnectionPageVM(GeneralDialerSettings generalDialerSettings)
        {
            _generalDialerSettings = generalDialerSettings;
        }

        #endregion

        #region Commands

        ICommand _connectCommand = null;
        public ICommand ConnectCommand
        {
            get
            {
                // The command is created on first access and then reused. Its CanExecute always
                // returns true, so the command itself never disables the button.
                return _connectCommand ?? (_connectCommand = new RelayCommand(param => ExecuteConnectCommand(param), param => true));
            }
        }

        ICommand _connectionItemDoubleClickCommand = null;
        public ICommand ConnectionItemDoubleClickCommand
        {
            get
            {
                // Double-clicking a list item runs the same connect handler as ConnectCommand.
                return _connectionItemDoubleClickCommand ?? (_connectionItemDoubleClickCommand = new RelayCommand(param => ExecuteConnectCommand(param), param => true));
            }
        }

        ICommand _addNewConnectionCommand = null;
        public ICommand AddNewConnectionCommand
        {
            get
            {
                return _addNewConnectionCommand ?? (_addNewConnectionCommand = new RelayCommand(param => ExecuteAddNewConnectionCommand(param), param => true));
            }
        }

        ICommand _editNewConnectionCommand = null;
        public ICommand EditNewConnectionCommand
        {
            get
            {
                // Creates and saves a new connection first, then asks subscribers to open the
                // editor on it.
                return _editNewConnectionCommand ?? (_editNewConnectionCommand = new RelayCommand(param => ExecuteEditNewConnectionCommand(param), param => true));
            }
        }

        ICommand _editConnectionCommand = null;
        public ICommand EditConnectionCommand
        {
            get
            {
                return _editConnectionCommand ?? (_editConnectionCommand = new RelayCommand(param => ExecuteEditConnectionCommand(param), param => true));
            }
        }

        ICommand _removeConnectionCommand = null;
        public ICommand RemoveConnectionCommand
        {
            get
            {
                return _removeConnectionCommand ?? (_removeConnectionCommand = new RelayCommand(param => ExecuteRemoveConnectionCommand(param), param => true));
            }
        }

        ICommand _importConnectionCommand = null;
        public ICommand ImportConnectionCommand
        {
            get
            {
                return _importConnectionCommand ?? (_importConnectionCommand = new RelayCommand(param => ExecuteImportConnectionCommand(param), param => true));
            }
        }

        ICommand _exportConnectionCommand = null;
        public ICommand ExportConnectionCommand
        {
            get
            {
                return _exportConnectionCommand ?? (_exportConnectionCommand = new RelayCommand(param => ExecuteExportConnectionCommand(param), param => true));
            }
        }

        #endregion // Commands

        #region Presentation Models

        public ObservableCollection<Connections> ConnectionCollection
        {
            get
            {
                // A read never returns null: a null field, including one set through the setter,
                // is replaced by a new empty collection.
                if (_connectionCollection == null) _connectionCollection = new ObservableCollection<Connections>();
                return _connectionCollection;
            }
            set
            { _connectionCollection = value; RaisePropertyChanged("ConnectionCollection"); }
        }

        bool _shortcutNavigation;
        public bool ShortcutNavigation
        {
            get { return _shortcutNavigation; }
            set
            {
                _shortcutNavigation = value;
                RaisePropertyChanged("ShortcutNavigation");
                // CanShowImportExportButton depends on this flag, so its binding must be told to
                // re-read too.
                RaisePropertyChanged("CanShowImportExportButton");
            }
        }

        public bool CanShowImportExportButton
        {
            get
            {
                // Import and export are offered only when the page was not reached by shortcut
                // navigation and no edit is in progress.
                return (!ShortcutNavigation && !IsOnEditMode);
            }
        }

        public bool IsOnEditMode
        {
            get { return _isOnEditMode; }
            set
            {
                _isOnEditMode = value;
                RaisePropertyChanged("IsOnEditMode");
                RaisePropertyChanged("CanShowImportExportButton");
            }
        }

        #endregion // Presentation Models

        #region Functions

        /// <summary>
        /// param must be a Connections. Any other type makes the cast throw, and that exception,
        /// like any thrown by ConnectEvt subscribers, is only written to the console. A null param
        /// passes the cast and is forwarded as a null payload.
        /// </summary>
        private void ExecuteConnectCommand(object param)
        {
            try
            {
                Connections _connection = (Connections)param;
                ConnectEvt?.Invoke(6, new object[] { _connection });
            }
            catch(Exception e)
            {
                Console.WriteLine(e.Message);
            }
        }

        /// <summary>
        /// Builds a connection with two blank volume commands (up, then down) and five blank custom
        /// commands with Ids 0 to 4. It then appends the connection and persists the whole list
        /// before returning it.
        /// </summary>
        private Connections CreateNewConnectionObject()
        {
            VolumeControlCommand upCommand = new VolumeControlCommand { CmdType = VolumeCommandType.enUp, VolumeCommandPress = "", VolumeCommandRelease = "", VolumeSliderChangedNotification = "" };
            VolumeControlCommand downCommand = new VolumeControlCommand { CmdType = VolumeCommandType.enDown, VolumeCommandPress = "", VolumeCommandRelease = "", VolumeSliderChangedNotification = "" };
            List<VolumeControlCommand> _volCmd = new List<VolumeControlCommand>();
            _volCmd.Add(upCommand);
            _volCmd.Add(downCommand);

            CustomCommand custom1 = new CustomCommand { Id = 0, CustomLabel = "", CustomPressCommand  = "", CustomReleaseCommand = "" };
            CustomCommand custom2 = new CustomCommand { Id = 1, CustomLabel = "", CustomPressCommand = "", CustomReleaseCommand = "" };
            CustomCommand custom3 = new CustomCommand { Id = 2, CustomLabel = "", CustomPressCommand = "", CustomReleaseCommand = "" };
            CustomCommand custom4 = new CustomCommand { Id = 3, CustomLabel = "", CustomPressCommand = "", CustomReleaseCommand = "" };
            CustomCommand custom5 = new CustomCommand { Id = 4, CustomLabel = "", CustomPressCommand = "", CustomReleaseCommand = "" };
            List<CustomCommand> _customCmd = new List<CustomCommand>();
            _customCmd.Add(custom1);
            _customCmd.Add(custom2);
            _customCmd.Add(custom3);
            _customCmd.Add(custom4);
            _customCmd.Add(custom5);
            // The post-increment hands out the current counter and then advances it. With
            // NextConnectionID 7, the new connection gets Id 7 and the counter becomes 8.
            Connections _newConnection = new Connections { Id = _generalDialerSettings.NextConnectionID++, ConnectionName = Resources.sLabelNewConnection, LstVolumeControlCommands = _volCmd, LstCustomCommands = _customCmd };
            ConnectionCollection.Add(_newConnection);

            // Because of this save, a connection created through either add command is already on
            // disk before any editing happens.
            GeneralUtils.SaveConnectionsXML(GeneralUtils.GetDefaultDirectory(), ConnectionCollection.ToList());

            return _newConnection;
        }

        private void RemoveConnection(Connections needToRemoveConn)
        {
            // Removal of the active connection is refused, matched by Id. When ActiveConnection is
            // null, the comparison is against a null int? and is false, so any connection may then
            // be removed.
            if (needToRemoveConn.Id == _generalDialerSettings.ActiveConnection?.Id)
            {
                C1MessageBox.Show(Resources.sDeleteConnectionError, Resources.sAppCaption, MessageBoxButton.OK, MessageBoxImage.Warning);
                return;
            }

            if( C1MessageBox.Show(string.Format(Resources.sDeleteConnectionConfirm, needToRemoveConn.ConnectionName), Resources.sAppCaption, MessageBoxButton.YesNo )== MessageBoxResult.Yes)
            {
                // Contains and Remove use the collection's equality check for Connections. The
                // file is rewritten only when an item was actually removed, and nothing changes if
                // the user answers No.
                if (ConnectionCollection.Contains(needToRemoveConn))
                {
                    ConnectionCollection.Remove(needToRemoveConn);
                    GeneralUtils.SaveConnectionsXML(GeneralUtils.GetDefaultDirectory(), ConnectionCollection.ToList());
                }
            }
        }

        private void ExecuteAddNewConnectionCommand(object param)
        {
            CreateNewConnectionObject();
        }

        private void ExecuteEditNewConnectionCommand(object param)
        {
            var newConnection = CreateNewConnectionObject();
            // Index 5 asks subscribers to open the edit page; the payload is the connection just
            // created and saved.
            EditConnectionRequestEvt?.Invoke(5, new object[] { newConnection });
        }

        private void ExecuteEditConnectionCommand(object param)
        {
            Connections _connection = (Connections)param;
            EditConnectionRequestEvt?.Invoke(5, new object[] { _connection });
        }

        private void ExecuteRemoveConnectionCommand(object param)
        {
            Connections _connection = (Connections)param;
            RemoveConnection(_connection);
        }

        /// <summary>
        /// Does nothing unless the user confirms the file dialog.
        /// </summary>
        private void ExecuteImportConnectionCommand(object param)
        {
            Console.WriteLine("ImportConnection...");
            var dialog = new OpenFileDialog
            {
                Filter = "CSV files (*.txt;*.csv)|*.txt;*.csv",
            };
            if (true == dialog.ShowDialog())
            {
                try
                {
                    List<Connections> result;
                    // NextConnectionID - 1 is the last Id handed out. HandlerCSV receives it as
                    // the base for numbering imported rows. The counter is advanced past each
                    // imported Id below.
                    HandlerCSV.ImportConnections(dialog.FileName, _generalDialerSettings.NextConnectionID - 1, out result);

                    // Imported connections are appended after the existing ones without checking
                    // Ids. The counter is raised past the highest imported Id: with
                    // NextConnectionID 10 and imported Ids 10 and 11, it ends at 12, while a lower
                    // Id leaves it unchanged.
                    foreach (var item in result)
                    {
                        ConnectionCollection.Add(item);
                        if (item.Id >= _generalDialerSettings.NextConnectionID)
                            _generalDialerSettings.NextConnectionID = item.Id + 1;
                    }

                    C1MessageBox.Show(Resources.sResImportConnectionsSucceeded, Resources.sAppCaption, MessageBoxButton.OK, MessageBoxImage.Information);
                }
                catch (Exception e)
                {
                    // When ImportConnections throws, result is never used and the loop is skipped,
                    // so nothing from that file is added; only the message is shown.
                    C1MessageBox.Show(e.Message, Resources.sAppCaption, MessageBoxButton.OK, MessageBoxImage.Warning);
                }

                // The save runs after success and failure alike, writing the collection as it now
                // stands.
                GeneralUtils.SaveConnectionsXML(GeneralUtils.GetDefaultDirectory(), ConnectionCollection.ToList());
            }
        }

        private void ExecuteExportConnectionCommand(object param)
        {
            Console.WriteLine("ExportConnection...");
            // AddExtension together with DefaultExt gives a file name typed without an extension
            // the ".csv" ending.
            var dialog = new SaveFileDialog
            {
                Filter = "CSV files (*.txt;*.csv)|*.txt;*.csv",
                AddExtension = true,
                DefaultExt = "csv",
            };
            if (true == dialog.ShowDialog())
            {
                try
                {
                    // Export only reads the collection, so nothing is written back to XML
                    // afterwards.
                    HandlerCSV.ExportConnections(dialog.FileName, "3.0", ConnectionCollection.ToList());
                    C1MessageBox.Show(Resources.sResExportConnectionsSucceeded, Resources.sAppCaption, MessageBoxButton.OK, MessageBoxImage.Information);
                }
                catch (Exception e)
                {
                    C1MessageBox.Show(e.Message, Resources.sAppCaption, MessageBoxButton.OK, MessageBoxImage.Warning);
                }
            }
        }

        /// <summary>
        /// Finds the entry with the same Id and replaces it at that position, so the
        /// ObservableCollection reports a replacement to bound views. An Id that is not in the list
        /// is ignored, and the change is not saved to XML here.
        /// </summary>
        public void UpdateEditedConnection(Connections editedConnection)
        {
            var index = ConnectionCollection.ToList().FindIndex(con => con.Id == editedConnection.Id);
            if (index > -1)
            {
                ConnectionCollection[index] = editedConnection;
            }
        }
        #endregion // Functions
    }
}
