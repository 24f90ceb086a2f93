/*
 * Helpers for a room converter: they write UTF-8 table files into the destination directory, find
 * channel objects in a room model, split byte buffers into commands, and turn dates, weekday masks
 * and divider memberships into compact text fields. Output files need a set call order: CreateFile
 * opens a new file and writes the preamble and table heading, the caller writes rows to the
 * returned stream, and FinishFile writes the table end and closes the stream. The rest are lookups
 * and formatters. They read the shared Kernel, VTable, _Boxdevs and _DestinationDirectory state,
 * and only GetDanteGlobalPortInformation writes a field.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using CDL = Slf;
using static Common.Utahsystem;
using EvveTor;
using RMR = RmrProtocol_V10;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using System.Globalization;

namespace ObroNia
{
    public partial class RoomRConverter
    {
        private FileStream CreateFile(string name, string suffix, string header, string tableStart, string tableHeader)
        {
            // The file name is the name with the suffix appended directly, so the suffix must
            // carry its own dot, as in ".csv".
            var fileName = Path.Combine(_DestinationDirectory, name + suffix);
            FileStream fs = null;

            try
            {
                // Creating the folder first means a fresh destination path does not make File.Open
                // fail with a missing-directory error.
                if (!Directory.Exists(_DestinationDirectory))
                {
                    Directory.CreateDirectory(_DestinationDirectory);
                }

                // FileMode.CreateNew throws an IOException if the file already exists, so an
                // earlier output file is never overwritten. FileShare.None keeps other handles out
                // until FinishFile closes the stream.
                fs = File.Open(fileName, FileMode.CreateNew, FileAccess.ReadWrite, FileShare.None);

                if (fs != null)
                {
                    // The preamble is written in a fixed order: revision line, timestamp line,
                    // header, table start, table header. Each is formatted with a newline
                    // argument, so every template is expected to place the newline itself.
                    // Encoding.UTF8.GetBytes emits no byte-order mark.
                    var ary = Encoding.UTF8.GetBytes(EPPT2RoomRCommon.MyFormat(_RevisionLine, "7.0.50.0", Environment.NewLine));
                    fs.Write(ary, 0, ary.Length);
                    ary = Encoding.UTF8.GetBytes(EPPT2RoomRCommon.MyFormat(_TimestampLine, "3/6/2020 1:50:53 PM", Environment.NewLine));
                    fs.Write(ary, 0, ary.Length);
                    ary = Encoding.UTF8.GetBytes(EPPT2RoomRCommon.MyFormat(header, Environment.NewLine));
                    fs.Write(ary, 0, ary.Length);
                    ary = Encoding.UTF8.GetBytes(EPPT2RoomRCommon.MyFormat(tableStart, Environment.NewLine));
                    fs.Write(ary, 0, ary.Length);
                    ary = Encoding.UTF8.GetBytes(EPPT2RoomRCommon.MyFormat(tableHeader, Environment.NewLine));
                    fs.Write(ary, 0, ary.Length);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            // The stream is returned still open and positioned after the table header; the caller
            // owns it and must pass it to FinishFile.
            return fs;
        }


        /// <summary>
        /// Completes a stream from CreateFile by writing the table-end line and flushing it. It
        /// returns true on success. If the write or flush throws, it returns false and sets error
        /// to FileCloseFailed; on success error is left as it was.
        /// </summary>
        private bool FinishFile(FileStream fs, string tableEnd, ref EPAT2RoomR.EErrorCodes error)
        {
            var retVal = true;

            try
            {
                var ary = Encoding.UTF8.GetBytes(EPPT2RoomRCommon.MyFormat(tableEnd, Environment.NewLine));
                fs.Write(ary, 0, ary.Length);
                fs.Flush();
            }
            catch
            {
                retVal = false;
                error = EPAT2RoomR.EErrorCodes.FileCloseFailed;
            }
            finally
            {
                // Closing in finally releases the file even when the write fails, so the stream
                // must not be used after this call.
                fs.Close();
            }

            return retVal;
        }


        private CBoxDev GetBoxDev(uint did)
        {
            var id = did;
            // A missing id gives a new default CBoxDev that is not added to _Boxdevs, so callers
            // never get null, but changes to that object are lost.
            return (_Boxdevs.ContainsKey(id)) ? _Boxdevs[id] : new CBoxDev();
        }


        /// <summary>
        /// Finds the item whose ModelID equals modelId in the collection chosen by objType, builds
        /// the matching output object and fills it with CopyRoomRToEPA. Subrooms are searched in
        /// order, and only AudioConfigurations[0] of each is checked. The first match wins and ends
        /// both loops. The result is null if nothing matches.
        /// </summary>
        private object GetChannelFromRoom(RMR.CPhysicalRoom room, RMR.Constants.EDataType objType, uint modelId)
        {
            object chnl = null;

            foreach (var subroom in room.Subrooms)
            {
                switch (objType)
                {
                    case RMR.Constants.EDataType.BasicMicrophone:
                        // Each case follows the same pattern: the inner break stops at the first
                        // match, and the case's own break leaves the switch. The check after the
                        // switch then ends the subroom loop.
                        foreach (var mic in subroom.AudioConfigurations[0].BasicMicrophones)
                        {
                            if (mic.ModelID == modelId)
                            {
                                var epMic = new CTIMP013Microphone();
                                CopyRoomRToEPA(mic, ref epMic);
                                chnl = epMic;
                                break;
                            }
                        }
                        break;
                    case RMR.Constants.EDataType.Microphone:
                        foreach (var mic in subroom.AudioConfigurations[0].Microphones)
                        {
                            if (mic.ModelID == modelId)
                            {
                                var epMic = new CTIMP013Microphone();
                                CopyRoomRToEPA(mic, ref epMic);
                                chnl = epMic;
                                break;
                            }
                        }
                        break;
                    case RMR.Constants.EDataType.StandardMicrophone:
                        foreach (var mic in subroom.AudioConfigurations[0].StandardMicrophone)
                        {
                            if (mic.ModelID == modelId)
                            {
                                var epSRMic = new CTIMP018SRMicrophone();
                                CopyRoomRToEPA(mic, ref epSRMic);
                                chnl = epSRMic;
                                break;
                            }
                        }
                        break;
                    case RMR.Constants.EDataType.BeamFormingMicrophone:
                        foreach (var mic in subroom.AudioConfigurations[0].BeamFormingMicrophones)
                        {
                            if (mic.ModelID == modelId)
                            {
                                var boxID = mic.LocationID.IDNode[0].ObjectID;
                                // Beamforming items get the serial number from their parent
                                // location, and their export ID comes from the VTable using that
                                // serial. Both are set on the new object before the copy, which
                                // also gets the parent's locate timeout.
                                var serialNumber = E2RCommon.GetSerialNumberFromParent(mic.LocationID, Kernel);
                                var expID = E2RCommon.GetSepnFromVTable(mic.LocationID, serialNumber, Kernel, VTable);
                                var bornMsg = new CTIMP013Beamforming_Mic { ID = expID };
                                bornMsg.TIMP013Beamforming_MicEXP.EXP_SN = serialNumber;
                                CopyRoomRToEPA(mic, ref bornMsg, false, serialNumber, GetLocateTimeoutFromParent(mic, serialNumber));
                                chnl = bornMsg;
                                break;
                            }
                        }
                        break;
                    case RMR.Constants.EDataType.CTBeamFormingMicrophone:
                        foreach (var mic in subroom.AudioConfigurations[0].CTBeamformingMicrophones)
                        {
                            if (mic.ModelID == modelId)
                            {
                                var boxID = mic.LocationID.IDNode[0].ObjectID;
                                var serialNumber = E2RCommon.GetSerialNumberFromParent(mic.LocationID, Kernel);
                                var expID = E2RCommon.GetSepnFromVTable(mic.LocationID, serialNumber, Kernel, VTable);
                                var bornMsg = new CTIMP013CT_Beamforming_Mic { ID = expID };
                                bornMsg.TIMP013CT_Beamforming_MicEXP.TIMP013CT_Beamforming_MicEXP_EXP_SN = serialNumber;
                                CopyRoomRToEPA(mic, ref bornMsg, false, serialNumber, GetLocateTimeoutFromParent(mic, serialNumber));
                                chnl = bornMsg;
                                break;
                            }
                        }
                        break;
                    case RMR.Constants.EDataType.CTSpeakerOutput:
                        foreach (var spkr in subroom.AudioConfigurations[0].CTSpeakerOutput)
                        {
                            if (spkr.ModelID == modelId)
                            {
                                var boxID = spkr.LocationID.IDNode[0].ObjectID;
                                var serialNumber = E2RCommon.GetSerialNumberFromParent(spkr.LocationID, Kernel);
                                var expID = E2RCommon.GetSepnFromVTable(spkr.LocationID, serialNumber, Kernel, VTable);
                                var bornMsg = new CTIMP013CT_Beamforming_Speaker { ID = expID };
                                bornMsg.TIMP013CT_Beamforming_SpeakerEXP.TIMP013CT_Beamforming_SpeakerEXP_EXP_SN = serialNumber;
                                // The speaker variants take only the serial number, with no flag
                                // and no locate timeout.
                                CopyRoomRToEPA(spkr, ref bornMsg, serialNumber);
                                chnl = bornMsg;
                                break;
                            }
                        }
                        break;
                    case RMR.Constants.EDataType.CTHBeamFormingMicrophone:
                        foreach (var mic in subroom.AudioConfigurations[0].CTHBeamformingMicrophones)
                        {
                            if (mic.ModelID == modelId)
                            {
                                var boxID = mic.LocationID.IDNode[0].ObjectID;
                                var serialNumber = E2RCommon.GetSerialNumberFromParent(mic.LocationID, Kernel);
                                var expID = E2RCommon.GetSepnFromVTable(mic.LocationID, serialNumber, Kernel, VTable);
                                var bornMsg = new CHUD001CTH_Beamforming_Mic { ID = expID };
                                bornMsg.HUD001CTH_Beamforming_MicEXP.HUD001CTH_Beamforming_MicEXP_EXP_SN = serialNumber;
                                CopyRoomRToEPA(mic, ref bornMsg, false, serialNumber, GetLocateTimeoutFromParent(mic, serialNumber));
                                chnl = bornMsg;
                                break;
                            }
                        }
                        break;
                    case RMR.Constants.EDataType.CTHSpeakerOutput:
                        foreach (var spkr in subroom.AudioConfigurations[0].CTHSpeakerOutput)
                        {
                            if (spkr.ModelID == modelId)
                            {
                                var boxID = spkr.LocationID.IDNode[0].ObjectID;
                                var serialNumber = E2RCommon.GetSerialNumberFromParent(spkr.LocationID, Kernel);
                                var expID = E2RCommon.GetSepnFromVTable(spkr.LocationID, serialNumber, Kernel, VTable);
                                var bornMsg = new CHUD001CTH_Beamforming_Speaker { ID = expID };
                                bornMsg.HUD001CTH_Beamforming_SpeakerEXP.HUD001CTH_Beamforming_SpeakerEXP_EXP_SN = serialNumber;
                                CopyRoomRToEPA(spkr, ref bornMsg, serialNumber);
                                chnl = bornMsg;
                                break;
                            }
                        }
                        break;
                    case RMR.Constants.EDataType.DialogMicrophone:
                        foreach (var mic in subroom.AudioConfigurations[0].DialogMicrophones)
                        {
                            if (mic.ModelID == modelId)
                            {
                                var boxID = mic.LocationID.IDNode[0].ObjectID;
                                var serialNumber = E2RCommon.GetSerialNumberFromParent(mic.LocationID, Kernel);
                                var expID = E2RCommon.GetSepnFromVTable(mic.LocationID, serialNumber, Kernel, VTable);
                                var bornMsg = new CTIMP013D20Microphone { ID = expID };
                                bornMsg.TIMP013D20MicrophoneEXP.TIMP013D20MicrophoneEXP_EXP_SN = serialNumber;
                                CopyRoomRToEPA(mic, ref bornMsg, false, serialNumber);
                                chnl = bornMsg;
                                break;
                            }
                        }
                        break;
                    case RMR.Constants.EDataType.OutputGR:
                        foreach (var gr in subroom.AudioConfigurations[0].OutputGRs)
                        {
                            if (gr.ModelID == modelId)
                            {
                                var epAnalogOut = new CTIMP013Output_Line();
                                CopyRoomRToEPA(gr, ref epAnalogOut);
                                chnl = epAnalogOut;
                                break;
                            }
                        }
                        break;
                    case RMR.Constants.EDataType.Output:
                        foreach (var op in subroom.AudioConfigurations[0].Outputs)
                        {
                            if (op.ModelID == modelId)
                            {
                                var epAnalogOut = new CTIMP013Output_Line();
                                CopyRoomRToEPA(op, ref epAnalogOut);
                                chnl = epAnalogOut;
                                break;
                            }
                        }
                        break;
                    case RMR.Constants.EDataType.SpeakerOutput:
                        foreach (var spkr in subroom.AudioConfigurations[0].SpeakerOutput)
                        {
                            if (spkr.ModelID == modelId)
                            {
                                var epSpkr = new CTIMP017Speaker();
                                CopyRoomRToEPA(spkr, ref epSpkr);
                                chnl = epSpkr;
                                break;
                            }
                        }
                        break;
                    case RMR.Constants.EDataType.ProcBlock:
                        foreach (var pblk in subroom.AudioConfigurations[0].ProcBlocks)
                        {
                            if (pblk.ModelID == modelId)
                            {
                                var epProc = new CTIMP013Processing();
                                CopyRoomRToEPA(pblk, ref epProc);
                                chnl = epProc;
                                break;
                            }
                        }
                        break;
                    case RMR.Constants.EDataType.Fader:
                        foreach (var fdr in subroom.AudioConfigurations[0].Faders)
                        {
                            if (fdr.ModelID == modelId)
                            {
                                var epFader = new CTIMP013Fader();
                                CopyRoomRToEPA(fdr, ref epFader);
                                chnl = epFader;
                                break;
                            }
                        }
                        break;
                    case RMR.Constants.EDataType.DanteInput:
                    // DanteGRInput is searched in the same DanteInput collection as plain Dante
                    // inputs, so both types yield a CTIMP013Dante_Rx.
                    case RMR.Constants.EDataType.DanteGRInput:
                        foreach (var din in subroom.AudioConfigurations[0].DanteInput)
                        {
                            if (din.ModelID == modelId)
                            {
                                var epDanteIn = new CTIMP013Dante_Rx();
                                CopyRoomRToEPA(din, ref epDanteIn);
                                chnl = epDanteIn;
                                break;
                            }
                        }
                        break;
                    case RMR.Constants.EDataType.DanteOutput:
                    // DanteGROutput likewise shares the DanteOutput collection and yields a
                    // CTIMP013Dante_Tx.
                    case RMR.Constants.EDataType.DanteGROutput:
                        foreach (var dout in subroom.AudioConfigurations[0].DanteOutput)
                        {
                            if (dout.ModelID == modelId)
                            {
                                var epDanteOut = new CTIMP013Dante_Tx();
                                CopyRoomRToEPA(dout, ref epDanteOut);
                                chnl = epDanteOut;
                                break;
                            }
                        }
                        break;
                    case RMR.Constants.EDataType.VoipReceive:
                        foreach (var rcv in subroom.AudioConfigurations[0].VoipReceives)
                        {
                            if (rcv.ModelID == modelId)
                            {
                                var epRcv = new CTIMP014VoIP_Rx();
                                CopyRoomRToEPA(rcv, ref epRcv);
                                chnl = epRcv;
                                break;
                            }
                        }
                        break;
                    case RMR.Constants.EDataType.VoipTransmit:
                        foreach (var tx in subroom.AudioConfigurations[0].VoipTransmits)
                        {
                            if (tx.ModelID == modelId)
                            {
                                var epTx = new CTIMP014VoIP_Tx();
                                CopyRoomRToEPA(tx, ref epTx);
                                chnl = epTx;
                                break;
                            }
                        }
                        break;
                    case RMR.Constants.EDataType.UsbReceive:
                        foreach (var rcv in subroom.AudioConfigurations[0].UsbReceives)
                        {
                            if (rcv.ModelID == modelId)
                            {
                                var epRcv = new CTIMP013USB_Rx();
                                CopyRoomRToEPA(rcv, ref epRcv);
                                chnl = epRcv;
                                break;
                            }
                        }
                        break;
                    case RMR.Constants.EDataType.UsbTransmit:
                        foreach (var tx in subroom.AudioConfigurations[0].UsbTransmits)
                        {
                            if (tx.ModelID == modelId)
                            {
                                var epTx = new CTIMP013USB_Tx();
                                CopyRoomRToEPA(tx, ref epTx);
                                chnl = epTx;
                                break;
                            }
                        }
                        break;
                    case RMR.Constants.EDataType.UsbReceive2:
                        foreach (var rcv in subroom.AudioConfigurations[0].UsbReceiveExps)
                        {
                            if (rcv.ModelID == modelId)
                            {
                                var epRcv = new CTIMP013USB_Exp_Rx();
                                var expConfigSerialNumber = E2RCommon.GetSerialNumberFromParent(rcv.LocationID, Kernel);
                                // The second-generation USB channels use the expansion collections
                                // and pass true plus the expansion's parent serial number, unlike
                                // the plain USB cases.
                                CopyRoomRToEPA(rcv, ref epRcv, true, expConfigSerialNumber);
                                chnl = epRcv;
                                break;
                            }
                        }
                        break;
                    case RMR.Constants.EDataType.UsbTransmit2:
                        foreach (var tx in subroom.AudioConfigurations[0].UsbTransmitExps)
                        {
                            if (tx.ModelID == modelId)
                            {
                                var epTx = new CTIMP013USB_Exp_Tx();
                                var expConfigSerialNumber = E2RCommon.GetSerialNumberFromParent(tx.LocationID, Kernel);
                                CopyRoomRToEPA(tx, ref epTx, true, expConfigSerialNumber);
                                chnl = epTx;
                                break;
                            }
                        }
                        break;
                    case RMR.Constants.EDataType.TelcoReceive:
                        foreach (var rcv in subroom.AudioConfigurations[0].TelcoReceives)
                        {
                            if (rcv.ModelID == modelId)
                            {
                                var epRcv = new CTIMP013Telco_Rx();
                                CopyRoomRToEPA(rcv, ref epRcv);
                                chnl = epRcv;
                                break;
                            }
                        }
                        break;
                    case RMR.Constants.EDataType.TelcoTransmit:
                        foreach (var tx in subroom.AudioConfigurations[0].TelcoTransmits)
                        {
                            if (tx.ModelID == modelId)
                            {
                                var epTx = new CTIMP013Telco_Tx();
                                CopyRoomRToEPA(tx, ref epTx);
                                chnl = epTx;
                                break;
                            }
                        }
                        break;
                    case RMR.Constants.EDataType.BluetoothReceive:
                        foreach (var rcv in subroom.AudioConfigurations[0].BluetoothReceives)
                        {
                            if (rcv.ModelID == modelId)
                            {
                                var epRcv = new CHUD001Bluetooth_Exp_Rx();
                                var expConfigSerialNumber = E2RCommon.GetSerialNumberFromParent(rcv.LocationID, Kernel);
                                // Bluetooth channels pass the parent serial number with no boolean
                                // flag.
                                CopyRoomRToEPA(rcv, ref epRcv, expConfigSerialNumber);
                                chnl = epRcv;
                                break;
                            }
                        }
                        break;
                    case RMR.Constants.EDataType.BluetoothTransmit:
                        foreach (var tx in subroom.AudioConfigurations[0].BluetoothTransmits)
                        {
                            if (tx.ModelID == modelId)
                            {
                                var epTx = new CHUD001Bluetooth_Exp_Tx();
                                var expConfigSerialNumber = E2RCommon.GetSerialNumberFromParent(tx.LocationID, Kernel);
                                CopyRoomRToEPA(tx, ref epTx, expConfigSerialNumber);
                                chnl = epTx;
                                break;
                            }
                        }
                        break;
                    default:
                        // An objType with no case here is reported as not implemented, with the
                        // type name in the message.
                        E2RCommon.ThrowNotImplementedException("GetChannelFromRoom", EPPT2RoomRCommon.MyFormat("EObject {0} not implemented.", objType.ToString()), CDL.LogLevel.Error);
                        break;
                }
                // Stopping on the first non-null result means a modelId found in an earlier
                // subroom hides any later subroom with the same ModelID.
                if (chnl != null) break;
            }
            return chnl;
        }

        /// <summary>
        /// Splits a buffer into commands that each end with a byte of value 2, keeping that byte.
        /// For example, {5,2,7,8,2} gives {5,2} and {7,8,2}. Bytes after the last 2 are dropped,
        /// and a null or empty buffer gives an empty list.
        /// </summary>
        private List<byte[]> GetCommands(byte[] ary)
        {
            var retVal = new List<byte[]>();

            if (ary != null)
            {
                var aryC = ary;
                var start = 0;
                var end = 0;

                // start is always end + 1 after a chunk, so this test stops the loop once the last
                // found delimiter is the final byte.
                while (end + 1 < ary.Length)
                {
                    // IndexOf returns -1 when no further 2 exists, which ends the scan and
                    // discards any unterminated tail.
                    end = Array.IndexOf<byte>(aryC, 2, start);
                    if (end < 0) break;
                    var length = end - start + 1;
                    var data = new byte[length];
                    Array.Copy(aryC, start, data, 0, length);
                    retVal.Add(data);
                    start += length;
                }

            }

            return retVal;
        }

        /// <summary>
        /// Collects the name of every audio configuration in every available subroom of every
        /// Kernel room, in traversal order. Duplicate names are kept, and unavailable subrooms add
        /// nothing.
        /// </summary>
        private List<string> GetConfigPresetKeys()
        {
            var retVal = new List<string>();

            foreach (var room in Kernel.PhysicalRooms)
            {
                foreach (var subroom in room.Subrooms)
                {
                    if (subroom.IsAvailable)
                    {
                        foreach (var config in subroom.AudioConfigurations)
                        {
                            retVal.Add(config.Name);
                        }
                    }
                }
            }
            return retVal;
        }


        private void GetDanteGlobalPortInformation(RMR.CTimpDeviceProps robj)
        {
            // Each call overwrites _CustomEventDestination with
            // "listenPort,multicastAddress,destinationPort" followed by a newline.
            _CustomEventDestination = EPPT2RoomRCommon.MyFormat("{0},{1},{2}{3}",
                robj.DanteCustEvtListenPort,
                robj.DanteCustEvtMulticastIPAddress,
                robj.DanteCustEvtDestinationPort,
                Environment.NewLine);
        }

        /// <summary>
        /// Parses a month/day/year string, with parts [0]=month, [1]=day and [2]=year. The hour
        /// comes from the high byte of time and the minute from the low byte, so 0x0E1E gives 14:30
        /// and seconds are always 0. An empty date returns default(DateTime).
        /// </summary>
        private DateTime GetDate(string date, ushort time)
        {
            var dt = new DateTime();

            if (date != string.Empty)
            {
                var dtAry = date.Split('/');
                // Split results are used by position, so a date with fewer than three
                // '/'-separated parts throws here. Values outside the calendar range make the
                // DateTime constructor throw.
                dt = new DateTime(MyConvert.ToInt32(dtAry[2]), MyConvert.ToInt32(dtAry[0]), MyConvert.ToInt32(dtAry[1]),
                    (time & 0xFF00) >> 8, time & 0xFF, 0);
            }
            return dt;
        }

        /// <summary>
        /// Builds a day-of-month field. Spans over 30 days, and pairs whose day numbers are equal
        /// or differ by one, give "*". A same-month range like days 10 to 20 gives "10-20". Across
        /// a month boundary, such as start day 25 of a 31-day month to end day 5, it gives the
        /// quoted "1-5,25-31".
        /// </summary>
        private string GetDays(DateTime startDate, DateTime endDate)
        {
            var days = string.Empty;

            // Only the day numbers are compared for the equal or adjacent test, not full dates, so
            // the 10th of one month and the 11th of the next also give "*" when within 30 days.
            if ((endDate - startDate).TotalDays > 30 || startDate.Day == endDate.Day ||
                startDate.Day + 1 == endDate.Day || startDate.Day - 1 == endDate.Day)
            {
                days = "*";
            }
            else
            {
                if (startDate.Month == endDate.Month)
                {
                    days = EPPT2RoomRCommon.MyFormat("{0}-{1}", startDate.Day, endDate.Day);
                }
                else
                {
                    // The wrapped form lists the end-side range first, then the start day up to
                    // the last day of the start month. The quotes keep the comma inside one field.
                    days = EPPT2RoomRCommon.MyFormat("\"1-{0},{1}-{2}\"", endDate.Day, startDate.Day,
                        GetEndOfMonthDay(startDate.Month));
                }
            }
            return days;
        }

        /// <summary>
        /// Turns a weekday bit mask into day numbers. Bit 64 maps to 0 and bit 1 maps to 6. For
        /// example, 65 (bits 64 and 1) gives "0,6", which is then quoted. A single day such as 8
        /// gives "3" without quotes. 127 (all seven bits) and 0 both mean every day ("*"). Bit 128
        /// is not read, so 128 alone gives an empty string.
        /// </summary>
        private string GetDaysOfWeek(byte weekdays)
        {
            var days = string.Empty;

            if (weekdays == 127 || weekdays == 0)
            {
                days = "*";
            }
            else
            {
                if ((weekdays & 64) == 64) days += "0,";
                if ((weekdays & 32) == 32) days += "1,";
                if ((weekdays & 16) == 16) days += "2,";
                if ((weekdays & 8) == 8) days += "3,";
                if ((weekdays & 4) == 4) days += "4,";
                if ((weekdays & 2) == 2) days += "5,";
                if ((weekdays & 1) == 1) days += "6,";
                days = days.Trim(',');
            }
            // Only lists with more than one day contain a comma, so only those are wrapped in
            // double quotes to stay a single field.
            if (days.Contains(",")) days = EPPT2RoomRCommon.MyFormat("\"{0}\"", days);

            return days;
        }

        /// <summary>
        /// Maps a week-of-month ordinal to a day-of-month range. Last starts at day 23
        /// and runs to 31. Specific uses day, formatted with en-US. Any other value gives an empty
        /// string.
        /// </summary>
        private string GetDaysRange(ushort monthlyRecurranceType, int day)
        {
            var days = string.Empty;

            // Fourth covers 22-28 and Last covers 23-31, so the two ranges share days 23 to 28.
            switch ((EMonthlyRecurrenceType)monthlyRecurranceType)
            {
                case EMonthlyRecurrenceType.First:
                    days = "1-7";
                    break;
                case EMonthlyRecurrenceType.Second:
                    days = "8-14";
                    break;
                case EMonthlyRecurrenceType.Third:
                    days = "15-21";
                    break;
                case EMonthlyRecurrenceType.Fourth:
                    days = "22-28";
                    break;
                case EMonthlyRecurrenceType.Last:
                    days = "23-31";
                    break;
                case EMonthlyRecurrenceType.Specific:
                    days = day.ToString(new CultureInfo("en-US"));
                    break;
            }
            return days;
        }

        /// <summary>
        /// Appends one ROOM command with option 7 for each available subroom whose
        /// DefaultAudioConfigID matches one of its configurations. V1 carries the subroom name and
        /// V2 the configuration name. The message, V3 and V4 are empty, and each length field comes
        /// from AdjustStringLength of its string. Subrooms with no matching configuration add
        /// nothing.
        /// </summary>
        private void GetDefaultPresets(uint roomID, RMR.CSubroom[] subrooms, ref List<CROOMCmd> cmds)
        {
            foreach (var subroom in subrooms)
            {
                if (subroom.IsAvailable)
                {
                    foreach (var config in subroom.AudioConfigurations)
                    {
                        if (config.ID == subroom.DefaultAudioConfigID)
                        {
                            var cmd = new CROOMCmd();
                            cmd.ROOM.ROOM_MSG = string.Empty;
                            cmd.ROOM.ROOM_MSGL = E2RCommon.AdjustStringLength(cmd.ROOM.ROOM_MSG.Length);
                            cmd.ROOM.ROOM_OPT = 7;
                            cmd.ROOM.ROOM_RN = roomID;
                            cmd.ROOM.ROOM_V1 = subroom.Name;
                            cmd.ROOM.ROOM_V1L = E2RCommon.AdjustStringLength(cmd.ROOM.ROOM_V1.Length);
                            cmd.ROOM.ROOM_V2 = config.Name;
                            cmd.ROOM.ROOM_V2L = E2RCommon.AdjustStringLength(cmd.ROOM.ROOM_V2.Length);
                            cmd.ROOM.ROOM_V3 = string.Empty;
                            cmd.ROOM.ROOM_V3L = E2RCommon.AdjustStringLength(cmd.ROOM.ROOM_V3.Length);
                            cmd.ROOM.ROOM_V4 = string.Empty;
                            cmd.ROOM.ROOM_V4L = E2RCommon.AdjustStringLength(cmd.ROOM.ROOM_V4.Length);
                            cmds.Add(cmd);
                            // Only the first configuration with the default ID is used for a
                            // subroom.
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns the text between a leading '[' and the last ']' that is followed by word.word,
        /// so "[Lobby]cfg.txt" gives "Lobby". The capture is greedy, so "[a]b]x.y" gives "a]b".
        /// Text after the extension is allowed, and a name without the bracket prefix gives an
        /// empty string.
        /// </summary>
        private string GetDeviceNameFromFileName(string fileName)
        {
            Regex r = new Regex(@"^\[(?<deviceName>.*)\]\w+\.\w+");

            if (r.IsMatch(fileName))
            {
                return r.Match(fileName).Result("${deviceName}");
            }
            return string.Empty;
        }

        /// <summary>
        /// Builds one comma-separated state per divider for the subroom whose ID is configiD: "1"
        /// where the subroom lies on either side of the divider, and "0" or "X" elsewhere. For
        /// example, with three dividers and the ID only in divider 1's right list, the result is
        /// "X,1,0" when not atomic and "X,1,X" when atomic.
        /// </summary>
        private string GetDividerStates(RMR.CPhysicalRoom room, uint configiD, bool isAtomicSubroom)
        {
            var divStates = new string[room.Dividers.Length];
            var states = new Tuple<uint, bool?, bool?>[room.Dividers.Length];
            var numberSubsToLeft = 0;
            bool? toLeft;
            bool? toRight;

            for (var i = 0u; i < (uint)room.Dividers.Length; i++)
            {
                toLeft = null;
                toRight = null;
                // The subroom ID lists are read up to a 0 entry, so each list must contain a 0
                // terminator inside the array, or the index runs past the end.
                for (var j = 0; room.Dividers[i].SubroomsToLeft[j] != 0; j++)
                {
                    if (room.Dividers[i].SubroomsToLeft[j] == configiD)
                    {
                        toLeft = true;
                        states[i] = new Tuple<uint, bool?, bool?>(room.Dividers[i].ID, toLeft, toRight);
                    }
                }
                for (var j = 0; room.Dividers[i].SubroomsToRight[j] != 0; j++)
                {
                    if (room.Dividers[i].SubroomsToRight[j] == configiD)
                    {
                        toRight = true;
                        states[i] = new Tuple<uint, bool?, bool?>(room.Dividers[i].ID, toLeft, toRight);
                    }
                }
            }
            // Dividers are handled in ascending order. A left membership marks every later unset
            // divider "X", and a right membership marks every earlier unset divider "X". A later
            // divider that was marked "X" but has its own membership is still set to "1", because
            // that assignment is not conditional.
            for (var i = 0; i < states.Length; i++)
            {
                if (states[i] != null)
                {
                    if (states[i].Item2 == true)
                    {
                        divStates[i] = "1";
                        // The counter counts every membership on either side, not only left ones,
                        // and later decides how unset dividers are filled.
                        numberSubsToLeft++;
                        for (var j = i + 1; j < divStates.Length; j++)
                        {
                            if (divStates[j] == null) divStates[j] = "X";
                        }
                    }
                    if (states[i].Item3 == true)
                    {
                        divStates[i] = "1";
                        numberSubsToLeft++;
                        for (var j = i - 1; j >= 0; j--)
                        {
                            if (divStates[j] == null) divStates[j] = "X";
                        }
                    }
                }
            }

            for (var i = 0; i < divStates.Length; i++)
            {
                if (divStates[i] == null)
                {
                    if (!isAtomicSubroom)
                    {
                        // With at most one membership, every remaining unset divider is "0". With
                        // two or more, the result depends on IsInbetweenOnes for that index.
                        if (numberSubsToLeft == 1 || numberSubsToLeft == 0)
                        {
                            divStates[i] = "0";
                        }
                        else if (IsInbetweenOnes(divStates, i))
                        {
                            divStates[i] = "0";
                        }
                        else
                        {
                            divStates[i] = "X";
                        }
                    }
                    else divStates[i] = "X";
                }
            }
            string ret = string.Empty;
            for (var i = 0; i < divStates.Length; i++)
            {
                ret += divStates[i] + ',';
            }
            ret = ret.Trim(',');
            return ret;
        }

        /// <summary>
        /// Returns the last day of a month number as text. No year is taken, so February always
        /// yields "28". Any value other than 2 or the seven 31-day months, including out-of-range
        /// numbers, gives "30".
        /// </summary>
        private string GetEndOfMonthDay(int month)
        {
            switch (month)
            {
                case 2:
                    return "28";
                case 1:
                case 3:
                case 5:
                case 7:
                case 8:
                case 10:
                case 12:
                    return "31";
                default:
                    return "30";
            }
        }
    }
}
