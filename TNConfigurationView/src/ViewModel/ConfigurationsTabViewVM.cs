/*
 * Hosts the tabbed editor for one audio configuration or preset in a subroom. It builds each tab's
 * view and view model only when that tab is selected, and it tears down the previous tab's objects
 * first. The constructors pick the design-time or running-values kernel, then resolve the room,
 * the subroom and the configuration or preset. They then restore the last saved tab index, which
 * runs the setter and builds that tab through UpdateCurrentTabInfo. The selected tab is saved per
 * mode in the kernel wrapper's view-state store, and Dispose detaches from the communication
 * manager and disposes the tab controls.
 */
using Common.Interfaces;
using Model;
using System;
using System.Collections.Generic;
using TNCommMgr;
using TNConfigurationView.Properties;
using TNConfigurationView.View;
using MibeVel.View;
using TNKernelManager;
using TNModelWrappers.Interfaces;
using TNMatrix.View;
using TNMatrix.ViewModel;
using PCOutputRefMatrix.View;
using PCOutputRefMatrix.ViewModel;
using TNViewFilterProj.ViewModel;
using ViewModelSupport;
using RoomRWrappers.Interfaces;

namespace TNConfigurationView.ViewModel
{
    /// <summary>
    /// Apart from the lazily built run-macros panel, which is kept for the object's lifetime, at
    /// most one tab's view and view model are alive at a time.
    /// </summary>
    public class ConfigurationsTabViewVM : ViewModelBase
    {
        #region Constructors
        /// <summary>
        /// Targets the first subroom of the first physical room in the chosen kernel.
        /// InitializeContructor then resolves the same kernel and wrapper again from isRuntime and
        /// looks the room and subroom up by these IDs.
        /// </summary>
        public ConfigurationsTabViewVM(IMainVM mainWindowInterface, KernelMgr kernelMgr, TNCommMgr.TNCommunicationManager commMgr,
                                        uint configID, uint configEnum, bool isRuntime)
        {
            // moved this up here since initialize constructor calls a function that uses kernel
            if (!isRuntime)
            {
                _kernel = kernelMgr.ActiveKernelWrapper.TheKernel;
                _kernelWrapper = (ITNKernelWrapper)kernelMgr.ActiveKernelWrapper;
                _iMainVM = mainWindowInterface;
            }
            else
            {
                _kernel = kernelMgr.RunningValuesWrapper.TheKernel;
                _kernelWrapper = (ITNKernelWrapper)kernelMgr.RunningValuesWrapper;
            }
            _kernelMgr = kernelMgr;

            Model.PhysicalRoom thePR = _kernel.GetFirstPhysicalRoom();
            Subroom theSR = thePR.GetFirstSubroom();

            InitializeContructor(mainWindowInterface, kernelMgr, commMgr,thePR.ID,theSR.ID,configID,configEnum,isRuntime);
        }

        /// <summary>
        /// Targets an explicit room and subroom; here the kernel is picked only inside
        /// InitializeContructor.
        /// </summary>
        public ConfigurationsTabViewVM(IMainVM mainWindowInterface, KernelMgr kernelMgr, TNCommMgr.TNCommunicationManager commMgr,
            uint physRoomID, uint subroomID, uint configID, uint configEnum, bool isRuntime)
        {
            _kernelMgr = kernelMgr;
            InitializeContructor(mainWindowInterface, kernelMgr, commMgr,physRoomID,subroomID,configID,configEnum,isRuntime);
        }

        /// <summary>
        /// Shared setup for both constructors. configEnum is cast directly to ConfigMode, where 1
        /// is AudioConfig and 2 is Preset; any value other than 1 takes the preset branch below.
        /// </summary>
        private void InitializeContructor(IMainVM mainWindowInterface, KernelMgr kernelMgr, TNCommMgr.TNCommunicationManager commMgr,
            uint physRoomID, uint subroomID, uint configID, uint configEnum, bool isRuntime)
        {   
            _commMgr = commMgr;
            _mode = (ConfigMode)configEnum;
            // The main window interface is stored here only in runtime mode. In normal mode only
            // the first constructor stores it, so the second constructor leaves _iMainVM null
            // outside runtime.
            if (isRuntime)
            {
                _editMode = RoomRWrappers.Interfaces.EEditMode.Runtime;
                _iMainVM = mainWindowInterface;
            }
            else
            {
                _editMode = RoomRWrappers.Interfaces.EEditMode.Normal;
            }
            if (!isRuntime)
            {
                _kernel = kernelMgr.ActiveKernelWrapper.TheKernel;
                _kernelWrapper = (ITNKernelWrapper)kernelMgr.ActiveKernelWrapper;
            }
            else
            {
                _kernel = kernelMgr.RunningValuesWrapper.TheKernel;
                _kernelWrapper = (ITNKernelWrapper)kernelMgr.RunningValuesWrapper;
            }
            // The room and subroom are looked up by ID in whichever kernel was chosen above.
            PhysicalRoom thePR = _kernel.GetPhysicalRoom(physRoomID);
            Subroom theSR = thePR.GetSubroom(subroomID);

            _physRoom = thePR;
            _subroom = theSR;
            _configID = configID;

            // _audioConfig, _preset and _configID must be set before CurrentTabIndex is assigned,
            // because the setter builds the selected tab immediately from them.
            if (_mode == ConfigurationsTabViewVM.ConfigMode.AudioConfig)
            {
                _audioConfig = theSR.GetAudioConfiguration(_configID);
                // Example: a saved index of 1 in AudioConfig mode differs from the initial -1, so
                // the setter runs and creates the matrix view at once.
                CurrentTabIndex = _kernelWrapper.ViewStateMgr.GetStateInt(VSID_TAB_INDEX);
            }
            else
            {
                _preset = theSR.GetPreset(_configID);
                CurrentTabIndex = _kernelWrapper.ViewStateMgr.GetStateInt(VSID_PRESET_TAB_INDEX);
            }

            // Subscribed last; Dispose removes this handler before it touches any subscription.
            _commMgr.StackDisconnectEvt += StackDisconnectEvtHandler;
       }
        #endregion

        #region Dispose
        /// <summary>
        /// The finalizer does nothing, so resources are released only when Dispose is called.
        /// </summary>
        ~ConfigurationsTabViewVM()
        {
        }
        /// <summary>
        /// If the communication manager was never set, this does nothing beyond the base call.
        /// Otherwise it detaches the disconnect handler, unsubscribes whatever is still registered
        /// and disposes every tab's controls. The run-macros panel is not released here.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);         

            if (_commMgr == null)
                return;

            _commMgr.StackDisconnectEvt -= StackDisconnectEvtHandler;

            // only if they were successfully sent do we want to try to
            // unsubscribe or we get an invalid command id exception
            if (_audioConfigEvtsSubscriptionID != 0)
            {
                _commMgr.UnsubscribeAudioConfigActivationEvts(_audioConfigEvtsSubscriptionID);
            }
            if (_incomingCommandSubscriptionID != 0)
            {
                _commMgr.UnsubscribeToIncomingCommands(TNCommunicationManager.CommandSubscriptionType.SetValue_Matrix, _incomingCommandSubscriptionID);
            }

            CleanUpAudioConfigProperties();
            CleanUpMatrix();
            CleanUpOutputRefMatrix();
            CleanUpProgrammableEventsTab();

            // The preset matrix has no CleanUp helper like the other tabs, so its view model is
            // disposed and both references are cleared here.
            if (_presetMatrixUC != null)
            {
                _presetMatrixVM.Dispose();
                _presetMatrixUC = null;
                _presetMatrixVM = null;
            }

            CleanUpGatingGroups();
            CleanUpFlowView();
        }
        #endregion

        #region Constants
        /// <summary>
        /// Tab positions in the view, matched against CurrentTabIndex in UpdateCurrentTabInfo.
        /// INCOMING_INDEX and OUTGOING_INDEX have no case there, so selecting those tabs only tears
        /// down the previous tab's objects.
        /// </summary>
        const int FLOW_INDEX = 0;
        const int MATRIX_INDEX = 1;
        const int OUTPUT_REF_MATRIX_INDEX = 2;
        const int PROPERTIES_INDEX = 3;
        const int GATING_INDEX = 4;
        const int PROGRAMMABLE_EVTS_INDEX = 5;
        const int INCOMING_INDEX = 6;
        const int OUTGOING_INDEX = 7;
        #endregion

        #region Public Interface
        /// <summary>
        /// Built on first read and then reused across tab changes. In AudioConfig mode it receives
        /// the audio configuration, and otherwise the preset, together with the room and subroom
        /// IDs.
        /// </summary>
        public System.Windows.Controls.UserControl RunMacrosUserControl
        {
            get
            {
                if (_runMacrosUC == null)
                {
                    _runMacrosUC = new View.RunMacrosUC();
                    if (_mode == ConfigMode.AudioConfig)
                    {
                        _runMacrosVM = new RunMacrosVM(_iMainVM, _kernel, _commMgr, _physRoom.ID, _subroom.ID, _mode, _audioConfig,_kernelMgr);
                    }
                    else
                    {
                        _runMacrosVM = new RunMacrosVM(_iMainVM, _kernel, _commMgr, _physRoom.ID, _subroom.ID, _mode, _preset,_kernelMgr);
                    }
                    _runMacrosUC.DataContext = this._runMacrosVM;
                }
                return _runMacrosUC;
            }
        }

        /// <summary>
        /// Returns 30 to show the run expander column while connected and 0 to hide it. The value
        /// is read from the connection state on every get, and nothing here raises a change
        /// notification for it.
        /// </summary>
        public decimal RunExpanderColumnWidth
        {
            get {
                return _commMgr.IsConnected() ? 30 : 0;
            }
        }

        /// <summary>
        /// View-state keys; audio configurations and presets remember their last selected tab
        /// separately.
        /// </summary>
        const string VSID_TAB_INDEX = "ConfigurationsTabViewVM_TabIndex";
        const string VSID_PRESET_TAB_INDEX = "PresetsTabViewVM_TabIndex";
        /// <summary>
        /// Setting a new value saves it under the key for the current mode and rebuilds the tab
        /// contents. Assigning the value already held does nothing, so no rebuild happens.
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
                    switch (_mode)
                    {
                        case ConfigMode.AudioConfig:
                            _kernelWrapper.ViewStateMgr.SetStateInt(VSID_TAB_INDEX, _currentTabIndex);
                            break;
                        case ConfigMode.Preset:
                            _kernelWrapper.ViewStateMgr.SetStateInt(VSID_PRESET_TAB_INDEX, _currentTabIndex);
                            break;
                    }

                    UpdateCurrentTabInfo();
                }
            }
        }
        /// <summary>
        /// Starts at -1 so that the first assignment from saved view state differs and builds a
        /// tab, unless the stored value is itself -1.
        /// </summary>
        private int _currentTabIndex = -1;

        /// <summary>
        /// Null in Preset mode; presets expose their matrix through PresetMatrixUserControl
        /// instead.
        /// </summary>
        public MatrixUC2 MatrixUserControl
        {
            get
            {
                if (_mode == ConfigMode.AudioConfig)
                    return _matrixUC;
                else
                    return null;
            }
        }

        /// <summary>
        /// Set by UpdateCurrentTabInfo when the flow tab is selected, and null after any other tab
        /// is chosen or after Dispose.
        /// </summary>
        public FlowUC FlowUserControl
        {
            get;
            private set;
        }

        /// <summary>
        /// Set only while the gating tab is selected; otherwise the cleanup helper leaves it null.
        /// </summary>
        public TNGatingGroups.View.GatingGroupsPropsUC GatingGroupsControl
        {
            get;
            private set;
        }

        /// <summary>
        /// Null in AudioConfig mode; it holds a value only after the matrix tab is chosen in Preset
        /// mode.
        /// </summary>
        public PresetMatrixUC PresetMatrixUserControl
        {
            get
            {
                if (_mode == ConfigMode.Preset)
                    return _presetMatrixUC;
                else
                    return null;
            }
        }

        /// <summary>
        /// Set only while the output reference matrix tab is selected.
        /// </summary>
        public OutputRefMatrixUC OutputRefsMatrixUserControl
        {
            get;
            private set;
        }

        /// <summary>
        /// Set only while the programmable events tab is selected.
        /// </summary>
        public ProgrammableEvtsTabView ProgrammableEventsUserControl
        {
            get;
            private set;
        }

        /// <summary>
        /// The numeric values match the configEnum argument passed to the constructors.
        /// </summary>
        public enum ConfigMode { AudioConfig = 1, Preset = 2 };

        /// <summary>
        /// Null in Preset mode; even in AudioConfig mode it holds a value only while the properties
        /// tab is selected.
        /// </summary>
        public TNAudioConfigProperties.View.AudioConfigPropertiesView ConfigPropertiesUserControl
        {
            get
            {
                if (_mode == ConfigMode.AudioConfig)
                    return _audioConfigPropertiesView;
                else
                    return null;
            }
        }
        #endregion
        /// <summary>
        /// True only when no preset is loaded and the edit mode is Normal. In AudioConfig mode
        /// _preset is never assigned, so this reduces to the edit-mode check.
        /// </summary>
        public bool InAudioConfigPlanningMode
        {
            get {
                return _preset == null && _editMode == EEditMode.Normal;
            }
        }
        /// <summary>
        /// Uses the same test as InAudioConfigPlanningMode.
        /// </summary>
        public bool InAudioEventPlanningMode
        {
            get
            {
                return _preset == null && _editMode == EEditMode.Normal;
            }
        }

        #region Internal 
        /// <summary>
        /// Shows the busy indicator and disposes every tab's controls. It then builds only the
        /// controls for the selected index and raises the property change the view binds to. Each
        /// selection creates new objects, so a tab view model's state does not survive switching
        /// tabs.
        /// </summary>
        private void UpdateCurrentTabInfo()
        {
            Common.Helpers.UIServices.SetBusyState();
            CleanUpFlowView();
            CleanUpMatrix();
            CleanUpAudioConfigProperties();
            CleanUpOutputRefMatrix();
            CleanUpProgrammableEventsTab();
            CleanUpGatingGroups();
            switch (_currentTabIndex)
            {
                case FLOW_INDEX:
                    {
                        FlowUserControl = new FlowUC();
                        // The flow view model receives _audioConfig, which is null in Preset mode.
                        _flowVM = new MibeVel.ViewModel.FlowUCVM(_kernelWrapper, _kernel, _physRoom, _subroom, _audioConfig, _editMode, _commMgr);
                        FlowUserControl.DataContext = _flowVM;
                        this.RaisePropertyChanged("FlowUserControl");
                    }
                    break;
                
                case PROPERTIES_INDEX:
                    {
                        // In Preset mode the properties tab builds nothing.
                        if (_mode == ConfigMode.AudioConfig)
                        {
                            if (_audioConfigPropertiesView == null)
                            {
                                _audioConfigPropertiesView = new TNAudioConfigProperties.View.AudioConfigPropertiesView();
                                _audioConfigPropertiesViewVM = new TNAudioConfigProperties.ViewModel.AudioConfigPropertiesViewVM(_commMgr, _kernel, _physRoom.ID, _subroom.ID, _audioConfig.ID, (uint)_editMode);
                                _audioConfigPropertiesView.DataContext = _audioConfigPropertiesViewVM;
                            }
                            else
                            {
                                _audioConfigPropertiesViewVM.UpdateTarget(_subroom, _audioConfig);
                            }
                            this.RaisePropertyChanged("ConfigPropertiesUserControl");
                        }
                    }
                    break;

                case MATRIX_INDEX:
                    if (_mode == ConfigMode.AudioConfig)
                    {
                        _matrixUC = new TNMatrix.View.MatrixUC2();
                        // dev stays null when the kernel has no devices; it is not used
                        // afterward.
                        List<UInt32> devIDs = _kernel.GetDeviceIDs();
                        Device dev = devIDs.Count > 0 ? _kernel.GetDevice(devIDs[0]) : null;
                        if (_mode == ConfigMode.AudioConfig)
                        {
                            // The three null arguments and trailing flags are passed as shown; the
                            // two flags taken from the edit mode are true for MacroRecord and for
                            // Runtime respectively.
                            _matrixVM = new TNMatrix.ViewModel.MatrixUCVM(_kernel, _kernelWrapper, _physRoom, _subroom.ID, _configID, new TNViewFilter(), null, null, null, true, _editMode == EEditMode.MacroRecord, _editMode == EEditMode.Runtime, false);
                        }
                        _matrixUC.DataContext = _matrixVM;
                        this.RaisePropertyChanged("MatrixUserControl");
                    }
                    else
                    {
                        // In Preset mode the previous preset matrix references are dropped, and a
                        // new one is built for the same subroom and configuration ID.
                        if (_presetMatrixUC != null)
                        {
                            _presetMatrixUC = null;
                            _presetMatrixVM = null;
                        }

                        _presetMatrixUC = new PresetMatrixUC();
                        _presetMatrixVM = new PresetMatrixVM(_kernel, _kernelWrapper, _physRoom, _subroom, _configID);
                        _presetMatrixUC.DataContext = _presetMatrixVM;
                        RaisePropertyChanged("PresetMatrixUserControl");
                    }
                    break;

                case OUTPUT_REF_MATRIX_INDEX:
                    {
                        // Passes _audioConfig in both modes, so in Preset mode this view model
                        // receives null for it.
                        OutputRefsMatrixUserControl = new OutputRefMatrixUC();
                        List<UInt32> devIDs = _kernel.GetDeviceIDs();
                        _outputRefMatrixVM = new OutputRefMatrixVM(_kernel, _physRoom,_subroom,_audioConfig, (Model.Interfaces.IKernelWrapper)_kernelWrapper, _editMode == EEditMode.MacroRecord, _editMode == EEditMode.Runtime);
                        OutputRefsMatrixUserControl.DataContext = _outputRefMatrixVM;
                        RaisePropertyChanged("OutputRefsMatrixUserControl");
                    }
                    break;


                case PROGRAMMABLE_EVTS_INDEX:
                    {
                        ProgrammableEventsUserControl = new ProgrammableEvtsTabView();
                        // The mode is passed on so the view model can tell an audio configuration
                        // from a preset behind _configID.
                        _progEvtsVM = new ProgrammableEvtsTabViewVM(_kernelWrapper, _physRoom, _subroom, _configID, _mode);
                        ProgrammableEventsUserControl.DataContext = _progEvtsVM;
                        RaisePropertyChanged("ProgrammableEventsUserControl");
                    }
                    break;

                case GATING_INDEX:
                    {
                        this.GatingGroupsControl = new TNGatingGroups.View.GatingGroupsPropsUC();
                        // The configuration or preset is fetched again by ID from the subroom
                        // instead of reusing _audioConfig or _preset. The last argument tells the
                        // view model whether it is editing a preset.
                        if (_mode == ConfigMode.AudioConfig)
                        {
                            var audioConfig = _subroom.GetAudioConfigurationByID(_configID);
                            _GatingGroupsControlViewVM = new TNGatingGroups.ViewModel.GatingGroupsPropsVM(_kernel, _commMgr, _physRoom, _subroom.ID, audioConfig, _mode == ConfigMode.Preset);
                        }
                        else if (_mode == ConfigMode.Preset)
                        {
                            var preset = _subroom.GetPreset(_configID);
                            _GatingGroupsControlViewVM = new TNGatingGroups.ViewModel.GatingGroupsPropsVM(_kernel, _commMgr, _physRoom, _subroom.ID, preset, _mode == ConfigMode.Preset);
                        }
                        this.GatingGroupsControl.DataContext = _GatingGroupsControlViewVM;
                        RaisePropertyChanged("GatingGroupsControl");
                    }
                    break;
            }
        }

        /// <summary>
        /// Each CleanUp helper disposes the view and then the view model, if present, and nulls
        /// both. A second call finds nulls and does nothing.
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

        private void CleanUpProgrammableEventsTab()
        {
            if (ProgrammableEventsUserControl != null)
            {
                ProgrammableEventsUserControl.Dispose();
                ProgrammableEventsUserControl = null;
            }
            if (_progEvtsVM != null)
            {
                _progEvtsVM.Dispose();
                _progEvtsVM = null;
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

        private void CleanUpGatingGroups()
        {
            if (this.GatingGroupsControl != null)
            {
                this.GatingGroupsControl.Dispose();
                this.GatingGroupsControl = null;
            }
            if (this._GatingGroupsControlViewVM != null)
            {
                this._GatingGroupsControlViewVM.Dispose();
                _GatingGroupsControlViewVM = null;
            }
        }


        /// <summary>
        /// When the flow control exists, it is disposed, the view model reference is cleared
        /// without calling its Dispose, and the method returns. The view model is disposed here
        /// only when no control existed.
        /// </summary>
        private void CleanUpFlowView()
        {
            if (FlowUserControl != null)
            {
                FlowUserControl.Dispose();
                FlowUserControl = null;
                if (_flowVM != null)
                {
                    _flowVM = null;
                    return;
                }
            }
            if (_flowVM != null)
            {
                _flowVM.Dispose();
                _flowVM = null;
            }
        }


        /// <summary>
        /// Has an empty body, so any call to it changes nothing.
        /// </summary>
        private void AudioConfigActivateHandler(UInt32 physRoomID, UInt32 subRoomID, UInt32 audioConfigID)
        {

        }

        /// <summary>
        /// Zeroing the IDs makes Dispose skip unsubscribing after the stack has disconnected.
        /// </summary>
        private void StackDisconnectEvtHandler(bool userInitiated)
        {
            _audioConfigEvtsSubscriptionID = 0;
            _incomingCommandSubscriptionID = 0;
        }
        #endregion
        #region Data Members
        /// <summary>
        /// Both kernel fields come from the active kernel in normal mode and from the
        /// running-values kernel in runtime mode.
        /// </summary>
        private ITNKernelWrapper _kernelWrapper;
        Kernel _kernel;
        readonly TNKernelManager.KernelMgr _kernelMgr;
        PhysicalRoom _physRoom;
        Subroom _subroom;
        /// <summary>
        /// Only one of _audioConfig and _preset is set, depending on _mode.
        /// </summary>
        AudioConfiguration _audioConfig;
        Model.Preset _preset;
        uint _configID;
        ConfigMode _mode;
        EEditMode _editMode;
        TNCommunicationManager _commMgr;

        Common.Interfaces.IMainVM _iMainVM;

        private MatrixUC2 _matrixUC = null;
        private MatrixUCVM _matrixVM = null;
        private MibeVel.ViewModel.FlowUCVM _flowVM = null;

        private PresetMatrixUC _presetMatrixUC = null;
        private PresetMatrixVM _presetMatrixVM = null;

        private ProgrammableEvtsTabViewVM _progEvtsVM = null;

        //runmacrosuc
        private TNConfigurationView.View.RunMacrosUC _runMacrosUC = null;
        private TNConfigurationView.ViewModel.RunMacrosVM _runMacrosVM = null;
        //configprops
        private TNAudioConfigProperties.View.AudioConfigPropertiesView _audioConfigPropertiesView;
        private TNAudioConfigProperties.ViewModel.AudioConfigPropertiesViewVM _audioConfigPropertiesViewVM;

        private TNGatingGroups.ViewModel.GatingGroupsPropsVM _GatingGroupsControlViewVM;

        /// <summary>
        /// Zero means no live subscription; Dispose and StackDisconnectEvtHandler both rely on
        /// this.
        /// </summary>
        uint _audioConfigEvtsSubscriptionID = 0;
        uint _incomingCommandSubscriptionID = 0;
        
        private OutputRefMatrixVM _outputRefMatrixVM = null;
        #endregion

    }
}
