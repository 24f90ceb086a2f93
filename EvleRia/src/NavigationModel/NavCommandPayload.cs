/*
 * Describes a command aimed at a room, subroom or configuration, together with the IDs it targets.
 * The shorter constructors set each omitted ID to zero; for example new
 * NavCommandPayload(ENavCommand.RenameRoom, 4) yields RoomID 4, SubroomID 0, ConfigID 0.
 */
using EvleRia.Enumerations;

namespace EvleRia.NavigationModel
{
    public class NavCommandPayload
    {

        public NavCommandPayload(ENavCommand navCommand, uint roomID, uint subroomID, uint configID)
        {
            NavCommand = navCommand;
            RoomID = roomID;
            SubroomID = subroomID;
            ConfigID = configID;
        }

        public NavCommandPayload(ENavCommand navCommand, uint roomID, uint subroomID)
        {
            NavCommand = navCommand;
            RoomID = roomID;
            SubroomID = subroomID;
            ConfigID = 0;
        }

        public NavCommandPayload(ENavCommand navCommand, uint roomID)
        {
            NavCommand = navCommand;
            RoomID = roomID;
            SubroomID = 0;
            ConfigID = 0;
        }

        public NavCommandPayload(ENavCommand navCommand)
        {
            NavCommand = navCommand;
            RoomID = 0;
            SubroomID = 0;
            ConfigID = 0;
        }

        /// <summary>
        /// Setters are private, so a payload cannot change after it is built.
        /// </summary>
        public ENavCommand NavCommand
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
    }
}
