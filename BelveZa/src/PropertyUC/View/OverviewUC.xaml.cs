/*
 * Minimap of the flow canvas, bound to a FlowUCVM. On resize, the overview is scaled to fit and
 * the dock panel takes the overview's extent. A thumb marks the visible area. Dragging moves it,
 * and a click centers it on the clicked point; both keep it inside the view model's extent. A left
 * button release ends a channel move or route creation through the view model's Manager, clears
 * the mouse mode and sets the cursor back to normal. Dispose clears the binding and disposes the
 * overview canvas, but only while the WPF application exists.
 */
using BelveZa.Container;
using BelveZa.Enumerations;
using BelveZa.Manager;
using BelveZa.ViewModel;
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;

namespace BelveZa.PropertyUC.View
{
    public partial class OverviewUC : UserControl
    {
        private bool _isDisposed = false;
        public OverviewUC()
        {
            InitializeComponent();
        }

        private FlowUCVM ViewModel
        {
            get
            {
                return this.DataContext as FlowUCVM;
            }
        }

        private void overview_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            // The overview is scaled before ExtentWidth and ExtentHeight are read, so the panel
            // gets the scaled size.
            overview.ScaleToFit();
            docPanelOverview.Width = overview.ExtentWidth;
            docPanelOverview.Height = overview.ExtentHeight;
        }

        private void overviewZoomRectThumb_DragDelta(object sender, DragDeltaEventArgs e)
        {
            // Clamped to [0, ExtentWidth - ContentViewportWidth]. Example: extent 1000 and
            // viewport 300 give a maximum of 700, so left 650 plus a change of 100 stops at 700,
            // and 20 minus 50 stops at 0.
            double left = Math.Min(Math.Max(0.0, Canvas.GetLeft(overviewZoomRectThumb)
                + e.HorizontalChange), ViewModel.ExtentWidth - ViewModel.ContentViewportWidth);
            Canvas.SetLeft(overviewZoomRectThumb, left);

            // The same clamp as the horizontal one, using the extent height and viewport height.
            double top = Math.Min(Math.Max(0.0, Canvas.GetTop(overviewZoomRectThumb)
                + e.VerticalChange), ViewModel.ExtentHeight - ViewModel.ContentViewportHeight);
            Canvas.SetTop(overviewZoomRectThumb, top);
        }

        /// <summary>
        /// Release Object
        /// </summary>
        public void Dispose()
        {
            // With no running application, nothing is done, and the flag stays false.
            if (Application.Current != null)
            {
                _isDisposed = true;
                this.DataContext = null;
 
                overviewCanvas.Dispose();
            }
        }

        private void ucOverview_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // 移动完元件, 判断是否改变了Size，是则更新所有Channel的位置
            if (MouseHandling.Instance.CurrentMouseHandlingMode == MouseHandlingMode.MoveChannels)
            {
                ViewModel.Manager.UpdatePositionForItemsAfterExtend();
                // 如果布线过程中拉伸了Canvas，清除原来覆盖再画一遍
                ViewModel.Manager.RemoveLineAlignment();

                // The mode is reset so the next button release does not repeat the position
                // update.
                MouseHandling.Instance.CurrentMouseHandlingMode = MouseHandlingMode.None;
            }
            else if (MouseHandling.Instance.CurrentMouseHandlingMode == MouseHandlingMode.CreatingRoute)
            {
                // Releasing the button during route creation removes the routes drawn as previews.
                ViewModel.Manager.RemoveVisualRoutes();

                MouseHandling.Instance.CurrentMouseHandlingMode = MouseHandlingMode.None;
            }

            // The cursor is set back on every left button release, whatever the mouse mode was.
            MouseCursorHandling.Instance.CurrentCursorState = CursorState.Normal;
        }

        private void overviewCanvas_MouseDown(object sender, MouseButtonEventArgs e)
        {
            Point p = e.GetPosition(overviewCanvas);
            // Centers the thumb on the click point and clamps it to [0, extent - thumb size].
            // Example: thumb width 200 and extent 1000; a click at X 50 gives -50, which becomes
            // 0; a click at X 950 gives 850, which becomes 800.
            double left = Math.Max(0.0, Math.Min(ViewModel.ExtentWidth - overviewZoomRectThumb.Width, p.X - overviewZoomRectThumb.Width / 2.0));
            double top = Math.Max(0.0, Math.Min(ViewModel.ExtentHeight - overviewZoomRectThumb.Height, p.Y - overviewZoomRectThumb.Height / 2.0));

            Canvas.SetLeft(overviewZoomRectThumb, left);
            Canvas.SetTop(overviewZoomRectThumb, top);
        }

    }
}
