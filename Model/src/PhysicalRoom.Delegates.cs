/*
 * Declares the kinds of change a physical room can report, and the delegate signatures that
 * handlers for room, component, group, resource, divider and name changes must match. A room
 * change carries room, subroom and audio configuration IDs plus one enumeration kind, so one
 * handler type serves every kind.
 */
using Common.Interfaces;
using static Common.Utahsystem;
using Model.Interfaces;
using RmrProtocol_V10;
using Common;

namespace Model
{
    public partial class PhysicalRoom : ModelNotifyChanged, IRoomModel, IRoomResources, IHaveSubroomModel
    {
        #region PhysicalRoom's own events
        /// <summary>
        /// Members take their position as value from zero, so none is 0 and is the default of an
        /// unset field; inserting a member shifts every later number.
        /// </summary>
        public enum PhysRoomModifiedEventType
        {
            none,
            SubroomAdded,
            SubroomDeleted,
            SubroomRenamed,
            AudioConfigAdded,
            AudioConfigDeleted,
            AudioConfigRenamed,
            SubroomAvailabilityChanged,
            // TNKernelManager: the live values of a room's mixes, gains, blocks and meters
            // changed, and a subroom refreshed from the running room
            PreMixChanged,
            PreGainChanged,
            BlockValueChanged,
            PostMixChanged,
            PostGainChanged,
            PostMeterChanged,
            PartialSubroomRefresh,
            // BriteNia: the order of the subrooms, or of a subroom's configurations, changed
            SYSTEM_FILE_REORDER,
            SYSTEM_FILE_REORDER_CONFIG,
        };

        public delegate void RoomChangedEventDelegate(uint physRoomID, uint subroomID, uint audioConfigID, PhysicalRoom.PhysRoomModifiedEventType roomModEventType);

        public delegate void PhysicalComponentAddedDelegate(PhysicalComponent physComponent);

        /// <summary>
        /// A removal hands over only the ID, while an addition passes the whole PhysicalComponent.
        /// </summary>
        public delegate void PhysicalComponentRemovedDelegate(uint physComponentID);

        public delegate void PhysicalComponentRenamedDelegate(string oldName, string newName); 

        public delegate void PhysicalComponentModifiedDelegate(uint physComponentID);

        public delegate void GroupChangedEventDelegate(PhysicalRoom sender, GroupChangedEventArgs e);

        public delegate void DeviceResourceRemovedDelegate(uint deviceResourceID);

        public delegate void DividerAddedDelegate(uint DividerID);

        public delegate void DividerRemovedDelegate(uint DividerID);

        #endregion

        /// <summary>
        /// Unlike GroupChangedEventDelegate, no sender is passed, only the event argument.
        /// </summary>
        public delegate void ObjectNameChangedDelegate(ObjectNameChangedEventArg e);
    }
}
