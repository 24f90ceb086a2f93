/*
 * Forwards the mouse and drag events of a grouped output channel control's out connector, border
 * and channel icon to the FlowNormalOutputGroupExVM in its DataContext. A left press on the border
 * goes to the view model first. If the view model then reports IsSelected, the control registers
 * itself with the flow canvas drag manager as SelectedControlChannel and starts a drag there.
 * Moves with the left button held feed that drag manager. Border drag-over, drop and drag-leave
 * act only when the drag manager's group check passes for the dragged control and this one.
 */
namespace BelveZa.ChannelView
{
    /// <summary>
    /// Interaction logic for FlowNormalOutputGroupEx.xaml
    /// </summary>
    public partial class FlowNormalOutputGroupEx
    {
        public FlowNormalOutputGroupEx()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Null when DataContext is unset or of another type; only the mouse-leave handlers guard
        /// against that.
        /// </summary>
        private ChannelViewModel.FlowNormalOutputGroupExVM ViewModel
        {
            get { return this.DataContext as ChannelViewModel.FlowNormalOutputGroupExVM; }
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
            // Running the view model's press handler first lets UserControl_MouseLeftButtonDown
            // read the selection state it produces; this control is passed as the sender.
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
            // Hover movement with the left button up never reaches the view model.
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
        private void UserControl_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // A press on an unselected group channel stops here, so no drag starts.
            if (!this.ViewModel.IsSelected)
                return;
            // Must precede the drag manager's press handler, and the border drag handlers later
            // read it back as the dragged control.
            View.FlowUC.dragMgr.SelectedControlChannel = this;
            View.FlowUC.dragMgr.CustomCanvas_PreviewMouseLeftButtonDown(sender, e);
            // Switches the shared cursor state to the routing-drag state; nothing in this control
            // resets it.
            Manager.MouseCursorHandling.Instance.CurrentCursorState = Enumerations.CursorState.StartRoutingCreatingMemberShip;

        }

        private void UserControl_MouseMove(object sender, System.Windows.Input.MouseEventArgs e)
        {
            if (e.LeftButton == System.Windows.Input.MouseButtonState.Pressed)
            {
                // Only moves with the left button held advance the drag manager.
                View.FlowUC.dragMgr.CustomCanvas_PreviewMouseMove(sender, e);
            }
        }

        #region Border
        private void Border_DragOver(object sender, System.Windows.DragEventArgs e)
        {
            // When CheckSourceOrTargetIsGroup returns false for the dragged control and this
            // control, the event is ignored and left unhandled.
            if (!Container.CustomCanvasDragDropManager<ViewModel.SimpleViewModelBase>.CheckSourceOrTargetIsGroup(
               Container.CustomCanvasDragDropManager<ViewModel.SimpleViewModelBase>.Instance.SelectedControlChannel as System.Windows.Controls.UserControl, this))
            { return; }

            (sender as System.Windows.UIElement).AllowDrop = true;
            System.Windows.Input.MouseButtonEventArgs args = new System.Windows.Input.MouseButtonEventArgs(System.Windows.Input.Mouse.PrimaryDevice, 0, System.Windows.Input.MouseButton.Left);
            // The view model sees the drag first; Effects is then forced to Move, and Handled
            // stays unset so ancestors still receive the event.
            this.ViewModel.Object_DragOver(sender, e);
            e.Effects = System.Windows.DragDropEffects.Move;
        }
        private void Border_Drop(object sender, System.Windows.DragEventArgs e)
        {
            if (!Container.CustomCanvasDragDropManager<ViewModel.SimpleViewModelBase>.CheckSourceOrTargetIsGroup(
              Container.CustomCanvasDragDropManager<ViewModel.SimpleViewModelBase>.Instance.SelectedControlChannel as System.Windows.Controls.UserControl, this))
            { return; }

            System.Windows.Input.MouseButtonEventArgs args = new System.Windows.Input.MouseButtonEventArgs(System.Windows.Input.Mouse.PrimaryDevice, 0, System.Windows.Input.MouseButton.Left);
            // The drop is reported as a left-button release on the channel, using synthesized
            // left-button arguments on the primary mouse device with timestamp 0 instead of the
            // drag arguments.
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
