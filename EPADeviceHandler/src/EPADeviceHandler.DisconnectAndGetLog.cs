/*
 * Handles the device stack's end-of-operation replies for this handler: system reset or default
 * messages, get-log replies and set-system-file replies. HandleSystemDefaultOrReset passes the
 * interrupted operation to DisconnectStateBehavior, which uses _handlerContext.CurrentState to
 * choose the failure reply it sends up the stack; it then raises DeviceDisconnected_S and
 * disconnects. HandleGetLogCmd counts each reply in _handlerContext.LogFileCounter and sends
 * follow-up uploads. When AggregateReceived() reaches zero, it ends the operation with ChangeState
 * and removes LogFileTempDir. HandleSetSystemFile advances an SDF push held in _pushDataContext.
 * MessageDeliverable keeps device payloads that would clash with an SDF push from being delivered
 * while the push runs.
 */
using Slf;
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Timers;
using BrilaTor;
using static BrilaTor.DataTunnelCommon;
using EDataType = BrilaTor.DataTunnelCommon.EDataType;
using CalsaFen;
using static CalsaFen.C1LocatorCommon;
using EDeviceType = CalsaFen.C1LocatorCommon.EDeviceType;
using Common.Converters;
using static Common.Utahsystem;
using VelviRix;
using static VelviRix.EPAT2RoomR;
using HandlerUtils;
using LocatorUtils;
using RmrProtocol_V10;
using static RmrProtocol_V10.Constants;
using String = System.String;
using CyviVia;
using SellaTia;
using BraveRex;
using EPATimp2RoomR_V3;


namespace EPADeviceHandler
{
  public partial class EPADeviceHandler :
      IAMDeviceFamilyHandler,
      IConversionDataTunnel,
      IDataTunnelExtension,
      ISendCollectionOfLiveValues,
      IRequestExternalNamespace,
      ISerializeTranslation,
      IDisposable,
      IProgressProvider,
      IHaveIRCommandReceive,
      IDataTunnelDiscoveredDataExtention
  {
    /// <summary>
    /// When CurrentState is DisconnectFromClient, the report and disconnect are skipped. In every
    /// state the method re-enables send-queue processing and pulses _disconnectWait, so a thread
    /// waiting on that monitor can continue.
    /// </summary>
    private void HandleSystemDefaultOrReset(string connectionString,
                                            EDeviceType devType,
                                            EDataType dataType,
                                            EPayloadType messageType)
    {
         switch (_handlerContext.CurrentState)
         {
         case StackState.DisconnectFromClient:
             break;
         default:
             {

                 #region Disconnect & Report Actions
                 string message = String.Empty;
                 // Any messageType other than SystemReset gets the system-default text, including
                 // payload types that are neither reset nor default.
                 if (messageType == EPayloadType.SystemReset)
                 {
                     message = "The stack issued a system reset message. Disconnecting from stack.";
                 }
                 else
                 {
                     message = "The stack issued a system default message. Disconnecting from stack.";
                 }
                 // This runs before DisconnectFromDevice, and the current state at this point
                 // picks which failure reply DisconnectStateBehavior sends.
                 DisconnectStateBehavior(connectionString, message, messageType);

                 //Notify application
                 if (DeviceDisconnected_S != null)
                 {
                     DeviceDisconnected_S(message);
                 }

                 DisconnectFromDevice(_handlerContext.StackAddress);
                 #endregion
                  break;
             }
         }

      //Allow send queue processing
      _pauseSendQueueProcessing = false;

      //Signal the new thread (in ClientRequestTimeout) that it is ok to disconnect now
      lock (_disconnectWait)
      {
        // Monitor.Pulse needs the caller to hold the lock on _disconnectWait, which is why it sits
        // inside the lock block. If no thread is waiting yet, the pulse has no effect.
        Monitor.Pulse(_disconnectWait);
      }
    }

    #region Group commands and responses Transformations

    /// <summary>
    /// Reports the failure of the current operation to the client when disconnecting
    /// </summary>
    /// <param name="connectionString">Formatted connectionString of device</param>
    /// <param name="message">Disconnect Message</param>
    private void DisconnectStateBehavior(string connectionString, string message, EPayloadType msgType = EPayloadType.Connect)
    {
      // Each listed state sends its own reply with EStatusValue.Failed and EDataType.All. Sync and
      // any state not listed send nothing.
      switch (_handlerContext.CurrentState)
      {
            case StackState.PushSDF: //Push SDF
                ReportProgress(ProgressEvents.PushSDF_ReportFailure);
                // Without a push context, only one progress event is reported. With one, the event
                // is reported again, a failure naming the solution is sent up, and the context is
                // cleaned up.
                if (_pushDataContext != null)
                {
                    ReportProgress(ProgressEvents.PushSDF_ReportFailure);
                    SendDataUpStack(connectionString, EDeviceType.RoomR, EStatusValue.Failed, EDataType.All, PushSDF_Failure(_pushDataContext.SolutionName, message));
                    CleanupPushContext(_pushDataContext);
                    break;
                }
                else
                    break;

        case StackState.FirmwareUpdate://Firmware Upgrade
          ReportProgress(ProgressEvents.ReportFirmwareUploadFail);
          CFirmwareUpdate oFirmwareMessage = new CFirmwareUpdate() {SuccessStatus = false, Message = message};
          SendDataUpStack(connectionString, EDeviceType.RoomR, EStatusValue.Failed, EDataType.All, oFirmwareMessage);
          break;

        case StackState.DiscoveryMode://Device discovery
          ReportProgress(ProgressEvents.ReportDiscoveryFailed);

          // The discovery failure carries the fixed refused-connection description instead of the
          // passed message, and a connection with CommandPort 0.
          CConnect oConnectMessage = new CConnect()
          {
            SuccessStatus = false,
            Connection = new CConnection()
              {
                SuccessStatus = false,
                CommandPort = 0
              },
            Message = EnumDescription.GetDescription(CmnHandlerErrorCodes.ClientRefusedConnection),
          };
          // The connection timeout is cancelled before the failure reply goes up the stack.
          CleanupOperationalTimeout(ConnectionTimeoutElapsed);
          SendDataUpStack(connectionString, EDeviceType.RoomR, EStatusValue.Failed, EDataType.All, oConnectMessage);
          break;

        // Both live-value states share one failure reply.
        case StackState.RetrieveCurrentValues://Get Live Values
        case StackState.RetrieveLiveValueCollection:
          ReportProgress(ProgressEvents.ReportGetLiveValuesFailure);
          CGetLiveValues oGetLiveValues = new CGetLiveValues();
          oGetLiveValues.SuccessStatus = false;
          oGetLiveValues.Message = message;
          SendDataUpStack(connectionString, EDeviceType.RoomR, EStatusValue.Failed, EDataType.All, oGetLiveValues);
          break;

        case StackState.RetrieveLogs: //Get logs
          ReportProgress(ProgressEvents.TransferLogFilesFailure);
          CGetLog oLogCmd = new CGetLog() { SuccessStatus = false, Message = message };
          SendDataUpStack(connectionString, EDeviceType.RoomR, EStatusValue.Failed, EDataType.All, oLogCmd);
          break;

        case StackState.PullSDF: //Get system file
          ReportProgress(ProgressEvents.PullSDF_ReportFailure);
          CGetSystemFileCmd oGetSysFileCmd = new CGetSystemFileCmd() { SuccessStatus = false, Message = message };
          SendDataUpStack(connectionString, EDeviceType.RoomR, EStatusValue.Failed, EDataType.All, oGetSysFileCmd);
          break;

        case StackState.Sync:
          break;
        // In SystemDefault state, the payload has SuccessStatus true while the envelope status is
        // Failed. A msgType that is neither reset nor default sends nothing.
        case StackState.SystemDefault:
          switch (msgType)
          {
            case EPayloadType.SystemReset:
              {
                CSystemReset oSystemResetmsg = new CSystemReset();
                oSystemResetmsg.SuccessStatus = true;
                oSystemResetmsg.Message = message;
                SendDataUpStack(connectionString, EDeviceType.RoomR, EStatusValue.Failed, EDataType.All, oSystemResetmsg);
              }
              break;
            case EPayloadType.SystemDefault:
              {
                CSystemDefault oSystemDefault = new CSystemDefault();
                oSystemDefault.SuccessStatus = true;
                oSystemDefault.Message = message;
                SendDataUpStack(connectionString, EDeviceType.RoomR, EStatusValue.Failed, EDataType.All, oSystemDefault);
              }
              break;
          }
          break;
      }
    }

    /// <summary>
    /// Commands from the application are always delivered. Device payloads for system files, live
    /// values, logs and firmware are held back only while CurrentState is PushSDF; all other
    /// payloads pass. For example, GetLog from the device during PushSDF gives false, and the same
    /// payload in RetrieveLogs gives true.
    /// </summary>
    private bool MessageDeliverable(StackState currentState, EPayloadType payloadType, bool fromApplication)
    {
      bool deliver = false;
      if (fromApplication)
      {
        deliver = true;
      }
      else
      {
       switch (payloadType)
        {
            case EPayloadType.SetSysFile:
            case EPayloadType.GetSysFile:
            case EPayloadType.GetLiveValues:
            case EPayloadType.GetLog:
            case EPayloadType.FirmwareUpdate:
                if (currentState != StackState.PushSDF) // Not while pushing SDF
                {
                    deliver = true;
                }
                break;
            default:
                deliver = true;
                break;
        }
      }
      return deliver;
    }
    /// <summary>
    /// Returns null at once unless CurrentState is RetrieveLogs. A successful reply is routed by
    /// name: a LOG_DIR listing, a LOG_DIR_TGZ archive, or a single log file. The returned CGetLog,
    /// or null, is what the caller passes on. Every path after the state check clears the get-log
    /// timeout, even while requests are still outstanding.
    /// </summary>
    private IRCommand HandleGetLogCmd(string connectionString, CGetLog getLogCmd)
    {
      IRCommand returnCmd = null;

      if (_handlerContext.CurrentState != StackState.RetrieveLogs)
      {
        return null;
      }

      //The response is for a log file or error
      if (getLogCmd != null && getLogCmd.SuccessStatus)
      {
        // A name containing LOG_DIR is handled here even if it also contains LOG_DIR_TGZ, so the
        // order of these tests matters.
        if (getLogCmd.Name.IfContains(LOG_DIR))
        {
          // The listing reply is counted before the per-file requests it triggers are added to the
          // counter.
          _handlerContext.LogFileCounter.CountOperationReply(LOG_DIR);

          _logger.Debug("[EPADeviceHandler][HandleGetLogCmd] Received a response to upload log_dir.txt");
          // The device name from the listing's file name prefixes each request key and addresses
          // each upload.
          string deviceName = HandlerUtils.HandlerUtils.GetDeviceNameFromFileName(getLogCmd.Name);

          string transferredBackupFile = TranferFileFromDevice(connectionString, _handlerContext.LogFileTempDir, getLogCmd.Name);

          // The listing is stored in LogFileTempDir, then read back and split into file names.
          var nameList = GetFileNames(ExtractFileData(Path.Combine(_handlerContext.LogFileTempDir, transferredBackupFile)));

          if (nameList.Count() > 0)
          {
            foreach (string logFileName in nameList)
            {
              if (!string.IsNullOrWhiteSpace(logFileName))
              {
                  _logger.Debug("[EPADeviceHandler][HandleGetLogCmd] Asking for " + logFileName);
                // The key takes the form "[device]name", for example "[dev1]syslog.txt".
                // string.Format gets an already-joined string, so it returns that string
                // unchanged.
                _handlerContext.LogFileCounter.AddOperationRequest(string.Format("[" + deviceName + "]" + logFileName));
                  SendEPAUpload(connectionString,deviceName, EUploadDownloadFileTypes.SyslogFile, logFileName);

                _logger.Debug("[EPADeviceHandler][HandleGetLog] Counters");
                _logger.Debug(_handlerContext.LogFileCounter.ToString());
              }
            }
          }
          else if(_handlerContext.LogFileCounter.AggregateReceived() == 0)
          {
            returnCmd = new CGetLog()
            {
              Message = "There are no log file(s) to retrieve.",
              SuccessStatus = false
            };
            ReportProgress(ProgressEvents.TransferLogFilesFailure);
            _handlerContext.ChangeState();
            TempDirectoryMgr.RemoveTempDirectory(_handlerContext.LogFileTempDir);
          }
        }
        //the zip file
        else if (getLogCmd.Name.IfContains(LOG_DIR_TGZ))
        {
          // The archive transfer runs between Wait and Release on GetLogLock, so only one holder
          // at a time transfers under that lock.
          _handlerContext.GetLogLock.Wait();
          string tgzDir = _connTempDir.CreateTempDirectory();
          _logger.Info("[EPADevicehandler][HandleGetLogCmd] Created tgzDir: " + tgzDir);
          string transferredFile = TranferFileFromDevice(connectionString, tgzDir, getLogCmd.Name);
          _logger.Info("[EPADevicehandler][HandleGetLogCmd] transferred tgz: " + transferredFile);
          _handlerContext.GetLogLock.Release();

          if (!string.IsNullOrWhiteSpace(transferredFile))
          {
            // After the rename succeeds, every file in tgzDir except the archive itself is sent up
            // as its own successful CGetLog, with its bytes and length.
            if (HandlerUtils.HandlerUtils.RenameLiveValueFilesToDevice(tgzDir, getLogCmd.Name) == CmnHandlerReturnCode.Success)
            {

              foreach (string file in Directory.EnumerateFiles(tgzDir))
              {
                if (!file.IfContains(LOG_DIR_TGZ))
                {

                  byte[] fileContent = HandlerUtils.HandlerUtils.ReadBinaryFile(file);
                  CGetLog oFile = new CGetLog();
                  oFile.Name = Path.GetFileName(file);
                  oFile.SystemLogLength = (uint)fileContent.Length;
                  oFile.SystemLog = fileContent;
                  oFile.SuccessStatus = true;
                  SendDataUpStack(connectionString, EDeviceType.RoomR, EStatusValue.Successful, EDataType.All, oFile);
                }
              }
            }
            // The archive reply is counted only when the transfer produced a file. When
            // ReportOn(LOG_DIR_TGZ) then gives zero, the operation ends. tgzDir is removed whether
            // or not the transfer succeeded.
            _handlerContext.LogFileCounter.CountOperationReply(LOG_DIR_TGZ);
            if (_handlerContext.LogFileCounter.ReportOn(LOG_DIR_TGZ) == 0)
            {
              ReportProgress(ProgressEvents.TransferLogFilesFailure);
              _handlerContext.ChangeState();
            }
          }
          _logger.Info("[EPADevicehandler][HandleGetLogCmd] deleting tgzDir: " + tgzDir);
          TempDirectoryMgr.RemoveTempDirectory(tgzDir);
        }
        else
        {
          _logger.Debug("[EPADeviceHandler][HandleGetLog] Counters");
          _logger.Debug(_handlerContext.LogFileCounter.ToString());
          // retrieved file will never need to be renamed
          _handlerContext.LogFileCounter.CountOperationReply(getLogCmd.Name);
          _logger.Debug("[EPADeviceHandler][HandleGetLog] Counters");
          _logger.Debug(_handlerContext.LogFileCounter.ToString());
          // An empty name is treated as a failed request. The message is written onto the incoming
          // command, but returnCmd stays null, so nothing is returned for it.
          if (string.IsNullOrWhiteSpace(getLogCmd.Name))
          {
            _logger.Error("[EPADevicehandler][HandleGetLogCmd] Log file request failed");
            getLogCmd.Message = string.Format("Request of the log file from {0} failed.", connectionString);
          }
          else
          {

            // Each file gets its own temp directory. The directory is removed after the bytes are
            // read or the transfer fails.
            string tempDir = _connTempDir.CreateTempDirectory();
            string transferredFile = TranferFileFromDevice(connectionString, tempDir, getLogCmd.Name);
            if (string.IsNullOrWhiteSpace(transferredFile))
            {
              _logger.Error("[EPADeviceHandler] Transfer of log file {0} has failed from {1}", getLogCmd.Name,
                            connectionString);
              getLogCmd.Message = string.Format("Transfer of log file {0} has failed from {1}", getLogCmd.Name,
                                                connectionString);
            }
            else
            {
              byte[] file = HandlerUtils.HandlerUtils.ReadBinaryFile(transferredFile);
              // The file content goes back to the caller in a new successful CGetLog under the
              // device's file name.
              returnCmd = new CGetLog() { Name = getLogCmd.Name, SystemLogLength = (uint)file.Length, SystemLog = file, SuccessStatus = true };
            }
            TempDirectoryMgr.RemoveTempDirectory(tempDir);
          }
          _logger.Debug(string.Format("[EPADeviceHandler][HandleGetLogCmd] There are {0} files to retrieve.", _handlerContext.LogFileCounter.AggregateReceived()));
          // When the counter reaches zero, the operation ends: a TransferLogFilesFailure progress
          // event, a state change, and removal of LogFileTempDir. This happens even when this
          // file's transfer succeeded.
          if (_handlerContext.LogFileCounter.AggregateReceived() == 0)
          {
            ReportProgress(ProgressEvents.TransferLogFilesFailure);
            _handlerContext.ChangeState();
            TempDirectoryMgr.RemoveTempDirectory(_handlerContext.LogFileTempDir);
          }
        }
      }
      else
      {
        // The null-conditional accesses let a null reply still be logged. A null reply is not
        // counted, but it can still end the operation if the counter is already zero.
        _logger.Error("[EPADeviceHandler] Received Get Log command response SuccessStatus == FALSE requesting file " + getLogCmd?.Name + " Cause: " + getLogCmd?.Message + ".");
        if (getLogCmd != null)
        {
          _handlerContext.LogFileCounter.CountOperationReply(getLogCmd.Name);
          getLogCmd.Message = String.Format("Request of the log file from {0} failed.", connectionString);
        }
        if (_handlerContext.LogFileCounter.AggregateReceived() == 0)
        {
          ReportProgress(ProgressEvents.TransferLogFilesFailure);
          _handlerContext.ChangeState();
          TempDirectoryMgr.RemoveTempDirectory(_handlerContext.LogFileTempDir);
        }
      }
      CleanupOperationalTimeout(GetLogTimeoutElapsed);
      return returnCmd;
    }

    //******************************************************************
    private IRCommand HandleSetSystemFile(CSetSystemFileCmd setSysCmd)
    {
      if ( _handlerContext.CurrentState != StackState.PushSDF) 
      {
        return null;
      }

      IRCommand returnCmd = null;

      if (setSysCmd.SuccessStatus)
      {
        if (!String.IsNullOrWhiteSpace(setSysCmd.BinaryFilename))
        {
          _logger.Debug("[EPADeviceHandler][ProcessReceivedPacket] Received device response for SetSystemFile for {0}.", setSysCmd.BinaryFilename);
          // A zero result from CountOperationReply is taken as the last expected SDF reply. With a
          // null _pushDataContext, or a count above zero, nothing more happens and null is
          // returned.
          if (_pushDataContext != null && _pushDataContext.ToDeviceTracking.CountOperationReply(EUploadDownloadFileTypes.SDFFile) == 0)
          {
            _logger.Info("[EPADeviceHandler][ProcessReceivedPacket] Successfully sent file {0} to the stack.", setSysCmd.BinaryFilename);
            _pushDataContext.SetSysCmdReply = setSysCmd;
            CleanupOperationalTimeout(SolutionPushNotifyTimeout);
            if (_RunMasterInit)
            {
              PushSDF_Step6();
            }
            else
              PushSDF_Step6();
          }
        }
        else
        {
          // A successful status with an empty file name is handled as a rejection, so the failure
          // message carries that empty name.
          _logger.Error("[EPADeviceHandler][ProcessReceivedPacket] Device rejected file {0} with message: {1}", setSysCmd.BinaryFilename,
                        setSysCmd.Message);
          CleanupOperationalTimeout(SolutionPushNotifyTimeout);
          returnCmd = PushSDF_Failure(setSysCmd.BinaryFilename,
                                      String.Format("Device rejected file {0}", setSysCmd.BinaryFilename));
        }
      }
      else
      {
        _logger.Error("[EPADeviceHandler][ProcessReceivedPacket] Device rejected file {0} with message: {1}", setSysCmd.BinaryFilename,
                       setSysCmd.Message);
        CleanupOperationalTimeout(SolutionPushNotifyTimeout);
        returnCmd = PushSDF_Failure(setSysCmd.BinaryFilename,
                                    String.Format("Device rejected file {0}", setSysCmd.BinaryFilename));
      }
      return returnCmd;
    }


    #endregion
  }
}
