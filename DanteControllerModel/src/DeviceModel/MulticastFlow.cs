using System;
using System.Collections.ObjectModel;

namespace DanteController.Model.DeviceModel
{
    /// <summary>
    /// One flow a device sends, multicast or unicast: its number on the device, its name and the
    /// transmit channels it carries.
    /// </summary>
    [Serializable]
    public class MulticastFlow : ModelBase
    {
        private int _number;
        private String _name;
        private bool _isUnicast;
        private ObservableCollection<ChannelModel> _transmitters = new ObservableCollection<ChannelModel>();

        public int Number
        {
            get { return _number; }
            set { _number = value; OnPropertyChanged("Number"); }
        }

        public String Name
        {
            get { return _name; }
            set { _name = value; OnPropertyChanged("Name"); }
        }

        public bool IsUnicast
        {
            get { return _isUnicast; }
            set { _isUnicast = value; OnPropertyChanged("IsUnicast"); }
        }

        public ObservableCollection<ChannelModel> Transmitters
        {
            get { return _transmitters; }
            set { _transmitters = value; OnPropertyChanged("Transmitters"); }
        }
    }
}
