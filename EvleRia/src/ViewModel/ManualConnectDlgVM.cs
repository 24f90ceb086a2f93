/*
 * Holds an IP address string for binding and raises a change notification on every set, even when
 * the value is unchanged.
 */
using ViewModelSupport;

namespace EvleRia.ViewModel
{
    public class ManualConnectDlgVM : ViewModelBase
    {
        private string _ipAddress;

        public string IPAddress
        {
            get { return _ipAddress; }
            set 
            { 
                _ipAddress = value;
                RaisePropertyChanged("IPAddress");
            }
        }
    }
}
