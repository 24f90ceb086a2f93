/*
 * Keeps a room's macro commands, each held as editable text and as an encoded binary command with
 * an XML copy, in step with each other and with component group names. A group rename or deletion
 * is found and applied by decoding each binary command into a typed payload, changing its group
 * name, re-encoding it from its packet, and replacing the whole name in the texts and in sub-room
 * event actions. Text and binary are converted both ways through BinaryProcessor, and the stored
 * text is the fallback when decoding fails. Command editor view models are flattened into command
 * text or into auto-complete lists. Macros whose hash is invalid are repaired in parallel, either
 * as model macros or as data models that are wrapped, fixed and copied back. Commands and
 * BinaryCommands are read at the same index throughout, so the two lists must stay paired.
 */
using Common;
using Common.Converters;
using Common.Dialogs;
using Common.Helper;
using Common.Helpers;
using static Common.Utahsystem;
using MacroCommandCompiler.CommandComponents;
using MacroCommandCompiler.Processors;
using MacroCommandCompiler.ViewModel;
using Model;
using Model.Interfaces;
using RmrProtocol_V10;
using static RmrProtocol_V10.C1Packet;
using Slf;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows;
using System.Xml.Linq;
using ZalviVio;
using Decoder = Common.Helpers.Decoder;

namespace MacroCommandCompiler.Utils
{
    /// <summary>
    /// Provide compiler execution to update string and binary from each other.
    /// Utah-specific.
    /// </summary>
    public class CmdVMHelper : IFixMacros
    {

        # region Methods

        /// <summary>
        /// Check if the macros for a given room need changed to reflect a
        /// group name change.
        /// </summary>
        /// <param name="room">Room with macros to inspect.</param>
        /// <param name="group">Group id to use.</param>
        /// <returns>True if this room does have macros that reference the group.</returns>
        public static bool CheckMacrosforGroupNameUpdate(PhysicalRoom room, ComponentGroup group)
        {
            // The flag is not changed below: any match returns true at once and ends the scan, and
            // reaching the end means no macro or event action refers to the group.
            bool returnFlag = false;
            // Macros are checked first, in both their binary and text forms, before the sub-rooms'
            // event actions.
            foreach (Macro m in room.Macros)
            {
                // Search through commands for references to the group
                if (HaveMacroNeedsUpdateForGroups(m, group.ID, group.Name))
                {
                    return true;
                }
            }

            // Every audio configuration of every sub-room is searched, because event actions are
            // stored per configuration and keyed by an event type and a number.
            foreach (KeyValuePair<uint, Subroom> subroom in room.Subrooms)
            {
                foreach (KeyValuePair<uint, AudioConfiguration> config in subroom.Value.AudioConfigs)
                {
                    foreach (KeyValuePair<KeyValuePair<Common.Utahsystem.EEventType, uint>, string> action in config.Value.EventActions)
                    {
                        // This is a plain substring test on the action text, so an action
                        // mentioning "Main2" also counts for a group named "Main".
                        if (action.Value.Contains(group.Name))
                        {
                            return true;
                        }
                    }

                }
            }

            return returnFlag;
        }


        /// <summary>
        /// Returns true when any binary command of the macro refers to the group, or when any of
        /// its text commands contains the group name. Every binary command is checked before any
        /// text. Get-value commands are matched by group ID and every other decoded kind by group
        /// name.
        /// </summary>
        public static bool HaveMacroNeedsUpdateForGroups(Macro m, uint groupId, string groupName)
        {
            bool returnFlag = false;

            foreach (CCommand cmd in m.BinaryCommands)
            {
                // The decoder yields a pair of payload kind and typed command object, or null; a
                // command that can't be decoded is skipped and does not count as a match.
                var binDeviceType = Decoder.CommandDecoder(cmd);

                if (binDeviceType != null)
                {
                    switch (binDeviceType.Item1)
                    {
                        case Constants.EPayloadType.SetValue:
                            // The "as" casts turn a payload object of an unexpected class into
                            // null, so it counts as no match instead of throwing.
                            var setValueCmd = binDeviceType.Item2 as CSetValue;
                            if (setValueCmd != null && setValueCmd.GroupName == groupName)
                            {
                                return true;
                            }

                            break;
                        // Get-value commands carry the group's ID rather than its name, so this is
                        // the only case compared with groupId.
                        case Constants.EPayloadType.GetValue:
                            var getValueCmd = binDeviceType.Item2 as CGetValue;
                            if (getValueCmd != null && getValueCmd.GroupID == groupId)
                            {
                                return true;
                            }

                            break;
                        case Constants.EPayloadType.svf:
                            var shelfValueCmd = binDeviceType.Item2 as CShelvingFilterCmd;
                            if (shelfValueCmd != null && shelfValueCmd.GroupName == groupName)
                            {
                                return true;
                            }

                            break;
                        case Constants.EPayloadType.peqf:
                            {
                                var peqValueCmd = binDeviceType.Item2 as CPeqFilterCmd;
                                if (peqValueCmd != null && peqValueCmd.GroupName == groupName)
                                {
                                    return true;
                                }

                                break;
                            }

                        case Constants.EPayloadType.lpf:
                            {
                                var passValueCmd = binDeviceType.Item2 as CPassFilterCmd;
                                if (passValueCmd != null && passValueCmd.GroupName == groupName)
                                {
                                    return true;
                                }

                                break;
                            }

                        case Constants.EPayloadType.ntf:
                            {
                                var notchCmd = binDeviceType.Item2 as CNotchFilterCmd;
                                if (notchCmd != null && notchCmd.GroupName == groupName)
                                {
                                    return true;
                                }

                                break;
                            }

                        case Constants.EPayloadType.hf:
                            {
                                var hornPassValueCmd = binDeviceType.Item2 as CHornFilterCmd;
                                if (hornPassValueCmd != null && hornPassValueCmd.GroupName == groupName)
                                {
                                    return true;
                                }
                                break;
                            }
                        case Constants.EPayloadType.crossover:
                            {
                                var xoverValueCmd = binDeviceType.Item2 as CCrossoverFilterCmd;
                                if (xoverValueCmd != null && xoverValueCmd.GroupName == groupName)
                                {
                                    return true;
                                }

                                break;
                            }
                        // Matrix and gain payloads both decode to a matrix command with an input
                        // and an output group, and a match on either side is enough.
                        case Constants.EPayloadType.cmatrix:
                        case Constants.EPayloadType.gain:
                            {
                                var routeValueCtrl = binDeviceType.Item2 as CMatrixCmd;
                                if (routeValueCtrl != null)
                                {
                                    if (routeValueCtrl.InputGroupName == groupName ||
                                        routeValueCtrl.OutputGroupName == groupName)
                                    {
                                        return true;
                                    }
                                }

                                break;
                            }
                    }
                }
            }

            // The text check is a substring test, so a command that mentions "Main2" also matches
            // the group "Main".
            for (int cmdIdx = 0; cmdIdx < m.Commands.Count(); cmdIdx++)
            {
                if (m.Commands[cmdIdx].Contains(groupName))
                {
                    return true;
                }
            }

            return returnFlag;
        }

        /// <summary>
        /// Update the group name for any macros that match the name.
        /// </summary>
        /// <param name="room">Room with macros to inspect.</param>
        /// <param name="group">Group info associated with this group.</param>
        /// <param name="newGroupName">The new group name.</param>
        /// <param name="platform">The platform supporting these commands.</param>
        /// <param name="delete">True if this group is deleted; otherwise, 
        /// false. When this parameter is true, it means the commands will be
        /// deleted.</param>
        public static void UpdateGroupNameInMacroCommands(PhysicalRoom room, ComponentGroup group, string newGroupName, UtahPlatforms platform, bool delete = false)
        {
            // Each macro is handled in three passes: its binary commands are rewritten, then every
            // text command, then, on delete, the rewritten entries are removed from both lists.
            foreach (Macro m in room.Macros)
            {
                // Holds the indexes of rebuilt binary commands, highest first, so that the removal
                // loop can delete by index without shifting entries that are still to be removed.
                List<int> affectedCmd = new List<int>();
                for (int cmdIdx = 0; cmdIdx < m.BinaryCommands.Count(); cmdIdx++)
                {
                    // Stays null unless a case below renamed the command. Null leaves the command
                    // at this index as it was and keeps it out of affectedCmd.
                    SPacket? spData = null; ;
                    // A fresh element for each command. The typed command's ToXml fills it, and it
                    // becomes that command's XML copy.
                    XElement CCommand = new XElement(XName.Get("command"));
                    // Decoding gives a typed object whose group name can be changed and then
                    // re-encoded through GetPacketData.
                    var binDeviceType = Decoder.CommandDecoder(m.BinaryCommands[cmdIdx]);

                    if (binDeviceType != null)
                    {
                        switch (binDeviceType.Item1)
                        {
                            // For a route, each side is renamed on its own. A command that names
                            // the group on neither side is left unchanged.
                            case Constants.EPayloadType.gain:
                            case Constants.EPayloadType.cmatrix:
                                {
                                    var routeValueCtrl = binDeviceType.Item2 as CMatrixCmd;
                                    // A payload that isn't a matrix command is left unchanged.
                                    if (routeValueCtrl == null) { break; }
                                    // Each side that names the group is renamed, so a route
                                    // from the group to itself is renamed on both sides.
                                    if (routeValueCtrl.InputGroupName != group.Name && routeValueCtrl.OutputGroupName != group.Name)
                                    {
                                        break;
                                    }
                                    if (routeValueCtrl.InputGroupName == group.Name)
                                    {
                                        routeValueCtrl.InputGroupName = newGroupName;
                                    }
                                    if (routeValueCtrl.OutputGroupName == group.Name)
                                    {
                                        routeValueCtrl.OutputGroupName = newGroupName;
                                    }

                                    // The packet is taken after the rename so the rebuilt binary
                                    // carries the new name, and the XML is written from the same
                                    // renamed object, so both forms agree.
                                    spData = routeValueCtrl.GetPacketData();
                                    routeValueCtrl.ToXml(ref CCommand);
                                    m.BinaryCommands[cmdIdx].XCmd = CCommand;
                                    break;
                                }

                            case Constants.EPayloadType.SetValue:
                                {
                                    var setValueCmd = binDeviceType.Item2 as CSetValue;
                                    // Only a command naming the old group exactly is changed:
                                    // string == compares ordinally and is case-sensitive, so
                                    // "main" does not match "Main".
                                    if (setValueCmd == null || setValueCmd.GroupName != group.Name)
                                    {
                                        break;
                                    }

                                    setValueCmd.GroupName = newGroupName;
                                    spData = setValueCmd.GetPacketData();
                                    setValueCmd.ToXml(ref CCommand);
                                    m.BinaryCommands[cmdIdx].XCmd = CCommand;
                                    break;
                                }

                            // Get-value commands refer to the group by ID, so a rename leaves them
                            // alone. spData stays null, and such a command is neither rebuilt nor
                            // removed on delete.
                            case Constants.EPayloadType.GetValue:
                                {
                                    var getValueCmd = binDeviceType.Item2 as CGetValue;
                                    break;
                                }

                            case Constants.EPayloadType.svf:
                                {
                                    var shelfValueCmd = binDeviceType.Item2 as CShelvingFilterCmd;
                                    if (shelfValueCmd == null || shelfValueCmd.GroupName != group.Name)
                                    {
                                        break;
                                    }

                                    shelfValueCmd.GroupName = newGroupName;
                                    spData = shelfValueCmd.GetPacketData();
                                    shelfValueCmd.ToXml(ref CCommand);
                                    m.BinaryCommands[cmdIdx].XCmd = CCommand;
                                    break;
                                }

                            case Constants.EPayloadType.peqf:
                                {
                                    var peqValueCmd = binDeviceType.Item2 as CPeqFilterCmd;
                                    if (peqValueCmd == null || peqValueCmd.GroupName != group.Name)
                                    {
                                        break;
                                    }

                                    peqValueCmd.GroupName = newGroupName;
                                    spData = peqValueCmd.GetPacketData();
                                    peqValueCmd.ToXml(ref CCommand);
                                    m.BinaryCommands[cmdIdx].XCmd = CCommand;
                                    break;
                                }

                            case Constants.EPayloadType.lpf:
                                {
                                    var passValueCmd = binDeviceType.Item2 as CPassFilterCmd;
                                    if (passValueCmd == null || passValueCmd.GroupName != group.Name)
                                    {
                                        break;
                                    }

                                    passValueCmd.GroupName = newGroupName;
                                    spData = passValueCmd.GetPacketData();
                                    passValueCmd.ToXml(ref CCommand);
                                    m.BinaryCommands[cmdIdx].XCmd = CCommand;
                                    break;
                                }

                            case Constants.EPayloadType.ntf:
                                {
                                    var notchValueCmd = binDeviceType.Item2 as CNotchFilterCmd;
                                    if (notchValueCmd == null || notchValueCmd.GroupName != group.Name)
                                    {
                                        break;
                                    }

                                    notchValueCmd.GroupName = newGroupName;
                                    spData = notchValueCmd.GetPacketData();
                                    notchValueCmd.ToXml(ref CCommand);
                                    m.BinaryCommands[cmdIdx].XCmd = CCommand;
                                    break;
                                }

                            case Constants.EPayloadType.hf:
                                {
                                    var hornPassValueCmd = binDeviceType.Item2 as CHornFilterCmd;
                                    if (hornPassValueCmd == null || hornPassValueCmd.GroupName != group.Name)
                                    {
                                        break;
                                    }

                                    hornPassValueCmd.GroupName = newGroupName;
                                    spData = hornPassValueCmd.GetPacketData();
                                    hornPassValueCmd.ToXml(ref CCommand);
                                    m.BinaryCommands[cmdIdx].XCmd = CCommand;
                                    break;
                                }

                            case Constants.EPayloadType.crossover:
                                {
                                    var xoverValueCmd = binDeviceType.Item2 as CCrossoverFilterCmd;
                                    if (xoverValueCmd == null || xoverValueCmd.GroupName != group.Name)
                                    {
                                        break;
                                    }

                                    xoverValueCmd.GroupName = newGroupName;
                                    spData = xoverValueCmd.GetPacketData();
                                    xoverValueCmd.ToXml(ref CCommand);
                                    m.BinaryCommands[cmdIdx].XCmd = CCommand;
                                    break;
                                }
                        }
                    }

                    // The command at this index is replaced by one built only from the packet. Its
                    // XCmd is therefore copied into a new element first (the XElement copy
                    // constructor makes a deep copy) and attached to the replacement, so the XML
                    // written above is kept.
                    if (spData != null)
                    {
                        var xcommandClone = new XElement(m.BinaryCommands[cmdIdx].XCmd);

                        m.BinaryCommands[cmdIdx] = ExtPacketHelpers.SPacketToCComand((SPacket)spData);
                        m.BinaryCommands[cmdIdx].XCmd = xcommandClone;
                        // Inserting at the front keeps the list in descending order: rebuilding
                        // indexes 1 and 3 gives [3, 1].
                        affectedCmd.Insert(0, cmdIdx);
                    }
                }

                // Text commands are renamed whether or not their binary changed, and also when
                // delete is true, before anything is removed. In the replacement each "$" is
                // doubled so the new name is inserted literally: "A$1" is not read as a reference
                // to a capture group.
                for (int str = 0; str < m.Commands.Count(); str++)
                {
                    // Null or blank texts are skipped, since Regex.Replace rejects a null input.
                    if (!string.IsNullOrWhiteSpace(m.Commands[str]))
                    {
                        // The old group name is replaced where it stands as a whole name, so a
                        // macro or group whose name only contains it keeps its name.
                        m.Commands[str] = Regex.Replace(m.Commands[str], GroupNamePattern(group.Name), newGroupName.Replace("$", "$$"));
                    }
                }

                // Only the indexes whose binary was rebuilt are removed, from both lists at once,
                // so text and binary stay paired. Text commands whose binary was left alone are
                // kept with their renamed text.
                if (delete)
                {
                    // Entries are removed from copies, and the copies then replace the macro's
                    // collections as a whole.
                    ObservableCollection<CCommand> tmp = new ObservableCollection<CCommand>(m.BinaryCommands);
                    ObservableCollection<string> tmpStr = new ObservableCollection<string>(m.Commands);
                    // Descending order matters here. With [3, 1], removing 3 first leaves index 1
                    // on the same command. Removing 1 first would shift the old index 3 to 2 and
                    // delete the wrong entry.
                    foreach (int i in affectedCmd)
                    {
                        tmp.RemoveAt(i);
                        tmpStr.RemoveAt(i);
                    }

                    m.BinaryCommands = tmp;
                    m.Commands = tmpStr;
                }
            }

            foreach (KeyValuePair<uint, Subroom> subroom in room.Subrooms)
            {
                foreach (KeyValuePair<uint, AudioConfiguration> config in subroom.Value.AudioConfigs)
                {
                    // The loop below removes and re-adds entries of EventActions, which would
                    // break an enumeration of that dictionary with an InvalidOperationException,
                    // so it walks a copy instead.
                    Dictionary<KeyValuePair<Common.Utahsystem.EEventType, uint>, string> tempDic = new Dictionary<KeyValuePair<Common.Utahsystem.EEventType, uint>, string>(config.Value.EventActions);

                    // Event Actions
                    foreach (KeyValuePair<KeyValuePair<Common.Utahsystem.EEventType, uint>, string> action in tempDic)
                    {
                        // The group's name is matched as a whole name: a group named "Main"
                        // doesn't match an action that mentions "Main2".
                        if (Regex.IsMatch(action.Value, GroupNamePattern(group.Name)))
                        {
                            // The entry is removed and, unless the group is being deleted, added
                            // back under the same key with the new text. On delete the whole
                            // action is dropped.
                            config.Value.EventActions.Remove(action.Key);

                            if (!delete)
                            {
                                // The group's name is replaced within the action's text, as in
                                // the macros' texts above.
                                config.Value.EventActions.Add(action.Key, Regex.Replace(action.Value, GroupNamePattern(group.Name), newGroupName.Replace("$", "$$")));
                            }
                        }
                    }

                    // A second copy serves the same purpose for EventActionsCommands, whose
                    // entries are replaced or removed below.
                    Dictionary<KeyValuePair<Common.Utahsystem.EEventType, uint>, CCommand> tempDic2 = new Dictionary<KeyValuePair<Common.Utahsystem.EEventType, uint>, CCommand>(config.Value.EventActionsCommands);

                    // Event Actions Binaries
                    foreach (KeyValuePair<KeyValuePair<Common.Utahsystem.EEventType, uint>, CCommand> action in tempDic2)
                    {
                        // The same decode-and-rename switch as for macros is applied to each
                        // binary event action. spData is set only when the command named the
                        // group.
                        SPacket? spData = null;
                        XElement CCommand = new XElement(XName.Get("command"));
                        var binDeviceType = Decoder.CommandDecoder(action.Value);

                        if (binDeviceType != null)
                        {
                            switch (binDeviceType.Item1)
                            {
                                case Constants.EPayloadType.gain:
                                case Constants.EPayloadType.cmatrix:
                                    {
                                        var routeValueCtrl = binDeviceType.Item2 as CMatrixCmd;
                                        if (routeValueCtrl == null) { break; }
                                        if (routeValueCtrl.InputGroupName != group.Name && routeValueCtrl.OutputGroupName != group.Name)
                                        {
                                            break;
                                        }
                                        if (routeValueCtrl.InputGroupName == group.Name)
                                        {
                                            routeValueCtrl.InputGroupName = newGroupName;
                                        }
                                        if (routeValueCtrl.OutputGroupName == group.Name)
                                        {
                                            routeValueCtrl.OutputGroupName = newGroupName;
                                        }

                                        spData = routeValueCtrl.GetPacketData();
                                        routeValueCtrl.ToXml(ref CCommand);
                                        // The renamed XML is stored on the existing event command
                                        // object.
                                        action.Value.XCmd = CCommand;
                                        break;

                                    }
                                case Constants.EPayloadType.SetValue:
                                    var setValueCmd = binDeviceType.Item2 as CSetValue;
                                    if (setValueCmd == null || setValueCmd.GroupName != group.Name)
                                    {
                                        break;
                                    }

                                    setValueCmd.GroupName = newGroupName;
                                    spData = setValueCmd.GetPacketData();
                                    setValueCmd.ToXml(ref CCommand);
                                    action.Value.XCmd = CCommand;
                                    break;
                                // As in macros, get-value commands never set spData, so they are
                                // neither replaced nor removed.
                                case Constants.EPayloadType.GetValue:
                                    var getValueCmd = binDeviceType.Item2 as CGetValue;
                                    break;
                                case Constants.EPayloadType.svf:
                                    var shelfValueCmd = binDeviceType.Item2 as CShelvingFilterCmd;
                                    if (shelfValueCmd == null || shelfValueCmd.GroupName != group.Name)
                                    {
                                        break;
                                    }

                                    shelfValueCmd.GroupName = newGroupName;
                                    spData = shelfValueCmd.GetPacketData();
                                    shelfValueCmd.ToXml(ref CCommand);
                                    action.Value.XCmd = CCommand;
                                    break;

                                case Constants.EPayloadType.peqf:
                                    var peqValueCmd = binDeviceType.Item2 as CPeqFilterCmd;
                                    if (peqValueCmd == null || peqValueCmd.GroupName != group.Name)
                                    {
                                        break;
                                    }

                                    peqValueCmd.GroupName = newGroupName;
                                    spData = peqValueCmd.GetPacketData();
                                    peqValueCmd.ToXml(ref CCommand);
                                    action.Value.XCmd = CCommand;
                                    break;

                                case Constants.EPayloadType.lpf:
                                    var passValueCmd = binDeviceType.Item2 as CPassFilterCmd;
                                    if (passValueCmd == null || passValueCmd.GroupName != group.Name)
                                    {
                                        break;
                                    }

                                    passValueCmd.GroupName = newGroupName;
                                    spData = passValueCmd.GetPacketData();
                                    passValueCmd.ToXml(ref CCommand);
                                    action.Value.XCmd = CCommand;
                                    break;

                                case Constants.EPayloadType.ntf:
                                    var notchValueCmd = binDeviceType.Item2 as CNotchFilterCmd;
                                    if (notchValueCmd == null || notchValueCmd.GroupName != group.Name)
                                    {
                                        break;
                                    }

                                    notchValueCmd.GroupName = newGroupName;
                                    spData = notchValueCmd.GetPacketData();
                                    notchValueCmd.ToXml(ref CCommand);
                                    action.Value.XCmd = CCommand;
                                    break;

                                case Constants.EPayloadType.hf:
                                    var hornPassValueCmd = binDeviceType.Item2 as CHornFilterCmd;
                                    if (hornPassValueCmd == null || hornPassValueCmd.GroupName != group.Name)
                                    {
                                        break;
                                    }

                                    hornPassValueCmd.GroupName = newGroupName;
                                    spData = hornPassValueCmd.GetPacketData();
                                    hornPassValueCmd.ToXml(ref CCommand);
                                    action.Value.XCmd = CCommand;
                                    break;
                                case Constants.EPayloadType.crossover:
                                    var xoverValueCmd = binDeviceType.Item2 as CCrossoverFilterCmd;
                                    if (xoverValueCmd == null || xoverValueCmd.GroupName != group.Name)
                                    {
                                        break;
                                    }

                                    xoverValueCmd.GroupName = newGroupName;
                                    spData = xoverValueCmd.GetPacketData();
                                    xoverValueCmd.ToXml(ref CCommand);
                                    action.Value.XCmd = CCommand;
                                    break;
                            }
                        }

                        // A renamed command's entry is removed and, unless deleting, added back
                        // under the same event key as a new command built from the renamed packet.
                        if (spData != null)
                        {
                            config.Value.EventActionsCommands.Remove(action.Key);
                            if (!delete)
                            {
                                config.Value.EventActionsCommands.Add(action.Key, ExtPacketHelpers.SPacketToCComand((SPacket)spData));
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// A pattern that finds the group's name, taken literally, where no letter, digit or
        /// underscore joins it to a longer name.
        /// </summary>
        private static string GroupNamePattern(string groupName)
        {
            // Regex.Escape makes characters such as "." or "(" in a group name match themselves,
            // and the lookarounds reject a match that touches a letter, digit or underscore. For
            // "Main", the texts "Main.gain" and "Main ch1" match, but "Main2" and "SubMain" don't.
            return @"(?<!\w)" + Regex.Escape(groupName) + @"(?!\w)";
        }

        /// <summary>
        /// Builds an editable string representation of the command for a given
        /// macro/subroom pair at the specified command index.
        /// </summary>
        /// <param name="m">Macro to fetch command from.</param>
        /// <param name="cmdIndex">Index of command to fetch.</param>
        /// <param name="roomResources">Reference for the current room.</param>
        /// <param name="platform">The platform supporting this command.</param>
        /// <returns>Editable string.</returns>
        public static string GetCmdFromMacro(Macro m, int cmdIndex, Model.Interfaces.IRoomResources roomResources, UtahPlatforms platform, Model.Kernel kernel = null)
        {
            // A command's text and binary share one index, so cmdIndex must be valid in both
            // lists.
            var binCmd = m.BinaryCommands[cmdIndex];

            return GetStringCmd(roomResources, binCmd, m.Commands[cmdIndex], platform, kernel);
        }

        /// <summary>
        /// Prefers text decoded from the binary command. It returns the stored strCmd when the
        /// binary is null, has no bytes, or throws while being converted.
        /// </summary>
        public static string GetStringCmd(IRoomResources roomResources, CCommand binCmd, string strCmd, UtahPlatforms platform, Kernel kernel = null)
        {
            // Check that our command is valid - if it is, return an editable string translation.
            // If we encounter any problems, we fall back to the stored string command.
            if (binCmd != null && binCmd.Cmd != null && binCmd.CmdLength > 0)
            {
                try
                {
                    // The kernel is optional and is passed through as given, null included.
                    return BinaryProcessor.BinaryCmdToString(binCmd, roomResources, platform, kernel);
                }
                catch (Exception ex)
                {
                    // Any exception is logged and swallowed, so the caller gets the stored text
                    // instead. That text may itself be null.
                    MyDebug.WriteLine("CmdVMHelper", "GetStringCmd", $"threw exception: {ex.Message}");
                }
            }

            return strCmd;
        }

        /// <summary>
        /// Updates command in a macro by transforming an editable string representation
        /// into a binary command and shell.
        /// </summary>
        /// <param name="macroSubroomPair">Our macro/subroom pair reference.</param>
        /// <param name="cmdIndex">Index of binary command and shell in the macro to overwrite.</param>
        /// <param name="roomResources">Reference for the current room.</param>
        /// <param name="strCmd">Command string to transform into binary.</param>
        /// <param name="platform">The platform supporting this command.</param>
        /// <param name="editor">The editor this command is desinged for.</param>
        public static void SetCmdInMacro(MacroSubroomPair macroSubroomPair, int cmdIndex, IRoomResources roomResources, string strCmd, UtahPlatforms platform, CmdEditorSupported editor, Kernel kernel = null)
        {
            var macro = macroSubroomPair.Macro;
            // The text is stored before conversion, so it is kept even when it can't be turned
            // into binary.
            macro.Commands[cmdIndex] = strCmd;

            // When we turn our command into binary, we'll try to serialize it.
            // If we can't serialize it, we'll store an empty binary and shell instance instead.
            var binCmd = BinaryProcessor.ToCCommand(strCmd, roomResources, null, platform, editor, macroSubroomPair, null, kernel);
            // Success needs a non-null result with bytes. The binary is then stored as a new
            // CCommand built from the result, and its XML is written under a "cmd" element into
            // XmlCommands at the same index.
            if (binCmd != null && binCmd.Cmd != null && binCmd.CmdLength > 0)
            {
                // Get CCommand
                macro.BinaryCommands[cmdIndex] = new CCommand(binCmd);
                XElement tempCmd = new XElement(XName.Get("cmd"));
                macro.BinaryCommands[cmdIndex].ToXml(ref tempCmd);
                macro.XmlCommands[cmdIndex] = tempCmd;
            }
            else
            {
                // On failure an empty command and an empty "cmd" element are stored, so
                // BinaryCommands and XmlCommands still hold an entry at the text's index. The
                // previous binary is discarded.
                macro.BinaryCommands[cmdIndex] = new CCommand();
                macro.XmlCommands[cmdIndex] = new XElement(XName.Get("cmd"));
            }
        }

        /// <summary>
        /// Take the command represented by a collection of CmdMultiSelectData objects
        /// and turns it into the command string we need.
        /// </summary>
        /// <param name="cmdData">Observable collection of the command data.</param>
        /// <param name="platform">The platform supporting this command.</param>
        /// <param name="editor">The editor this command is desinged for.</param>
        /// <returns>String command.</returns>
        public static string EnumerableICmdViewModelToString(IEnumerable<ICmdViewModel> cmdData, UtahPlatforms platform, CmdEditorSupported editor)
        {
            // The capability table for this platform and editor is consulted when a command token
            // or the route noun is reached.
            PlatformEditorCmdCapability cmdCap = new PlatformEditorCmdCapability(platform, editor);
            // en-US fixes the decimal separator as ".", so 1.5 is written "1.5" and not "1,5" on
            // any machine culture.
            var cinfo = new CultureInfo("en-US", true);
            StringBuilder stringBuild = new StringBuilder();
            // The separator written before each token depends on the type of the token before it.
            AbstractCmdComponent prevCmd = null;
            // Set by a capability that allows several locations. It turns off the "." join between
            // a group and its objects. Neither flag is reset once set.
            bool multiLoc = false;
            // Lets consecutive properties be joined with ", ".
            bool multiProp = false;
            CmdNoun noun = null;
            ICommandCapability cap = null;
            TimpCmdNouns nounType = TimpCmdNouns.NONE;
            Dictionary<TimpCmdNouns, ICommandCapability> commandCapabilities = null;

            // Tokens are written in order, each with its own leading separator. Command tokens get
            // none, so the string starts with the command name.
            foreach (ICmdViewModel cmdComponent in cmdData)
            {
                AbstractCmdComponent cmd = cmdComponent as AbstractCmdComponent;
                var listLeaf = cmdComponent as ValueLeaf;
                var multi = cmdComponent as CmdMultiSelectData;
                // A multi-select contributes its selected value and a value leaf contributes
                // itself. Anything else, including a multi-select with nothing selected, ends the
                // whole walk, because this break leaves the foreach.
                if (multi != null && multi.SelectedValue != null)
                {
                    cmd = multi.SelectedValue;
                }
                else if (listLeaf != null) { cmd = listLeaf; }
                else { break; }

                if (cmd == null) { continue; }
                switch (cmd.TokenType)
                {
                    case CommandTokenType.COMMAND:
                        var command = cmd as CmdComposite;
                        if (command != null)
                        {
                            stringBuild.AppendFormat(cinfo, "{0}", cmd.ToString());
                            // The command ID picks which noun's capability applies, and the
                            // capability's flags decide the separators used later.
                            nounType = WhichNoun(command.CommandId);
                            commandCapabilities = cmdCap.GetCommandCapabilities(command.CommandId);
                            // When the command has no capability for that noun, cap is not
                            // changed.
                            if (commandCapabilities != null && commandCapabilities.ContainsKey(nounType))
                            {
                                cap = commandCapabilities[nounType];
                            }

                            // Multiple locations take precedence: a capability that allows both
                            // sets only multiLoc.
                            if (cap != null && cap.MultiLocation)
                            {
                                multiLoc = true;
                            }
                            else if (cap != null && cap.AllowMultipleProperties)
                            {
                                multiProp = true;
                            }
                        }
                        break;
                    case CommandTokenType.CMDNOUN:
                        noun = cmd as CmdNoun;
                        if (noun != null)
                        {
                            stringBuild.AppendFormat(cinfo, " {0}", cmd.ToString());
                            // For the route noun the route capability is consulted. multiProp is
                            // set only if it denies multiple locations but allows multiple
                            // properties, and multiLoc is forced on afterwards in every case.
                            if (noun.Name == "route")
                            {
                                cap = commandCapabilities[TimpCmdNouns.ROUTE];
                                if (cap != null && cap.MultiLocation)
                                {
                                    multiLoc = true;
                                }
                                else if (cap != null && cap.AllowMultipleProperties)
                                {
                                    multiProp = true;
                                }

                                multiLoc = true;
                            }
                        }
                        break;
                    case CommandTokenType.GROUP:
                        stringBuild.AppendFormat(cinfo, " {0}", cmd.ToString());
                        break;
                    case CommandTokenType.OBJECT:
                        // A group "Main" followed by objects "ch1" and "ch2" gives "Main.ch1.ch2";
                        // with multiLoc set it gives "Main ch1 ch2". An object after any other
                        // token type is always preceded by a space.
                        if (prevCmd != null && !multiLoc)
                        {
                            if (prevCmd.TokenType == CommandTokenType.GROUP ||
                                prevCmd.TokenType == CommandTokenType.OBJECT)
                            {
                                stringBuild.AppendFormat(cinfo, ".{0}", cmd.ToString());
                            }
                            else
                            {
                                stringBuild.AppendFormat(cinfo, " {0}", cmd.ToString());
                            }
                        }
                        else
                        {
                            stringBuild.AppendFormat(cinfo, " {0}", cmd.ToString());
                        }

                        break;
                    case CommandTokenType.PROPERTY:
                        // With multiProp, a property after a property gets ", ". Otherwise a
                        // property right after a value is joined with ", ", or with a space when
                        // the noun's display name is "route". Any other property is written by its
                        // DisplayName after a space.
                        if (multiProp && prevCmd != null && prevCmd.TokenType == CommandTokenType.PROPERTY)
                        {
                            stringBuild.AppendFormat(cinfo, ", {0}", cmd.ToString());
                        }
                        else
                        {
                            if (prevCmd != null &&
                                (prevCmd.TokenType == CommandTokenType.STRINGVALUE ||
                                prevCmd.TokenType == CommandTokenType.INTEGERVALUE ||
                                prevCmd.TokenType == CommandTokenType.DECIMALVALUE ||
                                prevCmd.TokenType == CommandTokenType.ENUMVALUE ||
                                prevCmd.TokenType == CommandTokenType.FLOATVALUE))
                            {
                                if (noun != null && noun.DisplayName == "route")
                                {
                                    stringBuild.AppendFormat(cinfo, " {0}", cmd.ToString());
                                }
                                else
                                {
                                    stringBuild.AppendFormat(cinfo, ", {0}", cmd.ToString());
                                }
                            }
                            else
                            {
                                // This branch writes DisplayName, where the other property
                                // branches write ToString().
                                stringBuild.AppendFormat(cinfo, " {0}", cmd.DisplayName);
                            }
                        }
                        break;
                    case CommandTokenType.STRINGVALUE:
                    case CommandTokenType.ID:
                    case CommandTokenType.AUDIOCONFIG:
                    case CommandTokenType.ROUTETYPE:
                        stringBuild.AppendFormat(cinfo, " {0}", cmd.ToString());
                        break;
                    case CommandTokenType.INTEGERVALUE:
                        stringBuild.AppendFormat(cinfo, " {0}", cmd.ToString());
                        break;
                    case CommandTokenType.FLOATVALUE:
                        // The leaf's precision sets the number of decimals: 1.5 with precision 2
                        // is written "1.50". Other objects are parsed from their text with the
                        // current culture and written with three decimals, so "2" becomes "2.000".
                        GenericIntergalTypeLeaf<decimal> floatLeaf = cmd as GenericIntergalTypeLeaf<decimal>;
                        if (floatLeaf != null)
                        {
                            // AppendFormat gets no culture here, but the value has already been
                            // formatted with en-US.
                            stringBuild.AppendFormat(" {0}", floatLeaf.Value.ToString(string.Format("F{0}", floatLeaf.Precision), cinfo));
                        }
                        else
                        {
                            stringBuild.AppendFormat(" {0}", Convert.ToDecimal(cmd.ToString()).ToString("F3", cinfo));
                        }

                        break;
                    // Decimal values are written exactly like float values.
                    case CommandTokenType.DECIMALVALUE:
                        GenericIntergalTypeLeaf<decimal> decimalLeaf = cmd as GenericIntergalTypeLeaf<decimal>;
                        if (decimalLeaf != null)
                        {
                            stringBuild.AppendFormat(" {0}", decimalLeaf.Value.ToString(string.Format("F{0}", decimalLeaf.Precision), cinfo));
                        }
                        else
                        {
                            stringBuild.AppendFormat(" {0}", Convert.ToDecimal(cmd.ToString()).ToString("F3", cinfo));
                        }

                        break;
                    case CommandTokenType.ENUMVALUE:
                        EnumerationValueLeaf enumLeaf = cmd as EnumerationValueLeaf;
                        // An enum leaf with no selection gets the first listed value selected. The
                        // leaf itself is changed, so that choice stays in the view model after
                        // this call.
                        if (enumLeaf != null && enumLeaf.SelectedEnum == null)
                        {
                            foreach (EnumerationValueLeaf.NameValuePair nameValuePair in enumLeaf.EnumValues)
                            {
                                enumLeaf.SelectedEnum = (Enum)nameValuePair.Value;
                                enumLeaf.DisplayName = nameValuePair.Name;
                                break;
                            }
                        }

                        // The enum's description is written, not its member name. An enum leaf
                        // with no values writes nothing.
                        if (enumLeaf != null && enumLeaf.SelectedEnum != null) { stringBuild.AppendFormat(cinfo, " {0}", EnumDescription.GetDescription(enumLeaf.SelectedEnum)); }
                        break;
                    case CommandTokenType.MESSAGE:
                        MessageLeaf msgLeaf = cmd as MessageLeaf;
                        // The message text is written as it is, after a space.
                        if (msgLeaf != null) { stringBuild.AppendFormat(" {0}", msgLeaf.Message); }
                        break;
                }

                // Updated for every token that is processed, including those that wrote nothing.
                prevCmd = cmd;
            }

            return stringBuild.ToString();
        }

        /// <summary>
        /// Takes a command view model and converts it and its children to a string
        /// representation that we can auto-complete from.
        /// </summary>
        /// <param name="data">Command view model data.</param>
        /// <param name="platform">The platform for which this command is supported.</param>
        /// <param name="editor">The editor this command is for.</param>
        /// <returns>String list of selectable values.</returns>
        public static List<string> EnumerableICmdViewModelToStringList(ICmdViewModel data, UtahPlatforms platform, CmdEditorSupported editor)
        {
            // The list stays empty when a selection exists that isn't "none" or "route", or when
            // data matches none of the leaf types below.
            List<string> returnList = new List<string>();
            Type type;

            type = data.GetType();
            CmdMultiSelectData dataCmp = data as CmdMultiSelectData;
            if (dataCmp != null)
            {
                // With nothing chosen yet, every possible value is offered.
                if (dataCmp.SelectedValue == null)
                {
                    foreach (AbstractCmdComponent cmp in dataCmp.PossibleValues)
                    {
                        returnList.Add(cmp.ToString());
                    }
                }
                else if (dataCmp.SelectedValue != null && (((dataCmp.SelectedValue.DisplayName.ToLower().Contains("none")) || (dataCmp.SelectedValue.DisplayName.ToLower().Contains("route")))))
                {
                    // A selection whose display name contains "none" or "route" in any case, such
                    // as "None" or "Route", is treated as still open, so all possible values are
                    // offered again.
                    foreach (AbstractCmdComponent cmp in dataCmp.PossibleValues)
                    {
                        returnList.Add(cmp.ToString());
                    }
                }
            }
            else
            {
                // A leaf that isn't a multi-select offers its own text as a single entry. Each
                // type check is separate, so a leaf of one of these types adds one string.
                var decimalLeaf = data as GenericIntergalTypeLeaf<decimal>;
                if (decimalLeaf != null) { returnList.Add(decimalLeaf.ToString()); }

                var ushortLeaf = data as GenericIntergalTypeLeaf<ushort>;
                if (ushortLeaf != null) { returnList.Add(ushortLeaf.ToString()); }


                var enumLeaf = data as EnumerationValueLeaf;
                if (enumLeaf != null)
                {
                    // An enum leaf instead offers the name of each of its values, in order.
                    foreach (var item in enumLeaf.EnumValues)
                    {
                        var nameValuePair = item as EnumerationValueLeaf.NameValuePair;
                        returnList.Add(nameValuePair.Name);
                    }
                }

                var intLeaf = data as GenericIntergalTypeLeaf<int>;
                if (intLeaf != null) { returnList.Add(intLeaf.ToString()); }

                var byteLeaf = data as GenericIntergalTypeLeaf<byte>;
                if (byteLeaf != null) { returnList.Add(byteLeaf.ToString()); }
            }


            return returnList;
        }

        /// <summary>
        /// Repairs macros whose stored hash doesn't validate by reconciling each binary command
        /// with its text, and leaves macros with a valid hash untouched. Returns true if any
        /// command changed, and then shows a message box unless isSilent.
        /// </summary>
        public static bool FixMacros(IEnumerable<Macro> macros, IRoomResources roomResources, UtahPlatforms platform, CmdEditorSupported editor, Kernel kernel = null, bool isSilent = false)
        {
            bool anyCorruptionFixed = false;

            // Half the processors, but at least one: 8 gives 4, and 1 gives 1 because 1 / 2 is 0
            // in integer division.
            ParallelOptions po = new ParallelOptions { MaxDegreeOfParallelism = Math.Max(1, Environment.ProcessorCount / 2) };
            // Each macro is handled by one iteration, so a macro's lists are changed by only one
            // thread. An exception in any iteration comes out of Parallel.For as an
            // AggregateException.
            Parallel.For(0, macros.Count(), po, delegate (int i)
            {
                Macro macro = macros.ElementAt(i);
                // Don't do anything if the hash is valid -- macro is not corrupt.
                if (macro.IsHashValid()) { return; }


                // Texts are read at the binary commands' indexes, so Commands must be at least as
                // long as BinaryCommands.
                for (int cmdIndex = 0; cmdIndex < macro.BinaryCommands.Count; cmdIndex++)
                {
                    CCommand binCmd = macro.BinaryCommands[cmdIndex];
                    string strCmd = macro.Commands[cmdIndex];

                    string updatedStrCmd = string.Empty;
                    // The binary is decoded to text, and the result picks one of three repairs
                    // below.
                    updatedStrCmd = BinaryProcessor.BinaryCmdToString(binCmd, roomResources, platform, kernel);

                    // Corrupted either binary command is null and string has value, then just convert to 
                    // binary and save.
                    if (string.IsNullOrWhiteSpace(updatedStrCmd))
                    {
                        // When the text is empty too, there is nothing to rebuild from. The pair
                        // is skipped, and continue also skips UpdateHash for it.
                        if (string.IsNullOrEmpty(strCmd)) { continue; }
                        // Any non-null result is accepted here, even one without bytes.
                        var newBinCmd = BinaryProcessor.ToCCommand(strCmd, roomResources, null, platform, editor, null, null, kernel);
                        if (newBinCmd != null)
                        {
                            macro.BinaryCommands[cmdIndex] = newBinCmd;
                            // The flag is only ever set to true, from any thread, and it is read
                            // after Parallel.For has returned.
                            anyCorruptionFixed = true;
                        }
                    }
                    // Or the binary command translated into something we didn't expect.
                    // Rebuild the binary command from the string instead.
                    else if (updatedStrCmd.Contains(CommonResources.Properties.Resources.UnknownTargerID))
                    {
                        // The kernel is not passed on this path. A rebuilt binary is accepted only
                        // if it has bytes; otherwise the old binary stays.
                        var newBinCmd = BinaryProcessor.ToCCommand(strCmd, roomResources, null, platform, editor, null, null);
                        if (newBinCmd != null && newBinCmd.Cmd != null && newBinCmd.CmdLength > 0)
                        {
                            macro.BinaryCommands[cmdIndex] = newBinCmd;
                            anyCorruptionFixed = true;
                        }
                    }
                    // If the string is different, update the string, and save.
                    else if (strCmd != null && strCmd.Trim() != updatedStrCmd.Trim())
                    {
                        // When the texts differ after trimming both ends, the decoded text
                        // replaces the stored one, so here the binary is taken as correct. A null
                        // stored text is left as it is.
                        macro.Commands[cmdIndex] = updatedStrCmd;

                        anyCorruptionFixed = true;
                    }

                    // The hash is recomputed after every command that reaches this point, whether
                    // or not that command changed.
                    macro.UpdateHash();
                }

                return;
            });

            // The message appears at most once per call, not once per macro, and only if something
            // changed.
            if (!isSilent & anyCorruptionFixed)
            {
                ShowMacrosFixed();
            }

            return anyCorruptionFixed;
        }

        // The message box has a method of its own, so that the silent repair of a file being
        // converted runs where WPF's assemblies can't be loaded.
        private static void ShowMacrosFixed()
        {
            C1MessageBox.Show(Common.Properties.Resources.FileMacroFixed, Common.Properties.Resources.NonmatchingDeviceTypeDlgTitle, MessageBoxButton.OK, MessageBoxImage.Asterisk);
        }

        /// <summary>
        /// Serves callers that hold only data models. Macros, room and kernel are wrapped in model
        /// objects, repaired silently, and the results are copied back into the data models by
        /// macro ID.
        /// </summary>
        public bool FixMacros(IEnumerable<CMacro> macroDataModels, CPhysicalRoom physicalRoomDataModel, UtahPlatforms platform, CmdEditorSupported editor, CKernel kernelDataModel = null)
        {
            // ToArray fixes one set of wrappers. Without it, each enumeration of the Select would
            // build new Macro objects, and the repairs made during FixMacros would be gone before
            // the copy-back loop.
            IEnumerable<Macro> macrosToFix = macroDataModels.Select(m => new Macro(m)).ToArray();

            IRoomResources roomResources = new PhysicalRoom(physicalRoomDataModel,null,null);

            Kernel kernel = new Kernel();
            kernel.PopulateKernelFromRmrObject(kernelDataModel, null);

            // Silent, so no message box opens from this path.
            bool fixed_ = FixMacros(macrosToFix, roomResources, platform, editor, kernel, true);

            foreach (var macro in macrosToFix)
            {
                // Data models are matched by ID. A wrapper with no matching ID is not copied back,
                // and when IDs repeat only the first matching data model gets the result.
                CMacro macroDataModel = macroDataModels.FirstOrDefault(m => m.ID == macro.MacroId);
                if (macroDataModel != null)
                {
                    // Binary commands and texts are both written back, whether or not this macro
                    // changed.
                    macroDataModel.BinaryCommands = macro.BinaryCommands.ToArray();
                    macroDataModel.CommandStrings = macro.Commands.Select(x => new CCommandString() { CmdString = x }).ToArray();
                }
            }

            return fixed_;
        }

        # endregion

        #region Private Methods

        /// <summary>
        /// Maps a command ID to the noun whose capability governs it: invert gives OBJECT; assign,
        /// increment and show give ROUTE; every other ID gives NONE.
        /// </summary>
        private static TimpCmdNouns WhichNoun(TimpCommandId timpCommandId)
        {
            switch (timpCommandId)
            {
                case TimpCommandId.invert:
                    return TimpCmdNouns.OBJECT;

                case TimpCommandId.assign:
                case TimpCommandId.increment:
                case TimpCommandId.show:
                    return TimpCmdNouns.ROUTE;

                default:
                    return TimpCmdNouns.NONE;
            }
        }

        #endregion
    }
}
