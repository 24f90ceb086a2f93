/*
 * Backs a live-control view for one physical room: it lists the room's macros and scheduled
 * events, offers the subrooms that are both available and part of an active partition, and exposes
 * the selected subroom's audio configurations as presets that can be fired. Macro and timer lists
 * are built once in the constructor from the active kernel. The subroom list is rebuilt from the
 * running-values wrapper whenever a partition preset changes or a GPIO override is reported.
 * Choosing a subroom rebuilds the preset list. Each macro and preset item sends its own run
 * command through the communication manager and shows a message box when sending fails.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;
using ConsolePreferences;
using Common;
using Common.Dialogs;
using Common.Enumerations;
using Common.Interfaces;
using MacroCommandCompiler.ViewModel;
using Model;
using Model.Interfaces;
using RmrProtocol_V10;
using TNConfigurationView.Properties;
using TNConfigurationView.View;
using TNKernelManagerDataTypes.EventLog;
using TNModelWrappers;
using ViewModelSupport;

namespace TNConfigurationView.ViewModel
{
    /// <summary>
    /// Keeps three event subscriptions on the kernel manager and the running-values wrapper from
    /// construction until Dispose, so every instance must be disposed to release them.
    /// </summary>
    public class LiveControlVM : ViewModelBase
    {
        private readonly Kernel _kernel;
        private readonly PhysicalRoom _physRoom;
        private readonly ICommunicationManager _commMgr;
        private readonly IKernelManager _kernelMgr;
        /// <summary>
        /// Subroom to reselect on every rebuild of SubroomList; when it is not active, the first
        /// listed subroom is selected instead.
        /// </summary>
        private readonly uint _initialSubroomID;
        private readonly uint _physRoomID;
        /// <summary>
        /// Cast to the concrete wrapper type to reach its GPIO-override and preset-loaded events;
        /// the cast throws if the manager holds a different wrapper type.
        /// </summary>
        private readonly TNRunValuesKernelWrapper _runValues;

        private List<MacroCommandVM> _macroVMList;
        /// <summary>
        /// Unsorted backing store for AudioConfigVMList, refilled by UpdateAudioConfigVMList.
        /// </summary>
        private ObservableCollection<PresetVM> _audioConfigVMList;
        private List<TimerMacroVM> _timers;
        /// <summary>
        /// Created lazily on the first read of DividerContent and disposed together with this view
        /// model.
        /// </summary>
        private DividerControlUC _dividerContent;
        private readonly ObservableCollection<RoomContextItem> _subroomList;
        private RoomContextItem _selectedSubroom;

        private RelayCommand _runMacroTimerCommand;      
        
        /// <summary>
        /// Order matters: _kernel and _physRoom must be set before PopulateSubroomList, which does
        /// nothing while _kernel is null. Populating also selects a subroom, so the preset list is
        /// already filled when the constructor ends.
        /// </summary>
        public LiveControlVM(IKernelManager kernelMgr, ICommunicationManager commMgr, uint physRoomID, uint subroomID, uint audioConfigID)
        {
            _commMgr = commMgr;
            _kernelMgr = kernelMgr;
            _initialSubroomID = subroomID;
            _physRoomID = physRoomID;
            _audioConfigVMList = new ObservableCollection<PresetVM>();
            _macroVMList = new List<MacroCommandVM>();

            IKernelWrapper kernelWrapper = kernelMgr.ActiveKernelWrapper;
            _runValues = (TNRunValuesKernelWrapper)_kernelMgr.RunningValuesWrapper;
            _runValues.GPIOOverideEvt += _runValues_GPIOOverideEvt;
            _runValues.UpdatedPartitionPresetLoadedEvt += _runValues_UpdatedPartitionPresetLoadedEvt;
            _kernelMgr.PartitionPresetChanged += _kernelMgr_PartitionPresetChanged;
            _kernel = kernelWrapper.TheKernel;
            _physRoom = _kernel.GetPhysicalRoom(physRoomID);
            _subroomList = new ObservableCollection<RoomContextItem>();
            PopulateSubroomList(physRoomID, subroomID);

            // One MacroCommandVM per macro, in the order the room holds them.
            foreach (Macro m in _physRoom.Macros)
            {
                _macroVMList.Add(new MacroCommandVM(m, _commMgr));
            }

            _timers = new List<TimerMacroVM>();

            List<ScheduledEvent> events = _physRoom.GetAllScheduledEvents();
            if (events.Count > 0)
            {
                // Scheduled events are listed by name, so for example "Close" comes before "Open".
                foreach (ScheduledEvent evt in events.OrderBy(r => r.Name))
                {
                    _timers.Add(new TimerMacroVM(evt, null, _kernel, _physRoom));
                }
            }
        }

        /// <summary>
        /// Removes exactly the three handlers added in the constructor; the divider control exists
        /// only if DividerContent was read at least once.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            _runValues.GPIOOverideEvt -= _runValues_GPIOOverideEvt;
            _runValues.UpdatedPartitionPresetLoadedEvt -= _runValues_UpdatedPartitionPresetLoadedEvt;
            _kernelMgr.PartitionPresetChanged -= _kernelMgr_PartitionPresetChanged;
            if (_dividerContent != null)
            {
                _dividerContent.Dispose();
            }
        }

        /// <summary>
        /// Unlike the two wrapper handlers below, this one rebuilds the list on the thread that
        /// raised the event, without going through the dispatcher.
        /// </summary>
        private void _kernelMgr_PartitionPresetChanged(CPartitionPresetChange partitionPresetChange)
        {
            PopulateSubroomList(_physRoomID, _initialSubroomID);
        }

        private void _runValues_UpdatedPartitionPresetLoadedEvt(CPartitionPresetChange partPresetChange)
        {
            // Dispatcher.Invoke blocks the raising thread until the UI thread has rebuilt
            // SubroomList, which is the collection the view binds to.
            Application.Current.Dispatcher.Invoke(DispatcherPriority.Normal, (Action)(() =>
            { 
                this.PopulateSubroomList(_physRoomID, _initialSubroomID);
            }));
        }

        private void _runValues_GPIOOverideEvt(bool overideStatus)
        {
            // Same synchronous hop to the UI thread; the override status itself is not used,
            // because the list is rebuilt from the active partitions.
            Application.Current.Dispatcher.Invoke(DispatcherPriority.Normal, (Action)(() =>
            {
                this.PopulateSubroomList(_physRoomID, _initialSubroomID);
            }));
        }

        public List<MacroCommandVM> MacroVMList
        {
            get
            {
                return _macroVMList;
            }
        }       

        /// <summary>
        /// Sorted by name on each read. The result is a LINQ sequence rather than the observable
        /// collection, so the view picks up changes only through the explicit AudioConfigVMList
        /// notification.
        /// </summary>
        public IEnumerable<PresetVM> AudioConfigVMList
        {
            get
            {
                return _audioConfigVMList.OrderBy(r => r.Name);
            }
        }

        public List<TimerMacroVM> Timers
        {
            get
            {
                return _timers;
            }
        }

        public DividerControlUC DividerContent
        {
            get
            {
                // Built on first access and then reused; Dispose releases it.
                if (_dividerContent == null)
                {
                    _dividerContent = new DividerControlUC();
                    // Built from the physical room this view was opened for.
                    DividerControlVM dividerControlVM = new DividerControlVM(_kernelMgr, _physRoom, _commMgr);
                    _dividerContent.DataContext = dividerControlVM;
                }
                return _dividerContent;
            }
        }

        public bool AreMacrosDefined
        {
            get
            {
                return MacroVMList.Count > 0;
            }
        }

        public bool AreTimersDefined
        {
            get
            {
                return Timers.Count > 0;
            } 
        }

        public ObservableCollection<RoomContextItem> SubroomList
        {
            get
            {
                return _subroomList;
            }
        }

        public RoomContextItem SelectedSubroom
        {
            get
            {
                return _selectedSubroom;
            }

            // Assigning null stores it but neither refreshes the presets nor raises a
            // notification, so the previous preset list stays on screen.
            set
            {
                _selectedSubroom = value;
                // Always update the audio config list when selecting a new subroom even if they are the same.
                if (_selectedSubroom != null)
                {
                    UpdateAudioConfigVMList(_selectedSubroom.ID);
                    RaisePropertyChanged("SelectedSubroom");
                } 
            }
        }

        public bool IsAdvancedRoomMode
        {
            get
            {
                // True only when the kernel's operation mode equals the advanced-room value.
                return _kernel.OperationMode == (ulong)EOperationMode.AdvancedRoom;
            }
        }

        /// <summary>
        /// Rebuilds the presets from the values of the subroom's AudioConfigs dictionary, whose
        /// order is not defined; the AudioConfigVMList getter sorts them afterwards.
        /// </summary>
        private void UpdateAudioConfigVMList(uint subroomID)
        {
            Subroom subroom = _physRoom.GetSubroom(subroomID);
            Dictionary<uint, AudioConfiguration>.ValueCollection audioConfigs = subroom.AudioConfigs.Values;

            _audioConfigVMList.Clear();
            foreach(AudioConfiguration ac in audioConfigs)
            {
                _audioConfigVMList.Add(new PresetVM(ac, subroom, _commMgr));
            }

            // Needed because Clear and Add on the backing collection are not visible through the
            // sorted sequence the view is bound to.
            RaisePropertyChanged("AudioConfigVMList");
        }

        /// <summary>
        /// Rebuilds SubroomList from the running values and then reselects subroomID or a fallback,
        /// which in turn reloads the presets.
        /// </summary>
        private void PopulateSubroomList(uint physRoomID, uint subroomID)
        {
            if (_kernel != null)
            {
                // The list is cleared first, so when no partition is active it stays empty, and
                // the early return leaves SelectedSubroom on its previous item.
                SubroomList.Clear();

                // Show the ones that are active
                List<Tuple<Subroom, AudioConfiguration>> activePartitions = null;

                activePartitions = _kernelMgr.RunningValuesWrapper.GetActivePartitions();

                if (activePartitions == null || activePartitions.Count < 1)
                {
                    return;
                }

                PhysicalRoom room = _kernel.GetPhysicalRoom(physRoomID);
                if (room != null)
                {
                    foreach (Subroom subroom in room.GetAllSubrooms())
                    {
                        Tuple<Subroom, AudioConfiguration> activeSubroomInfo = null;
                        // Only available subrooms are looked up; unavailable ones are left out
                        // even when a partition lists them.
                        if (activePartitions != null && subroom.IsAvailable)
                        {
                            activeSubroomInfo = GetActiveSubroomFromActiveInfo(activePartitions, subroom.ID);
                        }

                        if (activeSubroomInfo != null && subroom.IsAvailable)
                        {
                            SubroomList.Add(new RoomContextItem(subroom.Name, subroom.ID));
                        }
                    }

                    // Example: with available subrooms 1, 2 and 3 and active partitions for 2 and
                    // 3, the list is [2, 3]. An ID of 3 reselects 3, an ID of 1 falls back to 2,
                    // and an empty list selects null.
                    RoomContextItem item = FindRoomContextItemByID(SubroomList, subroomID);

                    if (item != null)
                    {
                        // Assigning an item equal to the current one still refreshes the presets,
                        // because the setter does not compare values.
                        SelectedSubroom = item;

                    }
                    else
                    {
                        SelectedSubroom = SubroomList.FirstOrDefault();
                    }
                }
            }
        }

        /// <summary>
        /// Linear search that returns the first active entry whose subroom ID matches; entries with
        /// a null subroom are skipped. Null means the subroom is not active.
        /// </summary>
        private static Tuple<Subroom, AudioConfiguration> GetActiveSubroomFromActiveInfo(List<Tuple<Subroom, AudioConfiguration>> activeInfo, uint subroomID)
        {
            foreach (var thing in activeInfo)
            {
                if (thing.Item1 != null && thing.Item1.ID == subroomID)
                {
                    return thing;
                }
            }

            return null;
        }

        /// <summary>
        /// Matches on ID only and returns the first match, or null.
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
        /// <summary>
        /// Created on first access, so every binding receives the same command instance.
        /// </summary>
        public ICommand RunMacroTimerCommand
        {
            get
            {
                if (_runMacroTimerCommand == null)
                {
                    _runMacroTimerCommand = new RelayCommand(param => RunMacroTimerCommandHandler(param));
                }
                return _runMacroTimerCommand;
            }
        }

        /// <summary>
        /// Acts only on a ConfigCmdVM with non-blank text and ignores any other argument. Its
        /// prebuilt binary command is decoded, and the payload, if it is an IRCommand, is passed to
        /// the communication manager. A missing binary command or a false result from SendCommand
        /// ends in the same error box.
        /// </summary>
        private void RunMacroTimerCommandHandler(Object cmd)
        {
            if (cmd is ConfigCmdVM)
            {
                ConfigCmdVM commandVM = (ConfigCmdVM)cmd;
                if (!string.IsNullOrWhiteSpace(commandVM.CommandText))
                {
                    // Send command here.
                    RmrProtocol_V10.CCommand binCommand = commandVM.BinaryCommand;
                    if (binCommand == null)
                    {
                        // There was an unresolvable error sending the command...
                        // Create an error indicator for a failure to send command
                        C1MessageBox.Show(Properties.Resources.RunMacroCommandFailedToSend, Properties.Resources.Error);
                        return;
                    }
                    Tuple<Constants.EPayloadType, object> decoded = Common.Helpers.Decoder.CommandDecoder(binCommand);
                    // A failed decode or a payload of another type leaves command null, and it is
                    // still handed to SendCommand.
                    IRCommand command = decoded == null ? null : decoded.Item2 as IRCommand;

                    if (!_commMgr.SendCommand(command))
                    {
                        // Command failed to send...
                        C1MessageBox.Show(Properties.Resources.RunMacroCommandFailedToSend, Properties.Resources.Error);
                        return;
                    }
                }
            }            
        }

        private void CommMgr_RunCommandArrivedEvent(CRunCommand runCommand)
        {
            if (runCommand.CommandType == EventLogEntryType.MACRO_EXECUTE.GetHashCode() ||
                runCommand.CommandType == EventLogEntryType.CONFIGURATION_CHANGED.GetHashCode())
            {
                _commMgr.RunCommandArrivedEvent -= CommMgr_RunCommandArrivedEvent;
                
                if (!runCommand.SuccessStatus)
                {
                    // Macro failed to start
                    C1MessageBox.Show(String.Format(Properties.Resources.MacroFailedToRun, runCommand.Message), Properties.Resources.Error);
                }
            }
        }
    }

    /// <summary>
    /// Display item for one subroom in SubroomList; ID ties it back to the model for preset lookup.
    /// </summary>
    public class RoomContextItem
    {
        private string _name = string.Empty;

        public RoomContextItem(string name, uint id, bool isDefault = false)
        {
            Name = name;
            ID = id;
            IsDefault = isDefault;
        }

        public string Name
        {
            get
            {
                // Default items are shown in brackets, so "Lobby" becomes "[Lobby]". Items built
                // by PopulateSubroomList use the non-default form.
                return IsDefault? string.Format("[{0}]", _name) : _name;                
            }

            private set
            {
                _name = value;
            }
        }

        public uint ID
        {
            get; private set;
        }

        public bool IsDefault
        {
            get; private set;
        }
    }

    /// <summary>
    /// Wraps one audio configuration of a subroom so the view can list it by name and activate it.
    /// </summary>
    public class PresetVM
    {
        private ICommand _executeAudioConfigCmd;
        private readonly Subroom _subroom;

        private readonly  ICommunicationManager _commMgr;
        public PresetVM(AudioConfiguration audioConfiguration, Subroom subroom, ICommunicationManager commMgr)
        {
            TheAudioConfig = audioConfiguration;
            _commMgr = commMgr;
            _subroom = subroom;
        }

        public AudioConfiguration TheAudioConfig
        {
            get;
            set;
        }

        public string Name
        {
            get
            {
                return TheAudioConfig.Name;
            }
        }

        public ICommand ExecuteAudioConfigCommand
        {
            get
            {
                if (_executeAudioConfigCmd == null)
                {
                    _executeAudioConfigCmd = new RelayCommand(param => ExecuteAudioConfigCmd(), param => true);
                }
                return _executeAudioConfigCmd;
            }
        }

        /// <summary>
        /// Nothing is sent when no communication manager was given. Unlike macros, no reply handler
        /// is attached here.
        /// </summary>
        private void ExecuteAudioConfigCmd()
        {
            if (_commMgr != null)
            {
                // The name is sent as "subroom|config", for example "Hall|Evening", so the
                // receiver gets both parts in a single string.
                CRunCommand command = new CRunCommand
                {
                    CommandType = (byte)EventLogEntryType.CONFIGURATION_CHANGED,
                    CommandName = String.Format("{0}|{1}", _subroom.Name, TheAudioConfig.Name),
                };

                if (!_commMgr.SendCommand(command))
                {
                    // Command failed to send...
                    C1MessageBox.Show(Properties.Resources.RunAudioConfigCommandFailedToSend, Properties.Resources.Error);
                }
            }
        }
    }

    /// <summary>
    /// Wraps one macro so the view can list it and run it by name.
    /// </summary>
    public class MacroCommandVM
    {
        private ICommand _runMacroCmd;
        private readonly AutoResetEvent _autoEvent;
        private readonly ICommunicationManager _commMgr;
        public MacroCommandVM(Macro macro, ICommunicationManager commMgr)
        {
            TheMacro = macro;
            _commMgr = commMgr;
        }

        public Macro TheMacro
        {
            get;
            set;
        }

        public string Name
        {
            get
            {
                return TheMacro.Name;
            }
        }

        public ICommand RunMacroCommand
        {
            get
            {
                if (_runMacroCmd == null)
                {
                    _runMacroCmd = new RelayCommand(param => RunMacroCmd(), param => true);
                }
                return _runMacroCmd;
            }
        }

        /// <summary>
        /// Sends a macro-execute run command carrying the macro's name; the outcome arrives later
        /// through RunCommandArrivedEvent.
        /// </summary>
        private void RunMacroCmd()
        {
            if (_commMgr != null)
            {
                CRunCommand command = new CRunCommand
                {
                    CommandType = (byte)EventLogEntryType.MACRO_EXECUTE,
                    CommandName = TheMacro.Name,
                };
                
                if (!_commMgr.SendCommand(command))
                {
                    // Command failed to send...
                    C1MessageBox.Show(Properties.Resources.RunMacroCommandFailedToSend, Properties.Resources.Error);
                }
                else
                {
                    // The reply is awaited only after a successful send. Each successful run adds
                    // one handler and each matching reply removes one, so two quick runs keep two
                    // handlers until two replies arrive.
                    _commMgr.RunCommandArrivedEvent += CommMgr_RunCommandArrivedEvent;
                }
            }
        }

        private void CommMgr_RunCommandArrivedEvent(CRunCommand runCommand)
        {
            // A reply of either run type ends the wait, including a configuration-change reply
            // caused by a preset.
            if (runCommand.CommandType == EventLogEntryType.MACRO_EXECUTE.GetHashCode() ||
                runCommand.CommandType == EventLogEntryType.CONFIGURATION_CHANGED.GetHashCode())
            {
                _commMgr.RunCommandArrivedEvent -= CommMgr_RunCommandArrivedEvent;

                if (!runCommand.SuccessStatus)
                {
                    // Macro failed to start
                    Application.Current.Dispatcher.Invoke(DispatcherPriority.Normal,
                (Action)(() =>
                {
                    C1MessageBox.Show(String.Format(Common.Properties.Resources.MacroFailedToRun, runCommand.Message), Common.Properties.Resources.Error);
                }));
                    
                }
            }
        }
    }
}
