/*
 * Turns the commands of each converge matrix event into text lines made of the event ID, the
 * command fields and the target device, and adds them to _CustomEvents, which is sorted at the
 * end. Commands without a byte payload take the legacy text path; the others are first decoded
 * into a macro string.
 */
using System;
using System.Linq;
using static Common.Utahsystem;
using RmrProtocol_V10;
using static RenroNor.EPAT2RoomR;

namespace RenroNor
{
    public partial class RoomRConverter
    {
        private bool ParseCustomEvents(CConvergeMatrixEvent[] customEvents, ref EErrorCodes error)
        {
            bool ret = true;
            foreach (CConvergeMatrixEvent customEvent in customEvents)
            {
                foreach (CConvMatrixEvtCommand cmd in customEvent.ConvMatrixEvtCommands)
                {
                    try
                    {
                        // Legacy example: TextCommand "call 5" for event 7 and target device 2
                        // becomes "call,5", then "MACRO,5", and finally "007,MACRO,5,2" followed
                        // by a newline. The {0,3:D3} specifier zero-pads the ID to three digits.
                        if (cmd.Command.Cmd == null || cmd.Command.Cmd.Length == 0)
                        {
                            // handle the legacy button use case
                            string line = cmd.TextCommand;
                            line = line.Replace(' ', ',');
                            line = line.Replace("call", "MACRO");
                            line = line.Replace("execute", "PRESET");
                            string workingCmd = EPPT2RoomRCommon.MyFormat("{0,3:D3},{1},{2}{3}", customEvent.EventID, line, cmd.TargetDevice, Environment.NewLine);
                            _CustomEvents.Add(workingCmd);
                        }
                        else
                        {
                            string macroString = string.Empty;
                            // ret is overwritten for each byte command, so the returned value
                            // reflects only the last one translated. A failed translation sets
                            // error to CustomEventTranslationFailed and adds nothing.
                            ret = GetMacroString(GetCommandFromByteArray(cmd.Command.Cmd), ref macroString, ref error, false);
                            macroString = macroString.Trim();
                            if (ret)
                            {
                                // Splitting on both \r and \n and dropping empty pieces stops a
                                // CRLF ending from producing blank lines. Each remaining line gets
                                // the same prefix and suffix as the legacy form, and all of them
                                // together become one _CustomEvents entry.
                                string[] workingCmd = macroString.Split('\r', '\n').Where(t => t != string.Empty).ToArray();
                                string parsedWorkingCmd = string.Empty;
                                for (int idx = 0; idx < workingCmd.Count(); idx++)
                                {
                                    workingCmd[idx] = workingCmd[idx].Insert(0, EPPT2RoomRCommon.MyFormat("{0,3:D3},", customEvent.EventID));
                                    workingCmd[idx] += EPPT2RoomRCommon.MyFormat(",{0}{1}", cmd.TargetDevice, Environment.NewLine);
                                    parsedWorkingCmd += workingCmd[idx];
                                }
                                _CustomEvents.Add(parsedWorkingCmd);
                            }
                            else
                            {
                                error = EErrorCodes.CustomEventTranslationFailed;
                            }
                        }
                    }
                    catch
                    {
                        error = EErrorCodes.PartialConversionFailed;
                        continue;
                    }
                }
            }
            _CustomEvents.Sort();
            return ret;
        }
    }
}
