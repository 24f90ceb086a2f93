using System;
using Common;
using Common.Devices;
using Common.Interfaces;
using static Common.Utahsystem;
using RmrProtocol_V10;

namespace Model
{
    /// <summary>
    /// A routable channel of a room: what one physical component (or one side of it) offers the
    /// matrix. It carries the physical address it stands for (device, connector, P-Link device and
    /// endpoint, card, Dante connector) and converts to and from CLogicalComponent.
    /// </summary>
    public class LogicalComponent : ModelNotifyChanged, IRoutable, IPropObjectContainer, INameableObject
    {
        private string _name;
        private string _secondaryName;
        private bool _isEnabled;
        private bool _isSelected;

        public LogicalComponent(uint id, string name, string secondaryName, ELogicalComponentType logicalComponentType,
            uint physicalComponentID, DeviceInfo.ProductID productID = 0, uint IDofDevice = 0, int deviceConnectorIndex = 0,
            PlinkDeviceInfo.PlinkProductID plinkProductID = 0, int plinkVirtualConnectorIndex = 0, uint plinkDeviceID = 0,
            uint cardID = 0, ushort cardIndex = 0, bool isEnabled = true, int danteConnectorNum = 0, int danteIndex = 0)
        {
            ID = id;
            _name = name;
            _secondaryName = secondaryName;
            LogicalComponentType = logicalComponentType;
            PhysicalComponentID = physicalComponentID;
            DeviceProductID = productID;
            this.IDofDevice = IDofDevice;
            Index = deviceConnectorIndex;
            PlinkProductID = plinkProductID;
            PlinkVirtualConnectorIndex = plinkVirtualConnectorIndex;
            PlinkDeviceID = plinkDeviceID;
            CardID = cardID;
            CardIndex = cardIndex;
            _isEnabled = isEnabled;
            DanteConnectorNum = danteConnectorNum;
            DanteIndex = danteIndex;
            LocationID = new CLocationID();
        }

        public LogicalComponent(CLogicalComponent cLogComp)
            : this(cLogComp.ID, cLogComp.Name, cLogComp.SecondaryName, (ELogicalComponentType)cLogComp.LogicalComponentType,
                  cLogComp.PhysicalComponentID, (DeviceInfo.ProductID)cLogComp.DeviceType, cLogComp.IDofDevice, (int)cLogComp.DeviceConnectorIndex,
                  (PlinkDeviceInfo.PlinkProductID)cLogComp.PlinkProductID, cLogComp.PlinkVirtualConnectorIndex, cLogComp.PLinkDeviceID,
                  cLogComp.CardID, cLogComp.CardIndex, cLogComp.IsEnabled, (int)cLogComp.DanteConnectorNumber, (int)cLogComp.DanteIndex)
        {
            if (cLogComp.LocationID != null)
            {
                LocationID = new CLocationID(cLogComp.LocationID);
            }
        }

        #region Properties
        public uint ID { get; set; }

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

        public ELogicalComponentType LogicalComponentType { get; set; }

        /// <summary>
        /// The matrix kind of the channel: a device's internal microphone input is a microphone and
        /// its audio output an output; any other type is the routable type of its own name, else
        /// Unknown. A type holds several names (BasicMicrophone is also CBasicMicrophone), of which
        /// ToString gives any one, so the first of them that names a routable type is taken.
        /// </summary>
        public ERoutableType RoutableType
        {
            get
            {
                switch (LogicalComponentType)
                {
                    case ELogicalComponentType.AUDIO_INTERNAL_IN:
                        return ERoutableType.Microphone;
                    case ELogicalComponentType.AUDIO_OUT:
                        return ERoutableType.Output;
                }
                ERoutableType routableType = ERoutableType.Unknown;
                foreach (string name in Enum.GetNames(typeof(ELogicalComponentType)))
                {
                    if (LogicalComponentType.Equals(Enum.Parse(typeof(ELogicalComponentType), name)) && Enum.TryParse(name, out routableType))
                    {
                        return routableType;
                    }
                }
                return ERoutableType.Unknown;
            }
        }

        public uint PhysicalComponentID { get; set; }

        public DeviceInfo.ProductID DeviceProductID { get; set; }

        public uint IDofDevice { get; set; }

        /// <summary>
        /// The connector index on the device.
        /// </summary>
        public int Index { get; set; }

        public PlinkDeviceInfo.PlinkProductID PlinkProductID { get; set; }

        public int PlinkVirtualConnectorIndex { get; set; }

        public uint PlinkDeviceID { get; set; }

        public uint CardID { get; set; }

        public ushort CardIndex { get; set; }

        public int DanteConnectorNum { get; set; }

        public int DanteIndex { get; set; }

        public CLocationID LocationID { get; set; }

        /// <summary>
        /// The connector index on the device, as Index.
        /// </summary>
        public int DeviceConnectorIndex { get { return Index; } }

        /// <summary>
        /// Whether the component is available; it follows its physical component's.
        /// </summary>
        public bool IsAvailable { get; set; } = true;

        public bool IsEnabled
        {
            get { return _isEnabled; }
            set { _isEnabled = value; RaisePropertyChanged(nameof(IsEnabled)); }
        }

        public bool IsSelected
        {
            get { return _isSelected; }
            set { _isSelected = value; RaisePropertyChanged(nameof(IsSelected)); }
        }

        public uint NameableID { get { return ID; } }

        public ENameableObjectType NameableObjectType { get { return ENameableObjectType.LogicalComponent; } }
        #endregion

        internal CLogicalComponent GetRmrObject()
        {
            return new CLogicalComponent
            {
                ID = ID,
                Name = _name ?? string.Empty,
                SecondaryName = _secondaryName ?? string.Empty,
                LogicalComponentType = (ulong)LogicalComponentType,
                PhysicalComponentID = PhysicalComponentID,
                DeviceType = (ushort)DeviceProductID,
                IDofDevice = IDofDevice,
                DeviceConnectorIndex = (uint)Index,
                PlinkProductID = (int)PlinkProductID,
                PlinkVirtualConnectorIndex = PlinkVirtualConnectorIndex,
                PLinkDeviceID = PlinkDeviceID,
                CardID = CardID,
                CardIndex = CardIndex,
                IsEnabled = _isEnabled,
                DanteConnectorNumber = (uint)DanteConnectorNum,
                DanteIndex = (uint)DanteIndex,
                LocationID = LocationID != null ? new CLocationID(LocationID) : new CLocationID(),
            };
        }

        public override string ToString()
        {
            return _name;
        }
    }
}
