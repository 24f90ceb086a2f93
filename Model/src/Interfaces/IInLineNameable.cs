using Common.Interfaces;

namespace Model.Interfaces
{
    // components objects that are in tree view that allow editing need to support this interface
    public interface IInLineNameable
    {
        /// <summary>
        /// Gives the tree editor access to the room model and kernel wrapper that own the item
        /// being renamed.
        /// </summary>
        IRoomModel RoomModel { get; }
        IKernelWrapper KernelWrapper { get; }

        // when an editable component (in tree view) is put in edit mode it will hold out its hand using the inlinenameset message
        // to see if it is allowed to edit the name.  Because editing can be turned off in any mode the control asks for the mode it is currently in.
        bool IsInControlMode { get; }

        /// <summary>
        /// Called when in-line editing ends so other listeners can take up editing again.
        /// </summary>
        void AnnounceEditRelease();
    }
}
