using System;
using System.Windows;
using System.Windows.Input;
using System.Windows.Threading;
using BriteNia;
using Common;
using HDLAdmin.View;
using HDLCommMgr;
using Model;
using ViewModelSupport;

namespace HDLAdmin.ViewModel
{
    /// <summary>
    /// View model behind the HDL admin view: the stack's date and time, asked of the stack and
    /// kept ticking between replies, the time dialog that sets it, and the stack's time settings
    /// as its running values hold them. It subscribes to the communication manager's stack time
    /// in the constructor and must be disposed so the subscription and the clock timer are
    /// released.
    /// </summary>
    public class AdminVM : ViewModelBase
    {
        #region Data

        private readonly KernelMgr _kernelMgr;
        private readonly HDLCommunicationManager _commMgr;
        private readonly uint _dateTimeSubID;
        private readonly DispatcherTimer _myDispatcherTimer;
        private DateTime _stackDateTime;
        private long _lastUpdatedDateTimeTicks;
        private string _deviceTime = string.Empty;
        private ICommand _setTimeCommand;

        #endregion // Data

        #region Constructor

        public AdminVM(KernelMgr kernelMgr, HDLCommunicationManager commMgr)
        {
            _kernelMgr = kernelMgr;
            _commMgr = commMgr;

            _commMgr.SubscribeToStackDateTime(IncomingDateTimeHandler, out _dateTimeSubID);
            // This only asks for the stack's time; the reply comes in through
            // IncomingDateTimeHandler.
            _commMgr.GetStackTime();

            // The stack sends its time only when asked, so a one-second timer advances the last
            // received time between replies.
            _myDispatcherTimer = new DispatcherTimer();
            _myDispatcherTimer.Interval = new TimeSpan(0, 0, 0, 0, 1000);
            _myDispatcherTimer.Tick += MyDispatcherTimer_Tick;
            _myDispatcherTimer.Start();
            _lastUpdatedDateTimeTicks = DateTime.Now.Ticks;
        }

        /// <summary>
        /// Stops the timer and unsubscribes, so no further ticks or replies reach a disposed
        /// instance.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            _myDispatcherTimer.Stop();
            _commMgr.UnsubscribeStackDateTime(_dateTimeSubID);
        }

        #endregion // Constructor

        #region Public Properties

        /// <summary>
        /// The stack's date and time, as last received and advanced since.
        /// </summary>
        public string DeviceTime
        {
            get { return _deviceTime; }
            set
            {
                _deviceTime = value;
                RaisePropertyChanged("DeviceTime");
            }
        }

        /// <summary>
        /// Whether the stack takes its time from its time servers; false before the running
        /// values are loaded.
        /// </summary>
        public bool UseNetworkTime
        {
            get { return RunningStackSettings != null && RunningStackSettings.RmrStackSettings.UseNetworkTime; }
        }

        public string TimeServer1
        {
            get { return RunningStackSettings?.NTP_Server1; }
        }

        public string TimeServer2
        {
            get { return RunningStackSettings?.NTP_Server2; }
        }

        public string TimeZone
        {
            get { return RunningStackSettings?.TimeZone.DisplayName; }
        }

        #endregion // Public Properties

        #region SetTime

        public ICommand SetTimeCommand
        {
            get
            {
                if (_setTimeCommand == null)
                {
                    _setTimeCommand = new RelayCommand(param => ExecuteSetTimeCommand(param),
                                                       param => CanExecuteSetTimeCommand(param));
                }
                return _setTimeCommand;
            }
        }

        /// <summary>
        /// On OK with "Set current time and date" checked, sends the PC's time or the picked date
        /// and time (hours and minutes, 0 seconds).
        /// </summary>
        private void ExecuteSetTimeCommand(object e)
        {
            var tsDlg = new TimeSettingsDlgTimeOnly(UseNetworkTime.ToString()) { Owner = Application.Current.MainWindow };
            tsDlg.ShowDialog();
            if (tsDlg.DialogResult == true && tsDlg.SetCurrentTimeDate)
            {
                var selectedDateTime = DateTime.Now;
                if (!tsDlg.UsePCTime)
                {
                    selectedDateTime = new DateTime(tsDlg.SelectedDate.Year, tsDlg.SelectedDate.Month, tsDlg.SelectedDate.Day, tsDlg.SelectedTime.Hour, tsDlg.SelectedTime.Minute, 0);
                }

                _commMgr.SetStackTime(selectedDateTime);
            }
            tsDlg.Close();
        }

        private bool CanExecuteSetTimeCommand(object e)
        {
            return _commMgr.IsConnected();
        }

        #endregion // SetTime

        #region Private Methods

        /// <summary>
        /// The stack settings of the running values, which HDLModelWrappers' running-values wrapper fills from
        /// the stack; null before they are loaded.
        /// </summary>
        private StackSettings RunningStackSettings
        {
            get { return _kernelMgr.RunningValuesWrapper?.TheKernel.GetStackSettings(); }
        }

        private void MyDispatcherTimer_Tick(object sender, EventArgs e)
        {
            // Adds the time really elapsed since the last update, so late ticks do not drift.
            _stackDateTime = _stackDateTime.AddTicks(DateTime.Now.Ticks - _lastUpdatedDateTimeTicks);
            _lastUpdatedDateTimeTicks = DateTime.Now.Ticks;
            DeviceTime = _stackDateTime.ToString();
        }

        private void IncomingDateTimeHandler(DateTime stackDateTime)
        {
            _stackDateTime = stackDateTime;
            _lastUpdatedDateTimeTicks = DateTime.Now.Ticks;
            DeviceTime = stackDateTime.ToString();
        }

        #endregion // Private Methods
    }
}
