/*
 * Forwards mouse and drag events from a microphone group control's XAML elements to its
 * FlowStandardMicGroupVM data context, and shares the drag state held by FlowUC.dragMgr. A left
 * press on the border runs the view model handler, then makes this control the drag manager's
 * SelectedControlChannel and sets the cursor state. Border drops that pass
 * CheckSourceOrTargetIsGroup are replayed as a left-button release on the in connector, with the
 * dragged channel view model's _lazyParentVM as sender. The in connector handlers forward directly
 * to the view model and leave MouseHandling's mode untouched.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Animation;
using DanteControllerFlow.ChannelViewModel;
using DanteControllerFlow.Container;
using DanteControllerFlow.Enumerations;
using DanteControllerFlow.Manager;
using DanteControllerFlow.View;
using System.Windows.Input;
using DanteControllerFlow.Manager;

namespace DanteControllerFlow.ChannelView
{
    /// <summary>
    /// Interaction logic for FlowStandardMicGroup.xaml
    /// </summary>
    public partial class FlowStandardMicGroup : UserControl
    {
        public FlowStandardMicGroup()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Cast on every access; null when DataContext is not a FlowStandardMicGroupVM.
        /// </summary>
        FlowStandardMicGroupVM ViewModel
        {
            get
            {
                return this.DataContext as FlowStandardMicGroupVM;
            }
        }

        private void InConnect_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            ViewModel.RightConnector_MouseLeftButtonDown(sender, e);
        }

        private void InConnect_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // Every release is forwarded, including replays from Border_Drop, because no
            // mouse-mode check happens here.
            ViewModel.RightConnector_MouseLeftButtonUp(sender, e);
        }

        private void Border_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            ViewModel.Channel_MouseLeftButtonDown(sender, e);
            // Passing this makes the whole group control the drag source recorded by
            // UserControl_MouseLeftButtonDown.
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
            // Moves without the left button held never reach the view model.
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

        private void InConnect_MouseEnter(object sender, MouseEventArgs e)
        {
            ViewModel.InConnector_MouseEnter(sender, e);
        }

        private void InConnect_MouseLeave(object sender, MouseEventArgs e)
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

        private void UserControl_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Border_Drop and the drag guards below read SelectedControlChannel to know what is
            // being dragged, so it is set before the drag manager sees the press.
            FlowUC.dragMgr.SelectedControlChannel = this;
            FlowUC.dragMgr.CustomCanvas_PreviewMouseLeftButtonDown(sender, e);
            MouseCursorHandling.Instance.CurrentCursorState = CursorState.StartRoutingCreatingMemberShip;
        }

        private void UserControl_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.LeftButton == MouseButtonState.Pressed)
            {
                FlowUC.dragMgr.CustomCanvas_PreviewMouseMove(sender, e);
            }
        }

        private void Border_DragOver(object sender, DragEventArgs e)
        {
            // When the check on the dragged control and this group fails, drops are not enabled
            // and the effect is left as it was; this handler never marks the event handled.
            if (!CustomCanvasDragDropManager<DanteControllerFlow.ViewModel.SimpleViewModelBase>.CheckSourceOrTargetIsGroup(CustomCanvasDragDropManager<DanteControllerFlow.ViewModel.SimpleViewModelBase>.Instance.SelectedControlChannel as UserControl, this))
            {
                return;
            }
            (sender as UIElement).AllowDrop = true;
            MouseButtonEventArgs m = new MouseButtonEventArgs(Mouse.PrimaryDevice, 0, MouseButton.Left);
            ViewModel.Object_DragOver(sender, e);
            e.Effects = DragDropEffects.Move;
        }

        private void Border_Drop(object sender, DragEventArgs e)
        {
            if (!CustomCanvasDragDropManager<DanteControllerFlow.ViewModel.SimpleViewModelBase>.CheckSourceOrTargetIsGroup(CustomCanvasDragDropManager<DanteControllerFlow.ViewModel.SimpleViewModelBase>.Instance.SelectedControlChannel as UserControl, this))
            {
                return;
            }
            MouseButtonEventArgs m = new MouseButtonEventArgs(Mouse.PrimaryDevice, 0, MouseButton.Left);
            // The drop becomes a release on InConnect_MouseLeftButtonUp with the dragged control's
            // FlowChannelVM _lazyParentVM as sender, and is then marked handled.
            InConnect_MouseLeftButtonUp(((CustomCanvasDragDropManager<DanteControllerFlow.ViewModel.SimpleViewModelBase>.Instance.SelectedControlChannel as UserControl).DataContext as ChannelViewModel.FlowChannelVM)._lazyParentVM, m);
            e.Handled = true;

        }

        private void Border_DragLeave(object sender, DragEventArgs e)
        {
            // The view model hears about the leave only for drags passing the same check as
            // drag-over and drop.
            if (!CustomCanvasDragDropManager<DanteControllerFlow.ViewModel.SimpleViewModelBase>.CheckSourceOrTargetIsGroup(CustomCanvasDragDropManager<DanteControllerFlow.ViewModel.SimpleViewModelBase>.Instance.SelectedControlChannel as UserControl, this))
            {
                return;
            }
            ViewModel.Channel_DragLeave(sender, e);
        }
    }
}
