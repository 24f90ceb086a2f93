/*
 * Code-behind for a flow-diagram channel control that passes mouse and drag events from its
 * border, input connector and icon to the FlowDanteInputVM in its DataContext, and starts canvas
 * moves through FlowUC.dragMgr. Pressing the input connector sets the shared MouseHandling mode to
 * CreatingRouteFromInConnector, and the connector's own button-up handler reads that mode to
 * decide whether to reach the view model. A left press on the border notifies the view model first
 * and then, if the channel is selected, hands this control to the drag manager to begin a move.
 * Drops are turned into synthetic left-button-up calls, so a drop ends the same way a mouse
 * release does.
 */
using System.Linq.Expressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using BelveZa.ChannelViewModel;
using BelveZa.Container;
using BelveZa.Manager;
using BelveZa.View;
using BelveZa.Enumerations;

namespace BelveZa.ChannelView
{
    public partial class FlowDanteInput : UserControl
    {
        /// <summary>
        /// Null when the DataContext is missing or is not a FlowDanteInputVM; only the three
        /// MouseLeave handlers check for that, and the other handlers assume a view model is set.
        /// </summary>
        FlowDanteInputVM ViewModel
        {
            get
            {
                return this.DataContext as FlowDanteInputVM;
            }
        }

        public FlowDanteInput()
        {
            InitializeComponent();
        }
        #region event process

        private void InConnect_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            ViewModel.RightConnector_MouseLeftButtonDown(sender, e);
            // Set after the view model call, so a button-up on this connector that follows the
            // press sees this mode and skips the view model's button-up.
            MouseHandling.Instance.CurrentMouseHandlingMode2 = MouseHandlingMode.CreatingRouteFromInConnector;
        }

        private void InConnect_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // To solve the mouse left up after InConnector mouse down it cause 2 diagram is moved
            if (MouseHandling.Instance.CurrentMouseHandlingMode2 != MouseHandlingMode.CreatingRouteFromInConnector)
            {
                ViewModel.RightConnector_MouseLeftButtonUp(sender, e);
            }            
        }


        private void Border_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // The view model handles the press first, then the move start below runs, which
            // returns at once unless the channel is selected by that time.
            ViewModel.Channel_MouseLeftButtonDown(sender, e);
            // Only blank area can propagation the event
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
            // Movement is forwarded only while the left button is held, so plain hovering never
            // reaches the view model's move handler.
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
            // Guarded because the view model may be null here; the other two leave handlers use
            // the same check.
            if (ViewModel != null)
            {
                ViewModel.Channel_MouseLeave(sender, e);
            }
        }

        private void InConnect_MouseEnter(object sender, MouseEventArgs e)
        {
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
        #endregion
        #region Drop-drag
        private void InConnect_DragOver(object sender, DragEventArgs e)
        {
            //it's to avoid the mouse cursor in deny sign.
            ((UIElement)sender).AllowDrop = true;
            MouseButtonEventArgs mbp = new MouseButtonEventArgs(Mouse.PrimaryDevice, 0, MouseButton.Left);
            ViewModel.InConnector_DragOver(sender, e);
            // Setting a Move effect and Handled keeps the cursor from showing the deny sign and
            // keeps this drag-over from routing further up the tree.
            e.Effects = DragDropEffects.Move;
            e.Handled = true;
        }

        private void InConnect_Drop(object sender, DragEventArgs e)
        {
            MouseButtonEventArgs mbp = new MouseButtonEventArgs(Mouse.PrimaryDevice, 0, MouseButton.Left);
            // The sender passed on is the parent view model of the channel being dragged, read
            // from the drag manager's selected control, not the connector itself; the button-up
            // reaches the view model only when the mouse mode is not CreatingRouteFromInConnector.
            InConnect_MouseLeftButtonUp((((CustomCanvasDragDropManager<BelveZa.ViewModel.SimpleViewModelBase>.Instance.SelectedControlChannel as UserControl)).DataContext as FlowChannelVM)._lazyParentVM, mbp);
            e.Handled = true;
        }

        private void InConnect_DragLeave(object sender, DragEventArgs e)
        {
            ViewModel.Channel_DragLeave(sender, e);
        }
        #endregion

        #region drag-drap to move device on designercanvas
        private void UserControl_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Returns early for an unselected channel, so a press starts a move only when
            // IsSelected is already true after Border_MouseLeftButtonDown has passed the press to
            // the view model.
            if (!ViewModel.IsSelected)
            {
                return;
            }
            // Recorded before the press is forwarded, so later drag-over, drop and leave handlers
            // can read SelectedControlChannel to find the control being moved.
            FlowUC.dragMgr.SelectedControlChannel = this;
            FlowUC.dragMgr.CustomCanvas_PreviewMouseLeftButtonDown(sender, e);
            
            MouseCursorHandling.Instance.CurrentCursorState = CursorState.StartRoutingCreatingMemberShip;
        }

        private void UserControl_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.LeftButton == MouseButtonState.Pressed)
            {
                // Moves reach the drag manager only while the left button is down, the same rule
                // Border_MouseMove applies.
                FlowUC.dragMgr.CustomCanvas_PreviewMouseMove(sender, e);
            }
            
        }

        private void Border_DragOver(object sender, DragEventArgs e)
        {
            // Drag feedback is given only when CheckSourceOrTargetIsGroup accepts the dragged
            // control together with this one; otherwise the method returns without changing the
            // event.
            if (!CustomCanvasDragDropManager<BelveZa.ViewModel.SimpleViewModelBase>.CheckSourceOrTargetIsGroup(CustomCanvasDragDropManager<BelveZa.ViewModel.SimpleViewModelBase>.Instance.SelectedControlChannel as UserControl, this))
            {
                return;
            }

            //it's to avoid the mouse cursor in deny sign.
            ((UIElement)sender).AllowDrop = true;
            MouseButtonEventArgs mbp = new MouseButtonEventArgs(Mouse.PrimaryDevice, 0, MouseButton.Left);
            ViewModel.Object_DragOver(sender, e);
            e.Effects = DragDropEffects.Move;      
            
        }

        private void Border_Drop(object sender, DragEventArgs e)
        {
            // if souce or target is not group, then return
            if(!CustomCanvasDragDropManager<BelveZa.ViewModel.SimpleViewModelBase>.CheckSourceOrTargetIsGroup(CustomCanvasDragDropManager<BelveZa.ViewModel.SimpleViewModelBase>.Instance.SelectedControlChannel as UserControl, this))
            {
                return;
            }

            MouseButtonEventArgs mbp = new MouseButtonEventArgs(Mouse.PrimaryDevice, 0, MouseButton.Left);
            // A synthetic left-button-up sends the drop through Border_MouseLeftButtonUp, so
            // dropping onto the border finishes like releasing the mouse on it.
            Border_MouseLeftButtonUp(sender, mbp);
            e.Handled = true;
        }

        private void Border_DragLeave(object sender, DragEventArgs e)
        {
            // if souce or target is not group, then return
            if (!CustomCanvasDragDropManager<BelveZa.ViewModel.SimpleViewModelBase>.CheckSourceOrTargetIsGroup(CustomCanvasDragDropManager<BelveZa.ViewModel.SimpleViewModelBase>.Instance.SelectedControlChannel as UserControl, this))
            {
                return;
            }
            // Uses the same group check as drag-over and drop, so leave is reported only for drags
            // that pass that check.
            ViewModel.Channel_DragLeave(sender, e);
        }
        #endregion
    }
}
