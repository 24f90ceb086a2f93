/*
 * Code-behind for a WPF user control that forwards mouse and drag events from its border, input
 * connector and channel icon to the FlowDanteInputGroupVM found in its DataContext. A left press
 * on the border first notifies the view model, then, if that view model is selected, records this
 * control on the shared FlowUC.dragMgr, starts that manager's canvas drag and sets the cursor
 * state for routing. Border drag-over, drop and drag-leave act only when
 * CheckSourceOrTargetIsGroup accepts the drag manager's selected control together with this
 * control. A drop is replayed to the view model as a synthetic left-button release.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using BelveZa.ChannelViewModel;
using BelveZa.Container;
using BelveZa.View;
using BelveZa.ViewModel;

namespace BelveZa.ChannelView
{
    /// <summary>
    ///     FlowDanteInputGroup.xaml 的交互逻辑
    /// </summary>
    public partial class FlowDanteInputGroup : UserControl
    {
        public FlowDanteInputGroup()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Re-read from DataContext on each access; it is null when DataContext is missing or of
        /// another type, and here only the mouse-leave handlers test for that.
        /// </summary>
        private FlowDanteInputGroupVM ViewModel => DataContext as FlowDanteInputGroupVM;

        private void InConnect_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            ViewModel.RightConnector_MouseLeftButtonDown(sender, e);
        }

        private void InConnect_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            ViewModel.RightConnector_MouseLeftButtonUp(sender, e);
        }

        private void Border_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            ViewModel.Channel_MouseLeftButtonDown(sender, e);
            // Passes this user control as sender, not the inner border, so the drag manager
            // receives the whole control as the drag source.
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
            // Moves without the left button held are dropped here, so plain hovering never reaches
            // the view model's move handling.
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

        private void InConnect_MouseEnter(object sender, MouseEventArgs e)
        {
            // 鼠标滑过进入
            ViewModel.InConnector_MouseEnter(sender, e);
        }

        private void InConnect_MouseLeave(object sender, MouseEventArgs e)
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

        private void UserControl_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // An unselected channel returns before the shared drag manager is touched, so a press
            // on it starts no drag.
            if (ViewModel.IsSelected == false) return;
            //上下级关系
            FlowUC.dragMgr.SelectedControlChannel = this;
            FlowUC.dragMgr.CustomCanvas_PreviewMouseLeftButtonDown(sender, e);
            Manager.MouseCursorHandling.Instance.CurrentCursorState = Enumerations.CursorState.StartRoutingCreatingMemberShip;
        }

        private void UserControl_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.LeftButton == MouseButtonState.Pressed)
            {
                // Same left-button gate as Border_MouseMove, here feeding the drag manager instead
                // of the view model.
                FlowUC.dragMgr.CustomCanvas_PreviewMouseMove(sender, e);
            }
        }

        private void Border_DragOver(object sender, DragEventArgs e)
        {
            // When the check fails, the method returns before AllowDrop and Effects are set and
            // before the view model sees the drag.
            if (
                !CustomCanvasDragDropManager<SimpleViewModelBase>.CheckSourceOrTargetIsGroup(
                    CustomCanvasDragDropManager<SimpleViewModelBase>.Instance.SelectedControlChannel as UserControl, this))
                return;
            (sender as UIElement).AllowDrop = true;
            ViewModel.Object_DragOver(sender, e);
            // Set after the view model call, so Move is the effect reported for this drag-over.
            e.Effects = DragDropEffects.Move;
        }

        private void Border_Drop(object sender, DragEventArgs e)
        {
            if (
                !CustomCanvasDragDropManager<SimpleViewModelBase>.CheckSourceOrTargetIsGroup(
                    CustomCanvasDragDropManager<SimpleViewModelBase>.Instance.SelectedControlChannel as UserControl, this))
                return;
            // Built with the primary mouse device, timestamp 0 and the left button, so the drop
            // reuses the view model's normal release path.
            var mouseArgs = new MouseButtonEventArgs(Mouse.PrimaryDevice, 0, MouseButton.Left);
            ViewModel.Channel_MouseLeftButtonUp(sender, mouseArgs);
            // Marks the routed Drop event handled so ancestor elements do not process the same
            // drop.
            e.Handled = true;
        }

        private void Border_DragLeave(object sender, DragEventArgs e)
        {
            if (
                !CustomCanvasDragDropManager<SimpleViewModelBase>.CheckSourceOrTargetIsGroup(
                    CustomCanvasDragDropManager<SimpleViewModelBase>.Instance.SelectedControlChannel as UserControl, this))
                return;
            // Gated by the same group check as drag-over and drop.
            ViewModel.Channel_DragLeave(sender, e);
        }
    }
}
