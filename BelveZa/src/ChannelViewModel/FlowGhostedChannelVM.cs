/*
 * Provides a channel view model whose routable type is fixed by the class rather than passed in.
 * Its GhostWidth and GhostHeight start from the lazy parent's bounds and notify bindings whenever
 * they are set.
 */
using System.Windows;
using BelveZa.ChannelView;
using BelveZa.Manager;
using RoomRWrappers.Interfaces;
using static Common.Utahsystem;

namespace BelveZa.ChannelViewModel
{
    /// <summary>
    /// Ghosted channels are the base type of manually configurable channels
    /// </summary>
    public class FlowGhostedChannelVM : FlowChannelVM
    {
        #region Construction

        public FlowGhostedChannelVM (uint id, FlowManager layoutManager, FlowLazyChannelVM lazyParentVM)
			: base (id, (RoutableType) int.MaxValue, layoutManager, lazyParentVM, EEditMode.Normal)
		{
			// The parent's Bounds are read only once, here, so later changes to them do not reach
			// GhostWidth or GhostHeight. lazyParentVM is dereferenced, so it cannot be null.
			GhostWidth = lazyParentVM.Bounds.Width;
			GhostHeight = lazyParentVM.Bounds.Height;
        }

        /// <summary>
        /// Creates a new ViewModel
        /// </summary>
        public override UIElement CreateVisual()
        {
            _view = new FlowGhostedChannel();
            _view.DataContext = this;
            return _view;
        }

        #endregion

		#region Public Properties

		private double _ghostWidth;
		public double GhostWidth
		{
			get { return _ghostWidth; }
			set
			{
				_ghostWidth = value;
				// The change is raised on every set, even when the value is the same, and the name
				// string must match the property for bindings to update.
				RaisePropertyChanged ("GhostWidth");
			}
		}

		private double _ghostHeight;
		public double GhostHeight
		{
			get { return _ghostHeight; }
			set
			{
				_ghostHeight = value;
				// As with GhostWidth, a renamed property also needs this string changed, or views
				// bound to GhostHeight will stop refreshing.
				RaisePropertyChanged ("GhostHeight");
			}
		}

		#endregion
	}
}
