using System;
using System.Windows.Threading;
using WindowsDialer.Utils;

namespace WindowsDialer.Screen.Popups.VolumeControl.ViewModel
{
    /// <summary>
    /// View model of the volume popup that shows the box's volume while it changes. The popup
    /// closes itself when the volume has not changed for three seconds.
    /// </summary>
    public class VolumeControlPopupVM : SimpleViewModelBase
    {
        public delegate void VolumeControlPopupHandler();
        public event VolumeControlPopupHandler CloseWindowEvt;
        public event VolumeControlPopupHandler MainWindowLocationChangedEvt;

        private readonly DispatcherTimer _closeTimer = new DispatcherTimer { Interval = TimeSpan.FromSeconds(3) };
        private double _sliderMinimum = -25;
        private double _sliderMaximum = 25;
        private double _currentVolume;
        private bool _isShowing;

        public VolumeControlPopupVM()
        {
            _closeTimer.Tick += CloseTimer_Tick;
        }

        public bool IsShowing
        {
            get { return _isShowing; }
            private set
            {
                _isShowing = value;
                RaisePropertyChanged("IsShowing");
            }
        }

        public double SliderMinimum
        {
            get { return _sliderMinimum; }
            set
            {
                _sliderMinimum = value;
                RaisePropertyChanged("SliderMinimum");
            }
        }

        public double SliderMaximum
        {
            get { return _sliderMaximum; }
            set
            {
                _sliderMaximum = value;
                RaisePropertyChanged("SliderMaximum");
            }
        }

        /// <summary>
        /// A new value keeps the popup open for another three seconds.
        /// </summary>
        public double CurrentVolume
        {
            get { return _currentVolume; }
            set
            {
                _currentVolume = value;
                RaisePropertyChanged("CurrentVolume");
                if (IsShowing)
                    StartTimer();
            }
        }

        public void SetSliderRanges(double minimum, double maximum)
        {
            SliderMinimum = minimum;
            SliderMaximum = maximum;
        }

        public void StartTimer()
        {
            IsShowing = true;
            _closeTimer.Stop();
            _closeTimer.Start();
        }

        public void MainWindowLocationChanged()
        {
            MainWindowLocationChangedEvt?.Invoke();
        }

        private void CloseTimer_Tick(object sender, EventArgs e)
        {
            _closeTimer.Stop();
            IsShowing = false;
            CloseWindowEvt?.Invoke();
        }

        protected override void Dispose(bool disposing)
        {
            _closeTimer.Stop();
            _closeTimer.Tick -= CloseTimer_Tick;
            base.Dispose(disposing);
        }
    }
}
