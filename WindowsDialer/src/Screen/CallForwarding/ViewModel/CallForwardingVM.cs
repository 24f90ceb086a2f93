using System.Linq;
using System.Windows.Input;
using Common;
using WindowsDialer.Utils;

namespace WindowsDialer.Screen.CallForwarding.ViewModel
{
    /// <summary>
    /// View model of the call-forwarding screen of a VoIP line. Update sends the box the forwarding
    /// chosen (all calls, on busy or on no reply, index 0 to 2) to the number at the end of
    /// ForwardCallToContent, or turns forwarding off, asks the box for the new status and closes
    /// the screen; the box's answer then updates this screen through the main view model.
    /// </summary>
    public class CallForwardingVM : SimpleViewModelBase
    {
        public delegate void CallForwardingRequestHandler();
        public event CallForwardingRequestHandler CloseCallForwardingSettingRequestEvt;
        public event CallForwardingRequestHandler SelectContactCallForwardRequestEvt;

        private static readonly CallForwardingType[] ForwardingTypes =
            { CallForwardingType.enAll, CallForwardingType.enOnBusy, CallForwardingType.enOnNoReply };

        private GeneralDialerSettings _generalDialerSettings;
        private TelvevanBoxManager _boxManager;

        private bool _activateForwardCalls;
        private bool _cfActivateEnable = true;
        private bool _updateEnable = true;
        private string _forwardCallToContent = string.Empty;
        private int _selectedForwardingTypeIndex;

        private ICommand _updateCommand;
        private ICommand _cancelCommand;
        private ICommand _selectContactCommand;

        public CallForwardingVM(GeneralDialerSettings generalDialerSettings, TelvevanBoxManager boxManager)
        {
            _generalDialerSettings = generalDialerSettings;
            _boxManager = boxManager;
        }

        public bool ActivateForwardCalls
        {
            get { return _activateForwardCalls; }
            set
            {
                _activateForwardCalls = value;
                RaisePropertyChanged("ActivateForwardCalls");
            }
        }

        public bool CFActivateEnable
        {
            get { return _cfActivateEnable; }
            set
            {
                _cfActivateEnable = value;
                RaisePropertyChanged("CFActivateEnable");
            }
        }

        public bool UpdateEnable
        {
            get { return _updateEnable; }
            set
            {
                _updateEnable = value;
                RaisePropertyChanged("UpdateEnable");
            }
        }

        /// <summary>
        /// The number to forward to, after the contact's name when one was picked.
        /// </summary>
        public string ForwardCallToContent
        {
            get { return _forwardCallToContent; }
            set
            {
                _forwardCallToContent = value;
                RaisePropertyChanged("ForwardCallToContent");
            }
        }

        public int SelectedForwardingTypeIndex
        {
            get { return _selectedForwardingTypeIndex; }
            set
            {
                _selectedForwardingTypeIndex = value;
                RaisePropertyChanged("SelectedForwardingTypeIndex");
            }
        }

        public ICommand UpdateCommand
        {
            get { return _updateCommand ?? (_updateCommand = new RelayCommand(param => ExecuteUpdateCommand(), param => UpdateEnable)); }
        }

        public ICommand CancelCommand
        {
            get { return _cancelCommand ?? (_cancelCommand = new RelayCommand(param => CloseCallForwardingSettingRequestEvt?.Invoke())); }
        }

        public ICommand SelectContactCommand
        {
            get { return _selectContactCommand ?? (_selectContactCommand = new RelayCommand(param => SelectContactCallForwardRequestEvt?.Invoke())); }
        }

        /// <summary>
        /// Shows the forwarding the settings hold when the screen opens.
        /// </summary>
        public void UpdateData(GeneralDialerSettings generalDialerSettings)
        {
            _generalDialerSettings = generalDialerSettings;
            int index = System.Array.IndexOf(ForwardingTypes, generalDialerSettings.EnCallForwardingType);
            ActivateForwardCalls = index >= 0 && !string.IsNullOrEmpty(generalDialerSettings.CallForwrdNumbr);
            if (index >= 0)
                SelectedForwardingTypeIndex = index;
            if (string.IsNullOrEmpty(ForwardCallToContent))
                ForwardCallToContent = generalDialerSettings.CallForwrdNumbr ?? string.Empty;
        }

        private void ExecuteUpdateCommand()
        {
            string sCmd = CmdProvider.getKeyCallForwardingCmd(1, DialerPhoneType.enVoIP);
            if (ActivateForwardCalls)
            {
                string sNumber = (ForwardCallToContent ?? string.Empty).Trim().Split(' ').Last();
                if (string.IsNullOrEmpty(sNumber))
                {
                    Common.Dialogs.C1MessageBox.Show(CommonResources.Properties.Resources.sResChooseCallFrwNumber,
                                                     CommonResources.Properties.Resources.sAppCaption);
                    return;
                }

                int index = SelectedForwardingTypeIndex >= 0 && SelectedForwardingTypeIndex < ForwardingTypes.Length ? SelectedForwardingTypeIndex : 0;
                sCmd += " " + ForwardingTypes[index].GetDescription() + " " + sNumber;
            }
            else
            {
                sCmd += " " + CallForwardingType.enNone.GetDescription();
            }

            UpdateEnable = false;
            CFActivateEnable = false;
            _boxManager._Socket_SendMessage(sCmd);
            _boxManager._Socket_SendMessage(CmdProvider.getInquireCallForwardingStatus(1, DialerPhoneType.enVoIP));
            CloseCallForwardingSettingRequestEvt?.Invoke();
        }
    }
}
