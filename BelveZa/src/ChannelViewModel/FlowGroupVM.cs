using System.Windows;
using BelveZa.Manager;
using BelveZa.ChannelView;
using RoomRWrappers.Interfaces;
using static Common.Utahsystem;

namespace BelveZa.ChannelViewModel
{
    /// <summary>
    /// Base model for all FlowGroup models. Groups and channels are differentiated using
    /// this abstract class to allow multiple different types of channel groups to be
    /// created. Also aggregates common behavior between the ChannelGroups and Stages.
    /// </summary>
    public abstract class FlowGroupVM : FlowChannelVM
    {
        #region Construction

        /// <summary>
        /// Edit mode is fixed to None for every group type built on this class.
        /// </summary>
        public FlowGroupVM (uint id, RoutableType routableType, FlowManager layoutManager, FlowLazyGroupVM lazyParentVM)
			: base (id, routableType, layoutManager, lazyParentVM, EEditMode.Normal) { }

		#endregion

		#region Destruction
		
		/// <summary>
		/// Adds nothing to the base disposal; an override that releases group resources must still
		/// call base.Dispose.
		/// </summary>
		protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        #endregion
    }
}
