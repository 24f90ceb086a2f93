/*
 * Shows the devices found on the connected system as a flat list for a view. Each top-level device
 * in the communication manager's VTable becomes a row, followed by indented rows for its child
 * links of selected types. The list is rebuilt from scratch whenever a locate, stack change or IP
 * address change event arrives. After each rebuild, IP addresses from discovery data and from the
 * running kernel are merged in, and each row's connection flag is set. The first load also runs a
 * one-time firmware check that may post a message box to the UI thread, and row commands open
 * locate, reboot, link, device and network dialogs.
 */
namespace ObbeTo.ViewModel
{
    using System;
    using System.ComponentModel;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows;
    using System.Windows.Input;

    using Common;
    using Common.Dialogs;
    using Dialog20Manager.View;
    using Dialog20Manager.ViewModel;
    using TNCommMgr;
    using Common.Interfaces;
    using Model.Interfaces;
    using TNKernelManager;
    using RmrProtocol_V10;
    using DeviceProps.ViewModel;
    using Model;
    using ViewModelSupport;
    using ConsolePreferences.Properties;
    using ObbeTo.MarriageModel;
    using ObbeTo.Helpers;
    using ObbeTo.Properties;
    using ObbeTo.View;
    using DeviceProps.View;
    using RoomRWrappers.Interfaces;
    using Common.Devices;
    using Resources = ObbeTo.Properties.Resources;
    using MessageBox = Common.Dialogs.C1MessageBox;

    public class OnlineEquipmentVM : ViewModelBase, IMainViewVM
    {
        #region Fields
        private readonly IMainVM _mainWindowInterface;
        /// <summary>
        /// Every LoadHardware call replaces this with a new list, so row objects and anything
        /// cached on them, such as network info, do not survive a reload.
        /// </summary>
        private List<MarriageModel.Hardware> _hardware;
        private readonly TNCommunicationManager _commMgr;
        private readonly KernelMgr _kernelMgr;
        /// <summary>
        /// Starts true and is cleared during the first LoadHardware that gets past the VTable
        /// check, so the firmware check runs at most once per instance.
        /// </summary>
        private bool _firstHardwareLoad;
        /// <summary>
        /// Set only by the stack project file name event; when non-empty it takes precedence over
        /// the file name read from the kernel wrappers.
        /// </summary>
        private string _fileName;
        #endregion

        #region Constructors
        /// <summary>
        /// The managers must be stored before SetupEvents runs, because it loads the hardware list
        /// at once and subscribes to their events.
        /// </summary>
        public OnlineEquipmentVM(IMainVM mainVM, KernelMgr kernelMgr, TNCommunicationManager commMgr)
        {
            _mainWindowInterface = mainVM;
            _commMgr = commMgr;
            _kernelMgr = kernelMgr;
            _firstHardwareLoad = true;

            // Loads the list before subscribing, so Hardware is non-null right after construction
            // even if no event ever arrives.
            this.SetupEvents();
        }

        //-------------------------------------------------------
        // Destructor
        ~OnlineEquipmentVM()
        {
            this.TearDownEvents();
        }

        //-------------------------------------------------------
        protected override void Dispose(bool disposing)
        {
            // Detaches the handlers so the managers, which outlive this view model, stop calling
            // back into it.
            this.TearDownEvents();
            base.Dispose(disposing);
        }

        //-------------------------------------------------------
        private void CommMgr_LocateEvent(List<IdentifyData> locateInfo)
        {
            // These event handlers ignore their argument and rebuild the whole list; the new
            // locate state is read from IdentifyInfo during the rebuild rather than from
            // locateInfo.
            this.LoadHardware();
        }

        //-------------------------------------------------------
        private void CommMgr_StackChangedEvent(CStackChanged stackChangedCommand)
        {
            this.LoadHardware();
        }

        //-------------------------------------------------------
        private void VTable_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            this.LoadHardware();
        }

        //-------------------------------------------------------
        void OnlineEquipmentVM_IpAddressChangedEvt()
        {
            // Reloads only while an active kernel wrapper exists; otherwise the change waits for
            // the next locate or stack event.
            if (this._kernelMgr.HaveActiveKernelWrapper())
            {
                //fire this event when change device IP address
                this.LoadHardware();
            }
        }
        //-------------------------------------------------------
        private void  SetupEvents()
        {
            this.LoadHardware();
            // TearDownEvents removes these handlers with newly created delegates, which works
            // because C# delegate equality compares target and method, not the delegate instance.
            this._kernelMgr.RunningValuesWrapperStatusEvt += new RunningValuesKernelWrapperStatusChange(this.KernelMgr_RunningValuesWrapperStatusEvt);
            this._commMgr.LocateEvent += new LocateEventDelegate(this.CommMgr_LocateEvent);
            this._commMgr.StackChangedEvent += new TNCommunicationManager.StackChangedDelegate(this.CommMgr_StackChangedEvent);
            this._commMgr.StackProjectFileNameUpdate += new StackProjectFileNameUpdateDelegate(this.CommMgr_StackProjectFileNameUpdate);
            DeviceInfo deviceInfo = new DeviceInfo();
            // The IP address event is attached only if a running values wrapper exists at this
            // moment; a wrapper created later is not subscribed here.
            if(this._kernelMgr.HaveRunningValuesWrapper())
                this._kernelMgr.RunningValuesWrapper.IpAddressChangedEvt += new IpAddressChangedDelegate(this.OnlineEquipmentVM_IpAddressChangedEvt);            
        }

        //-------------------------------------------------------
        private void CommMgr_StackProjectFileNameUpdate(string projectFileName)
        {
            // Stores the stripped name, for example "[abc]Project" becomes "Project"; a null or
            // empty name stores null, so FileName falls back to the kernel wrappers.
            this._fileName = this.RemoveFileNamePrefix(projectFileName);
            this.RaisePropertyChanged("FileName");
        }

        //-------------------------------------------------------
        private void KernelMgr_RunningValuesWrapperStatusEvt(RunningValuesWrapperStatus status, bool success)
        {
            // A wrapper status change can switch which kernel supplies the project name, so the
            // view is told to read StackName again.
            this.RaisePropertyChanged("StackName");
        }

        //-------------------------------------------------------
        private void TearDownEvents()
        {
            this._kernelMgr.RunningValuesWrapperStatusEvt -= new RunningValuesKernelWrapperStatusChange(this.KernelMgr_RunningValuesWrapperStatusEvt);
            // Checks the wrapper again at teardown time, so the removal targets whatever running
            // values wrapper exists now.
            if(this._kernelMgr.HaveRunningValuesWrapper())
                this._kernelMgr.RunningValuesWrapper.IpAddressChangedEvt -= new IpAddressChangedDelegate(this.OnlineEquipmentVM_IpAddressChangedEvt);
            this._commMgr.LocateEvent -= new LocateEventDelegate(this.CommMgr_LocateEvent);
            this._commMgr.StackChangedEvent -= new TNCommunicationManager.StackChangedDelegate(this.CommMgr_StackChangedEvent);
            this._commMgr.StackProjectFileNameUpdate -= new StackProjectFileNameUpdateDelegate(this.CommMgr_StackProjectFileNameUpdate);
        }
        #endregion

        #region Properties
        /// <summary>
        /// The setter raises change notification; LoadHardware writes the backing field directly
        /// and raises the notification itself once the list is complete.
        /// </summary>
        public List<Hardware> Hardware
        {
            get
            {
                return this._hardware;
            }
            set
            {
                this._hardware = value;
                this.RaisePropertyChanged("Hardware");
            }
        }

        //-------------------------------------------------------
        public string StackName
        {
            get
            {
                // Prefers the active kernel's project name, falls back to the running values
                // kernel, and returns "Unknown" when neither wrapper has a kernel.
                if (this._kernelMgr != null && this._kernelMgr.ActiveKernelWrapper != null && this._kernelMgr.ActiveKernelWrapper.TheKernel != null)
                {
                    return this._kernelMgr.ActiveKernelWrapper.TheKernel.ProjectName;
                }

                if (this._kernelMgr != null && this._kernelMgr.RunningValuesWrapper != null && this._kernelMgr.RunningValuesWrapper.TheKernel != null)
                {
                    return this._kernelMgr.RunningValuesWrapper.TheKernel.ProjectName;
                }

                return "Unknown";
            }
        }

        //-------------------------------------------------------
        /// <summary>
        /// Filename property
        /// </summary>
        public string FileName
        {
            get
            {
                string result = "";
                // The active wrapper wins even if its FileName is null; the running values wrapper
                // is read only when there is no active wrapper at all.
                if (this._kernelMgr != null && this._kernelMgr.ActiveKernelWrapper != null)
                {
                    result = this._kernelMgr.ActiveKernelWrapper.FileName;
                }
                else
                {
                    if (this._kernelMgr != null && this._kernelMgr.RunningValuesWrapper != null)
                    {
                        result = this._kernelMgr.RunningValuesWrapper.FileName;
                    }
                }

                // A null or empty wrapper file name becomes "Unknown" here; for example
                // "[x]Plant.prj" gives "Plant.prj".
                result = this.RemoveFileNamePrefix(result) ?? "Unknown";
                // A name received from the stack event overrides the wrapper-based result whenever
                // it is non-empty.
                if (!string.IsNullOrEmpty(this._fileName))
                {
                    return this._fileName;
                }

                return result;
            }
        }

        //-------------------------------------------------------
        /// <summary>
        /// Method to remove the prefix of the fileName string passed
        /// </summary>
        /// <param name="stripName">FileName from which the prefix needs to be removed</param>
        /// <returns>string or null</returns>
        private string RemoveFileNamePrefix(string stripName)
        {
            try
            {
                // Cuts everything up to and including the first "]", so "[a]b]c" gives "b]c" and
                // "[x]" gives an empty string. A name without "]" is returned unchanged, and null
                // or empty input reaches the final return null.
                if (!string.IsNullOrEmpty(stripName))
                {
                    int index = stripName.IndexOf("]");
                    if (index != -1)
                    {
                        return stripName.Substring(index + 1);
                    }
                    else
                    {
                        return stripName;
                    }
                }
            }
            catch
            {
                //To supress the catch
            }

            return null;
        }
        #endregion

        #region Command Handlers
        public void LocateCommandHandler(object param)
        {
            // The parameter is a serial number; nothing happens when disconnected, when the
            // parameter is not a string, or when no row has that serial.
            if (_commMgr.IsConnected() && param is string)
            {
                string serialNum = (string)param;
                // Takes the first row with that serial; link rows carry serials too, so a child
                // link can be located as well as a top-level device.
                Hardware hw = Hardware.Where(r => r.SerialNumber == serialNum).FirstOrDefault();

                if (hw != null)
                {
                    LocateCommand.LocateWithVtable(hw, _commMgr);
                }
            }
        }

        //-------------------------------------------------------
        public void ResetCommandHandler(object param)
        {
            // The parameter is the device name, used both in the confirmation prompt and to look
            // up the device ID.
            if (_commMgr.IsConnected() && param is string)
            {
                string name = (string)param;
                string confirmMessage = System.String.Format(Properties.Resources.Message_Confirm, Resources.Reboot);

                if (MessageBox.Show(string.Format(Resources.Warning, name), confirmMessage, MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
                {                    
                    CSystemReset command = new CSystemReset();
                    command.Name = name;
                    // Resolved from the active kernel only; this is 0 when there is no active
                    // kernel or no device of that name.
                    command.ID = this.GetDeviceID(name);
                    // A false result from SendCommand shows a failure message; a successful send
                    // gives no feedback.
                    bool resultOfSendingCSystemReset = _commMgr.SendCommand(command);
                    if (!resultOfSendingCSystemReset)
                    {
                        MessageBox.Show(string.Format(Properties.Resources.Message_Reboot_Failure, name));
                    }
                }
            }
        }

        /// <summary>
        /// Looks up by name in the active kernel wrapper, not the running values wrapper; 0 is
        /// returned whenever the lookup cannot run or finds nothing.
        /// </summary>
        private uint GetDeviceID(string deviceName)
        {
            uint result = 0;
            if (this._kernelMgr != null && this._kernelMgr.ActiveKernelWrapper != null && this._kernelMgr.ActiveKernelWrapper.TheKernel != null)
            {
                Device device = this._kernelMgr.ActiveKernelWrapper.TheKernel.GetDevice(deviceName);
                if (device != null)
                {
                    result = device.ID;
                }
            }

            return result;
        }
        #endregion

        #region Methods
        /// <summary>
        /// Fires off the LoadHardware function so that the Hardware property will be populated. 
        /// </summary>
        public void Reload()
        {
            // LoadHardware already raises the Hardware notification when it completes, so this
            // raises it a second time.
            LoadHardware();
            RaisePropertyChanged("Hardware");
        }

        //-------------------------------------------------------

        /// <summary>
        /// A method to load the hardware so that the properties can be retrieved by the view.
        /// </summary>
        private void LoadHardware()
        {
            // The old list is replaced before the VTable check, so with no VTable the list becomes
            // empty and no change notification is raised.
            _hardware = new List<Hardware>();
            int counter = 0;
            IdentifyData retrievedIdentifyDataVBOX = null;
            if (_commMgr.VTable == null)
            {
                return;
            }

            try
            {
                //Filter the vTableDevices to only show those who have been discovered by the looking for
                //the order parameter, valid ones have an order != 255
                foreach (CVTableDevice h in _commMgr.VTable.VTableDevice.Where(r => r.GLinkOrder != 255))
                {
                    Hardware item = new Hardware();
                    // Only top-level devices get an order index, counting 0, 1, 2 in VTable order;
                    // link rows keep the default value.
                    item.OrderByCounter = counter++;
                    item.DeviceName = h.Name;
                    item.VboxDeviceName = h.Name;
                    item.DeviceType = DeviceInfo.TranslateRoomrDeviceTypeToName((Constants.EDataType)h.DeviceType);
                    item.FamilyName = h.FamilyID;
                    item.FirmwareVersion = h.Version;
                    item.IPAddress = h.IPAddress;
                    item.MacAddress = h.MacAddress;
                    item.SerialNumber = h.SerialNumber;
                    item.HardwareStatus = MarriageModel.Hardware.EnumHardwareStatus.Unknown;
                    // Locate state comes from the identify data matched by serial; a device with
                    // no identify entry shows locate as off.
                    retrievedIdentifyDataVBOX = _commMgr.IdentifyInfo.Where(r => r.SerialNumber == h.SerialNumber).FirstOrDefault();
                    item.IsLocateRunning = retrievedIdentifyDataVBOX != null ? retrievedIdentifyDataVBOX.IsLocateOn : false;
                    // Locate and reset are shown for top-level devices only; device setup is
                    // visible only while a running values wrapper exists.
                    item.IsLocateResetShown = true;
                    item.IsDeviceSetupShown = _kernelMgr.HaveRunningValuesWrapper() ? Visibility.Visible : Visibility.Collapsed;
                    _hardware.Add(item);

                    //now get hte plinks
                    if (h.VTablePlink != null && h.VTablePlink.Count() > 0)
                    {
                        //REMARK: this is a workaround for an edge case, we need to make sure the plinks are distinct
                        foreach (CVTablePlink p in h.VTablePlink.Where(
                            p => p.Type == 0x405 || p.Type == 0x489 || p.Type == 0x498 || p.Type == 0x470 || p.Type == 0x46F || p.Type == 0x46E || p.Type == 0x48E).OrderBy(r => r.PLinkOrder).Distinct())                        
                        {
                            // Only links whose type is in the listed set arrive here, in ascending
                            // PLinkOrder; each gets a fresh row object in the reused item
                            // variable.
                            item = new Hardware();
                            // The name comes from GetPlinkName and may be empty. The padding stays
                            // in DeviceName, so lookups by DeviceName, such as GetKernelIPAddress,
                            // see the padded text, while VboxDeviceName keeps the plain name.
                            item.DeviceName = "     " + GetPlinkName(p); // five spaces to indicate this is a child device
                            item.DeviceType = DeviceInfo.TranslateRoomrPlinkTypeToName((Constants.EDataType)p.Type);
                            // Both Dialog20 buttons appear only on type 0x46E links; the second
                            // also needs a running values wrapper, matching what
                            // Dialog20Button2CommandHandler requires.
                            item.IsDialog20Button1Shown = p.Type == 0x46E;
                            item.IsDialog20Button2Shown =  p.Type == 0x46E && _kernelMgr.HaveRunningValuesWrapper();
                            item.FamilyName = p.FamilyID;
                            item.FirmwareVersion = p.Version;
                            item.SerialNumber = p.SerialNumber;
                            item.HardwareStatus = MarriageModel.Hardware.EnumHardwareStatus.Unknown;
                            retrievedIdentifyDataVBOX = _commMgr.IdentifyInfo.Where(r => r.SerialNumber == p.SerialNumber).FirstOrDefault();
                            item.IsLocateRunning = retrievedIdentifyDataVBOX != null ? retrievedIdentifyDataVBOX.IsLocateOn : false;
                            item.IsLocateResetShown = false;
                            item.IsDeviceSetupShown = Visibility.Collapsed;
                            item.VboxDeviceName = GetPlinkName(p);
                            // A link row is added only if no row so far, device or link, has the
                            // same serial number; device rows themselves are added without this
                            // check.
                            if (_hardware.Where(r => r.SerialNumber == item.SerialNumber).Count() <= 0)
                            {
                                _hardware.Add(item);
                            }
                        }
                    }
                }
            }
            catch (InvalidProgramException e)
            {
                // On this exception the method returns with the rows added so far, skipping the IP
                // merge, the change notification and the firmware check.
                return;
            }

            //overlay on IP addresses we received from the discovery only
            GetDiscoveryIPAddress();
            //overlay on IP addresses only found in th running kernel
            GetKernelIPAddress();
            // Runs after both IP merges, so the connection flag sees the final, possibly
            // multi-line IP text of each row.
            foreach (Hardware hw in _hardware)
            {
                // A row is connected when its IP text contains the discovery IP; rows with no IP,
                // or a missing discovery IP, are marked not connected.
                hw.IsConnected = hw.IPAddress != null && !string.IsNullOrWhiteSpace(hw.IPAddress) &&
                    _commMgr != null && _commMgr.DiscoveryInfo != null && _commMgr.DiscoveryInfo.IPAddress != null &&
                    hw.IPAddress.Contains(_commMgr?.DiscoveryInfo?.IPAddress);
            }
            RaisePropertyChanged("Hardware");

            // Everything below runs only on the first load that reaches this point.
            if (!this._firstHardwareLoad) { return; }

            // If CheckForBadFirmware returns true the flag is cleared and the version check is
            // skipped. If it returns false the flag stays true, so the version check below runs
            // once and clears the flag first.
            _firstHardwareLoad = !_commMgr.CheckForBadFirmware();   // We know that the cause has been fixed so don't check again.

            if (_firstHardwareLoad)
            {
                _firstHardwareLoad = false;
                CheckFirmwareVersionsReturn message = _commMgr.CheckFirmwareVersions();
                // An empty or whitespace DisplayString means no message is posted at all.
                if (!string.IsNullOrWhiteSpace(message.DisplayString))
                {
                    // Upgrade results are always shown; any other result is shown only while the
                    // saved setting allows it.
                    if (message.CheckResult == CheckFirmwareVersionsReturn.CheckResultEnum.Upgrade)
                    {
                        // Launch this from another thread so that the BootupTRACE file can be created after the message appears.
                        Application.Current.Dispatcher.BeginInvoke(new Action(() =>
                        {
                            // The extra text is appended inside the posted action, so it is added
                            // when the UI thread runs that action.
                            message.DisplayString += Environment.NewLine + Resources.FirmwareUpgradeRequired;
                            MessageBox.Show(message.DisplayString, Resources.NonmatchingDeviceTypeDlgTitle, MessageBoxButton.OK, MessageBoxImage.Asterisk);
                        }), System.Windows.Threading.DispatcherPriority.Normal, null);
                    }
                    else
                    {
                        Application.Current.Dispatcher.BeginInvoke(new Action(() =>
                        {
                            // The local starts as the saved setting; when it is false the dialog
                            // is skipped, and otherwise the dialog can change it through the ref
                            // argument.
                            bool doNotShowAgain = Settings.Default.ShowFirmwareUpgradePossible;
                            if (doNotShowAgain)
                            {
                                MessageBox.Show(message.DisplayString, Resources.NonmatchingDeviceTypeDlgTitle, MessageBoxButton.OK, MessageBoxImage.Asterisk, ref doNotShowAgain);
                            }

                            // Once the value is false, either already or because the dialog
                            // cleared it, the setting is written as false and saved, so later
                            // sessions skip this message.
                            if (!doNotShowAgain)
                            {
                                Settings.Default.ShowFirmwareUpgradePossible = false;
                                Settings.Default.Save();
                            }
                        }), System.Windows.Threading.DispatcherPriority.Normal, null);
                    }
                }
            }
        }

        //-------------------------------------------------------
        string GetPlinkName(CVTablePlink plink)
        {
            // With a running values wrapper the name comes only from the kernel's Dialog20 link
            // devices matched by serial, and plink.Name is not consulted; an unmatched link gets
            // an empty name. Without the wrapper the VTable name is used when not blank.
            string plinkName = string.Empty;
            if (this._kernelMgr.HaveRunningValuesWrapper())
            {
                IPLinkDeviceProps iPLinkDeviceProps = this._kernelMgr.RunningValuesWrapper.TheKernel.GetAllPLinkDevices(PlinkDeviceInfo.PlinkProductID.Dialog20).Where(r => r.SerialNumber == plink.SerialNumber).FirstOrDefault();
                if (iPLinkDeviceProps != null)
                {
                    plinkName = iPLinkDeviceProps.Name;
                }
            }
            else
            {
                if (!string.IsNullOrWhiteSpace(plink.Name))
                {
                    plinkName = plink.Name;
                }
            }
            return plinkName;
        }

        //-------------------------------------------------------
        private void GetDiscoveryIPAddress()
        {
            // Discovery data is used only when its VTable holds at least one device.
            IDiscoveryDeviceInfo discoveryDeviceInfo = _commMgr.DiscoveryInfo;

            if (discoveryDeviceInfo != null &&
                discoveryDeviceInfo.Data != null &&
                discoveryDeviceInfo.Data.VTable != null &&
                discoveryDeviceInfo.Data.VTable.VTableDevice != null &&
                discoveryDeviceInfo.Data.VTable.VTableDevice.Length > 0)
            {
                CVTableDevice[] discoveredVBoxWithIP = discoveryDeviceInfo.Data.VTable.VTableDevice;
                foreach (Hardware hw in _hardware.Where(r => string.IsNullOrWhiteSpace(r.IPAddress)))
                {
                    //it is important to use a foreach here as a few plinks (like the intel nmp hardware) have odd serial numbers.
                    foreach (CVTableDevice vBox in discoveredVBoxWithIP.Where(r => r != null && !string.IsNullOrWhiteSpace(r.SerialNumber) && r.SerialNumber == hw.SerialNumber))
                    {
                        if (string.IsNullOrWhiteSpace(hw.IPAddress))
                        {
                            hw.IPAddress = vBox.IPAddress;
                            hw.MacAddress = vBox.MacAddress;
                        }
                        else if (!hw.IPAddress.Contains(vBox.IPAddress))
                        {
                            hw.IPAddress = hw.IPAddress + Environment.NewLine + vBox.IPAddress;
                            hw.MacAddress = vBox.MacAddress;
                        }
                    }
                }
            }
        }

        //-------------------------------------------------------
        private void GetKernelIPAddress()
        {
            //if the running values wrapper exists then we know we have an online project. 
            //update the IP address with the one from the running kernel wrapper
            if (this._kernelMgr.HaveRunningValuesWrapper())
            {
                // Runs after GetDiscoveryIPAddress, so kernel IPs are layered on top of both the
                // VTable and the discovery values.
                IEnumerable<Device> allDevicesRunning = this._kernelMgr.RunningValuesWrapper.TheKernel.GetDeviceAll();

                foreach (Hardware hw in this._hardware)
                {
                    // Rows are matched to running devices by DeviceName, taking the first device
                    // with that name.
                    Device deviceRunning = allDevicesRunning.Where(r => r.Name == hw.DeviceName).FirstOrDefault();
                    if (deviceRunning != null && !string.IsNullOrWhiteSpace(deviceRunning.CurrentIPAddress))
                    {
                        if (hw.IPAddress == null || !hw.IPAddress.Contains(deviceRunning.CurrentIPAddress))
                        {
                            if (string.IsNullOrWhiteSpace(hw.IPAddress))
                            {
                                hw.IPAddress = deviceRunning.CurrentIPAddress;
                            }
                            else
                            {
                                //in the ui the IP addresses seem to show the last ones at the bottom
                                hw.IPAddress = deviceRunning.CurrentIPAddress + Environment.NewLine + hw.IPAddress;
                            }
                        }
                    }
                }
            }
        }
        #endregion

        #region Commands
        /// <summary>
        /// Each command in this class is created on first access and then reused; its can-execute
        /// test always returns true, so the command itself never disables the button.
        /// </summary>
        private RelayCommand _dialog20Button1Command;

        /// <summary>
        /// Returns a command that runs the Dialog20Button1CommandHandler when invoked.
        /// </summary>
        public ICommand Dialog20Button1Command
        {
            get
            {
                if (_dialog20Button1Command == null)
                {
                    _dialog20Button1Command = new RelayCommand(
                        param => Dialog20Button1CommandHandler(param), param => true);
                }
                return _dialog20Button1Command;
            }
        }

        //-------------------------------------------------------
        private void Dialog20Button1CommandHandler(object param)
        {
            // Any parameter that is not a Hardware row is ignored; for a row, a modal
            // running-props dialog for that row's name and serial opens over the main window.
            Hardware hw = param as Hardware;
            if (hw!=null)
            {
                Dialog20RunningProps dlg20RunningProps = new Dialog20RunningProps(_commMgr)
                {
                    DeviceName = hw.DeviceName,
                    SerialNumber = hw.SerialNumber
                };
                Dialog20StatusScreenVM dialog20ConfigScreenVM = new Dialog20StatusScreenVM(dlg20RunningProps, false) { Dlg20Title=Resources.Dialog20PropsDlgTitle };
                Dialog20RunningPropsDlg dlg = new Dialog20RunningPropsDlg();
                dlg.Owner = Application.Current.MainWindow;
                dlg.DataContext = dialog20ConfigScreenVM;
                dlg.ShowDialog();
            }
        }

        //-------------------------------------------------------
        private RelayCommand _dialog20Button2Command;

        /// <summary>
        /// Returns a command that runs the Dialog20Button2CommandHandler when invoked.
        /// </summary>
        public ICommand Dialog20Button2Command
        {
            get
            {
                if (_dialog20Button2Command == null)
                {
                    _dialog20Button2Command = new RelayCommand(
                        param => Dialog20Button2CommandHandler(param), param => true);
                }
                return _dialog20Button2Command;
            }
        }

        //-------------------------------------------------------
        private void Dialog20Button2CommandHandler(object param)
        {
            //safeguard against model not loaded, how can this happen?
            if (this._kernelMgr.RunningValuesWrapper == null || null == this._kernelMgr.RunningValuesWrapper.TheKernel)
            {
                return;
            }
            // The dialog opens only if the running kernel knows a link with the row's serial and
            // the new settings view model reports IsValid; otherwise the handler returns silently.
            Hardware hw = param as Hardware;
            if (hw != null)
            {
                IPLinkDeviceProps plinkDevice = this._kernelMgr.RunningValuesWrapper.TheKernel.GetPLinkDeviceBySerialNumber(hw.SerialNumber);
                if (plinkDevice == null)
                {
                    return;
                }
                Dialog20DeviceSettingsDlgVM vm = new Dialog20DeviceSettingsDlgVM(
                    this._kernelMgr.RunningValuesWrapper.TheKernel, _commMgr, hw.SerialNumber, -1);
                if (!vm.IsValid)
                {
                    return;
                }

                Dialog20SettingsDlg dlg = new Dialog20SettingsDlg();
                dlg.Owner = Application.Current.MainWindow;
                dlg.DataContext = vm;
                dlg.ShowDialog();
            }
        }

        //-------------------------------------------------------
        private RelayCommand _viewDeviceSetupCommand;

        /// <summary>
        /// Command to show the DeviceSetup screen
        /// </summary>
        public ICommand ViewDeviceSetupCommand
        {
            get
            {
                if (_viewDeviceSetupCommand == null)
                {
                    _viewDeviceSetupCommand = new RelayCommand(
                        param => ViewDeviceSetupCommandHandler(param), param => true);
                }
                return _viewDeviceSetupCommand;
            }
        }

        /// <summary>
        /// Displays the dialog for editing the selected hardware device.
        /// </summary>
        /// <param name="param"></param>
        private void ViewDeviceSetupCommandHandler(object param)
        {
            // Needs a Hardware row and a running values wrapper. The device is matched by serial
            // number among the running kernel's devices in stack order, and nothing opens when
            // none matches.
            if (param is Hardware && this._kernelMgr.HaveRunningValuesWrapper())
            {
                Hardware hw = (Hardware)param;
                this._kernelMgr.RunningValuesWrapper.TheKernel.GetAllDevicesByStackOrder();
                Device deviceRunning = this._kernelMgr.RunningValuesWrapper.TheKernel.GetAllDevicesByStackOrder().Where(
                    r => r.SerialNumber == hw.SerialNumber).FirstOrDefault();
                if (deviceRunning != null)
                {
                    DeviceSettingsDlg2 deviceSettingsDlg = new DeviceSettingsDlg2();
                    // Passes the connection state and its negation, both read once when the dialog
                    // opens, so later connection changes do not reach these arguments.
                    DeviceSettingsDlgVM vm = new DeviceSettingsDlgVM(this._kernelMgr.RunningValuesWrapper.TheKernel, this._commMgr, deviceRunning.ID, !_commMgr.IsConnected(), _commMgr.IsConnected());
                    deviceSettingsDlg.Owner = Application.Current.MainWindow;
                    deviceSettingsDlg.DataContext = vm;
                    deviceSettingsDlg.ShowDialog();
                }
            }
        }
        #endregion

        #region Commands
        private RelayCommand _networkSettingsCommand;

        /// <summary> Returns a command that runs the NetworkSettingsCommandHandler when invoked.  </summary>
        public ICommand NetworkSettingsCommand
        {
            get
            {
                if (_networkSettingsCommand == null)
                {
                    _networkSettingsCommand = new RelayCommand(
                        param => NetworkSettingsCommandHandler(param), param => true);
                }
                return _networkSettingsCommand;
            }
        }

        /// <summary>
        /// Method to handle the NetworkSettingsCommand
        /// </summary>
        /// <param name="param"></param>
        private void NetworkSettingsCommandHandler(object param)
        {
            if (param is Hardware hw)
            {
                // Network info is fetched only when the row has none cached; since LoadHardware
                // creates new rows, this cache lasts only until the next reload.
                if (hw.NetworkInfo == null || hw.NetworkInfo.Count <= 0)
                {
                    hw.NetworkInfo = this._commMgr.GetNetworkInfo(hw.SerialNumber);
                }

                DisplayNetworkInfoDLG displayNetworkInfoDLG = new DisplayNetworkInfoDLG();
                // The dialog's view model wraps the same row object, so the network info fetched
                // above is what it shows.
                DisplayNetworkInfoVM displayNetworkInfoVM = new DisplayNetworkInfoVM(hw);
                displayNetworkInfoDLG.DataContext = displayNetworkInfoVM;
                displayNetworkInfoDLG.Owner = Application.Current.MainWindow;
                displayNetworkInfoDLG.ShowDialog();
            }
        }
        #endregion

        #region IMainViewVM Members
        /// <summary>
        /// The view enter and exit hooks required by IMainViewVM do nothing here; the list is kept
        /// current by the subscribed events instead.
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
