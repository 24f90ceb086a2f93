/*
 * Relays mouse and drag-and-drop events from a flow output node's XAML elements to the
 * FlowOutputExVM held in its DataContext. Nearly every handler passes its sender and event args
 * straight through, so the view model owns the connection, hover and port logic. Pressing the
 * channel border lets the view model handle the press first. If the node is then selected, the
 * control registers itself with the drag manager to start an item move. Drop handlers turn a
 * finished drag into a synthetic left-button-up on the view model, and the drag manager's
 * SelectedControlChannel identifies what was dragged.
 */
using BelveZa.ChannelViewModel;
using BelveZa.Container;
using BelveZa.Manager;
using BelveZa.View;
using BelveZa.ViewModel;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;

namespace BelveZa.ChannelView
{
    /// <summary>
    /// Interaction logic for FlowOutputEx.xaml
    /// </summary>
    public partial class FlowOutputEx : UserControl
    {
        /// <summary>
        /// Null whenever DataContext is missing or is not a FlowOutputExVM. The leave handlers
        /// check for that, while the other handlers dereference it directly, so the DataContext
        /// must be set before any of those events fire.
        /// </summary>
        private FlowOutputExVM ViewModel => DataContext as FlowOutputExVM;

        public FlowOutputEx()
        {
            InitializeComponent();
        }

        #region Flow Channel Startpoint

        /// <summary>
        /// Pressing the output connector goes to the view model's left-connector logic. Both the
        /// matching release and OutConnect_Drop end in LeftConnector_MouseLeftButtonUp.
        /// </summary>
        private void OutConnect_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            ViewModel.LeftConnector_MouseLeftButtonDown(sender, e);
        }

        /// <summary>
        /// Called by WPF on a real release and also by OutConnect_Drop, which passes the dragged
        /// channel's parent view model as sender, so the sender seen here is not always a UI
        /// element.
        /// </summary>
        private void OutConnect_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            ViewModel.LeftConnector_MouseLeftButtonUp(sender, e);
        }

        #endregion
        #region Flow Channel
        private void Border_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // The view model handles the press before the drag start below runs, so the IsSelected
            // check there reads the state after this call.
            ViewModel.Channel_MouseLeftButtonDown(sender, e);
            UserControl_MouseLeftButtonDown(this, e);
        }

        private void Border_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            ViewModel.Channel_MouseLeftButtonUp(sender, e);
        }

        /// <summary>
        /// Right-button releases on the border and on its tag go to separate view model methods.
        /// </summary>
        private void Border_MouseRightButtonUp(object sender, MouseButtonEventArgs e)
        {
            ViewModel.Channel_MouseRightButtonUp(sender, e);
        }
        private void BorderTag_MouseRightButtonUp(object sender, MouseButtonEventArgs e)
        {
            ViewModel.ChannelTag_MouseRightButtonUp(sender, e);      
        }

        private void Border_MouseMove(object sender, MouseEventArgs e)
        {
            // Moves without the left button held are discarded, so the view model gets only
            // press-and-drag motion over the border, not plain hover.
            if (e.LeftButton == MouseButtonState.Pressed)
            {
                ViewModel.Channel_MouseMove(sender, e);
            }
        }
        private void BorderTag_MouseMove(object sender, MouseEventArgs e)
        {
            // Same left-button filter as the border, applied to the tag.
            if (e.LeftButton == MouseButtonState.Pressed)
            {
                ViewModel.ChannelTag_MouseMove(sender, e);
            }
        }

        private void Border_MouseEnter(object sender, MouseEventArgs e)
        {
            ViewModel.Channel_MouseEnter(sender, e);
        }

        private void Border_MouseLeave(object sender, MouseEventArgs e)
        {
            // Leave can fire when the DataContext no longer holds a FlowOutputExVM, so a null view
            // model is skipped here instead of throwing.
            if (ViewModel != null)
            {
                ViewModel.Channel_MouseLeave(sender, e);
            }
        }

        #region FlowOutput (C1)
        /// <summary>
        /// Entering uses the out-specific view model method, while leaving goes to the general
        /// Connector_MouseLeave.
        /// </summary>
        private void OutConnect_MouseEnter(object sender, MouseEventArgs e)
        {
            ViewModel.OutConnector_MouseEnter(sender, e);
        }

        private void OutConnect_MouseLeave(object sender, MouseEventArgs e)
        {
            if (ViewModel != null)
            {
                ViewModel.Connector_MouseLeave(sender, e);
            }
        }

        /// <summary>
        /// Icon hover and clicks pass straight through, and as with the other leave handlers, only
        /// the leave event tolerates a missing view model.
        /// </summary>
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
        #endregion



        #region Flow Bridge - Vertical Endpoint SPEC



        #region Flow Bridge Vertical Port 1 (NW LEFT)

        /// <summary>
        /// Each vertical bridge port, numbered 1 to 4 plus a default, forwards presses on its
        /// connector and on its tag to a same-named view model method, so the port is identified by
        /// which method is called rather than by the arguments.
        /// </summary>
        private void OutVerticalCustomConnector1_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            ViewModel.OutVerticalCustomConnector1_MouseLeftButtonDown(sender, e);
        }
        private void OutVerticalCustomConnector1Tag_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            ViewModel.OutVerticalCustomConnector1Tag_MouseLeftButtonDown(sender, e);
        }

        #endregion


        #region Flow Bridge Vertical Port 2 (NW RIGHT)

        private void OutVerticalCustomConnector2_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            ViewModel.OutVerticalCustomConnector2_MouseLeftButtonDown(sender, e);
        }

        private void OutVerticalCustomConnector2Tag_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            ViewModel.OutVerticalCustomConnector2Tag_MouseLeftButtonDown(sender, e);
        }

        #endregion


        #region Flow Bridge Vertical Port 3 (SE LEFT)

        private void OutVerticalCustomConnector3_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            ViewModel.OutVerticalCustomConnector3_MouseLeftButtonDown(sender, e);
        }
        private void OutVerticalCustomConnector3Tag_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            ViewModel.OutVerticalCustomConnector3Tag_MouseLeftButtonDown(sender, e);
        }

        #endregion


        #region Flow Bridge Vertical Port 4 (SE RIGHT)

        private void OutVerticalCustomConnector4_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            ViewModel.OutVerticalCustomConnector4_MouseLeftButtonDown(sender, e);
        }
        private void OutVerticalCustomConnector4Tag_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            ViewModel.OutVerticalCustomConnector4Tag_MouseLeftButtonDown(sender, e);
        }

        #endregion

        #region Flow Bridge Vertical Port Default

        /// <summary>
        /// The default port follows the same pattern as the numbered ports.
        /// </summary>
        private void OutVerticalDefaultConnector_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            ViewModel.OutVerticalDefaultConnector_MouseLeftButtonDown(sender, e);
        }
        private void OutVerticalDefaultConnectorTag_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            ViewModel.OutVerticalDefaultConnectorTag_MouseLeftButtonDown(sender, e);
        }

        #endregion


        #region Flow Bridge Vertical Port 1 (NW LEFT) MouseLeftButtonUp
        /// <summary>
        /// Releases are forwarded for the connector shapes of ports 1 to 4. Among the ports, only
        /// the default one also forwards a release on its tag.
        /// </summary>
        private void OutVerticalCustomConnector1_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            ViewModel.OutVerticalCustomConnector1_MouseLeftButtonUp(sender, e);
        }

        #endregion

        #region Flow Bridge Vertical Port 2 (NW RIGHT) MouseLeftButtonUp
        private void OutVerticalCustomConnector2_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            ViewModel.OutVerticalCustomConnector2_MouseLeftButtonUp(sender, e);
        }

        #endregion

        #region Flow Bridge Vertical Port 3 (SE LEFT) MouseLeftButtonUp
        private void OutVerticalCustomConnector3_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            ViewModel.OutVerticalCustomConnector3_MouseLeftButtonUp(sender, e);
        }

        #endregion

        #region Flow Bridge Vertical Port 4 (SE RIGHT) MouseLeftButtonUp
        private void OutVerticalCustomConnector4_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            ViewModel.OutVerticalCustomConnector4_MouseLeftButtonUp(sender, e);
        }

        #endregion

        #region Flow Bridge Vertical Port Default MouseLeftButtonUp

        private void OutVerticalDefaultConnector_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            ViewModel.OutVerticalDefaultConnector_MouseLeftButtonUp(sender, e);
        }

        /// <summary>
        /// Tag release for the default port, which has no counterpart for the numbered ports.
        /// </summary>
        private void OutVerticalDefaultConnectorTag_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            ViewModel.OutVerticalDefaultConnectorTag_MouseLeftButtonUp(sender, e);
        }

        #endregion


        #region ALL LEFT MouseEnter

        /// <summary>
        /// One enter handler serves every vertical connector and one serves every tag, so any
        /// distinction between ports has to come from the sender.
        /// </summary>
        private void OutVerticalConnect_MouseEnter(object sender, MouseEventArgs e)
        {
            ViewModel.OutVerticalConnector_MouseEnter(sender, e);
        }

        private void OutVerticalConnectTag_MouseEnter(object sender, MouseEventArgs e)
        {
            ViewModel.OutVerticalConnectorTag_MouseEnter(sender, e);
        }

        #endregion


        #endregion


        #region Drag Events

        #region Drag In

        /// <summary>
        /// Marks the hovered element as a drop target and lets the view model react. It then forces
        /// the Move effect, which overrides any Effects value the view model set. Setting Handled
        /// stops the DragOver from reaching enclosing elements' handlers.
        /// </summary>
        private void OutConnect_DragOver(object sender, DragEventArgs e)
        {
            (sender as UIElement).AllowDrop = true;
            new MouseButtonEventArgs(Mouse.PrimaryDevice, 0, MouseButton.Left);

            ViewModel.OutConnector_DragOver(sender, e);

            e.Effects = DragDropEffects.Move;
            e.Handled = true;
        }
        private void OutConnect_Drop(object sender, DragEventArgs e)
        {

            // The replayed release is a synthetic left-button event on the primary mouse with
            // timestamp 0, because the drag event args cannot be handed to a mouse handler.
            MouseButtonEventArgs mouseMoveArgs =
            new MouseButtonEventArgs(Mouse.PrimaryDevice, 0, MouseButton.Left);
            // Completes a connector drop by replaying a left-button-up on this node's connector
            // handler. The sender passed on is the parent view model of the channel the shared
            // drag manager holds, not the drop target, so the receiving view model can see which
            // channel the wire started from. Nothing is replayed unless a drag is in progress with a
            // UserControl whose DataContext is a FlowChannelVM.
            FlowChannelVM draggedChannelVM = (CustomCanvasDragDropManager<SimpleViewModelBase>.Instance.SelectedControlChannel as UserControl)?.DataContext as FlowChannelVM;
            if (draggedChannelVM == null)
            {
                return;
            }
            OutConnect_MouseLeftButtonUp(draggedChannelVM._lazyParentVM, mouseMoveArgs);
            // The drop is marked handled only after a replay. When no channel drag is active, it
            // stays unhandled and keeps routing.
            e.Handled = true;
        }
        private void OutConnect_DragLeave(object sender, DragEventArgs e)
        {
            // Leaving the connector reuses the channel's drag-leave logic, so the view model gets
            // the connector as sender.
            ViewModel.Channel_DragLeave(sender, e);
        }
        #endregion

        #region Drag Object (item move)

        #region FlowChannel Object drag

        /// <summary>
        /// Starts an item move, but only for a selected node. It records this control as the drag
        /// manager's SelectedControlChannel, passes the press to the manager and switches the
        /// cursor state to StartRoutingCreatingMemberShip. For an unselected node the click reaches
        /// only the view model, through Border_MouseLeftButtonDown.
        /// </summary>
        private void UserControl_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (!ViewModel.IsSelected)
            {
                return;
            }
            FlowUC.dragMgr.SelectedControlChannel = this;
            FlowUC.dragMgr.CustomCanvas_PreviewMouseLeftButtonDown(sender, e);
            MouseCursorHandling.Instance.CurrentCursorState = Enumerations.CursorState.StartRoutingCreatingMemberShip;

        }


        /// <summary>
        /// Movement reaches the drag manager only while the left button is down, so the manager
        /// moves the item during a press-and-drag.
        /// </summary>
        private void UserControl_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.LeftButton == MouseButtonState.Pressed)
            {
                FlowUC.dragMgr.CustomCanvas_PreviewMouseMove(sender, e);
            }
        }

        #endregion

        private void Border_DragOver(object sender, DragEventArgs e)
        {
            // Each border drag handler first asks CheckSourceOrTargetIsGroup about the currently
            // dragged control and this node. When that returns false, the event is ignored and
            // left unhandled.
            if (!CustomCanvasDragDropManager<SimpleViewModelBase>.CheckSourceOrTargetIsGroup(CustomCanvasDragDropManager<SimpleViewModelBase>.Instance.SelectedControlChannel as UserControl, this))
            { return; }
            (sender as UIElement).AllowDrop = true;
            new MouseButtonEventArgs(Mouse.PrimaryDevice, 0, MouseButton.Left);
            ViewModel.Object_DragOver(sender, e);
            // Unlike OutConnect_DragOver, Handled is not set here, so the DragOver also continues
            // to enclosing elements.
            e.Effects = DragDropEffects.Move;

        }

        private void Border_Drop(object sender, DragEventArgs e)
        {
            if (!CustomCanvasDragDropManager<SimpleViewModelBase>.CheckSourceOrTargetIsGroup(CustomCanvasDragDropManager<SimpleViewModelBase>.Instance.SelectedControlChannel as UserControl, this))
            { return; }
            MouseButtonEventArgs mouseMoveArgs =
       new MouseButtonEventArgs(Mouse.PrimaryDevice, 0, MouseButton.Left);

            // A drop on the border completes as a channel left-button-up with a synthetic event.
            // Here the sender is the border itself, unlike OutConnect_Drop, which passes the
            // dragged channel's parent view model.
            ViewModel.Channel_MouseLeftButtonUp(sender, mouseMoveArgs);
            e.Handled = true;
        }
        private void Border_DragLeave(object sender, DragEventArgs e)
        {
            if (!CustomCanvasDragDropManager<SimpleViewModelBase>.CheckSourceOrTargetIsGroup(CustomCanvasDragDropManager<SimpleViewModelBase>.Instance.SelectedControlChannel as UserControl, this))
            { return; }
            // Shares Channel_DragLeave with the connector, behind the same group check as the
            // other border drag handlers.
            ViewModel.Channel_DragLeave(sender, e);
        }





        #endregion

        #endregion
    }
}
