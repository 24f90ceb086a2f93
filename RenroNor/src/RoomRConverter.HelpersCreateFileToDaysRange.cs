/*
 * Supplies helpers the converter uses to write its output files and translate room data.
 * CreateFile opens a file in the destination directory and writes the revision, timestamp, header,
 * table-start and table-header lines. The caller then writes rows to the returned stream and
 * passes it to FinishFile, which appends the table end and closes it. GetChannelFromRoom searches
 * a physical room's subrooms for an object of a given data type and model ID, and returns it
 * converted into the matching DaldaVan channel object. Other helpers look up box devices by ID,
 * split a byte array into commands ending in 0x02, list configuration names, and store Dante
 * custom event port settings in a shared field. The date helpers turn stored dates, packed
 * hour-minute values, weekday bit masks and monthly recurrence types into text fields such as "*",
 * "3-20" or a quoted comma list.
 */
using System;
using System.Collections.Generic;
using ICSharpCode.SharpZipLib.Zip;
using System.IO;
using System.Globalization;

namespace RenroNor
{
    public partial class RoomRConverter
    {
        /// <summary>
        /// Creates a config file through file writing API
        /// Writes the header and table start junk
        /// If directory doesn't exist it creates the directory
        /// </summary>
        private FileStream CreateFile(string name, string suffix, string header, string tableStart, string tableHeader)
        {
            // The file is name and suffix in the destination directory, with no separator
            // between name and suffix. The suffix must therefore include its own dot.
            var path = Path.Combine(_DestinationDirectory, name + suffix);
            // The caller receives ownership of the open stream and must hand it to FinishFile,
            // which writes the table end and closes it. Any rows the caller writes between the two
            // calls land after the table header.
            FileStream fileStream;
            try
            {
                // Directory.CreateDirectory also creates any missing parent folders, so a nested
                // destination path works even when none of its folders exist yet.
                if (!Directory.Exists(_DestinationDirectory))
                {
                    Directory.CreateDirectory(_DestinationDirectory);
                }

                // FileMode.Create replaces the contents of an existing file with the same name.
                // FileShare.None refuses other opens of the file while this stream is open.
                // ReadWrite access lets the caller read back what it has written.
                fileStream = File.Open(path, FileMode.Create, FileAccess.ReadWrite, FileShare.None);

                if (fileStream != null)
                {
                    // The five writes run in a fixed order: revision line, timestamp line, header,
                    // table start, table header. Each template goes through MyFormat with
                    // Environment.NewLine as its last argument, so the template text decides where
                    // the line break falls. The bytes come from UTF8.GetBytes, which adds no byte
                    // order mark. The revision and timestamp lines are filled with the literal
                    // values shown, so every generated file carries the same two values.
                    var buffer = System.Text.Encoding.UTF8.GetBytes(EPPT2RoomRCommon.MyFormat(_RevisionLine, "8.6.14.0", Environment.NewLine));
                    fileStream.Write(buffer, 0, buffer.Length);
                    buffer = System.Text.Encoding.UTF8.GetBytes(EPPT2RoomRCommon.MyFormat(_TimestampLine, "11/6/2023 1:58:48 PM", Environment.NewLine));
                    fileStream.Write(buffer, 0, buffer.Length);
                    buffer = System.Text.Encoding.UTF8.GetBytes(EPPT2RoomRCommon.MyFormat(header, Environment.NewLine));
                    fileStream.Write(buffer, 0, buffer.Length);
                    buffer = System.Text.Encoding.UTF8.GetBytes(EPPT2RoomRCommon.MyFormat(tableStart, Environment.NewLine));
                    fileStream.Write(buffer, 0, buffer.Length);
                    buffer = System.Text.Encoding.UTF8.GetBytes(EPPT2RoomRCommon.MyFormat(tableHeader, Environment.NewLine));
                    fileStream.Write(buffer, 0, buffer.Length);
                }
            }
            catch (Exception ex)
            {
                // Any failure while creating the directory, opening the file or writing the header
                // lines is passed on to the caller, and no stream is returned in that case.
                throw ex;
            }
            return fileStream;
        }

        /// <summary>
        /// Writes the table end and closes the config file
        /// </summary>
        private bool FinishFile(FileStream fs, string tableEnd, ref EPAT2RoomR.EErrorCodes error)
        {
            // Returns true when the table end was written and flushed. On any exception it returns
            // false and sets error to FileCloseFailed. On success error is left untouched, so a
            // code the caller set earlier survives.
            var noErrors = true;
            try
            {
                var buffer = System.Text.Encoding.UTF8.GetBytes(EPPT2RoomRCommon.MyFormat(tableEnd, Environment.NewLine));
                fs.Write(buffer, 0, buffer.Length);
                // Flush runs inside the try, so a failure while pushing buffered bytes out is also
                // reported as FileCloseFailed rather than thrown.
                fs.Flush();
            }
            catch
            {
                noErrors = false;
                error = EPAT2RoomR.EErrorCodes.FileCloseFailed;
            }
            finally
            {
                // Runs on both the success and the failure path, so the stream is closed even
                // after a failed write and must not be used again by the caller.
                fs.Close();
            }
            return noErrors;
        }

        /// <summary>
        /// Returns the boxdev regardless of whether it exists in the database or not.
        /// If it does exist then it returns it
        /// If not it returns an empty boxdev
        /// </summary>
        private DaldaVan.CBoxDev GetBoxDev(UInt32 did)
        {
            // Looks the ID up in _Boxdevs. A missing ID yields a new default CBoxDev that is not
            // added to the dictionary. Changes the caller makes to it are therefore not kept
            // there, and a second call for the same ID returns another new instance.
            var index = did;
            return _Boxdevs.ContainsKey(index) ? _Boxdevs[index] : new DaldaVan.CBoxDev();
        }

        /// <summary>
        /// Returns the first object of the given data type whose ModelID equals modelId, converted
        /// into the matching DaldaVan channel type, or null when no subroom holds one. Subrooms are
        /// searched in order. Only the first audio configuration of each subroom is examined, cast
        /// to CConfig, so every subroom reached must have at least one entry in
        /// AudioConfigurations.
        /// </summary>
        private object GetChannelFromRoom(RmrProtocol_V10.CPhysicalRoom room, RmrProtocol_V10.Constants.EDataType objType, UInt32 modelId)
        {
            object result = null;
            // The inner breaks only leave the list being scanned. The result != null check after
            // the switch is what ends this loop once a subroom has produced a match.
            foreach (var subRoom in room.Subrooms)
            {
                // Cases follow two patterns. Local channels such as microphones, outputs,
                // processing, faders, Dante, VoIP, USB and telco are created empty and filled by
                // the CopyRoomRToEPA overload for their type. Networked devices first get a serial
                // number from GetSerialNumberFromParent and an ID from GetSepnFromVTable, both
                // based on LocationID. They set that ID before copying and pass the serial number
                // on to the copy.
                switch (objType)
                {
                    case RmrProtocol_V10.Constants.EDataType.BasicMicInput:
                        // A match creates a CTIMP013Microphone. The break leaves this list, and
                        // the check after the switch then stops the subroom loop.
                        foreach (var obj in ((RmrProtocol_V10.CConfig)subRoom.AudioConfigurations[0]).BasicMicrophones)
                        {
                            if (obj.ModelID == modelId)
                            {
                                var timp21Channel = new DaldaVan.CTIMP013Microphone();
                                CopyRoomRToEPA(obj, ref timp21Channel);
                                result = timp21Channel;
                                break;
                            }
                        }
                        break;
                    case RmrProtocol_V10.Constants.EDataType.MicInput:
                        // MicInput produces the same CTIMP013Microphone type as BasicMicInput but
                        // reads the Microphones list instead of BasicMicrophones.
                        foreach (var obj in ((RmrProtocol_V10.CConfig)subRoom.AudioConfigurations[0]).Microphones)
                        {
                            if (obj.ModelID == modelId)
                            {
                                var timp21Channel = new DaldaVan.CTIMP013Microphone();
                                CopyRoomRToEPA(obj, ref timp21Channel);
                                result = timp21Channel;
                                break;
                            }
                        }
                        break;
                    case RmrProtocol_V10.Constants.EDataType.StandardMicInput:
                        foreach (var obj in ((RmrProtocol_V10.CConfig)subRoom.AudioConfigurations[0]).StandardMicrophone)
                        {
                            if (obj.ModelID == modelId)
                            {
                                // StandardMicInput is the only microphone case here that produces
                                // a CTIMP018SRMicrophone.
                                var timp18Channel = new DaldaVan.CTIMP018SRMicrophone();
                                CopyRoomRToEPA(obj, ref timp18Channel);
                                result = timp18Channel;
                                break;
                            }
                        }
                        break;
                    case RmrProtocol_V10.Constants.EDataType.BeamFormingMicInput:
                        foreach (var obj in ((RmrProtocol_V10.CConfig)subRoom.AudioConfigurations[0]).BeamFormingMicrophones)
                        {
                            if (obj.ModelID == modelId)
                            {
                                // The ID from GetSepnFromVTable is set in the initializer, and the
                                // serial number is stored in the EXP_SN field before the copy, so
                                // CopyRoomRToEPA sees both. Beamforming microphone cases also pass
                                // a locate timeout read through GetLocateTimeoutFromParent.
                                var fwDID = obj.LocationID.IDNode[0].ObjectID;
                                var sn = E2RCommon.GetSerialNumberFromParent(obj.LocationID, Kernel);
                                var sepn = E2RCommon.GetSepnFromVTable(obj.LocationID, sn, Kernel, VTable);
                                var timp13 = new DaldaVan.CTIMP013Beamforming_Mic() { ID = sepn };
                                timp13.TIMP013Beamforming_MicEXP.EXP_SN = sn;
                                CopyRoomRToEPA(obj, ref timp13, false, sn, GetLocateTimeoutFromParent(obj, sn));
                                result = timp13;
                                break;
                            }
                        }
                        break;
                    case RmrProtocol_V10.Constants.EDataType.CtBeamFormingMicInput:
                        foreach (var obj in ((RmrProtocol_V10.CConfig)subRoom.AudioConfigurations[0]).CTBeamformingMicrophones)
                        {
                            if (obj.ModelID == modelId)
                            {
                                var fwDID = obj.LocationID.IDNode[0].ObjectID;
                                // CT beamforming microphones repeat the steps of the beamforming
                                // case above, with the serial number stored under their own EXP
                                // field name.
                                var sn = E2RCommon.GetSerialNumberFromParent(obj.LocationID, Kernel);
                                var sepn = E2RCommon.GetSepnFromVTable(obj.LocationID, sn, Kernel, VTable);
                                var timp27 = new DaldaVan.CTIMP013CT_Beamforming_Mic() { ID = sepn };
                                timp27.TIMP013CT_Beamforming_MicEXP.TIMP013CT_Beamforming_MicEXP_EXP_SN = sn;
                                CopyRoomRToEPA(obj, ref timp27, false, sn, GetLocateTimeoutFromParent(obj, sn));
                                result = timp27;
                                break;
                            }
                        }
                        break;
                    case RmrProtocol_V10.Constants.EDataType.CtSpeakerInput:
                        foreach (var obj in ((RmrProtocol_V10.CConfig)subRoom.AudioConfigurations[0]).CTSpeakerOutput)
                        {
                            if (obj.ModelID == modelId)
                            {
                                var fwDID = obj.LocationID.IDNode[0].ObjectID;
                                var sn = E2RCommon.GetSerialNumberFromParent(obj.LocationID, Kernel);
                                var sepn = E2RCommon.GetSepnFromVTable(obj.LocationID, sn, Kernel, VTable);
                                // Speaker variants call the shorter CopyRoomRToEPA overload that
                                // takes the serial number but no locate timeout.
                                var timp27 = new DaldaVan.CTIMP013CT_Beamforming_Speaker() { ID = sepn };
                                timp27.TIMP013CT_Beamforming_SpeakerEXP.TIMP013CT_Beamforming_SpeakerEXP_EXP_SN = sn;
                                CopyRoomRToEPA(obj, ref timp27, sn);
                                result = timp27;
                                break;
                            }
                        }
                        break;
                    case RmrProtocol_V10.Constants.EDataType.Ct2BeamFormingMicInput:
                        foreach (var obj in ((RmrProtocol_V10.CConfig)subRoom.AudioConfigurations[0]).CT2BeamFormingMicrophone)
                        {
                            if (obj.ModelID == modelId)
                            {
                                var fwDID = obj.LocationID.IDNode[0].ObjectID;
                                var sn = E2RCommon.GetSerialNumberFromParent(obj.LocationID, Kernel);
                                var sepn = E2RCommon.GetSepnFromVTable(obj.LocationID, sn, Kernel, VTable);
                                var timp27 = new DaldaVan.CTIMP013Bma360_Mic() { ID = sepn };
                                timp27.TIMP013Bma360_MicEXP.TIMP013Bma360_MicEXP_EXP_SN = sn;
                                CopyRoomRToEPA(obj, ref timp27, false, sn, GetLocateTimeoutFromParent(obj, sn));
                                // For this type, an ID of zero after the copy rejects the match.
                                // The break leaves the list with result still null, so the rest of
                                // this subroom's list is not scanned and the search moves on to
                                // the next subroom.
                                if (timp27.ID == 0) break;
                                result = timp27;
                                break;
                            }
                        }
                        break;
                    case RmrProtocol_V10.Constants.EDataType.Ct2SpeakerInput:
                        foreach (var obj in ((RmrProtocol_V10.CConfig)subRoom.AudioConfigurations[0]).CT2SpeakerOutput)
                        {
                            if (obj.ModelID == modelId)
                            {
                                var fwDID = obj.LocationID.IDNode[0].ObjectID;
                                var sn = E2RCommon.GetSerialNumberFromParent(obj.LocationID, Kernel);
                                var sepn = E2RCommon.GetSepnFromVTable(obj.LocationID, sn, Kernel, VTable);
                                var timp27 = new DaldaVan.CTIMP013Bma360_Speaker() { ID = sepn };
                                timp27.TIMP013Bma360_SpeakerEXP.TIMP013Bma360_SpeakerEXP_EXP_SN = sn;
                                CopyRoomRToEPA(obj, ref timp27, sn);
                                // The same zero-ID rule as the microphone case applies: the
                                // speaker is returned only when the copy left a nonzero ID.
                                if (timp27.ID == 0) break;
                                result = timp27;
                                break;
                            }
                        }
                        break;
                    case RmrProtocol_V10.Constants.EDataType.VoiceLiftInput:
                        foreach (var obj in ((RmrProtocol_V10.CConfig)subRoom.AudioConfigurations[0]).VoiceLifts)
                        {
                            if (obj.ModelID == modelId)
                            {
                                var fwDID = obj.LocationID.IDNode[0].ObjectID;
                                var sn = E2RCommon.GetSerialNumberFromParent(obj.LocationID, Kernel);
                                var sepn = E2RCommon.GetSepnFromVTable(obj.LocationID, sn, Kernel, VTable);
                                // The serial number is written to the EXP field here, but the copy
                                // overload used for voice lift receives neither the serial number
                                // nor a timeout.
                                var timp27 = new DaldaVan.CTIMP013Bma360_Voice_Lift() { ID = sepn };
                                timp27.TIMP013Bma360_Voice_LiftEXP.TIMP013Bma360_Voice_LiftEXP_EXP_SN = sn;
                                CopyRoomRToEPA(obj, ref timp27);
                                result = timp27;
                                break;
                            }
                        }
                        break;
                    case RmrProtocol_V10.Constants.EDataType.CtHBeamFormingMicInput:
                        foreach (var obj in ((RmrProtocol_V10.CConfig)subRoom.AudioConfigurations[0]).CTHBeamformingMicrophones)
                        {
                            if (obj.ModelID == modelId)
                            {
                                var fwDID = obj.LocationID.IDNode[0].ObjectID;
                                var sn = E2RCommon.GetSerialNumberFromParent(obj.LocationID, Kernel);
                                var sepn = E2RCommon.GetSepnFromVTable(obj.LocationID, sn, Kernel, VTable);
                                // The CTH microphone and speaker cases build HUD001 types but
                                // otherwise repeat the CT steps: ID from VTable, serial number in
                                // the EXP field, then the copy.
                                var timp27 = new DaldaVan.CHUD001CTH_Beamforming_Mic() { ID = sepn };
                                timp27.HUD001CTH_Beamforming_MicEXP.HUD001CTH_Beamforming_MicEXP_EXP_SN = sn;
                                CopyRoomRToEPA(obj, ref timp27, false, sn, GetLocateTimeoutFromParent(obj, sn));
                                result = timp27;
                                break;
                            }
                        }
                        break;
                    case RmrProtocol_V10.Constants.EDataType.CtHSpeakerInput:
                        foreach (var obj in ((RmrProtocol_V10.CConfig)subRoom.AudioConfigurations[0]).CTHSpeakerOutput)
                        {
                            if (obj.ModelID == modelId)
                            {
                                var fwDID = obj.LocationID.IDNode[0].ObjectID;
                                var sn = E2RCommon.GetSerialNumberFromParent(obj.LocationID, Kernel);
                                var sepn = E2RCommon.GetSepnFromVTable(obj.LocationID, sn, Kernel, VTable);
                                var timp27 = new DaldaVan.CHUD001CTH_Beamforming_Speaker() { ID = sepn };
                                timp27.HUD001CTH_Beamforming_SpeakerEXP.HUD001CTH_Beamforming_SpeakerEXP_EXP_SN = sn;
                                CopyRoomRToEPA(obj, ref timp27, sn);
                                result = timp27;
                                break;
                            }
                        }
                        break;
                    case RmrProtocol_V10.Constants.EDataType.DialogMicInput:
                        foreach (var obj in ((RmrProtocol_V10.CConfig)subRoom.AudioConfigurations[0]).DialogMicrophones)
                        {
                            if (obj.ModelID == modelId)
                            {
                                var fwDID = obj.LocationID.IDNode[0].ObjectID;
                                var sn = E2RCommon.GetSerialNumberFromParent(obj.LocationID, Kernel);
                                var sepn = E2RCommon.GetSepnFromVTable(obj.LocationID, sn, Kernel, VTable);
                                var timp27 = new DaldaVan.CTIMP013D20Microphone() { ID = sepn };
                                timp27.TIMP013D20MicrophoneEXP.TIMP013D20MicrophoneEXP_EXP_SN = sn;
                                // Dialog microphones pass the serial number to the copy but no
                                // locate timeout.
                                CopyRoomRToEPA(obj, ref timp27, false, sn);
                                result = timp27;
                                break;
                            }
                        }
                        break;
                    // OutputGr and OutputChannel both produce CTIMP013Output_Line objects but read
                    // different lists, OutputGRs and Outputs.
                    case RmrProtocol_V10.Constants.EDataType.OutputGr:
                        foreach (var obj in ((RmrProtocol_V10.CConfig)subRoom.AudioConfigurations[0]).OutputGRs)
                        {
                            if (obj.ModelID == modelId)
                            {
                                var timpChannel = new DaldaVan.CTIMP013Output_Line();
                                CopyRoomRToEPA(obj, ref timpChannel);
                                result = timpChannel;
                                break;
                            }
                        }
                        break;
                    case RmrProtocol_V10.Constants.EDataType.OutputChannel:
                        foreach (var obj in ((RmrProtocol_V10.CConfig)subRoom.AudioConfigurations[0]).Outputs)
                        {
                            if (obj.ModelID == modelId)
                            {
                                var timpChannel = new DaldaVan.CTIMP013Output_Line();
                                CopyRoomRToEPA(obj, ref timpChannel);
                                result = timpChannel;
                                break;
                            }
                        }
                        break;
                    case RmrProtocol_V10.Constants.EDataType.SpeakerOutput:
                        foreach (var obj in ((RmrProtocol_V10.CConfig)subRoom.AudioConfigurations[0]).SpeakerOutput)
                        {
                            if (obj.ModelID == modelId)
                            {
                                var timp17 = new DaldaVan.CTIMP017Speaker();
                                CopyRoomRToEPA(obj, ref timp17);
                                result = timp17;
                                break;
                            }
                        }
                        break;
                    case RmrProtocol_V10.Constants.EDataType.ProcessingChannel:
                        foreach (var obj in ((RmrProtocol_V10.CConfig)subRoom.AudioConfigurations[0]).ProcBlocks)
                        {
                            if (obj.ModelID == modelId)
                            {
                                var timpChannel = new DaldaVan.CTIMP013Processing();
                                CopyRoomRToEPA(obj, ref timpChannel);
                                result = timpChannel;
                                break;
                            }
                        }
                        break;
                    case RmrProtocol_V10.Constants.EDataType.FaderGr:
                        foreach (var obj in ((RmrProtocol_V10.CConfig)subRoom.AudioConfigurations[0]).Faders)
                        {
                            if (obj.ModelID == modelId)
                            {
                                var timpChannel = new DaldaVan.CTIMP013Fader();
                                CopyRoomRToEPA(obj, ref timpChannel);
                                result = timpChannel;
                                break;
                            }
                        }
                        break;
                    // Two data types share each Dante list. DanteReceiver and DanteStreaming both
                    // search DanteInput and yield CTIMP013Dante_Rx. DanteTransmitter and
                    // DanteControl below both search DanteOutput and yield CTIMP013Dante_Tx.
                    case RmrProtocol_V10.Constants.EDataType.DanteReceiver:
                    case RmrProtocol_V10.Constants.EDataType.DanteStreaming:
                        foreach (var obj in ((RmrProtocol_V10.CConfig)subRoom.AudioConfigurations[0]).DanteInput)
                        {
                            if (obj.ModelID == modelId)
                            {
                                var timp6DanteRx = new DaldaVan.CTIMP013Dante_Rx();
                                CopyRoomRToEPA(obj, ref timp6DanteRx);
                                result = timp6DanteRx;
                                break;
                            }
                        }
                        break;
                    case RmrProtocol_V10.Constants.EDataType.DanteTransmitter:
                    case RmrProtocol_V10.Constants.EDataType.DanteControl:
                        foreach (var obj in ((RmrProtocol_V10.CConfig)subRoom.AudioConfigurations[0]).DanteOutput)
                        {
                            if (obj.ModelID == modelId)
                            {
                                var timp6DanteTx = new DaldaVan.CTIMP013Dante_Tx();
                                CopyRoomRToEPA(obj, ref timp6DanteTx);
                                result = timp6DanteTx;
                                break;
                            }
                        }
                        break;
                    case RmrProtocol_V10.Constants.EDataType.VoIPReceiver:
                        foreach (var obj in ((RmrProtocol_V10.CConfig)subRoom.AudioConfigurations[0]).VoipReceives)
                        {
                            if (obj.ModelID == modelId)
                            {
                                // VoIP, USB and telco channels are built empty and filled only by
                                // CopyRoomRToEPA, with no serial number or VTable lookup involved.
                                var timp6VoipRx = new DaldaVan.CTIMP014VoIP_Rx();
                                CopyRoomRToEPA(obj, ref timp6VoipRx);
                                result = timp6VoipRx;
                                break;
                            }
                        }
                        break;
                    case RmrProtocol_V10.Constants.EDataType.VoIPTransmitter:
                        foreach (var obj in ((RmrProtocol_V10.CConfig)subRoom.AudioConfigurations[0]).VoipTransmits)
                        {
                            if (obj.ModelID == modelId)
                            {
                                var timp14VoIPTx = new DaldaVan.CTIMP014VoIP_Tx();
                                CopyRoomRToEPA(obj, ref timp14VoIPTx);
                                result = timp14VoIPTx;
                                break;
                            }
                        }
                        break;
                    case RmrProtocol_V10.Constants.EDataType.UsbReceiver:
                        foreach (var obj in ((RmrProtocol_V10.CConfig)subRoom.AudioConfigurations[0]).UsbReceives)
                        {
                            if (obj.ModelID == modelId)
                            {
                                var timp13UsbRx = new DaldaVan.CTIMP013USB_Rx();
                                CopyRoomRToEPA(obj, ref timp13UsbRx);
                                result = timp13UsbRx;
                                break;
                            }
                        }
                        break;
                    case RmrProtocol_V10.Constants.EDataType.UsbTransmitter:
                        foreach (var obj in ((RmrProtocol_V10.CConfig)subRoom.AudioConfigurations[0]).UsbTransmits)
                        {
                            if (obj.ModelID == modelId)
                            {
                                var timp13UsbTx = new DaldaVan.CTIMP013USB_Tx();
                                CopyRoomRToEPA(obj, ref timp13UsbTx);
                                result = timp13UsbTx;
                                break;
                            }
                        }
                        break;
                    case RmrProtocol_V10.Constants.EDataType.UsbReceiverExp:
                        foreach (var obj in ((RmrProtocol_V10.CConfig)subRoom.AudioConfigurations[0]).UsbReceiveExps)
                        {
                            // Items of UsbReceiveExps are cast to CUsbReceiveExp before ModelID
                            // and LocationID are read. The USB expansion cases take their ID from
                            // VTable like the networked devices, but they write no EXP serial
                            // field and pass the serial number only to the copy.
                            if (((RmrProtocol_V10.CUsbReceiveExp)obj).ModelID == modelId)
                            {
                                var sn = E2RCommon.GetSerialNumberFromParent(((RmrProtocol_V10.CUsbReceiveExp)obj).LocationID, Kernel);
                                var sepn = E2RCommon.GetSepnFromVTable(((RmrProtocol_V10.CUsbReceiveExp)obj).LocationID, sn, Kernel, VTable);
                                var timp13UsbRx = new DaldaVan.CTIMP013USB_Exp_Rx() { ID = sepn };
                                CopyRoomRToEPA(obj, ref timp13UsbRx, false, sn);
                                result = timp13UsbRx;
                                break;
                            }
                        }
                        break;
                    case RmrProtocol_V10.Constants.EDataType.UsbTransmitterExp:
                        foreach (var obj in ((RmrProtocol_V10.CConfig)subRoom.AudioConfigurations[0]).UsbTransmitExps)
                        {
                            if (((RmrProtocol_V10.CUsbTransmitExp)obj).ModelID == modelId)
                            {
                                var sn = E2RCommon.GetSerialNumberFromParent(((RmrProtocol_V10.CUsbTransmitExp)obj).LocationID, Kernel);
                                var sepn = E2RCommon.GetSepnFromVTable(((RmrProtocol_V10.CUsbTransmitExp)obj).LocationID, sn, Kernel, VTable);
                                var timp13UsbTx = new DaldaVan.CTIMP013USB_Exp_Tx() { ID = sepn };
                                CopyRoomRToEPA(obj, ref timp13UsbTx, false, sn);
                                result = timp13UsbTx;
                                break;
                            }
                        }
                        break;
                    case RmrProtocol_V10.Constants.EDataType.TelcoReceiver:
                        foreach (var obj in ((RmrProtocol_V10.CConfig)subRoom.AudioConfigurations[0]).TelcoReceives)
                        {
                            if (obj.ModelID == modelId)
                            {
                                var timp13TelcoRx = new DaldaVan.CTIMP013Telco_Rx();
                                CopyRoomRToEPA(obj, ref timp13TelcoRx);
                                result = timp13TelcoRx;
                                break;
                            }
                        }
                        break;
                    case RmrProtocol_V10.Constants.EDataType.TelcoTransmitter:
                        foreach (var obj in ((RmrProtocol_V10.CConfig)subRoom.AudioConfigurations[0]).TelcoTransmits)
                        {
                            if (obj.ModelID == modelId)
                            {
                                var timp13UsbTx = new DaldaVan.CTIMP013Telco_Tx();
                                CopyRoomRToEPA(obj, ref timp13UsbTx);
                                result = timp13UsbTx;
                                break;
                            }
                        }
                        break;
                    case RmrProtocol_V10.Constants.EDataType.BluetoothReceiver:
                        foreach (var obj in ((RmrProtocol_V10.CConfig)subRoom.AudioConfigurations[0]).BluetoothReceives)
                        {
                            if (obj.ModelID == modelId)
                            {
                                // The Bluetooth cases assign the ID after construction instead of
                                // in an initializer, with the same effect, and pass the serial
                                // number to the copy.
                                var timp13BluetoothTx = new DaldaVan.CHUD001Bluetooth_Exp_Rx();
                                var sn = E2RCommon.GetSerialNumberFromParent(obj.LocationID, Kernel);
                                var sepn = E2RCommon.GetSepnFromVTable(obj.LocationID, sn, Kernel, VTable);
                                timp13BluetoothTx.ID = sepn;
                                CopyRoomRToEPA(obj, ref timp13BluetoothTx, sn);
                                result = timp13BluetoothTx;
                                break;
                            }
                        }
                        break;
                    case RmrProtocol_V10.Constants.EDataType.BluetoothTransmitter:
                        foreach (var obj in ((RmrProtocol_V10.CConfig)subRoom.AudioConfigurations[0]).BluetoothTransmits)
                        {
                            if (obj.ModelID == modelId)
                            {
                                var timp13BluetoothTx = new DaldaVan.CHUD001Bluetooth_Exp_Tx();
                                var sn = E2RCommon.GetSerialNumberFromParent(obj.LocationID, Kernel);
                                var sepn = E2RCommon.GetSepnFromVTable(obj.LocationID, sn, Kernel, VTable);
                                timp13BluetoothTx.ID = sepn;
                                CopyRoomRToEPA(obj, ref timp13BluetoothTx, sn);
                                result = timp13BluetoothTx;
                                break;
                            }
                        }
                        break;
                    case RmrProtocol_V10.Constants.EDataType.Dialog360_Mic:
                        foreach (var obj in ((RmrProtocol_V10.CConfig)subRoom.AudioConfigurations[0]).Dialog360Microphone)
                        {
                            if (obj.ModelID == modelId)
                            {
                                var fwDID = obj.LocationID.IDNode[0].ObjectID;
                                var sn = E2RCommon.GetSerialNumberFromParent(obj.LocationID, Kernel);
                                var sepn = E2RCommon.GetSepnFromVTable(obj.LocationID, sn, Kernel, VTable);
                                var timp20 = new DaldaVan.CHUD002Dialog360_Bma() { ID = sepn };
                                timp20.HUD002Dialog360_BmaEXP.HUD002Dialog360_BmaEXP_EXP_SN = sn;
                                // Dialog360 microphones pass both the serial number and a locate
                                // timeout, but use the overload without the leading false
                                // argument.
                                CopyRoomRToEPA(obj, ref timp20, sn, GetLocateTimeoutFromParent(obj, sn));
                                result = timp20;
                                break;
                            }
                        }
                        break;
                    case RmrProtocol_V10.Constants.EDataType.Dialog360_Speaker:
                        foreach (var obj in ((RmrProtocol_V10.CConfig)subRoom.AudioConfigurations[0]).Dialog360SpeakerOutput)
                        {
                            if (obj.ModelID == modelId)
                            {
                                var fwDID = obj.LocationID.IDNode[0].ObjectID;
                                var did = EPPT2RoomRCommon.GetFwDidFromModelID(fwDID, Kernel);
                                var sn = E2RCommon.GetSerialNumberFromParent(obj.LocationID, Kernel);
                                var sepn = E2RCommon.GetSepnFromVTable(obj.LocationID, sn, Kernel, VTable);
                                // The speaker object receives only its ID. Unlike the other
                                // networked speakers, no serial number is written into an EXP
                                // field before the copy.
                                var timp23 = new DaldaVan.CHUD002Dialog360_Speaker() { ID = sepn };
                                CopyRoomRToEPA(obj, ref timp23, sn);
                                result = timp23;
                                break;
                            }
                        }
                        break;
                    default:
                        // Any other data type is reported through ThrowNotImplementedException at
                        // error level, with the type name in the message. This call is made for
                        // each subroom the loop reaches.
                        E2RCommon.ThrowNotImplementedException("GetChannelFromRoom", EPPT2RoomRCommon.MyFormat("EObject {0} not implemented.", objType.ToString()), Slf.LogLevel.LOG_ERROR);
                        break;
                }
                // Stops at the first subroom with a match, so a model ID present in several
                // subrooms resolves to the earliest one.
                if (result != null)
                    break;
            }
            return result;
        }

        /// <summary>
        /// Splits a byte array into commands, each ending with and including a 0x02 byte. For
        /// {0x10, 0x02, 0x11, 0x12, 0x02}, the first IndexOf from 0 finds 1, giving {0x10, 0x02}
        /// and idx 2. The next finds 4, giving {0x11, 0x12, 0x02} and idx 5. Then 4 + 1 &lt; 5
        /// fails and the loop ends. A null array returns an empty list.
        /// </summary>
        private List<byte[]> GetCommands(byte[] ary)
        {
            List<byte[]> commands = new List<byte[]>();

            if (ary != null)
            {
                var data = ary;
                var idx = 0;
                int idxNextCommand = 0;

                // The test uses the index of the last delimiter found, so the loop ends once a
                // delimiter is the final byte of the array.
                while (idxNextCommand + 1 < ary.Length)
                {
                    idxNextCommand = Array.IndexOf(data, (byte)0x02, idx);

                    // The size counts from the current start through the delimiter inclusive, so
                    // adding it to idx moves the start to the byte just after that delimiter.
                    int commandSize = idxNextCommand - idx + 1;

                    byte[] command = new byte[commandSize];
                    Array.Copy(data, idx, command, 0, commandSize);
                    commands.Add(command);

                    idx += commandSize;
                }
            }

            return commands;
        }

        /// <summary>
        /// Collects the name of every audio configuration in every available subroom of every
        /// physical room, in iteration order. Unavailable subrooms are skipped and duplicate names
        /// are kept. The typed foreach casts each configuration to CConfig.
        /// </summary>
        private List<string> GetConfigPresetKeys()
        {
            List<string> configPresetKeys = new List<string>();
            foreach (var physicalRoom in Kernel.PhysicalRooms)
            {
                foreach (var subRoom in physicalRoom.Subrooms)
                {
                    if (subRoom.IsAvailable)
                    {
                        foreach (RmrProtocol_V10.CConfig config in subRoom.AudioConfigurations)
                        {
                            configPresetKeys.Add(config.Name);
                        }
                    }
                }
            }

            return configPresetKeys;
        }

        /// <summary>
        /// Builds one comma-separated line from the listen port, multicast address and destination
        /// port, ending in Environment.NewLine, and stores it in _CustomEventDestination. Each call
        /// replaces any earlier value. Nothing is returned, so the method has effect only through
        /// that field.
        /// </summary>
        private void GetDanteGlobalPortInformation(RmrProtocol_V10.CTimpDeviceProps robj)
        {
            _CustomEventDestination = EPPT2RoomRCommon.MyFormat("{0},{1},{2}{3}",
                robj.DanteCustEvtListenPort,
                robj.DanteCustEvtMulticastIPAddress,
                robj.DanteCustEvtDestinationPort,
                Environment.NewLine);
        }

        /// <summary>
        /// Parses a date in month/day/year order and combines it with a packed time whose high byte
        /// is the hour and low byte the minute; seconds are always zero. For time 0x0E1E, (0x0E1E
        /// &amp; 0xff00) &gt;&gt; 8 gives 14 and 0x0E1E &amp; 0xff gives 30, so the result is 14:30
        /// on that day.
        /// </summary>
        private DateTime GetDate(string date, UInt16 time)
        {
            var rv = new DateTime();

            // An empty string skips parsing and returns default(DateTime), which equals
            // DateTime.MinValue.
            if (date != string.Empty)
            {
                var sa = date.Split('/');
                // sa[2] is the year, sa[0] the month and sa[1] the day. The DateTime constructor
                // throws if the packed hour is above 23 or the minute above 59.
                rv = new DateTime(MyConvert.ToInt32(sa[2]), MyConvert.ToInt32(sa[0]), MyConvert.ToInt32(sa[1]), (time & 0xff00) >> 8, (time & 0xff), 0);
            }

            return rv;
        }

        /// <summary>
        /// Turns a date range into a day-of-month field. Spans over 30 days, and ranges whose day
        /// numbers are equal or one apart, give "*". A range inside one month gives "start-end". A
        /// range that crosses into another month gives a quoted pair of ranges.
        /// </summary>
        private string GetDays(DateTime startDate, DateTime endDate)
        {
            string days;

            // The equal and adjacent tests compare only the Day numbers, not months or years, so
            // day 10 to day 11 matches here even when the months differ.
            if ((endDate - startDate).TotalDays > 30 ||
                startDate.Day == endDate.Day ||
                startDate.Day + 1 == endDate.Day ||
                startDate.Day - 1 == endDate.Day)
            {
                days = "*";
            }
            else if (startDate.Month == endDate.Month)
            {
                // For example, start day 3 and end day 20 in the same month give 3-20, written
                // without quotes because it has no comma.
                days = EPPT2RoomRCommon.MyFormat("{0}-{1}", startDate.Day, endDate.Day);
            }
            else
            {
                // The field wraps around the month end. Start day 25 and end day 5 give
                // "1-5,25-N", where N comes from GetEndOfMonthDay for the start month. It is
                // quoted because it contains a comma, matching the quoting GetDaysOfWeek applies
                // to its lists.
                days = EPPT2RoomRCommon.MyFormat("\"1-{0},{1}-{2}\"", endDate.Day, startDate.Day, GetEndOfMonthDay(startDate.Month));
            }

            return days;
        }

        /// <summary>
        /// Maps a seven-bit weekday mask to day numbers 0 to 6. Bit 0x40 is day 0 and each lower
        /// bit is the next day, down to 0x01 as day 6. A mask of 0 or 0x7f gives "*". For 0x22,
        /// bits 0x20 and 0x02 give "1,5", which is then quoted. For 0x10 the single day "2" is
        /// returned unquoted.
        /// </summary>
        private string GetDaysOfWeek(byte weekdays)
        {
            var rv = string.Empty;
            bool onlySundayOrEveryDay;

            if (weekdays == 0 || weekdays == 0x7f)
            {
                onlySundayOrEveryDay = true;
            }
            else
            {
                onlySundayOrEveryDay = false;
            }

            if (onlySundayOrEveryDay)
            {
                rv = "*";
            }
            else
            {
                // Bits are tested from 0x40 down to 0x01, so the days always come out in ascending
                // order from 0 to 6.
                if ((weekdays & 0x40) == 0x40)
                    rv += "0,"; // Sunday First bit
                if ((weekdays & 0x20) == 0x20)
                    rv += "1,";
                if ((weekdays & 0x10) == 0x10)
                    rv += "2,";
                if ((weekdays & 0x08) == 0x08)
                    rv += "3,";
                if ((weekdays & 0x04) == 0x04)
                    rv += "4,";
                if ((weekdays & 0x02) == 0x02)
                    rv += "5,";
                if ((weekdays & 0x01) == 0x01)
                    rv += "6,";

                // Removes the trailing comma left after the last appended day.
                rv = rv.Trim(',');
            }

            // Only lists of two or more days contain a comma, so only those are wrapped in quotes;
            // "*" and single days stay bare.
            if (rv.Contains(","))
            {
                rv = EPPT2RoomRCommon.MyFormat("\"{0}\"", rv);
            }

            return rv;
        }

        private string GetDaysRange(UInt16 monthlyRecurranceType, int day)
        {
            string daysRange = string.Empty;
            // FIRST through FOURTH and LAST map to fixed day-of-month windows. The windows are not
            // all seven days long: LAST spans 23-31 and overlaps FOURTH. DAY
            // uses the given day number. An unknown value returns an empty string.
            switch ((Common.Utahsystem.EMonthlyRecurrenceType)monthlyRecurranceType)
            {
                case Common.Utahsystem.EMonthlyRecurrenceType.FIRST:
                    daysRange = "1-7";
                    break;
                case Common.Utahsystem.EMonthlyRecurrenceType.SECOND:
                    daysRange = "8-14";
                    break;
                case Common.Utahsystem.EMonthlyRecurrenceType.THIRD:
                    daysRange = "15-21";
                    break;
                case Common.Utahsystem.EMonthlyRecurrenceType.FOURTH:
                    daysRange = "22-28";
                    break;
                case Common.Utahsystem.EMonthlyRecurrenceType.LAST:
                    daysRange = "23-31";
                    break;
                // Only DAY uses the day argument; the fixed windows above ignore it.
                case Common.Utahsystem.EMonthlyRecurrenceType.DAY:
                    // The day number is formatted with the en-US culture, so the text does not
                    // depend on the machine's regional settings.
                    daysRange = day.ToString(new CultureInfo("en-US"));
                    break;
                default:
                    break;
            }
            return daysRange;
        }
    }
}
