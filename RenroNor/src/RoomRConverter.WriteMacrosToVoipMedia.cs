/*
 * Writes the converter's output tables to files, one method per file. Each file-writing method
 * opens its file with CreateFile (name, extension, header, table start, table header), writes
 * lines with WriteToFile, closes it with FinishFile and an end marker, and returns false with
 * FileCreationFailed when CreateFile returns null. The master file names other outputs by the same
 * names used to create them: the stack file (the site name with _RemoveIllegalCommas applied) and
 * _RoomSettingsFileName. The room-divider and room-settings writers only emit rows whose
 * referenced file already exists in _DestinationDirectory, so those files must be written first.
 * WriteStackToFile changes _StackInfo as it runs, and the two VoIP writers produce nothing unless
 * a VoIP device is present.
 */
using DaldaVan;
using RmrProtocol_V10;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace RenroNor
{
    using static RenroNor.EPPT2RoomRCommon;

    public partial class RoomRConverter
    {
        #region Write Method

        /// <summary>
        /// Writes every entry of _Macros to its own file. error ends up holding the code of the
        /// last failure only. An empty _Macros writes no file and returns true.
        /// </summary>
        private bool WriteMacrosToFile(ref EPAT2RoomR.EErrorCodes error)
        {
            bool retVal = true;
            // One file is written per macro group, named by its key. A failed file keeps retVal
            // false; a later success does not overwrite it.
            foreach (KeyValuePair<string, List<string>> pair in _Macros)
            {
                FileStream fs = CreateFile(pair.Key, "", _MacroHeader, _MacroTableStart, _MacroTableHeader);

                if (fs != null)
                {
                    // Macros are written in their list order, each as its own line.
                    foreach (string macro in pair.Value) WriteToFile(fs, macro, true);
                    retVal = FinishFile(fs, _MacroTableEnd, ref error) && retVal;
                }
                else
                {
                    retVal = false;
                    error = EPAT2RoomR.EErrorCodes.FileCreationFailed;
                }
            }
            return retVal;
        }
        /// <summary>
        /// Writes the master file as a fixed sequence of commands. It starts with stack and
        /// baseline settings, then one entry per box device, then GPIO and room sections. The
        /// relative order of these lines is set here and nowhere else.
        /// </summary>
        private bool WriteMasterFileToFile(ref EPAT2RoomR.EErrorCodes error)
        {
            bool retVal = true;
            FileStream fs = CreateFile(_MasterFileFileName, "", _MacroHeader, _MacroTableStart, _MacroTableHeader);

            if (fs != null)
            {
                WriteToFile(fs, MyFormat("STACK,1,1,1"), true);
                // The site name is cleaned with _RemoveIllegalCommas exactly as WriteStackToFile
                // does for its file name, so this line names the stack file.
                WriteToFile(fs, MyFormat("MCCF,{0}",_RemoveIllegalCommas.Replace(_StackInfo.StackDevLOCATION.LOCATION_SITE_NAME, "")), true);
                WriteToFile(fs, MyFormat(_TimedEventsPrefix), true);

                WriteToFile(fs, MyFormat("STACK,1,3"), true);
                WriteToFile(fs, MyFormat("EBUSSATU"), true);
                WriteToFile(fs, MyFormat("EPCF,{0}_Baseline_EPCF", Kernel.StackSettingsObj.StackName), true);

                bool VOIPDevFound = false;
                // Each box device gets an MCCF line with its name from _Vtabledevs, looked up by
                // the same key. A VoIP device also gets an EPCF line.
                foreach (KeyValuePair<uint, CBoxDev> pair in _Boxdevs)
                {
                    WriteToFile(fs, MyFormat("MCCF,{0}", _Vtabledevs[pair.Key].Name), true);
                    CTimpDeviceProps Dev = null;
                    // Linear search for the first device whose DID matches the box's unit DID.
                    // With no match, Dev stays null and no EPCF line is written for this box.
                    foreach (CTimpDeviceProps dev in Kernel.TimpDevicePropObjs)
                    {
                        if (dev.DID == pair.Value.BoxDevUNIT.UNIT_DID)
                        {
                            Dev = dev;
                            break;
                        }
                    }

                    if (Dev != null && E2RCommon.IsVoipDevice((uint)Dev.DeviceType))
                    {
                        WriteToFile(fs, MyFormat("EPCF,{0}_EPCF", _Vtabledevs[pair.Key].Name), true);
                        VOIPDevFound = true;
                    }                
                }

                // VOIPUPDATE is written once, after all boxes, and only if at least one box was a
                // VoIP device.
                if (VOIPDevFound)
                {
                    WriteToFile(fs, MyFormat("VOIPUPDATE,*"), true);
                }

                WriteToFile(fs, MyFormat("GPIOATU"), true);
                WriteToFile(fs, MyFormat("EPCF,GPIOTable"), true);

                WriteToFile(fs, MyFormat("ROOMATU"), true);
                // Names the room settings file by the same _RoomSettingsFileName that
                // WriteRoomSettingsToFile uses to create it.
                WriteToFile(fs, MyFormat("MCCF,{0}", _RoomSettingsFileName), true);

                // The result comes only from FinishFile. The WriteToFile calls above do not affect
                // it.
                retVal = FinishFile(fs, _MacroTableEnd, ref error);
            }
            else
            {
                retVal = false;
                error = EPAT2RoomR.EErrorCodes.FileCreationFailed;
            }
            return retVal;
        }

        /// <summary>
        /// Writes the room-divider state table. The column header grows with the largest divider
        /// count, and there is one row per entry of _RoomDividerState whose mix file exists.
        /// </summary>
        private bool WriteRoomDividerStateToFile(ref EPAT2RoomR.EErrorCodes error)
        {
            bool retVal;
            string header = _RoomDividerStateTableHeader;
            int MaxDividers = GetMaxDividers();
            // One divider column is appended per divider, numbered from 1. For example, a
            // MaxDividers of 3 formats the divider template with 1, 2 and 3. A value of 0 or less
            // adds no columns.
            for (int i = 1; i <= MaxDividers; i++)
            {
                header += MyFormat(_RoomDividerStateTableHeaderDivider, i);
            }
            header += Environment.NewLine;

            FileStream fs = CreateFile(_RoomDividerStateFileName, ".txt", _RoomDividerStateHeader, _RoomDividerStateTableStart, header);

            if (fs != null)
            {
                foreach (KeyValuePair<string, SRoomDivStateTable> pair in _RoomDividerState)
                {
                    // Rows are written only for mix files already present in
                    // _DestinationDirectory. If the mix files have not been written yet, every row
                    // is skipped.
                    if (File.Exists(Path.Combine(_DestinationDirectory, pair.Value.MixName)))
                    {
                        string line = MyFormat("{0},{1},{2},{3}{4}", pair.Value.RoomNumber, pair.Value.SubRoomName, pair.Value.MixName, pair.Value.DividerStates, Environment.NewLine);
                        // The line already ends with Environment.NewLine, and it is passed with
                        // the flag false, unlike the other WriteToFile calls in this document.
                        WriteToFile(fs, line, false);
                    }
                }
                retVal = FinishFile(fs, _RoomDividerStateTableEnd, ref error);
            }
            else
            {
                retVal = false;
                error = EPAT2RoomR.EErrorCodes.FileCreationFailed;
            }
            return retVal;
        }

        /// <summary>
        /// Writes every room command from _RoomProperties to the room settings file, with two
        /// special cases chosen by ROOM_RN and ROOM_OPT.
        /// </summary>
        private bool WriteRoomSettingsToFile(ref EPAT2RoomR.EErrorCodes error)
        {
            bool retVal;

            FileStream fs = CreateFile(_RoomSettingsFileName, "", _MacroHeader, _MacroTableStart, _MacroTableHeader);

            if (fs != null)
            {
                string eaLastStringToWrite = String.Empty;

                foreach (KeyValuePair<string, List<CROOMCmd>> pair in _RoomProperties)
                {
                    foreach (CROOMCmd cmd in pair.Value)
                    {
                        string LastString = String.Empty;
                        string CurrentString = String.Empty;
                        // The command with RN 1 and OPT 2 is not written in place. Its string goes
                        // into eaLastStringToWrite, which is written once after all other
                        // commands.
                        if (cmd.ROOM.ROOM_RN == 1 && cmd.ROOM.ROOM_OPT == 2)
                        {
                            GetEPAMacroString(cmd, ref eaLastStringToWrite, ref error);
                        }
                        else if (cmd.ROOM.ROOM_RN == 1 && cmd.ROOM.ROOM_OPT == 7)
                        {
                            // For RN 1 and OPT 7, the command is written only when the file named
                            // by ROOM_V2 exists in _DestinationDirectory. Otherwise it is dropped.
                            if (File.Exists(Path.Combine(_DestinationDirectory, cmd.ROOM.ROOM_V2)))
                            {
                                GetEPAMacroString(cmd, ref LastString, ref error);
                                WriteToFile(fs, LastString, true);
                            }
                        }
                        else
                        {
                            GetEPAMacroString(cmd, ref CurrentString, ref error);
                            WriteToFile(fs, CurrentString, true);
                        }
                    }

                }

                // The held-back RN 1, OPT 2 string is always the last command line. If no such
                // command was seen, an empty string is passed here.
                WriteToFile(fs, eaLastStringToWrite, true);

                retVal = FinishFile(fs, _MacroTableEnd, ref error);
            }
            else
            {
                retVal = false;
                error = EPAT2RoomR.EErrorCodes.FileCreationFailed;
            }
            return retVal;
        }

        /// <summary>
        /// Writes the stack settings file, named by the site name with _RemoveIllegalCommas
        /// applied. It contains a fixed list of stack macros, each selected by a group and an item
        /// number.
        /// </summary>
        private bool WriteStackToFile(ref EPAT2RoomR.EErrorCodes error)
        {
            bool retVal;

            FileStream fs = CreateFile(_RemoveIllegalCommas.Replace(_StackInfo.StackDevLOCATION.LOCATION_SITE_NAME, ""), "", _MacroHeader, _MacroTableStart,
                _MacroTableHeader);

            if (fs != null)
            {
                string macro = String.Empty;

                // The prefix is formatted once and passed unchanged to every GetEPAMacroString
                // call below.
                string prefix = MyFormat("{0}", _StackPrefix);

                // The group and item pairs are written in this order: group 1 items 2, 4, 3, 5, 6;
                // group 2 items 2, 1; group 5 items 1–6; group 6 item 8; group 7 items 1–2; group
                // 8 items 1–3; group 9 items 1–2; group 10 items 1–4. That makes 25 macros before
                // the version check. The same macro variable is reused for every call.
                _StackInfo.GetEPAMacroString(prefix, 1, 2, ref macro);
                MassageMacroStringAndWrite(macro, fs);

                _StackInfo.GetEPAMacroString(prefix, 1, 4, ref macro);
                MassageMacroStringAndWrite(macro, fs);

                _StackInfo.GetEPAMacroString(prefix, 1, 3, ref macro);
                MassageMacroStringAndWrite(macro, fs);

                _StackInfo.GetEPAMacroString(prefix, 1, 5, ref macro);
                MassageMacroStringAndWrite(macro, fs);

                // SYSTEM_CHAN_NUMBER_EXTEND is set to 0 on the shared _StackInfo before macro 1,6
                // is built. The change persists after this method returns.
                _StackInfo.StackDevSYSTEM.SYSTEM_CHAN_NUMBER_EXTEND = 0;
                _StackInfo.GetEPAMacroString(prefix, 1, 6, ref macro);
                MassageMacroStringAndWrite(macro, fs);

                _StackInfo.GetEPAMacroString(prefix, 2, 2, ref macro);
                MassageMacroStringAndWrite(macro, fs);

                _StackInfo.GetEPAMacroString(prefix, 2, 1, ref macro);
                MassageMacroStringAndWrite(macro, fs);

                _StackInfo.GetEPAMacroString(prefix, 5, 1, ref macro);
                MassageMacroStringAndWrite(macro, fs);

                _StackInfo.GetEPAMacroString(prefix, 5, 2, ref macro);
                MassageMacroStringAndWrite(macro, fs);

                _StackInfo.GetEPAMacroString(prefix, 5, 3, ref macro);
                MassageMacroStringAndWrite(macro, fs);

                _StackInfo.GetEPAMacroString(prefix, 5, 4, ref macro);
                MassageMacroStringAndWrite(macro, fs);

                _StackInfo.GetEPAMacroString(prefix, 5, 5, ref macro);
                MassageMacroStringAndWrite(macro, fs);

                _StackInfo.GetEPAMacroString(prefix, 5, 6, ref macro);
                MassageMacroStringAndWrite(macro, fs);

                _StackInfo.GetEPAMacroString(prefix, 6, 8, ref macro);
                MassageMacroStringAndWrite(macro, fs);

                _StackInfo.GetEPAMacroString(prefix, 7, 1, ref macro);
                MassageMacroStringAndWrite(macro, fs);

                _StackInfo.GetEPAMacroString(prefix, 7, 2, ref macro);
                MassageMacroStringAndWrite(macro, fs);

                _StackInfo.GetEPAMacroString(prefix, 8, 1, ref macro);
                MassageMacroStringAndWrite(macro, fs);

                _StackInfo.GetEPAMacroString(prefix, 8, 2, ref macro);
                MassageMacroStringAndWrite(macro, fs);

                _StackInfo.GetEPAMacroString(prefix, 8, 3, ref macro);
                MassageMacroStringAndWrite(macro, fs);

                _StackInfo.GetEPAMacroString(prefix, 9, 1, ref macro);
                MassageMacroStringAndWrite(macro, fs);

                _StackInfo.GetEPAMacroString(prefix, 9, 2, ref macro);
                MassageMacroStringAndWrite(macro, fs);

                _StackInfo.GetEPAMacroString(prefix, 10, 1, ref macro);
                MassageMacroStringAndWrite(macro, fs);

                _StackInfo.GetEPAMacroString(prefix, 10, 2, ref macro);
                MassageMacroStringAndWrite(macro, fs);

                _StackInfo.GetEPAMacroString(prefix, 10, 3, ref macro);
                MassageMacroStringAndWrite(macro, fs);

                _StackInfo.GetEPAMacroString(prefix, 10, 4, ref macro);
                MassageMacroStringAndWrite(macro, fs);

                // When the first box reports version 8.3 or later, or no version at all, twelve
                // more group-11 macros (items 1–12) are appended, for 37 in total.
                if (IsV8dot3ormore())
                {
                    _StackInfo.GetEPAMacroString(prefix, 11, 1, ref macro);
                    MassageMacroStringAndWrite(macro, fs);

                    _StackInfo.GetEPAMacroString(prefix, 11, 2, ref macro);
                    MassageMacroStringAndWrite(macro, fs);

                    _StackInfo.GetEPAMacroString(prefix, 11, 3, ref macro);
                    MassageMacroStringAndWrite(macro, fs);

                    _StackInfo.GetEPAMacroString(prefix, 11, 4, ref macro);
                    MassageMacroStringAndWrite(macro, fs);

                    _StackInfo.GetEPAMacroString(prefix, 11, 5, ref macro);
                    MassageMacroStringAndWrite(macro, fs);

                    _StackInfo.GetEPAMacroString(prefix, 11, 6, ref macro);
                    MassageMacroStringAndWrite(macro, fs);

                    _StackInfo.GetEPAMacroString(prefix, 11, 7, ref macro);
                    MassageMacroStringAndWrite(macro, fs);

                    _StackInfo.GetEPAMacroString(prefix, 11, 8, ref macro);
                    MassageMacroStringAndWrite(macro, fs);

                    _StackInfo.GetEPAMacroString(prefix, 11, 9, ref macro);
                    MassageMacroStringAndWrite(macro, fs);

                    _StackInfo.GetEPAMacroString(prefix, 11, 10, ref macro);
                    MassageMacroStringAndWrite(macro, fs);

                    _StackInfo.GetEPAMacroString(prefix, 11, 11, ref macro);
                    MassageMacroStringAndWrite(macro, fs);

                    _StackInfo.GetEPAMacroString(prefix, 11, 12, ref macro);
                    MassageMacroStringAndWrite(macro, fs);
                }

                retVal = FinishFile(fs, _MacroTableEnd, ref error);
            }
            else
            {
                retVal = false;
                error = EPAT2RoomR.EErrorCodes.FileCreationFailed;
            }
            return retVal;
        }



        private bool IsV8dot3ormore()
        {
            // A missing version on the first box counts as 8.3 or later, so the extra group-11
            // stack settings are written. Otherwise the text must begin "major.minor"; for example
            // "8.3.1" and "9.0" pass and "8.2" does not. A version with
            // no dot or with non-numeric parts throws.
            if (String.IsNullOrEmpty(VTable.VTableDevice[0].Version))
            {
                return true;
            }

            bool retVal = false;
            string[] fields = VTable.VTableDevice[0].Version.Split('.');
            Int32 major = Convert.ToInt32(fields[0]);
            Int32 minor = Convert.ToInt32(fields[1]);

            if (major > 8 || (major == 8 && minor >= 3))
            {
                retVal = true;
            }
            return retVal;
        }

        /// <summary>
        /// Writes one scheduler line with eight comma-separated fields: minute, hour, day, month,
        /// weekday, year, quoted command and event name. The event type selects which of the fields
        /// are fixed values and which are "*" or range strings.
        /// </summary>
        private bool WriteTimedEventLine(FileStream fs, CTimedEvent evt, CEventAction robj, ref EPAT2RoomR.EErrorCodes error)
        {
            string strToWrite = string.Empty;

            bool retVal = true;

            DateTime Start = GetDate(evt.StartDate, evt.StartTime);
            DateTime End = GetDate(evt.EndDate, evt.EndTime);

            string commandToSchedule = string.Empty;

            // The result of GetMacroString is kept as retVal unless the event type turns out to be
            // unsupported below.
            retVal = GetMacroString(GetCommandFromByteArray(robj.EventCommand.Cmd), ref commandToSchedule, ref error, false);

            // Line breaks are trimmed from both ends and the command is wrapped in quotes. For
            // example, "ABC\r\n" becomes "\"ABC\"".
            commandToSchedule = MyFormat("\"{0}\"", commandToSchedule.Trim(new char[] { '\r', '\n' }));

            switch ((Common.Utahsystem.EScheduledEventType)evt.EventType)
            {
                // A one-time event fixes every field. The weekday is the integer value of
                // DayOfWeek, with Sunday as 0. For example, a start at 14:30 begins the line
                // "30,14,".
                case Common.Utahsystem.EScheduledEventType.ONCE:
                    strToWrite = MyFormat("{0},{1},{2},{3},{4},{5},{6},{7}", Start.Minute, Start.Hour, Start.Day, Start.Month, (int)Start.DayOfWeek, Start.Year, commandToSchedule, evt.Name);
                    break;

                case Common.Utahsystem.EScheduledEventType.DAILY:
                    // A daily event with no end date repeats on every day, month and year. With an
                    // end date, the day, month and year fields are derived from the start and end
                    // by GetDays, GetMonths and GetYears, and the weekday stays "*".
                    if (evt.EndDate == String.Empty)
                    {
                        strToWrite = MyFormat("{0},{1},{2},{3},{4},{5},{6},{7}", Start.Minute, Start.Hour, "*", "*", "*", "*", commandToSchedule, evt.Name);
                    }
                    else
                    {
                        string DayString = GetDays(Start, End);
                        string MonthString = GetMonths(Start, End);
                        string YearString = GetYears(Start, End);
                        strToWrite = MyFormat("{0},{1},{2},{3},{4},{5},{6},{7}", Start.Minute, Start.Hour, DayString, MonthString, "*", YearString, commandToSchedule, evt.Name);
                    }
                    break;

                case Common.Utahsystem.EScheduledEventType.WEEKLY:
                    {
                        // A weekly event always fixes the weekday field from WeekdayRecurrence.
                        // The day, month and year fields are bounded only when an end date exists.
                        string DayOfWeekString = GetDaysOfWeek(evt.WeekdayRecurrence);

                        if (evt.EndDate == String.Empty)
                        {
                            strToWrite = MyFormat("{0},{1},{2},{3},{4},{5},{6},{7}", Start.Minute, Start.Hour, "*", "*", DayOfWeekString, "*", commandToSchedule, evt.Name);
                        }
                        else
                        {
                            string DayString = GetDays(Start, End);
                            string MonthString = GetMonths(Start, End);
                            string YearString = GetYears(Start, End);
                            strToWrite = MyFormat("{0},{1},{2},{3},{4},{5},{6},{7}", Start.Minute, Start.Hour, DayString, MonthString, DayOfWeekString, YearString, commandToSchedule, evt.Name);
                        }
                    }
                    break;

                case Common.Utahsystem.EScheduledEventType.MONTHLY:
                    {
                        string DayOfWeekString = GetDaysOfWeek(evt.WeekdayRecurrence);

                        // A monthly event takes its day field from the recurrence type and the
                        // start day, and its weekday field from WeekdayRecurrence.
                        string DayRangeString = GetDaysRange(evt.MonthlyRecurrenceType, Start.Day);

                        if (evt.EndDate == String.Empty)
                        {
                            strToWrite = MyFormat("{0},{1},{2},{3},{4},{5},{6},{7}", Start.Minute, Start.Hour, DayRangeString, "*", DayOfWeekString, "*", commandToSchedule, evt.Name);
                        }
                        else
                        {
                            string MonthString = GetMonths(Start, End);
                            string YearString = GetYears(Start, End);

                            // For the LastWeekDay recurrence with an end date, the weekday field
                            // is "*" and only DayRangeString picks the day.
                            if (evt.MonthlyRecurrenceType == (int)CConverter2Constants.EMonthlyRecurrenceType.LastWeekDay)
                            {
                                strToWrite = MyFormat("{0},{1},{2},{3},{4},{5},{6},{7}", Start.Minute, Start.Hour, DayRangeString, MonthString, "*", YearString, commandToSchedule, evt.Name);
                            }
                            else
                            {
                                strToWrite = MyFormat("{0},{1},{2},{3},{4},{5},{6},{7}", Start.Minute, Start.Hour, DayRangeString, MonthString, DayOfWeekString, YearString, commandToSchedule, evt.Name);
                            }
                        }
                        break;
                    }
                // Yearly and unknown types return false with ConversionFailed. strToWrite stays
                // empty and is still passed to WriteToFile below.
                case Common.Utahsystem.EScheduledEventType.YEARLY:
                default:
                    retVal = false;
                    error = EPAT2RoomR.EErrorCodes.ConversionFailed;
                    break;
            }

            WriteToFile(fs, strToWrite, true);

            return retVal;
        }

        /// <summary>
        /// Writes the timers file with one line per pairing of a timer in _Timers and an action in
        /// _TimerActions that carries the timer's ID.
        /// </summary>
        private bool WriteTimedEvents(ref EPAT2RoomR.EErrorCodes error)
        {
            bool retVal = true;
            // The error is reset to None first, so a code left over from an earlier step does not
            // carry into this call.
            error = EPAT2RoomR.EErrorCodes.None;


            FileStream fs = CreateFile(_TimersFileName, ".txt", _TimersHeader, _TimersTableStart, _TimersTableHeader);

            if (fs != null)
            {
                foreach (KeyValuePair<uint, CTimedEvent> evtobj in _Timers)
                {
                    foreach (KeyValuePair<string, List<CEventAction>> rec in _TimerActions)
                    {
                        foreach (CEventAction robj in rec.Value)
                        {
                            // An event is written once for each action that has its ID, across all
                            // action groups. Any failed line makes the result false, and the
                            // result of FinishFile does not clear it.
                            if (evtobj.Value.ID == robj.EventID)
                            {
                                retVal = WriteTimedEventLine(fs, evtobj.Value, robj, ref error) && retVal;
                            }
                        }
                    }
                }
                retVal = FinishFile(fs, _TimersTableEnd, ref error) && retVal;
            }
            else
            {
                retVal = false;
                error = EPAT2RoomR.EErrorCodes.FileCreationFailed;
            }

            return retVal;
        }

        /// <summary>
        /// Writes one row per device in VTable. Each row holds the model derived from the node
        /// type, the serial number, the GLink order, the object ID, the box name and the version.
        /// </summary>
        private bool WriteVBoxTableToFile(ref EPAT2RoomR.EErrorCodes error)
        {
            bool retVal;
            FileStream fs = CreateFile(_VBoxName, ".txt", _VBoxHeader, _VBoxTableStart, _VBoxTableHeader);

            if (fs != null)
            {
                // With no VTable, the file is still created and finished with no rows, and the
                // result depends only on FinishFile.
                if (VTable != null)
                {
                    foreach (CVTableDevice dev in VTable.VTableDevice)
                    {
                        string boxName = string.Empty;
                        // The box name comes from the first _Vtabledevs entry with the same serial
                        // number. It stays empty when none matches.
                        foreach (KeyValuePair<uint, CVTableDevice> pair in _Vtabledevs)
                        {
                            if (pair.Value.SerialNumber == dev.SerialNumber)
                            {
                                boxName = pair.Value.Name;
                                break;
                            }
                        }

                        string line = MyFormat("{0},{1},{2},{3},{4},{5}", GetEPABoxModelFromRoomr(dev.IDNode.Type), dev.SerialNumber, dev.GLinkOrder, dev.IDNode.ObjectID, boxName, dev.Version);

                        WriteToFile(fs, line, true);
                    }
                }
                retVal = FinishFile(fs, _VBoxTableEnd, ref error);
            }
            else
            {
                retVal = false;
                error = EPAT2RoomR.EErrorCodes.FileCreationFailed;
            }

            return retVal;
        }

        /// <summary>
        /// Writes the VoIP dial plan file only if some device's first location node is a VoIP type.
        /// Without one, no file is created, true is returned and error is left unchanged.
        /// </summary>
        private bool WriteVoipDialplanToFile(ref EPAT2RoomR.EErrorCodes error)
        {
            bool retVal = true;

            bool VoipFound = false;
            foreach (CTimpDeviceProps devProp in Kernel.TimpDevicePropObjs)
            {
                if (E2RCommon.IsVoipDevice(devProp.LocationID.IDNode[0].Type))
                {
                    VoipFound = true;
                    break;
                }
            }

            if (VoipFound)
            {
                FileStream fs = CreateFile(_VoipDialplanFileName, ".txt", _VoipDialplanHeader, _VoipDialplanTableStart, "SETTINGS{0}");

                if (fs != null)
                {
                    string dialplanToWrite = _VoipDialplanDefault;

                    // The dial plan of the first device with a non-empty DialPlan is used. If
                    // every device has an empty DialPlan, _VoipDialplanDefault is written.
                    foreach (CTimpDeviceProps devProp in Kernel.TimpDevicePropObjs)
                    {
                        if (devProp.VoipBase.DialPlan != string.Empty)
                        {
                            dialplanToWrite = devProp.VoipBase.DialPlan;
                            break;
                        }
                    }

                    WriteToFile(fs, dialplanToWrite, true);

                    retVal = FinishFile(fs, _VoipDialplanTableEnd, ref error);
                }
                else
                {
                    retVal = false;
                    error = EPAT2RoomR.EErrorCodes.FileCreationFailed;
                }
            }

            return retVal;
        }

        /// <summary>
        /// Writes the VoIP media file, guarded by the same VoIP-device check as the dial plan. The
        /// file has four fixed line groups around one custom codec line, and parts of it depend on
        /// whether a DTMF relay payload remains non-zero.
        /// </summary>
        private bool WriteVoipMediaToFile(ref EPAT2RoomR.EErrorCodes error)
        {
            bool retVal = true;
            bool VoipFound = false;
            foreach (CTimpDeviceProps devProp in Kernel.TimpDevicePropObjs)
            {
                if (E2RCommon.IsVoipDevice(devProp.LocationID.IDNode[0].Type))
                {
                    VoipFound = true;
                    break;
                }
            }

            if (VoipFound)
            {
                FileStream fs = CreateFile(_VoipMediaFileName, ".txt", _VoipMediaHeader, _VoipMediaTableStart, "SETTINGS{0}");

                if (fs != null)
                {
                    for (int i = 0; i < _VoipMediaRequired1.Length; i++)
                    {
                        WriteToFile(fs, _VoipMediaRequired1[i], true);
                    }

                    // Three slots are filled in priority order. A slot no VoIP base fills stays 0.
                    byte[] codecPriority = new byte[3];

                    UInt16 dtmfRelayDynPayload = 0;

                    foreach (KeyValuePair<uint, CVoipBase> pair in _VoipBases)
                    {
                        dtmfRelayDynPayload = pair.Value.DtmfRelayDynamicPayload;
                        // Each base puts 9 in its G.722 priority slot, 8 in its A-law slot and 0
                        // in its µ-law slot. Priorities outside 1–3 index outside the array. Each
                        // later base overwrites earlier slots and the payload, so with several
                        // bases the last one decides. For example, priorities 1, 2, 3 give "9 8
                        // 0".
                        codecPriority[pair.Value.Codec722Priority - 1] = 9;
                        codecPriority[pair.Value.CodecALawPriority - 1] = 8;
                        codecPriority[pair.Value.CodecULawPriority - 1] = 0;
                    }

                    string mediaCustom1 = MyFormat("{0} {1} {2}", codecPriority[0], codecPriority[1], codecPriority[2]);

                    // A single VoipSettings entry with a DTMF relay other than 3 zeroes the
                    // payload, whatever the bases set.
                    foreach (KeyValuePair<uint, CVoipSettings> pair in _VoipSettings)
                    {
                        if (pair.Value.VoipSettingsSYSTEM.SYSTEM_DTMF_RELAY != 3)
                        {
                            dtmfRelayDynPayload = 0;
                        }
                    }

                    if (dtmfRelayDynPayload == 0)
                    {
                        // With no payload, the 9 is removed and the gap collapsed. For example, "9
                        // 8 0" becomes "8 0", and "8 9 0" becomes "8  0" and then "8 0". The
                        // second placeholder gets an empty string.
                        mediaCustom1 = mediaCustom1.Replace("9", "").Replace("  ", " ").Trim();
                        WriteToFile(fs, MyFormat(_VoipMediaCustom1, mediaCustom1, string.Empty), true);
                    }
                    else
                    {
                        WriteToFile(fs, MyFormat(_VoipMediaCustom1, mediaCustom1, dtmfRelayDynPayload), true);
                    }

                    for (int i = 0; i < _VoipMediaRequired2.Length; i++)
                    {
                        // Lines mentioning G722 are written only when a payload remains. All other
                        // lines in this group are always written.
                        if (dtmfRelayDynPayload != 0 || !_VoipMediaRequired2[i].Contains("G722"))
                        {
                            WriteToFile(fs, _VoipMediaRequired2[i], true);
                        }
                    }

                    // Each of these lines is formatted with the payload and is written only when
                    // the payload is non-zero.
                    if (dtmfRelayDynPayload != 0)
                    {
                        for (int i = 0; i < _VoipMediaRequired3.Length; i++)
                        {
                            WriteToFile(fs, MyFormat(_VoipMediaRequired3[i], dtmfRelayDynPayload), true);
                        }
                    }

                    for (int i = 0; i < _VoipMediaRequired4.Length; i++)
                    {
                        WriteToFile(fs, _VoipMediaRequired4[i], true);
                    }

                    retVal = FinishFile(fs, _VoipMediaTableEnd, ref error);
                }
                else
                {
                    retVal = false;
                    error = EPAT2RoomR.EErrorCodes.FileCreationFailed;
                }
            }

            return retVal;
        }

        #endregion Write Method
    }
}
