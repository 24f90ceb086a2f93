/*
 * Keeps the session state for one connected stack: address, port and credentials, a state machine
 * with a save-and-restore stack, the project kernel and its derived device list, the current
 * VTable, and request counters. Moving to Disconnected wipes connection data, saved states,
 * kernel, and collected network info in one locked step. Network info arrives as set-value packets
 * that ProcessIPInfo decodes, resolves to a device serial number and stores per NIC slot in a
 * dictionary, then returns as a full snapshot. ProcessVersionCmds applies SavedVersionCmds to a
 * new VTable built from the current one. Two semaphores and two lock objects each guard a separate
 * piece of shared state.
 */
using BrilaTor;
using HandlerUtils.ConfigSections;
using RmrProtocol_V10;
using static RmrProtocol_V10.C1Packet;
using static RmrProtocol_V10.Constants;
using EDataType = RmrProtocol_V10.Constants.EDataType;
using Slf;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Threading;

namespace HandlerUtils
{
    public class HandlerStackContext
    {
        #region Fields
        /// <summary>
        /// Returned by ExtractVersion when no version token is found.
        /// </summary>
        private const string DEFAULTVERSIONSTRING = "0.0.0.0";
        /// <summary>
        /// Milliseconds CollectIPInfo waits for _ipCollectionSemaphore before giving up, i.e. 60
        /// seconds.
        /// </summary>
        private const int SEMAPHORE_TIMEOUT = 60000;
        /// <summary>
        /// Filled by CollectIPInfo under _ipCollectionSemaphore and emptied in the Disconnected
        /// branch of ChangeState.
        /// </summary>
        private List<CSetValue> _ipInfoCmds = new List<CSetValue>();
        private Semaphore _ipCollectionSemaphore = new Semaphore(1, 1);
        /// <summary>
        /// Guards only the look-up-or-add step on _ipInfo inside ProcessIPInfo.
        /// </summary>
        private readonly object _ipentryLocker = new object();
        /// <summary>
        /// Held while ChangeState pushes saved states, resets fields and writes CurrentState.
        /// </summary>
        private readonly object _stateLocker = new object();
        /// <summary>
        /// One-slot semaphore exposed through GetLogLock for callers to coordinate; nothing in this
        /// class waits on it.
        /// </summary>
        private readonly SemaphoreSlim _getLogLock;

        private string _stackAddress = string.Empty;

        private NetworkCredential _credentails;
        /// <summary>
        /// Previous states pushed by ChangeState(newState, true) and popped by ChangeState();
        /// cleared on Disconnected.
        /// </summary>
        private Stack<StackState> _stateStack = new Stack<StackState>();
        private readonly Stack<HandlerSubState> _subStateStack = new Stack<HandlerSubState>();
        private ILogger _logger;
        private IBasicDiscoveryData _basicDiscoveryData;

        private CKernel _kernel;
        private List<DeviceData> _stackDeviceList;
        private CVTable _stackVTable;
        /// <summary>
        /// Maps a device serial number to six CEthernetValues slots, one per NIC number taken from
        /// the last IDNode's ObjectID.
        /// </summary>
        private Dictionary<string, CEthernetValues[]> _ipInfo = new Dictionary<string, CEthernetValues[]>();
        #endregion Fields

        #region Constructors

        /// <summary>
        /// CurrentState is set to NONE first so that ChangeState(Disconnected) is not skipped by
        /// its equality check and the Disconnected reset actually runs and is logged.
        /// </summary>
        public HandlerStackContext()
        {
            _logger = LoggerService.GetLogger();
            CurrentState = StackState.NONE;
            this.ChangeState(StackState.Disconnected);
            _stackAddress = string.Empty;
            LiveValuesCounter = new RequestCountDown<string>();
            ConnectionCounter = new RequestCountDown<string>();
            FirmwareUpdateCounter = new RequestCountDown<string>();
            LogFileCounter = new RequestCountDown<string>();
            FWVersionCounter = new RequestCountDown<string>();
            NetworkInfoCounter = new RequestCountDown<string>();
            ProcessedNetworkInfo = false;
            _getLogLock = new System.Threading.SemaphoreSlim(1, 1);
        }
        /// <summary>
        /// SetFWVersion reads _basicDiscoveryData.Version, so data must not be null; this field is
        /// separate from the BasicDiscoveryData and DiscoveryData properties.
        /// </summary>
        public HandlerStackContext(IBasicDiscoveryData data)
            : this()
        {
            _basicDiscoveryData = data;
            SetFWVersion();
        }
        #endregion Contructors

        #region Properties
        public string StackAddress
        {
            get { return _stackAddress; }
            set
            {
                _stackAddress = value;
            }
        }
        public ushort CommandPort { get; set; }

        /// <summary>
        /// Assigning a credential stores a new NetworkCredential holding only the user name and
        /// password and mirrors it into FTPCredentials, overwriting any FTP credential set earlier;
        /// assigning null clears both.
        /// </summary>
        public NetworkCredential Credentials
        {
            get { return _credentails; }
            set
            {
                if (null != value)
                {
                    _credentails = new NetworkCredential(value.UserName, value.Password);
                    FTPCredentials = _credentails;
                }
                else
                {
                    _credentails = null;
                    FTPCredentials = null;
                }
            }
        }

        public NetworkCredential FTPCredentials { get; set; }

        /// <summary>
        /// True as soon as a kernel is assigned through StackKernel; ChangeState(Disconnected)
        /// makes it false again.
        /// </summary>
        public bool HasProject { get { return (null != _kernel); } }

        public bool ProcessedNetworkInfo { get; protected set; }
        public string ProjectName { get; set; }

        /// <summary>
        /// The setter rebuilds StackDeviceList from the new kernel; assigning null leaves the
        /// previous list in place.
        /// </summary>
        public CKernel StackKernel
        {
            get { return _kernel; }
            set
            {
                _kernel = value;
                SetDeviceList(_kernel);
            }
        }
        #endregion Properties

        /// <summary>
        /// The list of DataID's (EDataType) in the stack that is assigned after GetControllerStatus
        /// </summary>
        private void SetDeviceList(CKernel kernel)
        {
            // Checks the field rather than the parameter; both are the same value when called from
            // the StackKernel setter.
            if (null == _kernel)
            {
                return;
            }

            // A fresh list is made each time, holding all TIMP devices first and then all huddle
            // devices, with ObjectID stored as DID.
            _stackDeviceList = new List<DeviceData>();
            foreach (CTimpDeviceProps tdp in kernel.TimpDevicePropObjs)
            {
                DeviceData data = new DeviceData((EDataType)tdp.DeviceType,
                tdp.Name, tdp.SerialNumber, tdp.ObjectID);
                _stackDeviceList.Add(data);
            }
            foreach (CHuddleDeviceProps hdp in kernel.HuddleDeviceProps)
            {
                DeviceData data = new DeviceData((EDataType)hdp.DeviceType,
                    hdp.Name, hdp.SerialNumber, hdp.ObjectID);
                _stackDeviceList.Add(data);
            }
        }
        public List<DeviceData> StackDeviceList
        {
            get { return _stackDeviceList; }
            set { _stackDeviceList = value; }
        }

        public CVTable StackVTable
        {
            get { return _stackVTable; }
            protected set { _stackVTable = value; }
        }

        // Public properties needed for counting down
        public RequestCountDown<string> ConnectionCounter { get; protected set; }
        public RequestCountDown<string> LiveValuesCounter { get; protected set; }
        public RequestCountDown<string> FirmwareUpdateCounter { get; protected set; }
        public RequestCountDown<string> LogFileCounter { get; protected set; }
        public RequestCountDown<string> FWVersionCounter { get; protected set; }
        public RequestCountDown<string> NetworkInfoCounter { get; protected set; }

        public List<CVersionCmd> SavedVersionCmds { get; set; }
        public string LogFileTempDir { get; set; }
        public IBasicDiscoveryData DiscoveryData { get; set; }

        public StackState CurrentState { get; protected set; }

        public IBasicDiscoveryData BasicDiscoveryData { get; set; }

        public Version StackEPAVersion { get; protected set; }
        /// <summary>
        /// A new Version is built from all four parts, so fwVer needs Build and Revision defined;
        /// the four-part constructor rejects their -1 "unset" value.
        /// </summary>
        public void SetFWVersion(Version fwVer)
        {
            StackEPAVersion = new Version(fwVer.Major, fwVer.Minor, fwVer.Build, fwVer.Revision);
        }

        #region State methods
        #region Other members for State
        /// <summary>
        /// Returns early without pushing or logging when the state is unchanged, even if saveState
        /// is true. Otherwise, e.g. moving from Disconnected to another state with saveState true
        /// pushes Disconnected so ChangeState() can return to it later.
        /// </summary>
        public StackState ChangeState(StackState newState, bool saveState = false)
        {
            if (CurrentState == newState)
            {
                return CurrentState;
            }
            StackState preState = CurrentState;

            lock (_stateLocker)
            {
                if (saveState)
                {
                    _stateStack.Push(preState);
                }

                // Entering Disconnected wipes every piece of session data, including the
                // saved-state stack, so no earlier state can be restored afterwards. StackKernel
                // is cleared through its setter, which returns early and keeps StackDeviceList.
                if (StackState.Disconnected == newState)
                {
                    StackAddress = System.String.Empty;
                    Credentials = null;
                    FTPCredentials = null;
                    _stateStack.Clear();
                    ProcessedNetworkInfo = false;
                    BasicDiscoveryData = null;
                    ProjectName = String.Empty;
                    StackKernel = null;
                    _ipInfo.Clear();

                    _ipInfoCmds.Clear();
                }
                CurrentState = newState;
            }
            _logger.Info("[HandlerContext][ChangeState] Current State: {0} \t Transition to State: {1}", preState, newState);
            return CurrentState;
        }
        public SemaphoreSlim GetLogLock
        {
            get { return _getLogLock; }
        }

        /// <summary>
        /// Restores the most recently saved state; with nothing saved newState equals CurrentState
        /// and the call below returns at once with no change.
        /// </summary>
        public StackState ChangeState()
        {
            StackState newState = CurrentState;
            if (_stateStack.Count() > 0)
            {
                newState = _stateStack.Pop();

            }
            return ChangeState(newState);
        }
        #endregion Other members for State

        #region Live Data methods
        /// <summary>
        /// Only packets with payload type 0x000C are used, and of those only the first; null or
        /// empty input sets StackVTable to null. The stored table is built from the command's
        /// VTable with the CVTable constructor.
        /// </summary>
        public CVTable SetVTableWithLiveValues(IEnumerable<SPacket> liveValues)
        {
            if (null != liveValues && liveValues.Count() > 0)
            {
                IEnumerable<SPacket> lvCmds = liveValues.Where(p => (0x000C == p.Payload.Header.PayloadType));
                if (null != lvCmds)
                {
                    CVTableCmd cmd = new CVTableCmd();
                    cmd.SetPacketData(lvCmds.FirstOrDefault());
                    StackVTable = new CVTable(cmd.VTable);
                }
            }
            else
            {
                StackVTable = null;
            }

            return StackVTable;
        }

        /// <summary>
        /// A null table is ignored, leaving the current StackVTable in place.
        /// </summary>
        public void SetVTable(CVTable vtable)
        {
            if (null != vtable)
            {
                StackVTable = new CVTable(vtable);
            }
        }

        /// <summary>
        /// A set-value packet is treated as network info when any node in its location path has one
        /// of these four data types.
        /// </summary>
        static List<EDataType> ipDataTypes = new List<EDataType>() {
              EDataType.STACK_PRIMARY_NET_INFO,
             EDataType.STACK_SECONDARY_NET_INFO,
             EDataType.STACK_DEVICE_ETH_INFO,
             EDataType.STACK_DEVICE_ETH_INFO2 };
      

        /// <summary>
        /// Waits up to SEMAPHORE_TIMEOUT; on timeout the command is dropped and only a debug line
        /// is written. Exceptions are logged, and the count is logged in every case.
        /// </summary>
        public void CollectIPInfo(CSetValue setValue)
        {
            try
            {
                if (_ipCollectionSemaphore.WaitOne(SEMAPHORE_TIMEOUT))
                {
                    _ipInfoCmds.Add(setValue);
                    _ipCollectionSemaphore.Release();
                }
                else
                {
                    _logger.Debug("[HandlerStackContext][CollectIPInfo] semaphoreSignalled == FALSE");
                }

            }
            catch (Exception ex)
            {
                LoggerService.GetLogger().Error("[HandlerStackContext][CollectIPInfo] Error {0} ", ex.ToString());
            }
            _logger.Debug(string.Format("[HandlerStackContext][CollectIPInfo]ipInfoCmds.Count {0}", _ipInfoCmds.Count));
        }

        /// <summary>
        /// Packets without location nodes or without a network-info node are skipped. Any exception
        /// ends the whole pass, sets ProcessedNetworkInfo to false and returns null instead of a
        /// partial response.
        /// </summary>
        public CGetStackNetworkInfo ProcessIPInfo(List<SPacket> packets)
        {
            CGetStackNetworkInfo ipInfoResponse = null;
            try
            {
                HandlerSettings config = HandlerUtils.RefreshAndGetConfiguration();
                _logger.Debug(string.Format("[HandlerStackContext][ProcessIPInfo] Processing {0} commands", packets.Count()));
               
                foreach (SPacket p in packets)
                {
                    CSetValue sv = new CSetValue();
                    sv.SetPacketData(p);
                    CEthernetValues[] netValues = null;
                    if (null != sv.LocationID && sv.LocationID.IDNode.Length >= 1)
                    {
                        if (config.LogSetCommand)
                        {
                            _logger.Debug("[HandlerStackContext][ProcessIPInfo] " + HandlerUtils.DecodeSetValueCmd(sv, 0));
                        }
                        if (sv.LocationID.IDNode.Any(n => ipDataTypes.Contains((EDataType)n.Type)))
                        {
                            
                            // Device lookups use the first node of the location path, while the
                            // NIC slot further below comes from the last node.
                            CIDNode deviceNode = sv.LocationID.IDNode[0];
                            string serialNumber = sv.SerialNumber;
                            // A missing serial is searched for in order: kernel TIMP devices,
                            // kernel huddle devices (both matching type and object id), then
                            // VTable devices whose IDNode equals the node; a packet still without
                            // one is skipped.
                            if (string.IsNullOrWhiteSpace(serialNumber))
                            {
                                _logger.Debug("[HandlerStackContext][ProcessIPInfo] SetValueCmd did not have a serial number....looking up serialNumber");
                                if (StackKernel != null)
                                {
                                    serialNumber = StackKernel.TimpDevicePropObjs
                                        .Where(dev => dev.DeviceType == deviceNode.Type &&
                                            dev.DID == deviceNode.ObjectID)
                                        .Select(d => d.SerialNumber)
                                        .FirstOrDefault();
                                    if (string.IsNullOrWhiteSpace(serialNumber))
                                    {
                                        serialNumber = StackKernel.HuddleDeviceProps
                                            .Where(dev => dev.DeviceType == deviceNode.Type &&
                                                dev.DID == deviceNode.ObjectID)
                                            .Select(d => d.SerialNumber)
                                            .FirstOrDefault();
                                    }
                                }
                                if (string.IsNullOrWhiteSpace(serialNumber))
                                {
                                    // Get one of the devices with the object id.
                                    serialNumber = _stackVTable.VTableDevice
                                                    .Where(vd => vd.IDNode.Equals(deviceNode))
                                                    .Select(d => d.SerialNumber).FirstOrDefault();
                                }
                                if (string.IsNullOrWhiteSpace(serialNumber))
                                {
                                    _logger.Debug("[HandlerStackContext][ProcessIPInfo] Looking up serialNumber for device failed. Continuing....");
                                    continue;
                                }
                            }

                            // A new serial gets six empty slots; an existing one reuses its array,
                            // so values from several packets and earlier calls accumulate per
                            // device.
                            lock (_ipentryLocker)
                            {
                                if (!_ipInfo.ContainsKey(serialNumber))
                                {
                                    netValues = new CEthernetValues[] { new CEthernetValues(), new CEthernetValues(), new CEthernetValues(), new CEthernetValues(), new CEthernetValues(), new CEthernetValues() };
                                    _ipInfo.Add(serialNumber, netValues);
                                }
                                else
                                {
                                    // Get the object for this device and or add it.
                                    netValues = _ipInfo[serialNumber];
                                }
                            }

                            // Network information exists for a specific object.  It does not have the 
                            // information for each NIC.  The file has to be processed and prefix
                            // notation added and positionally set in the array for the object.
                            // The last digit of the ID Node object is the NIC number.
                            // Example: HD-USB-CV3 (USB Port3 - ID Node 3001)
                            // even though there is only 1 RJ45 jack, there will be 6 sets of 
                            // net information returned.  only the ID Node object 3001 values
                            // are valid.    USB does not have VLAN or VPN capabilities.  This is
                            // just a fail safe check for those NICs that are for VLAN and VPN
                            int objId = (int)sv.LocationID.IDNode.Last().ObjectID;
                            if (objId >= netValues.Length)
                            {
                                _logger.Debug(string.Format("[HandlerStackContext][ProcessIPInfo] SetValue command object id {0} greater then expected.", objId));
                                continue;
                            }
                            // String properties decode the whole value array as UTF-8; link status
                            // reads a 16-bit value from the first two bytes in machine byte order;
                            // the two enable flags are true when the first byte is non-zero. DHCP
                            // server and unknown property IDs are only logged.
                            switch (sv.PropertyID)
                            {
                                case 0x0076:// Stack - MAC Address
                                    netValues[objId].MacAddress = System.Text.Encoding.UTF8.GetString(sv.ValueArray, 0, sv.ValueArray.Length);
                                    break;
                                case 0x0024:// Stack - IP Address
                                    netValues[objId].IPAddress = System.Text.Encoding.UTF8.GetString(sv.ValueArray, 0, sv.ValueArray.Length);
                                    break;
                                case 0x00BA:// Network Link Status
                                    netValues[objId].LinkStatus = BitConverter.ToUInt16(sv.ValueArray, 0);
                                    break;
                                case 0x1002A:// IPv4 Primary DNS Address (DNS1)
                                    netValues[objId].DNSAddress1 = System.Text.Encoding.UTF8.GetString(sv.ValueArray, 0, sv.ValueArray.Length);
                                    break;
                                case 0x1002B:// IPv4 Secondary DNS Address(DNS2)
                                    netValues[objId].DNSAddress2 = System.Text.Encoding.UTF8.GetString(sv.ValueArray, 0, sv.ValueArray.Length);
                                    break;
                                case 0x1002C:// IPv4 Default Gateway Address
                                    netValues[objId].Gateway = System.Text.Encoding.UTF8.GetString(sv.ValueArray, 0, sv.ValueArray.Length);
                                    break;
                                case 0x10132:// IPv4 DHCP Enable
                                    netValues[objId].DHCPEnable = BitConverter.ToBoolean(sv.ValueArray, 0);
                                    break;
                                case 0x10133:// IPv4 DNS Enable
                                    netValues[objId].DNSEnable = BitConverter.ToBoolean(sv.ValueArray, 0);
                                    break;
                                case 0x10029:// IPv4 Default Domain Name
                                    netValues[objId].DomainName = System.Text.Encoding.UTF8.GetString(sv.ValueArray, 0, sv.ValueArray.Length);
                                    break;
                                case 0x1002D:// IPv4 Subnet Mask
                                    netValues[objId].SubnetMask = System.Text.Encoding.UTF8.GetString(sv.ValueArray, 0, sv.ValueArray.Length);
                                    break;
                                case 0x102C1:// Device IP
                                    netValues[objId].CurrentIP = System.Text.Encoding.UTF8.GetString(sv.ValueArray, 0, sv.ValueArray.Length);
                                    break;
                                case 0x1027F:// IPv4 DHCP Server Address
                                    _logger.Debug(string.Format("[HandlerStackContext][AddIPInfo] The Property ID {0} found but do not know what to do with it.", sv.PropertyID));
                                    break;
                                default:
                                    _logger.Debug(string.Format("[HandlerStackContext][AddIPInfo] The Property ID {0} was not mapped.", sv.PropertyID));
                                    break;
                            }

                        }
                    }
                }
                // The response lists every serial held in _ipInfo, including those from earlier
                // calls, since the dictionary is cleared only on Disconnected; order follows
                // dictionary enumeration.
                ipInfoResponse = new CGetStackNetworkInfo();
                    ipInfoResponse.DeviceNetworkInfo = new CDeviceNetworkInfo[_ipInfo.Keys.Count];

                int i = 0;
                foreach (var kvp in _ipInfo)
                {
                    ipInfoResponse.DeviceNetworkInfo[i] =
                            new CDeviceNetworkInfo()
                            {
                                SerialNumber = kvp.Key,
                                EthernetValues = kvp.Value
                            };
                    i++;
                }
                // Set only after every packet was handled and the response built.
                ProcessedNetworkInfo = true;

            }

            catch (Exception ex)
            {
                _logger.Warn("[HandlerStackContext][ProcessIPInfo] Exception: " + ex.ToString());
                ProcessedNetworkInfo = false;
            }
            return ipInfoResponse;

        }

        /// <summary>
        /// Linear scan for the first VTable device whose IDNode matches both ObjectID and Type,
        /// logging each device checked; returns an empty string when none match.
        /// </summary>
        private string FindSerialNumber(CVTable vt, CIDNode node)
        {
            foreach (CVTableDevice dev in vt.VTableDevice)
            {
                _logger.Debug(string.Format("[HandlerStackContext][FindSerialNumber] ({0}, {1})", dev.IDNode.Type, dev.IDNode.ObjectID));
                if (dev.IDNode.ObjectID == node.ObjectID
                    && dev.IDNode.Type == node.Type
                    )
                {
                    return dev.SerialNumber;
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// SavedVersionCmds and _stackVTable must be set before calling. Versions are written into
        /// a new CVTable built from _stackVTable and returned in a successful command; StackVTable
        /// itself is not reassigned. Command types other than 0x01 and 0x09 are ignored.
        /// </summary>
        public CVTableCmd ProcessVersionCmds()
        {
            CVTable vtable = new CVTable(_stackVTable);

            _logger.Debug(string.Format("[HandlerStackContext][ProcessVersionCmds] Processing {0} commands", SavedVersionCmds.Count()));
            foreach (CVersionCmd verCmd in SavedVersionCmds)
            {
                // Device matched by ObjectID only; if none matches, tableDevice is null and the
                // next line throws, which this method does not catch.
                if (verCmd.DeviceType == 0x01)// vtable
                {
                    CVTableDevice tableDevice = vtable.VTableDevice
                        .Select(vd => vd)
                        .Where(vd => vd.IDNode.ObjectID == verCmd.DeviceID)
                        .FirstOrDefault();
                    tableDevice.Version = ExtractVersion(verCmd.VersionString);
                }
                else if (verCmd.DeviceType == 0x09)// CTablePlink
                {
                    CVTableDevice tableDevice = vtable.VTableDevice
                       .Select(vd => vd)
                       .Where(vd => vd.IDNode.ObjectID == verCmd.DeviceID)
                       .FirstOrDefault();

                    IEnumerable<string> versionToks = verCmd.VersionString.Split(',');
                    if (versionToks.Count() > 1)
                    {
                        string versionStr = versionToks.Last();
                        // Parsing through Version throws on a malformed token and normalizes the
                        // text written back, e.g. "01.2" becomes "1.2".
                        Version ver = new Version(versionStr);
                        byte plinkOrder = Convert.ToByte(versionToks.First());
                        CVTablePlink tablePLink = tableDevice.VTablePlink
                            .Select(pl => pl)
                            .Where(pl => pl.PLinkOrder == plinkOrder - 1)
                            .FirstOrDefault();
                        if (null != tablePLink)
                        {
                            tablePLink.Version = ver.ToString();
                        }
                    }
                }
            }

            return new CVTableCmd() { SuccessStatus = true, VTable = vtable };
        }
        private void SetFWVersion()
        {
            Version fwVer = StackContextUtils.GetEPAVersionNumber(_basicDiscoveryData.Version);
            if (60021 == (int)_basicDiscoveryData.DeviceType)
            {
                fwVer = new Version(5, 0, 0, 0);
            }
            SetFWVersion(fwVer);
        }

        /// <summary>
        /// Returns the text before the first space, e.g. "2.10.1 rel" gives "2.10.1"; input with no
        /// space comes back whole.
        /// </summary>
        private string ExtractVersion(string versionString)
        {
            IEnumerable<string> verStr = versionString.Split(' ');
            if (null != verStr && verStr.Count() > 0)
            {
                return verStr.First();
            }
            return DEFAULTVERSIONSTRING;
        }
        #endregion Live Data methods

        #endregion State methods
    }
}
