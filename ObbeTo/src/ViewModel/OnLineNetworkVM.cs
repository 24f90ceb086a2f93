/*
 * Builds the per-device network table for an online stack view and keeps it current. LoadData
 * fills the list from the communication manager's device table. It first fills addresses from
 * discovery data and then from the running kernel, then marks which device holds the discovery
 * address. The list is rebuilt whenever a locate event arrives or a locate command runs.
 * Twenty-four column filter flags are stored in user settings and combine into four group flags,
 * which decide which group backgrounds are shown. Command handlers locate, reboot, or open the
 * setup dialog for one device. The shared communication and kernel managers supply all of this
 * data.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using Common;
using Common.Dialogs;
using Common.Interfaces;
using ConsolePreferences.Properties;
using DeviceProps.ViewModel;
using Model;
using ObbeTo.Helpers;
using RmrProtocol_V10;
using TNCommMgr;
using TNKernelManager;
using HDLCommMgr.LocalModel;
using DeviceProps.View;

namespace ObbeTo.ViewModel
{
    public class OnLineNetworkVM : ViewModelSupport.ViewModelBase, Common.Interfaces.IMainViewVM
    {
        #region fields

        private readonly Common.Interfaces.IMainVM _mainWindowInterface;
        /// <summary>
        /// The communication manager supplies the device table, per-serial network data, discovery
        /// info and connection state, and is the channel for commands; its LocateEvent is
        /// subscribed for this object's lifetime.
        /// </summary>
        private readonly TNCommMgr.TNCommunicationManager _commMgr;
        /// <summary>
        /// The kernel manager supplies two kernel wrappers: the active one, used for the stack name
        /// and device IDs, and the running-values one, used for addresses and the setup dialog.
        /// </summary>
        private readonly KernelMgr _kernelMgr;
        private readonly string _fileName = string.Empty;

        private const int MINWIDTH = 0;
        private const int MAXWIDTH = 100;
        private const int MAXWIDTHSMALL = 50;
        private const int MAXWIDTHLARGE = 135;
        /// <summary>
        /// Cached command instance, created on first read of ViewDeviceSetupCommand so that
        /// bindings always get the same object.
        /// </summary>
        private RelayCommand _viewDeviceSetupCommand;
        #endregion

        #region ctor
        /// <summary>
        /// The subscription comes before the first load, so a locate event raised from then on
        /// triggers a reload; the initial LoadData fills Network so that bindings have data as soon
        /// as the view model exists.
        /// </summary>
        public OnLineNetworkVM(Common.Interfaces.IMainVM mainVM, KernelMgr kernelMgr, TNCommMgr.TNCommunicationManager commMgr)
        {
            _mainWindowInterface = mainVM;
            _commMgr = commMgr;
            _kernelMgr = kernelMgr;

            _commMgr.LocateEvent += CommMgr_LocateEvent;
            LoadData();
        }

        ~OnLineNetworkVM()
        {
          
        }

        /// <summary>
        /// Detaching from LocateEvent is needed because the communication manager outlives this
        /// view model; without it the manager would keep this instance alive and keep reloading it
        /// after the view is gone.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            _commMgr.LocateEvent -= CommMgr_LocateEvent;
            base.Dispose(disposing);
        }
        #endregion

        #region eventHandlers
        /// <summary>
        /// The locate payload is ignored; any locate event rebuilds the whole list, which picks up
        /// the new LocateLED states from the device table.
        /// </summary>
        private void CommMgr_LocateEvent(List<IdentifyData> locateInfo)
        {
            LoadData();
        }

        /// <summary>
        /// Reloads on any property change of the sender, regardless of which property changed.
        /// </summary>
        private void SessionInfo_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            LoadData();
        }
        #endregion

        #region properties
        /// <summary>
        /// returns the stack name, if you're online or running offline.
        /// </summary>
        public string StackName
        {
            // The active kernel is preferred over the running-values kernel, and "Unknown" is
            // returned when neither wrapper has a kernel or the kernel manager is null.
            get
            {
                //if online and have stack information
                if (_kernelMgr != null && _kernelMgr.ActiveKernelWrapper != null && _kernelMgr.ActiveKernelWrapper.TheKernel != null)
                {
                    return _kernelMgr.ActiveKernelWrapper.TheKernel.ProjectName;

                    //if represents offline and have running information
                }
                else if (_kernelMgr != null && _kernelMgr.RunningValuesWrapper != null && _kernelMgr.RunningValuesWrapper.TheKernel != null)
                {
                    return _kernelMgr.RunningValuesWrapper.TheKernel.ProjectName;
                }

                return "Unknown";
            }
        }

        /// <summary>
        /// The list is replaced with a new instance on every LoadData rather than edited in place,
        /// so bindings see the change only through the Network property notification.
        /// </summary>
        public List<MarriageModel.DeviceNetworkInfo> Network { get; set; }

        public bool FilterNet
        {
            // A group counts as active when any one of its six column flags is set; for example,
            // only FilterNetMac on makes FilterNet true.
            get
            {
                return FilterNetIP || FilterNetMac ||
                    FilterNetSubNet || FilterNetGateway || FilterNetDNS1 || FilterNetStatus;
            }
        }

        public bool FilterVoip
        {
            get
            {
                return FilterVoipIP || FilterVoipMac ||
                    FilterVoipSubNet || FilterVoipGateway || FilterVoipDNS1 || FilterVoipStatus;
            }
        }

        public bool FilterUSB
        {
            get
            {
                return FilterUSBIP || FilterUSBMac ||
                    FilterUSBSubNet || FilterUSBGateway || FilterUSBDNS1 || FilterUSBStatus;
            }
        }

        public bool FilterVLAN
        {
            get
            {
                return FilterVLANIP || FilterVLANMac ||
                    FilterVLANSubNet || FilterVLANGateway || FilterVLANDNS1 || FilterVLANStatus;
            }
        }

        /// <summary>
        /// Each column flag is read from and written to user settings, which are saved on every set
        /// so the choice persists across sessions. Every setter also raises its own group flag and
        /// all four Show*Background flags, because changing one group's activity can shift which of
        /// the other groups are shaded.
        /// </summary>
        public bool FilterNetIP
        {
            get => Settings.Default.FilterNetIP;
            set
            {
                Settings.Default.FilterNetIP = value;
                Settings.Default.Save();
                RaisePropertyChanged(nameof(FilterNetIP));
                RaisePropertyChanged(nameof(FilterNet));
                RaisePropertyChanged(nameof(ShowNetBackground));
                RaisePropertyChanged(nameof(ShowVoipBackground));
                RaisePropertyChanged(nameof(ShowUSBBackground));
                RaisePropertyChanged(nameof(ShowVLANBackground));
            }
        }

        /// <summary>
        /// Same persistence and notification pattern as FilterNetIP, for the VoIP group.
        /// </summary>
        public bool FilterVoipIP
        {
            get => Settings.Default.FilterVoipIP;
            set
            {
                Settings.Default.FilterVoipIP = value;
                Settings.Default.Save();
                RaisePropertyChanged(nameof(FilterVoipIP));
                RaisePropertyChanged(nameof(FilterVoip));
                RaisePropertyChanged(nameof(ShowNetBackground));
                RaisePropertyChanged(nameof(ShowVoipBackground));
                RaisePropertyChanged(nameof(ShowUSBBackground));
                RaisePropertyChanged(nameof(ShowVLANBackground));
            }
        }

        /// <summary>
        /// Same pattern, for the USB group.
        /// </summary>
        public bool FilterUSBIP
        {
            get => Settings.Default.FilterUSBIP;
            set
            {
                Settings.Default.FilterUSBIP = value;
                Settings.Default.Save();
                RaisePropertyChanged(nameof(FilterUSBIP));
                RaisePropertyChanged(nameof(FilterUSB));
                RaisePropertyChanged(nameof(ShowNetBackground));
                RaisePropertyChanged(nameof(ShowVoipBackground));
                RaisePropertyChanged(nameof(ShowUSBBackground));
                RaisePropertyChanged(nameof(ShowVLANBackground));
            }
        }

        /// <summary>
        /// Same pattern, for the VLAN group.
        /// </summary>
        public bool FilterVLANIP
        {
            get => Settings.Default.FilterVLANIP;
            set
            {
                Settings.Default.FilterVLANIP = value;
                Settings.Default.Save();
                RaisePropertyChanged(nameof(FilterVLANIP));
                RaisePropertyChanged(nameof(FilterVLAN));
                RaisePropertyChanged(nameof(ShowNetBackground));
                RaisePropertyChanged(nameof(ShowVoipBackground));
                RaisePropertyChanged(nameof(ShowUSBBackground));
                RaisePropertyChanged(nameof(ShowVLANBackground));
            }
        }

        public bool FilterNetMac
        {
            get => Settings.Default.FilterNetMac;
            set
            {
                Settings.Default.FilterNetMac = value;
                Settings.Default.Save();
                RaisePropertyChanged(nameof(FilterNetMac));
                RaisePropertyChanged(nameof(FilterNet));
                RaisePropertyChanged(nameof(ShowNetBackground));
                RaisePropertyChanged(nameof(ShowVoipBackground));
                RaisePropertyChanged(nameof(ShowUSBBackground));
                RaisePropertyChanged(nameof(ShowVLANBackground));
            }
        }

        public bool FilterVoipMac
        {
            get => Settings.Default.FilterVoipMac;
            set
            {
                Settings.Default.FilterVoipMac = value;
                Settings.Default.Save();
                RaisePropertyChanged(nameof(FilterVoipMac));
                RaisePropertyChanged(nameof(FilterVoip));
                RaisePropertyChanged(nameof(ShowNetBackground));
                RaisePropertyChanged(nameof(ShowVoipBackground));
                RaisePropertyChanged(nameof(ShowUSBBackground));
                RaisePropertyChanged(nameof(ShowVLANBackground));
            }
        }

        public bool FilterUSBMac
        {
            get => Settings.Default.FilterUSBMac;
            set
            {
                Settings.Default.FilterUSBMac = value;
                Settings.Default.Save();
                RaisePropertyChanged(nameof(FilterUSBMac));
                RaisePropertyChanged(nameof(FilterUSB));
                RaisePropertyChanged(nameof(ShowNetBackground));
                RaisePropertyChanged(nameof(ShowVoipBackground));
                RaisePropertyChanged(nameof(ShowUSBBackground));
                RaisePropertyChanged(nameof(ShowVLANBackground));
            }
        }

        public bool FilterVLANMac
        {
            get => Settings.Default.FilterVLANMac;
            set
            {
                Settings.Default.FilterVLANMac = value;
                Settings.Default.Save();
                RaisePropertyChanged(nameof(FilterVLANMac));
                RaisePropertyChanged(nameof(FilterVLAN));
                RaisePropertyChanged(nameof(ShowNetBackground));
                RaisePropertyChanged(nameof(ShowVoipBackground));
                RaisePropertyChanged(nameof(ShowUSBBackground));
                RaisePropertyChanged(nameof(ShowVLANBackground));
            }
        }

        /// <summary>
        /// The subnet, gateway, DNS1 and status flags below repeat the IP and MAC pattern: persist,
        /// then notify the flag, its group and all four background flags.
        /// </summary>
        public bool FilterNetSubNet
        {
            get => Settings.Default.FilterNetSubNet;
            set
            {
                Settings.Default.FilterNetSubNet = value;
                Settings.Default.Save();
                RaisePropertyChanged(nameof(FilterNetSubNet));
                RaisePropertyChanged(nameof(FilterNet));
                RaisePropertyChanged(nameof(ShowNetBackground));
                RaisePropertyChanged(nameof(ShowVoipBackground));
                RaisePropertyChanged(nameof(ShowUSBBackground));
                RaisePropertyChanged(nameof(ShowVLANBackground));
            }
        }

        public bool FilterVoipSubNet
        {
            get => Settings.Default.FilterVoipSubNet;
            set
            {
                Settings.Default.FilterVoipSubNet = value;
                Settings.Default.Save();
                RaisePropertyChanged(nameof(FilterVoipSubNet));
                RaisePropertyChanged(nameof(FilterVoip));
                RaisePropertyChanged(nameof(ShowNetBackground));
                RaisePropertyChanged(nameof(ShowVoipBackground));
                RaisePropertyChanged(nameof(ShowUSBBackground));
                RaisePropertyChanged(nameof(ShowVLANBackground));
            }
        }

        public bool FilterUSBSubNet
        {
            get => Settings.Default.FilterUSBSubNet;
            set
            {
                Settings.Default.FilterUSBSubNet = value;
                Settings.Default.Save();
                RaisePropertyChanged(nameof(FilterUSBSubNet));
                RaisePropertyChanged(nameof(FilterUSB));
                RaisePropertyChanged(nameof(ShowNetBackground));
                RaisePropertyChanged(nameof(ShowVoipBackground));
                RaisePropertyChanged(nameof(ShowUSBBackground));
                RaisePropertyChanged(nameof(ShowVLANBackground));
            }
        }

        public bool FilterVLANSubNet
        {
            get => Settings.Default.FilterVLANSubNet;
            set
            {
                Settings.Default.FilterVLANSubNet = value;
                Settings.Default.Save();
                RaisePropertyChanged(nameof(FilterVLANSubNet));
                RaisePropertyChanged(nameof(FilterVLAN));
                RaisePropertyChanged(nameof(ShowNetBackground));
                RaisePropertyChanged(nameof(ShowVoipBackground));
                RaisePropertyChanged(nameof(ShowUSBBackground));
                RaisePropertyChanged(nameof(ShowVLANBackground));
            }
        }

        public bool FilterNetGateway
        {
            get => Settings.Default.FilterNetGateway;
            set
            {
                Settings.Default.FilterNetGateway = value;
                Settings.Default.Save();
                RaisePropertyChanged(nameof(FilterNetGateway));
                RaisePropertyChanged(nameof(FilterNet));
                RaisePropertyChanged(nameof(ShowNetBackground));
                RaisePropertyChanged(nameof(ShowVoipBackground));
                RaisePropertyChanged(nameof(ShowUSBBackground));
                RaisePropertyChanged(nameof(ShowVLANBackground));
            }
        }

        public bool FilterVoipGateway
        {
            get => Settings.Default.FilterVoipGateway;
            set
            {
                Settings.Default.FilterVoipGateway = value;
                Settings.Default.Save();
                RaisePropertyChanged(nameof(FilterVoipGateway));
                RaisePropertyChanged(nameof(FilterVoip));
                RaisePropertyChanged(nameof(ShowNetBackground));
                RaisePropertyChanged(nameof(ShowVoipBackground));
                RaisePropertyChanged(nameof(ShowUSBBackground));
                RaisePropertyChanged(nameof(ShowVLANBackground));
            }
        }

        public bool FilterUSBGateway
        {
            get => Settings.Default.FilterUSBGateway;
            set
            {
                Settings.Default.FilterUSBGateway = value;
                Settings.Default.Save();
                RaisePropertyChanged(nameof(FilterUSBGateway));
                RaisePropertyChanged(nameof(FilterUSB));
                RaisePropertyChanged(nameof(ShowNetBackground));
                RaisePropertyChanged(nameof(ShowVoipBackground));
                RaisePropertyChanged(nameof(ShowUSBBackground));
                RaisePropertyChanged(nameof(ShowVLANBackground));
            }
        }

        public bool FilterVLANGateway
        {
            get => Settings.Default.FilterVLANGateway;
            set
            {
                Settings.Default.FilterVLANGateway = value;
                Settings.Default.Save();
                RaisePropertyChanged(nameof(FilterVLANGateway));
                RaisePropertyChanged(nameof(FilterVLAN));
                RaisePropertyChanged(nameof(ShowNetBackground));
                RaisePropertyChanged(nameof(ShowVoipBackground));
                RaisePropertyChanged(nameof(ShowUSBBackground));
                RaisePropertyChanged(nameof(ShowVLANBackground));
            }
        }

        public bool FilterNetDNS1
        {
            get => Settings.Default.FilterNetDNS1;
            set
            {
                Settings.Default.FilterNetDNS1 = value;
                Settings.Default.Save();
                RaisePropertyChanged(nameof(FilterNetDNS1));
                RaisePropertyChanged(nameof(FilterNet));
                RaisePropertyChanged(nameof(ShowNetBackground));
                RaisePropertyChanged(nameof(ShowVoipBackground));
                RaisePropertyChanged(nameof(ShowUSBBackground));
                RaisePropertyChanged(nameof(ShowVLANBackground));
            }
        }

        public bool FilterVoipDNS1
        {
            get => Settings.Default.FilterVoipDNS1;
            set
            {
                Settings.Default.FilterVoipDNS1 = value;
                Settings.Default.Save();
                RaisePropertyChanged(nameof(FilterVoipDNS1));
                RaisePropertyChanged(nameof(FilterVoip));
                RaisePropertyChanged(nameof(ShowNetBackground));
                RaisePropertyChanged(nameof(ShowVoipBackground));
                RaisePropertyChanged(nameof(ShowUSBBackground));
                RaisePropertyChanged(nameof(ShowVLANBackground));
            }
        }

        public bool FilterUSBDNS1
        {
            get => Settings.Default.FilterUSBDNS1;
            set
            {
                Settings.Default.FilterUSBDNS1 = value;
                Settings.Default.Save();
                RaisePropertyChanged(nameof(FilterUSBDNS1));
                RaisePropertyChanged(nameof(FilterUSB));
                RaisePropertyChanged(nameof(ShowNetBackground));
                RaisePropertyChanged(nameof(ShowVoipBackground));
                RaisePropertyChanged(nameof(ShowUSBBackground));
                RaisePropertyChanged(nameof(ShowVLANBackground));
            }
        }

        public bool FilterVLANDNS1
        {
            get => Settings.Default.FilterVLANDNS1;
            set
            {
                Settings.Default.FilterVLANDNS1 = value;
                Settings.Default.Save();
                RaisePropertyChanged(nameof(FilterVLANDNS1));
                RaisePropertyChanged(nameof(FilterVLAN));
                RaisePropertyChanged(nameof(ShowNetBackground));
                RaisePropertyChanged(nameof(ShowVoipBackground));
                RaisePropertyChanged(nameof(ShowUSBBackground));
                RaisePropertyChanged(nameof(ShowVLANBackground));
            }
        }

        /// <summary>
        /// Status is the last of the six columns that make up each group flag.
        /// </summary>
        public bool FilterNetStatus
        {
            get => Settings.Default.FilterNetStatus;
            set
            {
                Settings.Default.FilterNetStatus = value;
                Settings.Default.Save();
                RaisePropertyChanged(nameof(FilterNetStatus));
                RaisePropertyChanged(nameof(FilterNet));
                RaisePropertyChanged(nameof(ShowNetBackground));
                RaisePropertyChanged(nameof(ShowVoipBackground));
                RaisePropertyChanged(nameof(ShowUSBBackground));
                RaisePropertyChanged(nameof(ShowVLANBackground));
            }
        }

        public bool FilterVoipStatus
        {
            get => Settings.Default.FilterVoipStatus;
            set
            {
                Settings.Default.FilterVoipStatus = value;
                Settings.Default.Save();
                RaisePropertyChanged(nameof(FilterVoipStatus));
                RaisePropertyChanged(nameof(FilterVoip));
                RaisePropertyChanged(nameof(ShowNetBackground));
                RaisePropertyChanged(nameof(ShowVoipBackground));
                RaisePropertyChanged(nameof(ShowUSBBackground));
                RaisePropertyChanged(nameof(ShowVLANBackground));
            }
        }

        public bool FilterUSBStatus
        {
            get => Settings.Default.FilterUSBStatus;
            set
            {
                Settings.Default.FilterUSBStatus = value;
                Settings.Default.Save();
                RaisePropertyChanged(nameof(FilterUSBStatus));
                RaisePropertyChanged(nameof(FilterUSB));
                RaisePropertyChanged(nameof(ShowNetBackground));
                RaisePropertyChanged(nameof(ShowVoipBackground));
                RaisePropertyChanged(nameof(ShowUSBBackground));
                RaisePropertyChanged(nameof(ShowVLANBackground));
            }
        }

        public bool FilterVLANStatus
        {
            get => Settings.Default.FilterVLANStatus;
            set
            {
                Settings.Default.FilterVLANStatus = value;
                Settings.Default.Save();
                RaisePropertyChanged(nameof(FilterVLANStatus));
                RaisePropertyChanged(nameof(FilterVLAN));
                RaisePropertyChanged(nameof(ShowNetBackground));
                RaisePropertyChanged(nameof(ShowVoipBackground));
                RaisePropertyChanged(nameof(ShowUSBBackground));
                RaisePropertyChanged(nameof(ShowVLANBackground));
            }
        }

        /// <summary>
        /// Across the four groups, taken in Net, VoIP, USB, VLAN order, a group's background flag
        /// is true when that group is active and is the first or third active group. Net is true
        /// whenever it is active, because it is always first.
        /// </summary>
        public bool ShowNetBackground
        {
            get
            {
                return FilterNet;
            }
        }

        public bool ShowVoipBackground
        {
            get
            {
                // VoIP is first only when Net is inactive; with Net active, VoIP would be second,
                // so the result is false.
                if (!FilterNet && FilterVoip)
                {
                    return true;
                }

                return false;
            }
        }

        public bool ShowUSBBackground
        {
            get
            {
                // USB is the first active group when neither Net nor VoIP is active, and the third
                // when both are; one of the two active makes USB second, which gives false.
                if (FilterNet && FilterVoip && FilterUSB)
                {
                    return true;
                }
                else if (!FilterNet && !FilterVoip && FilterUSB)
                {
                    return true;
                }

                return false;
            }
        }

        public bool ShowVLANBackground
        {
            get
            {
                // VLAN is true when zero or two of Net, VoIP and USB are active. For example, with
                // Net off and VoIP, USB and VLAN on, VoIP is first (true), USB is second (false)
                // and VLAN is third (true).
                if (FilterNet && FilterVoip && !FilterUSB && FilterVLAN)
                {
                    return true;
                }
                else if (FilterNet && FilterVoip && !FilterUSB && FilterVLAN)
                {
                    return true;
                }
                else if (FilterNet && !FilterVoip && FilterUSB && FilterVLAN)
                {
                    return true;
                }
                else if (!FilterNet && FilterVoip && FilterUSB && FilterVLAN)
                {
                    return true;
                }
                else if (!FilterNet && !FilterVoip && !FilterUSB && FilterVLAN)
                {
                    return true;
                }

                return false;
            }
        }

        #endregion

        #region methods

        /// <summary>
        /// Rebuilds Network from scratch. It creates one entry per device-table device, fills blank
        /// addresses from discovery and then from the kernel, marks the connected entry, and then
        /// notifies bindings.
        /// </summary>
        private void LoadData()
        {
            // Assigned before the null check, so a missing device table leaves an empty list
            // rather than stale entries.
            Network = new List<MarriageModel.DeviceNetworkInfo>();

            if (_commMgr.VTable == null || _commMgr.VTable.VTableDevice == null)
            {
                return;
            }
            
            if (_kernelMgr.HaveRunningValuesWrapper()) { var thekernel = _kernelMgr.RunningValuesWrapper.TheKernel; }
            
            foreach (var v in _commMgr.VTable.VTableDevice)
            {
                // The network data is looked up by serial number; the first entry of each network
                // type fills the matching port, and a type with no entry leaves that port null.
                var networkData = _commMgr.GetNetworkInfo(v.SerialNumber);

                MarriageModel.DeviceNetworkInfo d = new MarriageModel.DeviceNetworkInfo()
                {
                    DeviceName = v.Name,
                    SerialNumber = v.SerialNumber,
                    IsLocateRunning = v.LocateLED,
                    EthernetPort = networkData.Where(r => r.NetworkType == NetworkData.NetworkTypeEnum.Ethernet).FirstOrDefault(),
                    VoipPort = networkData.Where(r => r.NetworkType == NetworkData.NetworkTypeEnum.VoIP).FirstOrDefault(),
                    USBPort = networkData.Where(r => r.NetworkType == NetworkData.NetworkTypeEnum.USB).FirstOrDefault(),
                    VLANPort = networkData.Where(r => r.NetworkType == NetworkData.NetworkTypeEnum.VLAN).FirstOrDefault(),
                };

                Network.Add(d);
            }

            // Discovery runs before the kernel lookup, and both fill only blank addresses, so a
            // discovery address wins over a kernel address for the same device.
            GetDiscoveryIPAddress();

            GetKernelIPAddress();

            foreach (var v in Network)
            {
                v.IsConnected = v.IPAddress != null && !string.IsNullOrWhiteSpace(v.IPAddress) &&
                                _commMgr != null && 
                                _commMgr.DiscoveryInfo != null &&
                                _commMgr.DiscoveryInfo.IPAddress != null &&
                                v.IPAddress.Contains(_commMgr?.DiscoveryInfo?.IPAddress);
            }

            RaisePropertyChanged(nameof(Network));
        }

        /// <summary>
        /// Copies addresses from the discovery device table into entries whose address is still
        /// blank. It does nothing when any link in the discovery chain is null or the device array
        /// is empty.
        /// </summary>
        private void GetDiscoveryIPAddress()
        {
            IDiscoveryDeviceInfo dvi = _commMgr.DiscoveryInfo;

            if (dvi == null || dvi.Data == null || dvi.Data.VTable == null || dvi.Data.VTable.VTableDevice == null || dvi.Data.VTable.VTableDevice.Length == 0)
            {
                return;
            }

            CVTableDevice[] devices = dvi.Data.VTable.VTableDevice;
                
            foreach (var n in Network.Where(r => string.IsNullOrWhiteSpace(r.IPAddress)))
            {
                // Matching is by non-blank serial number. The inner blank check makes the first
                // matching device with an address win; a later duplicate serial cannot overwrite
                // it.
                foreach (var m in devices.Where(r => r != null && !string.IsNullOrWhiteSpace(r.SerialNumber) && r.SerialNumber == n.SerialNumber))
                {
                    if (string.IsNullOrWhiteSpace(n.IPAddress))
                    {
                        n.IPAddress = m.IPAddress;
                    }
                }
            }
        }

        /// <summary>
        /// Fills still-blank addresses from the running kernel's devices. It does nothing when
        /// there is no running-values wrapper.
        /// </summary>
        private void GetKernelIPAddress()
        {
            if (_kernelMgr.HaveRunningValuesWrapper())
            {
                var devices = _kernelMgr.RunningValuesWrapper.TheKernel.GetDeviceAll();

                foreach (var v in Network)
                {
                    // Kernel devices are matched by name rather than serial, taking the first
                    // device with that name; an entry whose name has no match keeps its current
                    // address.
                    var device = devices.Where(r => r.Name == v.DeviceName).FirstOrDefault();

                    // The address is copied only when the entry is still blank and the kernel
                    // device reports a non-blank current address, so addresses already set by
                    // discovery are kept.
                    if (device != null && !string.IsNullOrWhiteSpace(device.CurrentIPAddress) && v.IPAddress?.Contains(device.CurrentIPAddress) != true && string.IsNullOrWhiteSpace(v.IPAddress))
                    {
                        v.IPAddress = device.CurrentIPAddress;
                    }
                }
            }
        }

        #endregion

        #region commands
        /// <summary>
        /// Expects the device name as a string parameter and acts only while connected. It toggles
        /// locate through the device table using the entry's current locate state, then reloads so
        /// the LocateLED change shows.
        /// </summary>
        public void LocateCommandHandler(object param)
        {
            if (_commMgr.IsConnected() && param is string)
            {
                string deviceName = (string)param;
                var device = Network.Where(r => r.DeviceName == deviceName).FirstOrDefault();

                if (device != null)
                {
                    LocateCommand.LocateWithVtable(
                        new MarriageModel.Hardware()
                        {
                            DeviceName = device.DeviceName,
                            IsLocateRunning = device.IsLocateRunning,
                            VboxDeviceName = device.DeviceName
                        },
                        _commMgr);
                }

                // The reload runs even when no entry has that name, so the list still refreshes
                // from the device table.
                LoadData();
            }
        }

        /// <summary>
        /// Expects the device name as a string and acts only while connected. It asks for
        /// confirmation, then sends a system reset and shows a failure message when SendCommand
        /// returns false.
        /// </summary>
        public void ResetCommandHandler(object param)
        {
            if (_commMgr.IsConnected() && param is string)
            {
                string deviceName = (string)param;

                // The confirmation text is built from resource format strings: the reboot word
                // fills the message and the device name fills the warning title.
                string message = string.Format(Properties.Resources.Message_Confirm, Properties.Resources.Reboot);
                if (C1MessageBox.Show(
                    string.Format(Properties.Resources.Warning, deviceName), message,
                    MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
                {
                    CSystemReset cmd = new CSystemReset()
                    {
                        Name = deviceName,
                        ID = GetDeviceID(deviceName),

                    };
                    if (!_commMgr.SendCommand(cmd))
                    {
                        C1MessageBox.Show(string.Format(Properties.Resources.Message_Reboot_Failure, deviceName));
                    }
                }
            }
        }

        /// <summary>
        /// Looks the device up by name in the active kernel only, not in the running-values kernel,
        /// and returns 0 when any link is null or the name is not found.
        /// </summary>
        private uint GetDeviceID(string deviceName)
        {
            uint id = 0;

            if (_kernelMgr != null && _kernelMgr.ActiveKernelWrapper != null && _kernelMgr.ActiveKernelWrapper.TheKernel != null)
            {
                var device = _kernelMgr.ActiveKernelWrapper.TheKernel.GetDevice(deviceName);

                if (device != null)
                {
                    id = device.ID;
                }
            }

            return id;
        }

        /// <summary>
        /// Gets the <see cref="ICommand"/> that views a device's setup form.
        /// </summary>
        public ICommand ViewDeviceSetupCommand
        {
            get
            {
                if (_viewDeviceSetupCommand == null)
                {
                    // The can-execute predicate always returns true, so the command is always
                    // enabled; the handler does its own type and state checks.
                    _viewDeviceSetupCommand = new RelayCommand(param => this.ViewDeviceSetupCommandHandler(param), param => true);
                }
                return _viewDeviceSetupCommand;
            }
        }

        /// <summary>
        /// Expects a DeviceNetworkInfo and a running-values kernel. It finds the kernel device by
        /// serial number in stack order and opens its settings as a modal dialog; if either check
        /// fails or no device matches, nothing happens.
        /// </summary>
        private void ViewDeviceSetupCommandHandler(object param)
        {
            if (param is MarriageModel.DeviceNetworkInfo && _kernelMgr.HaveRunningValuesWrapper())
            {
                MarriageModel.DeviceNetworkInfo deviceNetworkInfo = (MarriageModel.DeviceNetworkInfo) param;

                Device theDevice = _kernelMgr.RunningValuesWrapper.TheKernel.GetAllDevicesByStackOrder().Where(r => r.SerialNumber == deviceNetworkInfo.SerialNumber).FirstOrDefault();

                if (theDevice != null)
                {
                    var view = new DeviceSettingsDlg2();
                    // The two flags passed from the connection state are opposites: a disconnected
                    // manager opens the dialog in the mode selected by the first flag, and a
                    // connected one in the mode selected by the second.
                    var deviceSettingsDlg_VM = new DeviceSettingsDlgVM(_kernelMgr.RunningValuesWrapper.TheKernel, _commMgr, theDevice.ID, !_commMgr.IsConnected(), _commMgr.IsConnected());
                    // Setting the owner to the main window keeps the dialog centred on and in
                    // front of it; ShowDialog blocks until the dialog closes.
                    view.Owner = Application.Current.MainWindow;
                    view.DataContext = deviceSettingsDlg_VM;
                    view.ShowDialog();
                }
            }
        }
        #endregion

        #region IMainViewVM Members
        /// <summary>
        /// Entering or leaving the view does no work here; the list refreshes only through locate
        /// events and the command handlers.
        /// </summary>
        public void EnterView()
        {

        }

        public void ExitView()
        {

        }
        #endregion
    }
}
