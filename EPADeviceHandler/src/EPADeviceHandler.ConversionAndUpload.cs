/*
 * Turns a directory of live-value files into protocol packets, builds upload and version commands
 * for a device, passes received data and progress to subscribers, and restores the translator
 * kernel from a system file. Most work branches on the major number of
 * _handlerContext.StackEPAVersion, and each branch uses the converter, command and packet types of
 * that protocol generation. Outbound commands all go through SendToConversionDT, which only sends
 * when the conversion tunnel is a DataTunnel. Data and progress for subscribers are queued on the
 * thread pool, so callers return before subscribers run. Directory copying and CSV helpers support
 * saving live values and reading file lists.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using BrilaTor;
using static BrilaTor.DataTunnelCommon;
using CalsaFen;
using LumenWorks.Framework.IO.Csv;
using LocatorUtils;
using Common.Helpers;
using Common.Interfaces;
using static Common.Utahsystem;
using HandlerUtils;
using HandlerUtils.ConfigSections;
using RmrProtocol_V10;
using SPacket = RmrProtocol_V10.C1Packet.SPacket;
using SPacketHeader = RmrProtocol_V10.C1Packet.SPacketHeader;
using EDeviceType = CalsaFen.C1LocatorCommon.EDeviceType;
using EDataType = BrilaTor.DataTunnelCommon.EDataType;

namespace EPADeviceHandler
{
    public partial class EPADeviceHandler : IAMDeviceFamilyHandler, IConversionDataTunnel, IDataTunnelExtension, ISendCollectionOfLiveValues,
        IRequestExternalNamespace, ISerializeTranslation, IDisposable, IProgressProvider, IHaveIRCommandReceive, IDataTunnelDiscoveredDataExtention
    {
        #region Private Methods


        /// <summary>
        /// Returns the packets produced from the files in liveValuesDirectory; failures are logged,
        /// not thrown, so an empty list is the usual sign of a failed translation.
        /// </summary>
        private List<SPacket> TranslateLiveValuesToSPacket(string liveValuesDirectory)
        {
            // This call comes before the try block, so an exception from the copy (for example a
            // missing source directory) goes to the caller instead of being logged here.
            if (_settings.SaveLiveValues)
                SaveLiveValuesFiles(liveValuesDirectory); // save the live values files for development purposes 

            // Starts as the translate error; every version branch below overwrites it with the
            // converter's numeric code cast into this enum.
            VelviRix.EPAT2RoomR.EErrorCodes errorCode = VelviRix.EPAT2RoomR.EErrorCodes.eTimpTranslateError;
            var packetList = new List<SPacket>();

            try
            {
                bool translationResult = false;
                // Passed by reference to whichever converter runs, which may fill or replace it.
                RmrProtocol_V10.CVTableCmd ViewTableCmd = new RmrProtocol_V10.CVTableCmd() { SuccessStatus = true };
                // Version selection, conversion and the GetVTable update all run while
                // _livevalueslocker is held, so code locking the same object cannot interleave
                // with a translation.
                lock (_livevalueslocker)
                {
                    _logger.Info("[EPADeviceHandler][TranslateLiveValuesToSPacket]The live values directory is {0}:", liveValuesDirectory);
                    // Branches test from newest to oldest, so Major 7 takes the 6 branch and Major
                    // 4 takes the 4 branch; 0 or 1 falls through to the last branch.
                    if (_handlerContext.StackEPAVersion.Major >= 6)
                    {
                        uint _errorCode = 0;
                        // With no converter, translationResult stays false and the method logs a
                        // failure with the error code left at 0.
                        if (this._Converter != null)
                            translationResult = ConvertLiveValues(this._Converter as VelviRix.EPAT2RoomR, liveValuesDirectory, ref packetList, ref _errorCode, ref ViewTableCmd);
                        // The numeric code is cast into the newest enum whatever converter
                        // generation produced it, so the same number is read with version-6
                        // meanings.
                        errorCode = (VelviRix.EPAT2RoomR.EErrorCodes)_errorCode;
                    }
                    else if (_handlerContext.StackEPAVersion.Major >= 5)
                    {
                        uint _errorCode5 = 0;
                        if (this._Converter != null)
                            translationResult = ConvertLiveValues(this._Converter as CyviVia.EPAT2RoomR, liveValuesDirectory, ref packetList, ref _errorCode5, ref ViewTableCmd);
                        errorCode = (VelviRix.EPAT2RoomR.EErrorCodes)_errorCode5;
                    }
                    else if (_handlerContext.StackEPAVersion.Major >= 4)
                    {
                        uint _errorCode4 = 0;
                        if (this._Converter != null)
                            translationResult = ConvertLiveValues(this._Converter as SellaTia.EPAT2RoomR, liveValuesDirectory, ref packetList, ref _errorCode4, ref ViewTableCmd);
                        errorCode = (VelviRix.EPAT2RoomR.EErrorCodes)_errorCode4;
                    }
                    else if (_handlerContext.StackEPAVersion.Major >= 3)
                    {
                        // This generation has its own error enum and its own ConvertLiveValues
                        // that fills packetList directly, not through the shared helper.
                        EPATimp2RoomR_V3.EPAT2RoomR.EErrorCodes _errorCode3 = default(EPATimp2RoomR_V3.EPAT2RoomR.EErrorCodes);
                        if (this._Converter != null)
                            translationResult = (this._Converter as EPATimp2RoomR_V3.EPAT2RoomR).ConvertLiveValues(liveValuesDirectory, ref packetList, ref _errorCode3, ref ViewTableCmd);
                        errorCode = (VelviRix.EPAT2RoomR.EErrorCodes)_errorCode3;
                    }
                    else if (_handlerContext.StackEPAVersion.Major == 2)
                    {
                        uint _errorCode2 = 0;
                        // A type test instead of a null check: a converter of another type leaves
                        // the result false and the error code 0.
                        if (this._Converter is BraveRex.EPAT2RoomR)
                            translationResult = ConvertLiveValues((BraveRex.EPAT2RoomR)this._Converter, liveValuesDirectory, ref packetList, ref _errorCode2, ref ViewTableCmd);
                        errorCode = (VelviRix.EPAT2RoomR.EErrorCodes)_errorCode2;
                    }
                    else
                    {
                        // Seeded with the current translate error, so if the converter is not the
                        // version-1 type the logged code stays eTimpTranslateError.
                        uint tempErrorCode = (uint)errorCode;
                        if (this._Converter is EPATimp2RoomR_V1.EPAT2RoomR)
                            translationResult = ConvertLiveValues((EPATimp2RoomR_V1.EPAT2RoomR)this._Converter, liveValuesDirectory, ref packetList, ref tempErrorCode, ref ViewTableCmd);
                        errorCode = (VelviRix.EPAT2RoomR.EErrorCodes)tempErrorCode;
                    }
                    // The view table is built from the packets only after a successful conversion;
                    // a failed one leaves it untouched.
                    if (translationResult)
                    {
                        GetVTable(packetList);
                    }
                }
                // Logging happens after the lock is released.
                if (translationResult == true)
                {
                    _logger.Info("[EPADeviceHandler][TranslateLiveValuesToSPacket] ConvertLiveValues completed Successfully.");
                }
                else
                {
                    _logger.Error(string.Format("[EPADeviceHandler][TranslateLiveValuesToSPacket] ConvertLiveValues completed FAILED in {0}. Error: {1}", liveValuesDirectory, errorCode));
                }
            }
            catch (System.IndexOutOfRangeException ioore)
            {
                errorCode = VelviRix.EPAT2RoomR.EErrorCodes.eTimpTranslateError;
                _logger.Error(string.Format("[EPADeviceHandler][TranslateLiveValuesToSPacket] ConvertLiveValues failed due to EXCEPTION {0}. ", ioore.ToString()));
            }
            catch (System.Exception e)
            {
                errorCode = VelviRix.EPAT2RoomR.EErrorCodes.eTimpTranslateError;
                _logger.Error(string.Format("[EPADeviceHandler][TranslateLiveValuesToSPacket] ConvertLiveValues failed due to EXCEPTION {0}. ", e.ToString()));
            }
            // A failed conversion can still return packets, because the shared helper adds every
            // command the converter produced whatever its result.
            return packetList;
        }

        /// <summary>
        /// The converter's live values as packets, through the form every converter writes: its
        /// commands and a numeric error code.
        /// </summary>
        private static bool ConvertLiveValues(IRoomrConverter converter, string liveValuesDirectory, ref List<SPacket> packetList, ref uint errorCode, ref RmrProtocol_V10.CVTableCmd viewTableCmd)
        {
            // Each converter fills a list of commands; this helper turns them into packets so all
            // generations that implement IRoomrConverter share one call form.
            var commands = new List<IRCommand>();
            bool translationResult = converter.ConvertLiveValues(liveValuesDirectory, ref commands, ref errorCode, ref viewTableCmd);
            // Packets are appended to the caller's list rather than replacing it, and this runs
            // even when translationResult is false.
            packetList.AddRange(commands.Select(command => command.GetPacketData()));
            return translationResult;
        }

        /// <summary>
        /// Copies the live-values directory and its subdirectories into a folder under the user's
        /// Personal folder, creating that folder first if needed.
        /// </summary>
        private void SaveLiveValuesFiles(string liveValuesDirectory)
        {
            string saveLiveValuesFileLocation = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), SAVEDLIVEVALUESDIRECTORY.Substring(1));
            if (!Directory.Exists(saveLiveValuesFileLocation))
            {
                Directory.CreateDirectory(saveLiveValuesFileLocation);
            }

            // DirectoryCopyInto puts the copy in a subfolder named after the last segment of
            // liveValuesDirectory, and overwrites files of the same name.
            DirectoryCopyInto(liveValuesDirectory, saveLiveValuesFileLocation, true);
        }

        /// <summary>
        /// Leaves the handler with a new, empty CVTable, dropping the reference to the previous
        /// one.
        /// </summary>
        private void ClearVTableData()
        {
            _currentVTable = null;
            _currentVTable = new CVTable();
        }

        /// <summary>
        /// Builds an upload command for the protocol generation matching the stack's major version
        /// and sends it as a command packet; returns the tunnel's status, or UNKNOWNERROR when
        /// nothing could be sent.
        /// </summary>
        private EStatusValue SendEPAUpload(string connectionString, string sendToDeviceName, VelviRix.EPAT2RoomR.EUploadDownloadFileTypes fileType, string fileName)
        {
            EStatusValue status = EStatusValue.UNKNOWNERROR;

            // Only Major 6 and above and 5 use >=; 4, 3 and 2 need an exact match, and anything
            // lower, such as 1 or 0, takes the version-1 branch.
            if (_handlerContext.StackEPAVersion.Major >= 6)
            {
                SyneLia.CUPLOADCmd uploadCommand = new SyneLia.CUPLOADCmd();
                // Length fields come from the strings just set, so a device name "ABC" gives
                // UPLOAD_BXNL 3; a null name or file name throws here and is not caught in this
                // method.
                uploadCommand.UPLOAD.UPLOAD_BXN = sendToDeviceName;
                uploadCommand.UPLOAD.UPLOAD_BXNL = uploadCommand.UPLOAD.UPLOAD_BXN.Length;
                // The file type enum goes through its IConvertible implementation, so an enum
                // member whose underlying value is 3 becomes 3m.
                uploadCommand.UPLOAD.UPLOAD_FT = Convert.ToDecimal(fileType);
                uploadCommand.UPLOAD.UPLOAD_PV = fileName;
                uploadCommand.UPLOAD.UPLOAD_PVL = uploadCommand.UPLOAD.UPLOAD_PV.Length;
                string payloadString = string.Empty;
                uploadCommand.GetEPACommandPayload(ref payloadString);
                // Packet builders from generation 3 onward take the common object of their
                // generation and the handler's kernel; the generation 2 and 1 builders take no
                // arguments.
                VelviRix.CommPacketStructure uploadPacket = new VelviRix.CommPacketStructure(_EPATimpCommon6, this.Kernel)
                {
                    CommandType = 14u,
                    PacketType = 2u,
                    PayloadData = payloadString
                };
                // The same command type 14 and packet type 2 are used in every generation's
                // branch.
                status = this.SendToConversionDT(connectionString, EDataType.COMMAND, uploadPacket.GetDataStream());
            }
            else if (_handlerContext.StackEPAVersion.Major >= 5)
            {
                ZenteZo.CUPLOADCmd uploadCommand = new ZenteZo.CUPLOADCmd();
                uploadCommand.UPLOAD.UPLOAD_BXN = sendToDeviceName;
                uploadCommand.UPLOAD.UPLOAD_BXNL = uploadCommand.UPLOAD.UPLOAD_BXN.Length;
                uploadCommand.UPLOAD.UPLOAD_FT = Convert.ToDecimal(fileType);
                uploadCommand.UPLOAD.UPLOAD_PV = fileName;
                uploadCommand.UPLOAD.UPLOAD_PVL = uploadCommand.UPLOAD.UPLOAD_PV.Length;
                string payloadString = string.Empty;
                uploadCommand.GetEPACommandPayload(ref payloadString);
                CyviVia.CommPacketStructure uploadPacket = new CyviVia.CommPacketStructure(_EPATimpCommon5, this.Kernel)
                {
                    CommandType = 14u,
                    PacketType = 2u,
                    PayloadData = payloadString
                };
                status = this.SendToConversionDT(connectionString, EDataType.COMMAND, uploadPacket.GetDataStream());
            }
            else if (_handlerContext.StackEPAVersion.Major == 4)
            {
                ZalviVio.CUPLOADCmd uploadCommand = new ZalviVio.CUPLOADCmd();
                uploadCommand.UPLOAD.UPLOAD_BXN = sendToDeviceName;
                uploadCommand.UPLOAD.UPLOAD_BXNL = uploadCommand.UPLOAD.UPLOAD_BXN.Length;
                uploadCommand.UPLOAD.UPLOAD_FT = Convert.ToDecimal(fileType);
                uploadCommand.UPLOAD.UPLOAD_PV = fileName;
                uploadCommand.UPLOAD.UPLOAD_PVL = uploadCommand.UPLOAD.UPLOAD_PV.Length;
                string payloadString = string.Empty;
                uploadCommand.GetEPACommandPayload(ref payloadString);
                SellaTia.CommPacketStructure uploadPacket = new SellaTia.CommPacketStructure(_EPATimpCommon4, this.Kernel)
                {
                    CommandType = 14u,
                    PacketType = 2u,
                    PayloadData = payloadString
                };
                status = this.SendToConversionDT(connectionString, EDataType.COMMAND, uploadPacket.GetDataStream());
            }
            else if (_handlerContext.StackEPAVersion.Major == 3)
            {
                EPATimpProtocol_V3.CUPLOADCmd uploadCommand = new EPATimpProtocol_V3.CUPLOADCmd();
                uploadCommand.UPLOAD.UPLOAD_BXN = sendToDeviceName;
                uploadCommand.UPLOAD.UPLOAD_BXNL = uploadCommand.UPLOAD.UPLOAD_BXN.Length;
                uploadCommand.UPLOAD.UPLOAD_FT = Convert.ToDecimal(fileType);
                uploadCommand.UPLOAD.UPLOAD_PV = fileName;
                uploadCommand.UPLOAD.UPLOAD_PVL = uploadCommand.UPLOAD.UPLOAD_PV.Length;
                string payloadString = string.Empty;
                uploadCommand.GetEPACommandPayload(ref payloadString);
                EPATimp2RoomR_V3.CommPacketStructure uploadPacket = new EPATimp2RoomR_V3.CommPacketStructure(_EPATimpCommon3, this.Kernel)
                {
                    CommandType = 14u,
                    PacketType = 2u,
                    PayloadData = payloadString
                };
                status = this.SendToConversionDT(connectionString, EDataType.COMMAND, uploadPacket.GetDataStream());
            }
            else if (_handlerContext.StackEPAVersion.Major == 2)
            {
                EPATimpProtocol_V2.CUPLOADCmd uploadCommand = new EPATimpProtocol_V2.CUPLOADCmd();
                uploadCommand.UPLOAD.UPLOAD_BXN = sendToDeviceName;
                uploadCommand.UPLOAD.UPLOAD_BXNL = uploadCommand.UPLOAD.UPLOAD_BXN.Length;
                uploadCommand.UPLOAD.UPLOAD_FT = Convert.ToDecimal(fileType);
                uploadCommand.UPLOAD.UPLOAD_PV = fileName;
                uploadCommand.UPLOAD.UPLOAD_PVL = uploadCommand.UPLOAD.UPLOAD_PV.Length;
                string payloadString = string.Empty;
                uploadCommand.GetEPACommandPayload(ref payloadString);
                // This generation's packet builder takes no common object or kernel.
                BraveRex.CommPacketStructure uploadPacket = new BraveRex.CommPacketStructure()
                {
                    CommandType = 14u,
                    PacketType = 2u,
                    PayloadData = payloadString
                };
                status = this.SendToConversionDT(connectionString, EDataType.COMMAND, uploadPacket.GetDataStream());
            }
            else
            {
                var uploadCommand = new EPATimpProtocol_V1.CUPLOADCmd();
                uploadCommand.UPLOAD.UPLOAD_BXN = sendToDeviceName;
                uploadCommand.UPLOAD.UPLOAD_BXNL = uploadCommand.UPLOAD.UPLOAD_BXN.Length;
                uploadCommand.UPLOAD.UPLOAD_FT = Convert.ToDecimal(fileType);
                uploadCommand.UPLOAD.UPLOAD_PV = fileName;
                uploadCommand.UPLOAD.UPLOAD_PVL = uploadCommand.UPLOAD.UPLOAD_PV.Length;
                string payloadString = string.Empty;
                uploadCommand.GetEPACommandPayload(ref payloadString);
                var uploadPacket = new EPATimp2RoomR_V1.CommPacketStructure()
                {
                    CommandType = 14u,
                    PacketType = 2u,
                    PayloadData = payloadString
                };
                status = this.SendToConversionDT(connectionString, EDataType.COMMAND, uploadPacket.GetDataStream());
            }
            // Logged after the send whatever status came back.
            _logger.Debug("[EPADeviceHandler][SendEPAUpload] -- Requesting {0} of type {1} from {2}", fileName, fileType, sendToDeviceName);

            return status;
        }

        /// <summary>
        /// Builds a version command with the given version and device type values for the current
        /// protocol generation and sends it as command type 17, packet type 2; returns the send
        /// status.
        /// </summary>
        private EStatusValue SendEPAVersion(string connectionString, string sendToDeviceName, decimal versionInfo, decimal deviceType)
        {
            EStatusValue status = EStatusValue.UNKNOWNERROR;

            // Same version order as SendEPAUpload: 6 and up, 5 and up, then exact matches for 4, 3
            // and 2, with everything lower using version 1.
            if (_handlerContext.StackEPAVersion.Major >= 6)
            {
                SyneLia.CVERSIONCmd versionCommand = new SyneLia.CVERSIONCmd();
                versionCommand.VERSION.VERSION_BXN = sendToDeviceName;
                // The length field is taken from the device name just assigned, so a null name
                // throws here.
                versionCommand.VERSION.VERSION_BXNL = versionCommand.VERSION.VERSION_BXN.Length;
                versionCommand.VERSION.VERSION_DT = versionInfo;
                versionCommand.VERSION.VERSION_DTN = deviceType;
                string payloadString = string.Empty;
                versionCommand.GetEPACommandPayload(ref payloadString);
                VelviRix.CommPacketStructure versionPacket = new VelviRix.CommPacketStructure(_EPATimpCommon6, this.Kernel)
                {
                    CommandType = 17u,
                    PacketType = 2u,
                    PayloadData = payloadString
                };
                status = this.SendToConversionDT(connectionString, EDataType.COMMAND, versionPacket.GetDataStream());
            }
            else if (_handlerContext.StackEPAVersion.Major >= 5)
            {
                ZenteZo.CVERSIONCmd versionCommand = new ZenteZo.CVERSIONCmd();
                versionCommand.VERSION.VERSION_BXN = sendToDeviceName;
                versionCommand.VERSION.VERSION_BXNL = versionCommand.VERSION.VERSION_BXN.Length;
                versionCommand.VERSION.VERSION_DT = versionInfo;
                versionCommand.VERSION.VERSION_DTN = deviceType;
                string payloadString = string.Empty;
                versionCommand.GetEPACommandPayload(ref payloadString);
                CyviVia.CommPacketStructure versionPacket = new CyviVia.CommPacketStructure(_EPATimpCommon5, this.Kernel)
                {
                    CommandType = 17u,
                    PacketType = 2u,
                    PayloadData = payloadString
                };
                status = this.SendToConversionDT(connectionString, EDataType.COMMAND, versionPacket.GetDataStream());
            }
            else if (_handlerContext.StackEPAVersion.Major == 4)
            {
                ZalviVio.CVERSIONCmd versionCommand = new ZalviVio.CVERSIONCmd();
                versionCommand.VERSION.VERSION_BXN = sendToDeviceName;
                versionCommand.VERSION.VERSION_BXNL = versionCommand.VERSION.VERSION_BXN.Length;
                versionCommand.VERSION.VERSION_DT = versionInfo;
                versionCommand.VERSION.VERSION_DTN = deviceType;
                string payloadString = string.Empty;
                versionCommand.GetEPACommandPayload(ref payloadString);
                SellaTia.CommPacketStructure versionPacket = new SellaTia.CommPacketStructure(_EPATimpCommon4, this.Kernel)
                {
                    CommandType = 17u,
                    PacketType = 2u,
                    PayloadData = payloadString
                };
                status = this.SendToConversionDT(connectionString, EDataType.COMMAND, versionPacket.GetDataStream());
            }
            else if (_handlerContext.StackEPAVersion.Major == 3)
            {
                EPATimpProtocol_V3.CVERSIONCmd versionCommand = new EPATimpProtocol_V3.CVERSIONCmd();
                versionCommand.VERSION.VERSION_BXN = sendToDeviceName;
                versionCommand.VERSION.VERSION_BXNL = versionCommand.VERSION.VERSION_BXN.Length;
                versionCommand.VERSION.VERSION_DT = versionInfo;
                versionCommand.VERSION.VERSION_DTN = deviceType;
                string payloadString = string.Empty;
                versionCommand.GetEPACommandPayload(ref payloadString);
                EPATimp2RoomR_V3.CommPacketStructure versionPacket = new EPATimp2RoomR_V3.CommPacketStructure(_EPATimpCommon3, this.Kernel)
                {
                    CommandType = 17u,
                    PacketType = 2u,
                    PayloadData = payloadString
                };
                status = this.SendToConversionDT(connectionString, EDataType.COMMAND, versionPacket.GetDataStream());
            }
            else if (_handlerContext.StackEPAVersion.Major == 2)
            {
                EPATimpProtocol_V2.CVERSIONCmd versionCommand = new EPATimpProtocol_V2.CVERSIONCmd();
                versionCommand.VERSION.VERSION_BXN = sendToDeviceName;
                versionCommand.VERSION.VERSION_BXNL = versionCommand.VERSION.VERSION_BXN.Length;
                versionCommand.VERSION.VERSION_DT = versionInfo;
                versionCommand.VERSION.VERSION_DTN = deviceType;
                string payloadString = string.Empty;
                versionCommand.GetEPACommandPayload(ref payloadString);
                // Like the upload path, the generation 2 and 1 builders are created without a
                // common object or kernel.
                BraveRex.CommPacketStructure versionPacket = new BraveRex.CommPacketStructure()
                {
                    CommandType = 17u,
                    PacketType = 2u,
                    PayloadData = payloadString
                };
                status = this.SendToConversionDT(connectionString, EDataType.COMMAND, versionPacket.GetDataStream());
            }
            else
            {
                var versionCommand = new EPATimpProtocol_V1.CVERSIONCmd();
                versionCommand.VERSION.VERSION_BXN = sendToDeviceName;
                versionCommand.VERSION.VERSION_BXNL = versionCommand.VERSION.VERSION_BXN.Length;
                versionCommand.VERSION.VERSION_DT = versionInfo;
                versionCommand.VERSION.VERSION_DTN = deviceType;
                string payloadString = string.Empty;
                versionCommand.GetEPACommandPayload(ref payloadString);
                var versionPacket = new EPATimp2RoomR_V1.CommPacketStructure()
                {
                    CommandType = 17u,
                    PacketType = 2u,
                    PayloadData = payloadString
                };
                status = this.SendToConversionDT(connectionString, EDataType.COMMAND, versionPacket.GetDataStream());
            }

            _logger.Debug("[EPADeviceHandler][SendEPAVersion] -- Requesting {0} of type {1} from {2}", "*", 1, 1);

            return status;
        }
        /// <summary>
        /// Sends commands to the DT below
        /// </summary>
        private EStatusValue SendToConversionDT(string connectionString, EDataType dataType, byte[] data)
        {
            if (_conversionDT is DataTunnel && !String.IsNullOrWhiteSpace(connectionString))
            {
                _logger.Debug("[EPADeviceHandler] SendToConversionDT sending data.");
                return ((DataTunnel)(_conversionDT)).SendCommandToDevice(connectionString, dataType, data);
            }
            return EStatusValue.UNKNOWNERROR;
        }
        /// <summary>
        /// Function that senses for disconnect even from lower layer and handles notifing upper layer of that disconnect event
        /// </summary>
        void HandleDisconnectEvent(String message)
        {
            // Logged before the state check, so it appears even while the stack is disposing.
            _logger.Debug("[EPADeviceHandler] Received Disconnect event from lower layers.");
            // dispose of timers and clean up

            if (_handlerContext.CurrentState != StackState.Disposing) // don't sent up the event if disconnect is being called
            {
                // Steps run in order: stop resource meters, apply the disconnect state, raise
                // DeviceDisconnected_S, then tear down the tunnel, so subscribers run
                // synchronously while the tunnel objects still exist.
                if (_meterManager != null)
                    _meterManager.Stop(EStopMeterTypes.Resource);
                DisconnectStateBehavior(_handlerContext.StackAddress, message, RmrProtocol_V10.Constants.EPayloadType.eEPATimpGeneric);

                _logger.Debug("[EPADeviceHandler]Sending Disconnect event up.");
                if (DeviceDisconnected_S != null)
                    DeviceDisconnected_S(message);

                // Both the data tunnel and the conversion tunnel are released after subscribers
                // are notified.
                DisconnectDataTunnel();
                DisposeConversionDT();
            }
        }

        /// <summary>
        /// Thread-pool callback queued by SendDataUpStack; any state that is not an Upstackdata is
        /// ignored.
        /// </summary>
        private void ProcessData(Object state)
        {
            var data = state as Upstackdata;

            if (data == null)
            {
                return;
            }

            // Only one subscriber type gets each item: IRCommandReceive gets the command object
            // when it is set, and DataReceived_S gets the packet form only when it is not.
            if (IRCommandReceive != null)
            {
                IRCommandReceive(data.ConnectionString, data.DevType, data.Status, data.DataType, data.Command);
            }
            else if (DataReceived_S != null)
            {
                DataReceived_S(data.ConnectionString, data.DevType, data.Status, data.DataType, data.Command.GetPacketData());
            }
        }

        // A common send data up, and this schedules it on the Pool thread
        private void SendDataUpStack(string connectionString, EDeviceType devType, EStatusValue status, EDataType dataType, IRCommand command)
        {
            // Returns at once; since queued work items can run concurrently, two items sent one
            // after the other may reach subscribers in either order.
            ThreadPool.QueueUserWorkItem(this.ProcessData, new Upstackdata(connectionString, devType, status, dataType, command));
        }

        /// <summary>
        /// Thread-pool callback queued by ReportProgress; the state arrives boxed, and the nullable
        /// cast gives no value for anything other than a ProgressEvents.
        /// </summary>
        private void ProcessProgress(Object state)
        {
            var progress = state as ProgressEvents?;

            if (_progressObserver != null && progress.HasValue)
            {
                // The observer receives the enum's numeric value, not the enum.
                _progressObserver.Report((uint)progress);
            }
        }

        /// <summary>
        /// Logs at once but reports on a pool thread, so the observer may see events after this
        /// method returns and not always in the order reported.
        /// </summary>
        private void ReportProgress(ProgressEvents progress)
        {
            _logger.Debug("[EPADeviceHandler][ReportProgress] reporting progress " + progress.ToString());
            ThreadPool.QueueUserWorkItem(this.ProcessProgress, progress);
        }

        /// <summary>
        /// Reads a system file into a get-system-file command and, when the file yields a kernel,
        /// installs that kernel in both the handler context and the converter; every failure path
        /// clears both kernels. Always returns a command, with SuccessStatus and Message describing
        /// the outcome.
        /// </summary>
        private IRCommand CreateSystemConfigFromFile(string solutionFileName)
        {
            CGetSystemFileCmd getSystemFileCmd = new CGetSystemFileCmd();
            // A null read result goes to the "no sdf" branch at the end of the method.
            byte[] systemConfig = HandlerUtils.HandlerUtils.ReadBinaryFile(solutionFileName);
            if (systemConfig != null)
            {
                try
                {
                    // The device name is removed from the file name before it is stored in the
                    // command.
                    getSystemFileCmd.BinaryFilename = HandlerUtils.HandlerUtils.RemoveDeviceNameFromFileName(Path.GetFileName(solutionFileName));
                    getSystemFileCmd.SuccessStatus = true;
                    getSystemFileCmd.Message = string.Empty;
                    getSystemFileCmd.SystemFileLength = (uint)systemConfig.Length;
                    getSystemFileCmd.SystemFile = systemConfig;
                    object fileConainterGeneric = null;
                    CFileContainer fileContainer = null;

                    //Restore the kernel from the system file 
                    if (Common.Helpers.SDFFileType.IsBinaryFile(systemConfig))
                    {
                        uint offset = 0;
                        // Reading the header advances offset past it.
                        SPacketHeader packetHeader = RmrMessageFramingBuffer.ByteArrayToPacketHeader(systemConfig, ref offset);
                        // Version 8 files are up-converted to version 9 before use; version 9 is
                        // parsed directly.
                        if (packetHeader.PacketVersion == 8)
                        {
                            FileUpConvert.FileConverter converter = new FileUpConvert.FileConverter();
                            // The second output of ConvertFile is discarded.
                            converter.ConvertFile(systemConfig, out fileConainterGeneric, (ushort)9, out _);
                            fileContainer = (fileConainterGeneric as CFileContainer);
                        }
                        else if (packetHeader.PacketVersion == 9) // NOTE: when you make changes to the packets update the version 
                        {
                            // Reset because the header read moved offset, and the whole packet has
                            // to be parsed from the first byte.
                            offset = 0;
                            SPacket systemPacket = RmrProtocol_V10.C1Packet.ByteArrayToPacket(systemConfig, ref offset);
                            fileContainer = new CFileContainer();
                            fileContainer.SetPacketData(systemPacket);
                        }
                        else
                        {
                            // An unsupported version sets only the message; SuccessStatus stays
                            // true and the kernel is cleared later because fileContainer is still
                            // null.
                            getSystemFileCmd.Message = INCOMPATIBLEVERSION;
                        }
                    }
                    else
                    {
                        try
                        {
                            int expandedDataLength;
                            // The XML is unzipped into an object, then up-converted to version 9
                            // the same way as a binary version-8 file.
                            C1Packet.ZippedXmlToObject(systemConfig, out fileConainterGeneric, out expandedDataLength);
                            object rmrPacket = null;

                            FileUpConvert.FileConverter converter = new FileUpConvert.FileConverter();
                            converter.ConvertFile(fileConainterGeneric, out rmrPacket, (ushort)9, out _);
                            fileContainer = (rmrPacket as CFileContainer);
                        }
                        catch (Exception xmlException)
                        {
                            // log the error
                            _logger.Error("[EPADeviceHandler][CreateSystemConfigFromFile] Error Converting Project File  for version: {0}", xmlException.Message);
                            // After this catch fileContainer is usually still null, so the else
                            // branch below clears the kernels again.
                            _handlerContext.StackKernel = null;
                            _Converter.Kernel = null;
                            getSystemFileCmd.SuccessStatus = false;
                            getSystemFileCmd.Message = "Failed to up convert sdf";
                        }
                    }
                    // A container without a kernel is treated like a failed read and clears both
                    // kernels, but does not set SuccessStatus to false.
                    if (fileContainer != null && fileContainer.Kernel != null)
                    {
                        try
                        {
                            // The context and the converter get the same kernel object, so later
                            // translations use the kernel restored from this file.
                            _handlerContext.StackKernel = fileContainer.Kernel;
                            _Converter.Kernel = _handlerContext.StackKernel;
                        }
                        catch (Exception kernelEx)
                        {
                            _logger.Error("[EPADeviceHandler][CreateSystemConfigFromFile] Failed to set EPA translator kernel {0}", kernelEx.Message);
                            _handlerContext.StackKernel = null;
                            _Converter.Kernel = null;
                            getSystemFileCmd.SuccessStatus = false;
                            getSystemFileCmd.Message = "Failed to set EPA translator kernel";
                        }
                    }
                    else
                    {
                        // Both kernels are cleared so no kernel from an earlier file remains after
                        // this file failed to yield one.
                        _handlerContext.StackKernel = null;
                        _Converter.Kernel = null;
                    }
                }
                catch (Exception systemFileException)
                {
                    // Catches failures from the outer steps, such as setting the file name or
                    // parsing a version-9 packet.
                    _logger.Error("[EPADeviceHandler][CreateSystemConfigFromFile] Failed to  {0}", systemFileException.Message);
                    _handlerContext.StackKernel = null;
                    _Converter.Kernel = null;
                    getSystemFileCmd.SuccessStatus = false;
                    getSystemFileCmd.Message = "General Failure";
                }
            }
            else
            {
                getSystemFileCmd.SuccessStatus = false;
                getSystemFileCmd.Message = "no sdf";
                _handlerContext.StackKernel = null;
                _Converter.Kernel = null;
            }
            // The command is returned in every case, with the file bytes attached whenever the
            // read succeeded.
            return getSystemFileCmd;
        }

        /// <summary>
        /// Copies sourceDirName into a new folder under destDirName named after the source's last
        /// segment; with copySubDirs each subfolder is copied the same way, so the tree shape is
        /// kept.
        /// </summary>
        private void DirectoryCopyInto(string sourceDirName, string destDirName, bool copySubDirs)
        {
            // Get the subdirectories for the specified directory.
            DirectoryInfo dir = new DirectoryInfo(sourceDirName);

            // A missing source throws instead of copying nothing; through SaveLiveValuesFiles this
            // reaches the caller of TranslateLiveValuesToSPacket.
            if (!dir.Exists)
            {
                throw new DirectoryNotFoundException(
                    "Source directory does not exist or could not be found: "
                    + sourceDirName);
            }

            var DirectoryTail = GetDirectoryTail(sourceDirName);
            // Example: source "/tmp/run/live" and destination "/home/saved" give
            // "/home/saved/live".
            var putitHere = Path.Combine(destDirName, DirectoryTail.Item2);

            // Subdirectories are listed before the destination is created, so a destination
            // created inside the source is not in this list.
            DirectoryInfo[] dirs = dir.GetDirectories();
            // If the destination directory doesn't exist, create it.
            if (!Directory.Exists(putitHere))
            {
                Directory.CreateDirectory(putitHere);
            }

            // Get the files in the directory and copy them to the new location.
            FileInfo[] files = dir.GetFiles();
            foreach (FileInfo file in files)
            {
                // Files with the same name are deleted first because CopyTo is called with
                // overwrite set to false.
                string tempPath = Path.Combine(putitHere, file.Name);
                // delete it if it is already there
                if (System.IO.File.Exists(tempPath))
                    System.IO.File.Delete(tempPath);
                file.CopyTo(tempPath, false);
            }

            // If copying subdirectories, copy them and their contents to new location.
            if (copySubDirs)
            {
                foreach (DirectoryInfo subdir in dirs)
                {
                    // Each recursive call adds its subfolder's name under putitHere, so "live/a"
                    // is copied to "saved/live/a".
                    DirectoryCopyInto(subdir.FullName, putitHere, copySubDirs);
                }
            }
        }


        /// <summary>
        /// Splits a path at its last platform separator after removing one trailing separator; on a
        /// system using '/', "/data/live/" gives ("/data", "live").
        /// </summary>
        public Tuple<string, string> GetDirectoryTail(string path)
        {
            var head = string.Empty;
            var tail = string.Empty;
            var sep = Path.DirectorySeparatorChar;
            var sepStr = sep.ToString();
            // An empty path throws here, because Substring gets -1.
            var lastChar = path.Substring(path.Length - 1);
            if (sepStr == lastChar) path = path.Substring(0, path.Length - 1);
            // Only Path.DirectorySeparatorChar is checked; a path with no such separator gives -1,
            // and the next Substring throws.
            var index = path.LastIndexOf(sepStr);
            head = path.Substring(0, index);
            // The tail's length is everything after the separator: for "/data/live", index 5 gives
            // length 10 - 5 - 1 = 4, which is "live".
            tail = path.Substring(index + sepStr.Length, path.Length - index - sepStr.Length);
            return new Tuple<string, string>(head, tail);
        }

        /// <summary>
        /// Turns each parsed record into one string by joining all but its last five fields with
        /// commas.
        /// </summary>
        public IList<string> GetFileNames(IEnumerable<IEnumerable<string>> data)
        {
            var fileNames = new List<string>();
            // Each record is cast to IList<string>; the string arrays from ExtractFileData fit,
            // but any other sequence type throws InvalidCastException.
            foreach (IList<string> lines in data)
            {
                // drop the last five fields of each record
                var stopIndex = lines.Count - 5;
                var lessData = new List<string>();
                for (var i = 0; i < stopIndex; i++)
                {
                    lessData.Add(lines[i]);
                }
                fileNames.Add(string.Join(",", lessData));
            }

            return fileNames;
        }


        /// <summary>
        /// Reads a CSV file with no header row, ',' as delimiter, single quote as quote character,
        /// backslash as escape, '#' for comment lines and no value trimming.
        /// </summary>
        public IEnumerable<IEnumerable<string>> ExtractFileData(string fileName)
        {
            IList<IEnumerable<string>> parsedLines = new List<IEnumerable<string>>();
            using (var csv = new CsvReader(new StreamReader(fileName), false, ',', '\'', '\\', '#', ValueTrimmingOptions.None))
            {
                // Every record is read before returning, so the file is closed before the caller
                // enumerates the result.
                while (csv.ReadNextRecord())
                {
                    // A new array per record, sized to that record's field count, so the stored
                    // records do not share storage.
                    var aLine = new string[csv.FieldCount];
                    csv.CopyCurrentRecordTo(aLine);
                    parsedLines.Add(aLine);
                }
            }
            return parsedLines;
        }
        #endregion // Private Methods
    }
}
