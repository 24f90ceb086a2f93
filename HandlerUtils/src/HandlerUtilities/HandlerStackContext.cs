/*
 * Keeps the per-connection state of one device stack. It tracks a current state with a stack of
 * saved states that a later parameterless ChangeState can restore, and moving to Disconnected
 * wipes the address, credentials, project kernel, discovery data and gathered network info.
 * Assigning a kernel rebuilds the device list. ProcessIPInfo folds network set commands into a
 * table keyed by serial number that grows across calls and returns a snapshot of every device in
 * it. ProcessVersionCmds merges saved version replies into a copy of the stored VTable. Two lock
 * objects guard the state stack and the network table.
 */
using HandlerUtilities.ConfigSections;
using RmrProtocol_V10;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text;
using RmrProtocol_V10.Constants;
using Slf;

namespace HandlerUtilities
{
    public class HandlerStackContext
    {
        private readonly List<CSetValue> _ipInfoCmds = new List<CSetValue>();
        // Shared IP information across threads need to lock when accessing.
        private readonly object _ipentryLocker = new object();

        private readonly ILogger _logger;

        /// <summary>
        /// Guards the push, clear and state assignment in ChangeState.
        /// </summary>
        private readonly object _stateLocker = new object();
        // Shared by device handler threads, need to lock when accessing.
        private readonly Stack<StackState> _stateStack = new Stack<StackState>();

        /// <summary>
        /// Six Ethernet slots per device serial number; entries persist across ProcessIPInfo calls
        /// and are dropped only by a change to Disconnected.
        /// </summary>
        private readonly Dictionary<string, CEthernetValues[]> _ipInfo = new Dictionary<string, CEthernetValues[]>();

        private const string DEFAULTVERSIONSTRING = "0.0.0.0";

        private NetworkCredential _credentails;
        private CKernel       _kernel;
        /// <summary>
        /// Set only by the discovery constructor and read by the private SetFWVersion; the
        /// disconnect reset clears DiscoveryData but never this field.
        /// </summary>
        private readonly IDiscoveryDeviceInfo _basicDiscoveryData;

        public string      StackAddress { get; set; } = string.Empty;
        public HandlerStackContext()
        {
            _logger               = LoggerService.GetLogger();

            // Starting from NONE makes the next call a real transition, so the full disconnect
            // reset runs and leaves a clean, empty context.
            CurrentState          = StackState.NONE;
            ChangeState(StackState.Disconnected, false);

            StackAddress          = string.Empty;

            // Each request kind gets its own counter, created fresh for every context.
            LiveValuesCounter     = new RequestCountDown<string>();
            ConnectionCounter     = new RequestCountDown<string>();
            FirmwareUpdateCounter = new RequestCountDown<string>();
            LogFileCounter        = new RequestCountDown<string>();
            FWVersionCounter      = new RequestCountDown<string>();
            NetworkInfoCounter    = new RequestCountDown<string>();

            ProcessedNetworkInfo  = false;
            // One permit, so one holder at a time.
            GetLogLock            = new System.Threading.SemaphoreSlim(1, 1);

        }

        /// <summary>
        /// Runs the default constructor first, then must store the discovery data before
        /// SetFWVersion reads it.
        /// </summary>
        public HandlerStackContext(IDiscoveryDeviceInfo data)
            : this()
        {
            _basicDiscoveryData = data;

            SetFWVersion();
        }

        public ushort                    CommandPort    { get; set; }
        public NetworkCredential         FTPCredentials { get; set; }
        /// <summary>
        /// True as soon as a kernel is assigned, whatever it contains.
        /// </summary>
        public bool                      HasProject     => StackKernel != null;
        public bool                      ProcessedNetworkInfo { get; protected set; }
        public string                    ProjectName    { get; set; }
        public List<DeviceData>          StackDeviceList { get; set; }
        public CVTable                   StackVTable    { get; protected set; }

        public RequestCountDown<string>  ConnectionCounter     { get; protected set; }
        public RequestCountDown<string>  LiveValuesCounter     { get; protected set; }
        public RequestCountDown<string>  FirmwareUpdateCounter { get; protected set; }
        public RequestCountDown<string>  LogFileCounter        { get; protected set; }
        public RequestCountDown<string>  FWVersionCounter      { get; protected set; }
        public RequestCountDown<string>  NetworkInfoCounter    { get; protected set; }

        public List<CVersionCmd>         SavedVersionCmds     { get; set; }
        public string                    LogFileTempDir       { get; set; }
        public IDiscoveryDeviceInfo        DiscoveryData      { get; set; }
        public StackState                CurrentState         { get; protected set; }
        public Version                   StackEPAVersion      { get; protected set; }
        public System.Threading.SemaphoreSlim  GetLogLock     { get; }

        public NetworkCredential Credentials
        {
            get { return _credentails; }
            // Stores a new NetworkCredential holding the same user name and password and mirrors
            // it into FTPCredentials; null clears both.
            set
            {
                if (value != null)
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

        // When setting the stack project update the device list.
        public CKernel StackKernel
        {
            get
            {
                return _kernel;
            }
            set
            {
                // The field is assigned before SetDeviceList so its null check sees the new value;
                // assigning null returns early and leaves the previous StackDeviceList in place.
                _kernel = value;
                SetDeviceList(_kernel);
            }
        }

        public void SetFWVersion(Version fwVer)
        {
            // Copies all four components, so fwVer must be non-null and have Build and Revision
            // defined; a Version parsed from two parts holds -1 there, which this constructor
            // rejects.
            StackEPAVersion = new Version(fwVer.Major, fwVer.Minor, fwVer.Build, fwVer.Revision);
        }

        /// <summary>
        /// Returns the state now in effect. With saveState the old state is pushed so the
        /// parameterless overload can return to it later.
        /// </summary>
        public StackState ChangeState(StackState newState, bool saveState = false)
        {
            // An unchanged state returns before the lock, so nothing is pushed even when saveState
            // is true.
            if (CurrentState == newState)
            {
                // no change
                return CurrentState;
            }

            // Save current state
            StackState savedState = CurrentState;

            lock(_stateLocker)
            { 
                if (saveState)
                {
                    _stateStack.Push(savedState);
                    _logger.Debug($"[HandlerStackContext][ChangeState] pushing {savedState} onto stack.");
                }

                // The reset runs after any push, so a save made while disconnecting is cleared
                // straight away and cannot be restored.
                if (newState == StackState.Disconnected)
                {
                    // Leaving a connect state so clear data
                    StackAddress = string.Empty;

                    Credentials   = null;
                    FTPCredentials = null;
                    _stateStack.Clear();
                    _logger.Debug("[HandlerStackContext][ChangeState] clearing stack.");
                    ProcessedNetworkInfo  = false;

                    DiscoveryData = null;

                    ProjectName      = string.Empty;
                    // Goes through the property setter, which leaves StackDeviceList as it was.
                    StackKernel      = null;

                    _ipInfo.Clear();
                    _ipInfoCmds.Clear();
                }

                // set new state
                CurrentState = newState;
            }

            _logger.Debug($"[HandlerContext][ChangeState] Current State: {savedState}. Transition to State: {newState}");
            
            // return new state
            return CurrentState;
        }

        /// <summary>
        /// Restores the most recently saved state. With an empty stack it passes the current state,
        /// which the other overload returns unchanged; the pop is passed on without saveState, so
        /// it is not pushed back.
        /// </summary>
        public StackState ChangeState()
        {
            StackState newState = CurrentState;

            // if there is something on the stack pop it off
            if (_stateStack.Count() > 0)
            {
                try
                {
                    newState = _stateStack.Pop();
                    _logger.Debug($"[HandlerContext][ChangeState] popped new state {newState}");
                }
                catch
                {
                    // do nothing
                }
            }

            return ChangeState(newState);
        }

        /// <summary>
        /// Only the first VTABLECMD payload is used. If there is none or it is not a CVTableCmd,
        /// StackVTable keeps its previous value; a null or empty input clears it.
        /// </summary>
        public CVTable SetVTableWithLiveValues(IEnumerable<IRCommand> liveValues)
        {
            if (liveValues != null && liveValues.Count() > 0)
            {
                IEnumerable<IRCommand> cmds = liveValues.Where(p => EPayloadType.VTABLECMD == p.PayloadType);
                if (cmds != null)
                {
                    CVTableCmd vt = cmds.FirstOrDefault() as CVTableCmd;
                    if (vt != null)
                    {
                        // Stores a copy built by the CVTable constructor rather than the command's
                        // own table.
                        StackVTable = new CVTable(vt.VTable);
                    }
                }
            }
            else
            {
                StackVTable = null;
            }
            return StackVTable;
        }

        /// <summary>
        /// A null argument leaves the current table untouched.
        /// </summary>
        public void SetVTable(CVTable vtable)
        {
            if (vtable != null)
            {
                StackVTable = new CVTable(vtable);
            }
        }

        /// <summary>
        /// Returns null when any step throws; slots filled before the throw stay in the table.
        /// </summary>
        public CGetStackNetworkInfo ProcessIPInfo(List<IRCommand> packets)
        {
            List<EDataType>         ipDataTypes = new List<EDataType> { EDataType.CEC, EDataType.WAN, EDataType.HDTP, EDataType.SMP_DEVICE_TYPE };
            CGetStackNetworkInfo ret = null;
            

            try
            {
                // Settings are reloaded on every call, so a change to LogSetCommand applies to the
                // next batch.
                HandlerSettings   settings = HandlerUtils.RefreshAndGetConfiguration();
                _logger.Debug($"[HandlerStackContext][ProcessIPInfo] Processing {packets.Count()} commands");

                foreach (IRCommand cmd in packets)
                {
                    if (cmd is CSetValue setCmd)
                    {
                        CEthernetValues[] ipValues = null;

                        if (setCmd.LocationID != null && setCmd.LocationID.IDNode.Length >= 1)
                        {
                            // Most of these cmds seem to be set2 cmds so only log so many.
                            if (settings.LogSetCommand)
                            {
                                _logger.Debug($"[HandlerStackContext][ProcessIPInfo] {HandlerUtils.DecodeSetValueCmd(setCmd, 0)}");
                            }

                            // A command counts when any node on its location path has a network
                            // type; the first node is taken as the owning device.
                            if (setCmd.LocationID.IDNode.Any(n => ipDataTypes.Contains((EDataType)n.Type)))
                            {
                                var deviceNode = setCmd.LocationID.IDNode[0];

                                // lookup serial number
                                string devSerial = setCmd.SerialNumber;
                                // Serial lookup order: the command itself, kernel TIMP devices,
                                // kernel huddle devices, then a VTable device whose ID node equals
                                // the first node; a command with no serial from any of them is
                                // skipped.
                                if (string.IsNullOrWhiteSpace(devSerial))
                                {
                                    if (StackKernel != null)
                                    {
                                        devSerial = StackKernel.TimpDevicePropObjs.Where(dev => dev.DeviceType == deviceNode.Type && dev.DID == deviceNode.ObjectID).Select(d => d.SerialNumber).FirstOrDefault();
                                        if (string.IsNullOrWhiteSpace(devSerial))
                                        {
                                            devSerial = StackKernel.HuddleDeviceProps.Where(dev => dev.DeviceType == deviceNode.Type && dev.DID == deviceNode.ObjectID).Select(d => d.SerialNumber).FirstOrDefault();
                                        }
                                    }
                                    if (string.IsNullOrWhiteSpace(devSerial))
                                    {
                                        // Test VTable
                                        devSerial = StackVTable.VTableDevice.Where(vd => vd.IDNode.Equals(deviceNode)).Select(d => d.SerialNumber).FirstOrDefault();
                                    }
                                    if (string.IsNullOrWhiteSpace(devSerial))
                                    {
                                        _logger.Debug("[HandlerStackContext][ProcessIPInfo] Looking up serialNumber for device failed. Continuing....");
                                        continue;
                                    }
                                }

                                // The lock covers only finding or creating the device's six-slot
                                // array; the field writes and the final snapshot run outside it.
                                lock (_ipentryLocker)
                                {
                                    if (!_ipInfo.ContainsKey(devSerial))
                                    {
                                        ipValues = new[] { new CEthernetValues(), new CEthernetValues(), new CEthernetValues(), new CEthernetValues(), new CEthernetValues(), new CEthernetValues() };
                                        _ipInfo.Add(devSerial, ipValues);
                                    }
                                    else
                                    {
                                        ipValues = _ipInfo[devSerial];
                                    }
                                }

                                // Last object id is kept as tne octet, 
                                var octet = (int)setCmd.LocationID.IDNode.Last().ObjectID;
                                // The last node's object ID picks the slot, so a path ending in
                                // object 2 writes slot 2 and any ID of 6 or more is logged and
                                // skipped.
                                if (octet >= ipValues.Length)
                                {
                                    _logger.Debug($"[HandlerStackContext][ProcessIPInfo] SetValue command object id {octet} greater then expected.");
                                    continue;
                                }

                                // Text properties decode the whole value array as UTF-8; IDs not
                                // listed, and 66175, leave the slot unchanged.
                                switch (setCmd.PropertyID)
                                {
                                    case 0x76:  // MAC Address
                                        ipValues[octet].MacAddress = Encoding.UTF8.GetString(setCmd.ValueArray, 0, setCmd.ValueArray.Length);
                                        break;

                                    case 0x24:  // HardCoded IP Value
                                        ipValues[octet].IPAddress  = Encoding.UTF8.GetString(setCmd.ValueArray, 0, setCmd.ValueArray.Length);
                                        break;

                                    case 0xBA:  // Link Status
                                        // Reads the first two bytes in machine byte order, so the
                                        // value needs at least two bytes.
                                        ipValues[octet].LinkStatus = BitConverter.ToUInt16(setCmd.ValueArray, 0);
                                        break;

                                    case 65578:  // DNS_1
                                        ipValues[octet].DNSAddress1 = Encoding.UTF8.GetString(setCmd.ValueArray, 0, setCmd.ValueArray.Length);
                                        break;

                                    case 65579:  // DNS_2
                                        ipValues[octet].DNSAddress2 = Encoding.UTF8.GetString(setCmd.ValueArray, 0, setCmd.ValueArray.Length);
                                        break;

                                    case 65580:  // Gateway
                                        ipValues[octet].Gateway = Encoding.UTF8.GetString(setCmd.ValueArray, 0, setCmd.ValueArray.Length);
                                        break;

                                    case 65842:  //DHCP Enable
                                        // True when the first byte is non-zero.
                                        ipValues[octet].DHCPEnable = BitConverter.ToBoolean(setCmd.ValueArray, 0);
                                        break;

                                    case 65843: // DNS_Enable
                                        ipValues[octet].DNSEnable = BitConverter.ToBoolean(setCmd.ValueArray, 0);
                                        break;

                                    case 65577: // Domain Name
                                        ipValues[octet].DomainName = Encoding.UTF8.GetString(setCmd.ValueArray, 0, setCmd.ValueArray.Length);
                                        break;

                                    case 65581: // Subnet
                                        ipValues[octet].SubnetMask = Encoding.UTF8.GetString(setCmd.ValueArray, 0, setCmd.ValueArray.Length);
                                        break;

                                    case 66241: // Current IP
                                        ipValues[octet].CurrentIP = Encoding.UTF8.GetString(setCmd.ValueArray, 0, setCmd.ValueArray.Length);
                                        break;

                                    case 66175:
                                        _logger.Debug($"[HandlerStackContext][AddIPInfo] The Property ID {setCmd.PropertyID} found but do not know what to do with it.");
                                        break;

                                    default:
                                        break;
                                }
                            }
                        }
                    }
                }

                // build response package for all sets together.
                ret = new CGetStackNetworkInfo() { DeviceNetworkInfo = new CDeviceNetworkInfo[_ipInfo.Keys.Count] };
                int ii = 0;
                foreach (KeyValuePair<string, CEthernetValues[]> kvp in _ipInfo)
                {
                    ret.DeviceNetworkInfo[ii] = new CDeviceNetworkInfo() { SerialNumber = kvp.Key, EthernetValues = kvp.Value };
                    ++ii;
                }

                // Reached only when the whole batch and the snapshot finished without an
                // exception.
                ProcessedNetworkInfo = true;

            }
            catch (Exception ex)
            {
                _logger.Warn("[HandlerStackContext][ProcessIPInfo] Exception: " + ex.ToString());
                ProcessedNetworkInfo = false;
            }

            return ret;
        }

        /// <summary>
        /// Works on a copy, so StackVTable itself is not changed, and the returned command always
        /// reports success.
        /// </summary>
        public CVTableCmd ProcessVersionCmds()
        {
            CVTable vTable = new CVTable(StackVTable);

            // not sure why there would be more then 1 instance so loop through all commands.
            _logger.Debug($"[HandlerStackContext][ProcessVersionCmds] Processing {SavedVersionCmds.Count()} commands");

            foreach (CVersionCmd verCmd in SavedVersionCmds)
            {
                if (verCmd.DeviceType == (uint)EDataType.DEVICE_TYPE)
                {
                    vTable.VTableDevice.Where(vd => vd.IDNode.ObjectID == verCmd.DeviceID).Select(vd => vd).FirstOrDefault().Version = ExtractVersion(verCmd.VersionString);

                }
                else if (verCmd.DeviceType == (uint)EDataType.DTP_TYPE)
                {
                    CVTableDevice device = vTable.VTableDevice.Where(vd => vd.IDNode.ObjectID == verCmd.DeviceID).Select(vd => vd).FirstOrDefault();
                    IEnumerable<string> splitPlinkVerString = verCmd.VersionString.Split(',');
                    if (splitPlinkVerString.Count() > 1)
                    {
                        Version ver = new Version(splitPlinkVerString.Last());
                        byte    plinkOrder = Convert.ToByte(splitPlinkVerString.First());

                        CVTablePlink plink = device.VTablePlink.Where(pl => pl.PLinkOrder == (plinkOrder - 1)).Select(pl => pl).FirstOrDefault();
                        if (plink != null)
                        {
                            // Going through Version checks the text and writes it in the standard
                            // dotted form.
                            plink.Version = ver.ToString();
                        }
                    }
                }
            }

            return new CVTableCmd() { SuccessStatus = true, VTable = vTable };
        }

        /// <summary>
        /// TIMP entries are added only when no equal record is already in the list; huddle entries
        /// are appended without that check.
        /// </summary>
        private void SetDeviceList(CKernel kernel)
        {
            if(StackKernel == null)
            {
                return;
            }

            StackDeviceList = new List<DeviceData>();
            // fill device list
            foreach(CTimpDeviceProps deviceProp in kernel.TimpDevicePropObjs)
            {
                DeviceData dev = new DeviceData((EDataType)deviceProp.DeviceType, deviceProp.Name, deviceProp.SerialNumber, deviceProp.ObjectID);
                if(dev != null && !StackDeviceList.Contains(dev))
                {
                    StackDeviceList.Add(dev);
                }
            }

            foreach (CHuddleDeviceProps huddleProp in kernel.HuddleDeviceProps)
            {
                StackDeviceList.Add(new DeviceData((EDataType)huddleProp.DeviceType, huddleProp.Name, huddleProp.SerialNumber, huddleProp.ObjectID));
            }
        }

        private void SetFWVersion()
        {
            // The version text from discovery is parsed, then stored as a copy.
            Version fwVer = StackContextUtils.GetEPAVersionNumber(_basicDiscoveryData.Version);
            // Firmware below major version 7 on this device type is reported as 5.0.0.0.
            if (_basicDiscoveryData.DeviceType == EDataType.SMP_DEVICE_TYPE && fwVer.Major < 7)
            {
                fwVer = new Version(5,0,0,0);
            }
            SetFWVersion(fwVer);
        }

        /// <summary>
        /// Splits on spaces and keeps the first piece; a string starting with a space gives an
        /// empty result.
        /// </summary>
        private string ExtractVersion(string versionString)
        {
            IEnumerable<string> strarray = versionString.Split(' ');
            if (strarray != null && strarray.Count() > 0)
                return strarray.First();
            return DEFAULTVERSIONSTRING;
        }

    }
}
