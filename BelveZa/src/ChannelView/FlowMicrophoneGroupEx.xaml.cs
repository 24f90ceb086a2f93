/*
 * Code-behind for a microphone group control that hands each mouse and drag event from its XAML
 * elements to the FlowMicrophoneGroupExVM in DataContext. It has handlers for one entry analog
 * connector and none for vertical or tag connectors. A left press on the border runs the view
 * model's click handling. For a selected group, the press also registers this control with
 * FlowUC.dragMgr as the drag source and sets the shared cursor state. Drag-over, drop and leave on
 * the border all pass through CheckSourceOrTargetIsGroup first, and an accepted drop is replayed
 * to Channel_MouseLeftButtonUp as a synthetic left-button release.
 */
using BelveZa.ChannelViewModel;
using BelveZa.Container;
using BelveZa.Enumerations;
using BelveZa.Manager;
using BelveZa.View;
using BelveZa.ViewModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace BelveZa.ChannelView
{
    /// <summary>
    /// FlowMicrophoneGroupEx.xaml 的交互逻辑
    /// </summary>
    public partial class FlowMicrophoneGroupEx : UserControl
    {
        public FlowMicrophoneGroupEx()
        {
            InitializeComponent();

        }
        private FlowMicrophoneGroupExVM ViewModel
        {
            get
            {
                // Re-read on each access; null when DataContext is not a FlowMicrophoneGroupExVM,
                // which the leave handlers check before calling through.
                return this.DataContext as FlowMicrophoneGroupExVM;
            }
        }



        /// <summary>
        /// 入口模拟量点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void InConnect_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // As in FlowMicrophoneEx, the entry connector maps to the view model's
            // RightConnector_* handlers.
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
        /// 通道点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Border_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Click handling runs before the drag start, so the IsSelected test there sees any
            // selection change this handler makes; this control, not the Border, is the sender the
            // drag manager receives.
            this.ViewModel.Channel_MouseLeftButtonDown(sender, e);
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
        /// 通道鼠标移动事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Border_MouseMove(object sender, MouseEventArgs e)
        {
            // Only moves with the left button held are forwarded, so hovering never reaches
            // Channel_MouseMove.
            if (e.LeftButton == MouseButtonState.Pressed)
            {
                this.ViewModel.Channel_MouseMove(sender, e);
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



        /// <summary>
        /// 用户控件鼠标左键按下事件(用于鼠标拖拽)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void UserControl_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // A press on an unselected group does not start a drag.
            if (!ViewModel.IsSelected)
            {
                return;
            }
            // The source is recorded before the press reaches the drag manager; the group checks
            // in the Border drag handlers read it back as SelectedControlChannel on
            // CustomCanvasDragDropManager<SimpleViewModelBase>.Instance.
            FlowUC.dragMgr.SelectedControlChannel = this;
            FlowUC.dragMgr.CustomCanvas_PreviewMouseLeftButtonDown(sender, e);
            MouseCursorHandling.Instance.CurrentCursorState = CursorState.StartRoutingCreatingMemberShip;
        }
        /// <summary>
        /// 用户控件鼠标移动事件(用于鼠标拖拽)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void UserControl_MouseMove(object sender, MouseEventArgs e)
        {
            // Motion reaches the drag manager only while the left button stays down.
            if (e.LeftButton == MouseButtonState.Pressed)
            {
                FlowUC.dragMgr.CustomCanvas_PreviewMouseMove(sender, e);
            }
        }
        #region 拖拽
        private void Border_DragOver(object sender, DragEventArgs e)
        {
            // A false result from CheckSourceOrTargetIsGroup, given the drag source and this
            // control, returns before AllowDrop and Effects are set.
            if (!CustomCanvasDragDropManager<SimpleViewModelBase>.CheckSourceOrTargetIsGroup(CustomCanvasDragDropManager<SimpleViewModelBase>.Instance.SelectedControlChannel as UserControl, this))
            {
                return;
            }
            (sender as UIElement).AllowDrop = true;
            MouseButtonEventArgs m_e = new MouseButtonEventArgs(Mouse.PrimaryDevice, 0, MouseButton.Left);
            this.ViewModel.Object_DragOver(sender, e);
            // Handled is left unset, so the DragOver keeps routing after Effects is set to Move.
            e.Effects = DragDropEffects.Move;
        }

        private void Border_Drop(object sender, DragEventArgs e)
        {
            if (!CustomCanvasDragDropManager<SimpleViewModelBase>.CheckSourceOrTargetIsGroup(CustomCanvasDragDropManager<SimpleViewModelBase>.Instance.SelectedControlChannel as UserControl, this))
            {
                return;
            }
            MouseButtonEventArgs m_e = new MouseButtonEventArgs(Mouse.PrimaryDevice, 0, MouseButton.Left);
            // Unlike FlowMicrophoneEx, the sender passed on is the Border that received the drop,
            // not the dragged channel's parent view model; the synthetic event carries the left
            // button with timestamp 0.
            this.ViewModel.Channel_MouseLeftButtonUp(sender, m_e);
            e.Handled = true; 
        }

        private void Border_DragLeave(object sender, DragEventArgs e)
        {
            // Leave is gated by the same check as DragOver and Drop, so a drag refused there never
            // reaches Channel_DragLeave, unlike the ungated leave in FlowMicrophoneEx.
            if (!CustomCanvasDragDropManager<SimpleViewModelBase>.CheckSourceOrTargetIsGroup(CustomCanvasDragDropManager<SimpleViewModelBase>.Instance.SelectedControlChannel as UserControl, this))
            {
                return;
            }
            this.ViewModel.Channel_DragLeave(sender, e);
        }
        #endregion
    }
}
