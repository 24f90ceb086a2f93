using Model.Interfaces;

namespace EvleRia.Interfaces
{
    /// <summary>
    /// This inferface is for a view model to inhereit and gives "Move" and "Copy"
    /// logic the ability to explicitly control device property notification changes
    /// </summary>
    public interface ICopyMoveSupport
    {
        /// <summary>
        /// This is for a view model to inherit when the move or copy tool needs to force 
        /// a property update
        /// </summary>
        void SyncLiveValues();


        /// <summary>
        /// The bool result reports whether the save went through.
        /// </summary>
        bool SaveDocument();
        bool SaveDeviceProject();
    }

}
