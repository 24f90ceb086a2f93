/*
 * Forwards the mouse and drag events raised by an output channel control's out connector, border
 * and channel icon to the FlowNormalOutputExVM held in its DataContext, and ties the control to
 * the flow canvas drag manager. A left press on the border goes to the view model first. If the
 * view model then reports IsSelected, the control registers itself as the drag manager's
 * SelectedControlChannel, starts the drag there and switches the cursor state. Later moves with
 * the left button held feed the same drag manager. Drag-over, drop and drag-leave on the border or
 * out connector read SelectedControlChannel back to decide what to do.
 */
namespace BelveZa.ChannelView
{
    /// <summary>
    /// Interaction logic for FlowNormalOutputEx.xaml
    /// </summary>
    public partial class FlowNormalOutputEx
    {
        public FlowNormalOutputEx()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Yields null when DataContext is unset or is not a FlowNormalOutputExVM; the three
        /// mouse-leave handlers test for null before calling through it.
        /// </summary>
        private ChannelViewModel.FlowNormalOutputExVM ViewModel
        {
            get { return this.DataContext as ChannelViewModel.FlowNormalOutputExVM; }
        }
        #region Out Connector
        private void OutConnect_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            this.ViewModel.LeftConnector_MouseLeftButtonDown(sender, e);
        }

        private void OutConnect_MouseLeftButtonUp(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            this.ViewModel.LeftConnector_MouseLeftButtonUp(sender, e);
        }
        #endregion
        #region Channel
        private void Border_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            this.ViewModel.Channel_MouseLeftButtonDown(sender, e);
            // The view model handles the press before the drag check, so the IsSelected test in
            // UserControl_MouseLeftButtonDown sees whatever selection state
            // Channel_MouseLeftButtonDown leaves behind; this control, not the border, is passed
            // as sender.
            UserControl_MouseLeftButtonDown(this, e);
        }

        private void Border_MouseLeftButtonUp(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            this.ViewModel.Channel_MouseLeftButtonUp(sender, e);
        }

        private void Border_MouseRightButtonUp(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            this.ViewModel.Channel_MouseRightButtonUp(sender, e);
        }

        private void Border_MouseMove(object sender, System.Windows.Input.MouseEventArgs e)
        {
            // Only moves made while the left button is held reach the view model; hover movement
            // with the button up is ignored here.
            if (e.LeftButton == System.Windows.Input.MouseButtonState.Pressed)
            {
                this.ViewModel.Channel_MouseMove(sender, e);
            }
        }

        private void Border_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            this.ViewModel.Channel_MouseEnter(sender, e);
        }

        private void Border_MouseLeave(object sender, System.Windows.Input.MouseEventArgs e)
        {
            if (this.ViewModel != null)
                this.ViewModel.Channel_MouseLeave(sender, e);
        }
        #endregion
        #region Connector
        private void OutConnect_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            this.ViewModel.OutConnector_MouseEnter(sender, e);
        }

        private void OutConnect_MouseLeave(object sender, System.Windows.Input.MouseEventArgs e)
        {
            if (this.ViewModel != null)
                this.ViewModel.Connector_MouseLeave(sender, e);
        }
        #endregion Connector
        #region ChannelIcon
        private void ChannelIcon_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            this.ViewModel.ChannelIcon_MouseEnter(sender, e);
        }

        private void ChannelIcon_MouseLeave(object sender, System.Windows.Input.MouseEventArgs e)
        {
            if (this.ViewModel != null)
                this.ViewModel.ChannelIcon_MouseLeave(sender, e);
        }

        private void ChannelIcon_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            this.ViewModel.ChannelIcon_MouseLeftButtonDown(sender, e);
        }

        private void ChannelIcon_MouseLeftButtonUp(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            this.ViewModel.ChannelIcon_MouseLeftButtonUp(sender, e);
        }
        #endregion

        #region MouseMappingWithDragDropAdorner
        private void OutConnect_DragOver(object sender, System.Windows.DragEventArgs e)
        {
            (sender as System.Windows.UIElement).AllowDrop = true;
            System.Windows.Input.MouseButtonEventArgs args = new System.Windows.Input.MouseButtonEventArgs(System.Windows.Input.Mouse.PrimaryDevice, 0, System.Windows.Input.MouseButton.Left);
            // The view model sees the drag before Effects is forced to Move and the event is
            // marked handled, so any Effects it sets are replaced and ancestor elements do not
            // receive this DragOver.
            this.ViewModel.OutConnector_DragOver(sender, e);
            e.Effects = System.Windows.DragDropEffects.Move;
            e.Handled = true;
        }
        private void OutConnect_Drop(object sender, System.Windows.DragEventArgs e)
        {
            System.Windows.Input.MouseButtonEventArgs args = new System.Windows.Input.MouseButtonEventArgs(System.Windows.Input.Mouse.PrimaryDevice, 0, System.Windows.Input.MouseButton.Left);
            // A drop on the out connector becomes a left-button release on it. The sender is the
            // _lazyParentVM of the dragged control, taken from the drag manager's
            // SelectedControlChannel, whose DataContext must be a FlowChannelVM; otherwise the
            // cast chain yields null and the member access throws. The arguments are a synthesized
            // left-button event on the primary mouse device with timestamp 0.
            this.OutConnect_MouseLeftButtonUp((((Container.CustomCanvasDragDropManager<ViewModel.SimpleViewModelBase>.Instance.SelectedControlChannel as System.Windows.Controls.UserControl).DataContext) as ChannelViewModel.FlowChannelVM)._lazyParentVM, args);
            e.Handled = true;
        }
        private void OutConnect_DragLeave(object sender, System.Windows.DragEventArgs e)
        {
            this.ViewModel.Channel_DragLeave(sender, e);
        }

        private void UserControl_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // Unselected channels never start a drag, so a press on an unselected channel only
            // reaches the view model.
            if (!this.ViewModel.IsSelected)
                return;
            // SelectedControlChannel must be set before the drag manager's press handler runs; the
            // drag-over, drop and drag-leave handlers read it back later to identify the dragged
            // control.
            View.FlowUC.dragMgr.SelectedControlChannel = this;
            View.FlowUC.dragMgr.CustomCanvas_PreviewMouseLeftButtonDown(sender, e);
            // Marks the cursor as starting a routing drag, which lasts until other code changes
            // CurrentCursorState.
            Manager.MouseCursorHandling.Instance.CurrentCursorState = Enumerations.CursorState.StartRoutingCreatingMemberShip;

        }

        private void UserControl_MouseMove(object sender, System.Windows.Input.MouseEventArgs e)
        {
            if (e.LeftButton == System.Windows.Input.MouseButtonState.Pressed)
            {
                // Moves go to the drag manager only while the left button is held, so hovering
                // does not advance a drag.
                View.FlowUC.dragMgr.CustomCanvas_PreviewMouseMove(sender, e);
            }
        }

        #region Border
        private void Border_DragOver(object sender, System.Windows.DragEventArgs e)
        {
            // Border drag events are acted on only when CheckSourceOrTargetIsGroup, given the
            // dragged control and this control, returns true; otherwise they return early and stay
            // unhandled.
            if (!Container.CustomCanvasDragDropManager<ViewModel.SimpleViewModelBase>.CheckSourceOrTargetIsGroup(
               Container.CustomCanvasDragDropManager<ViewModel.SimpleViewModelBase>.Instance.SelectedControlChannel as System.Windows.Controls.UserControl, this))
            { return; }

            (sender as System.Windows.UIElement).AllowDrop = true;
            System.Windows.Input.MouseButtonEventArgs args = new System.Windows.Input.MouseButtonEventArgs(System.Windows.Input.Mouse.PrimaryDevice, 0, System.Windows.Input.MouseButton.Left);
            // Unlike the connector's DragOver, this one leaves Handled unset, so the event keeps
            // routing to ancestors after Effects is set to Move.
            this.ViewModel.Object_DragOver(sender, e);
            e.Effects = System.Windows.DragDropEffects.Move;
        }
        private void Border_Drop(object sender, System.Windows.DragEventArgs e)
        {
            if (!Container.CustomCanvasDragDropManager<ViewModel.SimpleViewModelBase>.CheckSourceOrTargetIsGroup(
              Container.CustomCanvasDragDropManager<ViewModel.SimpleViewModelBase>.Instance.SelectedControlChannel as System.Windows.Controls.UserControl, this))
            { return; }

            System.Windows.Input.MouseButtonEventArgs args = new System.Windows.Input.MouseButtonEventArgs(System.Windows.Input.Mouse.PrimaryDevice, 0, System.Windows.Input.MouseButton.Left);
            // A drop on the border is handled as a left-button release on the channel; synthesized
            // left-button arguments replace the drag arguments, which the view model's release
            // handler cannot take.
            this.ViewModel.Channel_MouseLeftButtonUp(sender, args);
            e.Handled = true;
        }
        private void Border_DragLeave(object sender, System.Windows.DragEventArgs e)
        {
            if (!Container.CustomCanvasDragDropManager<ViewModel.SimpleViewModelBase>.CheckSourceOrTargetIsGroup(
              Container.CustomCanvasDragDropManager<ViewModel.SimpleViewModelBase>.Instance.SelectedControlChannel as System.Windows.Controls.UserControl, this))
            { return; }

            this.ViewModel.Channel_DragLeave(sender, e);
        }
        #endregion
        #endregion
    }
}
