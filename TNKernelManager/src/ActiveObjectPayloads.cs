/*
 * Carries an active object's kind, either subroom or config, with its room, subroom and config
 * IDs, which only the constructors can set.
 */
using System;

namespace TNKernelManager
{
    public enum EActiveObjType
    {
        Subroom,
        Config
    }
    public class ActiveObjectPayload
    {
        public ActiveObjectPayload(EActiveObjType type, UInt32 roomID, UInt32 subroomID, UInt32 configID)
        {
            Type = type;
            RoomID = roomID;
            SubroomID = subroomID;
            ConfigID = configID;
        }
        /// <summary>
        /// Sets ConfigID to 0, for payloads that have no config ID.
        /// </summary>
        public ActiveObjectPayload(EActiveObjType type, UInt32 roomID, UInt32 subroomID)
        {
            Type = type;
            RoomID = roomID;
            SubroomID = subroomID;
            ConfigID = 0;
        }
        /// <summary>
        /// Both constructors assign every property, so these initial values are always overwritten.
        /// </summary>
        public EActiveObjType Type { get; private set; } = EActiveObjType.Subroom;
        public UInt32 RoomID { get; private set; } = 0;
        public UInt32 SubroomID { get; private set; } = 0;
        public UInt32 ConfigID { get; private set; } = 0;
}
}
