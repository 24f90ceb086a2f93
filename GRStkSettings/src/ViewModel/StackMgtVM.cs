/*
 * Exposes a stack's settings object, fetched from the kernel, to a WPF view. Most properties read
 * and write straight through to that object, so edits land in it with no separate save step in
 * this class. Commands are created lazily on first read, and each forwards to a private handler.
 * Connection state is asked of the communication manager on every read rather than cached, and a
 * null manager reports neither connected nor disconnected. The password text depends on
 * ShowPassword, and changing that flag re-raises StackPassword so the view re-reads it.
 */
using System;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Common;
using ViewModelSupport;
using View = GRStkSettings.View;
using GRModelWrappers.Interfaces;
using GRKernelManager;
using GRCommMgr;

namespace GRStkSettings.ViewModel
{
    public class StackMgtVM : ViewModelBase
    {

        //**** Bring in the references ****
        private Model.Kernel _kernel;
        /// <summary>
        /// Each command field starts null and is filled the first time its property is read, so
        /// every binding receives the same RelayCommand instance.
        /// </summary>
        private RelayCommand _changeUserNamePasswordCommand;
        private RelayCommand _editTimeSettingsCommand;
        private RelayCommand _setUsingPCTimeCommand;
        private RelayCommand _setUsingNTPServerTimeCommand;
        private RelayCommand _uploadFirmwareCommand;
        private GRCommunicationManager _commMgr;
        private Model.StackSettings _stackSettingsObj;
        /// <summary>
        /// Defaults to false, so the password is masked until the view switches this on.
        /// </summary>
        private Boolean _showPassword;

        //**** Class Constructor ****
        public StackMgtVM(Model.Kernel kernel,  GRCommunicationManager commMgr)
        {
            // The settings object taken from the kernel below is the backing store for the user,
            // stack, time zone and NTP properties further down.
            _kernel = kernel;
            _commMgr = commMgr;
            _stackSettingsObj = _kernel.GetStackSettings();
            // The list is a snapshot of the operating system's time zones taken once, when the
            // view model is built.
            TimeZoneInfoList = new ObservableCollection<TimeZoneInfo>(TimeZoneInfo.GetSystemTimeZones());
            _stackSettingsObj = _kernel.GetStackSettings();
        }

        //**** Declare the Commands that will be used ****
        public System.Windows.Input.ICommand ChangeUserNamePasswordCommand
        {
            get
            {
                // The ?? both returns the cached command and, when it is still null, creates and
                // stores it in one expression, so the two lambdas are built only once.
                return _changeUserNamePasswordCommand ??
                    (_changeUserNamePasswordCommand = new RelayCommand(
                        (param) =>
                            {
                                ChangeUserNamePasswordHandler();
                            },
                        (param) =>
                        {
                            // CanExecute returns true whatever the parameter, so a control bound
                            // to this command is never disabled by it; the other four commands
                            // behave the same way.
                            return true;
                        }
                    ));
            }
        }
        public System.Windows.Input.ICommand EditTimeSettingsCommand
        {
            get
            {
                return _editTimeSettingsCommand ??
                    (_editTimeSettingsCommand = new RelayCommand(
                        (param) =>
                        {
                            EditTimeSettingsCommandHandler();
                        },
                        (param) =>
                        {
                            return true;
                        }
                    ));
            }
        }
        public System.Windows.Input.ICommand SetUsingPCTimeCommand
        {
            get
            {
                return _setUsingPCTimeCommand ??
                    (_setUsingPCTimeCommand = new RelayCommand(
                        (param) =>
                        {
                            SetUsingPCTimeHandler();
                        },
                        (param) =>
                        {
                            return true;
                        }
                    ));
            }
        }
        /// <summary>
        /// Unlike the other command properties this name has no Command suffix, so bindings must
        /// use it exactly as written.
        /// </summary>
        public System.Windows.Input.ICommand SetUsingNTPServerTime
        {
            get
            {
                return _setUsingNTPServerTimeCommand ??
                    (_setUsingNTPServerTimeCommand = new RelayCommand(
                        (param) =>
                        {
                            SetUsingNTPServerTimeHandler();
                        },
                        (param) =>
                        {
                            return true;
                        }
                    ));
            }
        }
        public System.Windows.Input.ICommand UploadFirmwareCommand
        {
            get
            {
                return _uploadFirmwareCommand ??
                    (_uploadFirmwareCommand = new RelayCommand(
                        (param) =>
                        {
                            UploadFirmwareHandler();
                        },
                        (param) =>
                        {
                            return true;
                        }
                    ));
            }
        }
        //**** Properties to declare ****
        public ObservableCollection<TimeZoneInfo> TimeZoneInfoList { get; set; }
        public string UserName
        {
            // No setter; within this class the user name changes only through the dialog in
            // ChangeUserNamePasswordHandler, which raises UserName itself.
            get  { return _stackSettingsObj.UserName; }
        }
        public string StackName
        {
            get { return _stackSettingsObj.StackName;}
            set
            {
                _stackSettingsObj.StackName = value;
            }
        }
        public string StackPassword
        {
            get
            {
                // When masked, the same fixed run of dots is returned whatever the real password
                // is, so neither its content nor its length shows.
                if (ShowPassword)
                    return _stackSettingsObj.Password;
                else
                    return "••••••••";
            }
        }

        public string CurrentSiteTime
        {
            get
            {
                // Three outcomes: a null manager gives an empty string, a disconnected one gives
                // the localized not-connected resource, and a connected one gives fixed text.
                if (_commMgr != null)
                {
                    if (!_commMgr.IsConnected())
                        return Properties.Resources.NotConnectedToStack;
                    else
                        return "Insert current time date here";
                }
                else
                    return "";
            }
        }

        public Boolean ConnectedToStack
        {
            // With a null manager this and IsNotConnectedToStack are both false, so controls bound
            // to either one show neither state.
            get { return (_commMgr != null && _commMgr.IsConnected()); }
        }

        public Boolean IsNotConnectedToStack
        {
            get { return (_commMgr != null && !_commMgr.IsConnected()); }
        }
        public TimeZoneInfo SelectedTimeZoneInfo
        {
            // Get and set pass straight to the settings object's TimeZone.
            get { return _stackSettingsObj.TimeZone; }
            set { _stackSettingsObj.TimeZone = value; }
        }
        public Boolean DateTime_UseDaylightSavings
        {
            get { return _stackSettingsObj.UseDaylightSavings; }
            // The setter writes to the settings object only when the new value differs from the
            // stored one; the NTP setters below follow the same rule.
            set
            { if (value != _stackSettingsObj.UseDaylightSavings)
                 {
                    _stackSettingsObj.UseDaylightSavings = value;
                 }
            }
        }
        public string UseNTPServers
        {
            get { return _stackSettingsObj.NtpClockMaster; }
            set
            {
                if (value != _stackSettingsObj.NtpClockMaster)
                {
                    _stackSettingsObj.NtpClockMaster = value;
                }
            }
        }
        public string NTPServer1
        {
            get { return _stackSettingsObj.NTP_Server1; }
            set
            {
                if (value != _stackSettingsObj.NTP_Server1)
                {
                    _stackSettingsObj.NTP_Server1 = value;
                }
            }
        }
        public string NTPServer2
        {
            get { return _stackSettingsObj.NTP_Server2; }
            set
            {
                if (value != _stackSettingsObj.NTP_Server2)
                {
                    _stackSettingsObj.NTP_Server2 = value;
                }
            }
        }
        public bool ShowPassword
        {
            get { return _showPassword; }
            set
            {
                // The equality check stops a redundant StackPassword notification when the same
                // value is assigned again.
                if (_showPassword != value)
                {
                    _showPassword = value;
                    // StackPassword is computed from this flag, so the view has to be told it
                    // changed in order to switch between the dots and the real password.
                    RaisePropertyChanged("StackPassword");
                }
            }
        }




       // ***** Methodss***

       private void ChangeUserNamePasswordHandler()
        {
            // launch the change username and password dialog
            View.UserNamePasswordDlg dlg = new View.UserNamePasswordDlg(_stackSettingsObj.UserName, _stackSettingsObj.Password);

            // Owning the dialog by the main window keeps it above that window while ShowDialog
            // blocks.
            dlg.Owner = Application.Current.MainWindow;
            // ShowDialog returns a nullable bool, and comparing it with true treats both false and
            // null as cancelled, leaving the settings untouched.
            if(dlg.ShowDialog() == true)
            {
                // Both values are copied back only on acceptance; UserName and StackPassword are
                // then raised by hand, because neither property has a setter that would raise
                // them.
                _stackSettingsObj.UserName = dlg.UserName;
                _stackSettingsObj.Password = dlg.Password;

                RaisePropertyChanged("UserName");
                RaisePropertyChanged("StackPassword");
            }
        }

        private void RenameStackHandler()
        {
        if(_commMgr != null)
            {

            }

        }
        private void EditTimeSettingsCommandHandler()
        {
            if (_commMgr != null)
            {
                // launch the time settings dialog
                View.TimeSettingsDlgTimeOnly dlg = new View.TimeSettingsDlgTimeOnly(true);
                // As with the user name dialog, the main window owns this one, and ShowDialog
                // blocks until it is closed.
                dlg.Owner = Application.Current.MainWindow;
                if (dlg.ShowDialog() == true)
                {
                }
                // Close runs after ShowDialog has returned, whatever the dialog's result was.
                dlg.Close();
            }
        }

        private void SetUsingPCTimeHandler()
        {
            if (_commMgr != null)
            {
                
            }

        }

        private void UploadFirmwareHandler()
        {

        }


        private void SetUsingNTPServerTimeHandler()
        {
            if (_commMgr != null)
            {
              
            }

        }

        

    }
}
