/*
 * Relays mouse and drag-and-drop events from an output channel control's border, channel icon, out
 * connector and vertical connectors to the FlowOutputGRVM in its DataContext. It also keeps a
 * little shared state of its own. Pressing the out connector switches the MouseHandling
 * singleton's mode to CreatingRouteFromOutConnector, and the connector's release handler checks
 * that same mode before forwarding. Pressing the border records this control as
 * SelectedControlChannel on FlowUC.dragMgr and starts a drag. The drop handlers read
 * SelectedControlChannel back from CustomCanvasDragDropManager.Instance to find the dragged
 * channel, then turn the drop into a synthetic left-button release on the out connector, with that
 * channel's _lazyParentVM as sender.
 */
namespace DanteControllerFlow.ChannelView
{
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;
    using DanteControllerFlow.ChannelViewModel;
    using DanteControllerFlow.Container;
    using DanteControllerFlow.Manager;
    using DanteControllerFlow.View;
    using ViewModelSupport;
    using Enumerations = DanteControllerFlow.Enumerations;

    /// <summary>
    /// Interaction logic for FlowOutputGR.xaml
    /// </summary>
    public partial class FlowOutputGR : UserControl
    {
        public FlowOutputGR()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Yields null when DataContext is missing or is not a FlowOutputGRVM, so every handler
        /// that forwards to the view model needs that binding in place.
        /// </summary>
        private FlowOutputGRVM ViewModel
        {
            get { return this.DataContext as FlowOutputGRVM; }
        }

        private void OutConnect_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            this.ViewModel.LeftConnector_MouseLeftButtonDown(sender, e);
            // The mode is set after the view model call, so LeftConnector_MouseLeftButtonDown
            // still sees the previous mode. The mode lives on the MouseHandling singleton and
            // nothing in this class resets it.
            MouseHandling.Instance.CurrentMouseHandlingMode2 = Enumerations.MouseHandlingMode.CreatingRouteFromOutConnector;
        }

        private void OutConnect_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // The press above sets CreatingRouteFromOutConnector, so a release is forwarded only
            // if the shared mode was changed in between. A press and release on this connector
            // with the mode left untouched reaches no view model code, and the same rule applies
            // to the synthetic releases sent by the drop handlers.
            if (MouseHandling.Instance.CurrentMouseHandlingMode2 != DanteControllerFlow.Enumerations.MouseHandlingMode.CreatingRouteFromOutConnector)
            {
                this.ViewModel.LeftConnector_MouseLeftButtonUp(sender, e);
            }
        }

        private void Border_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // The view model sees the press first; only then is the drag registered at control
            // level, with this control rather than the border as sender.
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
            // Only moves with the left button held reach the view model, so plain hovering over
            // the border is filtered out here.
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

        /// <summary>
        /// Each of the four custom vertical connectors and the default one has its own press and
        /// release handler, mapped one-to-one to a view model method. Unlike OutConnect, none of
        /// them touches the shared mouse handling mode.
        /// </summary>
        private void OutVerticalCustomConnector1_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            this.ViewModel.OutVerticalCustomConnector1_MouseLeftButtonDown(sender, e);
        }

        private void OutVerticalCustomConnector2_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            this.ViewModel.OutVerticalCustomConnector2_MouseLeftButtonDown(sender, e);
        }

        private void OutVerticalCustomConnector3_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            this.ViewModel.OutVerticalCustomConnector3_MouseLeftButtonDown(sender, e);
        }

        private void OutVerticalCustomConnector4_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            this.ViewModel.OutVerticalCustomConnector4_MouseLeftButtonDown(sender, e);
        }

        private void OutVerticalDefaultConnector_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            this.ViewModel.OutVerticalDefaultConnector_MouseLeftButtonDown(sender, e);
        }

        private void OutVerticalCustomConnector1_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            this.ViewModel.OutVerticalCustomConnector1_MouseLeftButtonUp(sender, e);
        }

        private void OutVerticalCustomConnector2_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            this.ViewModel.OutVerticalCustomConnector2_MouseLeftButtonUp(sender, e);
        }

        private void OutVerticalCustomConnector3_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            this.ViewModel.OutVerticalCustomConnector3_MouseLeftButtonUp(sender, e);
        }

        private void OutVerticalCustomConnector4_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            this.ViewModel.OutVerticalCustomConnector4_MouseLeftButtonUp(sender, e);
        }

        private void OutVerticalDefaultConnector_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            this.ViewModel.OutVerticalDefaultConnector_MouseLeftButtonUp(sender, e);
        }
        private void OutVerticalConnect_MouseEnter(object sender, MouseEventArgs e)
        {
            this.ViewModel.OutVerticalConnector_MouseEnter(sender, e);
        }

        #region Dragover & Drop
        
        private void OutConnect_DragOver(object sender, DragEventArgs e)
        {
            var ss = (sender as UIElement);
            // Drop is enabled on whichever element raised the event, each time a drag passes over
            // it, before the view model inspects the drag.
            ss.AllowDrop = true;
            this.ViewModel.OutConnector_DragOver(sender, e);
            // Set after the view model call, so it overrides any effect the view model chose.
            // Marking the event handled keeps normally registered DragOver handlers on ancestors
            // from running.
            e.Effects = DragDropEffects.Move;
            e.Handled = true;
        }

        private void OutConnect_Drop(object sender, DragEventArgs e)
        {
            // Drop supplies only DragEventArgs, so a left-button release with timestamp 0 is built
            // to feed the mouse release path.
            MouseButtonEventArgs newE = new MouseButtonEventArgs(Mouse.PrimaryDevice, 0, MouseButton.Left);
            // The sender passed on is the dragged channel's _lazyParentVM, not a UI element.
            // SelectedControlChannel must be a UserControl whose DataContext is a FlowChannelVM,
            // or the drop is ignored.
            FlowChannelVM channelVM = (CustomCanvasDragDropManager<DanteControllerFlow.ViewModel.SimpleViewModelBase>.Instance.SelectedControlChannel as UserControl)?.DataContext as FlowChannelVM;
            if (channelVM == null)
            {
                return;
            }
            // Completes the route as if the mouse were released on this connector. The mode check
            // in OutConnect_MouseLeftButtonUp still applies, so while the mode is
            // CreatingRouteFromOutConnector nothing reaches the view model.
            OutConnect_MouseLeftButtonUp(channelVM._lazyParentVM, newE);
            e.Handled = true;
        }

        private void OutConnect_DragLeave(object sender, DragEventArgs e)
        {
            // Forwarded without the group check that gates Border_DragLeave.
            this.ViewModel.Channel_DragLeave(sender, e);
        }
        #endregion

        private void UserControl_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Recorded before the preview call, so the drag manager already holds this control as
            // its selected channel when it handles the press.
            FlowUC.dragMgr.SelectedControlChannel = this;
            FlowUC.dragMgr.CustomCanvas_PreviewMouseLeftButtonDown(sender, e);
            // The cursor state lives on its own singleton, separate from the MouseHandling mode
            // that the out connector sets.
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

        #region Dragover & Drop
        
        private void Border_DragOver(object sender, DragEventArgs e)
        {
            // When CheckSourceOrTargetIsGroup rejects the pair of dragged control and this
            // control, the handler exits before drop is enabled or the view model sees the drag.
            // Unlike OutConnect_DragOver, the event is never marked handled here.
            if (!CustomCanvasDragDropManager<DanteControllerFlow.ViewModel.SimpleViewModelBase>.CheckSourceOrTargetIsGroup(CustomCanvasDragDropManager<DanteControllerFlow.ViewModel.SimpleViewModelBase>.Instance.SelectedControlChannel as UserControl, this)) //go template을 이용해서 받은 그룹에서 그룹으로 target이 그룹인지 체크하는 공통 메서드 체크 아웃풋이므로 소스는 그룹이 아님.따라서 백프
            {
                return;
            }

            var ss = (sender as UIElement);
            ss.AllowDrop = true;
            this.ViewModel.Object_DragOver(sender, e);
            e.Effects = DragDropEffects.Move;
        }

        private void Border_Drop(object sender, DragEventArgs e)
        {
           if (!CustomCanvasDragDropManager<DanteControllerFlow.ViewModel.SimpleViewModelBase>.CheckSourceOrTargetIsGroup(CustomCanvasDragDropManager<DanteControllerFlow.ViewModel.SimpleViewModelBase>.Instance.SelectedControlChannel as UserControl, this)) //go template을 이용해서 받은 그룹에서 그룹으로 target이 그룹인지 체크하는 공통 메서드 체크 아웃풋이므로 소스는 그룹이 아님.따라서 백프
            {
                return;
            }

            MouseButtonEventArgs newE = new MouseButtonEventArgs(Mouse.PrimaryDevice, 0, MouseButton.Left);
            // The synthetic release goes through OutConnect_MouseLeftButtonUp with the dragged
            // control's FlowChannelVM._lazyParentVM as sender. A drop on the border and a drop on
            // the out connector therefore end in the same release path, mode check included.
            OutConnect_MouseLeftButtonUp(((CustomCanvasDragDropManager<DanteControllerFlow.ViewModel.SimpleViewModelBase>.Instance.SelectedControlChannel as UserControl).DataContext as FlowChannelVM)._lazyParentVM, newE);
            e.Handled = true;
        }

        private void Border_DragLeave(object sender, DragEventArgs e)
        {
            // Leave is gated by the same group check as over and drop, evaluated again at leave
            // time.
            if (!CustomCanvasDragDropManager<DanteControllerFlow.ViewModel.SimpleViewModelBase>.CheckSourceOrTargetIsGroup(CustomCanvasDragDropManager<DanteControllerFlow.ViewModel.SimpleViewModelBase>.Instance.SelectedControlChannel as UserControl, this)) //go template을 이용해서 받은 그룹에서 그룹으로 target이 그룹인지 체크하는 공통 메서드 체크 아웃풋이므로 소스는 그룹이 아님.따라서 백프
            {
                return;
            }

            this.ViewModel.Channel_DragLeave(sender, e);
        } 
        #endregion
    }
}
