/*
 * Pushes a solution file, received as a SetSystemFileCmd packet, to a device in stages that share
 * the _pushDataContext field and the handler state. PushSDF_Step1 marks the handler Busy, writes
 * the packet's bytes into a fresh temp directory, converts them to CSV files packed as a tar.gz
 * and stores the names and paths in a new PushDataContext. The later steps read that context to
 * transfer the archive, then the solution file, then send activation commands and finally a
 * hardware map request. Failures send a failed CSetSystemFileCmd up the stack and reset the
 * context, and one lock-guarded timer bounds each wait on the device.
 */
namespace EPADeviceHandler
{
    using System;
    using System.Collections.Concurrent;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Timers;
    using BrilaTor;
    using Common.Converters;
    using Common.Interfaces;
    using static Common.Utahsystem;
    using VelviRix;
    using HandlerUtils;
    using HandlerUtils.FileTransfer;
    using RmrProtocol_V10;
    using Slf;

    using Common.Helpers;
    using static BrilaTor.DataTunnelCommon;
    using EDataType = BrilaTor.DataTunnelCommon.EDataType;
    using EDeviceType = CalsaFen.C1LocatorCommon.EDeviceType;

    /// <summary>
    /// Handler to support EPAServer devices. Translates dump of solution file from the stack could
    /// be a generic class that translates bin files to EPAServer dump/restore files.
    /// </summary>
    public partial class EPADeviceHandler : IAMDeviceFamilyHandler, IConversionDataTunnel, IDataTunnelExtension, ISendCollectionOfLiveValues, IRequestExternalNamespace, ISerializeTranslation, IDisposable, IProgressProvider, IHaveIRCommandReceive, IDataTunnelDiscoveredDataExtention
    {
        /// <summary>
        /// Conert a file to csv.
        /// </summary>
        /// <param name="sdfFileName"></param>
        /// <param name="errorCodes"></param>
        /// <returns>
        /// A Tuple of <string, string> verb1 being the compressed translation to push to the device and verb2
        /// being the audio configuration name.
        /// </returns>
        private Tuple<string, string> ConvertFileToCSV(string connectionString, string sdfFileName, ref EPAT2RoomR.EErrorCodes errorCodes)
        {
            // ConvertSolutionToCSV sets errorCodes through the ref parameter, so the switch below
            // tests the code it produced rather than the caller's starting value; the returned
            // string is used as the directory holding the CSV files.
            var csvTranslationDirName = ConvertSolutionToCSV(VTable, sdfFileName, ref errorCodes);
            var solutionAudioConfigName = String.Empty;
            // The listed codes all count as a usable conversion, so an archive is still built for
            // a missing optional file or one of the constraint codes. Any other code returns two
            // empty strings, which PushSDF_Step1 reads as a failed conversion.
            switch (errorCodes)
            {
                case EPAT2RoomR.EErrorCodes.ecEPAT2RoomR_NoError:
                case EPAT2RoomR.EErrorCodes.ecEPAT2RoomR_MissingOptionalFile:
                case EPAT2RoomR.EErrorCodes.ecEPAT2RoomR_VTableDevNotFoundInKernel:
                case EPAT2RoomR.EErrorCodes.ecEPAT2RoomR_CantSupportRoutesContraints:
                case EPAT2RoomR.EErrorCodes.ecEPAT2RoomR_IlVoltageConstraint:
                case EPAT2RoomR.EErrorCodes.ecEPAT2RoomR_IlPowerConstraint:
                case EPAT2RoomR.EErrorCodes.ecEPAT2RoomR_IlPowerConstraintPostVol:
                case EPAT2RoomR.EErrorCodes.ecEPAT2RoomR_ElPowerConstraint:
                    _logger.Debug("[EPADeviceHandler][PUSHSDF][ConvertFileToCSV] Converted Project to a set of CSV files.", errorCodes);
                    // The audio configuration name is looked up inside the converted CSV
                    // directory; if it comes back blank, PushSDF_Step1 fails the push as having no
                    // solution to translate.
                    solutionAudioConfigName = HandlerUtils.FindAudioConfigMacroName(csvTranslationDirName);
                    break;
                default:
                    {
                        _logger.Error("[EPADeviceHandler][PUSHSDF][ConvertFileToCSV] Failed to convert solution to a set of CSV Files because {0}", errorCodes);
                        return new Tuple<string, string>(string.Empty, string.Empty);
                    }
            }
            // The archive takes the solution file's name without its extension as its base name,
            // so a file Room.sdf gives the base name Room. Item1 becomes the first returned value,
            // and Item2 must be OK or both returned values are empty.
            var tarDataStatus = HandlerUtils.CompressTranslatedFiles(Path.GetFileNameWithoutExtension(sdfFileName), csvTranslationDirName);
            if (tarDataStatus.Item2 != CmnHandlerReturnCode.OK)
            {
                _logger.Error("Failed to create tar.gz file");
                return new Tuple<string, string>(string.Empty, string.Empty);
            }

            // Should we save the unpacked translation.
            if (_settings.SaveTranslation)
            {
                // The saved copy goes under the user's Personal folder, then the
                // SAVEDCSVTRANSLATTIONDIRECTORY path with its first character removed by
                // Substring(1), then a folder named after the solution file with its extension. If
                // that first character were a directory separator, Path.Combine would otherwise
                // discard the Personal folder part.
                var fileSaveLocation = Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal), SAVEDCSVTRANSLATTIONDIRECTORY.Substring(1), Path.GetFileName(sdfFileName));
                // Removing an existing folder first keeps files left by an earlier push of the
                // same solution name from sitting beside the new ones.
                if (Directory.Exists(fileSaveLocation))
                {
                    TempDirectoryMgr.RemoveTempDirectory(fileSaveLocation);
                }
                Directory.CreateDirectory(fileSaveLocation);
                // The copy does not alter what is returned: the archive path and audio
                // configuration name are already fixed at this point.
                DirectoryCopyInto(csvTranslationDirName, fileSaveLocation, true);
            }

            return new Tuple<string, string>(tarDataStatus.Item1, solutionAudioConfigName);
        }

        /// <summary>
        /// Transfer the provided file from the Hardware to the handler machine.
        /// </summary>
        /// <param name="connectionString"></param>
        /// <param name="pathName"></param>
        /// <param name="fileName"></param>
        /// <returns>
        /// The resulting file name full path, or an empty fileName if bad file name or
        /// if failed to transfer file.
        /// </returns>
        private string TranferFileFromDevice(string connectionString, string pathName, string fileName)
        {
            // A blank name returns an empty string at once, the same value this method uses for a
            // failed transfer, so callers only need to check for empty.
            if (string.IsNullOrWhiteSpace(fileName))
            {
                return String.Empty;
            }

            // The device address is the text before the first colon, so "host:4000" gives "host";
            // a connection string without a colon is used whole.
            string ipAddress = connectionString.Split(':')[0];
            var fullFileName = Path.Combine(pathName, fileName);
            // This check only logs; the transfer below is still attempted.
            if (String.IsNullOrWhiteSpace(fullFileName))
            {
                this._logger.Error("[HandlerUtils][TranferFileFromDevice] -- fullFileName empty, pathName {0} filename {1}", pathName, fileName);
            }
            this._logger.Debug("[HandlerUtils][TranferFileFromDevice] -- {0} from {1}", Path.Combine(pathName, fileName), connectionString);
            try
            {
                // FTP credentials are used only when FTP is enabled and the handler context holds
                // credentials; otherwise the parameterless FileTransfer is built.
                // TransferFileToDevice makes the same choice.
                IFileTransfer fileTransfer = null;
                if (this._usingFTP && this._handlerContext.FTPCredentials != null)
                {
                    fileTransfer = new FileTransfer(this._handlerContext.FTPCredentials);
                }
                else
                {
                    fileTransfer = new FileTransfer();
                }
                // Both transfer directions use the same shared _fileTransferBlockSize.
                fileTransfer.BlockSize = _fileTransferBlockSize;

                // Get reports a failed transfer by returning a non-null error object, while thrown
                // exceptions are caught below; both paths leave fullFileName empty as the result.
                IFileTransferError err = fileTransfer.Get(ipAddress, fullFileName);
                if (err != null)
                {
                    this._logger.Error("[HandlerUtils][TranferFileFromDevice]Retrieving file {0} from device FAILED due to exception:\n {1}", fileName, err.ToString());
                    fullFileName = string.Empty;
                }
                PerformChecksumOnFile(fullFileName);
            }
            catch (Exception exc)
            {
                this._logger.Error("[HandlerUtils][TranferFileFromDevice] Retrieving file {0} from device FAILED due to exception:\n {1}", fileName, exc.ToString());
                fullFileName = string.Empty;
            }

            return fullFileName;
        }

        /// <summary>
        /// Transfer file to device specified in connectionString
        /// </summary>
        /// <param name="connectionString"></param>
        /// <param name="fileToTransfer"></param>
        /// <returns></returns>
        private bool TransferFileToDevice(string connectionString, string fileToTransfer)
        {
            // Returns true unless Put reports an error or anything in the block throws. The
            // checksum is logged before the transfer, so an exception while hashing the local file
            // also makes the method return false.
            bool status = true;
            try
            {
                PerformChecksumOnFile(fileToTransfer);
                string ipAddress = connectionString.Split(':')[0];
                IFileTransfer fileTransfer = null;

                if (this._usingFTP && this._handlerContext.FTPCredentials != null)
                {
                    fileTransfer = new FileTransfer(this._handlerContext.FTPCredentials);
                }
                else
                {
                    fileTransfer = new FileTransfer();
                }
                fileTransfer.BlockSize = _fileTransferBlockSize;

                // Put returns null on success; a non-null error returns false at once without
                // passing through status.
                var fileTransferError = fileTransfer.Put(ipAddress, fileToTransfer);
                if (fileTransferError != null)
                {
                    _logger.Error("[HandlerUtils][TransferFileToDevice] {0}", fileTransferError.ToString());
                    return false;
                }
            }
            catch (Exception exc)
            {
                _logger.Error("[HandlerUtils][TransferFileToDevice] Failed to transfer file {0} caused by {1}", Path.GetFileName(fileToTransfer), exc.ToString());
                status = false;
            }

            return status;
        }

        /// <summary>
        /// Generate a checkSum on the file and wwrite it to the log file
        /// </summary>
        /// <param name="file"></param>
        private void PerformChecksumOnFile(string file)
        {
            // BitConverter.ToString writes the hash bytes as dash-separated hex pairs, so bytes
            // 0x1A and 0x2B become "1A-2B"; the hash itself comes from
            // HandlerUtils.ComputeCheckSum.
            this._logger.Info("[HandlerUtils][TransferFileToDevice] download The file {0} has a SHA512 of {1}", file, BitConverter.ToString(HandlerUtils.ComputeCheckSum(file)));
        }

        /// <summary>
        /// Send a transfer file command to the device specified in connectionString.
        /// </summary>
        /// <param name="connectionString"></param>
        /// <param name="name"></param>
        /// <param name="fileType"></param>
        private bool SendFilePushNotification(string connectionString, string name, EPAT2RoomR.EUploadDownloadFileTypes fileType)
        {
            // The CTransferFile packet names a file already placed on the device and carries its
            // type cast to a byte. Steps 2 and 3 start their notification timer before calling
            // this method.
            CTransferFile push = new CTransferFile();
            push.FileType = (byte)fileType;
            push.Name = name;
            push.ToDevice = true;

            EStatusValue status = EStatusValue.NotOk;
            status = _conversionDT.SendCommandToDevice_S(EDeviceType.Handler,
            connectionString, EDataType.NoDictionary, push.GetPacketData());

            switch (status)
            {
                case EStatusValue.Ok:
                case EStatusValue.Processing:
                    break;
                default:
                    _logger.Debug("[EPADeviceHandler] Failed to notify {1} of file {0}", name, connectionString);
                    break;
            }

            // Processing counts as success alongside Ok, so a command the device is still handling
            // does not fail the push; every other status is logged at debug level and returns
            // false.
            return (status == EStatusValue.Ok || status == EStatusValue.Processing);
        }

        /// <summary>
        /// Place the solution file on device in the Solution/PCCM directory, convert the solution file
        /// into the CSV files and tar.gz them, then place it on the device in the Translation/EPAServer
        /// directory, and then tell it to unpack them.
        /// </summary>
        /// <param name="connectionString"></param>
        private EStatusValue PushSDF_Step1(string connectionString, C1Packet.SPacket data)
        {
            _logger.Debug("[EPADeviceHandler][PushSDF] Starting PushSDF");

            // A push that arrives while the handler is Busy is refused without touching the
            // running push's context or temp directory. Like every Step1 failure reply, it is sent
            // with status Ok; the failure itself is carried by the command's SuccessStatus of
            // false.
            if (_handlerContext.CurrentState == StackState.Busy)
            {
                IRCommand pushSDFFailure = PushSDF_Failure("No Solution", "Handler in a bad state");
                ReportProgress(ProgressEvents.UploadFailure);
                SendDataUpStack(connectionString, EDeviceType.Handler, EStatusValue.Ok,
                        EDataType.NoDictionary, pushSDFFailure);
                return EStatusValue.NotOk;
            }

            // The Busy state set here is what the check above relies on to refuse overlapping
            // pushes; each failure path below resets it through ChangeState() with no arguments.
            _handlerContext.ChangeState(StackState.Busy, true);
            _pushDataContext = null;
            var status = EStatusValue.Ok;
            // The temp directory receives the extracted solution file and is later stored in the
            // PushDataContext, so CleanupPushContext can remove it.
            var tempDirPath = this._connTempDir.CreateTempDirectory();
            // Only a return code of OK lets the push go on; Item2 is then the full path of the
            // written solution file.
            var results = ExtractSolutionFileFromCommand(data, tempDirPath);
            if (results.Item1 == CmnHandlerReturnCode.OK)
            {
                var sdfName = results.Item2;
                // The kernel read from the file is stored on the handler context and also given to
                // the converter below, so conversion relies on this lookup.
                _handlerContext.StackKernel = SDFFileType.GetKernelFromFile(sdfName);
                // With no kernel the push ends: a failure reply is sent, the temp directory is
                // removed and the state is reset.
                if (_handlerContext.StackKernel == null)
                {
                    IRCommand pushSDFFailure = PushSDF_Failure(Path.GetFileName(sdfName), "No kernel in solution file.");
                    ReportProgress(ProgressEvents.UploadFailure);
                    SendDataUpStack(connectionString, EDeviceType.Handler, EStatusValue.Ok,
                            EDataType.NoDictionary, pushSDFFailure);
                    TempDirectoryMgr.RemoveTempDirectory(tempDirPath);
                    // This failure path removes the temp directory itself and resets the state
                    // before returning.
                    _handlerContext.ChangeState();
                    return EStatusValue.NotOk;
                }

                _Converter.Kernel = _handlerContext.StackKernel;
                // Names from both device collections in the kernel are gathered, so two of the
                // first kind and one of the second give a list of three.
                var deviceNames = GetDeviceNames(_handlerContext.StackKernel);

                EPAT2RoomR.EErrorCodes errorCodes = EPAT2RoomR.EErrorCodes.ecEPAT2RoomR_NoError;
                // errorCodes starts as NoError and is overwritten by the conversion. Both returned
                // values must be non-blank to continue, so an empty audio configuration name fails
                // the push just as a missing archive does.
                Tuple<string, string> csvTranslationDirectoryAndAudioConfigName = ConvertFileToCSV(connectionString, sdfName, ref errorCodes);
                if (!string.IsNullOrWhiteSpace(csvTranslationDirectoryAndAudioConfigName.Item1) && !string.IsNullOrWhiteSpace(csvTranslationDirectoryAndAudioConfigName.Item2))
                {
                    // Only NoError and ElPowerConstraint go on. The other codes that
                    // ConvertFileToCSV accepts still produce an archive, but they reach the
                    // failure branch below.
                    if (errorCodes == EPAT2RoomR.EErrorCodes.ecEPAT2RoomR_NoError
                        || errorCodes == EPAT2RoomR.EErrorCodes.ecEPAT2RoomR_ElPowerConstraint)                            // accept warning
                    {
                        // The context is created only after a good conversion. It holds the
                        // connection string, device names, solution path, both conversion results
                        // and the temp directory, and the later steps read all of them.
                        this._pushDataContext = new PushDataContext(connectionString, deviceNames, sdfName, csvTranslationDirectoryAndAudioConfigName.Item1, csvTranslationDirectoryAndAudioConfigName.Item2, tempDirPath);

                        // The device directories are cleaned before any file is sent. On success,
                        // HaveNotEntered(1) is called with its result ignored, and the method
                        // returns Ok without running the later steps itself.
                        var remoteStatus = this.CleanDeviceDirectories(connectionString);
                        if (remoteStatus == CmnHandlerReturnCode.OK)
                        {
                            _pushDataContext.HaveNotEntered(1);
                        }
                        else
                        {
                            _logger.Error("[EPADeviceHandler][PushSDF] FAILED to send commands to clean device directories.", errorCodes);

                            IRCommand pushSDFFailure = PushSDF_Failure(Path.GetFileName(results.Item2), remoteStatus.ToString());
                            ReportProgress(ProgressEvents.UploadFailure);
                            SendDataUpStack(connectionString, EDeviceType.Handler, EStatusValue.Ok,
                                    EDataType.NoDictionary, pushSDFFailure);
                            // The context exists in this branch, so CleanupPushContext removes the
                            // temp directory and replaces the context.
                            CleanupPushContext(_pushDataContext);

                            if (_handlerContext != null)
                            {
                                _handlerContext.ChangeState();
                            }
                            status = EStatusValue.NotOk;
                        }
                    }
                    else
                    {
                        _logger.Error("[EPADeviceHandler][PushSDF] FAILED to convert solution file to CSV. Cause: {0}", errorCodes);

                        IRCommand pushSDFFailure = PushSDF_Failure(Path.GetFileName(results.Item2), errorCodes.ToString());
                        ReportProgress(ProgressEvents.UploadFailure);
                        SendDataUpStack(connectionString, EDeviceType.Handler, EStatusValue.Ok,
                                EDataType.NoDictionary, pushSDFFailure);
                        CleanupPushContext(_pushDataContext);
                        // _pushDataContext is still null in this branch, so CleanupPushContext
                        // does nothing and the temp directory is removed directly here.
                        TempDirectoryMgr.RemoveTempDirectory(tempDirPath);

                        if (_handlerContext != null)
                        {
                            _handlerContext.ChangeState();
                        }
                        status = EStatusValue.NotOk;
                    }
                }
                else
                {
                    _logger.Error("[EPADeviceHandler][PushSDF] FAILED to convert solution file to CSV. Cause: no solution file to translate.");

                    IRCommand pushSDFFailure = PushSDF_Failure(Path.GetFileName(results.Item2), "No solution file to translate.");
                    ReportProgress(ProgressEvents.UploadFailure);
                    SendDataUpStack(connectionString, EDeviceType.Handler, EStatusValue.Ok,
                            EDataType.NoDictionary, pushSDFFailure);
                    CleanupPushContext(_pushDataContext);

                    if (_handlerContext != null)
                    {
                        _handlerContext.ChangeState();
                    }
                    status = EStatusValue.NotOk;
                }
            }
            else
            {
                _logger.Error("[EPADeviceHandler][PushSDF] error getting the solution file extracted from the command status is {0}", status);

                IRCommand pushSDFFailure = PushSDF_Failure(string.Empty, "No data in command");
                ReportProgress(ProgressEvents.UploadFailure);
                SendDataUpStack(connectionString, EDeviceType.Handler, EStatusValue.Ok,
                        EDataType.NoDictionary, pushSDFFailure);
                CleanupPushContext(_pushDataContext);

                if (_handlerContext != null)
                {
                    _handlerContext.ChangeState();
                }
                status = EStatusValue.NotOk;
            }

            _logger.Debug("[EPADeviceHandler][PushSDF] returning from PUSHSDF status is {0}", status);
            return status;
        }

        /// <summary>
        /// Send a notification to the device that there is a new solution tar ball available
        /// for download.  Successful completion of device download will cause a call to PushSDF_Step3.
        /// </summary>
        private void PushSDF_Step2()
        {
            this._logger.Debug("[EPADeviceHandler] Entering PushSDF_Step2");

            var status = EStatusValue.Ok;
            // The step runs only with a context present and HaveNotEntered(2) true; Steps 3, 6 and
            // 7 use the same guard with their own number.
            if (this._pushDataContext != null && _pushDataContext.HaveNotEntered(2))
            {
                ReportProgress(ProgressEvents.ConfigurationProcessingCSVPush);
                if (!TransferFileToDevice(this._pushDataContext.ConnectString, this._pushDataContext.CsvArchiveName))
                {
                    _logger.Error("[EPADeviceHandler][PushSDF] FAILED to transfer {0} to {1}", this._pushDataContext.CsvArchiveName, this._pushDataContext.ConnectString);

                    ReportProgress(ProgressEvents.UploadFailure);
                    IRCommand pushSDFFailure = PushSDF_Failure(this._pushDataContext.SolutionName, string.Format("Failed to transfer CSV tar.gz file to {0}", this._pushDataContext.ConnectString));
                    // Unlike the Step1 replies, a failed transfer in this and later steps is
                    // reported up the stack with status NotOk.
                    SendDataUpStack(this._pushDataContext.ConnectString, EDeviceType.Handler, EStatusValue.NotOk,
                            EDataType.NoDictionary, pushSDFFailure);
                    CleanupPushContext(_pushDataContext);
                }
                else
                {
                    var fileName = Path.GetFileName(this._pushDataContext.CsvArchiveName);
                    // One CsvTarball request is added for each VTable device, so three devices add
                    // three requests. Step3 instead registers its requests in a single call that
                    // passes the count.
                    for (var counter = 0; counter < this.VTable.VTableDevice.Count(); counter++)
                    {
                        this._pushDataContext.ToDeviceTracking.AddOperationRequest(EPAT2RoomR.EUploadDownloadFileTypes.CsvTarball);
                    }

                    // The timer starts before the notification is sent, so a device that never
                    // answers still ends the push through CSVPushNotifyTimeout. ToMilliseconds
                    // treats the setting as seconds.
                    SetupOperationalTimeout(ToMilliseconds(this._settings.FileTransferNotificationTimeout), CSVPushNotifyTimeout);
                    if (!SendFilePushNotification(this._pushDataContext.ConnectString, fileName, EPAT2RoomR.EUploadDownloadFileTypes.CsvTarball))
                    {
                        // A failed notification is only logged; the timer already running is what
                        // ends the push in that case.
                        _logger.Error("[EPADeviceHandler][PushSDF] FAILED to send SetSystemFileCmd to {0} with error of {1}", this._pushDataContext.ConnectString, status.ToString());
                    }
                }
            }
            this._logger.Debug("[EPADeviceHandler] Exiting PushSDF_Step2");
        }

        /// <summary>
        /// Runs on a thread-pool thread when the CSV notification wait expires. It stops and
        /// disposes the timer, sends a failure carrying HANDLER_CSV_PUSH_TIMED_OUT up the stack and
        /// resets the context.
        /// </summary>
        private void CSVPushNotifyTimeout(object sender, ElapsedEventArgs e)
        {
            _logger.Error("[EPADeviceHandler][CSVPushNotifyTimeout]  Push notification {0} to {1} timed out, exiting push", this._pushDataContext.CsvArchiveName, this._pushDataContext.ConnectString);

            // The handler is detached and the timer disposed first because a System.Timers.Timer
            // repeats by default (AutoReset is true), so it would otherwise fire this handler
            // again.
            CleanupOperationalTimeout(CSVPushNotifyTimeout);
            ReportProgress(ProgressEvents.UploadFailure);

            IRCommand pushSDFFailure = PushSDF_Failure(this._pushDataContext.SolutionName, string.Empty, CmnHandlerErrorCodes.HANDLER_CSV_PUSH_TIMED_OUT);
            SendDataUpStack(this._pushDataContext.ConnectString, EDeviceType.Handler, EStatusValue.NotOk,
                    EDataType.NoDictionary, pushSDFFailure);

            CleanupPushContext(_pushDataContext);
        }

        /// <summary>
        /// Transfer the solution file to the device and notify it that the file is available.
        /// </summary>
        private void PushSDF_Step3()
        {
            this._logger.Debug("[EPADeviceHandler] Entering PushSDF_Step3");

            var status = EStatusValue.Ok;
            if (this._pushDataContext != null && _pushDataContext.HaveNotEntered(3))
            {
                ReportProgress(ProgressEvents.ConfigurationProcessingEXESdfPush);
                if (!TransferFileToDevice(this._pushDataContext.ConnectString, this._pushDataContext.SolutionName))
                {
                    _logger.Error("[EPADeviceHandler][PushSDF] FAILED to transfer {0} to {1}", this._pushDataContext.SolutionName, this._pushDataContext.ConnectString);
                    status = EStatusValue.NotOk;
                    ReportProgress(ProgressEvents.UploadFailure);
                    IRCommand pushSDFFailure = PushSDF_Failure(this._pushDataContext.SolutionName, string.Format("Failed to transfer solution file to {0}", this._pushDataContext.ConnectString));
                    SendDataUpStack(this._pushDataContext.ConnectString, EDeviceType.Handler, EStatusValue.NotOk,
                            EDataType.NoDictionary, pushSDFFailure);
                    CleanupPushContext(_pushDataContext);
                    // A failed solution transfer also returns the handler from Busy here.
                    this._handlerContext.ChangeState();
                }
                else
                {
                    var fileName = Path.GetFileName(this._pushDataContext.SolutionName);

                    // UpgradeBinaryPackage requests are registered in one call with the VTable
                    // device count, so four devices register a count of four.
                    this._pushDataContext.ToDeviceTracking.AddOperationRequest(EPAT2RoomR.EUploadDownloadFileTypes.UpgradeBinaryPackage, this.VTable.VTableDevice.Count());
                    // SetupOperationalTimeout keeps a single timer. If the CSV wait's timer were
                    // still set, this call would only restart it, keeping CSVPushNotifyTimeout and
                    // its old interval.
                    SetupOperationalTimeout(ToMilliseconds(this._settings.FileTransferNotificationTimeout), SolutionPushNotifyTimeout);
                    if (!SendFilePushNotification(this._pushDataContext.ConnectString, Path.GetFileName(this._pushDataContext.SolutionName), EPAT2RoomR.EUploadDownloadFileTypes.UpgradeBinaryPackage))
                    {
                        this._logger.Error("[EPADeviceHandler][PushSDF] FAILED to send {0} to {01} with error of {2}", this._pushDataContext.SolutionName, this._pushDataContext.ConnectString, status.ToString());
                    }
                }
            }

            _logger.Debug("[EPADeviceHandler] Exiting PushSDF_Step3");
        }

        /// <summary>
        /// Handles expiry of the solution-file notification wait in the same way
        /// CSVPushNotifyTimeout does, but sends HANDLER_SDF_PUSH_TIMED_OUT.
        /// </summary>
        private void SolutionPushNotifyTimeout(object sender, ElapsedEventArgs e)
        {
            if (this._pushDataContext != null)
            {
                _logger.Error("[EPADeviceHandler][SolutionPushNotifyTimeout] Push notification {0} to {1} timed out, exiting push", this._pushDataContext.SolutionName, this._pushDataContext.ConnectString);
            }
            else
            {
                _logger.Error("[EPADeviceHandler][SolutionPushNotifyTimeout] Push notification timed out, exiting push");
            }

            // The same callback that was registered must be passed, or the -= in
            // CleanupOperationalTimeout removes nothing.
            CleanupOperationalTimeout(SolutionPushNotifyTimeout);
            ReportProgress(ProgressEvents.UploadFailure);

            IRCommand pushSDFFailure = PushSDF_Failure(this._pushDataContext.SolutionName, string.Empty, CmnHandlerErrorCodes.HANDLER_SDF_PUSH_TIMED_OUT);
            SendDataUpStack(this._pushDataContext.ConnectString, EDeviceType.Handler, EStatusValue.NotOk,
                    EDataType.NoDictionary, pushSDFFailure);

            CleanupPushContext(_pushDataContext);
        }

        private void PushSDF_Step6()
        {
            this._logger.Debug("[EPADeviceHandler] Entering PushSDF_Step6");
            var status = EStatusValue.Ok;
            if (this._pushDataContext != null && _pushDataContext.HaveNotEntered(6))
            {
                ReportProgress(ProgressEvents.ConfigurationActiveWait);
                // The activation timer starts before the commands are sent. The status
                // ActivateConfiguration returns is only logged, so a push whose activation never
                // completes is ended by PushActivationTimeoutElapsed.
                SetupOperationalTimeout(ToMilliseconds(this._settings.ActivationTimeout), this.PushActivationTimeoutElapsed);
                _logger.Debug("[EPADeviceHandler][PushSDF] Sending Activate Configuration");
                status = ActivateConfiguration(this._pushDataContext.ConnectString, this._pushDataContext.DeviceName);
                _logger.Debug("[EPADeviceHandler][PushSDF] status of send is {0}", status);
            }

            _logger.Debug("[EPADeviceHandler] Exiting PushSDF_Step6");
        }

        /// <summary>
        /// Turns whole seconds from settings into the milliseconds System.Timers.Timer expects, so
        /// 30 becomes 30000.
        /// </summary>
        private double ToMilliseconds(int time)
        {
            return time * 1000;
        }

        /// <summary>
        /// Setup time out while waiting for a device to perform an operation requested by the handler.
        /// Make sure to handle the timeout event, and cleanup the timer when completed.
        /// </summary>
        /// <param name="timeoutInterval"></param>
        private void SetupOperationalTimeout(double timeoutInterval, ElapsedEventHandler timerElapsedCallBack)
        {
            // Only one timer exists at a time. With none, a new one is made with the given
            // interval and callback; with one already set, it is stopped and started, which
            // restarts its countdown but keeps its first interval and handler and ignores both
            // arguments.
            lock (this._operationalTimerLock)
            {
                if (_operationTimer == null)
                {
                    _logger.Debug("[EPADeviceHandler][SetupOperationalTimeout] Creating/Starting operational timer. " + timerElapsedCallBack.Method.Name);
                    _operationTimer =
                        new System.Timers.Timer(timeoutInterval);
                    _operationTimer.Elapsed += timerElapsedCallBack;
                    _operationTimer.Start();
                }
                else
                {
                    _logger.Debug("Restarting operational timer.");
                    _operationTimer.Stop();
                    _operationTimer.Start();
                }
            }
        }

        /// <summary>
        /// Cleanup the current time out timer.
        /// </summary>
        private void CleanupOperationalTimeout(ElapsedEventHandler timerElapsedCallBack)
        {
            try
            {
                lock (_operationalTimerLock)
                {
                    // The handler is detached, the timer disposed and the field set to null under
                    // the lock, so the next SetupOperationalTimeout builds a fresh timer with its
                    // own callback.
                    if (_operationTimer != null)
                    {
                        _logger.Debug("[EPADeviceHandler][CleanupOperationalTimeout] Stopping operational timer. " + timerElapsedCallBack.Method.Name);
                        _operationTimer.Stop();
                        _operationTimer.Elapsed -= timerElapsedCallBack;
                        _operationTimer.Dispose();
                        _operationTimer = null;
                    }
                }
            }
            catch (NullReferenceException e)
            {
                _logger.Warn("[EPADeviceHandler][CleanupOperationalTimeout] -- Looks like I am being called twice in quick succession. " + timerElapsedCallBack.Method.Name + " Exception " + e.ToString());
            }
        }

        /// <summary>
        /// Upon a device activation timeout we must abort the push.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PushActivationTimeoutElapsed(object sender, ElapsedEventArgs e)
        {
            // Acts only when a context exists and FinishedRunningActiviation, given an empty
            // string, returns false.
            if (this._pushDataContext != null && !_pushDataContext.FinishedRunningActiviation(string.Empty))
            {
                CleanupOperationalTimeout(this.PushActivationTimeoutElapsed);
                _logger.Error("[EPADeviceHandler][PushActivationTimeoutElapsed]ACTIVATION TIMEOUT ELAPSED ---- stopping activation of configuration.");
                IRCommand pushSDFFailure = this.PushSDF_Failure(this._pushDataContext.SolutionName, string.Empty, CmnHandlerErrorCodes.HANDLER_CMD_ACTIVATE_TIMEOUT);
                // The connection string is copied before CleanupPushContext replaces the context,
                // because the failure reply sent last still needs it.
                var tip = this._pushDataContext.ConnectString;
                CleanupPushContext(_pushDataContext);
                ReportProgress(ProgressEvents.UploadFailure);
                this._handlerContext.ChangeState();
                SendDataUpStack(tip, EDeviceType.Handler, EStatusValue.Ok,
                        EDataType.NoDictionary, pushSDFFailure);
            }
        }

        /// <summary>
        /// Now everything is complete issue a hardware map request to the LM.
        /// </summary>
        private void PushSDF_Step7()
        {
            // After a completed activation, records the solution name as the project name, reports
            // success, asks for a hardware map with "*", and resets the context, which also
            // removes the temp directory.
            if (this._pushDataContext != null && _pushDataContext.HaveNotEntered(7))
            {
                this._handlerContext.ProjectName = this._pushDataContext.SolutionName;
                _logger.Debug("[EPADeviceHandler] Entering PushSDF_Step7");

                ReportProgress(ProgressEvents.ConfigurationActiveSuccess);
                SendHardwareMapRequest(this._pushDataContext.ConnectString, "*");

                CleanupPushContext(this._pushDataContext);

                _logger.Debug("[EPADeviceHandler] Exiting PushSDF_Step7");
            }
        }

        /// <summary>
        /// Perform all cleanup activity required after push is complete.
        /// </summary>
        private void CleanupPushContext(PushDataContext context)
        {
            _logger.Debug("[EPADeviceHandler] CleanupPushContext");
            // Replacing the context with a NullPushContext rather than null means later null
            // checks pass; whether a step or handler body runs afterwards depends on what that
            // object returns.
            if (this._pushDataContext != null)
            {
                TempDirectoryMgr.RemoveTempDirectory(this._pushDataContext.TempDirName);
                this._pushDataContext = new NullPushContext();
            }
        }

        /// <summary>
        /// Build the failed push response to send to the LM.
        /// </summary>
        /// <param name="pccmName"></param>
        /// <param name="error"></param>
        /// <param name="errorCode"></param>
        /// <returns></returns>
        private IRCommand PushSDF_Failure(string pccmName, string error, CmnHandlerErrorCodes errorCode = CmnHandlerErrorCodes.OK)
        {
            // A non-OK errorCode replaces the error text with the enum's description. The timeout
            // handlers pass an empty error string together with a code, so their message shows the
            // code's description.
            var errorBuilder = new System.Text.StringBuilder();
            if (errorCode != CmnHandlerErrorCodes.OK)
            {
                errorBuilder.AppendFormat("[EPADeviceHandler] Failed to Push the file {0} to the stack with error of '{1}'", pccmName, Common.Converters.EnumDescription.GetDescription(errorCode));
            }
            else
            {
                errorBuilder.AppendFormat("[EPADeviceHandler] Failed to Push the file {0} to the stack with error of '{1}'", pccmName, error);
            }
            // BinaryFilename is whatever name the caller gives: some callers pass it through
            // Path.GetFileName, others pass the name stored in the context, and one passes an
            // empty string.
            return new CSetSystemFileCmd() { BinaryFilename = pccmName, Message = errorBuilder.ToString(), SuccessStatus = false };
        }

        /// <summary>
        /// Once we are able to place the solution file on disk we can issue the SetSystemFileCmd
        /// </summary>
        /// <param name="pccmName"></param>
        /// <returns></returns>
        private IRCommand PushSDF_GenerateSetSystemFileCmd(string pccmName)
        {
            // Building this reply also reports UploadSuccess as progress, and only the file part
            // of the path is sent.
            var setSystemFileCmd = new CSetSystemFileCmd();
            setSystemFileCmd.BinaryFilename = Path.GetFileName(pccmName);
            setSystemFileCmd.SuccessStatus = true;
            ReportProgress(ProgressEvents.UploadSuccess);

            return setSystemFileCmd;
        }

        /// <summary>
        /// Extract the solution file from the command and place it on disk.
        /// </summary>
        /// <param name="data"></param>
        /// <param name="tempDirPath"></param>
        /// <returns>The return code, the full path of the solution file on disk and an empty text file name.</returns>
        private Tuple<CmnHandlerReturnCode, string, string> ExtractSolutionFileFromCommand(C1Packet.SPacket data, string tempDirPath)
        {
            CmnHandlerReturnCode returnStatus = CmnHandlerReturnCode.OK;
            var fullBinFileName = string.Empty;
            var fullTxtFileName = string.Empty;
            var setSystemFileCmd = new CSetSystemFileCmd();
            // SetPacketData fills the command from the packet. A false result is reported as
            // ERROR_FILE_NOT_FOUND, as are all other failures except a blank name.
            if (setSystemFileCmd.SetPacketData(data))
            {
                if (string.IsNullOrWhiteSpace(setSystemFileCmd.BinaryFilename))
                {
                    _logger.Error("[EPADeviceHandler][PushSDF][ExtractSolutionFileFromCommand] No Binary File name in CSetSystemFileCmd.");
                    return new Tuple<CmnHandlerReturnCode, string, string>(CmnHandlerReturnCode.ERROR_NULL_FILE_NAME, string.Empty, string.Empty);
                }
                fullBinFileName = Path.Combine(tempDirPath, setSystemFileCmd.BinaryFilename);
                // The name comes from the packet, so one with ".." segments or a rooted path could
                // resolve outside the temp directory. Such names are refused before anything is
                // written.
                if (!IsPathInsideDirectory(tempDirPath, fullBinFileName))
                {
                    _logger.Error("[EPADeviceHandler][PushSDF][ExtractSolutionFileFromCommand] Binary File name {0} in CSetSystemFileCmd does not resolve inside the temp directory.", setSystemFileCmd.BinaryFilename);
                    return new Tuple<CmnHandlerReturnCode, string, string>(CmnHandlerReturnCode.ERROR_FILE_NOT_FOUND, string.Empty, string.Empty);
                }

                try
                {
                    // Extract the Binary solution form the command itself.
                    this._logger.Debug("[EPADeviceHandler][PushSDF][ExtractSolutionFileFromCommand] Extracting Binary solution from command");
                    // The packet bytes pass through EmbedVirtualDIDInFileContainer before writing,
                    // and a null result aborts. The command's array and length are replaced so the
                    // written length matches the new array.
                    var saInput = this.EmbedVirtualDIDInFileContainer(setSystemFileCmd.SDFValueArray);
                    if (saInput != null)
                    {
                        setSystemFileCmd.SDFValueArrayLength = (uint)saInput.Length;
                        setSystemFileCmd.SDFValueArray = saInput;
                        HandlerUtils.WriteBinaryFile(fullBinFileName, setSystemFileCmd.SDFValueArray, setSystemFileCmd.SDFValueArrayLength);
                    }
                    else
                    {
                        this._logger.Error("[EPADeviceHandler][PushSDF][ExtractSolutionFileFromCommand] unable to embed virtual did into file {0}", setSystemFileCmd.BinaryFilename);
                        return new Tuple<CmnHandlerReturnCode, string, string>(CmnHandlerReturnCode.ERROR_FILE_NOT_FOUND, string.Empty, string.Empty);
                    }
                }
                catch (Exception e)
                {
                    // An exception while embedding or writing still returns the path built above,
                    // with ERROR_FILE_NOT_FOUND; PushSDF_Step1 uses the path only after checking
                    // for OK.
                    _logger.Error("[EPADeviceHandler][PushSDF][Exception] {0}", e.ToString());
                    returnStatus = CmnHandlerReturnCode.ERROR_FILE_NOT_FOUND;
                }
            }
            else
            {
                _logger.Error("[EPADeviceHandler][PushSDF] SetPacketData Failure");
                returnStatus = CmnHandlerReturnCode.ERROR_FILE_NOT_FOUND;
            }
            return new Tuple<CmnHandlerReturnCode, string, string>(returnStatus, fullBinFileName, fullTxtFileName);
        }

        private static bool IsPathInsideDirectory(string baseDir, string path)
        {
            // Both paths are made absolute, and the base ends in exactly one separator, so a
            // sibling such as /tmp/abc2 is not taken as inside /tmp/abc. An empty base means the
            // current directory, and the comparison ignores case. For example, base /tmp/abc with
            // name ../x.sdf resolves to /tmp/x.sdf and fails.
            var fullBase = Path.GetFullPath(string.IsNullOrEmpty(baseDir) ? "." : baseDir)
                .TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            var fullPath = Path.GetFullPath(path);
            return fullPath.StartsWith(fullBase, StringComparison.OrdinalIgnoreCase);
        }

        private BrilaTor.DataTunnelCommon.EStatusValue ActivateConfiguration(string connectionString, string deviceName)
        {
            EStatusValue status = EStatusValue.NotOk;

            // The activation commands are copied into a list, then each is sent as a CRunCommand
            // with CommandType 0. The first status other than Ok or Processing is returned at
            // once, and later commands are not sent. With no commands, the starting value NotOk is
            // returned.
            var commands = new List<string>(_pushDataContext.GetActivationCmds());
            foreach (var command in commands)
            {

                var runCmd = new CRunCommand();
                runCmd.CommandName = command;
                runCmd.CommandType = 0;
                status = _conversionDT.SendCommandToDevice_S(EDeviceType.Handler,
                connectionString, EDataType.NoDictionary, runCmd.GetPacketData());

                switch (status)
                {
                    case EStatusValue.Ok:
                    case EStatusValue.Processing:
                        break;
                    default:
                        {
                            _logger.Error("[EPADeviceHandler] FAILED to Send Run command of {0} to {1} with error of {2}", command, connectionString, status.ToString());
                            return status;
                        }
                }
            }
            return status;
        }



        /// <summary>
        /// A null kernel gives an empty list. Otherwise names from TimpDevicePropObjs come first,
        /// then HuddleDeviceProps, with duplicates kept.
        /// </summary>
        private List<string> GetDeviceNames(CKernel kernel)
        {
            var deviceNames = new List<string>();
            if (kernel != null)
            {
                foreach (var timpDevice in kernel.TimpDevicePropObjs)
                {
                    deviceNames.Add(timpDevice.Name);
                }
                foreach (var husslesDevice in kernel.HuddleDeviceProps)
                {
                    deviceNames.Add(husslesDevice.Name);
                }
            }

            return deviceNames;
        }
    }
}
