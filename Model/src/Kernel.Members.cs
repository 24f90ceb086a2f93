using System;
using System.Collections.Generic;
using System.Linq;
using Common;
using Common.Interfaces;
using Common.Devices;
using static Common.Utahsystem;
using Model.Data;
using Model.Utilities;
using RmrProtocol_V10;
using RoomRWrappers;
using RoomRWrappers.Interfaces;
using RoomRWrappers.Enumerations;

namespace Model
{
    /// <summary>
    /// The kernel's own state: the project's names, its devices and their cards, its rooms (the
    /// system room and the physical rooms), the P-Link devices on the devices and the rooms they
    /// are given to, the device connectors, GPIO pins and pool resources the rooms use, the room
    /// channels, the stack settings, the cameras and the project's notes and properties. It reads
    /// itself from a CKernel and writes itself back to one.
    /// </summary>
    public partial class Kernel : ModelNotifyChanged, IEqualityComparer<Kernel>
    {
        #region Delegates and events
        /// <summary>
        /// Gives a kernel room channel's room and remote names.
        /// </summary>
        public delegate void GetRoomChannelNamesDelegate(uint kernelRoomChannelID, out string roomName, out string remoteName);

        public delegate void DeviceAddDeleteDelegate(bool isAdd, uint ID);

        public delegate void PlinkDeviceAddDeleteDelegate(bool isAdd, uint ID);

        public delegate void PhysicalRoomAddDeleteDelegate(bool isAdd, uint ID);

        public delegate void DevPoolResourceAddDeleteDelegate(bool isAdd, uint ID);

        public delegate void SystemPoolResourceAddDeleteDelegate(bool isAdd, uint ID);

        public delegate void ChannelAddDeleteDelegate(bool isAdd, uint physRoomID, uint physCompID);

        public delegate void OutputRefAddDeleteDelegate(bool isAdd, uint physRoomID, OutputRef outputRef);

        public delegate void DeviceReplaceDelegate();

        public delegate void DeviceNameChangedDelegate(uint ID, string newName);

        public delegate void DeviceSkypeVoipStatusDelegate(uint IDofDevice, EVoipSetupType deviceVoipSetupType);

        public event DeviceAddDeleteDelegate DeviceAddDeleteEvt;

        public event PlinkDeviceAddDeleteDelegate PlinkDeviceAddDeleteEvt;

        public event PhysicalRoomAddDeleteDelegate PhysRoomAddDeleteEvt;

        public event DevPoolResourceAddDeleteDelegate DevPoolResourceAddDeleteEvt;

        public event SystemPoolResourceAddDeleteDelegate SystemPoolResourceAddDeleteEvt;

        public event ChannelAddDeleteDelegate ChannelAddDeleteEvt;

        /// <summary>
        /// Raised when a room's output reference is added or removed (FlowView's flow view shows it as a tag).
        /// </summary>
        public event OutputRefAddDeleteDelegate OutputRefAddDeleteEvt;

        /// <summary>
        /// Raised when a camera is given to or taken from a gating group.
        /// </summary>
        public event EventHandler CameraGatingGroupAssociateEvt;

        public event DeviceReplaceDelegate DeviceReplaceEvt;

        public event DeviceNameChangedDelegate DeviceNameChangedEvent;

        public event DeviceNameChangedDelegate PLinkDeviceNameChangedEvent;

        /// <summary>
        /// Raised when a device's Skype or VoIP setup changes.
        /// </summary>
        public event DeviceSkypeVoipStatusDelegate DeviceSkypeVoipStatusEvent;
        #endregion

        #region Constants
        /// <summary>
        /// The system room always has this ID; physical rooms number from 1.
        /// </summary>
        public const uint SYSTEM_ROOM_ID = 10000;

        private const double DEFAULT_ROOM_HEIGHT = 400;
        private const double DEFAULT_ROOM_WIDTH = 600;

        /// <summary>
        /// A system holds at most this many cameras.
        /// </summary>
        private const uint MAX_CAMERA_COUNT = 8;

        public int ProjectNameMaxLength { get { return 32; } }
        #endregion

        #region State
        private readonly Dictionary<uint, Device> _devices = new Dictionary<uint, Device>();
        private readonly Dictionary<uint, PhysicalRoom> _physRooms = new Dictionary<uint, PhysicalRoom>();
        private PhysicalRoom _systemRoom;
        private readonly Dictionary<uint, IPLinkDeviceProps> _pLinkDevices = new Dictionary<uint, IPLinkDeviceProps>();
        private readonly Dictionary<uint, PLinkDeviceAllocation> _pLinkAllocations = new Dictionary<uint, PLinkDeviceAllocation>();
        private readonly Dictionary<uint, GPIOPin> _gpioPins = new Dictionary<uint, GPIOPin>();
        private readonly Dictionary<uint, DevicePoolResource> _devicePoolResources = new Dictionary<uint, DevicePoolResource>();
        private readonly Dictionary<uint, SystemPoolResource> _systemPoolResources = new Dictionary<uint, SystemPoolResource>();
        private readonly Dictionary<uint, KernelRoomChannel> _kernelRoomChannels = new Dictionary<uint, KernelRoomChannel>();
        private readonly Dictionary<uint, DevCard> _devCards = new Dictionary<uint, DevCard>();
        private readonly Dictionary<uint, CameraProps> _cameraProps = new Dictionary<uint, CameraProps>();
        private readonly Dictionary<uint, UserDefinedProjectProperty> _userDefinedProjectProperties = new Dictionary<uint, UserDefinedProjectProperty>();
        private readonly Dictionary<uint, ProjectNote> _projectNotes = new Dictionary<uint, ProjectNote>();
        private StackSettings _stackSettings = new StackSettings();
        private CheckList _checkList;
        // The file's checklist, which GetProjectCheckList lays over the template when first asked.
        private CCheckList _rmrCheckList = new CCheckList();
        private uint _nextSystemPoolResourceID = 1;
        private string _projectName = string.Empty;

        /// <summary>
        /// The device connectors the rooms' physical components stand on.
        /// </summary>
        public List<ChannelConnector> AllocatedConnectors { get; } = new List<ChannelConnector>();

        /// <summary>
        /// The running-values wrapper over this kernel, whose live tools (the signal generator) the
        /// channel screens use; null for the other kernels.
        /// </summary>
        public ILiveToolsKernelWrapper LiveToolsKernelWrapper { get; set; }
        #endregion

        #region Construction
        /// <summary>
        /// A new project: its system room and the system's camera slots.
        /// </summary>
        public Kernel() : this(false)
        {
        }

        /// <summary>
        /// With snub true the kernel starts empty, to be filled by PopulateKernelFromRmrObject;
        /// otherwise it is a new project with its system room and camera slots.
        /// </summary>
        public Kernel(bool snub)
        {
            NextPhysRoomID = 1;
            NextNewDeviceID = 1;
            NextPLinkDeviceID = 1;
            NextGPIOPinID = 1;
            NextKernelRoomChannelID = 1;
            NextDevicePoolResourceID = 1;
            NextCardID = 1;
            NextProjectNoteID = 1;
            NextUserDefinedProjectPropID = 1;
            NextOutputRefCustomTrackerID = 1;
            NextCameraID = 1;
            MajorVersion = string.Empty;
            MinorVersion = string.Empty;
            Description = string.Empty;
            Author = string.Empty;
            SolutionName = string.Empty;
            if (!snub)
            {
                _systemRoom = FollowRoom(new PhysicalRoom(SYSTEM_ROOM_ID, DEFAULT_ROOM_HEIGHT, DEFAULT_ROOM_WIDTH, "System", 0, new List<uint>(), true, 0, true));
                AddCameraToSystemPool();
            }
        }
        #endregion

        #region Project properties
        public uint ID { get; set; }

        public string ProjectName
        {
            get { return _projectName; }
            set
            {
                _projectName = value;
                RaisePropertyChanged(nameof(ProjectName));
            }
        }

        public string StackName
        {
            get { return _stackSettings.StackName; }
            set
            {
                _stackSettings.StackName = value;
                RaisePropertyChanged(nameof(StackName));
            }
        }

        public string SolutionName { get; set; }

        public string Description { get; set; }

        public string Author { get; set; }

        public string MajorVersion { get; set; }

        public string MinorVersion { get; set; }

        public uint LocateTimeout { get; set; }

        public ulong OperationMode { get; set; }

        public byte AuditRan { get; set; }

        public uint NextPhysRoomID { get; set; }

        public uint NextNewDeviceID { get; set; }

        public uint NextPLinkDeviceID { get; set; }

        public uint NextGPIOPinID { get; set; }

        public uint NextKernelRoomChannelID { get; set; }

        public uint NextDevicePoolResourceID { get; set; }

        public uint NextCardID { get; set; }

        public uint NextProjectNoteID { get; set; }

        public uint NextUserDefinedProjectPropID { get; set; }

        public uint NextOutputRefCustomTrackerID { get; set; }

        public uint NextCameraID { get; set; }

        public StackSettings GetStackSettings()
        {
            return _stackSettings;
        }

        public CheckList GetProjectCheckList()
        {
            return _checkList ?? (_checkList = new CheckList(_rmrCheckList));
        }
        #endregion

        #region Devices
        /// <summary>
        /// Adds a new device of the product; a name not given is made from its product. The DID -1
        /// leaves the device's own. Returns null for a product the factory does not make.
        /// </summary>
        public Device AddDevice(DeviceInfo.ProductID productID, string name, int DID = -1, int orderIndex = 0)
        {
            uint deviceID = NextNewDeviceID++;
            string deviceName = string.IsNullOrEmpty(name)
                ? CreateDefaultObjectName(DeviceInfo.ProductIDToDefaultDeviceName(productID), EPhysicalComponentType.Invalid, string.Empty, false, 1, GetAllObjectNames())
                : name;
            Device device = DeviceFactory.CreateDevice(productID, deviceName, null, deviceID, DID);
            if (device == null)
            {
                return null;
            }
            device.ID = deviceID;
            device.OrderIndex = orderIndex;
            _devices.Add(deviceID, device);
            DeviceAddDeleteEvt?.Invoke(true, deviceID);
            if (device.DeviceProps is CHuddleDeviceProps)
            {
                AddHuddleRoom(device);
            }
            return device;
        }

        /// <summary>
        /// The channels of a Huddle by kind: the physical component, its connector and the object
        /// the product's catalogue counts.
        /// </summary>
        private static readonly Tuple<EPhysicalComponentType, DeviceInfo.ConnectorType, DeviceInfo.DeviceObject>[] HuddleChannels =
        {
            Tuple.Create((EPhysicalComponentType)EKind.HuddleMicrophone, DeviceInfo.ConnectorType.MICROPHONE_PRIMARY, DeviceInfo.DeviceObject.HuddleMicrophone),
            Tuple.Create((EPhysicalComponentType)EKind.AudioInput, DeviceInfo.ConnectorType.AUXILIARY, DeviceInfo.DeviceObject.HuddleLineInput),
            Tuple.Create((EPhysicalComponentType)EKind.HDMIAudioInOut, DeviceInfo.ConnectorType.USB, DeviceInfo.DeviceObject.USBReceive),
            Tuple.Create((EPhysicalComponentType)EKind.HDMIAudioOutput, DeviceInfo.ConnectorType.LINE_OUT, DeviceInfo.DeviceObject.HuddleOutput),
            Tuple.Create((EPhysicalComponentType)EKind.HDMIAudioSpeaker, DeviceInfo.ConnectorType.SPEAKER, DeviceInfo.DeviceObject.HuddleSpeakerOutput),
            Tuple.Create((EPhysicalComponentType)EKind.Mobile, DeviceInfo.ConnectorType.AUXILIARY, DeviceInfo.DeviceObject.HuddleAuxChannel),
        };

        /// <summary>
        /// A Huddle is one room: it brings its room, every channel of its catalogue, its processing
        /// blocks, the flow control its gating group takes and the room's mixer block.
        /// </summary>
        private void AddHuddleRoom(Device device)
        {
            PhysicalRoom room = AddPhysicalRoom(device.DeviceTypeName);
            uint subroomID = room.GetFirstSubroom().ID;
            DeviceInfo deviceInfo = new DeviceInfo();
            foreach (var channel in HuddleChannels)
            {
                for (int index = 0; index < deviceInfo.GetDeviceObjectCount(device.ProductID, channel.Item3); index++)
                {
                    AllocateChannel(channel.Item1, channel.Item2, room.ID, device.ID, index, null, 3, 3);
                }
            }
            for (uint index = 0; index < deviceInfo.GetDeviceObjectCount(device.ProductID, DeviceInfo.DeviceObject.HuddleProcBlock); index++)
            {
                uint resourceID = AddDevicePoolResource(EDevicePoolResourceType.HuddleProcBlk, device.ID, index);
                _devicePoolResources[resourceID].PhysRoomID = room.ID;
                room.AllocateResource(device.ProductID, index, resourceID, EModelResourceType.ProcBlock, subroomID, device.ID, nameof(EDevicePoolResourceType.HuddleProcBlk) + (index + 1));
            }
            AddSystemPoolResource(ESystemPoolResourceType.FlowCtrlDynamic, 0);
            room.AddMixerBlock(CreateDefaultObjectName(nameof(EPhysicalComponentType.MixerBlock), EPhysicalComponentType.Invalid, string.Empty, false, 0, GetAllObjectNames()), subroomID);
        }

        /// <summary>
        /// Removes a device and everything that stands on it: its P-Link devices, the channels on
        /// its connectors, its GPIO pins, pool resources and cards.
        /// </summary>
        public bool DeleteDevice(uint deviceID)
        {
            if (!_devices.ContainsKey(deviceID))
            {
                return false;
            }
            foreach (ChannelConnector connector in AllocatedConnectors.Where(c => c.IDofDevice == deviceID).ToList())
            {
                DeallocateChannel(connector.PhysicalRoomID, connector.PhysicalComponentID);
            }
            foreach (uint pLinkDeviceID in _pLinkAllocations.Where(pair => pair.Value.DeviceID == deviceID).Select(pair => pair.Key).ToList())
            {
                DeletePLinkDevice(pLinkDeviceID);
            }
            foreach (uint pinID in _gpioPins.Where(pair => pair.Value.IDofDevice == deviceID).Select(pair => pair.Key).ToList())
            {
                _gpioPins.Remove(pinID);
            }
            foreach (uint resourceID in _devicePoolResources.Where(pair => pair.Value.IDofDevice == deviceID).Select(pair => pair.Key).ToList())
            {
                _devicePoolResources.Remove(resourceID);
            }
            foreach (uint cardID in _devCards.Where(pair => pair.Value.IDofDevice == deviceID).Select(pair => pair.Key).ToList())
            {
                _devCards.Remove(cardID);
            }
            _devices.Remove(deviceID);
            DeviceAddDeleteEvt?.Invoke(false, deviceID);
            return true;
        }

        public Device GetDevice(uint deviceID)
        {
            Device device;
            _devices.TryGetValue(deviceID, out device);
            return device;
        }

        /// <summary>
        /// Makes a GreenRiver device another GreenRiver model: its props keep their settings and
        /// take the new product.
        /// </summary>
        public void SwapGreenRiverDevice(uint deviceID, DeviceInfo.ProductID productID)
        {
            Device device = GetDevice(deviceID);
            device.DeviceProps = new CGRDevice(device.ID, productID, device.DeviceProps as CGRDevice);
        }

        /// <summary>
        /// Gives the room the controller on the device's port.
        /// </summary>
        public void AllocateController(uint physRoomID, uint deviceID, uint portIndex)
        {
            GetPhysicalRoom(physRoomID).AllocateController(deviceID, 0m, 0m, portIndex);
        }

        /// <summary>
        /// Takes the controller on the device's port from the room that holds it.
        /// </summary>
        public void DeallocateController(uint deviceID, uint portIndex)
        {
            foreach (PhysicalRoom room in GetPhysicalRoomList())
            {
                room.DeallocateController(deviceID, portIndex);
            }
        }

        /// <summary>
        /// The device of that name, or null (ObbeTo's admin screens find devices by name).
        /// </summary>
        public Device GetDevice(string deviceName)
        {
            return _devices.Values.FirstOrDefault(d => d.Name == deviceName);
        }

        public List<Device> GetDeviceAll()
        {
            return _devices.Values.ToList();
        }

        public List<uint> GetDeviceIDs()
        {
            return _devices.Keys.ToList();
        }

        public List<string> GetDeviceNames()
        {
            return _devices.Values.Select(device => device.Name).ToList();
        }

        public string GetDeviceName(uint deviceID)
        {
            Device device = GetDevice(deviceID);
            return device == null ? string.Empty : device.Name;
        }

        public int GetDeviceCount()
        {
            return _devices.Count;
        }

        /// <summary>
        /// How many devices of a product the kernel holds.
        /// </summary>
        public int GetDeviceCountByTypeID(DeviceInfo.ProductID productID)
        {
            return _devices.Values.Count(device => device.ProductID == productID);
        }

        /// <summary>
        /// The DIDs of the devices of a product, in ID order.
        /// </summary>
        public List<int> GetDeviceDIDs(DeviceInfo.ProductID productID)
        {
            return _devices.Values.Where(device => device.ProductID == productID).OrderBy(device => device.ID).Select(device => device.DID).ToList();
        }

        /// <summary>
        /// The devices in the order they stand in the stack: by order index, then by ID.
        /// </summary>
        public List<Device> GetAllDevicesByStackOrder()
        {
            return _devices.Values.OrderBy(device => device.OrderIndex).ThenBy(device => device.ID).ToList();
        }

        /// <summary>
        /// Whether the stack holds a second GreenRiver unit, the first one's redundant partner.
        /// Setting it adds a unit of the first one's product, or deletes every unit after the first.
        /// </summary>
        public bool HasRedundantGRDevice
        {
            get { return _devices.Values.Count(device => device.DeviceProps is CGRDevice) > 1; }
            set
            {
                List<Device> grDevices = _devices.Values.Where(device => device.DeviceProps is CGRDevice).OrderBy(device => device.ID).ToList();
                if (value && grDevices.Count == 1)
                {
                    AddDevice(grDevices[0].ProductID, null);
                }
                else if (!value)
                {
                    grDevices.Skip(1).ToList().ForEach(device => DeleteDevice(device.ID));
                }
            }
        }

        public void RenameDevice(uint deviceID, string newName)
        {
            Device device = GetDevice(deviceID);
            if (device != null && device.Name != newName)
            {
                device.Name = newName;
                DeviceNameChangedEvent?.Invoke(deviceID, newName);
            }
        }
        #endregion

        #region Device cards
        public uint AddDeviceCard(uint deviceID, DeviceCardInfo.DeviceCardType cardType, uint physRoomID, ushort slot)
        {
            uint cardID = NextCardID++;
            _devCards.Add(cardID, new DevCard(cardID, deviceID, slot, cardType, (ushort)DeviceCardInfo.GetDanteChannelCount(cardType)));
            return cardID;
        }

        public bool RemoveDeviceCard(uint deviceID, uint cardID)
        {
            DevCard card;
            return _devCards.TryGetValue(cardID, out card) && card.IDofDevice == deviceID && _devCards.Remove(cardID);
        }

        public bool HasDeviceCardInSlot(uint deviceID, ushort slot)
        {
            return _devCards.Values.Any(card => card.IDofDevice == deviceID && card.DeviceSlot == slot);
        }

        public DeviceCardInfo.DeviceCardType GetCardType(uint deviceID, ushort slot)
        {
            DevCard card = _devCards.Values.FirstOrDefault(c => c.IDofDevice == deviceID && c.DeviceSlot == slot);
            return card == null ? DeviceCardInfo.DeviceCardType.NONE : card.DevCardType;
        }

        public uint GetDeviceCardID(uint deviceID, ushort slot)
        {
            DevCard card = _devCards.Values.FirstOrDefault(c => c.IDofDevice == deviceID && c.DeviceSlot == slot);
            return card == null ? 0 : card.ID;
        }
        #endregion

        #region Rooms
        /// <summary>
        /// Adds a physical room of the given size with the given number of dividers; its name is
        /// made unique among the project's names.
        /// </summary>
        public PhysicalRoom AddPhysicalRoom(string name, int numDividers = 0, double height = DEFAULT_ROOM_HEIGHT, double width = DEFAULT_ROOM_WIDTH, bool abcNaming = true)
        {
            uint roomID = NextPhysRoomID++;
            string roomName = GetAllObjectNames().Contains(name) ? CreateDefaultObjectName(name, EPhysicalComponentType.Invalid, string.Empty, false, 1, GetAllObjectNames()) : name;
            List<uint> dividerPins = Enumerable.Repeat(0u, numDividers).ToList();
            PhysicalRoom room = new PhysicalRoom(roomID, height, width, roomName, numDividers, dividerPins, abcNaming, _physRooms.Count);
            _physRooms.Add(roomID, FollowRoom(room));
            PhysRoomAddDeleteEvt?.Invoke(true, roomID);
            return room;
        }

        /// <summary>
        /// Hands a room's change of its scheduled events on as the kernel's own, which the timers
        /// lists follow.
        /// </summary>
        private PhysicalRoom FollowRoom(PhysicalRoom room)
        {
            if (room != null)
            {
                room.PropertyChanged += (sender, e) =>
                {
                    if (e.PropertyName == "ScheduledEvents")
                    {
                        RaisePropertyChanged(e.PropertyName);
                    }
                };
            }
            return room;
        }

        /// <summary>
        /// Removes a physical room and gives back every resource it was given.
        /// </summary>
        public bool DeletePhysicalRoom(uint physRoomID)
        {
            if (!_physRooms.ContainsKey(physRoomID))
            {
                return false;
            }
            foreach (ChannelConnector connector in AllocatedConnectors.Where(c => c.PhysicalRoomID == physRoomID).ToList())
            {
                AllocatedConnectors.Remove(connector);
            }
            foreach (PLinkDeviceAllocation allocation in _pLinkAllocations.Values.Where(a => a.PhysRoomID == physRoomID))
            {
                allocation.PhysRoomID = 0;
            }
            foreach (GPIOPin pin in _gpioPins.Values.Where(p => p.PhysRoomID == physRoomID))
            {
                pin.PhysRoomID = 0;
                pin.SubroomID = 0;
            }
            foreach (DevicePoolResource resource in _devicePoolResources.Values.Where(r => r.PhysRoomID == physRoomID))
            {
                resource.PhysRoomID = 0;
            }
            foreach (SystemPoolResource resource in _systemPoolResources.Values.Where(r => r.PhysRoomID == physRoomID))
            {
                resource.PhysRoomID = 0;
            }
            _physRooms.Remove(physRoomID);
            PhysRoomAddDeleteEvt?.Invoke(false, physRoomID);
            return true;
        }

        /// <summary>
        /// A physical room by ID; the system room answers to its own ID.
        /// </summary>
        public PhysicalRoom GetPhysicalRoom(uint physRoomID)
        {
            if (_systemRoom != null && _systemRoom.ID == physRoomID)
            {
                return _systemRoom;
            }
            PhysicalRoom room;
            _physRooms.TryGetValue(physRoomID, out room);
            return room;
        }

        public PhysicalRoom GetPhysicalRoom(string roomName)
        {
            return GetPhysicalRoomList().FirstOrDefault(room => room.Name == roomName);
        }

        public PhysicalRoom GetSystemRoom()
        {
            return _systemRoom;
        }

        /// <summary>
        /// The physical rooms in their order, without the system room.
        /// </summary>
        public List<PhysicalRoom> GetPhysicalRoomList()
        {
            return _physRooms.Values.OrderBy(room => room.OrderIndex).ThenBy(room => room.ID).ToList();
        }

        public PhysicalRoom GetFirstPhysicalRoom()
        {
            return GetPhysicalRoomList().FirstOrDefault();
        }

        public int GetNumberPhysicalRooms()
        {
            return _physRooms.Count;
        }

        /// <summary>
        /// Renames an object of a room (a component, a resource, a group) through the room.
        /// </summary>
        public bool RenameNameableObject(PhysicalRoom physRoom, INameableObject nameableObject, string newName, bool isSecondaryName)
        {
            return physRoom != null && physRoom.RenameNameableObject(nameableObject, newName, isSecondaryName);
        }

        /// <summary>
        /// SyteVel: renames an object of a room by its primary name.
        /// </summary>
        public bool RenameNameableObject(PhysicalRoom physRoom, INameableObject nameableObject, string newName)
        {
            return RenameNameableObject(physRoom, nameableObject, newName, false);
        }

        /// <summary>
        /// Gives a kernel room channel's names: the room that owns it and the name it is shared
        /// under.
        /// </summary>
        private void GetRoomChannelNames(uint kernelRoomChannelID, out string roomName, out string remoteName)
        {
            roomName = string.Empty;
            remoteName = string.Empty;
            KernelRoomChannel channel;
            if (_kernelRoomChannels.TryGetValue(kernelRoomChannelID, out channel))
            {
                PhysicalRoom room = GetPhysicalRoom(channel.PhysicalRoomID);
                roomName = room == null ? string.Empty : room.Name;
                remoteName = channel.Name;
            }
        }
        #endregion

        #region Names
        /// <summary>
        /// Every name the project holds: its devices, P-Link devices and rooms, and each room's
        /// components, resources and groups.
        /// </summary>
        public List<string> GetAllObjectNames()
        {
            List<string> names = new List<string>();
            names.AddRange(_devices.Values.Select(device => device.Name));
            names.AddRange(_pLinkDevices.Values.Select(device => device.Name));
            foreach (PhysicalRoom room in AllRooms())
            {
                names.Add(room.Name);
                names.AddRange(room.GetAllPhysicalComponents().Select(component => component.Name));
                names.AddRange(room.GetAllComponentGroupsToList().Select(group => group.Name));
                names.AddRange(room.GetAllDeviceResources().Select(resource => resource.Name));
                names.AddRange(room.GatingGroups.Select(group => group.Name));
            }
            names.AddRange(_gpioPins.Values.Select(pin => pin.Name));
            return names.Where(name => !string.IsNullOrEmpty(name)).Distinct().ToList();
        }

        /// <summary>
        /// Makes a name from a base name, optionally after the device's name, with the first number
        /// from index + 1 up that no existing name holds: "Mic" on device "Main" gives "Main_Mic1".
        /// With appendNumber false the bare name is kept when it is free.
        /// </summary>
        public string CreateDefaultObjectName(string baseName, EPhysicalComponentType physCompType, string deviceName, bool useDeviceName, int index, List<string> existingNames, bool appendNumber = true)
        {
            string prefix = (useDeviceName && !string.IsNullOrEmpty(deviceName) ? deviceName + "_" : string.Empty) + baseName;
            List<string> names = existingNames ?? new List<string>();
            if (!appendNumber && !names.Contains(prefix))
            {
                return prefix;
            }
            int number = Math.Max(index, 0) + 1;
            while (names.Contains(prefix + number))
            {
                number++;
            }
            return prefix + number;
        }
        #endregion

        #region P-Link devices
        /// <summary>
        /// Adds a P-Link device on a device; its props come from the product's factory. Returns
        /// the new device's ID, or 0 when the product has no props.
        /// </summary>
        public uint AddPLinkDevice(PlinkDeviceInfo.PlinkProductID pLinkProductID, uint deviceID, string name, ushort virtualConnectorIndex, byte pLinkOrder)
        {
            Device device = GetDevice(deviceID);
            if (device == null)
            {
                return 0;
            }
            uint pLinkDeviceID = NextPLinkDeviceID++;
            IPLinkDeviceProps props = CreatePLinkDeviceProps(pLinkProductID, device, pLinkDeviceID, name, virtualConnectorIndex, pLinkOrder);
            if (props == null)
            {
                return 0;
            }
            _pLinkDevices.Add(pLinkDeviceID, props);
            _pLinkAllocations.Add(pLinkDeviceID, new PLinkDeviceAllocation(deviceID, 0));
            PlinkDeviceAddDeleteEvt?.Invoke(true, pLinkDeviceID);
            return pLinkDeviceID;
        }

        private static IPLinkDeviceProps CreatePLinkDeviceProps(PlinkDeviceInfo.PlinkProductID pLinkProductID, Device device, uint pLinkDeviceID, string name, ushort virtualConnectorIndex, byte pLinkOrder)
        {
            object rmrProps = PLinkDeviceObjectFactory.GetPLinkDeviceProps(pLinkProductID, device.ProductID, device.ID, virtualConnectorIndex);
            if (rmrProps is CBeamForm2DeviceProps)
            {
                return new WBeamForm2DeviceProps((CBeamForm2DeviceProps)rmrProps, pLinkDeviceID, name, virtualConnectorIndex, pLinkOrder, EBFMMountStyle.Auto);
            }
            if (rmrProps is CBluetoothDeviceProps)
            {
                return new WBluetoothDeviceProps((CBluetoothDeviceProps)rmrProps, pLinkDeviceID, name, virtualConnectorIndex, pLinkOrder);
            }
            IPLinkDeviceProps props = WrapPLinkDeviceProps(rmrProps);
            if (props != null)
            {
                props.Name = name;
                props.PLinkOrder = pLinkOrder;
                SetPLinkModelID(rmrProps, pLinkDeviceID);
            }
            return props;
        }

        /// <summary>
        /// The wrapper of a P-Link device's protocol props, as the kernel keeps it.
        /// </summary>
        private static IPLinkDeviceProps WrapPLinkDeviceProps(object rmrProps)
        {
            if (rmrProps is CBeamForm2DeviceProps)
            {
                return new WBeamForm2DeviceProps((CBeamForm2DeviceProps)rmrProps);
            }
            if (rmrProps is CCTBeamForm2DeviceProps)
            {
                return new WCTBeamForm2DeviceProps((CCTBeamForm2DeviceProps)rmrProps);
            }
            if (rmrProps is CCTDanteBeamForm2DeviceProps)
            {
                return new WCTDanteBeamForm2DeviceProps((CCTDanteBeamForm2DeviceProps)rmrProps);
            }
            if (rmrProps is CCTHBeamForm2DeviceProps)
            {
                return new WCTHBeamForm2DeviceProps((CCTHBeamForm2DeviceProps)rmrProps);
            }
            if (rmrProps is CBluetoothDeviceProps)
            {
                return new WBluetoothDeviceProps((CBluetoothDeviceProps)rmrProps);
            }
            if (rmrProps is CCP2GPIOExpanderDeviceProps)
            {
                return new WCP2GPIOExpanderDeviceProps((CCP2GPIOExpanderDeviceProps)rmrProps);
            }
            if (rmrProps is CCP2USBExpanderDeviceProps)
            {
                return new WCP2USBExpanderDeviceProps((CCP2USBExpanderDeviceProps)rmrProps);
            }
            if (rmrProps is CDialog20DeviceProps)
            {
                return new WDialog20DeviceProps((CDialog20DeviceProps)rmrProps);
            }
            return null;
        }

        private static void SetPLinkModelID(object rmrProps, uint pLinkDeviceID)
        {
            CRoomRObj roomRObj = rmrProps as CRoomRObj;
            if (roomRObj != null)
            {
                roomRObj.ModelID = pLinkDeviceID;
            }
        }

        /// <summary>
        /// The location of the protocol props a P-Link device's wrapper holds.
        /// </summary>
        private static CLocationID LocationIDOf(IPLinkDeviceProps props)
        {
            object rmrProps = PLinkRmrObject(props);
            if (rmrProps is CRoomRObj) return ((CRoomRObj)rmrProps).LocationID;
            if (rmrProps is CBluetoothDeviceProps) return ((CBluetoothDeviceProps)rmrProps).LocationID;
            if (rmrProps is CCP2USBExpanderDeviceProps) return ((CCP2USBExpanderDeviceProps)rmrProps).LocationID;
            return new CLocationID();
        }

        /// <summary>
        /// Removes a P-Link device, first taking it out of the room it is given to.
        /// </summary>
        public bool DeletePLinkDevice(uint pLinkDeviceID)
        {
            if (!_pLinkDevices.ContainsKey(pLinkDeviceID))
            {
                return false;
            }
            if (_pLinkAllocations[pLinkDeviceID].PhysRoomID != 0)
            {
                ReleasePLinkDeviceFromPhysRoom(pLinkDeviceID, _pLinkDevices[pLinkDeviceID].Name, _pLinkDevices[pLinkDeviceID].PLinkProductID);
            }
            _pLinkDevices.Remove(pLinkDeviceID);
            _pLinkAllocations.Remove(pLinkDeviceID);
            PlinkDeviceAddDeleteEvt?.Invoke(false, pLinkDeviceID);
            return true;
        }

        /// <summary>
        /// SyteVel: removes a P-Link device named as its room release names it (ID, name and
        /// product); the ID decides.
        /// </summary>
        public bool DeletePLinkDevice(uint pLinkDeviceID, string name, PlinkDeviceInfo.PlinkProductID pLinkProductID)
        {
            return DeletePLinkDevice(pLinkDeviceID);
        }

        public int GetPLinkDeviceCount(PlinkDeviceInfo.PlinkProductID pLinkProductID)
        {
            return _pLinkDevices.Values.Count(device => device.PLinkProductID == pLinkProductID);
        }

        /// <summary>
        /// Renames a P-Link device's components in the room it is given to and tells listeners.
        /// </summary>
        private void PLinkDeviceNameUpdated(uint pLinkDeviceID, string deviceName)
        {
            PhysicalRoom room = GetPhysicalRoom(_pLinkAllocations[pLinkDeviceID].PhysRoomID);
            if (room != null)
            {
                room.RenamePLinkDevice(pLinkDeviceID, deviceName);
            }
            PLinkDeviceNameChangedEvent?.Invoke(pLinkDeviceID, deviceName);
        }
        #endregion

        #region Channels
        /// <summary>
        /// Gives a room a device connector: a physical component of the given type is placed at
        /// the position, with its logical components, and the connector is marked as used. Returns
        /// the physical component's ID, or 0 when the room is unknown.
        /// </summary>
        public uint AllocateChannel(EPhysicalComponentType physCompType, DeviceInfo.ConnectorType connectorType, uint physRoomID, uint IDofDevice,
            int connectorIndex, string name, int x, int y, PlinkDeviceInfo.PlinkProductID pLinkProductID = 0, uint hostPlinkDeviceID = 0,
            int pLinkVirtualConnectorIndex = 0, uint cardID = 0, uint deviceCardID = 0)
        {
            PhysicalRoom room = GetPhysicalRoom(physRoomID);
            Device device = GetDevice(IDofDevice);
            if (room == null || device == null)
            {
                return 0;
            }
            uint physCompID = room.AddPhysicalComponent(physCompType, name, null, x, y, device.ProductID, IDofDevice, connectorIndex, true,
                hostPlinkDeviceID, pLinkProductID, pLinkVirtualConnectorIndex, 0, 0, cardID);
            AllocatedConnectors.Add(new ChannelConnector(physRoomID, physCompID, physCompType, IDofDevice, hostPlinkDeviceID, deviceCardID, connectorType, connectorIndex));
            ChannelAddDeleteEvt?.Invoke(true, physRoomID, physCompID);
            return physCompID;
        }

        /// <summary>
        /// Takes a channel back from a room: its physical component (with its logical components
        /// and their crosspoints) is deleted and its connector is free again.
        /// </summary>
        public void DeallocateChannel(uint physRoomID, uint physCompID)
        {
            PhysicalRoom room = GetPhysicalRoom(physRoomID);
            if (room != null)
            {
                room.DeletePhysicalComponent(room.GetRmrObject(), physCompID);
            }
            AllocatedConnectors.RemoveAll(connector => connector.PhysicalRoomID == physRoomID && connector.PhysicalComponentID == physCompID);
            ChannelAddDeleteEvt?.Invoke(false, physRoomID, physCompID);
        }

        /// <summary>
        /// Gives a room's output channel an output reference of the given kind, named after the
        /// channel. Returns the reference's ID, or 0 when the room or the channel is unknown.
        /// </summary>
        public uint AllocateOutputReference(uint IDofDevice, uint physRoomID, uint physCompID, EOutputRefType outputRefType, int customRefIndex = (-1))
        {
            PhysicalRoom room = GetPhysicalRoom(physRoomID);
            PhysicalComponent physComp = room?.GetPhysicalComponent(physCompID);
            if (physComp == null)
            {
                return 0;
            }
            uint outputRefID = room.AddOutputRef(physCompID, outputRefType, GetAllObjectNames(), IDofDevice, physComp.PLinkDevID, physComp.ProductID, 0, 0, customRefIndex);
            OutputRefAddDeleteEvt?.Invoke(true, physRoomID, room.GetOutputRef(outputRefID));
            return outputRefID;
        }

        /// <summary>
        /// Takes an output reference back from a room and tells the flow which one it was.
        /// </summary>
        public void DeallocateOutputRef(uint physRoomID, uint outputRefID)
        {
            PhysicalRoom room = GetPhysicalRoom(physRoomID);
            OutputRef outputRef = room?.GetOutputRef(outputRefID);
            if (outputRef == null)
            {
                return;
            }
            room.RemoveOutputRef(outputRefID);
            OutputRefAddDeleteEvt?.Invoke(false, physRoomID, outputRef);
        }

        public int GetAllocatedChannelsCount()
        {
            return AllocatedConnectors.Count;
        }

        /// <summary>
        /// The connectors of one kind on a device, each with the physical component and the room it
        /// is given to (both 0 when free).
        /// </summary>
        public List<ConnectorInfoObj> GetConnectorInfoObjects(uint deviceID, DeviceInfo.ConnectorType connectorType)
        {
            List<ConnectorInfoObj> connectors = new List<ConnectorInfoObj>();
            Device device = GetDevice(deviceID);
            if (device == null)
            {
                return connectors;
            }
            List<string> names = new DeviceInfo().GetConnectorNames(device.ProductID, connectorType);
            for (int index = 0; index < names.Count; index++)
            {
                ChannelConnector used = AllocatedConnectors.FirstOrDefault(c => c.IDofDevice == deviceID && c.DeviceConnType == connectorType && c.ConnectorIndex == index && c.HostPlinkDeviceID == 0);
                connectors.Add(new ConnectorInfoObj(used == null ? 0 : used.PhysicalComponentID, names[index], used == null ? 0 : used.PhysicalRoomID));
            }
            return connectors;
        }
        #endregion

        #region GPIO pins
        public uint AddGPIOPin(uint deviceID, string port, int pinNumber, EGPIOPinType pinType, string name, uint hostPlinkDeviceID = 0)
        {
            uint pinID = NextGPIOPinID++;
            _gpioPins.Add(pinID, new GPIOPin(pinID, deviceID, port, pinNumber, pinType, name, GetDevice(deviceID)?.DID ?? 0, hostPlinkDeviceID, 0, 0, 0));
            return pinID;
        }

        public List<GPIOPin> GetAllGPIOPins()
        {
            return _gpioPins.Values.ToList();
        }

        /// <summary>
        /// The control pins (true) or the status pins (false).
        /// </summary>
        public List<GPIOPin> GetAllGPIOPins(bool controlPins)
        {
            return GetGPIOPinsOfType(controlPins ? EGPIOPinType.Control : EGPIOPinType.Status);
        }

        public GPIOPin GetGPIOPin(uint pinID)
        {
            GPIOPin pin;
            _gpioPins.TryGetValue(pinID, out pin);
            return pin;
        }

        public List<GPIOPin> GetGPIOPinsByDevice(uint deviceID)
        {
            return _gpioPins.Values.Where(pin => pin.IDofDevice == deviceID).ToList();
        }

        public List<GPIOPin> GetGPIOPinsOfType(EGPIOPinType pinType)
        {
            return _gpioPins.Values.Where(pin => pin.PinType == pinType).ToList();
        }

        public List<GPIOPin> GetAllocatedGPIOPins()
        {
            return _gpioPins.Values.Where(pin => pin.PhysRoomID != 0).ToList();
        }

        public List<AvailableGPIOPin> GetAvailableGPIOPins()
        {
            return _gpioPins.Values.Where(pin => pin.PhysRoomID == 0)
                .Select(pin => new AvailableGPIOPin(GetDeviceName(pin.IDofDevice), GetDevice(pin.IDofDevice)?.DeviceTypeName ?? string.Empty, pin))
                .ToList();
        }

        public bool AllocateGPIOPin(uint pinID, uint physRoomID, uint subroomID)
        {
            GPIOPin pin = GetGPIOPin(pinID);
            if (pin == null || GetPhysicalRoom(physRoomID) == null)
            {
                return false;
            }
            pin.PhysRoomID = physRoomID;
            pin.SubroomID = subroomID;
            return true;
        }

        public void DeallocateGPIOPin(uint pinID)
        {
            GPIOPin pin = GetGPIOPin(pinID);
            if (pin != null)
            {
                PhysicalRoom room = GetPhysicalRoom(pin.PhysRoomID);
                if (room != null)
                {
                    foreach (Subroom subroom in room.GetAllSubrooms())
                    {
                        subroom.HandleGPIOPinRemoval(pinID);
                    }
                }
                pin.PhysRoomID = 0;
                pin.SubroomID = 0;
            }
        }

        public string GetGPIOPinHardwareAddressString(uint pinID)
        {
            GPIOPin pin = GetGPIOPin(pinID);
            return pin == null ? string.Empty : GetDeviceName(pin.IDofDevice) + " :: " + pin.Port + pin.PinNumber;
        }

        public void RenameGPIOPin(GPIOPin pin, string newName)
        {
            if (pin != null)
            {
                pin.Name = newName;
            }
        }

        /// <summary>
        /// Sets the state a stack reported for a pin, here and on the same pin of the running
        /// values' kernel where the manager has one.
        /// </summary>
        public void ChangeGpioPinState(GPIOPin pin, int pinState, Interfaces.IKernelManager kernelMgr)
        {
            if (pin == null)
            {
                return;
            }
            pin.PinState = pinState;
            Kernel runningValues = kernelMgr != null && kernelMgr.HaveRunningValuesWrapper() ? kernelMgr.RunningValuesWrapper.TheKernel : null;
            GPIOPin runningPin = runningValues == null || runningValues == this ? null : runningValues.GetGPIOPin(pin.ID);
            if (runningPin != null)
            {
                runningPin.PinState = pinState;
            }
        }

        public void UpdateGpioPinType(GPIOPin pin, EGPIOPinType pinType)
        {
            if (pin != null)
            {
                pin.PinType = pinType;
            }
        }
        #endregion

        #region Pool resources
        public uint AddDevicePoolResource(EDevicePoolResourceType type, uint deviceID, uint index)
        {
            uint resourceID = NextDevicePoolResourceID++;
            _devicePoolResources.Add(resourceID, new DevicePoolResource(resourceID, type, deviceID, index));
            return resourceID;
        }

        /// <summary>
        /// Gives a room up to count free resources of a device pool kind; returns how many it got.
        /// </summary>
        public int AllocateDevicePoolResources(EDevicePoolResourceType type, int count, uint physRoomID, uint subroomID, uint deviceID)
        {
            int allocated = 0;
            foreach (DevicePoolResource resource in _devicePoolResources.Values.Where(r => r.DevPoolResType == type && r.PhysRoomID == 0 && (deviceID == 0 || r.IDofDevice == deviceID)).Take(count).ToList())
            {
                resource.PhysRoomID = physRoomID;
                allocated++;
            }
            return allocated;
        }

        /// <summary>
        /// The resources FlowView's resource bar lists: each device pool resource as its allocation kind,
        /// labelled with its device's name and index. One no room holds is always listed; one a
        /// room holds is listed as allocated when physRoomID holds it, or any room with
        /// includeAllRooms. Pool resources keep no subroom, so subroomID selects nothing more.
        /// </summary>
        public List<AllocatableResource> GetAllAllocatableResources(uint physRoomID, uint subroomID, bool includeAllRooms)
        {
            var converter = new Utahsystem();
            var resources = new List<AllocatableResource>();
            foreach (DevicePoolResource resource in _devicePoolResources.Values)
            {
                bool isAllocated = resource.PhysRoomID != 0;
                if (isAllocated && !includeAllRooms && (physRoomID == 0 || resource.PhysRoomID != physRoomID))
                {
                    continue;
                }
                string address = (GetDevice(resource.IDofDevice)?.Name ?? resource.IDofDevice.ToString()) + " " + resource.DevPoolResType + " " + resource.Index;
                resources.Add(new AllocatableResource(converter.ConvertChannelTypeToAllocationType(devPoolResourceType: resource.DevPoolResType), resource.PhysRoomID, resource.ID, (int)resource.Index, resource.IDofDevice, address) { IsAllocated = isAllocated });
            }
            return resources;
        }

        /// <summary>
        /// Checks a drop of the resource bar's resources before it is placed: -1 when the list is
        /// empty or holds a resource a room already holds (a device pool kind that is no free pool
        /// resource of the kernel), else how many of them take a link (a P-Link or C-Link), which
        /// the flow then counts against the links left.
        /// </summary>
        public int PreallocateAllocateableResources(List<AllocatableResource> resources)
        {
            if (resources == null || resources.Count == 0 || resources.Any(r => r.IsAllocated || (IsPoolAllocationType(r.AllocationType) && !IsFreePoolResource(r))))
            {
                return -1;
            }
            return resources.Count(r => GetClinkRequirementPerAllocationType(r.AllocationType) > 0 || LinkAllocationTypes.Contains(r.AllocationType));
        }

        /// <summary>
        /// The kinds that take one of a device's P-Link links (FlowView's drop counts them per device).
        /// </summary>
        private static readonly EAllocationType[] LinkAllocationTypes =
        {
            EAllocationType.RxChoiceLink, EAllocationType.RxChoicePort, EAllocationType.RxReferenceChoicePort, EAllocationType.RxReferenceChoiceLink,
            EAllocationType.RxDeviceReferenceLink, EAllocationType.TxChoiceLink, EAllocationType.TxChoicePort, EAllocationType.TxReferenceChoicePort,
            EAllocationType.TxReferenceChoiceLink, EAllocationType.BiDirectionalLinkTelephone, EAllocationType.BiDirectionalLinkWireless,
            EAllocationType.BiDirectionalLinkUniversal, EAllocationType.Matrix
        };

        private static bool IsPoolAllocationType(EAllocationType type)
        {
            return type == EAllocationType.ProcBlock || type == EAllocationType.Fader || type == EAllocationType.Huddle_ProcBlock;
        }

        private bool IsFreePoolResource(AllocatableResource resource)
        {
            DevicePoolResource poolResource;
            return _devicePoolResources.TryGetValue(resource.RoomResourceID, out poolResource) && poolResource.PhysRoomID == 0;
        }

        /// <summary>
        /// Gives the room's subroom the resource the flow dropped: a mixer block, routing group or
        /// coloured box is made as a partition resource; a gating group takes the free system gating
        /// group of the lowest index; a pool resource is marked as the room's and the room gets its
        /// device resource. The flow is told of each. False when the room is unknown, nothing
        /// free is left, or the kind is none of these (the context menu's kinds carry the room's
        /// next routable ID, which is no pool resource's).
        /// </summary>
        public bool AllocateAllocatableResource(AllocatableResource resource, uint physRoomID, uint subroomID)
        {
            PhysicalRoom room = GetPhysicalRoom(physRoomID);
            if (room == null)
            {
                return false;
            }
            switch (resource.AllocationType)
            {
                case EAllocationType.MixerBlock:
                    return AllocatePartitionResource(EPartitionResourceType.MixerBlock, physRoomID, subroomID, ERoutableType.Unknown, string.Empty) != 0;
                case EAllocationType.RoutingGroup:
                    return AllocatePartitionResource(EPartitionResourceType.RoutingGroup, physRoomID, subroomID, ERoutableType.Unknown, string.Empty) != 0;
                case EAllocationType.ColoredBox:
                    return AllocatePartitionResource(EPartitionResourceType.ColoredBox, physRoomID, subroomID, ERoutableType.Unknown, string.Empty) != 0;
                case EAllocationType.GatingGroup:
                    SystemPoolResource gatingGroup = GetAvailableSystemResource(ESystemPoolResourceType.GatingGroup).OrderBy(r => r.Index).FirstOrDefault();
                    if (gatingGroup == null || AllocateSystemResources(ESystemPoolResourceType.GatingGroup, 1, physRoomID, subroomID, string.Empty) == 0)
                    {
                        return false;
                    }
                    SystemPoolResourceAddDeleteEvt?.Invoke(true, gatingGroup.ID);
                    return true;
            }
            if (!IsPoolAllocationType(resource.AllocationType) || !IsFreePoolResource(resource))
            {
                return false;
            }
            DevicePoolResource poolResource = _devicePoolResources[resource.RoomResourceID];
            poolResource.PhysRoomID = physRoomID;
            room.AllocateResource(GetDevice(poolResource.IDofDevice)?.ProductID ?? default(DeviceInfo.ProductID), poolResource.Index, poolResource.ID,
                poolResource.DevPoolResType.ToModelResourceType(), subroomID, poolResource.IDofDevice, resource.HardwareAddressString);
            resource.IsAllocated = true;
            DevPoolResourceAddDeleteEvt?.Invoke(true, poolResource.ID);
            return true;
        }

        /// <summary>
        /// Allocates each resource in turn; true when every one was allocated.
        /// </summary>
        public bool AllocateAllocatableResources(List<AllocatableResource> resources, uint physRoomID, uint subroomID)
        {
            bool allocated = true;
            foreach (AllocatableResource resource in resources)
            {
                allocated &= AllocateAllocatableResource(resource, physRoomID, subroomID);
            }
            return allocated;
        }

        /// <summary>
        /// The C-Links the rooms' allocated resources take.
        /// </summary>
        public int GetAllocatedCLinkCount()
        {
            return GetAllAllocatableResources(0, 0, true).Where(r => r.IsAllocated).Sum(r => GetClinkRequirementPerAllocationType(r.AllocationType));
        }

        /// <summary>
        /// Each device's P-Link devices, upstream (the audio they bring in) and downstream (the
        /// audio outputs), with how many a room holds and how many are left. Returns the P-Link
        /// devices the rooms hold.
        /// </summary>
        public int CountAllocatedPLink(out List<DeviceOutputReferences> deviceOutputReferences)
        {
            deviceOutputReferences = new List<DeviceOutputReferences>();
            foreach (Device device in GetAllDevicesByStackOrder())
            {
                List<IPLinkDeviceProps> pLinks = GetAttachedPLinkDevices(device.ID);
                List<IPLinkDeviceProps> downstream = pLinks.Where(p => p.PLinkProductID == PlinkDeviceInfo.PlinkProductID.PLink_AudioOutput).ToList();
                List<IPLinkDeviceProps> upstream = pLinks.Except(downstream).ToList();
                var references = new DeviceOutputReferences
                {
                    DeviceName = device.Name,
                    DeviceID = device.ID,
                    ProductDeviceActive = device.ProductID,
                    UpstreamTotal = upstream.Count,
                    UpstreamAllocated = upstream.Count(p => _pLinkAllocations[p.ID].PhysRoomID != 0),
                    DownstreamTotal = downstream.Count,
                    DownstreamAllocated = downstream.Count(p => _pLinkAllocations[p.ID].PhysRoomID != 0)
                };
                references.UpstreamAvailable = references.UpstreamTotal - references.UpstreamAllocated;
                references.DownstreamAvailable = references.DownstreamTotal - references.DownstreamAllocated;
                deviceOutputReferences.Add(references);
            }
            return deviceOutputReferences.Sum(r => r.UpstreamAllocated + r.DownstreamAllocated);
        }

        public void DeallocateDevicePoolResource(uint resourceID)
        {
            DevicePoolResource resource;
            if (_devicePoolResources.TryGetValue(resourceID, out resource) && resource.PhysRoomID != 0)
            {
                GetPhysicalRoom(resource.PhysRoomID)?.ReleaseResource(resourceID, resource.DevPoolResType.ToModelResourceType());
                resource.PhysRoomID = 0;
                DevPoolResourceAddDeleteEvt?.Invoke(false, resourceID);
            }
        }

        public int GetAvailableDevicePoolResourceCount(EDevicePoolResourceType type)
        {
            return _devicePoolResources.Values.Count(r => r.DevPoolResType == type && r.PhysRoomID == 0);
        }

        public int GetAllocatedDevicePoolResourceCount(EDevicePoolResourceType type)
        {
            return _devicePoolResources.Values.Count(r => r.DevPoolResType == type && r.PhysRoomID != 0);
        }

        public uint AddSystemPoolResource(ESystemPoolResourceType type, uint index)
        {
            uint resourceID = _nextSystemPoolResourceID++;
            _systemPoolResources.Add(resourceID, new SystemPoolResource(resourceID, type, index));
            SystemPoolResourceAddDeleteEvt?.Invoke(true, resourceID);
            return resourceID;
        }

        public List<SystemPoolResource> GetAvailableSystemResource(ESystemPoolResourceType type)
        {
            return _systemPoolResources.Values.Where(r => r.Type == type && r.PhysRoomID == 0).ToList();
        }

        public int GetAvailableSystemResourceCount(ESystemPoolResourceType type)
        {
            return GetAvailableSystemResource(type).Count;
        }

        public int GetAllocatedSystemPoolResourcesCount(ESystemPoolResourceType type)
        {
            return _systemPoolResources.Values.Count(r => r.Type == type && r.PhysRoomID != 0);
        }

        /// <summary>
        /// Gives a room up to count free system resources of a kind; returns how many it got.
        /// </summary>
        public int AllocateSystemResources(ESystemPoolResourceType type, int count, uint physRoomID, uint subroomID, string name)
        {
            int allocated = 0;
            foreach (SystemPoolResource resource in GetAvailableSystemResource(type).OrderBy(r => r.Index).Take(count))
            {
                resource.PhysRoomID = physRoomID;
                if (type == ESystemPoolResourceType.GatingGroup || type == ESystemPoolResourceType.FlowCtrlDynamic)
                {
                    GetPhysicalRoom(physRoomID)?.AllocateResource(default(DeviceInfo.ProductID), resource.Index, resource.ID, EModelResourceType.GatingGroup, subroomID, 0, name);
                }
                allocated++;
            }
            return allocated;
        }

        public void DeallocateSystemPoolResource(uint resourceID)
        {
            SystemPoolResource resource;
            if (_systemPoolResources.TryGetValue(resourceID, out resource))
            {
                resource.PhysRoomID = 0;
            }
        }

        public uint GetSystemResourceAssignedPhysicalRoomIDByIndex(ESystemPoolResourceType type, int index)
        {
            SystemPoolResource resource = _systemPoolResources.Values.FirstOrDefault(r => r.Type == type && r.Index == index);
            return resource == null ? 0 : resource.PhysRoomID;
        }

        private uint GetMaxCameraCount()
        {
            return MAX_CAMERA_COUNT;
        }
        #endregion

        #region Cameras
        public List<CameraProps> GetAllCameraPropObj()
        {
            return _cameraProps.Values.ToList();
        }

        public List<CameraProps> GetAllCameras()
        {
            return GetAllCameraPropObj();
        }

        public int GetCameraCount()
        {
            return _cameraProps.Count;
        }

        /// <summary>
        /// True when a camera's props name the device (FlowView's camera assignment dialog).
        /// </summary>
        public bool IsDeviceAssociatedWithAnyCamera(uint deviceID)
        {
            return _cameraProps.Values.Any(c => c.DeviceID == deviceID);
        }

        /// <summary>
        /// True when a camera's props name the gating group (FlowView's gating group in the flow view).
        /// </summary>
        public bool IsGatingGroupAssociatedWithCamera(uint gatingGroupID)
        {
            return _cameraProps.Values.Any(c => c.GatingGroupID == gatingGroupID);
        }

        public CameraProps GetCameraPropObj(uint modelID)
        {
            CameraProps cameraProps;
            _cameraProps.TryGetValue(modelID, out cameraProps);
            return cameraProps;
        }

        public Camera GetCamera(uint modelID)
        {
            return GetCameraPropObj(modelID)?.Camera;
        }

        /// <summary>
        /// The camera whose index the location's third node, its camera properties node, holds;
        /// null for a shorter location or no such camera.
        /// </summary>
        public Camera GetCameraByIndex(CLocationID locationID)
        {
            return locationID.IDNode.Length < 3 ? null : _cameraProps.Values.Select(cameraProps => cameraProps.Camera).FirstOrDefault(camera => camera != null && camera.Index == locationID.IDNode[2].ObjectID);
        }

        public void ReplaceCameraPropsObject(CameraProps cameraProps)
        {
            _cameraProps[cameraProps.ModelID] = cameraProps;
        }

        public bool RemoveCameraPropObj(uint modelID)
        {
            return _cameraProps.Remove(modelID);
        }

        public void UpdateCameraGatingGroupIDProperty(uint modelID, uint gatingGroupID)
        {
            CameraProps cameraProps = GetCameraPropObj(modelID);
            if (cameraProps != null)
            {
                cameraProps.GatingGroupID = gatingGroupID;
                CameraGatingGroupAssociateEvt?.Invoke(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Gives a camera a device (changeDevice, with whether it is the maker's own camera) and a
        /// gating group (gatingGroupChanged); notify tells the flow of the new association.
        /// </summary>
        public void UpdateCameraProps(uint modelID, uint deviceID, uint gatingGroupID, bool isClearoneCamera, bool changeDevice, bool gatingGroupChanged, bool notify)
        {
            CameraProps cameraProps = GetCameraPropObj(modelID);
            if (cameraProps == null)
            {
                return;
            }
            if (changeDevice)
            {
                cameraProps.DeviceID = deviceID;
                cameraProps.IsClearoneCamera = isClearoneCamera;
            }
            if (gatingGroupChanged)
            {
                cameraProps.GatingGroupID = gatingGroupID;
            }
            if (notify)
            {
                CameraGatingGroupAssociateEvt?.Invoke(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// True when a configuration's truth table names one of the camera's presets (the third
        /// node of the preset's location is the camera's index).
        /// </summary>
        public bool AreTruthConfigsAssoicatedWithCamera(uint modelID)
        {
            Camera camera = GetCamera(modelID);
            return camera != null && AllConfigs().SelectMany(config => config.GetAllTruthConfigObj())
                .Any(tc => tc.CameraPresetLocationID != null && GetCameraByIndex(tc.CameraPresetLocationID) == camera);
        }

        /// <summary>
        /// Removes from every configuration the truth-table entries whose controller stands in the
        /// gating group (a state of 0 deletes an entry).
        /// </summary>
        public void RemoveGatingGroupAssociatedTruthConfigs(uint gatingGroupID)
        {
            foreach (Config config in AllConfigs())
            {
                foreach (TruthConfig tc in config.GetAllTruthConfigObj().Where(tc => tc.GatingGroupID == gatingGroupID))
                {
                    config.UpdateTruthConfig(tc.ModelID, 0);
                }
            }
        }

        private IEnumerable<Config> AllConfigs()
        {
            return AllRooms().SelectMany(room => room.Subrooms.Values).SelectMany(subroom => subroom.AudioConfigs.Values);
        }
        #endregion

        #region Project notes and properties
        public uint AddProjectNote(DateTime noteDateTime, string author, string text)
        {
            uint noteID = NextProjectNoteID++;
            _projectNotes.Add(noteID, new ProjectNote(noteID, noteDateTime.ToString("s"), author, text));
            return noteID;
        }

        public bool DeleteProjectNote(uint noteID)
        {
            return _projectNotes.Remove(noteID);
        }

        public List<ProjectNote> GetProjectNotes()
        {
            return _projectNotes.Values.OrderBy(note => note.ID).ToList();
        }

        public uint AddUserDefinedProjectProperty(uint index, string propertyName, string propertyValue = "")
        {
            uint propertyID = NextUserDefinedProjectPropID++;
            _userDefinedProjectProperties.Add(propertyID, new UserDefinedProjectProperty(propertyID, index, propertyName, propertyValue));
            return propertyID;
        }

        public bool DeleteUserDefinedProjectProperty(uint propertyID)
        {
            return _userDefinedProjectProperties.Remove(propertyID);
        }

        public List<UserDefinedProjectProperty> GetUserDefinedProjectProperties()
        {
            return _userDefinedProjectProperties.Values.ToList();
        }

        /// <summary>
        /// Moves a property one place up or down, swapping its index with its neighbour's.
        /// </summary>
        public void ReorderProjectProperty(uint propertyID, bool moveUp)
        {
            UserDefinedProjectProperty property;
            if (!_userDefinedProjectProperties.TryGetValue(propertyID, out property))
            {
                return;
            }
            List<UserDefinedProjectProperty> ordered = _userDefinedProjectProperties.Values.OrderBy(p => p.Index).ToList();
            int position = ordered.IndexOf(property);
            int other = moveUp ? position - 1 : position + 1;
            if (other < 0 || other >= ordered.Count)
            {
                return;
            }
            uint index = property.Index;
            property.Index = ordered[other].Index;
            ordered[other].Index = index;
        }
        #endregion

        #region All rooms
        private IEnumerable<PhysicalRoom> AllRooms()
        {
            if (_systemRoom != null)
            {
                yield return _systemRoom;
            }
            foreach (PhysicalRoom room in _physRooms.Values)
            {
                yield return room;
            }
        }
        #endregion

        #region IEqualityComparer<Kernel>
        public bool Equals(Kernel x, Kernel y)
        {
            if (ReferenceEquals(x, y))
            {
                return true;
            }
            if (x == null || y == null)
            {
                return false;
            }
            return x.ID == y.ID;
        }

        public int GetHashCode(Kernel obj)
        {
            return obj == null ? 0 : obj.ID.GetHashCode();
        }
        #endregion
    }
}
