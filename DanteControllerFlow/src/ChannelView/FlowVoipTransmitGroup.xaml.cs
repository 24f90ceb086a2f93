/*
 * Code-behind for a transmit group view that passes mouse and drag-drop events from its border,
 * out connector and icon to a FlowVoipTransmitGroupVM taken from DataContext. Unlike
 * FlowVoipTransmit, a press on the out connector (not on the border) selects this control on the
 * FlowUC drag manager and sets the cursor state. Releases on the out connector reach the view
 * model with no mouse-mode check. Border drops are gated by CheckSourceOrTargetIsGroup and
 * replayed as a synthetic left-button release through OutConnect_MouseLeftButtonUp.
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
    public partial class FlowVoipTransmitGroup : UserControl
    {
        public FlowVoipTransmitGroup()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Handlers dereference this without a check, so DataContext must be a
        /// FlowVoipTransmitGroupVM before input arrives.
        /// </summary>
        private FlowVoipTransmitGroupVM ViewModel => DataContext as FlowVoipTransmitGroupVM;

        private void UserControl_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Stores this group as the selected channel before the drag manager handles the press;
            // OutConnect_MouseLeftButtonDown calls this directly with this as sender.
            FlowUC.dragMgr.SelectedControlChannel = this;
            FlowUC.dragMgr.CustomCanvas_PreviewMouseLeftButtonDown(sender, e);

            MouseCursorHandling.Instance.CurrentCursorState = CursorState.StartRoutingCreatingMemberShip;
        }

        private void UserControl_MouseMove(object sender, MouseEventArgs e)
        {
            // Forwards only while the left button is held, so hovering alone does not reach the
            // drag manager.
            if (e.LeftButton == MouseButtonState.Pressed)
            {
                FlowUC.dragMgr.CustomCanvas_PreviewMouseMove(sender, e);
            }
        }

        private void OutConnect_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            ViewModel.LeftConnector_MouseLeftButtonDown(sender,e);
            // Runs after the view model call, so a press on the out connector also selects the
            // group and starts the drag manager's press handling; no MouseHandling mode is set
            // here.
            UserControl_MouseLeftButtonDown(this, e);
        }

        private void OutConnect_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // Forwarded with no condition, so real releases and drops replayed by Border_Drop both
            // reach the view model.
            ViewModel.LeftConnector_MouseLeftButtonUp(sender, e);
        }

        private void Border_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Only the view model sees border presses; the group is not selected as a drag source
            // from here.
            ViewModel.Channel_MouseLeftButtonDown(sender, e);
        }

        private void Border_MouseRightButtonUp(object sender, MouseButtonEventArgs e)
        {
            ViewModel.Channel_MouseRightButtonUp(sender, e);
        }

        private void Border_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            ViewModel.Channel_MouseLeftButtonUp(sender, e);
        }

        private void Border_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.LeftButton == MouseButtonState.Pressed)
            {
                // The same left-button gate, applied to the view model's channel move handling.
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
            ViewModel.OutConnector_MouseEnter(sender, e);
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

        private void Border_DragOver(object sender, DragEventArgs e)
        {
            // Without a true result from the group check, the event is left as it arrived, with no
            // AllowDrop, Effects or view model call.
            if (CustomCanvasDragDropManager<SimpleViewModelBase>.CheckSourceOrTargetIsGroup(CustomCanvasDragDropManager<SimpleViewModelBase>.Instance.SelectedControlChannel as UserControl, this) == false)
            {
                return;
            }
            (sender as UIElement).AllowDrop = true;
            MouseButtonEventArgs ee = new MouseButtonEventArgs(Mouse.PrimaryDevice, 0, MouseButton.Left);

            ViewModel.Object_DragOver(sender, e);
            // Effects ends as Move after the view model call; Handled stays false, so the event
            // keeps bubbling to ancestors.
            e.Effects = DragDropEffects.Move;
        }

        private void Border_Drop(object sender, DragEventArgs e)
        {
            if (CustomCanvasDragDropManager<SimpleViewModelBase>.CheckSourceOrTargetIsGroup(CustomCanvasDragDropManager<SimpleViewModelBase>.Instance.SelectedControlChannel as UserControl, this) == false)
            {
                return;
            }
            MouseButtonEventArgs ee = new MouseButtonEventArgs(Mouse.PrimaryDevice, 0, MouseButton.Left);

            // Replays the drop as a left-button release with timestamp 0 and the dragged channel's
            // _lazyParentVM as sender, handing it to LeftConnector_MouseLeftButtonUp.
            OutConnect_MouseLeftButtonUp(((CustomCanvasDragDropManager<SimpleViewModelBase>.Instance.SelectedControlChannel as UserControl).DataContext as FlowChannelVM)._lazyParentVM, ee);
            e.Handled = true;
        }

        private void Border_DragLeave(object sender, DragEventArgs e)
        {
            if (CustomCanvasDragDropManager<SimpleViewModelBase>.CheckSourceOrTargetIsGroup(CustomCanvasDragDropManager<SimpleViewModelBase>.Instance.SelectedControlChannel as UserControl, this) == false)
            {
                return;
            }
            // Gated like DragOver and Drop, so the view model sees a leave only for drags that
            // passed the group check.
            ViewModel.Channel_DragLeave(sender, e);
        }
    }
}
