/*
 * Records a macro by capturing commands raised while the user edits a working copy of a room's
 * audio configuration, and shows the recorded commands as an editable list. A recorder kernel
 * wrapper supplies the kernel, room, partition and audio configuration that the flow, matrix,
 * properties and gating-group views edit. Each command those views generate comes back through
 * NewCommandGenerated (or SendCommand) and is applied to the recorder state. It is also stored in
 * the open macro, which belongs to the active kernel's room, and mirrored as a MacroCmdVM in
 * Commands. Before a new command is stored, earlier commands that it supersedes are removed, so
 * the macro keeps only the latest setting. Opening an existing macro replays its stored commands
 * into the recorder, and the tab views are rebuilt whenever the tab, partition, configuration or
 * open macro changes.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Input;
using Common;
using Common.Helpers;
using Common.Interfaces;
using TNAudioConfigProperties.View;
using TNAudioConfigProperties.ViewModel;
using TNCommMgr;
using MibeVel.View;
using MibeVel.ViewModel;
using TNGatingGroups.View;
using TNGatingGroups.ViewModel;
using TNKernelManager;
using TNMatrix.View;
using TNMatrix.ViewModel;
using TNModelWrappers;
using TNModelWrappers.Interfaces;
using TNViewFilterProj.ViewModel;
using ZalviVio;
using ViewModelSupport;

using RmrProtocol_V10;
using static RmrProtocol_V10.Constants;
using static RmrProtocol_V10.C1Packet;

using Model;
using MacroCommandCompiler.View;
using MacroCommandCompiler.Processors;
using MacroCommandCompiler.ViewModel;
using System.Linq;
using Slf;
using RoomRWrappers;
using RoomRWrappers.Interfaces;
using RoomRWrappers.Helper;
using TNCommMgr.Helpers;

using TNSystemView.View;

namespace TNSystemView.ViewModel
{
    /// <summary>
    /// Implements ICommandConsumer, so packets passed to SendCommand are recorded on the same path
    /// as commands raised by the recorder kernel wrapper.
    /// </summary>
    public class MacroRecorderVM : ViewModelBase, ICommandConsumer, IMainViewVM
    {

        #region CLASS MEMBER(S)

        #region  Constants


        public enum ConfigMode
        {
            AudioConfig = 1,
            Preset      = 2
        }

        /// <summary>
        /// Tab positions that UpdateCurrentTabInfo switches on to decide which view and view model
        /// to build; any other index builds nothing.
        /// </summary>
        private const int FLOWVIEW_INDEX            = 0;
        private const int MATRIX_INDEX              = 1;
        private const int PROPERTIES_INDEX          = 2;
        private const int GATINGGROUPS_INDEX        = 3;

        private const string VSID_TAB_INDEX = "ConfigurationsTabViewVM_TabIndex";
        private const string VSID_PRESET_TAB_INDEX = "PresetsTabViewVM_TabIndex";


      
        /// <summary>
        /// Sentinel for _insertionPointIndex meaning no command is marked as the insertion point,
        /// so new commands are appended after the last one.
        /// </summary>
        const int INSERT_AT_END = -1;

        private const UtahPlatforms CURRENTPLATFORM = UtahPlatforms.Timp;
        private const CmdEditorSupported CURRENTEDITOR = CmdEditorSupported.MacroRecorder;

        #endregion

        #region Classies

        /// <summary>
        /// Recorder wrapper that supplies _kernel, _physRoom, _subroom and _audioConfig, applies
        /// recorded commands through ProcessCommand and raises NewCommandGenerated when the views
        /// change something.
        /// </summary>
        private TNMacroRecorderKernelWrapper _macRecKernelWrapper;

        /// <summary>
        /// Starts at -1 so that the first assignment of FLOWVIEW_INDEX counts as a change and
        /// builds the flow view.
        /// </summary>
        private int _currentTabIndex = -1;

        // Kernel
        private Kernel _kernel;
        // Active Room
        private PhysicalRoom _physRoom;
        // Selected Partition
        private Subroom _subroom;
        // Selected AudioConfiguration
        private AudioConfiguration _audioConfig;

        // Matrix
        private MatrixUC2 _matrixUC;
        private MatrixUCVM _matrixVM;
        // Flow
        private FlowUC _flowUC;
        private FlowUCVM _flowVM;

        // Properties Related (AudioConfig)
        private AudioConfigPropertiesView _audioConfigPropertiesView;
        private AudioConfigPropertiesViewVM _audioConfigPropertiesViewVM;

        // Gating Groups
        private GatingGroupsPropsUC _gatingGroupsUC;
        private GatingGroupsPropsVM _gatingGroupsVM;

        // Macro Command Editor Related
        private readonly CommandEditorUC _macroCommandEditor;
        /// <summary>
        /// One view model per command of the open macro, kept in the same order and position as the
        /// macro's BinaryCommands; each CmdIndex is kept equal to its position here.
        /// </summary>
        private readonly ObservableCollection<MacroCmdVM> _cmdVMs;

        #endregion

        #region Kernels
       
        // Active Room
        private ITNKernelWrapper _activeKernelWrapper;
        /// <summary>
        /// Room in the active kernel that owns the macros, as distinct from _physRoom, which comes
        /// from the recorder kernel and is what the views edit.
        /// </summary>
        private PhysicalRoom _activePhysRoom;

        // Macro recorder related members
        private Macro _openMacro;

        /// <summary>
        /// Name shown as the selected audio configuration; it is filled when AudioConfigNameList is
        /// first built and changed by the partition and configuration setters.
        /// </summary>
        private string _selectedAudioConfigItem = "";

        private ObservableCollection<string> _partitionNameList;
        private ObservableCollection<string> _audioConfigNameList;

        private int _selectedPartitionListIndex;

        #endregion

        #region Commands

        private ICommand _addMacroCommand;
        private ICommand _closeMacroCommand;
        private ICommand _openMacroCommand;
        private ICommand _resetScreenCommand;

        #endregion

        private readonly TNCommunicationManager _commMgr;

        /// <summary>
        /// Position in _cmdVMs of the command marked as insertion point; new commands go directly
        /// after it, and it then moves to the new command.
        /// </summary>
        private int _insertionPointIndex = INSERT_AT_END;
        #endregion

        #region C'TOR(s) & Destructor

        /// <summary>
        /// Builds the recorder for an explicit room, partition and audio configuration. If the
        /// kernel manager does not return a TNMacroRecorderKernelWrapper, construction stops here,
        /// so the command manager, editor and command list stay unset.
        /// </summary>
        public MacroRecorderVM(KernelMgr kernelMgr, TNCommunicationManager commMgr,
            uint physicalRoomID, uint subroomID, uint audioConfigID)
        {
            if (_macRecKernelWrapper == null)
            {
                // The recorder wrapper is requested with this instance as its consumer, and its
                // own kernel is used for every room, partition and configuration lookup below.
                _macRecKernelWrapper =
                    kernelMgr.GetMacroRecorderWrapper(this, physicalRoomID, subroomID, audioConfigID) as
                        TNMacroRecorderKernelWrapper;

                if (_macRecKernelWrapper != null)
                {
                    _kernel = _macRecKernelWrapper.TheKernel;
                }
                else
                {
                    return;
                }
                _physRoom = _kernel.GetPhysicalRoom(physicalRoomID);
                _subroom = _physRoom.GetSubroom(subroomID);
                _audioConfig = _subroom.GetAudioConfiguration(audioConfigID);
            }

            _commMgr = commMgr;

            // Tell the kernel wrapper which subconfig we're recording..?
            _macRecKernelWrapper.SetRecorderContext(physicalRoomID, subroomID, audioConfigID);

            // Every command the wrapper raises is turned into packet data and passed through the
            // same recording path that SendCommand uses.
            _macRecKernelWrapper.NewCommandGenerated +=
                command => macRecKernelWrapper_NewCommandGenerated(command.GetPacketData());

            // Because _currentTabIndex starts at -1, this assignment runs UpdateCurrentTabInfo and
            // builds the flow view during construction, before the active kernel wrapper, command
            // editor and command list are assigned.
            CurrentTabIndex = FLOWVIEW_INDEX;
            _openMacro = null;

            // Macros are read from and added to this active kernel's room, not the recorder
            // kernel's.
            _activeKernelWrapper = (ITNKernelWrapper)kernelMgr.ActiveKernelWrapper;
            _activePhysRoom = _activeKernelWrapper.TheKernel.GetPhysicalRoom(physicalRoomID);

            _macroCommandEditor = new CommandEditorUC();

            _cmdVMs = new ObservableCollection<MacroCmdVM>();
        }

        /// <summary>
        /// Builds the recorder for a room alone, using the room's base partition and that
        /// partition's default audio configuration.
        /// </summary>
        public MacroRecorderVM(KernelMgr kernelMgr, TNCommunicationManager commMgr, uint physicalRoomID)
        {
            _kernel = kernelMgr.ActiveKernelWrapper.TheKernel;
            _physRoom = _kernel.GetPhysicalRoom(physicalRoomID);

            uint subroomID = _physRoom.GetBaseSubroom().ID;
            // The IDs are found in the active kernel; the lookups are then repeated against the
            // recorder kernel once its wrapper is obtained.
            uint audioConfigID = _physRoom.GetSubroom(subroomID).GetAudioConfiguration(_physRoom.GetSubroom(subroomID).DefaultAudioConfigID).ID;
            
            // As in the other constructor, a failed cast to TNMacroRecorderKernelWrapper ends
            // construction early, and every later field stays at its default.
            _macRecKernelWrapper =
                kernelMgr.GetMacroRecorderWrapper(this, physicalRoomID, subroomID, audioConfigID) as
                    TNMacroRecorderKernelWrapper;
            if (_macRecKernelWrapper != null)
            {
                _kernel = _macRecKernelWrapper.TheKernel;
            }
            else
            {
                return;
            }
            _physRoom = _kernel.GetPhysicalRoom(physicalRoomID);
            _subroom = _physRoom.GetSubroom(subroomID);
            _audioConfig = _subroom.GetAudioConfiguration(audioConfigID);


            _commMgr = commMgr;

            // Tell the kernel wrapper which subconfig we're recording..?
            _macRecKernelWrapper.SetRecorderContext(physicalRoomID, subroomID, audioConfigID);

            _macRecKernelWrapper.NewCommandGenerated +=
                command => macRecKernelWrapper_NewCommandGenerated(command.GetPacketData());

            CurrentTabIndex = FLOWVIEW_INDEX;
            _openMacro = null;

            _activeKernelWrapper = (ITNKernelWrapper)kernelMgr.ActiveKernelWrapper;
            _activePhysRoom = _activeKernelWrapper.TheKernel.GetPhysicalRoom(physicalRoomID);

            _macroCommandEditor = new CommandEditorUC();

            _cmdVMs = new ObservableCollection<MacroCmdVM>();
        }

        #endregion

        #region Properties

        #region Commands
        public ICommand AddMacroCmd
        {
            get
            {
                if (_addMacroCommand == null)
                {
                    _addMacroCommand =
                        new RelayCommand(AddNewMacro,
                                                (param) => true);
                }
                return _addMacroCommand;
            }
        }

        public ICommand CloseMacroCmd
        {
            get
            {
                if (_closeMacroCommand == null)
                {
                    // Close is available only while a macro is open.
                    _closeMacroCommand =
                        new RelayCommand(CloseMacro,
                                                (param) => IsMacroOpen);
                }
                return _closeMacroCommand;
            }
        }

        public ICommand OpenMacroCmd
        {
            get
            {
                if (_openMacroCommand == null)
                {
                    // Open is available only when the active room has at least one macro; the
                    // count is read again each time the command's availability is evaluated.
                    _openMacroCommand =
                        new RelayCommand(OpenMacroForEdit,
                                                (param) => _activePhysRoom.GetAllMacroNames().Count > 0);
                }
                return _openMacroCommand;
            }
        }

        public ICommand ResetScreenCmd
        {
            get
            {
                if (_resetScreenCommand == null)
                {
                    _resetScreenCommand =
                        new RelayCommand(ResetScreen,
                                                (param) => true);
                }
                return _resetScreenCommand;
            }
        }
        #endregion


        /// <summary>
        /// Disposes the matrix, flow and audio-configuration property views and their view models
        /// through the same helpers used when tabs change.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);

            CleanUpAudioConfigProperties();
            CleanUpMatrix();
            CleanUpFlowView();
        }

        #region Macro Editor Command(s)
        public ObservableCollection<MacroCmdVM> Commands
        {
            get { return _cmdVMs; }
        }
        #endregion

        /// <summary>
        /// The setter rebuilds the tab views only when the index actually changes, so setting the
        /// current tab again does nothing.
        /// </summary>
        public int CurrentTabIndex
        {
            get
            {
                return _currentTabIndex;
            }
            set
            {
                if (value != _currentTabIndex)
                {
                    _currentTabIndex = value;
                    UpdateCurrentTabInfo();
                }
            }
        }

        public MatrixUC2 MatrixUserControl
        {
            get { return _matrixUC; }
        }

        public FlowUC FlowUserControl
        {
            get { return _flowUC; }
        }

        public AudioConfigPropertiesView ConfigPropertiesUserControl
        {
            get { return _audioConfigPropertiesView; }
        }

        public GatingGroupsPropsUC GatingGroupsUserControl
        {
            get { return _gatingGroupsUC; }
        }

        public CommandEditorUC MacroCommandEditor
        {
            get { return _macroCommandEditor; }
        }

        public bool InAudioConfigPlanningMode
        {
            get { return true; }
        }

        public bool IsMacroOpen
        {
            get { return _openMacro != null; }
        }

        public string OpenMacroName
        {
            get { return _openMacro != null ?
                                  _openMacro.Name : string.Empty;  }
        }

        public ObservableCollection<string> RoomPartitionList
        {
            get
            {
                if (_partitionNameList == null)
                {
                    // Built once from the room's partition names; SelectedPartitionIndex indexes
                    // into this list, so it must be read before a partition is selected.
                    _partitionNameList = new ObservableCollection<string>(_physRoom.GetSubroomNameList());
                }
                return _partitionNameList;
            }
        }

        public ObservableCollection<string> AudioConfigNameList
        {
            get
            {
                if (_audioConfigNameList == null)
                {
                    _audioConfigNameList = new ObservableCollection<string>(_subroom.GetAudioConfigurationNameList());
                    // The selected name starts as the current partition's default configuration.
                    _selectedAudioConfigItem = _subroom.GetAudioConfiguration(_subroom.DefaultAudioConfigID).Name;
                }
                return _audioConfigNameList;
            }
        }

        /// <summary>
        /// Switching partitions looks up the new subroom by name, points the recorder at its
        /// default configuration and rebuilds the current tab views.
        /// </summary>
        public int SelectedPartitionIndex
        {
            get { return _selectedPartitionListIndex; }
            set
            {
                if (_selectedPartitionListIndex != value)
                {
                    _selectedPartitionListIndex = value;
                    _subroom = _physRoom.GetSubroom(_partitionNameList[_selectedPartitionListIndex]);
                    // Clearing the cached list makes the next AudioConfigNameList read rebuild it
                    // from the new partition, which also resets the selected name to that
                    // partition's default.
                    _audioConfigNameList = null;
                    _selectedAudioConfigItem = _audioConfig.Name;
                    // The recorder context is changed before _audioConfig is replaced, so the
                    // views rebuilt below see the new configuration.
                    _macRecKernelWrapper.SetRecorderContext(_physRoom.ID, _subroom.ID, _subroom.DefaultAudioConfigID);
                    _audioConfig = _subroom.GetAudioConfiguration(_subroom.DefaultAudioConfigID);
                    UpdateCurrentTabInfo();
                    RaisePropertyChanged("AudioConfigNameList");
                    RaisePropertyChanged("SelectedAudioConfigItem");
                }
            }
        }

        /// <summary>
        /// Selects an audio configuration of the current partition by name.
        /// </summary>
        public string SelectedAudioConfigItem
        {
            get { return _selectedAudioConfigItem; }
            set
            {
                // Null or empty names, which a list control can push while it is being refilled,
                // are ignored.
                if (string.IsNullOrEmpty(value))
                {
                    return;
                }
                if (value != _selectedAudioConfigItem)
                {
                    // The recorder context changes only when the name differs, but the
                    // configuration lookup and tab rebuild below run on every non-empty
                    // assignment.
                    _macRecKernelWrapper.SetRecorderContext(_physRoom.ID, _subroom.ID, _subroom.GetAudioConfiguration(value).ID);
                    _selectedAudioConfigItem = value;
                }
                _audioConfig = _subroom.GetAudioConfiguration(_selectedAudioConfigItem);
                UpdateCurrentTabInfo();
                RaisePropertyChanged("SelectedAudioConfigItem");
            }
        }
              
        public bool IsExpanderOpen { get; set; }
#endregion

        #region Public API
        /// <summary>
        /// Records the packet as if the recorder wrapper had raised it, and returns true whether or
        /// not it was stored (nothing is stored when no macro is open).
        /// </summary>
        public bool SendCommand(SPacket commandByteArray)
        {
            macRecKernelWrapper_NewCommandGenerated(commandByteArray);
            return true;
        }

        public void EnterView()
        {
        }

        public void ExitView()
        {
        }

        #endregion

        #region  Private Support(s)
        /// <summary>
        /// Determines which Tab was selected and spins up a ViewModel or a User Control as necessary
        /// </summary>
        private void UpdateCurrentTabInfo()
        {
            // Every tab change tears down the flow, matrix and properties views and builds only
            // the one for the selected tab, so each tab is created against the current partition
            // and configuration.
            UIServices.SetBusyState();

            CleanUpFlowView();
            CleanUpMatrix();
            CleanUpAudioConfigProperties();

            // The gating-groups control is not torn down above, so after its first creation it is
            // kept and retargeted with UpdateTargetNow.
            switch (_currentTabIndex)
            {
                case FLOWVIEW_INDEX:
                    {
                        _flowUC = new FlowUC();
                        _flowVM = new FlowUCVM(_macRecKernelWrapper, _kernel, _physRoom, _subroom, _audioConfig, RoomRWrappers.Interfaces.EEditMode.Normal, _commMgr);
                        _flowUC.DataContext = _flowVM;
                        RaisePropertyChanged("FlowUserControl");
                    }
                    break;

                case PROPERTIES_INDEX:
                    {
                        // Because CleanUpAudioConfigProperties has just run, the view and view
                        // model are created here with the current partition and configuration.
                        if (_audioConfigPropertiesView == null)
                        {
                            _audioConfigPropertiesView = new AudioConfigPropertiesView();
                            _audioConfigPropertiesViewVM = new AudioConfigPropertiesViewVM(_kernel,
                                                                                            _physRoom,
                                                                                            _subroom,
                                                                                            _audioConfig,
                                                                                            RoomRWrappers.Interfaces.EEditMode.Normal, _commMgr);
                            _audioConfigPropertiesView.DataContext = _audioConfigPropertiesViewVM;
                        }
                        else
                        {
                            _audioConfigPropertiesViewVM.UpdateTarget(_subroom, _audioConfig);
                        }
                        RaisePropertyChanged("ConfigPropertiesUserControl");
                    }
                    break;

                case MATRIX_INDEX:
                    {
                        _matrixUC = new MatrixUC2();
                        List<uint> devices = _kernel.GetDeviceIDs();
                       var device = _kernel.GetDevice(devices[0]);
                        _matrixVM = new MatrixUCVM(_kernel,
                                                            _macRecKernelWrapper,
                                                            _physRoom,
                                                            _subroom.ID,
                                                            _audioConfig.ID,
                                                            new TNViewFilter(),
                                                            null, null, null,
                                                            true, true, false, false);
                        _matrixUC.DataContext = _matrixVM;
                        RaisePropertyChanged("MatrixUserControl");
                    }
                        break;

                case GATINGGROUPS_INDEX:
                    {
                        if (_gatingGroupsUC == null)
                        {
                            _gatingGroupsUC = new GatingGroupsPropsUC();
                            _gatingGroupsVM = new GatingGroupsPropsVM(_kernel, this, _physRoom, _subroom.ID, _audioConfig, true);
                            _gatingGroupsUC.DataContext = _gatingGroupsVM;
                        }
                        else
                        {
                            _gatingGroupsVM.UpdateTargetNow(_subroom, _audioConfig);
                        }
                        RaisePropertyChanged("GatingGroupsUserControl");
                    }
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// Disposes and drops the matrix control and its view model; each is checked on its own, so
        /// calling this when nothing is built is harmless.
        /// </summary>
        private void CleanUpMatrix()
        {
            if (_matrixUC != null)
            {
                _matrixUC.Dispose();
                _matrixUC = null;
            }
            if (_matrixVM != null)
            {
                _matrixVM.Dispose();
                _matrixVM = null;
            }
        }
        private void CleanUpAudioConfigProperties()
        {
            if (_audioConfigPropertiesView != null)
            {
                _audioConfigPropertiesView.Dispose();
                _audioConfigPropertiesView = null;
            }
            if (_audioConfigPropertiesViewVM != null)
            {
                _audioConfigPropertiesViewVM.Dispose();
                _audioConfigPropertiesViewVM = null;
            }
        }

        /// <summary>
        /// When a flow control exists it is disposed and the view model reference is dropped
        /// without calling its Dispose; only a view model left without a control is disposed
        /// directly.
        /// </summary>
        internal void CleanUpFlowView()
        {
            if (_flowUC != null)
            {
                _flowUC.Dispose();
                _flowUC = null;
                if (_flowVM != null)
                {
                    _flowVM = null;
                }
            }
            else if (_flowVM != null)
            {
                _flowVM.Dispose();
                _flowVM = null;
            }
        }
        #endregion  

        #region  Private Support(s)
        /// <summary>
        /// Show a dialog box to add new macro name
        /// </summary>
        /// <param name="e"></param>
        private void AddNewMacro(object e)
        {
            // Creates a new macro in the active room with a unique default name, lets the user
            // confirm or change it, and makes it the open macro.
            Kernel activeKernel = _activeKernelWrapper.TheKernel;
            // Create a new macro object
            Macro thisMacro = new Macro();
            // Reset insertion point
            _insertionPointIndex = INSERT_AT_END;

            List<string> macroNameList = activeKernel.GetAllObjectNames();

            uint macroID = _activePhysRoom.NextMacroId();
            var temp = macroID;

            // The default name is the resource prefix plus a number starting at the room's next
            // macro ID; for example, with next ID 4 and the prefix with _4 already taken by any
            // kernel object, the loop tries _5, and the macro ID stays 4.
            string macroName = $"{Model.Properties.Resources.MacroNameStr}_{temp++}";

            while (macroNameList.Contains(macroName))
            {
                macroName = $"{Model.Properties.Resources.MacroNameStr}_{temp++}";
            }
            thisMacro.SetMacroId( macroID, macroName);

            // The dialog receives every object name in the active kernel, so it can reject names
            // that are already in use.
            AddMacroDialog dlg = new AddMacroDialog(thisMacro, activeKernel.GetAllObjectNames())
            {
                Owner = Application.Current.MainWindow
            };
            dlg.ShowDialog();

            // DialogResult is a nullable bool; only an explicit true adds the macro, so cancel or
            // closing the window leaves the state unchanged.
            if (dlg.DialogResult != null && dlg.DialogResult.Value)
            {
                try
                {
                    // A previously open macro stays in the room; only its displayed commands are
                    // cleared.
                    if (_openMacro != null)
                    {
                        _cmdVMs.Clear();
                    }
                    _openMacro = thisMacro;
                    // Add to the macro to the macro list
                    _activePhysRoom.AddMacro(thisMacro);
                    // The recorder's audio configuration is restored so the new macro starts
                    // recording from the unmodified configuration, and _audioConfig is fetched
                    // again by ID so the rebuilt views use the restored object.
                    _macRecKernelWrapper.RestoreAudioConfiguration();
                    _audioConfig = _subroom.GetAudioConfiguration(_audioConfig.ID);
                    UpdateCurrentTabInfo();
                    RaisePropertyChanged("IsMacroOpen");
                    RaisePropertyChanged("OpenMacroName");
                }
                catch (Exception ex)
                {
                    LoggerService.GetLogger().Error("[MscroRecorderVM][AddMacro] Error {0} ", ex.ToString());
                    // The error is logged and rethrown, so a failed add still reaches the caller.
                    throw;
                }
            }
        }

        /// <summary>
        /// Stops recording into the current macro and clears the command list; the recorder's audio
        /// configuration is left as it is until ResetScreen restores it.
        /// </summary>
        private void CloseMacro(object e)
        {
            _openMacro = null;
            _cmdVMs.Clear();
            UpdateCurrentTabInfo();
            IsExpanderOpen = false;
            RaisePropertyChanged("IsExpanderOpen");
            RaisePropertyChanged("IsMacroOpen");
            RaisePropertyChanged("OpenMacroName");
            RaisePropertyChanged("Commands");
        }

        /// <summary>
        /// Lets the user pick one of the active room's macros, replays its commands into the
        /// recorder and lists them for further editing.
        /// </summary>
        private void OpenMacroForEdit(object e)
        {
            // Reset insertion point
            _insertionPointIndex = INSERT_AT_END;
            List<string> macroNameList = _activePhysRoom.GetAllMacroNames();

            var dlg = new GRSystemView.View.OpenMacroInRecorderDlg(macroNameList)
            {
                Owner = Application.Current.MainWindow
            };
            dlg.ShowDialog();

            if (dlg.DialogResult != null && dlg.DialogResult.Value)
            {
                if (_openMacro != null)
                {
                    _openMacro = null;
                }
                _cmdVMs.Clear();
                _audioConfig = _subroom.GetAudioConfiguration(_audioConfig.ID);
                // The dialog's selected index refers to the same name list that was passed to it,
                // so it maps straight back to a macro name.
                _openMacro = _activePhysRoom.GetMacro(macroNameList[dlg.SelectedItemIndex]);

                // Replay happens before the views are rebuilt, so the new views show the
                // configuration as the macro leaves it; the Boolean result is not checked.
                ExecuteMacroCommands(_openMacro, 0);

                UpdateCurrentTabInfo();
                RaisePropertyChanged("IsMacroOpen");
                RaisePropertyChanged("OpenMacroName");
                RaisePropertyChanged("Commands");
            }
        }

         /// <summary>
         /// Closes the open macro, restores the recorder's audio configuration and rebuilds the
         /// current tab views.
         /// </summary>
         private void ResetScreen(object e)
        {
            // Close Macro
            CloseMacro(null);
            _macRecKernelWrapper.RestoreAudioConfiguration();
            // CloseMacro already rebuilt the views once; this second rebuild runs after the
            // restore, so the views show the restored configuration.
            UpdateCurrentTabInfo();
        }

        /// <summary>
        /// Replays a macro's stored commands into the recorder wrapper. A RunCommand that names
        /// another macro in the active room replays that macro one level deeper, and only the top
        /// level adds a MacroCmdVM for each stored command, including empty ones, numbered 0, 1, 2
        /// in order. It returns false as soon as a command cannot be decoded, leaving the list
        /// partly built.
        /// </summary>
        private bool ExecuteMacroCommands(Macro targetMacro, int macroLevel)
        {
            var commands = targetMacro.BinaryCommands.ToList();
             uint offset = 0;
            int macroCmdIndex = 0;
            UIServices.SetBusyState();
            foreach (var cmd in commands)
            {
                // Each stored command is a separate byte array, so parsing starts at offset 0
                // every time.
                offset = 0;
                if (cmd.CmdLength > 0)
                {
                    var sPacket = ByteArrayToPacket(cmd.Cmd, ref offset);
                    var cmdObject = Decoder.CommandDecoder(sPacket);
                    if (cmdObject == null)
                    {
                        return false;
                    }
                    // Run commands are not applied directly; they expand into the named macro's
                    // own commands, and names with no matching macro are skipped.
                    if ((ushort)EPayloadType.RunCommand == sPacket.Payload.Header.PayloadType)
                    {
                        var runMacro = cmdObject.Item2 as CRunCommand;

                        if (runMacro != null)
                        {
                            var macroTarget = _activePhysRoom.GetMacro(runMacro.CommandName);
                            if (macroTarget != null)
                            {
                                ExecuteMacroCommands(macroTarget, macroLevel + 1);
                            }
                        }
                    }
                    else
                    {
                        _macRecKernelWrapper.ProcessCommand(cmdObject.Item2 as IRCommand);
                    }
                }
                // Only build for top most level
                if (macroLevel == 0)
                    _cmdVMs.Add(new MacroCmdVM(new MacroSubroomPair(_subroom, _openMacro), macroCmdIndex++,
                                                _activeKernelWrapper.TheKernel,
                                                _physRoom, CURRENTPLATFORM, CmdEditorSupported.Timp));
            }
            return true;
        }

        /// <summary>
        /// Stores a newly generated command in the open macro at the insertion point or the end,
        /// after removing an earlier command it supersedes. For example, with gain set on channel
        /// 1, then channel 2, and then channel 1 again, the search skips channel 2 (same routable
        /// type and property but another location) and deletes the first channel-1 command. The
        /// index then drops from 3 to 2, so the new command is stored last.
        /// </summary>
        private void macRecKernelWrapper_NewCommandGenerated(SPacket incomingSPacket)
        {
            // Commands generated while no macro is open are dropped, and the recorder state is not
            // changed here either.
            if (_openMacro == null)
            {
                return;
            }
            // By default the new command goes at the end; with an insertion point at position 1,
            // it goes at position 2, and the old marker is cleared first.
            var index = _cmdVMs.Count;
            if (_insertionPointIndex != INSERT_AT_END)
            {
                _cmdVMs[_insertionPointIndex].IsInsertionPoint = false;
                index = _insertionPointIndex + 1;
            }

            var command = Decoder.CommandDecoder(incomingSPacket);

            // When the insertion point is the sentinel -1, this holds for any non-empty macro, so
            // the supersede checks run only if there is a reference command to compare against.
            if (_openMacro.BinaryCommands.Count > 0 &&
                _openMacro.BinaryCommands.Count > _insertionPointIndex)
            {
                CCommand cCommand = null;
                int cmdIndex = 0;

                // The reference command is the last stored one when appending, or the one at the
                // insertion point when inserting.
                if (_insertionPointIndex == INSERT_AT_END)
                {
                    cCommand = _openMacro.GetLastCommand();
                    cmdIndex = _cmdVMs.Count - 1;
                }
                else
                {
                    cCommand = _openMacro.BinaryCommands[_insertionPointIndex];
                    cmdIndex = _insertionPointIndex;
                }

                var pastCommand = Decoder.CommandDecoder(cCommand);

                // Clear-matrix commands are neither applied nor stored once the macro already has
                // commands.
                if(command.Item2 is CClearMatrix)
                {
                    return;
                }

                if (pastCommand != null && command.Item2 is CMatrixCmd)
                {
                    // A matrix command equal to the reference command replaces it: the old one is
                    // removed from the list and the macro, and the new one is stored at the same
                    // position.
                    if (RoomRSmartQ.RoomRSmartQueue.AreCommandsEqual(command.Item2, pastCommand.Item2))
                    {
                        _cmdVMs[cmdIndex].SetInsertionPoint -= cmdVM_SetInsertionPoint;
                        _cmdVMs.RemoveAt(cmdIndex);
                        index = cmdIndex;
                        _openMacro.RemoveCommand(cmdIndex);
                    }
                }
                else
                {
                    // For all other commands, the search walks backward from the reference command
                    // through earlier commands of the same payload type and deletes the first one
                    // that the new command supersedes.
                    var commandCount = _openMacro.CommandCount;
                    bool deleteCommand = false;
                    bool stopSearch = false;
                    int theIndex = 0;
                    if (_insertionPointIndex == INSERT_AT_END)
                    {
                        theIndex = _cmdVMs.Count - 1;
                        index = _cmdVMs.Count;

                    }
                    else
                    {
                        theIndex = _insertionPointIndex;
                        index = _insertionPointIndex + 1;

                    }
                    // A command whose payload type differs from the new one ends the search, so
                    // only an unbroken run of same-type commands just before the insertion point
                    // is examined.
                    for (int i = theIndex; i >= 0; i--)
                    {
                        // Stored commands that do not decode are skipped, and the search continues
                        // with the one before.
                        var newCommand = Decoder.CommandDecoder(_openMacro.BinaryCommands[i]);
                        if (newCommand != null)
                        {
                            // A stored command that decodes with no command object ends the
                            // handler, and the new command is not recorded.
                            if (newCommand.Item2 == null)
                            {
                                return;
                            }
                            if (newCommand.Item1 != command.Item1)
                            {
                                break;
                            }
                            switch (newCommand.Item1)
                            {
                                case EPayloadType.SetValue:
                                    {
                                        // SetValue commands are compared only when their first
                                        // location node has the same data type; otherwise the
                                        // search stops.
                                        if (((CSetValue)newCommand.Item2).LocationID.IDNode[0].Type ==
                                            ((CSetValue)command.Item2).LocationID.IDNode[0].Type)
                                        {
                                            //process command:
                                            if (((CSetValue)newCommand.Item2).
                                                LocationID.IDNode[0].Type ==
                                                (ushort)RmrProtocol_V10.Constants.EDataType.PhysicalRoom)
                                            {
                                                // For room-level values, the same object and
                                                // property means the older value is superseded and
                                                // is deleted; any difference stops the search.
                                                if (((CSetValue)newCommand.Item2).LocationID.IDNode[0].
                                                    ObjectID != 
                                                    ((CSetValue)command.Item2).LocationID.IDNode[0].ObjectID ||
                                                    ((CSetValue)newCommand.Item2).PropertyID != 
                                                    ((CSetValue)command.Item2).PropertyID)
                                                {
                                                    stopSearch = true;
                                                    break;
                                                }
                                                // this command is not needed because we already have this command
                                                deleteCommand = true;
                                                break;
                                            }
                                            // Replace Filter commands for the same filter with the last commands
                                            //need to get the object type
                                            IWPropertyChannel oldObject = _audioConfig.GetPropertyObject(
                                                ((CSetValue)newCommand.Item2).LocationID);

                                            // For other locations, the search can continue only
                                            // past commands that target the same kind of routable
                                            // object and the same property; a different kind, a
                                            // different property or a location with no property
                                            // object stops it.
                                            if (oldObject == null ||
                                                oldObject.RoutableType != 
                                                _audioConfig.GetPropertyObject(((CSetValue)command.Item2).LocationID).RoutableType ||
                                                ((CSetValue)newCommand.Item2).PropertyID != 
                                                ((CSetValue)command.Item2).PropertyID)
                                            {
                                                stopSearch = true;
                                                break;
                                            }

                                            //if we've got the same channel / BASS
                                            if (((CSetValue)newCommand.Item2).LocationID.
                                                Equals(((CSetValue)command.Item2).LocationID) &&
                                                ((CSetValue)newCommand.Item2).PropertyID == 
                                                ((CSetValue)command.Item2).PropertyID)
                                            {
                                                // this command is not needed because we already have this command
                                                deleteCommand = true;
                                                break;
                                            }
                                            break;
                                        }
                                        stopSearch = true;
                                        break;
                                    }
                                case EPayloadType.CrossoverFilterCmd:
                                    // A filter command is superseded by a newer one at the same
                                    // location and in the same group, and, for crossover, pass and
                                    // shelving filters, with the same filter type as well; a
                                    // non-matching one of the same payload type is passed over and
                                    // the search continues.
                                    if (((CCrossoverFilterCmd)newCommand.Item2).LocationID.
                                                Equals(((CCrossoverFilterCmd)command.Item2).LocationID) 
                                                && ((CCrossoverFilterCmd)newCommand.Item2).Type == 
                                                ((CCrossoverFilterCmd)command.Item2).Type && 
                                                ((CCrossoverFilterCmd)newCommand.Item2).GroupName == 
                                                ((CCrossoverFilterCmd)command.Item2).GroupName)
                                    {
                                        // this command is not needed because we already have this command
                                        deleteCommand = true;
                                    }
                                    break;
                                case EPayloadType.HornFilterCmd:
                                    if (((CHornFilterCmd)newCommand.Item2).LocationID.
                                                Equals(((CHornFilterCmd)command.Item2).LocationID) 
                                                 && ((CHornFilterCmd)newCommand.Item2).GroupName == 
                                                 ((CHornFilterCmd)command.Item2).GroupName)
                                    {
                                        // this command is not needed because we already have this command
                                        deleteCommand = true;
                                    }
                                    break;
                                case EPayloadType.NotchFilterCmd:
                                    if (((CNotchFilterCmd)newCommand.Item2).LocationID.
                                                Equals(((CNotchFilterCmd)command.Item2).LocationID) 
                                                 && ((CNotchFilterCmd)newCommand.Item2).GroupName == 
                                                 ((CNotchFilterCmd)command.Item2).GroupName)
                                    {
                                        // this command is not needed because we already have this command
                                        deleteCommand = true;
                                    }
                                    break;
                                case EPayloadType.PassFilterCmd:
                                    if (((CPassFilterCmd)newCommand.Item2).LocationID.
                                                Equals(((CPassFilterCmd)command.Item2).LocationID) 
                                                && ((CPassFilterCmd)newCommand.Item2).Type ==
                                                ((CPassFilterCmd)command.Item2).Type && 
                                                ((CPassFilterCmd)newCommand.Item2).GroupName == 
                                                ((CPassFilterCmd)command.Item2).GroupName)
                                    {
                                        // this command is not needed because we already have this command
                                        deleteCommand = true;
                                    }
                                    break;
                                case EPayloadType.PeqFilterCmd:
                                    if (((CPeqFilterCmd)newCommand.Item2).LocationID.
                                                Equals(((CPeqFilterCmd)command.Item2).LocationID) 
                                                && ((CPeqFilterCmd)newCommand.Item2).GroupName == 
                                                ((CPeqFilterCmd)command.Item2).GroupName)
                                    {
                                        // this command is not needed because we already have this command
                                        deleteCommand = true;
                                    }
                                    break;
                                case EPayloadType.ShelvingFilterCmd:
                                    if (((CShelvingFilterCmd)newCommand.Item2).LocationID.
                                                Equals(((CShelvingFilterCmd)command.Item2).LocationID) 
                                                && ((CShelvingFilterCmd)newCommand.Item2).Type == 
                                                ((CShelvingFilterCmd)command.Item2).Type && 
                                                ((CShelvingFilterCmd)newCommand.Item2).GroupName == 
                                                ((CShelvingFilterCmd)command.Item2).GroupName)
                                    {
                                        // this command is not needed because we already have this command
                                        deleteCommand = true;
                                    }
                                    break;
                            }
                        }
                        // The search ends at the first stop or delete, so at most one earlier
                        // command is removed for each new one.
                        if (stopSearch)
                        {
                            break;
                        }
                        // Removing a command before the target position shifts the target one
                        // place left, which is why index is decremented before both the macro and
                        // the list drop entry i.
                        if (deleteCommand)
                        {
                            index--;
                            _openMacro.RemoveCommand(i);
                            RemoveCommand(i);
                            break;
                        }
                        // The insertion-point marker is cleared on each step that continues the
                        // search; the new command receives the marker further down.
                        if (_insertionPointIndex != INSERT_AT_END)
                        {
                            _cmdVMs[_insertionPointIndex].SetIsInsertionPoint(false);
                        }
                    }
                }
            }

            // Matrix commands are not passed to ProcessCommand at this point.
            if (!(command.Item2 is CMatrixCmd) && !(command.Item2 is CClearMatrix))
            {
                _macRecKernelWrapper.ProcessCommand(command.Item2 as IRCommand);
            }
            // The macro stores the raw packet at the same position that the view model will take
            // in _cmdVMs, which keeps the two lists aligned.
            _openMacro.AddCommand(incomingSPacket, index);
            MacroCmdVM newCmdVM = null;

            // For SetValue and the filter payloads, the command is passed to ProcessCommand again
            // before its view model is built; both branches build the same kind of MacroCmdVM.
            switch (command.Item1)
            {
                case EPayloadType.SetValue:
                case EPayloadType.CrossoverFilterCmd:
                case EPayloadType.HornFilterCmd:
                case EPayloadType.NotchFilterCmd:
                case EPayloadType.PeqFilterCmd:
                case EPayloadType.ShelvingFilterCmd:
                case EPayloadType.PassFilterCmd:
                    _macRecKernelWrapper.ProcessCommand(command.Item2 as IRCommand);

                    newCmdVM = new MacroCmdVM(new MacroSubroomPair(_subroom, _openMacro), index,
                                                _activeKernelWrapper.TheKernel,
                                                _physRoom, CURRENTPLATFORM, CmdEditorSupported.MacroRecorder);
                    break;
                default:
                    newCmdVM = new MacroCmdVM(new MacroSubroomPair(_subroom, _openMacro), index,
                                                _activeKernelWrapper.TheKernel,
                                                _physRoom, CURRENTPLATFORM, CmdEditorSupported.MacroRecorder);
                    break;
            }
            // Each listed command can claim or release the insertion point through this event,
            // which is unsubscribed again whenever the view model is removed from the list.
            newCmdVM.SetInsertionPoint += cmdVM_SetInsertionPoint;
            // While an insertion point is active, it moves to the new command, so consecutive
            // recordings are placed one after another rather than all in the same slot.
            if (_insertionPointIndex != INSERT_AT_END)
            {
                newCmdVM.SetIsInsertionPoint(true);
                _insertionPointIndex = index;
            }

            // Appending needs no renumbering; for an insert at 2 into four entries, the entries at
            // 2 and 3 become 3 and 4 before the new one takes position 2.
            if (index >= _cmdVMs.Count)
            {
                _cmdVMs.Add(newCmdVM);
            }
            else
            {
                for (int i = index; i < _cmdVMs.Count; i++)
                {
                    _cmdVMs[i].CmdIndex = i + 1;
                }
                _cmdVMs.Insert(index, newCmdVM);
            }


            RaisePropertyChanged("Commands");
        }

        /// <summary>
        /// Removes the view model at the given position and shifts the CmdIndex of every later
        /// entry down by one, so positions and indices stay equal; the caller removes the matching
        /// macro command.
        /// </summary>
        private void RemoveCommand(int index)
        {
            for (int i = index + 1; i < _cmdVMs.Count; i++)
            {
                _cmdVMs[i].CmdIndex--;
            }
            _cmdVMs[index].SetInsertionPoint -= cmdVM_SetInsertionPoint;
            _cmdVMs.RemoveAt(index);   
        }

        private string GenerateFilterAGCCommandString(EPayloadType payloadType, object cmdObject)
        {
            switch (payloadType)
            {
                case EPayloadType.SetValue:
                    break;
                case EPayloadType.ShelvingFilterCmd:                    
                    break;
                case EPayloadType.PassFilterCmd:
                    break;
                case EPayloadType.PeqFilterCmd:
                    break;
                case EPayloadType.HornFilterCmd:                    
                    break;
                case EPayloadType.CrossoverFilterCmd:                   
                    break;
                case EPayloadType.NotchFilterCmd:                    
                    break;
            }
            return "";
        }


        /// <summary>
        /// Handles a listed command claiming or releasing the insertion point; at most one entry
        /// carries the marker, and releasing it returns recording to appending at the end.
        /// </summary>
        private void cmdVM_SetInsertionPoint(bool isInsertionPoint, int cmdIndex)
        {
            // Clear Old
            if (_insertionPointIndex != INSERT_AT_END && cmdIndex != _insertionPointIndex)
            {
                // Another entry's marker is cleared only when it differs from the claimant, so a
                // command toggling its own marker is not notified again.
                _cmdVMs[_insertionPointIndex].SetIsInsertionPoint(false);
            }

            if (!isInsertionPoint)
            {
                _insertionPointIndex = INSERT_AT_END;
            }
            else
            {
                _insertionPointIndex = cmdIndex;
            }
        }
        #endregion
        public bool IsConnected()
        {
            throw new Exception("NOT IMPLEMENTED");
        }

        public bool SendCommandToStack(SPacket commandByteArray)
        {
            throw new Exception("NOT IMPLEMENTED");
        }

        public IEnumerable<string> FirmwareVersions()
        {
            return null;
        }
    }
}
