/*
 * Drives a dialog that resets a Dante device's configuration. The view must run WindowLoaded first
 * so _currentWindow is set, because the OK path uses it as the owner of its message boxes. The OK
 * command picks one of two paths. Keeping network settings clears everything except the IP, logs a
 * reboot-needed warning, then either reboots or shows a notice. Otherwise it asks for confirmation
 * before clearing everything and optionally rebooting. Both paths end by raising ClosingRequest.
 */
using DanteController.Business.Event;
using Common;
using DanteController.Common.Utilities;
using DanteController.Model;
using DanteController.Model.EventLog;
using System;
using System.Windows;
using System.Windows.Input;
using System.Windows.Threading;
using DanteController.Business.Wrapper;
using Common.Dialogs;

namespace DanteControllerMain.ViewModel
{

    public class ClearDeviceConfigViewVM : ModelBase
    {
        Device _currentDevice;
        /// <summary>
        /// Check only keep ip or all configurations
        /// </summary>
        bool _isCheckedKeepNetworkConfiguration;
        /// <summary>
        /// Check reboot device after reset config
        /// </summary>
        bool _isCheckedReboot;
        public event EventHandler ClosingRequest;
        /// <summary>
        /// Owner for message boxes; stays null until the WindowLoaded command runs.
        /// </summary>
        Window _currentWindow;
        #region Construct Function

        public ClearDeviceConfigViewVM(Device currentDevice)
        {
            // Starts in the safer keep-IP mode; set through the property so bound controls are
            // notified.
            IsCheckedKeepNetworkConfiguration=true;

            ClickCancelButton = new RelayCommand((param) => ClickCancelButtonFunction());
            ClickOkButton = new RelayCommand((param) => ClickOkButtonFunction());
            // The parameter is cast with "as", so anything that is not a Window leaves
            // _currentWindow null.
            WindowLoaded = new RelayCommand(param=>Window_Loaded(param as Window));

            CurrentDevice = currentDevice;
        }


        #endregion Construct Function
        /// <summary>
        /// Thực hiện reset các thông tin trên device
        /// </summary>
        private void ClickOkButtonFunction()
        {
            //Nếu user click ok hãy giữ IP
            if(IsCheckedKeepNetworkConfiguration)
            {
                // The clear runs without confirmation in this branch, unlike the full reset below.
                DanteHelper.Instance.ClearDeviceAllConfigExceptIp(CurrentDevice.DeviceInfo.Name);
                // Invoke runs the logging synchronously on the UI thread, so the warning is
                // recorded before any reboot request is sent.
                Application.Current.Dispatcher.Invoke(new Action(() =>
                {
                    Event mEvent = new Event();
                    mEvent.DeviceName = CurrentDevice.DeviceInfo.Name;
                    mEvent.Description = Help.GetUIString("REBOOT_NEEDED");
                    mEvent.Type = EventType.WARNING;
                    EventLogManager.AddEvent(mEvent);
                }));
                // Rebooting replaces the message box, so the user sees the notice only when no
                // reboot is requested.
                if(IsCheckedReboot)
                {
                    DanteHelper.Instance.RebootDevice(CurrentDevice.DeviceInfo.Name, true);
                }
                else
                {
                    //show window message an device reset message
                    C1MessageBox.Show(_currentWindow, Help.GetUIString("CLEAR_CONFIG_EXCEPT_IP_MESSAGE", CurrentDevice.DeviceInfo.Name), Help.GetUIString("CONFIRMARTION"), MessageBoxButton.OK, MessageBoxImage.Exclamation);
                }
            }
            else
            {
                //Show window message khi có reset Device
                if(C1MessageBox.Show(_currentWindow, Help.GetUIString("CLEAR_CONFIG_All_MESSAGE", CurrentDevice.DeviceInfo.Name), Help.GetUIString("CONFIRMARTION"), MessageBoxButton.OKCancel, MessageBoxImage.None) == MessageBoxResult.OK)
                {
                    // Runs only when the user answers OK; Cancel leaves the device untouched, but
                    // the dialog still closes below.
                    DanteHelper.Instance.ClearDeviceAllConfig(CurrentDevice.DeviceInfo.Name);
                    if(IsCheckedReboot)
                    {
                        DanteHelper.Instance.RebootDevice(CurrentDevice.DeviceInfo.Name, true);
                    }
                }
            }
            // Reuses the cancel handler so every OK path also closes the window.
            ClickCancelButtonFunction();
        }
        private void Window_Loaded(Window current)
        {
            _currentWindow = current;
        }
        #region Public Properties


        /// <summary>
        /// Thiết bị đang được chọn
        /// </summary>
        public Device CurrentDevice
        {
            get => _currentDevice; set
            {
                _currentDevice = value;
                OnPropertyChanged("CurrentDevice");
            }
        }
        /// <summary>
        /// Check reboot device after reset config
        /// </summary>
        public bool IsCheckedReboot
        {
            get
            {
                return _isCheckedReboot;
            }
            set
            {
                _isCheckedReboot = value;
                OnPropertyChanged("IsCheckedReboot");
            }
        }
        /// <summary>
        /// Check only keep ip or all configurations
        /// </summary>
        public bool IsCheckedKeepNetworkConfiguration
        {
            get { return _isCheckedKeepNetworkConfiguration; }
            set
            {
                _isCheckedKeepNetworkConfiguration = value;
                OnPropertyChanged("IsCheckedKeepNetworkConfiguration");

            }
        }
        #endregion Public Properties

        #region Command
        public ICommand ClickCreateNewFlow { get; set; }
        public ICommand ClickCancelButton { get; set; }
        public ICommand ClickOkButton { get; set; }
        public ICommand WindowLoaded { get; set; }


        #endregion Command
        /// <summary>
        /// Only raises ClosingRequest; if no view has subscribed, nothing closes.
        /// </summary>
        private void ClickCancelButtonFunction()
        {
            if (ClosingRequest != null)
                ClosingRequest(this, EventArgs.Empty);
        }
    }

}
