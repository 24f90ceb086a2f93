using System;
using System.IO;
using System.Collections.Generic;


using Common;
using CBoxDev = EvveTor.CBoxDev;
using CROOMCmd = EvveTor.CROOMCmd;
using CVoipSettings = EvveTor.CVoipSettings;
using CTimpDeviceProps = RmrProtocol_V10.CTimpDeviceProps;
using CTimedEvent = RmrProtocol_V10.CTimedEvent;
using CEventAction = RmrProtocol_V10.CEventAction;
using CVTableDevice = RmrProtocol_V10.CVTableDevice;
using CVoipBase = RmrProtocol_V10.CVoipBase;
using EScheduledEventType = Common.Utahsystem.EScheduledEventType;

namespace ObroNia
{
    public partial class RoomRConverter
    {
        /// <summary>
        /// Writes the master macro file as a fixed run of command lines around a per-box section,
        /// then closes it with _MacroTableEnd through FinishFile. The MCCF lines point at files
        /// written by the other methods here: the site-named stack file, each box's own file and
        /// the room settings file. If CreateFile returns null, nothing is written, error becomes
        /// FileCreationFailed and the result is false.
        /// </summary>
        private bool WriteMasterFileToFile(ref EPAT2RoomR.EErrorCodes error)
        {
            FileStream fs = CreateFile(_MasterFileFileName, "", _MacroHeader, _MacroTableStart, _MacroTableHeader);
            if (fs != null)
            {
                WriteToFile(fs, EPPT2RoomRCommon.MyFormat(_StackPrefix + ",1,1,1"), true);
                // The site name goes through _RemoveIllegalCommas, the same way WriteStackToFile
                // builds its file name, so this MCCF entry matches the stack file's name.
                WriteToFile(fs, EPPT2RoomRCommon.MyFormat("MCCF,{0}", _RemoveIllegalCommas.Replace(_StackInfo.StackDevLOCATION.LOCATION_SITE_NAME, "")), true);
                WriteToFile(fs, EPPT2RoomRCommon.MyFormat(_TimedEventsPrefix), true);
                WriteToFile(fs, EPPT2RoomRCommon.MyFormat("STACK,1,3"), true);
                WriteToFile(fs, EPPT2RoomRCommon.MyFormat("EBUSSATU"), true);
                WriteToFile(fs, EPPT2RoomRCommon.MyFormat("EPCF,{0}_Baseline_EPCF", Kernel.StackSettingsObj.StackName), true);
                bool UseVOIPUPDATE = false;
                // Each box gets one MCCF line. Boxes whose properties mark them as VoIP also get
                // an EPCF line right after it.
                foreach (KeyValuePair<uint, CBoxDev> box in _Boxdevs)
                {
                    // The indexer lookup requires every key in _Boxdevs to also be a key of
                    // _Vtabledevs.
                    WriteToFile(fs, EPPT2RoomRCommon.MyFormat("MCCF,{0}", _Vtabledevs[box.Key].Name), true);
                    CTimpDeviceProps props = null;
                    // Linear search by DID. The first matching property object wins, and the loop
                    // stops there.
                    foreach (CTimpDeviceProps prop in Kernel.TimpDevicePropObjs)
                    {
                        if (prop.DID == box.Value.BoxDevUNIT.UNIT_DID)
                        {
                            props = prop;
                            break;
                        }
                    }
                    // A box with no matching properties (props null) gets no EPCF line and does
                    // not count as VoIP. Here the VoIP test uses props.DeviceType, while the VoIP
                    // file writers below test LocationID.IDNode[0].Type.
                    if (props != null && E2RCommon.IsVoipDevice((uint)props.DeviceType))
                    {
                        WriteToFile(fs, EPPT2RoomRCommon.MyFormat("EPCF,{0}_EPCF", _Vtabledevs[box.Key].Name), true);
                        UseVOIPUPDATE = true;
                    }
                }
                // The flag is set inside the loop but acted on after it, so VOIPUPDATE,* is
                // written at most once, however many VoIP boxes there are.
                if (UseVOIPUPDATE)
                {
                    WriteToFile(fs, EPPT2RoomRCommon.MyFormat("VOIPUPDATE,*"), true);
                }
                WriteToFile(fs, EPPT2RoomRCommon.MyFormat("GPIOATU"), true);
                WriteToFile(fs, EPPT2RoomRCommon.MyFormat("EPCF,GPIOTable"), true);
                WriteToFile(fs, EPPT2RoomRCommon.MyFormat("ROOMATU"), true);
                WriteToFile(fs, EPPT2RoomRCommon.MyFormat("MCCF,{0}", _RoomSettingsFileName), true);
                WriteToFile(fs, EPPT2RoomRCommon.MyFormat("STACK,1,1,0"), true);
                return FinishFile(fs, _MacroTableEnd, ref error);
            }
            else
            {
                error = EPAT2RoomR.EErrorCodes.FileCreationFailed;
                return false;
            }
        }
        /// <summary>
        /// Writes the room divider state table. Its column header depends on how many dividers
        /// exist, so the header must be built before CreateFile is called.
        /// </summary>
        private bool WriteRoomDividerStateToFile(ref EPAT2RoomR.EErrorCodes error)
        {
            //we need to know the maxdiviers to generate the header string
            string header = _RoomDividerStateTableHeader;
            // One divider column is appended per divider. For example, a maxdiv of 3 formats
            // _RoomDividerStateTableHeaderDivider with 1, 2 and 3. A value of 0 or less adds no
            // columns, leaving only the base header and the newline.
            int maxdiv = GetMaxDividers();
            for (int i = 1; i <= maxdiv; i++)
            {
                header += EPPT2RoomRCommon.MyFormat(_RoomDividerStateTableHeaderDivider, i);
            }
            header += Environment.NewLine;

            //the actual data    
            FileStream fs = CreateFile(_RoomDividerStateFileName, ".txt", _RoomDividerStateHeader, _RoomDividerStateTableStart, header);
            if (fs != null)
            {
                foreach (KeyValuePair<string, SRoomDivStateTable> mix in _RoomDividerState)
                {
                    // A row is written only when a file named by MixName exists in
                    // _DestinationDirectory. Mix entries whose file was not produced are silently
                    // left out.
                    if (File.Exists(Path.Combine(_DestinationDirectory, mix.Value.MixName)))
                    {
                        // Row layout is room number, sub-room name, mix name, divider states. This
                        // line appends Environment.NewLine itself and passes false to WriteToFile,
                        // unlike the other writers here.
                        string line = EPPT2RoomRCommon.MyFormat("{0},{1},{2},{3}{4}", mix.Value.RoomNumber, mix.Value.SubRoomName, mix.Value.MixName, mix.Value.DividerStates, Environment.NewLine);
                        WriteToFile(fs, line, false);
                    }
                }
                return FinishFile(fs, _RoomDividerStateTableEnd, ref error);
            }
            else
            {
                error = EPAT2RoomR.EErrorCodes.FileCreationFailed;
                return false;
            }
        }
        /// <summary>
        /// Writes every ROOM command from _RoomProperties into the room settings macro file, the
        /// file the master file loads by name. Commands with RN 1 and OPT 2 are held back in BM and
        /// written once, after everything else.
        /// </summary>
        private bool WriteRoomSettingsToFile(ref EPAT2RoomR.EErrorCodes error)
        {
            FileStream fs = CreateFile(_RoomSettingsFileName, "", _MacroHeader, _MacroTableStart, _MacroTableHeader);
            if (fs != null)
            {
                // BM lives outside both loops and is passed by ref to every OPT 2 call. What it
                // holds at the end therefore depends on how GetEPAMacroString treats an existing
                // value.
                string BM = string.Empty;
                foreach (KeyValuePair<string, List<CROOMCmd>> n in _RoomProperties)
                {
                    foreach (CROOMCmd propObj in n.Value)
                    {
                        // A fresh empty line for each command, so one command's text never leaks
                        // into the next write.
                        string line = String.Empty;
                        if (propObj.ROOM.ROOM_RN == 1 && propObj.ROOM.ROOM_OPT == 2)
                        {
                            GetEPAMacroString(propObj, ref BM, ref error);
                        }
                        else if (propObj.ROOM.ROOM_RN == 1 && propObj.ROOM.ROOM_OPT == 7)
                        {
                            // RN 1 / OPT 7 commands reference a file by ROOM_V2. They are written
                            // only when that file exists in _DestinationDirectory.
                            if (File.Exists(Path.Combine(_DestinationDirectory, propObj.ROOM.ROOM_V2)))
                            {
                                GetEPAMacroString(propObj, ref line, ref error);
                                WriteToFile(fs, line, true);
                            }
                        }
                        else
                        {
                            GetEPAMacroString(propObj, ref line, ref error);
                            WriteToFile(fs, line, true);
                        }
                    }
                }

                // BM is written even when no OPT 2 command appeared, in which case it is still the
                // empty string.
                WriteToFile(fs, BM, true);
                return FinishFile(fs, _MacroTableEnd, ref error);
            }
            else
            {
                error = EPAT2RoomR.EErrorCodes.FileCreationFailed;
                return false;
            }
        }
        /// <summary>
        /// Writes the stack macro file under the comma-stripped site name. It asks _StackInfo for a
        /// fixed, ordered list of (group, item) macro strings and passes each one to
        /// MassageMacroStringAndWrite. The order of calls below is the order of lines in the file.
        /// </summary>
        private bool WriteStackToFile(ref EPAT2RoomR.EErrorCodes error, bool isHuddleStack)
        {
            FileStream fs = CreateFile(_RemoveIllegalCommas.Replace(_StackInfo.StackDevLOCATION.LOCATION_SITE_NAME, ""), "", _MacroHeader, _MacroTableStart, _MacroTableHeader);
            if (fs != null)
            {
                // One buffer is reused by ref for every call. Each GetEPAMacroString call fills it
                // before it is written.
                string line = string.Empty;
                //stack management
                string station_type = EPPT2RoomRCommon.MyFormat("{0}", _StackPrefix);
                _StackInfo.GetEPAMacroString(station_type, 1u, 2u, ref line);
                MassageMacroStringAndWrite(line, fs);
                _StackInfo.GetEPAMacroString(station_type, 1u, 4u, ref line);
                MassageMacroStringAndWrite(line, fs);
                _StackInfo.GetEPAMacroString(station_type, 1u, 3u, ref line);
                MassageMacroStringAndWrite(line, fs);
                _StackInfo.GetEPAMacroString(station_type, 1u, 5u, ref line);
                MassageMacroStringAndWrite(line, fs);
                // Zeroed just before the (1,6) string is produced. The change stays on _StackInfo,
                // so it affects every later string here and any later use of _StackInfo.
                _StackInfo.StackDevSYSTEM.SYSTEM_CHAN_NUMBER_EXTEND = 0;
                _StackInfo.GetEPAMacroString(station_type, 1u, 6u, ref line);
                MassageMacroStringAndWrite(line, fs);
                _StackInfo.GetEPAMacroString(station_type, 2u, 2u, ref line);
                MassageMacroStringAndWrite(line, fs);
                _StackInfo.GetEPAMacroString(station_type, 2u, 1u, ref line);
                MassageMacroStringAndWrite(line, fs);
                _StackInfo.GetEPAMacroString(station_type, 5u, 1u, ref line);
                MassageMacroStringAndWrite(line, fs);
                _StackInfo.GetEPAMacroString(station_type, 5u, 2u, ref line);
                MassageMacroStringAndWrite(line, fs);
                _StackInfo.GetEPAMacroString(station_type, 5u, 3u, ref line);
                MassageMacroStringAndWrite(line, fs);
                _StackInfo.GetEPAMacroString(station_type, 5u, 4u, ref line);
                MassageMacroStringAndWrite(line, fs);
                _StackInfo.GetEPAMacroString(station_type, 5u, 5u, ref line);
                MassageMacroStringAndWrite(line, fs);
                // Huddle stacks get the extra (5,6) entry and skip (6,1) through (6,7). Non-huddle
                // stacks do the reverse. Both kinds continue with (6,8) onward.
                if (isHuddleStack)
                {
                    _StackInfo.GetEPAMacroString(station_type, 5u, 6u, ref line);
                    MassageMacroStringAndWrite(line, fs);
                }
                if (!isHuddleStack)
                {
                    _StackInfo.GetEPAMacroString(station_type, 6u, 1u, ref line);
                    MassageMacroStringAndWrite(line, fs);
                    _StackInfo.GetEPAMacroString(station_type, 6u, 2u, ref line);
                    MassageMacroStringAndWrite(line, fs);
                    _StackInfo.GetEPAMacroString(station_type, 6u, 3u, ref line);
                    MassageMacroStringAndWrite(line, fs);
                    _StackInfo.GetEPAMacroString(station_type, 6u, 4u, ref line);
                    MassageMacroStringAndWrite(line, fs);
                    _StackInfo.GetEPAMacroString(station_type, 6u, 5u, ref line);
                    MassageMacroStringAndWrite(line, fs);
                    _StackInfo.GetEPAMacroString(station_type, 6u, 6u, ref line);
                    MassageMacroStringAndWrite(line, fs);
                    _StackInfo.GetEPAMacroString(station_type, 6u, 7u, ref line);
                    MassageMacroStringAndWrite(line, fs);
                }
                _StackInfo.GetEPAMacroString(station_type, 6u, 8u, ref line);
                MassageMacroStringAndWrite(line, fs);
                _StackInfo.GetEPAMacroString(station_type, 7u, 1u, ref line);
                MassageMacroStringAndWrite(line, fs);
                _StackInfo.GetEPAMacroString(station_type, 7u, 2u, ref line);
                MassageMacroStringAndWrite(line, fs);
                _StackInfo.GetEPAMacroString(station_type, 8u, 1u, ref line);
                MassageMacroStringAndWrite(line, fs);
                _StackInfo.GetEPAMacroString(station_type, 8u, 2u, ref line);
                MassageMacroStringAndWrite(line, fs);
                _StackInfo.GetEPAMacroString(station_type, 8u, 3u, ref line);
                MassageMacroStringAndWrite(line, fs);
                _StackInfo.GetEPAMacroString(station_type, 9u, 1u, ref line);
                MassageMacroStringAndWrite(line, fs);
                _StackInfo.GetEPAMacroString(station_type, 9u, 2u, ref line);
                MassageMacroStringAndWrite(line, fs);
                _StackInfo.GetEPAMacroString(station_type, 10u, 1u, ref line);
                MassageMacroStringAndWrite(line, fs);
                _StackInfo.GetEPAMacroString(station_type, 10u, 2u, ref line);
                MassageMacroStringAndWrite(line, fs);
                _StackInfo.GetEPAMacroString(station_type, 10u, 3u, ref line);
                MassageMacroStringAndWrite(line, fs);
                _StackInfo.GetEPAMacroString(station_type, 10u, 4u, ref line);
                MassageMacroStringAndWrite(line, fs);
                //write out the end of the macro table
                return FinishFile(fs, _MacroTableEnd, ref error);
            }
            else
            {
                error = EPAT2RoomR.EErrorCodes.FileCreationFailed;
                return false;
            }
        }
        /// <summary>
        /// Writes one schedule line for a timer and one of its actions: minute, hour, day, month,
        /// day of week, year, quoted command, event name. "*" marks a field as unrestricted. It
        /// returns the GetMacroString result, or false for an unknown event type.
        /// </summary>
        private bool WriteTimedEventLine(FileStream fs, CTimedEvent evt, CEventAction robj, ref EPAT2RoomR.EErrorCodes error)
        {
            string line = String.Empty;
            bool ok;
            //start and end date..
            DateTime startTime = GetDate(evt.StartDate, evt.StartTime);
            DateTime endTime = GetDate(evt.EndDate, evt.EndTime);
            string command = String.Empty;
            //need to grab the command seperatly and then concatinate the small predicate to it
            ok = GetMacroString(GetCommandFromByteArray(robj.EventCommand.Cmd), ref command, ref error, false);

            // Only leading and trailing CR/LF are removed, then the text is wrapped in double
            // quotes. For example, ABC followed by CR LF becomes "ABC" with its quotes.
            command = EPPT2RoomRCommon.MyFormat("\"{0}\"", command.Trim('\r', '\n'));

            switch ((EScheduledEventType)evt.EventType)
            {
                case EScheduledEventType.EspOneTime:
                    //M HOUR DAY MONTH DOW YEAR COMMAND COMMENT  
                    line = EPPT2RoomRCommon.MyFormat("{0},{1},{2},{3},{4},{5},{6},{7}", startTime.Minute, startTime.Hour, startTime.Day, startTime.Month, (int)startTime.DayOfWeek, startTime.Year, command, evt.Name);
                    break;
                case EScheduledEventType.AnnualOneTime:
                    //M HOUR DAY MONTH DOW YEAR COMMAND COMMENT 
                    if (evt.EndDate == String.Empty)
                    {
                        line = EPPT2RoomRCommon.MyFormat("{0},{1},{2},{3},{4},{5},{6},{7}", startTime.Minute, startTime.Hour, "*", "*", "*", "*", command, evt.Name);
                    }
                    else
                    {
                        string days = GetDays(startTime, endTime);
                        string months = GetMonths(startTime, endTime);
                        string years = GetYears(startTime, endTime);
                        line = EPPT2RoomRCommon.MyFormat("{0},{1},{2},{3},{4},{5},{6},{7}", startTime.Minute, startTime.Hour, days, months, "*", years, command, evt.Name);
                    }
                    break;
                case EScheduledEventType.DailyOneTime:
                    //M HOUR DAY MONTH DOW YEAR COMMAND COMMENT 
                    string dayOfWeek = GetDaysOfWeek(evt.WeekdayRecurrence);
                    // The day-of-week field always comes from WeekdayRecurrence. Without an end
                    // date, day, month and year are "*". With one, they are derived from the date
                    // span.
                    if (evt.EndDate == String.Empty)
                    {
                        line = EPPT2RoomRCommon.MyFormat("{0},{1},{2},{3},{4},{5},{6},{7}",
                                                    startTime.Minute, startTime.Hour, "*", "*", dayOfWeek, "*", command, evt.Name);
                    }
                    else
                    {
                        string days = GetDays(startTime, endTime);
                        string months = GetMonths(startTime, endTime);
                        string years = GetYears(startTime, endTime);
                        line = EPPT2RoomRCommon.MyFormat("{0},{1},{2},{3},{4},{5},{6},{7}", startTime.Minute, startTime.Hour, days, months,
                                                    dayOfWeek, years, command, evt.Name);
                    }
                    break;
                case EScheduledEventType.MonthlyOneTime:
                    //M HOUR DAY MONTH DOW YEAR COMMAND COMMENT 
                    dayOfWeek = GetDaysOfWeek(evt.WeekdayRecurrence);
                    // The day-of-month field comes from the recurrence type together with the
                    // start day.
                    string dayOfMonth = GetDaysRange(evt.MonthlyRecurrenceType, startTime.Day);
                    if (evt.EndDate == String.Empty)
                    {
                        line = EPPT2RoomRCommon.MyFormat("{0},{1},{2},{3},{4},{5},{6},{7}", startTime.Minute, startTime.Hour, dayOfMonth, "*", dayOfWeek, "*",
                                                    command, evt.Name);
                    }
                    else
                    {
                        string months = GetMonths(startTime, endTime);
                        string years = GetYears(startTime, endTime);
                        // With an end date and recurrence type 5, the day-of-week field is "*"
                        // instead of dayOfWeek. Without an end date, dayOfWeek is used whatever
                        // the type.
                        if (evt.MonthlyRecurrenceType == 5)
                        {
                            line = EPPT2RoomRCommon.MyFormat("{0},{1},{2},{3},{4},{5},{6},{7}", startTime.Minute, startTime.Hour, dayOfMonth, months, "*",
                                                        years, command, evt.Name);
                        }
                        else
                        {
                            line = EPPT2RoomRCommon.MyFormat("{0},{1},{2},{3},{4},{5},{6},{7}", startTime.Minute, startTime.Hour, dayOfMonth, months,
                                                        dayOfWeek, years, command, evt.Name);
                        }
                    }
                    break;
                default:
                    // An unknown event type sets ConversionFailed. line stays empty, and that
                    // empty string is still passed to WriteToFile below.
                    ok = false;
                    error = EPAT2RoomR.EErrorCodes.ConversionFailed;
                    break;
            }
            WriteToFile(fs, line, true);
            return ok;
        }
        /// <summary>
        /// Writes the timers table. There is one line for each pairing of a timer with an action
        /// whose EventID equals the timer's ID, found by scanning every list in _TimerActions.
        /// </summary>
        private bool WriteTimedEvents(ref EPAT2RoomR.EErrorCodes error)
        {
            // error is cleared before writing. ConversionFailed set by WriteTimedEventLine then
            // reaches the caller only through error, unless FinishFile changes it.
            error = EPAT2RoomR.EErrorCodes.None;
            FileStream fs = CreateFile(_TimersFileName, ".txt", _TimersHeader, _TimersTableStart, _TimersTableHeader);
            if (fs != null)
            {
                foreach (KeyValuePair<uint, CTimedEvent> evt in _Timers)
                {
                    foreach (KeyValuePair<string, List<CEventAction>> timerAction in _TimerActions)
                    {
                        foreach (CEventAction robj in timerAction.Value)
                        {
                            // A timer with three matching actions yields three lines. A timer with
                            // none yields no line at all.
                            if (evt.Value.ID == robj.EventID)
                            {
                                // The bool result is ignored, so a line that fails still lets the
                                // remaining timers be written.
                                WriteTimedEventLine(fs, evt.Value, robj, ref error);
                            }
                        }
                    }
                }
                return FinishFile(fs, _TimersTableEnd, ref error);
            }
            else
            {
                error = EPAT2RoomR.EErrorCodes.FileCreationFailed;
                return false;
            }
        }
        /// <summary>
        /// Writes one row per device in VTable: model, serial number, GLink order, object ID,
        /// configured name and version. When VTable is null, the file still gets its header and end
        /// but no rows.
        /// </summary>
        private bool WriteVBoxTableToFile(ref EPAT2RoomR.EErrorCodes error)
        {
            FileStream fs = CreateFile(_VBoxName, ".txt", _VBoxHeader, _VBoxTableStart, _VBoxTableHeader);
            if (fs != null)
            {
                if (VTable != null)
                {
                    foreach (CVTableDevice vbox in VTable.VTableDevice)
                    {
                        string deviceName = string.Empty;
                        // The configured name is found by serial number, and the first match wins.
                        // An unmatched device keeps an empty name field.
                        foreach (KeyValuePair<uint, CVTableDevice> dev in _Vtabledevs)
                        {
                            if (dev.Value.SerialNumber == vbox.SerialNumber)
                            {
                                deviceName = dev.Value.Name;
                                break;
                            }
                        }
                        string line = EPPT2RoomRCommon.MyFormat("{0},{1},{2},{3},{4},{5}", GetEPABoxModelFromRoomr(vbox.IDNode.Type), vbox.SerialNumber, vbox.GLinkOrder
                                                            , vbox.IDNode.ObjectID, deviceName, vbox.Version);
                        WriteToFile(fs, line, true);
                    }
                }
                return FinishFile(fs, _VBoxTableEnd, ref error);
            }
            else
            {
                error = EPAT2RoomR.EErrorCodes.FileCreationFailed;
                return false;
            }
        }
        /// <summary>
        /// Writes the VoIP dial plan file, but only when at least one device property's first
        /// IDNode type is a VoIP type. Otherwise no file is created, error is left untouched and
        /// the result is true.
        /// </summary>
        private bool WriteVoipDialplanToFile(ref EPAT2RoomR.EErrorCodes error)
        {
            bool ok = true;
            bool b_Write = false;
            //if we have any voip devices then we need to make a voip file, if not no file is made
            foreach (CTimpDeviceProps prop in Kernel.TimpDevicePropObjs)
            {
                if (E2RCommon.IsVoipDevice(prop.LocationID.IDNode[0].Type))
                {
                    b_Write = true;
                    break;
                }
            }
            if (b_Write)
            {
                // The table header is passed as the literal "SETTINGS{0}". What fills {0} depends
                // on CreateFile.
                FileStream fs = CreateFile(_VoipDialplanFileName, ".txt", _VoipDialplanHeader, _VoipDialplanTableStart, "SETTINGS{0}");
                if (fs != null)
                {
                    // The file holds a single line: the first non-empty DialPlan among all device
                    // properties, VoIP or not, or _VoipDialplanDefault if every one is empty.
                    string line = _VoipDialplanDefault;
                    //we write the base if it has it
                    foreach (CTimpDeviceProps prop in Kernel.TimpDevicePropObjs)
                    {
                        //we only write if the baseDialPlan comes back non blank
                        if (prop.VoipBase.DialPlan != String.Empty)
                        {
                            line = prop.VoipBase.DialPlan;
                            break;
                        }
                    }
                    WriteToFile(fs, line, true);
                    return FinishFile(fs, _VoipDialplanTableEnd, ref error);
                }
                else
                {
                    error = EPAT2RoomR.EErrorCodes.FileCreationFailed;
                    return false;
                }
            }
            return ok;
        }
        /// <summary>
        /// Writes the VoIP media settings under the same VoIP check as the dial plan. The codec
        /// priority string and the DTMF payload value decide which fixed blocks are included. A
        /// zero payload removes G722 from the priority list, drops G722 lines from the second block
        /// and skips the third block entirely.
        /// </summary>
        private bool WriteVoipMediaToFile(ref EPAT2RoomR.EErrorCodes error)
        {
            bool ok = true;
            bool b_Write = false;
            //if we have any voip devices then we need to make a voip file, if not no file is made
            foreach (CTimpDeviceProps prop in Kernel.TimpDevicePropObjs)
            {
                if (E2RCommon.IsVoipDevice(prop.LocationID.IDNode[0].Type))
                {
                    b_Write = true;
                    break;
                }
            }
            if (b_Write)
            {
                FileStream fs = CreateFile(_VoipMediaFileName, ".txt", _VoipMediaHeader, _VoipMediaTableStart, "SETTINGS{0}");
                if (fs != null)
                {
                    for (int i = 0; i < _VoipMediaRequired1.Length; i++)
                    {
                        WriteToFile(fs, _VoipMediaRequired1[i], true);
                    }
                    // One slot per priority position: 9 marks G722, 8 A-law and 0 µ-law. Each
                    // priority must be 1 to 3, or the indexing throws. Slots never assigned stay
                    // 0, so an empty _VoipBases gives "0 0 0".
                    byte[] priorityTable = new byte[3];
                    ushort ateff = 0;
                    // With several VoIP bases, later entries overwrite earlier slots and the
                    // payload, so the last one enumerated decides.
                    foreach (KeyValuePair<uint, CVoipBase> voipBase in _VoipBases)
                    {
                        ateff = voipBase.Value.DtmfRelayDynamicPayload;
                        priorityTable[voipBase.Value.Codec722Priority - 1] = 9;
                        priorityTable[voipBase.Value.CodecALawPriority - 1] = 8;
                        priorityTable[voipBase.Value.CodecULawPriority - 1] = 0;
                    }
                    // For example, G722 priority 1, A-law 2 and µ-law 3 give "9 8 0".
                    string priorityString = EPPT2RoomRCommon.MyFormat("{0} {1} {2}", priorityTable[0], priorityTable[1], priorityTable[2]);

                    foreach (KeyValuePair<uint, CVoipSettings> set in _VoipSettings)
                    {
                        // A single settings entry whose DTMF relay mode is not 3 forces the
                        // payload to 0, whatever the VoIP bases hold.
                        if (set.Value.VoipSettingsSYSTEM.SYSTEM_DTMF_RELAY != 3)
                        {
                            ateff = 0;
                        }
                    }

                    if (ateff == 0)
                    {
                        // Removes every 9 (the G722 marker), collapses the resulting double space
                        // and trims. "9 8 0" becomes "8 0", and "8 9 0" also becomes "8 0".
                        priorityString = priorityString.Replace("9", "").Replace("  ", " ").Trim();
                        WriteToFile(fs, EPPT2RoomRCommon.MyFormat(_VoipMediaCustom1, priorityString, string.Empty), true);
                    }
                    else
                    {
                        WriteToFile(fs, EPPT2RoomRCommon.MyFormat(_VoipMediaCustom1, priorityString, ateff), true);
                    }
                    for (int i = 0; i < _VoipMediaRequired2.Length; i++)
                    {
                        // Lines mentioning G722 are kept only when the payload is non-zero,
                        // matching the priority string above.
                        if (ateff != 0 || !_VoipMediaRequired2[i].Contains("G722"))
                        {
                            WriteToFile(fs, _VoipMediaRequired2[i], true);
                        }
                    }
                    // This block is written only with a non-zero payload, with the payload
                    // formatted into each line.
                    if (ateff != 0)
                    {
                        for (int i = 0; i < _VoipMediaRequired3.Length; i++)
                        {
                            WriteToFile(fs, EPPT2RoomRCommon.MyFormat(_VoipMediaRequired3[i], ateff), true);
                        }
                    }
                    for (int i = 0; i < _VoipMediaRequired4.Length; i++)
                    {
                        WriteToFile(fs, _VoipMediaRequired4[i], true);
                    }
                    return FinishFile(fs, _VoipMediaTableEnd, ref error);
                }
                else
                {
                    error = EPAT2RoomR.EErrorCodes.FileCreationFailed;
                    return false;
                }
            }
            return ok;
        }
    }
}
