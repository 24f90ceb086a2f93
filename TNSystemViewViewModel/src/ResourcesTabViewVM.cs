/*
 * Builds and swaps the user controls and view models behind one physical room's resource tabs. The
 * constructor resolves the active kernel wrapper, its kernel and the room, then restores the saved
 * tab index. Setting CurrentTabIndex saves the index to the view state and calls
 * UpdateCurrentTabInfo. That method disposes the group editor, clears the recorder's flow view,
 * then creates or reuses the chosen tab's control and raises a change for the property the view
 * binds to. Several getters also build their control lazily if the view reads them before any tab
 * switch, and Dispose releases the recorder, group editor and channel view model.
 */
using System.Windows;
using MacroCommandCompiler.View;
using MacroCommandCompiler.ViewModel;
using GRScheduledEvents.View;
using TNScheduledEvents.ViewModel;
using TNSystemView.View;
using TNSystemView.ViewModel;
using TNStkSettings.ViewModel;
using TNModelWrappers.Interfaces;
using Common;
using Common.Helpers;
using Common.Interfaces;
using TNComponentGroupMgr.View;
using TNComponentGroupMgr.ViewModel;
using TNCommMgr;
using Model;
using TNKernelManager;
using ViewModelSupport;

namespace TNSystemView.ViewModel
{
    /// <summary>
    /// Main ViewModel for the resource tabs of a room (partitions, channels, channel groups,
    /// timers, macros, macro recording).
    /// </summary>
    public class ResourcesTabViewVM : ViewModelBase, IMainViewVM
    {
        //--------------------------------------------------------------------
        // Tab indices

        private const int PARTITION_MANAGER_INDEX = 0;
        /// <summary>
        /// These indices are the case labels of the switch in UpdateCurrentTabInfo; any index
        /// without a case there falls to its default branch and builds nothing.
        /// </summary>
        private const int CHANNEL_INDEX = 1;
        private const int CHANNEL_GROUPS_INDEX = 2;
        private const int TIMERS_INDEX = 3;
        private const int MACROS_INDEX = 4;
        private const int MACRO_RECORD_INDEX = 5;
        private const int PHONE_BOOK_INDEX = 6;

        //--------------------------------------------------------------------
        // ViewState keys
        private const string VSID_TAB_INDEX = "ResourcesTabViewVM_TabIndex";

        //--------------------------------------------------------------------
        // Private fields

        private readonly TNKernelManager.KernelMgr _kernelMgr;
        private ITNKernelWrapper _kernelWrapper;
        private Kernel _kernel;
        private PhysicalRoom _physRoom;

        // Tab pages
        private TNComponentGroupMgr.View.ComponentGroupEditorCoreUC2 _groupsUC2;
        private TNComponentGroupMgr.ViewModel.ComponentGroupEditorVM2 _groupsVM2;
        private ScheduledEventsUC _timersUC;
        private ScheduledEventsVM _timersVM;
        private ChannelUC _channelUC;
        private ChannelVM _channelVM;

        private TNStkSettings.View.PartitionAllocationUC _partitionManagerUC;
        private TNStkSettings.ViewModel.PartitionAllocationVM _partitionManagerVM;

        private MacroEditorFrame _macroEditorUC;
        private MacroEditorFrameVM _macroContainerEditorVM;

        private MacroRecorderTabView _macroRecorderTabView;
        private MacroRecorderVM _macroRecorderVM;

        private readonly TNCommunicationManager _commMgr;
        /// <summary>
        /// Starts at -1 so that a restored index other than -1 differs from it, passes the setter's
        /// equality check and builds the first tab; a restored -1 builds nothing.
        /// </summary>
        private int _currentTabIndex = -1;

        private readonly IMainVM _mainWindowInterface;






        public ResourcesTabViewVM(IMainVM mainWindowInterface, KernelMgr kernelMgr, TNCommunicationManager commMgr, uint physRoomID)
        {
            _mainWindowInterface = mainWindowInterface;
            _kernelMgr = kernelMgr;
            // An explicit cast, so an active wrapper that does not implement ITNKernelWrapper
            // throws InvalidCastException here and the view model is not created.
            _kernelWrapper = (ITNKernelWrapper)kernelMgr.ActiveKernelWrapper;
            _kernel = _kernelWrapper.TheKernel;
            // The room is looked up once; each tab view model built later receives this room's ID,
            // or subroom and configuration IDs taken from it.
            _physRoom = _kernel.GetPhysicalRoom(physRoomID);
            // Must be assigned before the tab index is restored below, because restoring the macro
            // recorder tab constructs a MacroRecorderVM that takes _commMgr.
            _commMgr = commMgr;            

            // Restore current tab from ViewState
            CurrentTabIndex = _kernelWrapper.ViewStateMgr.GetStateInt(VSID_TAB_INDEX);
        }

        /// <summary>
        /// Clean up everything to avoid memory leaks.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Following the dispose pattern, a call with disposing false releases nothing here;
            // all cleanup below touches managed objects only.
            if (!disposing)
            {
                return;
            }            

            if (_macroRecorderTabView != null)
            {
                // The recorder view is disposed before its view model; both fields are nulled so a
                // second Dispose call skips them.
                _macroRecorderTabView.Dispose();
                _macroRecorderTabView = null;
            }

            if (_macroRecorderVM != null)
            {
                _macroRecorderVM.Dispose();
                _macroRecorderVM = null;
            }

            // The same cleanup runs on every tab switch, so calling it here after a switch already
            // cleared the editor finds both fields null and does nothing.
            CleanUpGroupEditor();

            if (_channelUC != null)
            {                
                _channelUC = null;
            }

            if (_channelVM != null)
            {
                // The channel view model is released through PrepareToDispose, the same call the
                // channel tab case makes before replacing it.
                _channelVM.PrepareToDispose();
                _channelVM = null;

            }
        }


        //####################################################################
        // Tab views

        public ScheduledEventsUC TimersUserControl
        {
            get { return _timersUC; }
        }

        public ComponentGroupEditorCoreUC2 GroupsUserControl
        {
            get { return _groupsUC2; }
        }

        public ChannelUC ChannelUserControl
        {
            get
            {
                // Builds the control and its view model together so the binding gets a ready
                // DataContext on first read; entering the channel tab later replaces both.
                if (_channelUC == null)
                {
                    _channelUC = new ChannelUC();
                    _channelVM = new ChannelVM(_kernel, _physRoom.ID);
                    _channelUC.DataContext = _channelVM;
                }
                return _channelUC;
            }
        }

        public TNStkSettings.View.PartitionAllocationUC PartitionManagerControl
        {
            get
            {
                // Same construction as the partition case of UpdateCurrentTabInfo; whichever runs
                // first creates the control and the other reuses it.
                if (_partitionManagerUC == null)
                {                    
                    _partitionManagerUC = new TNStkSettings.View.PartitionAllocationUC();                 

                    _partitionManagerVM = new TNStkSettings.ViewModel.PartitionAllocationVM(_mainWindowInterface, _kernelMgr, 0u);
                    _partitionManagerUC.DataContext = _partitionManagerVM;
                }
                return _partitionManagerUC;
            }
        }

        public MacroEditorFrame MacroEditorControl
        {
            get
            {
                // Built the same way as in the macros tab case, which discards this instance and
                // makes a new one each time that tab is entered.
                if (_macroEditorUC == null)
                {
                    _macroEditorUC = new MacroEditorFrame();
                    _macroContainerEditorVM = new MacroEditorFrameVM(_kernel, _physRoom.ID, ZalviVio.UtahPlatforms.Timp, ZalviVio.CmdEditorSupported.Timp);
                    _macroEditorUC.DataContext = _macroContainerEditorVM;
                }
                return _macroEditorUC;
            }
        }

        public MacroRecorderTabView MacroRecorderControl
        {
            get
            {
                if (_macroRecorderTabView == null)
                {
                    _macroRecorderTabView = new MacroRecorderTabView();
                    // This path takes the configuration ID from this room's base subroom, the same
                    // as the tab-switch path.
                    uint configID = _physRoom.GetBaseSubroom().GetFirstAudioConfiguration().ID;
                    _macroRecorderVM = new MacroRecorderVM(_kernelMgr, _commMgr, _physRoom.ID, _physRoom.GetBaseSubroom().ID, configID);
                    _macroRecorderTabView.DataContext = _macroRecorderVM;
                }
                return _macroRecorderTabView;
            }
        }



        //####################################################################
        // Tab selection

        /// <summary>
        /// Gets or sets the current tab by index.
        /// </summary>
        public int CurrentTabIndex
        {
            get { return _currentTabIndex; }
            set
            {
                // Selecting the tab that is already current does nothing, so no control is rebuilt
                // and the view state is not rewritten.
                if (value != _currentTabIndex)
                {
                    _currentTabIndex = value;
                    // Saved before the rebuild so that a later ResourcesTabViewVM reading the same
                    // key from this kernel wrapper's view state reopens this tab.
                    _kernelWrapper.ViewStateMgr.SetStateInt(VSID_TAB_INDEX, _currentTabIndex);
                    UpdateCurrentTabInfo();
                }
            }
        }

        /// <summary>
        /// Updates the view according to currently selected tab.
        /// </summary>
        private void UpdateCurrentTabInfo()
        {
            // Marks the UI busy while the chosen tab's controls are constructed.
            UIServices.SetBusyState();

            // Runs for every switch whatever the target tab, so leaving the groups tab always
            // disposes its editor and the recorder's flow view is always cleared.
            CleanUpGroupEditor();
            if (_macroRecorderVM != null)
            {
                _macroRecorderVM.CleanUpFlowView();
            }
            switch (_currentTabIndex)
            {
                case PARTITION_MANAGER_INDEX:
                    // The partition control, like the timers control, is created once and kept
                    // across tab switches; later visits only raise the property change.
                    if (_partitionManagerUC == null)
                    {
                        _partitionManagerUC = new TNStkSettings.View.PartitionAllocationUC();

                        _partitionManagerVM = new TNStkSettings.ViewModel.PartitionAllocationVM(_mainWindowInterface, _kernelMgr, 0u);
                        _partitionManagerUC.DataContext = _partitionManagerVM;                        
                    }
                    RaisePropertyChanged("PartitionManagerControl");

                    break;

                case CHANNEL_GROUPS_INDEX:
                    // A fresh group editor is built on each visit; the previous one was already
                    // disposed by CleanUpGroupEditor above.
                    _groupsUC2= new ComponentGroupEditorCoreUC2();
                  
                    _kernel.GetDeviceIDs();
                    _groupsVM2 = new ComponentGroupEditorVM2(_kernelMgr, _physRoom.ID);
                    _groupsUC2.DataContext = _groupsVM2;                    
                    
                    RaisePropertyChanged("GroupsUserControl");
                    break;
                  
                case MACROS_INDEX:                    
                    // The macro editor is replaced on each visit, so every entry into the tab
                    // binds a new MacroEditorFrameVM for this room.
                    if (_macroEditorUC != null)
                    {
                        _macroEditorUC = null;
                    }
                    _macroEditorUC = new MacroEditorFrame();
                    _macroContainerEditorVM = new MacroEditorFrameVM(_kernel, _physRoom.ID, ZalviVio.UtahPlatforms.Timp, ZalviVio.CmdEditorSupported.Timp);
                    _macroEditorUC.DataContext = _macroContainerEditorVM;

                    RaisePropertyChanged("MacroEditorControl");
                    break;

                case TIMERS_INDEX:
                    if (_timersUC == null)
                    {
                        _timersUC = new ScheduledEventsUC();
        
                        _timersVM = new ScheduledEventsVM(_kernel, _physRoom.ID);
                        _timersUC.DataContext = _timersVM;
                    }
                    RaisePropertyChanged("TimersUserControl");
                    break;

                case CHANNEL_INDEX:                                        
                    // The channel control is rebuilt on each visit; the old view model is passed
                    // through PrepareToDispose before a new one replaces it.
                    _channelUC = new ChannelUC();

                    if (_channelVM != null)
                    {
                        _channelVM.PrepareToDispose();
                    }

                    _channelVM = new ChannelVM(_kernel, _physRoom.ID);
                    _channelUC.DataContext = _channelVM;

                    RaisePropertyChanged("ChannelUserControl");
                    break;

                case MACRO_RECORD_INDEX:
                    // The previous recorder view is disposed before a new view and view model are
                    // built from the room's base subroom and its first audio configuration.
                    if (_macroRecorderTabView != null)
                    {
                        _macroRecorderTabView.Dispose();
                    }
                    _macroRecorderTabView = new MacroRecorderTabView();
                    uint configID = _physRoom.GetBaseSubroom().GetFirstAudioConfiguration().ID;
                    _macroRecorderVM = new MacroRecorderVM(_kernelMgr, _commMgr, _physRoom.ID, _physRoom.GetBaseSubroom().ID, configID);
                    _macroRecorderTabView.DataContext = _macroRecorderVM;
                    RaisePropertyChanged("MacroRecorderControl");
                    break;

                // Reached for -1 and any index with no case above; no control is built and no
                // property change is raised.
                default:
                    break;
            }
        }

        

        /// <summary>
        /// Cleans up the room resource editor, if it exists.
        /// </summary>
        private void CleanUpGroupEditor()
        {
            // The view model is disposed before its control, and both fields are nulled so
            // repeated calls, such as one per tab switch, are harmless.
            if (_groupsVM2 != null)
            {
                _groupsVM2.Dispose();
                _groupsVM2 = null;
            }
            if (_groupsUC2 != null)
            {
                _groupsUC2.Dispose();
                _groupsUC2 = null;
            }
        }

        #region IMainViewVM

        /// <summary>
        /// Satisfy the empty interface.
        /// </summary>
        public void EnterView() { }

        /// <summary>
        /// Satisfy the empty interface.
        /// </summary>
        public void ExitView() { }

        #endregion
    }
}
