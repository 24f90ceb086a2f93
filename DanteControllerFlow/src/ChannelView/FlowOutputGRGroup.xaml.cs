/*
 * Relays mouse and drag-and-drop events from a group output control's border, channel icon and out
 * connector to the FlowOutputGRGroupVM in its DataContext. Unlike FlowOutputGR, pressing the out
 * connector leaves the shared MouseHandling mode alone, and its release is always forwarded.
 * Pressing the border records this control as SelectedControlChannel on FlowUC.dragMgr and starts
 * a drag. Drops that pass the group check become a synthetic left-button release on the out
 * connector, with the dragged channel's _lazyParentVM as sender.
 */
namespace DanteControllerFlow.ChannelView
{
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;
    using ChannelViewModel;
    using Manager;
    using ViewModel;
    using View;
    using Container;
    using Enumerations = DanteControllerFlow.Enumerations;

    /// <summary>
    /// Interaction logic for FlowOutputGRGroup.xaml
    /// </summary>
    public partial class FlowOutputGRGroup : UserControl
    {
        public FlowOutputGRGroup()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Null when DataContext is not a FlowOutputGRGroupVM; the forwarding handlers rely on that
        /// binding.
        /// </summary>
        private FlowOutputGRGroupVM ViewModel
        {
            get { return this.DataContext as FlowOutputGRGroupVM; }
        }

        private void OutConnect_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            this.ViewModel.LeftConnector_MouseLeftButtonDown(sender, e);
        }

        private void OutConnect_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // Forwarded with no mode check, so both real releases and the synthetic one built in
            // Border_Drop reach the view model.
            this.ViewModel.LeftConnector_MouseLeftButtonUp(sender, e);
        }

        private void Border_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            this.ViewModel.Channel_MouseLeftButtonDown(sender, e);
            UserControl_MouseLeftButtonDown(this, e); // 부모 컨테이너인 usercontrol 에게 마우스 다운 이벤트 전달
        }

        private void Border_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            this.ViewModel.Channel_MouseLeftButtonUp(sender, e);
        }

        private void Border_MouseRightButtonUp(object sender, MouseButtonEventArgs e)
        {
            this.ViewModel.Channel_MouseRightButtonUp(sender, e);
        }

        private void Border_MouseMove(object sender, MouseEventArgs e)
        {
            // Border moves reach the view model only while the left button is down.
            if (e.LeftButton == MouseButtonState.Pressed)
            {
                this.ViewModel.Channel_MouseMove(sender, e);
            }
        }

        private void Border_MouseEnter(object sender, MouseEventArgs e)
        {
            this.ViewModel.Channel_MouseEnter(sender, e);
        }

        private void Border_MouseLeave(object sender, MouseEventArgs e)
        {
            this.ViewModel.Channel_MouseLeave(sender, e);
        }

        private void OutConnect_MouseEnter(object sender, MouseEventArgs e)
        {
            this.ViewModel.OutConnector_MouseEnter(sender, e);
        }

        private void OutConnect_MouseLeave(object sender, MouseEventArgs e)
        {
            this.ViewModel.Connector_MouseLeave(sender, e);
        }

        private void ChannelIcon_MouseEnter(object sender, MouseEventArgs e)
        {
            this.ViewModel.ChannelIcon_MouseEnter(sender, e);
        }

        private void ChannelIcon_MouseLeave(object sender, MouseEventArgs e)
        {
            this.ViewModel.ChannelIcon_MouseLeave(sender, e);
        }

        private void ChannelIcon_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            this.ViewModel.ChannelIcon_MouseLeftButtonDown(sender, e);
        }

        private void ChannelIcon_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            this.ViewModel.ChannelIcon_MouseLeftButtonUp(sender, e);
        }

        private void UserControl_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Set before the preview call, so the drag manager sees this group control as its
            // selected channel when handling the press.
            FlowUC.dragMgr.SelectedControlChannel = this;
            FlowUC.dragMgr.CustomCanvas_PreviewMouseLeftButtonDown(sender, e);
            MouseCursorHandling.Instance.CurrentCursorState = DanteControllerFlow.Enumerations.CursorState.StartRoutingCreatingMemberShip;
        }

        private void UserControl_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.LeftButton == MouseButtonState.Pressed)
            {
                // Only left-button drags are passed on to the drag manager.
                FlowUC.dragMgr.CustomCanvas_PreviewMouseMove(sender, e);
            }
        }

        #region DragOver & Drop Event
        private void Border_DragOver(object sender, DragEventArgs e)
        {
            // A rejected source and target pair ends the handler before drop is enabled or the
            // view model sees the drag. The event is not marked handled on either path.
            if (!CustomCanvasDragDropManager<DanteControllerFlow.ViewModel.SimpleViewModelBase>.CheckSourceOrTargetIsGroup(CustomCanvasDragDropManager<DanteControllerFlow.ViewModel.SimpleViewModelBase>.Instance.SelectedControlChannel as UserControl, this)) //go template을 이용해서 받은 그룹에서 그룹으로 target이 그룹인지 체크하는 공통 메서드 체크 아웃풋이므로 소스는 그룹이 아님.따라서 백프
            {
                return;
            }

            var ss = (sender as UIElement);
            ss.AllowDrop = true;
            this.ViewModel.Object_DragOver(sender, e);
            // Set after Object_DragOver, so it replaces whatever effect the view model picked.
            e.Effects = DragDropEffects.Move;
        }

        private void Border_Drop(object sender, DragEventArgs e)
        {
            if (!CustomCanvasDragDropManager<DanteControllerFlow.ViewModel.SimpleViewModelBase>.CheckSourceOrTargetIsGroup(CustomCanvasDragDropManager<DanteControllerFlow.ViewModel.SimpleViewModelBase>.Instance.SelectedControlChannel as UserControl, this)) //go template을 이용해서 받은 그룹에서 그룹으로 target이 그룹인지 체크하는 공통 메서드 체크 아웃풋이므로 소스는 그룹이 아님.따라서 백프
            {
                return;
            }

            // Drop carries no mouse button arguments, so a left-button release with timestamp 0 is
            // built to reuse the connector release path.
            MouseButtonEventArgs newE = new MouseButtonEventArgs(Mouse.PrimaryDevice, 0, MouseButton.Left);
            // The dragged control's FlowChannelVM supplies its _lazyParentVM as sender, which the
            // view model receives through LeftConnector_MouseLeftButtonUp.
            OutConnect_MouseLeftButtonUp(((CustomCanvasDragDropManager<DanteControllerFlow.ViewModel.SimpleViewModelBase>.Instance.SelectedControlChannel as UserControl).DataContext as FlowChannelVM)._lazyParentVM, newE);
            e.Handled = true;
        }

        private void Border_DragLeave(object sender, DragEventArgs e)
        {
            if (!CustomCanvasDragDropManager<DanteControllerFlow.ViewModel.SimpleViewModelBase>.CheckSourceOrTargetIsGroup(CustomCanvasDragDropManager<DanteControllerFlow.ViewModel.SimpleViewModelBase>.Instance.SelectedControlChannel as UserControl, this)) //go template을 이용해서 받은 그룹에서 그룹으로 target이 그룹인지 체크하는 공통 메서드 체크 아웃풋이므로 소스는 그룹이 아님.따라서 백프
            {
                return;
            }

            // Leave reaches the view model only when the same group check that guards over and
            // drop passes again.
            this.ViewModel.Channel_DragLeave(sender, e);
        } 
        #endregion
    }
}
