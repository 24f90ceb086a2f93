/*
 * Writes the stack macro table, the timer schedule, the box table and the VoIP dial-plan, media,
 * settings and Skype settings files for the converter. Every writer follows the same pattern:
 * CreateFile opens a stream and writes the header, table start and column header, rows go in
 * through WriteToFile or MassageMacroStringAndWrite, and FinishFile writes the table end and
 * yields the result. If CreateFile returns null, the writer returns false with FileCreationFailed.
 * Row data comes from converter fields filled earlier, such as _StackInfo, _Timers, _TimerActions,
 * _VoipBases and _VoipSettings, so those must already be populated when these methods run.
 */
using Common;
using static CyviVia.EPAT2RoomR;
using ZenteZo;
using ICSharpCode.SharpZipLib.Zip;
using RmrProtocol_V10;
using System;
using System.Collections.Generic;
using System.IO;

namespace CyviVia
{
    internal partial class RoomRConverter
    {
        /// <summary>
        /// Builds the stack macro file by asking _StackInfo for one macro string per table, in a
        /// fixed order, and writing each one. The (group, item) number pairs select the table.
        /// isHuddleStack swaps the display and AV device tables for the single DEVHUDDLE table.
        /// Returns the FinishFile result, or false with FileCreationFailed when the file cannot be
        /// created.
        /// </summary>
        private bool WriteStackToFile(ref EErrorCodes error, bool isHuddleStack)
        {
            bool ret;

            // The file is named after the stack's location site name, with every match of
            // _RemoveIllegalCommas removed. The extension argument is an empty string, unlike the
            // ".txt" used by the other writers here.
            FileStream fs = CreateFile(
                _RemoveIllegalCommas.Replace(_StackInfo.StackDevLOCATION.LOCATION_SITE_NAME, ""),
                "",
                _MacroHeader,
                _MacroTableStart,
                _MacroTableHeader);

            // A null stream means creation failed, and nothing else is written.
            if (fs != null)
            {
                string inputLine = string.Empty;
                // The stack prefix is passed as the first argument to every GetEPAMacroString call
                // below.
                string prefix = EPPT2RoomRCommon.MyFormat("{0}", _StackPrefix);

                // In order.
                _StackInfo.GetEPAMacroString(prefix, 1, 2, ref inputLine); // DEVSYSTEM
                MassageMacroStringAndWrite(inputLine, fs);

                _StackInfo.GetEPAMacroString(prefix, 1, 4, ref inputLine); // DEVNETWORK
                MassageMacroStringAndWrite(inputLine, fs);

                _StackInfo.GetEPAMacroString(prefix, 1, 3, ref inputLine); // DEVLOCATION
                MassageMacroStringAndWrite(inputLine, fs);

                _StackInfo.GetEPAMacroString(prefix, 1, 5, ref inputLine); // DEVUSERINTERFACE
                MassageMacroStringAndWrite(inputLine, fs);

                // DEVSYSTEM.SYSTEM_CHAN_NUMBER_EXTEND is not populated until
                // after DEVUSERINTERFACE is converted.  And this, order needs
                // to be prior to DEVSYSTEMX
                _StackInfo.StackDevSYSTEM.SYSTEM_CHAN_NUMBER_EXTEND = 0;

                // Written only after SYSTEM_CHAN_NUMBER_EXTEND has been zeroed, so this table is
                // produced with that value at 0. The DEVSYSTEM line written earlier was produced
                // before the reset.
                _StackInfo.GetEPAMacroString(prefix, 1, 6, ref inputLine); // DEVSYSTEMX
                MassageMacroStringAndWrite(inputLine, fs);

                _StackInfo.GetEPAMacroString(prefix, 2, 2, ref inputLine); // ASSOCLOCATION
                MassageMacroStringAndWrite(inputLine, fs);

                _StackInfo.GetEPAMacroString(prefix, 2, 1, ref inputLine); // ASSOCBULBOUTPUT
                MassageMacroStringAndWrite(inputLine, fs);

                _StackInfo.GetEPAMacroString(prefix, 5, 1, ref inputLine); // DEVCARDS
                MassageMacroStringAndWrite(inputLine, fs);

                _StackInfo.GetEPAMacroString(prefix, 5, 2, ref inputLine); // DEVTRANSPORT
                MassageMacroStringAndWrite(inputLine, fs);

                _StackInfo.GetEPAMacroString(prefix, 5, 3, ref inputLine); // DEVROUTER
                MassageMacroStringAndWrite(inputLine, fs);

                _StackInfo.GetEPAMacroString(prefix, 5, 4, ref inputLine); // DEVCOMPCTRL
                MassageMacroStringAndWrite(inputLine, fs);

                _StackInfo.GetEPAMacroString(prefix, 5, 5, ref inputLine); // DEVHARDMIXER
                MassageMacroStringAndWrite(inputLine, fs);

                // A huddle stack gets DEVHUDDLE here and skips the whole display-to-audio-mixer
                // block below. The two conditions are exact opposites, so exactly one of the two
                // blocks runs.
                if (isHuddleStack)
                {
                    _StackInfo.GetEPAMacroString(prefix, 5, 6, ref inputLine); // DEVHUDDLE
                    MassageMacroStringAndWrite(inputLine, fs);
                }

                // Only non-huddle stacks get the seven tables from DEVDISPLAY through
                // DEVAUDIOMIXER (group 6, items 1 to 7).
                if (!isHuddleStack)
                {
                    _StackInfo.GetEPAMacroString(prefix, 6, 1, ref inputLine); // DEVDISPLAY
                    MassageMacroStringAndWrite(inputLine, fs);

                    _StackInfo.GetEPAMacroString(prefix, 6, 2, ref inputLine); // DEVSERIAL
                    MassageMacroStringAndWrite(inputLine, fs);

                    _StackInfo.GetEPAMacroString(prefix, 6, 3, ref inputLine); // DEVCAMERA
                    MassageMacroStringAndWrite(inputLine, fs);

                    _StackInfo.GetEPAMacroString(prefix, 6, 4, ref inputLine); // DEVSWITCHER
                    MassageMacroStringAndWrite(inputLine, fs);

                    _StackInfo.GetEPAMacroString(prefix, 6, 5, ref inputLine); // DEVTV
                    MassageMacroStringAndWrite(inputLine, fs);

                    _StackInfo.GetEPAMacroString(prefix, 6, 6, ref inputLine); // DEVAUDIOSOURCE
                    MassageMacroStringAndWrite(inputLine, fs);

                    _StackInfo.GetEPAMacroString(prefix, 6, 7, ref inputLine); // DEVAUDIOMIXER
                    MassageMacroStringAndWrite(inputLine, fs);
                }

                // From DEVCODEC onward, every table is written for both stack kinds.
                _StackInfo.GetEPAMacroString(prefix, 6, 8, ref inputLine); // DEVCODEC
                MassageMacroStringAndWrite(inputLine, fs);

                _StackInfo.GetEPAMacroString(prefix, 7, 1, ref inputLine); // DEVIR
                MassageMacroStringAndWrite(inputLine, fs);

                _StackInfo.GetEPAMacroString(prefix, 7, 2, ref inputLine); // DEVSNAPSHOT
                MassageMacroStringAndWrite(inputLine, fs);

                _StackInfo.GetEPAMacroString(prefix, 8, 1, ref inputLine); // DEVPROCARRAY
                MassageMacroStringAndWrite(inputLine, fs);

                _StackInfo.GetEPAMacroString(prefix, 8, 2, ref inputLine); // DEVPROCCTRL
                MassageMacroStringAndWrite(inputLine, fs);

                _StackInfo.GetEPAMacroString(prefix, 8, 3, ref inputLine); // DEVSHADEPROCSSR
                MassageMacroStringAndWrite(inputLine, fs);

                _StackInfo.GetEPAMacroString(prefix, 9, 1, ref inputLine); // INTERFACELIGHT
                MassageMacroStringAndWrite(inputLine, fs);

                _StackInfo.GetEPAMacroString(prefix, 9, 2, ref inputLine); // INTERFACEIO
                MassageMacroStringAndWrite(inputLine, fs);

                _StackInfo.GetEPAMacroString(prefix, 10, 1, ref inputLine); // ARRAYSENSOR
                MassageMacroStringAndWrite(inputLine, fs);

                _StackInfo.GetEPAMacroString(prefix, 10, 2, ref inputLine); // ARRAYPRIMAXON
                MassageMacroStringAndWrite(inputLine, fs);

                _StackInfo.GetEPAMacroString(prefix, 10, 3, ref inputLine); // ARRAYPHDRG18
                MassageMacroStringAndWrite(inputLine, fs);

                _StackInfo.GetEPAMacroString(prefix, 10, 4, ref inputLine); // ARRAYPHDRG24
                MassageMacroStringAndWrite(inputLine, fs);

                // FinishFile writes the table end and closes out the file. Its return value and
                // any error it sets become this method's result.
                ret = FinishFile(fs, _MacroTableEnd, ref error);
            }
            else
            {
                // The file-creation failure is reported through both the return value and the
                // error code.
                ret = false;
                error = EErrorCodes.FileCreationFailed;
            }

            return ret;
        }

        /// <summary>
        /// Turns one timed event and one action into a single comma-separated schedule row. The
        /// fields are minute, hour, day, month, day-of-week, year, quoted command and event name,
        /// and "*" means any value. The return value is GetMacroString's result, or false for an
        /// unknown event type. The row is still written in every case.
        /// </summary>
        private bool WriteTimedEventLine(FileStream fs, CTimedEvent evt, CEventAction robj, ref EErrorCodes error)
        {
            bool ret;
            string temp = string.Empty;
            string days;
            string months;
            string years;
            string daysOfWeek;

            // Start and end are built from the event's separate date and time strings. The end
            // value is used only when EndDate is non-empty.
            DateTime start = GetDate(evt.StartDate, evt.StartTime);
            DateTime end = GetDate(evt.EndDate, evt.EndTime);

            string cmd = string.Empty;
            // The action's command bytes are decoded and converted to a macro string. A failure
            // here makes ret false, but the row is still built and written.
            ret = GetMacroString(GetCommandFromByteArray(robj.EventCommand.Cmd), ref cmd, ref error, false);
            // Leading and trailing CR and LF characters are stripped, then the command is wrapped
            // in double quotes. For example, "LIGHT ON\r\n" becomes "\"LIGHT ON\"".
            cmd = EPPT2RoomRCommon.MyFormat("\"{0}\"", cmd.Trim(new char[] { '\r', '\n' }));

            // The event type is cast to the scheduled-event enum, so any value outside the four
            // cases below falls to the default branch.
            switch ((Utahsystem.EScheduledEventType)evt.EventType)
            {
                // A one-time event pins every field to the start moment. The day-of-week is the
                // integer form of DayOfWeek, where Sunday is 0 and Saturday is 6. A start at 14:30
                // on a Tuesday gives "30,14,<day>,<month>,2,<year>,...".
                case Utahsystem.EScheduledEventType.SCHEDULED_EVENT_ONCE:
                    {
                        temp = EPPT2RoomRCommon.MyFormat(
                            "{0},{1},{2},{3},{4},{5},{6},{7}",
                            start.Minute,
                            start.Hour,
                            start.Day,
                            start.Month,
                            (int)start.DayOfWeek,
                            start.Year,
                            cmd,
                            evt.Name);
                    }
                    break;

                case Utahsystem.EScheduledEventType.SCHEDULED_EVENT_DAILY:
                    {
                        // An empty EndDate means the event repeats forever. Only minute and hour
                        // are fixed, so 08:05 gives "5,8,*,*,*,*,\"cmd\",name".
                        if (evt.EndDate == string.Empty)
                        {
                            temp = EPPT2RoomRCommon.MyFormat(
                            "{0},{1},{2},{3},{4},{5},{6},{7}",
                            start.Minute,
                            start.Hour,
                            "*", // Any day.
                            "*", // Any month.
                            "*", // Any day-of-week.
                            "*", // Any year.
                            cmd,
                            evt.Name);
                        }
                        else
                        {
                            // With an end date, the day, month and year fields are narrowed to the
                            // start-to-end span by the Get helpers, and day-of-week stays "*".
                            days = GetDays(start, end);
                            months = GetMonths(start, end);
                            years = GetYears(start, end);

                            temp = EPPT2RoomRCommon.MyFormat(
                                "{0},{1},{2},{3},{4},{5},{6},{7}",
                                start.Minute,
                                start.Hour,
                                days,
                                months,
                                "*", // Any day-of-week.
                                years,
                                cmd,
                                evt.Name);
                        }
                    }
                    break;

                case Utahsystem.EScheduledEventType.SCHEDULED_EVENT_WEEKLY:
                    {
                        // The weekday mask comes from WeekdayRecurrence. The weekly branches
                        // differ from the daily ones only in putting this string in the
                        // day-of-week field instead of "*".
                        daysOfWeek = GetDaysOfWeek(evt.WeekdayRecurrence);
                        if (evt.EndDate == string.Empty)
                        {
                            temp = EPPT2RoomRCommon.MyFormat(
                                "{0},{1},{2},{3},{4},{5},{6},{7}",
                                start.Minute,
                                start.Hour,
                                "*", // Any day.
                                "*", // Any month.
                                daysOfWeek,
                                "*", // Any year.
                                cmd,
                                evt.Name);
                        }
                        else
                        {
                            days = GetDays(start, end);
                            months = GetMonths(start, end);
                            years = GetYears(start, end);

                            temp = EPPT2RoomRCommon.MyFormat(
                                "{0},{1},{2},{3},{4},{5},{6},{7}",
                                start.Minute,
                                start.Hour,
                                days,
                                months,
                                daysOfWeek,
                                years,
                                cmd,
                                evt.Name);
                        }
                    }
                    break;

                case Utahsystem.EScheduledEventType.SCHEDULED_EVENT_MONTHLY:
                    {
                        // Both weekday and day strings are computed up front. GetDaysRange gets
                        // the recurrence type and the start day of the month.
                        daysOfWeek = GetDaysOfWeek(evt.WeekdayRecurrence);
                        days = GetDaysRange(evt.MonthlyRecurrenceType, start.Day);

                        // For an open-ended monthly event, a MONTHLY_DAY recurrence leaves
                        // day-of-week as "*". Any other recurrence type puts the weekday mask
                        // there.
                        if (evt.EndDate == string.Empty)
                        {
                            temp = EPPT2RoomRCommon.MyFormat(
                                "{0},{1},{2},{3},{4},{5},{6},{7}",
                                start.Minute,
                                start.Hour,
                                days,
                                "*", // Any month.
                                evt.MonthlyRecurrenceType == (int)Utahsystem.EMonthlyRecurrenceType.SCHEDULED_EVENT_MONTHLY_DAY ? "*" : daysOfWeek,
                                "*", // Any year.
                                cmd,
                                evt.Name);
                        }
                        else
                        {
                            months = GetMonths(start, end);
                            years = GetYears(start, end);

                            // Special logic.
                            if (evt.MonthlyRecurrenceType == (int)Utahsystem.EMonthlyRecurrenceType.SCHEDULED_EVENT_MONTHLY_DAY)
                            {
                                temp = EPPT2RoomRCommon.MyFormat(
                                       "{0},{1},{2},{3},{4},{5},{6},{7}",
                                       start.Minute,
                                       start.Hour,
                                       days,
                                       months,
                                       "*", // Any day-of-week.
                                       years,
                                       cmd,
                                       evt.Name);
                            }
                            else
                            {
                                temp = EPPT2RoomRCommon.MyFormat(
                                        "{0},{1},{2},{3},{4},{5},{6},{7}",
                                        start.Minute,
                                        start.Hour,
                                        days,
                                        months,
                                        daysOfWeek,
                                        years,
                                        cmd,
                                        evt.Name);
                            }
                        }
                    }
                    break;

                // An unrecognised event type fails the conversion. temp keeps its empty initial
                // value, and that value is what the write below receives.
                default:
                    ret = false;
                    error = EErrorCodes.ConversionFailed;
                    break;
            }

            // The write happens for every branch, including after a GetMacroString failure.
            WriteToFile(fs, temp, true);

            return ret;
        }

        /// <summary>
        /// Writes the timers file, with one row per pairing of a timed event and an action whose
        /// EventID equals that event's ID. The result is true only if every row and FinishFile
        /// succeed.
        /// </summary>
        private bool WriteTimedEvents(ref EErrorCodes error)
        {
            // error starts at None, but any WriteTimedEventLine or FinishFile call may overwrite
            // it. After several failures, it holds the last one set.
            error = EErrorCodes.None;

            bool ret = true;

            FileStream fs = CreateFile(
                _TimersFileName,
                ".txt",
                _TimersHeader,
                _TimersTableStart,
                _TimersTableHeader);

            if (fs != null)
            {
                // Every action list is searched for every timer. An event with no matching action
                // produces no row. An event matched by several actions, in one list or across
                // lists, produces one row per match.
                foreach (KeyValuePair<uint, CTimedEvent> tevt in _Timers)
                {
                    foreach (KeyValuePair<string, List<CEventAction>> taction in _TimerActions)
                    {
                        foreach (CEventAction robj in taction.Value)
                        {
                            if (tevt.Value.ID == robj.EventID)
                            {
                                // Any failed line makes ret false, and the result of FinishFile
                                // does not clear it.
                                ret = WriteTimedEventLine(fs, tevt.Value, robj, ref error) && ret;
                            }
                        }
                    }
                }

                // FinishFile runs even after failed rows, so the table is always closed. The &&
                // keeps any earlier false.
                ret = FinishFile(fs, _TimersTableEnd, ref error) && ret;
            }
            else
            {
                ret = false;
                error = EErrorCodes.FileCreationFailed;
            }

            return ret;
        }

        /// <summary>
        /// Writes the box table, with one row per device in VTable.VTableDevice. When VTable is
        /// null, the file holds only its header, table start, column header and table end.
        /// </summary>
        private bool WriteVBoxTableToFile(ref EErrorCodes error)
        {
            bool ret;

            FileStream fs = CreateFile(
                _VBoxName,
                ".txt",
                _VBoxHeader,
                _VBoxTableStart,
                _VBoxTableHeader);

            if (fs != null)
            {
                // VIRTUALSWITCHERMODEL,SERIALNO,GLOBALLINKORDER,GLOBALIDVALUE,FRIENDLYNAME,HARDWAREVERSION

                if (VTable != null)
                {
                    string inputLine;
                    string localFriendlyName;

                    // For each device, the friendly name is looked up by serial number in
                    // _Vtabledevs. The first entry with the same SerialNumber wins, and no match
                    // leaves the name field empty.
                    foreach (CVTableDevice vTableDevice in VTable.VTableDevice)
                    {
                        localFriendlyName = string.Empty;

                        foreach (KeyValuePair<uint, CVTableDevice> vBoxObj in _Vtabledevs)
                        {
                            if (vBoxObj.Value.SerialNumber == vTableDevice.SerialNumber)
                            {
                                localFriendlyName = vBoxObj.Value.Name;
                                break;
                            }
                        }

                        // MODEL,SERIAL,ORDER,GLOBALID,NAME,VERSION
                        inputLine = EPPT2RoomRCommon.MyFormat(
                            "{0},{1},{2},{3},{4},{5}",
                            GetEPABoxModelFromRoomr(vTableDevice.IDNode.Type),
                            vTableDevice.SerialNumber,
                            vTableDevice.GLinkOrder,
                            vTableDevice.IDNode.ObjectID,
                            localFriendlyName,
                            vTableDevice.Version);

                        // The row fields are model (mapped from the IDNode type by
                        // GetEPABoxModelFromRoomr), serial, link order, object ID, friendly name
                        // and version. A device serial 1234, order 2, ID 7, with no name match,
                        // gives "<model>,1234,2,7,,<version>".
                        WriteToFile(fs, inputLine, true);
                    }
                }

                // The table end is written even when VTable is null.
                ret = FinishFile(fs, _VBoxTableEnd, ref error);
            }
            else
            {
                ret = false;
                error = EErrorCodes.FileCreationFailed;
            }

            return ret;
        }

        /// <summary>
        /// Writes the dial-plan file only when at least one device's first IDNode type is a VoIP
        /// type. Otherwise no file is created, true is returned and error is untouched. The file
        /// body is a single dial-plan string.
        /// </summary>
        private bool WriteVoipDialplanToFile(ref EErrorCodes error)
        {
            bool ret = true;
            bool foundVoipBridgeDevice = false;
            string dialPlan = _VoipDialplanDefault;

            // Reads IDNode[0] of every device until the first VoIP match, so each device visited
            // needs at least one IDNode.
            foreach (CTimpDeviceProps props in Kernel.TimpDevicePropObjs)
            {
                if (E2RCommon.IsVoipDevice(props.LocationID.IDNode[0].Type))
                {
                    foundVoipBridgeDevice = true;
                    break;
                }
            }

            // Without any VoIP device, the method skips all file work.
            if (foundVoipBridgeDevice)
            {
                FileStream fs = CreateFile(
                    _VoipDialplanFileName,
                    ".txt",
                    _VoipDialplanHeader,
                    _VoipDialplanTableStart,
                    "SETTINGS{0}");

                if (fs != null)
                {
                    // If no one found any number, use default.
                    dialPlan = _VoipDialplanDefault;

                    // The first device, in collection order, with a non-empty DialPlan supplies
                    // the value, whether or not that device is itself a VoIP device. If none has
                    // one, the default stays.
                    foreach (CTimpDeviceProps props in Kernel.TimpDevicePropObjs)
                    {
                        if (props.VoipBase.DialPlan != string.Empty)
                        {
                            dialPlan = props.VoipBase.DialPlan;
                            break;
                        }
                    }

                    // No static data needed for Dialplan file.
                    WriteToFile(fs, dialPlan, true);

                    // The result and any error come from FinishFile.
                    ret = FinishFile(fs, _VoipDialplanTableEnd, ref error);
                }
                else
                {
                    ret = false;
                    error = EErrorCodes.FileCreationFailed;
                }
            }

            return ret;
        }

        /// <summary>
        /// Writes the VoIP media file when any device's first IDNode type is VoIP. The body is
        /// fixed lines from _VoipMediaRequired1 to _VoipMediaRequired4, plus one custom line built
        /// from codec order and DTMF relay type. A zero relay type drops every G722 line. With no
        /// VoIP device, it returns true without creating a file.
        /// </summary>
        private bool WriteVoipMediaToFile(ref EErrorCodes error)
        {
            bool ret = true;
            bool foundVoipBridgeDevice = false;

            foreach (CTimpDeviceProps props in Kernel.TimpDevicePropObjs)
            {
                if (E2RCommon.IsVoipDevice(props.LocationID.IDNode[0].Type))
                {
                    foundVoipBridgeDevice = true;
                    break;
                }
            }

            if (foundVoipBridgeDevice)
            {
                FileStream fs = CreateFile(
                    _VoipMediaFileName,
                    ".txt",
                    _VoipMediaHeader,
                    _VoipMediaTableStart,
                    "SETTINGS{0}");

                if (fs != null)
                {
                    byte[] codecPriorites;
                    ushort dtmfRelayType;
                    string inputLine;

                    // Not RMR data, write first.
                    for (int i = 0; i < _VoipMediaRequired1.Length; ++i)
                    {
                        WriteToFile(fs, _VoipMediaRequired1[i], true);
                    }

                    // Get these codecs as if RoomR file wrote CREATESUBDEVICE (APP2) but
                    // then use VOIPMEDIA (APP17) to set priorities, anyway.
                    // In APP17, 3rd array element is always 9, and can be ignored.
                    codecPriorites = new byte[3]; // A-Law (0), u-Law (1), G722 (2)
                    // The loop below overwrites the relay type and array slots on every pass, so
                    // with several entries the last one processed decides them. With no entries,
                    // the array stays 0 0 0 and the relay type stays 0.
                    dtmfRelayType = 0; // Default to RFC-2833.
                    foreach (KeyValuePair<uint,CVoipBase> voipBase in _VoipBases)
                    {
                        dtmfRelayType = voipBase.Value.DtmfRelayDynamicPayload;
                        // Each priority is used as a 1-based slot, so it must be 1, 2 or 3, or the
                        // index is out of range. The slot gets the codec's code: 9 for G722, 8 for
                        // A-Law, 0 for u-Law.
                        codecPriorites[voipBase.Value.Codec722Priority - 1] = 9; // G722
                        codecPriorites[voipBase.Value.CodecALawPriority - 1] = 8; // A-Law
                        codecPriorites[voipBase.Value.CodecULawPriority - 1] = 0; // u-Law
                    }

                    // Slots are written in priority order. Priorities G722=2, A-Law=1, u-Law=3
                    // fill the array as [8, 9, 0], giving "8 9 0".
                    inputLine = EPPT2RoomRCommon.MyFormat("{0} {1} {2}", codecPriorites[0], codecPriorites[1], codecPriorites[2]);

                    // DTMF priorities, such that if any device is set for different than RFC-2833 then use that type.
                    // Unify for all devices.
                    foreach (KeyValuePair<uint, CVoipSettings> voipSettings in _VoipSettings)
                    {
                        // Any settings entry whose SYSTEM_DTMF_RELAY is not 3 forces the relay
                        // type to 0. A non-zero value from _VoipBases survives only if every entry
                        // equals 3 or there are no entries.
                        if (voipSettings.Value.VoipSettingsSYSTEM.SYSTEM_DTMF_RELAY != 3)
                        {
                            dtmfRelayType = 0;
                        }
                    }

                    // A zero relay type removes the G722 code from the codec list. "8 9 0" becomes
                    // "8  0", the double space collapses to give "8 0", and the DTMF argument is
                    // empty. Otherwise the full list and the relay type are both passed to
                    // _VoipMediaCustom1.
                    if (dtmfRelayType == 0)
                    {
                        inputLine = inputLine.Replace("9", "").Replace("  ", " ").Trim();
                        WriteToFile(fs, EPPT2RoomRCommon.MyFormat(_VoipMediaCustom1, inputLine, string.Empty), true);
                    }
                    else
                    {
                        WriteToFile(fs, EPPT2RoomRCommon.MyFormat(_VoipMediaCustom1, inputLine, dtmfRelayType), true);
                    }

                    // Lines containing "G722" are written only when the relay type is non-zero.
                    // The other lines are always written.
                    for (int i = 0; i < _VoipMediaRequired2.Length; ++i)
                    {
                        // Default CREATESUBDEVICE includes G722 in APP2 payload type, but if we don't use it
                        // then don't tell the boxes.
                        if (dtmfRelayType != 0 || !_VoipMediaRequired2[i].Contains("G722"))
                        {
                            WriteToFile(fs, _VoipMediaRequired2[i], true);
                        }
                    }

                    // Write G722 if used.
                    if (dtmfRelayType != 0)
                    {
                        // Each line here is a format string that receives the relay type, and all
                        // of them are skipped when it is 0.
                        for (int i = 0; i < _VoipMediaRequired3.Length; ++i)
                        {
                            WriteToFile(fs, EPPT2RoomRCommon.MyFormat(_VoipMediaRequired3[i], dtmfRelayType), true);
                        }
                    }

                    // Write out the rest.
                    for (int i = 0; i < _VoipMediaRequired4.Length; ++i)
                    {
                        WriteToFile(fs, _VoipMediaRequired4[i], true);
                    }

                    // The remaining fixed lines are already written, so FinishFile just closes the
                    // table.
                    ret = FinishFile(fs, _VoipMediaTableEnd, ref error);
                }
                else
                {
                    ret = false;
                    error = EErrorCodes.FileCreationFailed;
                }
            }

            return ret;
        }

        /// <summary>
        /// Writes the VoIP settings file from the first entry of _VoipSettings only. The loop body
        /// ends in break on both paths. An empty collection creates no file and returns true.
        /// </summary>
        private bool WriteVoipSettingsToFile(ref EErrorCodes error)
        {
            bool ret = true;

            // Write a BN for the first VoipSetting only.
            foreach (KeyValuePair<uint, CVoipSettings> voipSetting in _VoipSettings)
            {
                // The file is created inside the loop, so nothing is opened when _VoipSettings has
                // no entries.
                FileStream fs = CreateFile(
                    _VoipSettingsFileName,
                    ".txt",
                    _VoipSettingsHeader,
                    _VoipSettingsTableStart,
                    "BN,PN,PV{0}");

                if (fs != null)
                {
                    string inputLine = string.Empty;
                    // An empty path is passed as the prefix to every GetEPAMacroString call for
                    // these settings. Items 1 to 94 follow in sequence, then 98 and 103.
                    string epath = string.Empty;

                    // These are in order.
                    voipSetting.Value.GetEPAMacroString(epath, 1, 1, ref inputLine);
                    MassageMacroStringAndWrite(inputLine, fs);

                    voipSetting.Value.GetEPAMacroString(epath, 1, 2, ref inputLine);
                    MassageMacroStringAndWrite(inputLine, fs);

                    voipSetting.Value.GetEPAMacroString(epath, 1, 3, ref inputLine);
                    MassageMacroStringAndWrite(inputLine, fs);

                    voipSetting.Value.GetEPAMacroString(epath, 1, 4, ref inputLine);
                    MassageMacroStringAndWrite(inputLine, fs);

                    voipSetting.Value.GetEPAMacroString(epath, 1, 5, ref inputLine);
                    MassageMacroStringAndWrite(inputLine, fs);

                    voipSetting.Value.GetEPAMacroString(epath, 1, 6, ref inputLine);
                    MassageMacroStringAndWrite(inputLine, fs);

                    voipSetting.Value.GetEPAMacroString(epath, 1, 7, ref inputLine);
                    MassageMacroStringAndWrite(inputLine, fs);

                    voipSetting.Value.GetEPAMacroString(epath, 1, 8, ref inputLine);
                    MassageMacroStringAndWrite(inputLine, fs);

                    voipSetting.Value.GetEPAMacroString(epath, 1, 9, ref inputLine);
                    MassageMacroStringAndWrite(inputLine, fs);

                    voipSetting.Value.GetEPAMacroString(epath, 1, 10, ref inputLine);
                    MassageMacroStringAndWrite(inputLine, fs);

                    voipSetting.Value.GetEPAMacroString(epath, 1, 11, ref inputLine);
                    MassageMacroStringAndWrite(inputLine, fs);

                    voipSetting.Value.GetEPAMacroString(epath, 1, 12, ref inputLine);
                    MassageMacroStringAndWrite(inputLine, fs);

                    voipSetting.Value.GetEPAMacroString(epath, 1, 13, ref inputLine);
                    MassageMacroStringAndWrite(inputLine, fs);

                    voipSetting.Value.GetEPAMacroString(epath, 1, 14, ref inputLine);
                    MassageMacroStringAndWrite(inputLine, fs);

                    voipSetting.Value.GetEPAMacroString(epath, 1, 15, ref inputLine);
                    MassageMacroStringAndWrite(inputLine, fs);

                    voipSetting.Value.GetEPAMacroString(epath, 1, 16, ref inputLine);
                    MassageMacroStringAndWrite(inputLine, fs);

                    voipSetting.Value.GetEPAMacroString(epath, 1, 17, ref inputLine);
                    MassageMacroStringAndWrite(inputLine, fs);

                    voipSetting.Value.GetEPAMacroString(epath, 1, 18, ref inputLine);
                    MassageMacroStringAndWrite(inputLine, fs);

                    voipSetting.Value.GetEPAMacroString(epath, 1, 19, ref inputLine);
                    MassageMacroStringAndWrite(inputLine, fs);

                    voipSetting.Value.GetEPAMacroString(epath, 1, 20, ref inputLine);
                    MassageMacroStringAndWrite(inputLine, fs);

                    voipSetting.Value.GetEPAMacroString(epath, 1, 21, ref inputLine);
                    MassageMacroStringAndWrite(inputLine, fs);

                    voipSetting.Value.GetEPAMacroString(epath, 1, 22, ref inputLine);
                    MassageMacroStringAndWrite(inputLine, fs);

                    voipSetting.Value.GetEPAMacroString(epath, 1, 23, ref inputLine);
                    MassageMacroStringAndWrite(inputLine, fs);

                    voipSetting.Value.GetEPAMacroString(epath, 1, 24, ref inputLine);
                    MassageMacroStringAndWrite(inputLine, fs);

                    voipSetting.Value.GetEPAMacroString(epath, 1, 25, ref inputLine);
                    MassageMacroStringAndWrite(inputLine, fs);

                    voipSetting.Value.GetEPAMacroString(epath, 1, 26, ref inputLine);
                    MassageMacroStringAndWrite(inputLine, fs);

                    voipSetting.Value.GetEPAMacroString(epath, 1, 27, ref inputLine);
                    MassageMacroStringAndWrite(inputLine, fs);

                    voipSetting.Value.GetEPAMacroString(epath, 1, 28, ref inputLine);
                    MassageMacroStringAndWrite(inputLine, fs);

                    voipSetting.Value.GetEPAMacroString(epath, 1, 29, ref inputLine);
                    MassageMacroStringAndWrite(inputLine, fs);

                    voipSetting.Value.GetEPAMacroString(epath, 1, 30, ref inputLine);
                    MassageMacroStringAndWrite(inputLine, fs);

                    voipSetting.Value.GetEPAMacroString(epath, 1, 31, ref inputLine);
                    MassageMacroStringAndWrite(inputLine, fs);

                    voipSetting.Value.GetEPAMacroString(epath, 1, 32, ref inputLine);
                    MassageMacroStringAndWrite(inputLine, fs);

                    voipSetting.Value.GetEPAMacroString(epath, 1, 33, ref inputLine);
                    MassageMacroStringAndWrite(inputLine, fs);

                    voipSetting.Value.GetEPAMacroString(epath, 1, 34, ref inputLine);
                    MassageMacroStringAndWrite(inputLine, fs);

                    voipSetting.Value.GetEPAMacroString(epath, 1, 35, ref inputLine);
                    MassageMacroStringAndWrite(inputLine, fs);

                    voipSetting.Value.GetEPAMacroString(epath, 1, 36, ref inputLine);
                    MassageMacroStringAndWrite(inputLine, fs);

                    voipSetting.Value.GetEPAMacroString(epath, 1, 37, ref inputLine);
                    MassageMacroStringAndWrite(inputLine, fs);

                    voipSetting.Value.GetEPAMacroString(epath, 1, 38, ref inputLine);
                    MassageMacroStringAndWrite(inputLine, fs);

                    voipSetting.Value.GetEPAMacroString(epath, 1, 39, ref inputLine);
                    MassageMacroStringAndWrite(inputLine, fs);

                    voipSetting.Value.GetEPAMacroString(epath, 1, 40, ref inputLine);
                    MassageMacroStringAndWrite(inputLine, fs);

                    voipSetting.Value.GetEPAMacroString(epath, 1, 41, ref inputLine);
                    MassageMacroStringAndWrite(inputLine, fs);

                    voipSetting.Value.GetEPAMacroString(epath, 1, 42, ref inputLine);
                    MassageMacroStringAndWrite(inputLine, fs);

                    voipSetting.Value.GetEPAMacroString(epath, 1, 43, ref inputLine);
                    MassageMacroStringAndWrite(inputLine, fs);

                    voipSetting.Value.GetEPAMacroString(epath, 1, 44, ref inputLine);
                    MassageMacroStringAndWrite(inputLine, fs);

                    voipSetting.Value.GetEPAMacroString(epath, 1, 45, ref inputLine);
                    MassageMacroStringAndWrite(inputLine, fs);

                    voipSetting.Value.GetEPAMacroString(epath, 1, 46, ref inputLine);
                    MassageMacroStringAndWrite(inputLine, fs);

                    voipSetting.Value.GetEPAMacroString(epath, 1, 47, ref inputLine);
                    MassageMacroStringAndWrite(inputLine, fs);

                    voipSetting.Value.GetEPAMacroString(epath, 1, 48, ref inputLine);
                    MassageMacroStringAndWrite(inputLine, fs);

                    voipSetting.Value.GetEPAMacroString(epath, 1, 49, ref inputLine);
                    MassageMacroStringAndWrite(inputLine, fs);

                    voipSetting.Value.GetEPAMacroString(epath, 1, 50, ref inputLine);
                    MassageMacroStringAndWrite(inputLine, fs);

                    voipSetting.Value.GetEPAMacroString(epath, 1, 51, ref inputLine);
                    MassageMacroStringAndWrite(inputLine, fs);

                    voipSetting.Value.GetEPAMacroString(epath, 1, 52, ref inputLine);
                    MassageMacroStringAndWrite(inputLine, fs);

                    voipSetting.Value.GetEPAMacroString(epath, 1, 53, ref inputLine);
                    MassageMacroStringAndWrite(inputLine, fs);

                    voipSetting.Value.GetEPAMacroString(epath, 1, 54, ref inputLine);
                    MassageMacroStringAndWrite(inputLine, fs);

                    voipSetting.Value.GetEPAMacroString(epath, 1, 55, ref inputLine);
                    MassageMacroStringAndWrite(inputLine, fs);

                    voipSetting.Value.GetEPAMacroString(epath, 1, 56, ref inputLine);
                    MassageMacroStringAndWrite(inputLine, fs);

                    voipSetting.Value.GetEPAMacroString(epath, 1, 57, ref inputLine);
                    MassageMacroStringAndWrite(inputLine, fs);

                    voipSetting.Value.GetEPAMacroString(epath, 1, 58, ref inputLine);
                    MassageMacroStringAndWrite(inputLine, fs);

                    voipSetting.Value.GetEPAMacroString(epath, 1, 59, ref inputLine);
                    MassageMacroStringAndWrite(inputLine, fs);

                    voipSetting.Value.GetEPAMacroString(epath, 1, 60, ref inputLine);
                    MassageMacroStringAndWrite(inputLine, fs);

                    voipSetting.Value.GetEPAMacroString(epath, 1, 61, ref inputLine);
                    MassageMacroStringAndWrite(inputLine, fs);

                    voipSetting.Value.GetEPAMacroString(epath, 1, 62, ref inputLine);
                    MassageMacroStringAndWrite(inputLine, fs);

                    voipSetting.Value.GetEPAMacroString(epath, 1, 63, ref inputLine);
                    MassageMacroStringAndWrite(inputLine, fs);

                    voipSetting.Value.GetEPAMacroString(epath, 1, 64, ref inputLine);
                    MassageMacroStringAndWrite(inputLine, fs);

                    voipSetting.Value.GetEPAMacroString(epath, 1, 65, ref inputLine);
                    MassageMacroStringAndWrite(inputLine, fs);

                    voipSetting.Value.GetEPAMacroString(epath, 1, 66, ref inputLine);
                    MassageMacroStringAndWrite(inputLine, fs);

                    voipSetting.Value.GetEPAMacroString(epath, 1, 67, ref inputLine);
                    MassageMacroStringAndWrite(inputLine, fs);

                    voipSetting.Value.GetEPAMacroString(epath, 1, 68, ref inputLine);
                    MassageMacroStringAndWrite(inputLine, fs);

                    voipSetting.Value.GetEPAMacroString(epath, 1, 69, ref inputLine);
                    MassageMacroStringAndWrite(inputLine, fs);

                    voipSetting.Value.GetEPAMacroString(epath, 1, 70, ref inputLine);
                    MassageMacroStringAndWrite(inputLine, fs);

                    voipSetting.Value.GetEPAMacroString(epath, 1, 71, ref inputLine);
                    MassageMacroStringAndWrite(inputLine, fs);

                    voipSetting.Value.GetEPAMacroString(epath, 1, 72, ref inputLine);
                    MassageMacroStringAndWrite(inputLine, fs);

                    voipSetting.Value.GetEPAMacroString(epath, 1, 73, ref inputLine);
                    MassageMacroStringAndWrite(inputLine, fs);

                    voipSetting.Value.GetEPAMacroString(epath, 1, 74, ref inputLine);
                    MassageMacroStringAndWrite(inputLine, fs);

                    voipSetting.Value.GetEPAMacroString(epath, 1, 75, ref inputLine);
                    MassageMacroStringAndWrite(inputLine, fs);

                    voipSetting.Value.GetEPAMacroString(epath, 1, 76, ref inputLine);
                    MassageMacroStringAndWrite(inputLine, fs);

                    voipSetting.Value.GetEPAMacroString(epath, 1, 77, ref inputLine);
                    MassageMacroStringAndWrite(inputLine, fs);

                    voipSetting.Value.GetEPAMacroString(epath, 1, 78, ref inputLine);
                    MassageMacroStringAndWrite(inputLine, fs);

                    voipSetting.Value.GetEPAMacroString(epath, 1, 79, ref inputLine);
                    MassageMacroStringAndWrite(inputLine, fs);

                    voipSetting.Value.GetEPAMacroString(epath, 1, 80, ref inputLine);
                    MassageMacroStringAndWrite(inputLine, fs);

                    voipSetting.Value.GetEPAMacroString(epath, 1, 81, ref inputLine);
                    MassageMacroStringAndWrite(inputLine, fs);

                    voipSetting.Value.GetEPAMacroString(epath, 1, 82, ref inputLine);
                    MassageMacroStringAndWrite(inputLine, fs);

                    voipSetting.Value.GetEPAMacroString(epath, 1, 83, ref inputLine);
                    MassageMacroStringAndWrite(inputLine, fs);

                    voipSetting.Value.GetEPAMacroString(epath, 1, 84, ref inputLine);
                    MassageMacroStringAndWrite(inputLine, fs);

                    voipSetting.Value.GetEPAMacroString(epath, 1, 85, ref inputLine);
                    MassageMacroStringAndWrite(inputLine, fs);

                    voipSetting.Value.GetEPAMacroString(epath, 1, 86, ref inputLine);
                    MassageMacroStringAndWrite(inputLine, fs);

                    voipSetting.Value.GetEPAMacroString(epath, 1, 87, ref inputLine);
                    MassageMacroStringAndWrite(inputLine, fs);

                    voipSetting.Value.GetEPAMacroString(epath, 1, 88, ref inputLine);
                    MassageMacroStringAndWrite(inputLine, fs);

                    voipSetting.Value.GetEPAMacroString(epath, 1, 89, ref inputLine);
                    MassageMacroStringAndWrite(inputLine, fs);

                    voipSetting.Value.GetEPAMacroString(epath, 1, 90, ref inputLine);
                    MassageMacroStringAndWrite(inputLine, fs);

                    voipSetting.Value.GetEPAMacroString(epath, 1, 91, ref inputLine);
                    MassageMacroStringAndWrite(inputLine, fs);

                    voipSetting.Value.GetEPAMacroString(epath, 1, 92, ref inputLine);
                    MassageMacroStringAndWrite(inputLine, fs);

                    voipSetting.Value.GetEPAMacroString(epath, 1, 93, ref inputLine);
                    MassageMacroStringAndWrite(inputLine, fs);

                    voipSetting.Value.GetEPAMacroString(epath, 1, 94, ref inputLine);
                    MassageMacroStringAndWrite(inputLine, fs);

                    // Item numbers 95 to 97 and 99 to 102 are not requested, so only items 98 and
                    // 103 follow item 94.
                    voipSetting.Value.GetEPAMacroString(epath, 1, 98, ref inputLine);
                    MassageMacroStringAndWrite(inputLine, fs);

                    voipSetting.Value.GetEPAMacroString(epath, 1, 103, ref inputLine);
                    MassageMacroStringAndWrite(inputLine, fs);

                    // The break ensures only the first settings entry is written, even if more
                    // exist.
                    ret = FinishFile(fs, _VoipSettingsTableEnd, ref error);
                    break;
                }
                else
                {
                    // On creation failure, the loop also stops after the first entry, with false
                    // and FileCreationFailed.
                    ret = false;
                    error = EErrorCodes.FileCreationFailed;
                    break;
                }
            }

            return ret;
        }

        /// <summary>
        /// Writes the Skype settings file from the first entry of _SkypeVoipSettings only, as seven
        /// parameter rows. When the collection is empty, no file is created and the method returns
        /// true.
        /// </summary>
        private bool WriteVoipSkypeSettingsToFile(ref EErrorCodes error)
        {
            bool ret = true;

            // Write a BN for the first setting only.
            foreach (KeyValuePair<uint, CSFBSettings> voipSetting in _SkypeVoipSettings)
            {
                // The column header is the same as the VoIP settings file; only the file name,
                // header and table markers differ.
                FileStream fs = CreateFile(
                    _VoipSkypeSettingsFileName,
                    ".txt",
                    _VoipSkypeSettingsHeader,
                    _VoipSkypeSettingsTableStart,
                    "BN,PN,PV{0}");

                if (fs != null)
                {
                    string inputLine = string.Empty;
                    // As in the VoIP settings writer, the prefix passed to GetEPAMacroString is an
                    // empty string.
                    string epath = string.Empty;

                    // These are in order.
                    voipSetting.Value.GetEPAMacroString(epath, 1, 1, ref inputLine); // EXCHANGEUSERNAME
                    MassageMacroStringAndWrite(inputLine, fs);

                    voipSetting.Value.GetEPAMacroString(epath, 1, 2, ref inputLine); // EXCHANGEPASSWORD
                    MassageMacroStringAndWrite(inputLine, fs);

                    voipSetting.Value.GetEPAMacroString(epath, 1, 3, ref inputLine); // EXCHANGEDOMAIN
                    MassageMacroStringAndWrite(inputLine, fs);

                    voipSetting.Value.GetEPAMacroString(epath, 1, 4, ref inputLine); // EXCHANGESERVERIP
                    MassageMacroStringAndWrite(inputLine, fs);

                    voipSetting.Value.GetEPAMacroString(epath, 1, 5, ref inputLine); // EXCHANGESERVERPORT
                    MassageMacroStringAndWrite(inputLine, fs);

                    voipSetting.Value.GetEPAMacroString(epath, 1, 6, ref inputLine); // SKYPELANGUAGE
                    MassageMacroStringAndWrite(inputLine, fs);

                    voipSetting.Value.GetEPAMacroString(epath, 1, 7, ref inputLine); // SKYPEDISPLAYNAME
                    MassageMacroStringAndWrite(inputLine, fs);

                    // The break after FinishFile means any further Skype settings entries are
                    // ignored.
                    ret = FinishFile(fs, _VoipSkypeSettingsTableEnd, ref error);
                    break;
                }
                else
                {
                    // A creation failure also ends the loop at once and reports
                    // FileCreationFailed.
                    ret = false;
                    error = EErrorCodes.FileCreationFailed;
                    break;
                }
            }

            return ret;
        }
    }
}
