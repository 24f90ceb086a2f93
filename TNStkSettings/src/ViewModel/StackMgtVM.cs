using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using Common;
using RmrProtocol_V10;
using TNCommMgr;
using TNStkSettings.View;
using ViewModelSupport;

namespace TNStkSettings.ViewModel
{
    /// <summary>
    /// View model for the TN stack settings page (GRStkSettings' StackMgtVM is GR's): the stack's name, time
    /// zone and time servers, read and written straight through the kernel's stack settings, and
    /// the stack's devices, whose network settings the IP settings dialog edits.
    /// </summary>
    public class StackMgtVM : ViewModelBase
    {
        private readonly Model.Kernel _kernel;
        private readonly TNCommunicationManager _commMgr;
        private readonly Model.StackSettings _stackSettingsObj;
        private RelayCommand _editIPSettingsCommand;

        public StackMgtVM(Model.Kernel kernel, TNCommunicationManager commMgr)
        {
            _kernel = kernel;
            _commMgr = commMgr;
            _stackSettingsObj = _kernel.GetStackSettings();
            TimeZoneInfoList = new ObservableCollection<TimeZoneInfo>(TimeZoneInfo.GetSystemTimeZones());
            Devices = _kernel.GetAllDevicesByStackOrder().Select(d => new DeviceVM(_kernel, d)).ToList();
            SelectedDevice = Devices.FirstOrDefault();
        }

        #region Commands
        /// <summary>
        /// Opens the IP settings dialog for the selected device.
        /// </summary>
        public ICommand EditIPSettingsCommand
        {
            get
            {
                return _editIPSettingsCommand ??
                    (_editIPSettingsCommand = new RelayCommand(param => EditIPSettingsCommandHandler(), param => SelectedDevice != null));
            }
        }
        #endregion

        #region Properties
        public ObservableCollection<TimeZoneInfo> TimeZoneInfoList { get; set; }

        public List<DeviceVM> Devices { get; private set; }

        public DeviceVM SelectedDevice { get; set; }

        public string UserName
        {
            get { return _stackSettingsObj.UserName; }
        }

        public string StackName
        {
            get { return _stackSettingsObj.StackName; }
            set { _stackSettingsObj.StackName = value; }
        }

        public Boolean ConnectedToStack
        {
            get { return (_commMgr != null && _commMgr.IsConnected()); }
        }

        public TimeZoneInfo SelectedTimeZoneInfo
        {
            get { return _stackSettingsObj.TimeZone; }
            set { _stackSettingsObj.TimeZone = value; }
        }

        public Boolean DateTime_UseDaylightSavings
        {
            get { return _stackSettingsObj.UseDaylightSavings; }
            set { _stackSettingsObj.UseDaylightSavings = value; }
        }

        public string UseNTPServers
        {
            get { return _stackSettingsObj.NtpClockMaster; }
            set { _stackSettingsObj.NtpClockMaster = value; }
        }

        public string NTPServer1
        {
            get { return _stackSettingsObj.NTP_Server1; }
            set { _stackSettingsObj.NTP_Server1 = value; }
        }

        public string NTPServer2
        {
            get { return _stackSettingsObj.NTP_Server2; }
            set { _stackSettingsObj.NTP_Server2 = value; }
        }
        #endregion

        #region Methods
        /// <summary>
        /// The selected device's first network port, or null when its props have none.
        /// </summary>
        internal CEthernetValues GetNetwork(DeviceVM device)
        {
            var props = _kernel.GetDevice(device.ID)?.DeviceProps as CTimpDeviceProps;
            return props?.EthernetValues[0];
        }

        /// <summary>
        /// The dialog's values reach the port only when the user clicks OK.
        /// </summary>
        internal void ApplyIPSettings(CEthernetValues network, IPSettingsDlgVM vm)
        {
            if (!vm.UserClickedOK)
                return;
            network.DHCPEnable = vm.UseDHCP;
            network.IPAddress = vm.IPAddress;
            network.SubnetMask = vm.SubnetMask;
            network.Gateway = vm.Gateway;
            network.DNSEnable = vm.UseDNS;
            network.DNSAddress1 = vm.DNSAddress1;
            network.DNSAddress2 = vm.DNSAddress2;
        }

        private void EditIPSettingsCommandHandler()
        {
            CEthernetValues network = GetNetwork(SelectedDevice);
            if (network == null)
                return;
            var vm = new IPSettingsDlgVM(network.DHCPEnable, network.IPAddress, network.Gateway, network.SubnetMask, network.DNSEnable, network.DNSAddress1, network.DNSAddress2);
            var dialog = new IPSettingsDlg { DataContext = vm, Owner = Application.Current.MainWindow };
            dialog.ShowDialog();
            ApplyIPSettings(network, vm);
        }
        #endregion
    }
}
