using Common.Helpers;
using Common.Interfaces;
using Model;
using TNKernelManager;
using TNModelWrappers.Interfaces;
using TNStkSettings.View;
using ViewModelSupport;

namespace TNStkSettings.ViewModel
{
    /// <summary>
    /// Backs a two-tab view: index 0 shows device flow content and index 1 shows stack management,
    /// and the selected index is saved in the active kernel wrapper's view state so the same tab
    /// comes back next time.
    /// </summary>
    public class StackSettingsTabViewVM : ViewModelBase, IMainViewVM
    {
        /// <summary>
        /// Starts at -1 so that, in the constructor, any stored index other than -1 (including 0)
        /// counts as a change and runs the setter's work.
        /// </summary>
        private int _currentTabIndex = -1;
        private const int STACK_SETTINGS_INDEX = 1;
        private const int DEVICE_FLOW_INDEX = 0;
        /// <summary>
        /// Key under which the tab index is written to and read from the view state manager.
        /// </summary>
        private const string VSID_TAB_INDEX = "StackSettingsTabViewVM_TabIndex";
        private readonly KernelMgr _kernelMgr;
        private Model.Interfaces.IKernelWrapper _kernelWrapper;
        private readonly Kernel _kernel;
        private StackMgtView _stackMgtView;
        private StackMgtVM _stackMgtVM;
        private readonly TNCommMgr.TNCommunicationManager _commMgr;
        private readonly IMainVM _mainWindowInterface;
        private PartitionAllocationUC _partitionAllocUC;
        private DeviceAllocationUC _deviceAllocUC;

        public StackSettingsTabViewVM(IMainVM mainWindowInterface, KernelMgr kernelMgr,
            TNCommMgr.TNCommunicationManager commMgr)
        {
            _mainWindowInterface = mainWindowInterface;
            _kernelMgr = kernelMgr;
            _kernelWrapper = kernelMgr.ActiveKernelWrapper;
            _kernel = _kernelWrapper.TheKernel;
            _commMgr = commMgr;
            // Assigning through the property rather than the field saves the value and builds the
            // content for the restored tab.
            CurrentTabIndex = _kernelWrapper.ViewStateMgr.GetStateInt(VSID_TAB_INDEX);
        }

        public PartitionAllocationUC PartitionAllocUC
        {
            get
            {
                // Created on first access together with its view model, then reused on every later
                // read.
                if (_partitionAllocUC == null)
                {
                    _partitionAllocUC = new PartitionAllocationUC();
                    var partitionAllocationVM = new PartitionAllocationVM(_mainWindowInterface,
                        _kernelMgr);
                    _partitionAllocUC.DataContext = partitionAllocationVM;
                }
                return _partitionAllocUC;
            }
        }

        public DeviceAllocationUC DeviceAllocUC
        {
            get
            {
                // Same lazy pattern as the partition control; the view model gets the
                // communication manager as well as the kernel manager.
                if (_deviceAllocUC == null)
                {
                    _deviceAllocUC = new DeviceAllocationUC();
                    var deviceAllocationVM = new DeviceAllocationVM(_kernelMgr, _commMgr);
                    _deviceAllocUC.DataContext = deviceAllocationVM;
                }
                return _deviceAllocUC;
            }
        }

        public StackMgtView StackMgtViewUC
        {
            get
            {
                // Stays null until tab 1 has been selected at least once.
                return _stackMgtView;
            }
        }

        public int CurrentTabIndex
        {
            get { return _currentTabIndex; }
            set
            {
                // Selecting the tab that is already current does nothing, so the stack view is not
                // rebuilt.
                if (value != _currentTabIndex)
                {
                    _currentTabIndex = value;
                    _kernelWrapper.ViewStateMgr.SetStateInt(VSID_TAB_INDEX, _currentTabIndex);
                    UpdateCurrentTabInfo();
                }
            }
        }

        private void UpdateCurrentTabInfo()
        {
            UIServices.SetBusyState();
            switch (_currentTabIndex)
            {
                case DEVICE_FLOW_INDEX:
                    RaisePropertyChanged("DeviceFlowUC");
                    break;
                case STACK_SETTINGS_INDEX:
                    // Each switch to tab 1 creates a new view and view model, replacing the
                    // previous ones; any index other than 0 or 1 raises no notification.
                    _stackMgtView = new StackMgtView();
                    _stackMgtVM = new StackMgtVM(_kernel, _commMgr);
                    _stackMgtView.DataContext = _stackMgtVM;
                    RaisePropertyChanged("StackMgtViewUC");
                    break;
            }
        }

        #region IMainViewVM
        public void EnterView()
        {
        }

        public void ExitView()
        {
        }
        #endregion
    }
}
