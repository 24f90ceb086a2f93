/*
 * Keeps this manager's view of one connected stack of units: a device table (VTable) built from
 * incoming VTable commands, per-unit network settings from stack network info events, and the
 * locate state of units and plinks. The constructor hooks the communication manager's file,
 * disconnect and network info events, RequestUpdates adds a SetValue_Matrix command subscription,
 * and Dispose removes all of these. IncomingCmdHandler merges each good VTable into _vtable,
 * rewrites device types to their _B forms and then sends locate queries for every device and DANTE
 * plink. Static helpers check a device table against a bad-firmware list and against firmware
 * files from a local download list or the update website, and build network records by serial
 * number. Listeners learn of changes through PropertyChanged and LocateEvent.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows;
using System.Windows.Threading;

using Common;
using Common.Devices;
using Common.Dialogs;
using Common.Interfaces;

using HDLCommMgr.Helpers;
using HDLCommMgr.Interfaces;
using HDLCommMgr.LocalModel;
using HDLCommMgr.Properties;

using RmrProtocol_V10;

using Slf;

namespace HDLCommMgr
{
    /// <summary>
    /// This instance is to maintain the entire communication between the Manager and mixers.
    /// </summary>
    public class HDLSessionInfo : IDisposable, INotifyPropertyChanged
    {
        #region Member Variables

        /// <summary>
        /// Subscription ID for the delegate
        /// </summary>
        private uint _subscriptionID;

        private bool _hasSolution;

        /// <summary>
        /// Communication manager used for every send and subscription; Dispose checks it for null
        /// before detaching.
        /// </summary>
        private HDLCommunicationManager _commMgr;

        private List<NetworkData> _networkInfo = new List<NetworkData>();
        /// <summary>
        /// Locate state per serial number, filled by RecordIdentifyStatus and emptied on each
        /// RequestUpdates call.
        /// </summary>
        private List<IdentifyData> _identifyInfo = new List<IdentifyData>();

        /// <summary>
        /// Stack network settings keyed by unit serial number; stays null until the first stack
        /// network info event arrives, and is replaced as a whole on each event.
        /// </summary>
        Dictionary<String, CEthernetValues[]> _stackNetworkInfo;

        /// <summary>
        /// Text of the last firmware report returned by CheckFirmwareVersions, so the same report
        /// is not shown twice; reset to empty on disconnect.
        /// </summary>
        private string _lastFWCheckValue = string.Empty;

        /// <summary>
        /// Device table for the stack; it is set or merged only in IncomingCmdHandler and is null
        /// until the first successful VTable command.
        /// </summary>
        private CVTable _vtable;

        #endregion

        #region Constructor

        /// <summary>
        /// HDLSessionInfo.
        /// </summary>
        public HDLSessionInfo(HDLCommunicationManager commMgr)
        {
            // The manager is kept so Dispose can detach the same handlers that are attached here.
            _commMgr = commMgr;

            // Live values files and name label files both go to one handler, which feeds each
            // packet through IncomingCmdHandler as if it had arrived as a command. These
            // subscriptions keep this instance reachable from the manager until Dispose removes
            // them.
            commMgr.LiveValuesFileEvent += new HDLCommunicationManager.LiveValuesFileArrival(Instance_LiveValuesFileEvent);
            commMgr.DanteNameLabelsEvent += new HDLCommunicationManager.DanteNameLabelsFileArrival(Instance_LiveValuesFileEvent);

            // Subscribe to disconnect event
            commMgr.StackDisconnectEvt += new RmrProtocol_V10.DisconnectEventDelegate(Instance_DisconnectEvent);

            // Stack network info replaces _stackNetworkInfo through GetStackNetworkInfoEvent.
            commMgr.GetStackNetworkInfoEvent += GetStackNetworkInfoEvent;

        }

        #endregion

        #region INotifyPropertyChanged Members

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises PropertyChanged with the given name; with no subscribers nothing happens.
        /// </summary>
        protected void RaisePropertyChanged(String name)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }

        #endregion

        #region Properties

        /// <summary>
        /// Read-only for callers; it is null until a VTable command has been processed
        /// successfully.
        /// </summary>
        public CVTable VTable
        {
            get { return _vtable; }
        }

        /// <summary>
        /// HasSolution
        /// </summary>		
        public bool HasSolution
        {
            // Setting raises a change notice even when the value is unchanged.
            get { return _hasSolution; }
            set
            {
                _hasSolution = value;
                RaisePropertyChanged("HasSolution");
            }
        }

        /// <summary>
        /// NetworkInfo
        /// </summary>		
        public List<NetworkData> NetworkInfo
        {
            // Setting replaces the list and notifies; changing items inside the list raises no
            // notice.
            get { return _networkInfo; }
            set
            {
                _networkInfo = value;
                RaisePropertyChanged("NetworkInfo");
            }
        }

        /// <summary>
        /// Returns a new list of the serial numbers in the last stack network info, or null if none
        /// has arrived yet.
        /// </summary>
        public List<string> SerialNumbers
        {
            get
            {
                if (_stackNetworkInfo == null)
                {
                    return null;
                }

                return _stackNetworkInfo.Keys.ToList();
            }
        }

        /// <summary>
        /// Delegate of LocateEvent
        /// </summary>
        /// <param name="locateInfo">Locate status of the devices connected.</param>
        public delegate void LocateEventDelegate(List<IdentifyData> locateInfo);

        /// <summary>
        /// This event is raised on status of the Locate function of attached device.
        /// </summary>
        public event LocateEventDelegate LocateEvent;

        /// <summary>
        /// IdentifyInfo
        /// </summary>
        public List<IdentifyData> IdentifyInfo
        {
            // Setting replaces the list without any change notice or LocateEvent.
            get { return _identifyInfo; }
            set
            {
                _identifyInfo = value;
            }
        }

        /// <summary>
        /// Records the locate state of one unit or plink, keyed by serial number. An existing entry
        /// only gets its IsLocateOn updated, so a different did passed later is ignored; a new
        /// serial number adds an entry with all three values. LocateEvent then receives the whole
        /// list, not just the changed entry.
        /// </summary>
        public void RecordIdentifyStatus(string did, string serialNumber, bool enabled)
        {
            // If several entries share a serial number, only the first one found is updated.
            var id = _identifyInfo.Where(r => r.SerialNumber == serialNumber).FirstOrDefault();
            if (id != null)
            {
                id.IsLocateOn = enabled;
            }
            else
            {
                id = new IdentifyData();
                id.VirtualDID = did;
                id.IsLocateOn = enabled;
                id.SerialNumber = serialNumber;
                _identifyInfo.Add(id);
            }

            if (LocateEvent != null)
            {
                LocateEvent(IdentifyInfo);
            }
        }

        /// <summary>
        /// Sends a locate query for each device in the table, and one more for each plink of the
        /// four TYPE_ROOMR_DANTE types; replies are not handled here. With no table yet, nothing is
        /// sent.
        /// </summary>
        public void GetLocateStatus()
        {
            if (_vtable != null)
            {
                foreach (var device in _vtable.VTableDevice)
                {
                    //// Get the status of this device 
                    CIdentify getLocateCmd = new CIdentify();
                    // Defaults are set before the location and names are filled in, so those
                    // values are not overwritten by the defaults.
                    getLocateCmd.SetDefaultValues();
                    CLocationID locationID = new CLocationID();
                    // The device is addressed by its own IDNode as a one-element path.
                    locationID.IDNode = new CIDNode[] { device.IDNode };
                    getLocateCmd.LocationID = locationID;
                    getLocateCmd.DeviceName = device.Name;
                    getLocateCmd.SerialNumber = device.SerialNumber;
                    getLocateCmd.Query = true;
                    _commMgr.SendCommandToStack(getLocateCmd.GetPacketData());
                    // Plinks of other types get no query; only the four DANTE types checked below
                    // are asked for their locate state.
                    foreach (var plink in device.VTablePlink)
                    {
                        if (plink.Type == (ushort)Constants.EDataType.TYPE_ROOMR_DANTE_TX ||
                            plink.Type == (ushort)Constants.EDataType.TYPE_ROOMR_DANTE_RX ||
                            plink.Type == (ushort)Constants.EDataType.TYPE_ROOMR_DANTE ||
                            plink.Type == (ushort)Constants.EDataType.TYPE_ROOMR_DANTE_CHIP)
                        {
                            // A new command object is built for each plink so the device query
                            // already sent is not changed. The plink is addressed by a single
                            // IDNode made from its type and ID.
                            getLocateCmd = new CIdentify();
                            getLocateCmd.LocationID.IDNode = new CIDNode[1];
                            getLocateCmd.LocationID.IDNode[0] = new CIDNode();
                            getLocateCmd.LocationID.IDNode[0].Type = plink.Type;
                            getLocateCmd.LocationID.IDNode[0].ObjectID = plink.ID;
                            getLocateCmd.DeviceName = plink.Name;
                            getLocateCmd.SerialNumber = plink.SerialNumber;
                            getLocateCmd.Query = true;
                            _commMgr.SendCommandToStack(getLocateCmd.GetPacketData());
                        }
                    }
                }
            }
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Removes every subscription and handler added by the constructor and RequestUpdates.
        /// Removing with a new delegate works because delegates compare equal when they have the
        /// same target and method.
        /// </summary>
        public void Dispose()
        {
            // Unsubscribe / Dispose of the subscriptions
            if (_commMgr != null)
            {
                // Uses the ID stored by RequestUpdates; if RequestUpdates was never called the ID
                // is still 0.
                _commMgr.UnsubscribeToIncomingCommands(HDLCommunicationManager.CommandSubscriptionType.SetValue_Matrix, _subscriptionID);

                _commMgr.LiveValuesFileEvent -= new HDLCommunicationManager.LiveValuesFileArrival(Instance_LiveValuesFileEvent);
                _commMgr.DanteNameLabelsEvent -= new HDLCommunicationManager.DanteNameLabelsFileArrival(Instance_LiveValuesFileEvent);

                // UnSubscribe to disconnect event
                _commMgr.StackDisconnectEvt -= new RmrProtocol_V10.DisconnectEventDelegate(Instance_DisconnectEvent);
                _commMgr.GetStackNetworkInfoEvent -= GetStackNetworkInfoEvent;
            }
        }

        /// <summary>
        /// Empties the locate list and subscribes to SetValue_Matrix commands once; a nonzero
        /// _subscriptionID means the subscription already exists, so repeated calls do not add more
        /// handlers.
        /// </summary>
        public void RequestUpdates(bool connecting = false)
        {
            // Clear Properties
            ClearProperties(connecting);


            // Get Info 
            if (_subscriptionID == 0)
            {
                // The manager writes the new subscription ID through the out parameter, and
                // Dispose uses it later.
                _commMgr.SubscribeToIncomingCommands(HDLCommunicationManager.CommandSubscriptionType.SetValue_Matrix, new HDLCommunicationManager.IncomingCmdDelegate(IncomingCmdHandler), out _subscriptionID);
            }

            if (_commMgr.IsConnected())
            {
                CGetValue cGetValue = new CGetValue();
            }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Maps exactly 1 to true; every other byte value, including 2 or 255, gives false.
        /// </summary>
        private static bool ByteToBool(byte value)
        {
            if (value == 1)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Only the locate list is cleared; the device table, network info and firmware report text
        /// are kept, whatever fullReset is.
        /// </summary>
        private void ClearProperties(bool fullReset = false)
        {
            _identifyInfo.Clear();
        }

        /// <summary>
        /// Passes each packet of an arriving live values or name labels file to the command handler.
        /// </summary>
        /// <param name="liveValue">Packets of the file.</param>
        private void Instance_LiveValuesFileEvent(IEnumerable<RmrProtocol_V10.C1Packet.SPacket> liveValue, BrilaTor.LiveValuesType liveValuesType)
        {
            // Packets are handled one at a time in the order the file yields them, through the
            // same path as live commands.
            foreach (var packet in liveValue)
            {
                IncomingCmdHandler(packet);
            }
        }

        /// <summary>
        /// This method deals with the VTable command.
        /// </summary>
        /// <param name="sPacket">Command received from the device.</param>
        private void IncomingCmdHandler(RmrProtocol_V10.C1Packet.SPacket sPacket)
        {
            // The decoder returns null for packets it cannot turn into a command; those are
            // dropped with no log.
            var cmdVal = Decoders.CommandDecoder(sPacket);
            if (cmdVal == null)
            {
                return;
            }

            var logger = LoggerService.GetLogger();


            // Only VTable commands are acted on; every other payload type falls through the switch
            // and is ignored.
            switch (cmdVal.Item1)
            {
                case Constants.EPayloadType.PAYLOAD_TYPE_VTABLE_CMD:
                    {
                        logger.Debug("[HDLSessionInfo][IncomingCmdHandler] Recieved VTable Command ");
                        var vTableCmd = cmdVal.Item2 as CVTableCmd;

                        // A failed or unreadable VTable command leaves the current table as it was
                        // and only logs.
                        if (vTableCmd != null && vTableCmd.SuccessStatus)
                        {
                            try
                            {
                                // An existing table is merged only when the new one has the same
                                // number of devices; otherwise it is replaced. Example: an old
                                // table of 3 devices and a new one of 4 gives a fresh copy; 3 and
                                // 3 are merged position by position.
                                if (_vtable != null && _vtable.VTableDevice.Length == vTableCmd.VTable.VTableDevice.Length)
                                {
                                    int index = 0;
                                    foreach (var vTableDevice in vTableCmd.VTable.VTableDevice)
                                    {
                                        // Entries with a blank serial number in the new table
                                        // leave the old entry at that position untouched.
                                        if (string.IsNullOrWhiteSpace(vTableDevice.SerialNumber) == false)
                                        {
                                            // Same unit at the same position: fields are copied
                                            // into the existing object, so references held
                                            // elsewhere to this device object see the new values.
                                            if (_vtable.VTableDevice[index].SerialNumber == vTableDevice.SerialNumber)
                                            {
                                                _vtable.VTableDevice[index].DanteCardInfo = vTableDevice.DanteCardInfo;
                                                _vtable.VTableDevice[index].DeviceType = vTableDevice.DeviceType;
                                                _vtable.VTableDevice[index].FamilyID = vTableDevice.FamilyID;
                                                _vtable.VTableDevice[index].GLinkOrder = vTableDevice.GLinkOrder;
                                                _vtable.VTableDevice[index].IDNode = vTableDevice.IDNode;
                                                _vtable.VTableDevice[index].IPAddress = vTableDevice.IPAddress;
                                                _vtable.VTableDevice[index].LocateLED = vTableDevice.LocateLED;
                                                _vtable.VTableDevice[index].MacAddress = vTableDevice.MacAddress;
                                                _vtable.VTableDevice[index].Name = vTableDevice.Name;
                                                _vtable.VTableDevice[index].NumberAVBs = vTableDevice.NumberAVBs;
                                                _vtable.VTableDevice[index].NumberBeamFormers = vTableDevice.NumberBeamFormers;
                                                _vtable.VTableDevice[index].NumberCobraNets = vTableDevice.NumberCobraNets;
                                                _vtable.VTableDevice[index].OriginalType = vTableDevice.OriginalType;
                                                _vtable.VTableDevice[index].USBDevice = vTableDevice.USBDevice;
                                                if (!string.IsNullOrWhiteSpace(vTableDevice.Version) && vTableDevice.Version != "0.0.0.0")
                                                {
                                                    _vtable.VTableDevice[index].Version = vTableDevice.Version;
                                                }
                                                _vtable.VTableDevice[index].VirtualDID = vTableDevice.VirtualDID;
                                                _vtable.VTableDevice[index].VTablePlink = vTableDevice.VTablePlink;
                                            }
                                            else
                                            {
                                                // A different unit at this position replaces the old
                                                // entry object outright.
                                                _vtable.VTableDevice[index] = vTableDevice;
                                            }
                                        }

                                        // The index advances for every entry, including skipped
                                        // ones, so positions in both tables stay aligned.
                                        index++;
                                    }
                                }
                                else
                                {
                                    // A copy is built from the received table, rather than keeping
                                    // that table as it arrived.
                                    _vtable = new CVTable(vTableCmd.VTable);
                                }
                                // Runs after every merge, because a merge copies DeviceType back
                                // from the command and would undo an earlier rewrite.
                                CheckVTableForDeviceType();


                                // Sums the plink counts of all devices for the log message; the
                                // total counts every plink type, not only beam formers.
                                var beamFormers = _vtable.VTableDevice.Select(vtDevice => vtDevice.VTablePlink.Count());
                                if (beamFormers != null)
                                {
                                    logger.Debug("[HDLSessionInfo][IncomingCmdHandler] found {0} Beam Formers", beamFormers.Sum());
                                }

                                //// Get the statuses of the devices / plink ports
                                GetLocateStatus();


                                // Notifies only after the table is merged, rewritten and the
                                // locate queries are sent. If any step throws, the catch below
                                // logs it, no notice is raised, and any changes already made to
                                // _vtable stay in place.
                                RaisePropertyChanged("VTable");
                                logger.Debug("[HDLSessionInfo][IncomingCmdHandler] Successfully processed VTable Command ");
                            }
                            catch (Exception ex)
                            {
                                logger.Debug("[HDLSessionInfo][IncomingCmdHandler] Error VTable Command {0}", ex.ToString());
                            }
                        }
                        else
                        {
                            logger.Debug("[HDLSessionInfo][IncomingCmdHandler] Error Processing VTable Command ");
                        }
                    }
                    break;
            }
        }

        private void Instance_DisconnectEvent(bool userInitiated)
        {
            // Clearing the last report text makes the next firmware check after a reconnect show
            // its report again, even if the text is identical.
            _lastFWCheckValue = string.Empty;
        }

        /// <summary>
        /// Fills blank device versions from the discovery data by serial number, and asks the
        /// manager for firmware versions on a pool thread when discovery data is missing or any
        /// blank version has no match there.
        /// </summary>
        private void GetVersionInformation()
        {
            IDiscoveryDeviceInfo discInfo = _commMgr.DiscoveryInfo;
            bool needToPoll = false;
            if (discInfo != null && discInfo.Data != null && discInfo.Data.VTable != null && discInfo.Data.VTable.VTableDevice != null && discInfo.Data.VTable.VTableDevice.Length > 0)
            {
                CVTableDevice[] devs = discInfo.Data.VTable.VTableDevice;

                string version = string.Empty;
                // Only devices whose version is still blank are looked up; a device with a known
                // version is never changed here.
                foreach (var dev in VTable.VTableDevice.Where(r => string.IsNullOrWhiteSpace(r.Version)))
                {
                    // Matches by serial number and skips discovery entries with a null, blank
                    // serial or blank version; the first match wins.
                    version = devs.Where(r => r != null && string.IsNullOrWhiteSpace(r.SerialNumber) == false && string.IsNullOrWhiteSpace(r.Version) == false && r.SerialNumber == dev.SerialNumber).Select(r => r.Version).FirstOrDefault();
                    if (!string.IsNullOrWhiteSpace(version))
                    {
                        dev.Version = version;
                    }
                    else
                    {
                        needToPoll = true;
                    }
                }
            }
            else
            {
                needToPoll = true;
            }

            if (needToPoll)
            {
                // The request runs on a pool thread, so this method returns without waiting for
                // it; the state value passed along is not read by LoadFirmwareVersion.
                ThreadPool.QueueUserWorkItem(new WaitCallback(LoadFirmwareVersion), 5);
            }
        }

        /// <summary>
        /// Queues a beam former version request on a pool thread in the same way, with no check of
        /// the table first.
        /// </summary>
        private void GetBeamFormerVersionInformation()
        {
            ThreadPool.QueueUserWorkItem(new WaitCallback(LoadBeamFormerVersion), 5);
        }

        void LoadFirmwareVersion(object obj)
        {
            _commMgr.RequestFirmwareVersion();
        }

        void LoadBeamFormerVersion(object obj)
        {
            _commMgr.RequestBeamFormerVersion();
        }

        /// <summary>
        /// Runs the static check over this session's own table.
        /// </summary>
        public bool CheckForBadFirmware()
        {
            return CheckForBadFirmware(VTable);
        }

        /// <summary>
        /// The check over a given device table; TN's session info runs it over its own.
        /// </summary>
        public static bool CheckForBadFirmware(CVTable vTable)
        {
            // Reports true only when at least one device has a version on the bad-firmware list
            // and no device is still missing its version, so the warning waits until every version
            // is known.
            var logger = LoggerService.GetLogger();
            bool result = false;
            var badDevices = GetBadDeviceFirmware(vTable);
            var needsFW = vTable.VTableDevice.Where(r => string.IsNullOrWhiteSpace(r.Version)).Count();
            logger.Info("[HDLSessionInfo][CheckForBadFirmware] Start Checking - Missing Firmware = " + needsFW.ToString() + " - Bad Device = " + badDevices.Count().ToString());

            if (badDevices.Count() > 0 && needsFW <= 0)
            {
                result = true;

                // The message lists each bad device as name and serial number under the error
                // text.
                System.Text.StringBuilder info = new StringBuilder();
                info.AppendLine(Resources.FirmwareVersionError);
                foreach (var dev in badDevices)
                {
                    info.AppendLine(string.Format("{0} - {1}", dev.Name, dev.SerialNumber));
                }

                // The box is queued onto the application dispatcher, so this can be called from
                // any thread and returns before the box is shown or closed.
                Application.Current.Dispatcher.BeginInvoke((Action)(() =>
                {
                    C1MessageBox.Show(info.ToString(), Resources.ErrorTitle, System.Windows.MessageBoxButton.OK, MessageBoxImage.Hand);
                }));
            }

            logger.Info("[HDLSessionInfo][CheckForBadFirmware] Returning " + result.ToString());

            return result;
        }

        /// <summary>
        /// Collects devices whose trimmed version equals a trimmed entry in
        /// Utahsystem.BadFirmwareVersion; a null table or device array gives an empty list.
        /// </summary>
        private static List<CVTableDevice> GetBadDeviceFirmware(CVTable vTable)
        {
            List<CVTableDevice> result = new List<CVTableDevice>();
            if (vTable != null && vTable.VTableDevice != null)
            {
                foreach (var dev in vTable.VTableDevice)
                {
                    if (Utahsystem.BadFirmwareVersion.Where(r => r.Trim() == dev.Version.Trim()).Count() > 0)
                    {
                        result.Add(dev);
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Runs the static check over this session's table, storing the report text in
        /// _lastFWCheckValue so repeats can be suppressed.
        /// </summary>
        public CheckFirmwareVersionsReturn CheckFirmwareVersions()
        {
            return CheckFirmwareVersions(VTable, ref _lastFWCheckValue);
        }

        /// <summary>
        /// The check over a given device table, against the text of the last report shown; TN's
        /// session info runs it over its own.
        /// </summary>
        public static CheckFirmwareVersionsReturn CheckFirmwareVersions(CVTable vTable, ref string lastFWCheckValue)
        {
            // Result starts as NoUpgrade with an empty text and an empty list, which is what is
            // returned when nothing newer is found.
            CheckFirmwareVersionsReturn result = new CheckFirmwareVersionsReturn();
            result.CheckResult = CheckFirmwareVersionsReturn.CheckResultEnum.NoUpgrade;
            result.DisplayString = string.Empty;
            result.RequiredUpgradeList = new List<ProductUpdate.LocalModel.File>();

            // With no table, the stored report text is cleared so the next real report is shown.
            if (vTable == null || vTable.VTableDevice == null)
            {
                lastFWCheckValue = string.Empty;
                result.CheckResult = CheckFirmwareVersionsReturn.CheckResultEnum.NoUpgrade;
                return result;
            }

            StringBuilder sb = new StringBuilder();

            string downloadLocation = "LorneDex\\ProConsole\\Updates\\";
            if (downloadLocation[0] == '\\')
            {
                downloadLocation = downloadLocation.Substring(1);
            }
            // The download path is built under the user's Personal folder with the website
            // download file name at the end.
            downloadLocation = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), downloadLocation, ExtConstants.WEBSITEDOWNLOADFILE);
            // Files from the local list are kept only if they have not expired by today.
            var fileInfo = ProductUpdate.Access.GetFileList(downloadLocation).Where(r => r.ExpirationDateAsDateTime >= DateTime.Today);

            if (fileInfo == null || fileInfo.Count() <= 0)
            {
                // When the local list has no current files, the website list is fetched instead,
                // keeping only unexpired firmware files that name at least one product, newest
                // release first.
                fileInfo = ProductUpdate.Access.GetFileList(ExtConstants.WEBSITEURL, ExtConstants.WEBSITELOGIN, ExtConstants.WEBSITEPASSWORD, string.Empty, ExtConstants.WEBSITEPRODUCTFAMILY, ExtConstants.WEBSITEDOWNLOADFILE).Where(r => r.FileType.ToLowerInvariant() == "firmware" && r.UsedWith != null && r.UsedWith.Count() > 0 && r.ExpirationDateAsDateTime >= DateTime.Today).OrderByDescending(r => r.ReleaseDateAsDateTime);
            }
            if (fileInfo != null && fileInfo.Count() > 0)
            {
                ProductUpdate.LocalModel.File fwMain = null;
                string deviceType = string.Empty;
                // Devices with a blank version or GLinkOrder 255 are skipped, together with their
                // plinks.
                foreach (var vTableDevice in vTable.VTableDevice.Where(r => string.IsNullOrWhiteSpace(r.Version) == false && r.GLinkOrder != 255))
                {

                    deviceType = DeviceInfo.TranslateRoomrDeviceTypeToName((Constants.EDataType)vTableDevice.DeviceType);

                    // The newest firmware for this device type is chosen by major, minor, build
                    // and revision in turn, so the release date does not decide. Device names are
                    // matched against UsedWith as written, with no case change.
                    fwMain = fileInfo.Where(r => r.UsedWith.Contains(deviceType)).OrderByDescending(r => r.VersionMajor).ThenByDescending(r => r.VersionMinor).ThenByDescending(r => r.VersionBuild).ThenByDescending(r => r.VersionRevision).FirstOrDefault();

                    if (fwMain != null)
                    {
                        // A positive comparison means the file is newer than the device's version;
                        // equal or older versions add nothing.
                        if (fwMain.CompareVersion(vTableDevice.Version) > 0)
                        {
                            if (string.IsNullOrWhiteSpace(vTableDevice.Version) || vTableDevice.Version == "(null)")
                            {
                                vTableDevice.Version = "0.0.0.0";
                            }
                            // A required upgrade always sets RequiredUpgrade and adds the file to
                            // the list; an optional one sets Upgrade only if nothing required was
                            // found yet. Precedence is RequiredUpgrade, then Upgrade, then
                            // NoUpgrade, whatever order devices come in.
                            if (fwMain.RequiredUpdateCheck)
                            {
                                result.CheckResult = CheckFirmwareVersionsReturn.CheckResultEnum.RequiredUpgrade;
                                result.RequiredUpgradeList.Add(fwMain);
                                sb.AppendLine(string.Format(Resources.TimpFirmwareUpgradeRequired, vTableDevice.Name, vTableDevice.Version, fwMain.Version));
                            }
                            else
                            {
                                if (result.CheckResult != CheckFirmwareVersionsReturn.CheckResultEnum.RequiredUpgrade)
                                {
                                    result.CheckResult = CheckFirmwareVersionsReturn.CheckResultEnum.Upgrade;
                                }
                                sb.AppendLine(string.Format(Resources.TimpFirmwareUpgradePossible, vTableDevice.Name, vTableDevice.Version, fwMain.Version));
                            }
                        }

                        // Plinks are checked only when the device itself has a matching firmware
                        // file, since this block is inside that check.
                        if (vTableDevice.VTablePlink != null && vTableDevice.VTablePlink.Count() > 0)
                        {
                            foreach (var plink in vTableDevice.VTablePlink.Where(r => !string.IsNullOrEmpty(r.Version)))
                            {
                                // Plink names are lowercased and matched against
                                // UsedWithLowerCase, so plink matching ignores case, unlike device
                                // matching.
                                deviceType = DeviceInfo.TranslateRoomrPlinkTypeToName((Constants.EDataType)plink.Type).ToLowerInvariant();
                                fwMain = fileInfo.Where(r => r.UsedWithLowerCase.Contains(deviceType)).OrderByDescending(r => r.VersionMajor).ThenByDescending(r => r.VersionMinor).ThenByDescending(r => r.VersionBuild).ThenByDescending(r => r.VersionRevision).FirstOrDefault();

                                if (fwMain != null && fwMain.CompareVersion(plink.Version) > 0)
                                {
                                    if (fwMain.RequiredUpdateCheck)
                                    {
                                        result.CheckResult = CheckFirmwareVersionsReturn.CheckResultEnum.RequiredUpgrade;
                                        result.RequiredUpgradeList.Add(fwMain);
                                        sb.AppendLine(string.Format(Resources.PlinkFirmwareUpgradeRequired, plink.Name, plink.Version, fwMain.Version));
                                    }
                                    else
                                    {
                                        if (result.CheckResult != CheckFirmwareVersionsReturn.CheckResultEnum.RequiredUpgrade)
                                        {
                                            result.CheckResult = CheckFirmwareVersionsReturn.CheckResultEnum.Upgrade;
                                        }
                                        sb.AppendLine(string.Format(Resources.PlinkFirmwareUpgradePossible, plink.Name, plink.Version, fwMain.Version));
                                    }
                                }
                            }
                        }
                    }
                }
                // A header for required or possible upgrades is put in front of the lines only
                // when there is at least one line.
                if (sb.Length > 0)
                {
                    if (result.CheckResult == CheckFirmwareVersionsReturn.CheckResultEnum.RequiredUpgrade)
                    {
                        sb.Insert(0, Resources.FirmwareUpgradeRequired + Environment.NewLine + Environment.NewLine);
                    }
                    else
                    {
                        sb.Insert(0, Resources.FirmwareUpgradePossible + Environment.NewLine + Environment.NewLine);
                    }
                }
            }
            // A report identical to the last one is suppressed unless an upgrade is required: the
            // result becomes NoUpgrade, with empty text and a null list. Example: a check yields
            // text T with Upgrade and stores it; the next check yields T again and returns
            // NoUpgrade; a RequiredUpgrade report is returned every time.
            if (sb.ToString() == lastFWCheckValue && result.CheckResult != CheckFirmwareVersionsReturn.CheckResultEnum.RequiredUpgrade)
            {
                result.CheckResult = CheckFirmwareVersionsReturn.CheckResultEnum.NoUpgrade;
                result.DisplayString = string.Empty;
                result.RequiredUpgradeList = null;
                return result;
            }
            // The new text is stored even when it is empty, so a later report of the same text
            // counts as new again after an empty check.
            lastFWCheckValue = sb.ToString();
            result.DisplayString = sb.ToString();
            return result;
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// Rewrites each listed device type to its _B counterpart in place; types not listed,
        /// including those already _B, are left as they are, so running it twice changes nothing
        /// more.
        /// </summary>
        private void CheckVTableForDeviceType()
        {
            foreach (CVTableDevice device in _vtable.VTableDevice)
            {
                switch (device.DeviceType)
                {
                    case (ushort)Constants.EDataType.TYPE_ROOMR_SERIES_M:
                        device.DeviceType = (ushort)Constants.EDataType.TYPE_ROOMR_SERIES_M_B;
                        break;
                    case (ushort)Constants.EDataType.TYPE_ROOMR_SERIES_S:
                        device.DeviceType = (ushort)Constants.EDataType.TYPE_ROOMR_SERIES_S_B;
                        break;
                    case (ushort)Constants.EDataType.TYPE_ROOMR_SERIES_T_TABLETOP_3CH:
                        device.DeviceType = (ushort)Constants.EDataType.TYPE_ROOMR_SERIES_T_TABLETOP_3CH_B;
                        break;
                    case (ushort)Constants.EDataType.TYPE_ROOMR_SERIES_T_TABLETOP_2CH:
                        device.DeviceType = (ushort)Constants.EDataType.TYPE_ROOMR_SERIES_T_TABLETOP_2CH_B;
                        break;
                    case (ushort)Constants.EDataType.TYPE_ROOMR_SERIES_T_INCEILING_3CH:
                        device.DeviceType = (ushort)Constants.EDataType.TYPE_ROOMR_SERIES_T_INCEILING_3CH_B;
                        break;
                    case (ushort)Constants.EDataType.TYPE_ROOMR_SERIES_T_INCEILING_2CH:
                        device.DeviceType = (ushort)Constants.EDataType.TYPE_ROOMR_SERIES_T_INCEILING_2CH_B;
                        break;
                    case (ushort)Constants.EDataType.TYPE_ROOMR_SERIES_T_SUSPENDED_3CH:
                        device.DeviceType = (ushort)Constants.EDataType.TYPE_ROOMR_SERIES_T_SUSPENDED_3CH_B;
                        break;
                    case (ushort)Constants.EDataType.TYPE_ROOMR_SERIES_T_SUSPENDED_2CH:
                        device.DeviceType = (ushort)Constants.EDataType.TYPE_ROOMR_SERIES_T_SUSPENDED_2CH_B;
                        break;
                    case (ushort)Constants.EDataType.TYPE_ROOMR_SERIES_D_PLUGINPRESENTER3CH_SDI:
                        device.DeviceType = (ushort)Constants.EDataType.TYPE_ROOMR_SERIES_D_PLUGINPRESENTER3CH_SDI_B;
                        break;
                    case (ushort)Constants.EDataType.TYPE_ROOMR_SERIES_D_PLUGINPRESENTER3CH_HDMI:
                        device.DeviceType = (ushort)Constants.EDataType.TYPE_ROOMR_SERIES_D_PLUGINPRESENTER3CH_HDMI_B;
                        break;
                    case (ushort)Constants.EDataType.TYPE_ROOMR_SERIES_D_BENCHTOP:
                        device.DeviceType = (ushort)Constants.EDataType.TYPE_ROOMR_SERIES_D_BENCHTOP_B;
                        break;
                    case (ushort)Constants.EDataType.TYPE_ROOMR_SERIES_D_WALLPLATE:
                        device.DeviceType = (ushort)Constants.EDataType.TYPE_ROOMR_SERIES_D_WALLPLATE_B;
                        break;
                }
            }
        }

        /// <summary>
        /// Uses this session's table and stack network info; with no table yet the static method
        /// cannot look up a device.
        /// </summary>
        public List<NetworkData> GetNetworkInfo(string serialNumber)
        {
            return GetNetworkInfo(_vtable, _stackNetworkInfo, serialNumber);
        }

        /// <summary>
        /// The Ethernet, USB and VoIP ports of the unit with that serial number, from the stack's
        /// network info (TN's session info asks it too).
        /// </summary>
        public static List<NetworkData> GetNetworkInfo(CVTable vtable, Dictionary<String, CEthernetValues[]> stackNetworkInfo, string serialNumber)
        {
            // Returns an empty list when the serial number is not in the table or has no stack
            // network entry; otherwise exactly three records, Ethernet, USB and VoIP.
            List<NetworkData> result = new List<NetworkData>();

            // The vtable argument must be non-null; the first device with a matching serial number
            // is used.
            CVTableDevice device = vtable.VTableDevice.Where(r => r.SerialNumber == serialNumber).FirstOrDefault(); ;
            if (device == null)
            {
                return result;
            }

            DeviceInfo di = new DeviceInfo();
            // The model and its Ethernet audio object count are looked up, but the count does not
            // change what is returned.
            var model = DeviceInfo.TranslateRoomRDeviceToModel((Constants.EDataType)device.DeviceType);
            var count = di.GetDeviceObjectCount(model, DeviceInfo.DeviceObject.OBJECT_1100_NETWORK_ETHERNET_AUDIO);

            // Both a null map and a missing serial number give the empty result, even when the
            // device is in the table.
            if (stackNetworkInfo != null && stackNetworkInfo.ContainsKey(serialNumber))
            {
                // The entry array must hold at least six values; entries 3, 4 and 5 become the
                // Ethernet, USB and VoIP records.
                var networkInfo = stackNetworkInfo[serialNumber];
                // Each text field equal to "na" in any letter case becomes an empty string; other
                // values are kept as sent. LinkStatus is converted to a bool, so a zero value
                // means no link.
                result.Add(new NetworkData()
                {
                    IPAddress = networkInfo[3].IPAddress.ToLowerInvariant() == "na" ? string.Empty : networkInfo[3].IPAddress,
                    MACAddress = networkInfo[3].MacAddress.ToLowerInvariant() == "na" ? string.Empty : networkInfo[3].MacAddress,
                    IsNetworkAvailable = Convert.ToBoolean(networkInfo[3].LinkStatus),
                    Gateway = networkInfo[3].Gateway.ToLowerInvariant() == "na" ? string.Empty : networkInfo[3].Gateway,
                    SubNetMask = networkInfo[3].SubnetMask.ToLowerInvariant() == "na" ? string.Empty : networkInfo[3].SubnetMask,
                    DNS1 = networkInfo[3].DNSAddress1.ToLowerInvariant() == "na" ? string.Empty : networkInfo[3].DNSAddress1,
                    DNS2 = networkInfo[3].DNSAddress2.ToLowerInvariant() == "na" ? string.Empty : networkInfo[3].DNSAddress2,
                    NetworkType = NetworkData.NetworkTypeEnum.Ethernet
                });

                // Same mapping as above, taken from entry 4 for the USB port.
                result.Add(new NetworkData()
                {
                    IPAddress = networkInfo[4].IPAddress.ToLowerInvariant() == "na" ? string.Empty : networkInfo[4].IPAddress,
                    MACAddress = networkInfo[4].MacAddress.ToLowerInvariant() == "na" ? string.Empty : networkInfo[4].MacAddress,
                    IsNetworkAvailable = Convert.ToBoolean(networkInfo[4].LinkStatus),
                    Gateway = networkInfo[4].Gateway.ToLowerInvariant() == "na" ? string.Empty : networkInfo[4].Gateway,
                    SubNetMask = networkInfo[4].SubnetMask.ToLowerInvariant() == "na" ? string.Empty : networkInfo[4].SubnetMask,
                    DNS1 = networkInfo[4].DNSAddress1.ToLowerInvariant() == "na" ? string.Empty : networkInfo[4].DNSAddress1,
                    DNS2 = networkInfo[4].DNSAddress2.ToLowerInvariant() == "na" ? string.Empty : networkInfo[4].DNSAddress2,
                    NetworkType = NetworkData.NetworkTypeEnum.USB
                });

                // Same mapping again, taken from entry 5 for the VoIP port.
                result.Add(new NetworkData()
                {
                    IPAddress = networkInfo[5].IPAddress.ToLowerInvariant() == "na" ? string.Empty : networkInfo[5].IPAddress,
                    MACAddress = networkInfo[5].MacAddress.ToLowerInvariant() == "na" ? string.Empty : networkInfo[5].MacAddress,
                    IsNetworkAvailable = Convert.ToBoolean(networkInfo[5].LinkStatus),
                    Gateway = networkInfo[5].Gateway.ToLowerInvariant() == "na" ? string.Empty : networkInfo[5].Gateway,
                    SubNetMask = networkInfo[5].SubnetMask.ToLowerInvariant() == "na" ? string.Empty : networkInfo[5].SubnetMask,
                    DNS1 = networkInfo[5].DNSAddress1.ToLowerInvariant() == "na" ? string.Empty : networkInfo[5].DNSAddress1,
                    DNS2 = networkInfo[5].DNSAddress2.ToLowerInvariant() == "na" ? string.Empty : networkInfo[5].DNSAddress2,
                    NetworkType = NetworkData.NetworkTypeEnum.VoIP
                });

            }

            return result;
        }

        /// <summary>
        /// Rebuilds the serial-number map from each device in the event, discarding the previous
        /// map, then notifies.
        /// </summary>
        private void GetStackNetworkInfoEvent(CGetStackNetworkInfo networkInfo)
        {
            // The new map is assigned before it is filled, so readers can see it part-filled while
            // the loop runs.
            _stackNetworkInfo = new Dictionary<string, CEthernetValues[]>();
            foreach (var dev in networkInfo.DeviceNetworkInfo)
            {
                // Dictionary.Add throws on a repeated serial number, which stops the loop and
                // leaves the map holding only the entries added so far.
                _stackNetworkInfo.Add(dev.SerialNumber, dev.EthernetValues);
            }

            // Raised after the map is complete; this notice does not name SerialNumbers, though
            // SerialNumbers reads from this map.
            RaisePropertyChanged("StackNetworkInfo");
        }
        #endregion
    }
}
