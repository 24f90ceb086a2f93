/*
 * Code-behind for a flow output group control that keeps no state of its own. Each mouse handler
 * on the border, the left-side connector and the channel icon passes the event to the view model
 * read from DataContext. A left press on a selected item also starts a canvas drag through the
 * shared FlowUC.dragMgr and sets the global cursor state to start routing. Drag-over, drop and
 * drag-leave act only when CheckSourceOrTargetIsGroup accepts the drag manager's selected control
 * together with this control.
 */
using BelveZa.Container;
using BelveZa.View;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace BelveZa.ChannelView
{
    /// <summary>
    /// Interaction logic for FlowDanteOutputGroup.xaml
    /// </summary>
    public partial class FlowDanteOutputGroup : UserControl
    {
        public FlowDanteOutputGroup()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Reads DataContext with an as-cast, so this is null while the context is unset or of
        /// another type. The leave handlers test for that before forwarding.
        /// </summary>
        private ChannelViewModel.FlowDanteOutputGroupVM ViewModel
        {
            get { return DataContext as ChannelViewModel.FlowDanteOutputGroupVM; }
        }

        /// <summary>
        /// To handle MouseClick on left line of the UC
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OutConnect_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            ViewModel.LeftConnector_MouseLeftButtonDown(sender, e);
        }

        private void OutConnect_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            ViewModel.LeftConnector_MouseLeftButtonUp(sender, e);
        }

        /// <summary>
        /// The view model's channel handler runs first. Only after it has run is IsSelected checked
        /// in UserControl_MouseLeftButtonDown, which gets this control as sender rather than the
        /// border.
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
        /// Forwards only while the left button is held, so plain hovering over the border never
        /// reaches the view model's move logic.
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

        private void OutConnect_MouseEnter(object sender, MouseEventArgs e)
        {
            ViewModel.OutConnector_MouseEnter(sender, e);
        }

        private void OutConnect_MouseLeave(object sender, MouseEventArgs e)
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
        /// Does nothing unless the item is selected. SelectedControlChannel is set before the drag
        /// manager's press handler runs, so the press is tied to this control.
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
        /// Keeps a canvas drag that began with a press moving, but only while the left button stays
        /// down.
        /// </summary>
        private void UserControl_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.LeftButton == MouseButtonState.Pressed)
            {
                FlowUC.dragMgr.CustomCanvas_PreviewMouseMove(sender, e);
            }
        }

        /// <summary>
        /// Returns without touching the event unless the group check passes. Otherwise it enables
        /// dropping on the sender, lets the view model react and reports a move effect.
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

            // A synthetic left-button event with timestamp 0 lets the drop finish through the view
            // model's ordinary button-release handler.
            MouseButtonEventArgs m = new MouseButtonEventArgs(Mouse.PrimaryDevice, 0, MouseButton.Left);
            ViewModel.Channel_MouseLeftButtonUp(sender, m);
            // Marking the drop handled stops handlers further along the route that don't ask for
            // handled events.
            e.Handled = true;
        }

        /// <summary>
        /// Under the same group check as drag-over, passes the leave to the view model.
        /// </summary>
        private void Border_DragLeave(object sender, DragEventArgs e)
        {
            if (!CustomCanvasDragDropManager<ViewModel.SimpleViewModelBase>.CheckSourceOrTargetIsGroup(CustomCanvasDragDropManager<ViewModel.SimpleViewModelBase>.Instance.SelectedControlChannel as UserControl, this))
                return;

            ViewModel.Channel_DragLeave(sender, e);
        }
    }
}
