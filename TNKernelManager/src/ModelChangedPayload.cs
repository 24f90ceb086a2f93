namespace TNKernelManager
{
    /// <summary>
    /// This class stores the message info to pass to subscribers when the database
    /// model changes.
    /// </summary>
    public class ModelChangedPayload
    {
        #region constructor
        /// <summary>
        /// Immutable once built: every setter is private, so a payload handed to several
        /// subscribers cannot be altered by one of them before the next reads it.
        /// </summary>
        public ModelChangedPayload(EChangeAction action, uint roomID, uint subroomID,
            uint configID)
        {
            Action = action;
            RoomID = roomID;
            SubroomID = subroomID;
            ConfigID = configID;
        }

        public ModelChangedPayload(EChangeAction action, uint roomID, uint subroomID)
        {
            Action = action;
            RoomID = roomID;
            SubroomID = subroomID;
            // Zero stands for "no configuration", so a listener cannot tell this apart from a real
            // configuration numbered zero.
            ConfigID = 0;
        }

        public ModelChangedPayload(EChangeAction action, uint roomID)
        {
            Action = action;
            RoomID = roomID;
            // Room-level change: subroom and configuration both default to zero.
            SubroomID = 0;
            ConfigID = 0;
        }
        #endregion

        #region properties
        /// <summary>
        /// The type of change
        /// </summary>
        public EChangeAction Action
        {
            get; private set;
        }

        /// <summary>
        /// The room ID
        /// </summary>
        public uint RoomID
        {
            get; private set;
        }

        /// <summary>
        /// The subRoom ID
        /// </summary>
        public uint SubroomID
        {
            get; private set;
        }

        /// <summary>
        /// The configuration ID
        /// </summary>
        public uint ConfigID
        {
            get; private set;
        }
        #endregion
    }

    /// <summary>
    /// Enumeration of the types of change that can occur
    /// </summary>
    public enum EChangeAction
    {
        /// <summary>
        /// None is the default value of the enum, which an unset action also reads as.
        /// </summary>
        None,

        Add,

        Delete,

        Rename,

        Reset
    }
}
