/*
 * Backs the dialog for building a multicast flow from a device's transmit channels. Selecting
 * channels toggles IsEnableCreateFlowButton. Creating sends the selected channel numbers to
 * DanteHelper under the highest free flow number and asks the window to close through
 * ClosingRequest. Cancel, and any other close reported through the view's static WindowClosing
 * event, clear the selection on channels not yet in a flow.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using DanteController.Common;
using DanteController.Model;
using DanteController.Model.DeviceModel;
using GalaSoft.MvvmLight;
using System.Windows.Input;
using DanteController.Business.Wrapper;
using DanteControllerMain.View;

namespace DanteControllerMain.ViewModel
{
    public class CreateMulticastFlowViewVM : ModelBase
    {

        #region Fields
        private Device _currentDevice;
        private bool _isEnableCreateFlowButton;
        /// <summary>
        /// Set by Cancel so that WindowClosingHandler does not repeat the clearing when the window
        /// then closes.
        /// </summary>
        private bool _cancelButtonIsClicked;

        #endregion

        #region events


        public event EventHandler ClosingRequest;

        #endregion // Events
        #region ICommand

        public ICommand ClickCreateNewFlow { get; set; }
        public ICommand ClickCancelButton { get; set; }

        public ICommand SelectChannelCommand { get; set; }

        public CreateMulticastFlowViewVM(Device currentDevice)
        {

            _cancelButtonIsClicked = false;
            ClickCancelButton = new RelayCommand(param => this.ClickCancelButtonFunction());

            CurrentDevice = currentDevice;
            ClickCreateNewFlow = new RelayCommand(p => this.ClickCreateNewFlowFunction());

            SelectChannelCommand = new RelayCommand(p => this.SelectChannelCommandFunction(p));

            // The handler is attached to a static event of the view type, not to one window
            // instance.
            CreateMulticastFlowView.WindowClosing += new CreateMulticastFlowView.WindowClosingDelegate(WindowClosingHandler);
        }

        #endregion

        #region Functions

        /// <summary>
        /// Enables the button when at least one transmitter is selected; the command parameter is
        /// not used.
        /// </summary>
        private void SelectChannelCommandFunction(object param)
        {
            IsEnableCreateFlowButton = false;
            foreach(ChannelModel channel in CurrentDevice.Transmitters)
            {
                if(channel.IsSelected == true)
                {
                    IsEnableCreateFlowButton = true;
                    break;
                }
            }
        }
        /// <summary>
        /// Marks each selected transmitter as being in a flow, collects its number and deselects
        /// it, then picks the flow number.
        /// </summary>
        public void ClickCreateNewFlowFunction()
        {
            List<UInt16> lChannelNumbers = new List<UInt16>();
            foreach (ChannelModel channel in CurrentDevice.Transmitters)
            {
                if(channel.IsSelected == true)
                {
                    channel.IsNotYetInAnyMulticastFlow = false;

                    UInt16 channelNumber = (UInt16)channel.ChannelNumber;

                    lChannelNumbers.Add(channelNumber);

                    channel.IsSelected = false;
                }
            }

            // Bit i is set when flow number i + 1 is taken by an existing multicast flow.
            BitArray bMulticastChannelNumbers = new BitArray(CurrentDevice.MaxFlows);
            foreach(MulticastFlow flow in CurrentDevice.MulticastFlows)
            {
                bMulticastChannelNumbers[flow.Number - 1 ] = true;
            }

            int nFlowNumber = bMulticastChannelNumbers.Count;
            
            // Scans down from MaxFlows and stops at the first free number. For example, MaxFlows 4
            // with flows 1 and 4 taken gives bits [1,0,0,1]; 4 is taken and 3 is free, so flow 3
            // is created. If every number is taken, the loop ends at 0 and 0 is passed.
            for (; nFlowNumber > 0; nFlowNumber--)
            {
                if (bMulticastChannelNumbers[nFlowNumber - 1] == false)
                    break;
            }
            DanteHelper.Instance.AddNewMultiCastFlow(CurrentDevice.DeviceInfo.Name, nFlowNumber, lChannelNumbers.ToArray());
            CloseWindows();
        }

        #region Properties

        public Device CurrentDevice { get { return _currentDevice; } set { _currentDevice = value; OnPropertyChanged("CurrentDevice"); } }
        public bool IsEnableCreateFlowButton {
            get { return _isEnableCreateFlowButton; } 
            set { _isEnableCreateFlowButton = value; OnPropertyChanged("IsEnableCreateFlowButton"); }
        }
        #endregion

        private void ClickCancelButtonFunction()
        {
            _cancelButtonIsClicked = true;

            CancelCreatingMulticastFlow();
            
            CloseWindows();
        }

        private void CloseWindows()
        {
            ClosingRequest?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Closing after Create, or from the window itself, also clears selections, unless Cancel
        /// already did.
        /// </summary>
        private void WindowClosingHandler()
        {
            if (!_cancelButtonIsClicked)
            {
                CancelCreatingMulticastFlow();
            }
        }

        /// <summary>
        /// Only channels still outside any flow are deselected; channels just marked by Create keep
        /// their state.
        /// </summary>
        private void CancelCreatingMulticastFlow()
        {
            foreach (ChannelModel channel in CurrentDevice.Transmitters)
            {
                if (channel.IsSelected == true && channel.IsNotYetInAnyMulticastFlow == true)
                {
                    channel.IsSelected = false;
                }
            }
        }
    }

    #endregion
}
