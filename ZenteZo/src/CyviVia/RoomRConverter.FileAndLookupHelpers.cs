/*
 * Helpers for the RoomR converter that write the converter's output table files, look up device
 * and channel data in the loaded RmrProtocol model, and turn schedule, preset and divider data
 * into short text fields. CreateFile opens a new file in _DestinationDirectory and writes its
 * header lines, and the caller writes rows to the open stream before FinishFile writes the table
 * end and closes it. GetChannelFromRoom finds a channel by model ID in a room's subrooms and
 * converts it with CopyRoomRToEPA, using Kernel and VTable for serial numbers and IDs. GetDate,
 * GetDays, GetDaysOfWeek and GetDaysRange build schedule text in which "*" stands for no
 * restriction. Other helpers split byte buffers into commands, collect preset and endpoint keys,
 * build room commands and map device types to model names.
 */
using Common;
using ZenteZo;
using ICSharpCode.SharpZipLib.Zip;
using RmrProtocol_V10;
using static RmrProtocol_V10.Constants;
using EDataType = RmrProtocol_V10.Constants.EDataType;
using Slf;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using static Common.Utahsystem;

namespace CyviVia
{
    internal partial class RoomRConverter
    {
        /// <summary>
        /// Builds the path from _DestinationDirectory, creates the directory if it is missing, and
        /// opens a new file for exclusive read/write. It then writes five UTF-8 lines in order: the
        /// revision line, the timestamp line, header, tableStart and tableHeader. Every template
        /// gets Environment.NewLine as its last format argument. The open stream is returned
        /// positioned after the table header; the caller owns it and must pass it to FinishFile,
        /// which writes the table end and closes it.
        /// </summary>
        private FileStream CreateFile(string name, string suffix, string header, string tableStart, string tableHeader)
        {
            // The output file is name and suffix in the destination directory.
            string path = Path.Combine(_DestinationDirectory, name + suffix);
            FileStream fileStream;
            try
            {
                // Directory.CreateDirectory also creates any missing parent directories, so a
                // nested destination path works the first time.
                if (!Directory.Exists(_DestinationDirectory))
                {
                    Directory.CreateDirectory(_DestinationDirectory);
                }
                // FileMode.CreateNew throws if the file already exists, so an existing output is
                // never overwritten. FileShare.None keeps other handles out of the file until
                // FinishFile closes it.
                fileStream = File.Open(path, FileMode.CreateNew, FileAccess.ReadWrite, FileShare.None);
                if (fileStream != null)
                {
                    // Encoding.UTF8.GetBytes writes no byte-order mark, so the file starts
                    // straight with the revision line. The revision and timestamp values are fixed
                    // text passed into the _RevisionLine and _TimestampLine templates.
                    byte[] bytes = Encoding.UTF8.GetBytes(EPPT2RoomRCommon.MyFormat(_RevisionLine, new object[]
                    {
                        "5.1.12.0",
                        Environment.NewLine
                    }));
                    fileStream.Write(bytes, 0, bytes.Length);
                    bytes = Encoding.UTF8.GetBytes(EPPT2RoomRCommon.MyFormat(_TimestampLine, new object[]
                    {
                        "5/15/2018 5:07:37 PM",
                        Environment.NewLine
                    }));
                    fileStream.Write(bytes, 0, bytes.Length);
                    // The three caller-supplied templates follow the two fixed lines. tableStart
                    // opens a block that FinishFile closes with its tableEnd template.
                    bytes = Encoding.UTF8.GetBytes(EPPT2RoomRCommon.MyFormat(header, new object[]
                    {
                        Environment.NewLine
                    }));
                    fileStream.Write(bytes, 0, bytes.Length);
                    bytes = Encoding.UTF8.GetBytes(EPPT2RoomRCommon.MyFormat(tableStart, new object[]
                    {
                        Environment.NewLine
                    }));
                    fileStream.Write(bytes, 0, bytes.Length);
                    bytes = Encoding.UTF8.GetBytes(EPPT2RoomRCommon.MyFormat(tableHeader, new object[]
                    {
                        Environment.NewLine
                    }));
                    fileStream.Write(bytes, 0, bytes.Length);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return fileStream;
        }

        /// <summary>
        /// Writes tableEnd, formatted with a trailing Environment.NewLine, to a stream from
        /// CreateFile, then flushes it. It returns true on success and leaves error unchanged. Any
        /// exception during formatting, writing or flushing is caught: the method then returns
        /// false and sets error to FileCloseFailed instead of throwing.
        /// </summary>
        private bool FinishFile(FileStream fs, string tableEnd, ref EPAT2RoomR.EErrorCodes error)
        {
            bool result = true;
            try
            {
                byte[] bytes = Encoding.UTF8.GetBytes(EPPT2RoomRCommon.MyFormat(tableEnd, new object[]
                {
                    Environment.NewLine
                }));
                fs.Write(bytes, 0, bytes.Length);
                fs.Flush();
            }
            catch
            {
                result = false;
                error = EPAT2RoomR.EErrorCodes.FileCloseFailed;
            }
            finally
            {
                // The stream is closed on every path, so the caller must not use fs after this
                // call, whether it succeeded or not.
                fs.Close();
            }
            return result;
        }

        /// <summary>
        /// Returns the CBoxDev stored in _Boxdevs under did. An unknown did gets a new default
        /// CBoxDev that is not added to the dictionary, so changes the caller makes to it are not
        /// kept.
        /// </summary>
        private CBoxDev GetBoxDev(uint did)
        {
            uint key = did;
            if (_Boxdevs.ContainsKey(key))
            {
                return _Boxdevs[key];
            }
            return new CBoxDev();
        }

        /// <summary>
        /// Searches each subroom of room in order and returns the first channel whose ModelID
        /// equals modelId, converted to the matching TIMP type. objType picks both the collection
        /// searched and the result type, for example eEdtObjFader searches Faders and returns a
        /// CTIMP013Fader. The result is null if no subroom has a match. Every subroom visited must
        /// have at least one audio configuration, because only AudioConfigurations[0] is read.
        /// </summary>
        private object GetChannelFromRoom(RmrProtocol_V10.CPhysicalRoom room, RmrProtocol_V10.Constants.EDataType objType, uint modelId)
        {
            object result = null;
            // Subrooms are visited in array order, and the check after the switch stops the walk
            // at the first subroom that produced a result.
            foreach(RmrProtocol_V10.CSubroom rmrSubroom in room.Subrooms)
            {
                switch (objType)
                {
                    case EDataType.eDTDialogMicrophone:
                        // Only the first audio configuration of the subroom is searched; channels
                        // that exist only in later configurations are not found.
                        foreach(RmrProtocol_V10.CBasicMicrophone rmrBasicMicrophone in rmrSubroom.AudioConfigurations[0].BasicMicrophones)
                        {
                            if (rmrBasicMicrophone.ModelID == modelId)
                            {
                                CTIMP013Microphone ctimP013Microphone = new CTIMP013Microphone();
                                CopyRoomRToEPA(rmrBasicMicrophone, ref ctimP013Microphone);
                                result = ctimP013Microphone;
                                // This break leaves only the inner foreach. The switch's own break
                                // follows, and the result check after the switch then leaves the
                                // subroom loop.
                                break;
                            }
                        }
                        break;
                    case EDataType.eEdtObjMic:
                        foreach(RmrProtocol_V10.CMicrophone rmrMicrophone in rmrSubroom.AudioConfigurations[0].Microphones)
                        {
                            if (rmrMicrophone.ModelID == modelId)
                            {
                                CTIMP013Microphone ctimP013Microphone = new CTIMP013Microphone();
                                CopyRoomRToEPA(rmrMicrophone, ref ctimP013Microphone);
                                result = ctimP013Microphone;
                                break;
                            }
                        }
                        break;
                    case EDataType.eDTStandardMicrophone:
                        foreach(RmrProtocol_V10.CStandardMicrophone rmrStandardMicrophone in rmrSubroom.AudioConfigurations[0].StandardMicrophone)
                        {
                            if (rmrStandardMicrophone.ModelID == modelId)
                            {
                                CTIMP018SRMicrophone ctimP018SRMicrophone = new CTIMP018SRMicrophone();
                                CopyRoomRToEPA(rmrStandardMicrophone, ref ctimP018SRMicrophone);
                                result = ctimP018SRMicrophone;
                                break;
                            }
                        }
                        break;
                    case EDataType.eEdtObjBeamFormingMic:
                        foreach(RmrProtocol_V10.CBeamFormingMicrophone rmrBeamFormingMic in rmrSubroom.AudioConfigurations[0].BeamFormingMicrophones)
                        {
                            if (rmrBeamFormingMic.ModelID == modelId)
                            {
                                uint serialNumberFromParentId = rmrBeamFormingMic.LocationID.IDNode[0].ObjectID;
                                // Beamforming microphones get their serial number from their
                                // LocationID through Kernel. That serial and the LocationID then
                                // look up a SEPN in VTable, which becomes the object's ID. The
                                // serial is also stored in the EXP field and passed to
                                // CopyRoomRToEPA with false as the flag.
                                string serialNumberFromParent = E2RCommon.GetSerialNumberFromParent(rmrBeamFormingMic.LocationID, Kernel);
                                ushort sepnFromVTable = E2RCommon.GetSepnFromVTable(rmrBeamFormingMic.LocationID, serialNumberFromParent, Kernel, VTable);
                                CTIMP013Beamforming_Mic ctimP013Beamforming_Mic = new CTIMP013Beamforming_Mic
                                {
                                    ID = sepnFromVTable
                                };
                                ctimP013Beamforming_Mic.TIMP013Beamforming_MicEXP.EXP_SN = serialNumberFromParent;
                                CopyRoomRToEPA(rmrBeamFormingMic, ref ctimP013Beamforming_Mic, false, serialNumberFromParent);
                                result = ctimP013Beamforming_Mic;
                                break;
                            }
                        }
                        break;
                    case EDataType.eEdtObjDialogMic:
                        foreach(RmrProtocol_V10.CDialogMicrophone rmrDialogMic in rmrSubroom.AudioConfigurations[0].DialogMicrophones)
                        {
                            if (rmrDialogMic.ModelID == modelId)
                            {
                                uint serialNumberFromParentId = rmrDialogMic.LocationID.IDNode[0].ObjectID;
                                // Dialog microphones take the same path as beamforming ones: the
                                // serial from the parent, the SEPN from VTable as ID, and the
                                // serial in the EXP field and the copy call.
                                string serialNumberFromParent = E2RCommon.GetSerialNumberFromParent(rmrDialogMic.LocationID, Kernel);
                                ushort sepnFromVTable = E2RCommon.GetSepnFromVTable(rmrDialogMic.LocationID, serialNumberFromParent, Kernel, VTable);
                                CTIMP013D20Microphone ctimP013D20Microphone = new CTIMP013D20Microphone
                                {
                                    ID = sepnFromVTable
                                };
                                ctimP013D20Microphone.TIMP013D20MicrophoneEXP.TIMP013D20MicrophoneEXP_EXP_SN = serialNumberFromParent;
                                CopyRoomRToEPA(rmrDialogMic, ref ctimP013D20Microphone, false, serialNumberFromParent);
                                result = ctimP013D20Microphone;
                                break;
                            }
                        }
                        break;
                    case EDataType.eEdtObjGR:
                        foreach(RmrProtocol_V10.COutputGR rmrOutputGr in rmrSubroom.AudioConfigurations[0].OutputGRs)
                        {
                            if (rmrOutputGr.ModelID == modelId)
                            {
                                CTIMP013Output_Line ctimP013Output_Line = new CTIMP013Output_Line();
                                CopyRoomRToEPA(rmrOutputGr, ref ctimP013Output_Line);
                                result = ctimP013Output_Line;
                                break;
                            }
                        }
                        break;
                    case EDataType.eEdtObjOutput:
                        foreach(RmrProtocol_V10.COutput rmrOutput in rmrSubroom.AudioConfigurations[0].Outputs)
                        {
                            if (rmrOutput.ModelID == modelId)
                            {
                                CTIMP013Output_Line ctimP013Output_Line = new CTIMP013Output_Line();
                                CopyRoomRToEPA(rmrOutput, ref ctimP013Output_Line);
                                result = ctimP013Output_Line;
                                break;
                            }
                        }
                        break;
                    case EDataType.eEdtObjSpeakerOutput:
                        foreach (RmrProtocol_V10.CSpeakerOutput rmrSpeakerOutput in rmrSubroom.AudioConfigurations[0].SpeakerOutput)
                        {
                            if (rmrSpeakerOutput.ModelID == modelId)
                            {
                                CTIMP017Speaker ctimP017Speaker = new CTIMP017Speaker();
                                CopyRoomRToEPA(rmrSpeakerOutput, ref ctimP017Speaker);
                                result = ctimP017Speaker;
                                break;
                            }
                        }
                        break;
                    case EDataType.eEdtObjProc:
                        foreach(RmrProtocol_V10.CProcBlock rmrProcBlock in rmrSubroom.AudioConfigurations[0].ProcBlocks)
                        {
                            if (rmrProcBlock.ModelID == modelId)
                            {
                                CTIMP013Processing ctimP013Processing = new CTIMP013Processing();
                                CopyRoomRToEPA(rmrProcBlock, ref ctimP013Processing);
                                result = ctimP013Processing;
                                break;
                            }
                        }
                        break;
                    case EDataType.eEdtObjFader:
                        foreach(RmrProtocol_V10.CFader rmrFader in rmrSubroom.AudioConfigurations[0].Faders)
                        {
                            if (rmrFader.ModelID == modelId)
                            {
                                CTIMP013Fader ctimP013Fader = new CTIMP013Fader();
                                CopyRoomRToEPA(rmrFader, ref ctimP013Fader);
                                result = ctimP013Fader;
                                break;
                            }
                        }
                        break;
                    // The port and input values share one branch, so both search DanteInput and
                    // return a CTIMP013Dante_Rx.
                    case EDataType.eDTDantePort:
                    case EDataType.eDtDanteInput:
                        foreach(RmrProtocol_V10.CDanteInput rmrDanteInput in rmrSubroom.AudioConfigurations[0].DanteInput)
                        {
                            if (rmrDanteInput.ModelID == modelId)
                            {
                                CTIMP013Dante_Rx ctimP013Dante_Rx = new CTIMP013Dante_Rx();
                                CopyRoomRToEPA(rmrDanteInput, ref ctimP013Dante_Rx);
                                result = ctimP013Dante_Rx;
                                break;
                            }
                        }
                        break;
                    // Both output values search DanteOutput and return a CTIMP013Dante_Tx.
                    case EDataType.eDTDantePortOut:
                    case EDataType.eDtDanteOutput:
                        foreach(RmrProtocol_V10.CDanteOutput rmrDanteOutput in rmrSubroom.AudioConfigurations[0].DanteOutput)
                        {
                            if (rmrDanteOutput.ModelID == modelId)
                            {
                                CTIMP013Dante_Tx ctimP013Dante_Tx = new CTIMP013Dante_Tx();
                                CopyRoomRToEPA(rmrDanteOutput, ref ctimP013Dante_Tx);
                                result = ctimP013Dante_Tx;
                                break;
                            }
                        }
                        break;
                    case EDataType.eEdtObjVoipRxChan:
                        foreach(RmrProtocol_V10.CVoipReceive rmrVoipRx in rmrSubroom.AudioConfigurations[0].VoipReceives)
                        {
                            if (rmrVoipRx.ModelID == modelId)
                            {
                                CTIMP014VoIP_Rx ctimP014VoIP_Rx = new CTIMP014VoIP_Rx();
                                CopyRoomRToEPA(rmrVoipRx, ref ctimP014VoIP_Rx);
                                result = ctimP014VoIP_Rx;
                                break;
                            }
                        }
                        break;
                    case EDataType.eEdtObjVoipTxChan:
                        foreach(RmrProtocol_V10.CVoipTransmit rmrVoipTx in rmrSubroom.AudioConfigurations[0].VoipTransmits)
                        {
                            if (rmrVoipTx.ModelID == modelId)
                            {
                                CTIMP014VoIP_Tx ctimP014VoIP_Tx = new CTIMP014VoIP_Tx();
                                CopyRoomRToEPA(rmrVoipTx, ref ctimP014VoIP_Tx);
                                result = ctimP014VoIP_Tx;
                                break;
                            }
                        }
                        break;
                    case EDataType.eEdtObjUsbRxChan:
                        foreach(RmrProtocol_V10.CUsbReceive rmrUsbRx in rmrSubroom.AudioConfigurations[0].UsbReceives)
                        {
                            if (rmrUsbRx.ModelID == modelId)
                            {
                                CTIMP013USB_Rx ctimP013USB_Rx = new CTIMP013USB_Rx();
                                CopyRoomRToEPA(rmrUsbRx, ref ctimP013USB_Rx);
                                result = ctimP013USB_Rx;
                                break;
                            }
                        }
                        break;
                    case EDataType.eEdtObjUsbTxChan:
                        foreach(RmrProtocol_V10.CUsbTransmit rmrUsbTx in rmrSubroom.AudioConfigurations[0].UsbTransmits)
                        {
                            if (rmrUsbTx.ModelID == modelId)
                            {
                                CTIMP013USB_Tx ctimP013USB_Tx = new CTIMP013USB_Tx();
                                CopyRoomRToEPA(rmrUsbTx, ref ctimP013USB_Tx);
                                result = ctimP013USB_Tx;
                                break;
                            }
                        }
                        break;
                    // eDtUsbExpRxTx searches only UsbReceiveExps. Unlike the microphone branches,
                    // the expansion branches pass true to CopyRoomRToEPA together with the serial
                    // of the parent.
                    case EDataType.eDtUsbExpRxTx:
                        foreach (RmrProtocol_V10.CUsbReceiveExp rmrUsbRxExp in rmrSubroom.AudioConfigurations[0].UsbReceiveExps)
                        {
                            if (rmrUsbRxExp.ModelID == modelId)
                            {
                                CTIMP013USB_Exp_Rx ctimP013USB_Exp_Rx = new CTIMP013USB_Exp_Rx();
                                string serialNumberFromParent = E2RCommon.GetSerialNumberFromParent(rmrUsbRxExp.LocationID, Kernel);
                                CopyRoomRToEPA(rmrUsbRxExp, ref ctimP013USB_Exp_Rx, true, serialNumberFromParent);
                                result = ctimP013USB_Exp_Rx;
                                break;
                            }
                        }
                        break;
                    case EDataType.eEdtObjUsbExpTxChan:
                        foreach(RmrProtocol_V10.CUsbTransmitExp rmrUsbTxExp in rmrSubroom.AudioConfigurations[0].UsbTransmitExps)
                        {
                            if (rmrUsbTxExp.ModelID == modelId)
                            {
                                CTIMP013USB_Exp_Tx ctimP013USB_Exp_Tx = new CTIMP013USB_Exp_Tx();
                                string serialNumberFromParent = E2RCommon.GetSerialNumberFromParent(rmrUsbTxExp.LocationID, Kernel);
                                CopyRoomRToEPA(rmrUsbTxExp, ref ctimP013USB_Exp_Tx, true, serialNumberFromParent);
                                result = ctimP013USB_Exp_Tx;
                                break;
                            }
                        }
                        break;
                    case EDataType.eEdtObjTelcoRxChan:
                        foreach(RmrProtocol_V10.CTelcoReceive rmrTelcoRx in rmrSubroom.AudioConfigurations[0].TelcoReceives)
                        {
                            if (rmrTelcoRx.ModelID == modelId)
                            {
                                CTIMP013Telco_Rx ctimP013Telco_Rx = new CTIMP013Telco_Rx();
                                CopyRoomRToEPA(rmrTelcoRx, ref ctimP013Telco_Rx);
                                result = ctimP013Telco_Rx;
                                break;
                            }
                        }
                        break;
                    case EDataType.eEdtObjTelcoTxChan:
                        foreach(RmrProtocol_V10.CTelcoTransmit rmrTelcoTx in rmrSubroom.AudioConfigurations[0].TelcoTransmits)
                        {
                            if (rmrTelcoTx.ModelID == modelId)
                            {
                                CTIMP013Telco_Tx ctimP013Telco_Tx = new CTIMP013Telco_Tx();
                                CopyRoomRToEPA(rmrTelcoTx, ref ctimP013Telco_Tx);
                                result = ctimP013Telco_Tx;
                                break;
                            }
                        }
                        break;
                    default:
                        // Any objType without a branch is reported through
                        // ThrowNotImplementedException with the type name at LogLevel.Exception.
                        E2RCommon.ThrowNotImplementedException(nameof(GetChannelFromRoom), EPPT2RoomRCommon.MyFormat("EObject {0} not implemented.", new object[]
                        {
                            objType.ToString()
                        }), LogLevel.Exception);
                        break;
                }
                if (result != null)
                {
                    break;
                }
            }
            return result;
        }

        /// <summary>
        /// Splits ary into commands, each ending with a byte of value 2, and keeps the terminator
        /// in each piece. For example, [5,2,7,8,2] gives [5,2] and then [7,8,2]: the second search
        /// starts at 2 and finds 4, searchStart becomes 5, and the loop test 4+1&lt;5 fails. A null
        /// or empty array gives an empty list.
        /// </summary>
        private List<byte[]> GetCommands(byte[] ary)
        {
            var list = new List<byte[]>();
            if (ary != null)
            {
                var array = ary;
                int searchStart = 0;
                int terminatorIndex = 0;
                // The loop runs while the last terminator found is not the final byte. A
                // terminator in the last position therefore ends the split with nothing left over.
                while (terminatorIndex + 1 < ary.Length)
                {
                    // If no further 2 is found, IndexOf returns -1 and the loop stops, so a tail
                    // that lacks a terminator is not added as a command.
                    terminatorIndex = Array.IndexOf(array, (byte)2, searchStart);
                    if (terminatorIndex < 0)
                    {
                        break;
                    }
                    // The length counts the terminator itself, and searchStart moves past it, so
                    // the next search begins at the first byte after the previous command.
                    int commandLength = terminatorIndex - searchStart + 1;
                    byte[] commandBytes = new byte[commandLength];
                    Array.Copy(array, searchStart, commandBytes, 0, commandLength);
                    list.Add(commandBytes);
                    searchStart += commandLength;
                }
            }
            return list;
        }

        /// <summary>
        /// Collects the Name of every audio configuration in every available subroom of every
        /// physical room in Kernel, in walk order. Duplicate names are kept, and unavailable
        /// subrooms are skipped entirely.
        /// </summary>
        private List<string> GetConfigPresetKeys()
        {
            List<string> list = new List<string>();
            foreach (var rmrCPhysicalRoom in Kernel.PhysicalRooms)
            {
                foreach (var rmrCSubroom in rmrCPhysicalRoom.Subrooms)
                {
                    if (rmrCSubroom.IsAvailable)
                    {
                        foreach (var rmrCAudioConfiguration in rmrCSubroom.AudioConfigurations)
                        {
                            list.Add(rmrCAudioConfiguration.Name);
                        }
                    }
                }
            }
            return list;
        }

        /// <summary>
        /// Overwrites _CustomEventDestination with one comma-separated line: listen port, multicast
        /// address and destination port, followed by a newline. Each call replaces the previous
        /// value, so the last device passed in wins.
        /// </summary>
        private void GetDanteGlobalPortInformation(RmrProtocol_V10.CTimpDeviceProps robj)
        {
            _CustomEventDestination = EPPT2RoomRCommon.MyFormat("{0},{1},{2}{3}", new object[]
            {
                robj.DanteCustEvtListenPort,
                robj.DanteCustEvtMulticastIPAddress,
                robj.DanteCustEvtDestinationPort,
                Environment.NewLine
            });
        }

        /// <summary>
        /// Parses date as month/day/year separated by '/', for example "3/9/2017". time packs the
        /// hour in the high byte and the minute in the low byte: 0x0E1E gives 14:30, with seconds
        /// always 0. An empty string gives default(DateTime). Fields that are out of range make the
        /// DateTime constructor throw.
        /// </summary>
        private DateTime GetDate(string date, ushort time)
        {
            DateTime result = default(DateTime);
            if (date != string.Empty)
            {
                string[] array = date.Split('/');
                result = new DateTime(MyConvert.ToInt32(array[2]), MyConvert.ToInt32(array[0]), MyConvert.ToInt32(array[1]), (int)((time & 65280) >> 8), (int)(time & 255), 0);
            }
            return result;
        }

        /// <summary>
        /// Returns "*" for no day restriction, "start-end" when both dates fall in the same month,
        /// or a quoted two-range list when the span crosses a month end.
        /// </summary>
        private string GetDays(DateTime startDate, DateTime endDate)
        {
            string result;
            // "*" is chosen when the span is over 30 days, or when the two day-of-month numbers
            // are equal or differ by one. Only the Day values are compared, whatever the months
            // are.
            if ((endDate - startDate).TotalDays > 30.0 || startDate.Day == endDate.Day || startDate.Day + 1 == endDate.Day || startDate.Day - 1 == endDate.Day)
            {
                result = "*";
            }
            else if (startDate.Month == endDate.Month)
            {
                // For example, the 5th to the 20th of one month gives "5-20".
                result = EPPT2RoomRCommon.MyFormat("{0}-{1}", new object[]
                {
                    startDate.Day,
                    endDate.Day
                });
            }
            else
            {
                // For a span crossing a month end, start Jan 25 to end Feb 10 gives "1-10,25-31"
                // in quotes: the end part of the second month, then the start day up to the end of
                // the start month. The quotes keep the inner comma from splitting the field.
                result = EPPT2RoomRCommon.MyFormat("\"1-{0},{1}-{2}\"", new object[]
                {
                    endDate.Day,
                    startDate.Day,
                    GetEndOfMonthDay(startDate.Month)
                });
            }
            return result;
        }

        /// <summary>
        /// Turns a weekday bitmask into day numbers. Bit 64 maps to 0, and each lower bit maps to
        /// the next number, down to bit 1 mapping to 6. Both 127 (all seven bits) and 0 give "*".
        /// Only the low seven bits are read.
        /// </summary>
        private string GetDaysOfWeek(byte weekdays)
        {
            string text = string.Empty;
            if (weekdays == 127 || weekdays == 0)
            {
                text = "*";
            }
            else
            {
                if ((weekdays & 64) == 64)
                {
                    text += "0,";
                }
                if ((weekdays & 32) == 32)
                {
                    text += "1,";
                }
                if ((weekdays & 16) == 16)
                {
                    text += "2,";
                }
                if ((weekdays & 8) == 8)
                {
                    text += "3,";
                }
                if ((weekdays & 4) == 4)
                {
                    text += "4,";
                }
                if ((weekdays & 2) == 2)
                {
                    text += "5,";
                }
                if ((weekdays & 1) == 1)
                {
                    text += "6,";
                }
                // Each matched bit appends its number and a comma, and the trim removes the last
                // comma. For example, 34 (bits 32 and 2) gives "1,5".
                text = text.Trim(new char[]
                {
                    ','
                });
            }
            // A list with more than one day is wrapped in quotes, so 34 returns "\"1,5\"" while a
            // single bit such as 8 returns a bare "3".
            if (text.Contains(","))
            {
                text = EPPT2RoomRCommon.MyFormat("\"{0}\"", new object[]
                {
                    text
                });
            }
            return text;
        }

        /// <summary>
        /// Maps a monthly recurrence type to a day-of-month range. Types 0 to 4 give fixed ranges,
        /// type 5 gives day itself, and any other value gives an empty string.
        /// </summary>
        private string GetDaysRange(ushort monthlyRecurranceType, int day)
        {
            string result = string.Empty;
            switch (monthlyRecurranceType)
            {
                case 0:
                    result = "1-7";
                    break;
                case 1:
                    result = "8-14";
                    break;
                case 2:
                    result = "15-21";
                    break;
                case 3:
                    result = "22-28";
                    break;
                case 4:
                    result = "23-31";
                    break;
                case 5:
                    // The en-US culture fixes the number format so it does not depend on the
                    // machine's current culture.
                    result = day.ToString(new CultureInfo("en-US"));
                    break;
            }
            return result;
        }

        /// <summary>
        /// For each available subroom, adds one ROOM command with option 7 that names the subroom
        /// and its default audio configuration. The configuration is the one whose ID equals
        /// DefaultAudioConfigID. Each subroom contributes at most one command, and one with no
        /// matching configuration contributes none. cmds is appended to, not cleared.
        /// </summary>
        private void GetDefaultPresets(uint roomID, RmrProtocol_V10.CSubroom[] subrooms, ref List<CROOMCmd> cmds)
        {
            foreach (RmrProtocol_V10.CSubroom rmrSubroom in subrooms)
            {
                if (rmrSubroom.IsAvailable)
                {
                    foreach(RmrProtocol_V10.CAudioConfiguration rmrAudioConfig in rmrSubroom.AudioConfigurations)
                    {
                        if (rmrAudioConfig.ID == rmrSubroom.DefaultAudioConfigID)
                        {
                            // The nested initializer ROOM = { ... } sets ROOM_MSG on the ROOM
                            // object that CROOMCmd already holds rather than creating a new one,
                            // so ROOM must be non-null after construction.
                            CROOMCmd item = new CROOMCmd
                            {
                                ROOM =
                                {
                                    ROOM_MSG = string.Empty
                                }
                            };
                            // Each text field is followed by its length field, computed by
                            // AdjustStringLength from the string's length. The message, V3 and V4
                            // are empty, so their lengths come from 0.
                            item.ROOM.ROOM_MSGL = E2RCommon.AdjustStringLength(item.ROOM.ROOM_MSG.Length);
                            item.ROOM.ROOM_OPT = 7;
                            item.ROOM.ROOM_RN = roomID;
                            item.ROOM.ROOM_V1 = rmrSubroom.Name;
                            item.ROOM.ROOM_V1L = E2RCommon.AdjustStringLength(item.ROOM.ROOM_V1.Length);
                            item.ROOM.ROOM_V2 = rmrAudioConfig.Name;
                            item.ROOM.ROOM_V2L = E2RCommon.AdjustStringLength(item.ROOM.ROOM_V2.Length);
                            item.ROOM.ROOM_V3 = string.Empty;
                            item.ROOM.ROOM_V3L = E2RCommon.AdjustStringLength(item.ROOM.ROOM_V3.Length);
                            item.ROOM.ROOM_V4 = string.Empty;
                            item.ROOM.ROOM_V4L = E2RCommon.AdjustStringLength(item.ROOM.ROOM_V4.Length);
                            cmds.Add(item);
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns the text between the leading '[' and ']' when fileName begins with a bracketed
        /// part followed by word characters, a dot and more word characters. For example,
        /// "[Lobby]config.xml" gives "Lobby". The pattern has no end anchor, so trailing text such
        /// as ".bak" still matches. The greedy capture extends to the last ']' that such a name
        /// follows. Other names give an empty string.
        /// </summary>
        private string GetDeviceNameFromFileName(string fileName)
        {
            var regex = new Regex(@"^\[(?<deviceName>.*)\]\w+\.\w+");
            if (regex.IsMatch(fileName))
            {
                return regex.Match(fileName).Result("${deviceName}");
            }
            return string.Empty;
        }

        /// <summary>
        /// Builds one comma-separated state per divider of room for the subroom configiD. "1" means
        /// the subroom lies next to that divider, "0" means the divider counts as open, and "X"
        /// means it does not matter. No dividers give an empty string. The work runs in three
        /// passes: find the sides, mark the matches, then fill the remaining slots.
        /// </summary>
        private string GetDividerStates(RmrProtocol_V10.CPhysicalRoom room, uint configiD, bool isAtomicSubroom)
        {
            string[] states = new string[room.Dividers.Length];
            // Each entry holds the divider ID and whether configiD was found to its left and to
            // its right. The entry stays null when configiD lies on neither side.
            var dividerSides = new Tuple<uint, bool?, bool?>[room.Dividers.Length];
            var matchCount = 0;
            for (uint dividerIndex = 0U; dividerIndex < room.Dividers.Length; dividerIndex += 1U)
            {
                bool? isOnLeft = null;
                bool? isOnRight = null;
                int subroomIndex = 0;
                // SubroomsToLeft and SubroomsToRight end with a 0 entry, and the scan stops there.
                // Each list must contain that 0, or the index runs past the end.
                while (room.Dividers[(int)dividerIndex].SubroomsToLeft[subroomIndex] != 0U)
                {
                    if (room.Dividers[(int)dividerIndex].SubroomsToLeft[subroomIndex] == configiD)
                    {
                        isOnLeft = new bool?(true);
                        dividerSides[(int)dividerIndex] = new Tuple<uint, bool?, bool?>(room.Dividers[(int)dividerIndex].ID, isOnLeft, isOnRight);
                    }
                    subroomIndex++;
                }
                subroomIndex = 0;
                while (room.Dividers[(int)dividerIndex].SubroomsToRight[subroomIndex] != 0U)
                {
                    if (room.Dividers[(int)dividerIndex].SubroomsToRight[subroomIndex] == configiD)
                    {
                        isOnRight = new bool?(true);
                        // A right-side match rebuilds the tuple with the left flag found just
                        // before, so a subroom on both sides keeps both flags.
                        dividerSides[(int)dividerIndex] = new Tuple<uint, bool?, bool?>(room.Dividers[(int)dividerIndex].ID, isOnLeft, isOnRight);
                    }
                    subroomIndex++;
                }
            }
            for (int i = 0; i < dividerSides.Length; i++)
            {
                if (dividerSides[i] != null)
                {
                    bool? item = dividerSides[i].Item2;
                    bool expected = true;
                    if (item.GetValueOrDefault() == expected & item != null)
                    {
                        // A left-side match marks this divider "1" and marks every later, still
                        // unset divider "X". A later match still writes its own "1" over such an
                        // "X", because the "1" assignment is unconditional.
                        states[i] = "1";
                        matchCount++;
                        for (int j = i + 1; j < states.Length; j++)
                        {
                            if (states[j] == null)
                            {
                                states[j] = "X";
                            }
                        }
                    }
                    item = dividerSides[i].Item3;
                    expected = true;
                    // A right-side match marks this divider "1" and sets every earlier unset
                    // divider to "X". A subroom found on both sides of one divider adds two to
                    // matchCount.
                    if (item.GetValueOrDefault() == expected & item != null)
                    {
                        states[i] = "1";
                        matchCount++;
                        for (int j = i - 1; j >= 0; j--)
                        {
                            if (states[j] == null)
                            {
                                states[j] = "X";
                            }
                        }
                    }
                }
            }
            // Slots still unset get a state here. For an atomic subroom they become "X".
            // Otherwise, with zero or one match they become "0", and with more matches they become
            // "0" only where IsInbetweenOnes(states, i) returns true, else "X". For example,
            // configiD left of divider 0 alone, among three dividers, yields "1,X,X" from the
            // second pass.
            for (int i = 0; i < states.Length; i++)
            {
                if (states[i] == null)
                {
                    if (!isAtomicSubroom)
                    {
                        if (matchCount == 1 || matchCount == 0)
                        {
                            states[i] = "0";
                        }
                        else if (IsInbetweenOnes(states, i))
                        {
                            states[i] = "0";
                        }
                        else
                        {
                            states[i] = "X";
                        }
                    }
                    else
                    {
                        states[i] = "X";
                    }
                }
            }
            string result = string.Empty;
            for (var stateIndex = 0; stateIndex < states.Length; stateIndex++)
            {
                result = result + states[stateIndex] + ",";
            }
            // Every state is a non-empty token, so the trim removes only the trailing comma added
            // after the last one.
            result = result.Trim(new char[]
            {
                ','
            });
            return result;
        }

        /// <summary>
        /// Returns the last day of month as text: "31" for months 1, 3, 5, 7, 8, 10 and 12, "28"
        /// for 2, and "30" for any other value, including numbers outside 1 to 12. GetDays uses it
        /// to close the start-month range.
        /// </summary>
        private string GetEndOfMonthDay(int month)
        {
            string result;
            switch (month)
            {
                case 1:
                case 3:
                case 5:
                case 7:
                case 8:
                case 10:
                case 12:
                    result = "31";
                    break;
                case 2:
                    result = "28";
                    break;
                default:
                    result = "30";
                    break;
            }
            return result;
        }

        /// <summary>
        /// Merges the keys of the endpoint dictionaries held in E2RCommon into one list without
        /// duplicates. A key keeps the position of its first appearance, in the fixed order of the
        /// loops below, starting with beamforming microphones and ending with the Skype user
        /// agents. Each Contains check scans the list, so the cost grows with the square of the
        /// total key count.
        /// </summary>
        private List<string> GetEndPointKeys()
        {
            List<string> list = new List<string>();
            foreach (string key in E2RCommon._BeamFormingMicrophones.Keys)
            {
                if (!list.Contains(key))
                {
                    list.Add(key);
                }
            }
            foreach (string key in E2RCommon._DialogMicrophones.Keys)
            {
                if (!list.Contains(key))
                {
                    list.Add(key);
                }
            }
            foreach (string key in E2RCommon._UsbExpRxs.Keys)
            {
                if (!list.Contains(key))
                {
                    list.Add(key);
                }
            }
            foreach (string key in E2RCommon._UsbExpTxs.Keys)
            {
                if (!list.Contains(key))
                {
                    list.Add(key);
                }
            }
            foreach (string key in E2RCommon._Microphones.Keys)
            {
                if (!list.Contains(key))
                {
                    list.Add(key);
                }
            }
            foreach (string key in E2RCommon._TelcoRxs.Keys)
            {
                if (!list.Contains(key))
                {
                    list.Add(key);
                }
            }
            foreach (string key in E2RCommon._TelcoTxs.Keys)
            {
                if (!list.Contains(key))
                {
                    list.Add(key);
                }
            }
            foreach (string key in E2RCommon._VoipRxs.Keys)
            {
                if (!list.Contains(key))
                {
                    list.Add(key);
                }
            }
            foreach (string key in E2RCommon._VoipTxs.Keys)
            {
                if (!list.Contains(key))
                {
                    list.Add(key);
                }
            }
            foreach (string key in E2RCommon._Outputs.Keys)
            {
                if (!list.Contains(key))
                {
                    list.Add(key);
                }
            }
            foreach (string key in E2RCommon._Speakers.Keys)
            {
                if (!list.Contains(key))
                {
                    list.Add(key);
                }
            }
            foreach (string key in E2RCommon._ProcBlocks.Keys)
            {
                if (!list.Contains(key))
                {
                    list.Add(key);
                }
            }
            foreach (string key in E2RCommon._Faders.Keys)
            {
                if (!list.Contains(key))
                {
                    list.Add(key);
                }
            }
            foreach (string key in E2RCommon._UsbRxs.Keys)
            {
                if (!list.Contains(key))
                {
                    list.Add(key);
                }
            }
            foreach (string key in E2RCommon._UsbTxs.Keys)
            {
                if (!list.Contains(key))
                {
                    list.Add(key);
                }
            }
            foreach (string key in E2RCommon._VirtualRefs.Keys)
            {
                if (!list.Contains(key))
                {
                    list.Add(key);
                }
            }
            foreach (string key in E2RCommon._UserAgents.Keys)
            {
                if (!list.Contains(key))
                {
                    list.Add(key);
                }
            }
            foreach (string key in E2RCommon._SRMicrophones.Keys)
            {
                if (!list.Contains(key))
                {
                    list.Add(key);
                }
            }
            foreach (string key in E2RCommon._DanteRxs.Keys)
            {
                if (!list.Contains(key))
                {
                    list.Add(key);
                }
            }
            foreach (string key in E2RCommon._DanteTxs.Keys)
            {
                if (!list.Contains(key))
                {
                    list.Add(key);
                }
            }
            foreach (string key in E2RCommon._SkypeUserAgents.Keys)
            {
                if (!list.Contains(key))
                {
                    list.Add(key);
                }
            }
            return list;
        }

        /// <summary>
        /// Maps a RoomR device type, cast to EDataType, to its model name: eDtTIMP010 to eDtTIMP027
        /// give "TIMP-010" to "TIMP-027", and eDtHUD001 gives "HUD-001".
        /// </summary>
        private string GetEPABoxModelFromRoomr(uint deviceType)
        {
            string text = string.Empty;
            switch ((EDataType)deviceType)
            {
                case EDataType.eDtTIMP010:
                    text = "TIMP-010";
                    break;
                case EDataType.eDtTIMP011:
                    text = "TIMP-011";
                    break;
                case EDataType.eDtTIMP012:
                    text = "TIMP-012";
                    break;
                case EDataType.eDtTIMP013:
                    text = "TIMP-013";
                    break;
                case EDataType.eDtTIMP014:
                    text = "TIMP-014";
                    break;
                case EDataType.eDtTIMP015:
                    text = "TIMP-015";
                    break;
                case EDataType.eDtTIMP016:
                    text = "TIMP-016";
                    break;
                case EDataType.eDtTIMP017:
                    text = "TIMP-017";
                    break;
                case EDataType.eDtTIMP018:
                    text = "TIMP-018";
                    break;
                case EDataType.eDtTIMP019:
                    text = "TIMP-019";
                    break;
                case EDataType.eDtTIMP020:
                    text = "TIMP-020";
                    break;
                case EDataType.eDtTIMP021:
                    text = "TIMP-021";
                    break;
                case EDataType.eDtTIMP022:
                    text = "TIMP-022";
                    break;
                case EDataType.eDtTIMP023:
                    text = "TIMP-023";
                    break;
                case EDataType.eDtTIMP024:
                    text = "TIMP-024";
                    break;
                case EDataType.eDtTIMP025:
                    text = "TIMP-025";
                    break;
                case EDataType.eDtTIMP026:
                    text = "TIMP-026";
                    break;
                case EDataType.eDtTIMP027:
                    text = "TIMP-027";
                    break;
                case EDataType.eDtHUD001:
                    text = "HUD-001";
                    break;
                default:
                    // Any other type is reported through ThrowNotImplementedException. The message
                    // names the value both as an EDataType and as a DeviceInfo.ProductID, and text
                    // stays empty on this path.
                    E2RCommon.ThrowNotImplementedException(nameof(GetEPABoxModelFromRoomr), EPPT2RoomRCommon.MyFormat("Product {0}({1}) not implemented", new object[]
                    {
                        ((EDataType)deviceType).ToString(),
                        ((RmrProtocol_V10.DeviceInfo.ProductID)deviceType).ToString()
                    }), LogLevel.Exception);
                    break;
            }
            return text;
        }
    }
}
