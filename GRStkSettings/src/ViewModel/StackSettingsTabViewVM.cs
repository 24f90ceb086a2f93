/*
 * Hosts two tabs, stack settings and device settings, and remembers the selected tab in the kernel
 * wrapper's view-state store under a fixed key. Each change of tab index saves the new index, then
 * builds a fresh view and view model pair for that tab and raises the property the tab content
 * binds to. The constructor restores the saved index, which in turn builds the initial tab.
 */
using System;
using System.Collections.Generic;
using System.Windows.Controls;
using ViewModelSupport;
using Common;
using Common.Helpers;
using View = GRStkSettings.View;
using GRModelWrappers.Interfaces;
using GRKernelManager;
using GRCommMgr;

namespace GRStkSettings.ViewModel
{
    public class StackSettingsTabViewVM : ViewModelBase
    {
        /// <summary>
        /// These values are the cases in UpdateCurrentTabInfo; any other index builds nothing.
        /// </summary>
        private const Int32 STACK_SETTINGS_INDEX = 0;
        private const Int32 DEVICE_SETTINGS_INDEX = 1;

        /// <summary>
        /// Starting at -1 means a restored index, even 0, differs from it, so the constructor's
        /// assignment always runs the setter's build.
        /// </summary>
        private Int32 _currentTabIndex = -1;

        private const string VSID_TAB_INDEX = "StackSettingsTabViewVM_TabIndex";


        private GRModelWrappers.Interfaces.IGRKernelWrapper _kernelWrapper;
        private Model.Kernel _kernel;

        //*****stack specific fields******

        private View.StackMgtView _stackMgtView;
        private StackMgtVM _stackMgtVM;

        //GRC specific fields
        private View.DeviceMgtView3 _deviceMgtView;
        private DeviceMgtVM _deviceMgtVM;

        //**** Serialmgr ****
        private readonly GRCommunicationManager _commMgr;

        public StackSettingsTabViewVM(Common.Interfaces.IMainVM mainWindowInterface, KernelMgr kernelMgr, GRCommunicationManager commMgr)
        {
            // The active wrapper and its kernel are read once and kept for this instance's
            // lifetime.
            _kernelWrapper = kernelMgr.ActiveKernelWrapper;
            _kernel = _kernelWrapper.TheKernel; 
            _commMgr = commMgr;
         


            // work out where we were and navigate to it
            CurrentTabIndex = _kernelWrapper.ViewStateMgr.GetStateInt(VSID_TAB_INDEX);
        }


        /// <summary>
        /// Null until the stack tab has been built; a new instance replaces it on every switch to
        /// that tab.
        /// </summary>
        public View.StackMgtView StackMgtViewUC
        {
            get { return _stackMgtView; }
            
        }

        public View.DeviceMgtView3 DevicesMgtViewUC
        {
            get { return _deviceMgtView; }
            
        }

        public Int32 CurrentTabIndex
        {
            get { return _currentTabIndex; }
            set 
            {
                // Selecting the current tab again neither rewrites the stored state nor rebuilds
                // its view.
                if (value != _currentTabIndex)
                {
                    _currentTabIndex = value;
                    // The index is saved before the rebuild, so it is already stored even if
                    // building the view throws.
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
                case STACK_SETTINGS_INDEX:
                    // Every visit makes a new view model, so state held in it, such as
                    // ShowPassword, starts over at its default.
                    _stackMgtView = new View.StackMgtView();
                    _stackMgtVM = new StackMgtVM(_kernel,_commMgr);
                    _stackMgtView.DataContext = _stackMgtVM;
                    RaisePropertyChanged("StackMgtViewUC");
                    break;
  
                case DEVICE_SETTINGS_INDEX:
                    List<uint> tmpDevice = _kernel.GetDeviceIDs();
                    // Only the first device ID is used. An empty list builds nothing and leaves
                    // the previous views in place.
                    if (tmpDevice.Count == 0)
                        break;
                    _deviceMgtView = new View.DeviceMgtView3();
                    // For example, device IDs {7, 3} build the tab for device 7.
                    _deviceMgtVM = new DeviceMgtVM(_kernel.GetDevice(tmpDevice[0]),_kernel, _commMgr);
                    _deviceMgtView.DataContext = _deviceMgtVM;
                    RaisePropertyChanged("DevicesMgtViewUC");
                    break;
            }
        }


    }
}
