/*
 * Finds and rewrites group-name references in a room's macros and subroom audio-configuration
 * actions, and converts macro commands between binary form, command text and a sequence of command
 * view-model tokens. A group check or rename decodes each binary command with the shared decoder
 * and branches on its payload type. It then compares the group name against the decoded object, or
 * the group ID for filter-value queries. A rename re-encodes each matching command into a packet
 * and swaps it back into the macro or config. Macros keep two parallel lists, BinaryCommands and
 * Commands, which these methods read and write at the same index, so both must keep the same
 * length and order. Text generation walks the tokens in order, using the previous token and flags
 * set from the command's capabilities to choose between space, dot and comma separators.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using MacroCommand.CommandComposite;
using Model;
using WelsaTro.Constants;
using MacroCommand.ViewModel;
using Model.Interfaces;
using Model.Utilities;
using ZalviVio;
using System.Globalization;
using System.Xml.Linq;
using Common.Utahsystem;
using WelsaTro;
using System.Collections.ObjectModel;
using System.Text.RegularExpressions;
using Common.Helpers;
using RoomRWrappers.Helper;

namespace MacroCommand.Utils
{
    /// <summary>
    /// Holds only static helpers: every member takes the room, macro, command or tokens it works on
    /// as arguments, and no state is kept between calls.
    /// </summary>
    public class CmdVMHelper
    {
        /// <summary>
        /// check all the macros and subroom configs in a room to see if a group name needs updating.
        /// </summary>
        /// <param name="room"></param>
        /// <param name="group"></param>
        /// <returns>true if any macro or subroom config has had a group name change. otherwise false.</returns>
        public static bool CheckMacrosforGroupNameUpdate(PhysicalRoom room, ComponentGroup group)
        {
            // needChange is never set to true, so the result comes only from the early returns
            // below; reaching the end means no macro command and no event-action string referred
            // to the group.
            bool needChange = false;
            //check macros.
            foreach (var m in room.Macros)
            {
                // Macros are checked first and the first matching macro ends the search, so
                // subroom configs are scanned only when no macro referred to the group.
                if (HaveMacroNeedsUpdateForGroups(m, group.ID, group.Name))
                {
                    return true;
                }
            }
            //check subroom config actions.
            foreach (KeyValuePair<uint, Subroom> ds in room.Subrooms)
            {
                // Subrooms and their audio configurations are keyed by uint; only the values are
                // used here.
                foreach (KeyValuePair<uint, AudioConfiguration> sr in ds.Value.AudioConfigs)
                {
                    // The cast assumes each audio configuration is a Config; EventActions maps an
                    // event type and number pair to an action string.
                    foreach (var configAction in ((Config)sr.Value).EventActions)
                    {
                        // This is a plain substring test, so group "Amp" is found in an action
                        // string such as "Amp2 mute" as well as in "Amp mute".
                        if (configAction.Value.Contains(group.Name))
                        {
                            return true;
                        }
                    }
                }
            }
            // Always false at this point, because every match has already returned.
            return needChange;
        }
        
        /// <summary>
        /// Reports whether one macro refers to the group. It decodes each binary command and
        /// compares the decoded group ID or name, then falls back to searching the parallel text
        /// commands, returning true at the first hit.
        /// </summary>
        public static bool HaveMacroNeedsUpdateForGroups(Macro m, uint groupId, string groupName)
        {
            bool needChange = false;
            
            // check commands
            foreach (var cmd in m.BinaryCommands)
            {
                // The decoder yields a payload-type and decoded-object pair, or null for a command
                // it cannot decode; null results are skipped here and left to the text search
                // after this loop.
                var cmdTuple = Common.Helpers.Decoder.CommandDecoder(cmd);
                if (cmdTuple != null)
                {
                    // Item1 selects the case below and Item2 holds the decoded command object that
                    // each case casts to its own class.
                    var tokenType = cmdTuple.Item1;

                    switch (tokenType)
                    {
                        // Filter-value queries are the only case matched on GroupID; every other
                        // case compares names with ==, which is case-sensitive, so "Zone" does not
                        // match "zone".
                        case EPayloadType.QueryDeviceFilterValue:
                            var getValue = cmdTuple.Item2 as CGetValue;
                            if (getValue != null && getValue.GroupID == groupId)
                            {
                                return true;
                            }
                            break;

                        case EPayloadType.SetDeviceFilterValue:
                            // A set-value command counts only when the cast succeeds and its
                            // GroupName equals the name exactly.
                            var setValue = cmdTuple.Item2 as CSetValue;
                            if (setValue != null && setValue.GroupName == groupName)
                            {
                                return true;
                            }
                            break;

                        // Group-wide route payloads are not inspected in binary form; a reference
                        // they hold can still be found by the text search after the loop.
                        case EPayloadType.RoutesConnectDevicesForGroups:
                        case EPayloadType.RoutesConnectDevicesForGroupsWithFilters:
                            break;

                        case EPayloadType.RouteConnectDevices:
                        case EPayloadType.RouteConnectDevicesWithFilters:
                            {
                                // A failed cast leaves matrixCmd null and the case ends without a
                                // match.
                                var matrixCmd = cmdTuple.Item2 as CMatrixCmd;
                                if (matrixCmd != null)
                                {
                                    // A routing command counts when either its input group or its
                                    // output group has the name, so one side is enough.
                                    if (matrixCmd.InputGroupName == groupName || matrixCmd.OutputGroupName == groupName)
                                    {
                                        return true;
                                    }
                                }
                                break;
                            }
                        // Each filter case from here on follows the same pattern: cast to its own
                        // command class, compare GroupName exactly, and fall through to break
                        // without a match when the cast fails.
                        case EPayloadType.RouteConnectDevicesWithShelvingFilter:
                            {
                                var ShelvingFilterCmd = cmdTuple.Item2 as CShelvingFilterCmd;
                                if (ShelvingFilterCmd != null)
                                {
                                    if (ShelvingFilterCmd.GroupName == groupName)
                                    {
                                        return true;
                                    }
                                }
                                break;
                            }
                        case EPayloadType.RouteConnectDevicesWithPeqFilter:
                            {
                                var peqFilterCmd = cmdTuple.Item2 as CPeqFilterCmd;
                                if (peqFilterCmd != null)
                                {
                                    if (peqFilterCmd.GroupName == groupName)
                                    {
                                        return true;
                                    }
                                }
                                break;
                            }
                        case EPayloadType.RouteConnectDevicesWithPassFilter:
                            {
                                var passFilterCmd = cmdTuple.Item2 as CPassFilterCmd;
                                if (passFilterCmd != null)
                                {
                                    if (passFilterCmd.GroupName == groupName)
                                    {
                                        return true;
                                    }
                                }
                                break;
                            }
                        case EPayloadType.RouteConnectDevicesWithNotchFilter:
                            {
                                var notchFilterCmd = cmdTuple.Item2 as CNotchFilterCmd;
                                if (notchFilterCmd != null)
                                {
                                    if (notchFilterCmd.GroupName == groupName)
                                    {
                                        return true;
                                    }
                                }
                                break;
                            }
                        case EPayloadType.RouteConnectDevicesWithHornFilter:
                            {
                                var hornFilterCmd = cmdTuple.Item2 as CHornFilterCmd;
                                if (hornFilterCmd != null)
                                {
                                    if (hornFilterCmd.GroupName == groupName)
                                    {
                                        return true;
                                    }
                                }
                                break;
                            }
                        case EPayloadType.RouteConnectDevicesWithCrossoverFilter:
                            {
                                var crossoverFilterCmd = cmdTuple.Item2 as CCrossoverFilterCmd;
                                if (crossoverFilterCmd != null)
                                {
                                    if (crossoverFilterCmd.GroupName == groupName)
                                    {
                                        return true;
                                    }
                                }
                                break;
                            }
                        default:
                            break;
                    }
                }
                
            }
            
            // check command strings
            int c = m.Commands.Count();
            // Text commands are searched by substring, so a name embedded in a longer token also
            // counts as a reference.
            for (int i = 0; i < c; i++)
            {
                if (m.Commands[i].Contains(groupName))
                {
                    return true;
                }
            }

            // Always false here, because every match has already returned.
            return needChange;
        }

        /// <summary>
        /// Renames the group in every macro and subroom event action of the room, or removes the
        /// affected entries when delete is true. Matching binary commands are changed in their
        /// decoded objects, re-encoded to a packet and converted back to a CCommand. The text
        /// commands are then rewritten with a regex replace. Macro entries whose binary command
        /// matched are replaced in place before any deletion, so indices stay valid until the
        /// removal step.
        /// </summary>
        public static void UpdateGroupNameInMacroCommands(PhysicalRoom room, ComponentGroup group,
            string newGroupName, UtahPlatforms platform, bool delete = false)
        {

            // a macro could have an action group update which would be a command attached to a subroom config under macro data.
            // check the subrooms for this.
            // check the macros.
            foreach (var m in room.Macros)
            {
                // keep a track of the removed commands so that the removed commands are not found again when the
                // group is requested.
                List<int> removedCmds = new List<int>();

                // i indexes BinaryCommands and, for deletion, the same slot in Commands; entries
                // are replaced in place during this loop, so the count taken here stays correct.
                int c = m.BinaryCommands.Count();
                for (int i = 0; i < c; i++)
                {
                    // packet stays null unless a case below matched and re-encoded the command;
                    // only then is the slot replaced and queued for deletion.
                    WelsaTro.C1Packet.SPacket? packet = null;
                    // A fresh element for each entry, filled by ToXml only when a match is
                    // re-encoded.
                    XElement xcmd = new XElement("command");
                    // Entries the decoder cannot read give null and are left unchanged in binary
                    // form; only the text pass below can still rename them.
                    var cmdTuple = Common.Helpers.Decoder.CommandDecoder(m.BinaryCommands[i]);
                    if (cmdTuple != null) 
                    {
                        var tokenType = cmdTuple.Item1;
                        switch (tokenType)
                        {
                            case EPayloadType.RouteConnectDevices:
                            case EPayloadType.RouteConnectDevicesWithFilters:
                                {                                    
                                    // A failed cast skips the rename and leaves packet null.
                                    var matrixCmd = cmdTuple.Item2 as CMatrixCmd;
                                    if (matrixCmd != null)
                                    {
                                        // The input and the output name are each renamed when they
                                        // match, so both are renamed when both match.
                                        bool matched = false;
                                        // Names are compared exactly against the current
                                        // group.Name, before it is replaced by newGroupName.
                                        if (matrixCmd.InputGroupName == group.Name)
                                        {
                                            matrixCmd.InputGroupName = newGroupName;
                                            matched = true;
                                        }
                                        if (matrixCmd.OutputGroupName == group.Name)
                                        {
                                            matrixCmd.OutputGroupName = newGroupName;
                                            matched = true;
                                        }
                                        // As in the filter cases, the packet is built only when a
                                        // group name matched, so only those commands are
                                        // re-encoded, recorded and dropped when delete is true.
                                        if (matched)
                                        {
                                            // GetPacketData encodes the command with the names
                                            // just set, so the renames must come before it.
                                            packet = matrixCmd.GetPacketData();
                                            matrixCmd.ToXml(ref xcmd, "", 0);
                                            // The XML is stored on the old command object first
                                            // and carried over after that object is replaced after
                                            // the switch.
                                            m.BinaryCommands[i].XCmd = xcmd;
                                        }
                                    }
                                    break;
                                }
                            case EPayloadType.RouteConnectDevicesWithShelvingFilter:
                                {
                                    var ShelvingFilterCmd = cmdTuple.Item2 as CShelvingFilterCmd;
                                    if (ShelvingFilterCmd != null)
                                    {
                                        // Only an exact GroupName match is renamed and re-encoded;
                                        // other shelving-filter commands keep their packet null
                                        // and are untouched.
                                        if (ShelvingFilterCmd.GroupName == group.Name)
                                        {
                                            ShelvingFilterCmd.GroupName = newGroupName;
                                            packet = ShelvingFilterCmd.GetPacketData();
                                            ShelvingFilterCmd.ToXml(ref xcmd, "", 0);
                                            m.BinaryCommands[i].XCmd = xcmd;
                                        }
                                    }
                                    break;
                                }
                            case EPayloadType.RouteConnectDevicesWithPeqFilter:
                                {
                                    var peqFilterCmd = cmdTuple.Item2 as CPeqFilterCmd;
                                    if (peqFilterCmd != null)
                                    {
                                        if (peqFilterCmd.GroupName == group.Name)
                                        {
                                            peqFilterCmd.GroupName = newGroupName;
                                            packet = peqFilterCmd.GetPacketData();
                                            peqFilterCmd.ToXml(ref xcmd, "", 0);
                                            m.BinaryCommands[i].XCmd = xcmd;
                                        }
                                    }
                                    break;
                                }
                            case EPayloadType.RouteConnectDevicesWithPassFilter:
                                {
                                    var passFilterCmd = cmdTuple.Item2 as CPassFilterCmd;
                                    if (passFilterCmd != null)
                                    {
                                        if (passFilterCmd.GroupName == group.Name)
                                        {
                                            passFilterCmd.GroupName = newGroupName;
                                            packet = passFilterCmd.GetPacketData();
                                            passFilterCmd.ToXml(ref xcmd, "", 0);
                                            m.BinaryCommands[i].XCmd = xcmd;
                                        }
                                    }

                                    break;
                                }
                            case EPayloadType.RouteConnectDevicesWithNotchFilter:
                                {
                                    var notchFilterCmd = cmdTuple.Item2 as CNotchFilterCmd;
                                    if (notchFilterCmd != null)
                                    {
                                        if (notchFilterCmd.GroupName == group.Name)
                                        {
                                            notchFilterCmd.GroupName = newGroupName;
                                            packet = notchFilterCmd.GetPacketData();
                                            notchFilterCmd.ToXml(ref xcmd, "", 0);
                                            m.BinaryCommands[i].XCmd = xcmd;
                                        }
                                    }
                                    break;
                                }
                            case EPayloadType.RouteConnectDevicesWithHornFilter:
                                {
                                    var hornFilterCmd = cmdTuple.Item2 as CHornFilterCmd;
                                    if (hornFilterCmd != null)
                                    {
                                        if (hornFilterCmd.GroupName == group.Name)
                                        {
                                            hornFilterCmd.GroupName = newGroupName;
                                            packet = hornFilterCmd.GetPacketData();
                                            hornFilterCmd.ToXml(ref xcmd, "", 0);
                                            m.BinaryCommands[i].XCmd = xcmd;
                                        }
                                    }
                                    break;
                                }
                            case EPayloadType.RouteConnectDevicesWithCrossoverFilter:
                                {
                                    var crossoverFilterCmd = cmdTuple.Item2 as CCrossoverFilterCmd;
                                    if (crossoverFilterCmd != null)
                                    {
                                        if (crossoverFilterCmd.GroupName == group.Name)
                                        {
                                            crossoverFilterCmd.GroupName = newGroupName;
                                            packet = crossoverFilterCmd.GetPacketData();
                                            crossoverFilterCmd.ToXml(ref xcmd, "", 0);
                                            m.BinaryCommands[i].XCmd = xcmd;
                                        }
                                    }
                                    break;
                                }
                            // Group-wide route payloads are left as they are, in line with
                            // HaveMacroNeedsUpdateForGroups, which does not inspect them either.
                            case EPayloadType.RoutesConnectDevicesForGroups:
                            case EPayloadType.RoutesConnectDevicesForGroupsWithFilters:
                                break;
                            case EPayloadType.SetDeviceFilterValue:
                                {
                                    var setValue = cmdTuple.Item2 as CSetValue;
                                    // The cast and the name test are combined, so a failed cast or
                                    // a different name both leave packet null.
                                    if (setValue != null && setValue.GroupName == group.Name)
                                    {
                                        setValue.GroupName = newGroupName;
                                        packet = setValue.GetPacketData();
                                        setValue.ToXml(ref xcmd, "", 0);
                                        m.BinaryCommands[i].XCmd = xcmd;
                                    }
                                    break;
                                }
                            case EPayloadType.QueryDeviceFilterValue:
                                {
                                    // The query is decoded but not changed, so packet stays null
                                    // and the entry is neither replaced nor queued for deletion.
                                    var getValue = cmdTuple.Item2 as CGetValue;
                                    // the nOut string should have already been updated as that doesn't use a group name.
                                    break;
                                }
                            default:
                                break;
                        }
                    }
                    // Only re-encoded entries reach this block; every other slot keeps its
                    // original command object.
                    if (packet != null)
                    {
                        // new XElement(XElement) makes a copy of the element; it is taken before
                        // the slot is replaced so the XML can be reattached to the new command.
                        var xCmdTemp = new XElement(m.BinaryCommands[i].XCmd);
                        // The re-encoded packet becomes a new CCommand in the same slot, so the
                        // binary and text lists stay aligned.
                        m.BinaryCommands[i] = SPacketHelpers.SPacketToCComand(packet.Value);
                        m.BinaryCommands[i].XCmd = xCmdTemp;
                        // Inserting at the front keeps removedCmds in descending order because i
                        // only increases; for example matches at 1 and 4 give [4, 1].
                        removedCmds.Insert(0, i);
                    }
                }

                // update the string commands.
                c = m.Commands.Count();
                // This pass covers every text command, including those whose binary form was not
                // decoded or matched, so text can change where binary does not.
                for (int i = 0; i < c; i++)
                { 
                    // Blank entries are skipped, which also keeps a null entry away from
                    // Regex.Replace.
                    if(!string.IsNullOrWhiteSpace(m.Commands[i]))
                    {
                        // Regex.Escape makes the old name match literally, and doubling each '$'
                        // stops the new name from being read as a substitution reference; for
                        // example old "Zone.1" and new "A$1" turn "mute Zone.1" into "mute A$1".
                        // Every occurrence is replaced, including one inside a longer word.
                        m.Commands[i] = Regex.Replace(m.Commands[i], Regex.Escape(group.Name), newGroupName.Replace("$", "$$"));
                    }
                }

                // remove the commands from the macro that used the group.
                if (delete)
                {
                    // Removal works on new collections copied from the macro's lists, which are
                    // then assigned back as whole collections.
                    var modifihedBinary = new ObservableCollection<CCommand>(m.BinaryCommands);
                    var modifihedString = new ObservableCollection<string>(m.Commands);
                    // Removing from the highest index down leaves each lower index still pointing
                    // at its own entry; with [4, 1], removing 4 first keeps entry 1 in place.
                    // Commands loses the same indices, so both lists stay aligned.
                    foreach (var removedCmd in removedCmds)
                    {
                        modifihedBinary.RemoveAt(removedCmd);
                        modifihedString.RemoveAt(removedCmd);
                    }
                    // Both lists are swapped in together so the macro never holds lists of
                    // different lengths after this step.
                    m.BinaryCommands = modifihedBinary;
                    m.Commands = modifihedString;
                }
            }

            #region update action commands for groups.
            //check subroom config actions.
            //update the actions.
            //remove the command from the config if delete is true;            
            foreach (KeyValuePair<uint, Subroom> ds in room.Subrooms)
            {
                // Each audio configuration is cast to Config to reach its two event maps: the
                // action strings and the binary action commands.
                foreach (KeyValuePair<uint, AudioConfiguration> sr in ds.Value.AudioConfigs)
                {
                    // The loop iterates a copy of the dictionary because entries of the original
                    // are removed and re-added inside it, which would otherwise invalidate the
                    // enumerator.
                    foreach (var configAction in new Dictionary<KeyValuePair<EventType,uint>, string>(((Config)sr.Value).EventActions))
                    {
                        // The same substring test as in CheckMacrosforGroupNameUpdate, so every
                        // action string that contains the name is handled.
                        if (configAction.Value.Contains(group.Name))
                        {
                            ((Config)sr.Value).EventActions.Remove(configAction.Key);
                            // On rename the entry is added back under the same key with
                            // newGroupName as its value; on delete it stays removed.
                            if (!delete)
                            {
                                ((Config)sr.Value).EventActions.Add(configAction.Key, newGroupName);
                            }
                        }
                    }

                    // Binary action commands get the same decode, match and re-encode treatment as
                    // macro commands, again iterating a copy because the original dictionary
                    // changes inside the loop.
                    foreach (var configAction in new Dictionary<KeyValuePair<EventType, uint>, CCommand>(((Config)sr.Value).EventActionsCommands))
                    {
                        // Reset for each entry, so a match in one action never affects the next.
                        WelsaTro.C1Packet.SPacket? packet = null;
                        XElement xcmd = new XElement("command");
                        // configAction.Value is the command object still held by the original
                        // dictionary until it is removed below.
                        var cmdTuple = Common.Helpers.Decoder.CommandDecoder(configAction.Value);
                        if (cmdTuple != null)
                        {
                            var tokenType = cmdTuple.Item1;
                            switch (tokenType)
                            {
                                case EPayloadType.RouteConnectDevices:
                                case EPayloadType.RouteConnectDevicesWithFilters:
                                    {
                                        var matrixCmd = cmdTuple.Item2 as CMatrixCmd;
                                        if (matrixCmd != null)
                                        {
                                            bool matched = false;
                                            // Input and output names are each renamed when they
                                            // match, as in the macro loop above.
                                            if (matrixCmd.InputGroupName == group.Name)
                                            {
                                                matrixCmd.InputGroupName = newGroupName;
                                                matched = true;
                                            }
                                            if (matrixCmd.OutputGroupName == group.Name)
                                            {
                                                matrixCmd.OutputGroupName = newGroupName;
                                                matched = true;
                                            }
                                            if (matched)
                                            {
                                                packet = matrixCmd.GetPacketData();
                                                matrixCmd.ToXml(ref xcmd, "", 0);
                                                // XCmd is set on the existing command; the
                                                // replacement added below is built from the packet
                                                // alone, and this code does not carry XCmd over to
                                                // it.
                                                configAction.Value.XCmd = xcmd;
                                            }
                                        }
                                        break;
                                    }
                                case EPayloadType.RouteConnectDevicesWithShelvingFilter:
                                    {
                                        var ShelvingFilterCmd = cmdTuple.Item2 as CShelvingFilterCmd;
                                        if (ShelvingFilterCmd != null)
                                        {
                                            if (ShelvingFilterCmd.GroupName == group.Name)
                                            {
                                                ShelvingFilterCmd.GroupName = newGroupName;
                                                packet = ShelvingFilterCmd.GetPacketData();
                                                ShelvingFilterCmd.ToXml(ref xcmd, "", 0);
                                                configAction.Value.XCmd = xcmd;
                                            }
                                        }
                                        break;
                                    }
                                case EPayloadType.RouteConnectDevicesWithPeqFilter:
                                    {
                                        var peqFilterCmd = cmdTuple.Item2 as CPeqFilterCmd;
                                        if (peqFilterCmd != null)
                                        {
                                            if (peqFilterCmd.GroupName == group.Name)
                                            {
                                                peqFilterCmd.GroupName = newGroupName;
                                                packet = peqFilterCmd.GetPacketData();
                                                peqFilterCmd.ToXml(ref xcmd, "", 0);
                                                configAction.Value.XCmd = xcmd;
                                            }
                                        }
                                        break;
                                    }
                                case EPayloadType.RouteConnectDevicesWithPassFilter:
                                    {
                                        var passFilterCmd = cmdTuple.Item2 as CPassFilterCmd;
                                        if (passFilterCmd != null)
                                        {
                                            if (passFilterCmd.GroupName == group.Name)
                                            {
                                                passFilterCmd.GroupName = newGroupName;
                                                packet = passFilterCmd.GetPacketData();
                                                passFilterCmd.ToXml(ref xcmd, "", 0);
                                                configAction.Value.XCmd = xcmd;
                                            }
                                        }

                                        break;
                                    }
                                case EPayloadType.RouteConnectDevicesWithNotchFilter:
                                    {
                                        var notchFilterCmd = cmdTuple.Item2 as CNotchFilterCmd;
                                        if (notchFilterCmd != null)
                                        {
                                            if (notchFilterCmd.GroupName == group.Name)
                                            {
                                                notchFilterCmd.GroupName = newGroupName;
                                                packet = notchFilterCmd.GetPacketData();
                                                notchFilterCmd.ToXml(ref xcmd, "", 0);
                                                configAction.Value.XCmd = xcmd;
                                            }
                                        }
                                        break;
                                    }
                                case EPayloadType.RouteConnectDevicesWithHornFilter:
                                    {
                                        var hornFilterCmd = cmdTuple.Item2 as CHornFilterCmd;
                                        if (hornFilterCmd != null)
                                        {
                                            if (hornFilterCmd.GroupName == group.Name)
                                            {
                                                hornFilterCmd.GroupName = newGroupName;
                                                packet = hornFilterCmd.GetPacketData();
                                                hornFilterCmd.ToXml(ref xcmd, "", 0);
                                                configAction.Value.XCmd = xcmd;
                                            }
                                        }
                                        break;
                                    }
                                case EPayloadType.RouteConnectDevicesWithCrossoverFilter:
                                    {
                                        var crossoverFilterCmd = cmdTuple.Item2 as CCrossoverFilterCmd;
                                        if (crossoverFilterCmd != null)
                                        {
                                            if (crossoverFilterCmd.GroupName == group.Name)
                                            {
                                                crossoverFilterCmd.GroupName = newGroupName;
                                                packet = crossoverFilterCmd.GetPacketData();
                                                crossoverFilterCmd.ToXml(ref xcmd, "", 0);
                                                configAction.Value.XCmd = xcmd;
                                            }
                                        }
                                        break;
                                    }
                                case EPayloadType.RoutesConnectDevicesForGroups:
                                case EPayloadType.RoutesConnectDevicesForGroupsWithFilters:
                                    break;
                                case EPayloadType.SetDeviceFilterValue:
                                    {
                                        var setValue = cmdTuple.Item2 as CSetValue;
                                        // An exact name match is needed; otherwise packet stays
                                        // null and the action command is left in place.
                                        if (setValue != null && setValue.GroupName == group.Name)
                                        {
                                            setValue.GroupName = newGroupName;
                                            packet = setValue.GetPacketData();
                                            setValue.ToXml(ref xcmd, "", 0);
                                            configAction.Value.XCmd = xcmd;
                                        }
                                        break;
                                    }
                                case EPayloadType.QueryDeviceFilterValue:
                                    {
                                        var getValue = cmdTuple.Item2 as CGetValue;
                                        // the nOut string should have already been updated as that doesn't use a group name.
                                        break;
                                    }
                                default:
                                    break;
                            }
                        }
                        // Only re-encoded commands are touched: the old entry is removed and,
                        // unless deleting, re-added under the same key.
                        if (packet != null)
                        {
                            ((Config)sr.Value).EventActionsCommands.Remove(configAction.Key);
                            // With delete true the action command is dropped entirely, so the
                            // event no longer triggers it.
                            if (!delete)
                            {
                                ((Config)sr.Value).EventActionsCommands.Add(configAction.Key, SPacketHelpers.SPacketToCComand(packet.Value));
                            }
                        }
                    }
                }
            }
            #endregion
        }

        /// <summary>
        /// returns the command as a ideal command string from the macro.
        /// </summary>
        /// <param name="m"></param>
        /// <param name="cmdIndex"></param>
        /// <param name="platform">the platform to display the command for.</param>
        /// <returns></returns>
        public static string GetCmdFromMacro(Macro m, int cmdIndex, IRoomResources roomResources, ZalviVio.UtahPlatforms platform)
        {
            // turn the command into a string.
            CCommand binCmd = m.BinaryCommands[cmdIndex];
            // cmdIndex must be valid in both parallel lists; the text entry is the fallback when
            // the binary command cannot be turned into text.
            string strCmd = m.Commands[cmdIndex];
            // The platform is passed through so the text is produced for the platform being
            // displayed.
            return GetStringCmd(roomResources, binCmd, strCmd, platform);
        }

        /// <summary>
        /// Gets  a properly formed command string from the binary command.
        /// </summary>
        /// <param name="roomResources">room resources you need to pass the subroom's RoomResourcses, cause it's dynamic in multiparts.</param>
        /// <param name="binCmd">the binary command.</param>
        /// <param name="strCmd">the command sent from the room in the $E packets. Could be ""</param>
        /// <param name="platform"></param>
        /// <returns></returns>
        public static string GetStringCmd(IRoomResources roomResources, CCommand binCmd, string strCmd, ZalviVio.UtahPlatforms platform)
        {
            // Decoding is tried only for a non-null command that has bytes; otherwise strCmd is
            // returned exactly as passed in.
            if (binCmd != null && binCmd.Cmd != null && binCmd.CmdLength > 0)
            {
                try
                {
                    // On success the decoded text replaces strCmd, so binary data wins over the
                    // stored text whenever it can be read.
                    strCmd = BinaryToIdealCmdText.BinaryCmdToString(binCmd, roomResources, platform);
                }
                catch (Exception e)
                {
                    // Any decoding exception is logged at Debug level and swallowed, so the caller
                    // gets the original strCmd instead of an error.
                    MyDebug.WriteLine("CmdVMHelper", "GetStringCmd", "threw exception: " + e.Message, Slf.LogLevel.Debug);
                }
            }
            // Returns either the decoded text or the unchanged input, which may be empty.
            return strCmd;
        }

        /// <summary>
        /// sets the cmd in the macro based on the string command
        /// </summary>
        /// <param name="m"></param>
        /// <param name="cmdIndex"></param>
        /// <param name="roomResources">they contain a list of the proper ids for the components/groups etc.</param>
        /// <param name="strCmd">the cmd string to be turned into a binary command.</param>
        public static void SetCmdInMacro(Macro m, int cmdIndex, IRoomResources roomResources, string strCmd, ZalviVio.UtahPlatforms platform, ZalviVio.CmdEditorSupported editor)
        {
            // The text is stored before encoding, so it is kept even when encoding fails.
            m.Commands[cmdIndex] = strCmd;
            // Encoding looks up component and group ids in roomResources and depends on the
            // platform and editor passed in.
            CCommand cmdSent = BinaryToIdealCmdText.ToCCommand(strCmd, roomResources, platform: platform, editor: editor);
            // A null result, a null byte buffer or a zero length all count as a failed encode.
            if (cmdSent != null && cmdSent.Cmd != null && cmdSent.CmdLength > 0)
            {
                // The slot gets a new CCommand built from the encoded one.
                m.BinaryCommands[cmdIndex] = new CCommand(cmdSent);
            }
            else
            {
                // On failure an empty CCommand fills the slot, so BinaryCommands keeps one entry
                // per text command.
                m.BinaryCommands[cmdIndex] = new CCommand();
            }
        }

        /// <summary>
        /// Builds command text from an ordered sequence of command view-model tokens. Each token's
        /// type picks the separator written before it, often based on the previous token.
        /// Capabilities of the leading COMMAND, or of a route noun, decide whether multiple
        /// locations or multiple properties are allowed.
        /// </summary>
        public static string EnumerableICmdViewModelToString(IEnumerable<ICmdViewModel> cmdData,
            UtahPlatforms platform, CmdEditorSupported editor)
        {
            // Capabilities depend on both platform and editor, so the same tokens can produce
            // different separators for another platform or editor.
            var cmdCapabilities = new PlatformEditorCmdCapability(platform, editor);
            // Numbers are formatted with a fixed en-US culture, so decimals use '.' whatever the
            // machine culture is.
            CultureInfo culture = new CultureInfo("en-US", true);
            StringBuilder sb = new StringBuilder();
            // lastItem holds the token handled in the previous pass; it is null before the first
            // token and after a token that resolved to null.
            AbstractCmdComponent lastItem = null;
            
            // logic issues for multi location and multi property commands. set these depending on the command.
            bool multiLocationCmd = false;
            // Once set by a COMMAND or route noun, these flags are never cleared for the rest of
            // the sequence.
            bool multiPropertyCmd = false;
            CmdNoun lastCmdNoun = null;

            // cmdCapability carries over between tokens; a later COMMAND whose dictionary lacks
            // its key keeps the previous value.
            ICommandCapability cmdCapability = null;
            TimpCmdNouns outputType = TimpCmdNouns.NOUT;
            // Stays null until a COMMAND token is seen, which is why the route-noun lookup checks
            // it for null.
            Dictionary<TimpCmdNouns, ICommandCapability> outputTypeCommands = null;
            
            // generate the command from the cmdData.
            foreach (var cmdVMItem in cmdData)
            {
                // if this is a multiselect cmd vm then check for a selected item and add it.
                AbstractCmdComponent cmdVM = cmdVMItem as AbstractCmdComponent;
                ValueLeaf valueCmd = cmdVMItem as ValueLeaf;
                // A multi-select token is replaced by its selected value; without a selection
                // cmdVM stays the token's own cast to AbstractCmdComponent, which may be null.
                CmdMultiSelectData multiSelect = cmdVMItem as CmdMultiSelectData;
                if (multiSelect != null && multiSelect.SelectedValue != null)
                {
                    cmdVM = multiSelect.SelectedValue;
                }
                else if (valueCmd != null)
                {
                    cmdVM = valueCmd;
                }

                // A token that resolves to null writes nothing but still becomes lastItem below.
                if (cmdVM != null)
                {
                    // Each case appends its own leading separator, so the first token, normally
                    // the COMMAND, is written without one.
                    CommandTokenType tokenType = cmdVM.TokenType;

                    switch (tokenType)
                    {
                        // command start with a command.
                        case CommandTokenType.COMMAND:
                            var commandVM = cmdVM as CmdComposite;
                            if (commandVM != null)
                            {
                                // The command text itself is written first with no leading space.
                                sb.AppendFormat(culture, "{0}", cmdVM.ToString());
                                // find out if it can be mutli properties.
                                outputType = WhichNoun(commandVM.CommandId);
                                // WhichNoun picks the noun key to look up for this command id; for
                                // example a route-with-params command looks up NIN and a
                                // filter-value set looks up NIOUT.
                                outputTypeCommands = cmdCapabilities.GetCommandCapabilities(commandVM.CommandId);

                                // the command will always have a nout. (the default won't have any capabilities in the dictionary.)
                                if (outputTypeCommands != null && outputTypeCommands.ContainsKey(outputType))
                                {
                                    // Without this key cmdCapability keeps its earlier value,
                                    // which is null for the first command.
                                    cmdCapability = outputTypeCommands[outputType];
                                }
                                // MultiLocation takes precedence: when both capabilities are set
                                // only multiLocationCmd is raised.
                                if (cmdCapability != null && cmdCapability.MultiLocation)
                                {
                                    multiLocationCmd = true;
                                }
                                else if (cmdCapability != null && cmdCapability.AllowMultipleProperties)
                                {
                                    multiPropertyCmd = true;
                                }
                            }
                            break;
                        case CommandTokenType.CMDNOUN:
                            // The noun is remembered so later PROPERTY tokens can tell whether
                            // they belong to a route command.
                            lastCmdNoun = cmdVM as CmdNoun;
                            if (null != lastCmdNoun)
                            {
                                sb.AppendFormat(culture, " {0}", cmdVM.ToString());
                                // A route noun switches to the NIN capability, replacing the one
                                // chosen by the COMMAND, or to null when no COMMAND capabilities
                                // contain NIN.
                                if (lastCmdNoun.Name == "route")
                                {
                                    // The NIN capability is used only when an earlier COMMAND item
                                    // supplied capabilities that contain it.
                                    cmdCapability = outputTypeCommands != null && outputTypeCommands.ContainsKey(TimpCmdNouns.NIN)
                                        ? outputTypeCommands[TimpCmdNouns.NIN] : null;
                                    if (cmdCapability != null && cmdCapability.MultiLocation)
                                    {
                                        multiLocationCmd = true;
                                    }
                                    else if (cmdCapability != null && cmdCapability.AllowMultipleProperties)
                                    {
                                        multiPropertyCmd = true;
                                    }
                                    multiLocationCmd = true;
                                }
                                // doesn't need anything added for multiproperty or multilocation
                            }
                            break;
                        case CommandTokenType.GROUP:
                            // A group is always written after a single space; objects that follow
                            // it attach with a dot in the OBJECT case.
                            sb.AppendFormat(culture, " {0}", cmdVM.ToString());
                            break;
                        // this is derived from a property as well.
                        case CommandTokenType.OBJECT:
                            // Without multiple locations an object right after a group or object
                            // is joined with '.', so group G, object O, object P give " G.O.P";
                            // with multiple locations, or as the first token, every object is
                            // written after a space.
                            if (lastItem != null && !multiLocationCmd)
                            {
                                if (lastItem.TokenType == CommandTokenType.GROUP || lastItem.TokenType == CommandTokenType.OBJECT)
                                {
                                    // group member.
                                    sb.AppendFormat(culture, ".{0}", cmdVM.ToString());
                                }
                                else
                                {
                                    sb.AppendFormat(culture, " {0}", cmdVM.ToString());
                                }
                            }
                            else
                            {
                                sb.AppendFormat(culture, " {0}", cmdVM.ToString());
                            }
                            break;
                        case CommandTokenType.PROPERTY:
                            // Consecutive properties are comma-separated only when multiple
                            // properties are allowed; for example P1 then P2 gives " P1, P2".
                            if (multiPropertyCmd && lastItem != null && lastItem.TokenType == CommandTokenType.PROPERTY)
                            {
                                // add a comma
                                sb.AppendFormat(culture, ", {0}", cmdVM.ToString());
                            }
                            else
                            {
                                if (lastItem != null)
                                {
                                    // A property right after a value starts a new property and
                                    // value pair, which is written after ", " except in route
                                    // commands.
                                    if(lastItem.TokenType == CommandTokenType.STRINGVALUE ||
                                        lastItem.TokenType == CommandTokenType.INTEGERVALUE ||
                                        lastItem.TokenType == CommandTokenType.DECIMALVALUE ||
                                        lastItem.TokenType == CommandTokenType.ENUMVALUE ||
                                        lastItem.TokenType == CommandTokenType.FLOATVALUE)
                                    {
                                        // never aloud to have multiple properties without the comma.
                                        // need to check for the special case of route Out * to Groupname where the route is not technically
                                        // a property.
                                        if (lastCmdNoun != null && lastCmdNoun.DisplayName == "route")
                                        {
                                            sb.AppendFormat(culture, " {0}", cmdVM.ToString());
                                        }
                                          
                                        else
                                        {
                                            sb.AppendFormat(culture, ", {0}", cmdVM.ToString());
                                        }
                                    }
                                    else
                                    {
                                        // Properties that do not follow a value are written by
                                        // DisplayName, while the branches after a value use
                                        // ToString.
                                        sb.AppendFormat(culture, " {0}", cmdVM.DisplayName);
                                    }
                                }
                                else
                                {
                                    sb.AppendFormat(culture, " {0}", cmdVM.DisplayName);
                                }
                            }
                            break;
                        case CommandTokenType.STRINGVALUE:
                        case CommandTokenType.ID:
                        case CommandTokenType.ROUTETYPE:
                        case CommandTokenType.AUDIOCONFIG:
                            // these are not technically property names but as they have the omission of the '.' behaviors like
                            // properties. Firmware will add optional ".'s each side if needed.
                            sb.AppendFormat(culture, " {0}", cmdVM.ToString());
                            break;
                        case CommandTokenType.INTEGERVALUE:
                            // Integers come from the token's ToString, so no culture formatting is
                            // applied.
                            sb.AppendFormat(culture, " {0}", cmdVM.ToString());
                            break;
                        case CommandTokenType.FLOATVALUE:
                            // A decimal leaf is formatted with its own precision; for example
                            // Precision 2 and value 1.5 give format "F2" and " 1.50".
                            var floatLeft = cmdVM as GenericIntergalTypeLeaf<decimal>;
                            if (floatLeft != null)
                            {
                                sb.AppendFormat(" {0}",
                                    floatLeft.Value.ToString(string.Format("F{0}", floatLeft.Precision), culture));
                            }
                            else
                            {
                                // Other float tokens are parsed from their text with the current
                                // culture and written with three decimals; for example "1.5" gives
                                // " 1.500".
                                sb.AppendFormat(" {0}", Convert.ToDecimal(cmdVM.ToString()).ToString(@"F3", culture));
                            }
                            break;
                        case CommandTokenType.DECIMALVALUE:
                            var decimalLeft = cmdVM as GenericIntergalTypeLeaf<decimal>;
                            if (decimalLeft != null)
                            {
                                sb.AppendFormat(" {0}",
                                    decimalLeft.Value.ToString(string.Format("F{0}", decimalLeft.Precision), culture));
                            }
                            else
                            {
                                // Same fallback as for floats: parsed with the current culture and
                                // written as three decimals in en-US, so "2" gives " 2.000".
                                sb.AppendFormat(" {0}", Convert.ToDecimal(cmdVM.ToString()).ToString(@"F3", culture));
                            }
                            break;
                        case CommandTokenType.ENUMVALUE:
                            EnumerationValueLeaf eVM = cmdVM as EnumerationValueLeaf;
                            // An enum token with no selection takes the first entry of EnumValues
                            // as its selection and display name, so this call changes the view
                            // model; an empty list leaves it unselected and nothing is written.
                            if (eVM != null && eVM.SelectedEnum == null)
                            {
                                foreach (var nvp in eVM.EnumValues)
                                {
                                    eVM.SelectedEnum = (Enum)nvp.Value;
                                    eVM.DisplayName = nvp.Name;
                                    break;
                                }
                            }
                            if (eVM != null && eVM.SelectedEnum != null)
                            {
                                // The enum value's description is written, not its member name.
                                sb.AppendFormat(culture, " {0}", Common.Converters.EnumDescription.GetDescription(eVM.SelectedEnum));
                            }
                            break;
                        case CommandTokenType.MESSAGE:
                            var mVM = cmdVM as MessageLeaf;
                            if (mVM != null)
                            {
                                // Messages are written as they are after a space, with no culture
                                // applied.
                                sb.AppendFormat(" {0}", mVM.Message);
                            }
                            break;
                        default:
                            break;

                    }
                }
                // lastItem is updated even for tokens that matched no case, so any token type sets
                // the separator context for the next one.
                lastItem = cmdVM;
            }
            // Returns an empty string for an empty sequence.
            return sb.ToString();
        }

        /// <summary>
        /// Maps a command id to the noun key whose capability describes the command's repeated
        /// part: the three route ids use NIN, filter-value sets use NIOUT, and every other id uses
        /// NOUT.
        /// </summary>
        private static TimpCmdNouns WhichNoun(TimpCommandId timpCommandId)
        {
            TimpCmdNouns tcn = TimpCmdNouns.NOUT;
            switch (timpCommandId)
            {
                case TimpCommandId.RouteConnectDevicesWithParams:
                case TimpCommandId.RouteConnectDevicesWithFilter:
                case TimpCommandId.RoutesConnectDevicesWithParams:
                    // All three route variants share the NIN capability, the same key the route
                    // noun looks up.
                    tcn = TimpCmdNouns.NIN;
                    break;
                case TimpCommandId.SetDeviceFilterValue:
                    tcn = TimpCmdNouns.NIOUT;
                    break;
                default:
                    tcn = TimpCmdNouns.NOUT;
                    break;

            }
            return tcn;
        }        
    }
}
