using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Common;
using Common.Devices;
using Model;
using RmrProtocol_V10;
using ViewModelSupport;

namespace ModelDialogs.LocalModel
{
    /// <summary>
    /// The count of one kind of the stack's resources: how many the devices hold, how many rooms
    /// use and how many are free, with the items themselves when they are listed.
    /// </summary>
    public class StackCountsModel : ViewModelBase
    {
        private int _total;
        private int _available;
        private int _used;
        private int _additionalAmount;
        private ObservableCollection<DeviceAssets> _deviceNames = new ObservableCollection<DeviceAssets>();

        /// <summary>
        /// isChannel tells a kind of device connector: each channel a room uses takes one G-Link
        /// channel of the stack.
        /// </summary>
        public StackCountsModel(string countName, int total, int available, int used, bool isChannel)
        {
            CountName = countName;
            _total = total;
            _available = available;
            _used = used;
            IsChannel = isChannel;
        }

        #region Properties

        public string CountName { get; }

        public bool IsChannel { get; }

        public int Total
        {
            get { return _total; }
            set { _total = value; RaisePropertyChanged("Total"); }
        }

        public int Available
        {
            get { return _available; }
            set { _available = value; RaisePropertyChanged("Available"); }
        }

        public int Used
        {
            get { return _used; }
            set { _used = value; RaisePropertyChanged("Used"); }
        }

        /// <summary>
        /// How many of the listed items the user has picked to add at once.
        /// </summary>
        public int AdditionalAmount
        {
            get { return _additionalAmount; }
            set { _additionalAmount = value; RaisePropertyChanged("AdditionalAmount"); }
        }

        /// <summary>
        /// The items of this kind, free and in use.
        /// </summary>
        public ObservableCollection<DeviceAssets> DeviceNames
        {
            get { return _deviceNames; }
            set { _deviceNames = value; RaisePropertyChanged("DeviceNames"); }
        }

        #endregion

        /// <summary>
        /// The G-Link channels this kind takes: one for each channel in use.
        /// </summary>
        public int GlinkContribution()
        {
            return IsChannel ? Used : 0;
        }

        /// <summary>
        /// Counts the stack's resources by kind: the devices' connectors of each connector type, the
        /// device and system pool resources, the GPIO pins and the P-Link devices. Kinds the stack
        /// holds none of are left out; with listItems each count lists its items.
        /// </summary>
        public static List<StackCountsModel> Calculate(Kernel kernel, bool listItems)
        {
            var counts = new List<StackCountsModel>();
            List<Device> devices = kernel.GetAllDevicesByStackOrder();

            foreach (DeviceInfo.ConnectorType connectorType in Enum.GetValues(typeof(DeviceInfo.ConnectorType)).Cast<DeviceInfo.ConnectorType>().Distinct())
            {
                var assets = new List<DeviceAssets>();
                foreach (Device device in devices)
                {
                    uint index = 0;
                    foreach (Kernel.ConnectorInfoObj connector in kernel.GetConnectorInfoObjects(device.ID, connectorType))
                    {
                        assets.Add(new DeviceAssets
                        {
                            DeviceName = device.Name,
                            IDofDevice = device.ID,
                            ConnectorIndex = index++,
                            TypeName = connector.ConnectorName,
                            IsAllocated = connector.PhysRoomID != 0,
                            PhysicalType = EPhysicalComponentType.Unknown,
                            Details = connector
                        });
                    }
                }
                AddCount(counts, connectorType.ToString(), assets, true, listItems);
            }

            foreach (EDevicePoolResourceType type in Enum.GetValues(typeof(EDevicePoolResourceType)).Cast<EDevicePoolResourceType>().Distinct())
            {
                AddCount(counts, type.ToString(), kernel.GetAvailableDevicePoolResourceCount(type), kernel.GetAllocatedDevicePoolResourceCount(type));
            }

            foreach (Utahsystem.ESystemPoolResourceType type in new[] { Utahsystem.ESystemPoolResourceType.GatingGroup, Utahsystem.ESystemPoolResourceType.Camera, Utahsystem.ESystemPoolResourceType.Event })
            {
                AddCount(counts, type.ToString(), kernel.GetAvailableSystemResourceCount(type), kernel.GetAllocatedSystemPoolResourcesCount(type));
            }

            var pins = kernel.GetAllGPIOPins().Select(pin => new DeviceAssets
            {
                DeviceName = kernel.GetDevice(pin.IDofDevice)?.Name,
                IDofDevice = pin.IDofDevice,
                ConnectorIndex = (uint)pin.PinNumber,
                TypeName = "GPIO",
                IsAllocated = pin.PhysRoomID != 0 || pin.SubroomID != 0,
                AllocationName = pin.Name,
                GPIOPinType = pin.PinType,
                Details = pin
            }).ToList();
            AddCount(counts, "GPIO", pins, false, listItems);

            var pLinkDevices = kernel.GetAllPLinkDevices().Select(pLink => new DeviceAssets
            {
                DeviceName = pLink.Name,
                ConnectorIndex = pLink.ID,
                TypeName = "Plink",
                IsAllocated = kernel.GetAllocatedPLinkDevices(pLink.PLinkProductID).Contains(pLink),
                PhysicalType = EPhysicalComponentType.PLINK_DEVICE,
                Details = pLink
            }).ToList();
            AddCount(counts, "Plink", pLinkDevices, false, listItems);

            return counts;
        }

        private static void AddCount(List<StackCountsModel> counts, string countName, List<DeviceAssets> assets, bool isChannel, bool listItems)
        {
            if (assets.Count == 0)
            {
                return;
            }
            int used = assets.Count(asset => asset.IsAllocated);
            var count = new StackCountsModel(countName, assets.Count, assets.Count - used, used, isChannel);
            if (listItems)
            {
                foreach (DeviceAssets asset in assets.OrderBy(asset => asset.FullPathName))
                {
                    count.DeviceNames.Add(asset);
                }
            }
            counts.Add(count);
        }

        private static void AddCount(List<StackCountsModel> counts, string countName, int available, int used)
        {
            if (available + used > 0)
            {
                counts.Add(new StackCountsModel(countName, available + used, available, used, false));
            }
        }
    }

    /// <summary>
    /// One resource of the stack as the allocation lists show it: its device, its place there, and
    /// the room item it is given to.
    /// </summary>
    public class DeviceAssets
    {
        public string DeviceName { get; set; }

        public uint IDofDevice { get; set; }

        public uint ConnectorIndex { get; set; }

        public string TypeName { get; set; }

        public bool IsAllocated { get; set; }

        public EPhysicalComponentType PhysicalType { get; set; }

        public Utahsystem.EModelResourceType ModelResourceType { get; set; }

        public Utahsystem.EGPIOPinType GPIOPinType { get; set; }

        /// <summary>
        /// What the resource is in the model (a connector, pin or P-Link device).
        /// </summary>
        public object Details { get; set; }

        public string AllocationName { get; set; }

        /// <summary>
        /// Device, kind and place, which the lists sort by: "TIMP 1/GPIO/3".
        /// </summary>
        public string FullPathName
        {
            get { return string.Format("{0}/{1}/{2}", DeviceName, TypeName, ConnectorIndex); }
        }
    }

    /// <summary>
    /// One item a partition holds, which the allocation view can take back: its ID and the model
    /// object (a physical component, device resource, GPIO pin or gating group).
    /// </summary>
    public class PartitionDeviceDetail
    {
        public uint ID { get; set; }

        public object Details { get; set; }
    }
}
