using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using DanteControllerFlow.Container;
using DanteControllerFlow.Manager;
using DanteControllerFlow.View;
using DanteControllerFlow.Enumerations;
using DanteControllerFlow.ChannelViewModel;
using DanteControllerFlow.ViewModel;

namespace DanteControllerFlow.ChannelView
{
    /// <summary>
    /// 流程图输入通道视图元素类
    /// </summary>
    public partial class FlowLineInput : UserControl
    {
        /// <summary>
        /// 初始化输入通道视图元素
        /// </summary>
        public FlowLineInput()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 输入通道视图模型
        /// </summary>
        private FlowLineInputVM ViewModel
        {
            // Null when DataContext is not a FlowLineInputVM. Every handler below dereferences it,
            // so DataContext must be set before any mouse or drag event arrives.
            get { return this.DataContext as FlowLineInputVM; }
        }

        /// <summary>
        /// 当按下输入连接器时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void InConnect_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            ViewModel.RightConnector_MouseLeftButtonDown(sender, e);
            // The mode is set after the view model handles the press. InConnect_MouseLeftButtonUp
            // checks it, so the release that ends this same press is not forwarded.
            MouseHandling.Instance.CurrentMouseHandlingMode2 = MouseHandlingMode.CreatingRouteFromInConnector;
        }

        /// <summary>
        /// 当抬起输入连接器时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void InConnect_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // Releases reach the view model only when no route is being created from an input
            // connector. Drops also come through here, so the same check gates them.
            if (MouseHandling.Instance.CurrentMouseHandlingMode2 != MouseHandlingMode.CreatingRouteFromInConnector)
            {
                ViewModel.RightConnector_MouseLeftButtonUp(sender, e);
            }
        }

        /// <summary>
        /// 输入通道按下左键
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Border_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // The view model sees the press first. Then the press is repeated as a control-level
            // press with this control as the sender, so a press on the body also selects the whole
            // control for dragging.
            ViewModel.Channel_MouseLeftButtonDown(sender, e);
            UserControl_MouseLeftButtonDown(this, e);
        }

        /// <summary>
        /// 输入通道抬起左键
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Border_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            ViewModel.Channel_MouseLeftButtonUp(sender, e);
        }

        /// <summary>
        /// 输入通道右键抬起
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Border_MouseRightButtonUp(object sender, MouseButtonEventArgs e)
        {
            ViewModel.Channel_MouseRightButtonUp(sender, e);
        }

        /// <summary>
        /// 输入通道鼠标移动时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Border_MouseMove(object sender, MouseEventArgs e)
        {
            // Only presses that turn into moves are forwarded, so hovering without the left button
            // does nothing here.
            if (e.LeftButton == MouseButtonState.Pressed)
            {
                ViewModel.Channel_MouseMove(sender, e);
            }
        }

        /// <summary>
        /// 输入通道鼠标进入
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Border_MouseEnter(object sender, MouseEventArgs e)
        {
            ViewModel.Channel_MouseEnter(sender, e);
        }

        /// <summary>
        /// 输入通道鼠标离开
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Border_MouseLeave(object sender, MouseEventArgs e)
        {
            ViewModel.Channel_MouseLeave(sender, e);
        }
        
        /// <summary>
        /// 当鼠标悬停输入连接器上时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void InConnect_MouseEnter(object sender, MouseEventArgs e)
        {
            ViewModel.InConnector_MouseEnter(sender, e);
        }

        /// <summary>
        /// 当鼠标离开按键连接器
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void InConnect_MouseLeave(object sender, MouseEventArgs e)
        {
            ViewModel.Connector_MouseLeave(sender, e);
        }

        /// <summary>
        /// 鼠标进入输入通道图标时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ChannelIcon_MouseEnter(object sender, MouseEventArgs e)
        {
            ViewModel.ChannelIcon_MouseEnter(sender, e);
        }

        /// <summary>
        /// 鼠标离开输入通道图标时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ChannelIcon_MouseLeave(object sender, MouseEventArgs e)
        {
            ViewModel.ChannelIcon_MouseLeave(sender, e);
        }

        /// <summary>
        /// 鼠标按下输入通道图标时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ChannelIcon_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            ViewModel.ChannelIcon_MouseLeftButtonDown(sender, e);
        }

        /// <summary>
        /// 鼠标抬起输入通道图标时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ChannelIcon_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            ViewModel.ChannelIcon_MouseLeftButtonUp(sender, e);
        }

        /// <summary>
        /// 当输入连接器拖拽放下避免禁用时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void InConnect_DragOver(object sender, DragEventArgs e)
        {
            (sender as UIElement).AllowDrop = true;

            // The drop and drag handlers build a left-button event with timestamp 0 because
            // DragEventArgs carries no button information.
            MouseButtonEventArgs me = new MouseButtonEventArgs(Mouse.PrimaryDevice, 0, MouseButton.Left);
            ViewModel.InConnector_DragOver(sender, e);
            // The effect is forced to Move whatever the view model decided.
            e.Effects = DragDropEffects.Move;

            // Handling in the preview pass stops the paired bubbling DragOver from running this
            // handler a second time and from reaching the ancestors.
            e.Handled = true;
        }

        /// <summary>
        /// 当输入连接器拖拽放下时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void InConnect_Drop(object sender, DragEventArgs e)
        {
            MouseButtonEventArgs me = new MouseButtonEventArgs(Mouse.PrimaryDevice, 0, MouseButton.Left);

              // The sender passed on is the _lazyParentVM of the dragged control's view model, not
              // a UI element. The selected control must be a UserControl whose DataContext is a
              // FlowChannelVM, or the drop is ignored.
              FlowChannelVM channelVM = (CustomCanvasDragDropManager<SimpleViewModelBase>.Instance.SelectedControlChannel as UserControl)?.DataContext as FlowChannelVM;
              if (channelVM == null)
              {
                  return;
              }
              InConnect_MouseLeftButtonUp(channelVM._lazyParentVM, me);
               // Without this, PreviewDrop and Drop would both complete the connection.
               e.Handled = true;
        }

        /// <summary>
        /// 当输入连接器拖拽离开时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void InConnect_DragLeave(object sender, DragEventArgs e)
        {
            // Leaving the connector uses the same view model handler as leaving the channel body.
            ViewModel.Channel_DragLeave(sender, e);
        }

        /// <summary>
        /// 当按下左键时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UserControl_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // This control is registered as the drag source before the drag manager processes the
            // press.
            FlowUC.dragMgr.SelectedControlChannel = this;
            FlowUC.dragMgr.CustomCanvas_PreviewMouseLeftButtonDown(sender, e);

            // The cursor switches to the routing state on every left press, whether or not a drag
            // follows.
            MouseCursorHandling.Instance.CurrentCursorState = CursorState.StartRoutingCreatingMemberShip;
        }

        /// <summary>
        /// 当鼠标移动时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UserControl_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.LeftButton == MouseButtonState.Pressed)
            {
                FlowUC.dragMgr.CustomCanvas_PreviewMouseMove(sender, e);
            }
        }

        /// <summary>
        /// 当拖拽时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Border_DragOver(object sender, DragEventArgs e)
        {
            // Returns early when the check on the dragged control and this control fails.
            // AllowDrop and Effects are then left as they were, and nothing is forwarded.
            if (!CustomCanvasDragDropManager<SimpleViewModelBase>.CheckSourceOrTargetIsGroup(CustomCanvasDragDropManager<SimpleViewModelBase>.Instance.SelectedControlChannel as UserControl, this))
            {
                return;
            }

            (sender as UIElement).AllowDrop = true;

            MouseButtonEventArgs me = new MouseButtonEventArgs(Mouse.PrimaryDevice, 0, MouseButton.Left);

            ViewModel.Object_DragOver(sender, e);

            // This handler does not mark the event handled, so one drag step runs it for
            // PreviewDragOver and again for DragOver.
            e.Effects = DragDropEffects.Move;
        }

       

        /// <summary>
        /// 输入通道的拖拽放下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Border_Drop(object sender, DragEventArgs e)
        {
            if (!CustomCanvasDragDropManager<SimpleViewModelBase>.CheckSourceOrTargetIsGroup(CustomCanvasDragDropManager<SimpleViewModelBase>.Instance.SelectedControlChannel as UserControl, this))
            {
                return;
            }

            MouseButtonEventArgs me = new MouseButtonEventArgs(Mouse.PrimaryDevice, 0, MouseButton.Left);

            // The drop goes through the connector release path, so the route-mode check there also
            // applies to drops on the body.
            InConnect_MouseLeftButtonUp(((CustomCanvasDragDropManager<SimpleViewModelBase>.Instance.SelectedControlChannel as UserControl).DataContext
                 as FlowChannelVM)._lazyParentVM, me);

            // Marking it handled keeps the bubbling Drop from completing the connection a second
            // time after PreviewDrop.
            e.Handled = true;
        }

        /// <summary>
        /// 输入通道的拖拽离开
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Border_DragLeave(object sender, DragEventArgs e)
        {
            // The same check as for drag-over and drop, so a leave is reported only for drags this
            // control would accept.
            if (!CustomCanvasDragDropManager<SimpleViewModelBase>.CheckSourceOrTargetIsGroup(CustomCanvasDragDropManager<SimpleViewModelBase>.Instance.SelectedControlChannel as UserControl, this))
            {
                return;
            }

            ViewModel.Channel_DragLeave(sender, e);
        }
    }
}
