/*
 * Builds the lazy flow-view objects (channels, routing and control groups, gating groups, cameras,
 * colored boxes and output tags) from model entities, giving each the default bound from the
 * shared ObjectBoundHelper for its kind and moving it to the requested position. Channel objects
 * get a subroom ID that is swapped for the atomic subroom holding the resource whenever the
 * helper's own subroom is a combination subroom, found by scanning the room's atomic subrooms. A
 * second group of methods converts between plain lazy channels and routing-group member channels,
 * either moving group membership to the new object or copying it, and returns results sorted by
 * original name. The bound helper, subroom, room and kernel are fixed at construction and shared
 * by every method.
 */
using FlowView.Extension;
using FlowView.InternalModel;
using FlowView.Manager.FVObjectSize;
using Model;
using RmrProtocol_V10;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using C = Common.Properties;
using E = FlowView.InternalEnumerations;
using Enum = Common.Enumerations;
using Ex = FlowView.Extension.FVExtension;
using U = Common.Utahsystem;

namespace FlowView.Manager.MgrResources
{
    /// <summary>
    /// Stateless apart from the four constructor values, so one instance can serve any number of
    /// creation calls for the same room and subroom.
    /// </summary>
    public class ResourcesHelper
    {
        private ObjectBoundHelper _objectBoundHelper;
        /// <summary>
        /// Subroom the helper was built for; only IsInCombinationSubroom reads it, while the
        /// factory methods take their own subroomID argument.
        /// </summary>
        private uint _subroomID;
        /// <summary>
        /// Source of every lookup here: logical components, device resources, atomic and
        /// combination subroom lists.
        /// </summary>
        private PhysicalRoom _room;
        private Kernel _kernel;
        public ResourcesHelper(ObjectBoundHelper objectBoundHelper, uint subroomID, PhysicalRoom room, Kernel kernel)
        {
            _objectBoundHelper = objectBoundHelper;
            _subroomID = subroomID;
            _room = room;
            _kernel = kernel;
        }

        /// <summary>
        /// The device ID comes from a fresh _room lookup by lc.ID rather than from lc itself, so lc
        /// must exist in _room. Routing-group membership is not set here; the member-channel
        /// overloads below handle that.
        /// </summary>
        public FlowLazyChannel CreateLazyResource(LogicalComponent lc, Point bodyPosition, string hardwareAddress, uint subroomID, bool lineInput = false)
        {
            ObjectBound curBound = _objectBoundHelper.GetDefaultBound(lc.RoutableType);
            curBound.MoveBodyBound(bodyPosition);
            uint rootSubroom = subroomID;
            // In a combination subroom the subroomID argument is discarded and replaced by the
            // atomic subroom holding lc, or 0 when no atomic subroom lists it.
            if (IsInCombinationSubroom())
            {
                rootSubroom = GetRootSubroomIDForResource(lc);
            }
            FlowLazyChannel channel = new FlowLazyChannel(lc.ID, lc.Name, lc.RoutableType.ConvertToFlowType(), curBound, lc.RoutableType, rootSubroom, lc.PhysicalComponentID, hardwareAddress, _room.GetLogicalComponent(lc.ID).IDofDevice, lineInput, lc.PlinkDeviceID);
            return channel;
        }

        /// <summary>
        /// Device resources always get flow type InOut and carry DevResPoolID and DevResType in
        /// place of a physical component and PLink ID; the line-input flag is always false here.
        /// </summary>
        public FlowLazyChannel CreateLazyResource(DeviceResource deviceResource, Point bodyPosition, string hardwareAddress, uint subroomID)
        {
            ObjectBound curBound = _objectBoundHelper.GetDefaultBound(deviceResource.RoutableType);
            curBound.MoveBodyBound(bodyPosition);
            uint rootSubroom = subroomID;
            if (IsInCombinationSubroom())
            {
                rootSubroom = GetRootSubroomIDForResource(deviceResource);
            }
            FlowLazyChannel channel = new FlowLazyChannel(deviceResource.ID, deviceResource.Name, E.FlowTypes.InOut, curBound, deviceResource.RoutableType, rootSubroom, deviceResource.DevResPoolID, deviceResource.DevResType, hardwareAddress, deviceResource.IDofDevice, false);
            return channel;
        }

        /// <summary>
        /// Unlike the channel overloads, no combination-subroom check is done, so the subroomID
        /// argument is always used as given.
        /// </summary>
        public FlowLazyMixerBlock CreateLazyResource(LogicalComponent mixerBlock, Point bodyPosition, uint subroomID)
        {
            ObjectBound curBound = _objectBoundHelper.GetDefaultBound(mixerBlock.RoutableType);
            curBound.MoveBodyBound(bodyPosition);
            uint rootSubroom = subroomID;

            FlowLazyMixerBlock block = new FlowLazyMixerBlock(mixerBlock.ID, mixerBlock.Name, mixerBlock.RoutableType.ConvertToFlowType(), curBound, mixerBlock.RoutableType, rootSubroom, mixerBlock.PhysicalComponentID);
            return block;
        }

        /// <summary>
        /// The subroom comes from the gating group itself, and the kernel is handed over through
        /// the object initializer rather than the constructor.
        /// </summary>
        public FlowLazyGatingGroup CreateLazyResource(GatingGroup gatingGroup, Point bodyPosition)
        {
            ObjectBound curBound = _objectBoundHelper.GetDefaultBound(ERoutableType.GatingGroup);
            curBound.MoveBodyBound(bodyPosition);
            return new FlowLazyGatingGroup(gatingGroup.ID, gatingGroup.Name, E.FlowTypes.GatingGroup, ERoutableType.GatingGroup, gatingGroup.SubroomID, curBound)
            {
                Kernel = _kernel,
            };
        }

        /// <summary>
        /// The subroom slot is filled with camera.ModelID, the same value used as the ID. The
        /// address string is the stack designator resource followed by " :: Camera" and the index,
        /// e.g. index 2 gives "&lt;designator&gt; :: Camera2".
        /// </summary>
        public FlowLazyCamera CreateLazyResource(Model.Camera camera, CameraProps camProps, Point bodyPosition, uint deviceID, uint gatingGroupID)
        {
            ObjectBound curBound = _objectBoundHelper.GetDefaultBound(ERoutableType.Camera);
            curBound.MoveBodyBound(bodyPosition);
            uint rootSubroom = camera.ModelID;

            FlowLazyCamera camChannel = new FlowLazyCamera(camera.ModelID, camera.Name, E.FlowTypes.Camera, ERoutableType.Camera, rootSubroom,
                curBound, C.Resources.StackDesignator + " :: Camera" + camera.Index, deviceID, gatingGroupID, camProps, _room, _kernel);
            return camChannel;
        }

        public FlowLazyGroup CreateLazyResource(ComponentGroup componentGroup, Point bodyPosition)
        {
            // Control groups use their own default bound; routing groups use the routable-type
            // bound with the extra true flag.
            ObjectBound curBound = componentGroup.ControlGroup ? _objectBoundHelper.GetDefaultControlGroupBound() : _objectBoundHelper.GetDefaultBound(componentGroup.RoutableType, true);
            curBound.MoveBodyBound(bodyPosition);
            // The same ComponentGroup flag decides both the bound and the returned subclass, so
            // they always match.
            if (componentGroup.ControlGroup)
            {
                return new FlowLazyControlGroup(componentGroup.ID, componentGroup.Name, E.FlowTypes.ControlGroup, componentGroup.RoutableType, componentGroup.SubroomID, curBound);
            }
            return new FlowLazyRoutingGroup(componentGroup.ID, componentGroup.Name, E.FlowTypes.RoutingGroup, componentGroup.RoutableType, componentGroup.SubroomID, curBound);
        }

        /// <summary>
        /// The default colored-box bound is resized to the stored size for box.ID (height then
        /// width) before being moved to position.
        /// </summary>
        public FlowLazyColoredBox CreateLazyResource(ComponentBox box, Point position, ColoredBoxesSizeHelper coloredBoxesSizeHelper)
        {
            ObjectBound curBound = _objectBoundHelper.GetDefaultColoredBoxBound();
            Size boxSize = coloredBoxesSizeHelper.GetColoredBoxesSize(box.ID, E.FlowTypes.ColoredBox);
            _objectBoundHelper.UpdateSize(curBound, boxSize.Height, boxSize.Width);
            curBound.MoveBodyBound(position);
            return new FlowLazyColoredBox(box.ID, box.Name, E.FlowTypes.ColoredBox, box.SubroomID, curBound, box.BackgroundColor, box.Opacity, box.LabelPosition);
        }

        /// <summary>
        /// Same as the plain channel overload but with the smaller member bound and an owner group
        /// attached.
        /// </summary>
        public FlowLazyRoutingGroupMemberChannel CreateLazyResource(LogicalComponent lc, Point bodyPosition, string hardwareAddress, FlowLazyRoutingGroup owner, uint subroomID, bool lineInput)
        {
            var curBound = _objectBoundHelper.GetDefaultMemberBound(lc.RoutableType);
            curBound.MoveBodyBound(bodyPosition);
            uint rootSubroom = subroomID;
            if (IsInCombinationSubroom())
            {
                rootSubroom = GetRootSubroomIDForResource(lc);
            }
            FlowLazyRoutingGroupMemberChannel chn = new FlowLazyRoutingGroupMemberChannel(lc.ID, lc.Name, lc.RoutableType.ConvertToFlowType(), curBound,
                lc.RoutableType, rootSubroom, lc.PhysicalComponentID, hardwareAddress, _room.GetLogicalComponent(lc.ID).IDofDevice, lineInput, owner, lc.PlinkDeviceID);
            return chn;
        }

        public FlowLazyRoutingGroupMemberChannel CreateLazyResource(DeviceResource deviceResource, Point bodyPosition, string hardwareAddress, FlowLazyRoutingGroup owner, uint subroomID, bool lineInput)
        {
            var curBound = _objectBoundHelper.GetDefaultMemberBound(deviceResource.RoutableType);
            curBound.MoveBodyBound(bodyPosition);
            uint rootSubroom = subroomID;
            if (IsInCombinationSubroom())
            {
                rootSubroom = GetRootSubroomIDForResource(deviceResource);
            }
            FlowLazyRoutingGroupMemberChannel rc = new FlowLazyRoutingGroupMemberChannel(deviceResource.ID, deviceResource.Name, E.FlowTypes.InOut, curBound, deviceResource.RoutableType, rootSubroom, deviceResource.DevResPoolID, deviceResource.DevResType, hardwareAddress, deviceResource.IDofDevice, owner, lineInput);
            return rc;
        }

        /// <summary>
        /// Resolves an ID against the room: a logical component is tried first, so an ID present as
        /// both resolves to the component; then a device resource; null when neither exists. The
        /// room and kernel passed in are used instead of the fields.
        /// </summary>
        public FlowLazyRoutingGroupMemberChannel CreateLazyResource(uint id, PhysicalRoom room, Kernel kernel, Point bodyPosition, FlowLazyRoutingGroup owner, uint subroomID, bool lineInput = false)
        {
            LogicalComponent lc = room.GetLogicalComponent(id);
            if (lc != null)
            {
                // Hardware address is looked up per room, object ID and type; logical components
                // pass their component type, device resources their resource type.
                string hardwareAddress = kernel.GetObjectHardwareAddressStringByRoom(room.ID, lc.ID, lc.LogicalComponentType);
                return CreateLazyResource(lc, bodyPosition, hardwareAddress, owner, subroomID, lineInput);
            }
            DeviceResource dr = room.GetDeviceResource(id);
            if (dr != null)
            {
                string hardwareAddress = kernel.GetObjectHardwareAddressStringByRoom(room.ID, dr.ID, dr.DevResType);
                return CreateLazyResource(dr, bodyPosition, hardwareAddress, owner, subroomID, lineInput);
            }
            return null;
        }

        /// <summary>
        /// Each input channel goes through the member-channel path, so the as-cast always succeeds.
        /// Because that path moves membership, the original channels lose their group memberships.
        /// Output is sorted by OriginalName, not by input order.
        /// </summary>
        public List<FlowLazyRoutingGroupMemberChannel> CreateLazyMemberChannelsFromLazyChannels(List<FlowLazyChannel> channels, FlowLazyRoutingGroup owner = null)
        {
            List<FlowLazyRoutingGroupMemberChannel> newChannels = new List<FlowLazyRoutingGroupMemberChannel>();

            foreach (FlowLazyChannel channel in channels)
            {
                newChannels.Add(CreateNewLazyChannelFromExistedLazyChannel(channel, true, owner) as FlowLazyRoutingGroupMemberChannel);
            }

            return newChannels.OrderBy(chn => chn.OriginalName).ToList();

        }

        /// <summary>
        /// Reverse of the method above: each member channel becomes a plain channel with no owner,
        /// its membership moved across, and the list is sorted by OriginalName.
        /// </summary>
        public List<FlowLazyChannel> CreateLazyChannelsFromMemberChannels(List<FlowLazyRoutingGroupMemberChannel> memberChannels)
        {
            List<FlowLazyChannel> newChannels = new List<FlowLazyChannel>();

            foreach (FlowLazyRoutingGroupMemberChannel memberChannel in memberChannels)
            {
                newChannels.Add(CreateNewLazyChannelFromExistedLazyChannel(memberChannel, false, null));
            }

            return newChannels.OrderBy(chn => chn.OriginalName).ToList();

        }

        /// <summary>
        /// Like CreateLazyMemberChannelsFromLazyChannels but uses the cloning path, so source
        /// channels keep their memberships and the new channels receive copies.
        /// </summary>
        public List<FlowLazyRoutingGroupMemberChannel> CloneLazyChannelsFromMemberChannels(List<FlowLazyChannel> memberChannels, bool isFromChannelToMemberChannel = true, FlowLazyRoutingGroup owner = null)
        {
            List<FlowLazyRoutingGroupMemberChannel> newChannels = new List<FlowLazyRoutingGroupMemberChannel>();

            foreach (FlowLazyChannel memberChannel in memberChannels)
            {
                // Each element is a member channel only when isFromChannelToMemberChannel is true,
                // as it is by default; with false the as-cast yields null for every element.
                newChannels.Add(CloneNewLazyChannelFromExistedLazyChannel(memberChannel, isFromChannelToMemberChannel, owner) as FlowLazyRoutingGroupMemberChannel);
            }

            return newChannels.OrderBy(chn => chn.OriginalName).ToList();
        }

        /// <summary>
        /// Rebuilds a channel with the same ID, name, flow type, addresses and subroom but a fresh
        /// default bound, so the old position is not carried over. InOut channels carry pool ID and
        /// resource type; the others carry physical component and PLink IDs. The bound is the
        /// member bound when converting into a member channel and the normal bound otherwise.
        /// </summary>
        public FlowLazyChannel CreateNewLazyChannelFromExistedLazyChannel(FlowLazyChannel channel, bool isFromChannelToMemberChannel = false, FlowLazyRoutingGroup owner = null)
        {
            FlowLazyChannel newChannel;
            if (channel.IsInOutChannel())
            {
                if (isFromChannelToMemberChannel)
                {
                    newChannel = new FlowLazyRoutingGroupMemberChannel(channel.ID, channel.OriginalName, channel.FlowType, _objectBoundHelper.GetDefaultMemberBound(channel.RoutableType),
                        channel.RoutableType, channel.SubroomID, channel.DevResPoolID, channel.ModelResourceType, channel.HardwareAddress, channel.IDOfDevice, owner, channel.LineInput);
                }
                else
                {
                    newChannel = new FlowLazyChannel(channel.ID, channel.OriginalName, channel.FlowType, _objectBoundHelper.GetDefaultBound(channel.RoutableType),
    channel.RoutableType, channel.SubroomID, channel.DevResPoolID, channel.ModelResourceType, channel.HardwareAddress, channel.IDOfDevice, channel.LineInput);
                }
            }
            else
            {
                if (isFromChannelToMemberChannel)
                {
                    newChannel = new FlowLazyRoutingGroupMemberChannel(channel.ID, channel.OriginalName, channel.FlowType, _objectBoundHelper.GetDefaultMemberBound(channel.RoutableType),
                        channel.RoutableType, channel.SubroomID, channel.PhysicalComponentId, channel.HardwareAddress, channel.IDOfDevice, channel.LineInput, owner, channel.PLinkDesID);
                }
                else
                {
                    newChannel = new FlowLazyChannel(channel.ID, channel.OriginalName, channel.FlowType, _objectBoundHelper.GetDefaultBound(channel.RoutableType),
                        channel.RoutableType, channel.SubroomID, channel.PhysicalComponentId, channel.HardwareAddress, channel.IDOfDevice, channel.LineInput, channel.PLinkDesID);
                }
                // Only non-InOut channels copy this association flag in this method; the clone
                // method copies it for both kinds.
                newChannel.IsShowBMA360SRAssociation = channel.IsShowBMA360SRAssociation;
            }
            // Violation-rule flags and the flow ID are carried over only in the channel-to-member
            // direction; in the reverse direction the new channel keeps whatever its constructor
            // gives it.
            if (isFromChannelToMemberChannel)
            {
                newChannel.IsActivatingViolationRuleMode = channel.IsActivatingViolationRuleMode;
                newChannel.IsThisNodeHaveDuplicateVersion = channel.IsThisNodeHaveDuplicateVersion;
                newChannel.IsThisViolationNode = channel.IsThisViolationNode;
                newChannel.IsUniqueNode = channel.IsUniqueNode;
                newChannel.UpdateFlowID(channel.FlowID);
            }
            // Runs in both directions after the new channel is fully built, passing the old
            // channel's group memberships on to it.
            channel.DetachAndAssignMemberShipToNewOwner(newChannel);
            return newChannel;
        }

        /// <summary>
        /// Cloning variant: differs from CreateNewLazyChannelFromExistedLazyChannel by setting
        /// member visibility from the owner, not copying violation flags or flow ID, and copying
        /// rather than moving membership.
        /// </summary>
        public FlowLazyChannel CloneNewLazyChannelFromExistedLazyChannel(FlowLazyChannel channel, bool isFromChannelToMemberChannel = false, FlowLazyRoutingGroup owner = null)
        {
            FlowLazyChannel newChannel;
            if (channel.IsInOutChannel())
            {
                if (isFromChannelToMemberChannel)
                {
                    newChannel = new FlowLazyRoutingGroupMemberChannel(channel.ID, channel.OriginalName, channel.FlowType, _objectBoundHelper.GetDefaultMemberBound(channel.RoutableType),
                        channel.RoutableType, channel.SubroomID, channel.DevResPoolID, channel.ModelResourceType, channel.HardwareAddress, channel.IDOfDevice, owner, channel.LineInput);

                    // With an owner, a new member is visible only when the owner group is
                    // expanded; with a null owner IsVisible stays as the constructor left it.
                    if (owner != null)
                    {
                        if (owner.IsExpanded)
                        {
                            newChannel.IsVisible = true;
                        }
                        else
                        {
                            newChannel.IsVisible = false;
                        }
                    }
                }
                else
                {
                    newChannel = new FlowLazyChannel(channel.ID, channel.OriginalName, channel.FlowType, _objectBoundHelper.GetDefaultBound(channel.RoutableType),
    channel.RoutableType, channel.SubroomID, channel.DevResPoolID, channel.ModelResourceType, channel.HardwareAddress, channel.IDOfDevice, channel.LineInput);
                }
            }
            else
            {
                if (isFromChannelToMemberChannel)
                {
                    newChannel = new FlowLazyRoutingGroupMemberChannel(channel.ID, channel.OriginalName, channel.FlowType, _objectBoundHelper.GetDefaultMemberBound(channel.RoutableType),
                        channel.RoutableType, channel.SubroomID, channel.PhysicalComponentId, channel.HardwareAddress, channel.IDOfDevice, channel.LineInput, owner, channel.PLinkDesID);

                    if (owner != null)
                    {
                        if (owner.IsExpanded)
                        {
                            newChannel.IsVisible = true;
                        }
                        else
                        {
                            newChannel.IsVisible = false;
                        }
                    }
                }
                else
                {
                    newChannel = new FlowLazyChannel(channel.ID, channel.OriginalName, channel.FlowType, _objectBoundHelper.GetDefaultBound(channel.RoutableType),
                        channel.RoutableType, channel.SubroomID, channel.PhysicalComponentId, channel.HardwareAddress, channel.IDOfDevice, channel.LineInput, channel.PLinkDesID);
                }
            }
            // Membership is copied onto the new channel while the source channel keeps its own.
            channel.CloneAssignMemberShipToNewOwner(newChannel);
            // Copied for InOut and non-InOut channels alike.
            newChannel.IsShowBMA360SRAssociation = channel.IsShowBMA360SRAssociation;
            return newChannel;
        }


        /// <summary>
        /// Output tags always use flow type OutputTag and routable type Unknown; the tag is tied to
        /// its owning channel and to the output's logical component ID.
        /// </summary>
        public FlowLazyTag CreateLazyResource(OutputRef outputRef, string tagName, string hardwareAddress, FlowLazyChannel owner, Enum.EActiveProduct activeProduct)
        {
            FlowLazyTag tag = new FlowLazyTag(outputRef.ID, owner, outputRef.Name, tagName, E.FlowTypes.OutputTag, ERoutableType.Unknown, outputRef.OutputRefType, 0, outputRef.OutputLogicalCompID, hardwareAddress, outputRef.IDofDevice, activeProduct);
            return tag;
        }

        /// <summary>
        /// Unlike the colored-box overload above, the box keeps the default bound size and its
        /// subroom comes from the box rather than the subroomID argument.
        /// </summary>
        public FlowLazyColoredBox CreateLazyColoredBox(ComponentBox box, Point boxLocation, uint subroomID)
        {
            ObjectBound curBound = _objectBoundHelper.GetDefaultColoredBoxBound();

            curBound.MoveBodyBound(boxLocation);
            return new FlowLazyColoredBox(box.ID, box.Name, E.FlowTypes.ColoredBox, box.SubroomID, curBound, box.BackgroundColor, box.Opacity, box.LabelPosition);
        }

        public FlowLazyTag CloneLazyTag(FlowLazyTag oldTag, FlowLazyChannel newOwner, Enum.EActiveProduct activeProduct)
        {
            // The new tag copies every value from the old one and only the owner changes;
            // oldTag.OwnerID fills the slot where creation passes the output's logical component
            // ID.
            FlowLazyTag tag = new FlowLazyTag(oldTag.OutputRefID, newOwner, oldTag.OriginalName, oldTag.TagName, E.FlowTypes.OutputTag, ERoutableType.Unknown, oldTag.RefType, 0, oldTag.OwnerID, oldTag.HardwareAddress, oldTag.IDOfDevice, activeProduct);
            return tag;
        }

        public bool IsInCombinationSubroom()
        {
            // The combination subroom list (fetched with true) is rebuilt on each call, so every
            // channel creation in a combination check queries the room again.
            var isInCombination =
                _room.GetCombinationSubroomList(true).Select(subroom => subroom.ID).Contains(_subroomID);
            if (isInCombination)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Nested scan over atomic subrooms in list order and their logical components; the first
        /// subroom listing the channel's ID wins. Example: atomic subrooms 3 and 5, ID 42 listed
        /// only under 5, returns 5.
        /// </summary>
        public uint GetRootSubroomIDForResource(FlowLazyChannel channel)
        {
            foreach (var atomicSubroom in _room.GetAtomicSubroomList())
            {
                foreach (var logicalComponent in _room.GetLogicalComponentsForSubroom(atomicSubroom.ID))
                {
                    if (logicalComponent.ID == channel.ID)
                    {
                        return atomicSubroom.ID;
                    }
                }
            }

            // 0 marks "not found"; callers store it directly as the channel's subroom without
            // checking.
            return 0;
        }

        /// <summary>
        /// Same search as the channel overload, keyed by the logical component's ID.
        /// </summary>
        public uint GetRootSubroomIDForResource(LogicalComponent logicalComponent)
        {
            foreach (var atomicSubroom in _room.GetAtomicSubroomList())
            {
                foreach (var localLogicalComponent in _room.GetLogicalComponentsForSubroom(atomicSubroom.ID))
                {
                    if (localLogicalComponent.ID == logicalComponent.ID)
                    {
                        return atomicSubroom.ID;
                    }
                }
            }

            return 0;
        }
        /// <summary>
        /// Searches each atomic subroom's resources from GetAllSubroomResources instead of its
        /// logical components; the first match wins.
        /// </summary>
        public uint GetRootSubroomIDForResource(DeviceResource deviceResource)
        {
            foreach (var atomicSubroom in _room.GetAtomicSubroomList())
            {
                foreach (var localDeviceResource in _room.GetAllSubroomResources(atomicSubroom.ID))
                {
                    if (localDeviceResource.ID == deviceResource.ID)
                    {
                        return atomicSubroom.ID;
                    }
                }
            }
            // Returns 0 when no atomic subroom contains the resource, which the creators then use
            // as the subroom ID.
            return 0;
        }
    }
}
