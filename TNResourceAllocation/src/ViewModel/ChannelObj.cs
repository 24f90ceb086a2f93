using System.ComponentModel;
using Model;
using RmrProtocol_V10;

namespace TNResourceAllocation.ViewModel
{
    /// <summary>
    /// Wraps one free device connector and adds the user-editable name and selection state. The
    /// descriptor-based properties read through to the descriptor on every get.
    /// </summary>
    public class ChannelObj : INotifyPropertyChanged
    {

        #region Bindable Properties
        public string Name
        {
            set { _name = value; OnPropertyChanged("Name"); }
            get { return _name; }
        }

        public bool IsSelected
        {
            set { _selected = value; OnPropertyChanged("IsSelected"); }
            get { return _selected; }
        }

        public string DeviceName
        {
            get { return _descriptor.DeviceName; }
        }

        public string DeviceType
        {
            get { return _descriptor.DeviceType; }
        }

        public string ConnectorName
        {
            get { return _descriptor.ConnectorName; }
        }

        /// <summary>
        /// The ID of the device that owns the connector.
        /// </summary>
        public uint ID
        {
            get { return _descriptor.ID; }
        }

        public int ConnectorIndex
        {
            get { return _descriptor.ConnectorIndex; }
        }

        public DeviceInfo.ConnectorType DevConnectorType
        {
            get { return _descriptor.DevConnectorType; }
        }
        #endregion // Bindable Properties

        #region Construction
        public ChannelObj(Kernel.AvailableChannelDescriptor descriptor)
        {
            Name = "";
            IsSelected = false;
            _descriptor = descriptor;
        }
        #endregion // Construction

        #region Implementation of INotifyPropertyChanged
        public event PropertyChangedEventHandler PropertyChanged;
        protected void OnPropertyChanged(string name)
        {
            if (null != PropertyChanged)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }
        #endregion // Implementation of INotifyPropertyChanged

        #region Private Data
        string _name;       // User-supplied channel name
        bool _selected;
        Kernel.AvailableChannelDescriptor _descriptor;
        #endregion // Private Data
    }
}
