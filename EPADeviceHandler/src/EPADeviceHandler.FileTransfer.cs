/*
 * Handles the replies the stack sends for file-transfer commands, choosing a path by the success
 * flag, the file type and the name of the transferred file. On success, a file coming from the
 * device is first pulled into the connection's temporary directory. The reply then goes to one of
 * four flows: the system-file push, the connection-time vbox table and PLink device exchange
 * (HandlePLinkDevicesFiles), the Dante label collection, or the network info collection
 * (HandleNetworkInfoFile and TranslateNetworkInfo). These flows share reply counters in
 * _handlerContext and _pushDataContext, and the final step runs only when the matching counts
 * report zero. Paths that finish change the handler state, cancel their operational timeout and
 * clear the contexts they used, and GetVTable takes the VTable command out of translated live
 * values.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Timers;
using Common.Converters;
using static Common.Utahsystem;
using VelviRix;
using FileUpConvert;
using HandlerUtils;
using Slf;
using static BrilaTor.DataTunnelCommon;
using EDataType = BrilaTor.DataTunnelCommon.EDataType;
using static CalsaFen.C1LocatorCommon;
using EDeviceType = CalsaFen.C1LocatorCommon.EDeviceType;
using static VelviRix.EPAT2RoomR;
using LumenWorks.Framework.IO.Csv;
using RmrProtocol_V10;
using BrilaTor;


namespace EPADeviceHandler
{
    public partial class EPADeviceHandler : IAMDeviceFamilyHandler, IConversionDataTunnel, IDataTunnelExtension, ISendCollectionOfLiveValues, IRequestExternalNamespace, ISerializeTranslation, IDisposable, IProgressProvider, IHaveIRCommandReceive, IDataTunnelDiscoveredDataExtention
    {
        /// <summary>
        /// Returns a command for the caller to send back, or null. Several branches send their
        /// result themselves through SendDataUpStack or LiveDataReceive and leave the return value
        /// null. connStr is the connection the reply belongs to and is passed on to the helpers
        /// that send data up.
        /// </summary>
        private IRCommand HandleFileTransfer(string connStr, CTransferFile cTransferFile)
        {
            // Stays null unless a branch builds a reply, so unmatched types and names end with
            // nothing to send back.
            IRCommand reply = null;
            // Filled by the branches that translate the temporary directory, and passed by ref to
            // the helpers so they can fill it too.
            List<C1Packet.SPacket> liveValues = null;

            // Handle case if below received because TCPClientDevice handler client is NULL
            if (cTransferFile == null && _handlerContext.CurrentState == StackState.ConnectingToStack)
            {
                // While connecting, a missing transfer object ends the connect attempt with the
                // send-failure code instead of being ignored.
                ConnectionFailure(CmnHandlerErrorCodes.AmConnectionConnectingSendFailed);
                return reply;
            }

            // In any other state a missing transfer object is dropped with a null reply.
            if (cTransferFile == null)
            {
                return reply;
            }

            // Successful transfers are handled here; failed ones take the else branch further
            // down, where no file is pulled.
            if (cTransferFile.SuccessStatus)
            {
                _logger.Debug("[EPADeviceHandler][HandleFileTransfer] Received FileTransfer command reply {0} of type {1}.",
                    cTransferFile.Name, (EUploadDownloadFileTypes)cTransferFile.FileType);
                // Files pulled from the device land in this directory, and
                // TranslateLiveValuesToSPacket later reads from the same directory.
                var directory = _connTempDir.ConnectionDirName;
                string transferredFile = cTransferFile.Name;
                // For a transfer from the device, transferredFile is replaced by whatever
                // TranferFileFromDevice returns, and later branches treat a blank result as a
                // failed pull. For transfers to the device the name is kept as received.
                if (!cTransferFile.ToDevice)
                {
                    transferredFile = TranferFileFromDevice(connStr, directory, cTransferFile.Name);
                }
                // On success, firmware, RMD link devices, RoomR V2 updates and unknown types do
                // nothing and return null.
                switch ((EUploadDownloadFileTypes)cTransferFile.FileType)
                {
                    case EUploadDownloadFileTypes.UDFT_FIRMWARE:
                        break;

                    // A success reply counts toward the push only when its name matches the
                    // archive being pushed and a push context exists.
                    case EUploadDownloadFileTypes.UDFT_SYSTEM_FILE: // case 2
                        if (_pushDataContext != null &&
                            (cTransferFile.Name == Path.GetFileName(_pushDataContext.CsvArchiveName)) &&
                            cTransferFile.SuccessStatus)
                        {
                            _logger.Debug("[EPADeviceHandler][HandleFileTransfer] Successfully transferred file {0} of type {1} to the stack.",
                                cTransferFile.Name, (EUploadDownloadFileTypes)cTransferFile.FileType);
                            // The logged count is the number of available devices minus what
                            // ReportOn returns for system files, and it is taken before this reply
                            // is counted.
                            _logger.Debug("[EPADeviceHandler][HandleFileTransfer] waiting for {0} replies for file {1} from the stack.",
                                        StackContextUtils.GetDeviceAvailableCount(VTable) - _pushDataContext.ToDeviceTracking.ReportOn(EUploadDownloadFileTypes.UDFT_SYSTEM_FILE),
                                        cTransferFile.Name);
                            // The reply is counted first, and only when ReportOn then returns zero
                            // does the push move on. Any other value just logs how many replies
                            // are still outstanding.
                            _pushDataContext.ToDeviceTracking.CountOperationReply(EUploadDownloadFileTypes
                                .UDFT_SYSTEM_FILE);
                            if (_pushDataContext.ToDeviceTracking.ReportOn(EUploadDownloadFileTypes
                                .UDFT_SYSTEM_FILE) == 0)
                            {
                                // The CSV push timeout is cancelled before PushSDF_Step3 runs, so
                                // it cannot fire once every reply has arrived.
                                CleanupOperationalTimeout(CSVPushNotifyTimeout);
                                PushSDF_Step3();
                            }
                            else
                            {
                                _logger.Debug("[EPADeviceHandler][HandleFileTransfer] got a reply for file {0} from the stack have {1} replies to get.",
                                        cTransferFile.Name,
                                        _pushDataContext.ToDeviceTracking.ReportOn(EUploadDownloadFileTypes
                                            .UDFT_SYSTEM_FILE));
                            }
                        }
                        else if( StackState.PushingSDFFile == _handlerContext.CurrentState)
                        {
                            // A matching-type success during a push that doesn't match the archive
                            // or context is treated as a failed push. The steps are to build the
                            // failure, report progress, remove the push context, change state, and
                            // only then send the failure up.
                            _logger.Error("[EPADeviceHandler][HandleFileTransfer] Failed to Push the file {0}.",
                                cTransferFile.Name);
                            var failure = PushSDF_Failure("File Transfer failure",
                                $"Failed to transfer file {cTransferFile.Name}.", CmnHandlerErrorCodes.None);
                            ReportProgress(ProgressEvents.SDFActivationFailure);
                            // Clean up temporary directory
                            if (_pushDataContext != null)
                            {
                                CleanupPushContext(_pushDataContext);
                            }
                            _handlerContext.ChangeState();
                            // The failure goes up as data with a Successful status, and the method
                            // returns null so nothing else is sent.
                            SendDataUpStack(connStr, EDeviceType.Tp2Rmr, EStatusValue.Successful, EDataType.Reply, failure);
                            reply = null;
                        }
                        break;

                    // Live values and RoomR V3 replies share one case and are told apart by which
                    // request name the file name contains. The checks run in order and the first
                    // match wins.
                    case EUploadDownloadFileTypes.UDFT_LIVE_VALUES:
                    case EUploadDownloadFileTypes.UDFT_ROOMRV3_UPDATE:
                        var devicesFound = StackContextUtils.GetDeviceAvailableCount(VTable);
                        // danteCount is used here only for the received count logged when a Dante
                        // reply is counted.
                        int danteCount = StackContextUtils.DanteDeviceCount(VTable,
                            _handlerContext.StackEPAVersion);
                        // The vbox table is taken once. When _haveVBoxTable is already set, a vbox
                        // reply skips this branch and is checked against the later names instead.
                        if (cTransferFile.Name.IfContains(VBOX_REQUEST_MSG) && !_haveVBoxTable)
                        {
                            // A blank pulled file means the table never arrived, so the connection
                            // fails and the method returns null.
                            if (string.IsNullOrWhiteSpace(transferredFile))
                            {
                                ConnectionFailure(CmnHandlerErrorCodes.AmConnectionConnectingSendFailed);
                                break;
                            }
                            _logger.Debug("[EPADeviceHandler][HandleFileTransfer] Received vbox table setting true.");

                            _haveVBoxTable = true;
                            // Counting the vbox reply in ConnectionCounter is what lets
                            // HandlePLinkDevicesFiles see when every connection-time file has
                            // arrived.
                            _handlerContext.ConnectionCounter.CountOperationReply(VBOX_REQUEST_MSG);    // remove vboxtable from the list
                            liveValues = TranslateLiveValuesToSPacket(_connTempDir.ConnectionDirName);
                            // The next step is the PLink device request, whose replies come back
                            // through HandlePLinkDevicesFiles.
                            SendPLinkRequest(connStr);
                            reply = null;
                        } 
                        else if (cTransferFile.Name.IfContains(LIVE_PLINKDEVICES_REQUEST))
                        {
                            // The helper may replace liveValues through the ref, but this method's
                            // reply stays null on this path.
                            HandlePLinkDevicesFiles(connStr, ref liveValues, transferredFile);
                        }
                        else if (cTransferFile.Name.IfContains(DANTE_REQUEST_MSG) && StackContextUtils.HasDanteDevices(VTable, _handlerContext.StackEPAVersion))
                        {
                            // Dante label replies are ignored unless live values are being
                            // requested or Dante devices are being discovered.
                            if ((_handlerContext.CurrentState != StackState.SendingLiveValuesRequest) &&
                                (_handlerContext.CurrentState != StackState.DanteDeviceDiscovery))
                            {
                                break;
                            }
                            // A blank pulled Dante file ends the whole session. A failed
                            // CGetLiveValues carrying the connection-error text is sent up, the
                            // device is disconnected, the state moves to DisconnectingFromStack
                            // and the connection timeout is cancelled.
                            if (string.IsNullOrWhiteSpace(transferredFile))
                            {
                                var result = new CGetLiveValues
                                {
                                    SuccessStatus = false,
                                    Message = EnumDescription.GetDescription(CmnHandlerErrorCodes.AmConnectionError)
                                };
                                SendDataUpStack(connStr, EDeviceType.Tp2Rmr, EStatusValue.Successful, EDataType.Reply, result);
                                DisconnectFromDevice(_handlerContext.StackAddress);
                                _handlerContext.ChangeState(StackState.DisconnectingFromStack, false);
                                CleanupOperationalTimeout(ConnectionTimeoutElapsed);
                                reply = null;
                                _logger.Error("[EPADeviceHandler][HandleFileTransfer] Failed to transfer {0}", cTransferFile.Name);
                            }
                            else
                            {
                                // The received figure is danteCount minus the remaining count. For
                                // example, danteCount 4 and waitingCount 1 logs 3 received and 1
                                // more to wait for.
                                _handlerContext.LiveValuesCounter.CountOperationReply(DANTE_REQUEST_MSG);
                                var waitingCount = _handlerContext.LiveValuesCounter.ReportOn(DANTE_REQUEST_MSG);
                                _logger.Info("[EPADeviceHandler][HandleFileTransfer] RECEIVED {0} DANTE LABEL REPLIES waiting for {1} more replies", (danteCount - waitingCount), waitingCount);
                                // Translation waits until both the Dante labels and the live
                                // directory archive have no outstanding replies, so it reads the
                                // directory once every expected file is present.
                                if( (waitingCount == 0) &&
                                    (_handlerContext.LiveValuesCounter.ReportOn(LIVE_DIR_TGZ) == 0))
                                {
                                    // Translation reads every file in the connection's temporary
                                    // directory, not just the file that has just arrived.
                                    liveValues = TranslateLiveValuesToSPacket(_connTempDir.ConnectionDirName);
                                    // Filter out CCI pairing bits.  These will not be consumed by cbManager for our purposes.
                                    // The control app will create its own controller bits as needed.
                                    liveValues = FilterLiveValues(liveValues);
                                    // An empty list after filtering gives a failed reply. Both
                                    // outcomes change state, cancel the live-values timeout and
                                    // clear the live-value contexts, so the request is finished
                                    // either way.
                                    if (liveValues.Count > 0)
                                    {
                                        _logger.Info("[EPADeviceHandler][HandleFileTransfer] Processed live value files resulting in {0} values.", liveValues.Count);
                                        if (LiveDataReceive != null)
                                        {
                                            // The values are decoded before LiveDataReceive gets
                                            // the list, and they are tagged Requested rather than
                                            // Connection.
                                            DecodeLiveValues(liveValues);
                                            LiveDataReceive(
                                                _handlerContext.StackAddress,
                                                EDeviceType.Tp2Rmr,
                                                EStatusValue.Successful,
                                                EDataType.Reply,
                                                liveValues,
                                                LiveValuesType.Requested);
                                        }
                                        else
                                        {
                                            _logger.Debug("[EPADeviceHandler][HandleFileTransfer] LiveDataReceive delegate BAD!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!");
                                        }
                                        // The success reply is returned whether or not the
                                        // delegate was set, since only the forwarding of values
                                        // depends on it.
                                        reply = new CGetLiveValues {SuccessStatus = true};
                                        ReportProgress(ProgressEvents.PCQLoadLiveValuesSuccess);
                                        _handlerContext.ChangeState();
                                        CleanupOperationalTimeout(LiveValuesRequestTimeoutElapsed);
                                        CleanUpLiveValuesContexts();
			                            _logger.Info("[EPADeviceHandler][HandleFileTransfer] Successfully processed Live values.");
                                    }
                                    else
                                    {
                                        _logger.Error("[EPADeviceHandler][HandleFileTransfer] FAILED to translate live values");
                                        reply = new CGetLiveValues {SuccessStatus = false};
                                        ReportProgress(ProgressEvents.PCQLoadLiveValuesSuccess);
                                        _handlerContext.ChangeState();
                                        CleanupOperationalTimeout(LiveValuesRequestTimeoutElapsed);
                                        CleanUpLiveValuesContexts();
                                    }

                                }
                            }
                            // The Dante branch returns directly. The reply is null while Dante or
                            // archive replies are still outstanding.
                            return reply;
                        }
                        else if (cTransferFile.Name.IfContains(NETWORK_REQUEST_MSG))
                        {
                            // The network helper counts the reply and may translate, but always
                            // returns null.
                            reply = HandleNetworkInfoFile(ref liveValues, transferredFile);
                        }
                        break;
                    case EUploadDownloadFileTypes.UDFT_RMDLINKDEVICES:
                        break;
                    case EUploadDownloadFileTypes.UDFT_ROOMRV2_UPDATE:
                        break;
                    default:
                        break;
                }
            }
            else
            {
                // Failed transfers pull no file. Handling depends on the type and, for RoomR V3,
                // on which request name the file name contains.
                switch ((EUploadDownloadFileTypes)cTransferFile.FileType)
                {
                    case EUploadDownloadFileTypes.UDFT_SYSTEM_FILE:
                    case EUploadDownloadFileTypes.UDFT_SYSTEM_FILE_RECALL:
                        // A system-file or recall failure only produces a failure reply when a
                        // push context exists, and it is returned to the caller rather than sent
                        // up here.
                        if (_pushDataContext != null)
                        {
                            _logger.Error("[EPADeviceHandler][HandleFileTransfer] Failed to Transfer the file {0}.", cTransferFile.Name);
                            reply = PushSDF_Failure(cTransferFile.Name, cTransferFile.Message,
                                CmnHandlerErrorCodes.None);
                        }
                        break;
                    case EUploadDownloadFileTypes.UDFT_ROOMRV3_UPDATE:
                        // A failed vbox transfer is handled only while connecting, or while
                        // pushing without a table; in any other state it leaves the reply null.
                        if (cTransferFile.Name.IfContains(VBOX_REQUEST_MSG))
                        {
                            if (_handlerContext.CurrentState == StackState.ConnectingToStack)
                            {
                                CleanupOperationalTimeout(ConnectionTimeoutElapsed);
                                ReportProgress(ProgressEvents.RetrieveSerializationTranslationsSuccess);
                                _handlerContext.ChangeState();
                                // The failed connect reply carries the stored user name and
                                // password with CommandPort set to 0, and its message names the
                                // missing translation tables.
                                reply = new CConnect
                                {
                                    SuccessStatus = false,
                                    Connection = new CConnection
                                    {
                                        SuccessStatus = false,
                                        UsrName = _handlerContext.Credentials.UserName,
                                        Password = _handlerContext.Credentials.Password,
                                        CommandPort = 0
                                    },
                                    Message = "Failed to get translation tables."
                                };
                                _logger.Error(
                                    "[EPADeviceHandler][HandleFileTransfer] file Transfer command failed for file {0} Reason {1}.",
                                    cTransferFile.Name, cTransferFile.Message);
                            }
                            else if (_handlerContext.CurrentState == StackState.PushingSDFFile &&
                                     _haveVBoxTable == false)
                            {
                                // failed to transfer vbox table
                                CleanupOperationalTimeout(PushActivationTimeoutElapsed);
                                ReportProgress(ProgressEvents.SDFActivationFailure);
                                // Clean up temporary directory
                                CleanupPushContext(_pushDataContext);
                                // The push timeout, progress report, context cleanup and state
                                // change all happen before the failure reply is built and
                                // returned.
                                _handlerContext.ChangeState();
                                _logger.Error("[EPADeviceHandler][HandleFileTransfer] Failed to Transfer the file {0}.", cTransferFile.Name);
                                reply = PushSDF_Failure(cTransferFile.Name, cTransferFile.Message, CmnHandlerErrorCodes.None);
                            }
                        }
                        else if (cTransferFile.Name.IfContains(DANTE_REQUEST_MSG))
                        {
                            // A NOT_THIS_DEVICE message is counted as a finished Dante reply
                            // rather than a failure, so devices without Dante labels don't hold up
                            // the wait.
                            if (cTransferFile.Message.IfContains(NOT_THIS_DEVICE))
                            {
                                _handlerContext.LiveValuesCounter.CountOperationReply(DANTE_REQUEST_MSG);
                                reply = null;
                                // When this was the last outstanding Dante and archive reply and
                                // the state still matches, the live values are finished the same
                                // way as on the success path.
                                if ((_handlerContext.LiveValuesCounter.ReportOn(DANTE_REQUEST_MSG) == 0) &&
                                    (_handlerContext.LiveValuesCounter.ReportOn(LIVE_DIR_TGZ) == 0) &&
                                    ((_handlerContext.CurrentState == StackState.SendingLiveValuesRequest) ||
                                     (_handlerContext.CurrentState == StackState.DanteDeviceDiscovery)))
                                {
                                    liveValues = TranslateLiveValuesToSPacket(_connTempDir.ConnectionDirName);
                                    liveValues = FilterLiveValues(liveValues);
                                    if (liveValues.Count > 0 && LiveDataReceive != null)
                                    {
                                        DecodeLiveValues(liveValues);
                                        LiveDataReceive(_handlerContext.StackAddress, EDeviceType.Tp2Rmr, EStatusValue.Successful,
                                            EDataType.Reply, liveValues, LiveValuesType.Requested);
                                    }
                                    // SuccessStatus is true only when values survived filtering.
                                    // Values are forwarded only when the list is non-empty and
                                    // LiveDataReceive is set.
                                    reply = new CGetLiveValues {SuccessStatus = liveValues.Count > 0};
                                    ReportProgress(ProgressEvents.PCQLoadLiveValuesSuccess);
                                    _handlerContext.ChangeState();
                                    CleanupOperationalTimeout(LiveValuesRequestTimeoutElapsed);
                                    CleanUpLiveValuesContexts();
                                }
                            }
                            else
                            {
                                // Any other Dante failure abandons the whole live-values request
                                // with a failed reply, a state change and cleanup.
                                _logger.Error("[EPADeviceHandler][HandleFileTransfer] file Transfer command failed for file {0} Reason {1}.",
                                    cTransferFile.Name, cTransferFile.Message);
                                reply = new CGetLiveValues
                                {
                                    SuccessStatus = false
                                };
                                ReportProgress(ProgressEvents.PCQLoadLiveValuesSuccess);
                                _handlerContext.ChangeState();
                                CleanupOperationalTimeout(LiveValuesRequestTimeoutElapsed);
                                CleanUpLiveValuesContexts();
                            }
                        }
                        else if (cTransferFile.Name.IfContains(LIVE_DIR_TGZ))
                        {
                            // A failed live directory archive abandons the live-values request in
                            // the same way as a Dante failure.
                            _logger.Error("[EPADeviceHandler][HandleFileTransfer] file Transfer command failed for file {0} Reason {1}.",
                                cTransferFile.Name, cTransferFile.Message);
                            reply = new CGetLiveValues
                            {
                                SuccessStatus = false
                            };
                            ReportProgress(ProgressEvents.PCQLoadLiveValuesSuccess);
                            _handlerContext.ChangeState();
                            CleanupOperationalTimeout(LiveValuesRequestTimeoutElapsed);
                            CleanUpLiveValuesContexts();
                        }
                        break;
                    case EUploadDownloadFileTypes.UDFT_FIRMWARE:
                    case EUploadDownloadFileTypes.UDFT_LIVE_VALUES:
                    case EUploadDownloadFileTypes.UDFT_RMDLINKDEVICES:
                    case EUploadDownloadFileTypes.UDFT_ROOMRV2_UPDATE:
                        // These types only log the failure and return null.
                        _logger.Error("[EPADeviceHandler][HandleFileTransfer] file Transfer command failed for file {0} Reason {1}.",
                            cTransferFile.Name, cTransferFile.Message);
                        break;
                    default:
                        break;
                }
            }
            return reply;
        }

        /// <summary>
        /// Counts one PLink device reply in ConnectionCounter. When AggregateReceived returns zero,
        /// it translates the temporary directory into liveValues, which reaches the caller through
        /// the ref, and finishes either the push or the connection. A blank pulled file fails the
        /// connection with the PLink pull failure code and counts nothing.
        /// </summary>
        private void HandlePLinkDevicesFiles(string connStr, ref List<C1Packet.SPacket> liveValues, string transferredFile)
        {
            if (string.IsNullOrWhiteSpace(transferredFile))
            {
                ConnectionFailure(CmnHandlerErrorCodes.PullPlinkDevicesFailure);
                return;
            }
            _logger.Info(string.Format("[EPADeviceHandler][HandleFileTransfer] Current state {0}",
                _handlerContext.CurrentState));
            _handlerContext.ConnectionCounter.CountOperationReply(LIVE_PLINKDEVICES_REQUEST);
                            // remove plinkdevices from the list
            _logger.Info(
                $"[EPADeviceHandler][HandleFileTransfer] WAITING FOR MORE...........HaveVBoxTable == {_handlerContext.ConnectionCounter.ReportOn(VBOX_REQUEST_MSG) == 0} // PLinkDevices.txt  replies to receive {_handlerContext.ConnectionCounter.ReportOn(LIVE_PLINKDEVICES_REQUEST)} / # expecting {StackContextUtils.GetDeviceAvailableCount(VTable)}.");
            _logger.Debug($"{_handlerContext.LogFileCounter}");
            // Zero means ConnectionCounter has nothing outstanding. Otherwise only the progress is
            // logged and the method waits for later replies.
            if (_handlerContext.ConnectionCounter.AggregateReceived() == 0)
            {
                liveValues = TranslateLiveValuesToSPacket(_connTempDir.ConnectionDirName);
                // In the push state, finishing sends the set-system-file command for the current
                // project up the stack and then advances the state.
                if (_handlerContext.CurrentState == StackState.PushingSDFFile)
                {
                    _logger.Debug(
                        "[EPADeviceHandler][HandleFileTransfer] Received vbox table setting true. In push state sending project {0} up.",
                        _handlerContext.ProjectName);
                    ReportProgress(ProgressEvents.SDFActivate);
                    _logger.Debug("[EPADeviceHandler][CleanupPushContext] Stop progress spinner");
                    SendDataUpStack(
                        connStr, EDeviceType.Tp2Rmr, EStatusValue.Successful, EDataType.Reply,
                        PushSDF_GenerateSetSystemFileCmd(_handlerContext.ProjectName));
                    _handlerContext?.ChangeState();
				}
                else if (_handlerContext.CurrentState == StackState.ConnectingToStack)
                {
                    _logger.Debug("[EPADeviceHandler][HandleFileTransfer] Received vbox table setting true. In Connecting state");
                    ReportProgress(ProgressEvents.RetrieveSerializationTranslationsSuccess);
                    // In the connecting state, success needs at least one translated value.
                    // ConnectionSuccess receives the values before they are sent up tagged
                    // Connection.
                    if (liveValues != null && liveValues.Count > 0)
                    {
                        ConnectionSuccess(liveValues);
                        if (LiveDataReceive != null && liveValues != null && liveValues.Count > 0)
                        {
                            _logger.Debug("[EPADeviceHandler][HandleFileTransfer]  Sending up live values");
                            LiveDataReceive(
                                connStr,
                                EDeviceType.Tp2Rmr,
                                EStatusValue.Successful,
                                EDataType.Reply,
                                liveValues,
                                LiveValuesType.Connection);
                        }
                    }
                    else
                    {
                        // Finishing the exchange with no live values fails the connection with the
                        // invalid-contents code.
                        _logger.Error(
                            "[EPADeviceHandler][HandleFileTransfer] Received vbox table and plinkdevices.txt. Received no live values connection failing.");
                        // no live values throw an error
                        ConnectionFailure(CmnHandlerErrorCodes.ServLiveRequestDirInvalidContents);
                    }
                }
            }
            else
            {
                _logger.Info(
                    $"[EPADeviceHandler][HandleFileTransfer] WAITING FOR MORE...........HaveVBoxTable == {_handlerContext.ConnectionCounter.ReportOn(VBOX_REQUEST_MSG) == 0} // PLinkDevices.txt  replies to receive {_handlerContext.ConnectionCounter.ReportOn(LIVE_PLINKDEVICES_REQUEST)} / # expecting {StackContextUtils.GetDeviceAvailableCount(VTable)}.");
                _logger.Debug($"{_handlerContext.ConnectionCounter}");
            }
        }

        /// <summary>
        /// Counts a network info reply and translates the network data once ReportOn for network
        /// requests returns zero. Always returns null. A blank file is only logged and is not
        /// counted, so it never brings the remaining count down.
        /// </summary>
        private IRCommand HandleNetworkInfoFile(ref List<C1Packet.SPacket> liveValues, string transferredFile)
        {
            IRCommand reply = null;
            _logger.Debug("[EPADeviceHandler][HandleNetworkInfoFile] Received Network File named: " + transferredFile);
            if (!string.IsNullOrWhiteSpace(transferredFile))
            {
                _logger.Info(string.Format("[EPADeviceHandler][HandleNetworkInfoFile] Current state Network.txt {0}",
                    _handlerContext.CurrentState));
                _handlerContext.LiveValuesCounter.CountOperationReply(NETWORK_REQUEST_MSG);

                var devicesFound = StackContextUtils.GetDeviceAvailableCount(VTable);
                var waitingCount = _handlerContext.LiveValuesCounter.ReportOn(NETWORK_REQUEST_MSG);
                // The received figure is the available device count minus the remaining count. For
                // example, 3 devices with 2 remaining logs 1 received and 2 more to wait for.
                _logger.Info("[EPADeviceHandler][HandleNetworkInfoFile] RECEIVED {0} NETWORK FILE REPLIES waiting for {1} more replies", (devicesFound - waitingCount), waitingCount);

                if (waitingCount == 0
                    && _handlerContext.LiveValuesCounter.ReportOn(NETWORK_REQUEST_MSG) == 0)
                {
                    TranslateNetworkInfo();
                }
            }
            else
            {
                _logger.Error("[EPADeviceHandler][HandleNetworkInfoFile] Failure to retrive network info file, there will be missing network information.");
            }
            _logger.Debug("[EPADeviceHandler][HandleNetworkInfoFile] Processed Network File");
            return(reply);
        }

        /// <summary>
        /// Translates every file in the temporary directory and passes the values to ProcessIPInfo
        /// to extract IP entries. Those entries are sent up only when the result is not null.
        /// </summary>
        private void TranslateNetworkInfo()
        {
            List<C1Packet.SPacket> liveValues = null;
            liveValues = TranslateLiveValuesToSPacket(_connTempDir.ConnectionDirName);

            if (liveValues.Count > 0)
            {
                _logger.Info("[EPADeviceHandler][TranslateNetworkInfo] Network.txt Processed live value files resulting in {0} values.", liveValues.Count);
                // Process the live values for the IP Address information.
                _logger.Debug("[EPADeviceHandler][TranslateNetworkInfo] Send Network IP Entries to app");
                var ipEntries = _handlerContext.ProcessIPInfo(liveValues);
                if (ipEntries != null)
                    SendDataUpStack(_handlerContext.StackAddress, EDeviceType.Tp2Rmr, EStatusValue.Successful, EDataType.Reply, ipEntries);
            
            }
            else
            {
                _logger.Error("[EPADeviceHandler][TranslateNetworkInfo] Translating network info files resulted in NO DATA!!");

            }

            // The state change and queued-request processing run whether or not translation
            // produced data, so the network step always finishes.
            _handlerContext.ChangeState();
            // Queued live value requests are processed only after the state has changed.
            ProcessQueuedLiveValueRequests();
        }


        /// <summary>
        /// Looks for a packet whose payload type is the VTable command and builds _currentVTable
        /// from the first one found, returning true. For null input or no such packet it returns
        /// false and leaves the current table untouched.
        /// </summary>
        private bool GetVTable(IEnumerable<C1Packet.SPacket> liveValues)
        {
            if (liveValues == null)
            {
                return false;
            }
            var v9packets = from p in liveValues where (p.Payload.Header.PayloadType ==
                                                        ((ushort) RmrProtocol_V10.Constants.EPayloadType.VTableCmd)) select p;
            if (v9packets.Any())
            {
                var cmd = new CVTableCmd();
                cmd.SetPacketData(v9packets.FirstOrDefault());
                _currentVTable = new CVTable(cmd.VTable);
                // The conversion tunnel gets the VTable property only when it exists, so it sees
                // the newly built table alongside this handler.
                if (_conversionDT != null)
                {
                    _conversionDT.VTable = VTable;
                }
                return true;
            }
            _logger.Debug("[EPADeviceHandler][GetVTable] ---  WARNING WARNING VTable is NULL!!  REPEAT VTable is NULL! WARNING WARNING ---");
            return false;
        }
    }
}
