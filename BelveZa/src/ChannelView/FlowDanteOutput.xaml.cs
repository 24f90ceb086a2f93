/*
 * Code-behind for a WPF user control that forwards mouse and drag events from its border, output
 * connector and channel icon to the FlowDanteOutputVM in its DataContext. A left press on the
 * output connector notifies the view model and sets the shared mouse-handling mode to
 * CreatingRouteFromOutConnector. The connector's release handler reaches the view model only while
 * that mode is not set. A drop on the connector takes the view model of the drag manager's
 * selected control and replays a left release with that view model's _lazyParentVM as the sender.
 * Border press, move and drag handlers follow the same selection gate and group check as the input
 * group control.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using BelveZa.ChannelViewModel;
using BelveZa.Container;
using BelveZa.Enumerations;
using BelveZa.View;
using BelveZa.ViewModel;

namespace BelveZa.ChannelView
{
    /// <summary>
    ///     FlowDanteOutput.xaml 的交互逻辑
    /// </summary>
    public partial class FlowDanteOutput : UserControl
    {
        public FlowDanteOutput()
        {
            InitializeComponent();
        }

        private FlowDanteOutputVM ViewModel => DataContext as FlowDanteOutputVM;

        private void OutConnect_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            ViewModel.LeftConnector_MouseLeftButtonDown(sender, e);
            // Set after the view model call; while this mode stays in place,
            // OutConnect_MouseLeftButtonUp skips its view model call.
            Manager.MouseHandling.Instance.CurrentMouseHandlingMode2 = MouseHandlingMode.CreatingRouteFromOutConnector;
        }

        private void OutConnect_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // Example: press then release on this connector with nothing resetting the mode in
            // between, and LeftConnector_MouseLeftButtonUp is not called.
            if (Manager.MouseHandling.Instance.CurrentMouseHandlingMode2 != MouseHandlingMode.CreatingRouteFromOutConnector)
            ViewModel.LeftConnector_MouseLeftButtonUp(sender, e);
        }

        private void Border_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            ViewModel.Channel_MouseLeftButtonDown(sender, e);
            // Sends this user control as sender, so the drag manager receives the whole control
            // rather than the border.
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
            {
                ViewModel.Channel_MouseLeave(sender, e);
            }
        }

        private void OutConnect_MouseEnter(object sender, MouseEventArgs e)
        {
            // 鼠标滑过进入
            ViewModel.OutConnector_MouseEnter(sender, e);
        }

        private void OutConnect_MouseLeave(object sender, MouseEventArgs e)
        {
            if (ViewModel != null)
            {
                ViewModel.Connector_MouseLeave(sender, e);
            }
        }

        private void ChannelIcon_MouseEnter(object sender, MouseEventArgs e)
        {
            // 鼠标滑过进入
            ViewModel.ChannelIcon_MouseEnter(sender, e);
        }

        private void ChannelIcon_MouseLeave(object sender, MouseEventArgs e)
        {
            if (ViewModel != null)
            {
                ViewModel.ChannelIcon_MouseLeave(sender, e);
            }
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
        /// Unlike the border handlers there is no group check: every drag over the connector is
        /// accepted.
        /// </summary>
        private void OutConnect_DragOver(object sender, DragEventArgs e)
        {
            (sender as UIElement).AllowDrop = true;
            ViewModel.OutConnector_DragOver(sender, e);
            e.Effects = DragDropEffects.Move;
            // Handled stops this DragOver from routing on to ancestor elements.
            e.Handled = true;
        }

        private void OutConnect_Drop(object sender, DragEventArgs e)
        {
            // Synthetic left-button release: primary mouse device, timestamp 0.
            var mouseArgs = new MouseButtonEventArgs(Mouse.PrimaryDevice, 0, MouseButton.Left);
            // Requires the drag manager to hold a control whose DataContext is a FlowChannelVM;
            // any other source is ignored here.
            var sourceVM = (CustomCanvasDragDropManager<SimpleViewModelBase>.Instance.SelectedControlChannel as UserControl)?.DataContext as FlowChannelVM;
            if (sourceVM != null)
                OutConnect_MouseLeftButtonUp(sourceVM._lazyParentVM,
                    mouseArgs);
            // Set even when no source view model was found, so the drop never routes further
            // either way.
            e.Handled = true;
        }

        private void OutConnect_DragLeave(object sender, DragEventArgs e)
        {
            // No group check here, matching the connector drag-over.
            ViewModel.Channel_DragLeave(sender, e);
        }

        private void UserControl_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // An unselected view model returns before the shared drag manager is changed.
            if (ViewModel.IsSelected == false) return;
            //上下级关系
            FlowUC.dragMgr.SelectedControlChannel = this;
            FlowUC.dragMgr.CustomCanvas_PreviewMouseLeftButtonDown(sender, e);
            // Cursor state moves to StartRoutingCreatingMemberShip once the manager has taken this
            // control as the drag source.
            Manager.MouseCursorHandling.Instance.CurrentCursorState = Enumerations.CursorState.StartRoutingCreatingMemberShip;
        }

        private void UserControl_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.LeftButton == MouseButtonState.Pressed)
            {
                // Drag manager moves are passed on only while the left button is down.
                FlowUC.dragMgr.CustomCanvas_PreviewMouseMove(sender, e);
            }
        }

        private void Border_DragOver(object sender, DragEventArgs e)
        {
            // Both the manager's selected control and this control go to
            // CheckSourceOrTargetIsGroup; when it returns false nothing else happens.
            if (
                !CustomCanvasDragDropManager<SimpleViewModelBase>.CheckSourceOrTargetIsGroup(
                    CustomCanvasDragDropManager<SimpleViewModelBase>.Instance.SelectedControlChannel as UserControl, this))
                return;
            (sender as UIElement).AllowDrop = true;
            ViewModel.Object_DragOver(sender, e);
            // Effects is set only after the view model has seen the drag-over.
            e.Effects = DragDropEffects.Move;
        }

        private void Border_Drop(object sender, DragEventArgs e)
        {
            if (
                !CustomCanvasDragDropManager<SimpleViewModelBase>.CheckSourceOrTargetIsGroup(
                    CustomCanvasDragDropManager<SimpleViewModelBase>.Instance.SelectedControlChannel as UserControl, this))
                return;
            var mouseArgs = new MouseButtonEventArgs(Mouse.PrimaryDevice, 0, MouseButton.Left);
            // The drop is handed to the view model's release handler with the synthetic arguments
            // built just above.
            ViewModel.Channel_MouseLeftButtonUp(sender, mouseArgs);
            e.Handled = true;
        }

        private void Border_DragLeave(object sender, DragEventArgs e)
        {
            if (
                !CustomCanvasDragDropManager<SimpleViewModelBase>.CheckSourceOrTargetIsGroup(
                    CustomCanvasDragDropManager<SimpleViewModelBase>.Instance.SelectedControlChannel as UserControl, this))
                return;
            // Reached only when the group check passes, as with drag-over and drop.
            ViewModel.Channel_DragLeave(sender, e);
        }
    }
}
