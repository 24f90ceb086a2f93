using Common;
using Common.Extensions;
using FlowView.ChannelViewModel;
using FlowView.InternalModel;
using FlowView.Manager.MgrResources;
using Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Threading;

namespace FlowView.Manager.Group
{
    /// <summary>
    /// Class to handle resource grouping
    /// </summary>
    public class GroupManager
    {
        readonly GroupMaterial _material = new GroupMaterial();
        private ResourcesHelper _resourceHelper;
        private DispatcherTimer _expandTimer;
        private FlowLazyRoutingGroup _tobeExpandedGroup;
        private SourceCanvasHandling _sourceCanvas;

        public Action UpdateHightlighting;
        public Action<UInt32, UInt32> RemoveMemberFromMixerBlockByDeletePartitionCallback;

        public GroupManager(ResourcesHelper resourceHelper, SourceCanvasHandling sourceCanvas)
        {
            _resourceHelper = resourceHelper;
            _sourceCanvas = sourceCanvas;

            _expandTimer = new DispatcherTimer()
            {
                Interval = TimeSpan.FromSeconds(1),
            };

            _expandTimer.Tick += ExpandTimerTick;
        }

        public void Dispose()
        {
            // Unhooking the handler and stopping the timer keeps a pending tick from firing on a
            // manager that is no longer in use.
            _expandTimer.Tick -= ExpandTimerTick;
            _expandTimer.Stop();
        }

        private void ExpandTimerTick(object sender, EventArgs e)
        {
            // The timer is stopped first so each RequestExpandGroup leads to at most one toggle of
            // the group.
            _expandTimer.Stop();
            _expandTimer.Dispatcher.Invoke(() => { ExecuteExpandGroup(); }, DispatcherPriority.Normal);
        }

        private void ExecuteExpandGroup()
        {
            ExpandOrCollapseRoutingGroup(_tobeExpandedGroup, _sourceCanvas);
            UpdateHightlighting();
        }

        internal void RequestExpandGroup(FlowLazyRoutingGroup lazyRoutingGroup)
        {
            // Only the latest requested group is kept. Restarting the timer resets the full
            // one-second delay, so hovering across groups expands only the last one, and only
            // after a steady second.
            _tobeExpandedGroup = lazyRoutingGroup;
            if (_expandTimer.IsEnabled)
            {
                _expandTimer.Stop();
            }

            _expandTimer.Start();
        }

        internal void StopExpandGroupTimer()
        {
            // Cancels a pending expand, for example when the pointer leaves the group before the
            // second is up.
            if (_expandTimer.IsEnabled)
            {
                _expandTimer.Stop();
            }
        }

        /// <summary>
        /// Add channel to a routing group
        /// Update both FlowView and CaptureView
        /// </summary>
        /// <param name="lazyGroupID">Lazy group id</param>
        /// <param name="memberChannels">Selected channels</param>
        /// <param name="isCopyAction">Is this action a copy</param>
        /// <param name="physicalRoom">Physical room object create on the source site</param>
        /// <param name="forceRefineMemberLine">Should we force refine member line (adding data)</param>
        internal void AddMembersToGroup(UInt32 lazyGroupID, IEnumerable<FlowLazyRoutingGroupMemberChannel> memberChannels, bool isCopyAction,
            PhysicalRoom physicalRoom, bool forceRefineMemberLine = false)
        {
            // These flags must be set before the room is asked to add members. The room calls back
            // into AddNewMember, which reads them to decide between moving existing channels and
            // creating new ones, and whether this is a copy.
            _material.LazyMembersHolder = memberChannels;
            _material.LastActionIsCopyToGroup = isCopyAction;
            _material.ForceRefineMemberLine = forceRefineMemberLine;
            _material.IsRunningLegalFlow = true;

            AddMembersToGroupByMemberID(lazyGroupID, memberChannels.Select(member => member.ID), physicalRoom, isExistedMemberChannels: true);
        }

        /// <summary>
        /// Remove channel from the group
        /// </summary>
        /// <param name="lazyGroupID">Lazy group id</param>
        /// <param name="memberChannels">Selected channels to be removed</param>
        /// <param name="physicalRoom">Physical room object created on the source site</param>
        /// <param name="isExecutedRemoveAllGroup">Is remove action from right click -> Remove group from all</param>
        internal void RemoveMembersFromGroup(UInt32 lazyGroupID, IEnumerable<FlowLazyRoutingGroupMemberChannel> memberChannels,
            PhysicalRoom physicalRoom, bool isExecutedRemoveAllGroup)
        {
            // These flags are read back by RemoveMemberFromRoutingGroup during the room's removal
            // callback. EndGrouping resets them in the finally block, so a throw does not leave
            // them set for the next action.
            _material.LazyMembersHolder = memberChannels;
            _material.IsExistedMemberChannel = true;
            _material.ExecutedRemoveFromAllGroup = isExecutedRemoveAllGroup;
            _material.IsRunningLegalFlow = true;

            IEnumerable<uint> memberIDs = memberChannels.Select(member => member.ID);

            try
            {
                foreach (var memberID in memberIDs)
                {
                    // Individual channel removal
                    physicalRoom.RemoveMemberFromGroup(lazyGroupID, memberID);
                }
            }
            finally
            {
                EndGrouping();
            }
        }

        /// <summary>
        /// Add channel to a routing group
        /// Update both FlowView and CaptureView
        /// </summary>
        /// <param name="lazyGroupID">Lazy group id</param>
        /// <param name="memberChannelIDs">Selected channel IDs</param>
        /// <param name="physicalRoom">Physical room object creared on the source site</param>
        /// <param name="isExistedMemberChannels">Is this existed channel in group</param>
        internal void AddMembersToGroupByMemberID(UInt32 lazyGroupID, IEnumerable<UInt32> memberChannelIDs, PhysicalRoom physicalRoom,
            bool isExistedMemberChannels = false, bool addMemberToGroupFromResourceBar = false)
        {
            // AddingMemberToGroup stays true only for the length of this loop.
            // IsAddingMemberToGroup reports it to callers reacting to the room's changes in the
            // meantime.
            try
            {
                _material.AddingMemberToGroup = true;
                _material.IsExistedMemberChannel = isExistedMemberChannels;
                _material.AddMemberToGroupFromResourceBar = addMemberToGroupFromResourceBar;

                foreach (var memberID in memberChannelIDs)
                {
                    // Individual channel adding
                    AddMemberToGroup(lazyGroupID, memberID, physicalRoom);
                }
            }
            finally
            {
                // Reset always runs, even when adding a member throws, so stale copy or
                // existing-member flags cannot leak into a later add or remove.
                EndGrouping();
            }
        }

        /// <summary>
        /// Cool down
        /// </summary>
        private void EndGrouping()
        {
            _material.Reset();
        }

        /// <summary>
        /// Batch add members to a routing group
        /// </summary>
        /// <param name="routingGroupID">Lazy group</param>
        /// <param name="memberID">Selected channel id</param>
        internal void AddMemberToGroup(uint routingGroupID, uint memberID, PhysicalRoom physicalRoom)
        {
            physicalRoom.AddMemberToGroup(routingGroupID, memberID);
        }

        /// <summary>
        /// Handle add a channel to a routing group
        /// </summary>
        /// <param name="routingGroup">Lazy group</param>
        /// <param name="memberID">Selected channel id</param>
        /// <param name="room">Physical room object</param>
        /// <param name="kernel">Kernel lazy</param>
        /// <param name="memberChannel">Member channel go out</param>
        /// <param name="isCopyAction">Is an copy action</param>
        /// <param name="forceRefineMemberLine">Should force refinement of member line</param>
        /// <param name="subroomID">Subroom id</param>
        internal void AddNewMember(FlowLazyRoutingGroup routingGroup, uint memberID, PhysicalRoom room,
            Kernel kernel, CompositeNode compositeNode, out FlowLazyRoutingGroupMemberChannel memberChannel, out bool isCopyAction,
            out bool forceRefineMemberLine, uint subroomID, out bool addMemberToGroupFromResourceBar)
        {
            isCopyAction = _material.LastActionIsCopyToGroup;
            forceRefineMemberLine = _material.ForceRefineMemberLine;

            memberChannel = null;

            // New or moved members are placed at the group's body X, just under its current
            // expanded bottom, so they line up after the existing members.
            var insertionPoint = new Point(routingGroup.BodyX, routingGroup.GetExpandedBottom());
            uint affectedMixerLineID = 0;

            // The existing channel is looked up by ID among the channels held by the current
            // action, then moved and re-owned instead of recreated.
            if (_material.IsExistedMemberChannel)
            {
                // Use the existed member channel but change its position
                memberChannel = _material.LazyMembersHolder.ToList().Find(chn => chn.ID == memberID);

                memberChannel.MoveToNewPosition(insertionPoint);

                // set member channel owner
                memberChannel.Owner = routingGroup;

                // Check member of composite node
                // As of Oct 21 2024, we use FlowLazyGatingGroup for PartitionGroup and FlowLazyControlGroup for ControlPanelGroup
                // update members in GroupViewer as well
                CheckAndReplaceMembersOfGroup(memberChannel, compositeNode);
                // Reset this flag
                _material.AddMemberToGroupFromResourceBar = false;
            }
            else
            {
                // Create new member channel in this group
                memberChannel = _resourceHelper.CreateLazyResource(memberID, room, kernel, insertionPoint, routingGroup, subroomID, false);
                // A channel created here has no existing instance, which the caller takes to mean
                // it came from the resource bar. The flag is passed out and reset when the next
                // existing member is handled.
                _material.AddMemberToGroupFromResourceBar = true;
            }

            // Update out flag
            addMemberToGroupFromResourceBar = _material.AddMemberToGroupFromResourceBar;

            // Add member channel to routing group
            if (memberChannel != null)
            {
                routingGroup.AddMember(memberChannel);

                // Force update hidden state. update all hidden routes
                memberChannel.IsHidingRelatedRoutes = routingGroup.IsHidingRelatedRoutes;

                // Copies leave the mixer connectors alone. Only a move re-points the connectors
                // from the old group (0 here) to this group.
                if (isCopyAction == false)
                {
                    // Update mixer input
                    UpdateRelatedConnectors(memberChannel, affectedMixerLineID, memberChannel.Owner.ID, false, true);
                }
            }
        }

        /// <summary>
        /// Update member list in Composite node, to avoid 'Apply recently' issue
        /// </summary>
        /// <param name="member"></param>
        /// <param name="compositeNode"></param>
        internal void CheckAndReplaceMembersOfGroup(FlowLazyNode member, CompositeNode compositeNode)
        {
            foreach (var group in compositeNode.GetAllGatingGroups())
            {
                if (group.MemberIds.Contains(member.ID))
                {
                    // The stored instance with the same ID is swapped for this node so the
                    // composite group refers to the live member. The list is then re-sorted
                    // because the new one is appended at the end.
                    group.Members.Remove(group.Members.First(m => m.ID == member.ID));
                    group.Members.Add(member);
                    group.SortMembersAlphabetically();
                }
            }

            foreach (var group in compositeNode.GetAllControlGroups())
            {
                if (group.MemberIds.Contains(member.ID))
                {
                    group.Members.Remove(group.Members.First(m => m.ID == member.ID));
                    group.Members.Add(member);
                    group.SortMembersAlphabetically();
                }
            }
        }

        /// <summary>
        /// Handle removal of a member from a routing group
        /// </summary>
        /// <param name="routingGroup">Lazy group</param>
        /// <param name="memberID">Selected member id</param>
        /// <param name="memberChannel">Removed member channel</param>
        /// <param name="isRunningLegalFlow">Determine if this flow runs successfully</param>
        internal void RemoveMemberFromRoutingGroup(FlowLazyRoutingGroup routingGroup, uint memberID,
            out FlowLazyRoutingGroupMemberChannel memberChannel, out bool isRunningLegalFlow)
        {
            memberChannel = routingGroup.Members.ToList().Find(channel => channel.ID == memberID) as FlowLazyRoutingGroupMemberChannel;

            // The flag is read here, inside the room's callback, while the grouping action that
            // set it is still running.
            isRunningLegalFlow = _material.IsRunningLegalFlow;
            if (memberChannel != null)
            {
                // The member is taken out of the group first. Its connectors then move from its
                // owner's ID to group 0, meaning no group.
                routingGroup.RemoveMember(memberChannel);

                // Update mixer input
                UpdateRelatedConnectors(memberChannel, memberChannel.Owner.ID, 0, _material.ExecutedRemoveFromAllGroup, _material.IsRunningLegalFlow);
            }
        }

        /// <summary>
        /// Find mixer line (connectors in GV) from the moved channel
        /// </summary>
        /// <param name="channel">Moved channel</param>
        /// <param name="oldGroupID">Old group ID of channel</param>
        /// <param name="newGroupID">New group ID of channel</param>
        /// <param name="isExecutedRemoveFromAllGroup"></param>
        /// <param name="isRunningLegalFlow"></param>
        private void UpdateRelatedConnectors(FlowLazyChannel channel, uint oldGroupID, uint newGroupID, bool isExecutedRemoveFromAllGroup = false, bool isRunningLegalFlow = false)
        {
            // This runs before the per-line connector updates. Outside the add and remove flows,
            // it first removes the channel from each mapped mixer block.
            ValidateDeleteMemberFlow(channel);

            // Only member lines have a mixer block. Other routes on the channel are skipped. Left
            // and right lines are both updated, so one mixer can be updated twice.
            foreach (FlowRoute route in channel.LeftRouteCollection)
            {
                FlowRouteMemberLineVM memberLine;
                if ((memberLine = route as FlowRouteMemberLineVM) != null)
                {
                    memberLine.MixerBlock.UpdateConnectorOwnerGroup(channel.ID, oldGroupID, newGroupID, memberLine.ConnectorPosition, isExecutedRemoveFromAllGroup, isRunningLegalFlow);
                }
            }

            foreach (FlowRoute route in channel.RightRouteCollection)
            {
                FlowRouteMemberLineVM memberLine;
                if ((memberLine = route as FlowRouteMemberLineVM) != null)
                {
                    memberLine.MixerBlock.UpdateConnectorOwnerGroup(channel.ID, oldGroupID, newGroupID, memberLine.ConnectorPosition, isExecutedRemoveFromAllGroup, isRunningLegalFlow);
                }
            }
        }

        private void ValidateDeleteMemberFlow(FlowLazyChannel channel)
        {
            // This runs only outside the flows that set IsRunningLegalFlow (add, remove by
            // members). A channel can hold both a left and a right member line to the same mixer
            // block, so the block IDs are collected without duplicates first. That way the
            // partition callback fires once per mixer block, not once per line.
            if (!_material.IsRunningLegalFlow)
            {
                //  Sometimes an input channel maybe have 2 same line (Left and Right) then when removing, we duplicate call function, leads to wrong result
                // That will break the flow.
                // Therefore, We only allow update the mixer by only 1 remove called on 1 mixer mapped to the channel
                List<UInt32> toBeRemovedPartitionIDs = new List<uint>();
                foreach (FlowRoute route in channel.LeftRouteCollection)
                {
                    if (route is FlowRouteMemberLineVM memberLine && !toBeRemovedPartitionIDs.Contains(memberLine.MixerBlockID))
                    {
                        toBeRemovedPartitionIDs.Add(memberLine.MixerBlockID);
                    }
                }
                foreach (FlowRoute route in channel.RightRouteCollection)
                {
                    if (route is FlowRouteMemberLineVM memberLine && !toBeRemovedPartitionIDs.Contains(memberLine.MixerBlockID))
                    {
                        toBeRemovedPartitionIDs.Add(memberLine.MixerBlockID);
                    }
                }

                foreach (UInt32 partitionID in toBeRemovedPartitionIDs)
                {
                    // The callback may be unset, in which case nothing is removed from any mixer
                    // block.
                    RemoveMemberFromMixerBlockByDeletePartitionCallback?.Invoke(partitionID, channel.ID);
                }
            }
        }

        /// <summary>
        /// Handle expand/collapse routing group
        /// </summary>
        /// <param name="lazyRoutingGroup">To be run action Lazy group</param>
        /// <param name="sourceCanvas">Source canvas object</param>
        internal void ExpandOrCollapseRoutingGroup(FlowLazyRoutingGroup lazyRoutingGroup, SourceCanvasHandling sourceCanvas)
        {
            // This is a toggle, so the same call expands or collapses. Members are added to the
            // canvas only on expand. Collapsing leaves the canvas as it is.
            lazyRoutingGroup.IsExpanded = !lazyRoutingGroup.IsExpanded;

            if (lazyRoutingGroup.IsExpanded == true)
            {
                foreach (FlowLazyNode lazyMember in lazyRoutingGroup.Members)
                {
                    sourceCanvas.AddToCanvas(lazyMember);
                }
            }
        }

        /// <summary>
        /// Handle reordering of a member from a routing group
        /// </summary>
        /// <param name="lazyMemberChannel">Lazy member channel</param>
        /// <param name="isMoveUp">Is this an move up action</param>
        /// <param name="physicalRoom">Physical room object</param>
        internal void ReorderMemberFromPhysicalRoom(FlowLazyRoutingGroupMemberChannel lazyMemberChannel, bool isMoveUp, PhysicalRoom physicalRoom)
        {
            FlowLazyRoutingGroup parent = lazyMemberChannel.Owner as FlowLazyRoutingGroup;
            // The owner is taken to be a routing group. The room carries out the reorder by group
            // ID and member ID.
            physicalRoom.ReorderGroupMember(parent.ID, lazyMemberChannel.ID, isMoveUp);
        }

        /// <summary>
        /// Handle swapping of a member in a routing group
        /// </summary>
        /// <param name="lazyRoutingGroup">Lazy group</param>
        /// <param name="oldIndex">Old member index</param>
        /// <param name="newIndex">New member index</param>
        internal void SwapMember(FlowLazyRoutingGroup lazyRoutingGroup, int oldIndex, int newIndex)
        {
            // The indexes are positions in the group's member order, passed on unchanged.
            lazyRoutingGroup.SwapMember(oldIndex, newIndex);
        }

        public string GenerateNameForCopiedAndClonedGroup(PhysicalRoom room, Subroom subroom, string baseName, int antiDuplicateNum)
        {
            // The name is baseName, then "_", then the subroom name. With baseName "Mix" and
            // subroom "A", a count of 0 gives "Mix_A" and a count of 1 gives "Mix_A_01". The "D2"
            // format pads to two digits only, so 100 gives "Mix_A_100".
            var newGroupName = baseName + "_" + subroom.Name;
            if (antiDuplicateNum != 0)
            {
                newGroupName = baseName + "_" + subroom.Name + "_" + antiDuplicateNum.ToString("D2");
            }
            // The uniqueness check is against the room's ComponentGroups keys. Each clash retries
            // with the counter plus one, so calls go "Mix_A", "Mix_A_01", "Mix_A_02" until a free
            // key is found.
            if (!room.ComponentGroups.ContainsKey(newGroupName))
            {
                return newGroupName;
            }
            antiDuplicateNum++;
            return GenerateNameForCopiedAndClonedGroup(room, subroom, baseName, antiDuplicateNum);
        }

        internal bool IsAddingMemberToGroup()
        {
            return _material.AddingMemberToGroup;
        }
    }
}
