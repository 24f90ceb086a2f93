/*
 * Drives the Live configuration tab, which switches between a routing matrix and an
 * output-reference matrix for one audio configuration of one subroom. Construction picks either
 * the active kernel or the running-values kernel, resolves the room, subroom and configuration,
 * and then restores the saved tab index; that assignment builds the selected tab's control and
 * view model. Each tab change disposes both tab controls before creating only the one for the new
 * index, and writes the index back to the view-state manager. Dispose releases the disconnect
 * subscription, any command subscriptions and all child controls.
 */
using System;
using System.Linq;
using System.Windows;
using ModelDialogs.View;
using ModelDialogs.ViewModel;
using TNGatingGroups.View;
using PCViewFilterProj.ViewModel;
using Common;
using Common.Interfaces;
using Model;
using Model.Interfaces;
using RmrProtocol_V10;
using PCMatrix.ViewModel;
using PCMatrix.View;
using PCOutputRefMatrix.View;
using PCOutputRefMatrix.ViewModel;
using PCAudioConfigProperties.ViewModel;
using PCAudioConfigProperties.View;
using ViewModelSupport;
using Common.Enumerations;

namespace TNConfigurationView.ViewModel
{
    /// <summary>
    /// Coordinates control of main matrix views within the Live configuraion tab.
    /// </summary>
    public class MatrixTabViewVM : ViewModelBase, IMainViewVM, INavigate
    {
        /// <summary>
        /// Tab positions handled by UpdateCurrentTabInfo; any other index leaves both tab controls
        /// null.
        /// </summary>
        private const int MATRIX_INDEX = 0;
        private const int OUTPUT_REF_MATRIX_INDEX = 1;

        /// <summary>
        /// Key under which the selected tab is stored in the kernel wrapper's view-state manager,
        /// so the tab is restored the next time the view is built.
        /// </summary>
        private const string VSID_TAB_INDEX = "ConfigurationsTabViewVM_TabIndex";
            
            
        private IKernelManager _kernelMgr;
        private IKernelWrapper _kernelWrapper;
        private Kernel _kernel;
        private PhysicalRoom _physRoom;
        private Subroom _subroom;
        private AudioConfiguration _audioConfig;
        private uint _configID;        
        private EEditMode _editMode;

        private ICommunicationManager _commMgr;
        private IMainVM _iMainVM;

        /// <summary>
        /// Starts at -1 so that a stored index of 0 or 1 counts as a change on first assignment and
        /// builds that tab.
        /// </summary>
        private int _currentTabIndex = -1;

        private MatrixUC2 _matrixUC;
        private MatrixUCVM _matrixVM;

        private AudioConfigPropertiesViewVM _audioConfigPropertiesViewVM;
        private GatingGroupsPropsUC _GatingGroupsControlView;
        private GatingGroupsPropsVM _GatingGroupsControlViewVM;

        /// <summary>
        /// Zero means there is no subscription to release in Dispose; StackDisconnectEvtHandler
        /// sets both IDs back to zero.
        /// </summary>
        private uint _audioConfigEvtsSubscriptionID = 0;
        private uint _incomingCommandSubscriptionID = 0;
        public int DebugInstanceNumber = 0;

        private OutputRefMatrixVM _outputRefMatrixVM;

        /// <summary>
        /// The kernel is resolved here as well because the first physical room and its first
        /// subroom must be read from it before InitializeContructor can be called with their IDs.
        /// </summary>
        public MatrixTabViewVM(IMainVM mainWindowInterface, IKernelManager kernelMgr, ICommunicationManager commMgr, uint configID, bool isRuntime)
        {
            if (isRuntime == false)
            {
                _kernel = kernelMgr.ActiveKernelWrapper.TheKernel;
                _kernelWrapper = kernelMgr.ActiveKernelWrapper;
                _iMainVM = mainWindowInterface;
            }
            else
            {
                _kernel = kernelMgr.RunningValuesWrapper.TheKernel;
                _kernelWrapper = kernelMgr.RunningValuesWrapper;
            }

            PhysicalRoom firstPhysRoom = _kernel.GetFirstPhysicalRoom();
            Subroom firstSubroom = firstPhysRoom.GetFirstSubroom();

            InitializeContructor(mainWindowInterface, kernelMgr, commMgr, firstPhysRoom.ID,
                firstSubroom.ID, configID, isRuntime);
        }

        public MatrixTabViewVM(IMainVM mainWindowInterface, IKernelManager kernelMgr, ICommunicationManager commMgr, 
            uint physRoomID, uint subroomID, uint configID, bool isRuntime)
        {
            InitializeContructor(mainWindowInterface, kernelMgr, commMgr, physRoomID, subroomID, configID, isRuntime);
        }

        /// <summary>
        /// Shared setup: isRuntime selects Runtime edit mode and the running-values kernel;
        /// otherwise Normal mode and the active kernel are used.
        /// </summary>
        private void InitializeContructor(IMainVM mainWindowInterface, IKernelManager kernelMgr, ICommunicationManager commMgr, 
            uint physRoomID, uint subroomID, uint configID, bool isRuntime)
        {
            _kernelMgr = kernelMgr;
            _commMgr = commMgr;

            if (isRuntime)
            {
                _editMode = EEditMode.Runtime;
                _iMainVM = mainWindowInterface;
            }
            else
            {
                _editMode = EEditMode.Normal;                
            }

            if (isRuntime == false)
            {
                _kernel = kernelMgr.ActiveKernelWrapper.TheKernel;
                _kernelWrapper = kernelMgr.ActiveKernelWrapper;
            }
            else
            {
                _kernel = kernelMgr.RunningValuesWrapper.TheKernel;
                _kernelWrapper = kernelMgr.RunningValuesWrapper;
            }

            // Room, subroom and configuration must be resolved before the tab index is restored,
            // because building either tab reads them.
            _physRoom = _kernel.GetPhysicalRoom(physRoomID);
            _subroom = _physRoom.GetSubroom(subroomID);
            _configID = configID;
            _audioConfig = _subroom.GetAudioConfiguration(configID);

            // Goes through the property setter, so a stored index other than -1 builds that tab
            // immediately, during construction.
            CurrentTabIndex = _kernelWrapper.ViewStateMgr.GetStateInt(VSID_TAB_INDEX);

            // Subscribed last; it is removed again in Dispose.
            _commMgr.StackDisconnectEvt += StackDisconnectEvtHandler;
        }
        /// <summary>
        /// All cleanup depends on _commMgr being non-null, and each subscription ID is released
        /// only while it is nonzero.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);

            if (_commMgr != null)
            {
                _commMgr.StackDisconnectEvt -= StackDisconnectEvtHandler;

                if (_audioConfigEvtsSubscriptionID != 0)
                {
                    ((TNCommMgr.TNCommunicationManager)_commMgr).UnsubscribeAudioConfigActivationEvts(_audioConfigEvtsSubscriptionID);
                }
                if (_incomingCommandSubscriptionID != 0)
                {
                    _commMgr.UnsubscribeToIncomingCommands(CommandSubscriptionType.IN_COMMUNICATION_INCOMING, _incomingCommandSubscriptionID);
                }
                CleanUpAudioConfigProperties();
                CleanUpMatrix();
                CleanUpOutputRefMatrix();
                CleanUpGatingGroups();
            }
        }

        /// <summary>
        /// The column collapses to zero width while disconnected and is 30 wide otherwise; the
        /// value is recomputed on every read.
        /// </summary>
        public decimal RunExpanderColumnWidth
        {
            get
            {
                return _commMgr.IsConnected() ? 30 : 0;
            }
        }

        public int CurrentTabIndex
        {
            get
            {
                return _currentTabIndex;
            }
            set
            {
                // Reassigning the current index does nothing, so the open tab is not rebuilt.
                if (value != _currentTabIndex)
                {
                    _currentTabIndex = value;
                    // Persisted before the rebuild, so the choice is stored even if building the
                    // tab throws.
                    _kernelWrapper.ViewStateMgr.SetStateInt(VSID_TAB_INDEX, _currentTabIndex);
                    UpdateCurrentTabInfo();
                    RaisePropertyChanged("CurrentTabIndex");
                }
            }
        }

        public MatrixUC2 MatrixUserControl
        {
            get
            {
                return _matrixUC;
            }
        }

        public GatingGroupsPropsUC GatingGroupsControl
        {
            get
            {
                return _GatingGroupsControlView;
            }
        }

        public OutputRefMatrixUC OutputRefsMatrixUserControl { get; private set; }

        public AudioConfigPropertiesView ConfigPropertiesUserControl { get; private set; }

        public bool InAudioConfigPlanningMode
        {
            get { return true; }
        }

        private void UpdateCurrentTabInfo()
        {
            Common.Helpers.UIServices.SetBusyState();
            // Both tab controls are disposed first, so at most one of them exists at a time.
            CleanUpMatrix();
            CleanUpOutputRefMatrix();

            switch (_currentTabIndex)
            {
                // Matrix tab
                case MATRIX_INDEX:
                    _matrixUC = new MatrixUC2();
                    // Receives the subroom and configuration IDs rather than the objects, plus a
                    // fresh view filter, and the runtime flag taken from the edit mode.
                    _matrixVM = new MatrixUCVM(_commMgr, _kernelMgr, _kernel, _kernelWrapper, _physRoom, _subroom.ID, _configID,
                        new PCViewFilter(), null, null, null, null, true, null, null, false, _editMode == EEditMode.Runtime);
                    _matrixUC.DataContext = _matrixVM;                   
                    RaisePropertyChanged("MatrixUserControl");
                    break;
                // Output References tab
                case OUTPUT_REF_MATRIX_INDEX:
                    OutputRefsMatrixUserControl = new OutputRefMatrixUC();
                    _kernel.GetDeviceIDs();
                    // Unlike the matrix, this view model receives the resolved subroom and audio
                    // configuration objects, along with flags derived from the edit mode.
                    _outputRefMatrixVM = new OutputRefMatrixVM(_commMgr, _kernelMgr, _kernel, _physRoom, _subroom, _audioConfig, _kernelWrapper, _editMode == EEditMode.MacroRecord, _editMode == EEditMode.Runtime);
                    OutputRefsMatrixUserControl.DataContext = _outputRefMatrixVM;
                    RaisePropertyChanged("OutputRefsMatrixUserControl");
                    
                    break;
            }
        }

        /// <summary>
        /// Disposes the view, then the view model, nulling each one, so repeated calls find nothing
        /// left to dispose.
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

        private void CleanUpOutputRefMatrix()
        {
            if (OutputRefsMatrixUserControl != null)
            {
                OutputRefsMatrixUserControl.Dispose();
                OutputRefsMatrixUserControl = null;
            }

            if (_outputRefMatrixVM != null)
            {
                _outputRefMatrixVM.Dispose();
                _outputRefMatrixVM = null;
            }
        }

        /// <summary>
        /// Called from Dispose only; no tab in this class creates these properties controls.
        /// </summary>
        private void CleanUpAudioConfigProperties()
        {
            if (ConfigPropertiesUserControl != null)
            {
                ConfigPropertiesUserControl.Dispose();
                ConfigPropertiesUserControl = null;
            }

            if (_audioConfigPropertiesViewVM != null)
            {
                _audioConfigPropertiesViewVM.Dispose();
                _audioConfigPropertiesViewVM = null;
            }
        }

        private void CleanUpGatingGroups()
        {
            if (_GatingGroupsControlView != null)
            {
                _GatingGroupsControlView.Dispose();
                _GatingGroupsControlView = null;
            }

            if (_GatingGroupsControlViewVM != null)
            {
                _GatingGroupsControlViewVM.Dispose();
                _GatingGroupsControlViewVM = null;
            }
        }

        /// <summary>
        /// Called when the main window is changing to this view.
        /// </summary>
        public void EnterView()
        {
        }

        /// <summary>
        /// Called when the main window is navigating away from this view.
        /// </summary>
        public void ExitView()
        {
        }


        /// <summary>
        /// Handle the event that is called when an Audio Config is activated.
        /// </summary>
        /// <param name="physRoomID">The ID of the physical room of the Audio Config that was just loaded.</param>
        /// <param name="subroomID">The ID of the subroom of the Audio Config that was just loaded.</param>
        /// <param name="audioConfigID">The ID of the Audio Config that was just loaded.</param>
        private void AudioConfigActivateHandler(uint physRoomID, uint subroomID, uint audioConfigID)
        {
        }

        /// <summary>
        /// After a disconnect the IDs are reset to zero, so Dispose does not try to unsubscribe
        /// them.
        /// </summary>
        private void StackDisconnectEvtHandler(bool userInitiated)
        {
            _audioConfigEvtsSubscriptionID = 0;
            _incomingCommandSubscriptionID = 0;
        }
       
        public void NavigateTo(Common.Enumerations.ViewType viewType, params Object[] payload)
        {
            // Empty payloads are ignored. A file-audit payload switches to the output-reference
            // tab, which the CurrentTabIndex setter then rebuilds; if that tab is already shown,
            // nothing happens.
            if (payload.Length == 0) return;
            if (payload[0] is INavFileAuditPayload && CurrentTabIndex != OUTPUT_REF_MATRIX_INDEX)
                CurrentTabIndex = OUTPUT_REF_MATRIX_INDEX;
        }
    }
}
