using RmrProtocol_V10;
using DeviceProps.Interfaces;
using System.ComponentModel;
namespace EvleRia.ViewModel
{
    /// <summary>
    /// Holds one microphone device kind for an add operation: fixed kind, per-unit mic count and
    /// present count, plus a mutable add count that raises an event on change.
    /// </summary>
    public class DeviceTypeObj : IDeviceType, INotifyPropertyChanged
    {
        #region Fields
        private readonly string _devTypeName;
        private readonly DeviceInfo.ProductID _productID;

        private readonly int _numMicsInDevice;      // number of mics per unit   eg. DTM4 has 1, DTM10 has 10
        private readonly int _currentCount;         // current number of this type of mic
        private int _addCount;              // how many to add
        #endregion Fields

        #region RequiredConstructors
        public DeviceTypeObj(string devTypeName, DeviceInfo.ProductID prodID,
            int numMicsInDevice, int currentCount)
        {
            _devTypeName = devTypeName;
            _productID = prodID;

            _numMicsInDevice = numMicsInDevice;
            _currentCount = currentCount;

            // Nothing is queued for adding until AddCount is set.
            _addCount = 0;
        }
        #endregion RequiredConstructors

        #region Properties

        #region Read-Only

        public int MaxDevices
        {
            // Builds a new DeviceInfo and queries it on every read, so the value is not cached and
            // follows whatever DeviceInfo reports for this product ID.
            get { return new DeviceInfo().GetMicrophoneCount(_productID); }
        }
        public string DeviceTypeName
        {
            get { return _devTypeName; }
        }
        public DeviceInfo.ProductID ProductID
        {
            get { return _productID; }
        }

        // number of mics returned is the number of mics per unit 
        // eg. DTM4 has 1, DTM10 has 10
        public int NumberMicsInDevice
        {
            get { return _numMicsInDevice; }
        }

        // number of mics returned is the number of this type of mics currently in the system
        public int CurrentCount
        {
            get { return _currentCount; }
        }
        #endregion Read-Only

        public int AddCount
        {
            get { return _addCount; }
            set
            {
                // No range or equality check here; every set raises the event, even when the value
                // is unchanged or negative.
                _addCount = value;

                // Handlers are optional; with none subscribed the set only stores the value.
                if (AddCountChangedEvt != null)
                    AddCountChangedEvt();
                // The devices window shows the count, which NewDocumentVM sets back to 0 once added.
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(AddCount)));
            }
        }
        #endregion Properties

        #region Events
        public event AddCountChangedDelegate AddCountChangedEvt;
        public event PropertyChangedEventHandler PropertyChanged;
        #endregion Events

        #region Delegates
        public delegate void AddCountChangedDelegate();
        #endregion Delegates
    }
}
