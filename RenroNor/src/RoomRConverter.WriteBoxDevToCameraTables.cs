/*
 * Writes the configuration text files sent to the processor: per-box macro tables, crosspoint
 * matrix files, Visca camera preset files, camera truth-table files, per-preset master files and
 * the custom events file. Each writer follows the same pattern. CreateFile is handed the file's
 * header, table start and table header, and a null return means the file could not be created.
 * Rows go out through WriteToFile or MassageMacroStringAndWrite, and FinishFile is handed the
 * table end and supplies the success flag. WriteDataToFiles drives the whole export in a fixed
 * order, and the order matters because WriteConfigPresetMacros only lists sibling files it finds
 * already written in _DestinationDirectory.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RmrProtocol_V10;
using DaldaVan;
using static RenroNor.EPAT2RoomR;
using System.IO;

namespace RenroNor
{
    public partial class RoomRConverter
    {
        #region Private Methods

        /// <summary>
        /// Builds one macro file for a box device, named after boxName. Each GetEPAMacroString call
        /// takes a (group, item) pair, for example (6, 2), and fills macro with the line for that
        /// setting. MassageMacroStringAndWrite then writes that line, so the row order in the file
        /// is exactly the call order below. If the file cannot be created, the method returns false
        /// with error set to FileCreationFailed and writes nothing.
        /// </summary>
        private bool WriteBoxDevToFile(CBoxDev boxDev, string boxName, ref EErrorCodes error)
        {
            bool result = true;
            FileStream fw = CreateFile(boxName, String.Empty, _MacroHeader, _MacroTableStart, _MacroTableHeader);

            if (fw != null)
            {
                string macro = string.Empty;
                // Every row carries the device prefix followed by the box name, so a box named
                // Box1 gives rows that start with "<_DevicePrefix>,Box1".
                string prefix = EPPT2RoomRCommon.MyFormat("{0},{1}", _DevicePrefix, boxName);

                // The same macro variable is reused for every row and is passed by reference to
                // receive each next line.
                boxDev.GetEPAMacroString(prefix, 1, 1, ref macro); // ID node
                MassageMacroStringAndWrite(macro, fw);

                boxDev.GetEPAMacroString(prefix, 1, 1, ref macro); // Master Box?
                MassageMacroStringAndWrite(macro, fw);

                boxDev.GetEPAMacroString(prefix, 1, 2, ref macro); // Packet Size
                MassageMacroStringAndWrite(macro, fw);

                boxDev.GetEPAMacroString(prefix, 1, 4, ref macro); // Description
                MassageMacroStringAndWrite(macro, fw);

                boxDev.GetEPAMacroString(prefix, 1, 5, ref macro); // Status
                MassageMacroStringAndWrite(macro, fw);

                boxDev.GetEPAMacroString(prefix, 1, 6, ref macro); // Mute
                MassageMacroStringAndWrite(macro, fw);

                boxDev.GetEPAMacroString(prefix, 1, 7, ref macro); // DHCP Type (USB)
                MassageMacroStringAndWrite(macro, fw);

                boxDev.GetEPAMacroString(prefix, 1, 8, ref macro); // MAC
                MassageMacroStringAndWrite(macro, fw);

                // VoIP devices get extra rows: item 9 of group 1 here, and all of groups 9, 15 and
                // 16 further down. The same check is repeated at each place with the same
                // arguments.
                if (E2RCommon.IsVoipDevice(boxDev.RmrLabel, Kernel))
                {
                    boxDev.GetEPAMacroString(prefix, 1, 9, ref macro); // repeat MAC
                    MassageMacroStringAndWrite(macro, fw);
                }

                // Rows 10 and 16 of group 1 are written unless the first VTable device reports a
                // 7.0.x version (see FwGreaterThan70).
                if (FwGreaterThan70())
                {
                    boxDev.GetEPAMacroString(prefix, 1, 10, ref macro); // Box Reset
                    MassageMacroStringAndWrite(macro, fw);

                    boxDev.GetEPAMacroString(prefix, 1, 16, ref macro); // ExpectedDeviceType
                    MassageMacroStringAndWrite(macro, fw);
                }

                // The box level stuff in the E2R format for Northbridge and Apex V2 send all of the line items.  ID block is not an option with Huddle Catalyst.
                if (!IsHuddleDevice(boxDev.RmrLabel))
                {
                    boxDev.GetEPAMacroString(prefix, 5, 1, ref macro); // IDNode
                    MassageMacroStringAndWrite(macro, fw);

                    boxDev.GetEPAMacroString(prefix, 5, 2, ref macro); // Polling Rate
                    MassageMacroStringAndWrite(macro, fw);

                    boxDev.GetEPAMacroString(prefix, 5, 3, ref macro); // Board Type
                    MassageMacroStringAndWrite(macro, fw);

                    boxDev.GetEPAMacroString(prefix, 5, 4, ref macro); // Summary Desc
                    MassageMacroStringAndWrite(macro, fw);

                    boxDev.GetEPAMacroString(prefix, 5, 5, ref macro); // Serial Number
                    MassageMacroStringAndWrite(macro, fw);

                    boxDev.GetEPAMacroString(prefix, 5, 6, ref macro); // FlashDL
                    MassageMacroStringAndWrite(macro, fw);
                }

                // Groups 6, 8, 11, 13, 18, 19, 25 and 26 are written for every box type; only
                // groups 1, 5, 9, 15 and 16 contain conditional rows.
                boxDev.GetEPAMacroString(prefix, 6, 1, ref macro); // EPTYPE 2
                MassageMacroStringAndWrite(macro, fw);

                boxDev.GetEPAMacroString(prefix, 6, 2, ref macro); // Num of EPs
                MassageMacroStringAndWrite(macro, fw);

                boxDev.GetEPAMacroString(prefix, 6, 3, ref macro); // Max Channels per
                MassageMacroStringAndWrite(macro, fw);

                boxDev.GetEPAMacroString(prefix, 6, 4, ref macro); // Labels?
                MassageMacroStringAndWrite(macro, fw);

                boxDev.GetEPAMacroString(prefix, 6, 5, ref macro); // Numbering
                MassageMacroStringAndWrite(macro, fw);

                boxDev.GetEPAMacroString(prefix, 6, 6, ref macro); // MIN
                MassageMacroStringAndWrite(macro, fw);

                boxDev.GetEPAMacroString(prefix, 6, 16, ref macro); // MINIO
                MassageMacroStringAndWrite(macro, fw);

                boxDev.GetEPAMacroString(prefix, 6, 8, ref macro); // MOUT
                MassageMacroStringAndWrite(macro, fw);

                boxDev.GetEPAMacroString(prefix, 8, 1, ref macro); // GPIO
                MassageMacroStringAndWrite(macro, fw);

                if (E2RCommon.IsVoipDevice(boxDev.RmrLabel, Kernel))
                {
                    boxDev.GetEPAMacroString(prefix, 9, 1, ref macro); // VSM
                    MassageMacroStringAndWrite(macro, fw);

                    boxDev.GetEPAMacroString(prefix, 9, 2, ref macro); // D1
                    MassageMacroStringAndWrite(macro, fw);

                    boxDev.GetEPAMacroString(prefix, 9, 3, ref macro); // D2
                    MassageMacroStringAndWrite(macro, fw);

                    boxDev.GetEPAMacroString(prefix, 9, 4, ref macro); // SGETYPE
                    MassageMacroStringAndWrite(macro, fw);

                    boxDev.GetEPAMacroString(prefix, 9, 5, ref macro); // North
                    MassageMacroStringAndWrite(macro, fw);

                    boxDev.GetEPAMacroString(prefix, 9, 6, ref macro); // East
                    MassageMacroStringAndWrite(macro, fw);

                    boxDev.GetEPAMacroString(prefix, 9, 7, ref macro); // South
                    MassageMacroStringAndWrite(macro, fw);

                    boxDev.GetEPAMacroString(prefix, 9, 8, ref macro); // West
                    MassageMacroStringAndWrite(macro, fw);

                    boxDev.GetEPAMacroString(prefix, 9, 9, ref macro); // Zone A
                    MassageMacroStringAndWrite(macro, fw);

                    boxDev.GetEPAMacroString(prefix, 9, 10, ref macro); // Zone B
                    MassageMacroStringAndWrite(macro, fw);

                    boxDev.GetEPAMacroString(prefix, 9, 11, ref macro); // Zone C
                    MassageMacroStringAndWrite(macro, fw);
                }

                boxDev.GetEPAMacroString(prefix, 11, 1, ref macro); // OSD
                MassageMacroStringAndWrite(macro, fw);

                boxDev.GetEPAMacroString(prefix, 13, 1, ref macro); // IR
                MassageMacroStringAndWrite(macro, fw);

                if (E2RCommon.IsVoipDevice(boxDev.RmrLabel, Kernel))
                {
                    boxDev.GetEPAMacroString(prefix, 15, 2, ref macro); // B0
                    MassageMacroStringAndWrite(macro, fw);

                    boxDev.GetEPAMacroString(prefix, 15, 3, ref macro); // B1
                    MassageMacroStringAndWrite(macro, fw);

                    boxDev.GetEPAMacroString(prefix, 15, 4, ref macro); // B2
                    MassageMacroStringAndWrite(macro, fw);

                    boxDev.GetEPAMacroString(prefix, 15, 5, ref macro); // B3
                    MassageMacroStringAndWrite(macro, fw);

                    boxDev.GetEPAMacroString(prefix, 15, 6, ref macro); // B4
                    MassageMacroStringAndWrite(macro, fw);

                    boxDev.GetEPAMacroString(prefix, 15, 15, ref macro); // B5
                    MassageMacroStringAndWrite(macro, fw);

                    boxDev.GetEPAMacroString(prefix, 15, 8, ref macro); // B6
                    MassageMacroStringAndWrite(macro, fw);

                    boxDev.GetEPAMacroString(prefix, 15, 9, ref macro); // B7
                    MassageMacroStringAndWrite(macro, fw);

                    boxDev.GetEPAMacroString(prefix, 15, 10, ref macro); // B8
                    MassageMacroStringAndWrite(macro, fw);

                    boxDev.GetEPAMacroString(prefix, 15, 1, ref macro); // LED
                    MassageMacroStringAndWrite(macro, fw);

                    boxDev.GetEPAMacroString(prefix, 16, 1, ref macro); // Br
                    MassageMacroStringAndWrite(macro, fw);

                    boxDev.GetEPAMacroString(prefix, 16, 2, ref macro); // Vol
                    MassageMacroStringAndWrite(macro, fw);

                    boxDev.GetEPAMacroString(prefix, 16, 4, ref macro); // IF
                    MassageMacroStringAndWrite(macro, fw);

                    boxDev.GetEPAMacroString(prefix, 16, 5, ref macro); // Mic?
                    MassageMacroStringAndWrite(macro, fw);

                    boxDev.GetEPAMacroString(prefix, 16, 3, ref macro); // MicV?
                    MassageMacroStringAndWrite(macro, fw);
                }

                // Groups 18 through 26 come after any VoIP-only block, so their rows always close
                // the table for every device type.
                boxDev.GetEPAMacroString(prefix, 18, 1, ref macro); // INC
                MassageMacroStringAndWrite(macro, fw);

                boxDev.GetEPAMacroString(prefix, 18, 2, ref macro); // POE
                MassageMacroStringAndWrite(macro, fw);

                boxDev.GetEPAMacroString(prefix, 19, 1, ref macro); // Stack
                MassageMacroStringAndWrite(macro, fw);

                boxDev.GetEPAMacroString(prefix, 25, 1, ref macro); // VOut
                MassageMacroStringAndWrite(macro, fw);

                boxDev.GetEPAMacroString(prefix, 25, 2, ref macro); // VIN
                MassageMacroStringAndWrite(macro, fw);

                boxDev.GetEPAMacroString(prefix, 25, 4, ref macro); // VTunnel
                MassageMacroStringAndWrite(macro, fw);

                boxDev.GetEPAMacroString(prefix, 25, 5, ref macro); // RSChannel Level 0
                MassageMacroStringAndWrite(macro, fw);

                boxDev.GetEPAMacroString(prefix, 25, 6, ref macro); // RSChannel Level 1
                MassageMacroStringAndWrite(macro, fw);

                boxDev.GetEPAMacroString(prefix, 26, 1, ref macro); // HDCP
                MassageMacroStringAndWrite(macro, fw);

                // FinishFile receives error by reference and its result becomes the return value,
                // so a failure while finishing the file also reaches the caller.
                result = FinishFile(fw, _MacroTableEnd, ref error);
            }
            else
            {
                result = false;
                error = EErrorCodes.FileCreationFailed;
            }

            return result;
        }

        /// <summary>
        /// Returns false only when the first VTable device's version string has at least two
        /// dot-separated parts and those parts are exactly "7" and "0". For example, "7.0.12" gives
        /// false, while "7.1", "6.5" and "8.0" give true. A version with no dot, such as "7",
        /// splits into one part and also gives true. So every version except 7.0.x yields true,
        /// including versions below 7. VTableDevice must hold at least one entry.
        /// </summary>
        private bool FwGreaterThan70()
        {
            bool rVal = true;
            var vTableVersionArray = VTable.VTableDevice[0].Version.Split('.');
            if (vTableVersionArray.Length >= 2)
            {
                if (vTableVersionArray[0] == "7" && vTableVersionArray[1] == "0")
                {
                    rVal = false;
                }
            }

            return rVal;
        }
        
        /// <summary>
        /// Writes one master file per config preset key, skipping "live". Each master file lists
        /// the other preset files already present in _DestinationDirectory as "type,file" rows.
        /// Because it only checks for files on disk, it must run after the writers that produce
        /// those files. The loop stops at the first key whose file cannot be created or finished,
        /// and then returns false; with no keys it returns true.
        /// </summary>
        private bool WriteConfigPresetMacros(ref EErrorCodes error)
        {
            bool rVal = true;
            // This writes the Master preset files and the endpoint preset files.

            var cpKeys = GetConfigPresetKeys();
            foreach (var key in cpKeys)
            {
                if (key == "live")
                {
                    continue;
                }
                // Each master file is named after the preset key itself, with an empty suffix
                // argument.
                FileStream fw = CreateFile(key, String.Empty, _MacroHeader, _MacroTableStart, _MacroTableHeader);

                if (fw != null)
                {
                    // Check for endpoint preset files:
                    if (File.Exists(Path.Combine(_DestinationDirectory, EPPT2RoomRCommon.MyFormat("{0}{1}", key, _EndPointFileNameSuffix))))
                    {
                        // For key P1 this writes
                        // "<_EndPointFilePrefix>,P1<_EndPointFileNameSuffix>", after checking that
                        // the same name exists on disk.
                        WriteToFile(fw, EPPT2RoomRCommon.MyFormat("{0},{1}{2}", _EndPointFilePrefix, key, _EndPointFileNameSuffix), true);
                    }

                    // Check for room preset files:
                    if (File.Exists(Path.Combine(_DestinationDirectory, EPPT2RoomRCommon.MyFormat("{0}_{1}", key, "MTCF"))))
                    {
                        // The room preset row points at the file that WriteCrosspointListToFile
                        // creates with the "_MTCF" suffix. For example, key P1 checks for P1_MTCF
                        // and writes "MTCF,P1_MTCF".
                        WriteToFile(fw, EPPT2RoomRCommon.MyFormat("{0},{1}_{2}", "MTCF", key, "MTCF"), true);
                    }

                    // Check for gpio presets:
                    if (File.Exists(Path.Combine(_DestinationDirectory, key + _GpioFileNameSuffix)))
                    {
                        WriteToFile(fw, EPPT2RoomRCommon.MyFormat("{0},{1}{2}", _MacroFilePrefix, key, _GpioFileNameSuffix), true);
                    }
                    // Check for gpgroup/gating group presets:
                    if (File.Exists(Path.Combine(_DestinationDirectory, key + "_GGCF.txt")))
                    {
                        // For key P1 this checks for P1_GGCF.txt and writes "GGCF,P1_GGCF.txt".
                        WriteToFile(fw, EPPT2RoomRCommon.MyFormat("GGCF,{0}_GGCF{1}", key, ".txt"), true);
                    }
                    // Check for visca presets:
                    List<Tuple<string, string>> ls = new List<Tuple<string, string>>();
                    // ls collects distinct (Item1, Item2) pairs from this key's camera presets,
                    // keeping first-seen order. Tuple equality compares both parts, so one camera
                    // name in Item2 paired with two different Item1 values gives two pairs.
                    if (_CameraPresets.ContainsKey(key))
                    {
                        foreach (var presetTuple in _CameraPresets[key])
                        {
                            var tplSet = new Tuple<string, string>(presetTuple.Item1, presetTuple.Item2);
                            if (!ls.Contains(tplSet))
                            {
                                ls.Add(tplSet);
                            }
                        }
                    }

                    foreach (var tpl in ls)
                    {
                        // Item2 names the file and Item1 goes into the row. For example, key P1
                        // with pair (A, Cam1) checks for P1_Cam1_VPCF.txt and writes
                        // "VPCF,A,P1_Cam1_VPCF.txt". This loop runs before truth-table cameras are
                        // added to ls, so only camera preset pairs produce VPCF rows.
                        string vFileName = key + "_" + tpl.Item2 + "_VPCF.txt";

                        if (File.Exists(Path.Combine(_DestinationDirectory, vFileName)))
                        {

                            WriteToFile(fw, "VPCF," + tpl.Item1 + "," + vFileName, true);
                        }
                    }

                    // Check for camera truthtables
                    if (E2RCommon._TruthTableEntries.ContainsKey(key))
                    {
                        // Truth-table cameras join ls as (camera name, empty) pairs. A camera
                        // already present as Item1 of a camera preset pair is still added, because
                        // that pair has a non-empty Item2 and so is not equal.
                        foreach (var entry in E2RCommon._TruthTableEntries[key])
                        {
                            // CameraName, Camera Preset Number, EPT, EPN, GN, State
                            var tplSet = new Tuple<string, string>(entry.Key.Item1, string.Empty);
                            if (!ls.Contains(tplSet))
                            {
                                ls.Add(tplSet);
                            }
                        }
                    }
                    foreach (var tpl in ls)
                    {
                        // The name key_Item1_CTCF.txt is tried first, then key_Item2_CTCF.txt. For
                        // pair (A, Cam1) under key P1 these are P1_A_CTCF.txt, then
                        // P1_Cam1_CTCF.txt. A truth-table pair (Cam1, empty) tries
                        // P1_Cam1_CTCF.txt, then P1__CTCF.txt.
                        string vFileName = key + "_" + tpl.Item1 + "_CTCF.txt";

                        if (File.Exists(Path.Combine(_DestinationDirectory, vFileName)))
                        {
                            WriteToFile(fw, "CTCF," + tpl.Item1 + "," + vFileName, true);
                        }
                        else // Try the old name. Some of these preset files got renamed.
                        {
                            vFileName = key + "_" + tpl.Item2 + "_CTCF.txt";
                            if (File.Exists(Path.Combine(_DestinationDirectory, vFileName)))
                            {
                                WriteToFile(fw, "CTCF," + tpl.Item1 + "," + vFileName, true);
                            }

                        }
                    }

                    // rVal is overwritten for each key, and the break below ends the loop on the
                    // first false, so the returned value belongs to the last key processed.
                    rVal = FinishFile(fw, _MacroTableEnd, ref error);
                }
                else
                {
                    rVal = false;
                    error = EErrorCodes.FileCreationFailed;
                }
                if (!rVal)
                {
                    break;
                }
            }
            return rVal;
        }

        /// <summary>
        /// Write the crosspoints.
        /// </summary>
        /// <param name="name">The preset name the crosspoint file is made for.</param>
        /// <param name="list">The crosspoints to write.</param>
        /// <param name="error">Error code set if there was a problem.</param>
        /// <returns>true if successful, false if fail.</returns>
        private bool WriteCrosspointListToFile(string name, List<CMTX> list, ref EErrorCodes error)
        {
            // Due to limitations with Write() in the FileStream class, we have
            // to buffer.  We cannot exceed 2000 bytes in a single Write().

            list.Sort();
            // The list was sorted in place just above, so the caller's list in
            // E2RCommon._Crosspoints keeps the new order. Rows come out in the order set by CMTX's
            // default comparison.
            bool rVal;

            // The file name is the preset name plus "_MTCF", which is the name
            // WriteConfigPresetMacros later looks for.
            FileStream fw = CreateFile(name, "_MTCF", _MatrixHeader, _MatrixTableStart, _MatrixTableHeader);

            if (fw != null)
            {
                string line = string.Empty;

                foreach (CMTX iter in list)
                {
                    string objStr = GetEPAMatrixString(iter);
                    
                    // Rows carry their own CRLF and are concatenated into a buffer until it passes
                    // 1024 characters; then the buffer is flushed in one write. A batch can
                    // overshoot by at most one row: 1000 buffered characters plus a 60-character
                    // row flushes 1060. This keeps each write under the 2000-byte limit above only
                    // while single rows stay short and each character encodes to one byte.
                    line += objStr;

                    // Do the check now.
                    if (line.Length > 1024)
                    {
                        WriteToFile(fw, line, false);
                        line = String.Empty;
                    }
                }
                // Flushes whatever remains; an empty list writes no rows, only what CreateFile and
                // FinishFile add.
                if (line.Length > 0)
                {
                    WriteToFile(fw, line, false);
                }

                // Epilogue
                rVal = FinishFile(fw, _MatrixTableEnd, ref error);
            }
            else
            {
                rVal = false;
                error = EErrorCodes.FileCreationFailed;
            }

            return rVal;
        }

        /// <summary>
        /// Get the MTX Regex string.
        /// </summary>
        private string GetEPAMatrixString(CMTX eobj)
        {
            // Builds one row as EPTI,EPNI,EPTO,EPNO,CPE,CPAT,CPAV followed by CRLF. For example,
            // input 1,2 to output 3,4 with CPE 1, CPAT 0 and CPAV 5 gives "1,2,3,4,1,0,5\r\n".
            string header = EPPT2RoomRCommon.MyFormat("{0},{1},", eobj.MTX_EPTI, eobj.MTX_EPNI);
            string secondStr = EPPT2RoomRCommon.MyFormat("{0},{1},", eobj.MTX_EPTO, eobj.MTX_EPNO);

            return EPPT2RoomRCommon.MyFormat("{0}{1}{2},{3},{4}\r\n", header, secondStr,
                eobj.MTX_CPE, eobj.MTX_CPAT, eobj.MTX_CPAV);
        }

        /// <summary>
        /// Write all crosspoints.
        /// </summary>
        /// <param name="error">Which file open failed.</param>
        /// <returns>true if successful, false if not.</returns>
        private bool WriteCrosspointsToFile(ref EErrorCodes error)
        {
            // Writes one matrix file per crosspoint dictionary entry, stopping at the first
            // failure. With no entries it returns true without touching error.
            bool result = true;

            foreach (var item in E2RCommon._Crosspoints)
            {
                result = WriteCrosspointListToFile(item.Key, item.Value, ref error);
                if (!result)
                {
                    break;
                }
            }

            return result;
        }
        
        private void WriteCustomEventMiddleFile(FileStream fs)
        {
            // Closes the event table and opens the destination table, passing Environment.NewLine
            // as the format argument of each template. It must run after the event rows and before
            // the destination rows.
            WriteToFile(fs, EPPT2RoomRCommon.MyFormat(_CustomEventsEventTableEnd, Environment.NewLine), false);
            WriteToFile(fs, EPPT2RoomRCommon.MyFormat(_CustomEventsDestinationTableStart, Environment.NewLine), false);
            WriteToFile(fs, EPPT2RoomRCommon.MyFormat(_CustomEventsDestinationTableHeader, Environment.NewLine), false);
        }

        private bool WriteCustomEvents(ref EErrorCodes error)
        {
            // The events file gets no header, only the event table start and its header; the
            // destination table end is passed to FinishFile as the closing marker.
            FileStream fw = CreateFile(_CustomEventsFileName, ".txt", String.Empty, _CustomEventsEventTableStart, _CustomEventsEventTableHeader);
            // Rows are written in a fixed order: event entries first, skipping any with an empty
            // field such as "E1,,3"; then the middle section; then the prepared destination block.
            if (fw != null)
            {
                //First write out the table entries
                foreach (string eventEntry in _CustomEvents)
                {
                    // If the RMR part has a blank event in it, do not write that entry.
                    if (!eventEntry.Contains(",,"))
                        WriteToFile(fw, eventEntry, false);
                }
                //Now write out the middle bits
                WriteCustomEventMiddleFile(fw);
                //Now write out the destination table
                WriteToFile(fw, _CustomEventDestination, false);
            }
            else
                error = EErrorCodes.FileCreationFailed;

            // The result comes from FinishFile in both branches, with error already set to
            // FileCreationFailed when creation failed.
            return FinishFile(fw, _CustomEventsDestinationTableEnd, ref error);
        }

        #region Write Data to Files

        /// <summary>
        /// Create each file that we need to send to the processor.
        /// </summary>
        /// <param name="error">error code set if there was a problem.</param>
        private bool WriteDataToFiles(ref EErrorCodes error)
        {
            // Device Configuration
            WriteStackToFile(ref error);
            // Every call here receives the same error variable, so a code set by one writer can be
            // replaced by a later writer.
            WriteVoipSettingsToFile(ref error);
            WriteVoipMediaToFile(ref error);
            WriteVoipDialplanToFile(ref error);
            WriteBoxDevsToFile(ref error);
            // Crosspoint, camera preset and camera truth-table files are all written before
            // WriteConfigPresetMacros, which matters because that method lists only files it finds
            // on disk.
            WriteVBoxTableToFile(ref error);

            // Crosspoints
            WriteCrosspointsToFile(ref error);

            // EPH Configuration
            WriteEndPointsToFile(ref error);

            // Interactive groups
            WriteGroupsToFile(ref error);

            // Gating groups
            WriteGatingGroupsToFile(ref error);

            // GPIO Ports
            WriteGPIOEndPointsToFile(ref error);

            // GPIO Events
            WriteGpioEventsToFile(ref error);

            // Macro table
            WriteMacrosToFile(ref error);

            // Visca camera presets
            WriteCameraPresetsToFile(ref error);

            // Camera Beam Gates
            WriteCameraTruthTablesToFile(ref error);

            // Room Presets
            WriteConfigPresetMacros(ref error);

            // Custom Event commands
            WriteCustomEvents(ref error);

            // Custom Events Timed Events
            WriteTimedEvents(ref error);

            // Glink to VBox Mapping (Catalyst Divider Walls with T-7)
            WriteGlinkMapping(ref error);

            WriteDividerGpioAssignment(ref error);

            // Room Configuration
            WriteRoomSettingsToFile(ref error);
            WriteRoomDividerStateToFile(ref error);

            // Now top level files
            WriteBaselinePropertiesToFile(ref error);
            WriteGlobalAllocationTableToFile(ref error);

            WriteMasterFileToFile(ref error);
            // The writers' bool results are discarded and true is returned regardless, so error is
            // the only sign of failure the caller receives.
            return true;
        }

        /// <summary>
        /// Writes one Visca preset file per (endpoint key, camera) pair, skipping "live". A key's
        /// presets are grouped by Item2 in first-seen order, and each file receives every preset
        /// whose Item2 matches. Each row holds Item3, Item4 as a byte, Item5, Item6 and two empty
        /// trailing fields. For example, key P1 with presets for Cam1 and Cam2 yields two files,
        /// each holding only its own camera's rows.
        /// </summary>
        private bool WriteCameraPresetsToFile(ref EErrorCodes error)
        {
            bool rVal = true;
            bool failed = false;
            // Need a file for each camera preset position set.
            var epKeys = GetEndPointKeys();
            foreach (var key in epKeys)
            {
                if (key == "live")
                {
                    continue;
                }
                if (_CameraPresets.ContainsKey(key))
                {
                    List<string> fileList = new List<string>();
                    // Each visca camera preset file will have a header and multiple table entries being the preset and then the values.
                    // The file name is PRESET KEY _ CAMERA NAME _VPCF.txt.
                    foreach (var content in _CameraPresets[key])
                    {
                        if (!fileList.Contains(content.Item2))
                        {
                            fileList.Add(content.Item2);
                        }

                    }
                    foreach (var file in fileList)
                    {
                        // The base name joins key, camera name and
                        // _ViscaPresetConfigFileNameSuffix, with ".txt" given to CreateFile as the
                        // extension argument. WriteConfigPresetMacros looks for
                        // key_camera_VPCF.txt.
                        string subKey = key + "_" + file + _ViscaPresetConfigFileNameSuffix;
                        FileStream fw = CreateFile(subKey, ".txt", _ViscaPresetConfigHeader, _ViscaPresetConfigTableStart, _ViscaPresetConfigTableHeader);
                        if (fw != null)
                        {
                            foreach (var content in _CameraPresets[key])
                            {
                                string msg;
                                if (content.Item2 == file)
                                {
                                    // Convert.ToByte throws OverflowException for a numeric Item4
                                    // outside 0..255, and the exception propagates out of this
                                    // method.
                                    msg = string.Format("{0},{1},{2},{3},,", content.Item3, Convert.ToByte(content.Item4), content.Item5, 
                                       content.Item6);

                                    WriteToFile(fw, msg, true);
                                }
                            }
                            rVal = FinishFile(fw, _ViscaPresetConfigTableEnd, ref error);
                        }
                        else
                        {
                            rVal = false;
                            error = EErrorCodes.FileCreationFailed;
                        }
                        // This break only leaves the current key's camera loop. Later keys are
                        // still processed, and failed keeps the failure for the result.
                        if (!rVal)
                        {
                            failed = true;
                            break;
                        }
                    }
                }
            }
            // Returns true when there are no keys or no camera presets.
            return rVal && !failed;
        }

        /// <summary>
        /// Writes one camera truth-table file per (endpoint key, camera) pair, skipping "live".
        /// Camera names come first from the key's truth-table entries, then from
        /// GetCamerasAllocated. Files are created only when the key has at least one truth-table
        /// entry. For example, key P1 with entries only for Cam1 plus an allocated Cam2 gives two
        /// files, and Cam2's file gets no rows because no entry matches it.
        /// </summary>
        private bool WriteCameraTruthTablesToFile(ref EErrorCodes error)
        {
            bool rVal = true;
            bool failed = false;

            // For each beam or gate from the main level.  Each preset number that goes with it.
            // Write out a separate file keyed on the camera name and value.

            var epKeys = GetEndPointKeys();
            foreach (string key in epKeys)
            {
                if (key == "live")
                {
                    continue;
                }

                List<string> cameranames = new List<string>();
                
                if (E2RCommon._TruthTableEntries.ContainsKey(key))
                {
                    foreach (var entry in E2RCommon._TruthTableEntries[key])
                    {
                        // CameraName, Camera Preset Number, EPT, EPN, GN, State
                        if (!cameranames.Contains(entry.Key.Item1))
                        {
                            cameranames.Add(entry.Key.Item1);
                        }
                    }
                }
                // Adds cameras from sub room audio configurations named like the key, skipping
                // names already listed.
                GetCamerasAllocated(key, ref cameranames);
                // Add entries from the physical room for allocated cameras.
                foreach (var camname in cameranames)
                {
                    string subKey = key + "_" + camname + _CameraTruthTableConfigFileNameSuffix;
                    // A key with no truth-table entries produces no files, even when
                    // GetCamerasAllocated found cameras for it. In that case rVal keeps its
                    // previous value.
                    if (E2RCommon._TruthTableEntries.ContainsKey(key) && E2RCommon._TruthTableEntries[key].Count > 0)
                    {
                        FileStream fw = CreateFile(subKey, ".txt", _CameraTruthTableConfigHeader, _CameraTruthTableConfigTableStart, _CameraTruthTableConfigTableHeader);
                        if (fw != null)
                        {
                            if (E2RCommon._TruthTableEntries.ContainsKey(key))
                            {
                                foreach (var entry in E2RCommon._TruthTableEntries[key])
                                {
                                    // CameraName, Camera Preset Number, EPT, EPN, GN, State
                                    if (entry.Key.Item1 == camname)
                                    {
                                        string msg;
                                        // Row fields are the entry key's Item2 to Item5 followed
                                        // by the entry value. Item1, the camera name, is already
                                        // part of the file name.
                                        msg = string.Format("{0},{1},{2},{3},{4}",
                                            entry.Key.Item2,
                                            entry.Key.Item3,
                                            entry.Key.Item4,
                                            entry.Key.Item5,
                                            entry.Value);

                                        WriteToFile(fw, msg, true);
                                    }
                                }
                            }
                            rVal = FinishFile(fw, _CameraTruthTableConfigTableEnd, ref error);
                        }
                        else
                        {
                            rVal = false;
                            error = EErrorCodes.FileCreationFailed;
                        }
                    }
                    // This break leaves only the current key's camera loop; the outer loop
                    // continues with the next key, and failed carries the failure into the return
                    // value.
                    if (!rVal)
                    {
                        failed = true;
                        break;
                    }
                }
            }
            return rVal && !failed;
        }
        /// <summary>
        /// For presets empty of beam table entries, get the camera preset from the sub room and the device names so camera blade presets can be made automatically.
        /// </summary>
        private void GetCamerasAllocated(string key, ref List<string> cameranames)
        {
            // Get the camera device from the subroom auto setup presets and wave it in this file.
            foreach (var sr in Kernel.PhysicalRooms.SelectMany(r => r.Subrooms))
            {
                // Every physical room is searched. Sub room configurations are matched to
                // the key by exact, case-sensitive name.
                foreach (var ac in sr.AudioConfigurations)
                {
                    if (ac.Name.Equals(key))
                    {
                        foreach (var cp in ac.CameraPreset)
                        {
                            // Only the first IDNode of a camera preset's location is used; presets
                            // with a null location, a null IDNode or an empty IDNode array are
                            // skipped.
                            if (cp.LocationID != null && cp.LocationID.IDNode != null && cp.LocationID.IDNode.Length > 0)
                            {
                                // The device is resolved from that node through Kernel, and its
                                // Name is the camera name used in the truth-table file name. Names
                                // already in the list are not added again, so a camera named by
                                // several presets or truth-table entries appears once.
                                var cn = E2RCommon.GetTimpDevFromIdNode(cp.LocationID.IDNode[0], Kernel).Name;
                                if (!cameranames.Contains(cn))
                                {
                                    cameranames.Add(cn);
                                }
                            }
                        }
                    }
                }
            }
        }
        #endregion
        #endregion
    }
}
