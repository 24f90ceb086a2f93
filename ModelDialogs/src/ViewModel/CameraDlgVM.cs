/*
 * Backs the camera settings dialog. It picks a kernel by edit mode, fills linked room, partition
 * and preset lists from that kernel, and builds one CameraPropsVM editor per camera once a preset
 * is chosen. Setting Kernel starts a chain: each selection setter fills the next list and selects
 * an entry in it, and the preset setter ends in Init, which rebuilds the editors. In runtime mode
 * the lists hold only running partitions and their running preset, and a stack disconnect closes
 * the dialog window. The constructor seeds the ID fields before it sets Kernel, so the chain can
 * reselect the dialog's own room, partition and preset.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using Common;
using Common.Enumerations;
using Common.Helpers;
using Common.Interfaces;
using Model;
using Model.Interfaces;
using RmrProtocol_V10;
using ViewModelSupport;
using EEditMode = RoomRWrappers.Interfaces.EEditMode;

namespace ModelDialogs.ViewModel
{
    public class CameraDlgVM : ViewModelBase
    {
        /// <summary>
        /// The room the dialog was opened for. Names, the partition combination, the Config lookup
        /// in SelectedConfig and every editor use this object, not the room picked in RoomList.
        /// </summary>
        private readonly PhysicalRoom _physRoom;

        /// <summary>
        /// Read only by IsRoomContextVisible.
        /// </summary>
        private readonly EActiveProduct _activeProduct;

        private CameraPropsVM selectedCameraPropsVM;

        private Kernel _kernel;
        /// <summary>
        /// The constructor seeds these and the selection setters overwrite them. When a list is
        /// refilled, its ID decides which entry is reselected.
        /// </summary>
        private uint _roomID;
        private uint _subroomID;
        private uint _configID;

        private RoomContextItem _selectedRoom;
        private RoomContextItem _selectedSubroom;
        private PartitionCombination _PartitionCombination;
        private RoomContextItem _selectedConfig;
        private Config _Config;
        private ICommand cameraAssignmentCommand;
        private ICommand _closeCommand;

        /// <summary>
        /// CameraDlgVM c'tor
        /// </summary>
        public CameraDlgVM(IKernelManager kernelMgr,
                           ICommandConsumer commandConsumer,
                           PhysicalRoom physRoom,
                           uint subroomID,
                           Config config,
                           EActiveProduct activeProduct,
                           EEditMode editMode)
        {
            RoomList = new System.Collections.ObjectModel.ObservableCollection<RoomContextItem>();
            SubroomList = new System.Collections.ObjectModel.ObservableCollection<RoomContextItem>();
            ConfigList = new System.Collections.ObjectModel.ObservableCollection<RoomContextItem>();

            KernelMgr = kernelMgr;
            CommandConsumer = commandConsumer;
            _physRoom = physRoom;
            _roomID = physRoom.ID;
            _subroomID = subroomID;
            // Assigning Config also copies its ID into ConfigID, so the next line repeats that
            // step. This seeded ConfigID is what PopulateConfigList later tries to reselect.
            Config = config;
            ConfigID = Config.ID;
            EditMode = editMode;
            _activeProduct = activeProduct;

            // Must come last, because the Kernel setter runs the whole room, partition, preset and
            // editor chain, which reads EditMode, KernelMgr, _physRoom and the IDs assigned above.
            // Runtime mode uses the running values' kernel; other modes use the active kernel.
            if (EditMode == EEditMode.Runtime)
                Kernel = KernelMgr.RunningValuesWrapper.TheKernel;
            else
                Kernel = KernelMgr.ActiveKernelWrapper.TheKernel;
        }

        #region IDisposable
        /// <summary>
        /// Removes the disconnect handler that Init adds in runtime mode, then disposes every
        /// editor in parallel before the base cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (EditMode == EEditMode.Runtime)
            {
                KernelMgr.CommMgr.StackDisconnectEvt -= CommMgr_StackDisconnectEvt;
            }

            CameraCollection?.AsParallel().ForAll(x =>
            {
                x.Dispose();
            });

            base.Dispose(disposing);
        }
        #endregion

        /// <summary>
        /// Raised by the camera assignment command. The sender is the list of camera property
        /// objects with the selected camera's first, and the event args are null.
        /// </summary>
        public event EventHandler ShowCameraAssignment;

        public CameraPropsVM SelectedCameraPropsVM
        {
            get
            {
                return selectedCameraPropsVM;
            }
            set
            {
                selectedCameraPropsVM = value;
                RaisePropertyChanged("SelectedCameraPropsVM");
            }
        }
        /// <summary>
        /// Each Init replaces the whole list rather than editing it in place. It is null until the
        /// first Init, which is why its users check for null.
        /// </summary>
        public IList<CameraPropsVM> CameraCollection { get; private set; }

        /// <summary>
        /// KernelManager
        /// </summary>
        public IKernelManager KernelMgr { get; }

        /// <summary>
        /// The setter refills RoomList at once, so replacing the kernel reselects room, partition
        /// and preset and rebuilds the editors.
        /// </summary>
        public Kernel Kernel
        {
            get
            {
                return _kernel;
            }
            private set
            {
                _kernel = value;
                PopulateRoomList();
            }
        }

        public string RoomName
        {
            get
            {
                return _physRoom.Name;
            }
        }
        public string PartitionName
        {
            get
            {
                // Looked up in the dialog's own room by the current SubroomID, so it follows
                // partition changes.
                return _physRoom.GetSubroom(_subroomID).Name;
            }
        }
        public string PresetName
        {
            get
            {
                return Config.Name;
            }
        }

        /// <summary>
        /// True only for the TimpNR product in Normal edit mode; runtime mode and other products
        /// hide the room context choice.
        /// </summary>
        public bool IsRoomContextVisible
        {
            get
            {
                return (_activeProduct == EActiveProduct.TimpNR
                    && EditMode == EEditMode.Normal);
            }
        }

        /// <summary>
        /// Physical Room ID
        /// </summary>
        public uint RoomID
        {
            get
            {
                return _roomID;
            }
            // Recomputes PartitionCombination before announcing the change. It does not refill
            // SubroomList; SelectedRoom does that.
            set
            {
                _roomID = value;
                UpdatePartitionCombination();
                RaisePropertyChanged("RoomID");
            }
        }

        /// <summary>
        /// Subroom ID
        /// </summary>
        public uint SubroomID
        {
            get
            {
                return _subroomID;
            }
            // Also recomputes PartitionCombination, which looks up the partition with this ID in
            // the dialog's own room.
            set
            {
                _subroomID = value;
                UpdatePartitionCombination();
                RaisePropertyChanged("SubroomID");
            }
        }

        /// <summary>
        /// Config ID
        /// </summary>
        public uint ConfigID
        {
            get
            {
                return _configID;
            }
            set
            {
                _configID = value;
                RaisePropertyChanged("ConfigID");
            }
        }

        /// <summary>
        /// Collection of available rooms
        /// </summary>
        public System.Collections.ObjectModel.ObservableCollection<RoomContextItem> RoomList
        {
            get;
        }

        /// <summary>
        /// Collection of available subrooms in the currently active physical room
        /// </summary>
        public System.Collections.ObjectModel.ObservableCollection<RoomContextItem> SubroomList
        {
            get;
        }

        /// <summary>
        /// Collection of available configs for the currently active subroom
        /// </summary>
        public System.Collections.ObjectModel.ObservableCollection<RoomContextItem> ConfigList
        {
            get;
        }

        /// <summary>
        /// Currently selected Room
        /// </summary>
        public RoomContextItem SelectedRoom
        {
            get { return _selectedRoom; }
            // A null assignment is stored and stops there: no change notice and no refill of
            // SubroomList.
            set
            {
                _selectedRoom = value;
                if (_selectedRoom != null)
                {
                    RoomID = _selectedRoom.ID;
                    RaisePropertyChanged("SelectedRoom");

                    // update subroom list after new physical room was selected
                    PopulateSubroomList(RoomID);
                }
            }
        }

        /// <summary>
        /// Currently selected Subroom
        /// </summary>
        public RoomContextItem SelectedSubroom
        {
            get { return _selectedSubroom; }
            // A null value, as when PopulateSubroomList lists nothing, is stored without notice
            // and leaves ConfigList and the editors as they were.
            set
            {
                _selectedSubroom = value;
                if (_selectedSubroom != null)
                {
                    SubroomID = _selectedSubroom.ID;
                    RaisePropertyChanged("SelectedSubroom");

                    // update config list after new subroom was selected
                    PopulateConfigList(RoomID, SubroomID);
                }
            }
        }

        public PartitionCombination PartitionCombination
        {
            get
            {
                return _PartitionCombination;
            }

            set
            {
                _PartitionCombination = value;
                RaisePropertyChanged("PartitionCombination");
            }
        }

        public RoomContextItem SelectedConfig
        {
            get { return _selectedConfig; }
            // Takes the Config object from the dialog's own room, not from Kernel, and then runs
            // Init, so every preset change rebuilds all camera editors. If the partition is
            // missing, Config becomes null and ConfigID keeps the value assigned just before.
            set
            {
                _selectedConfig = value;
                if (_selectedConfig != null)
                {
                    ConfigID = _selectedConfig.ID;
                    Config = _physRoom.GetSubroom(SubroomID)?.GetAudioConfiguration(ConfigID);

                    RaisePropertyChanged("SelectedConfig");
                    Init();
                }
            }
        }

        public Config Config
        {
            get { return _Config; }
            // A null value leaves ConfigID unchanged; a non-null config keeps ConfigID in step
            // with it.
            set
            {
                _Config = value;
                if (_Config != null)
                {
                    ConfigID = _Config.ID;
                }
            }
        }

        public EEditMode EditMode { get; }

        public ICommandConsumer CommandConsumer { get; }

        /// <summary>
        /// Is DCM box visible
        /// </summary>
        public bool IsAdvancedRoomMode
        {
            get
            {
                // OperationMode is compared as a raw ulong against the AdvancedRoom enum value.
                return (Kernel.OperationMode == (ulong)EOperationMode.AdvancedRoom);
            }
        }

        public bool NoCamerasAvailable
        {
            get
            {
                // Derived from the current selection, not from the size of CameraCollection.
                return (SelectedCameraPropsVM == null);
            }
        }

        /// <summary>
        /// Rebuilds RoomList from Kernel's physical rooms and then selects one; SelectedRoom then
        /// refills the partition list. Does nothing when Kernel is null.
        /// </summary>
        private void PopulateRoomList()
        {
            if (Kernel != null)
            {
                RoomList.Clear();

                foreach (var room in Kernel.GetPhysicalRoomList())
                {
                    RoomList.Add(new RoomContextItem(room.Name, room.ID, false));
                }

                // On the first pass from the constructor RoomID holds the dialog's room, so that
                // room is chosen; the first room only if the kernel lacks it.
                RoomContextItem contextItem = FindRoomContextItemByID(RoomList, RoomID);
                if (contextItem != null)
                {
                    SelectedRoom = contextItem;
                }
                else
                {
                    SelectedRoom = RoomList.First();
                }
            }
        }

        /// <summary>
        /// Refills SubroomList with the available partitions of the given room, left to right. In
        /// runtime mode a partition is listed only if it also appears among the active partitions.
        /// If no partition is active, the list stays empty and the selection, presets and editors
        /// are left untouched.
        /// </summary>
        private void PopulateSubroomList(uint physRoomID)
        {
            if (Kernel != null)
            {
                SubroomList.Clear();

                List<Tuple<Subroom, AudioConfiguration>> activeInfo = null;
                if (EditMode == EEditMode.Runtime)
                {
                    // Get running combinations of selected physical room
                    activeInfo = KernelMgr.RunningValuesWrapper.GetActivePartitions();
                    if (activeInfo == null || activeInfo.Count < 1)
                    {
                        // only fill list with running partitions!
                        return;
                    }
                }

                // An unknown room ID leaves the list empty, and FirstOrDefault is not reached, so
                // the selection stays.
                var physicalRoom = Kernel.GetPhysicalRoom(physRoomID);
                if (physicalRoom != null)
                {
                    foreach (Subroom subroom in physicalRoom.GetSubroomsLeftToRight())
                    {
                        Tuple<Subroom, AudioConfiguration> subroomInActiveInfo = null;

                        // only show enabled subrooms
                        if (EditMode == EEditMode.Runtime && activeInfo != null && subroom.IsAvailable)
                        {
                            subroomInActiveInfo = GetActiveSubroomFromActiveInfo(activeInfo, subroom.ID);
                        }

                        // In runtime mode an unavailable partition also skips here, because its
                        // active entry is looked up only for available partitions.
                        if (EditMode == EEditMode.Runtime && subroomInActiveInfo == null)
                        {
                            // only show runnning partitions!
                            continue;
                        }

                        // only show subrooms that are enabled
                        if (subroom.IsAvailable)
                        {
                            SubroomList.Add(new RoomContextItem(subroom.Name, subroom.ID, false));
                        }
                    }

                    // The partition held in SubroomID stays selected while it is still listed;
                    // otherwise the first entry is chosen, or none if nothing was listed.
                    RoomContextItem contextItem = FindRoomContextItemByID(SubroomList, SubroomID);
                    if (contextItem != null)
                    {
                        SelectedSubroom = contextItem;
                    }
                    else
                    {
                        SelectedSubroom = SubroomList.FirstOrDefault();
                    }
                }
            }
        }

        /// <summary>
        /// Returns the first entry whose partition has the given ID, skipping entries with a null
        /// partition; returns null when none matches.
        /// </summary>
        private static Tuple<Subroom, AudioConfiguration> GetActiveSubroomFromActiveInfo(
            List<Tuple<Subroom, AudioConfiguration>> activeInfo,
            uint subroomID)
        {
            foreach (Tuple<Subroom, AudioConfiguration> curSubroomInfo in activeInfo)
            {
                if (curSubroomInfo.Item1 != null && curSubroomInfo.Item1.ID == subroomID)
                {
                    return curSubroomInfo;
                }
            }

            return null;
        }

        /// <summary>
        /// Linear search that returns the first item with a matching ID, or null. With duplicate
        /// IDs the earliest item wins.
        /// </summary>
        private RoomContextItem FindRoomContextItemByID(
            System.Collections.ObjectModel.ObservableCollection<RoomContextItem> collection,
            uint id)
        {
            foreach (var rci in collection.AsEnumerable())
            {
                if (rci.ID == id)
                {
                    return rci;
                }
            }

            return null;
        }

        /// <summary>
        /// Builds PartitionCombination from the symbols that the selected partition's horizontal
        /// extent covers. The partition is looked up in Kernel under the ID of the dialog's own
        /// room, not RoomID. A missing room or partition leaves the previous combination in place.
        /// </summary>
        private void UpdatePartitionCombination()
        {
            PhysicalRoom physicalRoom = Kernel.GetPhysicalRoom(_physRoom.ID);
            if (physicalRoom == null)
            {
                return;
            }

            Subroom subroom = physicalRoom.GetSubroom(SubroomID);
            if (subroom == null)
            {
                return;
            }

            // TopLeft and BottomRight are in Millimeters.
            // We need subroom symbols e.g. 'A','B','AB' etc.
            // MM / 50 tells us the amount of symbols/SLeds that are in this subroom

            int startPos, count;

            // Left-wall example: TopLeft.X 0 and BottomRight.X 250 give count (200 / 50) - 1 = 3,
            // so indices 0 to 3, which is four symbols.
            if (subroom.TopLeft.X == 0)
            {
                startPos = 0;
                count = ((int)(subroom.BottomRight.X - subroom.TopLeft.X - 50) / 50) - 1;
            }
            else
            {
                // need to substract 50, because right to the wall there is always free space (50mm).
                startPos = ((int)((subroom.TopLeft.X - 50) / 50));
                // Example further right: TopLeft.X 300 and BottomRight.X 500 give startPos 250 /
                // 50 = 5 and count (200 / 50) - 1 = 3, so indices 5 to 8.
                count = ((int)(subroom.BottomRight.X - subroom.TopLeft.X) / 50) - 1;
            }

            // maxPos is inclusive. A negative count, as for a left-wall partition 50 wide ((0 /
            // 50) - 1 = -1), gives an empty symbol list. Every index up to maxPos must exist in
            // ExtConstants.SubroomSymbols.
            int maxPos = startPos + count;
            List<string> subroomSymbols = new List<string>();

            while (startPos <= maxPos)
            {
                subroomSymbols.Add(ExtConstants.SubroomSymbols[startPos++]);
            }

            PartitionCombination = new PartitionCombination(subroomSymbols, subroom);
        }

        /// <summary>
        /// Refills ConfigList with the given partition's presets and selects one; SelectedConfig
        /// then rebuilds the editors. Normal mode lists every preset, while runtime mode lists at
        /// most the preset that the partition is running. Each item is flagged when its ID equals
        /// the partition's DefaultAudioConfigID.
        /// </summary>
        private void PopulateConfigList(uint physRoomID, uint subroomID)
        {
            if (Kernel != null)
            {
                ConfigList.Clear();

                var physicalRoom = Kernel.GetPhysicalRoom(physRoomID);
                if (physicalRoom != null)
                {
                    // Get running combinations of selected physical room
                    List<Tuple<Subroom, AudioConfiguration>> activeInfo = null;
                    if (EditMode == EEditMode.Runtime)
                    {
                        activeInfo = KernelMgr.RunningValuesWrapper.GetActivePartitions();
                        // As in PopulateSubroomList, having no active partitions leaves the
                        // cleared list and the current selection as they are.
                        if (activeInfo == null || activeInfo.Count < 1)
                        {
                            // only fill list with running config!
                            return;
                        }
                    }

                    var subroom = physicalRoom.GetSubroom(subroomID);
                    if (subroom != null)
                    {
                        // in Online edit mode get the Config interesting for the camera dialog
                        Tuple<Subroom, AudioConfiguration> subroomInActiveInfo = null;
                        if (EditMode == EEditMode.Runtime && activeInfo != null)
                        {
                            subroomInActiveInfo = GetActiveSubroomFromActiveInfo(activeInfo, subroom.ID);
                        }

                        // Stays 0 when the partition is not active or has no running preset; then
                        // only a preset with ID 0 could be listed.
                        uint activeConfigID = 0;
                        if (EditMode == EEditMode.Runtime && subroomInActiveInfo != null)
                        {
                            if (subroomInActiveInfo.Item2 != null)
                            {
                                activeConfigID = subroomInActiveInfo.Item2.ID;
                            }
                        }

                        foreach (var config in subroom.GetAudioConfigurationList())
                        {
                            if (EditMode == EEditMode.Runtime)
                            {
                                // show only the running config!

                                if (config.ID != activeConfigID)
                                {
                                    continue;
                                }

                                ConfigList.Add(new RoomContextItem(config.Name,
                                                                   config.ID,
                                                                   config.ID == subroom.DefaultAudioConfigID));

                                // The running preset is listed once, and the loop ends at the
                                // first match.
                                break;
                            }
                            else
                            {
                                // show all configs
                                ConfigList.Add(new RoomContextItem(config.Name,
                                                                   config.ID,
                                                                   config.ID == subroom.DefaultAudioConfigID));
                            }
                        }// foreach config

                        // The seeded or last ConfigID is reselected if it is still listed;
                        // otherwise the first entry is chosen.
                        RoomContextItem contextItem = FindRoomContextItemByID(ConfigList, ConfigID);
                        if (contextItem != null)
                        {
                            SelectedConfig = contextItem;
                        }
                        else
                        {
                            SelectedConfig = ConfigList.First();
                        }
                    }// subroom != null
                }//physicalRoom != null
            }// Kernel != null
        }

        /// <summary>
        /// Disposes the previous editors in parallel, then creates one CameraPropsVM for each
        /// camera in Kernel. Each editor is bound to the dialog's room, the selected partition ID
        /// and the current Config. Cameras are not filtered by room or partition. The first editor,
        /// if any, becomes the selection.
        /// </summary>
        private void Init()
        {
            CameraCollection?.AsParallel().ForAll(x =>
            {
                x.Dispose();
            });

            CameraCollection = new List<CameraPropsVM>();

            foreach (CameraProps camProps in Kernel.GetAllCameraPropObj())
            {
                CameraCollection.Add(
                    new CameraPropsVM(
                        _physRoom,
                        SubroomID,
                        Config,
                        camProps,
                        Kernel,
                        EditMode,
                        CommandConsumer,
                        KernelMgr));
            }

            RaisePropertyChanged("CameraCollection");
            RaisePropertyChanged("NoCamerasAvailable");

            if (CameraCollection.Count > 0)
            {
                SelectedCameraPropsVM = CameraCollection.First();
            }

            // In runtime mode each Init adds the disconnect handler, and Dispose removes it.
            if (EditMode == EEditMode.Runtime)
            {
                KernelMgr.CommMgr.StackDisconnectEvt += CommMgr_StackDisconnectEvt;
            }
        }

        /// <summary>
        /// Runs on the comm stack's event, so the close is passed to the UI dispatcher. It closes
        /// the open CameraSettingsDlg window if one is found, and ignores userInitiated.
        /// </summary>
        private void CommMgr_StackDisconnectEvt(bool userInitiated)
        {
            UIServices.DispatcherExecute(
                delegate ()
                {
                    var window = UIServices.GetWindow(typeof(View.CameraSettingsDlg));

                    if (window != null)
                    {
                        window.Close();
                    }
                },
                System.Windows.Threading.DispatcherPriority.Normal);
        }

        public void SetActiveCamera(uint cameraID)
        {
            // Matched by the camera's ModelID. An unknown ID, or no editors because Init never
            // ran, leaves the selection as it was.
            var cam = CameraCollection?.FirstOrDefault(x => x.CameraProps.ModelID == cameraID);

            if (cam != null)
            {
                SelectedCameraPropsVM = cam;
            }
        }

        /// <summary>
        /// Created on first read and cached. CanExecuteCameraAssignment always returns true, so the
        /// command is always enabled.
        /// </summary>
        public ICommand CameraAssignmentCommand
        {
            get
            {
                if (cameraAssignmentCommand == null)
                {
                    cameraAssignmentCommand = new RelayCommand(
                        param => ShowCameraAssignmentDlg(),
                        param => CanExecuteCameraAssignment());
                }

                return cameraAssignmentCommand;
            }
        }

        private bool CanExecuteCameraAssignment()
        {
            return true;
        }

        private void ShowCameraAssignmentDlg()
        {
            // Sorting descending on the bool puts the selected camera's props first, because true
            // sorts after false. The sort is stable, so the other cameras keep their collection
            // order. With no subscriber, the list is not built at all.
            ShowCameraAssignment?.Invoke(
                (CameraCollection ?? new List<CameraPropsVM>()).Select(x => x.CameraProps)
                    .OrderByDescending(x => x == SelectedCameraPropsVM.CameraProps)
                    .ToList(), null);

        }

        /// <summary>
        /// Cached like CameraAssignmentCommand. The command parameter is expected to be the dialog
        /// window.
        /// </summary>
        public ICommand CloseCommand
        {
            get
            {
                if (_closeCommand == null)
                {
                    _closeCommand = new RelayCommand(param => CloseCommandHandler(param));
                }

                return _closeCommand;
            }

        }

        private void CloseCommandHandler(
          object obj)
        {
            // A parameter that is not a Window is ignored.
            System.Windows.Window dlg = obj as System.Windows.Window;

            if (dlg != null)
            {
                dlg.Close();
            }
        }
    }
}
