/*
 * Builds the text data files the kernel reads for a room: per-box macro tables, per-preset files
 * that point at companion files, crosspoint matrix files and a custom-event file, and
 * WriteDataToFiles runs every writer in a fixed order. Each writer opens its file through
 * CreateFile with a header, table start and table header. It writes rows through WriteToFile or
 * MassageMacroStringAndWrite, then closes the file with FinishFile and a table-end marker. A null
 * stream from CreateFile is reported as FileCreationFailed through the shared ref error code.
 * WriteConfigPresetMacros looks for files left on disk by earlier writers, so the call order in
 * WriteDataToFiles matters.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Timers;

using System.Xml.XPath;
using ICSharpCode.SharpZipLib.Zip;
using System.Net.Cache;

namespace ObroNia
{
    public partial class RoomRConverter
    {

        //=============================== DATA FILE GENERATION ===============================


        //     *******  WRITE ROOM DATA TO FILE FOR KERNEL ("ROOM R") V1.0.x   *******
        private bool WriteBoxDevToFile(EvveTor.CBoxDev boxDev, string boxName, ref EPAT2RoomR.EErrorCodes error)
        {
            bool success;

            // Opens one macro-table file named after boxName, asks boxDev for one macro string per
            // group/index pair and writes each in turn, then closes the table. Which rows are
            // written depends on whether the device is VoIP, whether it is a huddle device and
            // what FwGreaterThan70 returns. The result is false with FileCreationFailed if the
            // file cannot be created; otherwise it is whatever FinishFile reports.
            FileStream fs =
                CreateFile(
                    boxName,
                    "",
                    _MacroHeader, _MacroTableStart, _MacroTableHeader);
            if (fs != null)
            {
                string macroString = string.Empty;

                // The box identifier is _DevicePrefix and boxName joined by a comma, so a prefix
                // "DEV" and box "Box1" give "DEV,Box1". Every row of this box uses that
                // identifier.
                var boxNumber = EPPT2RoomRCommon.MyFormat("{0},{1}", _DevicePrefix, boxName);
                // GetEPAMacroString fills the reused macroString by ref for the group/index pair
                // given. The next MassageMacroStringAndWrite call writes it to fs. Rows therefore
                // appear in the file in call order, not numeric order: 6,16 comes before 6,8, and
                // 15,1 is the last row of group 15.
                boxDev.GetEPAMacroString(boxNumber, 1, 1, ref macroString); // EPAMacro_InputProperty
                MassageMacroStringAndWrite(macroString, fs);
                boxDev.GetEPAMacroString(boxNumber, 1, 1, ref macroString); // EPAMacro_InputProperty
                MassageMacroStringAndWrite(macroString, fs);
                boxDev.GetEPAMacroString(boxNumber, 1, 2, ref macroString); // EPAMacro_InputHDCP
                MassageMacroStringAndWrite(macroString, fs);
                boxDev.GetEPAMacroString(boxNumber, 1, 4, ref macroString); // EPAMacro_KeyboardSetup
                MassageMacroStringAndWrite(macroString, fs);
                boxDev.GetEPAMacroString(boxNumber, 1, 5, ref macroString); // EPAMacro_USBHMIMode
                MassageMacroStringAndWrite(macroString, fs);
                boxDev.GetEPAMacroString(boxNumber, 1, 6, ref macroString); // EPAMacro_CECEnableDisable
                MassageMacroStringAndWrite(macroString, fs);
                boxDev.GetEPAMacroString(boxNumber, 1, 7, ref macroString); // EPAMacro_CECTransmitPause
                MassageMacroStringAndWrite(macroString, fs);
                boxDev.GetEPAMacroString(boxNumber, 1, 8, ref macroString); // EPAMacro_CECReceivePause
                MassageMacroStringAndWrite(macroString, fs);

                // IsVoipDevice is checked again with the same label and Kernel before groups 9–10,
                // 15–16 and 21. A device either gets all four VoIP blocks or none of them.
                if (E2RCommon.IsVoipDevice(boxDev.RmrLabel, Kernel))
                {
                    boxDev.GetEPAMacroString(boxNumber, 1, 9, ref macroString);   // EPAMacro_VoipDevice
                    MassageMacroStringAndWrite(macroString, fs);
                }
                // The signal-type row (group 1, index 10) is written only when the first VTable
                // device's version passes FwGreaterThan70. The same test gates the group 24 block
                // further down.
                if (FwGreaterThan70())
                {
                    boxDev.GetEPAMacroString(boxNumber, 1, 10, ref macroString);   // EPAMacro_SignalType
                    MassageMacroStringAndWrite(macroString, fs);
                }
                // Huddle devices skip all six group 5 rows, the COM-port and Hcom link properties.
                // Every other row outside the VoIP and firmware blocks is written regardless.
                if (!IsHuddleDevice(boxDev.RmrLabel))
                {
                    boxDev.GetEPAMacroString(boxNumber, 5, 1,
                        ref macroString); // EPAMacro_InputComPortProperty s0
                    MassageMacroStringAndWrite(macroString, fs);
                    boxDev.GetEPAMacroString(boxNumber, 5, 2,
                        ref macroString); // EPAMacro_OutputComPortProperty s1
                    MassageMacroStringAndWrite(macroString, fs);
                    boxDev.GetEPAMacroString(boxNumber, 5, 3,
                        ref macroString); // EPAMacro_HcomLink0 s2
                    MassageMacroStringAndWrite(macroString, fs);
                    boxDev.GetEPAMacroString(boxNumber, 5, 4,
                        ref macroString); // EPAMacro_HcomLink1 s3
                    MassageMacroStringAndWrite(macroString, fs);
                    boxDev.GetEPAMacroString(boxNumber, 5, 5,
                        ref macroString); // EPAMacro_HcomLink2 s4
                    MassageMacroStringAndWrite(macroString, fs);
                    boxDev.GetEPAMacroString(boxNumber, 5, 6,
                        ref macroString); // EPAMacro_HcomLink3
                    MassageMacroStringAndWrite(macroString, fs);
                }

                boxDev.GetEPAMacroString(boxNumber, 6, 1, ref macroString); // EPAMacro_InputAutoSw
                MassageMacroStringAndWrite(macroString, fs);
                boxDev.GetEPAMacroString(boxNumber, 6, 2, ref macroString); // EPAMacro_InputAutoSwResumeDelay
                MassageMacroStringAndWrite(macroString, fs);
                boxDev.GetEPAMacroString(boxNumber, 6, 3, ref macroString); // EPAMacro_InputAutoSwDelayOverwrite
                MassageMacroStringAndWrite(macroString, fs);
                boxDev.GetEPAMacroString(boxNumber, 6, 4, ref macroString); // EPAMacro_InputAutoSwDelayOwner
                MassageMacroStringAndWrite(macroString, fs);
                boxDev.GetEPAMacroString(boxNumber, 6, 5, ref macroString); // EPAMacro_InputAutoSwIgnorePortSense
                MassageMacroStringAndWrite(macroString, fs);
                boxDev.GetEPAMacroString(boxNumber, 6, 6, ref macroString); // EPAMacro_InputAutoSwPowerOnPrivilege
                MassageMacroStringAndWrite(macroString, fs);
                // Index 16 is requested here, between indices 6 and 8 of group 6, so its row sits
                // at this spot in the file.
                boxDev.GetEPAMacroString(boxNumber, 6, 16,
                    ref macroString); // EPAMacro_InputAutoSwPowerOnUserPresetDelay
                MassageMacroStringAndWrite(macroString, fs);
                boxDev.GetEPAMacroString(boxNumber, 6, 8, ref macroString); // EPAMacro_InputAutoSwFollowEdidHdmi
                MassageMacroStringAndWrite(macroString, fs);

                // The output-property row (group 8) is written for every device, before any VoIP
                // output settings.
                boxDev.GetEPAMacroString(boxNumber, 8, 1, ref macroString); // EPAMacro_OutputProperty
                MassageMacroStringAndWrite(macroString, fs);

                // Group 9 (indices 1–11) and group 10 (indices 1–5) are written back to back, only
                // for VoIP devices.
                if (E2RCommon.IsVoipDevice(boxDev.RmrLabel, Kernel))
                {
                    boxDev.GetEPAMacroString(boxNumber, 9, 1,
                        ref macroString); // EPAMacro_VoipOutputProperty
                    MassageMacroStringAndWrite(macroString, fs);
                    boxDev.GetEPAMacroString(boxNumber, 9, 2,
                        ref macroString); // EPAMacro_VoipAudioPayloadRate
                    MassageMacroStringAndWrite(macroString, fs);
                    boxDev.GetEPAMacroString(boxNumber, 9, 3,
                        ref macroString); // EPAMacro_VoipAudioDataPort
                    MassageMacroStringAndWrite(macroString, fs);
                    boxDev.GetEPAMacroString(boxNumber, 9, 4,
                        ref macroString); // EPAMacro_VoipProtocol
                    MassageMacroStringAndWrite(macroString, fs);
                    boxDev.GetEPAMacroString(boxNumber, 9, 5,
                        ref macroString); // EPAMacro_VoipTransport
                    MassageMacroStringAndWrite(macroString, fs);
                    boxDev.GetEPAMacroString(boxNumber, 9, 6,
                        ref macroString); // EPAMacro_VoipVideoPayloadRate
                    MassageMacroStringAndWrite(macroString, fs);
                    boxDev.GetEPAMacroString(boxNumber, 9, 7,
                        ref macroString); // EPAMacro_VoipVideoResolution
                    MassageMacroStringAndWrite(macroString, fs);
                    boxDev.GetEPAMacroString(boxNumber, 9, 8,
                        ref macroString); // EPAMacro_VideoSourceSelect
                    MassageMacroStringAndWrite(macroString, fs);
                    boxDev.GetEPAMacroString(boxNumber, 9, 9,
                        ref macroString); // EPAMacro_CapturePosition
                    MassageMacroStringAndWrite(macroString, fs);
                    boxDev.GetEPAMacroString(boxNumber, 9, 10,
                        ref macroString); // EPAMacro_VoipAudioOutPreset
                    MassageMacroStringAndWrite(macroString, fs);
                    boxDev.GetEPAMacroString(boxNumber, 9, 11,
                        ref macroString); // EPAMacro_RCtoXUCPairing
                    MassageMacroStringAndWrite(macroString, fs);

                    boxDev.GetEPAMacroString(boxNumber, 10, 1,
                        ref macroString); // EPAMacro_VoipSourcePreset
                    MassageMacroStringAndWrite(macroString, fs);
                    boxDev.GetEPAMacroString(boxNumber, 10, 2,
                        ref macroString); // EPAMacro_VoipShowStaticImage
                    MassageMacroStringAndWrite(macroString, fs);
                    boxDev.GetEPAMacroString(boxNumber, 10, 3,
                        ref macroString); // EPAMacro_VoipAudioMute
                    MassageMacroStringAndWrite(macroString, fs);
                    boxDev.GetEPAMacroString(boxNumber, 10, 4,
                        ref macroString); // EPAMacro_VoipLineIn
                    MassageMacroStringAndWrite(macroString, fs);
                    boxDev.GetEPAMacroString(boxNumber, 10, 5,
                        ref macroString); // EPAMacro_VoipOutputPowerOnDelay
                    MassageMacroStringAndWrite(macroString, fs);
                }

                // The DTP setup (group 11) and video-wall (group 13) rows are written for every
                // device.
                boxDev.GetEPAMacroString(boxNumber, 11, 1, ref macroString); // EPAMacro_DTPSetup;
                MassageMacroStringAndWrite(macroString, fs);
                boxDev.GetEPAMacroString(boxNumber, 13, 1,
                    ref macroString); // EPAMacro_VideoWallProperty;
                MassageMacroStringAndWrite(macroString, fs);

                // This second VoIP block writes group 15 in the order 2–6, 15, 8–10, then 1. Group
                // 16 follows in the order 1, 2, 4, 5, 3.
                if (E2RCommon.IsVoipDevice(boxDev.RmrLabel, Kernel))
                {
                    boxDev.GetEPAMacroString(boxNumber, 15, 2,
                        ref macroString); // EPAMacro_XuModel;
                    MassageMacroStringAndWrite(macroString, fs);
                    boxDev.GetEPAMacroString(boxNumber, 15, 3,
                        ref macroString); // EPAMacro_XuVersion;
                    MassageMacroStringAndWrite(macroString, fs);
                    boxDev.GetEPAMacroString(boxNumber, 15, 4,
                        ref macroString); // EPAMacro_XuCodec;
                    MassageMacroStringAndWrite(macroString, fs);
                    boxDev.GetEPAMacroString(boxNumber, 15, 5,
                        ref macroString); // EPAMacro_XuAecMode;
                    MassageMacroStringAndWrite(macroString, fs);
                    boxDev.GetEPAMacroString(boxNumber, 15, 6,
                        ref macroString); // EPAMacro_XucVolume
                    MassageMacroStringAndWrite(macroString, fs);
                    boxDev.GetEPAMacroString(boxNumber, 15, 15,
                        ref macroString); // EPAMacro_XucThirdPartyHcomSettings
                    MassageMacroStringAndWrite(macroString, fs);
                    boxDev.GetEPAMacroString(boxNumber, 15, 8,
                        ref macroString); // EPAMacro_XuNoiseReduction
                    MassageMacroStringAndWrite(macroString, fs);
                    boxDev.GetEPAMacroString(boxNumber, 15, 9,
                        ref macroString); // EPAMacro_XuWaveguideMode
                    MassageMacroStringAndWrite(macroString, fs);
                    boxDev.GetEPAMacroString(boxNumber, 15, 10,
                        ref macroString); // EPAMacro_XuWaveguideOutputLevel
                    MassageMacroStringAndWrite(macroString, fs);
                    boxDev.GetEPAMacroString(boxNumber, 15, 1,
                        ref macroString); // EPAMacro_OutputContentType
                    MassageMacroStringAndWrite(macroString, fs);

                    boxDev.GetEPAMacroString(boxNumber, 16, 1, ref macroString); // EPAMacro_DstPreset
                    MassageMacroStringAndWrite(macroString, fs);
                    boxDev.GetEPAMacroString(boxNumber, 16, 2,
                        ref macroString); // EPAMacro_CecPsrEnable
                    MassageMacroStringAndWrite(macroString, fs);
                    boxDev.GetEPAMacroString(boxNumber, 16, 4,
                        ref macroString); // EPAMacro_OutputPowerDown
                    MassageMacroStringAndWrite(macroString, fs);
                    boxDev.GetEPAMacroString(boxNumber, 16, 5,
                        ref macroString); // EPAMacro_OutputPowerUp
                    MassageMacroStringAndWrite(macroString, fs);
                    boxDev.GetEPAMacroString(boxNumber, 16, 3,
                        ref macroString); // EPAMacro_OutputPort
                    MassageMacroStringAndWrite(macroString, fs);
                }

                // The IR light detector, night trigger and scaler state rows (groups 18 and 19)
                // are written for all devices, huddle and VoIP alike.
                boxDev.GetEPAMacroString(boxNumber, 18, 1, ref macroString); // EPAMacro_IrLightDetector
                MassageMacroStringAndWrite(macroString, fs);
                boxDev.GetEPAMacroString(boxNumber, 18, 2, ref macroString); // EPAMacro_NightTrigger
                MassageMacroStringAndWrite(macroString, fs);

                boxDev.GetEPAMacroString(boxNumber, 19, 1, ref macroString); // EPAMacro_ScalerState
                MassageMacroStringAndWrite(macroString, fs);

                // The card-reader rows, group 21 indices 1–7, are written only for VoIP devices.
                if (E2RCommon.IsVoipDevice(boxDev.RmrLabel, Kernel))
                {
                    boxDev.GetEPAMacroString(boxNumber, 21, 1,
                        ref macroString); // EPAMacro_CardReaderCommands
                    MassageMacroStringAndWrite(macroString, fs);
                    boxDev.GetEPAMacroString(boxNumber, 21, 2,
                        ref macroString); // EPAMacro_CardReaderSecurityProvider
                    MassageMacroStringAndWrite(macroString, fs);
                    boxDev.GetEPAMacroString(boxNumber, 21, 3,
                        ref macroString); // EPAMacro_CardReaderSecurityCredential
                    MassageMacroStringAndWrite(macroString, fs);
                    boxDev.GetEPAMacroString(boxNumber, 21, 4,
                        ref macroString); // EPAMacro_SupportCardReader
                    MassageMacroStringAndWrite(macroString, fs);
                    boxDev.GetEPAMacroString(boxNumber, 21, 5,
                        ref macroString); // EPAMacro_SupportSecurity
                    MassageMacroStringAndWrite(macroString, fs);
                    boxDev.GetEPAMacroString(boxNumber, 21, 6,
                        ref macroString); // EPAMacro_CardReaderBaudRate
                    MassageMacroStringAndWrite(macroString, fs);
                    boxDev.GetEPAMacroString(boxNumber, 21, 7,
                        ref macroString); // EPAMacro_CardReaderParity
                    MassageMacroStringAndWrite(macroString, fs);
                }

                // Seven rows from group 24, indices 1 to 7, are written only when FwGreaterThan70
                // is true. They are the last rows before the table end.
                if (FwGreaterThan70())
                {
                    boxDev.GetEPAMacroString(boxNumber, 24, 1, ref macroString);
                    MassageMacroStringAndWrite(macroString, fs);
                    boxDev.GetEPAMacroString(boxNumber, 24, 2, ref macroString);
                    MassageMacroStringAndWrite(macroString, fs);
                    boxDev.GetEPAMacroString(boxNumber, 24, 3, ref macroString);
                    MassageMacroStringAndWrite(macroString, fs);
                    boxDev.GetEPAMacroString(boxNumber, 24, 4, ref macroString);
                    MassageMacroStringAndWrite(macroString, fs);
                    boxDev.GetEPAMacroString(boxNumber, 24, 5, ref macroString);
                    MassageMacroStringAndWrite(macroString, fs);
                    boxDev.GetEPAMacroString(boxNumber, 24, 6, ref macroString);
                    MassageMacroStringAndWrite(macroString, fs);
                    boxDev.GetEPAMacroString(boxNumber, 24, 7, ref macroString);
                    MassageMacroStringAndWrite(macroString, fs);
                }

                // FinishFile appends _MacroTableEnd and closes the table. Its result becomes this
                // method's result, and it may set error.
                success = FinishFile(fs, _MacroTableEnd, ref error);
            }
            else
            {
                success = false;
                // Nothing is written when CreateFile returns null. The caller sees false together
                // with FileCreationFailed.
                error = EPAT2RoomR.EErrorCodes.FileCreationFailed;
            }

            return success;

        }

        /// <summary>
        /// Takes the version string of the first entry in VTable.VTableDevice and splits it on
        /// dots. It returns false only when there are at least two parts and the second is exactly
        /// "0". So "7.0.3" gives false, while "7.1", "6.5" and a plain "7" all give true.
        /// </summary>
        private bool FwGreaterThan70()
        {
            var verParts = VTable.VTableDevice[0].Version.Split('.');
            if (verParts.Length >= 2)
                if (verParts[1] == "0")
                    return false;
            return true;
        }

        /// <summary>
        /// Writes one macro-table file per config-preset key, except "live". Each file gets a row
        /// for each companion file of that preset found in _DestinationDirectory. Because the check
        /// is File.Exists, only files already written by earlier writers are referenced. It returns
        /// true when there are no keys or only "live". It stops at the first file that fails,
        /// returning false with error set.
        /// </summary>
        private bool WriteConfigPresetMacros(ref EPAT2RoomR.EErrorCodes error)
        {
            bool success = true;

            var epPresetFiles = GetConfigPresetKeys();
            foreach (var fileSuffix in epPresetFiles)
            {
                // The "live" preset gets no file of its own here. Every other key, such as "p1",
                // produces a file named from the key.
                if (fileSuffix != "live")
                {
                    var fs = CreateFile(fileSuffix, "",
                        _MacroHeader, _MacroTableStart, _MacroTableHeader);

                    if (fs != null)
                    {
                        // The endpoint row is added only if "{key}{_EndPointFileNameSuffix}"
                        // exists in the destination directory. The row is _EndPointFilePrefix, a
                        // comma, and that same file name.
                        if (File.Exists(Path.Combine(_DestinationDirectory, EPPT2RoomRCommon.MyFormat("{0}{1}", fileSuffix, _EndPointFileNameSuffix))))
                            WriteToFile(fs,
                                EPPT2RoomRCommon.MyFormat("{0},{1}{2}", _EndPointFilePrefix, fileSuffix,
                                    _EndPointFileNameSuffix),
                                true);

                        // Looks for "{key}_MTCF" with no extension. For key "p1" the row written
                        // is "MTCF,p1_MTCF".
                        if (File.Exists(Path.Combine(_DestinationDirectory, EPPT2RoomRCommon.MyFormat("{0}_{1}", fileSuffix, "MTCF"))))
                            WriteToFile(fs,
                                EPPT2RoomRCommon.MyFormat("{0},{1}_{2}", "MTCF", fileSuffix, "MTCF"),
                                true);

                        // The GPIO file is checked by joining the directory, a backslash, the key
                        // and _GpioFileNameSuffix. Its row uses _MacroFilePrefix rather than the
                        // endpoint prefix.
                        if (File.Exists(_DestinationDirectory + @"\" + fileSuffix + _GpioFileNameSuffix))
                            WriteToFile(fs,
                                EPPT2RoomRCommon.MyFormat("{0},{1}{2}", _MacroFilePrefix, fileSuffix, _GpioFileNameSuffix),
                                true);

                        // For key "p1" this checks for "p1_GGCF.txt" and writes the row
                        // "GGCF,p1_GGCF.txt".
                        if (File.Exists(_DestinationDirectory + @"\" + fileSuffix + "_GGCF.txt"))
                            WriteToFile(fs,
                                EPPT2RoomRCommon.MyFormat("GGCF,{0}_GGCF{1}", fileSuffix,".txt"),
                                true);

                        // Each preset file is closed with _MacroTableEnd before the next key is
                        // handled. success is overwritten on every key, so it reflects only the
                        // latest file.
                        success = FinishFile(fs, _MacroTableEnd, ref error);
                    }
                    else
                    {
                        success = false;
                        error = EPAT2RoomR.EErrorCodes.FileCreationFailed;
                    }

                    // The loop ends on the first failed file. Presets after it get no file, and
                    // the false result is returned.
                    if (!success)
                        break;
                }
            }
            return success;
        }

        /// <summary>
        /// Writes one matrix file for a crosspoint list, created with the "_MTCF" suffix and the
        /// matrix header, table start and table header. It writes one row per CMTX entry in list
        /// order and closes with _MatrixTableEnd. An empty list still produces a file holding only
        /// the header, table start, table header and table end.
        /// </summary>
        private bool WriteCrosspointListToFile(string name, List<EvveTor.CMTX> list, ref EPAT2RoomR.EErrorCodes error)
        {
            bool success;

            FileStream fs =
                CreateFile(
                    name, "_MTCF",
                    _MatrixHeader, _MatrixTableStart, _MatrixTableHeader);
            if (fs != null)
            {
                string macroString = string.Empty;
                foreach (EvveTor.CMTX obj in list)
                {
                    var newStr = GetEPAMatrixString(obj);
                    macroString += newStr;
                    // Rows are collected in a buffer and flushed once it passes 1024 characters,
                    // so writes happen in chunks. A chunk can exceed 1024 by up to one row: with
                    // 40-character rows the first flush happens after 26 rows, at 1040 characters.
                    if (macroString.Length > 1024)
                    {
                        WriteToFile(fs, macroString, false);
                        macroString = string.Empty;
                    }
                }
                // Flushes the rows left after the last full chunk. The check skips an empty write
                // when the list was empty or the last row triggered a flush.
                if (macroString.Length > 0)
                {
                    WriteToFile(fs, macroString, false);
                }

                success = FinishFile(fs, _MatrixTableEnd, ref error);
            }
            else
            {
                success = false;
                error = EPAT2RoomR.EErrorCodes.FileCreationFailed;
            }

            return success;

        }

        /// <summary>
        /// Formats one crosspoint as seven comma-separated fields: input endpoint type and number,
        /// output endpoint type and number, then MTX_CPE, MTX_CPAT and MTX_CPAV. The line ends with
        /// CRLF, whatever the platform's newline.
        /// </summary>
        private string GetEPAMatrixString(EvveTor.CMTX eobj)
        {
            var connSrc = EPPT2RoomRCommon.MyFormat("{0},{1},", eobj.MTX_EPTI, eobj.MTX_EPNI);
            var connDst = EPPT2RoomRCommon.MyFormat("{0},{1},", eobj.MTX_EPTO, eobj.MTX_EPNO);
            // For fields 1, 2, 3, 4, 5, 6 and 7 in that order, the result is "1,2,3,4,5,6,7\r\n".
            return EPPT2RoomRCommon.MyFormat("{0}{1}{2},{3},{4}\r\n", connSrc, connDst, eobj.MTX_CPE, eobj.MTX_CPAT, eobj.MTX_CPAV);
        }

        /// <summary>
        /// Writes one matrix file per key in E2RCommon._Crosspoints, in the dictionary's
        /// enumeration order. The result is true when the dictionary is empty. Otherwise it is
        /// false as soon as one file fails, and later keys are skipped.
        /// </summary>
        private bool WriteCrosspointsToFile(ref EPAT2RoomR.EErrorCodes error)
        {
            bool success = true;

            foreach (KeyValuePair<string, List<EvveTor.CMTX>> keyValue in E2RCommon._Crosspoints)
            {
                success = WriteCrosspointListToFile(keyValue.Key, keyValue.Value, ref error);
                if (!success)
                    break;
            }
            return success;

        }

        /// <summary>
        /// Closes the event table and opens the destination table in the same stream. Each of the
        /// three fragments is formatted with Environment.NewLine as its only argument. It must run
        /// after the last event row and before the destination rows.
        /// </summary>
        private void WriteCustomEventMiddleFile(FileStream fs)
        {
            //End first part
            WriteToFile(fs, EPPT2RoomRCommon.MyFormat(_CustomEventsEventTableEnd, Environment.NewLine), false);

            //Start second part
            WriteToFile(fs, EPPT2RoomRCommon.MyFormat(_CustomEventsDestinationTableStart, Environment.NewLine), false);
            WriteToFile(fs, EPPT2RoomRCommon.MyFormat(_CustomEventsDestinationTableHeader, Environment.NewLine), false);

        }

        /// <summary>
        /// The custom-event file holds two tables in sequence. It has no file header, only the
        /// event table start and header. Event rows come first, then the middle markers, then
        /// _CustomEventDestination, and FinishFile closes the destination table.
        /// </summary>
        private bool WriteCustomEvents(ref EPAT2RoomR.EErrorCodes error)
        {
            FileStream fs =
                CreateFile(
                    _CustomEventsFileName, ".txt",
                    string.Empty,
                    _CustomEventsEventTableStart, _CustomEventsEventTableHeader);
            if (fs != null)
            {
                foreach (var customEvent in _CustomEvents)
                {
                    // An event string containing ",," has an empty field between two commas and is
                    // left out of the file. All other entries are written in list order.
                    if (!customEvent.Contains(",,"))
                        WriteToFile(fs, customEvent, false);
                }

                WriteCustomEventMiddleFile(fs);
                WriteToFile(fs, _CustomEventDestination, false);

            }
            else
                error = EPAT2RoomR.EErrorCodes.FileCreationFailed;

            // The result comes from FinishFile in both branches. On the failure branch, error has
            // already been set to FileCreationFailed before FinishFile receives it.
            return FinishFile(fs, _CustomEventsDestinationTableEnd, ref error);
        }


        /// <summary>
        /// Runs every data-file writer in a fixed order and always returns true. The writers'
        /// return values are not checked, so one failing writer does not stop the others. All
        /// writers share error by ref, so it holds whatever the last writer to set it left there.
        /// </summary>
        private bool WriteDataToFiles(ref EPAT2RoomR.EErrorCodes error)
        {

            // WriteStackToFile is told whether Kernel.HuddleDeviceProps has any entries. An empty
            // array passes false.
            WriteStackToFile(ref error, Kernel.HuddleDeviceProps.Length != 0);
            WriteVoipSettingsToFile(ref error);
            WriteVoipSkypeSettingsToFile(ref error);
            WriteVoipMediaToFile(ref error);
            WriteVoipDialplanToFile(ref error);
            WriteBoxDevsToFile(ref error);
            WriteVBoxTableToFile(ref error);
            WriteCrosspointsToFile(ref error);
            WriteEndPointsToFile(ref error);
            WriteGroupsToFile(ref error);
            WriteGatingGroupsToFile(ref error);
            WriteGPIOEndPointsToFile(ref error);
            WriteGpioEventsToFile(ref error);
            WriteMacrosToFile(ref error);
            // This runs after the crosspoint, endpoint and GPIO endpoint writers. That order lets
            // its File.Exists checks find the matrix, endpoint and GPIO files those writers leave
            // in the destination directory.
            WriteConfigPresetMacros(ref error);
            WriteCustomEvents(ref error);
            WriteTimedEvents(ref error);
            WriteGlinkMapping(ref error);
            WriteDividerGpioAssignment(ref error);
            WriteRoomSettingsToFile(ref error);
            WriteRoomDividerStateToFile(ref error);
            WriteBaselinePropertiesToFile(ref error);
            WriteGlobalAllocationTableToFile(ref error);
            WriteMasterFileToFile(ref error);
            return true;
        }
    }
}
