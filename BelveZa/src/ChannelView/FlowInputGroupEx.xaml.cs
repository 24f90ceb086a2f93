/*
 * Forwards the border, icon and input-connector mouse events of a grouped flow input channel to a
 * FlowInputGroupExVM, which is taken from DataContext on each call. A left press on the border
 * reaches the view model first, then the selection-gated drag start that registers this control
 * with FlowUC.dragMgr and switches the cursor state. Border drag-over, drop and drag-leave pass
 * through CheckSourceOrTargetIsGroup before doing anything. The connector handlers here cover
 * press, release, enter and leave, and all of them end in the view model.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;
using BelveZa.ChannelViewModel;
using BelveZa.Enumerations;
using BelveZa.ViewModel;
using BelveZa.Manager;
using BelveZa.Container;
using BelveZa.View;

namespace BelveZa.ChannelView
{
    /// <summary>
    /// FlowInputGroupEx.xaml 的交互逻辑
    /// </summary>
    public partial class FlowInputGroupEx : UserControl
    {
        /// <summary>
        /// Null whenever DataContext is not a FlowInputGroupExVM. Only the leave handlers check for
        /// that, so the others need the view model present when they fire.
        /// </summary>
        private FlowInputGroupExVM ViewModel
        {
            get { return this.DataContext as FlowInputGroupExVM; }
        }
        public FlowInputGroupEx()
        {
            InitializeComponent();
        }
        #region ChannelEvent

        /// <summary>
        /// Connector_MouseLeftButtonDown
        /// </summary>
        private void InConnect_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Connector press and release both land in the view model's RightConnector methods.
            this.ViewModel.RightConnector_MouseLeftButtonDown(sender, e);
        }

        /// <summary>
        /// Connector_MouseLeftButtonUp
        /// </summary>
        private void InConnect_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            this.ViewModel.RightConnector_MouseLeftButtonUp(sender, e);
        }

        /// <summary>
        /// Channel_MouseLeftButtonDown
        /// </summary>
        private void Border_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // The view model is called before the drag start, so the IsSelected test there
            // reflects whatever this click already changed.
            this.ViewModel.Channel_MouseLeftButtonDown(sender, e);
            //模拟母控件呼出事件
            UserControl_MouseLeftButtonDown(this, e);
        }

        /// <summary>
        /// Channel_MouseLeftButtonUp
        /// </summary>
        private void Border_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            this.ViewModel.Channel_MouseLeftButtonUp(sender, e);
        }

        /// <summary>
        /// Channel_MouseRightButtonUp
        /// </summary>
        private void Border_MouseRightButtonUp(object sender, MouseButtonEventArgs e)
        {
            this.ViewModel.Channel_MouseRightButtonUp(sender, e);
        }

        /// <summary>
        /// Channel_MouseMove
        /// </summary>
        private void Border_MouseMove(object sender, MouseEventArgs e)
        {
            //如果有按左键则 移动VirtualConnectors
            if (e.LeftButton == MouseButtonState.Pressed)
            {
                // Forwarded only with the left button down; moves without a press are dropped
                // here.
                this.ViewModel.Channel_MouseMove(sender, e);
            }
        }

        /// <summary>
        /// Channel_MouseEnter
        /// </summary>
        private void Border_MouseEnter(object sender, MouseEventArgs e)
        {
            this.ViewModel.Channel_MouseEnter(sender, e);

        }

        /// <summary>
        /// Channel_MouseLeave
        /// </summary>
        private void Border_MouseLeave(object sender, MouseEventArgs e)
        {
            // Skipped when the as-cast finds no FlowInputGroupExVM in DataContext.
            if (this.ViewModel != null)
            {
                this.ViewModel.Channel_MouseLeave(sender, e);
            }
        }

        /// <summary>
        /// ChannelIcon_MouseEnter
        /// </summary>
        private void ChannelIcon_MouseEnter(object sender, MouseEventArgs e)
        {
            this.ViewModel.ChannelIcon_MouseEnter(sender, e);

        }

        /// <summary>
        /// ChannelIcon_MouseLeave
        /// </summary>
        private void ChannelIcon_MouseLeave(object sender, MouseEventArgs e)
        {
            if (this.ViewModel != null)
            {
                this.ViewModel.ChannelIcon_MouseLeave(sender, e);
            }
        }

        /// <summary>
        /// ChannelIcon_MouseLeftButtonDown
        /// </summary>
        private void ChannelIcon_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            this.ViewModel.ChannelIcon_MouseLeftButtonDown(sender, e);
        }

        /// <summary>
        /// ChannelIcon_MouseLeftButtonUp
        /// </summary>
        private void ChannelIcon_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            this.ViewModel.ChannelIcon_MouseLeftButtonUp(sender, e);
        }
        #endregion
        #region ConnectEvent

        /// <summary>
        /// Connector_MouseEnter
        /// </summary>
        private void InConnect_MouseEnter(object sender, MouseEventArgs e)
        {
            this.ViewModel.InConnector_MouseEnter(sender, e);

        }

        /// <summary>
        /// Connector_MouseLeave
        /// </summary>
        private void InConnect_MouseLeave(object sender, MouseEventArgs e)
        {
            if (this.ViewModel != null)
            {
                this.ViewModel.Connector_MouseLeave(sender, e);
            }
        }

        #endregion
        #region 母控件事件
        /// <summary>
        /// UserControl_MouseLeftButtonDown
        /// </summary>
        private void UserControl_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Returns at once for an unselected channel, so a press on it never touches the drag
            // manager or the cursor.
            if (!this.ViewModel.IsSelected)
            {
                return;
            }

            // This control becomes the manager's selected channel before the manager handles the
            // press, so that handler sees it as the current selection.
            FlowUC.dragMgr.SelectedControlChannel = this;
            FlowUC.dragMgr.CustomCanvas_PreviewMouseLeftButtonDown(sender, e);

            // Set last, after the drag manager has processed the press.
            MouseCursorHandling.Instance.CurrentCursorState = CursorState.StartRoutingCreatingMemberShip;
        }

        /// <summary>
        /// UserControl_MouseMove
        /// </summary>
        private void UserControl_MouseMove(object sender, MouseEventArgs e)
        {
            // Only drags with the left button held reach the drag manager.
            if (e.LeftButton == MouseButtonState.Pressed)
            {
                FlowUC.dragMgr.CustomCanvas_PreviewMouseMove(sender, e);
            }
        }
        #endregion
        /// <summary>
        /// Channel_DragOver
        /// </summary>
        private void Border_DragOver(object sender, DragEventArgs e)
        {
            // When the check rejects the manager's selected channel paired with this control, the
            // drag passes by: AllowDrop and Effects stay as they were. A selected channel that is
            // not a UserControl is passed as null.
            if (!CustomCanvasDragDropManager<SimpleViewModelBase>.CheckSourceOrTargetIsGroup(CustomCanvasDragDropManager<SimpleViewModelBase>.Instance.SelectedControlChannel as UserControl, this))
            {
                return;
            }
            (sender as UIElement).AllowDrop = true;
            MouseButtonEventArgs args = new MouseButtonEventArgs(Mouse.PrimaryDevice, 0, MouseButton.Left);
            this.ViewModel.Object_DragOver(sender, e);

            // Assigned after the view model has seen the drag, so Move is what the source
            // receives; Handled is left false.
            e.Effects = DragDropEffects.Move;
        }

        /// <summary>
        /// Channel_Drop
        /// </summary>
        private void Border_Drop(object sender, DragEventArgs e)
        {
            if (!CustomCanvasDragDropManager<SimpleViewModelBase>.CheckSourceOrTargetIsGroup(CustomCanvasDragDropManager<SimpleViewModelBase>.Instance.SelectedControlChannel as UserControl, this))
            {
                return;
            }
            // A left-button event on the primary mouse with timestamp 0 is built, so the drop runs
            // through the same release handler as a real button-up on the border.
            MouseButtonEventArgs args = new MouseButtonEventArgs(Mouse.PrimaryDevice, 0, MouseButton.Left);
            this.ViewModel.Channel_MouseLeftButtonUp(sender, args);
            // Handled is set only once the check has passed and the release has been processed.
            e.Handled = true;
        }

        /// <summary>
        /// Channel_DragLeave
        /// </summary>
        private void Border_DragLeave(object sender, DragEventArgs e)
        {
            if (!CustomCanvasDragDropManager<SimpleViewModelBase>.CheckSourceOrTargetIsGroup(CustomCanvasDragDropManager<SimpleViewModelBase>.Instance.SelectedControlChannel as UserControl, this))
            {
                return;
            }
            // Gated by the same check as drag-over and drop, so a leave is only reported for a
            // drag that the check accepts.
            this.ViewModel.Channel_DragLeave(sender, e);
        }
    }
}
