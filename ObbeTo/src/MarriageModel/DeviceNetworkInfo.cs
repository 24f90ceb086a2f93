/*
 * Bindable record of one device's network identity and port data, plus a locate flag that chooses
 * which icon path LocateGraphic returns. Only IsLocateRunning raises change notifications. Its
 * setter also re-announces DeviceName and LocateGraphic, so bound views refresh the name and swap
 * the icon together.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using RmrProtocol_V10;
using Slf;
using HDLCommMgr.LocalModel;

namespace ObbeTo.MarriageModel
{
    public class DeviceNetworkInfo : INotifyPropertyChanged
    {
        private bool _isLocateRunning;

        public string DeviceName { get; set; }
        public string SerialNumber { get; set; }
        public string IPAddress { get; set; }

        public bool IsLocateRunning
        {
            get { return _isLocateRunning; }
            set
            {
                _isLocateRunning = value;
                RaisePropertyChanged("IsLocateRunning");
                RaisePropertyChanged("DeviceName");
                RaisePropertyChanged("LocateGraphic");
            }
        }

        public string LocateGraphic
        {
            get
            {
                // These are pack URI paths into the Common assembly: true gives LocateOn.png and
                // false gives LocateOff.png.
                if (IsLocateRunning)
                {
                    return "/Common;component/Icons/LocateOn.png";
                }
                else
                {
                    return "/Common;component/Icons/LocateOff.png";
                }
            }
        }
       
        public bool IsConnected { get; set; }
        public NetworkData EthernetPort { get; set; }
        public NetworkData VoipPort { get; set; }
        public NetworkData USBPort { get; set; }
        public NetworkData VLANPort { get; set; }


        #region Property Changed

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// CallerMemberName fills in the name only when the argument is omitted; the setter above
        /// passes explicit names, so each string must match its property.
        /// </summary>
        protected void RaisePropertyChanged([CallerMemberName] string propertyName = "")
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion
    }

}
