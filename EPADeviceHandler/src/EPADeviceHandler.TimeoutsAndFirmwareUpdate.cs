/*
 * Runs the handler's timed device operations: collecting live values, fetching logs, asking for
 * Dante names and pushing firmware, plus the timer callbacks that abort them. Most operations move
 * the handler context into a busy state, send a packet through the conversion data tunnel or
 * SendEPAUpload, and some arm an operational timeout. When that timeout fires, its callback clears
 * the timer, restores the state with the parameterless ChangeState and pushes a failure result up
 * the stack to the touchscreen. Counters on the handler context hold how many device replies are
 * still expected. Live-value requests made while busy are queued and replayed by
 * ProcessQueuedLiveValueRequests.
 */
using BrilaTor;
using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Threading;
using HandlerUtils;
using RmrProtocol_V10;
using CalsaFen;
using Common.Converters;
using VelviRix;
using static BrilaTor.DataTunnelCommon;
using EDataType = BrilaTor.DataTunnelCommon.EDataType;
using SLF = Slf;
using System.Timers;
using RoomRSmartQ;
using static Common.Utahsystem;
using System.IO;
using EDeviceType = CalsaFen.C1LocatorCommon.EDeviceType;

namespace EPADeviceHandler
{
    public partial class EPADeviceHandler : IAMDeviceFamilyHandler, IConversionDataTunnel, IDataTunnelExtension,
        ISendCollectionOfLiveValues, IRequestExternalNamespace, ISerializeTranslation, IDisposable, IProgressProvider,
        IHaveIRCommandReceive, IDataTunnelDiscoveredDataExtention
    {
        /// <summary>
        /// Sends only when the state is IS_CONNECTED; any other state queues the request and
        /// returns QUEUED_MSG. When sending, it works in two passes over StackDeviceList: first a
        /// Dante name file request to each qualifying Dante device, then a live-values directory
        /// request to each qualifying device. A device qualifies when it is online and its name is
        /// in VTable. If the context has no project or no stack kernel, nothing is sent and ERROR
        /// comes back.
        /// </summary>
        private EStatusValue SendLiveValuesRequest(String connectionString)
        {
            // Stays ERROR when no request is sent, for example when StackDeviceList is empty.
            EStatusValue retVal = EStatusValue.ERROR;

            if (_handlerContext.CurrentState == StackState.IS_CONNECTED)
            {
                // Once the state has changed, a second call made before this one finishes sees a
                // state other than IS_CONNECTED and takes the queue branch instead of sending
                // again.
                _handlerContext.ChangeState(StackState.HANDLING_LIVE_VALUES);

                // Flush out the directory used for get live values.
                HandlerUtils.HandlerUtils.RemoveFilesByNameMaskInDirectory(_connTempDir.ConnectionDirName, LIVE_DIR_TGZ);

                // Earlier Dante name files are removed the same way, so both masks start from an
                // empty connection directory for this round.
                HandlerUtils.HandlerUtils.RemoveFilesByNameMaskInDirectory(_connTempDir.ConnectionDirName, DANTE_REQUEST_MSG);


                // Progress for the request is reported before any device is contacted, so it
                // appears even if the first send fails.
                ReportProgress(ProgressEvents.GET_LIVE_VALUES_REQUESTED);

                if (_handlerContext.HasProject && _handlerContext.StackKernel != null)
                {
                    // The first pass covers only Dante devices that are online and named in
                    // VTable, and it asks each one for a DEV_NET_INFO_FNAME_FILE_REQ upload stored
                    // under DANTE_REQUEST_MSG.
                    foreach (string danteDeviceName in _handlerContext.StackDeviceList.Where(device => StackContextUtils.IsDanteDevice(device.DeviceType)
                    && StackContextUtils.IsDeviceOnline(VTable, device) && StackContextUtils.IsDeviceNameInVTable(VTable, device.Name)).Select(d => d.Name))
                    {
                        _logger.Debug("[EPADeviceHandler][SendLiveValuesRequest] -- Requesting the {0} file from {1}", DANTE_REQUEST_MSG, danteDeviceName);
                        retVal = SendEPAUpload(connectionString, danteDeviceName, EPAT2RoomR.EUploadDownloadFileTypes.DEV_NET_INFO_FNAME_FILE_REQ, DANTE_REQUEST_MSG);
                        // Each Dante request adds one to the DANTE_REQUEST_MSG counter, which is
                        // logged at the end of the method.
                        _handlerContext.LiveValuesCounter.AddOperationRequest(DANTE_REQUEST_MSG);

                        // NOT_INITIALIZED counts as sent. Any other non-success status ends the
                        // whole operation: progress is marked complete, the state is reverted, and
                        // the status is returned without asking the remaining devices.
                        if (retVal != EStatusValue.SUCCESS && retVal != EStatusValue.NOT_INITIALIZED)
                        {
                            _logger.Error("[EPADeviceHandler][SendLiveValuesRequest] FAILED to send get live values command to {0} with error of {1}", connectionString, retVal.ToString());
                            ReportProgress(ProgressEvents.GET_LIVE_VALUES_COMPLETE);
                            _handlerContext.ChangeState();
                            return retVal;
                        }
                    }

                    // The second pass walks every device in the list, not only Dante ones, and it
                    // decides per device whether to request its live-values file.
                    foreach (DeviceData deviceData in _handlerContext.StackDeviceList)
                    {
                        bool isOnline = StackContextUtils.IsDeviceOnline(VTable, deviceData);
                        bool isNameInVTable = StackContextUtils.IsDeviceNameInVTable(VTable, deviceData.Name);

                        if (isOnline && isNameInVTable)
                        {
                            // Catch RoomR V2 device and request IP information
                            if (EPAT2RoomR.EDeviceTypes.ROOMR_V2 == deviceData.DeviceType)
                            {
                                // A RoomR V2 device is also asked for its network information. The
                                // request is addressed to the stack address rather than to
                                // connectionString.
                                SendNetworkInfoRequest(_handlerContext.StackAddress, deviceData.Name);
                            }

                            _logger.Debug("[EPADeviceHandler][SendLiveValuesRequest] -- Requesting the {0} file from {1}", LIVE_DIR_TGZ, deviceData.Name);
                            retVal = SendEPAUpload(connectionString, deviceData.Name, EPAT2RoomR.EUploadDownloadFileTypes.CURRENT_CMD_DIR_FILE, LIVE_DIR_TGZ);
                            // Each live-values request adds one to the LIVE_DIR_TGZ counter. The
                            // later skip check and the final log both read this counter.
                            _handlerContext.LiveValuesCounter.AddOperationRequest(LIVE_DIR_TGZ);

                            if (retVal == EStatusValue.SUCCESS || retVal == EStatusValue.NOT_INITIALIZED)
                            {
                                // After each successful send, the live-values timeout is set up
                                // again using the settings value converted to milliseconds. If it
                                // elapses, LiveValuesRequestTimeoutElapsed ends the operation.
                                _logger.Info("[EPADeviceHandler][SendLiveValuesRequest] Sent LIVE VALUE REQUESTS");
                                // This timer on elapsed indicates a failure since it can only occur if a response doesn't come from the response.
                                SetupOperationalTimeout(ToMilliseconds(_settings.LiveValuesTimeout), LiveValuesRequestTimeoutElapsed);
                            }
                            else
                            {
                                // A failed live-values send ends the operation the same way as a
                                // failed Dante send, even if earlier devices were already asked.
                                _logger.Error("[EPADeviceHandler][SendLiveValuesRequest] FAILED to send get live values command to {0} with error of {1}", connectionString, retVal.ToString());

                                ReportProgress(ProgressEvents.GET_LIVE_VALUES_COMPLETE);
                                _handlerContext.ChangeState();
                                return retVal;
                            }
                        }
                        else
                        {
                            // Lists the serial number, name and both checks so the log shows why
                            // this device was skipped.
                            _logger.Warn(String.Format("[EPADeviceHandler][SendLiveValuesRequest] Did not request live values for {0} ({1}) Online: {2} InVTable {3}.", deviceData.SerialNumber, deviceData.Name, isOnline, isNameInVTable));
                            _logger.Warn("[EPADeviceHandler][SendLiveValuesRequest] Reverting state and exiting live values retrieval.");
                            // Skipping a device ends the operation only when no live-values
                            // request has been counted yet. For example, with devices A offline
                            // and B online, A comes first with a count of 0, so the whole
                            // operation fails with ROOM_RESET. With A online and B offline, the
                            // count is 1 when B is reached, so B is skipped and the loop goes on.
                            if (_handlerContext.LiveValuesCounter.ReportOn(LIVE_DIR_TGZ) == 0)
                            {
                                _handlerContext.ChangeState();
                                ReportProgress(ProgressEvents.GET_LIVE_VALUES_COMPLETE);
                                // The failure travels in SuccessStatus and Message of the result.
                                // The transport status sent up with it is SUCCESS.
                                CGetLiveValues result = new CGetLiveValues
                                {
                                    SuccessStatus = false,
                                    Message = EnumDescription.GetDescription(CmnHandlerErrorCodes.ROOM_RESET)
                                };
                                // Send IR to push project Status stating error.
                                SendDataUpStack(_handlerContext.StackAddress, EDeviceType.TOUCHSCREEN, EStatusValue.SUCCESS, EDataType.UNDEFINED, result);
                                // retVal here still holds the status of the last Dante request, or
                                // ERROR if there was none.
                                return retVal;
                            }
                        }
                    }

                    // Reads the counters only to log how many requests of each kind went out in
                    // this round.
                    _logger.Info("[EPADeviceHandler][SendLiveValuesRequest] Sent {0} LIVE VALUE REQUESTS", _handlerContext.LiveValuesCounter.ReportOn(LIVE_DIR_TGZ));
                    _logger.Info("[EPADeviceHandler][SendLiveValuesRequest] Send {0} DANTE LABEL REQUESTS", _handlerContext.LiveValuesCounter.ReportOn(DANTE_REQUEST_MSG));
                }
                else
                {
                    _logger.Debug(String.Format(" Do we have a project file {0} or Is stack kernel null {1}", _handlerContext.HasProject, _handlerContext.StackKernel == null));
                }

            }
            else
            {
                // Add to the queues to be sent later.
                _liveValuesRequestQ.AddItem(new CGetLiveValues(), RoomRSmartQueue.EPriority.MEDIUM);
                // QUEUED_MSG tells the caller the request was deferred. The queued item carries no
                // data of its own; a later replay simply issues a fresh request.
                return EStatusValue.QUEUED_MSG;


            }
            return retVal;

        }

        /// <summary>
        /// The timer is cleared first so this callback does not fire again while the failure is
        /// handled. The state is reverted before the queue is processed because
        /// ProcessQueuedLiveValueRequests does nothing unless the state is IS_CONNECTED.
        /// </summary>
        private void LiveValuesRequestTimeoutElapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            CleanupOperationalTimeout(LiveValuesRequestTimeoutElapsed);
            _logger.Error("[EPADeviceHandler][LiveValuesRequestTimeoutElapsed] Live values request TIMEOUT ELAPSED ---- stopping get live values operations.");

            // Unlike the send-failure paths, this result carries the TIMEOUT description, so the
            // touchscreen can tell a timeout apart from a room reset.
            CGetLiveValues result = new CGetLiveValues
            {
                SuccessStatus = false,
                Message = EnumDescription.GetDescription(CmnHandlerErrorCodes.TIMEOUT)
            };

            _handlerContext.ChangeState();
            ReportProgress(ProgressEvents.GET_LIVE_VALUES_TIMEOUT);
            // Send IR to push project Status stating error.
            SendDataUpStack(_handlerContext.StackAddress, EDeviceType.TOUCHSCREEN, EStatusValue.SUCCESS, EDataType.UNDEFINED, result);


            ProcessQueuedLiveValueRequests();
        }


        /// <summary>
        /// Takes at most one queued request per call, and only while connected.
        /// SendLiveValuesRequest changes the state, so any remaining items wait for the next
        /// timeout to trigger another call.
        /// </summary>
        private void ProcessQueuedLiveValueRequests()
        {
            if (_handlerContext.CurrentState == StackState.IS_CONNECTED)
            {
                if (_liveValuesRequestQ.GetCount(RoomRSmartQueue.EPriority.MEDIUM) > 0)
                {
                    // Only the MEDIUM count is checked, which matches the priority used when
                    // requests are queued.
                    var liveValuesRequest = _liveValuesRequestQ.GetNextItem();

                    // The item's value is not used. Its presence alone triggers a new request to
                    // the stack address.
                    if (liveValuesRequest.HasValue)
                    {
                        SendLiveValuesRequest(_handlerContext.StackAddress);
                    }
                }
            }
        }

        /// <summary>
        /// Ends a project load whose delete-files step got no answer in time. It builds the failure
        /// reply from the push context, cleans the context up, reverts the state and sends the
        /// reply up.
        /// </summary>
        private void DeleteFilesRequestTimeoutElapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            CleanupOperationalTimeout(DeleteFilesRequestTimeoutElapsed);

            _logger.Error("[EPADeviceHandler][DeleteFilesRequestTimeoutElapsed]Delete Files TIMEOUT ELAPSED ---- stopping load project operations.");

            // The failure reply is built before the push context is cleaned up, because it uses
            // the solution name held in that context.
            IRCommand result = PushSDF_Failure(_pushDataContext.SolutionName, "LOADPROJECT_ERR_03");

            // The connect string is read before CleanupPushContext runs, so the reply is addressed
            // with the value held before cleanup.
            var tempConnectString = _pushDataContext.ConnectString;

            CleanupPushContext(_pushDataContext);

            _handlerContext.ChangeState();


            ReportProgress(ProgressEvents.LOADPROJECT_COMPLETE);

            SendDataUpStack(tempConnectString, EDeviceType.TOUCHSCREEN, EStatusValue.SUCCESS, EDataType.UNDEFINED, result);
        }

        /// <summary>
        /// Disconnects first, then reports the connection failure. The failure goes up with a
        /// TIMEOUT transport status, not SUCCESS as in the live-values timeout. The timer is
        /// cleared last.
        /// </summary>
        private void ConnectionTimeoutElapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            _logger.Error("{TNHandler][ConnectionTimeoutElapsed -- Connection Timed out.");
            DisconnectFromDevice(_handlerContext.StackAddress);

            CConnect result = new CConnect
            {
                SuccessStatus = false,
                Message = EnumDescription.GetDescription(CmnHandlerErrorCodes.CONNECTION_TIMEOUT)
            };

            SendDataUpStack(_handlerContext.StackAddress, EDeviceType.TOUCHSCREEN, EStatusValue.TIMEOUT, EDataType.UNDEFINED, result);
            ReportProgress(ProgressEvents.DEVICE_CONNECT_TIMEOUT);
            CleanupOperationalTimeout(ConnectionTimeoutElapsed);
        }

        /// <summary>
        /// Reports a log request that got no answer within DefaultTimeout. The CGetLog failure goes
        /// up with a TIMEOUT status and GET_LOG_FAILED progress, and the timer is cleared last.
        /// </summary>
        private void GetLogTimeoutElapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            _logger.Error("[TNHandler][GetLogTimeoutElapsed] -- Get Logs timeout.");
            CGetLog result = new CGetLog
            {
                SuccessStatus = false,
                Message = EnumDescription.GetDescription(CmnHandlerErrorCodes.GET_LOG_TIMEOUT)
            };

            SendDataUpStack(_handlerContext.StackAddress, EDeviceType.TOUCHSCREEN, EStatusValue.TIMEOUT, EDataType.UNDEFINED, result);
            ReportProgress(ProgressEvents.GET_LOG_FAILED);    
            CleanupOperationalTimeout(GetLogTimeoutElapsed);
        }


        /// <summary>
        /// Sends a request to the TouchScreen to retrieve the current set of Dante names on its network.
        /// </summary>
        /// <param name="connectionString">IP:PORT </param>
        public void RequestDanteNameSpace(string connectionString)
        {
            // Task the TouchScreen to prepair the DANTELabels.txt file.
            
            EStatusValue retVal = EStatusValue.ERROR;
            // A file request with ToDevice false asks the touchscreen to send back the Dante name
            // file under DANTE_REQUEST_MSG. This is the same file type that SendLiveValuesRequest
            // asks for per device.
            CTransferFile danteNameCollectionRequest = new CTransferFile
            {
                FileType = (byte)EPAT2RoomR.EUploadDownloadFileTypes.DEV_NET_INFO_FNAME_FILE_REQ,
                ToDevice = false,
                Name = DANTE_REQUEST_MSG,
                
            };
            
            // This call sends directly, with no state change and no timeout. The status is only
            // logged, not returned, so callers cannot see a failure.
            retVal = _conversionDT.SendCommandToDevice_S(EDeviceType.TOUCHSCREEN, connectionString, EDataType.UNDEFINED, danteNameCollectionRequest.GetPacketData());
            switch (retVal)
            {
                // SUCCESS and NOT_INITIALIZED are both treated as a sent request, matching the
                // other send paths in this class.
                case EStatusValue.SUCCESS:
                    break;
                case EStatusValue.NOT_INITIALIZED:
                    break;
                default:
                    // Problem with request here
                    _logger.Error("[EPADeviceHandler] FAILED to send request for Dante names command to {0} with error of {1}", connectionString, retVal.ToString());
                    break;
            }
                      
        }
        /// <summary>
        /// Sets HANDLING_LOG, decodes the incoming packet into a CGetLog, and sends it on to the
        /// touchscreen under the LOG_DIR_TGZ name. It then arms the DefaultTimeout timer. Every
        /// failure path reports GET_LOG_FAILED, clears that timer and reverts the state.
        /// </summary>
        private EStatusValue SendGetLogCommand(String connectionString, RmrProtocol_V10.C1Packet.SPacket data)
        {
            EStatusValue retVal = EStatusValue.ERROR;

            _handlerContext.ChangeState(StackState.HANDLING_LOG);


            // Create the thing to send first.
            CGetLog packetData = new CGetLog();
            if (packetData.SetPacketData(data))
            {
                // The name is overwritten, so whatever name arrived in the incoming packet is
                // replaced by LOG_DIR_TGZ.
                packetData.Name = LOG_DIR_TGZ;

                // Counters are cleared first so leftovers from an earlier log request do not add
                // to the count. Example: with 3 available devices in VTable, exactly 3 LOG_DIR_TGZ
                // replies are expected.
                _handlerContext.LogFileCounter.ClearCounters();
                _handlerContext.LogFileCounter.AddOperationRequest(LOG_DIR_TGZ, StackContextUtils.GetDeviceAvailableCount(VTable));
                retVal = _conversionDT.SendCommandToDevice_S(EDeviceType.TOUCHSCREEN, connectionString, EDataType.UNDEFINED, packetData.GetPacketData());

                if (retVal == EStatusValue.SUCCESS || retVal == EStatusValue.NOT_INITIALIZED)
                {
                    _logger.Error("[EPADeviceHandler] CGetLog.SetPacketData Sent.");
                    SetupOperationalTimeout(ToMilliseconds(_settings.DefaultTimeout), GetLogTimeoutElapsed);

                    // On success the state stays HANDLING_LOG, so the operation is finished by the
                    // reply handling or by GetLogTimeoutElapsed.
                    return retVal;
                }
                else
                {
                    _logger.Error("[EPADeviceHandler] FAILED to send get log command to {0} with error of {1}", connectionString, retVal.ToString());

                    ReportProgress(ProgressEvents.GET_LOG_FAILED);
                    CleanupOperationalTimeout(GetLogTimeoutElapsed);
                    _handlerContext.ChangeState();
                }
            }
            else
            {
                // This branch is reached when the packet cannot be decoded. Nothing is sent, and
                // retVal is still ERROR.
                _logger.Error("[EPADeviceHandler] FAILED to send get log command to {0} with error of {1}", connectionString, retVal.ToString());

                ReportProgress(ProgressEvents.GET_LOG_FAILED);
                CleanupOperationalTimeout(GetLogTimeoutElapsed);
                _handlerContext.ChangeState();
            }


            return retVal;
        }

        /// <summary>
        /// Saves the firmware image from the packet to a temp file, transfers that file to the
        /// device, and then sends a short command naming the file. The command's firmware type is
        /// chosen from the file name. On success the state stays HANDLING_FIRMWARE until
        /// HandleFirmwareUpdateReply sees the last expected reply.
        /// </summary>
        private EStatusValue SendFirmwareUpdateCmd(String connectionString, RmrProtocol_V10.C1Packet.SPacket data)
        {
            string[] ipAndPort = connectionString.Split(":".ToCharArray());
            string ipAddress = ipAndPort[0];
            EStatusValue retVal = EStatusValue.ERROR;

            // Guards against a second update while one is running. It returns ERROR and leaves the
            // running update's state alone.
            if (_handlerContext.CurrentState == StackState.HANDLING_FIRMWARE)
            {
                //Get here if the update is already being performed.
                return retVal;
            }

            _handlerContext.ChangeState(StackState.HANDLING_FIRMWARE);
           

            // First time in say initialize so that the session is setup.  Write the file and then process transfer.
            CFirmwareUpdate firmwareUpdateCmd = new CFirmwareUpdate();
            // A packet that cannot be decoded leads to the else branch at the end, which reverts
            // the state and returns ERROR.
            if (firmwareUpdateCmd.SetPacketData(data))
            {
                // Save file to local temp directory.
                string fileName = Path.Combine(_connTempDir.CreateTempDirectory(), firmwareUpdateCmd.Name);
                // If the file cannot be written, the failure is built as a CFirmwareUpdate and fed
                // through DataTunnelDataReceivedHandler as if the touchscreen had sent it. It then
                // reaches the caller through the normal receive path.
                if(!HandlerUtils.HandlerUtils.WriteBinaryFile(fileName, firmwareUpdateCmd.Firmware, firmwareUpdateCmd.FirmwareLength))
                {
                    CFirmwareUpdate failureCmd = new CFirmwareUpdate(){Name = firmwareUpdateCmd.Name,
                        SuccessStatus = false,
                        Message = "Failed to write temporary file."};

                    ReportProgress(ProgressEvents.FIRMWARE_UPDATE_END);
                    _handlerContext.ChangeState();

                    DataTunnelDataReceivedHandler(connectionString, EDeviceType.TOUCHSCREEN, EStatusValue.ERROR, EDataType.UNDEFINED, failureCmd.GetPacketData());

                    return EStatusValue.ERROR;
                }

                // A failed transfer is reported the same way as a failed write. retVal is ERROR
                // and is returned at the end of the method.
                if(!TransferFileToDevice(connectionString, fileName))
                {
                    _logger.Error("[EPADeviceHandler][PushSDF] FAILED to transfer {0} to {1}", fileName, connectionString);
                    retVal = EStatusValue.ERROR;

                    ReportProgress(ProgressEvents.FIRMWARE_UPDATE_END);


                    CFirmwareUpdate failureCmd = new CFirmwareUpdate(){Name = firmwareUpdateCmd.Name,
                        SuccessStatus = false,
                        Message = String.Format("Failed to transfer file {0}", firmwareUpdateCmd.Name)};

                    ReportProgress(ProgressEvents.FIRMWARE_UPDATE_END);
                    _handlerContext.ChangeState();

                    DataTunnelDataReceivedHandler(connectionString, EDeviceType.TOUCHSCREEN, EStatusValue.ERROR, EDataType.UNDEFINED, failureCmd.GetPacketData());

                }
                else
                {
                    // FIRMWARE_UPDATE_START is reported only after the file has reached the
                    // device.
                    ReportProgress(ProgressEvents.FIRMWARE_UPDATE_START);

                    // The command carries only the name and a 16-byte zero-filled firmware buffer,
                    // because the real image was already sent by file transfer.
                    CFirmwareUpdate packetData = new CFirmwareUpdate(){Name = firmwareUpdateCmd.Name,
                                FirmwareLength = 16, Firmware = new byte[16],};

                    // Counters are cleared before the expected reply count is set. The file name
                    // picks the type: a lowercased name containing "bma_ct-v" means ATC_BIGBFM,
                    // and "beammicarray2-v" or the old BFM name without "bma_ct-v" means
                    // BF2_MIC_ARRAY. Example: "bma_ct-v3.bin" becomes ATC_BIGBFM and expects one
                    // reply per ATC_MIC PLink device in VTable.
                    _handlerContext.FirmwareUpdateCounter.ClearCounters();

                    // Address specific firmware here.
                    if ((!firmwareUpdateCmd.Name.ToLowerInvariant().Contains("bma_ct-v")) && (firmwareUpdateCmd.Name.IfContains("beammicarray2-v") || firmwareUpdateCmd.Name.IfContains(OLDBFMFILENAME.ToLowerInvariant())))
                    {
                        // Tell BFM Firmware update.
                        packetData.FirmwareType = (ushort)ETimp2UpdateFirmwareTypes.BF2_MIC_ARRAY;

                        // Issue # 5
                        _handlerContext.FirmwareUpdateCounter.AddOperationRequest(PLINKDEVICE_FIRMWARE_UPDATE_SUCCESS, StackContextUtils.GetPLinkDeviceTypeCount(VTable, RmrProtocol_V10.Constants.EDataType.BF_MIC_ARRAY));
                    }
                    else if (firmwareUpdateCmd.Name.ToLowerInvariant().IfContains("bma_ct-v"))
                    {
                        // Tell BFM Firmware update.
                        packetData.FirmwareType = (ushort)ETimp2UpdateFirmwareTypes.ATC_BIGBFM;
                        // The mic-array and CP2 types all count replies under
                        // PLINKDEVICE_FIRMWARE_UPDATE_SUCCESS. They expect one reply per PLink
                        // device of the matching data type.
                        _handlerContext.FirmwareUpdateCounter.AddOperationRequest(PLINKDEVICE_FIRMWARE_UPDATE_SUCCESS, StackContextUtils.GetPLinkDeviceTypeCount(VTable, RmrProtocol_V10.Constants.EDataType.ATC_MIC));
                    }
                    else
                    {
                        // The CP2 variants are told apart only by the name fragments gpio, usb and
                        // dialog, and they are tested in that order.
                        if(firmwareUpdateCmd.Name.IfContains("cp2_gpio-v"))
                        {
                            // Select CP2 GPIO Firmware update.
                            packetData.FirmwareType = (ushort)ETimp2UpdateFirmwareTypes.CP2_GPIO;

                            // Issue # 5
                            _handlerContext.FirmwareUpdateCounter.AddOperationRequest(PLINKDEVICE_FIRMWARE_UPDATE_SUCCESS, StackContextUtils.GetPLinkDeviceTypeCount(VTable, RmrProtocol_V10.Constants.EDataType.CP2_GPIO));
                        }
                        else if(firmwareUpdateCmd.Name.IfContains("cp2_usb-v"))
                        {
                            // Select CP2 USB Firmware Update
                            packetData.FirmwareType = (ushort)ETimp2UpdateFirmwareTypes.CP2_USB;
                            // Issue # 5
                            _handlerContext.FirmwareUpdateCounter.AddOperationRequest(PLINKDEVICE_FIRMWARE_UPDATE_SUCCESS, StackContextUtils.GetPLinkDeviceTypeCount(VTable, RmrProtocol_V10.Constants.EDataType.CP2_USBAUDIO));
                        }
                        else if (firmwareUpdateCmd.Name.IfContains("cp2_dialog-v"))
                        {
                            // Select CP2 DIALOG Firmware Update
                            packetData.FirmwareType = (ushort)ETimp2UpdateFirmwareTypes.CP2_DIALOG;
                            // Issue # 5
                            _handlerContext.FirmwareUpdateCounter.AddOperationRequest(PLINKDEVICE_FIRMWARE_UPDATE_SUCCESS, StackContextUtils.GetPLinkDeviceTypeCount(VTable, RmrProtocol_V10.Constants.EDataType.CP2_DIALOG));
                        }
                        else
                        {
                            // Tell TouchScreen firmware update.
                            packetData.FirmwareType = (ushort)ETimp2UpdateFirmwareTypes.TOUCHSCREEN_SW;
                            // Any other name is treated as touchscreen software. It expects one
                            // FWUPDATE_REQUIRES_REBOOT reply per available device in VTable.
                            _handlerContext.FirmwareUpdateCounter.AddOperationRequest(FWUPDATE_REQUIRES_REBOOT, StackContextUtils.GetDeviceAvailableCount(VTable));
                        }
                    }

                    // If this send fails, the progress is ended and the state reverted, but no
                    // failure packet is sent up; the caller only sees the returned status.
                    retVal = _conversionDT.SendCommandToDevice_S(EDeviceType.TOUCHSCREEN, connectionString, EDataType.UNDEFINED, packetData.GetPacketData());
                    if (retVal != EStatusValue.SUCCESS && retVal != EStatusValue.NOT_INITIALIZED)
                    {
                        // Report Transfer Failed
                        _logger.Error("[EPADeviceHandler] FAILED to send firmware update command to {0} with error of {1}", connectionString, retVal.ToString());

                        ReportProgress(ProgressEvents.FIRMWARE_UPDATE_END);

                        _handlerContext.ChangeState();
                    }
                }
            }
            else
            {
                // A packet that cannot be decoded ends the update with ERROR and sends no reply.
                _logger.Error("[EPADeviceHandler][SendFirmwareUpdateCmd] Received a bad firmware update request.");
                _handlerContext.ChangeState();
            }
            return retVal;
        }

        /// <summary>
        /// Returns null to mean "send nothing up yet", or the CFirmwareUpdate to forward, possibly
        /// with its status and message rewritten. Every path that returns a reply ends the progress
        /// and reverts the state. Paths that return null leave HANDLING_FIRMWARE in place for later
        /// replies.
        /// </summary>
        private IRCommand HandleFirmwareUpdateReply(CFirmwareUpdate fwUpdate)
        {

            _logger.Debug("[EPADeviceHandler][HandleFirmwareUpdateReply] Firmware reply");
            // Replies that arrive outside HANDLING_FIRMWARE are dropped, so they do not change
            // counters or state.
            if (_handlerContext.CurrentState != StackState.HANDLING_FIRMWARE)
            {
                //Get here only if the firmware reply is not really for us.
                //Request may come from another source.
                _logger.Debug("[EPADeviceHandler][HandleFirmwareUpdateReply] NOT IN FIRMWARE UPDATE State flushing firmware reply.");
                return null;
            }

            if (fwUpdate.SuccessStatus == false)
            {
                // A missing-file message is replaced with the FILE_TRANS_FAILED description before
                // the reply is forwarded.
                if (fwUpdate.Message.IfContains(FWUPDATE_MISSING_FILE))
                {
                    fwUpdate.Message = EnumDescription.GetDescription(CmnHandlerErrorCodes.FILE_TRANS_FAILED);
                }
                 _logger.Error("[EPADeviceHandler][HandleFirmwareUpdateReply] Firmware update failed: {0}", fwUpdate.Message);
                ReportProgress(ProgressEvents.FIRMWARE_UPDATE_END);
                _handlerContext.ChangeState();

                return fwUpdate;


            }
            else if(fwUpdate.Message.IfContains(FWUPDATE_DOWNLOAD_MSG) || fwUpdate.Message.IfContains(FWUPDATE_FILETRANSFER_DONE_MSG) || fwUpdate.Message.IfContains(BFMUPDATE_DOWNLOAD_FLASH) || fwUpdate.Message.IfContains(BFMUPDATE_NOPLINK_DEVICES) || fwUpdate.Message.IfContains(BFMUPDATE_NOPLINK_DEVICES2))
            {
                // Intermediate download, flash and no-PLink-device messages only refresh the start
                // progress. They are never forwarded and do not touch counters.
                ReportProgress(ProgressEvents.FIRMWARE_UPDATE_START);
                // Ignore quietly
                _logger.Debug("[EPADeviceHandler][HandleFirmwareUpdateReply]Ignore Start message as this is useless to us.");
                return null;
            }

            
            // Success case.
            _logger.Info("[EPADeviceHandler][HandleFirmwareUpdateReply] Firmware update status == SUCCESS.");
            _logger.Debug("[EPADeviceHandler][HandleFirmwareUpdateReply] Firmware update message: " + fwUpdate.Message + ".");

            // Touchscreen software replies count down the reboot counter. Example: with 3
            // expected, the first two replies return null. The third brings the count to 0 and
            // falls through to the common completion at the end.
            if (fwUpdate.Message.IfContains(FWUPDATE_REQUIRES_REBOOT) && fwUpdate.FirmwareType == (ushort)ETimp2UpdateFirmwareTypes.TOUCHSCREEN_SW)
            {
                // This needs to wait on all ... touchscreens to respond before declaring complete.

                _handlerContext.FirmwareUpdateCounter.CountOperationReply(FWUPDATE_REQUIRES_REBOOT);

                // A positive count means more replies are due, so nothing goes up yet.
                if (_handlerContext.FirmwareUpdateCounter.ReportOn(FWUPDATE_REQUIRES_REBOOT) > 0)
                {
                    _logger.Debug("[EPADeviceHandler][HandleFirmwareUpdateReply] Waiting for {0} of {1} device firmware update replies.", _handlerContext.FirmwareUpdateCounter.ReportOn(FWUPDATE_REQUIRES_REBOOT), StackContextUtils.GetDeviceAvailableCount(VTable));
                    // Don't send response up we're not done yet.
                    return null;
                }
                else if (_handlerContext.FirmwareUpdateCounter.ReportOn(FWUPDATE_REQUIRES_REBOOT) == 0)
                {
                    _logger.Info("[EPADeviceHandler][HandleFirmwareUpdateReply] Firmware update success.");
                }
                ReportProgress(ProgressEvents.FIRMWARE_UPDATE_END);
                // Nominal send the up the stack.
                // Fall out of if and send to stack.
            }
            else
            {
                // A PLink success counts down only when the reply's type is one of the five
                // mic-array or CP2 types. A success message whose type fits neither branch ends
                // with ERRONEOUS_RESPONSE below.
                if (fwUpdate.Message.IfContains(PLINKDEVICE_FIRMWARE_UPDATE_SUCCESS) &&
                    (fwUpdate.FirmwareType == (ushort)ETimp2UpdateFirmwareTypes.BF2_MIC_ARRAY || fwUpdate.FirmwareType == (ushort)ETimp2UpdateFirmwareTypes.ATC_BIGBFM || fwUpdate.FirmwareType == (ushort)ETimp2UpdateFirmwareTypes.CP2_GPIO || 
                        fwUpdate.FirmwareType == (ushort)ETimp2UpdateFirmwareTypes.CP2_DIALOG || fwUpdate.FirmwareType == (ushort)ETimp2UpdateFirmwareTypes.CP2_USB))
                {
                    // Issue # 5 This needs to wait on all ... of this type of BFM's to respond before declaring complete.
                    _handlerContext.FirmwareUpdateCounter.CountOperationReply(PLINKDEVICE_FIRMWARE_UPDATE_SUCCESS);

                    // With 2 PLink devices expected, the first reply leaves 1 and returns null;
                    // the second leaves 0 and completes.
                    if (_handlerContext.FirmwareUpdateCounter.ReportOn(PLINKDEVICE_FIRMWARE_UPDATE_SUCCESS) > 0)
                    {
                        _logger.Debug(string.Format("[EPADeviceHandler][HandleFirmwareUpdateReply] Firmware update success, but waiting for {0} replies.", _handlerContext.FirmwareUpdateCounter.ReportOn(PLINKDEVICE_FIRMWARE_UPDATE_SUCCESS)));
                        // Don't send response up we're not done yet.
                        return null;
                    }
                    else if (_handlerContext.FirmwareUpdateCounter.ReportOn(PLINKDEVICE_FIRMWARE_UPDATE_SUCCESS) == 0)
                    {
                        // The 10-second sleep blocks the thread that delivered this reply before
                        // the success is returned.
                        _logger.Info("[EPADeviceHandler][HandleFirmwareUpdateReply] Firmware update success.");
                        // Leave this here as it is required to wait for an extra 10 seconds until the micarray flashes
                        Thread.Sleep(10000);
                    }
                    else
                    {
                        // This is an error
                        _logger.Warn("[EPADeviceHandler][HandleFirmwareUpdateReply] **************** PLink Unhandled Firmware update message: " + fwUpdate.Message + ".");
                        // Reached only when the count is neither positive nor zero, that is, when
                        // more replies arrived than were expected. The reply is turned into an
                        // UNHANDLED_RESPONSE failure.
                        fwUpdate.Message = EnumDescription.GetDescription(CmnHandlerErrorCodes.UNHANDLED_RESPONSE);
                        fwUpdate.SuccessStatus = false;
                        ReportProgress(ProgressEvents.FIRMWARE_UPDATE_END);
                        _handlerContext.ChangeState();
                        return fwUpdate;
                    }
                }
                else
                {
                    // Any success message not matched above is forwarded as an ERRONEOUS_RESPONSE
                    // failure, and the update ends.
                    _logger.Warn("[EPADeviceHandler][HandleFirmwareUpdateReply] **************** Unhandled Firmware update message: " + fwUpdate.Message + ".");
                    fwUpdate.Message = EnumDescription.GetDescription(CmnHandlerErrorCodes.ERRONEOUS_RESPONSE);
                    fwUpdate.SuccessStatus = false;
                    ReportProgress(ProgressEvents.FIRMWARE_UPDATE_END);
                    _handlerContext.ChangeState();
                    return fwUpdate;
                }
            }

            // Common completion for the touchscreen reboot and PLink success paths: the progress
            // is ended, the state reverted and the success reply forwarded.
            ReportProgress(ProgressEvents.FIRMWARE_UPDATE_END);
            _handlerContext.ChangeState();
            return fwUpdate;
        }
    }
}
