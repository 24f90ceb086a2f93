using System.Linq;
using static Common.Utahsystem;
using RmrProtocol_V10;

namespace Model
{
    /// <summary>
    /// FlowView: the room's partition resources the flow view allocates by a drop or its context
    /// menu (routing groups, mixer blocks and coloured boxes), made and removed through the room's
    /// own operations (a removed group or mixer block takes the macro commands that name it along);
    /// each change is told to the flow by PartitionResourceAddDeleteEvent.
    /// </summary>
    public partial class Kernel
    {
        public delegate void PartitionResourceAddDeleteDelegate(bool isAdd, uint physRoomID, uint partitionResourceID, EPartitionResourceType type, uint subroomID);

        public event PartitionResourceAddDeleteDelegate PartitionResourceAddDeleteEvent;

        /// <summary>
        /// The colour a new coloured box takes until the flow's picker gives it one.
        /// </summary>
        private const string DEFAULT_COLORED_BOX_BACKGROUND = "a5acb7";

        /// <summary>
        /// Returns the new resource's ID (a routing group's or coloured box's own, a mixer block's
        /// physical component), or 0 when the room or kind is unknown. A group without a name is
        /// named "Group" and the first number no group of the room holds (the project's own).
        /// </summary>
        public uint AllocatePartitionResource(EPartitionResourceType type, uint physRoomID, uint subroomID, ERoutableType routableType, string name)
        {
            PhysicalRoom room = GetPhysicalRoom(physRoomID);
            if (room == null)
            {
                return 0;
            }
            uint id = 0;
            switch (type)
            {
                case EPartitionResourceType.RoutingGroup:
                    if (string.IsNullOrEmpty(name))
                    {
                        name = CreateDefaultObjectName("Group ", EPhysicalComponentType.Invalid, string.Empty, false, 0, room.ComponentGroups.Keys.ToList());
                    }
                    id = room.AddRoutingGroup(name, subroomID, routableType);
                    break;
                case EPartitionResourceType.MixerBlock:
                    id = room.AddMixerBlock(name, subroomID);
                    break;
                case EPartitionResourceType.ColoredBox:
                    id = room.AddColoredBox(0, name, subroomID, DEFAULT_COLORED_BOX_BACKGROUND);
                    break;
            }
            if (id != 0)
            {
                PartitionResourceAddDeleteEvent?.Invoke(true, physRoomID, id, type, subroomID);
            }
            return id;
        }

        public void DeallocatePartitionResource(EPartitionResourceType type, uint physRoomID, uint partitionResourceID)
        {
            PhysicalRoom room = GetPhysicalRoom(physRoomID);
            if (room == null)
            {
                return;
            }
            switch (type)
            {
                case EPartitionResourceType.RoutingGroup:
                    ComponentGroup group = room.GetRoutingGroupByID(partitionResourceID);
                    if (group != null)
                    {
                        room.DeleteRoutingGroup(group.Name);
                    }
                    break;
                case EPartitionResourceType.MixerBlock:
                    room.DeleteMixerBlock(null, partitionResourceID);
                    break;
                case EPartitionResourceType.ColoredBox:
                    room.RemoveColoredBox(partitionResourceID);
                    break;
                default:
                    return;
            }
            PartitionResourceAddDeleteEvent?.Invoke(false, physRoomID, partitionResourceID, type, 0);
        }
    }
}
