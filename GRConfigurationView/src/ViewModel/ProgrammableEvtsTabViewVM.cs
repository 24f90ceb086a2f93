/*
 * Hosts the programmable-events tab and builds only the page the user is on: each index selects
 * one of four user controls, which is created together with its view model when that index becomes
 * current. The configuration being edited is picked once in the constructor, either an audio
 * configuration or a preset of one fixed subroom, and is handed to whichever page view model is
 * created. The selected index is stored in the view state manager, so the tab reopens on the page
 * used last.
 */
using static GRConfigurationView.ViewModel.ConfigurationsTabViewVM;
using GRConfigurationView.View;
using GRKernelManager;
using GRModelWrappers.Interfaces;
using Model;
using Common.Helpers;
using ViewModelSupport;
using GRAudioConfigProperties.View;
using GRModelWrappers;

namespace GRConfigurationView.ViewModel
{
    public class ProgrammableEvtsTabViewVM : ViewModelBase
    {
        /// <summary>
        /// Tab positions matched by the switch in UpdateCurrentTabInfo; an index outside 0 to 3
        /// builds nothing.
        /// </summary>
        const int	GPIOPIN_INDEX		= 0;
        const int	STATUSPIN_INDEX		= 1;
        const int	CUSTOM_EVENTS_INDEX	= 2;
        const int	TIMER_ACTION_INDEX	= 3;

        const string VSID_TAB_INDEX = "ProgrammableEvtsTabViewVM_TabIndex";

        IGRKernelWrapper								_kernelWrapper;
        Kernel											_kernel;
        readonly uint								    _configID;
        readonly Subroom							    _subroom;
        readonly Config								    _config;
        readonly ConfigMode							    _mode;
        
        /// <summary>
        /// Starts at -1 so that the index restored in the constructor differs from it and the saved
        /// page gets built; only a stored value of -1 would leave every page unbuilt.
        /// </summary>
        int												_currentTabIndex = -1;

        TimerActionsUC										_timerActionsUC;
        TimerActionsVM										_timerActionsVM;

        GPIOActionsUC										_gpioActionsUC;
        GPIOActionsVM										_gpioActionsVM;

        StatusPinTriggersUC								    _statusPinTriggersUC;
        StatusPinTriggersVM								    _statusPinTriggersVM;

        ConvergeMatrixEventsUC							    _convergeMatrixEventsUC;
        ConvergeMatrixEventsVM							    _convergeMatrixEventsVM;

        readonly AudioConfigPropertiesView					_audioConfigPropertiesView;

        public ProgrammableEvtsTabViewVM(IGRKernelWrapper kernelWrapper, uint configID, ConfigMode mode)
        {
            _kernelWrapper = kernelWrapper;
            _kernel = kernelWrapper.TheKernel;
            _configID = configID;
            _subroom = _kernel.GetSystemRoom().GetSubroom (10001u);
            // Any mode other than AudioConfig is treated as a preset, so the config ID is then
            // looked up as a preset ID.
            if (mode == ConfigMode.AudioConfig)
                _config = _subroom.GetAudioConfiguration (configID);
            else
                _config = _subroom.GetPreset (configID);
            _mode = mode;

            CurrentTabIndex = _kernelWrapper.ViewStateMgr.GetStateInt (VSID_TAB_INDEX);
        }

        public int CurrentTabIndex
        {
            get { return _currentTabIndex; }
            set 
            {
                // Setting the same index again does nothing, so the current page keeps its user
                // control and view model instead of being rebuilt.
                if (value != _currentTabIndex)
                {
                    _currentTabIndex = value;
                    _kernelWrapper.ViewStateMgr.SetStateInt (VSID_TAB_INDEX, _currentTabIndex);
                    UpdateCurrentTabInfo();
                }
            }
        }

        public TimerActionsUC TimerActionsUserControl 	        { get { return _timerActionsUC; } }
        public GPIOActionsUC GPIOActionsUserControl 	  { get { return _gpioActionsUC; } }
	    public StatusPinTriggersUC StatusPinTriggersUserControl { get { return _statusPinTriggersUC; } }
        public AudioConfigPropertiesView PropertiesUserControl  { get { return _audioConfigPropertiesView; } }
        public ConvergeMatrixEventsUC ConvergeMatrixEventsUserControl => _convergeMatrixEventsUC;

        /// <summary>
        /// Every switch to a page discards that page's previous user control and view model and
        /// makes new ones from the kernel. Example: moving from index 3 to 0 and back to 3 creates
        /// a second TimerActionsVM, which reads and sorts the scheduled events again.
        /// </summary>
        void UpdateCurrentTabInfo()
        {
            UIServices.SetBusyState();
            switch (_currentTabIndex)
            {
                case TIMER_ACTION_INDEX:
                    _timerActionsUC = new TimerActionsUC ();
                    _timerActionsVM = new TimerActionsVM (_kernel, _config, _mode);
                    _timerActionsUC.DataContext = _timerActionsVM;
                    // The property name tells the bound view to fetch the new control; without it
                    // the view would keep showing the old one.
                    RaisePropertyChanged ("TimerActionsUserControl");
                    break;

                case GPIOPIN_INDEX:
                    _gpioActionsUC = new GPIOActionsUC ();
                    _gpioActionsVM = new GPIOActionsVM (_kernel, _config, _mode);
                    _gpioActionsUC.DataContext = _gpioActionsVM;
                    RaisePropertyChanged("GPIOActionsUserControl");
                    break;

                case STATUSPIN_INDEX:
                    _statusPinTriggersUC = new StatusPinTriggersUC();
                    _statusPinTriggersVM = new StatusPinTriggersVM (_kernel, _config, _mode);
                    _statusPinTriggersUC.DataContext = _statusPinTriggersVM;
                    RaisePropertyChanged("StatusPinTriggersUserControl");
                    break;

                case CUSTOM_EVENTS_INDEX:
                    _convergeMatrixEventsUC = new ConvergeMatrixEventsUC ();
                    _convergeMatrixEventsVM = new ConvergeMatrixEventsVM (_kernel, _config, _mode);
                    _convergeMatrixEventsUC.DataContext = _convergeMatrixEventsVM;
                    RaisePropertyChanged("ConvergeMatrixEventsUserControl");
                    break;
            }
        }
    }
}
