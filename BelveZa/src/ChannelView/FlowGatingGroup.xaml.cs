/*
 * Code-behind for a flow gating group control that relays user input to its view model and holds
 * no state of its own. Mouse events on the border, the right-side connector and the channel icon
 * go to the view model taken from DataContext. A left press on a selected item hands this control
 * to the shared FlowUC.dragMgr to start a canvas drag, and switches the global cursor state to
 * start routing. The drag-over, drop and drag-leave handlers do anything only when
 * CheckSourceOrTargetIsGroup accepts the drag manager's selected control paired with this one.
 */
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows;
using BelveZa.Container;
using BelveZa.View;

namespace BelveZa.ChannelView
{
    /// <summary>
    /// Interaction logic for FlowGatingGroup.xaml
    /// </summary>
    public partial class FlowGatingGroup : UserControl
    {
        public FlowGatingGroup()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The as-cast yields null when DataContext is unset or is not a FlowGatingGroupVM. Only
        /// the leave handlers check for that before calling through it.
        /// </summary>
        private ChannelViewModel.FlowGatingGroupVM ViewModel
        {
            get { return DataContext as ChannelViewModel.FlowGatingGroupVM; }
        }

        /// <summary>
        /// To handle MouseClick on right line of the UC
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void InConnect_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            ViewModel.RightConnector_MouseLeftButtonDown(sender, e);
        }

        private void InConnect_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            ViewModel.RightConnector_MouseLeftButtonUp(sender, e);
        }

        /// <summary>
        /// The order matters: the view model handles the channel press before
        /// UserControl_MouseLeftButtonDown reads IsSelected and possibly starts a drag with this
        /// control as sender.
        /// </summary>
        private void Border_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            ViewModel.Channel_MouseLeftButtonDown(sender, e);
            UserControl_MouseLeftButtonDown(this, e);
        }

        private void Border_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            ViewModel.Channel_MouseLeftButtonUp(sender, e);
        }

        private void Border_MouseRightButtonUp(object sender, MouseButtonEventArgs e)
        {
            ViewModel.Channel_MouseRightButtonUp(sender, e);
        }

        /// <summary>
        /// Moves with no left button held are ignored, so hovering never drives the view model's
        /// move handling.
        /// </summary>
        private void Border_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.LeftButton == MouseButtonState.Pressed)
            {
                ViewModel.Channel_MouseMove(sender, e);
            }
        }

        private void Border_MouseEnter(object sender, MouseEventArgs e)
        {
            ViewModel.Channel_MouseEnter(sender, e);
        }

        private void Border_MouseLeave(object sender, MouseEventArgs e)
        {
            if (ViewModel != null)
                ViewModel.Channel_MouseLeave(sender, e);
        }

        private void InConnect_MouseEnter(object sender, MouseEventArgs e)
        {
            ViewModel.InConnector_MouseEnter(sender, e);
        }

        private void InConnect_MouseLeave(object sender, MouseEventArgs e)
        {
            if (ViewModel != null)
                ViewModel.Connector_MouseLeave(sender, e);
        }

        private void ChannelIcon_MouseEnter(object sender, MouseEventArgs e)
        {
            ViewModel.ChannelIcon_MouseEnter(sender, e);
        }

        private void ChannelIcon_MouseLeave(object sender, MouseEventArgs e)
        {
            if (ViewModel != null)
                ViewModel.ChannelIcon_MouseLeave(sender, e);
        }

        private void ChannelIcon_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            ViewModel.ChannelIcon_MouseLeftButtonDown(sender, e);
        }

        private void ChannelIcon_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            ViewModel.ChannelIcon_MouseLeftButtonUp(sender, e);
        }

        /// <summary>
        /// Unselected items never start a drag. Assigning SelectedControlChannel before the
        /// manager's press handler ties the drag that follows to this control.
        /// </summary>
        private void UserControl_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (!ViewModel.IsSelected)
                return;

            FlowUC.dragMgr.SelectedControlChannel = this;
            FlowUC.dragMgr.CustomCanvas_PreviewMouseLeftButtonDown(sender, e);
            Manager.MouseCursorHandling.Instance.CurrentCursorState = Enumerations.CursorState.StartRoutingCreatingMemberShip;
        }

        /// <summary>
        /// Only forwards to the drag manager while the left button is still pressed.
        /// </summary>
        private void UserControl_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.LeftButton == MouseButtonState.Pressed)
            {
                FlowUC.dragMgr.CustomCanvas_PreviewMouseMove(sender, e);
            }
        }
        /// <summary>
        /// Ends at once if the group check fails. Otherwise the sender accepts drops, the view
        /// model handles the drag-over, and the effect is reported as a move.
        /// </summary>
        private void Border_DragOver(object sender, DragEventArgs e)
        {
            if (!CustomCanvasDragDropManager<ViewModel.SimpleViewModelBase>.CheckSourceOrTargetIsGroup(CustomCanvasDragDropManager<ViewModel.SimpleViewModelBase>.Instance.SelectedControlChannel as UserControl, this))
                return;

            (sender as UIElement).AllowDrop = true;
            ViewModel.Object_DragOver(sender, e);
            e.Effects = DragDropEffects.Move;
        }

        private void Border_Drop(object sender, DragEventArgs e)
        {
            if (!CustomCanvasDragDropManager<ViewModel.SimpleViewModelBase>.CheckSourceOrTargetIsGroup(CustomCanvasDragDropManager<ViewModel.SimpleViewModelBase>.Instance.SelectedControlChannel as UserControl, this))
                return;

            // Building a left-button event with timestamp 0 lets the drop reuse the view model's
            // normal button-release path.
            MouseButtonEventArgs m = new MouseButtonEventArgs(Mouse.PrimaryDevice, 0, MouseButton.Left);
            ViewModel.Channel_MouseLeftButtonUp(sender, m);
            // Setting Handled keeps the drop from reaching handlers further along the route that
            // don't register for handled events.
            e.Handled = true;
        }

        /// <summary>
        /// Passes the leave to the view model only when the same group check used by drag-over and
        /// drop succeeds.
        /// </summary>
        private void Border_DragLeave(object sender, DragEventArgs e)
        {
            if (!CustomCanvasDragDropManager<ViewModel.SimpleViewModelBase>.CheckSourceOrTargetIsGroup(CustomCanvasDragDropManager<ViewModel.SimpleViewModelBase>.Instance.SelectedControlChannel as UserControl, this))
                return;

            ViewModel.Channel_DragLeave(sender, e);
        }
    }
}
