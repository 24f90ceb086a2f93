/*
 * Hosts the resources tab strip, keeping a view and view model for each tab and rebuilding the
 * pair when its tab is selected. The selected index is saved through the kernel wrapper's view
 * state manager under a fixed key and read back in the constructor. Setting CurrentTabIndex stores
 * the value and calls UpdateCurrentTabInfo, which builds the selected tab's control and raises
 * change for the property that exposes it. The channel and macro editor getters also create their
 * controls lazily; the other tab controls stay null until their tab is first selected. The index
 * constants must match the order of the tabs in the view.
 */
using Common;
using Common.Interfaces;
using System;
using GRKernelManager;
using GRComponentGroupMgr.ViewModel;
using TNScheduledEvents.ViewModel;
using GRScheduledEvents.View;
using GRComponentGroupMgr.View;
using MacroCommandCompiler.ViewModel;
using MacroCommandCompiler.View;
using GRSystemView.View;
using Model;
using Common.Helpers;
using GRModelWrappers.Interfaces;
using GRCommMgr;
using ZalviVio;
using ViewModelSupport;

namespace GRSystemView.ViewModel
{
    public class ResourcesTabViewVM : ViewModelBase
    {
        #region Tab Index
        //***************************************************************************************************************
        //* IMPORTANT NOTE: If the tabs are moved around the order needs to be updated here.
        //***************************************************************************************************************
        private const int CHANNEL_INDEX = 0;
        private const int CHANNEL_GROUPS_INDEX = 1;
        private const int GPIO_INDEX = 2;
        private const int TIMERS_INDEX = 3;
        private const int MACROS_INDEX = 4;
        private const int MACRO_RECORD_INDEX = 5;
        #endregion

        #region Fields and Constructor
        /// <summary>
        /// Key under which the selected tab index is stored in the view state manager and read back
        /// in the constructor.
        /// </summary>
        private const string VSID_TAB_INDEX = "ResourcesTabViewVM_TabIndex";

        private KernelMgr _kernelMgr;
        IGRKernelWrapper _kernelWrapper;
        Kernel _kernel;

        private ComponentGroupEditorCoreUC2 _groupsUC2 = null;
        private ComponentGroupEditorVM2 _groupsVM2 = null;

        private ScheduledEventsUC _timersUC;
        private ScheduledEventsVM _timersVM;

        private View.ChannelUC _channelUC;
        private ChannelVM _channelVM;

        private View.GPIOUC _gpioUC;
        private GPIOVM _gpioVM;

        MacroEditorFrame _macroEditorUC = null;
        MacroEditorFrameVM _macroContainerEditorVM = null;

        View.MacroRecorderTabView _macroRecorderTabView = null;
        MacroRecorderVM _macroRecorderVM;

        /// <summary>
        /// Starts at -1 so the constructor's assignment of a restored index, such as 2, differs
        /// from the current value. The setter's change test then passes and the restored tab gets
        /// built.
        /// </summary>
        private int _currentTabIndex = -1;

        public delegate void SelectedCrosspointChangedDelegate(int xIndex, int yIndex);
        /// <summary>
        /// Raised only through SendSelectedCrosspointChangedEvt, which skips the call when there
        /// are no subscribers.
        /// </summary>
        public event SelectedCrosspointChangedDelegate SelectedCrosspointChangedEvt;

        public delegate void RefreshMatrixDelegate();
        public event RefreshMatrixDelegate RefreshMatrixRequest;

        GRCommunicationManager _commMgr;

        public ResourcesTabViewVM(Common.Interfaces.IMainVM mainWindowInterface, KernelMgr kernelMgr, GRCommunicationManager commMgr)
        {
            _kernelMgr = kernelMgr;
            _commMgr = commMgr;

            _kernelWrapper = kernelMgr.ActiveKernelWrapper;
            _kernel = _kernelWrapper.TheKernel;

            // Setting the _currentTabIndex here so that when the test for what the current tab selection
            // isn't affected/changed when we need the current value.
            CurrentTabIndex = _kernelWrapper.ViewStateMgr.GetStateInt(VSID_TAB_INDEX);
        }
        #endregion

        #region Properties
        /// <summary>
        /// Null until the timers tab is first selected.
        /// </summary>
        public ScheduledEventsUC TimersUserControl { get { return _timersUC; } }

        public ComponentGroupEditorCoreUC2 GroupsUserControl { get { return _groupsUC2; } }
        /// <summary>
        /// Replaced with a new instance on every selection of the GPIO tab.
        /// </summary>
        public GPIOUC GPIOUserControl { get { return _gpioUC; } }

        public ChannelUC ChannelUserControl
        {
            get
            {
                // Builds the channel tab on demand if the view reads it before the tab is ever
                // selected. UpdateCurrentTabInfo replaces it later.
                if (_channelUC == null)
                {
                    _channelUC = new ChannelUC();

                    _channelVM = new ChannelVM(_kernel);
                    _channelUC.DataContext = _channelVM;
                }
                return _channelUC;
            }
        }

        public MacroEditorFrame MacroEditorControl 
        {
            get 
            {
                if (_macroEditorUC == null)
                {
                    _macroEditorUC = new MacroEditorFrame();

                    // Uses the same arguments as the MACROS_INDEX case, so the lazy path and the
                    // tab-selection path produce equivalent editors.
                    _macroContainerEditorVM = new MacroEditorFrameVM(_kernel, 10000u, UtahPlatforms.GreenRiver, CmdEditorSupported.MacroEditor);
                    _macroEditorUC.DataContext = _macroContainerEditorVM;
                }
                return _macroEditorUC;
            }
        }

        /// <summary>
        /// Null until the macro record tab is first selected.
        /// </summary>
        public MacroRecorderTabView MacroRecorderControl
        {
            get { return _macroRecorderTabView; }
        }

        #region Current Selected Tab
        public int CurrentTabIndex
        {
            get { return _currentTabIndex; }
            set 
            {
                // Selecting the tab that is already current does nothing, so its contents are not
                // rebuilt.
                if (value != _currentTabIndex)
                {
                    _currentTabIndex = value;
                    // Saved before the tab is rebuilt, so the index is stored even if the rebuild
                    // throws.
                    _kernelWrapper.ViewStateMgr.SetStateInt(VSID_TAB_INDEX, _currentTabIndex);
                    UpdateCurrentTabInfo();
                }
            }
        }
        #endregion
        #endregion

        #region Event Sending
        private void SendSelectedCrosspointChangedEvt(int xIndex, int yIndex)
        {
            if (SelectedCrosspointChangedEvt != null)
                SelectedCrosspointChangedEvt(xIndex, yIndex);
        }

        void SendRefreshMatrixRequest()
        {
            if (RefreshMatrixRequest != null)
                RefreshMatrixRequest();
        }
        #endregion

        #region Tab Refreshers

        /// <summary>
        /// Since we keep the tabs instead of recreating them each time
        /// we may need to refresh the tab contents
        /// </summary>
        private void UpdateCurrentTabInfo()
        {
            UIServices.SetBusyState();
            switch (_currentTabIndex)
            {
                case CHANNEL_GROUPS_INDEX:
                    #region Unsubscribe old instances of components, then dispose and create new instances
                    // Handlers are detached in both directions before the old view model is
                    // disposed, so neither old object keeps calling the other.
                    if (_groupsUC2 != null)
                    {
                        // Unsubscribe callbacks
                        _groupsUC2.MouseUpEvt -= _groupsVM2.MouseUpHandler;
                        _groupsUC2.ScrollChangedEvt -= _groupsVM2.ScrollChangedHandler;
                        _groupsUC2.KeyUpEvt -= _groupsVM2.KeyUpEvtHandler;
                        _groupsUC2.KeyDownEvt -= _groupsVM2.KeyDownEvtHandler;

                        _groupsVM2.SelectedCrosspointChangedEvt -= _groupsUC2.matrixVM_SelectedCrosspointChangeEvt;
                        _groupsVM2.RefreshMatrixRequest -= _groupsUC2.matrixVM_RefreshMatrixRequest;

                        // Dispose previous VM instance
                        _groupsVM2.Dispose();

                        // Nullify for clean recreation below
                        _groupsUC2 = null;
                        _groupsVM2 = null;
                    }
                    #endregion

                    // A fresh pair is created on every selection. The view model's events drive
                    // the control's matrix handlers, and the control's mouse, scroll and key
                    // events drive the view model.
                    _groupsUC2 = new ComponentGroupEditorCoreUC2();
                    _groupsVM2 = new ComponentGroupEditorVM2(_kernel, 10000u, _kernelWrapper);
                    _groupsUC2.DataContext = _groupsVM2;
                    _groupsVM2.SelectedCrosspointChangedEvt += _groupsUC2.matrixVM_SelectedCrosspointChangeEvt;
                    _groupsVM2.RefreshMatrixRequest += _groupsUC2.matrixVM_RefreshMatrixRequest;

                    #region Add callback handlers
                    _groupsUC2.MouseUpEvt += _groupsVM2.MouseUpHandler;
                    _groupsUC2.ScrollChangedEvt += _groupsVM2.ScrollChangedHandler;
                    _groupsUC2.KeyUpEvt += _groupsVM2.KeyUpEvtHandler;
                    _groupsUC2.KeyDownEvt += _groupsVM2.KeyDownEvtHandler;
                    #endregion

                    // Called after the DataContext is set and all handlers are attached.
                    _groupsUC2.InitMatrixGrid();

                    RaisePropertyChanged("GroupsUserControl");
                    break;
                case MACROS_INDEX:
                    // Rebuilt on every selection of the macros tab, replacing any instance created
                    // earlier by the MacroEditorControl getter.
                    if (_macroEditorUC != null)
                    {
                        // Remove for clean recreation below
                        _macroEditorUC = null;
                    }

                    _macroEditorUC = new MacroEditorFrame();

                    _macroContainerEditorVM = new MacroEditorFrameVM(_kernel, 10000u, UtahPlatforms.GreenRiver, CmdEditorSupported.MacroEditor);
                    _macroEditorUC.DataContext = _macroContainerEditorVM;

                    RaisePropertyChanged("MacroEditorControl");
                    break;
                case TIMERS_INDEX:
                    // Built only on the first selection. Later selections reuse the same pair and
                    // just re-raise the property.
                    if (_timersUC == null)
                    {
                        _timersUC = new ScheduledEventsUC();
                        _timersVM = new ScheduledEventsVM(_kernel, 10000u);
                        _timersUC.DataContext = _timersVM;
                    }
                    RaisePropertyChanged("TimersUserControl");
                    break;
                case GPIO_INDEX:
                    _gpioUC = new GPIOUC();
                    _gpioVM = new GPIOVM(_kernel);
                    _gpioUC.DataContext = _gpioVM;
                    RaisePropertyChanged("GPIOUserControl");
                    break;
                case CHANNEL_INDEX:
                    _channelUC = new ChannelUC();

                    // The previous channel view model is prepared for disposal before being
                    // replaced. This is skipped when neither the getter nor an earlier selection
                    // has created one.
                    if (_channelVM != null)
                        _channelVM.PrepareToDispose();

                    _channelVM = new ChannelVM(_kernel);
                    _channelUC.DataContext = _channelVM;

                    RaisePropertyChanged("ChannelUserControl");
                    break;
                case MACRO_RECORD_INDEX:
                    // Clean up an existing recorder tab UC first
                    if (_macroRecorderTabView != null)
                        _macroRecorderTabView.Dispose();

                    _macroRecorderTabView = new MacroRecorderTabView();
                    uint workingRoomID = 10001u;
                    // Takes the first audio configuration of subroom 10001u. The explicit cast
                    // throws if the returned object is not a Config.
                    uint audioConfigID = ((Config)(_kernel.GetSystemRoom().GetSubroom(workingRoomID).GetFirstAudioConfiguration())).ID;
                    // The literal 10001u matches workingRoomID, so the recorder gets the same
                    // subroom whose configuration ID was just read.
                    _macroRecorderVM = new MacroRecorderVM(_kernelMgr, _commMgr, 10000u, 10001u, audioConfigID);
                    _macroRecorderTabView.DataContext = _macroRecorderVM;

                    RaisePropertyChanged("MacroRecorderControl");
                    break;
            }
        }

        #endregion
    }
}
