/*
 * Helpers for a room converter: they write table-shaped text files, find room channels and turn
 * them into EPA objects, decode raw byte buffers into protocol commands, and format schedule,
 * preset and divider data as text fields. File output takes two calls: CreateFile opens a new file
 * and writes its preamble and table header, and the caller keeps the returned stream until
 * FinishFile writes the table end and closes it. A buffer can be split by GetCommands into
 * delimiter-terminated chunks, and each chunk can then be passed to GetCommandFromByteArray. The
 * methods read shared converter state such as the destination directory, Kernel, VTable and the
 * endpoint dictionaries, and GetDanteGlobalPortInformation writes _CustomEventDestination.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Text;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Xml.Linq;

using Slf;
using Common;
using RmrProtocol_V10;
using Constants = RmrProtocol_V10.Constants;
using ZalviVio;



namespace SellaTia
{
    internal partial class RoomRConverter
    {
        /// <summary>
        /// Creates the output file in _DestinationDirectory and writes five UTF-8 lines: a revision
        /// line and a timestamp line filled with fixed strings, then the header, table start and
        /// table header templates. Each template receives Environment.NewLine as a format argument,
        /// so the template decides where the line break goes. The open stream is returned to the
        /// caller, who owns it and must later pass it to FinishFile with the matching table end so
        /// the table is closed.
        /// </summary>
        private FileStream CreateFile(string name, string suffix, string header, string tableStart, string tableHeader)
        {
            // The file name is the name with the suffix appended directly, so any dot or extension
            // must be part of the suffix.
            string fileName = Path.Combine(_DestinationDirectory, name + suffix);
            FileStream fs = null;

            try
            {
                // Creates the destination directory on first use so that opening the file below
                // does not fail on a missing folder.
                if (!Directory.Exists(_DestinationDirectory))
                {
                    Directory.CreateDirectory(_DestinationDirectory);
                }

                // FileMode.CreateNew throws if the file already exists, so an existing output is
                // never overwritten. FileShare.None keeps the file exclusive while the caller
                // writes to it.
                fs = File.Open(fileName, FileMode.CreateNew, FileAccess.ReadWrite, FileShare.None);

                if (fs != null)
                {
                    // Encoding.GetBytes emits no byte order mark, so the file holds only the
                    // formatted text bytes.
                    byte[] line = Encoding.UTF8.GetBytes(E2RCommon.MyFormat(_RevisionLine, "4.6.13.0" ,Environment.NewLine));
                    fs.Write(line, 0, line.Length);
                    line = Encoding.UTF8.GetBytes(E2RCommon.MyFormat(_TimestampLine, "10/19/2017 4:30:11 PM" ,Environment.NewLine));
                    fs.Write(line, 0, line.Length);
                    line = Encoding.UTF8.GetBytes(E2RCommon.MyFormat(header, Environment.NewLine));
                    fs.Write(line, 0, line.Length);
                    line = Encoding.UTF8.GetBytes(E2RCommon.MyFormat(tableStart, Environment.NewLine));
                    fs.Write(line, 0, line.Length);
                    line = Encoding.UTF8.GetBytes(E2RCommon.MyFormat(tableHeader, Environment.NewLine));
                    fs.Write(line, 0, line.Length);
                }
            }
            catch (Exception ex)
            {
                // The exception is passed on to the caller, so a failed create never returns a
                // stream.
                fs = null;
                throw ex;
            }

            return fs;
        }

        /// <summary>
        /// Ends a file opened by CreateFile: it writes the formatted table end, flushes and closes
        /// the stream. Returns true on success and leaves error unchanged. If any step throws, it
        /// returns false and sets error to FileCloseFailed. The stream is closed only if the writes
        /// before the close succeed.
        /// </summary>
        private bool FinishFile(FileStream fs, string tableEnd, ref EPAT2RoomR.EErrorCodes error)
        {
            bool bRC = true;

            try
            {
                byte[] line = Encoding.UTF8.GetBytes(E2RCommon.MyFormat(tableEnd, Environment.NewLine));
                fs.Write(line, 0, line.Length);
                fs.Flush();
                fs.Close();
            }
            catch
            {
                bRC = false;
                error = EPAT2RoomR.EErrorCodes.FileCloseFailed;
            }

            return bRC;
        }

        /// <summary>
        /// Looks up the box device stored under the given id in _Boxdevs. An unknown id gives a new
        /// default CBoxDev that is not added to the dictionary, so callers always get a non-null
        /// object but cannot tell a miss from a real entry.
        /// </summary>
        private CBoxDev GetBoxDev(uint did)
        {
            uint boxdev = did;
            
            if (_Boxdevs.ContainsKey(boxdev))
            {
                return _Boxdevs[boxdev];
            }

            return new CBoxDev();
        }

        /// <summary>
        /// Searches the room's subrooms in order for the first channel of the requested kind whose
        /// ModelID equals modelId. It copies that channel into a new EPA object of the matching
        /// type and returns it, or returns null if no subroom has a match. Only the first audio
        /// configuration of each subroom is searched, and it is cast to CConfig, so every subroom
        /// visited must have at least one configuration.
        /// </summary>
        private object GetChannelFromRoom(CPhysicalRoom room, Constants.EDataType objType, uint modelId)
        {
            object obj = null;

            foreach (CSubroom subroom in room.Subrooms)
            {
                switch (objType)
                {
                    // Each case stops at the first channel with a matching ModelID. Later channels
                    // with the same ModelID in that subroom are ignored.
                    case Constants.EDataType.LOGICAL:
                        foreach (CBasicMicrophone mic in ((CConfig)subroom.AudioConfigurations[0]).BasicMicrophones)
                        {
                            if (mic.ModelID == modelId)
                            {
                                CTIMP013Microphone microphone = new CTIMP013Microphone();
                                CopyRoomRToEPA(mic, ref microphone);
                                obj = microphone;
                                break;
                            }
                        }
                        break;
                    case Constants.EDataType.LOGICAL_PHYSICAL:
                        foreach (CMicrophone mic in ((CConfig)subroom.AudioConfigurations[0]).Microphones)
                        {
                            if (mic.ModelID == modelId)
                            {
                                CTIMP013Microphone microphone = new CTIMP013Microphone();
                                CopyRoomRToEPA(mic, ref microphone);
                                obj = microphone;
                                break;
                            }
                        }
                        break;
                    case Constants.EDataType.STANDARD_REAR_BASIC:
                        foreach (CStandardMicrophone stdMic in ((CConfig)subroom.AudioConfigurations[0]).StandardMicrophone)
                        {
                            if (stdMic.ModelID == modelId)
                            {
                                CTIMP018SRMicrophone microphone = new CTIMP018SRMicrophone();
                                CopyRoomRToEPA(stdMic, ref microphone);
                                obj = microphone;
                                break;
                            }
                        }
                        break;
                    case Constants.EDataType.BEAMFORMING_MICROPHONE_EX:
                        foreach (CBeamFormingMicrophone mic in ((CConfig)subroom.AudioConfigurations[0]).BeamFormingMicrophones)
                        {
                            if (mic.ModelID == modelId)
                            {
                                // For beamforming microphones the expansion serial number comes
                                // from the parent of the channel's location, and the ID comes from
                                // a VTable lookup using that location and serial. Both are set on
                                // the new object before the copy, and the serial is also passed to
                                // CopyRoomRToEPA.
                                uint rowNumber = mic.LocationID.IDNode[0].ObjectID;
                                string expSn = GetSerialNumberFromParent(mic.LocationID);
                                ushort sepn = E2RCommon.GetSepnFromVTable(mic.LocationID, expSn, Kernel, VTable);

                                CTIMP013Beamforming_Mic microphone = new CTIMP013Beamforming_Mic();
                                microphone.ID = sepn;
                                microphone.TIMP013Beamforming_MicEXP.EXP_SN = expSn;

                                CopyRoomRToEPA(mic, ref microphone, false, expSn);

                                obj = microphone;
                                break;
                            }
                        }
                        break;
                    case Constants.EDataType.DIALOG_MIC_EX:
                        foreach (CDialogMicrophone mic in ((CConfig)subroom.AudioConfigurations[0]).DialogMicrophones)
                        {
                            if (mic.ModelID == modelId)
                            {
                                // Dialog microphones follow the same steps as beamforming
                                // microphones: the serial comes from the parent location, the ID
                                // from the VTable lookup, and both are set before the copy.
                                uint rowNumber = mic.LocationID.IDNode[0].ObjectID;
                                string expSn = GetSerialNumberFromParent(mic.LocationID);
                                ushort sepn = E2RCommon.GetSepnFromVTable(mic.LocationID, expSn, Kernel, VTable);

                                CTIMP013D20Microphone microphone = new CTIMP013D20Microphone();
                                microphone.ID = sepn;
                                microphone.TIMP013D20MicrophoneEXP.TIMP013D20MicrophoneEXP_EXP_SN = expSn;

                                CopyRoomRToEPA(mic, ref microphone, false, expSn);

                                obj = microphone;
                                break;
                            }
                        }
                        break;
                    case Constants.EDataType.OUTPUT_GR:
                        foreach (COutputGR outputGR in ((CConfig)subroom.AudioConfigurations[0]).OutputGRs)
                        {
                            if (outputGR.ModelID == modelId)
                            {
                                CTIMP013Output_Line output = new CTIMP013Output_Line();
                                CopyRoomRToEPA(outputGR, ref output);
                                obj = output;
                                break;
                            }
                        }
                        break;
                    case Constants.EDataType.OUTPUT:
                        foreach (COutput output in ((CConfig)subroom.AudioConfigurations[0]).Outputs)
                        {
                            if (output.ModelID == modelId)
                            {
                                CTIMP013Output_Line hardwareOutput = new CTIMP013Output_Line();
                                CopyRoomRToEPA(output, ref hardwareOutput);
                                obj = hardwareOutput;
                                break;
                            }
                        }
                        break;
                    case Constants.EDataType.SPEAKER_OUTPUT:
                        foreach (CSpeakerOutput spkOut in ((CConfig)subroom.AudioConfigurations[0]).SpeakerOutput)
                        {
                            if (spkOut.ModelID == modelId)
                            {
                                CTIMP017Speaker speaker = new CTIMP017Speaker();
                                CopyRoomRToEPA(spkOut, ref speaker);
                                obj = speaker;
                                break;
                            }
                        }
                        break;
                    case Constants.EDataType.PROC_BLOCK:
                        foreach (CProcBlock procBlock in ((CConfig)subroom.AudioConfigurations[0]).ProcBlocks)
                        {
                            if (procBlock.ModelID == modelId)
                            {
                                CTIMP013Processing processing = new CTIMP013Processing();
                                CopyRoomRToEPA(procBlock, ref processing);
                                obj = processing;
                                break;
                            }
                        }
                        break;
                    case Constants.EDataType.FADER:
                        foreach (CFader fader in ((CConfig)subroom.AudioConfigurations[0]).Faders)
                        {
                            if (fader.ModelID == modelId)
                            {
                                CTIMP013Fader myFader = new CTIMP013Fader();
                                CopyRoomRToEPA(fader, ref myFader);
                                obj = myFader;
                                break;
                            }
                        }
                        break;
                    // The DANTE_INPUT kind and its reusable variant both search the same
                    // DanteInput list and produce the same receive object. The output pair below
                    // works the same way.
                    case Constants.EDataType.DANTE_INPUT:
                    case Constants.EDataType.DANTE_INPUT_REUSABLE:
                        foreach (CDanteInput dante in ((CConfig)subroom.AudioConfigurations[0]).DanteInput)
                        {
                            if (dante.ModelID == modelId)
                            {
                                CTIMP013Dante_Rx rx = new CTIMP013Dante_Rx();
                                CopyRoomRToEPA(dante, ref rx);
                                obj = rx;
                                break;
                            }
                        }
                        break;
                    case Constants.EDataType.DANTE_OUTPUT:
                    case Constants.EDataType.DANTE_OUTPUT_REUSABLE:
                        foreach (CDanteOutput dante in ((CConfig)subroom.AudioConfigurations[0]).DanteOutput)
                        {
                            if (dante.ModelID == modelId)
                            {
                                CTIMP013Dante_Tx tx = new CTIMP013Dante_Tx();
                                CopyRoomRToEPA(dante, ref tx);
                                obj = tx;
                                break;
                            }
                        }
                        break;
                    default:
                        // An unsupported kind is passed to E2RCommon.ThrowNotImplementedException
                        // with the kind's name. The call is made once for each subroom the loop
                        // reaches.
                        E2RCommon.ThrowNotImplementedException("GetChannelFromRoom", E2RCommon.MyFormat("EObject {0} not implemented.", objType.ToString()), LogLevel.Error);
                        break;
                }

                // Leaves the subroom loop on the first match, so a channel in an earlier subroom
                // wins over one with the same ModelID in a later subroom.
                if (obj != null)
                {
                    break;
                }
            }

            return obj;
        }

        /// <summary>
        /// Turns one raw command buffer into a command object. C1Packet.ByteArrayToPacket parses
        /// the buffer, and the payload header's type picks the command class. Some classes are
        /// built from the whole packet and others only from its payload, so a new type added here
        /// must use the constructor its class takes. The payload size filled in by the parser is
        /// not used afterwards.
        /// </summary>
        private IRCommand GetCommandFromByteArray(byte[] cmd)
        {
            IRCommand rCmd;

            uint payLoadSize = 0;
            C1Packet.SPacket packet = C1Packet.ByteArrayToPacket(cmd, ref payLoadSize);

            switch ((Constants.EPayloadType)packet.Payload.Header.PayloadType)
            {
                case Constants.EPayloadType.AudioPresence:
                    rCmd = new CAudioPresenceCmd(packet);
                    break;
                case Constants.EPayloadType.BluetoothUnpair:
                    rCmd = new CBluetoothUnpair(packet.Payload);
                    break;
                case Constants.EPayloadType.ClearFilter:
                    rCmd = new CClearFilter(packet);
                    break;
                case Constants.EPayloadType.ClearMatrix:
                    rCmd = new CClearMatrix(packet);
                    break;
                case Constants.EPayloadType.CommitChangesCmd:
                    rCmd = new CCommitChangesCmd(packet);
                    break;
                case Constants.EPayloadType.Connect:
                    rCmd = new CConnect(packet);
                    break;
                case Constants.EPayloadType.CrossoverFilterCmd:
                    rCmd = new CCrossoverFilterCmd(packet);
                    break;
                case Constants.EPayloadType.DanteGlobalPortCmd:
                    rCmd = new CDanteGlobalPortCmd(packet.Payload);
                    break;
                case Constants.EPayloadType.DeleteFiles:
                    rCmd = new CDeleteFiles(packet.Payload);
                    break;
                case Constants.EPayloadType.Disconnect:
                    rCmd = new CDisconnect(packet.Payload);
                    break;
                case Constants.EPayloadType.Discovery:
                    rCmd = new CDiscovery(packet.Payload);
                    break;
                case Constants.EPayloadType.DividerStateChange:
                    rCmd = new CDividerStateChange(packet.Payload);
                    break;
                case Constants.EPayloadType.FeedbackControl:
                    rCmd = new CFeedbackControl(packet);
                    break;
                case Constants.EPayloadType.FileContainer:
                    rCmd = new CFileContainer(packet.Payload);
                    break;
                case Constants.EPayloadType.FirmwareStatus:
                    rCmd = new CFirmwareUpgradeStatus(packet);
                    break;
                case Constants.EPayloadType.FirmwareUpload:
                    rCmd = new CFirmwareUpdate(packet);
                    break;
                case Constants.EPayloadType.GatePresence:
                    rCmd = new CGatePresenceCmd(packet);
                    break;
                case Constants.EPayloadType.GatingGroupMembership:
                    rCmd = new CGatingGroupMembership(packet.Payload);
                    break;
                case Constants.EPayloadType.GetLiveValues:
                    rCmd = new CGetLiveValues(packet);
                    break;
                case Constants.EPayloadType.GetLog:
                    rCmd = new CGetLog(packet);
                    break;
                case Constants.EPayloadType.GetStackNetworkInfo:
                    rCmd = new CGetStackNetworkInfo(packet);
                    break;
                case Constants.EPayloadType.GetSystemFile:
                    rCmd = new CGetSystemFileCmd(packet);
                    break;
                case Constants.EPayloadType.GetValue:
                    rCmd = new CGetValue(packet);
                    break;
                case Constants.EPayloadType.GpioOutputPinUpdate:
                    rCmd = new CGpioOutputPinUpdate(packet.Payload);
                    break;
                case Constants.EPayloadType.HeartBeat:
                    rCmd = new CHeartBeat(packet.Payload);
                    break;
                case Constants.EPayloadType.HornFilterCmd:
                    rCmd = new CHornFilterCmd(packet.Payload);
                    break;
                case Constants.EPayloadType.Identify:
                    rCmd = new CIdentify(packet.Payload);
                    break;
                case Constants.EPayloadType.IPAddressChanged:
                    rCmd = new CIPAddressChanged(packet);
                    break;
                case Constants.EPayloadType.MacroDelay:
                    rCmd = new CMacroDelay(packet.Payload);
                    break;
                case Constants.EPayloadType.MacroDelaySec:
                    rCmd = new CMacroDelaySec(packet.Payload);
                    break;
                case Constants.EPayloadType.MatrixCmd:
                    rCmd = new CMatrixCmd(packet.Payload);
                    break;
                case Constants.EPayloadType.Meter:
                    rCmd = new CMeterCmd(packet);
                    break;
                case Constants.EPayloadType.NotchFilterCmd:
                    rCmd = new CNotchFilterCmd(packet);
                    break;
                case Constants.EPayloadType.PartitionPresetChange:
                    rCmd = new CPartitionPresetChange(packet.Payload);
                    break;
                case Constants.EPayloadType.PassFilterCmd:
                    rCmd = new CPassFilterCmd(packet);
                    break;
                case Constants.EPayloadType.PeqFilterCmd:
                    rCmd = new CPeqFilterCmd(packet);
                    break;
                case Constants.EPayloadType.Ramp:
                    rCmd = new CRamp(packet);
                    break;
                case Constants.EPayloadType.RFScanCmd:
                    rCmd = new CRFScanCmd(packet.Payload);
                    break;
                case Constants.EPayloadType.RunCommand:
                    rCmd = new CRunCommand(packet);
                    break;
                case Constants.EPayloadType.SetRelativeValue:
                    rCmd = new CSetRelativeValue(packet.Payload);
                    break;
                case Constants.EPayloadType.SetSystemFile:
                    rCmd = new CSetSystemFileCmd(packet);
                    break;
                case Constants.EPayloadType.SetValue:
                    rCmd = new CSetValue(packet);
                    break;
                case Constants.EPayloadType.ShelvingFilterCmd:
                    rCmd = new CShelvingFilterCmd(packet);
                    break;
                case Constants.EPayloadType.SignalGeneratorCmd:
                    rCmd = new CSignalGeneratorCmd(packet.Payload);
                    break;
                case Constants.EPayloadType.StackChanged:
                    rCmd = new CStackChanged(packet.Payload);
                    break;
                case Constants.EPayloadType.StackDateTimeCmd:
                    rCmd = new CStackDateTimeCmd(packet.Payload);
                    break;
                case Constants.EPayloadType.SystemChecks:
                    rCmd = new CSystemChecks(packet);
                    break;
                case Constants.EPayloadType.SystemDefault:
                    rCmd = new CSystemDefault(packet.Payload);
                    break;
                case Constants.EPayloadType.SystemReset:
                    rCmd = new CSystemReset(packet.Payload);
                    break;
                case Constants.EPayloadType.SystemShutdown:
                    rCmd = new CSystemShutdown(packet.Payload);
                    break;
                case Constants.EPayloadType.TransferFile:
                    rCmd = new CTransferFile(packet);
                    break;
                case Constants.EPayloadType.TransferVoipCerts:
                    rCmd = new CTransferVoipCerts(packet);
                    break;
                case Constants.EPayloadType.VersionCmd:
                    rCmd = new CVersionCmd(packet.Payload);
                    break;
                case Constants.EPayloadType.VTableCmd:
                    rCmd = new CVTableCmd(packet);
                    break;
                default:
                    // An unlisted payload type is reported through
                    // E2RCommon.ThrowNotImplementedException. If that call returns, the method
                    // returns null.
                    E2RCommon.ThrowNotImplementedException("GetCommandFromByteArray"
                        , string.Format("{0} not implemented", (Constants.EPayloadType)packet.Payload.Header.PayloadType)
                        , LogLevel.Error);
                    rCmd = null;
                    break;
            }

            return rCmd;
        }

        /// <summary>
        /// Splits a byte buffer into commands, each ending with a 0x02 byte that is kept as its
        /// last byte. Example: for a, b, 0x02, c, 0x02 the first search finds index 2 and copies
        /// three bytes, the next search starts at 3, finds index 4 and copies two bytes, and the
        /// loop then stops because endIdx + 1 equals the length. Bytes after the last 0x02 are
        /// dropped, and a null buffer or one with no 0x02 gives an empty list.
        /// </summary>
        private List<byte[]> GetCommands(byte[] ary)
        {
            List<byte[]> cmds = new List<byte[]>();

            if (ary != null)
            {
                int startIdx = 0;
                int endIdx = 0;
                // The loop runs only while the last delimiter found is not the final byte, so a
                // buffer ending in 0x02 stops without another search.
                while ((endIdx + 1) < ary.Length)
                {
                    endIdx = Array.IndexOf(ary, (byte)0x02, startIdx);

                    if (endIdx < 0)
                    {
                        break;
                    }

                    int stringLen = endIdx - startIdx + 1;
                    byte[] cmd = new byte[stringLen];
                    Array.Copy(ary, startIdx, cmd, 0, stringLen);
                    cmds.Add(cmd);
                    startIdx += stringLen;
                }
            }

            return cmds;
        }

        /// <summary>
        /// Collects the name of every audio configuration in every subroom of every physical room
        /// in Kernel, in walk order. Duplicate names are kept, and each configuration is cast to
        /// CConfig.
        /// </summary>
        private List<string> GetConfigPresetKeys()
        {
            List<string> presetKeys = new List<string>();

            foreach (CPhysicalRoom phyRoom in Kernel.PhysicalRooms)
            {
                foreach (CSubroom subroom in phyRoom.Subrooms)
                {
                    foreach (CAudioConfiguration ac in subroom.AudioConfigurations)
                    {
                        presetKeys.Add(((CConfig)ac).Name);
                    }
                }
            }

            return presetKeys;
        }

        /// <summary>
        /// Stores the Dante custom event settings as one comma-separated line: listen port,
        /// multicast IP address and destination port, followed by a newline. It overwrites any
        /// value already in _CustomEventDestination.
        /// </summary>
        private void GetDanteGlobalPortInformation(CTimpDeviceProps robj)
        {
            _CustomEventDestination = E2RCommon.MyFormat("{0},{1},{2}{3}", robj.DanteCustEvtListenPort, robj.DanteCustEvtMulticastIPAddress, robj.DanteCustEvtDestinationPort, Environment.NewLine);
        }

        /// <summary>
        /// Parses a date written month/day/year and a packed time whose high byte is the hour and
        /// whose low byte is the minute. Seconds are always zero. Example: time 0x0E1E gives hour
        /// 14 and minute 30. An empty date string returns the default DateTime.
        /// </summary>
        private DateTime GetDate(string date, ushort time)
        {
            DateTime properlyFormatedDate = new DateTime();

            if (date != string.Empty)
            {
                string[] dateParts = date.Split('/');
                properlyFormatedDate = new DateTime(MyConvert.ToInt32(dateParts[2]), MyConvert.ToInt32(dateParts[0]), MyConvert.ToInt32(dateParts[1]),((time & 0xFF00) >> 8), (time & 0x00FF),0);
            }

            return properlyFormatedDate;
        }

        /// <summary>
        /// Builds a day-of-month field for the span between two dates. It gives "*" when the span
        /// is longer than 30 days or when the two day numbers are equal or one apart, comparing
        /// days only and ignoring the month. Example: days 3 and 10 in the same month give "3-10".
        /// Day 25 of January to day 5 of February gives "1-5,25-31" in quotes, because the span
        /// wraps past the start month's last day.
        /// </summary>
        private string GetDays(DateTime startDate, DateTime endDate)
        {
            string dayOfMonth = string.Empty;

            if (((endDate - startDate).TotalDays > 30) || ((startDate.Day == endDate.Day)
                || ((startDate.Day + 1) == endDate.Day) || ((startDate.Day - 1) == endDate.Day)))
            {
                dayOfMonth = "*";
            }
            else if (startDate.Month == endDate.Month)
            {
                dayOfMonth = E2RCommon.MyFormat("{0}-{1}", startDate.Day, endDate.Day);
            }
            else
            {
                // The wrapped range is quoted because it contains a comma, which keeps it as one
                // field.
                dayOfMonth = E2RCommon.MyFormat("\"1-{0},{1}-{2}\"", endDate.Day, startDate.Day, GetEndOfMonthDay(startDate.Month));
            }

            return dayOfMonth;
        }

        /// <summary>
        /// Converts a seven-bit weekday mask into a list of day numbers: bit 0x40 gives 0, and each
        /// lower bit gives the next number, down to bit 0x01, which gives 6. All seven bits set, or
        /// none set, gives "*". Example: 0x41 gives "0,6", which is then quoted. A single day such
        /// as 0x08 gives "3" without quotes. Bit 0x80 is not read, so a mask of 0x80 alone gives an
        /// empty string.
        /// </summary>
        private string GetDaysOfWeek(byte weekdays)
        {
            string daysOfWeek = string.Empty;

            if (weekdays == 0x7F || weekdays == 0x00)
            {
                daysOfWeek = "*";
            }
            else
            {
                if ((weekdays & 0x40) == 0x40)
                {
                    daysOfWeek += "0,";
                }

                if ((weekdays & 0x20) == 0x20)
                {
                    daysOfWeek += "1,";
                }

                if ((weekdays & 0x10) == 0x10)
                {
                    daysOfWeek += "2,";
                }

                if ((weekdays & 0x08) == 0x08)
                {
                    daysOfWeek += "3,";
                }

                if ((weekdays & 0x04) == 0x04)
                {
                    daysOfWeek += "4,";
                }

                if ((weekdays & 0x02) == 0x02)
                {
                    daysOfWeek += "5,";
                }

                if ((weekdays & 0x01) == 0x01)
                {
                    daysOfWeek += "6,";
                }

                // Removes the trailing comma left by the last day that was added.
                daysOfWeek = daysOfWeek.Trim(new char[] { ',' });
            }

            // Only lists of more than one day are quoted, so "*" and single numbers stay bare.
            if (daysOfWeek.Contains(","))
            {
                daysOfWeek = E2RCommon.MyFormat("\"{0}\"", daysOfWeek);
            }

            return daysOfWeek;
        }

        /// <summary>
        /// Maps a monthly recurrence type to a day-of-month range: First through Fourth give the
        /// four seven-day blocks starting at day 1, and Last gives 23-31. Specific gives the day
        /// number formatted with en-US culture. Any other value gives an empty string.
        /// </summary>
        private string GetDaysRange(ushort monthlyRecurranceType, int day)
        {
            string range = string.Empty;

            switch ((Utahsystem.EMonthlyRecurrenceType)monthlyRecurranceType)
            {
                case Utahsystem.EMonthlyRecurrenceType.First:
                    range = "1-7";
                    break;
                case Utahsystem.EMonthlyRecurrenceType.Second:
                    range = "8-14";
                    break;
                case Utahsystem.EMonthlyRecurrenceType.Third:
                    range = "15-21";
                    break;
                case Utahsystem.EMonthlyRecurrenceType.Fourth:
                    range = "22-28";
                    break;
                case Utahsystem.EMonthlyRecurrenceType.Last:
                    range = "23-31";
                    break;
                case Utahsystem.EMonthlyRecurrenceType.Specific:
                    range = day.ToString(new CultureInfo("en-US"));
                    break;
            }

            return range;
        }

        /// <summary>
        /// Adds one ROOM command to cmds for each subroom whose default audio configuration is
        /// found in its list, and skips subrooms where it is not found. Each command carries the
        /// room number, the subroom name as V1 and the configuration name as V2. The message, V3
        /// and V4 are empty, and each length field is set through E2RCommon.AdjustStringLength from
        /// the length of its string.
        /// </summary>
        private void GetDefaultPresets(uint roomID, CSubroom[] subrooms, ref List<CROOMCmd> cmds)
        {
            foreach (CSubroom subroom in subrooms)
            {
                foreach (CAudioConfiguration audioConfiguration in subroom.AudioConfigurations)
                {
                    if (((CConfig)audioConfiguration).ID == subroom.DefaultAudioConfigID)
                    {
                        CROOMCmd cmd = new CROOMCmd();
                        cmd.ROOM.ROOM_MSG = string.Empty;
                        cmd.ROOM.ROOM_MSGL = E2RCommon.AdjustStringLength(cmd.ROOM.ROOM_MSG.Length);
                        cmd.ROOM.ROOM_OPT = 0x07;
                        cmd.ROOM.ROOM_RN = roomID;
                        cmd.ROOM.ROOM_V1 = subroom.Name;
                        cmd.ROOM.ROOM_V1L = E2RCommon.AdjustStringLength(cmd.ROOM.ROOM_V1.Length);
                        cmd.ROOM.ROOM_V2 = ((CConfig)audioConfiguration).Name;
                        cmd.ROOM.ROOM_V2L = E2RCommon.AdjustStringLength(cmd.ROOM.ROOM_V2.Length);
                        cmd.ROOM.ROOM_V3 = string.Empty;
                        cmd.ROOM.ROOM_V3L = E2RCommon.AdjustStringLength(cmd.ROOM.ROOM_V3.Length);
                        cmd.ROOM.ROOM_V4 = string.Empty;
                        cmd.ROOM.ROOM_V4L = E2RCommon.AdjustStringLength(cmd.ROOM.ROOM_V4.Length);

                        cmds.Add(cmd);

                        // Stops at the first configuration with the default ID, so each subroom
                        // adds at most one command.
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Takes the device name from a file name that starts with a bracketed name followed by
        /// word characters, a dot and more word characters. Example: "[Stack1]preset.xml" gives
        /// "Stack1". Any name without that prefix gives an empty string. The pattern is not
        /// anchored at the end, so further characters after the extension still match.
        /// </summary>
        private string GetDeviceNameFromFileName(string fileName)
        {
            Regex reg = new Regex(@"^\[(?<deviceName>.*)\]\w+\.\w+");
            if (reg.IsMatch(fileName))
            {
                return reg.Match(fileName).Result("${deviceName}");
            }

            return string.Empty;
        }

        /// <summary>
        /// Builds a comma-separated divider state list for one subroom, with one entry per divider
        /// in the room: "1" for a divider that borders the subroom, and "0" or "X" for the others.
        /// Example: with three dividers and the subroom only to the left of divider 1, that entry
        /// is "1", the entry after it becomes "X", and the entry before it stays empty. Because
        /// only one divider matched, the empty entry becomes "0", so the result is "0,1,X".
        /// </summary>
        private string GetDividerStates(CPhysicalRoom room, uint configiD, bool isAtomicSubroom)
        {
            string[] states = new string[room.Dividers.Length];
            Tuple<uint, bool?, bool?>[] arySubroomsToLeftAndRight = new Tuple<uint, bool?, bool?>[room.Dividers.Length];

            int foundAtLocation = 0;

            // looking to make an array of subroomID's
            for (uint dividerIndex = 0; dividerIndex < room.Dividers.Length; dividerIndex++)
            {
                bool? left = null;
                bool? right = null;
                int subroomIdx = 0;

                // Each SubroomsToLeft list is read until an entry of 0, so every list must contain
                // a 0 after its last real ID or indexing runs past its end.
                while (room.Dividers[dividerIndex].SubroomsToLeft[subroomIdx] != 0)
                {
                    if (room.Dividers[dividerIndex].SubroomsToLeft[subroomIdx] == configiD)
                    {
                        left = true;
                        // A new tuple is stored when a match is found on a side. When the right
                        // side also matches, the tuple is replaced with one that keeps the left
                        // flag.
                        arySubroomsToLeftAndRight[dividerIndex] = new Tuple<uint, bool?, bool?>(room.Dividers[dividerIndex].ID, left, right);
                    }
                    subroomIdx++;
                }

                subroomIdx = 0;
                while (room.Dividers[dividerIndex].SubroomsToRight[subroomIdx] != 0)
                {
                    if (room.Dividers[dividerIndex].SubroomsToRight[subroomIdx] == configiD)
                    {
                        right = true;
                        arySubroomsToLeftAndRight[dividerIndex] = new Tuple<uint, bool?, bool?>(room.Dividers[dividerIndex].ID, left, right);
                    }
                    subroomIdx++;
                }
            }

            // transfer array of subroomid's to partition preset
            for (int dividerIdx = 0; dividerIdx < arySubroomsToLeftAndRight.Length; dividerIdx++)
            {
                if (arySubroomsToLeftAndRight[dividerIdx] != null)
                {
                    // A subroom to the left of this divider marks it "1" and sets each later
                    // divider not yet filled to "X".
                    if (arySubroomsToLeftAndRight[dividerIdx].Item2 == true)
                    {
                        states[dividerIdx] = "1";
                        foundAtLocation++;
                        for (int idx = (dividerIdx + 1); idx < states.Length; idx++)
                        {
                            if (states[idx] == null)
                            {
                                states[idx] = "X";
                            }
                        }
                    }

                    // A subroom to the right of this divider marks it "1" and sets each earlier
                    // divider not yet filled to "X". foundAtLocation counts every side that
                    // matched, so one divider can add two.
                    if (arySubroomsToLeftAndRight[dividerIdx].Item3 == true)
                    {
                        states[dividerIdx] = "1";
                        foundAtLocation++;
                        for (int idx = (dividerIdx - 1); idx >= 0; idx--)
                        {
                            if (states[idx] == null)
                            {
                                states[idx] = "X";
                            }
                        }
                    }
                }
            }

            // fill out partition preset
            for (int idx = 0; idx < states.Length; idx++)
            {
                if (states[idx] == null)
                {
                    // Entries still empty are those no matched side reached. For a subroom that is
                    // not atomic they become "0" when at most one side matched. Otherwise
                    // IsInbetweenOnes decides between "0" and "X".
                    if (!isAtomicSubroom)
                    {
                        if ((foundAtLocation == 1) || (foundAtLocation == 0))
                        {
                            states[idx] = "0";
                        }
                        else if (IsInbetweenOnes(states, idx))
                        {
                            states[idx] = "0";
                        }
                        else
                        {
                            states[idx] = "X";
                        }
                    }
                    else // atomic configuration
                    {
                        // An atomic subroom gets "X" for every entry still empty.
                        states[idx] = "X";
                    }
                }
            }

            // create partition preset
            string dividerStates = string.Empty;
            for (int idx = 0; idx < states.Length; idx++)
            {
                dividerStates += states[idx] + ",";
            }
            // Trim removes only the trailing comma, because every entry in states is filled by
            // now.
            dividerStates = dividerStates.Trim(new char[] { ',' });

            return dividerStates;
        }

        /// <summary>
        /// Returns the last day of a month as text: "31" for months 1, 3, 5, 7, 8, 10 and 12, "28"
        /// for month 2, and "30" for every other value, including numbers outside 1 to 12. GetDays
        /// uses it to close a range that wraps past the end of the start month.
        /// </summary>
        private string GetEndOfMonthDay(int month)
        {
            string eom = string.Empty;

            switch (month)
            {
                case 2:
                    eom = "28";
                    break;
                case 1:
                case 3:
                case 5:
                case 7:
                case 8:
                case 10:
                case 12:
                    eom = "31";
                    break;
                default:
                    eom = "30";
                    break;
            }

            return eom;
        }

        /// <summary>
        /// Merges the keys of every endpoint dictionary into one list without duplicates. Some
        /// dictionaries are static fields on E2RCommon and others are fields of this converter.
        /// Keys appear in the order they are first met, following the fixed order of the loops
        /// below, so moving a loop changes the order of the result.
        /// </summary>
        private List<string> GetEndPointKeys()
        {
            List<string> endPointKeys = new List<string>();

            foreach (string key in E2RCommon._BeamFormingMicrophones.Keys)
            {
                // List.Contains compares the strings by value, so a key found in more than one
                // dictionary is added only once.
                if (!endPointKeys.Contains(key))
                {
                    endPointKeys.Add(key);
                }
            }

            foreach (string key in E2RCommon._DialogMicrophones.Keys)
            {
                if (!endPointKeys.Contains(key))
                {
                    endPointKeys.Add(key);
                }
            }

            foreach (string key in _UsbExpRxs.Keys)
            {
                if (!endPointKeys.Contains(key))
                {
                    endPointKeys.Add(key);
                }
            }

            foreach (string key in _UsbExpTxs.Keys)
            {
                if (!endPointKeys.Contains(key))
                {
                    endPointKeys.Add(key);
                }
            }

            foreach (string key in E2RCommon._Microphones.Keys)
            {
                if (!endPointKeys.Contains(key))
                {
                    endPointKeys.Add(key);
                }
            }

            foreach (string key in _TelcoRxs.Keys)
            {
                if (!endPointKeys.Contains(key))
                {
                    endPointKeys.Add(key);
                }
            }

            foreach (string key in _TelcoTxs.Keys)
            {
                if (!endPointKeys.Contains(key))
                {
                    endPointKeys.Add(key);
                }
            }

            foreach (string key in _VoipRxs.Keys)
            {
                if (!endPointKeys.Contains(key))
                {
                    endPointKeys.Add(key);
                }
            }

            foreach (string key in _VoipTxs.Keys)
            {
                if (!endPointKeys.Contains(key))
                {
                    endPointKeys.Add(key);
                }
            }

            foreach (string key in E2RCommon._Outputs.Keys)
            {
                if (!endPointKeys.Contains(key))
                {
                    endPointKeys.Add(key);
                }
            }

            foreach (string key in E2RCommon._Speakers.Keys)
            {
                if (!endPointKeys.Contains(key))
                {
                    endPointKeys.Add(key);
                }
            }

            foreach (string key in _ProcBlocks.Keys)
            {
                if (!endPointKeys.Contains(key))
                {
                    endPointKeys.Add(key);
                }
            }

            foreach (string key in _Faders.Keys)
            {
                if (!endPointKeys.Contains(key))
                {
                    endPointKeys.Add(key);
                }
            }

            foreach (string key in _UsbRxs.Keys)
            {
                if (!endPointKeys.Contains(key))
                {
                    endPointKeys.Add(key);
                }
            }

            foreach (string key in _UsbTxs.Keys)
            {
                if (!endPointKeys.Contains(key))
                {
                    endPointKeys.Add(key);
                }
            }

            foreach (string key in E2RCommon._VirtualRefs.Keys)
            {
                if (!endPointKeys.Contains(key))
                {
                    endPointKeys.Add(key);
                }
            }

            foreach (string key in _UserAgents.Keys)
            {
                if (!endPointKeys.Contains(key))
                {
                    endPointKeys.Add(key);
                }
            }

            foreach (string key in E2RCommon._SRMicrophones.Keys)
            {
                if (!endPointKeys.Contains(key))
                {
                    endPointKeys.Add(key);
                }
            }

            foreach (string key in _DanteRxs.Keys)
            {
                if (!endPointKeys.Contains(key))
                {
                    endPointKeys.Add(key);
                }
            }

            foreach (string key in _DanteTxs.Keys)
            {
                if (!endPointKeys.Contains(key))
                {
                    endPointKeys.Add(key);
                }
            }

            foreach (string key in _SkypeUserAgents.Keys)
            {
                if (!endPointKeys.Contains(key))
                {
                    endPointKeys.Add(key);
                }
            }

            return endPointKeys;
        }
    }
}
