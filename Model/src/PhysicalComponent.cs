using Common;
using Common.Devices;
using Common.Interfaces;
using static Common.Utahsystem;
using RmrProtocol_V10;

namespace Model
{
    /// <summary>
    /// A component placed in a room's blueprint: a microphone, speaker, line or other connector of
    /// a device (or of a P-Link device on it) at a position. Its logical components are what the
    /// matrix routes. It converts to and from CPhysicalComponent.
    /// </summary>
    public class PhysicalComponent : ModelNotifyChanged, INameableObject
    {
        private string _name;
        private string _secondaryName;
        private decimal _x;
        private decimal _y;
        private bool _isEnabled;

        public PhysicalComponent(uint id, EPhysicalComponentType physicalComponentType, string name, string secondaryName,
            decimal x, decimal y, DeviceInfo.ProductID productID, uint IDofDevice, int deviceConnectorIndex, uint pLinkDevID,
            PlinkDeviceInfo.PlinkProductID pLinkProductID, int pLinkVirtualConnectorIndex, uint cardID, ushort cardIndex,
            bool isEnabled, int danteConnectorNum, int danteIndex, bool isAvailable)
        {
            ID = id;
            PhysicalComponentType = physicalComponentType;
            _name = name;
            _secondaryName = secondaryName;
            _x = x;
            _y = y;
            ProductID = productID;
            this.IDofDevice = IDofDevice;
            DeviceConnectorIndex = deviceConnectorIndex;
            PLinkDevID = pLinkDevID;
            PLinkProductID = pLinkProductID;
            PLinkVirtualConnectorIndex = pLinkVirtualConnectorIndex;
            CardID = cardID;
            CardIndex = cardIndex;
            _isEnabled = isEnabled;
            DanteConnectorNum = danteConnectorNum;
            DanteIndex = danteIndex;
            IsAvailable = isAvailable;
        }

        #region Properties
        public uint ID { get; set; }

        public EPhysicalComponentType PhysicalComponentType { get; set; }

        public string Name
        {
            get { return _name; }
            set { _name = value; RaisePropertyChanged(nameof(Name)); }
        }

        public string SecondaryName
        {
            get { return _secondaryName; }
            set { _secondaryName = value; RaisePropertyChanged(nameof(SecondaryName)); }
        }

        public decimal X
        {
            get { return _x; }
            set { _x = value; RaisePropertyChanged(nameof(X)); }
        }

        public decimal Y
        {
            get { return _y; }
            set { _y = value; RaisePropertyChanged(nameof(Y)); }
        }

        public DeviceInfo.ProductID ProductID { get; set; }

        public uint IDofDevice { get; set; }

        public int DeviceConnectorIndex { get; set; }

        public uint PLinkDevID { get; set; }

        public PlinkDeviceInfo.PlinkProductID PLinkProductID { get; set; }

        public int PLinkVirtualConnectorIndex { get; set; }

        public uint CardID { get; set; }

        public ushort CardIndex { get; set; }

        public int DanteConnectorNum { get; set; }

        public int DanteIndex { get; set; }

        public bool IsAvailable { get; set; }

        public bool IsEnabled
        {
            get { return _isEnabled; }
            set { _isEnabled = value; RaisePropertyChanged(nameof(IsEnabled)); }
        }

        /// <summary>
        /// The device the component stands on, as IDofDevice.
        /// </summary>
        public uint DeviceID { get { return IDofDevice; } }

        /// <summary>
        /// The component's type, as PhysicalComponentType.
        /// </summary>
        public EPhysicalComponentType CompType { get { return PhysicalComponentType; } }

        public uint NameableID { get { return ID; } }

        public ENameableObjectType NameableObjectType { get { return ENameableObjectType.PhysicalComponent; } }
        #endregion

        internal CPhysicalComponent GetRmrObject()
        {
            return new CPhysicalComponent
            {
                ID = ID,
                PhysicalComponentType = (ushort)PhysicalComponentType,
                Name = _name ?? string.Empty,
                SecondaryName = _secondaryName ?? string.Empty,
                X = _x,
                Y = _y,
                DeviceType = (ushort)ProductID,
                IDofDevice = IDofDevice,
                DeviceConnectorIndex = (uint)DeviceConnectorIndex,
                PLinkDeviceID = PLinkDevID,
                PlinkProductID = (int)PLinkProductID,
                PlinkVirtualConnectorIndex = PLinkVirtualConnectorIndex,
                CardID = CardID,
                CardIndex = CardIndex,
                IsEnabled = _isEnabled,
                DanteConnectorNumber = (uint)DanteConnectorNum,
                DanteIndex = (uint)DanteIndex,
                IsAvailable = IsAvailable,
            };
        }

        public override string ToString()
        {
            return _name;
        }
    }
}
