/*
 * Builds the crosspoint matrix files, the per-preset macro files and the custom events file of a
 * RoomR output, and runs every file writer in turn. Each writer opens a file with CreateFile,
 * which is given a header, a table start and a table header. It then adds rows with WriteToFile
 * and closes the file with FinishFile and a table end marker. A null stream from CreateFile means
 * the file could not be created. Errors come back through the shared ref error code.
 */
using RmrProtocol_V10;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.IO.Compression;


namespace CyviVia
{
    internal partial class RoomRConverter
    {
        /// <summary>
        /// For each config preset except "live", writes a macro table that lists the companion
        /// files found for that preset. It stops at the first preset that fails and returns false.
        /// </summary>
        private bool WriteConfigPresetMacros(ref EPAT2RoomR.EErrorCodes error)
        {
            var retval = true;
            foreach (var preset in GetConfigPresetKeys())
            {
                if (preset == "live")
                {
                    continue;
                }

                var fs = CreateFile(preset, string.Empty, _MacroHeader, _MacroTableStart, _MacroTableHeader);
                if (fs != null)
                {
                    // A row is added only when the matching file already exists in the destination
                    // directory. The endpoint, matrix, GPIO and gating group writers must
                    // therefore have run first.
                    if (File.Exists(Path.Combine(_DestinationDirectory, EPPT2RoomRCommon.MyFormat("{0}{1}", preset, _EndPointFileNameSuffix))))
                    {
                        WriteToFile(fs, EPPT2RoomRCommon.MyFormat("{0},{1}{2}", _EndPointFilePrefix, preset, _EndPointFileNameSuffix), true);
                    }
                    if (File.Exists(Path.Combine(_DestinationDirectory, EPPT2RoomRCommon.MyFormat("{0}_{1}", preset, "MTCF"))))
                    {
                        WriteToFile(fs, EPPT2RoomRCommon.MyFormat("{0},{1}_{2}", "MTCF", preset, "MTCF"), true);
                    }
                    if (File.Exists(Path.Combine(_DestinationDirectory, preset + _GpioFileNameSuffix)))
                    {
                        WriteToFile(fs, EPPT2RoomRCommon.MyFormat("{0},{1}{2}", _MacroFilePrefix, preset, _GpioFileNameSuffix), true);
                    }
                    if (File.Exists(Path.Combine(_DestinationDirectory, preset + "_GGCF.txt")))
                    {
                        WriteToFile(fs, EPPT2RoomRCommon.MyFormat("GGCF,{0}_GGCF{1}", preset, ".txt"), true);
                    }
                    // The result comes from FinishFile, so a failed close also ends the loop
                    // below.
                    retval = FinishFile(fs, _MacroTableEnd, ref error);
                }
                else
                {
                    retval = false;
                    error = EPAT2RoomR.EErrorCodes.FileCreationFailed;
                }

                if (!retval)
                {
                    break;
                }
            }
            return retval;
        }

        /// <summary>
        /// Writes one matrix file for a named crosspoint list, with one row per entry. An empty
        /// list still produces a file with its header and table end.
        /// </summary>
        private bool WriteCrosspointListToFile(string name, List<ZenteZo.CrosspointEntry> list, ref EPAT2RoomR.EErrorCodes error)
        {
            bool retval;
            var fs = CreateFile(name, "_MTCF", _MatrixHeader, _MatrixTableStart, _MatrixTableHeader);
            if (fs != null)
            {
                var contStr = string.Empty;
                foreach (var eobj in list)
                {
                    var str = GetEPAMatrixString(eobj);
                    contStr += str;
                    // Rows are collected in a buffer and written once it grows past 1024
                    // characters, so the file is written in chunks rather than row by row.
                    // Whatever remains after the loop is written at the end.
                    if (contStr.Length > 1024)
                    {
                        WriteToFile(fs, contStr, false);
                        contStr = string.Empty;
                    }
                }

                if (contStr.Length > 0)
                {
                    WriteToFile(fs, contStr, false);
                }
                retval = FinishFile(fs, _MatrixTableEnd, ref error);
            }
            else
            {
                retval = false;
                error = EPAT2RoomR.EErrorCodes.FileCreationFailed;
            }
            return retval;
        }

        /// <summary>
        /// Builds one comma separated row: the two input endpoint fields, the two output endpoint
        /// fields, then the three crosspoint values. The row always ends in CRLF, whatever the
        /// platform.
        /// </summary>
        private string GetEPAMatrixString(ZenteZo.CrosspointEntry eobj)
        {
            var inputEndpoint = EPPT2RoomRCommon.MyFormat("{0},{1},", eobj.MTX_EPTI, eobj.MTX_EPNI);
            var outputEndpoint = EPPT2RoomRCommon.MyFormat("{0},{1},", eobj.MTX_EPTO, eobj.MTX_EPNO);

            return EPPT2RoomRCommon.MyFormat("{0}{1}{2},{3},{4}\r\n", inputEndpoint, outputEndpoint, eobj.MTX_CPE, eobj.MTX_CPAT, eobj.MTX_CPAV);
        }

        private bool WriteCrosspointsToFile(ref EPAT2RoomR.EErrorCodes error)
        {
            var retval = true;
            // Writes one matrix file for each named list in the shared crosspoint collection. The
            // first failure stops the loop, and its error code is left in error.
            foreach (var list in E2RCommon._Crosspoints)
            {
                retval = WriteCrosspointListToFile(list.Key, list.Value, ref error);
                if (!retval)
                {
                    break;
                }
            }
            return retval;
        }

        /// <summary>
        /// Ends the event table and opens the destination table with its header, so events and
        /// destinations share one file as two tables.
        /// </summary>
        private void WriteCustomEventMiddleFile(FileStream fs)
        {
            WriteToFile(fs, EPPT2RoomRCommon.MyFormat(_CustomEventsEventTableEnd, Environment.NewLine), false);
            WriteToFile(fs, EPPT2RoomRCommon.MyFormat(_CustomEventsDestinationTableStart, Environment.NewLine), false);
            WriteToFile(fs, EPPT2RoomRCommon.MyFormat(_CustomEventsDestinationTableHeader, Environment.NewLine), false);
        }

        private bool WriteCustomEvents(ref EPAT2RoomR.EErrorCodes error)
        {
            var fs = CreateFile(_CustomEventsFileName, ".txt", string.Empty, _CustomEventsEventTableStart, _CustomEventsEventTableHeader);
            if (fs != null)
            {
                foreach (var str in _CustomEvents)
                {
                    // Entries that contain ",," (an empty field between two commas) are left out
                    // of the event table.
                    if (!str.Contains(",,"))
                    {
                        WriteToFile(fs, str, false);
                    }
                }
                WriteCustomEventMiddleFile(fs);
                WriteToFile(fs, _CustomEventDestination, false);
            }
            else
            {
                error = EPAT2RoomR.EErrorCodes.FileCreationFailed;

            }
            return FinishFile(fs, _CustomEventsDestinationTableEnd, ref error);
        }
        private bool WriteDataToFiles(ref EPAT2RoomR.EErrorCodes error)
        {
            // The writers run in a fixed order and their return values are not checked, so this
            // method always returns true; failures show only through error. The stack writer is
            // told whether any huddle device properties exist.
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
            // Runs after the crosspoint, endpoint, gating group and GPIO writers, because it looks
            // for the files they create.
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
