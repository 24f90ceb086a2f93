/*
 * Forwards the mouse and drag events of a flow input channel's border, icon and input connector to
 * a FlowInputExVM, which is read from DataContext on each call. A left press on the border goes to
 * the view model first and then to UserControl_MouseLeftButtonDown. For a selected channel, that
 * method registers this control with the shared FlowUC.dragMgr and starts its drag. Drag events on
 * the border are gated by CheckSourceOrTargetIsGroup on the manager's selected channel. A drop is
 * replayed as a left-button release into the view model: through Channel_MouseLeftButtonUp on the
 * border and RightConnector_MouseLeftButtonUp on the connector.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using BelveZa.ChannelViewModel;
using BelveZa.Container;
using BelveZa.Enumerations;
using BelveZa.View;
using BelveZa.ViewModel;

namespace BelveZa.ChannelView
{
    /// <summary>
    /// FlowInputEx.xaml 的交互逻辑
    /// </summary>
    public partial class FlowInputEx : UserControl
    {
        /// <summary>
        /// Re-read on every access, so a DataContext swap takes effect at once. It is null whenever
        /// DataContext is not a FlowInputExVM, so the handlers that call it without a check need a
        /// FlowInputExVM in place when they fire.
        /// </summary>
        private FlowInputExVM ViewModel
        {
            get { return this.DataContext as FlowInputExVM; }
        }

        public FlowInputEx()
        {
            InitializeComponent();

        }

        #region ChannelEvent

        /// <summary>
        /// Connector_MouseLeftButtonDown
        /// </summary>
        private void InConnect_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // The input connector's press and release both go to the view model's RightConnector
            // pair, and InConnect_Drop also ends in the release method below.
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
            // The view model runs first, so if that call sets IsSelected, the selection-gated drag
            // start below already sees it on the same click.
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
                // Moves reach the view model only while the left button is held, so plain hovering
                // never calls Channel_MouseMove.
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
            // The call is skipped when DataContext is not a FlowInputExVM and the as-cast yields
            // null.
            if (this.ViewModel != null)
            {
                this.ViewModel.Channel_MouseLeave(sender, e);
            }
        }

        /// <summary>
        /// Channel_DragOver
        /// </summary>
        private void Border_DragOver(object sender, DragEventArgs e)
        {
            // Nothing happens here, not even AllowDrop or Effects, unless the check accepts the
            // manager's selected channel together with this control. A selected channel that is
            // not a UserControl reaches the check as null.
            if (!CustomCanvasDragDropManager<SimpleViewModelBase>.CheckSourceOrTargetIsGroup(CustomCanvasDragDropManager<SimpleViewModelBase>.Instance.SelectedControlChannel as UserControl, this))
            {
                return;
            }
            (sender as UIElement).AllowDrop = true;
            MouseButtonEventArgs args = new MouseButtonEventArgs(Mouse.PrimaryDevice, 0, MouseButton.Left);
            this.ViewModel.Object_DragOver(sender, e);

            // Assigned after the view-model call, so Move is the effect reported to the drag
            // source whatever that call left. The event is not marked handled and keeps bubbling.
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
            // A DragEventArgs is not a button event, so a left-button MouseButtonEventArgs on the
            // primary mouse with timestamp 0 is built, and the drop is processed as a button
            // release over the border.
            MouseButtonEventArgs args = new MouseButtonEventArgs(Mouse.PrimaryDevice, 0, MouseButton.Left);
            this.ViewModel.Channel_MouseLeftButtonUp(sender, args);
            // Marked handled only after the group check passed, so a rejected drop keeps bubbling
            // to outer handlers.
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
            this.ViewModel.Channel_DragLeave(sender, e);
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
        /// Connector_DragOver
        /// </summary>
        private void InConnect_DragOver(object sender, DragEventArgs e)
        {
            (sender as UIElement).AllowDrop = true;
            MouseButtonEventArgs args = new MouseButtonEventArgs(Mouse.PrimaryDevice, 0, MouseButton.Left);
            // Unlike the border, the connector accepts any drag here without the group check.
            this.ViewModel.InConnector_DragOver(sender, e);

            e.Effects = DragDropEffects.Move;
            // Marking it handled means outer elements' DragOver handlers that do not ask for
            // handled events skip this drag.
            e.Handled = true;
        }

        /// <summary>
        /// Connector_Drop
        /// </summary>
        private void InConnect_Drop(object sender, DragEventArgs e)
        {
            MouseButtonEventArgs args = new MouseButtonEventArgs(Mouse.PrimaryDevice, 0, MouseButton.Left);
            // The release is sent with the dragged channel's _lazyParentVM as sender, not the
            // connector; the drop is ignored when no channel is selected or its DataContext is not a
            // FlowChannelVM.
            UserControl selectedChannel = CustomCanvasDragDropManager<SimpleViewModelBase>.Instance.SelectedControlChannel as UserControl;
            FlowChannelVM channelVM = selectedChannel == null ? null : selectedChannel.DataContext as FlowChannelVM;
            if (channelVM == null)
            {
                return;
            }
            // Routed through this class's own release handler, so a drop reaches
            // RightConnector_MouseLeftButtonUp exactly as a button release on the connector would.
            // When the method returned early above, e.Handled stays false.
            this.InConnect_MouseLeftButtonUp(channelVM._lazyParentVM, args);
            e.Handled = true;
        }

        /// <summary>
        /// Connector_DragLeave
        /// </summary>
        private void InConnect_DragLeave(object sender, DragEventArgs e)
        {
            // Shares the view model's Channel_DragLeave with the border, but, unlike
            // Border_DragLeave, runs without the group check.
            this.ViewModel.Channel_DragLeave(sender, e);
        }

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
            // Only a channel that its view model reports as selected starts a drag; otherwise
            // nothing in this method runs.
            if (!this.ViewModel.IsSelected)
            {
                return;
            }

            // Set before the press handler is called, so this control is already the manager's
            // selected channel when that handler runs.
            FlowUC.dragMgr.SelectedControlChannel = this;
            FlowUC.dragMgr.CustomCanvas_PreviewMouseLeftButtonDown(sender, e);

            // The cursor state changes only after the drag manager has taken the press.
            BelveZa.Manager.MouseCursorHandling.Instance.CurrentCursorState = CursorState.StartRoutingCreatingMemberShip;
        }

        /// <summary>
        /// UserControl_MouseMove
        /// </summary>
        private void UserControl_MouseMove(object sender, MouseEventArgs e)
        {
            // Mirrors Border_MouseMove: the drag manager sees moves only while the left button is
            // held.
            if (e.LeftButton == MouseButtonState.Pressed)
            {
                FlowUC.dragMgr.CustomCanvas_PreviewMouseMove(sender, e);
            }
        }
        #endregion
    }
}
