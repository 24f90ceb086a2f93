using System;

namespace DanteController.Model
{
    /// <summary>
    /// The network side of a device: its primary interface.
    /// </summary>
    [Serializable]
    public class NetworkStatus : ModelBase
    {
        private EthernetModel _primaryInterface;

        public NetworkStatus()
        {
            _primaryInterface = new EthernetModel();
        }

        public EthernetModel PrimaryInterface
        {
            get { return _primaryInterface; }
            set { _primaryInterface = value; OnPropertyChanged("PrimaryInterface"); }
        }

        public override string ToString()
        {
            return String.Format("PrimaryInterface: {0}", this.PrimaryInterface);
        }
    }
}
