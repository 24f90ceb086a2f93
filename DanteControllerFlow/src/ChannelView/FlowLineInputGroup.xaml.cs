/*
 * Code-behind for the input channel group element: it takes mouse and drag events from its XAML
 * parts and mostly forwards each one unchanged to the FlowLineInputGroupVM held in DataContext. A
 * left press on the border also makes this control the selected channel on the canvas drag
 * manager, starts its drag handling and sets the cursor state for route creation. The border's
 * drag-over, drop and drag-leave handlers act only when the static group check on the selected
 * control and this control passes. A drop is turned into a connector release whose sender is the
 * dragged channel's parent view model.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

using DanteControllerFlow.Container;
using DanteControllerFlow.Manager;
using DanteControllerFlow.View;
using DanteControllerFlow.Enumerations;
using DanteControllerFlow.ViewModel;
using DanteControllerFlow.ChannelViewModel;

namespace DanteControllerFlow.ChannelView
{
    /// <summary>
    /// 输入通道分组视图元素类
    /// </summary>
    public partial class FlowLineInputGroup : UserControl
    {
        /// <summary>
        /// 初始化输入通道分组元素类
        /// </summary>
        public FlowLineInputGroup()
        {
            // Builds the element tree declared in the XAML, which wires the handlers below by
            // name.
            InitializeComponent();
        }

        /// <summary>
        /// 视图模型
        /// </summary>
        private FlowLineInputGroupVM ViewModel
        {
            // Yields null when DataContext is unset or of another type; every handler dereferences
            // it unchecked, so each assumes a FlowLineInputGroupVM is bound.
            get { return this.DataContext as FlowLineInputGroupVM; }
        }

        /// <summary>
        /// 当按下输入连接器时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void InConnect_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Unlike the single input channel, pressing this connector sets no mouse handling
            // mode; it only forwards the event.
            ViewModel.RightConnector_MouseLeftButtonDown(sender, e);
        }

        /// <summary>
        /// 当抬起输入连接器时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void InConnect_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // Always forwards the release, whatever the current mouse handling mode; Border_Drop
            // also reaches the view model through here with a synthetic event.
            ViewModel.RightConnector_MouseLeftButtonUp(sender, e);
        }

        /// <summary>
        /// 输入通道按下左键
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Border_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            ViewModel.Channel_MouseLeftButtonDown(sender, e);

            // Passes this control, not the border, as sender, so the drag manager works with the
            // whole group element.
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
            // Moves with the left button up are ignored, so the view model only sees moves made
            // while dragging.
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
            // Hover state is handled entirely by the view model; this handler and the ones after
            // it add no logic.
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
        /// 当按下左键时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UserControl_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Recorded before the manager's press handling runs, so the drag manager already has
            // this group as its selected channel when the drag starts.
            FlowUC.dragMgr.SelectedControlChannel = this;
            FlowUC.dragMgr.CustomCanvas_PreviewMouseLeftButtonDown(sender, e);

            // The cursor switches to the route creation state on every left press here, whether or
            // not a drag follows.
            MouseCursorHandling.Instance.CurrentCursorState = CursorState.StartRoutingCreatingMemberShip;
        }

        /// <summary>
        /// 当鼠标移动时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UserControl_MouseMove(object sender, MouseEventArgs e)
        {
            // Same left button rule as Border_MouseMove, but these moves go to the canvas drag
            // manager instead of the view model.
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
            // When the check on the selected control and this group fails, the handler returns
            // early, so AllowDrop and Effects stay untouched and the view model is not told.
            if (!CustomCanvasDragDropManager<SimpleViewModelBase>.CheckSourceOrTargetIsGroup(CustomCanvasDragDropManager<SimpleViewModelBase>.Instance.SelectedControlChannel as UserControl, this))
            {
                return;
            }

            (sender as UIElement).AllowDrop = true;

            MouseButtonEventArgs me = new MouseButtonEventArgs(Mouse.PrimaryDevice, 0, MouseButton.Left);

            // The view model sees the drag-over before Effects is set to Move; this handler never
            // marks the event handled.
            ViewModel.Object_DragOver(sender, e);

            e.Effects = DragDropEffects.Move;
        }

        /// <summary>
        /// 输入通道的拖拽放下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Border_Drop(object sender, DragEventArgs e)
        {
            // Same guard as Border_DragOver, so a drop that failed the check there is ignored here
            // too.
            if (!CustomCanvasDragDropManager<SimpleViewModelBase>.CheckSourceOrTargetIsGroup(CustomCanvasDragDropManager<SimpleViewModelBase>.Instance.SelectedControlChannel as UserControl, this))
            {
                return;
            }

            MouseButtonEventArgs me = new MouseButtonEventArgs(Mouse.PrimaryDevice, 0, MouseButton.Left);

            // Requires the selected control to be a UserControl whose DataContext is a
            // FlowChannelVM; its _lazyParentVM, not a UI element, becomes the sender seen by
            // RightConnector_MouseLeftButtonUp.
            InConnect_MouseLeftButtonUp(((CustomCanvasDragDropManager<SimpleViewModelBase>.Instance.SelectedControlChannel as UserControl).DataContext
                 as FlowChannelVM)._lazyParentVM, me);

            // Marked handled only after the release has been forwarded, so parent elements do not
            // process this drop again.
            e.Handled = true;
        }

        /// <summary>
        /// 输入通道的拖拽离开
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Border_DragLeave(object sender, DragEventArgs e)
        {
            if (!CustomCanvasDragDropManager<SimpleViewModelBase>.CheckSourceOrTargetIsGroup(CustomCanvasDragDropManager<SimpleViewModelBase>.Instance.SelectedControlChannel as UserControl, this))
            {
                return;
            }

            // Reached only when the guard passes, matching the condition that enabled the
            // drag-over handling.
            ViewModel.Channel_DragLeave(sender, e);
        }
    }
}
