/*
 * Holds a device's identity and configurable settings: names, instance id, model and firmware
 * details, lock state, sample rate, encoding, latency and pull-up options. The constructor creates
 * every nested object and list, so each starts non-null and empty. SampleRate and PullUp are
 * XmlIgnore; their setters store ToString() into string properties written to XML under the
 * element names SampleRate and PullUp, so a saved preset carries these values as text. The string
 * lists, the pull-up list, the lock values and the enable flags are also XmlIgnore and exist only
 * in memory.
 */
using DanteController.Model.DeviceModel;
using DanteController.Model.Enumeration;
using System;
using System.Collections.Generic;
using System.Text;
using System.Collections.ObjectModel;
using System.Xml.Serialization;


namespace DanteController.Model
{
    [Serializable]
    public class DeviceInfo : ModelBase
    {
        private String _name;
        private String _defaultName;
        private String _friendlyName;
        private InstanceModel _instanceId;
        private Model.DeviceModel.DeviceModel _deviceModel;
        private DanteInformation _danteInfo;
        private LockStateEnum _deviceLock;
        private bool _deviceLockCapility;
        private SampleRateEnum _sampleRate;
        private String _sampleRate_preset;
        private bool _isSampleRateEnabled;
        private ObservableCollection<SampleRateEnum> _sampleRates;
        private String _encodeing;
        private bool _isEncodingEnabled;
        private bool _isLatencyEnable;
        private UnicastDelayRequestEnum _unicastDelayRequest;

        private ObservableCollection<string> _sampleRateStringList;
        private List<PullUpEnum> _pullUps;
        private List<string> _pullUpStringList;

        
        private bool _isPullUpEnabled;
        private PullUpEnum _pullUp;
        private String _pullUp_preset;

        public DeviceInfo()
        {
            // DeviceInformation is assigned through its property, which raises PropertyChanged,
            // but no handler can be attached yet at this point.
            DeviceInformation = new Model.DeviceModel.DeviceModel();
            this.DanteInformation = new DanteInformation();
            _sampleRates = new ObservableCollection<SampleRateEnum>();
            _sampleRateStringList = new ObservableCollection<string>();
            _pullUpStringList = new List<string>();
            _pullUps = new List<PullUpEnum>();
            _instanceId = new InstanceModel();
        }
        
        public String Name
        {
            get { return _name; }
            set { _name = value; OnPropertyChanged("Name"); }
        }

        public String DefaultName
        {
            get { return _defaultName; }
            set { _defaultName = value; OnPropertyChanged("DefaultName"); }
        }

        /// <summary>
        /// This setter raises no PropertyChanged, so bindings see a new friendly name only when
        /// they re-read the property.
        /// </summary>
        public String FriendlyName
        {
            get { return _friendlyName; }
            set 
            {
                _friendlyName = value;
            }
        }

        public InstanceModel InstanceId
        {
            get { return _instanceId; }
            set { _instanceId = value; OnPropertyChanged("InstanceId"); }
        }

        public Model.DeviceModel.DeviceModel DeviceInformation
        {
            get { return _deviceModel; }
            set { _deviceModel = value; OnPropertyChanged("DeviceInformation"); }
        }

        /// <summary>
        /// This setter also stores the value without raising PropertyChanged.
        /// </summary>
        public DanteInformation DanteInformation
        {
            get { return _danteInfo; }
            set { _danteInfo = value; }
        }

        [XmlIgnore]
        public LockStateEnum DeviceLock
        {
            get { return _deviceLock; }
            set { _deviceLock = value; OnPropertyChanged("DeviceLock"); }
        }

        [XmlIgnore]
        public bool DeviceLockCapility
        {
            get { return _deviceLockCapility; }
            set { _deviceLockCapility = value; OnPropertyChanged("DeviceLockCapility"); }
        }

        [XmlIgnore]
        public SampleRateEnum SampleRate
        {
            get { return _sampleRate; }
            set 
            {
                _sampleRate = value;
                // Writes the field directly, so only SampleRate is announced, and assigning
                // SampleRate_preset later does not change the enum value. The stored text is the
                // enum member's name, or its number if the value has no name.
                _sampleRate_preset = value.ToString();
                OnPropertyChanged("SampleRate"); 
            }
        }

        /// <summary>
        /// Carries the sample rate into XML as text, since the enum property is ignored; before
        /// SampleRate is ever set it is null and XmlSerializer omits the element.
        /// </summary>
        [XmlElement ("SampleRate")]
        public String SampleRate_preset
        {
            get { return _sampleRate_preset; }
            set { _sampleRate_preset = value; OnPropertyChanged("SampleRate_preset"); }
        }
       
        [XmlIgnore]
        public bool IsSampleRateEnabled
        {
            get { return _isSampleRateEnabled; }
            set { _isSampleRateEnabled = value; OnPropertyChanged("IsSampleRateEnabled"); }
        }

        /// <summary>
        /// Held as free text; this class keeps no list of allowed values for it.
        /// </summary>
        public String Encoding
        {
            get { return _encodeing; }
            set { _encodeing = value; OnPropertyChanged("Encoding"); }
        }

        [XmlIgnore]
        public bool IsEncodingEnabled
        {
            get { return _isEncodingEnabled; }
            set { _isEncodingEnabled = value; OnPropertyChanged("IsEncodingEnabled"); }
        }

        [XmlIgnore]
        public bool IsLatencyEnable
        {
            get { return _isLatencyEnable; }
            set { _isLatencyEnable = value; OnPropertyChanged("IsLatencyEnable"); }
        }

        /// <summary>
        /// Not XmlIgnore, so XmlSerializer writes it as the enum member name.
        /// </summary>
        public UnicastDelayRequestEnum UnicastDelayRequest
        {
            get { return _unicastDelayRequest; }
            set { _unicastDelayRequest = value; OnPropertyChanged("UnicastDelayRequest"); }
        }

        /// <summary>
        /// Unlike the string lists below, this collection has no XmlIgnore, so XmlSerializer writes
        /// each supported rate as an enum name.
        /// </summary>
        public ObservableCollection<SampleRateEnum> SampleRates
        {
            get { return _sampleRates; }
            set { _sampleRates = value; OnPropertyChanged("SampleRates"); }
        }

       

        [XmlIgnore]
        public ObservableCollection<string> SampleRateStringList
        {
            get
            {
                return _sampleRateStringList;
            }

            set
            {
                _sampleRateStringList = value;
                OnPropertyChanged("SampleRateStringList");
            }
        }

        /// <summary>
        /// A List&lt;T&gt; setter fires only when the whole list is replaced; adding to the list
        /// raises nothing, unlike the ObservableCollection properties.
        /// </summary>
        [XmlIgnore]
        public List<PullUpEnum> PullUps
        {
            get
            {
                return _pullUps;
            }

            set
            {
                _pullUps = value;
                OnPropertyChanged("PullUps");
            }
        }

        [XmlIgnore]
        public List<string> PullUpStringList
        {
            get
            {
                return _pullUpStringList;
            }

            set
            {
                _pullUpStringList = value;
                OnPropertyChanged("PullUpStringList");
            }
        }

        [XmlIgnore]
        public bool IsPullUpEnabled
        {
            get { return _isPullUpEnabled; }
            set { _isPullUpEnabled = value; OnPropertyChanged("IsPullUpEnabled"); }
        }

        [XmlIgnore]
        public PullUpEnum PullUp
        { 
            get { return _pullUp; }
            set 
            {
                _pullUp = value;
                // Mirrors the value as text for XML, the same way SampleRate does.
                _pullUp_preset = value.ToString();
                OnPropertyChanged("PullUp");
            }
        }

        [XmlElement("PullUp")]
        public String PullUp_preset
        {
            get { return _pullUp_preset; }
            set { _pullUp_preset = value; OnPropertyChanged("PullUp_preset"); }
        }

        public override string ToString()
        {
            // Reports PullUp_preset rather than PullUp. String.Format prints a null preset as
            // empty, so before PullUp is set the text reads "Pullup:" with nothing after it.
            return String.Format("Name: {0}, DefaultName: {1}, FriendlyName: {2}, " +
                "InstanceId: {3}, DeviceModel: {4},DeviceLock: {5}, " +
             "SampleRate: {6}, IsSampleRateEnabled: {7}, " +
             "Pullup: {8}, Encoding: {9}, " +
             "IsEncodingEnabled: {10}, UnicastDelayRequest: {11}",
             this.Name, this.DefaultName, this.FriendlyName, 
             this.InstanceId, this.DeviceInformation, this.DeviceLock,
             this.SampleRate, this.IsSampleRateEnabled, 
             this.PullUp_preset, this.Encoding,
             this.IsEncodingEnabled, this.UnicastDelayRequest);
        }
    }
}
