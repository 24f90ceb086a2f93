/*
 * Holds a device's name, serial number, connection flag and four NetworkData port records for
 * binding, plus a locate flag that selects which locate icon is shown. Only IsLocateRunning raises
 * change notifications.
 */
using RmrProtocol_V10;
using HDLCommMgr.LocalModel;
using System.ComponentModel;

namespace HDLAdmin.MarriageModel
{
    /// <summary>
    /// this is info about the network connection info for a device
    /// </summary>
    public class DeviceNetworkInfo : INotifyPropertyChanged
    {
        public string DeviceName { get; set; }
        public string SerialNumber { get; set; }
        bool _isLocateRunning;
        public bool IsLocateRunning
        {
            get { return _isLocateRunning; }
            set
            {
                // Besides announcing itself, the setter re-announces DeviceName and LocateGraphic,
                // so a bound icon swaps between the on and off images whenever the flag changes.
                _isLocateRunning = value;
                RaisePropertyChanged();
                RaisePropertyChanged("DeviceName");
                RaisePropertyChanged("LocateGraphic");
            }
        }
        public string LocateGraphic
        {
            get
            {
                // These are pack URIs into the Icons folder of the Common assembly.
                return IsLocateRunning ? "/Common;component/Icons/LocateOn.png" : "/Common;component/Icons/LocateOff.png";
            }
        }
        public bool IsConnected { get; set; }
        public NetworkData EthernetPort { get; set; }
        public NetworkData VoipPort { get; set; }
        public NetworkData USBPort { get; set; }
        public NetworkData VLANPort { get; set; }
        public event PropertyChangedEventHandler PropertyChanged;
        protected void RaisePropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string propertyName = "")
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
