/*
 * Code-behind for a microphone channel control on the flow canvas. It hands each mouse and drag
 * event from its XAML elements to the FlowMicrophoneExVM found in DataContext. A left press on the
 * channel border runs the view model's click handler. If the view model then reports IsSelected,
 * the press also registers this control as the drag source with FlowUC.dragMgr. Drops onto the
 * entry connector or the border are replayed as synthetic left-button releases on the view model,
 * with the dragged channel's _lazyParentVM as sender, so a drop ends the same way a mouse release
 * does.
 */
using BelveZa.ChannelViewModel;
using BelveZa.Container;
using BelveZa.View;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using BelveZa.Manager;
using BelveZa.Enumerations;
using BelveZa.ViewModel;

namespace BelveZa.ChannelView
{
    /// <summary>
    /// FlowMicrophoneEx.xaml 的交互逻辑
    /// </summary>
    public partial class FlowMicrophoneEx : UserControl
    {
        public FlowMicrophoneEx()
        {
            InitializeComponent();

        }
        private FlowMicrophoneExVM ViewModel
        {
            get
            {
                // The as-cast is re-run on every access, so it follows DataContext changes, and it
                // yields null when DataContext is unset or holds another type; the leave handlers
                // check for that null before calling through.
                return this.DataContext as FlowMicrophoneExVM;
            }
        }
        /// <summary>
        /// 入口竖线连接器点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void InVerticalConnect_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            this.ViewModel.InVerticalConnect_MouseLeftButtonDown(sender, e);
        }
        /// <summary>
        /// 入口竖线连接器上的Tag连接器点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void InVerticalConnectTag_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            this.ViewModel.InVerticalConnectTag_MouseLeftButtonDown(sender, e);
        }


        /// <summary>
        /// 入口竖线连接器点击抬起事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void InVerticalConnect_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            this.ViewModel.InVerticalConnect_MouseLeftButtonUp(sender, e);
        }

        /// <summary>
        /// 入口模拟量点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void InConnect_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // The entry analog connector uses the view model's RightConnector_* pair, not an
            // InConnector_* pair; InConnect_Drop also ends up in RightConnector_MouseLeftButtonUp
            // through InConnect_MouseLeftButtonUp.
            this.ViewModel.RightConnector_MouseLeftButtonDown(sender, e);
        }
        /// <summary>
        /// 入口模拟量点击抬起事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void InConnect_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            this.ViewModel.RightConnector_MouseLeftButtonUp(sender, e);
        }

        /// <summary>
        /// 入口竖线鼠标经过事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void InVerticalConnect_MouseEnter(object sender, MouseEventArgs e)
        {
            this.ViewModel.InVerticalConnector_MouseEnter( sender,  e);
        }
        /// <summary>
        /// 入口竖线上的Tag连接器鼠标经过事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void InVerticalConnectTag_MouseEnter(object sender, MouseEventArgs e)
        {
            this.ViewModel.InVerticalConnectorTag_MouseEnter(sender, e);
        }


        /// <summary>
        /// 通道点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Border_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // The view model's click handling runs first, so the IsSelected test in
            // UserControl_MouseLeftButtonDown sees whatever selection state that handler leaves;
            // swapping the two calls would test the value from before the click.
            this.ViewModel.Channel_MouseLeftButtonDown(sender, e);
            // This control, not the Border that raised the event, is passed as sender, so the drag
            // manager receives the whole UserControl.
            this.UserControl_MouseLeftButtonDown(this, e);
        }

        /// <summary>
        /// 通道点击抬起事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Border_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            this.ViewModel.Channel_MouseLeftButtonUp(sender, e);
        }
        /// <summary>
        /// 通道右键抬起事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Border_MouseRightButtonUp(object sender, MouseButtonEventArgs e)
        {
            this.ViewModel.Channel_MouseRightButtonUp(sender, e);
        }

        /// <summary>
        /// 通道上的Tag鼠标右键抬起事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BorderTag_MouseRightButtonUp(object sender, MouseButtonEventArgs e)
        {
            this.ViewModel.ChannelTag_MouseRightButtonUp(sender, e);
        }

        /// <summary>
        /// 通道鼠标移动事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Border_MouseMove(object sender, MouseEventArgs e)
        {
            // Moves are forwarded only while the left button is held, so plain hovering never
            // reaches Channel_MouseMove.
            if (e.LeftButton == MouseButtonState.Pressed)
            {
                this.ViewModel.Channel_MouseMove( sender,  e);
            }
        }
        /// <summary>
        /// 通道上的Tag鼠标移动事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BorderTag_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.LeftButton == MouseButtonState.Pressed )
            {
                this.ViewModel.ChannelTag_MouseMove(sender, e);
            }
        }
        /// <summary>
        /// 通道鼠标经过事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Border_MouseEnter(object sender, MouseEventArgs e)
        {
            this.ViewModel.Channel_MouseEnter(sender, e);
        }
        /// <summary>
        /// 通道鼠标离开事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Border_MouseLeave(object sender, MouseEventArgs e)
        {
            if (this.ViewModel != null)
            {
                this.ViewModel.Channel_MouseLeave(sender, e);
            }
        }

        /// <summary>
        /// 入口模拟量鼠标经过事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void InConnect_MouseEnter(object sender, MouseEventArgs e)
        {
            this.ViewModel.InConnector_MouseEnter(sender, e);
        }
        /// <summary>
        /// 入口模拟量鼠标离开事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void InConnect_MouseLeave(object sender, MouseEventArgs e)
        {
            if (this.ViewModel != null)
            {
                this.ViewModel.Connector_MouseLeave(sender, e);
            }
        }

        /// <summary>
        /// 通道图标鼠标经过事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ChannelIcon_MouseEnter(object sender, MouseEventArgs e)
        {
            this.ViewModel.ChannelIcon_MouseEnter(sender, e);
        }
        /// <summary>
        /// 通道图标鼠标离开事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ChannelIcon_MouseLeave(object sender, MouseEventArgs e)
        {
            if (this.ViewModel != null)
            {
                this.ViewModel.ChannelIcon_MouseLeave(sender, e);
            }
        }


        /// <summary>
        /// 通道图标鼠标左键点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ChannelIcon_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            this.ViewModel.ChannelIcon_MouseLeftButtonDown(sender, e);
        }
        /// <summary>
        /// 通道图标鼠标左键点击抬起事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ChannelIcon_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            this.ViewModel.ChannelIcon_MouseLeftButtonUp(sender, e);
        }

        #region 拖拽
        /// <summary>
        /// Turns on AllowDrop for the connector when a drag passes over it, lets the view model
        /// react, then reports a Move effect; Handled stops the DragOver from routing on, so
        /// ordinary DragOver handlers on ancestor elements do not run for it.
        /// </summary>
        private void InConnect_DragOver(object sender, DragEventArgs e)
        {
            (sender as UIElement).AllowDrop = true;
            MouseButtonEventArgs m_e = new MouseButtonEventArgs(Mouse.PrimaryDevice, 0, MouseButton.Left);
            this.ViewModel.InConnector_DragOver(sender, e);
            e.Effects = DragDropEffects.Move;
            e.Handled = true;
        }

        /// <summary>
        /// Replays the drop as a left-button release: a MouseButtonEventArgs for the left button
        /// with timestamp 0 goes to InConnect_MouseLeftButtonUp, with the dragged channel's parent
        /// view model as sender in place of a UI element.
        /// </summary>
        private void InConnect_Drop(object sender, DragEventArgs e)
        {
            MouseButtonEventArgs m_e = new MouseButtonEventArgs(Mouse.PrimaryDevice, 0, MouseButton.Left);
            // The drop is ignored unless the drag manager still holds a selected control whose
            // DataContext is a FlowChannelVM.
            FlowChannelVM channelVM = (CustomCanvasDragDropManager<SimpleViewModelBase>.Instance.SelectedControlChannel as UserControl)?.DataContext as FlowChannelVM;
            if (channelVM == null)
            {
                return;
            }
            this.InConnect_MouseLeftButtonUp(channelVM._lazyParentVM, m_e);
            // Handled is set only on this path; the early return above leaves the drop unhandled
            // so it keeps routing.
            e.Handled = true;
        }

        private void InConnect_DragLeave(object sender, DragEventArgs e)
        {
            // Leaving the entry connector is reported through Channel_DragLeave, the same handler
            // Border_DragLeave uses.
            this.ViewModel.Channel_DragLeave(sender, e);
        }




        /// <summary>
        /// 用户控件鼠标左键按下事件(用于鼠标拖拽)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void UserControl_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Only a selected channel starts a drag; for an unselected one the press ends with the
            // view model's click handling.
            if (!ViewModel.IsSelected) 
            {
                return;
            }
            // The drop handlers in this file read the drag source back from
            // CustomCanvasDragDropManager<SimpleViewModelBase>.Instance.SelectedControlChannel and
            // take its DataContext as a FlowChannelVM.
            FlowUC.dragMgr.SelectedControlChannel = this;
            FlowUC.dragMgr.CustomCanvas_PreviewMouseLeftButtonDown(sender, e);
            // The shared cursor state is set only after the drag manager has received the press.
            MouseCursorHandling.Instance.CurrentCursorState = CursorState.StartRoutingCreatingMemberShip;
        }
        /// <summary>
        /// 用户控件鼠标移动事件(用于鼠标拖拽)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void UserControl_MouseMove(object sender, MouseEventArgs e)
        {
            // Motion reaches the drag manager only while the left button is down, matching the
            // press that began the drag.
            if (e.LeftButton == MouseButtonState.Pressed)
            {
                FlowUC.dragMgr.CustomCanvas_PreviewMouseMove(sender, e);
            }
        }

        private void Border_DragOver(object sender, DragEventArgs e)
        {
            // When CheckSourceOrTargetIsGroup, given the drag source and this control, returns
            // false, the handler exits before AllowDrop and Effects are touched, leaving both as
            // they were.
            if (!CustomCanvasDragDropManager<SimpleViewModelBase>.CheckSourceOrTargetIsGroup(CustomCanvasDragDropManager<SimpleViewModelBase>.Instance.SelectedControlChannel as UserControl, this))
            {
                return;
            }
            (sender as UIElement).AllowDrop = true;
            MouseButtonEventArgs m_e = new MouseButtonEventArgs(Mouse.PrimaryDevice, 0, MouseButton.Left);
            this.ViewModel.Object_DragOver(sender, e);
            // Unlike InConnect_DragOver, Handled is not set here, so the DragOver keeps routing
            // after Effects is set to Move.
            e.Effects = DragDropEffects.Move;
        }

        private void Border_Drop(object sender, DragEventArgs e)
        {
            // The same group check as Border_DragOver gates the drop, so a drag refused while
            // hovering is ignored here too.
            if (!CustomCanvasDragDropManager<SimpleViewModelBase>.CheckSourceOrTargetIsGroup(CustomCanvasDragDropManager<SimpleViewModelBase>.Instance.SelectedControlChannel as UserControl, this))
            {
                return;
            }
            MouseButtonEventArgs m_e = new MouseButtonEventArgs(Mouse.PrimaryDevice, 0, MouseButton.Left);
            // As in InConnect_Drop, the dragged channel's _lazyParentVM is the sender, but the
            // release goes to Channel_MouseLeftButtonUp instead of the connector handler.
            this.ViewModel.Channel_MouseLeftButtonUp(((CustomCanvasDragDropManager<SimpleViewModelBase>.Instance.SelectedControlChannel as UserControl).DataContext as FlowChannelVM)._lazyParentVM, m_e);
            e.Handled = true;
        }

        private void Border_DragLeave(object sender, DragEventArgs e)        
        {
            // No group check runs here, so leave is reported even for drags that Border_DragOver
            // refused.
            this.ViewModel.Channel_DragLeave(sender, e);
        }

        #endregion
    }
}
