/*
 * Presents one GPIO pin of a device as a bindable view model. At construction it restores the
 * pin's type, partition and state from the model. It then pushes each user change of type,
 * partition, simple-room allocation or name into the Kernel. Partition choices come from a lazily
 * built list that starts with "None", followed by the room's atomic subrooms and, for Logic Input
 * pins only, its dividers. Presets for the chosen partition live in a PresetSelectionHelper that
 * is dropped and rebuilt whenever the partition changes. Run-high and run-low send the configured
 * event macro, then a pin-state query whose SetValue reply is handled by IncomingCmdHandler.
 */
using Common;
using Common.Dialogs;
using Common.Enumerations;
using static Common.Utahsystem;
using Model;
using Model.Interfaces;
using Model.Utilities;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using TNConfigurationView.Properties;
using TNGPIOConfig.Utils;
using ViewModelSupport;
using System.Linq;
using TNModelWrappers;
using Slf;
using RmrProtocol_V10;
using static RmrProtocol_V10.Constants;

namespace TNGPIOConfig.ViewModels
{
    public class GPIOFlyWeight : StackQueryBuffer
    {
        #region Fields
        /// <summary>
        /// Cached pin level: true when the device or model reports state 1, false otherwise;
        /// IsPinStateOpen and OnlinePinState are derived from it.
        /// </summary>
        private bool pinState;

        /// <summary>
        /// Built on first access; its order fixes what each selectedPinTypeIndex value means.
        /// </summary>
        private IList<string> pinTypes;

        /// <summary>
        /// Index into PartitionList, where 0 is always the "None" entry; in simple-room mode only 0
        /// and 1 are used.
        /// </summary>
        private int selectedPartitionIndex;

        /// <summary>
        /// Index into PinTypes; it is -1 when the pin's stored type maps to no string in
        /// ToPinTypeString.
        /// </summary>
        private int selectedPinTypeIndex;

        private readonly GPIOPin gPIOPin;

        /// <summary>
        /// Built on first access through PartitionList and rebuilt each time the pin type changes.
        /// </summary>
        PartitionBundleList partitionList;

        /// <summary>
        /// Created lazily by the PresetSelectionHelper property for the current partition; it is
        /// set back to null, after its bindings are removed, when the partition changes.
        /// </summary>
        PresetSelectionHelper presetSelectionHelper;

        private bool isSelected;

        private readonly Device parentDevice;

        /// <summary>
        /// Fixed at construction; decides whether the pin state comes from a device query or from
        /// the model, and whether Dispose unsubscribes.
        /// </summary>
        private readonly bool isOnline;

        private NameEditHelper nameEditHelper;

        private bool allocateGpioForSimpleRoom;

        /// <summary>
        /// Inverts the meaning of OnlinePinState for Open Collector Output pins.
        /// </summary>
        private bool isExpanderPin;

        private ICommand runHighCommand;

        private ICommand runLowCommand;

        #endregion Fields

        #region Constructors

        /// <summary>
        /// The base class receives the device's communication manager. The dependent-property
        /// registrations make GpioImagePath, OnlinePinState and IsPinStateToggleEnabled re-notify
        /// when the properties they read change.
        /// </summary>
        public GPIOFlyWeight(GPIOPin gpioPin, Device device, bool isOnline, bool isExpanderPin = false)
            : base(device.CommunicationManager)
        {
            // Set before RestoreState, which can send a pin-state query when online, so the reply
            // is routed to this instance's handler.
            IncomingCmdDelegate = this.IncomingCmdHandler;
            isSelected = false;

            (this).Register(() => IsSelected, new Action(() => RaisePropertyChanged(() => GpioImagePath)));
            (this).Register(() => SelectedPartitionIndex, new Action(() => RaisePropertyChanged(() => GpioImagePath)));
            (this).Register(() => PinState, new Action(() => RaisePropertyChanged(() => OnlinePinState)));
            (this).Register(() => PinQueryFromStackPending, new Action(() => RaisePropertyChanged(() => IsPinStateToggleEnabled)));

            // The fields must be assigned before RestoreState, because it reads the pin, the
            // device's room and the Kernel through them.
            gPIOPin = gpioPin;
            parentDevice = device;
            this.isOnline = isOnline;
            this.isExpanderPin = isExpanderPin;
            // RestoreState writes the backing fields directly, so restoring does not run the
            // setters that deallocate and reallocate the pin or update its type in the Kernel.
            RestoreState();
        }

        #endregion Constructors

        #region Properties

        /// <summary>
        /// Created once on first access. It can execute only while the preset helper reports an
        /// active-high action.
        /// </summary>
        public ICommand RunHighCommand
        {
            get
            {
                if (runHighCommand == null)
                {
                    runHighCommand = new RelayCommand(param => this.ExecuteRunHighCommand(param), param => this.CanExecuteRunHighCommand(param));
                }
                return runHighCommand;
            }
        }

        /// <summary>
        /// Reading PresetSelectionHelper builds the helper if it was discarded by a partition
        /// change.
        /// </summary>
        private bool CanExecuteRunHighCommand(object param)
        {
            if (PresetSelectionHelper.IsActiveHighConfigured)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Runs the GPIOHigh event action of the current config and then re-queries the pin.
        /// </summary>
        private void ExecuteRunHighCommand(object param)
        {
            HandlePinStateChange(true);
        }

        /// <summary>
        /// Mirrors RunHighCommand, gated on an active-low action instead.
        /// </summary>
        public ICommand RunLowCommand
        {
            get
            {
                if (runLowCommand == null)
                {
                    runLowCommand = new RelayCommand(param => this.ExecuteRunLowCommand(param), param => this.CanExecuteRunLowCommand(param));
                }
                return runLowCommand;
            }
        }

        private bool CanExecuteRunLowCommand(object param)
        {
            if (PresetSelectionHelper.IsActiveLowConfigured)
            {
                return true;
            }
            return false;
        }

        private void ExecuteRunLowCommand(object param)
        {
            HandlePinStateChange(false);
        }

        /// <summary>
        /// Two banks of twelve are each shown from 1: model pin 0 gives 1, 11 gives 12, 12 gives 1
        /// again, and 15 gives 4.
        /// </summary>
        public int PinNumber
        {
            get
            {
                if (gPIOPin.PinNumber < 12)
                {
                    return gPIOPin.PinNumber + 1;
                }
                else
                {
                    return gPIOPin.PinNumber - 12 + 1;
                }
            }
        }

        internal uint Id
        {
            get
            {
                return gPIOPin.ID;
            }
        }

        public string Name
        {
            get
            {
                return gPIOPin.Name;
            }
        }

        internal uint IdOfDevice
        {
            get
            {
                return gPIOPin.IDofDevice;
            }
        }

        /// <summary>
        /// Reports 0 when the pin is unallocated or assigned to a divider, because neither has a
        /// subroom.
        /// </summary>
        internal uint SubRoomId
        {
            get
            {
                if (IsNonePartition || IsDivider)
                {
                    return 0;
                }

                return Subroom.ID;
            }
        }
        internal Subroom Subroom
        {
            get
            {
                if (IsNonePartition || IsDivider)
                {
                    return null;
                }
                // Resolves the subroom by the name of the selected list entry; it relies on atomic
                // subroom names matching PhysicalRoom's names.
                return PhysicalRoom.GetSubroom(PartitionList[SelectedPartitionIndex].Name);
            }
        }

        internal PhysicalRoom PhysicalRoom
        {
            get
            {
                return parentDevice.RoomModel as PhysicalRoom;
            }
        }
        internal IList<string> AtomicPartitionList
        {
            get
            {
                return PhysicalRoom.GetAtomicSubroomNameList();
            }

        }

        /// <summary>
        /// Names only, in the left-to-right order that the room returns; IsDivider and
        /// RefreshPartitionList compare against these strings.
        /// </summary>
        internal IList<string> DividerList
        {
            get
            {
                return Dividers.Select(divider => divider.Name).ToList();
            }

        }

        /// <summary>
        /// Advanced-room mode allows any partition; otherwise allocation is the single on/off
        /// choice of AllocateGpioForSimpleRoom.
        /// </summary>
        public bool IsAdvancedRoomMode
        {
            get
            {
                return Kernel.OperationMode == (ulong)EOperationMode.AdvancedRoom;
            }
        }

        public PartitionBundleList PartitionList
        {

            get
            {
                // Lazy build on first read; RestoreState depends on this, since it reads
                // PartitionList before anything else has built it.
                if (partitionList == null)
                {
                    RefreshPartitionList();
                }

                return partitionList;
            }

        }
        internal IList<Divider> Dividers
        {
            get
            {
                return PhysicalRoom.GetAllDividersLeftToRight();
            }
        }

        /// <summary>
        /// Has no setter, so it stays false; it serves only as a change notification raised when
        /// the pin is put on a divider.
        /// </summary>
        internal bool DividerAllocationUpdate { get; }

        public bool PinState
        {
            get
            {
                return pinState;
            }
            set
            {
                // Only real changes notify, so bound controls are not refreshed needlessly.
                if (pinState != value)
                {
                    pinState = value;
                    RaisePropertyChanged(() => PinState);
                    RaisePropertyChanged(() => IsPinStateOpen);
                }
            }
        }

        /// <summary>
        /// Allocation can only be edited while offline.
        /// </summary>
        public bool IsPinAllocationAllowed
        {
            get
            {
                return !IsOnline;
            }
        }

        internal IKernelManager KernelManager
        {
            get
            {
                return parentDevice.KernelManager;
            }
        }

        public IList<string> PinTypes
        {
            get
            {
                if (pinTypes == null)
                {
                    pinTypes = new List<string>
                    {
                        "Open Collector Output",
                        "Powered Logic Output",
                        "Logic Input"
                    };
                }
                return pinTypes;
            }
        }

        internal bool IsLogicInput
        {
            get
            {
                return IsLogicInputApplicable();
            }
        }

        /// <summary>
        /// Name-based test. Dividers appear in PartitionList only for Logic Input pins, so other
        /// pin types normally select a non-divider entry.
        /// </summary>
        public bool IsDivider
        {
            get
            {
                if (DividerList.Contains(SelectionPartitionName))
                {
                    return true;
                }
                return false;
            }
        }

        public bool AllocateGpioForSimpleRoom
        {
            get
            {
                return allocateGpioForSimpleRoom;
            }
            set
            {
                // Index 1 is the first entry after "None". Going through the
                // SelectedPartitionIndex setter, rather than the field, deallocates and
                // reallocates the pin in the Kernel.
                if (allocateGpioForSimpleRoom != value)
                {
                    allocateGpioForSimpleRoom = value;
                    if (allocateGpioForSimpleRoom)
                    {
                        SelectedPartitionIndex = 1;
                    }
                    else
                    {
                        SelectedPartitionIndex = 0;
                    }

                    RaisePropertyChanged(() => AllocateGpioForSimpleRoom);
                }
            }
        }

        internal Divider Activedivider
        {
            get
            {
                if (IsDivider)
                {
                    // The comparison ignores case; IsDivider has already found the name, so First
                    // has a match to return.
                    return Dividers.Where(x => x.Name.ToLower() == SelectionPartitionName.ToLower()).First();
                }
                return null;
            }
        }

        /// <summary>
        /// In advanced mode, "None" means list entry 0 is selected. In simple mode it means
        /// allocation is switched off, whatever the index.
        /// </summary>
        public bool IsNonePartition
        {
            get
            {
                if (selectedPartitionIndex == 0 && IsAdvancedRoomMode)
                {
                    return true;
                }

                if (!IsAdvancedRoomMode && !AllocateGpioForSimpleRoom)
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Actions need a real subroom; they are unavailable for "None" and for dividers.
        /// </summary>
        public bool AreActionsAvailable
        {
            get
            {
                if (!IsDivider && !IsNonePartition)
                {
                    return true;
                }
                return false;
            }
        }

        public bool IsPinConfigApplicable
        {
            get
            {
                return presetSelectionHelper != null && presetSelectionHelper.ArePresetsAvailable && AreActionsAvailable;
            }
        }

        /// <summary>
        /// Reports whether the selected divider counts as open at high level. Offline it returns
        /// the divider's stored DividerOpenOnHigh flag. Online it reads the live closed flags from
        /// the running-values wrapper and inverts them, and it returns false if no wrapper or entry
        /// exists.
        /// </summary>
        public bool DividerPinHighStatus
        {
            get
            {
                if (Activedivider == null)
                {
                    return false;
                }
                if (IsOnline)
                {
                    if (KernelManager.HaveRunningValuesWrapper())
                    {
                        List<bool> currentValues = ((TNRunValuesKernelWrapper)KernelManager.RunningValuesWrapper).GetDividersIsClosed();
                        // Divider IDs are treated as one-based here: with three flags, divider ID
                        // 3 reads index 2, and ID 4 falls through to false.
                        if (currentValues.Count >= Activedivider.ID)
                        {
                            return !currentValues[(int)(Activedivider.ID - 1)];
                        }
                    }
                    return false;
                }
                return Activedivider.DividerOpenOnHigh;

            }

            // Writes to the divider model even when online, although the getter then shows the
            // live value instead.
            set
            {
                Activedivider.DividerOpenOnHigh = value;
                RaisePropertyChanged(() => DividerPinHighStatus);
            }
        }

        /// <summary>
        /// Changing this property reallocates the pin in the Kernel, so any assignment of a new
        /// value is a model edit, not just a UI change.
        /// </summary>
        public int SelectedPartitionIndex
        {

            get
            {

                return selectedPartitionIndex;
            }
            set
            {
                if (selectedPartitionIndex != value)
                {
                    // A -1 from a cleared selection is stored as 0, the "None" entry. Because 0
                    // differs from -1, this still runs the reallocation below.
                    if (value == -1)
                    {
                        selectedPartitionIndex = 0;
                    }
                    else
                    {
                        selectedPartitionIndex = value;
                    }
                    RaisePropertyChanged(() => SelectedPartitionIndex);
                    RaisePropertyChanged(() => IsDivider);
                    RaisePropertyChanged(() => AreActionsAvailable);
                    // The old helper's bindings belong to the previous partition's presets, so
                    // they are removed and the helper is dropped; the next read of
                    // PresetSelectionHelper builds one for the new partition.
                    if (presetSelectionHelper != null)
                    {
                        presetSelectionHelper.RemovePinPresetBindings();
                        presetSelectionHelper = null;
                    }
                    RaisePropertyChanged(() => PresetSelectionHelper);
                    // Always deallocates first, then allocates to the newly selected subroom or
                    // divider.
                    AllocateToSelectedPartition();
                }
            }

        }

        internal ICommunicationManager CommunicationManager
        {
            get
            {
                return parentDevice.CommunicationManager;
            }
        }

        internal string SelectionPartitionName
        {
            get
            {
                // A negative index yields an empty name, which PopulatePresets treats like "None".
                if (selectedPartitionIndex >= 0)
                {
                    return PartitionList[selectedPartitionIndex].Name;
                }
                return "";
            }
        }

        public string TriggerCommandHeader
        {
            get
            {
                return GetTriggerCommandHeaderString();
            }
        }

        public bool IsOnline
        {
            get
            {
                return this.isOnline;
            }
        }

        /// <summary>
        /// The Kernel takes the pin level as 1 or 0.
        /// </summary>
        internal int CurrentPintStateAsInt
        {
            get
            {
                return pinState == true ? 1 : 0;
            }
        }

        /// <summary>
        /// A host PLink device ID of 0 marks a pin on the device itself.
        /// </summary>
        public bool IsNotExpanderPin
        {
            get
            {
                return gPIOPin.HostPlinkDeviceID == 0;
            }
        }

        /// <summary>
        /// Order matters in the setter. The partition list is rebuilt first, because dividers
        /// appear or vanish with Logic Input. That rebuild may move SelectedPartitionIndex and
        /// reallocate. Presets are then refreshed, and the Kernel receives the new type last.
        /// </summary>
        public int SelectedPinTypeIndex
        {
            get
            {
                return selectedPinTypeIndex;
            }
            set
            {
                if (selectedPinTypeIndex != value)
                {
                    selectedPinTypeIndex = value;
                    RaisePropertyChanged(() => SelectedPinTypeIndex);
                    RefreshPartitionList();
                    RaisePropertyChanged(() => PartitionList);
                    RaisePropertyChanged(() => TriggerCommandHeader);
                    RefreshPresets();
                    RaisePropertyChanged(() => PresetSelectionHelper);
                    // GPIOPinType maps the selected string back to the enum, with unknown strings
                    // falling back to Open Collector Output.
                    Kernel.UpdateGpioPinType(gPIOPin, GPIOPinType);

                }

            }

        }

        internal string SelectedPinType
        {
            get
            {
                return PinTypes[selectedPinTypeIndex];
            }
        }

        internal EGPIOPinType GPIOPinType
        {
            get
            {
                return GetCurrentPinType();
            }
        }

        internal GPIOPin GPIOPin
        {
            get
            {
                return gPIOPin;
            }
        }

        internal Kernel Kernel
        {
            get
            {
                return parentDevice.Kernel;
            }
        }

        internal IRoomResources RoomModel
        {
            get
            {
                return parentDevice.RoomModel;
            }
        }

        /// <summary>
        /// Returns null for "None" and for dividers. For the device's active subroom it uses the
        /// active config; for any other subroom it uses that subroom's default audio configuration.
        /// </summary>
        internal Config CurrentConfig
        {
            get
            {
                if (!IsNonePartition && !IsDivider)
                {
                    if (SubRoomId == parentDevice.ActiveSubroomId)
                    {
                        return Subroom.GetAudioConfiguration(parentDevice.ActiveConfigID);
                    }
                    else
                    {
                        return Subroom.GetAudioConfiguration(Subroom.DefaultAudioConfigID);
                    }
                }

                return null;
            }
        }

        public bool IsPinStateOpen
        {
            get
            {
                return !PinState;
            }

        }

        /// <summary>
        /// Built from PopulatePresets and CurrentConfig on first read after a partition change. The
        /// registration keeps IsPinConfigApplicable in step with preset availability.
        /// </summary>
        public PresetSelectionHelper PresetSelectionHelper
        {
            get
            {
                if (presetSelectionHelper == null)
                {
                    IList<Config> presetList = PopulatePresets();
                    presetSelectionHelper = new PresetSelectionHelper(presetList, this, CurrentConfig);
                    (presetSelectionHelper).Register(() => presetSelectionHelper.ArePresetsAvailable, new Action(() => RaisePropertyChanged(() => IsPinConfigApplicable)));

                }
                return presetSelectionHelper;
            }
        }

        public Device ParentDevice
        {
            get
            {
                return this.parentDevice;
            }
        }

        /// <summary>
        /// The toggle is disabled while a query to the device is still pending, when the pin is
        /// unallocated, or when no action is configured for the active preset.
        /// </summary>
        public bool IsPinStateToggleEnabled
        {
            get
            {
                return !PinQueryFromStackPending && !IsNonePartition && PresetSelectionHelper.IsActivePresetConfigured;
            }
        }

        public bool IsPinStateApplicable
        {
            get
            {
                return IsOnline && !IsDivider;
            }
        }

        public bool IsSelected
        {
            get
            {
                return isSelected;
            }
            set
            {
                if (isSelected != value)
                {
                    isSelected = value;
                    RaisePropertyChanged(() => IsSelected);
                }
            }
        }

        public string PinDescription => gPIOPin.Name;

        /// <summary>
        /// Created on first access. Each change of PinNameString is applied to the pin through
        /// ApplyNameChangeToPin, which renames in the Kernel only when the name actually differs.
        /// </summary>
        public NameEditHelper NameEditHelper
        {
            get
            {
                if (this.nameEditHelper == null)
                {
                    this.nameEditHelper = new NameEditHelper(gPIOPin, this.Kernel);
                    (this.nameEditHelper).Register(
                        () => nameEditHelper.PinNameString, new Action(() => this.ApplyNameChangeToPin(nameEditHelper.PinNameString)));
                }

                return this.nameEditHelper;
            }
        }

        public ImageSource GpioImagePath
        {
            get
            {
                return GetGpioImagePath();
            }
        }

        /// <summary>
        /// For expander pins configured as Open Collector Output (type index 0), the mapping is
        /// inverted: PinState false gives Low and true gives High. Every other pin maps false to
        /// High and true to Low.
        /// </summary>
        public OnlinePinState OnlinePinState
        {
            get
            {
                if (isExpanderPin && SelectedPinTypeIndex == 0)
                {
                    if (IsPinStateOpen == true)
                        return OnlinePinState.Low;
                    else
                        return OnlinePinState.High;
                }
                else
                {
                    if (IsPinStateOpen == true)
                        return OnlinePinState.High;
                    else
                        return OnlinePinState.Low;
                }
            }
        }

        #endregion Properties

        #region Methods
        /// <summary>
        /// Chooses one of four icons: whether the pin is unallocated crossed with whether it is
        /// selected. A new BitmapImage is created on every read.
        /// </summary>
        private ImageSource GetGpioImagePath()
        {
            ImageSource returnImage = null;

            if (IsNonePartition && !IsSelected)
            {
                returnImage = new BitmapImage(new Uri("pack://application:,,,/Common;component/Icons/GpioPinUnalloc.png", UriKind.Absolute));
            }
            else if (IsNonePartition && IsSelected)
            {
                returnImage = new BitmapImage(new Uri("pack://application:,,,/Common;component/Icons/GpioPinUnallocSelected.png", UriKind.Absolute));
            }
            else if (IsSelected)
            {
                returnImage = new BitmapImage(new Uri("pack://application:,,,/Common;component/Icons/GpioPinSelected.png", UriKind.Absolute));
            }
            else
            {
                returnImage = new BitmapImage(new Uri("pack://application:,,,/Common;component/Icons/GpioPin.png", UriKind.Absolute));
            }

            return returnImage;
        }
        private void RefreshPresets()
        {
            if (presetSelectionHelper != null)
            {
                presetSelectionHelper.RefreshPresets();
            }
        }
        /// <summary>
        /// The index guard covers a stored type that has no string, where the index is -1 and
        /// indexing PinTypes would throw.
        /// </summary>
        private bool IsLogicInputApplicable()
        {
            bool isLogicInputSelected = false;

            if (selectedPinTypeIndex >= 0 && PinTypes[selectedPinTypeIndex] == "Logic Input")
            {
                isLogicInputSelected = true;
            }

            return isLogicInputSelected;
        }

        /// <summary>
        /// Returns false without sending when the device has no communication manager.
        /// </summary>
        private bool SendCommand(IRCommand irobj)
        {
            bool commandSentStatus = false;

            if (CommunicationManager != null)
            {
                commandSentStatus = CommunicationManager.SendCommand(irobj);
            }

            return commandSentStatus;
        }

        /// <summary>
        /// Deallocation comes first, so the pin is never left allocated to its previous partition.
        /// </summary>
        private void AllocateToSelectedPartition()
        {
            DeAllocateFromExistingPartition();
            uint activePartitionId = GetActivePartitionId();

            if (!IsDivider)
            {
                Kernel.AllocateGPIOPin(Id, PhysicalRoom.ID, activePartitionId);
            }
            else
            {
                // A divider-bound pin is recorded on the divider through GPIOPinID and is
                // allocated in the Kernel with subroom ID 0.
                RaisePropertyChanged(() => DividerAllocationUpdate);
                Activedivider.GPIOPinID = Id;
                RaisePropertyChanged(() => DividerPinHighStatus);

                Kernel.AllocateGPIOPin(Id, PhysicalRoom.ID, 0);
            }
        }

        private void DeAllocateFromExistingPartition()
        {
            Kernel.DeallocateGPIOPin(Id);
        }

        /// <summary>
        /// Looks up the selected name as a subroom first and then as a divider. "None" matches
        /// neither and gives 0.
        /// </summary>
        private UInt32 GetActivePartitionId()
        {
            Model.Subroom subroom = PhysicalRoom.GetSubroom(PartitionList[selectedPartitionIndex].Name);
            if (subroom != null)
            {
                return subroom.ID;
            }
            else
            {
                foreach (Divider divider in Dividers)
                {
                    if (divider.Name == PartitionList[selectedPartitionIndex].Name)
                    {
                        return divider.ID;
                    }
                }
            }

            return 0;
        }

        /// <summary>
        /// Reverse of GetActivePartitionId: a subroom name, else a divider name, else an empty
        /// string, which matches no list entry.
        /// </summary>
        private string GetPartitionFromId(UInt32 partitionID)
        {
            Subroom subroom = PhysicalRoom.GetSubroom(partitionID);
            if (subroom != null)
            {
                return subroom.Name;
            }
            else
            {
                foreach (Divider divider in Dividers)
                {
                    if (divider.ID == partitionID)
                    {
                        return divider.Name;
                    }
                }
            }
            return "";
        }
        /// <summary>
        /// Strings not in the list fall back to Open Collector Output.
        /// </summary>
        private EGPIOPinType GetCurrentPinType()
        {
            switch (SelectedPinType)
            {
                case "Open Collector Output":
                    return EGPIOPinType.Open_Collector_Output;
                case "Powered Logic Output":
                    return EGPIOPinType.Powered_Logic_Output;
                case "Logic Input":
                    return EGPIOPinType.Logic_Input;
                default:
                    return EGPIOPinType.Open_Collector_Output;
            }
        }

        /// <summary>
        /// The empty-string default makes PinTypes.IndexOf return -1 in RestoreState.
        /// </summary>
        private string ToPinTypeString(EGPIOPinType gPIOPinType)
        {
            switch (gPIOPinType)
            {
                case EGPIOPinType.Open_Collector_Output:
                    return "Open Collector Output";
                case EGPIOPinType.Powered_Logic_Output:
                    return "Powered Logic Output";
                case EGPIOPinType.Logic_Input:
                    return "Logic Input";
                default:
                    return "";
            }
        }

        /// <summary>
        /// Rebuilds the list and keeps the user's choice when it survives. The current entry is
        /// remembered before the list is replaced. The choice is then re-selected by equality, or
        /// the list falls back to "None" through the setter, which reallocates.
        /// </summary>
        private void RefreshPartitionList()
        {
            string NONE = "None";
            PartitionNameBundle rememberUserSelection;
            if (selectedPartitionIndex >= 0)
            {
                // When no list exists yet, as during RestoreState, "None" is remembered instead.
                if (partitionList?.Count > 0)
                    rememberUserSelection = partitionList[selectedPartitionIndex];
                else
                    rememberUserSelection = StringConverters.ToPartitionNameBundle(NONE);
            }
            else
            {
                rememberUserSelection = StringConverters.ToPartitionNameBundle(NONE);
            }

            partitionList = new PartitionBundleList() { StringConverters.ToPartitionNameBundle(NONE) };
            if (IsLogicInput)
            {
                // The true flag marks the divider entries; they are offered only when the pin is a
                // Logic Input.
                partitionList = partitionList.Concat(StringConverters.ToPartitionNameBundle(AtomicPartitionList).Concat(StringConverters.ToPartitionNameBundle(DividerList, true)));
            }
            else
            {
                partitionList = partitionList.Concat(StringConverters.ToPartitionNameBundle(AtomicPartitionList));
            }
            // Example: a Logic Input pin on a divider becomes an output pin. The divider is no
            // longer listed, so the index becomes 0 and the pin is moved to "None" in the Kernel.
            if (partitionList.Contains(rememberUserSelection))
            {
                SelectedPartitionIndex = partitionList.IndexOf(rememberUserSelection);
            }
            else
            {
                SelectedPartitionIndex = 0;
            }
        }
        /// <summary>
        /// Collects the audio configurations that can serve as presets for the selected subroom. It
        /// returns an empty list when the selection is blank, "None" or not a subroom, or when no
        /// subroom has configs.
        /// </summary>
        private IList<Config> PopulatePresets()
        {
            IList<Config> configs = new List<Config>();
            if (string.IsNullOrWhiteSpace(SelectionPartitionName) || (SelectionPartitionName.ToLower() == "none"))
            {
                return configs;
            }
            List<Tuple<string, double, double, int, bool, bool>> presetItems = new List<Tuple<string, double, double, int, bool, bool>>();
            List<Subroom> subrooms = Kernel.GetFirstPhysicalRoom().GetSubroomsLeftToRight();
            List<Subroom> atomicRooms = Kernel.GetFirstPhysicalRoom().GetAtomicSubroomList();
            List<Divider> dividers = Kernel.GetFirstPhysicalRoom().GetAllDividersLeftToRight();
            // Each tuple holds name, left X, right X, ID, an atomic-subroom flag and a divider
            // flag. "All" and "None" are added with -2 and -1 in every numeric slot.
            List<Tuple<string, double, double, int, bool, bool>> combined = new List<Tuple<string, double, double, int, bool, bool>>
                {
                    new Tuple<string, double, double, int, bool, bool>(Common.Properties.Resources.All, -2d, -2d, -2, false, false),
                    new Tuple<string, double, double, int, bool, bool>(Common.Properties.Resources.None, -1d, -1d, -1, false, false)
                };

            foreach (Subroom subroom in subrooms.Where(x => x.IsAvailable))
            {
                combined.Add(new Tuple<string, double, double, int, bool, bool>(subroom.Name, subroom.TopLeft.X, subroom.BottomRight.X, Convert.ToInt32(subroom.ID), atomicRooms.Contains(subroom), false));
            }

            foreach (Divider divider in dividers)
            {
                combined.Add(new Tuple<string, double, double, int, bool, bool>(divider.Name, divider.TopLeft.X, divider.BottomRight.X, Convert.ToInt32(divider.ID), false, true));
            }

            // Orders entries by left X, then right X, then ID; the first non-zero comparison
            // decides, and full equality gives 0.
            combined.Sort((x, y) =>
            {
                var compares = new[]
                {
                        x.Item2.CompareTo(y.Item2),
                        x.Item3.CompareTo(y.Item3),
                        x.Item4.CompareTo(y.Item4)
                };
                return compares.Where(n => n != 0).FirstOrDefault();
            });

            // Selected Room
            foreach (Subroom room in subrooms.Where(x => x.Name == SelectionPartitionName))
            {
                // Keeps non-divider entries that start at the room's left edge, or that start
                // before its right edge and end at or beyond it. Example: for a room spanning
                // 0–100, entries 0–50 and 50–150 qualify, and 100–200 does not.
                presetItems.AddRange(combined.FindAll(x => x.Item2 == room.TopLeft.X && !x.Item6 ||
                                                         x.Item2 < room.BottomRight.X && x.Item3 >= room.BottomRight.X && !x.Item6));
            }

            // No overlapping subroom means no presets.
            if (presetItems.Count == 0)
            {
                return configs;
            }

            List<AudioConfiguration> configList = new List<AudioConfiguration>();
            IList<Config> allConfigs = new List<Config>();
            // Gathers every subroom's audio configs so that each name can be resolved to one
            // shared Config instance.
            foreach (Subroom theRoom in subrooms)
            {
                configList.AddRange(Kernel.GetFirstPhysicalRoom().GetSubroom(theRoom.Name).AudioConfigs.Values.ToList());
            }
            foreach (AudioConfiguration config in configList)
            {
                allConfigs.Add(config);
            }

            if (allConfigs.Count > 0)
            {
                foreach (Tuple<string, double, double, int, bool, bool> presetItem in presetItems)
                {
                    foreach (KeyValuePair<uint, AudioConfiguration> config in Kernel.GetFirstPhysicalRoom().GetSubroom(presetItem.Item1).AudioConfigs)
                    {
                        // The name match ignores case, and the first config with the name in
                        // allConfigs is used, whichever subroom it came from.
                        List<Config> list = new List<Config>(allConfigs.Where(x => x.Name.ToLower() == config.Value.Name.ToLower()));
                        if (list != null && list.Count > 0)
                        {
                            configs.Add(list[0]);
                        }
                    }
                }
            }
            return configs;
        }
        /// <summary>
        /// True only when a communication manager exists and reports a connection.
        /// </summary>
        private bool AreWeOnline()
        {
            bool isOnline = false;

            if (CommunicationManager != null && CommunicationManager.IsConnected())
            {
                isOnline = true;
            }

            return isOnline;
        }

        /// <summary>
        /// Both output types share one header, while Logic Input uses its own. An unknown type
        /// index gives an empty header.
        /// </summary>
        private string GetTriggerCommandHeaderString()
        {
            string actionsHeader = "";

            if (selectedPinTypeIndex >= 0)
            {
                if (PinTypes[selectedPinTypeIndex] == "Open Collector Output" ||
                    PinTypes[selectedPinTypeIndex] == "Powered Logic Output")
                {
                    actionsHeader = Resources.OpenCollectorPoweredLogicOutputActionsString;
                }
                else if (PinTypes[selectedPinTypeIndex] == "Logic Input")
                {
                    actionsHeader = Resources.LogicInputTriggerCommandsString;
                }
            }

            return actionsHeader;
        }

        /// <summary>
        /// Looks up the GPIOHigh or GPIOLow action bound to this pin in the current config and
        /// sends it. The follow-up query then makes the shown state reflect the device's actual
        /// result.
        /// </summary>
        private void HandlePinStateChange(bool runHigh)
        {
            EEventType eventType = runHigh ? EEventType.GPIOHigh : EEventType.GPIOLow;

            CCommand command = CurrentConfig.GetEventActionCmd(eventType, gPIOPin.ID);
            RunMacroCommand(command);
            QueryOnlineState();
        }

        /// <summary>
        /// Skipped for unallocated pins. Otherwise it builds a GetValue request for the pin's
        /// location and hands it to AddForTracking; the answer comes back as a SetValue handled by
        /// IncomingCmdHandler.
        /// </summary>
        private void QueryOnlineState()
        {
            if (!IsNonePartition)
            {
                CGetValue commandToRun = new CGetValue
                {
                    LocationID = gPIOPin.RoomRObj.LocationID
                };

                // Node 1 of the location carries the pin's object ID.
                commandToRun.LocationID.IDNode[1].ObjectID = gPIOPin.RoomRObj.LocationID.IDNode[1].ObjectID;
                commandToRun.PropertyID = CGPIOPin.PinState_PropertyID;
                commandToRun.PropertyTypeID = (byte)Constants.EDataType.Byte;
                // A four-byte value buffer is sent with the request.
                commandToRun.ValueArrayLength = 4;
                commandToRun.ValueArray = new byte[4];

                AddForTracking(commandToRun);
            }
        }

        private void ApplyNameChangeToPin(string tempString)
        {
            if (gPIOPin.Name != tempString)
            {
                Kernel.RenameGPIOPin(gPIOPin, tempString);
                RaisePropertyChanged(() => Name);
            }
        }

        /// <summary>
        /// Decodes the stored binary action into a protocol command before tracking it. A null
        /// action or a failed decode is logged and shown to the user as an error.
        /// </summary>
        private void RunMacroCommand(CCommand binary)
        {
            if (binary != null && Common.Helpers.Decoder.CommandDecoder(binary)?.Item2 is IRCommand decoded)
            {
                AddForTracking(decoded);
            }
            else
            {
                // A logging failure is swallowed so that the message box still appears.
                try
                {
                    LoggerService.GetLogger().Error($"[GPIOFlyweight][RunMacroCommand]= Binary command error => {binary?.XCmd}");
                }
                catch (Exception)
                { }

                C1MessageBox.Show(Resources.RunMacroCommandFailedToSend, Resources.Error);
            }
        }
        /// <summary>
        /// Handles only successful SetValue replies whose location equals this pin's location;
        /// every other reply is ignored.
        /// </summary>
        private void IncomingCmdHandler(IRCommand irobj)
        {
            if (irobj.PayloadType == EPayloadType.SetValue)
            {
                CSetValue response = irobj as CSetValue;

                if (response != null && response.SuccessStatus && response.LocationID.Equals(gPIOPin.RoomRObj.LocationID))
                {
                    try
                    {
                        byte returnValueState = (byte)C1Packet.BytesToObject(
                            response.PropertyTypeID, response.ValueArray);

                        // Only the value 1 counts as high; any other byte, such as 0 or 2, gives
                        // false. The backing field is set directly, and the notifications are
                        // raised by hand below.
                        pinState = (returnValueState == 1);

                        // Change the pin state in the kernel
                        Kernel.ChangeGpioPinState(gPIOPin, CurrentPintStateAsInt, KernelManager);

                        RaisePropertyChanged(() => PinState);
                        RaisePropertyChanged(() => IsPinStateOpen);
                        Model.Utilities.MyDebug.WriteLine("GPIOFlyWeight", "IncomingCmdHandler",
                            "Pin status received for =>" + gPIOPin.Name, LogLevel.DEBUG);
                        Model.Utilities.MyDebug.WriteLine("GPIOFlyWeight", "IncomingCmdHandler",
                            "Pin State => " + returnValueState.ToString(), LogLevel.DEBUG);
                        Model.Utilities.MyDebug.WriteLine("GPIOFlyWeight", "IncomingCmdHandler",
                           "Message from stack => " + response.Message, LogLevel.DEBUG);
                    }
                    catch (Exception)
                    {
                        Model.Utilities.MyDebug.WriteLine("GPIOFlyWeight", "IncomingCmdHandler",
                            "Failed to parse incoming packet", LogLevel.ERROR);
                    }
                    // Called after both successful and failed parsing of a matching reply.
                    CallBackFromStack(irobj);
                }
            }
        }

        /// <summary>
        /// Restores the saved model state into the backing fields without running the setters.
        /// </summary>
        private void RestoreState()
        {
            // The type index is restored first, because IsLogicInput decides whether the partition
            // list built next includes dividers.
            selectedPinTypeIndex = PinTypes.IndexOf(ToPinTypeString(gPIOPin.PinType));
            // Find the room ID for the gpio

            if (IsAdvancedRoomMode)
            {
                // A pin stored against a subroom is found by that subroom's name; a divider pin
                // has subroom ID 0, so its entry is looked up through the divider that holds its
                // pin ID.
                selectedPartitionIndex = PartitionList.IndexOf(GetPartitionFromId(gPIOPin.SubroomID));
                if (selectedPartitionIndex == -1)
                {
                    Divider divider = PhysicalRoom.GetDividerUsingGPIOPin(gPIOPin.ID);

                    if (divider != null && divider.ID != 0)
                    {
                        selectedPartitionIndex = PartitionList.IndexOf(divider.Name);
                    }
                    else
                    {
                        selectedPartitionIndex = 0;
                    }
                }
            }
            else
            {
                // Simple mode only asks whether the stored subroom is listed: if it is, allocation
                // is on and the index is 1, otherwise it is off and the index is 0.
                if (PartitionList.IndexOf(GetPartitionFromId(gPIOPin.SubroomID)) != -1)
                {
                    allocateGpioForSimpleRoom = true;
                    selectedPartitionIndex = 1;
                }
                else
                {
                    allocateGpioForSimpleRoom = false;
                    selectedPartitionIndex = 0;
                }
            }

            // Online, the state is read from the device; offline, any non-zero stored state counts
            // as high.
            if (isOnline)
            {
                QueryOnlineState();
            }
            else
            {
                pinState = (gPIOPin.PinState != 0);
            }
        }

        //Configuration change to update any preset configuration
        internal void ObserveConfigChange(uint subroomID, uint configID)
        {
            // Only a pin allocated to the subroom whose config changed updates its reference
            // preset.
            if (!IsNonePartition && !IsDivider)
            {
                if (GetActivePartitionId() == subroomID)
                {
                    PresetSelectionHelper.SetReferencePreset(configID);
                }
            }
        }

        /// <summary>
        /// Base disposal runs first. An online instance then stops listening for high-priority
        /// incoming commands, and the preset helper is disposed if one exists.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            if (IsOnline)
            {
                CommunicationManager.UnsubscribeToIncomingCommands(
                    CommandSubscriptionType.HighPriority, ComEventSubscriptionId);
            }
            if (presetSelectionHelper != null)
            {
                presetSelectionHelper.Dispose();
            }
        }
        #endregion Methods
    }
}
