/*
 * Turns the converter's in-memory configuration into a set of text table files: a stack macro
 * table, a timed-event table, a device box table, and VoIP dial plan, media, settings and Skype
 * settings tables. Every writer has the same shape. CreateFile opens a stream and is given a
 * header, table start and table header. Rows go out through WriteToFile or
 * MassageMacroStringAndWrite. FinishFile is then given the table end, and its result becomes the
 * writer's return value. A null stream from CreateFile is reported as a false return with
 * FileCreationFailed in the ref error code. The writers read shared converter state such as
 * _StackInfo, _Timers, _TimerActions, VTable, _VoipBases, _VoipSettings and
 * Kernel.TimpDevicePropObjs, so that state must be filled before any of them runs.
 */
#region Using Directives

using System;
using System.Windows;
using System.IO;
using System.Collections.Generic;
using SellaTia;
using ZalviVio;
using RmrProtocol_V10;
using static SellaTia.EPAT2RoomR;

#endregion

namespace SellaTia
{
    internal partial class RoomRConverter
    {
        
        #region Write

        /// <summary>
        /// Writes the stack table, one macro row for each (group, item) pair requested from
        /// _StackInfo, in the fixed order below. It returns false with FileCreationFailed when
        /// CreateFile gives no stream. Otherwise the result is whatever FinishFile reports.
        /// </summary>
        private bool WriteStackToFile(ref EErrorCodes error)
        {
            bool success = true;
            // The file name starts from the stack's site name with every match of
            // _RemoveIllegalCommas removed, and GetStackFileName then appends "_STACK". The
            // extension argument is empty here, unlike the ".txt" that the other tables pass.
            FileStream fs = CreateFile(
                GetStackFileName(_RemoveIllegalCommas.Replace(_StackInfo.StackDevLOCATION.LOCATION_SITE_NAME,"")),
                "",
                _MacroHeader,
                _MacroTableStart,
                _MacroTableHeader);
            if (fs != null)
            {
                string line = string.Empty;
                // The prefix is _StackPrefix passed through MyFormat with a single "{0}" slot,
                // which gives its string form. That string is handed to every GetEPAMacroString
                // call below.
                string prefix = E2RCommon.MyFormat("{0}", _StackPrefix);

                // Each pair of calls asks _StackInfo for the macro text of one (group, item) pair,
                // storing it in the shared line variable, and then passes that line to
                // MassageMacroStringAndWrite. Every fetch overwrites line, so each write must
                // follow its own fetch. The order is group 1 items 1, 2, 4, 3, then group 2 items
                // 2, 1, then groups 5 to 10. Groups 3 and 4 are never requested. Moving a pair
                // changes the row order in the file.
                _StackInfo.GetEPAMacroString(prefix, 1, 1, ref line);
                MassageMacroStringAndWrite(line, fs);
                _StackInfo.GetEPAMacroString(prefix, 1, 2, ref line);
                MassageMacroStringAndWrite(line, fs);
                _StackInfo.GetEPAMacroString(prefix, 1, 4, ref line);
                MassageMacroStringAndWrite(line, fs);
                _StackInfo.GetEPAMacroString(prefix, 1, 3, ref line);
                MassageMacroStringAndWrite(line, fs);
                _StackInfo.GetEPAMacroString(prefix, 2, 2, ref line);
                MassageMacroStringAndWrite(line, fs);
                _StackInfo.GetEPAMacroString(prefix, 2, 1, ref line);
                MassageMacroStringAndWrite(line, fs);
                // Group 5 is requested in numeric order, items 1 to 5.
                _StackInfo.GetEPAMacroString(prefix, 5, 1, ref line);
                MassageMacroStringAndWrite(line, fs);
                _StackInfo.GetEPAMacroString(prefix, 5, 2, ref line);
                MassageMacroStringAndWrite(line, fs);
                _StackInfo.GetEPAMacroString(prefix, 5, 3, ref line);
                MassageMacroStringAndWrite(line, fs);
                _StackInfo.GetEPAMacroString(prefix, 5, 4, ref line);
                MassageMacroStringAndWrite(line, fs);
                _StackInfo.GetEPAMacroString(prefix, 5, 5, ref line);
                MassageMacroStringAndWrite(line, fs);
                // Group 6 follows in numeric order, items 1 to 8.
                _StackInfo.GetEPAMacroString(prefix, 6, 1, ref line);
                MassageMacroStringAndWrite(line, fs);
                _StackInfo.GetEPAMacroString(prefix, 6, 2, ref line);
                MassageMacroStringAndWrite(line, fs);
                _StackInfo.GetEPAMacroString(prefix, 6, 3, ref line);
                MassageMacroStringAndWrite(line, fs);
                _StackInfo.GetEPAMacroString(prefix, 6, 4, ref line);
                MassageMacroStringAndWrite(line, fs);
                _StackInfo.GetEPAMacroString(prefix, 6, 5, ref line);
                MassageMacroStringAndWrite(line, fs);
                _StackInfo.GetEPAMacroString(prefix, 6, 6, ref line);
                MassageMacroStringAndWrite(line, fs);
                _StackInfo.GetEPAMacroString(prefix, 6, 7, ref line);
                MassageMacroStringAndWrite(line, fs);
                _StackInfo.GetEPAMacroString(prefix, 6, 8, ref line);
                MassageMacroStringAndWrite(line, fs);
                // Groups 7 to 10 close the table, with items 1–2, 1–3, 1–2 and 1–4 in numeric
                // order.
                _StackInfo.GetEPAMacroString(prefix, 7, 1, ref line);
                MassageMacroStringAndWrite(line, fs);
                _StackInfo.GetEPAMacroString(prefix, 7, 2, ref line);
                MassageMacroStringAndWrite(line, fs);
                _StackInfo.GetEPAMacroString(prefix, 8, 1, ref line);
                MassageMacroStringAndWrite(line, fs);
                _StackInfo.GetEPAMacroString(prefix, 8, 2, ref line);
                MassageMacroStringAndWrite(line, fs);
                _StackInfo.GetEPAMacroString(prefix, 8, 3, ref line);
                MassageMacroStringAndWrite(line, fs);
                _StackInfo.GetEPAMacroString(prefix, 9, 1, ref line);
                MassageMacroStringAndWrite(line, fs);
                _StackInfo.GetEPAMacroString(prefix, 9, 2, ref line);
                MassageMacroStringAndWrite(line, fs);
                _StackInfo.GetEPAMacroString(prefix, 10, 1, ref line);
                MassageMacroStringAndWrite(line, fs);
                _StackInfo.GetEPAMacroString(prefix, 10, 2, ref line);
                MassageMacroStringAndWrite(line, fs);
                _StackInfo.GetEPAMacroString(prefix, 10, 3, ref line);
                MassageMacroStringAndWrite(line, fs);
                _StackInfo.GetEPAMacroString(prefix, 10, 4, ref line);
                MassageMacroStringAndWrite(line, fs);

                // FinishFile receives the macro table end, and its result is what this method
                // returns. Any error it sets comes back through error.
                success = FinishFile(fs, _MacroTableEnd, ref error);
            }
            else
            {
                // No stream was opened, so no rows were written, and the caller sees
                // FileCreationFailed.
                success = false;
                error = EErrorCodes.FileCreationFailed;
            }
            return success;
        }

        /// <summary>
        /// Appends "_STACK" to the location name, so "Lobby" becomes "Lobby_STACK". The joined
        /// string is itself the format passed to string.Format, with no arguments. A name without
        /// braces therefore comes back unchanged, while braces in it are read as format syntax.
        /// </summary>
        private string GetStackFileName(string stackLocationName)
        {
            return string.Format(stackLocationName + "_STACK");
        }

        /// <summary>
        /// Builds one comma-separated row for a timed event paired with one of its actions, and
        /// writes it to fs. The row has eight fields in this order: minute, hour, day of month,
        /// month, day of week, year, command and name. Each date field holds a concrete value, a
        /// "*", or a string from GetDays, GetMonths, GetYears, GetDaysOfWeek or GetDaysRange,
        /// depending on the event type and on whether an end date is set. The method returns
        /// GetMacroString's result, or false with ConversionFailed for an unknown event type.
        /// </summary>
        private bool WriteTimedEventLine(FileStream fs, CTimedEvent evt, CEventAction robj, ref EErrorCodes error)
        {
            bool success = true;
            string line = string.Empty;
            string month, day, year;

            // Start and end are each built by GetDate from separate date and time strings. evtEnd
            // is only read on branches where EndDate is not empty.
            DateTime evtStart = GetDate(evt.StartDate, evt.StartTime);
            DateTime evtEnd = GetDate(evt.EndDate, evt.EndTime);

            string eventCommand = string.Empty;
            // The action's command bytes become a command through GetCommandFromByteArray and then
            // macro text through GetMacroString. That call's success flag becomes the method's
            // result unless the default branch below sets it to false.
            success = GetMacroString(GetCommandFromByteArray(robj.EventCommand.Cmd), ref eventCommand, ref error, false);
            // Carriage returns and line feeds are stripped from the two ends only, and the text is
            // wrapped in double quotes so that it forms a single quoted field in the row. Line
            // breaks inside the text are left in place.
            eventCommand = E2RCommon.MyFormat("\"{0}\"", eventCommand.Trim('\r', '\n'));

            // The stored event type is cast to EScheduledEventType. Only ONCE, DAILYALL, WEEKLY
            // and MONTHLY produce fields.
            switch ((EScheduledEventType)evt.EventType)
            {
                // A one-off event puts concrete values in every slot. The weekday slot is the .NET
                // DayOfWeek number, from 0 for Sunday to 6 for Saturday. A start at 14:05 on a
                // Monday gives a row beginning "5,14," followed by the day, the month, 1 and the
                // year.
                case EScheduledEventType.ONCE:
                    line = E2RCommon.MyFormat("{0},{1},{2},{3},{4},{5},{6},{7}",
                                  evtStart.Minute,
                                  evtStart.Hour,
                                  evtStart.Day,
                                  evtStart.Month,
                                  (int)evtStart.DayOfWeek,
                                  evtStart.Year,
                                  eventCommand,
                                  evt.Name);
                    break;
                case EScheduledEventType.DAILYALL:
                    {
                        // With no end date, the event repeats at the start minute and hour with
                        // "*" in the day, month, weekday and year slots. A 14:05 start gives
                        // 5,14,*,*,*,*, then the quoted command and the name.
                        if (evt.EndDate == string.Empty)
                        {
                            line = E2RCommon.MyFormat("{0},{1},{2},{3},{4},{5},{6},{7}",
                                          evtStart.Minute,
                                          evtStart.Hour,
                                          "*",
                                          "*",
                                          "*",
                                          "*",
                                          eventCommand,
                                          evt.Name);
                        }
                        else
                        {
                            // With an end date, the day, month and year slots hold whatever
                            // GetDays, GetMonths and GetYears return for the start–end span. The
                            // weekday slot stays "*".
                            day = GetDays(evtStart, evtEnd);
                            month = GetMonths(evtStart, evtEnd);
                            year = GetYears(evtStart, evtEnd);

                            line = E2RCommon.MyFormat("{0},{1},{2},{3},{4},{5},{6},{7}",
                                          evtStart.Minute,
                                          evtStart.Hour,
                                          day,
                                          month,
                                          "*",
                                          year,
                                          eventCommand,
                                          evt.Name);
                        }

                    }
                    break;
                case EScheduledEventType.WEEKLY:
                    {
                        // In both weekly branches, the weekday slot comes from the event's
                        // WeekdayRecurrence through GetDaysOfWeek.
                        string daysOfWeek = GetDaysOfWeek(evt.WeekdayRecurrence);

                        // With no end date, only minute, hour and weekdays are set, and day, month
                        // and year are "*".
                        if (evt.EndDate == string.Empty)
                        {
                            line = E2RCommon.MyFormat("{0},{1},{2},{3},{4},{5},{6},{7}",
                                          evtStart.Minute,
                                          evtStart.Hour,
                                          "*",
                                          "*",
                                          daysOfWeek,
                                          "*",
                                          eventCommand,
                                          evt.Name);
                        }
                        else
                        {
                            // With an end date, the span fills day, month and year the same way as
                            // in the daily case, and the weekday list is kept.
                            day = GetDays(evtStart, evtEnd);
                            month = GetMonths(evtStart, evtEnd);
                            year = GetYears(evtStart, evtEnd);

                            line = E2RCommon.MyFormat("{0},{1},{2},{3},{4},{5},{6},{7}",
                                          evtStart.Minute,
                                          evtStart.Hour,
                                          day,
                                          month,
                                          daysOfWeek,
                                          year,
                                          eventCommand,
                                          evt.Name);
                        }
                    }
                    break;
                case EScheduledEventType.MONTHLY:
                    {
                        // Monthly events take their weekdays from WeekdayRecurrence. The
                        // day-of-month slot comes from GetDaysRange, given the recurrence type and
                        // the start day. GetDays is not used in this case, so the day slot never
                        // comes from the start–end span.
                        string daysOfWeek = GetDaysOfWeek(evt.WeekdayRecurrence);
                        string daysOfMonth = GetDaysRange(evt.MonthlyRecurrenceType, evtStart.Day);
                        
                        // Without an end date, month and year are "*", and both the day range and
                        // the weekday list are written.
                        if (evt.EndDate == string.Empty)
                        {
                            line = E2RCommon.MyFormat("{0},{1},{2},{3},{4},{5},{6},{7}",
                                          evtStart.Minute,
                                          evtStart.Hour,
                                          daysOfMonth,
                                          "*",
                                          daysOfWeek,
                                          "*",
                                          eventCommand,
                                          evt.Name);
                        }
                        else
                        {
                            // With an end date, only month and year come from the span, and the
                            // day slot keeps daysOfMonth.
                            month = GetMonths(evtStart, evtEnd);
                            year = GetYears(evtStart, evtEnd);

                            // Type 5 puts "*" in the weekday slot while still writing daysOfMonth.
                            // Every other monthly type keeps the weekday list.
                            if (evt.MonthlyRecurrenceType == 5) // specific week day of the month
                            {
                                line = E2RCommon.MyFormat("{0},{1},{2},{3},{4},{5},{6},{7}",
                                              evtStart.Minute,
                                              evtStart.Hour,
                                              daysOfMonth,
                                              month,
                                              "*",
                                              year,
                                              eventCommand,
                                              evt.Name);
                            }
                            else
                            {
                                line = E2RCommon.MyFormat("{0},{1},{2},{3},{4},{5},{6},{7}",
                                              evtStart.Minute,
                                              evtStart.Hour,
                                              daysOfMonth,
                                              month,
                                              daysOfWeek,
                                              year,
                                              eventCommand,
                                              evt.Name);
                            }
                        }
                    }
                    break;
                // Any other type sets the false result and ConversionFailed and leaves line as the
                // empty string it started as.
                default:
                    success = false;
                    error = EErrorCodes.ConversionFailed;
                    break;
            }

            WriteToFile(fs, line, true);
            return success;
        }

        /// <summary>
        /// Writes the timer table. There is one row for each pairing of a timer in _Timers with an
        /// action, in any list of _TimerActions, whose EventID equals the timer's ID. A timer with
        /// no matching action writes nothing, and a timer matching three actions writes three rows.
        /// error starts as None and is changed only by the calls below.
        /// </summary>
        private bool WriteTimedEvents(ref EErrorCodes error)
        {
            bool success = true;
            error = EErrorCodes.None;

            FileStream fs = CreateFile(_TimersFileName, ".txt", _TimersHeader, _TimersTableStart, _TimersTableHeader);

            if (fs != null)
            {
                // Every timer scans every action list, so the work grows with the number of timers
                // times the total number of actions. Rows come out in _Timers enumeration order,
                // then in the order of _TimerActions and of each list.
                foreach (KeyValuePair<uint, CTimedEvent> timer in _Timers)
                {
                    foreach (KeyValuePair<string, List<CEventAction>> taction in _TimerActions)
                    {
                        foreach (CEventAction action in taction.Value)
                        {
                            if (timer.Value.ID == action.EventID)
                            {
                                // The call sits on the left of &&, so it runs for every match even
                                // after an earlier failure. Swapping the operands would skip all
                                // remaining rows once success became false. error keeps the value
                                // from the last call that set it.
                                success = WriteTimedEventLine(fs, timer.Value, action, ref error) && success;
                            }
                        }
                    }
                }

                // FinishFile runs even when a row failed, and its result is combined the same way.
                // The method therefore returns true only when every row and the finish succeeded.
                success = FinishFile(fs, _TimersTableEnd, ref error) && success;
            }
            else
            {
                success = false;
                error = EErrorCodes.FileCreationFailed;
            }
            return success;
        }

        /// <summary>
        /// Writes the box table, one six-field row per device in VTable.VTableDevice: model, serial
        /// number, GLinkOrder, object ID, name and version. When VTable is null, CreateFile and
        /// FinishFile still run, so the table is produced with no rows.
        /// </summary>
        private bool WriteVBoxTableToFile(ref EErrorCodes error)
        {
            bool success = true;
            FileStream fs = CreateFile(_VBoxName, ".txt", _VBoxHeader, _VBoxTableStart, _VBoxTableHeader);

            if (fs != null)
            {
                string line = string.Empty;

                if (VTable != null)
                {
                    foreach (CVTableDevice vdev in VTable.VTableDevice)
                    {
                        string vboxName = string.Empty;
                        // The name comes from the first entry of _Vtabledevs with the same serial
                        // number. With no match it stays empty, and the row is still written with
                        // an empty name field.
                        foreach (KeyValuePair<uint, CVTableDevice> vnames in _Vtabledevs)
                        {
                            if (vnames.Value.SerialNumber == vdev.SerialNumber)
                            {
                                vboxName = vnames.Value.Name;
                                break;
                            }
                        }

                        // The model field is GetEPABoxModelFromRoomr applied to the device node's
                        // type, not a value stored on the device.
                        line = E2RCommon.MyFormat("{0},{1},{2},{3},{4},{5}",
                            GetEPABoxModelFromRoomr(vdev.IDNode.Type),
                            vdev.SerialNumber,
                            vdev.GLinkOrder,
                            vdev.IDNode.ObjectID,
                            vboxName,
                            vdev.Version);

                        WriteToFile(fs, line, true);
                    }
                }

                // FinishFile is reached whether or not VTable was null.
                success = FinishFile(fs, _VBoxTableEnd, ref error);
            }
            else
            {
                success = false;
                error = EErrorCodes.FileCreationFailed;
            }
            return success;
        }

        /// <summary>
        /// Writes the dial plan table only when at least one entry of Kernel.TimpDevicePropObjs has
        /// a VoIP device type on its first location node. Otherwise no file is created, and true is
        /// returned with error unchanged.
        /// </summary>
        private bool WriteVoipDialplanToFile(ref EErrorCodes error)
        {
            bool success = true;
            bool dpwritten = false;

            foreach (CTimpDeviceProps dpcomp in Kernel.TimpDevicePropObjs)
            {
                // Only IDNode[0] is checked, so each entry must have at least one node. The scan
                // stops at the first VoIP match.
                if (IsVoipDevice(dpcomp.LocationID.IDNode[0].Type))
                {
                    dpwritten = true;
                    break;
                }
            }

            if (dpwritten)
            {
                // The table header passed is "SETTINGS{0}", the same one the media table uses.
                FileStream fs = CreateFile(_VoipDialplanFileName, ".txt", _VoipDialplanHeader, _VoipDialplanTableStart, "SETTINGS{0}");

                if (fs != null)
                {
                    // The default dial plan is used unless some entry supplies its own.
                    string dialPlan = _VoipDialplanDefault;

                    // if there are voip bases then use their dialplan if there is one
                    foreach (CTimpDeviceProps propobj in Kernel.TimpDevicePropObjs)
                    {
                        // The first entry with a non-empty DialPlan wins. This loop does not
                        // repeat the VoIP type check above, so it considers every entry in the
                        // list.
                        if (propobj.VoipBase.DialPlan != string.Empty)
                        {
                            dialPlan = propobj.VoipBase.DialPlan;
                            break;
                        }
                    }

                    // The whole plan is written as one piece of text.
                    WriteToFile(fs, dialPlan, true);

                    success = FinishFile(fs, _VoipDialplanTableEnd, ref error);
                }
                else
                {
                    success = false;
                    error = EErrorCodes.FileCreationFailed;
                }
            }
            return success;
        }

        /// <summary>
        /// Writes the media table when any entry in Kernel.TimpDevicePropObjs passes the same
        /// first-node VoIP test as the dial plan writer. Otherwise it returns true without creating
        /// a file. The body is written in this order: the _VoipMediaRequired1 lines, one custom
        /// line built from the codec order and the DTMF relay payload, the _VoipMediaRequired2
        /// lines, the _VoipMediaRequired3 lines only when the payload is non-zero, and the
        /// _VoipMediaRequired4 lines.
        /// </summary>
        private bool WriteVoipMediaToFile(ref EErrorCodes error)
        {
            bool success = true;
            bool mediawritten = false;

            foreach (CTimpDeviceProps mcomp in Kernel.TimpDevicePropObjs)
            {
                if (IsVoipDevice(mcomp.LocationID.IDNode[0].Type))
                {
                    mediawritten = true;
                    break;
                }
            }

            if (mediawritten)
            {

                FileStream fs = CreateFile(_VoipMediaFileName, ".txt", _VoipMediaHeader, _VoipMediaTableStart, "SETTINGS{0}");

                if (fs != null)
                {
                    // The _VoipMediaRequired1 lines are written unchanged, ahead of the codec
                    // line.
                    for (int i = 0; i < _VoipMediaRequired1.Length; i++)
                    {
                        WriteToFile(fs, _VoipMediaRequired1[i], true);
                    }

                    // codecs has three slots, one for each priority from 1 to 3. Each base writes
                    // 9 into the slot of its 722 priority, 8 into its A-law slot and 0 into its
                    // u-law slot. Priorities of 722=1, A-law=2 and u-law=3 give {9, 8, 0}. A
                    // priority outside 1 to 3 puts the index outside the array, which throws
                    // IndexOutOfRangeException.
                    byte[] codecs = new byte[3] { 0, 0, 0 };
                    ushort dtmfrelaypayload = 0;
                    // Every base overwrites the same array and the same payload. With several
                    // bases, the last one enumerated decides the payload and every slot it writes.
                    // With no bases, the array stays {0, 0, 0} and the payload stays 0.
                    foreach (KeyValuePair<uint, CVoipBase> vbasep in _VoipBases)
                    {
                        dtmfrelaypayload = vbasep.Value.DtmfRelayDynamicPayload;

                        codecs[vbasep.Value.Codec722Priority - 1] = 9;
                        codecs[vbasep.Value.CodecALawPriority - 1] = 8;
                        codecs[vbasep.Value.CodecULawPriority - 1] = 0;
                    }

                    // For example, {9, 8, 0} gives "9 8 0" and {8, 9, 0} gives "8 9 0".
                    string allowedCodecs = E2RCommon.MyFormat("{0} {1} {2}", codecs[0], codecs[1], codecs[2]);

                    // determine if voip relay is enabled
                    foreach (KeyValuePair<uint, CVoipSettings> vsett in _VoipSettings)
                    {
                        // Any settings entry whose SYSTEM_DTMF_RELAY is not 3 forces the payload
                        // to 0. A payload is therefore kept only when every entry has 3, or when
                        // there are no entries.
                        if (vsett.Value.VoipSettingsSYSTEM.SYSTEM_DTMF_RELAY != 3)
                        {
                            dtmfrelaypayload = 0;
                        }
                    }

                    if (dtmfrelaypayload == 0)
                    {
                        // With no payload, the 9 is cut from the codec list and the doubled space
                        // is closed up. "9 8 0" becomes " 8 0" and trims to "8 0", while "8 9 0"
                        // becomes "8  0" and then "8 0". The custom format's second slot is then
                        // empty instead of holding the payload.
                        allowedCodecs = allowedCodecs.Replace("9", "").Replace("  ", " ").Trim();
                        WriteToFile(fs, E2RCommon.MyFormat(_VoipMediaCustom1, allowedCodecs, string.Empty), true);
                    }
                    else
                    {
                        // With a payload, the full codec list, including 9 when a base set it, and
                        // the payload fill the custom line's two slots.
                        WriteToFile(fs, E2RCommon.MyFormat(_VoipMediaCustom1, allowedCodecs, dtmfrelaypayload), true);
                    }

                    for (int i = 0; i < _VoipMediaRequired2.Length; i++)
                    {
                        // Lines of _VoipMediaRequired2 that mention G722 are written only when a
                        // payload is set, and every other line is always written.
                        if (dtmfrelaypayload != 0 || _VoipMediaRequired2[i].Contains("G722") == false)
                        {
                            WriteToFile(fs, _VoipMediaRequired2[i], true);
                        }
                    }

                    if (dtmfrelaypayload != 0)
                    {
                        // Each _VoipMediaRequired3 line is formatted with the payload as its
                        // single argument. These lines are written only when the payload is
                        // non-zero.
                        for (int i = 0; i < _VoipMediaRequired3.Length; i++)
                        {
                            WriteToFile(fs, E2RCommon.MyFormat(_VoipMediaRequired3[i], dtmfrelaypayload), true);
                        }
                    }

                    // The _VoipMediaRequired4 lines are written unchanged and last, whatever the
                    // payload.
                    for (int i = 0; i < _VoipMediaRequired4.Length; i++)
                    {
                        WriteToFile(fs, _VoipMediaRequired4[i], true);
                    }

                    success = FinishFile(fs, _VoipMediaTableEnd, ref error);
                }
                else
                {
                    success = false;
                    error = EErrorCodes.FileCreationFailed;
                }
            }
            return success;
        }

        /// <summary>
        /// Writes the VoIP settings table from the first entry of _VoipSettings only. The loop ends
        /// with break after one pass, so later entries are never read. An empty dictionary writes
        /// no file and returns true.
        /// </summary>
        private bool WriteVoipSettingsToFile(ref EErrorCodes error)
        {
            bool success = true;

            foreach (KeyValuePair<uint, CVoipSettings> vsetting in _VoipSettings)
            {
                FileStream fs = CreateFile(_VoipSettingsFileName, ".txt", _VoipSettingsHeader, _VoipSettingsTableStart, "BN,PN,PV{0}");

                if (fs != null)
                {
                    string line = string.Empty;
                    // mask stays empty and goes to every GetEPAMacroString call in place of the
                    // stack writer's prefix.
                    string mask = string.Empty;

                    // Group 1 items 1 to 103 are fetched in numeric order. Each fetch fills the
                    // shared line, which is passed straight to MassageMacroStringAndWrite before
                    // the next fetch overwrites it. Adding an item means adding a fetch-and-write
                    // pair at its position in this sequence.
                    vsetting.Value.GetEPAMacroString(mask, 1, 1, ref line);
                    MassageMacroStringAndWrite(line, fs);
                    vsetting.Value.GetEPAMacroString(mask, 1, 2, ref line);
                    MassageMacroStringAndWrite(line, fs);
                    vsetting.Value.GetEPAMacroString(mask, 1, 3, ref line);
                    MassageMacroStringAndWrite(line, fs);
                    vsetting.Value.GetEPAMacroString(mask, 1, 4, ref line);
                    MassageMacroStringAndWrite(line, fs);
                    vsetting.Value.GetEPAMacroString(mask, 1, 5, ref line);
                    MassageMacroStringAndWrite(line, fs);
                    vsetting.Value.GetEPAMacroString(mask, 1, 6, ref line);
                    MassageMacroStringAndWrite(line, fs);
                    vsetting.Value.GetEPAMacroString(mask, 1, 7, ref line);
                    MassageMacroStringAndWrite(line, fs);
                    vsetting.Value.GetEPAMacroString(mask, 1, 8, ref line);
                    MassageMacroStringAndWrite(line, fs);
                    vsetting.Value.GetEPAMacroString(mask, 1, 9, ref line);
                    MassageMacroStringAndWrite(line, fs);
                    vsetting.Value.GetEPAMacroString(mask, 1, 10, ref line);
                    MassageMacroStringAndWrite(line, fs);
                    vsetting.Value.GetEPAMacroString(mask, 1, 11, ref line);
                    MassageMacroStringAndWrite(line, fs);
                    vsetting.Value.GetEPAMacroString(mask, 1, 12, ref line);
                    MassageMacroStringAndWrite(line, fs);
                    vsetting.Value.GetEPAMacroString(mask, 1, 13, ref line);
                    MassageMacroStringAndWrite(line, fs);
                    vsetting.Value.GetEPAMacroString(mask, 1, 14, ref line);
                    MassageMacroStringAndWrite(line, fs);
                    vsetting.Value.GetEPAMacroString(mask, 1, 15, ref line);
                    MassageMacroStringAndWrite(line, fs);
                    vsetting.Value.GetEPAMacroString(mask, 1, 16, ref line);
                    MassageMacroStringAndWrite(line, fs);
                    vsetting.Value.GetEPAMacroString(mask, 1, 17, ref line);
                    MassageMacroStringAndWrite(line, fs);
                    vsetting.Value.GetEPAMacroString(mask, 1, 18, ref line);
                    MassageMacroStringAndWrite(line, fs);
                    vsetting.Value.GetEPAMacroString(mask, 1, 19, ref line);
                    MassageMacroStringAndWrite(line, fs);
                    vsetting.Value.GetEPAMacroString(mask, 1, 20, ref line);
                    MassageMacroStringAndWrite(line, fs);
                    vsetting.Value.GetEPAMacroString(mask, 1, 21, ref line);
                    MassageMacroStringAndWrite(line, fs);
                    vsetting.Value.GetEPAMacroString(mask, 1, 22, ref line);
                    MassageMacroStringAndWrite(line, fs);
                    vsetting.Value.GetEPAMacroString(mask, 1, 23, ref line);
                    MassageMacroStringAndWrite(line, fs);
                    vsetting.Value.GetEPAMacroString(mask, 1, 24, ref line);
                    MassageMacroStringAndWrite(line, fs);
                    vsetting.Value.GetEPAMacroString(mask, 1, 25, ref line);
                    MassageMacroStringAndWrite(line, fs);
                    vsetting.Value.GetEPAMacroString(mask, 1, 26, ref line);
                    MassageMacroStringAndWrite(line, fs);
                    vsetting.Value.GetEPAMacroString(mask, 1, 27, ref line);
                    MassageMacroStringAndWrite(line, fs);
                    vsetting.Value.GetEPAMacroString(mask, 1, 28, ref line);
                    MassageMacroStringAndWrite(line, fs);
                    vsetting.Value.GetEPAMacroString(mask, 1, 29, ref line);
                    MassageMacroStringAndWrite(line, fs);
                    vsetting.Value.GetEPAMacroString(mask, 1, 30, ref line);
                    MassageMacroStringAndWrite(line, fs);
                    vsetting.Value.GetEPAMacroString(mask, 1, 31, ref line);
                    MassageMacroStringAndWrite(line, fs);
                    vsetting.Value.GetEPAMacroString(mask, 1, 32, ref line);
                    MassageMacroStringAndWrite(line, fs);
                    vsetting.Value.GetEPAMacroString(mask, 1, 33, ref line);
                    MassageMacroStringAndWrite(line, fs);
                    vsetting.Value.GetEPAMacroString(mask, 1, 34, ref line);
                    MassageMacroStringAndWrite(line, fs);
                    vsetting.Value.GetEPAMacroString(mask, 1, 35, ref line);
                    MassageMacroStringAndWrite(line, fs);
                    vsetting.Value.GetEPAMacroString(mask, 1, 36, ref line);
                    MassageMacroStringAndWrite(line, fs);
                    vsetting.Value.GetEPAMacroString(mask, 1, 37, ref line);
                    MassageMacroStringAndWrite(line, fs);
                    vsetting.Value.GetEPAMacroString(mask, 1, 38, ref line);
                    MassageMacroStringAndWrite(line, fs);
                    vsetting.Value.GetEPAMacroString(mask, 1, 39, ref line);
                    MassageMacroStringAndWrite(line, fs);
                    vsetting.Value.GetEPAMacroString(mask, 1, 40, ref line);
                    MassageMacroStringAndWrite(line, fs);
                    vsetting.Value.GetEPAMacroString(mask, 1, 41, ref line);
                    MassageMacroStringAndWrite(line, fs);
                    vsetting.Value.GetEPAMacroString(mask, 1, 42, ref line);
                    MassageMacroStringAndWrite(line, fs);
                    vsetting.Value.GetEPAMacroString(mask, 1, 43, ref line);
                    MassageMacroStringAndWrite(line, fs);
                    vsetting.Value.GetEPAMacroString(mask, 1, 44, ref line);
                    MassageMacroStringAndWrite(line, fs);
                    vsetting.Value.GetEPAMacroString(mask, 1, 45, ref line);
                    MassageMacroStringAndWrite(line, fs);
                    vsetting.Value.GetEPAMacroString(mask, 1, 46, ref line);
                    MassageMacroStringAndWrite(line, fs);
                    vsetting.Value.GetEPAMacroString(mask, 1, 47, ref line);
                    MassageMacroStringAndWrite(line, fs);
                    vsetting.Value.GetEPAMacroString(mask, 1, 48, ref line);
                    MassageMacroStringAndWrite(line, fs);
                    vsetting.Value.GetEPAMacroString(mask, 1, 49, ref line);
                    MassageMacroStringAndWrite(line, fs);
                    vsetting.Value.GetEPAMacroString(mask, 1, 50, ref line);
                    MassageMacroStringAndWrite(line, fs);
                    vsetting.Value.GetEPAMacroString(mask, 1, 51, ref line);
                    MassageMacroStringAndWrite(line, fs);
                    vsetting.Value.GetEPAMacroString(mask, 1, 52, ref line);
                    MassageMacroStringAndWrite(line, fs);
                    vsetting.Value.GetEPAMacroString(mask, 1, 53, ref line);
                    MassageMacroStringAndWrite(line, fs);
                    vsetting.Value.GetEPAMacroString(mask, 1, 54, ref line);
                    MassageMacroStringAndWrite(line, fs);
                    vsetting.Value.GetEPAMacroString(mask, 1, 55, ref line);
                    MassageMacroStringAndWrite(line, fs);
                    vsetting.Value.GetEPAMacroString(mask, 1, 56, ref line);
                    MassageMacroStringAndWrite(line, fs);
                    vsetting.Value.GetEPAMacroString(mask, 1, 57, ref line);
                    MassageMacroStringAndWrite(line, fs);
                    vsetting.Value.GetEPAMacroString(mask, 1, 58, ref line);
                    MassageMacroStringAndWrite(line, fs);
                    vsetting.Value.GetEPAMacroString(mask, 1, 59, ref line);
                    MassageMacroStringAndWrite(line, fs);
                    vsetting.Value.GetEPAMacroString(mask, 1, 60, ref line);
                    MassageMacroStringAndWrite(line, fs);
                    vsetting.Value.GetEPAMacroString(mask, 1, 61, ref line);
                    MassageMacroStringAndWrite(line, fs);
                    vsetting.Value.GetEPAMacroString(mask, 1, 62, ref line);
                    MassageMacroStringAndWrite(line, fs);
                    vsetting.Value.GetEPAMacroString(mask, 1, 63, ref line);
                    MassageMacroStringAndWrite(line, fs);
                    vsetting.Value.GetEPAMacroString(mask, 1, 64, ref line);
                    MassageMacroStringAndWrite(line, fs);
                    vsetting.Value.GetEPAMacroString(mask, 1, 65, ref line);
                    MassageMacroStringAndWrite(line, fs);
                    vsetting.Value.GetEPAMacroString(mask, 1, 66, ref line);
                    MassageMacroStringAndWrite(line, fs);
                    vsetting.Value.GetEPAMacroString(mask, 1, 67, ref line);
                    MassageMacroStringAndWrite(line, fs);
                    vsetting.Value.GetEPAMacroString(mask, 1, 68, ref line);
                    MassageMacroStringAndWrite(line, fs);
                    vsetting.Value.GetEPAMacroString(mask, 1, 69, ref line);
                    MassageMacroStringAndWrite(line, fs);
                    vsetting.Value.GetEPAMacroString(mask, 1, 70, ref line);
                    MassageMacroStringAndWrite(line, fs);
                    vsetting.Value.GetEPAMacroString(mask, 1, 71, ref line);
                    MassageMacroStringAndWrite(line, fs);
                    vsetting.Value.GetEPAMacroString(mask, 1, 72, ref line);
                    MassageMacroStringAndWrite(line, fs);
                    vsetting.Value.GetEPAMacroString(mask, 1, 73, ref line);
                    MassageMacroStringAndWrite(line, fs);
                    vsetting.Value.GetEPAMacroString(mask, 1, 74, ref line);
                    MassageMacroStringAndWrite(line, fs);
                    vsetting.Value.GetEPAMacroString(mask, 1, 75, ref line);
                    MassageMacroStringAndWrite(line, fs);
                    vsetting.Value.GetEPAMacroString(mask, 1, 76, ref line);
                    MassageMacroStringAndWrite(line, fs);
                    vsetting.Value.GetEPAMacroString(mask, 1, 77, ref line);
                    MassageMacroStringAndWrite(line, fs);
                    vsetting.Value.GetEPAMacroString(mask, 1, 78, ref line);
                    MassageMacroStringAndWrite(line, fs);
                    vsetting.Value.GetEPAMacroString(mask, 1, 79, ref line);
                    MassageMacroStringAndWrite(line, fs);
                    vsetting.Value.GetEPAMacroString(mask, 1, 80, ref line);
                    MassageMacroStringAndWrite(line, fs);
                    vsetting.Value.GetEPAMacroString(mask, 1, 81, ref line);
                    MassageMacroStringAndWrite(line, fs);
                    vsetting.Value.GetEPAMacroString(mask, 1, 82, ref line);
                    MassageMacroStringAndWrite(line, fs);
                    vsetting.Value.GetEPAMacroString(mask, 1, 83, ref line);
                    MassageMacroStringAndWrite(line, fs);
                    vsetting.Value.GetEPAMacroString(mask, 1, 84, ref line);
                    MassageMacroStringAndWrite(line, fs);
                    vsetting.Value.GetEPAMacroString(mask, 1, 85, ref line);
                    MassageMacroStringAndWrite(line, fs);
                    vsetting.Value.GetEPAMacroString(mask, 1, 86, ref line);
                    MassageMacroStringAndWrite(line, fs);
                    vsetting.Value.GetEPAMacroString(mask, 1, 87, ref line);
                    MassageMacroStringAndWrite(line, fs);
                    vsetting.Value.GetEPAMacroString(mask, 1, 88, ref line);
                    MassageMacroStringAndWrite(line, fs);
                    vsetting.Value.GetEPAMacroString(mask, 1, 89, ref line);
                    MassageMacroStringAndWrite(line, fs);
                    vsetting.Value.GetEPAMacroString(mask, 1, 90, ref line);
                    MassageMacroStringAndWrite(line, fs);
                    vsetting.Value.GetEPAMacroString(mask, 1, 91, ref line);
                    MassageMacroStringAndWrite(line, fs);
                    vsetting.Value.GetEPAMacroString(mask, 1, 92, ref line);
                    MassageMacroStringAndWrite(line, fs);
                    vsetting.Value.GetEPAMacroString(mask, 1, 93, ref line);
                    MassageMacroStringAndWrite(line, fs);
                    vsetting.Value.GetEPAMacroString(mask, 1, 94, ref line);
                    MassageMacroStringAndWrite(line, fs);
                    vsetting.Value.GetEPAMacroString(mask, 1, 95, ref line);
                    MassageMacroStringAndWrite(line, fs);
                    vsetting.Value.GetEPAMacroString(mask, 1, 96, ref line);
                    MassageMacroStringAndWrite(line, fs);
                    vsetting.Value.GetEPAMacroString(mask, 1, 97, ref line);
                    MassageMacroStringAndWrite(line, fs);
                    vsetting.Value.GetEPAMacroString(mask, 1, 98, ref line);
                    MassageMacroStringAndWrite(line, fs);
                    vsetting.Value.GetEPAMacroString(mask, 1, 99, ref line);
                    MassageMacroStringAndWrite(line, fs);
                    vsetting.Value.GetEPAMacroString(mask, 1, 100, ref line);
                    MassageMacroStringAndWrite(line, fs);
                    vsetting.Value.GetEPAMacroString(mask, 1, 101, ref line);
                    MassageMacroStringAndWrite(line, fs);
                    vsetting.Value.GetEPAMacroString(mask, 1, 102, ref line);
                    MassageMacroStringAndWrite(line, fs);
                    vsetting.Value.GetEPAMacroString(mask, 1, 103, ref line);
                    MassageMacroStringAndWrite(line, fs);

                    // FinishFile gets the settings table end, and its result becomes the method's
                    // result.
                    success = FinishFile(fs, _VoipSettingsTableEnd, ref error);
                }
                else
                {
                    success = false;
                    error = EErrorCodes.FileCreationFailed;
                }
                // This break limits the method to one settings entry, and it runs whether or not
                // the file was created.
                break;
            }
            return success;
        }

        /// <summary>
        /// Writes the Skype settings table the same way as WriteVoipSettingsToFile, but from
        /// _SkypeVoipSettings and with group 1 items 1 to 7 in numeric order. Only the first entry
        /// is used, and an empty dictionary returns true with no file created.
        /// </summary>
        private bool WriteVoipSkypeSettingsToFile(ref EErrorCodes error)
        {
            bool success = true;

            foreach (KeyValuePair<uint, CSFBSettings> vsetting in _SkypeVoipSettings)
            {
                FileStream fs = CreateFile(_VoipSkypeSettingsFileName, ".txt", _VoipSkypeSettingsHeader, _VoipSkypeSettingsTableStart, "BN,PN,PV{0}");

                if (fs != null)
                {
                    string line = string.Empty;
                    // mask stays empty for every fetch, as in the VoIP settings writer.
                    string mask = string.Empty;

                    vsetting.Value.GetEPAMacroString(mask, 1, 1, ref line);
                    MassageMacroStringAndWrite(line, fs);
                    vsetting.Value.GetEPAMacroString(mask, 1, 2, ref line);
                    MassageMacroStringAndWrite(line, fs);
                    vsetting.Value.GetEPAMacroString(mask, 1, 3, ref line);
                    MassageMacroStringAndWrite(line, fs);
                    vsetting.Value.GetEPAMacroString(mask, 1, 4, ref line);
                    MassageMacroStringAndWrite(line, fs);
                    vsetting.Value.GetEPAMacroString(mask, 1, 5, ref line);
                    MassageMacroStringAndWrite(line, fs);
                    vsetting.Value.GetEPAMacroString(mask, 1, 6, ref line);
                    MassageMacroStringAndWrite(line, fs);
                    vsetting.Value.GetEPAMacroString(mask, 1, 7, ref line);
                    MassageMacroStringAndWrite(line, fs);

                    success = FinishFile(fs, _VoipSkypeSettingsTableEnd, ref error);
                }
                else
                {
                    success = false;
                    error = EErrorCodes.FileCreationFailed;
                }
                // Leaves after the first entry, whatever CreateFile returned.
                break;
            }
            return success;
        }

        #endregion

    }
}
