/*
 * Gathers everything known about one device: identity and settings in DeviceInfo, clock and
 * network status, transmit and receive channels, groups, multicast and unicast flows, flow limits
 * and routing hints. The constructor creates each nested object and collection, so consumers can
 * read them or add to them without null checks. Property setters raise PropertyChanged when a
 * whole object or collection is replaced, and additions inside a collection are announced by the
 * ObservableCollection itself. Sorting and equality both key on DeviceInfo.Name.
 */
using DanteController.Model.DeviceModel;
using DanteController.Model.Enumeration;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Xml.Serialization;

namespace DanteController.Model
{
    [Serializable]
    public class Device : ModelBase, ICloneable, IComparable, IComparable<Device>, IEquatable<Device> 
    {
        /// <summary>
        /// Public field, so changes to it raise no PropertyChanged; it starts false.
        /// </summary>
        public bool IsReady = false;

        private DeviceInfo _deviceInfo;
        private DeviceClockStatus _clockStatus;
        private NetworkStatus _networkStatus;
        private ObservableCollection<ChannelModel> _transmitters;
        private ObservableCollection<ChannelModel> _receivers;
        private ObservableCollection<GroupModel> _groups;
        private ObservableCollection<MulticastFlow> _multicastFlows;
        private ObservableCollection<MulticastFlow> _uniCastFlows;
        private KeyValuePair<int, int> _rxFlowInfo;
        private String _connectingAddress;
        private bool _isConnected;
        private int _maxFlows;
        private int _maxSlotsPerFlow;
        /// <summary>
        /// XmlSerializer writes these public fields, and they raise no change notification; the
        /// list starts empty and the reason starts as an empty string.
        /// </summary>
        public List<string> ListRoutableDevices = new List<string>();
        public String UnRoutableReason = "";
        private bool _isShouldHidden;
        private ConnectToStatusEnum _subscriptionStatus;
        private Dictionary<ConnectToStatusEnum, ConnectToStatusEnum> _subscriptionStatuses;
        private int _totalFlow;


        public Device()
        {
            _deviceInfo = new DeviceInfo();
            _clockStatus = new DeviceClockStatus();
            _networkStatus = new NetworkStatus();
            _transmitters = new ObservableCollection<ChannelModel>();
            _receivers = new ObservableCollection<ChannelModel>();
            _groups = new ObservableCollection<GroupModel>();
            _multicastFlows = new ObservableCollection<MulticastFlow>();
            _uniCastFlows = new ObservableCollection<MulticastFlow>();
            _subscriptionStatuses = new Dictionary<ConnectToStatusEnum, ConnectToStatusEnum>();
        }

        public DeviceInfo DeviceInfo
        {
            get { return _deviceInfo; }
            set { _deviceInfo = value; OnPropertyChanged("DeviceInfo"); }
        }

        public DeviceClockStatus ClockStatus
        {
            get { return _clockStatus; }
            set { _clockStatus = value; OnPropertyChanged("ClockStatus"); }
        }

        public NetworkStatus NetworkStatus
        {
            get { return _networkStatus; }
            set { _networkStatus = value; OnPropertyChanged("NetworkStatus"); }
        }

        public ObservableCollection<ChannelModel> Transmitters
        {
            get { return _transmitters; }
            set { _transmitters = value; OnPropertyChanged("Transmitters"); }
        }

        public ObservableCollection<ChannelModel> Receivers
        {
            get { return _receivers; }
            set { _receivers = value; OnPropertyChanged("Receivers"); }
        }

        public ObservableCollection<GroupModel> Groups
        {
            get { return _groups; }
            set { _groups = value; OnPropertyChanged("Groups"); }
        }

        public ObservableCollection<MulticastFlow> MulticastFlows
        {
            get { return _multicastFlows; }
            set { _multicastFlows = value; OnPropertyChanged("MulticastFlows"); }
        }

        public bool IsConnected
        {
            get { return _isConnected; }
            set { _isConnected = value; OnPropertyChanged("IsConnected"); }
        }

        /// <summary>
        /// Uses the same MulticastFlow type as MulticastFlows, so both kinds of flow share one
        /// shape.
        /// </summary>
        public ObservableCollection<MulticastFlow> UniCastFlows
        {
            get { return _uniCastFlows; }
            set { _uniCastFlows = value; OnPropertyChanged("UniCastFlows"); }
        }

        public int MaxFlows
        {
            get { return _maxFlows; }
            set { _maxFlows = value; OnPropertyChanged("MaxFlows"); }
        }

        public int MaxSlotsPerFlow
        {
            get { return _maxSlotsPerFlow; }
            set { _maxSlotsPerFlow = value; OnPropertyChanged("MaxSlotsPerFlow"); }
        }

        public KeyValuePair<int, int> RxFlowInfo
        {
            get { return _rxFlowInfo; }
            set { _rxFlowInfo = value; OnPropertyChanged("RxFlowInfo"); }
        }

        public String ConnectingAddress
        {
            get { return _connectingAddress; }
            set { _connectingAddress = value; OnPropertyChanged("ConnectingAddress"); }
        }

        public override string ToString()
        {
            // ObservableCollection does not override ToString, so Transmitters, Receivers and
            // Groups print as their type name rather than their contents.
            return String.Format("DeviceInfo: {0}, ClockStatus: {1}, NetworkStatus: {2}, Transmitters: {3}, Receivers: {4}, Groups: {5}",
                this.DeviceInfo, this.ClockStatus, this.NetworkStatus, this.Transmitters, this.Receivers, this.Groups);
        }

        /// <summary>
        /// Shallow copy: the clone shares DeviceInfo, the status objects and every collection with
        /// the original. The PropertyChanged delegate field is copied too, so handlers attached to
        /// the original also receive the clone's notifications.
        /// </summary>
        public object Clone() => this.MemberwiseClone();


        public int CompareTo(object obj)
        {
            // A non-Device argument becomes null and falls through to the typed overload.
            return CompareTo(obj as Device);
        }

        public int CompareTo(Device other)
        {
            // string.Compare puts a null name before any string, so comparing with a null other
            // gives a positive result when this device has a name.
            return string.Compare(this != null ? this.DeviceInfo?.Name : null, other?.DeviceInfo.Name);
        }

        public bool Equals(Device other)
        {
            // Only the name counts, so collection IndexOf and Contains treat two Device instances
            // with equal DeviceInfo.Name as the same device.
            if (this.DeviceInfo.Name == other.DeviceInfo.Name)
            {
                return true;
            }
            return false;
        }

        public bool IsShouldHidden
        {
            get { return _isShouldHidden; }
            set { _isShouldHidden = value; OnPropertyChanged("IsShouldHidden"); }
        }

        /// <summary>
        /// Not written to XML; only the in-memory status is kept.
        /// </summary>
        [XmlIgnore]
        public ConnectToStatusEnum SubscriptionStatus
        {
            get { return _subscriptionStatus; }
            set { _subscriptionStatus = value; OnPropertyChanged("SubscriptionStatus"); }
        }

        /// <summary>
        /// XmlSerializer cannot serialize Dictionary types, so without XmlIgnore, building a
        /// serializer for Device would fail; the map is kept in memory only.
        /// </summary>
        [XmlIgnore]
        public Dictionary<ConnectToStatusEnum, ConnectToStatusEnum> SubscriptionStatuses
        {
            get { return _subscriptionStatuses; }
            set { _subscriptionStatuses = value; OnPropertyChanged("SubscriptionStatuses"); }
        }

        public int TotalFlow
        {
            get
            {
                return _totalFlow;
            }

            set
            {
                _totalFlow = value;
                OnPropertyChanged("TotalFlow");
            }
        }
    }
}
