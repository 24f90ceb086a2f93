/*
 * Builds the protocol snapshot of a physical room and manages the room's mixer blocks, routing and
 * control groups, and colored boxes. GetRmrObject copies the room's scalar fields and ID counters,
 * then converts each owned collection into a protocol array by calling each item's own
 * GetRmrObject, adding derived data such as atomic-subroom flags and divider neighbours. Routing
 * and control groups live together in ComponentGroups, keyed by name and told apart by the
 * ControlGroup flag; new IDs for either kind come from the shared NextIRoutableID counter.
 * Membership changes resolve the member ID first in the logical components, then in the device
 * resources, and raise GroupChangedEvent so listeners can follow the change. DeleteRoutingGroup
 * calls GetRmrObject to inspect binary macro commands, so the snapshot code also serves room
 * edits.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using static Common.Utahsystem;
using Model.Utilities;
using RmrProtocol_V10;
using Common.Devices;
using Slf;

namespace Model
{
    public partial class PhysicalRoom : Common.ModelNotifyChanged, Common.Interfaces.IRoomModel, Interfaces.IRoomResources, Interfaces.IHaveSubroomModel
    {
        /// <summary>
        /// Returns a new protocol object filled from the current room state; each collection
        /// becomes an array whose length is that collection's count, filled in the collection's
        /// enumeration order.
        /// </summary>
        public RmrProtocol_V10.CPhysicalRoom GetRmrObject()
        {
            // Height and Width are narrowed to UInt16 and OrderIndex to Byte; in the default
            // unchecked context larger values wrap, so an OrderIndex of 300 would be stored as 44.
            RmrProtocol_V10.CPhysicalRoom newItem = new CPhysicalRoom
            {
                Name = _name,
                ID = ID,
                IsSystemRoom = IsSystemRoom,
                Height = (UInt16)Height,
                Width = (UInt16)Width,
                OrderIndex = (Byte)OrderIndex,
                NextDividerID = NextDividerID,
                NextPhysicalComponentID = NextPhysicalComponentID,
                NextGatingGroupID = NextGatingGroupID,
                NextRoutableID = NextIRoutableID,
                NextScheduledEventID = NextScheduledEventID,
                NextSubroomID = NextSubroomID,
                NextOutputRefID = NextOutputRefID,
                NextColoredBoxID = NextColoredBoxID
            };

            Int32 index = 0;
            // The atomic subroom list is computed once, outside the loop, so each subroom only
            // needs a membership test.
            var atomicSubroomList = this.GetAtomicSubroomList();
            index = 0;
            RmrProtocol_V10.CSubroom[] newRmrList = new RmrProtocol_V10.CSubroom[Subrooms.Count];
            foreach (KeyValuePair<UInt32, Subroom> sr in Subrooms)
            {
                RmrProtocol_V10.CSubroom rmrSR = sr.Value.GetRmrObject();
                // Only subrooms in the atomic list get IsAtomicSubroom set; the others keep
                // whatever value their own GetRmrObject produced.
                if (atomicSubroomList.Contains(sr.Value))
                {
                    rmrSR.IsAtomicSubroom = true;
                } 
                newRmrList[index++] = rmrSR;
            }
            newItem.Subrooms = newRmrList;

            index = 0;
            RmrProtocol_V10.CPhysicalComponent[] pcomRmrList = new RmrProtocol_V10.CPhysicalComponent[_physicalComponents.Count];
            foreach (KeyValuePair<UInt32, PhysicalComponent> physCom in _physicalComponents)
            {
                RmrProtocol_V10.CPhysicalComponent rmrPhysCom = physCom.Value.GetRmrObject();
                pcomRmrList[index++] = rmrPhysCom;
            }
            newItem.PhysicalComponents = pcomRmrList;

            index = 0;
            RmrProtocol_V10.CLogicalComponent[] logCompRmrList = new RmrProtocol_V10.CLogicalComponent[_logicalComponents.Count];
            foreach (KeyValuePair<UInt32, LogicalComponent> logComp in _logicalComponents)
            {
                RmrProtocol_V10.CLogicalComponent rmrLogComp = logComp.Value.GetRmrObject();
                logCompRmrList[index++] = rmrLogComp;
            }
            newItem.LogicalComponents = logCompRmrList;

            index = 0;
            RmrProtocol_V10.CDivider[] divRmrList = new RmrProtocol_V10.CDivider[_dividers.Count];
            foreach (var pair in _dividers)
            {
                RmrProtocol_V10.CDivider rmrDiv = pair.Value.GetRmrObject();
                // Subrooms to the left of a divider are those whose horizontal span holds the
                // divider's X, exclusive on the left edge and inclusive on the right, and whose
                // vertical span holds its Y. Example: a subroom with TopLeft (0,0), TopRight
                // (100,0) and BottomLeft (0,50) and a divider at (100,10) give 0<100, 0<10,
                // 100<=100 and 10<=50, so the subroom is listed to the left.
                List<uint> subrms = Subrooms.Where(div => div.Value.TopLeft.X < pair.Value.X && div.Value.TopRight.Y < pair.Value.Y && pair.Value.X <= div.Value.TopRight.X && pair.Value.Y <= div.Value.BottomLeft.Y).Select(div => div.Key).ToList();
                // Each side's list is written from slot 0 upward, in Subrooms enumeration order.
                var i = 0;
                foreach (var id in subrms)
                {
                    rmrDiv.SetSubroomsToLeft(i++, id);
                }
                i = 0;
                // Subrooms to the right are those whose top-left corner lies strictly right of and
                // below the divider's position, but no farther than the divider's X plus Width and
                // Y plus Height.
                subrms = Subrooms.Where(div => pair.Value.X < div.Value.TopLeft.X && pair.Value.Y < div.Value.TopRight.Y && div.Value.TopLeft.X <= pair.Value.X + pair.Value.Width && div.Value.TopLeft.Y <= pair.Value.Y + pair.Value.Height).Select(div => div.Key).ToList();
                foreach (var id in subrms)
                {
                    rmrDiv.SetSubroomsToRight(i++, id);
                }


                divRmrList[index++] = rmrDiv;
            }
            newItem.Dividers = divRmrList;

            index = 0;
            RmrProtocol_V10.CComponentGroup[] compGroupRmrList = new RmrProtocol_V10.CComponentGroup[ComponentGroups.Count];
            foreach (var pair in ComponentGroups)
            {
                RmrProtocol_V10.CComponentGroup rmrGrp = pair.Value.GetRmrObject();
                compGroupRmrList[index++] = rmrGrp;
            }
            newItem.ComponentGroups = compGroupRmrList;

            index = 0;
            RmrProtocol_V10.CComponentBox[] coloredBoxesRmrList = new CComponentBox[ComponentBoxes.Count];
            foreach (var pair in ComponentBoxes)
            {
                RmrProtocol_V10.CComponentBox rmrCrrGroup = pair.Value.GetRmrObject();
                coloredBoxesRmrList[index++] = rmrCrrGroup;
            }
            newItem.ComponentBox = coloredBoxesRmrList;

            index = 0;
            RmrProtocol_V10.CRoomChannel[] roomChanRmrList = new RmrProtocol_V10.CRoomChannel[_roomChannels.Count];
            foreach (var roomChannelPair in _roomChannels)
            {
                RmrProtocol_V10.CRoomChannel rmrRoomChannel = roomChannelPair.Value.GetRmrObject();
                roomChanRmrList[index++] = rmrRoomChannel;
            }
            newItem.RoomChannels = roomChanRmrList;

            index = 0;
            RmrProtocol_V10.CDeviceResource[] devResRmrList = new RmrProtocol_V10.CDeviceResource[_deviceResources.Count];
            foreach (var resourcePair in _deviceResources)
            {
                RmrProtocol_V10.CDeviceResource rmrRoomResource = resourcePair.Value.GetRmrObject();
                devResRmrList[index++] = rmrRoomResource;
            }
            newItem.DeviceResources = devResRmrList;

            index = 0;
            RmrProtocol_V10.CGatingGroup[] gatingGroupRmrList = new RmrProtocol_V10.CGatingGroup[_gatingGroups.Count];
            foreach (var gatingGroupPair in _gatingGroups)
            {
                RmrProtocol_V10.CGatingGroup rmrCgrp = gatingGroupPair.Value.GetRmrObject();
                gatingGroupRmrList[index++] = rmrCgrp;
            }
            newItem.GatingGroups = gatingGroupRmrList;

            index = 0;
            RmrProtocol_V10.CTimedEvent[] timedEventRmrList = new RmrProtocol_V10.CTimedEvent[_scheduledEvents.Count];
            foreach (var eventPair in _scheduledEvents)
            {
                RmrProtocol_V10.CTimedEvent rmrTevent = eventPair.Value.GetRmrObject();
                timedEventRmrList[index++] = rmrTevent;
            }
            newItem.TimedEvents = timedEventRmrList;

            index = 0;
            var eventActionRmrList = new RmrProtocol_V10.CEventAction[_eventActionsCmds.Count];
            if (_eventActionsCmds.Count > 0)
            {
                foreach (var eventActionPair in _eventActionsCmds)
                {
                    // The dictionary key is a pair of event type and event ID; the event type is
                    // cast straight to the protocol enum, so the two enums must share numeric
                    // values.
                    RmrProtocol_V10.CEventAction eventAction = new RmrProtocol_V10.CEventAction { EventID = eventActionPair.Key.Value, EventType = (CEventAction.EEventType)eventActionPair.Key.Key };
                    var key = new KeyValuePair<EEventType, UInt32>(eventActionPair.Key.Key, eventActionPair.Key.Value);
                    if (_eventActionsCmds.ContainsKey(key))
                    {
                        // Every key in _eventActionsCmds must also exist in _eventActions, because
                        // the indexer here has no fallback for a missing key.
                        eventAction.Cmd = _eventActions[key];
                        eventAction.EventCommand = _eventActionsCmds[key];
                        eventActionRmrList[index++] = eventAction;
                    }
                }
            }
            newItem.EventAction = eventActionRmrList;

            index = 0;
            // When _micDanteLinking is null the MicDanteLinks property is not assigned at all,
            // rather than being given an empty array.
            if (_micDanteLinking != null)
            {
                RmrProtocol_V10.CIDPair[] micDanteLinkingRmrList = new RmrProtocol_V10.CIDPair[_micDanteLinking.Count];
                foreach (var pair in _micDanteLinking)
                {
                    // Each link pair becomes a CIDPair, with the dictionary key as ID_One and its
                    // value as ID_Two.
                    RmrProtocol_V10.CIDPair cidPair = new CIDPair { ID_One = pair.Key, ID_Two = pair.Value };
                    micDanteLinkingRmrList[index] = cidPair;
                    index++;

                }
                newItem.MicDanteLinks = micDanteLinkingRmrList;
            }

            index = 0;
            RmrProtocol_V10.CMacro[] macrosRmrList = new RmrProtocol_V10.CMacro[_macros.Count];
            foreach (Macro macro in _macros)
            {
                RmrProtocol_V10.CMacro rmr_macro = macro.GetRmrObject();
                macrosRmrList[index++] = rmr_macro;
            }
            newItem.Macros = macrosRmrList;

            index = 0;
            RmrProtocol_V10.CController[] controllerRmrList = new RmrProtocol_V10.CController[_controllers.Count];
            // Controllers and macros come from lists, so their array order follows list order, not
            // ID order.
            foreach (Controller rmrController in _controllers)
                controllerRmrList[index++] = rmrController.GetRmrObject();
            newItem.Controllers = controllerRmrList;


            index = 0;
            RmrProtocol_V10.COutputRef[] outputRefsRmrList = new RmrProtocol_V10.COutputRef[_outputRefs.Count];
            foreach (var o in _outputRefs)
            {
                outputRefsRmrList[index++] = o.Value.GetRmrObject();
            }
            newItem.OutputRefs = outputRefsRmrList;

            return newItem;
        }

        public IEnumerable<LogicalComponent> GetAllMixerBlocks()
        {            
            // Returns the mixer blocks in their logical form; the subroom-based methods below use
            // the physical form or the audio configurations.
            return GetAllLogicalComponents(ELogicalComponentType.ELCType_MixerBlock);
        }

        /// <summary>
        /// Returns the physical mixer blocks whose X/Y position falls inside the given subroom,
        /// sorted by name; inclusion depends on position only, not on any stored subroom ID.
        /// </summary>
        public IEnumerable<PhysicalComponent> GetAllSubroomMixerBlocks(uint subroomID)
        {
            List<PhysicalComponent> mixerBlockList = new List<PhysicalComponent>();

            IEnumerable<PhysicalComponent> mxbs = GetAllPhysicalComponents(EPhysicalComponentType.EPCType_MixerBlock);
            foreach (PhysicalComponent mixerBlock in mxbs)
            {
                // The subroom is read through the indexer, so an unknown subroomID is not handled
                // here the way the TryGetValue lookup in GetAllMixerBlocksInSubroom handles it.
                if (Subrooms[subroomID].ContainsPoint((double)mixerBlock.X, (double)mixerBlock.Y))
                {
                    mixerBlockList.Add(mixerBlock);
                }
            }
            return mixerBlockList.OrderBy(r => r.Name).ToList();
        }

        /// <summary>
        /// List out all mixing block IDs in the subroom's audio configurations.
        /// </summary>
        public List<uint> GetAllMixerBlocksInSubroom(uint subroomID)
        {
            List<uint> allMixingBlockIDs = new List<uint>();
            // An unknown subroom yields an empty list rather than an error.
            if (Subrooms.TryGetValue(subroomID, out Subroom subroom))
            {
                // Gathers the mixer block props from every audio configuration of the subroom; an
                // ID found in several configurations is added once per occurrence.
                foreach (var mixerBlockProp in subroom.AudioConfigs.Values.SelectMany(a=>a.GetAllMixerBlockProps()))
                {
                    allMixingBlockIDs.Add(mixerBlockProp.MixerBlockID);
                }                
            }

            return allMixingBlockIDs;
        }

        public List<string> GetAllMixerBlockNames()
        {
            return GetAllMixerBlocks().Select(m => m.Name).ToList();
        }

        public bool RenameMixerBlock(uint mixerBlockId, string newName)
        {
            // A transient component is built only to carry the ID and the new name into
            // RenameNameableObject; its position and device fields are placeholders and it is not
            // added to the room.
            PhysicalComponent mixerBlock = new PhysicalComponent(mixerBlockId, EPhysicalComponentType.EPCType_MixerBlock, newName, "", 0m, 0m, default(DeviceInfo.ProductID), 0u, 0, 0u, default(PlinkDeviceInfo.PlinkProductID), 0, 0u, 0, true, 0, 0, true);
            return RenameNameableObject(mixerBlock, newName, false);                        
        }

        public uint AddMixerBlock(String mxbName, uint subroomID)
        {
            //Create physical mixer block.
            uint id = NextPhysicalComponentID++;
            // The new block is placed 3 units in from the subroom's left edge, with the X
            // truncated to an int, and 3 units from the top; a TopLeft.X of 120.7 gives xPos 123.
            int xPos = (int) GetSubroom(subroomID).TopLeft.X + 3;
            int yPos = 3;
            PhysicalComponent physComp = new PhysicalComponent(id, EPhysicalComponentType.EPCType_MixerBlock, mxbName, "", xPos, yPos, default(DeviceInfo.ProductID), 0u, 0, 0u, default(PlinkDeviceInfo.PlinkProductID), 0, 0u, 0, true, 0, 0, true);
            // The logical component must be retrievable by the physical ID right after this call,
            // because the next step looks it up to create the subroom's mixer block prop.
            AddExistingPhysicalComponent(physComp);

            //Create the mixer block prop for its logical component in the subroom.
            LogicalComponent lc = GetLogicalComponentByPhysCompID(physComp.ID);
            GetSubroom(subroomID).CreateMixerBlockProp(lc.ID);

            return id;
        }

        /// <summary>
        /// Removes the block's props from every subroom whose area contains the block's position,
        /// then deletes the physical component; the result is true whenever the method completes.
        /// </summary>
        public bool DeleteMixerBlock(CPhysicalRoom rm, uint mixerBlockID)
        {
            PhysicalComponent mixerBlock = GetPhysicalComponent(mixerBlockID);
            LogicalComponent mixerLogical = GetLogicalComponentByPhysCompID(mixerBlockID);

            foreach (Subroom sr in GetAllSubrooms())
            {
                // Position decides which subrooms are cleaned, so the block must still be in place
                // when this runs, before DeletePhysicalComponent removes it.
                if (sr.ContainsPoint((double)mixerBlock.X, (double)mixerBlock.Y))
                {
                    sr.DeleteMixerBlockProp(mixerLogical.ID);
                }
            }
            
            DeletePhysicalComponent(null, mixerBlockID);

            return true;
        }

        #region Routing Group ops

        internal uint AddRoutingGroup(String name, uint subroomID, RmrProtocol_V10.ERoutableType routableType = RmrProtocol_V10.ERoutableType.RT_None)
        {
            // The ID counter advances before the name check, so a rejected duplicate name still
            // uses up an ID.
            uint id = NextIRoutableID++;
            ComponentGroup group = new ComponentGroup(name, subroomID, routableType, id, false);
            if (!ComponentGroups.ContainsKey(name))
            {
                ComponentGroups.Add(name, group);
                return group.ID;
            }
            // A return of 0 signals that a group with this name already exists, routing or
            // control.
            return 0;
        }

        /// <summary>
        /// Before removing the group, strips every macro command that refers to the group by name,
        /// either in text form or, for commands with no text, through the binary form.
        /// </summary>
        internal bool DeleteRoutingGroup(String name)
        {
            //check for commands in macros...
            foreach (Macro macro in _macros)
            {
                // Indexes are collected per macro and removed only after the scan, so that
                // removals do not shift positions still being read.
                List<int> commandsToBeDeleted = new List<int>();
                for (int i = 0; i < macro.CommandCount; i++)
                {
                    // Splitting on spaces and dots isolates the group name from the rest of a
                    // command; a command written as "route Group1.In" yields the tokens route,
                    // Group1 and In.
                    var commands = macro.Commands[i].Split(new char[] { ' ', '.' }, StringSplitOptions.RemoveEmptyEntries);
                    List<string> foundCommands = commands.Where(r => r.Equals(name)).ToList();

                    // Keyword tokens are dropped from the matches, so if the group itself is named
                    // after a command keyword such as "set", its matches are discarded and no
                    // command is flagged on the name alone.
                    for (int j = foundCommands.Count - 1; j >= 0; j--)
                    {
                        if (foundCommands[j].Equals("set") || foundCommands[j].Equals("run") || foundCommands[j].Equals("wait") || foundCommands[j].Equals("delete") || foundCommands[j].Equals("setrelative") || foundCommands[j].Equals("route") || foundCommands[j].Equals("macro") || foundCommands[j].Equals("preset") || foundCommands[j].Equals("millisec") || foundCommands[j].Equals("sec") || foundCommands[j].Equals("Mute"))
                        {
                            foundCommands.RemoveAt(j);
                        }
                    }

                    if (foundCommands != null && foundCommands.Count > 0)
                    {
                        MyDebug.WriteLine("PhysicalRoom", "DeletePhysicalComponent", "Found macro to delete: " + macro.Commands[i], Slf.LogLevel.L1_CALL_FLOW);
                        // Inserting at the front keeps the list in descending index order, so each
                        // RemoveCommand below removes a later command before an earlier one and
                        // the remaining indexes stay valid.
                        commandsToBeDeleted.Insert(0, i);
                    }
                    else if (commands.Length == 0 && macro.BinaryCommands[i].Cmd.Length != 0)
                    {
                        // Each GetRmrObject call builds a full fresh snapshot of the room;
                        // CheckForMacroToDelete decides whether the binary command refers to the
                        // group.
                        if (GetRmrObject() != null && CheckForMacroToDelete(GetRmrObject(), name, macro.BinaryCommands[i].Cmd))
                        {
                            MyDebug.WriteLine("PhysicalRoom", "DeletePhysicalComponent", "Found binary macro command to delete", Slf.LogLevel.L1_CALL_FLOW);
                            commandsToBeDeleted.Insert(0, i);
                        }
                    }
                }

                foreach (var cmd in commandsToBeDeleted)
                {
                    macro.RemoveCommand(cmd);
                }
            }

            // Returns false if no group has this name; macro commands that matched are removed
            // even in that case.
            return ComponentGroups.Remove(name);
        }

        /// <summary>
        /// Routing groups are room based for now.
        /// </summary>
        /// <param name="subRoomID"></param>
        /// <returns>A list of routing group in the subroom </returns>
        [Obsolete("Group is room based for now, GetAllRoutingGroupInSubRoom is deprecated, please use GetAllComponentGroups then filt for RoutingGroup instead.")]
        public List<ComponentGroup> GetAllRoutingGroupInSubRoom(uint subRoomID)
        {
            // Only routing groups are returned, because control groups are excluded by the
            // ControlGroup flag.
            return ComponentGroups.Values.Where(group => group.SubroomID == subRoomID && !group.ControlGroup).ToList();
        }

        public bool AddMemberToGroup(uint groupID, uint memberID)
        {
            Model.ComponentGroup group = GetGroupByID(groupID);
            // Dispatches by the group's kind; GetGroupByID returns null for an unknown ID, which
            // this line does not check before reading ControlGroup.
            return group.ControlGroup ? AddMemberToControlGroup(group.Name, memberID) : AddMemberToRoutingGroup(group.Name, memberID);
        }

        public bool AddMemberToRoutingGroup(String groupName, uint memberID)
        {
            ComponentGroup group;
            // Only an existing group is considered; the member ID is looked up among the logical
            // components first, so an ID present in both collections is treated as a logical
            // component.
            if (ComponentGroups.TryGetValue(groupName, out group))
            {
                LogicalComponent member;
                if (_logicalComponents.TryGetValue(memberID, out member))
                {
                    var result = AddMemberToRoutingGroup(group, member);
                    // The Add event is raised even when the add was rejected, so listeners receive
                    // it along with a false result.
                    GroupChangedEvent?.Invoke(this, new GroupChangedEventArgs() { ActionType = ECommonAction.Add, Group = group, MemberID = memberID });
                    return result;
                }

                DeviceResource deviceResource;
                if (_deviceResources.TryGetValue(memberID, out deviceResource))
                {
                    var result = AddMemberToRoutingGroup(group, deviceResource);
                    GroupChangedEvent?.Invoke(this, new GroupChangedEventArgs() { ActionType = ECommonAction.Add, Group = group, MemberID = memberID });
                    return result;
                }
            }
            return false;
        }

        /// <summary>
        /// An empty group with no routable type takes the first member's type; after that only
        /// members of the same type are accepted.
        /// </summary>
        private bool AddMemberToRoutingGroup(ComponentGroup group, LogicalComponent member)
        {
            // Example: an empty RT_None group given a member of type T becomes a T group and
            // accepts the member, while a later member of another type is refused without changing
            // the group.
            if (group.RoutableType == (int)RmrProtocol_V10.ERoutableType.RT_None && !group.HasMembers())
                group.SetRoutableType(member.RoutableType);
            
            return member.RoutableType == group.RoutableType && group.AddComponent(member.ID);
        }

        private bool AddMemberToRoutingGroup(ComponentGroup group, DeviceResource member)
        {
            if (group.RoutableType == (int)RmrProtocol_V10.ERoutableType.RT_None && !group.HasMembers())
                group.SetRoutableType(member.RoutableType);

            return member.RoutableType == group.RoutableType && group.AddComponent(member.ID);
        }

        /// <summary>
        /// For routing groups the member is removed without checking its type or looking it up;
        /// control groups go through the typed check in RemoveMemberFromControlGroup.
        /// </summary>
        public bool RemoveMemberFromGroup(uint groupID, uint memberID)
        {
            Model.ComponentGroup group = GetGroupByID(groupID);
            if (group.ControlGroup)
            {
                return RemoveMemberFromControlGroup(group.Name, memberID);
            }
            else
            {
                bool result = group.RemoveComponent(memberID);
                // The Delete event fires whether or not the member was actually in the group.
                GroupChangedEvent?.Invoke(this, new GroupChangedEventArgs() { ActionType = ECommonAction.Delete, Group = group, MemberID = memberID });
                return result;                
            }
        }

        public void ReorderGroupMember(uint groupID, uint memberId, bool isMovedUp)
        {
            Model.ComponentGroup group = GetGroupByID(groupID);
            if (!group.ControlGroup)
            {
                int oldIndex;
                int newIndex;
                // The event is raised only when ReorderMember reports a move, carrying the old and
                // new positions; a control group is never reordered here.
                if (group.ReorderMember(memberId, isMovedUp, out oldIndex, out newIndex))
                {
                    GroupChangedEvent?.Invoke(this, new GroupChangedEventArgs() { ActionType = ECommonAction.Update, Group = group, OldIndex = oldIndex, NewIndex = newIndex});
                }
            }
        }

        public ComponentGroup GetRoutingGroupByID(uint id)
        {
            // FirstOrDefault on the dictionary returns a default pair when nothing matches, so
            // .Value is null and callers such as CopyRoutableTypeFromRoutingGroup test for null.
            return ComponentGroups.FirstOrDefault(pair => pair.Value.ID == id && !pair.Value.ControlGroup).Value;
        }
        public ComponentGroup GetGroupByID(uint id)
        {
            return ComponentGroups.FirstOrDefault(pair => pair.Value.ID == id).Value;
        }

        public IEnumerable<string> GetAllRoutingGroupNames()
        {
            // The names come from the groups' Name values, not from the dictionary keys.
            return ComponentGroups.Where(pair => !pair.Value.ControlGroup).Select(pair => pair.Value.Name);
        }

        public ComponentGroup GetRoutingGroup(String name)
        {
            ComponentGroup group;
            if (ComponentGroups.TryGetValue(name, out group))
            {
                return group;
            }
            return null;
        }

        #endregion

        #region Control Group ops
        /// <summary>
        /// Works like AddRoutingGroup but sets the control flag; both kinds share NextIRoutableID
        /// and the same name space, so a routing and a control group cannot share a name.
        /// </summary>
        public uint AddControlGroup(string name, uint subroomID, ERoutableType routableType = ERoutableType.RT_None)
        {
            uint id = NextIRoutableID++;
            ComponentGroup group = new ComponentGroup(name, subroomID, routableType, id, true);
            if (!ComponentGroups.ContainsKey(name))
            {
                ComponentGroups.Add(name, group);
                return group.ID;
            }
            return 0;
        }

        /// <summary>
        /// Removes any group with this name, whatever its kind, and does not scan macros the way
        /// DeleteRoutingGroup does.
        /// </summary>
        public bool DeleteControlGroup(string name)
        {
            return ComponentGroups.Remove(name);
        }

        public ComponentGroup GetControlGroup(uint id)
        {
            return ComponentGroups.FirstOrDefault(pair => pair.Value.ID == id && pair.Value.ControlGroup).Value;
        }

        public List<ComponentGroup> GetAllControlGroupInSubRoom(uint subRoomID)
        {
            return ComponentGroups.Values.Where(group => group.SubroomID == subRoomID && group.ControlGroup).ToList();
        }

        public IEnumerable<String> GetAllControlGroupNames()
        {
            return ComponentGroups.Where(pair => pair.Value.ControlGroup).Select(pair => pair.Value.Name);
        }

        public bool AddMemberToControlGroup(String groupName, uint memberID)
        {
            ComponentGroup group;
            if (!ComponentGroups.TryGetValue(groupName, out group))
                return false;
            LogicalComponent member;
            if (_logicalComponents.TryGetValue(memberID, out member))
            {
                var result = AddMemberToControlGroup(group, member);
                GroupChangedEvent?.Invoke(this, new GroupChangedEventArgs() { ActionType = ECommonAction.Add, Group = group, MemberID = memberID });
                return result;
            }

            DeviceResource deviceResource;
            if (_deviceResources.TryGetValue(memberID, out deviceResource))
            {
                var result = AddMemberToControlGroup(group, deviceResource);
                GroupChangedEvent?.Invoke(this, new GroupChangedEventArgs() { ActionType = ECommonAction.Add, Group = group, MemberID = memberID });
                return result;
            }

            return false;
        }

        /// <summary>
        /// Follows the same type adoption rule as the routing version: an untyped empty group takes
        /// the first member's type.
        /// </summary>
        public bool AddMemberToControlGroup(ComponentGroup group, LogicalComponent member)
        {
            if (group.RoutableType == (int)RmrProtocol_V10.ERoutableType.RT_None && !group.HasMembers())
                group.SetRoutableType(member.RoutableType);

            return group.RoutableType == member.RoutableType && group.AddComponent(member.ID);
        }

        public bool AddMemberToControlGroup(ComponentGroup group, DeviceResource member)
        {
            if (group.RoutableType == (int)RmrProtocol_V10.ERoutableType.RT_None && !group.HasMembers())
                group.SetRoutableType(member.RoutableType);

            return group.RoutableType == member.RoutableType && group.AddComponent(member.ID);
        }

        private bool RemoveMemberFromControlGroup(String groupName, uint memberID)
        {
            ComponentGroup group;
            if (!ComponentGroups.TryGetValue(groupName, out group))
                return false;

            LogicalComponent member;
            if (_logicalComponents.TryGetValue(memberID, out member))
            {
                // A member whose type differs from the group's is neither removed nor reported as
                // removed, but the Delete event is still raised.
                var result = group.RoutableType == member.RoutableType && group.RemoveComponent(member.ID);
                GroupChangedEvent?.Invoke(this, new GroupChangedEventArgs() { ActionType = ECommonAction.Delete, Group = group, MemberID = memberID });
                return result;
            }

            DeviceResource deviceResource;
            if (_deviceResources.TryGetValue(memberID, out deviceResource))
            {

                var result = group.RoutableType == deviceResource.RoutableType && group.RemoveComponent(deviceResource.ID);
                GroupChangedEvent?.Invoke(this, new GroupChangedEventArgs() { ActionType = ECommonAction.Delete, Group = group, MemberID = memberID });
                return result;
            }
            return false;
        }

        /// <summary>
        /// Overwrites the control group's routable type with the routing group's without checking
        /// existing members; returns false if either group is missing or of the wrong kind.
        /// </summary>
        public bool CopyRoutableTypeFromRoutingGroup(uint controlGroupID, uint routingGroupID)
        {
            var ctrlGrp = GetControlGroup(controlGroupID);
            if (ctrlGrp == null)
                return false;

            var routingGrp = GetRoutingGroupByID(routingGroupID);
            if (routingGrp == null)
                return false;

            ctrlGrp.SetRoutableType(routingGrp.RoutableType);
            return true;
        }
        #endregion

        #region Colored Box Ops

        public uint AddColoredBox(uint id, string name, uint subroomID, string backgroundColor, double opacity = 0.8)
        {
            uint newId;

            // An id of 0 asks for a new ID from NextColoredBoxID; any other value is used as given
            // and leaves the counter unchanged.
            if (id == 0)
            {
                newId = NextColoredBoxID++;
            }
            else
            {
                newId = id;                
            }

            uint boxId = newId;
            // Each new box starts with its label at (0,0); UpdatePropertiesColoredBox moves it
            // later.
            ComponentBox box = new ComponentBox(boxId, name, subroomID, new Point(0, 0), backgroundColor, opacity);
            if (!ComponentBoxes.ContainsKey(boxId))
            {
                ComponentBoxes.Add(boxId, box);
                return box.ID;
            }
            // A return of 0 means a box with this ID already exists; an allocated ID is still used
            // up in that case.
            return 0;
        }

        public bool RemoveColoredBox(uint id)
        {
            return ComponentBoxes.Remove(id);
        }

        public ComponentBox GetColoredBox(uint id)
        {
            return ComponentBoxes.FirstOrDefault(pair => pair.Value.ID == id).Value;
        }

        public void RenameColoredBox(uint coloredBoxId, String newName)
        {
            // A missing box gives null here, which is passed to RenameNameableObject unchanged.
            ComponentBox box = ComponentBoxes.Values.Where(r=>r.ID == coloredBoxId).FirstOrDefault();
            
            RenameNameableObject(box, newName, false);
        }

        public void UpdatePropertiesColoredBox(uint coloredBoxId, Point labelPosition)
        {
            ComponentBox box = ComponentBoxes.Values.Where(r => r.ID == coloredBoxId).FirstOrDefault();

            // RaisePropertyChanged not working because uint is key, so have to do a work around.
            if (box != null)
            {
                // The box is re-added under coloredBoxId, which equals box.ID because the lookup
                // matched on it.
                ComponentBoxes.Remove(box.ID);
                box.LabelPosition = labelPosition;
                ComponentBoxes.Add(coloredBoxId, box);
                RaisePropertyChanged("ComponentBoxes");
            }
            
        }
        #endregion




    }
}
