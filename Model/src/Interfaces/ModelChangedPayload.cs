using System;

namespace Model.Interfaces
{
    // event raised when there is a change
    public enum EChangeAction
    {
        None,		// no action
        Add,		// add object
        Delete,		// delete object
        Rename,		// rename (no connotation of added/removed but refers to a name change governing display)
        Reset,		// reset (removing changes of state returning to 'new')
        Availability,	// component group member availability has changed
        // TNKernelManager: the changes of a room's live values and a subroom's partial refresh
        NewChannelValues,
        NewChannelGain,
        NewNodeGain,
        PartialRefreshSubroom,
        REORDER		// BriteNia: the order of the subrooms or configurations has changed
    }

    /// <summary>
    /// wrongFileVersionNumber describes the failure; its meaning for reasons other than
    /// IncompatibleFileVersion is not set by this delegate.
    /// </summary>
    public delegate void FailedToImportSDF(FailedToImportSDFReasons importFailureReason, uint wrongFileVersionNumber);

    public delegate void GroupCommandProcessed();


    public delegate void SyncCompleted();

    public enum FailedToImportSDFReasons
    {
        UnknownError,
        /// <summary>
        /// Success sits among the failure reasons.
        /// </summary>
        Success,
        IncompatibleFileVersion,
        IncompatibleFirmwareVersion,
        IncompatibleDeviceType
    }

    /// <summary>
    /// Immutable once built; IDs not given to a shorter constructor are 0, so a handler cannot tell
    /// "not given" from ID 0.
    /// </summary>
    public class ModelChangedPayload
    {
        public ModelChangedPayload(EChangeAction action, uint roomID, uint subroomID, uint configID)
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
            ConfigID = 0;
        }

        public ModelChangedPayload(EChangeAction action, uint roomID)
        {
            Action = action;
            RoomID = roomID;
            SubroomID = 0;
            ConfigID = 0;
        }
        public EChangeAction Action { get; private set; }
        public uint RoomID { get; private set; }
        public uint SubroomID { get; private set; }

        public uint ConfigID { get; private set; }
    }
}
