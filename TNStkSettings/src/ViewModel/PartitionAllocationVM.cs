using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using Common.Enumerations;
using Common.Interfaces;
using Model;
using ModelDialogs.LocalModel;
using ModelDialogs.ViewModel;
using RmrProtocol_V10;
using RoomRWrappers.Interfaces;
using TNKernelManager;
using TNStkSettings.LocalModel;
using static Common.Utahsystem;

namespace TNStkSettings.ViewModel
{
    /// <summary>
    /// Backs PartitionAllocationUC: the partitions of a physical room (its atomic subrooms left to
    /// right, each after its divider, then the tab that adds one), what each partition holds by
    /// kind, and the stack's resources by kind and by device, which the user gives to the selected
    /// partition or takes back. Room ID 0 stands for the kernel's first physical room.
    /// </summary>
    public class PartitionAllocationVM : RoomAllocationVM
    {
        public enum EnumExpandCollapseSection
        {
            Partition,
            Type,
            Device
        }

        public enum EnumOutputReference
        {
            Default,
            Custom
        }

        #region Private Data
        private readonly IMainVM _mainWindowInterface;
        private readonly PhysicalRoom _room;
        /// <summary>
        /// The expanders that stand open, by section and name, so a rebuilt list keeps them open.
        /// </summary>
        private readonly HashSet<string> _openList = new HashSet<string>();
        private EChannelSortBy _partitionSortOrder = EChannelSortBy.Alphanumeric;
        private PartitionModel _selectedPartition;
        private ObservableCollection<PartitionModel> _partitions;
        #endregion

        #region Constructor
        public PartitionAllocationVM(IMainVM mainWindowInterface, KernelMgr kernelMgr, uint physRoomID = 0)
            : base(kernelMgr.ActiveKernelWrapper.TheKernel, kernelMgr.CommMgr != null && kernelMgr.CommMgr.IsConnected())
        {
            _mainWindowInterface = mainWindowInterface;
            _room = physRoomID == 0 ? Kernel.GetFirstPhysicalRoom() : Kernel.GetPhysicalRoom(physRoomID);
            CalculateComponent += ReloadStack;
        }
        #endregion

        #region Bindable Properties
        /// <summary>
        /// The partition tabs; the last one adds a partition when selected. Built when the view
        /// first reads them and again after each change.
        /// </summary>
        public ObservableCollection<PartitionModel> Partitions
        {
            get
            {
                if (_partitions == null)
                    _partitions = LoadPartitions();
                return _partitions;
            }
        }

        public PartitionModel SelectedPartition
        {
            get { return _selectedPartition; }
            set
            {
                _selectedPartition = value;
                RaisePropertyChanged("SelectedPartition");
            }
        }

        /// <summary>
        /// The stack's devices, each with its resources by kind, built when the view reads them.
        /// </summary>
        public ObservableCollection<StackHardware> StackDevices
        {
            get { return LoadStack(); }
        }

        /// <summary>
        /// Set while the view model itself changes a count's amount, so the list's selection does
        /// not feed it back.
        /// </summary>
        public bool ChangingAdditional { get; private set; }

        public EChannelSortBy PartitionSortOrder
        {
            get { return _partitionSortOrder; }
            set
            {
                _partitionSortOrder = value;
                ReloadPartitions();
                RaisePropertyChanged("PartitionSortOrder");
            }
        }

        /// <summary>
        /// What the last clicked gauge counts, under ContributionTitle.
        /// </summary>
        public List<ContributionDetails> Contributions { get; private set; } = new List<ContributionDetails>();

        public string ContributionTitle { get; private set; }
        #endregion

        #region Partitions
        /// <summary>
        /// Adds a divider on the room's right, which makes a new partition there, and selects it.
        /// </summary>
        public void AddNewPartition()
        {
            if (_room == null)
                return;
            _room.AddDivider(EDividerType.EDT_Manual, 0, 0, new Point(), new Point(), 0, false, false);
            ReloadPartitions();
            SelectedPartition = Partitions.LastOrDefault(p => !p.IsAddNewSubroom);
        }

        /// <summary>
        /// Removes a partition with the divider on its left.
        /// </summary>
        public void DeletePartitionCommandHandler(PartitionModel model, Divider divider)
        {
            if (_room == null || model == null || divider == null)
                return;
            _room.RemovePartition(divider.ID);
            ReloadPartitions();
        }

        /// <summary>
        /// Gives each of the resources to the partition. Returns the reasons, one a line, for those
        /// it could not take; empty when all went.
        /// </summary>
        public string AddToPartitionCommandHandler(PartitionModel model, List<DeviceAssets> assets)
        {
            var errors = new List<string>();
            Subroom subroom = model == null || _room == null ? null : _room.GetSubroom(model.ID);
            if (subroom == null || model.IsAddNewSubroom)
                return "No partition is selected";
            if (IsOnline)
                return "Resources can't be allocated while connected";

            foreach (DeviceAssets asset in assets)
            {
                if (asset.IsAllocated)
                {
                    errors.Add(string.Format("{0} is already allocated", asset.FullPathName));
                }
                else if (asset.Details is Kernel.ConnectorInfoObj)
                {
                    DeviceInfo.ConnectorType connectorType = (DeviceInfo.ConnectorType)Enum.Parse(typeof(DeviceInfo.ConnectorType),
                        StackCounters.First(c => c.DeviceNames.Contains(asset)).CountName);
                    uint physCompID = Kernel.AllocateChannel(GetPhysicalComponentType(connectorType), connectorType, _room.ID, asset.IDofDevice,
                        (int)asset.ConnectorIndex, asset.TypeName, 0, 0);
                    if (physCompID == 0)
                        errors.Add(string.Format("{0} could not be allocated", asset.FullPathName));
                    else
                        _room.MovePhysicalComponentWithinRoom(physCompID, subroom.ID);
                }
                else if (asset.Details is GPIOPin)
                {
                    if (!Kernel.AllocateGPIOPin(((GPIOPin)asset.Details).ID, _room.ID, subroom.ID))
                        errors.Add(string.Format("{0} could not be allocated", asset.FullPathName));
                }
                else if (asset.Details is IPLinkDeviceProps)
                {
                    // Placed just inside the partition's left edge, as a share of the room.
                    Kernel.AllocatePLinkDeviceToPhysRoom(((IPLinkDeviceProps)asset.Details).ID, _room.ID,
                        (subroom.TopLeft.X + 1) / _room.Width, (subroom.TopLeft.Y + 1) / _room.Height);
                }
            }
            CalculateCounters();
            ReloadPartitions();
            return string.Join(Environment.NewLine, errors);
        }

        /// <summary>
        /// Takes the items back from their partition; nothing while connected.
        /// </summary>
        public void RemoveFromPartition(List<PartitionDeviceDetail> details)
        {
            UnallocateDevicesFromPartition(details);
            ReloadPartitions();
        }

        /// <summary>
        /// Gives all of a device's free resources to the selected partition.
        /// </summary>
        public string AddDeviceToPartition(StackHardware device)
        {
            List<DeviceAssets> assets = device.ByType.SelectMany(c => c.DeviceNames).Where(a => !a.IsAllocated).ToList();
            return AddToPartitionCommandHandler(SelectedPartition, assets);
        }

        /// <summary>
        /// Takes back all that the selected partition holds of a device.
        /// </summary>
        public void RemoveDeviceFromPartition(StackHardware device)
        {
            if (SelectedPartition == null || SelectedPartition.DeviceCategories == null)
                return;
            RemoveFromPartition(SelectedPartition.DeviceCategories.SelectMany(c => c.DeviceDetails)
                .Where(d => DeviceOf(d) == device.DeviceID).ToList());
        }

        public void ChangeAdditionalAmount(StackCountsModel model, int amount)
        {
            ChangingAdditional = true;
            model.AdditionalAmount = amount;
            ChangingAdditional = false;
        }
        #endregion

        #region Dividers
        /// <summary>
        /// The pin opens and closes the partition's divider.
        /// </summary>
        public void AllocateGPIOToDivider(PartitionModel model, PartitionDeviceDetail pdd)
        {
            Divider divider = DividerOf(model);
            if (divider != null && pdd.Details is GPIOPin)
                divider.GPIOPinID = ((GPIOPin)pdd.Details).ID;
        }

        public void UnAllocateGPIOToDivider(PartitionModel model, PartitionDeviceDetail pdd)
        {
            Divider divider = DividerOf(model);
            if (divider != null && pdd.Details is GPIOPin && divider.GPIOPinID == ((GPIOPin)pdd.Details).ID)
                divider.GPIOPinID = 0;
        }

        public void OpenOnHighToDivider(PartitionModel model, PartitionDeviceDetail pdd)
        {
            Divider divider = DividerOf(model);
            if (divider != null)
                divider.DividerOpenOnHigh = true;
        }

        public void UnOpenOnHighToDivider(PartitionModel model, PartitionDeviceDetail pdd)
        {
            Divider divider = DividerOf(model);
            if (divider != null)
                divider.DividerOpenOnHigh = false;
        }
        #endregion

        #region Output References
        /// <summary>
        /// Gives an output of the partition a default or a further custom reference.
        /// </summary>
        public void AddOutputReference(PartitionDeviceDetail pdd, EnumOutputReference reference)
        {
            var output = pdd.Details as PhysicalComponent;
            if (_room == null || output == null)
                return;
            if (reference == EnumOutputReference.Default)
            {
                if (_room.GetOutputRefs().Any(r => r.OutputPhysCompID == output.ID && r.OutputRefType == EOutputRefType.DEFAULT))
                    return;
                _room.AddOutputRef(output.ID, EOutputRefType.DEFAULT, Kernel.GetAllObjectNames(), output.IDofDevice, output.PLinkDevID, output.ProductID, 0);
            }
            else
            {
                int index = _room.GetOutputRefs().Count(r => r.OutputRefType == EOutputRefType.CUSTOM && r.IDofDevice == output.IDofDevice);
                _room.AddOutputRef(output.ID, EOutputRefType.CUSTOM, Kernel.GetAllObjectNames(), output.IDofDevice, output.PLinkDevID, output.ProductID, 0, 0, index);
            }
            ReloadPartitions();
        }

        public void RemoveOutputReference(OutputRef outputRef)
        {
            if (_room == null)
                return;
            _room.RemoveOutputRef(outputRef.ID);
            ReloadPartitions();
        }
        #endregion

        #region Gauges
        /// <summary>
        /// Lists the channels that take the stack's C-Link channels.
        /// </summary>
        public void ContributeToClink()
        {
            ShowContributions("Clink", Kernel.AllocatedConnectors.Select(c => new ContributionDetails
            {
                IDofDevice = (int)c.IDofDevice,
                Name = Kernel.GetPhysicalRoom(c.PhysicalRoomID)?.GetPhysicalComponent(c.PhysicalComponentID)?.Name
            }));
        }

        public void ContributeToCustom(Kernel.DeviceOutputReferences device)
        {
            ShowContributions(device.DeviceName, _room == null ? Enumerable.Empty<ContributionDetails>() :
                _room.GetOutputRefs().Where(r => r.OutputRefType == EOutputRefType.CUSTOM && r.IDofDevice == device.DeviceID)
                    .Select(r => new ContributionDetails { IDofDevice = (int)r.IDofDevice, Name = r.Name }));
        }

        public void ContributeToUpstream(Kernel.DeviceOutputReferences device)
        {
            ShowPLinkContributions(device);
        }

        public void ContributeToDownstream(Kernel.DeviceOutputReferences device)
        {
            ShowPLinkContributions(device);
        }
        #endregion

        #region Expand and Collapse
        public void ByPartSwitchDisplayCommandHandler(string type)
        {
            Switch("Partition/" + type);
            ReloadPartitions();
        }

        public void ByTypeSwitchDisplayCommandHandler(string countName)
        {
            Switch("Type/" + countName);
            ReloadStack();
        }

        /// <summary>
        /// An empty count name stands for the device itself.
        /// </summary>
        public void ByDeviceSwitchDisplayCommandHandler(string deviceName, string countName)
        {
            Switch("Device/" + deviceName + "/" + countName);
            ReloadStack();
        }

        public void ByTypeDetailSwitchDisplayCommandHandler(PartitionDeviceDetail pdd)
        {
            Switch("Detail/" + pdd.ID);
        }

        public void Expand(EnumExpandCollapseSection section)
        {
            SetSection(section, true);
        }

        public void Collapse(EnumExpandCollapseSection section)
        {
            SetSection(section, false);
        }
        #endregion

        #region Private Methods
        private void ReloadPartitions()
        {
            _partitions = null;
            RaisePropertyChanged("Partitions");
            RaisePropertyChanged("SelectedPartition");
        }

        private void ReloadStack()
        {
            RaisePropertyChanged("StackDevices");
        }

        /// <summary>
        /// The partition tabs from the room, with the selected one kept.
        /// </summary>
        private ObservableCollection<PartitionModel> LoadPartitions()
        {
            uint selectedID = SelectedPartition == null ? 0 : SelectedPartition.ID;
            var partitions = new ObservableCollection<PartitionModel>();
            if (_room == null)
                return partitions;
            List<Divider> dividers = _room.GetAllDividersLeftToRight();
            int order = 0;
            foreach (Subroom subroom in _room.GetAtomicSubroomList().OrderBy(s => s.TopLeft.X))
            {
                Divider divider = dividers.LastOrDefault(d => d.TopLeft.X <= subroom.TopLeft.X + 1);
                partitions.Add(new PartitionModel
                {
                    ID = subroom.ID,
                    Name = subroom.Name,
                    IsSubroom = true,
                    IsOffLineValues = !IsOnline,
                    DisplayOrder = order++,
                    DeviceCategories = LoadCategories(subroom, divider)
                });
            }
            partitions.Add(new PartitionModel { Name = "+", IsAddNewSubroom = true, DisplayOrder = order });
            _selectedPartition = partitions.FirstOrDefault(p => p.ID == selectedID && !p.IsAddNewSubroom) ?? partitions.FirstOrDefault();
            return partitions;
        }

        /// <summary>
        /// What a partition holds, by kind: its channels, pins and P-Link devices, each with the
        /// divider on its left (none for the first).
        /// </summary>
        private List<PartitionDeviceType> LoadCategories(Subroom subroom, Divider divider)
        {
            var details = new List<Tuple<string, PartitionDeviceDetail, string, int>>();
            foreach (PhysicalComponent component in _room.GetAllSubroomPhysicalComponents(subroom.ID))
            {
                string type = component.PhysicalComponentType == EPhysicalComponentType.PLINK_DEVICE ? "PLinkDevices" : component.PhysicalComponentType.ToString();
                details.Add(Tuple.Create(type, new PartitionDeviceDetail { ID = component.ID, Details = component }, component.Name, component.DeviceConnectorIndex));
            }
            foreach (GPIOPin pin in Kernel.GetAllGPIOPins().Where(p => p.PhysRoomID == _room.ID && p.SubroomID == subroom.ID))
            {
                details.Add(Tuple.Create("GPIO", new PartitionDeviceDetail { ID = pin.ID, Details = pin }, pin.Name, pin.PinNumber));
            }

            return details.GroupBy(d => d.Item1).OrderBy(g => g.Key).Select(g => new PartitionDeviceType
            {
                Type = g.Key,
                PartitionID = (int)subroom.ID,
                DividerInformation = divider,
                IsDetailShown = _openList.Contains("Partition/" + g.Key),
                DeviceDetails = (_partitionSortOrder == EChannelSortBy.Alphanumeric
                    ? g.OrderBy(d => d.Item3, StringComparer.OrdinalIgnoreCase)
                    : g.OrderBy(d => DeviceOf(d.Item2)).ThenBy(d => d.Item4)).Select(d => d.Item2).ToList()
            }).ToList();
        }

        /// <summary>
        /// The stack's devices with their resources by kind, from the current counts.
        /// </summary>
        private ObservableCollection<StackHardware> LoadStack()
        {
            var stackDevices = new ObservableCollection<StackHardware>();
            foreach (Device device in Kernel.GetAllDevicesByStackOrder())
            {
                var byType = new ObservableCollection<StackCountsModel>();
                foreach (StackCountsModel count in StackCounters)
                {
                    List<DeviceAssets> assets = count.DeviceNames.Where(a => a.IDofDevice == device.ID && a.DeviceName == device.Name).ToList();
                    if (assets.Count == 0)
                        continue;
                    int used = assets.Count(a => a.IsAllocated);
                    var deviceCount = new StackCountsModel(count.CountName, assets.Count, assets.Count - used, used, count.IsChannel)
                    {
                        DeviceNames = new ObservableCollection<DeviceAssets>(assets)
                    };
                    byType.Add(deviceCount);
                }
                stackDevices.Add(new StackHardware
                {
                    DeviceName = device.Name,
                    DeviceID = device.ID,
                    ProductID = device.ProductID,
                    Detail = device,
                    ByType = byType,
                    IsDetailShown = _openList.Contains("Device/" + device.Name + "/"),
                    AddEnabled = !IsOnline && byType.Any(c => c.Available > 0),
                    RemoveEnabled = !IsOnline && byType.Any(c => c.Used > 0)
                });
            }
            return stackDevices;
        }

        private void Switch(string key)
        {
            if (!_openList.Remove(key))
                _openList.Add(key);
        }

        private void SetSection(EnumExpandCollapseSection section, bool open)
        {
            IEnumerable<string> keys;
            switch (section)
            {
                case EnumExpandCollapseSection.Partition:
                    keys = Partitions.Where(p => p.DeviceCategories != null).SelectMany(p => p.DeviceCategories).Select(c => "Partition/" + c.Type);
                    break;
                case EnumExpandCollapseSection.Type:
                    keys = StackCounters.Select(c => "Type/" + c.CountName);
                    break;
                default:
                    keys = StackDevices.SelectMany(d => d.ByType.Select(c => "Device/" + d.DeviceName + "/" + c.CountName).Concat(new[] { "Device/" + d.DeviceName + "/" }));
                    break;
            }
            foreach (string key in keys.ToList())
            {
                if (open)
                    _openList.Add(key);
                else
                    _openList.Remove(key);
            }
            ReloadPartitions();
            ReloadStack();
        }

        private Divider DividerOf(PartitionModel model)
        {
            return model == null || model.DeviceCategories == null ? null
                : model.DeviceCategories.Select(c => c.DividerInformation).FirstOrDefault(d => d != null);
        }

        private static uint DeviceOf(PartitionDeviceDetail detail)
        {
            if (detail.Details is PhysicalComponent)
                return ((PhysicalComponent)detail.Details).IDofDevice;
            if (detail.Details is GPIOPin)
                return ((GPIOPin)detail.Details).IDofDevice;
            return 0;
        }

        private void ShowPLinkContributions(Kernel.DeviceOutputReferences device)
        {
            ShowContributions(device.DeviceName, Kernel.GetAttachedPLinkDevices(device.DeviceID)
                .Select(p => new ContributionDetails { IDofDevice = (int)device.DeviceID, Name = p.Name }));
        }

        private void ShowContributions(string title, IEnumerable<ContributionDetails> contributions)
        {
            ContributionTitle = title;
            Contributions = contributions.ToList();
            RaisePropertyChanged("ContributionTitle");
            RaisePropertyChanged("Contributions");
        }

        /// <summary>
        /// The kind of channel a connector gives a room.
        /// </summary>
        private static EPhysicalComponentType GetPhysicalComponentType(DeviceInfo.ConnectorType connectorType)
        {
            switch (connectorType)
            {
                case DeviceInfo.ConnectorType.MICROPHONE_PRIMARY:
                    return EPhysicalComponentType.Microphone;
                case DeviceInfo.ConnectorType.LINE_OUT:
                    return EPhysicalComponentType.Output;
                case DeviceInfo.ConnectorType.SPEAKER:
                    return EPhysicalComponentType.SpeakerOutput;
                case DeviceInfo.ConnectorType.USB:
                    return EPhysicalComponentType.USB;
                case DeviceInfo.ConnectorType.VOIP_AUX:
                    return EPhysicalComponentType.VOIP;
                case DeviceInfo.ConnectorType.Skype:
                    return EPhysicalComponentType.Skype;
                default:
                    return EPhysicalComponentType.LineInput;
            }
        }
        #endregion
    }
}
