/*
 * Names a view to select and the room, subroom and configuration it applies to, optionally with a
 * file-audit payload. Each shorter constructor zeroes the IDs it omits, so new
 * NavSelectAddress(EViewID.Rooms, 2) gives RoomID 2, SubroomID 0, ConfigID 0. Properties have
 * private setters, so an address changes only by building a new one.
 */
using Common.Interfaces;
using EvleRia.Enumerations;

namespace EvleRia.NavigationModel
{
    public class NavSelectAddress
    {
        public NavSelectAddress(EViewID viewID, uint roomID, uint subroomID, uint configID, NavFileAuditPayload navFileAuditPayload = null)
        {
            ViewID = viewID;
            RoomID = roomID;
            SubroomID = subroomID;
            ConfigID = configID;
            NavFileAuditPayload = navFileAuditPayload;
        }

        public NavSelectAddress(EViewID viewID, uint roomID, uint subroomID, NavFileAuditPayload navFileAuditPayload = null)
        {
            ViewID = viewID;
            RoomID = roomID;
            SubroomID = subroomID;
            ConfigID = 0;
            NavFileAuditPayload = navFileAuditPayload;
        }

        public NavSelectAddress(EViewID viewID, uint roomID, NavFileAuditPayload navFileAuditPayload = null)
        {
            ViewID = viewID;
            RoomID = roomID;
            SubroomID = 0;
            ConfigID = 0;
            NavFileAuditPayload = navFileAuditPayload;
        }

        public NavSelectAddress(EViewID viewID, NavFileAuditPayload navFileAuditPayload = null)
        {
            ViewID = viewID;
            RoomID = 0;
            SubroomID = 0;
            ConfigID = 0;
            NavFileAuditPayload = navFileAuditPayload;
        }

        /// <summary>
        /// Copies the fields; the NavFileAuditPayload reference is shared, not cloned, so changes
        /// through its public setters show in both addresses. The argument must not be null.
        /// </summary>
        public NavSelectAddress(NavSelectAddress navSelectPayload)
        {
            ViewID = navSelectPayload.ViewID;
            RoomID = navSelectPayload.RoomID;
            SubroomID = navSelectPayload.SubroomID;
            ConfigID = navSelectPayload.ConfigID;
            NavFileAuditPayload = navSelectPayload.NavFileAuditPayload;
        }

        /// <summary>
        /// EViewID view to be displayed
        /// </summary>
        public EViewID ViewID
        {
            get;
            private set;
        }

        public uint RoomID
        {
            get;
            private set;
        }

        public uint SubroomID
        {
            get;
            private set;
        }

        public uint ConfigID
        {
            get;
            private set;
        }

        /// <summary>
        /// Null unless a file-audit payload is passed; every constructor but the copy defaults it
        /// to null.
        /// </summary>
        public NavFileAuditPayload NavFileAuditPayload
        {
            get;
            private set;
        }
    }
}
