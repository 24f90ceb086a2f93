/*
 * Common base for the group view models: it narrows the parent placeholder to FlowLazyGroupVM and
 * fixes the edit mode passed to FlowChannelVM at Normal.
 */
using DanteControllerFlow.Manager;
using DanteController.Common.Controls.DanteTree;
using DanteControllerFlow.Enumerations;
using static Common.Utahsystem;

namespace DanteControllerFlow.ChannelViewModel
{
    /// <summary>
    /// Base Class of Group View Models
    /// </summary>
    public abstract class FlowGroupVM : FlowChannelVM
    {
        #region Constructors and Destructors
        /// <summary>
        /// Subclasses pass all four arguments through, so no group can choose another edit mode.
        /// </summary>
        public FlowGroupVM(uint id, RoutableType routableType, FlowManager layoutManager, FlowLazyGroupVM lazyParentVM)
            : base(id, routableType, layoutManager, lazyParentVM, RoomRWrappers.Interfaces.EEditMode.Normal)
        {
        }
        #endregion

        #region Operations
        /// <summary>
        /// Adds no cleanup of its own and only forwards to FlowChannelVM.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }



        #endregion
    }
}
