using Model;
using System;

namespace BriteNia
{
    /// <summary>
    /// Says which kind of object became active.
    /// </summary>
    public enum EActiveObjType
    {
        Subroom,
        Config
    };

    /// <summary>
    /// This will be used as the event args when the active subroom or active config change.
    /// </summary>
    public class ActiveObjectPayload
    {

        public ActiveObjectPayload(EActiveObjType type, uint roomID, uint subroomID, uint configID)
        {
            Type = type;
            RoomID = roomID;
            SubroomID = subroomID;
            ConfigID = configID;
        }

        /// <summary>
        /// Used for subroom changes, so ConfigID is set to 0.
        /// </summary>
        public ActiveObjectPayload(EActiveObjType type, uint roomID, uint subroomID)
        {
            Type = type;
            RoomID = roomID;
            SubroomID = subroomID;
            ConfigID = 0;
        }

        public EActiveObjType Type { get; private set; }

        public uint RoomID { get; private set; }

        public uint SubroomID { get; private set; }

        public uint ConfigID { get; private set; }
    }
}
