using DanteController.Model.Enumeration;
using System;
using System.Collections.ObjectModel;
using System.Xml.Serialization;

namespace DanteController.Model
{
    /// <summary>
    /// The network side of a device: its primary and secondary interfaces as they run and as
    /// configured (the static models hold the addresses the device will use), redundancy, latency
    /// and error state.
    /// </summary>
    [Serializable]
    public class NetworkStatus : ModelBase
    {
        private EthernetModel _primaryInterface;
        private EthernetModel _secondaryInterface;
        private EthernetModel _primaryInterfaceStatic;
        private EthernetModel _secondaryInterfaceStatic;
        private int _numberOfInterface;
        private bool _isIPStatic;
        private bool _isSwitchVLAN;
        private bool _isHaRemoteBridgeMode;
        private bool _isRedundantEnabled;
        private bool _isRedundancyReboot;
        private bool _isRebootDevice;
        private RedundantEnum _redundant;
        private String _redundany_preset;
        private ObservableCollection<string> _redundants;
        private LatencyEnum _latencySetting;
        private String _latencySetting_preset;
        private StatusEnum _latencyStatus;
        private StatusEnum _packetErrors;
        private bool _canClearError;
        private String _subcriptionStatus;

        public NetworkStatus()
        {
            _primaryInterface = new EthernetModel();
            _secondaryInterface = new EthernetModel();
            _primaryInterfaceStatic = new EthernetModel();
            _secondaryInterfaceStatic = new EthernetModel();
            _redundants = new ObservableCollection<string>();
        }

        public EthernetModel PrimaryInterface
        {
            get { return _primaryInterface; }
            set { _primaryInterface = value; OnPropertyChanged("PrimaryInterface"); }
        }

        public EthernetModel SecondaryInterface
        {
            get { return _secondaryInterface; }
            set { _secondaryInterface = value; OnPropertyChanged("SecondaryInterface"); }
        }

        public EthernetModel PrimaryInterfaceStatic
        {
            get { return _primaryInterfaceStatic; }
            set { _primaryInterfaceStatic = value; OnPropertyChanged("PrimaryInterfaceStatic"); }
        }

        public EthernetModel SecondaryInterfaceStatic
        {
            get { return _secondaryInterfaceStatic; }
            set { _secondaryInterfaceStatic = value; OnPropertyChanged("SecondaryInterfaceStatic"); }
        }

        public int NumberOfInterface
        {
            get { return _numberOfInterface; }
            set { _numberOfInterface = value; OnPropertyChanged("NumberOfInterface"); }
        }

        public bool IsIPStatic
        {
            get { return _isIPStatic; }
            set { _isIPStatic = value; OnPropertyChanged("IsIPStatic"); }
        }

        public bool IsSwitchVLAN
        {
            get { return _isSwitchVLAN; }
            set { _isSwitchVLAN = value; OnPropertyChanged("IsSwitchVLAN"); }
        }

        public bool IsHaRemoteBridgeMode
        {
            get { return _isHaRemoteBridgeMode; }
            set { _isHaRemoteBridgeMode = value; OnPropertyChanged("IsHaRemoteBridgeMode"); }
        }

        public bool IsRedundantEnabled
        {
            get { return _isRedundantEnabled; }
            set { _isRedundantEnabled = value; OnPropertyChanged("IsRedundantEnabled"); }
        }

        /// <summary>
        /// True while the redundancy in use differs from the one the device takes after a reboot.
        /// </summary>
        public bool IsRedundancyReboot
        {
            get { return _isRedundancyReboot; }
            set { _isRedundancyReboot = value; OnPropertyChanged("IsRedundancyReboot"); }
        }

        public bool IsRebootDevice
        {
            get { return _isRebootDevice; }
            set { _isRebootDevice = value; OnPropertyChanged("IsRebootDevice"); }
        }

        /// <summary>
        /// Presets write the redundancy only through Redundany_preset, so one left out of a preset
        /// stays out.
        /// </summary>
        [XmlIgnore]
        public RedundantEnum Redundant
        {
            get { return _redundant; }
            set
            {
                _redundant = value;
                _redundany_preset = value.ToString();
                OnPropertyChanged("Redundant");
            }
        }

        /// <summary>
        /// The redundancy as a preset file holds it, under the element Redundant (null when the
        /// preset leaves it out).
        /// </summary>
        [XmlElement("Redundant")]
        public String Redundany_preset
        {
            get { return _redundany_preset; }
            set { _redundany_preset = value; OnPropertyChanged("Redundany_preset"); }
        }

        /// <summary>
        /// The redundancy choices shown for a device that has switch redundancy.
        /// </summary>
        public ObservableCollection<string> Redundants
        {
            get { return _redundants; }
            set { _redundants = value; OnPropertyChanged("Redundants"); }
        }

        /// <summary>
        /// Presets write the latency only through LatencySetting_preset, so one left out of a
        /// preset stays out.
        /// </summary>
        [XmlIgnore]
        public LatencyEnum LatencySetting
        {
            get { return _latencySetting; }
            set
            {
                _latencySetting = value;
                _latencySetting_preset = value.ToString();
                OnPropertyChanged("LatencySetting");
            }
        }

        /// <summary>
        /// The latency as a preset file holds it, a LatencyEnum name under the element
        /// LatencySetting (null when the preset leaves it out).
        /// </summary>
        [XmlElement("LatencySetting")]
        public String LatencySetting_preset
        {
            get { return _latencySetting_preset; }
            set { _latencySetting_preset = value; OnPropertyChanged("LatencySetting_preset"); }
        }

        public StatusEnum LatencyStatus
        {
            get { return _latencyStatus; }
            set { _latencyStatus = value; OnPropertyChanged("LatencyStatus"); }
        }

        public StatusEnum PacketErrors
        {
            get { return _packetErrors; }
            set { _packetErrors = value; OnPropertyChanged("PacketErrors"); }
        }

        public bool CanClearError
        {
            get { return _canClearError; }
            set { _canClearError = value; OnPropertyChanged("CanClearError"); }
        }

        public String SubcriptionStatus
        {
            get { return _subcriptionStatus; }
            set { _subcriptionStatus = value; OnPropertyChanged("SubcriptionStatus"); }
        }

        public override string ToString()
        {
            return String.Format("PrimaryInterface: {0}", this.PrimaryInterface);
        }
    }
}
