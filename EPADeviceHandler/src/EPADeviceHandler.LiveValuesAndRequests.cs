/*
 * Handles the reply and request side of talking to a device stack. Live-value replies bring
 * per-device compressed files into temporary contexts, which are counted down against the
 * LiveValuesCounter. Once every expected live-value and Dante label reply is in, the files are
 * translated, filtered, logged, sent up the stack, and the contexts and counters are cleared.
 * Run-command and delete-file replies drive the push-project steps, or map command names onto
 * project configurations and macros. The request senders register expected replies in the handler
 * context counters, switch state or arm timeouts, and must run before the matching reply handlers
 * can count those replies down.
 */
#region --- Using ---

using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Threading;
using System.Timers;
using Common;
using Common.Converters;
using static Common.Utahsystem;
using static VelviRix.EPAT2RoomR;
using BrilaTor;
using static BrilaTor.DataTunnelCommon;
using RmrProtocol_V10;
using static RmrProtocol_V10.Constants;
using CalsaFen;
using static CalsaFen.C1LocatorCommon;
using EDeviceType = CalsaFen.C1LocatorCommon.EDeviceType;
using HandlerUtils;
using HandlerUtils.ConfigSections;
using EDataType = BrilaTor.DataTunnelCommon.EDataType;
using FileTransferTypes = VelviRix.EPAT2RoomR.EUploadDownloadFileTypes;
using RunCmdType = Common.Utahsystem.ERunCmdType;

#endregion

namespace EPADeviceHandler
{
    public partial class EPADeviceHandler : IAMDeviceFamilyHandler, IConversionDataTunnel, IDataTunnelExtension, ISendCollectionOfLiveValues, IRequestExternalNamespace, ISerializeTranslation, IDisposable, IProgressProvider, IHaveIRCommandReceive, IDataTunnelDiscoveredDataExtention
    {
        #region --- Support Methods ---

        /// <summary>
        /// Returns the command to pass on, or null when there is nothing to report. Results are a
        /// plain CGetLiveValues (success or failure), whatever HandleFileTransfer returns for a
        /// plink reply, or null while more replies are outstanding. Every path that passes the
        /// state check ends by running ProcessQueuedLiveValueRequests.
        /// </summary>
        private IRCommand HandleLiveValuesReply(string connectionString, ref EStatusValue sendStatus, CGetLiveValues getLiveValues)
         
        {
            IRCommand liveCmd = null;
            // Replies are accepted only in the LiveValues, Connecting and PushProject states. This
            // early return also skips ProcessQueuedLiveValueRequests, so queued requests are not
            // started by a reply that arrives in any other state.
            if (_handlerContext.CurrentState != StackState.LiveValues && _handlerContext.CurrentState != StackState.Connecting &&
                _handlerContext.CurrentState != StackState.PushProject)
            {
                _logger.Debug("Not in push or get live values state the handler will not process the get live values.");
                return null;
            }

            if (getLiveValues != null && getLiveValues.SuccessStatus)
            {
                // A plink-devices reply is turned into an inbound file transfer.
                // HandleFileTransfer then fetches and handles that file, and its result becomes
                // this method's return value.
                if (getLiveValues.Name.IfContains(LIVE_PLINKDEVICES_REQUEST))
                {
                    CTransferFile tranFile = new CTransferFile
                    {
                        Name = getLiveValues.Name,
                        ToDevice = false,
                        FileType = (byte)FileTransferTypes.PlinkDevices,
                        SuccessStatus = true,
                    };

                    liveCmd = HandleFileTransfer(connectionString, tranFile);
                }
                else if (getLiveValues.Name.IfContains(LIVE_DIR_TGZ) )
                {
                    ReportProgress(ProgressEvents.LiveValuesStep2);
                    _logger.Debug("[EPADeviceHandler] LiveValues Step 2 -- Received notification that compressed live values are ready. {0}", getLiveValues.Name);

                    FileDataContext liveFileContext = null;
                    // The context is registered before its temp directory is created and filled.
                    // That way CleanUpLiveValuesContexts will find it and delete the directory on
                    // any later cleanup path. AddLiveValuesContexts also takes _livevalueslocker
                    // inside this semaphore.
                    _lvContextLock.Wait();
                    liveFileContext = new FileDataContext(connectionString,
                        HandlerUtils.HandlerUtils.GetDeviceNameFromFileName(getLiveValues.Name), _connTempDir.ConnectionDirName);
                    AddLiveValuesContexts(liveFileContext);
                    _lvContextLock.Release();
                    liveFileContext.CreateTempDirectory();

                    // An empty or whitespace result means the transfer failed, and the outer else
                    // branch reports that failure.
                    string liveFolder = TranferFileFromDevice(liveFileContext.ConnectString, liveFileContext.TempDirName, getLiveValues.Name);
                    ReportProgress(ProgressEvents.WaitProcessingFile);
                    //we have to clean up the returned file for consistency
                    if (!String.IsNullOrWhiteSpace(liveFolder))
                    {
                        // Files in this context's temp directory are renamed after the device
                        // named in the reply. Only CmnTrue lets the reply count toward completion;
                        // any other code ends the operation with its description as the message.
                        CmnHandlerReturnCode retCode = HandlerUtils.HandlerUtils.RenameLiveValueFilesToDevice(
                            liveFileContext.TempDirName, getLiveValues.Name);

                        if (retCode == CmnHandlerReturnCode.CmnTrue)
                        {
                            // Counts this device's reply down. The "received" numbers logged below
                            // come from totalDevices minus what ReportOn says is still
                            // outstanding. For example, 3 available devices with 1 outstanding
                            // logs 2 received and 1 waiting.
                            _handlerContext.LiveValuesCounter.CountOperationReply(LIVE_DIR_TGZ);

                            int totalDevices = StackContextUtils.GetDeviceAvailableCount(VTable);
                            int danteDevices = StackContextUtils.DanteDeviceCount(VTable, null);
                            int waitingForCount = _handlerContext.LiveValuesCounter.ReportOn(LIVE_DIR_TGZ);
                            int waitingForDanteCount = _handlerContext.LiveValuesCounter.ReportOn(DANTE_REQUEST_MSG);
                            _logger.Info(
                                "[EPADeviceHandler][HandleLiveValuesReply] RECEIVED {0} LIVE VALUE REPLIES waiting for {1} more replies",
                                totalDevices - waitingForCount, waitingForCount);
                            _logger.Info(
                                "[EPADeviceHandler][HandleLiveValuesReply] RECEIVED {0} DANTE LABEL REPLIES waiting for {1} more replies",
                                danteDevices - waitingForDanteCount, waitingForDanteCount);
                            // Both counters must reach zero. Dante label replies are counted
                            // elsewhere, so the last live-value archive alone does not finish the
                            // round if Dante replies are still pending. When some are still
                            // pending, nothing is cleaned up and the operational timeout stays
                            // armed.
                            if (waitingForDanteCount == 0 && waitingForCount == 0)
                            {
                                ReportProgress(ProgressEvents.LiveValuesStep3);
                                //Retrieved all the possible files now just process the files.
                                var liveValuesData = FilterLiveValues(TranslateLiveValuesToSPacket(_connTempDir.ConnectionDirName));
                                if (liveValuesData.Count() > 0)
                                {
                                    _logger.Info("[EPADeviceHandler][HandleLiveValuesReply] Processed live value files resulting in {0} values.", liveValuesData.Count());

                                    _logger.Debug("[EPADeviceHandler][HandleSetValue] Send Network IP Entries to app");
                                    // If ProcessIPInfo yields no network command from these
                                    // values, a separate network info request is sent instead,
                                    // through RequestNetworkInfo.
                                    CGetStackNetworkInfo netCmd = _handlerContext.ProcessIPInfo(liveValuesData);
                                    if (netCmd != null)
                                    {
                                        SendDataUpStack(_handlerContext.StackAddress, EDeviceType.Tesira, EStatusValue.Success,
                                            EDataType.TesiraText, netCmd);
                                    }
                                    else
                                    {
                                        RequestNetworkInfo();
                                    }

                                    // Decoding is only logging, and it is gated by LogSetCommand.
                                    // The values go up the stack only when a LiveDataReceive
                                    // subscriber is attached, but the round is still closed out
                                    // below either way.
                                    if (LiveDataReceive != null)
                                    {
                                        DecodeLiveValues(liveValuesData);
                                        LiveDataReceive(connectionString, EDeviceType.Tesira, EStatusValue.Success, EDataType.TesiraText, liveValuesData, LiveValuesType.RoomR);
                                    }
                                    else
                                        _logger.Debug("[EPADeviceHandler][HandleLiveValuesReply] LiveDataReceive delegate BAD!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!");


                                    // These steps close the round. They change state, stop the
                                    // live-values timeout, dispose the contexts and queue deletion
                                    // of their directories, then reset the counters so the next
                                    // request starts from zero.
                                    liveCmd = new CGetLiveValues { SuccessStatus = true };
                                    ReportProgress(ProgressEvents.LiveValuesDone);
                                    _handlerContext.ChangeState();
                                    CleanupOperationalTimeout(LiveValuesRequestTimeoutElapsed);
                                    CleanUpLiveValuesContexts();
                                    _handlerContext.LiveValuesCounter.ClearCounters();
                                    _logger.Info("[EPADeviceHandler][HandleLiveValuesReply] Successfully processed Live values.");
                                }
                                else
                                {
                                    // An empty result after translation and filtering counts as a
                                    // failed round. It gets the same cleanup as the success path
                                    // but returns SuccessStatus false.
                                    _logger.Error("[EPADeviceHandler][HandleLiveValuesReply] FAILED to translate live values");
                                    liveCmd = new CGetLiveValues { SuccessStatus = false };
                                    ReportProgress(ProgressEvents.LiveValuesDone);
                                    _handlerContext.ChangeState();
                                    CleanupOperationalTimeout(LiveValuesRequestTimeoutElapsed);
                                    CleanUpLiveValuesContexts();
                                    _handlerContext.LiveValuesCounter.ClearCounters();
                                }
                            }
                            else
                            {
                                // Replies are still outstanding. liveCmd stays null, so nothing is
                                // sent on yet, and the contexts and timeout are kept for the
                                // remaining replies.
                                _logger.Info(
                                    "[EPADeviceHandler][HandleLiveValuesReply] RECEIVED {0} LIVE VALUE REPLIES waiting for {1} more replies",
                                    totalDevices - waitingForCount, waitingForCount);
                                _logger.Info(
                                    "[EPADeviceHandler][HandleLiveValuesReply] RECEIVED {0} DANTE LABEL REPLIES waiting for {1} more replies",
                                    danteDevices - waitingForDanteCount, waitingForDanteCount);
                            }
                        }
                        else
                        {
                            _logger.Error("[EPADeviceHandler][HandleLiveValuesReply][LiveValues][DecompressRename] FAILURE from {0} with an error of {1}.", getLiveValues.Name, retCode);
                            // The failure message is the description of the return code from the
                            // rename step.
                            liveCmd = new CGetLiveValues { SuccessStatus = false, Message = retCode.GetDescription() };
                            _handlerContext.ChangeState();
                            ReportProgress(ProgressEvents.LiveValuesDone);
                            CleanupOperationalTimeout(LiveValuesRequestTimeoutElapsed);
                        }
                    }
                    else
                    {
                        // On a failed transfer the contexts are also cleaned up, so partial files
                        // from this round are removed.
                        _logger.Error("[EPADeviceHandler][HandleLiveValuesReply][LiveValues][FileTransfer] FAILURE for {0} ", getLiveValues.Name);
                        liveCmd = new CGetLiveValues
                        {
                            SuccessStatus = false,
                            Message = string.Format("File Transfer failure for {0}", getLiveValues.Name)
                        };
                        _handlerContext.ChangeState();
                        ReportProgress(ProgressEvents.LiveValuesDone);
                        CleanupOperationalTimeout(LiveValuesRequestTimeoutElapsed);
                        CleanUpLiveValuesContexts();
                    }

                }
                else
                {
                    // A reply name that matches neither expected pattern ends the operation as a
                    // failure and carries the name in the message.
                    _logger.Error("[EPADeviceHandler][HandleLiveValuesReply][LiveValues] UNKNOWN File type IGNORING.");
                    liveCmd = new CGetLiveValues { SuccessStatus = false, Message = string.Format("[EPADeviceHandler][HandleLiveValuesReply][LiveValues] UNKNOWN File type {0} ", getLiveValues.Name) };
                    ReportProgress(ProgressEvents.LiveValuesDone);
                    _handlerContext.ChangeState();
                    CleanupOperationalTimeout(LiveValuesRequestTimeoutElapsed);
                }
            }
            else if (_handlerContext.CurrentState == StackState.LiveValues)
            {
                    _handlerContext.ChangeState();
                    _logger.Error("[EPADeviceHandler][HandleLiveValuesReply] LiveValues Step 2 -- Received Get Live Values response SuccessStatus == FALSE");
                    liveCmd = new CGetLiveValues { SuccessStatus = false, Message = string.Format("[EPADeviceHandler][HandleLiveValuesReply][LiveValues] Received Get Live Values response SuccessStatus == FALSE") };
                    ReportProgress(ProgressEvents.LiveValuesDone);
                    CleanupOperationalTimeout(LiveValuesRequestTimeoutElapsed);
                }
            else
            {
                    _logger.Warn("[EPADeviceHandler][HandleLiveValuesReply] Received Get Live Values response when not in Get Live Values state.");
                    liveCmd = null;
                }
            // Runs after every accepted reply, whether the round finished or not, so requests
            // queued during the round can be started.
            ProcessQueuedLiveValueRequests();
            return liveCmd;
        }

        /// <summary>
        /// Directory names are collected before the contexts are disposed, so the paths are still
        /// readable. Deletion runs on the thread pool and the caller is not held up by disk work.
        /// The context list and the live-values counters are emptied under _livevalueslocker.
        /// </summary>
        private void CleanUpLiveValuesContexts()
        {
            lock (_livevalueslocker)
            {
                //clean up directories
                List<string> dirList = new List<string>();
                foreach (var liveValueContext in _liveValueContexts)
                {
                    dirList.Add(liveValueContext.TempDirName);
                }
                //asynchronously clean up the directories
                ThreadPool.QueueUserWorkItem(RemoveDirectoryList, dirList);
                //dispose and remove the context objects
                foreach (var item in _liveValueContexts)
                {
                    item.Dispose();
                }
                _liveValueContexts.Clear();
                _handlerContext.LiveValuesCounter.ClearCounters();
            }
            
        }

        /// <summary>
        /// Thread-pool callback: state must be the List&lt;string&gt; built in
        /// CleanUpLiveValuesContexts, and each directory in it is removed in turn.
        /// </summary>
        private static void RemoveDirectoryList(object state)
        {
            foreach (string directory in (List<string>)state)
            {
                HandlerUtils.HandlerUtils.RemoveDirectory(directory);
            }
        }
     
        /// <summary>
        /// Guards the shared context list with the same lock that CleanUpLiveValuesContexts uses.
        /// </summary>
        private void AddLiveValuesContexts(FileDataContext lvContext)
        {
            lock (_livevalueslocker)
            {
                _liveValueContexts.Add(lvContext);
            }
        }

        /// <summary>
        /// Logs only when LogSetCommand is on. The counter is the packet's position in the whole
        /// sequence and goes up for every packet, so non-SetValue packets keep their indexes too.
        /// For example, packets [SetValue, GetValue, SetValue] log at indexes 0, 1 and 2.
        /// </summary>
        private void DecodeLiveValues(IEnumerable<C1Packet.SPacket> liveValuesData)
        {
            if (_settings.LogSetCommand) 
            {
                long counter = 0;
                foreach (var packet in liveValuesData)
                {
                    var currentPacket = packet;
                    if (currentPacket.Payload.Header.PayloadType == (byte)EPayloadType.SetValue)
                    {
                        var cmd = new CSetValue();
                        cmd.SetPacketData(currentPacket);
                        _logger.Info("[EPADevicehandler][DecodeLiveValues] LiveValuesData[{0}] : {1}", counter, HandlerUtils.HandlerUtils.DecodeSetValueCmd(cmd));
                    }
                    else
                    {
                        _logger.Debug("[EPADevicehandler][DecodeLiveValues] LiveValuesData[{0}] : Packet type of {1}", counter, ((EPayloadType)currentPacket.Payload.Header.PayloadType).GetDescription());
                    }
                    counter++;
                }
            }
        }


        /// <summary>
        /// RemoveAll predicate. It matches only when the packet's location ID node is empty and its
        /// property ID is one of the two values compared below. A packet with an empty location but
        /// any other property ID is kept.
        /// </summary>
        private bool IsLocationIDEmpty(C1Packet.SPacket cmd)
        {
            CSetValue setvalue = new CSetValue();
            setvalue.SetPacketData(cmd);
            bool retval = setvalue.LocationID.IDNode.Length < 1;
            bool prodmodel = setvalue.PropertyID == 65796u;
            bool prodserial = setvalue.PropertyID == 206u;
            return retval && (prodmodel || prodserial);
        }

        /// <summary>
        /// Filters in place and returns the same list instance it was given.
        /// </summary>
        private List<C1Packet.SPacket> FilterLiveValues(List<C1Packet.SPacket> liveValuesData)
        {
            //remove empty location ids (for the preset)
            liveValuesData.RemoveAll(IsLocationIDEmpty);
            return liveValuesData;
        }

        /// <summary>
        /// Logs only when LogGetCommand is on. GetValue packets are decoded in full, and any other
        /// packet type only has its type description logged.
        /// </summary>
        private void DecodeGetValueCmd(C1Packet.SPacket getValuePacket)
        {
            if (_settings.LogGetCommand) {
                if (getValuePacket.Payload.Header.PayloadType == (byte)EPayloadType.GetValue)
                {
                    var cmd = new CGetValue();
                    cmd.SetPacketData(getValuePacket);
                    _logger.Info("[EPADevicehandler][GetValueCmd] : {0}", HandlerUtils.HandlerUtils.DecodeGetValueCmd(cmd));
                }
                else
                {
                    _logger.Debug("[EPADevicehandler][GetValueCmd]Other Packet: Packet type of {0}",
                        ((EPayloadType)getValuePacket.Payload.Header.PayloadType).GetDescription());
                }
            }
        }

        #region Run Command Handling
        /// <summary>
        /// During a push, a failed run reports a push failure and ends the push. A successful run
        /// finishes activation and moves to step 7 once the push context says activation is done,
        /// returning null. Outside a push, successful replies with a loaded project and kernel may
        /// have their name and type rewritten. In all other cases the reply is logged and returned.
        /// </summary>
        private IRCommand HandleRunCommandReply(string connectString, CRunCommand runCmd)
        {
            var cmdEnum = (RunCmdType) runCmd.CommandType;
            _logger.Info(string.Format("[EPADeviceHandler][HandleRunCommandReply] Received RunCommand message of file {0} of type {1} was run {2}", runCmd.CommandName, cmdEnum, runCmd.SuccessStatus));
            if (_handlerContext.CurrentState == StackState.PushProject)
            {
                if (!runCmd.SuccessStatus)
                {
                    IRCommand retCmd = null;
                    _logger.Error(string.Format("[EPADeviceHandler][HandleRunCommandReply] Failed to run file {0} of type {1} with a message of {2}.", runCmd.CommandName, runCmd.CommandType, runCmd.Message));
                    if (_pushDataContext != null)
                    {
                        // The failure reply is built only when a push context exists. Without one
                        // the method still clears the activation timeout, changes state and
                        // returns null.
                        retCmd = PushSDF_Failure(_pushDataContext.SolutionName, runCmd.Message, CmnHandlerErrorCodes.CmnSuccess);
                        CleanupPushContext(_pushDataContext);
                    }
                    CleanupOperationalTimeout(PushActivationTimeoutElapsed);
                    _handlerContext.ChangeState();
                    return retCmd;
                }
                else
                {
                    // If activation is not yet finished, control falls through to the logging
                    // below and the reply is returned unchanged.
                    if (_pushDataContext != null && _pushDataContext.FinishedRunningActiviation(runCmd.CommandName))
                    {
                        CleanupOperationalTimeout(PushActivationTimeoutElapsed);
                        PushSDF_Step7();
                        return null;
                    }
                }
            }
            else if (!String.IsNullOrWhiteSpace(runCmd.CommandName) && runCmd.SuccessStatus &&
                _handlerContext.CurrentState != StackState.PushProject && _handlerContext.HasProject 
                    && _handlerContext.StackKernel != null)
            {
                // The match direction differs between the two branches. Here the command name must
                // contain a configuration name, while for macros the macro name must contain the
                // command name. FirstOrDefault picks the first match in room, subroom and
                // configuration order.
                if (runCmd.CommandName.EndsWith(RUN_STR))
                {
                    var result = from r in _handlerContext.StackKernel.PhysicalRooms
                        from sub in r.Subrooms
                        from ac in sub.AudioConfigurations
                        where runCmd.CommandName.IfContains(ac.Name)
                        select ac.Name;
                    var configName = result.FirstOrDefault();
                    if (configName != null)
                    {
                        // Mutates the incoming reply in place, so the caller gets the project's
                        // configuration name with the type set to Configuration.
                        runCmd.CommandName = configName;
                        runCmd.CommandType = (byte)RunCmdType.Configuration;
                    }
                }
                else
                {
                    var result = from r in _handlerContext.StackKernel.PhysicalRooms
                        from m in r.Macros
                        where m.Name.IfContains(runCmd.CommandName)
                        select m.Name;
                    var macroName = result.FirstOrDefault();
                    if (macroName != null)
                    {
                        // As above, the reply object itself is rewritten to the macro's project
                        // name and the Macro type.
                        runCmd.CommandName = macroName;
                        runCmd.CommandType = (Byte) RunCmdType.Macro;
                    }
                }
            }

            if (!runCmd.SuccessStatus)
            {
                _logger.Warn(string.Format("[EPADeviceHandler][HandleRunCommandReply] Failed to  execute file {0} of type {1}.", runCmd.CommandName, runCmd.CommandType));
            }
            else
            {
                _logger.Debug(string.Format("[EPADeviceHandler][HandleRunCommandReply] SUCCESSFULLY executed file {0} of type {1}.", runCmd.CommandName, runCmd.CommandType));
            }
            return runCmd;
        }
        #endregion

        #region DeleteFile ReplyHandling

        /// <summary>
        /// Counts delete replies only during a push. When the tracker's aggregate reaches zero, the
        /// delete timeout is stopped and the push moves on to step 2. Replies in any other state
        /// are ignored, and the method always returns null.
        /// </summary>
        private IRCommand HandleDeleteFileReply(CDeleteFiles delFiles)
        {
            if (_handlerContext.CurrentState == StackState.PushProject)
            {
                _pushDataContext.DeleteTracking.CountOperationReply((EUploadDownloadFileTypes)delFiles.CommandType);
                if (_pushDataContext.DeleteTracking.AggregateReceived() == 0)
                {
                    CleanupOperationalTimeout(DeleteFilesRequestTimeoutElapsed);
                    PushSDF_Step2();
                }
                else
                {
                    // The aggregate value is logged as the number of delete replies still awaited.
                    if (_pushDataContext != null)
                        _logger.Debug("[EPADeviceHandler][HandleDeleteFileReply] Handler waiting for {0} more delete file replies. Thread id {1}",
                            _pushDataContext.DeleteTracking.AggregateReceived(), Thread.CurrentThread.ManagedThreadId);
                }
            }
            else
            {
                _logger.Debug("[EPADeviceHandler][HandleDeleteFileReply] Received delete file reply when not in push project state. IGNORING.....");
            }
            return null;
        }

        #endregion

        #region HelperMethods

        /// <summary>
        /// Not being in the Connected state is only logged. The state is still forced to
        /// GetSystemFile and the request is sent.
        /// </summary>
        private EStatusValue SendGetSystemFileRequest(string connectionString, C1Packet.SPacket data)
        {
            if (_handlerContext.CurrentState != StackState.Connected)
                _logger.Error("Not in connected state cannot request solution file.");
            // The project reply flag is reset before sending, so a reply from an earlier request
            // is not treated as the answer to this one.
            _handlerContext.ChangeState(StackState.GetSystemFile, true);
            _getProjectReply = false;
            _logger.Debug(
                "[EPADeviceHandler][SendGetSystemFileRequest] -- -- Requesting the software config from the proxy of the stack {0}",
                StackContextUtils.GetProxyDeviceName(VTable, _handlerContext.DiscoveryData));
            // The software config is requested only from the stack's proxy device. The timeout is
            // armed after the send, using GetProjectTimeout converted to milliseconds.
            EStatusValue retValue = SendEPAUpload(connectionString, StackContextUtils.GetProxyDeviceName(VTable, _handlerContext.DiscoveryData), EUploadDownloadFileTypes.SwConfig,
                SWCON_DIR);

            SetupOperationalTimeout(ToMilliseconds(_settings.GetProjectTimeout), GetProjectCmdTimeoutElapsed);
            return retValue;
        }

        private void GetProjectCmdTimeoutElapsed(object sender, ElapsedEventArgs e)
        {

            // The timeout acts when no push context exists (null or the NullPushContext), or while
            // the push context has not finished activation. Otherwise the elapsed event is ignored
            // and the timer is left as it is.
            if (_pushDataContext == null || _pushDataContext is NullPushContext || !_pushDataContext.FinishedRunningActiviation(string.Empty))
            {
                CleanupOperationalTimeout(GetProjectCmdTimeoutElapsed);
                _logger.Error("[EPADeviceHandler][GetSystemFileTimpoutElapsed] Project retrieval TIMEOUT ELAPSED.");
                // A failed system file reply is built locally and fed through
                // DataTunnelDataReceivedHandler as if it came from the stack. The timeout then
                // follows the same path as a real failed reply.
                CGetSystemFileCmd getCmdReply = new CGetSystemFileCmd();
                getCmdReply.SuccessStatus = false;
                getCmdReply.Message = CmnHandlerErrorCodes.CmnErrorTimeout.GetDescription();
                ReportProgress(ProgressEvents.GetProjectDone);
                C1Packet.SPacket packet = getCmdReply.GetPacketData();
                DataTunnelDataReceivedHandler(_handlerContext.StackAddress, EDeviceType.Tesira, EStatusValue.Success, EDataType.TesiraText, packet);
            }
        }

        /// <summary>
        /// Files matching each earlier request mask are deleted first, so stale files from a
        /// previous round are not read as new replies. The default target "*" sends the request to
        /// every device.
        /// </summary>
        private EStatusValue SendHardwareMapRequest(string connectionString, string sendTo = "*")
        {
            _logger.Info("[EPADevicehandler][SendHardwareMapRequest] Requesting HW Map file1");

            //remove the file if it exists
            HandlerUtils.HandlerUtils.RemoveFilesByNameMaskInDirectory(_connTempDir.ConnectionDirName, VBOX_REQUEST_MSG);
            HandlerUtils.HandlerUtils.RemoveFilesByNameMaskInDirectory(_connTempDir.ConnectionDirName, LIVE_PLINKDEVICES_REQUEST);
            HandlerUtils.HandlerUtils.RemoveFilesByNameMaskInDirectory(_connTempDir.ConnectionDirName, DANTE_REQUEST_MSG);
            HandlerUtils.HandlerUtils.RemoveFilesByNameMaskInDirectory(_connTempDir.ConnectionDirName, LIVE_DIR_TGZ);
            HandlerUtils.HandlerUtils.RemoveFilesByNameMaskInDirectory(_connTempDir.ConnectionDirName, NETWORK_REQUEST_MSG);
            _logger.Debug(
                "[EPADeviceHandler][SendHardwareMapRequest] -- Requesting the vbox file ONLY from {0}",
                sendTo);
            EStatusValue retValue = SendEPAUpload(connectionString, sendTo, EUploadDownloadFileTypes.VBoxTable,
                VBOX_REQUEST_MSG);
            // ConnectionCounter is reset to expect exactly one VBox reply, and _haveVBoxTable is
            // cleared until that reply arrives.
            _handlerContext.ConnectionCounter.ClearCounters();
            _handlerContext.ConnectionCounter.AddOperationRequest(VBOX_REQUEST_MSG, 1);
            _haveVBoxTable = false;
            return retValue;
        }

        /// <summary>
        /// Asks every device for its plink file after clearing old ones. One reply per available
        /// device in VTable is added to ConnectionCounter without clearing it, so these requests
        /// add to what SendHardwareMapRequest registered.
        /// </summary>
        private EStatusValue SendPLinkRequest(string connectionString)
        {
            _logger.Info("[EPADevicehandler][SendPLinkRequest] Requesting HW Map file2");
            EStatusValue retValue = EStatusValue.Failed;
            //remove the file if it exists
            HandlerUtils.HandlerUtils.RemoveFilesByNameMaskInDirectory(_connTempDir.ConnectionDirName, LIVE_PLINKDEVICES_REQUEST);
            SendEPAUpload(connectionString, "*", EUploadDownloadFileTypes.PlinkDevices,
                LIVE_PLINKDEVICES_REQUEST);
            _handlerContext.ConnectionCounter.AddOperationRequest(LIVE_PLINKDEVICES_REQUEST, StackContextUtils.GetDeviceAvailableCount(VTable));
            return retValue;
        }

        /// <summary>
        /// Network info is requested with the VBoxTable file type under the NETWORK_REQUEST_MSG
        /// name. One reply is expected in LiveValuesCounter, and the state is forced to
        /// GetNetworkInfoState.
        /// </summary>
        private EStatusValue SendNetworkInfoRequest(string connectionString, string whichDevice = "*")
        {
            _logger.Info("[EPADevicehandler][SendNetworkInfoRequest] Requesting Network Map files");
            EStatusValue retValue = EStatusValue.Failed;
            SendEPAUpload(connectionString, whichDevice, EUploadDownloadFileTypes.VBoxTable,
                NETWORK_REQUEST_MSG);
            _handlerContext.LiveValuesCounter.AddOperationRequest(NETWORK_REQUEST_MSG, 1);
            _handlerContext.ChangeState(StackState.GetNetworkInfoState, true);
            return retValue;
        }

        private EStatusValue SendFWVersionRequests(string connectionString)
        {
            EStatusValue retVal = EStatusValue.Pending;
            // The saved version replies are reset on every call. A stack whose EPA major version
            // is 4 or higher then returns Pending without sending anything.
            _handlerContext.SavedVersionCmds = new List<CVersionCmd>();
            if (_handlerContext.StackEPAVersion.Major >= 4)
                return retVal;
            
            int beamformerCount = StackContextUtils.GetPLinkDeviceTypeCount(VTable, RmrProtocol_V10.Constants.EDataType.Beamformer);

            // Expected replies are registered before sending. For example, 4 available devices and
            // 2 beamformers register 4 device-firmware replies and 2 beamformer replies.
            _handlerContext.FWVersionCounter.AddOperationRequest(DEVICE_FIRMWARE_VERSION, StackContextUtils.GetDeviceAvailableCount(VTable));
            _handlerContext.FWVersionCounter.AddOperationRequest(BEAMFORMER_FIRMWARE_VERSION, beamformerCount);


            SendEPAVersion(connectionString, "*", 1m, 1m);
            if (beamformerCount > 0)
            {
                // The second version request is broadcast only when there is at least one
                // beamformer. With none, that counter was registered with zero.
                SendEPAVersion(connectionString, "*", 9m, 1m);
            }
            return retVal;
        }
#endregion
        #endregion


     
    }
}
