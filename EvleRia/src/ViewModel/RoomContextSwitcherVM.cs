/*
 * Keeps a three-level selection (physical room, then partition, then configuration) over whichever
 * kernel the current kernel type selects: the project kernel or the live running-values kernel.
 * Setting KernelType swaps Kernel. The Kernel setter refills RoomList, and selecting a room
 * refills SubroomList. Selecting a partition refills ConfigList, and selecting a different
 * configuration raises RoomContextChangedEvent. RoomID and SubroomID are kept across refills so
 * the previous selection can be found again by ID, and their setters rebuild PartitionCombination.
 * The commands either open modal dialogs seeded with the current IDs, or post a NavCommandPayload
 * to NavCommandEvent on the WPF dispatcher for a listener to act on.
 */
using System;
using System.Linq;
using System.Windows;
using Model;
using Model.Interfaces;
using Common;
using System.Collections.Generic;
using Common.Enumerations;
using ViewModelSupport;
using System.Collections.ObjectModel;
using System.Windows.Threading;
using System.Windows.Input;
using ModelDialogs.View;
using ModelDialogs.ViewModel;
using EvleRia.View;
using EvleRia.Enumerations;
using TNGPIOConfig.ViewModels;
using TNGPIOConfig.Views;
using Common.Interfaces;
using EvleRia.NavigationModel;
using TNConfigurationView.View;
using RmrProtocol_V10;
using EEditMode = RoomRWrappers.Interfaces.EEditMode;

namespace EvleRia.ViewModel
{
    public class RoomContextSwitcherVM : ViewModelBase, IRoomContext
    {
        /// <summary>
        /// RoomContextChangedEvent is raised by SendChangeNotification in two cases: when
        /// SelectedConfig moves to a different non-null item, and when the current kernel reports a
        /// device replacement. ContextChangedEvent is raised only by RefreshRooms. NavCommandEvent
        /// is raised only from the queued dispatcher actions of the configuration, partition and
        /// room commands.
        /// </summary>
        public delegate void RoomContextChangedDelegate();
        public delegate void NavCommandDelegate(NavCommandPayload payload);
        public delegate void ContextChangedDelegate();
        public event RoomContextChangedDelegate RoomContextChangedEvent;
        public event NavCommandDelegate NavCommandEvent;
        public event ContextChangedDelegate ContextChangedEvent;

        /// <summary>
        /// Normal for the project and unknown kernel types, Runtime for the live kernel; only the
        /// KernelType setter assigns it.
        /// </summary>
        EEditMode _editMode;

        public EEditMode EditMode
        {
            get { return _editMode; }
            // IsChannelNameVisible is derived from this value, so it is re-notified here; no
            // change notification is raised for EditMode itself.
            private set { _editMode = value;
                RaisePropertyChanged(nameof(IsChannelNameVisible));
            }
        }

        /// <summary>
        /// Exposed as the interface, but the constructor takes the concrete manager so it can
        /// subscribe to its stack connect and disconnect events.
        /// </summary>
        public ICommunicationManager CommunicationManager { get; }
        readonly IKernelManager _kernelMgr;
        EKernelType _kernelType;
        Model.Kernel _kernel;
        /// <summary>
        /// These IDs outlive the item lists: each Populate method clears its list, refills it, and
        /// then looks the stored ID up again to restore the selection.
        /// </summary>
        uint _roomID;
        uint _subroomID;
        uint _configID;
        bool _isRoomVisible;
        bool _isSubroomVisible;
        bool _isconfigVisible;
        bool _isGPIOStandAloneVisible;

        RoomContextItem _selectedRoom;
        PhysicalRoom _slectedPhysicalRoom;
        RoomContextItem _selectedSubroom;
        RoomContextItem _selectedConfig;

        /// <summary>
        /// The three collections are created once here and afterwards only cleared and refilled, so
        /// bindings to RoomList, SubroomList and ConfigList keep the same instances. Kernel stays
        /// null and the lists stay empty until KernelType is set to a value different from its
        /// current one.
        /// </summary>
        public RoomContextSwitcherVM(IKernelManager kernelMgr, TNCommMgr.TNCommunicationManager communicationManager)
        {
            this._kernelMgr = kernelMgr;
            this.CommunicationManager = communicationManager;

            communicationManager.StackConnectEvt += CommunicationManager_StackConnectEvt;
            communicationManager.StackDisconnectEvt += CommunicationManager_StackDisconnectEvt;

            RoomList = new ObservableCollection<RoomContextItem>();
            SubroomList = new ObservableCollection<RoomContextItem>();
            ConfigList = new ObservableCollection<RoomContextItem>();
        }



        /// <summary>
        /// Both stack handlers only re-notify IsLiveControlVisible, which asks the communication
        /// manager for the connection state on each read.
        /// </summary>
        private void CommunicationManager_StackDisconnectEvt(bool userInitiated)
        {
            RaisePropertyChanged(nameof(IsLiveControlVisible));
        }

        private void CommunicationManager_StackConnectEvt(bool connectionSuccessful, IDiscoveryDeviceInfo deviceInfo, TNCommMgr.TNCommunicationManager.ConnectionErrorType connError)
        {
            RaisePropertyChanged(nameof(IsLiveControlVisible));
        }



        public IKernelManager KernelMgr => _kernelMgr;
        public EKernelType KernelType
        {
            get { return _kernelType; }
            set
            {
                // Assigning the current type again does nothing at all; RefreshKernel is the path
                // that re-reads the kernel for an unchanged type.
                if (value != _kernelType)
                {
                    // _kernelType is stored before Kernel is assigned, because assigning Kernel
                    // refills the lists, and PopulateSubroomList and PopulateConfigList filter on
                    // KernelType. With the live type they then show only active partitions and the
                    // active configuration. EditMode is set only after that refill.
                    _kernelType = value;
                    switch (_kernelType)
                    {
                        case EKernelType.Project:
                            // This reads the wrapper directly, without the HaveActiveKernelWrapper
                            // check that RefreshKernel makes first.
                            Kernel = KernelMgr.ActiveKernelWrapper.TheKernel;
                            EditMode = EEditMode.Normal;
                            break;
                        case EKernelType.Live:
                            Kernel = KernelMgr.RunningValuesWrapper.TheKernel;
                            EditMode = EEditMode.Runtime;
                            break;
                        case EKernelType.Unknown:
                            Kernel = null;
                            EditMode = EEditMode.Normal;
                            break;
                    }

                    // These visibility properties are computed from KernelType and have no
                    // setters, so the change must be announced here.
                    RaisePropertyChanged(nameof(IsRoomMenuVisible));
                    RaisePropertyChanged("IsSubroomMenuVisible");
                    RaisePropertyChanged("IsConfigMenuVisible");
                    RaisePropertyChanged(nameof(IsSingleConfigVisible));
                    RaisePropertyChanged(nameof(IsMultiConfigsVisible));
                }
            }
        }

        /// <summary>
        /// A device replacement first notifies room-context listeners, then rebuilds the partitions
        /// of the current RoomID, and finally rebuilds the room list, which reselects a room by
        /// RoomID.
        /// </summary>
        private void Kernel_DeviceReplaceEvt()
        {
            SendChangeNotification();
            RefreshSubrooms();
            RefreshRooms();
        }


        public Model.Kernel Kernel
        {
            get { return _kernel; }
            private set
            {
                // kernelChange is taken before the field is overwritten. Assigning the same kernel
                // again therefore only unsubscribes and resubscribes the handler, without
                // refilling the lists.
                bool kernelChange = _kernel != value;
                // The handler is removed from the old kernel before the swap and added to the new
                // one after it, so only the current kernel can trigger Kernel_DeviceReplaceEvt,
                // and at most once per event.
                if (_kernel != null)
                { _kernel.DeviceReplaceEvt -= Kernel_DeviceReplaceEvt; }

                _kernel = value;

                // With no kernel, only the room, partition and configuration visibility flags are
                // cleared; the lists and the stored IDs keep their previous contents.
                if (_kernel == null)
                    ClearIsVisible();
                else if (kernelChange)
                {
                    PopulateRoomList();
                }

                if (_kernel != null)
                { _kernel.DeviceReplaceEvt += Kernel_DeviceReplaceEvt; }
            }
        }

        public uint RoomID
        {
            get { return _roomID; }
            set
            {
                // The partition labels are rebuilt on every assignment, even when the ID is
                // unchanged. The rebuild uses the SubroomID stored at that moment, which may still
                // belong to the previous room until the partition list is refilled.
                _roomID = value;
                UpdatePartitionCombination();
                RaisePropertyChanged("RoomID");

            }
        }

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

        public uint ConfigID
        {
            get { return _configID; }
            set
            {
                // The configuration plays no part in the partition labels, so unlike RoomID and
                // SubroomID this setter does not call UpdatePartitionCombination.
                _configID = value;
                RaisePropertyChanged("ConfigID");
            }
        }

        public ObservableCollection<RoomContextItem> RoomList { get; }

        public ObservableCollection<RoomContextItem> SubroomList { get; }

        public ObservableCollection<RoomContextItem> ConfigList { get; }


        public bool IsRoomVisible
        {
            get { return _isRoomVisible; }
            set { _isRoomVisible = value; RaisePropertyChanged(nameof(IsRoomVisible)); }
        }

        public bool IsRoomMenuVisible
        {
            get { return KernelType == EKernelType.Project; }
        }

        public bool IsSubroomVisible
        {
            // The stored flag is combined with IsAdvancedRoomMode, so the getter returns false
            // whenever there is no kernel or the kernel is not in advanced room mode, whatever was
            // last assigned.
            get { return _isSubroomVisible && IsAdvancedRoomMode; }
            set { _isSubroomVisible = value; RaisePropertyChanged("IsSubroomVisible"); }
        }
        public bool IsSubroomMenuVisible
        {
            get { return KernelType == EKernelType.Project; }
        }

        public bool IsConfigVisible
        {
            get { return _isconfigVisible; }
            set { _isconfigVisible = value; RaisePropertyChanged("IsConfigVisible"); }
        }

        public bool IsGPIOStandAloneVisible
        {
            get { return _isGPIOStandAloneVisible; }
            set { _isGPIOStandAloneVisible = value; RaisePropertyChanged(nameof(IsGPIOStandAloneVisible)); }
        }

        public bool IsConfigMenuVisible
        {
            get { return KernelType == EKernelType.Project; }
        }

        public bool IsSingleRoomVisible { get => true; }
        public bool IsMultiRoomVisible { get => false; }

        /// <summary>
        /// Evaluated on every read. The stack connect and disconnect handlers raise its change
        /// notification.
        /// </summary>
        public bool IsLiveControlVisible => CommunicationManager.IsConnected();

        //--------------------------------------------------------------

        public string SelectedRoomName
        {
            get { if (SelectedRoom != null) { return SelectedRoom.Name; } else return string.Empty; }
        }
        public RoomContextItem SelectedRoom
        {
            get { return _selectedRoom; }
            set
            {
                // Assigning null stores null but raises no notification and leaves RoomID and
                // SelectedPhysicalRoom at their last values. A non-null item updates RoomID and
                // the physical room, and Kernel must be non-null for the lookup. The partition
                // list is refilled only when the item differs from the previous one.
                bool changed = (_selectedRoom != value);
                _selectedRoom = value;
                if (_selectedRoom != null)
                {
                    RoomID = _selectedRoom.ID;
                    // Going through SelectedPhysicalRoom moves the divider and modification
                    // subscriptions to the room that is now selected.
                    SelectedPhysicalRoom = Kernel.GetPhysicalRoom(_selectedRoom.ID);
                    RaisePropertyChanged(nameof(SelectedRoom));
                    RaisePropertyChanged(nameof(SelectedRoomName));
                    if (changed)
                    { PopulateSubroomList(RoomID); }
                }
            }
        }
        public PhysicalRoom SelectedPhysicalRoom
        {
            get { return _slectedPhysicalRoom; }
            set
            {
                // Handlers are detached from the previous room before the swap, so divider changes
                // in rooms that are no longer selected do not refill the partition list.
                // Reassigning the same room detaches and then reattaches them, which leaves a
                // single subscription.
                if (_slectedPhysicalRoom != null)
                {
                    _slectedPhysicalRoom.DividerAdded -= _slectedPhysicalRoom_DividerAdded;
                    _slectedPhysicalRoom.DividerRemoved -= _slectedPhysicalRoom_DividerRemoved;
                    _slectedPhysicalRoom.PhysRoomChangedEvent -= _slectedPhysicalRoom_PhysRoomChangedEvent;
                }
                _slectedPhysicalRoom = value;
                if (_slectedPhysicalRoom != null)
                {
                    _slectedPhysicalRoom.DividerAdded += _slectedPhysicalRoom_DividerAdded;
                    _slectedPhysicalRoom.DividerRemoved += _slectedPhysicalRoom_DividerRemoved;
                    _slectedPhysicalRoom.PhysRoomChangedEvent+=_slectedPhysicalRoom_PhysRoomChangedEvent;
                }
            }
        }
        private void _slectedPhysicalRoom_PhysRoomChangedEvent(uint physRoomID, uint subroomID, uint audioConfigID, PhysicalRoom.PhysRoomModifiedEventType roomModEventType)
        {
            // Only a partial subroom refresh (the running room rebuilt) is handled. Other
            // modification types leave the partition list as it is.
            if( PhysicalRoom.PhysRoomModifiedEventType.PartialSubroomRefresh == roomModEventType)
            {
                PopulateSubroomList(RoomID);
            }
        }
        private void _slectedPhysicalRoom_DividerRemoved(uint DividerID)
        {
            // Adding or removing a divider changes which partitions exist, so the partition list
            // for the current RoomID is rebuilt. The rebuild then reselects SubroomID if it still
            // exists, or otherwise the first partition.
            PopulateSubroomList(RoomID);
        }
        private void _slectedPhysicalRoom_DividerAdded(uint DividerID)
        {
            PopulateSubroomList(RoomID);
        }

        //--------------------------------------------------------------

        public RoomContextItem SelectedSubroom
        {
            get { return _selectedSubroom; }
            set
            {
                // Same pattern as SelectedRoom. A null value is stored silently, while a non-null
                // value sets SubroomID, which rebuilds PartitionCombination. The configuration
                // list is refilled only when the item actually changes.
                bool changed = !(_selectedSubroom == value);
                _selectedSubroom = value;
                if (_selectedSubroom != null)
                {
                    SubroomID = _selectedSubroom.ID;
                    RaisePropertyChanged(nameof(SelectedSubroom));
                    if (changed)
                    {
                        PopulateConfigList(RoomID, SubroomID);
                    }
                }
            }
        }
        public string SelectedSubRoomName
        {
            get { if (_selectedSubroom != null)  { return _selectedSubroom.Name; }  else  return string.Empty; }
        }

        /// <summary>
        /// In live mode PopulateConfigList adds at most the single active configuration, so the
        /// single-configuration view is used; the project kernel lists every configuration.
        /// </summary>
        public bool IsSingleConfigVisible => KernelType == EKernelType.Live;

        public bool IsMultiConfigsVisible => KernelType == EKernelType.Project;

        //--------------------------------------------------------------

        public string SelectedConfigName
        {
            get { if (SelectedConfig != null) { return SelectedConfig.Name; } else return string.Empty; }
        }
        public RoomContextItem SelectedConfig
        {
            get { return _selectedConfig; }
            set
            {
                // The change notification for SelectedConfig is also what ShowGPIO registers on,
                // so an open GPIO dialog follows configuration changes. RoomContextChangedEvent is
                // raised only when the new item differs from the old one.
                bool changed = (_selectedConfig != value);
                _selectedConfig = value;
                if (_selectedConfig != null)
                {
                    ConfigID = _selectedConfig.ID;
                    RaisePropertyChanged(nameof(SelectedConfig));
                    RaisePropertyChanged(nameof(SelectedConfigName));
                    if (changed)
                    { SendChangeNotification(); }
                }
            }
        }
        ///--------------------------------------------------------------
        // Shared
        ///--------------------------------------------------------------
        PartitionCombination _ParPartitionCombination;

        public PartitionCombination PartitionCombination
        {
            get { return _ParPartitionCombination; }
            set
            {
                // Assigned only by UpdatePartitionCombination, which builds a new instance on
                // every room or partition change that resolves to an existing partition.
                _ParPartitionCombination = value;
                RaisePropertyChanged(nameof(PartitionCombination));
            }
        }

        public bool IsChannelNameVisible => EditMode == EEditMode.Normal;
        ///--------------------------------------------------------------

        public bool IsAdvancedRoomMode
        {
            // OperationMode is held as a ulong, so the enum value is cast before the comparison.
            // With no kernel the result is false, which in turn hides the partition selector
            // through IsSubroomVisible.
            get { return _kernel != null && _kernel.OperationMode == (ulong)Common.Enumerations.EOperationMode.AdvancedRoom; }
        }

        /// <summary>
        /// IsGPIOStandAloneVisible is not part of this reset.
        /// </summary>
        public void ClearIsVisible()
        {
            IsRoomVisible = false;
            IsSubroomVisible = false;
            IsConfigVisible = false;
        }

        /// <summary>
        /// Refilling the room list cascades through room selection into the partition and
        /// configuration lists. SelectedRoomName is re-announced because the selection may have
        /// moved to a new item.
        /// </summary>
        public void RefreshRooms()
        {
            PopulateRoomList();
            RaisePropertyChanged("SelectedRoomName");
            ContextChangedEvent?.Invoke();
        }
        public void RefreshSubrooms()
        {
            PopulateSubroomList(RoomID);
        }
        public void RefreshConfigs()
        {
            PopulateConfigList(RoomID, SubroomID);
        }

        public void RefreshKernel()
        {
            // The swap is queued at Background priority, so the method returns before Kernel
            // changes and the lists are refilled later on the UI thread. If the wrapper still
            // holds the same kernel object, nothing is refilled; if the wrapper is missing, Kernel
            // becomes null and the visibility flags are cleared.
            Application.Current.Dispatcher.BeginInvoke(new Action(() =>
            {
                switch (KernelType)
                {
                    case EKernelType.Project:
                        if (KernelMgr.HaveActiveKernelWrapper())
                        { Kernel = KernelMgr.ActiveKernelWrapper.TheKernel; }
                        else
                        { Kernel = null; }
                        break;
                    case EKernelType.Live:
                        if (KernelMgr.HaveRunningValuesWrapper())
                        { Kernel = KernelMgr.RunningValuesWrapper.TheKernel; }
                        else
                        { Kernel = null; }
                        break;

                    // The unknown kernel type, and any other value, leaves no kernel selected.
                    default:
                        Kernel = null;
                        break;
                }
            }), System.Windows.Threading.DispatcherPriority.Background);
        }

        /// <summary>
        /// With an audit payload, only DevAllocVM is told to navigate to the payload's view. The
        /// window is given its data context and shown modally only when no payload is passed.
        /// </summary>
        public void ShowDevices(IAuditIssue navFileAuditPayload = null)
        {
            NewDocumentVM docVM = new NewDocumentVM(this, true);
            DevicesWindow equipmentUC = new DevicesWindow()
            {
                Owner = Application.Current.MainWindow,
                
            };            
            
            // A device reboot started from inside the dialog closes the window that hosts it.
            docVM.DevAllocVM.DeviceRebootInitiatedEvent += (s, e)=>
            {
                equipmentUC.Close();
            };
            
            if (navFileAuditPayload != null)
            {
                docVM.DevAllocVM.NavigateTo(navFileAuditPayload.NavigateViewType, navFileAuditPayload);
            }
            else
            {
                equipmentUC.DataContext = docVM;                
                equipmentUC.ShowDialog();
            }
        }

        /// <summary>
        /// Because payload is a params array, calling this with no arguments passes an empty array
        /// rather than null, which takes the navigation branch. The modal window opens only when
        /// null is passed explicitly.
        /// </summary>
        public void NavigateDeviceSettings(params object [] payload)
        {
            NewDocumentVM docVM = new NewDocumentVM(this, true);
            DevicesWindow equipmentUC = new DevicesWindow()
            {
                Owner = Application.Current.MainWindow
            };
            
            docVM.DevAllocVM.DeviceRebootInitiatedEvent += (s, e) =>
            {
                equipmentUC.Close();
            };
            
            if (payload != null)
            {
                docVM.DevAllocVM.NavigateTo(ViewType.Devices, payload);
            }
            else
            {
                equipmentUC.DataContext = docVM;
                equipmentUC.ShowDialog();
            }
        }

        public void ShowNaming()
        {
            // The naming dialog is built for the current kernel and the Facility channel-name bus,
            // passed as its uint value; ShowDialog blocks until it closes.
            Window namingWin = new NamingDlg(new NamingDlgVM(Kernel, (uint)EChannelNameBus.Facility))
            {
                Owner = Application.Current.MainWindow
            };
            namingWin.ShowDialog();
        }

        public void ShowGatingGroups(IAuditIssue navFileAuditPayload = null)
        {            
            GatingGroupDlg gatingGroupDlg = new GatingGroupDlg();
            // The room, partition and configuration are looked up from the stored IDs, and each
            // lookup result is dereferenced without a null check, so all three must exist in the
            // current kernel.
            PhysicalRoom curPhysRoom = Kernel.GetPhysicalRoom(RoomID);
            Subroom curSubroom = curPhysRoom.GetSubroom(SubroomID);
            Config curConfig = curSubroom.GetAudioConfiguration(ConfigID);

            GatingGroupDlgVM dlgVM;
            
            // An audit payload overrides the partition and configuration: the configuration is
            // taken from the payload's SubroomID and PresetID, and that SubroomID is passed to the
            // dialog instead of the selected one.
            if (navFileAuditPayload != null)
            {
                curConfig = curPhysRoom.GetSubroom(navFileAuditPayload.SubroomID).GetAudioConfiguration(navFileAuditPayload.PresetID);
                dlgVM = new GatingGroupDlgVM(_kernelMgr, CommunicationManager, curPhysRoom, navFileAuditPayload.SubroomID, curConfig, EActiveProduct.TimpNR, EditMode);
            }
            else
            {                
                dlgVM = new GatingGroupDlgVM(_kernelMgr, CommunicationManager, curPhysRoom, SubroomID, curConfig, EActiveProduct.TimpNR, EditMode);
            }
            gatingGroupDlg.DataContext = dlgVM;
            gatingGroupDlg.Owner = Application.Current.MainWindow;
            gatingGroupDlg.ShowDialog();
        }

        public void ShowOutputReferences()
        {
            GlobalOutputReferenceDlg.ShowGlobalOutputReference(_kernelMgr, _kernel);
        }

        public void ShowGPIO(IAuditIssue navFileAuditPayload = null)
        {
            bool skip_ini_load = false;
            // When a device is connected, the GPIO view model is told to skip its ini load.
            if ((CommunicationManager != null) && (CommunicationManager.IsConnected()))
            {
                skip_ini_load = true;
            }
            GPIODiag GPIOWin = new GPIODiag();
            GPIOVM vm = new GPIOVM(Kernel, KernelMgr, CommunicationManager, RoomID, SubroomID, ConfigID, skip_ini_load);
            // While the dialog is open, every SelectedConfig change forwards the current SubroomID
            // and ConfigID to the GPIO view model.
            this.Register(nameof(SelectedConfig), () => vm.ObserveConfigChange(SubroomID, ConfigID));
            // Navigation is skipped when the audit item's final destination is the Device view;
            // the dialog still opens in either case.
            if ((navFileAuditPayload != null) && (navFileAuditPayload.FinalDestinationView != EFileAuditNavigationView.Device))
            {
                vm.NavigateTo(ViewType.GPIO, navFileAuditPayload);
            }

            GPIOWin.DataContext = vm;
            GPIOWin.Owner = Application.Current.MainWindow;
            GPIOWin.ShowDialog();
            // ShowDialog blocks until the window closes, so the view model is disposed only after
            // the user has finished with it.
            vm.Dispose();
        }

        public void ShowLiveControl()
        {
            LiveControlDlg.ShowLiveControl(_kernelMgr, CommunicationManager, RoomID, SubroomID, ConfigID);
        }

        #region - local functions -


        private void SendChangeNotification()
        {
            RoomContextChangedEvent?.Invoke();
        }

        /// <summary>
        /// The list is rebuilt from the kernel's physical rooms in the order the kernel returns
        /// them. The selection is then restored by RoomID, or falls back to the first room, for
        /// which at least one room must exist because First throws on an empty list. For example,
        /// with RoomID 3 and rooms 1 and 3, room 3 is reselected; with rooms 1 and 2, room 1 is
        /// selected and RoomID becomes 1.
        /// </summary>
        private void PopulateRoomList()
        {
            if (Kernel != null)
            {

                RoomList.Clear();
                foreach (PhysicalRoom room in Kernel.GetPhysicalRoomList())
                {
                    RoomList.Add(new RoomContextItem(room.Name, room.ID, false));
                }
                RoomContextItem selectedRoom = FindRoomContextItemByID(RoomList, RoomID);
                if (selectedRoom != null)
                {
                    SelectedRoom = selectedRoom;
                }
                else
                {
                    SelectedRoom = RoomList.First();
                }
            }
        }
        /// <summary>
        /// Partitions are visited left to right, and only available ones are added. In live mode a
        /// partition must also appear among the active partitions. If the live kernel reports no
        /// active partitions, the method returns after the clear, leaving the list empty and the
        /// previous selection in place.
        /// </summary>
        private void PopulateSubroomList(uint physRoomID)
        {
            if (Kernel != null)
            {
                SubroomList.Clear();
                List<Tuple<Model.Subroom, AudioConfiguration>> activePartitions = null;
                if (KernelType == EKernelType.Live)
                {
                    // This expects the running-values wrapper to be a TNRunValuesKernelWrapper;
                    // the as-cast result is used without a null check.
                    activePartitions = (KernelMgr.RunningValuesWrapper as TNModelWrappers.TNRunValuesKernelWrapper).GetActivePartitions();
                    if ((activePartitions == null) || (activePartitions.Count < 1)) return;
                }
                PhysicalRoom room = Kernel.GetPhysicalRoom(physRoomID);
                if (room != null)
                {
                    foreach (Subroom subroom in room.GetSubroomsLeftToRight())
                    {
                        Tuple<Model.Subroom, AudioConfiguration> activeSubroom = null;
                        if ((KernelType == EKernelType.Live) && (activePartitions != null) && (subroom.IsAvailable))
                        {
                            activeSubroom = GetActiveSubroomFromActiveInfo(activePartitions, subroom.ID);
                        }
                        if ((KernelType != EKernelType.Live) || (activeSubroom != null))
                        {
                            if (subroom.IsAvailable)
                            {
                                SubroomList.Add(new RoomContextItem(subroom.Name, subroom.ID, false));
                            }
                        }
                    }
                    RoomContextItem selectedSubroom = FindRoomContextItemByID(SubroomList, SubroomID);
                    if (selectedSubroom != null)
                    {
                        SelectedSubroom = selectedSubroom;
                    }
                    else
                    {
                        // FirstOrDefault yields null when no partition qualifies. SelectedSubroom
                        // then stores null silently and the configuration list is not refilled.
                        SelectedSubroom = SubroomList.FirstOrDefault();
                    }
                }

            }
        }

        /// <summary>
        /// A linear search that returns the first tuple whose partition ID matches, skipping tuples
        /// with a null partition, and returns null when none matches.
        /// </summary>
        private static Tuple<Model.Subroom, AudioConfiguration> GetActiveSubroomFromActiveInfo(List<Tuple<Model.Subroom, AudioConfiguration>> activeInfo, uint subroomID)
        {
            foreach (Tuple<Model.Subroom, AudioConfiguration> info in activeInfo)
            {
                if ((info.Item1 != null) && (info.Item1.ID == subroomID))
                {
                    return info;
                }
            }
            return null;
        }

        private void PopulateConfigList(uint physRoomID, uint subroomID)
        {
            // Every exception raised while refilling is caught and discarded, including First
            // throwing on an empty ConfigList. In that case the list stays empty and the previous
            // SelectedConfig and ConfigID are kept.
            try
            {
                if (Kernel != null)
                {

                    ConfigList.Clear();
                    PhysicalRoom room = Kernel.GetPhysicalRoom(physRoomID);
                    if (room != null)
                    {
                        List<Tuple<Model.Subroom, AudioConfiguration>> activePartitions = null;
                        // As in PopulateSubroomList, a live kernel with no active partitions
                        // leaves the list cleared and the selection unchanged.
                        if (KernelType == EKernelType.Live)
                        {
                            activePartitions = (KernelMgr.RunningValuesWrapper as TNModelWrappers.TNRunValuesKernelWrapper).GetActivePartitions();
                            if ((activePartitions == null) || (activePartitions.Count < 1)) return;
                        }
                        Subroom subroom = room.GetSubroom(subroomID);
                        if (subroom != null)
                        {
                            Tuple<Subroom, AudioConfiguration> activeSubroom = null;
                            if ((KernelType == EKernelType.Live) && (activePartitions != null))
                            {
                                activeSubroom = GetActiveSubroomFromActiveInfo(activePartitions, subroom.ID);
                            }
                            // In live mode this becomes the ID of the active configuration of this
                            // partition. It stays 0 when the partition is not active or its active
                            // tuple carries no configuration, in which case only a configuration
                            // whose ID is 0 could match.
                            uint activeConfigID = 0;
                            if ((KernelType != EKernelType.Live) || (activeSubroom != null))
                            {
                                if (activeSubroom != null)
                                {
                                    if (activeSubroom.Item2 != null)
                                    {
                                        activeConfigID = activeSubroom.Item2.ID;
                                    }
                                }
                            }
                            // In live mode only the active configuration is added, and the loop
                            // stops at it. For example, if the active tuple holds configuration 5
                            // and the partition has configurations 4, 5 and 6, ConfigList ends up
                            // holding only 5. In project mode every configuration is added. The
                            // third constructor argument is true for the partition's default
                            // configuration.
                            foreach (AudioConfiguration aConfig in subroom.GetAudioConfigurationList())
                            {
                                if (KernelType == EKernelType.Live)
                                {
                                    if (aConfig.ID == activeConfigID)
                                    {
                                        ConfigList.Add(new RoomContextItem(aConfig.Name, aConfig.ID, aConfig.ID == subroom.DefaultAudioConfigID));
                                        break;
                                    }
                                }
                                else
                                {
                                    ConfigList.Add(new RoomContextItem(aConfig.Name, aConfig.ID, aConfig.ID == subroom.DefaultAudioConfigID));
                                }
                            }
                            RoomContextItem selectedConfig = FindRoomContextItemByID(ConfigList, ConfigID);
                            if (selectedConfig != null)
                            {
                                SelectedConfig = selectedConfig;
                            }
                            else
                            {
                                SelectedConfig = ConfigList.First();
                            }
                        }
                    }
                }
            }
            catch { };
        }
        /// <summary>
        /// Returns the first item with a matching ID, or null, which the Populate methods treat as
        /// the signal to fall back to the first item.
        /// </summary>
        private RoomContextItem FindRoomContextItemByID(ObservableCollection<RoomContextItem> collection, uint id)
        {
            foreach (RoomContextItem item in collection)
            {
                if (item.ID == id)
                {
                    return item;
                }
            }
            return null;
        }
        #endregion


        #region - Room Configuration -


        /// <summary>
        /// Updates the partition labels and PartitionCombination when room or subroom changes.
        /// </summary>
        private void UpdatePartitionCombination()
        {
            // Returns quietly without touching PartitionCombination when there is no kernel or the
            // stored room or partition no longer exists, so the previous combination stays.
            if (Kernel == null) return;

            //populate labels - loaded when room or subroom selections change
            PhysicalRoom selectedRoom = Kernel.GetPhysicalRoom(RoomID);
            if (selectedRoom == null) return;

            Subroom selectedSubroom = selectedRoom.GetSubroom(SubroomID);
            if (selectedSubroom == null) return;

            int iStartIndex, iEndIndex;

            // The label range comes from the partition's horizontal extent, with integer division
            // after the cast. Starting at X 0 and ending at 150 gives start 0 and end
            // (150-0-50)/50-1 = 1, so labels 0 to 1. Starting at 150 and ending at 250 gives start
            // (150-50)/50 = 2 and end 100/50-1 = 1, so labels 2 to 3.
            if (selectedSubroom.TopLeft.X == 0)
            {
                iStartIndex = 0;
                iEndIndex = (int)(selectedSubroom.BottomRight.X - selectedSubroom.TopLeft.X - 50d) / 50 - 1;
            }
            else
            {
                iStartIndex = (int)((selectedSubroom.TopLeft.X - 50d) / 50d);
                iEndIndex = (int)(selectedSubroom.BottomRight.X - selectedSubroom.TopLeft.X) / 50 - 1;
            }
            // iEndIndex is a count offset rather than an absolute index, so the last label index
            // is the start plus that offset, and each index must lie within
            // ExtConstants.SubroomSymbols.
            int iStopIndex = iStartIndex + iEndIndex;

            List<string> labels = new List<string>();
            while (iStartIndex <= iStopIndex)
            {
                labels.Add(ExtConstants.SubroomSymbols[iStartIndex++]);
            }

            //populate _PartitionCombination
            PartitionCombination = new PartitionCombination(labels, selectedSubroom);
        }

        /// <summary>
        /// Each command is created lazily on first read and then reused. Its execute method
        /// snapshots the current IDs into a NavCommandPayload and posts NavCommandEvent to the
        /// dispatcher at Normal priority, so listeners run after the command returns, with the IDs
        /// as they were when it executed.
        /// </summary>
        private ICommand _renameConfigCommand;
        public ICommand RenameConfigCommand
        {
            get
            {
                if (_renameConfigCommand == null)
                {
                    _renameConfigCommand = new RelayCommand((param) => this.ExecuteRenameConfigCommand(param), (param) => this.CanExecuteRenameConfigCommand(param));
                }
                return _renameConfigCommand;
            }
        }

        private void ExecuteRenameConfigCommand(object e)
        {
            NavCommandPayload payload = new NavCommandPayload(ENavCommand.RenameConfig, RoomID, SubroomID, ConfigID);
            Application.Current.Dispatcher.BeginInvoke(new Action(() => { NavCommandEvent?.Invoke(payload); }), DispatcherPriority.Normal);
        }

        private bool CanExecuteRenameConfigCommand(object e)
        {
            return true;
        }


        private ICommand _resetConfigCommand;
        public ICommand ResetConfigCommand
        {
            get
            {
                if (_resetConfigCommand == null)
                {
                    _resetConfigCommand = new RelayCommand((param) => this.ExecuteResetConfigCommand(param), (param) => this.CanExecuteResetConfigCommand(param));
                }
                return _resetConfigCommand;
            }
        }
        private void ExecuteResetConfigCommand(object e)
        {
            NavCommandPayload payload = new NavCommandPayload(ENavCommand.ResetConfig, RoomID, SubroomID, ConfigID);
            Application.Current.Dispatcher.BeginInvoke(new Action(() => { NavCommandEvent?.Invoke(payload); }), DispatcherPriority.Normal);
        }

        private bool CanExecuteResetConfigCommand(object e)
        {
            return true;
        }

        private ICommand _addConfigCommand;
        public ICommand AddConfigCommand
        {
            get
            {
                if (_addConfigCommand == null)
                {
                    _addConfigCommand = new RelayCommand((param) => this.ExecuteAddConfigCommand(param), (param) => this.CanExecuteAddConfigCommand(param));
                }
                return _addConfigCommand;
            }
        }

        private void ExecuteAddConfigCommand(object e)
        {
            // No configuration exists yet for an add, so the payload carries 0 as its
            // configuration ID.
            NavCommandPayload payload = new NavCommandPayload(ENavCommand.AddConfig, RoomID, SubroomID, 0);
            Application.Current.Dispatcher.BeginInvoke(new Action(() => { NavCommandEvent?.Invoke(payload); }), DispatcherPriority.Normal);
        }

        private bool CanExecuteAddConfigCommand(object e)
        {
            return true;
        }


        private ICommand _cloneConfigCommand;
        public ICommand CloneConfigCommand
        {
            get
            {
                if (_cloneConfigCommand == null)
                {
                    _cloneConfigCommand = new RelayCommand((param) => this.ExecuteCloneConfigCommand(param), (param) => this.CanExecuteCloneConfigCommand(param));
                }
                return _cloneConfigCommand;
            }
        }

        private void ExecuteCloneConfigCommand(object e)
        {
            NavCommandPayload payload = new NavCommandPayload(ENavCommand.CloneConfig, RoomID, SubroomID, ConfigID);
            Application.Current.Dispatcher.BeginInvoke(new Action(() => { NavCommandEvent?.Invoke(payload); }), DispatcherPriority.Normal);
        }

        private bool CanExecuteCloneConfigCommand(object e)
        {
            return true;
        }



        private ICommand _setAsDefaultConfigCommand;
        public ICommand SetAsDefaultConfigCommand
        {
            get
            {
                if (_setAsDefaultConfigCommand == null)
                {
                    _setAsDefaultConfigCommand = new RelayCommand((param) => this.ExecuteSetAsDefaultConfigCommand(param), (param) => this.CanExecuteSetAsDefaultConfigCommand(param));
                }
                return _setAsDefaultConfigCommand;
            }
        }

        private void ExecuteSetAsDefaultConfigCommand(object e)
        {
            NavCommandPayload payload = new NavCommandPayload(ENavCommand.SetConfigAsDefault, RoomID, SubroomID, ConfigID);
            Application.Current.Dispatcher.BeginInvoke(new Action(() => { NavCommandEvent?.Invoke(payload); }), DispatcherPriority.Normal);
        }

        private bool CanExecuteSetAsDefaultConfigCommand(object e)
        {
            return true;
        }


        private ICommand _deleteConfigCommand;
        public ICommand DeleteConfigCommand
        {
            get
            {
                if (_deleteConfigCommand == null)
                {
                    _deleteConfigCommand = new RelayCommand((param) => this.ExecuteDeleteConfigCommand(param), (param) => this.CanExecuteDeleteConfigCommand(param));
                }
                return _deleteConfigCommand;
            }
        }

        private void ExecuteDeleteConfigCommand(object e)
        {
            NavCommandPayload payload = new NavCommandPayload(ENavCommand.DeleteConfig, RoomID, SubroomID, ConfigID);
            Application.Current.Dispatcher.BeginInvoke(new Action(() => { NavCommandEvent?.Invoke(payload); }), DispatcherPriority.Normal);
        }

        private bool CanExecuteDeleteConfigCommand(object e)
        {
            return true;
        }


        private ICommand _renamePartitionCommand;
        public ICommand RenamePartitionCommand
        {
            get
            {
                if (_renamePartitionCommand == null)
                {
                    _renamePartitionCommand = new RelayCommand((param) => this.ExecuteRenamePartitionCommand(param), (param) => this.CanExecuteRenamePartitionCommand(param));
                }
                return _renamePartitionCommand;
            }
        }

        private void ExecuteRenamePartitionCommand(object e)
        {
            // Partition commands carry only the room and partition IDs.
            NavCommandPayload payload = new NavCommandPayload(ENavCommand.RenameSubroom, RoomID, SubroomID);
            Application.Current.Dispatcher.BeginInvoke(new Action(() => { NavCommandEvent?.Invoke(payload); }), DispatcherPriority.Normal);
        }

        private bool CanExecuteRenamePartitionCommand(object e)
        {
            return true;
        }


        private ICommand _ManagePartitionCommand;
        public ICommand ManagePartitionCommand
        {
            get
            {
                if (_ManagePartitionCommand == null)
                {
                    _ManagePartitionCommand = new RelayCommand((param) => this.ExecuteManagePartitionCommand(param), (param) => this.CanExecuteManagePartitionCommand(param));
                }
                return _ManagePartitionCommand;
            }
        }

        private void ExecuteManagePartitionCommand(object e)
        {
            NavCommandPayload payload = new NavCommandPayload(ENavCommand.ManagePartition, RoomID, SubroomID);
            Application.Current.Dispatcher.BeginInvoke(new Action(() => { NavCommandEvent?.Invoke(payload); }), DispatcherPriority.Normal);
        }

        /// <summary>
        /// Managing partitions is allowed only in project mode, the same condition that shows the
        /// partition menu; the other configuration and rename commands can always execute.
        /// </summary>
        private bool CanExecuteManagePartitionCommand(object e)
        {
            if (IsSubroomMenuVisible)
            {
                return true;
            }
            return false;
        }


        private ICommand _renameRoomCommand;
        public ICommand RenameRoomCommand
        {
            get
            {
                if (_renameRoomCommand == null)
                {
                    _renameRoomCommand = new RelayCommand((param) => this.ExecuteRenameRoomCommand(param), (param) => this.CanExecuteRenameRoomCommand(param));
                }
                return _renameRoomCommand;
            }
        }

        private void ExecuteRenameRoomCommand(object e)
        {
            // Room renaming carries only the room ID.
            NavCommandPayload payload = new NavCommandPayload(ENavCommand.RenameRoom, RoomID);
            Application.Current.Dispatcher.BeginInvoke(new Action(() => { NavCommandEvent?.Invoke(payload); }), DispatcherPriority.Normal);
        }

        private bool CanExecuteRenameRoomCommand(object e)
        {
            return true;
        }

        #endregion



        #region - Room Menu -
        /// <summary>
        /// The room-menu commands open their dialogs without an audit payload, so each dialog
        /// starts from the current RoomID, SubroomID and ConfigID.
        /// </summary>
        private RelayCommand _DevicesCommand;
        public ICommand DevicesCommand
        {
            get
            {
                if (_DevicesCommand == null)
                {
                    _DevicesCommand = new RelayCommand((param) => ShowDevices(), (param) => true);
                }
                return _DevicesCommand;
            }
        }

        private RelayCommand _NamingCommand;
        public ICommand NamingCommand
        {
            get
            {
                if (_NamingCommand == null)
                {
                    _NamingCommand = new RelayCommand((param) => ShowNaming(), (param) => true);
                }
                return _NamingCommand;
            }
        }

        private RelayCommand _GatingGroupsCommand;

        public ICommand GatingGroupsCommand
        {
            get
            {
                if (_GatingGroupsCommand == null)
                {
                    _GatingGroupsCommand = new RelayCommand((param) => ShowGatingGroups(), (param) => true);
                }
                return _GatingGroupsCommand;
            }
        }

        private RelayCommand _GPIOCommand;
        public ICommand GPIOCommand
        {
            get
            {
                if (_GPIOCommand == null)
                {
                    _GPIOCommand = new RelayCommand((param) => ShowGPIO(), (param) => true);
                }
                return _GPIOCommand;
            }
        }

        private RelayCommand _LiveControlCommand;
        public ICommand LiveControlCommand
        {
            get
            {
                if (_LiveControlCommand == null)
                {
                    // Live control can execute only while the communication manager reports a
                    // connection; the check runs each time the command's executability is queried.
                    _LiveControlCommand = new RelayCommand((param) => ShowLiveControl(), (param) => CommunicationManager.IsConnected());
                }
                return _LiveControlCommand;
            }
        }

        private RelayCommand _OutputReferenceCommand;
        public ICommand OutputReferenceCommand
        {
            get
            {
                if (_OutputReferenceCommand == null)
                {
                    _OutputReferenceCommand = new RelayCommand((param) => ShowOutputReferences(), (param) => true);
                }
                return _OutputReferenceCommand;
            }
        }
        #endregion



    }
}
