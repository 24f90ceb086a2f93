/*
 * Hosts the tabbed editor for either one audio configuration or one preset, chosen by the mode
 * passed to the constructor. The view for a tab is built when that tab becomes current. The
 * constructor picks the active or the running-values kernel wrapper, looks up the target in a
 * fixed subroom, and restores the last tab index from the view-state manager. Setting
 * CurrentTabIndex saves the index under a key for the current mode and calls UpdateCurrentTabInfo,
 * which builds that tab's user control and raises the bound property so the view picks it up.
 * Communication-manager connect and disconnect events keep the activation subscription ID current,
 * and Dispose releases handlers, subscriptions and the child views.
 */
using System;
using System.Windows;
using System.Collections.Generic;

using ViewModelSupport;
using Model;
using Common;
using Common.Interfaces;
using Common.Helpers;
using GRMatrix.ViewModel;
using GRMatrix.View;
using GRConfigurationView.View;
using GRConfigurationView.ViewModel;
using GRCommMgr;
using GRKernelManager;
using GRModelWrappers.Interfaces;
using GRViewFilterProj.ViewModel;
using RmrProtocol_V10;
using GRAudioConfigProperties.View;
using GRAudioConfigProperties.ViewModel;
using GRPresetProperties.View;
using GRPresetProperties.ViewModel;

namespace GRConfigurationView.ViewModel
{
    using EEditMode = RoomRWrappers.Interfaces.EEditMode;

	public class ConfigurationsTabViewVM : ViewModelBase
	{
        #region TabIndices
        /// <summary>
        /// Tab positions that UpdateCurrentTabInfo switches on. Only the first three have a case
        /// there, so selecting INCOMING_INDEX or OUTGOING_INDEX falls to the default branch and
        /// builds nothing.
        /// </summary>
        private const int PROPERTIES_INDEX = 0;
        private const int MATRIX_INDEX = 1;
        private const int PROGRAMMABLE_EVTS_INDEX = 2;
        private const int INCOMING_INDEX = 3;
        private const int OUTGOING_INDEX = 4;

        #endregion

        /// <summary>
        /// View-state keys for the selected tab. Audio configurations and presets keep separate
        /// remembered indices, so moving between the two kinds never overwrites the other's tab.
        /// </summary>
        private const string VSID_TAB_INDEX = "ConfigurationsTabViewVM_TabIndex";
        private const string VSID_PRESET_TAB_INDEX = "PresetsTabViewVM_TabIndex";

        /// <summary>
        /// No tab uses -1, so a stored index of 0 or more differs from it on the first assignment
        /// in the constructor, and the setter's save-and-build path runs.
        /// </summary>
        private int _currentTabIndex = -1;
        
        /// <summary>
        /// Chosen once by isRuntime in the constructor. Every child view-model is built against
        /// this wrapper and its kernel.
        /// </summary>
        private IGRKernelWrapper _kernelWrapper;
        private Kernel _kernel;
        private readonly uint _configID;
        private Subroom _subroom;
        /// <summary>
        /// Only one of these two is set, according to _mode, and the other stays null.
        /// InAudioConfigPlanningMode relies on _preset being null in audio-configuration mode.
        /// </summary>
        private readonly AudioConfiguration _audioConfig;
        private readonly Preset _preset;
        private readonly ConfigMode _mode;
        private readonly EEditMode _editMode;


        private GRCommunicationManager _commMgr;
        private MatrixUC2 _matrixUC;
        private MatrixUCVM _matrixVM;
        private PresetMatrixUC _presetMatrixUC;
        private PresetMatrixVM _presetMatrixVM;
        private ProgrammableEvtsTabView _progEvtsUC;
        private ProgrammableEvtsTabViewVM _progEvtsVM;
        private AudioConfigPropertiesView _audioConfigPropertiesView;
        private AudioConfigPropertiesViewVM _audioConfigPropertiesViewVM;
        private PresetPropertiesView _presetPropertiesView;
        private PresetPropertiesViewVM _presetPropertiesViewVM;

        /// <summary>
        /// Nonzero only while an activation subscription is held. Dispose unsubscribes only when it
        /// is nonzero, and the disconnect handler sets it back to 0.
        /// </summary>
        private UInt32 _audioConfigEvtsSubscriptionID = 0;

        private UInt32 _incomingCommandSubscriptionID = 0;

        /// <summary>
        /// The constructor casts its configEnum argument straight to this type, so 1 selects audio
        /// configuration and 2 selects preset.
        /// </summary>
        public enum ConfigMode { AudioConfig = 1, Preset = 2 };

		#region Constructors

        /// <summary>
        /// configEnum is not range-checked. Every branch below tests for AudioConfig and otherwise
        /// takes the preset path, so a value such as 3 looks up a preset.
        /// </summary>
        public ConfigurationsTabViewVM(IMainVM mainWindowInterface, KernelMgr kernelMgr, GRCommunicationManager commMgr, UInt32 configID, uint configEnum, bool isRuntime)
		{
            _commMgr = commMgr;
            _mode = (ConfigMode)configEnum;
            _editMode = (isRuntime) ? EEditMode.Runtime : EEditMode.Normal;

            // Runtime editing reads from the running-values wrapper. Otherwise the active kernel
            // wrapper is used.
            if (!isRuntime)
            {
                _kernel = kernelMgr.ActiveKernelWrapper.TheKernel;
                _kernelWrapper = kernelMgr.ActiveKernelWrapper;
            }
            else
            {
                _kernel = kernelMgr.RunningValuesWrapper.TheKernel;
                _kernelWrapper = kernelMgr.RunningValuesWrapper;
            }

            _configID = configID;
            // The subroom ID is a fixed constant. The same value is passed to MatrixUCVM when the
            // matrix tab is built.
            _subroom = _kernel.GetSystemRoom().GetSubroom(10001);

            if (_mode == ConfigMode.AudioConfig)
            {
                _audioConfig = _subroom.GetAudioConfiguration(configID);
                // Assigning the property rather than the field runs the setter. The setter writes
                // the index back to view state and builds the restored tab at once, so
                // _audioConfig must already be set on the line above.
                CurrentTabIndex = _kernelWrapper.ViewStateMgr.GetStateInt(VSID_TAB_INDEX);

            }
            else
            {
                _preset = _subroom.GetPreset(configID);
                // _preset is assigned first for the same reason: the setter builds the restored
                // tab and reads it.
                CurrentTabIndex = _kernelWrapper.ViewStateMgr.GetStateInt(VSID_PRESET_TAB_INDEX);
            }

            // Handlers are attached before the IsConnected check, so a connection made later still
            // leads to ConfigureConnectedSubscriptions. If the manager is already connected, the
            // subscription is made immediately below.
            _commMgr.StackConnectEvt += StackConnectEventHandler;
            _commMgr.StackDisconnectEvt += StackDisconnectEvtHandler;

            if (_commMgr.IsConnected())
            {
                ConfigureConnectedSubscriptions();
            }
		}
        #endregion

        #region Standard VM Functionality
        /// <summary>
        /// Releases work in this order: communication-manager handlers and subscriptions, then the
        /// properties views, then the matrix pair with its two-way event wiring, then the preset
        /// matrix and programmable-events references.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);

            // With no communication manager, this method returns here, so none of the later steps,
            // including child view clean-up, run.
            if (_commMgr == null) return;

            _commMgr.StackConnectEvt -= StackConnectEventHandler;
            _commMgr.StackDisconnectEvt -= StackDisconnectEvtHandler;

            // Unsubscribe
            if (_audioConfigEvtsSubscriptionID != 0)
            {
                _commMgr.UnsubscribeAudioConfigActivationEvts(_audioConfigEvtsSubscriptionID);
            }

            if (_incomingCommandSubscriptionID != 0)
            {
                _commMgr.UnsubscribeToIncomingCommands(GRCommunicationManager.CommandSubscriptionType.CallAfterDiscovery, _incomingCommandSubscriptionID);
            }

            //remove reference to the properties views
            CleanUpAudioConfigProperties();
            CleanUpPresetProperties();

            // The control and the view-model subscribe to each other's events. Every handler is
            // removed before the view-model is disposed, so neither one keeps calling into the
            // other.
            if (_matrixUC != null)
            {
                _matrixUC.MouseUpEvt -= _matrixVM.MouseUpHandler;
                _matrixUC.ScrollChangedEvt -= _matrixVM.ScrollChangedHandler;
                _matrixUC.KeyUpEvt -= _matrixVM.KeyUpEvtHandler;
                _matrixUC.KeyDownEvt -= _matrixVM.KeyDownEvtHandler;

               // Removing a newly built delegate works because delegate removal matches the target
               // object and method, not the delegate instance.
               _matrixVM.SelectedCrosspointChangedEvt -= new MatrixUCVM.SelectedCrosspointChangedDelegate(_matrixUC.MatrixVM_SelectedCrosspointChangeEvt);
                _matrixVM.RefreshMatrixRequest -= new MatrixUCVM.RefreshMatrixDelegate(_matrixUC.MatrixVM_RefreshMatrixRequest);

                _matrixVM.Dispose();

                _matrixUC = null;
                _matrixVM = null;
            }

            if (_presetMatrixUC != null)
            {
                _presetMatrixVM.Dispose();

                _presetMatrixUC = null;
                _presetMatrixVM = null;
            }

            
            if (_progEvtsUC != null)
            {
                _progEvtsUC = null;
                _progEvtsVM = null;
            }
           
            

        }
        #endregion

        #region Visual Properties

        /// <summary>
        /// Setting a different value stores it under the current mode's view-state key and rebuilds
        /// that tab's content. Assigning the value already held does nothing, so re-selecting the
        /// current tab keeps its existing view.
        /// </summary>
        public int CurrentTabIndex
        {
            get { return _currentTabIndex;  }
            set
            {
                if (value != _currentTabIndex)
                {
                    _currentTabIndex = value;

                    switch(_mode)
                    {


                        case ConfigMode.AudioConfig:
                            _kernelWrapper.ViewStateMgr.SetStateInt(VSID_TAB_INDEX, _currentTabIndex);
                            break;
                        case ConfigMode.Preset:
                            _kernelWrapper.ViewStateMgr.SetStateInt(VSID_PRESET_TAB_INDEX, _currentTabIndex);
                            break;
                        default:
                            break;
                    }

    				UpdateCurrentTabInfo();
                }
            }
        }

        

        #region Matrix Tab Stuff

        /// <summary>
        /// Each mode-specific control returns null in the other mode, so the view only ever
        /// receives the control that matches the configuration type.
        /// </summary>
        public MatrixUC2 MatrixUserControl
        {
            get
            {

                if (_mode == ConfigMode.AudioConfig)
                {
                    
                    return _matrixUC;
                    
                }
                else return null;
            }
        }

        public PresetMatrixUC PresetMatrixUserControl
        {
            get
            {
                if (_mode == ConfigMode.Preset)
                {
                    return _presetMatrixUC;
                }
                else return null;
            }
        }

        #endregion

        #region Programmable Events Tab Stuff

        /// <summary>
        /// Returned in both modes, because the programmable-events view-model receives the mode
        /// itself.
        /// </summary>
        public ProgrammableEvtsTabView ProgrammableEventsUserControl
        {
            get
            {
                return _progEvtsUC;
            }
        }
        #endregion

        #region Config Properties Stuff

        public AudioConfigPropertiesView ConfigPropertiesUserControl
        {
            get
            {
                if (_mode == ConfigMode.AudioConfig)
                {
                    return _audioConfigPropertiesView;   
                }
                else return null;
            }
        }

        public PresetPropertiesView PresetPropertiesUserControl
        {
            get
            {
                if (_mode == ConfigMode.Preset)
                {
                    return _presetPropertiesView;
                }
                else return null;
            }
        }

        #endregion

        #endregion

        #region Working Functions

        /// <summary>
        /// True only when no preset was loaded and isRuntime was false. A preset, or runtime
        /// editing, gives false.
        /// </summary>
        public bool InAudioConfigPlanningMode
        {
            get
            {
                return ((_preset == null) && _editMode == EEditMode.Normal);
            }
        }

        /// <summary>
        /// Builds the content for the current tab and raises the property the view binds to. The
        /// properties tab keeps and retargets existing views, while the matrix and
        /// programmable-events tabs construct new instances on every visit. Leaving the properties
        /// tab disposes its views, so they are built again on return.
        /// </summary>
        private void UpdateCurrentTabInfo()
        {
            UIServices.SetBusyState();

            switch (_currentTabIndex)
            {
                case PROPERTIES_INDEX:

                    if(_mode == ConfigMode.AudioConfig)
                    {
                    
                        // An existing properties view-model is pointed at the current subroom and
                        // target through UpdateTarget instead of being rebuilt.
                        if(_audioConfigPropertiesView == null)
                        {
                            _audioConfigPropertiesView = new AudioConfigPropertiesView();
                            _audioConfigPropertiesViewVM = new AudioConfigPropertiesViewVM(_kernel.GetSystemRoom(), _subroom, _audioConfig, _editMode, _commMgr);
                            _audioConfigPropertiesView.DataContext = _audioConfigPropertiesViewVM;
                        }
                        else
                        {
                            _audioConfigPropertiesViewVM.UpdateTarget(_subroom, _audioConfig);
                        }
                        
                        RaisePropertyChanged("ConfigPropertiesUserControl");
                    }
                    else
                    {
                        if(_presetPropertiesView == null)
                        {
                            _presetPropertiesView = new PresetPropertiesView();
                            _presetPropertiesViewVM = new PresetPropertiesViewVM(_kernel.GetSystemRoom(), _subroom, _preset);
                            _presetPropertiesView.DataContext = _presetPropertiesViewVM;
                        }
                        else
                        {
                            _presetPropertiesViewVM.UpdateTarget(_subroom, _preset);
                        }

                        RaisePropertyChanged("PresetPropertiesUserControl");
                    }
                    break;

                case MATRIX_INDEX:

                    if(_mode == ConfigMode.AudioConfig)
                    {
                        // Properties views are released when the matrix tab is chosen, so going
                        // back to the properties tab constructs new ones.
                        CleanUpAudioConfigProperties();

                        
                        // Any previous matrix pair is unwired and disposed before a replacement is
                        // created, so each visit to the matrix tab starts from a newly built grid.
                        if (_matrixUC != null)
                        {
                            _matrixUC.MouseUpEvt -= _matrixVM.MouseUpHandler;
                            _matrixUC.ScrollChangedEvt -= _matrixVM.ScrollChangedHandler;
                            _matrixUC.KeyUpEvt -= _matrixVM.KeyUpEvtHandler;
                            _matrixUC.KeyDownEvt -= _matrixVM.KeyDownEvtHandler;
                            
                            _matrixVM.SelectedCrosspointChangedEvt -= new MatrixUCVM.SelectedCrosspointChangedDelegate(_matrixUC.MatrixVM_SelectedCrosspointChangeEvt);
                            _matrixVM.RefreshMatrixRequest -= new MatrixUCVM.RefreshMatrixDelegate(_matrixUC.MatrixVM_RefreshMatrixRequest);

                            _matrixVM.Dispose();

                            _matrixUC = null;
                            _matrixVM = null;
                        }
                    
                        _matrixUC = new MatrixUC2();
                        List<UInt32> theDeviceIDs = _kernel.GetDeviceIDs();
                        // Only the first device ID is used, and its ProductID feeds the view
                        // filter. An empty device list makes the [0] index throw
                        // ArgumentOutOfRangeException.
                        Device theDevice = _kernel.GetDevice(theDeviceIDs[0]);

                        if (_mode == ConfigMode.AudioConfig)
                        {
                            // The two boolean flags come from _editMode. With isRuntime true, the
                            // second flag is true and the macro-record flag is false.
                            _matrixVM = new MatrixUCVM(_kernel, _kernelWrapper, _kernel.GetSystemRoom(), 10001, _configID, new GRViewFilter(theDevice.ProductID), (_editMode == EEditMode.MacroRecord), (_editMode == EEditMode.Runtime), false);
                        }
                        else
                        {
                            _matrixVM = new MatrixUCVM(_kernel, _kernelWrapper, _kernel.GetSystemRoom(), 10001, 0, new GRViewFilter(theDevice.ProductID), _configID, false);
                        }
                        _matrixVM.SelectedZoomIndex = GRConfigVM.MatrixSizeMode;
                        _matrixUC.DataContext = _matrixVM;

                        // Both directions are wired before InitMatrixGrid, so any notification
                        // raised while the grid initializes already reaches its handler.
                        _matrixVM.SelectedCrosspointChangedEvt += new MatrixUCVM.SelectedCrosspointChangedDelegate(_matrixUC.MatrixVM_SelectedCrosspointChangeEvt);
                        _matrixVM.RefreshMatrixRequest += new MatrixUCVM.RefreshMatrixDelegate(_matrixUC.MatrixVM_RefreshMatrixRequest);
                        _matrixUC.MouseUpEvt += _matrixVM.MouseUpHandler;
                        _matrixUC.ScrollChangedEvt += _matrixVM.ScrollChangedHandler;
                        _matrixUC.KeyUpEvt += _matrixVM.KeyUpEvtHandler;
                        _matrixUC.KeyDownEvt += _matrixVM.KeyDownEvtHandler;

                        _matrixUC.InitMatrixGrid();

                        // Raising the change makes the view bind to the new control instance
                        // instead of the previous one.
                        RaisePropertyChanged("MatrixUserControl");
                    }
                    else
                    {
                        CleanUpPresetProperties();

                        if (_presetMatrixUC != null)
                        {
                            _presetMatrixUC = null;
                            _presetMatrixVM = null;
                        }

                        _presetMatrixUC = new PresetMatrixUC();

                        // The preset matrix view-model is recreated on each visit from the kernel,
                        // the wrapper and the preset ID.
                        _presetMatrixVM = new PresetMatrixVM(_kernel, _kernelWrapper, _configID);
                        _presetMatrixUC.DataContext = _presetMatrixVM;

                        RaisePropertyChanged("PresetMatrixUserControl");
                    }
                    
                    
                    break;

                // Both properties pairs are released regardless of mode. A new programmable-events
                // pair replaces the previous references each time this tab is selected.
                case PROGRAMMABLE_EVTS_INDEX:
                    CleanUpAudioConfigProperties();
                    CleanUpPresetProperties();

                    _progEvtsUC = new ProgrammableEvtsTabView();

                    _progEvtsVM = new ProgrammableEvtsTabViewVM(_kernelWrapper, _configID, _mode);
                    _progEvtsUC.DataContext = _progEvtsVM;

                    RaisePropertyChanged("ProgrammableEventsUserControl");
                    break;
                // Incoming, outgoing and any other index land here and leave the current content
                // unchanged.
                default:
                    break;


            }
        }

        /// <summary>
        /// The view and its view-model are checked separately, so either may already be null. Both
        /// end up null, so a second call does nothing.
        /// </summary>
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
        /// Same pattern for the preset properties pair: each part is disposed if present and then
        /// nulled.
        /// </summary>
        private void CleanUpPresetProperties()
        {
            if (_presetPropertiesView != null)
            {
                _presetPropertiesView.Dispose();
                _presetPropertiesView = null;
            }
            if(_presetPropertiesViewVM != null)
            {
                _presetPropertiesViewVM.Dispose();
                _presetPropertiesViewVM = null;
            }
        }
        #endregion


        #region GRCommManager Event Handlers
        /// <summary>
        /// Subscribes to audio-configuration activation events for a fixed room ID. The ID written
        /// through the out parameter is what Dispose later uses to unsubscribe.
        /// </summary>
        private void ConfigureConnectedSubscriptions()
        {
            // Make sure things are still connected (but don't repeat subscriptions if so).
            if (_commMgr != null && _commMgr.IsConnected())
            {
                // AudioConfiguration Activation Events
                _commMgr.SubscribeAudioConfigActivationEvts((uint)10000,
                    new GRCommunicationManager.AudioConfigActivationDelegate(AudioConfigActivateHandler),
                out _audioConfigEvtsSubscriptionID);

            }

        }

        private void AudioConfigActivateHandler(uint physRoomID, uint subroomID, uint audioConfigID)
        {
        }


        /// <summary>
        /// Subscriptions stop being valid after a disconnect. Zeroing the IDs keeps Dispose from
        /// unsubscribing them, and the next successful connect subscribes again.
        /// </summary>
        private void StackDisconnectEvtHandler(bool userInitiated)
        {
            //Device has been disconnected, your subscriptions are now invalid
            _audioConfigEvtsSubscriptionID = 0;
            _incomingCommandSubscriptionID = 0;
        }

        /// <summary>
        /// Only a successful connection re-subscribes. A failed attempt leaves the IDs at 0.
        /// </summary>
        private void StackConnectEventHandler(bool connectionSuccessful, IDiscoveryDeviceInfo deviceInfo, string ipAddress, GRCommunicationManager.ConnectionErrorType connectionError)
        {
            if (connectionSuccessful)
            {
                ConfigureConnectedSubscriptions();
            }
            
           
        }

        #endregion
	}
}
