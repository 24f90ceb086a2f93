/*
 * Shows a mini map of the flow canvas in an expandable popup and lets the user move its zoom
 * rectangle, either by dragging the thumb or by clicking the map. Both handlers write the thumb's
 * Canvas position. The drag limits use the viewport size from the ToolbarVM's FlowViewCanvas, and
 * the click limits use the thumb's own size, both against FlowStyle.MAIN_CONTENT_SIZE. The popup
 * follows a minimize/deactivate save-and-restore scheme, with _savedExpansionState shared by the
 * main-window handlers. ShiftPopUp lets the toolbar collapse the popup and re-anchor it when the
 * toolbar shrinks.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using FlowView.Container;
using FlowView.Resources;
using FlowView.ViewModel;
using ZoomAndPan;

namespace FlowView.View
{
    public partial class MiniMapUC : UserControl
    {
        /// <summary>
        /// Expander state saved on minimize or deactivate; null means there is nothing to restore.
        /// </summary>
        private bool? _savedExpansionState;

        public MiniMapUC()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Null whenever DataContext is not a ToolbarVM.
        /// </summary>
        public ToolbarVM ViewModel => DataContext as ToolbarVM;

        #region Miniview Events
        private void Overview_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            // Refits the overview to its new size each time it is resized.
            Overview.ScaleToFit();
        }

        private void OverviewZoomRectThumb_DragDelta(object sender, DragDeltaEventArgs e)
        {
            FlowViewCanvasVM flowViewCanvas = (this.DataContext as ToolbarVM)?.FlowViewCanvas;
            if (flowViewCanvas is null)
                return;

            // Clamps the new left edge between 0 and content size minus viewport width. Example:
            // left 10 with a change of -25 gives Max(0, -15) = 0, so the thumb stops at the edge.
            double newLeft = Math.Min(
                    Math.Max(0, Canvas.GetLeft(OverviewZoomRectThumb) + e.HorizontalChange),
                    FlowStyle.MAIN_CONTENT_SIZE - flowViewCanvas.ContentViewportWidth
                );
            Canvas.SetLeft(OverviewZoomRectThumb, newLeft);

            double newTop = Math.Min(
                    Math.Max(0, Canvas.GetTop(OverviewZoomRectThumb) + e.VerticalChange),
                    FlowStyle.MAIN_CONTENT_SIZE - flowViewCanvas.ContentViewportHeight
                );
            Canvas.SetTop(OverviewZoomRectThumb, newTop);
        }

        private void OverviewCanvas_MouseDown(object sender, MouseButtonEventArgs e)
        {
            Point realPoint = e.GetPosition(OverviewCanvas);

            // Centres the thumb on the click point and applies only the upper limit. Example: with
            // a 100-wide thumb, a click at X 500 gives left 450, unless 450 exceeds content size
            // minus 100.
            double newLeft = Math.Min(
                    FlowStyle.MAIN_CONTENT_SIZE - OverviewZoomRectThumb.Width, 
                    realPoint.X - (OverviewZoomRectThumb.Width / 2)
                );
            Canvas.SetLeft(OverviewZoomRectThumb, newLeft);

            double newTop = Math.Min(
                    FlowStyle.MAIN_CONTENT_SIZE - OverviewZoomRectThumb.Height, 
                    realPoint.Y - (OverviewZoomRectThumb.Height / 2)
                );
            Canvas.SetTop(OverviewZoomRectThumb, newTop);
        }

        #endregion

        private void MiniMapUC_OnLoaded(object sender, RoutedEventArgs e)
        {
            Window window = Window.GetWindow(this);
            // Outside a window, no handlers are attached.
            if (window == null) return;

            window.LocationChanged += (o, args) => { UpdateOffsets(); };

            System.Windows.Application.Current.MainWindow.StateChanged += (o, args) =>
            {
                switch (System.Windows.Application.Current.MainWindow.WindowState)
                {
                    case WindowState.Minimized:
                        // Minimizing saves the current state and collapses the expander; Normal or
                        // Maximized restores it once and clears the saved value.
                        _savedExpansionState = MiniMapExpander.IsExpanded;
                        MiniMapExpander.IsExpanded = false;
                        break;

                    case WindowState.Normal:
                    case WindowState.Maximized:
                        if (_savedExpansionState != null)
                        {
                            MiniMapExpander.IsExpanded = (bool)_savedExpansionState;
                            _savedExpansionState = null;
                        }

                        break;
                }
            };

            System.Windows.Application.Current.MainWindow.Deactivated += (o, args) =>
            {
                // Deactivation always overwrites the saved value with the current expander state.
                _savedExpansionState = MiniMapExpander.IsExpanded;
                MiniMapExpander.IsExpanded = false;
            };

            System.Windows.Application.Current.MainWindow.Activated += (o, args) =>
            {
                if (_savedExpansionState != null)
                {
                    MiniMapExpander.IsExpanded = (bool)_savedExpansionState;
                    _savedExpansionState = null;
                }
            };
        }

        private void MiniMapUC_OnLayoutUpdated(object sender, System.EventArgs e)
        {
            UpdateOffsets();
        }

        private void UpdateOffsets()
        {
            // This is a hack to prevent the popup from losing its position.
            // The popup loses its position if the window is moved.
            double initHorizontalOffset = MiniMapPopUp.HorizontalOffset;
            // Changing each offset and setting it back makes the popup re-place itself while the
            // final offset stays the same.
            MiniMapPopUp.HorizontalOffset = initHorizontalOffset + 0.001;
            MiniMapPopUp.HorizontalOffset = initHorizontalOffset;

            double initVerticalOffset = MiniMapPopUp.VerticalOffset;
            MiniMapPopUp.VerticalOffset = initVerticalOffset + 0.001;
            MiniMapPopUp.VerticalOffset = initVerticalOffset;
        }

        public void ShiftPopUp(double newToolbarWidth)
        {
            // Collapses the map when the new width is below, or within 0.01 above,
            // TOOLBAR_FIFTH_SHRINK_WIDTH. The -6 offset is applied in every case.
            if (newToolbarWidth - FlowStyle.TOOLBAR_FIFTH_SHRINK_WIDTH < 0.01)
            {
                MiniMapExpander.IsExpanded = false;
            }
            MiniMapPopUp.HorizontalOffset = -6;
        }
    }
}
