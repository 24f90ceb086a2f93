/*
 * Holds one duration readout for a call: a seconds count, its formatted text, an icon path and
 * whether it tracks active or hold time. Every setter raises a change notification under its
 * property's name, so bound views refresh whenever ActiveCall's update methods write new values.
 */
using Themes.Enumerations;
using WindowsDialer.Utils;

namespace WindowsDialer.Screen.ActiveCalls.Model
{
    public class CallTimer : SimpleViewModelBase
    {
        private int _iDurationInSeconds = 0;
        private string _callDuration;
        private string _imageTimerPath;
        private CallTimerType _enTimerType;
        public int DurationInSeconds
        {
            get { return _iDurationInSeconds; }
            set 
            {
                _iDurationInSeconds = value;
                this.RaisePropertyChanged("DurationInSeconds");
            }
        }
        public string CallDuration
        {
            get { return this._callDuration; }
            set 
            { 
                this._callDuration = value;
                this.RaisePropertyChanged("CallDuration");
            }
        }
        public string ImageTimerPath
        {
            get { return this._imageTimerPath; }
            set 
            {
                this._imageTimerPath = value;
                this.RaisePropertyChanged("ImageTimerPath");
            }
        }

        /// <summary>
        /// ActiveCall filters its timer list on this value to decide which entries each update and
        /// remove method touches.
        /// </summary>
        public CallTimerType enTimerType
        {
            get { return this._enTimerType; }
            set 
            {
                this._enTimerType = value;
                this.RaisePropertyChanged("enTimerType");
            }
        }




    }
}
