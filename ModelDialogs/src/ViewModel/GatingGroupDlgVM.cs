/*
 * Backs a dialog for editing the gating groups of one room partition and preset. The user picks
 * room, partition and preset from cascading lists built from a kernel model. The constructor
 * chooses either the running-values kernel (Runtime edit mode) or the active kernel. Assigning
 * Kernel fills the room list, and each selection setter fills the next list and selects an item in
 * it, so one assignment runs through room, partition and preset to the child GatingGroupsPropsVM.
 * RoomContextItem is the list entry type, and PartitionCombination pairs a partition with the
 * symbols of the grid slots it spans.
 */
using Common.Enumerations;
using Common.Interfaces;
using Model;
using Model.Interfaces;
using RmrProtocol_V10;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using ViewModelSupport;
using EEditMode = RoomRWrappers.Interfaces.EEditMode;

namespace ModelDialogs.ViewModel
{
    public class GatingGroupDlgVM : ViewModelBase, Common.Interfaces.INavigate
    {
        /// <summary>
        /// Order matters here: the ID fields, Config, EditMode and _activeProduct are all set
        /// before Kernel, because the Kernel setter starts the selection cascade. That cascade
        /// reads SubroomID and ConfigID to reselect the given partition and preset, reads EditMode
        /// to filter the lists and passes _activeProduct to the child view model. _roomID and
        /// _subroomID are written to their fields rather than through the properties, since those
        /// setters call UpdatePartitionCombination, which dereferences Kernel and would throw while
        /// it is still null.
        /// </summary>
        public GatingGroupDlgVM(IKernelManager kernelMgr, ICommandConsumer commandConsumer, PhysicalRoom physRoom,
            uint subroomID, Config config, EActiveProduct activeProduct, EEditMode editMode)
        {
            RoomList = new ObservableCollection<RoomContextItem>();
            SubroomList = new ObservableCollection<RoomContextItem>();
            ConfigList = new ObservableCollection<RoomContextItem>();
            KernelMgr = kernelMgr;
            CommandConsumer = commandConsumer;
            _physRoom = physRoom;
            _roomID = physRoom.ID;
            _subroomID = subroomID;
            Config = config;
            ConfigID = Config.ID;

            EditMode = editMode;
            _activeProduct = activeProduct;
            // Runtime mode edits the running values, so all lists and lookups come from the
            // running-values kernel; every other mode uses the active kernel.
            if (EditMode == EEditMode.Runtime)
            {
                Kernel = KernelMgr.RunningValuesWrapper.TheKernel;
            }
            else
            {
                Kernel = KernelMgr.ActiveKernelWrapper.TheKernel;
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Need to call the base class Dispose().
            base.Dispose(disposing);
        }


        #region Private members

        private readonly PhysicalRoom _physRoom;
        private readonly EActiveProduct _activeProduct;
        private GatingGroupsPropsVM _gatingGroupPropsVM;

        // kernel can be either active kernel or running kernel (for edit)

        #endregion Private members

        #region Public Properties

        public GatingGroupsPropsVM GatingGrpPropsVM
        {
            get { return _gatingGroupPropsVM; }
        }

        public IKernelManager KernelMgr { get; }

        private Kernel _kernel;
        public Kernel Kernel
        {
            get { return _kernel; }
            // Every assignment rebuilds the room list and, through the selection setters, the
            // partition list, the preset list and the child view model.
            private set { _kernel = value; PopulateRoomList(); }
        }

        public string RoomName
        {
            get { return _physRoom.Name; }
        }

        public string PartitionName
        {
            get { return _physRoom.GetSubroom(_subroomID).Name; }
        }

        public string PresetName
        {
            get { return Config.Name; }
        }

        public bool IsRoomContextVisible
        {
            // The room context is shown only for TimpNR in Normal edit mode.
            get { return _activeProduct == EActiveProduct.TimpNR && EditMode == EEditMode.Normal; }
        }

        public bool HasGatingGroups
        {
            get { return ContainsGatingGroups(); }
        }

        /// <summary>
        /// SelectedSubroom and SelectedConfig are dereferenced without a null check, so both must
        /// already be set when HasGatingGroups is read.
        /// </summary>
        private bool ContainsGatingGroups()
        {
            // Looks up the current room, partition and preset in the selected kernel. The last
            // line returns false unless physRoom and subroom both exist.
            var physRoom = Kernel.GetPhysicalRoom(RoomID);
            var subroom = physRoom?.GetSubroom(SelectedSubroom.ID);
            var config = subroom?.GetAudioConfiguration(SelectedConfig.ID);
            return physRoom != null && subroom != null && physRoom.GetGatingGroupsForSubroom(subroom.ID).Any();
        }

        private uint _roomID;
        public uint RoomID
        {
            get { return _roomID; }
            // Each change recomputes PartitionCombination before notifying, and that computation
            // needs a non-null Kernel.
            set
            {
                _roomID = value;
                UpdatePartitionCombination();
                RaisePropertyChanged("RoomID");
            }
        }

        private uint _subroomID;
        public uint SubroomID
        {
            get { return _subroomID; }
            set
            {
                _subroomID = value;
                UpdatePartitionCombination();
                RaisePropertyChanged("SubroomID");
            }
        }

        private uint _configID;
        public uint ConfigID
        {
            get { return _configID; }
            set
            {
                _configID = value;
                RaisePropertyChanged("ConfigID");
            }
        }

        public ObservableCollection<RoomContextItem> RoomList { get; }
        public ObservableCollection<RoomContextItem> SubroomList { get; }
        public ObservableCollection<RoomContextItem> ConfigList { get; }

        RoomContextItem _selectedRoom;
        public RoomContextItem SelectedRoom
        {
            get { return _selectedRoom; }
            // A null value is stored but triggers nothing else: no ID update, no notification and
            // no list rebuild. A non-null room updates RoomID and rebuilds the partition list,
            // which in turn selects a partition and rebuilds the presets.
            set
            {
                _selectedRoom = value;
                if (_selectedRoom != null)
                {
                    RoomID = _selectedRoom.ID;
                    RaisePropertyChanged("SelectedRoom");
                    RaisePropertyChanged("HasGatingGroups");
                    PopulateSubroomList(RoomID);
                }
            }
        }

        RoomContextItem _selectedSubroom;
        public RoomContextItem SelectedSubroom
        {
            get { return _selectedSubroom; }
            set
            {
                // As with rooms, a null partition is stored without updating SubroomID or the
                // preset list.
                _selectedSubroom = value;
                if (_selectedSubroom != null)
                {
                    SubroomID = _selectedSubroom.ID;
                    RaisePropertyChanged("SelectedSubroom");
                    RaisePropertyChanged("HasGatingGroups");
                    // Presets are listed for the selected room.
                    PopulateConfigList(RoomID, SubroomID);
                }
            }
        }

        private PartitionCombination _PartitionCombination;
        public PartitionCombination PartitionCombination
        {
            get { return _PartitionCombination; }
            set
            {
                _PartitionCombination = value;
                RaisePropertyChanged("PartitionCombination");
            }
        }

        RoomContextItem _selectedConfig;
        public RoomContextItem SelectedConfig
        {
            get { return _selectedConfig; }
            set
            {
                // The child GatingGroupsPropsVM is created on the first non-null preset selection
                // and only retargeted after that, so it keeps its identity across selection
                // changes. It is addressed by the constructor room _physRoom together with the
                // selected partition and preset IDs.
                _selectedConfig = value;
                if (_selectedConfig != null)
                {
                    ConfigID = _selectedConfig.ID;
                    RaisePropertyChanged("SelectedConfig");

                    if (GatingGrpPropsVM == null)
                    {
                        _gatingGroupPropsVM = new GatingGroupsPropsVM(KernelMgr, CommandConsumer, _physRoom.ID, SubroomID, ConfigID, EditMode, _activeProduct);
                    }
                    else
                    {
                        GatingGrpPropsVM.UpdateTarget(_physRoom, SubroomID, ConfigID);
                    }
                }
            }
        }

        Config _Config;
        public Config Config
        {
            get { return _Config; }
            set
            {
                // Keeps ConfigID in step with the assigned preset; a null value leaves ConfigID
                // unchanged.
                _Config = value;
                if (_Config != null)
                {
                    ConfigID = _Config.ID;
                }
            }
        }

        public EEditMode EditMode { get; }
        public ICommandConsumer CommandConsumer { get; }

        public bool IsAdvancedRoomMode
        {
            get
            {
                // OperationMode is stored as a ulong, so the enum value is cast before comparing.
                return (Kernel.OperationMode == (ulong)EOperationMode.AdvancedRoom);
            }
        }

        #endregion Public Properties

        #region Private methods
        /// <summary>
        /// Rebuilds the room list from the kernel and reselects the room whose ID matches RoomID,
        /// falling back to the first room. The fallback uses First, so the kernel must contain at
        /// least one room, or InvalidOperationException is thrown. Setting SelectedRoom continues
        /// the cascade into partitions and presets.
        /// </summary>
        private void PopulateRoomList()
        {
            if (Kernel != null)
            {
                RoomList.Clear();

                foreach( var room in Kernel.GetPhysicalRoomList())
                {
                    RoomList.Add(new RoomContextItem(room.Name, room.ID));
                }

                var selectedItem = FindRoomContextItemByID(RoomList, RoomID);
                if (selectedItem != null)
                {
                    SelectedRoom = selectedItem;
                }
                else
                {
                    SelectedRoom = RoomList.First();
                }
            }
        }

        /// <summary>
        /// In Runtime mode the list holds only available partitions that appear in the
        /// running-values active partition list. If that list is null or empty, the method returns
        /// after clearing, which leaves SubroomList empty and SelectedSubroom unchanged. In other
        /// modes every available partition is listed, in left-to-right order.
        /// </summary>
        private void PopulateSubroomList(uint physRoomID)
        {
            if (Kernel != null)
            {
                SubroomList.Clear();

                List<Tuple<Subroom, AudioConfiguration>> runningValuesActiveInfo = null;
                if (EditMode == EEditMode.Runtime)
                {
                    runningValuesActiveInfo = KernelMgr.RunningValuesWrapper.GetActivePartitions();
                    if (runningValuesActiveInfo == null || runningValuesActiveInfo.Count < 1)
                        return;
                }

                var physicalroom = Kernel.GetPhysicalRoom(physRoomID);
                if (physicalroom != null)
                {
                    foreach (var subroom in physicalroom.GetSubroomsLeftToRight())
                    {
                        Tuple<Subroom, AudioConfiguration> matchingActiveInfo = null;
                        if (EditMode == EEditMode.Runtime && runningValuesActiveInfo != null && subroom.IsAvailable)
                        {
                            matchingActiveInfo = GetActiveSubroomFromActiveInfo(runningValuesActiveInfo, subroom.ID);
                        }

                        // for edit running values, add active rooms only.
                        if (EditMode == EEditMode.Runtime && matchingActiveInfo == null)
                        {
                            continue;
                        }

                        if (subroom.IsAvailable)
                        {
                            SubroomList.Add(new RoomContextItem(subroom.Name, subroom.ID));
                        }
                    }
                    // Reselects the partition matching SubroomID, so a partition chosen earlier is
                    // kept after a room change if the new room has a partition with the same ID.
                    var selectedItem = FindRoomContextItemByID(SubroomList, SubroomID);
                    if (selectedItem != null)
                    {
                        SelectedSubroom = selectedItem;
                    }
                    else
                    {
                        // No partition is selected if none qualified, for example in running-values
                        // mode when none of this room's partitions is active.
                        SelectedSubroom = SubroomList.FirstOrDefault();
                    }
                }
            }
        }

        /// <summary>
        /// Linear search that returns the first tuple whose partition has the given ID, skipping
        /// tuples with a null partition; returns null when none matches.
        /// </summary>
        private static Tuple<Subroom, AudioConfiguration> GetActiveSubroomFromActiveInfo(List<Tuple<Subroom, AudioConfiguration>> activeInfo, uint subroomID)
        {
            foreach (var tuple in activeInfo)
            {
                if (tuple.Item1 != null && tuple.Item1.ID == subroomID)
                {
                    return tuple;
                }
            }
            return null;
        }

        /// <summary>
        /// Matches on ID only, so the bracketed display name of a default item does not affect
        /// lookup; returns the first match, or null.
        /// </summary>
        private RoomContextItem FindRoomContextItemByID(ObservableCollection<RoomContextItem> collection, uint id)
        {
            foreach (var item in collection)
            {
                if (item.ID == id)
                    return item;
            }
            return null;
        }

        /// <summary>
        /// Builds PartitionCombination for the current partition by mapping its horizontal span
        /// onto grid slots 50 units wide and collecting the symbol for each slot from
        /// ExtConstants.SubroomSymbols. Returns without changing anything when the room or the
        /// partition is not found in the kernel.
        /// </summary>
        private void UpdatePartitionCombination()
        {
            var physRoom = Kernel.GetPhysicalRoom(_physRoom.ID);
            if (physRoom == null)
            {
                return;
            }

            var subroom = physRoom.GetSubroom(SubroomID);
            if (subroom == null)
            {
                return;
            }

            int startPos;
            int positionCount;
            // Worked numbers: TopLeft.X 0 and BottomRight.X 150 give startPos 0 and positionCount
            // (100/50)-1 = 1, so slots 0 and 1. TopLeft.X 150 and BottomRight.X 250 give startPos
            // 100/50 = 2 and positionCount (100/50)-1 = 1, so slots 2 and 3. The casts truncate,
            // and every resulting index must lie within SubroomSymbols.
            if (subroom.TopLeft.X == 0)
            {
                startPos = 0;
                positionCount = ((int)(subroom.BottomRight.X - subroom.TopLeft.X - 50) / 50) - 1;
            }
            else
            {
                startPos = (int)((subroom.TopLeft.X - 50) / 50);
                positionCount = ((int)(subroom.BottomRight.X - subroom.TopLeft.X) / 50) - 1;
            }

            // endPos is inclusive, so positionCount + 1 symbols are added.
            int endPos = startPos + positionCount;
            var partitions = new List<string>();
            while (startPos <= endPos)
            {
                partitions.Add(ExtConstants.SubroomSymbols[startPos++]);
            }

            PartitionCombination = new PartitionCombination(partitions, subroom);
        }

        /// <summary>
        /// Rebuilds the preset list for one partition. In Runtime mode only the preset that the
        /// running values report as active for this partition is listed, and the method returns
        /// after clearing if there is no active info. Other modes list every preset. The
        /// partition's default preset is flagged so that its name shows in brackets.
        /// </summary>
        private void PopulateConfigList(uint physRoomID, uint subroomID)
        {
            if (Kernel != null)
            {
                ConfigList.Clear();

                var physicalroom = Kernel.GetPhysicalRoom(physRoomID);
                if (physicalroom != null)
                {
                    List<Tuple<Subroom, AudioConfiguration>> runningValuesActiveInfo = null;
                    if (EditMode == EEditMode.Runtime)
                    {
                        runningValuesActiveInfo = KernelMgr.RunningValuesWrapper.GetActivePartitions();
                        if (runningValuesActiveInfo == null || runningValuesActiveInfo.Count < 1)
                            return;
                    }

                    var subroom = physicalroom.GetSubroom(subroomID);
                    if (subroom != null)
                    {
                        Tuple<Subroom, AudioConfiguration> matchingActiveInfo = null;
                        if (EditMode == EEditMode.Runtime && runningValuesActiveInfo != null)
                        {
                            matchingActiveInfo = GetActiveSubroomFromActiveInfo(runningValuesActiveInfo, subroom.ID);
                        }

                        // activeConfigID stays 0 outside Runtime mode, and also when no active
                        // entry or no active preset is found; it is read only in Runtime mode.
                        uint activeConfigID = 0;
                        if (EditMode != EEditMode.Runtime || matchingActiveInfo != null)
                        {
                            if (matchingActiveInfo != null && matchingActiveInfo.Item2 != null)
                            {
                                activeConfigID = matchingActiveInfo.Item2.ID;
                            }
                        }

                        // for edit running values, add the active config only.
                        foreach (var config in subroom.GetAudioConfigurationList())
                        {
                            if (EditMode == EEditMode.Runtime)
                            {
                                if (config.ID == activeConfigID)
                                {
                                    ConfigList.Add(new RoomContextItem(config.Name, config.ID, config.ID == subroom.DefaultAudioConfigID));
                                    // Stops after the first preset that carries the active ID.
                                    break;
                                }
                            }
                            else
                            {
                                ConfigList.Add(new RoomContextItem(config.Name, config.ID, config.ID == subroom.DefaultAudioConfigID));
                            }
                        }
                        var selectedItem = FindRoomContextItemByID(ConfigList, ConfigID);
                        if (selectedItem != null)
                        {
                            SelectedConfig = selectedItem;
                        }
                        else
                        {
                            // Falls back to the first preset, and First throws on an empty list,
                            // for example in Runtime mode when no preset of the partition has the
                            // active ID.
                            SelectedConfig = ConfigList.First();
                        }

                    }
                }
            }
        }

        #endregion Private methods

        #region INavigate related
        /// <summary>
        /// Only the Gating_SpecifyGroup view is forwarded, and only once the child view model
        /// exists, which means after a preset has been selected; all other calls are ignored.
        /// </summary>
        public void NavigateTo(Common.Enumerations.ViewType viewType, params object[] payload)
        {
            if (viewType == Common.Enumerations.ViewType.Gating_SpecifyGroup && GatingGrpPropsVM != null)
            {
                GatingGrpPropsVM.NavigateTo(viewType, payload);
            }
        }
        #endregion
    }

    /// <summary>
    /// List entry for the room, partition and preset selectors, holding a display name, an ID and
    /// whether the item is the default.
    /// </summary>
    public class RoomContextItem
    {
        public RoomContextItem(string name, uint id, bool isDefault = false)
        {
            Name = name;
            ID = id;
            IsDefault = isDefault;
        }

        private string _name = string.Empty;
        public string Name
        {
            get
            {
                // For example, a default preset named Lecture displays as [Lecture], while _name
                // keeps the raw name.
                if (IsDefault)
                {
                    return string.Format("[{0}]", _name);
                }
                else
                {
                    return _name;
                }
            }
            private set
            {
                _name = value;
            }
        }

        public uint ID { get; private set; }

        public bool IsDefault { get; private set; }
    }

    public class PartitionCombination
    {
        public PartitionCombination(List<string> partitionLetters, Subroom subroom)
        {
            PartitionSubroom = subroom;
            PartitionLetters = partitionLetters;
        }

        public List<string> PartitionLetters { get; }

        public Subroom PartitionSubroom { get; }

        /// <summary>
        /// Shows the partition's name when it is non-empty; otherwise falls back to
        /// object.ToString, which returns the type's full name.
        /// </summary>
        public override string ToString()
        {

            if (PartitionSubroom != null && PartitionSubroom.Name.Length > 0)
            {
                return PartitionSubroom.Name;
            }

            return base.ToString();
          
        }
    }
}
