/*
 * Code-behind for a transmit channel view on the flow canvas. It passes mouse and drag-drop events
 * from its border, out connector and icon to a FlowVoipTransmitVM taken from DataContext. A press
 * stores the control as the selected channel on the shared FlowUC drag manager and changes the
 * global cursor state. Mouse moves reach the drag manager and the view model only while the left
 * button is held. Drops on the out connector or the border are replayed as a synthetic left-button
 * release, so a drop and a real release share the OutConnect_MouseLeftButtonUp path and its
 * MouseHandling mode check.
 */
using DanteControllerFlow.ChannelViewModel;
using DanteControllerFlow.Container;
using DanteControllerFlow.Enumerations;
using DanteControllerFlow.Manager;
using DanteControllerFlow.View;
using DanteControllerFlow.ViewModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace DanteControllerFlow.ChannelView
{
    public partial class FlowVoipTransmit : UserControl
    {
        public FlowVoipTransmit()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Every handler below dereferences this, and it is null when DataContext is not a
        /// FlowVoipTransmitVM, so the control must be bound to that type before input arrives.
        /// </summary>
        private FlowVoipTransmitVM ViewModel => DataContext as FlowVoipTransmitVM;

        private void UserControl_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // The selection is stored before the drag manager receives the press, so this control
            // is already SelectedControlChannel when that call runs; the drop handlers of target
            // controls read a selection back through CustomCanvasDragDropManager Instance.
            FlowUC.dragMgr.SelectedControlChannel = this;

            FlowUC.dragMgr.CustomCanvas_PreviewMouseLeftButtonDown(sender, e);

            MouseCursorHandling.Instance.CurrentCursorState = CursorState.StartRoutingCreatingMemberShip;
        }

        private void UserControl_MouseMove(object sender, MouseEventArgs e)
        {
            // Forwards only while the left button is held, so plain hovering never reaches the
            // drag manager.
            if (e.LeftButton == MouseButtonState.Pressed)
            {
                FlowUC.dragMgr.CustomCanvas_PreviewMouseMove(sender, e);
            }
        }

        private void OutConnect_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            ViewModel.LeftConnector_MouseLeftButtonDown(sender,e);
            // This is set after the view model call, and OutConnect_MouseLeftButtonUp checks for
            // it, so the release that follows a press on this out connector is not forwarded.
            MouseHandling.Instance.CurrentMouseHandlingMode2 = MouseHandlingMode.CreatingRouteFromOutConnector;
        }

        private void OutConnect_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // Forwards only when the mode is not CreatingRouteFromOutConnector: a press here sets
            // that mode and the matching release skips the view model, while a drop replayed here
            // is forwarded only if the mode has changed since.
            if (MouseHandling.Instance.CurrentMouseHandlingMode2 != MouseHandlingMode.CreatingRouteFromOutConnector)
            {
                ViewModel.LeftConnector_MouseLeftButtonUp(sender,e);
            }
        }

        private void Border_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            ViewModel.Channel_MouseLeftButtonDown(sender, e);
            // Passing this as sender means a press on the border also selects the whole control
            // and starts the drag manager's press handling, after the view model has seen the
            // event.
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

        private void Border_MouseMove(object sender , MouseEventArgs e)
        {
            // Uses the same left-button gate as UserControl_MouseMove, but for the view model's
            // channel move handling.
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
            ViewModel.Channel_MouseLeave(sender, e);
        }
        private void OutConnect_MouseEnter(object sender, MouseEventArgs e)
        {
            ViewModel.OutConnector_MouseEnter(sender,e);
        }

        private void OutConnect_MouseLeave(object sender, MouseEventArgs e)
        {
            ViewModel.Connector_MouseLeave(sender, e);
        }


        private void ChannelIcon_MouseEnter(object sender, MouseEventArgs e)
        {
            ViewModel.ChannelIcon_MouseEnter(sender, e);
        }

        private void ChannelIcon_MouseLeave(object sender, MouseEventArgs e)
        {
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

        private void OutConnect_DragOver(object sender, DragEventArgs e)
        {
            (sender as UIElement).AllowDrop = true;
            MouseButtonEventArgs ee = new MouseButtonEventArgs(Mouse.PrimaryDevice, 0, MouseButton.Left);

            ViewModel.OutConnector_DragOver(sender, e);
            // This is set after the view model call, so the effect over the out connector ends as
            // Move whatever OutConnector_DragOver assigned.
            e.Effects = DragDropEffects.Move;
        }


        private void OutConnect_Drop(object sender, DragEventArgs e)
        {
            MouseButtonEventArgs ee = new MouseButtonEventArgs(Mouse.PrimaryDevice, 0, MouseButton.Left);

            // The dragged source is the control that last stored itself as SelectedControlChannel;
            // the as-casts make this null when nothing of that type is selected, and the drop is
            // then left unhandled.
            FlowChannelVM channelVM = (CustomCanvasDragDropManager<SimpleViewModelBase>.Instance.SelectedControlChannel as UserControl)?.DataContext as FlowChannelVM;
            if (channelVM == null)
            {
                return;
            }
            // Replays the drop as a left-button release with timestamp 0 and the source channel's
            // _lazyParentVM as sender, so it reaches the view model by the same path and mode
            // check as a real release.
            OutConnect_MouseLeftButtonUp(channelVM._lazyParentVM, ee);
            e.Handled = true;
        }

        private void OutConnect_DragLeave(object sender, DragEventArgs e)
        {
            ViewModel.Channel_DragLeave(sender, e);
        }

        private void Border_DragOver(object sender, DragEventArgs e)
        {
            // Border drag events are ignored unless CheckSourceOrTargetIsGroup returns true for
            // the selected source and this control; an early return leaves Effects and Handled
            // untouched.
            if (CustomCanvasDragDropManager<SimpleViewModelBase>.CheckSourceOrTargetIsGroup(CustomCanvasDragDropManager<SimpleViewModelBase>.Instance.SelectedControlChannel as UserControl, this) == false)
            {
                return;
            }

            (sender as UIElement).AllowDrop = true;
            MouseButtonEventArgs ee = new MouseButtonEventArgs(Mouse.PrimaryDevice, 0, MouseButton.Left);


            ViewModel.Object_DragOver(sender, e);
            e.Effects = DragDropEffects.Move;
            // Marked handled so this DragOver stops bubbling to ancestor handlers.
            e.Handled = true;
        }

        private void Border_Drop(object sender, DragEventArgs e)
        {
            if (CustomCanvasDragDropManager<SimpleViewModelBase>.CheckSourceOrTargetIsGroup(CustomCanvasDragDropManager<SimpleViewModelBase>.Instance.SelectedControlChannel as UserControl, this) == false)
            {
                return;
            }
            MouseButtonEventArgs ee = new MouseButtonEventArgs(Mouse.PrimaryDevice, 0, MouseButton.Left);

            // The same replay as OutConnect_Drop, reached only after the group check has passed.
            OutConnect_MouseLeftButtonUp(((CustomCanvasDragDropManager<SimpleViewModelBase>.Instance.SelectedControlChannel as UserControl).DataContext as FlowChannelVM)._lazyParentVM, ee);
            e.Handled = true;
        }

        private void Border_DragLeave(object sender, DragEventArgs e)
        {
            if (CustomCanvasDragDropManager<SimpleViewModelBase>.CheckSourceOrTargetIsGroup(CustomCanvasDragDropManager<SimpleViewModelBase>.Instance.SelectedControlChannel as UserControl, this) == false)
            {
                return;
            }
            // Because of the shared group gate, the view model only sees a leave for drags that
            // passed the same check as DragOver.
            ViewModel.Channel_DragLeave(sender, e);
        }
    }
}
