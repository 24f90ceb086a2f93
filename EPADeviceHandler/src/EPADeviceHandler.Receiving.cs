/*
 * Receives commands from a connected stack and converts a saved solution to CSV files. Data-tunnel
 * packets are decoded into IRCommands, dropped while the stack is disconnected, and put on a
 * priority queue, with firmware get/set commands placed at high priority. Each enqueue schedules a
 * thread-pool worker that drains the queue through ProcessReceivedPacket, which dispatches on
 * payload type. Each handler returns a command to forward through SendDataUpStack, or null to
 * swallow it, and many also change the shared _handlerContext state, cancel operation timeouts and
 * report progress. ConvertSolutionToCSV works connected or offline and picks a translator
 * generation from the stack's major version.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using BrilaTor;
using Common;
using RmrProtocol_V10;
using Slf;
using System.Timers;
using System.Diagnostics;
using System.Threading;
using Common.Converters;
using Common.Extensions;
using Common.Helpers;
using Common.Helpers.Device;
using CalsaFen;
using DataTunnelCommon = BrilaTor.DataTunnelCommon;
using Constants = RmrProtocol_V10.Constants;
using ERemoteFileTypes = VelviRix.EPAT2RoomR.EUploadDownloadFileTypes;
using HandlerUtils;
using System.Text.RegularExpressions;
using EPATimp2RoomR_V1;
using BraveRex;
using EPATimp2RoomR_V3;
using SellaTia;
using CyviVia;
using VelviRix;
using static Common.Utahsystem;
using RoomRSmartQ;
using FileUpConvert;
using HandlerUtils.ConfigSections;

namespace EPADeviceHandler
{
    public partial class EPADeviceHandler : IAMDeviceFamilyHandler
    {
        #region Public interface methods

        /// <summary>
        /// Returns the output directory, a "CSVTranslation" folder next to the solution file, so
        /// "C:\p\a.sdf" gives "C:\p\CSVTranslation". Errors are reported only through errorCodes.
        /// The return is "" only when the offline file cannot be read; a translation exception
        /// still returns the directory path.
        /// </summary>
        public string ConvertSolutionToCSV(RmrProtocol_V10.CVTable currVTable, string sdfPathFileName, ref VelviRix.EPAT2RoomR.EErrorCodes errorCodes)
        {
            var savePathName = Path.Combine(Path.GetDirectoryName(sdfPathFileName), "CSVTranslation");
            // The translators receive this new CVTable by ref, never the caller's object. It is
            // built from the caller's table, or is empty when none was passed.
            CVTable currentVTable = null;
            if (currVTable == null)
            {
                currentVTable = new CVTable();
            }
            else
            {
                currentVTable = new CVTable(currVTable);
            }

            // The folder must exist before a translator writes into it. CreateDirectory is skipped
            // when the folder is already there.
            if (!Directory.Exists(savePathName))
            {
                Directory.CreateDirectory(savePathName);
            }

            if (_handlerContext == null)
            {
                // A handler that never connected converts offline, through a context that lasts
                // the call, as SerializeTranslation's does.
                _handlerContext = new HandlerStackContext();
                try
                {
                    // Re-enters with the temporary context in place, so the body below runs with a
                    // non-null _handlerContext. The finally clears it even if the inner call
                    // throws, so the handler is left unconnected as before.
                    return ConvertSolutionToCSV(currVTable, sdfPathFileName, ref errorCodes);
                }
                finally
                {
                    _handlerContext = null;
                }
            }

            Version stackVersion = null;
            try
            {
            // Offline, the kernel comes from the zipped XML container on disk. A payload that is
            // not a CFileContainer makes the cast yield null, and the exception it causes ends in
            // the catch below as ERROR_TRANSLATION.
            if (_handlerContext.CurrentState == StackState.DeviceDisconnected)
            {
                object readData;
                if (C1Packet.ZippedXmlToObject(sdfPathFileName, out readData))
                {
                    _handlerContext.StackKernel = (readData as CFileContainer).Kernel;
                }
                else
                {
                    // Only this path returns "" instead of the output directory, so callers can
                    // tell an unreadable file from a failed translation.
                    errorCodes = VelviRix.EPAT2RoomR.EErrorCodes.FileReadFailed;
                    return "";
                }
                stackVersion = new Version(9,0);
            }
            else if (_handlerContext != null)
            {
                stackVersion = _handlerContext.StackEPAVersion;
            }
            

            // The first version choice is always overwritten here: offline conversion uses the V6
            // translator even though the kernel was just loaded from file, and connected
            // conversion uses the live stack version again.
                // Offline means no stack is connected, so the kernel read from the saved file is
                // translated with the newest translator generation.
                if (_handlerContext.CurrentState == StackState.DeviceDisconnected)
                {
                    stackVersion = new Version(6, 0);
                }
                else
                {
                    stackVersion = _handlerContext.StackEPAVersion;
                }

                _logger.Debug("[EPADeviceHandler][ConvertSolutionToCSV] Version is {0}",stackVersion);

                // Only the major number is compared: 6 or higher uses VelviRix, then 5 CyviVia, 4
                // SellaTia, 3 V3, 2 BraveRex, 1 V1. A stack at 4.2, for example, goes to SellaTia.
                if (stackVersion.Major >= 6)
                {
                    var epatTimp = new VelviRix.EPAT2RoomR();
                    epatTimp.Kernel = _handlerContext.StackKernel;
                    // The incoming error code is passed in as a raw uint and cast back afterwards.
                    // The numeric value is carried unchanged between the translator's code space
                    // and the VelviRix enum.
                    uint localErrorCodes = (uint)errorCodes;
                    if (epatTimp != null)
                        epatTimp.ConvertToCSV(ref currentVTable, savePathName, ref localErrorCodes, false);
                    errorCodes = (VelviRix.EPAT2RoomR.EErrorCodes)localErrorCodes;
                }
                else if (stackVersion.Major >= 5)
                {
                    var epatTimp = new CyviVia.EPAT2RoomR();
                    epatTimp.Kernel = _handlerContext.StackKernel;
                    uint localErrorCodes = (uint)errorCodes;
                    if (epatTimp != null)
                        epatTimp.ConvertToCSV(ref currentVTable, savePathName, ref localErrorCodes, false);
                    errorCodes = (VelviRix.EPAT2RoomR.EErrorCodes)localErrorCodes;
                }
                else if (stackVersion.Major >= 4)
                {
                    var epatTimp = new SellaTia.EPAT2RoomR();
                    epatTimp.Kernel = _handlerContext.StackKernel;
                    // SellaTia and V3 use their own error enums and a three-argument ConvertToCSV.
                    // The value still round-trips through the same numeric cast.
                    SellaTia.EPAT2RoomR.EErrorCodes localErrorCodes = (SellaTia.EPAT2RoomR.EErrorCodes)errorCodes;
                    if (epatTimp != null)
                        epatTimp.ConvertToCSV(ref currentVTable, savePathName, ref localErrorCodes);
                    errorCodes = (VelviRix.EPAT2RoomR.EErrorCodes)localErrorCodes;
                }
                else if (stackVersion.Major == 3)
                {
                    var epatTimp = new EPATimp2RoomR_V3.EPAT2RoomR();
                    epatTimp.Kernel = _handlerContext.StackKernel;
                    EPATimp2RoomR_V3.EPAT2RoomR.EErrorCodes localErrorCodes = (EPATimp2RoomR_V3.EPAT2RoomR.EErrorCodes)errorCodes;
                    if (epatTimp != null)
                        epatTimp.ConvertToCSV(ref currentVTable, savePathName, ref localErrorCodes);
                    errorCodes = (VelviRix.EPAT2RoomR.EErrorCodes)localErrorCodes;
                }
                else if (stackVersion.Major == 2)
                {
                    var epatTimp = new BraveRex.EPAT2RoomR();
                    epatTimp.Kernel = _handlerContext.StackKernel;
                    uint localErrorCodes = (uint)errorCodes;
                    if (epatTimp != null)
                        epatTimp.ConvertToCSV(ref currentVTable, savePathName, ref localErrorCodes, false);
                    errorCodes = (VelviRix.EPAT2RoomR.EErrorCodes)localErrorCodes;
                }
                else if (stackVersion.Major == 1)
                {
                    var epatTimp = new EPATimp2RoomR_V1.EPAT2RoomR();
                    epatTimp.Kernel = _handlerContext.StackKernel;
                    uint localErrorCodes = (uint)errorCodes;
                    if (epatTimp != null)
                        epatTimp.ConvertToCSV(ref currentVTable, savePathName, ref localErrorCodes, false);
                    errorCodes = (VelviRix.EPAT2RoomR.EErrorCodes)localErrorCodes;
                    
                }
                else
                {
                    // A Version major cannot be negative, so only a major of 0 reaches here.
                    _logger.Error("CSV Translation failed due to stack FW version undetectable {0}", stackVersion.ToString());
                    errorCodes = VelviRix.EPAT2RoomR.EErrorCodes.UNKNOWN_EPAT_VERSION;
                    Debugger.Break();
                }
            }
            catch (Exception e)
            {
                // Any exception while loading or translating is reported as ERROR_TRANSLATION.
                // Execution continues, so the kernel cleanup and the path return below still run.
                _logger.Error("CSV Translation failed due to exception:\n {0}", e.ToString());
                errorCodes = VelviRix.EPAT2RoomR.EErrorCodes.ERROR_TRANSLATION;
            }

            // Offline, the kernel loaded from file is dropped so it does not stay in the context.
            // Connected, the live kernel is kept.
            if (_handlerContext.CurrentState == StackState.DeviceDisconnected)
            {
                _handlerContext.StackKernel = null;
            }

            return savePathName;

        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Entry point for decoded commands. It rejects null commands and all traffic while
        /// disconnected, enqueues the command, and schedules a drain. The connection string, device
        /// type, status and data type are not stored with the command.
        /// </summary>
        private void IReceiveIRCommands(string connectionString, C1LocatorCommon.EDeviceType devType, DataTunnelCommon.EStatusValue status, DataTunnelCommon.EDataType dataType, RmrProtocol_V10.IRCommand command)
        {
            if (command == null)
            {
                _logger.Warn( "[TNHandeler][IReceiveIRCommands] -- command == NULL REJECTING MESSAGE!!!");
                return;
            }

            // Checked again here as well as in DataTunnelDataReceivedHandler, because this method
            // is also the route for callers that pass an IRCommand directly.
            if (_handlerContext.CurrentState == StackState.DeviceDisconnected)
            {
                _logger.Warn( "[TNHandeler][IReceiveIRCommands] -- Console currently disconnected REJECTING ALL MESSAGES");
                return;
            }

            // The logged count is that of the standard-priority queue only, so it excludes
            // high-priority firmware commands.
            if (_settings.LogQueueing)
            {
                _logger.Debug("[TNHandeler][IReceiveIRCommands] Queue Receive task. recvQueue count is {0} adding a {1} message to queue",
                              _recvQueue.GetCount(RoomRSmartQueue.EPriority.standard), command.PayloadType);
            }

            // GetSetFw replies go to the high-priority lane so they are taken ahead of queued
            // standard traffic such as meters.
            if(command.PayloadType == Constants.EPayloadType.GetSetFw)
                _recvQueue.AddItem(command, RoomRSmartQ.RoomRSmartQueue.EPriority.High);
            else
                _recvQueue.AddItem(command);

            if (_settings.LogQueueing)
            {
                _logger.Debug("[TNHandeler][IReceiveIRCommands] Queue Receive task. recvQueue count is {0}",
                              _recvQueue.GetCount(RoomRSmartQ.RoomRSmartQueue.EPriority.standard));
            }

            // Every enqueue schedules its own worker. A worker that finds the queue already
            // emptied by another simply logs and exits.
            ThreadPool.QueueUserWorkItem(ProcessReceiveQueue);

        }


        /// <summary>
        /// This method will receive all packets from the 
        /// handler over the data tunnel
        /// </summary>
        /// <param name="connectionString">The connection string used to identify the connection where the packet
        /// originated</param>
        /// <param name="devType"></param>
        /// <param name="status">The return status of the communications. </param>
        /// <param name="dataType">The type of data being conveyed by the payload member.</param>
        /// <param name="packet">The actual data payload.</param>
        private void DataTunnelDataReceivedHandler(string connectionString, C1LocatorCommon.EDeviceType devType, DataTunnelCommon.EStatusValue status, DataTunnelCommon.EDataType dataType, C1Packet.SPacket packet)
        {
            // Rejecting before decoding avoids the cost of decoding packets that would be
            // discarded anyway.
            if (_handlerContext.CurrentState == StackState.DeviceDisconnected)
            {
                _logger.Warn( "[TNHandeler][DataTunnelDataReceivedHandler] -- Console currently disconnected REJECTING ALL MESSAGES");
                return;
            }

            var localString = (_settings.LogQueueing) ? new StringBuilder() : null;
            if (localString != null)
            {
                localString.AppendFormat("[TNHandeler][DataTunnelDataReceivedHandler] Queue Receive task. recvQueue count is {0} ",
                                         _recvQueue.GetCount(RoomRSmartQ.RoomRSmartQueue.EPriority.standard));
                localString.AppendFormat("adding a {0} message to queue", (Constants.EPayloadType)packet.Payload.Header.PayloadType
                    );
                _logger.Debug(localString.ToString());
            }

            // The decoder returns a tuple whose second item is the command object. If it is not an
            // IRCommand, the `as` cast yields null and IReceiveIRCommands rejects it with a
            // warning.
            var cmdTuple = Common.Helpers.Decoder.CommandDecoder(packet);
            IReceiveIRCommands(connectionString, devType, status, dataType, cmdTuple.Item2 as IRCommand);
        }

        /// <summary>
        /// Worker body that drains the queue until GetNextIRCommand returns null. Every command is
        /// processed as an HCU command with Success status, addressed by the current StackAddress,
        /// whatever its original arguments were.
        /// </summary>
        private void ProcessReceiveQueue(object state)
        {
            var command = _recvQueue.GetNextIRCommand();
            while (command != null)
            {
                ProcessReceivedPacket(_handlerContext.StackAddress,C1LocatorCommon.EDeviceType.HCU,DataTunnelCommon.EStatusValue.Success,DataTunnelCommon.EDataType.Command, command);
                command = _recvQueue.GetNextIRCommand();
            }
            _logger.Debug( "[EPADeviceHandler][ProcessReceiveQueue] Exiting....");
        }

        /// <summary>
        /// Central dispatcher. It applies the state gate, routes by payload type, and forwards the
        /// handler's result upward only when that result is non-null.
        /// </summary>
        private void ProcessReceivedPacket(string connectionString, C1LocatorCommon.EDeviceType devType, DataTunnelCommon.EStatusValue status, DataTunnelCommon.EDataType dataType, IRCommand command)
        {
            IRCommand assembledPacket = null;
            // Passed by ref only to HandleLiveValuesReply; the status forwarded at the end is the
            // original status parameter.
            DataTunnelCommon.EStatusValue overrideVal = DataTunnelCommon.EStatusValue.Double;

            if (command == null)
            {
                _logger.Error( "[EPADeviceHandler][ProcessReceivedPacket] Received a unknown type {0} packet from network", dataType);
                return;
            }

            // MessageDeliverable decides from the current stack state whether this payload type
            // may be handled at all. Undeliverable messages are logged and dropped.
            if (!MessageDeliverable(_handlerContext.CurrentState, command.PayloadType, false))
            {
                _logger.Debug("[EPADeviceHandler][ProcessReceivedPacket] Received a {0} message from the network while in current state. {1}", command.PayloadType,_handlerContext.CurrentState);
                return;
            }

            if ((Constants.EPayloadType)THROTTLE_AMOUNT == command.PayloadType)
                return;

            _logger.Debug( "[EPADeviceHandler][ProcessReceivedPacket] Received a {0} message from network", command.PayloadType);
            
            switch (command.PayloadType)
            {
                case Constants.EPayloadType.GetLiveValues:
                    var liveValues = command as CGetLiveValues;

                    // A live-values reply carrying the PLink devices request name is turned into
                    // an incoming file transfer of type Sdf_Offline and handled by
                    // HandleFileTransfer. When that reply failed, the whole connection fails
                    // instead.
                    if (liveValues.Name.IfContains(LIVE_PLINKDEVICES_REQUEST))
                    {
                        _logger.Debug( "[EPADeviceHandler][HandleFileTransfer] Received plink devices, setting true.");
                        if (!liveValues.SuccessStatus)
                        {
                            _logger.Debug("[EPADeviceHandler][ProcessReceivedPacket] FAILED to receive PLinkDevices.txt because {1}", liveValues.Name, liveValues.Message);
                            ConnectionFailure(CmnHandlerErrorCodes.NING_RECEIVE_FAIL);
                            // ConnectionFailure has already sent a failed CConnect upward, so
                            // nothing more is forwarded for this reply.
                            break;
                        }
                        _logger.Debug("[EPADeviceHandler][ProcessReceivedPacket] Sending file {0} to HandleFileTransfer",liveValues.Name);
                        CTransferFile file = new CTransferFile()
                                                    {
                            Name = liveValues.Name,
                            ToDevice = false,
                            FileType = (byte)ERemoteFileTypes.Sdf_Offline,
                            SuccessStatus = true
                        };
                        assembledPacket = HandleFileTransfer(connectionString,file);
                        break;
                    }
                    assembledPacket = HandleLiveValuesReply(connectionString, ref overrideVal, liveValues);
                    break;
                case Constants.EPayloadType.GetLog:
                    assembledPacket = HandleGetLogCmd(connectionString, command as CGetLog);
                    break;
                case Constants.EPayloadType.GetSystemFile:
                    assembledPacket = HandleGetSystemFile(connectionString, command as CGetSystemFileCmd);
                    break;
                case Constants.EPayloadType.SetSystemFile:
                    assembledPacket = HandleSetSystemFile(command as CSetSystemFileCmd);
                    break;
                case Constants.EPayloadType.Version:
                    assembledPacket = HandleVersionReply(connectionString, command as CVersionCmd);
                    break;
                case Constants.EPayloadType.FirmwareUpdate:
                    assembledPacket = HandleFirmwareUpdateReply(command as CFirmwareUpdate);
                    break;
                case Constants.EPayloadType.StackChanged:
                    assembledPacket = HandleStackChanged(command);
                    break;
                case Constants.EPayloadType.DeleteFiles:
                    _logger.Debug( "[EPADeviceHandler][ProcessReceivedPacket] Delete Files response handled and not forwarding.");
                    // The reply is given to HandleDeleteFileReply, and only its return value is
                    // forwarded.
                    assembledPacket = HandleDeleteFileReply(command as CDeleteFiles);
                    break;
                case Constants.EPayloadType.TransferFile:
                    assembledPacket = HandleFileTransfer(connectionString, command as CTransferFile);
                    break;
                case Constants.EPayloadType.SetValue:
                    assembledPacket = HandleSetValue(command as CSetValue);
                    break;
                case Constants.EPayloadType.RunCommand:
                    // RunCommand, Meter and GatePresence are dropped until a project is loaded and
                    // a kernel exists. AudioPresence below has no such gate.
                    if (!_handlerContext.HasProject || _handlerContext.StackKernel == null )
                        return;
                    assembledPacket = HandleRunCommandReply(connectionString, command as CRunCommand);
                    break;
                case Constants.EPayloadType.Connect:
                    var conCmd = command as CConnect;

                    // A successful connect reply is not forwarded. The command port is stored, the
                    // hardware map is requested, and _getProjectReply is reset so
                    // HandleGetSystemFile may issue one project request for this connection. The
                    // success CConnect goes upward later from ConnectionSuccess.
                    if (conCmd.SuccessStatus)
                    {
                        _logger.Debug( "[EPADeviceHandler][ProcessReceivedPacket] Received a connection reply sending VTable request.");
                        _handlerContext.CommandPort = conCmd.Connection.CommandPort;
                        SendHardwareMapRequest(connectionString, _handlerContext.DiscoveryData.DeviceName);
                        _getProjectReply = false;
                        break;
                    }

                    _logger.Warn( "[EPADeviceHandler][ProcessReceivedPacket] Received a connection reply connection failure. Failed because {0}", conCmd.Message);
                    // The failed reply itself is forwarded after the state change, timeout
                    // cleanup, disconnect and progress report.
                    _handlerContext.ChangeState();
                    CleanupOperationalTimeout(ConnectionTimeoutElapsed);
                    DisconnectFromDevice(_handlerContext.StackAddress);
                    ReportProgress(ProgressEvents.ConnectDevice);
                    assembledPacket = command;
                    break;
                case Constants.EPayloadType.Meter:
                    if (!_handlerContext.HasProject || _handlerContext.StackKernel == null)
                        return;

                    assembledPacket = command;

                    // Meter data is forwarded whether or not it is logged; LogMeters controls only
                    // the per-meter debug lines.
                    if (false == _settings.LogMeters)
                        break;

                    foreach (var meter in (command as CMeterCmd).Meter)
                    {
                        _logger.Debug( "[TNMeterManager][MeterReply] Meter data for location {0} {1} value: {2} ",
                                     HandlerUtils.LocationIdHelper.LocationIDToString(meter.LocationID), meter.MeterType,
                                     meter.Level);
                    }
                    break;
                case Constants.EPayloadType.AudioPresence:
                    assembledPacket = command;

                    if (false == _settings.LogMeters)
                        break;

                    foreach (var meter in (command as CAudioPresenceCmd).AudioPresence)
                    {
                        _logger.Debug( "[TNMeterManager][MeterAUPReply] Meter data for location {0} {1} value: {2} ",
                                     HandlerUtils.LocationIdHelper.LocationIDToString(meter.LocationID), meter.ID,
                                     meter.PresenceValue);
                    }
                    break;
                case Constants.EPayloadType.GatePresence:
                    if (!_handlerContext.HasProject || _handlerContext.StackKernel == null)
                        return;

                    assembledPacket = command;
                    if (false == _settings.LogMeters)
                        break;

                    foreach (var meter in (command as CGatePresenceCmd).GatePresence)
                    {
                        _logger.Debug( "[TNMeterManager][MeterGP] Meter data for location {0} {1} value: {2} ",
                                     HandlerUtils.LocationIdHelper.LocationIDToString(meter.LocationID), meter.ID,
                                     meter.PresenceValue);
                    }
                    break;
                case Constants.EPayloadType.SystemDefault:
                case Constants.EPayloadType.SystemReset:
                case Constants.EPayloadType.ResetItems:
                    // These payloads are handled locally and assembledPacket stays null, so
                    // nothing is forwarded from here.
                    HandleSystemDefaultOrReset(connectionString, devType, dataType, command.PayloadType);
                    break;
                case Constants.EPayloadType.Identify:
                    CIdentify identifyCmd = command as CIdentify;
                    // An Identify without a serial number gets one looked up in the VTable by
                    // device name. If the lookup is also blank, the command is dropped. A command
                    // that already has a serial is forwarded as is, and a payload that is not a
                    // CIdentify is dropped.
                    if ((identifyCmd != null) && String.IsNullOrWhiteSpace(identifyCmd.SerialNumber))
                    {
                        identifyCmd.SerialNumber = StackContextUtils.GetDeviceSerialNumberForName(VTable, identifyCmd.DeviceName);
                        if (String.IsNullOrWhiteSpace(identifyCmd.SerialNumber))
                            break;
                        assembledPacket = identifyCmd;
                    }
                    else if( identifyCmd != null )
                    {
                        assembledPacket = identifyCmd;
                    }
                            
                    break;
                default:
                    if ((Constants.EPayloadType)THROTTLE_AMOUNT == command.PayloadType)
                        break;

                    // By default send up whatever message came in
                    _logger.Debug( "[EPADeviceHandler][ProcessReceivedPacket] Received a {0} message of {1} passing message through NOT handling.", dataType, command.PayloadType);
                    // Payload types without a case are forwarded unchanged.
                    assembledPacket = command;
                    break;
            }
            
            if (null != assembledPacket)
                SendDataUpStack(connectionString, devType, status, dataType,assembledPacket);
        }

        /// <summary>
        /// Always returns the command unchanged for forwarding. When LogSetCommand is on, it first
        /// logs the decoded set command.
        /// </summary>
        private IRCommand HandleSetValue(CSetValue setValue)
        {
            if (_settings.LogSetCommand)
                _logger.Info(HandlerUtils.HandlerUtils.DecodeSetValueCmd(setValue,0));
            return setValue;
        }

        /// <summary>
        /// Stack-changed notices are swallowed while disconnecting, saving the VTable or reading
        /// all settings, the states in which the handler itself is changing the stack. In any other
        /// state the notice is forwarded.
        /// </summary>
        private IRCommand HandleStackChanged(IRCommand packet)
        {
            _logger.Debug( string.Format("[EPADeviceHandler][HandleStackChanged] Current state is {0}", _handlerContext.CurrentState));
            if (_handlerContext.CurrentState == StackState.DeviceDisconnecting ||
                _handlerContext.CurrentState == StackState.VTSaving ||
                _handlerContext.CurrentState == StackState.DeviceReadingAllSettings)
            {
                return null;
            }
            return packet;

        }

        /// <summary>
        /// This function will process all of the commands that
        /// came in from the version commands
        /// </summary>
        /// <param name="connStr">The connection string where the data came from</param>
        /// <param name="cVersionCmd">The version command extracted from the byte stream</param>
        /// <returns>The G100 installer version of the firmware version command</returns>
        private IRCommand HandleVersionReply(string connStr, CVersionCmd cVersionCmd)
        {
            if (cVersionCmd == null)
                return null;

            // Stacks at major 4 or higher get the raw version packet raised through
            // DataReceived_S. This happens before the success check, so failed replies are raised
            // too.
            if (_handlerContext.StackEPAVersion.Major >= 4)
            {
                if(DataReceived_S != null)
                    DataReceived_S(_handlerContext.StackAddress, C1LocatorCommon.EDeviceType.HCU, DataTunnelCommon.EStatusValue.Success, DataTunnelCommon.EDataType.Command, cVersionCmd.GetPacketData());
            }


            if (!cVersionCmd.SuccessStatus)
                return null;

            // Replies are aggregated only while the counter reports a positive aggregate. A reply
            // whose device type is neither Device nor Beamformer is still saved but counts toward
            // neither operation.
            if (_handlerContext.FWVersionCounter.AggregateReceived() > 0)
            {
                if (cVersionCmd.DeviceType == (byte) Device.DEVICE_TYPE.Device)
                {
                    _handlerContext.FWVersionCounter.CountOperationReply(DEVICE_FIRMWARE_VERSION);
                }
                else if (cVersionCmd.DeviceType == (byte) Device.DEVICE_TYPE.Beamformer)
                    _handlerContext.FWVersionCounter.CountOperationReply(BEAMFORMER_FIRMWARE_VERSION);

                // The saved list is shared with other queue workers, so additions are locked.
                lock (_handlerContext.SavedVersionCmds)
                    _handlerContext.SavedVersionCmds.Add(cVersionCmd);

                //The reply that we want to send back up stack
                if (_handlerContext.FWVersionCounter.AggregateReceived() == 0)
                {
                    // Only the reply that brings the aggregate to zero returns the combined result
                    // from ProcessVersionCmds. Every earlier reply returns null and is not
                    // forwarded.
                    return _handlerContext.ProcessVersionCmds();
                }
            }
            return null;
        }

        /// <summary>
        /// Completes a connection attempt from live values. It does nothing unless the state is
        /// DeviceConnecting and GetVTable accepts the data, so a late or repeated reply cannot
        /// connect twice.
        /// </summary>
        private void ConnectionSuccess(IEnumerable<RmrProtocol_V10.C1Packet.SPacket> liveValues)
        {
            if (_handlerContext.CurrentState != StackState.DeviceConnecting)
                return;

            if (!GetVTable(liveValues))
                return;

            CleanupOperationalTimeout(ConnectionTimeoutElapsed);
            // The connection timeout is cancelled before the state changes, so
            // ConnectionTimeoutElapsed cannot fire against a connection that has already
            // succeeded.
            _handlerContext.ChangeState(StackState.DeviceConnected,false);
            _handlerContext.SetVTable(VTable);

            ReportProgress(ProgressEvents.ConnectDevice);
            ReportProgress(ProgressEvents.ExtractedVTable);

            _handlerContext.ConnectionCounter.ClearAndAddCounter(VBOX_REQUEST_MSG, 0);

            // Builds the success reply from the stored credentials and the command port derived
            // from the stack address. It is sent only when someone is subscribed to
            // DataReceived_S.
            CConnect conCmd = new CConnect
            {
                SuccessStatus = true,
                Connection = new CConnection
                {
                    UsrName = _handlerContext.Credentials.UserName,
                    Password = _handlerContext.Credentials.Password,
                    CommandPort = StackContextUtils.GetCommandPort(_handlerContext.StackAddress),
                    SuccessStatus = true,
                },
            };
            if( DataReceived_S != null )
                SendDataUpStack(_handlerContext.StackAddress, C1LocatorCommon.EDeviceType.HCU, DataTunnelCommon.EStatusValue.Success, DataTunnelCommon.EDataType.Command, conCmd);
            // Stacks below major 4 are asked for firmware versions explicitly once connected.
            if (_handlerContext.StackEPAVersion.Major < 4)
                SendFWVersionRequests(_handlerContext.StackAddress);
        }

        /// <summary>
        /// Ends a connection attempt. Setting DeviceDisconnected first makes the receive guards
        /// reject any further incoming traffic while the failure CConnect, carrying the error
        /// code's description, is sent and the device is disconnected.
        /// </summary>
        private void ConnectionFailure(CmnHandlerErrorCodes errorcode)
        {
            _handlerContext.ChangeState(StackState.DeviceDisconnected,false);
            CleanupOperationalTimeout(ConnectionTimeoutElapsed);

            CConnect conCmd = new CConnect
            {
                SuccessStatus = false,
                Connection = new CConnection() { SuccessStatus = false, CommandPort = 0 },
                Message = errorcode.GetDescription()

            };
            _logger.Info(String.Format("[EPADeviceHandler][ConnectionFailure] {0} -- {1}.", errorcode, conCmd.Message));
            SendDataUpStack(_handlerContext.StackAddress, C1LocatorCommon.EDeviceType.HCU, DataTunnelCommon.EStatusValue.Success, DataTunnelCommon.EDataType.Command, conCmd);
            DisconnectFromDevice(_handlerContext.StackAddress);
            ReportProgress(ProgressEvents.ConnectDevice);
        }

        /// <summary>
        /// Handles a system-file reply in two phases, and only in VTReadingSolutionFile; in any
        /// other state nothing is forwarded. A name containing SWCON_DIR is a project listing, from
        /// which the first project is requested. Any other name is the solution itself, which
        /// becomes a system config to forward.
        /// </summary>
        private IRCommand HandleGetSystemFile(string connectionString, CGetSystemFileCmd getSysFileCmd)
        {
            IRCommand packet = null;

            if (_handlerContext.CurrentState != StackState.VTReadingSolutionFile)
            {
                return packet;
            }

            if (getSysFileCmd.SuccessStatus)
            {
                if (getSysFileCmd.BinaryFilename.IfContains(SWCON_DIR))
                {
                    var tempDirectory = _connTempDir.CreateTempDirectory();
                    var swconFile = TranferFileFromDevice(connectionString, tempDirectory, getSysFileCmd.BinaryFilename);
                    IList<string> fileNames = GetFileNames(ExtractFileData(Path.Combine(tempDirectory, swconFile)));
                    // An empty or unreadable listing means the stack holds no project. A "NO SDF"
                    // failure reply is forwarded and the solution read ends.
                    if (fileNames != null && (fileNames.Count() > 0))
                    {
                        // The lock and _getProjectReply allow only one project request per
                        // connection, even when listing replies arrive on several workers. The
                        // flag is cleared on each successful connect reply.
                        lock (getProjectLock)
                        {
                            if (_getProjectReply)
                                return null;
                            else
                                _getProjectReply = true;
                            // Only the first listed project is requested; the reply to that
                            // request arrives later through the upload path, so nothing is
                            // forwarded now.
                            string fileToRetrieve = fileNames.FirstOrDefault();
                            _logger.Info("[EPADeviceHandler][HandleGetSystemFile] Requesting " + fileToRetrieve + " project from the stack.");
                            CGetSystemFileCmd requestCmd = new CGetSystemFileCmd();
                            requestCmd.BinaryFilename = fileToRetrieve;
                            SendEPAUpload(_handlerContext.StackAddress, StackContextUtils.GetProxyDeviceName(VTable, _handlerContext.DiscoveryData), VelviRix.EPAT2RoomR.EUploadDownloadFileTypes.SDFOfflineImmediateMode,
                                    fileToRetrieve);
                            packet = null;
                        }
                    }
                    else
                    {
                        _logger.Info("[EPADeviceHandler][HandleGetSystemFile] There is NOT a SDF to retrieve from the stack.");
                        CGetSystemFileCmd replyCmd = new CGetSystemFileCmd { SuccessStatus = false, Message = "NO SDF" };
                        packet = replyCmd;
                        CleanupOperationalTimeout(GetProjectCmdTimeoutElapsed);
                        ReportProgress(ProgressEvents.ConnectingDeviceFailure);
                        _handlerContext.ChangeState();
                        RequestNetworkInfo();
                    }
                    TempDirectoryMgr.RemoveTempDirectory(tempDirectory);
                }
                else
                {

                    // A successful reply with a blank file name is treated as a failed solution
                    // request: the timeout is cancelled and the state changed.
                    if (String.IsNullOrWhiteSpace(getSysFileCmd.BinaryFilename))
                    {
                        _logger.Error("[EPADeviceHandler][HandleGetSystemFile] Solution file request failed");
                        getSysFileCmd.Message = String.Format("Request of the solution file from {0} failed.", connectionString);
                        CleanupOperationalTimeout(GetProjectCmdTimeoutElapsed);
                        ReportProgress(ProgressEvents.ExtractedSolution);
                        _handlerContext.ChangeState();
                    }
                    else
                    {
                        var solutionDirectory = _connTempDir.CreateTempDirectory();
                        var solution = TranferFileFromDevice(connectionString, solutionDirectory, getSysFileCmd.BinaryFilename);
                        if (String.IsNullOrWhiteSpace(solution))
                        {
                            _logger.Error("[EPADeviceHandler][HandleGetSystemFile] Transfer of solution file {0} has failed from {1}", getSysFileCmd.BinaryFilename, connectionString);
                            ReportProgress(ProgressEvents.ExtractedSolution);
                        }
                        else
                        {
                            try
                            {
                                // Any exception from building the config is logged, and packet
                                // then stays null, so nothing is forwarded for this solution.
                                HandlerUtils.FileOperations.WrapSharingViolations(() => packet = CreateSystemConfigFromFile(solution));
                            }
                            catch (Exception exception)
                            {
                                LoggerService.GetLogger().Error("[EPADeviceHandler][HandleGetSystemFile] Error {0} ",exception);
                            }
                        }


                        // Timeout cleanup, progress, temp-directory removal and the state change
                        // run whether or not the transfer produced a file.
                        CleanupOperationalTimeout(GetProjectCmdTimeoutElapsed);
                        ReportProgress(ProgressEvents.ExtractedSolution);
                        HandlerUtils.TempDirectoryMgr.RemoveTempDirectory(solutionDirectory);
                        _handlerContext.ChangeState();
                    }

                    // Network information is requested once the solution phase is over, whatever
                    // its result.
                    RequestNetworkInfo();
                }
            }
            else
            {
                CleanupOperationalTimeout(GetProjectCmdTimeoutElapsed);
                // A failed reply is forwarded unchanged after the read is ended.
                packet = getSysFileCmd;
                _logger.Warn( "[EPADeviceHandler][ProcessReceivedPacket] Failed to retrieve the solution file from the stack");
                ReportProgress(ProgressEvents.ConnectingDeviceFailure);
                _handlerContext.ChangeState();
                RequestNetworkInfo();
            }

            return packet;

        }

        /// <summary>
        /// Asks each VTable device for its network information unless this has already been
        /// processed. Devices with no version are skipped.
        /// </summary>
        private void RequestNetworkInfo()
        {
            if (_handlerContext.ProcessedNetworkInfo)
                return;

            var mostUnderstandedVersionCounter = VTable.VTableDevice.Select(r => r.Version)
                             .OrderBy(r => r).FirstOrDefault();

            if (null != mostUnderstandedVersionCounter)
                mostUnderstandedVersionCounter.StartsWith(DOES_NOT_SUPPORT_NETWORKINFO);

            _logger.Debug( "[EPADeviceHandler][RequestNetworkInfo] Enter");
            _handlerContext.LiveValuesCounter.ClearCounters();
            foreach (var dev in VTable.VTableDevice)
            {
                if (string.IsNullOrWhiteSpace(dev.Version))
                {
                    _logger.Warn( "[EPADeviceHandler][RequestNetworkInfo] Can Not Ask {0} for IP info - bad version ", dev.SerialNumber);
                    continue;
                }

                Version ver = null;
                try
                {
                    var regex = new Regex(@"(?:(\d+)\.)?(?:(\d+)\.)?(?:(\d+)\.\d+)");

                    var value = regex.Match(dev.Version).Value;
                    ver = new Version(value);
                }
                catch (Exception)
                {
                    // Any version that cannot be parsed falls back to the stack's own version, so
                    // the device is judged by the stack's major.
                    ver = _handlerContext.StackEPAVersion;
                    
                }

                // A request is sent for device type 60021 regardless of version, and otherwise
                // only when the exact version string is not in badVersionIpIssue and its major is
                // 4 or higher.
                if (60021 == dev.DeviceType || (!badVersionIpIssue.Contains(dev.Version) && ver.Major >= 4))
                {
                    SendNetworkInfoRequest(_handlerContext.StackAddress, dev.Name);
                }
            }
            _logger.Debug( "[EPADeviceHandler][RequestNetworkInfo] Exit");
        }
        #endregion
    }
}
